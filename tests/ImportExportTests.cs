/*
 * Builds inputs in a fresh folder, either by writing DXF, IGES and MARC text by hand or by reading
 * a small mesh through Form2's data reading (Mesh). It then presses the import, export or picture
 * menu items with their dialogs pre-answered. Imports are checked field by field against the
 * numbers written. Exports are checked by reading the file back, either as text or through the
 * matching import after App.Fresh().
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PolarFEM;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Import, export, picture: DXF curves, the MARC input deck, the panel's point and
	/// element data, the node export and the view saved as a picture, on files the tests write.
	/// </summary>
	public class ImportExportTests
	{
		static string TempDir()
		{
			// A new GUID-named folder on each call, so tests never share or leave behind each
			// other's files.
			string d = Path.Combine(Path.GetTempPath(), "pfem_ie_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(d);
			return d;
		}

		// A menu item or button whose file dialog is answered with path.
		static void Run(FileDialog dlg, string path, Action click)
		{
			App.AnswerFileDialog(dlg, path);
			click();
		}

		// Nodes (0,0) (10,0) (20,0) (0,5) (10,5) (20,5.5), a quadrilateral and two triangles, read
		// through the modelling panel's data reading (points, then elements).
		static App Mesh(string dir)
		{
			var app = App.Fresh();
			string pts = Path.Combine(dir, "points.txt"), els = Path.Combine(dir, "elems.txt");
			// Point rows are number,x,y and element rows are number plus four nodes. A repeated
			// last node, as in 2,3,6,6, makes a triangle.
			File.WriteAllText(pts, "1,0,0\n2,10,0\n3,20,0\n4,0,5\n5,10,5\n6,20,5.5\n");
			File.WriteAllText(els, "1,1,2,5,4\n2,2,3,6,6\n3,2,6,5,5\n");
			// App.Ctl fetches a form's control by its field name.
			var open = App.Ctl<OpenFileDialog>(app.frm2, "openFileDialog1");
			app.frm2.tabControl1.SelectedTab = App.Ctl<TabPage>(app.frm2, "tabPage15");	// 読込み
			App.Ctl<RadioButton>(app.frm2, "radioButton25").Checked = true;		// 節点
			// The radio button chooses what button60 reads: 1 is nodes and 2 is elements.
			Assert.Equal(1, V.iRDataType);
			Run(open, pts, App.Ctl<Button>(app.frm2, "button60").PerformClick);
			App.Ctl<RadioButton>(app.frm2, "radioButton24").Checked = true;		// 要素
			Assert.Equal(2, V.iRDataType);
			Run(open, els, App.Ctl<Button>(app.frm2, "button60").PerformClick);
			Assert.Equal(6, V.iNP);
			Assert.Equal(3, V.iNE);
			Assert.Equal(5.5, V.dYY[6]);
			Assert.Equal(new[] { 2, 3, 6, 6 }, new[] { V.iINode[1, 2], V.iINode[2, 2], V.iINode[3, 2], V.iINode[4, 2] });
			return app;
		}

		[Fact]
		public void DxfLineAndArcBecomeTheModelsLineAndArc()
		{
			var app = App.Fresh();
			string f = Path.Combine(TempDir(), "curves.dxf");
			// A minimal AC1009 DXF. Group codes 10/20 and 11/21 give the line's ends, 10/20 the
			// arc's centre, 40 its radius, and 50/51 its angles in degrees.
			File.WriteAllText(f, string.Join("\n", new[] {
				"0", "SECTION", "2", "HEADER", "9", "$ACADVER", "1", "AC1009", "0", "ENDSEC",
				"0", "SECTION", "2", "ENTITIES",
				"0", "LINE", "8", "0", "10", "1.5", "20", "2.0", "30", "0.0", "11", "4.0", "21", "6.25", "31", "0.0",
				"0", "ARC", "8", "0", "10", "5.0", "20", "-3.0", "30", "0.0", "40", "2.5", "50", "30.0", "51", "120.0",
				"0", "ENDSEC", "0", "EOF" }) + "\n");

			Run(app.frm1.openFileDialog1, f, app.frm1.menuItem87.PerformClick);

			Assert.Equal(1, V.iTLN);
			Assert.Equal(new[] { 1.5, 2.0, 4.0, 6.25 }, new[] { V.dLx1[1], V.dLy1[1], V.dLx2[1], V.dLy2[1] });
			Assert.Equal(1, V.iTCN);
			Assert.Equal(new[] { 5.0, -3.0, 2.5 }, new[] { V.dCntX[1], V.dCntY[1], V.dRad[1] });
			// Angles are stored in radians: 30 degrees gives π/6 and 120 degrees gives 2π/3.
			Assert.Equal(Math.PI / 6, V.dAng1[1], 12);
			Assert.Equal(2 * Math.PI / 3, V.dAng2[1], 12);
			// Form5's labels show one line and one arc.
			Assert.Equal("1", app.frm5.label9.Text);
			Assert.Equal("1", app.frm5.label5.Text);
		}

		// An IGES line (110) and an arc (100) whose parameters end with the record delimiter, as the
		// format has them.
		[Fact]
		public void IgesLineAndArcBecomeTheModelsLineAndArc()
		{
			var app = App.Fresh();
			// rec makes an 80-column record: data padded or cut to 72 columns, the section letter,
			// then a 7-wide sequence number. par puts the directory-entry pointer in columns 65 to
			// 72 of a parameter record.
			Func<string, char, int, string> rec = (d, s, n) => d.PadRight(72).Substring(0, 72) + s + n.ToString().PadLeft(7);
			Func<string, int, int, string> par = (d, de, n) => rec(d.PadRight(64) + de.ToString().PadLeft(8), 'P', n);
			string f = Path.Combine(TempDir(), "part.igs");
			File.WriteAllText(f, string.Join("\n", new[] {
				rec("hand made", 'S', 1),
				rec("1H,,1H;,4Hpart,8Hpart.igs,,,32,38,6,308,15,,1.0,2,2HMM,1,0.01;", 'G', 1),
				rec("     110       1       0       0       0       0                00000000", 'D', 1),
				rec("     110       0       0       1       0       0       0       0       0", 'D', 2),
				rec("     100       2       0       0       0       0                00000000", 'D', 3),
				rec("     100       0       0       1       0       0       0       0       0", 'D', 4),
				par("110,0.,0.,0.,30.,0.,0.;", 1, 1),
				par("100,0.,30.,10.,30.,0.,30.,20.;", 3, 2),
				rec("S      1G      1D      4P      2", 'T', 1) }) + "\n");
			// menuItem92 reads IGES.
			Run(app.frm1.openFileDialog1, f, app.frm1.menuItem92.PerformClick);

			Assert.Equal(1, V.iTLN);
			Assert.Equal(new[] { 0.0, 0.0, 30.0, 0.0 }, new[] { V.dLx1[1], V.dLy1[1], V.dLx2[1], V.dLy2[1] });
			Assert.Equal(1, V.iTCN);
			// The arc is z, centre (30,10), start (30,0), end (30,20), so the radius is 10. The
			// start lies straight below the centre (3π/2) and the end straight above it (π/2).
			Assert.Equal(new[] { 30.0, 10.0, 10.0 }, new[] { V.dCntX[1], V.dCntY[1], V.dRad[1] });
			Assert.Equal(1.5 * Math.PI, V.dAng1[1], 12);
			Assert.Equal(0.5 * Math.PI, V.dAng2[1], 12);
		}

		[Fact]
		public void MarcDatWrittenAndReadBackGivesTheSameMesh()
		{
			string dir = TempDir();
			var app = Mesh(dir);
			// Copied first, because App.Fresh() below empties V.
			int np = V.iNP, ne = V.iNE;
			var xy = new double[np + 1, 2];
			for (int i = 1; i <= np; i++) { xy[i, 0] = V.dXX[i]; xy[i, 1] = V.dYY[i]; }
			var conn = new int[ne + 1, 5];
			for (int e = 1; e <= ne; e++) for (int k = 1; k <= 4; k++) conn[e, k] = V.iINode[k, e];

			string dat = Path.Combine(dir, "mesh.dat");
			// menuItem48 writes the MARC deck and menuItem46 reads it back.
			Run(app.frm1.saveFileDialog1, dat, app.frm1.menuItem48.PerformClick);
			App.Fresh();
			Assert.Equal(0, V.iNE);
			Run(app.frm1.openFileDialog1, dat, app.frm1.menuItem46.PerformClick);

			Assert.Equal(np, V.iNP);
			Assert.Equal(ne, V.iNE);
			for (int i = 1; i <= np; i++)
			{
				// Compared to 10 decimal places because coordinates pass through text.
				Assert.Equal(xy[i, 0], V.dXX[i], 10);
				Assert.Equal(xy[i, 1], V.dYY[i], 10);
			}
			for (int e = 1; e <= ne; e++) for (int k = 1; k <= 4; k++) Assert.Equal(conn[e, k], V.iINode[k, e]);
		}

		// MARC's own fixed 5-column layout (no "extended" card), written by hand: a quadrilateral
		// and a triangle, with exponents written without "E".
		[Fact]
		public void MarcDatInFiveColumnsIsRead()
		{
			var app = App.Fresh();
			string dat = Path.Combine(TempDir(), "hand.dat");
			// After the 5-column node number, each coordinate is a 10-column field with the
			// exponent after its sign, so "1.00000+01" is 10 and "-2.5000+00" is -2.5. The
			// three-node element is read as 2,3,5,5.
			File.WriteAllText(dat, string.Join("\n", new[] {
				"title     hand made",
				"sizing                  2    5",
				"elements     11",
				"end",
				"connectivity",
				"    0    0    1",
				"    1   11    1    2    5    4",
				"    2   11    2    3    5",
				"coordinates",
				"    2    5    0    1",
				"    10.00000+000.00000+00",
				"    21.00000+010.00000+00",
				"    32.00000+01-2.5000+00",
				"    40.00000+005.00000+00",
				"    51.25000+016.25000+00",
				"end option" }) + "\n");
			Run(app.frm1.openFileDialog1, dat, app.frm1.menuItem46.PerformClick);

			Assert.Equal(2, V.iNE);
			Assert.Equal(5, V.iNP);
			Assert.Equal(new[] { 1, 2, 5, 4, 2, 3, 5, 5 }, new[] { V.iINode[1, 1], V.iINode[2, 1], V.iINode[3, 1], V.iINode[4, 1],
				V.iINode[1, 2], V.iINode[2, 2], V.iINode[3, 2], V.iINode[4, 2] });
			Assert.Equal(new[] { 0, 10, 20, 0, 12.5 }, new[] { V.dXX[1], V.dXX[2], V.dXX[3], V.dXX[4], V.dXX[5] });
			Assert.Equal(new[] { 0, 0, -2.5, 5, 6.25 }, new[] { V.dYY[1], V.dYY[2], V.dYY[3], V.dYY[4], V.dYY[5] });
		}

		[Fact]
		public void NodeExportRowsMatchTheModel()
		{
			string dir = TempDir();
			var app = Mesh(dir);
			string f = Path.Combine(dir, "coord1.txt");
			Run(app.frm1.saveFileDialog1, f, app.frm1.menuItem78.PerformClick);

			// One row per node, "number,x,y", parsed with the invariant culture.
			string[] rows = File.ReadAllLines(f);
			Assert.Equal(V.iNP, rows.Length);
			for (int i = 1; i <= V.iNP; i++)
			{
				string[] c = rows[i - 1].Split(',');
				Assert.Equal(i, int.Parse(c[0]));
				Assert.Equal(V.dXX[i], double.Parse(c[1], System.Globalization.CultureInfo.InvariantCulture));
				Assert.Equal(V.dYY[i], double.Parse(c[2], System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		[Fact]
		public void SavedBmpHasTheViewsSize()
		{
			string dir = TempDir();
			var app = Mesh(dir);
			string f = Path.Combine(dir, "view.bmp");
			// menuItem47 saves the view; the picture has pictureBox1's size.
			Run(app.frm1.saveFileDialog1, f, app.frm1.menuItem47.PerformClick);
			using (var bmp = new Bitmap(f))
			{
				Assert.Equal(app.frm1.pictureBox1.Width, bmp.Width);
				Assert.Equal(app.frm1.pictureBox1.Height, bmp.Height);
			}

			// The numbered pictures of the animations (Model.BMPDump) go into the folder given.
			app.model.BMPDump(12, 7, 1, "frame.mdl", dir);
			Assert.True(File.Exists(Path.Combine(dir, "frame_07.bmp")));
		}
	}
}
