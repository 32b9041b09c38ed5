/*
 * Handles the buttons, check box and radio buttons of a mesh editing panel: moving nodes onto a
 * line or arc, stretching nodes evenly between two end nodes, smoothing, marking elements as
 * infinite elements, renumbering nodes with bandwidth reports, and defining and assigning
 * mechanical, iTPropDef-defined and piezo properties. Most operations come as a pair. A mode
 * button ends the previous mode through model.DrawReset, ModeReset and LampOff, stores a mode code
 * in V.iMFlag, sets box and region selection and highlights itself. The matching execute button
 * then acts on the selection held in V.iNodeSet or V.iElemSet. Handlers that set V.bWorkFlag clear
 * it again on each exit path, cancels included, so a click arriving while work runs is ignored.
 * Edits end with V.iMFlag back at 0, a redraw, and a count written to frm1's status bar before
 * model.WriteLog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM
{
	public partial class Form2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Enters mode 16, which button18_Click executes as moving nodes onto a line or arc. If
		/// mode 15 or 16 is already active with a curve chosen, only the node selection is dropped:
		/// selected nodes are redrawn unhighlighted and the list is reallocated empty. DrawReset
		/// and ModeReset are skipped in that case, so this handler leaves the curve choice in
		/// V.iCurveSet alone.
		/// </summary>
		private void button17_Click(object sender, System.EventArgs e)
		{
			//***** ストレッチ *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			// Node edits need at least one node; with V.iNP at 0 the click returns silently.
			if (V.iNP == 0)
			{
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//前処理
			if ((V.iMFlag == 15 || V.iMFlag == 16) && V.iCurveSet[1] != 0)
			{
				for (int i = 1; i <= V.iNNodeSet; i++)
				{
					mdraw.DrawNodeK(false, V.iNodeSet[i]);  //色塗りされた節点を黒に戻す
				}
				// Sized V.iNP + 2 so that 1-based node indices up to V.iNP fit; the loops in this
				// file start at index 1.
				V.iNodeSet = new int[V.iNP + 2];
				V.iNNodeSet = 0;
			}
			else
			{
				// Otherwise the previous mode is ended in full before the new one starts.
				model.DrawReset();  //前の設定番号のlampなどを強制終了
				model.ModeReset();
			}
			model.LampOff();
			//bmpは一度上を再描いてクリア
			frm1.pictureBox1.Image = frm1.modelbmp;
			//自分のボタン色処理
			button17.BackColor = V.MSColor[10];
			//ライン・円上節点移動を解除
			if ((V.iMFlag == 15 || V.iMFlag == 16) && V.iCurveSet[1] != 0)
			{
				// Same condition as above, tested again after this button is recoloured: button16
				// gets MSColor[11] and the element and node lists are rebuilt.
				button16.BackColor = V.MSColor[11];
				model.EList();
				model.NList();
			}

			V.iMFlag = 16;
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		/// <summary>
		/// Executes the curve move. It needs mode 15 or 16, at least one selected node and at least
		/// one selected curve; otherwise it clears V.bWorkFlag and returns with nothing changed.
		/// </summary>
		private void button18_Click(object sender, System.EventArgs e)
		{
			//***** ライン・円上節点移動/実行 *****
			if (V.bWorkFlag || V.iNP == 0)
			{
				return;
			}
			// Set only after the guard above, so every later return must clear it again.
			V.bWorkFlag = true;
			//何も選択されていないときは取りやめ
			if (!((V.iMFlag == 15 || V.iMFlag == 16) & V.iNP != 0 &
				V.iNNodeSet != 0 & V.iNCurveSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//節点を直線上に移動
			int itemp = 0;
			// Curve number and arc flag are captured before AttachCurve and the mode reset, and
			// only these copies decide between the Line and Arc wording of the message.
			int CurveNo = V.iCurveSet[1];
			bool ArcFlag = V.bCurveSet[1];  //フラグの保存
			frm1.statusBarPanel4.Text = "";
			// itemp is passed by ref and is reported afterwards as the number of nodes moved.
			model.AttachCurve(ref itemp);

			//後処理
			if (V.bAutoRedraw)
			{
				// DrawReset runs only when automatic redraw is on; ModeReset and LampOff run in
				// every case.
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			if (!ArcFlag)
			{
				frm1.statusBarPanel4.Text = itemp.ToString() + "個の節点をLine" + CurveNo.ToString() + "上に移動しました．";
				model.WriteLog();
			}
			else
			{
				frm1.statusBarPanel4.Text = itemp.ToString() + "個の節点をArc" + CurveNo.ToString() + "上に移動しました．";
				model.WriteLog();
			}
		}

		/// <summary>
		/// Enters mode 17 for the stretch move. Unlike the other mode buttons here, it turns box
		/// and region selection off, because button19_Click depends on the order of V.iNodeSet: its
		/// first and last entries are the fixed ends.
		/// </summary>
		private void button21_Click(object sender, System.EventArgs e)
		{
			//***** ストレッチ移動 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			if (V.iNP == 0)
			{
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();  //前の設定番号のlampなどを強制終了
			model.ModeReset();
			V.iMFlag = 17;
			model.LampOff();
			button21.BackColor = V.MSColor[10];

			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		/// <summary>
		/// Executes the stretch in mode 17 with at least one selected node. The end nodes keep
		/// their coordinates and the nodes between them in selection order are respaced along the
		/// straight segment.
		/// </summary>
		private void button19_Click(object sender, System.EventArgs e)
		{
			//***** ストレッチ移動/実行 *****
			if (V.bWorkFlag || V.iNP == 0)
			{
				return;
			}
			V.bWorkFlag = true;
			//何も選択されていないときは取りやめ
			if (!(V.iMFlag == 17 & V.iNP != 0 & V.iNNodeSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//始点終点をそのままの座標系で移動
			int itemp, ino1, ino2;
			// Saved before any reset; the message reports cntemp - 2, the number of interior nodes
			// moved.
			int cntemp = V.iNNodeSet;
			frm1.statusBarPanel4.Text = "";
			// The backup is taken before any coordinate is written, labelled with the operation
			// name.
			model.BackUPSave("節点ｽﾄﾚｯﾁ");
			// Both end coordinates are read once, before the loop, so moving interior nodes cannot
			// shift the segment.
			ino1 = V.iNodeSet[1];
			double x1 = V.dXX[ino1];
			double y1 = V.dYY[ino1];
			ino2 = V.iNodeSet[V.iNNodeSet];
			double x2 = V.dXX[ino2];
			double y2 = V.dYY[ino2];
			// Interior entry k (2 to n-1) is placed at fraction (k-1)/(n-1) of the segment, giving
			// equal spacing. Example: n = 5 with ends (0,0) and (8,4) puts entries 2, 3 and 4 at
			// (2,1), (4,2) and (6,3). With one or two selected nodes the loop does not run; with
			// three or more the divisor n-1 is at least 2.
			for (itemp = 2; itemp <= V.iNNodeSet - 1; itemp++)
			{
				int nTemp = V.iNodeSet[itemp];
				V.dXX[nTemp] = x1 + (itemp - 1) * (x2 - x1) / (V.iNNodeSet - 1);
				V.dYY[nTemp] = y1 + (itemp - 1) * (y2 - y1) / (V.iNNodeSet - 1);
			}

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画
			if (V.bShowEList)
			{
				model.EList();
				model.NList();
			}

			// This pair (bAFlag false, bDirtFlag true) is also written after both infinite-setting
			// removals; renumbering writes bAFlag false alone.
			V.bAFlag = false;
			V.bDirtFlag = true;
			frm1.statusBarPanel4.Text = (cntemp - 2).ToString() + "個の対象節点をストレッチ移動しました．";  //設定説明文表示
			model.WriteLog();
		}

		/// <summary>
		/// Mirrors the check state into V.bSmooOutline and colours the box PaleGoldenrod while
		/// checked and V.CButton while unchecked.
		/// </summary>
		private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>スムージングで外周も対象にする（非表示）
			if (checkBox5.Checked)
			{
				V.bSmooOutline = true;
				checkBox5.BackColor = Color.PaleGoldenrod;
			}
			else
			{
				V.bSmooOutline = false;
				checkBox5.BackColor = V.CButton;
			}
		}

		/// <summary>
		/// Enters mode 18 for smoothing, with box and region selection on.
		/// </summary>
		private void button22_Click(object sender, System.EventArgs e)
		{
			//***** スムージング *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			if (V.iNP == 0)
			{
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();  //前の設定番号のlampなどを強制終了
			model.ModeReset();
			V.iMFlag = 18;
			model.LampOff();
			button22.BackColor = V.MSColor[10];

			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		/// <summary>
		/// Executes smoothing in mode 18 with at least one selected node.
		/// </summary>
		private void button20_Click(object sender, System.EventArgs e)
		{
			//***** スムージング移動/実行 *****
			if (V.bWorkFlag || V.iNP == 0)
			{
				return;
			}
			V.bWorkFlag = true;
			//何も選択されていないときは取りやめ
			if (!(V.iMFlag == 18 & V.iNP != 0 & V.iNNodeSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//各内側節点を前後の節点の平均座標に移動
			int itemp = V.iNNodeSet;
			bool NoFlag = false;
			frm1.statusBarPanel4.Text = "";
			// The count from iSmoozing replaces the initial V.iNNodeSet value. If the call sets
			// NoFlag to true, the mode is still reset but no redraw or message follows.
			itemp = model.iSmoozing(ref NoFlag);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NoFlag == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = itemp.ToString() + "個の節点をスムージングしました．";
			model.WriteLog();
		}

		/// <summary>
		/// radioButton8 to radioButton13 set V.iInfEdge to 0 to 5 and colour only the checked
		/// button Lavender. Each handler acts only when its own button becomes checked, because
		/// CheckedChanged also fires for the button being unchecked; without that test the
		/// unchecked one could overwrite V.iInfEdge.
		/// </summary>
		private void radioButton8_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>無限要素1
			if (radioButton8.Checked)
			{
				V.iInfEdge = 0;
				radioButton8.BackColor = Color.Lavender;
				radioButton9.BackColor = Control.DefaultBackColor;
				radioButton10.BackColor = Control.DefaultBackColor;
				radioButton11.BackColor = Control.DefaultBackColor;
				radioButton12.BackColor = Control.DefaultBackColor;
				radioButton13.BackColor = Control.DefaultBackColor;
			}
		}

		private void radioButton9_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>無限要素2
			if (radioButton9.Checked)
			{
				V.iInfEdge = 1;
				radioButton8.BackColor = Control.DefaultBackColor;
				radioButton9.BackColor = Color.Lavender;
				radioButton10.BackColor = Control.DefaultBackColor;
				radioButton11.BackColor = Control.DefaultBackColor;
				radioButton12.BackColor = Control.DefaultBackColor;
				radioButton13.BackColor = Control.DefaultBackColor;
			}
		}

		private void radioButton10_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>無限要素3
			if (radioButton10.Checked)
			{
				V.iInfEdge = 2;
				radioButton8.BackColor = Control.DefaultBackColor;
				radioButton9.BackColor = Control.DefaultBackColor;
				radioButton10.BackColor = Color.Lavender;
				radioButton11.BackColor = Control.DefaultBackColor;
				radioButton12.BackColor = Control.DefaultBackColor;
				radioButton13.BackColor = Control.DefaultBackColor;
			}
		}

		private void radioButton11_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>無限要素4
			if (radioButton11.Checked)
			{
				V.iInfEdge = 3;
				radioButton8.BackColor = Control.DefaultBackColor;
				radioButton9.BackColor = Control.DefaultBackColor;
				radioButton10.BackColor = Control.DefaultBackColor;
				radioButton11.BackColor = Color.Lavender;
				radioButton12.BackColor = Control.DefaultBackColor;
				radioButton13.BackColor = Control.DefaultBackColor;
			}
		}

		private void radioButton12_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>無限要素5
			if (radioButton12.Checked)
			{
				V.iInfEdge = 4;
				radioButton8.BackColor = Control.DefaultBackColor;
				radioButton9.BackColor = Control.DefaultBackColor;
				radioButton10.BackColor = Control.DefaultBackColor;
				radioButton11.BackColor = Control.DefaultBackColor;
				radioButton12.BackColor = Color.Lavender;
				radioButton13.BackColor = Control.DefaultBackColor;
			}
		}

		private void radioButton13_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>無限要素6（X軸対象設定）
			if (radioButton13.Checked)
			{
				V.iInfEdge = 5;
				radioButton8.BackColor = Control.DefaultBackColor;
				radioButton9.BackColor = Control.DefaultBackColor;
				radioButton10.BackColor = Control.DefaultBackColor;
				radioButton11.BackColor = Control.DefaultBackColor;
				radioButton12.BackColor = Control.DefaultBackColor;
				radioButton13.BackColor = Color.Lavender;
			}
		}

		/// <summary>
		/// Enters mode 21 for infinite elements. The click is refused while V.bOrder2nd is set or
		/// when the mesh has no elements.
		/// </summary>
		private void button23_Click(object sender, System.EventArgs e)
		{
			//***** 無限要素 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			if (V.bOrder2nd)
			{
				return;
			}
			if (V.iNE == 0)
			{
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();  //前の設定番号のlampなどを強制終了
			model.ModeReset();
			V.iMFlag = 21;
			model.LampOff();
			button23.BackColor = V.MSColor[10];

			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		/// <summary>
		/// Applies infinite-element settings to the selected elements in mode 21, again refused
		/// while V.bOrder2nd is set.
		/// </summary>
		private void button26_Click(object sender, System.EventArgs e)
		{
			//***** 無限要素 *****
			if (V.bWorkFlag)
			{ //他の要素での作業中にはキャンセルしない
				return;
			}
			if (V.bOrder2nd)
			{
				return;
			}
			V.bWorkFlag = true;

			//何も選択されていないときは取りやめ
			if (!(V.iMFlag == 21 & V.iNE != 0 & V.iNElemSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//設定
			int itemp = V.iNInf;
			// LampOff comes before iInfApply here, and no DrawReset follows, unlike the property
			// handlers.
			model.LampOff();
			itemp = model.iInfApply() - itemp;

			model.ModeReset();
			V.iMFlag = 0;
			V.bWorkFlag = false;
			mdraw.RefreshDraw();

			frm1.statusBarPanel4.Text = itemp.ToString() + "個の要素に無限要素を追加設定しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Removes infinite settings from the selected elements in mode 21.
		/// </summary>
		private void button25_Click(object sender, System.EventArgs e)
		{
			//***** 選択要素の無限要素設定削除/実行 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//何も選択されていないときは取りやめ
			if (!(V.iMFlag == 21 & V.iNE != 0 & V.iNElemSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//無限要素の削除
			int itemp;
			int iEInfEreNE1 = 0;
			// Counted before clearing so the message reports only selected elements that actually
			// had a setting; an element listed twice in the selection would be counted twice.
			for (itemp = 1; itemp <= V.iNElemSet; itemp++)
			{
				if (V.iInfE[V.iElemSet[itemp]] != 0)
				{
					iEInfEreNE1++;
				}
			}
			int iCount = iEInfEreNE1;
			model.BackUPSave("無限要素設定削除");
			model.LampOff();
			for (itemp = 1; itemp <= V.iNElemSet; itemp++)
			{
				V.iInfE[V.iElemSet[itemp]] = 0;
			}
			// V.iNInf is rebuilt by scanning elements 1 to V.iNE rather than decremented, so it
			// equals the number of nonzero V.iInfE entries that remain.
			V.iNInf = 0;
			for (itemp = 1; itemp <= V.iNE; itemp++)
			{
				if (V.iInfE[itemp] != 0)
				{
					V.iNInf += 1;
				}
			}

			//後処理
			model.ModeReset();
			V.iMFlag = 0;
			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画
			if (V.bShowEList)
			{
				model.EList();
				model.NList();
			}

			V.bAFlag = false;
			V.bDirtFlag = true;
			frm1.statusBarPanel4.Text = iCount.ToString() + "個の要素に設定されていた無限設定を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Clears every infinite setting and aborts when V.iNInf is already 0. The count shown is
		/// V.iNInf taken before clearing, and entries 1 to V.iReNE are zeroed.
		/// </summary>
		private void button24_Click(object sender, System.EventArgs e)
		{
			//***** 全無限要素設定削除/実行 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//何も選択されていないときは取りやめ
			if (V.iNInf == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//無限要素の削除
			int itemp;
			int iCount = V.iNInf;
			model.BackUPSave("全無限要素設定削除");
			model.LampOff();
			for (itemp = 1; itemp <= V.iReNE; itemp++)
			{
				V.iInfE[itemp] = 0;
			}
			V.iNInf = 0;

			//後処理
			model.ModeReset();
			V.iMFlag = 0;
			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画
			if (V.bShowEList)
			{
				model.EList();
				model.NList();
			}
			if (V.bShowEList & V.iElemList == 7)
			{
				model.EList();  //完全な再リストはしないので，再ビットのみのときは手動で再リストする
			}

			V.bAFlag = false;
			V.bDirtFlag = true;
			frm1.statusBarPanel4.Text = iCount.ToString() + "個の要素に設定されていた無限設定（全設定）を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// radioButton15 to radioButton17 set V.iRenumDir to 0, 1 or 2 for button43_Click. Only the
		/// third choice enables textBox26 and textBox27, which that handler parses as x and y.
		/// </summary>
		private void radioButton15_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>X方向
			if (radioButton15.Checked)
			{
				V.iRenumDir = 0;
				textBox26.Enabled = false;
				textBox27.Enabled = false;
				radioButton15.BackColor = Color.Lavender;
				radioButton16.BackColor = Control.DefaultBackColor;
				radioButton17.BackColor = Control.DefaultBackColor;
			}
		}

		private void radioButton16_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>Y方向
			if (radioButton16.Checked)
			{
				V.iRenumDir = 1;
				textBox26.Enabled = false;
				textBox27.Enabled = false;
				radioButton15.BackColor = Control.DefaultBackColor;
				radioButton16.BackColor = Color.Lavender;
				radioButton17.BackColor = Control.DefaultBackColor;
			}
		}

		private void radioButton17_CheckedChanged(object sender, System.EventArgs e)
		{
			//>>>指定方向
			if (radioButton17.Checked)
			{
				V.iRenumDir = 2;
				textBox26.Enabled = true;
				textBox27.Enabled = true;
				radioButton15.BackColor = Control.DefaultBackColor;
				radioButton16.BackColor = Control.DefaultBackColor;
				radioButton17.BackColor = Color.Lavender;
			}
		}

		/// <summary>
		/// Shows the renumbering view with a direction label. It sets V.bWorkFlag only around the
		/// band check.
		/// </summary>
		private void button42_Click(object sender, System.EventArgs e)
		{
			//***** 番地比較表示 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			if (V.iNE == 0)
			{
				// With no elements the view becomes a black bitmap sized from this form's picture
				// box width and frm1's picture box height, and the direction label is cleared.
				renumbmp = new Bitmap(pictureBox1.Width, frm1.pictureBox1.Height);  //bmp作成
				grfx = Graphics.FromImage(renumbmp);
				grfx.Clear(Color.Black);  //bmpをクリア
				pictureBox1.Image = renumbmp;  //新bmpを表示
				grfx.Dispose();  //deleteしないとメモリーリークする
				label93.Text = "";

				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			frm1.Cursor = Cursors.WaitCursor;
			Application.DoEvents();  //ｶｰｿﾙ表示画面更新

			//帯幅の現状を調べる（X番地の占有幅が小さい場合X方向に倒して表示）
			int i = 1;
			// CheckBand is called with 1 and 2, and the smaller result picks the label, with a tie
			// showing →X. Example: 12 and 30 show →X; 30 and 12 show ↑Y.
			int cnt1 = calc.CheckBand(i);
			i = 2;
			int cnt2 = calc.CheckBand(i);
			if (cnt1 <= cnt2)
			{
				label93.Text = "→X";
			}
			else
			{
				label93.Text = "↑Y";
			}
			if (V.bCollect)
			{
				// Garbage collection is forced only when V.bCollect is set.
				System.GC.Collect();
			}
			// Cleared before DrawRenumber, so the drawing itself runs unguarded.
			V.bWorkFlag = false;

			mdraw.DrawRenumber(); //描画

			frm1.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Reports the current bandwidth: calc.BandWD runs, then V.iMband goes to label90 and
		/// label89 is cleared. WaitCursor(true, 0) and WaitCursor(false, 0) bracket the work; the
		/// empty-mesh exit blanks both labels without touching the cursor.
		/// </summary>
		private void button111_Click(object sender, System.EventArgs e)
		{
			//***** 帯幅計算 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			if (V.iNE == 0)
			{
				label90.Text = "";
				label89.Text = "";

				V.bWorkFlag = false;
				return;
			}

			frm1.statusBarPanel4.Text = "";
			model.WaitCursor(true, 0);
			model.LampOff();
			model.ModeReset();
			Application.DoEvents(); //画面更新

			calc.BandWD();

			label90.Text = V.iMband.ToString();
			label89.Text = "";
			V.iMFlag = 0;

			if (V.bCollect)
			{
				System.GC.Collect();
			}
			V.bWorkFlag = false;
			model.WaitCursor(false, 0);
		}

		/// <summary>
		/// Renumbers nodes in the direction held in V.iRenumDir and reports bandwidth before and
		/// after: label90 gets V.iMband from the first BandWD and label89 gets it from the second.
		/// </summary>
		private void button43_Click(object sender, System.EventArgs e)
		{
			//***** 帯幅計算 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			if (V.iNE == 0)
			{
				label90.Text = "";
				label89.Text = "";

				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.WaitCursor(true, 0);
			model.LampOff();
			model.ModeReset();
			Application.DoEvents(); //画面更新

			string strX = "x";
			calc.BandWD();
			label90.Text = V.iMband.ToString();

			if (V.iRenumDir == 0)
			{
				// Each branch saves a backup first, renumbers with code 1, 2 or 3 matching the
				// direction, and replaces V.iRNPmap and V.iNPnum with empty arrays. Any other
				// V.iRenumDir value renumbers nothing, yet the second bandwidth and the message
				// still follow.
				model.BackUPSave("節点番号並び替え");
				calc.Renumber(1);  //X方向に並び替え
				V.bAFlag = false;  //再自動メッシュの阻止
				V.iRNPmap = new int[0];
				V.iNPnum = new int[0];
			}
			else if (V.iRenumDir == 1)
			{
				model.BackUPSave("節点番号並び替え");
				calc.Renumber(2);  //Y方向に並び替え
				V.bAFlag = false;  //再自動メッシュの阻止
				V.iRNPmap = new int[0];
				V.iNPnum = new int[0];
				strX = "y";
			}
			else if (V.iRenumDir == 2)
			{
				// For direction 2 both text boxes must parse as doubles, and double.Parse follows
				// the current culture. A failure writes the reason to the status bar and log, sets
				// the default cursor directly and returns before BackUPSave, so nothing is
				// renumbered.
				try
				{
					V.dRenumX = double.Parse(textBox26.Text);
				}
				catch
				{
					frm1.statusBarPanel4.Text = "節点番号並び替えを中止しました.指定x方向が正しくありません．実数を入力する必要があります．";
					model.WriteLog();
					frm1.Cursor = Cursors.Default;

					V.bWorkFlag = false;
					return;
				}

				try
				{
					V.dRenumY = double.Parse(textBox27.Text);
				}
				catch
				{
					frm1.statusBarPanel4.Text = "節点番号並び替えを中止しました.指定y方向が正しくありません．実数を入力する必要があります．";
					model.WriteLog();
					frm1.Cursor = Cursors.Default;

					V.bWorkFlag = false;
					return;
				}

				//指定位置から離れた順に並び替え
				model.BackUPSave("節点番号並び替え");
				calc.Renumber(3);
				V.bAFlag = false;  //再自動メッシュの阻止
				V.iRNPmap = new int[0];
				V.iNPnum = new int[0];
				strX = "指定方向";
			}

			calc.BandWD();
			mdraw.DrawRenumber(); //描画

			label89.Text = V.iMband.ToString();
			V.iMFlag = 0;

			if (V.bCollect)
			{
				System.GC.Collect();
			}
			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画
			if (V.bShowEList)
			{
				model.EList();
				model.NList();
			}

			// strX stays "x" for direction 0, so the message names x, y or 指定方向.
			frm1.statusBarPanel4.Text = "節点番号を" + strX + "方向に並び替えました．";
			model.WriteLog();
			model.WaitCursor(false, 0);
		}

		/// <summary>
		/// Redraws the renumbering view; with no elements it shows a black bitmap, as
		/// button42_Click does. It checks V.bWorkFlag but never sets it.
		/// </summary>
		private void button90_Click(object sender, System.EventArgs e)
		{
			//***** 再描画 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}

			if (V.iNE == 0)
			{
				renumbmp = new Bitmap(pictureBox1.Width, frm1.pictureBox1.Height);  //bmp作成
				grfx = Graphics.FromImage(renumbmp);
				grfx.Clear(Color.Black);  //bmpをクリア
				pictureBox1.Image = renumbmp;  //新bmpを表示
				grfx.Dispose();  //deleteしないとメモリーリークする
				label93.Text = "";

				return;
			}

			mdraw.DrawRenumber();
		}

		/// <summary>
		/// Defines a mechanical property through model.iMPropDef and then proposes the next free
		/// number in frm10.textBox11.
		/// </summary>
		private void button31_Click(object sender, System.EventArgs e)
		{
			//***** ﾒｶ物性値定義 *****
			int i; int idef = 1;
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//物性値定義
			int iNo = 0;
			bool iFlag = false;
			model.LampOff();
			// iMPropDef returns the number defined and sets iFlag to true on cancel. A cancel
			// still resets the mode but skips the message and the next-number update.
			iNo = model.iMPropDef(ref iFlag);

			//後処理
			model.ModeReset();
			V.iMFlag = 0;
			if (iFlag == true)
			{
				V.bWorkFlag = false;
				return;
			}

			frm1.statusBarPanel4.Text = iNo.ToString() + "番のメカニカル物性値を定義しました．";
			model.WriteLog();
			// Keeps one past the highest index in 1 to V.iReNM whose V.iIDMatM mark is 1. Example:
			// marks at 1, 2 and 5 give 6; no marks leave the default 1.
			for (i = 1; i <= V.iReNM; i++)
			{
				if (V.iIDMatM[i] == 1)
				{
					idef = i + 1;  //次の高位物性値番号を設定（最高値の+1）
				}
			}
			frm10.textBox11.Text = idef.ToString();  //物性値txを切り替える
			V.bWorkFlag = false;
		}

		/// <summary>
		/// Enters mode 31 for assigning mechanical properties to selected elements.
		/// </summary>
		private void button29_Click(object sender, System.EventArgs e)
		{
			//***** ﾒｶ物性値設定 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			if (V.iNE == 0)
			{
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();  //前の設定番号のlampなどを強制終了
			model.ModeReset();
			V.iMFlag = 31;
			model.LampOff();
			button29.BackColor = V.MSColor[10];

			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		/// <summary>
		/// Assigns mechanical properties to the selected elements in mode 31.
		/// </summary>
		private void button27_Click(object sender, System.EventArgs e)
		{
			//***** ﾒｶ物性値設定/実行 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//何も選択されていないときは取りやめ
			if (!((V.iMFlag == 31) & V.iNElemSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//物性値設定
			int itemp = V.iNElemSet;
			// In this file MPropApply, TPropApply and PPropApply get true as the first argument to
			// set and false to clear, and true as the second for the whole-mesh variants. The ref
			// flag is read afterwards as a cancel that skips redraw and message.
			bool BoFlag = true, NoFlag = false, NoFlag2 = false;
			model.MPropApply(BoFlag, NoFlag, ref NoFlag2);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NoFlag2 == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = itemp.ToString() + "個の要素にメカニカル物性値を設定しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Clears mechanical properties from the selected elements in mode 31.
		/// </summary>
		private void button28_Click(object sender, System.EventArgs e)
		{
			//***** ﾒｶ物性値ｸﾘｱ実行 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//何も選択されていないときは取りやめ
			if (!(V.iMFlag == 31 & V.iNElemSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//物性クリア
			int itemp, i;
			int iCount = 0;
			// Counts selected elements with a nonzero V.iMatM before clearing, so the message
			// reports only those that had a property.
			for (i = 1; i <= V.iNElemSet; i++)
			{
				int nTemp1 = V.iElemSet[i];
				if (V.iMatM[nTemp1] != 0)
				{
					iCount++;
				}
			}
			itemp = iCount;
			bool BoFlag = false, NoFlag = false, NFlag2 = false;
			model.MPropApply(BoFlag, NoFlag, ref NFlag2);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NFlag2 == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = itemp.ToString() + "個の要素に設定されていたメカニカル物性値を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Sets mechanical properties on every element. No mode or selection is needed, only a
		/// nonempty mesh, and the message uses V.iNE.
		/// </summary>
		private void button76_Click(object sender, System.EventArgs e)
		{
			//***** ﾒｶ物性値設定全要素実行 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			if (V.iNE == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//物性値設定
			bool BoFlag = true, NoFlag = true, NFlag2 = false;
			model.MPropApply(BoFlag, NoFlag, ref NFlag2);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NFlag2 == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = V.iNE.ToString() + "個の要素（全要素）にメカニカル物性値を設定しました．";
			model.WriteLog();
		}

		private void button30_Click(object sender, System.EventArgs e)
		{
			//***** ﾒｶ物性値ｸﾘｱ全要素実行 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			if (V.iNE == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			// V.iNNM is captured before clearing and shown as the number of elements cleared.
			int tempa = V.iNNM;

			//物性クリア
			bool BoFlag = false, NoFlag = true, NFlag2 = false;
			model.MPropApply(BoFlag, NoFlag, ref NFlag2);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NFlag2 == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = tempa.ToString() + "個の要素に設定されていたメカニカル物性値の設定（全設定）を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Same flow as button31_Click for the properties defined by iTPropDef. The next number is
		/// one past the highest index marked 1 in V.iIDMatD and goes to frm10.textBox12; the
		/// message inserts model.str3Y(V.iYougo).
		/// </summary>
		private void button32_Click(object sender, System.EventArgs e)
		{
			//***** 物性値ﾎﾞﾀﾝ物性値定義ﾎﾞﾀﾝ *****
			int i;  int def = 1;
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//物性値定義
			int iNo = 0;
			bool iFlag = false;
			model.LampOff();
			iNo = model.iTPropDef(ref iFlag);

			//後処理
			model.ModeReset();
			V.iMFlag = 0;
			if (iFlag == true)
			{
				V.bWorkFlag = false;
				return;
			}

			frm1.statusBarPanel4.Text = iNo.ToString() + "番の" + model.str3Y(V.iYougo) + "物性値を定義しました．";
			model.WriteLog();
			for (i = 1; i <= V.iReNM; i++)
			{
				if (V.iIDMatD[i] == 1)
				{
					def = i + 1;  //次の高位物性値番号を設定（最高値の+1）
				}
			}
			frm10.textBox12.Text = def.ToString();  //物性値txを切り替える
			V.bWorkFlag = false;
		}

		/// <summary>
		/// Enters mode 32 for assigning the iTPropDef property set to selected elements.
		/// </summary>
		private void button35_Click(object sender, System.EventArgs e)
		{
			//***** 物性値ﾎﾞﾀﾝ物性値設定ﾎﾞﾀﾝ *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			if (V.iNE == 0)
			{
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();  //前の設定番号のlampなどを強制終了
			model.ModeReset();
			V.iMFlag = 32;

			model.LampOff();
			button35.BackColor = V.MSColor[10];

			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		/// <summary>
		/// Assigns that set to the selected elements in mode 32 and reports the selection size.
		/// </summary>
		private void button33_Click(object sender, System.EventArgs e)
		{
			//***** 物性値設定 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//何も選択されていないときは取りやめ
			if (!(V.iMFlag == 32 & V.iNElemSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//物性値設定
			int itemp = V.iNElemSet;
			bool BoFlag = true, NoFlag = false, NFlag2 = false;
			model.TPropApply(BoFlag, NoFlag, ref NFlag2);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NFlag2 == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = itemp.ToString() + "個の要素に" + model.str3Y(V.iYougo) + "物性値を設定しました．";
			model.WriteLog();
		}

		private void button34_Click(object sender, System.EventArgs e)
		{
			//***** 物性値ｸﾘｱ実行 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//何も選択されていないときは取りやめ
			if (!(V.iMFlag == 32 & V.iNElemSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//物性クリア
			int itemp, i;
			int iCount = 0;
			// Counts selected elements with a nonzero V.iMatD before clearing, so the message
			// reports only those that had one.
			for (i = 1; i <= V.iNElemSet; i++)
			{
				int nTemp1 = V.iElemSet[i];
				if (V.iMatD[nTemp1] != 0)
				{
					iCount++;
				}
			}
			itemp = iCount;
			bool BoFlag = false, NoFlag = false, NFlag2 = false;
			model.TPropApply(BoFlag, NoFlag, ref NFlag2);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NFlag2 == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = itemp.ToString() + "個の要素に設定されていた" + model.str3Y(V.iYougo) + "物性値を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Sets the iTPropDef property set on every element of a nonempty mesh; the message uses
		/// V.iNE.
		/// </summary>
		private void button77_Click(object sender, System.EventArgs e)
		{
			//***** 物性値設定全要素実行 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			if (V.iNE == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//物性値設定
			bool BoFlag = true, NoFlag = true, NFlag2 = false;
			model.TPropApply(BoFlag, NoFlag, ref NFlag2);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NFlag2 == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = V.iNE.ToString() + "個の要素（全要素）に" + model.str3Y(V.iYougo) + "物性値を設定しました．";
			model.WriteLog();
		}

		private void button40_Click(object sender, System.EventArgs e)
		{
			//***** 物性値ｸﾘｱ全要素実行 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			if (V.iNE == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			// V.iNNT is captured before clearing and shown as the number of elements cleared.
			int tempa = V.iNNT;

			//物性クリア
			bool BoFlag = false, NoFlag = true, NFlag2 = false;
			model.TPropApply(BoFlag, NoFlag, ref NFlag2);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NFlag2 == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = tempa.ToString() + "個の要素に設定されていた" + model.str3Y(V.iYougo) + "物性値の設定（全設定）を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Same flow as button31_Click for piezo properties: the next number comes from the
		/// V.iIDMatP marks over 1 to V.iReNM and goes to frm10.textBox13.
		/// </summary>
		private void button36_Click(object sender, System.EventArgs e)
		{
			//***** 物性値ﾎﾞﾀﾝﾋﾟｴｿﾞ物性値定義ﾎﾞﾀﾝ *****
			int i; int def = 1;
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//ﾋﾟｴｿﾞ物性値定義
			int iNo = 0;
			bool iFlag = false;
			model.LampOff();
			iNo = model.iPPropDef(ref iFlag);

			//後処理
			model.ModeReset();
			V.iMFlag = 0;
			if (iFlag == true)
			{
				V.bWorkFlag = false;
				return;
			}

			frm1.statusBarPanel4.Text = iNo.ToString() + "番のピエゾ物性値を定義しました．";
			model.WriteLog();
			for (i = 1; i <= V.iReNM; i++)
			{
				if (V.iIDMatP[i] == 1)
				{
					def = i + 1;  //次の高位物性値番号を設定（最高値の+1）
				}
			}
			frm10.textBox13.Text = def.ToString();  //物性値txを切り替える
			V.bWorkFlag = false;
		}

		/// <summary>
		/// Enters mode 33 for assigning piezo properties to selected elements.
		/// </summary>
		private void button39_Click(object sender, EventArgs e)
		{
			//***** 物性値ﾎﾞﾀﾝ物性値設定ﾎﾞﾀﾝ *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			if (V.iNE == 0)
			{
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();  //前の設定番号のlampなどを強制終了
			model.ModeReset();
			V.iMFlag = 33;
			model.LampOff();
			button39.BackColor = V.MSColor[10];

			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		/// <summary>
		/// Assigns piezo properties to the selected elements in mode 33 and reports the selection
		/// size captured before the call.
		/// </summary>
		private void button37_Click(object sender, System.EventArgs e)
		{
			//***** 物性値設定 *****
			if (V.bWorkFlag)
			{  //他の要素での作業中にはキャンセルしない
				return;
			}
			V.bWorkFlag = true;

			//何も選択されていないときは取りやめ
			if (!(V.iMFlag == 33 & V.iNElemSet != 0))
			{
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";

			//物性値設定
			int itemp = V.iNElemSet;
			bool BoFlag = true, NoFlag = false, NFlag2 = false;
			model.PPropApply(BoFlag, NoFlag, ref NFlag2);

			//後処理
			if (V.bAutoRedraw)
			{
				model.DrawReset();  //前の設定番号のlampなどを強制終了
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			if (NFlag2 == true)
			{
				V.bWorkFlag = false;
				return;
			}

			V.bWorkFlag = false;
			mdraw.RefreshDraw();  //描画

			frm1.statusBarPanel4.Text = itemp.ToString() + "個の要素にピエゾ物性値を設定しました．";
			model.WriteLog();
		}
	}
}
