using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;

using Microsoft.VisualBasic;

namespace PolarFEM
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	/// 
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void menuItem68_Click(object sender, System.EventArgs e)
		{
			// 新規作成
			//メッセージ
			//作成したモデルのデータが失われます．空モデルを新しく作成しますか？ OK/Cancel
			if(V.bDirtFlag & (V.iNE!=0|V.iNP!=0|V.iTLN!=0|V.iTCN!=0))
			{
				// The prompt appears only when the dirty flag is set and at least one of the four
				// counts is non-zero. V.bYes is read after the modal dialog closes; if it is
				// false, nothing has been changed yet.
				caution.Text="新規作成";
				caution.label1.Text="作成したモデルのデータが失われます.新規作成を続けますか？";
				caution.label2.Text="(データが完全に削除され,デフォルト表示設定に戻ります)";
				caution.ShowDialog();
				if(!V.bYes)return;
			}
			//計算中の時は中断する
			V.bStopFlag=true;
			V.bAnime=false;
			frm12.BreakFlag=true;
			frm14.BreakFlag=true;
			// This lets pending messages run, so any loop polling bStopFlag or the BreakFlag
			// fields can see them before the model is torn down below.
			Application.DoEvents();
			//アニメーション再生が有るなら止める
			if(frm2.TStart)frm2.button105.PerformClick();
			if(frm2.QStart)frm2.button108.PerformClick();
			V.bWorkFlag = false;
			//モデルクラスのリセット
			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			model.RedimNodes(100,100,100,100,100,1000,100);
			model.ClearDim();
			model.ClearResults();
			calc.ResetFlag();
			calc.DispFileOut();
			V.iMFlag=0;
			mesh.List1Fresh();
			mesh.List2Fresh();
			model.DispReset();
			model.RenumReset();
			model.frm1Reset();
			model.frm2Reset();
			model.frm3Reset();
			model.frm4Reset();
			model.frm5Reset();
			model.ListPReset();
			//タブ関連
			frm3.tabControl1.SelectedIndex=0;
			frm3.tabPage1.Show();
			frm5.tabControl1.SelectedIndex=0;
			frm5.tabPage1.Show();
			frm2.tabControl4.SelectedIndex=0;
			frm2.tabControl1.SelectedIndex=0;
			frm2.tabControl2.SelectedIndex=0;
			frm2.tabPage4.Show();
			//
			frm6.tabControl1.SelectedIndex=0;
			frm6.tabPage1.Show();
			frm6.checkBox72.Checked=true;
			frm6.TopMost=true;
			frm6.Hide();
			V.bShowDisplay = false;
			frm7.tabControl1.SelectedIndex=0;
			frm7.tabPage1.Show();
			frm7.tabControl1.Focus();
			frm7.Hide();
			V.bShowEList = false;
			frm8.tabControl1.SelectedIndex=0;
			frm8.tabPage1.Show();
			frm8.tabControl1.Focus();
			frm8.Hide();
			V.bShowCList = false;
			frm9.button4.Focus();
			frm9.Hide();
			V.bShowTool = false;
			frm10.tabControl1.SelectedIndex=0;
			frm10.tabPage1.Show();
			frm10.tabControl1.Focus();
			frm10.Hide();
			V.bShowPList = false;
			frm12.button1.Focus();
			frm12.Hide();
			V.bShowEigen = false;
			frm14.button1.Focus();
			frm14.Hide();
			V.bShowDyn = false;
			frm18.Hide();
			//
			V.dMeshErr[1]=0.05;
			V.dMeshErr[2]=10e-16;
			V.dMeshErr[3]=10e-16;
			V.dMeshErr[4]=0.05;
			V.dMeshErr[5]=10e-16;
			V.dMeshErr[6]=10e-16;
			V.iTopPanel = 0; //ツールバーの表示を制御
			V.bTopPanel[1]=true;
			V.bTopPanel[2]=true;
			V.bTopPanel[3]=true;
			V.bTopPanel[4]=true;
			V.bTopPanel[5]=true;
			V.bTopPanel[6]=true;
			V.bTopPanel[7]=true;
			//
			this.WindowState=FormWindowState.Normal;
			this.Top=4;
			this.Left=47;
			this.Width=939;
			this.label5.Visible=false;//frm3を下げるために消す処置をしておく
			this.Height=737;
			this.label5.Visible=false;

			// These positions read this.Top and this.Height, so they must follow the size set
			// above. Each window's bottom edge sits just above the status bar and its right edge
			// left of toolBar2. For example, with Top 4, Height 737, a 300-high window and a
			// 22-high status bar, Top is 4+737-300-22 = 419.
			frm6.Top=this.Top+this.Height-frm6.Height-this.statusBar1.Height;
			frm6.Left=this.Left+this.Width-frm6.Width-this.toolBar2.Width-4;
			frm7.Top=this.Top+this.Height-frm7.Height-this.statusBar1.Height;
			frm7.Left=this.Left+this.Width-frm7.Width-this.toolBar2.Width-4;
			frm10.Top=this.Top+this.Height-frm10.Height-this.statusBar1.Height;
			frm10.Left=this.Left+this.Width-frm10.Width-this.toolBar2.Width-4;
			frm8.Top=this.Top+this.Height-frm8.Height-this.statusBar1.Height;
			frm8.Left=this.Left+this.Width-frm8.Width-this.toolBar2.Width-4;
			frm9.Top=this.Top+this.Height-frm9.Height-this.statusBar1.Height;
			frm9.Left=this.Left+this.Width-frm9.Width-this.toolBar2.Width-4;
			frm12.Top=this.Top+this.Height-frm12.Height-this.statusBar1.Height;
			frm12.Left=this.Left+this.Width-frm12.Width-this.toolBar2.Width-4;
			// frm13 is placed 45% of frm2's height below the form top; for a 600-high frm2 that is
			// Top+270.
			frm13.Top=this.Top+(int)(0.45*frm2.Height);
			frm13.Left=this.Left+frm2.Width-4;
			frm14.Top=this.Top+this.Height-frm14.Height-this.statusBar1.Height;
			frm14.Left=this.Left+this.Width-frm14.Width-this.toolBar2.Width-4;
			frm15.Top=this.Top+(int)(0.2*frm2.Height);
			frm15.Left=this.Left+frm2.Width;
			frm18.Top = pictureBox1.Top + 50;
			frm18.Left = pictureBox1.Left + 50;
			frm19.Top=this.pictureBox1.Top + 50;
			frm19.Left=this.Left+this.Width-frm19.Width-this.toolBar2.Width-4;
			frm20.Top=this.pictureBox1.Top + 50;
			frm20.Left=this.pictureBox1.Left + 50;
			//
			frm19.Hide();
			V.strBackImage="";
			pictureBox1.BackgroundImage=null;
			V.iBackImageX=0;
			V.iBackImageY=0;
			V.iBackImageW=0;
			V.iBackImageH=0;
			V.bShowBI = false;
			frm20.checkBox1.Checked=true;
			frm20.label10.Text="0";
			frm20.label11.Text="0";
			frm20.Hide();
			backimage=null;
			//
			V.dVSXM=0;
			V.dVSYM=0;
			V.dVSXP=0;
			V.dVSYP=0;
			V.dWScale=1;
			V.dVScale=1;
			V.dZoom=1;
			V.dZoomP=1;

			model.bUsedFile("",true,true);
			V.strTitle1 ="";
			V.strTitle2="";
			V.strOWFile="";
			V.strLFile="";
			this.Text="PolarFEM";
			V.iNewList[1]=0;
			V.iNewList[2]=0;
			V.iNewList[3]=0;
			V.strCalcInfo1="";
			V.strCalcInfo2="";

			// V.bViewRedraw is true only for the duration of this RefreshDraw call and is set back
			// to false right after.
			V.bViewRedraw = true;
			mdraw.RefreshDraw();
			V.bViewRedraw = false;
			statusBarPanel4.Text="";

			//バックアップファイル初期化
			model.BackUPSave("");
			V.BackUPFlag = false;
			toolBarButton27.ToolTipText="取消：<取消項目>はありません";

			frm2.tabControl1.Focus();
			//
			try
			{
				string strTime;
				//ログファイル終了
				FileSystem.FileClose(V.iLogFile);
				strTime = DateTime.Now.ToString();
				//ログファイル再起動
				V.iLogFile = FileSystem.FreeFile();
				//ApplicationDataフォルダ内に生成
				FileSystem.FileOpen(V.iLogFile, Application.UserAppDataPath + "\\" + V.strLogName, OpenMode.Output, OpenAccess.Default, OpenShare.Shared, -1);
				FileSystem.PrintLine(V.iLogFile, "---------- " + strTime + " ----------");
				FileSystem.PrintLine(V.iLogFile, "PolarFEMをリセットしました");
				// One line of content has been written after the separator, so the log counter
				// restarts at 1.
				V.iNLog = 1;
			}
			catch
			{ }

			// Collection is forced only when V.bCollect is set.
			if(V.bCollect)GC.Collect();//ガーベージ・コレクション強制実行
		}

		private void menuItem69_Click(object sender, System.EventArgs e)
		{
			// Any failure to start the new process is swallowed. The status text and log entry are
			// written only on success.
			try
			{
				// Mono は "\" 入りのパスで起動した PolarFEM のフォルダを誤るため Path.Combine で組む
				System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "PolarFEM.exe"));
				statusBarPanel4.Text="新規PolarFEMを起動しました．";
				model.WriteLog();
			}
			catch
			{}
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			//  ファイルを開く

			if(V.bWorkFlag)
			{
				statusBarPanel4.Text="作業中のためファイルを開けません．作業終了後,再度行ってください．";
				model.WriteLog();
				System.Windows.Forms.Application.DoEvents();
				return;
			}
			
			//メッセージ
			//作成したモデルのデータが失われます．ﾌｧｲﾙを開きますか？ OK/Cancel
			if(V.bDirtFlag & (V.iNE!=0|V.iNP!=0|V.iTLN!=0|V.iTCN!=0))
			{
				caution.Text="ファイルを開く";
				caution.label1.Text="作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
				caution.label2.Text="(計算モデルの変更がありました．復元はできません．)";
				caution.ShowDialog();
				if(!V.bYes)return;
			}

			bool bModel = false;
			bool Result = false;
			int FileHandleNo;
			string strPath;
			string ext;

			FileHandleNo=Microsoft.VisualBasic.FileSystem.FreeFile();
			strPath="";
			ext="";
			V.iUsedFileOpen=0;

			this.openFileDialog1.Title="モデル(.mdl)/計算結果(.out)ファイルを開く";
			this.openFileDialog1.Filter="Polarﾌｧｲﾙ(*.mdl,*.out)|*.mdl;*.out|"
				+"ﾓﾃﾞﾙﾌｧｲﾙ(*.mdl)|*.mdl|計算結果ﾌｧｲﾙ(*.out)|*.out|すべてのﾌｧｲﾙ(*.*)|*.*";
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.FileName="";

			// V.bFileInput and the hidden panel stay set while the dialog is shown. They are
			// restored after it on every path, including Cancel.
			V.bFileInput=true;
			model.ShowPanel(false,1);
			
			if(this.openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					if(openFileDialog1.FileName!="")
					{
						strPath = openFileDialog1.FileName;
						// Lower-casing makes the extension test case-insensitive, so "Beam.MDL" is
						// treated as ".mdl".
						ext=Path.GetExtension(strPath).ToLower();
						try
						{
							// The file is opened before the extension is checked. An unknown
							// extension therefore still opens it and only reports failure; the
							// handle is closed below.
							FileSystem.FileOpen(FileHandleNo, openFileDialog1.FileName, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
							if(ext==".mdl")
							{
								// The undo backup is cleared before reading, so it is gone even
								// when the read then fails.
								model.BackUPSave("");
								V.BackUPFlag = false;
								toolBarButton27.ToolTipText="取消：<取消項目>はありません";

								//ﾃﾞﾌｫﾙﾄﾌｧｲﾙ形式で記述されているか調べ
								string strFile = FileSystem.LineInput(FileHandleNo);
								strFile=strFile.Substring(0, 3);
								if(strFile=="202"||strFile=="203"||strFile=="301"||strFile=="302"||strFile=="303"||strFile=="304"
									||strFile=="305"||strFile=="306"||strFile=="311"||strFile=="312"||strFile=="320"||strFile=="321"||strFile=="330"
									||strFile=="340"||strFile=="341"||strFile=="342"||strFile=="343"||strFile=="344"||strFile=="345"||strFile=="346"||strFile=="347")
								{
									// int.Parse cannot fail here because strFile matched one of
									// the all-digit codes above.
									bModel=model.bReadOldModel(FileHandleNo,int.Parse(strFile));
								}
								else
								{
									// LineInput has already consumed the first line, so the file
									// is closed and reopened on the same handle to make bReadModel
									// start from the top.
									FileSystem.FileClose(FileHandleNo);
									FileSystem.FileOpen(FileHandleNo, openFileDialog1.FileName, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
									bModel=model.bReadModel(FileHandleNo, Result);
								}
								// bReadModel, bSaveModel, bImportFile and bMARCdatFile all return
								// false on success and true on failure, so the success branch is
								// the one where the result is false.
								if(bModel==false)
								{
									// Unless V.iPFlag is 2, plotbmp is dropped; otherwise modelbmp
									// is dropped. This happens before the forced redraw.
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
									statusBarPanel4.Text="ファイル"+openFileDialog1.FileName+"からモデルを読み込みました．";
									model.WriteLog();
								}
								else
								{
									statusBarPanel4.Text="モデルの読み込みに失敗しました．";
									model.WriteLog();
								}
							}
							else if(ext==".out")
							{
								model.BackUPSave("");
								V.BackUPFlag = false;
								toolBarButton27.ToolTipText="取消：<取消項目>はありません";

								// The true argument asks bReadModel to read results as well. The
								// .mdl path passes it as false.
								Result = true;
								bModel=model.bReadModel(FileHandleNo, Result);
								if(bModel==false)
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
									statusBarPanel4.Text="ファイル"+openFileDialog1.FileName+"からモデルと計算結果を読み込みました．";
									model.WriteLog();
								}
								else
								{
									statusBarPanel4.Text="計算結果の読み込みに失敗しました．";
									model.WriteLog();
								}
							}
							else
							{
								statusBarPanel4.Text="読み込みに失敗しました．ファイルの拡張子(.mdl,.out)が正しくありません．";
								model.WriteLog();
							}

						}
						catch
						{
							statusBarPanel4.Text="読み込みに失敗しました．";
							model.WriteLog();
						}
					}
					 // This close runs after both success and the catch. When the dialog is
					 // cancelled the handle was never opened, so nothing is closed.
					 Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
				}
			
			V.bFileInput=false;
			model.ShowPanel(true,1);
			if(V.bCollect)GC.Collect();//ガーベージ・コレクション強制実行
		}

		//  ウィンドウにドロップしたファイルを開く (Model.DropReadModel)
		private void Form1_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops get the Copy effect. Anything else leaves the effect at None, so no
			// drop is delivered.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))e.Effect=DragDropEffects.Copy;
		}

		private void Form1_DragDrop(object sender, DragEventArgs e)
		{
			string[] files=(string[])e.Data.GetData(DataFormats.FileDrop);
			// Only the first dropped path is read; any others are ignored.
			if(files!=null && files.Length>0)model.DropReadModel(files[0]);
		}
		
		
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			// 上書き保存
			if(V.bWorkFlag)
			{
				statusBarPanel4.Text="作業中のため上書き保存できません．作業終了後,再度保存してください．";
				model.WriteLog();
				System.Windows.Forms.Application.DoEvents();
				return;
			}

			bool Result = false;
			int FileHandleNo;
			FileHandleNo=Microsoft.VisualBasic.FileSystem.FreeFile();

			statusBarPanel4.Text="";

			// With an overwrite target set, the model is written straight to it with no dialog.
			// Only this path passes true as the last bSaveModel argument.
			if(V.strOWFile!="")
			{
				try
				{
					Microsoft.VisualBasic.FileSystem.FileOpen( FileHandleNo, V.strOWFile, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
					Result=model.bSaveModel(FileHandleNo,false,true);
					// The handle is closed before the result is checked, so both outcomes leave it
					// closed.
					Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
					if(Result==false)
					{
						statusBarPanel4.Text="ファイル"+V.strOWFile+"にモデルを上書き保存しました．";
						model.WriteLog();
					}
					else
					{
						Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
						statusBarPanel4.Text="モデルの上書き保存に失敗しました．";
						model.WriteLog();
					}
				}
				catch
				{
					Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
					statusBarPanel4.Text="モデルの上書き保存に失敗しました．";
					model.WriteLog();
				}
			}
			else
			{
				this.saveFileDialog1.FileName = "";//ここにパスをセットしてもダメ WinXPのシステムで制限されているらしい
				// The suggested name drops folder and extension; "C:\work\beam.out" becomes
				// "beam".
				if(V.strLFile!="" && V.strLFile.Length>4)
				{
					this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strLFile);
				}
				this.saveFileDialog1.Title="モデルファイル(.mdl)の保存";
				this.saveFileDialog1.Filter = "ﾓﾃﾞﾙﾌｧｲﾙ(*.mdl)|*.mdl|すべてのﾌｧｲﾙ(*.*)|*.*";
				this.saveFileDialog1.FilterIndex = 1;
				this.saveFileDialog1.DefaultExt="mdl";

				V.bFileInput=true;
				model.ShowPanel(false,1);

				if(this.saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					try
					{
						if(this.saveFileDialog1.FileName!="")
						{
							// A fresh handle is taken here; the one from the top of the method was
							// never opened.
							FileHandleNo=Microsoft.VisualBasic.FileSystem.FreeFile();
							Microsoft.VisualBasic.FileSystem.FileOpen( FileHandleNo, this.saveFileDialog1.FileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
							Result=model.bSaveModel(FileHandleNo,false,false);
							if(Result==false)
							{
								statusBarPanel4.Text="ファイル"+this.saveFileDialog1.FileName+"にモデルを保存しました";
								model.WriteLog();
							}
							else
							{
								Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
								statusBarPanel4.Text="モデルの保存に失敗しました．";
								model.WriteLog();
							}
						}
					}
					catch
					{
						statusBarPanel4.Text="モデルの保存に失敗しました．";
						model.WriteLog();
					}
				}
				 // This runs after the dialog whether it was accepted or cancelled.
				 Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
				 V.bFileInput=false;
				 model.ShowPanel(true,1);
			}
			if(V.bCollect)GC.Collect();//ガーベージ・コレクション強制実行
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			//  名前を付けて保存

			if(V.bWorkFlag)
			{
				statusBarPanel4.Text="作業中のため保存できません．作業終了後,再度保存してください．";
				model.WriteLog();
				System.Windows.Forms.Application.DoEvents();
				return;
			}

			bool Result = false;
			int FileHandleNo;
			FileHandleNo=Microsoft.VisualBasic.FileSystem.FreeFile();

			this.saveFileDialog1.Title="モデルファイル(.mdl)の保存";
			this.saveFileDialog1.Filter = "ﾓﾃﾞﾙﾌｧｲﾙ(*.mdl)|*.mdl|すべてのﾌｧｲﾙ(*.*)|*.*";
			this.saveFileDialog1.FilterIndex = 1;
			this.saveFileDialog1.DefaultExt="mdl";
			this.saveFileDialog1.FileName="";

			V.bFileInput=true;
			model.ShowPanel(false,1);
			
			// The overwrite target is preferred over the last loaded file for the suggested name.
			if(V.strOWFile!="")
			{
				this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strOWFile);
			}
			else if(V.strLFile!="" && V.strLFile.Length>4)
			{
				this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strLFile);
			}

			if(this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					if(this.saveFileDialog1.FileName!="")
					{
						Microsoft.VisualBasic.FileSystem.FileOpen( FileHandleNo, this.saveFileDialog1.FileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
						Result=model.bSaveModel(FileHandleNo,false,false);
						if(Result==false)
						{
							statusBarPanel4.Text="ファイル"+this.saveFileDialog1.FileName+"にモデルを保存しました．";
							model.WriteLog();
						}
						else
						{
							statusBarPanel4.Text="モデルの保存に失敗しました．";
							model.WriteLog();
						}
					}
				}
				catch
				{
					statusBarPanel4.Text="モデルの保存に失敗しました．";
					model.WriteLog();
				}
				 Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
			 }
			
			V.bFileInput=false;
			model.ShowPanel(true,1);
			if(V.bCollect)GC.Collect();//ガーベージ・コレクション強制実行
		}

		
		private void menuItem21_Click(object sender, System.EventArgs e)
		{
			// 計算結果の保存

			if(V.bWorkFlag)
			{
				statusBarPanel4.Text="作業中のため保存できません．作業終了後,再度保存してください．";
				model.WriteLog();
				System.Windows.Forms.Application.DoEvents();
				return;
			}

			bool Result = false;
			int FileHandleNo;

			bool b=false;
			// Results count as matching the model when either stored element count equals V.iNE.
			// For example, V.iNE 120 with V.iCalcNE1 120 passes.
			if(V.iCalcNE1==V.iNE|V.iCalcNE2==V.iNE)b=true;
			// No elements, or V.bAFlag false, always counts as a mismatch and brings up the
			// warning, whatever the counts above are.
			if(V.iNE==0||!V.bAFlag)b=false;

			if(!b)
			{
				//メッセージ
				caution.Text="計算結果の保存";
				caution.label1.Text="モデルと計算結果が一致しません.計算結果の保存を続けますか？";
				caution.label2.Text="(再計算を推奨します．計算結果が保存されない場合があります．)";
				caution.ShowDialog();
				if(!V.bYes)return;
			}

			this.saveFileDialog1.Title="計算結果の保存(.out)";
			this.saveFileDialog1.Filter = "計算結果ﾌｧｲﾙ(*.out)|*.out|すべてのﾌｧｲﾙ(*.*)|*.*";
			this.saveFileDialog1.FilterIndex = 1;
			this.saveFileDialog1.DefaultExt="out";
			this.saveFileDialog1.FileName="";

			V.bFileInput=true;
			model.ShowPanel(false,1);
			
			if(V.strOWFile!="" && V.strOWFile.Length>4)
			{
				this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strOWFile);
			}
			else if(V.strLFile!="" && V.strLFile.Length>4)
			{
				this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strLFile);
			}
			if(this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// The handle is taken only after the dialog is accepted, and it is closed after
				// the try on that path.
				FileHandleNo=Microsoft.VisualBasic.FileSystem.FreeFile();
				try
				{
					if(this.saveFileDialog1.FileName!="")
					{
						Microsoft.VisualBasic.FileSystem.FileOpen( FileHandleNo, this.saveFileDialog1.FileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
						Result=model.bSaveModel(FileHandleNo,true,false);
						if(Result==false)
						{
							statusBarPanel4.Text="ファイル"+this.saveFileDialog1.FileName+"に計算結果を保存しました．";
							model.WriteLog();
						}
						else
						{
							statusBarPanel4.Text="計算結果の保存に失敗しました．";
							model.WriteLog();
						}
					}
				}
				catch
				{
					statusBarPanel4.Text="計算結果の保存に失敗しました．";
					model.WriteLog();
				}
				 Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
			 }
			
			V.bFileInput=false;
			model.ShowPanel(true,1);
			if(V.bCollect)GC.Collect();//ガーベージ・コレクション強制実行
		}
		private void menuItem58_Click(object sender, System.EventArgs e)
		{
			//モデルのインポート（結果付も）
			if(V.bWorkFlag)
			{
				statusBarPanel4.Text="作業中のためモデルをインポートできません．作業終了後,再度インポートしてください．";
				model.WriteLog();
				System.Windows.Forms.Application.DoEvents();
				return;
			}

			bool Result = false;
			int FileHandleNo;

			string strPath;
			string ext;
			strPath="";
			ext="";
			FileHandleNo=Microsoft.VisualBasic.FileSystem.FreeFile();
			V.iUsedFileOpen=0;

			this.openFileDialog1.Title="モデルのインポート(.mdl,.out)";
			this.openFileDialog1.Filter="Polarﾌｧｲﾙ(*.mdl,*.out)|*.mdl;*.out|"
				+"ﾓﾃﾞﾙﾌｧｲﾙ(*.mdl)|*.mdl|計算結果ﾌｧｲﾙ(*.out)|*.out|すべてのﾌｧｲﾙ(*.*)|*.*";
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.FileName="";

			V.bFileInput=true;
			model.ShowPanel(false,1);

			if(this.openFileDialog1.ShowDialog() == DialogResult.OK && this.openFileDialog1.FileName!="")
			{
				try
				{
					strPath = this.openFileDialog1.FileName;
					ext=System.IO.Path.GetExtension(strPath).ToLower();
					Microsoft.VisualBasic.FileSystem.FileOpen( FileHandleNo, this.openFileDialog1.FileName, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
					// Both .mdl and .out go to bImportFile; the failure text below names only
					// .mdl.
					if(ext==".mdl"|ext==".out")
					{
						Result=model.bImportFile(FileHandleNo);
						if(Result==false)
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
							statusBarPanel4.Text="ファイル"+this.openFileDialog1.FileName+"からモデルをインポートしました．";
							model.WriteLog();
						}
						else
						{
							statusBarPanel4.Text="モデルのインポートに失敗しました．";
							model.WriteLog();
						}
					}
					else
					{
						statusBarPanel4.Text="モデルのインポートに失敗しました.ファイルの拡張子(.mdl)が正しくありません．";
						model.WriteLog();
					}
				}
				catch
				{
					statusBarPanel4.Text="モデルのインポートに失敗しました．";
					model.WriteLog();
				}
				 Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
			}

			V.bFileInput=false;
			model.ShowPanel(true,1);
			if(V.bCollect)GC.Collect();//ガーベージ・コレクション強制実行
		}

		private void menuItem46_Click(object sender, System.EventArgs e)
		{
			//MARC計算ﾌｧｲﾙ読み込み
			if(V.bWorkFlag)
			{
				statusBarPanel4.Text="作業中のためインポートできません．作業終了後,再度インポートしてください．";
				model.WriteLog();
				System.Windows.Forms.Application.DoEvents();
				return;
			}

			bool dat = true;

			bool Result = false;
			int FileHandleNo;

			string strPath;
			string ext;
			strPath="";
			ext="";
			FileHandleNo=Microsoft.VisualBasic.FileSystem.FreeFile();
			V.iUsedFileOpen=0;

			this.openFileDialog1.Title="MARC計算入力ファイルから形状データインポート";
			this.openFileDialog1.Filter="MARC計算入力ﾌｧｲﾙ(*.dat)|*.dat|すべてのﾌｧｲﾙ(*.*)|*.*";
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.FileName="";
			this.openFileDialog1.DefaultExt="dat";

			V.bFileInput=true;
			model.ShowPanel(false,1);

			if(this.openFileDialog1.ShowDialog() == DialogResult.OK && this.openFileDialog1.FileName!="")
			{
				try
				{
					strPath = this.openFileDialog1.FileName;
					ext=Path.GetExtension(strPath).ToLower();
					Microsoft.VisualBasic.FileSystem.FileOpen( FileHandleNo, this.openFileDialog1.FileName, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
					if(ext==".dat")
					{
						// The same method reads or writes depending on the flag. dat is true here,
						// paired with a file opened for Input; the export below passes false with
						// a file opened for Output.
						Result=model.bMARCdatFile(FileHandleNo,dat);
						if(Result==false)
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
							statusBarPanel4.Text="ファイル"+this.openFileDialog1.FileName+"からMARC計算入力ファイルをインポートしました．";
							model.WriteLog();
						}
						else
						{
							statusBarPanel4.Text="MARC計算入力ファイルのインポートに失敗しました．";
							model.WriteLog();
						}
					}
					else
					{
						statusBarPanel4.Text="MARC計算入力ファイルのインポートに失敗しました．ファイルの拡張子(.dat)が正しくありません．";
						model.WriteLog();
					}
				}
				catch
				{
					statusBarPanel4.Text="MARC計算入力ファイルのインポートに失敗しました．";
					model.WriteLog();
				}
				 Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
			}

			V.bFileInput=false;
			model.ShowPanel(true,1);
			if(V.bCollect)GC.Collect();//ガーベージ・コレクション強制実行
		}

		private void menuItem48_Click(object sender, System.EventArgs e)
		{
			//MARC計算ﾌｧｲﾙ書き出し
			if(V.bWorkFlag)
			{
				statusBarPanel4.Text="作業中のためエクスポートできません．作業終了後,再度エクスポートしてください．";
				model.WriteLog();
				System.Windows.Forms.Application.DoEvents();
				return;
			}

			bool dat = false;

			bool Result = false;
			int FileHandleNo;

			this.saveFileDialog1.Title="MARC計算入力ファイルへ形状データエキスポート";
			this.saveFileDialog1.Filter = "MARC計算入力ﾌｧｲﾙ(*.dat)|*.dat|すべてのﾌｧｲﾙ(*.*)|*.*";
			this.saveFileDialog1.FilterIndex = 1;
			this.saveFileDialog1.DefaultExt="dat";
			this.saveFileDialog1.FileName="";

			V.bFileInput=true;
			model.ShowPanel(false,1);
			
			if(V.strOWFile!="" && V.strOWFile.Length>4)
			{
				this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strOWFile);
			}
			else if(V.strLFile!="" && V.strLFile.Length>4)
			{
				this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(V.strLFile);
			}

			if(this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				FileHandleNo=Microsoft.VisualBasic.FileSystem.FreeFile();
				try
				{
					if(this.saveFileDialog1.FileName!="")
					{
						Microsoft.VisualBasic.FileSystem.FileOpen( FileHandleNo, this.saveFileDialog1.FileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
						Result=model.bMARCdatFile(FileHandleNo,dat);
						if(Result==false)
						{
							statusBarPanel4.Text="ファイル"+this.saveFileDialog1.FileName+"にMARC計算入力ファイルをエクスポートしました．";
							model.WriteLog();
						}
						else
						{
							statusBarPanel4.Text="MARC計算入力ファイルのエクスポートに失敗しました．";
							model.WriteLog();
						}
					}
				}
				catch
				{
					statusBarPanel4.Text="MARC計算入力ファイルのエクスポートに失敗しました．";
					model.WriteLog();
				}
				Microsoft.VisualBasic.FileSystem.FileClose(FileHandleNo);
			 }
			
			V.bFileInput=false;
			model.ShowPanel(true,1);
			if(V.bCollect)GC.Collect();//ガーベージ・コレクション強制実行
		}
	}
}
