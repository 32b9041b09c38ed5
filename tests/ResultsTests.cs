using System;
using System.IO;
using System.Windows.Forms;
using PolarFEM;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
	/// <summary>
	/// Showing the results: the results panel (Form4), the View menu, the tool windows
	/// and the numerical output, on small models the program computes.
	/// </summary>
	public class ResultsTests
	{
		readonly ITestOutputHelper output;
		public ResultsTests(ITestOutputHelper output) { this.output = output; }

		// The plate 2 x 1 (4 x 2 elements, E 2.1e11, t 0.01) fixed in x on the left edge and pulled
		// by 1e4 N on the right edge (2500, 5000, 2500): sigma x = 1e4 / (1 x 0.01) = 1e6 everywhere.
		const string Plate =
			"#Polar model file produced by Polar410\nversion\n410\ntitle\n\"\"\n\"\"\n"
			+ "maximum  <NPmax,NEmax,NMmax,LNmax,CNmax,SUBmax,Tiemax>\n100,100,10,100,100,1000,100\n"
			+ "parameter  <NP,NE,Elem_Type,Scale,Yougo>\n15,8,10,2,0\n"
			+ "coordinate  <Node-NO,x,y>\n1,0,0\n2,0.5,0\n3,1,0\n4,1.5,0\n5,2,0\n6,0,0.5\n7,0.5,0.5\n8,1,0.5\n"
			+ "9,1.5,0.5\n10,2,0.5\n11,0,1\n12,0.5,1\n13,1,1\n14,1.5,1\n15,2,1\n"
			+ "connectivity  <Elem-NO,Node1,Node2,Node3,Node4,Node5-8>\n1,1,2,7,6\n2,2,3,8,7\n3,3,4,9,8\n"
			+ "4,4,5,10,9\n5,6,7,12,11\n6,7,8,13,12\n7,8,9,14,13\n8,9,10,15,14\n"
			+ "e_property  <Elem-NO,Mech_Mat-NO,Therm_Mat-NO,Piezo_Mat-NO>\n1,1,1,0\n2,1,1,0\n3,1,1,0\n"
			+ "4,1,1,0\n5,1,1,0\n6,1,1,0\n7,1,1,0\n8,1,1,0\n"
			+ "m_material  <N / Mech_Mat-NO,Young,Poisson,Thickness,Beta,Mass,CM,CK>\n1\n"
			+ "1,210000000000,0.3,0.01,1.17E-05,7850,0,0\n"
			+ "t_material  <N / Therm_Mat-NO,kx,ky,Mass,Cp>\n1\n1,52,52,7850,490\n"
			+ "constraints  <N / Node-NO,Fix-x,Fix-y,u,v>\n3\n1,1,1,0,0\n6,1,0,0,0\n11,1,0,0,0\n"
			+ "force  <N / Node-NO,Fx,Fy>\n3\n5,2500,0\n10,5000,0\n15,2500,0\n";

		static string Dir()
		{
			string d = Path.Combine(Path.GetTempPath(), "ResultsTests");
			Directory.CreateDirectory(d);
			return d;
		}

		// File > recent file 1, which opens the file the way File > Open does.
		static App Open(string text)
		{
			var app = App.Fresh();
			string f = Path.Combine(Dir(), "m.mdl");
			File.WriteAllText(f, text.Replace("\n", "\r\n"));
			V.strUsedFile[2] = f;
			app.frm1.menuItem13.PerformClick();
			Assert.True(V.iNE > 0, app.frm1.statusBarPanel4.Text);
			return app;
		}

		// The bar: the same mesh with T = 0 on the left edge and T = 100 on the right, so T = 50 x.
		static readonly string Bar = Plate.Substring(0, Plate.IndexOf("constraints"))
			+ "n_temperature  <N / Node-NO,Temp,Temp-Color>\n6\n1,0,1\n6,0,1\n11,0,1\n5,100,1\n10,100,1\n15,100,1\n";

		static void Click(object form, string name)
		{
			object c = App.Ctl<Control>(form, name);
			c.GetType().GetMethod("PerformClick").Invoke(c, null);
		}

		// The tab page of the calculation panel a user opens (its buttons click only while shown).
		static void Tab(Form3 f, int page) { f.tabControl1.SelectedIndex = page; }

		// The colour of the result picture at model point (x, y) (displacements times dScale added).
		static System.Drawing.Color Pixel(App app, double x, double y)
		{
			double w = V.dVScale / V.dZoomP;
			return app.frm1.plotbmp.GetPixel(app.mdraw.iWtoMX(x / w), app.mdraw.iWtoMY(1 - y / w));
		}

		[Fact]
		public void PlateInTensionShowsTheHandStressInOneColour()
		{
			var app = Open(Plate);
			Tab(app.frm3, 0);
			Click(app.frm3, "button1");				// 変形 > 実行
			Assert.True(V.bAFlag, app.frm3.label7.Text);
			app.frm1.menuItem28.PerformClick();		// ウィンドウ > 表示
			Assert.Equal(2, V.iPFlag);
			Click(app.frm4, "radioButton9");			// sigma x
			Assert.Equal(9, V.iVFlag);
			for (int i = 1; i <= V.iNP; i++) Assert.Equal(1e6, V.dPN[i], 3);
			for (int e = 1; e <= V.iNE; e++)
				Assert.Equal(0.25 * (V.dSX[1, 1, e] + V.dSX[2, 1, e] + V.dSX[2, 2, e] + V.dSX[1, 2, e]), V.dPNC[e], 6);
			Assert.Equal("1.000E+006", app.frm4.label13.Text);
			Assert.Equal("1.000E+006", app.frm4.label14.Text);

			// The deformed shape at the automatic scale: the largest displacement, u = 2e6 / 2.1e11 at
			// x = 2, is drawn as 0.08 of the plate's length.
			double u = 2e6 / 2.1e11;
			Assert.Equal(u, V.dUU[5], 12);
			Assert.Equal(0.08 * 2 / u, V.dScale, 3);
			int back = V.cPBackColor.ToArgb();
			Assert.NotEqual(back, Pixel(app, 2.14, 0.5).ToArgb());

			// A fixed scale 0..3e6 puts 1e6 in band 5 of 14: every element shows that colour.
			Click(app.frm4, "radioButton27");
			app.frm4.textBox2.Text = "3e6";
			app.frm4.textBox3.Text = "0";
			Click(app.frm4, "button1");
			var band = V.cContour[(int)(1e6 / (3e6 / V.iContourNum)) + 1].ToArgb();
			for (double x = 0.25; x < 2; x += 0.5)
				for (double y = 0.25; y < 1; y += 0.5)
					Assert.Equal(band, Pixel(app, x + V.dScale * u * x / 2, y * (1 - V.dScale * 0.3 * 1e6 / 2.1e11)).ToArgb());
			Click(app.frm4, "radioButton26");

			// Without the deformed shape the plot stands on the undeformed mesh.
			app.frm4.checkBox6.Checked = false;
			Assert.Equal(0, V.dScale);
			Assert.Equal(back, Pixel(app, 2.05, 0.5).ToArgb());
			app.frm4.checkBox6.Checked = true;
		}

		// The view's pixels in a box of 31 x 31 round model point (x, y).
		static string Around(App app, double x, double y)
		{
			bool p = V.iPFlag == 2;
			double w = V.dVScale / (p ? V.dZoomP : V.dZoom);
			var b = p ? app.frm1.plotbmp : app.frm1.modelbmp;
			int cx = app.mdraw.iWtoMX(x / w), cy = app.mdraw.iWtoMY(1 - y / w);
			var sb = new System.Text.StringBuilder();
			for (int i = -15; i <= 15; i++)
				for (int j = -15; j <= 15; j++) sb.Append(b.GetPixel(cx + i, cy + j).ToArgb()).Append(' ');
			return sb.ToString();
		}

		[Fact]
		public void DisplaySwitchesMarkFixesAndLoadsAndEdgeTheResult()
		{
			var app = Open(Plate);
			app.frm1.menuItem27.PerformClick();		// ウィンドウ > 境界条件
			app.frm1.menuItem29.PerformClick();		// 表示 > 表示設定
			app.frm6.checkBox11.Checked = false;		// 作図表示: 拘束条件
			app.frm6.checkBox13.Checked = false;		// 荷重
			string fix = Around(app, 0, 0), load = Around(app, 2, 1);
			app.frm6.checkBox11.Checked = true;		// node 1 fixed in x and y, node 15 pulled along x
			Assert.NotEqual(fix, Around(app, 0, 0));
			Assert.Equal(load, Around(app, 2, 1));
			app.frm6.checkBox13.Checked = true;
			Assert.NotEqual(load, Around(app, 2, 1));

			Tab(app.frm3, 0);
			Click(app.frm3, "button1");				// 変形 > 実行
			app.frm1.menuItem28.PerformClick();
			app.frm6.checkBox8.Checked = false;		// 結果表示: 要素辺
			string plot = Around(app, 0.25, 0.5), inner = Around(app, 0.5, 0.25), outer = Around(app, 1, 1);
			app.frm6.checkBox8.Checked = true;
			Assert.NotEqual(plot, Around(app, 0.25, 0.5));
			// 外形線 with 熱伝達 外周のみ off: the interior sides leave the plot as it is, the outer ones show.
			app.frm2.checkBox12.Checked = false;
			app.frm6.checkBox53.Checked = true;
			Assert.Equal(inner, Around(app, 0.5, 0.25));
			Assert.NotEqual(outer, Around(app, 1, 1));
			app.frm6.checkBox53.Checked = false;
			app.frm2.checkBox12.Checked = true;
			app.frm6.button31.PerformClick();
		}

		[Fact]
		public void BarWithTwoTemperaturesShowsBandsInOrder()
		{
			var app = Open(Bar);
			Tab(app.frm3, 1);
			Click(app.frm3, "button3");				// 場 > 実行
			Assert.True(V.iCalcNE2 == V.iNE, app.frm3.label7.Text);
			V.bDispEdgeP = false;						// the bands without the element edges over them
			app.frm1.menuItem28.PerformClick();
			Click(app.frm4, "radioButton17");			// T
			Assert.Equal(17, V.iVFlag);
			for (int i = 1; i <= V.iNP; i++) Assert.Equal(50 * V.dXX[i], V.dPN[i], 6);
			Assert.Equal(100, V.dPmax, 6);
			Assert.Equal(0, V.dPmin, 6);
			// Band k of 14 lies between x = 2 (k - 1) / 14 and 2 k / 14, in colour k.
			int n = V.iContourNum;
			for (int k = 1; k <= n; k++)
				Assert.Equal(V.cContour[k].ToArgb(), Pixel(app, 2.0 * (k - 0.5) / n, 0.5).ToArgb());
			V.bDispEdgeP = true;
		}
		[Fact]
		public void TermMenuRenamesTheFieldAndTurnsTheGradient()
		{
			var app = Open(Bar);
			Tab(app.frm3, 1);
			Click(app.frm3, "button3");
			app.frm1.menuItem28.PerformClick();
			app.frm1.menuItem82.PerformClick();		// 表示 > 用語 > 電場: E = -grad V
			Assert.Equal(1, V.iYougo);
			Assert.Equal("Ex", app.frm4.radioButton21.Text);
			app.frm4.radioButton21.PerformClick();
			Assert.Equal(18, V.iVFlag);
			for (int i = 1; i <= V.iNP; i++) Assert.Equal(-50, V.dPN[i], 6);
			app.frm1.menuItem81.PerformClick();		// 熱伝導: the temperature gradient itself
			Assert.Equal("T 'x", app.frm4.radioButton21.Text);
			for (int i = 1; i <= V.iNP; i++) Assert.Equal(50, V.dPN[i], 6);
		}

		static void Drag(App app, MouseButtons b, int x1, int y1, int x2, int y2)
		{
			app.mdraw.MouseDown(new MouseEventArgs(b, 1, x1, y1, 0));
			app.mdraw.MouseMove(new MouseEventArgs(b, 0, (x1 + x2) / 2, (y1 + y2) / 2, 0));
			app.mdraw.MouseMove(new MouseEventArgs(b, 0, x2, y2, 0));
			app.mdraw.MouseUp(new MouseEventArgs(b, 1, x2, y2, 0));
		}

		[Fact]
		public void ViewZoomsPansAndZoomsToABox()
		{
			var app = Open(Plate);
			Tab(app.frm3, 0);
			Click(app.frm3, "button1");
			app.frm1.menuItem28.PerformClick();
			MDraw d = app.mdraw;
			// A left drag downwards zooms in about the point pressed, which stays where it is.
			double z = V.dZoomP, x = d.dMtoWX(200), y = d.dMtoWY(300);
			Drag(app, MouseButtons.Left, 200, 300, 200, 360);
			Assert.True(V.dZoomP > z);
			Assert.Equal(x * V.dZoomP / z, d.dMtoWX(200), 6);
			Assert.Equal(y * V.dZoomP / z - (V.dZoomP / z - 1), d.dMtoWY(300), 6);
			// A right drag pans the picture with the mouse.
			x = d.dMtoWX(200); y = d.dMtoWY(200);
			Drag(app, MouseButtons.Right, 200, 200, 250, 250);
			Assert.Equal(x, d.dMtoWX(250), 6);
			Assert.Equal(y, d.dMtoWY(250), 6);
			// View > 画面表示 > 領域ズーム, then a box round the left half of the plate: the box
			// fills the view, and the mode before it comes back.
			app.frm1.menuItem74.PerformClick();
			Assert.Equal(100, V.iMFlag);
			double w = V.dVScale / V.dZoomP;
			Drag(app, MouseButtons.Left, d.iWtoMX(0 / w), d.iWtoMY(1 - 1 / w), d.iWtoMX(1 / w), d.iWtoMY(1 - 0 / w));
			Assert.Equal(0, V.iMFlag);
			Assert.False(V.bBoxFlag);
			w = V.dVScale / V.dZoomP;
			// The box centre (0.5, 0.5) at the view centre, the box (1 x 1) over the whole view
			// (to the pixels the box was drawn with).
			Assert.Equal(0.5, 0.5 / w + V.dVSXP + V.dShift, 2);
			Assert.Equal(0.5, 1 - 0.5 / w + V.dVSYP - V.dShift, 2);
			Assert.Equal(1, 1 / w, 2);
			// A right click with no box ends zone zoom too.
			app.frm1.menuItem74.PerformClick();
			d.MouseDown(new MouseEventArgs(MouseButtons.Right, 1, 100, 100, 0));
			d.MouseUp(new MouseEventArgs(MouseButtons.Right, 1, 100, 100, 0));
			Assert.Equal(0, V.iMFlag);
		}

		// Where a saved picture shows the model (not the background), every fourth pixel.
		static string Mask(string file)
		{
			var sb = new System.Text.StringBuilder();
			using (var b = new System.Drawing.Bitmap(file))
				for (int y = 0; y < b.Height; y += 4)
					for (int x = 0; x < b.Width; x += 4)
						sb.Append(b.GetPixel(x, y).ToArgb() == V.cPBackColor.ToArgb() ? '.' : '#');
			return sb.ToString();
		}

		[Fact]
		public void EigenModeWindowStepsAnimatesAndSavesFrames()
		{
			var app = Open(Plate);
			Tab(app.frm3, 3);
			Click(app.frm3, "button13");				// 固有値 > 実行
			Assert.True(V.bCalcEigen && V.bAFlag, app.frm3.label7.Text);
			app.frm1.menuItem28.PerformClick();
			app.frm4.radioButton22.PerformClick();		// automatic deformation scale
			Click(app.frm4, "radioButton3");			// |U|
			app.frm1.menuItem65.PerformClick();		// ツール > 可視化 > 固有ﾓｰﾄﾞ
			app.frm12.button4.PerformClick();			// 次 >>: mode 1
			Assert.Equal(1, V.iPostIter);
			Assert.Equal("1", app.frm12.label13.Text);
			for (int i = 1; i <= V.iNP; i++)
			{
				Assert.Equal(V.dVecX[2 * i - 1, 1], V.dUU[i]);
				Assert.Equal(Math.Sqrt(V.dUU[i] * V.dUU[i] + V.dVV[i] * V.dVV[i]), V.dPN[i], 12);
			}
			Assert.Equal(0.08 / V.dUVmax, V.dScale, 0);

			// Four frames a cycle, each saved as a bitmap; Stop once they are there.
			string dir = Path.Combine(Dir(), "frames");
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			app.frm12.textBox2.Text = "4";
			app.frm12.checkBox3.Checked = true;
			app.frm12.textBox4.Text = dir;
			app.frm12.textBox3.Text = "mode";
			var timer = new Timer { Interval = 100 };
			int ticks = 0;
			timer.Tick += (o, e) => { if (Directory.GetFiles(dir).Length >= 4 || ++ticks > 100) { timer.Stop(); app.frm12.button6.PerformClick(); } };
			timer.Start();
			Click(app.frm12, "button5");				// ｽﾀｰﾄ
			app.frm12.checkBox3.Checked = false;
			for (int k = 1; k <= 4; k++) Assert.True(File.Exists(Path.Combine(dir, "mode_" + k + ".bmp")), "frame " + k);
			// Frames 1 and 3 (sin 0, sin pi) show the shape at rest, frame 2 the mode at its peak.
			Assert.Equal(Mask(Path.Combine(dir, "mode_1.bmp")), Mask(Path.Combine(dir, "mode_3.bmp")));
			Assert.NotEqual(Mask(Path.Combine(dir, "mode_1.bmp")), Mask(Path.Combine(dir, "mode_2.bmp")));
			Assert.Equal(V.dVecX[29, 1], V.dUU[15]);	// the mode back after the animation
			app.frm12.button31.PerformClick();
		}

		// A click on node i in the model view (the pick modes work there).
		static void ClickNode(App app, int i)
		{
			double w = V.dVScale / V.dZoom;
			int x = app.mdraw.iWtoMX(V.dXX[i] / w), y = app.mdraw.iWtoMY(1 - V.dYY[i] / w);
			app.mdraw.MouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			app.mdraw.MouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		// The plate pulled suddenly: 100 steps of 1e-6 s, every 10th kept (10 steps).
		static App Dynamic()
		{
			var app = Open(Plate);
			app.frm1.menuItem27.PerformClick();			// ウィンドウ > 境界条件
			Tab(app.frm3, 4);
			app.frm3.textBox10.Text = "100";
			app.frm3.textBox16.Text = "10";
			Click(app.frm3, "button15");				// 動解析 > 実行
			Assert.True(V.bCalcDyn && V.bAFlag && V.iIterSet == 10, app.frm3.label7.Text);
			return app;
		}

		[Fact]
		public void TimeHistoryWindowShowsTheStoredStepsAndSavesFrames()
		{
			var app = Dynamic();
			app.frm1.menuItem28.PerformClick();
			app.frm1.menuItem67.PerformClick();		// ツール > 可視化 > 時刻歴プロット
			app.frm14.button4.PerformClick();			// 最後
			Assert.Equal(10, V.iPostIter);
			Assert.Equal("10", app.frm14.label13.Text);
			Assert.Equal(string.Format("{0:E3}", V.dTimeDyn[10]), app.frm14.label6.Text);
			Assert.Equal(1e-4, V.dTimeDyn[10], 12);
			for (int i = 1; i <= V.iNP; i++) Assert.Equal(V.dVecX[2 * i - 1, 10], V.dUU[i]);
			app.frm14.button2.PerformClick();			// << 前
			Assert.Equal(9, V.iPostIter);
			Assert.Equal(V.dVecX[29, 9], V.dUU[15]);

			// Frames into a folder chosen with 参照... (which ends it in "\"): ｽﾀｰﾄ plays step 10.
			string dir = Path.Combine(Dir(), "steps");
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			app.frm14.checkBox3.Checked = true;
			App.AnswerFileDialog(App.Ctl<OpenFileDialog>(app.frm14, "openFileDialog1"), Path.Combine(dir, "step.bmp"));
			Click(app.frm14, "button9");
			Click(app.frm14, "button5");
			app.frm14.checkBox3.Checked = false;
			Assert.Equal(new[] { Path.Combine(dir, "step_10.bmp") }, Directory.GetFiles(dir));
			app.frm14.button31.PerformClick();
		}

		[Fact]
		public void NumericalOutputFileHoldsTheComputedValues()
		{
			var app = Dynamic();
			Tab(app.frm3, 6);							// 出力: u of nodes 15 and 5
			app.frm3.checkBox6.Checked = true;
			app.frm3.button21.PerformClick();
			ClickNode(app, 15);
			ClickNode(app, 5);
			Assert.Equal("15 5", app.frm3.label96.Text);
			Tab(app.frm3, 4);
			Click(app.frm3, "button19");				// 荷重: the load factor window with the output button
			string f = Path.Combine(Dir(), "num.txt");
			File.Delete(f);
			App.AnswerFileDialog(App.Ctl<SaveFileDialog>(app.frm15, "saveFileDialog1"), f);
			app.frm15.button2.PerformClick();
			app.frm15.button31.PerformClick();
			string[] l = File.ReadAllLines(f);
			Assert.Equal("Displacement u", l[0]);
			Assert.Equal(new[] { "Time", "Node[15]", "Node[5]" }, l[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			for (int j = 0; j <= V.iIterSet; j++)
			{
				string[] r = l[2 + j].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				Assert.Equal(string.Format("{0:E6}", V.dTimeDyn[j]), r[0]);
				Assert.Equal(string.Format("{0:E6}", V.dVecX[29, j]), r[1]);
				Assert.Equal(string.Format("{0:E6}", V.dVecX[9, j]), r[2]);
			}
			Assert.Equal("****", l[3 + V.iIterSet]);
		}

		[Fact]
		public void NumericalOutputFileHoldsTheTemperaturesOfThePickedNodes()
		{
			var app = Open(Bar);
			app.frm1.menuItem27.PerformClick();
			Tab(app.frm3, 4);							// 100 steps of 1e4 s, every 10th kept
			app.frm3.textBox9.Text = "1e4";
			app.frm3.textBox10.Text = "100";
			app.frm3.textBox16.Text = "10";
			Click(app.frm3, "button18");				// 熱過渡 > 実行
			Assert.True(V.bCalcHDyn && V.bAFlag && V.iIterSet == 10, app.frm3.label7.Text);
			Tab(app.frm3, 6);							// 出力: T of nodes 14 and 3
			app.frm3.checkBox11.Checked = true;
			app.frm3.button21.PerformClick();
			ClickNode(app, 14);
			ClickNode(app, 3);
			Tab(app.frm3, 4);
			Click(app.frm3, "button19");
			string f = Path.Combine(Dir(), "numT.txt");
			File.Delete(f);
			App.AnswerFileDialog(App.Ctl<SaveFileDialog>(app.frm15, "saveFileDialog1"), f);
			app.frm15.button2.PerformClick();
			app.frm15.button31.PerformClick();
			string[] l = File.ReadAllLines(f);
			Assert.Equal("Temperature T", l[0]);
			for (int j = 0; j <= V.iIterSet; j++)
			{
				string[] r = l[2 + j].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				Assert.Equal(string.Format("{0:E6}", V.dValue1[14, j]), r[1]);
				Assert.Equal(string.Format("{0:E6}", V.dValue1[3, j]), r[2]);
			}
		}

		[Fact]
		public void HarmonicPlotDrawsTheResponseOfTheNode()
		{
			var app = Open(Plate);
			app.frm1.menuItem27.PerformClick();
			Tab(app.frm3, 5);
			app.frm3.textBox17.Text = "2000";			// 0 to 2000 Hz in steps of 100
			app.frm3.checkBox28.Checked = true;		// ﾌﾟﾛｯﾄ
			app.frm3.button28.PerformClick();			// 節点指定
			ClickNode(app, 15);
			Assert.Equal("15", app.frm3.label108.Text);
			Click(app.frm3, "button27");				// 調和応答 > 実行
			Assert.True(V.bCalcHarm && V.iIterSet == 20, app.frm3.label7.Text);
			Assert.Equal("NODE:15", app.frm3.label110.Text);
			// Calc.HarmDraw: 20 log10 |u| of the real (red) and imaginary (blue) parts against the
			// step, the whole range over 0.65 of the height above the axis at 0.80.
			var bmp = app.frm3.harmbmp;
			int n = V.iIterSet;
			double top = 1e-30, bottom = 1e30;
			for (int j = 0; j <= n; j++)
				foreach (double a in new[] { Math.Abs(V.dVecX[29, j]), Math.Abs(V.dVecX[30, j]) })
				{
					top = Math.Max(top, a);
					bottom = Math.Min(bottom, a);
				}
			bottom = Math.Max(bottom, top * 1e-25);
			Func<double, int> Y = a => (int)((0.80 - 20 * Math.Log10(Math.Max(a, bottom) / bottom) * 0.65 / (20 * Math.Log10(top / bottom))) * bmp.Height);
			int checkedPoints = 0;
			for (int j = 1; j <= n; j++)
			{
				int x = (int)((0.095 + 0.81 / n * j) * bmp.Width), yr = Y(Math.Abs(V.dVecX[29, j])), yi = Y(Math.Abs(V.dVecX[30, j]));
				if (Math.Abs(yr - yi) < 5) continue;
				bool red = false;
				for (int dx = -2; dx <= 2; dx++)
					for (int dy = -2; dy <= 2; dy++)
						red |= bmp.GetPixel(x + dx, yr + dy).ToArgb() == System.Drawing.Color.Red.ToArgb();
				Assert.True(red, "step " + j);
				checkedPoints++;
			}
			Assert.True(checkedPoints > n / 2);
		}

		[Fact]
		public void ElementTemperatureListShowsTheComputedField()
		{
			var app = Open(Bar);
			Tab(app.frm3, 1);
			Click(app.frm3, "button3");
			Tab(app.frm3, 0);
			Click(app.frm3, "button9");				// →T: the heat result as the elements' T
			app.frm1.menuItem30.PerformClick();		// 表示 > 要素・節点リスト
			Click(app.frm7, "radioButton15");			// T
			Assert.Equal(V.iNE, app.frm7.listBox1.Items.Count);
			// Element e's samples at (1,1), (2,1), (2,2), (1,2): x = centre -/+ 0.25 / sqrt 3.
			for (int e = 1; e <= V.iNE; e++)
			{
				string[] r = app.frm7.listBox1.Items[e - 1].ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				double xc = 0.5 * ((e - 1) % 4) + 0.25, g = 0.25 / Math.Sqrt(3);
				Assert.Equal(e.ToString(), r[0]);
				double[] t = { 50 * (xc - g), 50 * (xc + g), 50 * (xc + g), 50 * (xc - g) };
				for (int k = 0; k < 4; k++) Assert.Equal(t[k], double.Parse(r[1 + k]), 1);
			}
		}

		[Fact]
		public void ContourColoursSavedAndReadAndTheDisplayReset()
		{
			var app = App.Fresh();
			app.frm1.menuItem29.PerformClick();		// 表示 > 表示設定
			app.frm6.tabControl1.SelectedIndex = 2;	// コンター
			var mine = System.Drawing.Color.FromArgb(12, 34, 56);
			var old3 = V.cContour[3];
			V.cContour[3] = mine;
			string f = Path.Combine(Dir(), "contour.txt");
			File.Delete(f);
			App.AnswerFileDialog(app.frm1.saveFileDialog1, f);
			app.frm6.button41.PerformClick();			// 保存
			Assert.True(File.Exists(f), app.frm1.statusBarPanel4.Text);
			var saved = (System.Drawing.Color[])V.cContour.Clone();
			for (int i = 1; i <= 14; i++) V.cContour[i] = System.Drawing.Color.White;
			App.AnswerFileDialog(app.frm1.openFileDialog1, f);
			app.frm6.button42.PerformClick();			// 読込
			for (int i = 1; i <= 14; i++) Assert.Equal(saved[i].ToArgb(), V.cContour[i].ToArgb());
			Assert.Equal(mine.ToArgb(), app.frm6.label50.BackColor.ToArgb());

			// 表示 > 画面表示 > 再描画 reads the display settings; without a settings file it puts
			// back the defaults (Model.DispReset).
			V.iContourNum = 7;
			V.dZoomMargin = 0.3;
			app.frm1.menuItem66.PerformClick();
			Assert.Equal(14, V.iContourNum);
			Assert.Equal(0.1, V.dZoomMargin);
			Assert.Equal(old3.ToArgb(), V.cContour[3].ToArgb());
			app.frm6.button31.PerformClick();
		}
	}
}
