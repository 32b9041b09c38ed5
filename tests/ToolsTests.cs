using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PolarFEM;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Tools: the measuring panel (Form9), the external user library PolarEXT (Form16, the
	/// stand-in stubs/PolarEXT built into bin/libPolarEXT.so) and the batch calculation (Form17).
	/// The models are .mdl files written here and opened the way a dropped file is opened.
	/// </summary>
	public class ToolsTests
	{
		// A bar 2 x 1 of two elements, E 1000, thickness 1: nodes 1, 4 held in x (node 1 also
		// in y), 5 + 5 pulled in x at nodes 3, 6. The tip moves 10 * 2 / 1000 = 0.02.
		static string Bar(string dir, string name, bool material = true)
		{
			string path = Path.Combine(dir, name + ".mdl");
			File.WriteAllText(path, string.Join("\r\n", new[] {
				"#Polar model file produced by Polar410", "version", "410", "title", "\"bar\"", "\"\"",
				"maximum  <NPmax,NEmax,NMmax,LNmax,CNmax,SUBmax,Tiemax>", "100,100,10,10,10,1000,10",
				"parameter  <NP,NE,Elem_Type,Scale,Yougo>", "6,2,10,10,0",
				"coordinate  <Node-NO,x,y>", "1,0,0", "2,1,0", "3,2,0", "4,0,1", "5,1,1", "6,2,1",
				"connectivity  <Elem-NO,Node1,Node2,Node3,Node4,Node5-8>", "1,1,2,5,4", "2,2,3,6,5",
				"e_property  <Elem-NO,Mech_Mat-NO,Therm_Mat-NO,Piezo_Mat-NO>",
				material ? "1,1,0,0" : "1,0,0,0", "2,1,0,0",
				"m_material  <N / Mech_Mat-NO,Young,Poisson,Thickness,Beta,Mass,CM,CK>", "1", "1,1000,0,1,0,0,0,0",
				"constraints  <N / Node-NO,Fix-x,Fix-y,u,v>", "2", "1,1,1,0,0", "4,1,0,0,0",
				"force  <N / Node-NO,Fx,Fy>", "2", "3,5,0", "6,5,0", "" }));
			return path;
		}

		static string TempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "ToolsTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		// File > New, then the model opened as a dropped file is.
		static App Open(string path)
		{
			App app = App.Fresh();
			V.bDirtFlag = false;
			app.model.DropReadModel(path);
			Assert.Equal(6, V.iNP);
			return app;
		}

		static double MaxUx()
		{
			double m = 0;
			for (int i = 1; i <= V.iNP; i++) m = Math.Max(m, Math.Abs(V.dUU[i]));
			return m;
		}

		static void Click(App app, int x, int y, MouseButtons b = MouseButtons.Left)
		{
			var e = new MouseEventArgs(b, 1, x, y, 0);
			app.mdraw.MouseDown(e);
			app.mdraw.MouseUp(e);
		}

		static Point Node(App app, int n)
		{
			double w = V.dVScale / V.dZoom;
			return new Point(app.mdraw.iWtoMX(V.dXX[n] / w), app.mdraw.iWtoMY(1 - V.dYY[n] / w));
		}

		// Form3's deformation run button (a private field of the panel).
		static void Run(App app)
		{
			((Button)typeof(Form3).GetField("button1", System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(app.frm3)).PerformClick();
		}

		static double Num(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

		[Fact]
		public void MeasuresTheDistanceBetweenTwoNodes()
		{
			App app = Open(Bar(TempDir(), "bar"));
			if (V.bGridSnap) app.frm1.menuItem40.PerformClick();
			app.frm1.menuItem37.PerformClick();
			app.frm9.button4.PerformClick();
			Assert.Equal(91, V.iMFlag);

			Point a = Node(app, 1), b = Node(app, 6);
			Click(app, a.X, a.Y);
			Click(app, b.X, b.Y);

			// One pixel of the view in model units: the clicks land within a pixel of the nodes.
			double px = V.dVScale / V.dZoom * (1 + 2 * V.dZoomMargin) / app.mdraw.dWidth();
			Assert.InRange(Num(app.frm9.label9.Text), Math.Sqrt(5) - 3 * px, Math.Sqrt(5) + 3 * px);
			Assert.InRange(Num(app.frm9.label8.Text), 26.565 - 2, 26.565 + 2);
			Assert.InRange(Num(app.frm9.label23.Text), 2 - 2 * px, 2 + 2 * px);
			Assert.Equal(0, V.iMFlag);
			app.frm9.button31.PerformClick();
		}

		[Fact]
		public void EdgeLengthPicksEdgesOfAModelJustOpened()
		{
			// The edge pick reads the outline flags of the mesh; they must belong to the model
			// just read, not to the one before.
			App app = Open(Bar(TempDir(), "bar"));
			app.frm1.menuItem37.PerformClick();
			app.frm9.button2.PerformClick();
			Assert.Equal(93, V.iMFlag);
			double w = V.dVScale / V.dZoom;
			Click(app, app.mdraw.iWtoMX(0.5 / w), app.mdraw.iWtoMY(1 - 0.02 / w));
			Click(app, app.mdraw.iWtoMX(1.98 / w), app.mdraw.iWtoMY(1 - 0.5 / w));
			Assert.Equal(2, V.iNEdgeSet);
			Assert.Equal(2.0, Num(app.frm9.label12.Text), 5);
			app.frm9.button31.PerformClick();
			Assert.Equal(0, V.iMFlag);
		}

		[Fact]
		public void TooltipSwitchShowsWhetherThePanelsTooltipsAreOn()
		{
			App app = App.Fresh();
			for (int k = 0; k < 3; k++)
			{
				Assert.Equal(app.frm1.menuItem96.Checked, app.frm9.toolTip1.Active);
				Assert.Equal(app.frm1.menuItem96.Checked, app.frm17.toolTip2.Active);
				bool was = app.frm1.menuItem96.Checked;
				app.frm1.menuItem96.PerformClick();
				Assert.Equal(!was, app.frm1.menuItem96.Checked);
			}
		}

		[Fact]
		public void ExternalLibraryIsCalledOnAStaticRunAndWritesItsValues()
		{
			string dir = TempDir();
			string vw = Path.Combine(dir, "vw.txt");
			App app = Open(Bar(dir, "bar"));

			app.frm1.menuItem70.PerformClick();
			app.frm16.checkBox2.Checked = true;
			app.frm16.checkBox1.Checked = true;
			app.frm16.comboBox1.SelectedIndex = 2;
			app.frm16.textBox12.Text = "5";
			app.frm16.textBox11.Text = vw;
			app.frm16.button1.PerformClick();
			Assert.True(V.bExtDll);
			Assert.Equal(3, V.iPolarF);

			Run(app);
			Assert.True(V.bAFlag);
			Assert.Equal(0.02, MaxUx(), 6);

			// Header, the row before the solution, the row after it: max|ux|, max|uy|, max|u|,
			// mean ux, mean uy of the displacements the library was handed.
			string[] lines = File.ReadAllLines(vw);
			Assert.Equal(3, lines.Length);
			Assert.StartsWith("  INC  ", lines[0]);
			double[] last = lines[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Num).ToArray();
			Assert.Equal(1, last[0]);
			Assert.Equal(0.02, last[1], 4);
			Assert.Equal(0.0, last[2], 4);
			Assert.Equal(0.02, last[3], 4);
			Assert.Equal(0.01, last[4], 4);

			// Switched off, nothing calls the library and the file is not written.
			app.frm1.menuItem70.PerformClick();
			app.frm16.checkBox2.Checked = false;
			app.frm16.button1.PerformClick();
			File.Delete(vw);
			Run(app);
			Assert.True(V.bAFlag);
			Assert.False(File.Exists(vw));
			V.bVWout = false;
		}

		[Fact]
		public void LibraryCopyOfAMissingFileKeepsTheInstalledLibrary()
		{
			string lib = Path.Combine(Application.StartupPath, "libPolarEXT.so");
			byte[] before = File.ReadAllBytes(lib);
			App app = App.Fresh();
			app.frm1.menuItem70.PerformClick();
			app.frm16.checkBox1.Checked = false;
			app.frm16.checkBox2.Checked = false;
			app.frm16.textBox12.Text = "5";
			app.frm16.textBox13.Text = Path.Combine(TempDir(), "libNoSuch.so");
			// はい, as soon as the confirmation shows.
			EventHandler yes = null;
			yes = (s, e) =>
			{
				if (!app.caution.Visible) return;
				app.caution.VisibleChanged -= yes;
				app.caution.BeginInvoke((Action)(() => app.caution.button1.PerformClick()));
			};
			app.caution.VisibleChanged += yes;
			app.frm16.button4.PerformClick();
			Assert.StartsWith("dllｺﾋﾟｰに失敗しました．", app.frm1.statusBarPanel4.Text);
			Assert.Equal(before, File.ReadAllBytes(lib));
			app.frm16.Hide();
		}

		// Until no batch slot is running (Aqua), at most a minute.
		static void WaitBatch(App app)
		{
			for (int i = 0; i < 600 && (app.frm17.label13.ForeColor == Color.Aqua || app.frm17.label15.ForeColor == Color.Aqua); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
		}

		[Fact]
		public void BatchRunsTwoSavedModelsBesideTheModelInHand()
		{
			string dir = TempDir();
			string case1 = Bar(dir, "case1");
			string case2 = Path.Combine(dir, "case2.mdl");
			File.WriteAllText(case2, File.ReadAllText(case1).Replace("3,5,0\r\n6,5,0", "3,10,0\r\n6,10,0"));
			App app = Open(Bar(dir, "inhand"));
			V.dXX[6] = 2.5;   // an unsaved change to the model in hand
			V.bDirtFlag = true;
			string title = app.frm1.Text;

			app.frm1.menuItem75.PerformClick();
			app.frm17.radioButton1.Checked = true;
			app.frm17.label7.Text = case1;
			app.frm17.button1.PerformClick();
			app.frm17.label7.Text = case2;
			app.frm17.button1.PerformClick();

			// Both run at once, in their own processes, while the model in hand stays as it was.
			Assert.Equal(Color.Aqua, app.frm17.label13.ForeColor);
			Assert.Equal(Color.Aqua, app.frm17.label15.ForeColor);
			Assert.Equal("case2", app.frm17.label10.Text);
			Assert.Equal(2.5, V.dXX[6]);
			Assert.True(V.bDirtFlag);
			Assert.Equal(title, app.frm1.Text);

			WaitBatch(app);
			Assert.Equal(Color.Yellow, app.frm17.label13.ForeColor);
			Assert.Equal(Color.Yellow, app.frm17.label15.ForeColor);
			Assert.Equal(2.5, V.dXX[6]);
			V.bDirtFlag = false;
			app.model.DropReadModel(Path.Combine(dir, "case1.out"));
			Assert.True(V.bAFlag);
			Assert.Equal(0.02, MaxUx(), 6);
			app.model.DropReadModel(Path.Combine(dir, "case2.out"));
			Assert.True(V.bAFlag);
			Assert.Equal(0.04, MaxUx(), 6);
		}

		[Fact]
		public void BatchRunThatFailsWritesNoOutFile()
		{
			string dir = TempDir();
			string bar = Bar(dir, "nomat", false);
			App app = Open(Bar(dir, "inhand"));

			app.frm1.menuItem75.PerformClick();
			app.frm17.label7.Text = bar;
			app.frm17.radioButton1.Checked = true;
			app.frm17.button1.PerformClick();
			WaitBatch(app);

			Assert.False(File.Exists(Path.Combine(dir, "nomat.out")));
			Assert.Equal(Color.Red, app.frm17.label13.ForeColor);
			Assert.Equal(6, V.iNP);
			Assert.Equal(1, V.iMatM[1]);

			// A file that is not a model is refused before anything is read.
			app.frm17.label7.Text = Path.Combine(dir, "vw.txt");
			app.frm17.button1.PerformClick();
			Assert.Contains("拡張子", app.frm1.statusBarPanel4.Text);

			// A model file that holds no elements is read but not calculated.
			string empty = Path.Combine(dir, "empty.mdl");
			File.WriteAllText(empty, "empty\r\nmodel\r\n");
			app.frm17.label7.Text = empty;
			app.frm17.button1.PerformClick();
			WaitBatch(app);
			Assert.Equal("ｴﾗｰ", app.frm17.label13.Text);
			Assert.False(File.Exists(Path.Combine(dir, "empty.out")));
		}
	}
}
