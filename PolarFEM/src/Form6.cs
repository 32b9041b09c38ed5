/*
 * Builds the five-page display-settings panel and keeps the static V settings in step with its
 * controls. Toggle-style check boxes on the drawing page (tabPage1) write V's plain display flags,
 * and their twins on the result page (tabPage2) write the flags ending in P. Each of these redraws
 * through mdraw only on a real change, while the grid, snap and title switches go through Form1's
 * menu items instead. Colour bars store indexes into V.MSColor, and text boxes parse numbers into
 * V as they are typed, neither asking for a redraw. The contour page saves and reads V.cContour
 * through Form1's file dialogs and the model's file routines, and the grid-origin button starts
 * mouse mode 81, which the finish button and the Closing handler cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolarFEM {
	/// <summary>	表示設定のパネルです。
	/// Form1.frm6Refresh copies the display settings of V into the controls before the panel is
	/// shown; the handlers below write each change back to V. The switches redraw at once, the
	/// values typed in the text boxes take effect at the next redraw.
	/// </summary>
	public class Form6 : System.Windows.Forms.Form {
		/// <summary>
		/// Owns imageList1 and toolTip1, which InitializeComponent creates with it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Source of Form1's menu items (grid, snap, title), its status bar panel and its file
		/// dialogs; nothing in this class assigns it, so the creator must set it before any handler
		/// runs.
		/// </summary>
		public Form1 frm1;
		public Form2 frm2;
		public Form3 frm3;
		public Form4 frm4;
		public Form5 frm5;
		public Form7 frm7;
		public Form8 frm8;
		/// <summary>
		/// Every display switch calls RefreshDraw on it after changing a V flag; like frm1 and
		/// model it is used without a null check.
		/// </summary>
		public MDraw mdraw;
		/// <summary>
		/// Supplies the resets and lamp handling for the grid-origin pick, panel hiding around the
		/// file dialogs, the contour file routines and the log write.
		/// </summary>
		public Model model;	// モデルのクラスのインスタンス化
		public Calc calc;
		public VPlot vplot;

		// The terminology (V.iYougo) the panel was last shown with; Form1 sets it together with
		// label101's image.
		public int iYougo1;

		/// <summary>
		/// Pages in order: drawing view, result view, contour, settings, title.
		/// </summary>
		public System.Windows.Forms.TabControl tabControl1;
		public System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		/// <summary>
		/// The finish button; it is also the form's CancelButton, so pressing Esc runs
		/// button31_Click.
		/// </summary>
		public System.Windows.Forms.Button button31;
		/// <summary>
		/// Starts mouse mode 81 to pick the grid origin and is lit with V.MSColor[10] when it does.
		/// </summary>
		public System.Windows.Forms.Button button36;
		public System.Windows.Forms.Button button39;
		public System.Windows.Forms.Button button40;
		/// <summary>
		/// Saves V.cContour to a text file chosen in Form1's save dialog.
		/// </summary>
		public System.Windows.Forms.Button button41;
		/// <summary>
		/// Reads V.cContour from a file chosen in Form1's open dialog and redraws on success.
		/// </summary>
		public System.Windows.Forms.Button button42;
		/// <summary>
		/// Every check box uses Appearance.Button, so it looks like a toggle button. checkBox1 to
		/// 67, except 43, come in pairs: one on tabPage1 writing a plain V flag and one on tabPage2
		/// writing the matching flag with the P suffix.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.CheckBox checkBox2;
		public System.Windows.Forms.CheckBox checkBox3;
		public System.Windows.Forms.CheckBox checkBox4;
		public System.Windows.Forms.CheckBox checkBox5;
		public System.Windows.Forms.CheckBox checkBox6;
		public System.Windows.Forms.CheckBox checkBox7;
		public System.Windows.Forms.CheckBox checkBox8;
		public System.Windows.Forms.CheckBox checkBox9;
		public System.Windows.Forms.CheckBox checkBox10;
		public System.Windows.Forms.CheckBox checkBox11;
		public System.Windows.Forms.CheckBox checkBox12;
		public System.Windows.Forms.CheckBox checkBox13;
		public System.Windows.Forms.CheckBox checkBox14;
		public System.Windows.Forms.CheckBox checkBox15;
		public System.Windows.Forms.CheckBox checkBox16;
		public System.Windows.Forms.CheckBox checkBox17;
		public System.Windows.Forms.CheckBox checkBox18;
		public System.Windows.Forms.CheckBox checkBox19;
		public System.Windows.Forms.CheckBox checkBox20;
		public System.Windows.Forms.CheckBox checkBox21;
		public System.Windows.Forms.CheckBox checkBox22;
		public System.Windows.Forms.CheckBox checkBox23;
		public System.Windows.Forms.CheckBox checkBox24;
		public System.Windows.Forms.CheckBox checkBox25;
		public System.Windows.Forms.CheckBox checkBox26;
		public System.Windows.Forms.CheckBox checkBox27;
		public System.Windows.Forms.CheckBox checkBox28;
		public System.Windows.Forms.CheckBox checkBox29;
		public System.Windows.Forms.CheckBox checkBox30;
		public System.Windows.Forms.CheckBox checkBox31;
		public System.Windows.Forms.CheckBox checkBox32;
		public System.Windows.Forms.CheckBox checkBox33;
		public System.Windows.Forms.CheckBox checkBox34;
		public System.Windows.Forms.CheckBox checkBox35;
		public System.Windows.Forms.CheckBox checkBox36;
		public System.Windows.Forms.CheckBox checkBox37;
		public System.Windows.Forms.CheckBox checkBox38;
		public System.Windows.Forms.CheckBox checkBox39;
		public System.Windows.Forms.CheckBox checkBox40;
		public System.Windows.Forms.CheckBox checkBox41;
		public System.Windows.Forms.CheckBox checkBox42;
		public System.Windows.Forms.CheckBox checkBox43;
		public System.Windows.Forms.CheckBox checkBox44;
		public System.Windows.Forms.CheckBox checkBox45;
		public System.Windows.Forms.CheckBox checkBox46;
		public System.Windows.Forms.CheckBox checkBox47;
		public System.Windows.Forms.CheckBox checkBox48;
		public System.Windows.Forms.CheckBox checkBox49;
		public System.Windows.Forms.CheckBox checkBox50;
		public System.Windows.Forms.CheckBox checkBox51;
		public System.Windows.Forms.CheckBox checkBox52;
		public System.Windows.Forms.CheckBox checkBox53;
		public System.Windows.Forms.CheckBox checkBox54;
		public System.Windows.Forms.CheckBox checkBox55;
		public System.Windows.Forms.CheckBox checkBox56;
		public System.Windows.Forms.CheckBox checkBox57;
		public System.Windows.Forms.CheckBox checkBox58;
		public System.Windows.Forms.CheckBox checkBox59;
		public System.Windows.Forms.CheckBox checkBox60;
		public System.Windows.Forms.CheckBox checkBox61;
		public System.Windows.Forms.CheckBox checkBox62;
		public System.Windows.Forms.CheckBox checkBox63;
		public System.Windows.Forms.CheckBox checkBox64;
		public System.Windows.Forms.CheckBox checkBox65;
		public System.Windows.Forms.CheckBox checkBox66;
		public System.Windows.Forms.CheckBox checkBox67;
		public System.Windows.Forms.CheckBox checkBox68;
		public System.Windows.Forms.CheckBox checkBox69;
		public System.Windows.Forms.CheckBox checkBox70;
		public System.Windows.Forms.CheckBox checkBox71;
		/// <summary>
		/// The Top toggle below the tabs; it starts checked, matching the form's initial TopMost =
		/// true, and its handler is attached after Checked is set, so construction does not run it.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox72;
		/// <summary>
		/// Each bar has Maximum 15 and LargeChange 1, so the highest value a user can reach is
		/// Maximum − LargeChange + 1 = 15 − 1 + 1 = 15, giving indexes 0 to 15. Bars 1 to 6, 15 and
		/// 16 sit on tabPage1; bars 7 to 14 sit on tabPage2.
		/// </summary>
		public System.Windows.Forms.HScrollBar hScrollBar1;
		public System.Windows.Forms.HScrollBar hScrollBar2;
		public System.Windows.Forms.HScrollBar hScrollBar3;
		public System.Windows.Forms.HScrollBar hScrollBar4;
		public System.Windows.Forms.HScrollBar hScrollBar5;
		public System.Windows.Forms.HScrollBar hScrollBar6;
		public System.Windows.Forms.HScrollBar hScrollBar7;
		public System.Windows.Forms.HScrollBar hScrollBar8;
		public System.Windows.Forms.HScrollBar hScrollBar9;
		public System.Windows.Forms.HScrollBar hScrollBar10;
		public System.Windows.Forms.HScrollBar hScrollBar11;
		public System.Windows.Forms.HScrollBar hScrollBar12;
		public System.Windows.Forms.HScrollBar hScrollBar13;
		public System.Windows.Forms.HScrollBar hScrollBar14;
		public System.Windows.Forms.HScrollBar hScrollBar15;
		public System.Windows.Forms.HScrollBar hScrollBar16;
		/// <summary>
		/// Filled with five blank 16×16 bitmaps in InitializeComponent; label101 shows one of them
		/// by ImageIndex.
		/// </summary>
		public System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// label14 to 19, 58 and 59 are the tabPage1 swatches beside the colour bars: the back
		/// colour is the chosen V.MSColor entry and the text is its index.
		/// </summary>
		public System.Windows.Forms.Label label14;
		public System.Windows.Forms.Label label15;
		public System.Windows.Forms.Label label16;
		public System.Windows.Forms.Label label17;
		public System.Windows.Forms.Label label18;
		public System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		/// <summary>
		/// label39 to 46 do the same for the tabPage2 bars, from label39 with hScrollBar7 up to
		/// label46 with hScrollBar14.
		/// </summary>
		public System.Windows.Forms.Label label39;
		public System.Windows.Forms.Label label40;
		public System.Windows.Forms.Label label41;
		public System.Windows.Forms.Label label42;
		public System.Windows.Forms.Label label43;
		public System.Windows.Forms.Label label44;
		public System.Windows.Forms.Label label45;
		public System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		/// <summary>
		/// Contour rows 1 to 14 are, top to bottom, label52, 51, 50, 49, 53, 54, 55, 56, 60, 61,
		/// 62, 63, 65 and 66, so the label numbers do not follow the row order.
		/// </summary>
		public System.Windows.Forms.Label label49;
		public System.Windows.Forms.Label label50;
		public System.Windows.Forms.Label label51;
		public System.Windows.Forms.Label label52;
		public System.Windows.Forms.Label label53;
		public System.Windows.Forms.Label label54;
		public System.Windows.Forms.Label label55;
		public System.Windows.Forms.Label label56;
		/// <summary>
		/// Background colour swatch on tabPage1, black in InitializeComponent; label72 is its twin
		/// on tabPage2.
		/// </summary>
		public System.Windows.Forms.Label label57;
		public System.Windows.Forms.Label label58;
		public System.Windows.Forms.Label label59;
		public System.Windows.Forms.Label label60;
		public System.Windows.Forms.Label label61;
		public System.Windows.Forms.Label label62;
		public System.Windows.Forms.Label label63;
		private System.Windows.Forms.Label label64;
		public System.Windows.Forms.Label label65;
		public System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label70;
		/// <summary>
		/// Swatch for the deformed shape on tabPage2, red in InitializeComponent.
		/// </summary>
		public System.Windows.Forms.Label label71;
		public System.Windows.Forms.Label label72;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.Label label74;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.Label label76;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label label78;
		private System.Windows.Forms.Label label79;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.Label label81;
		private System.Windows.Forms.Label label82;
		private System.Windows.Forms.Label label83;
		private System.Windows.Forms.Label label84;
		private System.Windows.Forms.Label label85;
		private System.Windows.Forms.Label label86;
		private System.Windows.Forms.Label label87;
		private System.Windows.Forms.Label label88;
		private System.Windows.Forms.Label label89;
		private System.Windows.Forms.Label label90;
		private System.Windows.Forms.Label label91;
		private System.Windows.Forms.Label label92;
		private System.Windows.Forms.Label label93;
		/// <summary>
		/// File field on the title page; being a Label, the user cannot type into it.
		/// </summary>
		public System.Windows.Forms.Label label95;
		/// <summary>
		/// Shows an imageList1 image, index 0 after InitializeComponent.
		/// </summary>
		public System.Windows.Forms.Label label101;
		/// <summary>
		/// Only radioButton2 has a CheckedChanged handler. Both sit on tabPage4, so checking
		/// radioButton1 clears radioButton2 and that handler still runs.
		/// </summary>
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.RadioButton radioButton2;
		/// <summary>
		/// Integer boxes (1, 2, 3, 7, 14) go through int.Parse, real-valued boxes (4 to 6, 8 to 11,
		/// 15, 16) through ReadDouble, and the title boxes 12 and 13 are copied as text.
		/// </summary>
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.TextBox textBox4;
		public System.Windows.Forms.TextBox textBox5;
		public System.Windows.Forms.TextBox textBox6;
		public System.Windows.Forms.TextBox textBox7;
		public System.Windows.Forms.TextBox textBox8;
		public System.Windows.Forms.TextBox textBox9;
		public System.Windows.Forms.TextBox textBox10;
		public System.Windows.Forms.TextBox textBox11;
		public System.Windows.Forms.TextBox textBox12;
		public System.Windows.Forms.TextBox textBox13;
		public System.Windows.Forms.TextBox textBox14;
		public System.Windows.Forms.TextBox textBox15;
		public System.Windows.Forms.TextBox textBox16;
		/// <summary>
		/// Active is false in InitializeComponent, so none of the tips set there shows unless
		/// something turns the tool tip on.
		/// </summary>
		public System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Only builds the controls; the links to the other forms and objects stay null until the
		/// creator sets them.
		/// </summary>
		public Form6() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 破棄せずにフォームを非表示にします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Dispose only hides the panel and clears V.bShowDisplay. The instance and its links
			// to the other forms stay usable for the next show.
			V.bShowDisplay = false;
			// Clears the same flag as button31_Click and Form6_Closing, so each way of leaving the
			// panel leaves V.bShowDisplay false.
			this.Hide();
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.checkBox11 = new System.Windows.Forms.CheckBox();
			this.checkBox56 = new System.Windows.Forms.CheckBox();
			this.checkBox33 = new System.Windows.Forms.CheckBox();
			this.checkBox22 = new System.Windows.Forms.CheckBox();
			this.checkBox29 = new System.Windows.Forms.CheckBox();
			this.checkBox13 = new System.Windows.Forms.CheckBox();
			this.checkBox58 = new System.Windows.Forms.CheckBox();
			this.checkBox34 = new System.Windows.Forms.CheckBox();
			this.checkBox15 = new System.Windows.Forms.CheckBox();
			this.checkBox60 = new System.Windows.Forms.CheckBox();
			this.checkBox16 = new System.Windows.Forms.CheckBox();
			this.checkBox62 = new System.Windows.Forms.CheckBox();
			this.checkBox31 = new System.Windows.Forms.CheckBox();
			this.checkBox64 = new System.Windows.Forms.CheckBox();
			this.checkBox17 = new System.Windows.Forms.CheckBox();
			this.checkBox66 = new System.Windows.Forms.CheckBox();
			this.checkBox23 = new System.Windows.Forms.CheckBox();
			this.checkBox37 = new System.Windows.Forms.CheckBox();
			this.checkBox24 = new System.Windows.Forms.CheckBox();
			this.checkBox38 = new System.Windows.Forms.CheckBox();
			this.checkBox25 = new System.Windows.Forms.CheckBox();
			this.checkBox39 = new System.Windows.Forms.CheckBox();
			this.checkBox44 = new System.Windows.Forms.CheckBox();
			this.checkBox45 = new System.Windows.Forms.CheckBox();
			this.checkBox49 = new System.Windows.Forms.CheckBox();
			this.checkBox48 = new System.Windows.Forms.CheckBox();
			this.checkBox52 = new System.Windows.Forms.CheckBox();
			this.checkBox54 = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.label14 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
			this.label15 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.hScrollBar3 = new System.Windows.Forms.HScrollBar();
			this.label16 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.hScrollBar4 = new System.Windows.Forms.HScrollBar();
			this.label17 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.hScrollBar5 = new System.Windows.Forms.HScrollBar();
			this.label18 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.hScrollBar6 = new System.Windows.Forms.HScrollBar();
			this.label19 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.hScrollBar15 = new System.Windows.Forms.HScrollBar();
			this.label58 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.hScrollBar16 = new System.Windows.Forms.HScrollBar();
			this.label59 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.checkBox12 = new System.Windows.Forms.CheckBox();
			this.checkBox57 = new System.Windows.Forms.CheckBox();
			this.checkBox35 = new System.Windows.Forms.CheckBox();
			this.checkBox21 = new System.Windows.Forms.CheckBox();
			this.checkBox30 = new System.Windows.Forms.CheckBox();
			this.checkBox14 = new System.Windows.Forms.CheckBox();
			this.checkBox59 = new System.Windows.Forms.CheckBox();
			this.checkBox36 = new System.Windows.Forms.CheckBox();
			this.checkBox20 = new System.Windows.Forms.CheckBox();
			this.checkBox61 = new System.Windows.Forms.CheckBox();
			this.checkBox19 = new System.Windows.Forms.CheckBox();
			this.checkBox63 = new System.Windows.Forms.CheckBox();
			this.checkBox32 = new System.Windows.Forms.CheckBox();
			this.checkBox65 = new System.Windows.Forms.CheckBox();
			this.checkBox18 = new System.Windows.Forms.CheckBox();
			this.checkBox67 = new System.Windows.Forms.CheckBox();
			this.checkBox26 = new System.Windows.Forms.CheckBox();
			this.checkBox40 = new System.Windows.Forms.CheckBox();
			this.checkBox27 = new System.Windows.Forms.CheckBox();
			this.checkBox41 = new System.Windows.Forms.CheckBox();
			this.checkBox28 = new System.Windows.Forms.CheckBox();
			this.checkBox42 = new System.Windows.Forms.CheckBox();
			this.checkBox47 = new System.Windows.Forms.CheckBox();
			this.checkBox46 = new System.Windows.Forms.CheckBox();
			this.checkBox51 = new System.Windows.Forms.CheckBox();
			this.checkBox50 = new System.Windows.Forms.CheckBox();
			this.checkBox53 = new System.Windows.Forms.CheckBox();
			this.checkBox55 = new System.Windows.Forms.CheckBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.hScrollBar14 = new System.Windows.Forms.HScrollBar();
			this.label46 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.hScrollBar13 = new System.Windows.Forms.HScrollBar();
			this.label45 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.hScrollBar12 = new System.Windows.Forms.HScrollBar();
			this.label44 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.hScrollBar11 = new System.Windows.Forms.HScrollBar();
			this.label43 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.hScrollBar10 = new System.Windows.Forms.HScrollBar();
			this.label42 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.hScrollBar9 = new System.Windows.Forms.HScrollBar();
			this.label41 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.hScrollBar8 = new System.Windows.Forms.HScrollBar();
			this.label40 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.hScrollBar7 = new System.Windows.Forms.HScrollBar();
			this.label39 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label72 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.label68 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.label69 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.label70 = new System.Windows.Forms.Label();
			this.label63 = new System.Windows.Forms.Label();
			this.label73 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label74 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.button39 = new System.Windows.Forms.Button();
			this.button40 = new System.Windows.Forms.Button();
			this.button41 = new System.Windows.Forms.Button();
			this.button42 = new System.Windows.Forms.Button();
			this.label75 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.checkBox43 = new System.Windows.Forms.CheckBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label76 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.label77 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label78 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.label79 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label80 = new System.Windows.Forms.Label();
			this.checkBox69 = new System.Windows.Forms.CheckBox();
			this.checkBox70 = new System.Windows.Forms.CheckBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label81 = new System.Windows.Forms.Label();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.label82 = new System.Windows.Forms.Label();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.label83 = new System.Windows.Forms.Label();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.button36 = new System.Windows.Forms.Button();
			this.label84 = new System.Windows.Forms.Label();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.label85 = new System.Windows.Forms.Label();
			this.label86 = new System.Windows.Forms.Label();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.label87 = new System.Windows.Forms.Label();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.label88 = new System.Windows.Forms.Label();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.checkBox68 = new System.Windows.Forms.CheckBox();
			this.checkBox71 = new System.Windows.Forms.CheckBox();
			this.label89 = new System.Windows.Forms.Label();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.label90 = new System.Windows.Forms.Label();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.label91 = new System.Windows.Forms.Label();
			this.label95 = new System.Windows.Forms.Label();
			this.label92 = new System.Windows.Forms.Label();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.label93 = new System.Windows.Forms.Label();
			this.label101 = new System.Windows.Forms.Label();
			this.button31 = new System.Windows.Forms.Button();
			this.checkBox72 = new System.Windows.Forms.CheckBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(416, 436);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.checkBox1);
			this.tabPage1.Controls.Add(this.checkBox2);
			this.tabPage1.Controls.Add(this.checkBox6);
			this.tabPage1.Controls.Add(this.checkBox5);
			this.tabPage1.Controls.Add(this.checkBox9);
			this.tabPage1.Controls.Add(this.checkBox11);
			this.tabPage1.Controls.Add(this.checkBox56);
			this.tabPage1.Controls.Add(this.checkBox33);
			this.tabPage1.Controls.Add(this.checkBox22);
			this.tabPage1.Controls.Add(this.checkBox29);
			this.tabPage1.Controls.Add(this.checkBox13);
			this.tabPage1.Controls.Add(this.checkBox58);
			this.tabPage1.Controls.Add(this.checkBox34);
			this.tabPage1.Controls.Add(this.checkBox15);
			this.tabPage1.Controls.Add(this.checkBox60);
			this.tabPage1.Controls.Add(this.checkBox16);
			this.tabPage1.Controls.Add(this.checkBox62);
			this.tabPage1.Controls.Add(this.checkBox31);
			this.tabPage1.Controls.Add(this.checkBox64);
			this.tabPage1.Controls.Add(this.checkBox17);
			this.tabPage1.Controls.Add(this.checkBox66);
			this.tabPage1.Controls.Add(this.checkBox23);
			this.tabPage1.Controls.Add(this.checkBox37);
			this.tabPage1.Controls.Add(this.checkBox24);
			this.tabPage1.Controls.Add(this.checkBox38);
			this.tabPage1.Controls.Add(this.checkBox25);
			this.tabPage1.Controls.Add(this.checkBox39);
			this.tabPage1.Controls.Add(this.checkBox44);
			this.tabPage1.Controls.Add(this.checkBox45);
			this.tabPage1.Controls.Add(this.checkBox49);
			this.tabPage1.Controls.Add(this.checkBox48);
			this.tabPage1.Controls.Add(this.checkBox52);
			this.tabPage1.Controls.Add(this.checkBox54);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.hScrollBar1);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.hScrollBar2);
			this.tabPage1.Controls.Add(this.label15);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.hScrollBar3);
			this.tabPage1.Controls.Add(this.label16);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.hScrollBar4);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.hScrollBar5);
			this.tabPage1.Controls.Add(this.label18);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.hScrollBar6);
			this.tabPage1.Controls.Add(this.label19);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.hScrollBar15);
			this.tabPage1.Controls.Add(this.label58);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.hScrollBar16);
			this.tabPage1.Controls.Add(this.label59);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.label57);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(408, 411);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "作図表示";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label20);
			this.tabPage2.Controls.Add(this.label21);
			this.tabPage2.Controls.Add(this.label22);
			this.tabPage2.Controls.Add(this.checkBox4);
			this.tabPage2.Controls.Add(this.checkBox3);
			this.tabPage2.Controls.Add(this.checkBox8);
			this.tabPage2.Controls.Add(this.checkBox7);
			this.tabPage2.Controls.Add(this.checkBox10);
			this.tabPage2.Controls.Add(this.checkBox12);
			this.tabPage2.Controls.Add(this.checkBox57);
			this.tabPage2.Controls.Add(this.checkBox35);
			this.tabPage2.Controls.Add(this.checkBox21);
			this.tabPage2.Controls.Add(this.checkBox30);
			this.tabPage2.Controls.Add(this.checkBox14);
			this.tabPage2.Controls.Add(this.checkBox59);
			this.tabPage2.Controls.Add(this.checkBox36);
			this.tabPage2.Controls.Add(this.checkBox20);
			this.tabPage2.Controls.Add(this.checkBox61);
			this.tabPage2.Controls.Add(this.checkBox19);
			this.tabPage2.Controls.Add(this.checkBox63);
			this.tabPage2.Controls.Add(this.checkBox32);
			this.tabPage2.Controls.Add(this.checkBox65);
			this.tabPage2.Controls.Add(this.checkBox18);
			this.tabPage2.Controls.Add(this.checkBox67);
			this.tabPage2.Controls.Add(this.checkBox26);
			this.tabPage2.Controls.Add(this.checkBox40);
			this.tabPage2.Controls.Add(this.checkBox27);
			this.tabPage2.Controls.Add(this.checkBox41);
			this.tabPage2.Controls.Add(this.checkBox28);
			this.tabPage2.Controls.Add(this.checkBox42);
			this.tabPage2.Controls.Add(this.checkBox47);
			this.tabPage2.Controls.Add(this.checkBox46);
			this.tabPage2.Controls.Add(this.checkBox51);
			this.tabPage2.Controls.Add(this.checkBox50);
			this.tabPage2.Controls.Add(this.checkBox53);
			this.tabPage2.Controls.Add(this.checkBox55);
			this.tabPage2.Controls.Add(this.label23);
			this.tabPage2.Controls.Add(this.label24);
			this.tabPage2.Controls.Add(this.hScrollBar14);
			this.tabPage2.Controls.Add(this.label46);
			this.tabPage2.Controls.Add(this.label25);
			this.tabPage2.Controls.Add(this.hScrollBar13);
			this.tabPage2.Controls.Add(this.label45);
			this.tabPage2.Controls.Add(this.label26);
			this.tabPage2.Controls.Add(this.hScrollBar12);
			this.tabPage2.Controls.Add(this.label44);
			this.tabPage2.Controls.Add(this.label27);
			this.tabPage2.Controls.Add(this.hScrollBar11);
			this.tabPage2.Controls.Add(this.label43);
			this.tabPage2.Controls.Add(this.label28);
			this.tabPage2.Controls.Add(this.hScrollBar10);
			this.tabPage2.Controls.Add(this.label42);
			this.tabPage2.Controls.Add(this.label29);
			this.tabPage2.Controls.Add(this.hScrollBar9);
			this.tabPage2.Controls.Add(this.label41);
			this.tabPage2.Controls.Add(this.label30);
			this.tabPage2.Controls.Add(this.hScrollBar8);
			this.tabPage2.Controls.Add(this.label40);
			this.tabPage2.Controls.Add(this.label31);
			this.tabPage2.Controls.Add(this.hScrollBar7);
			this.tabPage2.Controls.Add(this.label39);
			this.tabPage2.Controls.Add(this.label32);
			this.tabPage2.Controls.Add(this.label72);
			this.tabPage2.Controls.Add(this.label33);
			this.tabPage2.Controls.Add(this.label71);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(408, 411);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "結果表示";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label34);
			this.tabPage3.Controls.Add(this.label52);
			this.tabPage3.Controls.Add(this.label35);
			this.tabPage3.Controls.Add(this.label51);
			this.tabPage3.Controls.Add(this.label36);
			this.tabPage3.Controls.Add(this.label50);
			this.tabPage3.Controls.Add(this.label37);
			this.tabPage3.Controls.Add(this.label49);
			this.tabPage3.Controls.Add(this.label38);
			this.tabPage3.Controls.Add(this.label53);
			this.tabPage3.Controls.Add(this.label47);
			this.tabPage3.Controls.Add(this.label54);
			this.tabPage3.Controls.Add(this.label48);
			this.tabPage3.Controls.Add(this.label55);
			this.tabPage3.Controls.Add(this.label64);
			this.tabPage3.Controls.Add(this.label56);
			this.tabPage3.Controls.Add(this.label67);
			this.tabPage3.Controls.Add(this.label60);
			this.tabPage3.Controls.Add(this.label68);
			this.tabPage3.Controls.Add(this.label61);
			this.tabPage3.Controls.Add(this.label69);
			this.tabPage3.Controls.Add(this.label62);
			this.tabPage3.Controls.Add(this.label70);
			this.tabPage3.Controls.Add(this.label63);
			this.tabPage3.Controls.Add(this.label73);
			this.tabPage3.Controls.Add(this.label65);
			this.tabPage3.Controls.Add(this.label74);
			this.tabPage3.Controls.Add(this.label66);
			this.tabPage3.Controls.Add(this.button39);
			this.tabPage3.Controls.Add(this.button40);
			this.tabPage3.Controls.Add(this.button41);
			this.tabPage3.Controls.Add(this.button42);
			this.tabPage3.Controls.Add(this.label75);
			this.tabPage3.Controls.Add(this.textBox2);
			this.tabPage3.Controls.Add(this.checkBox43);
			this.tabPage3.Controls.Add(this.textBox1);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(408, 411);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "コンター";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.label76);
			this.tabPage4.Controls.Add(this.textBox6);
			this.tabPage4.Controls.Add(this.label77);
			this.tabPage4.Controls.Add(this.textBox4);
			this.tabPage4.Controls.Add(this.label78);
			this.tabPage4.Controls.Add(this.textBox5);
			this.tabPage4.Controls.Add(this.label79);
			this.tabPage4.Controls.Add(this.textBox3);
			this.tabPage4.Controls.Add(this.label80);
			this.tabPage4.Controls.Add(this.checkBox69);
			this.tabPage4.Controls.Add(this.checkBox70);
			this.tabPage4.Controls.Add(this.radioButton2);
			this.tabPage4.Controls.Add(this.radioButton1);
			this.tabPage4.Controls.Add(this.label81);
			this.tabPage4.Controls.Add(this.textBox7);
			this.tabPage4.Controls.Add(this.label82);
			this.tabPage4.Controls.Add(this.textBox15);
			this.tabPage4.Controls.Add(this.label83);
			this.tabPage4.Controls.Add(this.textBox16);
			this.tabPage4.Controls.Add(this.button36);
			this.tabPage4.Controls.Add(this.label84);
			this.tabPage4.Controls.Add(this.textBox9);
			this.tabPage4.Controls.Add(this.label85);
			this.tabPage4.Controls.Add(this.label86);
			this.tabPage4.Controls.Add(this.textBox8);
			this.tabPage4.Controls.Add(this.label87);
			this.tabPage4.Controls.Add(this.textBox10);
			this.tabPage4.Controls.Add(this.label88);
			this.tabPage4.Controls.Add(this.textBox11);
			this.tabPage4.Controls.Add(this.checkBox68);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(408, 411);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "設定";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.checkBox71);
			this.tabPage5.Controls.Add(this.label89);
			this.tabPage5.Controls.Add(this.textBox12);
			this.tabPage5.Controls.Add(this.label90);
			this.tabPage5.Controls.Add(this.textBox13);
			this.tabPage5.Controls.Add(this.label91);
			this.tabPage5.Controls.Add(this.label95);
			this.tabPage5.Controls.Add(this.label92);
			this.tabPage5.Controls.Add(this.textBox14);
			this.tabPage5.Controls.Add(this.label93);
			this.tabPage5.Controls.Add(this.label101);
			this.tabPage5.Location = new System.Drawing.Point(4, 21);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(408, 411);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "タイトル";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "表示";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(112, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 14);
			this.label2.TabIndex = 1;
			this.label2.Text = "数値";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(216, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 14);
			this.label3.TabIndex = 2;
			this.label3.Text = "自動";
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.Location = new System.Drawing.Point(8, 20);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(100, 20);
			this.checkBox1.TabIndex = 3;
			this.checkBox1.Text = "節点";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox1, "節点を表示");
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox1.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox2
			// 
			this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox2.Location = new System.Drawing.Point(112, 20);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(100, 20);
			this.checkBox2.TabIndex = 4;
			this.checkBox2.Text = "節点番号";
			this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox2, "節点番号を数値で表示");
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			this.checkBox2.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox2.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox6
			// 
			this.checkBox6.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox6.Location = new System.Drawing.Point(8, 42);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(100, 20);
			this.checkBox6.TabIndex = 5;
			this.checkBox6.Text = "要素辺";
			this.checkBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox6, "要素辺を表示");
			this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			this.checkBox6.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox6.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox5
			// 
			this.checkBox5.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox5.Location = new System.Drawing.Point(112, 42);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(100, 20);
			this.checkBox5.TabIndex = 6;
			this.checkBox5.Text = "要素番号";
			this.checkBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox5, "要素番号を数値で表示");
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
			this.checkBox5.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox5.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox9
			// 
			this.checkBox9.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox9.Location = new System.Drawing.Point(8, 64);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Size = new System.Drawing.Size(100, 20);
			this.checkBox9.TabIndex = 7;
			this.checkBox9.Text = "要素塗潰し";
			this.checkBox9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox9, "要素塗潰しを表示");
			this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
			this.checkBox9.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox9.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox11
			// 
			this.checkBox11.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox11.Location = new System.Drawing.Point(8, 86);
			this.checkBox11.Name = "checkBox11";
			this.checkBox11.Size = new System.Drawing.Size(100, 20);
			this.checkBox11.TabIndex = 8;
			this.checkBox11.Text = "拘束条件";
			this.checkBox11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox11, "拘束条件を表示");
			this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
			this.checkBox11.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox11.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox56
			// 
			this.checkBox56.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox56.Location = new System.Drawing.Point(112, 86);
			this.checkBox56.Name = "checkBox56";
			this.checkBox56.Size = new System.Drawing.Size(100, 20);
			this.checkBox56.TabIndex = 9;
			this.checkBox56.Text = "拘束値";
			this.checkBox56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox56, "拘束値を数値で表示");
			this.checkBox56.CheckedChanged += new System.EventHandler(this.checkBox56_CheckedChanged);
			this.checkBox56.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox56.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox33
			// 
			this.checkBox33.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox33.Location = new System.Drawing.Point(216, 86);
			this.checkBox33.Name = "checkBox33";
			this.checkBox33.Size = new System.Drawing.Size(40, 20);
			this.checkBox33.TabIndex = 10;
			this.checkBox33.Text = "自動";
			this.checkBox33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox33, "拘束条件の矢印の大きさを自動調整");
			this.checkBox33.CheckedChanged += new System.EventHandler(this.checkBox33_CheckedChanged);
			this.checkBox33.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox33.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox22
			// 
			this.checkBox22.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox22.Location = new System.Drawing.Point(8, 108);
			this.checkBox22.Name = "checkBox22";
			this.checkBox22.Size = new System.Drawing.Size(100, 20);
			this.checkBox22.TabIndex = 11;
			this.checkBox22.Text = "タイ";
			this.checkBox22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox22, "タイを表示");
			this.checkBox22.CheckedChanged += new System.EventHandler(this.checkBox22_CheckedChanged);
			this.checkBox22.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox22.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox29
			// 
			this.checkBox29.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox29.Location = new System.Drawing.Point(112, 108);
			this.checkBox29.Name = "checkBox29";
			this.checkBox29.Size = new System.Drawing.Size(100, 20);
			this.checkBox29.TabIndex = 12;
			this.checkBox29.Text = "タイ番号";
			this.checkBox29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox29, "タイ番号を数値で表示");
			this.checkBox29.CheckedChanged += new System.EventHandler(this.checkBox29_CheckedChanged);
			this.checkBox29.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox29.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox13
			// 
			this.checkBox13.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox13.Location = new System.Drawing.Point(8, 130);
			this.checkBox13.Name = "checkBox13";
			this.checkBox13.Size = new System.Drawing.Size(100, 20);
			this.checkBox13.TabIndex = 13;
			this.checkBox13.Text = "荷重";
			this.checkBox13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox13, "荷重を表示");
			this.checkBox13.CheckedChanged += new System.EventHandler(this.checkBox13_CheckedChanged);
			this.checkBox13.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox13.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox58
			// 
			this.checkBox58.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox58.Location = new System.Drawing.Point(112, 130);
			this.checkBox58.Name = "checkBox58";
			this.checkBox58.Size = new System.Drawing.Size(100, 20);
			this.checkBox58.TabIndex = 14;
			this.checkBox58.Text = "荷重値";
			this.checkBox58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox58, "荷重値を数値で表示");
			this.checkBox58.CheckedChanged += new System.EventHandler(this.checkBox58_CheckedChanged);
			this.checkBox58.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox58.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox34
			// 
			this.checkBox34.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox34.Location = new System.Drawing.Point(216, 130);
			this.checkBox34.Name = "checkBox34";
			this.checkBox34.Size = new System.Drawing.Size(40, 20);
			this.checkBox34.TabIndex = 15;
			this.checkBox34.Text = "自動";
			this.checkBox34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox34, "荷重の矢印の大きさを自動調整");
			this.checkBox34.CheckedChanged += new System.EventHandler(this.checkBox34_CheckedChanged);
			this.checkBox34.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox34.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox15
			// 
			this.checkBox15.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox15.Location = new System.Drawing.Point(8, 152);
			this.checkBox15.Name = "checkBox15";
			this.checkBox15.Size = new System.Drawing.Size(100, 20);
			this.checkBox15.TabIndex = 16;
			this.checkBox15.Text = "節点温度";
			this.checkBox15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox15, "節点温度を表示");
			this.checkBox15.CheckedChanged += new System.EventHandler(this.checkBox15_CheckedChanged);
			this.checkBox15.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox15.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox60
			// 
			this.checkBox60.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox60.Location = new System.Drawing.Point(112, 152);
			this.checkBox60.Name = "checkBox60";
			this.checkBox60.Size = new System.Drawing.Size(100, 20);
			this.checkBox60.TabIndex = 17;
			this.checkBox60.Text = "温度";
			this.checkBox60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox60, "温度を数値で表示");
			this.checkBox60.CheckedChanged += new System.EventHandler(this.checkBox60_CheckedChanged);
			this.checkBox60.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox60.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox16
			// 
			this.checkBox16.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox16.Location = new System.Drawing.Point(8, 174);
			this.checkBox16.Name = "checkBox16";
			this.checkBox16.Size = new System.Drawing.Size(100, 20);
			this.checkBox16.TabIndex = 18;
			this.checkBox16.Text = "節点発熱";
			this.checkBox16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox16, "節点発熱を表示");
			this.checkBox16.CheckedChanged += new System.EventHandler(this.checkBox16_CheckedChanged);
			this.checkBox16.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox16.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox62
			// 
			this.checkBox62.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox62.Location = new System.Drawing.Point(112, 174);
			this.checkBox62.Name = "checkBox62";
			this.checkBox62.Size = new System.Drawing.Size(100, 20);
			this.checkBox62.TabIndex = 19;
			this.checkBox62.Text = "節点発熱";
			this.checkBox62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox62, "節点発熱を数値で表示");
			this.checkBox62.CheckedChanged += new System.EventHandler(this.checkBox62_CheckedChanged);
			this.checkBox62.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox62.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox31
			// 
			this.checkBox31.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox31.Location = new System.Drawing.Point(8, 196);
			this.checkBox31.Name = "checkBox31";
			this.checkBox31.Size = new System.Drawing.Size(100, 20);
			this.checkBox31.TabIndex = 20;
			this.checkBox31.Text = "熱伝達";
			this.checkBox31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox31, "熱伝達を表示");
			this.checkBox31.CheckedChanged += new System.EventHandler(this.checkBox31_CheckedChanged);
			this.checkBox31.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox31.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox64
			// 
			this.checkBox64.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox64.Location = new System.Drawing.Point(112, 196);
			this.checkBox64.Name = "checkBox64";
			this.checkBox64.Size = new System.Drawing.Size(100, 20);
			this.checkBox64.TabIndex = 21;
			this.checkBox64.Text = "熱伝達";
			this.checkBox64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox64, "熱伝達を数値で表示");
			this.checkBox64.CheckedChanged += new System.EventHandler(this.checkBox64_CheckedChanged);
			this.checkBox64.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox64.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox17
			// 
			this.checkBox17.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox17.Location = new System.Drawing.Point(8, 218);
			this.checkBox17.Name = "checkBox17";
			this.checkBox17.Size = new System.Drawing.Size(100, 20);
			this.checkBox17.TabIndex = 22;
			this.checkBox17.Text = "要素発熱";
			this.checkBox17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox17, "要素発熱を表示");
			this.checkBox17.CheckedChanged += new System.EventHandler(this.checkBox17_CheckedChanged);
			this.checkBox17.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox17.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox66
			// 
			this.checkBox66.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox66.Location = new System.Drawing.Point(112, 218);
			this.checkBox66.Name = "checkBox66";
			this.checkBox66.Size = new System.Drawing.Size(100, 20);
			this.checkBox66.TabIndex = 23;
			this.checkBox66.Text = "要素発熱";
			this.checkBox66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox66, "要素発熱を数値で表示");
			this.checkBox66.CheckedChanged += new System.EventHandler(this.checkBox66_CheckedChanged);
			this.checkBox66.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox66.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox23
			// 
			this.checkBox23.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox23.Location = new System.Drawing.Point(8, 240);
			this.checkBox23.Name = "checkBox23";
			this.checkBox23.Size = new System.Drawing.Size(100, 20);
			this.checkBox23.TabIndex = 24;
			this.checkBox23.Text = "ﾒｶﾆｶﾙ材料";
			this.checkBox23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox23, "ﾒｶﾆｶﾙ材料を表示");
			this.checkBox23.CheckedChanged += new System.EventHandler(this.checkBox23_CheckedChanged);
			this.checkBox23.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox23.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox37
			// 
			this.checkBox37.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox37.Location = new System.Drawing.Point(112, 240);
			this.checkBox37.Name = "checkBox37";
			this.checkBox37.Size = new System.Drawing.Size(100, 20);
			this.checkBox37.TabIndex = 25;
			this.checkBox37.Text = "NO";
			this.checkBox37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox37, "ﾒｶﾆｶﾙ材料NOを表示");
			this.checkBox37.CheckedChanged += new System.EventHandler(this.checkBox37_CheckedChanged);
			this.checkBox37.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox37.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox24
			// 
			this.checkBox24.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox24.Location = new System.Drawing.Point(8, 262);
			this.checkBox24.Name = "checkBox24";
			this.checkBox24.Size = new System.Drawing.Size(100, 20);
			this.checkBox24.TabIndex = 26;
			this.checkBox24.Text = "熱伝導材料";
			this.checkBox24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox24, "熱伝導材料を表示");
			this.checkBox24.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
			this.checkBox24.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox24.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox38
			// 
			this.checkBox38.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox38.Location = new System.Drawing.Point(112, 262);
			this.checkBox38.Name = "checkBox38";
			this.checkBox38.Size = new System.Drawing.Size(100, 20);
			this.checkBox38.TabIndex = 27;
			this.checkBox38.Text = "NO";
			this.checkBox38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox38, "熱伝導材料NOを表示");
			this.checkBox38.CheckedChanged += new System.EventHandler(this.checkBox38_CheckedChanged);
			this.checkBox38.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox38.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox25
			// 
			this.checkBox25.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox25.Location = new System.Drawing.Point(8, 284);
			this.checkBox25.Name = "checkBox25";
			this.checkBox25.Size = new System.Drawing.Size(100, 20);
			this.checkBox25.TabIndex = 28;
			this.checkBox25.Text = "ﾋﾟｴｿﾞ材料";
			this.checkBox25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox25, "ﾋﾟｴｿﾞ材料を表示");
			this.checkBox25.CheckedChanged += new System.EventHandler(this.checkBox25_CheckedChanged);
			this.checkBox25.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox25.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox39
			// 
			this.checkBox39.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox39.Location = new System.Drawing.Point(112, 284);
			this.checkBox39.Name = "checkBox39";
			this.checkBox39.Size = new System.Drawing.Size(100, 20);
			this.checkBox39.TabIndex = 29;
			this.checkBox39.Text = "NO";
			this.checkBox39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox39, "ﾋﾟｴｿﾞ材料NOを表示");
			this.checkBox39.CheckedChanged += new System.EventHandler(this.checkBox39_CheckedChanged);
			this.checkBox39.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox39.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox44
			// 
			this.checkBox44.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox44.Location = new System.Drawing.Point(8, 306);
			this.checkBox44.Name = "checkBox44";
			this.checkBox44.Size = new System.Drawing.Size(100, 20);
			this.checkBox44.TabIndex = 30;
			this.checkBox44.Text = "直線";
			this.checkBox44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox44, "直線を表示");
			this.checkBox44.CheckedChanged += new System.EventHandler(this.checkBox44_CheckedChanged);
			this.checkBox44.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox44.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox45
			// 
			this.checkBox45.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox45.Location = new System.Drawing.Point(112, 306);
			this.checkBox45.Name = "checkBox45";
			this.checkBox45.Size = new System.Drawing.Size(100, 20);
			this.checkBox45.TabIndex = 31;
			this.checkBox45.Text = "直線番号";
			this.checkBox45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox45, "直線番号を数値で表示");
			this.checkBox45.CheckedChanged += new System.EventHandler(this.checkBox45_CheckedChanged);
			this.checkBox45.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox45.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox49
			// 
			this.checkBox49.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox49.Location = new System.Drawing.Point(8, 328);
			this.checkBox49.Name = "checkBox49";
			this.checkBox49.Size = new System.Drawing.Size(100, 20);
			this.checkBox49.TabIndex = 32;
			this.checkBox49.Text = "円弧";
			this.checkBox49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox49, "円弧を表示");
			this.checkBox49.CheckedChanged += new System.EventHandler(this.checkBox49_CheckedChanged);
			this.checkBox49.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox49.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox48
			// 
			this.checkBox48.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox48.Location = new System.Drawing.Point(112, 328);
			this.checkBox48.Name = "checkBox48";
			this.checkBox48.Size = new System.Drawing.Size(100, 20);
			this.checkBox48.TabIndex = 33;
			this.checkBox48.Text = "円弧番号";
			this.checkBox48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox48, "円弧番号を数値で表示");
			this.checkBox48.CheckedChanged += new System.EventHandler(this.checkBox48_CheckedChanged);
			this.checkBox48.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox48.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox52
			// 
			this.checkBox52.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox52.Location = new System.Drawing.Point(8, 350);
			this.checkBox52.Name = "checkBox52";
			this.checkBox52.Size = new System.Drawing.Size(100, 20);
			this.checkBox52.TabIndex = 34;
			this.checkBox52.Text = "外形線";
			this.checkBox52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox52, "外形線を表示");
			this.checkBox52.CheckedChanged += new System.EventHandler(this.checkBox52_CheckedChanged);
			this.checkBox52.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox52.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox54
			// 
			this.checkBox54.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox54.Location = new System.Drawing.Point(8, 372);
			this.checkBox54.Name = "checkBox54";
			this.checkBox54.Size = new System.Drawing.Size(100, 20);
			this.checkBox54.TabIndex = 35;
			this.checkBox54.Text = "無限要素";
			this.checkBox54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox54, "無限要素の無限辺を表示");
			this.checkBox54.CheckedChanged += new System.EventHandler(this.checkBox54_CheckedChanged);
			this.checkBox54.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox54.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(264, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(136, 14);
			this.label4.TabIndex = 36;
			this.label4.Text = "色";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(264, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 16);
			this.label5.TabIndex = 37;
			this.label5.Text = "節点";
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.LargeChange = 1;
			this.hScrollBar1.Location = new System.Drawing.Point(308, 21);
			this.hScrollBar1.Maximum = 15;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar1.TabIndex = 38;
			this.toolTip1.SetToolTip(this.hScrollBar1, "節点の色");
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.White;
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label14.ForeColor = System.Drawing.Color.Gray;
			this.label14.Location = new System.Drawing.Point(376, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(24, 18);
			this.label14.TabIndex = 39;
			this.label14.Text = "0";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(264, 46);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(44, 16);
			this.label6.TabIndex = 40;
			this.label6.Text = "要素辺";
			// 
			// hScrollBar2
			// 
			this.hScrollBar2.LargeChange = 1;
			this.hScrollBar2.Location = new System.Drawing.Point(308, 45);
			this.hScrollBar2.Maximum = 15;
			this.hScrollBar2.Name = "hScrollBar2";
			this.hScrollBar2.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar2.TabIndex = 41;
			this.toolTip1.SetToolTip(this.hScrollBar2, "要素辺の色");
			this.hScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar2_Scroll);
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.White;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label15.ForeColor = System.Drawing.Color.Gray;
			this.label15.Location = new System.Drawing.Point(376, 44);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(24, 18);
			this.label15.TabIndex = 42;
			this.label15.Text = "0";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(264, 70);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(44, 16);
			this.label7.TabIndex = 43;
			this.label7.Text = "塗潰し";
			// 
			// hScrollBar3
			// 
			this.hScrollBar3.LargeChange = 1;
			this.hScrollBar3.Location = new System.Drawing.Point(308, 69);
			this.hScrollBar3.Maximum = 15;
			this.hScrollBar3.Name = "hScrollBar3";
			this.hScrollBar3.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar3.TabIndex = 44;
			this.toolTip1.SetToolTip(this.hScrollBar3, "塗潰しの色");
			this.hScrollBar3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar3_Scroll);
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.White;
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label16.ForeColor = System.Drawing.Color.Gray;
			this.label16.Location = new System.Drawing.Point(376, 68);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(24, 18);
			this.label16.TabIndex = 45;
			this.label16.Text = "0";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(264, 94);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(44, 16);
			this.label8.TabIndex = 46;
			this.label8.Text = "拘束";
			// 
			// hScrollBar4
			// 
			this.hScrollBar4.LargeChange = 1;
			this.hScrollBar4.Location = new System.Drawing.Point(308, 93);
			this.hScrollBar4.Maximum = 15;
			this.hScrollBar4.Name = "hScrollBar4";
			this.hScrollBar4.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar4.TabIndex = 47;
			this.toolTip1.SetToolTip(this.hScrollBar4, "拘束の色");
			this.hScrollBar4.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar4_Scroll);
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.White;
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label17.ForeColor = System.Drawing.Color.Gray;
			this.label17.Location = new System.Drawing.Point(376, 92);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(24, 18);
			this.label17.TabIndex = 48;
			this.label17.Text = "0";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(264, 118);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(44, 16);
			this.label9.TabIndex = 49;
			this.label9.Text = "荷重";
			// 
			// hScrollBar5
			// 
			this.hScrollBar5.LargeChange = 1;
			this.hScrollBar5.Location = new System.Drawing.Point(308, 117);
			this.hScrollBar5.Maximum = 15;
			this.hScrollBar5.Name = "hScrollBar5";
			this.hScrollBar5.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar5.TabIndex = 50;
			this.toolTip1.SetToolTip(this.hScrollBar5, "荷重の色");
			this.hScrollBar5.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar5_Scroll);
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.White;
			this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label18.ForeColor = System.Drawing.Color.Gray;
			this.label18.Location = new System.Drawing.Point(376, 116);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(24, 18);
			this.label18.TabIndex = 51;
			this.label18.Text = "0";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(264, 142);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(44, 16);
			this.label10.TabIndex = 52;
			this.label10.Text = "タイ";
			// 
			// hScrollBar6
			// 
			this.hScrollBar6.LargeChange = 1;
			this.hScrollBar6.Location = new System.Drawing.Point(308, 141);
			this.hScrollBar6.Maximum = 15;
			this.hScrollBar6.Name = "hScrollBar6";
			this.hScrollBar6.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar6.TabIndex = 53;
			this.toolTip1.SetToolTip(this.hScrollBar6, "タイの色");
			this.hScrollBar6.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar6_Scroll);
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.White;
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label19.ForeColor = System.Drawing.Color.Gray;
			this.label19.Location = new System.Drawing.Point(376, 140);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(24, 18);
			this.label19.TabIndex = 54;
			this.label19.Text = "0";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(264, 166);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 16);
			this.label11.TabIndex = 55;
			this.label11.Text = "直線";
			// 
			// hScrollBar15
			// 
			this.hScrollBar15.LargeChange = 1;
			this.hScrollBar15.Location = new System.Drawing.Point(308, 165);
			this.hScrollBar15.Maximum = 15;
			this.hScrollBar15.Name = "hScrollBar15";
			this.hScrollBar15.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar15.TabIndex = 56;
			this.toolTip1.SetToolTip(this.hScrollBar15, "直線の色");
			this.hScrollBar15.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar15_Scroll);
			// 
			// label58
			// 
			this.label58.BackColor = System.Drawing.Color.White;
			this.label58.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label58.ForeColor = System.Drawing.Color.Gray;
			this.label58.Location = new System.Drawing.Point(376, 164);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(24, 18);
			this.label58.TabIndex = 57;
			this.label58.Text = "0";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(264, 190);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(44, 16);
			this.label12.TabIndex = 58;
			this.label12.Text = "円弧";
			// 
			// hScrollBar16
			// 
			this.hScrollBar16.LargeChange = 1;
			this.hScrollBar16.Location = new System.Drawing.Point(308, 189);
			this.hScrollBar16.Maximum = 15;
			this.hScrollBar16.Name = "hScrollBar16";
			this.hScrollBar16.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar16.TabIndex = 59;
			this.toolTip1.SetToolTip(this.hScrollBar16, "円弧の色");
			this.hScrollBar16.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar16_Scroll);
			// 
			// label59
			// 
			this.label59.BackColor = System.Drawing.Color.White;
			this.label59.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label59.ForeColor = System.Drawing.Color.Gray;
			this.label59.Location = new System.Drawing.Point(376, 188);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(24, 18);
			this.label59.TabIndex = 60;
			this.label59.Text = "0";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(264, 222);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 16);
			this.label13.TabIndex = 61;
			this.label13.Text = "背景色";
			// 
			// label57
			// 
			this.label57.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label57.BackColor = System.Drawing.Color.Black;
			this.label57.Location = new System.Drawing.Point(328, 220);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(72, 20);
			this.label57.TabIndex = 62;
			this.label57.Text = "";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(8, 4);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(100, 14);
			this.label20.TabIndex = 0;
			this.label20.Text = "表示";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(112, 4);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(100, 14);
			this.label21.TabIndex = 1;
			this.label21.Text = "数値";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(216, 4);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(40, 14);
			this.label22.TabIndex = 2;
			this.label22.Text = "自動";
			// 
			// checkBox4
			// 
			this.checkBox4.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox4.Location = new System.Drawing.Point(8, 20);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(100, 20);
			this.checkBox4.TabIndex = 3;
			this.checkBox4.Text = "節点";
			this.checkBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox4, "節点を表示");
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			this.checkBox4.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox4.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox3
			// 
			this.checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox3.Location = new System.Drawing.Point(112, 20);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(100, 20);
			this.checkBox3.TabIndex = 4;
			this.checkBox3.Text = "節点番号";
			this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox3, "節点番号を数値で表示");
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			this.checkBox3.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox3.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox8
			// 
			this.checkBox8.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox8.Location = new System.Drawing.Point(8, 42);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new System.Drawing.Size(100, 20);
			this.checkBox8.TabIndex = 5;
			this.checkBox8.Text = "要素辺";
			this.checkBox8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox8, "要素辺を表示");
			this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
			this.checkBox8.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox8.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox7
			// 
			this.checkBox7.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox7.Location = new System.Drawing.Point(112, 42);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(100, 20);
			this.checkBox7.TabIndex = 6;
			this.checkBox7.Text = "要素番号";
			this.checkBox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox7, "要素番号を数値で表示");
			this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
			this.checkBox7.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox7.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox10
			// 
			this.checkBox10.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox10.Location = new System.Drawing.Point(8, 64);
			this.checkBox10.Name = "checkBox10";
			this.checkBox10.Size = new System.Drawing.Size(100, 20);
			this.checkBox10.TabIndex = 7;
			this.checkBox10.Text = "要素塗潰し";
			this.checkBox10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox10, "要素塗潰しを表示");
			this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
			this.checkBox10.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox10.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox12
			// 
			this.checkBox12.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox12.Location = new System.Drawing.Point(8, 86);
			this.checkBox12.Name = "checkBox12";
			this.checkBox12.Size = new System.Drawing.Size(100, 20);
			this.checkBox12.TabIndex = 8;
			this.checkBox12.Text = "拘束条件";
			this.checkBox12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox12, "拘束条件を表示");
			this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
			this.checkBox12.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox12.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox57
			// 
			this.checkBox57.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox57.Location = new System.Drawing.Point(112, 86);
			this.checkBox57.Name = "checkBox57";
			this.checkBox57.Size = new System.Drawing.Size(100, 20);
			this.checkBox57.TabIndex = 9;
			this.checkBox57.Text = "拘束値";
			this.checkBox57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox57, "拘束値を数値で表示");
			this.checkBox57.CheckedChanged += new System.EventHandler(this.checkBox57_CheckedChanged);
			this.checkBox57.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox57.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox35
			// 
			this.checkBox35.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox35.Location = new System.Drawing.Point(216, 86);
			this.checkBox35.Name = "checkBox35";
			this.checkBox35.Size = new System.Drawing.Size(40, 20);
			this.checkBox35.TabIndex = 10;
			this.checkBox35.Text = "自動";
			this.checkBox35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox35, "拘束条件の矢印の大きさを自動調整");
			this.checkBox35.CheckedChanged += new System.EventHandler(this.checkBox35_CheckedChanged);
			this.checkBox35.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox35.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox21
			// 
			this.checkBox21.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox21.Location = new System.Drawing.Point(8, 108);
			this.checkBox21.Name = "checkBox21";
			this.checkBox21.Size = new System.Drawing.Size(100, 20);
			this.checkBox21.TabIndex = 11;
			this.checkBox21.Text = "タイ";
			this.checkBox21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox21, "タイを表示");
			this.checkBox21.CheckedChanged += new System.EventHandler(this.checkBox21_CheckedChanged);
			this.checkBox21.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox21.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox30
			// 
			this.checkBox30.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox30.Location = new System.Drawing.Point(112, 108);
			this.checkBox30.Name = "checkBox30";
			this.checkBox30.Size = new System.Drawing.Size(100, 20);
			this.checkBox30.TabIndex = 12;
			this.checkBox30.Text = "タイ番号";
			this.checkBox30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox30, "タイ番号を数値で表示");
			this.checkBox30.CheckedChanged += new System.EventHandler(this.checkBox30_CheckedChanged);
			this.checkBox30.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox30.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox14
			// 
			this.checkBox14.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox14.Location = new System.Drawing.Point(8, 130);
			this.checkBox14.Name = "checkBox14";
			this.checkBox14.Size = new System.Drawing.Size(100, 20);
			this.checkBox14.TabIndex = 13;
			this.checkBox14.Text = "荷重";
			this.checkBox14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox14, "荷重を表示");
			this.checkBox14.CheckedChanged += new System.EventHandler(this.checkBox14_CheckedChanged);
			this.checkBox14.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox14.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox59
			// 
			this.checkBox59.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox59.Location = new System.Drawing.Point(112, 130);
			this.checkBox59.Name = "checkBox59";
			this.checkBox59.Size = new System.Drawing.Size(100, 20);
			this.checkBox59.TabIndex = 14;
			this.checkBox59.Text = "荷重値";
			this.checkBox59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox59, "荷重値を数値で表示");
			this.checkBox59.CheckedChanged += new System.EventHandler(this.checkBox59_CheckedChanged);
			this.checkBox59.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox59.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox36
			// 
			this.checkBox36.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox36.Location = new System.Drawing.Point(216, 130);
			this.checkBox36.Name = "checkBox36";
			this.checkBox36.Size = new System.Drawing.Size(40, 20);
			this.checkBox36.TabIndex = 15;
			this.checkBox36.Text = "自動";
			this.checkBox36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox36, "荷重の矢印の大きさを自動調整");
			this.checkBox36.CheckedChanged += new System.EventHandler(this.checkBox36_CheckedChanged);
			this.checkBox36.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox36.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox20
			// 
			this.checkBox20.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox20.Location = new System.Drawing.Point(8, 152);
			this.checkBox20.Name = "checkBox20";
			this.checkBox20.Size = new System.Drawing.Size(100, 20);
			this.checkBox20.TabIndex = 16;
			this.checkBox20.Text = "節点温度";
			this.checkBox20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox20, "節点温度を表示");
			this.checkBox20.CheckedChanged += new System.EventHandler(this.checkBox20_CheckedChanged);
			this.checkBox20.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox20.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox61
			// 
			this.checkBox61.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox61.Location = new System.Drawing.Point(112, 152);
			this.checkBox61.Name = "checkBox61";
			this.checkBox61.Size = new System.Drawing.Size(100, 20);
			this.checkBox61.TabIndex = 17;
			this.checkBox61.Text = "温度";
			this.checkBox61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox61, "温度を数値で表示");
			this.checkBox61.CheckedChanged += new System.EventHandler(this.checkBox61_CheckedChanged);
			this.checkBox61.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox61.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox19
			// 
			this.checkBox19.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox19.Location = new System.Drawing.Point(8, 174);
			this.checkBox19.Name = "checkBox19";
			this.checkBox19.Size = new System.Drawing.Size(100, 20);
			this.checkBox19.TabIndex = 18;
			this.checkBox19.Text = "節点発熱";
			this.checkBox19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox19, "節点発熱を表示");
			this.checkBox19.CheckedChanged += new System.EventHandler(this.checkBox19_CheckedChanged);
			this.checkBox19.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox19.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox63
			// 
			this.checkBox63.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox63.Location = new System.Drawing.Point(112, 174);
			this.checkBox63.Name = "checkBox63";
			this.checkBox63.Size = new System.Drawing.Size(100, 20);
			this.checkBox63.TabIndex = 19;
			this.checkBox63.Text = "節点発熱";
			this.checkBox63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox63, "節点発熱を数値で表示");
			this.checkBox63.CheckedChanged += new System.EventHandler(this.checkBox63_CheckedChanged);
			this.checkBox63.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox63.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox32
			// 
			this.checkBox32.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox32.Location = new System.Drawing.Point(8, 196);
			this.checkBox32.Name = "checkBox32";
			this.checkBox32.Size = new System.Drawing.Size(100, 20);
			this.checkBox32.TabIndex = 20;
			this.checkBox32.Text = "熱伝達";
			this.checkBox32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox32, "熱伝達を表示");
			this.checkBox32.CheckedChanged += new System.EventHandler(this.checkBox32_CheckedChanged);
			this.checkBox32.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox32.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox65
			// 
			this.checkBox65.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox65.Location = new System.Drawing.Point(112, 196);
			this.checkBox65.Name = "checkBox65";
			this.checkBox65.Size = new System.Drawing.Size(100, 20);
			this.checkBox65.TabIndex = 21;
			this.checkBox65.Text = "熱伝達";
			this.checkBox65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox65, "熱伝達を数値で表示");
			this.checkBox65.CheckedChanged += new System.EventHandler(this.checkBox65_CheckedChanged);
			this.checkBox65.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox65.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox18
			// 
			this.checkBox18.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox18.Location = new System.Drawing.Point(8, 218);
			this.checkBox18.Name = "checkBox18";
			this.checkBox18.Size = new System.Drawing.Size(100, 20);
			this.checkBox18.TabIndex = 22;
			this.checkBox18.Text = "要素発熱";
			this.checkBox18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox18, "要素発熱を表示");
			this.checkBox18.CheckedChanged += new System.EventHandler(this.checkBox18_CheckedChanged);
			this.checkBox18.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox18.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox67
			// 
			this.checkBox67.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox67.Location = new System.Drawing.Point(112, 218);
			this.checkBox67.Name = "checkBox67";
			this.checkBox67.Size = new System.Drawing.Size(100, 20);
			this.checkBox67.TabIndex = 23;
			this.checkBox67.Text = "要素発熱";
			this.checkBox67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox67, "要素発熱を数値で表示");
			this.checkBox67.CheckedChanged += new System.EventHandler(this.checkBox67_CheckedChanged);
			this.checkBox67.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox67.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox26
			// 
			this.checkBox26.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox26.Location = new System.Drawing.Point(8, 240);
			this.checkBox26.Name = "checkBox26";
			this.checkBox26.Size = new System.Drawing.Size(100, 20);
			this.checkBox26.TabIndex = 24;
			this.checkBox26.Text = "ﾒｶﾆｶﾙ材料";
			this.checkBox26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox26, "ﾒｶﾆｶﾙ材料を表示");
			this.checkBox26.CheckedChanged += new System.EventHandler(this.checkBox26_CheckedChanged);
			this.checkBox26.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox26.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox40
			// 
			this.checkBox40.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox40.Location = new System.Drawing.Point(112, 240);
			this.checkBox40.Name = "checkBox40";
			this.checkBox40.Size = new System.Drawing.Size(100, 20);
			this.checkBox40.TabIndex = 25;
			this.checkBox40.Text = "NO";
			this.checkBox40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox40, "ﾒｶﾆｶﾙ材料NOを表示");
			this.checkBox40.CheckedChanged += new System.EventHandler(this.checkBox40_CheckedChanged);
			this.checkBox40.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox40.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox27
			// 
			this.checkBox27.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox27.Location = new System.Drawing.Point(8, 262);
			this.checkBox27.Name = "checkBox27";
			this.checkBox27.Size = new System.Drawing.Size(100, 20);
			this.checkBox27.TabIndex = 26;
			this.checkBox27.Text = "熱伝導材料";
			this.checkBox27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox27, "熱伝導材料を表示");
			this.checkBox27.CheckedChanged += new System.EventHandler(this.checkBox27_CheckedChanged);
			this.checkBox27.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox27.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox41
			// 
			this.checkBox41.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox41.Location = new System.Drawing.Point(112, 262);
			this.checkBox41.Name = "checkBox41";
			this.checkBox41.Size = new System.Drawing.Size(100, 20);
			this.checkBox41.TabIndex = 27;
			this.checkBox41.Text = "NO";
			this.checkBox41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox41, "熱伝導材料NOを表示");
			this.checkBox41.CheckedChanged += new System.EventHandler(this.checkBox41_CheckedChanged);
			this.checkBox41.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox41.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox28
			// 
			this.checkBox28.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox28.Location = new System.Drawing.Point(8, 284);
			this.checkBox28.Name = "checkBox28";
			this.checkBox28.Size = new System.Drawing.Size(100, 20);
			this.checkBox28.TabIndex = 28;
			this.checkBox28.Text = "ﾋﾟｴｿﾞ材料";
			this.checkBox28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox28, "ﾋﾟｴｿﾞ材料を表示");
			this.checkBox28.CheckedChanged += new System.EventHandler(this.checkBox28_CheckedChanged);
			this.checkBox28.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox28.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox42
			// 
			this.checkBox42.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox42.Location = new System.Drawing.Point(112, 284);
			this.checkBox42.Name = "checkBox42";
			this.checkBox42.Size = new System.Drawing.Size(100, 20);
			this.checkBox42.TabIndex = 29;
			this.checkBox42.Text = "NO";
			this.checkBox42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox42, "ﾋﾟｴｿﾞ材料NOを表示");
			this.checkBox42.CheckedChanged += new System.EventHandler(this.checkBox42_CheckedChanged);
			this.checkBox42.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox42.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox47
			// 
			this.checkBox47.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox47.Location = new System.Drawing.Point(8, 306);
			this.checkBox47.Name = "checkBox47";
			this.checkBox47.Size = new System.Drawing.Size(100, 20);
			this.checkBox47.TabIndex = 30;
			this.checkBox47.Text = "直線";
			this.checkBox47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox47, "直線を表示");
			this.checkBox47.CheckedChanged += new System.EventHandler(this.checkBox47_CheckedChanged);
			this.checkBox47.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox47.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox46
			// 
			this.checkBox46.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox46.Location = new System.Drawing.Point(112, 306);
			this.checkBox46.Name = "checkBox46";
			this.checkBox46.Size = new System.Drawing.Size(100, 20);
			this.checkBox46.TabIndex = 31;
			this.checkBox46.Text = "直線番号";
			this.checkBox46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox46, "直線番号を数値で表示");
			this.checkBox46.CheckedChanged += new System.EventHandler(this.checkBox46_CheckedChanged);
			this.checkBox46.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox46.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox51
			// 
			this.checkBox51.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox51.Location = new System.Drawing.Point(8, 328);
			this.checkBox51.Name = "checkBox51";
			this.checkBox51.Size = new System.Drawing.Size(100, 20);
			this.checkBox51.TabIndex = 32;
			this.checkBox51.Text = "円弧";
			this.checkBox51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox51, "円弧を表示");
			this.checkBox51.CheckedChanged += new System.EventHandler(this.checkBox51_CheckedChanged);
			this.checkBox51.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox51.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox50
			// 
			this.checkBox50.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox50.Location = new System.Drawing.Point(112, 328);
			this.checkBox50.Name = "checkBox50";
			this.checkBox50.Size = new System.Drawing.Size(100, 20);
			this.checkBox50.TabIndex = 33;
			this.checkBox50.Text = "円弧番号";
			this.checkBox50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox50, "円弧番号を数値で表示");
			this.checkBox50.CheckedChanged += new System.EventHandler(this.checkBox50_CheckedChanged);
			this.checkBox50.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox50.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox53
			// 
			this.checkBox53.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox53.Location = new System.Drawing.Point(8, 350);
			this.checkBox53.Name = "checkBox53";
			this.checkBox53.Size = new System.Drawing.Size(100, 20);
			this.checkBox53.TabIndex = 34;
			this.checkBox53.Text = "外形線";
			this.checkBox53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox53, "外形線を表示");
			this.checkBox53.CheckedChanged += new System.EventHandler(this.checkBox53_CheckedChanged);
			this.checkBox53.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox53.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox55
			// 
			this.checkBox55.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox55.Location = new System.Drawing.Point(8, 372);
			this.checkBox55.Name = "checkBox55";
			this.checkBox55.Size = new System.Drawing.Size(100, 20);
			this.checkBox55.TabIndex = 35;
			this.checkBox55.Text = "無限要素";
			this.checkBox55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox55, "無限要素の無限辺を表示");
			this.checkBox55.CheckedChanged += new System.EventHandler(this.checkBox55_CheckedChanged);
			this.checkBox55.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox55.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(264, 4);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(136, 14);
			this.label23.TabIndex = 36;
			this.label23.Text = "色";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(264, 22);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(44, 16);
			this.label24.TabIndex = 37;
			this.label24.Text = "節点";
			// 
			// hScrollBar14
			// 
			this.hScrollBar14.LargeChange = 1;
			this.hScrollBar14.Location = new System.Drawing.Point(308, 21);
			this.hScrollBar14.Maximum = 15;
			this.hScrollBar14.Name = "hScrollBar14";
			this.hScrollBar14.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar14.TabIndex = 38;
			this.toolTip1.SetToolTip(this.hScrollBar14, "節点の色");
			this.hScrollBar14.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar14_Scroll);
			// 
			// label46
			// 
			this.label46.BackColor = System.Drawing.Color.White;
			this.label46.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label46.ForeColor = System.Drawing.Color.Gray;
			this.label46.Location = new System.Drawing.Point(376, 20);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(24, 18);
			this.label46.TabIndex = 39;
			this.label46.Text = "0";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(264, 46);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(44, 16);
			this.label25.TabIndex = 40;
			this.label25.Text = "要素辺";
			// 
			// hScrollBar13
			// 
			this.hScrollBar13.LargeChange = 1;
			this.hScrollBar13.Location = new System.Drawing.Point(308, 45);
			this.hScrollBar13.Maximum = 15;
			this.hScrollBar13.Name = "hScrollBar13";
			this.hScrollBar13.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar13.TabIndex = 41;
			this.toolTip1.SetToolTip(this.hScrollBar13, "要素辺の色");
			this.hScrollBar13.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar13_Scroll);
			// 
			// label45
			// 
			this.label45.BackColor = System.Drawing.Color.White;
			this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label45.ForeColor = System.Drawing.Color.Gray;
			this.label45.Location = new System.Drawing.Point(376, 44);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(24, 18);
			this.label45.TabIndex = 42;
			this.label45.Text = "0";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(264, 70);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(44, 16);
			this.label26.TabIndex = 43;
			this.label26.Text = "塗潰し";
			// 
			// hScrollBar12
			// 
			this.hScrollBar12.LargeChange = 1;
			this.hScrollBar12.Location = new System.Drawing.Point(308, 69);
			this.hScrollBar12.Maximum = 15;
			this.hScrollBar12.Name = "hScrollBar12";
			this.hScrollBar12.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar12.TabIndex = 44;
			this.toolTip1.SetToolTip(this.hScrollBar12, "塗潰しの色");
			this.hScrollBar12.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar12_Scroll);
			// 
			// label44
			// 
			this.label44.BackColor = System.Drawing.Color.White;
			this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label44.ForeColor = System.Drawing.Color.Gray;
			this.label44.Location = new System.Drawing.Point(376, 68);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(24, 18);
			this.label44.TabIndex = 45;
			this.label44.Text = "0";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(264, 94);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(44, 16);
			this.label27.TabIndex = 46;
			this.label27.Text = "拘束";
			// 
			// hScrollBar11
			// 
			this.hScrollBar11.LargeChange = 1;
			this.hScrollBar11.Location = new System.Drawing.Point(308, 93);
			this.hScrollBar11.Maximum = 15;
			this.hScrollBar11.Name = "hScrollBar11";
			this.hScrollBar11.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar11.TabIndex = 47;
			this.toolTip1.SetToolTip(this.hScrollBar11, "拘束の色");
			this.hScrollBar11.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar11_Scroll);
			// 
			// label43
			// 
			this.label43.BackColor = System.Drawing.Color.White;
			this.label43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label43.ForeColor = System.Drawing.Color.Gray;
			this.label43.Location = new System.Drawing.Point(376, 92);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(24, 18);
			this.label43.TabIndex = 48;
			this.label43.Text = "0";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(264, 118);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(44, 16);
			this.label28.TabIndex = 49;
			this.label28.Text = "荷重";
			// 
			// hScrollBar10
			// 
			this.hScrollBar10.LargeChange = 1;
			this.hScrollBar10.Location = new System.Drawing.Point(308, 117);
			this.hScrollBar10.Maximum = 15;
			this.hScrollBar10.Name = "hScrollBar10";
			this.hScrollBar10.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar10.TabIndex = 50;
			this.toolTip1.SetToolTip(this.hScrollBar10, "荷重の色");
			this.hScrollBar10.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar10_Scroll);
			// 
			// label42
			// 
			this.label42.BackColor = System.Drawing.Color.White;
			this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label42.ForeColor = System.Drawing.Color.Gray;
			this.label42.Location = new System.Drawing.Point(376, 116);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(24, 18);
			this.label42.TabIndex = 51;
			this.label42.Text = "0";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(264, 142);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(44, 16);
			this.label29.TabIndex = 52;
			this.label29.Text = "タイ";
			// 
			// hScrollBar9
			// 
			this.hScrollBar9.LargeChange = 1;
			this.hScrollBar9.Location = new System.Drawing.Point(308, 141);
			this.hScrollBar9.Maximum = 15;
			this.hScrollBar9.Name = "hScrollBar9";
			this.hScrollBar9.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar9.TabIndex = 53;
			this.toolTip1.SetToolTip(this.hScrollBar9, "タイの色");
			this.hScrollBar9.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar9_Scroll);
			// 
			// label41
			// 
			this.label41.BackColor = System.Drawing.Color.White;
			this.label41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label41.ForeColor = System.Drawing.Color.Gray;
			this.label41.Location = new System.Drawing.Point(376, 140);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(24, 18);
			this.label41.TabIndex = 54;
			this.label41.Text = "0";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(264, 166);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(44, 16);
			this.label30.TabIndex = 55;
			this.label30.Text = "直線";
			// 
			// hScrollBar8
			// 
			this.hScrollBar8.LargeChange = 1;
			this.hScrollBar8.Location = new System.Drawing.Point(308, 165);
			this.hScrollBar8.Maximum = 15;
			this.hScrollBar8.Name = "hScrollBar8";
			this.hScrollBar8.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar8.TabIndex = 56;
			this.toolTip1.SetToolTip(this.hScrollBar8, "直線の色");
			this.hScrollBar8.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar8_Scroll);
			// 
			// label40
			// 
			this.label40.BackColor = System.Drawing.Color.White;
			this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label40.ForeColor = System.Drawing.Color.Gray;
			this.label40.Location = new System.Drawing.Point(376, 164);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(24, 18);
			this.label40.TabIndex = 57;
			this.label40.Text = "0";
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(264, 190);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(44, 16);
			this.label31.TabIndex = 58;
			this.label31.Text = "円弧";
			// 
			// hScrollBar7
			// 
			this.hScrollBar7.LargeChange = 1;
			this.hScrollBar7.Location = new System.Drawing.Point(308, 189);
			this.hScrollBar7.Maximum = 15;
			this.hScrollBar7.Name = "hScrollBar7";
			this.hScrollBar7.Size = new System.Drawing.Size(64, 16);
			this.hScrollBar7.TabIndex = 59;
			this.toolTip1.SetToolTip(this.hScrollBar7, "円弧の色");
			this.hScrollBar7.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar7_Scroll);
			// 
			// label39
			// 
			this.label39.BackColor = System.Drawing.Color.White;
			this.label39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label39.ForeColor = System.Drawing.Color.Gray;
			this.label39.Location = new System.Drawing.Point(376, 188);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(24, 18);
			this.label39.TabIndex = 60;
			this.label39.Text = "0";
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(264, 222);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(60, 16);
			this.label32.TabIndex = 61;
			this.label32.Text = "背景色";
			// 
			// label72
			// 
			this.label72.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label72.BackColor = System.Drawing.Color.Black;
			this.label72.Location = new System.Drawing.Point(328, 220);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(72, 20);
			this.label72.TabIndex = 62;
			this.label72.Text = "";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(264, 246);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(60, 16);
			this.label33.TabIndex = 63;
			this.label33.Text = "変形形状";
			// 
			// label71
			// 
			this.label71.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label71.BackColor = System.Drawing.Color.Red;
			this.label71.Location = new System.Drawing.Point(328, 244);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(72, 20);
			this.label71.TabIndex = 64;
			this.label71.Text = "";
			// 
			// label34
			// 
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label34.Location = new System.Drawing.Point(8, 10);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(28, 16);
			this.label34.TabIndex = 0;
			this.label34.Text = "1";
			// 
			// label52
			// 
			this.label52.BackColor = System.Drawing.Color.White;
			this.label52.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label52.Location = new System.Drawing.Point(40, 8);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(72, 20);
			this.label52.TabIndex = 1;
			this.label52.Text = "";
			// 
			// label35
			// 
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label35.Location = new System.Drawing.Point(8, 32);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(28, 16);
			this.label35.TabIndex = 2;
			this.label35.Text = "2";
			// 
			// label51
			// 
			this.label51.BackColor = System.Drawing.Color.White;
			this.label51.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label51.Location = new System.Drawing.Point(40, 30);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(72, 20);
			this.label51.TabIndex = 3;
			this.label51.Text = "";
			// 
			// label36
			// 
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label36.Location = new System.Drawing.Point(8, 54);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(28, 16);
			this.label36.TabIndex = 4;
			this.label36.Text = "3";
			// 
			// label50
			// 
			this.label50.BackColor = System.Drawing.Color.White;
			this.label50.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label50.Location = new System.Drawing.Point(40, 52);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(72, 20);
			this.label50.TabIndex = 5;
			this.label50.Text = "";
			// 
			// label37
			// 
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label37.Location = new System.Drawing.Point(8, 76);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(28, 16);
			this.label37.TabIndex = 6;
			this.label37.Text = "4";
			// 
			// label49
			// 
			this.label49.BackColor = System.Drawing.Color.White;
			this.label49.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label49.Location = new System.Drawing.Point(40, 74);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(72, 20);
			this.label49.TabIndex = 7;
			this.label49.Text = "";
			// 
			// label38
			// 
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label38.Location = new System.Drawing.Point(8, 98);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(28, 16);
			this.label38.TabIndex = 8;
			this.label38.Text = "5";
			// 
			// label53
			// 
			this.label53.BackColor = System.Drawing.Color.White;
			this.label53.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label53.Location = new System.Drawing.Point(40, 96);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(72, 20);
			this.label53.TabIndex = 9;
			this.label53.Text = "";
			// 
			// label47
			// 
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label47.Location = new System.Drawing.Point(8, 120);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(28, 16);
			this.label47.TabIndex = 10;
			this.label47.Text = "6";
			// 
			// label54
			// 
			this.label54.BackColor = System.Drawing.Color.White;
			this.label54.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label54.Location = new System.Drawing.Point(40, 118);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(72, 20);
			this.label54.TabIndex = 11;
			this.label54.Text = "";
			// 
			// label48
			// 
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label48.Location = new System.Drawing.Point(8, 142);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(28, 16);
			this.label48.TabIndex = 12;
			this.label48.Text = "7";
			// 
			// label55
			// 
			this.label55.BackColor = System.Drawing.Color.White;
			this.label55.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label55.Location = new System.Drawing.Point(40, 140);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(72, 20);
			this.label55.TabIndex = 13;
			this.label55.Text = "";
			// 
			// label64
			// 
			this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label64.Location = new System.Drawing.Point(8, 164);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(28, 16);
			this.label64.TabIndex = 14;
			this.label64.Text = "8";
			// 
			// label56
			// 
			this.label56.BackColor = System.Drawing.Color.White;
			this.label56.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label56.Location = new System.Drawing.Point(40, 162);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(72, 20);
			this.label56.TabIndex = 15;
			this.label56.Text = "";
			// 
			// label67
			// 
			this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label67.Location = new System.Drawing.Point(8, 186);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(28, 16);
			this.label67.TabIndex = 16;
			this.label67.Text = "9";
			// 
			// label60
			// 
			this.label60.BackColor = System.Drawing.Color.White;
			this.label60.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label60.Location = new System.Drawing.Point(40, 184);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(72, 20);
			this.label60.TabIndex = 17;
			this.label60.Text = "";
			// 
			// label68
			// 
			this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label68.Location = new System.Drawing.Point(8, 208);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(28, 16);
			this.label68.TabIndex = 18;
			this.label68.Text = "10";
			// 
			// label61
			// 
			this.label61.BackColor = System.Drawing.Color.White;
			this.label61.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label61.Location = new System.Drawing.Point(40, 206);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(72, 20);
			this.label61.TabIndex = 19;
			this.label61.Text = "";
			// 
			// label69
			// 
			this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label69.Location = new System.Drawing.Point(8, 230);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(28, 16);
			this.label69.TabIndex = 20;
			this.label69.Text = "11";
			// 
			// label62
			// 
			this.label62.BackColor = System.Drawing.Color.White;
			this.label62.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label62.Location = new System.Drawing.Point(40, 228);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(72, 20);
			this.label62.TabIndex = 21;
			this.label62.Text = "";
			// 
			// label70
			// 
			this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label70.Location = new System.Drawing.Point(8, 252);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(28, 16);
			this.label70.TabIndex = 22;
			this.label70.Text = "12";
			// 
			// label63
			// 
			this.label63.BackColor = System.Drawing.Color.White;
			this.label63.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label63.Location = new System.Drawing.Point(40, 250);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(72, 20);
			this.label63.TabIndex = 23;
			this.label63.Text = "";
			// 
			// label73
			// 
			this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label73.Location = new System.Drawing.Point(8, 274);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(28, 16);
			this.label73.TabIndex = 24;
			this.label73.Text = "13";
			// 
			// label65
			// 
			this.label65.BackColor = System.Drawing.Color.White;
			this.label65.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label65.Location = new System.Drawing.Point(40, 272);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(72, 20);
			this.label65.TabIndex = 25;
			this.label65.Text = "";
			// 
			// label74
			// 
			this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label74.Location = new System.Drawing.Point(8, 296);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(28, 16);
			this.label74.TabIndex = 26;
			this.label74.Text = "14";
			// 
			// label66
			// 
			this.label66.BackColor = System.Drawing.Color.White;
			this.label66.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label66.Location = new System.Drawing.Point(40, 294);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(72, 20);
			this.label66.TabIndex = 27;
			this.label66.Text = "";
			// 
			// button39
			// 
			this.button39.Location = new System.Drawing.Point(128, 8);
			this.button39.Name = "button39";
			this.button39.Size = new System.Drawing.Size(56, 24);
			this.button39.TabIndex = 28;
			this.button39.Text = "L1";
			this.toolTip1.SetToolTip(this.button39, "コンター色の範囲 L1");
			this.button39.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button39.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// button40
			// 
			this.button40.Location = new System.Drawing.Point(192, 8);
			this.button40.Name = "button40";
			this.button40.Size = new System.Drawing.Size(56, 24);
			this.button40.TabIndex = 29;
			this.button40.Text = "L2";
			this.toolTip1.SetToolTip(this.button40, "コンター色の範囲 L2");
			this.button40.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button40.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// button41
			// 
			this.button41.Location = new System.Drawing.Point(128, 270);
			this.button41.Name = "button41";
			this.button41.Size = new System.Drawing.Size(56, 24);
			this.button41.TabIndex = 34;
			this.button41.Text = "保存";
			this.toolTip1.SetToolTip(this.button41, "コンター色の設定をファイルに保存");
			this.button41.Click += new System.EventHandler(this.button41_Click);
			this.button41.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button41.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// button42
			// 
			this.button42.Location = new System.Drawing.Point(192, 270);
			this.button42.Name = "button42";
			this.button42.Size = new System.Drawing.Size(56, 24);
			this.button42.TabIndex = 35;
			this.button42.Text = "読込";
			this.toolTip1.SetToolTip(this.button42, "コンター色の設定をファイルから読込");
			this.button42.Click += new System.EventHandler(this.button42_Click);
			this.button42.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button42.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label75
			// 
			this.label75.Location = new System.Drawing.Point(128, 48);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(96, 16);
			this.label75.TabIndex = 30;
			this.label75.Text = "コンター段階数";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(228, 46);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(64, 19);
			this.textBox2.TabIndex = 31;
			this.textBox2.Text = "";
			this.toolTip1.SetToolTip(this.textBox2, "コンターの段階数");
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
			// 
			// checkBox43
			// 
			this.checkBox43.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox43.Location = new System.Drawing.Point(128, 72);
			this.checkBox43.Name = "checkBox43";
			this.checkBox43.Size = new System.Drawing.Size(96, 22);
			this.checkBox43.TabIndex = 32;
			this.checkBox43.Text = "高分解能";
			this.checkBox43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox43, "コンターを細分して表示");
			this.checkBox43.CheckedChanged += new System.EventHandler(this.checkBox43_CheckedChanged);
			this.checkBox43.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox43.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(228, 74);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(64, 19);
			this.textBox1.TabIndex = 33;
			this.textBox1.Text = "";
			this.toolTip1.SetToolTip(this.textBox1, "コンターの細分数");
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// label76
			// 
			this.label76.Location = new System.Drawing.Point(8, 12);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(112, 16);
			this.label76.TabIndex = 0;
			this.label76.Text = "線の太さ";
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(124, 10);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(80, 19);
			this.textBox6.TabIndex = 1;
			this.textBox6.Text = "";
			this.toolTip1.SetToolTip(this.textBox6, "描画する線の太さ");
			this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
			// 
			// label77
			// 
			this.label77.Location = new System.Drawing.Point(8, 36);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(112, 16);
			this.label77.TabIndex = 2;
			this.label77.Text = "数値の大きさ";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(124, 34);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(80, 19);
			this.textBox4.TabIndex = 3;
			this.textBox4.Text = "";
			this.toolTip1.SetToolTip(this.textBox4, "表示する数値の文字の大きさ");
			this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
			// 
			// label78
			// 
			this.label78.Location = new System.Drawing.Point(8, 60);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(112, 16);
			this.label78.TabIndex = 4;
			this.label78.Text = "数値のオフセット";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(124, 58);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(80, 19);
			this.textBox5.TabIndex = 5;
			this.textBox5.Text = "";
			this.toolTip1.SetToolTip(this.textBox5, "数値の表示位置のずれ");
			this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
			// 
			// label79
			// 
			this.label79.Location = new System.Drawing.Point(8, 84);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(112, 16);
			this.label79.TabIndex = 6;
			this.label79.Text = "数値の桁数";
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(124, 82);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(80, 19);
			this.textBox3.TabIndex = 7;
			this.textBox3.Text = "";
			this.toolTip1.SetToolTip(this.textBox3, "表示する数値の有効桁数");
			this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
			// 
			// label80
			// 
			this.label80.Location = new System.Drawing.Point(8, 112);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(200, 16);
			this.label80.TabIndex = 8;
			this.label80.Text = "グリッド";
			// 
			// checkBox69
			// 
			this.checkBox69.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox69.Location = new System.Drawing.Point(8, 130);
			this.checkBox69.Name = "checkBox69";
			this.checkBox69.Size = new System.Drawing.Size(96, 22);
			this.checkBox69.TabIndex = 9;
			this.checkBox69.Text = "グリッド表示";
			this.checkBox69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox69, "グリッドを表示");
			this.checkBox69.CheckedChanged += new System.EventHandler(this.checkBox69_CheckedChanged);
			this.checkBox69.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox69.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox70
			// 
			this.checkBox70.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox70.Location = new System.Drawing.Point(108, 130);
			this.checkBox70.Name = "checkBox70";
			this.checkBox70.Size = new System.Drawing.Size(96, 22);
			this.checkBox70.TabIndex = 10;
			this.checkBox70.Text = "スナップ";
			this.checkBox70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox70, "グリッドにスナップ");
			this.checkBox70.CheckedChanged += new System.EventHandler(this.checkBox70_CheckedChanged);
			this.checkBox70.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox70.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(8, 156);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(96, 18);
			this.radioButton2.TabIndex = 11;
			this.radioButton2.Text = "標準";
			this.toolTip1.SetToolTip(this.radioButton2, "グリッド間隔を標準の刻みにする");
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(108, 156);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(96, 18);
			this.radioButton1.TabIndex = 12;
			this.radioButton1.Text = "粗い";
			this.toolTip1.SetToolTip(this.radioButton1, "グリッド間隔を2倍の刻みにする");
			// 
			// label81
			// 
			this.label81.Location = new System.Drawing.Point(8, 182);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(112, 16);
			this.label81.TabIndex = 13;
			this.label81.Text = "グリッド分割数";
			// 
			// textBox7
			// 
			this.textBox7.Location = new System.Drawing.Point(124, 180);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(80, 19);
			this.textBox7.TabIndex = 14;
			this.textBox7.Text = "";
			this.toolTip1.SetToolTip(this.textBox7, "グリッドの分割数");
			this.textBox7.TextChanged += new System.EventHandler(this.textBox7_TextChanged);
			// 
			// label82
			// 
			this.label82.Location = new System.Drawing.Point(8, 206);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(112, 16);
			this.label82.TabIndex = 15;
			this.label82.Text = "グリッド原点 x";
			// 
			// textBox15
			// 
			this.textBox15.Location = new System.Drawing.Point(124, 204);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(80, 19);
			this.textBox15.TabIndex = 16;
			this.textBox15.Text = "";
			this.toolTip1.SetToolTip(this.textBox15, "グリッドの原点x座標");
			this.textBox15.TextChanged += new System.EventHandler(this.textBox15_TextChanged);
			// 
			// label83
			// 
			this.label83.Location = new System.Drawing.Point(8, 230);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(112, 16);
			this.label83.TabIndex = 17;
			this.label83.Text = "グリッド原点 y";
			// 
			// textBox16
			// 
			this.textBox16.Location = new System.Drawing.Point(124, 228);
			this.textBox16.Name = "textBox16";
			this.textBox16.Size = new System.Drawing.Size(80, 19);
			this.textBox16.TabIndex = 18;
			this.textBox16.Text = "";
			this.toolTip1.SetToolTip(this.textBox16, "グリッドの原点y座標");
			this.textBox16.TextChanged += new System.EventHandler(this.textBox16_TextChanged);
			// 
			// button36
			// 
			this.button36.Location = new System.Drawing.Point(212, 204);
			this.button36.Name = "button36";
			this.button36.Size = new System.Drawing.Size(56, 42);
			this.button36.TabIndex = 19;
			this.button36.Text = "原点の指示";
			this.toolTip1.SetToolTip(this.button36, "グリッドの原点をマウスで指示");
			this.button36.Click += new System.EventHandler(this.button36_Click);
			this.button36.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button36.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label84
			// 
			this.label84.Location = new System.Drawing.Point(8, 254);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(112, 16);
			this.label84.TabIndex = 20;
			this.label84.Text = "表示サイズ";
			// 
			// textBox9
			// 
			this.textBox9.Location = new System.Drawing.Point(124, 252);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(80, 19);
			this.textBox9.TabIndex = 21;
			this.textBox9.Text = "";
			this.toolTip1.SetToolTip(this.textBox9, "表示サイズ（モデルの大きさ）");
			this.textBox9.TextChanged += new System.EventHandler(this.textBox9_TextChanged);
			// 
			// label85
			// 
			this.label85.Location = new System.Drawing.Point(8, 288);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(200, 16);
			this.label85.TabIndex = 22;
			this.label85.Text = "画面操作";
			// 
			// label86
			// 
			this.label86.Location = new System.Drawing.Point(8, 308);
			this.label86.Name = "label86";
			this.label86.Size = new System.Drawing.Size(112, 16);
			this.label86.TabIndex = 23;
			this.label86.Text = "ズームの余白";
			// 
			// textBox8
			// 
			this.textBox8.Location = new System.Drawing.Point(124, 306);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(80, 19);
			this.textBox8.TabIndex = 24;
			this.textBox8.Text = "";
			this.toolTip1.SetToolTip(this.textBox8, "全体表示のときの余白の割合");
			this.textBox8.TextChanged += new System.EventHandler(this.textBox8_TextChanged);
			// 
			// label87
			// 
			this.label87.Location = new System.Drawing.Point(8, 332);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(112, 16);
			this.label87.TabIndex = 25;
			this.label87.Text = "移動量";
			// 
			// textBox10
			// 
			this.textBox10.Location = new System.Drawing.Point(124, 330);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(80, 19);
			this.textBox10.TabIndex = 26;
			this.textBox10.Text = "";
			this.toolTip1.SetToolTip(this.textBox10, "1回の画面移動の量");
			this.textBox10.TextChanged += new System.EventHandler(this.textBox10_TextChanged);
			// 
			// label88
			// 
			this.label88.Location = new System.Drawing.Point(8, 356);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(112, 16);
			this.label88.TabIndex = 27;
			this.label88.Text = "拡大縮小量";
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(124, 354);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(80, 19);
			this.textBox11.TabIndex = 28;
			this.textBox11.Text = "";
			this.toolTip1.SetToolTip(this.textBox11, "1回の拡大縮小の量");
			this.textBox11.TextChanged += new System.EventHandler(this.textBox11_TextChanged);
			// 
			// checkBox68
			// 
			this.checkBox68.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox68.Location = new System.Drawing.Point(8, 380);
			this.checkBox68.Name = "checkBox68";
			this.checkBox68.Size = new System.Drawing.Size(96, 22);
			this.checkBox68.TabIndex = 29;
			this.checkBox68.Text = "高速描画";
			this.checkBox68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox68, "高速描画");
			this.checkBox68.CheckedChanged += new System.EventHandler(this.checkBox68_CheckedChanged);
			this.checkBox68.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox68.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox71
			// 
			this.checkBox71.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox71.Location = new System.Drawing.Point(8, 8);
			this.checkBox71.Name = "checkBox71";
			this.checkBox71.Size = new System.Drawing.Size(96, 22);
			this.checkBox71.TabIndex = 0;
			this.checkBox71.Text = "タイトル表示";
			this.checkBox71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox71, "タイトルを表示");
			this.checkBox71.CheckedChanged += new System.EventHandler(this.checkBox71_CheckedChanged);
			this.checkBox71.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox71.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label89
			// 
			this.label89.Location = new System.Drawing.Point(8, 40);
			this.label89.Name = "label89";
			this.label89.Size = new System.Drawing.Size(80, 16);
			this.label89.TabIndex = 1;
			this.label89.Text = "タイトル1";
			// 
			// textBox12
			// 
			this.textBox12.Location = new System.Drawing.Point(8, 58);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(392, 19);
			this.textBox12.TabIndex = 2;
			this.textBox12.Text = "";
			this.textBox12.TextChanged += new System.EventHandler(this.textBox12_TextChanged);
			// 
			// label90
			// 
			this.label90.Location = new System.Drawing.Point(8, 84);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(80, 16);
			this.label90.TabIndex = 3;
			this.label90.Text = "タイトル2";
			// 
			// textBox13
			// 
			this.textBox13.Location = new System.Drawing.Point(8, 102);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(392, 19);
			this.textBox13.TabIndex = 4;
			this.textBox13.Text = "";
			this.textBox13.TextChanged += new System.EventHandler(this.textBox13_TextChanged);
			// 
			// label91
			// 
			this.label91.Location = new System.Drawing.Point(8, 130);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(80, 16);
			this.label91.TabIndex = 5;
			this.label91.Text = "ファイル";
			// 
			// label95
			// 
			this.label95.BackColor = System.Drawing.Color.White;
			this.label95.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label95.Location = new System.Drawing.Point(8, 148);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(392, 20);
			this.label95.TabIndex = 6;
			this.label95.Text = "";
			// 
			// label92
			// 
			this.label92.Location = new System.Drawing.Point(8, 180);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(112, 16);
			this.label92.TabIndex = 7;
			this.label92.Text = "細分割の予約数";
			// 
			// textBox14
			// 
			this.textBox14.Location = new System.Drawing.Point(124, 178);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(80, 19);
			this.textBox14.TabIndex = 8;
			this.textBox14.Text = "";
			this.toolTip1.SetToolTip(this.textBox14, "ファイル読込み時の細分割の予約数");
			this.textBox14.TextChanged += new System.EventHandler(this.textBox14_TextChanged);
			// 
			// label93
			// 
			this.label93.Location = new System.Drawing.Point(8, 210);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(112, 16);
			this.label93.TabIndex = 9;
			this.label93.Text = "用語";
			// 
			// label101
			// 
			this.label101.ImageIndex = 0;
			this.label101.ImageList = this.imageList1;
			this.label101.Location = new System.Drawing.Point(124, 206);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(24, 24);
			this.label101.TabIndex = 10;
			this.label101.Text = "";
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(162, 440);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(92, 24);
			this.button31.TabIndex = 0;
			this.button31.Text = "終了";
			this.toolTip1.SetToolTip(this.button31, "表示設定の終了");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			this.button31.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button31.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox72
			// 
			this.checkBox72.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox72.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox72.Checked = true;
			this.checkBox72.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox72.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox72.Location = new System.Drawing.Point(380, 440);
			this.checkBox72.Name = "checkBox72";
			this.checkBox72.Size = new System.Drawing.Size(32, 24);
			this.checkBox72.TabIndex = 1;
			this.checkBox72.Text = "Top";
			this.checkBox72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox72, "ﾊﾟﾈﾙを画面トップに表示");
			this.checkBox72.CheckedChanged += new System.EventHandler(this.checkBox72_CheckedChanged);
			this.checkBox72.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox72.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// Form6
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(416, 468);
			this.Controls.Add(this.checkBox72);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form6";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "表示設定";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form6_Closing);
			this.Activated += new System.EventHandler(this.Form6_Activated);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		//
		// **** イベントハンドラ **********************
		//
		// Every display switch below writes its V flag and redraws only when the flag really
		// changes, so frm6Refresh, which sets the boxes from V, causes no redraw. A checked box
		// is PaleGoldenrod; an unchecked one gets the hover colour and falls back to Control on
		// MouseLeave (frm6Refresh resets it as well).

		// 節点の表示
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e) {
			// The colour is set before the flag test, so it follows the box even when V already
			// matches and no redraw happens.
			if (checkBox1.Checked) {
				checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox1.BackColor = V.CButton;
			}
			// Drawing-view node switch; checkBox4 on tabPage2 drives the result-view twin
			// V.bDispNodeP.
			if (V.bDispNode != checkBox1.Checked) {
				V.bDispNode = checkBox1.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点の数値表示
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox2.Checked) {
				checkBox2.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox2.BackColor = V.CButton;
			}
			// Drawing-view node-number switch; checkBox3 drives V.bNodeNumP.
			if (V.bNodeNum != checkBox2.Checked) {
				V.bNodeNum = checkBox2.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点の数値表示
		private void checkBox3_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox3.Checked) {
				checkBox3.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox3.BackColor = V.CButton;
			}
			// Result-view node numbers, twin of checkBox2.
			if (V.bNodeNumP != checkBox3.Checked) {
				V.bNodeNumP = checkBox3.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点の表示
		private void checkBox4_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox4.Checked) {
				checkBox4.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox4.BackColor = V.CButton;
			}
			// Result-view nodes, twin of checkBox1.
			if (V.bDispNodeP != checkBox4.Checked) {
				V.bDispNodeP = checkBox4.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素辺の数値表示
		private void checkBox5_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox5.Checked) {
				checkBox5.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox5.BackColor = V.CButton;
			}
			// Writes V.bElemNum, the element-number switch labelled 要素番号; checkBox7 drives
			// V.bElemNumP.
			if (V.bElemNum != checkBox5.Checked) {
				V.bElemNum = checkBox5.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素辺の表示
		private void checkBox6_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox6.Checked) {
				checkBox6.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox6.BackColor = V.CButton;
			}
			// Drawing-view element edges; checkBox8 drives V.bDispEdgeP.
			if (V.bDispEdge != checkBox6.Checked) {
				V.bDispEdge = checkBox6.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素辺の数値表示
		private void checkBox7_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox7.Checked) {
				checkBox7.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox7.BackColor = V.CButton;
			}
			// Result-view element numbers, twin of checkBox5.
			if (V.bElemNumP != checkBox7.Checked) {
				V.bElemNumP = checkBox7.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素辺の表示
		private void checkBox8_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox8.Checked) {
				checkBox8.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox8.BackColor = V.CButton;
			}
			// Result-view element edges, twin of checkBox6.
			if (V.bDispEdgeP != checkBox8.Checked) {
				V.bDispEdgeP = checkBox8.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素塗潰しの表示
		private void checkBox9_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox9.Checked) {
				checkBox9.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox9.BackColor = V.CButton;
			}
			// Drawing-view element fill; checkBox10 drives V.bDispSolidP.
			if (V.bDispSolid != checkBox9.Checked) {
				V.bDispSolid = checkBox9.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素塗潰しの表示
		private void checkBox10_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox10.Checked) {
				checkBox10.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox10.BackColor = V.CButton;
			}
			// Result-view element fill, twin of checkBox9.
			if (V.bDispSolidP != checkBox10.Checked) {
				V.bDispSolidP = checkBox10.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 拘束条件の表示
		private void checkBox11_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox11.Checked) {
				checkBox11.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox11.BackColor = V.CButton;
			}
			// Drawing-view restraints; checkBox12 drives V.bDispFixP.
			if (V.bDispFix != checkBox11.Checked) {
				V.bDispFix = checkBox11.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 拘束条件の表示
		private void checkBox12_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox12.Checked) {
				checkBox12.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox12.BackColor = V.CButton;
			}
			// Result-view restraints, twin of checkBox11.
			if (V.bDispFixP != checkBox12.Checked) {
				V.bDispFixP = checkBox12.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 荷重の表示
		private void checkBox13_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox13.Checked) {
				checkBox13.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox13.BackColor = V.CButton;
			}
			// Drawing-view loads; checkBox14 drives V.bDispLoadP.
			if (V.bDispLoad != checkBox13.Checked) {
				V.bDispLoad = checkBox13.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 荷重の表示
		private void checkBox14_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox14.Checked) {
				checkBox14.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox14.BackColor = V.CButton;
			}
			// Result-view loads, twin of checkBox13.
			if (V.bDispLoadP != checkBox14.Checked) {
				V.bDispLoadP = checkBox14.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点温度の表示
		private void checkBox15_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox15.Checked) {
				checkBox15.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox15.BackColor = V.CButton;
			}
			// Drawing-view node temperatures; checkBox20 drives V.bDispTempP.
			if (V.bDispTemp != checkBox15.Checked) {
				V.bDispTemp = checkBox15.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点発熱の表示
		private void checkBox16_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox16.Checked) {
				checkBox16.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox16.BackColor = V.CButton;
			}
			// Drawing-view node heat generation; checkBox19 drives V.bDispNGenP.
			if (V.bDispNGen != checkBox16.Checked) {
				V.bDispNGen = checkBox16.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素発熱の表示
		private void checkBox17_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox17.Checked) {
				checkBox17.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox17.BackColor = V.CButton;
			}
			// Drawing-view element heat generation; checkBox18 drives V.bDispEGenP.
			if (V.bDispEGen != checkBox17.Checked) {
				V.bDispEGen = checkBox17.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素発熱の表示
		private void checkBox18_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox18.Checked) {
				checkBox18.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox18.BackColor = V.CButton;
			}
			// Result-view element heat generation, twin of checkBox17.
			if (V.bDispEGenP != checkBox18.Checked) {
				V.bDispEGenP = checkBox18.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点発熱の表示
		private void checkBox19_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox19.Checked) {
				checkBox19.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox19.BackColor = V.CButton;
			}
			// Result-view node heat generation, twin of checkBox16.
			if (V.bDispNGenP != checkBox19.Checked) {
				V.bDispNGenP = checkBox19.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点温度の表示
		private void checkBox20_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox20.Checked) {
				checkBox20.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox20.BackColor = V.CButton;
			}
			// Result-view node temperatures, twin of checkBox15.
			if (V.bDispTempP != checkBox20.Checked) {
				V.bDispTempP = checkBox20.Checked;
				mdraw.RefreshDraw();
			}
		}

		// タイの表示
		private void checkBox21_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox21.Checked) {
				checkBox21.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox21.BackColor = V.CButton;
			}
			// Result-view ties; its drawing-view twin is checkBox22.
			if (V.bDispTieP != checkBox21.Checked) {
				V.bDispTieP = checkBox21.Checked;
				mdraw.RefreshDraw();
			}
		}

		// タイの表示
		private void checkBox22_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox22.Checked) {
				checkBox22.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox22.BackColor = V.CButton;
			}
			// Drawing-view ties; checkBox21 drives V.bDispTieP.
			if (V.bDispTie != checkBox22.Checked) {
				V.bDispTie = checkBox22.Checked;
				mdraw.RefreshDraw();
			}
		}

		// ﾒｶﾆｶﾙ材料の表示
		private void checkBox23_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox23.Checked) {
				checkBox23.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox23.BackColor = V.CButton;
			}
			// Drawing-view mechanical material; checkBox26 drives V.bDispMMatP.
			if (V.bDispMMat != checkBox23.Checked) {
				V.bDispMMat = checkBox23.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 熱伝導材料の表示
		private void checkBox24_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox24.Checked) {
				checkBox24.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox24.BackColor = V.CButton;
			}
			// Drawing-view heat-conduction material; checkBox27 drives V.bDispTMatP.
			if (V.bDispTMat != checkBox24.Checked) {
				V.bDispTMat = checkBox24.Checked;
				mdraw.RefreshDraw();
			}
		}

		// ﾋﾟｴｿﾞ材料の表示
		private void checkBox25_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox25.Checked) {
				checkBox25.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox25.BackColor = V.CButton;
			}
			// Drawing-view piezo material; checkBox28 drives V.bDispPMatP.
			if (V.bDispPMat != checkBox25.Checked) {
				V.bDispPMat = checkBox25.Checked;
				mdraw.RefreshDraw();
			}
		}

		// ﾒｶﾆｶﾙ材料の表示
		private void checkBox26_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox26.Checked) {
				checkBox26.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox26.BackColor = V.CButton;
			}
			// Result-view mechanical material, twin of checkBox23.
			if (V.bDispMMatP != checkBox26.Checked) {
				V.bDispMMatP = checkBox26.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 熱伝導材料の表示
		private void checkBox27_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox27.Checked) {
				checkBox27.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox27.BackColor = V.CButton;
			}
			// Result-view heat-conduction material, twin of checkBox24.
			if (V.bDispTMatP != checkBox27.Checked) {
				V.bDispTMatP = checkBox27.Checked;
				mdraw.RefreshDraw();
			}
		}

		// ﾋﾟｴｿﾞ材料の表示
		private void checkBox28_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox28.Checked) {
				checkBox28.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox28.BackColor = V.CButton;
			}
			// Result-view piezo material, twin of checkBox25.
			if (V.bDispPMatP != checkBox28.Checked) {
				V.bDispPMatP = checkBox28.Checked;
				mdraw.RefreshDraw();
			}
		}

		// タイの数値表示
		private void checkBox29_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox29.Checked) {
				checkBox29.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox29.BackColor = V.CButton;
			}
			// Drawing-view tie numbers; checkBox30 drives V.bTieNumP.
			if (V.bTieNum != checkBox29.Checked) {
				V.bTieNum = checkBox29.Checked;
				mdraw.RefreshDraw();
			}
		}

		// タイの数値表示
		private void checkBox30_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox30.Checked) {
				checkBox30.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox30.BackColor = V.CButton;
			}
			// Result-view tie numbers, twin of checkBox29.
			if (V.bTieNumP != checkBox30.Checked) {
				V.bTieNumP = checkBox30.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 熱伝達の表示
		private void checkBox31_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox31.Checked) {
				checkBox31.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox31.BackColor = V.CButton;
			}
			// Drawing-view heat transfer; checkBox32 drives V.bDispHTP.
			if (V.bDispHT != checkBox31.Checked) {
				V.bDispHT = checkBox31.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 熱伝達の表示
		private void checkBox32_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox32.Checked) {
				checkBox32.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox32.BackColor = V.CButton;
			}
			// Result-view heat transfer, twin of checkBox31.
			if (V.bDispHTP != checkBox32.Checked) {
				V.bDispHTP = checkBox32.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 拘束条件の自動調整
		private void checkBox33_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox33.Checked) {
				checkBox33.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox33.BackColor = V.CButton;
			}
			// Automatic restraint arrow size in the drawing view; checkBox35 drives V.bFixAutoP.
			if (V.bFixAuto != checkBox33.Checked) {
				V.bFixAuto = checkBox33.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 荷重の自動調整
		private void checkBox34_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox34.Checked) {
				checkBox34.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox34.BackColor = V.CButton;
			}
			// Automatic load arrow size in the drawing view; checkBox36 drives V.bLoadAutoP.
			if (V.bLoadAuto != checkBox34.Checked) {
				V.bLoadAuto = checkBox34.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 拘束条件の自動調整
		private void checkBox35_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox35.Checked) {
				checkBox35.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox35.BackColor = V.CButton;
			}
			// Result-view automatic restraint size, twin of checkBox33.
			if (V.bFixAutoP != checkBox35.Checked) {
				V.bFixAutoP = checkBox35.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 荷重の自動調整
		private void checkBox36_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox36.Checked) {
				checkBox36.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox36.BackColor = V.CButton;
			}
			// Result-view automatic load size, twin of checkBox34.
			if (V.bLoadAutoP != checkBox36.Checked) {
				V.bLoadAutoP = checkBox36.Checked;
				mdraw.RefreshDraw();
			}
		}

		// ﾒｶﾆｶﾙ材料の数値表示
		private void checkBox37_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox37.Checked) {
				checkBox37.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox37.BackColor = V.CButton;
			}
			// Drawing-view mechanical material numbers; checkBox40 drives V.bMMatNumP.
			if (V.bMMatNum != checkBox37.Checked) {
				V.bMMatNum = checkBox37.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 熱伝導材料の数値表示
		private void checkBox38_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox38.Checked) {
				checkBox38.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox38.BackColor = V.CButton;
			}
			// Drawing-view heat-conduction material numbers; checkBox41 drives V.bTMatNumP.
			if (V.bTMatNum != checkBox38.Checked) {
				V.bTMatNum = checkBox38.Checked;
				mdraw.RefreshDraw();
			}
		}

		// ﾋﾟｴｿﾞ材料の数値表示
		private void checkBox39_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox39.Checked) {
				checkBox39.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox39.BackColor = V.CButton;
			}
			// Drawing-view piezo material numbers; checkBox42 drives V.bPMatNumP.
			if (V.bPMatNum != checkBox39.Checked) {
				V.bPMatNum = checkBox39.Checked;
				mdraw.RefreshDraw();
			}
		}

		// ﾒｶﾆｶﾙ材料の数値表示
		private void checkBox40_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox40.Checked) {
				checkBox40.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox40.BackColor = V.CButton;
			}
			// Result-view mechanical material numbers, twin of checkBox37.
			if (V.bMMatNumP != checkBox40.Checked) {
				V.bMMatNumP = checkBox40.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 熱伝導材料の数値表示
		private void checkBox41_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox41.Checked) {
				checkBox41.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox41.BackColor = V.CButton;
			}
			// Result-view heat-conduction material numbers, twin of checkBox38.
			if (V.bTMatNumP != checkBox41.Checked) {
				V.bTMatNumP = checkBox41.Checked;
				mdraw.RefreshDraw();
			}
		}

		// ﾋﾟｴｿﾞ材料の数値表示
		private void checkBox42_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox42.Checked) {
				checkBox42.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox42.BackColor = V.CButton;
			}
			// Result-view piezo material numbers, twin of checkBox39.
			if (V.bPMatNumP != checkBox42.Checked) {
				V.bPMatNumP = checkBox42.Checked;
				mdraw.RefreshDraw();
			}
		}

		// コンターの高分解能表示
		private void checkBox43_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox43.Checked) {
				checkBox43.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox43.BackColor = V.CButton;
			}
			// Contour-page switch with no twin; the subdivision count it uses comes from textBox1
			// into V.iHighMag.
			if (V.bHighMag != checkBox43.Checked) {
				V.bHighMag = checkBox43.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 直線の表示
		private void checkBox44_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox44.Checked) {
				checkBox44.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox44.BackColor = V.CButton;
			}
			// Drawing-view lines; checkBox47 drives V.bDispLineP.
			if (V.bDispLine != checkBox44.Checked) {
				V.bDispLine = checkBox44.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 直線の数値表示
		private void checkBox45_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox45.Checked) {
				checkBox45.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox45.BackColor = V.CButton;
			}
			// Drawing-view line numbers; checkBox46 drives V.bLineNumP.
			if (V.bLineNum != checkBox45.Checked) {
				V.bLineNum = checkBox45.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 直線の数値表示
		private void checkBox46_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox46.Checked) {
				checkBox46.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox46.BackColor = V.CButton;
			}
			// Result-view line numbers, twin of checkBox45.
			if (V.bLineNumP != checkBox46.Checked) {
				V.bLineNumP = checkBox46.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 直線の表示
		private void checkBox47_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox47.Checked) {
				checkBox47.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox47.BackColor = V.CButton;
			}
			// Result-view lines, twin of checkBox44.
			if (V.bDispLineP != checkBox47.Checked) {
				V.bDispLineP = checkBox47.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 円弧の数値表示
		private void checkBox48_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox48.Checked) {
				checkBox48.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox48.BackColor = V.CButton;
			}
			// Drawing-view arc numbers; checkBox50 drives V.bArcNumP.
			if (V.bArcNum != checkBox48.Checked) {
				V.bArcNum = checkBox48.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 円弧の表示
		private void checkBox49_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox49.Checked) {
				checkBox49.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox49.BackColor = V.CButton;
			}
			// Drawing-view arcs; checkBox51 drives V.bDispArcP.
			if (V.bDispArc != checkBox49.Checked) {
				V.bDispArc = checkBox49.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 円弧の数値表示
		private void checkBox50_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox50.Checked) {
				checkBox50.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox50.BackColor = V.CButton;
			}
			// Result-view arc numbers, twin of checkBox48.
			if (V.bArcNumP != checkBox50.Checked) {
				V.bArcNumP = checkBox50.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 円弧の表示
		private void checkBox51_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox51.Checked) {
				checkBox51.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox51.BackColor = V.CButton;
			}
			// Result-view arcs, twin of checkBox49.
			if (V.bDispArcP != checkBox51.Checked) {
				V.bDispArcP = checkBox51.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 外形線の表示
		private void checkBox52_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox52.Checked) {
				checkBox52.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox52.BackColor = V.CButton;
			}
			// Drawing-view outline; checkBox53 drives V.bOutlineP.
			if (V.bOutline != checkBox52.Checked) {
				V.bOutline = checkBox52.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 外形線の表示
		private void checkBox53_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox53.Checked) {
				checkBox53.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox53.BackColor = V.CButton;
			}
			// Result-view outline, twin of checkBox52.
			if (V.bOutlineP != checkBox53.Checked) {
				V.bOutlineP = checkBox53.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 無限要素の表示
		private void checkBox54_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox54.Checked) {
				checkBox54.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox54.BackColor = V.CButton;
			}
			// Drawing-view infinite edges of infinite elements; checkBox55 drives V.bDispInfP.
			if (V.bDispInf != checkBox54.Checked) {
				V.bDispInf = checkBox54.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 無限要素の表示
		private void checkBox55_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox55.Checked) {
				checkBox55.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox55.BackColor = V.CButton;
			}
			// Result-view infinite edges, twin of checkBox54.
			if (V.bDispInfP != checkBox55.Checked) {
				V.bDispInfP = checkBox55.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 拘束条件の数値表示
		private void checkBox56_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox56.Checked) {
				checkBox56.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox56.BackColor = V.CButton;
			}
			// Drawing-view restraint values; checkBox57 drives V.bFixNumP.
			if (V.bFixNum != checkBox56.Checked) {
				V.bFixNum = checkBox56.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 拘束条件の数値表示
		private void checkBox57_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox57.Checked) {
				checkBox57.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox57.BackColor = V.CButton;
			}
			// Result-view restraint values, twin of checkBox56.
			if (V.bFixNumP != checkBox57.Checked) {
				V.bFixNumP = checkBox57.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 荷重の数値表示
		private void checkBox58_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox58.Checked) {
				checkBox58.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox58.BackColor = V.CButton;
			}
			// Drawing-view load values; checkBox59 drives V.bLoadNumP.
			if (V.bLoadNum != checkBox58.Checked) {
				V.bLoadNum = checkBox58.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 荷重の数値表示
		private void checkBox59_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox59.Checked) {
				checkBox59.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox59.BackColor = V.CButton;
			}
			// Result-view load values, twin of checkBox58.
			if (V.bLoadNumP != checkBox59.Checked) {
				V.bLoadNumP = checkBox59.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点温度の数値表示
		private void checkBox60_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox60.Checked) {
				checkBox60.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox60.BackColor = V.CButton;
			}
			// Drawing-view temperature values; checkBox61 drives V.bTempNumP.
			if (V.bTempNum != checkBox60.Checked) {
				V.bTempNum = checkBox60.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点温度の数値表示
		private void checkBox61_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox61.Checked) {
				checkBox61.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox61.BackColor = V.CButton;
			}
			// Result-view temperature values, twin of checkBox60.
			if (V.bTempNumP != checkBox61.Checked) {
				V.bTempNumP = checkBox61.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点発熱の数値表示
		private void checkBox62_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox62.Checked) {
				checkBox62.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox62.BackColor = V.CButton;
			}
			// Drawing-view node heat-generation values; checkBox63 drives V.bNGenNumP.
			if (V.bNGenNum != checkBox62.Checked) {
				V.bNGenNum = checkBox62.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 節点発熱の数値表示
		private void checkBox63_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox63.Checked) {
				checkBox63.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox63.BackColor = V.CButton;
			}
			// Result-view node heat-generation values, twin of checkBox62.
			if (V.bNGenNumP != checkBox63.Checked) {
				V.bNGenNumP = checkBox63.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 熱伝達の数値表示
		private void checkBox64_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox64.Checked) {
				checkBox64.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox64.BackColor = V.CButton;
			}
			// Drawing-view heat-transfer values; checkBox65 drives V.bHTNumP.
			if (V.bHTNum != checkBox64.Checked) {
				V.bHTNum = checkBox64.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 熱伝達の数値表示
		private void checkBox65_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox65.Checked) {
				checkBox65.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox65.BackColor = V.CButton;
			}
			// Result-view heat-transfer values, twin of checkBox64.
			if (V.bHTNumP != checkBox65.Checked) {
				V.bHTNumP = checkBox65.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素発熱の数値表示
		private void checkBox66_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox66.Checked) {
				checkBox66.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox66.BackColor = V.CButton;
			}
			// Drawing-view element heat-generation values; checkBox67 drives V.bEGenNumP.
			if (V.bEGenNum != checkBox66.Checked) {
				V.bEGenNum = checkBox66.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 要素発熱の数値表示
		private void checkBox67_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox67.Checked) {
				checkBox67.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox67.BackColor = V.CButton;
			}
			// Result-view element heat-generation values, twin of checkBox66.
			if (V.bEGenNumP != checkBox67.Checked) {
				V.bEGenNumP = checkBox67.Checked;
				mdraw.RefreshDraw();
			}
		}

		// 高速描画
		private void checkBox68_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox68.Checked) {
				checkBox68.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox68.BackColor = V.CButton;
			}
			// Settings-page switch with no twin; it redraws at once like the display switches.
			if (V.bFastDraw != checkBox68.Checked) {
				V.bFastDraw = checkBox68.Checked;
				mdraw.RefreshDraw();
			}
		}

		// グリッド表示
		private void checkBox69_CheckedChanged(object sender, System.EventArgs e) {
			// The main form's menu item toggles the flag, its menu check and toolbar button,
			// sets this box to the new state and redraws; it runs only when the box and the
			// flag disagree, so its own write to this box does not come back here.
			if (checkBox69.Checked) {
				checkBox69.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox69.BackColor = V.CButton;
			}
			if (V.bGridDisp != checkBox69.Checked) {
				frm1.menuItem32.PerformClick();
			}
		}

		// スナップ
		private void checkBox70_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox70.Checked) {
				checkBox70.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox70.BackColor = V.CButton;
			}
			if (V.bGridSnap != checkBox70.Checked) {
				// Same route as checkBox69, through Form1's menuItem40, for V.bGridSnap; no redraw
				// is asked for from here.
				frm1.menuItem40.PerformClick();
			}
		}

		// タイトル表示
		private void checkBox71_CheckedChanged(object sender, System.EventArgs e) {
			if (checkBox71.Checked) {
				checkBox71.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				checkBox71.BackColor = V.CButton;
			}
			if (V.bTitleDisp != checkBox71.Checked) {
				// Same route through Form1's menuItem41 for V.bTitleDisp; the title texts
				// themselves come from textBox12 and textBox13.
				frm1.menuItem41.PerformClick();
			}
		}

		private void hScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// The scroll value indexes V.MSColor directly, so the bar's range (0 to 15) must
			// stay within MSColor. The stored index, the swatch and its number change together.
			V.iVColorNode = hScrollBar1.Value;
			// Example: with the bar at 7, V.iVColorNode becomes 7, label14 turns MSColor[7] and
			// shows "7". No redraw is asked for, so the drawing keeps its old colour until the
			// next one.
			label14.BackColor = V.MSColor[hScrollBar1.Value];
			label14.Text = hScrollBar1.Value.ToString();
		}

		private void hScrollBar2_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Drawing-view edge colour index, same steps as hScrollBar1_Scroll.
			V.iVColorEdge = hScrollBar2.Value;
			label15.BackColor = V.MSColor[hScrollBar2.Value];
			label15.Text = hScrollBar2.Value.ToString();
		}

		private void hScrollBar3_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Drawing-view element fill colour index.
			V.iVColorElemSolid = hScrollBar3.Value;
			label16.BackColor = V.MSColor[hScrollBar3.Value];
			label16.Text = hScrollBar3.Value.ToString();
		}

		private void hScrollBar4_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Drawing-view restraint colour index.
			V.iVColorFix = hScrollBar4.Value;
			label17.BackColor = V.MSColor[hScrollBar4.Value];
			label17.Text = hScrollBar4.Value.ToString();
		}

		private void hScrollBar5_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Drawing-view load colour index.
			V.iVColorLoad = hScrollBar5.Value;
			label18.BackColor = V.MSColor[hScrollBar5.Value];
			label18.Text = hScrollBar5.Value.ToString();
		}

		private void hScrollBar6_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Drawing-view tie colour index.
			V.iVColorTie = hScrollBar6.Value;
			label19.BackColor = V.MSColor[hScrollBar6.Value];
			label19.Text = hScrollBar6.Value.ToString();
		}

		private void hScrollBar7_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Arc colour shared by both views; hScrollBar16 on tabPage1 mirrors this tabPage2 bar.
			V.iColorArc = hScrollBar7.Value;
			label39.BackColor = V.MSColor[hScrollBar7.Value];
			label39.Text = hScrollBar7.Value.ToString();
			// Setting Value in code raises no Scroll event, so hScrollBar16_Scroll does not run
			// and the two handlers do not call each other.
			hScrollBar16.Value = hScrollBar7.Value;
			label59.BackColor = V.MSColor[hScrollBar7.Value];
			label59.Text = hScrollBar7.Value.ToString();
		}

		private void hScrollBar8_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Lines and arcs have one colour for both views, so the bar and swatch on the
			// other page follow.
			V.iColorLine = hScrollBar8.Value;
			label40.BackColor = V.MSColor[hScrollBar8.Value];
			label40.Text = hScrollBar8.Value.ToString();
			// Mirrors the line colour to hScrollBar15; this assignment raises no Scroll event
			// either.
			hScrollBar15.Value = hScrollBar8.Value;
			label58.BackColor = V.MSColor[hScrollBar8.Value];
			label58.Text = hScrollBar8.Value.ToString();
		}

		private void hScrollBar9_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Result-view tie colour index in V.iPColorTie.
			V.iPColorTie = hScrollBar9.Value;
			label41.BackColor = V.MSColor[hScrollBar9.Value];
			label41.Text = hScrollBar9.Value.ToString();
		}

		private void hScrollBar10_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Result-view load colour index.
			V.iPColorLoad = hScrollBar10.Value;
			label42.BackColor = V.MSColor[hScrollBar10.Value];
			label42.Text = hScrollBar10.Value.ToString();
		}

		private void hScrollBar11_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Result-view restraint colour index.
			V.iPColorFix = hScrollBar11.Value;
			label43.BackColor = V.MSColor[hScrollBar11.Value];
			label43.Text = hScrollBar11.Value.ToString();
		}

		private void hScrollBar12_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Result-view element fill colour index.
			V.iPColorElemSolid = hScrollBar12.Value;
			label44.BackColor = V.MSColor[hScrollBar12.Value];
			label44.Text = hScrollBar12.Value.ToString();
		}

		private void hScrollBar13_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Result-view edge colour index.
			V.iPColorEdge = hScrollBar13.Value;
			label45.BackColor = V.MSColor[hScrollBar13.Value];
			label45.Text = hScrollBar13.Value.ToString();
		}

		private void hScrollBar14_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Result-view node colour index.
			V.iPColorNode = hScrollBar14.Value;
			label46.BackColor = V.MSColor[hScrollBar14.Value];
			label46.Text = hScrollBar14.Value.ToString();
		}

		private void hScrollBar15_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// tabPage1 side of the shared line colour; it updates hScrollBar8 and label40 on
			// tabPage2 the same way.
			V.iColorLine = hScrollBar15.Value;
			label58.BackColor = V.MSColor[hScrollBar15.Value];
			label58.Text = hScrollBar15.Value.ToString();
			hScrollBar8.Value = hScrollBar15.Value;
			label40.BackColor = V.MSColor[hScrollBar15.Value];
			label40.Text = hScrollBar15.Value.ToString();
		}

		private void hScrollBar16_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// tabPage1 side of the shared arc colour, kept equal to hScrollBar7.
			V.iColorArc = hScrollBar16.Value;
			label59.BackColor = V.MSColor[hScrollBar16.Value];
			label59.Text = hScrollBar16.Value.ToString();
			hScrollBar7.Value = hScrollBar16.Value;
			label39.BackColor = V.MSColor[hScrollBar16.Value];
			label39.Text = hScrollBar16.Value.ToString();
		}

		// コンターの細分数
		private void textBox1_TextChanged(object sender, System.EventArgs e) {
			// The value is taken while it is typed, and also when frm6Refresh or MDraw (mode 81
			// for the grid origin) writes the box; the draw routines read it from V at the next
			// redraw. Text that does not parse yet (empty, "-") leaves V unchanged.
			try {
				V.iHighMag = int.Parse(textBox1.Text);
			} catch {
			}
		}

		/// <summary>
		/// Writes a text box's number to its V value. frm6Refresh and the file readers write these
		/// boxes as float text, so V keeps its full value unless the shown value really changed;
		/// text that does not parse yet (empty, "-") leaves V unchanged.
		/// </summary>
		static void ReadDouble(TextBox box, ref double value) {
			try {
				double d = double.Parse(box.Text);
				// Compares at float precision. Example: V holds 2.0000000001 and the box shows
				// "2"; both cast to 2f, so V keeps 2.0000000001. Typing "2.5" differs and replaces
				// it.
				if ((float)value != (float)d) {
					value = d;
				}
			} catch {
			}
		}

		// コンター段階数
		private void textBox2_TextChanged(object sender, System.EventArgs e) {
			try {
				// Any integer is stored as it is, zero and negative ones included; "1.5" or an
				// empty box makes int.Parse throw, and the catch leaves V.iContourNum unchanged.
				V.iContourNum = int.Parse(textBox2.Text);
			} catch {
			}
		}

		// 数値の桁数
		private void textBox3_TextChanged(object sender, System.EventArgs e) {
			try {
				// Significant digits for shown numbers, parsed like textBox2.
				V.iNumLength = int.Parse(textBox3.Text);
			} catch {
			}
		}

		// 数値の大きさ
		private void textBox4_TextChanged(object sender, System.EventArgs e) {
			// Text size for shown numbers, through ReadDouble.
			ReadDouble(textBox4, ref V.dNumSize);
		}

		// 数値のオフセット
		private void textBox5_TextChanged(object sender, System.EventArgs e) {
			// Offset of shown numbers from their items.
			ReadDouble(textBox5, ref V.dNumOffset);
		}

		// 線の太さ
		private void textBox6_TextChanged(object sender, System.EventArgs e) {
			// Width of drawn lines.
			ReadDouble(textBox6, ref V.dLineSize);
		}

		// グリッド分割数
		private void textBox7_TextChanged(object sender, System.EventArgs e) {
			try {
				// Grid division count, parsed as an integer like textBox2.
				V.iGridDiv = int.Parse(textBox7.Text);
			} catch {
			}
		}

		// ズームの余白
		private void textBox8_TextChanged(object sender, System.EventArgs e) {
			// Margin used when the whole model is zoomed to fit.
			ReadDouble(textBox8, ref V.dZoomMargin);
		}

		// スケール
		private void textBox9_TextChanged(object sender, System.EventArgs e) {
			// Writes V.dVScale, which the page labels 表示サイズ.
			ReadDouble(textBox9, ref V.dVScale);
		}

		// 移動量
		private void textBox10_TextChanged(object sender, System.EventArgs e) {
			// Amount of one pan step.
			ReadDouble(textBox10, ref V.ddTran);
		}

		// 拡大縮小量
		private void textBox11_TextChanged(object sender, System.EventArgs e) {
			// Amount of one zoom step.
			ReadDouble(textBox11, ref V.ddZoom);
		}

		// タイトル1
		private void textBox12_TextChanged(object sender, System.EventArgs e) {
			// Copied as typed with no parsing; an empty box gives an empty title.
			V.strTitle1 = textBox12.Text;
		}

		// タイトル2
		private void textBox13_TextChanged(object sender, System.EventArgs e) {
			V.strTitle2 = textBox13.Text;
		}

		// 細分割の予約数
		private void textBox14_TextChanged(object sender, System.EventArgs e) {
			try {
				// Integer count kept in V.iReSub; the tool tip ties it to reading files.
				V.iReSub = int.Parse(textBox14.Text);
			} catch {
			}
		}

		// グリッド原点x
		private void textBox15_TextChanged(object sender, System.EventArgs e) {
			// x of the grid origin through ReadDouble, so an unchanged float value keeps V's full
			// double.
			ReadDouble(textBox15, ref V.dGridShiftX);
		}

		// グリッド原点y
		private void textBox16_TextChanged(object sender, System.EventArgs e) {
			// y of the grid origin, handled like textBox15.
			ReadDouble(textBox16, ref V.dGridShiftY);
		}

		// グリッドの刻み
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e) {
			// radioButton2 is the normal grid (V.bGridNormal) and radioButton1 the coarse one;
			// this handler runs when radioButton2 is either checked or cleared.
			if (V.bGridNormal != radioButton2.Checked) {
				// Unlike the grid and snap switches, this one writes V and redraws directly rather
				// than going through Form1.
				V.bGridNormal = radioButton2.Checked;
				mdraw.RefreshDraw();
			}
		}

		//.....グリッド原点の指示.....
		private void button36_Click(object sender, System.EventArgs e) {
			// Mode 81 (MDraw.MFlag81) writes the picked point to textBox15/16; it is the only
			// mouse mode that also runs in the result view.
			if (V.bWorkFlag) {
				// While V.bWorkFlag is set the click does nothing, and the current mode stays as
				// it is.
				return;
			}
			frm1.statusBarPanel4.Text = "";
			// Both resets run before the new mode number is stored, so they act on the mode that
			// was active until now.
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 81;
			model.LampOff();
			// Lit with a palette colour; as long as it differs from Control and V.CButton, the
			// hover handlers leave it unchanged.
			button36.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....コンター色の保存..... (bSaveContour が閉じる)
		private void button41_Click(object sender, System.EventArgs e) {
			frm1.saveFileDialog1.Title = "コンター色設定の保存";
			frm1.saveFileDialog1.Filter = "ｺﾝﾀｰ色設定ﾌｧｲﾙ(*.txt)|*.txt|すべてのﾌｧｲﾙ(*.*)|*.*";
			frm1.saveFileDialog1.FilterIndex = 1;
			frm1.saveFileDialog1.DefaultExt = "txt";
			frm1.saveFileDialog1.FileName = "";
			// V.bFileInput stays true and the panel stays hidden through ShowPanel only while the
			// dialog and the file work run; both are undone at the end whatever the outcome.
			V.bFileInput = true;
			model.ShowPanel(false, 1);
			// The non-short-circuit & evaluates both sides; a cancel makes the first false, so the
			// file name does not matter then.
			if (frm1.saveFileDialog1.ShowDialog() == DialogResult.OK & frm1.saveFileDialog1.FileName != "") {
				// FreeFile returns the next unused Visual Basic file number, which FileOpen then
				// binds to the chosen path.
				int fn = Microsoft.VisualBasic.FileSystem.FreeFile();
				// The failure text is written first and replaced only when bSaveContour returns
				// false, so an exception or a true return leaves the failure message.
				frm1.statusBarPanel4.Text = "コンター色の設定の保存に失敗しました．";
				try {
					// Output mode creates the file or overwrites an existing one; button42_Click
					// closes its own file after reading, while here no FileClose follows.
					Microsoft.VisualBasic.FileSystem.FileOpen(fn, frm1.saveFileDialog1.FileName, Microsoft.VisualBasic.OpenMode.Output, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
					if (!model.bSaveContour(fn, ref V.cContour)) {
						frm1.statusBarPanel4.Text = "コンター色の設定をファイル" + frm1.saveFileDialog1.FileName + "に保存しました．";
					}
				} catch {
				}
				// Runs after both success and failure, once a file was chosen.
				model.WriteLog();
			}
			V.bFileInput = false;
			model.ShowPanel(true, 1);
		}

		//.....コンター色の読込.....
		private void button42_Click(object sender, System.EventArgs e) {
			frm1.openFileDialog1.Title = "コンター色設定の読込";
			frm1.openFileDialog1.Filter = "ｺﾝﾀｰ色設定ﾌｧｲﾙ(*.txt)|*.txt|すべてのﾌｧｲﾙ(*.*)|*.*";
			frm1.openFileDialog1.FilterIndex = 1;
			frm1.openFileDialog1.FileName = "";
			V.bFileInput = true;
			model.ShowPanel(false, 1);
			if (frm1.openFileDialog1.ShowDialog() == DialogResult.OK & frm1.openFileDialog1.FileName != "") {
				int fn = Microsoft.VisualBasic.FileSystem.FreeFile();
				// As in saving, the failure text stays unless bReadContour returns false.
				frm1.statusBarPanel4.Text = "コンター色の設定の読込に失敗しました．";
				try {
					Microsoft.VisualBasic.FileSystem.FileOpen(fn, frm1.openFileDialog1.FileName, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
					if (!model.bReadContour(fn, ref V.cContour)) {
						frm1.statusBarPanel4.Text = "ファイル" + frm1.openFileDialog1.FileName + "からコンター色の設定を読み込みました．";
						// Redraws only after a successful read, since only then has V.cContour
						// changed.
						mdraw.RefreshDraw();
					}
				} catch {
				}
				// Placed after the try block so it runs whether or not the read threw.
				Microsoft.VisualBasic.FileSystem.FileClose(fn);
				model.WriteLog();
			}
			V.bFileInput = false;
			model.ShowPanel(true, 1);
		}

		//.....終了.....
		private void button31_Click(object sender, System.EventArgs e) {
			// Cancels a grid-origin pick still in progress, so mode 81 does not outlive the panel.
			if (V.iMFlag == 81) {
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
				frm1.statusBarPanel4.Text = "";
			}
			V.bShowDisplay = false;
			// Hides instead of closing, so the same instance and its settings are shown again next
			// time.
			this.Hide();
		}

		/// <summary>
		/// e.Cancel is left false, so the close goes ahead; this repeats button31_Click's clean-up
		/// without calling Hide.
		/// </summary>
		private void Form6_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if (V.iMFlag == 81) {
				model.LampOff();
				model.ModeReset();
				V.iMFlag = 0;
				frm1.statusBarPanel4.Text = "";
			}
			V.bShowDisplay = false;
		}

		// 常にTopに表示
		private void checkBox72_CheckedChanged(object sender, System.EventArgs e) {
			// V.bTopPanel[1] stores this panel's Top choice. Form6_Activated reapplies it each
			// time the panel is activated.
			if (checkBox72.Checked) {
				// Sets TopMost at once and stores the choice for Form6_Activated; the colour
				// follows the same checked and unchecked rule as the display switches.
				this.TopMost = true;
				V.bTopPanel[1] = true;
				checkBox72.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				this.TopMost = false;
				V.bTopPanel[1] = false;
				checkBox72.BackColor = V.CButton;
			}
		}

		// Activated
		private void Form6_Activated(object sender, System.EventArgs e) {
			// Records this panel as the last activated one (6). TopMost is set from the stored
			// choice, not from checkBox72.
			V.iTopPanel = 6;
			// This panel uses slot 1 of V.bTopPanel while V.iTopPanel records it as 6, so the two
			// numberings differ.
			if (V.bTopPanel[1])this.TopMost = true;
			else this.TopMost = false;
		}

		/// <summary>
		/// The hover colour only swaps between Control and V.CButton, so a lit or checked control
		/// keeps its colour.
		/// </summary>
		private void Button_MouseEnter(object sender, System.EventArgs e) {
			Control c = (Control)sender;
			// Only the plain Control colour is swapped; PaleGoldenrod on a checked box or the lit
			// colour on button36 is left alone.
			if (c.BackColor == SystemColors.Control) {
				c.BackColor = V.CButton;
			}
		}

		private void Button_MouseLeave(object sender, System.EventArgs e) {
			Control c = (Control)sender;
			// Undoes only the hover colour, which also returns an unchecked box painted V.CButton
			// by its CheckedChanged handler to Control.
			if (c.BackColor == V.CButton) {
				c.BackColor = SystemColors.Control;
			}
		}
	}
}
