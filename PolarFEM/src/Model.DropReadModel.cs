/*
 * Loads a model file whose name is passed in, such as one dropped on the form, choosing the reader
 * by extension: ".mdl" files go to bReadOldModel or bReadModel depending on a three-character
 * header, and ".out" files go to bReadModel with the out flag set. Before replacing a non-empty
 * model that has unsaved changes, it asks through the caution dialog and stops if V.bYes is false.
 * When the reader returns false, the stale bitmap is dropped, the view is redrawn and a status
 * message is logged. Any exception ends in a failure message and V.bRebootO being cleared.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PolarFEM
{
    public partial class Model : V
    {
		//ﾄﾞﾛｯﾌﾟしたｵﾌﾞｼﾞｪｸﾄﾌｧｲﾙ名を受け取ってﾌｧｲﾙを開く
        public void DropReadModel(string fname)
        {
            // The file number is taken before the try block, so the catch block can close the same
            // number.
            int FN = Microsoft.VisualBasic.FileSystem.FreeFile();

            try
            {
                frm1.openFileDialog1.FileName = fname;

                bool bFileO = false;    //ﾌｧｲﾙ形式がoutならtrue

                bool stat = false;
                string FEXT = "";
                V.iUsedFileOpen = 0;

                // The extension is lowercased, so ".MDL" and ".mdl" both take the same branch.
                FEXT = Path.GetExtension(fname).ToLower();

                // The file is opened before the extension is checked, so a file with an unknown
                // extension is also opened and is closed after the status message.
                Microsoft.VisualBasic.FileSystem.FileOpen(FN, fname,
                        Microsoft.VisualBasic.OpenMode.Input,
                        Microsoft.VisualBasic.OpenAccess.Default,
                        Microsoft.VisualBasic.OpenShare.Default, -1);

                if (FEXT == ".mdl")    //拡張子が .mdl の旧ﾊﾞｰｼﾞｮﾝのﾌｧｲﾙであったら
                {
                    // The prompt appears only when the dirty flag is set and at least one of the
                    // four counts is non-zero; an empty model is replaced without asking.
                    if (V.bDirtFlag && ((V.iNE != 0) || (V.iNP != 0) || (V.iTLN != 0) || (V.iTCN != 0)))
                    {
                        caution.Text = "ﾌｧｲﾙを開く";
                        caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
                        caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
                        caution.ShowDialog();
                        if (!V.bYes)
                        {
                            // Each early return closes the file itself, because the close after
                            // the branches is never reached.
                            Microsoft.VisualBasic.FileSystem.FileClose(FN);
                            return;
                        }
                    }

                    String str1 = Microsoft.VisualBasic.FileSystem.LineInput(FN);
                    // A first line shorter than three characters makes Substring throw, which
                    // sends control to the catch block. For example, "345..." gives "345", and
                    // bReadOldModel is called with 345.
                    str1 = str1.Substring(0, 3);    //最初の1行目の3文字

                    if ((str1 ==  "202") || (str1 ==  "203") ||
                        (str1 ==  "301") || (str1 ==  "302") || (str1 ==  "303") || (str1 ==  "304") ||
                        (str1 ==  "305") || (str1 ==  "306") || (str1 ==  "311") || (str1 ==  "312") ||
                        (str1 ==  "320") || (str1 ==  "321") || (str1 ==  "330") ||
                        (str1 ==  "340") || (str1 ==  "341") || (str1 ==  "342") || (str1 ==  "343") ||
                        (str1 ==  "344") || (str1 ==  "345") || (str1 ==  "346") || (str1 ==  "347"))
                    {
                        //バージョン2.02から3.47であったら
                        stat = bReadOldModel(FN, int.Parse(str1));     //1節点1荷重ﾓﾃﾞﾙ用ﾌｧｲﾙ読込関数
                    }
                    else                    //上記以外なら
                    {
                        // The header line has already been consumed, so the file is closed and
                        // reopened to let bReadModel start from the first line.
                        Microsoft.VisualBasic.FileSystem.FileClose(FN);
                        Microsoft.VisualBasic.FileSystem.FileOpen(FN, fname,
                                                Microsoft.VisualBasic.OpenMode.Input,
                                                Microsoft.VisualBasic.OpenAccess.Default,
                                                Microsoft.VisualBasic.OpenShare.Default, -1);
                        stat = bReadModel(FN, bFileO);     //ﾌｧｲﾙ読込関数
                    }

                    // The loaded-message branch runs when the reader returns false.
                    if (stat == false)
                    {
                        // The iPFlag value decides whether the plot bitmap or the model bitmap is
                        // discarded before the redraw.
                        if (V.iPFlag != 2)
                        {
                            frm1.plotbmp = null;    //ﾌﾟﾛｯﾄ画面用ﾋﾞｯﾄﾏｯﾌﾟの破棄
                        }
                        else
                        {
                            frm1.modelbmp = null;   //ﾓﾃﾞﾙ画面用ﾋﾞｯﾄﾏｯﾌﾟの破棄
                        }

                        // bViewRedraw is true only for the duration of RefreshDraw.
                        V.bViewRedraw = true;
                        mdraw.RefreshDraw();        //ﾓﾃﾞﾙの再描画
                        V.bViewRedraw = false;

                        frm1.statusBarPanel4.Text = "ﾌｧｲﾙ" + fname + "からﾓﾃﾞﾙを読み込みました．";
                        WriteLog();
                    }
                }
                else if (FEXT == ".out")    //拡張子が .out のﾌｧｲﾙであったら
                {
                    if (V.bDirtFlag && ((V.iNE != 0) || (V.iNP != 0) || (V.iTLN != 0) || (V.iTCN != 0)))
                    {
                        caution.Text = "ﾌｧｲﾙを開く";
                        caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
                        caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
                        caution.ShowDialog();
                        if (!V.bYes)
                        {
                            Microsoft.VisualBasic.FileSystem.FileClose(FN);
                            return;
                        }
                    }

                    // This flag tells bReadModel that it is reading an ".out" file, which carries
                    // calculation results as well as the model.
                    bFileO = true;

                    stat = bReadModel(FN, bFileO);     //ﾌｧｲﾙ読込関数
                    if (stat == false)
                    {
                        if (V.iPFlag != 2)
                        {
                            frm1.plotbmp = null;    //ﾌﾟﾛｯﾄ画面用ﾋﾞｯﾄﾏｯﾌﾟの破棄
                        }
                        else
                        {
                            frm1.modelbmp = null;   //ﾓﾃﾞﾙ画面用ﾋﾞｯﾄﾏｯﾌﾟの破棄
                        }

                        V.bViewRedraw = true;
                        mdraw.RefreshDraw();        //ﾓﾃﾞﾙの再描画
                        V.bViewRedraw = false;

                        frm1.statusBarPanel4.Text = "ﾌｧｲﾙ" + fname + "からﾓﾃﾞﾙと計算結果を読み込みました．";
                        WriteLog();
                    }
                }
                else
                {
                    frm1.statusBarPanel4.Text = "読み込みに失敗しました．ファイルの拡張子が正しくありません．";
                    WriteLog();
                }

                Microsoft.VisualBasic.FileSystem.FileClose(FN);
            }
            catch
            {
                frm1.statusBarPanel4.Text = "ファイルの読み込みに失敗しました．";
                WriteLog();
                Microsoft.VisualBasic.FileSystem.FileClose(FN);
                // Any exception from opening, reading the header or parsing ends here.
                V.bRebootO = false;	//読込の最後まで達していないのでだめ
            }

        }

    }
}
