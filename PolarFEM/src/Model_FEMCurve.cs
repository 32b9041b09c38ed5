/*
 * Edits the straight-line and arc curves stored in parallel arrays on V, acting on the selection
 * in V.iCurveSet, where V.bCurveSet is false for a line and true for an arc. DeleteCurve compacts
 * the arrays, removes mesh boundary rows that cite a deleted curve, and renumbers the curve
 * references left in V.iIBNE and V.iIBNI. MoveCurves and CopyCurves read a base point, an angle
 * and offsets from frm5, then rewrite the selected curves or append transformed copies. TermPMod
 * puts one end of curve V.iTermCN at V.dPositX/V.dPositY. Curve numbers start at 1, and each edit
 * that completes sets V.bDirtFlag.
 */
using System;
using System.Windows.Forms;

namespace PolarFEM
{
	public partial class Model : V
	{
		#region 削除／移動／コピー


		/// <summary>
		/// Order matters here. The arrays are compacted first. Boundary rows are then matched
		/// against the old curve numbers still stored in V.iIBNE/V.iIBNI. Only after those rows are
		/// deleted are the remaining references translated to the new numbers.
		/// </summary>
		public void DeleteCurve()
		// 直線または円弧カーブを削除する

		{
			int i, j, k, l, LNCflag;
			int LNC2;
			int CNCflag;
			int CNC2;
			int LNC;
			int CNC;
			int TLN;
			int TCN;
			int[] LineSet;
			int[] EleSet;
			int[] NodeSet;
			int[] CurveSet;
			int[,] LCsort;
			int[] Lfusekae;
			int[] Cfusekae;
			int[] Lnode;
			int[] Cnode;
			bool EditFlag;
			bool Mflag;
			int CoNum;
			int Num;

			// TLN and TCN keep the counts from before deletion, because the old-to-new maps built
			// below must cover every old position.
			TLN = V.iTLN;
			TCN = V.iTCN;
			BackUPSave("ｶｰﾌﾞ削除");

			LineSet = new int[V.iNCurveSet + 1];
			CurveSet = new int[V.iNCurveSet + 1];
			LCsort = new int[V.iNCurveSet + 2, 3];

			// Lnode and Cnode start as the identity and are shifted along with the curve data.
			// After compaction, position k holds the old number of the curve now stored there, and
			// 0 past the end.
			Lfusekae = new int[V.iTLN + 1];
			Cfusekae = new int[V.iTCN + 1];
			Lnode = new int[V.iTLN + 1];
			Cnode = new int[V.iTCN + 1];
			EditFlag = false;
			Mflag = false;
			CoNum = 0;
			Num = 0;
			LNC2 = 0;
			CNC2 = 0;
			EleSet = new int[V.iNEX + 1];
			NodeSet = new int[V.iNIN + 1];
			for (i = 1; i <= V.iTLN; i++) {
				Lnode[i] = i;
			}
			for (i = 1; i <= V.iTCN; i++) {
				Cnode[i] = i;
			}
			LNCflag = 0;
			CNCflag = 0;
			// Splits the selection by its flag, because lines and arcs live in separate arrays
			// with separate numbering.
			for (k = 1; k <= V.iNCurveSet; k++) {
				if (!V.bCurveSet[k]) {
					LNCflag += 1;
					LineSet[LNCflag] = V.iCurveSet[k];
				} else {
					CNCflag += 1;
					CurveSet[CNCflag] = V.iCurveSet[k];
				}
			}
			if (V.iNCurveSet != 0) {
				frm2.label29.Text = "";
				frm2.label30.Text = "";
				frm2.label31.Text = "";
				frm2.label32.Text = "";
			}

			for (j = 1; j <= LNCflag; j++) {
				LCsort[j, 1] = LineSet[j];
				LCsort[j, 2] = 1;
			}
			// Selection sort: each pass takes the smallest entry whose LCsort column 2 is still 1,
			// starting from iTLN+1 as a value above any valid number, and clears that flag.
			// LineSet ends ascending, e.g. {5,2,8} becomes {2,5,8}.
			for (j = 1; j <= LNCflag; j++) {
				//最小値探し
				LNC = V.iTLN + 1;
				for (l = 1; l <= LNCflag; l++) {
					if (LCsort[l, 2] == 1 && LNC > LCsort[l, 1]) {
						LNC = LCsort[l, 1];
						LNC2 = l;
					}
				}
				LCsort[LNC2, 2] = 0;
				LineSet[j] = LNC;
			}

			for (l = 1; l <= LNCflag; l++) {
				j = LineSet[l];
				for (k = j; k <= V.iTLN - 1; k++) {
					V.dLx1[k] = V.dLx1[k + 1];
					V.dLy1[k] = V.dLy1[k + 1];
					V.dLx2[k] = V.dLx2[k + 1];
					V.dLy2[k] = V.dLy2[k + 1];
					V.bLDele[k] = V.bLDele[k + 1];
					V.iLDiv[k] = V.iLDiv[k + 1];
					V.dLx1[k + 1] = 0;
					V.dLy1[k + 1] = 0;
					V.dLx2[k + 1] = 0;
					V.dLy2[k + 1] = 0;
					V.bLDele[k + 1] = false;
					V.iLDiv[k + 1] = 0;

					Lnode[k] = Lnode[k + 1];
					Lnode[k + 1] = 0;
				}
				for (k = l; k <= LNCflag; k++) {
					LineSet[k] = LineSet[k] - 1;
				}
			}
			// Lowered once, by the number of lines removed.
			V.iTLN -= LNCflag;
			for (j = 1; j <= CNCflag; j++) {
				LCsort[j, 1] = CurveSet[j];
				LCsort[j, 2] = 1;
			}
			// Sorts and removes arcs the same way as lines, using the arc arrays and Cnode.
			for (j = 1; j <= CNCflag; j++) {
				//最小値探し
				CNC = V.iTCN + 1;
				for (l = 1; l <= CNCflag; l++) {
					if (LCsort[l, 2] == 1 && CNC > LCsort[l, 1]) {
						CNC = LCsort[l, 1];
						CNC2 = l;
					}
				}
				LCsort[CNC2, 2] = 0;
				CurveSet[j] = CNC;
			}
			for (l = 1; l <= CNCflag; l++) {
				j = CurveSet[l];
				for (k = j; k <= V.iTCN - 1; k++) {
					V.dCntX[k] = V.dCntX[k + 1];
					V.dCntY[k] = V.dCntY[k + 1];
					V.dRad[k] = V.dRad[k + 1];
					V.dAng1[k] = V.dAng1[k + 1];
					V.dAng2[k] = V.dAng2[k + 1];
					V.bCDele[k] = V.bCDele[k + 1];
					V.iCDiv[k] = V.iCDiv[k + 1];
					V.dCntX[k + 1] = 0;
					V.dCntY[k + 1] = 0;
					V.dRad[k + 1] = 0;
					V.dAng1[k + 1] = 0;
					V.dAng2[k + 1] = 0;
					V.bCDele[k + 1] = false;
					V.iCDiv[k + 1] = 0;
					Cnode[k] = Cnode[k + 1];
					Cnode[k + 1] = 0;
				}
				for (k = l; k <= CNCflag; k++) {
					CurveSet[k] = CurveSet[k] - 1;
				}
			}
			V.iTCN -= CNCflag;

			V.bDirtFlag = true;

			// Capacity is rounded up to the next multiple of V.iCRVmax strictly above the count,
			// e.g. 7 lines with iCRVmax 5 give 10, and 10 lines give 15.
			RedimNodes(0, 0, 0, V.iTLN / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0, 0);
			RedimNodes(0, 0, 0, 0, V.iTCN / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0);
			//データ編集画面再表示
			if (V.bShowCList) {
				LList();
				AList();
			}

			// Inverts Lnode into an old-number to new-number map. A deleted line's old number
			// never appears in Lnode, so its entry stays 0.
			for (i = 1; i <= TLN; i++) {
				Lfusekae[Lnode[i]] = i;
			}

			for (i = 1; i <= TCN; i++) {
				Cfusekae[Cnode[i]] = i;
			}

			// A row matches only when an entry has both the same curve number and the same
			// line/arc flag, since a line and an arc can share a number. Matching uses the old
			// numbers, which is why this runs before the renumbering below.
			for (k = 1; k <= V.iNCurveSet; k++) {
				if (V.iNEX != 0) {
					for (j = 1; j <= V.iNEX; j++) {
						for (l = 1; l <= V.iIBEX[j]; l++) {
							if (V.iIBNE[j, l] == V.iCurveSet[k] & V.bIBNE[j, l] == V.bCurveSet[k]) {
								CoNum += 1;
								EleSet[CoNum] = j;
								EditFlag = true;
								break;
							}
						}
					}
					// DelBEX renumbers the rows after the one it deletes, so the rows collected in
					// ascending order are deleted from the last. The buffer is cleared for each
					// selected curve because V.iNEX can change after the deletions.
					for (j = CoNum; j >= 1; j--) {
						mesh.DelBEX(EleSet[j]);
					}
					CoNum = 0;
					EleSet = new int[V.iNEX + 1];
				}

				// Interior rows are handled like the boundary rows above: they are collected in
				// NodeSet, deleted from the last through DelBIN, and the buffer is reset for the
				// next selected curve.
				if (V.iNIN != 0) {
					for (j = 1; j <= V.iNIN; j++) {
						for (l = 1; l <= V.iIBIN[j]; l++) {
							if (V.iIBNI[j, l] == V.iCurveSet[k] & V.bIBNI[j, l] == V.bCurveSet[k]) {
								Num += 1;
								NodeSet[Num] = j;
								Mflag = true;
								break;
							}
						}
					}
					for (j = Num; j >= 1; j--) {
						mesh.DelBIN(NodeSet[j]);
					}
					Num = 0;
					NodeSet = new int[V.iNIN + 1];
				}
			}

			// The rows left now cite only surviving curves; each reference is translated through
			// the map chosen by its flag.
			for (j = 1; j <= V.iNEX; j++) {
				for (k = 1; k <= V.iIBEX[j]; k++) {
					if (!V.bIBNE[j, k]) {
						V.iIBNE[j, k] = Lfusekae[V.iIBNE[j, k]];
					} else {
						V.iIBNE[j, k] = Cfusekae[V.iIBNE[j, k]];
					}
				}
			}

			for (j = 1; j <= V.iNIN; j++) {
				for (k = 1; k <= V.iIBIN[j]; k++) {
					if (!V.bIBNI[j, k]) {
						V.iIBNI[j, k] = Lfusekae[V.iIBNI[j, k]];
					} else {
						V.iIBNI[j, k] = Cfusekae[V.iIBNI[j, k]];
					}
				}
			}
			//再描画
			if (EditFlag) {
				mesh.List1Fresh();
			}
			if (Mflag) {
				mesh.List2Fresh();
			}

		}



		/// <summary>
		/// Transforms every selected curve in place. Error is only ever set to true here, so the
		/// caller must clear it beforehand. An unparsable field returns before BackUPSave, leaving
		/// the data and the backup unchanged.
		/// </summary>
		public void MoveCurves(ref bool Error)
		// カーブの移動を実行する
		{
			WaitCursor(true);
			//ポインタを砂時計にする

			frm1.statusBarPanel4.Text = "カーブを移動しています...";

			WriteLog();
			// DoEvents lets the status text and wait cursor repaint before the work starts.
			System.Windows.Forms.Application.DoEvents();


			int i;
			double swkx;
			double swky;
			double swkth;
			double swkrr;
			double swkang;
			double betakt;
			double tangent = 0;

			//---基準点のｘ座標を変数swkxに代入

			try {
				swkx = double.Parse(frm5.textBox17.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブ移動を中止しました.基準点のx座標値が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//---基準点のｙ座標を変数swkyに代入

			try {
				swky = double.Parse(frm5.textBox18.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブ移動を中止しました.基準点のy座標値が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//---回転角度を変数swkthに代入

			try {
				swkth = double.Parse(frm5.textBox19.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブ移動を中止しました.回転角度が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//---並行移動量△xを変数swkrrに代入

			try {
				swkrr = double.Parse(frm5.textBox20.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブ移動を中止しました.並行移動量⊿xが正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//---並行移動量△yを変数swkangに代入

			try {
				swkang = double.Parse(frm5.textBox21.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブ移動を中止しました.並行移動量⊿yが正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//---拡大倍率mを変数betaktに代入

			try {
				betakt = double.Parse(frm5.textBox22.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブ移動を中止しました.拡大倍率Mが正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//比較のため，変更・削除を行う前に元に戻す場合に備えてデータをバックアップしておく

			BackUPSave("カーブ移動");

			//***回転角度はラジアンに変換．円弧カーブの角度もラジアン単位だから．
			swkth = swkth * Math.PI / 180;
			// Each point is put in polar form around the base point (swkx, swky), rotated by
			// swkth, offset by (swkrr, swkang), and then scaled by betakt, so the scale also
			// multiplies the offset. Example: base (0,0), point (1,0), 90 degrees, offset (1,0), M
			// 2 gives 2*(cos 90°+1)=2 and 2*(sin 90°+0)=2, so the point moves to (2,2).
			try {
				for (i = 1; i <= V.iNCurveSet; i++) {
					double swkr;

					if (!V.bCurveSet[i]) {
						double ST_dLX1 = V.dLx1[V.iCurveSet[i]];
						double ST_dLY1 = V.dLy1[V.iCurveSet[i]];
						double ET_dLX2 = V.dLx2[V.iCurveSet[i]];
						double ET_dLY2 = V.dLy2[V.iCurveSet[i]];

						swkr = System.Math.Pow(Math.Pow(ST_dLX1 - swkx, 2) + Math.Pow(ST_dLY1 - swky, 2), 0.5);
						// When the x difference is within V.dSmall, the angle is set to ±π/2
						// instead of dividing by a near-zero value. Points left of the base add π
						// to Atan to recover the right quadrant.
						if (System.Math.Abs(ST_dLX1 - swkx) <= V.dSmall) {
							if (ST_dLY1 > swky) {
								tangent = Math.PI / 2;
							}
							if (ST_dLY1 <= swky) {
								tangent = -Math.PI / 2;
							}
						} else if (ST_dLX1 - swkx > V.dSmall) {
							tangent = System.Math.Atan((ST_dLY1 - swky) / (ST_dLX1 - swkx));
						} else {
							tangent = System.Math.Atan((ST_dLY1 - swky) / (ST_dLX1 - swkx)) + System.Math.PI;
						}
						V.dLx1[V.iCurveSet[i]] = swkx + betakt * (swkr * System.Math.Cos(tangent + swkth) + swkrr);
						V.dLy1[V.iCurveSet[i]] = swky + betakt * (swkr * System.Math.Sin(tangent + swkth) + swkang);

						swkr = System.Math.Pow(Math.Pow(ET_dLX2 - swkx, 2) + Math.Pow(ET_dLY2 - swky, 2), 0.5);
						if (System.Math.Abs(ET_dLX2 - swkx) <= V.dSmall) {
							if (ET_dLY2 > swky) {
								tangent = Math.PI / 2;
							}
							if (ET_dLY2 <= swky) {
								tangent = -Math.PI / 2;
							}
						} else if (ET_dLX2 - swkx > V.dSmall) {
							tangent = System.Math.Atan((ET_dLY2 - swky) / (ET_dLX2 - swkx));
						} else {
							tangent = System.Math.Atan((ET_dLY2 - swky) / (ET_dLX2 - swkx)) + System.Math.PI;
						}
						V.dLx2[V.iCurveSet[i]] = swkx + betakt * (swkr * System.Math.Cos(tangent + swkth) + swkrr);
						V.dLy2[V.iCurveSet[i]] = swky + betakt * (swkr * System.Math.Sin(tangent + swkth) + swkang);

					} else {
						// For an arc, only the center goes through the point transform. Both
						// angles get the rotation added and the radius is scaled, so the sweep
						// ang2-ang1 is unchanged.
						double ST_dCntX = V.dCntX[V.iCurveSet[i]];
						double ST_dCntY = V.dCntY[V.iCurveSet[i]];
						double dAng1 = V.dAng1[V.iCurveSet[i]];
						double ET_dAng2 = V.dAng2[V.iCurveSet[i]];

						swkr = System.Math.Pow(Math.Pow(ST_dCntX - swkx, 2) + Math.Pow(ST_dCntY - swky, 2), 0.5);
						if (System.Math.Abs(ST_dCntX - swkx) <= V.dSmall) {
							if (ST_dCntY > swky) {
								tangent = Math.PI / 2;
							}
							if (ST_dCntY <= swky) {
								tangent = -Math.PI / 2;
							}
						} else if (ST_dCntX - swkx > V.dSmall) {
							tangent = System.Math.Atan((ST_dCntY - swky) / (ST_dCntX - swkx));
						} else {
							tangent = System.Math.Atan((ST_dCntY - swky) / (ST_dCntX - swkx)) + System.Math.PI;
						}
						V.dCntX[V.iCurveSet[i]] = swkx + betakt * (swkr * System.Math.Cos(tangent + swkth) + swkrr);
						V.dCntY[V.iCurveSet[i]] = swky + betakt * (swkr * System.Math.Sin(tangent + swkth) + swkang);

						V.dAng1[V.iCurveSet[i]] = dAng1 + swkth;
						V.dAng2[V.iCurveSet[i]] = ET_dAng2 + swkth;

						V.dRad[V.iCurveSet[i]] = betakt * V.dRad[V.iCurveSet[i]];

						// Whole turns are counted by truncating toward zero and removed from both
						// angles together, keeping the sweep. For example, ang1 7.0 counts one
						// turn and becomes about 0.717.
						if (V.dAng1[V.iCurveSet[i]] > 2 * Math.PI) {
							double kaiten;
							kaiten = 2 * Math.PI * (int)(V.dAng1[V.iCurveSet[i]] / 2 / Math.PI);
							V.dAng1[V.iCurveSet[i]] = V.dAng1[V.iCurveSet[i]] - kaiten;
							V.dAng2[V.iCurveSet[i]] = V.dAng2[V.iCurveSet[i]] - kaiten;
						}
						if (V.dAng1[V.iCurveSet[i]] < 0) {
							double kaiten;
							kaiten = 2 * Math.PI * (int)(-V.dAng1[V.iCurveSet[i]] / 2 / Math.PI);
							V.dAng1[V.iCurveSet[i]] = V.dAng1[V.iCurveSet[i]] + kaiten;
							V.dAng2[V.iCurveSet[i]] = V.dAng2[V.iCurveSet[i]] + kaiten;
						}
						if (V.dAng2[V.iCurveSet[i]] > 2 * Math.PI) {
							double kaiten;
							kaiten = 2 * Math.PI * (int)(V.dAng2[V.iCurveSet[i]] / 2 / Math.PI);
							V.dAng2[V.iCurveSet[i]] = V.dAng2[V.iCurveSet[i]] - kaiten;
							V.dAng1[V.iCurveSet[i]] = V.dAng1[V.iCurveSet[i]] - kaiten;
						}
						if (V.dAng2[V.iCurveSet[i]] < 0) {
							double kaiten;
							kaiten = 2 * Math.PI * (int)(-V.dAng2[V.iCurveSet[i]] / 2 / Math.PI);
							V.dAng2[V.iCurveSet[i]] = V.dAng2[V.iCurveSet[i]] + kaiten;
							V.dAng1[V.iCurveSet[i]] = V.dAng1[V.iCurveSet[i]] + kaiten;
						}
					}
				}
			} catch {
			}

			// Also reached after an exception in the loop above is swallowed; curves after the
			// failing one stay as they were.
			if (V.bShowCList) {
				//データ編集画面再表示
				LList();
				AList();
			}

			V.bDirtFlag = true;
			//再計算フラグ更新
			//ポインタを元の形にする
			WaitCursor(false);

		}

		/// <summary>
		/// Returns true when the arc cannot be rebuilt. That happens before any arc field is
		/// written, so the curve keeps its old shape and V.bDirtFlag is not set. Otherwise it
		/// returns false, which is always the case for lines. V.bTermCT picks arc over line, and
		/// V.bTermCD picks the end (false means start, true means end).
		/// </summary>
		public bool TermPMod()
		// 円弧カーブの端点を移動する場合に呼ばれる
		// 直線カーブは端点をポインタ位置に置き換え、円弧カーブは
		// 始点・中間点・終点の3点を通る円弧として作り直す
		{
			//端点が直線カーブの始点または終点の場合

			if (!V.bTermCT) {
				// A line's endpoint is replaced directly, with no check on the new position.
				if (!V.bTermCD) {
					V.dLx1[V.iTermCN] = V.dPositX;
					V.dLy1[V.iTermCN] = V.dPositY;

				} else {
					V.dLx2[V.iTermCN] = V.dPositX;
					V.dLy2[V.iTermCN] = V.dPositY;

				}

			} else {
				int CCrv;
				double CenX;
				double CenY;
				double rad;
				double ang1, ang2;
				double thetax;
				double x1, y1, x2, y2, x3, y3, x4, y4, x6, y6;
				double swk2, swk9;
				double a1, a2, b1, b2;
				double xm1, ym1, xm2, ym2;

				CCrv = V.iTermCN;
				CenX = V.dCntX[V.iTermCN];
				CenY = V.dCntY[V.iTermCN];
				rad = V.dRad[V.iTermCN];
				ang1 = V.dAng1[V.iTermCN];
				ang2 = V.dAng2[V.iTermCN];

				//始角が2pi以上の場合、2piを引く
				if (ang1 > 2 * Math.PI) {
					ang1 = ang1 - 2 * Math.PI;
				}
				if (ang1 < 0) {
					ang1 = ang1 + 2 * Math.PI;
				}
				//終角が2pi以上の場合、2piを引く
				if (ang2 > 2 * Math.PI) {
					ang2 = ang2 - 2 * Math.PI;
				}
				if (ang2 < 0) {
					ang2 = ang2 + 2 * Math.PI;
				}

				if (ang1 > ang2) {
					ang2 = ang2 + 2 * Math.PI;
				}

				//動かさない側の端点と円弧上の中間点を求め、ポインタ位置を移動後の端点とする
				//外積の符号で回転方向を判定し、逆向きなら始点と終点を入れ替える
				if (!V.bTermCD) {
					// Moving the start: the pointer becomes P1, the mid point P2 lies a quarter of
					// the sweep back from the fixed end P3, and P4 is the old start. swk9 and swk2
					// are the cross-product signs of old start→mid→end and pointer→mid→end. If the
					// signs differ, the pointer and the fixed end trade places as start and end.
					thetax = ang2 - 0.25 * System.Math.Abs(ang2 - ang1);
					x1 = V.dPositX;
					y1 = V.dPositY;
					x2 = CenX + rad * System.Math.Cos(thetax);
					y2 = CenY + rad * System.Math.Sin(thetax);
					x3 = CenX + rad * System.Math.Cos(ang2);
					y3 = CenY + rad * System.Math.Sin(ang2);
					//もとは始角
					x4 = CenX + rad * System.Math.Cos(ang1);
					y4 = CenY + rad * System.Math.Sin(ang1);
					swk9 = (x2 - x4) * (y3 - y4) - (y2 - y4) * (x3 - x4);
					swk2 = (x2 - x1) * (y3 - y1) - (y2 - y1) * (x3 - x1);

					if (swk9 * swk2 < 0d) {
						x6 = x1;
						y6 = y1;
						x1 = x3;
						y1 = y3;
						x3 = x6;
						y3 = y6;
					}
				} else {
					// Moving the end: the mid point lies a quarter of the sweep past the fixed
					// start. swk9 tests start, mid and old end, while swk2 tests start, mid and
					// pointer, and differing signs swap the two ends as above.
					thetax = ang1 + 0.25 * System.Math.Abs(ang2 - ang1);
					x1 = CenX + rad * System.Math.Cos(ang1);
					y1 = CenY + rad * System.Math.Sin(ang1);
					x2 = CenX + rad * System.Math.Cos(thetax);
					y2 = CenY + rad * System.Math.Sin(thetax);
					x3 = V.dPositX;
					y3 = V.dPositY;
					//もとは終角
					x4 = CenX + rad * System.Math.Cos(ang2);
					y4 = CenY + rad * System.Math.Sin(ang2);
					swk9 = (x2 - x1) * (y4 - y1) - (y2 - y1) * (x4 - x1);
					swk2 = (x2 - x1) * (y3 - y1) - (y2 - y1) * (x3 - x1);

					if (swk9 * swk2 < 0d) {
						x6 = x1;
						y6 = y1;
						x1 = x3;
						y1 = y3;
						x3 = x6;
						y3 = y6;
					}
				}

				//2本の弦の傾きを求める
				if (System.Math.Abs(x2 - x1) < V.dSmall) {
					a1 = V.dBig;
				} else {
					a1 = (y2 - y1) / (x2 - x1);
				}
				if (System.Math.Abs(x3 - x2) < V.dSmall) {
					a2 = V.dBig;
				} else {
					a2 = (y3 - y2) / (x3 - x2);
				}
				//弦の垂直二等分線の傾き
				if (System.Math.Abs(a1) < V.dSmall) {
					a1 = V.dBig;
				} else {
					a1 = -1d / a1;
				}
				if (System.Math.Abs(a2) < V.dSmall) {
					a2 = V.dBig;
				} else {
					a2 = -1d / a2;
				}
				// Equal bisector slopes mean the three points lie on one line and no circle passes
				// through them, so the edit stops.
				if (System.Math.Abs(a1 - a2) < V.dSmall) {
					frm1.statusBarPanel4.Text = "円弧端点の移動を中止しました．現在の位置では円弧を作成できません";
					WriteLog();
					return true;
				}
				//弦の中点
				xm1 = 0.5 * (x1 + x2);
				ym1 = 0.5 * (y1 + y2);
				xm2 = 0.5 * (x2 + x3);
				ym2 = 0.5 * (y2 + y3);

				//垂直二等分線の交点を円弧の中心とする
				if (System.Math.Abs(a1) >= V.dBig & System.Math.Abs(a2) < V.dBig) {
					V.dCntX[CCrv] = xm1;
					V.dCntY[CCrv] = a2 * (xm1 - xm2) + ym2;
				} else if (System.Math.Abs(a1) < V.dBig & System.Math.Abs(a2) >= V.dBig) {
					V.dCntX[CCrv] = xm2;
					V.dCntY[CCrv] = a1 * (xm2 - xm1) + ym1;
				} else {
					// Two vertical bisectors never meet, so the edit stops here too.
					if (System.Math.Abs(a1) >= V.dBig & System.Math.Abs(a2) >= V.dBig) {
						frm1.statusBarPanel4.Text = "円弧端点の移動を中止しました．現在の位置では円弧を作成できません";
						WriteLog();
						return true;
					}
					// General case: each bisector is written as y = a*x + b and the two are
					// intersected. Example: points (1,0), (0,1), (-1,0) give bisector slopes 1 and
					// -1 through (0.5,0.5) and (-0.5,0.5), so b1=b2=0 and the center is (0,0) with
					// radius 1.
					b1 = ym1 - a1 * xm1;
					b2 = ym2 - a2 * xm2;
					V.dCntX[CCrv] = (b2 - b1) / (a1 - a2);
					V.dCntY[CCrv] = a1 * V.dCntX[CCrv] + b1;
				}

				//半径
				V.dRad[CCrv] = System.Math.Pow(System.Math.Pow(x1 - V.dCntX[CCrv], 2d) + System.Math.Pow(y1 - V.dCntY[CCrv], 2d), 0.5);

				//始角
				if (System.Math.Abs(x1 - V.dCntX[CCrv]) < V.dSmall) {
					if (y1 > V.dCntY[CCrv]) {
						V.dAng1[CCrv] = Math.PI / 2;
					} else {
						V.dAng1[CCrv] = 3 * Math.PI / 2;
					}
				} else {
					V.dAng1[CCrv] = System.Math.Atan((y1 - V.dCntY[CCrv]) / (x1 - V.dCntX[CCrv]));
					if (x1 - V.dCntX[CCrv] > 0) {
						if (y1 - V.dCntY[CCrv] < 0) {
							V.dAng1[CCrv] = V.dAng1[CCrv] + 2 * Math.PI;
						}
					} else if (x1 - V.dCntX[CCrv] < 0) {
						V.dAng1[CCrv] = V.dAng1[CCrv] + Math.PI;
					}
				}
				//終角
				if (System.Math.Abs(x3 - V.dCntX[CCrv]) < V.dSmall) {
					if (y3 > V.dCntY[CCrv]) {
						V.dAng2[CCrv] = Math.PI / 2;
					} else {
						V.dAng2[CCrv] = 3 * Math.PI / 2;
					}
				} else {
					V.dAng2[CCrv] = System.Math.Atan((y3 - V.dCntY[CCrv]) / (x3 - V.dCntX[CCrv]));
					if (x3 - V.dCntX[CCrv] > 0) {
						if (y3 - V.dCntY[CCrv] < 0) {
							V.dAng2[CCrv] = V.dAng2[CCrv] + 2 * Math.PI;
						}
					} else if (x3 - V.dCntX[CCrv] < 0) {
						V.dAng2[CCrv] = V.dAng2[CCrv] + Math.PI;
					}
				}
				// Only a one-turn adjustment is made here, and no sweep adjustment, so ang2 can
				// end below ang1 when the arc crosses angle 0.
				if (V.dAng1[CCrv] > 2 * Math.PI) {
					V.dAng1[CCrv] = V.dAng1[CCrv] - 2 * Math.PI;
				}
				if (V.dAng1[CCrv] < 0) {
					V.dAng1[CCrv] = V.dAng1[CCrv] + 2 * Math.PI;
				}
				if (V.dAng2[CCrv] > 2 * Math.PI) {
					V.dAng2[CCrv] = V.dAng2[CCrv] - 2 * Math.PI;
				}
				if (V.dAng2[CCrv] < 0) {
					V.dAng2[CCrv] = V.dAng2[CCrv] + 2 * Math.PI;
				}
			}
			V.bDirtFlag = true;
			return false;

		}

		//移動と同様の機能
		public void CopyCurves(ref bool Error)
		// カーブのコピーを実行する
		{
			WaitCursor(true);
			//ポインタを砂時計にする

			frm1.statusBarPanel4.Text = "カーブをコピーしています...";

			WriteLog();
			System.Windows.Forms.Application.DoEvents();

			int CCr;
			int i, j;
			int n;
			double swkx;
			double swky;
			double swkth;
			double swkrr;
			double swkang;
			double tangent = 0;

			//***基準点のｘ座標を変数swkxに代入

			try {
				swkx = double.Parse(frm5.textBox17.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブコピーを中止しました.基準点のx座標値が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//***基準点のｙ座標を変数swkyに代入

			try {
				swky = double.Parse(frm5.textBox18.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブコピーを中止しました.基準点のy座標値が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//***回転角度を変数swkthに代入

			try {
				swkth = double.Parse(frm5.textBox19.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブコピーを中止しました.回転角度が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//***並行移動量△xを変数swkrrに代入

			try {
				swkrr = double.Parse(frm5.textBox20.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブコピーを中止しました.並行移動量⊿xが正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//***並行移動量△yを変数swkangに代入

			try {
				swkang = double.Parse(frm5.textBox21.Text);
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブコピーを中止しました.並行移動量⊿yが正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//***コピー回数を変数nに代入

			try {
				// A count of zero or less is rejected with the same message as a non-number.
				n = int.Parse(frm5.textBox16.Text);
				if (n <= 0) {
					Error = true;
					frm1.statusBarPanel4.Text = "カーブコピーを中止しました.コピー回数が正しくありません.0でない正の整数を入力する必要があります.";
					WriteLog();
					WaitCursor(false);
					//ポインタを元の形にする
					return;
				}
			} catch {
				Error = true;
				frm1.statusBarPanel4.Text = "カーブコピーを中止しました.コピー回数が正しくありません.0でない正の整数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				//ポインタを元の形にする
				return;
			}

			//比較のため，変更・削除を行う前に元に戻す場合に備えてデータをバックアップしておく

			BackUPSave("カーブコピー");

			//***回転角度はラジアンに変換．円弧カーブの角度もラジアン単位だから．

			swkth = swkth * Math.PI / 180;

			// These count the copies appended so far. V.iTLN and V.iTCN keep their old values
			// until the loop ends, so each new slot is the old count plus the copies so far.
			int LNCflag = 0;

			int CNCflag = 0;


			try {
				for (i = 1; i <= V.iNCurveSet; i++) {
					CCr = V.iCurveSet[i];

					//直線の場合
					for (j = 1; j <= n; j++) {
						double swkr;

						if (!V.bCurveSet[i]) {
							LNCflag = LNCflag + 1;

							// Grows the line arrays once the next slot passes V.iReLN, using the
							// same rounding as DeleteCurve, e.g. slot 10 with iCRVmax 5 asks for
							// 15.
							if (V.iTLN + LNCflag > V.iReLN) {
								RedimNodes(0, 0, 0, (V.iTLN + LNCflag) / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0, 0);
							}

							double ST_dLX1 = V.dLx1[V.iCurveSet[i]];
							double ST_dLY1 = V.dLy1[V.iCurveSet[i]];
							double ET_dLX2 = V.dLx2[V.iCurveSet[i]];
							double ET_dLY2 = V.dLy2[V.iCurveSet[i]];

							swkr = System.Math.Pow(System.Math.Pow(ST_dLX1 - swkx, 2d) + System.Math.Pow(ST_dLY1 - swky, 2d), 0.5d);
							if (System.Math.Abs(ST_dLX1 - swkx) <= V.dSmall) {
								if (ST_dLY1 > swky) {
									tangent = Math.PI / 2;
								}
								if (ST_dLY1 <= swky) {
									tangent = -Math.PI / 2;
								}
							} else if (ST_dLX1 - swkx > V.dSmall) {
								tangent = System.Math.Atan((ST_dLY1 - swky) / (ST_dLX1 - swkx));
							} else {
								tangent = System.Math.Atan((ST_dLY1 - swky) / (ST_dLX1 - swkx)) + System.Math.PI;
							}
							// Example: base (0,0), point (1,0), 90 degrees and no offset place
							// copy 1 at (0,1) and copy 2 at (-1,0).
							V.dLx1[V.iTLN + LNCflag] = swkx + swkr * System.Math.Cos(tangent + j * swkth) + j * swkrr;
							V.dLy1[V.iTLN + LNCflag] = swky + swkr * System.Math.Sin(tangent + j * swkth) + j * swkang;
							// Mirroring is applied after the transform: SymX reflects x across the
							// line x=swkx, so copy 2 of the example becomes (1,0); SymY reflects y
							// across y=swky.
							if (V.bCopyCurveSymX) {
								V.dLx1[V.iTLN + LNCflag] = 2 * swkx - V.dLx1[V.iTLN + LNCflag];
							}
							if (V.bCopyCurveSymY) {
								V.dLy1[V.iTLN + LNCflag] = 2 * swky - V.dLy1[V.iTLN + LNCflag];
							}

							swkr = Math.Pow(Math.Pow(ET_dLX2 - swkx, 2d) + Math.Pow(ET_dLY2 - swky, 2), 0.5d);
							if (System.Math.Abs(ET_dLX2 - swkx) <= V.dSmall) {
								if (ET_dLY2 > swky) {
									tangent = Math.PI / 2;
								}
								if (ET_dLY2 <= swky) {
									tangent = -Math.PI / 2;
								}
							} else if (ET_dLX2 - swkx > V.dSmall) {
								tangent = System.Math.Atan((ET_dLY2 - swky) / (ET_dLX2 - swkx));
							} else {
								tangent = System.Math.Atan((ET_dLY2 - swky) / (ET_dLX2 - swkx)) + System.Math.PI;
							}
							V.dLx2[V.iTLN + LNCflag] = swkx + swkr * System.Math.Cos(tangent + j * swkth) + j * swkrr;
							V.dLy2[V.iTLN + LNCflag] = swky + swkr * System.Math.Sin(tangent + j * swkth) + j * swkang;
							if (V.bCopyCurveSymX) {
								V.dLx2[V.iTLN + LNCflag] = 2 * swkx - V.dLx2[V.iTLN + LNCflag];
							}
							if (V.bCopyCurveSymY) {
								V.dLy2[V.iTLN + LNCflag] = 2 * swky - V.dLy2[V.iTLN + LNCflag];
							}

							V.bLDele[V.iTLN + LNCflag] = false;

						} else {
							//コピーにおいてカーブの場合

							CNCflag = CNCflag + 1;

							// Arc arrays grow against V.iReCN in the same way.
							if (V.iTCN + CNCflag > V.iReCN) {
								RedimNodes(0, 0, 0, 0, (V.iTCN + CNCflag) / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0);
							}

							double ST_dCntX = V.dCntX[V.iCurveSet[i]];
							double ST_dCntY = V.dCntY[V.iCurveSet[i]];
							double ST_dAng1 = V.dAng1[V.iCurveSet[i]];
							double ET_dAng2 = V.dAng2[V.iCurveSet[i]];

							swkr = System.Math.Pow(System.Math.Pow(ST_dCntX - swkx, 2d) + System.Math.Pow(ST_dCntY - swky, 2d), 0.5d);
							if (System.Math.Abs(ST_dCntX - swkx) <= V.dSmall) {
								if (ST_dCntY > swky) {
									tangent = Math.PI / 2;
								}
								if (ST_dCntY <= swky) {
									tangent = -Math.PI / 2;
								}
							} else {
								if (ST_dCntX - swkx > V.dSmall) {
									tangent = System.Math.Atan((ST_dCntY - swky) / (ST_dCntX - swkx));
								} else {
									tangent = System.Math.Atan((ST_dCntY - swky) / (ST_dCntX - swkx)) + System.Math.PI;
								}
							}
							V.dCntX[V.iTCN + CNCflag] = swkx + swkr * System.Math.Cos(tangent + j * swkth) + j * swkrr;
							V.dCntY[V.iTCN + CNCflag] = swky + swkr * System.Math.Sin(tangent + j * swkth) + j * swkang;

							V.dAng1[V.iTCN + CNCflag] = ST_dAng1 + j * swkth;

							V.dAng2[V.iTCN + CNCflag] = ET_dAng2 + j * swkth;

							// The radius is taken from the source arc CCr unchanged, since copies
							// are not scaled.
							V.dRad[V.iTCN + CNCflag] = V.dRad[CCr];
							double wk;
							// A mirror in x maps an angle θ to π-θ, and a mirror in y maps it to
							// -θ. Each reverses direction, so the start and end angles swap to
							// keep the counterclockwise order. For example, arc 0..π/2 mirrored in
							// x becomes π/2..π.
							if (V.bCopyCurveSymX) {
								V.dCntX[V.iTCN + CNCflag] = 2 * swkx - V.dCntX[V.iTCN + CNCflag];
								wk = V.dAng1[V.iTCN + CNCflag];
								V.dAng1[V.iTCN + CNCflag] = Math.PI - V.dAng2[V.iTCN + CNCflag];
								V.dAng2[V.iTCN + CNCflag] = Math.PI - wk;
							}
							if (V.bCopyCurveSymY) {
								V.dCntY[V.iTCN + CNCflag] = 2 * swky - V.dCntY[V.iTCN + CNCflag];
								wk = V.dAng1[V.iTCN + CNCflag];
								V.dAng1[V.iTCN + CNCflag] = -V.dAng2[V.iTCN + CNCflag];
								V.dAng2[V.iTCN + CNCflag] = -wk;
							}


							// Whole turns are removed from both angles together, as in MoveCurves,
							// which keeps the sweep.
							if (V.dAng1[V.iTCN + CNCflag] > 2 * Math.PI) {
								double swkk53;
								swkk53 = 2 * Math.PI * (int)(V.dAng1[V.iTCN + CNCflag] / 2 / Math.PI);
								V.dAng1[V.iTCN + CNCflag] = V.dAng1[V.iTCN + CNCflag] - swkk53;
								V.dAng2[V.iTCN + CNCflag] = V.dAng2[V.iTCN + CNCflag] - swkk53;
							}
							if (V.dAng1[V.iTCN + CNCflag] < 0) {
								double swkk53;
								swkk53 = 2 * Math.PI * (int)(-V.dAng1[V.iTCN + CNCflag] / 2 / Math.PI);
								V.dAng1[V.iTCN + CNCflag] = V.dAng1[V.iTCN + CNCflag] + swkk53;
								V.dAng2[V.iTCN + CNCflag] = V.dAng2[V.iTCN + CNCflag] + swkk53;
							}
							if (V.dAng2[V.iTCN + CNCflag] > 2 * Math.PI) {
								double swkk53;
								swkk53 = 2 * Math.PI * (int)(V.dAng2[V.iTCN + CNCflag] / 2 / Math.PI);
								V.dAng2[V.iTCN + CNCflag] = V.dAng2[V.iTCN + CNCflag] - swkk53;
								V.dAng1[V.iTCN + CNCflag] = V.dAng1[V.iTCN + CNCflag] - swkk53;
							}
							if (V.dAng2[V.iTCN + CNCflag] < 0) {
								double swkk53;
								swkk53 = 2 * Math.PI * (int)(-V.dAng2[V.iTCN + CNCflag] / 2 / Math.PI);
								V.dAng2[V.iTCN + CNCflag] = V.dAng2[V.iTCN + CNCflag] + swkk53;
								V.dAng1[V.iTCN + CNCflag] = V.dAng1[V.iTCN + CNCflag] + swkk53;
							}

							V.bCDele[V.iTCN + CNCflag] = false;

						}
					}
				}
				// Runs only when the loop finishes; if an exception is swallowed, copies already
				// written lie beyond the counts.
				V.iTLN = V.iTLN + LNCflag;
				V.iTCN = V.iTCN + CNCflag;

			} catch {
			}

			// The list refresh and the dirty flag below run even when the copy loop was cut short.
			if (V.bShowCList) {
				//データ編集画面再表示
				LList();
				AList();
			}

			V.bDirtFlag = true;
			//再計算フラグ更新

			//ポインタを元の形にする
			WaitCursor(false);

		}
		#endregion



	}



}
