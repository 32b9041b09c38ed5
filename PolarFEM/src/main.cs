/*
 * Starts the application by showing a splash screen unless it was launched for batch calculation.
 * It then builds one instance of each of the twenty forms and of the mdraw, model, calc, vplot,
 * caution and mesh helpers, and fills in their reference fields by hand so each object can reach
 * the ones it uses. Form1 acts as the hub: it receives every link and runs as the main window. All
 * wiring happens before Application.Run, so every link is in place before that window's message
 * loop starts. When the main window closes, the forms and caution are disposed and the application
 * exits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace PolarFEM
{
	/// <summary>
	/// Program entry point. It creates every form and helper as a single instance and passes the
	/// references between them by hand.
	/// </summary>
	public class main
	{
		/// <summary>
		/// Windows Forms needs the single-threaded apartment for the clipboard and common dialogs.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// スプラッシュ表示
			var fs = new FormSplash();
			// Each DoEvents call lets the splash screen repaint while the main thread is still
			// busy, before the message loop starts.
			// バッチ計算(Form17)で起動された場合は表示しない
			if (Array.IndexOf(Environment.GetCommandLineArgs(), "$batch") != 1)
			{
				// Environment.GetCommandLineArgs puts the executable path at index 0, so IndexOf
				// returns 1 only when "$batch" is the first real argument. In that case the splash
				// stays hidden; when "$batch" is absent or appears at index 2 or later, the splash
				// is still shown.
				fs.Show();
			}
			System.Windows.Forms.Application.DoEvents();

			// ここから重いフォームの読み込み処理
			fs.label5.BackColor = Color.Yellow;
			// Each color is set and then painted by the DoEvents that follows. Label5 therefore
			// steps through seven back colors, two of them taken from V.MSColor at indexes 10 and
			// 11, and ends on Beige.
			System.Windows.Forms.Application.DoEvents();
			fs.label5.BackColor = Color.Lavender;
			System.Windows.Forms.Application.DoEvents();
			fs.label5.BackColor = Color.PaleGoldenrod;
			System.Windows.Forms.Application.DoEvents();
			fs.label5.BackColor = System.Drawing.SystemColors.Control;
			System.Windows.Forms.Application.DoEvents();
			fs.label5.BackColor = V.MSColor[10];
			System.Windows.Forms.Application.DoEvents();
			fs.label5.BackColor = V.MSColor[11];
			System.Windows.Forms.Application.DoEvents();
			fs.label5.BackColor = Color.Beige;
			System.Windows.Forms.Application.DoEvents();
			// The forms are built before any link is set, so every assignment below refers to a
			// fully constructed object.
			Form1 frm1 = new Form1();
			Form2 frm2 = new Form2();
			Form3 frm3 = new Form3();
			Form4 frm4 = new Form4();
			Form5 frm5 = new Form5();
			Form6 frm6 = new Form6();
			Form7 frm7 = new Form7();
			Form8 frm8 = new Form8();
			Form9 frm9 = new Form9();
			Form10 frm10 = new Form10();
			Form11 frm11 = new Form11();
			Form12 frm12 = new Form12();
			Form13 frm13 = new Form13();
			Form14 frm14 = new Form14();
			Form15 frm15 = new Form15();
			Form16 frm16 = new Form16();
			Form17 frm17 = new Form17();
			// frm18 receives no links of its own below, and frm1 is the only object given a
			// reference to it.
			Form18 frm18 = new Form18();
			Form19 frm19 = new Form19();
			Form20 frm20 = new Form20();
			MDraw mdraw = new MDraw();
			Model model = new Model();
			Calc calc = new Calc();
			VPlot vplot = new VPlot();
			Caution caution = new Caution();
			Mesh mesh = new Mesh();

			// Any link left unset stays null, so a member that is used without its assignment here
			// will fail at run time.
			frm1.frm2 = frm2;
			// frm1 is the only object that receives all nineteen other forms and all six helpers.
			frm1.frm3 = frm3;
			frm1.frm4 = frm4;
			frm1.frm5 = frm5;
			frm1.frm6 = frm6;
			frm1.frm7 = frm7;
			frm1.frm8 = frm8;
			frm1.frm9 = frm9;
			frm1.frm10 = frm10;
			frm1.frm11 = frm11;
			frm1.frm12 = frm12;
			frm1.frm13 = frm13;
			frm1.frm14 = frm14;
			frm1.frm15 = frm15;
			frm1.frm16 = frm16;
			frm1.frm17 = frm17;
			frm1.frm18 = frm18;
			frm1.frm19 = frm19;
			frm1.frm20 = frm20;
			frm1.mdraw = mdraw;
			frm1.model = model;
			frm1.calc = calc;
			frm1.vplot = vplot;
			frm1.caution = caution;
			frm1.mesh = mesh;

			// Forms 2 to 8 each get frm1, the other forms in that group, and mdraw, model, calc
			// and vplot. A few extra links are added per form, such as frm10 for frm2, frm13 and
			// frm15 for frm3, frm12 and frm14 for frm4, and frm9 for frm7.
			frm2.frm1 = frm1;
			frm2.frm3 = frm3;
			frm2.frm4 = frm4;
			frm2.frm5 = frm5;
			frm2.frm6 = frm6;
			frm2.frm7 = frm7;
			frm2.frm8 = frm8;
			frm2.frm10 = frm10;
			frm2.mdraw = mdraw;
			frm2.model = model;
			frm2.calc = calc;
			frm2.vplot = vplot;
			frm2.mesh = mesh;

			frm3.frm1 = frm1;
			frm3.frm2 = frm2;
			frm3.frm4 = frm4;
			frm3.frm5 = frm5;
			frm3.frm6 = frm6;
			frm3.frm7 = frm7;
			frm3.frm8 = frm8;
			frm3.frm13 = frm13;
			frm3.frm15 = frm15;
			frm3.mdraw = mdraw;
			frm3.model = model;
			frm3.calc = calc;
			frm3.vplot = vplot;

			frm4.frm1 = frm1;
			frm4.frm2 = frm2;
			frm4.frm3 = frm3;
			frm4.frm5 = frm5;
			frm4.frm6 = frm6;
			frm4.frm7 = frm7;
			frm4.frm8 = frm8;
			frm4.frm12 = frm12;
			frm4.frm14 = frm14;
			frm4.mdraw = mdraw;
			frm4.model = model;
			frm4.calc = calc;
			frm4.vplot = vplot;

			frm5.frm1 = frm1;
			frm5.frm2 = frm2;
			frm5.frm3 = frm3;
			frm5.frm4 = frm4;
			frm5.frm6 = frm6;
			frm5.frm7 = frm7;
			frm5.frm8 = frm8;
			frm5.mdraw = mdraw;
			frm5.model = model;
			frm5.calc = calc;
			frm5.vplot = vplot;
			frm5.mesh = mesh;
			frm5.caution = caution;

			frm6.frm1 = frm1;
			frm6.frm2 = frm2;
			frm6.frm3 = frm3;
			frm6.frm4 = frm4;
			frm6.frm5 = frm5;
			frm6.frm7 = frm7;
			frm6.frm8 = frm8;
			frm6.mdraw = mdraw;
			frm6.model = model;
			frm6.calc = calc;
			frm6.vplot = vplot;

			frm7.frm1 = frm1;
			frm7.frm2 = frm2;
			frm7.frm3 = frm3;
			frm7.frm4 = frm4;
			frm7.frm5 = frm5;
			frm7.frm6 = frm6;
			frm7.frm8 = frm8;
			frm7.frm9 = frm9;
			frm7.mdraw = mdraw;
			frm7.model = model;
			frm7.calc = calc;
			frm7.vplot = vplot;

			frm8.frm1 = frm1;
			frm8.frm2 = frm2;
			frm8.frm3 = frm3;
			frm8.frm4 = frm4;
			frm8.frm5 = frm5;
			frm8.frm6 = frm6;
			frm8.frm7 = frm7;
			frm8.mdraw = mdraw;
			frm8.model = model;
			frm8.calc = calc;
			frm8.vplot = vplot;
			frm8.caution = caution;

			// Forms 9 to 17 each get frm1 and model, and any other link is added only per form.
			frm9.frm1 = frm1;
			frm9.model = model;
			frm9.mdraw = mdraw;

			frm10.frm1 = frm1;
			frm10.frm2 = frm2;
			frm10.model = model;
			frm10.mdraw = mdraw;

			frm11.frm1 = frm1;
			frm11.model = model;

			// frm12 and frm14 link back to frm4, and frm13 and frm15 link back to frm3, so each of
			// these pairs can reach the other.
			frm12.frm1 = frm1;
			frm12.frm4 = frm4;
			frm12.mdraw = mdraw;
			frm12.model = model;
			frm12.vplot = vplot;

			frm13.frm1 = frm1;
			frm13.frm3 = frm3;
			frm13.model = model;

			frm14.frm1 = frm1;
			frm14.frm4 = frm4;
			frm14.mdraw = mdraw;
			frm14.model = model;
			frm14.vplot = vplot;

			frm15.frm1 = frm1;
			frm15.frm3 = frm3;
			frm15.model = model;

			frm16.frm1 = frm1;
			frm16.model = model;
			frm16.caution = caution;

			frm17.frm1 = frm1;
			frm17.frm3 = frm3;
			frm17.model = model;
			frm17.calc = calc;

			// frm19 gets only the links to frm1 through frm5 and no helper.
			frm19.frm1 = frm1;
			frm19.frm2 = frm2;
			frm19.frm3 = frm3;
			frm19.frm4 = frm4;
			frm19.frm5 = frm5;
			// ここまで重いフォームの読み込み処理

			frm20.frm1 = frm1;
			frm20.model = model;
			frm20.mdraw = mdraw;

			// mdraw and vplot both include frm12 and frm14, and those two forms hold mdraw and
			// vplot in return.
			mdraw.frm1 = frm1;
			mdraw.frm2 = frm2;
			mdraw.frm3 = frm3;
			mdraw.frm4 = frm4;
			mdraw.frm5 = frm5;
			mdraw.frm6 = frm6;
			mdraw.frm7 = frm7;
			mdraw.frm8 = frm8;
			mdraw.frm9 = frm9;
			mdraw.frm10 = frm10;
			mdraw.frm12 = frm12;
			mdraw.frm14 = frm14;
			mdraw.model = model;
			mdraw.calc = calc;
			mdraw.vplot = vplot;

			// model holds every form except frm18 and frm20, plus every other helper, even though
			// frm20 itself holds model.
			model.frm1 = frm1;
			model.frm2 = frm2;
			model.frm3 = frm3;
			model.frm4 = frm4;
			model.frm5 = frm5;
			model.frm6 = frm6;
			model.frm7 = frm7;
			model.frm8 = frm8;
			model.frm9 = frm9;
			model.frm10 = frm10;
			model.frm11 = frm11;
			model.frm12 = frm12;
			model.frm13 = frm13;
			model.frm14 = frm14;
			model.frm15 = frm15;
			model.frm16 = frm16;
			model.frm17 = frm17;
			model.frm19 = frm19;
			model.mdraw = mdraw;
			model.calc = calc;
			model.vplot = vplot;
			model.caution = caution;
			model.mesh = mesh;

			// calc reaches forms 1 to 8 and frm17, and frm17 holds calc in return.
			calc.frm1 = frm1;
			calc.frm2 = frm2;
			calc.frm3 = frm3;
			calc.frm4 = frm4;
			calc.frm5 = frm5;
			calc.frm6 = frm6;
			calc.frm7 = frm7;
			calc.frm8 = frm8;
			calc.frm17 = frm17;
			calc.mdraw = mdraw;
			calc.model = model;
			calc.vplot = vplot;
			calc.caution = caution;

			vplot.frm1 = frm1;
			vplot.frm2 = frm2;
			vplot.frm3 = frm3;
			vplot.frm4 = frm4;
			vplot.frm5 = frm5;
			vplot.frm6 = frm6;
			vplot.frm7 = frm7;
			vplot.frm8 = frm8;
			vplot.frm12 = frm12;
			vplot.frm14 = frm14;
			vplot.mdraw = mdraw;
			vplot.model = model;
			vplot.calc = calc;

			// caution and frm16 reference each other, and frm1, frm5, frm8, model and calc also
			// hold caution.
			caution.frm1 = frm1;
			caution.frm16 = frm16;
			caution.model = model;

			// mesh reaches frm1, frm2, frm5 and model, and each of these holds mesh in return.
			mesh.frm1 = frm1;
			mesh.frm2 = frm2;
			mesh.frm5 = frm5;
			mesh.model = model;


			// This blocks until frm1 closes. The other forms are shown from it and are only
			// disposed after it returns.
			System.Windows.Forms.Application.Run(frm1);
			// Forms 2 to 20 are disposed explicitly in creation order, followed by caution.
			frm2.Dispose();
			frm3.Dispose();
			frm4.Dispose();
			frm5.Dispose();
			frm6.Dispose();
			frm7.Dispose();
			frm8.Dispose();
			frm9.Dispose();
			frm10.Dispose();
			frm11.Dispose();
			frm12.Dispose();
			frm13.Dispose();
			frm14.Dispose();
			frm15.Dispose();
			frm16.Dispose();
			frm17.Dispose();
			frm18.Dispose();
			frm19.Dispose();
			frm20.Dispose();
			caution.Dispose();
			// frm1 is disposed last, after the forms and the caution object that hold references
			// to it.
			frm1.Dispose();
			// Application.Exit runs only after every Dispose call. Any form still open at this
			// point, which can include the splash screen, is closed by it.
			System.Windows.Forms.Application.Exit();

		}

//end of Sub Main()
	}
}
