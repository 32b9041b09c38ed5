/*
 * Builds a structured quadrilateral mesh patch from four boundary curves and appends its elements
 * and nodes to the model's shared arrays. The curves named in DCurve[1..4] are each a straight
 * line (DCurveType true) or an arc, and they are sampled as the bottom, right, top and left edges.
 * Each edge is oriented so that consecutive edges meet at the patch corners. Interior points start
 * as an average of two linear interpolations. When any edge is an arc, they are then relaxed by
 * Laplace sweeps and by a spacing-correction pass tuned from text boxes on frm2. The grid is
 * written into iINode, dXX and dYY as 4- or 8-node elements, advancing iNE and iNP, and long loops
 * yield to the UI and stop on bStopFlag.
 */
using System;
using System.Windows.Forms;
namespace PolarFEM
{
public partial class Model : V
{

		public void ConvertElem(int PNI, int PNJ, double Pow1, double Pow2, ref bool Error)
		{
			try
			{
			int I = 0;
			int J = 0;
			int K1 = 0;
			int Sn = 0;
			int Se = 0;
			int Sw = 0;
			int Sm = 0;
			int Sl = 0;
			int Ss = 0;
			int Sk = 0;
			int NI = 0;
			int NJ = 0;
			double po = 0;
			double poo = 0;
			double pn = 0;
			double D1 = 0;
			double D2 = 0;
			double resi = 0;
			// Element numbers of the patch, used only while writing connectivity below. All arrays
			// are 1-based and sized iReSub+2, so NI and NJ may not exceed iReSub. A larger count
			// throws IndexOutOfRange, which lands in the outer catch.
			int[,] INNN = new int[iReSub + 1 + 1, iReSub + 1 + 1];
			
			
			
			// Edge samples: bx/by is the bottom (curve 1, along I), bX/bY the right (curve 2,
			// along J), uX/uY the top (curve 3, along I), and dX/dY the left (curve 4, along J).
			// IX/IY hold the full (NI+1)x(NJ+1) grid.
			double[] bx = new double[iReSub + 1 + 1];
			double[] by = new double[iReSub + 1 + 1];
			double[] bX = new double[iReSub + 1 + 1];
			double[] bY = new double[iReSub + 1 + 1];
			double[] uX = new double[iReSub + 1 + 1];
			double[] uY = new double[iReSub + 1 + 1];
			double[] dX = new double[iReSub + 1 + 1];
			double[] dY = new double[iReSub + 1 + 1];
			double[,] IX = new double[iReSub + 1 + 1, iReSub + 1 + 1];
			double[,] IY = new double[iReSub + 1 + 1, iReSub + 1 + 1];
			
			// Second-order elements need a midside node between every pair of corners, so the
			// sampling grid is doubled. With PNI=3, NI=6 and the grid has 7 points along I.
			if (bOrder2nd == false)
			{
				NI = PNI;
				NJ = PNJ;
			}
			else
			{
				NI = 2 * PNI;
				NJ = 2 * PNJ;
			}
			// Sn/Sm, Sw/Sl and Ss/Sk are pairwise equal. Each pair indexes the same curve in the
			// line and arc branches.
			Sn = DCurve[1];
			Sm = DCurve[1];
			Se = DCurve[2];
			Sw = DCurve[3];
			Sl = DCurve[3];
			Ss = DCurve[4];
			Sk = DCurve[4];
			// Straight bottom edge: endpoints are ordered so that x increases from index 1 to
			// NI+1, then intermediate points are placed by the graded fraction po.
			if (DCurveType[1] == true)
			{
				bx[1] = dLx1[Sn];
				by[1] = dLy1[Sn];
				bx[NI + 1] = dLx2[Sn];
				by[NI + 1] = dLy2[Sn];
				if (bx[NI + 1] < bx[1])
				{
					bx[1] = dLx2[Sn];
					by[1] = dLy2[Sn];
					bx[NI + 1] = dLx1[Sn];
					by[NI + 1] = dLy1[Sn];
				}
				for (I = 2; I <= NI; I++)
				{
					if (Pow1 > 0)
					{
						po = Math.Pow(((double) (I - 1)) / ((double) NI), Pow1);
					}
					else
					{
						po = 1 - Math.Pow(1 - ((double) (I - 1)) / ((double) NI), -Pow1);
					}
					bx[I] = bx[1] + po * (bx[NI + 1] - bx[1]);
					by[I] = by[1] + po * (by[NI + 1] - by[1]);
				}
			}
			else
			{
				// Arc bottom edge. If the start angle exceeds the end angle, 2π is subtracted so
				// the arc runs counterclockwise from dAng1 to dAng2. The change is stored back
				// into the shared dAng1 array, so it persists after this call. The same adjustment
				// is made for every arc edge below.
				if (dAng1[Sm] > dAng2[Sm])
				{
					dAng1[Sm] = dAng1[Sm] - 2 * Math.PI;
				}
				bx[1] = dCntX[Sm] + dRad[Sm] * Math.Cos(dAng1[Sm]);
				bx[NI + 1] = dCntX[Sm] + dRad[Sm] * Math.Cos(dAng2[Sm]);
				// The sweep direction is chosen so that x increases from index 1 to NI+1, matching
				// the line case. The whole range 1..NI+1 is recomputed, which also fills by[1] and
				// by[NI+1].
				if (bx[NI + 1] > bx[1])
				{
					for (I = 1; I <= NI + 1; I++)
					{
						if (Pow1 > 0)
						{
							po = Math.Pow(((double) (I - 1)) / ((double) NI), Pow1);
						}
						else
						{
							po = 1 - Math.Pow(1 - ((double) (I - 1)) / ((double) NI), -Pow1);
						}
						bx[I] = dCntX[Sm] + dRad[Sm] * Math.Cos(dAng1[Sm] + (dAng2[Sm] - dAng1[Sm]) * po);
						by[I] = dCntY[Sm] + dRad[Sm] * Math.Sin(dAng1[Sm] + (dAng2[Sm] - dAng1[Sm]) * po);
					}
				}
				else
				{
					for (I = 1; I <= NI + 1; I++)
					{
						if (Pow1 > 0)
						{
							po = Math.Pow(((double) (I - 1)) / ((double) NI), Pow1);
						}
						else
						{
							po = 1 - Math.Pow(1 - ((double) (I - 1)) / ((double) NI), -Pow1);
						}
						bx[I] = dCntX[Sm] + dRad[Sm] * Math.Cos(dAng2[Sm] - (dAng2[Sm] - dAng1[Sm]) * po);
						by[I] = dCntY[Sm] + dRad[Sm] * Math.Sin(dAng2[Sm] - (dAng2[Sm] - dAng1[Sm]) * po);
					}
				}
			}
			// Right edge. Its index-1 end must be the endpoint nearer to the bottom edge's last
			// point bx[NI+1]. D1 and D2 are the distances from that point to each end of curve 2.
			if (DCurveType[2] == true)
			{
				bX[1] = dLx1[Se];
				bY[1] = dLy1[Se];
				bX[NJ + 1] = dLx2[Se];
				bY[NJ + 1] = dLy2[Se];
				D1 = Math.Pow(Math.Pow(((double) (bx[NI + 1] - bX[1])), 2) + Math.Pow(((double) (by[NI + 1] - bY[1])), 2), 0.5);
				D2 = Math.Pow(Math.Pow(((double) (bx[NI + 1] - bX[NJ + 1])), 2) + Math.Pow(((double) (by[NI + 1] - bY[NJ + 1])), 2), 0.5);
				if (D2 < D1)
				{
					bX[1] = dLx2[Se];
					bY[1] = dLy2[Se];
					bX[NJ + 1] = dLx1[Se];
					bY[NJ + 1] = dLy1[Se];
				}
				for (J = 2; J <= NJ; J++)
				{
					if (Pow2 > 0)
					{
						po = Math.Pow(((double) (J - 1)) / ((double) NJ), Pow2);
					}
					else
					{
						po = 1 - Math.Pow(1 - ((double) (J - 1)) / ((double) NJ), -Pow2);
					}
					bX[J] = bX[1] + po * (bX[NJ + 1] - bX[1]);
					bY[J] = bY[1] + po * (bY[NJ + 1] - bY[1]);
				}
			}
			else
			{
				if (dAng1[Se] > dAng2[Se])
				{
					dAng1[Se] = dAng1[Se] - 2 * Math.PI;
				}
				bX[1] = dCntX[Se] + dRad[Se] * Math.Cos(dAng1[Se]);
				bY[1] = dCntY[Se] + dRad[Se] * Math.Sin(dAng1[Se]);
				bX[NJ + 1] = dCntX[Se] + dRad[Se] * Math.Cos(dAng2[Se]);
				bY[NJ + 1] = dCntY[Se] + dRad[Se] * Math.Sin(dAng2[Se]);
				D1 = Math.Pow(Math.Pow(((double) (bx[NI + 1] - bX[1])), 2) + Math.Pow(((double) (by[NI + 1] - bY[1])), 2), 0.5);
				D2 = Math.Pow(Math.Pow(((double) (bx[NI + 1] - bX[NJ + 1])), 2) + Math.Pow(((double) (by[NI + 1] - bY[NJ + 1])), 2), 0.5);
				// For an arc, when the dAng1 end is nearer (D1<D2) the samples run dAng1→dAng2;
				// otherwise they run backwards, so bX[1] is always the nearer end.
				if (D1 < D2)
				{
					for (J = 1; J <= NJ + 1; J++)
					{
						if (Pow2 > 0)
						{
							po = Math.Pow(((double) (J - 1)) / ((double) NJ), Pow2);
						}
						else
						{
							po = 1 - Math.Pow(1 - ((double) (J - 1)) / ((double) NJ), -Pow2);
						}
						bX[J] = dCntX[Se] + dRad[Se] * Math.Cos(dAng1[Se] + (dAng2[Se] - dAng1[Se]) * po);
						bY[J] = dCntY[Se] + dRad[Se] * Math.Sin(dAng1[Se] + (dAng2[Se] - dAng1[Se]) * po);
					}
				}
				else
				{
					for (J = 1; J <= NJ + 1; J++)
					{
						if (Pow2 > 0)
						{
							po = Math.Pow(((double) (J - 1)) / ((double) NJ), Pow2);
						}
						else
						{
							po = 1 - Math.Pow(1 - ((double) (J - 1)) / ((double) NJ), -Pow2);
						}
						bX[J] = dCntX[Se] + dRad[Se] * Math.Cos(dAng2[Se] - (dAng2[Se] - dAng1[Se]) * po);
						bY[J] = dCntY[Se] + dRad[Se] * Math.Sin(dAng2[Se] - (dAng2[Se] - dAng1[Se]) * po);
					}
				}
			}
			// The bottom edge's last point is snapped onto the right edge's first point, so the
			// corner is shared even if the curve endpoints differ slightly.
			bx[NI + 1] = bX[1];
			by[NI + 1] = bY[1];
			if (DCurveType[3] == true)
			{
				uX[1] = dLx1[Sw];
				uY[1] = dLy1[Sw];
				uX[NI + 1] = dLx2[Sw];
				uY[NI + 1] = dLy2[Sw];
				D1 = Math.Pow(Math.Pow(((double) (bX[NJ + 1] - uX[1])), 2) + Math.Pow(((double) (bY[NJ + 1] - uY[1])), 2), 0.5);
				D2 = Math.Pow(Math.Pow(((double) (bX[NJ + 1] - uX[NI + 1])), 2) + Math.Pow(((double) (bY[NJ + 1] - uY[NI + 1])), 2), 0.5);
				// If uX[1] is the nearer end, the endpoints are swapped so that uX[NI+1] becomes
				// the end nearer the top-right corner.
				if (D1 < D2)
				{
					uX[1] = dLx2[Sw];
					uY[1] = dLy2[Sw];
					uX[NI + 1] = dLx1[Sw];
					uY[NI + 1] = dLy1[Sw];
				}
				for (I = 2; I <= NI; I++)
				{
					if (Pow1 > 0)
					{
						po = Math.Pow(((double) (I - 1)) / ((double) NI), Pow1);
					}
					else
					{
						po = 1 - Math.Pow(1 - ((double) (I - 1)) / ((double) NI), -Pow1);
					}
					uX[I] = uX[1] + po * (uX[NI + 1] - uX[1]);
					uY[I] = uY[1] + po * (uY[NI + 1] - uY[1]);
				}
			}
			else
			{
				if (dAng1[Sw] > dAng2[Sw])
				{
					dAng1[Sw] = dAng1[Sw] - 2 * Math.PI;
				}
				uX[1] = dCntX[Sw] + dRad[Sw] * Math.Cos(dAng1[Sw]);
				uY[1] = dCntY[Sw] + dRad[Sw] * Math.Sin(dAng1[Sw]);
				uX[NI + 1] = dCntX[Sw] + dRad[Sw] * Math.Cos(dAng2[Sw]);
				uY[NI + 1] = dCntY[Sw] + dRad[Sw] * Math.Sin(dAng2[Sw]);
				D1 = Math.Pow(Math.Pow(((double) (bX[NJ + 1] - uX[1])), 2) + Math.Pow(((double) (bY[NJ + 1] - uY[1])), 2), 0.5);
				D2 = Math.Pow(Math.Pow(((double) (bX[NJ + 1] - uX[NI + 1])), 2) + Math.Pow(((double) (bY[NJ + 1] - uY[NI + 1])), 2), 0.5);
				// For an arc, the dAng2 end becomes index NI+1 when it is nearer (D2<D1);
				// otherwise the sweep is reversed.
				if (D2 < D1)
				{
					for (I = 1; I <= NI + 1; I++)
					{
						if (Pow1 > 0)
						{
							po = Math.Pow(((double) (I - 1)) / ((double) NI), Pow1);
						}
						else
						{
							po = 1 - Math.Pow(1 - ((double) (I - 1)) / ((double) NI), -Pow1);
						}
						uX[I] = dCntX[Sw] + dRad[Sw] * Math.Cos(dAng1[Sw] + (dAng2[Sw] - dAng1[Sw]) * po);
						uY[I] = dCntY[Sw] + dRad[Sw] * Math.Sin(dAng1[Sw] + (dAng2[Sw] - dAng1[Sw]) * po);
					}
				}
				else
				{
					for (I = 1; I <= NI + 1; I++)
					{
						if (Pow1 > 0)
						{
							po = Math.Pow(((double) (I - 1)) / ((double) NI), Pow1);
						}
						else
						{
							po = 1 - Math.Pow(1 - ((double) (I - 1)) / ((double) NI), -Pow1);
						}
						uX[I] = dCntX[Sw] + dRad[Sw] * Math.Cos(dAng2[Sw] - (dAng2[Sw] - dAng1[Sw]) * po);
						uY[I] = dCntY[Sw] + dRad[Sw] * Math.Sin(dAng2[Sw] - (dAng2[Sw] - dAng1[Sw]) * po);
					}
				}
			}
			// Top-right corner snap: the right edge ends exactly where the top edge ends.
			bX[NJ + 1] = uX[NI + 1];
			bY[NJ + 1] = uY[NI + 1];
			// Left edge, sampled along J. Its NJ+1 end must be the endpoint nearer the top edge's
			// first point uX[1].
			if (DCurveType[4] == true)
			{
				dX[1] = dLx1[Ss];
				dY[1] = dLy1[Ss];
				dX[NJ + 1] = dLx2[Ss];
				dY[NJ + 1] = dLy2[Ss];
				D1 = Math.Pow(Math.Pow(((double) (uX[1] - dX[1])), 2) + Math.Pow(((double) (uY[1] - dY[1])), 2), 0.5);
				D2 = Math.Pow(Math.Pow(((double) (uX[1] - dX[NJ + 1])), 2) + Math.Pow(((double) (uY[1] - dY[NJ + 1])), 2), 0.5);
				if (D1 < D2)
				{
					dX[1] = dLx2[Ss];
					dY[1] = dLy2[Ss];
					dX[NJ + 1] = dLx1[Ss];
					dY[NJ + 1] = dLy1[Ss];
				}
				for (J = 2; J <= NJ; J++)
				{
					if (Pow2 > 0)
					{
						po = Math.Pow(((double) (J - 1)) / ((double) NJ), Pow2);
					}
					else
					{
						po = 1 - Math.Pow(1 - ((double) (J - 1)) / ((double) NJ), -Pow2);
					}
					dX[J] = dX[1] + po * (dX[NJ + 1] - dX[1]);
					dY[J] = dY[1] + po * (dY[NJ + 1] - dY[1]);
				}
			}
			else
			{
				if (dAng1[Sk] > dAng2[Sk])
				{
					dAng1[Sk] = dAng1[Sk] - 2 * Math.PI;
				}
				dX[1] = dCntX[Sk] + dRad[Sk] * Math.Cos(dAng1[Sk]);
				dY[1] = dCntY[Sk] + dRad[Sk] * Math.Sin(dAng1[Sk]);
				dX[NJ + 1] = dCntX[Sk] + dRad[Sk] * Math.Cos(dAng2[Sk]);
				dY[NJ + 1] = dCntY[Sk] + dRad[Sk] * Math.Sin(dAng2[Sk]);
				D1 = Math.Pow(Math.Pow(((double) (uX[1] - dX[1])), 2) + Math.Pow(((double) (uY[1] - dY[1])), 2), 0.5);
				D2 = Math.Pow(Math.Pow(((double) (uX[1] - dX[NJ + 1])), 2) + Math.Pow(((double) (uY[1] - dY[NJ + 1])), 2), 0.5);
				// For an arc, a farther dAng1 end (D1>D2) means dAng2 is nearer to uX[1], so the
				// sweep runs dAng1→dAng2 and ends at the top-left corner.
				if (D1 > D2)
				{
					for (J = 1; J <= NJ + 1; J++)
					{
						if (Pow2 > 0)
						{
							po = Math.Pow(((double) (J - 1)) / ((double) NJ), Pow2);
						}
						else
						{
							po = 1 - Math.Pow(1 - ((double) (J - 1)) / ((double) NJ), -Pow2);
						}
						dX[J] = dCntX[Sk] + dRad[Sk] * Math.Cos(dAng1[Sk] + (dAng2[Sk] - dAng1[Sk]) * po);
						dY[J] = dCntY[Sk] + dRad[Sk] * Math.Sin(dAng1[Sk] + (dAng2[Sk] - dAng1[Sk]) * po);
					}
				}
				else
				{
					for (J = 1; J <= NJ + 1; J++)
					{
						if (Pow2 > 0)
						{
							po = Math.Pow(((double) (J - 1)) / ((double) NJ), Pow2);
						}
						else
						{
							po = 1 - Math.Pow(1 - ((double) (J - 1)) / ((double) NJ), -Pow2);
						}
						dX[J] = dCntX[Sk] + dRad[Sk] * Math.Cos(dAng2[Sk] - (dAng2[Sk] - dAng1[Sk]) * po);
						dY[J] = dCntY[Sk] + dRad[Sk] * Math.Sin(dAng2[Sk] - (dAng2[Sk] - dAng1[Sk]) * po);
					}
				}
			}
			// Top-left and bottom-left corners are snapped, closing the boundary loop. After this,
			// all four corners are shared between adjacent edges.
			uX[1] = dX[NJ + 1];
			uY[1] = dY[NJ + 1];
			dX[1] = bx[1];
			dY[1] = by[1];
			// The boundary rows J=1 and J=NJ+1 come from the bottom and top edges, and the columns
			// I=1 and I=NI+1 from the left and right edges.
			for (I = 1; I <= NI + 1; I++)
			{
				IX[I, 1] = bx[I];
				IX[I, NJ + 1] = uX[I];
				IY[I, 1] = by[I];
				IY[I, NJ + 1] = uY[I];
			}
			for (J = 1; J <= NJ + 1; J++)
			{
				IX[1, J] = dX[J];
				IX[NI + 1, J] = bX[J];
				IY[1, J] = dY[J];
				IY[NI + 1, J] = bY[J];
			}
			// Initial interior guess: the mean of a bottom-to-top interpolation at fraction poo
			// and a left-to-right interpolation at fraction po.
			for (J = 2; J <= NJ; J++)
			{
				for (I = 2; I <= NI; I++)
				{
					if (Pow1 > 0)
					{
						po = Math.Pow(((double) (I - 1)) / ((double) NI), Pow1);
					}
					else
					{
						po = 1 - Math.Pow(1 - ((double) (I - 1)) / ((double) NI), -Pow1);
					}
					if (Pow2 > 0)
					{
						poo = Math.Pow(((double) (J - 1)) / ((double) NJ), Pow2);
					}
					else
					{
						poo = 1 - Math.Pow(1 - ((double) (J - 1)) / ((double) NJ), -Pow2);
					}
					// On a unit square with NI=NJ=2 and unit powers, point (2,2) gets
					// 0.5*(0.5+0+0+0.5) = 0.5.
					IX[I, J] = 0.5 * (bx[I] + (uX[I] - bx[I]) * poo + dX[J] + (bX[J] - dX[J]) * po);
					IY[I, J] = 0.5 * (by[I] + (uY[I] - by[I]) * poo + dY[J] + (bY[J] - dY[J]) * po);
				}
			}
			// Smoothing runs only if at least one edge is an arc. An all-line patch keeps the
			// interpolated grid as it is.
			if ((DCurveType[1] & DCurveType[2] & DCurveType[3] & DCurveType[4]) == false)
			{
				// 100 Gauss–Seidel Laplace sweeps: each interior point becomes the mean of its
				// four neighbours, using values already updated in the same sweep.
				for (K1 = 1; K1 <= 100; K1++)
				{
					// DoEvents lets the UI process input so bStopFlag can be set mid-run.
					// Returning here leaves iNE and iNP unchanged, so no elements are added.
					Application.DoEvents();
					if (bStopFlag == true)
					{
						return;
					}
					for (J = 2; J <= NJ; J++)
					{
						for (I = 2; I <= NI; I++)
						{
							IX[I, J] = 0.25 * (IX[I - 1, J] + IX[I + 1, J] + IX[I, J - 1] + IX[I, J + 1]);
							IY[I, J] = 0.25 * (IY[I - 1, J] + IY[I + 1, J] + IY[I, J - 1] + IY[I, J + 1]);
						}
					}
				}
				// Relaxation factor for the spacing correction. If textBox51 does not parse, 0.3
				// is used and written back into the box.
				var _with1 = frm2;
				resi = 0.3;
				try
				{
					resi = double.Parse(_with1.textBox51.Text);
				}
				catch
				{
					resi = 0.3;
					_with1.textBox51.Text = "0.3";
				}
				// Number of spacing-correction sweeps. If textBox34 does not parse, 200 is used
				// and written back.
				var _with2 = frm2;
				int nSmooth = 200;
				try
				{
					nSmooth = int.Parse(_with2.textBox34.Text);
				}
				catch
				{
					nSmooth = 200;
					_with2.textBox34.Text = "200";
				}
				for (K1 = 1; K1 <= nSmooth; K1++)
				{
					System.Windows.Forms.Application.DoEvents();
					if (bStopFlag == true)
					{
						return;
					}
					for (J = 2; J <= NJ; J++)
					{
						for (I = 2; I <= NI; I++)
						{
							if (Pow2 > 0)
							{
								// po is the target ratio of the next J spacing to the previous
								// one, taken from the grading law. With Pow2=2 and J=3 it is
								// (9-4)/(4-1) = 5/3. The ratio is independent of NJ, which is why
								// the positive branch omits it.
								po = (Math.Pow(J, Pow2) - Math.Pow(J - 1, Pow2)) / (Math.Pow(J - 1, Pow2) - Math.Pow(J - 2, Pow2));
							}
							else
							{
								po = (Math.Pow(1 - ((double) J) / ((double) NJ), -Pow2) - Math.Pow(1 - ((double) (J - 1)) / ((double) NJ), -Pow2)) / (Math.Pow(1 - ((double) (J - 1)) / ((double) NJ), -Pow2) - Math.Pow(1 - ((double) (J - 2)) / ((double) NJ), -Pow2));
							}
							// pn is the chord between the two J neighbours, and D1 and D2 are the
							// distances to the previous and next neighbour.
							pn = Math.Pow(Math.Pow(((double) (IX[I, J - 1] - IX[I, J + 1])), 2) + Math.Pow(((double) (IY[I, J - 1] - IY[I, J + 1])), 2), 0.5);
							D1 = Math.Pow(Math.Pow(((double) (IX[I, J - 1] - IX[I, J])), 2) + Math.Pow(((double) (IY[I, J - 1] - IY[I, J])), 2), 0.5);
							D2 = Math.Pow(Math.Pow(((double) (IX[I, J + 1] - IX[I, J])), 2) + Math.Pow(((double) (IY[I, J + 1] - IY[I, J])), 2), 0.5);
							// The point moves along the chord by resi*(D2-po*D1)/pn of its length.
							// For example, with po=5/3, D1=3, D2=6 and resi=0.3, the move is 0.3
							// toward J+1, shrinking D2 toward the target.
							IX[I, J] = IX[I, J] + resi * (D2 - po * D1) * (IX[I, J + 1] - IX[I, J - 1]) / pn;
							IY[I, J] = IY[I, J] + resi * (D2 - po * D1) * (IY[I, J + 1] - IY[I, J - 1]) / pn;
							// The same correction is then applied along I, with poo from Pow1,
							// using the J-corrected position.
							if (Pow1 > 0)
							{
								poo = (Math.Pow(I, Pow1) - Math.Pow(I - 1, Pow1)) / (Math.Pow(I - 1, Pow1) - Math.Pow(I - 2, Pow1));
							}
							else
							{
								poo = (Math.Pow(1 - ((double) I) / ((double) NI), -Pow1) - Math.Pow(1 - ((double) (I - 1)) / ((double) NI), -Pow1)) / (Math.Pow(1 - ((double) (I - 1)) / ((double) NI), -Pow1) - Math.Pow(1 - ((double) (I - 2)) / ((double) NI), -Pow1));
							}
							pn = Math.Pow(Math.Pow(((double) (IX[I - 1, J] - IX[I + 1, J])), 2) + Math.Pow(((double) (IY[I - 1, J] - IY[I + 1, J])), 2), 0.5);
							D1 = Math.Pow(Math.Pow(((double) (IX[I - 1, J] - IX[I, J])), 2) + Math.Pow(((double) (IY[I - 1, J] - IY[I, J])), 2), 0.5);
							D2 = Math.Pow(Math.Pow(((double) (IX[I + 1, J] - IX[I, J])), 2) + Math.Pow(((double) (IY[I + 1, J] - IY[I, J])), 2), 0.5);
							IX[I, J] = IX[I, J] + resi * (D2 - poo * D1) * (IX[I + 1, J] - IX[I - 1, J]) / pn;
							IY[I, J] = IY[I, J] + resi * (D2 - poo * D1) * (IY[I + 1, J] - IY[I - 1, J]) / pn;
							// A coordinate beyond 1E+30 is treated as divergence: bStopFlag is set
							// and the method returns before any elements are written.
							if (System.Math.Abs(IX[I, J]) > 1E+30 | IY[I, J] > 1E+30)
							{
								bStopFlag = true;
								return;
							}
						}
					}
				}
			}
			// First-order case: each element receives four new consecutive node numbers, and
			// neighbouring elements get separate node numbers at shared coordinates.
			if (bOrder2nd == false)
			{
				for (J = 1; J <= PNJ; J++)
				{
					for (I = 1; I <= PNI; I++)
					{
						// Elements are numbered row by row after iNE. With iNE=0 and PNI=3,
						// element (I=2, J=2) is number 5.
						INNN[I, J] = iNE + I + (J - 1) * PNI;
						// Continuing that example with iNP=0, the element's nodes are 17–20,
						// ordered (I,J), (I+1,J), (I+1,J+1), (I,J+1).
						iINode[1, INNN[I, J]] = iNP + 1 + (I - 1) * 4 + (J - 1) * PNI * 4;
						iINode[2, INNN[I, J]] = iINode[1, INNN[I, J]] + 1;
						iINode[3, INNN[I, J]] = iINode[1, INNN[I, J]] + 2;
						iINode[4, INNN[I, J]] = iINode[1, INNN[I, J]] + 3;
						dXX[iINode[1, INNN[I, J]]] = IX[I, J];
						dYY[iINode[1, INNN[I, J]]] = IY[I, J];
						dXX[iINode[2, INNN[I, J]]] = IX[I + 1, J];
						dYY[iINode[2, INNN[I, J]]] = IY[I + 1, J];
						dXX[iINode[3, INNN[I, J]]] = IX[I + 1, J + 1];
						dYY[iINode[3, INNN[I, J]]] = IY[I + 1, J + 1];
						dXX[iINode[4, INNN[I, J]]] = IX[I, J + 1];
						dYY[iINode[4, INNN[I, J]]] = IY[I, J + 1];
					}
				}
				// These counters are shared across calls, so the next patch appends after this
				// one.
				iNE = iNE + PNI * PNJ;
				iNP = iNP + 4 * PNI * PNJ;
			}
			else
			{
				// Second-order case on the doubled grid: corner nodes sit at odd indices and
				// midside nodes at even ones, with eight new node numbers per element.
				for (J = 1; J <= PNJ; J++)
				{
					for (I = 1; I <= PNI; I++)
					{
						INNN[I, J] = iNE + I + (J - 1) * PNI;
						// With iNP=0 and PNI=2, element (I=1, J=2) starts at node 1+0+16 = 17.
						iINode[1, INNN[I, J]] = iNP + 1 + (I - 1) * 8 + (J - 1) * PNI * 8;
						iINode[2, INNN[I, J]] = iINode[1, INNN[I, J]] + 1;
						iINode[3, INNN[I, J]] = iINode[1, INNN[I, J]] + 2;
						iINode[4, INNN[I, J]] = iINode[1, INNN[I, J]] + 3;
						iINode[5, INNN[I, J]] = iINode[1, INNN[I, J]] + 4;
						iINode[6, INNN[I, J]] = iINode[1, INNN[I, J]] + 5;
						iINode[7, INNN[I, J]] = iINode[1, INNN[I, J]] + 6;
						iINode[8, INNN[I, J]] = iINode[1, INNN[I, J]] + 7;
						// Nodes 1–4 are the corners in the same order as the first-order case.
						dXX[iINode[1, INNN[I, J]]] = IX[2 * I - 1, 2 * J - 1];
						dYY[iINode[1, INNN[I, J]]] = IY[2 * I - 1, 2 * J - 1];
						dXX[iINode[2, INNN[I, J]]] = IX[2 * I + 1, 2 * J - 1];
						dYY[iINode[2, INNN[I, J]]] = IY[2 * I + 1, 2 * J - 1];
						dXX[iINode[3, INNN[I, J]]] = IX[2 * I + 1, 2 * J + 1];
						dYY[iINode[3, INNN[I, J]]] = IY[2 * I + 1, 2 * J + 1];
						dXX[iINode[4, INNN[I, J]]] = IX[2 * I - 1, 2 * J + 1];
						dYY[iINode[4, INNN[I, J]]] = IY[2 * I - 1, 2 * J + 1];
						// Nodes 5–8 are midsides: bottom (2I, 2J-1), right (2I+1, 2J), top (2I,
						// 2J+1) and left (2I-1, 2J).
						dXX[iINode[5, INNN[I, J]]] = IX[2 * I, 2 * J - 1];
						dYY[iINode[5, INNN[I, J]]] = IY[2 * I, 2 * J - 1];
						dXX[iINode[6, INNN[I, J]]] = IX[2 * I + 1, 2 * J];
						dYY[iINode[6, INNN[I, J]]] = IY[2 * I + 1, 2 * J];
						dXX[iINode[7, INNN[I, J]]] = IX[2 * I, 2 * J + 1];
						dYY[iINode[7, INNN[I, J]]] = IY[2 * I, 2 * J + 1];
						dXX[iINode[8, INNN[I, J]]] = IX[2 * I - 1, 2 * J];
						dYY[iINode[8, INNN[I, J]]] = IY[2 * I - 1, 2 * J];
					}
				}
				iNE = iNE + PNI * PNJ;
				iNP = iNP + 8 * PNI * PNJ;
			}
			}
			catch
			{
			// Any exception, including an out-of-range index from an oversized patch, flags the
			// error, posts a status-bar message and writes the log. iNE and iNP are advanced only
			// as the last step of each branch, so an exception leaves them at their values from
			// before the call.
			Error = true;
			frm1.statusBarPanel4.Text = "エラーが発生したため,カーブ～要素変換を中止しました.";
			WriteLog();
			}
		}
	}
	
}
