/*
 * Builds element stiffness and mass matrices and adds them into global banded storage, or recovers
 * strains and stresses at each integration point from known nodal displacements, for 4-node or
 * 8-node quadrilateral elements under plane stress, plane distortion or axisymmetric distortion.
 * For each element it forms the elasticity matrix, gathers node coordinates, then loops over Gauss
 * points, computing shape functions, the Jacobian inverse and the strain-displacement matrix. At
 * each point an initial strain is derived from the stored point fields dEFX and dEFY, clipped to a
 * user limit, and a thermal strain from the temperature change. All inputs and outputs live in
 * shared static arrays on V, and the limit is read from a text box on frm3.
 */
using System;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class Calc : V
    {
        /// <summary>
        /// Returns false after every element has been processed, and true if the stop flag
        /// interrupted the loop or any exception was thrown; in both of those cases the global
        /// arrays may be only partly updated.
        /// </summary>
        public bool bMakeTKHarm()
        {
            try
            {
                int i, M, k, ie, iOrder, i1, j1, n, L, iy, ii, kk;
                double EH = 0, EI = 0, EJ = 0, p, q, areaj, radius = 0, EX, S, temp, T, EtN, EtS,
                    EtU = 0, EtV = 0, EtG = 0, D, lI, mI, lInHousei, mInHousei, dotP;
                // Arrays are sized one larger than needed because all indexing starts at 1; 16 is
                // the local degree-of-freedom count of an 8-node element with two displacements
                // per node.
                int[] NNode = new int[17];
                int lNodal, l2, mNodal, m1;
                double[] DN = new double[9], DE = new double[9];
                double[,] pDE = new double[3, 9];
                double[] DNx = new double[9], DEe = new double[9];
                double[,] GE = new double[5, 17];
                double[,] pEK = new double[17, 17];
                double[] SN = new double[9];
                double[,] ET = new double[5, 17];
                double[] HE = new double[4], Gua = new double[4];
                double[] EUL = new double[9], EVL = new double[9];
                double[,] D2 = new double[5, 5];
                double[,] jTi = new double[3, 3];
                double[] HVT = new double[5];
                double[,] LM = new double[4, 4];
                double[] HPT = new double[5];
                double[,] PAL = new double[17, 17];

                // Selects the Gauss rule: 2×2 points with weight 1 for linear elements, 3×3 points
                // for quadratic ones; HE holds the abscissae and Gua the matching weights.
                if (V.bOrder2nd == false)
                {
                    iOrder = 1;     // The order of element = 1 or 2
                    L = 2;
                    HE[1] = -1 / Math.Pow(3, 0.5);
                    HE[2] = 1 / Math.Pow(3, 0.5);
                    HE[3] = 0;
                    Gua[1] = 1;
                    Gua[2] = 1;
                    Gua[3] = 1; // Gua = Weight coefficient respectively
                }
                else
                {
                    iOrder = 2;     // The order of element = 1 or 2
                    L = 3;
                    // √15/5 equals √0.6, about 0.7746, the outer point of the three-point rule.
                    HE[1] = -Math.Pow(15, 0.5) / 5;
                    HE[2] = 0;
                    HE[3] = Math.Pow(15, 0.5) / 5;
                    Gua[1] = 5 / 9.0D;
                    Gua[2] = 8 / 9.0D;
                    Gua[3] = 5 / 9.0D; // Gua = Weight coefficient respectively
                }

                // The global banded stiffness dTK0 and mass dMMd are cleared only when they will
                // be assembled below, which is exactly when iNCase is not 1.
                if (V.iNCase != 1)
                {
                    for (i = 1; i <= V.iNsize; i++)
                    {
                        for (k = 1; k <= V.iMband; k++)
                        {
                            V.dTK0[i, k] = 0;
                            V.dMMd[i, k] = 0;
                        }
                    }
                }

                // temp acts as a 0/1 multiplier so the temperature change S contributes nothing
                // unless bHeatCalc is set.
                if (V.bHeatCalc) temp = 1.0; else temp = 0.0;
                // A non-numeric limit falls back to 1.0E+30, which in practice disables the
                // clipping of EtN and EtS; the absolute value is taken, so a negative entry gives
                // the same limit as a positive one.
                try { V.dELimit = Math.Abs(double.Parse(frm3.textBox4.Text)); }
                catch { V.dELimit = 1.0E+30; frm3.textBox4.Text = "1.000E+030"; }
                // A limit smaller than dSmall would clip every value to almost zero, so it is also
                // replaced by 1.0E+30 and the text box is rewritten.
                if (V.dELimit < V.dSmall) { V.dELimit = 1.0E+30; frm3.textBox4.Text = "1.000E+030"; }
                for (ie = 1; ie <= V.iNE; ie++)
                {
                    // Checked once per element, so a stop request ends the loop with earlier
                    // elements already added into the global arrays.
                    if (V.bStopFlag)
                    {
                        Application.DoEvents(); return true;
                    }
                    //-----*Initialization

                    i = V.iMatP[ie];
                    // LM takes three coefficients from the element's dMatP column; LM[2,1] and
                    // LM[2,2] scale the normal value EtN, LM[1,3] scales the shear value EtS, and
                    // the other entries are never read.
                    LM[1, 1] = 0;
                    LM[1, 2] = 0;
                    LM[1, 3] = V.dMatP[3, i];
                    LM[2, 1] = V.dMatP[1, i];
                    LM[2, 2] = V.dMatP[2, i];
                    LM[2, 3] = 0;

                    // Clears the 8×8 (linear) or 16×16 (quadratic) element stiffness and mass
                    // before they are summed over the Gauss points.
                    for (i = 1; i <= 4 * iOrder * 2; i++)
                    {
                        for (j1 = 1; j1 <= 4 * iOrder * 2; j1++)
                        {
                            pEK[i, j1] = 0;
                            PAL[i, j1] = 0;
                        }
                    }

                    // D = (1 − 2ν)/E is used below to form the out-of-plane strain dEZ or stress
                    // dSZ.
                    k = V.iMatM[ie]; D = (1 - 2 * V.dPP[k]) / V.dEE[k];
                    if (V.iCType == 0)
                    {
                        // Plane stress constants: with E = 200 and ν = 0.25, EH = 200/0.9375 ≈
                        // 213.3, EI ≈ 53.3 and EJ = 80.
                        EH = V.dEE[k] / (1 - V.dPP[k] * V.dPP[k]); EI = V.dPP[k] * EH; EJ = V.dEE[k] / (2 * (1 + V.dPP[k]));
                    }//Plane stress
                    else if (V.iCType == 1 | V.iCType == 2)
                    {
                        // Plane distortion and axisymmetric constants: with E = 200 and ν = 0.25,
                        // EH = 200·0.75/1.25/0.5 = 240 and EI = 80, while EJ stays 80.
                        EH = V.dEE[k] * (1 - V.dPP[k]) / (1 + V.dPP[k]) / (1 - 2 * V.dPP[k]);
                        EI = V.dEE[k] * V.dPP[k] / (1 + V.dPP[k]) / (1 - 2 * V.dPP[k]);
                        EJ = V.dEE[k] / (2 * (1 + V.dPP[k]));
                    }

                    //Plane distortion

                    if (V.iCType == 0 | V.iCType == 1)
                    {
                        // 3×3 elasticity matrix ordered as x strain, y strain, shear.
                        D2[1, 1] = EH; D2[1, 2] = EI; D2[1, 3] = 0;
                        D2[2, 1] = EI; D2[2, 2] = EH; D2[2, 3] = 0;
                        D2[3, 1] = 0; D2[3, 2] = 0; D2[3, 3] = EJ;
                    }
                    else if (V.iCType == 2)     //Axisymmetric distortion
                    {
                        // 4×4 elasticity matrix ordered as x, y, hoop (θ) and shear, the same
                        // order as the rows of GE in the axisymmetric case.
                        D2[1, 1] = EH; D2[1, 2] = EI; D2[1, 3] = EI; D2[1, 4] = 0;
                        D2[2, 1] = EI; D2[2, 2] = EH; D2[2, 3] = EI; D2[2, 4] = 0;
                        D2[3, 1] = EI; D2[3, 2] = EI; D2[3, 3] = EH; D2[3, 4] = 0;
                        D2[4, 1] = 0; D2[4, 2] = 0; D2[4, 3] = 0; D2[4, 4] = EJ;
                    }


                    // Local node order follows iINode; DN gets x coordinates and DE gets y
                    // coordinates of the 4 or 8 element nodes.
                    for (i = 1; i <= 4 * iOrder; i++)
                    {
                        n = V.iINode[i, ie];
                        DN[i] = V.dXX[n];
                        DE[i] = V.dYY[n];
                    }


                    if (V.bHeatCalc)
                    {
                        if (V.iCType == 0)
                        {
                            // HVT holds thermal expansion per strain component; under plane
                            // distortion it is scaled by (1 + ν), and only the axisymmetric case
                            // adds a hoop term.
                            HVT[1] = V.dBB[k]; HVT[2] = V.dBB[k]; HVT[3] = 0; HVT[4] = 0;
                        }
                        else if (V.iCType == 1)
                        {
                            HVT[1] = V.dBB[k] * (1 + V.dPP[k]); HVT[2] = V.dBB[k] * (1 + V.dPP[k]); HVT[3] = 0; HVT[4] = 0;
                        }
                        else if (V.iCType == 2)
                        {
                            HVT[1] = V.dBB[k]; HVT[2] = V.dBB[k]; HVT[3] = V.dBB[k]; HVT[4] = 0;
                        }
                    }


                    // Loops over the L×L Gauss points; the pair (i, j1) also indexes the per-point
                    // arrays such as dEFX, dETemp and the stress results.
                    for (i = 1; i <= L; i++)
                    {
                        for (j1 = 1; j1 <= L; j1++)
                        {
                            p = HE[i]; q = HE[j1];
                            // The negated point vector (S, T) is split against the direction (lI,
                            // mI) from dPolarV: EtN is its projection onto that direction and EtS
                            // is the perpendicular component.
                            if (V.bPolarSet | V.bConstEFlag)
                            {
                                S = -V.dEFX[i, j1, ie];
                                T = -V.dEFY[i, j1, ie];
                                lI = V.dPolarV[i, j1, 1, ie];
                                mI = V.dPolarV[i, j1, 2, ie];
                                EtN = S * lI + T * mI;
                                EtS = -(-S * mI + T * lI);
                            }
                            else
                            {
                                // Without a polar direction the vector itself serves as the
                                // direction, so EtN is its magnitude and EtS is zero.
                                lI = -V.dEFX[i, j1, ie];
                                mI = -V.dEFY[i, j1, ie];
                                EtN = Math.Pow(lI * lI + mI * mI, 0.5);
                                EtS = 0;
                            }

                            // Builds a unit vector from the direction, with the x component's sign
                            // flipped; a length below dSmall gives a zero vector and so no initial
                            // strain at all.
                            dotP = Math.Pow(lI * lI + mI * mI, 0.5);
                            if (Math.Abs(dotP) < V.dSmall) { mInHousei = 0; lInHousei = 0; }
                            else { lInHousei = -lI / dotP; mInHousei = mI / dotP; }

                            // Clips both components to ±dELimit.
                            if (EtN > V.dELimit) EtN = V.dELimit;
                            if (EtN < -V.dELimit) EtN = -V.dELimit;
                            if (EtS > V.dELimit) EtS = V.dELimit;
                            if (EtS < -V.dELimit) EtS = -V.dELimit;

                            //Plane stress & axisymmetric distortion
                            if (V.iCType == 0 | V.iCType == 2)
                            {
                                // Converts EtN and EtS into principal initial strains, EtU and EtV
                                // from the normal part and EtG from the shear part.
                                EtU = LM[2, 1] * EtN;
                                EtV = LM[2, 2] * EtN;
                                EtG = LM[1, 3] * EtS;
                            }
                            else if (V.iCType == 1)//Plane distortion
                            {
                                // Under plane distortion both normal terms gain ν·LM[2,1]·EtN.
                                EtU = (LM[2, 1] + V.dPP[k] * LM[2, 1]) * EtN;
                                EtV = (LM[2, 2] + V.dPP[k] * LM[2, 1]) * EtN;
                                EtG = LM[1, 3] * EtS;
                            }

                            //Initial Strain
                            if (V.iCType == 0 | V.iCType == 1)
                            {
                                // Rotates the principal strains into x-y components; for m = 1 and
                                // l = 0 this gives HPT = (EtU, EtV, EtG), and for l = 1 and m = 0
                                // it gives (EtV, EtU, −EtG).
                                HPT[1] = mInHousei * mInHousei * EtU + lInHousei * lInHousei * EtV - mInHousei * lInHousei * EtG;
                                HPT[2] = mInHousei * mInHousei * EtV + lInHousei * lInHousei * EtU + mInHousei * lInHousei * EtG;
                                HPT[3] = 2 * mInHousei * lInHousei * (EtU - EtV) + (mInHousei * mInHousei - lInHousei * lInHousei) * EtG;
                                HPT[4] = 0;
                            }
                            else if (V.iCType == 2)
                            {
                                HPT[1] = mInHousei * mInHousei * EtU + lInHousei * lInHousei * EtV - mInHousei * lInHousei * EtG;
                                HPT[2] = mInHousei * mInHousei * EtV + lInHousei * lInHousei * EtU + mInHousei * lInHousei * EtG;
                                // In the axisymmetric case the third slot is the hoop term and the
                                // shear term moves to the fourth, matching the layout of D2.
                                HPT[3] = EtU;
                                HPT[4] = 2 * mInHousei * lInHousei * (EtU - EtV) + (mInHousei * mInHousei - lInHousei * lInHousei) * EtG;
                            }


                            if (!V.bOrder2nd)
                            {
                                // Bilinear shape functions, which sum to 1 at any (p, q).
                                SN[1] = 0.25 * (1 - p) * (1 - q);
                                SN[2] = 0.25 * (1 + p) * (1 - q);
                                SN[3] = 0.25 * (1 + p) * (1 + q);
                                SN[4] = 0.25 * (1 - p) * (1 + q);

                            }
                            else
                            {
                                // 8-node shape functions with corner nodes 1–4 and mid-side nodes
                                // 5–8; at p = q = −1, SN[1] = −0.25·2·2·(−1) = 1 and all others
                                // are 0.
                                SN[1] = -0.25 * (1 - p) * (1 - q) * (p + q + 1);
                                SN[2] = 0.25 * (1 + p) * (1 - q) * (p - q - 1);
                                SN[3] = 0.25 * (1 + p) * (1 + q) * (p + q - 1);
                                SN[4] = -0.25 * (1 - p) * (1 + q) * (p - q + 1);
                                SN[5] = 0.5 * (1 - p * p) * (1 - q);
                                SN[6] = 0.5 * (1 - q * q) * (1 + p);
                                SN[7] = 0.5 * (1 - p * p) * (1 + q);
                                SN[8] = 0.5 * (1 - q * q) * (1 - p);
                            }


                            if (!V.bOrder2nd)
                            {
                                // pDE row 1 holds derivatives with respect to p, row 2 derivatives
                                // with respect to q.
                                pDE[1, 1] = -0.25 * (1 - q); pDE[1, 2] = 0.25 * (1 - q); pDE[1, 3] = 0.25 * (1 + q); pDE[1, 4] = -0.25 * (1 + q);
                                pDE[2, 1] = -0.25 * (1 - p); pDE[2, 2] = -0.25 * (1 + p); pDE[2, 3] = 0.25 * (1 + p); pDE[2, 4] = 0.25 * (1 - p);
                            }
                            else
                            {
                                pDE[1, 1] = 0.25 * (1 - q) * (2 * p + q); pDE[1, 2] = 0.25 * (1 - q) * (2 * p - q); pDE[1, 3] = 0.25 * (1 + q) * (2 * p + q); pDE[1, 4] = 0.25 * (1 + q) * (2 * p - q); pDE[1, 5] = -p * (1 - q);
                                pDE[1, 6] = 0.5 * (1 - q * q); pDE[1, 7] = -p * (1 + q); pDE[1, 8] = -0.5 * (1 - q * q);
                                pDE[2, 1] = 0.25 * (1 - p) * (p + 2 * q); pDE[2, 2] = -0.25 * (1 + p) * (p - 2 * q); pDE[2, 3] = 0.25 * (1 + p) * (p + 2 * q); pDE[2, 4] = -0.25 * (1 - p) * (p - 2 * q);
                                pDE[2, 5] = -0.5 * (1 - p * p);
                                pDE[2, 6] = -(1 + p) * q; pDE[2, 7] = 0.5 * (1 - p * p); pDE[2, 8] = -q * (1 - p);
                            }

                            // Accumulates the adjugate of the Jacobian [[dx/dp, dy/dp], [dx/dq,
                            // dy/dq]], which dividing by the determinant then turns into its
                            // inverse.
                            jTi[1, 1] = 0; jTi[1, 2] = 0;
                            jTi[2, 1] = 0; jTi[2, 2] = 0;

                            for (i1 = 1; i1 <= 4 * iOrder; i1++)
                            {
                                jTi[1, 1] = jTi[1, 1] + pDE[2, i1] * DE[i1];
                                jTi[1, 2] = jTi[1, 2] - pDE[1, i1] * DE[i1];
                                jTi[2, 1] = jTi[2, 1] - pDE[2, i1] * DN[i1];
                                jTi[2, 2] = jTi[2, 2] + pDE[1, i1] * DN[i1];
                            }
                            // areaj is the Jacobian determinant; it turns shape derivatives into
                            // x-y derivatives and is the area factor in the integration weights.
                            areaj = jTi[1, 1] * jTi[2, 2] - jTi[1, 2] * jTi[2, 1];
                            jTi[1, 1] = jTi[1, 1] / areaj; jTi[1, 2] = jTi[1, 2] / areaj;
                            jTi[2, 1] = jTi[2, 1] / areaj; jTi[2, 2] = jTi[2, 2] / areaj;


                            // DNx and DEe are the shape function derivatives with respect to x and
                            // y.
                            for (i1 = 1; i1 <= 4 * iOrder; i1++)
                            {
                                DNx[i1] = jTi[1, 1] * pDE[1, i1] + jTi[1, 2] * pDE[2, i1];
                                DEe[i1] = jTi[2, 1] * pDE[1, i1] + jTi[2, 2] * pDE[2, i1];
                            }

                            if (V.iCType == 0 | V.iCType == 1)
                            {
                                for (i1 = 1; i1 <= 4 * iOrder; i1++)
                                {
                                    // GE is the strain-displacement matrix; columns 1..4·iOrder
                                    // act on u displacements and the following 4·iOrder columns on
                                    // v displacements.
                                    GE[1, i1] = DNx[i1];
                                    GE[2, i1] = 0;
                                    GE[3, i1] = DEe[i1];
                                    GE[1, i1 + 4 * iOrder] = 0;
                                    GE[2, i1 + 4 * iOrder] = DEe[i1];
                                    GE[3, i1 + 4 * iOrder] = DNx[i1];

                                }
                            }
                            else if (V.iCType == 2)
                            {
                                // The radius at the Gauss point is interpolated from the node x
                                // coordinates.
                                radius = 0;
                                for (i1 = 1; i1 <= 4 * iOrder; i1++)
                                {
                                    radius += SN[i1] * DN[i1];
                                }
                                for (i1 = 1; i1 <= 4 * iOrder; i1++)
                                {
                                    GE[1, i1] = DNx[i1];
                                    GE[2, i1] = 0;
                                    // Hoop strain is u/r, so the u columns get N/r.
                                    GE[3, i1] = SN[i1] / radius;
                                    GE[4, i1] = DEe[i1];
                                    GE[1, i1 + 4 * iOrder] = 0;
                                    GE[2, i1 + 4 * iOrder] = DEe[i1];
                                    GE[3, i1 + 4 * iOrder] = 0;
                                    GE[4, i1 + 4 * iOrder] = DNx[i1];
                                }
                            }

                            // Temperature change at this point, forced to zero when heat is off.
                            S = (V.dETemp[i, j1, ie] - V.dETemp0[i, j1, ie]) * temp;

                            // Any nonzero iNCase recovers stresses from the displacements; only
                            // iNCase 0 builds the element matrices.
                            if (V.iNCase != 0)
                            {
                                #region V.iNCase<>0
                                for (i1 = 1; i1 <= 4 * iOrder; i1++)
                                {
                                    // Global displacement dTU1 stores node n's u at 2n−1 and v at
                                    // 2n.
                                    n = V.iINode[i1, ie]; EUL[i1] = V.dTU1[2 * n - 1]; EVL[i1] = V.dTU1[2 * n];

                                }
                                // Point strains are reset before they are summed over the nodes.
                                V.dEX[i, j1, ie] = 0; V.dEY[i, j1, ie] = 0; V.dEtheta[i, j1, ie] = 0; V.dGXY[i, j1, ie] = 0;
                                if (V.iCType == 0)
                                {
                                    for (i1 = 1; i1 <= 4 * iOrder; i1++)
                                    {
                                        V.dEX[i, j1, ie] = V.dEX[i, j1, ie] + GE[1, i1] * EUL[i1];
                                        V.dEY[i, j1, ie] = V.dEY[i, j1, ie] + GE[2, i1 + 4 * iOrder] * EVL[i1];
                                        V.dGXY[i, j1, ie] = V.dGXY[i, j1, ie] + GE[3, i1] * EUL[i1] + GE[3, i1 + 4 * iOrder] * EVL[i1];

                                    }
                                    // Stress equals D2 times the mechanical strain, which is the
                                    // total strain minus the thermal part HVT·S and the initial
                                    // part HPT.
                                    V.dSX[i, j1, ie] = D2[1, 1] * (V.dEX[i, j1, ie] - (HVT[1] * S + HPT[1])) + D2[1, 2] * (V.dEY[i, j1, ie] - (HVT[2] * S + HPT[2]));
                                    V.dSY[i, j1, ie] = D2[2, 1] * (V.dEX[i, j1, ie] - (HVT[1] * S + HPT[1])) + D2[2, 2] * (V.dEY[i, j1, ie] - (HVT[2] * S + HPT[2]));
                                    V.dTXY[i, j1, ie] = D2[3, 3] * (V.dGXY[i, j1, ie] - HPT[3]);
                                    // Plane stress also yields an out-of-plane strain dEZ from the
                                    // in-plane stresses, the thermal term and the initial strains.
                                    V.dEZ[i, j1, ie] = D * (V.dSX[i, j1, ie] + V.dSY[i, j1, ie]) - V.dEX[i, j1, ie] - V.dEY[i, j1, ie] + 3 * V.dBB[k] * S + V.dPP[k] * EtU + HPT[1] + HPT[2];
                                }
                                else if (V.iCType == 1)
                                {
                                    for (i1 = 1; i1 <= 4 * iOrder; i1++)
                                    {
                                        V.dEX[i, j1, ie] = V.dEX[i, j1, ie] + GE[1, i1] * EUL[i1];
                                        V.dEY[i, j1, ie] = V.dEY[i, j1, ie] + GE[2, i1 + 4 * iOrder] * EVL[i1];
                                        V.dGXY[i, j1, ie] = V.dGXY[i, j1, ie] + GE[3, i1] * EUL[i1] + GE[3, i1 + 4 * iOrder] * EVL[i1];

                                    }
                                    V.dSX[i, j1, ie] = D2[1, 1] * (V.dEX[i, j1, ie] - (HVT[1] * S + HPT[1])) + D2[1, 2] * (V.dEY[i, j1, ie] - (HVT[2] * S + HPT[2]));
                                    V.dSY[i, j1, ie] = D2[2, 1] * (V.dEX[i, j1, ie] - (HVT[1] * S + HPT[1])) + D2[2, 2] * (V.dEY[i, j1, ie] - (HVT[2] * S + HPT[2]));
                                    V.dTXY[i, j1, ie] = D2[3, 3] * (V.dGXY[i, j1, ie] - HPT[3]);
                                    // Plane distortion instead yields an out-of-plane stress dSZ.
                                    V.dSZ[i, j1, ie] = 1 / D * (V.dEX[i, j1, ie] + V.dEY[i, j1, ie]) - V.dSX[i, j1, ie] - V.dSY[i, j1, ie] - 1 / D * 3 * V.dBB[k] * S - 1 / D * (V.dPP[k] * EtU + HPT[1] + HPT[2]);
                                }
                                else if (V.iCType == 2)
                                {
                                    for (i1 = 1; i1 <= 4 * iOrder; i1++)
                                    {
                                        V.dEX[i, j1, ie] = V.dEX[i, j1, ie] + GE[1, i1] * EUL[i1];
                                        V.dEY[i, j1, ie] = V.dEY[i, j1, ie] + GE[2, i1 + 4 * iOrder] * EVL[i1];
                                        V.dEtheta[i, j1, ie] = V.dEtheta[i, j1, ie] + GE[3, i1] * EUL[i1];
                                        V.dGXY[i, j1, ie] = V.dGXY[i, j1, ie] + GE[4, i1] * EUL[i1] + GE[4, i1 + 4 * iOrder] * EVL[i1];

                                    }
                                    // Axisymmetric stresses use the full 4×4 D2, coupling x, y and
                                    // hoop strains; the hoop stress goes to dStheta.
                                    V.dSX[i, j1, ie] = D2[1, 1] * (V.dEX[i, j1, ie] - (HVT[1] * S + HPT[1])) + D2[1, 2] * (V.dEY[i, j1, ie] - (HVT[2] * S + HPT[2])) + D2[1, 3] * (V.dEtheta[i, j1, ie] - (HVT[3] * S + HPT[3]));
                                    V.dSY[i, j1, ie] = D2[2, 1] * (V.dEX[i, j1, ie] - (HVT[1] * S + HPT[1])) + D2[2, 2] * (V.dEY[i, j1, ie] - (HVT[2] * S + HPT[2])) + D2[2, 3] * (V.dEtheta[i, j1, ie] - (HVT[3] * S + HPT[3]));
                                    V.dStheta[i, j1, ie] = D2[3, 1] * (V.dEX[i, j1, ie] - (HVT[1] * S + HPT[1])) + D2[3, 2] * (V.dEY[i, j1, ie] - (HVT[2] * S + HPT[2])) + D2[3, 3] * (V.dEtheta[i, j1, ie] - (HVT[3] * S + HPT[3]));
                                    V.dTXY[i, j1, ie] = D2[4, 4] * (V.dGXY[i, j1, ie] - HPT[4]);
                                }
                                #endregion
                            }
                            else
                            {
                                #region V.iNCase=0
                                if (V.iCType == 0 | V.iCType == 1)
                                {
                                    // ET = thickness·D2·GE, the integrand factor for plane
                                    // elements.
                                    for (i1 = 1; i1 <= 3; i1++)
                                    {
                                        for (ii = 1; ii <= 8 * iOrder; ii++)
                                        {
                                            EX = 0;
                                            for (kk = 1; kk <= 3; kk++)
                                            {
                                                EX = EX + V.dHH[k] * D2[i1, kk] * GE[kk, ii];


                                            }
                                            ET[i1, ii] = EX;
                                        }
                                    }
                                }
                                else if (V.iCType == 2)
                                {
                                    for (i1 = 1; i1 <= 4; i1++)
                                    {
                                        for (ii = 1; ii <= 8 * iOrder; ii++)
                                        {
                                            EX = 0;
                                            for (kk = 1; kk <= 4; kk++)
                                            {
                                                // For axisymmetric elements the thickness is
                                                // replaced by the circumference 2πr at the Gauss
                                                // point.
                                                EX = EX + 2 * Math.PI * radius * D2[i1, kk] * GE[kk, ii];

                                            }
                                            ET[i1, ii] = EX;
                                        }
                                    }
                                }

                                // Adds GEᵀ·ET times both Gauss weights and areaj into pEK; in the
                                // plane cases row 4 of GE and ET stays zero, so summing kk up to 4
                                // adds nothing extra.
                                for (i1 = 1; i1 <= 8 * iOrder; i1++)
                                {
                                    for (ii = 1; ii <= 8 * iOrder; ii++)
                                    {
                                        EX = 0;
                                        for (kk = 1; kk <= 4; kk++)
                                        {
                                            EX = EX + GE[kk, i1] * ET[kk, ii];
                                        }
                                        pEK[i1, ii] = pEK[i1, ii] + EX * Gua[i] * Gua[j1] * areaj;
                                    }
                                }
                                // Point mass factor: density dMM times the weights and areaj, then
                                // times thickness or 2πr.
                                EX = V.dMM[k] * Gua[i] * Gua[j1] * areaj;
                                if (V.iCType == 0 | V.iCType == 1) EX = EX * V.dHH[k];
                                else if (V.iCType == 2) EX = EX * 2 * Math.PI * radius;

                                for (i1 = 1; i1 <= 4 * iOrder; i1++)
                                {
                                    lNodal = i1; mNodal = i1 + 4 * iOrder;
                                    for (ii = 1; ii <= 4 * iOrder; ii++)
                                    {
                                        l2 = ii; m1 = ii + 4 * iOrder;
                                        // Consistent mass N_i·N_j·EX is placed into the u-u and
                                        // v-v blocks, with no u-v coupling.
                                        PAL[lNodal, l2] = PAL[lNodal, l2] + SN[i1] * SN[ii] * EX;
                                        PAL[mNodal, m1] = PAL[mNodal, m1] + SN[i1] * SN[ii] * EX;
                                    }
                                }
                                #endregion

                            }
                        }
                    }

                    // Assembly runs only when iNCase is not 1, matching the clearing step at the
                    // top.
                    if (V.iNCase != 1)
                    {
                        #region V.iNCase <>1
                        for (i1 = 1; i1 <= 4 * iOrder; i1++)
                        {
                            // Maps local degrees of freedom to global ones, with u blocks first
                            // and then v blocks, mirroring the GE column layout.
                            NNode[i1] = 2 * V.iINode[i1, ie] - 1;
                            NNode[i1 + 4 * iOrder] = 2 * V.iINode[i1, ie];
                        }

                        for (i1 = 1; i1 <= 4 * iOrder * 2; i1++)
                        {
                            M = NNode[i1];
                            for (j1 = 1; j1 <= 4 * iOrder * 2; j1++)
                            {
                                n = NNode[j1];
                                // Only the upper triangle is stored; column iy = n − M + 1 counts
                                // from the diagonal, so iMband must be at least the largest such
                                // offset.
                                if (M <= n)
                                {
                                    // For example, u of node 5 (M = 9) paired with v of node 7 (n
                                    // = 14) lands at dTK0[9, 6].
                                    iy = n - M + 1; V.dTK0[M, iy] = V.dTK0[M, iy] + pEK[i1, j1];
                                    V.dMMd[M, iy] = V.dMMd[M, iy] + PAL[i1, j1];
                                }
                            }
                        }
                        #endregion

                    }
                }
                // Every element has been processed.
                return false;
            }
            catch
            {
                // Any exception is reported only as the true result, with no detail kept.
                return true;
            }
        }
    }
}
