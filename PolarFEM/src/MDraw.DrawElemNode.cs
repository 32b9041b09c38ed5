/*
 * Renders one quadrilateral finite element or one node onto the shared graphics surface
 * frm1.mgrfx. Model coordinates map to view coordinates as x / dWScale + dVSXM and 1 − y / dWScale
 * + dVSYM, which flips the y axis. DrawElemK paints its layers in a fixed order, each gated by its
 * own display flag: fill, centroid markers, sides with a corner tick, node squares, nodal
 * temperature and generation marks, heat-transfer sides and values, then element and node numbers.
 * Both methods first set the shared field dWScale from dVScale / dZoom. They divide fixed marker
 * sizes and line widths by dWidth() to turn them into drawing units. Any exception is caught and
 * dropped, so drawing simply stops part way.
 */
using System.Drawing;

namespace PolarFEM
{
    public partial class MDraw:V
    {
        /// <summary>
        /// Draws element k, a 4-node quad when bOrder2nd is false and an 8-node quad when it is
        /// true. Yellow selects highlight colours for the fill and edges and suppresses the
        /// heat-transfer layers. Node coordinates come from dXX/dYY through the 1-based
        /// connectivity iINode[local, k]. Locals 1–4 are corners and 5–8 are the midside nodes that
        /// follow corners 1–4.
        /// </summary>
        public void DrawElemK(bool Yellow, int k)
        {
            int n1, n2, n3, n4, n5;
            int na=0, nc=0, nd=0;
            double x1, y1, x2, y2, xh, yh;
            double Xp = 0.0, Yp = 0.0;
            double Vp, Vh, Vz;
            // Bound passed to bCheckGrf/bCheckGrf2 with every segment before it is filled or
            // drawn.
            double vWidth = 1000.0;
            double[] cx = new double[9];
            double[] cy = new double[9];
            PointF[] rfc = null;
            Brush MyBrush = null;
            Pen MyPen = null;

            bool bflag=false;

            // Dividing by this width turns fixed sizes such as 3.0 or 5.0 into drawing units, so
            // markers keep their on-screen size as the view changes. For example, with a width of
            // 500, Vz = 5.0 / 500 = 0.01.
            double vw2=dWidth();
            // Pen width shared by every line, rectangle and ellipse drawn for this element.
            float vs1=(float)( dLineSize*0.99/vw2);

            // Model-to-view divisor; a larger zoom gives a smaller divisor and so larger drawn
            // coordinates.
            dWScale = dVScale / dZoom;

            // n4 is the count of nodes to transform and mark, 4 or 8. The side loops below always
            // run over the 4 sides.
            if (!bOrder2nd)
            {
                n4 = 4;
            }
            else
            {
                n4 = 8;
            }

            if (!bOrder2nd)
            {
                rfc = new PointF[4];
            }
            else
            {
                rfc = new PointF[8];
            }

            try
            {
                // Returns at once for element 0, an index beyond iNE, or when neither edges nor
                // fill are shown. Node, temperature and number layers are therefore never drawn
                // for this element unless one of those two flags is on.
                if (k == 0 | k > iNE | !(bDispEdge | bDispSolid))
                {
                    return;
                }

                // Set structure at each element vertex
                if (bDispSolid)
                {
                    // cx/cy are 1-based and sized 9 so indices 1..8 hold view coordinates of every
                    // node; index 0 is unused.
                    for (n1 = 1; n1 <= n4; n1++)
                    {
                        cx[n1] = dXX[iINode[n1, k]] / dWScale + dVSXM;
                        cy[n1] = 1.0 - dYY[iINode[n1, k]] / dWScale + dVSYM;
                    }

                    // First-order element
                    if (!bOrder2nd)
                    {
                        // Each pass takes side n1 → n1+1, with side 4 wrapping back to node 1. It
                        // stores the start point after bCheckGrf2 has had the chance to adjust it
                        // by ref. The polygon vertices are therefore corners 1,2,3,4 in order.
                        for (n1 = 1; n1 <= 4; n1++)
                        {
                            n2 = n1 + 1;
                            if (n2 >= 5)
                            {
                                n2 = 1;
                            }

                            x1 = cx[n1];
                            y1 = cy[n1];
                            x2 = cx[n2];
                            y2 = cy[n2];
                            bCheckGrf2(vWidth, ref x1, ref y1, ref x2, ref y2);
                            rfc[n1 - 1].X = (float)(x1);
                            rfc[n1 - 1].Y = (float)(y1);

                        }
                    }
                    else
                    {
                        // Second-order element
                        for (n1 = 1; n1 <= 4; n1++)
                        {
                            // Each side is split into corner→midside and midside→corner halves,
                            // and each half's start point is stored. The polygon order becomes
                            // 1,5,2,6,3,7,4,8, so rfc[2·(n1−1)] is a corner and the next slot is
                            // that side's midside node.
                            n2 = n1 + 1;
                            n3 = n1 + 4;
                            if (n2 >= 5)
                            {
                                n2 = 1;
                            }

                            x1 = cx[n1];
                            y1 = cy[n1];
                            x2 = cx[n3];
                            y2 = cy[n3];
                            bCheckGrf2(vWidth, ref x1, ref y1, ref x2, ref y2);
                            rfc[2 * (n1 - 1)].X = (float)(x1);
                            rfc[2 * (n1 - 1)].Y = (float)(y1);

                            x1 = cx[n3];
                            y1 = cy[n3];
                            x2 = cx[n2];
                            y2 = cy[n2];
                            bCheckGrf2(vWidth, ref x1, ref y1, ref x2, ref y2);
                            rfc[2 * (n1 - 1) + 1].X = (float)(x1);
                            rfc[2 * (n1 - 1) + 1].Y = (float)(y1);

                        }
                    }

                    // Fill colour: yellow for highlight, otherwise chosen by iColorMatSolid from
                    // one of the three material tables, or the fixed element colour
                    // iVColorElemSolid.
                    if (Yellow)
                    {
                        MyBrush = new SolidBrush(Color.Yellow);
                    }
                    else
                    {
                        if (iColorMatSolid == 1)
                        {
                            // (material − 1) % 6 + 9 cycles material numbers over palette slots
                            // 9..14. Material 1 → 9, material 6 → 14, material 7 → 9 again.
                            MyBrush = new SolidBrush(MSColor[(iMatM[k] - 1) % 6 + 9]);
                        }
                        else if (iColorMatSolid == 2)
                        {
                            MyBrush = new SolidBrush(MSColor[(iMatD[k] - 1) % 6 + 9]);
                        }
                        else if (iColorMatSolid == 3)
                        {
                            MyBrush = new SolidBrush(MSColor[(iMatP[k] - 1) % 6 + 9]);
                        }
                        else
                        {
                            MyBrush = new SolidBrush(MSColor[iVColorElemSolid]);
                        }
                    }

                    // The fill is painted before any marker so that markers and edges land on top
                    // of it.
                    frm1.mgrfx.FillPolygon(MyBrush, rfc);

                    // Draws an X of half-size Vz centred on the element's centroid in the colour
                    // of its iMatM material, when that material layer is on and the element has
                    // one.
                    if (bDispMMat && iNNM != 0 && iMatM[k] != 0)
                    {
                        // 5.0 / vw2 is the half-size of the X in drawing units.
                        Vz = 5.0/ vw2;
                        MyPen = new Pen(MSColor[(iMatM[k] - 1) % 6 + 9], vs1);
                        Xp = 0.0;
                        Yp = 0.0;
                        for (n1=1;n1<=4;n1++)
                        {
                            Xp += dXX[iINode[n1, k]];
                            Yp += dYY[iINode[n1, k]];
                        }
                        // The centroid is the mean of the 4 corners only; midside nodes are left
                        // out even for second-order elements. The y value is flipped the same way
                        // as the node coordinates, and dVSXM/dVSYM are added at draw time.
                        Xp = 0.25 * Xp / dWScale;
                        Yp = 1.0 - 0.25 * Yp / dWScale;

                        // The two strokes run corner to corner, top-left to bottom-right and
                        // bottom-left to top-right, forming the X.
                        frm1.mgrfx.DrawLine(MyPen, (float)(Xp - Vz + dVSXM),(float)( Yp - Vz + dVSYM), (float)(Xp + Vz + dVSXM), (float)(Yp + Vz + dVSYM));
                        frm1.mgrfx.DrawLine(MyPen, (float)(Xp - Vz + dVSXM), (float)(Yp + Vz + dVSYM), (float)(Xp + Vz + dVSXM), (float)(Yp - Vz + dVSYM));
 
                    }
                    // iMatM material number beside the centroid, in the material's palette colour.
                    if (bMMatNum && iNNM != 0 && iMatM[k] != 0)
                    {
                        Vp = 1.1 * dNumSize / vw2;
                        System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);
                        MyBrush = new SolidBrush(MSColor[(iMatM[k] - 1) % 6 + 9]);
                        Xp = 0.0;
                        Yp = 0.0;
                        for (n1=1;n1<=4;n1++)
                        {
                            Xp += dXX[iINode[n1, k]];
                            Yp += dYY[iINode[n1, k]];
                        }
                        Xp = 0.25 * Xp / dWScale;
                        Yp = 1.0 - 0.25 * Yp / dWScale;
                        if (bDispMMat)
                        {
                            // When the X marker is also shown, the text starts 3.8/vw2 to the
                            // right so it clears the X. Otherwise it is shifted half a character
                            // width left, toward the centroid.
                            DrawStringK(iMatM[k].ToString(), VpFont, MyBrush, (float)(Xp + (dNumOffset) * Vp + 3.8 / vw2 + dVSXM), (float)(Yp - 0.5 * Vp + dVSYM));
                        }
                        else
                        {
                            DrawStringK(iMatM[k].ToString(), VpFont, MyBrush, (float)(Xp + (dNumOffset) * Vp - 0.5 * Vp + dVSXM), (float)(Yp - 0.5 * Vp + dVSYM));
                        }
                    }

                    // The iMatD material is marked by a square of side 2·Vz, with Vz = 3.8/vw2,
                    // centred on the centroid.
                    if (bDispTMat && iNNT != 0 && iMatD[k] != 0)
                    {
                        Vz = 3.8 /vw2;
                        MyPen = new Pen(MSColor[(iMatD[k] - 1) % 6 + 9], vs1);
                        Xp = 0.0;
                        Yp = 0.0;
                        for (n1 = 1; n1 <= 4; n1++)
                        {
                            Xp += dXX[iINode[n1, k]];
                            Yp += dYY[iINode[n1, k]];
                        }
                        Xp = 0.25 * Xp / dWScale;
                        Yp = 1.0 - 0.25 * Yp / dWScale;

                        frm1.mgrfx.DrawRectangle(MyPen, (float)(Xp - Vz + dVSXM), (float)(Yp - Vz + dVSYM), (float)(2.0 * Vz), (float)(2.0 * Vz));
                    }
                    // iMatD material number. The same 3.8/vw2 shift as the iMatM label is used
                    // when the square is also shown.
                    if (bTMatNum && iNNT != 0 && iMatD[k] != 0)
                    {
                        Vp = 1.1 * dNumSize / vw2;
                        System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);
                        MyBrush = new SolidBrush(MSColor[(iMatD[k] - 1) % 6 + 9]);
                        Xp = 0.0;
                        Yp = 0.0;
                        for (n1 = 1; n1 <= 4; n1++)
                        {
                            Xp += dXX[iINode[n1, k]];
                            Yp += dYY[iINode[n1, k]];
                        }
                        Xp = 0.25 * Xp / dWScale;
                        Yp = 1.0 - 0.25 * Yp / dWScale;
                        if (bDispTMat)
                        {


                            DrawStringK(iMatD[k].ToString(), VpFont, MyBrush, (float)(Xp + (dNumOffset) * Vp + 3.8 / vw2 + dVSXM), (float)(Yp - 0.5 * Vp + dVSYM));
                        }
                        else
                        {
                            DrawStringK(iMatD[k].ToString(), VpFont, MyBrush, (float)(Xp + (dNumOffset) * Vp - 0.5 * Vp + dVSXM), (float)(Yp - 0.5 * Vp + dVSYM));
                        }
                    }
                    // iMatP material is shown as the letter P at the centroid, in its palette
                    // colour.
                    if (bDispPMat && iNNP != 0 && iMatP[k] != 0)
                    {
                        Vp = 1.1 * dNumSize / vw2;
                        System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);
                        MyBrush = new SolidBrush(MSColor[(iMatP[k] - 1) % 6 + 9]);
                        Xp = 0.0;
                        Yp = 0.0;
                        for (n1 = 1; n1 <= 4; n1++)
                        {
                            Xp += dXX[iINode[n1, k]];
                            Yp += dYY[iINode[n1, k]];
                        }
                        Xp = 0.25 * Xp / dWScale;
                        Yp = 1.0 - 0.25 * Yp / dWScale;
                        DrawStringK("P", VpFont, MyBrush, (float)(Xp + (dNumOffset) * Vp - 0.5 * Vp + dVSXM), (float)(Yp - 0.5 * Vp + dVSYM));
                    }
                    // iMatP number placed a quarter character right of the offset position, beside
                    // the P drawn when bDispPMat is also on.
                    if (bPMatNum && iNNP != 0 && iMatP[k] != 0)
                    {
                        Vp = 1.1 * dNumSize / vw2;
                        System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);
                        MyBrush = new SolidBrush(MSColor[(iMatP[k] - 1) % 6 + 9]);
                        Xp = 0.0;
                        Yp = 0.0;
                        for (n1 = 1; n1 <= 4; n1++)
                        {
                            Xp += dXX[iINode[n1, k]];
                            Yp += dYY[iINode[n1, k]];
                        }
                        Xp = 0.25 * Xp / dWScale;
                        Yp = 1.0 - 0.25 * Yp / dWScale;
                        DrawStringK(iMatP[k].ToString(), VpFont, MyBrush, (float)(Xp + (dNumOffset) * Vp + 0.25 * Vp + dVSXM), (float)(Yp - 0.5 * Vp + dVSYM));
                    }

                    // Circle of radius 5/vw2 at the centroid for elements flagged in bSEGen. Its
                    // colour comes from iCEGen[k], used directly as a palette index.
                    if (bDispEGen)
                    {
                        Vz = 5.0/vw2;
                        if (bSEGen[k] && iNNE != 0)
                        {
                            MyPen = new Pen(MSColor[iCEGen[k]], vs1);

                            Xp = 0.0;
                            Yp = 0.0;
                            for (n1 = 1; n1 <= 4; n1++)
                            {
                                Xp += dXX[iINode[n1, k]];
                                Yp += dYY[iINode[n1, k]];
                            }

                            Xp = 0.25 * Xp / dWScale;
                            Yp = 1.0 - 0.25 * Yp / dWScale;

                            frm1.mgrfx.DrawEllipse(MyPen, (float)(Xp - Vz + dVSXM), (float)(Yp - Vz + dVSYM), (float)(2.0 * Vz), (float)(2.0 * Vz));
                        }
                    }

                    // Labels the element's dEGen value as "Q=…" just right of and below the
                    // centroid. The font is created even when this element has no generation flag.
                    if (bEGenNum)
                    {
                        Vp = 1.1 * dNumSize / vw2;
                        Vh = dNumOffset * Vp;

                        System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);

                        if (bSEGen[k] && iNNE != 0)
                        {
                            MyBrush = new SolidBrush(MSColor[iCEGen[k]]);

                            Xp = 0.0;
                            Yp = 0.0;

                            for (n1 = 1; n1 <= 4; n1++)
                            {
                                Xp += dXX[iINode[n1, k]];
                                Yp += dYY[iINode[n1, k]];
					        }
					        Xp = 0.25 * Xp / dWScale;
					        Yp = 1.0 - 0.25 * Yp / dWScale;

					        // Horizontal offset is dNumOffset·Vp plus 0.3·Vp, vertical offset
					        // 0.3·Vp.
					        DrawStringK("Q=" + dEGen[k].ToString(), VpFont, MyBrush, (float)(Xp + Vh + (0.3 * Vp) + dVSXM), (float)(Yp + (0.3 * Vp) + dVSYM));
                        }
                    }
                }

                // Draw all element edges
                if (bDispEdge)
                {
                    // Edge pen: for a highlight, edges stay in the normal edge colour when the
                    // fill is shown (the yellow fill marks the element) and turn yellow when edges
                    // are drawn alone.
                    if (Yellow)
                    {
                        if (bDispSolid)
                        {
                            MyPen = new Pen(MSColor[iVColorEdge], vs1);
                        }
                        else
                        {
                            MyPen = new Pen(Color.Yellow, vs1);
                        }
                    }
                    else if (bDispEdge)
                    {
                        MyPen = new Pen(MSColor[iVColorEdge], vs1);
                    }
                    else
                    {
                        MyPen = new Pen(cVBackColor, vs1);
                    }
                    
					// View coordinates are recomputed here because the fill block that sets them
					// may have been skipped.
					for (n1 = 1; n1 <= n4; n1++)
                    {
                        cx[n1] = dXX[iINode[n1, k]] / dWScale + dVSXM;
                        cy[n1] = 1.0 - dYY[iINode[n1, k]] / dWScale + dVSYM;
                    }

                    // Each pass draws side n1; for second-order elements it draws both halves
                    // through midside node n1+4.
                    for (n1 = 1; n1 <= 4; n1++)
                    {
                        // In the result view's outline mode interior sides are left off, so the plot shows through.
                        if (iPFlag == 2 && bOutline && !bHeatOutline && V.bInEdge[n1, k]) continue;
                        if (!bOrder2nd)
                        {
                            n2 = n1 + 1;
                            if (n2 >= 5)
                                n2 = 1;

                            x1 = cx[n1];
                            y1 = cy[n1];
                            x2 = cx[n2];
                            y2 = cy[n2];
                            // A true result from bCheckGrf leaves the segment undrawn. The points,
                            // possibly adjusted by ref, are what get drawn otherwise.
                            bflag=bCheckGrf(vWidth, ref x1, ref y1, ref x2, ref y2);
                            if (bflag==false)
                            {
                                frm1.mgrfx.DrawLine(MyPen, (float)x1, (float)y1, (float)x2, (float)y2);
                            }
                        }
                        else
                        {
                            n2 = n1 + 1;
                            n3 = n1 + 4;
                            if (n2 >= 5)
                                n2 = 1;

                            x1 = cx[n1];
                            y1 = cy[n1];
                            x2 = cx[n3];
                            y2 = cy[n3];
                            bflag=bCheckGrf(vWidth, ref x1, ref y1, ref x2, ref y2);
                            if (bflag==false)
                            {
                                frm1.mgrfx.DrawLine(MyPen, (float)x1, (float)y1, (float)x2, (float)y2);
                            }

                            x1 = cx[n3];
                            y1 = cy[n3];
                            x2 = cx[n2];
                            y2 = cy[n2];
                            bflag=bCheckGrf(vWidth, ref x1, ref y1, ref x2, ref y2);
                            if (bflag==false)
                            {
                                frm1.mgrfx.DrawLine(MyPen, (float)x1, (float)y1, (float)x2, (float)y2);
                            }
                        }
                    }
                    //Knit lines
                    if (!bOrder2nd)
                    {
                        // Short tick near node 1. It starts at the midpoint of side 1–2 and ends
                        // halfway between that point and the midpoint of side 4–1. With node 1 at
                        // (0,0), node 2 at (2,0) and node 4 at (0,2), the tick runs from (1,0) to
                        // (0.5,0.5).
                        xh = 0.5 * (dXX[iINode[1, k]] + dXX[iINode[2, k]]);
                        yh = 0.5 * (dYY[iINode[1, k]] + dYY[iINode[2, k]]);

                        // When node 4 repeats node 1, the quad has collapsed to a triangle, so
                        // node 3 stands in for node 4 and the tick still points into the element.
                        if (iINode[4, k] == iINode[1, k])
                        {
                            Xp = 0.5 * (xh + (0.5 * dXX[iINode[3, k]]) + (0.5 * dXX[iINode[1, k]]));
                            Yp = 0.5 * (yh + (0.5 * dYY[iINode[3, k]]) + (0.5 * dYY[iINode[1, k]]));
                        }
                        else
                        {
                            Xp = 0.5 * (xh + (0.5 * dXX[iINode[4, k]]) + (0.5 * dXX[iINode[1, k]]));
                            Yp = 0.5 * (yh + (0.5 * dYY[iINode[4, k]]) + (0.5 * dYY[iINode[1, k]]));
                        }

                        x1 = xh / dWScale + dVSXM;
                        y1 = 1.0 - yh / dWScale + dVSYM;
                        x2 = Xp / dWScale + dVSXM;
                        y2 = 1.0 - Yp / dWScale + dVSYM;
                        bflag=bCheckGrf(vWidth, ref x1, ref y1, ref x2, ref y2);
                        if (bflag==false)
                        {
                            frm1.mgrfx.DrawLine(MyPen, (float)x1, (float)y1, (float)x2, (float)y2);
                        }
                    }
                    else
                    {
                        // Second order uses the quarter points instead. The tick runs from midway
                        // between nodes 1 and 5 to halfway toward the midpoint of nodes 8 and 1,
                        // keeping it inside the corner at node 1.
                        xh = 0.5 * (dXX[iINode[1, k]] + dXX[iINode[5, k]]);
                        yh = 0.5 * (dYY[iINode[1, k]] + dYY[iINode[5, k]]);
                        Xp = 0.5 * (xh + (0.5 * (dXX[iINode[8, k]] + dXX[iINode[1, k]])));
                        Yp = 0.5 * (yh + (0.5 * (dYY[iINode[8, k]] + dYY[iINode[1, k]])));

                        x1 = xh / dWScale + dVSXM;
                        y1 = 1.0 - yh / dWScale + dVSYM;
                        x2 = Xp / dWScale + dVSXM;
                        y2 = 1.0 - Yp / dWScale + dVSYM;
                        bflag=bCheckGrf(vWidth, ref x1, ref y1, ref x2, ref y2);
                        if (bflag==false)
                        {
                            frm1.mgrfx.DrawLine(MyPen, (float)x1, (float)y1, (float)x2, (float)y2);
                        }
                    }
                }
                // Draw nodes
                if (bDispNode)
                {
                    // Node squares are 6/vw2 wide (half-size 3/vw2), centred on each of the n4
                    // nodes.
                    Vz = 3.0 / vw2;
                    Vh = 2.0 * Vz;

                    MyPen = new Pen(MSColor[iVColorNode], vs1);
                    dWScale = dVScale / dZoom;
                    for (n1 = 1; n1 <= n4; n1++)
                    {
                        frm1.mgrfx.DrawRectangle(MyPen, (float)(dXX[iINode[n1, k]] / dWScale - Vz + dVSXM), (float)(1.0 - dYY[iINode[n1, k]] / dWScale - Vz + dVSYM), (float)Vh, (float)Vh);
                    }
                }

                // Temperature-boundary nodes get a circle of radius 5/vw2 in the colour iCNTemp
                // holds for that node.
                if (bDispTemp && iNNV != 0 && bDispSolid)
                {

                    dWScale = dVScale / dZoom;
                    Vz = 5.0 / vw2;
                    Vh = 2.0 * Vz;

                    // Nodes shared by neighbouring elements are drawn again each time one of those
                    // elements is drawn.
                    for (n1 = 1; n1 <= n4; n1++)
                    {
                        n2 = iINode[n1, k];
                        if (bSNTemp[n2])
                        {
                            MyPen = new Pen(MSColor[iCNTemp[n2]], vs1);
                            frm1.mgrfx.DrawEllipse(MyPen, (float)(dXX[n2] / dWScale - Vz + dVSXM), (float)(1.0 - dYY[n2] / dWScale - Vz + dVSYM), (float)Vh, (float)Vh);
                        }
                    }
                }

                // Writes "T=" with the prescribed nodal temperature dNTemp beside each flagged
                // node, offset right by dNumOffset·Vp + 0.5·Vp.
                if (bTempNum && iNNV != 0 && bDispSolid)
                {

                    Vp = 1.1 * dNumSize / vw2;
                    Vh = dNumOffset * Vp;

                    System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);

                    dWScale = dVScale / dZoom;
                    for (n1 = 1; n1 <= n4; n1++)
                    {
                        n2 = iINode[n1, k];
                        if (bSNTemp[n2])
                        {
                            MyBrush = new SolidBrush(MSColor[iCNTemp[n2]]);
                            DrawStringK("T=" + dNTemp[n2].ToString(), VpFont, MyBrush, (float)(dXX[n2] / dWScale + Vh + 0.5 * Vp + dVSXM), (float)(1.0 - dYY[n2] / dWScale + 0.2 * Vp + dVSYM));
                        }
                    }
                }

                // Writes "Q=" with the nodal generation dNGen beside nodes flagged in bSNGen. The
                // placement matches the temperature labels, so both sit at the same spot when a
                // node has both.
                if (bNGenNum && iNNG != 0 && bDispSolid)
                {

                    Vp = 1.1 * dNumSize / vw2;
                    Vh = dNumOffset * Vp;

                    System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);

                    dWScale = dVScale / dZoom;

                    for (n1 = 1; n1 <= n4; n1++)
                    {
                        n2 = iINode[n1, k];
                        if (bSNGen[n2])
                        {
                            MyBrush = new SolidBrush(MSColor[iCNGen[n2]]);
                            DrawStringK("Q=" + dNGen[n2].ToString(), VpFont, MyBrush, (float)(dXX[n2] / dWScale + Vh + 0.5 * Vp + dVSXM), (float)(1.0 - dYY[n2] / dWScale + 0.2 * Vp + dVSYM));
                        }
                    }
                }

                // Nodal generation circle, radius 7/vw2, larger than the temperature circle
                // (5/vw2) so both stay visible on one node.
                if (bDispNGen && iNNG != 0 && bDispSolid)
                {
                    Vz=7.0/vw2;
                    Vh=2.0*Vz;

                    dWScale = dVScale / dZoom;


                    for (n1=1;n1<=n4;n1++)
                    {
                        n2 = iINode[n1, k];
                        if (bSNGen[n2] == true)
                        {
                            MyPen = new Pen(MSColor[iCNGen[n2]], vs1);

                            frm1.mgrfx.DrawEllipse(MyPen, (float)(dXX[n2] / dWScale - Vz + dVSXM), (float)(1.0 - dYY[n2] / dWScale - Vz + dVSYM), (float)(Vh), (float)(Vh));
                        }
                    }
                }

                // Check heat transfer boundary
                if (bDispHT && iNumHT != 0 && !Yellow )
                {
                    dWScale = dVScale / dZoom;
                    // iHeatEdge[side, k] holds, for each of the 4 sides, a record index into
                    // iCoeffN, or 0 for no condition.
                    for (n5 = 1; n5 <= 4; n5++)
                    {
                        n1 = iHeatEdge[n5, k];
                        if (n1 != 0)
                        {
                            MyPen = new Pen(MSColor[iCoeffN[4, n1]], vs1);

                            // In each record, rows 2 and 3 are the local node numbers of the
                            // side's ends, row 5 is the element, and row 4 is the palette colour.
                            na = iINode[iCoeffN[2, n1], iCoeffN[5, n1]];
                            nc = iINode[iCoeffN[3, n1], iCoeffN[5, n1]];
                            x1 = dXX[na] / dWScale + dVSXM;
                            y1 = 1.0 - dYY[na] / dWScale + dVSYM;
                            x2 = dXX[nc] / dWScale + dVSXM;
                            y2 = 1.0 - dYY[nc] / dWScale + dVSYM;

                            // A first-order side is one straight segment between its end nodes.
                            if (!bOrder2nd)
                            {
                                xh = x1;
                                yh = y1;

                                Xp = x2;
                                Yp = y2;

                                bflag = bCheckGrf(vWidth, ref xh, ref yh, ref Xp, ref Yp);
                                if (bflag==false)
                                {
                                    frm1.mgrfx.DrawLine(MyPen, (float)xh, (float)yh, (float)Xp, (float)Yp);
                                }
                            }
                            else
                            {
                                //3rd node for each side
                                if (iCoeffN[2, n1] == 1)
                                {
                                    // The midside node is local node (start local node + 4) of the
                                    // record's element. Side 1 uses node 5, side 4 uses node 8.
                                    nd = iINode[5, iCoeffN[5, n1]];
                                }
                                else if (iCoeffN[2, n1] == 2)
                                {
                                    nd = iINode[6, iCoeffN[5, n1]];
                                }
                                else if (iCoeffN[2, n1] == 3)
                                {
                                    nd = iINode[7, iCoeffN[5, n1]];
                                }
                                else if (iCoeffN[2, n1] == 4)
                                {
                                    nd = iINode[8, iCoeffN[5, n1]];
                                }

                                // When bDeform is set, the midside point is moved by dScale times
                                // its displacement (dUU, dVV). The end points computed above are
                                // not moved.
                                if (!bDeform)
                                {
                                    Vp = dXX[nd] / dWScale + dVSXM;
                                    Vh = 1.0 - dYY[nd] / dWScale + dVSYM;
                                }
                                else
                                {
                                    Vp = (dXX[nd] + dScale * dUU[nd]) / dWScale + dVSXM;
                                    Vh = 1.0 - (dYY[nd] + dScale * dVV[nd]) / dWScale + dVSYM;
                                }

                                xh = x1;
                                yh = y1;

                                Xp = Vp;
                                Yp = Vh;

                                // The side is drawn in two segments, end → midside → end, each
                                // tested separately by bCheckGrf.
                                bflag= bCheckGrf(vWidth, ref xh, ref yh, ref Xp, ref Yp);
                                if (bflag == false)
                                {
                                    frm1.mgrfx.DrawLine(MyPen, (float)xh, (float)yh, (float)Xp, (float)Yp);
                                }


                                xh = Vp;
                                yh = Vh;

                                Xp = x2;
                                Yp = y2;

                                bflag=bCheckGrf(vWidth, ref xh, ref yh, ref Xp, ref Yp);
                                if (bflag == false)
                                {
                                    frm1.mgrfx.DrawLine(MyPen, (float)xh, (float)yh, (float)Xp, (float)Yp);
                                }
                            }
                        }
                    }
                }

                // Display heat transfer info
                if (bHTNum && iNumHT != 0 && !Yellow)
                {
                    Vp = 1.1 * dNumSize / vw2;
                    Vh = dNumOffset * Vp;
                    System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);

                    dWScale = dVScale / dZoom;
                    // Scans every record and keeps those whose element (row 5) is k, rather than
                    // going through iHeatEdge.
                    for (n3 = 1; n3 <= iNumHT; n3++)
                    {
                        if (iCoeffN[5, n3] == k)
                        {
                            MyBrush = new SolidBrush(MSColor[iCoeffN[4, n3]]);

                            na = iINode[iCoeffN[2, n3], iCoeffN[5, n3]];
                            nc = iINode[iCoeffN[3, n3], iCoeffN[5, n3]];
                            // These positions leave out dVSXM/dVSYM, which are added in the
                            // DrawStringK calls.
                            x1 = dXX[na] / dWScale;
                            y1 = 1.0 - dYY[na] / dWScale;
                            x2 = dXX[nc] / dWScale;
                            y2 = 1.0 - dYY[nc] / dWScale;

                            if (!bOrder2nd)
                            {
                                // Row 1 equal to 1 gives two lines, "h=" and "T∞=", one line
                                // height (Vp) apart. Any other value gives one "Q=" line from
                                // dCoeffH[1, n3]. First-order labels sit at the side's midpoint.
                                if (iCoeffN[1, n3] == 1)
                                {
                                    DrawStringK("h=" + dCoeffH[1, n3].ToString(), VpFont, MyBrush, (float)(0.5 * (x1 + x2) + Vh + dVSXM), (float)(0.5 * (y1 + y2) + 0.2 * Vp + dVSYM));

                                    DrawStringK("T∞=" + dCoeffH[2, n3].ToString(), VpFont, MyBrush, (float)(0.5 * (x1 + x2) + Vh + dVSXM), (float)(0.5 * (y1 + y2) + 1.2 * Vp + dVSYM));
                                }
                                else
                                {
                                    DrawStringK("Q=" + dCoeffH[1, n3].ToString(), VpFont, MyBrush, (float)(0.5 * (x1 + x2) + Vh + dVSXM), (float)(0.5 * (y1 + y2) + 0.2 * Vp + dVSYM));
                                }

                            }
                            else
                            {
                                // '3rd node for each side
                                if (iCoeffN[2, n3] == 1)
                                {
                                    // For second-order elements the label is anchored at the
                                    // side's midside node instead of the midpoint. na is reused to
                                    // hold that node.
                                    na = iINode[5, iCoeffN[5, n3]];
                                }
                                else if (iCoeffN[2, n3] == 2)
                                {
                                    na = iINode[6, iCoeffN[5, n3]];
                                }
                                else if (iCoeffN[2, n3] == 3)
                                {
                                    na = iINode[7, iCoeffN[5, n3]];
                                }
                                else if (iCoeffN[2, n3] == 4)
                                {
                                    na = iINode[8, iCoeffN[5, n3]];
                                }

                                if (!bDeform)
                                {
                                    Xp = dXX[na] / dWScale;
                                    Yp = 1.0 - dYY[na] / dWScale;
                                }
                                else
                                {
                                    Xp = (dXX[na] + dScale * dUU[na]) / dWScale;
                                    Yp = 1.0 - (dYY[na] + dScale * dVV[na]) / dWScale;
                                }

                                // Same two-line or one-line choice as above, shifted 0.2·Vp right
                                // and 0.1·Vp down from the midside point.
                                if (iCoeffN[1, n3] == 1)
                                {
                                    DrawStringK("h=" + dCoeffH[1, n3].ToString(), VpFont, MyBrush, (float)(Xp + Vh + 0.2 * Vp + dVSXM), (float)(Yp + 0.1 * Vp + dVSYM));

                                    DrawStringK("T∞=" + dCoeffH[2, n3].ToString(), VpFont, MyBrush, (float)(Xp + Vh + 0.2 * Vp + dVSXM), (float)(Yp + 1.1 * Vp + dVSYM));
                                }
                                else
                                {
                                    DrawStringK("Q=" + dCoeffH[1, n3].ToString(), VpFont, MyBrush, (float)(Xp + Vh + 0.2 * Vp + dVSXM), (float)(Yp + 0.1 * Vp + dVSYM));
                                }
                            }
                        }
                    }
                }

                // Display element info
                if (bElemNum)
                {
                    // Element number at the centroid of the 4 corners, shifted half a character
                    // left so it centres there.
                    Vp = 1.1 * dNumSize / vw2;
                    System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);

                    dWScale = dVScale / dZoom;
                    Xp = 0.0;
                    Yp = 0.0;
                    for (n1 = 1; n1 <= 4; n1++)
                    {
                        Xp = Xp + dXX[iINode[n1, k]];
                        Yp = Yp + dYY[iINode[n1, k]];
				    }
				    Xp = 0.25 * Xp / dWScale;
				    Yp = 1.0 - 0.25 * Yp / dWScale;
                    // The number is drawn in cElemNum when bCheckUpSide(k) returns true, and in
                    // red otherwise.
                    bflag=bCheckUpSide(k);
                    if (bflag==true)
                    {
                        MyBrush = new SolidBrush(cElemNum);
                    }
                    else
                    {
                        MyBrush = new SolidBrush(Color.Red);
                    }

                    DrawStringK(k.ToString(), VpFont, MyBrush, (float)(Xp + (dNumOffset * Vp) - 0.5 * Vp + dVSXM), (float)(Yp - 0.5 * Vp + dVSYM));
                }

                if (bNodeNum)
                {
                    // Global node numbers, each placed dNumOffset·Vp to the right of its node.
                    Vp = 1.1 * dNumSize / vw2;
                    Vh = dNumOffset * Vp;

                    MyBrush = new SolidBrush(cNodeNum);
                    System.Drawing.Font VpFont = new System.Drawing.Font("ＭＳ 明朝", (float)Vp);
                    dWScale = dVScale / dZoom;
                    for (n1 = 1; n1 <= n4; n1++)
                    {
                        // For second-order elements the midside nodes are labelled too, since the
                        // loop runs to n4.
                        DrawStringK(iINode[n1, k].ToString(), VpFont, MyBrush, (float)(dXX[iINode[n1, k]] / dWScale + Vh + dVSXM), (float)(1.0 - dYY[iINode[n1, k]] / dWScale + dVSYM));
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the square marker for global node k, with the same size and line width as the node
        /// squares in DrawElemK.
        /// </summary>
        public void DrawNodeK(bool Yellow, int k)
        {
            // Returns for node 0, an index beyond iNP, or when none of the node, edge or fill
            // layers is on.
            if (k == 0 | k > iNP | !(bDispNode | bDispEdge | bDispSolid))
            {
                return;
            }
            try
            {
                double vWidth2 = dWidth();
			    double Vz=3.0 / vWidth2;
                double Vh = 2.0 * Vz;

                Pen MyPen;
                float vs1 = (float)(dLineSize*0.99 / vWidth2);

                dWScale = dVScale / dZoom;
                // Pen choice: yellow when highlighted, the node colour when nodes are shown.
                // Otherwise the background colour cVBackColor paints over the square.
                if (Yellow)
                {
                    MyPen = new Pen(Color.Yellow, vs1);
                }
                else if (bDispNode)
                {
                    MyPen = new Pen(MSColor[iVColorNode], vs1);
                }
                else
                {
                    MyPen = new Pen(cVBackColor, vs1);
                }
                // The square spans Vh = 6/width, centred on the node's view position.
                frm1.mgrfx.DrawRectangle(MyPen, (float)(dXX[k] / dWScale - Vz + dVSXM), (float)(1.0 - dYY[k] / dWScale - Vz + dVSYM), (float)(Vh), (float)(Vh));
            }
            catch
            {
            }
        }

    }
}
