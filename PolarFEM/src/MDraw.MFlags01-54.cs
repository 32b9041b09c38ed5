/*
 * Builds finite-element mesh pieces and updates selection buttons for the mouse and input modes of
 * a model editor; all shared state is read and written through V and the two forms. MFlag01b takes
 * a typed X/Y pair per call and stores it as the next of four corner points. On the fourth point
 * it appends one quadrilateral element, adding four mid-side nodes when bOrder2nd is set, grows
 * node storage when needed, and draws the element onto the model bitmap. MFlag14 moves a node, and
 * MFlag11 stores a picked point. MFlag15 and MFlag16 hand iMFlag back and forth between 15 and 16.
 * Most other methods map a selection count to a result: a negative count ends the mode through
 * LampOff, ModeReset and iMFlag = 0, zero gives MSColor[10] and a positive count gives
 * MSColor[11].
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Pipes;
using System.Windows.Forms;
using Color = System.Drawing.Color;

namespace PolarFEM
{
    public partial class MDraw : V
    {
        /// <summary>
        /// Each call adds one point, with iNQ counting how many are pending. The fourth call turns
        /// dX0/dY0[1..4] into element iNE+1 with new nodes iNP+1 to iNP+nNodeInc, then draws it.
        /// Corners are used in the order they were entered, so the user must go around the
        /// element's boundary for the fill and edges to form a simple quadrilateral.
        /// </summary>
        public void MFlag01b()
        {
            int j, k;
            int DigOff2 = 0;
            int kOff;
            // This is the number of nodes one new element adds. It is 4 for linear elements and 8
            // for second order (see the change below). It sizes the storage check, the drawing
            // loops and the final iNP increment.
            int nNodeInc = 4;
            double dQ = dWidth();
            // dZoom2 is half the side of a node mark, because dBSize is twice it. Subtracting
            // dZoom2 from both screen coordinates centres each square on its point; for example,
            // dWidth() = 1.5 gives dZoom2 = 2 and a 4-unit square.
            double dZoom2 = 3.0 / dQ;
            double dBSize = 2 * dZoom2;
            // The label font size and the horizontal label offset dNumOff both scale inversely
            // with dWidth(), so numbers keep their size relative to the marks.
            double dNumSize = 1.1 * V.dNumSize / dQ;
            double dNumOff = dNumOffset * dNumSize;
            double dX = 0, dY = 0;
            double DestX, DestY;
            float dLineWidth = (float)(V.dLineSize * 0.99 / dQ);
            Pen penCurveIMark = new Pen(V.MSColor[10], dLineWidth);
            Pen penNodeGrid = new Pen(V.MSColor[iVColorNode], dLineWidth);
            // When node display is off, the node pen takes the background colour. The squares
            // drawn with it further down then paint over the new node positions instead of showing
            // them.
            if (!bDispNode)
                penNodeGrid = new Pen(cVBackColor, dLineWidth);
            Pen penElemGrid = new Pen(V.MSColor[iVColorEdge], dLineWidth);
            Pen penBGrid = new Pen(cVBackColor, dLineWidth);
            Font fondot = new Font("ＭＳ 明朝", (float)dNumSize);
            Brush fBrush;
            Brush fBrushN = new SolidBrush(cNodeNum);
            // dWScale is refreshed from the current zoom before any drawing. Every world-to-screen
            // conversion below uses x / dWScale + dVSXM and 1 - y / dWScale + dVSYM, so screen Y
            // runs opposite to model Y.
            dWScale = dVScale / dZoom;
            if (V.bOrder2nd) nNodeInc = 8;//マウスで指定する追加節点番号

            //x, yの座標値
            {
                // Any parse failure, such as empty or non-numeric text, returns before iNQ is
                // touched. The half-entered point is dropped, and the user can correct the box and
                // call again with the same count.
                try { dX = Double.Parse(frm2.textBox1.Text); }
                catch
                {
                    this.frm1.statusBarPanel4.Text = "数値入力を中止しました.Xの値が正しくありません.有効な実数を入力する必要があります.";
                    this.model.WriteLog();
                    return;
                }
                // Y is parsed only after X succeeds. A bad Y therefore also discards the already
                // parsed X.
                try { dY = Double.Parse(frm2.textBox2.Text); }
                catch
                {
                    this.frm1.statusBarPanel4.Text = "数値入力を中止しました.Yの値が正しくありません.有効な実数を入力する必要があります.";
                    this.model.WriteLog();
                    return;
                }
            }
            //最初の時はリセット
            if (iMFlag != 1)
            {
                // This reset runs only on the first point of the mode. The backup is saved before
                // any point or element is added, and setting iMFlag to 1 keeps later points from
                // repeating the reset and backup.
                this.model.LampOff();
                this.model.DrawReset();
                this.model.ModeReset();
                this.model.BackUPSave("ｶｰｿﾙ指定ﾎﾞﾀﾝｸﾘｯｸ後の要素作成");
                V.iMFlag = 1;
                V.bBoxFlag = false;
                V.bRegFlag = false;
            }

            //4つの座標値を得る準備
            V.bNFlag = true;
            // Points are stored 1-based, so slot 0 of dX0/dY0 is never written here. iNQ goes back
            // to 0 only after the fourth point has been turned into an element.
            V.iNQ++;

            V.dX0[V.iNQ] = dX;
            V.dY0[V.iNQ] = dY;

            // The button stays at MSColor[11] while points are pending and returns to MSColor[10]
            // once the element is made.
            this.frm2.button2.BackColor = V.MSColor[11];//ボタン点灯


            //おまけ マークを付ける
            if (this.frm1.modelbmp != null)
            {
                // Drawing errors while marking are swallowed, so the point stays recorded even
                // when the mark cannot be drawn.
                try
                {
                    // The mark is a dBSize square centred on the entered point, in the same screen
                    // mapping the element uses.
                    this.frm1.mgrfx.DrawRectangle(penCurveIMark, (float)(V.dX0[V.iNQ] / V.dWScale - dZoom2 + V.dVSXM), (float)(1 - V.dY0[V.iNQ] / V.dWScale - dZoom2 + V.dVSYM), (float)(dBSize), (float)(dBSize));
                    this.frm1.pictureBox1.Image = (Image)this.frm1.modelbmp;
                }
                catch
                {
                }
            }
            //マーク(ここまで)

            //4つの座標値が入ったなら……
            if (V.iNQ == 4)
            {
                //メモリを確保し直す
                if (V.iNE > V.iReNE - 1) this.model.RedimNodes(0, V.iReNE + V.iNPEmax, 0, 0, 0, 0, 0);  //要素が足らないので追加する
                // Capacity is checked before the counts grow. The element check just above
                // compares iNE with iReNE before iNE is incremented. Here the nodes grow by
                // iNPEmax when iNP plus this element's nodes could pass iReNP; for example, iReNP
                // = 100, iNP = 97 and nNodeInc = 4 give 97 > 96, so the call asks for 100 +
                // iNPEmax.
                if (V.iNP > (V.iReNP - nNodeInc)) this.model.RedimNodes(V.iReNP + V.iNPEmax, 0, 0, 0, 0, 0, 0);   //節点位置が足らないので追加する
                //要素に関する情報
                V.iNE++;
                // iNE has already been incremented, so these slots belong to the new element. The
                // corners always become brand-new consecutive nodes iNP+1 to iNP+4. No existing
                // node is looked up, so an element entered on top of a neighbour's corners gets
                // its own coincident nodes.
                for (k = 1; k <= 4; k++)
                {
                    V.iINode[k, V.iNE] = V.iNP + k;
                    V.dXX[V.iINode[k, V.iNE]] = V.dX0[k];
                    V.dYY[V.iINode[k, V.iNE]] = V.dY0[k];
                }
                if (V.bOrder2nd)//２次要素なら
                {
                    // Mid-side node k+4 is the midpoint of side k to k+1, and side 4 wraps back to
                    // node 1. Corners (0,0), (2,0), (2,2) and (0,2) give node 5 = (1,0), node 6 =
                    // (2,1), node 7 = (1,2) and node 8 = (0,1).
                    for (k = 1; k <= 4; k++)
                    {
                        j = k + 1;
                        if (j >= 5) j = 1;
                        V.iINode[k + 4, V.iNE] = V.iNP + k + 4;
                        V.dXX[V.iNP + k + 4] = 0.5 * (V.dXX[V.iINode[k, V.iNE]] + V.dXX[V.iINode[j, V.iNE]]);
                        V.dYY[V.iNP + k + 4] = 0.5 * (V.dYY[V.iINode[k, V.iNE]] + V.dYY[V.iINode[j, V.iNE]]);
                    }
                }
                // iNP is advanced only after every new coordinate is written, because the loops
                // above index new nodes from the old iNP.
                V.iNP = V.iNP + nNodeInc; //節点の総数
                {
                    // Any drawing exception skips the rest of the drawing but not the bookkeeping
                    // after the catch. The element lists, counters, flags and labels are still
                    // updated.
                    try
                    {
                        // This draws in the background pen set above, so it covers the new nodes
                        // only when node display is off.
                        if (!V.bDispNode && this.frm1.modelbmp != null)
                        {
                            for (k = 1; k <= nNodeInc; k++)
                            {
                                this.frm1.mgrfx.DrawRectangle(penNodeGrid, (float)(V.dXX[V.iINode[k, V.iNE]] / dWScale - dZoom2 + dVSXM), (float)(1 - V.dYY[V.iINode[k, V.iNE]] / dWScale - dZoom2 + dVSYM), (float)(dBSize), (float)(dBSize));
                            }
                        }
                        //e)Modelの「カラー塗り表示」有なら…
                        if (V.bDispSolid & V.iNE != 0)
                        {
                            // g and h hold screen coordinates of the new element's nodes at
                            // indices 1 to nNodeInc. A size of 9 fits 1-based indexing for up to 8
                            // nodes.
                            double[] g = new double[9];
                            double[] h = new double[9];
                            // d2 is only passed through as the first argument of bCheckGrf.
                            double d2 = 1000;
                            double DXM, DYM, d3, d4;
                            // The polygon has one vertex per node. For second order the vertices
                            // alternate corner and mid-side node: 1, 5, 2, 6, 3, 7, 4, 8.
                            PointF[] p = new PointF[nNodeInc];
                            SolidBrush sBrush = new SolidBrush(V.MSColor[V.iVColorElemSolid]);
                            if (this.frm1.modelbmp != null)
                            {
                                for (k = 1; k <= nNodeInc; k++)
                                {
                                    g[k] = V.dXX[V.iINode[k, V.iNE]] / dWScale + dVSXM;
                                    h[k] = 1 - V.dYY[V.iINode[k, V.iNE]] / dWScale + dVSYM;
                                }
                                if (!V.bOrder2nd)
                                {
                                    // Each vertex is the start point of side k as bCheckGrf leaves
                                    // it in the ref arguments. The adjusted end point in d3/d4 is
                                    // not used for the fill, and the fill does not depend on
                                    // bCheckGrf's return value.
                                    for (k = 1; k <= 4; k++)
                                    {
                                        DigOff2 = k + 1;
                                        if (DigOff2 >= 5) DigOff2 = 1;
                                        DXM = g[k]; DYM = h[k]; d3 = g[DigOff2]; d4 = h[DigOff2];
                                        bCheckGrf(d2, ref DXM, ref DYM, ref d3, ref d4);
                                        p[k - 1].X = (float)DXM;
                                        p[k - 1].Y = (float)DYM;
                                    }
                                }
                                else
                                {
                                    // Each side contributes two vertices, corner k and then mid
                                    // node k+4. Both points are passed through bCheckGrf with the
                                    // next node on the boundary as their partner.
                                    for (k = 1; k <= 4; k++)
                                    {
                                        DigOff2 = k + 1;
                                        kOff = k + 4;
                                        if (DigOff2 >= 5) DigOff2 = 1;
                                        DXM = g[k]; DYM = h[k]; d3 = g[kOff]; d4 = h[kOff];
                                        bCheckGrf(d2, ref DXM, ref DYM, ref d3, ref d4);
                                        p[2 * (k - 1)].X = (float)DXM;
                                        p[2 * (k - 1)].Y = (float)DYM;
                                        DXM = g[kOff]; DYM = h[kOff]; d3 = g[DigOff2]; d4 = h[DigOff2];
                                        bCheckGrf(d2, ref DXM, ref DYM, ref d3, ref d4);
                                        p[2 * (k - 1) + 1].X = (float)DXM;
                                        p[2 * (k - 1) + 1].Y = (float)DYM;
                                    }
                                }
                                this.frm1.mgrfx.FillPolygon(sBrush, p);
                            }
                            p = new PointF[0];
                        }
                        //h)要素同士繋がり(gr)
                        if (V.bDispEdge)
                        {
                            // Edges are drawn side by side, and each segment appears only when
                            // bCheckGrf returns false. The segment uses the endpoints as bCheckGrf
                            // leaves them.
                            double x1, y1, d3, d4, zx, zy;
                            double d2 = 1000;
                            double[] g2 = new double[9];
                            double[] h2 = new double[9];
                            if (this.frm1.modelbmp != null)
                            {
                                for (k = 1; k <= nNodeInc; k++)
                                {
                                    g2[k] = V.dXX[V.iINode[k, V.iNE]] / dWScale + dVSXM;//XX[]=取り込まれた節点群座標配列(ModelでDrawNode)，dWScale=基本的な拡大係数，dVScale=表示サイズ
                                    h2[k] = 1 - V.dYY[V.iINode[k, V.iNE]] / dWScale + dVSYM;
                                }
                                if (!V.bOrder2nd)
                                {
                                    for (k = 1; k <= 4; k++)
                                    {
                                        DigOff2 = k + 1;
                                        if (DigOff2 >= 5) DigOff2 = 1;
                                        x1 = g2[k];
                                        y1 = h2[k];
                                        d3 = g2[DigOff2];
                                        d4 = h2[DigOff2];
                                        if (!bCheckGrf(d2, ref x1, ref y1, ref d3, ref d4))
                                            this.frm1.mgrfx.DrawLine(penElemGrid, (float)x1, (float)y1, (float)d3, (float)d4);
                                    }
                                }
                                else
                                {
                                    // On second-order elements each side is drawn as two segments,
                                    // corner k to mid node k+4 and then mid node k+4 to the next
                                    // corner.
                                    for (k = 1; k <= 4; k++)
                                    {
                                        DigOff2 = k + 1;
                                        kOff = k + 4;
                                        if (DigOff2 >= 5) DigOff2 = 1;
                                        x1 = g2[k];
                                        y1 = h2[k];
                                        d3 = g2[kOff];
                                        d4 = h2[kOff];
                                        if (!bCheckGrf(d2, ref x1, ref y1, ref d3, ref d4))
                                            this.frm1.mgrfx.DrawLine(penElemGrid, (float)x1, (float)y1, (float)d3, (float)d4);

                                        x1 = g2[kOff];
                                        y1 = h2[kOff];
                                        d3 = g2[DigOff2];
                                        d4 = h2[DigOff2];
                                        if (!bCheckGrf(d2, ref x1, ref y1, ref d3, ref d4))
                                            this.frm1.mgrfx.DrawLine(penElemGrid, (float)x1, (float)y1, (float)d3, (float)d4);
                                    }
                                }
                                if (!V.bOrder2nd)
                                {
                                    // This short extra line starts at the midpoint of side 1-2 and
                                    // ends halfway between that point and the midpoint of side
                                    // 4-1. For corners (0,0), (2,0), (2,2) and (0,2) it runs from
                                    // (1,0) to (0.5,0.5) in model coordinates. The points are
                                    // computed in model units and converted to screen units only
                                    // afterwards.
                                    x1 = 0.5 * (V.dXX[V.iINode[1, V.iNE]] + V.dXX[V.iINode[2, V.iNE]]);
                                    y1 = 0.5 * (V.dYY[V.iINode[1, V.iNE]] + V.dYY[V.iINode[2, V.iNE]]);
                                    zx = 0.5 * (x1 + 0.5 * V.dXX[V.iINode[4, V.iNE]] + 0.5 * V.dXX[V.iINode[1, V.iNE]]);
                                    zy = 0.5 * (y1 + 0.5 * V.dYY[V.iINode[4, V.iNE]] + 0.5 * V.dYY[V.iINode[1, V.iNE]]);
                                    x1 = x1 / dWScale + dVSXM; y1 = 1 - y1 / dWScale + dVSYM;
                                    d3 = zx / dWScale + dVSXM; d4 = 1 - zy / dWScale + dVSYM;
                                    if (!bCheckGrf(d2, ref x1, ref y1, ref d3, ref d4)) this.frm1.mgrfx.DrawLine(penElemGrid, (float)x1, (float)y1, (float)d3, (float)d4);
                                }
                                else
                                {
                                    // This is the same construction using the quarter points next
                                    // to node 1: the midpoint of nodes 1 and 5, and of nodes 8 and
                                    // 1. For the square above it runs from (0.5,0) to (0.25,0.25).
                                    x1 = 0.5 * (V.dXX[V.iINode[1, V.iNE]] + V.dXX[V.iINode[5, V.iNE]]);
                                    y1 = 0.5 * (V.dYY[V.iINode[1, V.iNE]] + V.dYY[V.iINode[5, V.iNE]]);
                                    zx = 0.5 * (x1 + 0.5 * (V.dXX[V.iINode[8, V.iNE]] + V.dXX[V.iINode[1, V.iNE]]));
                                    zy = 0.5 * (y1 + 0.5 * (V.dYY[V.iINode[8, V.iNE]] + V.dYY[V.iINode[1, V.iNE]]));
                                    x1 = x1 / dWScale + dVSXM; y1 = 1 - y1 / dWScale + dVSYM;
                                    d3 = zx / dWScale + dVSXM; d4 = 1 - zy / dWScale + dVSYM;
                                    if (!bCheckGrf(d2, ref x1, ref y1, ref d3, ref d4)) this.frm1.mgrfx.DrawLine(penElemGrid, (float)x1, (float)y1, (float)d3, (float)d4);
                                }
                            }
                        }
                        //e)節点位置の表示(gr)
                        if (V.bDispNode && this.frm1.modelbmp != null)
                        {
                            // Node squares are drawn after the fill and the edges, so they sit on
                            // top of both.
                            for (k = 1; k <= nNodeInc; k++)
                            {
                                this.frm1.mgrfx.DrawRectangle(penNodeGrid, (float)(V.dXX[V.iINode[k, V.iNE]] / dWScale - dZoom2 + dVSXM), (float)(1 - V.dYY[V.iINode[k, V.iNE]] / dWScale - dZoom2 + dVSYM), (float)(dBSize), (float)(dBSize));
                            }
                        }
                        //e)要素の番号の表示
                        if (V.bElemNum & V.iNE != 0 && this.frm1.modelbmp != null)
                        {
                            try
                            {
                                //裏表でないならブラシ色を変える
                                if (bCheckUpSide(V.iNE))
                                {
                                    // The element number is drawn in cElemNum when bCheckUpSide
                                    // accepts the new element, and in red when it does not.
                                    fBrush = new SolidBrush(cElemNum);
                                }
                                else
                                {
                                    fBrush = new SolidBrush(Color.Red);
                                }
                                DestX = 0;
                                DestY = 0;
                                //要素の重心位置を求める
                                for (k = 1; k <= 4; k++)
                                {
                                    // The label anchor is the plain average of the four corner
                                    // nodes; second-order mid-side nodes are left out. For the
                                    // square above the anchor is (1,1) before conversion to screen
                                    // units.
                                    DestX = DestX + V.dXX[V.iINode[k, V.iNE]];
                                    DestY = DestY + V.dYY[V.iINode[k, V.iNE]];
                                }
                                DestX = 0.25 * DestX / dWScale;
                                DestY = 1 - 0.25 * DestY / dWScale;

                                // The text is shifted left and up by half the font size, and right
                                // by dNumOff, to sit near the anchor. Errors in this block are
                                // swallowed separately, so node numbers can still be drawn after a
                                // failed element label.
                                this.frm1.mgrfx.DrawString(Convert.ToString(V.iNE), fondot, fBrush, (float)(DestX + dNumOff - 0.5 * dNumSize + dVSXM), (float)(DestY - 0.5 * dNumSize + dVSYM));
                            }
                            catch
                            {
                            }
                        }
                        //e)節点の番号の表示
                        if (V.bNodeNum & V.iNP != 0 && this.frm1.modelbmp != null)
                        {
                            for (k = 1; k <= nNodeInc; k++)
                            {
                                // Node numbers use the new element's node indices and sit dNumOff
                                // to the right of each node's screen position, with no vertical
                                // offset.
                                this.frm1.mgrfx.DrawString(Convert.ToString(V.iINode[k, V.iNE]), fondot, fBrushN, (float)(V.dXX[V.iINode[k, V.iNE]] / dWScale + dNumOff + dVSXM), (float)(1f - V.dYY[V.iINode[k, V.iNE]] / dWScale + dVSYM));
                            }
                        }
                    }
                    catch
                    {
                    }
                    //e)更新リストを更新する． 
                    if (V.bShowEList)
                    {
                        // The element and node lists are rebuilt only when bShowEList is set.
                        this.model.EList();
                        this.model.NList();
                    }
                    //ｶｰｿﾙﾘｾｯﾄ
                    V.iNQ = 0;

                    // With iNQ back at 0, the next point starts a new element. iMFlag stays 1, so
                    // that point will not trigger the reset and backup again.
                    V.bNFlag = false;
                    V.bAFlag = false;

                    V.bDirtFlag = true;//ﾀｲﾄﾙ表示に変更があることをしかと　記録する

                    // These labels show the new totals, for example 12 and 48 after a linear
                    // element was added to 11 elements and 44 nodes.
                    this.frm2.label8.Text = Convert.ToString(V.iNE);
                    this.frm2.label9.Text = Convert.ToString(V.iNP);
                    this.frm2.button2.BackColor = V.MSColor[10];
                    this.frm1.statusBarPanel4.Text = "1個の要素を新たに作成しました";
                    this.model.WriteLog();
                }
            }
        }
        /// <summary>
        /// A negative iNElemSet ends the mode and leaves button4's colour unchanged. Zero sets
        /// button4 to MSColor[10], and any positive count sets it to MSColor[11].
        /// </summary>
        public void MFlag02(MouseEventArgs e)
        {
            if (V.iNElemSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNElemSet == 0)
            {
                this.frm2.button4.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                this.frm2.button4.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This follows the same pattern as MFlag02, driven by iNNodeSet and button6.
        /// </summary>
        public void MFlag03(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button6.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button6.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This follows the same pattern on iNElemSet and button9. On exit it also returns button9
        /// to SystemColors.Control.
        /// </summary>
        public void MFlag04(MouseEventArgs e)
        {
            if (V.iNElemSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0; this.frm2.button9.BackColor = SystemColors.Control;
            }
            else if (V.iNElemSet == 0)
            {
                this.frm2.button9.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                this.frm2.button9.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// Up to four selected curves are shown in label29 to label32. Each label reads "L" or,
        /// when bCurveSet[i] is true, "A", followed by iCurveSet[i]; for example, iCurveSet[1] = 7
        /// with bCurveSet[1] false shows "L7". Labels past the current count are cleared. Counts
        /// above 4 still show only the first four, and counts of 3 or more leave button84
        /// unchanged.
        /// </summary>
        public void MFlag05(MouseEventArgs e, bool Select)
        {
            string temp = "L";
            string temp2 = "A";
            string mode = "0";
            if (V.iNCurveSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNCurveSet == 0)
            {
                this.frm2.button84.BackColor = V.MSColor[10];
                this.frm2.label29.Text = "";
                this.frm2.label30.Text = "";
                this.frm2.label31.Text = "";
                this.frm2.label32.Text = "";
            }
            else if (V.iNCurveSet == 1)
            {
                this.frm2.button84.BackColor = V.MSColor[11];
                if (!V.bCurveSet[1])
                {
                    // The "{0:D}" format writes the integer as plain decimal digits, with a minus
                    // sign for negative values.
                    mode = temp + string.Format("{0:D}", V.iCurveSet[1]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[1]);
                }
                this.frm2.label29.Text = mode;
                this.frm2.label30.Text = "";
                this.frm2.label31.Text = "";
                this.frm2.label32.Text = "";
            }
            else if (V.iNCurveSet == 2)
            {
                this.frm2.button84.BackColor = V.MSColor[11];
                if (!V.bCurveSet[1])
                {
                    mode = temp + string.Format("{0:D}", V.iCurveSet[1]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[1]);
                }
                this.frm2.label29.Text = mode;
                if (!V.bCurveSet[2])
                {
                    mode = temp + string.Format("{0:D}", V.iCurveSet[2]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[2]);
                }
                this.frm2.label30.Text = mode;
                this.frm2.label31.Text = "";
                this.frm2.label32.Text = "";
            }
            else if (V.iNCurveSet == 3)
            {

                if (!V.bCurveSet[1])
                {
                    mode = temp + string.Format("{0:D}", V.iCurveSet[1]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[1]);
                }
                this.frm2.label29.Text = mode;
                if (!V.bCurveSet[2])
                {
                    mode = temp + string.Format("{0:D}", V.iCurveSet[2]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[2]);
                }
                this.frm2.label30.Text = mode;
                if (!V.bCurveSet[3])
                {
                    mode = temp + string.Format("{0:D}", V.iCurveSet[3]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[3]);
                }
                this.frm2.label31.Text = mode;
                this.frm2.label32.Text = "";

            }
            else if (V.iNCurveSet >= 4)
            {
                if (!V.bCurveSet[1])
                {
                    mode = temp + string.Format("{0:D}", V.iCurveSet[1]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[1]);
                }
                this.frm2.label29.Text = mode;
                if (!V.bCurveSet[2])
                {
                    mode = temp + string.Format("{0:D}", V.iCurveSet[2]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[2]);
                }
                this.frm2.label30.Text = mode;
                if (!V.bCurveSet[3])
                {
                    mode = temp + string.Format("{0:D}", V.iCurveSet[3]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[3]);
                }
                this.frm2.label31.Text = mode;
                if (!V.bCurveSet[4])
                {
                    mode = temp + string.Format("{0:D}", V.iCurveSet[4]);
                }
                else
                {
                    mode = temp2 + string.Format("{0:D}", V.iCurveSet[4]);
                }
                this.frm2.label32.Text = mode;
            }

        }
        /// <summary>
        /// A left click while Select is true does three things. It shows dPositX/dPositY, calls
        /// DrawPointK with iPointMode 0, and then copies the position into dPositX0[1] and calls
        /// DrawPointK again with mode 1. A left click without Select does nothing. A right click
        /// restores the bitmap to the picture box and ends the mode.
        /// </summary>
        public void MFlag11(MouseEventArgs e, bool Select)
        {
            //左ｸﾘｯｸ(転位点の決定＆パスの追加)  
            if (e.Button == MouseButtons.Left)
            {
                if (Select)
                {
                    // The "E10" format gives scientific notation with ten decimals. For example,
                    // 12.5 becomes "1.2500000000E+001", which keeps enough digits to reproduce the
                    // picked position.
                    this.frm2.textBox47.Text = string.Format("{0:E10}", V.dPositX);
                    this.frm2.textBox48.Text = string.Format("{0:E10}", V.dPositY);

                    V.iPointMode = 0;
                    DrawPointK();
                    this.frm1.pictureBox1.Image = (Image)this.frm1.modelbmp;

                    // dPositX0[1] is updated between the two DrawPointK calls. The mode-0 draw
                    // therefore sees the previous stored point and the mode-1 draw sees the new
                    // one.
                    V.dPositX0[1] = V.dPositX;
                    V.dPositY0[1] = V.dPositY;

                    V.iPointMode = 1;
                    DrawPointK();
                    this.frm1.pictureBox1.Image = (Image)this.frm1.modelbmp;
                    this.frm2.button11.BackColor = V.MSColor[10];
                    return;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                try
                {
                    this.frm1.pictureBox1.Image = this.frm1.modelbmp;
                }
                catch
                {
                }
                this.model.LampOff();
                this.model.ModeReset();

                V.iMFlag = 0;
            }
        }
        public void MFlag12(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button13.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button13.BackColor = V.MSColor[11];
            }
        }
        public void MFlag13(MouseEventArgs e)
        {
            if (V.iNElemSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNElemSet == 0)
            {
                this.frm2.button15.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                this.frm2.button15.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// Every left click calls DrawNodeK for iModNode. The node's coordinates change only when
        /// both bModFlag0 and bModFlag1 are set at that moment. Both flags are cleared at the end
        /// of each call, so each move needs them set again before the next click.
        /// </summary>
        public void MFlag14(MouseEventArgs e)
        {
            //左ｸﾘｯｸ(節点の移動)
            //押された
            if (e.Button == MouseButtons.Left)
            {
                //表示が何もないなら
                if (!V.bDispEdge & !V.bDispSolid & !V.bDispNode)
                {
                    // This early return happens before the flags are cleared at the end of the
                    // method, so bModFlag0 and bModFlag1 keep their values.
                    return;
                }
                //押された位置を決定し，サイズ変更中の節点の位置を更新
                DrawNodeK(false, V.iModNode);
                if (this.frm1.modelbmp != null)
                {
                    this.frm1.pictureBox1.Image = (Image)this.frm1.modelbmp;
                }
                //すでに押されたかどうかマウス左ボタンをもう一度押して判定する
                if (V.bModFlag0 & V.bModFlag1)
                {
                    // The scale is refreshed before the node is written and the whole model is
                    // redrawn, so RefreshDraw maps coordinates with the current zoom.
                    dWScale = dVScale / dZoom;
                    V.dXX[V.iModNode] = V.dModXN;
                    V.dYY[V.iModNode] = V.dModYN;
                    this.RefreshDraw();
                    if (V.bShowEList)
                    {
                        this.model.EList();
                        this.model.NList();
                    }
                    V.bAFlag = false;
                    V.bDirtFlag = true;
                    // The status text casts the new coordinates to float, so the message shows
                    // fewer digits than are stored in dXX/dYY.
                    this.frm1.statusBarPanel4.Text = "節点を(" + ((float)V.dModXN).ToString() + "," + ((float)V.dModYN).ToString() + ")に移動しました．";
                    this.model.WriteLog();
                }
                this.frm2.button83.BackColor = V.MSColor[10];
            }
            //右ｸﾘｯｸ(終断)
            if (e.Button == MouseButtons.Right)
            {
                // A right click ends the mode and redraws, and the flags are cleared below as for
                // a left click.
                this.model.LampOff();
                this.model.ModeReset();
                V.iMFlag = 0;
                this.RefreshDraw();
            }
            V.bModFlag0 = false;
            V.bModFlag1 = false;
        }
        /// <summary>
        /// A negative curve count fully resets and clears label150, and zero only refreshes the
        /// buttons. Once at least one curve is picked, label150 shows the first curve as L or A
        /// plus its number. The box and region flags are then set, and iMFlag moves to 16 for node
        /// picking.
        /// </summary>
        public void MFlag15(MouseEventArgs e, bool Select)
        {
            if (V.iNCurveSet <= -1)
            {
                this.model.LampOff();
                this.model.DrawReset();
                this.model.ModeReset();
                V.iMFlag = 0;
                this.frm2.label150.Text = "";
            }
            else if (V.iNCurveSet == 0)
            {
                this.frm2.button16.BackColor = V.MSColor[10];
                this.frm2.label150.Text = "";
                // button17 reflects nodes already picked even before a curve is chosen. It stays
                // at SystemColors.Control when there are none.
                if (V.iNNodeSet == 0)
                {
                    this.frm2.button17.BackColor = SystemColors.Control;
                }
                else
                {
                    this.frm2.button17.BackColor = V.MSColor[11];
                }
            }
            else if (V.iNCurveSet >= 1)
            {
                this.frm2.button16.BackColor = V.MSColor[11];
                if (!V.bCurveSet[1])
                {
                    this.frm2.label150.Text = "L" + V.iCurveSet[1].ToString();
                }
                else
                {
                    this.frm2.label150.Text = "A" + V.iCurveSet[1].ToString();
                }
                if (V.iNNodeSet == 0)
                {
                    this.frm2.button17.BackColor = V.MSColor[10];
                }
                else
                {
                    this.frm2.button17.BackColor = V.MSColor[11];
                }
                // Both flags are set together here and cleared together in MFlag16, which keeps
                // them in step.
                V.bBoxFlag = true;
                V.bRegFlag = true;
                V.iMFlag = 16;
            }
        }
        /// <summary>
        /// A negative node count steps back. With a curve still picked, it returns to mode 15,
        /// clears the curve display and switches off the box and region flags. With no curve, it
        /// ends the mode. Otherwise only button17 follows the node count.
        /// </summary>
        public void MFlag16(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                if (V.iNCurveSet > 0)
                {
                    this.model.LampOff();
                    this.model.DrawReset();
                    this.model.ModeReset();
                    V.iMFlag = 15;
                    this.frm2.button16.BackColor = V.MSColor[10];
                    this.frm2.label150.Text = "";
                    V.bBoxFlag = false;
                    V.bRegFlag = false;
                }
                else
                {
                    this.model.LampOff();
                    this.model.DrawReset();
                    this.model.ModeReset();
                    V.iMFlag = 0;
                    this.frm2.label150.Text = "";
                }
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button17.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button17.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This follows the same node-count pattern, with button21.
        /// </summary>
        public void MFlag17(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button21.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button21.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This follows the same node-count pattern, with button22.
        /// </summary>
        public void MFlag18(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button22.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button22.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This is the element-count pattern, with button23 returned to SystemColors.Control when
        /// the mode ends.
        /// </summary>
        public void MFlag21(MouseEventArgs e)
        {
            if (V.iNElemSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0; this.frm2.button23.BackColor = SystemColors.Control;
            }
            else if (V.iNElemSet == 0)
            {
                this.frm2.button23.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                this.frm2.button23.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This is the element-count pattern, with button29 returned to SystemColors.Control when
        /// the mode ends.
        /// </summary>
        public void MFlag31(MouseEventArgs e)
        {
            //要素固定条件
            if (V.iNElemSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0; this.frm2.button29.BackColor = SystemColors.Control;
            }
            else if (V.iNElemSet == 0)
            {
                this.frm2.button29.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                this.frm2.button29.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This is the element-count pattern, with button35 returned to SystemColors.Control when
        /// the mode ends.
        /// </summary>
        public void MFlag32(MouseEventArgs e)
        {
            //要素加速度
            if (V.iNElemSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0; this.frm2.button35.BackColor = SystemColors.Control;
            }
            else if (V.iNElemSet == 0)
            {
                this.frm2.button35.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                this.frm2.button35.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This is the element-count pattern, with button39 returned to SystemColors.Control when
        /// the mode ends.
        /// </summary>
        public void MFlag33(MouseEventArgs e)
        {
            if (V.iNElemSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0; this.frm2.button39.BackColor = SystemColors.Control;
            }
            else if (V.iNElemSet == 0)
            {
                this.frm2.button39.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                this.frm2.button39.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This follows the node-count pattern, with button47.
        /// </summary>
        public void MFlag41(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button47.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button47.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// Besides the button colour, bBoxFlag and bRegFlag follow the node count: both are false
        /// at zero and true once any node is picked. A negative count ends the mode without
        /// touching them.
        /// </summary>
        public void MFlag42(MouseEventArgs e)
        {
            //Modelの１個の節点固定条件(dVY)
            if (V.iNNodeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button94.BackColor = V.MSColor[10];
                V.bBoxFlag = false;
                V.bRegFlag = false;
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button94.BackColor = V.MSColor[11];
                V.bBoxFlag = true;
                V.bRegFlag = true;
            }
        }
        /// <summary>
        /// This follows the same pattern driven by iNTieSet, with button50.
        /// </summary>
        public void MFlag43(MouseEventArgs e)
        {
            if (V.iNTieSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNTieSet == 0)
            {
                this.frm2.button50.BackColor = V.MSColor[10];
            }
            else if (V.iNTieSet > 0)
            {
                this.frm2.button50.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This follows the node-count pattern, with button55.
        /// </summary>
        public void MFlag44(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button55.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button55.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This follows the same pattern driven by iNEdgeSet, with button58.
        /// </summary>
        public void MFlag45(MouseEventArgs e)
        {
            if (V.iNEdgeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNEdgeSet == 0)
            {
                this.frm2.button58.BackColor = V.MSColor[10];
            }
            else if (V.iNEdgeSet > 0)
            {
                this.frm2.button58.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This is the element-count pattern, with button61; button61's colour is left as it is on
        /// exit.
        /// </summary>
        public void MFlag46(MouseEventArgs e)
        {
            if (V.iNElemSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNElemSet == 0)
            {
                this.frm2.button61.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                this.frm2.button61.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This follows the node-count pattern, with button64.
        /// </summary>
        public void MFlag51(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button64.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button64.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This follows the node-count pattern, with button82.
        /// </summary>
        public void MFlag52(MouseEventArgs e)
        {
            if (V.iNNodeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNNodeSet == 0)
            {
                this.frm2.button82.BackColor = V.MSColor[10];
            }
            else if (V.iNNodeSet > 0)
            {
                this.frm2.button82.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This is the edge-count pattern, with button68.
        /// </summary>
        public void MFlag53(MouseEventArgs e)
        {
            if (V.iNEdgeSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNEdgeSet == 0)
            {
                this.frm2.button68.BackColor = V.MSColor[10];
            }
            else if (V.iNEdgeSet > 0)
            {
                this.frm2.button68.BackColor = V.MSColor[11];
            }
        }
        /// <summary>
        /// This is the element-count pattern, with button71; button71's colour is left as it is on
        /// exit.
        /// </summary>
        public void MFlag54(MouseEventArgs e)
        {
            if (V.iNElemSet <= -1)
            {
                this.model.LampOff(); this.model.ModeReset(); V.iMFlag = 0;
            }
            else if (V.iNElemSet == 0)
            {
                this.frm2.button71.BackColor = V.MSColor[10];
            }
            else if (V.iNElemSet > 0)
            {
                this.frm2.button71.BackColor = V.MSColor[11];
            }
        }
    }
}
