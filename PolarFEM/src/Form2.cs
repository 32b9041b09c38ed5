/*
 * Runs the mesh-editing commands behind the buttons, radio buttons and check boxes of one panel.
 * The commands cover element order conversion, element creation, selection and deletion, node
 * merging, element cleaning, subdivision, curve-to-element conversion, node moving and element
 * copying. Each handler reads and writes the shared state in V and hands the real work to model,
 * mdraw and calc. Most operations follow the same two steps: one button enters a pick mode by
 * setting V.iMFlag, and a second button checks that mode and the selection count before running.
 * Long-running operations set V.bWorkFlag so that no other handler starts while one is running,
 * and they clear it on each exit path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM
{
	public partial class Form2 : System.Windows.Forms.Form
	{
		//.....1次要素に変換.....
		private void button95_Click(System.Object sender, System.EventArgs e)
		{
			// Every handler that changes the model starts with this guard, so nothing runs while
			// another operation holds bWorkFlag.
			if (V.bWorkFlag) {
				return;
			}
			// The handler runs only on a first-order mesh, and the call below is Convert2nd, so
			// this button raises first-order elements to second order.
			if (V.bOrder2nd) {
				return;
			}
			if (V.iNP == 0) {
				frm1.statusBarPanel4.Text = "";
				return;
			}

			bool bBC = false;
			// Node arrays are 1-based, with slots 1 to iNP in use. A nonzero iIB row 2 or 3, or a
			// set bSFXY, counts as a node condition, and the scan stops at the first node that has
			// one.
			for (int i = 1; i <= V.iNP; i++) {
				if (V.iIB [2, i] != 0 | V.iIB [3, i] != 0) {
					bBC = true;
				}
				if (V.bSFXY [i]) {
					bBC = true;
				}

				//２次要素化すると条件のかかる場所が変動するのがpolarfemなので、１次要素化した時はやり直しの必要がある
				if (bBC)
					break;
			}
			// A nonzero count of any of these four kinds also forces the review message, whatever
			// the node scan found.
			if (V.iNNV != 0) {
				bBC = true;
			}
			if (V.iNNG != 0) {
				bBC = true;
			}
			if (V.iNTie != 0) {
				bBC = true;
			}
			if (V.iNInf != 0) {
				bBC = true;
			}
			// The display and the pick mode are reset before the conversion, so no pick mode
			// (iMFlag 0) is still active while the mesh changes.
			model.LampOff();
            if (V.bAutoRedraw) {
                model.DrawReset();
            }
			model.ModeReset();
			V.iMFlag = 0;
			// When Convert2nd returns true, the handler ends with a blank status and no redraw or
			// log.
			if (model.Convert2nd()) {
				frm1.statusBarPanel4.Text = "";
				return;
			}
			if (V.bCollect) {
				GC.Collect();
			}
			mdraw.RefreshDraw();
			// bBC chooses between the plain success message and the one asking the user to review
			// boundary conditions.
			if (!bBC) {
				frm1.statusBarPanel4.Text = "1次要素を2次要素に変換しました．";
			} else {
				frm1.statusBarPanel4.Text = "1次要素を2次要素に変換しました．境界条件を再設定する(見直す)必要があります．";
			}
			model.WriteLog();
		}
		
		//.....2次要素に変換.....
		private void button110_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			// This is the mirror of button95: it runs only on a second-order mesh and calls
			// Convert1st.
			if (!V.bOrder2nd) {
				return;
			}
			if (V.iNP == 0) {
				frm1.statusBarPanel4.Text = "";
				return;
			}

			bool bBC = false;
			bool bBC2 = false;
			int i = 0;
			int j = 0;
			int k = 0;

			//コントロールポイントを除く角点を削除するので条件を確認する
			for (i = 1; i <= V.iNP; i++) {
				if (V.iIB [2, i] != 0 | V.iIB [3, i] != 0) {
					bBC = true;
				}
				if (V.bSFXY [i]) {
					bBC = true;
				}
				if (bBC)
					break;
			}
			if (V.iNNV != 0) {
				bBC = true;
			}
			if (V.iNNG != 0) {
				bBC = true;
			}
			if (V.iNTie != 0) {
				bBC = true;
			}
			if (V.iNInf != 0) {
				bBC = true;
			}
			// The second scan reads connectivity slots 5 to 8 of each element. These are the slots
			// beyond the first four that SubDevide also reads on a second-order mesh. It looks for
			// support, load, temperature or generation flags and for membership in a tie pair. The
			// breaks leave only the inner loops, but once bBC2 is true it stays true.
			for (i = 1; i <= V.iNE; i++) {
				for (j = 5; j <= 8; j++) {
					int iNodeNo = V.iINode [j, i];
					if (V.iIB [2, iNodeNo] != 0 | V.iIB [3, iNodeNo] != 0) {
						bBC2 = true;
					}
					if (bBC2) {
						break;
					}
					if (V.bSFXY [iNodeNo]) {
						bBC2 = true;
					}
					if (bBC2) {
						break;
					}
					if (V.bSNTemp [iNodeNo]) {
						bBC2 = true;
					}
					if (bBC2) {
						break;
					}
					if (V.bSNGen [iNodeNo]) {
						bBC2 = true;
					}
					if (bBC2) {
						break;
					}
					// Rows 1 and 2 of iTieNode hold the two nodes of each tie, indexed 1 to iNTie.
					for (k = 1; k <= V.iNTie; k++) {
						if (V.iTieNode [1, k] == iNodeNo | V.iTieNode [2, k] == iNodeNo) {
							bBC2 = true;
						}
						if (bBC2) {
							break;
						}
					}
				}
			}
			model.LampOff();
            if (V.bAutoRedraw) {
                model.DrawReset();
            }
			model.ModeReset();
			V.iMFlag = 0;
			if (model.Convert1st()) {
				frm1.statusBarPanel4.Text = "";
				return;
			}
			if (V.bCollect) {
				GC.Collect();
			}
			mdraw.RefreshDraw();
			// Both flags lead to the same review message. Only when both are false is the plain
			// message shown.
			if (bBC & !bBC2) {
				frm1.statusBarPanel4.Text = "2次要素を1次要素に変換しました．境界条件を再設定する(見直す)必要があります．";
			} else if (bBC2) {
				frm1.statusBarPanel4.Text = "2次要素を1次要素に変換しました．境界条件を再設定する(見直す)必要があります．";
			} else {
				frm1.statusBarPanel4.Text = "2次要素を1次要素に変換しました．";
			}
			model.WriteLog();
		}
		
		//.....1次2次要素チェック.....
		private void radioButton1_CheckedChanged_1(System.Object sender, System.EventArgs e)
		{
			// When elements exist, the radios are forced back to match V.bOrder2nd, so order can
			// then change only through button95 or button110. With no elements, checking radio 1
			// sets first order.
			if (V.iNE != 0) {
				if (V.bOrder2nd) {
					radioButton2.Checked = true;
					radioButton1.BackColor = System.Drawing.SystemColors.Control;
					radioButton2.BackColor = System.Drawing.Color.Lavender;
					label182.ForeColor = System.Drawing.Color.Gray;
					label183.ForeColor = System.Drawing.Color.Aqua;
				} else {
					radioButton1.Checked = true;
					radioButton1.BackColor = System.Drawing.Color.Lavender;
					radioButton2.BackColor = System.Drawing.SystemColors.Control;
					label182.ForeColor = System.Drawing.Color.Aqua;
					label183.ForeColor = System.Drawing.Color.Gray;
				}
			} else {
				// Only the radio being checked writes the flag. The unchecked side of the pair
				// does nothing here.
				if (radioButton1.Checked) {
					V.bOrder2nd = false;
					radioButton1.BackColor = System.Drawing.Color.Lavender;
					radioButton2.BackColor = System.Drawing.SystemColors.Control;
					label182.ForeColor = System.Drawing.Color.Aqua;
					label183.ForeColor = System.Drawing.Color.Gray;
				}
			}
		}
		/// <summary>
		/// This is the mirror of the radioButton1 handler. With no elements, checking radio 2 sets
		/// bOrder2nd to true.
		/// </summary>
		private void radioButton2_CheckedChanged_1(System.Object sender, System.EventArgs e)
		{
			if (V.iNE != 0) {
				if (V.bOrder2nd) {
					radioButton2.Checked = true;
					radioButton1.BackColor = System.Drawing.SystemColors.Control;
					radioButton2.BackColor = System.Drawing.Color.Lavender;
					label182.ForeColor = System.Drawing.Color.Gray;
					label183.ForeColor = System.Drawing.Color.Aqua;
				} else {
					radioButton1.Checked = true;
					radioButton1.BackColor = System.Drawing.Color.Lavender;
					radioButton2.BackColor = System.Drawing.SystemColors.Control;
					label182.ForeColor = System.Drawing.Color.Aqua;
					label183.ForeColor = System.Drawing.Color.Gray;
				}
			} else {
				if (radioButton2.Checked) {
					V.bOrder2nd = true;
					radioButton1.BackColor = System.Drawing.SystemColors.Control;
					radioButton2.BackColor = System.Drawing.Color.Lavender;
					label182.ForeColor = System.Drawing.Color.Gray;
					label183.ForeColor = System.Drawing.Color.Aqua;
				}
			}
		}
		 
		//.....要素の作成.....
		private void button2_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			//.....ボタン指定後、三角形、四角形、カーブから選択して作成.....
			model.DrawReset();
			model.ModeReset();
			frm1.statusBarPanel4.Text = "";
			model.BackUPSave("ｶｰｿﾙ指定ﾎﾞﾀﾝｸﾘｯｸ後の要素作成");
			V.iMFlag = 1;
			model.LampOff();
			// The active command button is highlighted with V.MSColor[10]. ModeReset is called
			// before each such highlight.
			button2.BackColor = V.MSColor [10];
			// bBoxFlag and bRegFlag are false for modes 1, 5, 11, 14 and 15, and true for the
			// selection modes 2, 3, 4, 12 and 13.
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....ﾏｳｽ指定での四角形の作成.....
		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			// The whole operation is left to mdraw.MFlag01b.
			mdraw.MFlag01b();
		}

		//.....要素選択.....
		private void button4_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			if (V.iNE == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			// Mode 2 is the element selection that button3_Click requires before it deletes.
			V.iMFlag = 2;
			model.LampOff();
			button4.BackColor = V.MSColor [10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		//.....選択した要素を削除.....
		private void button3_Click(System.Object sender, System.EventArgs e)
		{

			if (V.bWorkFlag) {
				return;
			}
			// The flag is set before the validity test, so every early return below must clear it
			// again.
			V.bWorkFlag = true;
			// Deletion needs mode 2 from button4 and at least one selected element. The bitwise |
			// evaluates all three tests.
			if (V.iMFlag != 2 | V.iNE == 0 | V.iNElemSet == 0) {
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			int iLast = V.iNE;
			model.LampOff();
			// The status reports the old count minus the value iDeleteElem returns. For example,
			// 10 elements and a return of 7 report 3 deleted.
			iLast = iLast - model.iDeleteElem();
			model.ModeReset();
			V.iMFlag = 0;
			// Once the last element is gone, the polar and constant-element flags and their frm3
			// indicators are cleared, the calculation counters are zeroed and calc.DispFileOut is
			// called.
			if (V.iNE == 0) {
				V.bPolarSet = false;
				frm3.label33.BackColor = System.Drawing.SystemColors.Control;
				V.bConstEFlag = false;
				frm3.label20.BackColor = System.Drawing.SystemColors.Control;
				V.iCalcNE1 = 0;
				V.iCalcNE2 = 0;
				V.iCalcNP1 = 0;
				V.iCalcNP2 = 0;
				V.bCalcDyn = false;
				V.bCalcHDyn = false;
				V.bCalcEigen = false;
				calc.DispFileOut();
			}
			//少しでも使用メモリを少なくするためメモリが飛んでくるのを承知で使用していない変数の中身を削除する
			V.bAFlag = false;
			if (V.bCollect) {
				GC.Collect();
			}
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iLast + "個の要素を削除しました．";
			model.WriteLog();
		}

		//.....全要素削除.....
		private void button88_Click(System.Object sender, System.EventArgs e)
		{
			// The try block means an exception still clears bWorkFlag, redraws and reports
			// failure. Any arrays already reallocated before the exception stay as they are.
			try {
				if (V.bWorkFlag) {
					return;
				}
				V.bWorkFlag = true;
				if (V.iNE == 0) {
					V.bWorkFlag = false;
					return;
				}
				frm1.statusBarPanel4.Text = "";
				int iLast = V.iNE;
				model.BackUPSave("全要素削除");
				model.ModeReset();
				model.LampOff();
				V.iMFlag = 0;
                //.....要素再定義.....
                model.RedimNodes(V.iNPEmax, V.iNPEmax, 0, 0, 0, 0, V.iTNGmax);
                V.iINode = new int[9, V.iReNE + 1];
                V.iMatM = new int[V.iReNE + 1];
                V.dETemp = new double[4, 4, V.iReNE + 1];
                V.dETemp0 = new double[4, 4, V.iReNE + 1];
                V.dPNC = new double[V.iReNE + 1];
                V.iMatD = new int[V.iReNE + 1];
                V.dEGen = new double[V.iReNE + 1];
                V.bSEGen = new bool[V.iReNE + 1];
                V.iCEGen = new int[V.iReNE + 1];
                V.iMatP = new int[V.iReNE + 1];
                V.dPolarV = new double[4, 4, 3, V.iReNE + 1];
                V.iInfE = new int[V.iReNE + 1];
                //.....要素数の定義.....
                V.iNE = 0;
                V.iNNE = 0;
                V.iNInf = 0;
                //.....節点の初期化.....
                V.dXX = new double[V.iReNP + 1];
                V.dYY = new double[V.iReNP + 1];
                V.dFX = new double[V.iReNP + 1];
                V.dFY = new double[V.iReNP + 1];
                V.bSFXY = new bool[V.iReNP + 1];
                V.iNF = 0;
                V.iIB = new int[4, V.iReNP + 1];
                V.dIBX = new double[V.iReNP + 1];
                V.dIBY = new double[V.iReNP + 1];
                V.iNB = 0;
                V.dUU = new double[V.iReNP + 1];
                V.dVV = new double[V.iReNP + 1];
                V.dValue = new double[V.iReNP + 1];
                V.dPN = new double[V.iReNP + 1];
                V.dNTemp = new double[V.iReNP + 1];
                V.bSNTemp = new bool[V.iReNP + 1];
                V.iCNTemp = new int[V.iReNP + 1];
                V.iNNV = 0;
                V.dCoeffH = new double[3, V.iReNP + 1];
                V.iCoeffN = new int[6, V.iReNP + 1];
                V.iNumHT = 0;
                V.dNGen = new double[V.iReNP + 1];
                V.bSNGen = new bool[V.iReNP + 1];
                V.iCNGen = new int[V.iReNP + 1];
                V.iNNG = 0;
                V.iNP = 0;
                // The tie table keeps 4 rows by iReTie+1, with the tie count reset to 0.
                V.iTieNode = new int[4, V.iReTie + 1];
                V.iNTie = 0;
                V.iCalcNE1 = 0;
                V.iCalcNE2 = 0;
                V.iCalcNP1 = 0;
                V.iCalcNP2 = 0;
                V.dPmax = 0;
                V.dPmin = 0;
                //.....カーブ、管理データを途中から保存する.....
                if (V.iTLN == 0 & V.iTCN == 0) {
                    V.bDirtFlag = false;
                } else {
                    V.bDirtFlag = true;
                }
                //少しでも使用メモリを少なくするためメモリが飛んでくるのを承知で使用していない変数の中身を削除する
                V.bAFlag = false;
                V.bPolarSet = false;
                frm3.label33.BackColor = System.Drawing.SystemColors.Control;
                V.bConstEFlag = false;
                frm3.label20.BackColor = System.Drawing.SystemColors.Control;
                // CheckHeat runs after all counts are zero, so it sees the empty model.
                model.CheckHeat();
                if (V.bCollect) {
                    GC.Collect();
                }
                V.bWorkFlag = false;
                mdraw.RefreshDraw();
                // The element and node lists are refreshed only when bShowEList is set.
                if (V.bShowEList) {
                    model.EList();
                    model.NList();
                }
                V.bCalcDyn = false;
                V.bCalcHDyn = false;
                V.bCalcEigen = false;
                calc.DispFileOut();
                frm1.statusBarPanel4.Text = iLast + "個の要素(全要素)を削除しました．";
                model.WriteLog();
            } catch (Exception) {
                V.bWorkFlag = false;
				mdraw.RefreshDraw();
                frm1.statusBarPanel4.Text = "要素(全要素)削除に失敗しました．";
                model.WriteLog();
			}
		}

		//.....結合要素を自動で判定.....
		private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// textBox3 can be edited only while auto merge is off. Turning auto merge on disables
			// it and tints the check box.
			if (checkBox1.Checked == true) {
				V.bAutoMerge = true;
				textBox3.Enabled = false;
				checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				V.bAutoMerge = false;
				textBox3.Enabled = true;
				checkBox1.BackColor = V.CButton;
			}
		}

		//.....全節点マージ.....
		private void button5_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			V.bWorkFlag = true;
			if (V.iNP == 0) {
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			int iLast = V.iNP;
			bool bCancel = false;
			model.LampOff();
			// The removed-node count is the old iNP minus the value iNodeMergeAll returns. bCancel
			// comes back through ref.
			iLast = iLast - model.iNodeMergeAll(ref bCancel);
			model.ModeReset();
			V.iMFlag = 0;
			// On cancel, the mode has already been reset, but there is no GC, redraw, status or
			// log.
			if (bCancel) {
				V.bWorkFlag = false;
				return;
			}
			if (V.bCollect) {
				GC.Collect();
			}
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = "全節点マージ..." + iLast + "個の節点を削除しました．";
			model.WriteLog();
		}

		//.....個別マージ.....
		private void button6_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			if (V.iNP == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			// Mode 3 is the node selection that button7_Click requires.
			V.iMFlag = 3;
			model.LampOff();
			button6.BackColor = V.MSColor [10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}
		private void button7_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			V.bWorkFlag = true;
			// Individual merge needs mode 3 from button6 and a nonempty node selection.
			if (V.iMFlag != 3 | V.iNP == 0 | V.iNNodeSet == 0) {
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			int iLast = V.iNP;
			bool bCancel = false;
			model.LampOff();
			// The count works as in button5. For example, 120 nodes and a return of 115 report 5
			// removed.
			iLast = iLast - model.iNodeMergeN(ref bCancel);
			if (V.bAutoRedraw) {
				model.DrawReset();
			}
			model.ModeReset();
			V.iMFlag = 0;
			if (bCancel) {
				V.bWorkFlag = false;
				return;
			}
			if (V.bCollect) {
				GC.Collect();
			}
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = "個別節点マージ..." + iLast + "個の節点を削除しました．";
			model.WriteLog();
		}

		//.....要素クリーン.....
		private void button8_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			V.bWorkFlag = true;
			if (V.iNE == 0) {
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			int iLast = V.iNE;
			int iR = 0;
			model.LampOff();
			// iR returns the number of reversed elements through ref, and the return value gives
			// the remaining count. For example, 50 elements, a return of 48 and iR of 3 report 3
			// reversed and 2 deleted.
			iLast = iLast - model.iElemClean(ref iR);
			model.ModeReset();
			V.iMFlag = 0;
			if (V.bCollect) {
				GC.Collect();
			}
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = "要素クリーン..." + iR + "個の要素を反転、" + iLast + "個の要素を削除しました．";
			model.WriteLog();
		}

		//.....要素分割,カーブ→要素.....
		private void radioButton3_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Each radio handler fires both when its own radio is checked and when it is
			// unchecked. This first block runs in radio 3's handler when radio 4 takes over: it
			// cancels any pick mode and enables the curve-conversion text boxes.
			if (radioButton4.Checked) {
				model.DrawReset();
				model.ModeReset();
				model.LampOff();
				V.iMFlag = 0;
				textBox34.Enabled = true;
				textBox51.Enabled = true;
				label212.BackColor = System.Drawing.SystemColors.Control;
				label213.BackColor = System.Drawing.Color.Lime;
			}
			if (radioButton3.Checked) {
				// bDevideElem chooses the branch in SubDevide, and it gates button9, button84 and
				// the defaults in button89.
				V.bDevideElem = true;
				radioButton3.BackColor = System.Drawing.Color.Lavender;
				radioButton4.BackColor = System.Drawing.SystemColors.Control;
				textBox34.Enabled = false;
				textBox51.Enabled = false;
				label212.BackColor = System.Drawing.Color.Lime;
				label213.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		private void radioButton4_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// This block runs in radio 4's handler when radio 3 takes over. It cancels the pick
			// mode and disables textBox34 and textBox51.
			if (radioButton3.Checked) {
				model.DrawReset();
				model.ModeReset();
				model.LampOff();
				V.iMFlag = 0;
				textBox34.Enabled = false;
				textBox51.Enabled = false;
				label212.BackColor = System.Drawing.Color.Lime;
				label213.BackColor = System.Drawing.SystemColors.Control;
			}
			if (radioButton4.Checked) {
				V.bDevideElem = false;
				radioButton3.BackColor = System.Drawing.SystemColors.Control;
				radioButton4.BackColor = System.Drawing.Color.Lavender;
				textBox34.Enabled = true;
				textBox51.Enabled = true;
				label212.BackColor = System.Drawing.SystemColors.Control;
				label213.BackColor = System.Drawing.Color.Lime;
			}
		}

		//.....選択要素.....
		private void button9_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			// Element selection for subdivision needs elements and subdivision mode.
			if (V.iNE == 0 | !V.bDevideElem) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			// Mode 4 is what the subdivision branch of SubDevide checks.
			V.iMFlag = 4;
			model.LampOff();
			button9.BackColor = V.MSColor [10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		//.....カーブの変換.....
		private void button84_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			// Curve conversion needs at least 4 lines and curves combined, and curve mode
			// (bDevideElem false).
			if (V.iTLN + V.iTCN < 4 | V.bDevideElem) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			// Mode 5 is what the curve branch of SubDevide checks.
			V.iMFlag = 5;
			frm1.pictureBox1.Cursor = Cursors.Default;
			button84.BackColor = V.MSColor [10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
			// The line and arc lists are refreshed only when bShowCList is set.
			if (V.bShowCList) {
				model.LList();
				model.AList();
			}
		}

		//.....実際に分割、変換.....
		public void button10_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			// The flags are set before SubDevide runs. Clearing bStopFlag stops an earlier stop
			// request from aborting this run, and bSubDevFlag lets button57_Click record a stop.
			V.bWorkFlag = true;
			V.bSubDevFlag = true;
			V.bStopFlag = false;
			button57.Focus();
			// SubDevide clears bWorkFlag itself on most paths, and it is cleared again here after
			// the run.
			SubDevide();
			V.bSubDevFlag = false;
			V.bStopFlag = false;
			if (V.bCollect) {
				GC.Collect();
			}
			V.bWorkFlag = false;
		}
		public void SubDevide()
		{
			// The branch is chosen by bDevideElem: subdivide selected elements (mode 4) or convert
			// selected curves (mode 5). If bStopFlag is set when either operation returns, both
			// branches fall through to the shared tail, which restores the backup.
			if (V.bDevideElem) {
				if (V.iMFlag != 4 | V.iNE == 0 | V.iNElemSet == 0) {
					V.bWorkFlag = false;
					return;
				}
				frm1.statusBarPanel4.Text = "";
				int i, j, iNodeNo;
				int iLast = V.iNE;
				bool bM = false;
				bool bBC = false;
				// Each element has 4 connectivity slots at first order and 8 at second order, read
				// as 4*iOrder.
				int iOrder = 1;
				if (V.bOrder2nd) {
					iOrder = 2;
				}
				// This scan covers only the selected elements (iElemSet[1..iNElemSet]) and stops
				// after the first element that has any node condition.
				for (i = 1; i <= V.iNElemSet; i++) {
					for (j = 1; j <= 4 * iOrder; j++) {
						iNodeNo = V.iINode [j, V.iElemSet [i]];
						if (V.bSFXY [iNodeNo]) {
							bBC = true;
						}
						if (V.iIB [2, iNodeNo] != 0) {
							bBC = true;
						}
						if (V.iIB [3, iNodeNo] != 0) {
							bBC = true;
						}
						if (V.bSNTemp [iNodeNo]) {
							bBC = true;
						}
						if (V.bSNGen [iNodeNo]) {
							bBC = true;
						}
					}
					if (bBC)
						break;
				}
				iLast = V.iNE;
				// The added count is the value iSubElem returns minus the count before the call.
				// For example, 10 before and a return of 25 report 15 added.
				iLast = model.iSubElem(ref bM) - iLast;
				// A stop request set during the operation skips this block and goes to the restore
				// tail.
				if (V.bStopFlag == false) {
					if (V.bAutoRedraw) {
						model.DrawReset();
					}
					model.ModeReset();
					V.iMFlag = 0;
					model.LampOff();
					V.bSubDevFlag = false;
					V.bWorkFlag = false;
					// When bM is true, the handler returns after the resets, with no redraw,
					// status or log.
					if (bM)
						return;
					mdraw.RefreshDraw();
					if (!bBC) {
						frm1.statusBarPanel4.Text = "要素分割..." + iLast + "個の要素を追加しました．";
					} else {
						frm1.statusBarPanel4.Text = "要素分割..." + iLast + "個の要素を追加しました．節点に付与した境界条件を再設定する(見直す)必要があります．";
					}
					model.WriteLog();
					return;
				}
			} else {
				// Curve conversion needs mode 5 from button84 and at least one selected curve.
				if (V.iMFlag != 5 | V.iNCurveSet == 0) {
					V.bWorkFlag = false;
					return;
				}
				frm1.statusBarPanel4.Text = "";
				int iLast = V.iNE;
				bool bM = false;
				// Counted as in subdivision: the new element total minus the old one.
				iLast = model.iConvCurve(ref bM) - iLast;
				if (V.bStopFlag == false) {
					model.DrawReset();
					model.ModeReset();
					V.iMFlag = 0;
					model.LampOff();
					V.bSubDevFlag = false;
					V.bWorkFlag = false;
					if (bM)
						return;
					mdraw.RefreshDraw();
					frm1.statusBarPanel4.Text = "カーブ～要素変換..." + iLast + "個の要素を追加しました．";
					model.WriteLog();
					return;
				}
			}
			// The tail is reached only when bStopFlag is set after either operation. It restores
			// the backup through BackUPRestore(true), resets the modes and cursors and reports the
			// abort.
			V.bWorkFlag = false;
			V.bSubDevFlag = false;
			model.BackUPRestore(true);
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			mdraw.RefreshDraw();
			if (V.bDevideElem) {
				frm1.statusBarPanel4.Text = "エラーが発生したため,要素分割を中止しました．";
				model.WriteLog();
			} else {
				frm1.statusBarPanel4.Text = "エラーが発生したため,カーブ～要素変換を中止しました．";
				model.WriteLog();
			}
			frm1.Cursor = Cursors.Default;
			frm1.pictureBox1.Cursor = Cursors.Default;
		}

		//.....実行停止.....
		private void button57_Click(System.Object sender, System.EventArgs e)
		{
			// A stop is recorded only while a subdivision or conversion is flagged as running.
			// SubDevide reads bStopFlag after the operation returns.
			if (V.bSubDevFlag) {
				V.bSubDevFlag = false;
				V.bStopFlag = true;
			}
		}

		//.....初期設定.....
		private void button89_Click(System.Object sender, System.EventArgs e)
		{
			// Resets the subdivision inputs. textBox34 and textBox51 are refilled only in curve
			// mode, the only mode in which they are enabled.
			textBox4.Text = 2.ToString();
			textBox5.Text = 1.ToString();
			textBox6.Text = 2.ToString();
			textBox7.Text = 1.ToString();
			if (V.bDevideElem == false) {
				textBox34.Text = 200.ToString();
				textBox51.Text = "0.3";
			}
		}

		//.....２点指定で移動量.....
		private void button11_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			if (V.iNE == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			// The first picked point is saved before the resets. It is written back only when
			// switching from mode 12 or 13, so a point picked in those modes carries over into
			// mode 11.
			double X0 = V.dPositX0 [1];
			double Y0 = V.dPositY0 [1];
			model.DrawReset();
			model.ModeReset();
			if (V.iMFlag == 12 | V.iMFlag == 13) {
				V.dPositX0 [1] = X0;
				V.dPositY0 [1] = Y0;
				V.iPointMode = 1;
				mdraw.DrawPointK();
				frm1.pictureBox1.Image = frm1.modelbmp;
			}
			frm1.statusBarPanel4.Text = "";
			// Mode 11 keeps the box and region flags false, unlike the selection modes 12 and 13.
			V.iMFlag = 11;
			model.LampOff();
			button11.BackColor = V.MSColor [10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....個別移動.....
		private void button13_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			if (V.iNP == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			double X0 = V.dPositX0 [1];
			double Y0 = V.dPositY0 [1];
			model.DrawReset();
			model.ModeReset();
			if (V.iMFlag == 11 | V.iMFlag == 13) {
				V.dPositX0 [1] = X0;
				V.dPositY0 [1] = Y0;
				V.iPointMode = 1;
				mdraw.DrawPointK();
				frm1.pictureBox1.Image = frm1.modelbmp;
			}
			V.iMFlag = 12;
			model.LampOff();
			button13.BackColor = V.MSColor [10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		//.....移動実行.....
		private void button12_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			V.bWorkFlag = true;
			// Moving nodes does not check iMFlag. Any nonempty node selection is enough.
			if (V.iNP == 0 | V.iNNodeSet == 0) {
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			// The reported count is the size of the selection taken before MoveNodes runs.
			int iLast = V.iNNodeSet;
			bool bCancel = false;
			model.LampOff();
			model.MoveNodes(ref bCancel);
			if (V.bAutoRedraw) {
				model.DrawReset();
			}
			model.ModeReset();
			V.iMFlag = 0;
			if (bCancel) {
				V.bWorkFlag = false;
				return;
			}
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iLast + "個の節点を移動しました．";
			model.WriteLog();
		}

		//.....対称X.....
		private void checkBox2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (checkBox2.Checked == true) {
				V.bCopySymX = true;
				checkBox2.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				V.bCopySymX = false;
				checkBox2.BackColor = V.CButton;
			}
		}

		//.....初期設定.....
		private void button96_Click(System.Object sender, System.EventArgs e)
		{
			textBox47.Text = 0.ToString();
			textBox48.Text = 0.ToString();
			textBox8.Text = 0.ToString();
			textBox9.Text = 0.ToString();
			textBox10.Text = 0.ToString();
			textBox11.Text = 1.ToString();
			textBox12.Text = 1.ToString();
			checkBox2.Checked = false;
			if (checkBox2.BackColor != System.Drawing.SystemColors.Control) {
				checkBox2.BackColor = System.Drawing.SystemColors.Control;
			}
			checkBox3.Checked = false;
			if (checkBox3.BackColor != System.Drawing.SystemColors.Control) {
				checkBox3.BackColor = System.Drawing.SystemColors.Control;
			}
			checkBox4.Checked = true;
			textBox13.Text = 1.ToString();
			frm1.statusBarPanel4.Text = "";
			// Point mode 0 is drawn before all four picked positions are set to V.dBig below.
			V.iPointMode = 0;
			mdraw.DrawPointK();
			frm1.pictureBox1.Image = frm1.modelbmp;
			// Slots 1 to 4 of the picked-point arrays are set to V.dBig.
			for (int i = 1; i <= 4; i++) {
				V.dPositX0 [i] = V.dBig;
				V.dPositY0 [i] = V.dBig;
			}
		}

		//.....対称Y.....
		private void checkBox3_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (checkBox3.Checked == true) {
				V.bCopySymY = true;
				checkBox3.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				V.bCopySymY = false;
				checkBox3.BackColor = V.CButton;
			}
		}

		//.....近接節点ををマージ.....
		private void checkBox4_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (checkBox4.Checked == true) {
				V.bCopyMerge = true;
				checkBox4.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				V.bCopyMerge = false;
				checkBox4.BackColor = V.CButton;
			}
		}

		//.....要素選択.....
		private void button15_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			if (V.iNE == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			double X0 = V.dPositX0 [1];
			double Y0 = V.dPositY0 [1];
			model.DrawReset();
			model.ModeReset();
			// The same carry-over as in button11: the first picked point survives only when
			// switching from mode 11 or 12.
			if (V.iMFlag == 11 | V.iMFlag == 12) {
				V.dPositX0 [1] = X0;
				V.dPositY0 [1] = Y0;
				V.iPointMode = 1;
				mdraw.DrawPointK();
				frm1.pictureBox1.Image = frm1.modelbmp;
			}
			V.iMFlag = 13;
			model.LampOff();
			button15.BackColor = V.MSColor [10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		//.....要素コピー実行.....
		private void button14_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			V.bWorkFlag = true;
			// Copying does not check iMFlag. Any nonempty element selection is enough.
			if (V.iNE == 0 | V.iNElemSet == 0) {
				V.bWorkFlag = false;
				return;
			}
			frm1.statusBarPanel4.Text = "";
			// The reported count is the selection size taken before CopyElem runs.
			int iLast = V.iNElemSet;
			bool bCancel = false;
			model.LampOff();
			model.CopyElem(ref bCancel);
			if (V.bAutoRedraw) {
				model.DrawReset();
			}
			model.ModeReset();
			V.iMFlag = 0;
			if (bCancel) {
				V.bWorkFlag = false;
				return;
			}
			if (V.bCollect) {
				GC.Collect();
			}
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iLast + "個の要素をコピーしました．";
			model.WriteLog();
		}

		//.....節点の編集.....
		private void button83_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			if (V.iNP == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			// Mode 14 is set before NodeModify is called.
			V.iMFlag = 14;
			model.LampOff();
			button83.BackColor = V.MSColor [10];
			model.NodeModify();
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....移動実行.....
		private void radioButton5_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (radioButton5.Checked == true) {
				// The three radios store 0, 1 or 2 in V.iMoveNear and tint the chosen one.
				V.iMoveNear = 0;
				radioButton5.BackColor = System.Drawing.Color.Lavender;
				radioButton6.BackColor = System.Drawing.SystemColors.Control;
				radioButton7.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		private void radioButton6_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (radioButton6.Checked == true) {
				V.iMoveNear = 1;
				radioButton5.BackColor = System.Drawing.SystemColors.Control;
				radioButton6.BackColor = System.Drawing.Color.Lavender;
				radioButton7.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		private void radioButton7_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (radioButton7.Checked == true) {
				V.iMoveNear = 2;
				radioButton5.BackColor = System.Drawing.SystemColors.Control;
				radioButton6.BackColor = System.Drawing.SystemColors.Control;
				radioButton7.BackColor = System.Drawing.Color.Lavender;
			}
		}

		//.....カーブ選択.....
		private void button16_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				return;
			}
			// Curve selection needs at least one line or curve.
			if (V.iTLN == 0 & V.iTCN == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			// When coming from mode 15 or 16 with nodes already picked, the node selection and
			// mode are kept. Only the curve selection is cleared, with arrays of iTLN+iTCN+2
			// entries and a zero count.
			if (V.iMFlag == 15 | V.iMFlag == 16) {
				if (V.iNNodeSet == 0) {
					model.DrawReset();
					model.ModeReset();
				} else {
					V.iCurveSet = new int[V.iTLN + V.iTCN + 2];
					V.bCurveSet = new bool[V.iTLN + V.iTCN + 2];
					V.iNCurveSet = 0;
				}
			} else {
				model.DrawReset();
				model.ModeReset();
			}
			label150.Text = "";
			model.LampOff();
			mdraw.RefreshCurve();
			frm1.pictureBox1.Image = frm1.modelbmp;
			button16.BackColor = V.MSColor [10];
			if ((V.iMFlag == 15 | V.iMFlag == 16) & V.iNNodeSet != 0) {
				button17.BackColor = V.MSColor[11];
				model.LList();
				model.AList();
			}
			V.iMFlag = 15;
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}
	}
}
