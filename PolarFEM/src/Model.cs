/*
 * Holds the links between the model data and every dialog, drawing, analysis, plotting, warning
 * and mesh object, and supplies the routines that put an editing session back into a neutral
 * state. ModeReset reallocates the selection arrays from the current model counts, clears picking
 * flags and dialog selections, and can ask mdraw for a full redraw. DrawReset then repaints the
 * marks of whatever is still selected onto frm1.mgrfx and hands frm1.modelbmp back to the picture
 * box. CheckHeat turns the heat boundary table iCoeffN into the per-edge lookup iHeatEdge.
 * LampOff, RenumReset and frm1Reset return buttons, labels, the renumbering view and toolbar or
 * menu checks to their default look. All of them read and write the same shared counters and flags
 * (iNE, iNP, iNElemSet, iPFlag and others), so those counts must match the current model before
 * any of these methods is called.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PolarFEM
{
    public partial class Model : V
    {
        // メインフォーム＆ダイアログ
        public Form1 frm1;		// メイン
        /// <summary>
        /// The dialog fields are used directly by the reset methods (frm1, frm2, frm3, frm5, frm6,
        /// frm7, frm8 and frm9 are dereferenced without checks), so they must all be assigned
        /// before ModeReset, LampOff, DrawReset or RenumReset runs, or a NullReferenceException
        /// follows.
        /// </summary>
        public Form2 frm2;		// モデル作成
        public Form3 frm3;		// 境界条件
        public Form4 frm4;		// 節点ラベル
        public Form5 frm5;		// 地形モデル作成
        public Form6 frm6;		// 要素表示色設定
        public Form7 frm7;		// 要素作成（モデル）
        public Form8 frm8;		// 要素ラベル
        public Form9 frm9;		// 移動・回転操作
        public Form10 frm10;	// 移動量
        public Form11 frm11;	// 内圧＆集中荷重
        public Form12 frm12;	// 回転量
        public Form13 frm13;	// 拡大率
        public Form14 frm14;	// 対称移動／複写
        public Form15 frm15;	// 移動・複写
        public Form16 frm16;	// 回転・複写
        public Form17 frm17;	// 作図配置
        public Form18 frm18;	// データ表示
        public Form19 frm19;	// 拡大・複写
        public Form20 frm20;	// インポート

        // 作図／解析
        public MDraw mdraw;	    // 描画
        public Calc calc;	    // 解析
        public VPlot vplot;	    // 結果表示
        public Caution caution; // 警告

        // 要素分割
        public Mesh mesh;		// メッシュ作成

        //===============================================================
        //  モード再設定
        //===============================================================
        public void ModeReset()
        {
            int i;
            // Records whether any element was selected before the selection count is zeroed below;
            // the final redraw decision needs this earlier state, which is otherwise lost once
            // iNElemSet is set to 0.
            bool oden = false;
            if (iNElemSet != 0)
                oden = true;

            // Every selection array is 1-based and gets two spare slots beyond its maximum count;
            // for example iNE = 100 gives 102 slots, so element numbers can be stored at indices 1
            // to 100, the range DrawReset walks through.
            iElemSet = new int[iNE + 2];
            iNElemSet = 0;
            iNodeSet = new int[iNP + 2];
            iNNodeSet = 0;
            // Lines and arcs share one selection list sized for both totals; the parallel
            // bCurveSet entry tells DrawReset whether an entry is a line (false, indexing the line
            // arrays) or an arc (true, indexing the arc arrays).
            iCurveSet = new int[iTLN + iTCN + 2];
            bCurveSet = new bool[iTLN + iTCN + 2];
            iNCurveSet = 0;
            // Selected edges are held as pairs, the element number in iEdgeSet1 and its edge in
            // iEdgeSet2 at the same index; four slots per element matches the four edges each
            // element has in CheckHeat.
            iEdgeSet1 = new int[4 * iNE + 2];
            iEdgeSet2 = new int[4 * iNE + 2];
            iNEdgeSet = 0;
            iTieSet = new int[iNTie + 2];
            iNTieSet = 0;
            // dBig acts as the "no position picked" marker for the current pick and for the four
            // saved picks reset further down.
            dPositX = dBig;
            dPositY = dBig;
            iModNode = 0;
            bBoxFlag = false;
            bRegFlag = false;
            bModFlag0 = false;
            bModFlag1 = false;
            if (iMFlag == 100) frm1.pictureBox1.Cursor = Cursors.Default;	// 拡張図形操作"Box"解除

            // iNQ = 0 leaves DrawReset no probe squares to erase, and the region input restarts
            // with a count of 1 and a one-element point array.
            bNFlag = false;
            iNQ = 0;
            iNReg = 1;
            fRegPoint = new PointF[1];

            // Each list-clearing call runs only when its list actually has a selection, and each
            // text box or label is written only when it is not already empty, so controls with
            // nothing to clear are left untouched.
            if (frm7.listBox1.SelectedIndices.Count != 0) EList();	// 節点リスト解除
            if (frm7.listBox2.SelectedIndices.Count != 0) NList();	// 要素リスト解除
            if (frm7.textBox1.Text != "") frm7.textBox1.Text = "";
            if (frm7.textBox2.Text != "") frm7.textBox2.Text = "";

            if (frm8.listBox1.SelectedIndices.Count != 0) LList();	// 節点リスト解除
            if (frm8.listBox2.SelectedIndices.Count != 0) AList();	// 要素リスト解除
            if (frm8.textBox1.Text != "") frm8.textBox1.Text = "";
            if (frm8.textBox2.Text != "") frm8.textBox2.Text = "";
            if (frm8.textBox3.Text != "") frm8.textBox3.Text = "";
            if (frm8.textBox4.Text != "") frm8.textBox4.Text = "";
            if (frm8.textBox5.Text != "") frm8.textBox5.Text = "";
            if (frm8.textBox6.Text != "") frm8.textBox6.Text = "";
            if (frm8.textBox7.Text != "") frm8.textBox7.Text = "";
            if (frm8.textBox8.Text != "") frm8.textBox8.Text = "";
            if (frm8.textBox9.Text != "") frm8.textBox9.Text = "";

            // The mesh dialog lists are refreshed through the mesh object rather than cleared
            // here, again only when something in them is selected.
            if (frm2.listBox1.SelectedIndices.Count != 0) mesh.List1Fresh();
            if (frm2.listBox2.SelectedIndices.Count != 0) mesh.List2Fresh();

            // Point mode returns to 0; unless iPFlag is 2, point marks are redrawn through
            // DrawPointK and modelbmp is reassigned to the picture box so the change becomes
            // visible.
            iPointMode = 0;
            if (iPFlag != 2)
            {
                mdraw.DrawPointK();
                frm1.pictureBox1.Image = frm1.modelbmp;
            }

            // Saved pick slots 1 to 4 are reset, so dPositX0 and dPositY0 need at least five
            // entries.
            for (i = 1; i <= 4; i++)
            {
                dPositX0[i] = dBig;
                dPositY0[i] = dBig;
            }
            bSelectList1 = false;
            bSelectList2 = false;
            // Clears the terminal count that DrawReset checks before calling DrawTermK, together
            // with its two flags.
            iTermCN = 0;
            bTermCT = false;
            bTermCD = false;
            if (frm5.label33.Text != "") frm5.label33.Text = "";
            if (frm5.label34.Text != "") frm5.label34.Text = "";

            // A full redraw happens only if an element was selected before the reset and outline
            // display, auto redraw and iVFlag not equal to 2 all hold; under this same
            // configuration DrawReset returns early, so this call is what removes the element
            // marks in that case.
            if (bOutline && bAutoRedraw && iVFlag != 2 && oden)
            {
                mdraw.RefreshDraw();
            }
            // Animation is switched off in every mode except iPFlag 2.
            if (iPFlag != 2) bAnime = false;
        }

        //===============================================================
        // 熱伝導境界チェック
        //===============================================================
        public void CheckHeat()
        {
            // The first attempt builds a node-by-node matrix; if its allocation or any index step
            // throws, the catch block recomputes the same table by direct search without the
            // matrix.
            try
            {
                int i, j, k;
                int no = 0;
                // pars[a, b] holds the number of the heat boundary record on the edge joining
                // nodes a and b, or 0 if none; the matrix has (iNP + 1) squared ints, so 1000
                // nodes already take about a million entries.
                int[,] pars = new int[iNP + 1, iNP + 1];
                // Each heat record k names an element in iCoeffN[5, k] and one of that element's
                // edges in iCoeffN[2, k].
                for (k = 1; k <= iNumHT; k++)
                {
                    no = iCoeffN[5, k];     // 要素番号
                    j = iCoeffN[2, k];      // 辺番号(第2引数)
                    // Edge j runs from local node j to local node j + 1, wrapping past 4, so edge
                    // 4 joins local nodes 4 and 1.
                    i = j + 1;
                    if (i >= 5) i = 1;	// 総節点数=4
                    // Storing both orientations lets a neighbouring element that walks the same
                    // edge in the opposite direction find the record too; if two records name the
                    // same node pair, the later k overwrites the earlier.
                    pars[iINode[j, no], iINode[i, no]] = k;	// "iINode[j,no]つまり任意の要素節点"と"隣接する節点[i,no]"をつないでいる辺
                    pars[iINode[i, no], iINode[j, no]] = k;
                }
                // Every edge of every element is looked up, so iHeatEdge ends up with a record
                // number or 0 for all four edges of all elements, including edges of neighbours
                // that share a boundary edge with the element named in the record.
                for (no = 1; no <= iNE; no++)
                {
                    for (j = 1; j <= 4; j++)
                    {
                        i = j + 1;
                        if (i >= 5) i = 1;
                        k = pars[iINode[j, no], iINode[i, no]];     // これをeno番節点のj、i辺にキモ入れてる。
                        iHeatEdge[j, no] = k;	// 非常に重要なデータ。熱伝導境界有り無しの判別。
                    }
                }
                // Replacing the matrix with an empty array drops the only reference to the large
                // table.
                pars = new int[0,0];	// メモリ節約のため
            }
            catch
            {
                // This fallback gives the same mapping by searching every element for each record,
                // costing about iNumHT times 4 times iNE comparisons instead of one large
                // allocation.
                try	// 上がエラー吐いた時用の対処療法（下と重複する）
                {
                    int k, no = 0;
                    int j, i, m, t, s;
                    // The table must be cleared first here, because unlike the matrix pass only
                    // matching edges are written below and stale entries would otherwise remain.
                    for (t = 1; t <= iNE; t++)
                    {
                        for (s = 1; s <= 4; s++)
                        {
                            iHeatEdge[s, t] = 0;
                        }
                    }
                    for (k = 1; k <= iNumHT; k++)
                    {
                        no = iCoeffN[5, k];	// 要素番号
                        j = iCoeffN[2, k];	// 辺番号(第2引数)
                        // The edge named in the record is set directly, then m and n hold the
                        // global node numbers at its two ends for the search that follows.
                        iHeatEdge[j, no] = k;	// iHeatEdgeを使って熱伝導境界情報を記録する。
                        i = j + 1;
                        if (i >= 5) i = 1;
                        m = iINode[j, no];
                        int n = iINode[i, no];
                        for (t = 1; t <= iNE; t++)
                        {
                            for (s = 1; s <= 4; s++)
                            {
                                int r = s + 1;
                                if (r >= 5) r = 1;			// 総節点数=4
                                // Any element edge joining the same two nodes, in either
                                // direction, receives record k; a later record sharing the node
                                // pair overwrites it, and an error inside this block is ignored,
                                // leaving the table filled up to that point.
                                if (iINode[s, t] == m && iINode[r, t] == n ||
                                    iINode[s, t] == n && iINode[r, t] == m)
                                    iHeatEdge[s, t] = k;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        //===============================================================
        //  全ボタン・ラベルのリセット
        //===============================================================
        public void LampOff()
        {
            // Button Lamp
            if (frm2.button2.BackColor != SystemColors.Control)
                frm2.button2.BackColor = SystemColors.Control;	// 材料
            // Each button is compared with SystemColors.Control before it is written, so only
            // buttons currently shown in a highlight colour are changed back.
            if (frm6.button36.BackColor != SystemColors.Control)
                frm6.button36.BackColor = SystemColors.Control;	// 要素
            if (frm2.button4.BackColor != SystemColors.Control)
                frm2.button4.BackColor = SystemColors.Control;	// 地形データ
            if (frm2.button6.BackColor != SystemColors.Control)
                frm2.button6.BackColor = SystemColors.Control;	// メッシュ作成
            if (frm2.button9.BackColor != SystemColors.Control)
                frm2.button9.BackColor = SystemColors.Control;	// 表示リセット
            if (frm2.button11.BackColor != SystemColors.Control)
                frm2.button11.BackColor = SystemColors.Control;	// モデル修正
            if (frm2.button13.BackColor != SystemColors.Control)
                frm2.button13.BackColor = SystemColors.Control;	// 画面ズーム
            if (frm2.button15.BackColor != SystemColors.Control)
                frm2.button15.BackColor = SystemColors.Control;	// 要素ラベル書込み
            if (frm2.button83.BackColor != SystemColors.Control)
                frm2.button83.BackColor = SystemColors.Control;	// 修復
            if (frm2.button16.BackColor != SystemColors.Control)
                frm2.button16.BackColor = SystemColors.Control;	// 節点ラベル検索
            if (frm2.button17.BackColor != SystemColors.Control)
                frm2.button17.BackColor = SystemColors.Control;	// 要素ラベル検索
            if (frm2.button21.BackColor != SystemColors.Control)
                frm2.button21.BackColor = SystemColors.Control;	// 材料番号表示
            if (frm2.button22.BackColor != SystemColors.Control)
                frm2.button22.BackColor = SystemColors.Control;	// 材料番号検索
            if (frm2.button84.BackColor != SystemColors.Control)
                frm2.button84.BackColor = SystemColors.Control;	// 材料ラベル表示
            if (frm2.button23.BackColor != SystemColors.Control)
                frm2.button23.BackColor = SystemColors.Control;	// キャンセル
            if (frm2.button29.BackColor != SystemColors.Control)
                frm2.button29.BackColor = SystemColors.Control;	// 削除
            if (frm2.button35.BackColor != SystemColors.Control)
                frm2.button35.BackColor = SystemColors.Control;	// 自動入力
            if (frm2.button39.BackColor != SystemColors.Control)
                frm2.button39.BackColor = SystemColors.Control;	// 丸める
            if (frm2.button47.BackColor != SystemColors.Control)
                frm2.button47.BackColor = SystemColors.Control;	// 削除
            if (frm2.button94.BackColor != SystemColors.Control)
                frm2.button94.BackColor = SystemColors.Control;	// 追加削除
            if (frm2.button50.BackColor != SystemColors.Control)
                frm2.button50.BackColor = SystemColors.Control;	// 範囲指定Ｘ軸
            if (frm2.button55.BackColor != SystemColors.Control)
                frm2.button55.BackColor = SystemColors.Control;	// 範囲指定Ｙ軸
            if (frm2.button58.BackColor != SystemColors.Control)
                frm2.button58.BackColor = SystemColors.Control;	// 範囲指定
            if (frm2.button61.BackColor != SystemColors.Control)
                frm2.button61.BackColor = SystemColors.Control;	// データ表示
            if (frm2.button64.BackColor != SystemColors.Control)
                frm2.button64.BackColor = SystemColors.Control;	// 作図配置
            if (frm2.button82.BackColor != SystemColors.Control)
                frm2.button82.BackColor = SystemColors.Control;	// 拡大
            if (frm2.button68.BackColor != SystemColors.Control)
                frm2.button68.BackColor = SystemColors.Control;	// 移動
            if (frm2.button71.BackColor != SystemColors.Control)
                frm2.button71.BackColor = SystemColors.Control;	// 反転
            if (frm2.button74.BackColor != SystemColors.Control)
                frm2.button74.BackColor = SystemColors.Control;	// 分割
            if (frm2.button75.BackColor != SystemColors.Control)
                frm2.button75.BackColor = SystemColors.Control;	// オペレーション

            // The same check-then-reset rule is applied to the buttons of the terrain model
            // dialog.
            if (frm5.button4.BackColor != SystemColors.Control)
                frm5.button4.BackColor = SystemColors.Control;	// 線の設定
            if (frm5.button2.BackColor != SystemColors.Control)
                frm5.button2.BackColor = SystemColors.Control;	// 点の配置
            if (frm5.button3.BackColor != SystemColors.Control)
                frm5.button3.BackColor = SystemColors.Control;	// 点の移動
            if (frm5.button5.BackColor != SystemColors.Control)
                frm5.button5.BackColor = SystemColors.Control;	// 線／弧の修正
            if (frm5.button6.BackColor != SystemColors.Control)
                frm5.button6.BackColor = SystemColors.Control;	// 点の配置
            if (frm5.button7.BackColor != SystemColors.Control)
                frm5.button7.BackColor = SystemColors.Control;	// 点の消去
            if (frm5.button11.BackColor != SystemColors.Control)
                frm5.button11.BackColor = SystemColors.Control;	// 点の移動
            if (frm5.button20.BackColor != SystemColors.Control)
                frm5.button20.BackColor = SystemColors.Control;	// 折線の指定
            if (frm5.button25.BackColor != SystemColors.Control)
                frm5.button25.BackColor = SystemColors.Control;	// 点の守備範囲
            if (frm5.button18.BackColor != SystemColors.Control)
                frm5.button18.BackColor = SystemColors.Control;	// 点の守備範囲
            if (frm5.button21.BackColor != SystemColors.Control)
                frm5.button21.BackColor = SystemColors.Control;	// 折線の指定
            if (frm5.button16.BackColor != SystemColors.Control)
                frm5.button16.BackColor = SystemColors.Control;	// 弧の指定
            if (frm5.button13.BackColor != SystemColors.Control)
                frm5.button13.BackColor = SystemColors.Control;	// 線の設定
            if (frm5.button15.BackColor != SystemColors.Control)
                frm5.button15.BackColor = SystemColors.Control;	// 中心点の移動
            if (frm5.button24.BackColor != SystemColors.Control)
                frm5.button24.BackColor = SystemColors.Control;	// 中心角の変更
            if (frm5.button8.BackColor != SystemColors.Control)
                frm5.button8.BackColor = SystemColors.Control;	// 弧の設定

            if (frm6.button36.BackColor != SystemColors.Control)
                frm6.button36.BackColor = SystemColors.Control;	// 基本要素
            // The move and rotate dialog buttons for moving along Ox and Oy and for rotating are
            // returned to the default colour.
            if (frm9.button4.BackColor != SystemColors.Control)
                frm9.button4.BackColor = SystemColors.Control;	// Ox軸方向移動
            if (frm9.button1.BackColor != SystemColors.Control)
                frm9.button1.BackColor = SystemColors.Control;	// Oy軸方向移動
            if (frm9.button2.BackColor != SystemColors.Control)
                frm9.button2.BackColor = SystemColors.Control;	// 回転
            // The paint colour label keeps its text while iMFlag is 15 or 16 and is cleared in
            // every other mode.
            if (iMFlag != 15 && iMFlag != 16 && frm2.label150.Text != "")
                frm2.label150.Text = "";		// ペイント色
            if (frm2.label93.Text != "")
                frm2.label93.Text = "";			// 節点合併誤差表示
            if (frm5.textBox23.Text != "")
                frm5.textBox23.Text = "";		// 中心座標Ｘ
            if (frm5.textBox24.Text != "")
                frm5.textBox24.Text = "";		// 中心座標Ｙ
            if (frm5.textBox25.Text != "")
                frm5.textBox25.Text = "";		// 半径
            if (frm5.label21.Text != "")
                frm5.label21.Text = "";			// 弧XY表示
            if (frm5.label22.Text != "")
                frm5.label22.Text = "";			// 弧半径表示

            // Load buttons of the boundary condition dialog follow the same reset rule.
            if (frm3.button21.BackColor != SystemColors.Control)
                frm3.button21.BackColor = SystemColors.Control;	// 集中荷重
            if (frm3.button23.BackColor != SystemColors.Control)
                frm3.button23.BackColor = SystemColors.Control;	// 内圧荷重
            // The memory, zoom and move readout labels of frm2 are blanked only when they hold
            // text.
            if (frm2.label29.Text != "")
                frm2.label29.Text = "";			// 有効メモリ表示ラベル
            if (frm2.label30.Text != "")
                frm2.label30.Text = "";			// 拡大率表示ラベル
            if (frm2.label31.Text != "")
                frm2.label31.Text = "";			// 移動量ｘ表示ラベル
            if (frm2.label32.Text != "")
                frm2.label32.Text = "";			// 移動量ｙ表示ラベル
            // The remaining frm2, frm7 and frm3 buttons are reset the same way, which closes the
            // set of highlighted controls that this method covers.
            if (frm2.button106.BackColor != SystemColors.Control)
                frm2.button106.BackColor = SystemColors.Control;	// 進行方向
            if (frm2.button86.BackColor != SystemColors.Control)
                frm2.button86.BackColor = SystemColors.Control;	// 温度分布
            if (frm2.button99.BackColor != SystemColors.Control)
                frm2.button99.BackColor = SystemColors.Control;	// 熱伝導境界
            if (frm7.button5.BackColor != SystemColors.Control)
                frm7.button5.BackColor = SystemColors.Control;	// 選択データ解除
            if (frm7.button6.BackColor != SystemColors.Control)
                frm7.button6.BackColor = SystemColors.Control;	// 範囲解除
            if (frm3.button28.BackColor != SystemColors.Control)
                frm3.button28.BackColor = SystemColors.Control;	// 熱伝導境界
        }

        //===============================================================
        //  表示リセット
        //===============================================================
        public void DrawReset()
        {
            // Nothing can be repainted without the model bitmap, so the method returns before
            // touching frm1.mgrfx.
            if (frm1.modelbmp == null) return;
            // In this configuration ModeReset issues a full RefreshDraw instead, so the partial
            // repaint below is skipped to avoid drawing over it.
            if (bOutline && bAutoRedraw && iVFlag != 2 && iNElemSet != 0) return;

            // Each layer of marks is repainted in its own try block, so an error in one layer does
            // not stop the later layers from being drawn.
            try
            {
                // Probe squares are painted over with the background colour pen, which erases
                // them.
                if (iNQ != 0)
                {
                    int i;
                    double bb, cc, dd;
                    // Sizes are in the normalised drawing space: with dWidth() = 600, ww = 0.005
                    // is the half size of a square and bw = 0.01 its full size, and the pen width
                    // scales dLineSize the same way.
                    double ss = mdraw.dWidth();
                    double ww = 3.0 / ss;
                    double bw = 2.0 * ww;
                    float ew = (float)(dLineSize * 0.99 / ss);
                    Pen bpen = new Pen(cVBackColor, ew);				// フォーマと刷毛
                    Pen rpen = new Pen(MSColor[iVColorNode], ew);	// フォーマと刷毛
                    // Model coordinates map to the drawing as x / dWScale + dVSXM and 1.0 - y /
                    // dWScale + dVSYM; with dVScale 10 and dZoom 2, dWScale is 5 and the point
                    // (2.5, 1.0) lands at (0.5 + dVSXM, 0.8 + dVSYM).
                    dWScale = dVScale / dZoom;

                    for (i = 1; i <= iNQ; i++)
                    {
                        frm1.mgrfx.DrawRectangle(
                            bpen,
                            (float)(dX0[i] / dWScale - ww +dVSXM),
                            (float)(1.0 - dY0[i] / dWScale - ww + dVSYM),
                            (float)bw,
                            (float)bw);
                    }

                    // When nodes are shown, nodes close to the last probe entry are repainted in
                    // the node colour after the erase, since the background squares may have
                    // covered them.
                    if (bDispNode)

                        for (i = 1; i <= iNP; i++)
                        {
                            // bCheckNode1 filters out nodes it rejects for the current view before
                            // any distance test or drawing takes place.
                            if (mdraw.bCheckNode1(i,ww))
                            {
                                bb = dXX[i] / dWScale;
                                cc = 1.0 - dYY[i] / dWScale;
                                dd = (bb - dX0[iNQ]) * (bb - dX0[iNQ])
                                    + (cc - dY0[iNQ]) * (cc - dY0[iNQ]);

                                if (dd < bw)
                                {
                                    frm1.mgrfx.DrawRectangle(
                                        rpen,
                                        (float)(dXX[i] / dWScale - ww+dVSXM),
                                        (float)(1.0 - dYY[i] / dWScale - ww +dVSYM),
                                        (float)bw,
                                        (float)bw);
                                }
                            }
                        }
                }
            }
            catch
            {
            }

            try
            {
                int iii;
                // Selected elements are redrawn through DrawElemK with false, and only for
                // elements that pass bCheckElem1.
                if (iNElemSet != 0)
                {
                    int eno;
                    for (iii = 1; iii <= iNElemSet; iii++)
                    {
                        eno = iElemSet[iii];
                        if (mdraw.bCheckElem1(eno))
                            mdraw.DrawElemK(false, eno);
                    }
                }
            }
            catch
            {
            }

            try
            {
                int i;
                if (iNNodeSet != 0)
                {
                    int n;
                    double ss = mdraw.dWidth();
                    double ww = 3.0 / ss;
                    double bw = 2.0 * ww;
                    dWScale = dVScale / dZoom;

                    Pen rpen;
                    // Selected node squares use the node colour when nodes are displayed and the
                    // background colour otherwise, so their marks do not remain on screen when
                    // nodes are hidden.
                    if (bDispNode) rpen = new Pen(MSColor[iVColorNode],0);
                    else rpen = new Pen(cVBackColor,0);

                    for (i = 1; i <= iNNodeSet; i++)
                    {
                        n = iNodeSet[i];
                        if (mdraw.bCheckNode1(n, ww))
                            frm1.mgrfx.DrawRectangle(
                                rpen,
                                (float)(dXX[n] / dWScale - ww + dVSXM),
                                (float)(1.0 - dYY[n] / dWScale - ww + dVSYM),
                                (float)bw,
                                (float)bw);
                    }
                }
            }
            catch
            {
            }

            try
            {
                int i;
                // Each selected edge is drawn from its element and edge pair; only the element is
                // tested with bCheckElem1.
                if (iNEdgeSet != 0)
                {
                    int n1, n2;
                    for (i = 1; i <= iNEdgeSet; i++)
                    {
                        n2 = iEdgeSet2[i];
                        n1 = iEdgeSet1[i];
                        if (mdraw.bCheckElem1(n1))
                            mdraw.DrawEdgeK(false, n1, n2);
                    }
                }
            }
            catch
            {
            }

            try
            {
                int i;
                // Selected ties are passed to DrawTieK without any view check.
                if (iNTieSet != 0)
                {
                    int n;
                    for (i = 1; i <= iNTieSet; i++)
                    {
                        n = iTieSet[i];
                        mdraw.DrawTieK(false, n);
                    }
                }
            }
            catch
            {
            }

            //===============================================================
            //  弧の描画
            //===============================================================
            try
            {
                // Selected lines and arcs are redrawn with end points, arc centre crosses and the
                // arc polyline.
                if (iNCurveSet != 0)
                {
                    int i, j, k, ii, m, n, wflag;
                    bool first1 = false;
                    double xx, yy;
                    double ss = mdraw.dWidth();
                    // sw is the large bound handed to bCheckGrf for every arc segment.
                    double sw = 1000.0; //大きな数
                    // The arc is cut into at most 180 segments, so 181 points are enough for one
                    // run of the polyline; xarc and yarc are 1-based and need k + 1 entries.
                    PointF[] fsc = new PointF[181];
                    PointF[] fscarry;
                    double ww = 2.0 / ss;
                    double bw = 2.0 * ww;
                    double wx1 = 0.0, wy1 = 0.0, wx2 = 0.0, wy2 = 0.0, xarc1, yarc1, xarc2, yarc2, angw, xc, yc;
                    double waxi = 1.0;
                    double waxj = 1.0;
                    double wayi = 1.0;
                    double wayj = 1.0;	// fatal error対処
                    double[] xarc = new double[182];
                    double[] yarc = new double[182];
                    dWScale = dVScale / dZoom;

                    for (i = 1; i <= iNCurveSet; i++)
                    {
                        j = iCurveSet[i];

                        // For a line entry, j indexes the line arrays dLx1, dLy1, dLx2 and dLy2,
                        // and nothing is drawn when the line is deleted or lines are hidden.
                        if (!bCurveSet[i])	// ラインのとき
                        {
                            if (!bLDele[j] && bDispLine)
                            {
                                Pen pen;
                                Brush brush;	// ←ずれにより導入。
                                if (bDispLine)
                                {
                                    pen = new Pen(MSColor[iColorLine],0);
                                    brush = new SolidBrush(MSColor[iColorLine]);
                                }
                                else
                                {
                                    pen = new Pen(cVBackColor,0);
                                    brush = new SolidBrush(cVBackColor);
                                }
                                xarc1 = dLx1[j];
                                yarc1 = dLy1[j];
                                xarc2 = dLx2[j];
                                yarc2 = dLy2[j];
                                waxi = xarc1;
                                wayi = yarc1;
                                waxj = xarc2;
                                wayj = yarc2;

                                // bCheckLine1 returns through the ref arguments the drawing
                                // coordinates of the segment, to which the view offsets are then
                                // added.
                                if (mdraw.bCheckLine1(xarc1, yarc1, xarc2, yarc2,
                                                      ref waxi, ref wayi, ref waxj, ref wayj))
                                {
                                    frm1.mgrfx.DrawLine(
                                        pen,
                                        (float)(waxi + dVSXM),
                                        (float)(wayi + dVSYM),
                                        (float)(waxj + dVSXM),
                                        (float)(wayj + dVSYM));
                                }
                                // End point squares are filled only for end points that
                                // bCheckPoint1 accepts, each with its own ref output pair.
                                if (mdraw.bCheckPoint1(xarc1, yarc1, ref waxi, ref wayi, ww))
                                {
                                    frm1.mgrfx.FillRectangle(
                                      brush,	// 対策
                                      (float)(waxi - ww + dVSXM),
                                      (float)(wayi - ww + dVSYM),
                                      (float)bw,
                                      (float)bw
                                     );
                                }
                                if (mdraw.bCheckPoint1(xarc2, yarc2, ref waxj, ref wayj, ww))
                                {
                                    frm1.mgrfx.FillRectangle(
                                      brush,	// 対策
                                      (float)(waxj - ww + dVSXM),
                                      (float)(wayj - ww + dVSYM),
                                      (float)bw,
                                      (float)bw
                                     );
                                }
                            }
                        }

                        else	// 弧のとき
                        {
                            // For an arc entry, j indexes the centre, radius and angle arrays;
                            // deleted arcs, or all arcs when bDispArc is off, are skipped.
                            if (!bCDele[j] && bDispArc)
                            {
                                Pen pen1;
                                Brush brush;	// ←ずれにより導入。
                                if (bDispArc)
                                {
                                    pen1 = new Pen(MSColor[iColorArc],0);
                                    brush = new SolidBrush(MSColor[iColorArc]);
                                }
                                else
                                {
                                    pen1 = new Pen(cVBackColor,0);
                                    brush = new SolidBrush(cVBackColor);
                                }
                                xc = dCntX[j];
                                yc = dCntY[j];
                                // End points use the absolute radius, and the centre is marked
                                // with a cross whose arms reach bw on each side.
                                angw = System.Math.Abs(dRad[j]);
                                xarc1 = xc + angw * System.Math.Cos(dAng1[j]);
                                yarc1 = yc + angw * System.Math.Sin(dAng1[j]);
                                xarc2 = xc + angw * System.Math.Cos(dAng2[j]);
                                yarc2 = yc + angw * System.Math.Sin(dAng2[j]);
                                if (mdraw.bCheckPoint1(
                                    xc, yc, ref waxi, ref wayi, bw))
                                {
                                    frm1.mgrfx.DrawLine(
                                        pen1,
                                        (float)(waxi - bw + dVSXM),
                                        (float)(wayi + dVSYM),
                                        (float)(waxi + bw + dVSXM),
                                        (float)(wayi + dVSYM));	// 横線

                                    frm1.mgrfx.DrawLine(
                                        pen1,
                                        (float)(waxi + dVSXM),
                                        (float)(wayi - bw + dVSYM),
                                        (float)(waxi + dVSXM),
                                        (float)(wayi + bw + dVSYM));	// 縦線
                                }

                                if (mdraw.bCheckPoint1(xarc1, yarc1,
                                                   ref waxi, ref wayi, ww))
                                {
                                    frm1.mgrfx.FillRectangle(
                                      brush,
                                      (float)(waxi - ww + dVSXM),
                                      (float)(wayi - ww + dVSYM),
                                      (float)bw,
                                      (float)bw
                                     );
                                }
                                if (mdraw.bCheckPoint1(xarc2, yarc2, ref waxi, ref wayi, ww))
                                {
                                    frm1.mgrfx.FillRectangle(
                                      brush,	// 対策
                                      (float)(waxi - ww + dVSXM),
                                      (float)(wayi - ww + dVSYM),
                                      (float)bw,
                                      (float)bw
                                     );
                                }

                                try	// fatal error対処
                                {
                                    // When the end angle exceeds the start angle the sweep is
                                    // taken directly; otherwise 2π is added so the arc runs
                                    // forward through zero, and wflag records which case applies.
                                    if (dAng2[j] - dAng1[j] > 0.0)
                                    {
                                        // One segment per degree of sweep: dAng1 = 0 and dAng2 =
                                        // π/2 give k = 90, while dAng1 = π and dAng2 = π/2 give a
                                        // sweep of 3π/2, about 270, which the clamp below limits
                                        // to 180.
                                        k = (int)(System.Math.Abs(dAng2[j] - dAng1[j])
                                            / System.Math.PI * 180.0);	// 分割数
                                        wflag = 0;
                                        // xx is the approximate arc length in drawing units, sweep
                                        // times radius divided by dWScale, and it is used to
                                        // reduce the segment count for short arcs.
                                        xx = System.Math.Abs(dAng2[j] - dAng1[j]) * dRad[j] / dWScale;	// 弧の近似長さ
                                    }
                                    else
                                    {
                                        k = (int)(System.Math.Abs(dAng2[j] + 2.0 * System.Math.PI - dAng1[j])
                                            / System.Math.PI * 180.0);	// 分割数
                                        wflag = 1;	// 中心角大きい
                                        xx = System.Math.Abs(dAng2[j] + 2.0 * System.Math.PI - dAng1[j]) * dRad[j] / dWScale;	// 弧の近似長さ
                                    }
                                    // k is held between 3 and 180; arcs shorter than 0.02 drawing
                                    // units use at most 8 segments and those shorter than 0.2 at
                                    // most 60, so a quarter arc of radius 0.1 with dWScale 5
                                    // (length about 0.031) drops from 90 to 60.
                                    if (k < 3) k = 3;
                                    if (k > 180) k = 180;

                                    if (xx < 0.02)
                                    {
                                        if (k > 8) k = 8;
                                    }
                                    else if (xx < 0.2)
                                    {
                                        if (k > 60) k = 60;
                                    }

                                    if (wflag == 0)
                                    {
                                        // yy is the constant angle step that splits the sweep into
                                        // k equal parts.
                                        yy = (dAng2[j] - dAng1[j]) / (double)k;
                                    }
                                    else
                                    {
                                        yy = (dAng2[j] + 2.0 * System.Math.PI - dAng1[j]) / (double)k;	// 中心角大きいとき
                                    }

                                    for (ii = 1; ii <= k; ii++)
                                    {
                                        xx = dAng1[j] + yy * (double)(ii - 1);	// 角度
                                        xarc[ii] = dCntX[j] + dRad[j] * System.Math.Cos(xx);
                                        yarc[ii] = dCntY[j] + dRad[j] * System.Math.Sin(xx);
                                    }

                                    // The last point is computed from dAng2 itself rather than by
                                    // stepping, so the polyline ends exactly on the stored end
                                    // angle.
                                    xarc[k + 1] = dCntX[j] + dRad[j] * System.Math.Cos(dAng2[j]);
                                    yarc[k + 1] = dCntY[j] + dRad[j] * System.Math.Sin(dAng2[j]);

                                    // ii counts the runs drawn so far, n the points collected in
                                    // the current run, and first1 tells whether a run is open.
                                    ii = 1;
                                    n = 0;	// 配列数初期化
                                    first1 = false;
                                    for (m = 1; m <= k; m++)
                                    {
                                        // 'エラーチェック＆ＸＹ作成
                                        wx1 = xarc[m] / dWScale + dVSXM;
                                        wy1 = 1.0 - yarc[m] / dWScale + dVSYM;
                                        wx2 = xarc[m + 1] / dWScale + dVSXM;
                                        wy2 = 1.0 - yarc[m + 1] / dWScale + dVSYM;
                                        // When bCheckGrf returns false the segment start joins the
                                        // current run; when it returns true an open run is
                                        // finished at the end point and drawn, and that point
                                        // starts the next run.
                                        if (!mdraw.bCheckGrf(sw, ref wx1, ref wy1, ref wx2, ref wy2))
                                        {
                                            // Once four runs have been closed, the next segment
                                            // that would join a run ends the loop, so one arc
                                            // never produces more than four polylines.
                                            if (ii > 4) break;
                                            fsc[n].X = (float)wx1;
                                            fsc[n].Y = (float)wy1;
                                            n += 1;
                                            // n is capped at k, so writes into fsc never go past
                                            // index 180 even if every segment joins one run.
                                            if (n > k) n = k;	// 配列を越えないためだけど
                                            first1 = true;
                                        }
                                        else
                                        {
                                            if (first1)
                                            {
                                                fsc[n].X = (float)wx2;
                                                fsc[n].Y = (float)wy2;
                                                // DrawLines gets a copy of exactly n + 1 points,
                                                // because fsc itself still holds stale points from
                                                // earlier runs or arcs.
                                                fscarry = new PointF[n + 1];
                                                System.Array.Copy(fsc, fscarry, n + 1);
                                                frm1.mgrfx.DrawLines(pen1, fscarry);
                                                fsc[0].X = (float)wx2;
                                                fsc[0].Y = (float)wy2;
                                                n = 1;
                                                ii += 1;
                                                first1 = false;
                                            }
                                        }
                                    }

                                    // A run still open when the segments run out is closed with
                                    // the last end point and drawn.
                                    if (first1 == true)
                                    {
                                        fsc[n].X = (float)wx2;
                                        fsc[n].Y = (float)wy2;
                                        fscarry = new PointF[n + 1];
                                        System.Array.Copy(fsc, fscarry, n + 1);
                                        frm1.mgrfx.DrawLines(pen1, fscarry);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            try
            {
                // Terminal marks are redrawn only when a terminal count has been set.
                if (iTermCN > 0) mdraw.DrawTermK(false);
            }
            catch
            {
            }

            // With elements selected, the curves are refreshed again so that they show on top of
            // the element marks drawn above.
            if (iNElemSet != 0) mdraw.RefreshCurve();

            // Reassigning the bitmap makes the picture box show the repainted marks; this is
            // skipped when iPFlag is 2.
            if (iPFlag != 2)
            {
                frm1.pictureBox1.Image = frm1.modelbmp;
            }
        }

        //===============================================================
        //  Ｚ合わせ表示画面のリセット
        //===============================================================
        public void RenumReset()
        {
            // The renumbering view gets a new bitmap whose width comes from frm2's picture box and
            // whose height comes from frm1's picture box, cleared to black and shown at once.
            frm2.renumbmp = new Bitmap(frm2.pictureBox1.Width, frm1.pictureBox1.Height);
            frm2.grfx = Graphics.FromImage(frm2.renumbmp);
            frm2.grfx.Clear(Color.Black);
            frm2.pictureBox1.Image = frm2.renumbmp;
            // The three renumbering readout labels are blanked unconditionally.
            frm2.label93.Text = "";
            frm2.label90.Text = "";
            frm2.label89.Text = "";
        }

        //===============================================================
        //  ツールバー／メニューのチェック状態解除
        //===============================================================
        public void frm1Reset()
        {
            // Auto redraw is unpressed on the toolbar but its flag is set to true, while every
            // other pair below is unchecked with its flag set to false.
            if (frm1.toolBarButton36.Pushed) frm1.toolBarButton36.Pushed = false;
            bAutoRedraw = true;

            // For each option the toolbar button and matching menu item are both cleared so that
            // they agree with the flag assigned after them.
            if (frm1.toolBarButton39.Pushed) frm1.toolBarButton39.Pushed = false;
            if (frm1.menuItem57.Checked) frm1.menuItem57.Checked = false;
            bCalcDisp = false;

            if (frm1.toolBarButton30.Pushed) frm1.toolBarButton30.Pushed = false;
            if (frm1.menuItem32.Checked) frm1.menuItem32.Checked = false;
            bGridDisp = false;

            if (frm1.toolBarButton29.Pushed) frm1.toolBarButton29.Pushed = false;
            if (frm1.menuItem40.Checked) frm1.menuItem40.Checked = false;
            bGridSnap = false;

            if (frm1.toolBarButton32.Pushed) frm1.toolBarButton32.Pushed = false;
            if (frm1.menuItem41.Checked) frm1.menuItem41.Checked = false;
            bTitleDisp = false;

            // PerformClick raises the Click handlers of these two menu items, so whatever they do
            // runs as part of this reset, after all the flags above have been set.
            frm1.menuItem24.PerformClick();
            frm1.menuItem81.PerformClick();
        }
    } 	// end of Class
}	// end of namespace
