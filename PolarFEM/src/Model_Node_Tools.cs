/*
 * Merges nearly coincident nodes and subdivides quadrilateral elements of the Model mesh.
 * Everything works in place on shared 1-based arrays: coordinates dXX and dYY, connectivity iINode
 * (four corner slots, plus four midside slots when bOrder2nd is set), and per-node and per-element
 * attributes. bNodeMerge3 redirects element and tie references within the selected node set to
 * surviving nodes but keeps iNP unchanged. NodeMerge4 handles only nodes from NPstart upward,
 * compacts the survivors and lowers iNP. bSubDevide appends PNI x PNJ elements with fresh nodes
 * for each selected element, so nodes on sides shared with other selected elements come out
 * duplicated. Merge tolerances are always squared distances derived from element side and diagonal
 * lengths.
 */
using System;

using System.Windows.Forms;
/// <summary>
/// Tools for Model nodes
/// </summary>

namespace PolarFEM
{
	public partial class Model : V
	{
		/// <summary>
		/// Merge coincident nodes of the node set
		/// </summary>
		public bool bNodeMerge3()
		{
			// Returned to the caller; it becomes true once any pair of node-set nodes lies within
			// tolerance.
			bool TypVar = false;
			// dMin holds a squared merge tolerance per node and is filled only when bAutoMerge is
			// set; bSNG marks members of iNodeSet. Both are indexed 1..iNP with slot 0 unused.
			double[] dMin = new double[iNP + 1];
			bool[] bSNG = new bool[iNP + 1];
			double dMax = 0, dDis, dDisx, dDisy, dElMin;
			int iS, iE;
			int i, j;

			// Node slots per element: four corners, plus four midside nodes for second-order
			// elements.
			byte TrapezM = 4;
			if (bOrder2nd) TrapezM = 8;

			// If bAutoMerge, calculate MergeTol
			if (bAutoMerge)
			{
				// Fill matrix
				for (j = 1; j <= iNP; j++)
				{
					// Starting at dBig lets each node take the minimum over all elements that use
					// it.
					dMin[j] = dBig;
				}
				dMax = dSmall;
				// For each element, dElMin is the smallest nonzero scaled squared length,
				// (length/20)², among its sides and diagonals. Each node keeps the smallest dElMin
				// of its elements. Example: a first-order element with shortest side 10 gives
				// 100/400 = 0.25, so nodes closer than 0.5 merge.
				for (i = 1; i <= iNE; i++)
				{
					dElMin = dBig;


					for (j = 1; j <= 4; j++)
					{
						iS = iINode[j, i];
						// Wraps corner 4 back to corner 1 so the four sides 1-2, 2-3, 3-4 and 4-1
						// are visited.
						if (j + 1 > 4) iE = 1;
						else iE = j + 1;
						iE = iINode[iE, i];

						dDisx = dXX[iS] - dXX[iE];
						dDisy = dYY[iS] - dYY[iE];

						dDis = (dDisx * dDisx + dDisy * dDisy) / 400;
						// Second-order elements have nodes at half spacing along each side, so the
						// squared tolerance is quartered.
						if (bOrder2nd)
							dDis = dDis / 4;

						if (dMax < dDis) dMax = dDis;
						// Lengths not above dSmall, as on a collapsed side, are skipped so they
						// cannot drive the tolerance to zero.
						if (dDis > dSmall && dElMin > dDis) dElMin = dDis;
					}
					// The diagonals 1-3 and 2-4 also count, so a thin element contributes its
					// short diagonal.
					for (j = 1; j <= 2; j++)
					{
						iS = iINode[j, i];
						iE = iINode[j + 2, i];

						dDisx = dXX[iS] - dXX[iE];
						dDisy = dYY[iS] - dYY[iE];

						dDis = (dDisx * dDisx + dDisy * dDisy) / 400;
						if (bOrder2nd)
							dDis = dDis / 4;

						if (dMax < dDis) dMax = dDis;
						if (dDis > dSmall && dElMin > dDis) dElMin = dDis;
					}
					// The element minimum is spread onto all TrapezM nodes, midside nodes
					// included.
					for (j = TrapezM; j >= 1; j += -1)
					{
						iS = iINode[j, i];

						if (dMin[iS] > dElMin) dMin[iS] = dElMin;
					}

				}
			}



			// Fixed squared tolerance used when bAutoMerge is off; it is squared because it is
			// compared with squared distances.
			double dMnMT = dMergeTol * dMergeTol;
			// Floor of 1E-18 times the largest scaled squared length, so an automatic tolerance
			// never falls below it. Without bAutoMerge, dMax stays 0 and the floor has no effect.
			dMax = dMax * 1E-18;

			for (i = 1; i <= iNP; i++)
			{
				// Scans iNodeSet once per node, so this step costs iNP × iNNodeSet comparisons.
				for (j = 1; j <= iNNodeSet; j++)
				{
					if (i == iNodeSet[j])
					{
						bSNG[i] = true;
						break;
					}
				}

				if (dMin[i] < dMax) dMin[i] = dMax;
			}


			// iSame[k] is the node k merges into, defaulting to k itself; bSame marks nodes merged
			// away.
			int[] iSame = new int[iNP + 1];
			bool[] bSame = new bool[iNP + 1];

			for (i = 1; i <= iNP; i++)
			{
				iSame[i] = i;
			}

			// Runs downward and pairs i only with lower j, so the higher index survives. iSame[i]
			// is already settled before i becomes the outer node, so j inherits i's own target
			// when i has merged into a higher node.
			for (i = iNP; i >= 1; i += -1)
			{
				if (bSNG[i])
				{
					for (j = 1; j <= i - 1; j++)
					{
						if (bSNG[j])
						{
							dDisx = dXX[i] - dXX[j];
							dDisy = dYY[i] - dYY[j];
							dDis = (dDisx * dDisx) + (dDisy * dDisy);

							if (bAutoMerge)
							{
								// With automatic merging, the pair uses the smaller of its two
								// per-node tolerances.
								dMnMT = dMin[i];
								if (dMnMT > dMin[j]) dMnMT = dMin[j];
							}

							if (dDis < dMnMT)
							{
								TypVar = true;
								// Loads of j move to i only the first time j is merged, so a node
								// near several higher nodes does not pass its load on twice.
								if (!bSame[j])
								{
									if ((bSFXY[j]))
									{
										dFX[i] = dFX[i] + dFX[j];
										dFY[i] = dFY[i] + dFY[j];
										bSFXY[i] = true;
									}
								}
								iSame[j] = iSame[i];
								bSame[j] = true;
							}
						}
					}
				}
			}


			// Boundary codes and values, nodal temperatures and nodal generation move from each
			// merged node to its target. Only nonzero or flagged values overwrite, so a target
			// keeps its own value when the merged node has none.
			for (i = 1; i <= iNP; i++)
			{
				if ((bSame[i]))
				{
					iE = iSame[i];

					if ((iIB[2, i] != 0)) iIB[2, iE] = iIB[2, i];
					if ((iIB[3, i] != 0)) iIB[3, iE] = iIB[3, i];
					if ((Math.Abs(dIBX[i]) > dSmall)) dIBX[iE] = dIBX[i];
					if ((Math.Abs(dIBY[i]) > dSmall)) dIBY[iE] = dIBY[i];

					if ((bSNTemp[i]))
					{
						dNTemp[iE] = dNTemp[i];
						bSNTemp[iE] = bSNTemp[i];
						iCNTemp[iE] = iCNTemp[i];
					}
					if ((bSNGen[i]))
					{
						dNGen[iE] = dNGen[i];
						bSNGen[iE] = bSNGen[i];
						iCNGen[iE] = iCNGen[i];
					}
				}
			}



			// Every element slot, midside slots included, is rewired to surviving nodes; merged
			// nodes stay in the arrays but elements no longer reference them.
			for (i = 1; i <= iNE; i++)
			{
				for (j = 1; j <= TrapezM; j++)
				{
					iE = iINode[j, i];
					iINode[j, i] = iSame[iE];
				}
			}

			// Tie pairs are redirected through the same map.
			if (iNTie != 0)
			{
				for (j = 1; j <= iNTie; j++)
				{
					iS = iTieNode[1, j];
					iE = iTieNode[2, j];
					iTieNode[1, j] = iSame[iS];
					iTieNode[2, j] = iSame[iE];
				}
			}

			return TypVar;
		}


		/// <summary>
		/// Merge coincident nodes of newly added elements
		/// </summary>
		/// <param name="NEstart"></param>
		/// <param name="NPstart"></param>
		public void NodeMerge4(int NEstart, int NPstart)
		{
			int j, i, k, iNOD, iNOE, iSt, iE;
			double dDis, dDisx, dDisy, dMnMT, dMergeTol, dMax;
			// bNoMove marks nodes merged away, iSame maps a node to its merge target, and iSamef
			// maps a node to its compacted index. Only indices NPstart..iNP are filled.
			bool[] bNoMove = new bool[iNP + 1];
			int[] iSame = new int[iNP + 1];
			int[] iSamef = new int[iNP + 1];
			// Copy of the new nodes' coordinates, with node NPstart in slot 1. It is needed
			// because compaction below overwrites dXX and dYY in place.
			double[] dWiseX = new double[iNP - NPstart + 2];
			double[] dWiseY = new double[iNP - NPstart + 2];
			byte TrapezM = 4;
			if (bOrder2nd) TrapezM = 8;

			iNOD = NPstart - 1;



			// NODE delete

			for (i = 1; i <= iNP - iNOD; i++)
			{
				dWiseX[i] = dXX[i + iNOD];
				dWiseY[i] = dYY[i + iNOD];
			}



			// A single tolerance is shared by all new nodes; it comes from elements NEstart..iNE
			// only, not per node as in bNodeMerge3.
			dMnMT = dBig;
			dMax = dSmall;

			iNOE = NEstart;
			for (i = iNOE; i <= iNE; i++)
			{
				for (j = 1; j <= 4; j++)
				{
					iSt = iINode[j, i];
					if (j + 1 > 4) iE = 1;
					else iE = j + 1;
					iE = iINode[iE, i];

					dDisx = dXX[iSt] - dXX[iE];
					dDisy = dYY[iSt] - dYY[iE];

					dDis = (dDisx * dDisx + dDisy * dDisy);
					if (bOrder2nd)
						dDis = dDis / 4;

					if (dMax < dDis) dMax = dDis;
					if (dDis > dSmall && dMnMT > dDis) dMnMT = dDis;
				}
				for (j = 1; j <= 2; j++)
				{
					iSt = iINode[j, i];
					iE = iINode[j + 2, i];

					dDisx = dXX[iSt] - dXX[iE];
					dDisy = dYY[iSt] - dYY[iE];

					dDis = (dDisx * dDisx + dDisy * dDisy);
					if (bOrder2nd)
						dDis = dDis / 4;

					if (dMax < dDis) dMax = dDis;
					if (dDis > dSmall && dMnMT > dDis) dMnMT = dDis;
				}
			}
			// Tolerance is (shortest length/20)², floored at 1E-18 times the longest squared
			// length. Example: shortest side 4 on a first-order element gives 16/400 = 0.04, so
			// nodes closer than 0.2 merge. This local dMergeTol hides the class field.
			dMergeTol = dMnMT / 400;
			if (dMergeTol < dMax * 1E-18) dMergeTol = dMax * 1E-18;



			// Determine nodes to combine

			iNOD = NPstart - 1;
			for (i = NPstart; i <= iNP; i++)
			{
				iSame[i] = i;
				bNoMove[i] = false;
			}

			// Same downward pairing as bNodeMerge3, but every node from NPstart takes part, not
			// just a node set.
			for (i = iNP; i >= NPstart;  i += -1)
			{
				
				for (j = NPstart; j <= i - 1; j++)
				{
					
					dDisx = dXX[i] - dXX[j];
					dDisy = dYY[i] - dYY[j];
					dDis = dDisx * dDisx + dDisy * dDisy;

					if (dDis < dMergeTol)
					{
						iSame[j] = iSame[i];
						bNoMove[j] = true;
					}
				}
			}

			// Survivors are packed from NPstart upward in their original order. iNOE stays
			// NPstart-1, so i - iNOE indexes the saved copy. Example: NPstart 101, nodes 101..104,
			// with 102 merged into 104, gives 101→101, 103→102 and 104→103.
			iNOD = NPstart - 1;
			iNOE = NPstart - 1;
			for (i = NPstart; i <= iNP; i++)
			{
				if (!bNoMove[i])
				{
					iNOD += 1;
					dXX[iNOD] = dWiseX[i - iNOE];
					dYY[iNOD] = dWiseY[i - iNOE];
					iSamef[i] = iNOD;
				}
			}


			// A merged node takes the compacted index of its target.
			for (i = NPstart; i <= iNP; i++)
			{
				if (bNoMove[i])
					iSamef[i] = iSamef[iSame[i]];
			}

			// iNP drops by the number of merged nodes.
			iNP = iNOD;



			// Node merge

			iNOE = NEstart;
			// Only elements from NEstart are rewired: first through iSame to the surviving node,
			// then through iSamef to its new index.
			for (i = iNOE; i <= iNE; i++)
			{
				for (j = 1; j <= TrapezM; j++)
				{
					iE = iINode[j, i];
					iSt = iSame[iE];
					iINode[j, i] = iSamef[iSt];
				}
			}


			// NODE extend

			int iStart = iNP + 1;
			// Coordinate slots above the new iNP, up to iReNP, are set to zero.
			for (i = iStart; i <= iReNP; i++)
			{
				dXX[i] = 0;
				dYY[i] = 0;
			}
		}


		/// <summary>
		/// Subdivide the selected elements into PNI x PNJ elements
		/// </summary>
		/// <param name="PNI"></param>
		/// <param name="PNJ"></param>
		/// <param name="Pow1"></param>
		/// <param name="Pow2"></param>
		/// <returns></returns>
		public bool bSubDevide(int PNI, int PNJ, double Pow1, double Pow2)
		{
			try
			{
				// TypVar ends true when PNI or PNJ differs from 1.
				bool TypVar = false; int ElmN; int E01, E02, E03, E04, ENum; int PN;
				int NNum; int NNum2; int NodT;

				// EN holds the original element's nodes and EQ the new corner nodes. EMT is a
				// working copy of iTieNode, so matching always compares against the original tie
				// nodes.
				int[] EN = new int[9];
				int[] EQ = new int[9];
				int[,] EMT = new int[4, (iNTie + 1)];

				// EM[a,b] is the new element at column a, row b. DGX/DGY hold points on four
				// sides: 1 is node1→node2, 2 is node2→node3, 3 is node4→node3, 4 is node1→node4.
				// DXX/DYY hold the (PNI+1)×(PNJ+1) grid. These sizes limit PNI and PNJ to iReSub.
				int[,] EM = new int[iReSub + 2, iReSub + 2];
				double[,] DGX = new double[5, (iReSub + 2)]; double[,] DGY = new double[5, (iReSub + 2)];

				double[,] DXX = new double[iReSub + 2, iReSub + 2]; double[,] DYY = new double[iReSub + 2, iReSub + 2];
				int a, b, c, i;

				double DT; double DT2;

				byte TrpzM = 4;
				if (bOrder2nd) TrpzM = 8;

				if (((iNTie) != 0))
				{
					for (a = 1; a <= iNTie; a++)
					{
						EMT[1, a] = iTieNode[1, a];
						EMT[2, a] = iTieNode[2, a];
					}

					for (c = 1; c <= TrpzM; c++)
					{
						EN[c] = 0;
						EQ[c] = 0;
					}
				}

				for (c = 1; c <= iNElemSet; c++)
				{
					// Keeps the window responsive between elements and lets bStopFlag end the
					// loop. The method then returns true, keeping elements already subdivided.
					Application.DoEvents();
					if (bStopFlag) return true;

					if (iNTie != 0)
					{
						for (i = 1; i <= TrpzM; i++)
						{
							b = iElemSet[c];
							EN[i] = iINode[i, b];
						}
					}

					E01 = iElemSet[c];

					DGX[1, 1] = dXX[iINode[1, E01]];
					DGY[1, 1] = dYY[iINode[1, E01]];
					DGX[1, PNI + 1] = dXX[iINode[2, E01]];
					DGY[1, PNI + 1] = dYY[iINode[2, E01]];
					// With t = (a-1)/PNI, a positive Pow1 gives t^Pow1, clustering points toward
					// the start of the side. A negative Pow1 gives 1-(1-t)^|Pow1|, clustering them
					// toward the end; 1 is uniform. Example PNI 4, a 2: Pow1 2 gives 0.0625, Pow1
					// -2 gives 0.4375.
					for (a = 2; a <= PNI; a++)
					{
						if (Pow1 > 0)
							DT = Math.Pow(((a - 1)) / ((double)PNI), ((double)Pow1));
						else
							DT = 1 - Math.Pow(1 - ((a - 1)) / ((double)PNI), (-(double)Pow1));


						DGX[1, a] = DGX[1, 1] + DT * (DGX[1, PNI + 1] - DGX[1, 1]);
						DGY[1, a] = DGY[1, 1] + DT * (DGY[1, PNI + 1] - DGY[1, 1]);
					}

					DGX[2, 1] = dXX[iINode[2, E01]];
					DGY[2, 1] = dYY[iINode[2, E01]];
					DGX[2, PNJ + 1] = dXX[iINode[3, E01]];
					DGY[2, PNJ + 1] = dYY[iINode[3, E01]];
					for (a = 2; a <= PNJ; a++)
					{
						if (Pow2 > 0)
							DT = Math.Pow(((a - 1)) / ((double)PNJ), ((double)Pow2));
						else
							DT = 1 - Math.Pow(1 - ((a - 1)) / ((double)PNJ), (-(double)Pow2));


						DGX[2, a] = DGX[2, 1] + DT * (DGX[2, PNJ + 1] - DGX[2, 1]);
						DGY[2, a] = DGY[2, 1] + DT * (DGY[2, PNJ + 1] - DGY[2, 1]);
					}

					DGX[3, 1] = dXX[iINode[4, E01]];
					DGY[3, 1] = dYY[iINode[4, E01]];
					DGX[3, PNI + 1] = dXX[iINode[3, E01]];
					DGY[3, PNI + 1] = dYY[iINode[3, E01]];
					// Side 3 runs node 4 to node 3, in the same direction as side 1, so grid
					// columns line up.
					for (a = 2; a <= PNI; a++)
					{
						if (Pow1 > 0)
							DT = Math.Pow(((a - 1)) / ((double)PNI), ((double)Pow1));
						else
							DT = 1 - Math.Pow(1 - ((a - 1)) / ((double)PNI), (-(double)Pow1));


						DGX[3, a] = DGX[3, 1] + DT * (DGX[3, PNI + 1] - DGX[3, 1]);
						DGY[3, a] = DGY[3, 1] + DT * (DGY[3, PNI + 1] - DGY[3, 1]);
					}

					DGX[4, 1] = dXX[iINode[1, E01]];
					DGY[4, 1] = dYY[iINode[1, E01]];
					DGX[4, PNJ + 1] = dXX[iINode[4, E01]];
					DGY[4, PNJ + 1] = dYY[iINode[4, E01]];
					for (a = 2; a <= PNJ; a++)
					{
						if (Pow2 > 0)
							DT = Math.Pow(((a - 1)) / ((double)PNJ), ((double)Pow2));
						else
							DT = 1 - Math.Pow(1 - ((a - 1)) / ((double)PNJ), (-(double)Pow2));


						DGX[4, a] = DGX[4, 1] + DT * (DGX[4, PNJ + 1] - DGX[4, 1]);
						DGY[4, a] = DGY[4, 1] + DT * (DGY[4, PNJ + 1] - DGY[4, 1]);
					}

					// The grid's outer ring is copied directly from the four sides.
					for (a = 1; a <= PNI + 1; a++)
					{
						DXX[a, 1] = DGX[1, a];
						DXX[a, PNJ + 1] = DGX[3, a];
						DYY[a, 1] = DGY[1, a];
						DYY[a, PNJ + 1] = DGY[3, a];
					}



					for (a = 1; a <= PNJ + 1; a++)
					{
						DXX[1, a] = DGX[4, a];
						DXX[PNI + 1, a] = DGX[2, a];
						DYY[1, a] = DGY[4, a];
						DYY[PNI + 1, a] = DGY[2, a];
					}


					// Interior x is graded between sides 4 and 2 at row b using DT, and interior y
					// between sides 1 and 3 at column a using DT2. The two coordinates are
					// interpolated separately.
					for (a = 2; a <= PNI; a++)
					{

						if (Pow1 > 0)
							DT = Math.Pow((((a - 1))) / ((double)PNI), ((double)Pow1));
						else
							DT = 1 - Math.Pow(1 - (((a - 1))) / ((double)PNI), (-(double)Pow1));


						for (b = 2; b <= PNJ; b++)
						{
							if (Pow2 > 0)
								DT2 = Math.Pow((((b - 1))) / ((double)PNJ), ((double)Pow2));
							else
								DT2 = 1 - Math.Pow(1 - (((b - 1))) / ((double)PNJ), (-(double)Pow2));


							DXX[a, b] = DGX[4, b] + (DGX[2, b] - DGX[4, b]) * DT;
							DYY[a, b] = DGY[1, a] + (DGY[3, a] - DGY[1, a]) * DT2;
						}
					}


					// PN counts the corner nodes. NNum is where vertical midside nodes begin,
					// after the corners and the PNI×(PNJ+1) horizontal midside nodes.
					PN = (PNI + 1) * (PNJ + 1);

					NNum = ((PNI + 1) * (PNJ + 1)) + ((PNI) * (PNJ + 1));

					for (a = 1; a <= PNI; a++)
					{

						for (b = 1; b <= PNJ; b++)
						{
							// New elements and corner nodes are numbered row by row after iNE and
							// iNP, so neighbouring sub-elements share nodes. Example PNI 2, PNJ 1:
							// element (1,1) gets corners iNP+1, +2, +5, +4.
							EM[a, b] = (iNE + a) + ((b - 1)) * PNI;
							ElmN = EM[a, b];

							iINode[1, ElmN] = iNP + a + ((b - 1)) * (PNI + 1);
							iINode[2, ElmN] = iNP + a + 1 + ((b - 1)) * (PNI + 1);
							iINode[3, ElmN] = iNP + a + 1 + ((b)) * (PNI + 1);
							iINode[4, ElmN] = iNP + a + ((b)) * (PNI + 1);


							if (bOrder2nd)
							{
								// Example PNI 2, PNJ 1: PN 6 and NNum 10, so element (1,1) gets
								// node5 iNP+7, node7 iNP+9, node6 iNP+12 and node8 iNP+11. The
								// highest new node is iNP+13, matching the iNP increase below.
								iINode[5, ElmN] = (iNP) + a + ((b - 1)) * PNI + PN;
								iINode[7, ElmN] = (iNP) + a + ((b)) * PNI + PN;
								iINode[6, ElmN] = (iNP) + a + 1 + ((b - 1)) * (PNI + 1) + NNum;
								iINode[8, ElmN] = (iNP) + a + ((b - 1)) * (PNI + 1) + NNum;
							}

							// Node attribute
							dXX[iINode[1, ElmN]] = DXX[a, b];
							dYY[iINode[1, ElmN]] = DYY[a, b];

							dXX[iINode[2, ElmN]] = DXX[a + 1, b];
							dYY[iINode[2, ElmN]] = DYY[a + 1, b];

							dXX[iINode[3, ElmN]] = DXX[a + 1, b + 1];
							dYY[iINode[3, ElmN]] = DYY[a + 1, b + 1];

							dXX[iINode[4, ElmN]] = DXX[a, b + 1];
							dYY[iINode[4, ElmN]] = DYY[a, b + 1];

							// Midside nodes sit at straight-line midpoints of the new corners; the
							// original element's midside node positions are not used.
							if (bOrder2nd)
							{
								dXX[iINode[5, ElmN]] = 0.5 * (dXX[iINode[1, ElmN]] + dXX[iINode[2, ElmN]]);
								dYY[iINode[5, ElmN]] = 0.5 * (dYY[iINode[1, ElmN]] + dYY[iINode[2, ElmN]]);
								dXX[iINode[6, ElmN]] = 0.5 * (dXX[iINode[2, ElmN]] + dXX[iINode[3, ElmN]]);
								dYY[iINode[6, ElmN]] = 0.5 * (dYY[iINode[2, ElmN]] + dYY[iINode[3, ElmN]]);
								dXX[iINode[7, ElmN]] = 0.5 * (dXX[iINode[3, ElmN]] + dXX[iINode[4, ElmN]]);
								dYY[iINode[7, ElmN]] = 0.5 * (dYY[iINode[3, ElmN]] + dYY[iINode[4, ElmN]]);
								dXX[iINode[8, ElmN]] = 0.5 * (dXX[iINode[4, ElmN]] + dXX[iINode[1, ElmN]]);
								dYY[iINode[8, ElmN]] = 0.5 * (dYY[iINode[4, ElmN]] + dYY[iINode[1, ElmN]]);
							}
						}
					}





					// Each new element inherits material and property indices from the original,
					// plus element temperatures when bHexpFlag is set and generation when iNNE is
					// nonzero. The original element is not removed here.
					for (i = iNE + 1; i <= (iNE + PNI * PNJ); i++)
					{
						iMatM[i] = iMatM[E01];
						iMatD[i] = iMatD[E01];

						if (bHexpFlag)
						{
							for (b = 1; b <= 3; b++)
							{
								for (a = 1; a <= 3; a++)
								{
									dETemp[a, b, i] = dETemp[a, b, E01];
									dETemp0[a, b, i] = dETemp0[a, b, E01];
								}
							}
						}

						if (iNNE != 0)
						{
							dEGen[i] = dEGen[E01];
							bSEGen[i] = bSEGen[E01];
							iCEGen[i] = iCEGen[E01];
						}
						iMatP[i] = iMatP[E01];

					}

					// Counts grow only now, because the numbering above is relative to the old iNE
					// and iNP.
					iNE = iNE + PNI * PNJ;

					if (TrpzM == 4)
					{
						iNP = iNP + (PNI + 1) * (PNJ + 1);
					}
					else
					{
						iNP = iNP + (PNI + 1) * (PNJ + 1) + PNI * (PNJ + 1) + (PNI + 1) * PNJ;
					}
					// These are the sub-elements at the original's four corners; original corner k
					// becomes corner k of one of them.
					ENum = EM[1, 1]; E02 = EM[PNI, 1]; E03 = EM[PNI, PNJ]; E04 = EM[1, PNJ];


					// Ties on an original corner node move to the matching new corner node, and
					// ties on an original midside node become 0. For first-order elements EN[5..8]
					// stay 0, so the second loop only rewrites entries already 0.
					if (iNTie != 0)
					{
						EQ[1] = iINode[1, ENum];
						EQ[2] = iINode[2, E02];
						EQ[3] = iINode[3, E03];
						EQ[4] = iINode[4, E04];
						for (NNum = 1; NNum <= 4; NNum++)
						{
							for (NNum2 = 1; NNum2 <= iNTie; NNum2++)
							{
								if (iTieNode[1, NNum2] == EN[NNum])
									EMT[1, NNum2] = EQ[NNum];
								if (iTieNode[2, NNum2] == EN[NNum])
									EMT[2, NNum2] = EQ[NNum];
							}
						}
						for (NNum = 5; NNum <= 8; NNum++)
						{
							for (NNum2 = 1; NNum2 <= iNTie; NNum2++)
							{
								if (iTieNode[1, NNum2] == EN[NNum])
									EMT[1, NNum2] = 0;
								if (iTieNode[2, NNum2] == EN[NNum])
									EMT[2, NNum2] = 0;
							}
						}
					}

					// Loads move from the original corner nodes to the new ones, and the originals
					// are zeroed while their bSFXY flags stay. Nodes along the sides receive no
					// load.
					if (iNF != 0)
					{
						dFX[iINode[1, ENum]] = dFX[iINode[1, E01]];
						dFX[iINode[2, E02]] = dFX[iINode[2, E01]];
						dFX[iINode[3, E03]] = dFX[iINode[3, E01]];
						dFX[iINode[4, E04]] = dFX[iINode[4, E01]];
						dFY[iINode[1, ENum]] = dFY[iINode[1, E01]];
						dFY[iINode[2, E02]] = dFY[iINode[2, E01]];
						dFY[iINode[3, E03]] = dFY[iINode[3, E01]];
						dFY[iINode[4, E04]] = dFY[iINode[4, E01]];
						bSFXY[iINode[1, ENum]] = bSFXY[iINode[1, E01]];
						bSFXY[iINode[2, E02]] = bSFXY[iINode[2, E01]];
						bSFXY[iINode[3, E03]] = bSFXY[iINode[3, E01]];
						bSFXY[iINode[4, E04]] = bSFXY[iINode[4, E01]];

						dFX[iINode[1, E01]] = 0;
						dFX[iINode[2, E01]] = 0;
						dFX[iINode[3, E01]] = 0;
						dFX[iINode[4, E01]] = 0;
						dFY[iINode[1, E01]] = 0;
						dFY[iINode[2, E01]] = 0;
						dFY[iINode[3, E01]] = 0;
						dFY[iINode[4, E01]] = 0;
					}

					// Row 1 of iIB for each new corner node is set to its owning sub-element; rows
					// 2 and 3 and dIBX/dIBY are copied from the original corner. Only the four
					// corners get boundary data.
					if (iNB != 0)
					{
						iIB[1, iINode[1, ENum]] = EM[1, 1];
						iIB[1, iINode[2, E02]] = EM[PNI, 1];
						iIB[1, iINode[3, E03]] = EM[PNI, PNJ];
						iIB[1, iINode[4, E04]] = EM[1, PNJ];

						iIB[2, iINode[1, ENum]] = iIB[2, iINode[1, E01]];
						iIB[2, iINode[2, E02]] = iIB[2, iINode[2, E01]];
						iIB[2, iINode[3, E03]] = iIB[2, iINode[3, E01]];
						iIB[2, iINode[4, E04]] = iIB[2, iINode[4, E01]];

						iIB[3, iINode[1, ENum]] = iIB[3, iINode[1, E01]];
						iIB[3, iINode[2, E02]] = iIB[3, iINode[2, E01]];
						iIB[3, iINode[3, E03]] = iIB[3, iINode[3, E01]];
						iIB[3, iINode[4, E04]] = iIB[3, iINode[4, E01]];

						dIBX[iINode[1, ENum]] = dIBX[iINode[1, E01]];
						dIBX[iINode[2, E02]] = dIBX[iINode[2, E01]];
						dIBX[iINode[3, E03]] = dIBX[iINode[3, E01]];
						dIBX[iINode[4, E04]] = dIBX[iINode[4, E01]];
						dIBY[iINode[1, ENum]] = dIBY[iINode[1, E01]];
						dIBY[iINode[2, E02]] = dIBY[iINode[2, E01]];
						dIBY[iINode[3, E03]] = dIBY[iINode[3, E01]];
						dIBY[iINode[4, E04]] = dIBY[iINode[4, E01]];
					}

					// Nodal temperatures are carried to the four new corners only.
					if (iNNV != 0)
					{
						dNTemp[iINode[1, ENum]] = dNTemp[iINode[1, E01]];
						dNTemp[iINode[2, E02]] = dNTemp[iINode[2, E01]];
						dNTemp[iINode[3, E03]] = dNTemp[iINode[3, E01]];
						dNTemp[iINode[4, E04]] = dNTemp[iINode[4, E01]];

						bSNTemp[iINode[1, ENum]] = bSNTemp[iINode[1, E01]];
						bSNTemp[iINode[2, E02]] = bSNTemp[iINode[2, E01]];
						bSNTemp[iINode[3, E03]] = bSNTemp[iINode[3, E01]];
						bSNTemp[iINode[4, E04]] = bSNTemp[iINode[4, E01]];

						iCNTemp[iINode[1, ENum]] = iCNTemp[iINode[1, E01]];
						iCNTemp[iINode[2, E02]] = iCNTemp[iINode[2, E01]];
						iCNTemp[iINode[3, E03]] = iCNTemp[iINode[3, E01]];
						iCNTemp[iINode[4, E04]] = iCNTemp[iINode[4, E01]];
					}

					// Nodal generation is carried to the four new corners only.
					if (iNNG != 0)
					{
						dNGen[iINode[1, ENum]] = dNGen[iINode[1, E01]];
						dNGen[iINode[2, E02]] = dNGen[iINode[2, E01]];
						dNGen[iINode[3, E03]] = dNGen[iINode[3, E01]];
						dNGen[iINode[4, E04]] = dNGen[iINode[4, E01]];

						bSNGen[iINode[1, ENum]] = bSNGen[iINode[1, E01]];
						bSNGen[iINode[2, E02]] = bSNGen[iINode[2, E01]];
						bSNGen[iINode[3, E03]] = bSNGen[iINode[3, E01]];
						bSNGen[iINode[4, E04]] = bSNGen[iINode[4, E01]];

						iCNGen[iINode[1, ENum]] = iCNGen[iINode[1, E01]];
						iCNGen[iINode[2, E02]] = iCNGen[iINode[2, E01]];
						iCNGen[iINode[3, E03]] = iCNGen[iINode[3, E01]];
						iCNGen[iINode[4, E04]] = iCNGen[iINode[4, E01]];
					}

					// Each iCoeffN entry whose row 5 is the original element is replaced by one
					// entry per sub-element along the same side, appended after iNumHT. Row 2
					// holds the side and row 3 the next side (1→2, 2→3, 3→4, 4→1). The old entry
					// is zeroed rather than removed. Appended entries are not revisited because
					// iNumHT is updated only after the loop.
					NodT = iNumHT;

					int iCNum;

					for (iCNum = 1; iCNum <= iNumHT; iCNum++)
					{

						if (iCoeffN[5, iCNum] == E01)
						{

							for (NNum = 1; NNum <= PNI; NNum++)
							{

								if (iCoeffN[2, iCNum] == 1)
								{
									NodT = NodT + 1;
									iCoeffN[1, NodT] = iCoeffN[1, iCNum];
									iCoeffN[2, NodT] = 1;
									iCoeffN[3, NodT] = 2;
									iCoeffN[4, NodT] = iCoeffN[4, iCNum];
									iCoeffN[5, NodT] = EM[NNum, 1];
									dCoeffH[1, NodT] = dCoeffH[1, iCNum];
									dCoeffH[2, NodT] = dCoeffH[2, iCNum];

								}

								else if (iCoeffN[2, iCNum] == 3)
								{
									NodT = NodT + 1;
									iCoeffN[1, NodT] = iCoeffN[1, iCNum];
									iCoeffN[2, NodT] = 3;
									iCoeffN[3, NodT] = 4;
									iCoeffN[4, NodT] = iCoeffN[4, iCNum];
									iCoeffN[5, NodT] = EM[NNum, PNJ];
									dCoeffH[1, NodT] = dCoeffH[1, iCNum];
									dCoeffH[2, NodT] = dCoeffH[2, iCNum];
								}

							}

							for (NNum2 = 1; NNum2 <= PNJ; NNum2++)
							{
								if (iCoeffN[2, iCNum] == 2)
								{
									NodT = NodT + 1;
									iCoeffN[1, NodT] = iCoeffN[1, iCNum];
									iCoeffN[2, NodT] = 2;
									iCoeffN[3, NodT] = 3;
									iCoeffN[4, NodT] = iCoeffN[4, iCNum];
									iCoeffN[5, NodT] = EM[PNI, NNum2];
									dCoeffH[1, NodT] = dCoeffH[1, iCNum];
									dCoeffH[2, NodT] = dCoeffH[2, iCNum];
								}

								else if (iCoeffN[2, iCNum] == 4)
								{
									NodT = NodT + 1;
									iCoeffN[1, NodT] = iCoeffN[1, iCNum];
									iCoeffN[2, NodT] = 4;
									iCoeffN[3, NodT] = 1;
									iCoeffN[4, NodT] = iCoeffN[4, iCNum];
									iCoeffN[5, NodT] = EM[1, NNum2];
									dCoeffH[1, NodT] = dCoeffH[1, iCNum];
									dCoeffH[2, NodT] = dCoeffH[2, iCNum];
								}

							}

							iCoeffN[1, iCNum] = 0;
							iCoeffN[2, iCNum] = 0;
							iCoeffN[3, iCNum] = 0;
							iCoeffN[4, iCNum] = 0;
							iCoeffN[5, iCNum] = 0;
							dCoeffH[1, iCNum] = 0;
							dCoeffH[2, iCNum] = 0;

						}
					}

					iNumHT = NodT;

					// Codes 1–4 mark one side. Codes 5–8 mark two sides: 5 is sides 1 and 2, 6 is
					// 2 and 3, 7 is 3 and 4, 8 is 1 and 4. Only the corner sub-element keeps the
					// two-side code; its neighbours get the single-side code. ENum rises once per
					// assignment, so the corner sub-element is counted twice.
					ENum = iNInf;

					if (iInfE[E01] != 0)
					{
						for (a = 1; a <= PNI; a++)
						{

							if (iInfE[E01] == 1)
							{
								ENum += 1;
								iInfE[EM[a, 1]] = 1;
							}
							else if (iInfE[E01] == 3)
							{
								ENum += 1;
								iInfE[EM[a, PNJ]] = 3;
							}
							else if (iInfE[E01] == 5)
							{
								ENum += 1;
								if (a == PNI)
								{
									iInfE[EM[a, 1]] = 5;
								}
								else
								{
									iInfE[EM[a, 1]] = 1;
								}
							}
							else if (iInfE[E01] == 6)
							{
								ENum += 1;
								if (a == PNI)
								{
									iInfE[EM[a, PNJ]] = 6;
								}
								else
								{
									iInfE[EM[a, PNJ]] = 3;
								}
							}
							else if (iInfE[E01] == 7)
							{
								ENum += 1;
								if (a == 1)
								{
									iInfE[EM[a, PNJ]] = 7;
								}
								else
								{
									iInfE[EM[a, PNJ]] = 3;
								}
							}
							else if (iInfE[E01] == 8)
							{
								ENum += 1;
								if (a == 1)
								{
									iInfE[EM[a, 1]] = 8;
								}
								else
								{
									iInfE[EM[a, 1]] = 1;
								}
							}
						}

						for (a = 1; a <= PNJ; a++)
						{

							if (iInfE[E01] == 2)
							{
								ENum += 1;
								iInfE[EM[PNI, a]] = 2;
							}
							else if (iInfE[E01] == 4)
							{
								ENum += 1;
								iInfE[EM[1, a]] = 4;
							}
							else if (iInfE[E01] == 5)
							{
								ENum += 1;
								if (a == 1)
								{
									iInfE[EM[PNI, a]] = 5;
								}
								else
								{
									iInfE[EM[PNI, a]] = 2;
								}
							}
							else if (iInfE[E01] == 6)
							{
								ENum += 1;
								if (a == PNJ)
								{
									iInfE[EM[PNI, a]] = 6;
								}
								else
								{
									iInfE[EM[PNI, a]] = 2;
								}
							}
							else if (iInfE[E01] == 7)
							{
								ENum += 1;
								if (a == PNJ)
								{
									iInfE[EM[1, a]] = 7;
								}
								else
								{
									iInfE[EM[1, a]] = 4;
								}
							}
							else if (iInfE[E01] == 8)
							{
								ENum += 1;
								if (a == 1)
								{
									iInfE[EM[1, a]] = 8;
								}
								else
								{
									iInfE[EM[1, a]] = 4;
								}
							}
						}

						// The original element's code is cleared once its sub-elements carry it.
						iInfE[E01] = 0;
					}
					iNInf = ENum;
				}




				// Ties are written back only after every selected element, so each match used the
				// original tie nodes.
				if ((iNTie) != 0)
				{
					for (a = 1; a <= iNTie; a++)
					{
						iTieNode[1, a] = EMT[1, a];
						iTieNode[2, a] = EMT[2, a];
					}
				}

				if ((PNI != 1) | (PNJ != 1)) TypVar = true;


				return TypVar;
			}
			catch
			{
				// Any exception stops subdivision and reports true, keeping whatever was written
				// before it.
				return true;
			}
		}
	}
}
