/*
 * Builds models with clicks on the model view (Click) and presses of the panels' buttons (Press)
 * on Form2, Form5 and Form8. It checks the effects in the static model state V. Start() empties
 * the model and turns grid snap on so that clicks land exactly, and the other builders (Quad,
 * Line, Square, TwoQuads) rely on it. Several of these helpers are internal so that
 * ModellingMoreTests can reuse them.
 */
using System;
using System.Windows.Forms;
using PolarFEM;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Building a model by hand: curves, mesh, node and element edits, conditions, materials,
	/// element order and undo, driven through the panels' buttons and clicks on the model view.
	/// </summary>
	public class ModellingTests
	{
		/// <summary>A click of the given button at model coordinates (x, y).</summary>
		internal static void Click(App app, double x, double y, MouseButtons b = MouseButtons.Left)
		{
			// s scales model coordinates into the view's world units. y is handed over as 1 - y*s,
			// so larger model y is higher in the view.
			double s = V.dZoom / V.dVScale;
			var e = new MouseEventArgs(b, 1, app.mdraw.iWtoMX(x * s), app.mdraw.iWtoMY(1 - y * s), 0);
			// A press and release at the same point is a click with no drag.
			app.mdraw.MouseDown(e);
			app.mdraw.MouseUp(e);
		}

		internal static void Press(object form, string name) { App.Ctl<Button>(form, name).PerformClick(); }

		/// <summary>Shows a page of Form2: top tab (0 model, 1 mesh, 2 material, 3 conditions), and the sub tab.</summary>
		static void Tab(App app, int top, int sub = 0)
		{
			app.frm2.tabControl1.SelectedIndex = top;
			if (top == 0) { app.frm2.tabControl4.SelectedIndex = sub; }
			if (top == 3) { app.frm2.tabControl2.SelectedIndex = sub; }
			// Only the model and conditions pages have sub tabs here. DoEvents lets the tab-change
			// handlers run before buttons are pressed.
			Application.DoEvents();
		}

		/// <summary>File > New with grid snap on (pitch 0.02), so clicks land on exact points.</summary>
		internal static App Start()
		{
			App app = App.Fresh();
			// menuItem40 toggles snap, so it is pressed only when snap is off.
			if (!V.bGridSnap) { app.frm1.menuItem40.PerformClick(); }
			return app;
		}

		/// <summary>A quad made by four clicks in mode 1 (Form2 "ｶｰｿﾙ指定").</summary>
		internal static void Quad(App app, double x1, double y1, double x2, double y2)
		{
			Press(app.frm2, "button2");
			Click(app, x1, y1); Click(app, x2, y1); Click(app, x2, y2); Click(app, x1, y2);
		}

		/// <summary>A line drawn with two clicks in mode 63 (Form5 "作成").</summary>
		static void Line(App app, double x1, double y1, double x2, double y2)
		{
			Press(app.frm5, "button3");
			Click(app, x1, y1); Click(app, x2, y2);
		}

		/// <summary>The square (0.2, 0.2) - (0.6, 0.6) of four lines.</summary>
		static void Square(App app)
		{
			Line(app, 0.2, 0.2, 0.6, 0.2);
			Line(app, 0.6, 0.2, 0.6, 0.6);
			Line(app, 0.6, 0.6, 0.2, 0.6);
			Line(app, 0.2, 0.6, 0.2, 0.2);
		}

		/// <summary>Two quads side by side, (0.2, 0.2) - (0.4, 0.4) and (0.4, 0.2) - (0.6, 0.4), sharing a side.</summary>
		internal static void TwoQuads(App app)
		{
			Quad(app, 0.2, 0.2, 0.4, 0.4);
			Quad(app, 0.4, 0.2, 0.6, 0.4);
		}

		[Fact]
		public void SquareOfFourLinesMeshesIntoTheDivisionsCount()
		{
			App app = Start();
			Square(app);
			Assert.Equal(4, V.iTLN);
			Assert.Equal(0.6, V.dLx2[1], 9);

			Tab(app, 0, 1);
			App.Ctl<RadioButton>(app.frm2, "radioButton4").Checked = true;
			// With radioButton4 set, button84 picks curves (mode 5). The four clicks at the side
			// midpoints pick the four lines.
			Press(app.frm2, "button84");
			Assert.Equal(5, V.iMFlag);
			Click(app, 0.4, 0.2); Click(app, 0.6, 0.4); Click(app, 0.4, 0.6); Click(app, 0.2, 0.4);
			Assert.Equal(4, V.iNCurveSet);
			// 3 and 2 divisions give 6 elements and 4 x 3 = 12 nodes.
			App.Ctl<TextBox>(app.frm2, "textBox4").Text = "3";
			App.Ctl<TextBox>(app.frm2, "textBox6").Text = "2";
			Press(app.frm2, "button10");

			Assert.Equal(6, V.iNE);
			Assert.Equal(12, V.iNP);
			// A shoelace sum over each element's corners. A total of |0.16| = 0.4 x 0.4 means the
			// elements cover the square.
			double area = 0;
			for (int i = 1; i <= V.iNE; i++)
			{
				for (int k = 1; k <= 4; k++)
				{
					int a = V.iINode[k, i], b = V.iINode[k % 4 + 1, i];
					area += 0.5 * (V.dXX[a] * V.dYY[b] - V.dXX[b] * V.dYY[a]);
				}
			}
			Assert.Equal(0.16, Math.Abs(area), 9);
		}

		[Fact]
		public void AutoMeshWithNoNodeCountTakesTheGridSize()
		{
			App app = Start();
			Square(app);
			Tab(app, 1);
			// button86 starts picking the boundary lines and button85 registers the picked loop.
			Press(app.frm2, "button86");
			Click(app, 0.4, 0.2); Click(app, 0.6, 0.4); Click(app, 0.4, 0.6); Click(app, 0.2, 0.4);
			Press(app.frm2, "button85");
			Assert.Equal("0", app.frm2.textBox52.Text);
			app.frm2.textBox53.Text = "0.1";
			Press(app.frm2, "button102");
			// The mesher runs while bWorkFlag is true, so the loop pumps events for up to 1000 x
			// 10 ms.
			for (int n = 0; n < 1000 && V.bWorkFlag; n++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
			Assert.Equal("新たに三角形メッシュ(縮退四角形要素)を" + V.iNE + "生成しました．", app.frm1.statusBarPanel4.Text);
			// sides of four 0.1 segments round a 3 x 3 lattice
			Assert.Equal(25, V.iNP);
			// 16 side nodes plus 9 inner nodes make 25. Triangles on a 4 x 4 grid of cells, two
			// per cell, make 32.
			Assert.Equal(32, V.iNE);
		}

		[Fact]
		public void TwoCoincidentNodesPickedAreMergedIntoOne()
		{
			App app = Start();
			TwoQuads(app);
			Assert.Equal(2, V.iNE);
			Assert.Equal(8, V.iNP);

			Press(app.frm2, "button6");
			// Both clicks hit the shared corner (0.4, 0.2) and pick two distinct nodes, one from
			// each quad. button7 merges them, giving 8 - 1 = 7.
			Click(app, 0.4, 0.2); Click(app, 0.4, 0.2);
			Assert.Equal(2, V.iNNodeSet);
			Press(app.frm2, "button7");

			Assert.Equal(7, V.iNP);
			// Corner 2 of quad 1 and corner 1 of quad 2 are now the same node.
			Assert.Equal(V.iINode[2, 1], V.iINode[1, 2]);
			Assert.Equal(0.4, V.dXX[V.iINode[2, 1]], 9);
			Assert.Equal(0.2, V.dYY[V.iINode[2, 1]], 9);
		}

		[Fact]
		public void FixLoadAndMaterialGoToTheSelection()
		{
			App app = Start();
			Quad(app, 0.2, 0.2, 0.4, 0.4);

			Tab(app, 3, 0);
			// The two boxes set the constraint flags in iIB rows 2 and 3 for the node clicked.
			App.Ctl<CheckBox>(app.frm2, "checkBox6").Checked = true;
			App.Ctl<CheckBox>(app.frm2, "checkBox7").Checked = true;
			Press(app.frm2, "button47");
			Click(app, 0.2, 0.2);
			Press(app.frm2, "button45");
			Assert.Equal(1, V.iNB);
			Assert.Equal(1, V.iIB[2, 1]);
			Assert.Equal(1, V.iIB[3, 1]);

			App.Ctl<TextBox>(app.frm2, "textBox30").Text = "5";
			App.Ctl<TextBox>(app.frm2, "textBox31").Text = "-2";
			Press(app.frm2, "button55");
			// Quad corners run (0.2,0.2), (0.4,0.2), (0.4,0.4), so this click is node 3.
			Click(app, 0.4, 0.4);
			Press(app.frm2, "button53");
			Assert.Equal(1, V.iNF);
			Assert.True(V.bSFXY[3]);
			Assert.Equal(5.0, V.dFX[3]);
			Assert.Equal(-2.0, V.dFY[3]);

			Tab(app, 2);
			// Material 2 goes to the element picked at (0.3, 0.3), and its E is 2.1e11.
			App.Ctl<TextBox>(app.frm2, "textBox18").Text = "2";
			Press(app.frm2, "button31");
			Press(app.frm2, "button29");
			Click(app, 0.3, 0.3);
			Press(app.frm2, "button27");
			Assert.Equal(2, V.iMatM[1]);
			Assert.Equal(2.1e11, V.dEE[2]);
			Assert.Equal(1, V.iNNM);

			// Field and piezo material numbers past the material table are refused as undefined.
			App.Ctl<TextBox>(app.frm2, "textBox19").Text = "101";
			Press(app.frm2, "button77");
			Assert.Contains("101番の物性値を定義する必要があります", app.frm1.statusBarPanel4.Text);
			App.Ctl<TextBox>(app.frm2, "textBox22").Text = "101";
			Press(app.frm2, "button78");
			Assert.Contains("101番の物性値を定義する必要があります", app.frm1.statusBarPanel4.Text);
		}

		[Fact]
		public void FirstOrderMeshGoesToSecondOrderAndBack()
		{
			App app = Start();
			TwoQuads(app);
			// Merging the shared side leaves 6 nodes. The second order adds one node per edge, 7
			// in all, giving 13.
			Press(app.frm2, "button5");
			Assert.Equal(6, V.iNP);
			Press(app.frm2, "button95");
			Assert.True(V.bOrder2nd);
			Assert.Equal(13, V.iNP);
			// Node 6 of element 1 is the middle of its side (0.4,0.2)-(0.4,0.4), the same point as
			// node 8 of element 2, so the middle nodes are shared.
			Assert.Equal(V.iINode[6, 1], V.iINode[8, 2]);
			Assert.Equal(0.4, V.dXX[V.iINode[6, 1]], 9);
			Assert.Equal(0.3, V.dYY[V.iINode[6, 1]], 9);
			Assert.Equal(0.3, V.dXX[V.iINode[5, 1]], 9);
			Press(app.frm2, "button110");
			Assert.False(V.bOrder2nd);
			Assert.Equal(6, V.iNP);
			// Going back to first order removes the middle nodes and leaves the corners where they
			// were.
			Assert.Equal(0.6, V.dXX[V.iINode[3, 2]], 9);
		}

		[Fact]
		public void UndoBringsBackTheModelBeforeTheLastChange()
		{
			App app = Start();
			TwoQuads(app);
			Press(app.frm2, "button4");
			// Deleting the left quad leaves one element, renumbered 1, whose first corner is at x
			// = 0.4.
			Click(app, 0.3, 0.3);
			Press(app.frm2, "button3");
			Assert.Equal(1, V.iNE);
			Assert.Equal(0.4, V.dXX[V.iINode[1, 1]], 9);
			app.frm1.menuItem53.PerformClick();
			Assert.Equal(2, V.iNE);
			Assert.Equal(8, V.iNP);
			Assert.Equal(0.2, V.dXX[V.iINode[1, 1]], 9);
		}

		/// <summary>A line typed in by its end points (Form5 "直線").</summary>
		static void TypedLine(App app, double x1, double y1, double x2, double y2)
		{
			app.frm5.tabControl1.SelectedIndex = 0;
			Application.DoEvents();
			// "R" writes the double so that it parses back to the same value.
			App.Ctl<TextBox>(app.frm5, "textBox1").Text = x1.ToString("R");
			App.Ctl<TextBox>(app.frm5, "textBox2").Text = y1.ToString("R");
			App.Ctl<TextBox>(app.frm5, "textBox3").Text = x2.ToString("R");
			App.Ctl<TextBox>(app.frm5, "textBox4").Text = y2.ToString("R");
			Press(app.frm5, "button22");
		}

		/// <summary>The lines through the two points picked in mode 75 and cut (Form5 "直線切断").</summary>
		static void Cut(App app, double x1, double y1, double x2, double y2)
		{
			app.frm5.tabControl1.SelectedIndex = 2;
			Application.DoEvents();
			// button8 picks two lines (mode 75) and button19 cuts them.
			Press(app.frm5, "button8");
			Click(app, x1, y1);
			Click(app, x2, y2);
			Press(app.frm5, "button19");
		}

		[Fact]
		public void TwoCrossingLinesAreCutWhereTheyCross()
		{
			App app = Start();
			// Lines on one infinite line have no crossing: the cut is refused and no line is made.
			TypedLine(app, 0.2, 0.2, 0.4, 0.4);
			TypedLine(app, 0.5, 0.5, 0.7, 0.7);
			Cut(app, 0.24, 0.24, 0.6, 0.6);
			Assert.Equal("直線の切断ができませんでした.", app.frm1.statusBarPanel4.Text);
			Assert.Equal(2, V.iTLN);

			// The new line L3 crosses L1 at (0.35, 0.35). The clicks pick L1 and L3, the two are
			// marked deleted, and four halves L4 to L7 are added, each ending at x = 0.35.
			TypedLine(app, 0.2, 0.5, 0.5, 0.2);
			Cut(app, 0.24, 0.24, 0.44, 0.26);
			Assert.Equal("直線L1とL3を切断しました．", app.frm1.statusBarPanel4.Text);
			Assert.Equal(7, V.iTLN);
			Assert.True(V.bLDele[1] && V.bLDele[3]);
			for (int i = 4; i <= 7; i++)
			{
				Assert.True(Math.Abs(V.dLx1[i] - 0.35) < 1e-9 || Math.Abs(V.dLx2[i] - 0.35) < 1e-9);
			}
		}

		[Fact]
		public void LineAndArcTypedInAreMade()
		{
			App app = Start();
			TypedLine(app, 1, 2, 3, 4);
			Assert.Equal(1, V.iTLN);
			Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.0 }, new[] { V.dLx1[1], V.dLy1[1], V.dLx2[1], V.dLy2[1] });

			// The panel opens on "centre, radius, angles".
			app.frm5.tabControl1.SelectedIndex = 1;
			// Centre (1,1), radius 2, angles 0 to 90 degrees; 90 degrees is stored as π/2.
			App.Ctl<TextBox>(app.frm5, "textBox5").Text = "1";
			App.Ctl<TextBox>(app.frm5, "textBox6").Text = "1";
			App.Ctl<TextBox>(app.frm5, "textBox13").Text = "2";
			App.Ctl<TextBox>(app.frm5, "textBox14").Text = "0";
			App.Ctl<TextBox>(app.frm5, "textBox15").Text = "90";
			Press(app.frm5, "button1");
			Assert.Equal(1, V.iTCN);
			Assert.Equal(2.0, V.dRad[1]);
			Assert.Equal(1.0, V.dCntX[1]);
			Assert.Equal(Math.PI / 2, V.dAng2[1], 9);
		}

		[Fact]
		public void DeletingALineRemovesEveryBoundaryBuiltOnIt()
		{
			App app = Start();
			Square(app);
			Tab(app, 1);
			// Two boundaries are registered from the same four lines.
			for (int n = 0; n < 2; n++)
			{
				Press(app.frm2, "button86");
				Click(app, 0.4, 0.2); Click(app, 0.6, 0.4); Click(app, 0.4, 0.6); Click(app, 0.2, 0.4);
				Press(app.frm2, "button85");
			}
			Assert.Equal(2, V.iNEX);

			app.frm5.tabControl1.SelectedIndex = 2;
			// button21 picks a line and button12 deletes it. Both boundaries use that line, so
			// both are removed.
			Press(app.frm5, "button21");
			Click(app, 0.4, 0.2);
			Press(app.frm5, "button12");
			Assert.Equal(3, V.iTLN);
			Assert.Equal(0, V.iNEX);
			Assert.Empty(app.frm2.listBox1.Items);
		}

		[Fact]
		public void CurveListDeletesAllCurvesWhateverTabTheDrawingPanelShows()
		{
			App app = Start();
			Line(app, 0.2, 0.2, 0.6, 0.2);
			Line(app, 0.6, 0.2, 0.6, 0.6);
			// menuItem22 shows the curve list (Form8). Its button21 deletes every curve, and Form5
			// is left on tab 0 to show that its tab has no effect.
			app.frm1.menuItem22.PerformClick();
			app.frm5.tabControl1.SelectedIndex = 0;
			Application.DoEvents();
			Press(app.frm8, "button21");
			app.frm8.Hide();
			Assert.Equal(0, V.iTLN);
		}

		/// <summary>
		/// Shoelace area of element e, positive when its corners run counterclockwise.
		/// </summary>
		static double SignedArea(int e)
		{
			double a = 0;
			for (int k = 1; k <= 4; k++)
			{
				int p = V.iINode[k, e], q = V.iINode[k % 4 + 1, e];
				a += 0.5 * (V.dXX[p] * V.dYY[q] - V.dXX[q] * V.dYY[p]);
			}
			return a;
		}

		[Fact]
		public void CleanTurnsReversedElementsAndDropsDoubleOnes()
		{
			App app = Start();
			Quad(app, 0.2, 0.2, 0.4, 0.4);
			Quad(app, 0.2, 0.2, 0.4, 0.4);
			// This quad's clicks go (0.4,0.4), (0.6,0.4), (0.6,0.2), (0.4,0.2), which is
			// clockwise. The second quad repeats the first.
			Quad(app, 0.4, 0.4, 0.6, 0.2);
			Press(app.frm2, "button5");
			Assert.True(SignedArea(3) < 0);
			// button8 drops the double element and turns the reversed one, leaving 2 elements on 6
			// nodes.
			Press(app.frm2, "button8");
			Assert.Equal(2, V.iNE);
			Assert.True(SignedArea(1) > 0);
			Assert.True(SignedArea(2) > 0);
			Assert.Equal(6, V.iNP);
		}

		[Fact]
		public void RenumberingAlongYNarrowsTheBand()
		{
			App app = Start();
			Quad(app, 0.2, 0.2, 0.3, 0.3);
			Quad(app, 0.2, 0.4, 0.3, 0.5);
			// The quads are stacked in y but made bottom, top, then middle, so the first numbering
			// is not in y order.
			Quad(app, 0.2, 0.3, 0.3, 0.4);
			Press(app.frm2, "button5");
			Tab(app, 0, 5);
			// button111 computes the bandwidth iMband. radioButton16 with button43 renumbers the
			// nodes along y.
			Press(app.frm2, "button111");
			int before = V.iMband;
			App.Ctl<RadioButton>(app.frm2, "radioButton16").Checked = true;
			Press(app.frm2, "button43");
			Assert.True(V.iMband < before, V.iMband + " !< " + before);
			for (int i = 1; i < V.iNP; i++) { Assert.True(V.dYY[i] <= V.dYY[i + 1] + 1e-12); }
		}
	}
}
