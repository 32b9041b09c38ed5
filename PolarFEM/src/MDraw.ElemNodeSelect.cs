/*
 * Picks model positions and builds element and node selection lists from mouse input on the
 * drawing window. bPositSelect3 turns the stored pointer position into a model point. With Ctrl
 * held it snaps to the nearest visible node, line end or arc point within a fixed pick radius;
 * otherwise it takes the raw or grid-snapped pointer position. ElemSelect and NodeSelect add to or
 * remove from the shared V.iElemSet / V.iNodeSet lists by click, drag box or drawn region,
 * highlight the change and mirror the selection into the frm7 list boxes. All three write
 * V.dWScale before converting coordinates, so other code reading it sees the scale of the last
 * call.
 */
using System;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class MDraw : V
    {
        // Check if a position on window is available for selecting or not.
        public bool bPositSelect3(ref int k, ref int m)
        {
            // Result flag, returned true unless a Ctrl snap finds no entity within the pick
            // radius; any exception returns false instead.
            bool a = true;
            try
            {
                int i;
                // Squared distance of the current candidate; it is overwritten before every
                // comparison.
                double d1 = V.dBig;
                double h1, h2, h3, h4, h5;
                // Grid step in normalized window units, used only by the grid-snap branch.
                double hh = 1.0;

                // Pick-radius scale: it grows with the window width and shrinks with the zoom
                // margin. For dWidth() = 628 and dZoomMargin = 0 it is 1.2.
                double d3 = dWidth() / 628.0 * 1.2 / (1.0 + 2.0 * V.dZoomMargin);

                // k and m stay 0 when nothing is found, and the caller gets back the entity number
                // and the kind of point that won.
                k = 0;
                m = 0;
                // Pointer in the same normalized units that dMtoWX/dMtoWY give; model coordinates
                // are divided by V.dWScale to compare against them.
                h3 = dMtoWX(V.dMPointX3);
                h4 = dMtoWY(V.dMPointY3);
                // Best squared distance so far. It starts at V.dBig so the first candidate always
                // wins.
                h1 = V.dBig;

                

                // The scale depends on V.iPFlag: value 2 divides by V.dZoomP, every other value by
                // V.dZoom. The result is stored in V.dWScale for later readers.
                if (V.iPFlag != 2)
                {
                    V.dWScale = V.dVScale / V.dZoom;
                }
                else
                {
                    V.dWScale = V.dVScale / V.dZoomP;
                }

                // Ctrl held: snap to the nearest entity point. Candidates are tried nodes first,
                // then lines, then arcs. The test is strict less-than, so on equal distances the
                // earlier candidate keeps the pick.
                if (Control.ModifierKeys == Keys.Control)
                {
                    // Nodes are candidates when edges, solids or nodes are displayed.
                    if (V.bDispEdge | V.bDispSolid | V.bDispNode)
                    {

                        for (i = 1; i <= V.iNP; i++)
                        {
                            // Squared distance in normalized units. The model y is flipped as 1.0
                            // - y / dWScale to match the direction of dMtoWY.
                            d1 = (V.dXX[i] / V.dWScale - h3) * (V.dXX[i] / V.dWScale - h3) 
                                + (1.0 - V.dYY[i] / V.dWScale - h4) * (1.0 - V.dYY[i] / V.dWScale - h4);
                            if (d1 < h1) // This is the closest node
                            {
                                k = i;  // Node ID
                                m = 1; // Node Position
                                h1 = d1; // Minimum distance
                            }
                        }
                    }

                    // Both end points of each displayed line are candidates.
                    if (V.bDispLine)
                    {

                        for (i = 1; i <= V.iTLN; i++)
                        {
                            // Line i is skipped when it is flagged in V.bLDele, or when V.iTermCN
                            // equals i while V.bTermCT is false.
                            if (!(V.iTermCN == i & !V.bTermCT) && !V.bLDele[i])
                            {

                                d1 = (V.dLx1[i] / V.dWScale - h3) * (V.dLx1[i] / V.dWScale - h3) 
                                    + (1.0 - V.dLy1[i] / V.dWScale - h4) * (1.0 - V.dLy1[i] / V.dWScale - h4);
                                if (d1 < h1)
                                {
                                    k = i; // Line ID
                                    m = 2; // Start Point
                                    h1 = d1;
                                }
                                d1 = (V.dLx2[i] / V.dWScale - h3) * (V.dLx2[i] / V.dWScale - h3)
                                    + (1.0 - V.dLy2[i] / V.dWScale - h4) * (1.0 - V.dLy2[i] / V.dWScale - h4);
                                if (d1 < h1)
                                {
                                    k = i; // Line ID
                                    m = 3; // End Point
                                    h1 = d1;
                                }
                            }
                        }
                    }

                    // For each arc, the start point, end point and centre are candidates.
                    if (V.bDispArc)
                    {

                        for (i = 1; i <= V.iTCN; i++)
                        {
                            // The mirror rule of the line test: arc i is skipped when flagged in
                            // V.bCDele, or when V.iTermCN equals i while V.bTermCT is true.
                            if (!(V.iTermCN == i & V.bTermCT) && !V.bCDele[i])
                            {

                                // The arc end point is rebuilt from centre, radius and angle;
                                // Math.Cos/Sin take the angle in radians.
                                h2 = V.dCntX[i] + V.dRad[i] * Math.Cos(V.dAng1[i]);
                                h5 = V.dCntY[i] + V.dRad[i] * Math.Sin(V.dAng1[i]);
                                d1 = (h2 / V.dWScale - h3) * (h2 / V.dWScale - h3) 
                                    + (1.0 - h5 / V.dWScale - h4) * (1.0 - h5 / V.dWScale - h4);
                                if (d1 < h1)
                                {
                                    k = i; // Circle ID
                                    m = 4; // Start Point
                                    h1 = d1;
                                }


                                h2 = V.dCntX[i] + V.dRad[i] * Math.Cos(V.dAng2[i]);
                                h5 = V.dCntY[i] + V.dRad[i] * Math.Sin(V.dAng2[i]);
                                d1 = (h2 / V.dWScale - h3) * (h2 / V.dWScale - h3) 
                                    + (1.0 - h5 / V.dWScale - h4) * (1.0 - h5 / V.dWScale - h4);
                                if (d1 < h1)
                                {
                                    k = i; // Circle ID
                                    m = 5; // End point
                                    h1 = d1;
                                }

                                // The centre itself can also be picked, as m = 6.
                                h2 = V.dCntX[i];
                                h5 = V.dCntY[i];
                                d1 = (h2 / V.dWScale - h3) * (h2 / V.dWScale - h3) 
                                    + (1.0 - h5 / V.dWScale - h4) * (1.0 - h5 / V.dWScale - h4);
                                if (d1 < h1)
                                {
                                    k = i; // Circle ID
                                    m = 6; // Center
                                    h1 = d1;
                                }

                            }
                        }

                    }


                    // h1 is squared, so its root is compared with the radius 0.018 / d3. With d3 =
                    // 1.2 the radius is 0.015 normalized units. Anything farther returns false
                    // with k and m still set.
                    if (Math.Pow(h1, 0.5) > (0.018 / d3))
                    {
                        a = false;
                        return a;
                    }

                    // Set coordinates.
                    if (k == 0)
                    {
                        a = false;
                    }
                    else
                    {
                        // The snapped position is written back in model coordinates, taken from
                        // the same array or formula that produced the winning distance.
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
                    // Without Ctrl the position always succeeds: it is the raw pointer converted
                    // to model units, or the pointer rounded to the grid.
                    if (!V.bGridSnap)
                    {
                        // The y value is flipped back with 1.0 - h4 before scaling to model units.
                        V.dPositX = h3 * V.dWScale;
                        V.dPositY = (1.0 - h4) * V.dWScale;
                    }
                    else
                    {
                        // Grid origin offsets, converted to normalized units so that the rounding
                        // happens in the same space as h3 and h4.
                        h1 = V.dGridShiftX / V.dWScale;
                        h2 = V.dGridShiftY / V.dWScale;

                        // A division count below 1 means one grid step per V.dZoom; otherwise the
                        // step is V.dZoom split into V.iGridDiv parts.
                        if (V.iGridDiv < 1)
                        {
                            hh = V.dZoom;
                        }
                        else
                        {
                            hh = V.dZoom / V.iGridDiv;
                        }
                        // Round to the nearest grid line, with halves going away from zero,
                        // because (int) truncates toward zero. With hh = 0.25: 0.6 / 0.25 + 0.5 =
                        // 2.9, which gives 2 and so 0.5; -0.6 / 0.25 - 0.5 = -2.9, which gives -2
                        // and so -0.5.
                        if ((h3 - h1) >= 0)
                        {
                            V.dPositX = hh * (int)((h3 - h1) / hh + 0.5) * V.dWScale + V.dGridShiftX;
                        }
                        else
                        {
                            V.dPositX = hh * (int)((h3 - h1) / hh - 0.5) * V.dWScale + V.dGridShiftX;
                        }
                        // The same rounding for y, measured from the flipped pointer value 1.0 -
                        // h4.
                        if ((1.0 - h4 - h2) >= 0)
                        {
                            V.dPositY = hh * (int)((1.0 - h4 - h2) / hh + 0.5) * V.dWScale + V.dGridShiftY;
                        }
                        else
                        {
                            V.dPositY = hh * (int)((1.0 - h4 - h2) / hh - 0.5) * V.dWScale + V.dGridShiftY;
                        }
                    }
                }

                // The snap result ends up in V.dPositX/V.dPositY; k and m tell which entity was
                // hit.
                return a;
            }
            catch
            {
                // Any exception, such as an index past the end of an array, is reported as no
                // selection.
                return false;
            }
        }
        /// <summary>
        /// Updates the element selection list V.iElemSet (1-based, count V.iNElemSet) from one
        /// mouse release. Left button with Ctrl after a drawn region adds elements whose nodes fall
        /// on red pixels of frm1.selectbmp. A plain left click adds, or with Shift removes, the
        /// element under the pointer. A drag adds or removes elements fully inside the box. The
        /// right button drops the last entry. Afterwards the list box selection is synced and the
        /// picture is restored.
        /// </summary>
        public void ElemSelect(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A count outside 0..V.iNE, such as the -1 left by an earlier right click, makes
                // the call do nothing.
                if (V.iNElemSet < 0 | V.iNElemSet > V.iNE)
                    return;

                bool bSelect = false;
                int i, j;
                int nwhere = 0;
                int jPrev, itmp, jelem;
                int j1, ndmax;
                double xClick, yClick, xClick1, yClick1, xmax, ymax, xmin, ymin;
                // Sized 9 so that 1-based node indices 1..8 fit.
                double[] s1 = new double[9];
                double[] c1 = new double[9];
                double[] jdet = new double[9];
                int[] jElemIndex;
                // Unlike bPositSelect3, this always divides by V.dZoom, whatever V.iPFlag is.
                V.dWScale = V.dVScale / V.dZoom;   // Screen --> World ( scaling from screen to world)
                // First-order elements are handled with 4 nodes and second-order elements with 8,
                // taken from the rows of V.iINode.
                if (!V.bOrder2nd)
                    ndmax = 4;
                else
                    ndmax = 8;

                // The release point in model units, with y flipped back.
                xClick = dMtoWX(e.X) * V.dWScale;
                yClick = (1.0 - dMtoWY(e.Y)) * V.dWScale;

                // The other box corner comes from the stored point V.dMPointX1/V.dMPointY1;
                // together with the release point it spans the drag box.
                xClick1 = dMtoWX(V.dMPointX1) * V.dWScale;
                yClick1 = (1.0 - dMtoWY(V.dMPointY1)) * V.dWScale;


                // The box is normalized so it works whichever direction the drag went.
                xmin = Math.Min(xClick, xClick1);
                xmax = Math.Max(xClick, xClick1);
                ymin = Math.Min(yClick, yClick1);
                ymax = Math.Max(yClick, yClick1);


                if (e.Button == MouseButtons.Left)
                {

                    // With neither edges nor solids shown there is nothing to pick; the region
                    // points are cleared and the plain model image is shown again.
                    if (!V.bDispEdge & !V.bDispSolid)
                    {
                        V.iNReg = 1;
                        V.fRegPoint = new System.Drawing.PointF[1];

                        frm1.pictureBox1.Image = (System.Drawing.Image)frm1.modelbmp;

                        return;
                    }

                    // Region mode needs more than two region points, with Ctrl held and no drag.
                    if (!V.bMouseDrag & Control.ModifierKeys == Keys.Control & V.iNReg > 2)
                    {
                        // Select the unselected elements lying inside the drawn region.
                        model.WaitCursor(true, 0);
                        // Lets the wait cursor show before the long scan.
                        Application.DoEvents();

                        // Maps an element number to its position in V.iElemSet; 0 means not
                        // selected, so the array must be rebuilt after every list change.
                        jElemIndex = new int[V.iNE + 1];
                        for (i = 1; i <= V.iNElemSet; i++)
                            jElemIndex[V.iElemSet[i]] = i; // Element index

                        // New entries go after this index. The redraw below starts here, so it
                        // also repaints the last entry that was already in the list.
                        int iFirst = V.iNElemSet;
                        System.Drawing.Point[] pt;
                        // Pixel positions of the element nodes, 1-based.
                        if (!V.bOrder2nd)
                            pt = new System.Drawing.Point[5];
                        else
                            pt = new System.Drawing.Point[9];

                        int iWidth = frm1.pictureBox1.Width;
                        int iHeight = frm1.pictureBox1.Height;

                        // Elements that are already selected are skipped.
                        for (j = 1; j <= V.iNE; j++)
                        {
                            if (jElemIndex[j] != 0)
                                continue;

                            for (i = 1; i <= ndmax; i++)
                            {
                                // Node model coordinates are turned into picture-box pixels: scale
                                // to normalized units, flip y, then iWtoMX/iWtoMY.
                                pt[i].X = iWtoMX(V.dXX[V.iINode[i, j]] / V.dWScale);
                                pt[i].Y = iWtoMY(1.0 - V.dYY[V.iINode[i, j]] / V.dWScale);
                            }

                            bool bInside = true;
                            // Only the four corner nodes are checked against the picture bounds; a
                            // mid-side node off the bitmap makes GetPixel throw, and the catch
                            // below skips that element.
                            for (i = 1; i <= 4; i++)
                            {
                                if (pt[i].X < 0 | pt[i].X > iWidth - 1 | pt[i].Y < 0 | pt[i].Y > iHeight - 1)
                                    bInside = false;
                            }
                            if (!bInside)
                                continue;

                            try
                            {
                                bool bAllRed = true;
                                for (i = 1; i <= ndmax; i++)
                                {
                                    // Every node must land on a pixel whose red channel is 255 in
                                    // the region bitmap; a single node outside the region rejects
                                    // the element.
                                    if (frm1.selectbmp.GetPixel(pt[i].X, pt[i].Y).R != 255)
                                        bAllRed = false;
                                }

                                if (bAllRed)
                                {
                                    V.iNElemSet++;
                                    V.iElemSet[V.iNElemSet] = j;
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Highlights the newly added elements.
                        for (i = iFirst; i <= V.iNElemSet; i++)
                            DrawElemK(true, V.iElemSet[i]);

                        model.WaitCursor(false, 0);
                    }
                    else if (!V.bMouseDrag)
                    {

                        // Index built for the filter inside the loop below.
                        jElemIndex = new int[V.iNE + 1];
                        for (i = 1; i <= V.iNElemSet; i++)
                            jElemIndex[V.iElemSet[i]] = i; // Element index

                        // Second-order elements have curved-looking outlines, so containment is
                        // tested by painting them. A fresh black bitmap replaces frm1.selectbmp,
                        // and its graphics object gets a transform that maps normalized model
                        // units to pixels.
                        if (V.bOrder2nd)
                        {
                            frm1.selectbmp = new System.Drawing.Bitmap(frm1.pictureBox1.Width, frm1.pictureBox1.Height);
                            frm1.sgrfx = System.Drawing.Graphics.FromImage(frm1.selectbmp);
                            frm1.sgrfx.Clear(System.Drawing.Color.Black);

                            double dHH1 = dWidth();

                            // Width and height use the same factor, so normalized x and y share
                            // one pixel scale.
                            double dww = dHH1 / (1.0 + 2.0 * V.dZoomMargin);
                            double dhh = dHH1 / (1.0 + 2.0 * V.dZoomMargin);

                            frm1.sgrfx.ResetTransform();
                            frm1.sgrfx.ScaleTransform((float)dww, (float)dhh);
                            // The translations apply the zoom margin, V.dShift and the view shift,
                            // so painted polygons line up with the displayed model.
                            frm1.sgrfx.TranslateTransform((float)(V.dZoomMargin + V.dShift), (float)(V.dZoomMargin - V.dShift));
                            frm1.sgrfx.TranslateTransform((float)V.vShiftX, (float)V.vShiftY);

                            System.Drawing.Brush bb = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
                        }

                        bSelect = false;

                        

                        // The first element, in ascending number order, that contains the click is
                        // the one picked.
                        for (j = 1; j <= V.iNE; j++)
                        {
                            if (bCheckElem1(j))
                            {
                                // Without Shift only unselected elements are candidates (to add);
                                // with Shift only selected ones are (to remove).
                                if (jElemIndex[j] == 0 & Control.ModifierKeys != Keys.Shift | (jElemIndex[j] != 0 & Control.ModifierKeys == Keys.Shift))
                                {
                                    if (!V.bOrder2nd)
                                    {
                                        // Corner coordinates in model units for the first-order
                                        // test.
                                        for (i = 1; i <= 4; i++)
                                        {
                                            s1[i] = V.dXX[V.iINode[i, j]];
                                            c1[i] = V.dYY[V.iINode[i, j]];
                                        }

                                        for (i = 1; i <= 4; i++)
                                        {
                                            // The next corner wraps from 4 back to 1, closing the
                                            // quadrilateral.
                                            jPrev = i + 1;
                                            if (jPrev == 5)
                                                jPrev = 1;
                                            // Cross product of the vectors from the click to
                                            // corner i and to the next corner. Its sign tells
                                            // which side of edge i the click lies on.
                                            jdet[i] = (s1[i] - xClick) * (c1[jPrev] - yClick) - (c1[i] - yClick) * (s1[jPrev] - xClick);
                                        }


                                        // The click is inside when all four signs agree, whichever
                                        // way the corners run; zero counts as on the edge. For the
                                        // unit square with the click at (0.5, 0.5), every jdet is
                                        // 0.5, so it is inside. This is exact only for convex
                                        // quadrilaterals.
                                        if (!(jdet[1] >= 0.0 & jdet[2] >= 0.0 & jdet[3] >= 0.0 & jdet[4] >= 0.0 | jdet[1] <= 0.0 & jdet[2] <= 0.0 & jdet[3] <= 0.0 & jdet[4] <= 0.0))
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            nwhere = j;
                                            bSelect = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // Eight outline points, alternating corner and mid-side
                                        // node: po[0] is node 1, po[1] is node 5, po[2] is node 2,
                                        // and so on.
                                        System.Drawing.PointF[] po = new System.Drawing.PointF[8];

                                        for (i = 1; i <= 4; i++)
                                        {
                                            // Normalized coordinates plus V.dVSXM/V.dVSYM; the
                                            // graphics transform turns them into pixels.
                                            po[2 * i - 2].X = (float)(V.dXX[V.iINode[i, j]] / V.dWScale) + (float)V.dVSXM;
                                            po[2 * i - 2].Y = (float)(1.0 - V.dYY[V.iINode[i, j]] / V.dWScale) + (float)V.dVSYM;


                                            po[2 * i - 1].X = (float)(V.dXX[V.iINode[i + 4, j]] / V.dWScale) + (float)V.dVSXM;
                                            po[2 * i - 1].Y = (float)(1.0 - V.dYY[V.iINode[i + 4, j]] / V.dWScale) + (float)V.dVSYM;
                                        }

                                        try
                                        {
                                            System.Drawing.Brush bh = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
                                            // Fills accumulate on the bitmap across candidates. A
                                            // red pixel left by an earlier element would have
                                            // ended the loop at that element unless GetPixel
                                            // threw, so a hit here normally belongs to the current
                                            // element.
                                            frm1.sgrfx.FillPolygon(bh, po);

                                            // Checks whether the pixel under the release point
                                            // turned red.
                                            System.Drawing.Color n = frm1.selectbmp.GetPixel(e.X, e.Y);

                                            if (n.R == 255)
                                            {
                                                nwhere = j;
                                                bSelect = true;
                                                break;
                                            }

                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }


                        // The graphics object is released; the bitmap stays in frm1.selectbmp.
                        if (V.bOrder2nd)
                        {
                            frm1.sgrfx.Dispose();

                        }
                        // Ends the call here, so the list sync and the image restore below do not
                        // run.
                        if (!bSelect)
                            return;  // There is no element for selection.

                        // Add: append, then scan the earlier entries. If the element is already
                        // present the count is decremented, which drops the copy just appended.
                        if (Control.ModifierKeys != Keys.Shift)
                        {

                            DrawElemK(true, nwhere);
                            V.iNElemSet++;
                            V.iElemSet[V.iNElemSet] = nwhere;
                            for (i = 1; i <= V.iNElemSet - 1; i++)
                            {
                                if (V.iElemSet[i] == nwhere)
                                {
                                    V.iNElemSet--;
                                }
                            }
                        }
                        else if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Remove: the first matching entry is deleted by shifting later
                            // entries left, keeping their order. The vacated last slot is zeroed.
                            DrawElemK(false, nwhere);
                            ndmax = V.iNElemSet;
                            for (i = 1; i <= ndmax; i++)
                            {
                                if (V.iElemSet[i] == nwhere)
                                {
                                    itmp = i;
                                    for (j1 = itmp; j1 <= ndmax - 1; j1++)
                                    {
                                        V.iElemSet[j1] = V.iElemSet[j1 + 1];
                                    }

                                    V.iElemSet[ndmax] = 0;
                                    V.iNElemSet--;
                                    break;
                                }
                            }

                            // Without solid display, the remaining selection is repainted with
                            // DrawElemYK after the removal.
                            if (!V.bDispSolid)
                            {
                                for (i = 1; i <= V.iNElemSet; i++)
                                {
                                    DrawElemYK(V.iElemSet[i]);
                                }
                            }
                        }
                    }

                    else if (V.bMouseDrag)
                    {
                        model.WaitCursor(true, 0);
                        Application.DoEvents();

                        // The index is kept up to date inside the loop, so an element is never
                        // added twice in one drag.
                        jElemIndex = new int[V.iNE + 1];
                        for (i = 1; i <= V.iNElemSet; i++)
                            jElemIndex[V.iElemSet[i]] = i;

                        for (j = 1; j <= V.iNE; j++)
                        {
                            jelem = 0;
                            // An element counts as inside only when all ndmax nodes lie in the
                            // box, edges included.
                            for (i = 1; i <= ndmax; i++)
                            {
                                if (V.dXX[V.iINode[i, j]] <= xmax & V.dXX[V.iINode[i, j]] >= xmin
                                    & V.dYY[V.iINode[i, j]] <= ymax & V.dYY[V.iINode[i, j]] >= ymin)
                                    jelem = jelem + 1;
                            }

                            if (jelem == ndmax)
                            {

                                if (Control.ModifierKeys != Keys.Shift)
                                {
                                    // Adding records the new position at once, so later removals
                                    // in the same pass can find it.
                                    if (jElemIndex[j] == 0)
                                    {
                                        DrawElemK(true, j);
                                        V.iNElemSet++;
                                        V.iElemSet[V.iNElemSet] = j;
                                        jElemIndex[j] = V.iNElemSet;
                                    }
                                }
                                else if (Control.ModifierKeys == Keys.Shift && jElemIndex[j] != 0)
                                {
                                    DrawElemK(false, j);
                                    // Removal shifts later entries left and rewrites their
                                    // positions in jElemIndex, so positions stay right for the
                                    // next removal in this pass.
                                    jPrev = V.iNElemSet;
                                    itmp = jElemIndex[j];

                                    if (itmp != 0)
                                    {
                                        for (j1 = itmp; j1 <= jPrev - 1; j1++)
                                        {
                                            V.iElemSet[j1] = V.iElemSet[j1 + 1];
                                            jElemIndex[V.iElemSet[j1]] = j1;
                                        }
                                        V.iElemSet[jPrev] = 0;
                                        V.iNElemSet--;
                                    }
                                }
                            }
                        }

                        // After Shift removals the remaining selection is repainted, unless solids
                        // are displayed.
                        if (Control.ModifierKeys == Keys.Shift & !V.bDispSolid)
                        {
                            for (i = 1; i <= V.iNElemSet; i++)
                            {
                                DrawElemYK(V.iElemSet[i]);
                            }
                        }

                        model.WaitCursor(false, 0);

                    }
                    // Every left-button path ends by clearing the drawn region to a single point,
                    // ready for the next one.
                    V.iNReg = 1;
                    V.fRegPoint = new System.Drawing.PointF[1];


                }
                else if (e.Button == MouseButtons.Right)
                {

                    // Right click drops the most recent selection. With nothing selected the count
                    // goes to -1, which the mode's MFlag handler takes as the end of the mode.
                    if (V.iNElemSet > 0)
                        DrawElemK(false, V.iElemSet[V.iNElemSet]);
                    V.iNElemSet = V.iNElemSet - 1;
                    // With V.bOutline the whole drawing is refreshed; otherwise only the curves
                    // are redrawn and the remaining selection is painted again.
                    if (V.bOutline)
                        RefreshDraw();
                    else
                    {
                        RefreshCurve();

                        if (!V.bDispSolid)
                        {
                            for (i = 1; i <= V.iNElemSet; i++)
                            {
                                DrawElemYK(V.iElemSet[i]);
                            }
                        }

                    }

                    V.iNReg = 1;
                    V.fRegPoint = new System.Drawing.PointF[1];

                }

                // Mirrors V.iElemSet into the selection of frm7.listBox1 for the listed V.iMFlag
                // values.
                if (V.bShowEList)
                {
                    model.WaitCursor(true, 0);
                    try
                    {
                        if (V.iMFlag == 2 | V.iMFlag == 4 | V.iMFlag == 13 | V.iMFlag == 21 | V.iMFlag == 31 | V.iMFlag == 32 | V.iMFlag == 33 | V.iMFlag == 46 | V.iMFlag == 54 | V.iMFlag == 56 | V.iMFlag == 92 | V.iMFlag == 95)
                        {
                            // V.bSelectList1 is raised while the list box is changed here and
                            // lowered afterwards, also on failure.
                            V.bSelectList1 = true;

                            // List mode 5 is left untouched.
                            if (V.iElemList != 5)
                            {
                                frm7.listBox1.BeginUpdate();
                                frm7.listBox1.ClearSelected();
                                jPrev = frm7.listBox1.Items.Count;
                                for (i = 1; i <= V.iNElemSet; i++)
                                {
                                    for (j = 0; j <= jPrev - 1; j++)
                                    {
                                        // Each item's first 8 characters are parsed as the element
                                        // number. A shorter or non-numeric item throws and ends
                                        // the sync through the catch.
                                        itmp = int.Parse(frm7.listBox1.Items[j].ToString().Substring(0, 8));
                                        if (V.iElemSet[i] == itmp)
                                        {


                                            frm7.listBox1.SetSelected(j, true);
                                            break;
                                        }
                                    }
                                }

                                frm7.listBox1.EndUpdate();
                            }
                            V.bSelectList1 = false;
                        }
                    }
                    catch
                    {
                        V.bSelectList1 = false;


                    }
                    model.WaitCursor(false, 0);
                }

                // Puts the model bitmap back into the picture box, replacing whatever overlay was
                // shown.
                frm1.pictureBox1.Image = (System.Drawing.Image)frm1.modelbmp;
            }
            catch
            {
            }
        }
        /// <summary>
        /// The node counterpart of ElemSelect, working on V.iNodeSet and V.iNNodeSet. A plain click
        /// picks the nearest node within the same pick radius as bPositSelect3. Ctrl with a region
        /// tests single pixels of frm1.selectbmp, a drag tests node coordinates against the box,
        /// and the right button drops the last entry. Afterwards frm7.listBox2 is synced and, in
        /// list mode 1, the coordinate text boxes are filled.
        /// </summary>
        public void NodeSelect(System.Windows.Forms.MouseEventArgs e)
        {

            try
            {
                // A count outside 0..V.iNP, such as -1 after a right click on an empty list, makes
                // the call do nothing.
                if (V.iNNodeSet < 0 | V.iNNodeSet > V.iNP)
                    return;

                int i, j;
                int jPrev, itry, jWhere, itmp;
                double xClick, yClick, xClick1, yClick1, xWW, yWW;
                int iW, jW;
                double xmax, ymax, xmin, ymin, dDist2;
                double d1, d2, dSq;

                V.dWScale = V.dVScale / V.dZoom; // Screen --> World ( scaling from screen to world)
                // The same pick-radius scale as in bPositSelect3.
                double d3 = dWidth() / 628.0 * 1.2 / (1.0 + 2.0 * V.dZoomMargin);

                xClick = dMtoWX(e.X) * V.dWScale;
                yClick = (1.0 - dMtoWY(e.Y)) * V.dWScale;

                xClick1 = dMtoWX(V.dMPointX1) * V.dWScale;
                yClick1 = (1.0 - dMtoWY(V.dMPointY1)) * V.dWScale;


                xmin = Math.Min(xClick, xClick1);
                xmax = Math.Max(xClick, xClick1);
                ymin = Math.Min(yClick, yClick1);
                ymax = Math.Max(yClick, yClick1);


                if (e.Button == MouseButtons.Left)
                {

                    // Nodes can be picked only while nodes, edges or solids are shown.
                    if (!V.bDispNode & !V.bDispEdge & !V.bDispSolid)
                    {
                        V.iNReg = 1;
                        V.fRegPoint = new System.Drawing.PointF[1];

                        frm1.pictureBox1.Image = (System.Drawing.Image)frm1.modelbmp;

                        return;
                    }



                    // Region mode: a node is added when its pixel in the region bitmap has red
                    // 255. Nodes outside the picture bounds are skipped.
                    if (!V.bMouseDrag & Control.ModifierKeys == Keys.Control & V.iNReg > 2)
                    {
                        // Select the unselected nodes lying inside the drawn region.
                        model.WaitCursor(true, 0);
                        Application.DoEvents();

                        int[] nNodeIndex;
                        nNodeIndex = new int[V.iNP + 1];
                        for (i = 1; i <= V.iNNodeSet; i++)
                            nNodeIndex[V.iNodeSet[i]] = i;

                        int iWidth = frm1.pictureBox1.Width;
                        int iHeight = frm1.pictureBox1.Height;

                        for (itry = 1; itry <= V.iNP; itry++)
                        {
                            if (nNodeIndex[itry] == 0)
                            {
                                iW = iWtoMX(V.dXX[itry] / V.dWScale);
                                jW = iWtoMY(1.0 - V.dYY[itry] / V.dWScale);
                                if (!(iW < 0 | iW > iWidth - 1) && !(jW < 0 | jW > iHeight - 1))
                                {
                                    try
                                    {
                                        if (frm1.selectbmp.GetPixel(iW, jW).R == 255)
                                        {
                                            V.iNNodeSet++;
                                            V.iNodeSet[V.iNNodeSet] = itry;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }

                        // This repaints the whole node selection, not only the nodes just added.
                        for (i = 1; i <= V.iNNodeSet; i++)
                            DrawNodeK(true, V.iNodeSet[i]);

                        model.WaitCursor(false, 0);
                    }
                    else if (!V.bMouseDrag)
                    {

                        int[] nNodeIndex;

                        nNodeIndex = new int[V.iNP + 1];
                        for (i = 1; i <= V.iNNodeSet; i++)
                            nNodeIndex[V.iNodeSet[i]] = i;

                        // Nearest candidate by squared model distance. Shift limits candidates to
                        // selected nodes and no Shift to unselected ones. jWhere stays 0 when
                        // there is no candidate.
                        dDist2 = V.dBig;
                        jWhere = 0;
                        for (itry = 1; itry <= V.iNP; itry++)
                        {
                            if (nNodeIndex[itry] == 0 & !(Control.ModifierKeys == Keys.Shift) |
                                (!(nNodeIndex[itry] == 0) & Control.ModifierKeys == Keys.Shift))
                            {
                                d1 = V.dXX[itry] - xClick;
                                d2 = V.dYY[itry] - yClick;
                                dSq = d1 * d1 + d2 * d2;
                                if (dDist2 > dSq)
                                {
                                    dDist2 = dSq;
                                    jWhere = itry;
                                }
                            }
                        }

                        // The winner is converted back to normalized units so the pick radius can
                        // be compared with the pointer position.
                        xWW = V.dXX[jWhere] / V.dWScale;
                        yWW = 1.0 - V.dYY[jWhere] / V.dWScale;

                        d1 = xWW - dMtoWX(e.X);
                        d2 = yWW - dMtoWY(e.Y);

                        
                        double d4 = d1 * d1 + d2 * d2;
                        // Squared distance against the squared radius. For example, with d3 = 1.2
                        // a node more than 0.015 normalized units away is ignored. Returning here
                        // also skips the region reset and the list sync below.
                        if (d4 > (0.018 / d3) * (0.018 / d3))
                        {
                            return;
                        }

                        // Add: highlight and append. If the node was already in the list the
                        // append is undone and the call returns at once.
                        if (Control.ModifierKeys != Keys.Shift)
                        {
                            DrawNodeK(true, jWhere);
                            V.iNNodeSet++;
                            V.iNodeSet[V.iNNodeSet] = jWhere;

                            for (i = 1; i <= V.iNNodeSet - 1; i++)
                            {
                                if (V.iNodeSet[i] == jWhere)
                                {
                                    V.iNNodeSet--;
                                    return;
                                }
                            }
                        }
                        else if (Control.ModifierKeys == Keys.Shift)
                        {

                            // Remove: the first matching entry is deleted by shifting later ones
                            // left, and the freed tail slot is zeroed.
                            jPrev = V.iNNodeSet;
                            for (i = 1; i <= jPrev; i++)
                            {
                                if (V.iNodeSet[i] == jWhere)
                                {
                                    DrawNodeK(false, jWhere);

                                    for (j = i; j <= jPrev - 1; j++)
                                    {
                                        V.iNodeSet[j] = V.iNodeSet[j + 1];
                                    }
                                    V.iNodeSet[jPrev] = 0;
                                    V.iNNodeSet--;
                                    break;
                                }
                            }
                        }
                    }

                    else if (V.bMouseDrag)
                    {
                        model.WaitCursor(true, 0);
                        Application.DoEvents();

                        int[] nNodeIndex;
                        nNodeIndex = new int[V.iNP + 1];
                        for (i = 1; i <= V.iNNodeSet; i++)
                            nNodeIndex[V.iNodeSet[i]] = i;

                        for (j = 1; j <= V.iNP; j++)
                        {
                            // The box test includes the edges, in model units.
                            if (V.dXX[j] <= xmax & V.dXX[j] >= xmin & V.dYY[j] <= ymax & V.dYY[j] >= ymin)
                            {
                                if (Control.ModifierKeys != Keys.Shift)
                                {
                                    if (nNodeIndex[j] == 0)
                                    {
                                        DrawNodeK(true, j);
                                        V.iNNodeSet++;
                                        V.iNodeSet[V.iNNodeSet] = j;
                                        // Recording the position at once prevents a second add of
                                        // the same node in this pass.
                                        nNodeIndex[j] = V.iNNodeSet;
                                    }
                                }
                                else if (Control.ModifierKeys == Keys.Shift && nNodeIndex[j] != 0)
                                {
                                    DrawNodeK(false, j);
                                    jPrev = V.iNNodeSet;
                                    itmp = nNodeIndex[j];
                                    // Later entries move left and their positions in nNodeIndex
                                    // are rewritten, so the next removal in the same drag finds
                                    // the right slot.
                                    if (itmp != 0)
                                    {
                                        for (i = itmp; i <= jPrev - 1; i++)
                                        {
                                            V.iNodeSet[i] = V.iNodeSet[i + 1];
                                            nNodeIndex[V.iNodeSet[i]] = i;
                                        }

                                        V.iNodeSet[jPrev] = 0;
                                        V.iNNodeSet--;
                                    }
                                }
                            }
                        }

                        model.WaitCursor(false, 0);

                    }
                    V.iNReg = 1;
                    V.fRegPoint = new System.Drawing.PointF[1];

                }

                else if (e.Button == MouseButtons.Right)
                {
                    if (V.iNNodeSet > 0)
                        DrawNodeK(false, V.iNodeSet[V.iNNodeSet]);
                    // With nothing selected the count goes to -1, which ends the mode.
                    V.iNNodeSet--;
                    // The drawn region is cleared after a right click too.
                    V.iNReg = 1;
                    V.fRegPoint = new System.Drawing.PointF[1];

                }

                if (V.bShowEList)
                {
                    model.WaitCursor(true, 0);
                    try
                    {
                        itmp = 0;
                        // Mirrors V.iNodeSet into the selection of frm7.listBox2 for the listed
                        // V.iMFlag values, except in node list mode 3.
                        if (V.iMFlag == 3 | V.iMFlag == 12 | V.iMFlag == 16 | V.iMFlag == 17 | V.iMFlag == 18 | V.iMFlag == 41 | V.iMFlag == 42 | V.iMFlag == 44 | V.iMFlag == 51 | V.iMFlag == 52 | V.iMFlag == 94)
                        {
                            if (V.iNodeList != 3)
                            {
                                V.bSelectList1 = true;

                                frm7.listBox2.BeginUpdate();

                                frm7.listBox2.ClearSelected();
                                jPrev = frm7.listBox2.Items.Count;
                                for (i = 1; i <= V.iNNodeSet; i++)
                                {
                                    for (j = 0; j <= jPrev - 1; j++)
                                    {
                                        // The first 8 characters of each item are parsed as the
                                        // node number; a parse failure ends the sync through the
                                        // catch, which lowers V.bSelectList1.
                                        itry = int.Parse(frm7.listBox2.Items[j].ToString().Substring(0, 8));
                                        if (V.iNodeSet[i] == itry)
                                        {
                                            frm7.listBox2.SetSelected(j, true);
                                            break;
                                        }
                                    }
                                }

                                frm7.listBox2.EndUpdate();

                                // In list mode 1 the node named by listBox2.Text is shown with its
                                // coordinates in scientific notation with 10 decimals. Text
                                // shorter than 8 characters clears both boxes.
                                if (V.iNodeList == 1)
                                {
                                    if (frm7.listBox2.Text.Length >= 8)
                                    {
                                        itmp = int.Parse(frm7.listBox2.Text.Substring(0, 8));
                                        frm7.textBox1.Text = string.Format("{0:E10}", V.dXX[itmp]);
                                        frm7.textBox2.Text = string.Format("{0:E10}", V.dYY[itmp]);
                                    }
                                    else
                                    {
                                        frm7.textBox1.Text = "";
                                        frm7.textBox2.Text = "";
                                    }
                                }
                                V.bSelectList1 = false;
                            }
                        }
                    }
                    catch
                    {
                        V.bSelectList1 = false;
                    }

                    model.WaitCursor(false, 0);

                }

                // Puts the model bitmap back into the picture box after every handled release.
                frm1.pictureBox1.Image = (System.Drawing.Image)frm1.modelbmp;
            }
            catch
            {
            }
        }
    }
}
