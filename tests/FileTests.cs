/*
 * Every test drives PolarFEM through the forms of an App and the static model state V, which all
 * tests share. Each test therefore begins with App.Fresh(), which empties the model. It then
 * builds a model in V (MakeModel) or writes a file, presses menu items or raises events, and
 * checks V fields, the status bar text, the window title and the recent-file menu. Files go to one
 * temp folder that the runs reuse. Some tests delete their file first so that an earlier run's
 * copy cannot pass for this run's output.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PolarFEM;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The File menu jobs: new, save and open, older model files, result files, import, a
	/// dropped file and the refusal of a file that is not a model. The menu items' file dialogs are
	/// answered as a user answers them (AnswerFileDialog); other files are opened the way the
	/// recent-file items open them: the path goes into V.strUsedFile[2] and File > "1" is clicked.
	/// </summary>
	public class FileTests
	{
		/// <summary>
		/// Always the same folder, created if it is missing. Tests overwrite or delete their own
		/// files in it.
		/// </summary>
		static string Dir()
		{
			string d = Path.Combine(Path.GetTempPath(), "61_filetests");
			Directory.CreateDirectory(d);
			return d;
		}

		/// <summary>A one-element plate: 4 nodes, two fixed, a force, a tie, a node temperature, a line and an arc.</summary>
		static void MakeModel()
		{
			V.iNP = 4;
			// Index 0 is a dummy because the V arrays are used from index 1. The nodes are (0,0),
			// (2,0), (2,1) and (0,1).
			double[] x = { 0, 0, 2, 2, 0 }, y = { 0, 0, 0, 1, 1 };
			for (int i = 1; i <= 4; i++) { V.dXX[i] = x[i]; V.dYY[i] = y[i]; }
			V.iNE = 1;
			// iINode is [corner, element]: element 1 runs through nodes 1 to 4 in that order.
			for (int k = 1; k <= 4; k++) V.iINode[k, 1] = k;
			V.iMatM[1] = 1; V.iMatD[1] = 1; V.iMatP[1] = 1;
			V.dEE[1] = 7.0e10; V.dPP[1] = 0.25; V.dHH[1] = 0.002;
			// Each column of iIB is one constraint, with the node in row 1 and two flags below it.
			// Column 1 fixes node 1 in both. Column 4 has node 4 with only the first flag set and
			// a value in dIBY[4]. A later drop test uses iIB[2, 4] going from 1 to 0 to show the
			// old model was cleared.
			V.iIB[1, 1] = 1; V.iIB[2, 1] = 1; V.iIB[3, 1] = 1;
			V.iIB[1, 4] = 4; V.iIB[2, 4] = 1; V.iIB[3, 4] = 0; V.dIBY[4] = 0.5;
			V.bSFXY[3] = true; V.dFX[3] = 100; V.dFY[3] = -50;
			V.iTLN = 1; V.dLx1[1] = 0; V.dLy1[1] = 0; V.dLx2[1] = 2; V.dLy2[1] = 0; V.iLDiv[1] = 4;
			V.iTCN = 1; V.dCntX[1] = 1; V.dCntY[1] = 1; V.dRad[1] = 0.5; V.dAng1[1] = 0; V.dAng2[1] = 90; V.iCDiv[1] = 3;
			V.iNTie = 1; V.iTieNode[1, 1] = 2; V.iTieNode[2, 1] = 3; V.iTieNode[3, 1] = 1;
			V.bSNTemp[2] = true; V.dNTemp[2] = 300; V.iCNTemp[2] = 3;
			V.strTitle1 = "plate";
			// The comma inside the title checks that a comma-separated file keeps it whole through
			// a save and reopen.
			V.strTitle2 = "one, element";
			// Set so that Save can be seen to clear it.
			V.bDirtFlag = true;
		}

		/// <summary>An older model file as bReadOldModel reads it (versions 3.11 to 3.47); the first three characters give the version.</summary>
		static string OldModel(string version)
		{
			// One temperature row, repeated nine times in the temperature section below.
			string t = "1,1,1,0,0\r\n";
			// The version is joined in front of the header. Sections follow in a fixed order, and
			// the assertions rely on node 3 at (3,1), material 2 with E = 2.1E+11 and a thermal
			// value of 1.17E-05, and a force of -10 in y on node 3.
			return version + " Polar model file\r\nold title\r\nsecond\r\n2004/05/23\r\n100,100,10,10,10,0\r\n"
				+ "parameter\r\n4,1,10,1\r\ncoordinate\r\n1,0,0\r\n2,3,0\r\n3,3,1\r\n4,0,1\r\n"
				+ "connectivity\r\n1,1,2,3,4\r\nmaterial\r\n1\r\n2,2.1E+11,0.3,0.01\r\n"
				+ "property\r\n1,2,1.17E-05,1,1\r\ntemperature\r\n" + t + t + t + t + t + t + t + t + t
				+ "constraints\r\n1\r\n1,1,1,0,0\r\nforce\r\n1\r\n3,0,-10\r\nconductance\r\n1\r\n1,52,52\r\n"
				+ "n_temperature\r\n0\r\nn_generation\r\n0\r\nh_transfer\r\n0\r\npiezo\r\n1\r\n1,-1.95E-10,3.6E-10\r\n"
				+ "rectangle\r\n0\r\ncircle\r\n0\r\n";
		}

		/// <summary>Drops the file on the main window (the form's DragDrop event).</summary>
		static void Drop(App app, string path)
		{
			// A FileDrop payload holding one path, the form the DragDrop handler reads.
			var data = new DataObject(DataFormats.FileDrop, new[] { path });
			// OnDragDrop is protected on Control, so it is invoked through reflection on frm1 to
			// raise DragDrop without a real mouse drag.
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(app.frm1, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
		}

		static void OpenRecent(App app, string path)
		{
			// Marked unchanged, so the open does not meet a model flagged as edited.
			V.bDirtFlag = false;
			// Slot 2 is the first recent file, the one menuItem13 ("1") shows and opens.
			V.strUsedFile[2] = path;
			app.frm1.menuItem13.PerformClick();
		}

		[Fact]
		public void SaveThenOpenGivesBackTheModel()
		{
			var app = App.Fresh();
			string path = Path.Combine(Dir(), "plate.mdl");
			File.Delete(path);
			MakeModel();
			// Panel values on frm3 are set so the round trip can show they are stored in the model
			// file and restored on open.
			app.frm3.textBox4.Text = "1.234E+005";
			app.frm3.checkBox1.Checked = true;
			// File > Save As: the file becomes the one Save overwrites and the first recent file
			App.AnswerFileDialog(app.frm1.saveFileDialog1, path);
			app.frm1.menuItem6.PerformClick();
			// Save As also clears the dirty flag, makes the path the Save target, puts the file
			// name in the title and makes it recent file 1.
			Assert.Equal("ファイル" + path + "にモデルを保存しました．", app.frm1.statusBarPanel4.Text);
			Assert.False(V.bDirtFlag);
			Assert.Equal(path, V.strOWFile);
			Assert.Equal("PolarFEM  plate.mdl", app.frm1.Text);
			Assert.Equal("1 " + path, app.frm1.menuItem13.Text);
			// Kept to compare against the Save at the end.
			string saved = File.ReadAllText(path);

			// File > New empties the model
			app.frm1.menuItem68.PerformClick();
			// New leaves no nodes or lines, no Save target, and a bare title.
			Assert.Equal(0, V.iNP);
			Assert.Equal(0, V.iTLN);
			Assert.Equal("", V.strOWFile);
			Assert.Equal("PolarFEM", app.frm1.Text);

			App.AnswerFileDialog(app.frm1.openFileDialog1, path);
			app.frm1.menuItem3.PerformClick();
			// Open restores every part of MakeModel: nodes, connectivity, material, constraint
			// value, force, tie, node temperature, line, arc and the title with its comma.
			Assert.Equal("ファイル" + path + "からモデルを読み込みました．", app.frm1.statusBarPanel4.Text);
			Assert.Equal(4, V.iNP);
			Assert.Equal(1, V.iNE);
			Assert.Equal(2.0, V.dXX[3]);
			Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { V.iINode[1, 1], V.iINode[2, 1], V.iINode[3, 1], V.iINode[4, 1] });
			Assert.Equal(7.0e10, V.dEE[1]);
			Assert.Equal(0.5, V.dIBY[4]);
			Assert.Equal(-50.0, V.dFY[3]);
			Assert.Equal(3, V.iTieNode[2, 1]);
			Assert.Equal(300.0, V.dNTemp[2]);
			Assert.Equal(4, V.iLDiv[1]);
			Assert.Equal(90.0, V.dAng2[1]);
			Assert.Equal("one, element", V.strTitle2);
			Assert.Equal("1.234E+005", app.frm3.textBox4.Text);
			Assert.True(app.frm3.checkBox1.Checked);
			Assert.Equal(path, V.strOWFile);
			// File > Save writes what was read back: the same file, line for line
			app.frm1.menuItem5.PerformClick();
			Assert.Equal("ファイル" + path + "にモデルを上書き保存しました．", app.frm1.statusBarPanel4.Text);
			// A text-equal file after an open-then-save means every field written was read back
			// unchanged.
			Assert.Equal(saved, File.ReadAllText(path));
		}

		[Fact]
		public void OpenReadsAnOlderModelFile()
		{
			var app = App.Fresh();
			string path = Path.Combine(Dir(), "old330.mdl");
			// A version 330 file, in the older layout that bReadOldModel handles.
			File.WriteAllText(path, OldModel("330"));
			OpenRecent(app, path);
			// An older file reports a shorter message than the current model open does.
			Assert.Equal("ファイル" + path + "から読み込みました．", app.frm1.statusBarPanel4.Text);
			Assert.Equal(4, V.iNP);
			Assert.Equal(1, V.iNE);
			// x of node 3 comes from the old file's coordinate row "3,3,1".
			Assert.Equal(3.0, V.dXX[3]);
			Assert.Equal(4, V.iINode[4, 1]);
			Assert.Equal(2, V.iMatM[1]);
			Assert.Equal(2.1e11, V.dEE[2]);
			Assert.Equal(1.17e-5, V.dBB[2]);
			Assert.Equal(1, V.iIB[3, 1]);
			Assert.Equal(-10.0, V.dFY[3]);
			Assert.Equal("old title", V.strTitle1);
			Assert.Equal(path, V.strOWFile);
		}

		[Fact]
		public void SavedResultsAreReadBackByOpen()
		{
			var app = App.Fresh();
			string path = Path.Combine(Dir(), "plate.out");
			MakeModel();
			// Sizes the result arrays for the 4-node, 1-element model before values are written
			// into them.
			app.model.RedimResults();
			V.dUU[3] = 1.5e-3; V.dVV[3] = -2.5e-4;
			V.dSX[2, 3, 1] = 4.5e6; V.dTXY[1, 1, 1] = -7;
			// Marks the results as those of a finished calculation on this mesh.
			V.iCalcNE1 = V.iNE; V.iCalcNP1 = V.iNP; V.bAFlag = true;
			V.strCalcDate = "2024/01/02 03:04:05";
			File.Delete(path);
			App.AnswerFileDialog(app.frm1.saveFileDialog1, path);
			// Saving results does not make the file the Save target, but it does add it to the
			// recent files.
			app.frm1.menuItem21.PerformClick();
			Assert.Equal("ファイル" + path + "に計算結果を保存しました．", app.frm1.statusBarPanel4.Text);
			Assert.Equal("", V.strOWFile);
			Assert.Equal(path, V.strUsedFile[2]);

			// The returned App is not kept; app's forms go on being used below.
			App.Fresh();
			OpenRecent(app, path);
			Assert.Equal("ファイル" + path + "から読み込みました．", app.frm1.statusBarPanel4.Text);
			Assert.Equal(4, V.iNP);
			Assert.True(V.bAFlag);
			Assert.Equal(1, V.iCalcNE1);
			Assert.Equal(1.5e-3, V.dUU[3]);
			Assert.Equal(-2.5e-4, V.dVV[3]);
			Assert.Equal(4.5e6, V.dSX[2, 3, 1]);
			Assert.Equal(-7.0, V.dTXY[1, 1, 1]);
			Assert.Equal("2024/01/02 03:04:05", V.strCalcDate);
			Assert.Equal("", V.strOWFile);
			// A result file is remembered in strLFile, while strOWFile stays empty.
			Assert.Equal(path, V.strLFile);
		}

		[Fact]
		public void ImportAddsTheFileModelToTheOpenOne()
		{
			var app = App.Fresh();
			string path = Path.Combine(Dir(), "part.mdl");
			MakeModel();
			// Setting the target directly lets Save (menuItem5) write without a dialog.
			V.strOWFile = path;
			app.frm1.menuItem5.PerformClick();
			Assert.False(V.bDirtFlag);

			// the open model keeps its nodes, the file's come after them, and the model is marked changed
			App.AnswerFileDialog(app.frm1.openFileDialog1, path);
			app.frm1.menuItem58.PerformClick();
			Assert.Equal("ファイル" + path + "からモデルをインポートしました．", app.frm1.statusBarPanel4.Text);
			// Imported data is appended with offsets: 4 + 4 nodes and 1 + 1 elements. The file's
			// node 3 becomes node 7 (x = 2.0), element 2 joins nodes 5 to 8, and material 1
			// becomes material 2 with the same E.
			Assert.Equal(8, V.iNP);
			Assert.Equal(2, V.iNE);
			Assert.True(V.bDirtFlag);
			Assert.Equal(2.0, V.dXX[7]);
			Assert.Equal(new[] { 5, 6, 7, 8 }, new[] { V.iINode[1, 2], V.iINode[2, 2], V.iINode[3, 2], V.iINode[4, 2] });
			Assert.Equal(2, V.iMatM[2]);
			Assert.Equal(7.0e10, V.dEE[2]);
			// The force on the file's node 3 moves to node 7; the line and arc counts each grow
			// from 1 to 2.
			Assert.True(V.bSFXY[7]);
			Assert.Equal(2, V.iTLN);
			Assert.Equal(2, V.iTCN);
		}

		[Fact]
		public void AFileThatIsNotAModelIsRefusedAndTheModelKept()
		{
			var app = App.Fresh();
			MakeModel();
			string bad = Path.Combine(Dir(), "notes.mdl");
			// The header and version look like a model, but the text after "maximum" is not, so
			// the read fails partway.
			File.WriteAllText(bad, "#Polar model file\r\nversion\r\n410\r\nmaximum\r\nthis is not a model\r\n");
			OpenRecent(app, bad);
			Assert.Equal("読み込みに失敗しました．", app.frm1.statusBarPanel4.Text);
			// The failed read leaves all of MakeModel's model in place.
			Assert.Equal(4, V.iNP);
			Assert.Equal(1, V.iNE);
			Assert.Equal(2.0, V.dXX[3]);
			Assert.Equal(3, V.iINode[3, 1]);
			Assert.Equal(7.0e10, V.dEE[1]);
			// The refused path does not become the Save target.
			Assert.NotEqual(bad, V.strOWFile);
		}

		[Fact]
		public void AFileDroppedOnTheWindowIsOpened()
		{
			var app = App.Fresh();
			MakeModel();
			// Unchanged, so the drop can replace the model directly.
			V.bDirtFlag = false;
			string old = Path.Combine(Dir(), "old320.mdl");
			File.WriteAllText(old, OldModel("320"));
			Drop(app, old);
			// A dropped file reports with a message spelled differently from the menu open's.
			Assert.Equal("ﾌｧｲﾙ" + old + "からﾓﾃﾞﾙを読み込みました．", app.frm1.statusBarPanel4.Text);
			Assert.Equal("old title", V.strTitle1);
			Assert.Equal(3.0, V.dXX[3]);
			Assert.Equal(0, V.iIB[2, 4]);   // the model before it is gone
			// Lines are gone as well, so the drop replaced the model rather than adding to it.
			Assert.Equal(0, V.iTLN);

			// a 2-D plot file (version 1000 to 1999) is handed to bReadPlot2D: mesh and a transient scalar
			string plot = Path.Combine(Dir(), "plot2d.mdl");
			// Four nodes and one element, then one transient step at time 0.5. Scalar rows are
			// step,node,value: step 0 fills dValue and step 1 fills dValue1[node, 1], so node 3
			// gets 30 and node 4 at step 1 gets 41.
			File.WriteAllText(plot, "#2D plot\r\nversion\r\n1000\r\ntitle\r\n\"heat\"\r\n\"2d\"\r\nparameter\r\n4,1\r\n"
				+ "coordinate\r\n1,0,0\r\n2,1,0\r\n3,1,1\r\n4,0,1\r\nconnectivity\r\n1,1,2,3,4\r\n"
				+ "transient\r\n1\r\n0.5\r\nscalar\r\n0,1,10\r\n0,2,20\r\n0,3,30\r\n0,4,40\r\n1,1,11\r\n1,2,21\r\n1,3,31\r\n1,4,41\r\n");
			Drop(app, plot);
			Assert.Equal("ﾌｧｲﾙ" + plot + "からﾓﾃﾞﾙを読み込みました．", app.frm1.statusBarPanel4.Text);
			Assert.Equal("heat", V.strTitle1);
			Assert.Equal(4, V.iNP);
			Assert.Equal(1.0, V.dXX[3]);
			Assert.True(V.bAFlag);
			Assert.Equal(30.0, V.dValue[3]);
			Assert.Equal(41.0, V.dValue1[4, 1]);
			Assert.Equal(0.5, V.dTimeDyn[1]);
			// A plot is not made the Save target.
			Assert.Equal("", V.strOWFile);
		}
	

		[Fact]
		public void RecentFilesKeepTheLatestFirstAndOnceAcrossAStart()
		{
			var app = App.Fresh();
			string a = Path.Combine(Dir(), "a.mdl"), b = Path.Combine(Dir(), "b.mdl");
			// With true, each call puts the path first. Adding a again after b moves it back to
			// the top without a second entry, which gives [2] = a, [3] = b and no a in [4].
			app.model.bUsedFile(a, true);
			app.model.bUsedFile(b, true);
			app.model.bUsedFile(a, true);
			Assert.Equal(a, V.strUsedFile[2]);
			Assert.Equal(b, V.strUsedFile[3]);
			Assert.NotEqual(a, V.strUsedFile[4]);
			// menuItem14 shows the second recent file, numbered "2".
			Assert.Equal("2 " + b, app.frm1.menuItem14.Text);

			// New writes the list; the start reads it back
			app.frm1.menuItem68.PerformClick();
			// The slots are emptied so that the values checked next can only come from the stored
			// list.
			V.strUsedFile[2] = V.strUsedFile[3] = "";
			// With false and an empty path, bUsedFile reads the stored list as the program start
			// does.
			app.model.bUsedFile("", false);
			Assert.Equal(a, V.strUsedFile[2]);
			Assert.Equal(b, V.strUsedFile[3]);
			Assert.True(app.frm1.menuItem14.Visible);
		}

		[Fact]
		public void DisplaySettingsWrittenAtCloseAreReadBack()
		{
			var app = App.Fresh();
			// A colour that differs from the White written below, so a successful read-back is
			// visible.
			var mine = System.Drawing.Color.FromArgb(1, 2, 3);
			V.iVColorNode = 5; V.bDispNode = false; V.dLineSize = 2.5; V.cContour[14] = mine;
			// A false return is what a successful write gives here.
			Assert.False(app.model.bSaveDisplay(true));   // as Form1_Closing writes PolarDSP.txt
			V.iVColorNode = 0; V.bDispNode = true; V.dLineSize = 1; V.cContour[14] = System.Drawing.Color.White;
			Assert.False(app.model.bReadDisplay(true));
			Assert.Equal(5, V.iVColorNode);
			Assert.False(V.bDispNode);
			Assert.Equal(2.5, V.dLineSize);
			Assert.Equal(mine.ToArgb(), V.cContour[14].ToArgb());
			// The settings file and the display values are reset so that they do not reach other
			// tests through the shared V.
			File.Delete(Application.UserAppDataPath + "\\PolarDSP.txt");
			app.model.DispReset();
		}
	}
}
