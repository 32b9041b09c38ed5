/*
 * Event handlers for mesh data entry. Radio buttons pick a read-data type code, one button reads a
 * data file directly, and others clear division counts (seed points) and the external and internal
 * boundary lists. Curve selections go into those lists, selecting a list entry shows its curves,
 * and triangle or quadrilateral meshing runs on a worker thread that a timer polls. The handlers
 * share state through fields of V: V.bWorkFlag blocks most handlers while meshing runs, V.iMFlag
 * holds the input mode, and V.bDirtFlag is raised when the model changes. Each curve edit is a
 * two-step sequence: one button enters mode 76, 77 or 78, then a second button applies the curves
 * gathered in V.iCurveSet and only acts if that mode is still set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Form2 : System.Windows.Forms.Form
	{

		#region " Windows Form Designer generated code "

		/// <summary>
		/// Stores read-data type code 14 and highlights only this button in Lavender, resetting
		/// radioButton24 through radioButton41 to the default control color; the four handlers
		/// below repeat the pattern with codes 15 to 18.
		/// </summary>
		private void radioButton37_CheckedChanged(object sender, System.EventArgs e)
		{
			// This file only writes V.iRDataType; nothing here reads it back.
			V.iRDataType = 14;

			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.Color.Lavender;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}

		/// <summary>
		/// Same as radioButton37 but with code 15 and this button highlighted.
		/// </summary>
		private void radioButton38_CheckedChanged(object sender, System.EventArgs e)
		{
			V.iRDataType = 15;

			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.Color.Lavender;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}

		/// <summary>
		/// Same pattern with code 16.
		/// </summary>
		private void radioButton39_CheckedChanged(object sender, System.EventArgs e)
		{
			V.iRDataType = 16;

			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.Color.Lavender;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}

		/// <summary>
		/// Same pattern with code 17.
		/// </summary>
		private void radioButton40_CheckedChanged(object sender, System.EventArgs e)
		{
			V.iRDataType = 17;

			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.Color.Lavender;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}

		/// <summary>
		/// Same pattern with code 18, the last button of the group.
		/// </summary>
		private void radioButton41_CheckedChanged(object sender, System.EventArgs e)
		{
			V.iRDataType = 18;

			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.Color.Lavender;
		}

		/// <summary>
		/// Reads a data file chosen in a dialog through model.bReadData on a VB file number.
		/// V.bFileInput is raised and the panel is hidden via ShowPanel(false, 1) while the dialog
		/// is open. Both are restored at the end whether the user cancels, the read succeeds or an
		/// exception is caught.
		/// </summary>
		private void button60_Click(object sender, System.EventArgs e)
		{

			if ((V.bWorkFlag))
				return;

			// データファイル ダイレクト読込み
			bool BackupFlag = false;

			// The file number is taken before the dialog, but a file is opened on it only after
			// the user confirms a name.
			int FN = FileSystem.FreeFile();
			frm1.statusBarPanel4.Text = "";
			V.iUsedFileOpen = 0;

			openFileDialog1.Title = "ﾃﾞｰﾀのﾀﾞｲﾚｸﾄ読込み";
			openFileDialog1.Filter = "すべてのﾌｧｲﾙ(*.*)|*.*";
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.FileName = "";

			V.bFileInput = true;
			model.ShowPanel(false, 1);
			// The non-short-circuit & evaluates both tests; the file is opened only when the
			// result is OK and a name was chosen.
			if ((openFileDialog1.ShowDialog() == DialogResult.OK) & (openFileDialog1.FileName != ""))
			{
				try
				{
					FileSystem.FileOpen(FN, openFileDialog1.FileName, OpenMode.Input);
					BackupFlag = model.bReadData(FN);
					// A true result from bReadData skips the redraw and the success message; the
					// file is still closed below.
					if (!BackupFlag)
					{
						// Discards the cached bitmap for the current view: plotbmp unless V.iPFlag
						// is 2, in which case modelbmp.
						if (V.iPFlag != 2)
						{
							frm1.plotbmp = null;
						}
						else
						{
							frm1.modelbmp = null;
						}
						// V.bViewRedraw is raised only for the duration of this one RefreshDraw
						// call.
						V.bViewRedraw = true;
						mdraw.RefreshDraw();
						V.bViewRedraw = false;
						frm1.statusBarPanel4.Text = "ファイル" + openFileDialog1.FileName + "データを読込みました．";
						model.WriteLog();
					}
				}
				catch
				{
					frm1.statusBarPanel4.Text = "ﾃﾞｰﾀのﾀﾞｲﾚｸﾄ読込みに失敗しました．";
					model.WriteLog();
				}
				// Reached after both the success path and the catch block, so the file number is
				// released either way.
				FileSystem.FileClose(FN);
			}
			V.bFileInput = false;
			model.ShowPanel(true, 1);
		}

		/// <summary>
		/// Clears every division count and both boundary lists in one step. BackUPSave runs first
		/// so the snapshot holds the state before clearing.
		/// </summary>
		private void button104_Click(object sender, System.EventArgs e)
		{
			//全分割数設定と全境界設定を削除する。

			if ((V.bWorkFlag))
				return;

			int I;

			model.BackUPSave("全設定削除");

			model.DrawReset();

			// Curve arrays are 1-based, so index 0 is skipped and the loop runs to V.iTLN
			// inclusive. V.bDirtFlag is raised only if some count was actually nonzero, so
			// clearing an empty setting leaves the flag alone.
			for (I = 1; I <= V.iTLN; I++)
			{
				if (V.iLDiv[I] != 0)
				{
					V.bDirtFlag = true;
				}
				V.iLDiv[I] = 0;
			}
			for (I = 1; I <= V.iTCN; I++)
			{
				if (V.iCDiv[I] != 0)
				{
					V.bDirtFlag = true;
				}
				V.iCDiv[I] = 0;
			}

			// Non-short-circuit OR: if either boundary list was non-empty, the model is marked
			// dirty.
			if ((V.iNEX != 0) |
				(V.iNIN != 0))
			{
				V.bDirtFlag = true;
			}
			V.iNEX = 0;
			V.iNIN = 0;
			V.iNBEmax = 0;
			V.iNBImax = 0;
			// The arrays are reallocated to length 1 or [1,1], leaving only the unused slot 0, so
			// no stale entries survive; the count fields are zeroed alongside them.
			V.iIBEX = new int[1];
			V.iIBIN = new int[1];
			V.iIBNE = new int[1, 1];
			V.bIBNE = new bool[1, 1];
			V.iIBNI = new int[1, 1];
			V.bIBNI = new bool[1, 1];

			// ModeReset, iMFlag = 0 and LampOff return the UI to the idle mode; the same triple
			// follows every edit in this file.
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();

			// Both boundary list boxes are refreshed because both lists were emptied.
			mesh.List1Fresh();
			mesh.List2Fresh();
			// A forced collection runs only when V.bCollect is set, to reclaim the arrays just
			// dropped.
			if (V.bCollect)
			{
				System.GC.Collect();
			}
			mdraw.RefreshDraw();

			frm1.statusBarPanel4.Text = "全分割数設定と全境界設定を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Enters mode 76 to pick curves that will receive a division count. It requires at least
		/// one line or arc. Unlike the boundary modes 77 and 78, box and region selection are
		/// enabled here.
		/// </summary>
		private void button106_Click(object sender, System.EventArgs e)
		{
			//シード点を設定するカーブの選択

			if ((V.bWorkFlag))
				return;

			if (((V.iTLN == 0) & (V.iTCN == 0)))
				return;

			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 76;
			model.LampOff();
			button106.BackColor = V.MSColor[10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		/// <summary>
		/// Applies the count in textBox54 to the curves picked in mode 76. Input that does not
		/// parse, or is negative, cancels the mode with a message and changes nothing. Zero passes
		/// the N &lt; 0 test and is stored as is.
		/// </summary>
		private void button107_Click(object sender, System.EventArgs e)
		{
			//分割数設定

			if ((V.bWorkFlag))
				return;

			if ((V.iMFlag != 76) | (V.iNCurveSet == 0))
				return;

			int I;
			int N = 0;

			frm1.statusBarPanel4.Text = "";
			try
			{
				N = int.Parse(textBox54.Text);
				if (N < 0)
				{
					model.ModeReset();
					V.iMFlag = 0;
					model.LampOff();
					mdraw.RefreshDraw();
					frm1.statusBarPanel4.Text = "シード点の設定を中止しました．分割数に正の整数を指定する必要があります．";
					model.WriteLog();
					return;
				}
			}
			catch
			{
				model.ModeReset();
				V.iMFlag = 0;
				model.LampOff();
				mdraw.RefreshDraw();
				frm1.statusBarPanel4.Text = "シード点の設定を中止しました．分割数に正の整数を指定する必要があります．";
				model.WriteLog();
				return;
			}

			// The selection count is saved for the status message before the resets below run.
			int ii = V.iNCurveSet;
			model.DrawReset();
			// The backup is taken only after the input has been validated, so a rejected value
			// leaves no backup entry.
			model.BackUPSave("ｼｰﾄﾞ点設定");
			// bCurveSet tells which array the number in iCurveSet indexes: false selects iLDiv
			// (lines) and true selects iCDiv (arcs). Example: iCurveSet[1] = 5, bCurveSet[1] =
			// true, N = 8 gives iCDiv[5] = 8.
			for (I = 1; I <= V.iNCurveSet; I++)
			{
				if (!V.bCurveSet[I])
				{
					V.iLDiv[V.iCurveSet[I]] = N;
				}
				else
				{
					V.iCDiv[V.iCurveSet[I]] = N;
				}
			}
			if (ii != 0)
			{
				V.bDirtFlag = true;
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = ii.ToString() + "個のカーブにシード点を設定しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Clears only the division counts and keeps both boundary lists. It uses the same
		/// dirty-flag rule as button104.
		/// </summary>
		private void button109_Click(object sender, System.EventArgs e)
		{
			//分割数設定を削除する

			if ((V.bWorkFlag))
				return;

			int I;

			model.BackUPSave("全ｼｰﾄﾞ点設定削除");
			model.DrawReset();

			for (I = 1; I <= V.iTLN; I++)
			{
				if (V.iLDiv[I] != 0)
				{
					V.bDirtFlag = true;
				}
				V.iLDiv[I] = 0;
			}
			for (I = 1; I <= V.iTCN; I++)
			{
				if (V.iCDiv[I] != 0)
				{
					V.bDirtFlag = true;
				}
				V.iCDiv[I] = 0;
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();

			mesh.List1Fresh();
			mesh.List2Fresh();
			mdraw.RefreshDraw();

			frm1.statusBarPanel4.Text = "全ｼｰﾄﾞ点設定を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Enters mode 77 to pick curves for an external boundary, with box and region selection
		/// off; button85 completes the step.
		/// </summary>
		private void button86_Click(object sender, System.EventArgs e)
		{
			//外部境界

			if ((V.bWorkFlag))
				return;

			if (((V.iTLN == 0) & (V.iTCN == 0)))
				return;

			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 77;
			model.LampOff();
			button86.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		/// <summary>
		/// Acts only in mode 77 with curves selected. mesh.SetEXB adds them and returns the
		/// boundary number that is shown in the message.
		/// </summary>
		private void button85_Click(object sender, System.EventArgs e)
		{
			//カーブを選んで外部境界リストへ入れる

			if ((V.bWorkFlag))
				return;

			if ((V.iMFlag != 77) | (V.iNCurveSet == 0))
				return;

			int ii = V.iNCurveSet;
			model.DrawReset();
			int N = mesh.SetEXB();
			if (ii != 0)
			{
				V.bDirtFlag = true;
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = ii.ToString() + "個のカーブを外部境界" + N.ToString() + "に追加しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Deletes one external boundary. It needs a selection in listBox1, always passes 0 to
		/// mesh.DelBEX, and reports the number it returns. V.bDirtFlag is set unconditionally.
		/// </summary>
		private void button87_Click(object sender, System.EventArgs e)
		{
			//境界リストを１つ削除する

			if ((V.bWorkFlag))
				return;

			int j = 0;

			if ((listBox1.SelectedIndices.Count == 0))
				return;

			model.DrawReset();
			model.BackUPSave("外部境界のﾘｽﾄ削除");

			int N = mesh.DelBEX(j);

			V.bDirtFlag = true;
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();

			if (V.bCollect)
			{
				System.GC.Collect();
			}
			mdraw.RefreshDraw();

			frm1.statusBarPanel4.Text = "外部境界" + N.ToString() + "を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Drops every external boundary list and resets its counters and arrays to the one-slot
		/// form; iLDiv and iCDiv are kept.
		/// </summary>
		private void button97_Click(object sender, System.EventArgs e)
		{
			//外部境界のリストを全部削除する。分割数情報は残る

			if ((V.bWorkFlag))
				return;

			model.DrawReset();
			model.BackUPSave("外部境界全削除");
			if (V.iNEX != 0)
			{
				V.bDirtFlag = true;
			}
			V.iNEX = 0;
			V.iNBEmax = 0;
			V.iIBEX = new int[1];
			V.iIBNE = new int[1, 1];
			V.bIBNE = new bool[1, 1];

			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();

			mesh.List1Fresh();
			if (V.bCollect)
			{
				System.GC.Collect();
			}
			mdraw.RefreshDraw();

			frm1.statusBarPanel4.Text = "全外部境界を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Shows the curves of the external boundary selected in listBox1 as a selection in mode
		/// 79. Every selection buffer is reset and sized from the current element, node, curve and
		/// tie counts. The entries are then copied in, skipping deleted curves. A set
		/// V.bfrm8ListClick suppresses exactly one event: it is cleared here and the handler
		/// returns.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ((V.bWorkFlag))
				return;

			if (V.bfrm8ListClick)
			{
				V.bfrm8ListClick = false;

				return;
			}

			int I;
			int j;
			int ii;
			int N = 0;

			model.LampOff();
			model.DrawReset();
			// Each buffer gets extra slots beyond its count because indexing starts at 1; edge
			// buffers allow four edges per element.
			V.iElemSet = new int[V.iNE + 2];
			V.iNElemSet = 0;         //要素の保存変数
			V.iNodeSet = new int[V.iNP + 2];
			V.iNNodeSet = 0;         //節点の　〃
			V.iCurveSet = new int[V.iTLN + V.iTCN + 2];
			V.bCurveSet = new bool[V.iTLN + V.iTCN + 2];
			V.iNCurveSet = 0;        //カーブの　〃
			V.iEdgeSet1 = new int[4 * V.iNE + 2];
			V.iEdgeSet2 = new int[4 * V.iNE + 2];
			V.iNEdgeSet = 0;         //辺の　〃
			V.iTieSet = new int[V.iNTie + 2];
			V.iNTieSet = 0;          //端線の　〃
			V.dPositX = V.dBig;        //此を大きくしておくと
			V.dPositY = V.dBig;        //重心の表示が変わっる
			V.iModNode = 0;          //節点修正
			label150.Text = "";
			V.bBoxFlag = false;             //四角形領域マウス指定
			V.bRegFlag = false;
			V.bModFlag0 = false;            //節点修正(MMove)
			V.bModFlag1 = false;
			frm1.pictureBox1.Cursor = Cursors.Default;
			V.bNFlag = false;
			V.iNQ = 0;
			V.iNReg = 1;
			// With V.iNQ at 0, the region-point array holds a single slot.
			V.fRegPoint = new System.Drawing.PointF[V.iNQ + 1];
			// When V.iPFlag is not 2, the point display is redrawn and the model bitmap is put
			// back into the picture box.
			if (V.iPFlag != 2)
			{
				V.iPointMode = 0;
				mdraw.DrawPointK();
				frm1.pictureBox1.Image = frm1.modelbmp;
			}
			for (I = 1; I <= 4; I++)
			{
				V.dPositX0[I] = V.dBig;
				V.dPositY0[I] = V.dBig;
			}
			V.iMFlag = 79;       //ﾓｰﾄﾞ 79 : リストからカーブを選ぶ
			// This runs before the parse below, so the other list's highlight is cleared even if
			// parsing later fails.
			if (listBox2.SelectedIndices.Count != 0)
			{
				mesh.List2Fresh();    //もう一つのリストボックスの反転表示を解除する
			}
			try
			{
				ii = listBox1.SelectedIndex;
				// The first three characters of the item text are taken as the boundary number;
				// for example "012…" gives N = 12. Shorter text or a non-number throws and lands
				// in the empty catch, leaving mode 79 with whatever was collected so far.
				N = int.Parse(listBox1.Items[ii].ToString().Substring(0, 3));
				// Boundary N holds iIBEX[N] entries in row N of iIBNE and bIBNE, starting at j =
				// 1. bIBNE false means a line checked against bLDele; true means an arc checked
				// against bCDele.
				for (j = 1; j <= V.iIBEX[N]; j++)
				{
					if (!V.bIBNE[N, j])
					{
						if (!V.bLDele[V.iIBNE[N, j]])
						{
							V.iNCurveSet++;
							V.iCurveSet[V.iNCurveSet] = V.iIBNE[N, j];
							V.bCurveSet[V.iNCurveSet] = false;
							if (V.bDispLine)
							{
								mdraw.DrawLineK(true, V.iIBNE[N, j]);
							}
						}
					}
					else
					{
						if (!V.bCDele[V.iIBNE[N, j]])
						{
							V.iNCurveSet++;
							V.iCurveSet[V.iNCurveSet] = V.iIBNE[N, j];
							V.bCurveSet[V.iNCurveSet] = true;
							if (V.bDispArc)
							{
								mdraw.DrawArcK(true, V.iIBNE[N, j]);
							}
						}
					}
				}

				// When the curve lists are shown, they are rebuilt to reflect the new selection.
				if (V.bShowCList)
				{
					model.LList();
					model.AList();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Takes focus for the list only when it already has a selection; MouseLeave hands focus
		/// back to the picture box.
		/// </summary>
		private void listBox1_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (listBox1.SelectedIndices.Count == 0)
			{
			}
			else
			{
				listBox1.Focus();
			}
		}

		/// <summary>
		/// Returns focus to the drawing only if this list held it, so focus elsewhere is not taken
		/// over.
		/// </summary>
		private void listBox1_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (listBox1.Focused)
			{
				frm1.pictureBox1.Focus();
			}
		}

		/// <summary>
		/// Enters mode 78 for internal boundary curves, with box and region selection off; button98
		/// completes the step.
		/// </summary>
		private void button99_Click(object sender, System.EventArgs e)
		{
			//内部境界

			if ((V.bWorkFlag))
				return;

			if (((V.iTLN == 0) & (V.iTCN == 0)))
				return;

			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 78;
			model.LampOff();
			button99.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		/// <summary>
		/// Internal counterpart of button85. It requires mode 78 and a selection, and mesh.SetINB
		/// returns the boundary number shown in the message.
		/// </summary>
		private void button98_Click(object sender, System.EventArgs e)
		{
			//カーブを選んで内部境界リストへ入れる

			if ((V.bWorkFlag))
				return;

			if ((V.iMFlag != 78) | (V.iNCurveSet == 0))
				return;

			int ii = V.iNCurveSet;
			model.DrawReset();
			int N = mesh.SetINB();
			if (ii != 0)
			{
				V.bDirtFlag = true;
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = ii.ToString() + "個のカーブを内部境界" + N.ToString() + "に追加しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Deletes one internal boundary selected in listBox2 by passing 0 to mesh.DelBIN and
		/// reporting its result.
		/// </summary>
		private void button100_Click(object sender, System.EventArgs e)
		{
			//境界リストを１つ削除する

			if ((V.bWorkFlag))
				return;

			int j = 0;

			if ((listBox2.SelectedIndices.Count == 0))
				return;

			model.DrawReset();
			model.BackUPSave("内部境界のﾘｽﾄ削除");

			int N = mesh.DelBIN(j);

			V.bDirtFlag = true;
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();

			if (V.bCollect)
			{
				System.GC.Collect();
			}
			mdraw.RefreshDraw();

			frm1.statusBarPanel4.Text = "内部境界" + N.ToString() + "を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Drops every internal boundary list; division counts stay as they are.
		/// </summary>
		private void button101_Click(object sender, System.EventArgs e)
		{
			//リストを全部削除する。分割数情報は残る

			if ((V.bWorkFlag))
				return;

			model.DrawReset();
			model.BackUPSave("内部境界全削除");
			if (V.iNIN != 0)
			{
				V.bDirtFlag = true;
			}
			V.iNIN = 0;
			V.iNBImax = 0;
			V.iIBIN = new int[1];
			V.iIBNI = new int[1, 1];
			V.bIBNI = new bool[1, 1];

			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();

			mesh.List2Fresh();
			if (V.bCollect)
			{
				System.GC.Collect();
			}
			mdraw.RefreshDraw();

			frm1.statusBarPanel4.Text = "全内部境界を削除しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Mirror of listBox1_SelectedIndexChanged for internal boundaries. It reads iIBIN, iIBNI
		/// and bIBNI, and clears listBox1's highlight instead of listBox2's.
		/// </summary>
		private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ((V.bWorkFlag))
				return;

			if (V.bfrm8ListClick)
			{
				V.bfrm8ListClick = false;

				return;
			}

			int I;
			int j;
			int ii;
			int N = 0;

			model.LampOff();
			model.DrawReset();
			V.iElemSet = new int[V.iNE + 2];
			V.iNElemSet = 0;         //要素の保存変数
			V.iNodeSet = new int[V.iNP + 2];
			V.iNNodeSet = 0;         //節点の　〃
			V.iCurveSet = new int[V.iTLN + V.iTCN + 2];
			V.bCurveSet = new bool[V.iTLN + V.iTCN + 2];
			V.iNCurveSet = 0;        //カーブの　〃
			V.iEdgeSet1 = new int[4 * V.iNE + 2];
			V.iEdgeSet2 = new int[4 * V.iNE + 2];
			V.iNEdgeSet = 0;         //辺の　〃
			V.iTieSet = new int[V.iNTie + 2];
			V.iNTieSet = 0;          //端線の　〃
			V.dPositX = V.dBig;        //此を大きくしておくと
			V.dPositY = V.dBig;        //重心の表示が変わっる
			V.iModNode = 0;          //節点修正
			label150.Text = "";
			V.bBoxFlag = false;             //四角形領域マウス指定
			V.bRegFlag = false;
			V.bModFlag0 = false;            //節点修正(MMove)
			V.bModFlag1 = false;
			frm1.pictureBox1.Cursor = Cursors.Default;
			V.bNFlag = false;
			V.iNQ = 0;
			V.iNReg = 1;
			V.fRegPoint = new System.Drawing.PointF[V.iNQ + 1];
			if (V.iPFlag != 2)
			{
				V.iPointMode = 0;
				mdraw.DrawPointK();
				frm1.pictureBox1.Image = frm1.modelbmp;
			}
			for (I = 1; I <= 4; I++)
			{
				V.dPositX0[I] = V.dBig;
				V.dPositY0[I] = V.dBig;
			}
			V.iMFlag = 79;        //ﾓｰﾄﾞ 79 : リストからカーブを選ぶ
			if (listBox1.SelectedIndices.Count != 0)
			{
				mesh.List1Fresh();    //もう一つのリストボックスの反転表示を解除する
			}
			try
			{
				ii = listBox2.SelectedIndex;
				// Same three-character boundary-number parse as listBox1; failures are swallowed
				// by the empty catch.
				N = int.Parse(listBox2.Items[ii].ToString().Substring(0, 3));
				for (j = 1; j <= V.iIBIN[N]; j++)
				{
					if (!V.bIBNI[N, j])
					{
						if (!V.bLDele[V.iIBNI[N, j]])
						{
							V.iNCurveSet++;
							V.iCurveSet[V.iNCurveSet] = V.iIBNI[N, j];
							V.bCurveSet[V.iNCurveSet] = false;
							if (V.bDispLine)
							{
								mdraw.DrawLineK(true, V.iIBNI[N, j]);
							}
						}
					}
					else
					{
						if (!V.bCDele[V.iIBNI[N, j]])
						{
							V.iNCurveSet++;
							V.iCurveSet[V.iNCurveSet] = V.iIBNI[N, j];
							V.bCurveSet[V.iNCurveSet] = true;
							if (V.bDispArc)
							{
								mdraw.DrawArcK(true, V.iIBNI[N, j]);
							}
						}
					}
				}

				if (V.bShowCList)
				{
					model.LList();
					model.AList();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same focus rule as listBox1_MouseEnter, applied to listBox2.
		/// </summary>
		private void listBox2_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (listBox2.SelectedIndices.Count == 0)
			{
			}
			else
			{
				listBox2.Focus();
			}
		}
		/// <summary>
		/// Returns focus to the picture box when leaving listBox2 while it had focus.
		/// </summary>
		private void listBox2_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (listBox2.Focused)
			{
				frm1.pictureBox1.Focus();
			}
		}

		/// <summary>
		/// Starts triangle meshing on thread t running mesh.TRIANG; timer1 polls the thread for
		/// completion. It refuses to start while V.bWorkFlag is set or while either meshing run is
		/// active. NEStart records the element count so the tick handler can report how many
		/// elements are new. The backup taken here is what cancel and failure restore.
		/// </summary>
		private void button102_Click(object sender, System.EventArgs e)
		{
			try
			{
				// 三角形ﾒｯｼｭ作成
				if ((V.bWorkFlag))
					return;

				if ((TStart))
					return;
				if ((QStart))
					return;

				NEStart = V.iNE;

				model.BackUPSave("三角形ﾒｯｼｭ作成");

				// V.bWorkFlag makes the other handlers return early until the run ends or is
				// cancelled.
				V.bWorkFlag = true;
				model.WaitCursor(true, 8);
				// Focus moves to button105, the cancel button for this run.
				button105.Focus();
				frm1.statusBarPanel4.Text = "三角形ﾒｯｼｭを作成しています...";
				// DoEvents lets the status text paint before the mesh thread starts.
				System.Windows.Forms.Application.DoEvents();
				model.DrawReset();
				model.ModeReset();
				V.iMFlag = 0;
				model.LampOff();

				timer1.Start();
				TStart = true;

				t = new Thread(mesh.TRIANG);
				t.Start();
			}
			catch { }
		}
		/// <summary>
		/// Cancels a running triangle mesh: it stops polling, aborts thread t, and restores the
		/// backup from button102 before clearing TStart and V.bWorkFlag. It does nothing when no
		/// triangle run is active.
		/// </summary>
		private void button105_Click(object sender, System.EventArgs e)
		{
			try
			{
				// 三角形ﾒｯｼｭ作成中止
				if ((TStart))
				{
					timer1.Stop();

					t.Abort();

					if (V.bCollect)
					{
						System.GC.Collect();
					}

					model.WaitCursor(false, 8);
					// BackUPRestore(true) returns the model to the snapshot taken when meshing
					// started, discarding any partial result.
					model.BackUPRestore(true);
					model.DrawReset();
					model.ModeReset();
					V.iMFlag = 0;
					model.LampOff();

					TStart = false;
					V.bWorkFlag = false;
					mdraw.RefreshDraw();

					frm1.statusBarPanel4.Text = "三角形メッシュの作成を中止しました．";
					model.WriteLog();
				}
			}
			catch { }
		}
		/// <summary>
		/// Quadrilateral counterpart of button102. It uses timer2, thread q running mesh.QUAD,
		/// wait-cursor code 9 and button108 as the cancel target, and is refused while either run
		/// is active.
		/// </summary>
		private void button103_Click(object sender, System.EventArgs e)
		{
			try
			{
				// 四角形ﾒｯｼｭ作成
				if ((V.bWorkFlag))
					return;

				if ((TStart))
					return;
				if ((QStart))
					return;

				NEStart = V.iNE;
				model.BackUPSave("四角形ﾒｯｼｭ作成");

				V.bWorkFlag = true;
				model.WaitCursor(true, 9);
				button108.Focus();
				frm1.statusBarPanel4.Text = "四角形ﾒｯｼｭを作成しています...";
				System.Windows.Forms.Application.DoEvents();
				model.DrawReset();
				model.ModeReset();
				V.iMFlag = 0;
				model.LampOff();

				timer2.Start();
				QStart = true;

				q = new Thread(mesh.QUAD);
				q.Start();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Cancels a running quadrilateral mesh in the same order as button105, using timer2, q and
		/// QStart.
		/// </summary>
		private void button108_Click(object sender, System.EventArgs e)
		{
			try
			{
				//四角形メッシュの作成中止
				if ((QStart))
				{
					timer2.Stop();

					q.Abort();

					if (V.bCollect)
					{
						System.GC.Collect();
					}

					model.WaitCursor(false, 9);
					model.BackUPRestore(true);
					model.DrawReset();
					model.ModeReset();
					V.iMFlag = 0;
					model.LampOff();

					QStart = false;
					V.bWorkFlag = false;
					mdraw.RefreshDraw();

					frm1.statusBarPanel4.Text = "四角形メッシュの作成を中止しました．";
					model.WriteLog();
				}
			}
			catch { }
		}
		/// <summary>
		/// Mirrors the check state into V.bBounFix and colors the box PaleGoldenrod when on, or
		/// V.CButton when off.
		/// </summary>
		private void checkBox14_CheckedChanged(object sender, System.EventArgs e)
		{
			if ((checkBox14.Checked))
			{
				V.bBounFix = true;
				checkBox14.BackColor = System.Drawing.Color.PaleGoldenrod;
			}
			else
			{
				V.bBounFix = false;
				checkBox14.BackColor = V.CButton;
			}
		}
		/// <summary>
		/// Same mirroring for V.bQuadSmoo.
		/// </summary>
		private void checkBox15_CheckedChanged(object sender, System.EventArgs e)
		{
			if ((checkBox15.Checked))
			{
				V.bQuadSmoo = true;
				checkBox15.BackColor = System.Drawing.Color.PaleGoldenrod;
			}
			else
			{
				V.bQuadSmoo = false;
				checkBox15.BackColor = V.CButton;
			}
		}
		/// <summary>
		/// Polls thread t and does nothing while it is alive. Once it has ended, this handler
		/// clears TStart and V.bWorkFlag and picks a status message from mesh.NError.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (!t.IsAlive)
			{
				try
				{
					TStart = false;
					timer1.Stop();

					if (V.bCollect)
					{
						System.GC.Collect();
					}

					model.WaitCursor(false, 8);
					V.bWorkFlag = false;

					// Any nonzero NError restores the pre-mesh backup before the redraw, so the
					// display shows the restored model.
					if (mesh.NError != 0)
					{
						model.BackUPRestore(true);
					}
					model.DrawReset();
					model.ModeReset();
					V.iMFlag = 0;
					model.LampOff();
					mdraw.RefreshDraw();

					// Success reports the number of new elements as V.iNE minus NEStart; for
					// example, 120 before and 180 after gives 60. Only this branch sets
					// V.bDirtFlag.
					if (mesh.NError == 0)
					{
						frm1.statusBarPanel4.Text = "新たに三角形メッシュ(縮退四角形要素)を" + (V.iNE - NEStart).ToString() + "生成しました．";
						V.bDirtFlag = true;
						V.bAFlag = false;
					}
					else if (mesh.NError == 1)
					{
						// The specific codes 1, 1001, 1002, 5012 and 5013 are tested first. Any
						// other value below 7000, negative ones included, is shown as a number,
						// and 7000 or above gets the generic message.
						frm1.statusBarPanel4.Text = "三角形メッシュの作成を中止しました．全節点数(0なら格子寸法)が正しくありません．";
					}
					else if (mesh.NError == 1001)
					{
						frm1.statusBarPanel4.Text = "三角形メッシュの作成を中止しました．カーブの端点が一致しません．(1001)";
					}
					else if (mesh.NError == 1002)
					{
						frm1.statusBarPanel4.Text = "三角形メッシュの作成を中止しました．カーブ検索でエラーが発生しました．(1002)";
					}
					else if (mesh.NError == 5012)
					{
						frm1.statusBarPanel4.Text = "三角形メッシュの作成に失敗しました．カーブ端点を少しずらしてみてください．(5012)";
					}
					else if (mesh.NError == 5013)
					{
						frm1.statusBarPanel4.Text = "三角形メッシュの作成に失敗しました．カーブ端点を少しずらしてみてください．(5013)";
					}

					else if (mesh.NError < 7000)
					{
						frm1.statusBarPanel4.Text = "三角形メッシュの作成に失敗しました．(" + mesh.NError.ToString() + ")";
					}
					else
					{
						frm1.statusBarPanel4.Text = "三角形メッシュ生成の過程ででエラーが発生しました．";
					}

					model.WriteLog();
				}
				catch
				{
				}
			}
		}
		#endregion

	}
}
