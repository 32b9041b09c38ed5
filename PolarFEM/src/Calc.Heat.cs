/*
 * Runs a steady scalar-field finite element solve (heat conduction and its analogues) on the
 * shared model state in V, and reports each stage on the progress form. ExeHeat checks that every
 * element has a material and records the coordinate and load ranges. It can renumber nodes to
 * narrow the band, then builds per-element coefficients, sizes the band matrix, assembles it,
 * applies fixed node values through Fix1, solves, and makes a second bMakeTKHeat pass that
 * computes gradients from the solution. Every exit path, whether success, error or user stop,
 * resets the shared flags and arrays to a matching state and restores the cursor. ExeHeatDyn runs
 * the same assembly, fixing, solving and gradient sequence without progress display or error
 * reporting, and scales fixed values by dynamic load factors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Calc : V
	{
		public void ExeHeat()
		{
			model.WaitCursor(true, 3);
			Application.DoEvents();

			// bDOK1 starts false so that a memory error before the renumbering step skips
			// BackUPPost; after that step it holds V.bAutoRenum, and each exit calls BackUPPost
			// only when renumbering actually ran.
			bool bDOK1, bDOK;
			int I, J, K;
			double T, TMin;

			System.DateTime EndTime;
			TimeSpan CalcTime = new TimeSpan(0, 0, 0, 0, 0);

			bDOK1 = false;
			bDOK = false;

			// Marks a calculation as running; iCalcNE2 and iCalcNP2 stay zero unless the run
			// succeeds, when they record the mesh size that was analysed.
			ResetFlag();
			V.bTempFlag = true;
			V.iCType = V.iCMType;
			V.iCalcNE2 = 0;
			V.iCalcNP2 = 0;

			// The external DLL arrays are set up only outside coupled runs; the error paths and
			// the standalone success path release them with ExtArray(false).
			if (V.bExtDll & !V.bCoupleFlag)
			{
				ExtArray(true);
			}

			// Stage indicators: label28 turns red while running, and the other labels are cleared
			// here and turned blue as each stage finishes.
			frm3.label27.BackColor = System.Drawing.SystemColors.Control;
			frm3.label28.BackColor = System.Drawing.Color.Red;
			frm3.label35.BackColor = System.Drawing.SystemColors.Control;
			frm3.label21.BackColor = System.Drawing.SystemColors.Control;
			frm3.label23.BackColor = System.Drawing.SystemColors.Control;
			frm3.label24.BackColor = System.Drawing.SystemColors.Control;
			frm3.label5.BackColor = System.Drawing.SystemColors.Control;
			if (!V.bCoupleFlag)
			{
				frm3.progressBar1.Value = 0;
			}
			frm3.label25.BackColor = System.Drawing.SystemColors.Control;
			frm3.label7.ForeColor = System.Drawing.Color.Aqua;
			frm3.label7.Text = "計算中...";
			Application.DoEvents();

			// A limit that fails to parse falls back to 0.0, and its text box is rewritten in
			// exponent format so the shown value matches the one used.
			if (V.bPolarCalc)
			{
				try
				{
					V.dPolarLimit1 = Double.Parse(frm3.textBox1.Text);
				}
				catch
				{
					V.dPolarLimit1 = 0.0;
					frm3.textBox1.Text = "0.000E+000";
				}
				try
				{
					V.dPolarLimit2 = Double.Parse(frm3.textBox2.Text);
				}
				catch
				{
					V.dPolarLimit2 = 0.0;
					frm3.textBox2.Text = "0.000E+000";
				}
			}

			string strEmpty = ""; //空白貼付け
			V.bStopFlag = false;
			CalcInfoTxt(2010, "----------------------------------------", strEmpty);
			CalcInfoTxt(2020, strEmpty, strEmpty);
			// 節点については最大値、最小値を求めておく
			V.dXXmax = -V.dBig;
			V.dXXmin = V.dBig;
			V.dYYmax = -V.dBig;
			V.dYYmin = V.dBig;
			for (I = 1; I <= V.iNP; I++)
			{
				if (V.dXX[I] > V.dXXmax) V.dXXmax = V.dXX[I];
				if (V.dYY[I] > V.dYYmax) V.dYYmax = V.dYY[I];
				if (V.dXX[I] < V.dXXmin) V.dXXmin = V.dXX[I];
				if (V.dYY[I] < V.dYYmin) V.dYYmin = V.dYY[I];
			}

			CalcInfoTxt(2030, strEmpty, strEmpty);
			try
			{
				// Any allocation failure jumps to Memory_Error; sizes are count + 1 because index
				// 0 is unused.
				V.dValue = new double[V.iNP + 1];
				V.dEFX = new double[4, 4, V.iNE + 1];
				V.dEFY = new double[4, 4, V.iNE + 1];
			}
			catch
			{
				goto Memory_Error;
			}
			// 計算に使う要素数を数えておく
			K = 0;
			for (I = 1; I <= V.iReNM; I++)
			{
				bDOK1 = false;
				for (J = 1; J <= V.iNE; J++)
				{
					if (V.iMatD[J] == I)
					{
						bDOK1 = true;
					}
				}
				if (bDOK1) K = K + 1;
			}
			CalcInfoTxt(2040, K.ToString(), strEmpty);
			// An iMatD of zero means the element has no material; this count decides the check
			// below.
			K = 0;
			for (I = 1; I <= V.iNE; I++)
			{
				if (V.iMatD[I] != 0)
				{
					K = K + 1;
				}
			}
			CalcInfoTxt(2050, K.ToString(), strEmpty);
			// 要素すべてに物性値が与えられているか
			if (K != V.iNE & !V.bExtDll)
			{
				frm1.statusBarPanel4.Text = "計算を中止しました．物性値を設定してない要素があります．";
			}
			else
			{
				// 温度、湧きだし、湧きだしの最大値、最小値を求めておく
				T = -V.dBig;
				TMin = V.dBig;
				for (I = 1; I <= V.iNP; I++)
				{
					if (V.bSNTemp[I])
					{
						if (V.dNTemp[I] > T) T = V.dNTemp[I];
						if (V.dNTemp[I] < TMin) TMin = V.dNTemp[I];
					}
				}
				CalcInfoTxt(2060, T.ToString(), TMin.ToString());
				T = -V.dBig;
				TMin = V.dBig;
				for (I = 1; I <= V.iNP; I++)
				{
					if (V.bSNGen[I])
					{
						if (V.dNGen[I] > T) T = V.dNGen[I];
						if (V.dNGen[I] < TMin) TMin = V.dNGen[I];
					}
				}
				CalcInfoTxt(2065, T.ToString(), TMin.ToString());
				T = -V.dBig;
				TMin = V.dBig;
				for (I = 1; I <= V.iNE; I++)
				{
					if (V.bSEGen[I])
					{
						if (V.dEGen[I] > T) T = V.dEGen[I];
						if (V.dEGen[I] < TMin) TMin = V.dEGen[I];
					}
				}

				CalcInfoTxt(2070, T.ToString(), TMin.ToString());
				CalcInfoTxt(2080, strEmpty, strEmpty);
				// Coupled runs pass the current iteration and increment counters, and standalone
				// runs pass 1 for both.
				if (V.bCoupleFlag)
				{
					CallDll(1, 1, V.iIter, 1.0, V.iInc, 0);
				}
				else
				{
					CallDll(1, 1, 1, 1.0, 1, 0);
				}

				// バンド幅が大きすぎたら，節点番号を付け替え
				bDOK1 = V.bAutoRenum;
				if (bDOK1)
				{
					I = 1;
					int bDOK4 = CheckBand(I);
					I = 2;
					int bDOK5 = CheckBand(I);
					if (bDOK4 <= bDOK5)
					{
						Renumber(1);
					}
					else
					{
						Renumber(2);
					}
					frm3.label21.BackColor = System.Drawing.Color.Blue;
				}
				Application.DoEvents();

				// Elapsed time since V.StartTime in seconds, shown with two decimals; for example,
				// 1234 ms gives "1.23". The same pattern repeats after each stage.
				EndTime = System.DateTime.Now;
				CalcTime = EndTime - V.StartTime;
				T = CalcTime.TotalMilliseconds / 1000.0;
				CalcInfoTxt(2090, string.Format("{0:F2}", T), strEmpty);
				if (!V.bCoupleFlag)
				{
					frm3.label32.Text = string.Format("{0:F2}", T);
				}

				// 並行のコアンギ行列データ数に対する連立方程式の配列を用意する
				try
				{
					// One unknown per node (iNsize = iNP) and one coefficient per element in dTT.
					V.dTT = new double[V.iNE + 1];
					V.iNsize = V.iNP;
					V.dTF = new double[V.iNsize + 1];
					V.dTU = new double[V.iNsize + 1];
				}
				catch
				{
					goto Memory_Error;
				}
				V.bConstEFlag = false;
				V.iConstENE = 0;
				V.iConstENP = 0;
				CalcInfoTxt(2100, strEmpty, strEmpty);


				// dTT takes each element's dHH through its material index; if any value's
				// magnitude is below dSmall, every element is set to 1.0, not only that one.
				bDOK = false;
				for (J = 1; J <= V.iNE; J++)
				{
					V.dTT[J] = V.dHH[V.iMatM[J]];
					if (System.Math.Abs(V.dTT[J]) < V.dSmall)
					{
						bDOK = true;
					}
				}
				if (bDOK)
				{
					for (J = 1; J <= V.iNE; J++)
					{
						V.dTT[J] = 1.0;
					}
				}
				// コアンギ行列データ数の確定と配列の用意
				HeatGen();

				frm3.label23.BackColor = System.Drawing.Color.Blue;
				Application.DoEvents();

				EndTime = System.DateTime.Now;
				CalcTime = EndTime - V.StartTime;
				T = CalcTime.TotalMilliseconds / 1000.0;
				CalcInfoTxt(2110, string.Format("{0:F2}", T), strEmpty);
				if (!V.bCoupleFlag)
				{
					frm3.label32.Text = string.Format("{0:F2}", T);
				}

				// コアンギ行列データの配列を用意
				BandWDHT(ref V.iMband);
				// 温度勾配解析のディスプレイ用のデータの容量を上限で確定しておく＊＊
				if (!V.bStopFlag)
				{
					EndTime = System.DateTime.Now;
					CalcTime = EndTime - V.StartTime;
					T = CalcTime.TotalMilliseconds / 1000.0;
					CalcInfoTxt(2120, string.Format("{0:F2}", T), strEmpty);
					if (!V.bCoupleFlag)
					{
						frm3.label32.Text = string.Format("{0:F2}", T);
					}
					try
					{
						V.dTK = new double[V.iNsize + 1, V.iMband + 1];
					}
					catch
					{
						goto Memory_Error;
					}
					// iNCase = 0 selects the assembly pass, and a true return is treated as
					// failure: with the stop flag set it goes to L1; otherwise it posts a status
					// message and falls through to the stiffness-error block.
					V.iNCase = 0;
					if (bMakeTKHeat())
					{
						if (!V.bStopFlag)
						{
							frm1.statusBarPanel4.Text = "計算を中止しました．剛性マトリックス作成中にエラーが発生しました．";
						}
						else
						{
							goto L1;
						}
					}
					else
					{
						frm3.label24.BackColor = System.Drawing.Color.Blue;
						Application.DoEvents();
						if (V.bStopFlag)
						{
							goto L1;
						}
						CalcInfoTxt(2130, strEmpty, strEmpty);
						// 連立方程式のうち荷重項を作っていく
						EndTime = System.DateTime.Now;
						CalcTime = EndTime - V.StartTime;
						T = CalcTime.TotalMilliseconds / 1000.0;
						CalcInfoTxt(2140, string.Format("{0:F2}", T), strEmpty);
						if (!V.bCoupleFlag)
						{
							frm3.label32.Text = string.Format("{0:F2}", T);
						}
						// 連立方程式のうち荷重項と固定条件を作っていく
						for (I = 1; I <= V.iNP; I++)
						{
							if (V.bSNTemp[I])
							{
								V.iIN2 = I;
								V.dUB = V.dNTemp[I];
								Fix1();
							}
						}

						frm3.label5.BackColor = System.Drawing.Color.Blue;
						if (V.bStopFlag)
						{
							goto L1;
						}
						EndTime = System.DateTime.Now;
						CalcTime = EndTime - V.StartTime;
						T = CalcTime.TotalMilliseconds / 1000.0;
						CalcInfoTxt(2150, string.Format("{0:F2}", T), strEmpty);
						if (!V.bCoupleFlag)
						{
							frm3.label32.Text = string.Format("{0:F2}", T);
						}
						// A true return from bSolve means failure: L0 reports a solver error, or
						// L1 handles a user stop. On success the node values are in dTU.
						if (bSolve())
						{
							if (!V.bStopFlag)
							{
								frm1.statusBarPanel4.Text = "計算を中止しました．連立方程式を解いている際にエラーが発生しました．";
								goto L0;
							}
							else
							{
								goto L1;
							}
						}
						if (!V.bCoupleFlag)
						{
							frm3.progressBar1.Value = 100;
						}

						Application.DoEvents();
						if (V.bStopFlag)
						{
							goto L1;
						}
						EndTime = System.DateTime.Now;
						CalcTime = EndTime - V.StartTime;
						T = CalcTime.TotalMilliseconds / 1000.0;
						CalcInfoTxt(2160, string.Format("{0:F2}", T), strEmpty);
						if (!V.bCoupleFlag)
						{
							frm3.label32.Text = string.Format("{0:F2}", T);
						}
						// 勾配を求めている際に使うrps関数に温度値を渡すため
						for (I = 1; I <= V.iNP; I++)
						{
							V.dValue[I] = V.dTU[I];
						}
						// 温度勾配解析と同じという意味を持たせる
						V.iNCase = 1;
						// A failure in the gradient pass falls through to the same stiffness-error
						// block as a failure in the assembly pass.
						if (bMakeTKHeat())
						{
							if (!V.bStopFlag)
							{
								frm1.statusBarPanel4.Text = "計算を中止しました．勾配を求めている際にエラーが発生しました．";
							}
							else
							{
								goto L1;
							}
						}
						else
						{
							if (bDOK1)
							{
								BackUPPost();
							}
							EndTime = System.DateTime.Now;
							CalcTime = EndTime - V.StartTime;
							T = CalcTime.TotalMilliseconds / 1000.0;
							CalcInfoTxt(2170, string.Format("{0:F2}", T), strEmpty);
							if (!V.bCoupleFlag)
							{
								frm3.label32.Text = string.Format("{0:F2}", T);
							}

							if (V.bPolarCalc)
							{
								CalcPolar();
							}

							// In coupled runs the DLL arrays and backup are left as they are; a
							// standalone run releases the arrays, restores the backup, and closes
							// the output file when bVWout is set.
							if (V.bExtDll)
							{
								if (V.bCoupleFlag)
								{
									CallDll(1, 0, V.iIter, 1.0, V.iInc, 0);
								}
								else
								{
									CallDll(1, 0, 1, 1.0, 1, 0);
									ExtArray(false);
									model.BackUPRestore(false);
									if (V.bVWout)
									{
										FileSystem.FileClose(V.iFileNo);

									}
								}
							}

							// On success the solver arrays are replaced by empty ones, but dValue,
							// dEFX and dEFY are kept for post-processing, and the mesh size is
							// recorded.
							V.bAFlag = true;
							V.dTK = new double[0, 0];
							V.dTF = new double[0];
							V.dTU = new double[0];
							V.iCalcNE2 = V.iNE;
							V.iCalcNP2 = V.iNP;
							V.bConstEFlag = false;
							V.dConstE = 0.0;
							V.iConstENE = 0;
							V.iConstENP = 0;
							frm3.label20.BackColor = System.Drawing.SystemColors.Control;

							EndTime = System.DateTime.Now;
							CalcTime = EndTime - V.StartTime;
							T = CalcTime.TotalMilliseconds / 1000.0;
							CalcInfoTxt(2180, string.Format("{0:F2}", T), strEmpty);
							// Marks the results as changed and resets the post-processing
							// iteration count shown in frm4.
							V.bDirtFlag = true;
							V.iPostIter = 0;
							frm4.textBox9.Text = "0";

							EndTime = System.DateTime.Now;
							CalcTime = EndTime - V.StartTime;
							T = CalcTime.TotalMilliseconds / 1000.0;
							CalcInfoTxt(2190, string.Format("{0:F2}", T), strEmpty);
							if (!V.bCoupleFlag)
							{
								frm3.label32.Text = string.Format("{0:F2}", T);
							}
							Application.DoEvents();

							V.strCalcDate = System.DateTime.Now.ToString();
							V.bTempFlag = false;
							frm3.label25.BackColor = System.Drawing.Color.Blue;
							frm3.label28.BackColor = System.Drawing.SystemColors.Control;
							frm3.label7.ForeColor = System.Drawing.Color.Aqua;
							if (!V.bCoupleFlag)
							{
								frm3.label7.Text = "正常終了";
							}
							DispFileOut();
							model.WaitCursor(false, 3);
							return;
						}
					}

					// Stiffness-error cleanup: releases solver arrays, reallocates zeroed result
					// arrays, clears result flags, and sets iCStopFlag = 1 for an error (L1 uses 2
					// for a user stop).
					CalcInfoTxt(2195, strEmpty, strEmpty);

					V.bStopFlag = false;
					if (bDOK1)
					{
						BackUPPost();
					}

					if (V.bExtDll)
					{
						ExtArray(false);
						model.BackUPRestore(false);
						if (V.bVWout)
						{
							FileSystem.FileClose(V.iFileNo);

						}
					}
					V.dTK = new double[0, 0];
					V.dTF = new double[0];
					V.dTU = new double[0];
					V.iCalcNE2 = 0;
					V.iCalcNP2 = 0;
					V.bConstEFlag = false;
					V.iConstENE = 0;
					V.iConstENP = 0;
					frm3.label20.BackColor = System.Drawing.SystemColors.Control;
					V.dEFX = new double[4, 4, V.iNE + 1];
					V.dEFY = new double[4, 4, V.iNE + 1];
					V.dValue = new double[V.iNP + 1];

					V.bAFlag = false;
					V.bTAFlag = false;
					V.bTempFlag = false;
					V.iPostIter = 0;
					frm4.textBox9.Text = "0";
					frm3.label28.BackColor = System.Drawing.SystemColors.Control;
					frm3.label7.ForeColor = System.Drawing.Color.Yellow;
					frm3.label7.Text = "剛性ﾏﾄﾘｯｸｽ作成ｴﾗｰ";
					V.iCStopFlag = 1;
					DispFileOut();
					model.WaitCursor(false, 3);
					return;
					// Solver-error cleanup, reached only from the bSolve failure; it matches the
					// block above except for the label text.
					L0:

					CalcInfoTxt(2200, strEmpty, strEmpty);

					V.bStopFlag = false;
					if (bDOK1)
					{
						BackUPPost();
					}
					if (V.bExtDll)
					{
						ExtArray(false);
						model.BackUPRestore(false);
						if (V.bVWout)
						{
							FileSystem.FileClose(V.iFileNo);

						}
					}
					V.dTK = new double[0, 0];
					V.dTF = new double[0];
					V.dTU = new double[0];
					V.iCalcNE2 = 0;
					V.iCalcNP2 = 0;
					V.bConstEFlag = false;
					V.iConstENE = 0;
					V.iConstENP = 0;
					frm3.label28.BackColor = System.Drawing.SystemColors.Control;
					frm3.label20.BackColor = System.Drawing.SystemColors.Control;
					V.dEFX = new double[4, 4, V.iNE + 1];
					V.dEFY = new double[4, 4, V.iNE + 1];
					V.dValue = new double[V.iNP + 1];

					V.bAFlag = false;
					V.bTAFlag = false;
					V.bTempFlag = false;
					V.iPostIter = 0;
					frm4.textBox9.Text = "0";
					frm3.label7.ForeColor = System.Drawing.Color.Yellow;
					frm3.label7.Text = "ｿﾙﾊﾞｰｴﾗｰ";
					V.iCStopFlag = 1;
					DispFileOut();
					model.WaitCursor(false, 3);
					return;
				}

				// User-stop cleanup, reached by goto from the nested stages; it sets iCStopFlag =
				// 2 so callers can tell a stop from an error.
				L1:

				CalcInfoTxt(2210, strEmpty, strEmpty);

				V.bStopFlag = false;
				if (bDOK1)
				{
					BackUPPost();
				}
				if (V.bExtDll)
				{
					ExtArray(false);
					model.BackUPRestore(false);
					if (V.bVWout)
					{
						FileSystem.FileClose(V.iFileNo);

					}
				}

				V.dTK = new double[0, 0];
				V.dTF = new double[0];
				V.dTU = new double[0];
				V.iCalcNE2 = 0;
				V.iCalcNP2 = 0;
				V.bConstEFlag = false;
				V.iConstENE = 0;
				V.iConstENP = 0;
				frm3.label28.BackColor = System.Drawing.SystemColors.Control;
				frm3.label20.BackColor = System.Drawing.SystemColors.Control;
				V.dEFX = new double[4, 4, V.iNE + 1];
				V.dEFY = new double[4, 4, V.iNE + 1];
				V.dValue = new double[V.iNP + 1];

				V.bAFlag = false;
				V.bTAFlag = false;
				// 後処理継続可能フラグなど
				V.iPostIter = 0;
				frm4.textBox9.Text = "0";
				V.bTempFlag = false;
				frm3.label7.ForeColor = System.Drawing.Color.Yellow;
				frm3.label7.Text = "計算中止";
				V.iCStopFlag = 2;
				DispFileOut();
				model.WaitCursor(false, 3);
				return;
			}
			// Material-error exit: the solver arrays were never allocated here, so they are not
			// cleared; the label text follows iYougo 0–4, and any other value leaves the earlier
			// running text in yellow.
			CalcInfoTxt(2220, strEmpty, strEmpty);
			if (V.bExtDll)
			{
				ExtArray(false);
				model.BackUPRestore(false);
				if (V.bVWout)
				{
					FileSystem.FileClose(V.iFileNo);

				}
			}
			V.bStopFlag = false;
			V.iCalcNE2 = 0;
			V.iCalcNP2 = 0;
			V.bConstEFlag = false;
			V.iConstENE = 0;
			V.iConstENP = 0;
			frm3.label28.BackColor = System.Drawing.SystemColors.Control;
			frm3.label20.BackColor = System.Drawing.SystemColors.Control;

			V.bAFlag = false;
			V.bTAFlag = false;
			V.iPostIter = 0;
			frm4.textBox9.Text = "0";
			V.bTempFlag = false;
			frm3.label7.ForeColor = System.Drawing.Color.Yellow;

			if (V.iYougo == 0)
			{
				frm3.label7.Text = "熱伝導物性値ｴﾗｰ";
			}
			else if (V.iYougo == 1)
			{
				frm3.label7.Text = "電場物性値ｴﾗｰ";
			}
			else if (V.iYougo == 2)
			{
				frm3.label7.Text = "拡散物性値ｴﾗｰ";
			}
			else if (V.iYougo == 3)
			{
				frm3.label7.Text = "電流物性値ｴﾗｰ";
			}
			else if (V.iYougo == 4)
			{
				frm3.label7.Text = "磁場物性値ｴﾗｰ";
			}

			V.iCStopFlag = 1;
			DispFileOut();
			model.WaitCursor(false, 3);
			return;

			// Reached from any failed allocation. Because bDOK1 is still false before the
			// renumbering step, an early failure skips BackUPPost.
			Memory_Error:

			V.bStopFlag = false;
			if (bDOK1)
			{
				BackUPPost();
			}
			if (V.bExtDll)
			{
				ExtArray(false);
				model.BackUPRestore(false);
				if (V.bVWout)
				{
					FileSystem.FileClose(V.iFileNo);

				}
			}
			V.dTK = new double[0, 0];
			V.dTF = new double[0];
			V.dTU = new double[0];
			V.iCalcNE2 = 0;
			V.iCalcNP2 = 0;
			V.bConstEFlag = false;
			V.iConstENE = 0;
			V.iConstENP = 0;
			frm3.label28.BackColor = System.Drawing.SystemColors.Control;
			frm3.label20.BackColor = System.Drawing.SystemColors.Control;
			V.dEFX = new double[4, 4, V.iNE + 1];
			V.dEFY = new double[4, 4, V.iNE + 1];
			V.dValue = new double[V.iNP + 1];

			V.bAFlag = false;
			V.bTAFlag = false;
			V.bTempFlag = false;
			V.iPostIter = 0;
			frm4.textBox9.Text = "0";
			frm3.label7.ForeColor = System.Drawing.Color.Yellow;
			frm3.label7.Text = "ﾒﾓﾘ不足ｴﾗｰ";
			V.iCStopFlag = 1;
			DispFileOut();
			frm1.statusBarPanel4.Text = "メモリ不足エラーが続く場合は、物理メモリおよび仮想メモリのサイズを確認（増大）してください．";
			model.WaitCursor(false, 3);
		}
		/// <summary>
		/// Re-solves the current mesh with no timing, renumbering, DLL calls or error labels; only
		/// V.bStopFlag decides whether it returns early. It allocates every working array itself,
		/// because no earlier stage has done so.
		/// </summary>
		public void ExeHeatDyn()
		{
			frm3.label28.BackColor = System.Drawing.Color.Red;
			V.bTempFlag = true;
			V.iCType = V.iCMType;
			V.dTT = new double[V.iNE + 1];
			V.dTF = new double[V.iNP + 1];
			V.dTU = new double[V.iNP + 1];
			V.dValue = new double[V.iNP + 1];
			V.dEFX = new double[4, 4, V.iNE + 1];
			V.dEFY = new double[4, 4, V.iNE + 1];
			V.iNsize = V.iNP;
			V.bConstEFlag = false;
			V.iConstENE = 0;
			V.iConstENP = 0;

			int I, J;

			bool bDOK;
			bDOK = false;
			for (J = 1; J <= V.iNE; J++)
			{
				V.dTT[J] = V.dHH[V.iMatM[J]];
				if (System.Math.Abs(V.dTT[J]) < V.dSmall)
				{
					bDOK = true;
				}
			}
			if (bDOK)
			{
				for (J = 1; J <= V.iNE; J++)
				{
					V.dTT[J] = 1.0;
				}
			}
			HeatGen();
			BandWDHT(ref V.iMband);
			V.dTK = new double[V.iNsize + 1, V.iMband + 1];
			V.iNCase = 0;

			bMakeTKHeat();
			if (V.bStopFlag)
			{
				return;
			}
			// 連立方程式のうち荷重項と固定条件を作っていく
			for (I = 1; I <= V.iNP; I++)
			{
				if (V.bSNTemp[I])
				{
					// In dynamic runs with a nonzero iLoadDyn[3], the fixed value is scaled and
					// offset; for example, 100 × 0.5 + 20 = 70. Otherwise the stored value is used
					// as is.
					if (V.bDynFlag | V.bHDynFlag)
					{
						if (V.iLoadDyn[3] == 0)
						{
							V.iIN2 = I;
							V.dUB = V.dNTemp[I];
							Fix1();
						}
						else
						{
							V.iIN2 = I;
							V.dUB = V.dNTemp[I] * V.dCoeffDyn[3] + V.dLoadDyn[3, 6];
							Fix1();
						}
					}
					else
					{
						V.iIN2 = I;
						V.dUB = V.dNTemp[I];
						Fix1();
					}
				}
			}

			bSolve();
			// 途中でエラーが出て中止した時は，後処理を実行できないようにしておく
			if (V.bStopFlag)
			{
				return;
			}

			// 勾配を求めている際に使うrps関数に温度値を渡すため
			for (I = 1; I <= V.iNP; I++)
			{
				V.dValue[I] = V.dTU[I];
			}
			// 温度勾配解析と同じという意味を持たせる
			V.iNCase = 1;
			// Gradient pass; unlike ExeHeat, this method leaves dTK, dTF and dTU allocated and
			// does not set bAFlag.
			bMakeTKHeat();
			V.bConstEFlag = false;
			V.iConstENE = 0;
			V.iConstENP = 0;
			frm3.label20.BackColor = System.Drawing.SystemColors.Control;
			frm3.label28.BackColor = System.Drawing.SystemColors.Control;

			V.bTempFlag = false;
		}
	}
}
