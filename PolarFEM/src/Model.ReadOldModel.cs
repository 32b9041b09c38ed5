/*
 * Loads a finite element model from an older text format, reading line by line with Visual Basic
 * LineInput on a file number that is already open. It first clears calculation flags, results and
 * form controls. It then fills the model arrays: nodes, elements, materials, boundary conditions,
 * loads, thermal and piezoelectric data, and excluded regions. The branch taken depends on the
 * version number passed in: 202–203 and 301–306 use the older layout, and 311–347 use the newer
 * sectioned layout. Afterwards it refreshes the lists, records the loaded path for saving and
 * history, and updates the window and dialog fields. It returns true on failure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Model : V
	{
		// 旧形式のファイルを読み込む処理
		public bool bReadOldModel(int fileNo, int version)
		{
			// The wait cursor is turned off only after the try/catch, so it is restored on both
			// success and failure. DoEvents lets the status bar text repaint before the long
			// synchronous read starts.
			WaitCursor(true);
			frm1.statusBarPanel4.Text = "ファイルからデータを読み込んでいます...";
			System.Windows.Forms.Application.DoEvents();
			// i1 counts lines for the error message in the catch block. It stays 0 only while the
			// reset steps before the first increment run, which selects the message without a line
			// number.
			int i1 = 0;
			bool bFault = false;
			bool bFault2 = false;
			try {
				// 各計算・表示モードをリセットする
				bHeatCalc = false;
				// Each analysis checkbox is unchecked, and its highlight colour is set back to the
				// default control colour only when it differs. This stops flags from the
				// previously loaded model from carrying over.
				frm3.checkBox1.Checked = false;
				if(frm3.checkBox1.BackColor != System.Drawing.SystemColors.Control) {
					frm3.checkBox1.BackColor = System.Drawing.SystemColors.Control;
				}
				bPiezoCalc = false;
				frm3.checkBox2.Checked = false;
				if(frm3.checkBox2.BackColor != System.Drawing.SystemColors.Control) {
					frm3.checkBox2.BackColor = System.Drawing.SystemColors.Control;
				}
				bPolarCalc = false;
				frm3.checkBox4.Checked = false;
				if(frm3.checkBox4.BackColor != System.Drawing.SystemColors.Control) {
					frm3.checkBox4.BackColor = System.Drawing.SystemColors.Control;
				}
				frm3.checkBox5.Checked = false;
				if(frm3.checkBox5.BackColor != System.Drawing.SystemColors.Control) {
					frm3.checkBox5.BackColor = System.Drawing.SystemColors.Control;
				}
				frm3.checkBox10.Checked = false;
				if(frm3.checkBox10.BackColor != System.Drawing.SystemColors.Control) {
					frm3.checkBox10.BackColor = System.Drawing.SystemColors.Control;
				}
				frm3.checkBox7.Checked = false;
				if(frm3.checkBox7.BackColor != System.Drawing.SystemColors.Control) {
					frm3.checkBox7.BackColor = System.Drawing.SystemColors.Control;
				}
				frm3.checkBox23.Checked = false;
				if(frm3.checkBox23.BackColor != System.Drawing.SystemColors.Control) {
					frm3.checkBox23.BackColor = System.Drawing.SystemColors.Control;
				}
				// Clears the calculator flags, the stored element and node counts from the last
				// calculation, and the analysis type. Results of the previous model therefore
				// cannot be shown against the new geometry.
				calc.ResetFlag();
				iCalcNE1 = 0;
				iCalcNP1 = 0;
				iCalcNE2 = 0;
				iCalcNP2 = 0;
				iCType = 0;
				iCMType = 0;
				frm3.radioButton1.Checked = true;
				strTitle1 = "";
				strTitle2 = "";
				bPolarSet = false;
				frm3.label33.BackColor = System.Drawing.SystemColors.Control;
				bConstEFlag = false;
				frm3.label20.BackColor = System.Drawing.SystemColors.Control;
				bHexpFlag = false;
				bAFlag = false;
				bTAFlag = false;
				// 節点リストの確定処理
				frm3.button12.PerformClick();
				// 変位・応力・振動数・周波数応答の最大、最小値表示をクリア
				frm3.label41.Text = "";
				frm3.label42.Text = "";
				frm3.label43.Text = "";
				frm3.label44.Text = "";
				frm3.label45.Text = "";
				frm3.label46.Text = "";
				frm3.label47.Text = "";
				frm3.label48.Text = "";
				frm3.label49.Text = "";
				frm3.label50.Text = "";
				frm3.label51.Text = "";
				frm3.label52.Text = "";
				frm3.label53.Text = "";
				frm3.label54.Text = "";
				frm3.label55.Text = "";
				frm3.label73.Text = "0";
				// 入出力パラメータ
				iIterSet = 0;
				iPostIter = 0;
				frm4.textBox9.Text = "0";
				// 固有振動の固有値と固有モード
				bCalcEigen = false;
				// 動的応答解析
				bCalcDyn = false;
				// 周波数応答解析
				bScalarDef = false;
				// 周波数応答解析(温度)
				bScalarTemp = false;
				frm2.textBox49.Text = "1";
				// If a dynamic-response or eigenmode display is open, its animation is stopped
				// through BreakFlag before the arrays it draws from are reallocated below.
				if(bShowDyn) {
					bAnime = false;
					frm14.BreakFlag = true;
					frm4.textBox9.Text = "0";
				}
				if(bShowEigen) {
					bAnime = false;
					frm12.BreakFlag = true;
					frm4.textBox9.Text = "0";
				}
				// ここより読込み処理ここから
				frm1.statusBarPanel4.Text = "ファイルからデータを読み込んでいます...";
				System.Windows.Forms.Application.DoEvents();
				// This increment happens before any read, so i1 is always one more than the number
				// of lines this method has consumed. It matches the file's line number when one
				// line was read before the call.
				i1++;
				// タイトル行
				string sBuf;
				int I;
				int N;
				int J;
				int P;
				int S;
				string sBuf_array;
				int NP;
				int NMatM;
				int NE;
				int NB;
				int NF;
				int TL;
				// Every version first reads a line of six comma-separated counts and reallocates
				// the arrays. For versions other than 202–203 and 301–306, the file starts with
				// two title lines and a skipped time line before that count line.
				if((version == 202) || (version == 203) || // ver2.02
					(version == 301) || (version == 302) || // ver3.01 - ver3.06
					(version == 303) || (version == 304) || (version == 305) || (version == 306)) {
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					sBuf_array = sBuf;
					char[] cDelim = new char[] {
						','
					};
					string[] split_array = sBuf_array.Split(cDelim);
					string[] str_array = split_array;
					NP = int.Parse(str_array[0]);
					NMatM = int.Parse(str_array[1]);
					NE = int.Parse(str_array[2]);
					NB = int.Parse(str_array[3]);
					NF = int.Parse(str_array[4]);
					TL = int.Parse(str_array[5]);
					// RedimNodes receives the file's first five counts together with the current
					// iReSub and iReTie values. ClearDim and ClearResults run first, so the
					// reallocation starts from an empty model.
					I = iReTie;
					TL = iReSub;
					ClearDim();
					ClearResults();
					RedimNodes(NP, NMatM, NE, NB, NF, TL, I);
				} else {
					i1++;
					// The two title lines are kept in strTitle1 and strTitle2 and shown in frm6 at
					// the end. Older files have no title lines, so the titles stay empty from the
					// reset above.
					strTitle1 = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					i1++;
					strTitle2 = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					i1++;
					// 時間
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					i1++;
					// パラメータ
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					string sBuf_array1 = sBuf;
					char[] cDelim = new char[] {
						','
					};
					string[] split_array1 = sBuf_array1.Split(cDelim);
					string[] str_array1 = split_array1;
					NP = int.Parse(str_array1[0]);
					NMatM = int.Parse(str_array1[1]);
					NE = int.Parse(str_array1[2]);
					NB = int.Parse(str_array1[3]);
					NF = int.Parse(str_array1[4]);
					TL = int.Parse(str_array1[5]);
					I = iReTie;
					TL = iReSub;
					ClearDim();
					ClearResults();
					RedimNodes(NP, NMatM, NE, NB, NF, TL, I);
				}
				// Slot 1 of the piezoelectric and thermal material tables gets fixed default
				// values, and both counts are set to 1. Newer files overwrite these counts in
				// their own sections, while older files keep these defaults.
				dMatP[1, 1] = -0.195e-9;
				dMatP[2, 1] = 0.36e-9;
				dMatP[3, 1] = 0.68e-9;
				iIDMatP[1] = 1;
				iNMatP = 1;
				dMatD[1, 1] = 52;
				dMatD[2, 1] = 52;
				iIDMatD[1] = 1;
				iNMatD = 1;
				// The newer layout puts one line before each section, which is read and discarded.
				// Section sizes come from a count line or from the parameter line, so the reads
				// stay aligned only if every count matches the lines that follow.
				if((version == 311) || (version == 312) ||
					(version == 320) || (version == 321) ||
					(version == 330) ||
					(version == 340) || (version == 341) || (version == 342) ||
					(version == 343) || (version == 344) || (version == 345) ||
					(version == 346) || (version == 347)) {
					// 新しいファイル形式の場合の処理
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					i1++;
					// パラメータ:NP,NE,CM_type,VScale
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					string sBuf_array2 = sBuf;
					char[] cDelim = new char[] {
						','
					};
					string[] split_array2 = sBuf_array2.Split(cDelim);
					string[] VBvert = split_array2;
					// 解析法、高次要素判別
					int iCTypeTmp = int.Parse(VBvert[2]);
					if (iCTypeTmp == 0 | iCTypeTmp == 10) {
						iCMType = 0;
						bOrder2nd = false;
					} else if (iCTypeTmp == 1 | iCTypeTmp == 11) {
						iCMType = 1;
						bOrder2nd = false;
					} else if (iCTypeTmp == 2 | iCTypeTmp == 12) {
						iCMType = 2;
						bOrder2nd = false;
					} else if (iCTypeTmp == 20) {
						iCMType = 0;
						bOrder2nd = true;
					} else if (iCTypeTmp == 21) {
						iCMType = 1;
						bOrder2nd = true;
					} else if (iCTypeTmp == 22) {
						iCMType = 2;
						bOrder2nd = true;
					}
					// The radio buttons on frm2 and frm3 are set to mirror the decoded element
					// order and analysis type.
					if (!bOrder2nd) {
						frm2.radioButton1.Checked = true;
					} else {
						frm2.radioButton2.Checked = true;
					}
					if (iCMType == 0) {
						frm3.radioButton1.Checked = true;
					} else if (iCMType == 1) {
						frm3.radioButton2.Checked = true;
					} else if (iCMType == 2) {
						frm3.radioButton3.Checked = true;
					}
					iNP = int.Parse(VBvert[0]);
					iNE = int.Parse(VBvert[1]);
					// Growth rounds the count down to a multiple of iNPEmax and adds one block, so
					// the new size is always larger than the count. For example, with iNPEmax 100,
					// 250 nodes gives 300 and 300 nodes gives 400.
					if (iNP > iReNP) {
						int NP2 = iNP / iNPEmax * iNPEmax + iNPEmax;
						RedimNodes(NP2);
					}
					if (iNE > iReNP) {
						RedimNodes(0, iNE + iNPEmax, 0, 0, 0, 0, 0);
					}
					// A scale factor below dSmall, including zero or a negative value, is replaced
					// by 1.
					dVScale = double.Parse(VBvert[3]);
					if (dVScale < dSmall) {
						dVScale = 1;
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 節点の座標指定
					for (I = 1; I <= iNP; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array3 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array3 = sBuf_array3.Split(cSep);
						string[] str_array2 = split_array3;
						dXX[I] = double.Parse(str_array2[1]);
						dYY[I] = double.Parse(str_array2[2]);
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 要素の節点指定
					for (I = 1; I <= iNE; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array4 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array4 = sBuf_array4.Split(cSep);
						string[] str_array3 = split_array4;
						// First-order elements read four node numbers from fields 1–4, and
						// second-order elements read eight from fields 1–8. Field 0 is skipped, as
						// for nodes.
						if (!bOrder2nd) {
							iINode[1, I] = int.Parse(str_array3[1]);
							iINode[2, I] = int.Parse(str_array3[2]);
							iINode[3, I] = int.Parse(str_array3[3]);
							iINode[4, I] = int.Parse(str_array3[4]);
						} else {
							iINode[1, I] = int.Parse(str_array3[1]);
							iINode[2, I] = int.Parse(str_array3[2]);
							iINode[3, I] = int.Parse(str_array3[3]);
							iINode[4, I] = int.Parse(str_array3[4]);
							iINode[5, I] = int.Parse(str_array3[5]);
							iINode[6, I] = int.Parse(str_array3[6]);
							iINode[7, I] = int.Parse(str_array3[7]);
							iINode[8, I] = int.Parse(str_array3[8]);
						}
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					i1++;
					// 材料の数値
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// Material rows are stored under the ID in field 0, not under the row order,
					// and the tables grow in iMATmax blocks when an ID exceeds iReNM. The first ID
					// read is shown in frm2.textBox18.
					iNMatM = int.Parse(sBuf);
					for (I = 1; I <= iNMatM; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array5 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array5 = sBuf_array5.Split(cSep);
						string[] str_array4 = split_array5;
						J = int.Parse(str_array4[0]);
						if (J > iReNM) {
							NMatM = J / iMATmax * iMATmax + iMATmax;
							RedimNodes(0, 0, NMatM, 0, 0, 0, 0);
						}
						dEE[J] = double.Parse(str_array4[1]);
						dPP[J] = double.Parse(str_array4[2]);
						dHH[J] = double.Parse(str_array4[3]);
						iIDMatM[J] = 1;
						if (I == 1) {
							frm2.textBox18.Text = J.ToString();
						}
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// The three counters are reset here and then count the elements with a nonzero
					// mechanical, thermal or piezoelectric material number.
					iNNM = 0;
					iNNT = 0;
					iNNP = 0;
					for (I = 1; I <= iNE; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array6 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array6 = sBuf_array6.Split(cSep);
						string[] str_array5 = split_array6;
						iMatM[I] = int.Parse(str_array5[1]);
						if(iMatM[I] > iReNM) {
							NMatM = iMatM[I] / iMATmax * iMATmax + iMATmax;
							RedimNodes(0, 0, NMatM, 0, 0, 0, 0);
						}
						// dBB is stored per material number, not per element. A field whose
						// magnitude is within dSmall leaves the existing value, and when several
						// elements share a material, the last nonzero value read wins.
						if (System.Math.Abs(double.Parse(str_array5[2])) > dSmall) {
							dBB[iMatM[I]] = double.Parse(str_array5[2]);
						}
						iMatD[I] = int.Parse(str_array5[3]);
						iMatP[I] = int.Parse(str_array5[4]);
						if (iMatM[I] != 0) {
							iNNM = iNNM + 1;
						}
						if (iMatD[I] != 0) {
							iNNT = iNNT + 1;
						}
						if (iMatP[I] != 0) {
							iNNP = iNNP + 1;
						}
					}
					// 物性の入力
					// 熱膨張率選択時
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// Each element has nine lines, one for each S and P pair from 1 to 3, with the
					// two values in fields 3 and 4. A reference value larger than dSmall sets
					// bHexpFlag.
					for (I = 1; I <= iNE; I++) {
						for (S = 1; S <= 3; S++) {
							for (P = 1; P <= 3; P++) {
								i1++;
								sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								string sBuf_array7 = sBuf;
								char[] cSep = new char[] {
									','
								};
								string[] split_array7 = sBuf_array7.Split(cSep);
								string[] str_array6 = split_array7;
								dETemp0[S, P, I] = double.Parse(str_array6[3]);
								dETemp[S, P, I] = double.Parse(str_array6[4]);
								if (System.Math.Abs(dETemp0[S, P, I]) > dSmall | System.Math.Abs(dETemp0[S, P, I]) > dSmall) {
									bHexpFlag = true;
								}
							}
						}
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 境界変位
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// Boundary rows are stored at the node number J from field 0. iIB[1,J] repeats
					// J, and fields 1–2 and 3–4 go to iIB[2..3,J] and dIBX/dIBY.
					iNB = int.Parse(sBuf);
					for (I = 1; I <= iNB; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array8 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array8 = sBuf_array8.Split(cSep);
						string[] str_array7 = split_array8;
						J = int.Parse(str_array7[0]);
						iIB[1, J] = J;
						iIB[2, J] = int.Parse(str_array7[1]);
						iIB[3, J] = int.Parse(str_array7[2]);
						dIBX[J] = double.Parse(str_array7[3]);
						dIBY[J] = double.Parse(str_array7[4]);
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 節点荷重
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// Loads are indexed by node number, and bSFXY marks which nodes carry a load.
					iNF = int.Parse(sBuf);
					for (I = 1; I <= iNF; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array9 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array9 = sBuf_array9.Split(cSep);
						string[] str_array8 = split_array9;
						J = int.Parse(str_array8[0]);
						dFX[J] = double.Parse(str_array8[1]);
						dFY[J] = double.Parse(str_array8[2]);
						bSFXY[J] = true;
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 温度境界−強制指定
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// This count replaces the default iNMatD of 1 set above. Rows go to the
					// material ID J, with the tables grown when needed, and the first ID read is
					// shown in frm2.textBox19.
					iNMatD = int.Parse(sBuf);
					for (I = 1; I <= iNMatD; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array10 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array10 = sBuf_array10.Split(cSep);
						string[] str_array9 = split_array10;
						J = int.Parse(str_array9[0]);
						if(J > iReNM) {
							NMatM = J / iMATmax * iMATmax + iMATmax;
							RedimNodes(0, 0, NMatM, 0, 0, 0, 0);
						}
						dMatD[1, J] = double.Parse(str_array9[1]);
						dMatD[2, J] = double.Parse(str_array9[2]);
						iIDMatD[J] = 1;
						if (I == 1) {
							frm2.textBox19.Text = J.ToString();
						}
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 温度荷重−強制
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// Forced temperatures are stored per node number J, with bSNTemp marking the
					// node and iCNTemp taking field 2.
					iNNV = int.Parse(sBuf);
					for (I = 1; I <= iNNV; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array11 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array11 = sBuf_array11.Split(cSep);
						string[] str_array10 = split_array11;
						J = int.Parse(str_array10[0]);
						dNTemp[J] = double.Parse(str_array10[1]);
						bSNTemp[J] = true;
						iCNTemp[J] = int.Parse(str_array10[2]);
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 温度荷重−発熱
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// Heat generation follows the same layout as forced temperature: a value per
					// node J, a set flag, and an integer from field 2.
					iNNG = int.Parse(sBuf);
					for (I = 1; I <= iNNG; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array12 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array12 = sBuf_array12.Split(cSep);
						string[] str_array11 = split_array12;
						J = int.Parse(str_array11[0]);
						dNGen[J] = double.Parse(str_array11[1]);
						bSNGen[J] = true;
						iCNGen[J] = int.Parse(str_array11[2]);
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 熱伝達率
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// Heat transfer rows are stored in reading order with two coefficients and
					// five node numbers each. The node-sized arrays grow with the same block
					// rounding when the row count exceeds iReNP.
					iNumHT = int.Parse(sBuf);
					if(iNumHT > iReNP) {
						int NP2 = iNumHT / iNPEmax * iNPEmax + iNPEmax;
						RedimNodes(NP2);
					}
					for (I = 1; I <= iNumHT; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array13 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array13 = sBuf_array13.Split(cSep);
						string[] str_array12 = split_array13;
						dCoeffH[1, I] = double.Parse(str_array12[1]);
						dCoeffH[2, I] = double.Parse(str_array12[2]);
						iCoeffN[1, I] = int.Parse(str_array12[3]);
						iCoeffN[2, I] = int.Parse(str_array12[4]);
						iCoeffN[3, I] = int.Parse(str_array12[5]);
						iCoeffN[4, I] = int.Parse(str_array12[6]);
						iCoeffN[5, I] = int.Parse(str_array12[7]);
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 圧電材料
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					iNMatP = int.Parse(sBuf);
					for (I = 1; I <= iNMatP; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array14 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array14 = sBuf_array14.Split(cSep);
						string[] str_array13 = split_array14;
						J = int.Parse(str_array13[0]);
						if(J > iReNM) {
							NMatM = J / iMATmax * iMATmax + iMATmax;
							RedimNodes(0, 0, NMatM, 0, 0, 0, 0);
						}
						// Only versions 344 and later carry a third piezoelectric coefficient.
						// Earlier files get 0 in that slot, so the row layout differs by version.
						if(version >= 344) {
							dMatP[1, J] = double.Parse(str_array13[1]);
							dMatP[2, J] = double.Parse(str_array13[2]);
							dMatP[3, J] = double.Parse(str_array13[3]);
						} else {
							dMatP[1, J] = double.Parse(str_array13[1]);
							dMatP[2, J] = double.Parse(str_array13[2]);
							dMatP[3, J] = 0;
						}
						iIDMatP[J] = 1;
						if (I == 1) {
							frm2.textBox22.Text = J.ToString();
						}
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 対象外領域の矩形指定
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// Each excluded rectangle has two corner points and a flag. Any nonzero flag
					// value sets bLDele.
					iTLN = int.Parse(sBuf);
					for (I = 1; I <= iTLN; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array15 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array15 = sBuf_array15.Split(cSep);
						string[] str_array14 = split_array15;
						dLx1[I] = double.Parse(str_array14[0]);
						dLy1[I] = double.Parse(str_array14[1]);
						dLx2[I] = double.Parse(str_array14[2]);
						dLy2[I] = double.Parse(str_array14[3]);
						J = int.Parse(str_array14[4]);
						if (J == 0) {
							bLDele[I] = false;
						} else {
							bLDele[I] = true;
						}
					}
					i1++;
					Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// 対象外領域の円指定
					i1++;
					sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					// Each excluded circle has a centre, a radius, two angles and a flag. Any
					// nonzero flag value sets bCDele.
					iTCN = int.Parse(sBuf);
					for (I = 1; I <= iTCN; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array16 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array16 = sBuf_array16.Split(cSep);
						string[] str_array15 = split_array16;
						dCntX[I] = double.Parse(str_array15[0]);
						dCntY[I] = double.Parse(str_array15[1]);
						dRad[I] = double.Parse(str_array15[2]);
						dAng1[I] = double.Parse(str_array15[3]);
						dAng2[I] = double.Parse(str_array15[4]);
						J = int.Parse(str_array15[5]);
						if (J == 0) {
							bCDele[I] = false;
						} else {
							bCDele[I] = true;
						}
					}
				} else {
					//旧ファイル形式
					if ((version == 202) || (version == 203)) {
						// パラメータ:NP,NMatM,NE,NB,NF,VScale,TLN,TCN
						i1++;
						// In versions 202–203 the parameter line has eight fields and no analysis
						// type, so iCMType is forced to 0. Both old layouts always use first-order
						// elements.
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array17 = sBuf;
						char[] cDelim = new char[] {
							','
						};
						string[] split_array17 = sBuf_array17.Split(cDelim);
						string[] str_array16 = split_array17;
						iCMType = 0;
						frm3.radioButton1.Checked = true;
						iNP = int.Parse(str_array16[0]);
						iNMatM = int.Parse(str_array16[1]);
						iNE = int.Parse(str_array16[2]);
						iNB = int.Parse(str_array16[3]);
						iNF = int.Parse(str_array16[4]);
						bOrder2nd = false;
						frm2.radioButton1.Checked = true;
						dVScale = double.Parse(str_array16[5]);
						if (dVScale < dSmall) {
							dVScale = 1;
						}
						iTLN = int.Parse(str_array16[6]);
						iTCN = int.Parse(str_array16[7]);
					} else if ((version == 301) || (version == 302) || (version == 303) ||
						(version == 304) || (version == 305) || (version == 306)) {
						// パラメータ:NP,NMatM,NE,NB,NF,VScale,TLN,TCN,CM_type
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array18 = sBuf;
						char[] cDelim = new char[] {
							','
						};
						string[] split_array18 = sBuf_array18.Split(cDelim);
						string[] str_array17 = split_array18;
						// Versions 301–306 add the analysis type as a ninth field. The radio
						// button is only set for values 0 to 2.
						iCMType = int.Parse(str_array17[8]);
						if (iCMType == 0) {
							frm3.radioButton1.Checked = true;
						} else if (iCMType == 1) {
							frm3.radioButton2.Checked = true;
						} else if (iCMType == 2) {
							frm3.radioButton3.Checked = true;
						}
						iNP = int.Parse(str_array17[0]);
						iNMatM = int.Parse(str_array17[1]);
						iNE = int.Parse(str_array17[2]);
						iNB = int.Parse(str_array17[3]);
						iNF = int.Parse(str_array17[4]);
						bOrder2nd = false;
						frm2.radioButton1.Checked = true;
						dVScale = double.Parse(str_array17[5]);
						if (dVScale < dSmall) {
							dVScale = 1;
						}
						iTLN = int.Parse(str_array17[6]);
						iTCN = int.Parse(str_array17[7]);
					}
					// 節点の座標指定
					for (I = 1; I <= iNP; I++) {
						// The old layout has no separator lines or per-section counts. The
						// sections follow each other directly, sized by the parameter line just
						// read.
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array19 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array19 = sBuf_array19.Split(cSep);
						string[] str_array18 = split_array19;
						dXX[I] = double.Parse(str_array18[1]);
						dYY[I] = double.Parse(str_array18[2]);
					}
					// 材料の数値
					for (I = 1; I <= iNMatM; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array20 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array20 = sBuf_array20.Split(cSep);
						string[] str_array19 = split_array20;
						J = int.Parse(str_array19[0]);
						if (J > iReNM) {
							NMatM = J / iMATmax * iMATmax + iMATmax;
							RedimNodes(0, 0, NMatM, 0, 0, 0, 0);
						}
						dEE[J] = double.Parse(str_array19[1]);
						dPP[J] = double.Parse(str_array19[2]);
						dHH[J] = double.Parse(str_array19[3]);
						iIDMatM[J] = 1;
						if (I == 1) {
							frm2.textBox18.Text = J.ToString();
						}
					}
					// 要素の節点と材料選択
					if ((version == 202) || (version == 203)) {
						// Old element lines carry four node numbers plus the mechanical material
						// in field 5. Thermal and piezoelectric materials are set to 0, so iNNT
						// and iNNP end at 0.
						for (I = 1; I <= iNE; I++) {
							i1++;
							sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string sBuf_array21 = sBuf;
							char[] cSep = new char[] {
								','
							};
							string[] split_array21 = sBuf_array21.Split(cSep);
							string[] str_array20 = split_array21;
							iINode[1, I] = int.Parse(str_array20[1]);
							iINode[2, I] = int.Parse(str_array20[2]);
							iINode[3, I] = int.Parse(str_array20[3]);
							iINode[4, I] = int.Parse(str_array20[4]);
							iMatM[I] = int.Parse(str_array20[5]);
							iMatD[I] = 0;
							iMatP[I] = 0;
							if (iMatM[I] != 0) {
								iNNM = iNNM + 1;
							}
						}
						iNNT = 0;
						iNNP = 0;
					} else if ((version == 301) || (version == 302) || (version == 303) ||
						(version == 304) || (version == 305) || (version == 306)) {
						for (I = 1; I <= iNE; I++) {
							i1++;
							sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string sBuf_array22 = sBuf;
							char[] cSep = new char[] {
								','
							};
							string[] split_array22 = sBuf_array22.Split(cSep);
							string[] str_array21 = split_array22;
							iINode[1, I] = int.Parse(str_array21[1]);
							iINode[2, I] = int.Parse(str_array21[2]);
							iINode[3, I] = int.Parse(str_array21[3]);
							iINode[4, I] = int.Parse(str_array21[4]);
							iMatM[I] = int.Parse(str_array21[5]);
							iMatD[I] = 0;
							iMatP[I] = 0;
							if (iMatM[I] != 0) {
								iNNM = iNNM + 1;
							}
							if (System.Math.Abs(double.Parse(str_array21[6])) > dSmall) {
								dBB[iMatM[I]] = double.Parse(str_array21[6]);
							}
							// 熱膨張率
							for (S = 1; S <= 3; S++) {
								// A single expansion pair from fields 7 and 8 is copied into all
								// nine S and P slots of the element, in place of the nine lines
								// used by the newer layout.
								for (P = 1; P <= 3; P++) {
									dETemp0[S, P, I] = double.Parse(str_array21[7]);
									dETemp[S, P, I] = double.Parse(str_array21[8]);
									if (System.Math.Abs(dETemp0[S, P, I]) > dSmall | System.Math.Abs(dETemp0[S, P, I]) > dSmall) {
										bHexpFlag = true;
									}
								}
							}
						}
						iNNT = 0;
						iNNP = 0;
					}
					// 境界変位
					for (I = 1; I <= iNB; I++) {
						// Versions 202–203 store only the constraint codes. Versions 301–306 also
						// read the prescribed displacements into dIBX and dIBY.
						if ((version == 202) || (version == 203)) {
							i1++;
							sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string sBuf_array23 = sBuf;
							char[] cSep = new char[] {
								','
							};
							string[] split_array23 = sBuf_array23.Split(cSep);
							string[] str_array22 = split_array23;
							J = int.Parse(str_array22[0]);
							iIB[1, J] = J;
							iIB[2, J] = int.Parse(str_array22[1]);
							iIB[3, J] = int.Parse(str_array22[2]);
						} else if ((version == 301) || (version == 302) || (version == 303) ||
							(version == 304) || (version == 305) || (version == 306)) {
							i1++;
							sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string sBuf_array24 = sBuf;
							char[] cSep = new char[] {
								','
							};
							string[] split_array24 = sBuf_array24.Split(cSep);
							string[] str_array23 = split_array24;
							J = int.Parse(str_array23[0]);
							iIB[1, J] = J;
							iIB[2, J] = int.Parse(str_array23[1]);
							iIB[3, J] = int.Parse(str_array23[2]);
							dIBX[J] = double.Parse(str_array23[3]);
							dIBY[J] = double.Parse(str_array23[4]);
						}
					}
					// 節点荷重
					for (I = 1; I <= iNF; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array25 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array25 = sBuf_array25.Split(cSep);
						string[] str_array24 = split_array25;
						J = int.Parse(str_array24[0]);
						dFX[J] = double.Parse(str_array24[1]);
						dFY[J] = double.Parse(str_array24[2]);
						bSFXY[J] = true;
					}
					// 対象外領域の矩形指定
					for (I = 1; I <= iTLN; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array26 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array26 = sBuf_array26.Split(cSep);
						string[] str_array25 = split_array26;
						dLx1[I] = double.Parse(str_array25[0]);
						dLy1[I] = double.Parse(str_array25[1]);
						dLx2[I] = double.Parse(str_array25[2]);
						dLy2[I] = double.Parse(str_array25[3]);
						J = int.Parse(str_array25[4]);
						if (J == 0) {
							bLDele[I] = false;
						} else {
							bLDele[I] = true;
						}
					}
					// 対象外領域の円指定
					for (I = 1; I <= iTCN; I++) {
						i1++;
						sBuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string sBuf_array27 = sBuf;
						char[] cSep = new char[] {
							','
						};
						string[] split_array27 = sBuf_array27.Split(cSep);
						string[] str_array26 = split_array27;
						dCntX[I] = double.Parse(str_array26[0]);
						dCntY[I] = double.Parse(str_array26[1]);
						dRad[I] = double.Parse(str_array26[2]);
						dAng1[I] = double.Parse(str_array26[3]);
						dAng2[I] = double.Parse(str_array26[4]);
						J = int.Parse(str_array26[5]);
						if (J == 0) {
							bCDele[I] = false;
						} else {
							bCDele[I] = true;
						}
					}
				}
				// 入力リスト情報
				frm3.label20.BackColor = System.Drawing.SystemColors.Control;
				// iNewList is cleared, and the material, element and region lists are rebuilt only
				// for panels whose show flag is set.
				frm5.label9.Text = iTLN.ToString();
				frm5.label5.Text = iTCN.ToString();
				iNewList[1] = 0;
				iNewList[2] = 0;
				iNewList[3] = 0;
				if (bShowPList) {
					MList();
					TList();
					PList();
				}
				// Each scan finds the highest used material ID, and the next free ID is proposed
				// as that value plus one. For example, with IDs 1 and 3 in use the box shows 4,
				// and with no ID in use it shows 2, because N starts at 1.
				N = 1;
				for (I = 1; I <= iReNM; I++) {
					if (iIDMatM[I] != 0) {
						N = I;
					}
				}
				frm10.textBox11.Text = (N + 1).ToString();
				N = 1;
				for (I = 1; I <= iReNM; I++) {
					if (iIDMatD[I] != 0) {
						N = I;
					}
				}
				frm10.textBox12.Text = (N + 1).ToString();
				N = 1;
				for (I = 1; I <= iReNM; I++) {
					if (iIDMatP[I] != 0) {
						N = I;
					}
				}
				frm10.textBox13.Text = (N + 1).ToString();
				if (bShowEList) {
					EList();
					NList();
				}
				if (bShowCList) {
					LList();
					AList();
				}
				DampList();
				// CheckHeat runs only when heat-transfer rows were read.
				if (iNumHT != 0) {
					CheckHeat();
				}
				strCalcInfo1 = "";
				strCalcInfo2 = "";
				// Clearing bDirtFlag marks the freshly loaded model as unchanged. The view is
				// reset unless iPFlag is 2.
				bDirtFlag = false;
				if (iPFlag != 2) {
					DrawReset();
				}
				LampOff();
				ModeReset();
				RenumReset();
				iMFlag = 0;
				calc.DispFileOut();
				// 最近開いたファイル履歴に加えて新しく読み込んだファイルのフルパスをセット
				string files;
				int key;
				// iUsedFileOpen 0 means the file came from the open dialog. Any other value is an
				// index into the recent-file list strUsedFile.
				if (iUsedFileOpen == 0) {
					// 標準の場合は、OpenFileDialogの内容を読み込んで代入する。
					files = frm1.openFileDialog1.FileName;
					key = frm1.openFileDialog1.FileName.Length;
				} else {
					// 履歴メニューの場合は、その履歴の内容を代入する。
					files = strUsedFile[iUsedFileOpen];
					key = strUsedFile[iUsedFileOpen].Length;
				}
				string name = Path.GetFileName(files);
				// The extension is compared in lower case. With .mdl, strOWFile is set so the next
				// save overwrites the file. With .out, strOWFile is cleared so the next save asks
				// for a name. With any other extension, both paths keep their previous values.
				string ext = Path.GetExtension(files).ToLower();
				// 読み込んだファイルの拡張子によって保存対象のファイルを判別（*.mdlの場合は次回の保存で上書き）
				if (ext == ".mdl") {
					if (iUsedFileOpen == 0) {
						strOWFile = frm1.openFileDialog1.FileName;
						strLFile = frm1.openFileDialog1.FileName;
					} else {
						strOWFile = strUsedFile[iUsedFileOpen];
						strLFile = strUsedFile[iUsedFileOpen];
					}
				// 読み込んだファイルの拡張子によって保存対象のファイルを判別（*.outの場合は次回の保存は別名で保存※ダイアログ表示）
				} else if (ext == ".out") {
					strOWFile = "";
					if (iUsedFileOpen == 0) {
						strLFile = frm1.openFileDialog1.FileName;
					} else {
						strLFile = strUsedFile[iUsedFileOpen];
					}
				}
				frm1.Text = "PolarFEM  " + name;
				// Only files opened through the dialog are added to the history, since history
				// entries are already in it.
				if (iUsedFileOpen == 0) {
					bUsedFile(frm1.openFileDialog1.FileName, true);
				}
				frm6.textBox9.Text = ((float) dVScale).ToString();
				frm6.textBox14.Text = iReSub.ToString();
				files = "";
				name = "";
				key = strLFile.Length;
				// Paths of 75 characters or more are shortened. The code keeps the first three
				// characters, then "...\", then the tail after the first backslash whose remainder
				// is under 75 characters. For example, an 80-character path with backslashes at 2
				// and 10 gives a 69-character tail from index 11.
				if (key >= 3) {
					ext = strLFile.Substring(0, 3);
					if(key >= 75) {
						for (I = 0; I <= key - 2; I++) {
							if (strLFile.Substring(I, 1) == @"\") {
								name = strLFile.Substring(I + 1, key - (I + 1));
								if (name.Length < 75) {
									break;
								}
							}
						}
						files = ext + "...\\" + name;
					} else {
						files = strLFile;
					}
				} else {
					files = strLFile;
				}
				frm6.label95.Text = files;
				frm6.textBox12.Text = strTitle1;
				frm6.textBox13.Text = strTitle2;
			} catch {
				// エラーが発生した場合の処理
				bFault = true;
				// Any exception from parsing, indexing or reading lands here. The return value
				// becomes true, and the indicators and modes are reset.
				LampOff();
				ModeReset();
				// BackUPRestore runs and the view is redrawn with bViewRedraw held true only for
				// that call.
				if (!bFault2) {
					BackUPRestore();
					bViewRedraw = true;
					mdraw.RefreshDraw();
					bViewRedraw = false;
					// The message includes i1 when at least one increment happened, so the user
					// sees roughly where the format diverged.
					if (i1 == 0) {
						frm1.statusBarPanel4.Text = "モデルの読込みに失敗しました.";
						WriteLog();
					} else {
						frm1.statusBarPanel4.Text = "モデルの読込みに失敗しました.ﾌｧｲﾙの" + Strings.Trim(i1.ToString()) + "行目のﾃﾞｰﾀﾌｫｰﾏｯﾄが異なっています.";
						WriteLog();
					}
				} else {
					// ファイル読込みエラー
					ClearResults();
					bAFlag = false;
					bViewRedraw = true;
					mdraw.RefreshDraw();
					bViewRedraw = false;
					if (i1 == 0) {
						frm1.statusBarPanel4.Text = "計算結果の読込みに失敗しました.";
						WriteLog();
					} else {
						frm1.statusBarPanel4.Text = "モデルは読み込みましたが、一部データの読込みに失敗しました.ﾌｧｲﾙの" + Strings.Trim(i1.ToString()) + "行目のﾃﾞｰﾀﾌｫｰﾏｯﾄが異なっています.";
						WriteLog();
					}
				}
			}
			// The result is true for failure and false for success.
			WaitCursor(false);
			return bFault;
		}
	}
}
