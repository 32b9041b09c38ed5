/*
 * Builds a banded conduction-type matrix V.dTK for 4-node or 8-node quadrilateral meshes, in plane
 * or axisymmetric form, and related per-element results, all through the shared static state of V.
 * The one method first fixes a stretching factor for infinite elements from a form field. It then
 * adds edge terms of the form enq times the integral of N_i N_j along element sides listed in
 * V.iCoeffN, and loops over elements evaluating shape-function gradients at Gauss points.
 * Depending on V.iNCase and the coupling flags, each Gauss point adds to V.dTK, adds source terms
 * to V.dTF from V.dE, or stores gradients of V.dValue into V.dEFX and V.dEFY. Entry (r, c) with r
 * <= c is stored 1-based at dTK[r, c - r + 1].
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM  {
	public partial class Calc : V {

		/// <summary>
		/// Returns false both after all elements are done and when V.bStopFlag ends the loop early,
		/// and true only when an exception escapes the body, so callers read true as failure.
		/// </summary>
		public bool bMakeTKHeat()  {
			try {
		
			double dInf;
	int k;
	double kbak;
	int i;
	int j;
	int igyou;
	int INode1st;
	int INode2nd;
	int igauss;
	int ie;
	int Phai = 0;
	int NumbG;
	int iTemp;
	int irow;
	int icol;
	int isub;
	double x12;
	double y12;
	double enq;
	double dTemp;
	double xi;
	double et;
	double SumN;
	double dJAC;
	double lx12;
	double ly12;
	double L12;
	double a00;
	double b00;
	double c00;
	double d00;
	double dSum;
	double dRadius;
	double dFxM;
	double dFxP;
	double dFeM;
	double dFeP;

	// All local arrays are used from index 1, so index 0 stays unused; length 9 covers the eight
	// nodes of a second-order element and length 4 covers three Gauss points or a three-node edge.
	int[] INode = new int[9];
	int[] INode02 = new int[4];
	double[] dxx = new double[9];
	double[] dyy = new double[9];
	double[,] dDev = new double[3,9];
	double[] dDevx = new double[9];
	double[] dDevy = new double[9];
	double[,] dB = new double[3,9];
	double[,] dK = new double[9,9];
	double[] dTTT = new double[9];
	double[,] dTTTxy = new double[3,9];
	double[] dnn = new double[4];
	double[] dweight = new double[4];
	double[] dTemp_f = new double[9];
	double[,] dJ = new double[3, 3];
	double[,] dJIN = new double[3, 3];
	double[,] dKK = new double[4, 4];
	double[] dE1 = new double[3];
	double[] dEF = new double[9];
	
			// dInf is the factor used below to push infinite-element nodes outward; the text box
			// value is clamped to 0.001..1000, and text that cannot be parsed becomes 1 and the
			// box is rewritten to show it. With infinite elements off the factor is 1.
			if (V.iNInf != 0) {

				try {
					dInf = double.Parse(frm2.textBox49.Text);
					if ((dInf < 0.001)) {
						dInf = 0.001;
					}
					if ((dInf > 1000.0)) {
						dInf = 1000.0;
					}
				} catch {
					dInf = 1;
					frm2.textBox49.Text = "1.000E+000";
				}
			} else {
				dInf = 1.0;
			}

			//***********Gauss-Legendre****************
			if (! V.bOrder2nd)  {
				// Nodes per element are 4 * iTemp, so 4 for bilinear and 8 for serendipity
				// elements. The second-order edge integration below reads dnn[1..3] from this
				// block before the element loop resets it, so it gets the three-point rule.
				iTemp = 1;
				dnn[1] = - 1/System.Math.Pow(3, 0.5);
				dnn[2] = 1/System.Math.Pow(3, 0.5);
				dnn[3] = 0.0;
				dweight[1] = 1.0;
				dweight[2] = 1.0;
				dweight[3] = 1.0;
			} else  {
				iTemp = 2;
				dnn[1] = - System.Math.Pow(15, 0.5)/5.0;
				dnn[2] = 0.0;
				dnn[3] = System.Math.Pow(15, 0.5)/5.0;
				dweight[1] = 5.0/9.0;
				dweight[2] = 8.0/9.0;
				dweight[3] = 5.0/9.0;
			}

			//***********TK-MATRIX****************
			if (V.iNCase != 1) {
				// The band is cleared over rows 1..iNsize and columns 1..iMband; when iNCase is 1
				// this is skipped and dTK keeps its previous contents.
				for (k = 1; k <= V.iNsize; k++) {
					for (i = 1; i <= V.iMband; i++) {
						V.dTK[k, i] = 0;
					}
				}
				if (V.iNumHT != 0)  {
					// In each record iCoeffN[1] selects the type (only 1 is handled), iCoeffN[2]
					// and [3] are local node positions of the edge's end nodes, iCoeffN[5] is the
					// element and dCoeffH[1] the coefficient; dTemp takes that element's dTT
					// value.
					for (igyou = 1; igyou <= V.iNumHT; igyou++) {
						dTemp = V.dTT[V.iCoeffN[5, igyou]];
						if (V.iCoeffN[1, igyou] == 1)  {
							enq = V.dCoeffH[1, igyou];
							INode1st = V.iINode[V.iCoeffN[2, igyou], V.iCoeffN[5, igyou]];
							INode2nd = V.iINode[V.iCoeffN[3, igyou], V.iCoeffN[5, igyou]];
							if (! V.bOrder2nd) {
								// The swap makes INode1st the larger global number, so NumbG is
								// the band column of the off-diagonal term in the row of the
								// smaller node; nodes 12 and 9 give NumbG 4 and the term goes to
								// dTK[9, 4].
								if (INode1st < INode2nd)  {
									Phai = INode2nd;
									INode2nd = INode1st;
									INode1st = Phai;
								}
								NumbG = INode1st - INode2nd + 1;
								x12 = V.dXX[INode1st];
								y12 = V.dYY[INode1st];
								lx12 = V.dXX[INode2nd];
								ly12 = V.dYY[INode2nd];
								L12 = System.Math.Pow(System.Math.Pow((x12 - lx12), 2) + System.Math.Pow((y12 - ly12), 2), 0.5);
								// Linear two-node edge matrix enq*L*dTemp*[1/3 1/6; 1/6 1/3]; only
								// the upper triangle is stored, so the off-diagonal is added once.
								// With enq 3, L 2 and dTemp 1 the diagonals gain 2 and the
								// off-diagonal gains 1.
								if (V.iCType == 0 | V.iCType == 1)  {
									V.dTK[INode1st, 1] = V.dTK[INode1st, 1] + enq * L12 / 3 * dTemp;
									V.dTK[INode2nd, NumbG] = V.dTK[INode2nd, NumbG] + enq * L12 / 6 * dTemp;
									V.dTK[INode2nd, 1] = V.dTK[INode2nd, 1] + enq * L12 / 3 * dTemp;
								} else if (V.iCType == 2)  {
									// The radius grows linearly from |x| at INode1st with slope
									// kbak per unit length, and the three terms are exact edge
									// integrals of N_i N_j r, e.g. L/12*(4r1 + L*kbak) = r1*L/3 +
									// kbak*L²/12, times 2π. dTemp is not applied here, and the
									// dSmall test keeps a zero-length edge from dividing by zero.
									if (System.Math.Abs(L12) > V.dSmall)  {
										kbak = (lx12 - x12) / L12;
									} else {
										kbak = 0;
									}
									V.dTK[INode1st, 1] = V.dTK[INode1st, 1] + enq * L12 / 12 * (4 * System.Math.Abs(x12) + L12 * kbak) * 2 * System.Math.PI;
									V.dTK[INode2nd, NumbG] = V.dTK[INode2nd, NumbG] + enq * L12 / 12 * (2 * System.Math.Abs(x12) + L12 * kbak) * 2 * System.Math.PI;
									V.dTK[INode2nd, 1] = V.dTK[INode2nd, 1] + enq * L12 / 12 * (4 * System.Math.Abs(x12) + 3 * L12 * kbak) * 2 * System.Math.PI;
								}
							} else  {
								// For second-order edges the midside node of side k (k =
								// iCoeffN[2]) is local node k + 4; the three-node edge runs
								// INode1st, midside, INode2nd without any swap, so the scatter
								// below checks order pair by pair.
								if (V.iCoeffN[2, igyou] == 1)  {
									Phai = V.iINode[5, V.iCoeffN[5, igyou]];
								} else if (V.iCoeffN[2, igyou] == 2)  {
									Phai = V.iINode[6, V.iCoeffN[5, igyou]];
								} else if (V.iCoeffN[2, igyou] == 3)  {
									Phai = V.iINode[7, V.iCoeffN[5, igyou]];
								} else if (V.iCoeffN[2, igyou] == 4)  {
									Phai = V.iINode[8, V.iCoeffN[5, igyou]];
								}
								INode02[1] = INode1st;
								INode02[2] = Phai;
								INode02[3] = INode2nd;
								x12 = V.dXX[INode02[1]];
								y12 = V.dYY[INode02[1]];
								lx12 = V.dXX[INode02[2]];
								ly12 = V.dYY[INode02[2]];
								a00 = V.dXX[INode02[3]];
								b00 = V.dYY[INode02[3]];
								for (i = 1; i <= 3; i++) {
									xi = dnn[i];
									// Sides 1 and 2 put xi = -1 at INode1st, while sides 3 and 4
									// reverse that; c00, d00 and dTemp_f[1] are the xi-derivatives
									// of the three quadratic functions, used to form the tangent.
									if (V.iCoeffN[2, igyou] == 1 | V.iCoeffN[2, igyou] == 2)  {
										dTTT[1] = 0.5 * (xi - 1) * xi;
										dTTT[2] = 1 - xi * xi;
										dTTT[3] = 0.5 * (xi + 1) * xi;
										c00 = xi - 0.5;
										d00 = -2.0 * xi;
										dTemp_f[1] = xi + 0.5;
									} else {
										dTTT[1] = 0.5 * (xi + 1) * xi;
										dTTT[2] = 1 - xi * xi;
										dTTT[3] = 0.5 * (xi - 1) * xi;
										c00 = xi + 0.5;
										d00 = -2.0 * xi;
										dTemp_f[1] = xi - 0.5;
									}
									// et is reused as |x| interpolated at the Gauss point (the
									// axisymmetric radius), and dxx[1], dyy[1] hold the tangent
									// dx/dxi, dy/dxi, whose length L12 is the line Jacobian.
									et = System.Math.Abs(dTTT[1] * x12 + dTTT[2] * lx12 + dTTT[3] * a00);
									dxx[1] = c00 * x12 + d00 * lx12 + dTemp_f[1] * a00;
									dyy[1] = c00 * y12 + d00 * ly12 + dTemp_f[1] * b00;
									L12 = System.Math.Pow(System.Math.Pow(dxx[1], 2) + System.Math.Pow(dyy[1], 2), 0.5);
									if (V.iCType == 0 | V.iCType == 1)  {
										for (j = 1; j <= 3; j++) {
											for (k = 1; k <= 3; k++) {
												// dKK sums over the three points and relies on
												// starting at zero, which holds when the array is
												// created and after the reset below.
												dKK[j, k] = dKK[j, k] + dweight[i] * dTTT[j] * dTTT[k] * enq * L12 * dTemp;
											}
										}
									} else if (V.iCType == 2)  {
										for (j = 1; j <= 3; j++) {
											for (k = 1; k <= 3; k++) {
												dKK[j, k] = dKK[j, k] + dweight[i] * dTTT[j] * dTTT[k] * enq * L12 * 2 * System.Math.PI * et;
											}
										}
									}
								}

								// Same band rule as the linear case: only pairs whose row node
								// number is not larger are stored, so the midside number need not
								// lie between the end numbers.
								for (i = 1; i <= 3; i++) {
									for (j = 1; j <= 3; j++) {
										irow = INode02[i];
										k = INode02[j];
										if (irow <= k)  {
											NumbG = k - irow + 1;
											V.dTK[irow, NumbG] = V.dTK[irow, NumbG] + dKK[i, j];
										}
									}
								}
								// Clearing dKK gives each second-order edge a fresh sum; without
								// it every edge would also re-add the terms of all earlier edges.
								for (i = 1; i <= 3; i++) {
									for (j = 1; j <= 3; j++) {
										dKK[i, j] = 0;
									}
								}
							}
						}
					}
				}
			}

			// Without the coupling, dynamic or harmonic flags, dE is replaced by a zero array
			// indexed [xi point, eta point, component, element]; with any of them set the existing
			// values are kept, since the source-term branch reads them.
			if ((! V.bCoupleFlag & ! V.bDynFlag & ! V.bHarmFlag)) {
				V.dE = new double[4,4,3,V.iNE+1];
			}
			for (ie = 1; ie <= V.iNE; ie++) {
				// A stop request returns false, the same value as normal completion.
				if (V.bStopFlag)  {
					return false;
				}
				dTemp = V.dTT[ie];
				//***********BMatrix and Inverse Jacobi Matrix****************
				for (i = 1; i <= 4 * iTemp; i++) {
					for (j = 1; j <= 4 * iTemp; j++) {
						dK[i, j] = 0.0;
					}
				}

				for (i = 1; i <= 4 * iTemp; i++) {
					dxx[i] = V.dXX[V.iINode[i, ie]];
					dyy[i] = V.dYY[V.iINode[i, ie]];
				}
				// The rule is reset for every element because the infinite-element override below
				// would otherwise carry over to later ordinary elements.
				if (! V.bOrder2nd)  {
					igauss = 2;
					dnn[1] = - 1/System.Math.Pow(3, 0.5);
					dnn[2] = 1/System.Math.Pow(3, 0.5);
					dnn[3] = 0.0;
					dweight[1] = 1.0;
					dweight[2] = 1.0;
					dweight[3] = 1.0;
				} else  {
					igauss = 3;
					dnn[1] = - System.Math.Pow(15, 0.5)/5.0;
					dnn[2] = 0.0;
					dnn[3] = System.Math.Pow(15, 0.5)/5.0;
					dweight[1] = 5.0/9.0;
					dweight[2] = 8.0/9.0;
					dweight[3] = 5.0/9.0;
				}
				// A nonzero iInfE forces the three-point rule; codes 1-4 stretch two nodes of one
				// side outward and codes 5-8 combine two such stretches.
				SumN = V.iInfE[ie];
				if (SumN != 0)  {
					igauss = 3;
					dnn[1] = - System.Math.Pow(15, 0.5)/5.0;
					dnn[2] = 0.0;
					dnn[3] = System.Math.Pow(15, 0.5)/5.0;
					dweight[1] = 5.0/9.0;
					dweight[2] = 8.0/9.0;
					dweight[3] = 5.0/9.0;
				}
			if (!V.bOrder2nd) {
// Only first-order elements are stretched: each moved node is pushed away from its neighbour by
// dInf times their difference, e.g. SumN 1 with dxx[1] 2, dxx[4] 1 and dInf 1 gives dxx[1] 3.
if (SumN == 1) {
dxx[1] = dxx[1] + dInf * (dxx[1] - dxx[4]);
dyy[1] = dyy[1] + dInf * (dyy[1] - dyy[4]);
dxx[2] = dxx[2] + dInf * (dxx[2] - dxx[3]);
dyy[2] = dyy[2] + dInf * (dyy[2] - dyy[3]);
} else if (SumN == 2) {
dxx[2] = dxx[2] + dInf * (dxx[2] - dxx[1]);
dyy[2] = dyy[2] + dInf * (dyy[2] - dyy[1]);
dxx[3] = dxx[3] + dInf * (dxx[3] - dxx[4]);
dyy[3] = dyy[3] + dInf * (dyy[3] - dyy[4]);
} else if (SumN == 3) {
dxx[3] = dxx[3] + dInf * (dxx[3] - dxx[2]);
dyy[3] = dyy[3] + dInf * (dyy[3] - dyy[2]);
dxx[4] = dxx[4] + dInf * (dxx[4] - dxx[1]);
dyy[4] = dyy[4] + dInf * (dyy[4] - dyy[1]);
} else if (SumN == 4) {
dxx[4] = dxx[4] + dInf * (dxx[4] - dxx[3]);
dyy[4] = dyy[4] + dInf * (dyy[4] - dyy[3]);
dxx[1] = dxx[1] + dInf * (dxx[1] - dxx[2]);
dyy[1] = dyy[1] + dInf * (dyy[1] - dyy[2]);
}

// Later lines read coordinates already moved by earlier ones (for SumN 5 node 2 is pushed from
// node 3, then from the moved node 1), so reordering the steps changes the geometry.
if (SumN == 5) {
dxx[1] = dxx[1] + dInf * (dxx[1] - dxx[4]);
dyy[1] = dyy[1] + dInf * (dyy[1] - dyy[4]);
dxx[2] = dxx[2] + dInf * (dxx[2] - dxx[3]);
dyy[2] = dyy[2] + dInf * (dyy[2] - dyy[3]);
dxx[2] = dxx[2] + dInf * (dxx[2] - dxx[1]);
dyy[2] = dyy[2] + dInf * (dyy[2] - dyy[1]);
dxx[3] = dxx[3] + dInf * (dxx[3] - dxx[4]);
dyy[3] = dyy[3] + dInf * (dyy[3] - dyy[4]);
} else if (SumN == 6) {
dxx[2] = dxx[2] + dInf * (dxx[2] - dxx[1]);
dyy[2] = dyy[2] + dInf * (dyy[2] - dyy[1]);
dxx[3] = dxx[3] + dInf * (dxx[3] - dxx[4]);
dyy[3] = dyy[3] + dInf * (dyy[3] - dyy[4]);
dxx[3] = dxx[3] + dInf * (dxx[3] - dxx[2]);
dyy[3] = dyy[3] + dInf * (dyy[3] - dyy[2]);
dxx[4] = dxx[4] + dInf * (dxx[4] - dxx[1]);
dyy[4] = dyy[4] + dInf * (dyy[4] - dyy[1]);
} else if (SumN == 7) {
dxx[3] = dxx[3] + dInf * (dxx[3] - dxx[2]);
dyy[3] = dyy[3] + dInf * (dyy[3] - dyy[2]);
dxx[4] = dxx[4] + dInf * (dxx[4] - dxx[1]);
dyy[4] = dyy[4] + dInf * (dyy[4] - dyy[1]);
dxx[4] = dxx[4] + dInf * (dxx[4] - dxx[3]);
dyy[4] = dyy[4] + dInf * (dyy[4] - dyy[3]);
dxx[1] = dxx[1] + dInf * (dxx[1] - dxx[2]);
dyy[1] = dyy[1] + dInf * (dyy[1] - dyy[2]);
} else if (SumN == 8) {
dxx[4] = dxx[4] + dInf * (dxx[4] - dxx[3]);
dyy[4] = dyy[4] + dInf * (dyy[4] - dyy[3]);
dxx[1] = dxx[1] + dInf * (dxx[1] - dxx[2]);
dyy[1] = dyy[1] + dInf * (dyy[1] - dyy[2]);
dxx[1] = dxx[1] + dInf * (dxx[1] - dxx[4]);
dyy[1] = dyy[1] + dInf * (dyy[1] - dyy[4]);
dxx[2] = dxx[2] + dInf * (dxx[2] - dxx[3]);
dyy[2] = dyy[2] + dInf * (dyy[2] - dyy[3]);
}
}



				for (j = 1; j <= igauss; j++) {
					for (k = 1; k <= igauss; k++) {
						xi = dnn[j];
						et = dnn[k];
						// dJ is a diagonal 2x2 of the element material's two dMatD values, swapped
						// when iYougo is 4.
						if (V.iYougo != 4)  {
							dJ[1, 1] = V.dMatD[1, V.iMatD[ie]];
							dJ[1, 2] = 0;
							dJ[2, 1] = 0;
							dJ[2, 2] = V.dMatD[2, V.iMatD[ie]];
						} else {
							dJ[1, 1] = V.dMatD[2, V.iMatD[ie]];
							dJ[1, 2] = 0;
							dJ[2, 1] = 0;
							dJ[2, 2] = V.dMatD[1, V.iMatD[ie]];
						}

						if (! V.bOrder2nd) {
							if (SumN == 0)  {
								// Bilinear functions for SumN 0; the infinite variants still sum
								// to 1, e.g. SumN 1 at et 0 gives N1 0.5(1-xi), N2 0.5(1+xi), N3
								// and N4 0. Their denominators vanish only on element edges, which
								// Gauss points never reach.
								dTTT[1] = 0.25 * (1 - xi) * (1 - et);
								dTTT[2] = 0.25 * (1 + xi) * (1 - et);
								dTTT[3] = 0.25 * (1 + xi) * (1 + et);
								dTTT[4] = 0.25 * (1 - xi) * (1 + et);
							} else if (SumN == 1)  {
								dTTT[1] = 0.5 * (1 - et)/(1 + et) * (1 - xi);
								dTTT[2] = 0.5 * (1 - et)/(1 + et) * (1 + xi);
								dTTT[3] = et/(1 + et) * (1 + xi);
								dTTT[4] = et/(1 + et) * (1 - xi);
							} else if (SumN == 2)  {
								dTTT[1] = - xi/(1 - xi) * (1 - et);
								dTTT[2] = 0.5 * (1 + xi)/(1 - xi) * (1 - et);
								dTTT[3] = 0.5 * (1 + xi)/(1 - xi) * (1 + et);
								dTTT[4] = - xi/(1 - xi) * (1 + et);
							} else if (SumN == 3)  {
								dTTT[1] = - et/(1 - et) * (1 - xi);
								dTTT[2] = - et/(1 - et) * (1 + xi);
								dTTT[3] = 0.5 * (1 + et)/(1 - et) * (1 + xi);
								dTTT[4] = 0.5 * (1 + et)/(1 - et) * (1 - xi);
							} else if (SumN == 4)  {
								dTTT[1] = 0.5 * (1 - xi)/(1 + xi) * (1 - et);
								dTTT[2] = xi/(1 + xi) * (1 - et);
								dTTT[3] = xi/(1 + xi) * (1 + et);
								dTTT[4] = 0.5 * (1 - xi)/(1 + xi) * (1 + et);
							} else if (SumN == 5)  {
								dTTT[1] = - 2 * xi/(1 - xi) * (1 - et)/(1 + et);
								dTTT[2] = (1 + xi)/(1 - xi) * (1 - et)/(1 + et);
								dTTT[3] = (1 + xi)/(1 - xi) * 2 * et/(1 + et);
								dTTT[4] = - 2 * xi/(1 - xi) * 2 * et/(1 + et);
							} else if (SumN == 6)  {
								dTTT[1] = 2 * xi/(1 - xi) * 2 * et/(1 - et);
								dTTT[2] = - (1 + xi)/(1 - xi) * 2 * et/(1 - et);
								dTTT[3] = (1 + xi)/(1 - xi) * (1 + et)/(1 - et);
								dTTT[4] = - 2 * xi/(1 - xi) * (1 + et)/(1 - et);
							} else if (SumN == 7)  {
								dTTT[1] = - (1 - xi)/(1 + xi) * 2 * et/(1 - et);
								dTTT[2] = - 2 * xi/(1 + xi) * 2 * et/(1 - et);
								dTTT[3] = 2 * xi/(1 + xi) * (1 + et)/(1 - et);
								dTTT[4] = (1 - xi)/(1 + xi) * (1 + et)/(1 - et);
							} else if (SumN == 8)  {
								dTTT[1] = (1 - xi)/(1 + xi) * (1 - et)/(1 + et);
								dTTT[2] = 2 * xi/(1 + xi) * (1 - et)/(1 + et);
								dTTT[3] = 2 * xi/(1 + xi) * 2 * et/(1 + et);
								dTTT[4] = (1 - xi)/(1 + xi) * 2 * et/(1 + et);
							}
						} else {
							// Eight-node serendipity functions: corners 1-4 at (-1,-1), (1,-1),
							// (1,1), (-1,1), and midsides 5-8 on et = -1, xi = +1, et = +1 and xi
							// = -1.
							dTTT[1] = - 0.25 * (1 - xi) * (1 - et) * (xi + et + 1);
							dTTT[2] = 0.25 * (1 + xi) * (1 - et) * (xi - et - 1);
							dTTT[3] = 0.25 * (1 + xi) * (1 + et) * (xi + et - 1);
							dTTT[4] = - 0.25 * (1 - xi) * (1 + et) * (xi - et + 1);
							dTTT[5] = 0.50 * (1 - xi * xi) * (1 - et);
							dTTT[6] = 0.50 * (1 - et * et) * (1 + xi);
							dTTT[7] = 0.50 * (1 - xi * xi) * (1 + et);
							dTTT[8] = 0.50 * (1 - et * et) * (1 - xi);
						}
						// dRadius is |x| interpolated at the Gauss point and is used only as the
						// axisymmetric weight.
						dRadius = 0;
						for (i = 1; i <= 4 * iTemp; i++) {
							dRadius = dRadius + dTTT[i] * System.Math.Abs(dxx[i]);
						}
						if (! V.bOrder2nd) {
							// Row 1 of dDev holds xi-derivatives and row 2 et-derivatives of dTTT
							// term by term; for SumN 2, d/dxi of -xi/(1-xi) is -1/(1-xi)², which
							// is dFxM.
							if (SumN == 0)  {
								dDev[1, 1] =   -0.25 * (1 - et);
								dDev[1, 2] =    0.25 * (1 - et);
								dDev[1, 3] =    0.25 * (1 + et);
								dDev[1, 4] =   -0.25 * (1 + et);
								dDev[2, 1] =   -0.25 * (1 - xi);
								dDev[2, 2] =   -0.25 * (1 + xi);
								dDev[2, 3] =    0.25 * (1 + xi);
								dDev[2, 4] =    0.25 * (1 - xi);
							} else if (SumN == 1)  {
								dFeM = -1/System.Math.Pow(1 + et, 2);
								dFeP = 1/System.Math.Pow(1 + et, 2);
								dDev[1, 1] =   -0.5 * (1 - et)/(1 + et);
								dDev[1, 2] =    0.5 * (1 - et)/(1 + et);
								dDev[1, 3] =    et/(1 + et);
								dDev[1, 4] =   -et/(1 + et);
								dDev[2, 1] =    dFeM * (1 - xi);
								dDev[2, 2] =   dFeM * (1 + xi);
								dDev[2, 3] =    dFeP * (1 + xi);
								dDev[2, 4] =    dFeP * (1 - xi);
							} else if (SumN == 2)  {
								dFxM = -1/System.Math.Pow(1 - xi, 2);
								dFxP = 1/System.Math.Pow(1 - xi, 2);
								dDev[1, 1] =   dFxM * (1 - et);
								dDev[1, 2] =   dFxP * (1 - et);
								dDev[1, 3] =   dFxP * (1 + et);
								dDev[1, 4] =   dFxM * (1 + et);
								dDev[2, 1] =    xi/(1 - xi);
								dDev[2, 2] =   -0.5 * (1 + xi)/(1 - xi);
								dDev[2, 3] =    0.5 * (1 + xi)/(1 - xi);
								dDev[2, 4] =   -xi/(1 - xi);
							} else if (SumN == 3)  {
								dFeM = -1/System.Math.Pow(1 - et, 2);
								dFeP = 1/System.Math.Pow(1 - et, 2);
								dDev[1, 1] =    et/(1 - et);
								dDev[1, 2] =   -et/(1 - et);
								dDev[1, 3] =    0.5 * (1 + et)/(1 - et);
								dDev[1, 4] =   -0.5 * (1 + et)/(1 - et);
								dDev[2, 1] =    dFeM * (1 - xi);
								dDev[2, 2] =    dFeM * (1 + xi);
								dDev[2, 3] =    dFeP * (1 + xi);
								dDev[2, 4] =    dFeP * (1 - xi);
							} else if (SumN == 4)  {
								dFxM = -1/System.Math.Pow(1 + xi, 2);
								dFxP = 1/System.Math.Pow(1 + xi, 2);
								dDev[1, 1] =   dFxM * (1 - et);
								dDev[1, 2] =   dFxP * (1 - et);
								dDev[1, 3] =   dFxP * (1 + et);
								dDev[1, 4] =   dFxM * (1 + et);
								dDev[2, 1] =   -0.5 * (1 - xi)/(1 + xi);
								dDev[2, 2] =   -xi/(1 + xi);
								dDev[2, 3] =    xi/(1 + xi);
								dDev[2, 4] =    0.5 * (1 - xi)/(1 + xi);
							} else if (SumN == 5)  {
								dFxM = -2/System.Math.Pow(1 - xi, 2);
								dFxP = 2/System.Math.Pow(1 - xi, 2);
								dFeM = -2/System.Math.Pow(1 + et, 2);
								dFeP = 2/System.Math.Pow(1 + et, 2);
								dDev[1, 1] =   dFxM * (1 - et)/(1 + et);
								dDev[1, 2] =   dFxP * (1 - et)/(1 + et);
								dDev[1, 3] =   dFxP * 2 * et/(1 + et);
								dDev[1, 4] =   dFxM * 2 * et/(1 + et);
								dDev[2, 1] =   -dFeM * 2 * xi/(1 - xi);
								dDev[2, 2] =    dFeM * (1 + xi)/(1 - xi);
								dDev[2, 3] =    dFeP * (1 + xi)/(1 - xi);
								dDev[2, 4] =   -dFeP * 2 * xi/(1 - xi);
							} else if (SumN == 6)  {
								dFxM = -2/System.Math.Pow(1 - xi, 2);
								dFxP = 2/System.Math.Pow(1 - xi, 2);
								dFeM = -2/System.Math.Pow(1 - et, 2);
								dFeP = 2/System.Math.Pow(1 - et, 2);
								dDev[1, 1] =   -dFxM * 2 * et/(1 - et);
								dDev[1, 2] =   -dFxP * 2 * et/(1 - et);
								dDev[1, 3] =    dFxP * (1 + et)/(1 - et);
								dDev[1, 4] =    dFxM * (1 + et)/(1 - et);
								dDev[2, 1] =   -dFeM * 2 * xi/(1 - xi);
								dDev[2, 2] =    dFeM * (1 + xi)/(1 - xi);
								dDev[2, 3] =    dFeP * (1 + xi)/(1 - xi);
								dDev[2, 4] =   -dFeP * 2 * xi/(1 - xi);
							} else if (SumN == 7)  {
								dFxM = -2/System.Math.Pow(1 + xi, 2);
								dFxP = 2/System.Math.Pow(1 + xi, 2);
								dFeM = -2/System.Math.Pow(1 - et, 2);
								dFeP = 2/System.Math.Pow(1 - et, 2);
								dDev[1, 1] =   -dFxM * 2 * et/(1 - et);
								dDev[1, 2] =   -dFxP * 2 * et/(1 - et);
								dDev[1, 3] =    dFxP * (1 + et)/(1 - et);
								dDev[1, 4] =    dFxM * (1 + et)/(1 - et);
								dDev[2, 1] =    dFeM * (1 - xi)/(1 + xi);
								dDev[2, 2] =    dFeM * 2 * xi/(1 + xi);
								dDev[2, 3] =    dFeP * 2 * xi/(1 + xi);
								dDev[2, 4] =    dFeP * (1 - xi)/(1 + xi);
							} else if (SumN == 8)  {
								dFxM = -2/System.Math.Pow(1 + xi, 2);
								dFxP = 2/System.Math.Pow(1 + xi, 2);
								dFeM = -2/System.Math.Pow(1 + et, 2);
								dFeP = 2/System.Math.Pow(1 + et, 2);
								dDev[1, 1] =    dFxM * (1 - et)/(1 + et);
								dDev[1, 2] =    dFxP * (1 - et)/(1 + et);
								dDev[1, 3] =    dFxP * 2 * et/(1 + et);
								dDev[1, 4] =    dFxM * 2 * et/(1 + et);
								dDev[2, 1] =    dFeM * (1 - xi)/(1 + xi);
								dDev[2, 2] =    dFeM * 2 * xi/(1 + xi);
								dDev[2, 3] =    dFeP * 2 * xi/(1 + xi);
								dDev[2, 4] =    dFeP * (1 - xi)/(1 + xi);
							}
						} else {
							dDev[1, 1] = 0.25 * (1 - et) * (2 * xi + et);
							dDev[1, 2] = 0.25 * (1 - et) * (2 * xi - et);
							dDev[1, 3] = 0.25 * (1 + et) * (2 * xi + et);
							dDev[1, 4] = 0.25 * (1 + et) * (2 * xi - et);
							dDev[1, 5] = - xi * (1 - et);
							dDev[1, 6] = 0.5 * (1 - et * et);
							dDev[1, 7] = - xi * (1 + et);
							dDev[1, 8] = - 0.5 * (1 - et * et);
							dDev[2, 1] = 0.25 * (1 - xi) * (xi + 2 * et);
							dDev[2, 2] = - 0.25 * (1 + xi) * (xi - 2 * et);
							dDev[2, 3] = 0.25 * (1 + xi) * (xi + 2 * et);
							dDev[2, 4] = - 0.25 * (1 - xi) * (xi - 2 * et);
							dDev[2, 5] = - 0.5 * (1 - xi * xi);
							dDev[2, 6] = - (1 + xi) * et;
							dDev[2, 7] = 0.5 * (1 - xi * xi);
							dDev[2, 8] = - et * (1 - xi);
						}
						// dB first holds the adjugate [dy/det, -dy/dxi; -dx/det, dx/dxi] of the
						// Jacobian, and dJAC its determinant; dividing gives the inverse, so dDevx
						// and dDevy are dN/dx and dN/dy. A square of side 2 along the axes gives
						// dJAC 1 and dB the identity.
						dB[1, 1] = 0;
						dB[1, 2] = 0;
						dB[2, 1] = 0;
						dB[2, 2] = 0;
						for (i = 1; i <= 4 * iTemp; i++) {
							dB[1, 1] = dB[1, 1] + dDev[2, i] * dyy[i];
							dB[1, 2] = dB[1, 2] - dDev[1, i] * dyy[i];
							dB[2, 1] = dB[2, 1] - dDev[2, i] * dxx[i];
							dB[2, 2] = dB[2, 2] + dDev[1, i] * dxx[i];
						}
						dJAC = dB[1, 1] * dB[2, 2] - dB[1, 2] * dB[2, 1];
						dB[1, 1] = dB[1, 1]/dJAC;
						dB[1, 2] = dB[1, 2]/dJAC;
						dB[2, 1] = dB[2, 1]/dJAC;
						dB[2, 2] = dB[2, 2]/dJAC;

						for (i = 1; i <= 4 * iTemp; i++) {
							dDevx[i] = dB[1, 1] * dDev[1, i] + dB[1, 2] * dDev[2, i];
							dDevy[i] = dB[2, 1] * dDev[1, i] + dB[2, 2] * dDev[2, i];
						}
						for (i = 1; i <= 4 * iTemp; i++) {
							dTTTxy[1, i] = dDevx[i];
							dTTTxy[2, i] = dDevy[i];
						}
						// The source term forms dE1 = dJ times the stored vector for Gauss point
						// (j, k), then grad N_i · dE1 per node, weighted by both Gauss weights,
						// det J and either dTemp or 2πr; dE must use the same Gauss indexing.
						if ((V.bCoupleFlag | V.bDynFlag | V.bHarmFlag) &  V.iNCase != 1)  {
							for (i = 1; i <= 2; i++) {
								dE1[i] = 0;
							}
							for (i = 1; i <= 2; i++) {
								for (isub = 1; isub <= 2; isub++) {
									dE1[i] = dE1[i] + dJ[i, isub] * V.dE[j, k, isub, ie];
								}
							}
							for (i = 1; i <= 4 * iTemp; i++) {
								dEF[i] = 0;
								for (isub = 1; isub <= 2; isub++) {
									dEF[i] = dEF[i] + dTTTxy[isub, i] * dE1[isub];
								}
							}
							for (i = 1; i <= 4 * iTemp; i++) {
								igyou = V.iINode[i, ie];
								if (V.iCType == 0 | V.iCType == 1)  {
									V.dTF[igyou] = V.dTF[igyou] + dEF[i] * dweight[j] * dweight[k] * dJAC * dTemp;
								} else if (V.iCType == 2)  {
									V.dTF[igyou] = V.dTF[igyou] + dEF[i] * dweight[j] * dweight[k] * dJAC * 2 * System.Math.PI * dRadius;
								}
							}
						}
						// For any iNCase other than 0 the gradient of the nodal values dValue is
						// stored at Gauss point (j, k) of element ie, and the element matrix is
						// built only when iNCase is 0.
						if (V.iNCase != 0) {
							for (i = 1; i <= 4 * iTemp; i++) {
								dTemp_f[i] = V.dValue[V.iINode[i, ie]];
							}
							V.dEFX[j, k, ie] = 0;
							V.dEFY[j, k, ie] = 0;
							for (i = 1; i <= 4 * iTemp; i++) {
								V.dEFX[j, k, ie] = V.dEFX[j, k, ie] + dTTTxy[1, i] * dTemp_f[i];
								V.dEFY[j, k, ie] = V.dEFY[j, k, ie] + dTTTxy[2, i] * dTemp_f[i];
							}
						} else {
							// dB is overwritten with D·∇N (2 rows, 4*iTemp columns); the inverse
							// Jacobian it held is no longer needed because dDevx and dDevy are
							// already set. dK then gains ∇Nᵀ D ∇N times the weights, det J and
							// dTemp or 2πr.
							for (i = 1; i <= 2; i++) {
								for (icol = 1; icol <= 4 * iTemp; icol++) {
									dSum = 0;
									for (isub = 1; isub <= 2; isub++) {
										dSum = dSum + dJ[i, isub] * dTTTxy[isub, icol];
									}
									dB[i, icol] = dSum;
								}
							}
							for (i = 1; i <= 4 * iTemp; i++) {
								for (icol = 1; icol <= 4 * iTemp; icol++) {
									dSum = 0;
									for (isub = 1; isub <= 2; isub++) {
										dSum = dSum + dTTTxy[isub, i] * dB[isub, icol];
									}
									if (V.iCType == 0 | V.iCType == 1)  {
										dK[i, icol] = dK[i, icol] + dSum * dweight[j] * dweight[k] * dJAC * dTemp;
									} else if (V.iCType == 2)  {
										dK[i, icol] = dK[i, icol] + dSum * dweight[j] * dweight[k] * dJAC * 2 * System.Math.PI * dRadius;
									}
								}
							}
						}
					}
				}
				// Same band scatter as for edges: nodes 3 and 7 add to dTK[3, 5]. iMband must
				// cover the largest node-number difference in any element plus one, or the index
				// throws and the method returns true. When iNCase is neither 0 nor 1, dK is still
				// all zeros here, so nothing changes.
				if (V.iNCase != 1) {
					for (i = 1; i <= 4 * iTemp; i++) {
						INode[i] = V.iINode[i, ie];
					}
					for (i = 1; i <= 4 * iTemp; i++) {
						igyou = INode[i];
						for (j = 1; j <= 4 * iTemp; j++) {
							k = INode[j];
							if (igyou <= k)  {
								NumbG = k - igyou + 1;
								V.dTK[igyou, NumbG] = V.dTK[igyou, NumbG] + dK[i, j];
							}
						}
					}
				}
			}
			return false;
			} catch {
				// Any exception in the body ends here, and dTK and dTF keep whatever was added
				// before it.
				return true;
			}
		}
	}
}
