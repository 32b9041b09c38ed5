/*
 * Handles the main form's menu commands for exporting, importing, clipboard copy, image saving,
 * the background image, printing and reopening files. They read and write the shared static state
 * in V and hand file parsing, drawing and logging to model and mdraw. Most file commands follow
 * one pattern. They refuse to run while V.bWorkFlag is set, then set up the shared save or open
 * dialog, raise V.bFileInput and call model.ShowPanel(false, 1). The work runs inside try/catch
 * and reports to statusBarPanel4 and model.WriteLog, after which the flag and panel are restored
 * and a garbage collection runs if V.bCollect is set. Text exports use Visual Basic FileSystem
 * file numbers and 1-based V arrays. Printing goes through printDocument1, whose PrintPage handler
 * swaps V colours to a white scheme, draws the page and then restores the screen settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Microsoft.VisualBasic;


namespace PolarFEM
{
    public partial class Form1 : System.Windows.Forms.Form    {
       // *******************************************************************
       //  ユーザインターフェースメインフォームソース Form1.cs
       // *******************************************************************

    //  ***********************************************************
    //    芋づる メニュー ( File export 計算結果出力)  2002.4.27.
    //  ***********************************************************
        private void menuItem49_Click(object sender, System.EventArgs e)
        {
            // While V.bWorkFlag is set the export is refused. DoEvents lets the status bar repaint
            // the message before the handler returns, and nothing else has been changed yet, so no
            // cleanup is needed.
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためエクスポートできません．"
                + "作業終了後,再度エクスポートしてください．";
                model.WriteLog();
                System.Windows.Forms.Application.DoEvents();
                return;
            }
          
            // Holds the result of model.bMARCt19File. As the branches below show, false means the
            // write succeeded and true means it failed.
            bool bftrns = false;
            bool bConsistent = false;
            // Results count as matching when either stored calculation element count equals the
            // current element count. For example, iNE = 120 with iCalcNE1 = 120 passes even if
            // iCalcNE2 differs.
            if (V.iCalcNE1 == V.iNE || V.iCalcNE2 == V.iNE) bConsistent = true;//モデルと計算結果の一致
            // An empty mesh or a cleared V.bAFlag overrides any match, so with zero elements the
            // caution dialog always appears.
            if (V.iNE == 0 || !V.bAFlag) bConsistent = false;

            // On a mismatch the shared caution dialog asks whether to save anyway and reports the
            // answer through V.bYes. A No returns before the save dialog or any flag is touched.
            if (!bConsistent)
            {
                caution.Text = "MARC計算結果ファイル(.t19/2000)のエクスポート";
                caution.label1.Text = "モデルと計算結果が一致しません.計算結果の保存を続けますか？";
                caution.label2.Text = "(再計算したあとに、再度保存することを推奨します)";
                caution.ShowDialog();
                if (!V.bYes) return;
            }
            
            
            // saveFileDialog1 is shared by every export and image save in this form, so title,
            // filter, index, extension and name are all reset rather than inherited from the
            // previous command.
            this.saveFileDialog1.Title = "MARC計算結果ファイル(.t19/2000)のエクスポート";
            this.saveFileDialog1.Filter ="MARC計算結果ﾌｧｲﾙ(*.t19)|*.t19|すべてのﾌｧｲﾙ(*.*)|*.*";
            this.saveFileDialog1.FilterIndex = 1 ;
            this.saveFileDialog1.DefaultExt = "t19";
            this.saveFileDialog1.FileName = "";
            // V.bFileInput stays raised until the reset at the end of the handler. Every path from
            // here reaches that reset, because failures inside are caught.
            V.bFileInput = true;
            model.ShowPanel(false, 1);				//進行状況と経過時間を表示
            // The default name is the base name of V.strOWFile if it is longer than four
            // characters, else of V.strLFile, else empty. For example, beam.dat gives beam, and
            // the dialog then appends .t19 from DefaultExt.
            if(V.strOWFile != "" & V.strOWFile.Length > 4)
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strOWFile);
            else if(V.strLFile != "" & V.strLFile.Length > 4)
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strLFile);
      
            // Cancel skips the write but still falls through to the flag and panel reset below.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
	        {
                // FreeFile returns an unused Visual Basic file number. It is closed after the try
                // block, so the file is released whether the write succeeds or throws.
                int fo = FileSystem.FreeFile();
                try
                {
                    // An OK result with an empty name writes nothing and leaves the status bar
                    // unchanged.
                    if (saveFileDialog1.FileName != "")
                    {
                        // OpenMode.Output creates the file, or truncates an existing one, before
                        // the model writes through the file number.
                        FileSystem.FileOpen(fo, saveFileDialog1.FileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                        // The model writes the whole result file through fo; its return value is a
                        // failure flag, not a success flag.
                        bftrns = model.bMARCt19File(fo);			//bFEMData (1:T19出力)
                         
                        // false from bMARCt19File is the success branch.
                        if (!bftrns)
                        {
                            statusBarPanel4.Text
                            = "MARCファイル" + saveFileDialog1.FileName + "に計算結果をエクスポートしました．";
                            model.WriteLog();
                        }
                        else
                        {
                            statusBarPanel4.Text
                            = "MARCファイルへの計算結果エクスポートに失敗しました．";
                            model.WriteLog();
                        }
                    }
                }
                catch
                {
                    // Any exception from opening or writing shows the same text as a reported
                    // failure, so the status bar cannot tell the two cases apart.
                    statusBarPanel4.Text
                    = "MARCファイルへの計算結果エクスポートに失敗しました．";
                    model.WriteLog();
                }
                FileSystem.FileClose(fo);
            }
            // Runs after cancel, success or failure alike.
            V.bFileInput = false;
            model.ShowPanel(true, 1);
            // A full garbage collection is forced only when V.bCollect is set.
            if (V.bCollect) System.GC.Collect();
        }
        //***************************************************************
        //	芋づる メニュー  メッシュデータ出力(座標)  2002.3.14.
        //***************************************************************
        private void menuItem78_Click(object sender, System.EventArgs e)
        {
            // Same busy guard as the result export; the dialog is never shown while V.bWorkFlag is
            // set.
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためメッシュデータを出力できません．"
                    + "作業終了後,再度出力してください．";
                model.WriteLog();
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            // Each output line is a node number followed by its x and y. The default name coord1
            // gets .txt from DefaultExt when the user types no extension.
            this.saveFileDialog1.Title = "メッシュデータ出力(座標) <NO,x,y/...> CSV形式";
            this.saveFileDialog1.Filter = "ﾃｷｽﾄﾌｧｲﾙ(*.txt)|*.txt|すべてのﾌｧｲﾙ(*.*)|*.*";
            this.saveFileDialog1.FilterIndex = 1;
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.FileName = "coord1";
            V.bFileInput = true;
            model.ShowPanel(false, 1);				//進行状況と経過時間を表示

            // Cancel leaves the file untouched and skips to the reset.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                int i;
                int fo = FileSystem.FreeFile();
                try
                {
                    if (saveFileDialog1.FileName != "")
                    {

                        FileSystem.FileOpen(fo, saveFileDialog1.FileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                        // Node arrays are 1-based: index 0 is skipped and V.iNP is the last node.
                        // With V.iNP = 0 the file is created empty and still reported as written.
                        for (i = 1; i <= V.iNP; i++)
                        {
                            // FileSystem.WriteLine separates the fields with commas and ends the
                            // line. For example, node 3 at (0.5, 2) yields one line holding 3, 0.5
                            // and 2.
                            FileSystem.WriteLine(fo, new Object[] { i, V.dXX[i], V.dYY[i] });

                        }
                        statusBarPanel4.Text = "メッシュデータ(座標)をファイル" + saveFileDialog1.FileName + "に出力しました．";
                        model.WriteLog();
                    }
                }
                catch
                {
                    statusBarPanel4.Text = "メッシュデータの出力(座標)に失敗しました．";
                    model.WriteLog();
                }
                // Closed outside the try so the file number is released even after a failed write.
                FileSystem.FileClose(fo);
            }

            V.bFileInput = false;
            model.ShowPanel(true, 1);
            if (V.bCollect) System.GC.Collect();
        }
        //****************************************************************
        //	芋づる メニュー  メッシュデータ出力(コネクティビティ)  2002.3.14.
        //****************************************************************
        private void menuItem79_Click(object sender, System.EventArgs e)
        {
            // Same busy guard as the other exports.
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためメッシュデータを出力できません．"
                    + "作業終了後,再度出力してください．";
                model.WriteLog();
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            // Each line is an element number followed by its node numbers: four per element, or
            // eight when V.bOrder2nd is set. The default name is conn1.
            this.saveFileDialog1.Title = "メッシュデータ出力(コネクティビティ) <NO,N1,N2,N3,N4.../...> CSV形式";
            this.saveFileDialog1.Filter = "ﾃｷｽﾄﾌｧｲﾙ(*.txt)|*.txt|すべてのﾌｧｲﾙ(*.*)|*.*";
            this.saveFileDialog1.FilterIndex = 1;
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.FileName = "conn1";
            V.bFileInput = true;
            model.ShowPanel(false, 1);				//進行状況と経過時間を表示

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                int i;
                int fo = FileSystem.FreeFile();
                try
                {
                    if (saveFileDialog1.FileName != "")
                    {

                        FileSystem.FileOpen(fo, saveFileDialog1.FileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);

                        // Elements run from 1 to V.iNE. V.iINode is indexed [local node, element],
                        // and local node numbers start at 1.
                        for (i = 1; i <= V.iNE; i++)
                        {
                            // The order flag is global, so every line in one file has the same
                            // width: 5 fields for first order and 9 for second order. For example,
                            // first-order element 7 with nodes 10, 11, 21, 20 yields a line
                            // holding 7, 10, 11, 21 and 20.
                            if (!V.bOrder2nd)
                                FileSystem.WriteLine(fo,
                                    new Object[]{i,
                                V.iINode[1, i],V.iINode[2, i],V.iINode[3, i],V.iINode[4, i]});

                            else
                                FileSystem.WriteLine(fo,
                                    new Object[]{i,
                                V.iINode[1, i],V.iINode[2, i],V.iINode[3, i],V.iINode[4,i],
                                V.iINode[5, i],V.iINode[6, i],V.iINode[7, i],V.iINode[8,i]});

                        }
                        statusBarPanel4.Text = "メッシュデータ(コネクティビティ)をファイル" + saveFileDialog1.FileName + "に出力しました．";
                        model.WriteLog();
                    }
                }
                catch
                {
                    statusBarPanel4.Text = "メッシュデータの出力(コネクティビティ)に失敗しました．";
                    model.WriteLog();
                }
                // Closed outside the try so a failed write still releases the file number.
                FileSystem.FileClose(fo);
            }

            V.bFileInput = false;
            model.ShowPanel(true, 1);
            if (V.bCollect) System.GC.Collect();
        }
        //****************************************************************
        //	芋づる メニュー  メッシュデータ出力(座標,コネクティビティ)  2002.3.14.
        //***************************************************************
        private void menuItem80_Click(object sender, System.EventArgs e)
        {
            // Same busy guard as the other exports.
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためメッシュデータを出力できません．"
                    + "作業終了後,再度出力してください．";
                model.WriteLog();
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            // Coordinates and connectivity go into one file with no header or separator line. A
            // reader must know V.iNP to tell where node lines end and element lines begin, because
            // both kinds start with a running number from 1.
            this.saveFileDialog1.Title = "メッシュデータ出力(座標,コネクティビティ) <NO,x,y/.../NO,N1,N2,N3,N4.../...> CSV形式";
            this.saveFileDialog1.Filter = "ﾃｷｽﾄﾌｧｲﾙ(*.txt)|*.txt|すべてのﾌｧｲﾙ(*.*)|*.*";
            this.saveFileDialog1.FilterIndex = 1;
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.FileName = "mesh1";
            V.bFileInput = true;
            model.ShowPanel(false, 1);				//進行状況と経過時間を表示

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                int i;
                int fo = FileSystem.FreeFile();
                try
                {
                    if (saveFileDialog1.FileName != "")
                    {

                        FileSystem.FileOpen(fo, saveFileDialog1.FileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                        // First block: V.iNP node lines, in the same form as the coordinate-only
                        // export.
                        for (i = 1; i <= V.iNP; i++)
                        {
                            FileSystem.WriteLine(fo, new Object[] { i, V.dXX[i], V.dYY[i] });
                        }

                        // Second block: V.iNE element lines of 5 or 9 fields, in the same form as
                        // the connectivity-only export.
                        for (i = 1; i <= V.iNE; i++)
                        {
                            if (!V.bOrder2nd)
                                FileSystem.WriteLine(fo,
                                    new Object[]{i,
                                V.iINode[1, i],V.iINode[2, i],V.iINode[3, i],V.iINode[4, i]});

                            else
                                FileSystem.WriteLine(fo,
                                    new Object[]{i,
                                V.iINode[1, i],V.iINode[2, i],V.iINode[3, i],V.iINode[4,i],
                                V.iINode[5, i],V.iINode[6, i],V.iINode[7, i],V.iINode[8,i]});

                        }


                        // One message covers both blocks; a failure in either block reaches the
                        // single catch below.
                        statusBarPanel4.Text = "メッシュデータ(座標,コネクティビティ)をファイル" + saveFileDialog1.FileName + "に出力しました．";
                        model.WriteLog();
                    }
                }
                catch
                {
                    statusBarPanel4.Text = "メッシュデータの出力(座標,ｺﾈｸﾃｨﾋﾞﾃｨ)に失敗しました．";
                    model.WriteLog();
                }
                // Same close as the other exports, written with the full namespace.
                Microsoft.VisualBasic.FileSystem.FileClose(fo);
            }

            V.bFileInput = false;
            model.ShowPanel(true, 1);
            if (V.bCollect) System.GC.Collect();
        }
        //***************************************************************
        //	芋づる メニュー  DXF拡張子のカーブ読込　2002.4.28.
        //***************************************************************
        private void menuItem87_Click(object sender, System.EventArgs e)
        {
            // While V.bWorkFlag is set the import is refused before any dialog or counter is
            // touched.
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためインポートできません．"
                    + "作業終了後,再度インポートしてください．";
                model.WriteLog();
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            // Same convention as the export: false from the importer means success.
            bool bimport = false;
            // The line and arc totals are captured before the import so the status message can
            // report how many were added. For example, V.iTLN going from 10 to 14 reports 4 lines.
            int v3 = V.iTLN;
            int v4 = V.iTCN;
            // The file number is taken before the dialog. It is closed on the open-failure path
            // and after a completed import.
            int fox = FileSystem.FreeFile();
            string ffile = "";
            string extn = "";
            // Forced to 0, the value the reopen commands below restore after calling
            // model.OpenUsedFile.
            V.iUsedFileOpen = 0;

            this.openFileDialog1.Title = "DXFファイルからカーブのインポート" + "  <点,直線,円弧,円,ポリライン>";
            this.openFileDialog1.Filter = "DXFﾌｧｲﾙ(*.dxf)|*.dxf|すべてのﾌｧｲﾙ(*.*)|*.*";
            this.openFileDialog1.FilterIndex = 1;
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.DefaultExt = "dxf";
            V.bFileInput = true;
            model.ShowPanel(false, 1);				//進行状況と経過時間を表示
            // Cancel or an empty name skips straight to the reset at the end.
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName != "")
            {
                try
                {
                    int namelength = openFileDialog1.FileName.Length;
                    ffile = openFileDialog1.FileName;
                    // The extension is lower-cased before comparing, so .DXF and .Dxf are accepted
                    // as well.
                    extn = Path.GetExtension(ffile).ToLower();
                    if (extn == ".dxf")
                    {
                        // Open failures get their own message. This path resets V.bFileInput and
                        // the panel itself and returns early, skipping the final garbage
                        // collection.
                        try
                        {
                            FileSystem.FileOpen(fox, openFileDialog1.FileName, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);

                        }
                        catch
                        {
                            statusBarPanel4.Text
                            = "DXFファイルからカーブのインポートに失敗しました．"
                                + "ファイルが存在しない、または使用されている可能性があります．";
                            model.WriteLog();
                            FileSystem.FileClose(fox);
                            V.bFileInput = false;
                            model.ShowPanel(true, 1);
                            return;
                        }

                        // Reads curves from the open file number. Success shows up as larger
                        // V.iTLN and V.iTCN, which the message below reports.
                        bimport = model.bDxfImport(fox);			//DXF読み込み
                        if (!bimport)
                        {
                            // Discards one cached bitmap depending on V.iPFlag: plotbmp when it is
                            // not 2, modelbmp when it is 2. The view is then redrawn.
                            if (V.iPFlag != 2)
                            {
                                plotbmp = null;
                            }
                            else
                            {
                                modelbmp = null;
                            }
                            // V.bViewRedraw is raised only around this RefreshDraw call and
                            // lowered right after it.
                            V.bViewRedraw = true;
                            mdraw.RefreshDraw();
                            V.bViewRedraw = false;
                            // The counts are differences from the snapshot taken at entry, so
                            // curves that existed before the import are not included.
                            statusBarPanel4.Text
                                = "ファイル" + openFileDialog1.FileName
                                + "からカーブ(直線" + (V.iTLN - v3).ToString()
                                + ",円弧" + (V.iTCN - v4).ToString()
                                + ")をインポートしました．";

                            model.WriteLog();
                        }
                        else
                        {
                            statusBarPanel4.Text
                            = "DXFファイルからカーブのインポートに失敗しました．";
                            model.WriteLog();
                        }
                        // Reached only after the importer returns. An exception thrown inside the
                        // importer jumps past this close to the outer catch.
                        FileSystem.FileClose(fox);
                    }
                    else
                    {
                        // Wrong extension: the file was never opened, so there is nothing to
                        // close.
                        statusBarPanel4.Text
                        = "DXFファイルからカーブのインポートに失敗しました．"
                        + "ファイルの拡張子(.dxf)が正しくありません．";
                        model.WriteLog();
                    }
                }

                catch
                {
                    // Catches anything outside the open step, such as an exception from the
                    // importer or the redraw.
                    statusBarPanel4.Text
                    = "DXFファイルからカーブのインポートに失敗しました．";
                    model.WriteLog();
                }
            }
            // Shared reset for cancel, success and every caught failure; only the early-return
            // path above does its own reset.
            V.bFileInput = false;
            model.ShowPanel(true, 1);				//進行状況と経過時間を表示
            if (V.bCollect) System.GC.Collect();
        }
        //***************************************************************
        //	芋づる メニュー  IGES拡張子のカーブ読込　2002.4.28.
        //***************************************************************
        private void menuItem92_Click(object sender, System.EventArgs e)
        {
            // The IGES import mirrors the DXF import step for step; only the dialog text, the
            // accepted extensions and the importer call differ.
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためインポートできません．"
                    + "作業終了後,再度インポートしてください．";
                model.WriteLog();
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            // false from the importer again means success.
            bool bimport = false;
            // Snapshot of the line and arc totals, used for the added counts in the success
            // message.
            int v3 = V.iTLN;
            int v4 = V.iTCN;
            int fox = FileSystem.FreeFile();
            string ffile = "";
            string extn = "";
            // Forced to 0, matching the DXF import.
            V.iUsedFileOpen = 0;

            this.openFileDialog1.Title = "IGESファイルからカーブのインポート" + "  <点,直線,円弧>";
            // The first filter lists both .igs and .iges, separated by a semicolon, in one entry.
            this.openFileDialog1.Filter = "IGESﾌｧｲﾙ(*.igs,*.iges)|*.igs;*.iges|すべてのﾌｧｲﾙ(*.*)|*.*";
            this.openFileDialog1.FilterIndex = 1;
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.DefaultExt = "igs";
            V.bFileInput = true;
            model.ShowPanel(false, 1);				//進行状況と経過時間を表示
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName != "")
            {
                try
                {
                    int namelength = openFileDialog1.FileName.Length;
                    ffile = openFileDialog1.FileName;
                    extn = Path.GetExtension(ffile).ToLower();
                    // Both .igs and .iges are accepted, case-insensitively. The | operator on two
                    // bools evaluates both sides and gives the same result as ||.
                    if (extn == ".igs" | extn == ".iges")
                    {
                        try
                        {
                            // Open failures are handled separately, as in the DXF import.
                            FileSystem.FileOpen(fox, openFileDialog1.FileName, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);

                        }
                        catch
                        {
                            statusBarPanel4.Text
                            = "IGESファイルからカーブのインポートに失敗しました．"
                                + "ファイルが存在しない、または使用されている可能性があります．";
                            model.WriteLog();
                            // This early return does its own reset of V.bFileInput and the panel
                            // and skips the final garbage collection.
                            FileSystem.FileClose(fox);
                            V.bFileInput = false;
                            model.ShowPanel(true, 1);
                            return;
                        }

                        // Uses the same false-means-success convention and updates the same V.iTLN
                        // and V.iTCN counters reported below.
                        bimport = model.bIgesImport(fox);			//IGS読み込み
                        if (!bimport)
                        {
                            // The same bitmap choice by V.iPFlag as the DXF import, followed by a
                            // single redraw with V.bViewRedraw raised.
                            if (V.iPFlag != 2)
                            {
                                plotbmp = null;
                            }
                            else
                            {
                                modelbmp = null;
                            }
                            V.bViewRedraw = true;
                            mdraw.RefreshDraw();
                            V.bViewRedraw = false;
                            statusBarPanel4.Text
                                = "ファイル" + openFileDialog1.FileName
                                + "からカーブ(直線" + (V.iTLN - v3).ToString()
                                + ",円弧" + (V.iTCN - v4).ToString()
                                + ")をインポートしました．";

                            model.WriteLog();
                        }
                        else
                        {
                            statusBarPanel4.Text
                            = "IGESファイルからカーブのインポートに失敗しました．";
                            model.WriteLog();
                        }
                        // As with DXF, an exception from the importer skips this close and reaches
                        // the outer catch.
                        FileSystem.FileClose(fox);
                    }
                    else
                    {
                        statusBarPanel4.Text
                        = "IGESファイルからカーブのインポートに失敗しました．"
                        + "ファイルの拡張子(.igs,.iges)が正しくありません．";
                        model.WriteLog();
                    }
                }

                catch
                {
                    statusBarPanel4.Text
                    = "IGESファイルからカーブのインポートに失敗しました．";
                    model.WriteLog();
                }
            }
            // Shared reset for cancel, success and every caught failure.
            V.bFileInput = false;
            model.ShowPanel(true, 1);				//進行状況と経過時間を表示
            if (V.bCollect) System.GC.Collect();
        }
        
        /*======================================================================
        //	芋づる   「編集」メニュー  コピー　 2002.5.12.
        =======================================================================*/
        private void menuItem44_Click(object sender, System.EventArgs e)
        {
            // Cleared first, so that when the chosen bitmap is null no old message remains and
            // nothing is logged.
            statusBarPanel4.Text = "";
            // The bitmap copied follows V.iPFlag: modelbmp when it is not 2, plotbmp when it is 2.
            // No busy check or file flag is involved here.
            if (V.iPFlag != 2)
            {
                if (modelbmp != null)
                {
                    // The true argument asks the clipboard to keep the image after this program
                    // exits.
                    Clipboard.SetDataObject(this.modelbmp, true);
                    statusBarPanel4.Text = "モデル画面をクリップボードにコピーしました．";
                    model.WriteLog();
                }
            }
            else
            {
                if (plotbmp != null)
                {
                    Clipboard.SetDataObject(this.plotbmp, true);
                    statusBarPanel4.Text = "計算結果プロット画面をクリップボードにコピーしました．";
                    model.WriteLog();
                }
            }
        }

        /*======================================================================
        //	芋づるメニュー  BMPで保存　　2002.4.28.
        =====================================================================*/
        private void menuItem47_Click(object sender, System.EventArgs e)
        {
            // The image save has no busy guard, unlike the exports above.
            this.saveFileDialog1.Title = "画面のBMP保存 (bmp,jpg,gif,png,wmf,tif,emf)";
            this.saveFileDialog1.Filter = "BMPﾌｧｲﾙ(*.bmp)|*.bmp|JPEGﾌｧｲﾙ(*.jpg)|*.jpg|GIFﾌｧｲﾙ(*.gif)|*.gif|PNGﾌｧｲﾙ(*.png)|*.png|Windows ﾒﾀﾌｧｲﾙ(*.wmf)|*.wmf|Windows 拡張ﾒﾀﾌｧｲﾙ(*.emf)|*.emf|TIFﾌｧｲﾙ(*.tif)|*.tif|すべてのﾌｧｲﾙ(*.*)|*.*";
            this.saveFileDialog1.FilterIndex = 1;
            // Filter was assigned this same string just above, so the comparison is equal and
            // DefaultExt ends up as bmp.
            if (saveFileDialog1.Filter.ToString() != "BMPﾌｧｲﾙ(*.bmp)|*.bmp|JPEGﾌｧｲﾙ(*.jpg)|*.jpg|GIFﾌｧｲﾙ(*.gif)|*.gif|PNGﾌｧｲﾙ(*.png)|*.png|Windows ﾒﾀﾌｧｲﾙ(*.wmf)|*.wmf|Windows 拡張ﾒﾀﾌｧｲﾙ(*.emf)|*.emf|TIFﾌｧｲﾙ(*.tif)|*.tif|すべてのﾌｧｲﾙ(*.*)|*.*")
                this.saveFileDialog1.DefaultExt = saveFileDialog1.Filter;
            else
                this.saveFileDialog1.DefaultExt = "bmp";

            // Cleared first so the default name comes only from the two stored file paths below,
            // or stays empty.
            this.saveFileDialog1.FileName = "";
            string ffile = "";
            // Same default-name rule as the result export: the base name of V.strOWFile, else of
            // V.strLFile, when longer than four characters.
            if(V.strOWFile != "" & V.strOWFile.Length > 4)
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strOWFile);
            else if(V.strLFile != "" & V.strLFile.Length > 4)
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strLFile);
      
            V.bFileInput = true;
            model.ShowPanel(false, 1);				//進行状況と経過時間を表示

            // Cancel skips saving but still reaches the reset below.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ffile = saveFileDialog1.FileName;

                    if (ffile != "")
                    {
                        // The format is chosen from the typed extension, not from the selected
                        // filter. For example, picking the JPEG filter but typing plot.png writes
                        // PNG. An extension outside the seven listed, such as .jpeg or .tiff,
                        // matches no branch, so nothing is saved and no message is shown.
                        string extn = Path.GetExtension(ffile).ToLower();
                        if (extn == ".bmp")
                        {
                            // The image saved is pictureBox1.Image, not modelbmp or plotbmp. A
                            // null Image throws and is reported by the catch.
                            this.pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Bmp);
                            statusBarPanel4.Text = "画面をbmpファイルとして保存しました．";
                            model.WriteLog();
                        }
                        else if (extn == ".jpg")
                        {
                            pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Jpeg);
                            statusBarPanel4.Text = "画面をjpgファイルとして保存しました．";
                            model.WriteLog();
                        }
                        else if (extn == ".gif")
                        {
                            pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Gif);
                            statusBarPanel4.Text = "画面をgifファイルとして保存しました．";
                            model.WriteLog();
                        }
                        else if (extn == ".png")
                        {
                            pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Png);
                            statusBarPanel4.Text = "画面をpngファイルとして保存しました．";
                            model.WriteLog();
                        }
                        else if (extn == ".wmf")
                        {
                            pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Wmf);
                            statusBarPanel4.Text = "画面をwmfファイルとして保存しました．";
                            model.WriteLog();
                        }
                        else if (extn == ".tif")
                        {
                            pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Tiff);
                            statusBarPanel4.Text = "画面をtifファイルとして保存しました．";
                            model.WriteLog();
                        }
                        else if (extn == ".emf")
                        {
                            pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Emf);
                            statusBarPanel4.Text = "画面をemfファイルとして保存しました．";
                            model.WriteLog();
                        }
                    }
                    else
                    {
                        // Reached only when the dialog returned OK with an empty name.
                        pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Bmp);
                        statusBarPanel4.Text = "画面をbmpファイルとして保存しました．";
                        model.WriteLog();
                    }

                }
                catch
                {
                    // Every save failure, whatever the format, shows this single message.
                    statusBarPanel4.Text = "画面のBMP保存に失敗しました．";
                    model.WriteLog();
                }
            }
            // Reset runs for cancel, success and failure alike.
            V.bFileInput = false;
            model.ShowPanel(true, 1);				//進行状況と経過時間を表示
            if (V.bCollect) System.GC.Collect();

        }

        /*======================================================================
        //	芋づる  「ツール」メニュー 「背景画像」　2002.6.24.
        =======================================================================*/
        private void menuItem90_Click(object sender, System.EventArgs e)
        {
            // With a loaded background image, the dialog fields are filled from the stored
            // placement V.iBackImageX, Y, W and H and from the image's pixel size. Without one,
            // every field shows 0.
            if (backimage != null)
            {
                frm20.textBox1.Text = V.iBackImageX.ToString();
                frm20.textBox2.Text = V.iBackImageY.ToString();
                frm20.textBox3.Text = V.iBackImageW.ToString();
                frm20.textBox4.Text = V.iBackImageH.ToString();
                frm20.label10.Text = backimage.Width.ToString();
                frm20.label11.Text = backimage.Height.ToString();
            }
            else
            {
                frm20.textBox1.Text = "0";
                frm20.textBox2.Text = "0";
                frm20.textBox3.Text = "0";
                frm20.textBox4.Text = "0";
                frm20.label10.Text = "0";
                frm20.label11.Text = "0";
            }
            // V.bShowBI is set before the window appears.
            V.bShowBI = true;
            // Show is modeless, so this handler returns at once while frm20 stays open. Focus goes
            // to button31, and Activate brings the window forward.
            frm20.Show();
            frm20.button31.Focus();
            frm20.Activate();
        }

        /*======================================================================
        //	芋づる  「印刷プレビュー」「ページの設定」「印刷する」　2002.5.12.
        =======================================================================*/
        private void printDocument1_PrintPage(object sender,
            System.Drawing.Printing.PrintPageEventArgs e)
        {
            // PrintPage never sets e.HasMorePages, so each print or preview produces a single
            // page.
            try
            {
                // The current edge values and colours are saved so the page can be drawn with a
                // fixed scheme and the screen settings put back afterwards. That scheme uses zero
                // edge values, white backgrounds and black node and element numbers.
                int tmp1 = V.iVColorEdge;	//1枚目のプレビュー
                int tmp2 = V.iPColorEdge;	//1枚目のプレビュー
                Color color1 = V.cVBackColor;
                Color color2 = V.cPBackColor;
                Color color3 = V.cNodeNum;
                Color color4 = V.cNodeNumP;
                Color color5 = V.cElemNum;
                V.iVColorEdge = 0;
                V.iPColorEdge = 0;
                V.cVBackColor = Color.White;
                V.cPBackColor = Color.White;
                V.cNodeNum = Color.Black;
                V.cNodeNumP = Color.Black;
                V.cElemNum = Color.Black;

                // mgrfx now refers to the page's Graphics, and the page is cleared with the
                // background colour chosen by V.iPFlag. Both choices are white at this point.
                mgrfx = e.Graphics;
                if (V.iPFlag != 2)
                {
                    mgrfx.Clear(V.cVBackColor);
                }
                else
                {
                    mgrfx.Clear(V.cPBackColor);
                }
                // V.bPrinterFlag is raised only for the page draw and lowered before the settings
                // are restored.
                V.bPrinterFlag = true;
                mdraw.RefreshDraw();
                V.bPrinterFlag = false;
                // Restores the five colours and two edge values saved at entry, in the same order.
                V.iVColorEdge = tmp1;
                V.iPColorEdge = tmp2;
                V.cVBackColor = color1;
                V.cPBackColor = color2;
                V.cNodeNum = color3;
                V.cNodeNumP = color4;
                V.cElemNum = color5;

                // A second RefreshDraw runs with the restored settings and V.bPrtDocFlag raised
                // only for that call.
                V.bPrtDocFlag = true;
                mdraw.RefreshDraw();			//マスクを含めて画面再描画
                V.bPrtDocFlag = false;
            }
            catch
            {
                // On failure the exception is discarded and only the flags are reset before the
                // same restoring redraw as the success path.
                V.bPrinterFlag = false;
                V.bPrtDocFlag = true;
                mdraw.RefreshDraw();			//マスクを含めて画面再描画
                V.bPrtDocFlag = false;
            }
        }
        /*======================================================================
        //	芋づる  「印刷プレビュー」メニュー　 2002.5.12.
        =======================================================================*/
        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The six settings windows lose TopMost before the modal preview opens and are set
                // back to TopMost after it closes.
                frm13.TopMost = false;		//支配式・タイプ設定画面
                frm14.TopMost = false;      //動解析条件
                frm15.TopMost = false;      //計算結果出力
                frm18.TopMost = false;      //外力・変位・運動他荷重条件設定
                frm19.TopMost = false;      //ばね設定
                frm20.TopMost = false;      //背景画像設定

                // The panel call is paired with ShowPanel(true, 1) after the preview, but only on
                // the success path.
                model.ShowPanel(false, 1);				//進行状況と経過時間を表示
                // Each optional tool window is hidden only when its V.bShow flag is set and it is
                // itself TopMost; & evaluates both operands. No line in this handler shows these
                // windows again.
                if (V.bShowEList & frm7.TopMost) frm7.Hide();		//要素リスト
                if (V.bShowCList & frm8.TopMost) frm8.Hide();		//カーブリスト
                if (V.bShowTool & frm9.TopMost) frm9.Hide();		//ツールバー
                if (V.bShowPList & frm10.TopMost) frm10.Hide();	//節点線分リスト
                if (V.bShowEigen & frm12.TopMost) frm12.Hide();	//固有値
                if (V.bShowDyn & frm14.TopMost) frm14.Hide();		//動解析条件
                if (V.bShowBatch & frm17.TopMost) frm17.Hide();	//バッチファイル実行
                if (V.bShowEXT & frm16.TopMost) frm16.Hide();		//拡張表示
                if (V.bShowDisplay & frm6.TopMost) frm6.Hide();	//表示設定

                // The main form is shown and loses TopMost before the modal preview opens.
                Show();
                TopMost = false;
                printPreviewDialog1.Document = this.printDocument1;
                // ShowDialog blocks until the preview closes. The preview renders its page by
                // raising printDocument1_PrintPage.
                printPreviewDialog1.ShowDialog();

                // Clears any leftover status text once the preview is closed.
                statusBarPanel4.Text = "";
                model.ShowPanel(true, 1);				//進行状況と経過時間を表示
                frm13.TopMost = true;		//支配式・タイプ設定画面
                frm14.TopMost = true;		//外力・変位・運動他荷重条件
                frm15.TopMost = true;       //計算結果出力
                frm18.TopMost = true;       //外力・運動他変位荷重条件設定
                frm19.TopMost = true;       //ばね設定
                frm20.TopMost = true;       //背景画像設定

            }
            catch
            {
                // On failure the print flags are reset and the screen redrawn. The TopMost
                // settings and the panel are not restored on this path.
                V.bPrinterFlag = false;
                V.bPrtDocFlag = true;
                mdraw.RefreshDraw();			//マスクを含めて画面再描画
                V.bPrtDocFlag = false;
            }
            // Runs after both the success and failure paths.
            if (V.bCollect) System.GC.Collect();
        }
        private void printPreviewDialog1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clears V.bPrinterFlag when the preview closes, whatever state PrintPage left it in.
            V.bPrinterFlag = false;
            if (V.bCollect) System.GC.Collect();
        }

        /*======================================================================
        //	芋づる  「印刷」メニュー　 2002.5.12.
        =======================================================================*/
        private void menuItem10_Click(object sender, System.EventArgs e)
        {
            // Unlike the preview, printing hides no windows and changes no TopMost settings.
            try
            {
                model.ShowPanel(false, 1);				//進行状況と経過時間を表示
                printDialog1.Document = this.printDocument1;

                // Printing runs only on OK. Print raises PrintPage to render the single page on
                // the chosen printer.
                if(printDialog1.ShowDialog()==DialogResult.OK)
                {
                    printDocument1.Print();
                    statusBarPanel4.Text = "";
                }
                model.ShowPanel(true, 1);				//進行状況と経過時間を表示
            }
            catch
            {
                // On failure the print flag is cleared and the screen redrawn. ShowPanel(true, 1)
                // is skipped on this path.
                V.bPrinterFlag = false;
                mdraw.RefreshDraw();			//マスクを含めて画面再描画
            }
            if (V.bCollect) System.GC.Collect();
        }

     
        /*=========================================================
        //　芋づるメニュー  「ファイルを開く(一時ファイル)」　2002.4.26.
        ==========================================================*/
        private void menuItem12_Click(object sender, System.EventArgs e)
        {
            // Same busy guard as the exports; the open command is refused while V.bWorkFlag is
            // set.
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためファイルを開けません．"
                    + "作業終了後,再度行ってください．";
                model.WriteLog();
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            // The confirmation appears only when there are unsaved changes and the model holds at
            // least one element, node, line or arc. An empty model is replaced without asking.
            if (V.bDirtFlag && (V.iNE != 0 || V.iNP != 0 || V.iTLN != 0 || V.iTCN != 0))
            {
                caution.Text = "ﾌｧｲﾙを開く";
                caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
                caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
                caution.ShowDialog();
                // A No from the caution dialog leaves V.iUsedFileOpen untouched and opens nothing.
                if (!V.bYes) return;
            }

            // V.iUsedFileOpen tells model.OpenUsedFile which entry to open: 1 here, and 2 and 3 in
            // the two handlers below. It is set back to 0 right after the call, matching the value
            // the curve imports set.
            V.iUsedFileOpen = 1;//一時ファイル
            model.OpenUsedFile();
            V.iUsedFileOpen = 0;

            if (V.bCollect) System.GC.Collect();
        }

        /*===========================================================
        //　芋づるメニュー  「使用したファイルを開く①」　2004.5.23.
        ============================================================*/
        private void menuItem13_Click(object sender, System.EventArgs e)
        {
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためファイルを開けません．"
                    + "作業終了後,再度行ってください．";
                model.WriteLog();
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            if (V.bDirtFlag && (V.iNE != 0 || V.iNP != 0 || V.iTLN != 0 || V.iTCN != 0))
            {
                caution.Text = "ﾌｧｲﾙを開く";
                caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
                caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
                caution.ShowDialog();
                if (!V.bYes) return;
            }

            // Same flow with selector value 2, reset to 0 once model.OpenUsedFile returns.
            V.iUsedFileOpen = 2;
            model.OpenUsedFile();
            V.iUsedFileOpen = 0;

            if (V.bCollect) System.GC.Collect();
        }
        /*========================================================
        //　芋づるメニュー  「使用したファイルを開く②」　2004.5.23.
        ========================================================*/
        private void menuItem14_Click(object sender, System.EventArgs e)
        {
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためファイルを開けません．"
                    + "作業終了後,再度行ってください．";
                model.WriteLog();
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            if (V.bDirtFlag && (V.iNE != 0 || V.iNP != 0 || V.iTLN != 0 || V.iTCN != 0))
            {
                caution.Text = "ﾌｧｲﾙを開く";
                caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
                caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
                caution.ShowDialog();
                if (!V.bYes) return;
            }

            // Same flow with selector value 3, reset to 0 once model.OpenUsedFile returns.
            V.iUsedFileOpen = 3;
            model.OpenUsedFile();
            V.iUsedFileOpen = 0;

            if (V.bCollect) System.GC.Collect();
        }
    }

}
