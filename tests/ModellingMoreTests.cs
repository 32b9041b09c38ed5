using System;
using System.Windows.Forms;
using PolarFEM;
using Xunit;

namespace Tests
{
	/// <summary>
	/// More of building a model: smoothing and the node and element counts Form2 shows.
	/// </summary>
	public class ModellingMoreTests
	{
		static void Click(App app, double x, double y)
		{
			double s = V.dZoom / V.dVScale;
			var e = new MouseEventArgs(MouseButtons.Left, 1, app.mdraw.iWtoMX(x * s), app.mdraw.iWtoMY(1 - y * s), 0);
			app.mdraw.MouseDown(e);
			app.mdraw.MouseUp(e);
		}

		static T C<T>(object form, string name) where T : class
		{
			return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(form);
		}

		static void Press(object form, string name) { C<Button>(form, name).PerformClick(); }

		static App Start()
		{
			App app = App.Fresh();
			if (!V.bGridSnap) { app.frm1.menuItem40.PerformClick(); }
			return app;
		}

		static void Quad(App app, double x1, double y1, double x2, double y2)
		{
			Press(app.frm2, "button2");
			Click(app, x1, y1); Click(app, x2, y1); Click(app, x2, y2); Click(app, x1, y2);
		}

		[Fact]
		public void SmoothingAllNodesKeepsTheOutline()
		{
			App app = Start();
			Quad(app, 0.2, 0.2, 0.4, 0.4);
			Quad(app, 0.4, 0.2, 0.6, 0.4);
			Quad(app, 0.2, 0.4, 0.4, 0.6);
			Quad(app, 0.4, 0.4, 0.6, 0.6);
			Press(app.frm2, "button5");
			Assert.Equal(9, V.iNP);
			int centre = V.iINode[3, 1];
			V.dXX[centre] = 0.46; V.dYY[centre] = 0.44;

			app.frm2.tabControl1.SelectedIndex = 0;
			app.frm2.tabControl4.SelectedIndex = 3;   // 節点
			Application.DoEvents();
			Press(app.frm2, "button22");
			Assert.Equal(18, V.iMFlag);
			double[] p = { 0.2, 0.4, 0.6 };
			foreach (double x in p) foreach (double y in p) Click(app, x == 0.4 && y == 0.4 ? 0.46 : x, x == 0.4 && y == 0.4 ? 0.44 : y);
			Assert.Equal(9, V.iNNodeSet);
			app.frm2.textBox14.Text = "1";
			Press(app.frm2, "button20");

			// The hidden checkBox5 (外周も対象) is off: only the inner node moves, back to the centre.
			Assert.Equal(0.2, V.dXX[V.iINode[1, 1]], 9);
			Assert.Equal(0.2, V.dYY[V.iINode[1, 1]], 9);
			Assert.Equal(0.6, V.dXX[V.iINode[3, 4]], 9);
			Assert.Equal(0.4, V.dXX[V.iINode[2, 1]], 9);
			Assert.Equal(0.2, V.dYY[V.iINode[2, 1]], 9);
			Assert.True(Math.Abs(V.dXX[centre] - 0.46) > 1e-3);
		}

		[Fact]
		public void DividingAnElementShowsTheNewCounts()
		{
			App app = Start();
			Quad(app, 0.2, 0.2, 0.4, 0.4);
			app.frm2.tabControl1.SelectedIndex = 0;
			app.frm2.tabControl4.SelectedIndex = 1;   // 分割
			Application.DoEvents();
			C<RadioButton>(app.frm2, "radioButton3").Checked = true;   // 要素分割
			Press(app.frm2, "button9");
			Click(app, 0.3, 0.3);
			C<TextBox>(app.frm2, "textBox4").Text = "3";
			C<TextBox>(app.frm2, "textBox6").Text = "2";
			Press(app.frm2, "button10");
			Assert.Equal(6, V.iNE);
			Assert.Equal(12, V.iNP);
			Assert.Equal("6", app.frm2.label8.Text);
			Assert.Equal("12", app.frm2.label9.Text);
		}

		[Fact]
		public void UndoShowsTheRestoredCounts()
		{
			App app = Start();
			Quad(app, 0.2, 0.2, 0.4, 0.4);
			Quad(app, 0.4, 0.2, 0.6, 0.4);
			Press(app.frm2, "button5");
			Assert.Equal(6, V.iNP);
			Press(app.frm2, "button4");
			Click(app, 0.3, 0.3);
			Press(app.frm2, "button3");
			Assert.Equal(1, V.iNE);
			app.frm1.menuItem53.PerformClick();
			Assert.Equal(2, V.iNE);
			Assert.Equal("2", app.frm2.label8.Text);
			Assert.Equal("6", app.frm2.label9.Text);
		}
	}
}
