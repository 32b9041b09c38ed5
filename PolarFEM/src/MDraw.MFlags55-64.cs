/*
 * Handles mouse events for a chain of interaction modes chosen by V.iMFlag, working on shared
 * static model state in V and on controls of several forms. MFlag55 and MFlag56 add up a length-
 * or area-based measure over the selected edges or elements, scaled by a per-material factor, and
 * show that sum together with the ratio of an entered area to it. The "a" variants repeat the same
 * sums when the entered value changes. MFlag57 to MFlag59 recolour set-display buttons, or pop the
 * last curve from the curve set and rebuild the list selections. MFlag60 to MFlag64 store
 * auxiliary points in V.dPositX0/V.dPositY0 and set V.iMFlag to the next handler, so clicks must
 * come in the order that chain sets up; MFlag63 also appends new lines to the line arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class MDraw : V
    {
        /// <summary>
        /// Recomputes the edge-set measure on a click. A negative V.iNEdgeSet ends the mode. Zero
        /// or more sets the button colour and sums over the 1-based lists V.iEdgeSet1 (element
        /// number) and V.iEdgeSet2 (local side 1..4). With an empty set the loop does not run,
        /// Total stays 0 and both labels show zeros.
        /// </summary>
        public void MFlag55(MouseEventArgs e)
        {
            //------------------------------------------------------------------
            // 表示向上区间の面積クリック(Mouse Click)
            //------------------------------------------------------------------
            if (V.iNEdgeSet <= -1)
            {
                // A negative count ends the mode: lamps off, mode reset, and V.iMFlag set to 0
                // before returning without touching the labels.
                model.LampOff();
                model.ModeReset();
                V.iMFlag = 0;
                return;
            }
            else if (V.iNEdgeSet == 0)
            {
                // Colour index 10 marks an empty set and 11 a non-empty one; every handler in this
                // file uses the same pair.
                frm2.button74.BackColor = V.MSColor[10];
            }
            else if (V.iNEdgeSet > 0)
            {
                frm2.button74.BackColor = V.MSColor[11];
            }
            if (V.iNEdgeSet >= 0)
            {
                try
                {
                    // DoEvents lets the form show the wait cursor before the loop runs. The cursor
                    // is restored after the try/catch, which also runs when parsing or array
                    // indexing throws.
                    frm2.Cursor = Cursors.WaitCursor;
                    Application.DoEvents();

                    int i;
                    int E;
                    int N1;
                    int N2;
                    int N3;
                    int N4;
                    int N0 = 0;
                    double CArea;
                    double Area;
                    double TempR = 1.0F;
                    double Total = 0.0F;
                    // double.Parse throws on empty or non-numeric text. The empty catch then skips
                    // the whole computation, and the labels keep their previous values.
                    Area = double.Parse(frm2.textBox43.Text);
                    for (i = 1; i <= V.iNEdgeSet; i++)
                    {
                        // Side N3 of element E runs from local corner N3 to corner N3+1, and 5
                        // wraps back to 1. For example, side 4 joins corners 4 and 1. N1 and N2
                        // are the global node numbers of those two corners.
                        E = V.iEdgeSet1[i];
                        N3 = V.iEdgeSet2[i];
                        N1 = V.iINode[N3, E];
                        N4 = V.iEdgeSet2[i] + 1;
                        if (N4 == 5)
                        {
                            N4 = 1;
                        }
                        N2 = V.iINode[N4, E];
                        // The factor is looked up through the element's material number, so all
                        // edges of one material share it.
                        TempR = V.dHH[V.iMatM[E]];
                        if (!V.bOrder2nd)
                        {
                            // iCMType 0 and 1 use the straight edge length times the material
                            // factor; any other value takes the axisymmetric branch.
                            if (V.iCMType == 0 | V.iCMType == 1)
                            { //平面，平面歪
                                // Example: N1 at (0,0), N2 at (3,4) and factor 2 give length 5,
                                // which adds 10 to Total.
                                Total += Math.Pow((Math.Pow(V.dXX[N1] - V.dXX[N2], 2) + Math.Pow(V.dYY[N1] - V.dYY[N2], 2)), 0.5) * TempR;
                            }
                            else
                            {//軸対称
                                // Surface swept by the edge about the axis: π·L·(|x1|+|x2|) equals
                                // 2π times the mean radius times the length L. Example: x1 = 1, x2
                                // = 3 and L = 2 give π·2·4 ≈ 25.13.
                                double TempR2 = Math.Pow((Math.Pow(V.dXX[N1] - V.dXX[N2], 2) + Math.Pow(V.dYY[N1] - V.dYY[N2], 2)), 0.5);
                                Total += Math.PI * TempR2 * (Math.Abs(V.dXX[N1]) + Math.Abs(V.dXX[N2]));
                            }
                        }
                        else
                        {
                            // For second-order elements the side is split at its mid-side node:
                            // side 1 uses local node 5, side 2 node 6, side 3 node 7 and side 4
                            // node 8. The halves N1–N0 and N0–N2 are measured separately, so the
                            // sum follows the mid-side node instead of the chord N1–N2.
                            if (N3 == 1)
                            {
                                N0 = V.iINode[5, E];
                            }
                            else if (N3 == 2)
                            {
                                N0 = V.iINode[6, E];
                            }
                            else if (N3 == 3)
                            {
                                N0 = V.iINode[7, E];
                            }
                            else if (N3 == 4)
                            {
                                N0 = V.iINode[8, E];
                            }
                            if (V.iCMType == 0 | V.iCMType == 1)
                            { //平面，平面歪
                                Total += Math.Pow((Math.Pow(V.dXX[N1] - V.dXX[N0], 2) + Math.Pow(V.dYY[N1] - V.dYY[N0], 2)), 0.5) * TempR;
                                Total += Math.Pow((Math.Pow(V.dXX[N0] - V.dXX[N2], 2) + Math.Pow(V.dYY[N0] - V.dYY[N2], 2)), 0.5) * TempR;
                            }
                            else
                            {//軸対称
                                // Each half gets its own mean-radius term, built the same way as
                                // in the first-order branch.
                                double TempR2 = Math.Pow((Math.Pow(V.dXX[N1] - V.dXX[N0], 2) + Math.Pow(V.dYY[N1] - V.dYY[N0], 2)), 0.5);
                                Total += Math.PI * TempR2 * (Math.Abs(V.dXX[N1]) + Math.Abs(V.dXX[N0]));
                                TempR2 = Math.Pow((Math.Pow(V.dXX[N0] - V.dXX[N2], 2) + Math.Pow(V.dYY[N0] - V.dYY[N2], 2)), 0.5);
                                Total += Math.PI * TempR2 * (Math.Abs(V.dXX[N0]) + Math.Abs(V.dXX[N2]));
                            }
                        }
                    }
                    // V.dSmall guards the division, so a zero or near-zero total shows zeros
                    // instead. Example: an entered area of 100 and a Total of 25 show 2.500E+001
                    // and 4.000E+000.
                    if (Total > V.dSmall)
                    {
                        CArea = Area / Total;
                        frm2.label125.Text = string.Format("{0:E3}", Total);
                        frm2.label131.Text = string.Format("{0:E3}", CArea);
                    }
                    else
                    {
                        frm2.label125.Text = "0.000E+000";
                        frm2.label131.Text = "0.000E+000";
                    }
                }
                catch { }
                // Runs whether or not the try block threw, so the wait cursor never stays on.
                frm2.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same edge-set sum as MFlag55, without the count checks, button colour or wait cursor,
        /// for use when the entered area text changes. A negative V.iNEdgeSet is not tested here:
        /// the loop simply does not run and the labels show zeros. A change to the formula in
        /// MFlag55 has to be made here too, or the two displays will disagree.
        /// </summary>
        public void MFlag55a()
        {
            //表示面積の面積変更(TextChanged)
            try
            {
                int i;
                int E;
                int N1;
                int N2;
                int N3;
                int N4;
                int N0 = 0;
                double CArea;
                double Area;
                double TempR = 1.0F;
                double Total = 0.0F;
                // Unparsable text throws before any label is written, so both labels keep their
                // old values.
                Area = double.Parse(frm2.textBox43.Text);
                for (i = 1; i <= V.iNEdgeSet; i++)
                {
                    E = V.iEdgeSet1[i];
                    N3 = V.iEdgeSet2[i];
                    N1 = V.iINode[N3, E];
                    // Corner wrap and mid-side node choice follow the same mapping as in MFlag55.
                    N4 = V.iEdgeSet2[i] + 1;
                    if (N4 == 5)
                    {
                        N4 = 1;
                    }
                    N2 = V.iINode[N4, E];
                    TempR = V.dHH[V.iMatM[E]];
                    if (!V.bOrder2nd)
                    {
                        if (V.iCMType == 0 | V.iCMType == 1)
                        { //平面，平面歪
                            Total += Math.Pow((Math.Pow(V.dXX[N1] - V.dXX[N2], 2) + Math.Pow(V.dYY[N1] - V.dYY[N2], 2)), 0.5) * TempR;
                        }
                        else
                        {//軸対称
                            double TempR2 = Math.Pow((Math.Pow(V.dXX[N1] - V.dXX[N2], 2) + Math.Pow(V.dYY[N1] - V.dYY[N2], 2)), 0.5);
                            Total += Math.PI * TempR2 * (Math.Abs(V.dXX[N1]) + Math.Abs(V.dXX[N2]));
                        }
                    }
                    else
                    {
                        if (N3 == 1)
                        {
                            N0 = V.iINode[5, E];
                        }
                        else if (N3 == 2)
                        {
                            N0 = V.iINode[6, E];
                        }
                        else if (N3 == 3)
                        {
                            N0 = V.iINode[7, E];
                        }
                        else if (N3 == 4)
                        {
                            N0 = V.iINode[8, E];
                        }
                        if (V.iCMType == 0 | V.iCMType == 1)
                        { //平面，平面歪
                            Total += Math.Pow((Math.Pow(V.dXX[N1] - V.dXX[N0], 2) + Math.Pow(V.dYY[N1] - V.dYY[N0], 2)), 0.5) * TempR;
                            Total += Math.Pow((Math.Pow(V.dXX[N0] - V.dXX[N2], 2) + Math.Pow(V.dYY[N0] - V.dYY[N2], 2)), 0.5) * TempR;
                        }
                        else
                        {//軸対称
                            double TempR2 = Math.Pow((Math.Pow(V.dXX[N1] - V.dXX[N0], 2) + Math.Pow(V.dYY[N1] - V.dYY[N0], 2)), 0.5);
                            Total += Math.PI * TempR2 * (Math.Abs(V.dXX[N1]) + Math.Abs(V.dXX[N0]));
                            TempR2 = Math.Pow((Math.Pow(V.dXX[N0] - V.dXX[N2], 2) + Math.Pow(V.dYY[N0] - V.dYY[N2], 2)), 0.5);
                            Total += Math.PI * TempR2 * (Math.Abs(V.dXX[N0]) + Math.Abs(V.dXX[N2]));
                        }
                    }
                }
                // Same dSmall guard and E3 formatting as MFlag55, writing to the same two labels.
                if (Total > V.dSmall)
                {
                    CArea = Area / Total;
                    frm2.label125.Text = string.Format("{0:E3}", Total);
                    frm2.label131.Text = string.Format("{0:E3}", CArea);
                }
                else
                {
                    frm2.label125.Text = "0.000E+000";
                    frm2.label131.Text = "0.000E+000";
                }
            }
            catch { }
        }
        /// <summary>
        /// Sums the area of each element listed in V.iElemSet (1-based, V.iNElemSet entries) times
        /// its material factor. It shows that sum and the ratio of the entered area to it. The
        /// count checks and colours mirror MFlag55, using button75 and the label126/label132 pair.
        /// </summary>
        public void MFlag56(MouseEventArgs e)
        {
            //------------------------------------------------------------------
            // 表示要素面積クリック(Mouse Click)
            //------------------------------------------------------------------
            if (V.iNElemSet <= -1)
            {
                model.LampOff();
                model.ModeReset();
                V.iMFlag = 0;
                return;
            }
            else if (V.iNElemSet == 0)
            {
                frm2.button75.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                frm2.button75.BackColor = V.MSColor[11];
            }
            if (V.iNElemSet >= 0)
            {
                try
                {
                    frm2.Cursor = Cursors.WaitCursor;
                    Application.DoEvents();

                    int j;
                    int E;
                    double CArea;
                    double Area;
                    double TempR = 1.0F;
                    double Total = 0.0F;
                    // Arrays of 9 let local node numbers 1..8 index them directly; slot 0 is
                    // unused.
                    double[] x = new double[9];
                    double[] y = new double[9];
                    double[] x2 = new double[9];
                    double[] y2 = new double[9];

                    // As in the edge handlers, a parse failure leaves the labels unchanged through
                    // the empty catch.
                    Area = double.Parse(frm2.textBox44.Text);
                    for (j = 1; j <= V.iNElemSet; j++)
                    {
                        E = V.iElemSet[j];
                        TempR = V.dHH[V.iMatM[E]];
                        if (!V.bOrder2nd)
                        {

                            int i;
                            for (i = 1; i <= 4; i++)
                            {
                                x[i] = V.dXX[V.iINode[i, E]];
                                y[i] = V.dYY[V.iINode[i, E]];
                            }
                            // The first-order quad is split along diagonal 1–3 into triangles
                            // (1,2,3) and (1,3,4), and each area is half the absolute 2D cross
                            // product. Example: the unit square (0,0),(1,0),(1,1),(0,1) gives 0.5
                            // + 0.5 = 1 before the factor. The absolute value makes each term
                            // independent of node winding.
                            Total = Total + 0.5 * Math.Abs(
                                (x[2] - x[1]) * (y[3] - y[1]) - (y[2] - y[1]) * (x[3] - x[1])) * TempR +
                                0.5 * Math.Abs((x[3] - x[1]) * (y[4] - y[1]) - (y[3] - y[1]) * (x[4] - x[1])) * TempR;
                        }
                        else
                        {
                            int i;
                            // For second-order elements the element is covered by six triangles.
                            // The corner triangles are (1,5,8), (5,2,6), (3,7,6) and (4,8,7), and
                            // the centre ones are (5,6,8) and (6,7,8). Mid-side node 5 lies on
                            // side 1–2, 6 on 2–3, 7 on 3–4 and 8 on 4–1, matching the edge mapping
                            // in MFlag55.
                            for (i = 1; i <= 8; i++)
                            {
                                x2[i] = V.dXX[V.iINode[i, E]];
                                y2[i] = V.dYY[V.iINode[i, E]];
                            }
                            // Slots 1..3 of x and y are reused as the current triangle's vertices
                            // before each area term is added. This one is the corner triangle at
                            // node 1.
                            x[1] = x2[1];
                            y[1] = y2[1];

                            x[2] = x2[5];
                            y[2] = y2[5];
                            x[3] = x2[8];
                            y[3] = y2[8];
                            Total = Total + 0.5 * Math.Abs((x[2] - x[1]) * (y[3] - y[1]) - (y[2] - y[1]) * (x[3] - x[1])) * TempR;

                            // Corner triangle at node 2.
                            x[1] = x2[5];
                            y[1] = y2[5];

                            x[2] = x2[2];
                            y[2] = y2[2];
                            x[3] = x2[6];
                            y[3] = y2[6];
                            Total = Total + 0.5 * Math.Abs((x[2] - x[1]) * (y[3] - y[1]) - (y[2] - y[1]) * (x[3] - x[1])) * TempR;

                            // Corner triangle at node 3.
                            x[1] = x2[3];
                            y[1] = y2[3];

                            x[2] = x2[7];
                            y[2] = y2[7];
                            x[3] = x2[6];
                            y[3] = y2[6];
                            Total = Total + 0.5 * Math.Abs((x[2] - x[1]) * (y[3] - y[1]) - (y[2] - y[1]) * (x[3] - x[1])) * TempR;

                            // Corner triangle at node 4.
                            x[1] = x2[4];
                            y[1] = y2[4];

                            x[2] = x2[8];
                            y[2] = y2[8];
                            x[3] = x2[7];
                            y[3] = y2[7];
                            Total = Total + 0.5 * Math.Abs((x[2] - x[1]) * (y[3] - y[1]) - (y[2] - y[1]) * (x[3] - x[1])) * TempR;

                            // The inner quad 5-6-7-8 is split along 6–8 into two triangles, this
                            // one and the next.
                            x[1] = x2[5];
                            y[1] = y2[5];

                            x[2] = x2[6];
                            y[2] = y2[6];
                            x[3] = x2[8];
                            y[3] = y2[8];
                            Total = Total + 0.5 * Math.Abs((x[2] - x[1]) * (y[3] - y[1]) - (y[2] - y[1]) * (x[3] - x[1])) * TempR;

                            x[1] = x2[6];
                            y[1] = y2[6];

                            x[2] = x2[7];
                            y[2] = y2[7];
                            x[3] = x2[8];
                            y[3] = y2[8];
                            Total = Total + 0.5 * Math.Abs((x[2] - x[1]) * (y[3] - y[1]) - (y[2] - y[1]) * (x[3] - x[1])) * TempR;
                        }
                    }
                    // Same dSmall guard as the edge sums; results go to label126 and label132.
                    if (Total > V.dSmall)
                    {
                        CArea = Area / Total;
                        frm2.label126.Text = string.Format("{0:E3}", Total);
                        frm2.label132.Text = string.Format("{0:E3}", CArea);
                    }
                    else
                    {
                        frm2.label126.Text = "0.000E+000";
                        frm2.label132.Text = "0.000E+000";
                    }
                }
                catch { }
                frm2.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Element-area counterpart of MFlag55a. It repeats the sums of MFlag56 with arrays named
        /// x1/y1 and runs when the entered element area changes, with no count checks or cursor
        /// change. Formula changes in MFlag56 have to be repeated here.
        /// </summary>
        public void MFlag56a()
        {
            //表示要素面積の面積変更(TextChanged)
            try
            {
                int j;
                int E;
                double CArea;
                double Area;
                double TempR = 1.0F;
                double Total = 0.0F;
                double[] x1 = new double[9];
                double[] y1 = new double[9];
                double[] x2 = new double[9];
                double[] y2 = new double[9];

                Area = double.Parse(frm2.textBox44.Text);
                for (j = 1; j <= V.iNElemSet; j++)
                {
                    E = V.iElemSet[j];
                    TempR = V.dHH[V.iMatM[E]];
                    if (!V.bOrder2nd)
                    {
                        int i;
                        for (i = 1; i <= 4; i++)
                        {
                            x1[i] = V.dXX[V.iINode[i, E]];
                            y1[i] = V.dYY[V.iINode[i, E]];
                        }
                        Total = Total +
                            0.5 * Math.Abs((x1[2] - x1[1]) * (y1[3] - y1[1]) - (y1[2] - y1[1]) * (x1[3] - x1[1])) * TempR +
                            0.5 * Math.Abs((x1[3] - x1[1]) * (y1[4] - y1[1]) - (y1[3] - y1[1]) * (x1[4] - x1[1])) * TempR;
                    }
                    else
                    {
                        int i;
                        for (i = 1; i <= 8; i++)
                        {
                            x2[i] = V.dXX[V.iINode[i, E]];
                            y2[i] = V.dYY[V.iINode[i, E]];
                        }
                        x1[1] = x2[1];
                        y1[1] = y2[1];

                        x1[2] = x2[5];
                        y1[2] = y2[5];
                        x1[3] = x2[8];
                        y1[3] = y2[8];
                        Total = Total + 0.5 * Math.Abs((x1[2] - x1[1]) * (y1[3] - y1[1]) - (y1[2] - y1[1]) * (x1[3] - x1[1])) * TempR;

                        x1[1] = x2[5];
                        y1[1] = y2[5];

                        x1[2] = x2[2];
                        y1[2] = y2[2];
                        x1[3] = x2[6];
                        y1[3] = y2[6];
                        Total = Total + 0.5 * Math.Abs((x1[2] - x1[1]) * (y1[3] - y1[1]) - (y1[2] - y1[1]) * (x1[3] - x1[1])) * TempR;

                        x1[1] = x2[3];
                        y1[1] = y2[3];

                        x1[2] = x2[7];
                        y1[2] = y2[7];
                        x1[3] = x2[6];
                        y1[3] = y2[6];
                        Total = Total + 0.5 * Math.Abs((x1[2] - x1[1]) * (y1[3] - y1[1]) - (y1[2] - y1[1]) * (x1[3] - x1[1])) * TempR;

                        x1[1] = x2[4];
                        y1[1] = y2[4];

                        x1[2] = x2[8];
                        y1[2] = y2[8];
                        x1[3] = x2[7];
                        y1[3] = y2[7];
                        Total = Total + 0.5 * Math.Abs((x1[2] - x1[1]) * (y1[3] - y1[1]) - (y1[2] - y1[1]) * (x1[3] - x1[1])) * TempR;

                        x1[1] = x2[5];
                        y1[1] = y2[5];

                        x1[2] = x2[6];
                        y1[2] = y2[6];
                        x1[3] = x2[8];
                        y1[3] = y2[8];
                        Total = Total + 0.5 * Math.Abs((x1[2] - x1[1]) * (y1[3] - y1[1]) - (y1[2] - y1[1]) * (x1[3] - x1[1])) * TempR;

                        x1[1] = x2[6];
                        y1[1] = y2[6];

                        x1[2] = x2[7];
                        y1[2] = y2[7];
                        x1[3] = x2[8];
                        y1[3] = y2[8];
                        Total = Total + 0.5 * Math.Abs((x1[2] - x1[1]) * (y1[3] - y1[1]) - (y1[2] - y1[1]) * (x1[3] - x1[1])) * TempR;
                    }
                }
                if (Total > V.dSmall)
                {
                    CArea = Area / Total;
                    frm2.label126.Text = string.Format("{0:E3}", Total);
                    frm2.label132.Text = string.Format("{0:E3}", CArea);
                }
                else
                {
                    frm2.label126.Text = "0.000E+000";
                    frm2.label132.Text = "0.000E+000";
                }
            }
            catch { }
        }
        /// <summary>
        /// Checks the element-set and edge-set counts together. If either is negative the mode
        /// ends. Otherwise the display button gets colour 10 only when both sets are empty, and 11
        /// when either holds entries.
        /// </summary>
        public void MFlag57(MouseEventArgs e)
        {
            //------------------------------------------------------------------
            // データ表示選択要素集合「表示」クリック(Mouse Click)
            //------------------------------------------------------------------
            if (V.iNElemSet <= -1 | V.iNEdgeSet <= -1)
            {
                model.LampOff();
                // DrawReset is skipped when V.iMFlag is 2; in every case the mode is reset and
                // V.iMFlag set to 0.
                if (V.iMFlag != 2)
                {
                    model.DrawReset();
                }
                model.ModeReset();
                V.iMFlag = 0;
                return;
            }
            else if (V.iNElemSet == 0 & V.iNEdgeSet == 0)
            {
                frm7.button5.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0 | V.iNEdgeSet > 0)
            {
                frm7.button5.BackColor = V.MSColor[11];
            }
            // The element list refresh depends only on V.bShowEList, so it also runs for empty
            // sets.
            if (V.bShowEList) { model.EList(); }
        }
        /// <summary>
        /// Node-set and tie-set counterpart of MFlag57. It uses the same negative, both-empty and
        /// any-non-empty rules, colouring button6.
        /// </summary>
        public void MFlag58(MouseEventArgs e)
        {
            //------------------------------------------------------------------
            // データ表示選択節点集合「表示」クリック(Mouse Click)
            //------------------------------------------------------------------
            if (V.iNNodeSet <= -1 | V.iNTieSet <= -1)
            {
                model.LampOff();
                if (V.iMFlag != 2)
                {
                    model.DrawReset();
                }
                model.ModeReset();
                V.iMFlag = 0;
                return;
            }
            else if (V.iNNodeSet == 0 & V.iNTieSet == 0)
            {
                frm7.button6.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0 | V.iNTieSet > 0)
            {
                frm7.button6.BackColor = V.MSColor[11];
            }
            // Uses the same V.bShowEList flag as MFlag57 to decide whether to call NList.
            if (V.bShowEList) { model.NList(); }
        }
        /// <summary>
        /// A right click removes the most recent entry from the curve set. V.iCurveSet/V.bCurveSet
        /// act as a 1-based stack of V.iNCurveSet entries, where bCurveSet true marks an arc and
        /// false a line. Other buttons do nothing.
        /// </summary>
        public void MFlag59(MouseEventArgs e)
        {
            //------------------------------------------------------------------
            // 直線・円領域集合クリック(リストボックス・マウスクリック)
            //-----------------------------------------------------------------
            int i;
            int j;
            int k;
            int n;
            int N0 = 0;
            //------------------------------------------------------------------
            // 直線領域集合表示
            //------------------------------------------------------------------
            if (e.Button == MouseButtons.Right)
            {
                // An empty set ends the mode instead of popping.
                if (V.iNCurveSet <= 0)
                {
                    model.LampOff();
                    model.DrawReset();
                    model.ModeReset();
                    V.iMFlag = 0;
                    return;
                }
                else if (V.iNCurveSet > 0)
                {
                    // The curve is redrawn with false while its number is still in the slot; the
                    // slot is cleared only afterwards.
                    if (!V.bCurveSet[V.iNCurveSet])
                    {
                        DrawLineK(false, V.iCurveSet[V.iNCurveSet]);
                    }
                    else
                    {
                        DrawArcK(false, V.iCurveSet[V.iNCurveSet]);
                    }
                    // The slot is cleared before the count drops, so entries above V.iNCurveSet
                    // stay zeroed.
                    V.iCurveSet[V.iNCurveSet] = 0;
                    V.bCurveSet[V.iNCurveSet] = false;
                    V.iNCurveSet--;
                    frm1.pictureBox1.Image = frm1.modelbmp;
                    if (V.bShowCList)
                    {
                        model.WaitCursor(true, 0);
                        try
                        {
                            // V.bSelectList2 stays true while selections are changed in code, and
                            // it is reset on both the normal path and the exception path.
                            V.bSelectList2 = true;
                            n = frm8.listBox1.Items.Count;
                            // BeginUpdate/EndUpdate batch each list box's redraw while its
                            // selection is rebuilt.
                            frm8.listBox1.BeginUpdate();
                            frm8.listBox1.ClearSelected();
                            for (i = 1; i <= V.iNCurveSet; i++)
                            {
                                if (!V.bCurveSet[i])
                                {
                                    for (j = 0; j <= (n - 1); j++)
                                    {
                                        // The first 8 characters of each item are parsed as the
                                        // curve number, and the search stops at the first match.
                                        // An item shorter than 8 characters or with a non-numeric
                                        // prefix throws and ends the update in the catch.
                                        k = int.Parse(frm8.listBox1.Items[j].ToString().Substring(0, 8));
                                        if (V.iCurveSet[i] == k)
                                        {
                                            frm8.listBox1.SetSelected(j, true);
                                            break;
                                        }
                                    }
                                }
                            }
                            frm8.listBox1.EndUpdate();

                            n = frm8.listBox2.Items.Count;
                            frm8.listBox2.BeginUpdate();
                            frm8.listBox2.ClearSelected();
                            // Same reselection pass for the arcs still in the set, against
                            // listBox2.
                            for (i = 1; i <= V.iNCurveSet; i++)
                            {
                                if (V.bCurveSet[i])
                                {
                                    for (j = 0; j <= (n - 1); j++)
                                    {
                                        k = int.Parse(frm8.listBox2.Items[j].ToString().Substring(0, 8));
                                        if (V.iCurveSet[i] == k)
                                        {
                                            frm8.listBox2.SetSelected(j, true);
                                            break;
                                        }
                                    }
                                }
                            }
                            frm8.listBox2.EndUpdate();

                            // If listBox1's text has at least an 8-character prefix, that prefix
                            // gives the line number whose end coordinates fill textBox1–4;
                            // otherwise the boxes are cleared.
                            if (frm8.listBox1.Text.Length >= 8)
                            {
                                N0 = int.Parse(frm8.listBox1.Text.Substring(0, 8));
                                frm8.textBox1.Text = string.Format("{0:E3}", V.dLx1[N0]);
                                frm8.textBox2.Text = string.Format("{0:E3}", V.dLy1[N0]);
                                frm8.textBox3.Text = string.Format("{0:E3}", V.dLx2[N0]);
                                frm8.textBox4.Text = string.Format("{0:E3}", V.dLy2[N0]);
                            }
                            else
                            {
                                frm8.textBox1.Text = "";
                                frm8.textBox2.Text = "";
                                frm8.textBox3.Text = "";
                                frm8.textBox4.Text = "";
                            }
                            if (frm8.listBox2.Text.Length >= 8)
                            {
                                // Shows the arc centre, radius and angles. Angles are stored in
                                // radians and shown in degrees; for example, π/2 is shown as
                                // 9.000E+001.
                                N0 = int.Parse(frm8.listBox2.Text.Substring(0, 8));
                                frm8.textBox8.Text = string.Format("{0:E3}", V.dCntX[N0]);
                                frm8.textBox7.Text = string.Format("{0:E3}", V.dCntY[N0]);
                                frm8.textBox6.Text = string.Format("{0:E3}", V.dRad[N0]);
                                frm8.textBox5.Text = string.Format("{0:E3}", V.dAng1[N0] / Math.PI * 180);
                                frm8.textBox9.Text = string.Format("{0:E3}", V.dAng2[N0] / Math.PI * 180);
                            }
                            else
                            {
                                frm8.textBox8.Text = "";
                                frm8.textBox7.Text = "";
                                frm8.textBox6.Text = "";
                                frm8.textBox5.Text = "";
                                frm8.textBox9.Text = "";
                            }
                            V.bSelectList2 = false;
                        }
                        catch { V.bSelectList2 = false; }
                        // The wait cursor is turned off after the try/catch, so an exception does
                        // not leave it on.
                        model.WaitCursor(false, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Arc auxiliary-point handler. For V.iArcType 1 the first click stores slot 2 and moves to
        /// mode 6. The second stores slot 4, writes the slot 2–slot 4 distance to textBox13 and
        /// sets V.iMFlag to 64. For V.iArcType 5 the same two clicks use modes 0 and 5. Left clicks
        /// while Select is false are ignored, and a right click ends the mode.
        /// </summary>
        public void MFlag60(MouseEventArgs e, Boolean Select)
        {
            //------------------------------------------------------------------
            // 円領域補助点指定(Mouse Down)
            //------------------------------------------------------------------
            if (e.Button == MouseButtons.Left)
            {
                if (Select)
                {
                    if (V.iArcType == 1)
                    {
                        // Mode 5 is accepted as well as 0 because MFlag64 sets V.iPointMode 5
                        // before passing arc type 1 to this handler.
                        if (V.iPointMode == 0 | V.iPointMode == 5)
                        {
                            // DrawPointK runs once with V.iPointMode 0 before the new point is
                            // stored and once with the new mode after it; the point handlers here
                            // all keep this pairing.
                            V.iPointMode = 0;
                            DrawPointK();
                            V.dPositX0[2] = V.dPositX;
                            V.dPositY0[2] = V.dPositY;
                            V.iPointMode = 6;
                            DrawPointK();
                            if (frm1.modelbmp != null) { frm1.pictureBox1.Image = frm1.modelbmp; }
                            frm5.button20.BackColor = V.MSColor[11];
                            return;
                        }
                        else if (V.iPointMode == 6)
                        {
                            //t Form5の半径表示
                            V.iPointMode = 0;
                            DrawPointK();
                            V.dPositX0[4] = V.dPositX;
                            V.dPositY0[4] = V.dPositY;
                            // Distance between the two stored points. For example, (0,0) and (3,4)
                            // give 5 and the text 5.0000000000E+000.
                            double TempR2 = Math.Pow((Math.Pow(V.dPositX0[2] - V.dPositX0[4], 2) + Math.Pow(V.dPositY0[2] - V.dPositY0[4], 2)), 0.5);
                            frm5.textBox13.Text = string.Format("{0:E10}", TempR2);
                            V.iPointMode = 5;
                            DrawPointK();
                            if (frm1.modelbmp != null) { frm1.pictureBox1.Image = frm1.modelbmp; }
                            // Flag 64 sends the next left click to MFlag64, which stores point 1
                            // and then returns here.
                            V.iMFlag = 64;
                            model.LampOff();
                            frm5.button5.BackColor = V.MSColor[10];
                            return;                            
                        }
                    }
                    else if (V.iArcType == 5)
                    {
                        if (V.iPointMode == 0)
                        {
                            V.iPointMode = 0;
                            DrawPointK();
                            V.dPositX0[2] = V.dPositX;
                            V.dPositY0[2] = V.dPositY;
                            V.iPointMode = 5;
                            DrawPointK();
                            if (frm1.modelbmp != null) { frm1.pictureBox1.Image = frm1.modelbmp; }
                            frm5.button20.BackColor = V.MSColor[11];
                            return;
                        }
                        else if (V.iPointMode == 5)
                        {
                            // For arc type 5 the second click skips the mode-0 redraw, and the
                            // mode stays 5.
                            V.dPositX0[4] = V.dPositX;
                            V.dPositY0[4] = V.dPositY;
                            double TempR2 = Math.Pow((Math.Pow(V.dPositX0[2] - V.dPositX0[4], 2) + Math.Pow(V.dPositY0[2] - V.dPositY0[4], 2)), 0.5);
                            frm5.textBox13.Text = string.Format("{0:E10}", TempR2);
                            V.iPointMode = 5;
                            DrawPointK();
                            if (frm1.modelbmp != null) { frm1.pictureBox1.Image = frm1.modelbmp; }
                            model.LampOff();
                            // With fewer than two lines the stored points are reset to V.dBig and
                            // the point mode to 0, so the next click starts again at the first
                            // point.
                            if (V.iTLN >= 2)
                            {
                                V.iMFlag = 601;
                                frm5.button25.BackColor = V.MSColor[10];
                                return;
                            }
                            else
                            {
                                V.iPointMode = 0;
                                DrawPointK();
                                V.dPositX0[2] = V.dBig;
                                V.dPositY0[2] = V.dBig;
                                V.dPositX0[4] = V.dBig;
                                V.dPositY0[4] = V.dBig;
                                frm5.button20.BackColor = V.MSColor[10];
                                return;
                            }
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click cancels: mode reset, lamps off, V.iMFlag 0 and a full redraw.
                model.ModeReset();
                model.LampOff();
                V.iMFlag = 0;
                RefreshDraw();
                return;
            }
        }
        /// <summary>
        /// Stores a line auxiliary point in slot 2 and shows it in textBox1/textBox2. Unless
        /// V.bPointAdd is set, it passes control to MFlag62, which sets the flag back to 61, so the
        /// two handlers alternate point by point.
        /// </summary>
        public void MFlag61(MouseEventArgs e, Boolean Select)
        {
            //------------------------------------------------------------------
            // 直線領域補助点２指定(Mouse Down)
            //------------------------------------------------------------------
            if (e.Button == MouseButtons.Left)
            {
                if (Select)
                {
                    frm5.textBox1.Text = string.Format("{0:E10}", V.dPositX);
                    frm5.textBox2.Text = string.Format("{0:E10}", V.dPositY);
                    V.iPointMode = 0;
                    DrawPointK();
                    frm1.pictureBox1.Image = frm1.modelbmp;
                    V.dPositX0[2] = V.dPositX;
                    V.dPositY0[2] = V.dPositY;
                    V.iPointMode = 4;
                    DrawPointK();
                    frm1.pictureBox1.Image = frm1.modelbmp;
                    if (!V.bPointAdd)
                    {
                        V.iMFlag = 62;
                        model.LampOff();
                        frm5.button2.BackColor = V.MSColor[10];
                        return;
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The image assignment has its own try, so the rest of the cancel still runs if it
                // throws.
                try { frm1.pictureBox1.Image = frm1.modelbmp; } catch { }
                model.ModeReset();
                frm1.statusBarPanel4.Text = "";
                model.LampOff();
                V.iMFlag = 0;
                RefreshDraw();
                return;
            }
        }
        /// <summary>
        /// Stores the next line auxiliary point in slot 3, shows it in textBox3/textBox4 and hands
        /// control back to MFlag61.
        /// </summary>
        public void MFlag62(MouseEventArgs e, Boolean Select)
        {
            //------------------------------------------------------------------
            // 直線領域補助点３指定(Mouse Down)
            //------------------------------------------------------------------
            if (e.Button == MouseButtons.Left)
            {
                if (Select)
                {
                    frm5.textBox3.Text = string.Format("{0:E10}", V.dPositX);
                    frm5.textBox4.Text = string.Format("{0:E10}", V.dPositY);
                    V.iPointMode = 0;
                    DrawPointK();
                    frm1.pictureBox1.Image = frm1.modelbmp;
                    V.dPositX0[3] = V.dPositX;
                    V.dPositY0[3] = V.dPositY;
                    V.iPointMode = 4;
                    DrawPointK();
                    frm1.pictureBox1.Image = frm1.modelbmp;
                    V.iMFlag = 61;
                    model.LampOff();
                    frm5.button4.BackColor = V.MSColor[10];
                    return;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                try { frm1.pictureBox1.Image = frm1.modelbmp; } catch { }
                model.ModeReset();
                frm1.statusBarPanel4.Text = "";
                model.LampOff();
                V.iMFlag = 0;
                RefreshDraw();
                return;
            }
        }
        /// <summary>
        /// Creates lines from clicks. In point mode 0 the click is a start point stored in slot 2.
        /// Without V.bPointAdd the handler switches to mode 4 and waits for an end point; with it,
        /// the handler appends a zero-length line whose two ends are that point. In mode 4 the
        /// click is the end point, and a line from slot 2 to it is appended.
        /// </summary>
        public void MFlag63(MouseEventArgs e, Boolean Select)
        {
            //------------------------------------------------------------------
            // 直線領域＆化円領域補助点２作成(Mouse Down)
            //------------------------------------------------------------------
            if (e.Button == MouseButtons.Left)
            {
                if (Select)
                {
                    if (V.iPointMode == 0)
                    { //t 始点
                        V.dPositX0[2] = V.dPositX;
                        V.dPositY0[2] = V.dPositY;
                        if (!V.bPointAdd)
                        {
                            V.iPointMode = 4;
                            DrawPointK();
                            frm1.pictureBox1.Image = frm1.modelbmp;
                            frm5.textBox1.Text = string.Format("{0:E10}", V.dPositX);
                            frm5.textBox2.Text = string.Format("{0:E10}", V.dPositY);
                            frm5.button3.BackColor = V.MSColor[11];
                            return;
                        }
                        // A backup is saved before the line arrays change.
                        model.BackUPSave("点作成");
                        // Grows the line arrays when the next index would pass V.iReLN, rounding
                        // the capacity by integer division to a multiple of V.iCRVmax above
                        // iTLN+1. Example: iTLN 100 and iCRVmax 100 give (101/100)*100+100 = 200.
                        if (V.iTLN + 1 > V.iReLN) { model.RedimNodes(0, 0, 0, (V.iTLN + 1) / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0, 0); }
                        // The count is raised before writing, so lines are stored at 1-based
                        // indices up to V.iTLN.
                        V.iTLN++;
                        V.dLx1[V.iTLN] = V.dPositX0[2];
                        V.dLy1[V.iTLN] = V.dPositY0[2];
                        V.dLx2[V.iTLN] = V.dPositX0[2];
                        V.dLy2[V.iTLN] = V.dPositY0[2];

                        // V.dBig in slot 2 marks that no start point is pending.
                        V.dPositX0[2] = V.dBig;
                        V.dPositY0[2] = V.dBig;
                        frm5.textBox1.Text = string.Format("{0:E10}", V.dPositX);
                        frm5.textBox2.Text = string.Format("{0:E10}", V.dPositY);
                        frm5.button3.BackColor = V.MSColor[10];
                        if (V.bShowCList) { model.LList(); }
                        V.iPointMode = 0;
                        DrawLineK(false, V.iTLN);
                        frm5.label9.Text = V.iTLN.ToString();
                        frm1.pictureBox1.Image = frm1.modelbmp;
                        // V.bDirtFlag marks the model as changed, and the action is logged
                        // afterwards.
                        V.bDirtFlag = true;
                        frm1.statusBarPanel4.Text = "点を作成しました．";
                        model.WriteLog();
                        return;
                    }
                    else if (V.iPointMode == 4)
                    { //t 終点
                        // End point: a backup is saved and the arrays grown exactly as for a
                        // single point, then the line from slot 2 to this click is stored.
                        model.BackUPSave("直線作成");
                        if (V.iTLN + 1 > V.iReLN) { model.RedimNodes(0, 0, 0, (V.iTLN + 1) / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0, 0); }
                        V.iTLN++;
                        V.dLx1[V.iTLN] = V.dPositX0[2];
                        V.dLy1[V.iTLN] = V.dPositY0[2];
                        V.dLx2[V.iTLN] = V.dPositX;
                        V.dLy2[V.iTLN] = V.dPositY;
                        frm5.textBox3.Text = string.Format("{0:E10}", V.dPositX);
                        frm5.textBox4.Text = string.Format("{0:E10}", V.dPositY);
                        frm5.button3.BackColor = V.MSColor[10];
                        if (V.bShowCList) { model.LList(); }
                        V.iPointMode = 0;
                        DrawPointK();
                        // The start slot is reset to V.dBig after the point marker is redrawn, so
                        // the next click in mode 0 starts a new line.
                        V.dPositX0[2] = V.dBig;
                        V.dPositY0[2] = V.dBig;
                        DrawLineK(false, V.iTLN);
                        frm5.label9.Text = V.iTLN.ToString();
                        frm1.pictureBox1.Image = frm1.modelbmp;
                        V.bDirtFlag = true;
                        frm1.statusBarPanel4.Text = "直線を作成しました．";
                        model.WriteLog();
                        return;
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                try { frm1.pictureBox1.Image = frm1.modelbmp; } catch { }
                model.LampOff();
                model.ModeReset();
                V.iMFlag = 0;
                RefreshDraw();
                return;
            }
        }
        /// <summary>
        /// Stores arc auxiliary point 1 in slot 1 and picks the next handler from V.iArcType. Type
        /// 1 goes to MFlag60 with mode 5; types 2 and 3 go to flag 65 with modes 2 and 3. For any
        /// other type V.iMFlag is left unchanged and the point is drawn under mode 0.
        /// </summary>
        public void MFlag64(MouseEventArgs e, Boolean Select)
        {
            //------------------------------------------------------------------
            // 円領域補助点１指定(Mouse Down)
            //------------------------------------------------------------------
            if (e.Button == MouseButtons.Left)
            {
                if (Select)
                {
                    frm5.textBox5.Text = string.Format("{0:E10}", V.dPositX);
                    frm5.textBox6.Text = string.Format("{0:E10}", V.dPositY);
                    V.iPointMode = 0;
                    DrawPointK();
                    frm1.pictureBox1.Image = frm1.modelbmp;
                    V.dPositX0[1] = V.dPositX;
                    V.dPositY0[1] = V.dPositY;
                    model.LampOff();
                    if (V.iArcType == 1)
                    {
                        V.iMFlag = 60;
                        V.iPointMode = 5;
                        frm5.button20.BackColor = V.MSColor[10];
                    }
                    else if (V.iArcType == 2)
                    {
                        V.iMFlag = 65;
                        V.iPointMode = 2;
                        frm5.button6.BackColor = V.MSColor[10];
                    }
                    else if (V.iArcType == 3)
                    {
                        V.iMFlag = 65;
                        V.iPointMode = 3;
                        frm5.button6.BackColor = V.MSColor[10];
                    }
                    DrawPointK();
                    frm1.pictureBox1.Image = frm1.modelbmp;
                    return;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Same cancel sequence as the other point handlers: image reset in its own try,
                // mode reset, status text cleared, lamps off, flag 0 and redraw.
                try { frm1.pictureBox1.Image = frm1.modelbmp; } catch { }
                model.ModeReset();
                frm1.statusBarPanel4.Text = "";
                model.LampOff();
                V.iMFlag = 0;
                RefreshDraw();
                return;
            }
        }
    }
}
