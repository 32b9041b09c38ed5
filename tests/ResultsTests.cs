using System;
using System.IO;
using System.Windows.Forms;
using PolarFEM;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
	/// <summary>
	/// Showing the results (issue 12): the results panel (Form4), the View menu, the tool windows
	/// and the numerical output, on small models the program computes.
	/// </summary>
	public class ResultsTests
	{
		readonly ITestOutputHelper output;
		public ResultsTests(ITestOutputHelper output) { this.output = output; }

		// A control of a form by its field name (many of the panels' buttons are private).
		static T Ctl<T>(object form, string name) where T : class
		{
			return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(form);
		}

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
			object c = Ctl<Control>(form, name);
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

		[Fact]
		public void BarWithTwoTemperaturesShowsBandsInOrder()
		{
			var app = Open(Bar);
			Tab(app.frm3, 1);
			Click(app.frm3, "button3");				// 場 > 実行
			Assert.True(V.iCalcNE2 == V.iNE, app.frm3.label7.Text);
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
		}
	}
}
