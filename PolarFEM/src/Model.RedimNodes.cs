/*
 * Resizes, clears and snapshots the model arrays kept as fields of V. ReDim3d, ReDim4i and ReDim4d
 * swap a 3- or 4-dimensional array for one with a new last-dimension length and keep the
 * overlapping slices. RedimNodes uses them and the other ReDim helpers to resize whole groups of
 * node, element, material, line, arc and tie arrays. Capacities are kept in the iRe* fields, and
 * RedimNodes updates each in step with its arrays because ClearDim and BackUPSave size arrays from
 * them. ClearDim reallocates the model at current capacity and zeroes the counts, ClearResults and
 * RedimResults drop or size the result arrays, and BackUPSave copies the model into the T-prefixed
 * fields. Indices are used 1-based: arrays get capacity or count plus one, and index 0 is skipped
 * by the copies here.
 */
using System.Windows.Forms;

namespace PolarFEM
{
	public partial class Model : V
	{

 

        //---------------Resize of 3dim array ------------------
        public void ReDim3d(ref double[,,] Array1, int N1, int N2, int OldN, int NewN)
        {
            // Keeps slices 0 to min(OldN, NewN)-1 of the last dimension and zero-fills the rest.
            // N1 and N2 must not exceed the array's first two lengths, and the source must hold at
            // least min(OldN, NewN) slices, or the reads throw IndexOutOfRangeException.
            int i, j, k;

            // Growing or same size: only OldN slices exist in the source, so those are staged in a
            // temporary array of length OldN. For example OldN=5, NewN=8 keeps slices 0 to 4 and
            // leaves slices 5 to 7 at 0.0.
            if (OldN <= NewN) {

                double[,,] TempA = new double[N1,N2,OldN];

                for (k = 0; k <= OldN - 1; k++)  {
	                for (j = 0; j <= N2 - 1; j++)  {
                        for (i = 0; i <= N1 - 1; i++)  {
                            TempA[i,j,k] = Array1[i,j,k];
                        }
                    }
                }

                // Assigning through ref replaces the caller's array. Any other variable still
                // holding the old array keeps seeing the old data.
                Array1 = new double[N1,N2,NewN];

                for (k = 0; k <= OldN - 1; k++)  {
	                for (j = 0; j <= N2 - 1; j++)  {
                        for (i = 0; i <= N1 - 1; i++)  {
                            Array1[i,j,k] = TempA[i,j,k];
                        }
                    }
                }

                return;
            }

            // Shrinking: only the first NewN slices survive. For example OldN=8, NewN=5 keeps
            // slices 0 to 4 and drops slices 5 to 7.
            double[,,] TempA2 = new double[N1,N2,NewN] ;

            for (k = 0; k <= NewN - 1; k++)  {
	            for (j = 0; j <= N2 - 1; j++)  {
                    for (i = 0; i <= N1 - 1; i++)  {
                        TempA2[i,j,k] = Array1[i,j,k];
                    }
                }
            }

            // The staged slices go into a fresh array of exactly NewN slices, which becomes the
            // caller's array through ref.
            Array1 = new double[N1,N2,NewN];

            for (k = 0; k <= NewN - 1; k++)  {
	            for (j = 0; j <= N2 - 1; j++)  {
                    for (i = 0; i <= N1 - 1; i++)  {
                        Array1[i,j,k] = TempA2[i,j,k];
                    }
                }
            }
        }

        //---------------Resize of 4dim array ------------------
        public void ReDim4i(ref int[,,,] Array1, int N1, int N2, int N3, int OldN, int NewN)
        {
            // Uses the same two-branch scheme as ReDim3d for a four-dimensional int array, with
            // the fourth index as the one resized. N1, N2 and N3 are the fixed lengths copied, and
            // any new slices start at 0.
            int i, j, k, l;

            // Growing: the OldN existing slices are staged and then copied into a NewN-length
            // array. For example OldN=3, NewN=4 adds one zero slice at index 3.
            if (OldN <= NewN) {

                int[,,,] TempA = new int[N1,N2,N3,OldN];

                for (l = 0; l <= OldN - 1; l++) {
                   for (k = 0; k <= N3 - 1; k++) {
	                    for (j = 0; j <= N2 - 1; j++)  {
                            for (i = 0; i <= N1 - 1; i++) { 
                                TempA[i,j,k,l] = Array1[i,j,k,l];
                            }
                        }
                    }
                }

                Array1 = new int[N1,N2,N3,NewN];

                for (l = 0; l <= OldN - 1; l++) {
	                for (k = 0; k <= N3 - 1; k++)  {
	                    for (j = 0; j <= N2 - 1; j++)  {
                            for (i = 0; i <= N1 - 1; i++) { 
                                Array1[i,j,k,l] = TempA[i,j,k,l];
                            }
                        }
                    }
                }

                return;
            }

            // Shrinking: only slices 0 to NewN-1 are staged, so the trailing OldN-NewN slices are
            // lost.
            int[,,,] TempA2 = new int[N1,N2,N3,NewN];

            for (l = 0; l <= NewN - 1; l++)  {
	            for (k = 0; k <= N3 - 1; k++)  {
	                for (j = 0; j <= N2 - 1; j++)  {
                        for (i = 0; i <= N1 - 1; i++) {
                            TempA2[i,j,k,l] = Array1[i,j,k,l];
                        }
                    }
                }
            }

            Array1 = new int[N1,N2,N3,NewN];

            for (l = 0; l <= NewN - 1; l++)  {
	            for (k = 0; k <= N3 - 1; k++)  {
	                for (j = 0; j <= N2 - 1; j++)  {
                        for (i = 0; i <= N1 - 1; i++) {
                            Array1[i,j,k,l] = TempA2[i,j,k,l];
                        }
                    }
                }
            }

            return;
        }
 
        /// <summary>
        /// Double-valued counterpart of ReDim4i. RedimNodes calls it for V.dPolarV with fixed
        /// lengths 4, 4, 3 and the element capacity as the resized fourth dimension.
        /// </summary>
        public void ReDim4d(ref double[,,,] Array1, int N1, int N2, int N3, int OldN, int NewN)
        {
            int i, j, k, l;

            if (OldN <= NewN) {

                double[,,,] TempA = new double[N1,N2,N3,OldN];

                for (l = 0; l <= OldN - 1; l++) {
                   for (k = 0; k <= N3 - 1; k++) {
	                    for (j = 0; j <= N2 - 1; j++)  {
                            for (i = 0; i <= N1 - 1; i++) { 
                                TempA[i,j,k,l] = Array1[i,j,k,l];
                            }
                        }
                    }
                }

                Array1 = new double[N1,N2,N3,NewN];
    
                for (l = 0; l <= OldN - 1; l++)  {
	                for (k = 0; k <= N3 - 1; k++)  {
		                for (j = 0; j <= N2 - 1; j++)  {
                            for (i = 0; i <= N1 - 1; i++) { 
                                Array1[i,j,k,l] = TempA[i,j,k,l];
                            }
                        }
                    }
                }

                return;
            }

            double[,,,] TempA2 = new double[N1,N2,N3,NewN] ;

            for (l = 0; l <= NewN - 1; l++)  {
                for (k = 0; k <= N3 - 1; k++)  {
	                for (j = 0; j <= N2 - 1; j++)  {
                        for (i = 0; i <= N1 - 1; i++) { 
                            TempA2[i,j,k,l] = Array1[i,j,k,l];
                        }
                    }
                }
            }

            Array1 = new double[N1,N2,N3,NewN];

            for (l = 0; l <= NewN - 1; l++) {
	            for (k = 0; k <= N3 - 1; k++)  {
	                for (j = 0; j <= N2 - 1; j++)  {
                        for (i = 0; i <= N1 - 1; i++) { 
                            Array1[i,j,k,l] = TempA2[i,j,k,l];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resizes each group of model arrays whose argument is non-zero. A zero argument, the
        /// default for all but N1, leaves that group and its capacity field untouched. A new
        /// capacity C becomes array length C+1 so that indices 1..C fit, and the old length comes
        /// from the matching iRe* field. For example RedimNodes(0, 500) resizes only the element
        /// arrays, to length 501.
        /// </summary>
        public void RedimNodes(int N1, int E1 = 0, int M1 = 0, int L1 = 0, int A1 = 0, int S1 = 0, int T1 = 0)
        {
            if (N1 != 0) {
                int TempNP;
                // The old node capacity has to be read before iReNP is overwritten, because every
                // node-array call below uses it as the old length.
                TempNP = V.iReNP;

                // Node capacity is never set below iNumHT. A request of 100 with iNumHT at 120
                // becomes 120.
                if (N1 < V.iNumHT) {
                    N1 = V.iNumHT;
                }

                V.iReNP = N1;

                // Each call passes old length TempNP+1 and new length N1+1. Going from 200 to 300
                // nodes gives 201 and 301.
                ReDim1d(ref V.dXX, TempNP + 1, N1 + 1);
                ReDim1d(ref V.dYY,TempNP + 1,N1 + 1);
                ReDim1d(ref V.dFX,TempNP + 1, N1 + 1);
                ReDim1d(ref V.dFY,TempNP + 1, N1 + 1);
                ReDim1b(ref V.bSFXY,TempNP + 1,N1 + 1);
                // Two-dimensional node arrays keep their fixed first length (4 here, 3 for
                // dCoeffH, 6 for iCoeffN) and change only the node index.
                ReDim2i(ref V.iIB,4,TempNP + 1,N1 + 1);
                ReDim1d(ref V.dIBX,TempNP + 1,N1 + 1);
                ReDim1d(ref V.dIBY,TempNP + 1,N1 + 1);
                ReDim1d(ref V.dUU,TempNP + 1,N1 + 1);
                ReDim1d(ref V.dVV,TempNP + 1,N1 + 1);
                ReDim1d(ref V.dPN,TempNP + 1,N1 + 1);
                ReDim1d(ref V.dNTemp,TempNP + 1,N1 + 1);
                ReDim1b(ref V.bSNTemp,TempNP + 1,N1 + 1);
                ReDim1i(ref V.iCNTemp,TempNP + 1,N1 + 1);
                ReDim2d(ref V.dCoeffH,3,TempNP + 1,N1 + 1);
                ReDim2i(ref V.iCoeffN,6,TempNP + 1,N1 + 1);
                ReDim1d(ref V.dNGen,TempNP + 1,N1 + 1);
                ReDim1b(ref V.bSNGen,TempNP + 1,N1 + 1);
                ReDim1i(ref V.iCNGen,TempNP + 1,N1 + 1);
            }

            if (E1 != 0) {
                int TempNE;
                // As with nodes, the old element capacity is captured before iReNE changes. Unlike
                // N1, E1 has no lower bound.
                TempNE = V.iReNE;

                V.iReNE = E1;

                ReDim2i(ref V.iINode,9,TempNE + 1,E1 + 1);
                ReDim1i(ref V.iMatM,TempNE + 1,E1 + 1);
                // The 4×4 blocks per element go through ReDim3d and the 4×4×3 block through
                // ReDim4d. Only the trailing element index is resized.
                ReDim3d(ref V.dETemp,4,4,TempNE + 1,E1 + 1);
                ReDim3d(ref V.dETemp0,4,4,TempNE + 1,E1 + 1);
                ReDim1d(ref V.dPNC,TempNE + 1,E1 + 1);
                ReDim1i(ref V.iMatD,TempNE + 1,E1 + 1);
                ReDim1d(ref V.dEGen,TempNE + 1,E1 + 1);
                ReDim1b(ref V.bSEGen,TempNE + 1,E1 + 1);
                ReDim1i(ref V.iCEGen,TempNE + 1,E1 + 1);
                ReDim1i(ref V.iMatP,TempNE + 1,E1 + 1);
                ReDim4d(ref V.dPolarV,4,4,3,TempNE + 1,E1 + 1);
                ReDim1i(ref V.iInfE,TempNE + 1,E1 + 1);
                ReDim2i(ref V.iHeatEdge,5,TempNE + 1,E1 + 1);
            }

            if (M1 != 0) {
                int TempNM;
                // The old material capacity supplies the old length for every material table. The
                // 2D tables keep their first lengths of 5, 4 and 3.
                TempNM = V.iReNM;

                V.iReNM = M1;

                ReDim1i(ref V.iIDMatM,TempNM + 1,M1 + 1);
                ReDim1d(ref V.dEE,TempNM + 1,M1 + 1);
                ReDim1d(ref V.dPP,TempNM + 1,M1 + 1);
                ReDim1d(ref V.dHH,TempNM + 1,M1 + 1);
                ReDim1d(ref V.dBB,TempNM + 1,M1 + 1);
                ReDim1d(ref V.dMM,TempNM + 1,M1 + 1);
                ReDim1i(ref V.iIDMatD,TempNM + 1,M1 + 1);
                ReDim2d(ref V.dMatD,5,TempNM + 1,M1 + 1);
                ReDim1i(ref V.iIDMatP,TempNM + 1,M1 + 1);
                ReDim2d(ref V.dMatP,4,TempNM + 1,M1 + 1);
                ReDim2d(ref V.dCKM,3,TempNM + 1,M1 + 1);
            }

            if (L1 != 0) {
                int TempNL;
                // Line arrays are resized from the old capacity iReLN to L1.
                TempNL = V.iReLN;

                V.iReLN = L1;

                ReDim1d(ref V.dLx1,TempNL + 1,L1 + 1);
                ReDim1d(ref V.dLy1,TempNL + 1,L1 + 1);
                ReDim1d(ref V.dLx2,TempNL + 1,L1 + 1);
                ReDim1d(ref V.dLy2,TempNL + 1,L1 + 1);
                ReDim1b(ref V.bLDele,TempNL + 1,L1 + 1);
                ReDim1i(ref V.iLDiv,TempNL + 1,L1 + 1);
            }

            if (A1 != 0) {
                int TempNCN;
                // Arc arrays are resized from the old capacity iReCN to A1.
                TempNCN = V.iReCN;

                V.iReCN = A1;

                ReDim1d(ref V.dCntX,TempNCN + 1,A1 + 1);
                ReDim1d(ref V.dCntY,TempNCN + 1,A1 + 1);
                ReDim1d(ref V.dRad,TempNCN + 1,A1 + 1);
                ReDim1d(ref V.dAng1,TempNCN + 1,A1 + 1);
                ReDim1d(ref V.dAng2,TempNCN + 1,A1 + 1);
                ReDim1b(ref V.bCDele,TempNCN + 1,A1 + 1);
                ReDim1i(ref V.iCDiv,TempNCN + 1,A1 + 1);
            }

    // ***    Rectangular Subd   ***

            if (S1 != 0) {
                // Only the capacity value is recorded for this group; no array is resized here.
                V.iReSub = S1;
            }

            //***    Tie Nodes   ***

            if (T1 != 0) {
                int TempNT;
                // The tie table keeps its 4 rows and resizes only the tie index, from the old
                // iReTie to T1.
                TempNT = V.iReTie;

                V.iReTie = T1;

                ReDim2i(ref V.iTieNode,4,TempNT + 1,T1 + 1);
            }
        }


        //----------- Clear Model Data -------------
        public void ClearDim()
        {
            // Reallocates every model array at its current capacity (iRe* plus one). The new
            // arrays are zero-filled, so all stored values are discarded. The matching counts are
            // reset, but the capacities stay as they were.
            V.iINode = new int[9,V.iReNE + 1];
            V.iMatM = new int[V.iReNE + 1];
            V.dETemp = new double[4,4,V.iReNE + 1];
            V.dETemp0 = new double[4,4,V.iReNE + 1];
            V.dPNC = new double[V.iReNE + 1];
            V.iMatD = new int[V.iReNE + 1];
            V.dEGen = new double[V.iReNE + 1];
            V.bSEGen = new bool[V.iReNE + 1];
            V.iCEGen = new int[V.iReNE + 1];
            V.iMatP = new int[V.iReNE + 1];
	        V.dPolarV = new double[4, 4, 3, V.iReNE + 1]; ;
            V.iInfE = new int[V.iReNE + 1];

            // Element counts and the polar flag are reset along with the element arrays.
            V.iNE = 0;
            V.iNNE = 0;
            V.iNInf = 0;
            V.bPolarSet = false;

            V.dXX = new double[V.iReNP + 1];
            V.dYY = new double[V.iReNP + 1];
            V.dFX = new double[V.iReNP + 1];
            V.dFY = new double[V.iReNP + 1];
            V.bSFXY = new bool[V.iReNP + 1];
            V.iNF = 0;
            V.iIB = new int[4,V.iReNP + 1];
            V.dIBX = new double[V.iReNP + 1];
            V.dIBY = new double[V.iReNP + 1];
            V.iNB = 0;
            V.dUU = new double[V.iReNP + 1];
            V.dVV = new double[V.iReNP + 1];
            // dValue is sized by node capacity here, while RedimResults sizes it by the node count
            // iNP.
            V.dValue = new double[V.iReNP + 1];
            V.dPN = new double[V.iReNP + 1];
            V.dNTemp = new double[V.iReNP + 1];
            V.bSNTemp = new bool[V.iReNP + 1];
            V.iCNTemp = new int[V.iReNP + 1];
            V.iNNV = 0;
            V.dCoeffH = new double[3,V.iReNP + 1];
            V.iCoeffN = new int[6,V.iReNP + 1];
            // Setting iNumHT to 0 also drops the lower bound that RedimNodes puts on node
            // capacity.
            V.iNumHT = 0;
            V.dNGen = new double[V.iReNP + 1];
            V.bSNGen = new bool[V.iReNP + 1];
            V.iCNGen = new int[V.iReNP + 1];
            V.iNNG = 0;
            V.iNP = 0;

            V.iIDMatM = new int[V.iReNM + 1];
            V.dEE = new double[V.iReNM + 1];
            V.dPP = new double[V.iReNM + 1];
            V.dHH = new double[V.iReNM + 1];
            V.dTT = new double[V.iReNM + 1];
            V.dBB = new double[V.iReNM + 1];
            V.dMM = new double[V.iReNM + 1];
            V.dCKM = new double[3,V.iReNM + 1];
            V.iIDMatD = new int[V.iReNM + 1];
            V.dMatD = new double[5,V.iReNM + 1];
            V.iIDMatP = new int[V.iReNM + 1];
            V.dMatP = new double[4,V.iReNM + 1];
            // Material counts restart at 1, not 0, because entry 1 of each material table is
            // filled below. This needs iReNM to be at least 1, or the index-1 writes throw.
            V.iNMatM = 1;
            V.iNMatD = 1;
            V.iNMatP = 1;

            // ダミーデータ
            V.dEE[1] = 210000000000.0;    // 2.1E+11
            V.dPP[1] = 0.3;
            V.dHH[1] = 0.01;
            V.dBB[1] = 0.0000117;         // 1.17E-05
            V.dMM[1] = 7850;
            V.iIDMatM[1] = 1;

            // Rows 1 to 4 of dMatD are set for material 1. Row 0 stays 0, matching the 1..4 copy
            // in BackUPSave.
            V.dMatD[1, 1] = 52;
            V.dMatD[2, 1] = 52;
            V.dMatD[3, 1] = 7850;
            V.dMatD[4, 1] = 490;
            V.iIDMatD[1] = 1;

            // Rows 1 to 3 of dMatP are set and row 0 is left at 0, matching the 1..3 copy in
            // BackUPSave.
            V.dMatP[1, 1] = -0.000000000195;
            V.dMatP[2, 1] = 0.00000000036;
            V.dMatP[3, 1] = 0.00000000068;
            V.iIDMatP[1] = 1;

            // Line and arc arrays are reallocated at capacity, and their counts iTLN and iTCN go
            // to 0.
            V.dLx1 = new double[V.iReLN + 1];
            V.dLy1 = new double[V.iReLN + 1];
            V.dLx2 = new double[V.iReLN + 1];
            V.dLy2 = new double[V.iReLN + 1];
            V.bLDele = new bool[V.iReLN + 1];
            V.iLDiv = new int[V.iReLN + 1];
            V.iTLN = 0;
            V.dCntX = new double[V.iReCN + 1];
            V.dCntY = new double[V.iReCN + 1];
            V.dRad = new double[V.iReCN + 1];
            V.dAng1 = new double[V.iReCN + 1];
            V.dAng2 = new double[V.iReCN + 1];
            V.bCDele = new bool[V.iReCN + 1];
            V.iCDiv = new int[V.iReCN + 1];
            V.iTCN = 0;
            // The tie table is reallocated at capacity, with iNTie set to 0.
            V.iTieNode = new int[4,V.iReTie + 1];
            V.iNTie = 0;

            // Four labels on frm2 are emptied so the form shows none of their previous text.
            frm2.label29.Text = "";
            frm2.label30.Text = "";
            frm2.label31.Text = "";
            frm2.label32.Text = "";

            // Both flags are cleared; BackUPSave copies them into bTHexpFlag and bTDirtFlag.
            V.bHexpFlag = false;
            V.bDirtFlag = false;

            // The boundary tables are cut to minimal length with all counts at 0. BackUPSave's
            // loops over iNEX and iNIN then copy nothing.
            V.iNEX = 0;
            V.iNIN = 0;
            V.iNBEmax = 0;
            V.iNBImax = 0;
            V.iIBEX = new int[1];
            V.iIBIN = new int[1];
            V.iIBNE = new int[1,1];
            V.bIBNE = new bool[1,1];
            V.iIBNI = new int[1,1];
            V.bIBNI = new bool[1,1];
        }
	  
        //---------- Clear results ----------
        public void ClearResults()
        {
            // Each per-element result array is replaced by a 1×1×1 array instead of being sized by
            // iNE. Writing to any element index above 0 throws until RedimResults resizes them.
            V.dEX = new double[1,1,1];
            V.dEY = new double[1,1,1];
            V.dGXY = new double[1,1,1];
            V.dSX = new double[1,1,1];
            V.dSY = new double[1,1,1];
            V.dTXY = new double[1,1,1];
            V.dEZ = new double[1,1,1];
            V.dSZ = new double[1,1,1];
            V.dEtheta = new double[1,1,1];
            V.dStheta = new double[1,1,1];
            V.dEFX = new double[1,1,1];
            V.dEFY = new double[1,1,1];

            V.dValue = new double[1];
            // Both flags are cleared; BackUPSave saves bAFlag into bTAFlag.
            V.bAFlag=false;
            V.bTAFlag = false;

            // The range counters reset to 0; BackUPSave copies them into the iTCalc* fields.
            V.iCalcNE1 = 0;
            V.iCalcNP1 = 0;
            V.iCalcNE2 = 0;
            V.iCalcNP2 = 0;

            // The stored maximum and minimum both go back to 0.
            V.dPmax = 0;
            V.dPmin = 0;

            V.iIterSet = 0;
            V.iPostIter = 0;
            V.bScalarDef = false;
     
        	// The arrays ending in 1 get zero length in every dimension, unlike the 1×1×1 arrays
        	// above, so no index in them is valid until they are reallocated.
        	V.dVecX = new double[0,0];
            V.dEX1 = new double[0,0,0,0];
            V.dEY1 = new double[0,0,0,0];
            V.dGXY1 = new double[0,0,0,0];
            V.dSX1 = new double[0,0,0,0];
            V.dSY1 = new double[0,0,0,0];
            V.dTXY1 = new double[0,0,0,0];
            V.dEtheta1 = new double[0,0,0,0];
            V.dStheta1 = new double[0,0,0,0];
            V.dEZ1 = new double[0,0,0,0];
            V.dSZ1 = new double[0,0,0,0];
        }

        //----------- RedimResults ---------
        public void RedimResults()
        {
            // Gives each result array a 4×4 block per element over the current element count, with
            // length iNE+1 so that elements 1..iNE fit. For example iNE=10 gives 4×4×11 doubles
            // per array. Any earlier results are discarded because the new arrays are zero-filled.
            V.dEX = new double[4,4,V.iNE + 1];
            V.dEY = new double[4,4,V.iNE + 1];
            V.dGXY = new double[4,4,V.iNE + 1];
            V.dSX = new double[4,4,V.iNE + 1];
            V.dSY = new double[4,4,V.iNE + 1];
            V.dTXY = new double[4,4,V.iNE + 1];
            V.dEZ = new double[4,4,V.iNE + 1];	
		    V.dSZ = new double[4,4,V.iNE + 1];
            V.dEtheta = new double[4,4,V.iNE + 1];
            V.dStheta = new double[4,4,V.iNE + 1];	
		    V.dEFX = new double[4,4,V.iNE + 1];
            V.dEFY = new double[4,4,V.iNE + 1];
            // dValue follows the node count iNP here, not the capacity that ClearDim uses.
            V.dValue = new double[V.iNP + 1];
        }

        //--------- Back Up -------------
        public void BackUPSave(string Term)
        {
            // Copies the current model into the T-prefixed fields. Node, element, tie,
            // coefficient, line, arc and boundary snapshots are sized from live counts, and
            // material tables from the capacity iReNM. Only indices from 1 up are copied, so index
            // 0 and row 0 stay 0.
            int i, j;

            // The flag and tooltip updates run inside this same try block, and its catch discards
            // any exception. If a copy throws partway through, the T fields are left partly
            // refreshed while BackUPFlag and the tooltip keep their previous state.
            try {

 
            V.bTOrder2nd = V.bOrder2nd;

            // Capacities and counts are both saved; the counts decide how much of each array is
            // copied below.
            V.iReNEBak = V.iReNE;
            V.iReNPBak = V.iReNP;
            V.iReNMBak = V.iReNM;
            V.iReLNBak = V.iReLN;
            V.iReCNBak = V.iReCN;
            V.iReSubBak = V.iReSub;
            V.iReTieBak = V.iReTie;

            V.iTNE = V.iNE;
            V.iTNP = V.iNP;
            V.iTNMatM = V.iNMatM;
            V.iTNF = V.iNF;
            V.iTNB = V.iNB;
            V.iTNTie = V.iNTie;
            V.iTNNM = V.iNNM;

            // Node snapshots hold only iNP+1 entries, not the full capacity, so the copy covers
            // nodes 1..iNP.
            V.dTXX = new double[V.iNP + 1];
            V.dTYY = new double[V.iNP + 1];
            V.bTSFXY = new bool[V.iNP + 1];

            V.iTINode = new int[9,V.iNE + 1];
            V.dTEE = new double[V.iReNM + 1];
            V.dTPP = new double[V.iReNM + 1];
            V.dTHH = new double[V.iReNM + 1];
            V.dTBB = new double[V.iReNM + 1];
            V.dTMM = new double[V.iReNM + 1];
            V.iTMatM = new int[V.iNE + 1];
            V.iTIDMatM = new int[V.iReNM + 1];
            V.iTIB = new int[4,V.iNP + 1];

            V.dTIBX = new double[V.iNP + 1];
            V.dTIBY = new double[V.iNP + 1];

            V.dTFX = new double[V.iNP + 1];
            V.dTFY = new double[V.iNP + 1];

            V.dTETemp0 = new double[4,4,V.iNE + 1];
            V.dTETemp = new double[4,4,V.iNE + 1];
            V.iTTieNode = new int[4,V.iNTie + 1];

            for (i = 1; i <= V.iNP; i++) {
                 V.dTXX[i] = V.dXX[i];
                 V.dTYY[i] = V.dYY[i];

                 V.dTIBX[i] = V.dIBX[i];
                 V.dTIBY[i] = V.dIBY[i];

                 V.dTFX[i] = V.dFX[i];
                 V.dTFY[i] = V.dFY[i];

                 V.bTSFXY[i] = V.bSFXY[i];
                 // Rows 1 to 3 of iIB are copied; row 0 is not.
                 for (j = 1; j <= 3; j++) {
                     V.iTIB[j,i] = V.iIB[j,i];
                 }
            }

            for (i = 1; i <= V.iNE; i++) {
                V.iTMatM[i] = V.iMatM[i];
                // Node references 1 to 8 of each element are copied, skipping row 0 of the 9-row
                // table.
                for (j = 1; j <= 8; j++) {
                	V.iTINode[j,i] = V.iINode[j,i];
                }
        
                // Only indices 1..3 of each 4×4 block are copied; row and column 0 stay 0 in the
                // snapshot.
                for (int j2 = 1; j2 <= 3; j2++) {
                for (int j1 = 1; j1 <= 3; j1++) {

                    V.dTETemp0[j1,j2,i] = V.dETemp0[j1,j2,i];
                    V.dTETemp[j1,j2,i] = V.dETemp[j1,j2,i];
                }
                }
            }

            // Material properties are copied over the whole capacity 1..iReNM, not just the used
            // count, matching how those snapshots were sized.
            for (i = 1; i <= V.iReNM; i++) {
                V.dTEE[i] = V.dEE[i];
                V.dTPP[i] = V.dPP[i];
                V.dTHH[i] = V.dHH[i];
                V.dTBB[i] = V.dBB[i];
                V.dTMM[i] = V.dMM[i];
                V.iTIDMatM[i] = V.iIDMatM[i];
            }

            // Rows 1 to 3 of each tie entry are copied, for ties 1..iNTie.
            for (i = 1; i <= V.iNTie; i++) {
                    for (j = 1; j <= 3; j++) {
                        V.iTTieNode[j,i] = V.iTieNode[j,i];
                    }
                } 
   
            V.iTNMatD = V.iNMatD;
            V.iTNNT = V.iNNT;
            V.iTNNV = V.iNNV;
            V.iTNNG = V.iNNG;
            V.iTNumHT = V.iNumHT;
            V.iTNNE = V.iNNE;
            V.iTNInf = V.iNInf;

            V.iTIDMatD = new int[V.iReNM + 1];
            V.dTMatD = new double[5,V.iReNM + 1];
            V.iTMatD = new int[V.iNE + 1];
            V.dTNTemp = new double[V.iNP + 1];
            V.bTSNTemp = new bool[V.iNP + 1];
            V.iTCNTemp = new int[V.iNP + 1];
            V.dTNGen = new double[V.iNP + 1];
            V.bTSNGen = new bool[V.iNP + 1];
            V.iTCNGen = new int[V.iNP + 1];
            // Coefficient snapshots are sized by iNumHT. With iNumHT at 0 they have length 1, and
            // the loop below copies nothing.
            V.dTCoeffH = new double[3,V.iNumHT + 1];
            V.iTCoeffN = new int[6,V.iNumHT + 1];
            V.dTEGen = new double[V.iNE + 1];
            V.bTSEGen = new bool[V.iNE + 1];
            V.iTCEGen = new int[V.iNE + 1];
            V.iTInfE = new int[V.iNE + 1];
            for (i = 1; i <= V.iNP; i++) {
                V.dTNTemp[i] = V.dNTemp[i];
                V.bTSNTemp[i] = V.bSNTemp[i];
                V.iTCNTemp[i] = V.iCNTemp[i];
                V.dTNGen[i] = V.dNGen[i];
                V.bTSNGen[i] = V.bSNGen[i];
                V.iTCNGen[i] = V.iCNGen[i];
            }

            for (i = 1; i <= V.iNE; i++) {
                V.iTMatD[i] = V.iMatD[i];
                V.dTEGen[i] = V.dEGen[i];
                V.bTSEGen[i] = V.bSEGen[i];
                V.iTCEGen[i] = V.iCEGen[i];
                V.iTInfE[i] = V.iInfE[i];
            }

            for (i = 1; i <= V.iReNM; i++) {
                V.iTIDMatD[i] = V.iIDMatD[i];
                // Rows 1 to 4 of dMatD are copied, matching the four rows ClearDim fills for
                // material 1.
                for (j = 1; j <= 4; j++) {
                    V.dTMatD[j,i] = V.dMatD[j,i];
                }
            }

            for (i = 1; i <= V.iNumHT; i++) {
                // Rows 1 to 2 of dCoeffH and rows 1 to 5 of iCoeffN are copied; row 0 of each is
                // skipped.
                for (j = 1; j <= 2; j++) {
                    V.dTCoeffH[j,i] = V.dCoeffH[j,i];
                }
                for (j = 1; j <= 5; j++) {
                    V.iTCoeffN[j,i] = V.iCoeffN[j,i];
                }
            }

            V.iTNMatP = V.iNMatP;
            V.iTIDMatP = new int[V.iReNM + 1];
            V.dTMatP = new double[4,V.iReNM + 1];
            V.iTMatP = new int[V.iNE + 1];

            for (i = 1; i <= V.iNE; i++) {
                V.iTMatP[i] = V.iMatP[i];
            }

            for (i = 1; i <= V.iReNM; i++) {
                V.iTIDMatP[i] = V.iIDMatP[i];
                // Rows 1 to 3 of dMatP are copied over the whole material capacity.
                for (j = 1; j <= 3; j++) {
                    V.dTMatP[j,i] = V.dMatP[j,i];
                }
            }
    
            // Line and arc snapshots are sized by the counts iTLN and iTCN rather than by the
            // capacities iReLN and iReCN.
            V.iTTLN = V.iTLN;
            V.iTTCN = V.iTCN;
            V.dTLx1 = new double[V.iTLN + 1];
            V.dTLy1 = new double[V.iTLN + 1];
            V.dTLx2 = new double[V.iTLN + 1];
            V.dTLy2 = new double[V.iTLN + 1];
            V.dTCntX = new double[V.iTCN + 1];
            V.dTCntY = new double[V.iTCN + 1];
            V.dTRad = new double[V.iTCN + 1];
            V.dTAng1 = new double[V.iTCN + 1];
            V.dTAng2 = new double[V.iTCN + 1];
            V.bTLDele = new bool[V.iTLN + 1];
            V.bTCDele = new bool[V.iTCN + 1];
            V.iTLDiv = new int[V.iTLN + 1];
            V.iTCDiv = new int[V.iTCN + 1];

            for (i = 1; i <= V.iTLN; i++) {
                V.dTLx1[i] = V.dLx1[i];
                V.dTLy1[i] = V.dLy1[i];
                V.dTLx2[i] = V.dLx2[i];
                V.dTLy2[i] = V.dLy2[i];
                V.bTLDele[i] = V.bLDele[i];
                V.iTLDiv[i] = V.iLDiv[i];
             }

            for (i = 1; i <= V.iTCN; i++) {
                V.dTCntX[i] = V.dCntX[i];
                V.dTCntY[i] = V.dCntY[i];
                V.dTRad[i] = V.dRad[i];
                V.dTAng1[i] = V.dAng1[i];
                V.dTAng2[i] = V.dAng2[i];
                V.bTCDele[i] = V.bCDele[i];
                V.iTCDiv[i] = V.iCDiv[i];
            }

            V.iTCalcNE1 = V.iCalcNE1;
            V.iTCalcNE2 = V.iCalcNE2;
            V.iTCalcNP1 = V.iCalcNP1;
            V.iTCalcNP2 = V.iCalcNP2;
            V.bTAFlag = V.bAFlag;
            V.bTDirtFlag = V.bDirtFlag;
            V.bTHexpFlag = V.bHexpFlag;
            V.dTWScale = V.dWScale;
            V.dTVScale = V.dVScale;
            V.bTPolarSet = V.bPolarSet;
            V.bTConstEFlag = V.bConstEFlag;
            // iNewList entries 1..3 are copied into the existing iTNewList. It is not allocated
            // here, so it must already have length of at least 4.
            for (i = 1; i <= 3; i++) {
                V.iTNewList[i] = V.iNewList[i];
            }

            V.bTCalcDyn = V.bCalcDyn;
            V.bTCalcHDyn = V.bCalcHDyn;
            V.bTCalcEigen = V.bCalcEigen;

            V.bTScalarDef = V.bScalarDef;
            V.bTScalarTemp = V.bScalarTemp;
            V.bTCalcHarm = V.bCalcHarm;

            V.iTNEX = V.iNEX;
            V.iTNIN = V.iNIN;
            V.iTNBEmax = V.iNBEmax;
            V.iTNBImax = V.iNBImax;
            V.iTIBEX = new int[V.iNEX + 1];
            V.iTIBIN = new int[V.iNIN + 1];

            // The boundary snapshots are sized by counts and by the longest row. Each row's copy
            // length comes from iIBEX[i] or iIBIN[i], which must not exceed iNBEmax or iNBImax.
            V.iTIBNE = new int[V.iNEX + 1, V.iNBEmax + 1];
            V.bTIBNE = new bool[V.iNEX + 1, V.iNBEmax + 1];
            V.iTIBNI = new int[V.iNIN + 1,V.iNBImax + 1];
            V.bTIBNI = new bool[V.iNIN + 1,V.iNBImax + 1];


             for (i = 1; i <= V.iNEX; i++) {
                V.iTIBEX[i] = V.iIBEX[i];
                for (j = 1; j <= V.iIBEX[i]; j++) {
                    V.iTIBNE[i,j] = V.iIBNE[i,j];
                    V.bTIBNE[i,j] = V.bIBNE[i,j];
                }
            }

            for (i = 1; i <= V.iNIN; i++) {
                V.iTIBIN[i] = V.iIBIN[i];
                for (j = 1; j <= V.iIBIN[i]; j++) {
                    V.iTIBNI[i,j] = V.iIBNI[i,j];
                    V.bTIBNI[i,j] = V.bIBNI[i,j];
                }
             }

            // The flag is set only after every copy above has completed without an exception.
            V.BackUPFlag = true;

            string str;
            // The tooltip starts from a fixed label. When Term is not empty, Term is added in
            // angle brackets with a fixed suffix; an empty Term leaves only the label.
            str = "取消";
            if (Term != "") {
                str = str + "：<" +Term + ">の取消ができます";
            }
            frm1.toolBarButton27.ToolTipText = str;

            }

            catch {
            }

        }

	}

}
