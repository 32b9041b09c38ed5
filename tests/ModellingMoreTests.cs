/*
 * Uses ModellingTests' helpers (Start, Quad, TwoQuads, Press, Click) through using static to build
 * small meshes by clicks. It then checks smoothing, element division and undo through Form2's node
 * and element counts. Like all these tests, it relies on grid snap so that clicks land on exact
 * model points.
 */
using System;
using System.Windows.Forms;
using PolarFEM;
using Xunit;
using static Tests.ModellingTests;

namespace Tests
{
	/// <summary>
	/// More of building a model: smoothing and the node and element counts Form2 shows.
	/// </summary>
	public class ModellingMoreTests
	{
		[Fact]
		public void SmoothingAllNodesKeepsTheOutline()
		{
			App app = Start();
			TwoQuads(app);
			// Four quads make a 2 x 2 block. button5 merges coincident corners, turning 16 nodes
			// into 9.
			Quad(app, 0.2, 0.4, 0.4, 0.6);
			Quad(app, 0.4, 0.4, 0.6, 0.6);
			Press(app.frm2, "button5");
			Assert.Equal(9, V.iNP);
			int centre = V.iINode[3, 1];
			// The centre node is pushed off its place so that smoothing has something to move.
			V.dXX[centre] = 0.46; V.dYY[centre] = 0.44;

			app.frm2.tabControl1.SelectedIndex = 0;
			app.frm2.tabControl4.SelectedIndex = 3;   // 節点
			Application.DoEvents();
			Press(app.frm2, "button22");
			// Mode 18 picks nodes. All nine grid points are clicked, with the centre at its moved
			// position.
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
			// The outline nodes stay exact, while the centre has left (0.46, 0.44).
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
			App.Ctl<RadioButton>(app.frm2, "radioButton3").Checked = true;   // 要素分割
			Press(app.frm2, "button9");
			Click(app, 0.3, 0.3);
			// Divisions of 3 and 2 give 3 x 2 = 6 elements on 4 x 3 = 12 nodes.
			App.Ctl<TextBox>(app.frm2, "textBox4").Text = "3";
			App.Ctl<TextBox>(app.frm2, "textBox6").Text = "2";
			Press(app.frm2, "button10");
			Assert.Equal(6, V.iNE);
			Assert.Equal(12, V.iNP);
			// label8 shows the element count and label9 the node count.
			Assert.Equal("6", app.frm2.label8.Text);
			Assert.Equal("12", app.frm2.label9.Text);
		}

		[Fact]
		public void UndoShowsTheRestoredCounts()
		{
			App app = Start();
			TwoQuads(app);
			Press(app.frm2, "button5");
			Assert.Equal(6, V.iNP);
			// button4 picks an element and button3 deletes the one clicked.
			Press(app.frm2, "button4");
			Click(app, 0.3, 0.3);
			Press(app.frm2, "button3");
			Assert.Equal(1, V.iNE);
			// Undo (menuItem53) restores the two elements, and the labels follow.
			app.frm1.menuItem53.PerformClick();
			Assert.Equal(2, V.iNE);
			Assert.Equal("2", app.frm2.label8.Text);
			Assert.Equal("6", app.frm2.label9.Text);
		}
	}
}
