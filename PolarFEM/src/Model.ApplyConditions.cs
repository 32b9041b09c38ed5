/*
 * Applies user-entered boundary conditions to the finite element model held in this partial Model
 * class: infinite-element edges, nodal constraints, ties between nodes, nodal loads and edge
 * pressure. It also supplies label strings chosen by analysis mode. The apply methods work on the
 * current selection (iElemSet, iNodeSet, iTieSet, or the edge lists iEdgeSet1/iEdgeSet2). Where
 * they read numbers from text boxes on frm2, bad input sets Error, writes a message to frm1's
 * status bar, logs it and returns before the model changes. Valid edits call BackUPSave first,
 * then change the shared 1-based node and element arrays, recount the matching total, refresh the
 * lists when bShowEList is on, clear bAFlag and set bDirtFlag. The wait cursor is turned on at
 * entry and off on every return path.
 */
using System;
using System.Windows.Forms;

namespace PolarFEM
{
    // 数据数据变更、拘束条件、荷重条件等设置 //
    public partial class Model : V
    {


        // Y-Scriptの文字列設定 //
        // 物理量 //
        public string str1Y(int Mode)
        {
            // For Mode 0 to 4 returns the field-variable label of that analysis type, in the order
            // that str3Y names: heat conduction, electric field, diffusion, current field,
            // magnetic field. Any other Mode, including negatives, falls back to the Mode 0 label,
            // and modes 2 and 3 return the same label.
            if (Mode == 0) return "温度";
            else if (Mode == 1) return "電位";
            else if (Mode == 2) return "電圧";
            else if (Mode == 3) return "電圧";
            else if (Mode == 4) return "ポテンシャル";
            else return "温度";
        }
        // 物理量 //
        public string str2Y(int Mode)
        {
            // Source-term label using the same Mode numbering; modes 3 and 4 share a label, and
            // unknown modes fall back to Mode 0.
            if (Mode == 0) return "発熱";
            else if (Mode == 1) return "電荷";
            else if (Mode == 2) return "生成";
            else if (Mode == 3) return "電流";
            else if (Mode == 4) return "電流";
            else return "発熱";
        }
        // 物理量 //
        public string str3Y(int Mode)
        {
            // Field-type name for each Mode; this list is what identifies the five analysis types
            // that the other label methods follow.
            if (Mode == 0) return "熱伝導";
            else if (Mode == 1) return "電場";
            else if (Mode == 2) return "拡散";
            else if (Mode == 3) return "電流場";
            else if (Mode == 4) return "磁場";
            else return "熱伝導";
        }
        // 物理量 //
        public string str4Yx(int Mode)
        {
            // x-direction material coefficient label per Mode; str4Yy returns the matching
            // y-direction label, so a new mode must be added to both methods.
            if (Mode == 0) return "熱伝導率kx";
            else if (Mode == 1) return "誘電率εx";
            else if (Mode == 2) return "拡散係数Dx";
            else if (Mode == 3) return "導電率γx";
            else if (Mode == 4) return "磁気抵抗率νx";
            else return "熱伝導率kx";
        }
        // 物理量 //
        public string str4Yy(int Mode)
        {
            // Same mode order and fallback as str4Yx, with the y-direction suffix on each label.
            if (Mode == 0) return "熱伝導率ky";
            else if (Mode == 1) return "誘電率εy";
            else if (Mode == 2) return "拡散係数Dy";
            else if (Mode == 3) return "導電率γy";
            else if (Mode == 4) return "磁気抵抗率νy";
            else return "熱伝導率ky";
        }
        /// <summary>
        /// Writes an infinite-element edge code into iInfE for each selected element, choosing
        /// among the element's edges that bInEdge marks false according to iInfEdge. Returns iNInf,
        /// the number of elements in the whole mesh with a nonzero code. An element with no
        /// matching edge keeps whatever code it already had.
        /// </summary>
        public int iInfApply()
        {
            // DoEvents lets the wait cursor appear before the loop runs; BackUPSave stores the
            // prior state under an undo label before anything changes.
            WaitCursor(true, 0);
            Application.DoEvents();
            BackUPSave("無限要素設定");
            int i,j;
            // K is indexed 1 to 4 by edge number, so slot 0 is unused; it is cleared for each
            // element so that flags never carry over from the previous element.
            bool[] K = new bool[5];
            mdraw.Outline();
            for (i = 1; i <= iNElemSet; i++)
            {
                for (j = 1; j <= 4; j++)
                {
                    K[j] = false;
                }
                for (j = 1; j <= 4; j++)
                {
                    // An edge qualifies for an infinite element only when bInEdge is false for it
                    // on this element.
                    if (bInEdge[j, iElemSet[i]] == false)  K[j] = true;
                }
                // iInfEdge 0 is automatic: the loop overwrites the code for each qualifying edge,
                // so the highest-numbered one wins; for example, qualifying edges 2 and 3 give
                // code 3.
                if (iInfEdge == 0)
                {
                    for (j = 1; j <= 4; j++)
                    {
                        if (K[j]) iInfE[iElemSet[i]] = j;
                    }
                }
                else if (iInfEdge == 1)
                {
                    // iInfEdge 1 to 4 each request one specific edge; the code is written only if
                    // that edge qualifies, otherwise the element is left unchanged.
                    if (K[1])  iInfE[iElemSet[i]] = 1;
                }
                else if (iInfEdge == 2)
                {
                    if (K[2])  iInfE[iElemSet[i]] = 2;
                }
                else if (iInfEdge == 3)
                {
                    if (K[3])  iInfE[iElemSet[i]] = 3;
                }
                else if (iInfEdge == 4)
                {
                    if (K[4])  iInfE[iElemSet[i]] = 4;
                }
                else if (iInfEdge == 5)
                {
                    // iInfEdge 5 asks for two adjacent qualifying edges, encoded 5 for edges 1+2,
                    // 6 for 2+3, 7 for 3+4 and 8 for 1+4. K[1] is tested first, so an element
                    // qualifying on edges 1, 2 and 4 gets code 5.
                    if (K[1])
                    {
                        if (K[2])  iInfE[iElemSet[i]] = 5;
                        else if (K[4])  iInfE[iElemSet[i]] = 8;
                    }
                    else if (K[2])
                    {
                        if (K[3])  iInfE[iElemSet[i]] = 6;
                    }
                    else if (K[3])
                    {
                        if (K[2])  iInfE[iElemSet[i]] = 6;
                        else if (K[4])  iInfE[iElemSet[i]] = 7;
                    }
                    else if (K[4])
                    {
                        if (K[3])  iInfE[iElemSet[i]] = 7;
                    }
                }
            }
            // The recount runs over all iNE elements, not just the selection, so the return value
            // covers every infinite element in the mesh.
            iNInf = 0;
            for (i = 1; i <= iNE; i++)
            {
                if (iInfE[i] != 0) iNInf++;
            }
            if (bShowEList)
            {
                EList();
                NList();
            }
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false, 0);
            return iNInf;
        }

        // 拘束条件の設定・削除 //
        public int iFixApply(ref bool Error, bool Set)
        {
            // Sets (Set true) or clears (Set false) displacement constraints on every node in
            // iNodeSet. Returns iNB, the count of constrained nodes among all iNP nodes. Error is
            // only ever set to true here, so the caller must start it at false; on rejection the
            // old iNB is returned unchanged.
            WaitCursor(true, 0);
            Application.DoEvents();
            int i, j;
            double x = 0;
            double y = 0;
            // Input is checked only when setting. At least one of bFixX and bFixY must be on, and
            // each enabled component must parse as a double, all before BackUPSave or any array
            // write.
            if ((bFixX == false) & (bFixY == false) & Set)
            {
                Error = true;
                frm1.statusBarPanel4.Text = "節点拘束の設定を中止しました．変位x成分あるいは変位y成分を指定する必要があります．";
                WriteLog();
                WaitCursor(false, 0);
                return iNB;
            }
            if ((bFixX == true) & Set)
            {
                // Any parse failure aborts the whole operation with no node changed.
                try { x = double.Parse(frm2.textBox28.Text); }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "節点拘束の設定を中止しました．変位x成分が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNB;
                }
            }
            if (bFixY & Set)
            {
                try { y = double.Parse(frm2.textBox29.Text); }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "節点拘束の設定を中止しました．変位y成分が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNB;
                }
            }
            if (Set)
            {
                BackUPSave("節点拘束設定");
                for (i = 1; i <= iNNodeSet; i++)
                {
                    j = iNodeSet[i];
                    // iIB row 1 holds the node's own number as a marker, and rows 2 and 3 are 0/1
                    // flags for x and y fixity; dIBX and dIBY hold the prescribed displacement
                    // values.
                    iIB[1, j] = j;
                    if (bFixX == true)
                    {
                        dIBX[j] = x;
                        // A value whose magnitude is at most dSmall is stored as an exact 0, so a
                        // tiny typed value becomes a plain zero-displacement constraint.
                        if (Math.Abs(x) <= dSmall) dIBX[j] = 0;
                    }
                    else
                    {
                        // An unselected direction is freed and its value reset, so setting
                        // replaces any earlier constraint on these nodes rather than merging with
                        // it.
                        dIBX[j] = 0;
                    }
                    if (bFixY == true)
                    {
                        dIBY[j] = y;
                        if (Math.Abs(y) <= dSmall) dIBY[j] = 0;
                    }
                    else
                    {
                        dIBY[j] = 0;
                    }
                    if (bFixX == true)
                    {
                        iIB[2, j] = 1;
                    }
                    else
                    {
                        iIB[2, j] = 0;
                    }
                    if (bFixY == true)
                    {
                        iIB[3, j] = 1;
                    }
                    else
                    {
                        iIB[3, j] = 0;
                    }
                }
            }
            else
            {
                BackUPSave("節点拘束削除");
                for (i = 1; i <= iNNodeSet; i++)
                {
                    j = iNodeSet[i];
                    // Deletion clears the marker, both flags and both values of each selected
                    // node.
                    iIB[1, j] = 0;
                    iIB[2, j] = 0;
                    iIB[3, j] = 0;
                    dIBX[j] = 0;
                    dIBY[j] = 0;
                }
            }
            // A node counts once toward iNB if either direction is fixed.
            iNB = 0;
            for (i = 1; i <= iNP; i++)
            {
                if ((iIB[2, i] == 1) | (iIB[3, i] == 1)) iNB++;
            }
            bAFlag = false;
            bDirtFlag = true;
            if (bShowEList)
            {
                EList();
                NList();
            }
            WaitCursor(false, 0);
            return iNB;
        }
        // タイイングの設定・削除 //
        public int iTieApply(ref bool Error, bool Set)
        {
            // Ties every selected node after the first to iNodeSet[1], adding one tie per enabled
            // direction, or deletes the ties listed in iTieSet, and returns iNTie. Each tie
            // occupies a column of iTieNode: row 1 holds the first node, row 2 the tied node, and
            // row 3 the direction (1 for x, 2 for y).
            WaitCursor(true, 0);
            Application.DoEvents();
            int i;
            if (Set)
            {
                // Only the set path validates; at least one of bTieX and bTieY must be on.
                if ((bTieX == false) & (bTieY == false))
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "タイイングの設定を中止しました．拘束する変位uあるいはvを指定する必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNTie;
                }
                BackUPSave("節点ﾀｲｲﾝｸﾞ設定");
                // The loop starts at 2 because iNodeSet[1] is the common partner of every tie;
                // with fewer than two selected nodes, nothing is added.
                for (i = 2; i <= iNNodeSet; i++)
                {
                    if (bTieX)
                    {
                        // The counter is advanced before the slot is filled, so a tie that is
                        // later rejected must be zeroed and the counter moved back.
                        iNTie++;
                        // When the count passes iReTie, capacity is grown through RedimNodes. K is
                        // the next multiple of iTNGmax strictly above iNTie: with iTNGmax 100,
                        // iNTie 101 gives 101/100*100+100 = 200, and iNTie 100 also gives 200.
                        if (iNTie > iReTie)
                        {
                            try
                            {
                                int K;
                                K = iNTie / iTNGmax * iTNGmax + iTNGmax;
                                RedimNodes(0, 0, 0, 0, 0, 0, K);
                            }
                            catch
                            {
                                // A failed resize aborts with return value 0.
                                Error = true;
                                frm1.statusBarPanel4.Text = "タイイングの設定中にエラーが発生しました．";
                                WriteLog();
                                WaitCursor(false, 0);
                                return 0;
                            }
                        }
                        iTieNode[1, iNTie] = iNodeSet[1];
                        iTieNode[2, iNTie] = iNodeSet[i];
                        iTieNode[3, iNTie] = 1;
                        // The x tie is discarded when both nodes are already fixed in x (iIB row 2
                        // is 1 for both).
                        if (
                            (iIB[2, iTieNode[1, iNTie]] == 1) &
                            (iIB[2, iTieNode[2, iNTie]] == 1)
                             )
                        {
                            iTieNode[1, iNTie] = 0;
                            iTieNode[2, iNTie] = 0;
                            iTieNode[3, iNTie] = 0;
                            iNTie--;
                        }
                        else
                        {
                            // Otherwise the tie is discarded if an earlier tie has the same first
                            // node, tied node and direction; a reversed node pair does not count
                            // as a match.
                            for (int j = 1; j <= iNTie - 1; j++)
                            {
                                if (
                                    (iTieNode[1, j] == iTieNode[1, iNTie])
                                    & (iTieNode[2, j] == iTieNode[2, iNTie])
                                    & (iTieNode[3, j] == iTieNode[3, iNTie])
                                    )
                                {
                                    iTieNode[1, iNTie] = 0;
                                    iTieNode[2, iNTie] = 0;
                                    iTieNode[3, iNTie] = 0;
                                    iNTie--;
                                    break;
                                }
                            }
                        }
                    }
                    if (bTieY)
                    {
                        iNTie++;
                        if (iNTie > iReTie)
                        {
                            try
                            {
                                int K;
                                K = iNTie / iTNGmax * iTNGmax + iTNGmax;
                                RedimNodes(0, 0, 0, 0, 0, 0, K);
                            }
                            catch
                            {
                                Error = true;
                                frm1.statusBarPanel4.Text = "タイイングの設定中にエラーが発生しました．";
                                WriteLog();
                                WaitCursor(false, 0);
                                return 0;
                            }
                        }
                        iTieNode[1, iNTie] = iNodeSet[1];
                        iTieNode[2, iNTie] = iNodeSet[i];
                        iTieNode[3, iNTie] = 2;
                        // The y tie is filtered the same way, using the y fixity row 3.
                        if (
                            (iIB[3, iTieNode[1, iNTie]] == 1) &
                            (iIB[3, iTieNode[2, iNTie]] == 1)
                             )
                        {
                            iTieNode[1, iNTie] = 0;
                            iTieNode[2, iNTie] = 0;
                            iTieNode[3, iNTie] = 0;
                            iNTie--;
                        }
                        else
                        {
                            for (int j = 1; j <= iNTie - 1; j++)
                            {
                                if (
                                    (iTieNode[1, j] == iTieNode[1, iNTie]) &
                                   (iTieNode[2, j] == iTieNode[2, iNTie]) &
                                    (iTieNode[3, j] == iTieNode[3, iNTie])
                                    )
                                {
                                    iTieNode[1, iNTie] = 0;
                                    iTieNode[2, iNTie] = 0;
                                    iTieNode[3, iNTie] = 0;
                                    iNTie--;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                BackUPSave("節点ﾀｲｲﾝｸﾞ削除");
                for (i = 1; i <= iNTieSet; i++)
                {
                    // Deletion zeroes the selected columns in place, without compacting or
                    // recounting here; TieCheck then runs on the result.
                    iTieNode[1, iTieSet[i]] = 0;
                    iTieNode[2, iTieSet[i]] = 0;
                    iTieNode[3, iTieSet[i]] = 0;
                }
                TieCheck();
            }
            if (bShowEList)
            {
                EList();
                NList();
            }
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false, 0);
            return iNTie;
        }
        // 節点荷重の設定・削除 //
        public int iLoadApply(ref bool Error, bool Set)
        {
            // Either puts the same load vector on every node of iNodeSet, replacing any earlier
            // load there, or clears those loads. Returns iNF, the count of nodes whose bSFXY flag
            // is set.
            WaitCursor(true, 0);
            Application.DoEvents();
            int i, j;
            double x = 0;
            double y = 0;
            if (Set)
            {
                // Both components are always read when setting, so a non-numeric y box aborts even
                // a pure x load.
                try { x = double.Parse(frm2.textBox30.Text); }
                catch
                {

                    Error = true;
                    frm1.statusBarPanel4.Text = "節点荷重の設定を中止しました．荷重x成分が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNF;
                }
                try { y = double.Parse(frm2.textBox31.Text); }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "節点荷重の設定を中止しました．荷重y成分が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNF;
                }
                // The squared magnitude is compared with dSmall, so a load is rejected only when
                // both components are near zero; for example, x = 0 and y = 5 gives 25 and passes
                // whenever dSmall is below 25.
                if ((x * x + y * y) < dSmall)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "節点荷重の設定を中止しました．0でない荷重を指定する必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return iNF;
                }
                BackUPSave("節点荷重設定");
                if ((Math.Abs(x) > dSmall) | (Math.Abs(y) > dSmall))
                {
                    for (i = 1; i <= iNNodeSet; i++)
                    {
                        j = iNodeSet[i];
                        dFX[j] = x;
                        // Each component snaps to an exact 0 when within dSmall, and bSFXY marks
                        // the node as loaded even if one component is zero.
                        if (Math.Abs(x) <= dSmall) dFX[j] = 0;
                        dFY[j] = y;
                        if (Math.Abs(y) <= dSmall) dFY[j] = 0;
                        bSFXY[j] = true;
                    }
                }
            }
            else
            {
                BackUPSave("節点荷重削除");
                for (i = 1; i <= iNNodeSet; i++)
                {
                    j = iNodeSet[i];
                    dFX[j] = 0;
                    dFY[j] = 0;
                    // Clearing drops the flag, so deleted nodes no longer count toward iNF.
                    bSFXY[j] = false;
                }
            }
            iNF = 0;
            for (i = 1; i <= iNP; i++)
            {
                if (bSFXY[i]) iNF++;
            }
            if (bShowEList)
            {
                EList();
                NList();
            }
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false, 0);
            return iNF;
        }
        // 圧力の設定・削除 //
        public void PressApply(ref bool Error)
        {
            // Converts a pressure with normal component s and tangential component t on the
            // selected element edges into equivalent nodal forces in dFX/dFY. Selection entry i is
            // edge iEdgeSet2[i] (1 to 4) of element iEdgeSet1[i]. That edge runs from corner node
            // iINode[e] to iINode[e+1], with 4 wrapping to 1, and for second-order elements it
            // passes through midside node iINode[e+4].
            WaitCursor(true, 0);
            Application.DoEvents();
            int i, j, k, n0, N, No6;
            double r, r0, r1, r2, dx, dNdx, dy, xi;
            double dx1, dy1, dx2, dy2, dx3, dy3, dX1, dY1, dX2, dY2, dX3, dY3;

            // Scratch arrays are sized iNP+1 for 1-based node numbers; normal and tangential
            // contributions are kept apart and combined at the end.
            double[] dFnX = new double[iNP + 1];
            double[] dFnY = new double[iNP + 1];
            double[] dFsX = new double[iNP + 1];
            double[] dFsY = new double[iNP + 1];

            // dx1s and wi hold the three-point Gauss-Legendre points (−√15/5, 0, √15/5) and
            // weights (5/9, 8/9, 5/9), filled from index 1.
            double[] dx1s = new double[6];
            double[] wi = new double[6];
            double[] Ni = new double[5];

            double s;
            try { s = double.Parse(frm2.textBox32.Text); } //垂直圧力成分
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "圧力の設定を中止しました．垂直圧力成分が正しくありません．実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            double t;
            try { t = double.Parse(frm2.textBox33.Text); } //接線圧力成分
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "圧力の設定を中止しました．接線圧力成分が正しくありません．実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            if ((s * s + t * t) < dSmall)
            {
                Error = true;
                frm1.statusBarPanel4.Text = "圧力の設定を中止しました．0でない圧力を指定する必要があります．";
                WriteLog();
                WaitCursor(false, 0);
                return;
            }
            for (i = 1; i <= iNEdgeSet; i++)
            {
                // Before anything changes, every selected edge's element must have a mechanical
                // material (iMatM nonzero) with nonzero thickness dHH; the thickness scales the
                // plane-case forces.
                if (
                    (V.iMatM[iEdgeSet1[i]] == 0) |
                    (Math.Abs(dHH[iMatM[iEdgeSet1[i]]]) < dSmall)
                    )
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "圧力の設定を中止しました．あらかじめ要素にメカニカル材料(板厚)を与えておく必要があります．";
                    WriteLog();
                    WaitCursor(false, 0);
                    return;
                }
            }
            BackUPSave("圧力設定");
            // iCMType 2 selects the axisymmetric formulas; any other value uses the
            // thickness-scaled plane formulas.
            if (V.iCMType != 2)  //平面応力
            {
                if (!bOrder2nd)
                {
                    for (i = 1; i <= iNEdgeSet; i++)
                    {
                        N = iEdgeSet1[i];
                        n0 = iINode[iEdgeSet2[i], N];
                        // Next corner of the edge, wrapping edge 4 back to corner 1.
                        j = iEdgeSet2[i] + 1;
                        if (j == 5) j = 1;
                        k = iINode[j, N];//1 2 3 4
                        r = dHH[iMatM[N]];
                        dx = dXX[k] - dXX[n0];
                        dy = dYY[k] - dYY[n0];
                        // For a linear edge, each end node gets half of s·thickness·(−dy, dx),
                        // which is the edge vector turned 90° counterclockwise. Example: an edge
                        // from (0,0) to (2,0) with s = 1 and thickness 1 has dx = 2 and dy = 0,
                        // giving (0, 1) at each node and a total of (0, 2) = pressure × length ×
                        // thickness.
                        dx1 = -0.5 * s * r * dy;
                        dy1 = 0.5 * s * r * dx;
                        dx2 = -0.5 * s * r * dy;
                        dy2 = 0.5 * s * r * dx;
                        dFnX[n0] += dx1;
                        dFnY[n0] += dy1;
                        dFnX[k] += dx2;
                        dFnY[k] += dy2;
                        // The tangential part uses the same vector scaled by t; it is turned to
                        // lie along the edge only when combined into dFX/dFY.
                        dX1 = -0.5 * t * r * dy;
                        dY1 = 0.5 * t * r * dx;
                        dX2 = -0.5 * t * r * dy;
                        dY2 = 0.5 * t * r * dx;
                        dFsX[n0] += dX1;
                        dFsY[n0] += dY1;
                        dFsX[k] += dX2;
                        dFsY[k] += dY2;
                    }
                }
                else
                {
                    for (i = 1; i <= iNEdgeSet; i++)
                    {
                        N = iEdgeSet1[i];
                        n0 = iINode[iEdgeSet2[i], N];
                        j = iEdgeSet2[i] + 1;
                        if (j == 5) j = 1;
                        k = iINode[j, N];
                        // Edge e's midside node sits in slot e+4 of iINode.
                        if (iEdgeSet2[i] == 1) No6 = iINode[5, N];
                        else if (iEdgeSet2[i] == 2) No6 = iINode[6, N];
                        else if (iEdgeSet2[i] == 3) No6 = iINode[7, N];
                        else if (iEdgeSet2[i] == 4) No6 = iINode[8, N];
                        else No6 = 0;
                        dx1s[1] = -Math.Pow(15.0, 0.5) / 5.0;
                        dx1s[2] = 0.0;
                        dx1s[3] = Math.Pow(15.0, 0.5) / 5.0;
                        wi[1] = 5.0 / 9.0;
                        wi[2] = 8.0 / 9.0;
                        wi[3] = 5.0 / 9.0;
                        r = dHH[iMatM[N]];
                        dx1 = 0;
                        dy1 = 0;
                        dx2 = 0;
                        dy2 = 0;
                        dx3 = 0;
                        dy3 = 0;
                        dX1 = 0;
                        dY1 = 0;
                        dX2 = 0;
                        dY2 = 0;
                        dX3 = 0;
                        dY3 = 0;
                        // Gauss integration along the quadratic edge. Ni are the end and midside
                        // shape functions at xi, and r0, r1, r2 are their xi-derivatives. dNdx and
                        // dy are therefore the edge tangent components, and each node's force is
                        // the weighted sum of Ni·s·thickness·(−dy, dNdx).
                        for (j = 1; j <= 3; j++)
                        {
                            xi = dx1s[j];
                            Ni[1] = 0.5 * (xi - 1) * xi;
                            Ni[2] = 0.5 * (xi + 1) * xi;
                            Ni[3] = (1 - xi * xi);
                            dx = Ni[1] * dXX[n0] + Ni[2] * dXX[k] + Ni[3] * dXX[No6];
                            r0 = xi - 0.5;
                            r1 = xi + 0.5;
                            r2 = -2 * xi;
                            dNdx = r0 * dXX[n0] + r1 * dXX[k] + r2 * dXX[No6];
                            dy = r0 * dYY[n0] + r1 * dYY[k] + r2 * dYY[No6];
                            dx1 += wi[j] * Ni[1] * s * (-dy) * r;
                            dy1 += wi[j] * Ni[1] * s * (dNdx) * r;
                            dx2 += wi[j] * Ni[2] * s * (-dy) * r;
                            dy2 += wi[j] * Ni[2] * s * (dNdx) * r;
                            dx3 += wi[j] * Ni[3] * s * (-dy) * r;
                            dy3 += wi[j] * Ni[3] * s * (dNdx) * r;
                            dX1 += wi[j] * Ni[1] * t * (-dy) * r ;
                            dY1 += wi[j] * Ni[1] * t * (dNdx) * r;
                            dX2 += wi[j] * Ni[2] * t * (-dy) * r;
                            dY2 += wi[j] * Ni[2] * t * (dNdx) * r;
                            dX3 += wi[j] * Ni[3] * t * (-dy) * r ;
                            dY3 += wi[j] * Ni[3] * t * (dNdx) * r;
                        }
                        dFnX[n0] += dx1;
                        dFnY[n0] += dy1;
                        dFnX[k] += dx2;
                        dFnY[k] += dy2;
                        dFnX[No6] += dx3;
                        dFnY[No6] += dy3;
                        dFsX[n0] += dX1;
                        dFsY[n0] += dY1;
                        dFsX[k] += dX2;
                        dFsY[k] += dY2;
                        dFsX[No6] += dX3;
                        dFsY[No6] += dY3;
                    }
                }
            }
            else //軸対称
            {
                if (!bOrder2nd)
                {
                    for (i = 1; i <= iNEdgeSet; i++)
                    {
                        N = iEdgeSet1[i];
                        n0 = iINode[iEdgeSet2[i], N];
                        j = iEdgeSet2[i] + 1;
                        if (j == 5) j = 1;
                        k = iINode[j, N];//1 2 3 4
                        r = dHH[iMatM[N]];
                        dx = dXX[k] - dXX[n0];
                        dy = dYY[k] - dYY[n0];
                        // Axisymmetric linear edge: the load is integrated over the ring,
                        // 2π·radius, with radius varying linearly from |x of n0|. End n0 gets
                        // weight (3r1+dx)/6 and end k gets (3r1+2dx)/6, each times the edge
                        // normal. Example: an edge from x = 1 to x = 3 at constant y with s = 1
                        // gives r0 = −2π/3 and y forces of 10π/3 and 14π/3. Their total, 8π,
                        // equals 2π × mean radius 2 × length 2.
                        r1 = Math.Abs(dXX[n0]);
                        r2 = s / 6 * dy * 2 * Math.PI;
                        r0 = -s / 6 * dx * 2 * Math.PI;
                        dx1 = -r2 * (3 * r1 + dx);
                        dy1 = -r0 * (3 * r1 + dx);
                        dx2 = -r2 * (3 * r1 + 2 * dx);
                        dy2 = -r0 * (3 * r1 + 2 * dx);
                        dFnX[n0] += dx1;
                        dFnY[n0] += dy1;
                        dFnX[k] += dx2;
                        dFnY[k] += dy2;

                        r2 = t / 6 * dy * 2 * Math.PI;
                        r0 = -t / 6 * dx * 2 * Math.PI;
                        dX1 = -r2 * (3 * r1 + dx);
                        dY1 = -r0 * (3 * r1 + dx);
                        dX2 = -r2 * (3 * r1 + 2 * dx);
                        dY2 = -r0 * (3 * r1 + 2 * dx);
                        dFsX[n0] += dX1;
                        dFsY[n0] += dY1;
                        dFsX[k] += dX2;
                        dFsY[k] += dY2;
                    }
                }
                else
                {
                    for (i = 1; i <= iNEdgeSet; i++)
                    {
                        N = iEdgeSet1[i];
                        n0 = iINode[iEdgeSet2[i], N];
                        j = iEdgeSet2[i] + 1;
                        if (j == 5) j = 1;
                        k = iINode[j, N];
                        if (iEdgeSet2[i] == 1) No6 = iINode[5, N];
                        else if (iEdgeSet2[i] == 2) No6 = iINode[6, N];
                        else if (iEdgeSet2[i] == 3) No6 = iINode[7, N];
                        else if (iEdgeSet2[i] == 4) No6 = iINode[8, N];
                        else No6 = 0;
                        dx1s[1] = -Math.Pow(15.0, 0.5) / 5.0;
                        dx1s[2] = 0.0;
                        dx1s[3] = Math.Pow(15.0, 0.5) / 5.0;
                        wi[1] = 5.0 / 9.0;
                        wi[2] = 8.0 / 9.0;
                        wi[3] = 5.0 / 9.0;
                        dx1 = 0;
                        dy1 = 0;
                        dx2 = 0;
                        dy2 = 0;
                        dx3 = 0;
                        dy3 = 0;
                        dX1 = 0;
                        dY1 = 0;
                        dX2 = 0;
                        dY2 = 0;
                        dX3 = 0;
                        dY3 = 0;
                        for (j = 1; j <= 3; j++)
                        {
                            xi = dx1s[j];
                            Ni[1] = 0.5 * (xi - 1) * xi;
                            Ni[2] = 0.5 * (xi + 1) * xi;
                            Ni[3] = (1 - xi * xi);
                            dx = Ni[1] * dXX[n0] + Ni[2] * dXX[k] + Ni[3] * dXX[No6];
                            r0 = xi - 0.5;
                            r1 = xi + 0.5;
                            r2 = -2 * xi;
                            dNdx = r0 * dXX[n0] + r1 * dXX[k] + r2 * dXX[No6];
                            dy = r0 * dYY[n0] + r1 * dYY[k] + r2 * dYY[No6];
                            // Axisymmetric quadratic edge: the same Gauss scheme, with the ring
                            // factor 2π·|x| in place of thickness, where x is the coordinate
                            // interpolated into dx at each Gauss point.
                            dx1 += wi[j] * Ni[1] * s * (-dy) * 2 * Math.PI * Math.Abs(dx);
                            dy1 += wi[j] * Ni[1] * s * (dNdx) * 2 * Math.PI * Math.Abs(dx);
                            dx2 += wi[j] * Ni[2] * s * (-dy) * 2 * Math.PI * Math.Abs(dx);
                            dy2 += wi[j] * Ni[2] * s * (dNdx) * 2 * Math.PI * Math.Abs(dx);
                            dx3 += wi[j] * Ni[3] * s * (-dy) * 2 * Math.PI * Math.Abs(dx);
                            dy3 += wi[j] * Ni[3] * s * (dNdx) * 2 * Math.PI * Math.Abs(dx);
                            dX1 += wi[j] * Ni[1] * t * (-dy) * 2 * Math.PI * Math.Abs(dx);
                            dY1 += wi[j] * Ni[1] * t * (dNdx) * 2 * Math.PI * Math.Abs(dx);
                            dX2 += wi[j] * Ni[2] * t * (-dy) * 2 * Math.PI * Math.Abs(dx);
                            dY2 += wi[j] * Ni[2] * t * (dNdx) * 2 * Math.PI * Math.Abs(dx);
                            dX3 += wi[j] * Ni[3] * t * (-dy) * 2 * Math.PI * Math.Abs(dx);
                            dY3 += wi[j] * Ni[3] * t * (dNdx) * 2 * Math.PI * Math.Abs(dx);
                        }
                        dFnX[n0] += dx1;
                        dFnY[n0] += dy1;
                        dFnX[k] += dx2;
                        dFnY[k] += dy2;
                        dFnX[No6] += dx3;
                        dFnY[No6] += dy3;
                        dFsX[n0] += dX1;
                        dFsY[n0] += dY1;
                        dFsX[k] += dX2;
                        dFsY[k] += dY2;
                        dFsX[No6] += dX3;
                        dFsY[No6] += dY3;
                    }
                }
            }
            // With bPressAdd, the pressure forces are added to loads already on the nodes.
            // Otherwise, loads on every node of the selected edges are zeroed first and then
            // receive the pressure forces.
            if(bPressAdd)
            {
                for (i=1; i<=iNP; i++)
                {
                    // Tangential forces are the normal-type vectors turned by −90°, so (a, b)
                    // becomes (b, −a), which points them along the edge from n0 toward k for
                    // positive t. In the (0,0)–(2,0) example with t = 1, each node gets (1, 0).
                    dFX[i] += dFnX[i] + dFsY[i];
                    dFY[i] += dFnY[i] - dFsX[i];
                }
            }
            else
            {
                for (i = 1; i <= iNEdgeSet; i++)
                {
                    if (!bOrder2nd)
                    {
                        N = iEdgeSet1[i];
                        n0 = iINode[iEdgeSet2[i], N];
                        j = iEdgeSet2[i] + 1;
                        if (j == 5) j = 1;
                        k = iINode[j, N];//1 2 3 4
                        dFX[n0] = 0;
                        dFY[n0] = 0;
                        dFX[k] = 0;
                        dFY[k] = 0;
                    }
                    else
                    {
                        N = iEdgeSet1[i];
                        n0 = iINode[iEdgeSet2[i], N];
                        j = iEdgeSet2[i] + 1;
                        if (j == 5) j = 1;
                        k = iINode[j, N];
                        if (iEdgeSet2[i] == 1) No6 = iINode[5, N];
                        else if (iEdgeSet2[i] == 2) No6 = iINode[6, N];
                        else if (iEdgeSet2[i] == 3) No6 = iINode[7, N];
                        else if (iEdgeSet2[i] == 4) No6 = iINode[8, N];
                        else No6 = 0;
                        dFX[n0] = 0;
                        dFY[n0] = 0;
                        dFX[k] = 0;
                        dFY[k] = 0;
                        dFX[No6] = 0;
                        dFY[No6] = 0;
                    }
                }
                for (i = 1; i <= iNP; i++)
                {
                    dFX[i] += dFnX[i] + dFsY[i];
                    dFY[i] += dFnY[i] - dFsX[i];
                }
            }
            // Nodes whose resulting load exceeds dSmall in either component are flagged in bSFXY
            // and counted into iNF; flags already set on other nodes are not cleared here.
            iNF = 0;
            for (i = 1; i <= iNP; i++)
            {
                if ((Math.Abs(dFX[i]) > dSmall) | (Math.Abs(dFY[i]) > dSmall))
                {
                    bSFXY[i] = true;
                    iNF++;
                }
            }
            if (bShowEList)
            {
                EList();
                NList();
            }
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false, 0);
        }
    }
}
