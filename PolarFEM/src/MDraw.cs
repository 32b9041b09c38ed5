/*
 * Draws the shape's lines and arcs, converts between picture-box pixels and drawing coordinates,
 * zooms the view to a dragged box, and builds quadrilateral elements from clicked nodes, all onto
 * frm1.mgrfx through view fields shared across the partial class. World points map to drawing
 * coordinates as x / dWScale + dVSXM and 1 - y / dWScale + dVSYM, with dWScale = dVScale / dZoom.
 * dMtoWX/dMtoWY and iWtoMX/iWtoMY invert each other apart from integer truncation, and MFlag100
 * builds its zoom on dMtoWX/dMtoWY. When iPFlag is 2, the conversions and the zoom use dVSXP,
 * dVSYP and dZoomP instead. MFlag01 keeps state between clicks in iNQ, dX0/dY0 and bNFlag, and
 * adds an element only on the fourth collected node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class MDraw : V
    {

        /// <summary>
        /// Draws every non-deleted line when bDispLine is set, then every non-deleted arc when
        /// bDispArc is set. Any exception escapes to the outer catch and silently ends drawing for
        /// the rest of the call.
        /// </summary>
        public void RefreshCurve()
        {           //曲線の再描画
            try
            {
                int a, b, cc, d, e, bNum;
                bool bFlag = false;
                // Passed as the first argument to each bCheckGrf call below, and fixed for the
                // whole pass.
                double dDashLength = 1000.0;
                double dARange;

                Pen MPen;                                           //Form1の描画用

                // Holds one polyline run of an arc. The index e is capped at cc, which is at most
                // 180, so 181 slots are enough.
                PointF[] MPoint = new PointF[181];
                PointF[] MPoint2;
                // Sample points use indexes 1..cc+1, at most 181, so 182 slots are needed and slot
                // 0 stays unused.
                double[] dXXX = new double[182];
                double[] dYYY = new double[182];

                double dZsize = dWidth();
                // Half the side of the endpoint squares in drawing units. With a 500-pixel shorter
                // side it is 0.004, so each square is 0.008 across.
                double dPointArea = 2.0 / dZsize;
                double dPointArea2 = 2.0 * dPointArea;
                double X1, Y1, X2, Y2;
                // These receive positions from bCheckLine1 and bCheckPoint1 through ref. Starting
                // them at 1 gives them a value before the first call.
                double A1 = (double)1;
                double A2 = (double)1;
                double B1 = (double)1;
                double B2 = (double)1;
                // Refreshes the shared field, so arc sampling below and any later reader of
                // dWScale use the current dVScale and dZoom.
                dWScale = dVScale / dZoom;
                //----------------------------------------------線分の表示-----------------------------------------------
                if (bDispLine)
                {
                    SolidBrush MBrush = new SolidBrush(MSColor[iColorLine]);
                    MPen = new Pen(MSColor[iColorLine], 0);
                    // Line entries are 1-based up to iTLN, and entries flagged in bLDele are
                    // skipped.
                    for (a = 1; a <= iTLN; a++)
                    {
                        if (!bLDele[a])
                        {
                            X1 = dLx1[a];
                            Y1 = dLy1[a];
                            X2 = dLx2[a];
                            Y2 = dLy2[a];
                            // A1..B2 are seeded with the world endpoints before bCheckLine1 takes
                            // them by ref. When it returns true they hold the positions to draw.
                            A1 = X1;
                            A2 = Y1;
                            B1 = X2;
                            B2 = Y2;
                            if (bCheckLine1(X1, Y1, X2, Y2, ref A1, ref A2, ref B1, ref B2))
                            {
                                // The view offsets dVSXM/dVSYM are added here, not to the
                                // positions returned by the checks.
                                frm1.mgrfx.DrawLine(MPen, (float)(A1 + dVSXM), (float)(A2 + dVSYM), (float)(B1 + dVSXM), (float)(B2 + dVSYM));
                            }
                            // Each endpoint is tested with bCheckPoint1 separately from the line
                            // test. Its square is centred on the returned position.
                            if (bCheckPoint1(X1, Y1, ref A1, ref A2, dPointArea))
                            {
                                frm1.mgrfx.FillRectangle(MBrush, (float)(A1 - dPointArea + dVSXM), (float)(A2 - dPointArea + dVSYM), (float)dPointArea2, (float)dPointArea2);
                            }
                            if (bCheckPoint1(X2, Y2, ref B1, ref B2, dPointArea))
                            {
                                frm1.mgrfx.FillRectangle(MBrush, (float)(B1 - dPointArea + dVSXM), (float)(B2 - dPointArea + dVSYM), (float)dPointArea2, (float)dPointArea2);
                            }
                        }
                    }
                }
                //----------------------------------------------円弧の表示-----------------------------------------------
                if (!bDispArc) return;
                // Reached only when bDispArc is set. The arc colour serves for the curve and for
                // the centre and end markers.
                MPen = new Pen(MSColor[iColorArc], 0);
                SolidBrush MBrush2 = new SolidBrush(MSColor[iColorArc]);            //弧の中心と端の色
                // Arc entries are 1-based up to iTCN, and entries flagged in bCDele are skipped.
                for (d = 1; d <= iTCN; d++)
                {
                    if (!bCDele[d])
                    {
                        double Xc = dCntX[d];                                 //円弧の中心(数値座標)
                        double Yc = dCntY[d];
                        // The end markers use the absolute radius, while the sampled curve below
                        // uses dRad as stored.
                        double dR = Math.Abs(dRad[d]);
                        X1 = Xc + dR * Math.Cos(dAng1[d]);                  //円弧の端点(数値座標)
                        Y1 = Yc + dR * Math.Sin(dAng1[d]);
                        X2 = Xc + dR * Math.Cos(dAng2[d]);
                        Y2 = Yc + dR * Math.Sin(dAng2[d]);
                        // Draws a cross at the centre, with arms reaching dPointArea2 on each
                        // side.
                        if (bCheckPoint1(Xc, Yc, ref A1, ref A2, dPointArea2))   //円弧の中心に十字描画
                        {
                            frm1.mgrfx.DrawLine(MPen, (float)(A1 - dPointArea2 + dVSXM), (float)(A2 + dVSYM), (float)(A1 + dPointArea2 + dVSXM), (float)(A2 + dVSYM));
                            frm1.mgrfx.DrawLine(MPen, (float)(A1 + dVSXM), (float)(A2 - dPointArea2 + dVSYM), (float)(A1 + dVSXM), (float)(A2 + dPointArea2 + dVSYM));
                        }
                        if (bCheckPoint1(X1, Y1, ref A1, ref A2, dPointArea))                //円弧の端に丸を描く
                        {
                            frm1.mgrfx.FillRectangle(MBrush2, (float)(A1 - dPointArea + dVSXM), (float)(A2 - dPointArea + dVSYM), (float)dPointArea2, (float)dPointArea2);
                        }
                        if (bCheckPoint1(X2, Y2, ref A1, ref A2, dPointArea))
                        {
                            frm1.mgrfx.FillRectangle(MBrush2, (float)(A1 - dPointArea + dVSXM), (float)(A2 - dPointArea + dVSYM), (float)dPointArea2, (float)dPointArea2);
                        }
                        // An exception here skips only this arc's curve. Its markers are already
                        // drawn and the loop moves to the next arc.
                        try
                        {
                            // cc is the angular span in whole degrees, truncated. When dAng2 does
                            // not exceed dAng1, the arc wraps through 2π. For example, dAng1 = 5.5
                            // and dAng2 = 0.5 give a span of 1.283 rad and cc = 73. dARange is the
                            // span times dRad over dWScale, which is the arc's length in drawing
                            // units.
                            if (dAng2[d] - dAng1[d] > 0.0)
                            {
                                cc = (int)(Math.Abs(dAng2[d] - dAng1[d]) / Math.PI * 180.0);
                                dARange = Math.Abs(dAng2[d] - dAng1[d]) * dRad[d] / dWScale;
                            }
                            else
                            {
                                cc = (int)(Math.Abs(dAng2[d] + 2 * Math.PI - dAng1[d]) / Math.PI * 180);
                                dARange = Math.Abs(dAng2[d] + 2.0 * Math.PI - dAng1[d]) * dRad[d] / dWScale;
                            }
                            // The segment count is kept between 3 and 180 so the sample arrays
                            // cannot overflow. Short arcs on screen get fewer segments. For
                            // example, a quarter circle (cc 90) with dRad 1 and dWScale 10 has
                            // dARange 0.157, so cc becomes 60. With dWScale 100, dARange is 0.0157
                            // and cc becomes 8.
                            if (cc < 3) cc = 3;
                            if (cc > 180) cc = 180;
                            if (dARange < 0.02)
                            {
                                if (cc > 8) cc = 8;
                            }
                            else if (dARange < 0.2)
                            {
                                if (cc > 60) cc = 60;
                            }
                            // Step angle per segment, using the same wrap rule as the span above.
                            double dAngSpan;
                            if (dAng2[d] > dAng1[d])
                            {
                                dAngSpan = (dAng2[d] - dAng1[d]) / cc;
                            }
                            else
                            {
                                dAngSpan = (dAng2[d] + 2.0 * Math.PI - dAng1[d]) / cc;
                            }
                            // Points 1..cc start at dAng1 in equal steps. Point cc is still one
                            // step short of the end, so point cc+1 is set exactly at dAng2 below,
                            // leaving no rounding gap at the end.
                            for (b = 1; b <= cc; b++)
                            {
                                double theta = dAng1[d] + dAngSpan * (b - 1);
                                dXXX[b] = dCntX[d] + dRad[d] * Math.Cos(theta);         //円弧上の任意の角度の点(数値座標)
                                dYYY[b] = dCntY[d] + dRad[d] * Math.Sin(theta);
                            }
                            dXXX[cc + 1] = dCntX[d] + dRad[d] * Math.Cos(dAng2[d]);
                            dYYY[cc + 1] = dCntY[d] + dRad[d] * Math.Sin(dAng2[d]);

                            // bNum counts runs begun, e is the next free slot in MPoint, and bFlag
                            // marks an open run that has not been drawn yet.
                            bNum = 1;                                   //描画ペン位置
                            e = 0;
                            bFlag = false;
                            for (b = 1; b <= cc; b++)
                            {
                                // Converts to drawing coordinates, flipping y with 1 - y /
                                // dWScale. The last segment ends at the exact dAng2 point.
                                X1 = dXXX[b] / dWScale + dVSXM;
                                Y1 = 1.0 - dYYY[b] / dWScale + dVSYM;
                                if (b + 1 <= cc)
                                {
                                    X2 = dXXX[b + 1] / dWScale + dVSXM;
                                    Y2 = 1.0 - dYYY[b + 1] / dWScale + dVSYM;
                                }
                                else
                                {
                                    X2 = dXXX[cc + 1] / dWScale + dVSXM; ;
                                    Y2 = 1.0 - dYYY[cc + 1] / dWScale + dVSYM;
                                }
                                // A false result from bCheckGrf, which may adjust X1..Y2 through
                                // ref, means this segment is drawn, so its start is appended to
                                // the run. Once more than four runs have begun, the loop stops and
                                // the rest of this arc is dropped. Capping e at cc keeps MPoint[e]
                                // inside the array.
                                if (!bCheckGrf(dDashLength, ref X1, ref Y1, ref X2, ref Y2))
                                {               //直線描画
                                    if (bNum > 4) break;
                                    MPoint[e].X = (float)X1;
                                    MPoint[e].Y = (float)Y1;
                                    e++;
                                    if (e > cc) e = cc;
                                    bFlag = true;
                                }
                                else if (bFlag)
                                {
                                    // A rejected segment closes the open run. Its end point is
                                    // appended, the run is copied to an array of exact length e+1
                                    // because DrawLines draws the whole array, and the same point
                                    // becomes slot 0 of the next run.
                                    MPoint[e].X = (float)X2;
                                    MPoint[e].Y = (float)Y2;
                                    MPoint2 = new PointF[e + 1];
                                    Array.Copy(MPoint, MPoint2, e + 1);
                                    frm1.mgrfx.DrawLines(MPen, MPoint2);
                                    MPoint[0].X = (float)X2;
                                    MPoint[0].Y = (float)Y2;
                                    e = 1;
                                    bNum += 1;
                                    bFlag = false;
                                }
                            }
                            // Flushes the last open run, ending at the final segment's end. Trace
                            // for cc = 3 with every segment accepted: slots 0..2 get the three
                            // segment starts, e = 3, slot 3 gets the dAng2 point, and four points
                            // are drawn.
                            if (bFlag)
                            {
                                MPoint[e].X = (float)X2;
                                MPoint[e].Y = (float)Y2;
                                MPoint2 = new PointF[e + 1];
                                Array.Copy(MPoint, MPoint2, e + 1);
                                frm1.mgrfx.DrawLines(MPen, MPoint2);
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }


        //マウス座標を数値座標に変換
        public double dMtoWX(double p)
        {
            // Maps pixel p to a drawing x. It scales by the shorter side dW, widens by dZoomMargin
            // on both sides, then removes the view offsets. For example, dW 500, margin 0.1 and
            // zero offsets give p 250 → 0.5 × 1.2 − 0.1 = 0.5. With iPFlag 2, dVSXP replaces
            // dVSXM.
            double dW = dWidth();
            double dP1 = 0.0;
            if (iPFlag != 2)
            {
                dP1 = p / dW * (1.0 + 2 * dZoomMargin) - dZoomMargin - dVSXM - dShift - vShiftX;
            }
            else
            {
                dP1 = p / dW * (1.0 + 2 * dZoomMargin) - dZoomMargin - dVSXP - dShift - vShiftX;
            }
            return dP1;
        }

        /// <summary>
        /// Same mapping for y, except that dShift is added rather than subtracted, matching the
        /// opposite sign in iWtoMY. The result is still in downward drawing y, and callers flip it
        /// with 1 - value.
        /// </summary>
        public double dMtoWY(double p)
        {
            double dW = dWidth();
            double dP1 = 0.0;
            if (iPFlag != 2)
            {
                dP1 = p / dW * (1.0 + 2 * dZoomMargin) - dZoomMargin - dVSYM + dShift - vShiftY;
            }
            else
            {
                dP1 = p / dW * (1.0 + 2 * dZoomMargin) - dZoomMargin - dVSYP + dShift - vShiftY;
            }
            return dP1;
        }


        //数値座標をマウス座標に変換
        public int iWtoMX(double x)
        {
            // Inverse of dMtoWX, truncated toward zero to a whole pixel. With the numbers above,
            // 0.5 maps back to 250.
            int i1 = 0;
            double dW = dWidth();
            if (iPFlag != 2)
            {
                i1 = (int)((x + dVSXM + dZoomMargin + dShift + vShiftX) / (1.0 + 2 * dZoomMargin) * dW);
            }
            else
            {
                i1 = (int)((x + dVSXP + dZoomMargin + dShift + vShiftX) / (1.0 + 2 * dZoomMargin) * dW);
            }
            return i1;
        }

        public int iWtoMY(double y)
        {
            // Inverse of dMtoWY, so dShift is subtracted here. The cast truncates toward zero.
            int i2 = 0;
            double dW = dWidth();
            if (iPFlag != 2)
            {
                i2 = (int)((y + dVSYM + dZoomMargin - dShift + vShiftY) / (1.0 + 2 * dZoomMargin) * dW);
            }
            else
            {
                i2 = (int)((y + dVSYP + dZoomMargin - dShift + vShiftY) / (1.0 + 2 * dZoomMargin) * dW);
            }
            return i2;
        }

        public double dWidth()
        {
            // Returns the shorter side of the picture box. Both axis conversions divide by this
            // one value, so x and y share a single scale.
            double dWidth;
            if (frm1.pictureBox1.Width > frm1.pictureBox1.Height)
            {
                dWidth = frm1.pictureBox1.Height;
            }
            else
            {
                dWidth = frm1.pictureBox1.Width;
            }
            return dWidth;
        }

        public int iWidth()
        {
            // Integer form of dWidth, with the same shorter-side rule.
            int iWidth;

            if (frm1.pictureBox1.Width > frm1.pictureBox1.Height)
            {
                iWidth = frm1.pictureBox1.Height;
            }
            else
            {
                iWidth = frm1.pictureBox1.Width;
            }
            return iWidth;
        }

        public void MFlag100()
        {                            //ドラッグ選択ボックス内が画面全体になるように拡大
            // This local shadows the dWScale field, so the shared field is left unchanged by this
            // method.
            double dWScale;
            double W1, W2, W3, W4, W5, W6, W7, W8, W9, W10, W11, W12, W13;
            //==========================解析格子のドラッグ選択====================================
            if (iPFlag != 2)
            {
                // W1..W4 are the world corners of the dragged box. dMtoWX × dWScale gives world x,
                // and (1 − dMtoWY) × dWScale gives world y, because drawing y is 1 − y / dWScale.
                // The smaller mouse Y is the top edge, so W2 is the larger world y.
                dWScale = dVScale / dZoom;
                W1 = dMtoWX(Math.Min(dMPointX1, dMPointX2)) * dWScale; //マウス座標→数値座標
                W2 = (1.0 - dMtoWY(Math.Min(dMPointY1, dMPointY2))) * dWScale;
                W3 = dMtoWX(Math.Max(dMPointX1, dMPointX2)) * dWScale;
                W4 = (1.0 - dMtoWY(Math.Max(dMPointY1, dMPointY2))) * dWScale;
                //ズーム枠範囲内の最大、最小座標
                W5 = W1 / dVScale;
                // W5..W8 express the box in drawing units at zoom 1, dividing by dVScale, with y
                // flipped back to downward.
                W6 = W3 / dVScale;
                W7 = 1.0 - W2 / dVScale;
                W8 = 1.0 - W4 / dVScale;
                // W9 is the box's width-to-height ratio and W10 the view's. When the box is
                // relatively wider, its width sets the new zoom, otherwise its height does, so the
                // whole box fits. For example, with vShiftX 0, a box whose W6 − W5 is 0.25 gives
                // W11 = 4, making it span 1 unit across.
                W9 = Math.Abs(W6 - W5) / Math.Abs(W8 - W7);                //ドラッグ枠の縦横比
                W10 = (1.0 + 2 * (dZoomMargin + vShiftX)) / (1.0 + 2.0 * (dZoomMargin + vShiftY));
                W11 = dZoom;
                if (W9 > W10)
                {
                    W11 = (1.0 + 2.0 * vShiftX) / Math.Abs(W6 - W5);
                }
                else
                {
                    W11 = (1.0 + 2.0 * vShiftY) / Math.Abs(W8 - W7);
                }
                // A box with no width or height, as from a click without a drag, divides by zero
                // and gives an infinite zoom. A 0/0 ratio gives NaN, which picks the height branch
                // and is also infinite. Either way the view is left unchanged.
                if (W11 > 1.0e+13) return;
                // The new offsets place the box centre (W12, W13) at drawing point (0.5 − dShift,
                // 0.5 + dShift) under the new zoom W11.
                W12 = 0.5 * (W1 + W3);
                W13 = 0.5 * (W2 + W4);
                dVSXM = 0.5 - W12 / dVScale * W11 - dShift;    //ディスプレイ座標原点
                dVSYM = W13 / dVScale * W11 - 0.5 + dShift;
                dZoom = W11;
            }
            else
            {//==========================局所格子のドラッグ選択====================================
                // Same steps for the view selected by iPFlag 2. Here dMtoWX/dMtoWY already
                // subtract dVSXP/dVSYP, so the corners match the zoom dZoomP and the offsets being
                // replaced.
                double dWScaleP = dVScale / dZoomP;
                double W1P = dMtoWX(Math.Min(dMPointX1, dMPointX2)) * dWScaleP; //マウス座標→数値座標
                double W2P = (1.0 - dMtoWY(Math.Min(dMPointY1, dMPointY2))) * dWScaleP;
                double W3P = dMtoWX(Math.Max(dMPointX1, dMPointX2)) * dWScaleP;
                double W4P = (1.0 - dMtoWY(Math.Max(dMPointY1, dMPointY2))) * dWScaleP;
                //ズーム枠範囲内の最大、最小座標
                double W5P = W1P / dVScale;
                double W6P = W3P / dVScale;
                double W7P = 1.0 - W2P / dVScale;
                double W8P = 1.0 - W4P / dVScale;
                double W9P = Math.Abs(W6P - W5P) / Math.Abs(W8P - W7P);                //ドラッグ枠の縦横比
                double W10P = (1.0 + 2 * (dZoomMargin + vShiftX)) / (1.0 + 2.0 * (dZoomMargin + vShiftY));
                double W11P = dZoomP;
                if (W9P > W10P)
                {
                    W11P = (1.0 + 2.0 * vShiftX) / Math.Abs(W6P - W5P);
                }
                else
                {
                    W11P = (1.0 + 2.0 * vShiftY) / Math.Abs(W8P - W7P);
                }
                if (W11P > 1.0e+13) return;
                double W12P = 0.5 * (W1P + W3P);
                double W13P = 0.5 * (W2P + W4P);
                dVSXP = 0.5 - W12P / dVScale * W11P - dShift;    //ディスプレイ座標原点
                dVSYP = W13P / dVScale * W11P - 0.5 + dShift;
                dZoomP = W11P;
            }
        }

        public void MFlag01(System.Windows.Forms.MouseEventArgs e)
        {      //ノード座標の指定
            int a, b, cc, d;
            // f is the node count per element: 4 corners, or 8 with midside nodes when bOrder2nd
            // is set.
            int f = 4;
            int iPosX = 0;                       //マウス位置から最も近いノードを探すための準備
            int iPosY = 0;                      //各ノードのマウス座標位置
            //--------------------------------------------------------------
            double dW = dWidth();
            // A is half the side of a node square in drawing units, for example 0.006 for a
            // 500-pixel shorter side.
            double A = 3.0 / dW;
            double A2 = 2.0 * A;
            double dNumSize = 1.1 * V.dNumSize / dW;                         //ノードナンバーの大きさ
            double dNumOffset2 = dNumOffset * dNumSize;
            double dLine0 = (double)dLineSize * 0.99 / dW;
            Pen MPen0 = new Pen(MSColor[10], (float)dLine0);                    //形状表示用ペン
            Pen MPen = new Pen(MSColor[iVColorNode], (float)dLine0);            //ノード表示用ペン
            // With nodes hidden, the node pen takes the background colour, so squares drawn with
            // it paint over what lies beneath.
            if (!bDispNode) MPen = new Pen(cVBackColor, (float)dLine0);
            Pen MPen2 = new Pen(MSColor[iVColorEdge], (float)dLine0);           //要素辺用ペン
            Pen MPen3 = new Pen(cVBackColor, (float)dLine0);                    //削除用ペン
            Font MFont = new Font("ＭＳ 明朝", (float)dNumSize);                //ノードナンバー用フォント
            SolidBrush MBrush = new SolidBrush(cNodeNum);                       //ノードナンバー用ブラシ
            Brush MBrush1;                                              //要素ナンバー用ブラシ
            // Refreshes the shared scale so the drawing positions below match the current zoom.
            dWScale = dVScale / dZoom;
            //--------------------------------------------------------------
            if (bOrder2nd) f = 8;
            //-----------------------ノードポイント描画--------------------
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Creates the model bitmap through RefreshDraw when it is missing, so there is a
                // surface to draw on.
                if (frm1.modelbmp == null) RefreshDraw();
                double pX = dMtoWX(dMPointX3);
                double pY = dMtoWY(dMPointY3);
                // When bPositSelect accepts the click, the node is taken from the fields
                // dPositX/dPositY. iNQ counts pending corners, stored 1..4 in dX0/dY0.
                if (bPositSelect(ref iPosX, ref iPosY))
                {                   //ノードを追加
                    bNFlag = true;
                    iNQ += 1;
                    dX0[iNQ] = dPositX;
                    dY0[iNQ] = dPositY;
                    // MSColor[11] shows that corners are pending. It is reset to MSColor[10] when
                    // the element is made or the pending list empties.
                    frm2.button2.BackColor = MSColor[11];
                    try
                    {                                      //ノードを描画
                        if (frm1.modelbmp == null) RefreshDraw();
                        if (frm1.modelbmp != null)
                        {
                            // The pending corner is marked with a square of side A2 in
                            // MSColor[10].
                            frm1.mgrfx.DrawRectangle(MPen0, (float)(dX0[iNQ] / dWScale - A + dVSXM), (float)(1.0 - dY0[iNQ] / dWScale - A + dVSYM), (float)A2, (float)A2);
                            frm1.pictureBox1.Image = frm1.modelbmp;
                        }
                    }
                    catch { }
                    // Shows the new corner in scientific notation with ten decimals.
                    frm2.textBox1.Text = string.Format("{0:E10}", dX0[iNQ]);
                    frm2.textBox2.Text = string.Format("{0:E10}", dY0[iNQ]);
                    // The fourth corner completes an element, with the corners taken in click
                    // order as nodes 1..4.
                    if (iNQ == 4)
                    {                                        //要素に登録
                        // Element storage grows by iNPEmax when the next element number would pass
                        // iReNE. Node storage grows when the f new nodes would pass iReNP.
                        if (iNE > iReNE - 1)
                        {
                            model.RedimNodes(0, iReNE + iNPEmax, 0, 0, 0, 0, 0);
                        }
                        if (iNP > iReNP - f)
                        {
                            model.RedimNodes(iReNP + iNPEmax, 0, 0, 0, 0, 0, 0);
                        }
                        // The element gets fresh node numbers after iNP. Existing nodes are not
                        // reused here, so the new element shares no node with earlier ones.
                        iNE++;
                        for (a = 1; a <= 4; a++)
                        {
                            iINode[a, iNE] = iNP + a;
                            dXX[iINode[a, iNE]] = dX0[a];
                            dYY[iINode[a, iNE]] = dY0[a];
                        }
                        if (bOrder2nd)
                        {
                            // Midside node a+4 sits at the midpoint of corner a and the next
                            // corner, wrapping so that node 8 lies between corners 4 and 1.
                            for (a = 1; a <= 4; a++)
                            {
                                b = a + 1;
                                if (b >= 5) b = 1;
                                iINode[a + 4, iNE] = iNP + a + 4;
                                dXX[iNP + a + 4] = 0.5 * (dXX[iINode[a, iNE]] + dXX[iINode[b, iNE]]);
                                dYY[iNP + a + 4] = 0.5 * (dYY[iINode[a, iNE]] + dYY[iINode[b, iNE]]);
                            }
                        }
                        // iNP advances only after numbering, because the numbers above are taken
                        // relative to the old iNP.
                        iNP += f;
                        try
                        {                                        //登録したノードの描画
                            // With nodes hidden, MPen is the background colour, so this covers the
                            // pending-corner markers drawn on earlier clicks.
                            if (!bDispNode && frm1.modelbmp != null)
                            {
                                for (a = 1; a <= f; a++)
                                {
                                    frm1.mgrfx.DrawRectangle(
                                        MPen,
                                        (float)(dXX[iINode[a, iNE]] / dWScale - A + dVSXM),
                                        (float)(1.0 - dYY[iINode[a, iNE]] / dWScale - A + dVSYM),
                                        (float)A2,
                                        (float)A2);
                                }
                            }
                            //要素
                            if (bDispSolid & iNE != 0)
                            {
                                // Sized 9 for 1-based indexes up to 8.
                                double[] XX = new double[9];
                                double[] YY = new double[9];
                                double dDashLength = 1000.0;
                                PointF[] PPoint = new PointF[f];
                                SolidBrush BBrush = new SolidBrush(MSColor[iVColorElemSolid]);
                                if (frm1.modelbmp != null)
                                {
                                    for (a = 1; a <= f; a++)
                                    {
                                        XX[a] = dXX[iINode[a, iNE]] / dWScale + dVSXM;
                                        YY[a] = 1.0 - dYY[iINode[a, iNE]] / dWScale + dVSYM;
                                    }
                                    // For first order, PPoint takes each edge's start after
                                    // bCheckGrf adjusts it. For second order, the outline
                                    // alternates corner and midside node: 1, 5, 2, 6, 3, 7, 4, 8.
                                    if (!bOrder2nd)
                                    {
                                        for (a = 1; a <= 4; a++)
                                        {
                                            cc = a + 1;
                                            if (cc >= 5) cc = 1;
                                            double CX = XX[a];
                                            double CY = YY[a];
                                            double DX = XX[cc];
                                            double DY = YY[cc];
                                            bCheckGrf(dDashLength, ref CX, ref CY, ref DX, ref DY);
                                            PPoint[a - 1].X = (float)CX;
                                            PPoint[a - 1].Y = (float)CY;
                                        }
                                    }
                                    else
                                    {
                                        for (a = 1; a <= 4; a++)
                                        {
                                            cc = a + 1;
                                            d = a + 4;
                                            if (cc >= 5) cc = 1;
                                            double CX = XX[a];
                                            double CY = YY[a];
                                            double DX = XX[d];
                                            double DY = YY[d];
                                            bCheckGrf(dDashLength, ref CX, ref CY, ref DX, ref DY);
                                            PPoint[2 * (a - 1)].X = (float)CX;
                                            PPoint[2 * (a - 1)].Y = (float)CY;
                                            CX = XX[d];
                                            CY = YY[d];
                                            DX = XX[cc];
                                            DY = YY[cc];
                                            bCheckGrf(dDashLength, ref CX, ref CY, ref DX, ref DY);
                                            PPoint[2 * (a - 1) + 1].X = (float)CX;
                                            PPoint[2 * (a - 1) + 1].Y = (float)CY;
                                        }
                                    }
                                    // Fills the outline gathered above with the solid element
                                    // colour.
                                    frm1.mgrfx.FillPolygon(BBrush, PPoint);
                                }
                                PPoint = new PointF[0];
                            }//bDispSolid
                            //要素辺
                            if (bDispEdge)
                            {
                                // Draws each edge unless bCheckGrf rejects it. A second-order edge
                                // is drawn in two halves through its midside node.
                                double X1, Y1, X2, Y2;
                                double dDashLength = 1000.0;
                                double[] XX = new double[9];
                                double[] YY = new double[9];
                                if (frm1.modelbmp != null)
                                {
                                    for (a = 1; a <= f; a++)
                                    {
                                        XX[a] = dXX[iINode[a, iNE]] / dWScale + dVSXM;
                                        YY[a] = 1.0 - dYY[iINode[a, iNE]] / dWScale + dVSYM;
                                    }
                                    for (a = 1; a <= 4; a++)         //要素を描く
                                    {
                                        if (!bOrder2nd)
                                        {
                                            cc = a + 1;
                                            if (cc >= 5) cc = 1;
                                            X1 = XX[a];
                                            Y1 = YY[a];
                                            X2 = XX[cc];
                                            Y2 = YY[cc];
                                            if (!bCheckGrf(dDashLength, ref X1, ref Y1, ref X2, ref Y2))
                                            {
                                                frm1.mgrfx.DrawLine(MPen2, (float)X1, (float)Y1, (float)X2, (float)Y2);
                                            }
                                        }
                                        else
                                        {
                                            cc = a + 1;
                                            d = a + 4;
                                            if (cc >= 5) cc = 1;
                                            X1 = XX[a];
                                            Y1 = YY[a];
                                            X2 = XX[d];
                                            Y2 = YY[d];
                                            if (!bCheckGrf(dDashLength, ref X1, ref Y1, ref X2, ref Y2))
                                            {
                                                frm1.mgrfx.DrawLine(MPen2, (float)X1, (float)Y1, (float)X2, (float)Y2);
                                            }
                                            X1 = XX[d];
                                            Y1 = YY[d];
                                            X2 = XX[cc];
                                            Y2 = YY[cc];
                                            if (!bCheckGrf(dDashLength, ref X1, ref Y1, ref X2, ref Y2))
                                            {
                                                frm1.mgrfx.DrawLine(MPen2, (float)X1, (float)Y1, (float)X2, (float)Y2);
                                            }
                                        }
                                    }
                                    if (!bOrder2nd)
                                    {
                                        // Draws a short line from the middle of edge 1–2 halfway
                                        // toward the middle of edge 4–1. For corners (0,0), (2,0),
                                        // (2,2), (0,2), it runs from (1,0) to (0.5,0.5), inside
                                        // the element near corner 1.
                                        double QX = 0.5 * (dXX[iINode[1, iNE]] + dXX[iINode[2, iNE]]);  //中辺点の作成
                                        double QY = 0.5 * (dYY[iINode[1, iNE]] + dYY[iINode[2, iNE]]);
                                        double ansx0 = 0.5 * (QX + 0.5 * dXX[iINode[4, iNE]] + 0.5 * dXX[iINode[1, iNE]]);
                                        double ansy0 = 0.5 * (QY + 0.5 * dYY[iINode[4, iNE]] + 0.5 * dYY[iINode[1, iNE]]);
                                        X1 = QX / dWScale + dVSXM;
                                        Y1 = 1.0 - QY / dWScale + dVSYM;
                                        X2 = ansx0 / dWScale + dVSXM;
                                        Y2 = 1.0 - ansy0 / dWScale + dVSYM;
                                        if (!bCheckGrf(dDashLength, ref X1, ref Y1, ref X2, ref Y2))
                                        {
                                            frm1.mgrfx.DrawLine(MPen2, (float)X1, (float)Y1, (float)X2, (float)Y2);
                                        }
                                    }
                                    else
                                    {
                                        // The second-order form starts at the quarter point
                                        // between node 1 and node 5 and goes halfway toward the
                                        // point between nodes 8 and 1. For the same square, it
                                        // runs from (0.5,0) to (0.25,0.25).
                                        double QX = 0.5 * (dXX[iINode[1, iNE]] + dXX[iINode[5, iNE]]);  //中辺点の作成
                                        double QY = 0.5 * (dYY[iINode[1, iNE]] + dYY[iINode[5, iNE]]);
                                        double ansx0 = 0.5 * (QX + 0.5 * (dXX[iINode[8, iNE]] + dXX[iINode[1, iNE]]));
                                        double ansy0 = 0.5 * (QY + 0.5 * (dYY[iINode[8, iNE]] + dYY[iINode[1, iNE]]));
                                        X1 = QX / dWScale + dVSXM;
                                        Y1 = 1.0 - QY / dWScale + dVSYM;
                                        X2 = ansx0 / dWScale + dVSXM;
                                        Y2 = 1.0 - ansy0 / dWScale + dVSYM;
                                        if (!bCheckGrf(dDashLength, ref X1, ref Y1, ref X2, ref Y2))
                                        {
                                            frm1.mgrfx.DrawLine(MPen2, (float)X1, (float)Y1, (float)X2, (float)Y2);
                                        }
                                    }
                                }
                            }//bDispEdge
                            //要素ノード
                            if (bDispNode && frm1.modelbmp != null)
                            {
                                // Draws a node square for every node of the new element in the
                                // node colour.
                                for (a = 1; a <= f; a++)
                                {
                                    frm1.mgrfx.DrawRectangle(
                                        MPen,
                                        (float)(dXX[iINode[a, iNE]] / dWScale - A + dVSXM),
                                        (float)(1.0 - dYY[iINode[a, iNE]] / dWScale - A + dVSYM),
                                        (float)A2,
                                        (float)A2);
                                }
                            }
                            // The element number is drawn at the average of the four corners,
                            // shifted by dNumOffset2 and back by half the font size. It is red
                            // when bCheckUpSide returns false for the element.
                            if ((bElemNum) & (iNE != 0) & frm1.modelbmp != null)
                            {
                                try
                                {
                                    if (bCheckUpSide(iNE))
                                    {
                                        MBrush1 = new SolidBrush(cElemNum);                         //要素ナンバー用ブラシ
                                    }
                                    else
                                    {
                                        MBrush1 = new SolidBrush(Color.Red);
                                    }
                                    double dX = 0.0;
                                    double dY = 0.0;
                                    for (a = 1; a <= 4; a++)
                                    {
                                        dX += dXX[iINode[a, iNE]];
                                        dY += dYY[iINode[a, iNE]];
                                    }
                                    dX = 0.25 * dX / dWScale;
                                    dY = 1.0 - 0.25 * dY / dWScale;
                                    frm1.mgrfx.DrawString(iNE.ToString(), MFont, MBrush1,
                                            (float)(dX + (double)dNumOffset2 - 0.5 * dNumSize + dVSXM),
                                            (float)(dY - 0.5 * dNumSize + dVSYM));
                                }
                                catch { }
                            }
                            // Each node number is drawn right of its node, shifted by dNumOffset2.
                            if ((bNodeNum) & (iNP != 0) & frm1.modelbmp != null)
                            {
                                for (a = 1; a <= f; a++)
                                {
                                    frm1.mgrfx.DrawString(iINode[a, iNE].ToString(), MFont, MBrush,
                                            (float)(dXX[iINode[a, iNE]] / dWScale + dNumOffset2 + dVSXM),
                                            (float)(1.0 - dYY[iINode[a, iNE]] / dWScale + dVSYM));
                                }
                            }
                        }
                        catch { }
                        // Empties the pending list so dX0/dY0 are refilled from slot 1 for the
                        // next element.
                        iNQ = 0;
                        if (bShowEList)
                        {
                            model.EList();
                            model.NList();
                        }
                        // Clears the pending flags, sets bDirtFlag, shows the new element and node
                        // totals, reports "created one new element" in the status bar, and writes
                        // the log.
                        bNFlag = false;
                        bAFlag = false;
                        bDirtFlag = true;
                        frm2.button2.BackColor = MSColor[10];
                        frm2.label8.Text = iNE.ToString();
                        frm2.label9.Text = iNP.ToString();
                        frm1.statusBarPanel4.Text = "1個の要素を新たに作成しました";
                        model.WriteLog();
                    }
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {              //ノードの削除
                // Erases the last pending corner's square by drawing over it in the background
                // colour with MPen3.
                if (bNFlag && frm1.modelbmp != null)
                {
                    try
                    {                       //選択していたノードを削除
                        double ax = dX0[iNQ] / dWScale;
                        double ay = 1.0 - dY0[iNQ] / dWScale;
                        frm1.mgrfx.DrawRectangle(MPen3, (float)(ax - A + dVSXM), (float)(ay - A + dVSYM), (float)(A2), (float)(A2));
                        frm1.pictureBox1.Image = frm1.modelbmp;
                        // The erase can cover nearby existing nodes. Any node accepted by
                        // bCheckNode1 that lies within 0.33 × A of the erased spot is redrawn.
                        // Both positions leave out dVSXM/dVSYM, so the offsets cancel in the
                        // distance.
                        if (bDispNode)
                        {                              //ノードを再描画
                            for (a = 1; a <= iNP; a++)
                            {
                                if (bCheckNode1(a, A))
                                {
                                    double BX = dXX[a] / (double)dWScale;
                                    double BY = 1.0 - dYY[a] / (double)dWScale;
                                    double CX = Math.Pow((BX - ax) * (BX - ax) + (BY - ay) * (BY - ay), 0.5);
                                    if (CX < 0.33 * A)
                                    {
                                        frm1.mgrfx.DrawRectangle(MPen, (float)(BX - A + dVSXM), (float)(BY - A + dVSYM), (float)(A2), (float)(A2));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                // Removing the only pending corner brings iNQ to 0 and clears bNFlag. A right
                // click with nothing pending makes iNQ −1, which resets it to 0, sets iMFlag to 0
                // and calls model.LampOff.
                iNQ--;
                if (iNQ == 0)
                {
                    bNFlag = false;
                    frm2.button2.BackColor = MSColor[10];
                }
                if (iNQ < 0)
                {
                    iNQ = 0;
                    iMFlag = 0;
                    model.LampOff();
                }
            }
        }//MF01
    }
}
