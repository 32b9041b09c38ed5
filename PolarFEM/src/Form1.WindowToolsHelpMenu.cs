/*
 * Handles the main form's menu and toolbar clicks. These cover a title display toggle, a five-way
 * choice stored in V.iYougo, and switching the working stage held in V.iPFlag (0 to 3) across this
 * form and frm2 to frm5. They also open tool windows, undo or redraw the model, launch helper
 * programs and documents, and show version counts. Handlers share state through fields reached via
 * V and work through model, mdraw and calc. A common order recurs: update check marks and toolbar
 * state, set the V fields, call Application.DoEvents, reset modes through model, then redraw with
 * V.bViewRedraw raised only around mdraw.RefreshDraw. The toolbar handler routes each button to a
 * menu item's PerformClick, so toolbar and menu clicks run the same handler code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        //#*******************Draw & View**************************

        //表示..Menu***********************************************

        //表示..Menu-----------------------
        
        private void menuItem41_Click(object sender, System.EventArgs e)
        {
            // Flips V.bTitleDisp and keeps toolbar button 32's pushed state and this item's check
            // mark in step with it, so both controls always show the same value after a click.
            if (V.bTitleDisp == false)
            {
                V.bTitleDisp = true;
                this.toolBarButton32.Pushed = true;
                this.menuItem41.Checked = true;

            }
            else
            {
                V.bTitleDisp = false;
                this.toolBarButton32.Pushed = false;
                this.menuItem41.Checked = false;
            }
            // frm6's check box mirrors the new value only while V.bShowDisplay is set; when the
            // value turns off, the box background is also reset to the system control colour.
            if (V.bShowDisplay == true)
            {
                frm6.checkBox71.Checked = V.bTitleDisp;
                if (V.bTitleDisp == false) { frm6.checkBox71.BackColor = SystemColors.Control; }
            }
            // Lets the pending UI updates be processed before the redraw below begins.
            Application.DoEvents();
            // Redraws only once mgrfx exists. bPrtDocFlag is cleared and bViewRedraw is raised
            // just for the duration of RefreshDraw, the same bracket the stage and undo handlers
            // use.
            if (this.mgrfx != null)
            {
                V.bPrtDocFlag = false;
                V.bViewRedraw = true;
                mdraw.RefreshDraw();
                V.bViewRedraw = false;
            }
            // When V.iMFlag is 100, pictureBox1 takes pictureBox3's cursor again after the redraw;
            // each of the five iYougo handlers below ends the same way.
            if (V.iMFlag == 100)
            {
                this.pictureBox1.Cursor = pictureBox3.Cursor;
            }

        }
                
        //表示..Menu......降伏荷重比.....Menu Click

        private void menuItem81_Click(object sender, System.EventArgs e)
        {

            // menuItem81 to menuItem85 form a radio group: each checks only itself and sets
            // V.iYougo to 0 to 4. The toolbar image is 15 + iYougo, so menuItem81 gives iYougo 0
            // and image 15, and menuItem85 gives iYougo 4 and image 19.
            this.menuItem81.Checked = true;
            this.menuItem82.Checked = false;
            this.menuItem83.Checked = false;
            this.menuItem84.Checked = false;
            this.menuItem85.Checked = false;
            V.iYougo = 0;

            // The toolbar image is set from the chosen index so the toolbar shows the current
            // choice.
            this.toolBarButton34.ImageIndex = 15;

            // While V.bShowDisplay is set, frm6's label image index equals iYougo (0 here) and
            // frm6.iYougo1 receives a copy of the new value.
            if (V.bShowDisplay == true)
            {
                frm6.label101.ImageIndex = 0;
                frm6.iYougo1 = V.iYougo;
            }
            Application.DoEvents();
            // model.YougoChange runs only after V.iYougo is assigned, so it sees the new value.
            // The drawing is refreshed only when V.iPFlag is 2, the stage selected by menuItem28.
            model.YougoChange();
            this.statusBarPanel4.Text = "";
            if (V.iPFlag == 2)
            {
                mdraw.RefreshDraw();
            }
            // Same cursor restore as in menuItem41 when V.iMFlag is 100.
            if (V.iMFlag == 100)
            {
                this.pictureBox1.Cursor = pictureBox3.Cursor;
            }
        }
        /// <summary>
        /// Same sequence as menuItem81, with iYougo 1, toolbar image 16 and frm6 label image 1.
        /// </summary>
        private void menuItem82_Click(object sender, System.EventArgs e)
        {

            this.menuItem81.Checked = false;
            this.menuItem82.Checked = true;
            this.menuItem83.Checked = false;
            this.menuItem84.Checked = false;
            this.menuItem85.Checked = false;
            // The index written here is the one model.YougoChange and frm6 read below.
            V.iYougo = 1;

            this.toolBarButton34.ImageIndex = 16;

            if (V.bShowDisplay == true)
            {
                frm6.label101.ImageIndex = 1;
                frm6.iYougo1 = V.iYougo;
            }
            Application.DoEvents();
            model.YougoChange();
            this.statusBarPanel4.Text = "";
            if (V.iPFlag == 2)
            {
                mdraw.RefreshDraw();
            }
            if (V.iMFlag == 100)
            {
                this.pictureBox1.Cursor = pictureBox3.Cursor;
            }
        }
        /// <summary>
        /// Same sequence with iYougo 2, toolbar image 17 and frm6 label image 2.
        /// </summary>
        private void menuItem83_Click(object sender, System.EventArgs e)
        {

            this.menuItem81.Checked = false;
            this.menuItem82.Checked = false;
            this.menuItem83.Checked = true;
            this.menuItem84.Checked = false;
            this.menuItem85.Checked = false;
            V.iYougo = 2;

            this.toolBarButton34.ImageIndex = 17;

            if (V.bShowDisplay == true)
            {
                frm6.label101.ImageIndex = 2;
                frm6.iYougo1 = V.iYougo;
            }
            Application.DoEvents();
            model.YougoChange();
            statusBarPanel4.Text = "";
            if (V.iPFlag == 2)
            {
                mdraw.RefreshDraw();
            }
            if (V.iMFlag == 100)
            {
                this.pictureBox1.Cursor = pictureBox3.Cursor;
            }

        }
        /// <summary>
        /// Same sequence with iYougo 3, toolbar image 18 and frm6 label image 3.
        /// </summary>
        private void menuItem84_Click(object sender, System.EventArgs e)
        {

            this.menuItem81.Checked = false;
            this.menuItem82.Checked = false;
            this.menuItem83.Checked = false;
            this.menuItem84.Checked = true;
            this.menuItem85.Checked = false;
            V.iYougo = 3;

            this.toolBarButton34.ImageIndex = 18;

            if (V.bShowDisplay == true)
            {
                frm6.label101.ImageIndex = 3;
                frm6.iYougo1 = V.iYougo;
            }
            Application.DoEvents();
            model.YougoChange();
            statusBarPanel4.Text = "";
            if (V.iPFlag == 2)
            {
                mdraw.RefreshDraw();
            }
            if (V.iMFlag == 100)
            {
                this.pictureBox1.Cursor = pictureBox3.Cursor;
            }

        }
        /// <summary>
        /// Same sequence with iYougo 4, toolbar image 19 and frm6 label image 4.
        /// </summary>
        private void menuItem85_Click(object sender, System.EventArgs e)
        {

            this.menuItem81.Checked = false;
            this.menuItem82.Checked = false;
            this.menuItem83.Checked = false;
            this.menuItem84.Checked = false;
            this.menuItem85.Checked = true;
            V.iYougo = 4;

            this.toolBarButton34.ImageIndex = 19;

            if (V.bShowDisplay == true)
            {
                frm6.label101.ImageIndex = 4;
                frm6.iYougo1 = V.iYougo;
            }
            Application.DoEvents();
            model.YougoChange();
            statusBarPanel4.Text = "";
            if (V.iPFlag == 2)
            {
                mdraw.RefreshDraw();
            }
            if (V.iMFlag == 100)
            {
                this.pictureBox1.Cursor = pictureBox3.Cursor;
            }

        }

        //表示..Menu......画面表示...再描画.....Menu Click

        private void menuItem66_Click(object sender, System.EventArgs e)
        {

            // Shows the wait cursor and pumps messages so it appears before the work starts; the
            // default cursor is set back at the end.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Application.DoEvents();

            // Calls model.bReadDisplay(true) before the optional frm6Refresh, so the panel is
            // refreshed after that call and only while V.bShowDisplay is set.
            model.bReadDisplay(true);
            if (V.bShowDisplay == true)
            {
                frm6Refresh();
            }

            // Clears any active mode (LampOff, ModeReset, iMFlag 0) and sets bDrawFlag before
            // RefreshDraw is called.
            model.LampOff();
            model.ModeReset();
            V.iMFlag = 0;
            V.bDrawFlag = true;

            mdraw.RefreshDraw();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

//ｳｨﾝﾄﾞｳ.Menu*************************************************

        //ｳｨﾝﾄﾞｳ..Menu-----------------------

        //ｳｨﾝﾄﾞｳ..Menu...基本

        private void menuItem91_Click(object sender, System.EventArgs e)
        {

            // Leaves maximized or minimized state first, so the fixed bounds below (939 by 737 at
            // left 47, top 4) apply to the visible window.
            this.WindowState = FormWindowState.Normal;

            this.Top = 4;
            this.Left = 47;
            this.Width = 939;
            this.Height = 737;

        }

        //ｳｨﾝﾄﾞｳ..Menu...解析対象.Group...解析対象....Menu Click

		public void menuItem24_Click(object sender, System.EventArgs e)
		{
            // menuItem24, 27, 28 and 7 select stages 0, 1, 2 and 3 of V.iPFlag. Each first sets
            // toolbar buttons 10, 11, 24 and 25 so only its own is pushed, and does this before
            // the early return, so the toolbar reflects the choice even when the stage is already
            // active.
            toolBarButton10.Pushed = true;
            toolBarButton11.Pushed = false;
            toolBarButton24.Pushed = false;
            toolBarButton25.Pushed = false;
            Application.DoEvents();

            // If stage 0 is already active, it stops here: a repeated click does not reset modes
            // or redraw.
            if (V.iPFlag == 0) { return; }

            // The first item of the four-item stage group is checked on this form and on frm2,
            // frm3, frm4 and frm5, keeping all five menus in agreement.
            this.menuItem24.Checked = true;
            this.menuItem27.Checked = false;
            this.menuItem28.Checked = false;
            this.menuItem7.Checked = false;

            frm2.menuItem1.Checked = true;
            frm2.menuItem2.Checked = false;
            frm2.menuItem3.Checked = false;
            frm2.menuItem4.Checked = false;

            frm3.menuItem1.Checked = true;
            frm3.menuItem2.Checked = false;
            frm3.menuItem3.Checked = false;
            frm3.menuItem4.Checked = false;

            frm4.menuItem1.Checked = true;
            frm4.menuItem2.Checked = false;
            frm4.menuItem3.Checked = false;
            frm4.menuItem4.Checked = false;

            frm5.menuItem1.Checked = true;
            frm5.menuItem2.Checked = false;
            frm5.menuItem3.Checked = false;
            frm5.menuItem4.Checked = false;

            // pictureBox2 is olive for stages 0, 1 and 3 and navy only for stage 2.
            this.pictureBox2.BackColor = Color.Olive;
            Application.DoEvents();
            statusBarPanel4.Text = "";
            // Drawing state and modes are reset before frm2, the stage-0 form, is brought to the
            // front.
            model.DrawReset();
            model.LampOff();
            model.ModeReset();
            V.iMFlag = 0;
            frm2.Activate();

            // The previous stage is kept so the extra work below runs only when leaving stage 2.
            int iOldFlag = V.iPFlag;
            // V.iPFlag is updated before RefreshDraw, so the redraw already runs as stage 0.
            V.iPFlag = 0;

            if (iOldFlag == 2)
            {
                V.bDrawFlag = true;
                V.bPrtDocFlag = false;

                V.bViewRedraw = true;
                mdraw.RefreshDraw();
                V.bViewRedraw = false;

                // Leaving stage 2 also stops animation: if the frm14 or frm12 window flag is set,
                // bAnime is cleared and that form's BreakFlag is raised.
                if (V.bShowDyn == true)
                {
                    V.bAnime = false;
                    frm14.BreakFlag = true;
                }
                if (V.bShowEigen == true)
                {
                    V.bAnime = false;
                    frm12.BreakFlag = true;
                }
            }
            // The status text is cleared again at the end, after any redraw.
            statusBarPanel4.Text = "";
        }

        //ｳｨﾝﾄﾞｳ..Menu...解析対象.Group...境界条件....Menu Click

		public void menuItem27_Click(object sender, System.EventArgs e)
		{
            // Stage 1 handler, following the same pattern as menuItem24 with the second item
            // checked and frm3 activated.
            toolBarButton10.Pushed = false;
            toolBarButton11.Pushed = true;
            toolBarButton24.Pushed = false;
            toolBarButton25.Pushed = false;
            Application.DoEvents();

            // Already in stage 1: no reset, redraw or calculation output.
            if (V.iPFlag == 1) { return; }

            this.menuItem24.Checked = false;
            this.menuItem27.Checked = true;
            this.menuItem28.Checked = false;
            this.menuItem7.Checked = false;

            frm2.menuItem1.Checked = false;
            frm2.menuItem2.Checked = true;
            frm2.menuItem3.Checked = false;
            frm2.menuItem4.Checked = false;

            frm3.menuItem1.Checked = false;
            frm3.menuItem2.Checked = true;
            frm3.menuItem3.Checked = false;
            frm3.menuItem4.Checked = false;

            frm4.menuItem1.Checked = false;
            frm4.menuItem2.Checked = true;
            frm4.menuItem3.Checked = false;
            frm4.menuItem4.Checked = false;

            frm5.menuItem1.Checked = false;
            frm5.menuItem2.Checked = true;
            frm5.menuItem3.Checked = false;
            frm5.menuItem4.Checked = false;

            // Stage 1 also uses the olive pictureBox2 colour.
            this.pictureBox2.BackColor = Color.Olive;
            statusBarPanel4.Text = "";
            model.DrawReset();
            model.LampOff();
            model.ModeReset();
            V.iMFlag = 0;
            // frm3 is activated before V.iPFlag changes.
            frm3.Activate();

            int iOldFlag = V.iPFlag;
            // Here DoEvents runs after the stage change rather than before it.
            V.iPFlag = 1;
            Application.DoEvents();

            // Redraw and animation stop happen only when the previous stage was 2, exactly as in
            // menuItem24.
            if (iOldFlag == 2)
            {
                V.bDrawFlag = true;
                V.bPrtDocFlag = false;

                V.bViewRedraw = true;
                mdraw.RefreshDraw();
                V.bViewRedraw = false;

                if (V.bShowDyn == true)
                {
                    V.bAnime = false;
                    frm14.BreakFlag = true;
                }
                if (V.bShowEigen == true)
                {
                    V.bAnime = false;
                    frm12.BreakFlag = true;
                }
            }
            // Given the early return above, calc.DispFileOut runs on every switch into stage 1,
            // after the redraw.
            if (iOldFlag != 1)
            {
                calc.DispFileOut();
            }
            // model.DampList is called last, after the stage flag and any file output are in
            // place.
            model.DampList();
            statusBarPanel4.Text = "";
        }

        //ｳｨﾝﾄﾞｳ..Menu...解析対象.Group...表示....Menu Click

		public void menuItem28_Click(object sender, System.EventArgs e)
		{
            // Stage 2 handler, following the same pattern with the third item checked and frm4
            // activated.
            toolBarButton10.Pushed = false;
            toolBarButton11.Pushed = false;
            toolBarButton24.Pushed = true;
            toolBarButton25.Pushed = false;
            Application.DoEvents();

            // Already in stage 2: nothing is reset or recomputed.
            if (V.iPFlag == 2) { return; }

            this.menuItem24.Checked = false;
            this.menuItem27.Checked = false;
            this.menuItem28.Checked = true;
            this.menuItem7.Checked = false;

            frm2.menuItem1.Checked = false;
            frm2.menuItem2.Checked = false;
            frm2.menuItem3.Checked = true;
            frm2.menuItem4.Checked = false;

            frm3.menuItem1.Checked = false;
            frm3.menuItem2.Checked = false;
            frm3.menuItem3.Checked = true;
            frm3.menuItem4.Checked = false;

            frm4.menuItem1.Checked = false;
            frm4.menuItem2.Checked = false;
            frm4.menuItem3.Checked = true;
            frm4.menuItem4.Checked = false;

            frm5.menuItem1.Checked = false;
            frm5.menuItem2.Checked = false;
            frm5.menuItem3.Checked = true;
            frm5.menuItem4.Checked = false;

            // Navy marks stage 2 in pictureBox2.
            this.pictureBox2.BackColor = Color.Navy;
            statusBarPanel4.Text = "";
            model.DrawReset();
            model.LampOff();
            model.ModeReset();
            V.iMFlag = 0;
            frm4.Activate();

            int iOldFlag = V.iPFlag;
            V.iPFlag = 2;
            Application.DoEvents();

            // By C# precedence && binds tighter than ||. The block runs when none of bCalcEigen,
            // bCalcDyn, bCalcHDyn and bCalcHarm is set, or when bAFlag and bCalcDisp are both
            // false. For example, bCalcEigen true with bAFlag and bCalcDisp false enters through
            // the second clause.
            if (V.bCalcEigen == false
                && V.bCalcDyn == false && V.bCalcHDyn == false
                && V.bCalcHarm == false
                || V.bAFlag == false && V.bCalcDisp == false)
            {
                // iPostIter and frm4.textBox9 are both set to 0, so the text box matches the
                // field.
                V.iPostIter = 0;
                frm4.textBox9.Text = "0";
                // When entry came through the first clause, none of the flags tested below is set,
                // so only the reset above runs. When entry came through the second clause, eigen
                // results take precedence over dynamic or harmonic ones.
                if (V.bCalcEigen == true)
                {
                    // Nodes run from 1 to iNP inclusive, so the arrays need at least iNP+1
                    // entries. The empty catch ends the loop silently on any exception, leaving
                    // earlier entries zeroed.
                    try
                    {
                        for (int i = 1; i <= V.iNP; i++)
                        {
                            V.dUU[i] = 0.0;
                            V.dVV[i] = 0.0;
                        }
                    }
                    catch { }
                    // The strain and stress arrays are cleared only when V.bScalarDef is set.
                    if (V.bScalarDef == true)
                    {
                        try
                        {
                            // Each element ie from 1 to iNE has a 3 by 3 block indexed by il and
                            // i, each from 1 to 3. With iNE = 2, that clears 18 entries in each of
                            // the ten arrays.
                            for (int ie = 1; ie <= V.iNE; ie++)
                            {
                                for (int il = 1; il <= 3; il++)
                                {
                                    for (int i = 1; i <= 3; i++)
                                    {
                                        V.dEX[il, i, ie] = 0.0;
                                        V.dEY[il, i, ie] = 0.0;
                                        V.dGXY[il, i, ie] = 0.0;
                                        V.dSX[il, i, ie] = 0.0;
                                        V.dSY[il, i, ie] = 0.0;
                                        V.dTXY[il, i, ie] = 0.0;
                                        V.dEtheta[il, i, ie] = 0.0;
                                        V.dStheta[il, i, ie] = 0.0;
                                        V.dEZ[il, i, ie] = 0.0;
                                        V.dSZ[il, i, ie] = 0.0;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                else if (V.bCalcDyn == true || V.bCalcHDyn == true
                         || V.bCalcHarm == true)
                {
                    // In the dynamic or harmonic case there are four steps: zero dUU and dVV,
                    // restore dValue, zero strains and stresses, then restore dEFX and dEFY. Each
                    // step has its own try, so a failure in one does not skip the rest.
                    try
                    {
                        for (int i = 1; i <= V.iNP; i++)
                        {
                            V.dUU[i] = 0.0;
                            V.dVV[i] = 0.0;
                        }
                    }
                    catch { }
                    try
                    {
                        for (int i = 1; i <= V.iNP; i++)
                        {
                            // dValue[i] takes the entry at index 0 of dValue1's second dimension
                            // for the same node.
                            V.dValue[i] = V.dValue1[i, 0];
                        }
                    }
                    catch { }
                    // Same ten-array clearing as in the eigen branch, here without the bScalarDef
                    // condition.
                    try
                    {
                        for (int ie = 1; ie <= V.iNE; ie++)
                        {
                            for (int il = 1; il <= 3; il++)
                            {
                                for (int i = 1; i <= 3; i++)
                                {
                                    V.dEX[il, i, ie] = 0.0;
                                    V.dEY[il, i, ie] = 0.0;
                                    V.dGXY[il, i, ie] = 0.0;
                                    V.dSX[il, i, ie] = 0.0;
                                    V.dSY[il, i, ie] = 0.0;
                                    V.dTXY[il, i, ie] = 0.0;
                                    V.dEtheta[il, i, ie] = 0.0;
                                    V.dStheta[il, i, ie] = 0.0;
                                    V.dEZ[il, i, ie] = 0.0;
                                    V.dSZ[il, i, ie] = 0.0;
                                }
                            }
                        }
                    }
                    catch { }
                    try
                    {
                        for (int ie = 1; ie <= V.iNE; ie++)
                        {
                            for (int il = 1; il <= 3; il++)
                            {
                                for (int i = 1; i <= 3; i++)
                                {
                                    // dEFX and dEFY take slice 0 of the last dimension of dEFX1
                                    // and dEFY1 for each element block.
                                    V.dEFX[il, i, ie] = V.dEFX1[il, i, ie, 0];
                                    V.dEFY[il, i, ie] = V.dEFY1[il, i, ie, 0];
                                }
                            }
                        }
                    }
                    catch { }
                }
            }

            // Because of the early return, iOldFlag is never 2 here, so this redraw runs on every
            // switch into stage 2; unlike the other stage handlers, no animation is stopped.
            if (iOldFlag != 2)
            {
                V.bDrawFlag = true;
                V.bPrtDocFlag = false;

                V.bViewRedraw = true;
                mdraw.RefreshDraw();
                V.bViewRedraw = false;
            }
            statusBarPanel4.Text = "";
        }

        //ｳｨﾝﾄﾞｳ..Menu...解析対象.Group...解析結果....Menu Click

		public void menuItem7_Click(object sender, System.EventArgs e)
		{
            // Stage 3 handler, following the same pattern with the fourth item checked and frm5
            // activated.
            toolBarButton10.Pushed = false;
            toolBarButton11.Pushed = false;
            toolBarButton24.Pushed = false;
            toolBarButton25.Pushed = true;
            Application.DoEvents();

            // Already in stage 3: nothing further happens.
            if (V.iPFlag == 3) { return; }

            this.menuItem24.Checked = false;
            this.menuItem27.Checked = false;
            this.menuItem28.Checked = false;
            this.menuItem7.Checked = true;

            frm2.menuItem1.Checked = false;
            frm2.menuItem2.Checked = false;
            frm2.menuItem3.Checked = false;
            frm2.menuItem4.Checked = true;

            frm3.menuItem1.Checked = false;
            frm3.menuItem2.Checked = false;
            frm3.menuItem3.Checked = false;
            frm3.menuItem4.Checked = true;

            frm4.menuItem1.Checked = false;
            frm4.menuItem2.Checked = false;
            frm4.menuItem3.Checked = false;
            frm4.menuItem4.Checked = true;

            frm5.menuItem1.Checked = false;
            frm5.menuItem2.Checked = false;
            frm5.menuItem3.Checked = false;
            frm5.menuItem4.Checked = true;

            // Stage 3 shares the olive colour with stages 0 and 1.
            this.pictureBox2.BackColor = Color.Olive;
            statusBarPanel4.Text = "";
            model.DrawReset();
            model.LampOff();
            model.ModeReset();
            V.iMFlag = 0;
            // frm5 is brought to the front before the stage flag changes.
            frm5.Activate();

            int iOldFlag = V.iPFlag;
            V.iPFlag = 3;
            Application.DoEvents();

            // As in stages 0 and 1, leaving stage 2 triggers a redraw and stops any running
            // animation in frm14 or frm12.
            if (iOldFlag == 2)
            {
                V.bDrawFlag = true;
                V.bPrtDocFlag = false;

                V.bViewRedraw = true;
                mdraw.RefreshDraw();
                V.bViewRedraw = false;

                if (V.bShowDyn == true)
                {
                    V.bAnime = false;
                    frm14.BreakFlag = true;
                }
                if (V.bShowEigen == true)
                {
                    V.bAnime = false;
                    frm12.BreakFlag = true;
                }
            }
            statusBarPanel4.Text = "";
		}
		
//ﾂｰﾙ.Menu*****************************************

        //ﾂｰﾙ.Menu-----------------------

        //ﾂｰﾙ...解析計算 .....解析計算設定....Menu Click
        //ﾂｰﾙ...解析計算 .....外部ﾌﾟﾛｸﾞﾗﾑ起動....Menu Click

        private void menuItem75_Click(object sender, System.EventArgs e)
        {
            // Any running animation in frm14 or frm12 is stopped before frm17 opens, and
            // V.bShowBatch is set before the form is shown.
            if (V.bShowDyn == true)
            {
                V.bAnime = false;
                frm14.BreakFlag = true;
            }
            if (V.bShowEigen == true)
            {
                V.bAnime = false;
                frm12.BreakFlag = true;
            }
            V.bShowBatch = true;

            // Show comes before Activate and Focus, because focus can only be given to a visible
            // control.
            frm17.Show();
            frm17.Activate();
            frm17.button1.Focus();
        }
        private void menuItem70_Click(object sender, System.EventArgs e)
        {
            if (V.bShowDyn == true)
            {
                V.bAnime = false;
                frm14.BreakFlag = true;
            }
            if (V.bShowEigen == true)
            {
                V.bAnime = false;
                frm12.BreakFlag = true;
            }

            // frm16's two check boxes are loaded from V.bExtDll and V.bVWout; an unchecked box
            // also gets the system control background.
            if (V.bExtDll == true)
            {
                frm16.checkBox2.Checked = true;
            }
            else
            {
                frm16.checkBox2.Checked = false;
                frm16.checkBox2.BackColor = SystemColors.Control;
            }

            if (V.bVWout == true)
            {
                frm16.checkBox1.Checked = true;
            }
            else
            {
                frm16.checkBox1.Checked = false;
                frm16.checkBox1.BackColor = SystemColors.Control;
            }
            // The text boxes receive V.iVWout as text, V.strVWout and V.strEXTE, so the dialog
            // opens with the current values.
            frm16.textBox12.Text = V.iVWout.ToString();
            frm16.textBox11.Text = V.strVWout;
            frm16.textBox13.Text = V.strEXTE;

            // Only 1 to 10 are shown as "PolarF" plus the number. Any other value, such as 0 or
            // 12, is rewritten to 1 in V itself, so the correction remains after the dialog
            // closes.
            if (V.iPolarF > 0 && V.iPolarF <= 10)
            {
                frm16.comboBox1.Text = "PolarF" + V.iPolarF.ToString();
            }
            else
            {
                V.iPolarF = 1;
                frm16.comboBox1.Text = "PolarF1";
            }

            frm16.checkBox2.Focus();
            statusBarPanel4.Text = "";
            // V.bShowEXT is set before Show; focus ends on button31 once the form is visible.
            V.bShowEXT = true;
            frm16.Show();
            frm16.Activate();
            frm16.button31.Focus();

        }

        //ﾂｰﾙ...設定操作 .....元に戻す....Menu Click

        private void menuItem53_Click(object sender, System.EventArgs e)
        {

            // Undo is refused while V.bWorkFlag is set. Without a backup (BackUPFlag false) it
            // only clears the status text.
            if (V.bWorkFlag) { return; }

            if (V.BackUPFlag == false)
            {
                statusBarPanel4.Text = "";
                return;
            }

            // Stopping an open frm14 or frm12 animation also writes "0" to frm4.textBox9.
            if (V.bShowDyn == true)
            {
                V.bAnime = false;
                frm14.BreakFlag = true;
                frm4.textBox9.Text = "0";
            }
            if (V.bShowEigen == true)
            {
                V.bAnime = false;
                frm12.BreakFlag = true;
                frm4.textBox9.Text = "0";
            }

            // Modes are cleared before model.BackUPRestore(true), and the redraw follows the
            // restore so it shows the restored model.
            model.LampOff();
            model.ModeReset();
            V.iMFlag = 0;

            model.BackUPRestore(true);

            V.bDrawFlag = true;

            V.bPrtDocFlag = false;

            V.bViewRedraw = true;
            mdraw.RefreshDraw();
            V.bViewRedraw = false;

            // Only the list windows whose flags are set are rebuilt: EList and NList, then MList,
            // TList and PList, then LList and AList.
            if (V.bShowEList == true)
            {
                model.EList();
                model.NList();
            }
            if (V.bShowPList == true)
            {
                model.MList();
                model.TList();
                model.PList();
            }
            if (V.bShowCList == true)
            {
                model.LList();
                model.AList();
            }


            // These three flags are cleared after every successful restore.
            V.bDeformFlag = false;
            V.bTempFlag = false;
            V.bEigenFlag = false;

            // The status bar reports that the setting operation was undone, and model.WriteLog is
            // called right after.
            statusBarPanel4.Text = "設定操作の取り消し...実行前の状態に戻しました．";
            model.WriteLog();

            // A full garbage collection is forced only when V.bCollect is set.
            if (V.bCollect) { GC.Collect(); }
        }
        
        //ﾂｰﾙ...設定操作 .....準備....再表示...Menu Click

        private void menuItem59_Click(object sender, System.EventArgs e)
        {

            // Same guard, animation stop, mode reset and redraw as undo, but with no restore and
            // no list refresh.
            if (V.bWorkFlag) { return; }

            if (V.bShowDyn == true)
            {
                V.bAnime = false;
                frm14.BreakFlag = true;
            }
            if (V.bShowEigen == true)
            {
                V.bAnime = false;
                frm12.BreakFlag = true;
            }

            model.ModeReset();
            V.iMFlag = 0;
            model.LampOff();

            V.bDrawFlag = true;

            V.bPrtDocFlag = false;

            V.bViewRedraw = true;
            mdraw.RefreshDraw();
            V.bViewRedraw = false;

            // bFileInput is cleared only after the redraw has run.
            V.bFileInput = false;
            if (V.bCollect) { GC.Collect(); }
        }

        //ﾂｰﾙ...設定操作..最適メッシュ
        
        private void menuItem61_Click(object sender, System.EventArgs e)
        {
            // Fills six boxes from V.dMeshErr[1] to [6] in "E3" format: three decimals with at
            // least a three-digit exponent, so 0.00012345 shows as "1.235E-004". Index 0 is not
            // displayed.
            frm18.textBox1.Text = String.Format("{0:E3}", V.dMeshErr[1]);
            frm18.textBox2.Text = String.Format("{0:E3}", V.dMeshErr[2]);
            frm18.textBox3.Text = String.Format("{0:E3}", V.dMeshErr[3]);
            frm18.textBox4.Text = String.Format("{0:E3}", V.dMeshErr[4]);
            frm18.textBox5.Text = String.Format("{0:E3}", V.dMeshErr[5]);
            frm18.textBox6.Text = String.Format("{0:E3}", V.dMeshErr[6]);

            // The form is shown first so that button1 can receive focus.
            frm18.Show();
            frm18.button1.Focus();
        }

        //ﾂｰﾙ...定型操作

        private void menuItem37_Click(object sender, System.EventArgs e)
        {
            // V.bShowTool is set before frm9 is shown.
            V.bShowTool = true;

            frm9.Show();
            frm9.Activate();
            frm9.button31.Focus();
        }

        //ﾂｰﾙ...可視化..時刻歴プロット Menu Click

        private void menuItem67_Click(object sender, System.EventArgs e)
        {
            // This is the V.bShowDyn flag that the stage, batch, undo and redraw handlers test
            // before setting frm14.BreakFlag.
            V.bShowDyn = true;
            
            frm14.Show();
            frm14.Activate();
            frm14.button31.Focus();
        }

        //ﾂｰﾙ...可視化..固有ﾓｰﾄﾞ Menu Click

        private void menuItem65_Click(object sender, System.EventArgs e)
        {
            // V.bShowEigen is set here and tested elsewhere before setting frm12.BreakFlag;
            // frm12.KomaReset runs after Activate and before focus moves.
            V.bShowEigen = true;

            frm12.Show();
            frm12.Activate();
            frm12.KomaReset();
            frm12.button31.Focus();
        }

        //ﾂｰﾙ...ﾓﾃﾞﾙ詳細表示 .....詳細表示1....Menu Click

        private void menuItem89_Click(object sender, System.EventArgs e)
        {
            // frm19 is shown without setting any V flag.
            frm19.Show();
            frm19.button31.Focus();
        }

//ｱﾌﾟﾘｹｰｼｮﾝ.Menu*****************************************

        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu-----------------------

        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...ツール   .....IGES変換ﾌﾟﾛｸﾞﾗﾑ....Menu Click

        private void menuItem94_Click(object sender, System.EventArgs e)
        {
            // Launches IgesFormat.exe from the application's startup folder. Any failure, such as
            // a missing file, is swallowed, so the click then does nothing.
            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + @"\IgesFormat.exe");
            }
            catch { }
        }
		
        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...ツール   .....NASTRAN変換ﾌﾟﾛｸﾞﾗﾑ....Menu Click

        private void menuItem54_Click(object sender, System.EventArgs e)
        {
            // Same pattern for MARCconv.exe in the startup folder.
            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + @"\MARCconv.exe");
            }
            catch { }
        }
		
        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...ツール   .....BMPViewerﾌﾟﾛｸﾞﾗﾑ....Menu Click

        private void menuItem55_Click(object sender, System.EventArgs e)
        {
            // Same pattern for BMPViewer.exe in the startup folder.
            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + @"\BMPViewer.exe");
            }
            catch { }
        }
		
        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...ツール   .....BMPConvﾌﾟﾛｸﾞﾗﾑ....Menu Click

        private void menuItem88_Click(object sender, System.EventArgs e)
        {
            // Same pattern for BMPConv.exe in the startup folder.
            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + @"\BMPConv.exe");
            }
            catch { }
        }

        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...附属品     .....計算情報....Menu Click

        private void menuItem50_Click(object sender, System.EventArgs e)
        {
            // Writes the calculation text to PolarCAL.txt in UserAppDataPath using VB file
            // numbers. FreeFile returns an unused number, and OpenMode.Output creates the file or
            // empties an existing one.
            try
            {
                int stream = FileSystem.FreeFile();
                FileSystem.FileOpen(stream, Application.UserAppDataPath
                + @"\PolarCAL.txt", OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                // strCalcInfo2 is written before strCalcInfo1, and each only when it is not empty;
                // if both are empty, the file is left empty.
                if (V.strCalcInfo2 != "")
                {
                    FileSystem.PrintLine(stream, V.strCalcInfo2);
                }
                if (V.strCalcInfo1 != "")
                {
                    FileSystem.PrintLine(stream, V.strCalcInfo1);
                }
                // The file is closed before it is opened with the shell, so the associated program
                // sees the full content.
                FileSystem.FileClose(stream);

                System.Diagnostics.ProcessStartInfo process = new System.Diagnostics.ProcessStartInfo();
                process.FileName = Application.UserAppDataPath + @"\PolarCAL.txt";
                process.UseShellExecute = true;
                System.Diagnostics.Process.Start(process);
            }
            catch { }
        }

        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...附属品     .....ﾛｸﾞﾌｧｲﾙ....Menu Click

        private void menuItem72_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The log named by V.strLogName is copied over PolarLOG.txt (overwrite true), and
                // the shell opens that copy rather than the log itself.
                System.IO.FileInfo finfo;
                finfo = new System.IO.FileInfo(
                      Application.UserAppDataPath + @"\" + V.strLogName);
                finfo.CopyTo(Application.UserAppDataPath
                      + @"\PolarLOG.txt", true);

                System.Diagnostics.ProcessStartInfo process
                     = new System.Diagnostics.ProcessStartInfo();
                process.FileName = Application.UserAppDataPath + @"\PolarLOG.txt";
                process.UseShellExecute = true;
                System.Diagnostics.Process.Start(process);
            }
            catch { }
        }
		
        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...附属品     .....電卓....Menu Click

        private void menuItem52_Click(object sender, System.EventArgs e)
        {
            try
            {
                // calc.exe is started by name, so Windows resolves it through its normal search
                // path; failures are swallowed.
                System.Diagnostics.Process.Start("calc.exe");
            }
            catch { }
        }
		
        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...附属品     .....語句の説明....Menu Click

        private void menuItem96_Click(object sender, System.EventArgs e)
        {
            // The check mark holds the current state and is read before it is flipped. One click
            // turns the listed tooltip components on or off on eighteen forms together; frm11's
            // tooltips are not touched.
            if (menuItem96.Checked == false)
            {
                frm10.toolTip2.Active = true;
                frm12.toolTip1.Active = true;
                frm13.toolTip1.Active = true;						
                frm14.toolTip1.Active = true;
                frm15.toolTip2.Active = true;
                frm16.toolTip2.Active = true;
                frm17.toolTip2.Active = true;						
                frm18.toolTip2.Active = true;
                frm19.toolTip1.Active = true;						
                frm2.toolTip3.Active = true;
                frm20.toolTip1.Active = true;						
                frm3.toolTip2.Active = true;
                frm4.toolTip1.Active = true;
                frm5.toolTip2.Active = true;
                frm6.toolTip1.Active = true;
                frm7.toolTip1.Active = true;						
                frm8.toolTip1.Active = true;
                frm9.toolTip1.Active = true;

                this.menuItem96.Checked = true;
            }
            else
            {
                frm10.toolTip2.Active = false;
                frm12.toolTip1.Active = false;
                frm13.toolTip1.Active = false;						
                frm14.toolTip1.Active = false;
                frm15.toolTip2.Active = false;
                frm16.toolTip2.Active = false;
                frm17.toolTip2.Active = false;						
                frm18.toolTip2.Active = false;
                frm19.toolTip1.Active = false;						
                frm2.toolTip3.Active = false;
                frm20.toolTip1.Active = false;						
                frm3.toolTip2.Active = false;
                frm4.toolTip1.Active = false;
                frm5.toolTip2.Active = false;
                frm6.toolTip1.Active = false;
                frm7.toolTip1.Active = false;						
                frm8.toolTip1.Active = false;
                frm9.toolTip1.Active = false;

                this.menuItem96.Checked = false;
            }
        }
		
        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...附属品     .....マウスの操作方法....Menu Click

        private void menuItem98_Click(object sender, System.EventArgs e)
        {
            // The PDF in the startup folder is opened through its shell association; if it is
            // missing or cannot be opened, the exception is swallowed.
            try
            {
                System.Diagnostics.ProcessStartInfo process = new System.Diagnostics.ProcessStartInfo();
                process.FileName = Application.StartupPath + "\\" + "ﾏｳｽの操作方法.pdf";
                process.UseShellExecute = true;
                System.Diagnostics.Process.Start(process);
            }
            catch { }
        }

        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...説明書  .....概　説....Menu Click	

        private void menuItem56_Click(object sender, System.EventArgs e)
        {
            // Same shell-open pattern for the other PDF in the startup folder.
            try
            {
                System.Diagnostics.ProcessStartInfo process = new System.Diagnostics.ProcessStartInfo();
                process.FileName = Application.StartupPath + "\\" + "説明.pdf";
                process.UseShellExecute = true;
                System.Diagnostics.Process.Start(process);
            }
            catch { }
        }

        //ｱﾌﾟﾘｹｰｼｮﾝ..Menu...ﾌﾟﾛｸﾞﾗﾑﾊﾞｰｼﾞｮﾝ情報....Menu Click

        private void menuItem38_Click(object sender, System.EventArgs e)
        {
            // model.ShowPanel(false, 3) runs before frm11's labels are filled with the six V.iRe
            // counts.
            model.ShowPanel(false, 3);

            frm11.label9.Text = V.iReNE.ToString();
            frm11.label10.Text = V.iReNP.ToString();
            frm11.label11.Text = V.iReNM.ToString();
            frm11.label12.Text = V.iReLN.ToString();
            frm11.label13.Text = V.iReCN.ToString();
            frm11.label14.Text = V.iReTie.ToString();

            // A three-character iVersion is split into one character per part, so 215 becomes
            // "Ver2.1.5" followed by V.strAuxVer. Any other length, such as 42 or 1000, shows
            // "VerX.X.X".
            string st = V.iVersion.ToString();
            if (st.Length == 3)
            {
                frm11.label18.Text
                        = "Ver" + st.Substring(0, 1) + "." + st.Substring(1, 1)
                          + "." + st.Substring(2, 1) + V.strAuxVer;
            }
            else {
                frm11.label18.Text = "VerX.X.X";
            }
            // ShowDialog is modal, so the status text is cleared only after frm11 closes.
            frm11.ShowDialog();
            statusBarPanel4.Text = "";
        }

        //Toolbar***************************************************

        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Each toolbar button is matched to a menu item, and that item's PerformClick runs the
            // same handler as the menu. Buttons 10, 11, 24 and 25 reach the four stage handlers. A
            // button not listed does nothing.
            Application.DoEvents();

            if (e.Button == toolBarButton1) { menuItem68.PerformClick(); }
            else if (e.Button == toolBarButton2) { menuItem3.PerformClick(); }
            else if (e.Button == toolBarButton3) { menuItem6.PerformClick(); }
            else if (e.Button == toolBarButton4) { menuItem4.PerformClick(); }

            else if (e.Button == toolBarButton23) { menuItem10.PerformClick(); }//バックグラウンドカラー

            else if (e.Button == toolBarButton6) { menuItem29.PerformClick(); }
            else if (e.Button == toolBarButton7) { menuItem30.PerformClick(); }
            else if (e.Button == toolBarButton37) { menuItem35.PerformClick(); }

            else if (e.Button == toolBarButton8) { menuItem22.PerformClick(); }

            else if (e.Button == toolBarButton10) { menuItem24.PerformClick(); }
            else if (e.Button == toolBarButton11) { menuItem27.PerformClick(); }
            else if (e.Button == toolBarButton24) { menuItem28.PerformClick(); }
            else if (e.Button == toolBarButton25) { menuItem7.PerformClick(); }

            else if (e.Button == toolBarButton42) { menuItem75.PerformClick(); }
            else if (e.Button == toolBarButton43) { menuItem70.PerformClick(); }

            else if (e.Button == toolBarButton27) { menuItem53.PerformClick(); }
            else if (e.Button == toolBarButton28) { menuItem59.PerformClick(); }

            else if (e.Button == toolBarButton38) { menuItem37.PerformClick(); }
            else if (e.Button == toolBarButton40) { menuItem65.PerformClick(); }
            else if (e.Button == toolBarButton41) { menuItem67.PerformClick(); }

            else if (e.Button == toolBarButton45) { menuItem89.PerformClick(); }
        }
    }
}
