/*
 * Builds stiffness and consistent mass matrices for 4-node or 8-node quadrilateral elements by
 * Gauss quadrature and adds them into banded global arrays on V, together with a damping matrix
 * formed from both; in another mode the same pass recovers Gauss-point strains and stresses from
 * the global displacement vector. The work runs element by element. Material constants give the
 * elastic matrix, node coordinates give shape-function derivatives through the Jacobian, and an
 * eigenstrain built from the Gauss-point field (dEFX/dEFY) and dPolarV is rotated into element
 * axes. V.iNCase picks the work, and V.iCType picks plane stress (0), plane strain (1) or
 * axisymmetric (2) forms.
 */
using System;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class Calc : V
    {


        /// <summary>
        /// Returns false when every element was processed, and true when the stop flag ended the
        /// loop early or any exception was caught by the outer handler.
        /// </summary>
        public bool bMakeTKDyn()
        {
            try
            {
                int i, j, k, l, n, m, nn;
                double dE = 0, dP = 0, dG = 0, dComp;
                double R, zj;
                double dzj = 0, dDet;
                int iCE, iLoop;
                // All local arrays use 1-based indexing, so index 0 is never used; 17 leaves room
                // for 16 element DOFs (8 nodes times 2 directions).
                int[] iCon = new int[17];
                int ia, ja, ib, jb;
                double[] R2 = new double[9];
                double[] dZ2 = new double[9];
                double[,] dJac = new double[3, 9];
                double[] dNR = new double[9];
                double[] dNZ = new double[9];
                double[,] dB = new double[5, 17];
                // Element stiffness, rebuilt for each element; rows and columns 1..4*iCE are
                // x-direction DOFs of the element nodes, and 4*iCE+1..8*iCE are y-direction DOFs.
                double[,] TK = new double[17, 17];
                double[] N = new double[9];
                double[,] dBN = new double[5, 17];
                double[] dGSi = new double[4];
                double[] dGWi = new double[4];
                double[] Nf1 = new double[9];
                double[] Nf2 = new double[9];
                double[,] dE4 = new double[5, 5];
                double[,] dJ = new double[4, 4];
                double[] stressd = new double[5];
                double[,] dE_Polar = new double[4, 4];
                double[] ss = new double[5];
                // Element consistent mass matrix, using the same DOF layout as TK.
                double[,] TKM = new double[17, 17];

                double TC_thita, TC_r, TC_thita0, TC_r0;
                int dummy;
                int ii, jj;
                double rr;
                double aa, bb, cc = 0, _dd, ss02, gg = 0, hh = 0, de4, dTemp;

                // Linear elements use the 2-point Gauss–Legendre rule (points ±1/√3, weights 1);
                // dGSi[3] is set but never read, because iLoop is 2.
                if (!V.bOrder2nd)
                {
                    iCE = 1;
                    iLoop = 2;
                    dGSi[1] = -1 / Math.Pow(3, 0.5);
                    dGSi[2] = 1 / Math.Pow(3, 0.5);
                    dGSi[3] = 0;
                    dGWi[1] = 1;
                    dGWi[2] = 1;
                    dGWi[3] = 1;
                }
                else
                {
                    // Quadratic 8-node elements use the 3-point rule: points ±√15/5 and 0, weights
                    // 5/9, 8/9, 5/9. iCE doubles the node count and the DOF count.
                    iCE = 2;
                    iLoop = 3;
                    dGSi[1] = -Math.Pow(15, 0.5) / 5;
                    dGSi[2] = 0;
                    dGSi[3] = Math.Pow(15, 0.5) / 5;
                    dGWi[1] = 0.5555555555555556;
                    dGWi[2] = 0.8888888888888888;
                    dGWi[3] = 0.5555555555555556;
                }
                // Global banded arrays are cleared only when they will be assembled below, that is
                // for any iNCase other than 1; with iNCase 1 they keep their previous contents.
                if (V.iNCase != 1)
                {
                    for (i = 1; i <= V.iNsize; i++)
                    {
                        for (j = 1; j <= V.iMband; j++)
                        {
                            V.dTK0[i, j] = 0.0;
                            V.dCCd[i, j] = 0.0;
                            V.dMMd[i, j] = 0.0;
                        }
                    }
                }
                if (V.bHeatCalc)
                {
                    dummy = 1;
                }
                else
                {
                    dummy = 0;
                }

                // The clamp limit for the field terms is read from the form. Negative input is
                // made positive; a value below dSmall, or text that fails to parse, becomes 1e30,
                // which in practice means no clamping, and the text box is rewritten to show it.
                try
                {
                    V.dELimit = System.Math.Abs(double.Parse(frm3.textBox4.Text));
                    if (V.dELimit < V.dSmall)
                    {
                        V.dELimit = 1.0E+30;
                        frm3.textBox4.Text = "1.000E+030";
                    }
                }
                catch
                {
                    V.dELimit = 1.0E+30;
                    frm3.textBox4.Text = "1.000E+030";
                }
                // Main loop over elements 1..iNE. Each pass rebuilds TK and TKM from zero, so
                // nothing carries over between elements except the shared V arrays.
                for (k = 1; k <= V.iNE; k++)
                {
                    // On a stop request, pending UI messages are processed once and true is
                    // returned; elements already assembled stay in the global arrays.
                    if (V.bStopFlag)
                    {
                        Application.DoEvents();
                        return true;
                    }
                    // j here is the element's dMatP column. Only entries [1,3], [2,1] and [2,2] of
                    // dE_Polar are read later, as multipliers for the field terms.
                    j = V.iMatP[k];
                    dE_Polar[1, 1] = 0;
                    dE_Polar[1, 2] = 0;
                    dE_Polar[1, 3] = V.dMatP[3, j];
                    dE_Polar[2, 1] = V.dMatP[1, j];
                    dE_Polar[2, 2] = V.dMatP[2, j];
                    dE_Polar[2, 3] = 0;
                    // Only the 8*iCE block used by this element is cleared, which is also the only
                    // block read during assembly.
                    for (i = 1; i <= 8 * iCE; i++)
                    {
                        for (j = 1; j <= 8 * iCE; j++)
                        {
                            TK[i, j] = 0;
                            TKM[i, j] = 0;
                        }
                    }
                    n = V.iMatM[k];
                    dComp = (1 - 2 * V.dPP[n]) / V.dEE[n];
                    // Plane-stress constants: dE = E/(1−ν²), dP = ν·dE, dG = E/(2(1+ν)). For
                    // example, E=200 and ν=0.25 give dE≈213.3, dP≈53.3 and dG=80.
                    if (V.iCType == 0)
                    {
                        dE = V.dEE[n] / (1.0E+0 - V.dPP[n] * V.dPP[n]);
                        dP = V.dPP[n] * dE;
                        dG = V.dEE[n] / (2.0E+0 * (1.0E+0 + V.dPP[n]));
                    }
                    else if (V.iCType == 1 | V.iCType == 2)
                    {
                        // Plane-strain and axisymmetric constants: dE = E(1−ν)/((1+ν)(1−2ν)) and
                        // dP = Eν/((1+ν)(1−2ν)); ν=0.5 would divide by zero.
                        dE = V.dEE[n] * (1.0E+0 - V.dPP[n]) / (1.0E+0 + V.dPP[n]) / (1.0E+0 - 2.0E+0 * V.dPP[n]);
                        dP = V.dEE[n] * V.dPP[n] / (1.0E+0 + V.dPP[n]) / (1.0E+0 - 2.0E+0 * V.dPP[n]);
                        dG = V.dEE[n] / (2.0E+0 * (1.0E+0 + V.dPP[n]));
                    }
                    // 3×3 elastic matrix in the order normal x, normal y, shear.
                    if (V.iCType == 0 | V.iCType == 1)
                    {
                        dE4[1, 1] = dE;
                        dE4[1, 2] = dP;
                        dE4[1, 3] = 0;
                        dE4[2, 1] = dP;
                        dE4[2, 2] = dE;
                        dE4[2, 3] = 0;
                        dE4[3, 1] = 0;
                        dE4[3, 2] = 0;
                        dE4[3, 3] = dG;
                    }
                    else if (V.iCType == 2)
                    {
                        // 4×4 axisymmetric matrix in the order r, z, hoop, shear; the three normal
                        // components couple through dP.
                        dE4[1, 1] = dE;
                        dE4[1, 2] = dP;
                        dE4[1, 3] = dP;
                        dE4[1, 4] = 0;
                        dE4[2, 1] = dP;
                        dE4[2, 2] = dE;
                        dE4[2, 3] = dP;
                        dE4[2, 4] = 0;
                        dE4[3, 1] = dP;
                        dE4[3, 2] = dP;
                        dE4[3, 3] = dE;
                        dE4[3, 4] = 0;
                        dE4[4, 1] = 0;
                        dE4[4, 2] = 0;
                        dE4[4, 3] = 0;
                        dE4[4, 4] = dG;
                    }
                    // Gathers the r/x and z/y coordinates of the element's 4 or 8 nodes in the
                    // element's node order, which the shape functions below assume.
                    for (i = 1; i <= 4 * iCE; i++)
                    {
                        m = V.iINode[i, k];
                        R2[i] = V.dXX[m];
                        dZ2[i] = V.dYY[m];
                    }
                    // Thermal strain per unit temperature change for each component; shear entries
                    // stay zero.
                    if (V.bHeatCalc)
                    {
                        if (V.iCType == 0)
                        {
                            stressd[1] = V.dBB[n];
                            stressd[2] = V.dBB[n];
                            stressd[3] = 0;
                            stressd[4] = 0;
                        }
                        else if (V.iCType == 1)
                        {
                            // In plane strain, the constrained out-of-plane expansion raises the
                            // in-plane thermal strain by the factor (1+ν).
                            stressd[1] = V.dBB[n] * (1 + V.dPP[n]);
                            stressd[2] = V.dBB[n] * (1 + V.dPP[n]);
                            stressd[3] = 0;
                            stressd[4] = 0;
                        }
                        else if (V.iCType == 2)
                        {
                            stressd[1] = V.dBB[n];
                            stressd[2] = V.dBB[n];
                            stressd[3] = V.dBB[n];
                            stressd[4] = 0;
                        }
                    }
                    // Loop over the iLoop×iLoop Gauss points. i and j also index the per-point
                    // arrays dEFX, dPolarV, dETemp and the stress outputs, so those arrays must be
                    // laid out per element and per point in the same way.
                    for (i = 1; i <= iLoop; i++)
                    {
                        for (j = 1; j <= iLoop; j++)
                        {
                            rr = dGSi[i];
                            ss02 = dGSi[j];
                            // With a polar direction set, zj is the field's projection onto the
                            // reference vector (TC_r0, TC_thita0) and R is their cross product.
                            // Example: field (1,0) and reference (0,1) give zj=0 and R=1.
                            if (V.bPolarSet | V.bConstEFlag)
                            {
                                TC_r = -V.dEFX[i, j, k];
                                TC_thita = -V.dEFY[i, j, k];
                                TC_r0 = V.dPolarV[i, j, 1, k];
                                TC_thita0 = V.dPolarV[i, j, 2, k];

                                zj = TC_r * TC_r0 + TC_thita * TC_thita0;
                                R = -(-TC_r * TC_thita0 + TC_thita * TC_r0);
                            }
                            else
                            {
                                // Otherwise the field itself serves as the reference direction: zj
                                // is its magnitude and R is zero, so cc below vanishes.
                                TC_r0 = -V.dEFX[i, j, k];
                                TC_thita0 = -V.dEFY[i, j, k];
                                zj = System.Math.Pow(TC_r0 * TC_r0 + TC_thita0 * TC_thita0, 0.5);
                                R = 0;
                            }
                            // bb is the length of the reference vector. aa and _dd are its
                            // normalised components, used as rotation factors; a near-zero vector
                            // sets both to zero, which makes every ss term zero.
                            bb = System.Math.Pow(TC_r0 * TC_r0 + TC_thita0 * TC_thita0, 0.5);
                            if (System.Math.Abs(bb) < V.dSmall)
                            {
                                _dd = 0;
                                aa = 0;
                            }
                            else
                            {
                                aa = -TC_r0 / bb;
                                _dd = TC_thita0 / bb;
                            }
                            // Clamping keeps the field terms within ±dELimit before they are
                            // scaled into strains.
                            if (zj > V.dELimit) zj = V.dELimit;
                            if (zj < -V.dELimit) zj = -V.dELimit;
                            if (R > V.dELimit) R = V.dELimit;
                            if (R < -V.dELimit) R = -V.dELimit;
                            // gg, hh and cc are the local-axis eigenstrain components, scaled by
                            // zj or R with the dE_Polar coefficients.
                            if (V.iCType == 0 | V.iCType == 2)
                            {
                                gg = dE_Polar[2, 1] * zj;
                                hh = dE_Polar[2, 2] * zj;
                                cc = dE_Polar[1, 3] * R;
                            }
                            else if (V.iCType == 1)
                            {
                                // Plane strain adds ν times the [2,1] coefficient to both normal
                                // terms, matching the (1+ν) factor applied to thermal strain.
                                gg = (dE_Polar[2, 1] + V.dPP[n] * dE_Polar[2, 1]) * zj;
                                hh = (dE_Polar[2, 2] + V.dPP[n] * dE_Polar[2, 1]) * zj;
                                cc = dE_Polar[1, 3] * R;
                            }
                            // Rotates the local components into element axes. With reference
                            // (0,1): aa=0 and _dd=1, so ss = (gg, hh, cc). With reference (−1,0):
                            // aa=1 and _dd=0, so ss = (hh, gg, −cc).
                            if (V.iCType == 0 | V.iCType == 1)
                            {
                                ss[1] = _dd * _dd * gg + aa * aa * hh - _dd * aa * cc;
                                ss[2] = _dd * _dd * hh + aa * aa * gg + _dd * aa * cc;
                                ss[3] = 2 * _dd * aa * (gg - hh) + (_dd * _dd - aa * aa) * cc;
                                ss[4] = 0;
                            }
                            else if (V.iCType == 2)
                            {
                                ss[1] = _dd * _dd * gg + aa * aa * hh - _dd * aa * cc;
                                ss[2] = _dd * _dd * hh + aa * aa * gg + _dd * aa * cc;
                                // In the axisymmetric case the hoop slot takes gg unrotated, and
                                // the shear term moves to slot 4 to match the 4-row B matrix.
                                ss[3] = gg;
                                ss[4] = 2 * _dd * aa * (gg - hh) + (_dd * _dd - aa * aa) * cc;
                            }

                            // Shape functions at (rr, ss02). Bilinear for 4 nodes; 8-node
                            // serendipity with corners 1–4 and midsides 5–8. Each set sums to 1 at
                            // any point.
                            if (!V.bOrder2nd)
                            {
                                N[1] = 0.25 * (1 - rr) * (1 - ss02);
                                N[2] = 0.25 * (1 + rr) * (1 - ss02);
                                N[3] = 0.25 * (1 + rr) * (1 + ss02);
                                N[4] = 0.25 * (1 - rr) * (1 + ss02);
                            }
                            else
                            {
                                N[1] = -0.25 * (1 - rr) * (1 - ss02) * (rr + ss02 + 1);
                                N[2] = 0.25 * (1 + rr) * (1 - ss02) * (rr - ss02 - 1);
                                N[3] = 0.25 * (1 + rr) * (1 + ss02) * (rr + ss02 - 1);
                                N[4] = -0.25 * (1 - rr) * (1 + ss02) * (rr - ss02 + 1);
                                N[5] = 0.5 * (1 - rr * rr) * (1 - ss02);
                                N[6] = 0.5 * (1 - ss02 * ss02) * (1 + rr);
                                N[7] = 0.5 * (1 - rr * rr) * (1 + ss02);
                                N[8] = 0.5 * (1 - ss02 * ss02) * (1 - rr);
                            }

                            // Row 1 holds ∂N/∂rr and row 2 holds ∂N/∂ss02, column by node.
                            if (!V.bOrder2nd)
                            {
                                dJac[1, 1] = -0.25 * (1 - ss02);
                                dJac[1, 2] = 0.25 * (1 - ss02);
                                dJac[1, 3] = 0.25 * (1 + ss02);
                                dJac[1, 4] = -0.25 * (1 + ss02);
                                dJac[2, 1] = -0.25 * (1 - rr);
                                dJac[2, 2] = -0.25 * (1 + rr);
                                dJac[2, 3] = 0.25 * (1 + rr);
                                dJac[2, 4] = 0.25 * (1 - rr);
                            }
                            else
                            {
                                dJac[1, 1] = 0.25 * (1 - ss02) * (2 * rr + ss02);
                                dJac[1, 2] = 0.25 * (1 - ss02) * (2 * rr - ss02);
                                dJac[1, 3] = 0.25 * (1 + ss02) * (2 * rr + ss02);
                                dJac[1, 4] = 0.25 * (1 + ss02) * (2 * rr - ss02);
                                dJac[1, 5] = -rr * (1 - ss02);
                                dJac[1, 6] = 0.5 * (1 - ss02 * ss02);
                                dJac[1, 7] = -rr * (1 + ss02);
                                dJac[1, 8] = -0.5 * (1 - ss02 * ss02);
                                dJac[2, 1] = 0.25 * (1 - rr) * (rr + 2 * ss02);
                                dJac[2, 2] = -0.25 * (1 + rr) * (rr - 2 * ss02);
                                dJac[2, 3] = 0.25 * (1 + rr) * (rr + 2 * ss02);
                                dJac[2, 4] = -0.25 * (1 - rr) * (rr - 2 * ss02);
                                dJac[2, 5] = -0.5 * (1 - rr * rr);
                                dJac[2, 6] = -(1 + rr) * ss02;
                                dJac[2, 7] = 0.5 * (1 - rr * rr);
                                dJac[2, 8] = -ss02 * (1 - rr);
                            }
                            // Only dJ[1..2,1..2] is used; the wider clear is harmless.
                            for (l = 1; l <= 3; l++)
                            {
                                for (m = 1; m <= 3; m++)
                                {
                                    dJ[l, m] = 0.0;
                                }
                            }
                            // dJ is filled directly as the adjugate of the Jacobian: [[z_s, −z_r],
                            // [−x_s, x_r]]. Dividing by the determinant then gives the inverse
                            // without a separate inversion.
                            for (l = 1; l <= 4 * iCE; l++)
                            {
                                dJ[1, 1] = dJ[1, 1] + dJac[2, l] * dZ2[l];
                                dJ[1, 2] = dJ[1, 2] - dJac[1, l] * dZ2[l];
                                dJ[2, 1] = dJ[2, 1] - dJac[2, l] * R2[l];
                                dJ[2, 2] = dJ[2, 2] + dJac[1, l] * R2[l];
                            }
                            dDet = dJ[1, 1] * dJ[2, 2] - dJ[1, 2] * dJ[2, 1];
                            dJ[1, 1] = dJ[1, 1] / dDet;
                            dJ[1, 2] = dJ[1, 2] / dDet;
                            dJ[2, 1] = dJ[2, 1] / dDet;
                            dJ[2, 2] = dJ[2, 2] / dDet;
                            // Chain rule: dNR and dNZ are the global x/r and y/z derivatives of
                            // each shape function.
                            for (l = 1; l <= 4 * iCE; l++)
                            {
                                dNR[l] = dJ[1, 1] * dJac[1, l] + dJ[1, 2] * dJac[2, l];
                                dNZ[l] = dJ[2, 1] * dJac[1, l] + dJ[2, 2] * dJac[2, l];
                            }
                            // Strain–displacement matrix. Row 1 is normal x, row 2 normal y, row 3
                            // shear; x DOFs take the first 4*iCE columns. Row 4 is never written
                            // here, so it stays zero.
                            if (V.iCType == 0 | V.iCType == 1)
                            {
                                for (l = 1; l <= 4 * iCE; l++)
                                {
                                    dB[1, l] = dNR[l];
                                    dB[2, l] = 0;
                                    dB[3, l] = dNZ[l];
                                    dB[1, l + 4 * iCE] = 0;
                                    dB[2, l + 4 * iCE] = dNZ[l];
                                    dB[3, l + 4 * iCE] = dNR[l];
                                }
                            }
                            else if (V.iCType == 2)
                            {
                                // dzj is the radius at the Gauss point, interpolated from nodal r.
                                // It gives the hoop strain N/r and the 2πr volume factor, so it
                                // must not be zero.
                                dzj = 0;
                                for (l = 1; l <= 4 * iCE; l++)
                                {
                                    dzj = dzj + N[l] * R2[l];
                                }
                                for (l = 1; l <= 4 * iCE; l++)
                                {
                                    dB[1, l] = dNR[l];
                                    dB[2, l] = 0;
                                    // Hoop strain u_r/r depends only on the radial DOFs, so the
                                    // matching z column stays zero.
                                    dB[3, l] = N[l] / dzj;
                                    dB[4, l] = dNZ[l];
                                    dB[1, l + 4 * iCE] = 0;
                                    dB[2, l + 4 * iCE] = dNZ[l];
                                    dB[3, l + 4 * iCE] = 0;
                                    dB[4, l + 4 * iCE] = dNR[l];
                                }
                            }
                            // Temperature change at this Gauss point relative to the reference,
                            // zeroed when no heat calculation is active.
                            dTemp = (V.dETemp[i, j, k] - V.dETemp0[i, j, k]) * dummy;
                            // Any nonzero iNCase recovers strains and stresses from the current
                            // displacements instead of forming matrices.
                            if (V.iNCase != 0)
                            {
                                // For Stress only
                                for (l = 1; l <= 4 * iCE; l++)
                                {
                                    // Global displacements are interleaved: node m has x at 2m−1
                                    // and y at 2m, matching the mapping used in assembly.
                                    m = V.iINode[l, k];
                                    Nf1[l] = V.dTU0[2 * m - 1];
                                    Nf2[l] = V.dTU0[2 * m];
                                }
                                // Strain accumulators are reset at each Gauss point because they
                                // are summed in place below.
                                V.dEX[i, j, k] = 0;
                                V.dEY[i, j, k] = 0;
                                V.dEtheta[i, j, k] = 0;
                                V.dGXY[i, j, k] = 0;
                                if (V.iCType == 0)
                                {
                                    for (l = 1; l <= 4 * iCE; l++)
                                    {
                                        V.dEX[i, j, k] = V.dEX[i, j, k] + dB[1, l] * Nf1[l];
                                        V.dEY[i, j, k] = V.dEY[i, j, k] + dB[2, l + 4 * iCE] * Nf2[l];
                                        V.dGXY[i, j, k] = V.dGXY[i, j, k] + dB[3, l] * Nf1[l] + dB[3, l + 4 * iCE] * Nf2[l];
                                    }
                                    // Stress is D times (total strain − thermal strain − rotated
                                    // eigenstrain), with each normal component corrected
                                    // separately.
                                    V.dSX[i, j, k] = dE4[1, 1] * (V.dEX[i, j, k] - (stressd[1] * dTemp + ss[1])) + dE4[1, 2] * (V.dEY[i, j, k] - (stressd[2] * dTemp + ss[2]));
                                    V.dSY[i, j, k] = dE4[2, 1] * (V.dEX[i, j, k] - (stressd[1] * dTemp + ss[1])) + dE4[2, 2] * (V.dEY[i, j, k] - (stressd[2] * dTemp + ss[2]));
                                    V.dTXY[i, j, k] = dE4[3, 3] * (V.dGXY[i, j, k] - ss[3]);
                                    // Plane stress: out-of-plane strain recovered from the
                                    // in-plane stresses through dComp, plus the thermal and
                                    // eigenstrain parts.
                                    V.dEZ[i, j, k] = dComp * (V.dSX[i, j, k] + V.dSY[i, j, k]) - V.dEX[i, j, k] - V.dEY[i, j, k] + 3 * V.dBB[n] * dTemp + V.dPP[n] * gg + ss[1] + ss[2];
                                }
                                else if (V.iCType == 1)
                                {
                                    for (l = 1; l <= 4 * iCE; l++)
                                    {
                                        V.dEX[i, j, k] = V.dEX[i, j, k] + dB[1, l] * Nf1[l];
                                        V.dEY[i, j, k] = V.dEY[i, j, k] + dB[2, l + 4 * iCE] * Nf2[l];
                                        V.dGXY[i, j, k] = V.dGXY[i, j, k] + dB[3, l] * Nf1[l] + dB[3, l + 4 * iCE] * Nf2[l];
                                    }
                                    V.dSX[i, j, k] = dE4[1, 1] * (V.dEX[i, j, k] - (stressd[1] * dTemp + ss[1])) + dE4[1, 2] * (V.dEY[i, j, k] - (stressd[2] * dTemp + ss[2]));
                                    V.dSY[i, j, k] = dE4[2, 1] * (V.dEX[i, j, k] - (stressd[1] * dTemp + ss[1])) + dE4[2, 2] * (V.dEY[i, j, k] - (stressd[2] * dTemp + ss[2]));
                                    V.dTXY[i, j, k] = dE4[3, 3] * (V.dGXY[i, j, k] - ss[3]);
                                    // Plane strain: out-of-plane stress derived from in-plane
                                    // strains and stresses with 1/dComp, minus the thermal and
                                    // eigenstrain contributions.
                                    V.dSZ[i, j, k] = 1 / dComp * (V.dEX[i, j, k] + V.dEY[i, j, k]) - V.dSX[i, j, k] - V.dSY[i, j, k] - 1 / dComp * 3 * V.dBB[n] * dTemp - 1 / dComp * (V.dPP[n] * gg + ss[1] + ss[2]);
                                }
                                else if (V.iCType == 2)
                                {
                                    for (l = 1; l <= 4 * iCE; l++)
                                    {
                                        V.dEX[i, j, k] = V.dEX[i, j, k] + dB[1, l] * Nf1[l];
                                        V.dEY[i, j, k] = V.dEY[i, j, k] + dB[2, l + 4 * iCE] * Nf2[l];
                                        V.dEtheta[i, j, k] = V.dEtheta[i, j, k] + dB[3, l] * Nf1[l];
                                        V.dGXY[i, j, k] = V.dGXY[i, j, k] + dB[4, l] * Nf1[l] + dB[4, l + 4 * iCE] * Nf2[l];
                                    }
                                    // Axisymmetric stresses use all three normal strains, each
                                    // reduced by its own thermal and eigenstrain part; shear uses
                                    // slot 4.
                                    V.dSX[i, j, k] = dE4[1, 1] * (V.dEX[i, j, k] - (stressd[1] * dTemp + ss[1])) + dE4[1, 2] * (V.dEY[i, j, k] - (stressd[2] * dTemp + ss[2])) + dE4[1, 3] * (V.dEtheta[i, j, k] - (stressd[3] * dTemp + ss[3]));
                                    V.dSY[i, j, k] = dE4[2, 1] * (V.dEX[i, j, k] - (stressd[1] * dTemp + ss[1])) + dE4[2, 2] * (V.dEY[i, j, k] - (stressd[2] * dTemp + ss[2])) + dE4[2, 3] * (V.dEtheta[i, j, k] - (stressd[3] * dTemp + ss[3]));
                                    V.dStheta[i, j, k] = dE4[3, 1] * (V.dEX[i, j, k] - (stressd[1] * dTemp + ss[1])) + dE4[3, 2] * (V.dEY[i, j, k] - (stressd[2] * dTemp + ss[2])) + dE4[3, 3] * (V.dEtheta[i, j, k] - (stressd[3] * dTemp + ss[3]));
                                    V.dTXY[i, j, k] = dE4[4, 4] * (V.dGXY[i, j, k] - ss[4]);
                                }
                            }
                            else
                            {
                                // For Stiffness
                                if (V.iCType == 0 | V.iCType == 1)
                                {
                                    // dBN = dHH·D·B. For the 2D cases dHH scales the element
                                    // integrand by a per-material factor.
                                    for (l = 1; l <= 3; l++)
                                    {
                                        for (m = 1; m <= 8 * iCE; m++)
                                        {
                                            de4 = 0;
                                            for (nn = 1; nn <= 3; nn++)
                                            {
                                                de4 = de4 + V.dHH[n] * dE4[l, nn] * dB[nn, m];
                                            }
                                            dBN[l, m] = de4;
                                        }
                                    }
                                }
                                else if (V.iCType == 2)
                                {
                                    for (l = 1; l <= 4; l++)
                                    {
                                        for (m = 1; m <= 8 * iCE; m++)
                                        {
                                            de4 = 0;
                                            for (nn = 1; nn <= 4; nn++)
                                            {
                                                // Axisymmetric volume factor 2π·r at the Gauss point
                                                // replaces dHH.
                                                de4 =de4 + Math.PI * 2.0 * dzj * dE4[l,nn] * dB[nn,m];
                                            }
                                            dBN[l, m] = de4;
                                        }
                                    }
                                }
                                // TK += Bᵀ·dBN·wᵢ·wⱼ·det. The nn loop runs to 4 in every case; for
                                // the 2D cases rows 4 of dB and dBN stay zero, so that term adds
                                // nothing.
                                for (l = 1; l <= 8 * iCE; l++)
                                {
                                    for (m = 1; m <= 8 * iCE; m++)
                                    {
                                        de4 = 0;
                                        for (nn = 1; nn <= 4; nn++)
                                        {
                                            de4 = de4 + dB[nn, l] * dBN[nn, m];
                                        }
                                        TK[l, m] = TK[l, m] + de4 * dGWi[i] * dGWi[j] * dDet;
                                    }
                                }
                                // Mass integrand: dMM times the Gauss weights and det, then scaled
                                // by dHH or 2πr, matching the stiffness volume factor.
                                de4 = V.dMM[n] * dGWi[i] * dGWi[j] * dDet;
                                if (V.iCType == 0 | V.iCType == 1)
                                {
                                    de4 = de4 * V.dHH[n];
                                }
                                else if (V.iCType == 2)
                                {
                                    de4 = de4 * 2 * Math.PI * dzj;
                                }
                                // Consistent mass NₗNₘ·de4 goes into both the x–x and y–y blocks;
                                // x–y coupling terms stay zero.
                                for (l = 1; l <= 4 * iCE; l++)
                                {
                                    ia = l;
                                    ib = l + 4 * iCE;
                                    for (m = 1; m <= 4 * iCE; m++)
                                    {
                                        ja = m;
                                        jb = m + 4 * iCE;
                                        TKM[ia, ja] = TKM[ia, ja] + N[l] * N[m] * de4;
                                        TKM[ib, jb] = TKM[ib, jb] + N[l] * N[m] * de4;
                                    }
                                }
                            }
                        }
                    }
                    // Assembly runs for every iNCase except 1. Element matrices are added to the
                    // global arrays, so results are correct only when those arrays were cleared at
                    // the start of the call.
                    if (V.iNCase != 1)
                    {
                        for (i = 1; i <= 4 * iCE; i++)
                        {
                            // Maps local DOFs to global equation numbers. Node m's x DOF goes to
                            // 2m−1 and its y DOF to 2m; for node 3 these are 5 and 6.
                            iCon[i] = 2 * V.iINode[i, k] - 1;
                            iCon[i + 4 * iCE] = 2 * V.iINode[i, k];
                        }
                        for (i = 1; i <= 8 * iCE; i++)
                        {
                            ii = iCon[i];
                            for (j = 1; j <= 8 * iCE; j++)
                            {
                                jj = iCon[j];
                                // Only the upper triangle is stored, in band form: column l =
                                // jj−ii+1 puts the diagonal at column 1. For ii=5 and jj=8, l=4.
                                // The element's largest DOF gap must stay within iMband.
                                if (ii <= jj)
                                {
                                    l = jj - ii + 1;
                                    V.dTK0[ii, l] = V.dTK0[ii, l] + TK[i, j];
                                    V.dMMd[ii, l] = V.dMMd[ii, l] + TKM[i, j];
                                    // Damping is a per-material combination of the mass matrix
                                    // (dCKM[1,n]) and the stiffness matrix (dCKM[2,n]), added term
                                    // by term.
                                    V.dCCd[ii, l] = V.dCCd[ii, l] + V.dCKM[1, n] * TKM[i, j] + V.dCKM[2, n] * TK[i, j];
                                }
                            }
                        }
                    }
                }
                // Normal completion: every element was processed without a stop request.
                return false;
            }
            catch
            {
                // Any exception, including a failed parse or an out-of-range index, ends the
                // routine with true, and partial results stay in V.
                return true;
            }
        }

    }

}
