/*
 * Turns the current element, edge and node selections into on-screen results, and converts a
 * picked screen point into model coordinates. The element handlers sum triangle areas into two
 * labels on frm9, and the edge handlers do the same with edge lengths. Both also keep a second
 * total weighted by a per-material factor from dHH, and for edges an optional revolved area. Other
 * handlers copy the picked nodes or elements into output lists shown on frm3, or reduce a node
 * pick to one node. All of them read and write the shared static fields of V. A set count of -1 or
 * less makes each mouse handler switch the lamp off, reset the mode and drop back to NoMouse.
 * bPositSelect and bPositSelect2 find the nearest shown node, line end, arc end or arc centre
 * within a zoom-dependent radius and write it to V.dPositX/dPositY; bPositSelect can also fall
 * back to the raw or grid-snapped point.
 */
using System;
using System.Windows.Forms;

using FEMShv3;
using static PolarFEM.GList;

namespace PolarFEM
{
    public partial class MDraw : V
    {
        #region <<<<< MFlag92Process >>>>>//2022/02/08
        /// <summary>
        /// Branches on the element-set count: -1 or less ends the mode, 0 blanks the totals, and a
        /// positive count colours the button and then recomputes both area totals below.
        /// </summary>
        public void MFlag92(MouseEventArgs e)
        {
            // On this path the labels and button are left untouched and the method returns before
            // any area work.
            if (V.iNElemSet <= -1)
                //'not exist
            {
                model.LampOff();
                model.ModeReset();
                V.iMFlag = (int)eMouseMode.NoMouse;
                return;
            }
            else if (V.iNElemSet == 0)
                //'no select
            {
                // With no elements picked, the button takes MSColor[10] and both totals read "0";
                // the area block below needs a count above 0, so it is skipped.
                frm9.button1.BackColor = V.MSColor[10];
                frm9.label10.Text = "0";
                frm9.label11.Text = "0";
            }
            else if (V.iNElemSet > 0)
                //'selected
            {
                frm9.button1.BackColor = V.MSColor[11];
            }
            if (V.iNElemSet > 0)
                //'area calculation
            {
                // Any exception thrown while reading the mesh arrays is caught and dropped, and
                // labels 10 and 11 then keep whatever text they had before this call.
                try
                {
                    int i, j, n;
                    double small, Total, TotalW;
                    // Sized 9 so that the 1-based slots 1..8 fit; slot 0 is never read.
                    double[] X = new double[9];
                    double[] Y = new double[9];
                    double[] XX = new double[9];
                    double[] YY = new double[9];
                    small = 1.0;
                    Total = 0.0;
                    TotalW = 0.0;
                    // Walks iElemSet[1..iNElemSet]; slot 0 of the set is not used.
                    for (j = 1; j <= V.iNElemSet; j++)
                    {
                        n = V.iElemSet[j];
                        // The factor is re-read for every element from dHH at that element's
                        // material index, so TotalW weights each element by its own material
                        // value.
                        small = V.dHH[V.iMatM[n]];
                        if (V.bOrder2nd == false)
                        {
                            // First-order elements: only the four corner nodes are read.
                            for (i = 1; i <= 4; i++)
                            {
                                X[i] = V.dXX[V.iINode[i, n]];
                                Y[i] = V.dYY[V.iINode[i, n]];
                            }
                            // The quad is cut along diagonal 1-3 into triangles (1,2,3) and
                            // (1,3,4), each taking half the absolute cross product, so node order
                            // direction does not matter. Example: corners (0,0),(1,0),(1,1),(0,1)
                            // give 0.5 + 0.5 = 1.0.
                            Total = Total + 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) + 0.5 * Math.Abs((X[3] - X[1]) * (Y[4] - Y[1]) - (Y[3] - Y[1]) * (X[4] - X[1]));
                            // Same two triangles, each times the material factor; the unit square
                            // with a factor of 2 adds 2.0.
                            TotalW = TotalW + 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small + 0.5 * Math.Abs((X[3] - X[1]) * (Y[4] - Y[1]) - (Y[3] - Y[1]) * (X[4] - X[1])) * small;
                        }
                        else
                        {
                            // Second-order elements: eight nodes, corners 1-4 and side nodes 5-8,
                            // where node 4+m lies on the side from corner m to the next corner
                            // (the same layout MFlag93 relies on).
                            for (i = 1; i <= 8; i++)
                            {
                                XX[i] = V.dXX[V.iINode[i, n]];
                                YY[i] = V.dYY[V.iINode[i, n]];
                            }
                            // The element is split into six straight-sided triangles: corner
                            // triangles (1,5,8), (5,2,6), (3,7,6), (4,8,7) and inner triangles
                            // (5,6,8), (6,7,8). For the unit square with mid-side nodes this is 4
                            // × 0.125 + 2 × 0.25 = 1.0.
                            X[1] = XX[1];
                            Y[1] = YY[1];
                            X[2] = XX[5];
                            Y[2] = YY[5];
                            X[3] = XX[8];
                            Y[3] = YY[8];
                            Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                            TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                            X[1] = XX[5];
                            Y[1] = YY[5];
                            X[2] = XX[2];
                            Y[2] = YY[2];
                            X[3] = XX[6];
                            Y[3] = YY[6];
                            Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                            TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                            X[1] = XX[3];
                            Y[1] = YY[3];
                            X[2] = XX[7];
                            Y[2] = YY[7];
                            X[3] = XX[6];
                            Y[3] = YY[6];
                            Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                            TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                            X[1] = XX[4];
                            Y[1] = YY[4];
                            X[2] = XX[8];
                            Y[2] = YY[8];
                            X[3] = XX[7];
                            Y[3] = YY[7];
                            Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                            TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                            X[1] = XX[5];
                            Y[1] = YY[5];
                            X[2] = XX[6];
                            Y[2] = YY[6];
                            X[3] = XX[8];
                            Y[3] = YY[8];
                            Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                            TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                            X[1] = XX[6];
                            Y[1] = YY[6];
                            X[2] = XX[7];
                            Y[2] = YY[7];
                            X[3] = XX[8];
                            Y[3] = YY[8];
                            Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                            TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                        }
                    }
                    // Magnitudes below dSmall show as "0". Values between 1E-30 and 1E+30 are
                    // shown as a float (about 7 significant digits, e.g. 1/3 gives "0.3333333");
                    // anything else uses E6 notation, e.g. 1.5E+31 gives "1.500000E+031".
                    if (Math.Abs(Total) < V.dSmall)
                    {
                        frm9.label10.Text = "0";
                    }
                    else if (Math.Abs(Total) > 1.0E-30 & Math.Abs(Total) < 1.0E+30)
                    {
                        frm9.label10.Text = ((float)Total).ToString();
                    }
                    else
                    {
                        frm9.label10.Text = (Total).ToString("E6");
                    }
                    // Same three-way formatting for the weighted total in label11.
                    if (Math.Abs(TotalW) < V.dSmall)
                    {
                        frm9.label11.Text = "0";
                    }
                    else if (Math.Abs(TotalW) > 1.0E-30 & Math.Abs(TotalW) < 1.0E+30)
                    {
                        frm9.label11.Text = ((float)TotalW).ToString();
                    }
                    else
                    {
                        frm9.label11.Text = (TotalW).ToString("E6");
                    }
                }
                catch
                { }
            }
        }

        // 20221226 ShortCutKeyからMouse機能のみをInvokeで動かすためにMouseEvent省略化
        public void MFlag92a()
        {
            // Runs the same area summation as MFlag92 without checking the set count or colouring
            // the button. With a count of 0 or less the loop body never runs, both totals stay
            // 0.0, and the labels are set from those zeros.
            try
            {
                int i, j, n;
                double small, Total, TotalW;
                double[] X = new double[9];
                double[] Y = new double[9];
                double[] XX = new double[9];
                double[] YY = new double[9];
                small = 1.0;
                Total = 0.0;
                TotalW = 0.0;
                for (j = 1; j <= V.iNElemSet; j++)
                {
                    n = V.iElemSet[j];
                    small = V.dHH[V.iMatM[n]];
                    if (V.bOrder2nd == false)
                    {
                        for (i = 1; i <= 4; i++)
                        {
                            X[i] = V.dXX[V.iINode[i, n]];
                            Y[i] = V.dYY[V.iINode[i, n]];
                        }
                        Total = Total + 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) + 0.5 * Math.Abs((X[3] - X[1]) * (Y[4] - Y[1]) - (Y[3] - Y[1]) * (X[4] - X[1]));
                        TotalW = TotalW + 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small + 0.5 * Math.Abs((X[3] - X[1]) * (Y[4] - Y[1]) - (Y[3] - Y[1]) * (X[4] - X[1])) * small;
                    }
                    else
                    {
                        for (i = 1; i <= 8; i++)
                        {
                            XX[i] = V.dXX[V.iINode[i, n]];
                            YY[i] = V.dYY[V.iINode[i, n]];
                        }
                        X[1] = XX[1];
                        Y[1] = YY[1];
                        X[2] = XX[5];
                        Y[2] = YY[5];
                        X[3] = XX[8];
                        Y[3] = YY[8];
                        Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                        TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                        X[1] = XX[5];
                        Y[1] = YY[5];
                        X[2] = XX[2];
                        Y[2] = YY[2];
                        X[3] = XX[6];
                        Y[3] = YY[6];
                        Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                        TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                        X[1] = XX[3];
                        Y[1] = YY[3];
                        X[2] = XX[7];
                        Y[2] = YY[7];
                        X[3] = XX[6];
                        Y[3] = YY[6];
                        Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                        TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                        X[1] = XX[4];
                        Y[1] = YY[4];
                        X[2] = XX[8];
                        Y[2] = YY[8];
                        X[3] = XX[7];
                        Y[3] = YY[7];
                        Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                        TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                        X[1] = XX[5];
                        Y[1] = YY[5];
                        X[2] = XX[6];
                        Y[2] = YY[6];
                        X[3] = XX[8];
                        Y[3] = YY[8];
                        Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                        TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                        X[1] = XX[6];
                        Y[1] = YY[6];
                        X[2] = XX[7];
                        Y[2] = YY[7];
                        X[3] = XX[8];
                        Y[3] = YY[8];
                        Total += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                        TotalW += 0.5 * Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1])) * small;
                    }
                }
                if (Math.Abs(Total) < V.dSmall)
                {
                    frm9.label10.Text = "0";
                }
                else if (Math.Abs(Total) > 1.0E-30 & Math.Abs(Total) < 1.0E+30)
                {
                    frm9.label10.Text = ((float)Total).ToString();
                }
                else
                {
                    frm9.label10.Text = (Total).ToString("E6");
                }
                if (Math.Abs(TotalW) < V.dSmall)
                {
                    frm9.label11.Text = "0";
                }
                else if (Math.Abs(TotalW) > 1.0E-30 & Math.Abs(TotalW) < 1.0E+30)
                {
                    frm9.label11.Text = ((float)TotalW).ToString();
                }
                else
                {
                    frm9.label11.Text = (TotalW).ToString("E6");
                }
            }
            catch
            { }
        }
        #endregion

        #region <<<<< MFlag93Process >>>>>//2022/02/08
        /// <summary>
        /// Branches on the edge-set count like MFlag92 does on elements; a positive count
        /// recomputes the edge length total (label12) and the weighted total (label15).
        /// </summary>
        public void MFlag93(MouseEventArgs e)
        {
            // Count -1 or less: lamp off, mode reset, NoMouse, and return before any label or
            // cursor change.
            if (V.iNEdgeSet <= -1)
            {
                model.LampOff();
                model.ModeReset();
                V.iMFlag = (int)eMouseMode.NoMouse;
                return;
            }
            else if (V.iNEdgeSet == 0)
            {
                // No edges picked: button2 takes MSColor[10] and both edge totals read "0".
                frm9.button2.BackColor = V.MSColor[10];
                frm9.label12.Text = "0";
                frm9.label15.Text = "0";
            }
            else if (V.iNEdgeSet > 0)
            {
                frm9.button2.BackColor = V.MSColor[11];
            }
            if (V.iNEdgeSet > 0)
            {
                // Exceptions while reading the arrays are swallowed; label12 and label15 then keep
                // their earlier text, but the cursor reset after the block still runs.
                try
                {
                    int i, j, n, m, n1, n2;
                    int Node = 0;
                    double small;
                    double Total = 0.0;
                    double TotalW = 0.0;
                    small = 1.0;
                    for (i = 1; i <= V.iNEdgeSet; i++)
                    {
                        // Each pick pairs an element (iEdgeSet1) with a local side number m
                        // (iEdgeSet2). The side runs from corner m to the next corner.
                        n = V.iEdgeSet1[i];
                        m = V.iEdgeSet2[i];
                        n1 = V.iINode[m, n];
                        // Wraps the end corner so that side 4 closes back to corner 1, i.e. corner
                        // 4 to corner 1.
                        j = V.iEdgeSet2[i] + 1;
                        if (j == 5)
                            j = 1;
                        n2 = V.iINode[j, n];
                        // Per-element material factor, looked up the same way as in the area sum.
                        small = V.dHH[V.iMatM[n]];
                        if (V.bOrder2nd == false)
                        {
                            // Straight Euclidean length from n1 to n2. Example: (1,0) to (2,0)
                            // adds 1.0.
                            Total = Total + Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[n2], 2.0), 0.5);
                            // iCMType 0 or 1 weights the length by the material factor. Any other
                            // value adds π·L·(|x1|+|x2|), the side area of the cone frustum swept
                            // by turning the segment about the line x = 0, with |x| as radius.
                            // (1,0)–(2,0) gives 3π ≈ 9.42, which equals the ring area π(2²−1²).
                            if (V.iCMType == 0 | V.iCMType == 1)
                            {
                                TotalW = TotalW + Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[n2], 2.0), 0.5) * small;
                            }
                            else
                            {
                                double tmp = Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[n2], 2.0), 0.5);
                                TotalW += Math.PI * (tmp) * (Math.Abs(V.dXX[n1]) + Math.Abs(V.dXX[n2]));
                            }
                        }
                        else
                        {
                            // Second-order: side m's middle node is node 4+m, so the side is
                            // measured as two straight pieces n1→Node→n2.
                            if (m == 1)
                            {
                                Node = V.iINode[5, n];
                            }
                            else if (m == 2)
                            {
                                Node = V.iINode[6, n];
                            }
                            else if (m == 3)
                            {
                                Node = V.iINode[7, n];
                            }
                            else if (m == 4)
                            {
                                Node = V.iINode[8, n];
                            }
                            // Sum of both piece lengths; this is the full side length only when
                            // the middle node lies on the straight line.
                            Total = Total + Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[Node], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[Node], 2.0), 0.5) + Math.Pow(Math.Pow(V.dXX[Node] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[Node] - V.dYY[n2], 2.0), 0.5);
                            if (V.iCMType == 0 | V.iCMType == 1)
                            {
                                TotalW = TotalW + Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[Node], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[Node], 2.0), 0.5) * small + Math.Pow(Math.Pow(V.dXX[Node] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[Node] - V.dYY[n2], 2.0), 0.5) * small;
                            }
                            else
                            {
                                // Each piece is revolved on its own with its own end radii, so a
                                // curved side gets a piecewise frustum area.
                                double tmp = Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[Node], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[Node], 2.0), 0.5);
                                TotalW += Math.PI * (tmp) * (Math.Abs(V.dXX[n1]) + Math.Abs(V.dXX[Node]));
                                tmp = Math.Pow(Math.Pow(V.dXX[Node] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[Node] - V.dYY[n2], 2.0), 0.5);
                                TotalW += Math.PI * (tmp) * (Math.Abs(V.dXX[Node]) + Math.Abs(V.dXX[n2]));
                            }
                        }
                    }
                    // Same "0" / float / E6 formatting as the area labels, here for the length.
                    if (Math.Abs(Total) < V.dSmall)
                    {
                        frm9.label12.Text = "0";
                    }
                    else if (Math.Abs(Total) > 1.0E-30 & Math.Abs(Total) < 1.0E+30)
                    {
                        frm9.label12.Text = ((float)Total).ToString();
                    }
                    else
                    {
                        frm9.label12.Text = (Total).ToString("E6");
                    }
                    // Same formatting for the weighted or revolved total in label15.
                    if (Math.Abs(TotalW) < V.dSmall)
                    {
                        frm9.label15.Text = "0";
                    }
                    else if (Math.Abs(TotalW) > 1.0E-30 & Math.Abs(TotalW) < 1.0E+30)
                    {
                        frm9.label15.Text = ((float)TotalW).ToString();
                    }
                    else
                    {
                        frm9.label15.Text = (TotalW).ToString("E6");
                    }
                }
                catch
                { }
                // The cursor is put back only on the positive-count path, after the totals are
                // written.
                frm2.Cursor = Cursors.Default;
            }
        }

        // 20221226 ShortCutKeyからMouse機能のみをInvokeで動かすためにMouseEvent省略化
        public void MFlag93a()
        {
            // Repeats the MFlag93 edge totals without the count check, button colour or cursor
            // reset; a count of 0 or less writes totals of 0.0.
            try
            {
                int i, j, n, m, n1, n2;
                int Node = 0;
                double small;
                double Total = 0.0;
                double TotalW = 0.0;
                small = 1.0;
                for (i = 1; i <= V.iNEdgeSet; i++)
                {
                    n = V.iEdgeSet1[i];
                    m = V.iEdgeSet2[i];
                    n1 = V.iINode[m, n];
                    j = V.iEdgeSet2[i] + 1;
                    if (j == 5)
                        j = 1;
                    n2 = V.iINode[j, n];
                    small = V.dHH[V.iMatM[n]];
                    if (V.bOrder2nd == false)
                    {
                        Total = Total + Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[n2], 2.0), 0.5);
                        if (V.iCMType == 0 | V.iCMType == 1)
                        {
                            TotalW = TotalW + Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[n2], 2.0), 0.5) * small;
                        }
                        else
                        {
                            double tmp = Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[n2], 2.0), 0.5);
                            TotalW += Math.PI * (tmp) * (Math.Abs(V.dXX[n1]) + Math.Abs(V.dXX[n2]));
                        }
                    }
                    else
                    {
                        if (m == 1)
                        {
                            Node = V.iINode[5, n];
                        }
                        else if (m == 2)
                        {
                            Node = V.iINode[6, n];
                        }
                        else if (m == 3)
                        {
                            Node = V.iINode[7, n];
                        }
                        else if (m == 4)
                        {
                            Node = V.iINode[8, n];
                        }
                        Total = Total + Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[Node], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[Node], 2.0), 0.5) + Math.Pow(Math.Pow(V.dXX[Node] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[Node] - V.dYY[n2], 2.0), 0.5);
                        if (V.iCMType == 0 | V.iCMType == 1)
                        {
                            TotalW = TotalW + Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[Node], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[Node], 2.0), 0.5) * small + Math.Pow(Math.Pow(V.dXX[Node] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[Node] - V.dYY[n2], 2.0), 0.5) * small;
                        }
                        else
                        {
                            double tmp = Math.Pow(Math.Pow(V.dXX[n1] - V.dXX[Node], 2.0) + Math.Pow(V.dYY[n1] - V.dYY[Node], 2.0), 0.5);
                            TotalW += Math.PI * (tmp) * (Math.Abs(V.dXX[n1]) + Math.Abs(V.dXX[Node]));
                            tmp = Math.Pow(Math.Pow(V.dXX[Node] - V.dXX[n2], 2.0) + Math.Pow(V.dYY[Node] - V.dYY[n2], 2.0), 0.5);
                            TotalW += Math.PI * (tmp) * (Math.Abs(V.dXX[Node]) + Math.Abs(V.dXX[n2]));
                        }
                    }
                }
                if (Math.Abs(Total) < V.dSmall)
                {
                    frm9.label12.Text = "0";
                }
                else if (Math.Abs(Total) > 1.0E-30 & Math.Abs(Total) < 1.0E+30)
                {
                    frm9.label12.Text = ((float)Total).ToString();
                }
                else
                {
                    frm9.label12.Text = (Total).ToString("E6");
                }
                if (Math.Abs(TotalW) < V.dSmall)
                {
                    frm9.label15.Text = "0";
                }
                else if (Math.Abs(TotalW) > 1.0E-30 & Math.Abs(TotalW) < 1.0E+30)
                {
                    frm9.label15.Text = ((float)TotalW).ToString();
                }
                else
                {
                    frm9.label15.Text = (TotalW).ToString("E6");
                }

            }
            catch
            { }
        }
        #endregion

        #region <<<<< MFlag94Process >>>>>//2022/02/08
        /// <summary>
        /// Publishes the current node pick as the node output list; counts 0 and below return
        /// early.
        /// </summary>
        public void MFlag94(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                model.LampOff();
                model.ModeReset();
                V.iMFlag = (int)eMouseMode.NoMouse;
                return;
            }
            else if (V.iNNodeSet == 0)
            {
                // Zero picks empty the output list by count only (iNNodeOut = 0) and blank the
                // label; iNodeOut itself is not replaced.
                frm3.button21.BackColor = V.MSColor[10];
                V.iNNodeOut = 0;
                frm3.label96.Text = "";
                return;
            }
            else if (V.iNNodeSet > 0)
            {
                frm3.button21.BackColor = V.MSColor[11];
                // The picked nodes are the output list of Calc.bNumDataOut; ModeReset gives
                // iNodeSet a new array, so this one stays as the list.
                V.iNodeOut = V.iNodeSet;
                V.iNNodeOut = V.iNNodeSet;
                // Joins elements 1..iNNodeSet, skipping slot 0. Example: iNodeSet = {0, 12, 7, …}
                // with count 2 shows "12 7".
                frm3.label96.Text = string.Join(" ", Array.ConvertAll(V.iNodeSet, n => n.ToString()), 1, V.iNNodeSet);
            }
        }
        #endregion

        #region <<<<< MFlag95Process >>>>>//2022/02/08
        /// <summary>
        /// Element counterpart of MFlag94: copies the element pick into iElemOut/iNElemOut and
        /// lists it in label97.
        /// </summary>
        public void MFlag95(MouseEventArgs e)
        {
            if (V.iNElemSet <= -1)
            {
                model.LampOff();
                model.ModeReset();
                V.iMFlag = (int)eMouseMode.NoMouse;
                return;
            }
            else if (V.iNElemSet == 0)
            {
                // Zero picks set the output count to 0 and blank the label, leaving the iElemOut
                // array as it was.
                frm3.button23.BackColor = V.MSColor[10];
                V.iNElemOut = 0;
                frm3.label97.Text = "";
                return;
            }
            else if (V.iNElemSet > 0)
            {
                frm3.button23.BackColor = V.MSColor[11];
                // Array reference assignment: iElemOut and iElemSet point at one array until
                // iElemSet is given a new one.
                V.iElemOut = V.iElemSet;
                V.iNElemOut = V.iNElemSet;
                // Joins slots 1..count, as for the node list.
                frm3.label97.Text = string.Join(" ", Array.ConvertAll(V.iElemSet, n => n.ToString()), 1, V.iNElemSet);
            }
        }
        #endregion

        #region <<<<< MFlag96Process >>>>>//2022/02/08
        /// <summary>
        /// Keeps a one-node pick. The first pick is shown; a later pick replaces it.
        /// </summary>
        public void MFlag96(MouseEventArgs e)
        {
            // Unlike the other handlers, this exit also calls DrawReset before resetting the mode.
            if (V.iNNodeSet <= -1)
            {
                model.LampOff();
                model.DrawReset();
                model.ModeReset();
                V.iMFlag = (int)eMouseMode.NoMouse;
                return;
            }
            else if (V.iNNodeSet == 0)
            {
                // No node yet: only the button colour changes and label108 is left as it was.
                frm3.button28.BackColor = V.MSColor[10];
                return;
            }
            else if (V.iNNodeSet == 1)
            {
                // First pick: show its number and mark the button as set.
                frm3.label108.Text = V.iNodeSet[1].ToString();
                frm3.button28.BackColor = V.MSColor[11];
                return;
            }
            else
            {
                // More than one pick: clear the drawing, move the newest pick (slot 2) into slot 1
                // and cut the count to 1. Example: {_,15,22} becomes {_,22}. Slots above 2 are
                // dropped by the count.
                model.DrawReset();
                V.iNodeSet[1] = V.iNodeSet[2];
                V.iNNodeSet = 1;
                frm3.label108.Text = V.iNodeSet[1].ToString();
                // Redraws the highlight for the single remaining node after DrawReset cleared the
                // earlier marks.
                DrawNodeK(true, V.iNodeSet[1]);
                frm3.button28.BackColor = V.MSColor[11];
                return;
            }
        }
        #endregion

        #region <<<<< select by Mouse >>>>>// 2021/9/30
        /// <summary>
        /// Maps the pointer (dMPointX3/Y3) to a model point in dPositX/dPositY. With Ctrl held
        /// alone, it snaps to the nearest shown node, line end, arc end or arc centre and returns
        /// false when none is close enough. Otherwise it takes the free point or the grid-snapped
        /// point and returns true. k/m report the picked item and kind.
        /// </summary>
        public bool bPositSelect(ref int k, ref int m)
        {
            bool bPositSel = true;
            try
            {
                int j;
                double mmm = V.dBig;
                double var1, var2, varX, varY, varTmp1;
                double width;
                double Scale = 1.0;
                // Pick tolerance scale. Example: dWidth() = 628 with dZoomMargin = 0 gives width =
                // 1.2.
                width = dWidth() / 628.0 * 1.2 / (1.0 + 2.0 * V.dZoomMargin);
                k = 0;
                m = 0;
                // var2 is the pointer's normalised x and var1 its normalised y, both from the
                // dMtoW conversions.
                var2 = dMtoWX(V.dMPointX3);
                var1 = dMtoWY(V.dMPointY3);
                mmm = V.dBig;
                // Writes the shared V.dWScale used by this and other drawing code: dVScale/dZoom
                // normally, dVScale/dZoomP in Bird view.
                if (V.iPFlag != (int)ePFlag.Bird)
                {
                    V.dWScale = V.dVScale / V.dZoom;
                }
                else
                {
                    V.dWScale = V.dVScale / V.dZoomP;
                }
                // Exact equality, so only Ctrl by itself enables point snapping; Ctrl+Shift falls
                // through to the free/grid branch.
                if (Control.ModifierKeys == Keys.Control)
                {
                    if (V.bDispEdge | V.bDispSolid | V.bDispNode)
                    {
                        for (j = 1; j <= V.iNP; j++)
                        {
                            // A model point maps to (x/dWScale, 1 − y/dWScale); y is flipped. The
                            // squared distance is kept. The strict < keeps the earliest candidate
                            // on ties, so a node beats a line end at the same spot.
                            varTmp1 = Math.Pow(((V.dXX[j] / (V.dWScale)) - var2), 2.0) + Math.Pow(((1.0 - (V.dYY[j] / (V.dWScale))) - var1), 2.0);
                            if (varTmp1 < mmm)
                            {
                                k = j;
                                // Kind codes used below: 1 node, 2 line start, 3 line end, 4 arc
                                // start, 5 arc end, 6 arc centre.
                                m = 1;
                                mmm = varTmp1;
                            }
                        }
                    }
                    if (V.bDispLine)
                    {
                        for (j = 1; j <= V.iTLN; j++)
                        {
                            // Lines flagged in bLDele are skipped; arcs use bCDele the same way.
                            if (!V.bLDele[j])
                            {
                                varTmp1 = Math.Pow(((V.dLx1[j] / (V.dWScale)) - var2), 2.0) + Math.Pow(((1.0 - (V.dLy1[j] / (V.dWScale))) - var1), 2.0);
                                if (varTmp1 < mmm)
                                {
                                    k = j;
                                    m = 2;
                                    mmm = varTmp1;
                                }
                                varTmp1 = Math.Pow(((V.dLx2[j] / (V.dWScale)) - var2), 2.0) + Math.Pow(((1.0 - (V.dLy2[j] / (V.dWScale))) - var1), 2.0);
                                if (varTmp1 < mmm)
                                {
                                    k = j;
                                    m = 3;
                                    mmm = varTmp1;
                                }
                            }
                        }
                    }
                    if (V.bDispArc)
                    {
                        for (j = 1; j <= V.iTCN; j++)
                        {
                            if (!V.bCDele[j])
                            {
                                // Arc end points are centre + radius at dAng1/dAng2, taken as
                                // radians by Math.Cos/Sin.
                                varX = V.dCntX[j] + V.dRad[j] * Math.Cos(V.dAng1[j]);
                                varY = V.dCntY[j] + V.dRad[j] * Math.Sin(V.dAng1[j]);
                                varTmp1 = Math.Pow(((varX / (V.dWScale)) - var2), 2.0) + Math.Pow(((1.0 - (varY / (V.dWScale))) - var1), 2.0);
                                if (varTmp1 < mmm)
                                {
                                    k = j;
                                    m = 4;
                                    mmm = varTmp1;
                                }
                                varX = V.dCntX[j] + V.dRad[j] * Math.Cos(V.dAng2[j]);
                                varY = V.dCntY[j] + V.dRad[j] * Math.Sin(V.dAng2[j]);
                                varTmp1 = Math.Pow(((varX / (V.dWScale)) - var2), 2.0) + Math.Pow(((1.0 - (varY / (V.dWScale))) - var1), 2.0);
                                if (varTmp1 < mmm)
                                {
                                    k = j;
                                    m = 5;
                                    mmm = varTmp1;
                                }
                                varX = V.dCntX[j];
                                varY = V.dCntY[j];
                                varTmp1 = Math.Pow(((varX / (V.dWScale)) - var2), 2.0) + Math.Pow(((1.0 - (varY / (V.dWScale))) - var1), 2.0);
                                if (varTmp1 < mmm)
                                {
                                    k = j;
                                    m = 6;
                                    mmm = varTmp1;
                                }
                            }
                        }
                    }
                    // 0.018/ widthの曖昧判定 ドラッグされた地点から数値出力されます
                    if (Math.Pow(mmm, 0.5) > 0.018 / width)
                    {
                        // A nearest candidate farther than 0.018/width in normalised units is
                        // rejected. With width 1.2 the limit is 0.015.
                        bPositSel = false;
                        return bPositSel;
                    }
                    else if (k == 0)
                    {
                        // k stays 0 when no category was shown or no candidate beat dBig.
                        bPositSel = false;
                        return bPositSel;
                    }
                    else
                    {
                        // Copies the chosen item's model coordinates, recomputing arc ends from
                        // centre, radius and angle.
                        if (m == 1)
                        {
                            V.dPositX = V.dXX[k];
                            V.dPositY = V.dYY[k];
                        }
                        else if (m == 2)
                        {
                            V.dPositX = V.dLx1[k];
                            V.dPositY = V.dLy1[k];
                        }
                        else if (m == 3)
                        {
                            V.dPositX = V.dLx2[k];
                            V.dPositY = V.dLy2[k];
                        }
                        else if (m == 4)
                        {
                            V.dPositX = V.dCntX[k] + V.dRad[k] * Math.Cos(V.dAng1[k]);
                            V.dPositY = V.dCntY[k] + V.dRad[k] * Math.Sin(V.dAng1[k]);
                        }
                        else if (m == 5)
                        {
                            V.dPositX = V.dCntX[k] + V.dRad[k] * Math.Cos(V.dAng2[k]);
                            V.dPositY = V.dCntY[k] + V.dRad[k] * Math.Sin(V.dAng2[k]);
                        }
                        else if (m == 6)
                        {
                            V.dPositX = V.dCntX[k];
                            V.dPositY = V.dCntY[k];
                        }
                    }
                }
                else
                {
                    // Free placement inverts the mapping: x = var2·dWScale, y = (1 −
                    // var1)·dWScale.
                    if (!V.bGridSnap)
                    {
                        V.dPositX = var2 * V.dWScale;
                        V.dPositY = (1.0 - var1) * V.dWScale;
                    }
                    else
                    {
                        // The grid offset is moved into normalised units so the rounding below is
                        // done relative to the shifted origin.
                        double shiftX = (V.dGridShiftX) / (V.dWScale);
                        double shiftY = (V.dGridShiftY) / (V.dWScale);
                        // Grid step in normalised units: dZoom, or dZoom/iGridDiv when iGridDiv is
                        // 1 or more. Outside Bird view the model step is
                        // dZoom/iGridDiv·dVScale/dZoom = dVScale/iGridDiv, the same at every zoom.
                        if (V.iGridDiv < 1)
                        {
                            Scale = V.dZoom;
                        }
                        else
                        {
                            Scale = V.dZoom / V.iGridDiv;
                        }
                        // Casting to int truncates toward zero, so +0.5 for positive and −0.5 for
                        // negative values rounds half away from zero. With step 0.1: 0.234 → 2 →
                        // 0.2, and −0.234 → −2 → −0.2. The result is scaled back by dWScale and
                        // shifted back by dGridShiftX.
                        if (((var2) - (shiftX)) >= 0)
                        {
                            V.dPositX = Scale * (int)((((var2) - (shiftX))) / Scale + 0.5) * V.dWScale + V.dGridShiftX;
                        }
                        else
                        {
                            V.dPositX = Scale * (int)((((var2) - (shiftX))) / Scale - 0.5) * V.dWScale + V.dGridShiftX;
                        }
                        // Same rounding for y on the flipped value 1 − var1.
                        if ((((1.0) - (var1)) - (shiftY)) >= 0)
                        {
                            V.dPositY = Scale * (int)(((((1.0) - (var1)) - (shiftY))) / Scale + 0.5) * V.dWScale + V.dGridShiftY;
                        }
                        else
                        {
                            V.dPositY = Scale * (int)(((((1.0) - (var1)) - (shiftY))) / Scale - 0.5) * V.dWScale + V.dGridShiftY;
                        }
                    }
                }
                // On the non-Ctrl path the result is always true; only the Ctrl search can give
                // false.
                return bPositSel;
            }
            catch
            {
                // On an exception k and m may already be 0, and dPositX/dPositY keep their
                // previous values.
                return false;
            }
        }
        #endregion

        #region <<<<< BPositSelect2 >>>>>// added 2015.1.13
        /// <summary>
        /// The Ctrl-style nearest-point search of bPositSelect run at a given normalised point (X,
        /// Y) with no modifier-key check and no free or grid fallback. It returns true and sets
        /// dPositX/dPositY only when a shown item lies within 0.018/width.
        /// </summary>
        public bool bPositSelect2(ref int k, ref int m, double X, double Y)
        {
            bool bPositSel = true;
            try
            {
                int j;
                double mmm = V.dBig;
                double varX, varY, varTmp1;
                double width;
                // Same tolerance scale as bPositSelect; 1.2 for dWidth() 628 and no margin.
                width = dWidth() / 628.0 * 1.2 / (1.0 + 2.0 * V.dZoomMargin);
                k = 0;
                m = 0;
                mmm = V.dBig;
                // Also rewrites the shared V.dWScale before the search.
                if (V.iPFlag != (int)ePFlag.Bird)
                {
                    V.dWScale = V.dVScale / V.dZoom;
                }
                else
                {
                    V.dWScale = V.dVScale / V.dZoomP;
                }
                if (V.bDispEdge | V.bDispSolid | V.bDispNode)
                {
                    for (j = 1; j <= V.iNP; j++)
                    {
                        // Squared normalised distance from the given point; the strict < keeps the
                        // first candidate on ties, with nodes checked first.
                        varTmp1 = Math.Pow(((V.dXX[j] / (V.dWScale)) - X), 2.0) + Math.Pow(((1.0 - (V.dYY[j] / (V.dWScale))) - Y), 2.0);
                        if (varTmp1 < mmm)
                        {
                            k = j;
                            m = 1;
                            mmm = varTmp1;
                        }
                    }
                }
                if (V.bDispLine)
                {
                    for (j = 1; j <= V.iTLN; j++)
                    {
                        if (!V.bLDele[j])
                        {
                            varTmp1 = Math.Pow(((V.dLx1[j] / (V.dWScale)) - X), 2.0) + Math.Pow(((1.0 - (V.dLy1[j] / (V.dWScale))) - Y), 2.0);
                            if (varTmp1 < mmm)
                            {
                                k = j;
                                m = 2;
                                mmm = varTmp1;
                            }
                            varTmp1 = Math.Pow(((V.dLx2[j] / (V.dWScale)) - X), 2.0) + Math.Pow(((1.0 - (V.dLy2[j] / (V.dWScale))) - Y), 2.0);
                            if (varTmp1 < mmm)
                            {
                                k = j;
                                m = 3;
                                mmm = varTmp1;
                            }
                        }
                    }
                }
                if (V.bDispArc)
                {
                    for (j = 1; j <= V.iTCN; j++)
                    {
                        if (!V.bCDele[j])
                        {
                            varX = V.dCntX[j] + V.dRad[j] * Math.Cos(V.dAng1[j]);
                            varY = V.dCntY[j] + V.dRad[j] * Math.Sin(V.dAng1[j]);
                            varTmp1 = Math.Pow(((varX / (V.dWScale)) - X), 2.0) + Math.Pow(((1.0 - (varY / (V.dWScale))) - Y), 2.0);
                            if (varTmp1 < mmm)
                            {
                                k = j;
                                m = 4;
                                mmm = varTmp1;
                            }
                            varX = V.dCntX[j] + V.dRad[j] * Math.Cos(V.dAng2[j]);
                            varY = V.dCntY[j] + V.dRad[j] * Math.Sin(V.dAng2[j]);
                            varTmp1 = Math.Pow(((varX / (V.dWScale)) - X), 2.0) + Math.Pow(((1.0 - (varY / (V.dWScale))) - Y), 2.0);
                            if (varTmp1 < mmm)
                            {
                                k = j;
                                m = 5;
                                mmm = varTmp1;
                            }
                            varX = V.dCntX[j];
                            varY = V.dCntY[j];
                            varTmp1 = Math.Pow(((varX / (V.dWScale)) - X), 2.0) + Math.Pow(((1.0 - (varY / (V.dWScale))) - Y), 2.0);
                            if (varTmp1 < mmm)
                            {
                                k = j;
                                m = 6;
                                mmm = varTmp1;
                            }
                        }
                    }
                }
                // 0.018/ widthの曖昧判定 ドラッグされた地点から数値出力されます
                if (Math.Pow(mmm, 0.5) > 0.018 / width)
                {
                    // Too far: false, with k and m still naming the nearest candidate found.
                    bPositSel = false;
                    return bPositSel;
                }
                else if (k == 0)
                {
                    // No candidate at all: false with k = 0 and m = 0.
                    bPositSel = false;
                    return bPositSel;
                }
                else
                {
                    // Same kind codes as bPositSelect: 1 node, 2/3 line start/end, 4/5 arc
                    // start/end, 6 arc centre.
                    if (m == 1)
                    {
                        V.dPositX = V.dXX[k];
                        V.dPositY = V.dYY[k];
                    }
                    else if (m == 2)
                    {
                        V.dPositX = V.dLx1[k];
                        V.dPositY = V.dLy1[k];
                    }
                    else if (m == 3)
                    {
                        V.dPositX = V.dLx2[k];
                        V.dPositY = V.dLy2[k];
                    }
                    else if (m == 4)
                    {
                        V.dPositX = V.dCntX[k] + V.dRad[k] * Math.Cos(V.dAng1[k]);
                        V.dPositY = V.dCntY[k] + V.dRad[k] * Math.Sin(V.dAng1[k]);
                    }
                    else if (m == 5)
                    {
                        V.dPositX = V.dCntX[k] + V.dRad[k] * Math.Cos(V.dAng2[k]);
                        V.dPositY = V.dCntY[k] + V.dRad[k] * Math.Sin(V.dAng2[k]);
                    }
                    else if (m == 6)
                    {
                        V.dPositX = V.dCntX[k];
                        V.dPositY = V.dCntY[k];
                    }
                }
                // True only when a candidate was accepted and copied into dPositX/dPositY.
                return bPositSel;
            }
            catch
            {
                // Exceptions give false; dPositX/dPositY are then left as they were.
                return false;
            }
        }
        #endregion
    }
}
