/*
 * Builds the element nodal load vector from a per-point vector field and, when heat calculation is
 * on, a temperature change. It also computes time multipliers for six load channels. bForceDyn
 * visits each element and each Gauss point in turn. At each point it turns the field stored in
 * dEFX/dEFY into an eigenstrain using the coefficients in dMatP, adds any thermal strain,
 * multiplies by the elastic matrix, integrates B-transpose times the result, and adds it into
 * dTF1. Because it adds rather than assigns, whatever dTF1 held before the call stays in the sum.
 * LoadDyn reads the dLoadDyn and dOnTime settings and writes dCoeffDyn[1..6].
 */
using System;
using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Calc : V
	{

		/// <summary>
		/// Returns false once every element has been integrated. Returns true if the run is stopped
		/// through bStopFlag or if any exception is thrown, and in that case dTF1 may already hold
		/// part of the sum. All arrays are used from index 1; index 0 is never touched.
		/// </summary>
		public bool bForceDyn()
		{
			try
			{
				int i, j;
				int NIP, iElemNode, iOrd;
				int iMP, iME, iMat, iP, jP;
				double D11 = 0.0, D12 = 0.0, D33 = 0.0;
				double dNu21;

				double DetA;
				double xi1;

				// xx1/yy1 hold the element node coordinates in slots 1..4 or 1..8. Row 1 of dN4xi
				// holds each shape function's derivative in xi, and row 2 its derivative in eta
				// (xi1).
				double[] xx1 = new double[9];
				double[] yy1 = new double[9];
				double[,] dN4xi = new double[3, 9];
				double[] dN4x1 = new double[9];
				double[] dN4y1 = new double[9];

				// Columns 1..4*iOrd of dBn4 multiply the x displacements, and the next 4*iOrd
				// columns multiply the y displacements. Rows are the strain components: three for
				// types 0 and 1, four for type 2.
				double[,] dBn4 = new double[5, 17];
				double[] dbN = new double[9];
				double[] dIP2 = new double[4];
				double[] dIW2 = new double[4];
				double[,] dDD = new double[5, 5];
				double[,] dAA = new double[3, 3];

				double[] dQQ1 = new double[5];
				double[] dDT41 = new double[5];

				double[] dTF12 = new double[17];
				double[,] dTensP2 = new double[4, 4];
				double[] dDef = new double[5];

				double v1 = 0.0, w1 = 0.0, d1 = 0.0;

				double xi;
				double dEpsilon0;
				double si, sj;
				double dr2;
				double dDSum = 0.0;
				double dDelta;

				double dEx = 0d;
				double dEy = 0d;
				double dxdift = 0d;
				double dydift = 0d;
				double dEr = 0d;
				double dEt = 0d;

				// Four-node elements use a 2x2 Gauss rule at ±1/√3 with weight 1. Eight-node
				// elements use 3x3 points at ±√15/5 (about ±0.7746) and 0, with weights 5/9, 8/9
				// and 5/9. In the linear case dIP2[3] is never read because NIP is 2.
				if (!bOrder2nd)
				{
					iOrd = 1;
					NIP = 2;
					dIP2[1] = -1.0 / Math.Pow(3.0, 0.5);
					dIP2[2] = 1.0 / Math.Pow(3.0, 0.5);
					dIP2[3] = 0.0; // zero
					dIW2[1] = 1.0;
					dIW2[2] = 1.0;
					dIW2[3] = 1.0;
				}
				else
				{
					iOrd = 2;
					NIP = 3;
					dIP2[1] = -Math.Pow(15.0, 0.5) / 5.0;
					dIP2[2] = 0.0;
					dIP2[3] = Math.Pow(15.0, 0.5) / 5.0;
					dIW2[1] = 5.0 / 9.0;
					dIW2[2] = 8.0 / 9.0;
					dIW2[3] = 5.0 / 9.0;
				} // iOrd

				// dEpsilon0 switches the thermal term: at 0, dDelta is always zero, so the unset
				// dQQ1 has no effect.
				if (bHeatCalc)
				{
					dEpsilon0 = 1.0;
				}
				else
				{
					dEpsilon0 = 0.0;
				}

				// Only the magnitude of the entry is kept, so "-5000" gives a limit of 5000. Text
				// that fails to parse, or a value below dSmall, means no clamping: the limit
				// becomes 1.0E30 and the box is rewritten to show it.
				try
				{
					dELimit = Math.Abs(double.Parse(frm3.textBox4.Text));
					if (dELimit < dSmall)
					{
						dELimit = 1.0E30;
						frm3.textBox4.Text = "1.000E+030";
					}
				}
				catch 
				{
					dELimit = 1.0E30;
					frm3.textBox4.Text = "1.000E+030";
				}

				// C calculate the nodal force vector
				for (iME = 1; iME <= iNE; iME += 1)
				{
					// The stop flag is checked once per element. DoEvents lets the form handle
					// pending messages before the early return of true.
					if (bStopFlag)
					{
						Application.DoEvents();
						return true;
					}
					iMP = iMatP[iME];
					//C set the stress
					dTensP2[1, 1] = 0.0;
					dTensP2[1, 2] = 0.0;
					dTensP2[1, 3] = dMatP[3, iMP];
					dTensP2[2, 1] = dMatP[1, iMP];
					dTensP2[2, 2] = dMatP[2, iMP];
					dTensP2[2, 3] = 0.0;
					//set matrix D
					iMat = iMatM[iME];

					dNu21 = (1.0 - 2.0 * dPP[iMat]) / dEE[iMat];

					// Example: E=200 and ν=0.25 give, for type 0, D11=213.33, D12=53.33 and
					// D33=80. For types 1 and 2 the divisor 1−2ν makes ν=0.5 yield infinite terms
					// rather than an exception.
					if (iCType == 0)
					{
						D11 = dEE[iMat] / (1.0 - dPP[iMat] * dPP[iMat]);
						D12 = dPP[iMat] * D11;
						D33 = dEE[iMat] / (2.0 * (1.0 + dPP[iMat]));
					}
					else if (iCType == 1 | iCType == 2)
					{
						D11 = dEE[iMat] * (1.0 - dPP[iMat]) / (1.0 + dPP[iMat]) / (1.0 - 2.0 * dPP[iMat]);
						D12 = dEE[iMat] * dPP[iMat] / (1.0 + dPP[iMat]) / (1.0 - 2.0 * dPP[iMat]);
						D33 = dEE[iMat] / (2.0 * (1.0 + dPP[iMat]));
					}

					// Types 0 and 1 fill a 3x3 matrix (xx, yy, xy). Type 2 fills a 4x4 matrix
					// whose third normal row pairs with the N/r row of dBn4, the axisymmetric form
					// with x as the radius.
					if (iCType == 0 | iCType == 1)
					{
						dDD[1, 1] = D11;
						dDD[1, 2] = D12;
						dDD[1, 3] = 0.0;
						dDD[2, 1] = D12;
						dDD[2, 2] = D11;
						dDD[2, 3] = 0.0;
						dDD[3, 1] = 0.0;
						dDD[3, 2] = 0.0;
						dDD[3, 3] = D33;
					}
					else if (iCType == 2)
					{
						dDD[1, 1] = D11;
						dDD[1, 2] = D12;
						dDD[1, 3] = D12;
						dDD[1, 4] = 0.0;
						dDD[2, 1] = D12;
						dDD[2, 2] = D11;
						dDD[2, 3] = D12;
						dDD[2, 4] = 0.0;
						dDD[3, 1] = D12;
						dDD[3, 2] = D12;
						dDD[3, 3] = D11;
						dDD[3, 4] = 0.0;
						dDD[4, 1] = 0.0;
						dDD[4, 2] = 0.0;
						dDD[4, 3] = 0.0;
						dDD[4, 4] = D33;
					}

					// 要素の座標値を xx(i) , yy(i) に格納
					for (i = 1; i <= 4 * iOrd; i += 1)
					{
						iElemNode = iINode[i, iME];
						xx1[i] = dXX[iElemNode];
						yy1[i] = dYY[iElemNode];
					}

					// dQQ1 is the thermal strain per unit temperature change. Type 1 scales the
					// in-plane terms by (1+ν), and type 2 adds a third equal normal term. The
					// shear slot is always zero.
					if (bHeatCalc)
					{
						if (iCType == 0)
						{
							dQQ1[1] = dBB[iMat];
							dQQ1[2] = dBB[iMat];
							dQQ1[3] = 0.0;
							dQQ1[4] = 0.0;
						}
						else if (iCType == 1)
						{
							
							dQQ1[1] = dBB[iMat] * (1.0 + dPP[iMat]);
							dQQ1[2] = dBB[iMat] * (1.0 + dPP[iMat]);
							dQQ1[3] = 0.0;
							dQQ1[4] = 0.0;
						}
						else if (iCType == 2)
						{
							dQQ1[1] = dBB[iMat];
							dQQ1[2] = dBB[iMat];
							dQQ1[3] = dBB[iMat];
							dQQ1[4] = 0.0;
						}
					} // bHeatCalc

					for (iP = 1; iP <= NIP; iP += 1)
					{
						// iP
						for (jP = 1; jP <= NIP; jP += 1)
						{
							// jP
							// 積分点の座標 xi,eta
							xi = dIP2[iP];
							xi1 = dIP2[jP];

							// The stored field is read with its sign flipped, so every later term
							// is driven by minus dEFX/dEFY.
							dEx = -dEFX[iP, jP, iME];
							dEy = -dEFY[iP, jP, iME];

							// Example with direction (1,0) from dPolarV and field (3,4): Er=3 and
							// Et=−4. Without the polar set, the direction is the field itself, so
							// Er=|(3,4)|=5 and Et=0.
							if (bPolarSet | bConstEFlag)  // bPolarSet
							{
								// polar set -> disp. in polar axis
								dxdift = dPolarV[iP, jP, 1, iME];
								dydift = dPolarV[iP, jP, 2, iME];
								dEr = dEx * dxdift + dEy * dydift;
								dEt = -(-dEx * dydift + dEy * dxdift);
							}
							else
							{
								dxdift =  -dEFX[iP, jP, iME];
								dydift =  -dEFY[iP, jP, iME];
								dEr = Math.Pow(dxdift * dxdift + dydift * dydift, 0.5);           // radial
								dEt = 0.0;
							} // bPolarSet

							// si and sj are the −cos and sin of the direction used for rotating
							// the strain. A near-zero direction length sets both to 0, which makes
							// every dDef term zero at this point.
							dr2 = Math.Pow(dxdift * dxdift + dydift * dydift, 0.5);
							if (Math.Abs(dr2) < dSmall)
							{
								si = 0.0;
								sj = 0.0;
							}
							else
							{
								si = -dxdift / dr2;  // -cos
								sj = dydift / dr2;  // sin
							} // bSmall

							// 2/00 error E too big

							if (dEr > dELimit)
							{
								dEr = dELimit;
							}
							else if (dEr < -dELimit)
							{
								dEr = -dELimit;
							} // bELimit

							if (dEt > dELimit)
							{
								dEt = dELimit;
							}
							else if (dEt < -dELimit)
							{
								dEt = -dELimit;
							} // bELimit

							// v1 and w1 scale with Er and d1 with Et. Type 1 replaces v1 by
							// (1+ν)·P21·Er and w1 by (P22+ν·P21)·Er.
							if (iCType == 0 | iCType == 2)
							{
								// plane stress
								v1 = dTensP2[2, 1] * dEr;
								w1 = dTensP2[2, 2] * dEr;
								d1 = dTensP2[1, 3] * dEt;
							}
							else if (iCType == 1)
							{
								// plane strain
								v1 = (dTensP2[2, 1] + dPP[iMat] * dTensP2[2, 1]) * dEr;
								w1 = (dTensP2[2, 2] + dPP[iMat] * dTensP2[2, 1]) * dEr;
								d1 = dTensP2[1, 3] * dEt;
							}

							// Rotates (v1, w1, d1) into global components. Example: direction
							// (1,0) gives si=−1, sj=0, so dDef = (w1, v1, 0). Direction (0,1)
							// gives si=0, sj=1, so dDef = (v1, w1, d1). For type 2 the third slot
							// takes v1 unrotated, and the shear term moves to slot 4.
							if (iCType == 0 | iCType == 1)
							{
								dDef[1] = sj * sj * v1 + si * si * w1 - sj * si * d1;
								dDef[2] = sj * sj * w1 + si * si * v1 + sj * si * d1;
								dDef[3] = 2.0 * sj * si * (v1 - w1) + (sj * sj - si * si) * d1;
								dDef[4] = 0.0;
							}
							else if (iCType == 2)
							{
								dDef[1] = sj * sj * v1 + si * si * w1 - sj * si * d1;
								dDef[2] = sj * sj * w1 + si * si * v1 + sj * si * d1;
								dDef[3] = v1;
								dDef[4] = 2.0 * sj * si * (v1 - w1) + (sj * sj - si * si) * d1;
							}

							// Nodal shape functions
							if (!bOrder2nd)
							{
								dbN[1] = 0.25 * (1.0 - xi) * (1.0 - xi1);
								dbN[2] = 0.25 * (1.0 + xi) * (1.0 - xi1);
								dbN[3] = 0.25 * (1.0 + xi) * (1.0 + xi1);
								dbN[4] = 0.25 * (1.0 - xi) * (1.0 + xi1);
							}
							else
							{
								dbN[1] = -0.25 * (1.0 - xi) * (1.0 - xi1) * (xi + xi1 + 1.0);
								dbN[2] = 0.25 * (1.0 + xi) * (1.0 - xi1) * (xi - xi1 - 1.0);
								dbN[3] = 0.25 * (1.0 + xi) * (1.0 + xi1) * (xi + xi1 - 1.0);
								dbN[4] = -0.25 * (1.0 - xi) * (1.0 + xi1) * (xi - xi1 + 1.0);
								dbN[5] = 0.5 * (1.0 - xi * xi) * (1.0 - xi1);
								dbN[6] = 0.5 * (1.0 - xi1 * xi1) * (1.0 + xi);
								dbN[7] = 0.5 * (1.0 - xi * xi) * (1.0 + xi1);
								dbN[8] = 0.5 * (1.0 - xi1 * xi1) * (1.0 - xi);
							}

							// derivatives of shape functions
							if (!bOrder2nd)
							{
								dN4xi[1, 1] = -0.25 * (1.0 - xi1);
								dN4xi[1, 2] = 0.25 * (1.0 - xi1);
								dN4xi[1, 3] = 0.25 * (1.0 + xi1);
								dN4xi[1, 4] = -0.25 * (1.0 + xi1);

								dN4xi[2, 1] = -0.25 * (1.0 - xi);
								dN4xi[2, 2] = -0.25 * (1.0 + xi);
								dN4xi[2, 3] = 0.25 * (1.0 + xi);
								dN4xi[2, 4] = 0.25 * (1.0 - xi);
							}
							else
							{
								dN4xi[1, 1] = 0.25 * (1.0 - xi1) * (2.0 * xi + xi1);
								dN4xi[1, 2] = 0.25 * (1.0 - xi1) * (2.0 * xi - xi1);
								dN4xi[1, 3] = 0.25 * (1.0 + xi1) * (2.0 * xi + xi1);
								dN4xi[1, 4] = 0.25 * (1.0 + xi1) * (2.0 * xi - xi1);
								dN4xi[1, 5] = -xi * (1.0 - xi1);
								dN4xi[1, 6] = 0.5 * (1.0 - xi1 * xi1);
								dN4xi[1, 7] = -xi * (1.0 + xi1);
								dN4xi[1, 8] = -0.5 * (1.0 - xi1 * xi1);

								dN4xi[2, 1] = 0.25 * (1.0 - xi) * (xi + 2.0 * xi1);
								dN4xi[2, 2] = -0.25 * (1.0 + xi) * (xi - 2.0 * xi1);
								dN4xi[2, 3] = 0.25 * (1.0 + xi) * (xi + 2.0 * xi1);
								dN4xi[2, 4] = -0.25 * (1.0 - xi) * (xi - 2.0 * xi1);
								dN4xi[2, 5] = -0.5 * (1.0 - xi * xi);
								dN4xi[2, 6] = -(1.0 + xi) * xi1;
								dN4xi[2, 7] = 0.5 * (1.0 - xi) * (1.0 + xi);
								dN4xi[2, 8] = -xi1 * (1.0 - xi);
							}

							// Jacobian 

							dAA[1, 1] = 0.0;
							dAA[1, 2] = 0.0;
							dAA[2, 1] = 0.0;
							dAA[2, 2] = 0.0;

							for (i = 1; i <= 4 * iOrd; i += 1)
							{
								dAA[1, 1] = dAA[1, 1] + dN4xi[2, i] * yy1[i];
								dAA[1, 2] = dAA[1, 2] - dN4xi[1, i] * yy1[i];
								dAA[2, 1] = dAA[2, 1] - dN4xi[2, i] * xx1[i];
								dAA[2, 2] = dAA[2, 2] + dN4xi[1, i] * xx1[i];
							}

							DetA = dAA[1, 1] * dAA[2, 2] - dAA[1, 2] * dAA[2, 1];

							// inverse
							dAA[1, 1] = dAA[1, 1] / DetA;
							dAA[1, 2] = dAA[1, 2] / DetA;
							dAA[2, 1] = dAA[2, 1] / DetA;
							dAA[2, 2] = dAA[2, 2] / DetA;

							// global derivative dn/dx
							for (i = 1; i <= 4 * iOrd; i += 1)
							{
								dN4x1[i] = dAA[1, 1] * dN4xi[1, i] + dAA[1, 2] * dN4xi[2, i];
								dN4y1[i] = dAA[2, 1] * dN4xi[1, i] + dAA[2, 2] * dN4xi[2, i];
							}

							if (iCType == 0 | iCType == 1)
							{
								for (i = 1; i <= 4 * iOrd; i += 1)
								{
									dBn4[1, i] = dN4x1[i];
									dBn4[2, i] = 0.0;
									dBn4[3, i] = dN4y1[i];
									dBn4[1, i + 4 * iOrd] = 0.0;
									dBn4[2, i + 4 * iOrd] = dN4y1[i];
									dBn4[3, i + 4 * iOrd] = dN4x1[i];

								} // i
							}
							else if (iCType == 2)
							{
								// dDSum is x interpolated at the Gauss point. It supplies the N/r
								// row and the 2πr factor below.
								dDSum = 0.0;
								for (i = 1; i <= 4 * iOrd; i += 1)
								{
									dDSum += dbN[i] * xx1[i];
								} // i
								for (i = 1; i <= 4 * iOrd; i += 1)
								{
									dBn4[1, i] = dN4x1[i];
									dBn4[2, i] = 0.0;
									dBn4[3, i] = dbN[i] / dDSum;
									dBn4[4, i] = dN4y1[i];

									dBn4[1, i + 4 * iOrd] = 0.0;
									dBn4[2, i + 4 * iOrd] = dN4y1[i];
									dBn4[3, i + 4 * iOrd] = 0.0;
									dBn4[4, i + 4 * iOrd] = dN4x1[i];
								}
							}


							// Temperature rise over the reference value at this Gauss point. It is
							// zero whenever bHeatCalc is off.
							dDelta = (dETemp[iP, jP, iME] - dETemp0[iP, jP, iME]) * dEpsilon0;
							for (i = 1; i <= 4; i += 1)
							{
								dDT41[i] = 0.0;
							}
							// Computes dDT41 = D·(dQQ1·dDelta + dDef), scaled by thickness dHH for
							// types 0 and 1 or by 2π·dDSum for type 2. For types 0 and 1 the
							// fourth terms of dDef and dQQ1 are zero, so only the 3x3 part
							// contributes.
							for (i = 1; i <= 4; i += 1)
							{
								for (j = 1; j <= 4; j += 1)
								{
									dDT41[i] = dDT41[i] + dDD[i, j] * (dQQ1[j] * dDelta + dDef[j]);
								}
								if (iCType == 0 | iCType == 1)
								{
									dDT41[i] = dDT41[i] * dHH[iMat];
								}
								else if (iCType == 2)
								{
									dDT41[i] = dDT41[i] * 2.0 * System.Math.PI * dDSum;
								}

							}
							// integrate along Gauss section                    
							for (i = 1; i <= 8 * iOrd; i += 1)
							{
								dTF12[i] = 0.0;
								for (j = 1; j <= 4; j += 1)
								{
									dTF12[i] = dTF12[i] + dBn4[j, i] * dDT41[j];
								}
							}
							// assemble into global vector

							for (i = 1; i <= 4 * iOrd; i += 1)
							{
								iElemNode = iINode[i, iME];
								dTF1[2 * iElemNode - 1] = dTF1[2 * iElemNode - 1] + dIW2[iP] * dIW2[jP] * dTF12[i] * DetA;
								dTF1[2 * iElemNode - 0] = dTF1[2 * iElemNode - 0] + dIW2[iP] * dIW2[jP] * dTF12[i + 4 * iOrd] * DetA;

							}
						} // jP
					} // iP
				} // iME

				// Reached only after every element and Gauss point has been added.
				return false;
			}
			catch
			{
				// Any exception in the loop ends the pass with true instead of propagating.
				return true;
			}
		} // bForceDyn

		/// <summary>
		/// For each channel c from 1 to 6, iLoadDyn[c] picks 0 (off), 1 (trapezoidal pulse train)
		/// or 2 (sine). Any other value leaves dCoeffDyn[c] unchanged. Time is dTime·k. Rise time
		/// dOnTime[1] and fall time dOnTime[2] are shared by every pulse channel.
		/// </summary>
		public void LoadDyn(double dTime, int iIter, int k)
		{
			double dwi;

			double dwtK = dTime * k;
			double dOnT = dOnTime[1];
			double dHoldT = dOnTime[2];
			double dLDPer;
			double dHalfP, dLDIntv;

			if (iLoadDyn[1] == 0)
			{
				// force
				dCoeffDyn[1] = 0.0;
			}
			else if (iLoadDyn[1] == 1)
			{
				// force
				dLDPer = dLoadDyn[1, 1];
				dHalfP = dLoadDyn[1, 2];
				dLDIntv = dLoadDyn[1, 3];
				dwi = (dwtK % dLDIntv);

				// The train stops after dLDPer intervals. With a zero interval and non-negative
				// time this test is always true, so the result is 0.
				if (dwtK >= dLDPer * dLDIntv)
				{
					dCoeffDyn[1] = 0.0;
				}
				else
				{
					if (dwi < dHalfP)
					{
						// Linear rise over dOnT from the start of each interval; a zero dOnT makes
						// it an instant step to 1.
						if (dOnT > 0.0 && dwi < dOnT)
						{
							dCoeffDyn[1] = dwi / dOnT;
							if (dCoeffDyn[1] >= 1.0)
							{
								dCoeffDyn[1] = 1.0;
							}
						}
						else
						{
							dCoeffDyn[1] = 1.0;
						} // dOnTime
					}
					else
					{
						// Linear fall over dHoldT after the half period ends; a zero dHoldT drops
						// straight to 0.
						if (dHoldT > 0.0 && dwi < dHalfP + dHoldT)
						{
							dCoeffDyn[1] = 1.0 - (dwi - dHalfP) / dHoldT;
							if (dCoeffDyn[1] <= 0.0)
							{
								dCoeffDyn[1] = 0.0;
							}
						}
						else
						{
							dCoeffDyn[1] = 0.0;
						} // dHoldT
					} // bHalf
				} // bTimeLag
			}
			else if (iLoadDyn[1] == 2)
			{
				//' sin
				double dsPeriod = dLoadDyn[1, 4];
				double dsIntv = 1.0 / dLoadDyn[1, 5];
				double dsTheta = (2.0 * System.Math.PI * dLoadDyn[1, 5]);

				// Reducing time modulo one period leaves the sine value unchanged, so this equals
				// sin(2πf·t). A zero frequency makes the period infinite and the result 0.
				dwi = dwtK % dsIntv;
				if (dwtK >= dsPeriod * dsIntv)
				{
					dCoeffDyn[1] = 0.0;
				}
				else
				{
					dCoeffDyn[1] = System.Math.Sin(dsTheta * dwi);
				}
			} // iLoadDyn(1) ==

			//C force
			if (iLoadDyn[2] == 0)
			{
				dCoeffDyn[2] = 0.0;
			}
			else if (iLoadDyn[2] == 1)
			{
				// Channel 2 repeats the channel 1 pulse rules using its own row of dLoadDyn.
				double dLDPer2 = dLoadDyn[2, 1];
				double dHalfP2 = dLoadDyn[2, 2];
				double dLDIntv2 = dLoadDyn[2, 3];
				dwi = (dwtK % dLDIntv2);

				if (dwtK >= dLDPer2 * dLDIntv2)
				{
					dCoeffDyn[2] = 0.0;
				}
				else
				{
					if (dwi < dHalfP2)
					{
						if (dOnT > 0.0 && dwi < dOnT)
						{
							dCoeffDyn[2] = dwi / dOnT;
							if (dCoeffDyn[2] >= 1.0)
							{
								dCoeffDyn[2] = 1.0;
							}
						}
						else
						{
							dCoeffDyn[2] = 1.0;
						} // dOnTime
					}
					else
					{
						if (dHoldT > 0.0 && dwi < dHalfP2 + dHoldT)
						{
							dCoeffDyn[2] = 1.0 - (dwi - dHalfP2) / dHoldT;
							if (dCoeffDyn[2] <= 0.0)
							{
								dCoeffDyn[2] = 0.0;
							}
						}
						else
						{
							dCoeffDyn[2] = 0.0;
						} // dHoldT
					} // bHalf
				} // bTimeLag
			}
			else if (iLoadDyn[2] == 2)
			{
				//' sin
				double dsPeriod2 = dLoadDyn[2, 4];
				double dsIntv2 = 1.0 / dLoadDyn[2, 5];
				double dsTheta2 = (2.0 * System.Math.PI * dLoadDyn[2, 5]);

				dwi = dwtK % dsIntv2;
				if (dwtK >= dsPeriod2 * dsIntv2)
				{
					dCoeffDyn[2] = 0.0;
				}
				else
				{
					dCoeffDyn[2] = System.Math.Sin(dsTheta2 * dwi);
				} // bTimeLag
			} // iLoadDyn(2)

			//C disp
			if (iLoadDyn[3] == 0)
			{
				dCoeffDyn[3] = 0.0;
			}
			else if (iLoadDyn[3] == 1)
			{
				// Channel 3 pulse follows the same rules using row 3.
				double dLDPer3 = dLoadDyn[3, 1];
				double dHalfP3 = dLoadDyn[3, 2];
				double dLDIntv3 = dLoadDyn[3, 3];
				dwi = (dwtK % dLDIntv3);

				if (dwtK >= dLDPer3 * dLDIntv3)
				{
					dCoeffDyn[3] = 0.0;
				}
				else
				{
					if (dwi < dHalfP3)
					{
						if (dOnT > 0.0 && dwi < dOnT)
						{
							dCoeffDyn[3] = dwi / dOnT;
							if (dCoeffDyn[3] >= 1.0)
							{
								dCoeffDyn[3] = 1.0;
							}
						}
						else
						{
							dCoeffDyn[3] = 1.0;
						} // dOnTime
					}
					else
					{
						if (dHoldT > 0.0 && dwi < dHalfP3 + dHoldT)
						{
							dCoeffDyn[3] = 1.0 - (dwi - dHalfP3) / dHoldT;
							if (dCoeffDyn[3] <= 0.0)
							{
								dCoeffDyn[3] = 0.0;
							}
						}
						else
						{
							dCoeffDyn[3] = 0.0;
						} // dHoldT
					} // bHalf
				} // bTimeLag
			}
			else if (iLoadDyn[3] == 2)
			{
				// sin
				double dsPeriod3 = dLoadDyn[3, 4];
				double dsIntv3 = 1.0 / dLoadDyn[3, 5];
				double dsTheta3 = 2.0 * System.Math.PI * dLoadDyn[3, 5];
				dwi = dwtK % dsIntv3;

				if (dwtK >= dsPeriod3 * dsIntv3)
				{
					dCoeffDyn[3] = 0.0;
				}
				else
				{
					dCoeffDyn[3] = System.Math.Sin(dsTheta3 * dwi);
				} // bTimeLag
			} // iLoadDyn(3)

			//C heat
			if (iLoadDyn[4] == 0)
			{
				dCoeffDyn[4] = 0.0;
			}
			else if (iLoadDyn[4] == 1)
			{
				// Channel 4 pulse follows the same rules using row 4.
				double dLDPer4 = dLoadDyn[4, 1];
				double dHalfP4 = dLoadDyn[4, 2];
				double dLDIntv4 = dLoadDyn[4, 3];
				dwi = (dwtK % dLDIntv4);

				if (dwtK >= dLDPer4 * dLDIntv4)
				{
					dCoeffDyn[4] = 0.0;
				}
				else
				{
					if (dwi < dHalfP4)
					{
						if (dOnT > 0.0 && dwi < dOnT)
						{
							dCoeffDyn[4] = dwi / dOnT;
							if (dCoeffDyn[4] >= 1.0)
							{
								dCoeffDyn[4] = 1.0;
							}
						}
						else
						{
							dCoeffDyn[4] = 1.0;
						} // dOnTime
					}
					else
					{
						if (dHoldT > 0.0 && dwi < dHalfP4 + dHoldT)
						{
							dCoeffDyn[4] = 1.0 - (dwi - dHalfP4) / dHoldT;
							if (dCoeffDyn[4] <= 0.0)
							{
								dCoeffDyn[4] = 0.0;
							}
						}
						else
						{
							dCoeffDyn[4] = 0.0;
						} // dHoldT
					} // bHalf
				} // bTimeLag
			}
			else if (iLoadDyn[4] == 2)
			{
				// sin
				double dsPeriod4 = dLoadDyn[4, 4];
				double dsIntv4 = 1.0 / dLoadDyn[4, 5];
				double dsTheta4 = 2.0 * System.Math.PI * dLoadDyn[4, 5];
				dwi = dwtK % dsIntv4;

				if (dwtK >= dsPeriod4 * dsIntv4)
				{
					dCoeffDyn[4] = 0.0;
				}
				else
				{
					dCoeffDyn[4] = System.Math.Sin(dsTheta4 * dwi);
				} // bTimeLag
			} // iLoadDyn(4)

			//C flux
			if (iLoadDyn[5] == 0)
			{
				dCoeffDyn[5] = 0.0;
			}
			else if (iLoadDyn[5] == 1)
			{
				// Channel 5 pulse follows the same rules using row 5.
				double dLDPer5 = dLoadDyn[5, 1];
				double dHalfP5 = dLoadDyn[5, 2];
				double dLDIntv5 = dLoadDyn[5, 3];
				dwi = (dwtK % dLDIntv5);

				if (dwtK >= dLDPer5 * dLDIntv5)
				{
					dCoeffDyn[5] = 0.0;
				}
				else
				{
					if (dwi < dHalfP5)
					{
						if (dOnT > 0.0 && dwi < dOnT)
						{
							dCoeffDyn[5] = dwi / dOnT;
							if (dCoeffDyn[5] >= 1.0)
							{
								dCoeffDyn[5] = 1.0;
							}
						}
						else
						{
							dCoeffDyn[5] = 1.0;
						} // dOnTime
					}
					else
					{
						if (dHoldT > 0.0 && dwi < dHalfP5 + dHoldT)
						{
							dCoeffDyn[5] = 1.0 - (dwi - dHalfP5) / dHoldT;
							if (dCoeffDyn[5] <= 0.0)
							{
								dCoeffDyn[5] = 0.0;
							}
						}
						else
						{
							dCoeffDyn[5] = 0.0;
						} // dHoldT
					} // bHalf
				} // bTimeLag
			}
			else if (iLoadDyn[5] == 2)
			{
				// sin
				double dsPeriod5 = dLoadDyn[5, 4];
				double dsIntv5 = 1.0 / dLoadDyn[5, 5];
				double dsTheta5 = 2.0 * System.Math.PI * dLoadDyn[5, 5];
				dwi = dwtK % dsIntv5;

				if (dwtK >= dsPeriod5 * dsIntv5)
				{
					dCoeffDyn[5] = 0.0;
				}
				else
				{
					dCoeffDyn[5] = System.Math.Sin(dsTheta5 * dwi);
				} // bTimeLag
			} // iLoadDyn(5)

			//C x ratio
			if (iLoadDyn[6] == 0)
			{
				dCoeffDyn[6] = 0.0;
			}
			else if (iLoadDyn[6] == 1)
			{
				// Channel 6 pulse follows the same rules using row 6.
				double dLDPer6 = dLoadDyn[6, 1];
				double dHalfP6 = dLoadDyn[6, 2];
				double dLDIntv6 = dLoadDyn[6, 3];
				dwi = (dwtK % dLDIntv6);

				if (dwtK >= dLDPer6 * dLDIntv6)
				{
					dCoeffDyn[6] = 0.0;
				}
				else
				{
					if (dwi < dHalfP6)
					{
						if (dOnT > 0.0 && dwi < dOnT)
						{
							dCoeffDyn[6] = dwi / dOnT;
							if (dCoeffDyn[6] >= 1.0)
							{
								dCoeffDyn[6] = 1.0;
							}
						}
						else
						{
							dCoeffDyn[6] = 1.0;
						} // dOnTime
					}
					else
					{
						if (dHoldT > 0.0 && dwi < dHalfP6 + dHoldT)
						{
							dCoeffDyn[6] = 1.0 - (dwi - dHalfP6) / dHoldT;
							if (dCoeffDyn[6] <= 0.0)
							{
								dCoeffDyn[6] = 0.0;
							}
						}
						else
						{
							dCoeffDyn[6] = 0.0;
						} // dHoldT
					} // bHalf
				} // bTimeLag
			}
			else if (iLoadDyn[6] == 2)
			{
				// sin
				double dsPeriod6 = dLoadDyn[6, 4];
				double dsIntv6 = 1.0 / dLoadDyn[6, 5];
				double dsTheta6 = 2.0 * System.Math.PI * dLoadDyn[6, 5];
				dwi = dwtK % dsIntv6;

				if (dwtK >= dsPeriod6 * dsIntv6)
				{
					dCoeffDyn[6] = 0.0;
				}
				else
				{
					dCoeffDyn[6] = System.Math.Sin(dsTheta6 * dwi);
				} // bTimeLag
			} // iLoadDyn(6)

		} // LoadDyn

	}
}
