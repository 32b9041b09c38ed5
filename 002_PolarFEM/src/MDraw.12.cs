using System;
using System.Drawing;

namespace PolarFEM
{
    public partial class MDraw : V
    {
        //===============================================================
        //  画面の再描画
        //===============================================================
        /// <summary>
        /// Redraws the whole view on Form1's picture: a new bitmap for the current view (modelbmp
        /// for the model view, plotbmp for the result view, iPFlag 2), its graphics frm1.mgrfx with
        /// the transform the mouse conversions (dMtoWX, iWtoMX) and the selection bitmap use, the
        /// background image, then the model with MDraw's own pieces and the selection in yellow, or
        /// the results with VPlot. While printing (bPrinterFlag) frm1.mgrfx is the page and is
        /// drawn on as it is.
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

                if (iPFlag != 2)
                {
                    // モデル表示: 要素, 辺, 結合, 線分・円弧, 基準点, 選択
                    // 外形辺フラグ bInEdge は辺のカーソル指定 (bEdgeSelect) も使うので毎回作る
                    if (iNE != 0) Outline();
                    if (bGridDisp) DrawGridK();   // 表示メニューのグリッド表示
                    for (i = 1; i <= iNE; i++)
                        if (bCheckElem1(i)) DrawElemK(false, i);
                    if (bOutline)
                        for (i = 1; i <= iNE; i++)
                            for (int j = 1; j <= 4; j++)
                                if (bCheckElem1(i)) DrawEdgeK(false, i, j);
                    for (i = 1; i <= iNTie; i++) DrawTieK(false, i);
                    RefreshCurve();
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
