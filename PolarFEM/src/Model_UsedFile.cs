using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Model : V
	{
		//---------------------------------------------------------------
		// 使用したファイルのリスト (ファイルメニューの芋づるメニュー)
		// strUsedFile[1] は一時ファイル (PolarEXT 再起動前に書かれるモデルのバックアップ PolarMBAK.mdl),
		// strUsedFile[2]..[8] は最近使用したファイル (新しい順).
		// The list is kept in PolarUSED.txt in the user's application data folder: read at start,
		// saved at close and at a new model.
		//---------------------------------------------------------------
		/// <summary>
		/// add with a name puts that file at the top of the recent files; save writes the list;
		/// neither reads the list back. The menu items are refreshed each time. Like the readers,
		/// it returns true on a fault.
		/// </summary>
		public bool bUsedFile(string name, bool add, bool save = false)
		{
			int i, j;
			string listFile = Application.UserAppDataPath + "\\PolarUSED.txt";
			bool bFault = false;
			if (strUsedFile == null || strUsedFile.Length < 9) strUsedFile = new string[9];
			for (i = 1; i <= 8; i++) if (strUsedFile[i] == null) strUsedFile[i] = "";
			strUsedFile[1] = Application.UserAppDataPath + "\\PolarMBAK.mdl";
			try
			{
				if (add && name != "")
				{
					// 同じファイルはリストから外してから先頭に置く
					j = 8;
					for (i = 2; i <= 8; i++) if (strUsedFile[i] == name) { j = i; break; }
					for (i = j; i > 2; i--) strUsedFile[i] = strUsedFile[i - 1];
					strUsedFile[2] = name;
				}
				else if (!add && !save && File.Exists(listFile))
				{
					string[] lines = File.ReadAllLines(listFile);
					for (i = 2; i <= 8; i++) strUsedFile[i] = i - 2 < lines.Length ? lines[i - 2] : "";
				}
				if (save)
				{
					string[] lines = new string[7];
					for (i = 2; i <= 8; i++) lines[i - 2] = strUsedFile[i];
					File.WriteAllLines(listFile, lines);
				}
			}
			catch
			{
				bFault = true;
			}

			MenuItem[] items = { frm1.menuItem13, frm1.menuItem14, frm1.menuItem15, frm1.menuItem25, frm1.menuItem26, frm1.menuItem33, frm1.menuItem34 };
			for (i = 2; i <= 8; i++)
			{
				items[i - 2].Text = (i - 1).ToString() + " " + strUsedFile[i];
				items[i - 2].Visible = strUsedFile[i] != "";
			}
			frm1.menuItem12.Enabled = File.Exists(strUsedFile[1]);
			return bFault;
		}

		/// <summary>
		/// Opens the file that iUsedFileOpen names (1 the temporary file, 2 to 8 the recent ones) the
		/// way File > Open does: a model (.mdl, older versions by their first three characters) or a
		/// result file (.out).
		/// </summary>
		public void OpenUsedFile()
		{
			string strPath = strUsedFile[iUsedFileOpen];
			string ext = Path.GetExtension(strPath).ToLower();
			bool bModel = true;
			int FileHandleNo = FileSystem.FreeFile();

			if (strPath == "" || !File.Exists(strPath))
			{
				frm1.statusBarPanel4.Text = "ファイル" + strPath + "が見つかりません．";
				WriteLog();
				return;
			}
			bFileInput = true;
			ShowPanel(false, 1);
			try
			{
				FileSystem.FileOpen(FileHandleNo, strPath, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
				if (ext == ".mdl" || ext == ".out")
				{
					BackUPSave("");
					BackUPFlag = false;
					frm1.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";
					string strFile = ext == ".mdl" ? FileSystem.LineInput(FileHandleNo).Substring(0, 3) : "";
					if (ext == ".mdl" && Array.IndexOf(new string[] { "202", "203", "301", "302", "303", "304", "305", "306", "311", "312", "320", "321", "330", "340", "341", "342", "343", "344", "345", "346", "347" }, strFile) >= 0)
					{
						bModel = bReadOldModel(FileHandleNo, int.Parse(strFile));
					}
					else
					{
						FileSystem.FileClose(FileHandleNo);
						FileSystem.FileOpen(FileHandleNo, strPath, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
						bModel = bReadModel(FileHandleNo, ext == ".out");
					}
				}
				if (!bModel)
				{
					if (iPFlag != 2) frm1.plotbmp = null; else frm1.modelbmp = null;
					bViewRedraw = true;
					mdraw.RefreshDraw();
					bViewRedraw = false;
					frm1.statusBarPanel4.Text = "ファイル" + strPath + "から読み込みました．";
				}
				else
				{
					frm1.statusBarPanel4.Text = "読み込みに失敗しました．";
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text = "読み込みに失敗しました．";
			}
			WriteLog();
			FileSystem.FileClose(FileHandleNo);
			bFileInput = false;
			ShowPanel(true, 1);
		}
	}
}
