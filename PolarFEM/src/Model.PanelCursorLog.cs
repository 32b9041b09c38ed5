/*
 * Manages window stacking, mouse cursors and a status log for the program's forms, reading and
 * updating fields on V and form fields the class can reach. ShowPanel lets one of three panels
 * give up or regain its always-on-top state. When it gives it up, ShowPanel re-applies TopMost and
 * Show to up to nine auxiliary forms according to flag arrays, handling the form whose number
 * equals V.iTopPanel last. WaitCursor switches the main form, its picture box and ten view buttons
 * between a wait cursor and their normal cursor, optionally leaving one button with an arrow.
 * WriteLog appends the current status-bar text to a numbered file and adds a timestamp separator
 * whenever its line counter reaches a multiple of twenty.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
    public partial class Model : V
    {
        /// <summary>
        /// Open true makes the chosen panel stop being topmost and then re-stacks the auxiliary
        /// forms. Open false only makes the chosen panel topmost again. Panel 1 is frm1, 2 is
        /// caution and 3 is frm11. Any other Panel value changes no panel's TopMost, but with Open
        /// true it still runs the auxiliary pass and skips the focus call.
        /// </summary>
        public void ShowPanel(bool Open, int Panel)
        {
            // The panel's TopMost is cleared before the auxiliary forms are set topmost, because a
            // topmost window stays above every non-topmost one. The forms re-raised below can then
            // appear over the panel.
            if (Open == true)
            {
                // The Panel checks are independent ifs rather than else-ifs, but the values are
                // distinct, so at most one of the three assignments runs.
                if (Panel == 1)//Main panel
                {
                    // Clearing TopMost here does not hide or move frm1; it only removes the
                    // always-on-top state until an Open false call restores it.
                    frm1.TopMost = false;
                }
                if (Panel == 2)//Caution panel
                {
                    // Same step for the caution form when Panel is 2.
                    caution.TopMost = false;
                }
                if (Panel == 3)//View Zoom in/out
                {
                    // Same step for frm11 when Panel is 3.
                    frm11.TopMost = false;
                }

                // Each index pairs with one form: bTopPanel[1] and bShowDisplay with frm6, [2] and
                // bShowEList with frm7, [3] and bShowCList with frm8, [4] and bShowTool with frm9,
                // [5] and bShowPList with frm10, [6] and bShowEigen with frm12, [7] and bShowDyn
                // with frm14, [8] and bShowBatch with frm17, and [9] and bShowEXT with frm16.
                // Index 0 is never read. If iTopPanel is not 6, 7, 8, 9, 10, 12, 14, 16 or 17, for
                // example 0 or 11, no auxiliary form is touched.
                if (V.iTopPanel == 6)
                {
                    // Every branch visits all nine forms in the same cyclic order: frm7, frm8,
                    // frm9, frm10, frm12, frm14, frm17, frm16, frm6. It starts just after the form
                    // whose number equals iTopPanel, so for 6 the walk starts at frm7 and frm6
                    // comes last.
                    if (V.bTopPanel[2] == true)
                    {
                        // A true flag sets TopMost. A false flag leaves the form's TopMost as it
                        // already is, because nothing in this method ever clears it on an
                        // auxiliary form.
                        frm7.TopMost = true;//Model-e
                    }
                    // Show depends only on the visibility flag, not on the TopMost flag. A form
                    // can therefore be shown without being topmost, or made topmost while its show
                    // flag is false.
                    if (V.bShowEList == true)
                    {
                        // Show runs on every Open true pass while the flag stays true, not only
                        // the first time the form appears.
                        frm7.Show();
                    }
                    if (V.bTopPanel[3] == true)
                    {
                        frm8.TopMost = true;//Model-c
                    }
                    if (V.bShowCList == true)
                    {
                        frm8.Show();
                    }
                    if (V.bTopPanel[4] == true)
                    {
                        frm9.TopMost = true;//Model-t
                    }
                    if (V.bShowTool == true)
                    {
                        frm9.Show();
                    }
                    if (V.bTopPanel[5] == true)
                    {
                        frm10.TopMost = true;//Model-p
                    }
                    if (V.bShowPList == true)
                    {
                        frm10.Show();
                    }
                    if (V.bTopPanel[6] == true)
                    {
                        frm12.TopMost = true;//Analysis-Solve
                    }
                    if (V.bShowEigen == true)
                    {
                        frm12.Show();
                    }
                    if (V.bTopPanel[7] == true)
                    {
                        frm14.TopMost = true;//Analysis-Dynamics
                    }
                    if (V.bShowDyn == true)
                    {
                        frm14.Show();
                    }
                    if (V.bTopPanel[8] == true)
                    {
                        frm17.TopMost = true;//Batch
                    }
                    if (V.bShowBatch == true)
                    {
                        frm17.Show();
                    }
                    if (V.bTopPanel[9] == true)
                    {
                        frm16.TopMost = true;//External
                    }
                    if (V.bShowEXT == true)
                    {
                        frm16.Show();
                    }
                    // frm6 is controlled by index 1 even though it comes last here; indexes follow
                    // the fixed form mapping, not the visiting position.
                    if (V.bTopPanel[1] == true)
                    {
                        frm6.TopMost = true;//Display
                    }
                    if (V.bShowDisplay == true)
                    {
                        // This is the final form of the iTopPanel 6 pass, so its TopMost and Show
                        // calls come after all eight others.
                        frm6.Show();
                    }
                }
                else if (V.iTopPanel == 7)
                {
                    // For iTopPanel 7 the rotation starts at frm8 and ends with frm7. For example,
                    // with bTopPanel[2] and bShowEList true, frm7 gets TopMost and Show after the
                    // other eight forms.
                    if (V.bTopPanel[3] == true)
                    {
                        frm8.TopMost = true;//Model-c
                    }
                    if (V.bShowCList == true)
                    {
                        frm8.Show();
                    }
                    if (V.bTopPanel[4] == true)
                    {
                        frm9.TopMost = true;//Model-t
                    }
                    if (V.bShowTool == true)
                    {
                        frm9.Show();
                    }
                    if (V.bTopPanel[5] == true)
                    {
                        frm10.TopMost = true;//Model-p
                    }
                    if (V.bShowPList == true)
                    {
                        frm10.Show();
                    }
                    if (V.bTopPanel[6] == true)
                    {
                        frm12.TopMost = true;//Analysis-Solve
                    }
                    if (V.bShowEigen == true)
                    {
                        frm12.Show();
                    }
                    if (V.bTopPanel[7] == true)
                    {
                        frm14.TopMost = true;//Analysis-Dynamics
                    }
                    if (V.bShowDyn == true)
                    {
                        frm14.Show();
                    }
                    if (V.bTopPanel[8] == true)
                    {
                        frm17.TopMost = true;//Batch
                    }
                    if (V.bShowBatch == true)
                    {
                        frm17.Show();
                    }
                    if (V.bTopPanel[9] == true)
                    {
                        frm16.TopMost = true;//External
                    }
                    if (V.bShowEXT == true)
                    {
                        frm16.Show();
                    }
                    if (V.bTopPanel[1] == true)
                    {
                        frm6.TopMost = true;//Display
                    }
                    if (V.bShowDisplay == true)
                    {
                        frm6.Show();
                    }
                    // frm7 is placed last because iTopPanel is 7.
                    if (V.bTopPanel[2] == true)
                    {
                        frm7.TopMost = true;//Model-e
                    }
                    if (V.bShowEList == true)
                    {
                        frm7.Show();
                    }
                }
                else if (V.iTopPanel == 8)
                {
                    // For iTopPanel 8 the rotation starts at frm9, wraps through frm6 and frm7,
                    // and ends with frm8.
                    if (V.bTopPanel[4] == true)
                    {
                        frm9.TopMost = true;//Model-t
                    }
                    if (V.bShowTool == true)
                    {
                        frm9.Show();
                    }
                    if (V.bTopPanel[5] == true)
                    {
                        frm10.TopMost = true;//Model-p
                    }
                    if (V.bShowPList == true)
                    {
                        frm10.Show();
                    }
                    if (V.bTopPanel[6] == true)
                    {
                        frm12.TopMost = true;//Analysis-Solve
                    }
                    if (V.bShowEigen == true)
                    {
                        frm12.Show();
                    }
                    if (V.bTopPanel[7] == true)
                    {
                        frm14.TopMost = true;//Analysis-Dynamics
                    }
                    if (V.bShowDyn == true)
                    {
                        frm14.Show();
                    }
                    if (V.bTopPanel[8] == true)
                    {
                        frm17.TopMost = true;//Batch
                    }
                    if (V.bShowBatch == true)
                    {
                        frm17.Show();
                    }
                    if (V.bTopPanel[9] == true)
                    {
                        frm16.TopMost = true;//External
                    }
                    if (V.bShowEXT == true)
                    {
                        frm16.Show();
                    }
                    if (V.bTopPanel[1] == true)
                    {
                        frm6.TopMost = true;//Display
                    }
                    if (V.bShowDisplay == true)
                    {
                        frm6.Show();
                    }
                    if (V.bTopPanel[2] == true)
                    {
                        frm7.TopMost = true;//Model-e
                    }
                    if (V.bShowEList == true)
                    {
                        frm7.Show();
                    }
                    // frm8 closes the iTopPanel 8 pass.
                    if (V.bTopPanel[3] == true)
                    {
                        frm8.TopMost = true;//Model-c
                    }
                    if (V.bShowCList == true)
                    {
                        frm8.Show();
                    }
                }
                else if (V.iTopPanel == 9)
                {
                    // For iTopPanel 9 the rotation starts at frm10 and ends with frm9. The same
                    // nine flag pairs are tested; only their order changes.
                    if (V.bTopPanel[5] == true)
                    {
                        frm10.TopMost = true;//Model-p
                    }
                    if (V.bShowPList == true)
                    {
                        frm10.Show();
                    }
                    if (V.bTopPanel[6] == true)
                    {
                        frm12.TopMost = true;//Analysis-Solve
                    }
                    if (V.bShowEigen == true)
                    {
                        frm12.Show();
                    }
                    if (V.bTopPanel[7] == true)
                    {
                        frm14.TopMost = true;//Analysis-Dynamics
                    }
                    if (V.bShowDyn == true)
                    {
                        frm14.Show();
                    }
                    if (V.bTopPanel[8] == true)
                    {
                        frm17.TopMost = true;//Batch
                    }
                    if (V.bShowBatch == true)
                    {
                        frm17.Show();
                    }
                    if (V.bTopPanel[9] == true)
                    {
                        frm16.TopMost = true;//External
                    }
                    if (V.bShowEXT == true)
                    {
                        frm16.Show();
                    }
                    if (V.bTopPanel[1] == true)
                    {
                        frm6.TopMost = true;//Display
                    }
                    if (V.bShowDisplay == true)
                    {
                        frm6.Show();
                    }
                    if (V.bTopPanel[2] == true)
                    {
                        frm7.TopMost = true;//Model-e
                    }
                    if (V.bShowEList == true)
                    {
                        frm7.Show();
                    }
                    if (V.bTopPanel[3] == true)
                    {
                        frm8.TopMost = true;//Model-c
                    }
                    if (V.bShowCList == true)
                    {
                        frm8.Show();
                    }
                    // frm9 is handled last for iTopPanel 9.
                    if (V.bTopPanel[4] == true)
                    {
                        frm9.TopMost = true;//Model-t
                    }
                    if (V.bShowTool == true)
                    {
                        frm9.Show();
                    }
                }
                else if (V.iTopPanel == 10)
                {
                    // For iTopPanel 10 the rotation starts at frm12, because there is no frm11
                    // entry among the auxiliary forms, and ends with frm10.
                    if (V.bTopPanel[6] == true)
                    {
                        frm12.TopMost = true;//Analysis-Solve
                    }
                    if (V.bShowEigen == true)
                    {
                        frm12.Show();
                    }
                    if (V.bTopPanel[7] == true)
                    {
                        frm14.TopMost = true;//Analysis-Dynamics
                    }
                    if (V.bShowDyn == true)
                    {
                        frm14.Show();
                    }
                    if (V.bTopPanel[8] == true)
                    {
                        frm17.TopMost = true;//Batch
                    }
                    if (V.bShowBatch == true)
                    {
                        frm17.Show();
                    }
                    if (V.bTopPanel[9] == true)
                    {
                        frm16.TopMost = true;//External
                    }
                    if (V.bShowEXT == true)
                    {
                        frm16.Show();
                    }
                    if (V.bTopPanel[1] == true)
                    {
                        frm6.TopMost = true;//Display
                    }
                    if (V.bShowDisplay == true)
                    {
                        frm6.Show();
                    }
                    if (V.bTopPanel[2] == true)
                    {
                        frm7.TopMost = true;//Model-e
                    }
                    if (V.bShowEList == true)
                    {
                        frm7.Show();
                    }
                    if (V.bTopPanel[3] == true)
                    {
                        frm8.TopMost = true;//Model-c
                    }
                    if (V.bShowCList == true)
                    {
                        frm8.Show();
                    }
                    if (V.bTopPanel[4] == true)
                    {
                        frm9.TopMost = true;//Model-t
                    }
                    if (V.bShowTool == true)
                    {
                        frm9.Show();
                    }
                    // frm10 closes the iTopPanel 10 pass.
                    if (V.bTopPanel[5] == true)
                    {
                        frm10.TopMost = true;//Model-p
                    }
                    if (V.bShowPList == true)
                    {
                        frm10.Show();
                    }
                }
                else if (V.iTopPanel == 12)
                {
                    // For iTopPanel 12 the rotation starts at frm14 and ends with frm12. No branch
                    // exists for 11, 13 or 15, so those values fall through every else-if and
                    // leave the auxiliary forms unchanged.
                    if (V.bTopPanel[7] == true)
                    {
                        frm14.TopMost = true;//Analysis-Dynamics
                    }
                    if (V.bShowDyn == true)
                    {
                        frm14.Show();
                    }
                    if (V.bTopPanel[8] == true)
                    {
                        frm17.TopMost = true;//Batch
                    }
                    if (V.bShowBatch == true)
                    {
                        frm17.Show();
                    }
                    if (V.bTopPanel[9] == true)
                    {
                        frm16.TopMost = true;//External
                    }
                    if (V.bShowEXT == true)
                    {
                        frm16.Show();
                    }
                    if (V.bTopPanel[1] == true)
                    {
                        frm6.TopMost = true;//Display
                    }
                    if (V.bShowDisplay == true)
                    {
                        frm6.Show();
                    }
                    if (V.bTopPanel[2] == true)
                    {
                        frm7.TopMost = true;//Model-e
                    }
                    if (V.bShowEList == true)
                    {
                        frm7.Show();
                    }
                    if (V.bTopPanel[3] == true)
                    {
                        frm8.TopMost = true;//Model-c
                    }
                    if (V.bShowCList == true)
                    {
                        frm8.Show();
                    }
                    if (V.bTopPanel[4] == true)
                    {
                        frm9.TopMost = true;//Model-t
                    }
                    if (V.bShowTool == true)
                    {
                        frm9.Show();
                    }
                    if (V.bTopPanel[5] == true)
                    {
                        frm10.TopMost = true;//Model-p
                    }
                    if (V.bShowPList == true)
                    {
                        frm10.Show();
                    }
                    // frm12 is handled last for iTopPanel 12.
                    if (V.bTopPanel[6] == true)
                    {
                        frm12.TopMost = true;//Analysis-Solve
                    }
                    if (V.bShowEigen == true)
                    {
                        frm12.Show();
                    }
                }
                else if (V.iTopPanel == 14)
                {
                    // For iTopPanel 14 the rotation starts at frm17 and ends with frm14. frm17
                    // follows frm14 and precedes frm16 in the cycle, matching the index order 7,
                    // 8, 9.
                    if (V.bTopPanel[8] == true)
                    {
                        frm17.TopMost = true;//Batch
                    }
                    if (V.bShowBatch == true)
                    {
                        frm17.Show();
                    }
                    if (V.bTopPanel[9] == true)
                    {
                        frm16.TopMost = true;//External
                    }
                    if (V.bShowEXT == true)
                    {
                        frm16.Show();
                    }
                    if (V.bTopPanel[1] == true)
                    {
                        frm6.TopMost = true;//Display
                    }
                    if (V.bShowDisplay == true)
                    {
                        frm6.Show();
                    }
                    if (V.bTopPanel[2] == true)
                    {
                        frm7.TopMost = true;//Model-e
                    }
                    if (V.bShowEList == true)
                    {
                        frm7.Show();
                    }
                    if (V.bTopPanel[3] == true)
                    {
                        frm8.TopMost = true;//Model-c
                    }
                    if (V.bShowCList == true)
                    {
                        frm8.Show();
                    }
                    if (V.bTopPanel[4] == true)
                    {
                        frm9.TopMost = true;//Model-t
                    }
                    if (V.bShowTool == true)
                    {
                        frm9.Show();
                    }
                    if (V.bTopPanel[5] == true)
                    {
                        frm10.TopMost = true;//Model-p
                    }
                    if (V.bShowPList == true)
                    {
                        frm10.Show();
                    }
                    if (V.bTopPanel[6] == true)
                    {
                        frm12.TopMost = true;//Analysis-Solve
                    }
                    if (V.bShowEigen == true)
                    {
                        frm12.Show();
                    }
                    // frm14 closes the iTopPanel 14 pass.
                    if (V.bTopPanel[7] == true)
                    {
                        frm14.TopMost = true;//Analysis-Dynamics
                    }
                    if (V.bShowDyn == true)
                    {
                        frm14.Show();
                    }
                }
                else if (V.iTopPanel == 17)
                {
                    // For iTopPanel 17 the rotation starts at frm16 and ends with frm17. This
                    // branch is tested before the one for 16, but the values are distinct, so the
                    // order of the else-ifs has no effect.
                    if (V.bTopPanel[9] == true)
                    {
                        frm16.TopMost = true;//External
                    }
                    if (V.bShowEXT == true)
                    {
                        frm16.Show();
                    }
                    if (V.bTopPanel[1] == true)
                    {
                        frm6.TopMost = true;//Display
                    }
                    if (V.bShowDisplay == true)
                    {
                        frm6.Show();
                    }
                    if (V.bTopPanel[2] == true)
                    {
                        frm7.TopMost = true;//Model-e
                    }
                    if (V.bShowEList == true)
                    {
                        frm7.Show();
                    }
                    if (V.bTopPanel[3] == true)
                    {
                        frm8.TopMost = true;//Model-c
                    }
                    if (V.bShowCList == true)
                    {
                        frm8.Show();
                    }
                    if (V.bTopPanel[4] == true)
                    {
                        frm9.TopMost = true;//Model-t
                    }
                    if (V.bShowTool == true)
                    {
                        frm9.Show();
                    }
                    if (V.bTopPanel[5] == true)
                    {
                        frm10.TopMost = true;//Model-p
                    }
                    if (V.bShowPList == true)
                    {
                        frm10.Show();
                    }
                    if (V.bTopPanel[6] == true)
                    {
                        frm12.TopMost = true;//Analysis-Solve
                    }
                    if (V.bShowEigen == true)
                    {
                        frm12.Show();
                    }
                    if (V.bTopPanel[7] == true)
                    {
                        frm14.TopMost = true;//Analysis-Dynamics
                    }
                    if (V.bShowDyn == true)
                    {
                        frm14.Show();
                    }
                    // frm17 is handled last for iTopPanel 17.
                    if (V.bTopPanel[8] == true)
                    {
                        frm17.TopMost = true;//Batch
                    }
                    if (V.bShowBatch == true)
                    {
                        frm17.Show();
                    }
                }
                else if (V.iTopPanel == 16)
                {
                    // For iTopPanel 16 the walk follows the plain index order 1 to 9, starting at
                    // frm6 and ending with frm16. It is the only branch where no wrap occurs.
                    if (V.bTopPanel[1] == true)
                    {
                        frm6.TopMost = true;//Display
                    }
                    if (V.bShowDisplay == true)
                    {
                        frm6.Show();
                    }
                    if (V.bTopPanel[2] == true)
                    {
                        frm7.TopMost = true;//Model-e
                    }
                    if (V.bShowEList == true)
                    {
                        frm7.Show();
                    }
                    if (V.bTopPanel[3] == true)
                    {
                        frm8.TopMost = true;//Model-c
                    }
                    if (V.bShowCList == true)
                    {
                        frm8.Show();
                    }
                    if (V.bTopPanel[4] == true)
                    {
                        frm9.TopMost = true;//Model-t
                    }
                    if (V.bShowTool == true)
                    {
                        frm9.Show();
                    }
                    if (V.bTopPanel[5] == true)
                    {
                        frm10.TopMost = true;//Model-p
                    }
                    if (V.bShowPList == true)
                    {
                        frm10.Show();
                    }
                    if (V.bTopPanel[6] == true)
                    {
                        frm12.TopMost = true;//Analysis-Solve
                    }
                    if (V.bShowEigen == true)
                    {
                        frm12.Show();
                    }
                    if (V.bTopPanel[7] == true)
                    {
                        frm14.TopMost = true;//Analysis-Dynamics
                    }
                    if (V.bShowDyn == true)
                    {
                        frm14.Show();
                    }
                    if (V.bTopPanel[8] == true)
                    {
                        frm17.TopMost = true;//Batch
                    }
                    if (V.bShowBatch == true)
                    {
                        frm17.Show();
                    }
                    // frm16 closes the iTopPanel 16 pass.
                    if (V.bTopPanel[9] == true)
                    {
                        frm16.TopMost = true;//External
                    }
                    if (V.bShowEXT == true)
                    {
                        frm16.Show();
                    }
                }

                // Focus is requested only after the auxiliary pass, so it is the last step of an
                // Open true call. Its bool result is ignored, and panels 2 and 3 get no focus
                // call.
                if (Panel == 1)//Main panel
                {
                    frm1.Focus();
                }
            }
            else
            {
                // Open false restores TopMost on the chosen panel only. Auxiliary forms keep their
                // current TopMost and visibility, and a Panel value outside 1 to 3 makes the call
                // do nothing.
                if (Panel == 1)//Main panel
                {
                    // Once frm1 is topmost again it sits in the same topmost band as any auxiliary
                    // forms set earlier.
                    frm1.TopMost = true;
                }
                if (Panel == 2)//Caution panel
                {
                    caution.TopMost = true;
                }
                if (Panel == 3)//View Zoom in/out
                {
                    frm11.TopMost = true;
                }
            }
        }
        //App=0,1...,10 or Other
        public void WaitCursor(bool on, int flag = 0)
        {
            // on chooses between setting the wait cursor and the restore pass. flag chooses which
            // single view button keeps an arrow while the rest wait. In the wait pass, flag 0 and
            // any value outside 1 to 10 give the same result: all twelve controls get the wait
            // cursor.
            bool Wait = on; int App = flag;
            if(Wait==true)
            {
                // The twelve controls are frm1, frm1.pictureBox1, three buttons on frm2 and seven
                // on frm3. Every wait branch assigns all twelve, so no control keeps a cursor from
                // an earlier call.
                if (App == 0)//Pic zoom in,out
                {
                    // The form-level cursor is set along with the picture box's, because a child
                    // control's own Cursor value takes effect when the pointer is over that
                    // control.
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX

                }
                else if (App == 1)//frm2 button on Pic, view
                {
                    // Flags 1 to 10 each leave exactly one button on Cursors.Arrow: 1 button57, 2
                    // button2, 3 button4, 4 button6, 5 button14, 6 button16, 7 button20, 8
                    // button105, 9 button108, 10 button29. frm1 and pictureBox1 get the wait
                    // cursor for every flag.
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    // Here button57 on frm2 is the one left with an arrow.
                    frm2.button57.Cursor = Cursors.Arrow;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
                else if (App == 2)//frm2 button on Pic, N view
                {
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    // For flag 2 the exception is frm3.button2; frm2's three buttons all wait.
                    frm3.button2.Cursor = Cursors.Arrow;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
                else if (App == 3)//frm2 button on Pic, E view
                {
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    // For flag 3 only frm3.button4 keeps the arrow.
                    frm3.button4.Cursor = Cursors.Arrow;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
                else if (App == 4)//frm2 button on Pic, C view
                {
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    // For flag 4 only frm3.button6 keeps the arrow.
                    frm3.button6.Cursor = Cursors.Arrow;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
                else if (App == 5)//frm2 button on Pic, T view
                {
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    // For flag 5 only frm3.button14 keeps the arrow.
                    frm3.button14.Cursor = Cursors.Arrow;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
                else if (App == 6)//frm2 button on Pic, P view
                {
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    // For flag 6 only frm3.button16 keeps the arrow.
                    frm3.button16.Cursor = Cursors.Arrow;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
                else if (App == 7)//frm2 button on Pic, NEtop
                {
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    // For flag 7 only frm3.button20 keeps the arrow.
                    frm3.button20.Cursor = Cursors.Arrow;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
                else if (App == 8)//frm2 button on Pic, Top View
                {
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    // For flag 8 the exception is on frm2, button105, while all seven frm3 buttons
                    // wait.
                    frm2.button105.Cursor = Cursors.Arrow;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
                else if (App == 9)//frm2 button on Pic, Parallel view
                {
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    // For flag 9 frm2.button108 keeps the arrow.
                    frm2.button108.Cursor = Cursors.Arrow;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
                else if (App == 10)//frm2 button on Pic, RX View
                {
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    // For flag 10 the last frm3 button, button29, keeps the arrow.
                    frm3.button29.Cursor = Cursors.Arrow;//RX

                }
                else
                {
                    // Reached for any flag other than 0 to 10, including negative numbers. It
                    // gives the same all-wait result as flag 0.
                    frm1.Cursor = Cursors.WaitCursor;
                    frm1.pictureBox1.Cursor = Cursors.WaitCursor;
                    frm2.button57.Cursor = Cursors.WaitCursor;//panel zoom in/out
                    frm2.button105.Cursor = Cursors.WaitCursor;//top view
                    frm2.button108.Cursor = Cursors.WaitCursor;//parallel
                    frm3.button2.Cursor = Cursors.WaitCursor;//n
                    frm3.button4.Cursor = Cursors.WaitCursor;//e
                    frm3.button6.Cursor = Cursors.WaitCursor;//c
                    frm3.button14.Cursor = Cursors.WaitCursor;//t
                    frm3.button16.Cursor = Cursors.WaitCursor;//p
                    frm3.button20.Cursor = Cursors.WaitCursor;//NEtop,BSL
                    frm3.button29.Cursor = Cursors.WaitCursor;//RX
                }
            }
            else//Wait==false
            {
                // The restore pass is the same for every flag. All twelve controls go back to
                // Cursors.Default whatever button kept an arrow, so the flag passed with on false
                // has no effect.
                frm1.Cursor = Cursors.Default;
                frm1.pictureBox1.Cursor = Cursors.Default;
                // When V.iMFlag is 100, pictureBox1 takes pictureBox3's cursor instead. This runs
                // after the Default assignment, so it wins; any other iMFlag value leaves the
                // picture box on Default.
                if (V.iMFlag == 100)
                {
                    // The cursor is read from pictureBox3 at this moment. A later change to
                    // pictureBox3's cursor does not reach pictureBox1 until WaitCursor(false) runs
                    // again.
                    frm1.pictureBox1.Cursor = frm1.pictureBox3.Cursor;
                }
                // Each remaining line resets an independent control, so their order has no effect.
                frm2.button57.Cursor = Cursors.Default;//panel zoom in/out
                frm2.button105.Cursor = Cursors.Default;//top view
                frm2.button108.Cursor = Cursors.Default;//parallel
                frm3.button2.Cursor = Cursors.Default;//n
                frm3.button4.Cursor = Cursors.Default;//e
                frm3.button6.Cursor = Cursors.Default;//c
                frm3.button14.Cursor = Cursors.Default;//t
                frm3.button16.Cursor = Cursors.Default;//p
                frm3.button20.Cursor = Cursors.Default;//NEtop,BSL
                frm3.button29.Cursor = Cursors.Default;//RX
            }
        }
        /// <summary>
        /// Writes frm1.statusBarPanel4's text as one line to the file numbered V.iLogFile. V.iNLog
        /// counts every counted line, separators included. An empty status text writes nothing and
        /// leaves the counter unchanged.
        /// </summary>
        public void WriteLog()
        {
            string wdt;
            // Only text equal to the empty string is skipped; text made only of spaces passes this
            // test and is logged.
            if (frm1.statusBarPanel4.Text != "")
            {
                // Any exception from the counter update or the file calls, including a file number
                // that is not open, is discarded and the method returns normally. If PrintLine
                // throws, the separator check is skipped for that call.
                try
                {
                    // The counter is raised before PrintLine, so a failed write still advances it
                    // by one even though no line was added.
                    V.iNLog++;
                    FileSystem.PrintLine(V.iLogFile, frm1.statusBarPanel4.Text);
                    // Trace from iNLog 0: twenty messages raise it to 20, which triggers the
                    // separator and leaves 21. The next messages raise it from 22 to 40, so after
                    // the first block each separator follows 19 messages.
                    if ((V.iNLog % 20) == 0)
                    {
                        // DateTime.Now.ToString() formats local time with the current culture's
                        // settings, so the separator text depends on the machine's regional
                        // settings.
                        wdt = DateTime.Now.ToString();
                        FileSystem.PrintLine(V.iLogFile, "---------- " + wdt + " ----------");
                        // Counting the separator keeps iNLog counting separator lines as well as
                        // messages. That is why later separators come every twentieth counted line
                        // rather than after every twentieth message.
                        V.iNLog++;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
