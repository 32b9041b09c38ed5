/*
 * Three editing commands on the shared model arrays, each following the same pattern: read
 * parameters from text boxes on frm2, validate them, save a backup, then change node and element
 * data in place. iSubElem splits each selected element into an r by s grid through bSubDevide. It
 * then clears the originals' connectivity, merges coincident nodes among the new elements,
 * compresses element and node numbering, and re-runs the tie, heat-transfer and infinite checks.
 * iConvCurve chains four selected curves into a closed loop by matching endpoints within a length
 * tolerance, records the order in DCurve and DCurveType, and has ConvertElem mesh the patch before
 * merging and compressing nodes. MoveNodes rotates, translates and scales the selected nodes about
 * a base point. Every failure sets Error, shows a status message (iConvCurve's outer catch shows
 * none) and returns without further edits.
 */
using System;

namespace PolarFEM
{
    public partial class Model : V
    {
        /// <summary>
        /// Returns iNE on every path, including failures. Error is only ever set to true here,
        /// never reset, so the caller must clear it before calling.
        /// </summary>
        public int iSubElem(ref bool Error)//要素分割
        {
            int i, j, k, kk, m, n, p, q, r, s, t;
            double u, v, w;
            int iNei;
            try
            {
                WaitCursor(true, 1);
                System.Windows.Forms.Application.DoEvents();

                // Defaults that are always overwritten by the parsing below before use.
                r = 2;
                s = 2;
                v = 1.0;
                w = 1.0;

                // The number the first appended element would take, captured before bSubDevide
                // runs; together with n it bounds the element range passed to bNodeMerge2.
                t = iNE + 1;

                try
                {
                    // A fractional entry is truncated and written back to the box. For example,
                    // "3.7" gives r = 3 and the box shows "3". A negative entry such as -2.5 gives
                    // u - (int)u = -0.5, so the box is left as is, but r = -2 is rejected just
                    // below.
                    u = double.Parse(frm2.textBox4.Text);
                    if (u - (int)u > dSmall) frm2.textBox4.Text = ((int)u).ToString();
                    r = (int)u;
                    // The accepted range is 1 to iReSub inclusive.
                    if (r < 1)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ1,3の分割数が正しくありません.正の整数を入力する必要があります.";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                    else if (r > iReSub)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ1,3の分割数が大きすぎます.(<" + iReSub.ToString() + ")";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ1,3の分割数が正しくありません.正の整数を入力する必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }

                try
                {
                    // Same parsing and range rules as r, applied to the division count of edges 2
                    // and 4.
                    u = double.Parse(frm2.textBox6.Text);
                    if (u - (int)u > dSmall) frm2.textBox6.Text = ((int)u).ToString();
                    s = (int)u;
                    if (s < 1)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ2,4の分割数が正しくありません.正の整数を入力する必要があります.";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                    else if (s > iReSub)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ2,4の分割数が大きすぎます.(<" + iReSub.ToString() + ")";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ2,4の分割数が正しくありません.正の整数を入力する必要があります.";
                    WaitCursor(false, 0);
                    WriteLog();
                    return iNE;
                }

                try
                {
                    // Any real number is accepted except one whose magnitude is below dSmall, so
                    // negative values pass. v and w are passed to bSubDevide together with r and
                    // s.
                    v = double.Parse(frm2.textBox5.Text);
                    if (Math.Abs(v) < dSmall)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ1,3の不等が小さすぎます.0でない実数を入力する必要があります.";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ1,3の不等が正しくありません.0でない実数を入力する必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }
                try
                {
                    w = double.Parse(frm2.textBox7.Text);
                    if (Math.Abs(w) < dSmall)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ2,4の不等が小さすぎます.0でない実数を入力する必要があります.";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "要素分割を中止しました.エッジ2,4の不等が正しくありません.0でない実数を入力する必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }

                //BackUp
                BackUPSave("要素分割");
                // The backup is taken only after all four inputs are valid, so a rejected entry
                // leaves the model and the backup history untouched.
                frm1.statusBarPanel4.Text = "要素を分割しています...";
                WriteLog();
                System.Windows.Forms.Application.DoEvents();

                // m = 1 gives 4 connectivity slots per element for linear elements; m = 2 gives 8
                // for second-order elements. These slots are cleared below.
                if (bOrder2nd == false) m = 1; else m = 2;
                //配列の数を減らすことはできない 
                if (iNE + (r * s * iNElemSet) > iReNE) RedimNodes(0, iNE + (r * s * iNElemSet), 0, 0, 0, 0, 0);
                //配列の数を減らすことはできない 
                if (bOrder2nd == false) k = iNP + (r + 1) * (s + 1) * iNElemSet; else k = iNP + ((r + 1) * (s + 1) + r * (s + 1) + (r + 1) * s) * iNElemSet;
                // k is the node count needed in the worst case, assuming no merging. Linear
                // elements need (r+1)(s+1) nodes per selected element; second order adds
                // r(s+1)+(r+1)s midside nodes. For r = 2, s = 3 that is 12 nodes per element
                // linear and 12+8+9 = 29 second order. Arrays are only grown here, never shrunk.
                if (k > iReNP) RedimNodes(k, 0, 0, 0, 0, 0, 0);

                // Performs the subdivision with the validated counts and ratios; its return value
                // is not checked.
                bSubDevide(r, s, v, w);

                System.Windows.Forms.Application.DoEvents();
                // The stop flag is read after DoEvents lets the UI run, so a stop ends the command
                // here and keeps any changes made so far.
                if (bStopFlag == true) return iNE;

                // Every selected original element loses all of its node references. Its number
                // stays in place until the compaction steps that follow.
                for (p = 1; p <= iNElemSet; p++)
                {
                    kk = iElemSet[p];
                    for (q = 1; q <= 4 * m; q++)
                    {
                        iINode[q, kk] = 0;
                    }
                }

                n = iNE;

                frm1.statusBarPanel4.Text = "分割要素の節点をマージしています...";
                WriteLog();
                System.Windows.Forms.Application.DoEvents();

                // Merging covers only elements t to n, the ones added by this command. Each step
                // that reports a change clears bAFlag.
                if (bNodeMerge2(t, n) == true) bAFlag = false;

                System.Windows.Forms.Application.DoEvents();
                if (bStopFlag == true)
                {
                    WaitCursor(false, 0);
                    return iNE;
                }

                frm1.statusBarPanel4.Text = "要素分割...要素番号を圧縮しています...";
                WriteLog();

                System.Windows.Forms.Application.DoEvents();

                // Element numbers are compressed before node numbers, and the tie check runs after
                // the node renumbering.
                if (bCompElem() == true) bAFlag = false;

                System.Windows.Forms.Application.DoEvents();
                if (bStopFlag == true)
                {
                    WaitCursor(false, 0);
                    return iNE;
                }

                frm1.statusBarPanel4.Text = "要素分割...節点番号を圧縮しています...";
                WriteLog();

                System.Windows.Forms.Application.DoEvents();

                if (bCompNode() == true) bAFlag = false;

                if (iNTie != 0) TieCheck();

                System.Windows.Forms.Application.DoEvents();
                if (bStopFlag == true)
                {
                    WaitCursor(false, 0);
                    return iNE;
                }

                // Heat-transfer data is corrected only when some exists, but CheckHeat always
                // runs.
                if (iNumHT != 0)
                {
                    frm1.statusBarPanel4.Text = "要素分割...熱伝達を修正しています...";
                    System.Windows.Forms.Application.DoEvents();
                    WriteLog();

                    bHTCheck(false);
                }

                CheckHeat();

                System.Windows.Forms.Application.DoEvents();
                if (bStopFlag == true)
                {
                    WaitCursor(false, 0);
                    return iNE;
                }

                // Ties are checked a second time at the end, and infinite entries once, each only
                // when such entries are present.
                if (iNTie != 0) TieCheck();
                if (iNInf != 0) InfCheck();

                // 配列を圧縮
                iNei = iNE / iNPEmax * iNPEmax + iNPEmax;
                // Capacities are shrunk to the next multiple of iNPEmax strictly above the current
                // count. For example, iNE = 250 with iNPEmax = 100 gives 300, and iNE = 300 gives
                // 400. Element arrays are resized first, then node arrays.
                RedimNodes(0, iNei, 0, 0, 0, 0, 0);
                iNei = iNP / iNPEmax * iNPEmax + iNPEmax;
                RedimNodes(iNei, 0, 0, 0, 0, 0, 0);

                if (bShowEList == true)
                {
                    EList();
                    NList();
                }
                // The model is marked dirty only on this full-success path.
                bDirtFlag = true;
                WaitCursor(false, 0);
                return iNE;
            }
            catch
            {
                // Any exception after validation lands here. The arrays keep whatever state they
                // had reached; the backup saved earlier is the only copy taken before the edits.
                Error = true;
                frm1.statusBarPanel4.Text = "要素分割中にエラーが発生しました.";
                WriteLog();
                WaitCursor(false, 0);
                return iNE;
            }
        }
        /// <summary>
        /// Builds p by q elements bounded by the first four selected curves once their endpoints
        /// form a closed loop. Returns iNE on every path.
        /// </summary>
        public int iConvCurve(ref bool Error)//カーブ〜要素変換
        {
            try
            {
                WaitCursor(true, 1);

                frm1.statusBarPanel4.Text = "カーブ～要素変換...要素を作成しています...";
                WriteLog();
                System.Windows.Forms.Application.DoEvents();

                bool ReDimFlag;
                int i, j, k, m;
                int p = 2;
                int q = 2;
                double s = 1.0;
                double t = 1.0;
                int iAngFlag = 0;
                int[] iCurveTurn = new int[5];
                double u;
                double[] x11 = new double[5];
                double[] y11 = new double[5];
                double[] x22 = new double[5];
                double[] y22 = new double[5];
                double sx, sy, ex, ey;
                double v;
                double w;
                double x, y;

                // At least four curves must be selected; only entries 1 to 4 are used.
                if (iNCurveSet < 4)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "指定カーブ数が不足しています(" + iNCurveSet.ToString() + ") ．4カーブを指定する必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }

                // Line curves take their stored endpoints. Arcs compute theirs from centre, radius
                // and the two angles in radians. For example, centre (0,0), radius 2, angles 0 and
                // π/2 give (2,0) and (0,2).
                for (i = 1; i <= 5 - 1; i++)
                {
                    if (bCurveSet[i] == false)
                    {
                        x11[i] = dLx1[iCurveSet[i]];
                        y11[i] = dLy1[iCurveSet[i]];
                        x22[i] = dLx2[iCurveSet[i]];
                        y22[i] = dLy2[iCurveSet[i]];
                    }
                    else
                    {
                        x11[i] = dCntX[iCurveSet[i]] + dRad[iCurveSet[i]] * Math.Cos(dAng1[iCurveSet[i]]);
                        y11[i] = dCntY[iCurveSet[i]] + dRad[iCurveSet[i]] * Math.Sin(dAng1[iCurveSet[i]]);
                        x22[i] = dCntX[iCurveSet[i]] + dRad[iCurveSet[i]] * Math.Cos(dAng2[iCurveSet[i]]);
                        y22[i] = dCntY[iCurveSet[i]] + dRad[iCurveSet[i]] * Math.Sin(dAng2[iCurveSet[i]]);
                    }
                }

                // u is the matching tolerance: 5% of the shortest chord among curves longer than
                // dSmall. Chords of 10 and 4 give u = 0.2. If every chord is degenerate, u stays
                // at 1e+300 and any endpoints match.
                u = 1e+300;
                for (i = 1; i <= 5 - 1; i++)
                {
                    v = 0.05D * Math.Pow(Math.Pow(x22[i] - x11[i], 2.0D) + Math.Pow(y22[i] - y11[i], 2.0D), 0.5D);
                    if (v > dSmall & u > v)
                    {
                        u = v;
                    }
                }

                DCurve[1] = iCurveSet[1];
                // DCurveType stores the negation of bCurveSet, so it is true for line curves.
                DCurveType[1] = !bCurveSet[1];

                iCurveTurn[1] = 1;
                // The first curve is oriented so that it runs toward larger x. (sx,sy) is kept for
                // the closing check, and (ex,ey) is the end the chain grows from.
                if (x22[iCurveTurn[1]] >= x11[iCurveTurn[1]])
                {
                    sx = x11[iCurveTurn[1]];
                    sy = y11[iCurveTurn[1]];
                    ex = x22[iCurveTurn[1]];
                    ey = y22[iCurveTurn[1]];
                }
                else
                {
                    sx = x22[iCurveTurn[1]];
                    sy = y22[iCurveTurn[1]];
                    ex = x11[iCurveTurn[1]];
                    ey = y11[iCurveTurn[1]];
                }

                v = 1e+300;
                iCurveTurn[2] = 0;
                // Among curves 2 to 4, a candidate qualifies when exactly one endpoint lies within
                // u of the current end, and the closest qualifying one wins. iAngFlag 0 means its
                // first endpoint touches, so its second endpoint becomes the new end. If both
                // endpoints lie within u, that curve is taken at once.
                for (i = 2; i <= 5 - 1; i++)
                {
                    x = Math.Pow(Math.Pow(x11[i] - ex, 2.0D) + Math.Pow(y11[i] - ey, 2.0D), 0.5);
                    y = Math.Pow(Math.Pow(x22[i] - ex, 2.0D) + Math.Pow(y22[i] - ey, 2.0D), 0.5);
                    if (x < u & y > u & v > x)
                    {
                        v = x;
                        iCurveTurn[2] = i;
                        if (x <= y) iAngFlag = 0; else iAngFlag = 1;
                    }
                    else if (x > u & y < u & v > y)
                    {
                        v = y;
                        iCurveTurn[2] = i;
                        if (x <= y) iAngFlag = 0; else iAngFlag = 1;
                    }
                    else if (x <= u & y < u)
                    {
                        iCurveTurn[2] = i;
                        iAngFlag = 0;
                        break;
                    }
                }
                // No curve touches the end of the first curve, so the loop cannot continue and the
                // error names curve 1.
                if (iCurveTurn[2] == 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.端点(カーブ" + iCurveSet[iCurveTurn[1]].ToString() + ")が一致しません.カーブの端点間を近づける必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }

                DCurve[2] = iCurveSet[iCurveTurn[2]];
                DCurveType[2] = !bCurveSet[iCurveTurn[2]];
                // The far endpoint of the second curve becomes the point the third curve must
                // touch.
                if (iAngFlag == 0)
                {
                    ex = x22[iCurveTurn[2]];
                    ey = y22[iCurveTurn[2]];
                }
                else
                {
                    ex = x11[iCurveTurn[2]];
                    ey = y11[iCurveTurn[2]];
                }

                v = 1e+300;
                iCurveTurn[3] = 0;
                // The same search, skipping the curve already chosen second.
                for (i = 2; i <= 5 - 1; i++)
                {
                    if (i != iCurveTurn[2])
                    {
                        x = Math.Pow(Math.Pow(x11[i] - ex, 2.0D) + Math.Pow(y11[i] - ey, 2.0D), 0.5);
                        y = Math.Pow(Math.Pow(x22[i] - ex, 2.0D) + Math.Pow(y22[i] - ey, 2.0D), 0.5);
                        if (x < u & y > u & v > x)
                        {
                            v = x;
                            iCurveTurn[3] = i;
                            if (x <= y) iAngFlag = 0; else iAngFlag = 1;
                        }
                        else if (x > u & y < u & v > y)
                        {
                            v = y;
                            iCurveTurn[3] = i;
                            if (x <= y) iAngFlag = 0; else iAngFlag = 1;
                        }
                        else if (x <= u & y < u)
                        {
                            iCurveTurn[3] = i;
                            break;
                        }
                    }
                }

                DCurve[3] = iCurveSet[iCurveTurn[3]];
                DCurveType[3] = !bCurveSet[iCurveTurn[3]];
                // No third curve matches; the error names the second curve.
                if (iCurveTurn[3] == 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.端点(カーブ" + iCurveSet[iCurveTurn[2]].ToString() + ")が一致しません.カーブの端点間を近づける必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }

                // Of indices 2 to 4, exactly one is neither the second nor the third curve, and it
                // becomes the fourth.
                for (i = 2; i <= 5 - 1; i++)
                {
                    if (!(i == iCurveTurn[2] | i == iCurveTurn[3]))
                    {
                        iCurveTurn[4] = i;
                        DCurve[4] = iCurveSet[i];
                        DCurveType[4] = !bCurveSet[i];
                    }
                }
                // The far end of the third curve, where the fourth must start.
                if (iAngFlag == 0)
                {
                    ex = x22[iCurveTurn[3]];
                    ey = y22[iCurveTurn[3]];
                }
                else
                {
                    ex = x11[iCurveTurn[3]];
                    ey = y11[iCurveTurn[3]];
                }

                // The fourth curve fails only if neither endpoint lies within u. Its nearer
                // endpoint decides which end is the start.
                x = Math.Pow(Math.Pow(x11[iCurveTurn[4]] - ex, 2.0D) + Math.Pow(y11[iCurveTurn[4]] - ey, 2.0D), 0.5);
                y = Math.Pow(Math.Pow(x22[iCurveTurn[4]] - ex, 2.0D) + Math.Pow(y22[iCurveTurn[4]] - ey, 2.0D), 0.5);
                if (x > u & y > u)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.端点(カーブ" + iCurveSet[iCurveTurn[3]].ToString() + ")が一致しません.カーブの端点間を近づける必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }
                if (x <= y) iAngFlag = 0; else iAngFlag = 1;
                if (iAngFlag == 0)
                {
                    ex = x22[iCurveTurn[4]];
                    ey = y22[iCurveTurn[4]];
                }
                else
                {
                    ex = x11[iCurveTurn[4]];
                    ey = y11[iCurveTurn[4]];
                }
                // Closing check: the far end of the fourth curve must lie within u of the start
                // (sx,sy) of the first curve.
                x = Math.Pow(Math.Pow(sx - ex, 2.0D) + Math.Pow(sy - ey, 2.0D), 0.5);
                if (x > u)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.端点(カーブ" + iCurveSet[iCurveTurn[4]].ToString() + ")が一致しません.カーブの端点間を近づける必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }

                try
                {
                    // u is reused here for the parsed division count, since the tolerance is no
                    // longer needed. The truncation and 1 to iReSub rules match those of iSubElem.
                    u = double.Parse(frm2.textBox4.Text);
                    if (u - (int)u > dSmall) frm2.textBox4.Text = ((int)u).ToString();
                    p = (int)u;
                    if (p < 1)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ1の分割数が正しくありません(>1).正の整数を入力する必要があります.";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                    else if (p > iReSub)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ1の分割数が大きすぎます.(<" + iReSub.ToString() + ")";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ1の分割数が正しくありません.正の整数を入力する必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }

                try
                {
                    u = double.Parse(frm2.textBox6.Text);
                    if (u - (int)u > dSmall) frm2.textBox6.Text = ((int)u).ToString();
                    q = (int)u;
                    if (q < 1)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ2の分割数が正しくありません.正の整数を入力する必要があります.";
                        WaitCursor(false, 0);
                        WriteLog();
                        return iNE;
                    }
                    else if (q > iReSub)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ2の分割数が大きすぎます.(<" + iReSub.ToString() + ")";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ2の分割数が正しくありません.正の整数を入力する必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }

                try
                {
                    // s and t may be any real number whose magnitude is at least dSmall; both are
                    // handed to ConvertElem.
                    s = double.Parse(frm2.textBox5.Text);
                    if (Math.Abs(s) < dSmall)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ1の不等が小さすぎます.0でない実数を入力する必要があります.";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ1の不等が正しくありません.0でない実数を入力する必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }
                try
                {
                    t = double.Parse(frm2.textBox7.Text);
                    if (Math.Abs(t) < dSmall)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ2の不等が小さすぎます.0でない実数を入力する必要があります.";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.カーブ2の不等が正しくありません.0でない実数を入力する必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }
                try
                {
                    // Negative entries are rejected. Others are written back truncated, so "2.9"
                    // becomes "2".
                    v = double.Parse(frm2.textBox34.Text);
                    if (v < 0)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.修正反復数が正しくありません.負でない整数を入力する必要があります.";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                    else
                    {
                        frm2.textBox34.Text = ((int)v).ToString();
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.修正反復数Nが正しくありません.負でない整数を入力する必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }
                try
                {
                    w = double.Parse(frm2.textBox51.Text);
                    // The accepted range is dSmall to 1 inclusive. For example, 0.5 passes, while
                    // 0 and 1.2 are rejected.
                    if (w < dSmall | w > 1.0D)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.反復緩和係数αが正しくありません.0でない0～1の実数を入力する必要があります.";
                        WriteLog();
                        WaitCursor(false, 0);
                        return iNE;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "カーブ～要素変換を中止しました.反復緩和係数αが正しくありません.0でない0～1の実数を入力する必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNE;
                }

                BackUPSave("ｶｰﾌﾞ～要素変換ﾞ");

                // j is the number the first element built by ConvertElem would take; it and m
                // bound the merge range.
                j = iNE + 1;

                // Element capacity needs p*q more slots and, when short, is rounded to the next
                // multiple of iNPEmax above. For example, iNE = 95, p = q = 2 and iNPEmax = 50
                // give k = 99, which becomes 100.
                k = iNE + (p * q);
                if (k > iReNE)
                {
                    k = (k / iNPEmax * iNPEmax) + iNPEmax;
                    RedimNodes(0, k, 0, 0, 0, 0, 0);
                }

                // Linear meshes check room for 4pq new nodes and second-order meshes for 8pq, but
                // both grow the node arrays to iNP + 8pq. ConvertElem reports failure through
                // Error, which ends the command before merging.
                if (bOrder2nd == false)
                {
                    ReDimFlag = false;
                    if ((iNP + (4 * p * q)) > iReNP)
                    {
                        RedimNodes(iNP + (8 * p * q), 0, 0, 0, 0, 0, 0);
                        ReDimFlag = true;
                    }
                    ConvertElem(p, q, s, t, ref Error);
                    if (Error) { WaitCursor(false, 0); return iNE; }
                }
                else
                {
                    ReDimFlag = false;
                    if ((iNP + (8 * p * q)) > iReNP)
                    {
                        RedimNodes(iNP + (8 * p * q), 0, 0, 0, 0, 0, 0);
                        ReDimFlag = true;
                    }
                    ConvertElem(p, q, s, t, ref Error);
                    if (Error) { WaitCursor(false, 0); return iNE; }
                }

                frm1.statusBarPanel4.Text = "カーブ～要素変換...節点をマージしています...";
                WriteLog();
                System.Windows.Forms.Application.DoEvents();

                m = iNE;
                // Nodes are merged only among the newly built elements, j to iNE.
                if (bNodeMerge2(j, m) == true)
                {
                    bDirtFlag = true;
                    bAFlag = false;
                }

                frm1.statusBarPanel4.Text = "カーブ～要素変換...節点番号を圧縮しています...";
                WriteLog();
                System.Windows.Forms.Application.DoEvents();

                if (bCompNode() == true)
                {
                    bDirtFlag = true;
                    bAFlag = false;
                }

                // Only when node arrays were grown above: k is the next multiple of iNPEmax above
                // iNP and is passed to RedimNodes in its second position.
                if (ReDimFlag)
                {
                    k = iNP / iNPEmax * iNPEmax + iNPEmax;
                    RedimNodes(0, k, 0, 0, 0, 0, 0);
                }

                if (bShowEList == true)
                {
                    EList();
                    NList();
                }

                WaitCursor(false, 0);
                return iNE;
            }
            catch
            {
                // Any exception sets Error without a status message.
                Error = true;
                WaitCursor(false, 0);
                return iNE;
            }
        }
        /// <summary>
        /// Transforms each node in iNodeSet[1..iNNodeSet] about the base point (x1, y1).
        /// </summary>
        public void MoveNodes(ref bool Error)//節点移動
        {
            WaitCursor(true, 0);

            frm1.statusBarPanel4.Text = "節点を移動しています...";
            WriteLog();
            System.Windows.Forms.Application.DoEvents();

            int i, j, k;
            double x1, y1, rot, r, r1, dx, dy, h;
            // th is initialised because each branch below assigns it on a different condition.
            double th = 0.0;

            try
            {
                // Each value is parsed on its own. A failure aborts before the backup is taken, so
                // no node is moved.
                x1 = double.Parse(frm2.textBox47.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "節点移動を中止しました.基準点のx座標値が正しくありません.実数を入力する必要があります.";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            try
            {
                y1 = double.Parse(frm2.textBox48.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "節点移動を中止しました.基準点のy座標値が正しくありません.実数を入力する必要があります.";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            try
            {
                // The angle is entered in degrees and converted to radians, so 90 becomes π/2.
                rot = double.Parse(frm2.textBox8.Text) * Math.PI / 180.0D;
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "節点移動を中止しました.回転角度の値が正しくありません.実数を入力する必要があります.";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            try
            {
                dx = double.Parse(frm2.textBox9.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "節点移動を中止しました.x並行移動量の値が正しくありません.実数を入力する必要があります.";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            try
            {
                dy = double.Parse(frm2.textBox10.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "節点移動を中止しました.y並行移動量の値が正しくありません.実数を入力する必要があります.";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            try
            {
                h = double.Parse(frm2.textBox11.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "節点移動を中止しました.x拡大倍率の値が正しくありません.実数を入力する必要があります.";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            try
            {
                r = double.Parse(frm2.textBox12.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "節点移動を中止しました.y拡大倍率の値が正しくありません.実数を入力する必要があります.";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            // Reached only when all seven values parsed.
            BackUPSave("節点移動");
            k = iNNodeSet;
            try
            {
                for (j = 1; j <= k; j++)
                {
                    i = iNodeSet[j];
                    // The node is converted to polar form about the base. r1 is its distance from
                    // the base and th its angle, with the arctangent shifted by π for points left
                    // of the base. For example, node (0,1) with base (1,0) gives atan(-1) + π =
                    // 3π/4 and r1 = √2.
                    r1 = Math.Pow(Math.Pow(dXX[i] - x1, 2.0D) + Math.Pow(dYY[i] - y1, 2.0D), 0.5);
                    if (dXX[i] == x1)
                    {
                        if (dYY[i] > y1) th = Math.PI / 2.0D;
                        if (dYY[i] <= y1) th = -(Math.PI / 2.0D);
                    }
                    else if (dXX[i] - x1 > 0.0D)
                    {
                        th = Math.Atan((dYY[i] - y1) / (dXX[i] - x1));
                    }
                    else
                    {
                        th = Math.Atan((dYY[i] - y1) / (dXX[i] - x1)) + Math.PI;
                    }
                    // The point is rotated about the base, shifted by (dx, dy), and the whole
                    // offset is scaled by h in x and r in y, so the shift is scaled too. For
                    // example, base (0,0), node (1,0), 90°, dx = 1, dy = 0 and h = r = 2 give
                    // (2,2).
                    dXX[i] = x1 + (h * ((r1 * Math.Cos(th + rot)) + dx));
                    dYY[i] = y1 + r * ((r1 * Math.Sin(th + rot)) + dy);
                }
            }
            catch
            {
                // Nodes handled before the exception stay moved; the rest are unchanged.
                Error = true;
                frm1.statusBarPanel4.Text = "節点移動が正常に行われませんでした.";
                WriteLog();
            }

            if (bShowEList == true)
            {
                EList();
                NList();
            }

            // These flags are set even when the loop failed partway.
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false, 0);
        }
    }
}
