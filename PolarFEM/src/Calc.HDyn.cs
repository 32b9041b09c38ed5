/*
 * Runs a transient heat calculation with the θ time-stepping scheme, driven by the settings on
 * frm3 and writing its progress and status to the forms and to CalcInfoTxt. Input values are
 * checked and clamped, the arrays are sized, and the initial temperatures are taken from the
 * current dValue or set to zero. Each step builds the banded conductance dTK, the matrix dCPd and
 * the load dTF through bMakeTKHDyn, forms the effective system and the right-hand side, applies
 * fixed nodal temperatures and calls bSolve. Every iNout steps the result goes into the history
 * arrays dValue1, dTimeDyn, dEFX1 and dEFY1. Every exit path undoes renumbering and the DLL state,
 * releases the arrays and resets the UI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	//計算に係る定義
	public partial class Calc : V
	{
		//*****  過渡解析実行  *****
		public void ExeHDyn()
		{
			// Declared outside the outer try so that the final catch knows whether renumbering has
			// to be undone with BackUPPost.
			bool bRenumFlag = false;
			try {
				model.WaitCursor(true, 7);
				Application.DoEvents();

				int I;
				int i, j, k, l;
				int iNout;
				int j1 = 0;
				bool B;
				double Etime, dTime2, dTheta, dY;
				string p = "";
				string q = "";

				//パラメータチェック
				//時間きざみ
				try {
					// A step that cannot be parsed or is not positive falls back to 1e-6, and the
					// text box is rewritten to match.
					dTime2 = double.Parse(frm3.textBox9.Text);
					if (dTime2 <= 0) {
						frm1.statusBarPanel4.Text = "計算きざみの設定が正しくありません．0でない正の実数を指定する必要があります．1.0e-6を使用しました．";
						dTime2 = 0.000001;
						frm3.textBox9.Text = "1.000E-006";
					}
				} catch {
					frm1.statusBarPanel4.Text = "計算きざみの設定が正しくありません．0でない正の実数を指定する必要があります．1.0e-6を使用しました．";
					dTime2 = 0.000001;
					frm3.textBox9.Text = "1.000E-006";
				}
				dCTime = dTime2;
				//計算回数
				try {
					dY = double.Parse(frm3.textBox10.Text);
					// The count is parsed as a double and truncated, so "2.7" gives 2 steps and
					// "0.5" gives 0, which the next check raises to 1.
					iIter = (int)dY;
					if (iIter <= 0) {
						frm1.statusBarPanel4.Text = "計算回数の設定が正しくありません．0でない正の整数を指定する必要があります．1を使用しました．";
						iIter = 1;
						frm3.textBox10.Text = iIter.ToString();
					}
				} catch {
					frm1.statusBarPanel4.Text = "計算回数の設定が正しくありません．0でない正の整数を指定する必要があります．1を使用しました．";
					iIter = 1;
					frm3.textBox10.Text = "1";
				}
				iCIter = iIter;
				//θ
				try {
					// Negative θ is clamped to 0 and values above 1 are clamped to 1; θ=0 is fully
					// explicit, 0.5 Crank–Nicolson and 1 fully implicit.
					dTheta = double.Parse(frm3.textBox11.Text);
					if (dTheta < 0) {
						frm1.statusBarPanel4.Text = "θの設定が正しくありません．0でない正の実数を指定する必要があります．0を使用しました．";
						dTheta = 0;
						frm3.textBox11.Text = "0.000E+000";
					}
					if (dTheta > 1) {
						frm1.statusBarPanel4.Text = "θの設定が正しくありません．1以下の正の実数を指定する必要があります．1を使用しました．";
						dTheta = 1;
						frm3.textBox11.Text = "1.000E+000";
					}
				} catch {
					// Unlike the other inputs, a θ that cannot be parsed is replaced by 0.5
					// without a status message.
					dTheta = 0.5;
					frm3.textBox11.Text = "5.000E-001";
				}
				dCTheta = dTheta;
				//出力回数
				try {
					// The output interval may not exceed iIter, so at least one history slot is
					// always filled when the loop runs to the end.
					iNout = (int)double.Parse(frm3.textBox16.Text);
					if (iNout <= 0) {
						frm1.statusBarPanel4.Text = "出力回数の設定が正しくありません．正の整数を指定する必要があります．1を使用しました．";
						iNout = 1;
						frm3.textBox16.Text = "1";
					}
					if (iNout > iIter) {
						frm1.statusBarPanel4.Text = "出力回数の設定が計算回数を超えています．" + iIter.ToString() + "を設定しました．";
						iNout = iIter;
						frm3.textBox16.Text = iNout.ToString();
					}
				} catch {
					frm1.statusBarPanel4.Text = "出力回数の設定が正しくありません．正の整数を指定する必要があります．1を使用しました．";
					iNout = 1;
					frm3.textBox16.Text = "1";
				}
				iCNout = iNout;
				System.DateTime time1 = StartTime;
				TimeSpan time2 = TimeSpan.FromMilliseconds(0);

				//ステータス
				frm3.label27.BackColor = SystemColors.Control;
				frm3.label28.BackColor = SystemColors.Control;
				frm3.label35.BackColor = SystemColors.Control;
				frm3.label21.BackColor = SystemColors.Control;
				frm3.label23.BackColor = SystemColors.Control;
				frm3.label24.BackColor = SystemColors.Control;
				frm3.label5.BackColor = SystemColors.Control;
				frm3.progressBar1.Value = 0;
				frm3.label25.BackColor = SystemColors.Control;

				frm3.label7.ForeColor = Color.Aqua;
				frm3.label7.Text = "";
				frm3.label73.Text = "0";
				frm3.label32.Text = "0";
				ResetFlag();
				bCoupleFlag = false;
				bHDynFlag = true;
				bStopFlag = false;
				bScalarTemp = frm3.checkBox23.Checked;
				iCalcNE2 = 0;
				iCalcNP2 = 0;

				//dllがある場合に配列を初期化
				if (bExtDll) ExtArray(true);

				frm3.label28.BackColor = Color.Red;
				frm3.label7.Text = "計算中...";

				// Takes a working copy of the six dynamic-load settings, indexed 1..6, before the
				// step loop reads them.
				for (I = 1; I <= 6; I++) {
					iCLoadDyn[I] = iLoadDyn[I];
					for (int J = 1; J <= 6; J++) dCLoadDyn[I, J] = dLoadDyn[I, J];
				} //I
				iPNout = 1;

				CalcInfoTxt(6010, "----------------------------------------", q); //Line
				CalcInfoTxt(6020, p, q);
				CalcInfoTxt(6021, dTime2.ToString(), q);
				CalcInfoTxt(6022, iIter.ToString(), q);
				CalcInfoTxt(6023, dTheta.ToString(), q);
				CalcInfoTxt(6026, iNout.ToString(), q);

				///メッシュ状態を表示
				dXXmax = -dBig;
				dXXmin = dBig;
				dYYmax = -dBig;
				dYYmin = dBig;
				// The bounds start at ∓dBig so that the first node always replaces them.
				for (I = 1; I <= iNP; I++) {
					if (dXX[I] > dXXmax) dXXmax = dXX[I];
					if (dYY[I] > dYYmax) dYYmax = dYY[I];
					if (dXX[I] < dXXmin) dXXmin = dXX[I];
					if (dYY[I] < dYYmin) dYYmin = dYY[I];
				}
				CalcInfoTxt(6030, p, q);
				j = 0;
				// Counts how many material numbers 1..iReNM are used by at least one element; the
				// next loop counts elements whose iMatD is nonzero.
				for (I = 1; I <= iReNM; I++) {
					B = false;
					for (i = 1; i <= iNE; i++) {
						if (iMatD[i] == I) B = true;
					}
					if (B) j++;
				} //I
				CalcInfoTxt(6040, j.ToString(), q);
				j = 0;
				for (I = 1; I <= iNE; I++) {
					if (iMatD[I] != 0) j++;
				} //I
				CalcInfoTxt(6050, p, q);
				CalcInfoTxt(6060, j.ToString(), q);

				///配列確保
				try {
					dTT = new double[iNE + 1];
					iNsize = iNP;
					// Slot 0 of each history array holds the initial state. For example, iIter=10
					// and iNout=3 give j=3, so slots 0..3 exist and steps 3, 6 and 9 fill slots
					// 1..3.
					j = iIter / iNout;
					dTimeDyn = new double[j + 1];
					dTF = new double[iNsize + 1];
					dTF0 = new double[iNsize + 1];
					dTFX = new double[iNsize + 1];
					dTU0 = new double[iNsize + 1];
					dValue1 = new double[iNP + 1, j + 1];

					// The per-step element arrays are indexed 1..3 in their first two dimensions,
					// which is why they are sized 4; without scalar temperature they are left
					// empty.
					if (bScalarTemp) {
						dEFX1 = new double[4, 4, iNE + 1, j + 1];
						dEFY1 = new double[4, 4, iNE + 1, j + 1];
					} else {
						dEFX1 = new double[0, 0, 0, 0];
						dEFY1 = new double[0, 0, 0, 0];
					}

				} catch {
					goto ERROR_MEM;
				}
				// When bCalcT0 is set, the current dValue becomes both the starting vector dTU0
				// and history slot 0. If copying fails, the fields are replaced with zeroed
				// arrays.
				if (bCalcT0) {
					try {
						for (I = 1; I <= iNP; I++) {
							dTU0[I] = dValue[I];
							dValue1[I, 0] = dValue[I];
						} //I
						if (bScalarTemp)
						for (I = 1; I <= iNE; I++) {
							for (i = 1; i <= 3; i++) {
								for (j = 1; j <= 3; j++) {
									dEFX1[i, j, I, 0] = dEFX[i, j, I];
									dEFY1[i, j, I, 0] = dEFY[i, j, I];
								}
							}
						}
					} catch {
						frm1.statusBarPanel4.Text = "初期温度を設定できませんでした．";
						try {
							dValue = new double[iNP + 1];
							dEFX = new double[4, 4, iNE + 1];
							dEFY = new double[4, 4, iNE + 1];
						} catch {
							goto ERROR_MEM;
						}
					}
					try {
						dTU = new double[iNsize + 1];
					} catch {
						goto ERROR_MEM;
					}
				} else {
					try {
						dValue = new double[iNP + 1];
						dEFX = new double[4, 4, iNE + 1];
						dEFY = new double[4, 4, iNE + 1];
						dTU = new double[iNsize + 1];
					} catch {
						goto ERROR_MEM;
					}
				}

				///バンド最適化
				bRenumFlag = bAutoRenum;
				// Both numbering schemes are tried with CheckBand, and the one giving the smaller
				// or equal value is applied; j1 records the choice and is passed to CallDll.
				if (bRenumFlag) {
					j1 = 1;
					double j1_1 = CheckBand(j1);
					j1 = 2;
					double j1_2 = CheckBand(j1);
					if (j1_1 <= j1_2) {
						Renumber(1);
						j1 = 1;
					} else {
						Renumber(2);
						j1 = 2;
					}
					frm3.label21.BackColor = Color.Blue;
				}
				// Sets iMband, the half-bandwidth that sizes the second dimension of dTK and dCPd.
				BandWDHT(ref iMband);

				//メモリ確保
				time1 = DateTime.Now;
				time2 = time1 - StartTime;
				Etime = time2.TotalMilliseconds / 1000;
				CalcInfoTxt(6140, Etime.ToString("F2"), q);
				frm3.label32.Text = Etime.ToString("F2");
				Application.DoEvents();
				try {
					dTK = new double[iNsize + 1, iMband + 1];
					dCPd = new double[iNsize + 1, iMband + 1];
				} catch {
					goto ERROR_MEM;
				}

				///定常状態から計算開始する場合に初期温度として格納（iIterSet=0）する
				iIterSet = 0;

				///計算開始
				frm3.label73.Text = "1";

				B = false;
				// If any element's dHH value is below dSmall in magnitude, every element gets
				// dTT=1, not just the zero ones.
				for (I = 1; I <= iNE; I++) {
					dTT[I] = dHH[iMatM[I]];
					if (Math.Abs(dTT[I]) < dSmall) {
						B = true;
					}
				} //I
				if (B) {
					for (I = 1; I <= iNE; I++) dTT[I] = 1;
				}

				frm3.label23.BackColor = Color.Blue;
				frm3.label24.BackColor = Color.Blue;
				frm3.label5.BackColor = Color.Blue;
				for (j = 1; j <= iIter; j++) {
					// The progress percentage is offset by 10, so the bar stays at or below 90
					// inside the loop. For example, iIter=50 and j=25 give 50*... 0.5*100-10=40.
					// Early steps give negative values and leave the bar unchanged; 100 is set
					// after the loop.
					k = (int)((float)j / (int)(float)iIter * 100) - 10;
					if (frm3.progressBar1.Value < k) {
						time2 = DateTime.Now - StartTime;
						Etime = time2.TotalMilliseconds / 1000;
						frm3.label32.Text = Etime.ToString("F2");
						frm3.progressBar1.Value = k;
					}
					frm3.label73.Text = j.ToString();
					Application.DoEvents();
					CalcInfoTxt(6170, (j * dTime2).ToString(), q);
					CallDll(1, 1, iIter, dTime2, j, j1);

					/////内力
					for (I = 1; I <= iNsize; I++) {
						// The load vector is cleared so that LoadDyn, HeatGen and bMakeTKHDyn
						// build this step's loads from zero.
						dTF[I] = 0f;
					} //I

					///荷重条件
					LoadDyn(dTime2, iIter, j);

					///発熱条件
					HeatGen();

					///スカラー温度

					iNCase = 0;
					// With iNCase=0, bMakeTKHDyn fills dTK, dCPd and dTF for this step. A true
					// result means failure.
					bool bHDyn = bMakeTKHDyn();
					if (bHDyn) {
						if (bStopFlag) {
							// A user stop after at least iNout steps keeps the partial results and
							// goes through the normal ending. An earlier stop discards everything
							// through ERROR_CALC.
							if (j / iNout != 0) goto L_999;
							goto ERROR_CALC;
						}
						frm1.statusBarPanel4.Text = "計算を中止しました．剛性マトリックス作成中にエラーが発生しました．";
						goto ERROR_SOLV;
					}

					// The unmodified load of this step is saved before dTF is overwritten by the
					// right-hand side, because it becomes dTF0 for the next step.
					for (I = 1; I <= iNsize; I++) {
						dTFX[I] = dTF[I];
					} //I
					// Multiplies the banded symmetric matrix (dCPd/Δt − (1−θ)dTK) by the previous
					// temperatures dTU0. For the lower triangle (i<I), the entry is read from row
					// i at the mirrored offset.
					for (I = 1; I <= iNsize; I++) {
						dY = 0;
						for (i = 1; i <= iNsize; i++) {
							if (i > I) {
								// For example, I=3 and i=5 give l=3, which is skipped if it lies
								// outside the half-bandwidth.
								l = i - I + 1;
								if (l <= iMband) {
									dY = dY + (dCPd[I, l] / dTime2 - (1 - dTheta) * dTK[I, l]) * dTU0[i];
								}
							} else {
								l = I - i + 1;
								if (l <= iMband) {
									dY = dY + (dCPd[i, l] / dTime2 - (1 - dTheta) * dTK[i, l]) * dTU0[i];
								}
							}
						} //i
						// θ-method right-hand side: (1−θ)F_old + θF_new + (C/Δt − (1−θ)K)u_old. On
						// the first step dTF0 is still all zeros.
						dTF[I] = (1 - dTheta) * dTF0[I] + dTheta * dTF[I] + dY;
					} //I
					// dTF0 is updated only after the right-hand side is built, because that
					// expression still needs the previous step's load.
					for (I = 1; I <= iNsize; I++) {
						dTF0[I] = dTFX[I];
					} //I
					// The effective matrix θK + C/Δt replaces dTK in place. It has to be formed
					// after the right-hand side, which used the original dTK.
					for (I = 1; I <= iNsize; I++) {
						for (i = 1; i <= iMband; i++) {
							dTK[I, i] = dTheta * dTK[I, i] + dCPd[I, i] / dTime2;
						} //i
					} //I

					//未知数の条件的に固定を除く
					// 節点条件との競合
					if (iNNV != 0) {
						// Nodes flagged in bSNTemp get a fixed temperature. When dynamic load 3 is
						// active, the value is scaled by dCoeffDyn[3] and offset by dLoadDyn[3,6].
						for (I = 1; I <= iNP; I++) {
							if (bSNTemp[I]) {
								if (iLoadDyn[3] == 0) {
									// Fix1 takes its node and value from the fields iIN2 and dUB,
									// so both must be set before each call.
									iIN2 = I;
									dUB = dNTemp[I];
									Fix1();
								} else {
									iIN2 = I;
									dUB = dNTemp[I] * dCoeffDyn[3] + dLoadDyn[3, 6];
									Fix1();
								}
							}
						} //I
					}

					///連立方程式を解く
					if (bSolve()) {
						if (bStopFlag) {
							if (j / iNout != 0) goto L_999;
							goto ERROR_CALC;
						}
						frm1.statusBarPanel4.Text = "計算を中止しました．連立方程式を解いている際にエラーが発生しました．";
						goto ERROR_SOLV;
					}
					CalcInfoTxt(6190, p, q);

					// The solution becomes the next step's old vector. Any magnitude above 1e100
					// is treated as divergence and goes to ERROR_SOLV.
					for (I = 1; I <= iNsize; I++) {
						dTU0[I] = dTU[I];
						dValue[I] = dTU[I];
						if (Math.Abs(dTU[I]) > 1e+100) {
							goto ERROR_SOLV;
						}
					} //I

					///KT->CP
					iNCase = 1;
					// A second pass with iNCase=1 runs after the solve. Its error message refers
					// to computing gradients.
					bool bHDDyn = bMakeTKHDyn();
					if (bHDDyn) {
						if (bStopFlag) {
							if (j / iNout != 0) goto L_999;
							goto ERROR_CALC;
						}
						frm1.statusBarPanel4.Text = "計算を中止しました．勾配を計算している際にエラーが発生しました．";
						goto ERROR_SOLV;
					}

					///計算データ出力
					CallDll(1, 0, iIter, dTime2, j, j1);
					model.WaitCursor(true, 7);
					Application.DoEvents();
					if (bStopFlag) {
						if (j / iNout != 0) goto L_999;
						goto ERROR_CALC;
					}

					// Only steps where j is a multiple of iNout are stored. The time saved is
					// j·Δt, e.g. step 6 with Δt=0.01 saves 0.06.
					k = j % iNout;
					if (k == 0) {
						iIterSet++;
						dTimeDyn[iIterSet] = dTime2 * j;

						for (I = 1; I <= iNP; I++) {
							dValue1[I, iIterSet] = dValue[I];
						}
						if (bScalarTemp) {
							for (I = 1; I <= iNE; I++) {
								for (int I0 = 1; I0 <= 3; I0++) {
									for (i = 1; i <= 3; i++) {
										dEFX1[I0, i, I, iIterSet] = dEFX[I0, i, I];
										dEFY1[I0, i, I, iIterSet] = dEFY[I0, i, I];
									}
								}
							}
						}
					}
				} //j
				frm3.progressBar1.Value = 100;
				// The loop-completed path and the early stop with saved results both continue from
				// here.
				L_999: ;
				CalcInfoTxt(6280, p, q);
				//BackUP解除
				if (bRenumFlag) {
					BackUPPost();
				}
				// After the run, dValue shows the initial slot again; the time history stays in
				// dValue1 and dTimeDyn.
				for (I = 1; I <= iNP; I++) {
					dValue[I] = dValue1[I, 0];
				}
				//熱ひずみの格納
				for (I = 1; I <= iNE; I++) {
					for (int I0 = 1; I0 <= 3; I0++) {
						for (j = 1; j <= 3; j++) {
							dEFX[I0, j, I] = 0;
							dEFY[I0, j, I] = 0;
						}
					}
				}
				//ポスト処理が終了（エラー防止）
				iPostIter = 0;

				//dllの場合に配列を初期化
				if (bExtDll) {
					ExtArray(false);
					model.BackUPRestore(false);
					if (bVWout) FileSystem.FileClose(iFileNo);
				}

				frm3.label25.BackColor = Color.Blue;
				frm4.textBox9.Text = iPostIter.ToString();
				bAFlag = true;
				bCalcHDyn = true;
				bHDynFlag = false;
				iCalcNE2 = iNE;
				iCalcNP2 = iNP;
				bDirtFlag = true;
				time1 = DateTime.Now;
				time2 = time1 - StartTime;
				Etime = time2.TotalMilliseconds / 1000;
				// On a stop that kept results, CompVecT and, when enabled, CompScalarTemp are run
				// before the stop status is shown.
				if (!bStopFlag) {
					frm3.label7.ForeColor = Color.Aqua;
					frm3.label7.Text = "正常終了";
					CalcInfoTxt(6290, Etime.ToString("F2"), q);
				} else {
					CompVecT();
					if (bScalarTemp) CompScalarTemp();
					frm3.label7.ForeColor = Color.Yellow;
					frm3.label7.Text = "計算中止";
					CalcInfoTxt(6300, Etime.ToString("F2"), q);
				}
				bStopFlag = false;
				frm3.label32.Text = Etime.ToString("F2");
				strCalcDate = DateTime.Now.ToString();
				frm3.label28.BackColor = SystemColors.Control;
				//メモリ開放
				dTF = new double[0];
				dTF0 = new double[0];
				dTU = new double[0];
				dTU0 = new double[0];
				dTK = new double[0, 0];
				dCPd = new double[0, 0];
				dTT = new double[0];
				bStopFlag = false;
				DispFileOut();
				model.WaitCursor(false, 7);

				return;
				// Reached on failed matrix assembly, a failed solve or divergence; Etime is the
				// last time measured before the failure.
				ERROR_SOLV: ;
				//BackUP解除
				if (bRenumFlag) {
					BackUPPost();
				}
				//dllの場合に配列を初期化
				if (bExtDll) {
					ExtArray(false);
					model.BackUPRestore(false);
					if (bVWout) FileSystem.FileClose(iFileNo);
				}
				dTF = new double[0];
				dTF0 = new double[0];
				dTU = new double[0];
				dTU0 = new double[0];
				dTK = new double[0, 0];
				dCPd = new double[0, 0];
				dValue = new double[0];
				dEFX = new double[0, 0, 0];
				dEFY = new double[0, 0, 0];
				dTT = new double[0];
				dValue1 = new double[0, 0];
				dTimeDyn = new double[0];
				if (bScalarTemp) {
					dEFX1 = new double[0, 0, 0, 0];
					dEFY1 = new double[0, 0, 0, 0];
				}
				iCalcNE2 = 0;
				iCalcNP2 = 0;
				bAFlag = false;
				ResetFlag();
				bStopFlag = false;
				frm3.label28.BackColor = SystemColors.Control;
				frm3.label7.ForeColor = Color.Yellow;
				frm3.label7.Text = "熱過渡計算ｴﾗｰ";
				CalcInfoTxt(6310, Etime.ToString("F2"), q);
				DispFileOut();
				model.WaitCursor(false, 7);
				return;

				// Reached when the user stops before any history slot past the initial one has
				// been reached. It releases results just like the error paths.
				ERROR_CALC: ;
				//BackUP解除
				if (bRenumFlag) {
					BackUPPost();
				}
				//dllの場合に配列を初期化
				if (bExtDll) {
					ExtArray(false);
					model.BackUPRestore(false);
					if (bVWout) FileSystem.FileClose(iFileNo);
				}
				dTF = new double[0];
				dTF0 = new double[0];
				dTU = new double[0];
				dTU0 = new double[0];
				dTK = new double[0, 0];
				dCPd = new double[0, 0];
				dValue = new double[0];
				dEFX = new double[0, 0, 0];
				dEFY = new double[0, 0, 0];
				dTT = new double[0];
				dValue1 = new double[0, 0];
				dTimeDyn = new double[0];
				if (bScalarTemp) {
					dEFX1 = new double[0, 0, 0, 0];
					dEFY1 = new double[0, 0, 0, 0];
				}
				iCalcNE2 = 0;
				iCalcNP2 = 0;
				bAFlag = false;
				ResetFlag();
				bStopFlag = false;
				frm3.label28.BackColor = SystemColors.Control;
				frm3.label7.ForeColor = Color.Yellow;
				frm3.label7.Text = "計算中止";
				CalcInfoTxt(6320, Etime.ToString("F2"), q);
				DispFileOut();
				model.WaitCursor(false, 7);
				return;

				// Reached when an allocation throws. After the common cleanup it also advises the
				// user about memory size.
				ERROR_MEM: ;
				//BackUP解除
				if (bRenumFlag) {
					BackUPPost();
				}
				//dllの場合に配列を初期化
				if (bExtDll) {
					ExtArray(false);
					model.BackUPRestore(false);
					if (bVWout) FileSystem.FileClose(iFileNo);
				}
				dTF = new double[0];
				dTF0 = new double[0];
				dTU = new double[0];
				dTU0 = new double[0];
				dTK = new double[0, 0];
				dCPd = new double[0, 0];
				dValue = new double[0];
				dEFX = new double[0, 0, 0];
				dEFY = new double[0, 0, 0];
				dTT = new double[0];
				dValue1 = new double[0, 0];
				dTimeDyn = new double[0];
				if (bScalarTemp) {
					dEFX1 = new double[0, 0, 0, 0];
					dEFY1 = new double[0, 0, 0, 0];
				}
				iCalcNE2 = 0;
				iCalcNP2 = 0;
				bAFlag = false;
				ResetFlag();
				bStopFlag = false;
				frm3.label28.BackColor = SystemColors.Control;
				frm3.label7.ForeColor = Color.Yellow;
				frm3.label7.Text = "ﾒﾓﾘ不足ｴﾗｰ";
				DispFileOut();
				frm1.statusBarPanel4.Text = "メモリ不足エラーが続く場合は、物理メモリおよび仮想メモリのサイズを確認（増大）してください．";
				model.WaitCursor(false, 7);
				return;
			} catch {
				//BackUP解除
				if (bRenumFlag) {
					// Any unexpected exception anywhere in the run ends here with the same cleanup
					// as the labelled error paths.
					BackUPPost();
				}
				//dllの場合に配列を初期化
				if (bExtDll) {
					ExtArray(false);
					model.BackUPRestore(false);
					if (bVWout) FileSystem.FileClose(iFileNo);
				}
				dTF = new double[0];
				dTF0 = new double[0];
				dTU = new double[0];
				dTU0 = new double[0];
				dTK = new double[0, 0];
				dCPd = new double[0, 0];
				dValue = new double[0];
				dEFX = new double[0, 0, 0];
				dEFY = new double[0, 0, 0];
				dTT = new double[0];
				dValue1 = new double[0, 0];
				dTimeDyn = new double[0];
				if (bScalarTemp) {
					dEFX1 = new double[0, 0, 0, 0];
					dEFY1 = new double[0, 0, 0, 0];
				}
				ResetFlag();
				iCalcNE2 = 0;
				iCalcNP2 = 0;
				bAFlag = false;
				bStopFlag = false;
				frm3.label28.BackColor = SystemColors.Control;
				frm3.label7.ForeColor = Color.Yellow;
				frm3.label7.Text = "熱過渡計算ｴﾗｰ";
				DispFileOut();
				model.WaitCursor(false, 7);
			}
		}
	}
}
