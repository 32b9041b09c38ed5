/*
 * Edits the line and arc geometry held in arrays accessed through V, and rebuilds three list boxes
 * on frm10. SubDevCurves replaces each selected curve with devNum graded pieces. DevideLine cuts
 * the first two selected segments at their crossing into four. Both append their new entries after
 * the current counts (iTLN, iTCN) and flag the replaced curves as deleted. They also remove each
 * EX and IN row whose side used a replaced curve, refresh the affected mesh lists, and set
 * bDirtFlag, after saving a backup through BackUPSave. MList, TList and PList each rebuild one
 * list box with a row for every slot whose ID flag is 1, and MList then calls DampList.
 */
namespace PolarFEM
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Model : V
    { 
	    /// <summary>
	    /// Splits each curve in the selection (iCurveSet, with bCurveSet choosing the arc branch
	    /// over the line branch) into devNum consecutive pieces graded by the exponent rt, both
	    /// read from frm5. Error is only ever set to true here, so a successful run leaves the
	    /// caller's value unchanged.
	    /// </summary>
	    public void SubDevCurves(ref bool Error)
	    {
		    // The wait cursor turned on here is turned off again before each early return and at
		    // the end.
		    this.WaitCursor(true, 0);
		    this.frm1.statusBarPanel4.Text = "カーブを分割しています...";
		    this.WriteLog();
		    // DoEvents lets the form process pending messages, such as repainting the status text,
		    // before the work starts.
		    Application.DoEvents();
		    // Flag1 and Flag2 record whether any EX or IN row was deleted for any curve, so each
		    // mesh list is refreshed once at the end.
		    bool Flag1 = false;
		    bool Flag2 = false;
		    // EList2345 counts the EX rows queued for deletion for the current curve, and EList1
		    // holds their numbers from index 1, hence the +1 size. EList6789 and IList1 do the
		    // same for IN rows. Counters and arrays are reset after each curve.
		    int EList2345 = 0;
		    int EList6789 = 0;
		    int[] EList1 = new int[(V.iNEX + 1)];
		    int[] IList1 = new int[(V.iNIN + 1)];
            
		    int devNum, j, i, cv, tempc;
		    double rt, delt, ang2temp;
            // checked makes integer overflow in the index arithmetic throw OverflowException,
            // which the surrounding catch blocks absorb instead of letting the value wrap.
            checked
            {
                try
                {
                    // int.Parse throws on empty or non-numeric text, so the catch below shows the
                    // same message as a zero or negative count. Nothing has been changed yet at
                    // either exit.
                    devNum = int.Parse(frm5.textBox32.Text);
                    if (devNum <= 0)
                    {
                        Error = true;
                        this.frm1.statusBarPanel4.Text = "カーブ分割を中止しました.分割数が正しくありません.0でない正の整数を入力する必要があります.";
                        this.WriteLog();
                        this.WaitCursor(false, 0);
                        return;
                    }
                }
                catch
                {
                    Error = true;
                    this.frm1.statusBarPanel4.Text = "カーブ分割を中止しました.分割数が正しくありません.0でない正の整数を入力する必要があります.";
                    this.WriteLog();
                    this.WaitCursor(false, 0);
                    return;
                }
                try
                {
                    // rt must be nonzero beyond dSmall. Its sign picks which end the short pieces
                    // cluster toward and its size sets how strongly, while rt = 1 gives equal
                    // pieces.
                    rt = double.Parse(frm5.textBox31.Text);
                    if (Math.Abs(rt) < V.dSmall)
                    {
                        Error = true;
                        this.frm1.statusBarPanel4.Text = "カーブ分割を中止しました.不等が正しくありません.0でない実数を入力する必要があります.";
                        this.WriteLog();
                        this.WaitCursor(false, 0);
                        return;
                    }
                }
                catch
                {
                    Error = true;
                    this.frm1.statusBarPanel4.Text = "カーブ分割を中止しました.不等が正しくありません.0でない実数を入力する必要があります.";
                    this.WriteLog();
                    this.WaitCursor(false, 0);
                    return;
                }
                // The backup is taken only after both inputs pass, so rejected input leaves no
                // backup entry.
                this.BackUPSave("カーブ分割");
                try
                {
                    // Curves are processed in selection order. An exception anywhere in this loop
                    // skips the remaining curves, but the list refresh and dirty flag below still
                    // run.
                    for (cv = 1; cv <= V.iNCurveSet; cv++)
                    {
                        tempc = V.iCurveSet[cv];
                        if (!V.bCurveSet[cv])
                        {
                            // Capacity is rounded to the next multiple of iCRVmax strictly above
                            // the needed count, e.g. iTLN = 95, devNum = 10, iCRVmax = 50 gives
                            // 105 / 50 * 50 + 50 = 150.
                            if (V.iTLN + devNum > V.iReLN)
                            {
                                this.RedimNodes(0, 0, 0, (V.iTLN + devNum) / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0, 0);
                            }
                            // The new pieces occupy slots iTLN+1 to iTLN+devNum. The first starts
                            // at the original start point and each later start copies the previous
                            // piece's end, so the chain has no gaps.
                            V.dLx1[V.iTLN + 1] = V.dLx1[tempc];
                            V.dLy1[V.iTLN + 1] = V.dLy1[tempc];
                            i = 2;
                            while (i <= devNum)
                            {
                                // delt is the fraction along the curve of split point i-1. For
                                // devNum = 4 and rt = 2 the points fall at 1/16, 4/16 and 9/16,
                                // giving short pieces near the start. rt = -2 gives 1 - (3/4)^2 =
                                // 7/16, then 3/4 and 15/16, giving short pieces near the end.
                                if (rt > 0.0)
                                {
                                    delt = Math.Pow(((double)(i - 1) / (double)devNum), rt);
                                }
                                else
                                {
                                    delt = 1.0 - Math.Pow(1.0 - (double)(i - 1) / (double)devNum, -rt);
                                }
                                V.dLx2[V.iTLN + i - 1] = V.dLx1[tempc] + delt * (V.dLx2[tempc] - V.dLx1[tempc]);
                                V.dLx1[V.iTLN + i] = V.dLx2[V.iTLN + i - 1];
                                V.dLy2[V.iTLN + i - 1] = V.dLy1[tempc] + delt * (V.dLy2[tempc] - V.dLy1[tempc]);
                                V.dLy1[V.iTLN + i] = V.dLy2[V.iTLN + i - 1];
                                i++;
                            }
                            // The loop only computes interior points, so the last piece's end is
                            // copied from the original curve.
                            V.dLx2[V.iTLN + devNum] = V.dLx2[tempc];
                            V.dLy2[V.iTLN + devNum] = V.dLy2[tempc];
                            // iTLN advances only after all pieces are written, so the next curve
                            // appends after them. The original is flagged in bLDele rather than
                            // removed from the arrays.
                            V.iTLN += devNum;
                            V.bLDele[tempc] = true;
                            // "EXの側面"で直線を使っていれば"要素列削除"
                            i = 1;
                            // Each row is queued at most once, because the break stops scanning
                            // its sides after the first side that uses this curve as a line (bIBNE
                            // false). Rows are queued in ascending order, which the index shift in
                            // the deletion loop relies on.
                            while (i <= V.iNEX)
                            {
                                j = 1;
                                while (j <= V.iIBEX[i])
                                {
                                    if ((tempc == V.iIBNE[i, j]) & !V.bIBNE[i, j])
                                    {
                                        ++EList2345;
                                        EList1[EList2345] = i;
                                        Flag1 = true;
                                        break;
                                    }
                                    j++;
                                }
                                i++;
                            }
                            i = 1;
                            // Queued rows 3 and 7 become DelBEX(3), then DelBEX(7 - 2 + 1) =
                            // DelBEX(6), because the first deletion moved row 7 down by one.
                            while (i <= EList2345)
                            {
                                this.mesh.DelBEX(EList1[i] - i + 1);	// each delete renumbers the later rows
                                i++;
                            }
                            EList2345 = 0;
                            EList1 = new int[(V.iNEX + 1)];
                            // "INの側面"で直線を使っていれば"要素列削除"
                            i = 1;
                            while (i <= V.iNIN)
                            {
                                j = 1;
                                while (j <= V.iIBIN[i])
                                {
                                    if ((tempc == V.iIBNI[i, j]) & !V.bIBNI[i, j])
                                    {
                                        ++EList6789;
                                        IList1[EList6789] = i;
                                        Flag2 = true;
                                        break;
                                    }
                                    j++;
                                }
                                i++;
                            }
                            i = 1;
                            while (i <= EList6789)
                            {
                                // IN rows use the same shift as EX rows: after i-1 earlier
                                // deletions, the queued row number has moved down by i-1.
                                this.mesh.DelBIN(IList1[i] - i + 1);
                                i++;
                            }
                            EList6789 = 0;
                            IList1 = new int[(V.iNIN + 1)];
                        }
                        else
                        {
                            // Arcs use their own count iTCN and capacity iReCN, growing the fifth
                            // RedimNodes size with the same rounding as lines.
                            if (V.iTCN + devNum > V.iReCN)
                            {
                                this.RedimNodes(0, 0, 0, 0, (V.iTCN + devNum) / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0);
                            }
                            V.dAng1[V.iTCN + 1] = V.dAng1[tempc];
                            i = 2;
                            while (i <= devNum)
                            {
                                if (rt > 0.0)
                                {
                                    delt = Math.Pow(((double)(i - 1) / (double)devNum), rt);
                                }
                                else
                                {
                                    delt = 1.0 - Math.Pow(1.0 - (double)(i - 1) / (double)devNum, -rt);
                                }
                                ang2temp = V.dAng2[tempc];
                                // An end angle below the start means the arc crosses angle zero,
                                // so 2π is added to sweep forward. For example, start 350° and end
                                // 10° become an end of 370°, a 20° sweep.
                                if (ang2temp - V.dAng1[tempc] < 0.0)
                                {
                                    ang2temp += 2.0 * Math.PI;
                                }
                                // Every piece keeps the original centre and radius; only the
                                // angles differ.
                                V.dCntX[V.iTCN + i - 1] = V.dCntX[tempc];
                                V.dCntY[V.iTCN + i - 1] = V.dCntY[tempc];
                                V.dRad[V.iTCN + i - 1] = V.dRad[tempc];
                                V.dAng2[V.iTCN + i - 1] = V.dAng1[tempc] + delt * (ang2temp - V.dAng1[tempc]);
                                // Interior angles past 2π are wrapped back. In the example above,
                                // delt = 0.25 gives 355°, which is kept, while delt = 0.75 gives
                                // 365°, stored as 5°.
                                if (V.dAng2[V.iTCN + i - 1] > 2.0 * Math.PI)
                                {
                                    V.dAng2[V.iTCN + i - 1] = V.dAng2[V.iTCN + i - 1] - 2.0 * Math.PI;
                                }
                                V.dAng1[V.iTCN + i] = V.dAng2[V.iTCN + i - 1];
                                i++;
                            }
                            V.dCntX[V.iTCN + devNum] = V.dCntX[tempc];
                            V.dCntY[V.iTCN + devNum] = V.dCntY[tempc];
                            V.dRad[V.iTCN + devNum] = V.dRad[tempc];
                            // The last end angle is copied unchanged from the original rather than
                            // taken from the shifted ang2temp.
                            V.dAng2[V.iTCN + devNum] = V.dAng2[tempc];
                            V.iTCN += devNum;
                            V.bCDele[tempc] = true;
                            // "EXの側面"で円弧を使っていれば"要素列削除"
                            i = 1;
                            // This is the same row scan as for lines, but it matches sides flagged
                            // as arcs (bIBNE true), so a line and an arc with the same index
                            // number are told apart.
                            while (i <= V.iNEX)
                            {
                                j = 1;
                                while (j <= V.iIBEX[i])
                                {
                                    if ((tempc == V.iIBNE[i, j]) & V.bIBNE[i, j])
                                    {
                                        ++EList2345;
                                        EList1[EList2345] = i;
                                        Flag1 = true;
                                        break;
                                    }
                                    j++;
                                }
                                i++;
                            }
                            i = 1;
                            while (i <= EList2345)
                            {
                                this.mesh.DelBEX(EList1[i] - i + 1);	// each delete renumbers the later rows
                                i++;
                            }
                            EList2345 = 0;
                            EList1 = new int[(V.iNEX + 1)];
                            // "INの側面"で円弧を使っていれば"要素列削除"
                            i = 1;
                            while (i <= V.iNIN)
                            {
                                j = 1;
                                while (j <= V.iIBIN[i])
                                {
                                    if ((tempc == V.iIBNI[i, j]) & V.bIBNI[i, j])
                                    {
                                        ++EList6789;
                                        IList1[EList6789] = i;
                                        Flag2 = true;
                                        break;
                                    }
                                    j++;
                                }
                                i++;
                            }
                            i = 1;
                            while (i <= EList6789)
                            {
                                this.mesh.DelBIN(IList1[i] - i + 1);
                                i++;
                            }
                            EList6789 = 0;
                            IList1 = new int[(V.iNIN + 1)];
                        }
                    }
                }
                catch
                {
                }
                // LList and AList are redrawn only when the curve list is shown.
                if (V.bShowCList)
                {
                    this.LList();
                    this.AList();
                }
                // Each mesh list is refreshed once, after all curves, and only if a row of that
                // kind was deleted.
                if (Flag1)
                {
                    this.mesh.List1Fresh();
                }
                if (Flag2)
                {
                    this.mesh.List2Fresh();
                }
                // This is set unconditionally, so it is also set after an exception in the loop,
                // when some curves may already have been split.
                V.bDirtFlag = true;
                this.WaitCursor(false, 0);

            }
        }
        
        /// <summary>
        /// Cuts the first two selected curves, read through the line endpoint arrays, at their
        /// crossing into four segments. The crossing must lie strictly between the endpoints of
        /// both segments, otherwise Error is set and nothing is changed.
        /// </summary>
        public void DevideLine(ref bool Error)
	    {
		    this.WaitCursor(true, 0);
		    Application.DoEvents();
		    bool Flag1 = false;
		    bool Flag2 = false;
		    int EList2345 = 0;
		    int EList6789 = 0;
		    int[] EList1 = new int[(V.iNEX + 1)];
		    int[] IList1 = new int[(V.iNIN + 1)];
		    // The backup is saved before the geometry checks, so a rejected cut still leaves a
		    // backup entry.
		    this.BackUPSave("直線切断");

            checked
            {
                
                try
                {
                    // (X1,Y1)-(X2,Y2) is the first selected segment and (X3,Y3)-(X4,Y4) the
                    // second.
                    double X1 = V.dLx1[V.iCurveSet[1]];
                    double Y1 = V.dLy1[V.iCurveSet[1]];
                    double X2 = V.dLx2[V.iCurveSet[1]];
                    double Y2 = V.dLy2[V.iCurveSet[1]];
                    double X3 = V.dLx1[V.iCurveSet[2]];
                    double Y3 = V.dLy1[V.iCurveSet[2]];
                    double X4 = V.dLx2[V.iCurveSet[2]];
                    double Y4 = V.dLy2[V.iCurveSet[2]];
                    double num10, num11, num12, num13, PointX, PointY;
                    // A segment whose run is below dSmall is treated as vertical. Its crossing
                    // with the other segment is at x = X1 on the other's slope-intercept line
                    // (num10, num12), and two vertical segments are rejected as parallel.
                    if (Math.Abs(X2 - X1) < V.dSmall)
                    {
                        if (Math.Abs(X4 - X3) < V.dSmall)
                        {
                            Error = true;
                            this.frm1.statusBarPanel4.Text = "直線の切断ができませんでした.";
                            this.WriteLog();
                            this.WaitCursor(false, 0);
                            return;
                        }
                        num10 = (Y4 - Y3) / (X4 - X3);
                        num12 = Y3 - (num10 * X3);
                        PointX = X1;
                        PointY = (num10 * X1) + num12;
                        // This rejects the cut unless PointX is strictly between X3 and X4 and
                        // PointY strictly between Y1 and Y2, which places the crossing inside both
                        // segments, endpoints excluded.
                        if (((((PointX <= X3) & (PointX <= X4)) | ((PointX >= X3) & (PointX >= X4))) | ((PointY <= Y1) & (PointY <= Y2))) | ((PointY >= Y1) & (PointY >= Y2)))
                        {
                            Error = true;
                            this.frm1.statusBarPanel4.Text = "直線の切断ができませんでした.";
                            this.WriteLog();
                            this.WaitCursor(false, 0);
                            return;
                        }
                    }
                    else if (Math.Abs(X4 - X3) < V.dSmall)
                    {
                        if (Math.Abs(X2 - X1) < V.dSmall)
                        {
                            Error = true;
                            this.frm1.statusBarPanel4.Text = "直線の切断ができませんでした.";
                            this.WriteLog();
                            this.WaitCursor(false, 0);
                            return;
                        }
                        num11 = (Y2 - Y1) / (X2 - X1);
                        num13 = Y1 - (num11 * X1);
                        PointX = X3;
                        PointY = (num11 * X3) + num13;
                        if (((((PointX <= X1) & (PointX <= X2)) | ((PointX >= X1) & (PointX >= X2))) | ((PointY <= Y3) & (PointY <= Y4))) | ((PointY >= Y3) & (PointY >= Y4)))
                        {
                            Error = true;
                            this.frm1.statusBarPanel4.Text = "直線の切断ができませんでした.";
                            this.WriteLog();
                            this.WaitCursor(false, 0);
                            return;
                        }
                    }
                    else
                    {
                        // Equating the two slope-intercept forms gives x = (b2 - b1) / (m1 - m2).
                        // For example, y = x and y = -x + 2 give PointX = (2 - 0) / (1 + 1) = 1
                        // and PointY = 1. With exactly equal slopes, distinct parallel lines give
                        // an infinite PointX, which the range tests below reject.
                        num11 = (Y2 - Y1) / (X2 - X1);
                        num13 = Y1 - (num11 * X1);
                        num10 = (Y4 - Y3) / (X4 - X3);
                        num12 = Y3 - (num10 * X3);
                        PointX = (num12 - num13) / (num11 - num10);
                        PointY = (num11 * PointX) + num13;
                        // Lines on the same infinite line have no single crossing point.
                        if (double.IsNaN(PointX) | double.IsNaN(PointY))
                        {
                            Error = true;
                            this.frm1.statusBarPanel4.Text = "直線の切断ができませんでした.";
                            this.WriteLog();
                            this.WaitCursor(false, 0);
                            return;
                        }
                        // A near-horizontal first segment has no usable y range, so only the
                        // second segment's y range is tested, together with both x ranges.
                        if ((Math.Abs(num11) <= V.dSmall) & (Math.Abs(num10) > V.dSmall))
                        {
                            if ((((((((PointX <= X1) & (PointX <= X2)) | ((PointX <= X3) & (PointX <= X4))) | ((PointX >= X1) & (PointX >= X2))) | ((PointX >= X3) & (PointX >= X4))) | ((PointY <= Y3) & (PointY <= Y4))) | ((PointY >= Y3) & (PointY >= Y4))))
                            {
                                Error = true;
                                this.frm1.statusBarPanel4.Text = "直線の切断ができませんでした.";
                                this.WriteLog();
                                this.WaitCursor(false, 0);
                                return;
                            }
                        }
                        else if ((Math.Abs(num11) > V.dSmall) & (Math.Abs(num10) <= V.dSmall))
                        {
                            if ((((((((PointX <= X1) & (PointX <= X2)) | ((PointX <= X3) & (PointX <= X4))) | ((PointX >= X1) & (PointX >= X2))) | ((PointX >= X3) & (PointX >= X4))) | ((PointY <= Y1) & (PointY <= Y2))) | ((PointY >= Y1) & (PointY >= Y2))))
                            {
                                Error = true;
                                this.frm1.statusBarPanel4.Text = "直線の切断ができませんでした.";
                                this.WriteLog();
                                this.WaitCursor(false, 0);
                                return;
                            }
                        }
                        else
                        {
                            // Two near-horizontal segments are treated as parallel. Otherwise
                            // every x and y range must strictly contain the crossing.
                            if ((Math.Abs(num11) <= V.dSmall) & (Math.Abs(num10) <= V.dSmall))
                            {
                                Error = true;
                                this.frm1.statusBarPanel4.Text = "直線の切断ができませんでした.";
                                this.WriteLog();
                                this.WaitCursor(false, 0);
                                return;
                            }
                            if (((((((((PointX <= X1) & (PointX <= X2)) | ((PointX <= X3) & (PointX <= X4))) | ((PointX >= X1) & (PointX >= X2))) | ((PointX >= X3) & (PointX >= X4))) | ((PointY <= Y1) & (PointY <= Y2))) | ((PointY <= Y3) & (PointY <= Y4))) | ((PointY >= Y1) & (PointY >= Y2))) | ((PointY >= Y3) & (PointY >= Y4)))
                            {
                                Error = true;
                                this.frm1.statusBarPanel4.Text = "直線の切断ができませんでした.";
                                this.WriteLog();
                                this.WaitCursor(false, 0);
                                return;
                            }
                        }
                    }
                    // Four new line slots are needed, and capacity is rounded up as in
                    // SubDevCurves.
                    if ((V.iTLN + 4) > V.iReLN)
                    {
                        this.RedimNodes(0, 0, 0, ((((V.iTLN + 4) / V.iCRVmax) * V.iCRVmax) + V.iCRVmax), 0, 0, 0);
                    }
                    // Slots iTLN+1 and iTLN+2 hold the first segment split at the crossing, and
                    // slots iTLN+3 and iTLN+4 hold the second.
                    V.dLx1[V.iTLN + 1] = X1;
                    V.dLy1[V.iTLN + 1] = Y1;
                    V.dLx2[V.iTLN + 1] = PointX;
                    V.dLy2[V.iTLN + 1] = PointY;
                    V.bLDele[V.iTLN + 1] = false;
                    V.dLx1[V.iTLN + 2] = PointX;
                    V.dLy1[V.iTLN + 2] = PointY;
                    V.dLx2[V.iTLN + 2] = X2;
                    V.dLy2[V.iTLN + 2] = Y2;
                    V.bLDele[V.iTLN + 2] = false;
                    V.dLx1[V.iTLN + 3] = X3;
                    V.dLy1[V.iTLN + 3] = Y3;
                    V.dLx2[V.iTLN + 3] = PointX;
                    V.dLy2[V.iTLN + 3] = PointY;
                    V.bLDele[V.iTLN + 3] = false;
                    V.dLx1[V.iTLN + 4] = PointX;
                    V.dLy1[V.iTLN + 4] = PointY;
                    V.dLx2[V.iTLN + 4] = X4;
                    V.dLy2[V.iTLN + 4] = Y4;
                    V.bLDele[V.iTLN + 4] = false;
                    V.iTLN += 4;
                    // The originals are flagged deleted rather than removed from the arrays.
                    V.bLDele[V.iCurveSet[1]] = true;
                    V.bLDele[V.iCurveSet[2]] = true;
                    int i = 1;
                    while (i <= V.iNEX)
                    {
                        for (int j = 1; j <= V.iIBEX[i]; j++)
                        {
                            // A side matches only if both its curve index and its line/arc flag
                            // equal those of one of the two selected curves. The break queues each
                            // row only once.
                            if (((V.iIBNE[i, j] == V.iCurveSet[1]) &
                                 (V.bIBNE[i, j] == V.bCurveSet[1])) |
                                ((V.iIBNE[i, j] == V.iCurveSet[2]) &
                                 (V.bIBNE[i, j] == V.bCurveSet[2])))
                            {
                                EList2345++;
                                EList1[EList2345] = i;
                                Flag1 = true;
                                break;
                            }
                        }
                        i++;
                    }
                    // This uses the same shifted numbering as SubDevCurves: the ith deletion uses
                    // the queued row minus the i-1 rows already removed.
                    for (i = 1; i <= EList2345; i++)
                    {
                        this.mesh.DelBEX(EList1[i] - i + 1);	// each delete renumbers the later rows
                    }
                    i = 1;
                    while (i <= V.iNIN)
                    {
                        for (int j = 1; j <= V.iIBIN[i]; j++)
                        {
                            if (((V.iIBNI[i, j] == V.iCurveSet[1]) &
                                 (V.bIBNI[i, j] == V.bCurveSet[1])) |
                                ((V.iIBNI[i, j] == V.iCurveSet[2]) &
                                 (V.bIBNI[i, j] == V.bCurveSet[2])))
                            {
                                EList6789++;
                                IList1[EList6789] = i;
                                Flag2 = true;
                                break;
                            }
                        }
                        i++;
                    }
                    for (i = 1; i <= EList6789; i++)
                    {
                        this.mesh.DelBIN(IList1[i] - i + 1);
                    }
                    // These refreshes run inside the try, so an exception earlier in it skips
                    // them.
                    if (Flag1)
                    {
                        this.mesh.List1Fresh();
                    }
                    if (Flag2)
                    {
                        this.mesh.List2Fresh();
                    }
                }
                catch
                {
                }
                if (V.bShowCList)
                {
                    this.LList();
                    this.AList();
                }
                V.bDirtFlag = true;
                this.WaitCursor(false, 0);
            }
        }
        
        /// <summary>
        /// Rebuilds frm10's listBox1 with one row per slot from 1 to iReNM whose iIDMatM flag is 1,
        /// then empties the edit boxes.
        /// </summary>
        public void MList()
	    {
		    string tempS1;
		    string tempS2;
		    string tempS3;
		    string tempS4;
		    string tempS5;
            checked
            {
                try
                {
                    this.frm10.listBox1.Items.Clear();
                    int k = 1;
                    while (k <= V.iReNM)
                    {
                        if (V.iIDMatM[k] == 1)
                        {
                            // The slot number is right-aligned to 8 characters, so 12 becomes six
                            // spaces then 12. Longer numbers keep only their last 8 digits.
                            tempS1 = k.ToString();
                            if (tempS1.Length <= 8)
                            {
                                tempS1 = tempS1.PadLeft(8);
                            }
                            else
                            {
                                tempS1 = tempS1.Substring(tempS1.Length - 8, 8);
                            }
                            // Each value appears in scientific notation with three decimals, e.g.
                            // 210000 as 2.100E+005, because the .NET E format pads the exponent to
                            // at least three digits.
                            tempS2 = " " + string.Format("{0:E3}", V.dEE[k]);
                            tempS3 = " " + string.Format("{0:E3}", V.dPP[k]);
                            tempS4 = " " + string.Format("{0:E3}", V.dHH[k]);
                            tempS5 = " " + string.Format("{0:E3}", V.dMM[k]);
                            string tempS11 =
                                string.Concat(new[] { tempS1, tempS2, tempS3, tempS4, tempS5, " " + string.Format("{0:E3}", V.dBB[k]) });
                            // iNewList[1] names the one slot that gets the newly-added suffix.
                            if (V.iNewList[1] == k)
                            {
                                tempS11 += " 追加";
                            }
                            this.frm10.listBox1.Items.Add(tempS11);
                        }
                        k++;
                    }
                    this.frm10.textBox1.Text = "";
                    this.frm10.textBox2.Text = "";
                    this.frm10.textBox3.Text = "";
                    this.frm10.textBox4.Text = "";
                    this.frm10.textBox5.Text = "";
                    this.frm10.label1.BackColor = SystemColors.Control;
                }
                catch
                {
                }
                // DampList runs outside the try, so it is called even if building this list fails.
                this.DampList();
            }
        }
        
        /// <summary>
        /// Builds listBox2 in the same layout as MList, using iIDMatD, four dMatD values and
        /// iNewList[2]. It calls no other list builder.
        /// </summary>
        public void TList()
	    {
		    string tempS1;
		    string tempS2;
		    string tempS3;
		    string tempS4;
		    string tempS5;
		    try
		    {
			    this.frm10.listBox2.Items.Clear();
			    int k = 1;
			    while (k <= V.iReNM)
			    {
				    if (V.iIDMatD[k] == 1)
				    {
					    tempS1 = k.ToString();
					    if (tempS1.Length <= 8)
					    {
						    tempS1 = tempS1.PadLeft(8);
					    }
					    else
					    {
						    tempS1 = tempS1.Substring(tempS1.Length - 8, 8);
					    }
					    // dMatD is indexed with the value number first and the slot second.
					    tempS2 = " " + string.Format("{0:E3}", V.dMatD[1, k]);
					    tempS3 = " " + string.Format("{0:E3}", V.dMatD[2, k]);
					    tempS4 = " " + string.Format("{0:E3}", V.dMatD[3, k]);
					    tempS5 = " " + string.Format("{0:E3}", V.dMatD[4, k]);
					    string tempS11 = tempS1 + tempS2 + tempS3 + tempS4 + tempS5;
					    if (V.iNewList[2] == k)
					    {
						    tempS11 += " 追加";
					    }
					    this.frm10.listBox2.Items.Add(tempS11);
				    }
				    k++;
			    }
			    this.frm10.textBox6.Text = "";
			    this.frm10.textBox7.Text = "";
			    this.frm10.textBox14.Text = "";
			    this.frm10.textBox15.Text = "";
			    this.frm10.label5.BackColor = SystemColors.Control;
		    }
		    catch
		    {
		    }
	    }
        
        /// <summary>
        /// Builds listBox3 in the same layout, using iIDMatP, three dMatP values with two decimals,
        /// and iNewList[3].
        /// </summary>
        public void PList()
	    {
		    string tempstr;
		    string tempS1;
		    string tempS2;
		    string tempS3;
		    string tempS4;
            checked
            {
                try
                {
                    this.frm10.listBox3.Items.Clear();
                    int i = 1;
                    while (i <= V.iReNM)
                    {
                        if (V.iIDMatP[i] == 1)
                        {
                            tempS1 = i.ToString();
                            if (tempS1.Length <= 8)
                            {
                                tempS1 = tempS1.PadLeft(8);
                            }
                            else
                            {
                                tempS1 = tempS1.Substring(tempS1.Length - 8, 8);
                            }
                            tempS2 = " " + string.Format("{0:E2}", V.dMatP[1, i]);
                            // A non-negative value in E2 format plus the leading space is 10
                            // characters and a negative one is 11, so the extra space lines up the
                            // columns. For example, 2.5 gives "  2.50E+000" and -2.5 gives "
                            // -2.50E+000".
                            if (tempS2.Length == 10)
                            {
                                tempS2 = " " + tempS2;
                            }
                            tempS3 = " " + string.Format("{0:E2}", V.dMatP[2, i]);
                            if (tempS3.Length == 10)
                            {
                                tempS3 = " " + tempS3;
                            }
                            tempS4 = " " + string.Format("{0:E2}", V.dMatP[3, i]);
                            if (tempS4.Length == 10)
                            {
                                tempS4 = " " + tempS4;
                            }
                            tempstr = tempS1 + tempS2 + tempS3 + tempS4;
                            if (V.iNewList[3] == i)
                            {
                                tempstr += " 追加";
                            }
                            this.frm10.listBox3.Items.Add(tempstr);
                        }
                        i++;
                    }
                    this.frm10.textBox8.Text = "";
                    this.frm10.textBox9.Text = "";
                    this.frm10.textBox10.Text = "";
                    this.frm10.label6.BackColor = SystemColors.Control;
                }
                catch
                {
                }
            }
        }
    }
}
