/*
 * Draws view overlays for the FEM model and decides which elements and nodes lie near enough to
 * the view to be worth drawing. The draw methods map model coordinates to view units as X/dWScale
 * + dVSXM and 1.0 - Y/dWScale + dVSYM, so model Y points up and view y points down. They draw
 * through frm1.mgrfx, and text goes through DrawStringK. DrawPointK and DrawTermK set the shared
 * dWScale field, and the bCheck* culling tests read it without setting it, so a scale must already
 * be in place before those tests run. bCheckUpSide works on raw model coordinates and tests the
 * corner ordering of a four-node element.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PolarFEM
{
    public partial class MDraw : V
    {
        /// <summary>
        /// Redraws the cross markers and labels for dPositX0/dPositY0 entries 1 to 4; entry 0 is
        /// never read. All four crosses and their labels are first painted in the background colour
        /// to erase them. Then iPointMode picks which ones are repainted in red. Any exception ends
        /// drawing quietly, and whatever was already drawn stays on screen.
        /// </summary>
        public void DrawPointK()
        {
            try
            {
                double dLength = dWidth();
                // Half-length of each cross arm in view units; with dWidth() = 500 the arm is
                // 0.01, so each stroke is 0.02 long.
                double wx = 5.0 / dLength;

                // Label font size scales with dNumSize in the same way, e.g. dNumSize 10 and width
                // 500 give 0.022.
                double ddd = 1.1 * dNumSize / dLength;

                // iPFlag 2 selects the dZoomP zoom; any other value uses dZoom. The result stays
                // in dWScale for later culling tests.
                if (iPFlag != 2)    dWScale = dVScale / dZoom;
                else                dWScale = dVScale / dZoomP;
                // The size is in world units and is usually far below 1, which is why the labels
                // go through DrawStringK.
                Font ff = new Font("ＭＳ 明朝", (float)(ddd));

                // Erase pass: a zero-width pen in the background colour covers crosses left by an
                // earlier call before the current selection is drawn.
                Pen cp = new Pen(cVBackColor, 0f);
                // Each cross is a horizontal stroke from x-wx to x+wx and a vertical stroke from
                // y-wx to y+wx, both centred on the mapped point.
                frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM),
                    (float)(dPositX0[1] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale - wx + dVSYM),
                    (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + wx + dVSYM));

                frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM),
                    (float)(dPositX0[2] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM));
                frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale - wx + dVSYM),
                    (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + wx + dVSYM));

                frm1.mgrfx.DrawLine(cp, (float)(dPositX0[3] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[3] / dWScale + dVSYM),
                    (float)(dPositX0[3] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[3] / dWScale + dVSYM));
                frm1.mgrfx.DrawLine(cp, (float)(dPositX0[3] / dWScale + dVSXM), (float)(1.0 - dPositY0[3] / dWScale - wx + dVSYM),
                    (float)(dPositX0[3] / dWScale + dVSXM), (float)(1.0 - dPositY0[3] / dWScale + wx + dVSYM));

                frm1.mgrfx.DrawLine(cp, (float)(dPositX0[4] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + dVSYM),
                    (float)(dPositX0[4] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + dVSYM));
                frm1.mgrfx.DrawLine(cp, (float)(dPositX0[4] / dWScale + dVSXM), (float)(1.0 - dPositY0[4] / dWScale - wx + dVSYM),
                    (float)(dPositX0[4] / dWScale + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + wx + dVSYM));

                // Labels sit ddd - wx to the right of the cross centre. They are erased with the
                // same brush colour so old red text does not remain.
                Brush bb = new SolidBrush(cVBackColor);
                DrawStringK("C", ff, bb, (float)(dPositX0[1] / dWScale - wx + ddd + dVSXM),
                    (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                DrawStringK("P2", ff, bb, (float)(dPositX0[3] / dWScale - wx + ddd + dVSXM),
                    (float)(1.0 - dPositY0[3] / dWScale + dVSYM));
                // When iMFlag is 60 the P1 and P3 labels are not erased, although their crosses
                // were.
                if (iMFlag != 60)
                {
                    DrawStringK("P1", ff, bb, (float)(dPositX0[2] / dWScale - wx + ddd + dVSXM),
                        (float)(1.0 - dPositY0[2] / dWScale + dVSYM));
                    DrawStringK("P3", ff, bb, (float)(dPositX0[4] / dWScale - wx + ddd + dVSXM),
                        (float)(1.0 - dPositY0[4] / dWScale + dVSYM));
                }

                // Red pass: only the markers chosen by iPointMode are repainted, so the others
                // stay erased.
                cp = new Pen(Color.Red, 0f);
                bb = new SolidBrush(Color.Red);

                // Mode 1 marks C only; mode 2 marks C and P1; mode 3 marks C, P1 and P3; mode 4
                // marks P1, P2 and P3 without C. Any other value leaves everything erased.
                if (iPointMode == 1)
                {
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM),
                                     (float)(dPositX0[1] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + wx + dVSYM));
                    DrawStringK("C", ff, bb, (float)(dPositX0[1] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                }
                else if (iPointMode == 2)
                {
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM),
                                     (float)(dPositX0[1] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + wx + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM),
                                     (float)(dPositX0[2] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + wx + dVSYM));
                    DrawStringK("C", ff, bb, (float)(dPositX0[1] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                    DrawStringK("P1", ff, bb, (float)(dPositX0[2] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[2] / dWScale + dVSYM));
                }
                else if (iPointMode == 3)
                {
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM),
                                     (float)(dPositX0[1] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + wx + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM),
                                     (float)(dPositX0[2] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + wx + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[4] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + dVSYM),
                                     (float)(dPositX0[4] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[4] / dWScale + dVSXM), (float)(1.0 - dPositY0[4] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[4] / dWScale + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + wx + dVSYM));
                    DrawStringK("C", ff, bb, (float)(dPositX0[1] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                    DrawStringK("P1", ff, bb, (float)(dPositX0[2] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[2] / dWScale + dVSYM));
                    DrawStringK("P3", ff, bb, (float)(dPositX0[4] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[4] / dWScale + dVSYM));
                }
                else if (iPointMode == 4)
                {
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM),
                                     (float)(dPositX0[2] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + wx + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[3] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[3] / dWScale + dVSYM),
                                     (float)(dPositX0[3] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[3] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[3] / dWScale + dVSXM), (float)(1.0 - dPositY0[3] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[3] / dWScale + dVSXM), (float)(1.0 - dPositY0[3] / dWScale + wx + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[4] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + dVSYM),
                                     (float)(dPositX0[4] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[4] / dWScale + dVSXM), (float)(1.0 - dPositY0[4] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[4] / dWScale + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + wx + dVSYM));

                    DrawStringK("P1", ff, bb, (float)(dPositX0[2] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[2] / dWScale + dVSYM));
                    DrawStringK("P2", ff, bb, (float)(dPositX0[3] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[3] / dWScale + dVSYM));
                    DrawStringK("P3", ff, bb, (float)(dPositX0[4] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[4] / dWScale + dVSYM));
                }
                else if (iPointMode == 5 | iPointMode == 6)
                {
                    // Modes 5 and 6 draw the crosses for entries 1, 2 and 4 but label only C.
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM),
                                     (float)(dPositX0[1] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[1] / dWScale + dVSXM), (float)(1.0 - dPositY0[1] / dWScale + wx + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM),
                                     (float)(dPositX0[2] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[2] / dWScale + dVSXM), (float)(1.0 - dPositY0[2] / dWScale + wx + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[4] / dWScale - wx + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + dVSYM),
                                     (float)(dPositX0[4] / dWScale + wx + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + dVSYM));
                    frm1.mgrfx.DrawLine(cp, (float)(dPositX0[4] / dWScale + dVSXM), (float)(1.0 - dPositY0[4] / dWScale - wx + dVSYM),
                                     (float)(dPositX0[4] / dWScale + dVSXM), (float)(1.0 - dPositY0[4] / dWScale + wx + dVSYM));
                    DrawStringK("C", ff, bb, (float)(dPositX0[1] / dWScale - wx + ddd + dVSXM),
                                (float)(1.0 - dPositY0[1] / dWScale + dVSYM));
                }
            }
            catch { }
        }
        /// <summary>
        /// DrawString for a font sized in world units. libgdiplus draws no glyph of a font below
        /// about 0.2, so the font is taken k times larger under a transform k times smaller about
        /// (x, y): the text stands at the same place and size.
        /// </summary>
        public void DrawStringK(string s, Font f, Brush b, float x, float y)
        {
            const float k = 1000f;
            // The graphics state is saved so Restore can undo the translate and scale, leaving
            // later drawing calls on the caller's transform.
            System.Drawing.Drawing2D.GraphicsState st = frm1.mgrfx.Save();
            // Translate comes first so the scale then acts about (x, y). Text drawn at (0, 0)
            // therefore lands at (x, y) and does not drift towards the origin.
            frm1.mgrfx.TranslateTransform(x, y);
            // Example: a 0.022 font becomes 22 under k = 1000, and the 1/1000 scale draws it 0.022
            // world units tall again.
            frm1.mgrfx.ScaleTransform(1 / k, 1 / k);
            // The enlarged font is created and disposed here, and the caller's font f is left
            // untouched.
            using (Font fk = new Font(f.FontFamily, f.Size * k, f.Style))
                frm1.mgrfx.DrawString(s, fk, b, 0, 0);
            frm1.mgrfx.Restore(st);
        }
        /// <summary>
        /// Marks one end of the current line or arc, numbered iTermCN, with a filled square ddd
        /// wide. Yellow forces a yellow square. Otherwise the line or arc display colour is used
        /// when that layer is shown, and the background colour when it is not, which erases the
        /// mark. bTermCT chooses arc (true) or line (false), and bTermCD chooses the second end
        /// (true) or the first. Exceptions are swallowed.
        /// </summary>
        public void DrawTermK(bool Yellow)
        {
            // Index 0 means no current line or arc, so nothing is drawn.
            if (iTermCN == 0) return;
            if (!bTermCT)
            {
                // A deleted line is skipped only while lines are hidden. While they are shown, the
                // mark is still drawn for a deleted entry.
                if (!bDispLine & bLDele[iTermCN]) return;
            }
            else
            {
                if (!bDispArc & bCDele[iTermCN]) return;
            }
            try
            {
                double dLength = dWidth();
                double x1, y1, x2, y2;
                double xx1 = 1.0, yy1 = 1.0;

                // Half-side of the square; with dWidth() = 500 it is 0.004, so ddd = 0.008.
                double wx = 2.0 / dLength;
                double ddd = 2.0 * wx;

                // Unlike DrawPointK, this always uses dZoom, even when iPFlag is 2.
                dWScale = dVScale / dZoom;
                double cx, cy, rr;
                Brush bb;
                if (!bTermCT)
                {
                    if (Yellow)
                    {
                        new Pen(Color.Yellow);
                        bb = new SolidBrush(Color.Yellow);
                    }
                    else if (bDispLine)
                    {
                        new Pen(MSColor[iColorLine]);
                        bb = new SolidBrush(MSColor[iColorLine]);
                    }
                    else
                    {
                        new Pen(cVBackColor);
                        bb = new SolidBrush(cVBackColor);
                    }
                    // Line endpoints are read straight from the dLx1/dLy1/dLx2/dLy2 arrays at the
                    // current index.
                    x1 = dLx1[iTermCN];
                    y1 = dLy1[iTermCN];
                    x2 = dLx2[iTermCN];
                    y2 = dLy2[iTermCN];

                    // xx1/yy1 and x3/y3 start at the first and second endpoints, so bCheckPoint1
                    // receives them already filled. The square is then placed at whatever values
                    // it leaves there, offset only by dVSXM/dVSYM.
                    xx1 = x1;
                    yy1 = y1;
                    double x3 = x2, y3 = y2;
                    if (!bTermCD)
                    {
                        // The square is drawn only when bCheckPoint1 returns true.
                        if (bCheckPoint1(x1, y1, ref xx1, ref yy1, wx))
                        {
                            frm1.mgrfx.FillRectangle(bb, (float)(xx1 - wx) + (float)dVSXM,
                                   (float)(yy1 - wx + dVSYM), (float)ddd, (float)ddd);
                        }
                    }
                    else
                    {
                        if (bCheckPoint1(x2, y2, ref x3, ref y3, wx))
                        {
                            frm1.mgrfx.FillRectangle(bb, (float)(x3 - wx) + (float)dVSXM,
                                   (float)(y3 - wx + dVSYM), (float)ddd, (float)ddd);
                        }
                    }
                }
                else
                {
                    if (Yellow)
                    {
                        new Pen(Color.Yellow);
                        bb = new SolidBrush(Color.Yellow);
                    }
                    else if (bDispArc)
                    {
                        new Pen(MSColor[iColorArc]);
                        bb = new SolidBrush(MSColor[iColorArc]);
                    }
                    else
                    {
                        new Pen(cVBackColor);
                        bb = new SolidBrush(cVBackColor);
                    }
                    // Arc ends are derived from centre, radius and the two angles in radians. For
                    // example, centre (0,0), radius 2 and dAng1 = 0 give a first end of (2,0).
                    cx = dCntX[iTermCN];
                    cy = dCntY[iTermCN];
                    // The stored radius may be negative; its absolute value is used, so the sign
                    // does not mirror the end points.
                    rr = Math.Abs(dRad[iTermCN]);
                    x1 = cx + rr * Math.Cos(dAng1[iTermCN]);
                    y1 = cy + rr * Math.Sin(dAng1[iTermCN]);
                    x2 = cx + rr * Math.Cos(dAng2[iTermCN]);
                    y2 = cy + rr * Math.Sin(dAng2[iTermCN]);
                    // For arcs, both ends reuse xx1/yy1 as the output pair, and they start at 1.0
                    // instead of at the endpoint.
                    if (!bTermCD)
                    {
                        if (bCheckPoint1(x1, y1, ref xx1, ref yy1, wx))
                        {
                            frm1.mgrfx.FillRectangle(bb, (float)(xx1 - wx + dVSXM),
                                    (float)(yy1 - wx + dVSYM), (float)ddd, (float)ddd);
                        }
                    }
                    else
                    {
                        if (bCheckPoint1(x2, y2, ref xx1, ref yy1, wx))
                        {
                            frm1.mgrfx.FillRectangle(bb, (float)(xx1 - wx + dVSXM),
                                    (float)(yy1 - wx + dVSYM), (float)ddd, (float)ddd);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns false when element i lies entirely outside the view window, tested on its corner
        /// nodes 1 to 4 looked up through iINode. When bDeform is set, node positions include the
        /// dScale-scaled displacements dUU/dVV. The test is conservative: an element that crosses
        /// the window with no corner inside still returns true. bret is only ever cleared, never
        /// set back to true.
        /// </summary>
        public bool bCheckElem1(int i)
        {
            bool bret = true;
            double x1, y1, x2, y2, x3, y3, x4, y4;
            double wl, vl, wd, vd;

            // The window bounds in mapped units are the unit square widened by dZoomMargin and
            // moved by the view offsets. The P offsets are used when iPFlag is 2. Example: margin
            // 0.1, dVSXM 0.2 and no shifts give wl = -0.3 and vl = 0.9.
            if (iPFlag != 2)
            {
                wl = -dZoomMargin - dVSXM - dShift - vShiftX;
                vl = +1.0 + dZoomMargin - dVSXM - dShift + vShiftX;
                wd = -dZoomMargin - dVSYM + dShift - vShiftY;
                vd = +1.0 + dZoomMargin - dVSYM + dShift + vShiftY;
            }
            else
            {
                wl = -dZoomMargin - dVSXP - dShift - vShiftX;
                vl = +1.0 + dZoomMargin - dVSXP - dShift + vShiftX;
                wd = -dZoomMargin - dVSYP + dShift - vShiftY;
                vd = +1.0 + dZoomMargin - dVSYP + dShift + vShiftY;
            }

            if (!bDeform)
            {
                // Coordinates here omit dVSXM/dVSYM, because the bounds above already subtract
                // them. A node at X/dWScale = -0.35 therefore sits left of wl = -0.3.
                x1 = dXX[iINode[1, i]] / dWScale;
                y1 = 1.0 - dYY[iINode[1, i]] / dWScale;
                x2 = dXX[iINode[2, i]] / dWScale;
                y2 = 1.0 - dYY[iINode[2, i]] / dWScale;
                x3 = dXX[iINode[3, i]] / dWScale;
                y3 = 1.0 - dYY[iINode[3, i]] / dWScale;
                x4 = dXX[iINode[4, i]] / dWScale;
                y4 = 1.0 - dYY[iINode[4, i]] / dWScale;
            }
            else
            {
                x1 = (dXX[iINode[1, i]] + dScale * dUU[iINode[1, i]]) / dWScale;
                y1 = 1.0 - (dYY[iINode[1, i]] + dScale * dVV[iINode[1, i]]) / dWScale;
                x2 = (dXX[iINode[2, i]] + dScale * dUU[iINode[2, i]]) / dWScale;
                y2 = 1.0 - (dYY[iINode[2, i]] + dScale * dVV[iINode[2, i]]) / dWScale;
                x3 = (dXX[iINode[3, i]] + dScale * dUU[iINode[3, i]]) / dWScale;
                y3 = 1.0 - (dYY[iINode[3, i]] + dScale * dVV[iINode[3, i]]) / dWScale;
                x4 = (dXX[iINode[4, i]] + dScale * dUU[iINode[4, i]]) / dWScale;
                y4 = 1.0 - (dYY[iINode[4, i]] + dScale * dVV[iINode[4, i]]) / dWScale;
            }
            // & binds tighter than |, so this reads "all four left of wl, or all right of vl, or
            // all above wd, or all below vd". A single corner inside any band keeps the element.
            if (x1 < wl & x2 < wl & x3 < wl & x4 < wl |
                    x1 > vl & x2 > vl & x3 > vl & x4 > vl |
                      y1 < wd & y2 < wd & y3 < wd & y4 < wd |
                        y1 > vd & y2 > vd & y3 > vd & y4 > vd)        bret = false;

            // Second-order elements bring midside nodes 5 to 8 into the test, and for the same
            // edge all eight must lie beyond it.
            if (bOrder2nd)
            {
                double xv5, yv5, xv6, yv6, xv7, yv7, xv8, yv8;
                if (!bDeform)
                {
                    xv5 = dXX[iINode[5, i]] / dWScale;
                    yv5 = 1.0 - dYY[iINode[5, i]] / dWScale;
                    xv6 = dXX[iINode[6, i]] / dWScale;
                    yv6 = 1.0 - dYY[iINode[6, i]] / dWScale;
                    xv7 = dXX[iINode[7, i]] / dWScale;
                    yv7 = 1.0 - dYY[iINode[7, i]] / dWScale;
                    xv8 = dXX[iINode[8, i]] / dWScale;
                    yv8 = 1.0 - dYY[iINode[8, i]] / dWScale;
                }
                else
                {
                    xv5 = (dXX[iINode[5, i]] + dScale * dUU[iINode[5, i]]) / dWScale;
                    yv5 = 1.0 - (dYY[iINode[5, i]] + dScale * dVV[iINode[5, i]]) / dWScale;
                    xv6 = (dXX[iINode[6, i]] + dScale * dUU[iINode[6, i]]) / dWScale;
                    yv6 = 1.0 - (dYY[iINode[6, i]] + dScale * dVV[iINode[6, i]]) / dWScale;
                    xv7 = (dXX[iINode[7, i]] + dScale * dUU[iINode[7, i]]) / dWScale;
                    yv7 = 1.0 - (dYY[iINode[7, i]] + dScale * dVV[iINode[7, i]]) / dWScale;
                    xv8 = (dXX[iINode[8, i]] + dScale * dUU[iINode[8, i]]) / dWScale;
                    yv8 = 1.0 - (dYY[iINode[8, i]] + dScale * dVV[iINode[8, i]]) / dWScale;
                }
                // This check can only clear bret, which the four-corner test above may already
                // have done.
                if (x1 < wl & x2 < wl & x3 < wl & x4 < wl &
                        xv5 < wl & xv6 < wl & xv7 < wl & xv8 < wl |
                            x1 > vl & x2 > vl & x3 > vl & x4 > vl &
                              xv5 > vl & xv6 > vl & xv7 > vl & xv8 > vl |
                                y1 < wd & y2 < wd & y3 < wd & y4 < wd &
                                 yv5 < wd & yv6 < wd & yv7 < wd & yv8 < wd |
                                   y1 > vd & y2 > vd & y3 > vd & y4 > vd &
                                      yv5 > vd & yv6 > vd & yv7 > vd & yv8 > vd) bret = false;
            }
            return bret;
        }
        /// <summary>
        /// Same window test as bCheckElem1, but it always uses undeformed node positions, whatever
        /// bDeform is set to.
        /// </summary>
        public bool bCheckElem2(int i)
        {
            bool bret = true;
            double x1, y1, x2, y2, x3, y3, x4, y4;
            double wl, vl, wd, vd;
            if (iPFlag != 2)
            {
                wl = -dZoomMargin - dVSXM - dShift - vShiftX;
                vl = +1.0 + dZoomMargin - dVSXM - dShift + vShiftX;
                wd = -dZoomMargin - dVSYM + dShift - vShiftY;
                vd = +1.0 + dZoomMargin - dVSYM + dShift + vShiftY;
            }
            else
            {
                wl = -dZoomMargin - dVSXP - dShift - vShiftX;
                vl = +1.0 + dZoomMargin - dVSXP - dShift + vShiftX;
                wd = -dZoomMargin - dVSYP + dShift - vShiftY;
                vd = +1.0 + dZoomMargin - dVSYP + dShift + vShiftY;
            }

            x1 = dXX[iINode[1, i]] / dWScale;
            y1 = 1.0 - dYY[iINode[1, i]] / dWScale;
            x2 = dXX[iINode[2, i]] / dWScale;
            y2 = 1.0 - dYY[iINode[2, i]] / dWScale;
            x3 = dXX[iINode[3, i]] / dWScale;
            y3 = 1.0 - dYY[iINode[3, i]] / dWScale;
            x4 = dXX[iINode[4, i]] / dWScale;
            y4 = 1.0 - dYY[iINode[4, i]] / dWScale;
            if (x1 < wl & x2 < wl & x3 < wl & x4 < wl |
                    x1 > vl & x2 > vl & x3 > vl & x4 > vl |
                      y1 < wd & y2 < wd & y3 < wd & y4 < wd |
                        y1 > vd & y2 > vd & y3 > vd & y4 > vd)        bret = false;

            if (bOrder2nd)
            {
                double xv5, yv5, xv6, yv6, xv7, yv7, xv8, yv8;
                xv5 = dXX[iINode[5, i]] / dWScale;
                yv5 = 1.0 - dYY[iINode[5, i]] / dWScale;
                xv6 = dXX[iINode[6, i]] / dWScale;
                yv6 = 1.0 - dYY[iINode[6, i]] / dWScale;
                xv7 = dXX[iINode[7, i]] / dWScale;
                yv7 = 1.0 - dYY[iINode[7, i]] / dWScale;
                xv8 = dXX[iINode[8, i]] / dWScale;
                yv8 = 1.0 - dYY[iINode[8, i]] / dWScale;

                if (x1 < wl & x2 < wl & x3 < wl & x4 < wl &
                        xv5 < wl & xv6 < wl & xv7 < wl & xv8 < wl |
                            x1 > vl & x2 > vl & x3 > vl & x4 > vl &
                              xv5 > vl & xv6 > vl & xv7 > vl & xv8 > vl |
                                y1 < wd & y2 < wd & y3 < wd & y4 < wd &
                                 yv5 < wd & yv6 < wd & yv7 < wd & yv8 < wd |
                                   y1 > vd & y2 > vd & y3 > vd & y4 > vd &
                                      yv5 > vd & yv6 > vd & yv7 > vd & yv8 > vd) bret = false;
            }
            return bret;
        }

        /// <summary>
        /// Returns false when node i, taken directly as an index into dXX/dYY and not through
        /// iINode, lies further than dL beyond any edge of the view window. Example: with wl = -0.3
        /// and dL = 0.1, a node at -0.35 gives -0.25, which is not below wl, so it stays visible.
        /// </summary>
        public bool bCheckNode1(int i, double dL)
        {
            bool bret = true;
            double x1, y1, wl, vl, wd, vd;

            if (iPFlag != 2)
            {
                wl = -dZoomMargin - dVSXM - dShift - vShiftX;
                vl = +1.0 + dZoomMargin - dVSXM - dShift + vShiftX;
                wd = -dZoomMargin - dVSYM + dShift - vShiftY;
                vd = +1.0 + dZoomMargin - dVSYM + dShift + vShiftY;
            }
            else
            {
                wl = -dZoomMargin - dVSXP - dShift - vShiftX;
                vl = +1.0 + dZoomMargin - dVSXP - dShift + vShiftX;
                wd = -dZoomMargin - dVSYP + dShift - vShiftY;
                vd = +1.0 + dZoomMargin - dVSYP + dShift + vShiftY;
            }
            if (!bDeform)
            {
                x1 = dXX[i] / dWScale;
                y1 = 1.0 - dYY[i] / dWScale;
            }
            else
            {
                x1 = (dXX[i] + dScale * dUU[i]) / dWScale;
                y1 = 1.0 - (dYY[i] + dScale * dVV[i]) / dWScale;
            }
            // dL widens the window on every side, so markers centred just outside an edge can
            // still be drawn.
            if (x1 + dL < wl | x1 - dL > vl | y1 + dL < wd | y1 - dL > vd)        bret = false;
            return bret;
        }
        /// <summary>
        /// Tests whether element i's four corners, in raw model coordinates, run counterclockwise
        /// with no displacement or scaling applied. Each s value is the cross product of two edge
        /// vectors from one corner. Any negative value returns false, and zero (collinear corners)
        /// still returns true.
        /// </summary>
        public bool bCheckUpSide(int i)
        {
            bool bret = true;
            double x1 = dXX[iINode[1, i]], y1 = dYY[iINode[1, i]];
            double x2 = dXX[iINode[2, i]], y2 = dYY[iINode[2, i]];
            double x3 = dXX[iINode[3, i]], y3 = dYY[iINode[3, i]];
            double x4 = dXX[iINode[4, i]], y4 = dYY[iINode[4, i]];
            // s1 covers triangle 1-2-3, s2 triangle 1-3-4 and s3 triangle 2-4-1. For the unit
            // square (0,0), (1,0), (1,1), (0,1) each value is 1, so the result is true; listing
            // the same corners clockwise makes them negative.
            double s1 = (x2 - x1) * (y3 - y1) - (y2 - y1) * (x3 - x1);
            double s2 = (x3 - x1) * (y4 - y1) - (y3 - y1) * (x4 - x1);
            double s3 = (x4 - x2) * (y1 - y2) - (y4 - y2) * (x1 - x2);
            double s4 = (x3 - x1) * (y4 - y1) - (y3 - y1) * (x4 - x1);
            // Non-short-circuit |, so every product is computed before the result is decided.
            if (s1 < 0 | s2 < 0 | s3 < 0 | s4 < 0) bret = false;
            return bret;
        }
    }
}
