/*
 * Turns analysis results held in shared fields such as V.dUU, V.dSX and V.dEFX into pictures on
 * frm1.mgrfx. UUMaxMin measures the mesh and its largest displacement component for arrow sizing.
 * ValueNode or ValueElem reduces the quantity picked by V.iVFlag to node values in dPN, element
 * values in dPNC and a range in dPmax/dPmin. The Draw methods then choose an automatic or fixed
 * colour range, optionally widen the palette by blending, and map each point as undeformed
 * position plus dScale times displacement, divided by dWScale and offset by dVSXP/dVSYP. Node and
 * element loops stop at the computed counts for the current flag, and mdraw decides item by item
 * whether to paint.
 */
using System;
using System.Drawing;

namespace PolarFEM
{
    /// <summary>
    /// 機能    ：PolarFEM グラフィック描画用クラス
    /// </summary>
    public class VPlot : V
    {
        /// <summary>
        /// VPlot turns the shared analysis state in V into pictures. ValueNode and ValueElem fill
        /// V.dPN, V.dPNC and V.dPmax/V.dPmin. The Draw methods read these and paint onto
        /// frm1.mgrfx, so frm1 must be set before drawing. Node, element and sample loops all start
        /// at 1. Every Draw method swallows any exception, so a failure ends that pass with
        /// whatever was already painted.
        /// </summary>
        public Form1 frm1;

        public Form2 frm2;

        public Form3 frm3;

        public Form4 frm4;

        public Form5 frm5;

        public Form6 frm6;

        public Form7 frm7;

        public Form8 frm8;

        public Form12 frm12;

        public Form14 frm14;

        /// <summary>
        /// Every Draw method asks mdraw.bCheckElem1 or bCheckNode1 whether to paint an item. The
        /// line and text sizes are divided by mdraw.dWidth(). This reference must be set before
        /// drawing.
        /// </summary>
        public MDraw mdraw;

        public Model model;

        public Calc calc;

        #region--- 変位と座標範囲の最大値を求める処理
        /// <summary>
        /// Sets V.dXYmax to the longer side of the undeformed mesh's bounding box, and V.dUVmax to
        /// the largest single displacement component relative to it. DrawVector uses both to size
        /// arrows, so this must run after the displacements change. Example: a 200 × 100 mesh whose
        /// largest |U| or |V| is 0.5 gives dXYmax 200 and dUVmax 0.0025.
        /// </summary>
        public void UUMaxMin()
        {
            // Double division by zero does not throw in .NET, so a zero-size mesh does not reach
            // the catch through the ratio below. An infinite ratio is caught by the dBig test
            // instead.
            try
            {
                int i;

                // The extremes start at ±dBig so the first node always replaces them.
                double xmax = -V.dBig;
                double xmin = V.dBig;
                double ymax = -V.dBig;
                double ymin = V.dBig;

                // dUVmax is the running maximum of absolute components in the second loop, and
                // only becomes a ratio afterwards. Starting it at −dBig means that even all-zero
                // displacements replace it with 0 on the first node.
                V.dUVmax = -V.dBig;

                // Both loops run from 1 to V.iNP inclusive, so node arrays are read from index 1
                // and must hold at least iNP + 1 slots. With no nodes the extremes keep their
                // ±dBig starting values, dXYmax becomes 2 × dBig, and dUVmax ends at −dBig / (2 ×
                // dBig) = −0.5. The ≤ dSmall test below then turns that into 0 whenever dSmall is
                // not below −0.5.
                for (i = 1; i <= V.iNP; i++)
                {
                    // The four tests are separate rather than chained with else, so the first node
                    // can set all four extremes at once. With else-if, a first node that raised
                    // xmax would leave xmin at dBig until some later node came lower.
                    if (V.dXX[i] > xmax) xmax = V.dXX[i];
                    if (V.dYY[i] > ymax) ymax = V.dYY[i];
                    if (V.dXX[i] < xmin) xmin = V.dXX[i];
                    if (V.dYY[i] < ymin) ymin = V.dYY[i];
                }

                // Components are taken separately, not as a vector length. A node moved by (3, 4)
                // contributes 4, not 5.
                for (i = 1; i <= V.iNP; i++)
                {
                    // Each component passes through Math.Abs, so a node moved by (−7, 2)
                    // contributes 7. Only the size of the largest component is kept, not its sign
                    // or its node.
                    if (Math.Abs(V.dUU[i]) > V.dUVmax)
                        V.dUVmax = Math.Abs(V.dUU[i]);
                    if (Math.Abs(V.dVV[i]) > V.dUVmax)
                        V.dUVmax = Math.Abs(V.dVV[i]);
                }

                // The longer side is used so that one scale serves both axes.
                V.dXYmax = System.Math.Max(Math.Abs(xmax - xmin), Math.Abs(ymax - ymin));

                // From here on dUVmax is a fraction of the mesh size: dUVmax × dXYmax is the
                // largest displacement component in world units. DrawVector divides 0.08 by this
                // fraction to get its arrow length factor, so a stale value changes every arrow.
                V.dUVmax = V.dUVmax / V.dXYmax;
                // A ratio at or above dBig, or at or below dSmall, is treated as no displacement
                // and stored as 0. The single | evaluates both sides but gives the same result as
                // ||.
                if (V.dUVmax >= V.dBig | V.dUVmax <= V.dSmall)
                    V.dUVmax = 0;
            }

            catch
            {
                // Any failure leaves dUVmax at 0, the same value as no displacement.
                V.dUVmax = 0;
            }

        }
        #endregion

        #region--- ノードにおける値を求める処理
        /// <summary>
        /// Fills V.dPN with one value per node and V.dPNC with one value per element for the
        /// quantity chosen by V.iVFlag. It then sets V.dPmax/V.dPmin from the node values. Flags 1,
        /// 2, 3 and 17 are already nodal and are copied. Every other flag starts from per-element
        /// sample arrays indexed [l, k, element], which are pushed out to the element's nodes and
        /// then blended between neighbouring elements. DrawContour, DrawBrush1/2 and DrawNum read
        /// the results.
        /// </summary>
        public void ValueNode()
        {
            // np and ne bound every node and element loop in this method, including the sizes of
            // the per-node sum arrays. They must therefore fit within dPN, dPNC, iINode and the
            // sample arrays, or the body throws into the catch.
            int i, np, ne;

            // Flags 1–16 cover only the first iCalcNP1 nodes and iCalcNE1 elements, and flags
            // 17–23 the first iCalcNP2/iCalcNE2. Any other flag uses the whole mesh. The Draw
            // methods apply the same split, so computed nodes and elements must be numbered first.
            if (V.iVFlag >= 1 & V.iVFlag <= 16)
            {
                np = V.iCalcNP1;
                ne = V.iCalcNE1;
            }

            else if (V.iVFlag >= 17 & V.iVFlag <= 23)
            {
                np = V.iCalcNP2;
                ne = V.iCalcNE2;
            }

            else
            {
                np = V.iNP;
                ne = V.iNE;
            }

            // Any exception in the body jumps to the catch at the end, such as an index past an
            // array end or an iMatM entry outside dEE. That catch wipes the results instead of
            // leaving a half-filled set.
            try
            {
                int e, ls, j, k, n, m, l;
                // s3 starts at 1, so iYougo 4 and any value outside 0–3 keep flags 18 and 19
                // unsigned.
                double s3 = 1;
                // pval0 is the current element's reference value: the mean of its four samples for
                // first order, or its centre sample for second order. Each node slot is stretched
                // outward from it.
                double pval0 = 0;
                // pval is reused in the blend as the distance from a node to an element centre,
                // and its reciprocal is the weight.
                double pval;
                // pval4 and pval3 are only local aliases. Assigning an array copies the reference,
                // so reads through them go straight to dPP, dEE or dValue.
                double[] pval4;
                double[] pval3;
                // sp holds one element's samples in node-slot order: slots 1–4 for first order, or
                // 1–9 for second order with 9 as the centre. It is reused for every element.
                double[] sp = new double[10];
                // sp2[node slot, element] keeps each element's own extrapolated nodal values. The
                // blending pass can then read them after every element is done, so the fill loop
                // must finish before the blend loop starts.
                double[,] sp2 = new double[10, ne + 1];
                // jn0, jn1 and jn2 hold, per node slot, the larger in-plane, smaller in-plane and
                // out-of-plane principal values for flag 15. Like sp, they are overwritten slot by
                // slot for each element.
                double[] jn0 = new double[10];
                double[] jn1 = new double[10];
                double[] jn2 = new double[10];
                // upl and am are running per-node sums of weights and of weighted values. New
                // arrays start at zero.
                double[] upl = new double[np + 1];
                // At the end, am divided by upl gives the weighted mean per node. Both are sized
                // np + 1, so node numbers 1..np index them directly, and a node number above np in
                // iINode throws.
                double[] am = new double[np + 1];
                // nx and ny hold the undeformed centre of the element currently being blended.
                double nx, ny;

                // n is the number of nodes per element and m the number of samples per direction:
                // 4 and 2×2 for first order, 8 and 3×3 for second order.
                if (!(V.bOrder2nd))
                {
                    n = 4;
                    m = 2;
                }
                else
                {
                    n = 8;
                    m = 3;
                }

                // s3 only changes the sign of flags 18 and 19 outside iYougo 4. iYougo 1 gives −1,
                // and every other value leaves it at 1.
                if (V.iYougo == 0) s3 = 1;
                if (V.iYougo == 1) s3 = -1;
                if (V.iYougo == 2) s3 = 1;
                if (V.iYougo == 3) s3 = 1;

                // The extremes start at ±dBig so the first real value replaces them. A value still
                // at ±dBig afterwards means nothing was found.
                V.dPmax = -V.dBig;
                V.dPmin = V.dBig;

                // Flags 1, 2, 3 and 17 are nodal quantities copied straight into dPN. Their
                // element values are filled further down.
                if (V.iVFlag == 1)
                {
                    // The copy covers nodes 1..np only. dPN entries above np keep whatever an
                    // earlier call left in them, and the Draw loops never reach those nodes for
                    // this flag.
                    for (i = 1; i <= np; i++)
                    {
                        V.dPN[i] = V.dUU[i];
                    }
                }

                else if (V.iVFlag == 2)
                {
                    for (i = 1; i <= np; i++)
                    {
                        V.dPN[i] = V.dVV[i];
                    }
                }

                else if (V.iVFlag == 3)
                {
                    for (i = 1; i <= np; i++)
                    {
                        // This is the displacement length: U 3 and V 4 give 5.
                        V.dPN[i] = Math.Pow(Math.Pow(V.dUU[i], 2) + Math.Pow(V.dVV[i], 2), 0.5);
                    }
                }

                else if (V.iVFlag == 17)
                {
                    // dValue already holds one value per node, so flag 17 is copied like the
                    // displacements without any sample processing.
                    pval4 = V.dValue;

                    for (i = 1; i <= np; i++)
                    {
                        V.dPN[i] = pval4[i];
                    }
                }


                else
                {
                    // A flag no branch below handles, such as 0 or 24, never writes sp. sp starts
                    // as zeros, so every element value and every node reached by an element ends
                    // at 0, and the range collapses to 0..0.
                    for (e = 1; e <= ne; e++)
                    {
                        // dPNC[e] is cleared here and set once all of this element's samples are
                        // in.
                        V.dPNC[e] = 0;
                        // The sample loops cover m × m positions: 4 for first order and 9 for
                        // second order. The visiting order does not matter, because each position
                        // goes to its own slot.
                        for (l = 1; l <= m; l++)
                        {
                            for (k = 1; k <= m; k++)
                            {
                                // ls maps sample (l, k) to a node slot in iINode order. (1,1),
                                // (3,1), (3,3) and (1,3) go to corner slots 1–4, the edge samples
                                // go to mid-side slots 5–8, and (2,2) goes to slot 9. The blend
                                // pairs sp2[i, e] with iINode[i, e], so this table must stay in
                                // step with the element's node numbering.
                                ls = 0;

                                // Every (l, k) pair the two loops can produce appears in the table
                                // for its order, so ls is never left at 0 when a sample is stored.
                                if (!(V.bOrder2nd))
                                {
                                    // For first order, l and k only take 1 and 2. The table walks
                                    // the 2×2 grid round in the order (1,1), (2,1), (2,2), (1,2),
                                    // matching corner slots 1 to 4.
                                    if (l == 1 & k == 1) ls = 1;
                                    if (l == 2 & k == 1) ls = 2;
                                    if (l == 2 & k == 2) ls = 3;
                                    if (l == 1 & k == 2) ls = 4;
                                }

                                else
                                {
                                    // For second order the corners are the grid ends 1 and 3.
                                    // Slots 5 to 8 are the edge midpoints in the same rotational
                                    // order, starting between slots 1 and 2, and (2, 2) is the
                                    // centre slot 9.
                                    if (l == 1 & k == 1) ls = 1;
                                    if (l == 3 & k == 1) ls = 2;
                                    if (l == 3 & k == 3) ls = 3;
                                    if (l == 1 & k == 3) ls = 4;
                                    if (l == 2 & k == 1) ls = 5;
                                    if (l == 3 & k == 2) ls = 6;
                                    if (l == 2 & k == 3) ls = 7;
                                    if (l == 1 & k == 2) ls = 8;
                                    if (l == 2 & k == 2) ls = 9;
                                }

                                // Flag 4 is nonzero only for iCType 0. It is −dPP / dEE × (SX +
                                // SY) × dHH for the element's material iMatM[e]. A dEE within
                                // dSmall of zero gives 0 instead of dividing.
                                if ((V.iVFlag == 4))
                                {
                                    pval3 = V.dEE;
                                    pval4 = V.dPP;

                                    // & evaluates both operands, so dEE is indexed through
                                    // iMatM[e] even when iCType is not 0. A bad material number
                                    // therefore throws into the catch in every case, not only for
                                    // iCType 0.
                                    if (Math.Abs(pval3[V.iMatM[e]]) > V.dSmall & V.iCType == 0)
                                    {
                                        // Example: dPP 0.3, dEE 200, SX + SY = 100 and dHH 2 give
                                        // −0.3 / 200 × 100 × 2 = −0.3 at this sample.
                                        sp[ls] = (-pval4[V.iMatM[e]] / pval3[V.iMatM[e]] * (V.dSX[l, k, e] + V.dSY[l, k, e])) * V.dHH[V.iMatM[e]];
                                    }

                                    else
                                    {
                                        sp[ls] = 0;
                                    }
                                }

                                else if (V.iVFlag == 5)
                                {
                                    // Flags 5, 6, 8, 9, 10 and 12 copy a single sample array
                                    // unchanged. Flags 7 and 11 pick between two arrays by iCType.
                                    sp[ls] = V.dEX[l, k, e];
                                }

                                else if (V.iVFlag == 6)
                                {
                                    sp[ls] = V.dEY[l, k, e];
                                }

                                else if (V.iVFlag == 7)
                                {
                                    // Flags 7 and 11 take the Z component for iCType 0 and 1, and
                                    // the theta component for iCType 2.
                                    if (V.iCType == 1 | V.iCType == 0)
                                    {
                                        sp[ls] = V.dEZ[l, k, e];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        sp[ls] = V.dEtheta[l, k, e];
                                    }
                                }

                                else if (V.iVFlag == 8)
                                {
                                    sp[ls] = V.dGXY[l, k, e];
                                }

                                else if (V.iVFlag == 9)
                                {
                                    sp[ls] = V.dSX[l, k, e];
                                }

                                else if (V.iVFlag == 10)
                                {
                                    sp[ls] = V.dSY[l, k, e];
                                }

                                else if (V.iVFlag == 11)
                                {
                                    if (V.iCType == 1 | V.iCType == 0)
                                    {
                                        sp[ls] = V.dSZ[l, k, e];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        sp[ls] = V.dStheta[l, k, e];
                                    }
                                }

                                else if (V.iVFlag == 12)
                                {
                                    sp[ls] = V.dTXY[l, k, e];
                                }

                                else if (V.iVFlag == 13)
                                {
                                    // Flag 13 is the larger principal value of the in-plane tensor
                                    // (SX, TXY; TXY, SY). Example: SX 10, SY 2 and TXY 3 give
                                    // centre 6 and radius √(16 + 9) = 5, so 11.
                                    sp[ls] = 0.5 * (V.dSX[l, k, e] + V.dSY[l, k, e]) + Math.Pow(Math.Pow(0.5 * (V.dSX[l, k, e] - V.dSY[l, k, e]), 2) + Math.Pow(V.dTXY[l, k, e], 2), 0.5);

                                    // The result is then compared with the out-of-plane value,
                                    // which is 0 for iCType 0, dSZ for 1 and dStheta for 2. The
                                    // larger of the two is kept.
                                    if (V.iCType == 0)
                                    {
                                        // Example for iCType 0: SX −10, SY −2 and TXY 0 give
                                        // centre −6 and radius 4, so −2. The out-of-plane value of
                                        // 0 then raises the result to 0.
                                        if (sp[ls] < 0)
                                            sp[ls] = 0;
                                    }

                                    else if (V.iCType == 1)
                                    {
                                        // Example for iCType 1: an in-plane maximum of 11 with dSZ
                                        // 15 is raised to 15. With dSZ 5 the 11 stays.
                                        if (sp[ls] < V.dSZ[l, k, e])
                                            sp[ls] = V.dSZ[l, k, e];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        if (sp[ls] < V.dStheta[l, k, e])
                                            sp[ls] = V.dStheta[l, k, e];
                                    }

                                }

                                else if (V.iVFlag == 14)
                                {
                                    // Flag 14 is the smaller in-plane principal value (1 in the
                                    // example above). The smaller of that and the out-of-plane
                                    // value is kept.
                                    sp[ls] = 0.5 * (V.dSX[l, k, e] + V.dSY[l, k, e]) - Math.Pow(Math.Pow(0.5 * (V.dSX[l, k, e] - V.dSY[l, k, e]), 2) + Math.Pow(V.dTXY[l, k, e], 2), 0.5);

                                    // With SX 10, SY 2 and TXY 3 the smaller in-plane value is 1.
                                    // For iCType 0 it is lowered to 0, while a negative value such
                                    // as −4 would stay as it is.
                                    if (V.iCType == 0)
                                    {
                                        if (sp[ls] > 0)
                                            sp[ls] = 0;
                                    }

                                    else if (V.iCType == 1)
                                    {
                                        // Example for iCType 1: a smaller in-plane value of 1 with
                                        // dSZ −3 becomes −3, the smaller of the two.
                                        if (sp[ls] > V.dSZ[l, k, e])
                                            sp[ls] = V.dSZ[l, k, e];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        if (sp[ls] > V.dStheta[l, k, e])
                                            sp[ls] = V.dStheta[l, k, e];
                                    }
                                }

                                else if (V.iVFlag == 15)
                                {
                                    // Flag 15 collects three principal values: the two in-plane
                                    // ones here and the out-of-plane one chosen just below.
                                    jn0[ls] = 0.5 * (V.dSX[l, k, e] + V.dSY[l, k, e]) + Math.Pow(Math.Pow(0.5 * (V.dSX[l, k, e] - V.dSY[l, k, e]), 2) + Math.Pow(V.dTXY[l, k, e], 2), 0.5);
                                    jn1[ls] = 0.5 * (V.dSX[l, k, e] + V.dSY[l, k, e]) - Math.Pow(Math.Pow(0.5 * (V.dSX[l, k, e] - V.dSY[l, k, e]), 2) + Math.Pow(V.dTXY[l, k, e], 2), 0.5);

                                    // The third value is 0 for iCType 0 and the z or theta sample
                                    // otherwise, the same choice as flags 13 and 14 make.
                                    if (V.iCType == 0)
                                    {
                                        jn2[ls] = 0;
                                    }

                                    else if (V.iCType == 1)
                                    {
                                        jn2[ls] = V.dSZ[l, k, e];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        jn2[ls] = V.dStheta[l, k, e];
                                    }

                                    // This is √(½[(s1−s2)² + (s2−s3)² + (s3−s1)²]), the von Mises
                                    // equivalent. Example: 11, 1 and 0 give ½(100 + 1 + 121) =
                                    // 111, whose root is 10.54.
                                    sp[ls] = Math.Pow((0.5 * (Math.Pow(jn0[ls] - jn1[ls], 2) + Math.Pow(jn1[ls] - jn2[ls], 2) + Math.Pow(jn2[ls] - jn0[ls], 2))), 0.5);
                                }

                                else if (V.iVFlag == 16)
                                {
                                    // Flag 16 is the difference dETemp − dETemp0 at each sample.
                                    sp[ls] = V.dETemp[l, k, e] - V.dETemp0[l, k, e];
                                }


                                else if (V.iVFlag == 18)
                                {
                                    // For flags 18–23 with iYougo 4, the code uses (dEFY, −dEFX),
                                    // which is the (dEFX, dEFY) vector turned by −90°, and puts
                                    // the dMatD factors on flags 18–20. With any other iYougo the
                                    // factors sit on flags 21–23, and flags 18–19 carry the sign
                                    // s3. Rows 1 and 2 of dMatD are taken for the element's iMatD
                                    // entry.
                                    if (V.iYougo == 4)
                                    {
                                        // Example: dEFY 2 with dMatD[1, iMatD[e]] 3 gives 6. The
                                        // second index of dMatD is the element's entry in iMatD,
                                        // not its material number in iMatM.
                                        sp[ls] = V.dEFY[l, k, e] * V.dMatD[1, V.iMatD[e]];
                                    }

                                    else
                                    {
                                        // Example: dEFX 5 gives −5 with iYougo 1, and stays 5 with
                                        // iYougo 0, 2 or 3.
                                        sp[ls] = V.dEFX[l, k, e] * s3;
                                    }
                                }

                                else if (V.iVFlag == 19)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        // Example: dEFX 4 with dMatD[2, iMatD[e]] 0.5 gives −2.
                                        // The minus sign belongs to the −90° turn, not to s3.
                                        sp[ls] = -V.dEFX[l, k, e] * V.dMatD[2, V.iMatD[e]];
                                    }

                                    else
                                    {
                                        // This is the y counterpart of the non-turned flag 18 and
                                        // carries the same s3 sign, so flags 18 and 19 flip
                                        // together.
                                        sp[ls] = V.dEFY[l, k, e] * s3;
                                    }
                                }

                                else if (V.iVFlag == 20)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        // This is the length of the vector formed by flags 18 and
                                        // 19.
                                        sp[ls] = Math.Pow(Math.Pow(V.dEFY[l, k, e] * V.dMatD[1, V.iMatD[e]], 2) + Math.Pow(V.dEFX[l, k, e] * V.dMatD[2, V.iMatD[e]], 2), 0.5);
                                    }

                                    else
                                    {
                                        // This is the length of the raw (dEFX, dEFY), so s3 has no
                                        // effect on it.
                                        sp[ls] = Math.Pow(Math.Pow(V.dEFX[l, k, e], 2) + Math.Pow(V.dEFY[l, k, e], 2), 0.5);
                                    }
                                }

                                else if (V.iVFlag == 21)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        // With iYougo 4, flags 21 and 22 give the turned vector
                                        // without any dMatD factor. This is the reverse of the
                                        // split used by every other iYougo value.
                                        sp[ls] = V.dEFY[l, k, e];
                                    }

                                    else
                                    {
                                        // For other iYougo values the factors apply with a fixed
                                        // minus sign, and s3 plays no part. Example: dEFX 2 with
                                        // dMatD[1, iMatD[e]] 3 gives −6.
                                        sp[ls] = -V.dEFX[l, k, e] * V.dMatD[1, V.iMatD[e]];
                                    }
                                }

                                else if (V.iVFlag == 22)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        // This is the y part of the turned raw vector, the negated
                                        // x sample.
                                        sp[ls] = -V.dEFX[l, k, e];
                                    }

                                    else
                                    {
                                        // Example: dEFY −1 with dMatD[2, iMatD[e]] 4 gives 4.
                                        sp[ls] = -V.dEFY[l, k, e] * V.dMatD[2, V.iMatD[e]];
                                    }
                                }

                                else if (V.iVFlag == 23)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        // Turning a vector by 90° keeps its length, so this equals
                                        // the length of the raw (dEFX, dEFY).
                                        sp[ls] = Math.Pow(Math.Pow(V.dEFY[l, k, e], 2) + Math.Pow(V.dEFX[l, k, e], 2), 0.5);
                                    }

                                    else
                                    {
                                        // This is the length of the vector formed by flags 21 and
                                        // 22; their minus signs drop out under the square.
                                        sp[ls] = Math.Pow(Math.Pow(V.dEFX[l, k, e] * V.dMatD[1, V.iMatD[e]], 2) + Math.Pow(V.dEFY[l, k, e] * V.dMatD[2, V.iMatD[e]], 2), 0.5);
                                    }
                                }

                            }
                        }

                        // First order: the element value is the mean of its four samples. Each
                        // corner value is that mean plus √3 times the sample's offset from it, a
                        // linear stretch outward. Example: samples 8, 10, 12 and 10 give a mean of
                        // 10, and the sample 12 becomes 10 + 1.732 × 2 = 13.46 at its node. √3 is
                        // the factor that carries a linear field from ±1/√3 out to ±1 in element
                        // coordinates.
                        if (V.bOrder2nd == false)
                        {
                            V.dPNC[e] = 0.25 * (sp[1] + sp[2] + sp[3] + sp[4]);
                            pval0 = V.dPNC[e];
                            // Only slots 1–4 are stretched here. For first order, sp2 slots 5–9
                            // stay 0, and the blend never reads them because it stops at n = 4.
                            for (ls = 1; ls <= 4; ls++)
                            {
                                sp2[ls, e] = pval0 + Math.Pow(3, 0.5) * (sp[ls] - pval0);
                            }
                        }

                        else
                        {
                            // Second order: the centre sample 9 is both the element value and the
                            // reference for the stretch. The factor is 5/√15 = √(5/3) ≈ 1.291,
                            // which carries a linear field from ±√(3/5) to ±1. Example: centre 10
                            // and edge sample 12 give 10 + 1.291 × 2 = 12.58. Only slots 1–8 are
                            // stretched, because slot 9 has no node.
                            pval0 = sp[9];
                            V.dPNC[e] = pval0;
                            for (ls = 1; ls <= n; ls++)
                            {
                                // 5 / Math.Pow(15, 0.5) divides an int by the double that Math.Pow
                                // returns. It is therefore evaluated in double arithmetic as about
                                // 1.291, not as integer division.
                                sp2[ls, e] = pval0 + 5 / Math.Pow(15, 0.5) * (sp[ls] - pval0);
                            }
                        }
                    }

                    // Each node gets the weighted mean of the values that every element around it
                    // extrapolated to it. The weight is 1 / (distance from the node to that
                    // element's centre), so nearer centres count more. Example: element A has its
                    // centre 1 away and says 10, element B has its centre 2 away and says 16,
                    // giving (10/1 + 16/2) / (1/1 + 1/2) = 12.
                    for (j = 1; j <= ne; j++)
                    {
                        if (V.bOrder2nd == false)
                        {
                            // Centres use undeformed coordinates, so the weights do not depend on
                            // dScale. Second order averages all eight nodes.
                            nx = 0.25 * (V.dXX[V.iINode[1, j]] + V.dXX[V.iINode[2, j]] + V.dXX[V.iINode[3, j]] + V.dXX[V.iINode[4, j]]);
                            ny = 0.25 * (V.dYY[V.iINode[1, j]] + V.dYY[V.iINode[2, j]] + V.dYY[V.iINode[3, j]] + V.dYY[V.iINode[4, j]]);
                        }


                        else
                        {
                            // For second order the centre is the plain mean of all eight nodes,
                            // with corners and mid-side nodes weighted equally.
                            nx = 0.125 * (V.dXX[V.iINode[1, j]] + V.dXX[V.iINode[2, j]] + V.dXX[V.iINode[3, j]] + V.dXX[V.iINode[4, j]] + V.dXX[V.iINode[5, j]] + V.dXX[V.iINode[6, j]] + V.dXX[V.iINode[7, j]] + V.dXX[V.iINode[8, j]]);
                            ny = 0.125 * (V.dYY[V.iINode[1, j]] + V.dYY[V.iINode[2, j]] + V.dYY[V.iINode[3, j]] + V.dYY[V.iINode[4, j]] + V.dYY[V.iINode[5, j]] + V.dYY[V.iINode[6, j]] + V.dYY[V.iINode[7, j]] + V.dYY[V.iINode[8, j]]);
                        }

                        // Slot i of element j pairs the value sp2[i, j] with node iINode[i, j].
                        // Each node therefore receives one weighted term from every element in
                        // 1..ne that lists it.
                        for (i = 1; i <= n; i++)
                        {
                            // Example: a node at (0, 0) and a centre at (3, 4) are 5 apart, so
                            // that element's value enters with weight 0.2.
                            pval = Math.Pow(Math.Pow((V.dXX[V.iINode[i, j]] - nx), 2) + Math.Pow((V.dYY[V.iINode[i, j]] - ny), 2), 0.5);
                            // A node lying at the centre would have distance 0. dSmall caps the
                            // weight instead of dividing by zero.
                            if (pval < V.dSmall)
                                pval = V.dSmall;

                            // Weights for a node shared by several elements add up here. With a
                            // single element, the weight cancels in the final division, so a node
                            // touched by only one element keeps exactly that element's
                            // extrapolated value.
                            upl[V.iINode[i, j]] = upl[V.iINode[i, j]] + (1 / pval);
                            am[V.iINode[i, j]] = am[V.iINode[i, j]] + (sp2[i, j] / pval);
                        }
                    }

                    // A node touched by no element in 1..ne keeps upl at 0 and gets 0/0 = NaN. NaN
                    // fails both comparisons below, so it never becomes dPmax or dPmin.
                    for (i = 1; i <= np; i++)
                    {
                        V.dPN[i] = am[i] / upl[i];
                        // The max uses ≥ and the min uses <. Equal values give the same extremes
                        // either way, so the range depends only on the values.
                        if (V.dPN[i] >= V.dPmax)
                            V.dPmax = V.dPN[i];
                        if (V.dPN[i] < V.dPmin) V.dPmin = V.dPN[i];
                    }
                    // An extreme still at ±dBig (no values) or within dSmall of zero is stored as
                    // 0, so the colour scale always has finite ends.
                    if (Math.Abs(V.dPmax) >= V.dBig | Math.Abs(V.dPmax) <= V.dSmall)
                        V.dPmax = 0;
                    if (Math.Abs(V.dPmin) >= V.dBig | Math.Abs(V.dPmin) <= V.dSmall)
                        V.dPmin = 0;
                    // The range is already set from the blended values, and dPNC was filled per
                    // element above. The nodal-flag code below must not run again over them.
                    return;
                }

                // Only flags 1, 2, 3 and 17 reach this loop, because every other flag returns
                // inside the else branch above.
                for (i = 1; i <= np; i++)
                {
                    if (V.dPN[i] >= V.dPmax)
                        V.dPmax = V.dPN[i];
                    if (V.dPN[i] < V.dPmin)
                        V.dPmin = V.dPN[i];
                }

                // The nodal flags get the same zeroing of an unset or near-zero extreme as the
                // sample path.
                if (Math.Abs(V.dPmax) >= V.dBig | Math.Abs(V.dPmax) <= V.dSmall)
                    V.dPmax = 0;
                if (Math.Abs(V.dPmin) >= V.dBig | Math.Abs(V.dPmin) <= V.dSmall)
                    V.dPmin = 0;

                // For the nodal flags, the element value is the plain mean of its n node values.
                for (i = 1; i <= ne; i++)
                {
                    // Example for flag 1 on a first-order element with node displacements 1, 2, 3
                    // and 6: the element value is 12 / 4 = 3. Second order divides by 8, so
                    // corners and mid-side nodes count equally.
                    V.dPNC[i] = 0;

                    if (V.iVFlag == 1)
                    {
                        for (j = 1; j <= n; j++)
                        {
                            V.dPNC[i] = V.dPNC[i] + V.dUU[V.iINode[j, i]];
                        }
                        V.dPNC[i] = V.dPNC[i] / n;
                    }

                    else if (V.iVFlag == 2)
                    {
                        for (j = 1; j <= n; j++)
                        {
                            V.dPNC[i] = V.dPNC[i] + V.dVV[V.iINode[j, i]];
                        }
                        V.dPNC[i] = V.dPNC[i] / n;
                    }

                    else if (V.iVFlag == 3)
                    {
                        // This is the mean of the node lengths, not the length of the mean. Nodes
                        // moved by (1, 0) and (−1, 0) give 1, not 0.
                        for (j = 1; j <= n; j++)
                        {
                            V.dPNC[i] = V.dPNC[i] + Math.Pow(Math.Pow(V.dUU[V.iINode[j, i]], 2) + Math.Pow(V.dVV[V.iINode[j, i]], 2), 0.5);
                        }
                        V.dPNC[i] = V.dPNC[i] / n;
                    }

                    else if (V.iVFlag == 17)
                    {
                        for (j = 1; j <= n; j++)
                        {
                            V.dPNC[i] = V.dPNC[i] + V.dValue[V.iINode[j, i]];
                        }
                        V.dPNC[i] = V.dPNC[i] / n;
                    }
                }
            }

            catch
            {
                // On any failure, every node and element value is zeroed and the range collapses
                // to 0..0. The clearing has its own try, so a second failure there still lets the
                // range be reset.
                try
                {
                    // The node clear runs over all iNP nodes, while the element clear uses the ne
                    // chosen for the flag. Elements past ne keep their old dPNC values.
                    for (i = 1; i <= V.iNP; i++)
                    {
                        V.dPN[i] = 0;
                    }
                    for (i = 1; i <= ne; i++)
                    {
                        V.dPNC[i] = 0;
                    }
                }
                catch
                {
                }

                V.dPmax = 0;
                V.dPmin = 0;
            }
        }
        #endregion

        #region--- 要素における値を求める処理 
        /// <summary>
        /// Fills only V.dPNC, one value per element, for the flag in V.iVFlag. It sets
        /// V.dPmax/V.dPmin from those element values rather than from node values. Whichever of
        /// ValueNode and ValueElem ran last therefore decides the automatic colour range used by
        /// the Draw methods.
        /// </summary>
        public void ValueElem()
        {
            int i, np, ne;

            // This uses the same node and element count split as ValueNode.
            if (V.iVFlag >= 1 & V.iVFlag <= 16)
            {
                np = V.iCalcNP1;
                ne = V.iCalcNE1;
            }

            else if (V.iVFlag >= 17 & V.iVFlag <= 23)
            {
                np = V.iCalcNP2;
                ne = V.iCalcNE2;
            }

            else
            {
                np = V.iNP;
                ne = V.iNE;
            }

            // The body writes only dPNC and the range; dPN is touched only by the catch. A Draw
            // pass that reads dPN after this call sees the values of an earlier ValueNode call.
            try
            {
                // n is both the slot index in the sample table and the node loop counter. s0 is
                // the number of nodes per element and m the number of samples per direction.
                int n, s0, k, l, m;
                double s3 = 1;
                double pval;
                double[] pval4;
                double[] pval3;
                // sp is reused for every element. Each sample position overwrites its own slot
                // before the mean reads it, so nothing carries over between elements.
                double[] sp = new double[10];
                double[] jn0 = new double[10];
                double[] jn1 = new double[10];
                double[] jn2 = new double[10];

                if (!(V.bOrder2nd))
                {
                    s0 = 4;
                    m = 2;
                }
                else
                {
                    s0 = 8;
                    m = 3;
                }

                // The sign s3 is chosen exactly as in ValueNode, so flags 18 and 19 agree between
                // the two paths.
                if (V.iYougo == 0) s3 = 1;
                if (V.iYougo == 1) s3 = -1;
                if (V.iYougo == 2) s3 = 1;
                if (V.iYougo == 3) s3 = 1;

                // Only elements 1..ne are written. dPNC entries above ne keep their earlier
                // values, and the range below ignores them.
                for (i = 1; i <= ne; i++)
                {
                    // For nodal flags 1, 2, 3 and 17, the value is the mean of the element's s0
                    // node values (4 or 8).
                    if (V.iVFlag == 1)
                    {
                        // Example: node U values 0.1, 0.3, 0.2 and 0.2 average to 0.2 for a
                        // first-order element.
                        V.dPNC[i] = 0;

                        for (n = 1; n <= s0; n++)
                        {
                            V.dPNC[i] = V.dPNC[i] + V.dUU[V.iINode[n, i]];
                        }

                        V.dPNC[i] = V.dPNC[i] / s0;
                    }

                    else if (V.iVFlag == 2)
                    {
                        V.dPNC[i] = 0;

                        for (n = 1; n <= s0; n++)
                        {
                            V.dPNC[i] = V.dPNC[i] + V.dVV[V.iINode[n, i]];
                        }

                        V.dPNC[i] = V.dPNC[i] / s0;
                    }

                    else if (V.iVFlag == 3)
                    {
                        // Like ValueNode's element pass, this averages the node lengths. A node
                        // moved by (3, 4) contributes 5, and opposite moves do not cancel.
                        V.dPNC[i] = 0;

                        for (n = 1; n <= s0; n++)
                        {
                            V.dPNC[i] = V.dPNC[i] + Math.Pow((Math.Pow(V.dUU[V.iINode[n, i]], 2) + Math.Pow(V.dVV[V.iINode[n, i]], 2)), 0.5);
                        }

                        V.dPNC[i] = V.dPNC[i] / s0;
                    }


                    else if (V.iVFlag == 17)
                    {
                        // dValue is per node, so flag 17 is averaged over the element's nodes like
                        // the displacements.
                        V.dPNC[i] = 0;

                        for (n = 1; n <= s0; n++)
                        {
                            V.dPNC[i] = V.dPNC[i] + V.dValue[V.iINode[n, i]];
                        }

                        V.dPNC[i] = V.dPNC[i] / s0;
                    }

                    else
                    {
                        // Sample-based flags use the same per-sample formulas and the same (l, k)
                        // → slot table as ValueNode, followed by a plain mean.
                        for (l = 1; l <= m; l++)
                        {
                            for (k = 1; k <= m; k++)
                            {
                                // As in ValueNode, every pair produced is in the table, so n is
                                // 1..4 or 1..9 whenever a sample is written.
                                n = 0;

                                if (!(V.bOrder2nd))
                                {
                                    if (l == 1 & k == 1) n = 1;
                                    if (l == 2 & k == 1) n = 2;
                                    if (l == 2 & k == 2) n = 3;
                                    if (l == 1 & k == 2) n = 4;
                                }

                                else
                                {
                                    if (l == 1 & k == 1) n = 1;
                                    if (l == 3 & k == 1) n = 2;
                                    if (l == 3 & k == 3) n = 3;
                                    if (l == 1 & k == 3) n = 4;
                                    if (l == 2 & k == 1) n = 5;
                                    if (l == 3 & k == 2) n = 6;
                                    if (l == 2 & k == 3) n = 7;
                                    if (l == 1 & k == 2) n = 8;
                                    if (l == 2 & k == 2) n = 9;
                                }

                                // Flag 4 follows ValueNode's formula, including the dSmall guard
                                // on dEE and the iCType 0 condition. Because & is used, dEE is
                                // indexed for every iCType.
                                if ((V.iVFlag == 4))
                                {
                                    pval3 = V.dEE;
                                    pval4 = V.dPP;

                                    if (Math.Abs(pval3[V.iMatM[i]]) > V.dSmall & V.iCType == 0)
                                    {
                                        sp[n] = (-pval4[V.iMatM[i]] / pval3[V.iMatM[i]] * (V.dSX[l, k, i] + V.dSY[l, k, i])) * V.dHH[V.iMatM[i]];
                                    }

                                    else
                                    {
                                        sp[n] = 0;
                                    }
                                }

                                else if (V.iVFlag == 5)
                                {
                                    // Flags 5 to 12 copy samples straight from their arrays, and
                                    // flags 7 and 11 switch to the theta arrays for iCType 2.
                                    sp[n] = V.dEX[l, k, i];
                                }

                                else if (V.iVFlag == 6)
                                {
                                    sp[n] = V.dEY[l, k, i];
                                }

                                else if (V.iVFlag == 7)
                                {
                                    if (V.iCType == 1 | V.iCType == 0)
                                    {
                                        sp[n] = V.dEZ[l, k, i];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        sp[n] = V.dEtheta[l, k, i];
                                    }
                                }

                                else if (V.iVFlag == 8)
                                {
                                    sp[n] = V.dGXY[l, k, i];
                                }

                                else if (V.iVFlag == 9)
                                {
                                    sp[n] = V.dSX[l, k, i];
                                }

                                else if (V.iVFlag == 10)
                                {
                                    sp[n] = V.dSY[l, k, i];
                                }

                                else if (V.iVFlag == 11)
                                {
                                    if (V.iCType == 1 | V.iCType == 0)
                                    {
                                        sp[n] = V.dSZ[l, k, i];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        sp[n] = V.dStheta[l, k, i];
                                    }
                                }

                                else if (V.iVFlag == 12)
                                {
                                    sp[n] = V.dTXY[l, k, i];
                                }

                                else if (V.iVFlag == 13)
                                {
                                    // Flags 13 and 14 keep the larger or smaller of the in-plane
                                    // principal value and the out-of-plane value, with iCType 0
                                    // treating the latter as 0, exactly as in ValueNode.
                                    sp[n] = 0.5 * (V.dSX[l, k, i] + V.dSY[l, k, i]) + Math.Pow(Math.Pow(0.5 * (V.dSX[l, k, i] - V.dSY[l, k, i]), 2) + Math.Pow(V.dTXY[l, k, i], 2), 0.5);

                                    if (V.iCType == 0)
                                    {
                                        if (sp[n] < 0)
                                            sp[n] = 0;
                                    }

                                    else if (V.iCType == 1)
                                    {
                                        if (sp[n] < V.dSZ[l, k, i])
                                            sp[n] = V.dSZ[l, k, i];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        if (sp[n] < V.dStheta[l, k, i])
                                            sp[n] = V.dStheta[l, k, i];
                                    }
                                }

                                else if (V.iVFlag == 14)
                                {
                                    sp[n] = 0.5 * (V.dSX[l, k, i] + V.dSY[l, k, i]) - Math.Pow(Math.Pow(0.5 * (V.dSX[l, k, i] - V.dSY[l, k, i]), 2) + Math.Pow(V.dTXY[l, k, i], 2), 0.5);

                                    if (V.iCType == 0)
                                    {
                                        if (sp[n] > 0)
                                            sp[n] = 0;
                                    }

                                    else if (V.iCType == 1)
                                    {
                                        if (sp[n] > V.dSZ[l, k, i])
                                            sp[n] = V.dSZ[l, k, i];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        if (sp[n] > V.dStheta[l, k, i])
                                            sp[n] = V.dStheta[l, k, i];
                                    }
                                }

                                else if (V.iVFlag == 15)
                                {
                                    // Flag 15 builds the same three principal values per slot and
                                    // combines them with the same root of half the summed squared
                                    // differences.
                                    jn0[n] = 0.5 * (V.dSX[l, k, i] + V.dSY[l, k, i]) + Math.Pow(Math.Pow(0.5 * (V.dSX[l, k, i] - V.dSY[l, k, i]), 2) + Math.Pow(V.dTXY[l, k, i], 2), 0.5);
                                    jn1[n] = 0.5 * (V.dSX[l, k, i] + V.dSY[l, k, i]) - Math.Pow(Math.Pow(0.5 * (V.dSX[l, k, i] - V.dSY[l, k, i]), 2) + Math.Pow(V.dTXY[l, k, i], 2), 0.5);

                                    if (V.iCType == 0)
                                    {
                                        jn2[n] = 0;
                                    }

                                    else if (V.iCType == 1)
                                    {
                                        jn2[n] = V.dSZ[l, k, i];
                                    }

                                    else if (V.iCType == 2)
                                    {
                                        jn2[n] = V.dStheta[l, k, i];
                                    }

                                    sp[n] = Math.Pow((0.5 * (Math.Pow(jn0[n] - jn1[n], 2) + Math.Pow(jn1[n] - jn2[n], 2) + Math.Pow(jn2[n] - jn0[n], 2))), 0.5);
                                }

                                else if (V.iVFlag == 16)
                                {
                                    sp[n] = V.dETemp[l, k, i] - V.dETemp0[l, k, i];
                                }

                                else if (V.iVFlag == 18)
                                {
                                    // Flags 18 to 23 use the same iYougo 4 turn, dMatD factors and
                                    // s3 signs as ValueNode, so both paths describe the same
                                    // quantity.
                                    if (V.iYougo == 4)
                                    {
                                        sp[n] = V.dEFY[l, k, i] * V.dMatD[1, V.iMatD[i]];
                                    }

                                    else
                                    {
                                        sp[n] = V.dEFX[l, k, i] * s3;
                                    }
                                }

                                else if (V.iVFlag == 19)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        sp[n] = -V.dEFX[l, k, i] * V.dMatD[2, V.iMatD[i]];
                                    }

                                    else
                                    {
                                        sp[n] = V.dEFY[l, k, i] * s3;
                                    }
                                }

                                else if (V.iVFlag == 20)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        sp[n] = Math.Pow(Math.Pow(V.dEFY[l, k, i] * V.dMatD[1, V.iMatD[i]], 2) + Math.Pow(V.dEFX[l, k, i] * V.dMatD[2, V.iMatD[i]], 2), 0.5);
                                    }

                                    else
                                    {
                                        sp[n] = Math.Pow(Math.Pow(V.dEFX[l, k, i], 2) + Math.Pow(V.dEFY[l, k, i], 2), 0.5);
                                    }
                                }

                                else if (V.iVFlag == 21)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        sp[n] = V.dEFY[l, k, i];
                                    }

                                    else
                                    {
                                        sp[n] = -V.dEFX[l, k, i] * V.dMatD[1, V.iMatD[i]];
                                    }
                                }

                                else if (V.iVFlag == 22)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        sp[n] = -V.dEFX[l, k, i];
                                    }

                                    else
                                    {
                                        sp[n] = -V.dEFY[l, k, i] * V.dMatD[2, V.iMatD[i]];
                                    }
                                }

                                else if (V.iVFlag == 23)
                                {
                                    if (V.iYougo == 4)
                                    {
                                        sp[n] = Math.Pow(Math.Pow(V.dEFY[l, k, i], 2) + Math.Pow(V.dEFX[l, k, i], 2), 0.5);
                                    }

                                    else
                                    {
                                        sp[n] = Math.Pow(Math.Pow(V.dEFX[l, k, i] * V.dMatD[1, V.iMatD[i]], 2) + Math.Pow(V.dEFY[l, k, i] * V.dMatD[2, V.iMatD[i]], 2), 0.5);
                                    }
                                }

                            }
                        }

                        // pval is reset before each element's sum, so the mean below never
                        // includes another element's samples.
                        pval = 0;

                        // First order uses the mean of the four samples.
                        if (V.bOrder2nd == false)
                        {
                            // Example: samples 8, 10, 12 and 10 give 40 / 4 = 10. That is the same
                            // value ValueNode stores in dPNC for a first-order element.
                            for (n = 1; n <= 4; n++)
                            {
                                pval = pval + sp[n];
                            }

                            V.dPNC[i] = pval / 4;
                        }

                        else
                        {
                            // Second order gives all nine samples equal weight, centre included.
                            for (n = 1; n <= 9; n++)
                            {
                                pval = pval + sp[n];
                            }
                            // This differs from ValueNode, whose second-order element value is the
                            // centre sample alone. Example: a centre of 10 with eight other
                            // samples of 12 gives 106 / 9 = 11.78 here, but 10 there.
                            V.dPNC[i] = pval / 9;
                        }
                    }
                }

                // The range is taken over elements 1..ne only.
                V.dPmax = -V.dBig;
                V.dPmin = V.dBig;

                for (i = 1; i <= ne; i++)
                {
                    // Example: element values 3, −2 and 7 give dPmax 7 and dPmin −2.
                    if (V.dPNC[i] >= V.dPmax)
                        V.dPmax = V.dPNC[i];
                    if (V.dPNC[i] < V.dPmin)
                        V.dPmin = V.dPNC[i];
                }
                // As in ValueNode, an extreme at ±dBig or within dSmall of zero becomes 0.
                if (Math.Abs(V.dPmax) >= V.dBig | Math.Abs(V.dPmax) <= V.dSmall)
                {
                    V.dPmax = 0;
                }
                if (Math.Abs(V.dPmin) >= V.dBig | Math.Abs(V.dPmin) <= V.dSmall)
                {
                    V.dPmin = 0;
                }
            }

            catch
            {
                // On failure, dPN and dPNC are zeroed over the counts chosen above and the range
                // collapses to 0..0.
                try
                {
                    for (i = 1; i <= np; i++)
                    {
                        V.dPN[i] = 0;
                    }

                    for (i = 1; i <= ne; i++)
                    {
                        V.dPNC[i] = 0;
                    }
                }

                catch
                {
                }

                V.dPmax = 0;
                V.dPmin = 0;

            }

        }
        #endregion

        #region--- 等高線を描画する処理
        /// <summary>
        /// Contour lines are drawn by cutting each element into triangles and treating the value as
        /// linear on each triangle. A first-order quad is split along its 1–3 diagonal. A
        /// second-order element gives four corner triangles, each a corner and its two mid-side
        /// nodes, plus four inner triangles of two mid-side nodes and the element centre. A third
        /// argument of 0 stands for the centre.
        /// </summary>
        public void DrawContour()
        {
            // Each DrawContourLine call walks every element once. A first-order mesh is therefore
            // traversed twice per contour pass, and a second-order mesh eight times.
            if (V.bOrder2nd == false)
            {
                // Triangles (1, 3, 4) and (1, 2, 3) share the 1–3 diagonal. Both interpolate along
                // it between the same two values, so a line crossing it meets at matching points.
                DrawContourLine(1, 3, 4);
                DrawContourLine(1, 2, 3);
            }

            else
            {
                // The corner triangles take corners 1, 2, 3 and 4 with their adjacent mid-side
                // pairs (5, 8), (5, 6), (6, 7) and (8, 7). Vertex order inside a call does not
                // matter, because the values are sorted.
                DrawContourLine(1, 5, 8);
                DrawContourLine(5, 2, 6);
                DrawContourLine(6, 3, 7);
                DrawContourLine(8, 7, 4);
                // The inner triangles join neighbouring mid-side pairs to the centre, marked by 0.
                // Together with the corner triangles they tile the straight-edged outline
                // 1-5-2-6-3-7-4-8.
                DrawContourLine(8, 5, 0);
                DrawContourLine(5, 6, 0);
                DrawContourLine(6, 7, 0);
                DrawContourLine(7, 8, 0);
            }
        }
        #endregion

        #region--- 等高線のラインを描画する処理
        /// <summary>
        /// This draws the contour lines crossing triangle (N1, N2, N3) in every drawable element.
        /// N3 = 0 appears only for second order and means the element centre: its value is dPNC,
        /// and its position and displacement are the means of the eight nodes. It needs dPN and
        /// dPNC from ValueNode for the current flag. Any exception ends the pass silently, and what
        /// was already painted stays.
        /// </summary>
        public void DrawContourLine(int N1, int N2, int N3)
        {
            try
            {
                // iMax, iMin and iMid are positions 1–3 within the triangle (N1, N2, N3), not node
                // numbers. Position 3 stands for the centre when N3 is 0.
                int iMax = 0;
                int iMin = 0;
                int iMid = 0;
                int i, j, n, idx, elem, s0, lineNum, level, colorIdx, colorNum, maxLines, magNum;
                int red, green, blue, r1, g1, b1, r2, g2, b2;
                double pmax, pmin, pitch;
                // valMax, valMin and valMid hold the sorted vertex values of the current triangle,
                // and are recomputed for every element.
                double valMax = 0;
                double valMin = 0;
                double valMid = 0;
                double cval, hXpp, hYpp, posix1, posiy1;
                // nx, ny, nu and nv hold the element centre's undeformed position and
                // displacement. They are set only for second order, the only case that reads them.
                double nx = 0;
                double ny = 0;
                double nu = 0;
                double nv = 0;
                // up uses slots 1–3 for the values at N1, N2 and N3 in that order, so up[iMid] is
                // the middle value after sorting.
                double[] up = new double[5];
                double[] pp = new double[9];
                double[] pp2 = new double[9];
                // pu and pv carry the displacements of the sorted vertices in the same slots as pp
                // and pp2. Each interpolated point is therefore position plus dScale times
                // displacement.
                double[] pu = new double[4];
                double[] pv = new double[4];
                Color ccl;
                // ContC stays empty unless high magnification builds the blended palette below,
                // and it is read only in that mode.
                Color[] ContC = new Color[0];
                // The line width is dCLineSize × 0.99 divided by mdraw.dWidth().
                double width = mdraw.dWidth();
                Pen pPen;
                // Example: dCLineSize 2 with dWidth() 1 gives a pen 1.98 wide, and doubling
                // dWidth() halves it.
                float PSize = (float)(V.dCLineSize * 0.99 / width);
                // Xsa is the tolerance below which valMax and valMid count as equal.
                double Xsa = V.dSmall * 1e-15;

                // This sets the view scale for this pass: world positions are divided by dWScale
                // when mapped to the screen.
                V.dWScale = V.dVScale / V.dZoomP;

                // The colour range is either the computed dPmax/dPmin or the fixed
                // dContourMax/dContourMin.
                if (V.bAutoColorScale == true)
                {
                    // With the automatic range, the lines follow whichever of ValueNode and
                    // ValueElem last set dPmax/dPmin.
                    pmax = V.dPmax;
                    pmin = V.dPmin;
                }

                else
                {
                    // The fixed range can be narrower than the data. Triangles wholly outside it
                    // are skipped, and lines past its ends fail the colour test near the end.
                    pmax = V.dContourMax;
                    pmin = V.dContourMin;
                }

                if (V.bHighMag == false)
                {
                    // Without high magnification, the base palette cContour is indexed directly up
                    // to colorNum = iContourNum.
                    colorNum = V.iContourNum;
                }

                else
                {
                    // High-magnification palette: the 14 base colours cContour[1..14] become 13
                    // segments, each of magNum linearly blended steps. The division is integer
                    // division, so iHighMag 3 with iContourNum 10 gives magNum 42 / 10 = 4.
                    magNum = V.iHighMag * 14 / V.iContourNum;
                    // Example: magNum 4 gives 54 slots. Slots 1..52 come from the blend loop, slot
                    // 53 holds the last base colour, and slot 0 is not filled.
                    ContC = new Color[magNum * 13 + 2];
                    // The blend reads cContour[i + 1] up to i = 13, so the base palette is read at
                    // indices 1..14 whatever iContourNum is.
                    for (i = 1; i <= 13; i++)
                    {
                        r1 = V.cContour[i].R;
                        g1 = V.cContour[i].G;
                        b1 = V.cContour[i].B;
                        r2 = V.cContour[i + 1].R;
                        g2 = V.cContour[i + 1].G;
                        b2 = V.cContour[i + 1].B;
                        for (j = 1; j <= magNum; j++)
                        {
                            // Example: with magNum 4, step 1 of segment 2 lands at idx 5, which
                            // holds cContour[2] exactly.
                            idx = magNum * (i - 1) + j;
                            // Step j = 1 reproduces the segment's start colour exactly, and the
                            // blend truncates toward zero. Example: with magNum 4, red going 0 →
                            // 255 gives 0, 63, 127, 191. The 255 then arrives as step 1 of the
                            // next segment.
                            blue = b1 + (b2 - b1) * (j - 1) / magNum;
                            red = r1 + (r2 - r1) * (j - 1) / magNum;
                            green = g1 + (g2 - g1) * (j - 1) / magNum;
                            if (blue > 255) blue = 255;
                            if (blue < 0) blue = 0;
                            if (red > 255) red = 255;
                            if (red < 0) red = 0;
                            if (green > 255) green = 255;
                            if (green < 0) green = 0;
                            ContC[idx] = Color.FromArgb(red, green, blue);
                        }
                    }

                    // The last slot holds the 14th base colour, which no segment's steps reach.
                    ContC[magNum * 13 + 1] = V.cContour[14];
                    // colorNum counts the usable colours: (iContourNum − 1) × magNum + 1. With
                    // iContourNum 14 and iHighMag 2 this is 13 × 2 + 1 = 27, the last slot of
                    // ContC.
                    colorNum = (V.iContourNum - 1) * magNum + 1;
                }

                // maxLines caps how many lines a single triangle can receive.
                maxLines = V.iHighMag * colorNum;
                // A single colour would leave no gap between levels and a zero divisor in the
                // pitch below.
                if (colorNum == 1)
                {
                    return;
                }

                // The lines use colorNum levels with both ends included. Example: pmin 0, pmax 100
                // and colorNum 11 give pitch 10 and levels 0, 10, …, 100.
                pitch = (pmax - pmin) / (colorNum - 1);
                // s0 is 1 or 2, so 4 × s0 covers the four corner nodes or all eight nodes of an
                // element.
                if (V.bOrder2nd == false)
                {
                    s0 = 1;
                }

                else
                {
                    s0 = 2;
                }

                // Elements are visited in number order, and the early break below relies on
                // computed elements being numbered first.
                for (elem = 1; elem <= V.iNE; elem++)
                {
                    // Elements are expected to be numbered with the computed ones first. The first
                    // element past the count for the current flag ends the loop.
                    if ((V.iVFlag >= 1 & V.iVFlag <= 16 & elem > V.iCalcNE1) || (V.iVFlag >= 17 & V.iVFlag <= 23 & elem > V.iCalcNE2))
                    {
                        break;
                    }

                    // Elements the drawing settings exclude are skipped, but they do not end the
                    // loop.
                    if (mdraw.bCheckElem1(elem) == true)
                    {
                        if (V.bOrder2nd == true)
                        {
                            // This is the centre of a second-order element, needed only when N3 is
                            // 0. The same means of displacement move it with the mesh.
                            nx = 0.125 * (V.dXX[V.iINode[1, elem]] + V.dXX[V.iINode[2, elem]] + V.dXX[V.iINode[3, elem]] + V.dXX[V.iINode[4, elem]] + V.dXX[V.iINode[5, elem]] + V.dXX[V.iINode[6, elem]] + V.dXX[V.iINode[7, elem]] + V.dXX[V.iINode[8, elem]]);
                            ny = 0.125 * (V.dYY[V.iINode[1, elem]] + V.dYY[V.iINode[2, elem]] + V.dYY[V.iINode[3, elem]] + V.dYY[V.iINode[4, elem]] + V.dYY[V.iINode[5, elem]] + V.dYY[V.iINode[6, elem]] + V.dYY[V.iINode[7, elem]] + V.dYY[V.iINode[8, elem]]);
                            nu = 0.125 * (V.dUU[V.iINode[1, elem]] + V.dUU[V.iINode[2, elem]] + V.dUU[V.iINode[3, elem]] + V.dUU[V.iINode[4, elem]] + V.dUU[V.iINode[5, elem]] + V.dUU[V.iINode[6, elem]] + V.dUU[V.iINode[7, elem]] + V.dUU[V.iINode[8, elem]]);
                            nv = 0.125 * (V.dVV[V.iINode[1, elem]] + V.dVV[V.iINode[2, elem]] + V.dVV[V.iINode[3, elem]] + V.dVV[V.iINode[4, elem]] + V.dVV[V.iINode[5, elem]] + V.dVV[V.iINode[6, elem]] + V.dVV[V.iINode[7, elem]] + V.dVV[V.iINode[8, elem]]);
                        }

                        for (n = 1; n <= 4 * s0; n++)
                        {
                            pp[n] = V.dXX[V.iINode[n, elem]] + V.dScale * V.dUU[V.iINode[n, elem]];
                            pp2[n] = V.dYY[V.iINode[n, elem]] + V.dScale * V.dVV[V.iINode[n, elem]];
                        }

                        // A first-order element never takes the centre branch, whatever N3 is.
                        if (!V.bOrder2nd | N3 != 0)
                        {
                            // Corner and mid-side vertices take their dPN values. A nonzero N3
                            // always names a node slot, whatever the element order.
                            up[1] = V.dPN[V.iINode[N1, elem]];
                            up[2] = V.dPN[V.iINode[N2, elem]];
                            up[3] = V.dPN[V.iINode[N3, elem]];
                        }

                        else
                        {
                            up[1] = V.dPN[V.iINode[N1, elem]];
                            up[2] = V.dPN[V.iINode[N2, elem]];
                            // The centre vertex takes the element value. After a second-order
                            // ValueNode pass this is the centre sample; after ValueElem it is the
                            // nine-sample mean.
                            up[3] = V.dPNC[elem];
                        }

                        // The three vertices are sorted by value. Slot 1 of pp/pp2/pu/pv holds the
                        // lowest vertex, slot 2 the highest and slot 3 the middle one. Coordinates
                        // stay undeformed, and dScale × displacement is added when interpolating.
                        valMax = up[1];
                        valMin = up[1];
                        iMax = 1;
                        iMin = 1;
                        // Min and max both start at vertex N1.
                        pp[2] = V.dXX[V.iINode[N1, elem]];
                        pp2[2] = V.dYY[V.iINode[N1, elem]];
                        pu[2] = V.dUU[V.iINode[N1, elem]];
                        pv[2] = V.dVV[V.iINode[N1, elem]];
                        pp[1] = V.dXX[V.iINode[N1, elem]];
                        pp2[1] = V.dYY[V.iINode[N1, elem]];
                        pu[1] = V.dUU[V.iINode[N1, elem]];
                        pv[1] = V.dVV[V.iINode[N1, elem]];

                        // The max moves on ≥ and the min moves on <, so at each step a vertex can
                        // move only one of them. iMax and iMin therefore always end on different
                        // vertices, even when values tie, and the search below finds exactly one
                        // middle vertex. Example: when all three values are equal, the min is
                        // vertex 1, the max vertex 3 and the middle vertex 2.
                        if (up[2] >= valMax)
                        {
                            // Whenever the max moves to a vertex, that vertex's undeformed
                            // position and displacement move into slot 2 with it, so value and
                            // position never separate.
                            valMax = up[2];
                            iMax = 2;
                            pp[2] = V.dXX[V.iINode[N2, elem]];
                            pp2[2] = V.dYY[V.iINode[N2, elem]];
                            pu[2] = V.dUU[V.iINode[N2, elem]];
                            pv[2] = V.dVV[V.iINode[N2, elem]];
                        }

                        if (up[2] < valMin)
                        {
                            valMin = up[2];
                            iMin = 2;
                            pp[1] = V.dXX[V.iINode[N2, elem]];
                            pp2[1] = V.dYY[V.iINode[N2, elem]];
                            pu[1] = V.dUU[V.iINode[N2, elem]];
                            pv[1] = V.dVV[V.iINode[N2, elem]];
                        }

                        if (up[3] >= valMax)
                        {
                            valMax = up[3];
                            iMax = 3;

                            // The position of vertex N3 comes from its node, or, for the centre,
                            // from the means computed for this element.
                            if (!V.bOrder2nd | N3 != 0)
                            {
                                pp[2] = V.dXX[V.iINode[N3, elem]];
                                pp2[2] = V.dYY[V.iINode[N3, elem]];
                                pu[2] = V.dUU[V.iINode[N3, elem]];
                                pv[2] = V.dVV[V.iINode[N3, elem]];
                            }

                            else
                            {
                                pp[2] = nx;
                                pp2[2] = ny;
                                pu[2] = nu;
                                pv[2] = nv;
                            }
                        }

                        if (up[3] < valMin)
                        {
                            valMin = up[3];
                            iMin = 3;

                            if (!V.bOrder2nd | N3 != 0)
                            {
                                pp[1] = V.dXX[V.iINode[N3, elem]];
                                pp2[1] = V.dYY[V.iINode[N3, elem]];
                                pu[1] = V.dUU[V.iINode[N3, elem]];
                                pv[1] = V.dVV[V.iINode[N3, elem]];
                            }

                            else
                            {
                                pp[1] = nx;
                                pp2[1] = ny;
                                pu[1] = nu;
                                pv[1] = nv;
                            }
                        }

                        // The vertex that is neither max nor min is the middle one. For j = 3 with
                        // N3 = 0 it is the element centre.
                        for (j = 1; j <= 3; j++)
                        {
                            if (j != iMax & j != iMin)
                            {
                                iMid = j;
                                valMid = up[j];
                                if (j == 1)
                                {
                                    pp[3] = V.dXX[V.iINode[N1, elem]];
                                    pp2[3] = V.dYY[V.iINode[N1, elem]];
                                    pu[3] = V.dUU[V.iINode[N1, elem]];
                                    pv[3] = V.dVV[V.iINode[N1, elem]];
                                }

                                else if (j == 2)
                                {
                                    pp[3] = V.dXX[V.iINode[N2, elem]];
                                    pp2[3] = V.dYY[V.iINode[N2, elem]];
                                    pu[3] = V.dUU[V.iINode[N2, elem]];
                                    pv[3] = V.dVV[V.iINode[N2, elem]];
                                }

                                else if (!V.bOrder2nd | N3 != 0)
                                {
                                    pp[3] = V.dXX[V.iINode[N3, elem]];
                                    pp2[3] = V.dYY[V.iINode[N3, elem]];
                                    pu[3] = V.dUU[V.iINode[N3, elem]];
                                    pv[3] = V.dVV[V.iINode[N3, elem]];
                                }

                                else
                                {
                                    pp[3] = nx;
                                    pp2[3] = ny;
                                    pu[3] = nu;
                                    pv[3] = nv;
                                }
                            }
                        }

                        // Triangles wholly above pmax or wholly below pmin get no lines.
                        if (!(valMin > pmax) && !(valMax < pmin))
                        {
                            // This guard comes before the int casts. With a tiny pitch the ratio
                            // could exceed the int range, so the count is capped at maxLines
                            // first.
                            if (Math.Abs((valMax - pmin) / pitch - (valMin - pmin) / pitch) > maxLines)
                            {
                                // Example: values spanning 1000 pitches with maxLines 20 draw only
                                // the first 20 levels above valMin's level.
                                lineNum = maxLines;
                            }

                            else
                            {
                                // This counts the levels above valMin's level up to valMax's
                                // level. Example: pmin 0, pitch 10 and values 13 and 47 give 4 − 1
                                // = 3 lines, at 20, 30 and 40.
                                lineNum = (int)((valMax - pmin) / pitch) - (int)((valMin - pmin) / pitch);
                            }

                            // lineNum is 0 when valMin and valMax fall within the same pitch, for
                            // example 13 and 17 with pitch 10. A triangle that no level crosses
                            // draws nothing.
                            if (lineNum > 0)
                            {
                                for (j = 1; j <= lineNum; j++)
                                {
                                    // level counts pitches from pmin, and cval is the value at
                                    // which the line is drawn.
                                    level = (int)((valMin - pmin) / pitch) + j;
                                    cval = level * pitch + pmin;
                                    // This is the point on the min–max edge where the linear value
                                    // equals cval. lineNum > 0 only when valMin and valMax fall on
                                    // different levels, so valMax − valMin is nonzero here.
                                    // Example: values 13 and 47 with cval 30 put the point (30 −
                                    // 13) / 34 = 0.5 of the way toward the max vertex.
                                    hXpp = ((valMax - cval) * (pp[1] + V.dScale * pu[1]) + (cval - valMin) * (pp[2] + V.dScale * pu[2])) / (valMax - valMin);
                                    hYpp = ((valMax - cval) * (pp2[1] + V.dScale * pv[1]) + (cval - valMin) * (pp2[2] + V.dScale * pv[2])) / (valMax - valMin);

                                    // The second point lies on the mid–max edge when cval is at or
                                    // above the middle value, and otherwise on the min–mid edge. A
                                    // mid–max difference within Xsa falls back to the min–mid edge
                                    // so the division stays defined.
                                    if (!(cval < up[iMid]) && !(Math.Abs(valMax - valMid) < Xsa))
                                    {
                                        // Example: mid 25, max 47 and cval 30 put the point (30 −
                                        // 25) / 22 = 0.23 of the way from the middle vertex to the
                                        // max vertex.
                                        posix1 = ((valMax - cval) * (pp[3] + V.dScale * pu[3]) + (cval - valMid) * (pp[2] + V.dScale * pu[2])) / (valMax - valMid);
                                        posiy1 = ((valMax - cval) * (pp2[3] + V.dScale * pv[3]) + (cval - valMid) * (pp2[2] + V.dScale * pv[2])) / (valMax - valMid);
                                    }

                                    else
                                    {
                                        // Example: min 13, mid 25 and cval 20 put the point (20 −
                                        // 13) / 12 = 0.58 of the way from the min vertex to the
                                        // middle vertex.
                                        posix1 = ((valMid - cval) * (pp[1] + V.dScale * pu[1]) + (cval - valMin) * (pp[3] + V.dScale * pu[3])) / (valMid - valMin);
                                        posiy1 = ((valMid - cval) * (pp2[1] + V.dScale * pv[1]) + (cval - valMin) * (pp2[3] + V.dScale * pv[3])) / (valMid - valMin);
                                    }

                                    // The colour comes from rounding the level's position in the
                                    // range to the nearest of colorNum colours. A line at level k,
                                    // with cval = pmin + k × pitch, gets colour k + 1, so pmin
                                    // takes colour 1 and pmax takes colour colorNum.
                                    if ((cval - pmin) / (pmax - pmin) * (colorNum - 1) > colorNum)
                                    {
                                        // A value past the top maps to colorNum + 1 and one below
                                        // the bottom maps to 0. The test below rejects both, so no
                                        // line is drawn there.
                                        colorIdx = colorNum + 1;
                                    }

                                    else if ((cval - pmin) / (pmax - pmin) * (colorNum - 1) < 0)
                                    {
                                        colorIdx = 0;
                                    }

                                    else
                                    {
                                        colorIdx = (int)((cval - pmin) / (pmax - pmin) * (colorNum - 1) + 0.5) + 1;
                                    }

                                    // An index outside 1..colorNum means the line lies outside the
                                    // colour range, and it is not drawn.
                                    if (!(colorIdx < 1 | colorIdx > colorNum))
                                    {
                                        if (V.bHighMag == false)
                                        {
                                            ccl = V.cContour[colorIdx];
                                        }

                                        else
                                        {
                                            // ContC slots 1..colorNum are all filled when colorNum
                                            // ≤ magNum × 13 + 1, which holds whenever iContourNum
                                            // is at most 14.
                                            ccl = ContC[colorIdx];
                                        }

                                        // A new pen is made per line, in that line's colour.
                                        pPen = new Pen(ccl, PSize);
                                        // This is the screen mapping used throughout: x / dWScale
                                        // + dVSXP and 1 − y / dWScale + dVSYP. World y is negated
                                        // so that larger y appears higher.
                                        frm1.mgrfx.DrawLine(pPen, (float)(hXpp / V.dWScale + V.dVSXP), (float)(1 - hYpp / V.dWScale + V.dVSYP), (float)(posix1 / V.dWScale + V.dVSXP), (float)(1 - posiy1 / V.dWScale + V.dVSYP));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

        }
        #endregion

        #region--- 塗りつぶし等高線を描画する処理
        /// <summary>
        /// Fills contour bands on first-order elements. Each quad is split into triangles (1, 2, 3)
        /// and (1, 3, 4). Every level line crossing a triangle cuts it into strips, each filled
        /// with its band colour. It reads node values from dPN only.
        /// </summary>
        public void DrawBrush1()
        {
            try
            {
                // bLow and bTri carry state through the cut loop. bLow describes the current cut;
                // bTri records whether the previous cut was below the middle vertex.
                bool bLow = false;
                bool bTri = false;
                int i, j, idx, level;
                // N is an int 0 used as the outline pen width.
                int N = 0;
                int iMax = 0;
                int iMin = 0;
                int iMid = 0;
                // nodeMax, nodeMin and nodeMid are mesh node numbers. Positions are therefore read
                // from dXX/dYY and dUU/dVV each time a point is mapped, rather than carried along.
                int nodeMax = 0;
                int nodeMin = 0;
                int nodeMid = 0;
                int lineNum, colorIdx, n1, n2, n3, n4, n5, n6, colorNum, maxLines, magNum;
                int red, green, blue, r1, g1, b1, r2, g2, b2;
                // jxx1..jyy5 are screen points recomputed for every cut: h, p, and the min, mid
                // and max vertices.
                float jxx1, jyy1, jxx2, jyy2, jxx3, jyy3, jxx4, jyy4, jxx5, jyy5;
                // jxx6/jyy6 and jxx7/jyy7 hold the previous cut's h and p, so the next strip can
                // be closed against it.
                float jxx6 = 0;
                float jyy6 = 0;
                float jxx7 = 0;
                float jyy7 = 0;
                double pmax, pmin, pitch;
                double valMax = 0;
                double valMin = 0;
                double valMid = 0;
                double cval, hx, hy, px2, py2;
                // up holds the current triangle's three vertex values in slots 1–3, and slot iMid
                // is read when placing p.
                double[] up = new double[5];

                // The three point arrays fit a triangle, a four-cornered strip, and the
                // five-cornered strip that wraps round the middle vertex.
                PointF[] pPoi = new PointF[3];
                PointF[] pPoi2 = new PointF[4];
                PointF[] pPoi3 = new PointF[5];

                // ccl and brsh start with the first palette colour. Each polygon replaces them
                // before it is filled.
                Color ccl = V.cContour[1];
                Color[] ContC = new Color[0];

                Brush brsh = new SolidBrush(ccl);
                // Outlines use a width-0 pen in the fill colour. GDI+ draws width 0 as the
                // thinnest line the device allows.
                Pen pPen = new Pen(brsh, N);
                // valx is the tolerance below which two vertex values count as equal, in which
                // case the edge midpoint stands in for interpolation.
                double valx = V.dSmall * 1e-15;

                V.dWScale = V.dVScale / V.dZoomP;

                // The first triangle uses n1–n3 and the second uses n4–n6. They share the 1–3
                // diagonal.
                n1 = 1;
                n2 = 2;
                n3 = 3;
                n4 = 1;
                n5 = 3;
                n6 = 4;

                // The band range comes from the computed extremes or from the fixed limits,
                // exactly as for the contour lines.
                if (V.bAutoColorScale == true)
                {
                    pmax = V.dPmax;
                    pmin = V.dPmin;
                }

                else
                {
                    pmax = V.dContourMax;
                    pmin = V.dContourMin;
                }

                if ((V.bHighMag == false))
                {
                    colorNum = V.iContourNum;
                }

                else
                {
                    // The high-magnification palette is built the same way as in DrawContourLine,
                    // so the same colour number gives the same colour in both passes.
                    magNum = V.iHighMag * 14 / V.iContourNum;
                    ContC = new Color[magNum * 13 + 2];
                    for (i = 1; i <= 13; i++)
                    {
                        r1 = V.cContour[i].R;
                        g1 = V.cContour[i].G;
                        b1 = V.cContour[i].B;
                        r2 = V.cContour[i + 1].R;
                        g2 = V.cContour[i + 1].G;
                        b2 = V.cContour[i + 1].B;
                        for (j = 1; j <= magNum; j++)
                        {
                            idx = magNum * (i - 1) + j;
                            blue = b1 + (b2 - b1) * (j - 1) / magNum;
                            red = r1 + (r2 - r1) * (j - 1) / magNum;
                            green = g1 + (g2 - g1) * (j - 1) / magNum;

                            if (blue > 255) blue = 255;
                            if (blue < 0) blue = 0;
                            if (red > 255) red = 255;
                            if (red < 0) red = 0;
                            if (green > 255) green = 255;
                            if (green < 0) green = 0;

                            ContC[idx] = Color.FromArgb(red, green, blue);
                        }
                    }

                    ContC[magNum * 13 + 1] = V.cContour[14];
                    colorNum = (V.iContourNum - 1) * magNum + 1;
                }

                // Example: iHighMag 2 and colorNum 10 allow at most 20 cuts per triangle.
                maxLines = V.iHighMag * colorNum;
                // Unlike the lines, the bands split the range into colorNum equal parts. Band k
                // spans pmin + (k − 1) × pitch to pmin + k × pitch and takes colour k. Example:
                // 0..100 with 10 colours gives pitch 10, and a value of 37 falls in band 4.
                pitch = (pmax - pmin) / colorNum;

                // Elements are visited in number order, and the loop ends at the first element
                // beyond the computed count for the flag.
                for (i = 1; i <= V.iNE; i++)
                {
                    if ((V.iVFlag >= 1 & V.iVFlag <= 16 & i > V.iCalcNE1) || (V.iVFlag >= 17 & V.iVFlag <= 23 & i > V.iCalcNE2))
                        break;

                    if (mdraw.bCheckElem1(i) == true)
                    {
                        // The first triangle reads dPN at slots n1, n2 and n3, that is nodes 1, 2
                        // and 3 of the element.
                        up[1] = V.dPN[V.iINode[n1, i]];
                        up[2] = V.dPN[V.iINode[n2, i]];
                        up[3] = V.dPN[V.iINode[n3, i]];

                        valMax = up[1];
                        valMin = up[1];

                        iMax = 1;
                        iMin = 1;

                        // Both extremes start at the node in slot n1 and move only when a later
                        // vertex wins its comparison.
                        nodeMax = V.iINode[n1, i];
                        nodeMin = V.iINode[n1, i];

                        // This uses the same ≥ / < tie rule as the line contours, so nodeMin and
                        // nodeMax never come from the same slot and nodeMid is always set.
                        if (up[2] >= valMax)
                        {
                            valMax = up[2];
                            iMax = 2;
                            nodeMax = V.iINode[n2, i];
                        }

                        if (up[2] < valMin)
                        {
                            valMin = up[2];
                            iMin = 2;
                            nodeMin = V.iINode[n2, i];
                        }

                        if (up[3] >= valMax)
                        {
                            valMax = up[3];
                            iMax = 3;
                            nodeMax = V.iINode[n3, i];
                        }

                        if (up[3] < valMin)
                        {
                            valMin = up[3];
                            iMin = 3;
                            nodeMin = V.iINode[n3, i];
                        }

                        // The slot that is neither max nor min becomes the middle vertex. Its
                        // value is kept in valMid and is also read back as up[iMid].
                        for (j = 1; j <= 3; j++)
                        {
                            if (j != iMax & j != iMin)
                            {
                                iMid = j;
                                valMid = up[j];
                                if (j == 1)
                                {
                                    nodeMid = V.iINode[n1, i];
                                }

                                else if (j == 2)
                                {
                                    nodeMid = V.iINode[n2, i];
                                }

                                else
                                {
                                    nodeMid = V.iINode[n3, i];
                                }
                            }
                        }

                        // As for the lines, the count is capped before the int casts, so a tiny
                        // pitch cannot overflow them.
                        if (Math.Abs((valMax - pmin) / pitch - (valMin - pmin) / pitch) > maxLines)
                        {
                            lineNum = maxLines;
                        }

                        else
                        {
                            // Example: pmin 0, pitch 10 and values 13 and 47 give 4 − 1 = 3 cuts,
                            // at 20, 30 and 40.
                            lineNum = (int)((valMax - pmin) / pitch) - (int)((valMin - pmin) / pitch);
                        }

                        // The count is forced into 0..maxLines. It is 0 when the triangle lies
                        // wholly outside the range, which leads to the whole-triangle fill below.
                        if (valMax < pmin | valMin > pmax)
                            lineNum = 0;
                        if (lineNum <= 0)
                            lineNum = 0;
                        if (lineNum > maxLines)
                            lineNum = maxLines;

                        // When no level crosses the triangle, it is filled whole in valMin's band
                        // colour. Clamping gives values outside the range the end colours.
                        if (lineNum == 0)
                        {
                            // The vertices are mapped in min, mid, max order. Any order traces the
                            // same triangle, so the sort does not affect the fill.
                            jxx1 = (float)((V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin]) / V.dWScale + V.dVSXP);
                            jyy1 = (float)(1 - (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin]) / V.dWScale + V.dVSYP);
                            jxx2 = (float)((V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid]) / V.dWScale + V.dVSXP);
                            jyy2 = (float)(1 - (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid]) / V.dWScale + V.dVSYP);
                            jxx3 = (float)((V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax]) / V.dWScale + V.dVSXP);
                            jyy3 = (float)(1 - (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax]) / V.dWScale + V.dVSYP);

                            // Example with pmin 0, pitch 10 and colorNum 10: valMin 37 gives band
                            // 4, and valMin 120 gives 11, clamped to 10. valMin −5 gives
                            // (int)(−0.5) + 1 = 1, because the cast truncates toward zero.
                            if ((valMin - pmin) / pitch + 1 > colorNum)
                                colorIdx = colorNum + 1;
                            else
                                colorIdx = (int)((valMin - pmin) / pitch) + 1;

                            if (colorIdx > colorNum) colorIdx = colorNum;
                            if (colorIdx < 1) colorIdx = 1;

                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                            else ccl = ContC[colorIdx];

                            pPoi[0] = new PointF(jxx1, jyy1);
                            pPoi[1] = new PointF(jxx2, jyy2);
                            pPoi[2] = new PointF(jxx3, jyy3);
                            brsh = new SolidBrush(ccl);
                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                            // With bFastDraw off, an outline drawn with the same brush is laid
                            // over the fill. This adds the thinnest line round the polygon without
                            // changing its colour.
                            if (V.bFastDraw == false)
                            {
                                pPen = new Pen(brsh, N);
                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                            }
                        }

                        else
                        {
                            // This walks the level lines upward from the lowest vertex. Each level
                            // cuts the triangle from h, on the min–max edge, to p, on the min–mid
                            // or mid–max edge. The strip under each cut is filled in colour
                            // "level". After the last cut, the rest of the triangle above it is
                            // filled in colour level + 1. Example with values 13 (min), 25 (mid),
                            // 47 (max), pmin 0 and pitch 10: the cuts fall at 20, 30 and 40. That
                            // gives a triangle in colour 2, then a five-cornered strip in colour 3
                            // because the middle vertex lies between the cuts at 20 and 30, then a
                            // four-cornered strip in colour 4, then a triangle in colour 5 up to
                            // the top vertex.
                            for (j = 1; j <= lineNum; j++)
                            {
                                // Example: valMin 13, pmin 0 and pitch 10 give level 2 and cval 20
                                // for j = 1. Each later j adds one pitch.
                                level = (int)((valMin - pmin) / pitch) + j;
                                cval = level * pitch + pmin;

                                // Equal end values would make the edge flat, so its midpoint is
                                // used instead of dividing.
                                if (Math.Abs(valMax - valMin) > valx)
                                {
                                    // h lies on the min–max edge at the fraction (cval − valMin) /
                                    // (valMax − valMin) from the min vertex. For 13, 47 and cval
                                    // 20 that is 7 / 34 = 0.21. The positions already include
                                    // dScale times displacement.
                                    hx = ((valMax - cval) * (V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin]) + (cval - valMin) * (V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax])) / (valMax - valMin);
                                    hy = ((valMax - cval) * (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin]) + (cval - valMin) * (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax])) / (valMax - valMin);
                                }

                                else
                                {
                                    hx = 0.5 * (V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin] + (V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax]));
                                    hy = 0.5 * (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin] + (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax]));
                                }

                                // bLow means this cut lies below the middle vertex. Then p sits on
                                // the min–mid edge and the middle vertex is still above the cut.
                                // Otherwise p sits on the mid–max edge and the middle vertex is
                                // already below.
                                if (!(cval < up[iMid]))
                                {
                                    bLow = false;
                                    // If the mid and max values are equal, the midpoint of that
                                    // edge stands in.
                                    if (Math.Abs(valMax - valMid) > valx)
                                    {
                                        // Example: mid 25, max 47 and cval 30 put p (30 − 25) / 22
                                        // = 0.23 of the way from the middle vertex to the max
                                        // vertex.
                                        px2 = ((valMax - cval) * (V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid]) + (cval - valMid) * (V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax])) / (valMax - valMid);
                                        py2 = ((valMax - cval) * (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid]) + (cval - valMid) * (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax])) / (valMax - valMid);
                                    }

                                    else
                                    {
                                        px2 = 0.5 * (V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid] + (V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax]));
                                        py2 = 0.5 * (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid] + (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax]));
                                    }
                                }

                                else
                                {
                                    bLow = true;
                                    if (Math.Abs(valMid - valMin) > valx)
                                    {
                                        // Example: min 13, mid 25 and cval 20 put p 7 / 12 = 0.58
                                        // of the way from the min vertex to the middle vertex.
                                        px2 = ((valMid - cval) * (V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin]) + (cval - valMin) * (V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid])) / (valMid - valMin);
                                        py2 = ((valMid - cval) * (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin]) + (cval - valMin) * (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid])) / (valMid - valMin);
                                    }

                                    else
                                    {
                                        px2 = 0.5 * (V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin] + (V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid]));
                                        py2 = 0.5 * (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin] + (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid]));
                                    }
                                }

                                // The strip just below level L lies in band L and takes colour L,
                                // clamped to the palette.
                                colorIdx = level;
                                // Example: cuts at 20, 30 and 40 colour the strips beneath them 2,
                                // 3 and 4, and values from 10 to 20 lie in band 2. A level of 12
                                // with colorNum 10 is clamped to 10.
                                if (colorIdx > colorNum) colorIdx = colorNum;
                                if (colorIdx < 1) colorIdx = 1;

                                if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                else ccl = ContC[colorIdx];

                                // Screen points: 1 is h, 2 is p, and 3/4/5 are the min, mid and
                                // max vertices.
                                jxx1 = (float)(hx / V.dWScale + V.dVSXP);
                                jyy1 = (float)(1 - hy / V.dWScale + V.dVSYP);
                                jxx2 = (float)(px2 / V.dWScale + V.dVSXP);
                                jyy2 = (float)(1 - py2 / V.dWScale + V.dVSYP);
                                jxx3 = (float)((V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin]) / V.dWScale + V.dVSXP);
                                jyy3 = (float)(1 - (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin]) / V.dWScale + V.dVSYP);
                                jxx4 = (float)((V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid]) / V.dWScale + V.dVSXP);
                                jyy4 = (float)(1 - (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid]) / V.dWScale + V.dVSYP);
                                jxx5 = (float)((V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax]) / V.dWScale + V.dVSXP);
                                jyy5 = (float)(1 - (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax]) / V.dWScale + V.dVSYP);

                                // On the first cut, the region under it is the triangle (min, h,
                                // p) when the cut is below the middle vertex. It is the quad (min,
                                // h, p, mid) when the middle vertex is already under the cut.
                                if (j == 1 & j != lineNum)
                                {
                                    // In the worked example, the first cut at 20 lies below the
                                    // middle value 25. The filled region is then the triangle
                                    // (min, h, p) in colour 2.
                                    if (bLow)
                                    {
                                        pPoi[0] = new PointF(jxx3, jyy3);
                                        pPoi[1] = new PointF(jxx1, jyy1);
                                        pPoi[2] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                        }

                                        // bTri records whether the previous cut ran to the min–mid
                                        // edge. jxx6/jyy6 and jxx7/jyy7 keep that cut's h and p.
                                        // Both are always written at j = 1 before any later j in
                                        // the same triangle reads them, so values left over from
                                        // another element are never used.
                                        bTri = true;
                                    }

                                    else
                                    {
                                        // Here the middle vertex is already under the first cut.
                                        // The filled quad runs min, h, p, then back through the
                                        // middle vertex.
                                        pPoi2[0] = new PointF(jxx3, jyy3);
                                        pPoi2[1] = new PointF(jxx1, jyy1);
                                        pPoi2[2] = new PointF(jxx2, jyy2);
                                        pPoi2[3] = new PointF(jxx4, jyy4);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }

                                        bTri = false;
                                    }

                                    // This cut becomes the lower edge of the next strip.
                                    jxx6 = jxx1;
                                    jyy6 = jyy1;
                                    jxx7 = jxx2;
                                    jyy7 = jyy2;
                                }

                                else if (j != 1 & j == lineNum)
                                {
                                    // On the last of several cuts, the strip between the previous
                                    // cut and this one is drawn first, and then the part of the
                                    // triangle above this cut.
                                    if (bLow)
                                    {
                                        pPoi2[0] = new PointF(jxx6, jyy6);
                                        pPoi2[1] = new PointF(jxx1, jyy1);
                                        pPoi2[2] = new PointF(jxx2, jyy2);
                                        pPoi2[3] = new PointF(jxx7, jyy7);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }

                                        // Above a cut that is still below the middle vertex, the
                                        // remainder is the quad (h, max, mid, p). It is filled
                                        // with the next band's colour.
                                        colorIdx = level + 1;
                                        if (colorIdx > colorNum) colorIdx = colorNum;
                                        if (colorIdx < 1) colorIdx = 1;
                                        if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                        else ccl = ContC[colorIdx];

                                        // The quad h, max, mid, p is the top piece when the last
                                        // cut is still below the middle vertex. It takes band
                                        // level + 1.
                                        pPoi2[0] = new PointF(jxx1, jyy1);
                                        pPoi2[1] = new PointF(jxx5, jyy5);
                                        pPoi2[2] = new PointF(jxx4, jyy4);
                                        pPoi2[3] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }
                                    }

                                    else
                                    {
                                        // The previous cut was below the middle vertex and this
                                        // one is above it. The strip between them therefore bends
                                        // round the middle vertex and needs five corners: previous
                                        // h, h, p, mid, previous p.
                                        if (bTri)
                                        {
                                            // Example: with two cuts at 20 and 30 and a middle
                                            // value of 25, the second cut is the last. The strip
                                            // between them is the pentagon previous h, h, p, mid,
                                            // previous p, in colour 3.
                                            pPoi3[0] = new PointF(jxx6, jyy6);
                                            pPoi3[1] = new PointF(jxx1, jyy1);
                                            pPoi3[2] = new PointF(jxx2, jyy2);
                                            pPoi3[3] = new PointF(jxx4, jyy4);
                                            pPoi3[4] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi3);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi3);
                                            }
                                        }

                                        else
                                        {
                                            // When the previous cut was also at or above the
                                            // middle vertex, the strip between the two cuts is a
                                            // plain quad.
                                            pPoi2[0] = new PointF(jxx6, jyy6);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }
                                        }

                                        // Above a cut that has passed the middle vertex, the
                                        // remainder is only the triangle (h, max, p).
                                        colorIdx = level + 1;
                                        if (colorIdx > colorNum) colorIdx = colorNum;
                                        if (colorIdx < 1) colorIdx = 1;
                                        if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                        else ccl = ContC[colorIdx];

                                        // In the worked example, the last cut is at 40. The
                                        // triangle h, max, p above it takes colour 5.
                                        pPoi[0] = new PointF(jxx1, jyy1);
                                        pPoi[1] = new PointF(jxx5, jyy5);
                                        pPoi[2] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                        }
                                    }
                                }

                                else if (j == 1 & j == lineNum)
                                {
                                    // With a single cut, both the part below it and the part above
                                    // it are drawn here.
                                    if (bLow)
                                    {
                                        // A single cut below the middle vertex gives the triangle
                                        // (min, h, p) in colour level, then the quad h, max, mid,
                                        // p in level + 1.
                                        pPoi[0] = new PointF(jxx3, jyy3);
                                        pPoi[1] = new PointF(jxx1, jyy1);
                                        pPoi[2] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                        }

                                        colorIdx = level + 1;
                                        if (colorIdx > colorNum) colorIdx = colorNum;
                                        if (colorIdx < 1) colorIdx = 1;
                                        if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                        else ccl = ContC[colorIdx];

                                        pPoi2[0] = new PointF(jxx1, jyy1);
                                        pPoi2[1] = new PointF(jxx5, jyy5);
                                        pPoi2[2] = new PointF(jxx4, jyy4);
                                        pPoi2[3] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }
                                    }

                                    else
                                    {
                                        // A single cut at or above the middle vertex gives the
                                        // quad (min, h, p, mid) below it and the triangle (h, max,
                                        // p) above it.
                                        pPoi2[0] = new PointF(jxx3, jyy3);
                                        pPoi2[1] = new PointF(jxx1, jyy1);
                                        pPoi2[2] = new PointF(jxx2, jyy2);
                                        pPoi2[3] = new PointF(jxx4, jyy4);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }

                                        colorIdx = level + 1;
                                        if (colorIdx > colorNum) colorIdx = colorNum;
                                        if (colorIdx < 1) colorIdx = 1;
                                        if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                        else ccl = ContC[colorIdx];

                                        pPoi[0] = new PointF(jxx1, jyy1);
                                        pPoi[1] = new PointF(jxx5, jyy5);
                                        pPoi[2] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                        }
                                    }
                                }

                                else if (j != 1 & j != lineNum)
                                {
                                    // For a cut that is neither first nor last, only the strip
                                    // down to the previous cut is drawn. This cut then becomes the
                                    // previous one.
                                    if (bLow)
                                    {
                                        // An inner cut still below the middle vertex leaves a quad
                                        // between it and the previous cut, with both cuts ending
                                        // on the min–mid edge.
                                        pPoi2[0] = new PointF(jxx6, jyy6);
                                        pPoi2[1] = new PointF(jxx1, jyy1);
                                        pPoi2[2] = new PointF(jxx2, jyy2);
                                        pPoi2[3] = new PointF(jxx7, jyy7);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }

                                        bTri = true;
                                    }

                                    else
                                    {
                                        if (bTri)
                                        {
                                            // In the worked example this is the cut at 30. The
                                            // previous cut at 20 was below the middle value 25, so
                                            // the strip in colour 3 is the pentagon previous h, h,
                                            // p, mid, previous p.
                                            pPoi3[0] = new PointF(jxx6, jyy6);
                                            pPoi3[1] = new PointF(jxx1, jyy1);
                                            pPoi3[2] = new PointF(jxx2, jyy2);
                                            pPoi3[3] = new PointF(jxx4, jyy4);
                                            pPoi3[4] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi3);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi3);
                                            }
                                        }

                                        else
                                        {
                                            pPoi2[0] = new PointF(jxx6, jyy6);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }
                                        }

                                        // cval rises with j, so once a cut has passed the middle
                                        // vertex, every later cut passes it too, and bTri stays
                                        // false from here on.
                                        bTri = false;
                                    }

                                    jxx6 = jxx1;
                                    jyy6 = jyy1;
                                    jxx7 = jxx2;
                                    jyy7 = jyy2;
                                }
                            }
                        }

                        // The second triangle (1, 3, 4) gets the same sort, level count and strip
                        // construction as the first.
                        up[1] = V.dPN[V.iINode[n4, i]];
                        up[2] = V.dPN[V.iINode[n5, i]];
                        up[3] = V.dPN[V.iINode[n6, i]];

                        // The extremes are reset from this triangle's first vertex, so nothing
                        // from the first triangle carries into this sort.
                        valMax = up[1];
                        valMin = up[1];

                        iMax = 1;
                        iMin = 1;

                        // Node numbers again start from this triangle's first slot, n4, which is
                        // node 1 of the element.
                        nodeMax = V.iINode[n4, i];
                        nodeMin = V.iINode[n4, i];

                        // The ≥ for the max and < for the min keep max and min on different slots
                        // here as well, so a middle vertex is always found.
                        if (up[2] >= valMax)
                        {
                            valMax = up[2];
                            iMax = 2;
                            nodeMax = V.iINode[n5, i];
                        }

                        if (up[2] < valMin)
                        {
                            valMin = up[2];
                            iMin = 2;
                            nodeMin = V.iINode[n5, i];
                        }

                        if (up[3] >= valMax)
                        {
                            valMax = up[3];
                            iMax = 3;
                            nodeMax = V.iINode[n6, i];
                        }
                        if (up[3] < valMin)
                        {
                            valMin = up[3];
                            iMin = 3;
                            nodeMin = V.iINode[n6, i];
                        }

                        for (j = 1; j <= 3; j++)
                        {
                            if (j != iMax & j != iMin)
                            {
                                iMid = j;
                                valMid = up[j];
                                if (j == 1)
                                {
                                    nodeMid = V.iINode[n4, i];
                                }

                                else if (j == 2)
                                {
                                    nodeMid = V.iINode[n5, i];
                                }

                                else
                                {
                                    nodeMid = V.iINode[n6, i];
                                }
                            }
                        }

                        // The overflow guard and the casts run again with this triangle's own
                        // extremes.
                        if (Math.Abs((valMax - pmin) / pitch - (valMin - pmin) / pitch) > maxLines)
                        {
                            lineNum = maxLines;
                        }

                        else
                        {
                            lineNum = (int)((valMax - pmin) / pitch) - (int)((valMin - pmin) / pitch);
                        }

                        // A triangle wholly outside the colour range is filled whole in one end
                        // colour rather than skipped: colour 1 below pmin, colorNum above pmax.
                        if (valMax < pmin | valMin > pmax)
                            lineNum = 0;
                        if (lineNum <= 0)
                            lineNum = 0;
                        if (lineNum > maxLines)
                            lineNum = maxLines;

                        if (lineNum == 0)
                        {
                            jxx1 = (float)((V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin]) / V.dWScale + V.dVSXP);
                            jyy1 = (float)(1 - (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin]) / V.dWScale + V.dVSYP);
                            jxx2 = (float)((V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid]) / V.dWScale + V.dVSXP);
                            jyy2 = (float)(1 - (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid]) / V.dWScale + V.dVSYP);
                            jxx3 = (float)((V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax]) / V.dWScale + V.dVSXP);
                            jyy3 = (float)(1 - (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax]) / V.dWScale + V.dVSYP);

                            // The whole-triangle colour follows the same band rule as in the first
                            // triangle.
                            if ((valMin - pmin) / pitch + 1 > colorNum)
                                colorIdx = colorNum + 1;
                            else
                                colorIdx = (int)((valMin - pmin) / pitch) + 1;

                            if (colorIdx > colorNum) colorIdx = colorNum;
                            if (colorIdx < 1) colorIdx = 1;

                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                            else ccl = ContC[colorIdx];

                            pPoi[0] = new PointF(jxx1, jyy1);
                            pPoi[1] = new PointF(jxx2, jyy2);
                            pPoi[2] = new PointF(jxx3, jyy3);
                            brsh = new SolidBrush(ccl);
                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                            if (V.bFastDraw == false)
                            {
                                pPen = new Pen(brsh, N);
                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                            }
                        }

                        else
                        {
                            for (j = 1; j <= lineNum; j++)
                            {
                                // Levels are absolute multiples of pitch from pmin. The two
                                // triangles of a quad therefore cut at the same values and their
                                // strips meet along the shared diagonal.
                                level = (int)((valMin - pmin) / pitch) + j;
                                cval = level * pitch + pmin;

                                if (Math.Abs(valMax - valMin) > valx)
                                {
                                    hx = ((valMax - cval) * (V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin]) + (cval - valMin) * (V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax])) / (valMax - valMin);
                                    hy = ((valMax - cval) * (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin]) + (cval - valMin) * (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax])) / (valMax - valMin);
                                }

                                else
                                {
                                    hx = 0.5 * (V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin] + (V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax]));
                                    hy = 0.5 * (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin] + (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax]));
                                }

                                // The middle-value test decides which edge p lies on, exactly as
                                // in the first triangle.
                                if (!(cval < up[iMid]))
                                {
                                    bLow = false;
                                    if (Math.Abs(valMax - valMid) > valx)
                                    {
                                        px2 = ((valMax - cval) * (V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid]) + (cval - valMid) * (V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax])) / (valMax - valMid);
                                        py2 = ((valMax - cval) * (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid]) + (cval - valMid) * (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax])) / (valMax - valMid);
                                    }

                                    else
                                    {
                                        px2 = 0.5 * (V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid] + (V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax]));
                                        py2 = 0.5 * (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid] + (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax]));
                                    }
                                }

                                else
                                {
                                    bLow = true;
                                    if (Math.Abs(valMid - valMin) > valx)
                                    {
                                        px2 = ((valMid - cval) * (V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin]) + (cval - valMin) * (V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid])) / (valMid - valMin);
                                        py2 = ((valMid - cval) * (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin]) + (cval - valMin) * (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid])) / (valMid - valMin);
                                    }

                                    else
                                    {
                                        px2 = 0.5 * (V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin] + (V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid]));
                                        py2 = 0.5 * (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin] + (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid]));
                                    }
                                }

                                colorIdx = level;
                                if (colorIdx > colorNum) colorIdx = colorNum;
                                if (colorIdx < 1) colorIdx = 1;

                                if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                else ccl = ContC[colorIdx];

                                jxx1 = (float)(hx / V.dWScale + V.dVSXP);
                                jyy1 = (float)(1 - hy / V.dWScale + V.dVSYP);
                                jxx2 = (float)(px2 / V.dWScale + V.dVSXP);
                                jyy2 = (float)(1 - py2 / V.dWScale + V.dVSYP);
                                jxx3 = (float)((V.dXX[nodeMin] + V.dScale * V.dUU[nodeMin]) / V.dWScale + V.dVSXP);
                                jyy3 = (float)(1 - (V.dYY[nodeMin] + V.dScale * V.dVV[nodeMin]) / V.dWScale + V.dVSYP);
                                jxx4 = (float)((V.dXX[nodeMid] + V.dScale * V.dUU[nodeMid]) / V.dWScale + V.dVSXP);
                                jyy4 = (float)(1 - (V.dYY[nodeMid] + V.dScale * V.dVV[nodeMid]) / V.dWScale + V.dVSYP);
                                jxx5 = (float)((V.dXX[nodeMax] + V.dScale * V.dUU[nodeMax]) / V.dWScale + V.dVSXP);
                                jyy5 = (float)(1 - (V.dYY[nodeMax] + V.dScale * V.dVV[nodeMax]) / V.dWScale + V.dVSYP);

                                // The four cases below cover the first cut, the last of several, a
                                // single cut and an inner cut. Every j from 1 to lineNum matches
                                // exactly one of them.
                                if (j == 1 & j != lineNum)
                                {
                                    if (bLow)
                                    {
                                        pPoi[0] = new PointF(jxx3, jyy3);
                                        pPoi[1] = new PointF(jxx1, jyy1);
                                        pPoi[2] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                        }

                                        bTri = true;
                                    }

                                    else
                                    {
                                        pPoi2[0] = new PointF(jxx3, jyy3);
                                        pPoi2[1] = new PointF(jxx1, jyy1);
                                        pPoi2[2] = new PointF(jxx2, jyy2);
                                        pPoi2[3] = new PointF(jxx4, jyy4);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }

                                        bTri = false;
                                    }

                                    jxx6 = jxx1;
                                    jyy6 = jyy1;
                                    jxx7 = jxx2;
                                    jyy7 = jyy2;
                                }

                                else if (j != 1 & j == lineNum)
                                {
                                    if (bLow)
                                    {
                                        pPoi2[0] = new PointF(jxx6, jyy6);
                                        pPoi2[1] = new PointF(jxx1, jyy1);
                                        pPoi2[2] = new PointF(jxx2, jyy2);
                                        pPoi2[3] = new PointF(jxx7, jyy7);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }

                                        // The top piece above the final cut always takes band
                                        // level + 1, clamped to the palette.
                                        colorIdx = level + 1;
                                        if (colorIdx > colorNum) colorIdx = colorNum;
                                        if (colorIdx < 1) colorIdx = 1;
                                        if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                        else ccl = ContC[colorIdx];

                                        pPoi2[0] = new PointF(jxx1, jyy1);
                                        pPoi2[1] = new PointF(jxx5, jyy5);
                                        pPoi2[2] = new PointF(jxx4, jyy4);
                                        pPoi2[3] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }
                                    }

                                    else
                                    {
                                        if (bTri)
                                        {
                                            pPoi3[0] = new PointF(jxx6, jyy6);
                                            pPoi3[1] = new PointF(jxx1, jyy1);
                                            pPoi3[2] = new PointF(jxx2, jyy2);
                                            pPoi3[3] = new PointF(jxx4, jyy4);
                                            pPoi3[4] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi3);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi3);
                                            }
                                        }

                                        else
                                        {
                                            pPoi2[0] = new PointF(jxx6, jyy6);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }
                                        }

                                        colorIdx = level + 1;
                                        if (colorIdx > colorNum) colorIdx = colorNum;
                                        if (colorIdx < 1) colorIdx = 1;
                                        if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                        else ccl = ContC[colorIdx];

                                        pPoi[0] = new PointF(jxx1, jyy1);
                                        pPoi[1] = new PointF(jxx5, jyy5);
                                        pPoi[2] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                        }
                                    }
                                }

                                else if (j == 1 & j == lineNum)
                                {
                                    if (bLow)
                                    {
                                        pPoi[0] = new PointF(jxx3, jyy3);
                                        pPoi[1] = new PointF(jxx1, jyy1);
                                        pPoi[2] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                        }

                                        colorIdx = level + 1;
                                        if (colorIdx > colorNum) colorIdx = colorNum;
                                        if (colorIdx < 1) colorIdx = 1;
                                        if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                        else ccl = ContC[colorIdx];

                                        pPoi2[0] = new PointF(jxx1, jyy1);
                                        pPoi2[1] = new PointF(jxx5, jyy5);
                                        pPoi2[2] = new PointF(jxx4, jyy4);
                                        pPoi2[3] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }
                                    }

                                    else
                                    {
                                        pPoi2[0] = new PointF(jxx3, jyy3);
                                        pPoi2[1] = new PointF(jxx1, jyy1);
                                        pPoi2[2] = new PointF(jxx2, jyy2);
                                        pPoi2[3] = new PointF(jxx4, jyy4);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }

                                        colorIdx = level + 1;
                                        if (colorIdx > colorNum) colorIdx = colorNum;
                                        if (colorIdx < 1) colorIdx = 1;
                                        if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                        else ccl = ContC[colorIdx];

                                        pPoi[0] = new PointF(jxx1, jyy1);
                                        pPoi[1] = new PointF(jxx5, jyy5);
                                        pPoi[2] = new PointF(jxx2, jyy2);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                        }
                                    }
                                }

                                else if (j != 1 & j != lineNum)
                                {
                                    if (bLow)
                                    {
                                        pPoi2[0] = new PointF(jxx6, jyy6);
                                        pPoi2[1] = new PointF(jxx1, jyy1);
                                        pPoi2[2] = new PointF(jxx2, jyy2);
                                        pPoi2[3] = new PointF(jxx7, jyy7);
                                        brsh = new SolidBrush(ccl);
                                        frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                        if (V.bFastDraw == false)
                                        {
                                            pPen = new Pen(brsh, N);
                                            frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                        }

                                        bTri = true;
                                    }

                                    else
                                    {
                                        if (bTri)
                                        {
                                            pPoi3[0] = new PointF(jxx6, jyy6);
                                            pPoi3[1] = new PointF(jxx1, jyy1);
                                            pPoi3[2] = new PointF(jxx2, jyy2);
                                            pPoi3[3] = new PointF(jxx4, jyy4);
                                            pPoi3[4] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi3);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi3);
                                            }
                                        }

                                        else
                                        {
                                            pPoi2[0] = new PointF(jxx6, jyy6);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }
                                        }

                                        bTri = false;
                                    }

                                    // Saving h and p here lets the next iteration close its strip
                                    // against this cut.
                                    jxx6 = jxx1;
                                    jyy6 = jyy1;
                                    jxx7 = jxx2;
                                    jyy7 = jyy2;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

        }
        #endregion

        #region--- 2次要素の塗りつぶし等高線を描画する処理
        /// <summary>
        /// This draws filled contour bands for second-order elements. Each element becomes eight
        /// triangles. For each corner there is the triangle of that corner and its two mid-side
        /// nodes, and then the triangle of those two mid-side nodes and the element centre. The
        /// centre takes dPNC as its value, so dPNC must be current for the same flag as dPN.
        /// </summary>
        public void DrawBrush2()
        {
            try
            {
                // bLow and bTri play the same roles as in DrawBrush1. Each triangle's first cut
                // sets them before any later cut reads them.
                bool bLow = false;
                bool bTri = false;
                // sub counts the four corners. Each pass draws that corner's triangle and then the
                // inner triangle next to it.
                int i, j, sub, idx, level;
                int N = 0;
                int iMax = 0;
                int iMin = 0;
                int iMid = 0;
                int lineNum, colorIdx, colorNum, maxLines, magNum;
                int red, green, blue, r1, g1, b1, r2, g2, b2;
                float jxx1, jyy1, jxx2, jyy2, jxx3, jyy3, jxx4, jyy4, jxx5, jyy5;
                float jxx6 = 0;
                float jyy6 = 0;
                float jxx7 = 0;
                float jyy7 = 0;
                double pmax, pmin, pitch;
                double valMax = 0;
                double valMin = 0;
                double valMid = 0;
                // cx, cy, cu and cv hold the element centre's undeformed position and
                // displacement, and pcenter holds its value.
                double cval, hx, hy, px2, py2, cx, cy, cu, cv, pcenter;
                // xMax..vMid carry the sorted vertices' positions and displacements by value,
                // because the centre has no node number that could be looked up later.
                double xMax = 0;
                double xMin = 0;
                double xMid = 0;
                double yMax = 0;
                double yMin = 0;
                double yMid = 0;
                double uMax = 0;
                double uMin = 0;
                double uMid = 0;
                double vMax = 0;
                double vMin = 0;
                double vMid = 0;
                // up, tx, ty, tu and tv hold the current triangle's three vertices in slots 1–3
                // before sorting. Slot 0 is not used.
                double[] up = new double[4];
                double[] tx = new double[4];
                double[] ty = new double[4];
                double[] tu = new double[4];
                double[] tv = new double[4];

                // These are the triangle, quad and pentagon point buffers, reused for every
                // polygon as in DrawBrush1.
                PointF[] pPoi = new PointF[3];
                PointF[] pPoi2 = new PointF[4];
                PointF[] pPoi3 = new PointF[5];

                Color ccl = V.cContour[1];
                Color[] ContC = new Color[0];

                Brush brsh = new SolidBrush(ccl);
                Pen pPen = new Pen(brsh, N);
                double valx = V.dSmall * 1e-15;

                V.dWScale = V.dVScale / V.dZoomP;

                if (V.bAutoColorScale == true)
                {
                    pmax = V.dPmax;
                    pmin = V.dPmin;
                }

                else
                {
                    pmax = V.dContourMax;
                    pmin = V.dContourMin;
                }

                if ((V.bHighMag == false))
                {
                    colorNum = V.iContourNum;
                }

                else
                {
                    magNum = V.iHighMag * 14 / V.iContourNum;
                    ContC = new Color[magNum * 13 + 2];
                    for (i = 1; i <= 13; i++)
                    {
                        r1 = V.cContour[i].R;
                        g1 = V.cContour[i].G;
                        b1 = V.cContour[i].B;
                        r2 = V.cContour[i + 1].R;
                        g2 = V.cContour[i + 1].G;
                        b2 = V.cContour[i + 1].B;
                        for (j = 1; j <= magNum; j++)
                        {
                            idx = magNum * (i - 1) + j;
                            blue = b1 + (b2 - b1) * (j - 1) / magNum;
                            red = r1 + (r2 - r1) * (j - 1) / magNum;
                            green = g1 + (g2 - g1) * (j - 1) / magNum;
                            if (blue > 255) blue = 255;
                            if (blue < 0) blue = 0;
                            if (red > 255) red = 255;
                            if (red < 0) red = 0;
                            if (green > 255) green = 255;
                            if (green < 0) green = 0;
                            ContC[idx] = Color.FromArgb(red, green, blue);
                        }
                    }

                    ContC[magNum * 13 + 1] = V.cContour[14];
                    colorNum = (V.iContourNum - 1) * magNum + 1;
                }

                // maxLines and the band pitch follow DrawBrush1: the range is split into colorNum
                // bands, and each triangle gets at most maxLines cuts.
                maxLines = V.iHighMag * colorNum;
                pitch = (pmax - pmin) / colorNum;

                for (i = 1; i <= V.iNE; i++)
                {
                    if ((V.iVFlag >= 1 & V.iVFlag <= 16 & i > V.iCalcNE1) || (V.iVFlag >= 17 & V.iVFlag <= 23 & i > V.iCalcNE2))
                        break;

                    if (mdraw.bCheckElem1(i) == true)
                    {
                        // The centre's value is dPNC[i]; its position and displacement are the
                        // means of the eight nodes. It therefore moves with the mesh when dScale
                        // is applied.
                        pcenter = V.dPNC[i];
                        cx = 0.125 * (V.dXX[V.iINode[1, i]] + V.dXX[V.iINode[2, i]] + V.dXX[V.iINode[3, i]] + V.dXX[V.iINode[4, i]] + V.dXX[V.iINode[5, i]] + V.dXX[V.iINode[6, i]] + V.dXX[V.iINode[7, i]] + V.dXX[V.iINode[8, i]]);
                        cy = 0.125 * (V.dYY[V.iINode[1, i]] + V.dYY[V.iINode[2, i]] + V.dYY[V.iINode[3, i]] + V.dYY[V.iINode[4, i]] + V.dYY[V.iINode[5, i]] + V.dYY[V.iINode[6, i]] + V.dYY[V.iINode[7, i]] + V.dYY[V.iINode[8, i]]);
                        cu = 0.125 * (V.dUU[V.iINode[1, i]] + V.dUU[V.iINode[2, i]] + V.dUU[V.iINode[3, i]] + V.dUU[V.iINode[4, i]] + V.dUU[V.iINode[5, i]] + V.dUU[V.iINode[6, i]] + V.dUU[V.iINode[7, i]] + V.dUU[V.iINode[8, i]]);
                        cv = 0.125 * (V.dVV[V.iINode[1, i]] + V.dVV[V.iINode[2, i]] + V.dVV[V.iINode[3, i]] + V.dVV[V.iINode[4, i]] + V.dVV[V.iINode[5, i]] + V.dVV[V.iINode[6, i]] + V.dVV[V.iINode[7, i]] + V.dVV[V.iINode[8, i]]);

                        // sub 1..4 walks the corners 1, 2, 3 and 4 with their mid-side pairs (5,
                        // 8), (5, 6), (6, 7) and (7, 8).
                        for (sub = 1; sub <= 4; sub++)
                        {
                            // Corner 1 goes with mid-side nodes 5 and 8.
                            if (sub == 1)
                            {
                                up[1] = V.dPN[V.iINode[1, i]];
                                up[2] = V.dPN[V.iINode[5, i]];
                                up[3] = V.dPN[V.iINode[8, i]];
                                tx[1] = V.dXX[V.iINode[1, i]];
                                ty[1] = V.dYY[V.iINode[1, i]];
                                tx[2] = V.dXX[V.iINode[5, i]];
                                ty[2] = V.dYY[V.iINode[5, i]];
                                tx[3] = V.dXX[V.iINode[8, i]];
                                ty[3] = V.dYY[V.iINode[8, i]];
                                tu[1] = V.dUU[V.iINode[1, i]];
                                tv[1] = V.dVV[V.iINode[1, i]];
                                tu[2] = V.dUU[V.iINode[5, i]];
                                tv[2] = V.dVV[V.iINode[5, i]];
                                tu[3] = V.dUU[V.iINode[8, i]];
                                tv[3] = V.dVV[V.iINode[8, i]];
                            }

                            else if (sub == 2)
                            {
                                // Corner 2 lies between mid-side nodes 5 and 6.
                                up[1] = V.dPN[V.iINode[5, i]];
                                up[2] = V.dPN[V.iINode[2, i]];
                                up[3] = V.dPN[V.iINode[6, i]];
                                tx[1] = V.dXX[V.iINode[5, i]];
                                ty[1] = V.dYY[V.iINode[5, i]];
                                tx[2] = V.dXX[V.iINode[2, i]];
                                ty[2] = V.dYY[V.iINode[2, i]];
                                tx[3] = V.dXX[V.iINode[6, i]];
                                ty[3] = V.dYY[V.iINode[6, i]];
                                tu[1] = V.dUU[V.iINode[5, i]];
                                tv[1] = V.dVV[V.iINode[5, i]];
                                tu[2] = V.dUU[V.iINode[2, i]];
                                tv[2] = V.dVV[V.iINode[2, i]];
                                tu[3] = V.dUU[V.iINode[6, i]];
                                tv[3] = V.dVV[V.iINode[6, i]];
                            }

                            else if (sub == 3)
                            {
                                // Corner 3 lies between mid-side nodes 6 and 7.
                                up[1] = V.dPN[V.iINode[6, i]];
                                up[2] = V.dPN[V.iINode[3, i]];
                                up[3] = V.dPN[V.iINode[7, i]];
                                tx[1] = V.dXX[V.iINode[6, i]];
                                ty[1] = V.dYY[V.iINode[6, i]];
                                tx[2] = V.dXX[V.iINode[3, i]];
                                ty[2] = V.dYY[V.iINode[3, i]];
                                tx[3] = V.dXX[V.iINode[7, i]];
                                ty[3] = V.dYY[V.iINode[7, i]];
                                tu[1] = V.dUU[V.iINode[6, i]];
                                tv[1] = V.dVV[V.iINode[6, i]];
                                tu[2] = V.dUU[V.iINode[3, i]];
                                tv[2] = V.dVV[V.iINode[3, i]];
                                tu[3] = V.dUU[V.iINode[7, i]];
                                tv[3] = V.dVV[V.iINode[7, i]];
                            }

                            else if (sub == 4)
                            {
                                // Corner 4 lies between mid-side nodes 7 and 8. The vertex order
                                // differs from the other corners, but the sort below makes order
                                // irrelevant.
                                up[1] = V.dPN[V.iINode[8, i]];
                                up[2] = V.dPN[V.iINode[7, i]];
                                up[3] = V.dPN[V.iINode[4, i]];
                                tx[1] = V.dXX[V.iINode[8, i]];
                                ty[1] = V.dYY[V.iINode[8, i]];
                                tx[2] = V.dXX[V.iINode[7, i]];
                                ty[2] = V.dYY[V.iINode[7, i]];
                                tx[3] = V.dXX[V.iINode[4, i]];
                                ty[3] = V.dYY[V.iINode[4, i]];
                                tu[1] = V.dUU[V.iINode[8, i]];
                                tv[1] = V.dVV[V.iINode[8, i]];
                                tu[2] = V.dUU[V.iINode[7, i]];
                                tv[2] = V.dVV[V.iINode[7, i]];
                                tu[3] = V.dUU[V.iINode[4, i]];
                                tv[3] = V.dVV[V.iINode[4, i]];
                            }

                            // This sorts by value and carries each vertex's coordinates and
                            // displacement along with it. The tie rule is the same as in
                            // DrawBrush1, so exactly one middle vertex results.
                            valMax = up[1];
                            valMin = up[1];

                            iMax = 1;
                            iMin = 1;

                            // Undeformed position and displacement are kept apart, so every drawn
                            // point is x + dScale × u whatever dScale is.
                            xMax = tx[1];
                            xMin = tx[1];
                            yMax = ty[1];
                            yMin = ty[1];
                            uMax = tu[1];
                            vMax = tv[1];
                            uMin = tu[1];
                            vMin = tv[1];

                            if (up[2] >= valMax)
                            {
                                valMax = up[2];
                                iMax = 2;
                                xMax = tx[2];
                                yMax = ty[2];
                                uMax = tu[2];
                                vMax = tv[2];
                            }

                            if (up[2] < valMin)
                            {
                                valMin = up[2];
                                iMin = 2;
                                xMin = tx[2];
                                yMin = ty[2];
                                uMin = tu[2];
                                vMin = tv[2];
                            }

                            if (up[3] >= valMax)
                            {
                                valMax = up[3];
                                iMax = 3;
                                xMax = tx[3];
                                yMax = ty[3];
                                uMax = tu[3];
                                vMax = tv[3];
                            }

                            if (up[3] < valMin)
                            {
                                valMin = up[3];
                                iMin = 3;
                                xMin = tx[3];
                                yMin = ty[3];
                                uMin = tu[3];
                                vMin = tv[3];
                            }

                            for (j = 1; j <= 3; j++)
                            {
                                if (j != iMax & j != iMin)
                                {
                                    iMid = j;
                                    valMid = up[j];
                                    xMid = tx[j];
                                    yMid = ty[j];
                                    uMid = tu[j];
                                    vMid = tv[j];
                                }
                            }

                            // The cut count is capped as in DrawBrush1 before the int casts.
                            if (Math.Abs((valMax - pmin) / pitch - (valMin - pmin) / pitch) > maxLines)
                            {
                                lineNum = maxLines;
                            }

                            else
                            {
                                lineNum = (int)((valMax - pmin) / pitch) - (int)((valMin - pmin) / pitch);
                            }

                            // Triangles entirely outside the range fall through to the single fill
                            // below.
                            if (valMax < pmin | valMin > pmax)
                                lineNum = 0;
                            if (lineNum <= 0)
                                lineNum = 0;
                            if (lineNum > maxLines)
                                lineNum = maxLines;

                            if (lineNum == 0)
                            {
                                // Every vertex is mapped the same way: (x + dScale × u) / dWScale
                                // + dVSXP across, and 1 − (y + dScale × v) / dWScale + dVSYP down.
                                jxx1 = (float)((xMin + V.dScale * uMin) / V.dWScale + V.dVSXP);
                                jyy1 = (float)(1 - (yMin + V.dScale * vMin) / V.dWScale + V.dVSYP);
                                jxx2 = (float)((xMid + V.dScale * uMid) / V.dWScale + V.dVSXP);
                                jyy2 = (float)(1 - (yMid + V.dScale * vMid) / V.dWScale + V.dVSYP);
                                jxx3 = (float)((xMax + V.dScale * uMax) / V.dWScale + V.dVSXP);
                                jyy3 = (float)(1 - (yMax + V.dScale * vMax) / V.dWScale + V.dVSYP);

                                // The single-band fill colour is valMin's band, clamped to
                                // 1..colorNum just below.
                                if ((valMin - pmin) / pitch + 1 > colorNum + 1)
                                    colorIdx = colorNum + 1;
                                else
                                    colorIdx = (int)((valMin - pmin) / pitch) + 1;

                                if (colorIdx > colorNum) colorIdx = colorNum;
                                if (colorIdx < 1) colorIdx = 1;

                                if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                else ccl = ContC[colorIdx];

                                pPoi[0] = new PointF(jxx1, jyy1);
                                pPoi[1] = new PointF(jxx2, jyy2);
                                pPoi[2] = new PointF(jxx3, jyy3);
                                brsh = new SolidBrush(ccl);
                                frm1.mgrfx.FillPolygon(brsh, pPoi);
                                if (V.bFastDraw == false)
                                {
                                    pPen = new Pen(brsh, N);
                                    frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                }
                            }

                            else
                            {
                                // The strip construction is the same as in DrawBrush1, using the
                                // carried coordinates in place of node numbers.
                                for (j = 1; j <= lineNum; j++)
                                {
                                    // Example: valMin 13, pitch 10 and pmin 0 give level 2 and
                                    // cval 20 for the first cut.
                                    level = (int)((valMin - pmin) / pitch) + j;
                                    cval = level * pitch + pmin;

                                    if (Math.Abs(valMax - valMin) > valx)
                                    {
                                        // h sits on the min–max edge at the fraction (cval −
                                        // valMin) / (valMax − valMin) from the min vertex.
                                        hx = ((valMax - cval) * (xMin + V.dScale * uMin) + (cval - valMin) * (xMax + V.dScale * uMax)) / (valMax - valMin);
                                        hy = ((valMax - cval) * (yMin + V.dScale * vMin) + (cval - valMin) * (yMax + V.dScale * vMax)) / (valMax - valMin);
                                    }

                                    else
                                    {
                                        hx = 0.5 * (xMin + V.dScale * uMin + (xMax + V.dScale * uMax));
                                        hy = 0.5 * (yMin + V.dScale * vMin + (yMax + V.dScale * vMax));
                                    }

                                    // p goes on the mid–max edge once cval has reached the middle
                                    // value, and on the min–mid edge otherwise.
                                    if (!(cval < up[iMid]))
                                    {
                                        bLow = false;
                                        if (Math.Abs(valMax - valMid) > valx)
                                        {
                                            px2 = ((valMax - cval) * (xMid + V.dScale * uMid) + (cval - valMid) * (xMax + V.dScale * uMax)) / (valMax - valMid);
                                            py2 = ((valMax - cval) * (yMid + V.dScale * vMid) + (cval - valMid) * (yMax + V.dScale * vMax)) / (valMax - valMid);
                                        }

                                        else
                                        {
                                            px2 = 0.5 * (xMid + V.dScale * uMid + (xMax + V.dScale * uMax));
                                            py2 = 0.5 * (yMid + V.dScale * vMid + (yMax + V.dScale * vMax));
                                        }
                                    }

                                    else
                                    {
                                        bLow = true;
                                        if (Math.Abs(valMid - valMin) > valx)
                                        {
                                            px2 = ((valMid - cval) * (xMin + V.dScale * uMin) + (cval - valMin) * (xMid + V.dScale * uMid)) / (valMid - valMin);
                                            py2 = ((valMid - cval) * (yMin + V.dScale * vMin) + (cval - valMin) * (yMid + V.dScale * vMid)) / (valMid - valMin);
                                        }

                                        else
                                        {
                                            px2 = 0.5 * (xMin + V.dScale * uMin + (xMid + V.dScale * uMid));
                                            py2 = 0.5 * (yMin + V.dScale * vMin + (yMid + V.dScale * vMid));
                                        }
                                    }

                                    // The strip under this cut lies in band level, clamped to the
                                    // palette.
                                    colorIdx = level;
                                    if (colorIdx > colorNum) colorIdx = colorNum;
                                    if (colorIdx < 1) colorIdx = 1;

                                    if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                    else ccl = ContC[colorIdx];

                                    jxx1 = (float)(hx / V.dWScale + V.dVSXP);
                                    jyy1 = (float)(1 - hy / V.dWScale + V.dVSYP);
                                    jxx2 = (float)(px2 / V.dWScale + V.dVSXP);
                                    jyy2 = (float)(1 - py2 / V.dWScale + V.dVSYP);
                                    jxx3 = (float)((xMin + V.dScale * uMin) / V.dWScale + V.dVSXP);
                                    jyy3 = (float)(1 - (yMin + V.dScale * vMin) / V.dWScale + V.dVSYP);
                                    jxx4 = (float)((xMid + V.dScale * uMid) / V.dWScale + V.dVSXP);
                                    jyy4 = (float)(1 - (yMid + V.dScale * vMid) / V.dWScale + V.dVSYP);
                                    jxx5 = (float)((xMax + V.dScale * uMax) / V.dWScale + V.dVSXP);
                                    jyy5 = (float)(1 - (yMax + V.dScale * vMax) / V.dWScale + V.dVSYP);

                                    // The four cases match DrawBrush1: the first cut, the last of
                                    // several, a single cut, and an inner cut.
                                    if (j == 1 & j != lineNum)
                                    {
                                        if (bLow)
                                        {
                                            pPoi[0] = new PointF(jxx3, jyy3);
                                            pPoi[1] = new PointF(jxx1, jyy1);
                                            pPoi[2] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                            }

                                            bTri = true;
                                        }

                                        else
                                        {
                                            pPoi2[0] = new PointF(jxx3, jyy3);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx4, jyy4);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }

                                            bTri = false;
                                        }

                                        jxx6 = jxx1;
                                        jyy6 = jyy1;
                                        jxx7 = jxx2;
                                        jyy7 = jyy2;
                                    }

                                    else if (j != 1 & j == lineNum)
                                    {
                                        if (bLow)
                                        {
                                            pPoi2[0] = new PointF(jxx6, jyy6);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }

                                            // The top piece above the last cut takes the next
                                            // band, level + 1.
                                            colorIdx = level + 1;
                                            if (colorIdx > colorNum) colorIdx = colorNum;
                                            if (colorIdx < 1) colorIdx = 1;
                                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                            else ccl = ContC[colorIdx];

                                            pPoi2[0] = new PointF(jxx1, jyy1);
                                            pPoi2[1] = new PointF(jxx5, jyy5);
                                            pPoi2[2] = new PointF(jxx4, jyy4);
                                            pPoi2[3] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }
                                        }

                                        else
                                        {
                                            if (bTri)
                                            {
                                                // The previous cut was below the middle vertex and
                                                // this one is not, so the strip wraps the middle
                                                // vertex as a pentagon.
                                                pPoi3[0] = new PointF(jxx6, jyy6);
                                                pPoi3[1] = new PointF(jxx1, jyy1);
                                                pPoi3[2] = new PointF(jxx2, jyy2);
                                                pPoi3[3] = new PointF(jxx4, jyy4);
                                                pPoi3[4] = new PointF(jxx7, jyy7);
                                                brsh = new SolidBrush(ccl);
                                                frm1.mgrfx.FillPolygon(brsh, pPoi3);
                                                if (V.bFastDraw == false)
                                                {
                                                    pPen = new Pen(brsh, N);
                                                    frm1.mgrfx.DrawPolygon(pPen, pPoi3);
                                                }
                                            }

                                            else
                                            {
                                                pPoi2[0] = new PointF(jxx6, jyy6);
                                                pPoi2[1] = new PointF(jxx1, jyy1);
                                                pPoi2[2] = new PointF(jxx2, jyy2);
                                                pPoi2[3] = new PointF(jxx7, jyy7);
                                                brsh = new SolidBrush(ccl);
                                                frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                                if (V.bFastDraw == false)
                                                {
                                                    pPen = new Pen(brsh, N);
                                                    frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                                }
                                            }

                                            colorIdx = level + 1;
                                            if (colorIdx > colorNum) colorIdx = colorNum;
                                            if (colorIdx < 1) colorIdx = 1;
                                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                            else ccl = ContC[colorIdx];

                                            pPoi[0] = new PointF(jxx1, jyy1);
                                            pPoi[1] = new PointF(jxx5, jyy5);
                                            pPoi[2] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                            }
                                        }
                                    }

                                    else if (j == 1 & j == lineNum)
                                    {
                                        if (bLow)
                                        {
                                            pPoi[0] = new PointF(jxx3, jyy3);
                                            pPoi[1] = new PointF(jxx1, jyy1);
                                            pPoi[2] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                            }

                                            colorIdx = level + 1;
                                            if (colorIdx > colorNum) colorIdx = colorNum;
                                            if (colorIdx < 1) colorIdx = 1;
                                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                            else ccl = ContC[colorIdx];

                                            pPoi2[0] = new PointF(jxx1, jyy1);
                                            pPoi2[1] = new PointF(jxx5, jyy5);
                                            pPoi2[2] = new PointF(jxx4, jyy4);
                                            pPoi2[3] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }
                                        }

                                        else
                                        {
                                            pPoi2[0] = new PointF(jxx3, jyy3);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx4, jyy4);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }

                                            colorIdx = level + 1;
                                            if (colorIdx > colorNum) colorIdx = colorNum;
                                            if (colorIdx < 1) colorIdx = 1;
                                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                            else ccl = ContC[colorIdx];

                                            pPoi[0] = new PointF(jxx1, jyy1);
                                            pPoi[1] = new PointF(jxx5, jyy5);
                                            pPoi[2] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                            }
                                        }
                                    }

                                    else if (j != 1 & j != lineNum)
                                    {
                                        if (bLow)
                                        {
                                            pPoi2[0] = new PointF(jxx6, jyy6);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }

                                            bTri = true;
                                        }

                                        else
                                        {
                                            if (bTri)
                                            {
                                                pPoi3[0] = new PointF(jxx6, jyy6);
                                                pPoi3[1] = new PointF(jxx1, jyy1);
                                                pPoi3[2] = new PointF(jxx2, jyy2);
                                                pPoi3[3] = new PointF(jxx4, jyy4);
                                                pPoi3[4] = new PointF(jxx7, jyy7);
                                                brsh = new SolidBrush(ccl);
                                                frm1.mgrfx.FillPolygon(brsh, pPoi3);
                                                if (V.bFastDraw == false)
                                                {
                                                    pPen = new Pen(brsh, N);
                                                    frm1.mgrfx.DrawPolygon(pPen, pPoi3);
                                                }
                                            }

                                            else
                                            {
                                                pPoi2[0] = new PointF(jxx6, jyy6);
                                                pPoi2[1] = new PointF(jxx1, jyy1);
                                                pPoi2[2] = new PointF(jxx2, jyy2);
                                                pPoi2[3] = new PointF(jxx7, jyy7);
                                                brsh = new SolidBrush(ccl);
                                                frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                                if (V.bFastDraw == false)
                                                {
                                                    pPen = new Pen(brsh, N);
                                                    frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                                }
                                            }

                                            bTri = false;
                                        }

                                        // This cut's h and p are kept for the next strip.
                                        jxx6 = jxx1;
                                        jyy6 = jyy1;
                                        jxx7 = jxx2;
                                        jyy7 = jyy2;
                                    }
                                }
                            }

                            // This is the inner triangle for this corner: its two mid-side nodes
                            // and the centre.
                            if (sub == 1)
                            {
                                // This is the inner triangle for corner 1: mid-side nodes 8 and 5
                                // with the centre.
                                up[1] = V.dPN[V.iINode[8, i]];
                                up[2] = V.dPN[V.iINode[5, i]];
                                // The centre's value is dPNC. When ValueElem ran last on a
                                // second-order mesh, the centre therefore takes the nine-sample
                                // mean instead of ValueNode's centre sample.
                                up[3] = pcenter;
                                tx[1] = V.dXX[V.iINode[8, i]];
                                ty[1] = V.dYY[V.iINode[8, i]];
                                tx[2] = V.dXX[V.iINode[5, i]];
                                ty[2] = V.dYY[V.iINode[5, i]];
                                tx[3] = cx;
                                ty[3] = cy;
                                tu[1] = V.dUU[V.iINode[8, i]];
                                tv[1] = V.dVV[V.iINode[8, i]];
                                tu[2] = V.dUU[V.iINode[5, i]];
                                tv[2] = V.dVV[V.iINode[5, i]];
                                tu[3] = cu;
                                tv[3] = cv;
                            }

                            else if (sub == 2)
                            {
                                // The inner triangle for corner 2 uses mid-side nodes 5 and 6 with
                                // the centre.
                                up[1] = V.dPN[V.iINode[5, i]];
                                up[2] = V.dPN[V.iINode[6, i]];
                                up[3] = pcenter;
                                tx[1] = V.dXX[V.iINode[5, i]];
                                ty[1] = V.dYY[V.iINode[5, i]];
                                tx[2] = V.dXX[V.iINode[6, i]];
                                ty[2] = V.dYY[V.iINode[6, i]];
                                tx[3] = cx;
                                ty[3] = cy;
                                tu[1] = V.dUU[V.iINode[5, i]];
                                tv[1] = V.dVV[V.iINode[5, i]];
                                tu[2] = V.dUU[V.iINode[6, i]];
                                tv[2] = V.dVV[V.iINode[6, i]];
                                tu[3] = cu;
                                tv[3] = cv;
                            }

                            else if (sub == 3)
                            {
                                // The inner triangle for corner 3 uses mid-side nodes 6 and 7 with
                                // the centre.
                                up[1] = V.dPN[V.iINode[6, i]];
                                up[2] = V.dPN[V.iINode[7, i]];
                                up[3] = pcenter;
                                tx[1] = V.dXX[V.iINode[6, i]];
                                ty[1] = V.dYY[V.iINode[6, i]];
                                tx[2] = V.dXX[V.iINode[7, i]];
                                ty[2] = V.dYY[V.iINode[7, i]];
                                tx[3] = cx;
                                ty[3] = cy;
                                tu[1] = V.dUU[V.iINode[6, i]];
                                tv[1] = V.dVV[V.iINode[6, i]];
                                tu[2] = V.dUU[V.iINode[7, i]];
                                tv[2] = V.dVV[V.iINode[7, i]];
                                tu[3] = cu;
                                tv[3] = cv;
                            }

                            else if (sub == 4)
                            {
                                // The inner triangle for corner 4 uses mid-side nodes 7 and 8 with
                                // the centre.
                                up[1] = V.dPN[V.iINode[7, i]];
                                up[2] = V.dPN[V.iINode[8, i]];
                                up[3] = pcenter;
                                tx[1] = V.dXX[V.iINode[7, i]];
                                ty[1] = V.dYY[V.iINode[7, i]];
                                tx[2] = V.dXX[V.iINode[8, i]];
                                ty[2] = V.dYY[V.iINode[8, i]];
                                tx[3] = cx;
                                ty[3] = cy;
                                tu[1] = V.dUU[V.iINode[7, i]];
                                tv[1] = V.dVV[V.iINode[7, i]];
                                tu[2] = V.dUU[V.iINode[8, i]];
                                tv[2] = V.dVV[V.iINode[8, i]];
                                tu[3] = cu;
                                tv[3] = cv;
                            }

                            // The inner triangle is sorted and sliced by the same steps as the
                            // corner triangle. The centre can become min, mid or max like any
                            // node.
                            valMax = up[1];
                            valMin = up[1];

                            iMax = 1;
                            iMin = 1;

                            xMax = tx[1];
                            xMin = tx[1];
                            yMax = ty[1];
                            yMin = ty[1];
                            uMax = tu[1];
                            vMax = tv[1];
                            uMin = tu[1];
                            vMin = tv[1];

                            if (up[2] >= valMax)
                            {
                                valMax = up[2];
                                iMax = 2;
                                xMax = tx[2];
                                yMax = ty[2];
                                uMax = tu[2];
                                vMax = tv[2];
                            }

                            if (up[2] < valMin)
                            {
                                valMin = up[2];
                                iMin = 2;
                                xMin = tx[2];
                                yMin = ty[2];
                                uMin = tu[2];
                                vMin = tv[2];
                            }

                            if (up[3] >= valMax)
                            {
                                valMax = up[3];
                                iMax = 3;
                                xMax = tx[3];
                                yMax = ty[3];
                                uMax = tu[3];
                                vMax = tv[3];
                            }

                            if (up[3] < valMin)
                            {
                                valMin = up[3];
                                iMin = 3;
                                xMin = tx[3];
                                yMin = ty[3];
                                uMin = tu[3];
                                vMin = tv[3];
                            }

                            for (j = 1; j <= 3; j++)
                            {
                                if (j != iMax & j != iMin)
                                {
                                    iMid = j;
                                    valMid = up[j];
                                    xMid = tx[j];
                                    yMid = ty[j];
                                    uMid = tu[j];
                                    vMid = tv[j];
                                }
                            }

                            // The cut count for the inner triangle is capped the same way.
                            if (Math.Abs((valMax - pmin) / pitch - (valMin - pmin) / pitch) > maxLines)
                            {
                                lineNum = maxLines;
                            }

                            else
                            {
                                lineNum = (int)((valMax - pmin) / pitch) - (int)((valMin - pmin) / pitch);
                            }

                            if (valMax < pmin | valMin > pmax)
                                lineNum = 0;
                            if (lineNum <= 0)
                                lineNum = 0;
                            if (lineNum > maxLines)
                                lineNum = maxLines;

                            // An inner triangle that no level crosses is filled whole in valMin's
                            // band.
                            if (lineNum == 0)
                            {
                                jxx1 = (float)((xMin + V.dScale * uMin) / V.dWScale + V.dVSXP);
                                jyy1 = (float)(1 - (yMin + V.dScale * vMin) / V.dWScale + V.dVSYP);
                                jxx2 = (float)((xMid + V.dScale * uMid) / V.dWScale + V.dVSXP);
                                jyy2 = (float)(1 - (yMid + V.dScale * vMid) / V.dWScale + V.dVSYP);
                                jxx3 = (float)((xMax + V.dScale * uMax) / V.dWScale + V.dVSXP);
                                jyy3 = (float)(1 - (yMax + V.dScale * vMax) / V.dWScale + V.dVSYP);

                                if ((valMin - pmin) / pitch + 1 > colorNum + 1)
                                    colorIdx = colorNum + 1;
                                else
                                    colorIdx = (int)((valMin - pmin) / pitch) + 1;

                                if (colorIdx > colorNum) colorIdx = colorNum;
                                if (colorIdx < 1) colorIdx = 1;

                                if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                else ccl = ContC[colorIdx];

                                pPoi[0] = new PointF(jxx1, jyy1);
                                pPoi[1] = new PointF(jxx2, jyy2);
                                pPoi[2] = new PointF(jxx3, jyy3);
                                brsh = new SolidBrush(ccl);
                                frm1.mgrfx.FillPolygon(brsh, pPoi);
                                if (V.bFastDraw == false)
                                {
                                    pPen = new Pen(brsh, N);
                                    frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                }
                            }

                            else
                            {
                                // Cuts through the inner triangle start one level above valMin's
                                // band.
                                for (j = 1; j <= lineNum; j++)
                                {
                                    level = (int)((valMin - pmin) / pitch) + j;
                                    cval = level * pitch + pmin;

                                    if (Math.Abs(valMax - valMin) > valx)
                                    {
                                        hx = ((valMax - cval) * (xMin + V.dScale * uMin) + (cval - valMin) * (xMax + V.dScale * uMax)) / (valMax - valMin);
                                        hy = ((valMax - cval) * (yMin + V.dScale * vMin) + (cval - valMin) * (yMax + V.dScale * vMax)) / (valMax - valMin);
                                    }

                                    else
                                    {
                                        hx = 0.5 * (xMin + V.dScale * uMin + (xMax + V.dScale * uMax));
                                        hy = 0.5 * (yMin + V.dScale * vMin + (yMax + V.dScale * vMax));
                                    }

                                    if (!(cval < up[iMid]))
                                    {
                                        bLow = false;
                                        if (Math.Abs(valMax - valMid) > valx)
                                        {
                                            px2 = ((valMax - cval) * (xMid + V.dScale * uMid) + (cval - valMid) * (xMax + V.dScale * uMax)) / (valMax - valMid);
                                            py2 = ((valMax - cval) * (yMid + V.dScale * vMid) + (cval - valMid) * (yMax + V.dScale * vMax)) / (valMax - valMid);
                                        }

                                        else
                                        {
                                            px2 = 0.5 * (xMid + V.dScale * uMid + (xMax + V.dScale * uMax));
                                            py2 = 0.5 * (yMid + V.dScale * vMid + (yMax + V.dScale * vMax));
                                        }
                                    }

                                    else
                                    {
                                        bLow = true;
                                        if (Math.Abs(valMid - valMin) > valx)
                                        {
                                            px2 = ((valMid - cval) * (xMin + V.dScale * uMin) + (cval - valMin) * (xMid + V.dScale * uMid)) / (valMid - valMin);
                                            py2 = ((valMid - cval) * (yMin + V.dScale * vMin) + (cval - valMin) * (yMid + V.dScale * vMid)) / (valMid - valMin);
                                        }

                                        else
                                        {
                                            px2 = 0.5 * (xMin + V.dScale * uMin + (xMid + V.dScale * uMid));
                                            py2 = 0.5 * (yMin + V.dScale * vMin + (yMid + V.dScale * vMid));
                                        }
                                    }

                                    colorIdx = level;
                                    if (colorIdx > colorNum) colorIdx = colorNum;
                                    if (colorIdx < 1) colorIdx = 1;

                                    if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                    else ccl = ContC[colorIdx];

                                    jxx1 = (float)(hx / V.dWScale + V.dVSXP);
                                    jyy1 = (float)(1 - hy / V.dWScale + V.dVSYP);
                                    jxx2 = (float)(px2 / V.dWScale + V.dVSXP);
                                    jyy2 = (float)(1 - py2 / V.dWScale + V.dVSYP);
                                    jxx3 = (float)((xMin + V.dScale * uMin) / V.dWScale + V.dVSXP);
                                    jyy3 = (float)(1 - (yMin + V.dScale * vMin) / V.dWScale + V.dVSYP);
                                    jxx4 = (float)((xMid + V.dScale * uMid) / V.dWScale + V.dVSXP);
                                    jyy4 = (float)(1 - (yMid + V.dScale * vMid) / V.dWScale + V.dVSYP);
                                    jxx5 = (float)((xMax + V.dScale * uMax) / V.dWScale + V.dVSXP);
                                    jyy5 = (float)(1 - (yMax + V.dScale * vMax) / V.dWScale + V.dVSYP);

                                    // This uses the same four-way split of cut cases as the corner
                                    // triangle.
                                    if (j == 1 & j != lineNum)
                                    {
                                        if (bLow)
                                        {
                                            pPoi[0] = new PointF(jxx3, jyy3);
                                            pPoi[1] = new PointF(jxx1, jyy1);
                                            pPoi[2] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                            }

                                            bTri = true;
                                        }

                                        else
                                        {
                                            pPoi2[0] = new PointF(jxx3, jyy3);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx4, jyy4);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }

                                            bTri = false;
                                        }

                                        jxx6 = jxx1;
                                        jyy6 = jyy1;
                                        jxx7 = jxx2;
                                        jyy7 = jyy2;
                                    }

                                    else if (j != 1 & j == lineNum)
                                    {
                                        if (bLow)
                                        {
                                            pPoi2[0] = new PointF(jxx6, jyy6);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }

                                            colorIdx = level + 1;
                                            if (colorIdx > colorNum) colorIdx = colorNum;
                                            if (colorIdx < 1) colorIdx = 1;
                                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                            else ccl = ContC[colorIdx];

                                            pPoi2[0] = new PointF(jxx1, jyy1);
                                            pPoi2[1] = new PointF(jxx5, jyy5);
                                            pPoi2[2] = new PointF(jxx4, jyy4);
                                            pPoi2[3] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }
                                        }

                                        else
                                        {
                                            if (bTri)
                                            {
                                                pPoi3[0] = new PointF(jxx6, jyy6);
                                                pPoi3[1] = new PointF(jxx1, jyy1);
                                                pPoi3[2] = new PointF(jxx2, jyy2);
                                                pPoi3[3] = new PointF(jxx4, jyy4);
                                                pPoi3[4] = new PointF(jxx7, jyy7);
                                                brsh = new SolidBrush(ccl);
                                                frm1.mgrfx.FillPolygon(brsh, pPoi3);
                                                if (V.bFastDraw == false)
                                                {
                                                    pPen = new Pen(brsh, N);
                                                    frm1.mgrfx.DrawPolygon(pPen, pPoi3);
                                                }
                                            }

                                            else
                                            {
                                                pPoi2[0] = new PointF(jxx6, jyy6);
                                                pPoi2[1] = new PointF(jxx1, jyy1);
                                                pPoi2[2] = new PointF(jxx2, jyy2);
                                                pPoi2[3] = new PointF(jxx7, jyy7);
                                                brsh = new SolidBrush(ccl);
                                                frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                                if (V.bFastDraw == false)
                                                {
                                                    pPen = new Pen(brsh, N);
                                                    frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                                }
                                            }

                                            colorIdx = level + 1;
                                            if (colorIdx > colorNum) colorIdx = colorNum;
                                            if (colorIdx < 1) colorIdx = 1;
                                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                            else ccl = ContC[colorIdx];

                                            pPoi[0] = new PointF(jxx1, jyy1);
                                            pPoi[1] = new PointF(jxx5, jyy5);
                                            pPoi[2] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                            }
                                        }
                                    }

                                    else if (j == 1 & j == lineNum)
                                    {
                                        if (bLow)
                                        {
                                            pPoi[0] = new PointF(jxx3, jyy3);
                                            pPoi[1] = new PointF(jxx1, jyy1);
                                            pPoi[2] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                            }

                                            colorIdx = level + 1;
                                            if (colorIdx > colorNum) colorIdx = colorNum;
                                            if (colorIdx < 1) colorIdx = 1;
                                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                            else ccl = ContC[colorIdx];

                                            pPoi2[0] = new PointF(jxx1, jyy1);
                                            pPoi2[1] = new PointF(jxx5, jyy5);
                                            pPoi2[2] = new PointF(jxx4, jyy4);
                                            pPoi2[3] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }
                                        }

                                        else
                                        {
                                            pPoi2[0] = new PointF(jxx3, jyy3);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx4, jyy4);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }

                                            colorIdx = level + 1;
                                            if (colorIdx > colorNum) colorIdx = colorNum;
                                            if (colorIdx < 1) colorIdx = 1;
                                            if (V.bHighMag == false) ccl = V.cContour[colorIdx];
                                            else ccl = ContC[colorIdx];

                                            pPoi[0] = new PointF(jxx1, jyy1);
                                            pPoi[1] = new PointF(jxx5, jyy5);
                                            pPoi[2] = new PointF(jxx2, jyy2);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi);
                                            }
                                        }
                                    }

                                    else if (j != 1 & j != lineNum)
                                    {
                                        if (bLow)
                                        {
                                            pPoi2[0] = new PointF(jxx6, jyy6);
                                            pPoi2[1] = new PointF(jxx1, jyy1);
                                            pPoi2[2] = new PointF(jxx2, jyy2);
                                            pPoi2[3] = new PointF(jxx7, jyy7);
                                            brsh = new SolidBrush(ccl);
                                            frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                            if (V.bFastDraw == false)
                                            {
                                                pPen = new Pen(brsh, N);
                                                frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                            }

                                            bTri = true;
                                        }

                                        else
                                        {
                                            if (bTri)
                                            {
                                                pPoi3[0] = new PointF(jxx6, jyy6);
                                                pPoi3[1] = new PointF(jxx1, jyy1);
                                                pPoi3[2] = new PointF(jxx2, jyy2);
                                                pPoi3[3] = new PointF(jxx4, jyy4);
                                                pPoi3[4] = new PointF(jxx7, jyy7);
                                                brsh = new SolidBrush(ccl);
                                                frm1.mgrfx.FillPolygon(brsh, pPoi3);
                                                if (V.bFastDraw == false)
                                                {
                                                    pPen = new Pen(brsh, N);
                                                    frm1.mgrfx.DrawPolygon(pPen, pPoi3);
                                                }
                                            }

                                            else
                                            {
                                                pPoi2[0] = new PointF(jxx6, jyy6);
                                                pPoi2[1] = new PointF(jxx1, jyy1);
                                                pPoi2[2] = new PointF(jxx2, jyy2);
                                                pPoi2[3] = new PointF(jxx7, jyy7);
                                                brsh = new SolidBrush(ccl);
                                                frm1.mgrfx.FillPolygon(brsh, pPoi2);
                                                if (V.bFastDraw == false)
                                                {
                                                    pPen = new Pen(brsh, N);
                                                    frm1.mgrfx.DrawPolygon(pPen, pPoi2);
                                                }
                                            }

                                            bTri = false;
                                        }

                                        jxx6 = jxx1;
                                        jyy6 = jyy1;
                                        jxx7 = jxx2;
                                        jyy7 = jyy2;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            catch
            {
            }
        }
        #endregion

        #region--- 要素毎に平均化した値を表示 ---
        /// <summary>
        /// Fills each drawable element in a single colour from its dPNC value. Values outside the
        /// colour range take the end colours. It reads V.dWScale without setting it, so a pass that
        /// sets it must run first.
        /// </summary>
        public void DrawElemAve()
        {
            try
            {
                // n1 to n8 are node numbers of the current element. n5 to n8 are read only for
                // second order.
                int i, j, idx, n1, n2, n3, n4, n5, n6, n7, n8, colorIdx, colorNum, magNum;
                int red, green, blue, r1, g1, b1, r2, g2, b2;
                // N is an int 0 used as the outline pen width.
                int N = 0;
                double pmax, pmin;
                PointF[] pPoi;
                Color Ccl;
                Color[] ContC = new Color[0];

                // The point array matches the outline: 4 corners for first order, and 8 nodes for
                // second order.
                if (V.bOrder2nd == false)
                {
                    pPoi = new PointF[4];
                }

                else
                {
                    pPoi = new PointF[8];
                }

                if (V.bAutoColorScale == true)
                {
                    pmax = V.dPmax;
                    pmin = V.dPmin;
                }

                else
                {
                    pmax = V.dContourMax;
                    pmin = V.dContourMin;
                }

                if (V.bHighMag == false)
                {
                    colorNum = V.iContourNum;
                }

                else
                {
                    magNum = V.iHighMag * 14 / V.iContourNum;
                    ContC = new Color[magNum * 13 + 2];
                    for (i = 1; i <= 13; i++)
                    {
                        r1 = V.cContour[i].R;
                        g1 = V.cContour[i].G;
                        b1 = V.cContour[i].B;
                        r2 = V.cContour[i + 1].R;
                        g2 = V.cContour[i + 1].G;
                        b2 = V.cContour[i + 1].B;
                        for (j = 1; j <= magNum; j++)
                        {
                            idx = magNum * (i - 1) + j;
                            blue = b1 + (b2 - b1) * (j - 1) / magNum;
                            red = r1 + (r2 - r1) * (j - 1) / magNum;
                            green = g1 + (g2 - g1) * (j - 1) / magNum;
                            if (blue > 255) blue = 255;
                            if (blue < 0) blue = 0;
                            if (red > 255) red = 255;
                            if (red < 0) red = 0;
                            if (green > 255) green = 255;
                            if (green < 0) green = 0;
                            ContC[idx] = Color.FromArgb(red, green, blue);
                        }
                    }

                    ContC[magNum * 13 + 1] = V.cContour[14];
                    colorNum = (V.iContourNum - 1) * magNum + 1;
                }

                // Elements are visited in number order, ending at the first one past the computed
                // count for the flag.
                for (i = 1; i <= V.iNE; i++)
                {
                    if ((V.iVFlag >= 1 & V.iVFlag <= 16 & i > V.iCalcNE1) || (V.iVFlag >= 17 & V.iVFlag <= 23 & i > V.iCalcNE2))
                    {
                        break;
                    }

                    if (mdraw.bCheckElem1(i) == true)
                    {
                        // The colour comes from rounding: (dPNC − pmin) / (pmax − pmin) ×
                        // (colorNum − 1), plus 0.5, truncated, plus 1. Example: a range 0..100
                        // with 11 colours and value 37 gives 3.7 + 0.5 → 4 → colour 5.
                        if ((V.dPNC[i] - pmin) / (pmax - pmin) * (colorNum - 1) > colorNum)
                        {
                            // Example: a value of 130 in a range of 0..100 with 11 colours gives
                            // 13, which exceeds 11. The index becomes 12 and is later clamped to
                            // 11.
                            colorIdx = colorNum + 1;
                        }

                        else if ((V.dPNC[i] - pmin) / (pmax - pmin) * (colorNum - 1) < 0)
                        {
                            // Example: a value of −20 gives −2, so the index is 0, which is later
                            // raised to 1.
                            colorIdx = 0;
                        }

                        else
                        {
                            colorIdx = (int)((V.dPNC[i] - pmin) / (pmax - pmin) * (colorNum - 1) + 0.5) + 1;
                        }

                        // The index is clamped to the palette ends instead of the element being
                        // skipped.
                        if (colorIdx < 1)
                        {
                            colorIdx = 1;
                        }

                        if (colorIdx > colorNum)
                        {
                            colorIdx = colorNum;
                        }

                        if (V.bHighMag == false)
                        {
                            Ccl = V.cContour[colorIdx];
                        }

                        else
                        {
                            Ccl = ContC[colorIdx];
                        }

                        // Corners 1–4 are read for both orders. For second order they fill the
                        // even slots of the outline.
                        n1 = V.iINode[1, i];
                        n2 = V.iINode[2, i];
                        n3 = V.iINode[3, i];
                        n4 = V.iINode[4, i];
                        if (V.bOrder2nd == false)
                        {
                            // pPoi is an array of structs, so setting .X and .Y changes the stored
                            // points in place. The same array is refilled for every element.
                            pPoi[0].X = (float)((V.dXX[n1] + V.dScale * V.dUU[n1]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[0].Y = (float)(1 - (V.dYY[n1] + V.dScale * V.dVV[n1]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[1].X = (float)((V.dXX[n2] + V.dScale * V.dUU[n2]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[1].Y = (float)(1 - (V.dYY[n2] + V.dScale * V.dVV[n2]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[2].X = (float)((V.dXX[n3] + V.dScale * V.dUU[n3]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[2].Y = (float)(1 - (V.dYY[n3] + V.dScale * V.dVV[n3]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[3].X = (float)((V.dXX[n4] + V.dScale * V.dUU[n4]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[3].Y = (float)(1 - (V.dYY[n4] + V.dScale * V.dVV[n4]) / V.dWScale) + (float)V.dVSYP;
                        }

                        else
                        {
                            n5 = V.iINode[5, i];
                            n6 = V.iINode[6, i];
                            n7 = V.iINode[7, i];
                            n8 = V.iINode[8, i];
                            // The polygon needs boundary order. Corners go to even slots and
                            // mid-sides to odd ones, giving 1, 5, 2, 6, 3, 7, 4, 8 round the
                            // element.
                            pPoi[0].X = (float)((V.dXX[n1] + V.dScale * V.dUU[n1]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[0].Y = (float)(1 - (V.dYY[n1] + V.dScale * V.dVV[n1]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[2].X = (float)((V.dXX[n2] + V.dScale * V.dUU[n2]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[2].Y = (float)(1 - (V.dYY[n2] + V.dScale * V.dVV[n2]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[4].X = (float)((V.dXX[n3] + V.dScale * V.dUU[n3]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[4].Y = (float)(1 - (V.dYY[n3] + V.dScale * V.dVV[n3]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[6].X = (float)((V.dXX[n4] + V.dScale * V.dUU[n4]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[6].Y = (float)(1 - (V.dYY[n4] + V.dScale * V.dVV[n4]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[1].X = (float)((V.dXX[n5] + V.dScale * V.dUU[n5]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[1].Y = (float)(1 - (V.dYY[n5] + V.dScale * V.dVV[n5]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[3].X = (float)((V.dXX[n6] + V.dScale * V.dUU[n6]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[3].Y = (float)(1 - (V.dYY[n6] + V.dScale * V.dVV[n6]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[5].X = (float)((V.dXX[n7] + V.dScale * V.dUU[n7]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[5].Y = (float)(1 - (V.dYY[n7] + V.dScale * V.dVV[n7]) / V.dWScale) + (float)V.dVSYP;
                            pPoi[7].X = (float)((V.dXX[n8] + V.dScale * V.dUU[n8]) / V.dWScale) + (float)V.dVSXP;
                            pPoi[7].Y = (float)(1 - (V.dYY[n8] + V.dScale * V.dVV[n8]) / V.dWScale) + (float)V.dVSYP;
                        }

                        // A new brush is made for each element, in that element's colour.
                        Brush brsh = new SolidBrush(Ccl);
                        frm1.mgrfx.FillPolygon(brsh, pPoi);
                        // An outline in the fill colour is drawn unless bFastDraw is set.
                        if (V.bFastDraw == false)
                        {
                            Pen pPen = new Pen(brsh, (float)N);
                            frm1.mgrfx.DrawPolygon(pPen, pPoi);
                        }

                    }

                }

            }

            catch
            {

            }

        }
        #endregion

        #region--- ベクトルを描く処理 ---
        /// <summary>
        /// Draws one arrow per node (iVectorPlot 0, displacement) or per element centre (1 and 2
        /// from dEFX/dEFY, 3 from dPolarV). Arrows are coloured from dPN or dPNC. Arrow length is
        /// proportional to the vector unless bVectFix is set, in which case all arrows share one
        /// length. iVectorPlot 0 needs UUMaxMin to have run, and every mode uses dXYmax from it.
        /// </summary>
        public void DrawVector()
        {
            try
            {
                int i, j, idx, magNum, colorIdx, colorNum;
                int red, green, blue, r1, g1, b1, r2, g2, b2;
                double pmax, pmin, xx, yy, w3, w4, x1, x2, x3, x4, y1, y2, y3, y4;
                double tipx, tipy, w1, ax1, ay1, ax2, ay2;
                // vmag starts at 0 and keeps its last value between iterations of the search
                // below.
                double vmag = 0;
                double vx, vy;
                double vlen = 0;
                // vmax is the scale reference, vsize the shaft length factor and asize the head
                // length factor.
                double vmax, vsize, asize;
                // ccl is the colour of the current arrow, and ccl2 is the colour that contrasts
                // with the background.
                Color ccl, ccl2;
                Color[] ContC = new Color[0];
                // nnx is used only to scale the line width.
                double nnx = mdraw.dWidth();
                V.dWScale = V.dVScale / V.dZoomP;
                Pen pPen;
                // The line width is dVLineSize × 0.99 divided by mdraw.dWidth().
                float ForLineWidth = (float)(V.dVLineSize * 0.99 / nnx);

                // ccl2 contrasts with the background. Black and white swap, and any other colour
                // is inverted per channel, so (200, 100, 50) becomes (55, 155, 205).
                if (V.cPBackColor == Color.Black)
                {
                    ccl2 = Color.White;
                }

                else if (V.cPBackColor == Color.White)
                {
                    ccl2 = Color.Black;
                }

                else
                {
                    red = V.cPBackColor.R;
                    green = V.cPBackColor.G;
                    blue = V.cPBackColor.B;
                    ccl2 = Color.FromArgb(255 - red, 255 - green, 255 - blue);
                }

                // vmax starts at −dBig, so the element search below keeps the largest length
                // found.
                vmax = -V.dBig;
                if (V.iVectorPlot == 0)
                {
                    // Nodal arrows scale against dUVmax from UUMaxMin, which is the largest single
                    // component divided by dXYmax.
                    vmax = V.dUVmax;
                }

                else
                {
                    // Element arrows scale against the largest element vector length. Sign flips
                    // and the iYougo 4 turn used when drawing keep that length, so the raw
                    // dEFX/dEFY are enough here.
                    for (i = 1; i <= V.iNE; i++)
                    {
                        // Modes 1 and 2 stop at the first element past iCalcNE2.
                        if (V.iVectorPlot == 1 | V.iVectorPlot == 2)
                        {
                            if (i > V.iCalcNE2)
                            {
                                break;
                            }

                            // First order uses the mean of the four samples, and second order uses
                            // the centre sample (2, 2).
                            if (V.bOrder2nd == false)
                            {
                                // Example: x samples 1, 2, 3 and 2 average to 2.
                                vx = 0.25 * (V.dEFX[1, 1, i] + V.dEFX[2, 1, i] + V.dEFX[2, 2, i] + V.dEFX[1, 2, i]);
                                vy = 0.25 * (V.dEFY[1, 1, i] + V.dEFY[2, 1, i] + V.dEFY[2, 2, i] + V.dEFY[1, 2, i]);
                            }

                            else
                            {
                                vx = V.dEFX[2, 2, i];
                                vy = V.dEFY[2, 2, i];
                            }

                            // vmag is the plain length, so (3, 4) gives 5.
                            vmag = Math.Pow(vx * vx + vy * vy, 0.5);
                        }

                        else if (V.iVectorPlot == 3)
                        {
                            if (V.bOrder2nd == false)
                            {
                                // The third index of dPolarV picks the x component (1) or the y
                                // component (2).
                                vx = 0.25 * (V.dPolarV[1, 1, 1, i] + V.dPolarV[2, 1, 1, i] + V.dPolarV[2, 2, 1, i] + V.dPolarV[1, 2, 1, i]);
                                vy = 0.25 * (V.dPolarV[1, 1, 2, i] + V.dPolarV[2, 1, 2, i] + V.dPolarV[2, 2, 2, i] + V.dPolarV[1, 2, 2, i]);
                            }

                            else
                            {
                                vx = V.dPolarV[2, 2, 1, i];
                                vy = V.dPolarV[2, 2, 2, i];
                            }

                            vmag = Math.Pow(vx * vx + vy * vy, 0.5);
                        }

                        // Only the largest length is kept; its element is not recorded.
                        if (vmax < vmag)
                        {
                            vmax = vmag;
                        }
                    }

                    // Dividing by dXYmax puts vmax on the same footing as dUVmax, and vsize below
                    // multiplies it back.
                    vmax = vmax / V.dXYmax;
                }

                // Arrow colours use the same automatic or fixed range as the contour passes.
                if (V.bAutoColorScale == true)
                {
                    pmax = V.dPmax;
                    pmin = V.dPmin;
                }

                else
                {
                    pmax = V.dContourMax;
                    pmin = V.dContourMin;
                }

                if (V.bHighMag == false)
                {
                    colorNum = V.iContourNum;
                }

                else
                {
                    magNum = V.iHighMag * 14 / V.iContourNum;
                    ContC = new Color[magNum * 13 + 2];
                    for (i = 1; i <= 13; i++)
                    {
                        r1 = V.cContour[i].R;
                        g1 = V.cContour[i].G;
                        b1 = V.cContour[i].B;
                        r2 = V.cContour[i + 1].R;
                        g2 = V.cContour[i + 1].G;
                        b2 = V.cContour[i + 1].B;
                        for (j = 1; j <= magNum; j++)
                        {
                            idx = magNum * (i - 1) + j;
                            blue = b1 + (b2 - b1) * (j - 1) / magNum;
                            red = r1 + (r2 - r1) * (j - 1) / magNum;
                            green = g1 + (g2 - g1) * (j - 1) / magNum;
                            if (blue > 255) blue = 255;
                            if (blue < 0) blue = 0;
                            if (red > 255) red = 255;
                            if (red < 0) red = 0;
                            if (green > 255) green = 255;
                            if (green < 0) green = 0;
                            ContC[idx] = Color.FromArgb(red, green, blue);
                        }
                    }

                    ContC[magNum * 13 + 1] = V.cContour[14];
                    colorNum = (V.iContourNum - 1) * magNum + 1;
                }

                // vsize turns a vector into a drawing length. A vector of size vmax × dXYmax
                // becomes 0.08 × dXYmax × dVectorSize long, so the largest arrow spans 8 % of the
                // mesh's longer side at dVectorSize 1. Example: dXYmax 200 and dVectorSize 1 give
                // 16 units. For iVectorPlot 0, vmax comes from the largest single component, so a
                // diagonal arrow can reach √2 times that.
                vsize = 0.08 / vmax * V.dVectorSize;
                // asize makes the head length the fraction dVArrowSize of the shaft length. For
                // example, dVArrowSize 0.3 on a 16-unit shaft gives 4.8-unit barbs.
                asize = 0.08 / vmax * V.dVectorSize * V.dVArrowSize;

                // Mode 0 draws at every node and is not limited by the computed-node counts.
                if (V.iVectorPlot == 0)
                {
                    for (i = 1; i <= V.iNP; i++)
                    {
                        // A collapsed range draws every arrow in the contrast colour.
                        if (Math.Abs(pmax - pmin) < V.dSmall)
                        {
                            colorIdx = 1;
                            ccl = ccl2;
                        }

                        else
                        {
                            // Example: dPN 37 in a range of 0..100 with 11 colours gives (int)(3.7
                            // + 0.5) + 1 = 5.
                            colorIdx = (int)((V.dPN[i] - pmin) / (pmax - pmin) * (colorNum - 1) + 0.5) + 1;
                            if (colorIdx > colorNum)
                            {
                                colorIdx = colorNum;
                            }

                            if (V.bHighMag == false)
                            {
                                // Math.Max keeps the palette index at 1 or above, so a value below
                                // the range still reads a valid slot before ccl2 replaces the
                                // colour just below.
                                ccl = V.cContour[Math.Max(colorIdx, 1)];
                            }

                            else
                            {
                                ccl = ContC[Math.Max(colorIdx, 1)];
                            }

                            // Values above the range take the top colour, and values below it are
                            // drawn in the contrast colour.
                            if (colorIdx < 1)
                            {
                                colorIdx = 1;
                                ccl = ccl2;
                            }
                        }

                        // A node with no displacement at all gets no arrow.
                        if (!(V.dUU[i] == 0 & V.dVV[i] == 0))
                        {
                            // The arrow starts at the node's deformed position.
                            xx = V.dXX[i] + V.dScale * V.dUU[i];
                            yy = V.dYY[i] + V.dScale * V.dVV[i];
                            // vlen is the true displacement length. It sets the head size and,
                            // with bVectFix, the direction.
                            vlen = Math.Pow(V.dUU[i] * V.dUU[i] + V.dVV[i] * V.dVV[i], 0.5);

                            // w3 and w4 are the arrow's x and y extents. The added dSmall keeps w3
                            // away from 0, so w4 / w3 below stays defined.
                            if (V.bVectFix == false)
                            {
                                w3 = vsize * V.dUU[i] + V.dSmall;
                                w4 = vsize * V.dVV[i] + V.dSmall;
                            }

                            else if (vlen > V.dSmall)
                            {
                                // With bVectFix, every arrow is 0.06 × dXYmax × dVectorSize long
                                // and points along the vector.
                                w3 = 0.06 * V.dUU[i] / vlen * V.dXYmax * V.dVectorSize + V.dSmall;
                                // Example: a displacement of (3, 4) with dXYmax 200 and
                                // dVectorSize 1 gives extents of 7.2 and 9.6, a length of 12.
                                w4 = 0.06 * V.dVV[i] / vlen * V.dXYmax * V.dVectorSize + V.dSmall;
                            }

                            else
                            {
                                // A vector shorter than dSmall has no usable direction, so it gets
                                // only the minimal extents.
                                w3 = V.dSmall;
                                w4 = V.dSmall;
                            }

                            // The tip is the start point plus the extents, plus one more dSmall.
                            tipx = xx + w3 + V.dSmall;
                            tipy = yy + w4 + V.dSmall;

                            if (V.bVectFix == false)
                            {
                                // The head length is vlen × asize, which is dVArrowSize times the
                                // shaft length. Fixed arrows use the fixed shaft length ×
                                // dVArrowSize.
                                w1 = vlen * asize;
                            }

                            else
                            {
                                // Example: dXYmax 200, dVectorSize 1 and dVArrowSize 0.3 give a
                                // 3.6 head on a 12-unit shaft.
                                w1 = 0.06 * V.dXYmax * V.dVectorSize * V.dVArrowSize;
                            }

                            // Hidden nodes still go through the calculations above but draw
                            // nothing.
                            if (mdraw.bCheckNode1(i, 0) == true)
                            {
                                // Atan only returns angles in (−π/2, π/2), so it cannot tell a
                                // right-pointing arrow from a left-pointing one. For
                                // right-pointing arrows the barbs are stepped back from the tip.
                                // For left-pointing ones the same offsets are added instead, which
                                // is the same as turning them by π. Because dSmall was added to
                                // w3, this test is the same as the scaled x component being ≥ 0.
                                if (w3 >= V.dSmall)
                                {
                                    // Each barb is turned π/12 (0.2618 rad) to either side of the
                                    // shaft direction.
                                    ax1 = tipx - w1 * Math.Cos(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ay1 = tipy - w1 * Math.Sin(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    // Example: for a horizontal right-pointing arrow with w1 4.8,
                                    // this second barb ends 4.64 behind the tip and 1.24 below it,
                                    // and the first barb 1.24 above it, because cos(π/12) = 0.966
                                    // and sin(π/12) = 0.259.
                                    ax2 = tipx - w1 * Math.Cos(Math.Atan(w4 / w3) + 0.2617993877991494);
                                    ay2 = tipy - w1 * Math.Sin(Math.Atan(w4 / w3) + 0.2617993877991494);
                                }

                                else
                                {
                                    // Example: for an arrow pointing straight left, w4 / w3 is
                                    // near 0 and Atan gives about 0. Adding the offsets puts both
                                    // barbs about 4.64 to the right of the tip, behind it.
                                    ax1 = tipx + w1 * Math.Cos(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ay1 = tipy + w1 * Math.Sin(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ax2 = tipx + w1 * Math.Cos(Math.Atan(w4 / w3) + 0.2617993877991494);
                                    ay2 = tipy + w1 * Math.Sin(Math.Atan(w4 / w3) + 0.2617993877991494);
                                }

                                // The shaft is drawn from start to tip, then the two barbs from
                                // the tip.
                                pPen = new Pen(ccl, ForLineWidth);
                                // The shaft and both barbs share one pen in the arrow's colour.
                                frm1.mgrfx.DrawLine(pPen, (float)(xx / V.dWScale) + (float)V.dVSXP, (float)(1 - yy / V.dWScale) + (float)V.dVSYP, (float)(tipx / V.dWScale) + (float)V.dVSXP, (float)(1 - tipy / V.dWScale) + (float)V.dVSYP);
                                frm1.mgrfx.DrawLine(pPen, (float)(tipx / V.dWScale) + (float)V.dVSXP, (float)(1 - tipy / V.dWScale) + (float)V.dVSYP, (float)(ax1 / V.dWScale) + (float)V.dVSXP, (float)(1 - ay1 / V.dWScale) + (float)V.dVSYP);
                                frm1.mgrfx.DrawLine(pPen, (float)(tipx / V.dWScale) + (float)V.dVSXP, (float)(1 - tipy / V.dWScale) + (float)V.dVSYP, (float)(ax2 / V.dWScale) + (float)V.dVSXP, (float)(1 - ay2 / V.dWScale) + (float)V.dVSYP);
                            }
                        }
                    }
                }

                else if (V.iVectorPlot == 1 | V.iVectorPlot == 2)
                {
                    // Element arrows stop at the first element past iCalcNE2, the same limit used
                    // when vmax was found.
                    for (i = 1; i <= V.iNE; i++)
                    {
                        // The element arrows stop at the computed-element count used by modes 1
                        // and 2.
                        if (i > V.iCalcNE2)
                        {
                            break;
                        }

                        if (Math.Abs(pmax - pmin) < V.dSmall)
                        {
                            colorIdx = 1;
                            ccl = ccl2;
                        }

                        else
                        {
                            // Element arrows take their colour from dPNC, so ValueNode or
                            // ValueElem must have run for the flag being shown.
                            colorIdx = (int)((V.dPNC[i] - pmin) / (pmax - pmin) * (colorNum - 1) + 0.5) + 1;
                            if (colorIdx > colorNum)
                            {
                                colorIdx = colorNum;
                            }

                            if (V.bHighMag == false)
                            {
                                ccl = V.cContour[Math.Max(colorIdx, 1)];
                            }

                            else
                            {
                                ccl = ContC[Math.Max(colorIdx, 1)];
                            }

                            if (colorIdx < 1)
                            {
                                colorIdx = 1;
                                ccl = ccl2;
                            }
                        }

                        // iYougo 1 reverses element vectors. iYougo 4 uses the turned vector.
                        // Otherwise iVectorPlot 2 reverses the vector.
                        if (V.iYougo == 1)
                        {
                            // iYougo 1 negates the mean or centre vector, so arrows point opposite
                            // to the raw dEFX/dEFY.
                            if (V.bOrder2nd == false)
                            {
                                vx = -0.25 * (V.dEFX[1, 1, i] + V.dEFX[2, 1, i] + V.dEFX[2, 2, i] + V.dEFX[1, 2, i]);
                                vy = -0.25 * (V.dEFY[1, 1, i] + V.dEFY[2, 1, i] + V.dEFY[2, 2, i] + V.dEFY[1, 2, i]);
                            }

                            else
                            {
                                vx = -V.dEFX[2, 2, i];
                                vy = -V.dEFY[2, 2, i];
                            }
                        }

                        else if (V.iYougo == 4)
                        {
                            if (V.bOrder2nd == false)
                            {
                                // iYougo 4 turns the vector by −90°, as ValueNode does, so arrows
                                // line up with the contour quantity.
                                vx = 0.25 * (V.dEFY[1, 1, i] + V.dEFY[2, 1, i] + V.dEFY[2, 2, i] + V.dEFY[1, 2, i]);
                                vy = -0.25 * (V.dEFX[1, 1, i] + V.dEFX[2, 1, i] + V.dEFX[2, 2, i] + V.dEFX[1, 2, i]);
                            }

                            else
                            {
                                // The second-order turn uses the centre sample alone.
                                vx = V.dEFY[2, 2, i];
                                vy = -V.dEFX[2, 2, i];
                            }
                        }

                        else
                        {
                            if (V.bOrder2nd == false)
                            {
                                vx = 0.25 * (V.dEFX[1, 1, i] + V.dEFX[2, 1, i] + V.dEFX[2, 2, i] + V.dEFX[1, 2, i]);
                                vy = 0.25 * (V.dEFY[1, 1, i] + V.dEFY[2, 1, i] + V.dEFY[2, 2, i] + V.dEFY[1, 2, i]);
                            }

                            else
                            {
                                vx = V.dEFX[2, 2, i];
                                vy = V.dEFY[2, 2, i];
                            }

                            // iVectorPlot 2 reverses the vector only on this branch.
                            if (V.iVectorPlot == 2)
                            {
                                vx = -vx;
                                vy = -vy;
                            }
                        }

                        // An element whose vector is exactly zero gets no arrow.
                        if (!(vx == 0 & vy == 0))
                        {
                            // Only the four corner nodes are used, so even for second order the
                            // start point is the corner mean.
                            x1 = V.dXX[V.iINode[1, i]] + V.dScale * V.dUU[V.iINode[1, i]];
                            x2 = V.dXX[V.iINode[2, i]] + V.dScale * V.dUU[V.iINode[2, i]];
                            x3 = V.dXX[V.iINode[3, i]] + V.dScale * V.dUU[V.iINode[3, i]];
                            x4 = V.dXX[V.iINode[4, i]] + V.dScale * V.dUU[V.iINode[4, i]];
                            y1 = V.dYY[V.iINode[1, i]] + V.dScale * V.dVV[V.iINode[1, i]];
                            y2 = V.dYY[V.iINode[2, i]] + V.dScale * V.dVV[V.iINode[2, i]];
                            y3 = V.dYY[V.iINode[3, i]] + V.dScale * V.dVV[V.iINode[3, i]];
                            y4 = V.dYY[V.iINode[4, i]] + V.dScale * V.dVV[V.iINode[4, i]];
                            // Arrows start at the mean of the four deformed corner nodes.
                            xx = 0.25 * (x1 + x2 + x3 + x4);
                            yy = 0.25 * (y1 + y2 + y3 + y4);
                            vlen = Math.Pow(vx * vx + vy * vy, 0.5);

                            if (V.bVectFix == false)
                            {
                                // Without bVectFix, the extents are the chosen vector times vsize,
                                // and the dSmall offsets shift them only slightly.
                                w3 = vsize * vx + V.dSmall;
                                w4 = vsize * vy + V.dSmall;
                            }

                            else if (vlen > V.dSmall)
                            {
                                w3 = 0.06 * vx / vlen * V.dXYmax * V.dVectorSize + V.dSmall;
                                w4 = 0.06 * vy / vlen * V.dXYmax * V.dVectorSize + V.dSmall;
                            }

                            else
                            {
                                w3 = V.dSmall;
                                w4 = V.dSmall;
                            }

                            tipx = xx + w3 + V.dSmall;
                            tipy = yy + w4 + V.dSmall;

                            if (V.bVectFix == false)
                            {
                                w1 = vlen * asize;
                            }

                            else
                            {
                                w1 = 0.06 * V.dXYmax * V.dVectorSize * V.dVArrowSize;
                            }

                            // The element filter is checked only at the drawing step, after the
                            // geometry has been computed.
                            if (mdraw.bCheckElem1(i) == true)
                            {
                                if (w3 >= V.dSmall)
                                {
                                    ax1 = tipx - w1 * Math.Cos(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ay1 = tipy - w1 * Math.Sin(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ax2 = tipx - w1 * Math.Cos(Math.Atan(w4 / w3) + 0.2617993877991494);
                                    ay2 = tipy - w1 * Math.Sin(Math.Atan(w4 / w3) + 0.2617993877991494);
                                }

                                else
                                {
                                    ax1 = tipx + w1 * Math.Cos(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ay1 = tipy + w1 * Math.Sin(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ax2 = tipx + w1 * Math.Cos(Math.Atan(w4 / w3) + 0.2617993877991494);
                                    ay2 = tipy + w1 * Math.Sin(Math.Atan(w4 / w3) + 0.2617993877991494);
                                }

                                pPen = new Pen(ccl, ForLineWidth);
                                frm1.mgrfx.DrawLine(pPen, (float)(xx / V.dWScale) + (float)V.dVSXP, (float)(1 - yy / V.dWScale) + (float)V.dVSYP, (float)(tipx / V.dWScale) + (float)V.dVSXP, (float)(1 - tipy / V.dWScale) + (float)V.dVSYP);
                                frm1.mgrfx.DrawLine(pPen, (float)(tipx / V.dWScale) + (float)V.dVSXP, (float)(1 - tipy / V.dWScale) + (float)V.dVSYP, (float)(ax1 / V.dWScale) + (float)V.dVSXP, (float)(1 - ay1 / V.dWScale) + (float)V.dVSYP);
                                frm1.mgrfx.DrawLine(pPen, (float)(tipx / V.dWScale) + (float)V.dVSXP, (float)(1 - tipy / V.dWScale) + (float)V.dVSYP, (float)(ax2 / V.dWScale) + (float)V.dVSXP, (float)(1 - ay2 / V.dWScale) + (float)V.dVSYP);
                            }
                        }
                    }
                }

                else if (V.iVectorPlot == 3)
                {
                    // iVectorPlot 3 runs over all iNE elements with no iCalcNE2 limit, matching
                    // how its vmax was found.
                    for (i = 1; i <= V.iNE; i++)
                    {
                        // A collapsed range draws every arrow in the contrast colour.
                        if (Math.Abs(pmax - pmin) < V.dSmall)
                        {
                            colorIdx = 1;
                            ccl = ccl2;
                        }

                        else
                        {
                            // Mode 3 is coloured from dPNC like modes 1 and 2, clamped at the top
                            // of the palette.
                            colorIdx = (int)((V.dPNC[i] - pmin) / (pmax - pmin) * (colorNum - 1) + 0.5) + 1;
                            if (colorIdx > colorNum)
                            {
                                colorIdx = colorNum;
                            }

                            if (V.bHighMag == false)
                            {
                                ccl = V.cContour[Math.Max(colorIdx, 1)];
                            }

                            else
                            {
                                ccl = ContC[Math.Max(colorIdx, 1)];
                            }

                            if (colorIdx < 1)
                            {
                                colorIdx = 1;
                                ccl = ccl2;
                            }
                        }

                        if (V.bOrder2nd == false)
                        {
                            // This is the mean of the four samples, or the centre sample, of each
                            // dPolarV component. The third index is 1 for x and 2 for y.
                            vx = 0.25 * (V.dPolarV[1, 1, 1, i] + V.dPolarV[2, 1, 1, i] + V.dPolarV[2, 2, 1, i] + V.dPolarV[1, 2, 1, i]);
                            vy = 0.25 * (V.dPolarV[1, 1, 2, i] + V.dPolarV[2, 1, 2, i] + V.dPolarV[2, 2, 2, i] + V.dPolarV[1, 2, 2, i]);
                        }

                        else
                        {
                            vx = V.dPolarV[2, 2, 1, i];
                            vy = V.dPolarV[2, 2, 2, i];
                        }

                        if (!(vx == 0 & vy == 0))
                        {
                            // The start point is the mean of the four deformed corner nodes.
                            x1 = V.dXX[V.iINode[1, i]] + V.dScale * V.dUU[V.iINode[1, i]];
                            x2 = V.dXX[V.iINode[2, i]] + V.dScale * V.dUU[V.iINode[2, i]];
                            x3 = V.dXX[V.iINode[3, i]] + V.dScale * V.dUU[V.iINode[3, i]];
                            x4 = V.dXX[V.iINode[4, i]] + V.dScale * V.dUU[V.iINode[4, i]];
                            y1 = V.dYY[V.iINode[1, i]] + V.dScale * V.dVV[V.iINode[1, i]];
                            y2 = V.dYY[V.iINode[2, i]] + V.dScale * V.dVV[V.iINode[2, i]];
                            y3 = V.dYY[V.iINode[3, i]] + V.dScale * V.dVV[V.iINode[3, i]];
                            y4 = V.dYY[V.iINode[4, i]] + V.dScale * V.dVV[V.iINode[4, i]];
                            xx = 0.25 * (x1 + x2 + x3 + x4);
                            yy = 0.25 * (y1 + y2 + y3 + y4);
                            vlen = Math.Pow(vx * vx + vy * vy, 0.5);

                            // The length rules are the same as in the other modes: scaled by
                            // vsize, or fixed with bVectFix.
                            if (V.bVectFix == false)
                            {
                                w3 = vsize * vx + V.dSmall;
                                w4 = vsize * vy + V.dSmall;
                            }

                            else if (vlen > V.dSmall)
                            {
                                w3 = 0.06 * vx / vlen * V.dXYmax * V.dVectorSize + V.dSmall;
                                w4 = 0.06 * vy / vlen * V.dXYmax * V.dVectorSize + V.dSmall;
                            }

                            else
                            {
                                w3 = V.dSmall;
                                w4 = V.dSmall;
                            }

                            tipx = xx + w3 + V.dSmall;
                            tipy = yy + w4 + V.dSmall;

                            if (V.bVectFix == false)
                            {
                                w1 = vlen * asize;
                            }

                            else
                            {
                                w1 = 0.06 * V.dXYmax * V.dVectorSize * V.dVArrowSize;
                            }

                            // Elements the settings exclude are measured but not drawn.
                            if (mdraw.bCheckElem1(i) == true)
                            {
                                if (w3 >= V.dSmall)
                                {
                                    ax1 = tipx - w1 * Math.Cos(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ay1 = tipy - w1 * Math.Sin(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ax2 = tipx - w1 * Math.Cos(Math.Atan(w4 / w3) + 0.2617993877991494);
                                    ay2 = tipy - w1 * Math.Sin(Math.Atan(w4 / w3) + 0.2617993877991494);
                                }

                                else
                                {
                                    ax1 = tipx + w1 * Math.Cos(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ay1 = tipy + w1 * Math.Sin(Math.Atan(w4 / w3) - 0.2617993877991494);
                                    ax2 = tipx + w1 * Math.Cos(Math.Atan(w4 / w3) + 0.2617993877991494);
                                    ay2 = tipy + w1 * Math.Sin(Math.Atan(w4 / w3) + 0.2617993877991494);
                                }

                                pPen = new Pen(ccl, ForLineWidth);
                                frm1.mgrfx.DrawLine(pPen, (float)(xx / V.dWScale) + (float)V.dVSXP, (float)(1 - yy / V.dWScale) + (float)V.dVSYP, (float)(tipx / V.dWScale) + (float)V.dVSXP, (float)(1 - tipy / V.dWScale) + (float)V.dVSYP);
                                frm1.mgrfx.DrawLine(pPen, (float)(tipx / V.dWScale) + (float)V.dVSXP, (float)(1 - tipy / V.dWScale) + (float)V.dVSYP, (float)(ax1 / V.dWScale) + (float)V.dVSXP, (float)(1 - ay1 / V.dWScale) + (float)V.dVSYP);
                                frm1.mgrfx.DrawLine(pPen, (float)(tipx / V.dWScale) + (float)V.dVSXP, (float)(1 - tipy / V.dWScale) + (float)V.dVSYP, (float)(ax2 / V.dWScale) + (float)V.dVSXP, (float)(1 - ay2 / V.dWScale) + (float)V.dVSYP);
                            }
                        }
                    }
                }

            }

            catch
            {
            }

        }
        #endregion

        #region--- シンボルを描く処理 ---
        /// <summary>
        /// Draws a filled circle at each drawable element's centre, coloured and sized by |dPNC|
        /// relative to the larger end of the colour range.
        /// </summary>
        public void DrawSymbol()
        {
            try
            {
                // s0 selects whether 4 or 8 nodes are read per element in the measuring loop.
                int i, j, idx, s0, magNum, colorIdx, colorNum;
                int red, green, blue, r1, g1, b1, r2, g2, b2;
                // nx and ny are the circle centre. size1 and size2 are the candidate sizes, and
                // diam is the resulting diameter.
                double pmax, pmin, minLen, len, nx, ny, diam, size1, size2;
                double[] pp = new double[9];
                double[] pp2 = new double[9];
                // minLen becomes the shortest side (1–2, 2–3, 3–4, 4–1) of any computed element on
                // the deformed mesh. Sides within dSmall of zero are ignored. If no side qualifies
                // it stays at dBig, and size2 then always wins.
                minLen = V.dBig;
                Brush brsh;
                Color ccl2;
                Color[] ContC = new Color[0];
                // dWScale is set here, so the size test below uses the current zoom.
                V.dWScale = V.dVScale / V.dZoomP;

                if (V.bOrder2nd == false)
                {
                    s0 = 1;
                }

                else
                {
                    s0 = 2;
                }

                if (V.bAutoColorScale == true)
                {
                    pmax = V.dPmax;
                    pmin = V.dPmin;
                }

                else
                {
                    pmax = V.dContourMax;
                    pmin = V.dContourMin;
                }

                if (V.bHighMag == false)
                {
                    colorNum = V.iContourNum;
                }

                else
                {
                    magNum = V.iHighMag * 14 / V.iContourNum;
                    ContC = new Color[magNum * 13 + 2];
                    for (i = 1; i <= 13; i++)
                    {
                        r1 = V.cContour[i].R;
                        g1 = V.cContour[i].G;
                        b1 = V.cContour[i].B;
                        r2 = V.cContour[i + 1].R;
                        g2 = V.cContour[i + 1].G;
                        b2 = V.cContour[i + 1].B;
                        for (j = 1; j <= magNum; j++)
                        {
                            idx = magNum * (i - 1) + j;
                            blue = b1 + (b2 - b1) * (j - 1) / magNum;
                            red = r1 + (r2 - r1) * (j - 1) / magNum;
                            green = g1 + (g2 - g1) * (j - 1) / magNum;
                            if (blue > 255) blue = 255;
                            if (blue < 0) blue = 0;
                            if (red > 255) red = 255;
                            if (red < 0) red = 0;
                            if (green > 255) green = 255;
                            if (green < 0) green = 0;
                            ContC[idx] = Color.FromArgb(red, green, blue);
                        }
                    }

                    ContC[magNum * 13 + 1] = V.cContour[14];
                    colorNum = (V.iContourNum - 1) * magNum + 1;
                }

                // The first loop scans every computed element, drawable or not, so hiding elements
                // does not change the circle size.
                for (j = 1; j <= V.iNE; j++)
                {
                    if ((V.iVFlag >= 1 & V.iVFlag <= 16 & j > V.iCalcNE1) || (V.iVFlag >= 17 & V.iVFlag <= 23 & j > V.iCalcNE2))
                    {
                        break;
                    }

                    // These are deformed positions, so the shortest side follows dScale.
                    for (i = 1; i <= 4 * s0; i++)
                    {
                        pp[i] = V.dXX[V.iINode[i, j]] + V.dScale * V.dUU[V.iINode[i, j]];
                        pp2[i] = V.dYY[V.iINode[i, j]] + V.dScale * V.dVV[V.iINode[i, j]];
                    }

                    // Example: corners at (0, 0) and (3, 4) give a side length of 5.
                    len = Math.Pow((pp[1] - pp[2]) * (pp[1] - pp[2]) + (pp2[1] - pp2[2]) * (pp2[1] - pp2[2]), 0.5);
                    if (len > V.dSmall & len < minLen)
                    {
                        minLen = len;
                    }

                    len = Math.Pow((pp[2] - pp[3]) * (pp[2] - pp[3]) + (pp2[2] - pp2[3]) * (pp2[2] - pp2[3]), 0.5);
                    if (len > V.dSmall & len < minLen)
                    {
                        minLen = len;
                    }

                    len = Math.Pow((pp[3] - pp[4]) * (pp[3] - pp[4]) + (pp2[3] - pp2[4]) * (pp2[3] - pp2[4]), 0.5);
                    if (len > V.dSmall & len < minLen)
                    {
                        minLen = len;
                    }

                    len = Math.Pow((pp[4] - pp[1]) * (pp[4] - pp[1]) + (pp2[4] - pp2[1]) * (pp2[4] - pp2[1]), 0.5);
                    if (len > V.dSmall & len < minLen)
                    {
                        minLen = len;
                    }
                }

                // The second loop draws, and again stops at the first element past the computed
                // count.
                for (j = 1; j <= V.iNE; j++)
                {
                    if ((V.iVFlag >= 1 & V.iVFlag <= 16 & j > V.iCalcNE1) || (V.iVFlag >= 17 & V.iVFlag <= 23 & j > V.iCalcNE2))
                    {
                        break;
                    }

                    if (mdraw.bCheckElem1(j) == true)
                    {
                        // The circle centre is the mean of the four deformed corner nodes.
                        for (i = 1; i <= 4; i++)
                        {
                            pp[i] = V.dXX[V.iINode[i, j]] + V.dScale * V.dUU[V.iINode[i, j]];
                            pp2[i] = V.dYY[V.iINode[i, j]] + V.dScale * V.dVV[V.iINode[i, j]];
                        }

                        // The centre is taken from corners 1–4 for both orders.
                        nx = 0.25 * (pp[1] + pp[2] + pp[3] + pp[4]);
                        ny = 0.25 * (pp2[1] + pp2[2] + pp2[3] + pp2[4]);

                        // A collapsed range uses the first palette colour for every circle.
                        if (Math.Abs(pmax - pmin) < V.dSmall)
                        {
                            colorIdx = 1;
                        }

                        else
                        {
                            // The same rounding as the other palettes is used, clamped to the
                            // palette ends just below.
                            colorIdx = (int)((V.dPNC[j] - pmin) / (pmax - pmin) * (colorNum - 1) + 0.5) + 1;
                        }

                        // Unlike DrawVector and DrawNum, values below the range get the first
                        // palette colour rather than the contrast colour.
                        if (colorIdx < 1)
                        {
                            colorIdx = 1;
                        }

                        if (colorIdx > colorNum)
                        {
                            colorIdx = colorNum;
                        }

                        if (V.bHighMag == false)
                        {
                            ccl2 = V.cContour[colorIdx];
                        }

                        else
                        {
                            ccl2 = ContC[colorIdx];
                        }

                        // The size ratio r is |dPNC| over whichever of |pmax| and |pmin| is
                        // larger. The 0.1 added to it makes a zero value still show at a tenth of
                        // full size.
                        if (Math.Abs(pmax) > Math.Abs(pmin))
                        {
                            // Example: pmax 100, pmin −20 and dPNC 50 give r = 0.5, so both sizes
                            // are scaled by 0.6.
                            size1 = 0.9 * minLen * (Math.Abs(V.dPNC[j] / pmax) + 0.1);
                            size2 = 0.02 * V.dWScale * (Math.Abs(V.dPNC[j] / pmax) + 0.1);
                        }

                        else
                        {
                            // When |pmin| is at least |pmax|, the ratio uses pmin. Example: pmin
                            // −80, pmax 20 and dPNC −40 give r = 0.5.
                            size1 = 0.9 * minLen * (Math.Abs(V.dPNC[j] / pmin) + 0.1);
                            size2 = 0.02 * V.dWScale * (Math.Abs(V.dPNC[j] / pmin) + 0.1);
                        }

                        // The common factor r + 0.1 cancels in this test, so it compares 0.9 ×
                        // minLen with 0.02 × dWScale and keeps the smaller. Example: minLen 5,
                        // dWScale 100 and r 1 give size1 4.95 and size2 2.2. The diameter is then
                        // 2.2 / 100 × dCircleSize = 0.022 × dCircleSize in screen units.
                        if (size1 > size2)
                        {
                            diam = size2 / V.dWScale * V.dCircleSize;
                        }

                        else
                        {
                            diam = size1 / V.dWScale * V.dCircleSize;
                        }

                        // A new brush is made for each circle, in that circle's colour.
                        brsh = new SolidBrush(ccl2);
                        // FillEllipse takes the top-left corner, hence the half-diameter offsets.
                        frm1.mgrfx.FillEllipse(brsh, (float)(nx / V.dWScale - 0.5 * diam) + (float)V.dVSXP, (float)(1 - ny / V.dWScale - 0.5 * diam) + (float)V.dVSYP, (float)diam, (float)diam);
                    }
                }

            }

            catch
            {
            }

        }
        #endregion

        #region--- ノードの値を描く ---
        /// <summary>
        /// Writes each computed node's dPN value next to the node in scientific notation, coloured
        /// from the palette unless bMonoNum is set.
        /// </summary>
        public void DrawNum()
        {
            try
            {
                int i, j, idx, magNum, colorIdx, colorNum;
                int red, green, blue, r1, g1, b1, r2, g2, b2;
                double pmax, pmin, w2, w3;
                // val3 holds mdraw.dWidth(), which divides the font size.
                double val3 = mdraw.dWidth();
                // The font size is dNumSize × 1.1 divided by mdraw.dWidth(). w4 shifts each label
                // right by dNumOffset font sizes, and w5 (100 font sizes) is passed to
                // bCheckNode1.
                double fsize = 1.1 * V.dNumSize / val3;
                double w5 = 100 * fsize;
                // Example: dNumSize 10, dWidth() 1 and dNumOffset 0.5 give fsize 11, w4 5.5 and w5
                // 1100.
                double w4 = V.dNumOffset * fsize;
                string sss;
                string str;
                Color Ccl;
                Color ccl2;
                Color[] ContC = new Color[0];
                Brush brsh;
                // Font(string, float) measures the size in points by default. One font object
                // serves every label in the pass.
                Font fnt = new Font("ＭＳ 明朝", (float)fsize);

                V.dWScale = V.dVScale / V.dZoomP;

                if (V.bAutoColorScale == true)
                {
                    pmax = V.dPmax;
                    pmin = V.dPmin;
                }

                else
                {
                    pmax = V.dContourMax;
                    pmin = V.dContourMin;
                }

                // The contrast colour is chosen as in DrawVector. Example: a (200, 100, 50)
                // background gives (55, 155, 205).
                if (V.cPBackColor == Color.Black)
                {
                    ccl2 = Color.White;
                }

                else if (V.cPBackColor == Color.White)
                {
                    ccl2 = Color.Black;
                }

                else
                {
                    red = V.cPBackColor.R;
                    green = V.cPBackColor.G;
                    blue = V.cPBackColor.B;
                    ccl2 = Color.FromArgb(255 - red, 255 - green, 255 - blue);
                }

                if (V.bHighMag == false)
                {
                    colorNum = V.iContourNum;
                }

                else
                {
                    magNum = V.iHighMag * 14 / V.iContourNum;
                    ContC = new Color[magNum * 13 + 2];
                    for (i = 1; i <= 13; i++)
                    {
                        r1 = V.cContour[i].R;
                        g1 = V.cContour[i].G;
                        b1 = V.cContour[i].B;
                        r2 = V.cContour[i + 1].R;
                        g2 = V.cContour[i + 1].G;
                        b2 = V.cContour[i + 1].B;
                        for (j = 1; j <= magNum; j++)
                        {
                            idx = magNum * (i - 1) + j;
                            blue = b1 + (b2 - b1) * (j - 1) / magNum;
                            red = r1 + (r2 - r1) * (j - 1) / magNum;
                            green = g1 + (g2 - g1) * (j - 1) / magNum;
                            if (blue > 255) blue = 255;
                            if (blue < 0) blue = 0;
                            if (red > 255) red = 255;
                            if (red < 0) red = 0;
                            if (green > 255) green = 255;
                            if (green < 0) green = 0;
                            ContC[idx] = Color.FromArgb(red, green, blue);
                        }
                    }

                    ContC[magNum * 13 + 1] = V.cContour[14];
                    colorNum = (V.iContourNum - 1) * magNum + 1;
                }

                // Nodes are visited in number order, ending at the first node past the computed
                // count for the flag.
                for (i = 1; i <= V.iNP; i++)
                {
                    if ((V.iVFlag >= 1 & V.iVFlag <= 16 & i > V.iCalcNP1) || (V.iVFlag >= 17 & V.iVFlag <= 23 & i > V.iCalcNP2))
                    {
                        break;
                    }

                    // Flags 0 and 24 get no labels.
                    if (mdraw.bCheckNode1(i, w5) & V.iVFlag != 0 & V.iVFlag != 24)
                    {
                        // The label anchors on the node's deformed position.
                        w2 = V.dXX[i] + V.dScale * V.dUU[i];
                        w3 = V.dYY[i] + V.dScale * V.dVV[i];

                        // A collapsed range labels every node in the first palette colour.
                        if (Math.Abs(pmax - pmin) < V.dSmall)
                        {
                            // A collapsed range labels every node in the first palette colour.
                            colorIdx = 1;
                            Ccl = V.cContour[1];
                        }

                        else
                        {
                            // Example: in a range of 0..100 with 11 colours, dPN −5 gives
                            // (int)(−0.5 + 0.5) + 1 = 1, so it keeps colour 1. dPN −20 gives
                            // (int)(−1.5) + 1 = 0, so it gets the contrast colour.
                            colorIdx = (int)((V.dPN[i] - pmin) / (pmax - pmin) * (colorNum - 1) + 0.5) + 1;
                            if (colorIdx > colorNum)
                            {
                                colorIdx = colorNum;
                            }

                            if (V.bHighMag == false)
                            {
                                // Math.Max keeps the palette index at 1 or above before a value
                                // below the range switches to the contrast colour.
                                Ccl = V.cContour[Math.Max(colorIdx, 1)];
                            }

                            else
                            {
                                Ccl = ContC[Math.Max(colorIdx, 1)];
                            }

                            // Values below the range are written in the contrast colour.
                            if (colorIdx < 1)
                            {
                                colorIdx = 1;
                                Ccl = ccl2;
                            }
                        }

                        // bMonoNum writes every label in the contrast colour.
                        if (V.bMonoNum == true)
                        {
                            Ccl = ccl2;
                        }

                        // This uses E format with iNumLength digits after the point. .NET pads the
                        // exponent to three digits, and the decimal separator follows the current
                        // culture. Example: iNumLength 3 and 12345.678 give 1.235E+004.
                        sss = "{0:E" + V.iNumLength.ToString() + "}";
                        // The format string is built anew for each label, so a change to
                        // iNumLength applies to the next pass.
                        str = string.Format(sss, V.dPN[i]);
                        // A new brush is made for each label, in that label's colour.
                        brsh = new SolidBrush(Ccl);
                        // The label's top-left corner sits w4 to the right of the node's deformed
                        // screen point.
                        mdraw.DrawStringK(str.ToString(), fnt, brsh, (float)(w2 / V.dWScale + w4) + (float)V.dVSXP, (float)(1 - w3 / V.dWScale) + (float)V.dVSYP);
                    }
                }

            }

            catch
            {
            }

        }
        #endregion

    }
}
