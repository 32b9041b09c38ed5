/*
 * Assembles finite-element matrices for a two-dimensional scalar field over quadrilateral
 * elements, or, depending on V.iNCase, evaluates the field gradient at each element's Gauss
 * points. All data is shared state on V: nodal coordinates dXX and dYY, connectivity iINode,
 * materials dMatD, and the banded upper-triangle matrices dTK and dCPd that receive the sums. The
 * steps run in a fixed order: read the outward factor for infinite elements, choose the Gauss
 * rule, clear the matrices and add edge terms from the boundary list, then loop over elements,
 * building local matrices by quadrature and scattering them. V.bOrder2nd selects four-node
 * bilinear or eight-node serendipity elements, and V.iCType selects plane integration weighted by
 * thickness or axisymmetric integration weighted by 2πr.
 */
using System;

namespace PolarFEM
{
	public partial class Calc : V
	{
		/// <summary>
		/// Returns true only when an exception is thrown anywhere in the body; a normal finish and
		/// an early exit on V.bStopFlag both return false. Local arrays are indexed from 1 and
		/// index 0 is never used, so each is sized one larger than its count (9 for up to 8 nodes,
		/// 4 for three-point rules).
		/// </summary>
		public bool bMakeTKHDyn()
		{
			try {
				int iPP, jpp, K;
				int iP1 = 0, jp1;
				int IIP, JJP, JP, IP;
				int I, J;
				int N, M, L, IEE, JEE;
				int NP;
				int KK;
				int subL;
				int iNdmv;

				// dNV is the factor by which infinite-element nodes are pushed outward; it stays
				// 1.0 when the model has no infinite elements (V.iNInf == 0).
				double dNV = 1.0;
				double SS;
				double XL;
				double CPi;
				double S, ST;
				double dRS, dPI, dQS, dSI;
				double dWX, dWY, dWpX, dWpY, dWW;
				double dC1;
				double X1, Y1, X2, Y2, X3, Y3;
				double W1;
				double dRho;
				double dV;
				int[] iLp = new int[9];
				int[] CP = new int[4];
				double[] XX1 = new double[9];
				double[] YY1 = new double[9];
				double[,] VX = new double[3, 9];
				double[] C1 = new double[9];
				double[] C2b = new double[9];
				double[,] Vs = new double[3, 9];
				double[,] D2 = new double[9, 9];
				double[] LJ = new double[9];
				double[,] C2 = new double[3, 9];
				double[] TK = new double[4];
				double[] WG = new double[4];
				double[] dNodeV = new double[9];
				double[,] TC2 = new double[3, 3];
				double[,] TC1 = new double[3, 3];
				double[,] D1 = new double[4, 4];
				double[,] D1b = new double[9, 9];

				double dDummy;

				if (V.iNInf != 0) {
					try {
						// The value is clamped to [0.001, 1000]; text that fails to parse resets
						// both the value and the text box to 1.
						dNV = double.Parse(frm2.textBox49.Text);
						if (dNV < 0.001) {
							dNV = 0.001;
						}
						if (dNV > 1000.0) {
							dNV = 1000.0;
						}
					} catch {
						dNV = 1.000;
						frm2.textBox49.Text = "1.000E+000";
					}
				}

				// Gauss rule on [-1, 1]: two points at ±1/√3 with weight 1 for linear elements, or
				// three points at 0 and ±√15/5 with weights 8/9 and 5/9 for quadratic ones. M is 1
				// or 2, so 4*M is the node count of an element.
				if (!V.bOrder2nd) {
					M = 1;
					TK[1] = -1.0 / Math.Pow(3.0, 0.5);
					TK[2] = 1.0 / Math.Pow(3.0, 0.5);
					TK[3] = 0.0;
					WG[1] = 1.0;
					WG[2] = 1.0;
					WG[3] = 1.0;
				} else {
					M = 2;
					TK[1] = -Math.Pow(15.0, 0.5) / 5.0;
					TK[2] = 0.0;
					TK[3] = Math.Pow(15.0, 0.5) / 5.0;
					WG[1] = 5.0 / 9.0;
					WG[2] = 8.0 / 9.0;
					WG[3] = 5.0 / 9.0;
				}

				// When iNCase is 1 the matrices are left untouched and only gradients are
				// computed; any other value clears both matrices and adds the boundary terms. Only
				// iNCase 0 builds element matrices; for other values D2 and D1b stay zero, so the
				// later scatter adds nothing.
				if (V.iNCase != 1) {
					// Banded storage: dTK[i, k] holds row i, column i + k - 1 with column ≥ row,
					// so column 1 is the diagonal and V.iMband must cover the widest node-number
					// gap within any element plus one.
					for (I = 1; I <= V.iNsize; I++) {

						for (J = 1; J <= V.iMband; J++) {
							V.dTK[I, J] = 0.0;

							V.dCPd[I, J] = 0.0;

						}
					}

					//     Radiation Boundary

					if (V.iNumHT != 0) {
						// Each boundary record L names an element (iCoeffN[5, L]) and two of its
						// local corner nodes (iCoeffN[2, L], iCoeffN[3, L]); only records with
						// iCoeffN[1, L] equal to 1 contribute, using coefficient dCoeffH[1, L] and
						// the element thickness XL.
						for (L = 1; L <= V.iNumHT; L++) {

							XL = V.dTT[V.iCoeffN[5, L]];
							if (V.iCoeffN[1, L] == 1) {
								CPi = V.dCoeffH[1, L];
								iNdmv = V.iINode[V.iCoeffN[2, L], V.iCoeffN[5, L]];
								iPP = V.iINode[V.iCoeffN[3, L], V.iCoeffN[5, L]];

								if (!V.bOrder2nd) {
									// Ordering the pair makes iPP the smaller node number so that
									// JJP is a valid upper-band column; for nodes 12 and 9, iPP
									// becomes 9, iNdmv 12 and JJP 4.
									if (iNdmv < iPP) {
										IIP = iPP;
										iPP = iNdmv;
										iNdmv = IIP;
									}

									JJP = iNdmv - iPP + 1;

									X1 = V.dXX[iNdmv];
									Y1 = V.dYY[iNdmv];
									X2 = V.dXX[iPP];
									Y2 = V.dYY[iPP];

									SS = Math.Pow(Math.Pow(X1 - X2, 2.0) + Math.Pow(Y1 - Y2, 2.0), 0.5);

									// Exact line integral of linear shape-function products:
									// CPi·L·XL·[1/3, 1/6; 1/6, 1/3]. With CPi = 1, L = 2 and XL =
									// 1 the diagonal terms are 2/3 and the coupling term 1/3,
									// stored once in the upper band.
									if (V.iCType == 0 | V.iCType == 1) {
										V.dTK[iNdmv, 1] = V.dTK[iNdmv, 1] 
											+ CPi * SS / 3.0 * XL;
										V.dTK[iPP, JJP] = V.dTK[iPP, JJP] 
											+ CPi * SS / 6.0 * XL;
										V.dTK[iPP, 1] = V.dTK[iPP, 1] 
											+ CPi * SS / 3.0 * XL;

									} else if (V.iCType == 2) {
										// Axisymmetric case: the radius varies linearly from X1 to
										// X2, and ST = (X2 − X1)/SS turns SS·ST back into that
										// difference Δ. Integrating N_i·N_j·r gives L/12 times
										// (4X1 + Δ), (2X1 + Δ) and (4X1 + 3Δ), each multiplied by
										// 2π. A zero-length edge takes ST = 0 so nothing divides
										// by zero.
										if (Math.Abs(SS) > V.dSmall) {
											ST = (X2 - X1) / SS;
										} else {
											ST = 0.0;
										}

										dC1 = Math.Abs(X1);
										V.dTK[iNdmv, 1] = V.dTK[iNdmv, 1] 
											+ CPi * SS / 12.0
											* (4.0 * dC1 + SS * ST) * 2.0 * Math.PI;
										V.dTK[iPP, JJP] = V.dTK[iPP, JJP] 
											+ CPi * SS / 12.0
											* (2.0 * dC1 + SS * ST) * 2.0 * Math.PI;
										V.dTK[iPP, 1] = V.dTK[iPP, 1] 
											+ CPi * SS / 12.0
											* (4.0 * dC1 + 3.0 * SS * ST) * 2.0 * Math.PI;
									}
								} else {
									// Quadratic edges also need the midside node: local edge 1 to
									// 4, given by its starting corner, selects local node 5 to 8
									// of the same element, so CP lists the start, middle and end
									// nodes.
									if (V.iCoeffN[2, L] == 1) {
										iP1 = V.iINode[5, V.iCoeffN[5, L]];
									} else if (V.iCoeffN[2, L] == 2) {
										iP1 = V.iINode[6, V.iCoeffN[5, L]];
									} else if (V.iCoeffN[2, L] == 3) {
										iP1 = V.iINode[7, V.iCoeffN[5, L]];
									} else if (V.iCoeffN[2, L] == 4) {
										iP1 = V.iINode[8, V.iCoeffN[5, L]];
									}
									
									CP[1] = iNdmv;
									CP[2] = iP1;
									CP[3] = iPP;

									X1 = V.dXX[CP[1]];
									Y1 = V.dYY[CP[1]];
									X2 = V.dXX[CP[2]];
									Y2 = V.dYY[CP[2]];
									X3 = V.dXX[CP[3]];
									Y3 = V.dYY[CP[3]];

									// Three-point rule along the edge. LJ are 1D quadratic shape
									// functions; edges starting at local node 1 or 2 put CP[1] at
									// s = −1, while edges 3 and 4 put it at s = +1. dWX, dWpX and
									// dWY are their s-derivatives, so dWW and dWpY are dx/ds and
									// dy/ds, SS is the length scale |dr/ds| at the point, and dRho
									// is the radius there.
									for (IP = 1; IP <= 3; IP++) {

										S = TK[IP];

										if (V.iCoeffN[2, L] == 1 | V.iCoeffN[2, L] == 2) {
											LJ[1] = 0.5 * (S - 1.0) * S;
											LJ[2] = 1.0 - S * S;
											LJ[3] = 0.5 * (S + 1.0) * S;

											dWX = S - 0.5;
											dWpX = -2.0 * S;
											dWY = S + 0.5;
										} else {
											LJ[1] = 0.5 * (S + 1.0) * S;
											LJ[2] = 1.0 - S * S;
											LJ[3] = 0.5 * (S - 1.0) * S;

											dWX = S + 0.5;
											dWpX = -2.0 * S;
											dWY = S - 0.5;
										}

										dRho = Math.Abs(LJ[1] * X1 + LJ[2] * X2 + LJ[3] * X3);
										dWW = dWX * X1 + dWpX * X2 + dWY * X3;
										dWpY = dWX * Y1 + dWpX * Y2 + dWY * Y3;
										SS = Math.Pow(Math.Pow(dWW, 2.0) + Math.Pow(dWpY, 2.0), 0.5);

										if (V.iCType == 0 | V.iCType == 1) {
											for (I = 1; I <= 3; I++) {
												for (J = 1; J <= 3; J++) {
													D1[I, J] = D1[I, J] + WG[IP] * LJ[I] * LJ[J]
														* CPi * SS * XL;
												}
											}
										} else if (V.iCType == 2) {
											for (I = 1; I <= 3; I++) {
												for (J = 1; J <= 3; J++) {
													D1[I, J] = D1[I, J]
														+ WG[IP] * LJ[I] * LJ[J] * CPi * SS
														* 2.0 * Math.PI * dRho;
												}
											}
										}
									}

									// D1 is a full 3×3 local matrix; only pairs whose first global
									// number is not larger are added, which stores each symmetric
									// term in the upper band exactly once, diagonal included.
									for (IP = 1; IP <= 3; IP++) {
										for (JP = 1; JP <= 3; JP++) {
											iPP = CP[IP];
											jpp = CP[JP];
											if (iPP <= jpp) {
												JJP = jpp - iPP + 1;
												V.dTK[iPP, JJP] = V.dTK[iPP, JJP] + D1[IP, JP];
											}
										}
									}

									// D1 accumulates with +=, so it must be cleared before the
									// next edge.
									for (IP = 1; IP <= 3; IP++) {

										for (jp1 = 1; jp1 <= 3; jp1++) {

											D1[IP, jp1] = 0.0;
										}
									}
								}
							}
						}
					}

				}

				//     Main iteration

				for (N = 1; N <= V.iNE; N++) {

					// Checked once per element, so a stop request exits between elements, leaving
					// the contributions of earlier elements already added.
					if (V.bStopFlag) {
						return false;
					}

					XL = V.dTT[N];
					KK = V.iMatD[N];

					// D2 collects the derivative term Bᵀ·TC2·B and D1b the N_I·N_J term; both
					// accumulate over Gauss points and must start from zero for each element.
					for (I = 1; I <= 4 * M; I++) {
						for (J = 1; J <= 4 * M; J++) {

							D2[I, J] = 0.0;

							D1b[I, J] = 0.0;

						}
					}

					for (I = 1; I <= 4 * M; I++) {
						XX1[I] = V.dXX[V.iINode[I, N]];
						YY1[I] = V.dYY[V.iINode[I, N]];
					}

					// The rule is reset for each element because an infinite element switches to
					// three points below, and that choice must not carry over to the next ordinary
					// element.
					if (!V.bOrder2nd) {
						NP = 2;
						TK[1] = -1.0 / (Math.Pow(3.0, 0.5));
						TK[2] = 1.0 / (Math.Pow(3.0, 0.5));
						TK[3] = 0.0;
						WG[1] = 1.0;
						WG[2] = 1.0;
						WG[3] = 1.0;
					} else {
						NP = 3;
						TK[1] = -Math.Pow(15.0, 0.5) / 5.0;
						TK[2] = 0.0;
						TK[3] = Math.Pow(15.0, 0.5) / 5.0;
						WG[1] = 5.0 / 9.0;
						WG[2] = 8.0 / 9.0;
						WG[3] = 5.0 / 9.0;
					}

					// A nonzero iInfE marks an infinite element, which always uses the three-point
					// rule even with linear shape functions.
					subL = V.iInfE[N];
					if (subL != 0) {
						NP = 3;
						TK[1] = -Math.Pow(15.0, 0.5) / 5.0;
						TK[2] = 0.0;
						TK[3] = Math.Pow(15.0, 0.5) / 5.0;
						WG[1] = 5.0 / 9.0;
						WG[2] = 8.0 / 9.0;
						WG[3] = 5.0 / 9.0;
					}

					//     Correct nodal coordinates

					if (!V.bOrder2nd) {
						// Each moved node goes outward along an element edge: x ← x + dNV·(x −
						// x_other). With x4 = 0, x1 = 1 and dNV = 1, node 1 moves to 2. Cases 1 to
						// 4 move the two nodes of one side; cases 5 to 8 combine two adjacent
						// cases and move three nodes. The statements run in sequence, so the
						// shared node moves twice and later lines read coordinates that were
						// already moved. Only linear elements are adjusted.
						if (subL == 1) {
							XX1[1] = XX1[1] + dNV * (XX1[1] - XX1[4]);
							YY1[1] = YY1[1] + dNV * (YY1[1] - YY1[4]);
							XX1[2] = XX1[2] + dNV * (XX1[2] - XX1[3]);
							YY1[2] = YY1[2] + dNV * (YY1[2] - YY1[3]);
						} else if (subL == 2) {
							XX1[2] = XX1[2] + dNV * (XX1[2] - XX1[1]);
							YY1[2] = YY1[2] + dNV * (YY1[2] - YY1[1]);
							XX1[3] = XX1[3] + dNV * (XX1[3] - XX1[4]);
							YY1[3] = YY1[3] + dNV * (YY1[3] - YY1[4]);
						} else if (subL == 3) {
							XX1[3] = XX1[3] + dNV * (XX1[3] - XX1[2]);
							YY1[3] = YY1[3] + dNV * (YY1[3] - YY1[2]);
							XX1[4] = XX1[4] + dNV * (XX1[4] - XX1[1]);
							YY1[4] = YY1[4] + dNV * (YY1[4] - YY1[1]);
						} else if (subL == 4) {
							XX1[4] = XX1[4] + dNV * (XX1[4] - XX1[3]);
							YY1[4] = YY1[4] + dNV * (YY1[4] - YY1[3]);
							XX1[1] = XX1[1] + dNV * (XX1[1] - XX1[2]);
							YY1[1] = YY1[1] + dNV * (YY1[1] - YY1[2]);
						} else if (subL == 5) {
							XX1[1] = XX1[1] + dNV * (XX1[1] - XX1[4]);
							YY1[1] = YY1[1] + dNV * (YY1[1] - YY1[4]);
							XX1[2] = XX1[2] + dNV * (XX1[2] - XX1[3]);
							YY1[2] = YY1[2] + dNV * (YY1[2] - YY1[3]);
							XX1[2] = XX1[2] + dNV * (XX1[2] - XX1[1]);
							YY1[2] = YY1[2] + dNV * (YY1[2] - YY1[1]);
							XX1[3] = XX1[3] + dNV * (XX1[3] - XX1[4]);
							YY1[3] = YY1[3] + dNV * (YY1[3] - YY1[4]);
						} else if (subL == 6) {
							XX1[2] = XX1[2] + dNV * (XX1[2] - XX1[1]);
							YY1[2] = YY1[2] + dNV * (YY1[2] - YY1[1]);
							XX1[3] = XX1[3] + dNV * (XX1[3] - XX1[4]);
							YY1[3] = YY1[3] + dNV * (YY1[3] - YY1[4]);
							XX1[3] = XX1[3] + dNV * (XX1[3] - XX1[2]);
							YY1[3] = YY1[3] + dNV * (YY1[3] - YY1[2]);
							XX1[4] = XX1[4] + dNV * (XX1[4] - XX1[1]);
							YY1[4] = YY1[4] + dNV * (YY1[4] - YY1[1]);
						} else if (subL == 7) {
							XX1[3] = XX1[3] + dNV * (XX1[3] - XX1[2]);
							YY1[3] = YY1[3] + dNV * (YY1[3] - YY1[2]);
							XX1[4] = XX1[4] + dNV * (XX1[4] - XX1[1]);
							YY1[4] = YY1[4] + dNV * (YY1[4] - YY1[1]);
							XX1[4] = XX1[4] + dNV * (XX1[4] - XX1[3]);
							YY1[4] = YY1[4] + dNV * (YY1[4] - YY1[3]);
							XX1[1] = XX1[1] + dNV * (XX1[1] - XX1[2]);
							YY1[1] = YY1[1] + dNV * (YY1[1] - YY1[2]);
						} else if (subL == 8) {
							XX1[4] = XX1[4] + dNV * (XX1[4] - XX1[3]);
							YY1[4] = YY1[4] + dNV * (YY1[4] - YY1[3]);
							XX1[1] = XX1[1] + dNV * (XX1[1] - XX1[2]);
							YY1[1] = YY1[1] + dNV * (YY1[1] - YY1[2]);
							XX1[1] = XX1[1] + dNV * (XX1[1] - XX1[4]);
							YY1[1] = YY1[1] + dNV * (YY1[1] - YY1[4]);
							XX1[2] = XX1[2] + dNV * (XX1[2] - XX1[3]);
							YY1[2] = YY1[2] + dNV * (YY1[2] - YY1[3]);
						}
					}

					//     Integration start

					for (IEE = 1; IEE <= NP; IEE++) {

						for (JEE = 1; JEE <= NP; JEE++) {

							//     Gauss integral points
							S = TK[IEE];
							ST = TK[JEE];

							// TC2 is a diagonal 2×2 material matrix built from dMatD entries 1 and
							// 2; with iYougo 4 the two entries swap between the x and y
							// directions.
							if (V.iYougo != 4) {
								TC2[1, 1] = V.dMatD[1, V.iMatD[N]];
								TC2[1, 2] = 0.0;
								TC2[2, 1] = 0.0;
								TC2[2, 2] = V.dMatD[2, V.iMatD[N]];
							} else if (V.iYougo == 4) {
								TC2[1, 1] = V.dMatD[2, V.iMatD[N]];
								TC2[1, 2] = 0.0;
								TC2[2, 1] = 0.0;
								TC2[2, 2] = V.dMatD[1, V.iMatD[N]];
							}

							//     Shape function
							if (!V.bOrder2nd) {
								// Ordinary linear elements use the bilinear functions; at S = ST =
								// 0 all four equal 0.25. The infinite cases use mapping functions
								// that still sum to one but contain factors such as 1/(1 + ST),
								// which grow without bound as the coordinate nears one side,
								// mapping that side to infinity. Gauss points lie inside (−1, 1),
								// so these denominators never reach zero.
								if (subL == 0) {
									LJ[1] = 0.25 * (1.0 - S) * (1.0 - ST);
									LJ[2] = 0.25 * (1.0 + S) * (1.0 - ST);
									LJ[3] = 0.25 * (1.0 + S) * (1.0 + ST);
									LJ[4] = 0.25 * (1.0 - S) * (1.0 + ST);
								} else if (subL == 1) {
									LJ[1] = 1.0 / 2.0 * (1.0 - ST) / (1.0 + ST) * (1.0 - S);
									LJ[2] = 1.0 / 2.0 * (1.0 - ST) / (1.0 + ST) * (1.0 + S);
									LJ[3] = ST / (1.0 + ST) * (1.0 + S);
									LJ[4] = ST / (1.0 + ST) * (1.0 - S);
								} else if (subL == 2) {
									LJ[1] = -S / (1.0 - S) * (1.0 - ST);
									LJ[2] = 1.0 / 2.0 * (1.0 + S) / (1.0 - S) * (1.0 - ST);
									LJ[3] = 1.0 / 2.0 * (1.0 + S) / (1.0 - S) * (1.0 + ST);
									LJ[4] = -S / (1.0 - S) * (1.0 + ST);
								} else if (subL == 3) {
									LJ[1] = -ST / (1.0 - ST) * (1.0 - S);
									LJ[2] = -ST / (1.0 - ST) * (1.0 + S);
									LJ[3] = 1.0 / 2.0 * (1.0 + ST) / (1.0 - ST) * (1.0 + S);
									LJ[4] = 1.0 / 2.0 * (1.0 + ST) / (1.0 - ST) * (1.0 - S);
								} else if (subL == 4) {
									LJ[1] = 1.0 / 2.0 * (1.0 - S) / (1.0 + S) * (1.0 - ST);
									LJ[2] = S / (1.0 + S) * (1.0 - ST);
									LJ[3] = S / (1.0 + S) * (1.0 + ST);
									LJ[4] = 1.0 / 2.0 * (1.0 - S) / (1.0 + S) * (1.0 + ST);
								} else if (subL == 5) {
									LJ[1] = -2.0 * S / (1.0 - S) * (1.0 - ST) / (1.0 + ST);
									LJ[2] = (1.0 + S) / (1.0 - S) * (1.0 - ST) / (1.0 + ST);
									LJ[3] = (1.0 + S) / (1.0 - S) * 2.0 * ST / (1.0 + ST);
									LJ[4] = -2.0 * S / (1.0 - S) * 2.0 * ST / (1.0 + ST);
								} else if (subL == 6) {
									LJ[1] = 2.0 * S / (1.0 - S) * 2.0 * ST / (1.0 - ST);
									LJ[2] = -(1.0 + S) / (1.0 - S) * 2.0 * ST / (1.0 - ST);
									LJ[3] = (1.0 + S) / (1.0 - S) * (1.0 + ST) / (1.0 - ST);
									LJ[4] = -2.0 * S / (1.0 - S) * (1.0 + ST) / (1.0 - ST);
								} else if (subL == 7) {
									LJ[1] = -(1.0 - S) / (1.0 + S) * 2.0 * ST / (1.0 - ST);
									LJ[2] = -2.0 * S / (1.0 + S) * 2.0 * ST / (1.0 - ST);
									LJ[3] = 2.0 * S / (1.0 + S) * (1.0 + ST) / (1.0 - ST);
									LJ[4] = (1.0 - S) / (1.0 + S) * (1.0 + ST) / (1.0 - ST);
								} else if (subL == 8) {
									LJ[1] = (1.0 - S) / (1.0 + S) * (1.0 - ST) / (1.0 + ST);
									LJ[2] = 2.0 * S / (1.0 + S) * (1.0 - ST) / (1.0 + ST);
									LJ[3] = 2.0 * S / (1.0 + S) * 2.0 * ST / (1.0 + ST);
									LJ[4] = (1.0 - S) / (1.0 + S) * 2.0 * ST / (1.0 + ST);
								}
							} else {
								// Eight-node serendipity functions with corners 1 to 4 and
								// midsides 5 to 8; each equals 1 at its own node and 0 at the
								// other seven.
								LJ[1] = -0.25 * (1.0 - S) * (1.0 - ST) * (S + ST + 1.0);
								LJ[2] = 0.25 * (1.0 + S) * (1.0 - ST) * (S - ST - 1.0);
								LJ[3] = 0.25 * (1.0 + S) * (1.0 + ST) * (S + ST - 1.0);
								LJ[4] = -0.25 * (1.0 - S) * (1.0 + ST) * (S - ST + 1.0);
								LJ[5] = 0.5 * (1.0 - S * S) * (1.0 - ST);
								LJ[6] = 0.5 * (1.0 - ST * ST) * (1.0 + S);
								LJ[7] = 0.5 * (1.0 - S * S) * (1.0 + ST);
								LJ[8] = 0.5 * (1.0 - ST * ST) * (1.0 - S);
							}

							// Radius at the integration point, interpolated from |x| of the nodes;
							// it is read only by the axisymmetric 2πr weighting.
							dRho = 0.0;
							for (IP = 1; IP <= 4 * M; IP++) {
								dRho = dRho + LJ[IP] * Math.Abs(XX1[IP]);
							}

							//     Derivative of shape function
							if (!V.bOrder2nd) {
								// VX[1, i] is dN_i/dS and VX[2, i] is dN_i/dST for the functions
								// above; in the infinite cases dQS, dPI, dSI and dRS are the
								// derivatives of rational factors such as ST/(1 + ST), which is
								// 1/(1 + ST)².
								if (subL == 0) {
									VX[1, 1] = -0.25 * (1.0 - ST);
									VX[1, 2] = 0.25 * (1.0 - ST);
									VX[1, 3] = 0.25 * (1.0 + ST);
									VX[1, 4] = -0.25 * (1.0 + ST);
									VX[2, 1] = -0.25 * (1.0 - S);
									VX[2, 2] = -0.25 * (1.0 + S);
									VX[2, 3] = 0.25 * (1.0 + S);
									VX[2, 4] = 0.25 * (1.0 - S);
								} else if (subL == 1) {
									dQS = -1.0 / Math.Pow(1.0 + ST, 2.0);
									dPI = 1.0 / Math.Pow(1.0 + ST, 2.0);
									VX[1, 1] = -0.5 * (1.0 - ST) / (1.0 + ST);
									VX[1, 2] = 0.5 * (1.0 - ST) / (1.0 + ST);
									VX[1, 3] = ST / (1.0 + ST);
									VX[1, 4] = -ST / (1.0 + ST);
									VX[2, 1] = dQS * (1.0 - S);
									VX[2, 2] = dQS * (1.0 + S);
									VX[2, 3] = dPI * (1.0 + S);
									VX[2, 4] = dPI * (1.0 - S);
								} else if (subL == 2) {
									dQS = -1.0 / Math.Pow(1.0 - S, 2.0);
									dPI = 1.0 / Math.Pow(1.0 - S, 2.0);
									VX[1, 1] = dQS * (1.0 - ST);
									VX[1, 2] = dPI * (1.0 - ST);
									VX[1, 3] = dPI * (1.0 + ST);
									VX[1, 4] = dQS * (1.0 + ST);
									VX[2, 1] = S / (1.0 - S);
									VX[2, 2] = -0.5 * (1.0 + S) / (1.0 - S);
									VX[2, 3] = 0.5 * (1.0 + S) / (1.0 - S);
									VX[2, 4] = -S / (1.0 - S);
								} else if (subL == 3) {
									dQS = -1.0 / Math.Pow(1.0 - ST, 2.0);
									dPI = 1.0 / Math.Pow(1.0 - ST, 2.0);
									VX[1, 1] = ST / (1.0 - ST);
									VX[1, 2] = -ST / (1.0 - ST);
									VX[1, 3] = 0.5 * (1.0 + ST) / (1.0 - ST);
									VX[1, 4] = -0.5 * (1.0 + ST) / (1.0 - ST);
									VX[2, 1] = dQS * (1.0 - S);
									VX[2, 2] = dQS * (1.0 + S);
									VX[2, 3] = dPI * (1.0 + S);
									VX[2, 4] = dPI * (1.0 - S);
								} else if (subL == 4) {
									dQS = -1.0 / Math.Pow(1.0 + S, 2.0);
									dPI = 1.0 / Math.Pow(1.0 + S, 2.0);
									VX[1, 1] = dQS * (1.0 - ST);
									VX[1, 2] = dPI * (1.0 - ST);
									VX[1, 3] = dPI * (1.0 + ST);
									VX[1, 4] = dQS * (1.0 + ST);
									VX[2, 1] = -0.5 * (1.0 - S) / (1.0 + S);
									VX[2, 2] = -S / (1.0 + S);
									VX[2, 3] = S / (1.0 + S);
									VX[2, 4] = 0.5 * (1.0 - S) / (1.0 + S);
								} else if (subL == 5) {
									dQS = -2.0 / Math.Pow(1.0 - S, 2.0);
									dPI = 2.0 / Math.Pow(1.0 - S, 2.0);
									dSI = -2.0 / Math.Pow(1.0 + ST, 2.0);
									dRS = 2.0 / Math.Pow(1.0 + ST, 2.0);
									VX[1, 1] = dQS * (1.0 - ST) / (1.0 + ST);
									VX[1, 2] = dPI * (1.0 - ST) / (1.0 + ST);
									VX[1, 3] = dPI * 2.0 * ST / (1.0 + ST);
									VX[1, 4] = dQS * 2.0 * ST / (1.0 + ST);
									VX[2, 1] = -dSI * 2.0 * S / (1.0 - S);
									VX[2, 2] = dSI * (1.0 + S) / (1.0 - S);
									VX[2, 3] = dRS * (1.0 + S) / (1.0 - S);
									VX[2, 4] = -dRS * 2.0 * S / (1.0 - S);
								} else if (subL == 6) {
									dQS = -2.0 / Math.Pow(1.0 - S, 2.0);
									dPI = 2.0 / Math.Pow(1.0 - S, 2.0);
									dSI = -2.0 / Math.Pow(1.0 - ST, 2.0);
									dRS = 2.0 / Math.Pow(1.0 - ST, 2.0);
									VX[1, 1] = -dQS * 2.0 * ST / (1.0 - ST);
									VX[1, 2] = -dPI * 2.0 * ST / (1.0 - ST);
									VX[1, 3] = dPI * (1.0 + ST) / (1.0 - ST);
									VX[1, 4] = dQS * (1.0 + ST) / (1.0 - ST);
									VX[2, 1] = -dSI * 2.0 * S / (1.0 - S);
									VX[2, 2] = dSI * (1.0 + S) / (1.0 - S);
									VX[2, 3] = dRS * (1.0 + S) / (1.0 - S);
									VX[2, 4] = -dRS * 2.0 * S / (1.0 - S);
								} else if (subL == 7) {
									dQS = -2.0 / Math.Pow(1.0 + S, 2.0);
									dPI = 2.0 / Math.Pow(1.0 + S, 2.0);
									dSI = -2.0 / Math.Pow(1.0 - ST, 2.0);
									dRS = 2.0 / Math.Pow(1.0 - ST, 2.0);
									VX[1, 1] = -dQS * 2.0 * ST / (1.0 - ST);
									VX[1, 2] = -dPI * 2.0 * ST / (1.0 - ST);
									VX[1, 3] = dPI * (1.0 + ST) / (1.0 - ST);
									VX[1, 4] = dQS * (1.0 + ST) / (1.0 - ST);
									VX[2, 1] = dSI * (1.0 - S) / (1.0 + S);
									VX[2, 2] = dSI * 2.0 * S / (1.0 + S);
									VX[2, 3] = dRS * 2.0 * S / (1.0 + S);
									VX[2, 4] = dRS * (1.0 - S) / (1.0 + S);
								} else if (subL == 8) {
									dQS = -2.0 / Math.Pow(1.0 + S, 2.0);
									dPI = 2.0 / Math.Pow(1.0 + S, 2.0);
									dSI = -2.0 / Math.Pow(1.0 + ST, 2.0);
									dRS = 2.0 / Math.Pow(1.0 + ST, 2.0);
									VX[1, 1] = dQS * (1.0 - ST) / (1.0 + ST);
									VX[1, 2] = dPI * (1.0 - ST) / (1.0 + ST);
									VX[1, 3] = dPI * 2.0 * ST / (1.0 + ST);
									VX[1, 4] = dQS * 2.0 * ST / (1.0 + ST);
									VX[2, 1] = dSI * (1.0 - S) / (1.0 + S);
									VX[2, 2] = dSI * 2.0 * S / (1.0 + S);
									VX[2, 3] = dRS * 2.0 * S / (1.0 + S);
									VX[2, 4] = dRS * (1.0 - S) / (1.0 + S);
								}
							} else {
								VX[1, 1] = 0.25 * (1.0 - ST) * (2.0 * S + ST);
								VX[1, 2] = 0.25 * (1.0 - ST) * (2.0 * S - ST);
								VX[1, 3] = 0.25 * (1.0 + ST) * (2.0 * S + ST);
								VX[1, 4] = 0.25 * (1.0 + ST) * (2.0 * S - ST);
								VX[1, 5] = -S * (1.0 - ST);
								VX[1, 6] = 0.5 * (1.0 - ST * ST);
								VX[1, 7] = -S * (1.0 + ST);
								VX[1, 8] = -0.5 * (1.0 - ST * ST);
								VX[2, 1] = 0.25 * (1.0 - S) * (S + 2.0 * ST);
								VX[2, 2] = -0.25 * (1.0 + S) * (S - 2.0 * ST);
								VX[2, 3] = 0.25 * (1.0 + S) * (S + 2.0 * ST);
								VX[2, 4] = -0.25 * (1.0 - S) * (S - 2.0 * ST);
								VX[2, 5] = -0.5 * (1.0 - S * S);
								VX[2, 6] = -(1.0 + S) * ST;
								VX[2, 7] = 0.5 * (1.0 - S * S);
								VX[2, 8] = -ST * (1.0 - S);
							}

							//     Jacobian
							TC1[1, 1] = 0.0;
							TC1[1, 2] = 0.0;
							TC1[2, 1] = 0.0;
							TC1[2, 2] = 0.0;

							// TC1 is built as the adjugate of the Jacobian [[dx/dS, dy/dS],
							// [dx/dST, dy/dST]], and dV is its determinant, the local area scale.
							// Dividing by dV turns TC1 into the inverse Jacobian, so C1 and C2b
							// become the shape-function derivatives with respect to x and y.
							for (I = 1; I <= 4 * M; I++) {
								TC1[1, 1] = TC1[1, 1] 
									+ VX[2, I] * YY1[I];
								TC1[1, 2] = TC1[1, 2] 
									- VX[1, I] * YY1[I];
								TC1[2, 1] = TC1[2, 1] 
									- VX[2, I] * XX1[I];
								TC1[2, 2] = TC1[2, 2] 
									+ VX[1, I] * XX1[I];
							}

							dV = TC1[1, 1] * TC1[2, 2] - TC1[1, 2] * TC1[2, 1];
							TC1[1, 1] /= dV;
							TC1[1, 2] /= dV;
							TC1[2, 1] /= dV;
							TC1[2, 2] /= dV;

							//     Derivative of shape function
							for (I = 1; I <= 4 * M; I++) {
								C1[I] = TC1[1, 1] * VX[1, I] + TC1[1, 2] * VX[2, I];
								C2b[I] = TC1[2, 1] * VX[1, I] + TC1[2, 2] * VX[2, I];
							}

							for (I = 1; I <= 4 * M; I++) {
								Vs[1, I] = C1[I];
								Vs[2, I] = C2b[I];
							}

							// With iNCase ≠ 0, the gradient of the nodal field dValue is stored
							// for each element and Gauss point (IEE, JEE) in dEFX and dEFY instead
							// of building matrices.
							if (V.iNCase != 0) {

								for (I = 1; I <= 4 * M; I++) {
									dNodeV[I] = V.dValue[V.iINode[I, N]];
								}
								V.dEFX[IEE, JEE, N] = 0.0;
								V.dEFY[IEE, JEE, N] = 0.0;
								for (I = 1; I <= 4 * M; I++) {
									V.dEFX[IEE, JEE, N] = V.dEFX[IEE, JEE, N] 
										+ Vs[1, I] * dNodeV[I];
									V.dEFY[IEE, JEE, N] = V.dEFY[IEE, JEE, N] 
										+ Vs[2, I] * dNodeV[I];
								}
							} else {
								//     Make element matrix
								for (I = 1; I <= 2; I++) {
									for (J = 1; J <= 4 * M; J++) {
										SS = 0.0;
										for (K = 1; K <= 2; K++) {
											SS = SS + TC2[I, K] * Vs[K, J];
										}
										C2[I, J] = SS;
									}
								}
								for (I = 1; I <= 4 * M; I++) {
									for (J = 1; J <= 4 * M; J++) {
										W1 = 0.0;
										for (K = 1; K <= 2; K++) {
											W1 = W1 + Vs[K, I] * C2[K, J];
										}
										if (V.iCType == 0 | V.iCType == 1) {
											D2[I, J] = D2[I, J] 
												+ W1 * WG[IEE] * WG[JEE] * dV * XL;
										} else if (V.iCType == 2) {
											D2[I, J] = D2[I, J] 
												+ W1 * WG[IEE] * WG[JEE] * dV
												* 2.0 * Math.PI * dRho;
										}
									}
								}
								//     Make matrix of eigenvalue
								SS = V.dMatD[3, KK] * V.dMatD[4, KK]
									* WG[IEE] * WG[JEE] * dV;
								if (V.iCType == 0 | V.iCType == 1) {
									SS = SS * XL;
								} else if (V.iCType == 2) {
									SS = SS * 2.0 * Math.PI * dRho;
								}
								// SS carries the product of material entries 3 and 4, both
								// weights, dV, and the same thickness or 2πr factor; multiplying
								// by N_I·N_J gives the second element matrix, which is later added
								// to dCPd.
								for (I = 1; I <= 4 * M; I++) {
									for (J = 1; J <= 4 * M; J++) {
										dDummy = SS * LJ[I] * LJ[J];
										D1b[I, J] = D1b[I, J] + dDummy;
									}
								}
							}
						}
					}

					// Scatter as for the boundary terms: iLp maps local to global node numbers,
					// and only pairs with iPP ≤ jpp are added. Global nodes 5 and 8 land in column
					// 8 − 5 + 1 = 4 of row 5.
					if (V.iNCase != 1) {
						for (I = 1; I <= 4 * M; I++) {
							iLp[I] = V.iINode[I, N];
						}
						for (I = 1; I <= 4 * M; I++) {
							iPP = iLp[I];
							for (J = 1; J <= 4 * M; J++) {
								jpp = iLp[J];

								if (iPP <= jpp) {
									JJP = jpp - iPP + 1;
									V.dTK[iPP, JJP] = V.dTK[iPP, JJP] + D2[I, J];
								}
							}
						}
						for (I = 1; I <= 4 * M; I++) {
							iPP = iLp[I];

							for (J = 1; J <= 4 * M; J++) {
								jpp = iLp[J];
								if (iPP <= jpp) {
									JJP = jpp - iPP + 1;
									V.dCPd[iPP, JJP] = V.dCPd[iPP, JJP] + D1b[I, J];
								}
							}
						}
					}
				}

				// Reached after every element when no stop was requested; false here means no
				// exception occurred.
				return false;
			} catch {
				return true;
			}
		}
	}
}
