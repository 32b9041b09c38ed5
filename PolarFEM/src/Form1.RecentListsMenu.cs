/*
 * Handles the menu commands for reopening files from numbered slots, closing the main window, and
 * showing the list and display forms. Each reopen handler first refuses to run while V.bWorkFlag
 * is set, then asks through the caution dialog before discarding a changed, non-empty model. It
 * then sets V.iUsedFileOpen to its slot number around a call to model.OpenUsedFile. Form1_Closing
 * does the matching shutdown: it stops running work, finalises the log file, and writes screen and
 * display settings into the user's application data folder. The list handlers clear a form, show
 * it, and then fill it through model calls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Media;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Deployment.Application;

namespace PolarFEM
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens slot 4. menuItem25, menuItem26, menuItem33 and menuItem34 repeat these steps for
		/// slots 5 to 8.
		/// </summary>
		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			// While other work is running, the handler only posts a status message, calls
			// model.WriteLog and pumps events so the status bar repaints, then returns without
			// opening anything.
			if (V.bWorkFlag) {
				statusBarPanel4.Text = "作業中のためファイルを開けません．作業終了後,再度行ってください．";
				model.WriteLog();
				Application.DoEvents();
				return;
			}

			// The non-short-circuit & and | evaluate every term. The prompt appears only if the
			// model is dirty and at least one count is nonzero. For example, bDirtFlag true with
			// iNE=0 and iNP=3 prompts, while bDirtFlag true with all four counts at 0 opens the
			// file without asking.
			if (V.bDirtFlag & (V.iNE != 0 | V.iNP != 0 | V.iTLN != 0 | V.iTCN != 0)) {
				caution.Text = "ﾌｧｲﾙを開く";
				caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
				caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
				caution.ShowDialog();
				if (!V.bYes) {
					return;
				}
			}

			// The slot number is held in V.iUsedFileOpen only for the duration of the OpenUsedFile
			// call and is reset to 0 afterwards.
			V.iUsedFileOpen = 4;
			model.OpenUsedFile();
			V.iUsedFileOpen = 0;
			// A forced collection runs only when V.bCollect is set.
			if (V.bCollect) {
				System.GC.Collect();
			}
		}

		private void menuItem25_Click(object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				statusBarPanel4.Text = "作業中のためファイルを開けません．作業終了後,再度行ってください．";
				model.WriteLog();
				Application.DoEvents();
				return;
			}

			if (V.bDirtFlag & (V.iNE != 0 | V.iNP != 0 | V.iTLN != 0 | V.iTCN != 0)) {
				caution.Text = "ﾌｧｲﾙを開く";
				caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
				caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
				caution.ShowDialog();
				if (!V.bYes) {
					return;
				}
			}

			V.iUsedFileOpen = 5;
			model.OpenUsedFile();
			V.iUsedFileOpen = 0;
			if (V.bCollect) {
				System.GC.Collect();
			}
		}

		private void menuItem26_Click(object sender, System.EventArgs e)
		{
            if (V.bWorkFlag)
            {
                statusBarPanel4.Text = "作業中のためファイルを開けません．作業終了後,再度行ってください．";
                model.WriteLog();
                Application.DoEvents();
                return;
            }

            if (V.bDirtFlag & (V.iNE != 0 | V.iNP != 0 | V.iTLN != 0 | V.iTCN != 0))
            {
                caution.Text = "ﾌｧｲﾙを開く";
                caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
                caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
                caution.ShowDialog();
                if (!V.bYes)
                {
                    return;
                }
            }

            V.iUsedFileOpen = 6;
            model.OpenUsedFile();
            V.iUsedFileOpen = 0;
            if (V.bCollect)
            {
                System.GC.Collect();
            }
        }

		private void menuItem33_Click(object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				statusBarPanel4.Text = "作業中のためファイルを開けません．作業終了後,再度行ってください．";
				model.WriteLog();
				Application.DoEvents();
				return;
			}

			if (V.bDirtFlag & (V.iNE != 0 | V.iNP != 0 | V.iTLN != 0 | V.iTCN != 0)) {
				caution.Text = "ﾌｧｲﾙを開く";
				caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
				caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
				caution.ShowDialog();
				if (!V.bYes) {
					return;
				}
			}

			V.iUsedFileOpen = 7;
			model.OpenUsedFile();
			V.iUsedFileOpen = 0;
			if (V.bCollect) {
				System.GC.Collect();
			}
		}

		private void menuItem34_Click(object sender, System.EventArgs e)
		{
			if (V.bWorkFlag) {
				statusBarPanel4.Text = "作業中のためファイルを開けません．作業終了後,再度行ってください．";
				model.WriteLog();
				Application.DoEvents();
				return;
			}

			if (V.bDirtFlag & (V.iNE != 0 | V.iNP != 0 | V.iTLN != 0 | V.iTCN != 0)) {
				caution.Text = "ﾌｧｲﾙを開く";
				caution.label1.Text = "作成したモデルのデータが失われます.ﾌｧｲﾙ読込を続けますか？";
				caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
				caution.ShowDialog();
				if (!V.bYes) {
					return;
				}
			}

			V.iUsedFileOpen = 8;
			model.OpenUsedFile();
			V.iUsedFileOpen = 0;
			if (V.bCollect) {
				System.GC.Collect();
			}
		}

		/// <summary>
		/// Close raises Form1_Closing, so the confirmation and the settings save below also apply
		/// to this menu command.
		/// </summary>
		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Saves state on shutdown, or cancels the close if the user declines to lose unsaved model
		/// data.
		/// </summary>
		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			FileInfo logfileinf;
			int iFileNo;
			int iWinMaximized = 0;
			int iImage = 0;

			string str1;
			string strFileName;

			// On the V.bRebootE path, the handler stops work, calls bUsedFile and closes the log,
			// then returns. It skips the prompt, the log copy, and every settings file written
			// further down.
			if (V.bRebootE) {
				V.bStopFlag = true;
				V.bAnime = false;
				frm12.BreakFlag = true;
				frm14.BreakFlag = true;
				Application.DoEvents();

				model.bUsedFile("", false, true);
				FileSystem.FileClose(V.iLogFile);
				return;
			}

			if (V.bDirtFlag & (V.iNE != 0 | V.iNP != 0 | V.iTLN != 0 | V.iTCN != 0)) {
				caution.Text = "PolarFEMの終了";
				caution.label1.Text = "作成したモデルのデータが失われます.終了しますか？";
				caution.label2.Text = "(計算モデルの変更がありました．復元はできません．)";
				caution.ShowDialog();
				if (!V.bYes) {
					// Setting e.Cancel keeps the form open, and the status bar is cleared.
					e.Cancel = true;
					statusBarPanel4.Text = "";
					return;
				}
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			Application.DoEvents();

			// The stop and break flags are set and events are pumped before bUsedFile runs, so
			// running loops can see the flags first.
			V.bStopFlag = true;
			V.bAnime = false;
			frm12.BreakFlag = true;
			frm14.BreakFlag = true;
			Application.DoEvents();

			model.bUsedFile("", false, true);

			try {
				FileSystem.PrintLine(V.iLogFile, "PolarFEMを終了しました");
				FileSystem.FileClose(V.iLogFile);
				// The session log is copied over PolarLOG.txt and then deleted. Any failure here
				// is swallowed, so shutdown continues.
				logfileinf = new FileInfo(Application.UserAppDataPath + "\\" + V.strLogName);
				logfileinf.CopyTo(Application.UserAppDataPath + "\\PolarLOG.txt", true);
				logfileinf.Delete();
			} catch {
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			Application.DoEvents();

			// The display settings go to PolarDSP.txt, which bReadDisplay reads at the next start.
			model.bSaveDisplay(true);

			// FreeFile supplies an unused file number. Both the normal path and the catch path
			// close it.
			iFileNo = FileSystem.FreeFile();
			try {
				iWinMaximized = 0;
				iImage = 0;
				strFileName = Application.UserAppDataPath + "\\PolarSCR.txt";
				FileSystem.FileOpen(iFileNo, strFileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
				FileSystem.PrintLine(iFileNo, "#Polar screen setting file produced by Polar" + V.iVersion);
				FileSystem.PrintLine(iFileNo, "version");
				FileSystem.WriteLine(iFileNo, V.iVersion);

				// The window state is stored as 0 for normal, 1 for maximized and 2 for minimized.
				if ((WindowState == FormWindowState.Maximized)) {
					iWinMaximized = 1;
				}
				if ((WindowState == FormWindowState.Minimized)) {
					iWinMaximized = 2;
				}
				if ((backimage != null)) {
					iImage = 1;
				}

				FileSystem.WriteLine(iFileNo, "iMaximized", iWinMaximized);
				FileSystem.WriteLine(iFileNo, "iPosition", Top, Left);
				FileSystem.WriteLine(iFileNo, "iFormSize", Bounds.Width, Bounds.Height);
				// Write does not end the line, so the PrintLine that follows puts V.strBackImage
				// on the same record as the image flag and geometry.
				FileSystem.Write(iFileNo, "BackImage", iImage, V.iBackImageX, V.iBackImageY, V.iBackImageW, V.iBackImageH);
				FileSystem.PrintLine(iFileNo, V.strBackImage);
				FileSystem.FileClose(iFileNo);
			} catch {
				FileSystem.FileClose(iFileNo);
			}

			// The background image is kept as PolarIMG.png only when one is loaded. A save error
			// is ignored.
			if (!ReferenceEquals(backimage, null)) {
				try {
					str1 = Application.UserAppDataPath + "\\PolarIMG.png";
					backimage.Save(str1, System.Drawing.Imaging.ImageFormat.Png);
				} catch {
				}
			}
		}

        /// <summary>
        /// frm6Refresh runs before Show, so the form appears with current values.
        /// </summary>
        private void menuItem29_Click(object sender, System.EventArgs e)
		{
			frm6Refresh();
			V.bShowDisplay = true;
			frm6.Show();
			frm6.Activate();
			frm6.button31.Focus();
		}

		private void menuItem30_Click(object sender, System.EventArgs e)
		{
			// The wait cursor brackets the list fill. DoEvents after clearing and showing lets the
			// empty form paint before EList and NList populate it.
			model.WaitCursor(true, 0);
			frm7.listBox1.Items.Clear();
			frm7.listBox2.Items.Clear();
			Application.DoEvents();
			frm7.Show();
			Application.DoEvents();
			model.EList();
			model.NList();
			Application.DoEvents();
			frm7.Activate();
			frm7.button31.Focus();
			V.bShowEList = true;
			model.WaitCursor(false, 0);
		}

		private void menuItem35_Click(object sender, System.EventArgs e)
		{
			int k;
			int iNewIMat, iNewDMat, iNewPMat;
			iNewIMat = 1;
			iNewDMat = 1;
			iNewPMat = 1;

			// Each default becomes one past the highest k whose flag is 1, not the first gap. With
			// iReNM=4 and iIDMatM flags 1,0,1,0, iNewIMat ends at 4. With no flags set, it stays
			// 1.
			for (k = 1; k <= V.iReNM; k++) {
				if (V.iIDMatM[k] == 1) {
					iNewIMat = k + 1;
				}
				if (V.iIDMatD[k] == 1) {
					iNewDMat = k + 1;
				}
				if (V.iIDMatP[k] == 1) {
					iNewPMat = k + 1;
				}
			}

			frm10.textBox11.Text = iNewIMat.ToString();
			frm10.textBox12.Text = iNewDMat.ToString();
			frm10.textBox13.Text = iNewPMat.ToString();
			frm10.listBox1.Items.Clear();
			frm10.listBox2.Items.Clear();
			frm10.listBox3.Items.Clear();
			Application.DoEvents();

			frm10.Show();
			Application.DoEvents();
			model.MList();
			model.TList();
			model.PList();
			Application.DoEvents();
			V.bShowPList = true;
			frm10.Activate();
			frm10.button31.Focus();
		}

		private void menuItem22_Click(object sender, System.EventArgs e)
		{
			// Same pattern as menuItem30: frm8 is cleared and shown, then filled by LList and
			// AList.
			model.WaitCursor(true, 0);
			frm8.listBox1.Items.Clear();
			frm8.listBox2.Items.Clear();
			Application.DoEvents();
			frm8.Show();
			Application.DoEvents();
			model.LList();
			model.AList();
			Application.DoEvents();
			frm8.Activate();
			frm8.button31.Focus();
			V.bShowCList = true;
			model.WaitCursor(false, 0);
		}
	}
}
