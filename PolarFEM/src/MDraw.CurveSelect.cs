/*
 * Turns mouse clicks and drags on the model picture into selections of lines and arcs. The
 * selection lives in shared 1-based lists: iCurveSet holds the curve index, bCurveSet is false for
 * a line and true for an arc, and iNCurveSet is the count. bCurveSelect converts the mouse
 * position to world coordinates through dMtoWX/dMtoWY and dWScale, then takes one of four paths:
 * Ctrl-click region fill read from selectbmp, single-click nearest-curve pick, drag rectangle, or
 * right-click removal of the last entry; Shift turns click and drag into removal. It can then
 * mirror the selection into frm8's list boxes and text boxes. bTermSelect uses the same conversion
 * to pick the nearest line or arc endpoint into iTermCN, bTermCT and bTermCD, and both methods end
 * by showing modelbmp in pictureBox1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static System.Math;
using static PolarFEM.Form1;
using static PolarFEM.Model;

namespace PolarFEM
{
    public partial class MDraw : V
    {

      /// <summary>
      /// Adds curves to or removes them from the selection list according to the mouse button, drag
      /// state and modifier keys. Line and Arc limit which kinds are considered, and only while
      /// bDispLine or bDispArc is also set. Returns false for a failed or duplicate single pick,
      /// after a right-click, or on any exception; otherwise true.
      /// </summary>
      public bool bCurveSelect(MouseEventArgs e, bool Line, bool Arc)
        {
            // Starts true, so a region fill or drag that changes nothing still reports true.
            bool bCurveSelect = true;
            try
            {
                bool bCT = false;
                int CN = 0, i = 0, CN2 = 0, j = 0;
                int ICN = 0, ICN2 = 0;
                double Ex = 0, Ey = 0, Dx = 0, Dy = 0, dx = 0;
                double Wx1 = 0, Wy1 = 0;
                double Alpha = 0, dEx = 0, dEy = 0;
                double Ang1 = 0, Ang2 = 0, dAng = 0;
                double minX = 0, minY = 0;
                double maxX = 0, maxY = 0, Small = 0;
                // Holds arc sample points at indices 1..CN2+1. CN2 is clamped to at most 180, so
                // the highest index used is 181 and 182 slots are enough.
                double[] Xp = new double[182];
                double[] Yp = new double[182];

                // Scale factor for the pick tolerances, which are divided by Small further down; a
                // larger Small gives a tighter tolerance. For example, if dWidth() returns 628 and
                // dZoomMargin is 0, Small is 1.2 and the click threshold 0.025 / Small is about
                // 0.0208 view units.
                Small = dWidth() * 1.2 / 628.0 / (1.0 + 2.0 * dZoomMargin);
                // Recomputed here so that every world/view conversion below uses the current zoom;
                // dWScale is a shared field, and other drawing code may read it.
                dWScale = dVScale / dZoom;

                // Mouse position in world units. The Y value is taken as 1 minus the view value,
                // the same flip used when projecting world points back to pixels with iWtoMY(1.0 -
                // y / dWScale).
                Wx1 = (dMtoWX(e.X)) * dWScale;
                Wy1 = (1.0 - dMtoWY(e.Y)) * dWScale;
                // Ex/Ey first hold the drag start point in world units, only to build the
                // rectangle bounds below; both are reused later as distance accumulators and
                // sample coordinates.
                Ex = dMtoWX(dMPointX1) * dWScale;
                Ey = (1.0 - dMtoWY(dMPointY1)) * dWScale;
                // Gives rectangle bounds that do not depend on the drag direction.
                minX = Min(Wx1, Ex);
                maxX = Max(Wx1, Ex);
                minY = Min(Wy1, Ey);
                maxY = Max(Wy1, Ey);

                if (e.Button == MouseButtons.Left) //左ボタンが押された場合
                {

                    // Without a drag, the click is either a Ctrl region fill or a single
                    // nearest-curve pick.
                    if (!bMouseDrag)
                    {
                        // Region fill needs Ctrl held alone (exact equality with Keys.Control) and
                        // iNReg above 2. The pixels of selectbmp whose red channel is 255 count as
                        // inside the region.
                        if (Control.ModifierKeys == Keys.Control & iNReg > 2)
                        {
                            model.WaitCursor(true, 0);

                            // Lets the window process pending messages so the wait cursor shows
                            // before the long scan.
                            Application.DoEvents();

                            // These arrays map each line and each arc index to its position in
                            // iCurveSet, with 0 meaning not selected. Sized count + 2 so 1-based
                            // indices up to iTLN or iTCN fit. They are rebuilt from the current
                            // list just below.
                            int[] bLineSet = new int[iTLN + 2];
                            int[] bArcSet = new int[iTCN + 2];

                            for (i = 1; i <= iNCurveSet; i++)
                            {
                                if (!bCurveSet[i])
                                {
                                    bLineSet[iCurveSet[i]] = i;
                                }
                                else
                                {
                                    bArcSet[iCurveSet[i]] = i;
                                }
                            }

                            //************ 閉領域内の線を登録 ***************

                            Point[] Points = new Point[2];

                            // Picture box size in pixels. Each point is checked against 0..size-1
                            // before GetPixel, which throws for coordinates outside the bitmap.
                            int dmx = frm1.pictureBox1.Width;
                            int dmy = frm1.pictureBox1.Height;
                            Color getCol;

                            // A line joins the region when both of its endpoint pixels are inside
                            // the picture and have red 255. Only the two ends are tested, not the
                            // pixels between them.
                            if (Line && bDispLine)
                            {
                                for (i = 1; i <= iTLN; i++)
                                { //すべての線について調べる

                                    if (!bLDele[i])
                                    {

                                        Points[0].X = iWtoMX(dLx1[i] / dWScale);
                                        Points[0].Y = iWtoMY(1.0 - dLy1[i] / dWScale);

                                        Points[1].X = iWtoMX(dLx2[i] / dWScale);
                                        Points[1].Y = iWtoMY(1.0 - dLy2[i] / dWScale);

                                        if ((Points[0].X >= 0) & (Points[0].X <= dmx - 1))
                                        {
                                            if ((Points[0].Y >= 0) & (Points[0].Y <= dmy - 1))
                                            {
                                                if ((Points[1].X >= 0) & (Points[1].X <= dmx - 1))
                                                {
                                                    if ((Points[1].Y >= 0) & (Points[1].Y <= dmy - 1))
                                                    {
                                                        try
                                                        {
                                                            getCol = frm1.selectbmp.GetPixel(Points[0].X, Points[0].Y);
                                                            if ((getCol.R == 255) & (frm1.selectbmp.GetPixel(Points[1].X, Points[1].Y).R == 255))
                                                            {
                                                                // Skips lines that are already listed. Updating
                                                                // bLineSet keeps the map in step with the list that
                                                                // was just extended.
                                                                if (bLineSet[i] == 0)
                                                                {
                                                                    iNCurveSet = iNCurveSet + 1;
                                                                    iCurveSet[iNCurveSet] = i;
                                                                    bCurveSet[iNCurveSet] = false;
                                                                    bLineSet[i] = iNCurveSet;
                                                                    // DrawLineK and DrawArcK are called with true when
                                                                    // an item joins the selection and with false when it
                                                                    // leaves it.
                                                                    DrawLineK(true, i);
                                                                    bCurveSelect = true;
                                                                }
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }



                            // An arc joins the region only when all 37 evenly spaced samples from
                            // dAng1 to dAng2 fall on the picture and on pixels with red 255.
                            if (Arc && bDispArc) //円弧のみを線として抽出
                            {
                                for (i = 1; i <= iTCN; i++)
                                { //すべての円弧について調べる

                                    if (!bCDele[i])
                                    {

                                        bool bSet = true;
                                        Ang1 = dAng1[i];

                                        for (j = 1; j <= 37; j++)
                                        {

                                            // When the start angle is above the end angle, the
                                            // start is moved down by a full turn so the sweep runs
                                            // upward to dAng2. Example: dAng1 = 5.5 and dAng2 =
                                            // 0.5 give Ang1 of about -0.783, a sweep of about
                                            // 1.283 rad, and steps of 1.283 / 36.
                                            if (Ang1 > dAng2[i])
                                            {
                                                Ang1 = Ang1 - 2.0 * System.Math.PI;
                                            }

                                            // Sample j = 1 falls on the start angle and j = 37
                                            // falls exactly on dAng2.
                                            Alpha = Ang1 + (dAng2[i] - Ang1) / 36.0 * (j - 1);
                                            Wx1 = dCntX[i] + dRad[i] * System.Math.Cos(Alpha);
                                            Wy1 = dCntY[i] + dRad[i] * System.Math.Sin(Alpha);
                                            Points[0].X = iWtoMX(Wx1 / dWScale);
                                            Points[0].Y = iWtoMY(1.0 - Wy1 / dWScale);
                                            // Any sample off the picture rejects the whole arc, so
                                            // arcs that are only partly on screen are never taken
                                            // by region fill.
                                            if ((Points[0].X < 0) | (Points[0].X > dmx - 1))
                                            {
                                                bSet = false;
                                                break;
                                            }
                                            if ((Points[0].Y < 0) | (Points[0].Y > dmy - 1))
                                            {
                                                bSet = false;
                                                break;
                                            }

                                            // If GetPixel raises an exception, bSet is left as it
                                            // was, so that sample does not reject the arc.
                                            try
                                            {
                                                getCol = frm1.selectbmp.GetPixel(Points[0].X, Points[0].Y);
                                                if (getCol.R != 255)
                                                {
                                                    bSet = false;
                                                    break;
                                                }
                                            }
                                            catch
                                            {

                                            }
                                        }

                                        // bArcSet[i] == 0 prevents an arc that is already selected
                                        // from being appended a second time.
                                        if (bArcSet[i] == 0 & bSet)
                                        {
                                            iNCurveSet = iNCurveSet + 1;
                                            iCurveSet[iNCurveSet] = i;
                                            bCurveSet[iNCurveSet] = true;
                                            bArcSet[i] = iNCurveSet;
                                            DrawArcK(true,i);
                                            bCurveSelect = true;
                                        }

                                    }


                                }
                            }
                            // Restores the cursor and resets the region to iNReg = 1 with a
                            // one-element fRegPoint. A later Ctrl-click therefore needs new region
                            // points before iNReg again exceeds 2.
                            model.WaitCursor(false, 0);
                            iNReg = 1;
                            fRegPoint = new PointF[1];

                        }
                        else //////////////
                        {
                            // Ex becomes the smallest weighted distance found so far, starting at
                            // dBig, and CN the winning curve index, where 0 means none.
                            Ex = dBig;
                            CN = 0;

                            int[] bLineSet = new int[iTLN + 2];
                            int[] bArcSet = new int[iTCN + 2];
                            for (i = 1; i <= iNCurveSet; i++)
                            {
                                if (!bCurveSet[i])
                                {
                                    bLineSet[iCurveSet[i]] = i;
                                }
                                else
                                {
                                    bArcSet[iCurveSet[i]] = i;
                                }
                            }

                            if (Line && bDispLine) //直線のみを選択対象
                            {
                                for (i = 1; i <= iTLN; i++)
                                {   //すべての線について調べる

                                    if (!bLDele[i])
                                    {

                                        // Plain clicks consider only unselected lines, and
                                        // Shift-clicks only selected ones, which are then removed.
                                        // Shift must be the only modifier, because the test
                                        // compares ModifierKeys with Keys.Shift for equality.
                                        if (!((bLineSet[i] != 0) & (Control.ModifierKeys != Keys.Shift) |
                                              (bLineSet[i] == 0) & (Control.ModifierKeys == Keys.Shift)))
                                        {

                                            // dEx/dEy is the midpoint, Dx the click's distance to
                                            // it, and dx half the line's length.
                                            dEx = 0.5 * (dLx1[i] + dLx2[i]);
                                            dEy = 0.5 * (dLy1[i] + dLy2[i]);
                                            Dx = System.Math.Pow(System.Math.Pow(dEx - Wx1, 2.0) + System.Math.Pow(dEy - Wy1, 2.0), 0.5);
                                            dx = 0.5 * System.Math.Pow(System.Math.Pow(dLx1[i] - dLx2[i], 2.0) + System.Math.Pow(dLy1[i] - dLy2[i], 2.0), 0.5);

                                            // A line is ignored when the click lies both more than
                                            // 0.02 view units from its midpoint and outside the
                                            // circle of half-length radius around it. Example: for
                                            // the line (0,0)-(10,0), a click at (5,3) has Dx = 3 ≤
                                            // 5 and is kept; a click at (20,0) has Dx = 15 > 5
                                            // and, with dWScale = 1, is dropped.
                                            if (!((Dx / dWScale > 0.02) & (Dx > dx)))
                                            {

                                                // For a line longer than dSmall in some axis, the
                                                // candidate distance becomes 1.5 times the
                                                // perpendicular distance to the infinite line,
                                                // computed as |cross product| / length. Example:
                                                // line (0,0)-(10,0) and click (5,3) give |10·3 −
                                                // 5·0| / 10 = 3, weighted to 4.5. A near-zero line
                                                // keeps its midpoint distance.
                                                if ((System.Math.Abs(dLx2[i] - dLx1[i]) > dSmall) |
                                                    (System.Math.Abs(dLy2[i] - dLy1[i]) > dSmall))
                                                {
                                                    Dx = 1.5 * System.Math.Abs((dLx2[i] - dLx1[i]) *
                                                        (Wy1 - dLy1[i]) - (Wx1 - dLx1[i]) *
                                                        (dLy2[i] - dLy1[i])) / System.Math.Pow(
                                                        System.Math.Pow(dLx2[i] - dLx1[i], 2.0) +
                                                        System.Math.Pow(dLy2[i] - dLy1[i], 2.0), 0.5);
                                                }

                                                // The comparison is strict, so on equal distances
                                                // the earlier index wins; lines are scanned before
                                                // arcs, so a line also beats an arc on a tie.
                                                if (Ex > Dx)
                                                {
                                                    Ex = Dx;
                                                    CN = i;
                                                    bCT = false;
                                                }

                                            }
                                        }
                                    }
                                }

                            }
                            if (Arc && bDispArc) //円弧のみを選択対象
                            {
                                for (i = 1; i <= iTCN; i++)
                                {   //すべての円弧について調べる

                                    if (!bCDele[i])
                                    {
                                        if (!((bArcSet[i] != 0) & (Control.ModifierKeys != Keys.Shift) |
                                  (bArcSet[i] == 0) & (Control.ModifierKeys == Keys.Shift)))
                                        {

                                            // Splits the arc into CN2 chords. CN2 is about the
                                            // sweep in whole degrees, clamped to 3..180. It is
                                            // then capped at 8 when the arc's length in view
                                            // units, dx, is under 0.02, and at 60 when dx is under
                                            // 0.2.
                                            Ang1 = dAng1[i];
                                            Ang2 = dAng2[i];

                                            // A non-positive difference means the arc crosses
                                            // angle zero, so a full turn is added to the sweep.
                                            // Equal angles are treated as a full circle: 360
                                            // degrees, clamped to 180 chords.
                                            if (Ang2 - Ang1 > 0.0)
                                            {
                                                CN2 = (int)(System.Math.Abs(Ang2 - Ang1) / System.Math.PI * 180.0);
                                                dx= System.Math.Abs(Ang2 - Ang1) * dRad[i]/dWScale;
                                            }
                                            else
                                            {
                                                CN2 = (int)(System.Math.Abs(Ang2 + 2.0 * System.Math.PI - Ang1) / System.Math.PI * 180.0);
                                                dx = System.Math.Abs(Ang2 + 2.0 * System.Math.PI - Ang1) * dRad[i] / dWScale;
                                            }
                                                if (CN2 < 3)
                                                {
                                                    CN2 = 3;
                                                }
                                                if (CN2 > 180)
                                                {
                                                    CN2 = 180;
                                                }

                                            // Example: a quarter arc gives CN2 = 90. If its view
                                            // length is 0.1, CN2 drops to 60 and dAng becomes
                                            // (π/2) / 60.
                                            if(dx < 0.02)
                                            {
                                                if (CN2 > 8) CN2 = 8;
                                            }
                                            else if(dx < 0.2)
                                            {
                                                if (CN2 > 60) CN2 = 60;
                                            }

                                            if (Ang2 > Ang1)
                                            {
                                                dAng = (Ang2 - Ang1) / CN2;
                                            }
                                            else
                                            {
                                                dAng = (Ang2 + 2.0 * System.Math.PI - Ang1) / CN2;
                                            }

                                            // Points 1..CN2 step from Ang1 by dAng; point CN2+1 is
                                            // placed exactly on dAng2, so the last chord ends on
                                            // the true end point.
                                            for (j = 1; j <= CN2; j++)
                                            {

                                                Alpha = Ang1 + dAng * (j - 1);
                                                Xp[j] = dCntX[i] + dRad[i] * System.Math.Cos(Alpha);
                                                Yp[j] = dCntY[i] + dRad[i] * System.Math.Sin(Alpha);

                                            }

                                            Xp[CN2 + 1] = dCntX[i] + dRad[i] * System.Math.Cos(dAng2[i]);
                                            Yp[CN2 + 1] = dCntY[i] + dRad[i] * System.Math.Sin(dAng2[i]);

                                            // Ey collects the smallest weighted chord distance for
                                            // this arc alone.
                                            Ey = dBig;

                                            for (j = 1; j <= CN2; j++)
                                            {

                                                dEx = 0.5 * (Xp[j] + Xp[j + 1]) - Wx1;
                                                dEy = 0.5 * (Yp[j] + Yp[j + 1]) - Wy1;

                                                Dx = System.Math.Pow(dEx * dEx + dEy * dEy, 0.5);
                                                dx = 0.5 * System.Math.Pow(System.Math.Pow(Xp[j] - Xp[j + 1], 2.0) +
                                                    System.Math.Pow(Yp[j] - Yp[j + 1], 2.0), 0.5);

                                                // A chord is ignored when the click is more than
                                                // 0.02 view units from its midpoint and farther than
                                                // the whole chord length (2·dx). This window is
                                                // twice as wide as the half-length window used for
                                                // lines.
                                                if (!((Dx / dWScale > 0.02) & (Dx > 2.0 * dx)))
                                                {
                                                    try
                                                    {
                                                        // Weighted perpendicular distance to the chord, with
                                                        // the same factor 1.5 as for lines, so arcs and
                                                        // lines compete on one scale. A zero-length chord
                                                        // gives 0/0, which is NaN, and Ey > NaN is false, so
                                                        // it is never adopted.
                                                        Dy = 1.5 * System.Math.Abs((Xp[j + 1] - Xp[j]) * (Wy1 - Yp[j]) - (Wx1 -
                                                        Xp[j]) * (Yp[j + 1] - Yp[j])) / System.Math.Pow(System.Math.Pow(Xp[j + 1] -
                                                        Xp[j], 2.0) + System.Math.Pow(Yp[j + 1] - Yp[j], 2.0), 0.5);
                                                    }
                                                    catch
                                                    {
                                                        continue;
                                                    }


                                                    if (Ey > Dy)
                                                    {
                                                        Ey = Dy;
                                                    }

                                                }
                                            }

                                            // The arc's best chord competes with the best line and
                                            // earlier arcs, and the winning kind is recorded in
                                            // bCT.
                                            if (Ex > Ey)
                                            {
                                                Ex = Ey;
                                                CN = i;
                                                bCT = true; // 円弧
                                            }

                                        }

                                    }


                                }
                            }

                            // The pick fails when the best weighted distance exceeds 0.025 / Small
                            // in view units or when nothing qualified. If nothing qualified, Ex is
                            // still dBig and would fail the first test too.
                            if (System.Math.Abs(Ex / dWScale) > 0.025 / Small | CN == 0)
                            { //選択エラー
                                bCurveSelect = false;
                                return bCurveSelect;
                            }

                            // Without Shift, the pick is appended first and then checked against
                            // every earlier entry of the same index and kind. A duplicate lowers
                            // the count again and makes the method return false without drawing.
                            if (Control.ModifierKeys != Keys.Shift)
                            {
                                iNCurveSet = iNCurveSet + 1;
                                iCurveSet[iNCurveSet] = CN;
                                bCurveSet[iNCurveSet] = bCT;

                                bool bDup = false;
                                for (i = 1; i <= iNCurveSet - 1; i++)
                                {
                                    if (iCurveSet[i] == CN & bCurveSet[i] == bCT)
                                    {
                                        iNCurveSet = iNCurveSet - 1;
                                        bCurveSelect = false;
                                        bDup = true;
                                        break;
                                    }

                                }

                                if (!bDup)
                                {
                                    if (!bCT)
                                    {
                                        DrawLineK(true, CN);
                                    }
                                    else
                                    {
                                        DrawArcK(true, CN);
                                    }
                                }
                            }
                            else if (Control.ModifierKeys == Keys.Shift)
                            {
                                ICN = iNCurveSet;

                                for (i = 1; i <= ICN; i++)
                                {

                                    if (iCurveSet[i] == CN & bCurveSet[i] == bCT)
                                    {
                                        ICN2 = i;

                                        for (j = ICN2; j <= ICN - 1; j++)
                                        {
                                            iCurveSet[j] = iCurveSet[j + 1];
                                            bCurveSet[j] = bCurveSet[j + 1];
                                        }

                                        iCurveSet[ICN] = 0;
                                        bCurveSet[ICN] = false;
                                        iNCurveSet = iNCurveSet - 1;

                                        if (!bCT)
                                        {
                                            DrawLineK(false, CN);
                                        }
                                        else
                                        {
                                            DrawArcK(false, CN);
                                        }

                                        bCurveSelect = true;
                                        break;
                                    }
                                }

                                //２度無くなる時に復帰==2015.2.13
                                for (i = 1; i <= iNCurveSet; i++)
                                {
                                    if (!bCurveSet[i])
                                    {
                                        DrawLineK(true, iCurveSet[i]);
                                    }
                                    else
                                    {
                                        DrawArcK(true, iCurveSet[i]);
                                    }
                                }
                            }
                        }
                    }
                    else if (bMouseDrag)
                    {
                        // A drag selects every shown curve that lies fully inside the rectangle,
                        // or removes those already selected when Shift is held.
                        model.WaitCursor(true, 0);

                        Application.DoEvents();

                        // ''************* 画面選択内のすべての直線を登録 **************

                        int[] bLineSet = new int[iTLN + 2];
                        int[] bArcSet = new int[iTCN + 2];

                        for (i = 1; i <= iNCurveSet; i++)
                        {
                            if (!bCurveSet[i])
                            {
                                bLineSet[iCurveSet[i]] = i;
                            }
                            else
                            {
                                bArcSet[iCurveSet[i]] = i;
                            }
                        }

                        if (Line && bDispLine)
                        {
                            for (i = 1; i <= iTLN; i++)
                            {

                                if (!bLDele[i])
                                {
                                    // Both endpoints must lie strictly inside the rectangle; a
                                    // point exactly on an edge does not count.
                                    if (dLx1[i] < maxX & dLx1[i] > minX & dLy1[i] < maxY & dLy1[i] > minY &
                                        dLx2[i] < maxX & dLx2[i] > minX & dLy2[i] < maxY & dLy2[i] > minY)
                                    {
                                        if (Control.ModifierKeys != Keys.Shift)
                                        { //IShigtキーが押されていない場合の処理
                                            if (bLineSet[i] == 0)
                                            {
                                                iNCurveSet = iNCurveSet + 1;
                                                iCurveSet[iNCurveSet] = i;
                                                bCurveSet[iNCurveSet] = false;
                                                bLineSet[i] = iNCurveSet;
                                                DrawLineK(true, i);
                                                bCurveSelect = true;
                                            }
                                        }
                                        else if (bLineSet[i] != 0) //Shiftキーが押されている場合の処理
                                        {
                                            DrawLineK(false, i);

                                            ICN = iNCurveSet;
                                            // ICN2 is the removed line's position, read from the
                                            // map, so no search of iCurveSet is needed.
                                            ICN2 = bLineSet[i];

                                            // Shifts later picks down and updates their slots in
                                            // bLineSet. Without this, a later removal in the same
                                            // drag would read a stale index. Each shifted entry
                                            // updates its own map, bLineSet for a line and
                                            // bArcSet for an arc.
                                            for (j = ICN2; j <= ICN - 1; j++)
                                            {
                                                iCurveSet[j] = iCurveSet[j + 1];
                                                bCurveSet[j] = bCurveSet[j + 1];
                                                if (bCurveSet[j])
                                                {
                                                    bArcSet[iCurveSet[j]] = j;
                                                }
                                                else
                                                {
                                                    bLineSet[iCurveSet[j]] = j;
                                                }
                                            }

                                            iCurveSet[ICN] = 0;
                                            iNCurveSet = iNCurveSet - 1;
                                            bCurveSelect = true;

                                        }
                                    }

                                }


                            }
                        }

                        if (Arc && bDispArc)
                        {
                            for (i = 1; i <= iTCN; i++)
                            {

                                if (!bCDele[i])
                                {

                                    bool bSet = true;
                                    Ang1 = dAng1[i];

                                    // An arc is inside only when all 37 samples lie within the
                                    // rectangle; here a sample exactly on an edge still counts. Ex
                                    // and Ey are reused as sample coordinates, which is possible
                                    // because the bounds were already computed.
                                    for (j = 1; j <= 37; j++)
                                    {

                                        if (Ang1 > dAng2[i])
                                        {
                                            // Same full-turn shift as in the region test, so the
                                            // samples run upward from the start angle to dAng2.
                                            Ang1 = Ang1 - 2.0 * System.Math.PI;
                                        }


                                        Alpha = Ang1 + (dAng2[i] - Ang1) / 36.0 * (j - 1);
                                        Ex = dCntX[i] + dRad[i] * System.Math.Cos(Alpha);
                                        Ey = dCntY[i] + dRad[i] * System.Math.Sin(Alpha);

                                        if (Ex > maxX | Ex < minX | Ey > maxY | Ey < minY)
                                        {
                                            bSet = false;
                                            break;
                                        }

                                    }

                                    if (bSet)
                                    {

                                        if (Control.ModifierKeys != Keys.Shift)
                                        {

                                            if (bArcSet[i] == 0)
                                            {
                                                iNCurveSet = iNCurveSet + 1;
                                                iCurveSet[iNCurveSet] = i;
                                                bCurveSet[iNCurveSet] = true;
                                                bArcSet[i] = iNCurveSet;
                                                DrawArcK(true,i);
                                                bCurveSelect = true;
                                            }
                                        }
                                        else if (bArcSet[i] != 0)
                                        {
                                            // Removal mirrors the line case: the arc's slot comes
                                            // from bArcSet, later entries move down, and each
                                            // moved entry's map slot is rewritten to its new
                                            // position.
                                            DrawArcK(false, i);
                                            ICN = iNCurveSet;
                                            ICN2 = bArcSet[i];

                                            for (j = ICN2; j <= ICN - 1; j++)
                                            {
                                                iCurveSet[j] = iCurveSet[j + 1];
                                                bCurveSet[j] = bCurveSet[j + 1];
                                                if (bCurveSet[j])
                                                {
                                                    bArcSet[iCurveSet[j]] = j;
                                                }
                                                else
                                                {
                                                    bLineSet[iCurveSet[j]] = j;
                                                }
                                            }

                                            iCurveSet[ICN] = 0;
                                            iNCurveSet = iNCurveSet - 1;
                                            bCurveSelect = true;
                                        }
                                    }

                                }


                            }
                        }

                        //'********登録済み線(円弧)の表示再描画****
                        for (i = 1; i <= iNCurveSet; i++)
                        {
                            // Redraws the whole surviving selection with true once the drag has
                            // been processed.
                            if (!bCurveSet[i])
                            {
                                DrawLineK(true, iCurveSet[i]);
                            }
                            else
                            {
                                DrawArcK(true,iCurveSet[i]);
                            }
                        }

                        model.WaitCursor(false, 0);
                    }
                }



                else if (e.Button == MouseButtons.Right) //右ボタンが押された場合
                {

                    // Right-click undoes only the last entry. That entry is drawn with false and
                    // its slot cleared, then every earlier entry is redrawn with true. With an
                    // empty list, nothing is drawn.
                    if (iNCurveSet > 0)
                    {

                        if (!bCurveSet[iNCurveSet])
                        { //線を逆表示させて指定解除

                            DrawLineK(false, iCurveSet[iNCurveSet]);

                        }
                        else
                        {
                            DrawArcK(false, iCurveSet[iNCurveSet]);
                        }

                        iCurveSet[iNCurveSet] = 0;
                        bCurveSet[iNCurveSet] = false;

                        for (i = 1; i <= iNCurveSet - 1; i++)
                        {
                            if (!bCurveSet[i])
                            {
                                DrawLineK(true, iCurveSet[i]);
                            }
                            else
                            {
                                DrawArcK(true,iCurveSet[i]);
                            }
                        }

                    }

                    // The count drops to -1 when it was already 0, which ends the mode.
                    iNCurveSet = iNCurveSet - 1;
                    // A right-click always returns false.
                    bCurveSelect = false;
                }

                // When bShowCList is set and the mode is one of the listed curve modes, the
                // selection is copied into frm8's list boxes. listBox1 holds lines and listBox2
                // holds arcs, and each item's first 8 characters are parsed as the curve index.
                if (bShowCList)
                {

                    model.WaitCursor(true, 0);
                    try
                    {

                        int iLCN = 0;
                        int iACN = 0;
                        int ilist = 0;

                        if (V.iMFlag == (int)Mode.CN_DIRE || V.iMFlag == (int)Mode.CN_DIVD ||
                            V.iMFlag == (int)Mode.CN_SMOO ||
                            V.iMFlag == (int)Mode.CN_SAVE || V.iMFlag == (int)Mode.CN_TERM ||
                            V.iMFlag == (int)Mode.CN_ANGCTL ||V.iMFlag == (int)Mode.CN_FRATIO ||
                            V.iMFlag == (int)Mode.CN_OHEIGHT || V.iMFlag == (int)Mode.CN_CONECTL ||
                            V.iMFlag == (int)Mode.CN_SMOOP)
                        {
                            // bSelectList2 is raised while the list boxes are changed from code
                            // and lowered afterwards, including in the catch below.
                            V.bSelectList2 = true;

                            // ICN is reused here as the item count of listBox1.
                            ICN = frm8.listBox1.Items.Count;
                            frm8.listBox1.BeginUpdate();

                            frm8.listBox1.ClearSelected();

                            for (i = 1; i <= iNCurveSet; i++)
                            {
                                if (!bCurveSet[i])
                                {
                                    for (j = 0; j <= ICN - 1; j++)
                                    {

                                        // An item shorter than 8 characters or not numeric throws
                                        // here; the exception is caught below.
                                        ilist = int.Parse(frm8.listBox1.Items[j].ToString().Substring(0, 8));

                                        if (iCurveSet[i] == ilist)
                                        {
                                            frm8.listBox1.SetSelected(j, true);
                                            break;
                                        }

                                    }

                                }

                            }

                            frm8.listBox1.EndUpdate();

                            CN2 = frm8.listBox2.Items.Count;
                            frm8.listBox2.BeginUpdate();

                            frm8.listBox2.ClearSelected();

                            for (i = 1; i <= iNCurveSet; i++)
                            {
                                if (bCurveSet[i])
                                {

                                    for (j = 0; j <= CN2 - 1; j++)
                                    {

                                        ilist = int.Parse(frm8.listBox2.Items[j].ToString().Substring(0, 8));

                                        if (iCurveSet[i] == ilist)
                                        {
                                            frm8.listBox2.SetSelected(j, true);
                                            break;
                                        }

                                    }

                                }

                            }

                            frm8.listBox2.EndUpdate();



                            // Text is the selected item's text. At least 8 characters are needed
                            // before its index can be parsed; otherwise the line fields are
                            // blanked.
                            if (frm8.listBox1.Text.Length >= 8)
                            {
                                iLCN = int.Parse(frm8.listBox1.Text.Substring(0, 8));

                                // Values are written in E3 format, for example 12.5 becomes
                                // "1.250E+001".
                                frm8.textBox1.Text = $"{dLx1[iLCN]:E3}";
                                frm8.textBox2.Text = $"{dLy1[iLCN]:E3}";
                                frm8.textBox3.Text = $"{dLx2[iLCN]:E3}";
                                frm8.textBox4.Text = $"{dLy2[iLCN]:E3}";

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
                                iACN = int.Parse(frm8.listBox2.Text.Substring(0, 8));

                                frm8.textBox8.Text = $"{dCntX[iACN]:E3}";
                                frm8.textBox7.Text = $"{dCntY[iACN]:E3}";
                                frm8.textBox6.Text = $"{dRad[iACN]:E3}";
                                // Angles are stored in radians and shown in degrees; dAng1 = π/2
                                // displays as "9.000E+001".
                                frm8.textBox5.Text = $"{dAng1[iACN] / PI * 180.0:E3}";
                                frm8.textBox9.Text = $"{dAng2[iACN] / PI * 180.0:E3}";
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
                    }
                    catch
                    {
                        V.bSelectList2 = false;
                    }

                    model.WaitCursor(false, 0);
                }



                // Puts modelbmp back as the picture box image, so drawing done on it becomes
                // visible.
                frm1.pictureBox1.Image = frm1.modelbmp;
                return bCurveSelect;
            }
            catch
            {
                // Any exception returns false and skips resetting the picture box image.
                return false;
            }
        }




        /// <summary>
        /// Picks the line or arc endpoint nearest to a left click, within 0.015 / Small view units,
        /// and stores it in iTermCN, bTermCT (true for an arc) and bTermCD (true for the end point,
        /// false for the start point). Returns false when no endpoint is close enough or an
        /// exception occurs; a left drag changes nothing and returns true.
        /// </summary>
        public bool bTermSelect(MouseEventArgs e)
        {

            bool bTermSelect = true;

            try
            {

                bool bCT = false;
                bool bCD = false;
                bool bDA = false;

                int CN = 0;
                double Ex = 0, Dx = 0, Dy = 0, Dz = 0;
                double x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                double minX = 0, minY = 0, Small = 0;
                // Same tolerance factor as in bCurveSelect; for example, Small = 1.2 gives a
                // radius of 0.0125 view units.
                Small = dWidth() * 1.2 / 628.0 / (1.0 + 2.0 * dZoomMargin);

                // Cleared first, so the status stays empty unless some endpoint qualifies. Each
                // new best candidate overwrites it, so the text left at the end names the winner.
                frm1.statusBarPanel4.Text = "";

                dWScale = dVScale / dZoom;

                // Click position in world units, with the same conversion as in bCurveSelect.
                x1 = (dMtoWX(e.X)) * dWScale;
                y1 = (1.0 - dMtoWY(e.Y)) * dWScale;
                minX = dMtoWX(dMPointX1) * dWScale;
                minY = (1.0 - dMtoWY(dMPointY1)) * dWScale;

                if (e.Button == MouseButtons.Left)
                { //左ボタンが押された場合

                    if (!bMouseDrag)
                    {

                        //=================== だだクリック ==================
                        Ex = dBig;
                        CN = 0;

                        if (bDispLine)
                        {

                            for (int i = 1; i <= iTLN; i++)
                            { //すべての線について調べる

                                if (!bLDele[i])
                                {

                                    x2 = dLx1[i];
                                    y2 = dLy1[i];

                                    Dx = Pow(Pow(x2 - x1, 2.0) + Pow(y2 - y1, 2.0), 0.5); //直線の始端までの距離

                                    x2 = dLx2[i];
                                    y2 = dLy2[i];

                                    Dy = Pow(Pow(x2 - x1, 2.0) + Pow(y2 - y1, 2.0), 0.5); //直線の終端までの距離

                                    // The closer end is chosen; when both ends are equally far,
                                    // the end point (bDA true) wins.
                                    if (Dx < Dy)
                                    {
                                        Dz = Dx;
                                        bDA = false;

                                    }
                                    else
                                    {
                                        bDA = true;
                                        Dz = Dy;
                                    }

                                    // Only endpoints within the tolerance compete. The strict
                                    // comparison keeps the earlier candidate on a tie, and lines
                                    // come before arcs.
                                    if (Dz / dWScale <= (0.015 / Small))
                                    {
                                        if (Ex > Dz)
                                        {
                                            Ex = Dz;
                                            CN = i;
                                            bCT = false;
                                            bCD = bDA;

                                            if (bDA == false)
                                            {
                                                frm1.statusBarPanel4.Text = "直線" + CN + "の始点を選択";
                                            }
                                            else
                                            {
                                                frm1.statusBarPanel4.Text = "直線" + CN + "の終点を選択";
                                            }
                                        }


                                    }


                                }


                            }
                        }

                        if (bDispArc)
                        {

                            for (int i = 1; i <= iTCN; i++)
                            { //すべての円弧について調べる

                                if (!bCDele[i])
                                {

                                    // Arc endpoints are computed from the centre, radius and the
                                    // start and end angles in radians.
                                    x2 = dCntX[i] + dRad[i] * Cos(dAng1[i]);
                                    y2 = dCntY[i] + dRad[i] * Sin(dAng1[i]);
                                    Dx = Pow(Pow(x2 - x1, 2.0) + Pow(y2 - y1, 2.0), 0.5);
                                    x2 = dCntX[i] + dRad[i] * Cos(dAng2[i]);
                                    y2 = dCntY[i] + dRad[i] * Sin(dAng2[i]);
                                    Dy = Pow(Pow(x2 - x1, 2.0) + Pow(y2 - y1, 2.0), 0.5);

                                    if (Dx < Dy)
                                    {
                                        Dz = Dx;
                                        bDA = false;
                                    }
                                    else
                                    {
                                        Dz = Dy;
                                        bDA = true;
                                    }

                                    if (Dz / dWScale <= (0.015 / Small))
                                    {
                                        if (Ex > Dz)
                                        {
                                            Ex = Dz;
                                            CN = i;
                                            bCT = true;
                                            bCD = bDA;

                                            if (bDA == false)
                                            {
                                                frm1.statusBarPanel4.Text = "円弧" + CN + "の始点を選択";
                                            }
                                            else
                                            {
                                                frm1.statusBarPanel4.Text = "円弧" + CN + "の終点を選択";
                                            }

                                        }
                                    }

                                }


                            }
                        }

                        // Nothing within tolerance leaves CN at 0 and the earlier fields
                        // unchanged, and the method returns false.
                        if (Abs(Ex / dWScale) > 0.015 / Small | CN == 0) //選択エラー
                        {
                            bTermSelect = false;
                            return bTermSelect;
                        }

                        // The shared fields are set before DrawTermK(true), so that call sees the
                        // new pick.
                        iTermCN = CN;
                        bTermCT = bCT;
                        bTermCD = bCD;

                        DrawTermK(true);
                    }


                }
                else if (e.Button == MouseButtons.Right)
                { //右ボタンが押された場合

                    // DrawTermK(false) is called while the old pick is still stored, before the
                    // fields are cleared.
                    DrawTermK(false);

                    // Clearing an existing pick leaves iTermCN at 0; a right-click with no pick
                    // sets -1, so the two cases can be told apart.
                    if (iTermCN > 0)
                    {
                        iTermCN = 0;
                    }
                    else
                    {
                        iTermCN = -1;
                    }

                    bTermCT = false;
                    bTermCD = false;
                }

                frm1.pictureBox1.Image = frm1.modelbmp;
                return bTermSelect;
            }
            catch
            {
                return false;
            }
        }
    }

}
