/*
 * These handlers run mouse-click steps for drawing and editing modes, passing all their state
 * through fields reached via V. Point-picking steps copy V.dPositX and V.dPositY into a numbered
 * slot of dPositX0/dPositY0 and show the values in form text boxes. They then erase and redraw the
 * point marker through DrawPointK and write the next step number into V.iMFlag; for example, an
 * arc's points go 65 → 64, 65 → 67 → 64, or 65 → 66 → 67 → 65, depending on V.iArcType. The
 * selection handlers do not read the click; they repaint buttons and labels from the curve count
 * V.iNCurveSet and the arrays iCurveSet and bCurveSet. In several handlers a right click cancels
 * by resetting the mode and setting iMFlag to 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM
{
	public partial class MDraw : V
	{

		/// <summary>
		/// Takes the arc's second point into slot 2 and shows it in textBox7/8. A left click
		/// without Select does nothing, and buttons other than left and right fall through to the
		/// final return.
		/// </summary>
		public void MFlag65(MouseEventArgs e, bool Select)
		{
			if (e.Button == MouseButtons.Left)
			{
				//m15	//左ボタンが押されている
				if (Select)
				{
					//m16	//3点円弧の2点目
					//選択しているとき
					//***** 点2の表示 *****
					frm5.textBox7.Text = string.Format("{0:E10}", V.dPositX);
					frm5.textBox8.Text = string.Format("{0:E10}", V.dPositY);
					// Point mode 0 is the erase pass, as the existing comment says. The mode is
					// then set from the arc type and DrawPointK runs a second time to draw the
					// marker at the new position.
					V.iPointMode = 0;
					DrawPointK(); // 点表示ルーチン（削除）
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
					// The slot is written between the erase pass and the draw pass. Slot 2 is this
					// step's point; MFlag66 uses slot 3, MFlag67 uses slot 4, and MFlag71 and
					// MFlag81 use slot 1.
					V.dPositX0[2] = V.dPositX;
					V.dPositY0[2] = V.dPositY;
					//****** 線モードで点3を表示 *****
					if (V.iArcType == 1)
					{
						// iPointMode follows iArcType for values 1 to 4. Any other arc type leaves
						// it at 0, so the second DrawPointK call also runs in mode 0.
						V.iPointMode = 1;
					}
					else if (V.iArcType == 2)
					{
						V.iPointMode = 2;
					}
					else if (V.iArcType == 3)
					{
						V.iPointMode = 3;
					}
					else if (V.iArcType == 4)
					{
						V.iPointMode = 4;
					}
					DrawPointK(); // 点表示ルーチン
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
					model.LampOff();
					// Arc type 2 goes on to 64, type 3 to 67 and type 4 to 66, and each highlights
					// its own frm5 button with MSColor[10]. For type 1, iMFlag is not changed
					// here.
					if (V.iArcType == 2)
					{
						//m17	//2点、半径指定
						V.iMFlag = 64;
						V.iPointMode = 2;
						frm5.button5.BackColor = V.MSColor[10];
					}
					if (V.iArcType == 3)
					{
						//m18	//3点、円周角指定
						V.iMFlag = 67;
						V.iPointMode = 3;
						frm5.button11.BackColor = V.MSColor[10];
					}
					if (V.iArcType == 4)
					{
						//m19	//中点、半径、ターン方向指定
						V.iMFlag = 66;
						V.iPointMode = 4;
						frm5.button7.BackColor = V.MSColor[10];
					}
					return;
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				//m01	//右ボタンが押されている
				//線ドラッグ番号が出される
				try
				{
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
				}
				catch
				{
					//すべて無視
				}
				// The image assignment above swallows any exception, so the mode reset, the
				// status-bar clear, LampOff and iMFlag = 0 still run if it throws.
				model.ModeReset();
				//初期モードに戻し
				frm1.statusBarPanel4.Text = "";
				//メッセージを戻す
				model.LampOff();
				//ランプを元へ戻す
				V.iMFlag = 0;
			}
			return;
		}

		/// <summary>
		/// Takes the third point into slot 3 and shows it in textBox9/10, using the same
		/// erase-then-draw order as MFlag65.
		/// </summary>
		public void MFlag66(MouseEventArgs e, bool Select)
		{
			if (e.Button == MouseButtons.Left)
			{
				//m20	//左ボタンが押されている
				if (Select)
				{
					//m21	//3点円弧の3点目
					//選択しているとき
					//***** 点2の表示 *****
					frm5.textBox9.Text = string.Format("{0:E10}", V.dPositX);
					frm5.textBox10.Text = string.Format("{0:E10}", V.dPositY);
					V.iPointMode = 0;
					DrawPointK(); // 点表示ルーチン（削除）
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
					V.dPositX0[3] = V.dPositX;
					V.dPositY0[3] = V.dPositY;
					//****** 線モードで点3を表示 *****
					if (V.iArcType == 1)
					{
						V.iPointMode = 1;
					}
					else if (V.iArcType == 2)
					{
						V.iPointMode = 2;
					}
					else if (V.iArcType == 3)
					{
						V.iPointMode = 3;
					}
					else if (V.iArcType == 4)
					{
						V.iPointMode = 4;
					}
					DrawPointK(); // 点表示ルーチン
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
					model.LampOff();
					// Only arc type 4 moves on, to 67, and highlights button11; types 1 to 3 leave
					// iMFlag as it was.
					if (V.iArcType == 4)
					{
						//m22	//中点、半径、ターン方向指定
						V.iMFlag = 67;
						V.iPointMode = 4;
						frm5.button11.BackColor = V.MSColor[10];
					}
					return;
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				//m01	//右ボタンが押されている
				//線ドラッグ番号が出される
				try
				{
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
				}
				catch
				{
					//すべて無視
				}
				model.ModeReset();
				//初期モードに戻し
				frm1.statusBarPanel4.Text = "";
				//メッセージを戻す
				model.LampOff();
				//ランプを元へ戻す
				V.iMFlag = 0;
			}
			return;
		}

		/// <summary>
		/// Takes the point for slot 4 and shows it in textBox11/12, then picks the next step from
		/// the arc type.
		/// </summary>
		public void MFlag67(MouseEventArgs e, bool Select)
		{
			if (e.Button == MouseButtons.Left)
			{
				//m23	//左ボタンが押されている
				if (Select)
				{
					//m24	//中点半径指定による円弧の3点目
					//選択しているとき
					//***** 点2の表示 *****
					frm5.textBox11.Text = string.Format("{0:E10}", V.dPositX);
					frm5.textBox12.Text = string.Format("{0:E10}", V.dPositY);
					V.iPointMode = 0;
					DrawPointK(); // 点表示ルーチン（削除）
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
					V.dPositX0[4] = V.dPositX;
					V.dPositY0[4] = V.dPositY;
					//****** 線モードで点3を表示 *****
					if (V.iArcType == 1)
					{
						V.iPointMode = 1;
					}
					else if (V.iArcType == 2)
					{
						V.iPointMode = 2;
					}
					else if (V.iArcType == 3)
					{
						V.iPointMode = 3;
					}
					else if (V.iArcType == 4)
					{
						V.iPointMode = 4;
					}
					DrawPointK(); // 点表示ルーチン
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
					model.LampOff();
					// Type 3 goes on to 64, so its full chain is 65 → 67 → 64. Type 4 goes back to
					// 65, so its chain 65 → 66 → 67 → 65 returns to the value MFlag65 handles.
					// Types 1 and 2 leave iMFlag unchanged.
					if (V.iArcType == 3)
					{
						//m25	//3点、円周角指定
						V.iMFlag = 64;
						V.iPointMode = 3;
						frm5.button5.BackColor = V.MSColor[10];
					}
					else if (V.iArcType == 4)
					{
						//m26	//中点、半径、ターン方向指定
						V.iMFlag = 65;
						V.iPointMode = 4;
						frm5.button6.BackColor = V.MSColor[10];
					}
					return;
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				//m01	//右ボタンが押されている
				//線ドラッグ番号が出される
				try
				{
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
				}
				catch
				{
					//すべて無視
				}
				model.ModeReset();
				//初期モードに戻し
				frm1.statusBarPanel4.Text = "";
				//メッセージを戻す
				model.LampOff();
				//ランプを元へ戻す
				V.iMFlag = 0;
			}
			return;
		}

		/// <summary>
		/// Keeps at most two curves shown for this button. When a third is selected, the oldest is
		/// drawn over with DrawLineK(false, ...) and the slots shift down. If the curve list is
		/// open, the matching rows of frm8.listBox1 are then selected and the coordinates of the
		/// selected row are shown.
		/// </summary>
		public void MFlag601(MouseEventArgs e, bool Select)
		{
			// A negative selection count cancels the mode, and the list update below still runs if
			// bShowCList is set.
			if (V.iNCurveSet <= - 1)
			{
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
			}
			else
			{
				if (V.iNCurveSet == 0)
				{
					frm5.button25.BackColor = V.MSColor[10];
					//m27	//求率ボタンの色を戻す
					frm5.label33.Text = "";
					//求率ボタン上部のお知らせ文を消す
					frm5.label34.Text = "";
					//求率ボタン上部のお知らせ文を消す
				}
				else if (V.iNCurveSet == 1)
				{
					//m28	//1本目直線選択後の処理
					//求率ボタンの色を青に変更
					frm5.button25.BackColor = V.MSColor[11];
					// Labels show curve numbers with an "L" prefix, so a count of 1 with
					// iCurveSet[1] = 5 shows "L5" above the button and a blank second label.
					frm5.label33.Text = "L" + V.iCurveSet[1].ToString();
					//求率ボタン上部に１点目番号を表示
					frm5.label34.Text = "";
					//求率ボタン上部に２点目番号を消す
				}
				else if (V.iNCurveSet == 2)
				{
					//m29	//2本目直線選択後の処理
					//求率ボタンの色を青に変更
					frm5.button25.BackColor = V.MSColor[11];
					frm5.label33.Text = "L" + V.iCurveSet[1].ToString();
					//求率ボタン上部に１点目番号を表示
					frm5.label34.Text = "L" + V.iCurveSet[2].ToString();
					//求率ボタン上部に２点目番号を表示
				}
				else if (V.iNCurveSet > 2)
				{
					//m30	//3本目以上直線選択後の処理
					//求率ボタンの色を青に変更
					frm5.button25.BackColor = V.MSColor[11];
					//以前のカーブを消す
					DrawLineK(false, V.iCurveSet[1]);
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
					//カーブ番号の入れ替え
					V.iCurveSet[1] = V.iCurveSet[2];
					V.iCurveSet[2] = V.iCurveSet[3];
					V.iNCurveSet = 2;
					frm5.label33.Text = "L" + V.iCurveSet[1].ToString();
					//求率ボタン上部に１点目番号を表示
					frm5.label34.Text = "L" + V.iCurveSet[2].ToString();
					//求率ボタン上部に２点目番号を表示
				}
			}
			//リストが出されているときは青のリスト表示
			if (V.bShowCList)
			{
				try
				{
					int planeNumber;
					int ind;
					int M;
					int sel;
					int L;
					planeNumber = 0;
					// bSelectList2 stays true while the list is changed from code and is set back
					// to false on both the normal path and the exception path.
					V.bSelectList2 = true;
					frm8.listBox1.BeginUpdate();
					frm8.listBox1.ClearSelected();
					frm8.listBox2.ClearSelected();
					// The row count is read once, before the selection loop.
					M = frm8.listBox1.Items.Count;
					// Only curves whose bCurveSet entry is false are matched against list rows;
					// the other curves are skipped.
					for (ind = 1; ind <= V.iNCurveSet; ind++)
					{
						//m31	//カーブリストの数だけ
						if (!V.bCurveSet[ind])
						{
							//m32	//カーブが直線のとき
							for (sel = 0; sel <= M - 1; sel++)
							{
								// The first 8 characters of each row are parsed as the curve
								// number. A row shorter than 8 characters or one that is not
								// numeric throws here, and the catch below then leaves the
								// selection partly updated.
								L = int.Parse(frm8.listBox1.Items[sel].ToString().Substring(0, 8));
								//m33	//選択した直線のリスト番号を青に
								if (V.iCurveSet[ind] == L)
								{
									frm8.listBox1.SetSelected(sel, true);
									// Stops at the first row with a matching number, so a
									// duplicated number selects only its first row.
									break;
								}
							}
						}
					}
					frm8.listBox1.EndUpdate();
					// Text is the list box's selected-item text. Its first 8 characters give the
					// index into the dLx1/dLy1/dLx2/dLy2 arrays.
					if (frm8.listBox1.Text.Length >= 8)
					{
						//m34	//1行の書式は03sssssq:(x1,x2,y1,y2)
						planeNumber = int.Parse(frm8.listBox1.Text.Substring(0, 8));
						// E3 format keeps three decimals in exponent form; for example, 12.5 shows
						// as "1.250E+001".
						frm8.textBox1.Text = string.Format("{0:E3}", V.dLx1[planeNumber]);
						frm8.textBox2.Text = string.Format("{0:E3}", V.dLy1[planeNumber]);
						frm8.textBox3.Text = string.Format("{0:E3}", V.dLx2[planeNumber]);
						frm8.textBox4.Text = string.Format("{0:E3}", V.dLy2[planeNumber]);
					}
					else
					{
						// The four coordinate boxes are emptied when the selected text is shorter
						// than 8 characters, including when nothing is selected.
						frm8.textBox1.Text = "";
						frm8.textBox2.Text = "";
						frm8.textBox3.Text = "";
						frm8.textBox4.Text = "";
					}
					V.bSelectList2 = false;
				}
				catch
				{
					V.bSelectList2 = false;
				}
			}
			return;
		}

		/// <summary>
		/// Lists the selected curves in textBox23 with a prefix on each: "L" when bCurveSet is
		/// false and "A" when it is true.
		/// </summary>
		public void MFlag68(MouseEventArgs e, bool Select)
		{
			if (V.iNCurveSet <= - 1)
			{
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
			}
			else if (V.iNCurveSet == 0)
			{
				//m39	//カーブ指示数が０
				frm5.button21.BackColor = V.MSColor[10];
				//ボタンの色を戻す
				frm5.textBox23.Text = "";
				//選択番号を消す
			}
			else if (V.iNCurveSet >= 1)
			{
				//m40	//カーブ指示数が１以上
				int nLoop;
				string str;
				//ボタンの色を青に
				frm5.button21.BackColor = V.MSColor[11];
				str = "";
				// All entries except the last get a trailing comma. For example, count 3,
				// iCurveSet {4, 7, 9} and bCurveSet {false, true, false} give "L4,A7,L9".
				for (nLoop = 1; nLoop <= V.iNCurveSet - 1; nLoop++)
				{
					if (!V.bCurveSet[nLoop])
					{
						//m34	//カーブに直線を指示すると
						str = str + "L" + V.iCurveSet[nLoop].ToString() + ",";
					}
					else
					{
						str = str + "A" + V.iCurveSet[nLoop].ToString() + ",";
					}
				}
				// The last entry is added without a comma, so a single curve shows only its own
				// label, such as "L4".
				if (!V.bCurveSet[V.iNCurveSet])
				{
					//m34	//カーブに直線を指示すると
					str = str + "L" + V.iCurveSet[V.iNCurveSet].ToString();
				}
				else
				{
					str = str + "A" + V.iCurveSet[V.iNCurveSet].ToString();
				}
				//直線番号を表示
				frm5.textBox23.Text = str;
			}
			return;
		}

		/// <summary>
		/// A negative iTermCN cancels the mode and resets the count to 0. A count of 0 keeps step
		/// 69 with the button reset, and any other count moves to step 70 with the button
		/// highlighted.
		/// </summary>
		public void MFlag69(MouseEventArgs e, bool Select)
		{
			if (V.iTermCN <= - 1)
			{
				model.LampOff();
				model.ModeReset();
				V.iTermCN = 0;
				V.iMFlag = 0;
			}
			else if (V.iTermCN == 0)
			{
				//m41	//端点が未選択
				frm5.button18.BackColor = V.MSColor[10];
				//m42	//端点指示モードへ
				V.iMFlag = 69;
			}
			else if (V.iTermCN != 0)
			{
				//m43	//端点が選択されたとき
				frm5.button18.BackColor = V.MSColor[11];
				//m44	//位置指示モードへ
				V.iMFlag = 70;
			}
			return;
		}

		/// <summary>
		/// Applies a move of the selected curve end point to the clicked position. Both outcomes
		/// clear the end-point selection and return to step 69. A right click drops the selection
		/// without moving anything.
		/// </summary>
		public void MFlag70(MouseEventArgs e, bool Select)
		{
			if (e.Button == MouseButtons.Left)
			{
				//m15	//左ボタンが押されている
				if (Select)
				{
					double xd;
					double yd;
					int ncn;
					bool tct;
					bool tcd;
					// The click position and the end-point data are copied to locals because the
					// branches below clear iTermCN, bTermCT and bTermCD before the status message
					// is built from them.
					xd = V.dPositX;
					yd = V.dPositY;
					ncn = V.iTermCN;
					tct = V.bTermCT;
					tcd = V.bTermCD;
					// BackUPSave is called before TermPMod, with a label naming the edit.
					model.BackUPSave("カーブ端点位置修正");
					if (model.TermPMod())
					{
						//m61	//修正処理成功
						DrawTermK(false);
						//端点を古い色で更新
						frm1.pictureBox1.Image = (Image) frm1.modelbmp;
						V.iTermCN = 0;
						V.bTermCT = false;
						V.bTermCD = false;
						frm5.button18.BackColor = V.MSColor[10];
						//m42	//端点指示モードへ
						V.iMFlag = 69;
					}
					else
					{
						V.iTermCN = 0;
						V.bTermCT = false;
						V.bTermCD = false;
						RefreshDraw();
						frm5.button18.BackColor = V.MSColor[10];
						// tct chooses the line wording (直線) when false and the arc wording (円弧)
						// when true. tcd chooses start point (始点) when false and end point (終点)
						// when true. The coordinates are cast to float to give shorter text.
						if (!tct)
						{
							//m62	//直線の修正処理
							if (!tcd)
							{
								//m63	//直線の始点
								frm1.statusBarPanel4.Text = "直線" + ncn.ToString() + "の始点を(" + ((float)(xd)).ToString() + "," + ((float)(yd)).ToString() + ")に移動しました．";
							}
							else
							{
								frm1.statusBarPanel4.Text = "直線" + ncn.ToString() + "の終点を(" + ((float)(xd)).ToString() + "," + ((float)(yd)).ToString() + ")に移動しました．";
							}
						}
						else
						{
							if (!tcd)
							{
								//m64	//円弧の修正処理
								frm1.statusBarPanel4.Text = "円弧" + ncn.ToString() + "の始点を(" + ((float)(xd)).ToString() + "," + ((float)(yd)).ToString() + ")に移動しました．";
							}
							else
							{
								frm1.statusBarPanel4.Text = "円弧" + ncn.ToString() + "の終点を(" + ((float)(xd)).ToString() + "," + ((float)(yd)).ToString() + ")に移動しました．";
							}
						}
						// WriteLog runs only in this branch, after the status text is set.
						model.WriteLog();
						V.iMFlag = 69;
					}
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				//m01	//右ボタンが押されている
				//線ドラッグ番号が出される
				DrawTermK(false);
				//端点を古い色で更新
				frm1.pictureBox1.Image = (Image) frm1.modelbmp;
				// A right click redraws the end point with DrawTermK(false), clears the selection
				// and returns to step 69 without calling ModeReset.
				V.iTermCN = 0;
				V.bTermCT = false;
				V.bTermCD = false;
				frm5.button18.BackColor = V.MSColor[10];
				//m42	//端点指示モードへ
				V.iMFlag = 69;
			}
			return;
		}

		/// <summary>
		/// Takes the start point of a new line into slot 1 and shows it in textBox17/18, then sets
		/// iMFlag to 71.
		/// </summary>
		public void MFlag71(MouseEventArgs e, bool Select)
		{
			if (e.Button == MouseButtons.Left)
			{
				//m15	//左ボタンが押されている
				if (Select)
				{
					//m65	//直線新規作成の始点指示
					//***** 点1の表示 *****
					frm5.textBox17.Text = string.Format("{0:E10}", V.dPositX);
					frm5.textBox18.Text = string.Format("{0:E10}", V.dPositY);
					V.iPointMode = 0;
					DrawPointK(); // 点表示ルーチン（削除）
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
					V.dPositX0[1] = V.dPositX;
					V.dPositY0[1] = V.dPositY;
					// Mode 1 draws the marker for the new point after the erase pass.
					V.iPointMode = 1;
					DrawPointK(); // 点表示ルーチン
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
					V.iMFlag = 71;
					model.LampOff();
					frm5.button16.BackColor = V.MSColor[10];
					return;
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				//m01	//右ボタンが押されている
				//線ドラッグ番号が出される
				try
				{
					//****** 画像を描画 *****
					frm1.pictureBox1.Image = (Image) frm1.modelbmp;
				}
				catch
				{
					//すべて無視
				}
				model.ModeReset();
				//初期モードに戻し
				frm1.statusBarPanel4.Text = "";
				//メッセージを戻す
				model.LampOff();
				//ランプを元へ戻す
				V.iMFlag = 0;
				// Unlike the arc steps, the right-click cancel here also calls RefreshDraw.
				RefreshDraw();
				//アプリから戻った後Formが乱れることがある
			}
			return;
		}

		/// <summary>
		/// Builds the same "L"/"A" comma list as MFlag68, but highlights button13 and writes
		/// textBox24.
		/// </summary>
		public void MFlag72(MouseEventArgs e, bool Select)
		{
			//*****************************
			//線の結合モードの名称を設定
			//*****************************
			if (V.iNCurveSet <= - 1)
			{
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
			}
			else if (V.iNCurveSet == 0)
			{
				//m39	//カーブ指示数が０
				frm5.button13.BackColor = V.MSColor[10];
				//ボタンの色を戻す
				frm5.textBox24.Text = "";
				//選択番号を消す
			}
			else if (V.iNCurveSet >= 1)
			{
				//m40	//カーブ指示数が１以上
				int nLoop;
				string str;
				//ボタンの色を青に
				frm5.button13.BackColor = V.MSColor[11];
				str = "";
				// Ends at count − 1 so that only the final entry, added next, has no comma after
				// it.
				for (nLoop = 1; nLoop <= V.iNCurveSet - 1; nLoop++)
				{
					if (!V.bCurveSet[nLoop])
					{
						//m34	//カーブに直線を指示すると
						str = str + "L" + V.iCurveSet[nLoop].ToString() + ",";
					}
					else
					{
						str = str + "A" + V.iCurveSet[nLoop].ToString() + ",";
					}
				}
				if (!V.bCurveSet[V.iNCurveSet])
				{
					//m34	//カーブに直線を指示すると
					str = str + "L" + V.iCurveSet[V.iNCurveSet].ToString();
				}
				else
				{
					str = str + "A" + V.iCurveSet[V.iNCurveSet].ToString();
				}
				//直線番号を表示
				frm5.textBox24.Text = str;
			}
			return;
		}

		/// <summary>
		/// Same as MFlag72 except that it highlights button15; it writes the same textBox24.
		/// </summary>
		public void MFlag73(MouseEventArgs e, bool Select)
		{
			if (V.iNCurveSet <= - 1)
			{
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
			}
			else if (V.iNCurveSet == 0)
			{
				//m39	//カーブ指示数が０
				frm5.button15.BackColor = V.MSColor[10];
				//ボタンの色を戻す
				frm5.textBox24.Text = "";
				//選択番号を消す
			}
			else if (V.iNCurveSet >= 1)
			{
				//m40	//カーブ指示数が１以上
				int nLoop;
				string str;
				//ボタンの色を青に
				frm5.button15.BackColor = V.MSColor[11];
				str = "";
				for (nLoop = 1; nLoop <= V.iNCurveSet - 1; nLoop++)
				{
					if (!V.bCurveSet[nLoop])
					{
						//m34	//カーブに直線を指示すると
						str = str + "L" + V.iCurveSet[nLoop].ToString() + ",";
					}
					else
					{
						str = str + "A" + V.iCurveSet[nLoop].ToString() + ",";
					}
				}
				if (!V.bCurveSet[V.iNCurveSet])
				{
					//m34	//カーブに直線を指示すると
					str = str + "L" + V.iCurveSet[V.iNCurveSet].ToString();
				}
				else
				{
					str = str + "A" + V.iCurveSet[V.iNCurveSet].ToString();
				}
				//直線番号を表示
				frm5.textBox24.Text = str;
			}
			return;
		}

		/// <summary>
		/// Same list building as MFlag68, shown in textBox25 and highlighting button24.
		/// </summary>
		public void MFlag74(MouseEventArgs e, bool Select)
		{
			if (V.iNCurveSet <= - 1)
			{
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
			}
			else if (V.iNCurveSet == 0)
			{
				//m39	//カーブ指示数が０
				frm5.button24.BackColor = V.MSColor[10];
				//ボタンの色を戻す
				frm5.textBox25.Text = "";
				//選択番号を消す
			}
			else if (V.iNCurveSet >= 1)
			{
				//m40	//カーブ指示数が１以上
				int nLoop;
				string str;
				//ボタンの色を青に
				frm5.button24.BackColor = V.MSColor[11];
				str = "";
				for (nLoop = 1; nLoop <= V.iNCurveSet - 1; nLoop++)
				{
					if (!V.bCurveSet[nLoop])
					{
						//m34	//カーブに直線を指示すると
						str = str + "L" + V.iCurveSet[nLoop].ToString() + ",";
					}
					else
					{
						str = str + "A" + V.iCurveSet[nLoop].ToString() + ",";
					}
				}
				if (!V.bCurveSet[V.iNCurveSet])
				{
					//m34	//カーブに直線を指示すると
					str = str + "L" + V.iCurveSet[V.iNCurveSet].ToString();
				}
				else
				{
					str = str + "A" + V.iCurveSet[V.iNCurveSet].ToString();
				}
				//直線番号を表示
				frm5.textBox25.Text = str;
			}
			return;
		}

		/// <summary>
		/// Unlike the other selection handlers, a negative count here also calls DrawReset before
		/// ModeReset.
		/// </summary>
		public void MFlag75(MouseEventArgs e, bool Select)
		{
			if (V.iNCurveSet <= - 1)
			{
				model.LampOff();
				model.DrawReset();
				model.ModeReset();
				V.iMFlag = 0;
			}
			else
			{
				// Labels show bare curve numbers with no "L" prefix, and a count above 2 leaves
				// the button and labels unchanged.
				if (V.iNCurveSet == 0)
				{
					//m46	//修正の第一カーブ番号未選択を示す
					frm5.button8.BackColor = V.MSColor[10];
					//修正ボタンの色を戻す
					frm5.label21.Text = "";
					//修正ボタン上部のお知らせ文を消す
					frm5.label22.Text = "";
					//修正ボタン上部のお知らせ文を消す
				}
				else if (V.iNCurveSet == 1)
				{
					//m47	//修正の1本目選択後の処理
					//修正ボタンの色を青に変更
					frm5.button8.BackColor = V.MSColor[11];
					frm5.label21.Text = V.iCurveSet[1].ToString();
					//修正ボタン上部に１点目番号を表示
					frm5.label22.Text = "";
					//修正ボタン上部に２点目番号を消す
				}
				else if (V.iNCurveSet == 2)
				{
					//m48	//修正の2本目選択後の処理
					//修正ボタンの色を青に変更
					frm5.button8.BackColor = V.MSColor[11];
					frm5.label21.Text = V.iCurveSet[1].ToString();
					//修正ボタン上部に１点目番号を表示
					frm5.label22.Text = V.iCurveSet[2].ToString();
					//修正ボタン上部に２点目番号を表示
				}
			}
			return;
		}

		/// <summary>
		/// Colors only frm2.button106: the reset color at count 0 and the highlight at count 1 or
		/// more. No labels are written.
		/// </summary>
		public void MFlag76(MouseEventArgs e, bool Select)
		{
			if (V.iNCurveSet <= - 1)
			{
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
			}
			else if (V.iNCurveSet == 0)
			{
				//m39	//カーブ指示数が０
				frm2.button106.BackColor = V.MSColor[10];
				//ボタンの色を戻す
			}
			else if (V.iNCurveSet >= 1)
			{
				//m40	//カーブ指示数が１以上
				//ボタンの色を青に
				frm2.button106.BackColor = V.MSColor[11];
			}
			return;
		}

		/// <summary>
		/// Same pattern as MFlag76, applied to frm2.button86.
		/// </summary>
		public void MFlag77(MouseEventArgs e, bool Select)
		{
			if (V.iNCurveSet <= - 1)
			{
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
			}
			else if (V.iNCurveSet == 0)
			{
				//m39	//カーブ指示数が０
				frm2.button86.BackColor = V.MSColor[10];
				//ボタンの色を戻す
			}
			else if (V.iNCurveSet >= 1)
			{
				//m40	//カーブ指示数が１以上
				//ボタンの色を青に
				frm2.button86.BackColor = V.MSColor[11];
			}
			return;
		}

		/// <summary>
		/// Same pattern as MFlag76, applied to frm2.button99.
		/// </summary>
		public void MFlag78(MouseEventArgs e, bool Select)
		{
			if (V.iNCurveSet <= - 1)
			{
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
			}
			else if (V.iNCurveSet == 0)
			{
				//m39	//カーブ指示数が０
				//m46	//修正の第一カーブ番号未選択を示す
				frm2.button99.BackColor = V.MSColor[10];
				//修正ボタンの色を戻す
			}
			else if (V.iNCurveSet >= 1)
			{
				//m40	//カーブ指示数が１以上
				//ボタンの色を青に
				frm2.button99.BackColor = V.MSColor[11];
			}
			return;
		}

		/// <summary>
		/// Reacts only to the right button, with a full reset that includes DrawReset. Other
		/// buttons return without any change.
		/// </summary>
		public void MFlag79(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// 右ボタンの処理
				model.LampOff();
				model.DrawReset();
				model.ModeReset();
				V.iMFlag = 0;
			}
			return;
		}

		/// <summary>
		/// Takes point 1 into slot 1 and shows it as float text in frm6.textBox15/16, then sets
		/// iMFlag to 81 and resets button36.
		/// </summary>
		public void MFlag81(MouseEventArgs e, bool Select)
		{
			if (e.Button == MouseButtons.Left)
			{
				//左ボタンが押されている
				if (Select)
				{
					//***** 終点2の表示 *****
					V.iPointMode = 0;
					frm6.textBox15.Text = ((float)(V.dPositX)).ToString();
					frm6.textBox16.Text = ((float)(V.dPositY)).ToString();
					DrawPointK(); // 点表示ルーチン（削除）
					// When iPFlag is 2, the picture box shows plotbmp instead of modelbmp. A null
					// bitmap skips the assignment and leaves the current image in place.
					if (V.iPFlag != 2)
					{
						// 通常時
						//****** 画像を描画 *****
						if (frm1.modelbmp != null)
						{
							frm1.pictureBox1.Image = (Image) frm1.modelbmp;
						}
					}
					else
					{
						//重心表示時
						if (frm1.plotbmp != null)
						{
							frm1.pictureBox1.Image = (Image) frm1.plotbmp;
						}
					}
					V.dPositX0[1] = V.dPositX;
					V.dPositY0[1] = V.dPositY;
					V.iPointMode = 1;
					DrawPointK(); // 点表示ルーチン
					if (V.iPFlag != 2)
					{
						// 通常時
						//****** 画像を描画 *****
						if (frm1.modelbmp != null)
						{
							frm1.pictureBox1.Image = (Image) frm1.modelbmp;
						}
					}
					else
					{
						//重心表示時
						if (frm1.plotbmp != null)
						{
							frm1.pictureBox1.Image = (Image) frm1.plotbmp;
						}
					}
					V.iMFlag = 81;
					model.LampOff();
					frm6.button36.BackColor = V.MSColor[10];
				}
			}
			return;
		}

		/// <summary>
		/// Measures between two clicks using iPointMode as the step. In mode 0 the click stores the
		/// start in slot 2 and switches to mode 4. In mode 4 the next click stores the end in slot
		/// 3, shows dx, dy, the angle α and the distance R, and sets iMFlag to 0.
		/// </summary>
		public void MFlag91(MouseEventArgs e, bool Select)
		{
			if (e.Button == MouseButtons.Left)
			{
				//左ボタンが押されている
				if (Select)
				{
					if (V.iPointMode == 0)
					{
						//***** 点1の表示 *****
						V.iPointMode = 0;
						DrawPointK(); // 点表示ルーチン（削除）
						V.dPositX0[2] = V.dPositX;
						V.dPositY0[2] = V.dPositY;
						// Slot 4 is set to dBig, and labels 6 to 9 (end point, α and R) are reset
						// to "0" until the second click fills them.
						V.dPositX0[4] = V.dBig;
						V.dPositY0[4] = V.dBig;
						// Each value is formatted the same way: "0" below dSmall in size, float
						// text strictly between 1e-30 and 1e30 in size, and E6 otherwise. For
						// example, 0.5 shows as "0.5" and 2e31 shows as "2.000000E+031".
						if (Math.Abs(V.dPositX) < V.dSmall)
						{
							frm9.label4.Text = "0";
						}
						else if (Math.Abs(V.dPositX) > 0.000000000000000000000000000001 & Math.Abs(V.dPositX) < 1000000000000000000000000000000.0)
						{
							frm9.label4.Text = ((float)(V.dPositX)).ToString();
						}
						else
						{
							frm9.label4.Text = string.Format("{0:E6}", V.dPositX);
						}
						if (Math.Abs(V.dPositY) < V.dSmall)
						{
							frm9.label5.Text = "0";
						}
						else if (Math.Abs(V.dPositY) > 0.000000000000000000000000000001 & Math.Abs(V.dPositY) < 1000000000000000000000000000000.0)
						{
							frm9.label5.Text = ((float)(V.dPositY)).ToString();
						}
						else
						{
							frm9.label5.Text = string.Format("{0:E6}", V.dPositY);
						}
						frm9.label6.Text = "0";
						frm9.label7.Text = "0";
						frm9.label8.Text = "0";
						frm9.label9.Text = "0";
						V.iPointMode = 4;
						DrawPointK(); // 始点の表示
						if (V.iPFlag != 2)
						{
							// 通常時
							//****** 画像を描画 *****
							if (frm1.modelbmp != null)
							{
								frm1.pictureBox1.Image = (Image) frm1.modelbmp;
							}
						}
						else
						{
							//重心表示時
							if (frm1.plotbmp != null)
							{
								frm1.pictureBox1.Image = (Image) frm1.plotbmp;
							}
						}
						frm9.button4.BackColor = V.MSColor[11];
						//修正ボタンの色を青に変更
					}
					else if (V.iPointMode == 4)
					{
						double xt2;
						double yt2;
						double dss;
						double sass;
						if (e.Button == MouseButtons.Left)
						{
							//左ボタンが押されている
							if (Select)
							{
								//m91	//終点入力
								//***** 終点の表示 *****
								V.dPositX0[3] = V.dPositX;
								V.dPositY0[3] = V.dPositY;
								if (Math.Abs(V.dPositX) < V.dSmall)
								{
									frm9.label6.Text = "0";
								}
								else if (Math.Abs(V.dPositX) > 0.000000000000000000000000000001 & Math.Abs(V.dPositX) < 1000000000000000000000000000000.0)
								{
									frm9.label6.Text = ((float)(V.dPositX)).ToString();
								}
								else
								{
									frm9.label6.Text = string.Format("{0:E6}", V.dPositX);
								}
								if (Math.Abs(V.dPositY) < V.dSmall)
								{
									frm9.label7.Text = "0";
								}
								else if (Math.Abs(V.dPositY) > 0.000000000000000000000000000001 & Math.Abs(V.dPositY) < 1000000000000000000000000000000.0)
								{
									frm9.label7.Text = ((float)(V.dPositY)).ToString();
								}
								else
								{
									frm9.label7.Text = string.Format("{0:E6}", V.dPositY);
								}
								// dx and dy run from the start point in slot 2 to the end point in
								// slot 3 and are shown in label23 and label24.
								xt2 = V.dPositX0[3] - V.dPositX0[2];
								if (Math.Abs(xt2) < V.dSmall)
								{
									frm9.label23.Text = "0";
								}
								else if (Math.Abs(xt2) > 0.000000000000000000000000000001 & Math.Abs(xt2) < 1000000000000000000000000000000.0)
								{
									frm9.label23.Text = ((float)(xt2)).ToString();
								}
								else
								{
									frm9.label23.Text = string.Format("{0:E6}", xt2);
								}
								yt2 = V.dPositY0[3] - V.dPositY0[2];
								if (Math.Abs(yt2) < V.dSmall)
								{
									frm9.label24.Text = "0";
								}
								else if (Math.Abs(yt2) > 0.000000000000000000000000000001 & Math.Abs(yt2) < 1000000000000000000000000000000.0)
								{
									frm9.label24.Text = ((float)(yt2)).ToString();
								}
								else
								{
									frm9.label24.Text = string.Format("{0:E6}", yt2);
								}
								// When dx is under dSmall in size, the angle is 90 if the end
								// point is higher and 270 otherwise. This includes coincident
								// points, which give 270 with R = 0.
								if (Math.Abs(V.dPositX0[3] - V.dPositX0[2]) < V.dSmall)
								{
									//m94	//強制的にxtが０
									if (V.dPositY0[2] < V.dPositY0[3])
									{
										//m95	//xtが０のとき
										sass = 90;
									}
									else
									{
										sass = 270;
									}
								}
								else
								{
									// Atan returns −90 to 90 degrees, which the branches below
									// shift into 0 to 360. For start (1,1) and end (0,2), Atan(1 /
									// −1) = −45, and because dx is negative, 180 is added to give
									// 135. For end (2,0), −45 + 360 gives 315.
									sass = Math.Atan((V.dPositY0[3] - V.dPositY0[2]) / (V.dPositX0[3] - V.dPositX0[2])) * 180 / Math.PI;
									//m96	//α（始点）位置の補正１～１８０を生成
									if (V.dPositX0[3] - V.dPositX0[2] > 0)
									{
										// （１）と（４）	//xtが正
										if (V.dPositY0[3] - V.dPositY0[2] < 0)
										{
											//m97	//かつytが負（２７０～３６０）
											sass = sass + 360;
										}
									}
									else if (V.dPositX0[3] - V.dPositX0[2] < 0)
									{
										// （２）と（３）	//xtが負
										//m98	//１８０～３６０を作る
										sass = sass + 180;
									}
								}
								//****** α（始点）の表示 *****
								if (Math.Abs(sass) < V.dSmall)
								{
									frm9.label8.Text = "0";
								}
								else if (Math.Abs(sass) > 0.000000000000000000000000000001 & Math.Abs(sass) < 1000000000000000000000000000000.0)
								{
									frm9.label8.Text = ((float)(sass)).ToString();
								}
								else
								{
									frm9.label8.Text = string.Format("{0:E6}", sass);
								}
								//****** Ｒ（半径）の表示 *****
								dss = Math.Pow(Math.Pow(V.dPositX0[3] - V.dPositX0[2], 2) + Math.Pow(V.dPositY0[3] - V.dPositY0[2], 2), 0.5);
								if (Math.Abs(dss) < V.dSmall)
								{
									frm9.label9.Text = "0";
								}
								else if (Math.Abs(dss) > 0.000000000000000000000000000001 & Math.Abs(dss) < 1000000000000000000000000000000.0)
								{
									frm9.label9.Text = ((float)(dss)).ToString();
								}
								else
								{
									frm9.label9.Text = string.Format("{0:E6}", dss);
								}
								// The end marker is drawn in mode 4 with no erase pass, so the
								// start marker drawn on the first click stays visible.
								V.iPointMode = 4;
								DrawPointK(); // 終点の表示
								if (V.iPFlag != 2)
								{
									// 通常時
									//****** 画像を描画 *****
									if (frm1.modelbmp != null)
									{
										frm1.pictureBox1.Image = (Image) frm1.modelbmp;
									}
								}
								else
								{
									//重心表示時
									if (frm1.plotbmp != null)
									{
										frm1.pictureBox1.Image = (Image) frm1.plotbmp;
									}
								}
								model.LampOff();
								V.iMFlag = 0;
								return;
							}
						}
					}
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				//m01	//右ボタンが押されている
				//線ドラッグ番号が出される
				model.ModeReset();
				//初期モードに戻し
				model.LampOff();
				//ランプを元へ戻す
				V.iMFlag = 0;
				// The right-click cancel resets labels 4 to 9 to "0"; label23 and label24 keep the
				// last dx and dy.
				frm9.label4.Text = "0";
				frm9.label5.Text = "0";
				frm9.label6.Text = "0";
				frm9.label7.Text = "0";
				frm9.label8.Text = "0";
				frm9.label9.Text = "0";
				RefreshDraw();
			}
			return;
		}
	}
}
