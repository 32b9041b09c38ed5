/*
 * Runs the start-up sequence of the main MDI window. It attaches four child forms, then reads the
 * command line to pick one of three modes: a normal start, a restart marked by an argument
 * containing "$delete", or a batch run whose first argument is "$batch". The restart case must be
 * read before the log is opened, because PolarMFS.txt supplies the log name to append to;
 * V.bRebootO then steers both log handling and file loading and is cleared at the end. After
 * window geometry, default model values and panel positions are set, a batch run computes and
 * exits; otherwise a file named on the command line is loaded by its extension and the child
 * panels are shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Load handler. Steps run in a fixed order: mode detection, log, window geometry, model
        /// defaults, bitmaps, panel placement, then batch exit or file loading, then showing the
        /// panels. Later steps read values set by earlier ones, so reordering them changes
        /// behaviour.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
		{
			int i;
			int j;
            // j stays 0 unless PolarSCR.txt supplies a value; at the end of the handler, 1
            // maximizes the window and anything else leaves it normal.
            j = 0;

            frm2.MdiParent = this;
            frm3.MdiParent = this;
            frm4.MdiParent = this;
            frm5.MdiParent = this;

            // Lightens the system control colour by 16 per channel and clamps each channel to 255,
            // so a channel of 245 becomes 255 rather than overflowing FromArgb's range.
            int chcb; int chgb; int chrb;
            chcb = Math.Min(System.Drawing.SystemColors.Control.R + 16, 255);
            chgb = Math.Min(System.Drawing.SystemColors.Control.G + 16, 255);
            chrb = Math.Min(System.Drawing.SystemColors.Control.B + 16, 255);
            V.CButton = System.Drawing.Color.FromArgb(chcb,chgb,chrb);

			//---------
			//PolarEXTについての説明文を表示するフォームに説明文を登録
			//---------
			frm16.toolTip1.SetToolTip(frm16.label19,
				"[PolarEXTについて]" + "\n" + 
				"    PolarFEMの使用変数を用いてユーザがコーディングを行うことで、外部バネ系と接続" +  "\n" + 
				"    した動計算や時間的に変化する境界条件など、PolarFEMのパネル設定のみでは扱" +  "\n" + 
				"    い難い機能が得られます．" + "\n" + 
				"[PolarEXT.dllの作成]" + "\n" + 
				"    PolarEXTを使用するには、あらかじめ PolarEXT.dllを作成する必要があります．" + "\n" + 
				"　 (用意されたサンプルコードにVisualC++を用いてユーザコードを追加・編集/ビルド)" + "\n" + 
				"[PolarFEMの再起動]" +  "\n" + 
				"    PolarEXT使用後はつねにPolarEXT.dllの解放が必要です→PolarFEMの再起動要" +  "\n" + 
                "　 (再起動は「dllｺﾋﾟｰ実行」を行う際に自動的に行うことができます)" +  "\n" + 
				"[使用する関数]" + "\n" + 
				"    PolarEXT.dll内の関数はPolarF1～PolarF10のうち１つを使用できます．" );

			//---------
			//バッチ計算の説明文を表示するフォームに説明文を登録
			//---------
			frm17.toolTip1.SetToolTip(frm17.label19,
				"[バッチ計算について]" +  "\n" + 
				"    計算中にPolarFEMの作業を行いたい場合や、同時に複数の計算を行いたい場合にバ" +  "\n" + 
				"    ッチ計算を使用します．" + "\n" + 
                "    (計算パネルで計算を実行している間はモデル変更が一切できません)" + "\n" + 
                "[設定と出力ファイル]" +  "\n" + 
				"    バッチ計算を行う前に、あらかじめ、計算パネルで計算を行う場合と同様にして、所要の" +  "\n" + 
				"    設定をしてファイルにモデルを保存しておきます．バッチ計算が正常に終了すると、計算" +  "\n" + 
				"    結果がファイル([ﾓﾃﾞﾙﾃﾞｰﾀのｹｰｽ名].out)に書き出されます．同名のﾌｧｲﾙがある場合" +  "\n" + 
				"    は計算終了時に上書きされます．バッチ計算結果を表示するには、計算終了後、計算" +  "\n" + 
				"    結果ファイル(*.out)を「開く」必要があります．" +  "\n" + 
				"[分極計算結果の利用]" +  "\n" + 
				"    分極計算を必要とするピエゾ計算の場合は、分極計算を行った後で、モデルデータとし" +  "\n" + 
				"    てその分極計算結果ファイル(*.out)を「参照」(ファイル名のみ指定)して再度バッチ計算" + "\n" + 
				"　  を行ってください．" +  "\n" + 
                "    (分極計算結果はモデルファイル(*.mdl)にも保存されます)" + "\n" +
                "[電界計算結果の利用]" +  "\n" + 
				"    電界計算結果を使用するピエゾ計算の場合は、モデルデータとして電界計算結果を含" +  "\n" + 
				"    む計算結果データ(*.out)を「参照」してください．" +  "\n" +
				"[保存ファイルについて]" +  "\n" + 
				"    モデルデータの保存はメニュー(ﾌｧｲﾙ)での保存と全く同一です．直前に.mdlあるいは.out" +  "\n" + 
				"    ファイルを保存した場合は「参照」によってファイル名の指定のみが必要です．" +  "\n" );


			//---------
			//再起動フラグ初期化
			//---------
			V.bRebootO = false;

			//---------
			//再起動用バックアップファイルを検出した場合の開くファイル名記録変数
			//---------
			string cstr0;
			// cstr1 receives the file name that was open before a restart and cstr3 the log file
			// name, both read from PolarMFS.txt; they stay empty on a normal start.
			string cstr1;
			string cstr3;
			cstr0 = "";
			cstr1 = "";
			cstr3 = "";
            int cifile;
			// One VB file number is reused for each file this handler opens, taken again from
			// FreeFile before later opens.
			cifile = Microsoft.VisualBasic.FileSystem.FreeFile();

			//---------
			//参照可のﾌｧｲﾙおよび再起動を指定するｺﾏﾝﾄﾞﾗｲﾝ引数の取得
			//---------
			string[] cararg;
			// Element 0 is the executable path, so a length of 1 means no arguments were given.
			cararg = Environment.GetCommandLineArgs();
			// バッチ計算(Form17)で起動された: "$batch", 計算の種類, モデルファイル
			bool cbatch = Array.IndexOf(cararg, "$batch") == 1;

			//===========================================================================
			//過去のログﾌｧｲﾙを削除(PolarFEM起動毎ﾛｸﾞﾌｧｲﾙは残さない仕様)
			//===========================================================================
			try
			{

			//ﾛｸﾞﾌｧｲﾙを確認して一致するﾌｧｲﾙを削除
			if (cararg.Length == 1)
			{
				//現ﾕｰｻﾞｰの作業ﾌｫﾙﾀﾞの取得
				DirectoryInfo cdi = new DirectoryInfo(Application.UserAppDataPath);

				//確認されたﾌｧｲﾙ数だけ次の処理をすすめる
				foreach (FileInfo cfi in cdi.GetFiles())
				{
					//ﾌｧｲﾙ名が$CLOGで始まるtxtﾌｧｲﾙの場合
					if (cfi.Name.Substring(0, 5) == "$CLOG" & System.IO.Path.GetExtension(cfi.Name).ToLower() == ".txt")
					{
						//ﾛｸﾞﾌｧｲﾙのFileInfoｵﾌﾞｼﾞｪｸﾄを生成
						FileInfo clfi = new FileInfo(cfi.FullName);
						//FileInfoｵﾌﾞｼﾞｪｸﾄのﾌｧｲﾙを削除
						clfi.Delete();
					}
				}
			}
			}
			catch
			{
			}

            //===========================================================================
            //PolarMFSﾌｧｲﾙがあるかを確認して参照することで再起動できるか否かを判定
            //===========================================================================
            try
            {
                // Any argument that contains "$delete" anywhere marks a restart; only the first
                // match is handled, because of the break.
                if (cararg.Length > 1)
                {
                    string ctext1;
                    ctext1 = "$delete";
                    int cindex;
                    cindex = -1;
                    for (i = 0; i < cararg.Length; i++)
                    {
                        cindex = cararg[i].IndexOf(ctext1);
                        if (cindex >= 0)
                        {
                            //PolarMFSﾌｧｲﾙ名取得
                            cstr0 = Application.UserAppDataPath + "\\PolarMFS.txt";
                            //FileOpen文
                            Microsoft.VisualBasic.FileSystem.FileOpen(cifile, cstr0, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
                            // PolarMFS.txt holds two lines: the previously opened model path, then
                            // the name of the log to continue.
                            cstr1 = Microsoft.VisualBasic.FileSystem.LineInput(cifile);
                            cstr3 = Microsoft.VisualBasic.FileSystem.LineInput(cifile);
                            Microsoft.VisualBasic.FileSystem.FileClose(cifile);
                            //再起動フラグを立てる
                            V.bRebootO = true;

                            // The marker file is deleted once it has been read, so a later start
                            // with the same arguments would fail to open it and stay a normal
                            // start.
                            FileInfo cml = new FileInfo(cstr0);
                            cml.Delete();

                            break;
                        }
                    }
                }
            }
            catch
            {
                // If opening or reading fails before the flag is set, the start continues as a
                // normal one with bRebootO still false.
                Microsoft.VisualBasic.FileSystem.FileClose(cifile);
            }

            //------------
            //ログファイルを書くためのファイル番号の確保
            //------------
            V.iLogFile = Microsoft.VisualBasic.FileSystem.FreeFile();

			//===========================================================================
			//ﾛｸﾞﾌｧｲﾙの生成/書込
			//===========================================================================
			if (!V.bRebootO & !cbatch)
			{
				// Normal start: a new log is created. A batch run opens no log at all, and a
				// restart appends to the old one in the branch below.
				try
				{
					//ﾛｸﾞﾌｧｲﾙ名の取得
					string cNowDate;
					string cNowYear;
					string cNowMonth;
					string cNowDay;
					string cNowHour;
					string cNowMinute;
					string cNowSecond;
					// cNowDate keeps the full current-culture date and time text for the log
					// header only; the fields below build the file name.
					cNowDate = DateTime.Now.ToString();
					cNowYear = DateTime.Now.Year.ToString();
					if (cNowYear.Length > 2)
					{
						// Keeps the last two digits of the year.
						cNowYear = cNowYear.Substring(cNowYear.Length - 2, 2);
					}
					cNowMonth = DateTime.Now.Month.ToString();
					if (cNowMonth.Length == 1)
					{
						// Each component is padded to two digits, so a month of 3 becomes "03" and
						// the name always has 12 digits after "$CLOG".
						cNowMonth = "0" + cNowMonth;
					}
					cNowDay = DateTime.Now.Day.ToString();
					if (cNowDay.Length == 1)
					{
						cNowDay = "0" + cNowDay;
					}
					cNowHour = DateTime.Now.Hour.ToString();
					if (cNowHour.Length == 1)
					{
						cNowHour = "0" + cNowHour;
					}
					cNowMinute = DateTime.Now.Minute.ToString();
					if (cNowMinute.Length == 1)
					{
						cNowMinute = "0" + cNowMinute;
					}
					cNowSecond = DateTime.Now.Second.ToString();
					if (cNowSecond.Length == 1)
					{
						cNowSecond = "0" + cNowSecond;
					}
					//ﾛｸﾞﾌｧｲﾙ名
					V.strLogName = "$CLOG" + cNowYear + cNowMonth + cNowDay + cNowHour +
						cNowMinute + cNowSecond + ".txt";
					//ﾛｸﾞﾌｧｲﾙの生成
					Microsoft.VisualBasic.FileSystem.FileOpen(V.iLogFile, Application.UserAppDataPath + "\\" + V.strLogName, Microsoft.VisualBasic.OpenMode.Output, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Shared, -1);
					//ﾛｸﾞﾌｧｲﾙの先頭にﾃｷｽﾄを挿入
					Microsoft.VisualBasic.FileSystem.PrintLine(V.iLogFile, "---------- " + cNowDate + " ----------");
					// The header and start message are the first lines of the new log; the
					// OpenShare.Shared mode lets the file be opened elsewhere while the session
					// holds it.
					Microsoft.VisualBasic.FileSystem.PrintLine(V.iLogFile, "PolarFEMが起動されました");
					// Log counter is advanced once for the start message.
					V.iNLog = V.iNLog + 1;
				}
				catch
				{
				}
			}
			else if (!cbatch)
			{
				// Restart: the log named in PolarMFS.txt is reopened in Append mode, so the new
				// session continues the same log. If cstr3 is empty or the file is missing, the
				// failure is swallowed and no log is open.
				try
				{
					//メッセージﾛｸﾞﾌｧｲﾙ名の取得
					V.strLogName = cstr3;
					//ﾛｸﾞﾌｧｲﾙを「追記」でOpen
					Microsoft.VisualBasic.FileSystem.FileOpen(V.iLogFile, Application.UserAppDataPath + "\\" + V.strLogName, Microsoft.VisualBasic.OpenMode.Append, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Shared, -1);
				}
				catch
				{
				}
			}

            //-----
            //Formの初期設定
            //-----
			this.Top = V.iForm1Top;
			// Defaults from V; the PolarSCR.txt block below may overwrite them.
			this.Left = V.iForm1Left;
			this.Width = V.iForm1Width;
			this.Height = V.iForm1Height;


            //-----
            //PolarSCRﾌｧｲﾙからフォーム位置情報の読込
            //-----
            //PolarSCRﾌｧｲﾙの行を分割して格納する変数
            string[] cscrarg;
            //ﾌｧｲﾙﾅﾝﾊﾞｰ取得
            cifile = Microsoft.VisualBasic.FileSystem.FreeFile();
            // PolarSCR.txt layout as read here: three lines skipped, a fourth whose field 1 is the
            // maximize flag j, a fifth with Top,Left in fields 1 and 2, and a sixth with
            // Width,Height. Position and size apply only when j is 0.
            try
            {
                //PolarSCRﾌｧｲﾙfullpath取得
                cstr0 = Application.UserAppDataPath + "\\PolarSCR.txt";
                //FileOpen文
                Microsoft.VisualBasic.FileSystem.FileOpen(cifile, cstr0, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
                cstr3 = Microsoft.VisualBasic.FileSystem.LineInput(cifile);
                cstr3 = Microsoft.VisualBasic.FileSystem.LineInput(cifile);
                cstr3 = Microsoft.VisualBasic.FileSystem.LineInput(cifile);
                cstr3 = Microsoft.VisualBasic.FileSystem.LineInput(cifile);
                cscrarg = cstr3.Split(',');
                // A parse failure on any line jumps to the catch. Values already assigned before
                // the failure stay in effect.
                j = int.Parse(cscrarg[1]);
                cstr3 = Microsoft.VisualBasic.FileSystem.LineInput(cifile);
                cscrarg = cstr3.Split(',');
                if (j == 0)
                {
                    this.Top = int.Parse(cscrarg[1]);
                    this.Left = int.Parse(cscrarg[2]);
                }
                cstr3 = Microsoft.VisualBasic.FileSystem.LineInput(cifile);
                cscrarg = cstr3.Split(',');
                if (j == 0)
                {
                    this.Width = int.Parse(cscrarg[1]);
                    this.Height = int.Parse(cscrarg[2]);
                }
                Microsoft.VisualBasic.FileSystem.FileClose(cifile);
            }
            catch
            {
                Microsoft.VisualBasic.FileSystem.FileClose(cifile);
            }

			// Fixed geometry for the print preview dialog, independent of the main window.
			printPreviewDialog1.Top = 20;
			printPreviewDialog1.Left = 40;
			printPreviewDialog1.Width = 420;
			printPreviewDialog1.Height = 594;

            //カーソルの設定
            try
            {
                // Custom cursors are loaded from the icons folder beside the executable. The first
                // missing or invalid icon stops the block, and the picture boxes not yet set keep
                // their default cursor.
                pictureBox6.Cursor = new Cursor(Application.StartupPath + "\\icons\\PLUS.ICO");
                pictureBox7.Cursor = new Cursor(Application.StartupPath + "\\icons\\MINUS.ICO");
                pictureBox8.Cursor = new Cursor(Application.StartupPath + "\\icons\\HAND.ICO");
                pictureBox3.Cursor = new Cursor(Application.StartupPath + "\\icons\\ZoneZoom.ICO");

            }
            catch
            {
            }

            //*****
            //モデル初期化
            //*****
            model.bReadDisplay(true);
            // Reset of the model state before any defaults are filled in.
            model.bUsedFile("", false, false);

            // Indices 1 to 4 are set; index 0 is not touched here.
            for (i = 1; i <= 4; i++)
            {
                V.dPositX0[i] = V.dBig;
                V.dPositY0[i] = V.dBig;
            }

            //-----
            //ﾃﾞﾌｫﾙﾄ材質は固定
            //-----
            V.iNMatM = 1;
            // Each default material table (M, D, P) is given exactly one entry at index 1, with
            // its ID set to 1. In dMatD and dMatP the first index is the property row and the
            // second the material number.
            V.dEE[1] = 2.1e11;
            V.dPP[1] = 0.3;
            V.dHH[1] = 0.01;
            V.dBB[1] = 0.0000117;
            V.dMM[1] = 7850;

            //-----
            //ﾃﾞﾌｫﾙﾄ材質は固定
            //-----
            V.iIDMatM[1] = 1;
            // The second index of dMatD is the material number, so these four assignments fill
            // rows 1 to 4 for material 1.
            V.iNMatD = 1;
            V.dMatD[1, 1] = 52;
            V.dMatD[2, 1] = 52;
            V.dMatD[3, 1] = 7850;
            V.dMatD[4, 1] = 490;
            V.iIDMatD[1] = 1;

            //-----
            //ﾃﾞﾌｫﾙﾄ材質は固定
            //-----
            V.iNMatP = 1;
            // As with dMatD, the rows of dMatP for material 1 are filled here.
            V.dMatP[1, 1] = -1.95e-10;
            V.dMatP[2, 1] = 3.6e-10;
            V.dMatP[3, 1] = 6.8e-10;
            V.iIDMatP[1] = 1;

            //-----
            //境界付与条件
            //-----
            //動荷重
            for (i = 1; i <= 2; i++)
            {
                // Rows 1 and 2 are given the same initial values in both the dLoadDyn and
                // dCLoadDyn tables, with their enable flags (iLoadDyn, iCLoadDyn) cleared to 0.
                V.iLoadDyn[i] = 0;
                V.dLoadDyn[i, 1] = 1;
                V.dLoadDyn[i, 2] = 0.0001;
                V.dLoadDyn[i, 3] = 0.001;
                V.dLoadDyn[i, 4] = 1;
                V.dLoadDyn[i, 5] = 1000;
                V.dLoadDyn[i, 6] = 0;
                V.iCLoadDyn[i] = 0;
                V.dCLoadDyn[i, 1] = 1;
                V.dCLoadDyn[i, 2] = 0.0001;
                V.dCLoadDyn[i, 3] = 0.001;
                V.dCLoadDyn[i, 4] = 1;
                V.dCLoadDyn[i, 5] = 1000;
                V.dCLoadDyn[i, 6] = 0;
            }
            //動強制変位
            for (i = 3; i <= 6; i++)
            {
                // Rows 3 to 6 share a second set of initial values, again mirrored into the
                // C-prefixed tables and with flags 0.
                V.iLoadDyn[i] = 0;
                V.dLoadDyn[i, 1] = 1;
                V.dLoadDyn[i, 2] = 0.1;
                V.dLoadDyn[i, 3] = 1;
                V.dLoadDyn[i, 4] = 1;
                V.dLoadDyn[i, 5] = 1;
                V.dLoadDyn[i, 6] = 0;
                V.iCLoadDyn[i] = 0;
                V.dCLoadDyn[i, 1] = 1;
                V.dCLoadDyn[i, 2] = 0.1;
                V.dCLoadDyn[i, 3] = 1;
                V.dCLoadDyn[i, 4] = 1;
                V.dCLoadDyn[i, 5] = 1;
                V.dCLoadDyn[i, 6] = 0;
            }

            //-----
            //ﾒｯｼｭ分割
            //-----
            //静荷重
            V.dMeshErr[1] = 0.05;
            // Indices 2, 3, 5 and 6 get a much smaller value than indices 1 and 4.
            V.dMeshErr[2] = 0.000000000000001;
            V.dMeshErr[3] = 0.000000000000001;
            //静強制変位
            V.dMeshErr[4] = 0.05;
            V.dMeshErr[5] = 0.000000000000001;
            V.dMeshErr[6] = 0.000000000000001;

            //***** 以上モデル初期化 *****

            //*****
            //ビットマップの読込み
            //*****
            //描画ビットマップ
            modelbmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);

            //プロットビットマップ
            plotbmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
			mdraw.RefreshDraw();

			//-----
			//Form6
			//-----
			frm6.Top = this.Top + this.Height - frm6.Height - this.statusBar1.Height;
			frm6.Left = this.Left + this.Width - frm6.Width - this.toolBar2.Width - 4;
			//-----
			//Form7-10
			//-----
			frm7.Top = this.Top + this.Height - frm7.Height - this.statusBar1.Height;
			frm7.Left = this.Left + this.Width - frm7.Width - this.toolBar2.Width - 4;
			frm10.Top = this.Top + this.Height - frm10.Height - this.statusBar1.Height;
			frm10.Left = this.Left + this.Width - frm10.Width - this.toolBar2.Width - 4;
			frm8.Top = this.Top + this.Height - frm8.Height - this.statusBar1.Height;
			frm8.Left = this.Left + this.Width - frm8.Width - this.toolBar2.Width - 4;
			frm9.Top = this.Top + this.Height - frm9.Height - this.statusBar1.Height;
			frm9.Left = this.Left + this.Width - frm9.Width - this.toolBar2.Width - 4;
			//-----
			//Form12,13
			//-----
			frm12.Top = this.Top + this.Height - frm12.Height - this.statusBar1.Height;
			frm12.Left = this.Left + this.Width - frm12.Width - this.toolBar2.Width - 4;
			// frm13 and frm15 sit just right of frm2, at 45% and 20% of frm2's height below the
			// main window's top.
			frm13.Top = this.Top + (int)(0.45 * frm2.Height);
			frm13.Left = this.Left + frm2.Width - 4;
			//-----
			//Form14/15
			//-----
			frm14.Top = this.Top + this.Height - frm14.Height - this.statusBar1.Height;
			frm14.Left = this.Left + this.Width - frm14.Width - this.toolBar2.Width - 4;
			frm15.Top = this.Top + (int)(0.2 * frm2.Height);
			frm15.Left = this.Left + frm2.Width;
			//-----
			//Form18,19,20
			//-----
			//自動表示
			frm18.Top = this.pictureBox1.Top + 50;
			// The auto display dialog and the background image dialog open 50 pixels inside
			// pictureBox1's top-left corner.
			frm18.Left = this.pictureBox1.Left + 50;
			//画像貼付けのﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ
			frm19.Top = this.pictureBox1.Top + 50;
			frm19.Left = this.Left + this.Width - frm19.Width - this.toolBar2.Width - 4;
			//背景画像挿入のﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ
			frm20.Top = this.pictureBox1.Top + 50;
			frm20.Left = this.pictureBox1.Left + 50;

			//-----
			//初期設定
			//-----
			for (i = 1; i <= 9; i++)
			{
				// Panels 1 to 9 start with bTopPanel set to true.
				V.bTopPanel[i] = true;
			}

			//===========================================================================
			//バッチ計算は計算して終了（ウィンドウ,設定ファイル,ログはそのまま）
			//===========================================================================
			if (cbatch)
			{
				// Batch mode: cararg[2] is parsed as the calculation type and cararg[3] is the
				// model file. RunBatch's return value becomes the process exit code, so the file
				// loading and panel display below never run.
				Environment.Exit(frm17.RunBatch(cararg[3], int.Parse(cararg[2])));
			}

			//===========================================================================
			//起動時のﾌｧｲﾙを読込
			//===========================================================================
			try
			{
                // Any exception in the loading block is caught below, which logs a failure, closes
                // the file number and clears the restart flag.
                cifile = Microsoft.VisualBasic.FileSystem.FreeFile();
                if (cararg.Length > 1)
				{
					//参照可のﾌｧｲﾙがあれば参照する．
					if (!V.bRebootO)
					{
						// A relative argument is resolved against the current directory before its
						// extension is examined.
						cstr0 = System.IO.Path.GetFullPath(cararg[1]);
						// The readers take the file's full name from the open dialog, as DropReadModel sets it.
						openFileDialog1.FileName = cstr0;
					}
					else
					{
						// On a restart, cararg[1] is ignored and the backup model PolarMBAK.mdl in
						// the user data folder is loaded instead.
						cstr0 = Application.UserAppDataPath + "\\PolarMBAK.mdl";
					}
					int cLen;
					cLen = cstr0.Length;

                    bool chmdl;
                    bool chout;
                    chmdl = false;
                    chout = false;

                    string extstr;
                    extstr = "";
                    // Reset before any reader runs.
                    V.iUsedFileOpen = 0;

					//1:拡張子mdlのﾌｧｲﾙが指定された場合
					extstr = System.IO.Path.GetExtension(cstr0).ToLower();
					if (extstr == ".mdl")
					{
						//ﾌｧｲﾙを開く
						Microsoft.VisualBasic.FileSystem.FileOpen(cifile, cstr0, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);

						//最初の3文字で旧PolarFEMﾌｧｲﾙﾊﾞｰｼﾞｮﾝを判断して読込む．
						cstr3 = Microsoft.VisualBasic.FileSystem.LineInput(cifile);
						cstr3 = cstr3.Substring(0, 3);
						if (Array.IndexOf(new string[] { "202", "203", "301", "302", "303", "304", "305", "306", "311", "312", "320", "321", "330", "340", "341", "342", "343", "344", "345", "346", "347" }, cstr3) >= 0)
						{
							chmdl = model.bReadOldModel(cifile, int.Parse(cstr3));
						}
						else
						{
							Microsoft.VisualBasic.FileSystem.FileClose(cifile);
							Microsoft.VisualBasic.FileSystem.FileOpen(cifile, cstr0, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
							chmdl = model.bReadModel(cifile, chout);
						}

						//読取りに成功した場合はdraw実行
						if (!chmdl)
						{
						    if (V.iPFlag != 2)
                            {
                                plotbmp = null;
                            }
                            else
                            {
                                modelbmp = null;
						    }

							//-----
							//PolarEXT使用後はPolarMBAK.mdlを削除
							//-----
							if (V.bRebootO)
							{
								//ﾌｧｲﾙを閉じてPolarMBAK.mdlを削除
                                Microsoft.VisualBasic.FileSystem.FileClose(cifile);
								// The backup model is deleted only after a successful read; after
								// a failed read it is left in place.
								FileInfo cfi1 = new FileInfo(Application.UserAppDataPath + "\\PolarMBAK.mdl");
								cfi1.Delete();

								//再起動前に開いていたﾌｧｲﾙ名を設定
								cLen = cstr1.Length;
								// The title shows only the file name from cstr1. With an empty
								// cstr1 the title is plain and V.strOWFile and V.strLFile are left
								// unchanged.
								cstr0 = System.IO.Path.GetFileName(cstr1);
								if (cstr0 != "")
								{
									V.strOWFile = cstr1;
									V.strLFile = cstr1;
									this.Text = "PolarFEM" + "  " + cstr0;
								}else
								{
									this.Text = "PolarFEM";
								}
								//モデル表示の初期化
								model.bReadDisplay(false);
								//一時ﾊﾞｯｸｱｯﾌﾟ用VIEWﾃﾞｰﾀﾌｧｲﾙを削除
								cfi1 = new FileInfo(Application.UserAppDataPath + "\\PolarVBAK.txt");
								// The view backup PolarVBAK.txt is deleted as well;
								// FileInfo.Delete does not throw if the file is already gone.
								cfi1.Delete();

								//再描画
								V.bViewRedraw = true;
								// bViewRedraw is true only around this RefreshDraw call and is
								// reset right after it.
								mdraw.RefreshDraw();
								V.bViewRedraw = false;
								// The form is shown before the recovery message is written to the
								// status bar and log.
								this.Show();

								//描画実行と同時にﾛｸﾞﾌｧｲﾙに書込
								this.statusBarPanel4.Text = "PolarEXT再起動に伴う自動回復処理（モデル,ビュー,ログ）を行いました．";
								model.WriteLog();

							    //復帰を考慮して一部を再起動
								this.menuItem70.PerformClick();
							}else
							{
								V.bViewRedraw = true;
								mdraw.RefreshDraw();
								V.bViewRedraw = false;

								//描画実行と同時にﾛｸﾞﾌｧｲﾙに書込
								this.statusBarPanel4.Text = "ﾌｧｲﾙ" + cstr0 + "からﾓﾃﾞﾙを読み込みました．";
								// Status text is written first because WriteLog is called right
								// after it.
								model.WriteLog();
							}
						}

						//-----
						//mdlﾌｧｲﾙのとき
						//-----
						Microsoft.VisualBasic.FileSystem.FileClose(cifile);
					}
					//2:拡張子がoutのﾌｧｲﾙが指定された場合
					else if (extstr == ".out")
					{
						//ﾌｧｲﾙを開く
						Microsoft.VisualBasic.FileSystem.FileOpen(cifile, cstr0, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
						// chout true tells bReadModel that the file is a .out file.
						chout = true;
						chmdl = model.bReadModel(cifile, chout);
                        if (!chmdl)
                        {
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
							//描画実行と同時にﾛｸﾞﾌｧｲﾙに書込
							this.statusBarPanel4.Text = "ﾌｧｲﾙ" + cstr0 + "からﾓﾃﾞﾙと計算結果を読み込みました．";
							model.WriteLog();
                        }
                        Microsoft.VisualBasic.FileSystem.FileClose(cifile);
					}
					//3:拡張子がbmp,gif,jpg,pngのﾌｧｲﾙが指定された場合
                    else if (extstr == ".bmp" | extstr == ".jpg" | extstr == ".gif" | extstr == ".png" | extstr == ".wmf" | extstr == ".tif" | extstr == ".emf" | extstr == ".ico")
                    {
                        // Fits the image inside pictureBox1 while keeping its aspect ratio, then
                        // centres it. For a 800x600 box and a 400x400 image, 1.333 > 1.0, so the
                        // scale is 600/400 = 1.5, size 600x600, x = 100, y = 0. For a 1600x400
                        // image the else branch gives scale 0.5, size 800x200, x = 0, y = 200.
                        V.strBackImage = cstr0;
                        int backimagex;
                        int backimagey;
                        int backimagew;
                        int backimageh;
                        // If Image.FromFile fails, the outer catch reports a read failure.
                        backimage = Image.FromFile(cstr0);
                        int hpicbox;
                        int wpicbox;
                        int himage;
                        int wimage;
                        double wpicratio;
                        double wimageratio;
                        double imageratio;
                        hpicbox = pictureBox1.Height;
                        wpicbox = pictureBox1.Width;
                        wimage = (int)backimage.Width;
                        himage = (int)backimage.Height;
                        wpicratio = (double)wpicbox / (double)hpicbox;
                        wimageratio = (double)wimage / (double)himage;

                        if (wpicratio > wimageratio)
                        {
                            imageratio = (double)hpicbox / (double)himage;
                            backimagew = (int)(wimage * imageratio);
                            backimageh = hpicbox;
                            backimagex = (int)(0.5 * (wpicbox - backimagew));
                            backimagey = 0;
                        }
                        else
                        {
                            imageratio = (double)wpicbox / (double)wimage;
                            backimagew = wpicbox;
                            backimageh = (int)(himage * imageratio);
                            backimagex = 0;
                            backimagey = (int)(0.5 * (hpicbox - backimageh));
                        }
                        // The background image option is always turned on. Its coordinate text
                        // boxes are filled only when V.bShowBI is set, but the V fields below are
                        // always updated.
                        frm20.checkBox1.Checked = true;
                        if (V.bShowBI)
                        {
                            frm20.textBox1.Text = backimagex.ToString();
                            frm20.textBox2.Text = backimagey.ToString();
                            frm20.textBox3.Text = backimagew.ToString();
                            frm20.textBox4.Text = backimageh.ToString();
                        }
                        V.iBackImageX = backimagex;
                        V.iBackImageY = backimagey;
                        V.iBackImageW = backimagew;
                        V.iBackImageH = backimageh;
                        // Labels show the image's original pixel size, not the fitted size.
                        frm20.label10.Text = wimage.ToString();
                        frm20.label11.Text = himage.ToString();
                        mdraw.RefreshDraw();
                        //描画実行と同時にメッセージを表示
                        this.statusBarPanel4.Text = "ﾌｧｲﾙ" + V.strBackImage.ToString() + "からﾊﾞｯｸｲﾒｰｼﾞを読込ました．";
                        model.WriteLog();
                    }

					//4:拡張子がDXFのﾌｧｲﾙ
					else if (extstr == ".dxf")
					{
						int noldL; int noldC;
						// Line and arc counts are saved before the import so the message can
						// report how many were added; if iTLN goes from 10 to 14, the message says
						// 4 lines.
						noldL = V.iTLN; noldC = V.iTCN;
						Microsoft.VisualBasic.FileSystem.FileOpen(cifile, cstr0, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
						chmdl = model.bDxfImport(cifile);
                        if (!chmdl)
                        {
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

                            this.statusBarPanel4.Text = "ファイル" + cstr0.ToString() + "からカーブ(直線" + (V.iTLN - noldL).ToString() + ",円弧" + (V.iTCN - noldC).ToString() + ")をインポートしました．";
                            model.WriteLog();
                        }
                        Microsoft.VisualBasic.FileSystem.FileClose(cifile);
                    }

					//5:拡張子がIGSのﾌｧｲﾙ
					else if (extstr == ".igs" | extstr == ".iges")
					{
						int noldL; int noldC;
						// Same count-difference reporting as the DXF branch; both .igs and .iges
						// go here.
						noldL = V.iTLN; noldC = V.iTCN;
						Microsoft.VisualBasic.FileSystem.FileOpen(cifile, cstr0, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
						chmdl = model.bIgesImport(cifile);
                        if (!chmdl)
                        {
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

                            this.statusBarPanel4.Text = "ファイル" + cstr0.ToString() + "からカーブ(直線" + (V.iTLN - noldL).ToString() + ",円弧" + (V.iTCN - noldC).ToString() + ")をインポートしました．";
                            model.WriteLog();
                        }
                        Microsoft.VisualBasic.FileSystem.FileClose(cifile);
                    }

					//---
					//ﾌｧｲﾙの拡張子が違った場合
					//---
					else
					{
						// Unknown extensions only produce a status and log message; no file is
						// opened.
						this.statusBarPanel4.Text = "読み込みに失敗しました．ファイルの拡張子が正しくありません．";
						model.WriteLog();
					}
				}
				// The restart flag is cleared whether or not a file was given, once loading has
				// been attempted.
				V.bRebootO = false;
			}
			catch
			{
				this.statusBarPanel4.Text = "ファイルの読み込みに失敗しました．";
				model.WriteLog();
				Microsoft.VisualBasic.FileSystem.FileClose(cifile);
				V.bRebootO = false;
			}

            //***** フォーム2/3/4/5の表示 *****
            frm3.Show();
            // frm2 is shown after the other three panels.
            frm4.Show();
            frm5.Show();
            frm2.Show();

            //*****
            //画面のふちを完成
            //*****
            this.frm1_Resize();

			// The maximize comes after all panel positions were computed from the restored
			// geometry.
			if (j == 1)
			{
				this.WindowState = FormWindowState.Maximized;
			}

            this.label5.Visible = false;
            // Processes pending window messages so the shown forms paint before start-up finishes.
            System.Windows.Forms.Application.DoEvents();
            //------
            //ガベージコレクト
            //------
            if (V.bCollect)
            {
                // Forced collection happens only when V.bCollect is set.
                GC.Collect();
            }

            //起動処理の終了
            V.bAppStart = false;

		}
	}
}
