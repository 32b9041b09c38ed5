/*
 * Passes the current mesh, loads, boundary conditions and material data to one of ten external
 * routines chosen by iPolarF, then reads back what those routines may have changed. CallDll copies
 * node data into underscore-prefixed staging arrays, either as is or renumbered through iRNPmap
 * and V.iNPnum, and turns bool flags into 0/1 ints for the call. On the first increment of a
 * pre-calculation it also opens an output file for the iVWout values and writes a header. After
 * the call it recounts the size counters from the returned arrays, rebuilds the bool flags and
 * node data, and appends one row of values to that file when iInc is a multiple of iPNout.
 */
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic;
namespace PolarFEM
{
	public partial class Calc : V
	{
		/// <summary>
		/// iCalcT, iPreCalc, iIter, dTime and iInc are passed through to the chosen routine; Dir
		/// picks whether node data is staged in its own order (0) or renumbered (any other value).
		/// </summary>
		public void CallDll(int iCalcT, int iPreCalc, int iIter, double dTime, int iInc, int Dir)
		{
			// With bExtDll false nothing is staged, called, counted or written.
			if (!bExtDll)
			{
				return;
			}
			// Both int flags are reset to 0 before the test, so a bool that is now false gives 0
			// and not a 1 left from an earlier call.
			V.iOrder2nd = 0;
			if (V.bOrder2nd)
			{
				V.iOrder2nd = 1;
			}
			V.iHexpFlag = 0;
			if (V.bHexpFlag)
			{
				V.iHexpFlag = 1;
			}
			int i = 1;
			int j;
			// Node loops run from 1 to iNP, so element 0 of each staging array is not filled here,
			// although it is the element handed to the routine.
			for (; i <= iNP; i++)
			{
				// Dir == 0: staging slot i holds node i unchanged.
				if (Dir == 0)
				{
					_dXX[i] = dXX[i];
					_dYY[i] = dYY[i];
					_dIBX[i] = dIBX[i];
					_dIBY[i] = dIBY[i];
					_dFX[i] = dFX[i];
					_dFY[i] = dFY[i];
					// Each bool flag becomes 1 or 0 in the matching int array; the same pattern is
					// used for _iSNTemp and _iSNGen below.
					_iSFXY[i] = 0;
					if (bSFXY[i])
					{
						_iSFXY[i] = 1;
					}
					// Each node has three iIB entries, rows 1 to 3.
					for (j = 1; j <= 3; j++)
					{
						_iIB[j, i] = iIB[j, i];
					}
					_dNTemp[i] = dNTemp[i];
					_iSNTemp[i] = 0;
					if (bSNTemp[i])
					{
						_iSNTemp[i] = 1;
					}
					_dNGen[i] = dNGen[i];
					_iSNGen[i] = 0;
					if (bSNGen[i])
					{
						_iSNGen[i] = 1;
					}
					// Displacement, velocity and acceleration vectors are interleaved, x at 2i-1
					// and y at 2i, so node 3 reads entries 5 and 6. Dynamic results take
					// precedence. Static dTU is used only when none of the coupled, thermal or
					// heat-dynamic flags is set; otherwise dUX and dUY keep the values they
					// already had.
					if (bDynFlag)
					{
						dUX[i] = dTU1[2 * i - 1];
						dUY[i] = dTU1[2 * i];
						dVX[i] = dVel1[2 * i - 1];
						dVY[i] = dVel1[2 * i];
						dAX[i] = dAcc1[2 * i - 1];
						dAY[i] = dAcc1[2 * i];
					}
					else if ((!bCoupleFlag) & (!bTempFlag) & (!bHDynFlag))
					{
						dUX[i] = dTU[2 * i - 1];
						dUY[i] = dTU[2 * i];
					}
					// _dValue is staged only when iCalcT is 1.
					if (iCalcT == 1)
					{
						_dValue[i] = dValue[i];
					}
				}
				else
				{
					// Renumbered case: slot i takes the data of node iRNPmap[i]; for example, if
					// iRNPmap[1] is 4, slot 1 gets node 4's coordinates, loads and flags.
					_dXX[i] = dXX[iRNPmap[i]];
					_dYY[i] = dYY[iRNPmap[i]];
					_dIBX[i] = dIBX[iRNPmap[i]];
					_dIBY[i] = dIBY[iRNPmap[i]];
					_dFX[i] = dFX[iRNPmap[i]];
					_dFY[i] = dFY[iRNPmap[i]];
					_iSFXY[i] = 0;
					if (bSFXY[iRNPmap[i]])
					{
						_iSFXY[i] = 1;
					}
					for (j = 1; j <= 3; j++)
					{
						_iIB[j, i] = iIB[j, iRNPmap[i]];
					}
					_dNTemp[i] = dNTemp[iRNPmap[i]];
					_iSNTemp[i] = 0;
					if (bSNTemp[iRNPmap[i]])
					{
						_iSNTemp[i] = 1;
					}
					_dNGen[i] = dNGen[iRNPmap[i]];
					_iSNGen[i] = 0;
					if (bSNGen[iRNPmap[i]])
					{
						_iSNGen[i] = 1;
					}
					if (bDynFlag)
					{
						// The interleave uses the original node number but stores at the slot
						// index: with iRNPmap[1] = 4, dUX[1] reads dTU1[7] and dUY[1] reads
						// dTU1[8].
						dUX[i] = dTU1[2 * iRNPmap[i] - 1];
						dUY[i] = dTU1[2 * iRNPmap[i]];
						dVX[i] = dVel1[2 * iRNPmap[i] - 1];
						dVY[i] = dVel1[2 * iRNPmap[i]];
						dAX[i] = dAcc1[2 * iRNPmap[i] - 1];
						dAY[i] = dAcc1[2 * iRNPmap[i]];
					}
					else if ((!bCoupleFlag) & (!bTempFlag) & (!bHDynFlag))
					{
						dUX[i] = dTU[2 * iRNPmap[i] - 1];
						dUY[i] = dTU[2 * iRNPmap[i]];
					}
					if (iCalcT == 1)
					{
						_dValue[i] = dValue[iRNPmap[i]];
					}
				}
			}
			// Each element has eight node entries. Elements keep their order; only the node
			// numbers inside them are translated when Dir is not 0.
			for (j = 1; j <= iNE; j++)
			{
				i = 1;
				for (; i <= 8; i++)
				{
					if (Dir == 0)
					{
						_iINode[i, j] = iINode[i, j];
					}
					else
					{
						// V.iNPnum turns an original node number into its staging slot. For
						// connectivity to match the staged nodes, iRNPmap[iNPnum[n]] must equal n;
						// with iRNPmap[1] = 4 this needs iNPnum[4] = 1.
						_iINode[i, j] = V.iNPnum[iINode[i, j]];
					}
				}
				_iSEGen[j] = 0;
				if (bSEGen[j])
				{
					_iSEGen[j] = 1;
				}
			}
			// k and L are loop indices; M through V1 and r hold the routine's return code for each
			// branch.
			int k;
			int L;
			int M;
			int N;
			int O;
			int P;
			int Q;
			int S;
			int T;
			int U;
			int V1;
			int e;
			// One-time setup: runs on increment 1 of a pre-calculation, only while bExtStart is
			// false, and not when the coupled and deform flags are both set. bExtStart is set at
			// the end even if the file could not be opened, so the setup is not tried again.
			if (iInc == 1 & iPreCalc == 1 & !bExtStart && !(bCoupleFlag & bDeformFlag))
			{
				// dVWout is reallocated with iVWout zeroed entries before any routine fills it.
				dVWout = new double[iVWout];
				if (bVWout)
				{
					// An empty path turns the value output off instead of trying to open a file.
					if (strVWout != "")
					{
						try
						{
							// FreeFile gives an unused file number. Print leaves the line open and
							// PrintLine ends it, so with iVWout = 3 the header is "  INC  "
							// followed by VWOUT[0], VWOUT[1] and VWOUT[2] on a single line.
							iFileNo = FileSystem.FreeFile();
							FileSystem.FileOpen(iFileNo, strVWout, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
							FileSystem.Print(iFileNo, "  INC  ");
							i = 0;
							for (; i <= iVWout - 2; i++)
							{
								FileSystem.Print(iFileNo, CFormat12("VWOUT[" + i.ToString() + "]"));
							}
							FileSystem.PrintLine(iFileNo, CFormat12("VWOUT[" + (iVWout - 1).ToString() + "]"));
						}
						catch
						{
							// Any failure while opening or writing the header turns output off,
							// closes the file number and shows the path in the status bar.
							bVWout = false;
							FileSystem.FileClose(iFileNo);
							frm1.statusBarPanel4.Text = "PolarEXT変数値出力ファイル" + strVWout + "をオープンできませんでした．";
						}
					}
					else
					{
						bVWout = false;
					}
				}
				bExtStart = true;
			}
			// In a pre-calculation, components 1 and 2 of dPolarV are unpacked into the
			// 3×3-per-element arrays dPOLX and dPOLY that the routine takes. The copy back into
			// dPolarV further down runs on every call that gets past the routine.
			if (iPreCalc == 1)
			{
				i = 1;
				for (; i <= iNE; i++)
				{
					k = 1;
					for (; k <= 3; k++)
					{
						L = 1;
						for (; L <= 3; L++)
						{
							dPOLX[L, k, i] = dPolarV[L, k, 1, i];
							dPOLY[L, k, i] = dPolarV[L, k, 2, i];
						}
					}
				}
			}
			// iPolarF chooses one of PolarF1 to PolarF10. All ten get the same argument list, and
			// each array is passed as a ref to its element 0. If the routine returns 1, CallDll
			// returns at once, so none of the recounting or write-back below takes place. An
			// exception is swallowed and treated like any other return value. An iPolarF outside 1
			// to 10 calls nothing, but the write-back still runs.
			if (iPolarF == 1)
			{
				try
				{
					M = PolarF1(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					// Only a return value of exactly 1 ends CallDll early; any other value goes on
					// to the write-back.
					if (M == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			else if (iPolarF == 2)
			{
				try
				{
					N = PolarF2(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					if (N == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			else if (iPolarF == 3)
			{
				try
				{
					O = PolarF3(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					if (O == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			else if (iPolarF == 4)
			{
				try
				{
					P = PolarF4(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					if (P == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			else if (iPolarF == 5)
			{
				try
				{
					Q = PolarF5(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					if (Q == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			else if (iPolarF == 6)
			{
				try
				{
					// Same call and handling as the other branches; the result is held in r.
					var r = PolarF6(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					if (r == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			else if (iPolarF == 7)
			{
				try
				{
					S = PolarF7(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					if (S == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			else if (iPolarF == 8)
			{
				try
				{
					T = PolarF8(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					if (T == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			else if (iPolarF == 9)
			{
				try
				{
					U = PolarF9(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					if (U == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			else if (iPolarF == 10)
			{
				try
				{
					V1 = PolarF10(ref iCalcT, ref iPreCalc, ref iCType, ref iOrder2nd, ref iIter, ref dTime, ref iInc, ref iNE, ref iNP, ref _dXX[0], ref _dYY[0], ref _iINode[0, 0], ref iNMatM, ref iIDMatM[0], ref dEE[0], ref dPP[0], ref dHH[0], ref dBB[0], ref dMM[0], ref iNNM, ref iMatM[0], ref iNB, ref _iIB[0, 0], ref _dIBX[0], ref _dIBY[0], ref iNF, ref _iSFXY[0], ref _dFX[0], ref _dFY[0], ref iHexpFlag, ref dETemp0[0, 0, 0], ref dETemp[0, 0, 0], ref iNMatD, ref iIDMatD[0], ref dMatD[0, 0], ref iNNT, ref iMatD[0], ref iNNV, ref _iSNTemp[0], ref _dNTemp[0], ref iNNG, ref _iSNGen[0], ref _dNGen[0], ref iNumHT, ref dCoeffH[0, 0], ref iCoeffN[0, 0], ref iNNE, ref _iSEGen[0], ref dEGen[0], ref iNMatP, ref iIDMatP[0], ref dMatP[0, 0], ref dPOLX[0, 0, 0], ref dPOLY[0, 0, 0], ref iNNP, ref iMatP[0], ref dUX[0], ref dUY[0], ref dVX[0], ref dVY[0], ref dAX[0], ref dAY[0], ref dEX[0, 0, 0], ref dEY[0, 0, 0], ref dEZ[0, 0, 0], ref dGXY[0, 0, 0], ref dEtheta[0, 0, 0], ref dSX[0, 0, 0], ref dSY[0, 0, 0], ref dSZ[0, 0, 0], ref dTXY[0, 0, 0], ref dStheta[0, 0, 0], ref _dValue[0], ref dEFX[0, 0, 0], ref dEFY[0, 0, 0], ref iVWout, ref iPNout, ref dVWout[0]);
					if (V1 == 1)
					{
						return;
					}
				}
				catch
				{
				}
			}
			// The counters are rebuilt from the arrays the routine may have changed. The material
			// counts tally nonzero IDs in slots 1 to iReNM.
			iNMatM = 0;
			i = 1;
			for (; i <= iReNM; i++)
			{
				if (iIDMatM[i] != 0)
				{
					iNMatM++;
				}
			}
			iNMatD = 0;
			i = 1;
			for (; i <= iReNM; i++)
			{
				if (iIDMatD[i] != 0)
				{
					iNMatD++;
				}
			}
			iNMatP = 0;
			i = 1;
			for (; i <= iReNM; i++)
			{
				if (iIDMatP[i] != 0)
				{
					iNMatP++;
				}
			}
			// Per-element counts: how many elements have a nonzero M, D or P material number.
			iNNM = 0;
			i = 1;
			for (; i <= iNE; i++)
			{
				if (iMatM[i] != 0)
				{
					iNNM++;
				}
			}
			iNNT = 0;
			i = 1;
			for (; i <= iNE; i++)
			{
				if (iMatD[i] != 0)
				{
					iNNT++;
				}
			}
			iNNP = 0;
			i = 1;
			for (; i <= iNE; i++)
			{
				if (iMatP[i] != 0)
				{
					iNNP++;
				}
			}
			// A node counts as a boundary node when row 2 or row 3 of _iIB is nonzero; row 1 does
			// not affect this count.
			iNB = 0;
			i = 1;
			for (; i <= iNP; i++)
			{
				if (!(_iIB[2, i] == 0) | !(_iIB[3, i] == 0))
				{
					iNB++;
				}
			}
			// Node flags count only when equal to exactly 1; any other nonzero value is not
			// counted.
			iNF = 0;
			i = 1;
			for (; i <= iNP; i++)
			{
				if (_iSFXY[i] == 1)
				{
					iNF++;
				}
			}
			iNNV = 0;
			i = 1;
			for (; i <= iNP; i++)
			{
				if (_iSNTemp[i] == 1)
				{
					iNNV++;
				}
			}
			iNNG = 0;
			i = 1;
			for (; i <= iNP; i++)
			{
				if (_iSNGen[i] == 1)
				{
					iNNG++;
				}
			}
			// iNumHT counts nodes whose first iCoeffN entry is nonzero.
			iNumHT = 0;
			i = 1;
			for (; i <= iNP; i++)
			{
				if (iCoeffN[1, i] != 0)
				{
					iNumHT++;
				}
			}
			iNNE = 0;
			i = 1;
			for (; i <= iNE; i++)
			{
				// bSEGen is rebuilt from the returned _iSEGen, and iNNE counts the elements set to
				// 1.
				bSEGen[i] = false;
				if (_iSEGen[i] == 1)
				{
					bSEGen[i] = true;
					iNNE++;
				}
			}
			// bHexpFlag becomes true as soon as any dETemp0 or dETemp component exceeds dSmall in
			// absolute value. The !bHexpFlag test in all three loop conditions stops the search at
			// the first hit. V.iHexpFlag picks up this value only on the next call.
			bHexpFlag = false;
			i = 1;
			for (; i <= iNE && !bHexpFlag; i++)
			{
				k = 1;
				for (; k <= 3 && !bHexpFlag; k++)
				{
					L = 1;
					for (; L <= 3 && !bHexpFlag; L++)
					{
						if (System.Math.Abs(dETemp0[L, k, i]) > dSmall | System.Math.Abs(dETemp[L, k, i]) > dSmall)
						{
							bHexpFlag = true;
						}
					}
				}
			}
			// The routine's dPOLX and dPOLY are packed back into components 1 and 2 of dPolarV.
			i = 1;
			for (; i <= iNE; i++)
			{
				k = 1;
				for (; k <= 3; k++)
				{
					L = 1;
					for (; L <= 3; L++)
					{
						dPolarV[L, k, 1, i] = dPOLX[L, k, i];
						dPolarV[L, k, 2, i] = dPOLY[L, k, i];
					}
				}
			}
			// Only the staged node fields are copied back. dUX through dAY and the strain and
			// stress arrays were passed directly, so they need no copy here; connectivity and
			// _dValue are not read back.
			i = 1;
			for (; i <= iNP; i++)
			{
				if (Dir == 0)
				{
					dXX[i] = _dXX[i];
					dYY[i] = _dYY[i];
					dIBX[i] = _dIBX[i];
					dIBY[i] = _dIBY[i];
					dFX[i] = _dFX[i];
					dFY[i] = _dFY[i];
					bSFXY[i] = false;
					if (_iSFXY[i] == 1)
					{
						bSFXY[i] = true;
					}
					for (j = 1; j <= 3; j++)
					{
						iIB[j, i] = _iIB[j, i];
					}
					dNTemp[i] = _dNTemp[i];
					bSNTemp[i] = false;
					if (_iSNTemp[i] == 1)
					{
						bSNTemp[i] = true;
					}
					dNGen[i] = _dNGen[i];
					bSNGen[i] = false;
					if (_iSNGen[i] == 1)
					{
						bSNGen[i] = true;
					}
				}
				else
				{
					// Reverse mapping: node i reads staging slot iNPnum[i], so with iNPnum[4] = 1,
					// node 4 takes back what the routine left in slot 1.
					dXX[i] = _dXX[V.iNPnum[i]];
					dYY[i] = _dYY[V.iNPnum[i]];
					dIBX[i] = _dIBX[V.iNPnum[i]];
					dIBY[i] = _dIBY[V.iNPnum[i]];
					dFX[i] = _dFX[V.iNPnum[i]];
					dFY[i] = _dFY[V.iNPnum[i]];
					bSFXY[i] = false;
					if (_iSFXY[V.iNPnum[i]] == 1)
					{
						bSFXY[i] = true;
					}
					for (j = 1; j <= 3; j++)
					{
						iIB[j, i] = _iIB[j, V.iNPnum[i]];
					}
					dNTemp[i] = _dNTemp[V.iNPnum[i]];
					bSNTemp[i] = false;
					if (_iSNTemp[V.iNPnum[i]] == 1)
					{
						bSNTemp[i] = true;
					}
					dNGen[i] = _dNGen[V.iNPnum[i]];
					bSNGen[i] = false;
					if (_iSNGen[V.iNPnum[i]] == 1)
					{
						bSNGen[i] = true;
					}
				}
			}
			// A row is written when iInc is a multiple of V.iPNout; with iPNout = 5, rows come at
			// increments 5, 10, 15 and so on. If iPNout is 0, the modulo throws
			// DivideByZeroException outside any try block.
			e = iInc % V.iPNout;
			if (e == 0)
			{
				// The row is not gated on bVWout. If iFileNo has no open file, Print throws, the
				// catch drops the row and CallDll ends normally.
				try
				{
					// Each row holds the increment padded by NFormat6 and then the iVWout values
					// formatted by AFormat11, separated by spaces. The last value uses PrintLine
					// to end the line.
					FileSystem.Print(iFileNo, NFormat6(iInc.ToString()) + " ");
					i = 0;
					for (; i <= iVWout - 2; i++)
					{
						FileSystem.Print(iFileNo, AFormat11(dVWout[i]) + " ");
					}
					FileSystem.PrintLine(iFileNo, AFormat11(dVWout[iVWout - 1]));
				}
				catch
				{
				}
			}
		}
	}
}
