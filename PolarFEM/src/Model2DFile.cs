/*
 * Loads a 2D model and its scalar results from a text file already opened under a Visual Basic
 * file number, dispatching on keyword lines (title, parameter, coordinate, connectivity,
 * transient, scalar) that each introduce a fixed number of data lines. Each section is accepted at
 * most once, tracked by its own flag. Order matters: parameter sets iNP and iNE and sizes the
 * arrays that coordinate and connectivity fill, and transient sets iIterSet, which sizes the
 * scalar table. After the loop the lists, panels, title bar and file label are refreshed. Any
 * exception is caught, results are cleared and the status bar reports the line reached; the method
 * returns true in that case.
 */
using System;

using Ws=Microsoft.VisualBasic.FileSystem;
using Wi=Microsoft.VisualBasic.Information;
using Ms=System.IO.Path;

namespace PolarFEM {
	public partial class Model : V {
		//==========================================================
		// Function bReadPlot2D : 2Dデータの読込み
		//   引數 : INT fileNo
		//   戻り値 : BOOL
		//==========================================================
		public bool bReadPlot2D(int fileNo) 
		{
			int i,j,k,l;
			int iLen;
			int iLine;
			int iPoints;
			bool bFlag;
			bool bError;
			string strLine;
			string strDum;
			string[] strAry;
			bool bTitleSet;
			bool bParameterSet;
			bool bCoordinateSet;
			bool bConnectivitySet;
			bool bTransientSet;
			bool bScalarSet;
			
			// カーソルを砂時計に変更
			WaitCursor(true, 0);
			frm1.statusBarPanel4.Text = "ファイルからデータを読み込んでいます...";
			// DoEvents lets the status bar repaint before the blocking read starts.
			System.Windows.Forms.Application.DoEvents();

			bError = false;
			iLine = 0;
			strLine = "";
			strDum = "";
			iLen = 0;
			bTitleSet = false;
			bParameterSet = false;
			bCoordinateSet = false;
			bConnectivitySet = false;
			bTransientSet = false;
			bScalarSet = false;

			// 2Dデータの読込み
			try {
				frm1.statusBarPanel4.Text = "ファイルからデータを読み込んでいます...";
				System.Windows.Forms.Application.DoEvents();
				while(Ws.EOF(fileNo) == false) {
					iLine++;
					strLine = Ws.LineInput(fileNo);
					iLen = strLine.Length;
					// Only a line whose first character is an ASCII letter is lowercased, so
					// "Title" matches "title". A keyword preceded by a space or digit keeps its
					// case and is not recognised.
					if(iLen > 0) {
						strDum = strLine.Substring(0,1);
						if(strDum=="a" || strDum=="b" || strDum=="c" || strDum=="d" || strDum=="e" ||
						   strDum=="f" || strDum=="g" || strDum=="h" || strDum=="i" || strDum=="j" ||
						   strDum=="k" || strDum=="l" || strDum=="m" || strDum=="n" || strDum=="o" ||
						   strDum=="p" || strDum=="q" || strDum=="r" || strDum=="s" || strDum=="t" ||
						   strDum=="u" || strDum=="v" || strDum=="w" || strDum=="x" || strDum=="y" ||
						   strDum=="z" || strDum=="A" || strDum=="B" || strDum=="C" || strDum=="D" ||
						   strDum=="E" || strDum=="F" || strDum=="G" || strDum=="H" || strDum=="I" ||
						   strDum=="J" || strDum=="K" || strDum=="L" || strDum=="M" || strDum=="N" ||
						   strDum=="O" || strDum=="P" || strDum=="Q" || strDum=="R" || strDum=="S" ||
						   strDum=="T" || strDum=="U" || strDum=="V" || strDum=="W" || strDum=="X" ||
						   strDum=="Y" || strDum=="Z") strLine = strLine.ToLower();
					}
					// Title記述文字列の読込み
					if(iLen>=5 && bTitleSet==false && string.Compare(strLine.Substring(0,5),"title")==0) {
						// Ws.Input reads one delimited field rather than a whole line, and iLine
						// is advanced once per field read.
						strDum = ""; iLine++; Ws.Input(fileNo, ref strDum);
						strTitle1 = strDum;
						iLine++; Ws.Input(fileNo, ref strDum);
						strTitle2 = strDum;
						bTitleSet = true;
					}
					// パラメータの読み込み
					if(iLen>=9 && bParameterSet==false && string.Compare(strLine.Substring(0,9),"parameter")==0) {
						iLine++;
						strDum = Ws.LineInput(fileNo);
						strAry = strDum.Split(',');
						// Element order is reset to first order here, so when this section
						// precedes connectivity, each element row is read with four node columns.
						iCMType = 0;
						bOrder2nd = false;
						frm2.radioButton1.Checked = true;
						int iNMAX = 100;
						int iLMAX = 100;
						int iAMAX = 100;
						int iMMAX = 100;
						int iTMAX = 100;
						int iPMAX = 1000;
						int iRMAX = 100;
						// Arrays are cleared and allocated at default sizes before the counts are
						// parsed, so the counts can then grow them.
						ClearDim();
						ClearResults();
						RedimNodes(iNMAX,iLMAX,iAMAX,iMMAX,iTMAX,iPMAX,iRMAX); // 配列を再定義
						iNP = int.Parse(strAry[0]);
						iNE = int.Parse(strAry[1]);
						if(iNP > iReNP) {
							// Rounds up to the next multiple of iNPEmax strictly above the count.
							// If iNPEmax were 100, iNP 250 gives 300 and iNP 300 gives 400.
							iPoints = (iNP / iNPEmax) * iNPEmax + iNPEmax;
							RedimNodes(iPoints,0,0,0,0,0,0);
						}
						if(iNE > iReNE) {
							iPoints = (iNE / iNPEmax) * iNPEmax + iNPEmax;
							RedimNodes(0,iPoints,0,0,0,0,0);
						}
						dVScale = 1.0;
						bParameterSet = true;	// Parameter記述Finish
					}
					// 節点座標値の読み込み
					if(iLen>=10 && bCoordinateSet==false && string.Compare(strLine.Substring(0,10),"coordinate")==0) {
						// Each row is "node, x, y". The node number from the file, not the loop
						// counter, picks the slot, so rows may come in any order. A node not
						// listed keeps its earlier value.
						for(i=1; i<=iNP; i++) {
							iLine++;
							strDum = Ws.LineInput(fileNo);
							strAry = strDum.Split(',');
							j = int.Parse(strAry[0]);
							dXX[j] = double.Parse(strAry[1]);
							dYY[j] = double.Parse(strAry[2]);
						}
						bCoordinateSet  = true; // Coordinate記述Finish
					}
					// 要素の接続関係情報の読込み
					if(iLen>=12 && bConnectivitySet==false && string.Compare(strLine.Substring(0,12),"connectivity")==0) {
						// Each row is "element, n1, n2, n3, n4", or eight nodes when bOrder2nd is
						// set. The element number from the file picks the column of iINode.
						for(i=1; i<=iNE; i++) {
							iLine++;
							strDum = Ws.LineInput(fileNo);
							strAry = strDum.Split(',');
							j = int.Parse(strAry[0]);
							if(bOrder2nd == false) {
								iINode[1,j] = int.Parse(strAry[1]);
								iINode[2,j] = int.Parse(strAry[2]);
								iINode[3,j] = int.Parse(strAry[3]);
								iINode[4,j] = int.Parse(strAry[4]);
							} else {
								iINode[1,j] = int.Parse(strAry[1]);
								iINode[2,j] = int.Parse(strAry[2]);
								iINode[3,j] = int.Parse(strAry[3]);
								iINode[4,j] = int.Parse(strAry[4]);
								iINode[5,j] = int.Parse(strAry[5]);
								iINode[6,j] = int.Parse(strAry[6]);
								iINode[7,j] = int.Parse(strAry[7]);
								iINode[8,j] = int.Parse(strAry[8]);
							}
						}
						bConnectivitySet = true;	// Connectivity記述Finish
					}
					// The steps from here to the transient test run on every line read, not once
					// per file. RedimResults and all analysis-flag resets therefore repeat for
					// each line.
					iCType = iCMType;
					RedimResults();

					// 熱解析
					bHeatCalc = false;
					frm3.checkBox1.Checked = false;

					// 圧電解析
					bPiezoCalc = false;
					frm3.checkBox2.Checked = false;
					dELimit = 1.0E+30;
					if(dELimit < dSmall) dELimit = 1.0E+30;
					frm3.textBox4.Text = dELimit.ToString("E3");
					bConstEFlag = false;
					frm3.label20.BackColor = System.Drawing.SystemColors.Control;
					dConstE = 0.0;

					// 分極解析
					dPolarLimit1 = 0.0;
					dPolarLimit2 = 0.0;
					frm3.textBox1.Text = dPolarLimit1.ToString("E3");
					frm3.textBox2.Text = dPolarLimit2.ToString("E3");
					bPolarCalc = false;
					frm3.checkBox4.Checked = false;
					bPolarSet = false;
					frm3.label33.BackColor = System.Drawing.SystemColors.Control;

					// 初期化
					strCalcDate = "";
					iCalcNE2 = iNE;
					iCalcNP2 = iNP;

					// 過渡応答解析(Transient analysis)記述の読込み
					if(iLen>=9 && bTransientSet==false && string.Compare(strLine.Substring(0,9),"transient")==0) {
						iLine++;
						strDum = Ws.LineInput(fileNo);
						strAry = strDum.Split(',');
						iIterSet = int.Parse(strAry[0]);
						i = iIterSet;
						frm3.textBox10.Text = i.ToString();
						iCIter = i;
						double dTheta = 0.5;
						frm3.textBox11.Text = dTheta.ToString("E3");
						dCTheta = dTheta;
						int iNout = 1;
						frm3.textBox16.Text = iNout.ToString();
						iCNout = iNout;
						bScalarDef = false;
						bScalarTemp = false;
						frm3.checkBox23.Checked = false;
						// The array is 1-based with slot 0 unused, so its size is iIterSet+1.
						dTimeDyn = new double[iIterSet+1];
						for(i=1; i<=iIterSet; i++) {
							iLine++;
							strDum = Ws.LineInput(fileNo);
							dTimeDyn[i] = double.Parse(strDum);
						}
						// The first step's time is shown only when at least one step was read.
						if(iIterSet > 0) {
							double dTime = dTimeDyn[1];
							frm3.textBox9.Text = dTime.ToString("E3");
							dCTime = dTime;
						}
						bCalcHDyn = true;
						bTransientSet = true;	// 過渡応答解析(Transient analysis)記述 Finish
					}
					// 出力ﾌｧｲﾙの出力値の読込み
					if(iLen>=6 && bScalarSet==false && string.Compare(strLine.Substring(0,6),"scalar")==0) {
						// Expects (iIterSet+1)*iNP rows of "step, node, value", covering steps 0
						// through iIterSet. For example, iIterSet 2 and iNP 3 means nine rows.
						// Without a preceding transient section, iIterSet keeps whatever value it
						// already had.
						dValue1 = new double[iNP+1,iIterSet+1];
						for(i=0; i<=iIterSet; i++) {
							for(j=1; j<=iNP; j++) {
								iLine++;
								strDum = Ws.LineInput(fileNo);
								strAry = strDum.Split(',');
								k = int.Parse(strAry[0]);
								l = int.Parse(strAry[1]);
								dValue1[l,k] = double.Parse(strAry[2]);
							}
						}
						// Step 0 is copied into dValue as the displayed result, matching iPostIter
						// 0.
						for(j=1; j<=iNP; j++) dValue[j] = dValue1[j,0];
						iPostIter = 0;
						frm4.textBox9.Text = "0";
						bScalarSet = true;	//ｽｶﾗｰ値記述Finish
					}
				}
				// その他の処理

				bAFlag = true;
				iConstENE = 0;
				iConstENP = 0;
				iNewList[1] = 0;
				iNewList[2] = 0;
				iNewList[3] = 0;
				// Listを表示
				if(bShowPList==true) {
					MList();
					TList();
					PList();
				}
				frm10.textBox11.Text = "2";
				frm10.textBox12.Text = "2";
				frm10.textBox13.Text = "2";
				if(bShowEList==true) {
					EList();
					NList();
				}
				if(bShowCList==true) {
					LList();
					AList();
				}
				DampList();
				strCalcInfo1 = "";
				strCalcInfo2 = "";

				bDirtFlag = false;
				// 表示
				if(iPFlag!=2) DrawReset();
				LampOff();	// Lamp表示消去
				ModeReset();	// 処理Modeを標準に戻す
				RenumReset();	// Renumber、Merge box 消去
				iMFlag = 0;		// 標準表示
				calc.DispFileOut();	// 計算書出力
				mesh.List1Fresh();	// Node数の表示
				mesh.List2Fresh();	// Element数表示

				// タイトルバーにファイル名表示
				String strName;
				int iName;
				// An iUsedFileOpen of 0 means the file came from the open dialog; any other value
				// indexes the recent-file list.
				if(iUsedFileOpen == 0) {
					strName = frm1.openFileDialog1.FileName;
					iName = frm1.openFileDialog1.FileName.Length;
				} else {
					strName = strUsedFile[iUsedFileOpen];
					iName = strUsedFile[iUsedFileOpen].Length;
				}
				string strFName = Ms.GetFileName(strName);
				strOWFile = "";
				if(iUsedFileOpen == 0) {
					strLFile = frm1.openFileDialog1.FileName;
				} else {
					strLFile = strUsedFile[iUsedFileOpen];
				}
				frm1.Text = "PolarFEM  " + strFName;

				// 最近使用したﾌｧｲﾙの処理
				if(iUsedFileOpen == 0) {
					// Only dialog-opened files are registered in the recent-file list.
					bUsedFile(frm1.openFileDialog1.FileName,true,false);
				}

				frm6.textBox9.Text = ((float)dVScale).ToString();
				frm6.textBox14.Text = iReSub.ToString();

				strName = "";
				strFName = "";
				iName = strLFile.Length;
				// For a path of 75 characters or more, the first three characters are kept and the
				// text after a backslash is scanned left to right. The first tail shorter than 75
				// characters is used, giving a label like "C:\...\tail". If no tail is short
				// enough, the last one tried is used.
				if(iName >= 3) {
					string strST = strLFile.Substring(0,3);
					if(iName >= 75) {
						for(i=0; i<=iName-2; i++) {
							if(strLFile.Substring(i,1) == "\\") {
								strFName = strLFile.Substring(i+1,iName-(i+1));
								if(strFName.Length < 75) {
									break;
								}
							}
						}
						strName = strST + "...\\" + strFName;
					} else {
						strName = strLFile;
					}
				} else {
					strName = strLFile;
				}

				frm6.label95.Text = strName;
				frm6.textBox12.Text = strTitle1;
				frm6.textBox13.Text = strTitle2;

			} catch {
				// 読込み中に Error が発生したとき
				bError = true;
				LampOff();	// Lamp 表示消去
				ModeReset();	// 処理 Mode を標準に戻す
				ClearResults();	// Data消去
				bAFlag = false;
				bViewRedraw = true;
				mdraw.RefreshDraw();
				bViewRedraw = false;
				// An iLine of 0 means the failure came before any line was read. Otherwise iLine
				// is the count of lines and fields read up to the failing read.
				if(iLine == 0) {
					frm1.statusBarPanel4.Text = "計算結果の読込みに失敗しました.";
					WriteLog();
				} else {
					frm1.statusBarPanel4.Text = "一部データの読込みに失敗しました.ﾌｧｲﾙの" + iLine.ToString() + "行目のﾃﾞｰﾀﾌｫｰﾏｯﾄが異なっています.";
					WriteLog();
				}
			}
			// カーソルを元に戻す
			WaitCursor(false, 0);
			// Returns false on success and true when an exception was caught.
			return bError;
		}
	}
}
