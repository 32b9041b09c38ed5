/*
 * Reads a keyword-sectioned text model file, already opened under a VB file number, and appends
 * its nodes, elements, materials, loads, constraints and curves to the model held in V. Each
 * imported node, element and material number is shifted past the data already present. The loop
 * reads one line at a time. A header that matches a known keyword makes that section read its own
 * data lines, and each section is handled only the first time its header appears. A backup is
 * saved first. An old version, a conflicting analysis type or any exception restores that backup,
 * redraws, and returns true. Success returns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	partial class Model
	{
		/// <summary>
		/// Returns true when the import failed and the model was rolled back, and false on success.
		/// The parameter section must come before the coordinate, connectivity, property,
		/// e_temperature and polar sections, because they take their row counts from it.
		/// </summary>
		public bool bImportFile(int fileNo)
		{
			WaitCursor(true, 0);
			frm1.statusBarPanel4.Text = "ファイルからモデルデータをインポートしています...";
			// DoEvents lets the status text and wait cursor show before the long read blocks the
			// UI thread.
			System.Windows.Forms.Application.DoEvents();

			// Counts every line read, including data lines inside sections. The catch block
			// reports it as the failing line, and 0 there means nothing had been read yet.
			int lineNo = 0;
			bool bImportFile = false;

			try {

				// After the parameter section, i and j hold the imported node and element counts.
				// They bound the per-node and per-element loops and are added to iNP and iNE at
				// the end. Without a parameter section both stay 0, so those sections read no
				// rows.
				Int32 i = 0, j = 0, k = 0, m = 0, n = 0, o = 0;
				int Ds = 0, En = 0;

				string Strs = "", Strss = "";
				string Ar = "", As = "";
				string Avs = "";
				// One flag per section, so a header seen a second time is ignored.
				bool bVersion, bMAXIMUM, bPARAMETER, bNodes, bElems, bPROPER, bEPORPER, bMaterial, bEMaterial, bPMaterial;
				bool bPPRoperty, bConductance, bTemperature, bETemp, bConstraints, bTieNode, bForce, bNTemp, bNGen, bHTRANS, bEGen, bPolar;
				bool bInfEL, bLine, bArc;

				bVersion = false;
				bMAXIMUM = false;
				bPARAMETER = false;
				bNodes = false;
				bElems = false;
				bPROPER = false;
				bEPORPER = false;
				bMaterial = false;
				bEMaterial = false;
				bPMaterial = false;
				bPPRoperty = false;
				bConductance = false;
				bTemperature = false;
				bETemp = false;
				bConstraints = false;
				bTieNode = false;
				bForce = false;
				bNTemp = false;
				bNGen = false;
				bHTRANS = false;
				bEGen = false;
				bPolar = false;
				bInfEL = false;
				bLine = false;
				bArc = false;

				// Taken before any state changes, so every failure path can return the model to
				// this point with BackUPRestore(true).
				BackUPSave("ﾓﾃﾞﾙｲﾝﾎﾟｰﾄ");

				Int32 iVersion = 0;

				// Imported geometry makes earlier calculation counts and polar limits stale, so
				// they are cleared here and again after the loop.
				V.iCalcNE1 = 0;
				V.iCalcNP1 = 0;
				V.iCalcNE2 = 0;
				V.iCalcNP2 = 0;
				V.dPmax = 0;
				V.dPmin = 0;
				V.bPolarSet = false;
				frm3.label33.BackColor = System.Drawing.SystemColors.Control;

				V.bHexpFlag = false;
				V.bAFlag = false;

				// Setting BreakFlag on the running animation form stops dynamic or eigenvalue
				// playback before the arrays it draws from are resized or overwritten.
				if (V.bShowDyn == true) {
					//------在析方法で既に描画していた場合-------
					V.bAnime = false;
					frm14.BreakFlag = true;
					frm4.textBox9.Text = "0";
				}
				if (V.bShowEigen == true) {
					//------固有値アニメーションで既に描画していた場合-------
					V.bAnime = false;
					frm12.BreakFlag = true;
					frm4.textBox9.Text = "0";
				}

				//---------既に材料が登録済みかどうかをチェック---------
				int iMatM = 0;
				int iMatD = 0;
				int iMatP = 0;
				// Records the highest slot whose registration flag is 1 for each material kind.
				// Imported material numbers are added to these offsets, so they land after
				// existing ones. Example: if the last registered M material is slot 3, file
				// material 2 goes to slot 5.
				for (i = 1; i <= V.iReNM; i++) {
					if (V.iIDMatM[i] == 1) {
						iMatM = i;
					}
					if (V.iIDMatD[i] == 1) {
						iMatD = i;
					}
					if (V.iIDMatP[i] == 1) {
						iMatP = i;
					}
				}
				// Reset because i was the loop variable above and now serves as the imported node
				// count.
				i = 0;

				while ((Microsoft.VisualBasic.FileSystem.EOF(fileNo) == false)) {
					lineNo = lineNo + 1;
					Strs = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					k = Strs.Length;

					//----ｱﾙﾌｧﾍﾞｯﾄの前方一致----
					if (iVersion >= 410 & k > 0) {
						Strss = Strs.Substring(0, 1);
						if (Strss == "a" | Strss == "b" | Strss == "c" | Strss == "d" | Strss == "e" | Strss == "f" | Strss == "g" | Strss == "h" | Strss == "i" | Strss == "j" | Strss == "k" | Strss == "l" | Strss == "m" | Strss == "n" | Strss == "o" | Strss == "p" | Strss == "q" | Strss == "r" | Strss == "s" | Strss == "t" | Strss == "u" | Strss == "v" | Strss == "w" | Strss == "x" | Strss == "y" | Strss == "z" | Strss == "A" | Strss == "B" | Strss == "C" | Strss == "D" | Strss == "E" | Strss == "F" | Strss == "G" | Strss == "H" | Strss == "I" | Strss == "J" | Strss == "K" | Strss == "L" | Strss == "M" | Strss == "N" | Strss == "O" | Strss == "P" | Strss == "Q" | Strss == "R" | Strss == "S" | Strss == "T" | Strss == "U" | Strss == "V" | Strss == "W" | Strss == "X" | Strss == "Y" | Strss == "Z") {
							Strs = Strs.ToLower();
						}
					}

					//-----VERSION-------
					if (k >= 7 & bVersion == false && string.Compare(Strs.Substring(0, 7), "version") == 0) {
						lineNo = lineNo + 1;
						Avs = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

						// A non-integer value throws and lands in the catch block. A version below
						// 350 takes the rollback path and returns true.
						iVersion = int.Parse(Avs);
						if (iVersion < 350) {
							//-----FEMmesh ver3.5未満は×-----
							bImportFile = true;
							LampOff();
							ModeReset();
							BackUPRestore(true);
							V.bViewRedraw = true;
							mdraw.RefreshDraw();
							V.bViewRedraw = false;
							WaitCursor(false, 0);
							return bImportFile;
						}
						bVersion = true;
					}

					//-----MAXIMUM-------
					if (k >= 7 & bMAXIMUM == false && string.Compare(Strs.Substring(0, 7), "maximum") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

						string[] ar = null;
						// Seven comma-separated capacities: nodes, elements, materials, lines,
						// arcs, then two more passed to RedimNodes in that order.
						ar = As.Split(',');

						int iReNP;
						int iReNE;
						int iReNM;
						int iReLN;
						int iReCN;
						int iReSub;
						int iReTie;

						iReNP = int.Parse(ar[0]);
						iReNE = int.Parse(ar[1]);
						iReNM = int.Parse(ar[2]);
						iReLN = int.Parse(ar[3]);
						iReCN = int.Parse(ar[4]);
						iReSub = int.Parse(ar[5]);
						iReTie = int.Parse(ar[6]);

						//----読込んだﾃﾞｰﾀの方が大きい時は、配列拡張--------
						if (iReNP < V.iReNP) {
							iReNP = V.iReNP;
						}
						if (iReNE < V.iReNE) {
							iReNE = V.iReNE;
						}
						if (iReNM < V.iReNM) {
							iReNM = V.iReNM;
						}
						if (iReLN < V.iReLN) {
							iReLN = V.iReLN;
						}
						if (iReCN < V.iReCN) {
							iReCN = V.iReCN;
						}
						if (iReSub < V.iReSub) {
							iReSub = V.iReSub;
						}
						if (iReTie < V.iReTie) {
							iReTie = V.iReTie;
						}
						RedimNodes(iReNP, iReNE, iReNM, iReLN, iReCN, iReSub, iReTie);
						bMAXIMUM = true;
					}

					//-----PARAMETER-------
					if (k >= 9 & bPARAMETER == false && string.Compare(Strs.Substring(0, 9), "parameter") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ab = null;
						ab = As.Split(',');
						// Field 2 is the analysis type code, and fields 0 and 1 are the node and
						// element counts read below.
						int isecond = int.Parse(ab[2]);

						// With no elements yet, the code sets the model type. The last digit of
						// 0–2, 10–12 or 20–22 picks iCMType. Only the 20s set bOrder2nd. Any other
						// code leaves both unchanged.
						if (V.iNE == 0) {
							//----保存されたPARAMETERを設定----

							if (isecond == 0 | isecond == 10) {
								//----1次平面、静電界----
								V.iCMType = 0;
								V.bOrder2nd = false;
							} else if (isecond == 1 | isecond == 11) {
								//----2次平面、静電界----
								V.iCMType = 1;
								V.bOrder2nd = false;
							} else if (isecond == 2 | isecond == 12) {
								//----2次軸対称、静電界----
								V.iCMType = 2;
								V.bOrder2nd = false;
							} else if (isecond == 20) {
								//----1次平面、静磁界----
								V.iCMType = 0;
								V.bOrder2nd = true;
							} else if (isecond == 21) {
								//----2次平面、静磁界----
								V.iCMType = 1;
								V.bOrder2nd = true;
							} else if (isecond == 22) {
								//----2次軸対称、静磁界----
								V.iCMType = 2;
								V.bOrder2nd = true;
							}
							// The order radio buttons on frm2 are kept in step with bOrder2nd.
							if (V.bOrder2nd == false) {
								frm2.radioButton1.Checked = true;
							} else {
								frm2.radioButton2.Checked = true;
							}

						} else {

							//----登録されているPARAMETERと矛盾する時はエラー----
							if (V.bOrder2nd == false) {
								if (isecond == 20 | isecond == 21 | isecond == 22) {
									bImportFile = true;
									LampOff();
									ModeReset();
									BackUPRestore(true);
									V.bViewRedraw = true;
									mdraw.RefreshDraw();
									V.bViewRedraw = false;
									WaitCursor(false, 0);
									return bImportFile;
								}

							} else {
								if (isecond == 0 | isecond == 1 | isecond == 2 | isecond == 10 | (isecond == 11) | isecond == 12) {
									bImportFile = true;
									LampOff();
									ModeReset();
									BackUPRestore(true);
									V.bViewRedraw = true;
									mdraw.RefreshDraw();
									V.bViewRedraw = false;
									WaitCursor(false, 0);
									return bImportFile;
								}
							}
						}
						bPARAMETER = true;
						i = int.Parse(ab[0]);
						j = int.Parse(ab[1]);

						//----容量不足時ﾃﾞｰﾀ拡張----
						if (V.iNP + i > V.iReNP) {
							// Capacity grows to the next multiple of iNPEmax above the needed
							// total. Example: iNP 900, i 300, iNPEmax 500 gives (1200 / 500 + 1) *
							// 500 = 1500. Zero is passed for the other capacities.
							m = ((V.iNP + i) / V.iNPEmax + 1) * V.iNPEmax;
							RedimNodes(m, 0, 0, 0, 0, 0, 0);
						}
						if (V.iNE + j > V.iReNE) {
							m = ((V.iNE + j) / V.iNPEmax + 1) * V.iNPEmax;
							RedimNodes(0, m, 0, 0, 0, 0, 0);
						}
					}


					//-----NODES-------
					if (k >= 10 & bNodes == false && string.Compare(Strs.Substring(0, 10), "coordinate") == 0) {
						// Field 0 of each row is not read. Coordinates are written after the
						// existing nodes at iNP + n.
						for (n = 1; n <= i; n++) {
							lineNo = lineNo + 1;
							Ar = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							string[] ar2 = null;
							ar2 = Ar.Split(',');
							V.dXX[V.iNP + n] = double.Parse(ar2[1]);
							V.dYY[V.iNP + n] = double.Parse(ar2[2]);
						}
						bNodes = true;
					}

					//-----ELEMENTS-------
					if (k >= 12 & bElems == false && string.Compare(Strs.Substring(0, 12), "connectivity") == 0) {
						for (n = 1; n <= j; n++) {
							lineNo = lineNo + 1;

							Ar = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							string[] ar2 = null;
							ar2 = Ar.Split(',');
							// Node references are shifted by iNP so they point at the nodes just
							// appended. Example: with iNP 100, file node 3 becomes 103. Four nodes
							// are read per element when bOrder2nd is false, and eight when it is
							// true, so the parameter section must set it first.
							if (V.bOrder2nd == false) {
								V.iINode[1, V.iNE + n] = V.iNP + int.Parse(ar2[1]);
								V.iINode[2, V.iNE + n] = V.iNP + int.Parse(ar2[2]);
								V.iINode[3, V.iNE + n] = V.iNP + int.Parse(ar2[3]);
								V.iINode[4, V.iNE + n] = V.iNP + int.Parse(ar2[4]);
							} else {
								V.iINode[1, V.iNE + n] = V.iNP + int.Parse(ar2[1]);
								V.iINode[2, V.iNE + n] = V.iNP + int.Parse(ar2[2]);
								V.iINode[3, V.iNE + n] = V.iNP + int.Parse(ar2[3]);
								V.iINode[4, V.iNE + n] = V.iNP + int.Parse(ar2[4]);
								V.iINode[5, V.iNE + n] = V.iNP + int.Parse(ar2[5]);
								V.iINode[6, V.iNE + n] = V.iNP + int.Parse(ar2[6]);
								V.iINode[7, V.iNE + n] = V.iNP + int.Parse(ar2[7]);
								V.iINode[8, V.iNE + n] = V.iNP + int.Parse(ar2[8]);

							}
						}
						bElems = true;
					}

					//-----PROPERTY-------
					if (k >= 8 & bPROPER == false && string.Compare(Strs.Substring(0, 8), "property") == 0) {
						for (n = 1; n <= j; n++) {
							lineNo = lineNo + 1;

							Ar = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							string[] ar2 = null;
							ar2 = Ar.Split(',');
							// Fields 1, 3 and 4 are the M, D and P material numbers, and 0 means
							// none, leaving the element's entry untouched. Nonzero numbers are
							// offset by the counts found before the loop, and each increments its
							// own element counter.
							if (int.Parse(ar2[1]) != 0) {
								V.iMatM[V.iNE + n] = iMatM + int.Parse(ar2[1]);
								V.iNNM += 1;
								//----容量容認時ﾃﾞｰﾀ拡張----
								if (V.iMatM[V.iNE + n] > V.iReNM) {
									m = (V.iMatM[V.iNE + n] / V.iMATmax + 1) * V.iMATmax;
									RedimNodes(0, 0, m, 0, 0, 0, 0);
								}

								// Field 2 is stored only when its magnitude exceeds dSmall, so a
								// near-zero value keeps whatever dBB already held for that
								// material.
								if (Math.Abs(double.Parse(ar2[2])) > V.dSmall) {
									V.dBB[V.iMatM[V.iNE + n]] = double.Parse(ar2[2]);
								}
							}

							if (int.Parse(ar2[3]) != 0) {
								V.iMatD[V.iNE + n] = iMatD + int.Parse(ar2[3]);
								V.iNNT += 1;
							}

							if (int.Parse(ar2[4]) != 0) {
								V.iMatP[V.iNE + n] = iMatP + int.Parse(ar2[4]);
								V.iNNP += 1;
							}
						}
						bPROPER = true;
					}

					//-----e PROPERTY-------
					if (k >= 10 & bEPORPER == false && string.Compare(Strs.Substring(0, 10), "e_property") == 0) {
						for (n = 1; n <= j; n++) {
							lineNo = lineNo + 1;

							Ar = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							string[] ar2 = null;
							ar2 = Ar.Split(',');
							// Uses the same fields as property without the dBB value. This section
							// checks no material capacity.
							if (int.Parse(ar2[1]) != 0) {
								V.iMatM[V.iNE + n] = iMatM + int.Parse(ar2[1]);
								V.iNNM += 1;
							}
							if (int.Parse(ar2[2]) != 0) {
								V.iMatD[V.iNE + n] = iMatD + int.Parse(ar2[2]);
								V.iNNT += 1;
							}
							if (int.Parse(ar2[3]) != 0) {
								V.iMatP[V.iNE + n] = iMatP + int.Parse(ar2[3]);
								V.iNNP += 1;
							}

						}
						bEPORPER = true;
					}

					//-----MATERIAL-------

					if (k >= 8 & bMaterial == false && string.Compare(Strs.Substring(0, 8), "material") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

						string[] ar2 = null;
						// The first line is the row count. Each row is a file material number,
						// offset by iMatM, followed by three values. The slot is marked registered
						// so later scans count it.
						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							En = iMatM + int.Parse(ar2[0]);

							//----容量不足時ﾃﾞｰﾀ拡張----
							if (En > V.iReNM) {
								m = (En / V.iMATmax + 1) * V.iMATmax;
								RedimNodes(0, 0, m, 0, 0, 0, 0);
							}

							// These writes come after the capacity check, so a large offset number
							// grows the arrays before any index is used.
							V.dEE[En] = double.Parse(ar2[1]);
							V.dPP[En] = double.Parse(ar2[2]);
							V.dHH[En] = double.Parse(ar2[3]);
							V.iIDMatM[En] = 1;
						}
						// Adds the row count read, not the number of distinct slots written.
						V.iNMatM += Ds;
						bMaterial = true;
					}

					//-----e MATERIAL-------

					if (k >= 10 & bEMaterial == false && string.Compare(Strs.Substring(0, 10), "m_material") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;
							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// Same as material, with two extra values in fields 4 and 5.
							En = iMatM + int.Parse(ar2[0]);

							//----容量不足時ﾃﾞｰﾀ拡張----
							if (En > V.iReNM) {
								m = (En / V.iMATmax + 1) * V.iMATmax;
								RedimNodes(0, 0, m, 0, 0, 0, 0);
							}

							V.dEE[En] = double.Parse(ar2[1]);
							V.dPP[En] = double.Parse(ar2[2]);
							V.dHH[En] = double.Parse(ar2[3]);
							V.dBB[En] = double.Parse(ar2[4]);
							V.dMM[En] = double.Parse(ar2[5]);
							V.iIDMatM[En] = 1;
						}
						V.iNMatM += Ds;

						bEMaterial = true;
					}

					//-----conductance-------
					if (k >= 11 & bConductance == false && string.Compare(Strs.Substring(0, 11), "conductance") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;
							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// D-kind materials are offset by iMatD. Field 1 and field 2 fill rows
							// 1 and 2 of dMatD.
							En = iMatD + int.Parse(ar2[0]);

							//----容量不足時ﾃﾞｰﾀ拡張----
							if (En > V.iReNM) {
								m = (En / V.iMATmax + 1) * V.iMATmax;
								RedimNodes(0, 0, m, 0, 0, 0, 0);
							}

							V.dMatD[1, En] = double.Parse(ar2[1]);
							V.dMatD[2, En] = double.Parse(ar2[2]);
							V.iIDMatD[En] = 1;
						}
						V.iNMatD += Ds;

						bConductance = true;
					}

					//-----t Material-------
					if (k >= 10 & bTemperature == false && string.Compare(Strs.Substring(0, 10), "t_material") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// Fills the same dMatD rows and counter as conductance. It has its own
							// flag, so a file may contain both sections.
							En = iMatD + int.Parse(ar2[0]);

							//----容量不足時ﾃﾞｰﾀ拡張----
							if (En > V.iReNM) {
								m = (En / V.iMATmax + 1) * V.iMATmax;
								RedimNodes(0, 0, m, 0, 0, 0, 0);
							}

							V.dMatD[1, En] = double.Parse(ar2[1]);
							V.dMatD[2, En] = double.Parse(ar2[2]);
							V.iIDMatD[En] = 1;
						}
						V.iNMatD += Ds;
						bTemperature = true;
					}

					//-----p PROPERTY-------
					if (k >= 10 & bPPRoperty == false && string.Compare(Strs.Substring(0, 10), "p_property") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// P-kind materials are offset by iMatP and fill three rows of dMatP.
							En = iMatP + int.Parse(ar2[0]);

							//----容量不足時ﾃﾞｰﾀ拡張----
							if (En > V.iReNM) {
								m = (En / V.iMATmax + 1) * V.iMATmax;
								RedimNodes(0, 0, m, 0, 0, 0, 0);
							}

							V.dMatP[1, En] = double.Parse(ar2[1]);
							V.dMatP[2, En] = double.Parse(ar2[2]);
							V.dMatP[3, En] = double.Parse(ar2[3]);
							V.iIDMatP[En] = 1;
						}
						V.iNMatP += Ds;
						bPPRoperty = true;
					}

					//-----p MATERIAL-------
					if (k >= 10 & bPMaterial == false && string.Compare(Strs.Substring(0, 10), "p_material") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							En = iMatP + int.Parse(ar2[0]);

							//----容量不足時ﾃﾞｰﾀ拡張----
							if (En > V.iReNM) {
								m = (En / V.iMATmax + 1) * V.iMATmax;
								RedimNodes(0, 0, m, 0, 0, 0, 0);
							}

							V.dMatP[1, En] = double.Parse(ar2[1]);
							V.dMatP[2, En] = double.Parse(ar2[2]);
							V.dMatP[3, En] = double.Parse(ar2[3]);
							V.iIDMatP[En] = 1;
							// The first imported p_material slot number is shown in
							// frm2.textBox22.
							if (n == 1) {
								frm2.textBox22.Text = En.ToString();
							}

						}
						V.iNMatP += Ds;
						bPMaterial = true;
					}

					//-----e TEMPERATURE-------
					if (k >= 13 & bETemp == false && string.Compare(Strs.Substring(0, 13), "e_temperature") == 0) {
						// Reads 3 × 3 rows per imported element, so j elements need 9·j lines.
						// Fields 3 and 4 hold the two temperature values.
						for (n = 1; n <= j; n++) {
							for (o = 1; o <= 3; o++) {
								for (m = 1; m <= 3; m++) {
									lineNo = lineNo + 1;

									Ar = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

									string[] ar2 = null;
									ar2 = Ar.Split(',');
									V.dETemp0[o, m, V.iNE + n] = double.Parse(ar2[3]);
									V.dETemp[o, m, V.iNE + n] = double.Parse(ar2[4]);
									if (Math.Abs(V.dETemp0[o, m, V.iNE + n]) > V.dSmall | Math.Abs(V.dETemp0[o, m, V.iNE + n]) > V.dSmall) {
										V.bHexpFlag = true;
									}

								}
							}
						}
						// bHexpFlag ends true whenever this section is present, whatever values
						// were read.
						V.bHexpFlag = true;
						bETemp = true;
					}

					//-----constraints-------
					if (k >= 11 & bConstraints == false && string.Compare(Strs.Substring(0, 11), "constraints") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// Node numbers are offset by iNP. Row 1 of iIB stores the node's own
							// index, and rows 2 and 3 store the two integer codes as read.
							En = V.iNP + int.Parse(ar2[0]);
							V.iIB[1, En] = En;
							V.iIB[2, En] = int.Parse(ar2[1]);
							V.iIB[3, En] = int.Parse(ar2[2]);
							V.dIBX[En] = double.Parse(ar2[3]);
							V.dIBY[En] = double.Parse(ar2[4]);

						}
						V.iNB += Ds;
						bConstraints = true;
					}

					//-----tie node-------
					if (k >= 7 & bTieNode == false && string.Compare(Strs.Substring(0, 7), "tienode") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						//----容量不足時ﾃﾞｰﾀ拡張----
						if (V.iNTie + Ds > V.iReTie) {
							m = ((V.iNTie + Ds) / V.iTNGmax + 1) * V.iTNGmax;
							RedimNodes(0, 0, 0, 0, 0, 0, m);
						}

						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// The two node fields are shifted by iNP, and the third value is
							// stored as read.
							V.iTieNode[1, V.iNTie + n] = V.iNP + int.Parse(ar2[0]);
							V.iTieNode[2, V.iNTie + n] = V.iNP + int.Parse(ar2[1]);
							V.iTieNode[3, V.iNTie + n] = int.Parse(ar2[2]);

						}
						V.iNTie += Ds;
						bTieNode = true;
					}

					//-----fource-------
					if (k >= 5 & bForce == false && string.Compare(Strs.Substring(0, 5), "force") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// Marks each loaded node in bSFXY, and iNF grows by the row count.
							En = V.iNP + int.Parse(ar2[0]);
							V.dFX[En] = double.Parse(ar2[1]);
							V.dFY[En] = double.Parse(ar2[2]);
							V.bSFXY[En] = true;

						}
						V.iNF += Ds;
						bForce = true;
					}

					//-----node temperature-------
					if (k >= 13 & bNTemp == false && string.Compare(Strs.Substring(0, 13), "n_temperature") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;
							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							ar2 = As.Split(',');
							// Field 2 is stored unshifted in iCNTemp.
							En = V.iNP + int.Parse(ar2[0]);
							V.dNTemp[En] = double.Parse(ar2[1]);
							V.bSNTemp[En] = true;
							V.iCNTemp[En] = int.Parse(ar2[2]);

						}
						V.iNNV += Ds;
						bNTemp = true;
					}

					//-----node heat generation-------
					if (k >= 12 & bNGen == false && string.Compare(Strs.Substring(0, 12), "n_generation") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// Same layout as n_temperature, writing the generation arrays and the
							// iNNG counter.
							En = V.iNP + int.Parse(ar2[0]);
							V.dNGen[En] = double.Parse(ar2[1]);
							V.bSNGen[En] = true;
							V.iCNGen[En] = int.Parse(ar2[2]);

						}
						V.iNNG += Ds;
						bNGen = true;
					}

					//-----heat transfer-------
					if (k >= 10 & bHTRANS == false && string.Compare(Strs.Substring(0, 10), "h_transfer") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						//----容量不足時ﾃﾞｰﾀ拡張----
						if (V.iNumHT + Ds > V.iReNP) {
							m = ((V.iNumHT + Ds) / V.iNPEmax + 1) * V.iNPEmax;
							RedimNodes(m, 0, 0, 0, 0, 0, 0);
						}
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// Field 0 is not read. Fields 3–6 are stored as read, and field 7 is
							// shifted by iNE as an element number.
							V.dCoeffH[1, V.iNumHT + n] = double.Parse(ar2[1]);
							V.dCoeffH[2, V.iNumHT + n] = double.Parse(ar2[2]);
							V.iCoeffN[1, V.iNumHT + n] = int.Parse(ar2[3]);
							V.iCoeffN[2, V.iNumHT + n] = int.Parse(ar2[4]);
							V.iCoeffN[3, V.iNumHT + n] = int.Parse(ar2[5]);
							V.iCoeffN[4, V.iNumHT + n] = int.Parse(ar2[6]);
							V.iCoeffN[5, V.iNumHT + n] = V.iNE + int.Parse(ar2[7]);

						}
						V.iNumHT += Ds;
						bHTRANS = true;
					}

					//-----element heat generation-------
					if (k >= 12 & bEGen == false && (string.Compare(Strs.Substring(0, 12), "e_generation") == 0 | string.Compare(Strs.Substring(0, 12), "h_generation") == 0)) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;
							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							ar2 = As.Split(',');
							En = V.iNE + int.Parse(ar2[0]);
							V.dEGen[En] = double.Parse(ar2[1]);
							V.bSEGen[En] = true;
							V.iCEGen[En] = int.Parse(ar2[2]);

						}
						V.iNNE += Ds;
						bEGen = true;
					}

					//-----polar constant-------
					if (k >= 5 & bPolar == false && string.Compare(Strs.Substring(0, 5), "polar") == 0) {
						// Like e_temperature, this reads 9 rows per imported element. Fields 1 and
						// 2 go to the last-but-one index 1 and 2 of dPolarV.
						for (n = 1; n <= j; n++) {
							for (o = 1; o <= 3; o++) {
								for (m = 1; m <= 3; m++) {
									lineNo = lineNo + 1;
									Ar = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

									string[] ar2 = null;
									ar2 = Ar.Split(',');
									V.dPolarV[o, m, 1, V.iNE + n] = double.Parse(ar2[1]);
									V.dPolarV[o, m, 2, V.iNE + n] = double.Parse(ar2[2]);

								}
							}
						}
						bPolar = true;
					}

					//-----INFINITE ELEMENT-------
					if (k >= 8 & bInfEL == false && string.Compare(Strs.Substring(0, 8), "infinite") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							// Element numbers are offset by iNE. Field 1 is stored as read.
							En = V.iNE + int.Parse(ar2[0]);
							V.iInfE[En] = int.Parse(ar2[1]);

						}
						V.iNInf += Ds;
						bInfEL = true;
					}

					//-----LINE-------
					if (k >= 4 & bLine == false && string.Compare(Strs.Substring(0, 4), "line") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						// Line capacity grows to the next multiple of iCRVmax before rows are
						// written after the existing iTLN lines. Coordinates are not offset.
						if (V.iTLN + Ds > V.iReLN) {
							m = ((V.iTLN + Ds) / V.iCRVmax + 1) * V.iCRVmax;
							RedimNodes(0, 0, 0, m, 0, 0, 0);
						}
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							V.dLx1[V.iTLN + n] = double.Parse(ar2[0]);
							V.dLy1[V.iTLN + n] = double.Parse(ar2[1]);
							V.dLx2[V.iTLN + n] = double.Parse(ar2[2]);
							V.dLy2[V.iTLN + n] = double.Parse(ar2[3]);
							En = int.Parse(ar2[4]);
							// Any nonzero flag sets bLDele.
							if (En == 0) {
								V.bLDele[V.iTLN + n] = false;
							} else {
								V.bLDele[V.iTLN + n] = true;
							}

							//----ﾒｯｼｭ間隔指定ﾃﾞｰﾀがある時に保存するように----
							if (ar2.Length == 6) {
								V.iLDiv[V.iTLN + n] = int.Parse(ar2[5]);
							}

						}
						V.iTLN += Ds;
						bLine = true;
					}

					//-----ARC-------
					if (k >= 3 & bArc == false && string.Compare(Strs.Substring(0, 3), "arc") == 0) {
						lineNo = lineNo + 1;
						As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] ar2 = null;

						Ds = int.Parse(As);
						// Same handling as line for arcs: centre, radius, two angles, a delete
						// flag, and an optional seventh division field.
						if (V.iTCN + Ds > V.iReCN) {
							m = ((V.iTCN + Ds) / V.iCRVmax + 1) * V.iCRVmax;
							RedimNodes(0, 0, 0, 0, m, 0, 0);
						}
						for (n = 1; n <= Ds; n++) {
							lineNo = lineNo + 1;

							As = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);

							ar2 = As.Split(',');
							V.dCntX[V.iTCN + n] = double.Parse(ar2[0]);
							V.dCntY[V.iTCN + n] = double.Parse(ar2[1]);
							V.dRad[V.iTCN + n] = double.Parse(ar2[2]);
							V.dAng1[V.iTCN + n] = double.Parse(ar2[3]);
							V.dAng2[V.iTCN + n] = double.Parse(ar2[4]);
							En = int.Parse(ar2[5]);
							if (En == 0) {
								V.bCDele[V.iTCN + n] = false;
							} else {
								V.bCDele[V.iTCN + n] = true;
							}

							//----ﾒｯｼｭ間隔指定ﾃﾞｰﾀがある時に保存するように----
							if (ar2.Length == 7) {
								V.iCDiv[V.iTCN + n] = int.Parse(ar2[6]);
							}
						}
						V.iTCN += Ds;
						bArc = true;
					}
				}

				// The frm2 order and frm3 type radio buttons are refreshed from the final
				// settings. An iCMType outside 0–2 changes neither frm3 button.
				if (V.bOrder2nd == false) {
					frm2.radioButton1.Checked = true;
				} else {
					frm2.radioButton2.Checked = true;
				}

				if (V.iCMType == 0) {
					frm3.radioButton1.Checked = true;
				} else if (V.iCMType == 1) {
					frm3.radioButton2.Checked = true;
				} else if (V.iCMType == 2) {
					frm3.radioButton3.Checked = true;
				}

				// Node and element totals advance only after the loop. Every section therefore
				// used the pre-import iNP and iNE as offsets, whatever order the sections came in.
				V.iNP = V.iNP + i;
				V.iNE = V.iNE + j;

				V.iCalcNE1 = 0;
				V.iCalcNP1 = 0;
				V.iCalcNE2 = 0;
				V.iCalcNP2 = 0;

				frm5.label9.Text = V.iTLN.ToString();
				frm5.label5.Text = V.iTCN.ToString();

				V.iNewList[1] = 0;
				V.iNewList[2] = 0;
				V.iNewList[3] = 0;

				// List views are rebuilt only when they are shown.
				if ((V.bShowPList)) {
					MList();
					TList();
					PList();
				}

				int iMatMax = 1;
				int iMatDmax = 1;
				int iMatPmax = 1;

				// Finds the highest slot with a nonzero flag for each kind, defaulting to 1, and
				// shows the next number. Example: highest registered M slot 5 displays 6.
				for (n = 1; n <= V.iReNM; n++) {
					if (V.iIDMatM[n] != 0) {
						iMatMax = n;
					}
				}
				frm10.textBox11.Text = Convert.ToString(iMatMax + 1);

				for (n = 1; n <= V.iReNM; n++) {
					if (V.iIDMatD[n] != 0) {
						iMatDmax = n;
					}
				}
				frm10.textBox12.Text = Convert.ToString(iMatDmax + 1);

				for (n = 1; n <= V.iReNM; n++) {
					if (V.iIDMatP[n] != 0) {
						iMatPmax = n;
					}
				}
				frm10.textBox13.Text = Convert.ToString(iMatPmax + 1);

				if ((V.bShowEList)) {
					EList();
					NList();
				}

				if ((V.bShowCList)) {
					LList();
					AList();
				}

				// The heat-transfer check runs only when entries exist, whether imported or
				// already present.
				if (V.iNumHT != 0) {
					CheckHeat();
				}

				V.strCalcInfo1 = "";
				V.strCalcInfo2 = "";
				// Calculation info is cleared and the model is marked changed. Drawing is reset
				// unless iPFlag is 2.
				V.bDirtFlag = true;
				if (V.iPFlag != 2) {
					DrawReset();
				}

				LampOff();
				ModeReset();
				RenumReset();
				V.iMFlag = 0;
				calc.DispFileOut();

			} catch {
				bImportFile = true;
				LampOff();
				ModeReset();
				BackUPRestore(true);
				V.bViewRedraw = true;
				mdraw.RefreshDraw();
				V.bViewRedraw = false;
				if (lineNo == 0) {
					frm1.statusBarPanel4.Text = "モデルのインポートに失敗しました.";
					WriteLog();
				} else {
					// lineNo is the last line read, which for a bad row inside a section is that
					// row itself.
					frm1.statusBarPanel4.Text = "モデルのインポートに失敗しました.ﾌｧｲﾙの" + lineNo.ToString() + "行目のﾃﾞｰﾀﾌｫｰﾏｯﾄが異なっています.";
					WriteLog();
				}
			}

			// Reached on success and after the catch. The early-return failures restore the cursor
			// themselves.
			WaitCursor(false, 0);
			return bImportFile;
		}
	}
}
