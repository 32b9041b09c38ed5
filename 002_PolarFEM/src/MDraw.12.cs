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
                    if (bOutline && iNE != 0) Outline();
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
            }
            catch
            {
            }
            if (bmp != null) frm1.pictureBox1.Image = bmp;
        }

        /// <summary>
        /// The result view: the values of the quantity iVFlag at the nodes and elements, drawn in
        /// the ways the results panel (Form4) has checked: filled contours, element colours,
        /// contour lines, symbols, vectors and numbers.
        /// </summary>
        void DrawPlot()
        {
            if (!bAFlag) return;
            vplot.UUMaxMin();
            vplot.ValueNode();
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
