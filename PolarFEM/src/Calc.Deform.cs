/*
 * Runs one full displacement solve of the node and element model held in the static V fields. It
 * checks that materials are assigned and reports the prescribed displacements and forces. It then
 * sizes the global load and displacement vectors and chooses node numbering and band width. Next
 * it assembles the banded stiffness matrix with bMakeTK, applies ties and prescribed
 * displacements, solves with bSolve, and calls bMakeTK again to get strains and stresses. Every
 * exit path, success or failure, resets the run flags, releases the work arrays, calls DispFileOut
 * and restores the cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Calc: V
	{
		//変形計算（剛性ﾏﾄﾘｯｸｽを作り連立方程式を解く）
		//====================================================================================
		public void ExeDeform()
		{
			// Seconds elapsed since V.StartTime, refreshed after each stage and shown with two
			// decimals, so the times add up across the whole run.
			double TotalSeconds;

			// Becomes true only if automatic renumbering ran; while true, the exit paths must call
			// BackUPPost.
			bool bb = false;
			// Paired with WaitCursor(false, 2) just before every return below.
			model.WaitCursor(true, 2);//マウスカーソルを砂時計に
			// Lets the cursor and label changes paint before the long blocking work; the same call
			// follows each later stage.
			Application.DoEvents();

			// In coupled mode the cursors on button2 and button6 are swapped between AppStarting
			// and WaitCursor.
			if (!(V.bCoupleFlag)) frm3.button2.Cursor = Cursors.AppStarting;
			else frm3.button2.Cursor = Cursors.WaitCursor;
                        frm3.button4.Cursor = Cursors.WaitCursor;
			if (!(V.bCoupleFlag)) frm3.button6.Cursor = Cursors.WaitCursor;
			else frm3.button6.Cursor = Cursors.AppStarting;
                        frm3.button14.Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			bool aaa = false;
			int i, j, k;
			double MaxV, MinV, dwk;
			string DummyS = "";

			//'HP用Timer-Start
			DateTime WK_TIME = V.StartTime;
			TimeSpan CK_TIME = new TimeSpan(0, 0, 0, 0, 0);

			// The run flags are cleared first, then bDeformFlag stays true for the whole run;
			// every exit path sets it false again.
			ResetFlag();//bDeformFlag等リセット
			V.bDeformFlag = true;//変形計算中(=true);

			//ｺﾝﾊﾟｲﾙ計算中 
			V.iCType = V.iCMType;//計算方法ｺﾝﾊﾟｲﾙ計算
			// Kept at zero until success, where they record iNE and iNP of the model that was
			// solved.
			V.iCalcNE1 = 0;
			V.iCalcNP1 = 0;

			//外部DDLを使用する場合
			if ((V.bExtDll) & !(V.bCoupleFlag))
			{
				// Extra arrays for the external DLL are created only outside coupled mode; the
				// exit blocks call ExtArray(false) whenever V.bExtDll is set.
				ExtArray(true);//create for V.?? arrays
			}

			// label27 turns red for the run; the stage labels are reset here and turn blue as each
			// stage finishes.
			frm3.label27.BackColor = Color.Red;//Solving
			frm3.label28.BackColor = SystemColors.Control;//Renum
			frm3.label35.BackColor = SystemColors.Control;//RenumW
			frm3.label21.BackColor = SystemColors.Control;//BandWD
			frm3.label23.BackColor = SystemColors.Control;//MakeTK
			frm3.label24.BackColor = SystemColors.Control;//SolveQ
			frm3.label5.BackColor = SystemColors.Control;//Solver
			if (!(V.bCoupleFlag)) frm3.progressBar1.Value = 0;//Progress Bar
			frm3.label25.BackColor = SystemColors.Control;//Stress
			frm3.label7.ForeColor = Color.Aqua;
			frm3.label7.Text = "計算中...";
			Application.DoEvents();


			// Cleared here and tested between stages; when set, control jumps to PM_CStop.
			V.bStopFlag = false;

			CalcInfoTxt(1010, "----------------------------------------", DummyS);
			CalcInfoTxt(1020, DummyS, DummyS);

			// Starting from plus or minus V.dBig lets the first node replace both bounds; with iNP
			// of 0 they keep these values.
			V.dXXmax = -V.dBig;
			V.dXXmin = V.dBig;
			V.dYYmax = -V.dBig;
			V.dYYmin = V.dBig;
			//'-------------------------最大値最小値を求める
			for (i = 1; i <= V.iNP; i++)
			{
				// Node arrays are 1-based, so index 0 is never read.
				if (V.dXX[i] > V.dXXmax) V.dXXmax = V.dXX[i];
				if (V.dYY[i] > V.dYYmax) V.dYYmax = V.dYY[i];
				if (V.dXX[i] < V.dXXmin) V.dXXmin = V.dXX[i];
				if (V.dYY[i] < V.dYYmin) V.dYYmin = V.dYY[i];
			}

			//'定数配列設定
			CalcInfoTxt(1030, DummyS, DummyS);
			try
			{
			// Ten 4x4 blocks per element, sized iNE+1 for 1-based element numbers; any failed
			// allocation jumps to PM_OverMem_ERR.
			V.dEX = new double[4, 4, V.iNE+1];
			V.dEY = new double[4, 4, V.iNE+1];
			V.dGXY = new double[4, 4, V.iNE+1];
			V.dSX = new double[4, 4, V.iNE+1];
			V.dSY = new double[4, 4, V.iNE+1];
			V.dTXY = new double[4, 4, V.iNE+1];
			V.dEtheta = new double[4, 4, V.iNE+1];
			V.dStheta = new double[4, 4, V.iNE+1];
			V.dEZ = new double[4, 4, V.iNE+1];
			V.dSZ = new double[4, 4, V.iNE+1];
			}
			catch
			{
				goto PM_OverMem_ERR; // 'ﾒﾓﾘ不足 
			}

			//-------------------------メカニカル物性値が入っていれば合格
			i = 0;
			// Counts the material numbers 1..iReNM used by at least one element; e.g. iReNM 3 with
			// elements using only 1 and 3 gives 2.
			for (j = 1; j <= V.iReNM; j++)
			{
					aaa = false;
					for (k = 1; k <= V.iNE; k++)
					{
						if (V.iMatM[k] == j) aaa = true;
					}
					if (aaa) i = i + 1;
			}
			CalcInfoTxt(1040, i.ToString(), DummyS);

			i = 0;
			// Counts the elements that have a nonzero mechanical material.
			for (j = 1; j <= V.iNE; j++)
			{
				if (V.iMatM[j] != 0) i = i + 1;
			}
			CalcInfoTxt(1050, i.ToString(), DummyS);

			// Aborts only when some element has no material and no external DLL is in use; with
			// bExtDll the check is skipped.
			if (!(i == V.iNE) & !(V.bExtDll))
			{
				//'--------------------------
				frm1.statusBarPanel4.Text = "計算を中止しました．メカニカル物性値を設定してない要素があります．";
				goto PM_ProErr;
			}

			//-------------------------強制変位量の確認

			CalcInfoTxt(1060, DummyS, DummyS);
			MaxV = -V.dBig;
			MinV = V.dBig;
			for (i = 1; i <= V.iNP; i++)
			{
					// For each node with either flag nonzero, the magnitude is sqrt(dIBX² +
					// dIBY²), e.g. 3 and 4 give 5; if no node qualifies, -dBig and dBig are
					// reported.
					if (!(V.iIB[2, i] == 0) | !(V.iIB[3, i] == 0))
					{
						dwk = Math.Pow(Math.Pow(V.dIBX[i], 2) + Math.Pow(V.dIBY[i], 2), 0.5);
						if (dwk > MaxV) MaxV = dwk;
						if (dwk < MinV) MinV = dwk;
					}

			}
			CalcInfoTxt(1070, MaxV.ToString(), MinV.ToString());

			CalcInfoTxt(1080, DummyS, DummyS);
			MaxV = -V.dBig;
			MinV = V.dBig;
			for (i = 1; i <= V.iNP; i++)
			{
					// Same magnitude report for nodes whose bSFXY marks an applied force.
					if (V.bSFXY[i])
					{
						dwk = Math.Pow(Math.Pow(V.dFX[i], 2) + Math.Pow(V.dFY[i], 2), 0.5);
						if (dwk > MaxV) MaxV = dwk;
						if (dwk < MinV) MinV = dwk;
					}

			}
			CalcInfoTxt(1090, MaxV.ToString(), MinV.ToString());

			// Repeats the material count for piezoelectric materials when bPiezoCalc is set.
			if (V.bPiezoCalc)
			{
				//-------------------------圧電物性値が入っていれば合格
				i = 0;
				for (j = 1; j <= V.iReNM; j++)
				{
						aaa = false;
						for (k = 1; k <= V.iNE; k++)
						{
							if (V.iMatP[k] == j) aaa = true;
						}
						if (aaa) i = i + 1;
				}
				CalcInfoTxt(3110, i.ToString(), DummyS);

				i = 0;
				for (j = 1; j <= V.iNE; j++)
				{
					if (V.iMatP[j] != 0) i = i + 1;
				}
				CalcInfoTxt(3120, i.ToString(), DummyS);

				// The constant-field mismatch is tested only when the iCalcNE2/iCalcNP2 counts
				// differ from the current model and bConstEFlag is set; with bExtDll it is only
				// logged and the run goes on.
				if (!(V.iCalcNE2 == V.iNE) | !(V.iCalcNP2 == V.iNP))
				{
					if (V.bConstEFlag)
					{
						if (!(V.iConstENE == V.iNE) | !(V.iConstENP == V.iNP))
						{
							//'--------------------------
							frm1.statusBarPanel4.Text = "計算を中止しました．一定電界の設定に誤りがあります．";
							CalcInfoTxt(3130, DummyS, DummyS);
							if (!V.bExtDll) goto PM_OUT;
						}
					}
				}
			}

			//-----------------------平面応力，平面ひずみ，または軸対象によるpdeelの初期配列作成
			V.iNsize = 2 * V.iNP;


			try
			{
			// Two degrees of freedom per node, x at 2i-1 and y at 2i, then iNTie extra entries,
			// plus 1 for 1-based use; e.g. iNP 10 and iNTie 2 give length 23.
			V.dTF = new double[V.iNsize + V.iNTie + 1];
			V.dTU = new double[V.iNsize + V.iNTie + 1];
			}
			catch
			{
				goto PM_OverMem_ERR; // 'ﾒﾓﾘ不足 
			}

			if (V.bCoupleFlag)
			{
				// Coupled mode passes V.iIter and V.iInc, otherwise 1 and 1; the second argument
				// is 1 here and 0 in the call after the stresses.
				CallDll(0, 1, V.iIter, 1.0, V.iInc, 0);
			}
			else
			{
				CallDll(0, 1, 1, 1.0, 1, 0);
			}
			if (V.bStopFlag) goto PM_CStop;

			//-や-------------バンド幅チェック（あらかじめRenumberしておくと，変形は速くなる．上手くいく保証はない！）
			//－上手くいかないことが多い見たい．逆に重くなることも多い…

			bb = V.bAutoRenum;//一時的に配列内容を保存（下で元に戻ってくる）
			// Both numbering options are scored with CheckBand, and the one with the smaller band
			// is applied, option 1 on a tie. Otherwise BandWD runs; V.iMband must hold the band
			// width before dTK is sized.
			if (bb)
			{
				int IB01 = 1;
				int a1 = CheckBand(IB01);
				IB01 = 2;
				int a2 = CheckBand(IB01);
				if (a1 <= a2)
				{
					Renumber(1);
					V.iMband = a1;
				}
				else
				{
					Renumber(2);
					V.iMband = a2;
				}
				frm3.label21.BackColor = Color.Blue;
			}
			else
			{
				BandWD();
			}

			//HP用Timer------
			WK_TIME = DateTime.Now;
			CK_TIME = WK_TIME - V.StartTime;
			TotalSeconds = (double)CK_TIME.TotalMilliseconds / 1000.0;
			CalcInfoTxt(1110, String.Format("{0:F2}", TotalSeconds), DummyS);
			if (!V.bCoupleFlag) frm3.label32.Text = String.Format("{0:F2}", TotalSeconds);
			Application.DoEvents();

			CalcInfoTxt(1120, DummyS, DummyS);

			//--------------------------------

			for (i = 1; i <= V.iNP; i++)
			{
				// Only nodes with bSFXY load the vector; the other entries keep the 0 they got at
				// allocation.
				if (V.bSFXY[i])
				{
					V.dTF[2 * i - 1] = V.dFX[i];
					V.dTF[2 * i] = V.dFY[i];
				}
			}

			//     HP用Timer
			WK_TIME = DateTime.Now;
			CK_TIME = WK_TIME - V.StartTime;
			TotalSeconds = (double)CK_TIME.TotalMilliseconds / 1000.0;
			CalcInfoTxt(1130, String.Format("{0:F2}", TotalSeconds), DummyS);
			if (!V.bCoupleFlag) frm3.label32.Text = String.Format("{0:F2}", TotalSeconds);
			frm3.label23.BackColor = Color.Blue;
			Application.DoEvents();

			if (V.bStopFlag) goto PM_CStop;

			//HP用Timer
			WK_TIME = DateTime.Now;
			CK_TIME = WK_TIME - V.StartTime;
			TotalSeconds = (double)CK_TIME.TotalMilliseconds / 1000.0;
			CalcInfoTxt(1140, String.Format("{0:F2}", TotalSeconds), DummyS);
			if (!V.bCoupleFlag) frm3.label32.Text = String.Format("{0:F2}", TotalSeconds);
			Application.DoEvents();

			//'-------------自由度拘束偶力対応--------------------
			try
			{       //-------------一旦ここで正しく作っておかねばならない．
				// Banded storage with one row per degree of freedom including ties and iMband+1
				// columns; it must exist before bMakeTK fills it.
				V.dTK = new double[V.iNsize + V.iNTie + 1, V.iMband + 1]; 
			}
			catch
			{
				goto PM_OverMem_ERR; // 'ﾒﾓﾘ不足 
			}

			// With iNCase 0, bMakeTK assembles the stiffness; a true result is handled as an
			// error.
			V.iNCase = 0;
			if (bMakeTK())
			{
				// A stop request takes priority. Otherwise control falls past the else branch into
				// the shared failure block after the solve.
				if (V.bStopFlag) goto PM_CStop;
				//'--------------------------
				frm1.statusBarPanel4.Text = "計算を中止しました．剛性マトリックス作成中にエラーが発生しました．";
			}
			else
			{
				//    HP用Timer
				if (V.bStopFlag) goto PM_CStop;
				{
					CalcInfoTxt(1150, DummyS, DummyS);
					WK_TIME = DateTime.Now;
					CK_TIME = WK_TIME - V.StartTime;
					TotalSeconds = (double)CK_TIME.TotalMilliseconds / 1000.0;
					CalcInfoTxt(1160, String.Format("{0:F2}", TotalSeconds), DummyS);
					if (!V.bCoupleFlag) frm3.label32.Text = String.Format("{0:F2}", TotalSeconds);
					frm3.label24.BackColor = Color.Blue;
					Application.DoEvents();
				}

				//'--------------自由度拘束偶力対応（Tie及び変位の境界条件）

				if (V.iNTie != 0)
				{

					// Tie type 1 links the x degrees of freedom (2n-1), type 2 the y ones (2n),
					// and any other type is skipped. E.g. nodes 4 and 7 with type 2 give iTN1 8
					// and iTN2 14, which Tie1 reads from V.
					for (i = 1; i <= V.iNTie; i++)
					{
						if (V.iTieNode[3, i] == 1)
						{
							V.iTN1 = 2 * V.iTieNode[1, i] - 1;
							V.iTN2 = 2 * V.iTieNode[2, i] - 1;
							Tie1(i);
						}
						else if (V.iTieNode[3, i] == 2)
						{
							V.iTN1 = 2 * V.iTieNode[1, i];
							V.iTN2 = 2 * V.iTieNode[2, i];
							Tie1(i);
						}
					}
				}


				for (i = 1; i <= V.iNP; i++)
				{
					// Only a flag value of 1 is applied here, through iIN2 (the degree of freedom)
					// and dUB (its value). The report above counted any nonzero flag.
					if (V.iIB[2, i] == 1)
					{
						//'-------------X方向強制変位量

						V.iIN2 = 2 * i - 1;
						V.dUB = V.dIBX[i];
						Fix1();
					}
					if (V.iIB[3, i] == 1)
					{
						//'-------------Y方向強制変位量
						V.iIN2 = 2 * i;
						V.dUB = V.dIBY[i];
						Fix1();
					}
				}

				//'-や--------------自由度拘束偶力対応（境界条件及び変位）

				frm3.label5.BackColor = Color.Blue;
				Application.DoEvents();

				if (V.bStopFlag) goto PM_CStop;

				//HP用Timer
				WK_TIME = DateTime.Now;
				CK_TIME = WK_TIME - V.StartTime;
				TotalSeconds = (double)CK_TIME.TotalMilliseconds / 1000.0;
				CalcInfoTxt(1170, String.Format("{0:F2}", TotalSeconds), DummyS);
				if (!V.bCoupleFlag) frm3.label32.Text = String.Format("{0:F2}", TotalSeconds);
				Application.DoEvents();

				// A true result means the solver failed and goes to Error_J; on success dTU holds
				// the displacements.
				if (bSolve())
				{
					if (V.bStopFlag) goto PM_CStop;
					//'--------------------------
					frm1.statusBarPanel4.Text = "計算を中止しました．連立方程式を解いている際にエラーが発生しました．";
					goto Error_J;
				}
				else
				{
					if (!V.bCoupleFlag) frm3.progressBar1.Value = 100;
					if (V.bStopFlag) goto PM_CStop;
					//    HP用Timer

					WK_TIME = DateTime.Now;
					CK_TIME = WK_TIME - V.StartTime;
					TotalSeconds = (double)CK_TIME.TotalMilliseconds / 1000.0;
					CalcInfoTxt(1180, String.Format("{0:F2}", TotalSeconds), DummyS);
					if (!V.bCoupleFlag) frm3.label32.Text = String.Format("{0:F2}", TotalSeconds);
					Application.DoEvents();

					//'-----------------変位ベクトルを節点番号順に格納する．
					//ここが，偶力を点対応としたため問題である．
					for (i = 1; i <= V.iNP; i++)
					{
						// Unpacks the interleaved solution vector into per-node x and y
						// displacements.
						V.dUU[i] = V.dTU[2 * i - 1];
						V.dVV[i] = V.dTU[2 * i];
					}

					//----------応力と歪み計算のあと，解析結果ポス氏を起動when desired
					V.iNCase = 1;
					// Second pass with iNCase 1 computes strains and stresses from the
					// displacements just stored.
					if (bMakeTK())
					{
						if (V.bStopFlag) goto PM_CStop;
						//'--------------------------
						frm1.statusBarPanel4.Text = "計算を中止しました．ひずみと応力を求めている際にエラーが発生しました．";
					}
					else
					{
						// The renumbering is undone right after success, and bb is cleared so it
						// cannot be undone twice.
						if (bb == true)
						{
							BackUPPost();
							bb = false;
						}
						//    HP用Timer
						WK_TIME = DateTime.Now;
						CK_TIME = WK_TIME - V.StartTime;
						TotalSeconds = (double)CK_TIME.TotalMilliseconds / 1000.0;
						CalcInfoTxt(1190, String.Format("{0:F2}", TotalSeconds), DummyS);
						if (!V.bCoupleFlag) frm3.label32.Text = String.Format("{0:F2}", TotalSeconds);
						Application.DoEvents();

						// Outside coupled mode the DLL work also releases the extra arrays, calls
						// BackUPRestore and closes file iFileNo when bVWout is set.
						if (V.bExtDll)
						{
							if (V.bCoupleFlag)
							{
								CallDll(0, 0, V.iIter, 1.0, V.iInc, 0);
							}
							else
							{
								CallDll(0, 0, 1, 1.0, 1, 0);
								ExtArray(false);//clear arrays added for V.
								model.BackUPRestore(false);
								if (V.bVWout) FileSystem.FileClose(V.iFileNo);
							}
						}

						// Success state: results are marked available, the cached plot is dropped
						// and the large work arrays are replaced by empty ones to free memory.
						V.bAFlag = true;
						frm1.plotbmp = null;
						V.dTK = new double[0, 0];
						V.dTF = new double[0];
						V.dTU = new double[0];
						V.iCalcNE1 = V.iNE;
						V.iCalcNP1 = V.iNP;
						V.bDirtFlag = true;
						V.iPostIter = 0;
						frm4.textBox9.Text = "0";

						//    HP用Timer
						WK_TIME = DateTime.Now;
						CK_TIME = WK_TIME - V.StartTime;
						TotalSeconds = (double)CK_TIME.TotalMilliseconds / 1000.0;
						CalcInfoTxt(1210, String.Format("{0:F2}", TotalSeconds), DummyS);
						if (!V.bCoupleFlag) frm3.label32.Text = String.Format("{0:F2}", TotalSeconds);
						Application.DoEvents();

						V.strCalcDate = System.DateTime.Now.ToString();
						V.bDeformFlag = false;
						frm3.label25.BackColor = Color.Blue;
						frm3.label27.BackColor = SystemColors.Control;

						frm3.label7.ForeColor = Color.Aqua;
						if (!V.bCoupleFlag) frm3.label7.Text = "正常終了";
                                                DispFileOut();
                                                model.WaitCursor(false, 2);
						return;
					}
				}
			}
			//'ここは剛性マトリックスの作成，またはひずみと応力の計算でエラーとなったら来る
			CalcInfoTxt(1220, DummyS, DummyS);
			// Shared failure block for a bMakeTK error in either pass; iCStopFlag 1 marks an
			// error, as opposed to 2 for a user stop.
			if (bb) BackUPPost();
			if (V.bExtDll)
			{
				ExtArray(false);
				model.BackUPRestore(false);
				if (V.bVWout) FileSystem.FileClose(V.iFileNo);
			}

			V.dTK = new double[0, 0];
			V.dTF = new double[0];
			V.dTU = new double[0];
			V.iCalcNE1 = 0;
			V.iCalcNP1 = 0;
			V.bDeformFlag = false;
			V.bAFlag = false;
			V.iPostIter = 0;
			frm4.textBox9.Text = "0";
			frm3.label27.BackColor = SystemColors.Control;
			frm3.label7.ForeColor = Color.Yellow;
			frm3.label7.Text = "剛性ﾏﾄﾘｯｸｽ作成ｴﾗｰ";
			V.iCStopFlag = 1;
                        DispFileOut();
                        V.bStopFlag = false;
                        model.WaitCursor(false, 2);
                        return;
        // Reached only from a bSolve failure; same cleanup with a solver error message.
        Error_J:
			//'ここは連立方程式を解いている際にエラーとなったら来る
			CalcInfoTxt(1230, DummyS, DummyS);

			if (bb) BackUPPost();
			if (V.bExtDll)
			{
				ExtArray(false);//clear arrays added for V.
				model.BackUPRestore(false);
				if (V.bVWout) FileSystem.FileClose(V.iFileNo);
			}

			V.dTK = new double[0, 0];
			V.dTF = new double[0];
			V.dTU = new double[0];

			V.iCalcNE1 = 0;
			V.iCalcNP1 = 0;
			V.bDeformFlag = false;
			V.bAFlag = false;
			V.iPostIter = 0;
			frm4.textBox9.Text = "0";
			frm3.label27.BackColor = SystemColors.Control;
			frm3.label7.ForeColor = Color.Yellow;
			frm3.label7.Text = "ｿﾙﾊﾞｰｴﾗｰ";
			V.iCStopFlag = 1;
                        DispFileOut();
                        V.bStopFlag = false;
                        model.WaitCursor(false, 2);
			return  ;
    // User stop from any stage check; iCStopFlag is set to 2.
    PM_CStop:
			CalcInfoTxt(1240, DummyS, DummyS);

			V.bStopFlag = false;
			if (bb) BackUPPost();
			if (V.bExtDll)
			{
				ExtArray(false);
				model.BackUPRestore(false);
				if (V.bVWout) FileSystem.FileClose(V.iFileNo);
			}

			V.dTK = new double[0, 0];
			V.dTF = new double[0];
			V.dTU = new double[0];
			V.iCalcNE1 = 0;
			V.iCalcNP1 = 0;
			V.bDeformFlag = false;
			V.bAFlag = false;
			V.iPostIter = 0;
			frm4.textBox9.Text = "0";
			frm3.label27.BackColor = SystemColors.Control;
			frm3.label7.ForeColor = Color.Yellow;
			frm3.label7.Text = "計算中止";
			V.iCStopFlag = 2;
                        DispFileOut();
                        V.bStopFlag = false;
                        model.WaitCursor(false, 2);
			return;
    // Reached only from the constant electric field check in piezoelectric runs.
    PM_OUT:
			CalcInfoTxt(1250, DummyS, DummyS);

			if (bb) BackUPPost();
			if (V.bExtDll)
			{
				ExtArray(false);
				model.BackUPRestore(false);
				if (V.bVWout) FileSystem.FileClose(V.iFileNo);
			}

			V.dTK = new double[0, 0];
			V.dTF = new double[0];
			V.dTU = new double[0];
			V.iCalcNE1 = 0;
			V.iCalcNP1 = 0;
			V.bDeformFlag = false;
			V.bAFlag = false;
			V.iPostIter = 0;
			frm4.textBox9.Text = "0";
			frm3.label27.BackColor = SystemColors.Control;
			frm3.label7.ForeColor = Color.Yellow;
			frm3.label7.Text = "分極ｴﾗｰ";
			V.iCStopFlag = 1;
                        DispFileOut();
                        V.bStopFlag = false;
                        model.WaitCursor(false, 2);
			return;
    // Jumped to before dTF, dTU, dTK and bb are set, so this block neither calls BackUPPost nor
    // replaces the work arrays.
    PM_ProErr:
			CalcInfoTxt(1260, DummyS, DummyS);

			if (V.bExtDll)
			{
				ExtArray(false);
				model.BackUPRestore(false);
				if (V.bVWout) FileSystem.FileClose(V.iFileNo);
			}

			V.iCalcNE1 = 0;
			V.iCalcNP1 = 0;
			V.bDeformFlag = false;
			V.bAFlag = false;
			V.iPostIter = 0;
			frm4.textBox9.Text = "0";
			frm3.label27.BackColor = SystemColors.Control;
			frm3.label7.ForeColor = Color.Yellow;
			frm3.label7.Text = "ﾒｶﾆｶﾙ物性値ｴﾗｰ";
			V.iCStopFlag = 1;
                        DispFileOut();
                        V.bStopFlag = false;
                        model.WaitCursor(false, 2);
			return;
    // Reached from any of the three allocation sites: the per-element arrays, the global vectors
    // or dTK.
    PM_OverMem_ERR:
			//'''''''メモリ不足エラーが続く場合は、物理メモリおよび仮想メモリのサイズを確認（増大）
			if (bb) BackUPPost();
			if (V.bExtDll)
			{
				ExtArray(false);
				model.BackUPRestore(false);
				if (V.bVWout) FileSystem.FileClose(V.iFileNo);
			}

			V.dTK = new double[0, 0];
			V.dTF = new double[0];
			V.dTU = new double[0];
			V.iCalcNE1 = 0;
			V.iCalcNP1 = 0;
			V.bDeformFlag = false;
			V.bAFlag = false;
			V.iPostIter = 0;
			frm4.textBox9.Text = "0";
			frm3.label27.BackColor = SystemColors.Control;
			frm3.label7.ForeColor = Color.Yellow;
			frm3.label7.Text = "ﾒﾓﾘ不足ｴﾗｰ";
			V.iCStopFlag = 1;
                        DispFileOut();
			frm1.statusBarPanel4.Text = "メモリ不足エラーが続く場合は、物理メモリおよび仮想メモリのサイズを確認（増大）してください．";
			V.bStopFlag = false;
			model.WaitCursor(false, 2);
			return;
		}
	}

}
