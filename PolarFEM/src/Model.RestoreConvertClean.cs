/*
 * Implements the model's undo restore, conversion between 4-node and 8-node quadrilateral meshes,
 * element deletion, node merging and element cleanup, all on shared 1-based arrays sized by
 * counters such as iNP, iNE and iNTie. Each editing method first records an undo snapshot with
 * BackUPSave and a label, then edits the arrays, then compacts numbering with bCompElem or
 * bCompNode. It then rechecks ties and heat transfer and resizes the arrays with RedimNodes.
 * BackUPRestore copies every T-prefixed snapshot field back and refreshes the visible lists.
 * Whenever a helper returns true, bAFlag is cleared.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM
{
	public partial class Model : V
	{
		// ◆◆◆--- 取り消し実行 ---◆◆◆

		public void BackUPRestore(bool results = true)
		{
			// The three type numbers default to 1 and stay 1 when no material row is flagged in
			// the PList block below.
			int i, j, k, TypeM, TypeD, TypeP;
			TypeM = 1;
			TypeD = 1;
			TypeP = 1;

			//--- １次要素２次要素フラグ ---
			bOrder2nd = bTOrder2nd;
			if (!bOrder2nd)
			{
				frm2.radioButton1.PerformClick();
			}
			else
			{
				frm2.radioButton2.PerformClick();
			}

			//--- 添字上限値を現在のものに設定 ---
			//    マトリックスを初期化
			RedimNodes(iTNP, iTNE, iReNMBak, iTTLN, iTTCN, iReSubBak, iTNTie);
			for (i = 1; i <= iReNM; i++)
			{
				iIDMatM[i] = 0;
				dEE[i] = 0.0;
				dPP[i] = 0.0;
				dHH[i] = 0.0;
				dBB[i] = 0.0;
				dMM[i] = 0.0;
				iIDMatD[i] = 0;
				for (j = 1; j <= 2; j++)
				{
					dMatD[j, i] = 0.0;
				}
				iIDMatP[i] = 0;
				for (j = 1; j <= 3; j++)
				{
					dMatP[j, i] = 0.0;
				}
			}
			RedimNodes(iReNPBak, iReNEBak, iReNMBak, iReLNBak, iReCNBak, iReSubBak, iReTieBak);

			//--- 数字を復活 ---
			iNE = iTNE;
			iNP = iTNP;
			iNMatM = iTNMatM;
			iNF = iTNF;
			iNB = iTNB;
			iNTie = iTNTie;
			iNNM = iTNNM;

			// iNP was just restored from iTNP, so this loop copies exactly the snapshot's nodes:
			// coordinates, boundary values, forces and the three boundary codes.
			for (i = 1; i <= iNP; i++)
			{
				dXX[i] = dTXX[i];
				dYY[i] = dTYY[i];
				dIBX[i] = dTIBX[i];
				dIBY[i] = dTIBY[i];
				dFX[i] = dTFX[i];
				dFY[i] = dTFY[i];
				bSFXY[i] = bTSFXY[i];
				for (j = 1; j <= 3; j++)
				{
					iIB[j, i] = iTIB[j, i];
				}
			}

			for (i = 1; i <= iNE; i++)
			{
				iMatM[i] = iTMatM[i];
				// Eight node slots per element: 1–4 are corners and 5–8 are midside nodes, where
				// slot j+4 lies on the edge from corner j to corner j+1 (see Convert2nd).
				for (j = 1; j <= 8; j++)
				{
					iINode[j, i] = iTINode[j, i];
				}
				for (k = 1; k <= 3; k++)
				{
					for (j = 1; j <= 3; j++)
					{
						dETemp0[j, k, i] = dTETemp0[j, k, i];
						dETemp[j, k, i] = dTETemp[j, k, i];
					}
				}
			}

			// Material property rows are copied over the full table size iReNM rather than over a
			// used-material count.
			for (i = 1; i <= iReNM; i++)
			{
				dEE[i] = dTEE[i];
				dPP[i] = dTPP[i];
				dHH[i] = dTHH[i];
				dBB[i] = dTBB[i];
				dMM[i] = dTMM[i];
				iIDMatM[i] = iTIDMatM[i];
			}

			for (i = 1; i <= iNTie; i++)
			{
				for (j = 1; j <= 3; j++)
				{
					iTieNode[j, i] = iTTieNode[j, i];
				}
			}

			iNMatD = iTNMatD;
			iNNT = iTNNT;
			iNNV = iTNNV;
			iNNG = iTNNG;
			iNumHT = iTNumHT;
			iNNE = iTNNE;
			iNInf = iTNInf;

			for (i = 1; i <= iNP; i++)
			{
				dNTemp[i] = dTNTemp[i];
				bSNTemp[i] = bTSNTemp[i];
				iCNTemp[i] = iTCNTemp[i];
				dNGen[i] = dTNGen[i];
				bSNGen[i] = bTSNGen[i];
				iCNGen[i] = iTCNGen[i];
			}

			for (i = 1; i <= iNE; i++)
			{
				iMatD[i] = iTMatD[i];
				dEGen[i] = dTEGen[i];
				bSEGen[i] = bTSEGen[i];
				iCEGen[i] = iTCEGen[i];
				iInfE[i] = iTInfE[i];
			}

			for (i = 1; i <= iReNM; i++)
			{
				iIDMatD[i] = iTIDMatD[i];
				for (j = 1; j <= 4; j++)
				{
					dMatD[j, i] = dTMatD[j, i];
				}
			}

			for (i = 1; i <= iNumHT; i++)
			{
				for (j = 1; j <= 2; j++)
				{
					dCoeffH[j, i] = dTCoeffH[j, i];
				}
				for (j = 1; j <= 5; j++)
				{
					iCoeffN[j, i] = iTCoeffN[j, i];
				}
			}

			// CheckHeat runs only after the heat-transfer coefficient tables have been restored,
			// since it reads iNumHT and the restored data.
			CheckHeat();
			iNMatP = iTNMatP;
			for (i = 1; i <= iNE; i++)
			{
				iMatP[i] = iTMatP[i];
			}

			for (i = 1; i <= iReNM; i++)
			{
				iIDMatP[i] = iTIDMatP[i];
				for (j = 1; j <= 3; j++)
				{
					dMatP[j, i] = dTMatP[j, i];
				}
			}

			iTLN = iTTLN;
			iTCN = iTTCN;

			for (i = 1; i <= iTLN; i++)
			{
				dLx1[i] = dTLx1[i];
				dLy1[i] = dTLy1[i];
				dLx2[i] = dTLx2[i];
				dLy2[i] = dTLy2[i];
				bLDele[i] = bTLDele[i];
				iLDiv[i] = iTLDiv[i];
			}

			for (i = 1; i <= iTCN; i++)
			{
				dCntX[i] = dTCntX[i];
				dCntY[i] = dTCntY[i];
				dRad[i] = dTRad[i];
				dAng1[i] = dTAng1[i];
				dAng2[i] = dTAng2[i];
				bCDele[i] = bTCDele[i];
				iCDiv[i] = iTCDiv[i];
			}

			iCalcNE1 = iTCalcNE1;
			iCalcNE2 = iTCalcNE2;
			iCalcNP1 = iTCalcNP1;
			iCalcNP2 = iTCalcNP2;

			// With results false, the restored model drops analysis state. bAFlag and the
			// calculation flags further down are forced false, and bTAFlag is reset in both
			// branches.
			if (results)
			{
				bAFlag = bTAFlag;
				bTAFlag = false;
			}
			else
			{
				bAFlag = false;
				bTAFlag = false;
			}
			bDirtFlag = bTDirtFlag;
			bHexpFlag = bTHexpFlag;
			dWScale = dTWScale;
			dVScale = dTVScale;
			bPolarSet = bTPolarSet;
			// label33 is coloured only when polar data is set and bNoPiezoCalc is false. If polar
			// data is set but bNoPiezoCalc is true, its current colour is left unchanged.
			if (bPolarSet)
			{
				if (!bNoPiezoCalc)
				{
					frm3.label33.BackColor = MSColor[10];
				}
			}
			else
			{
				frm3.label33.BackColor = SystemColors.Control;
			}
			bConstEFlag = bTConstEFlag;
			if (bConstEFlag)
			{
				frm3.label20.BackColor = MSColor[10];
			}
			else
			{
				frm3.label20.BackColor = SystemColors.Control;
			}
			for (i = 1; i <= 3; i++)
			{
				iNewList[i] = iTNewList[i];
			}

			//--- EList() ---
			if (bShowEList)
			{
				EList();
				NList();
			}

			//--- PList() ---
			if (bShowPList)
			{
				// Each type number becomes one past the last row whose ID equals 1. For example,
				// if iIDMatM[3] is the last such row, textBox11 shows 4.
				for (i = 1; i <= iReNM; i++)
				{
					if (iIDMatM[i] == 1)
					{
						TypeM = i + 1;
					}
					if (iIDMatD[i] == 1)
					{
						TypeD = i + 1;
					}
					if (iIDMatP[i] == 1)
					{
						TypeP = i + 1;
					}
				}
				frm10.textBox11.Text = TypeM.ToString();
				frm10.textBox12.Text = TypeD.ToString();
				frm10.textBox13.Text = TypeP.ToString();
				MList();
				TList();
				PList();
			}

			//--- CList() ---
			if (bShowCList)
			{
				LList();
				AList();
			}

			//--- フラグ ---
			if (results)
			{
				bCalcDyn = bTCalcDyn;
				bCalcHDyn = bTCalcHDyn;
				bCalcEigen = bTCalcEigen;
				bScalarDef = bTScalarDef;
				bScalarTemp = bTScalarTemp;
			}
			else
			{
				bCalcDyn = false;
				bCalcHDyn = false;
				bCalcEigen = false;
				bScalarDef = false;
				bScalarTemp = false;
			}
			calc.DispFileOut();

			iNEX = iTNEX;
			iNIN = iTNIN;
			iNBEmax = iTNBEmax;
			iNBImax = iTNBImax;
			// Boundary lists are reallocated with a spare index 0 for 1-based access. Only the
			// first iIBEX[i] or iIBIN[i] entries of each row are copied.
			iIBEX = new int[iNEX + 1];
			iIBIN = new int[iNIN + 1];
			iIBNE = new int[iNEX + 1, iNBEmax + 1];
			bIBNE = new bool[iNEX + 1, iNBEmax + 1];
			iIBNI = new int[iNIN + 1, iNBImax + 1];
			bIBNI = new bool[iNIN + 1, iNBImax + 1];

			for (i = 1; i <= iNEX; i++)
			{
				iIBEX[i] = iTIBEX[i];
				for (j = 1; j <= iIBEX[i]; j++)
				{
					iIBNE[i, j] = iTIBNE[i, j];
					bIBNE[i, j] = bTIBNE[i, j];
				}
			}
			for (i = 1; i <= iNIN; i++)
			{
				iIBIN[i] = iTIBIN[i];
				for (j = 1; j <= iIBIN[i]; j++)
				{
					iIBNI[i, j] = iTIBNI[i, j];
					bIBNI[i, j] = bTIBNI[i, j];
				}
			}

			//--- その他 ---
			mesh.List1Fresh();
			mesh.List2Fresh();
			// The restore consumes the snapshot: BackUPFlag is cleared and the toolbar tooltip is
			// set to the text meaning there is nothing to undo.
			BackUPFlag = false;
			frm1.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";
		}

		// ◆◆◆--- １次要素２次要素変換 ---◆◆◆

		public bool Convert2nd()
		{
			// Returns false on success and true if any exception is caught. On failure the status
			// text is cleared and the wait cursor is released.
			try
			{
				WaitCursor(true, 0);
				Application.DoEvents();

				BackUPSave("1次→2次要素変換");
				frm1.statusBarPanel4.Text = "1次要素を2次要素に変換しています...";
				WriteLog();
				Application.DoEvents();

				int i, j, L, K, ID, JD, iNPSet;
				int IEDGE = 0;
				// IAC[element, edge] holds the neighbouring element across that edge. FLAG[edge,
				// element] marks edges whose midside slot is already filled; note the swapped
				// index order.
				int[,] IAC = new int[iNE + 1, 5];
				bool[,] FLAG = new bool[5, iNE + 1];

				// Capacity is 8·iNE rounded down to a multiple of iNPEmax plus one block. For
				// example, iNE=100 and iNPEmax=500 give 800/500=1, so 500+500=1000.
				iNPSet = 8 * iNE / iNPEmax * iNPEmax + iNPEmax;
				RedimNodes(iNPSet, 0, 0, 0, 0, 0, 0);

				i = 1;
				while (i <= iNE)
				{
					j = 1;
					while (j <= 4)
					{
						// Edge j runs from corner j to corner j+1 and wraps from 4 to 1. Collapsed
						// edges, whose two corners are the same node, are skipped.
						K = j + 1;
						if (K > 4) K = 1;
						if (iINode[j, i] != iINode[K, i])
						{
							for (L = i + 1; L <= iNE; L++)
							{
								for (ID = 1; ID <= 4; ID++)
								{
									JD = ID + 1;
									if (JD > 4) JD = 1;
									if ((iINode[ID, L] != iINode[JD, L]))
									{
										// Two elements share an edge when it runs in opposite
										// directions, so i's j→K must match L's JD→ID. Only later
										// elements L are scanned, and both IAC entries are set at
										// once.
										if ((iINode[j, i] == iINode[JD, L]) & (iINode[K, i] == iINode[ID, L]))
										{
											IAC[i, j] = L;
											IAC[L, ID] = i;
										}
									}
								}
							}
						}
						j++;
					}
					i++;
				}

				i = 1;
				while (i <= iNE)
				{
					j = 1;
					while (j <= 4)
					{
						if (!FLAG[j, i])
						{
							K = j + 1;
							if (K > 4) K = 1;
							// A collapsed edge gets its corner node as its midside node, so no new
							// node is created.
							if (iINode[j, i] == iINode[K, i])
							{
								iINode[j + 4, i] = iINode[j, i];
								FLAG[j, i] = true;
							}
							else
							{
								// A new node is placed at the edge midpoint. For example, corners
								// at (0,0) and (2,4) give (1,2).
								iNP++;
								iINode[j + 4, i] = iNP;
								dXX[iNP] = 0.5 * (dXX[iINode[j, i]] + dXX[iINode[K, i]]);
								dYY[iNP] = 0.5 * (dYY[iINode[j, i]] + dYY[iINode[K, i]]);
								FLAG[j, i] = true;
								// If a neighbour shares the edge, EDGE finds which of the
								// neighbour's edges points back to i, and that edge reuses the
								// same new node. This keeps the two elements connected.
								if (IAC[i, j] != 0)
								{
									EDGE(IAC[i, j], i, IAC, ref IEDGE);
									if (!FLAG[IEDGE, IAC[i, j]])
									{
										iINode[IEDGE + 4, IAC[i, j]] = iNP;
										FLAG[IEDGE, IAC[i, j]] = true;
									}
								}
							}
						}
						j++;
					}
					i++;
				}

				// Shrinks capacity to the real count. For example, iNP=730 and iNPEmax=500 give
				// 500+500=1000.
				iNPSet = iNP / iNPEmax * iNPEmax + iNPEmax;
				RedimNodes(iNPSet, 0, 0, 0, 0, 0, 0);

				// Every element's iInfE entry is reset and iNInf is set to zero after conversion.
				if (iNInf != 0)
				{
					i = 1;
					while (i <= iNE)
					{
						iInfE[i] = 0;
						i++;
					}
					iNInf = 0;
				}

				bOrder2nd = true;
				frm2.radioButton2.PerformClick();
				bDirtFlag = true;
				if (bShowEList)
				{
					EList();
					NList();
				}

				WaitCursor(false, 0);
				return false;
			}
			catch
			{
				frm1.statusBarPanel4.Text = "";
				WaitCursor(false, 0);
				return true;
			}
		}
		/// <summary>
		/// Sets IEDGE to the last edge of element L whose neighbour entry equals K. If there is no
		/// match, IEDGE keeps its incoming value.
		/// </summary>
		private void EDGE(int L, int K, int[,] JAC, ref int IEDGE)
		{
			for (int j = 1; j <= 4; j++)
			{
				if (JAC[L, j] == K) IEDGE = j;
			}
		}

		// ◆◆◆--- ２次要素１次要素変換 ---◆◆◆

		public bool Convert1st()
		{
			try
			{
				int i, j, iNPSet, iNTSet;

				WaitCursor(true, 0);
				Application.DoEvents();

				// FLAG marks every node used as a corner of some element. Midside slots that hold
				// a corner node, as on collapsed edges, are therefore kept.
				bool[] FLAG = new bool[iNP + 1];

				BackUPSave("2次→1次要素変換");
				frm1.statusBarPanel4.Text = "2次要素を1次要素に変換しています...";
				WriteLog();
				Application.DoEvents();

				for (i = 1; i <= iNE; i++)
				{
					for (j = 1; j <= 4; j++)
					{
						FLAG[iINode[j, i]] = true;
					}
				}
				// Midside-only nodes have their coordinates zeroed and their slot cleared.
				// bCompNode then removes the unreferenced numbers.
				for (i = 1; i <= iNE; i++)
				{
					for (j = 5; j <= 8; j++)
					{
						if (!FLAG[iINode[j, i]])
						{
							dXX[iINode[j, i]] = 0.0;
							dYY[iINode[j, i]] = 0.0;
							iINode[j, i] = 0;
						}
					}
				}

				bOrder2nd = false;

				frm1.statusBarPanel4.Text = "2次→1次要素変換...節点番号を圧縮しています...";
				WriteLog();
				Application.DoEvents();
				if (bCompNode()) bAFlag = false;
				TieCheck();

				frm1.statusBarPanel4.Text = "2次→1次要素変換...熱伝達を修正しています...";
				WriteLog();
				Application.DoEvents();
				if (bHTCheck(true)) bAFlag = false;
				CheckHeat();

				iNPSet = iNP / iNPEmax * iNPEmax + iNPEmax;
				// Tie capacity is rounded up in blocks of iTNGmax, the same way nodes use iNPEmax.
				iNTSet = iNTie / iTNGmax * iTNGmax + iTNGmax;
				RedimNodes(iNPSet, 0, 0, 0, 0, 0, iNTSet);
				TieCheck();

				bDirtFlag = true;

				if (bShowEList)
				{
					EList();
					NList();
				}

				frm2.radioButton1.PerformClick();

				WaitCursor(false, 0);
				return false;
			}
			catch
			{
				frm1.statusBarPanel4.Text = "";
				WaitCursor(false, 0);
				return true;
			}
		}

		// ◆◆◆--- 要素削除 ---◆◆◆

		public int iDeleteElem()
		{
			WaitCursor(true, 0);
			Application.DoEvents();

			int i, j, K, L, M, iNPSet, iNESet, iNTSet;

			bool[] FLAG = new bool[iNP + 1];

			frm1.statusBarPanel4.Text = "要素を削除しています...";
			WriteLog();
			Application.DoEvents();

			BackUPSave("要素削除");

			//--- アクティブウィンドウで扱う最大要素数 ---
			if (!bOrder2nd)
			{
				M = 4;
			}
			else
			{
				M = 8;
			}

			//--- 要素削除 ---
			for (i = 1; i <= iNElemSet; i++)
			{
				L = iElemSet[i];
				for (j = 1; j <= M; j++)
				{
					iINode[j, L] = 0;
				}
			}

			// FLAG marks nodes still referenced by a surviving element. Slots that are zero are
			// skipped so that index 0 is not marked.
			L = 1;
			while (L <= iNE)
			{
				i = 1;
				while (i <= M)
				{
					if (iINode[i, L] != 0)
					{
						FLAG[iINode[i, L]] = true;
					}
					i++;
				}
				L++;
			}

			// A tie endpoint loses its node when no surviving element uses it. M is reused here as
			// the second tie node, so it no longer holds the slot count.
			i = 1;
			while (i <= iNTie)
			{
				K = iTieNode[1, i];
				M = iTieNode[2, i];
				if (!FLAG[K])
				{
					iTieNode[1, i] = 0;
				}
				if (!FLAG[M])
				{
					iTieNode[2, i] = 0;
				}
				i++;
			}
			TieCheck();

			frm1.statusBarPanel4.Text = "要素を削除...要素番号を圧縮しています...";
			WriteLog();
			Application.DoEvents();
			if (bCompElem()) bAFlag = false;

			frm1.statusBarPanel4.Text = "要素を削除...節点番号を圧縮しています...";
			WriteLog();
			Application.DoEvents();
			if (bCompNode()) bAFlag = false;

			TieCheck();
			if (iNumHT != 0)
			{
				frm1.statusBarPanel4.Text = "要素を削除...熱伝達を修正しています...";
				WriteLog();
				Application.DoEvents();
				if (bHTCheck(true)) bAFlag = false;
			}
			CheckHeat();

			iNPSet = iNP / iNPEmax * iNPEmax + iNPEmax;
			// The element capacity is rounded with iNPEmax, the same block size used for nodes.
			iNESet = iNE / iNPEmax * iNPEmax + iNPEmax;
			iNTSet = iNTie / iTNGmax * iTNGmax + iTNGmax;
			RedimNodes(iNPSet, iNESet, 0, 0, 0, 0, iNTSet);

			InfCheck();

			TieCheck();

			// The model is marked clean only when no elements remain and iTLN and iTCN are both
			// zero.
			if (iNE == 0 & iTLN == 0 & iTCN == 0)
			{
				bDirtFlag = false;
			}
			else
			{
				bDirtFlag = true;
			}

			if (bShowEList)
			{
				EList();
				NList();
			}

			WaitCursor(false, 0);
			// Returns the element count left after deletion and compaction.
			return iNE;
		}

		// ◆◆◆--- 節点マージ ---◆◆◆

		public int iNodeMergeAll(ref bool Error)
		{
			WaitCursor(true, 0);
			frm1.statusBarPanel4.Text = "全節点をマージしています...";
			WriteLog();
			Application.DoEvents();

			int i;
			int PnlNum = iNP;

			// Unless bAutoMerge is set, the tolerance comes from textBox3. A parse failure or a
			// value below dSmall sets Error and returns iNP before BackUPSave, so no undo step is
			// recorded. With bAutoMerge, the previous dMergeTol is used.
			if (!bAutoMerge)
			{
				try
				{
					dMergeTol = double.Parse(frm2.textBox3.Text);
					if (dMergeTol < dSmall)
					{
						Error = true;
						frm1.statusBarPanel4.Text = "全節点マージを中止しました.許容値が小さすぎます.正の実数を入力する必要があります.";
						WriteLog();
						WaitCursor(false, 0);
						return iNP;
					}
				}
				catch
				{
					Error = true;
					frm1.statusBarPanel4.Text = "全節点マージを中止しました.許容値が正しくありません.正の実数を入力する必要があります.";
					WriteLog();
					WaitCursor(false, 0);
					return iNP;
				}
			}

			BackUPSave("全節点ﾏｰｼﾞ");
			Application.DoEvents();

			if (bNodeMerge1()) bAFlag = false;

			frm1.statusBarPanel4.Text = "全節点マージ...節点番号を圧縮しています...";
			WriteLog();
			Application.DoEvents();
			if (bCompNode()) bAFlag = false;
			TieCheck();

			if (iNumHT != 0)
			{
				frm1.statusBarPanel4.Text = "全節点マージ...熱伝達を修正しています...";
				WriteLog();
				Application.DoEvents();
				// The merge-all path calls mdraw.Outline before bHTCheck.
				mdraw.Outline();
				if (bHTCheck(true)) bAFlag = false;
			}
			CheckHeat();

			// PnlNum holds the node count at entry. The model is marked dirty and resized only
			// when merging removed nodes.
			if (iNP != PnlNum)
			{
				bDirtFlag = true;
				i = iNP / iNPEmax * iNPEmax + iNPEmax;
				RedimNodes(i, 0, 0, 0, 0, 0, 0);
			}

			if (bShowEList)
			{
				EList();
				NList();
			}

			WaitCursor(false, 0);
			return iNP;
		}
		/// <summary>
		/// Follows the same validation, backup, compaction and resize steps as iNodeMergeAll, but
		/// merges with bNodeMerge3 and does not call mdraw.Outline.
		/// </summary>
		public int iNodeMergeN(ref bool Error)
		{
			WaitCursor(true, 0);
			frm1.statusBarPanel4.Text = "選択した節点をマージしています...";
			WriteLog();
			Application.DoEvents();

			int i;
			int PnlNum = iNP;

			if (!bAutoMerge)
			{
				try
				{
					dMergeTol = double.Parse(frm2.textBox3.Text);
					if (dMergeTol < dSmall)
					{
						Error = true;
						frm1.statusBarPanel4.Text = "個別節点マージを中止しました.許容値が小さすぎます.正の実数を入力する必要があります.";
						WriteLog();
						WaitCursor(false, 0);
						return iNP;
					}
				}
				catch
				{
					Error = true;
					frm1.statusBarPanel4.Text = "個別節点マージを中止しました.許容値が正しくありません.正の実数を入力する必要があります.";
					WriteLog();
					WaitCursor(false, 0);
					return iNP;
				}
			}

			BackUPSave("個別節点ﾏｰｼﾞ");

			if (bNodeMerge3()) bAFlag = false;

			frm1.statusBarPanel4.Text = "個別節点マージ...節点番号を圧縮しています...";
			WriteLog();
			Application.DoEvents();
			if (bCompNode()) bAFlag = false;
			TieCheck();

			if (iNumHT != 0)
			{
				frm1.statusBarPanel4.Text = "個別節点マージ...熱伝達を修正しています...";
				WriteLog();
				Application.DoEvents();
				if (bHTCheck(true)) bAFlag = false;
			}
			CheckHeat();

			if (iNP != PnlNum)
			{
				bDirtFlag = true;
				i = iNP / iNPEmax * iNPEmax + iNPEmax;
				RedimNodes(i, 0, 0, 0, 0, 0, 0);
			}

			if (bShowEList)
			{
				EList();
				NList();
			}

			WaitCursor(false, 0);
			return iNP;
		}

		// ◆◆◆--- 要素クリーン ---◆◆◆

		public int iElemClean(ref int NClk)
		{
			WaitCursor(true, 0);

			frm1.statusBarPanel4.Text = "要素をクリーン...";
			WriteLog();
			Application.DoEvents();

			int PnlNum = iNP;
			int iNPSet, iNESet, iNTSet;
			int iIndex1;
			int PnlNum1 = iNE;
			int PnlNum2 = iNTie;

			frm1.statusBarPanel4.Text = "要素クリーン...要素の表裏を修正しています...";
			WriteLog();
			Application.DoEvents();

			BackUPSave("要素ｸﾘｰﾝ");

			iIndex1 = 1;
			// The cleanup order is orientation fix, duplicate removal, zero-element removal,
			// element compaction and then node compaction. NClk is passed by reference to bUpSide.
			if (bUpSide(iIndex1, ref NClk))
			{
				bDirtFlag = true;
				bAFlag = false;
			}

			frm1.statusBarPanel4.Text = "要素クリーン...二重要素を調べています...";
			WriteLog();
			Application.DoEvents();
			if (bDoubleElem())
			{
				bDirtFlag = true;
				bAFlag = false;
			}
			// bZeroElem clears only bAFlag. The model becomes dirty later only if the element,
			// node or tie counts changed.
			if (bZeroElem()) bAFlag = false;

			frm1.statusBarPanel4.Text = "要素クリーン...要素番号を圧縮しています...";
			WriteLog();
			Application.DoEvents();
			if (bCompElem()) bAFlag = false;

			frm1.statusBarPanel4.Text = "要素クリーン...節点番号を圧縮しています...";
			WriteLog();
			Application.DoEvents();
			if (bCompNode()) bAFlag = false;

			if (iNumHT != 0)
			{
				frm1.statusBarPanel4.Text = "要素クリーン...熱伝達を修正しています...";
				WriteLog();
				Application.DoEvents();
				if (bHTCheck(true)) bAFlag = false;
			}
			CheckHeat();

			// Each count is compared with its value at entry, and only the changed tables are
			// resized. The zeros in each RedimNodes call belong to the tables not being resized.
			if (iNP != PnlNum)
			{
				bDirtFlag = true;
				iNPSet = iNP / iNPEmax * iNPEmax + iNPEmax;
				RedimNodes(iNPSet, 0, 0, 0, 0, 0, 0);
			}
			if (iNE != PnlNum1)
			{
				bDirtFlag = true;
				iNESet = iNE / iNPEmax * iNPEmax + iNPEmax;
				RedimNodes(0, iNESet, 0, 0, 0, 0, 0);
			}
			if (iNTie != PnlNum2)
			{
				bDirtFlag = true;
				iNTSet = iNTie / iTNGmax * iTNGmax + iTNGmax;
				RedimNodes(0, 0, 0, 0, 0, 0, iNTSet);
			}
			TieCheck();

			InfCheck();

			if (bShowEList)
			{
				EList();
				NList();
			}

			WaitCursor(false, 0);
			return iNE;
		}
	}
}
