/*
 * Runs a coupled heat and deformation analysis as a fixed number of passes, each calling ExeHeat
 * and then ExeDeform. Between passes, each element's stresses in dSX/dSY/dTXY are turned into the
 * dE correction terms that the next pass uses. Progress, the elapsed time and the final status go
 * to frm3 controls. State is shared through static V fields, and iCStopFlag, checked after every
 * solver call, sends control to one of the exit paths. Every exit path after the allocation step
 * empties dE, resets the counters and turns off the wait cursor it turned on.
 */
namespace PolarFEM;

using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

public partial class Calc : V {
#pragma warning disable SA1300
	public void ExeCouple() {
		int i, j, k, l, m;
		double E3, E4, E5, sx, sy, txy, X1, Y1;
		double x, y, r;
        // Blend weight for updating dE: with 1.0 the (1 - on) term is zero, so each pass fully
        // replaces the old values.
        const double on = 1.0;
		model.WaitCursor(on: true, flag: 4);
        try {
            // Arrays are sized iNE + 1 so elements are indexed 1..iNE, and the loops below use
            // indices 1..3 in the first two dimensions. A failed allocation jumps to MemErr, which
            // has no external file to close because ExtArray(true) has not run yet.
            V.dE = new double[4, 4, 3, V.iNE + 1];
            V.dSX = new double[4, 4, V.iNE + 1];
            V.dSY = new double[4, 4, V.iNE + 1];
            V.dTXY = new double[4, 4, V.iNE + 1];
        }
        catch {
			goto MemErr;
        }

		TimeSpan ElapsedTime = new TimeSpan(days: 0, hours: 0, minutes: 0, seconds: 0, milliseconds: 0);
		V.bExtStart = false;
        //	計算中でないことにしておく        

		V.bCoupleFlag = true;
		V.bStopFlag = false;
		V.iCStopFlag = 0;
		V.iCalcNE1 = 0;
		V.iCalcNE2 = 0;
		V.iCalcNP1 = 0;
		V.iCalcNP2 = 0;
		frm3.label19.Text = "0";
		frm3.progressBar1.Value = 0;
        //	スムージング回数初期化
		V.iPNout = 1;
        //	線形結果値を外部ファイルに再保存
		if (V.bVWout) {
			// Each of the three exit paths below this point calls ExtArray(false), closes
			// V.iFileNo and calls BackUPRestore(false) when bVWout is set.
			ExtArray(flag: true);
		}
        //	反復回数の変数へ代入
		try {
            // The text is parsed as a double and then truncated, so "2.7" gives 2, and "0" or "-3"
            // gives 1. Text that cannot be parsed gives 5. The normalized value is written back to
            // the box.
            V.iIter = (int)double.Parse(frm3.textBox5.Text);
            if (V.iIter <= 0) {
                V.iIter = 1;
            }
            frm3.textBox5.Text = V.iIter.ToString();
        } catch {
            V.iIter = 5;
            frm3.textBox5.Text = "5";
        }
        //	******  1回目の計算  ******  
		frm3.label19.Text = "1";
		V.iInc = 1;
		frm3.checkBox4.Checked = false;
		frm3.checkBox4.BackColor = SystemColors.Control;
		CalcInfoTxt(pos: 2000, Str1: "1");
		ExeHeat();
		Application.DoEvents();
		// Code 1 goes to the error exit and code 2 to the stop exit. Any other value lets the run
		// continue.
		if (V.iCStopFlag == 1) {
			goto ReError;
		} else if (V.iCStopFlag == 2) {
			goto StpError;
		}
		frm3.checkBox5.Checked = false;
		frm3.checkBox2.Checked = true;
		CalcInfoTxt(pos: 1000, Str1: "1");
		ExeDeform();
		Application.DoEvents();
		if (V.iCStopFlag == 1) {
			goto ReError;
		} else if (V.iCStopFlag == 2) {
			goto StpError;
		}
        //	********  ２回目以降 ********  
		for (j = 1; j <= V.iIter - 1; j++) {
            //	進行状況
			k = (int)((float)(j + 1) / V.iIter * 100) - 10;
			if (frm3.progressBar1.Value < k) {
                ElapsedTime = DateTime.Now - V.StartTime;
                r = ElapsedTime.TotalMilliseconds / 1000.0;
                frm3.label32.Text = String.Format("{0:F2}", r);
                frm3.progressBar1.Value = k;
			}
			V.iInc = j + 1;
			Application.DoEvents();
            //	終了命令により
			if (V.iCStopFlag != 0) {
				goto StpError;
			}
			frm3.label19.Text = (j + 1).ToString();
			Application.DoEvents();

            //	熱応力の求め方:
            //	最初の計算:  
            //	温度ｰ熱ひずみ（均質の場合は弾性ｽﾃｯﾌﾟから計算）——>変位、応力計算
            //	ここから
            //	応力——>熱ひずみ[ε]	非弾性ｽﾃｯﾌﾟから計算
            //	スカラ±ベクトル[ε]<->極座標系
            //	極座標系[ε']±スカラ				
            //	計算温度・変位・応力・熱ひずみ——>変位、応力計算
            //	まで[ε]を計算・補正
            for (i = 1; i <= V.iNE; i++) {
                // Material coefficients a, b and c are picked by the element's iMatP index and
                // weight the rotated stress components.
                var a = V.dMatP[1, V.iMatP[i]];
                var b = V.dMatP[2, V.iMatP[i]];
                var c = V.dMatP[3, V.iMatP[i]];
                for (k = 1; k <= 3; k++) {
                    for (l = 1; l <= 3; l++) {
                        X1 = V.dPolarV[k, l, 1, i];
                        Y1 = V.dPolarV[k, l, 2, i];
                        // X1 and Y1 give a direction per element point. It is reduced to a unit
                        // vector (x, y) = (-X1/r, Y1/r). A length below dSmall gives a zero
                        // vector, so that point's dE becomes zero and no division by near-zero
                        // happens.
                        r = Math.Pow(X1 * X1 + Y1 * Y1, 0.5);
                        if (Math.Abs(r) < V.dSmall) {
                            y = 0;
                            x = 0;
                        } else {
                            x = (-X1) / r;
                            y = Y1 / r;
                        }
                        sx = V.dSX[k, l, i];
                        sy = V.dSY[k, l, i];
                        txy = V.dTXY[k, l, i];
                        // E3, E4 and E5 rotate the stress into the (x, y) frame. For example, X1 =
                        // 0 and Y1 = 2 give x = 0 and y = 1, so E3 = sx, E4 = sy and E5 = txy.
                        // Then E8 = c*txy and E9 = a*sx + b*sy.
                        E3 = y * y * sx + x * x * sy + 2 * x * y * txy;
                        E4 = y * y * sy + x * x * sx - 2 * x * y * txy;
                        E5 = (y * y - x * x) * txy - y * x * (sx - sy);
                        var E6 = c * E5;
                        var E7 = a * E3 + b * E4;
                        var E8 = y * E6 - x * E7;
                        var E9 = x * E6 + y * E7;
                        // Each component is divided by its dMatD entry for the element's iMatD
                        // index, so a zero entry there yields an infinite or NaN dE.
                        V.dE[k, l, 1, i] = (1 - on) * V.dE[k, l, 1, i] + on * E8 / V.dMatD[1, V.iMatD[i]];
                        V.dE[k, l, 2, i] = (1 - on) * V.dE[k, l, 2, i] + on * E9 / V.dMatD[2, V.iMatD[i]];
                    }
                }
            }
            //	ここまで[ε]を計算・補正
            frm3.checkBox4.Checked = false;
			CalcInfoTxt(pos: 2000, Str1: (j + 1).ToString());
			ExeHeat();
			Application.DoEvents();
			if (V.iCStopFlag == 1) {
				goto ReError;
			} else if (V.iCStopFlag == 2) {
				goto StpError;
			}
			frm3.checkBox5.Checked = false;
			frm3.checkBox2.Checked = true;
			CalcInfoTxt(pos: 1000, Str1: (j + 1).ToString());
			ExeDeform();
			Application.DoEvents();
			if (V.iCStopFlag == 1) {
				goto ReError;
			} else if (V.iCStopFlag == 2) {
				goto StpError;
			}
		}
        //	********  全収束のときの処理  ********  
		if (V.bVWout) {
            //	解を元に戻す
			ExtArray(flag: false);
            //	開いた外部ファイルを閉じる
			FileSystem.FileClose(V.iFileNo);
			model.BackUPRestore(false);
		}

        //	********  計算終了  ********  
		
		frm3.progressBar1.Value = 100;
        //	ｶｯﾌﾟﾙ計算中で無いことにしておく
		V.bCoupleFlag = false;

        frm3.label7.ForeColor = Color.Aqua;
        frm3.label7.Text = "正常終了";

		// After a normal finish only dE is released. The stress and strain arrays stay for the
		// display written by DispFileOut.
		V.dE = new double[0, 0, 0, 0];
		DispFileOut();

        V.bStopFlag = false;
		model.WaitCursor(on: false, flag: 4);
		return;
		//	************  中止プロシージャ  ************
		ReError:
		;
		if (V.bVWout) {
            //	解を元に戻す
			ExtArray(flag: false);
            //	開いた外部ファイルを閉じる
			FileSystem.FileClose(V.iFileNo);
			model.BackUPRestore(false);
		}
        //	ｶｯﾌﾟﾙ計算中で無いことにしておく
		V.bCoupleFlag = false;
        //	ﾎﾟｽﾄﾌﾟﾛｾｯｻで用いる変数を初期化
		V.dE = new double[0, 0, 0, 0];
		// The error exit clears the temperature arrays and also every stress and strain array, so
		// nothing partial is left for post-processing.
		V.dTK = new double[0, 0];
		V.dTF = new double[0];
		V.dTU = new double[0];
		V.dEX = new double[0, 0, 0];
		V.dEY = new double[0, 0, 0];
		V.dGXY = new double[0, 0, 0];
		V.dSX = new double[0, 0, 0];
		V.dSY = new double[0, 0, 0];
		V.dTXY = new double[0, 0, 0];
		V.dEtheta = new double[0, 0, 0];
		V.dStheta = new double[0, 0, 0];
		V.dEZ = new double[0, 0, 0];
		V.dSZ = new double[0, 0, 0];
		V.dValue = new double[0];
		V.dEFX = new double[0, 0, 0];
		V.dEFY = new double[0, 0, 0];
		V.iCalcNE1 = 0;
		V.iCalcNE2 = 0;
		V.iCalcNP1 = 0;
		V.iCalcNP2 = 0;
		V.bAFlag = false;
		V.iPostIter = 0;
		frm4.textBox9.Text = "0";
        //	計算中止ﾒｯｾｰｼﾞ
		frm3.label7.ForeColor = Color.Yellow;
		frm3.label7.Text = "ｶｯﾌﾟﾙ計算ｴﾗｰ";
		DispFileOut();
		V.bStopFlag = false;
		model.WaitCursor(on: false, flag: 4);
		return;
		//	**************  計算中止  **************
		StpError:
		;
		if (V.bVWout) {
            //	解を元に戻す
			ExtArray(flag: false);
            //	開いた外部ファイルを閉じる
			FileSystem.FileClose(V.iFileNo);
			model.BackUPRestore(false);
		}
        //	ｶｯﾌﾟﾙ計算中で無いことにしておく
		V.bCoupleFlag = false;
        //	ﾎﾟｽﾄﾌﾟﾛｾｯｻで用いる変数を初期化
		V.dE = new double[0, 0, 0, 0];
		// The stop exit clears only dE and the dTK, dTF and dTU arrays. The dEX through dEFY
		// arrays keep their last computed values.
		V.dTK = new double[0, 0];
		V.dTF = new double[0];
		V.dTU = new double[0];
		V.iCalcNE1 = 0;
		V.iCalcNE2 = 0;
		V.iCalcNP1 = 0;
		V.iCalcNP2 = 0;
		V.bAFlag = false;
		V.iPostIter = 0;
		frm4.textBox9.Text = "0";
        //	計算中止ﾒｯｾｰｼﾞ
		frm3.label7.ForeColor = Color.Yellow;
		frm3.label7.Text = "計算中止";
		DispFileOut();
		V.bStopFlag = false;
		model.WaitCursor(on: false, flag: 4);
		return;
		//	***************  ﾒﾓﾘ不足  ***************
		MemErr:
		;
        //	計算中でないことにしておく
		V.bCoupleFlag = false;
		// The memory exit releases the same full set as the error exit, so that memory is freed
		// before the message is shown.
		V.dE = new double[0, 0, 0, 0];
		V.dTK = new double[0, 0];
		V.dTF = new double[0];
		V.dTU = new double[0];
		V.dEX = new double[0, 0, 0];
		V.dEY = new double[0, 0, 0];
		V.dGXY = new double[0, 0, 0];
		V.dSX = new double[0, 0, 0];
		V.dSY = new double[0, 0, 0];
		V.dTXY = new double[0, 0, 0];
		V.dEtheta = new double[0, 0, 0];
		V.dStheta = new double[0, 0, 0];
		V.dEZ = new double[0, 0, 0];
		V.dSZ = new double[0, 0, 0];
		V.dValue = new double[0];
		V.dEFX = new double[0, 0, 0];
		V.dEFY = new double[0, 0, 0];
		V.iCalcNE1 = 0;
		V.iCalcNE2 = 0;
		V.iCalcNP1 = 0;
		V.iCalcNP2 = 0;
		V.bAFlag = false;
		V.iPostIter = 0;
		frm4.textBox9.Text = "0";
        //	計算中止ﾒｯｾｰｼﾞ
		frm3.label7.ForeColor = Color.Yellow;
		frm3.label7.Text = "ﾒﾓﾘ不足ｴﾗｰ";
		DispFileOut();
        // The status bar hint points the user to physical and virtual memory size when the
        // allocation fails.
        frm1.statusBarPanel4.Text ="メモリ不足エラーが続く場合は、物理メモリおよび仮想メモリのサイズを確認（増大）してください．";

        V.bStopFlag = false;
		model.WaitCursor(on: false, flag: 4);
	}
}
