using System;
using System.Drawing;
using System.Windows.Forms;
using PolarFEM;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The analyses of the calculation panel (Form3) on small models made through the modelling
	/// panel, checked against results worked by hand.
	/// </summary>
	public class AnalysisTests
	{
		// Brings the button's tab pages to the front, as a user does, and clicks it.
		static void Click(object form, string name)
		{
			Button b = App.Ctl<Button>(form, name);
			for (Control c = b; c != null; c = c.Parent)
			{
				if (c is TabPage tp) ((TabControl)tp.Parent).SelectedTab = tp;
			}
			b.PerformClick();
		}

		// Drags a selection box over the model rectangle (x1,y1)-(x2,y2) in model units.
		static void Box(App app, double x1, double y1, double x2, double y2)
		{
			MDraw d = app.mdraw;
			double w = V.dVScale / V.dZoom;
			int px1 = d.iWtoMX(x1 / w), py1 = d.iWtoMY(1 - y1 / w);
			int px2 = d.iWtoMX(x2 / w), py2 = d.iWtoMY(1 - y2 / w);
			d.MouseDown(new MouseEventArgs(MouseButtons.Left, 1, px1, py1, 0));
			d.MouseMove(new MouseEventArgs(MouseButtons.Left, 0, px2, py2, 0));
			d.MouseUp(new MouseEventArgs(MouseButtons.Left, 1, px2, py2, 0));
		}

		// A rectangle L x H entered by coordinates as one element, then divided nx x ny.
		static App Plate(double L, double H, int nx, int ny)
		{
			var app = App.Fresh();
			Form2 f = app.frm2;
			double[,] c = { { 0, 0 }, { L, 0 }, { L, H }, { 0, H } };
			for (int k = 0; k < 4; k++)
			{
				f.textBox1.Text = c[k, 0].ToString("R");
				f.textBox2.Text = c[k, 1].ToString("R");
				Click(f, "button1");
			}
			f.radioButton3.Checked = true;
			f.textBox4.Text = nx.ToString();
			f.textBox6.Text = ny.ToString();
			Click(f, "button9");
			double m = 0.01 * Math.Max(L, H);
			Box(app, -m, -m, L + m, H + m);
			Click(f, "button10");
			return app;
		}

		// Mechanical material 1 on every element.
		static void Material(App app, double E, double nu, double t, double rho, double alpha)
		{
			Form2 f = app.frm2;
			f.textBox18.Text = "1";
			f.textBox15.Text = E.ToString("R");
			f.textBox16.Text = nu.ToString("R");
			f.textBox21.Text = t.ToString("R");
			f.textBox17.Text = rho.ToString("R");
			f.textBox45.Text = alpha.ToString("R");
			Click(f, "button31");
			Click(f, "button76");
		}

		// Fixes the nodes in the box in x and/or y.
		static void Fix(App app, double x1, double y1, double x2, double y2, bool fx, bool fy)
		{
			Form2 f = app.frm2;
			Click(f, "button47");
			Box(app, x1, y1, x2, y2);
			f.checkBox6.Checked = fx;
			f.checkBox7.Checked = fy;
			f.textBox28.Text = "0";
			f.textBox29.Text = "0";
			f.checkBox6.Checked = fx;
			f.checkBox7.Checked = fy;
			Click(f, "button45");
		}

		// Loads the nodes in the box with (fx, fy) each.
		static void Load(App app, double x1, double y1, double x2, double y2, double fx, double fy)
		{
			Form2 f = app.frm2;
			Click(f, "button55");
			Box(app, x1, y1, x2, y2);
			f.textBox30.Text = fx.ToString("R");
			f.textBox31.Text = fy.ToString("R");
			Click(f, "button53");
		}

		// Thermal (field) material 1 with conductivities kx, ky on every element.
		static void ThermalMaterial(App app, double kx, double ky)
		{
			Form2 f = app.frm2;
			f.textBox19.Text = "1";
			f.textBox20.Text = kx.ToString("R");
			f.textBox46.Text = ky.ToString("R");
			Click(f, "button32");
			Click(f, "button77");
		}

		// Piezo material 1 (d31, d33, d15) on every element.
		static void PiezoMaterial(App app, double d31, double d33, double d15)
		{
			Form2 f = app.frm2;
			f.textBox22.Text = "1";
			f.textBox23.Text = d31.ToString("R");
			f.textBox24.Text = d33.ToString("R");
			f.textBox25.Text = d15.ToString("R");
			Click(f, "button36");
			Click(f, "button78");
		}

		// Nodal temperature (field value) T on the nodes in the box.
		static void NodeTemp(App app, double x1, double y1, double x2, double y2, double T)
		{
			Form2 f = app.frm2;
			Click(f, "button64");
			Box(app, x1, y1, x2, y2);
			f.textBox38.Text = T.ToString("R");
			Click(f, "button62");
		}

		// Sets the Form3 text boxes and clicks a run button.
		static void Run(App app, string button, params string[] boxes)
		{
			for (int k = 0; k + 1 < boxes.Length; k += 2) App.Ctl<TextBox>(app.frm3, boxes[k]).Text = boxes[k + 1];
			Click(app.frm3, button);
		}

		// Node at (x, y).
		static int NodeAt(double x, double y)
		{
			for (int i = 1; i <= V.iNP; i++)
			{
				if (Math.Abs(V.dXX[i] - x) < 1e-6 && Math.Abs(V.dYY[i] - y) < 1e-6) return i;
			}
			return 0;
		}

		// Asserts that a run ended normally on the panel, without the user library.
		static void Done(App app)
		{
			Assert.False(V.bExtDll);
			Assert.True(V.bAFlag, app.frm1.statusBarPanel4.Text + " / " + app.frm3.label7.Text);
			Assert.Equal("正常終了", app.frm3.label7.Text);
			Assert.Equal(100, app.frm3.progressBar1.Value);
		}

		static void Near(double expected, double actual, double rel)
		{
			Assert.True(Math.Abs(actual - expected) <= rel * Math.Abs(expected), "expected " + expected + " got " + actual);
		}

		// A bar L x H (thickness 1) fixed at x = 0, held in y everywhere so that it only moves
		// along x; P on its free end.
		static App Bar(double L, double H, int nx, double E, double rho, double P)
		{
			var app = Plate(L, H, nx, 1);
			Material(app, E, 0, 1, rho, 0);
			Fix(app, -1, -1, L + 1, H + 1, false, true);
			Fix(app, -1, -1, 1, H + 1, true, true);
			if (P != 0) Load(app, L - 1, -1, L + 1, H + 1, P / 2, 0);
			return app;
		}

		[Fact]
		public void StaticPlateInTension()
		{
			// 40 x 10 plate, 2 thick, E = 2e5, nu = 0.3, pulled with 1000 at its right edge.
			double L = 40, H = 10, t = 2, E = 2.0e5, nu = 0.3, P = 1000;
			var app = Plate(L, H, 4, 1);
			Material(app, E, nu, t, 7.8e-9, 1e-5);
			Fix(app, -1, -1, 1, H + 1, true, false);
			Fix(app, -1, -1, 1, 1, true, true);
			Load(app, L - 1, -1, L + 1, H + 1, P / 2, 0);
			Run(app, "button1");
			Done(app);
			double s = P / (H * t), e = s / E;
			for (int k = 1; k <= V.iNE; k++)
			{
				Near(s, V.dSX[1, 1, k], 1e-9);
				Near(e, V.dEX[1, 1, k], 1e-9);
			}
			Near(e * L, V.dUU[NodeAt(L, H)], 1e-9);
			Near(-nu * e * H, V.dVV[NodeAt(L, H)], 1e-9);
			Assert.Equal(Color.Blue, app.frm3.label25.BackColor);
			Assert.Contains("M材料付与要素数：4", V.strCalcInfo1);
			// the plane strain type reaches the run: e = (1 - nu^2) s / E
			app.frm3.radioButton2.Checked = true;
			Run(app, "button1");
			app.frm3.radioButton1.Checked = true;
			Done(app);
			Near((1 - nu * nu) * e, V.dEX[1, 1, 1], 1e-9);
		}

		[Fact]
		public void RenumberingNarrowsTheBandAndKeepsTheResult()
		{
			// A 4 x 1 strip numbered along its length spans 7 nodes an element (band 14); numbered
			// across it spans 4 (band 8). The displacements stay on their nodes.
			double L = 40, H = 10;
			var app = Bar(L, H, 4, 2e5, 7.8e-9, 1000);
			Assert.True(V.bAutoRenum);
			int tip = NodeAt(L, H);
			Run(app, "button1");
			Done(app);
			Assert.Equal(8, V.iMband);
			Assert.Equal(tip, NodeAt(L, H));
			Near(1000 * L / (2e5 * H), V.dUU[tip], 1e-9);
			app.frm3.checkBox3.Checked = false;
			try
			{
				Run(app, "button1");
			}
			finally
			{
				app.frm3.checkBox3.Checked = true;
			}
			Done(app);
			Assert.Equal(14, V.iMband);
			Near(1000 * L / (2e5 * H), V.dUU[tip], 1e-9);
		}

		[Fact]
		public void SteadyHeatGivesAStraightLineAndItsElementTemperatures()
		{
			// 0 at x = 0 and 100 at x = 100: T = x.
			double L = 100, H = 10, alpha = 1e-5;
			var app = Plate(L, H, 5, 1);
			Material(app, 2e5, 0.3, 1, 7.8e-9, alpha);
			ThermalMaterial(app, 50, 50);
			NodeTemp(app, -1, -1, 1, H + 1, 0);
			NodeTemp(app, L - 1, -1, L + 1, H + 1, 100);
			Run(app, "button3");
			Done(app);
			for (int i = 1; i <= V.iNP; i++) Assert.Equal(V.dXX[i], V.dValue[i], 9);
			for (int k = 1; k <= V.iNE; k++) Assert.Equal(1.0, V.dEFX[1, 1, k], 9);
			// As element temperatures (T0 cleared, T from the result) each Gauss point gets T(x).
			Click(app.frm3, "button10");
			Click(app.frm3, "button9");
			double g = 10 - 10 / Math.Sqrt(3);
			Assert.Equal(g, V.dETemp[1, 1, 1], 9);
			Assert.Equal(0, V.dETemp0[1, 1, 1], 9);
			// The free bar then stretches by alpha * mean(T) * L.
			Fix(app, -1, -1, 1, H + 1, true, false);
			Fix(app, -1, -1, 1, 1, true, true);
			app.frm3.checkBox1.Checked = true;
			try
			{
				Run(app, "button1");
			}
			finally
			{
				app.frm3.checkBox1.Checked = false;
			}
			Done(app);
			Near(alpha * 50 * L, V.dUU[NodeAt(L, 0)], 1e-9);
		}

		[Fact]
		public void TransientHeatReachesTheStraightLine()
		{
			// Same bar from 0 everywhere; conductivity 1e8 with the default density 7850 and
			// specific heat 490 gives a diffusivity of 26, so 2000 s is many times L^2/a.
			double L = 100, H = 10;
			var app = Plate(L, H, 5, 1);
			ThermalMaterial(app, 1e8, 1e8);
			NodeTemp(app, -1, -1, 1, H + 1, 0);
			NodeTemp(app, L - 1, -1, L + 1, H + 1, 100);
			Run(app, "button18", "textBox9", "20", "textBox10", "100", "textBox16", "10", "textBox11", "1.0");
			Done(app);
			Assert.Equal(10, V.iIterSet);
			Assert.Equal(2000, V.dTimeDyn[10], 6);
			int mid = NodeAt(40, 0);
			Assert.InRange(V.dValue1[mid, 1], 30, 40);
			for (int i = 1; i <= V.iNP; i++) Assert.Equal(V.dXX[i], V.dValue1[i, 10], 6);
			Assert.Equal(Color.Aqua, app.frm3.label90.ForeColor);
		}

		[Fact]
		public void StopEndsAFieldRunAndATransientStartsFromIt()
		{
			// The stop button during a field run; the next transient run then starts from its
			// (empty) result as T0 without losing it.
			double L = 100, H = 10;
			var app = Plate(L, H, 5, 1);
			ThermalMaterial(app, 1e8, 1e8);
			NodeTemp(app, -1, -1, 1, H + 1, 0);
			NodeTemp(app, L - 1, -1, L + 1, H + 1, 100);
			// Stop pressed when the run lights its "matrix ready" lamp (label23), before the solve.
			EventHandler stop = (s, e) => { if (V.bTempFlag && app.frm3.label23.BackColor == System.Drawing.Color.Blue) Click(app.frm3, "button4"); };
			app.frm3.label23.BackColorChanged += stop;
			Run(app, "button3");
			app.frm3.label23.BackColorChanged -= stop;
			Assert.Equal("計算中止", app.frm3.label7.Text);
			Assert.Equal(V.iNE + 1, V.dEFX.GetLength(2));
			V.bCalcT0 = true;
			try
			{
				Run(app, "button18", "textBox9", "20", "textBox10", "10", "textBox16", "10", "textBox11", "1.0");
			}
			finally
			{
				V.bCalcT0 = false;
			}
			Done(app);
			Assert.DoesNotContain("初期温度を設定できませんでした", app.frm1.statusBarPanel4.Text);
		}

		[Fact]
		public void PolarisedPiezoPlateStrainsByItsCoefficients()
		{
			// 100 volts across a 20 x 10 plate (0 at the bottom): field 10, polarised along it.
			// Free plate: strain d31 * 10 across and d33 * 10 along the field, no stress.
			double L = 20, H = 10, Vt = 100, d31 = -1e-4, d33 = 3e-4;
			var app = Plate(L, H, 2, 2);
			Material(app, 6e4, 0.3, 1, 7.8e-9, 0);
			ThermalMaterial(app, 1e-8, 1e-8);
			PiezoMaterial(app, d31, d33, 0);
			NodeTemp(app, -1, -1, L + 1, 1, 0);
			NodeTemp(app, -1, H - 1, L + 1, H + 1, Vt);
			Fix(app, -1, -1, 1, 1, true, true);
			Fix(app, L - 1, -1, L + 1, 1, false, true);
			// polarisation step: the field run with the polarisation switch on
			app.frm3.checkBox4.Checked = true;
			Run(app, "button3");
			app.frm3.checkBox4.Checked = false;
			Done(app);
			Assert.True(V.bPolarSet);
			Assert.Equal(-1, V.dPolarV[1, 1, 2, 1], 9);
			app.frm3.checkBox2.Checked = true;
			try
			{
				Run(app, "button5", "textBox5", "2");
			}
			finally
			{
				app.frm3.checkBox2.Checked = false;
			}
			Done(app);
			Assert.Equal("2", app.frm3.label19.Text);
			for (int k = 1; k <= V.iNE; k++)
			{
				Near(d31 * Vt / H, V.dEX[1, 1, k], 1e-6);
				Near(d33 * Vt / H, V.dEY[1, 1, k], 1e-6);
				Assert.True(Math.Abs(V.dSX[1, 1, k]) < 1e-6);
			}
			// A dynamic run (piezo coefficients now 0) solves the field with ExeHeatDyn every
			// step: still the straight line.
			PiezoMaterial(app, 0, 0, 0);
			app.frm3.checkBox2.Checked = true;
			try
			{
				Run(app, "button15", "textBox9", "1e-6", "textBox10", "4", "textBox16", "2");
			}
			finally
			{
				app.frm3.checkBox2.Checked = false;
			}
			Done(app);
			for (int i = 1; i <= V.iNP; i++) Assert.Equal(Vt * V.dYY[i] / H, V.dValue1[i, 2], 6);
		}

		[Fact]
		public void ConstantFieldStrainsThePiezoPlate()
		{
			// A constant field of -0.5 (along the -y polarisation it sets): strain d31 * 0.5 and
			// d33 * 0.5.
			double L = 20, H = 10, d31 = -1e-4, d33 = 3e-4;
			var app = Plate(L, H, 2, 1);
			Material(app, 6e4, 0.3, 1, 7.8e-9, 0);
			PiezoMaterial(app, d31, d33, 0);
			Fix(app, -1, -1, 1, 1, true, true);
			Fix(app, L - 1, -1, L + 1, 1, false, true);
			app.frm3.textBox3.Text = "-0.5";
			Click(app.frm3, "button7");
			Assert.True(V.bConstEFlag, app.frm1.statusBarPanel4.Text);
			app.frm3.checkBox2.Checked = true;
			try
			{
				Run(app, "button1");
			}
			finally
			{
				app.frm3.checkBox2.Checked = false;
			}
			Done(app);
			Near(d31 * 0.5, V.dEX[1, 1, 1], 1e-6);
			Near(d33 * 0.5, V.dEY[1, 1, 1], 1e-6);
		}

		[Fact]
		public void DynamicStepLoadSwingsAboutTheStaticDeflection()
		{
			// Bar 100 long, 5 high, E = 2e5, rho = 7.8e-9: static end shift P L / (E A) = 0.1,
			// first period 4 L / c = 7.9e-5. Undamped, the end swings from 0 to 2 x 0.1 and back.
			double L = 100, H = 5, us = 0.1;
			var app = Bar(L, H, 10, 2e5, 7.8e-9, 1000);
			Run(app, "button15", "textBox9", "2e-6", "textBox10", "200", "textBox16", "2");
			Done(app);
			int tip = NodeAt(L, 0);
			double max = 0, sum = 0;
			for (int k = 1; k <= V.iIterSet; k++)
			{
				max = Math.Max(max, V.dVecX[2 * tip - 1, k]);
				sum += V.dVecX[2 * tip - 1, k];
			}
			Assert.Equal(100, V.iIterSet);
			Near(2 * us, max, 0.1);
			Near(us, sum / V.iIterSet, 0.1);
			Assert.Equal(Color.Aqua, app.frm3.label90.ForeColor);
			Assert.True(app.frm3.checkBox6.Enabled);
			// An output interval of 0 is taken as 1.
			Run(app, "button15", "textBox9", "2e-6", "textBox10", "20", "textBox16", "0");
			Done(app);
			Assert.Equal("1", app.frm3.textBox16.Text);
			Assert.Equal(20, V.iIterSet);
		}

		[Fact]
		public void DampingAndLoadFactorsReachTheDynamicRun()
		{
			double L = 100, H = 5, us = 0.1;
			var app = Bar(L, H, 10, 2e5, 7.8e-9, 1000);
			int tip = NodeAt(L, 0);
			// Form13: mass-proportional damping alpha = 2 w1 (critical) on material 1.
			Click(app.frm3, "button17");
			Assert.Equal(1, app.frm13.listBox1.Items.Count);
			app.frm13.listBox1.SelectedIndex = 0;
			app.frm13.textBox12.Text = (2 * 2 * Math.PI * 12660).ToString("R");
			app.frm13.textBox13.Text = "0";
			Click(app.frm13, "button3");
			app.frm13.Hide();
			Run(app, "button15", "textBox9", "2e-6", "textBox10", "200", "textBox16", "2");
			Done(app);
			Near(us, V.dVecX[2 * tip - 1, V.iIterSet], 0.02);
			app.frm13.listBox1.SelectedIndex = 0;
			app.frm13.textBox12.Text = "0";
			Click(app.frm13, "button3");
			app.frm13.Hide();
			// Form15: the force as one square pulse 4e-5 long: afterwards the end swings about 0.
			Click(app.frm3, "button19");
			Form15 f = app.frm15;
			f.radioButton5.Checked = true;
			f.textBox5.Text = "1";
			f.textBox6.Text = "4e-5";
			f.textBox7.Text = "1";
			f.textBox37.Text = "0";
			f.textBox38.Text = "0";
			Click(f, "button1");
			Assert.Equal(1, V.iLoadDyn[2]);
			try
			{
				Run(app, "button15", "textBox9", "2e-6", "textBox10", "200", "textBox16", "2");
			}
			finally
			{
				V.iLoadDyn[2] = 0;
			}
			Done(app);
			double sum = 0;
			for (int k = 21; k <= 100; k++) sum += V.dVecX[2 * tip - 1, k];
			Assert.True(Math.Abs(sum / 80) < 0.1 * us, "mean after the pulse " + sum / 80);
		}

		[Fact]
		public void FirstAxialEigenfrequencyOfABar()
		{
			// Fixed-free bar: f1 = c / (4 L) = sqrt(E / rho) / 400 = 12659 Hz.
			double L = 100, E = 2e5, rho = 7.8e-9;
			var app = Bar(L, 5, 20, E, rho, 0);
			Run(app, "button13", "textBox6", "3");
			Done(app);
			double f1 = double.Parse(app.frm3.label41.Text.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
			Near(Math.Sqrt(E / rho) / (4 * L), f1, 0.005);
			Assert.Equal(Color.Aqua, app.frm3.label91.ForeColor);
		}

		[Fact]
		public void HarmonicResponseAtLowFrequencyIsTheStaticOne()
		{
			// At 0 Hz the end shift is the static 0.1; at 100 Hz, far below f1 = 12659 Hz, it is
			// 0.1 / (1 - (100 / f1)^2).
			double L = 100, us = 0.1;
			var app = Bar(L, 5, 10, 2e5, 7.8e-9, 1000);
			int tip = NodeAt(L, 0);
			Click(app.frm3, "button28");
			MDraw d = app.mdraw;
			double w = V.dVScale / V.dZoom;
			int px = d.iWtoMX(L / w), py = d.iWtoMY(1);
			d.MouseDown(new MouseEventArgs(MouseButtons.Left, 1, px, py, 0));
			d.MouseUp(new MouseEventArgs(MouseButtons.Left, 1, px, py, 0));
			Assert.Equal(tip.ToString(), app.frm3.label108.Text);
			Run(app, "button27", "textBox14", "0", "textBox17", "100", "textBox18", "100");
			Done(app);
			Assert.Equal(1, V.iIter);
			Near(us, V.dVecX[2 * tip - 1, 0], 1e-9);
			Near(us / (1 - Math.Pow(100 / 12659.0, 2)), V.dVecX[2 * tip - 1, 1], 1e-4);
			Assert.Equal("NODE:" + tip, app.frm3.label110.Text);
			Assert.Equal(Color.Aqua, app.frm3.label99.ForeColor);
			// A start above the end solves the start frequency alone.
			Run(app, "button27", "textBox14", "500", "textBox17", "50", "textBox18", "100");
			Done(app);
			Assert.Equal(0, V.iIter);
			Near(us / (1 - Math.Pow(500 / 12659.0, 2)), V.dVecX[2 * tip - 1, 0], 1e-3);
		}

		// Rows of element, side and values read from a file by the panel's direct data read.
		static void ReadRows(App app, string radio, string rows)
		{
			string path = System.IO.Path.GetTempFileName();
			System.IO.File.WriteAllText(path, rows + "\r\n");
			App.Ctl<RadioButton>(app.frm2, radio).Checked = true;
			App.AnswerFileDialog(App.Ctl<OpenFileDialog>(app.frm2, "openFileDialog1"), path);
			Click(app.frm2, "button60");
			System.IO.File.Delete(path);
		}

		[Fact]
		public void FluxInAtTheBottomLeavesByConvectionAtTheTop()
		{
			// A column 10 wide and 100 high, k = 50: q = 100 in through the bottom side, h = 10 to
			// 20 degrees on the top side (side 3 of the top element). The top is at 20 + q / h and
			// the bottom q H / k above it, in the plane and as a cylinder about the y axis.
			double L = 10, H = 100, q = 100, h = 10, Ta = 20, k = 50;
			var app = Plate(L, H, 1, 5);
			ThermalMaterial(app, k, k);
			int bottom = 0, top = 0;
			for (int e = 1; e <= V.iNE; e++)
			{
				if (V.dYY[V.iINode[1, e]] == 0 && V.dYY[V.iINode[2, e]] == 0) bottom = e;
				if (V.dYY[V.iINode[3, e]] == H && V.dYY[V.iINode[4, e]] == H) top = e;
			}
			ReadRows(app, "radioButton38", bottom + ",1," + q);
			ReadRows(app, "radioButton37", top + ",3," + h + "," + Ta);
			Assert.Equal(2, V.iNumHT);
			foreach (var axi in new[] { app.frm3.radioButton1, app.frm3.radioButton3 })
			{
				axi.Checked = true;
				Run(app, "button3");
				Done(app);
				for (int i = 1; i <= V.iNP; i++) Near(Ta + q / h + q * (H - V.dYY[i]) / k, V.dValue[i], 1e-9);
				// A transient run with a very long step reaches the same field.
				Run(app, "button18", "textBox9", "1e15", "textBox10", "2", "textBox16", "1", "textBox11", "1.0");
				Done(app);
				for (int i = 1; i <= V.iNP; i++) Near(Ta + q / h + q * (H - V.dYY[i]) / k, V.dValue1[i, V.iIterSet], 1e-6);
			}
			app.frm3.radioButton1.Checked = true;
		}
	}
}
