/*
 * Turns mouse gestures on the drawing canvas into view changes, node edits and dispatches to the
 * handler for the current mode. MouseDown records the press point, clears the gesture flags and,
 * in mode 14, picks the nearest node. MouseMove sorts the gesture into a Ctrl region outline, a
 * zoom drag, a pan, a rubber-band box or a node drag, and draws a preview straight onto
 * pictureBox1 on top of the cached bitmap. MouseUp then closes or extends the region polygon,
 * applies zoom or pan to the model view (dZoom, dVSXM/dVSYM) or, when iPFlag is 2, to the plot
 * view (dZoomP, dVSXP/dVSYP), and passes the click to a selection routine and an MFlag handler
 * chosen by iMFlag. The three handlers share the press, current and release points, the bMouse*
 * flags and the fRegPoint/iNReg vertex buffer, so each drag relies on MouseDown having run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace PolarFEM
{
    public partial class MDraw : V
    {
        /// <summary>
        /// References to the application's forms. In this file frm1 supplies the canvas, its
        /// bitmaps and the cursor sources, and frm2 supplies the button recoloured on a node pick.
        /// </summary>
        public Form1 frm1;
        public Form2 frm2;
        public Form3 frm3;
        public Form4 frm4;
        public Form5 frm5;
        public Form6 frm6;
        public Form7 frm7;
        public Form8 frm8;
        public Form9 frm9;
        public Form10 frm10;
        public Form12 frm12;
        public Form14 frm14;

        public Model model;
        public Calc calc;
        public VPlot vplot;

        /// <summary>
        /// Starts a gesture. It resets the per-gesture state read by MouseMove and MouseUp and, in
        /// mode 14, tries to grab the node closest to the cursor. Any exception is swallowed, so a
        /// failed pick leaves only the flags that were already reset.
        /// </summary>
        public void MouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The world-to-model scale depends on which view is active: iPFlag 2 uses the plot
                // zoom, every other value uses the model zoom.
                if (iPFlag != 2) dWScale = dVScale / dZoom; else dWScale = dVScale / dZoomP;
                // The zoom, pan, box and region flags are cleared on every press, so a gesture
                // never inherits the kind of the previous one.
                iMouseZoom = 0;

                bMouseTrans = false;
                bMouseBox = false;
                bMouseReg = false;

                // The press point is the fixed corner for the 3-pixel drag threshold, the box
                // rectangle, the crosshair, the zoom centre and the pan delta.
                dMPointX1 = e.X;
                dMPointY1 = e.Y;

                if (iMFlag != 0)
                {
                    // Holding Ctrl in any non-zero mode, with region selection allowed and the
                    // model view active, turns this press into a region-polygon click, which
                    // MouseUp handles before anything else.
                    if (Control.ModifierKeys == Keys.Control && bRegFlag && iPFlag != 2)
                    {
                        bMouseReg = true;
                    }
                }

                // Mode 14 moves a node. A left press chooses the node and copies its neighbours'
                // positions for the rubber-band preview in MouseMove.
                if (iMFlag == 14 && e.Button == MouseButtons.Left)
                {
                    // With edges, solids and nodes all hidden there is nothing visible to grab, so
                    // no pick is attempted.
                    if (bDispEdge != true && bDispSolid != true && bDispNode != true)
                    {
                        return;
                    }

                    int i;
                    int k1 = 0;
                    double dMin, dD;
                    // Cursor in model coordinates: world x times dWScale, and y flipped as (1 -
                    // world y) so it matches the orientation of dXX/dYY.
                    double x1 = dMtoWX(e.X) * dWScale, y1 = (1 - dMtoWY(e.Y)) * dWScale;

                    // dBig seeds the minimum so the first eligible node always wins; k1 stays 0 if
                    // none passes bCheckNode1.
                    dMin = dBig;

                    // Cleared before the search, so a miss or a pick outside the tolerance leaves
                    // the mode-14 drag branch in MouseMove inactive.
                    iModNode = 0;
                    bModFlag0 = false;
                    bModFlag1 = false;
                    for (i = 1; i <= iNP; i++)
                    {
                        // Nodes are 1-based. Squared distance is enough to rank the candidates, so
                        // the square root is taken only once, for the winner.
                        if (bCheckNode1(i, 0) == true)
                        {
                            dD = Math.Pow(dXX[i] - x1, 2) + Math.Pow(dYY[i] - y1, 2);
                            if (dMin > dD)
                            {
                                dMin = dD;
                                k1 = i;
                            }
                        }
                    }

                    if (k1 != 0)
                    {
                        // Arrays sized NMod[k1] + 1 so indices 1..NMod[k1] line up with RINode's
                        // neighbour slots; slot 0 stays unused.
                        dModX = new double[NMod[k1] + 1];
                        dModY = new double[NMod[k1] + 1];

                        for (i = 1; i <= NMod[k1]; i++)
                        {
                            dModX[i] = dXX[RINode[k1, i]];
                            dModY[i] = dYY[RINode[k1, i]];
                        }
                        // True distance from the cursor to the nearest node, in model units, for
                        // the pick tolerance.
                        double dLen = Math.Pow(Math.Pow(dXX[k1] - x1, 2) + Math.Pow(dYY[k1] - y1, 2), 0.5);

						// The pick counts only within 1.5 % of dVScale; with dVScale = 200 a node
						// must lie within 3 model units. dModX/dModY have already been replaced,
						// but iModNode and bModFlag0 stay cleared.
						if (dLen > 0.015 * dVScale)
                        {
                            return;
                        }
                        

                        // Highlights the picked node, then shows the updated model bitmap in the
                        // picture box.
                        DrawNodeK(true, k1);
                        if (frm1.modelbmp != null)
                        {
                            frm1.pictureBox1.Image = frm1.modelbmp;
                        }
                                                                        
						// iModNode is set only after the tolerance check, because MouseMove loops
						// over NMod[iModNode] and indexes dModX with it.
						iModNode = k1;

                        frm2.button83.BackColor = MSColor[11];

                        // bModFlag0 is what enables the node-drag preview in MouseMove.
                        bModFlag0 = true;
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Tracks the pointer and draws temporary feedback directly on the control surface. The
        /// previews are not kept in any bitmap, so each one is erased the next time the cached
        /// bitmap is painted over it.
        /// </summary>
        public void MouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The current point is stored every time so the box preview and the threshold test
                // always use the latest position.
                dMPointX2 = e.X; dMPointY2 = e.Y;

                if (iMFlag != 0)
                {
                    // Same Ctrl-region condition as in MouseDown. While it holds, the move only
                    // previews the polygon and no drag, zoom or pan can start.
                    if (Control.ModifierKeys == Keys.Control && bRegFlag && iPFlag != 2)
                    {
                        bMouseReg = true;
                        // fRegPoint has iNReg slots and the last slot is a placeholder filled at
                        // MouseUp, so committed vertices are 0..iNReg-2. At least one must exist
                        // before an outline can be drawn.
                        if (iNReg >= 2)
                        {
                            if (frm1.modelbmp != null)
                            {
                                Graphics frmgraphics;

                                try
                                {
                                    int i1;
                                    frmgraphics = frm1.pictureBox1.CreateGraphics();
                                    // Repainting the cached model image first erases the previous
                                    // preview, so only one outline is visible at a time.
                                    frmgraphics.DrawImage(frm1.modelbmp, 0, 0);
                                    Pen p1 = new Pen(Color.Red, 0);
                                    // Joins the committed vertices in order. For example, with
                                    // iNReg = 4 this draws 0–1 and 1–2, then 2 to the cursor and
                                    // the cursor back to vertex 0, closing the shape.
                                    for (i1 = 0; i1 <= iNReg - 3; i1++)
                                    {
                                        frmgraphics.DrawLine(p1, fRegPoint[i1], fRegPoint[i1 + 1]);
                                    }
                                    frmgraphics.DrawLine(p1, fRegPoint[iNReg - 2], new PointF(e.X, e.Y));
                                    frmgraphics.DrawLine(p1, new PointF(e.X, e.Y), fRegPoint[0]);
                                    frmgraphics.Dispose();
                                }
                                catch
                                {
                                }
                            }
                        }
                        // Returns whether or not anything was drawn, which keeps Ctrl-region
                        // gestures out of all the branches below.
                        return;
                    }
                }

                // Any move without the Ctrl-region condition cancels region mode for this gesture,
                // so MouseUp will not treat the release as a polygon click.
                bMouseReg = false;

                // A move counts as a drag once it passes 3 pixels on either axis with the left or
                // right button down; a 2-pixel jitter stays a click.
                if ((Math.Abs(dMPointX2 - dMPointX1) > 3 || Math.Abs(dMPointY2 - dMPointY1) > 3) && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
                {
                    bMouseDrag = true;
                }

                // bMouseDrag stays set across later moves; only MouseUp clears it.
                if (bMouseDrag == true)
                {
                    // In mode 0 a left drag is an interactive zoom. Dragging down (or not moving
                    // vertically) increases the zoom, dragging up decreases it, and the cursor is
                    // switched to match.
                    if (iMFlag == 0 && e.Button == MouseButtons.Left)
                    {
                        iMouseZoom = 0;

                        if ((dMPointY2 - dMPointY1) >= 0)
                        {
                            iMouseZoom = 1;
                        }
                        else
                        {
                            iMouseZoom = -1;
                        }

                        if (iMouseZoom == 1)
                        {
                            frm1.pictureBox1.Cursor = frm1.pictureBox6.Cursor;
                        }
                        else if (iMouseZoom == -1)
                        {
                            frm1.pictureBox1.Cursor = frm1.pictureBox7.Cursor;
                        }

                        // Draws a red cross with 6-pixel arms at the press point as the zoom
                        // anchor. The bitmap is not repainted first, so the cross is simply drawn
                        // again on each move.
                        try
                        {
                            Graphics frmgraphics = frm1.pictureBox1.CreateGraphics();

                            Pen p5 = new Pen(Color.Red, 0);

                            int k1 = 6;
                            Point p6 = new Point((int)dMPointX1 - k1, (int)dMPointY1);
                            Point p7 = new Point((int)dMPointX1 + k1, (int)dMPointY1);

                            frmgraphics.DrawLine(p5, p6, p7);

                            p6 = new Point((int)dMPointX1, (int)dMPointY1 - k1);
                            p7 = new Point((int)dMPointX1, (int)dMPointY1 + k1);
                            frmgraphics.DrawLine(p5, p6, p7);

                            frmgraphics.Dispose();
                        }
                        catch
                        {
                        }
                        return;
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        bMouseTrans = true;
                        frm1.pictureBox1.Cursor = frm1.pictureBox8.Cursor;


                        try
                        {
                            Graphics frmgraphics = frm1.pictureBox1.CreateGraphics();

                            Pen p5 = new Pen(Color.Red, 0);

                            int k1 = 6;
                            Point p6 = new Point((int)dMPointX1 - k1, (int)dMPointY1);
                            Point p7 = new Point((int)dMPointX1 + k1, (int)dMPointY1);

                            frmgraphics.DrawLine(p5, p6, p7);

                            p6 = new Point((int)dMPointX1, (int)dMPointY1 - k1);
                            p7 = new Point((int)dMPointX1, (int)dMPointY1 + k1);
                            frmgraphics.DrawLine(p5, p6, p7);

                            frmgraphics.Dispose();
                        }
                        catch
                        {
                        }
                        return;
                    }


                    // In a non-zero mode that allows box selection, a left drag draws a
                    // rubber-band rectangle from the press point to the cursor.
                    if (iMFlag != 0 && e.Button == MouseButtons.Left)
                    {
                        if (bBoxFlag == true)
                        {
                            bMouseBox = true;
                            // The base image to repaint depends on the view: the model bitmap for
                            // the model view, the plot bitmap for the plot view. Either one is
                            // skipped if it does not exist yet.
                            if (iPFlag != 2 && frm1.modelbmp != null)
                            {
                                Graphics frmgraphics;
                                try
                                {
                                    frmgraphics = frm1.pictureBox1.CreateGraphics();
                                    frmgraphics.DrawImage(frm1.modelbmp, 0, 0);


                                    Pen p1 = new Pen(Color.Red, 0);
                                    frmgraphics.DrawLine(p1, (float)dMPointX1, (float)dMPointY1, (float)dMPointX2, (float)dMPointY1);
                                    frmgraphics.DrawLine(p1, (float)dMPointX2, (float)dMPointY1, (float)dMPointX2, (float)dMPointY2);
                                    frmgraphics.DrawLine(p1, (float)dMPointX2, (float)dMPointY2, (float)dMPointX1, (float)dMPointY2);
                                    frmgraphics.DrawLine(p1, (float)dMPointX1, (float)dMPointY2, (float)dMPointX1, (float)dMPointY1);
                                    frmgraphics.Dispose();
                                }
                                catch
                                {
                                }

                            }
                            if (iPFlag == 2 && frm1.plotbmp != null)
                            {
                                Graphics frmgraphics;
                                try
                                {
                                    frmgraphics = frm1.pictureBox1.CreateGraphics();
                                    frmgraphics.DrawImage(frm1.plotbmp, 0, 0);
                                    Pen p1 = new Pen(Color.Red, 0);
                                    frmgraphics.DrawLine(p1, (float)dMPointX1, (float)dMPointY1, (float)dMPointX2, (float)dMPointY1);
                                    frmgraphics.DrawLine(p1, (float)dMPointX2, (float)dMPointY1, (float)dMPointX2, (float)dMPointY2);
                                    frmgraphics.DrawLine(p1, (float)dMPointX2, (float)dMPointY2, (float)dMPointX1, (float)dMPointY2);
                                    frmgraphics.DrawLine(p1, (float)dMPointX1, (float)dMPointY2, (float)dMPointX1, (float)dMPointY1);
                                    frmgraphics.Dispose();
                                }
                                catch
                                {
                                }
                            }
                            // Returns after the box preview, so box dragging never reaches the
                            // node-drag code below.
                            return;
                        }
                    }

                }
                // Node drag preview: only in mode 14 after a successful pick in MouseDown, and
                // never on the plot view.
                if (iMFlag == 14 && bMouseDrag == true && bModFlag0 == true && iPFlag != 2)
                {
                    if (bDispEdge != true && bDispSolid != true && bDispNode != true)
                    {
                        return;
                    }

                    int i;
                    int k1 = 0;
                    int k2 = 0;
                    // u1,v1 is the screen point the rubber lines start from. It is the raw cursor
                    // unless a snap below moves it.
                    int u1 = e.X, v1 = e.Y;
                    double wDis = 1.0;
                    // World coordinates of the cursor, before scaling to model units.
                    double wx2 = dMtoWX(e.X), wy2 = dMtoWY(e.Y);


                    // Recomputed with dZoom because this branch runs only on the model view.
                    dWScale = dVScale / dZoom;

                    // Ctrl snaps to a position found by bPositSelect2. On success the new node
                    // position is dPositX/dPositY and the preview starts from that point's screen
                    // position. Otherwise the cursor's own position is used.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        if (bPositSelect2(ref k1, ref k2, wx2, wy2))
                        {
                            dModXN = dPositX;
                            dModYN = dPositY;

                            u1 = iWtoMX(dPositX / dWScale);
                            v1 = iWtoMY(1 - (dPositY / dWScale));
                        }
                        else
                        {
                            dModXN = wx2 * dWScale;
                            dModYN = (1 - wy2) * dWScale;
                        }
                    }
                    else if (bGridSnap == true)
                    {

                        // The grid shift, converted from model units to world units so it can be
                        // subtracted from the world cursor.
                        double xw1 = dGridShiftX / dWScale;
                        double yw1 = dGridShiftY / dWScale;
                        // wDis is the grid step in world units. Since dWScale = dVScale/dZoom, the
                        // step in model units is dVScale/iGridDiv at any zoom; iGridDiv below 1
                        // falls back to one world unit.
                        if (iGridDiv < 1)
                        {
                            wDis = 1.0F;
                        }
                        else
                        {
                            wDis = 1.0 / iGridDiv * dZoom;
                        }

                        // Rounds half away from zero. With wDis = 0.25, an offset of 0.37 gives
                        // (int)(1.48 + 0.5) = 1, so 0.25; -0.37 gives (int)(-1.98) = -1, so -0.25.
                        // The result is scaled to model units and the shift is added back.
                        if (wx2 - xw1 >= 0)
                        {
                            dModXN = wDis * (int)((wx2 - xw1) / wDis + 0.5) * dWScale + dGridShiftX;
                        }
                        else
                        {
                            dModXN = wDis * (int)((wx2 - xw1) / wDis - 0.5) * dWScale + dGridShiftX;
                        }
                        // The same rounding on the flipped y axis, so both coordinates snap in
                        // model orientation.
                        if (1 - wy2 - yw1 >= 0)
                        {
                            dModYN = wDis * (int)((1 - wy2 - yw1) / wDis + 0.5) * dWScale + dGridShiftY;
                        }
                        else
                        {
                            dModYN = wDis * (int)((1 - wy2 - yw1) / wDis - 0.5) * dWScale + dGridShiftY;
                        }

                        // Converts the snapped model position back to screen pixels; y is
                        // unflipped with 1 - y/dWScale.
                        u1 = iWtoMX((double)(dModXN / dWScale));
                        v1 = iWtoMY((double)(1 - (dModYN / dWScale)));
                    }
                    else
                    {
                        // No snap: the node follows the cursor exactly, in model units.
                        dModXN = wx2 * dWScale;
                        dModYN = (1 - wy2) * dWScale;
                    }

                    try
                    {
                        Pen p5 = new Pen(Color.Red, 0);
                        Graphics frmgraphics = frm1.pictureBox1.CreateGraphics();

                        // Repainting the model image erases the previous preview before the new
                        // lines are drawn.
                        frmgraphics.DrawImage(frm1.modelbmp, 0, 0);

                        // Draws one red line from the new node position to each neighbour copied
                        // at pick time, converting model units back to screen pixels.
                        for (i = 1; i <= NMod[iModNode]; i++)
                        {
                            frmgraphics.DrawLine(p5, u1, v1, iWtoMX(dModX[i] / dWScale), iWtoMY(1 - (dModY[i] / dWScale)));
                        }

                        frmgraphics.Dispose();
                    }
                    catch
                    {
                    }

                    // Set on every qualifying move, so these flags stay set even if the pointer
                    // returns to where it started.
                    bModFlag1 = true;
                    bAFlag = false;
                    bDirtFlag = true;
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Ends a gesture. Order matters: a region click is handled first, then zoom, then pan,
        /// then the mode-100 box; only a release that none of these consumes reaches the per-mode
        /// dispatch. Exceptions are swallowed.
        /// </summary>
        public void MouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (iPFlag != 2) dWScale = dVScale / dZoom; else dWScale = dVScale / dZoomP;
                // Release point, used for the region-closing distance, the zoom amount and the pan
                // delta.
                dMPointX3 = e.X; dMPointY3 = e.Y;

                // Ctrl-region click: the release point becomes the newest vertex, stored in the
                // placeholder slot.
                if (bMouseReg == true)
                {
                    // Offset from the first vertex, used to tell whether the user clicked back on
                    // the start point to close the polygon.
                    double wx = dMPointX3 - fRegPoint[0].X;
                    double wy = dMPointY3 - fRegPoint[0].Y;
                    fRegPoint[iNReg - 1].X = e.X;
                    fRegPoint[iNReg - 1].Y = e.Y;

                    // Closes the polygon when there are at least two earlier vertices and the
                    // release lies within 6 pixels of the first one (36 = 6²). A release 4 px
                    // right and 4 px down gives 32 and closes.
                    if (iNReg>2&&Math.Pow(wx, 2) + Math.Pow(wy, 2) < 36)
                    {
                        int i;
                        PointF[] p1 = new PointF[iNReg];

                        // Converts every vertex to world coordinates and adds the model view
                        // offset so the polygon can be drawn through the scale transform below.
                        for (i = 0; i <= iNReg - 1; i++)
                        {
                            p1[i].X = (float)dMtoWX(fRegPoint[i].X) + (float)dVSXM;
                            p1[i].Y = (float)dMtoWY(fRegPoint[i].Y) + (float)dVSYM;
                        }

                        try
                        {
                            // A fresh mask bitmap the size of the canvas, cleared to black; the
                            // polygon interior is then filled red.
                            frm1.selectbmp = new Bitmap(frm1.pictureBox1.Width, frm1.pictureBox1.Height);
                            frm1.sgrfx = Graphics.FromImage(frm1.selectbmp);

                            frm1.sgrfx.Clear(Color.Black);

                            double w1, wgx, wgy;
                            // Scales world units to pixels by the view width divided by (1 +
                            // 2·margin), equal on both axes, then translates by the margin, dShift
                            // and vShift.
                            w1 = dWidth();
                            wgx = w1 / (1 + 2 * dZoomMargin);
                            wgy = w1 / (1 + 2 * dZoomMargin);

                            frm1.sgrfx.ResetTransform();
                            frm1.sgrfx.ScaleTransform((float)wgx, (float)wgy);
                            frm1.sgrfx.TranslateTransform((float)(dZoomMargin + dShift), (float)(dZoomMargin - dShift));
                            frm1.sgrfx.TranslateTransform((float)vShiftX, (float)vShiftY);

                            SolidBrush p5 = new SolidBrush(Color.Red);

                            frm1.sgrfx.FillPolygon(p5, p1);

                            // After closing, execution goes on to the branches below without
                            // resetting iNReg; a zoom, pan or box release resets the vertex
                            // buffer.
                            frm1.sgrfx.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Not close enough, or too few vertices: the buffer grows by one slot. p
                        // only keeps a reference to the old array, and all iNReg - 1 filled points
                        // are copied. For example, iNReg 2 becomes 3 and slot 2 is the new
                        // placeholder.
                        PointF[] p = new PointF[iNReg];
                        p = fRegPoint;
                        iNReg++;

                        fRegPoint = new PointF[iNReg];
                        Array.Copy(p, fRegPoint, iNReg - 1);

                        p = new PointF[0];
                        // Returns so that an intermediate polygon click never triggers zoom, pan
                        // or a mode handler.
                        return;
                    }
                            

                }



                // Zoom in. The factor is 1 + w2, where w2 is 3.6 times the vertical drag in world
                // units divided by (1 + 2·margin). With margin 0.05 and a 0.11 drag, w2 = 0.36 and
                // the zoom grows by 1.36×.
                if (iMouseZoom == 1)
                {
                    double xw1 = dMtoWX(dMPointX1);
                    double yw1 = dMtoWY(dMPointY1);
                    double w1, w2;

                    w1 = 1 + 2 * dZoomMargin;

                    w2 = 3.6 * Math.Abs((dMtoWY(dMPointY3) - dMtoWY(dMPointY1)) / w1);

                    if (iPFlag != 2)
                    {
                        // Zoom is capped at 1e13. A drag that would exceed it leaves both zoom and
                        // offset unchanged.
                        if (dZoom * (1.0 + w2) <= 1.0E+13)
                        {

                            // The offset moves by w2 times the press point's world position, with
                            // y flipped, so the scaling is taken about the press point.
                            dVSXM = dVSXM - w2 * dMtoWX(dMPointX1);
                            dVSYM = dVSYM + w2 * (1 - dMtoWY(dMPointY1));

                            dZoom = dZoom * (1.0 + w2);
                        }
                    }
                    else
                    {
                        if (dZoomP * (1.0 + w2) <= 1.0E+13)
                        {

                            dVSXP = dVSXP - w2 * dMtoWX(dMPointX1);
                            dVSYP = dVSYP + w2 * (1 - dMtoWY(dMPointY1));

                            dZoomP = dZoomP * (1.0 + w2);
                        }

                    }

                    // Common finish for zoom and pan: restore the cursor, request a full redraw
                    // with bViewRedraw held only for the RefreshDraw call, and drop any region
                    // vertices.
                    frm1.pictureBox1.Cursor = Cursors.Default;

                    bDrawFlag = true;
                    bPrtDocFlag = false;
                    iNReg = 1;
                    fRegPoint = new PointF[iNReg];
                    bViewRedraw = true;
                    RefreshDraw();
                    bViewRedraw = false;

                    return;
                }
                else if (iMouseZoom == -1)
                {
                    double xw1 = dMtoWX(dMPointX1);
                    double yw1 = dMtoWY(dMPointY1);
                    double w1, w2;

                    w1 = 1 + 2 * dZoomMargin;

                    w2 = 3.6 * Math.Abs((dMtoWY(dMPointY3) - dMtoWY(dMPointY1)) / w1);

                    if (iPFlag != 2)
                    {
                            dVSXM = dVSXM + w2 / (1 + w2) * dMtoWX(dMPointX1);
                            dVSYM = dVSYM - w2 / (1 + w2) * (1 - dMtoWY(dMPointY1));

                            dZoom = dZoom / (1.0 + w2);
                    }
                    else
                    {
                            dVSXP = dVSXP + w2 / (1 + w2) * dMtoWX(dMPointX1);
                            dVSYP = dVSYP - w2 / (1 + w2) * (1 - dMtoWY(dMPointY1));

                            dZoomP = dZoomP / (1.0 + w2);

                    }

                    frm1.pictureBox1.Cursor = Cursors.Default;

                    bDrawFlag = true;
                    bPrtDocFlag = false;
                    iNReg = 1;
                    fRegPoint = new PointF[iNReg];
                    bViewRedraw = true;
                    RefreshDraw();
                    bViewRedraw = false;

                    return;
                }
                else if (bMouseTrans == true)
                {
                    double w1 = dMtoWX(dMPointX3) - dMtoWX(dMPointX1);
                    double w2 = dMtoWY(dMPointY3) - dMtoWY(dMPointY1);


                    if (iPFlag != 2)
                    {
                        dVSXM = dVSXM + w1;
                        dVSYM = dVSYM + w2;
                    }
                    else
                    {
                        dVSXP = dVSXP + w1;
                        dVSYP = dVSYP + w2;
                    }

					bDrawFlag = true;
					bPrtDocFlag = false;
                    iNReg = 1;
                    fRegPoint = new PointF[iNReg];
					bViewRedraw = true;
                    RefreshDraw();
                    bViewRedraw = false;


                    frm1.pictureBox1.Cursor = Cursors.Default;

                    // Mode 100 keeps its own cursor after a pan, because the user is still inside
                    // that mode.
                    if (iMFlag == 100)
                    {
                        frm1.pictureBox1.Cursor = frm1.pictureBox3.Cursor;
                    }

                    return;
                }

                // Mode 100 is a temporary mode: a right click without a box restores the saved
                // mode and flags and clears the region buffer.
                if (bMouseBox == false && iMFlag == 100 && e.Button == MouseButtons.Right)
                {
                    //Back
                    iMFlag = iMFlagBak;
                    bRegFlag = bRegFlagBak;
                    bBoxFlag = bBoxFlagBak;
                    
                    frm1.pictureBox1.Cursor = Cursors.Default;
                    iNReg = 1;
                    fRegPoint=new PointF[iNReg];
                    return;
                }
                else if (bMouseBox == true && iMFlag == 100)
                {
                    // && binds tighter than ||, so MFlag100 runs when the bitmap of the active
                    // view exists. The saved mode is restored in either case, followed by a full
                    // redraw.
                    if (iPFlag != 2 && frm1.modelbmp != null || iPFlag == 2 && frm1.plotbmp != null)
                    {
                        MFlag100();
                    }

                    //Back
                    iMFlag = iMFlagBak;
                    bRegFlag = bRegFlagBak;
                    bBoxFlag = bBoxFlagBak;
                    frm1.pictureBox1.Cursor = Cursors.Default;
                    bDrawFlag = true;
                    bPrtDocFlag = false;
                    iNReg = 1;
                    fRegPoint = new PointF[iNReg];
                    bViewRedraw = true;
                    RefreshDraw();
                    bViewRedraw = false;

                    return;
                }
                else if (bMouseBox == false)
                {
                    bMouseDrag = false;
                }

                // Dispatch by mode. Each mode first runs its selection routine (node, element,
                // edge, tie, curve, position or term) and then calls its handler with the event
                // and, where there is one, the selection result. Almost every mode ignores clicks
                // on the plot view.
                if (iMFlag == 1)
                {
                    if (iPFlag == 2) return;
                    MFlag01(e);
                }
                else if (iMFlag == 2)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag02(e);
                }
                else if (iMFlag == 3)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag03(e);
                }
                else if (iMFlag == 4)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag04(e);
                }
                else if (iMFlag == 5)
                {
                    if (iPFlag == 2) return;
                    // Limits how many curves mode 5 collects: once 4 are set, a plain left click
                    // is ignored, but a Shift-left click still reaches the selection and handler.
                    if (iNCurveSet >= 4 && (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift))
                    {
                        return;
                    }
                    bool b1 = bCurveSelect(e,true,true);
                    MFlag05(e, b1);


                }
                else if (iMFlag == 11)
                {
                    if (iPFlag == 2) return;
                    bool b1;
                    int k1 = 0, k2 = 0;
                    // Only the success flag is passed on; the indices returned in k1 and k2 are
                    // not used here.
                    b1 = bPositSelect(ref k1, ref k2);
                    MFlag11(e, b1);
                }
                else if (iMFlag == 12)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag12(e);
                }
                else if (iMFlag == 13)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag13(e);
                }
                else if (iMFlag == 14)
                {
                    if (iPFlag == 2) return;
                    // Mode 14 runs no selection step, because MouseDown and MouseMove already
                    // picked and moved the node.
                    MFlag14(e);
                }
                else if (iMFlag == 15)
                {
                    if (iPFlag == 2) return;
                    bool b1 = bCurveSelect(e,true,true);
                    MFlag15(e, b1);
                    
                }
                else if (iMFlag == 16)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag16(e);
                }
                else if (iMFlag == 17)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag17(e);
                }
                else if (iMFlag == 18)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag18(e);
                }
                else if (iMFlag == 21)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag21(e);

                }
                else if (iMFlag == 31)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag31(e);
                }
                else if (iMFlag == 32)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag32(e);
                }
                else if (iMFlag == 33)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag33(e);
                }
                else if (iMFlag == 41)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag41(e);
                }
                else if (iMFlag == 42)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag42(e);

                }
                else if (iMFlag == 43)
                {
                    if (iPFlag == 2) return;
                    bTieSelect(e);
                    MFlag43(e);
                }
                else if (iMFlag == 44)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag44(e);
                }
                else if (iMFlag == 45)
                {
                    if (iPFlag == 2) return;
                    bEdgeSelect(e);
                    MFlag45(e);
                }
                else if (iMFlag == 46)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag46(e);
                }
                else if (iMFlag == 51)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag51(e);
                }
                else if (iMFlag == 52)
                {
                    if (iPFlag == 2) return;
                    NodeSelect(e);
                    MFlag52(e);
                }
                else if (iMFlag == 53)
                {
                    if (iPFlag == 2) return;
                    bEdgeSelect(e);
                    MFlag53(e);
                }
                else if (iMFlag == 54)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag54(e);
                }
                else if (iMFlag == 55)
                {
                    if (iPFlag == 2) return;
                    bEdgeSelect(e);
                    MFlag55(e);
                }
                else if (iMFlag == 56)
                {
                    if (iPFlag == 2) return;
                    ElemSelect(e);
                    MFlag56(e);

                }
                else if (iMFlag == 57)
				{
					if(iPFlag==2)return;
					// The element list setting decides the hit test: value 5 selects edges, any
					// other value selects elements.
					if(iElemList==5)	bEdgeSelect(e);else ElemSelect(e);
					MFlag57(e);

				}
				else if(iMFlag==58)
				{
					if(iPFlag==2)return;
					// Likewise, node list value 3 selects ties, any other value selects nodes.
					if(iNodeList==3) bTieSelect(e);else NodeSelect(e);
					MFlag58(e);

				}
				else if(iMFlag==59)
				{
					if(iPFlag==2)return;
					MFlag59(e);

				}
				else if(iMFlag==60)
				{
					if(iPFlag==2)return;
					bool b1;
					int k1=0, k2=0;
					b1=bPositSelect(ref k1,ref k2);
					MFlag60(e,b1);

				}
				else if(iMFlag==61)
				{
					
					if(iPFlag==2)return;
					bool b1;
					int k1=0, k2=0;
					b1=bPositSelect(ref k1,ref k2);
					MFlag61(e,b1);

				}
				else if(iMFlag==62)
				{
					
					if(iPFlag==2)return;
					bool b1;
					int k1=0,k2=0;
					b1=bPositSelect(ref k1,ref k2);
					MFlag62(e,b1);

				}
				else if(iMFlag==63)
				{
					if(iPFlag==2)return;
					bool b1;
					int k1=0, k2=0;
					b1=bPositSelect(ref k1, ref k2);
					MFlag63(e,b1);

				}
				else if(iMFlag==64)
				{
					if(iPFlag==2)return;
					bool b1;
					int k1=0,k2=0;
					b1=bPositSelect(ref k1,ref k2);
					MFlag64(e,b1);

				}
				else if(iMFlag==65)
				{
					if(iPFlag==2)return;
					bool b1;
					int k1=0,k2=0;
					b1=bPositSelect(ref k1,ref k2);
					MFlag65(e,b1);

				}
				else if(iMFlag==66)
				{
					if(iPFlag==2)return;
					bool b1;
                    int k1 = 0, k2 = 0;
                    b1 = bPositSelect(ref k1, ref k2);
					MFlag66(e,b1);

				}
                else if (iMFlag == 67)
                {
                    if (iPFlag == 2) return;
                    bool b1;
                    int k1 = 0, k2 = 0;
                    b1 = bPositSelect(ref k1, ref k2);
                    MFlag67(e, b1);

                }
                else if (iMFlag == 601)
                {
                    if (iPFlag == 2) return;
                    // Modes 601 and 75 call bCurveSelect with false as its third argument; the
                    // other curve modes pass true.
                    bool b1 = bCurveSelect(e, true, false);
                    MFlag601(e, b1);

                
                }
                else if (iMFlag == 68)
				{
					if(iPFlag==2)return;
					bool b1 = bCurveSelect(e,true,true);
					MFlag68(e,b1);

				}
				else if(iMFlag==69)
				{
					if(iPFlag==2)return;
					bool b1=bTermSelect(e);
					MFlag69(e,b1);

				}
				else if(iMFlag==70)
				{
					if(iPFlag==2)return;
					bool b1;
					int k1=0, k2=0;
					b1=bPositSelect3(ref k1, ref k2);
					MFlag70(e,b1);

				}
				else if(iMFlag==71)
				{
					if(iPFlag==2)return;
					bool b1;
					int k1=0,k2=0;
					b1=bPositSelect(ref k1, ref k2);
					MFlag71(e,b1);

				}
				else if(iMFlag==72)
				{
					if(iPFlag==2)return;
					bool b1=bCurveSelect(e,true,true);
					MFlag72(e,b1);

				}
				else if(iMFlag==73)
				{
					if(iPFlag==2)return;
					bool b1=bCurveSelect(e,true,true);
					MFlag73(e,b1);

				}
				else if(iMFlag==74)
				{
					if(iPFlag==2)return;
					bool b1=bCurveSelect(e,true,true);
					MFlag74(e,b1);

				}
				else if(iMFlag==75)
				{
					if(iPFlag==2)return;
					// Mode 75 stops a plain left click once 2 curves are set, while Shift still
					// gets through, the same pattern as mode 5 with a smaller limit.
					if(iNCurveSet>=2&&e.Button==MouseButtons.Left&&Control.ModifierKeys!=Keys.Shift)
					{
						return;
					}
					bool b1=bCurveSelect(e,true,false);
					MFlag75(e,b1);

				}
				else if(iMFlag==76)
				{
					if(iPFlag==2)return;
					bool b1=bCurveSelect(e,true,true);
					MFlag76(e,b1);

				}
				else if(iMFlag==77)
				{
					if(iPFlag==2)return;
					bool b1=bCurveSelect(e,true,true);
					MFlag77(e,b1);

				}
				else if(iMFlag==78)
				{
					if(iPFlag==2)return;
					bool b1=bCurveSelect(e,true,true);
					MFlag78(e,b1);

				}
				else if(iMFlag==79)
				{
					if(iPFlag==2)return;
					MFlag79(e);

				}
				else if(iMFlag==81)
				{
					// Mode 81 is the only dispatched mode without the plot-view guard, so it also
					// runs when iPFlag is 2.
					bool b1;
					int k1=0, k2=0;
					b1=bPositSelect(ref k1, ref k2);
					MFlag81(e,b1);
                }
                else if (iMFlag == 91)
                {
                    if (iPFlag == 2) return;
                    bool b1;
                    int k1 = 0, k2 = 0;
                    b1 = bPositSelect(ref k1, ref k2);
                    MFlag91(e, b1);

                }
                else if (iMFlag == 92)
				{
					if(iPFlag==2)return;
					ElemSelect(e);
					MFlag92(e);

				}
				else if(iMFlag==93)
				{
					if(iPFlag==2)return;
					bEdgeSelect(e);
					MFlag93(e);

				}
				else if(iMFlag==94)
				{
					if(iPFlag==2)return;
					NodeSelect(e);
					MFlag94(e);

				}
				else if(iMFlag==95)
				{
					if(iPFlag==2)return;
					ElemSelect(e);
					MFlag95(e);

				}
				else if(iMFlag==96)
				{
					if(iPFlag==2)return;
					NodeSelect(e);
					MFlag96(e);
                }
            }
            catch
            {
            }
        }

    }
}
