using System;
using System.Drawing;

namespace PolarFEM
{
    public partial class MDraw : V
    {
        //===============================================================
        //  表示中の図の表示設定
        //===============================================================
        // MDraw の部品 (DrawElemK, DrawEdgeK, DrawTieK, RefreshCurve, DrawFixLoadK, ...) は表示設定を
        // この名前で読む: 結果表示 (iPFlag 2) では表示設定の結果表示の側 (P の付く方), ほかでは V の同名
        new static bool bDispNode { get { return iPFlag == 2 ? bDispNodeP : V.bDispNode; } }
        new static bool bDispEdge { get { return iPFlag == 2 ? bDispEdgeP : V.bDispEdge; } }
        new static bool bDispSolid { get { return iPFlag == 2 ? bDispSolidP : V.bDispSolid; } }
        new static bool bDispFix { get { return iPFlag == 2 ? bDispFixP : V.bDispFix; } }
        new static bool bDispLoad { get { return iPFlag == 2 ? bDispLoadP : V.bDispLoad; } }
        new static bool bDispTie { get { return iPFlag == 2 ? bDispTieP : V.bDispTie; } }
        new static bool bDispTemp { get { return iPFlag == 2 ? bDispTempP : V.bDispTemp; } }
        new static bool bDispNGen { get { return iPFlag == 2 ? bDispNGenP : V.bDispNGen; } }
        new static bool bDispHT { get { return iPFlag == 2 ? bDispHTP : V.bDispHT; } }
        new static bool bDispEGen { get { return iPFlag == 2 ? bDispEGenP : V.bDispEGen; } }
        new static bool bDispMMat { get { return iPFlag == 2 ? bDispMMatP : V.bDispMMat; } }
        new static bool bDispTMat { get { return iPFlag == 2 ? bDispTMatP : V.bDispTMat; } }
        new static bool bDispPMat { get { return iPFlag == 2 ? bDispPMatP : V.bDispPMat; } }
        new static bool bDispLine { get { return iPFlag == 2 ? bDispLineP : V.bDispLine; } }
        new static bool bDispArc { get { return iPFlag == 2 ? bDispArcP : V.bDispArc; } }
        new static bool bOutline { get { return iPFlag == 2 ? bOutlineP : V.bOutline; } }
        new static bool bDispInf { get { return iPFlag == 2 ? bDispInfP : V.bDispInf; } }
        new static bool bNodeNum { get { return iPFlag == 2 ? bNodeNumP : V.bNodeNum; } }
        new static bool bElemNum { get { return iPFlag == 2 ? bElemNumP : V.bElemNum; } }
        new static bool bTempNum { get { return iPFlag == 2 ? bTempNumP : V.bTempNum; } }
        new static bool bNGenNum { get { return iPFlag == 2 ? bNGenNumP : V.bNGenNum; } }
        new static bool bHTNum { get { return iPFlag == 2 ? bHTNumP : V.bHTNum; } }
        new static bool bEGenNum { get { return iPFlag == 2 ? bEGenNumP : V.bEGenNum; } }
        new static bool bMMatNum { get { return iPFlag == 2 ? bMMatNumP : V.bMMatNum; } }
        new static bool bTMatNum { get { return iPFlag == 2 ? bTMatNumP : V.bTMatNum; } }
        new static bool bPMatNum { get { return iPFlag == 2 ? bPMatNumP : V.bPMatNum; } }
        new static int iVColorNode { get { return iPFlag == 2 ? iPColorNode : V.iVColorNode; } }
        new static int iVColorEdge { get { return iPFlag == 2 ? iPColorEdge : V.iVColorEdge; } }
        new static int iVColorElemSolid { get { return iPFlag == 2 ? iPColorElemSolid : V.iVColorElemSolid; } }
        new static int iVColorTie { get { return iPFlag == 2 ? iPColorTie : V.iVColorTie; } }
        new static int iVColorFix { get { return iPFlag == 2 ? iPColorFix : V.iVColorFix; } }
        new static int iVColorLoad { get { return iPFlag == 2 ? iPColorLoad : V.iVColorLoad; } }
        new static Color cVBackColor { get { return iPFlag == 2 ? cPBackColor : V.cVBackColor; } }
        new static Color cNodeNum { get { return iPFlag == 2 ? cNodeNumP : V.cNodeNum; } }

        //===============================================================
        //  画面の再描画
        //===============================================================
        /// <summary>
        /// Redraws the whole view on Form1's picture: a new bitmap for the current view (modelbmp
        /// for the model view, plotbmp for the result view, iPFlag 2), its graphics frm1.mgrfx with
        /// the transform the mouse conversions (dMtoWX, iWtoMX) and the selection bitmap use, the
        /// background image, then the model with MDraw's own pieces and the selection in yellow, or
        /// the results with VPlot and the same pieces over them (DrawShapeP). While printing
        /// (bPrinterFlag) frm1.mgrfx is the page and is drawn on as it is. Form2's counts of
        /// elements and nodes are set each time.
        /// </summary>
        public void RefreshDraw()
        {
            int i;
            Bitmap bmp = null;
            try
            {
                if (!bPrinterFlag)
                {
                    bmp = new Bitmap(Math.Max(1, frm1.pictureBox1.Width), Math.Max(1, frm1.pictureBox1.Height));
                    if (iPFlag != 2) frm1.modelbmp = bmp; else frm1.plotbmp = bmp;
                    frm1.mgrfx = Graphics.FromImage(bmp);
                    frm1.mgrfx.Clear(iPFlag != 2 ? cVBackColor : cPBackColor);
                    if (frm1.backimage != null)
                        frm1.mgrfx.DrawImage(frm1.backimage, iBackImageX, iBackImageY, iBackImageW, iBackImageH);
                }
                double dW = dWidth() / (1.0 + 2.0 * dZoomMargin);
                frm1.mgrfx.ResetTransform();
                frm1.mgrfx.ScaleTransform((float)dW, (float)dW);
                frm1.mgrfx.TranslateTransform((float)(dZoomMargin + dShift), (float)(dZoomMargin - dShift));
                frm1.mgrfx.TranslateTransform((float)vShiftX, (float)vShiftY);
                frm2.label8.Text = iNE.ToString();
                frm2.label9.Text = iNP.ToString();
                // 外形辺フラグ bInEdge は辺のカーソル指定 (bEdgeSelect) も使うので毎回作る
                if (iNE != 0) Outline();

                if (iPFlag != 2)
                {
                    // モデル表示: 要素, 辺, 結合, 線分・円弧, 拘束・荷重, 基準点, 選択
                    if (bGridDisp) DrawGridK();   // 表示メニューのグリッド表示
                    DrawModelK();
                    DrawPointK();
                    for (i = 1; i <= iNElemSet; i++)
                    {
                        if (!bDispSolid) DrawElemYK(iElemSet[i]); else DrawElemK(true, iElemSet[i]);
                    }
                    for (i = 1; i <= iNEdgeSet; i++) DrawEdgeK(true, iEdgeSet1[i], iEdgeSet2[i]);
                    for (i = 1; i <= iNTieSet; i++) DrawTieK(true, iTieSet[i]);
                    for (i = 1; i <= iNNodeSet; i++) DrawNodeK(true, iNodeSet[i]);
                    for (i = 1; i <= iNCurveSet; i++)
                    {
                        if (!bCurveSet[i]) DrawLineK(true, iCurveSet[i]); else DrawArcK(true, iCurveSet[i]);
                    }
                    if (iTermCN > 0) DrawTermK(true);
                }
                else
                {
                    DrawPlot();
                    if (bAFlag) DrawShapeP();
                }
                // 表示メニューのタイトル表示 (bTitleDisp)
                if (bTitleDisp) DrawTitleK();
            }
            catch
            {
            }
            if (bmp != null) frm1.pictureBox1.Image = bmp;
        }

        /// <summary>
        /// The model's pieces the display settings switch: elements (with their nodes, materials
        /// and heat marks), the outline, ties, lines and arcs, fixes and loads, and the counts.
        /// </summary>
        void DrawModelK()
        {
            int i;
            dWScale = dVScale / dZoom;
            for (i = 1; i <= iNE; i++)
                if (bCheckElem2(i)) DrawElemK(false, i);
            if (bOutline)
                for (i = 1; i <= iNE; i++)
                    for (int j = 1; j <= 4; j++)
                        if (bCheckElem2(i)) DrawEdgeK(false, i, j);
            for (i = 1; i <= iNTie; i++) DrawTieK(false, i);
            RefreshCurve();
            DrawFixLoadK();
            if (bDispInf) DrawInfK();
        }

        /// <summary>
        /// The result view's layer over the plot: DrawModelK with the result view's display
        /// settings, on the plot's shape, i.e. its zoom and origin (dZoomP, dVSXP, dVSYP) and the
        /// nodes moved by dScale times their displacement as VPlot draws them (dScale is 0 without
        /// the deformed shape). The model's coordinates and view are put back afterwards.
        /// </summary>
        void DrawShapeP()
        {
            double[] x = dXX, y = dYY;
            double z = dZoom, sx = dVSXM, sy = dVSYM;
            dXX = (double[])x.Clone();
            dYY = (double[])y.Clone();
            for (int i = 1; i <= iNP; i++)
            {
                dXX[i] += dScale * dUU[i];
                dYY[i] += dScale * dVV[i];
            }
            dZoom = dZoomP; dVSXM = dVSXP; dVSYM = dVSYP;
            try { DrawModelK(); }
            finally { dXX = x; dYY = y; dZoom = z; dVSXM = sx; dVSYM = sy; }
        }

        /// <summary>
        /// Fixes and loads as plain marks in their colours: at a fixed node a short stroke per
        /// fixed direction (to the left for x, downwards for y), at a loaded node an arrow from the
        /// node along the load. Marks keep their size on the screen at any zoom.
        /// </summary>
        public void DrawFixLoadK()
        {
            double d = 10.0 / dWidth();
            float w = (float)(dLineSize * 0.99 / dWidth());
            dWScale = dVScale / dZoom;
            using (Pen pf = new Pen(MSColor[iVColorFix], w))
            using (Pen pl = new Pen(MSColor[iVColorLoad], w))
            {
                for (int n = 1; n <= iNP; n++)
                {
                    float x = (float)(dXX[n] / dWScale + dVSXM), y = (float)(1.0 - dYY[n] / dWScale + dVSYM);
                    if (bDispFix && iIB[2, n] != 0) frm1.mgrfx.DrawLine(pf, x, y, (float)(x - d), y);
                    if (bDispFix && iIB[3, n] != 0) frm1.mgrfx.DrawLine(pf, x, y, x, (float)(y + d));
                    double f = Math.Sqrt(dFX[n] * dFX[n] + dFY[n] * dFY[n]);
                    if (!bDispLoad || !bSFXY[n] || f == 0) continue;
                    float u = (float)(2 * d * dFX[n] / f), v = (float)(-2 * d * dFY[n] / f);
                    frm1.mgrfx.DrawLine(pl, x, y, x + u, y + v);
                    frm1.mgrfx.DrawLines(pl, new PointF[] { new PointF(x + 0.7f * u - 0.3f * v, y + 0.7f * v + 0.3f * u),
                        new PointF(x + u, y + v), new PointF(x + 0.7f * u + 0.3f * v, y + 0.7f * v - 0.3f * u) });
                }
            }
        }

        /// <summary>
        /// Infinite elements: each infinite edge (iInfE 1 to 4 that edge, 5 to 8 the two edges
        /// of a corner, as iInfApply sets them) as a thick dashed line in the edge colour.
        /// </summary>
        public void DrawInfK()
        {
            dWScale = dVScale / dZoom;
            using (Pen p = new Pen(MSColor[iVColorEdge], (float)(3 * dLineSize * 0.99 / dWidth())))
            {
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                for (int k = 1; k <= iNE; k++)
                {
                    if (iInfE[k] == 0) continue;
                    int[] e = iInfE[k] <= 4 ? new int[] { iInfE[k] } : new int[] { iInfE[k] - 4, (iInfE[k] - 4) % 4 + 1 };
                    foreach (int j in e)
                    {
                        int n1 = iINode[j, k], n2 = iINode[j % 4 + 1, k];
                        frm1.mgrfx.DrawLine(p, (float)(dXX[n1] / dWScale + dVSXM), (float)(1 - dYY[n1] / dWScale + dVSYM),
                            (float)(dXX[n2] / dWScale + dVSXM), (float)(1 - dYY[n2] / dWScale + dVSYM));
                    }
                }
            }
        }

        /// <summary>
        /// The grid the grid snap (bPositSelect) snaps to: a point every dVScale/iGridDiv (dVScale
        /// when iGridDiv is below 1) from (dGridShiftX, dGridShiftY), over the visible view; nothing
        /// when that would be more than 400 points a side.
        /// </summary>
        public void DrawGridK()
        {
            dWScale = dVScale / dZoom;
            double pitch = iGridDiv < 1 ? dZoom : dZoom / iGridDiv;
            double sx = dGridShiftX / dWScale, sy = dGridShiftY / dWScale;
            int i0 = (int)Math.Floor((dMtoWX(0) - sx) / pitch), i1 = (int)Math.Ceiling((dMtoWX(frm1.pictureBox1.Width) - sx) / pitch);
            int j0 = (int)Math.Floor((1.0 - dMtoWY(frm1.pictureBox1.Height) - sy) / pitch), j1 = (int)Math.Ceiling((1.0 - dMtoWY(0) - sy) / pitch);
            if (i1 - i0 > 400 || j1 - j0 > 400) return;
            float d = (float)(1.0 / dWidth());
            using (SolidBrush b = new SolidBrush(Color.Gray))
            {
                for (int i = i0; i <= i1; i++)
                    for (int j = j0; j <= j1; j++)
                        frm1.mgrfx.FillRectangle(b, (float)(i * pitch + sx + dVSXM) - d, (float)(1.0 - j * pitch - sy + dVSYM) - d, 2 * d, 2 * d);
            }
        }

        /// <summary>
        /// The model's title and subtitle (strTitle1, strTitle2) at the top left of the view.
        /// </summary>
        public void DrawTitleK()
        {
            System.Drawing.Drawing2D.GraphicsState st = frm1.mgrfx.Save();
            frm1.mgrfx.ResetTransform();
            Color back = iPFlag != 2 ? cVBackColor : cPBackColor;
            using (SolidBrush b = new SolidBrush(back.GetBrightness() > 0.5f ? Color.Black : Color.White))
            using (Font f1 = new Font(frm1.Font.FontFamily, 12, FontStyle.Bold))
            using (Font f2 = new Font(frm1.Font.FontFamily, 9))
            {
                frm1.mgrfx.DrawString(strTitle1, f1, b, 8, 8);
                frm1.mgrfx.DrawString(strTitle2, f2, b, 8, 12 + f1.GetHeight(frm1.mgrfx));
            }
            frm1.mgrfx.Restore(st);
        }

        /// <summary>
        /// The result view: the values of the quantity iVFlag at the nodes and elements, drawn in
        /// the ways the results panel (Form4) has checked: filled contours, element colours,
        /// contour lines, symbols, vectors and numbers.
        /// </summary>
        void DrawPlot()
        {
            if (!bAFlag) return;
            frm4.DeformScale();     // 自動/実寸の変形倍率は表示する変位ごとに決め直す (Form12 のアニメは iAutoDeform 2 で止める)
            vplot.UUMaxMin();
            vplot.ValueNode();
            if (dPmax >= dPmin)
            {
                frm4.label13.Text = string.Format("{0:E3}", dPmax);
                frm4.label14.Text = string.Format("{0:E3}", dPmin);
            }
            dWScale = dVScale / dZoomP;
            if (frm4.checkBox3.Checked) { if (!bOrder2nd) vplot.DrawBrush1(); else vplot.DrawBrush2(); }
            if (frm4.checkBox4.Checked) vplot.DrawElemAve();
            if (frm4.checkBox5.Checked) vplot.DrawContour();
            if (frm4.checkBox7.Checked) vplot.DrawSymbol();
            if (frm4.checkBox1.Checked) vplot.DrawVector();
            if (frm4.checkBox2.Checked) vplot.DrawNum();
        }
    }
}
