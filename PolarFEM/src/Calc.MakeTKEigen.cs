/*
 * Builds the stiffness and mass matrices of 4-node or 8-node quadrilaterals, one element at a
 * time, for plane stress, plane strain or axisymmetric analysis, and adds them into the shared
 * banded arrays V.dTK and V.dMMd. When V.iNCase is not 0, it instead works out strains and
 * stresses at each Gauss point from the displacements in V.dTU. At every Gauss point, the
 * element's node coordinates feed the shape functions, a Jacobian and a strain-displacement
 * matrix, which then feed either the element matrices or the stress output. The global arrays are
 * cleared first unless V.iNCase is 1, and at the end the stiffness can optionally be shifted by a
 * multiple of the mass. The method returns false when it completes and true when the stop flag
 * ends it early or an exception is caught.
 */
using static System.Math;
using System;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class Calc : V
    {
        /// <summary>
        /// All arrays are used from index 1 and slot 0 is left unused. The sizes 9 and 17 fit the
        /// largest case of 8 nodes and 16 degrees of freedom.
        /// </summary>
        public Boolean bMakeTKEigen()
        {
            int a, b, c, d, e, f, g, h, i, j, k, l;
            double m = 0, n = 0, o = 0;
            double p, q, r, s = 0, t, u;
            int v, w, x, y;
            double z, aa, ab, ac;
            double ad = 0, ae = 0;
            // af maps each of the element's local degrees of freedom to its global equation
            // number.
            int[] af = new int[17];
            double[] ag = new double[9], ah = new double[9];
            double[,] ai = new double[3, 9];
            double[] aj = new double[9], ak = new double[9];
            // al is the strain-displacement matrix at one Gauss point: rows are strain components,
            // columns 1..4e are the nodes' x displacements and columns 4e+1..8e their y
            // displacements.
            double[,] al = new double[5, 17];
            // am and av are the element stiffness and mass matrices; they are summed over the
            // Gauss points and cleared for each element.
            double[,] am = new double[17, 17];
            double[] an = new double[9];
            double[,] ao = new double[5, 17];
            double[] ap = new double[4], aq = new double[4];
            double[] ar = new double[9], @as = new double[9];
            // at is the elasticity matrix: 3 by 3 for the plane cases and 4 by 4 for the
            // axisymmetric case.
            double[,] at = new double[5, 5];
            // au first holds the adjugate of the Jacobian and, after dividing by its determinant,
            // the inverse Jacobian.
            double[,] au = new double[3, 3];
            double[,] av = new double[17, 17];

            try
            {
                // e is 1 for 4-node and 2 for 8-node elements, giving 4e nodes and 8e degrees of
                // freedom, and l is the number of Gauss points per direction. ap and aq hold
                // Gauss-Legendre points and weights: either ±1/√3 with weight 1, or ±√15/5 and 0
                // with weights 5/9, 8/9 and 5/9.
                if (V.bOrder2nd == false)
                {
                    e = 1;
                    l = 2;

                    ap[1] = -1 / Pow(3, 0.5);
                    ap[2] = 1 / Pow(3, 0.5);
                    ap[3] = 0;

                    aq[1] = 1;
                    aq[2] = 1;
                    aq[3] = 1;
                }
                else
                {
                    e = 2;
                    l = 3;

                    ap[1] = -Pow(15, 0.5) / 5;
                    ap[2] = 0;
                    ap[3] = Pow(15, 0.5) / 5;

                    aq[1] = (double)5 / 9;
                    aq[2] = (double)8 / 9;
                    aq[3] = (double)5 / 9;
                }

                // The global arrays are cleared only when they will be assembled. With V.iNCase 1
                // the pass only recovers strains and stresses, so the stored stiffness and mass
                // are kept.
                if (V.iNCase != 1)
                {
                    for (a = 1; a <= V.iNsize; a++)
                    {
                        for (b = 1; b <= V.iMband; b++)
                        {
                            V.dTK[a, b] = 0;
                            V.dMMd[a, b] = 0;
                        }
                    }
                }

                for (c = 1; c <= V.iNE; c++)
                {
                    // Only the assembly pass (V.iNCase 0) can be interrupted. DoEvents lets the UI
                    // handle pending messages before true is returned, which leaves V.dTK and
                    // V.dMMd partly assembled.
                    if (V.iNCase == 0 && V.bStopFlag == true)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        return true; ;
                    }

                    // Only the 8e by 8e part used by this element order is cleared.
                    for (a = 1; a <= 8 * e; a++)
                    {
                        for (b = 1; b <= 8 * e; b++)
                        {
                            am[a, b] = 0;
                            av[a, b] = 0; ;
                        }
                    }


                    // k is the material number of element c. The formulas below treat V.dEE[k] as
                    // Young's modulus E and V.dPP[k] as Poisson's ratio ν.
                    k = V.iMatM[c];

                    // u = (1−2ν)/E is used only in stress recovery; for example, E = 200 and ν =
                    // 0.25 give u = 0.0025.
                    u = (1 - 2 * V.dPP[k]) / V.dEE[k];

                    if (V.iCType == 0)
                    {
                        // Plane stress: m = E/(1−ν²), n = νm and o is the shear modulus
                        // E/(2(1+ν)). For example, E = 1 and ν = 0.25 give m ≈ 1.0667, n ≈ 0.2667
                        // and o = 0.4.
                        m = V.dEE[k] / (1 - V.dPP[k] * V.dPP[k]);
                        n = V.dPP[k] * m;
                        o = V.dEE[k] / (2 * (1 + V.dPP[k]));
                    }
                    else
                    {
                        if (V.iCType == 1 || V.iCType == 2)
                        {
                            // Plane strain and axisymmetric: m = E(1−ν)/((1+ν)(1−2ν)) and n =
                            // Eν/((1+ν)(1−2ν)). For E = 1 and ν = 0.25 this gives m = 1.2 and n =
                            // 0.4, and both grow without bound as ν nears 0.5.
                            m = V.dEE[k] * (1 - V.dPP[k]) / (1 + V.dPP[k]) / (1 - 2 * V.dPP[k]);
                            n = V.dEE[k] * V.dPP[k] / (1 + V.dPP[k]) / (1 - 2 * V.dPP[k]);
                            o = V.dEE[k] / (2 * (1 + V.dPP[k]));
                        }
                    }

                    // In the 3 by 3 matrix, row 3 pairs shear stress with engineering shear
                    // strain. In the 4 by 4 matrix, row 3 is the hoop direction, coupled to both
                    // in-plane normal strains through n, and row 4 is shear.
                    if (V.iCType == 0 || V.iCType == 1)
                    {
                        at[1, 1] = m;
                        at[1, 2] = n;
                        at[1, 3] = 0;
                        at[2, 1] = n;
                        at[2, 2] = m;
                        at[2, 3] = 0;
                        at[3, 1] = 0;
                        at[3, 2] = 0;
                        at[3, 3] = o;
                    }
                    else
                    {
                        if (V.iCType == 2)
                        {
                            at[1, 1] = m;
                            at[1, 2] = n;
                            at[1, 3] = n;
                            at[1, 4] = 0;
                            at[2, 1] = n;
                            at[2, 2] = m;
                            at[2, 3] = n;
                            at[2, 4] = 0;
                            at[3, 1] = n;
                            at[3, 2] = n;
                            at[3, 3] = m;
                            at[3, 4] = 0;
                            at[4, 1] = 0;
                            at[4, 2] = 0;
                            at[4, 3] = 0;
                            at[4, 4] = o;
                        }
                    }

                    // ag and ah collect the node coordinates in the order given by V.iINode. That
                    // order must match the shape functions: corners at (−1,−1), (1,−1), (1,1),
                    // (−1,1), then mid-sides at (0,−1), (1,0), (0,1), (−1,0).
                    for (a = 1; a <= 4 * e; a++)
                    {
                        b = V.iINode[a, c];
                        ag[a] = V.dXX[b];
                        ah[a] = V.dYY[b];
                    }

                    // Over this element's Gauss points, z sums the mass of one direction and aa
                    // sums the unscaled lumped diagonals of that direction; both are used in the
                    // lumped scaling below.
                    z = 0;
                    aa = 0;

                    // These loops cover the tensor-product Gauss points (p, q) of the reference
                    // square, each with weight aq[f]·aq[g].
                    for (f = 1; f <= l; f++)
                    {
                        for (g = 1; g <= l; g++)
                        {
                            p = ap[f];
                            q = ap[g];

                            // an holds the shape-function values at (p, q), bilinear for 4 nodes
                            // and serendipity for 8 nodes; each equals 1 at its own node and 0 at
                            // the others.
                            if (V.bOrder2nd == false)
                            {
                                an[1] = 0.25 * (1 - p) * (1 - q);
                                an[2] = 0.25 * (1 + p) * (1 - q);
                                an[3] = 0.25 * (1 + p) * (1 + q);
                                an[4] = 0.25 * (1 - p) * (1 + q);
                            }
                            else
                            {
                                an[1] = -0.25 * (1 - p) * (1 - q) * (p + q + 1);
                                an[2] = 0.25 * (1 + p) * (1 - q) * (p - q - 1);
                                an[3] = 0.25 * (1 + p) * (1 + q) * (p + q - 1);
                                an[4] = -0.25 * (1 - p) * (1 + q) * (p - q + 1);
                                an[5] = 0.5 * (1 - p * p) * (1 - q);
                                an[6] = 0.5 * (1 - q * q) * (1 + p);
                                an[7] = 0.5 * (1 - p * p) * (1 + q);
                                an[8] = 0.5 * (1 - q * q) * (1 - p);
                            }

                            // ai[1, a] is the derivative of an[a] with respect to p, and ai[2, a]
                            // is its derivative with respect to q.
                            if (V.bOrder2nd == false)
                            {
                                ai[1, 1] = -0.25 * (1 - q);
                                ai[1, 2] = 0.25 * (1 - q);
                                ai[1, 3] = 0.25 * (1 + q);
                                ai[1, 4] = -0.25 * (1 + q);
                                ai[2, 1] = -0.25 * (1 - p);
                                ai[2, 2] = -0.25 * (1 + p);
                                ai[2, 3] = 0.25 * (1 + p);
                                ai[2, 4] = 0.25 * (1 - p);
                            }
                            else
                            {
                                ai[1, 1] = 0.25 * (1 - q) * (2 * p + q);
                                ai[1, 2] = 0.25 * (1 - q) * (2 * p - q);
                                ai[1, 3] = 0.25 * (1 + q) * (2 * p + q);
                                ai[1, 4] = 0.25 * (1 + q) * (2 * p - q);
                                ai[1, 5] = -p * (1 - q);
                                ai[1, 6] = 0.5 * (1 - q * q);
                                ai[1, 7] = -p * (1 + q);
                                ai[1, 8] = -0.5 * (1 - q * q);
                                ai[2, 1] = 0.25 * (1 - p) * (p + 2 * q);
                                ai[2, 2] = -0.25 * (1 + p) * (p - 2 * q);
                                ai[2, 3] = 0.25 * (1 + p) * (p + 2 * q);
                                ai[2, 4] = -0.25 * (1 - p) * (p - 2 * q);
                                ai[2, 5] = -0.5 * (1 - p * p);
                                ai[2, 6] = -(1 + p) * q;
                                ai[2, 7] = 0.5 * (1 - p * p);
                                ai[2, 8] = -q * (1 - p);
                            }

                            // au is filled as the adjugate of the Jacobian [dx/dp, dy/dp; dx/dq,
                            // dy/dq]: au[1,1] = dy/dq, au[1,2] = −dy/dp, au[2,1] = −dx/dq and
                            // au[2,2] = dx/dp.
                            au[1, 1] = 0;
                            au[1, 2] = 0;
                            au[2, 1] = 0;
                            au[2, 2] = 0;

                            for (a = 1; a <= 4 * e; a++)
                            {
                                au[1, 1] = au[1, 1] + ai[2, a] * ah[a];
                                au[1, 2] = au[1, 2] - ai[1, a] * ah[a];
                                au[2, 1] = au[2, 1] - ai[2, a] * ag[a];
                                au[2, 2] = au[2, 2] + ai[1, a] * ag[a];
                            }

                            // r is the Jacobian determinant, the area scale from the reference
                            // square to the real element. For an axis-aligned 2 by 4 rectangle it
                            // is 2 (area 8 over reference area 4). r is also the area weight in
                            // the integrals below.
                            r = au[1, 1] * au[2, 2] - au[1, 2] * au[2, 1];

                            au[1, 1] = au[1, 1] / r;
                            au[1, 2] = au[1, 2] / r;
                            au[2, 1] = au[2, 1] / r;
                            au[2, 2] = au[2, 2] / r;

                            // aj and ak are the derivatives of each shape function with respect to
                            // x and y, found by applying the inverse Jacobian to the p and q
                            // derivatives.
                            for (a = 1; a <= 4 * e; a++)
                            {
                                aj[a] = au[1, 1] * ai[1, a] + au[1, 2] * ai[2, a];
                                ak[a] = au[2, 1] * ai[1, a] + au[2, 2] * ai[2, a];
                            }

                            // The plane rows give εx = Σ aj·ux, εy = Σ ak·uy and γxy = Σ (ak·ux +
                            // aj·uy). Row 4 of al is never written in the plane cases, so it stays
                            // zero from allocation, which the 4-row sums below rely on.
                            if (V.iCType == 0 || V.iCType == 1)
                            {
                                for (a = 1; a <= 4 * e; a++)
                                {
                                    al[1, a] = aj[a];
                                    al[2, a] = 0;
                                    al[3, a] = ak[a];
                                    al[1, a + 4 * e] = 0;
                                    al[2, a + 4 * e] = ak[a];
                                    al[3, a + 4 * e] = aj[a];
                                }
                            }
                            else
                            {
                                if (V.iCType == 2)
                                {
                                    // s is the radius at the Gauss point, i.e. x interpolated by
                                    // the shape functions. The hoop-strain row an[a]/s gives εθ =
                                    // ux/s.
                                    s = 0;

                                    for (a = 1; a <= 4 * e; a++)
                                    {
                                        s = s + an[a] * ag[a];
                                    }

                                    for (a = 1; a <= 4 * e; a++)
                                    {
                                        al[1, a] = aj[a];
                                        al[2, a] = 0;
                                        al[3, a] = an[a] / s;
                                        al[4, a] = ak[a];
                                        al[1, a + 4 * e] = 0;
                                        al[2, a + 4 * e] = ak[a];
                                        al[3, a + 4 * e] = 0;
                                        al[4, a + 4 * e] = aj[a];
                                    }
                                }
                            }

                            // Any V.iNCase other than 0 takes the stress-recovery path; stiffness
                            // and mass contributions are built only for V.iNCase 0.
                            if (V.iNCase != 0)
                            {
                                // Displacements in V.dTU are interleaved per node: x of node b
                                // sits at 2b−1 and y at 2b, the same numbering af uses.
                                for (a = 1; a <= 4 * e; a++)
                                {
                                    b = V.iINode[a, c];
                                    ar[a] = V.dTU[2 * b - 1];
                                    @as[a] = V.dTU[2 * b];
                                }

                                // Results are stored per Gauss point (f, g) of element c, so these
                                // arrays need room for l by l by V.iNE entries from index 1.
                                V.dEX[f, g, c] = 0;
                                V.dEY[f, g, c] = 0;
                                V.dEtheta[f, g, c] = 0;
                                V.dGXY[f, g, c] = 0;

                                if (V.iCType == 0)
                                {
                                    for (a = 1; a <= 4 * e; a++)
                                    {
                                        V.dEX[f, g, c] = V.dEX[f, g, c] + al[1, a] * ar[a];
                                        V.dEY[f, g, c] = V.dEY[f, g, c] + al[2, a + 4 * e] * @as[a];
                                        V.dGXY[f, g, c] = V.dGXY[f, g, c] + al[3, a] * ar[a] + al[3, a + 4 * e] * @as[a];
                                    }

                                    V.dSX[f, g, c] = at[1, 1] * V.dEX[f, g, c] + at[1, 2] * V.dEY[f, g, c];
                                    V.dSY[f, g, c] = at[2, 1] * V.dEX[f, g, c] + at[2, 2] * V.dEY[f, g, c];
                                    V.dTXY[f, g, c] = at[3, 3] * V.dGXY[f, g, c];
                                    // εz = u(σx+σy) − εx − εy simplifies, given the plane-stress
                                    // relation, to −ν(σx+σy)/E.
                                    V.dEZ[f, g, c] = u * (V.dSX[f, g, c] + V.dSY[f, g, c]) - V.dEX[f, g, c] - V.dEY[f, g, c];
                                }
                                else
                                {
                                    if (V.iCType == 1)
                                    {
                                        for (a = 1; a <= 4 * e; a++)
                                        {
                                            V.dEX[f, g, c] = V.dEX[f, g, c] + al[1, a] * ar[a];
                                            V.dEY[f, g, c] = V.dEY[f, g, c] + al[2, a + 4 * e] * @as[a];
                                            V.dGXY[f, g, c] = V.dGXY[f, g, c] + al[3, a] * ar[a] + al[3, a + 4 * e] * @as[a];
                                        }

                                        V.dSX[f, g, c] = at[1, 1] * V.dEX[f, g, c] + at[1, 2] * V.dEY[f, g, c];
                                        V.dSY[f, g, c] = at[2, 1] * V.dEX[f, g, c] + at[2, 2] * V.dEY[f, g, c];
                                        V.dTXY[f, g, c] = at[3, 3] * V.dGXY[f, g, c];
                                        // σz = (εx+εy)/u − σx − σy simplifies, given the
                                        // plane-strain relation, to ν(σx+σy).
                                        V.dSZ[f, g, c] = (1 / u) * (V.dEX[f, g, c] + V.dEY[f, g, c]) - V.dSX[f, g, c] - V.dSY[f, g, c];
                                    }
                                    else
                                    {
                                        // The axisymmetric case adds hoop strain from row 3 (x
                                        // displacement only) and hoop stress from row 3 of at, and
                                        // shear moves to row 4.
                                        if (V.iCType == 2)
                                        {
                                            for (a = 1; a <= 4 * e; a++)
                                            {
                                                V.dEX[f, g, c] = V.dEX[f, g, c] + al[1, a] * ar[a];
                                                V.dEY[f, g, c] = V.dEY[f, g, c] + al[2, a + 4 * e] * @as[a];
                                                V.dEtheta[f, g, c] = V.dEtheta[f, g, c] + al[3, a] * ar[a];
                                                V.dGXY[f, g, c] = V.dGXY[f, g, c] + al[4, a] * ar[a] + al[4, a + 4 * e] * @as[a];
                                            }

                                            V.dSX[f, g, c] = at[1, 1] * V.dEX[f, g, c] + at[1, 2] * V.dEY[f, g, c] + at[1, 3] * V.dEtheta[f, g, c];
                                            V.dSY[f, g, c] = at[2, 1] * V.dEX[f, g, c] + at[2, 2] * V.dEY[f, g, c] + at[2, 3] * V.dEtheta[f, g, c];
                                            V.dStheta[f, g, c] = at[3, 1] * V.dEX[f, g, c] + at[3, 2] * V.dEY[f, g, c] + at[3, 3] * V.dEtheta[f, g, c];
                                            V.dTXY[f, g, c] = at[4, 4] * V.dGXY[f, g, c];
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // ao is D·B scaled by V.dHH[k] in the plane cases, or by 2πs (the
                                // circumference at the Gauss point) in the axisymmetric case.
                                if (V.iCType == 0 || V.iCType == 1)
                                {
                                    for (a = 1; a <= 3; a++)
                                    {
                                        for (b = 1; b <= 8 * e; b++)
                                        {
                                            t = 0;

                                            for (d = 1; d <= 3; d++)
                                            {
                                                t = t + V.dHH[k] * at[a, d] * al[d, b];
                                            }

                                            ao[a, b] = t;
                                        }
                                    }
                                }
                                else
                                {
                                    if (V.iCType == 2)
                                    {
                                        for (a = 1; a <= 4; a++)
                                        {
                                            for (b = 1; b <= 8 * e; b++)
                                            {
                                                t = 0;

                                                for (d = 1; d <= 4; d++)
                                                {
                                                    t = t + 2 * Pi * s * at[a, d] * al[d, b];
                                                }

                                                ao[a, b] = t;
                                            }
                                        }
                                    }
                                }

                                // am gains Bᵀ·ao·weights·r at each Gauss point. The d loop runs to
                                // 4 in both cases because row 4 is zero in the plane cases.
                                for (a = 1; a <= 8 * e; a++)
                                {
                                    for (b = 1; b <= 8 * e; b++)
                                    {
                                        t = 0;

                                        for (d = 1; d <= 4; d++)
                                        {
                                            t = t + al[d, a] * ao[d, b];
                                        }

                                        am[a, b] = am[a, b] + t * aq[f] * aq[g] * r;
                                    }
                                }

                                // t is this Gauss point's share of the element mass: V.dMM[k]
                                // times the weights, r, and then V.dHH[k] or 2πs.
                                t = V.dMM[k] * aq[f] * aq[g] * r;

                                if (V.iCType == 0 || V.iCType == 1)
                                {
                                    t = t * V.dHH[k];
                                }
                                else
                                {
                                    if (V.iCType == 2)
                                    {
                                        t = t * 2 * Pi * s;
                                    }
                                }

                                // For lumped mass only the diagonal terms t·N_a² are kept, the
                                // same in the x and y blocks. The later scaling makes each
                                // direction's diagonals add up to z. For a 4-node element Σ N_a²
                                // is below 1 at these points, so aa < z and the factor ac = z/aa
                                // is above 1.
                                if (V.bLumped == true)
                                {
                                    z = z + t;

                                    for (a = 1; a <= 4 * e; a++)
                                    {
                                        v = a;
                                        x = a + 4 * e;

                                        ab = t * an[a] * an[a];

                                        av[v, v] = av[v, v] + ab;
                                        av[x, x] = av[x, x] + ab;

                                        aa = aa + ab;
                                    }
                                }
                                else
                                {
                                    // For consistent mass, t·N_a·N_b goes into both the x-x and
                                    // y-y blocks, with no coupling between the directions.
                                    for (a = 1; a <= 4 * e; a++)
                                    {
                                        v = a;
                                        x = a + 4 * e;

                                        for (b = 1; b <= 4 * e; b++)
                                        {
                                            w = b;
                                            y = b + 4 * e;

                                            ab = t * an[a] * an[b];

                                            av[v, w] = av[v, w] + ab;
                                            av[x, y] = av[x, y] + ab;
                                        }
                                    }
                                }

                            }
                        }
                    }

                    if (V.iNCase != 1)
                    {
                        if (V.bLumped == true)
                        {
                            // If the element mass z is below V.dSmall, its lumped diagonals are
                            // set to zero instead of dividing by aa.
                            if (z < V.dSmall)
                            {
                                ac = 0;
                            }
                            else
                            {
                                ac = z / aa;
                            }
                            for (a = 1; a <= 4 * e; a++)
                            {
                                v = a;
                                x = a + 4 * e;
                                av[v, v] = av[v, v] * ac;
                                av[x, x] = av[x, x] * ac;
                            }
                        }

                        // Local degree a (x of local node a) maps to global equation 2n−1, and
                        // a+4e (y of that node) maps to 2n, where n is the global node number.
                        for (a = 1; a <= 4 * e; a++)
                        {
                            af[a] = 2 * V.iINode[a, c] - 1;
                            af[a + 4 * e] = 2 * V.iINode[a, c];
                        }

                        // Only the upper triangle is stored, in band form: global entry (h, i)
                        // with h ≤ i goes to column i−h+1, so column 1 is the diagonal. For h = 3
                        // and i = 6, j = 4; V.iMband must be at least the largest such j.
                        for (a = 1; a <= 8 * e; a++)
                        {
                            h = af[a];

                            for (b = 1; b <= 8 * e; b++)
                            {
                                i = af[b];

                                if (h <= i)
                                {
                                    j = i - h + 1;
                                    V.dTK[h, j] = V.dTK[h, j] + am[a, b];
                                }
                            }
                        }

                        for (a = 1; a <= 8 * e; a++)
                        {
                            h = af[a];

                            // Lumped mass is diagonal, so only column 1 of V.dMMd receives values.
                            if (V.bLumped == true)
                            {
                                V.dMMd[h, 1] = V.dMMd[h, 1] + av[a, a];
                            }
                            else
                            {
                                for (b = 1; b <= 8 * e; b++)
                                {
                                    i = af[b];

                                    if (h <= i)
                                    {
                                        j = i - h + 1;
                                        V.dMMd[h, j] = V.dMMd[h, j] + av[a, b];
                                    }
                                }
                            }
                        }
                    }
                }

                // This optional shift adds V.dSingular times the mass to the stiffness, after
                // scaling V.dSingular by the ratio of their sizes, measured as sums of absolute
                // values. Off-diagonal band entries count twice because each stands for two
                // symmetric entries; with lumped mass, only column 1 of V.dMMd is summed.
                if (V.bSingular == true)
                {
                    for (a = 1; a <= V.iNsize; a++)
                    {
                        if (V.bLumped == true)
                        {
                            ad = ad + Abs(V.dMMd[a, 1]);

                            for (b = 1; b <= V.iMband; b++)
                            {
                                if (b == 1)
                                {
                                    ae = ae + Abs(V.dTK[a, b]);
                                }
                                else
                                {
                                    ae = ae + 2 * Abs(V.dTK[a, b]);
                                }
                            }
                        }
                        else
                        {
                            for (b = 1; b <= V.iMband; b++)
                            {
                                if (b == 1)
                                {
                                    ad = ad + Abs(V.dMMd[a, b]);
                                    ae = ae + Abs(V.dTK[a, b]);
                                }
                                else
                                {
                                    ad = ad + 2 * Abs(V.dMMd[a, b]);
                                    ae = ae + 2 * Abs(V.dTK[a, b]);
                                }
                            }
                        }
                    }

                    // The scaled value is written back to V.dSingular, replacing the relative
                    // factor it held. For example, ae = 1000, ad = 2 and a factor of 0.01 give 5.
                    V.dSingular = (ae / ad) * V.dSingular;

                    // The shift covers the whole band. With lumped mass, the off-diagonal columns
                    // of V.dMMd hold zeros from the clearing above, when that clearing ran.
                    for (a = 1; a <= V.iNsize; a++)
                    {
                        for (b = 1; b <= V.iMband; b++)
                        {
                            V.dTK[a, b] = V.dTK[a, b] + V.dSingular * V.dMMd[a, b];
                        }
                    }
                }

                // false signals normal completion to the caller.
                return false; ;
            }
            catch
            {
                // Any exception, such as an index past an array bound, is reported only as true,
                // and the partly built arrays are left as they are.
                return true; ;
            }
        }
    }
}
