/*
 * Builds one copy of each program form and helper class, links them to each other and shows the
 * main form, so tests can drive the panels as a user would. The shared instance is created on the
 * first call to Get, and later calls return that same object. Because of this, model state left by
 * one test is still there for the next, unless the test starts with Fresh. Ctl and
 * AnswerFileDialog use reflection to reach non-public controls of the program's forms and of the
 * file dialog.
 */
using PolarFEM;

namespace Tests
{
	/// <summary>
	/// The program's forms and classes, created and linked as PolarFEM's main.cs does, then
	/// Form1 shown so that Form1_Load runs. Get() gives the one instance the job tests share (V is static).
	/// </summary>
	public class App
	{
		/// <summary>
		/// The constructor creates one instance for each of these fields. The tests reach a panel's
		/// controls through these fields, using Ctl.
		/// </summary>
		public PolarFEM.Form1 frm1;
		public PolarFEM.Form2 frm2;
		public PolarFEM.Form3 frm3;
		public PolarFEM.Form4 frm4;
		public PolarFEM.Form5 frm5;
		public PolarFEM.Form6 frm6;
		public PolarFEM.Form7 frm7;
		public PolarFEM.Form8 frm8;
		public PolarFEM.Form9 frm9;
		public PolarFEM.Form10 frm10;
		public PolarFEM.Form11 frm11;
		public PolarFEM.Form12 frm12;
		public PolarFEM.Form13 frm13;
		public PolarFEM.Form14 frm14;
		public PolarFEM.Form15 frm15;
		public PolarFEM.Form16 frm16;
		public PolarFEM.Form17 frm17;
		public PolarFEM.Form18 frm18;
		public PolarFEM.Form19 frm19;
		public PolarFEM.Form20 frm20;
		public PolarFEM.MDraw mdraw;
		public PolarFEM.Model model;
		public PolarFEM.Calc calc;
		public PolarFEM.VPlot vplot;
		public PolarFEM.Caution caution;
		public PolarFEM.Mesh mesh;

		/// <summary>
		/// This is the shared instance that Get creates the first time it is called.
		/// </summary>
		static App current;

		/// <summary>A control of a form by its field name (many of the panels' controls are private).</summary>
		public static T Ctl<T>(object form, string name) where T : class
		{
			// The lookup is by exact field name and covers instance fields, public and non-public,
			// on the form's runtime type. An unknown name makes GetField return null, so GetValue
			// throws. A field of another type makes the cast throw.
			return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(form);
		}

		public static App Get()
		{
			// The first call runs the whole constructor, which includes showing Form1. Every later
			// call skips that and returns the same object.
			if (current == null) { current = new App(); }
			return current;
		}

		/// <summary>The shared instance after File > New (no unsaved changes, so no question).</summary>
		public static App Fresh()
		{
			App app = Get();
			// Both flags are cleared before the click, so the New command finds nothing to ask
			// about. PerformClick then runs the menu handler at once, so the model has been reset
			// when this method returns.
			V.bDirtFlag = false;
			V.bWorkFlag = false;
			app.frm1.menuItem68.PerformClick();
			return app;
		}

		/// <summary>
		/// Answers the next showing of a file dialog as a user does: the file name typed, then
		/// Open/Save, posted to the dialog's own modal loop as soon as it shows (Mono's managed
		/// dialog, reached by its field names).
		/// </summary>
		public static void AnswerFileDialog(System.Windows.Forms.FileDialog dlg, string path)
		{
			const System.Reflection.BindingFlags bf = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			// These lookups use the private field names of Mono's dialog classes. Where those
			// fields do not exist, GetField returns null and the GetValue call throws.
			var form = (System.Windows.Forms.Form)typeof(System.Windows.Forms.CommonDialog).GetField("form", bf).GetValue(dlg);
			var name = (System.Windows.Forms.ComboBox)typeof(System.Windows.Forms.FileDialog).GetField("fileNameComboBox", bf).GetValue(dlg);
			var ok = (System.Windows.Forms.Button)typeof(System.Windows.Forms.FileDialog).GetField("openSaveButton", bf).GetValue(dlg);
			// The handler is set to null first so that the lambda can refer to itself and remove
			// itself from the event.
			System.EventHandler shown = null;
			shown = (s, e) =>
			{
				// VisibleChanged also fires when the dialog hides, so the handler does nothing
				// until the dialog becomes visible.
				if (!form.Visible) return;
				// The handler is removed on its first real showing, so only the next opening of
				// the dialog is answered. Later openings wait for a user again.
				form.VisibleChanged -= shown;
				// BeginInvoke posts the typing and the click to the dialog's message loop. They
				// then run once the modal loop is pumping, not inside the event that shows the
				// form.
				form.BeginInvoke((System.Action)(() => { name.Text = path; ok.PerformClick(); }));
			};
			// Only the event hook is set up here, so this call must come before the action that
			// opens the dialog, as ReadRows does before it clicks button60.
			form.VisibleChanged += shown;
		}

		/// <summary>
		/// All objects are created first, then the cross-references are set, and only then is Form1
		/// shown. The references have to be in place before Show, because Form1_Load runs during
		/// Show.
		/// </summary>
		public App()
		{
			frm1 = new Form1();
			frm2 = new Form2();
			frm3 = new Form3();
			frm4 = new Form4();
			frm5 = new Form5();
			frm6 = new Form6();
			frm7 = new Form7();
			frm8 = new Form8();
			frm9 = new Form9();
			frm10 = new Form10();
			frm11 = new Form11();
			frm12 = new Form12();
			frm13 = new Form13();
			frm14 = new Form14();
			frm15 = new Form15();
			frm16 = new Form16();
			frm17 = new Form17();
			frm18 = new Form18();
			frm19 = new Form19();
			frm20 = new Form20();
			mdraw = new MDraw();
			model = new Model();
			calc = new Calc();
			vplot = new VPlot();
			caution = new Caution();
			mesh = new Mesh();

			// Each object gets only the references assigned to it below, and any others stay null.
			// For example, frm18 is handed only to frm1, and frm18 itself is given no references.
			frm1.frm2 = frm2;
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

			frm9.frm1 = frm1;
			frm9.model = model;
			frm9.mdraw = mdraw;

			frm10.frm1 = frm1;
			frm10.frm2 = frm2;
			frm10.model = model;
			frm10.mdraw = mdraw;

			frm11.frm1 = frm1;
			frm11.model = model;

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

			frm19.frm1 = frm1;
			frm19.frm2 = frm2;
			frm19.frm3 = frm3;
			frm19.frm4 = frm4;
			frm19.frm5 = frm5;

			frm20.frm1 = frm1;
			frm20.model = model;
			frm20.mdraw = mdraw;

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

			caution.frm1 = frm1;
			caution.frm16 = frm16;
			caution.model = model;

			mesh.frm1 = frm1;
			mesh.frm2 = frm2;
			mesh.frm5 = frm5;
			mesh.model = model;

			// Show raises Form1's Load event. DoEvents then handles the messages that showing the
			// form queues, before the tests start to drive it.
			frm1.Show();
			System.Windows.Forms.Application.DoEvents();
		}
	}
}
