/*
 * Provides a four-tab tool panel for drawing lines and arcs and for deleting, dividing, cutting,
 * moving and copying curves. The form holds no geometry of its own: it reads and writes shared
 * static state on V (the mouse mode iMFlag, the busy flag bWorkFlag, the line arrays dLx1 to dLy2,
 * the counts iTLN and iTCN, and the curve selection iCurveSet/bCurveSet) and passes the work to
 * model and mdraw. Each mode button runs the same sequence: return if busy, clear the status text,
 * DrawReset, ModeReset, set iMFlag, LampOff, and only then colour itself. Each action button
 * checks that its selection mode is active and that something is selected, then holds bWorkFlag
 * around the model call. On Error it keeps the mode; otherwise it resets the mode, refreshes the
 * count labels, redraws and logs a message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolarFEM {
	/// <summary>	作図パネル（直線・円弧の作成，カーブの編集・移動・複写）です。
	/// Form1 の MDI 子フォームで，Form1 の「解析対象」グループの4番目の画面 (iPFlag 3) です。
	/// </summary>
	public class Form5 : System.Windows.Forms.Form {
		/// <summary>
		/// Holds the ToolTip created in InitializeComponent, so Dispose(true) releases it along
		/// with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Public references that this class never assigns; whoever creates the form must set at
		/// least frm1, model and mdraw before any handler runs, or the handlers throw
		/// NullReferenceException.
		/// </summary>
		public Form1 frm1;
		public Form2 frm2;
		public Form3 frm3;
		public Form4 frm4;
		public Form6 frm6;
		public Form7 frm7;
		public Form8 frm8;
		/// <summary>
		/// Used here only to redraw (RefreshDraw) after an operation has changed the curves.
		/// </summary>
		public MDraw mdraw;
		public Model model;	// モデルのクラスのインスタンス化
		public Calc calc;
		public VPlot vplot;
		public Mesh mesh;		// メッシュ作成
		public Caution caution;	// 警告

		/// <summary>
		/// Controls declared public can be read or changed from outside this class, for example the
		/// count labels and coordinate boxes; the private ones are used only here.
		/// </summary>
		public System.Windows.Forms.TabControl tabControl1;
		public System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		public System.Windows.Forms.Button button3;
		public System.Windows.Forms.Button button4;
		public System.Windows.Forms.Button button5;
		public System.Windows.Forms.Button button6;
		public System.Windows.Forms.Button button7;
		public System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.Button button10;
		public System.Windows.Forms.Button button11;
		private System.Windows.Forms.Button button12;
		public System.Windows.Forms.Button button13;
		private System.Windows.Forms.Button button14;
		public System.Windows.Forms.Button button15;
		public System.Windows.Forms.Button button16;
		public System.Windows.Forms.Button button17;
		public System.Windows.Forms.Button button18;
		private System.Windows.Forms.Button button19;
		public System.Windows.Forms.Button button20;
		public System.Windows.Forms.Button button21;
		private System.Windows.Forms.Button button22;
		public System.Windows.Forms.Button button24;
		public System.Windows.Forms.Button button25;
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.CheckBox checkBox2;
		public System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		public System.Windows.Forms.Label label21;
		public System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		public System.Windows.Forms.Label label28;
		public System.Windows.Forms.Label label29;
		public System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		public System.Windows.Forms.Label label32;
		public System.Windows.Forms.Label label33;
		public System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		public System.Windows.Forms.Label label47;
		public System.Windows.Forms.MenuItem menuItem1;
		public System.Windows.Forms.MenuItem menuItem2;
		public System.Windows.Forms.MenuItem menuItem3;
		public System.Windows.Forms.MenuItem menuItem4;
		public System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton5;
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
		public System.Windows.Forms.TextBox textBox17;
		public System.Windows.Forms.TextBox textBox18;
		public System.Windows.Forms.TextBox textBox19;
		public System.Windows.Forms.TextBox textBox20;
		public System.Windows.Forms.TextBox textBox21;
		public System.Windows.Forms.TextBox textBox22;
		public System.Windows.Forms.TextBox textBox23;
		public System.Windows.Forms.TextBox textBox24;
		public System.Windows.Forms.TextBox textBox25;
		public System.Windows.Forms.TextBox textBox31;
		public System.Windows.Forms.TextBox textBox32;
		public System.Windows.Forms.ToolTip toolTip2;

		/// <summary>
		/// Builds only the controls; every cross-form and model field is still null when the
		/// constructor returns.
		/// </summary>
		public Form5() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// disposing is true only for an explicit Dispose; during finalization, managed
			// components such as the tooltip are not touched.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.button4 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button22 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.label32 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.button5 = new System.Windows.Forms.Button();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.button6 = new System.Windows.Forms.Button();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.button7 = new System.Windows.Forms.Button();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.button11 = new System.Windows.Forms.Button();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.button20 = new System.Windows.Forms.Button();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.button25 = new System.Windows.Forms.Button();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.button18 = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.button21 = new System.Windows.Forms.Button();
			this.textBox23 = new System.Windows.Forms.TextBox();
			this.button12 = new System.Windows.Forms.Button();
			this.button17 = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.button24 = new System.Windows.Forms.Button();
			this.textBox25 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.textBox32 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.textBox31 = new System.Windows.Forms.TextBox();
			this.button14 = new System.Windows.Forms.Button();
			this.label23 = new System.Windows.Forms.Label();
			this.button8 = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.button19 = new System.Windows.Forms.Button();
			this.label24 = new System.Windows.Forms.Label();
			this.button16 = new System.Windows.Forms.Button();
			this.label25 = new System.Windows.Forms.Label();
			this.textBox17 = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.textBox18 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.textBox19 = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.textBox20 = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.textBox21 = new System.Windows.Forms.TextBox();
			this.label36 = new System.Windows.Forms.Label();
			this.textBox22 = new System.Windows.Forms.TextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.textBox24 = new System.Windows.Forms.TextBox();
			this.button13 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.button15 = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.label38 = new System.Windows.Forms.Label();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(236, 558);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.button3);
			this.tabPage1.Controls.Add(this.checkBox1);
			this.tabPage1.Controls.Add(this.button22);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.textBox1);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.textBox2);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.textBox3);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.textBox4);
			this.tabPage1.Controls.Add(this.button4);
			this.tabPage1.Controls.Add(this.button2);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(228, 533);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "直線";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.radioButton1);
			this.tabPage2.Controls.Add(this.radioButton2);
			this.tabPage2.Controls.Add(this.radioButton3);
			this.tabPage2.Controls.Add(this.radioButton4);
			this.tabPage2.Controls.Add(this.radioButton5);
			this.tabPage2.Controls.Add(this.label32);
			this.tabPage2.Controls.Add(this.label28);
			this.tabPage2.Controls.Add(this.label29);
			this.tabPage2.Controls.Add(this.label30);
			this.tabPage2.Controls.Add(this.label47);
			this.tabPage2.Controls.Add(this.label13);
			this.tabPage2.Controls.Add(this.label14);
			this.tabPage2.Controls.Add(this.button5);
			this.tabPage2.Controls.Add(this.textBox5);
			this.tabPage2.Controls.Add(this.textBox6);
			this.tabPage2.Controls.Add(this.button6);
			this.tabPage2.Controls.Add(this.textBox7);
			this.tabPage2.Controls.Add(this.textBox8);
			this.tabPage2.Controls.Add(this.button7);
			this.tabPage2.Controls.Add(this.textBox9);
			this.tabPage2.Controls.Add(this.textBox10);
			this.tabPage2.Controls.Add(this.button11);
			this.tabPage2.Controls.Add(this.textBox11);
			this.tabPage2.Controls.Add(this.textBox12);
			this.tabPage2.Controls.Add(this.button20);
			this.tabPage2.Controls.Add(this.textBox13);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Controls.Add(this.textBox14);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.textBox15);
			this.tabPage2.Controls.Add(this.button25);
			this.tabPage2.Controls.Add(this.label33);
			this.tabPage2.Controls.Add(this.label34);
			this.tabPage2.Controls.Add(this.button1);
			this.tabPage2.Controls.Add(this.label12);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(228, 533);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "円弧";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label16);
			this.tabPage3.Controls.Add(this.button18);
			this.tabPage3.Controls.Add(this.label17);
			this.tabPage3.Controls.Add(this.button21);
			this.tabPage3.Controls.Add(this.textBox23);
			this.tabPage3.Controls.Add(this.button12);
			this.tabPage3.Controls.Add(this.button17);
			this.tabPage3.Controls.Add(this.label18);
			this.tabPage3.Controls.Add(this.button24);
			this.tabPage3.Controls.Add(this.textBox25);
			this.tabPage3.Controls.Add(this.label19);
			this.tabPage3.Controls.Add(this.textBox32);
			this.tabPage3.Controls.Add(this.label20);
			this.tabPage3.Controls.Add(this.textBox31);
			this.tabPage3.Controls.Add(this.button14);
			this.tabPage3.Controls.Add(this.label23);
			this.tabPage3.Controls.Add(this.button8);
			this.tabPage3.Controls.Add(this.label21);
			this.tabPage3.Controls.Add(this.label22);
			this.tabPage3.Controls.Add(this.button19);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(228, 533);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "編集";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.label24);
			this.tabPage4.Controls.Add(this.button16);
			this.tabPage4.Controls.Add(this.label25);
			this.tabPage4.Controls.Add(this.textBox17);
			this.tabPage4.Controls.Add(this.label26);
			this.tabPage4.Controls.Add(this.textBox18);
			this.tabPage4.Controls.Add(this.label27);
			this.tabPage4.Controls.Add(this.textBox19);
			this.tabPage4.Controls.Add(this.label31);
			this.tabPage4.Controls.Add(this.textBox20);
			this.tabPage4.Controls.Add(this.label35);
			this.tabPage4.Controls.Add(this.textBox21);
			this.tabPage4.Controls.Add(this.label36);
			this.tabPage4.Controls.Add(this.textBox22);
			this.tabPage4.Controls.Add(this.label37);
			this.tabPage4.Controls.Add(this.textBox24);
			this.tabPage4.Controls.Add(this.button13);
			this.tabPage4.Controls.Add(this.button9);
			this.tabPage4.Controls.Add(this.button15);
			this.tabPage4.Controls.Add(this.button10);
			this.tabPage4.Controls.Add(this.label38);
			this.tabPage4.Controls.Add(this.textBox16);
			this.tabPage4.Controls.Add(this.checkBox2);
			this.tabPage4.Controls.Add(this.checkBox3);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(228, 533);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "移動・複写";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(208, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "直線の作成";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(8, 26);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(72, 24);
			this.button3.TabIndex = 1;
			this.button3.Text = "作成";
			this.toolTip2.SetToolTip(this.button3, "直線の作成（左クリックで始点，終点を指示．右クリックで終了）");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button3.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.Location = new System.Drawing.Point(88, 26);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(48, 24);
			this.checkBox1.TabIndex = 2;
			this.checkBox1.Text = "点";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox1, "点（始点と終点の一致する直線）を作成");
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox1.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// button22
			// 
			this.button22.Location = new System.Drawing.Point(144, 26);
			this.button22.Name = "button22";
			this.button22.Size = new System.Drawing.Size(72, 24);
			this.button22.TabIndex = 3;
			this.button22.Text = "座標入力";
			this.toolTip2.SetToolTip(this.button22, "入力した始点，終点の座標で直線（点）を作成");
			this.button22.Click += new System.EventHandler(this.button22_Click);
			this.button22.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button22.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "始点 x";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(52, 60);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(164, 19);
			this.textBox1.TabIndex = 4;
			this.textBox1.Text = "0";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 86);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "始点 y";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(52, 84);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(164, 19);
			this.textBox2.TabIndex = 6;
			this.textBox2.Text = "0";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 110);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "終点 x";
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(52, 108);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(164, 19);
			this.textBox3.TabIndex = 8;
			this.textBox3.Text = "0";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 134);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(44, 16);
			this.label6.TabIndex = 9;
			this.label6.Text = "終点 y";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(52, 132);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(164, 19);
			this.textBox4.TabIndex = 10;
			this.textBox4.Text = "0";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(8, 160);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(100, 24);
			this.button4.TabIndex = 11;
			this.button4.Text = "始点の指示";
			this.toolTip2.SetToolTip(this.button4, "始点の座標をマウスで指示");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button4.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button4.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(116, 160);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(100, 24);
			this.button2.TabIndex = 12;
			this.button2.Text = "終点の指示";
			this.toolTip2.SetToolTip(this.button2, "終点の座標をマウスで指示");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button2.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 198);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 16);
			this.label7.TabIndex = 13;
			this.label7.Text = "直線数";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.White;
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label9.Location = new System.Drawing.Point(60, 196);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(64, 20);
			this.label9.TabIndex = 14;
			this.label9.Text = "0";
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(8, 4);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(208, 18);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Text = "中心・半径・角度";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButtonArc_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(8, 22);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(208, 18);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "中心・始点・中心角";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButtonArc_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(8, 40);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(208, 18);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "中心・始点・終点";
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButtonArc_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.Location = new System.Drawing.Point(8, 58);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(208, 18);
			this.radioButton4.TabIndex = 3;
			this.radioButton4.Text = "3点を通る円弧";
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButtonArc_CheckedChanged);
			// 
			// radioButton5
			// 
			this.radioButton5.Location = new System.Drawing.Point(8, 76);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(208, 18);
			this.radioButton5.TabIndex = 4;
			this.radioButton5.Text = "2直線のフィレット";
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButtonArc_CheckedChanged);
			// 
			// label32
			// 
			this.label32.ForeColor = System.Drawing.Color.Maroon;
			this.label32.Location = new System.Drawing.Point(8, 96);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(208, 30);
			this.label32.TabIndex = 5;
			this.label32.Text = "中心P1，半径R，角度θ1～θ2を指定";
			// 
			// label28
			// 
			this.label28.ForeColor = System.Drawing.Color.Maroon;
			this.label28.Visible = false;
			this.label28.Location = new System.Drawing.Point(8, 96);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(208, 30);
			this.label28.TabIndex = 6;
			this.label28.Text = "中心P1，始点P2，中心角θ2を指定";
			// 
			// label29
			// 
			this.label29.ForeColor = System.Drawing.Color.Maroon;
			this.label29.Visible = false;
			this.label29.Location = new System.Drawing.Point(8, 96);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(208, 30);
			this.label29.TabIndex = 7;
			this.label29.Text = "中心P1，始点P2，終点P4を指定";
			// 
			// label30
			// 
			this.label30.ForeColor = System.Drawing.Color.Maroon;
			this.label30.Visible = false;
			this.label30.Location = new System.Drawing.Point(8, 96);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(208, 30);
			this.label30.TabIndex = 8;
			this.label30.Text = "円弧の通る3点P2，P3，P4を指定";
			// 
			// label47
			// 
			this.label47.ForeColor = System.Drawing.Color.Maroon;
			this.label47.Visible = false;
			this.label47.Location = new System.Drawing.Point(8, 96);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(208, 30);
			this.label47.TabIndex = 9;
			this.label47.Text = "半径Rと2直線を指定";
			// 
			// label13
			// 
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label13.Location = new System.Drawing.Point(48, 128);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(82, 14);
			this.label13.TabIndex = 10;
			this.label13.Text = "x";
			// 
			// label14
			// 
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label14.Location = new System.Drawing.Point(134, 128);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(82, 14);
			this.label14.TabIndex = 11;
			this.label14.Text = "y";
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(8, 144);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(36, 20);
			this.button5.TabIndex = 12;
			this.button5.Text = "P1";
			this.toolTip2.SetToolTip(this.button5, "点P1（中心）をマウスで指示");
			this.button5.Click += new System.EventHandler(this.button5_Click);
			this.button5.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button5.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(48, 144);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(82, 19);
			this.textBox5.TabIndex = 13;
			this.textBox5.Text = "0";
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(134, 144);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(82, 19);
			this.textBox6.TabIndex = 14;
			this.textBox6.Text = "0";
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(8, 168);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(36, 20);
			this.button6.TabIndex = 15;
			this.button6.Text = "P2";
			this.toolTip2.SetToolTip(this.button6, "点P2（始点）をマウスで指示");
			this.button6.Click += new System.EventHandler(this.button6_Click);
			this.button6.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button6.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// textBox7
			// 
			this.textBox7.Location = new System.Drawing.Point(48, 168);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(82, 19);
			this.textBox7.TabIndex = 16;
			this.textBox7.Text = "0";
			// 
			// textBox8
			// 
			this.textBox8.Location = new System.Drawing.Point(134, 168);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(82, 19);
			this.textBox8.TabIndex = 17;
			this.textBox8.Text = "0";
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(8, 192);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(36, 20);
			this.button7.TabIndex = 18;
			this.button7.Text = "P3";
			this.toolTip2.SetToolTip(this.button7, "点P3をマウスで指示");
			this.button7.Click += new System.EventHandler(this.button7_Click);
			this.button7.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button7.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// textBox9
			// 
			this.textBox9.Location = new System.Drawing.Point(48, 192);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(82, 19);
			this.textBox9.TabIndex = 19;
			this.textBox9.Text = "0";
			// 
			// textBox10
			// 
			this.textBox10.Location = new System.Drawing.Point(134, 192);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(82, 19);
			this.textBox10.TabIndex = 20;
			this.textBox10.Text = "0";
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(8, 216);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(36, 20);
			this.button11.TabIndex = 21;
			this.button11.Text = "P4";
			this.toolTip2.SetToolTip(this.button11, "点P4（終点）をマウスで指示");
			this.button11.Click += new System.EventHandler(this.button11_Click);
			this.button11.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button11.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(48, 216);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(82, 19);
			this.textBox11.TabIndex = 22;
			this.textBox11.Text = "0";
			// 
			// textBox12
			// 
			this.textBox12.Location = new System.Drawing.Point(134, 216);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(82, 19);
			this.textBox12.TabIndex = 23;
			this.textBox12.Text = "0";
			// 
			// button20
			// 
			this.button20.Location = new System.Drawing.Point(8, 240);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(36, 20);
			this.button20.TabIndex = 24;
			this.button20.Text = "R";
			this.toolTip2.SetToolTip(this.button20, "2点をマウスで指示して半径Rを設定");
			this.button20.Click += new System.EventHandler(this.button20_Click);
			this.button20.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button20.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// textBox13
			// 
			this.textBox13.Location = new System.Drawing.Point(48, 240);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(82, 19);
			this.textBox13.TabIndex = 25;
			this.textBox13.Text = "1";
			// 
			// label10
			// 
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label10.Location = new System.Drawing.Point(8, 266);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(36, 16);
			this.label10.TabIndex = 26;
			this.label10.Text = "θ1";
			// 
			// textBox14
			// 
			this.textBox14.Location = new System.Drawing.Point(48, 264);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(82, 19);
			this.textBox14.TabIndex = 27;
			this.textBox14.Text = "0";
			this.toolTip2.SetToolTip(this.textBox14, "開始角度（度）");
			// 
			// label11
			// 
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label11.Location = new System.Drawing.Point(8, 290);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(36, 16);
			this.label11.TabIndex = 28;
			this.label11.Text = "θ2";
			// 
			// textBox15
			// 
			this.textBox15.Location = new System.Drawing.Point(48, 288);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(82, 19);
			this.textBox15.TabIndex = 29;
			this.textBox15.Text = "0";
			this.toolTip2.SetToolTip(this.textBox15, "終了角度／中心角（度）");
			// 
			// button25
			// 
			this.button25.Location = new System.Drawing.Point(8, 312);
			this.button25.Name = "button25";
			this.button25.Size = new System.Drawing.Size(56, 20);
			this.button25.TabIndex = 30;
			this.button25.Text = "2直線";
			this.toolTip2.SetToolTip(this.button25, "フィレットする2直線をマウスで指示");
			this.button25.Click += new System.EventHandler(this.button25_Click);
			this.button25.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button25.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label33
			// 
			this.label33.BackColor = System.Drawing.Color.White;
			this.label33.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label33.Location = new System.Drawing.Point(68, 312);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(72, 20);
			this.label33.TabIndex = 31;
			this.label33.Text = "";
			// 
			// label34
			// 
			this.label34.BackColor = System.Drawing.Color.White;
			this.label34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label34.Location = new System.Drawing.Point(144, 312);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(72, 20);
			this.label34.TabIndex = 32;
			this.label34.Text = "";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(8, 340);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 24);
			this.button1.TabIndex = 33;
			this.button1.Text = "円弧作成";
			this.toolTip2.SetToolTip(this.button1, "入力された値で円弧を作成");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(116, 344);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(44, 16);
			this.label12.TabIndex = 34;
			this.label12.Text = "円弧数";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.White;
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label5.Location = new System.Drawing.Point(160, 342);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 20);
			this.label5.TabIndex = 35;
			this.label5.Text = "0";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 8);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(208, 16);
			this.label16.TabIndex = 0;
			this.label16.Text = "カーブ端点の移動";
			// 
			// button18
			// 
			this.button18.Location = new System.Drawing.Point(8, 26);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(100, 24);
			this.button18.TabIndex = 1;
			this.button18.Text = "端点の移動";
			this.toolTip2.SetToolTip(this.button18, "端点を指示し，次に移動先を指示（右クリックで終了）");
			this.button18.Click += new System.EventHandler(this.button18_Click);
			this.button18.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button18.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 60);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(208, 16);
			this.label17.TabIndex = 2;
			this.label17.Text = "カーブの削除";
			// 
			// button21
			// 
			this.button21.Location = new System.Drawing.Point(8, 78);
			this.button21.Name = "button21";
			this.button21.Size = new System.Drawing.Size(64, 24);
			this.button21.TabIndex = 3;
			this.button21.Text = "選択";
			this.toolTip2.SetToolTip(this.button21, "削除するカーブを選択");
			this.button21.Click += new System.EventHandler(this.button21_Click);
			this.button21.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button21.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// textBox23
			// 
			this.textBox23.ReadOnly = true;
			this.textBox23.Location = new System.Drawing.Point(76, 80);
			this.textBox23.Name = "textBox23";
			this.textBox23.Size = new System.Drawing.Size(140, 19);
			this.textBox23.TabIndex = 4;
			this.textBox23.Text = "";
			// 
			// button12
			// 
			this.button12.Location = new System.Drawing.Point(8, 106);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(64, 24);
			this.button12.TabIndex = 5;
			this.button12.Text = "削除";
			this.toolTip2.SetToolTip(this.button12, "選択したカーブを削除");
			this.button12.Click += new System.EventHandler(this.button12_Click);
			this.button12.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button12.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// button17
			// 
			this.button17.Location = new System.Drawing.Point(76, 106);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(64, 24);
			this.button17.TabIndex = 6;
			this.button17.Text = "全削除";
			this.toolTip2.SetToolTip(this.button17, "全てのカーブを削除");
			this.button17.Click += new System.EventHandler(this.button17_Click);
			this.button17.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button17.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(8, 140);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(208, 16);
			this.label18.TabIndex = 7;
			this.label18.Text = "カーブの分割";
			// 
			// button24
			// 
			this.button24.Location = new System.Drawing.Point(8, 158);
			this.button24.Name = "button24";
			this.button24.Size = new System.Drawing.Size(64, 24);
			this.button24.TabIndex = 8;
			this.button24.Text = "選択";
			this.toolTip2.SetToolTip(this.button24, "分割するカーブを選択");
			this.button24.Click += new System.EventHandler(this.button24_Click);
			this.button24.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button24.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// textBox25
			// 
			this.textBox25.ReadOnly = true;
			this.textBox25.Location = new System.Drawing.Point(76, 160);
			this.textBox25.Name = "textBox25";
			this.textBox25.Size = new System.Drawing.Size(140, 19);
			this.textBox25.TabIndex = 9;
			this.textBox25.Text = "";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 188);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(48, 16);
			this.label19.TabIndex = 10;
			this.label19.Text = "分割数";
			// 
			// textBox32
			// 
			this.textBox32.Location = new System.Drawing.Point(60, 186);
			this.textBox32.Name = "textBox32";
			this.textBox32.Size = new System.Drawing.Size(56, 19);
			this.textBox32.TabIndex = 11;
			this.textBox32.Text = "2";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(120, 188);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(44, 16);
			this.label20.TabIndex = 12;
			this.label20.Text = "不等比";
			// 
			// textBox31
			// 
			this.textBox31.Location = new System.Drawing.Point(164, 186);
			this.textBox31.Name = "textBox31";
			this.textBox31.Size = new System.Drawing.Size(52, 19);
			this.textBox31.TabIndex = 13;
			this.textBox31.Text = "1";
			// 
			// button14
			// 
			this.button14.Location = new System.Drawing.Point(8, 210);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(64, 24);
			this.button14.TabIndex = 14;
			this.button14.Text = "分割";
			this.toolTip2.SetToolTip(this.button14, "選択したカーブを分割");
			this.button14.Click += new System.EventHandler(this.button14_Click);
			this.button14.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button14.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 244);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(208, 16);
			this.label23.TabIndex = 15;
			this.label23.Text = "2直線の切断";
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(8, 262);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(64, 24);
			this.button8.TabIndex = 16;
			this.button8.Text = "選択";
			this.toolTip2.SetToolTip(this.button8, "交差する2直線を選択");
			this.button8.Click += new System.EventHandler(this.button8_Click);
			this.button8.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button8.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.White;
			this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label21.Location = new System.Drawing.Point(76, 264);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(64, 20);
			this.label21.TabIndex = 17;
			this.label21.Text = "";
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.Color.White;
			this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label22.Location = new System.Drawing.Point(144, 264);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(64, 20);
			this.label22.TabIndex = 18;
			this.label22.Text = "";
			// 
			// button19
			// 
			this.button19.Location = new System.Drawing.Point(8, 290);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(64, 24);
			this.button19.TabIndex = 19;
			this.button19.Text = "切断";
			this.toolTip2.SetToolTip(this.button19, "2直線を交点で切断");
			this.button19.Click += new System.EventHandler(this.button19_Click);
			this.button19.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button19.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(8, 8);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(208, 16);
			this.label24.TabIndex = 0;
			this.label24.Text = "基準点";
			// 
			// button16
			// 
			this.button16.Location = new System.Drawing.Point(8, 26);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(64, 22);
			this.button16.TabIndex = 1;
			this.button16.Text = "指示";
			this.toolTip2.SetToolTip(this.button16, "基準点をマウスで指示");
			this.button16.Click += new System.EventHandler(this.button16_Click);
			this.button16.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button16.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(76, 30);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(12, 16);
			this.label25.TabIndex = 2;
			this.label25.Text = "x";
			// 
			// textBox17
			// 
			this.textBox17.Location = new System.Drawing.Point(90, 26);
			this.textBox17.Name = "textBox17";
			this.textBox17.Size = new System.Drawing.Size(126, 19);
			this.textBox17.TabIndex = 3;
			this.textBox17.Text = "0";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(76, 52);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(12, 16);
			this.label26.TabIndex = 4;
			this.label26.Text = "y";
			// 
			// textBox18
			// 
			this.textBox18.Location = new System.Drawing.Point(90, 48);
			this.textBox18.Name = "textBox18";
			this.textBox18.Size = new System.Drawing.Size(126, 19);
			this.textBox18.TabIndex = 5;
			this.textBox18.Text = "0";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(8, 78);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(80, 16);
			this.label27.TabIndex = 6;
			this.label27.Text = "回転角（度）";
			// 
			// textBox19
			// 
			this.textBox19.Location = new System.Drawing.Point(90, 76);
			this.textBox19.Name = "textBox19";
			this.textBox19.Size = new System.Drawing.Size(126, 19);
			this.textBox19.TabIndex = 7;
			this.textBox19.Text = "0";
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(8, 102);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(80, 16);
			this.label31.TabIndex = 8;
			this.label31.Text = "並行移動 ⊿x";
			// 
			// textBox20
			// 
			this.textBox20.Location = new System.Drawing.Point(90, 100);
			this.textBox20.Name = "textBox20";
			this.textBox20.Size = new System.Drawing.Size(126, 19);
			this.textBox20.TabIndex = 9;
			this.textBox20.Text = "0";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(8, 126);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(80, 16);
			this.label35.TabIndex = 10;
			this.label35.Text = "並行移動 ⊿y";
			// 
			// textBox21
			// 
			this.textBox21.Location = new System.Drawing.Point(90, 124);
			this.textBox21.Name = "textBox21";
			this.textBox21.Size = new System.Drawing.Size(126, 19);
			this.textBox21.TabIndex = 11;
			this.textBox21.Text = "0";
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(8, 150);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(80, 16);
			this.label36.TabIndex = 12;
			this.label36.Text = "拡大倍率 M";
			// 
			// textBox22
			// 
			this.textBox22.Location = new System.Drawing.Point(90, 148);
			this.textBox22.Name = "textBox22";
			this.textBox22.Size = new System.Drawing.Size(126, 19);
			this.textBox22.TabIndex = 13;
			this.textBox22.Text = "1";
			this.toolTip2.SetToolTip(this.textBox22, "移動のみに使用");
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(8, 178);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(208, 16);
			this.label37.TabIndex = 14;
			this.label37.Text = "選択カーブ";
			// 
			// textBox24
			// 
			this.textBox24.ReadOnly = true;
			this.textBox24.Location = new System.Drawing.Point(8, 196);
			this.textBox24.Name = "textBox24";
			this.textBox24.Size = new System.Drawing.Size(208, 19);
			this.textBox24.TabIndex = 15;
			this.textBox24.Text = "";
			// 
			// button13
			// 
			this.button13.Location = new System.Drawing.Point(8, 222);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(100, 24);
			this.button13.TabIndex = 16;
			this.button13.Text = "移動の選択";
			this.toolTip2.SetToolTip(this.button13, "移動するカーブを選択");
			this.button13.Click += new System.EventHandler(this.button13_Click);
			this.button13.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button13.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(116, 222);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(100, 24);
			this.button9.TabIndex = 17;
			this.button9.Text = "移動";
			this.toolTip2.SetToolTip(this.button9, "選択したカーブを移動");
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.button9.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button9.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// button15
			// 
			this.button15.Location = new System.Drawing.Point(8, 254);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(100, 24);
			this.button15.TabIndex = 18;
			this.button15.Text = "複写の選択";
			this.toolTip2.SetToolTip(this.button15, "複写するカーブを選択");
			this.button15.Click += new System.EventHandler(this.button15_Click);
			this.button15.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button15.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(116, 254);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(100, 24);
			this.button10.TabIndex = 19;
			this.button10.Text = "複写";
			this.toolTip2.SetToolTip(this.button10, "選択したカーブを複写");
			this.button10.Click += new System.EventHandler(this.button10_Click);
			this.button10.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.button10.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(8, 288);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(40, 16);
			this.label38.TabIndex = 20;
			this.label38.Text = "回数";
			// 
			// textBox16
			// 
			this.textBox16.Location = new System.Drawing.Point(52, 286);
			this.textBox16.Name = "textBox16";
			this.textBox16.Size = new System.Drawing.Size(56, 19);
			this.textBox16.TabIndex = 21;
			this.textBox16.Text = "1";
			this.toolTip2.SetToolTip(this.textBox16, "複写の回数");
			// 
			// checkBox2
			// 
			this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox2.Location = new System.Drawing.Point(116, 282);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(48, 24);
			this.checkBox2.TabIndex = 22;
			this.checkBox2.Text = "X反転";
			this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox2, "基準点を通るy軸に対して反転して複写");
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			this.checkBox2.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox2.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// checkBox3
			// 
			this.checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox3.Location = new System.Drawing.Point(168, 282);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(48, 24);
			this.checkBox3.TabIndex = 23;
			this.checkBox3.Text = "Y反転";
			this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox3, "基準点を通るx軸に対して反転して複写");
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			this.checkBox3.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.checkBox3.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem1,
				this.menuItem2,
				this.menuItem3,
				this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Checked = true;
			this.menuItem1.Index = 0;
			this.menuItem1.RadioCheck = true;
			this.menuItem1.Text = "解析対象";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.RadioCheck = true;
			this.menuItem2.Text = "境界条件";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.RadioCheck = true;
			this.menuItem3.Text = "表示";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.RadioCheck = true;
			this.menuItem4.Text = "解析結果";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// toolTip2
			// 
			this.toolTip2.Active = false;
			// 
			// Form5
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(236, 558);
			this.ContextMenu = this.contextMenu1;
			this.ControlBox = false;
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form5";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "作図";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		//
		// **** イベントハンドラ **********************
		//
		// Each mode button below only starts its mouse mode (V.iMFlag) and lights itself;
		// MDraw's MFlagNN handlers do the picking and set the colours that follow.

		//.....直線作成.....
		private void button3_Click(object sender, System.EventArgs e) {
			// Mode 63 (MDraw.MFlag63): a left click gives the start point and the next one the
			// end point of a new line; with checkBox1 (bPointAdd) each click adds a point instead.
			if (V.bWorkFlag) {
				// While an action holds V.bWorkFlag, every mode button returns at once, so no new
				// pick mode can start in the middle of a model operation.
				return;
			}
			// Clears the previous result message so it does not stay on screen beside the new
			// mode.
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 63;
			model.LampOff();
			// V.MSColor[10] marks the active mode; Button_MouseLeave resets only V.CButton, so
			// this colour stays when the pointer leaves the button.
			button3.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....座標入力で直線作成.....
		private void button22_Click(object sender, System.EventArgs e) {
			// Makes a line from the start and end typed in (or picked by modes 61 and 62) in
			// textBox1 to 4; with checkBox1 (bPointAdd) a point at the start, as mode 63 does.
			if (V.bWorkFlag) {
				return;
			}
			double x1, y1, x2, y2;
			// All coordinates are parsed before anything changes, so a bad entry leaves the model,
			// the backup and the line count untouched.
			try {
				x1 = double.Parse(textBox1.Text);
				y1 = double.Parse(textBox2.Text);
				// In point mode the end equals the start and textBox3/4 are not parsed, so text
				// such as "abc" there does not stop a point: start "1.5", "2" gives a point at
				// (1.5, 2).
				x2 = V.bPointAdd ? x1 : double.Parse(textBox3.Text);
				y2 = V.bPointAdd ? y1 : double.Parse(textBox4.Text);
			} catch {
				// double.Parse throws on empty or non-numeric text and uses the current culture's
				// number format; the catch-all turns every such failure into this message.
				frm1.statusBarPanel4.Text = "直線の作成を中止しました．座標値が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				return;
			}
			model.DrawReset();
			model.ModeReset();
			// Mode 0 ends any pick mode, because this path makes the line directly from the boxes.
			V.iMFlag = 0;
			model.LampOff();
			// Called before iTLN and the arrays change, so the saved state is the one without the
			// new line; the label depends on point mode.
			model.BackUPSave(V.bPointAdd ? "点作成" : "直線作成");
			// Lines are stored from index 1 and V.iReLN is the capacity. When the next index
			// exceeds it, the new size is rounded down to a multiple of iCRVmax and one more block
			// is added, using integer division. With iTLN 100, iReLN 100 and iCRVmax 100:
			// 101/100*100+100 = 200.
			if (V.iTLN + 1 > V.iReLN) { model.RedimNodes(0, 0, 0, (V.iTLN + 1) / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0, 0); }
			// The count is raised first, so the new line is written at index iTLN; this matches
			// the 1-based loops in button17_Click.
			V.iTLN++;
			V.dLx1[V.iTLN] = x1;
			V.dLy1[V.iTLN] = y1;
			V.dLx2[V.iTLN] = x2;
			V.dLy2[V.iTLN] = y2;
			// label9 is the line count on the 直線 tab; every path that can change iTLN rewrites it.
			label9.Text = V.iTLN.ToString();
			// The curve list is rebuilt only while it is shown.
			if (V.bShowCList) { model.LList(); }
			V.bDirtFlag = true;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = V.bPointAdd ? "点を作成しました．" : "直線を作成しました．";
			model.WriteLog();
		}

		//.....始点の指示.....
		private void button4_Click(object sender, System.EventArgs e) {
			// Mode 61 (MDraw.MFlag61) writes the picked position to textBox1/2 and then hands
			// over to mode 62 for the end point, which hands back to 61.
			if (V.bWorkFlag) {
				return;
			}
			// Same sequence as button3_Click; only the mode number and the lit button differ.
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 61;
			model.LampOff();
			button4.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....終点の指示.....
		private void button2_Click(object sender, System.EventArgs e) {
			// Mode 62 (MDraw.MFlag62) writes the picked position to textBox3/4.
			if (V.bWorkFlag) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 62;
			model.LampOff();
			button2.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....円弧 点P1.....
		private void button5_Click(object sender, System.EventArgs e) {
			// Mode 64 (MDraw.MFlag64) takes P1 into textBox5/6. Arc types 1 to 3 start here;
			// the next point follows from V.iArcType (60, 65).
			if (V.bWorkFlag) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 64;
			model.LampOff();
			button5.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....円弧 点P2.....
		private void button6_Click(object sender, System.EventArgs e) {
			// Mode 65 (MDraw.MFlag65) takes P2 into textBox7/8. Arc type 4 starts here.
			if (V.bWorkFlag) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 65;
			model.LampOff();
			button6.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....円弧 点P3.....
		private void button7_Click(object sender, System.EventArgs e) {
			// Mode 66 (MDraw.MFlag66) takes P3 into textBox9/10.
			if (V.bWorkFlag) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 66;
			model.LampOff();
			button7.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....円弧 点P4.....
		private void button11_Click(object sender, System.EventArgs e) {
			// Mode 67 (MDraw.MFlag67) takes P4 into textBox11/12.
			if (V.bWorkFlag) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 67;
			model.LampOff();
			button11.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....円弧 半径R.....
		private void button20_Click(object sender, System.EventArgs e) {
			// Mode 60 (MDraw.MFlag60): two picks give the radius in textBox13. The fillet
			// (arc type 5) starts here and goes on to mode 601 for its two lines.
			if (V.bWorkFlag) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 60;
			model.LampOff();
			button20.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....フィレットの2直線.....
		private void button25_Click(object sender, System.EventArgs e) {
			// Mode 601 (MDraw.MFlag601) selects the two lines of the fillet; their numbers
			// are shown in label33 and label34.
			if (V.bWorkFlag) {
				return;
			}
			// A fillet needs two lines, so with fewer than two the button does nothing and shows
			// no message.
			if (V.iTLN < 2) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 601;
			model.LampOff();
			button25.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....カーブ端点の移動.....
		private void button18_Click(object sender, System.EventArgs e) {
			// Mode 69 (MDraw.MFlag69) picks a curve end point, then mode 70 its new
			// position (model.TermPMod).
			if (V.bWorkFlag) {
				return;
			}
			// & evaluates both comparisons; the result is the same as with &&. The mode starts
			// only if at least one line or arc exists.
			if (V.iTLN == 0 & V.iTCN == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 69;
			model.LampOff();
			button18.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....基準点の指示.....
		private void button16_Click(object sender, System.EventArgs e) {
			// Mode 71 (MDraw.MFlag71) writes the reference point of the move and the copy
			// to textBox17/18.
			if (V.bWorkFlag) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 71;
			model.LampOff();
			button16.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....カーブ削除の選択.....
		private void button21_Click(object sender, System.EventArgs e) {
			// Mode 68 (MDraw.MFlag68, Form8 lists) collects the curves to delete; textBox23
			// lists them.
			if (V.bWorkFlag) {
				return;
			}
			// Like every selection mode, this one refuses to start on an empty drawing, so the
			// later 削除 button finds iMFlag not equal to 68 and also does nothing.
			if (V.iTLN == 0 & V.iTCN == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 68;
			model.LampOff();
			button21.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....カーブ移動の選択.....
		private void button13_Click(object sender, System.EventArgs e) {
			// Mode 72 (MDraw.MFlag72, Form8 lists) collects the curves to move; textBox24
			// lists them.
			if (V.bWorkFlag) {
				return;
			}
			if (V.iTLN == 0 & V.iTCN == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 72;
			model.LampOff();
			button13.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....カーブ複写の選択.....
		private void button15_Click(object sender, System.EventArgs e) {
			// Mode 73 (MDraw.MFlag73, Form8 lists) collects the curves to copy; textBox24
			// lists them.
			if (V.bWorkFlag) {
				return;
			}
			if (V.iTLN == 0 & V.iTCN == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 73;
			model.LampOff();
			button15.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....カーブ分割の選択.....
		private void button24_Click(object sender, System.EventArgs e) {
			// Mode 74 (MDraw.MFlag74, Form8 lists) collects the curves to divide; textBox25
			// lists them.
			if (V.bWorkFlag) {
				return;
			}
			if (V.iTLN == 0 & V.iTCN == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 74;
			model.LampOff();
			button24.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....直線切断の選択.....
		private void button8_Click(object sender, System.EventArgs e) {
			// Mode 75 (MDraw.MFlag75, Form8 lists) selects the two lines to cut; their
			// numbers are shown in label21 and label22.
			if (V.bWorkFlag) {
				return;
			}
			// Cutting works on exactly two lines, so the selection mode is refused when fewer than
			// two exist.
			if (V.iTLN < 2) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 75;
			model.LampOff();
			button8.BackColor = V.MSColor[10];
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		//.....円弧作成.....
		private void button1_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
			// Set before the model work so that all other buttons return at once until it is
			// cleared on each exit path below.
			V.bWorkFlag = true;
			frm1.statusBarPanel4.Text = "";
			// ArcApply reads V.iArcType and this panel's values (textBox5 to 15); the fillet
			// (type 5) also uses the two lines picked in mode 601, so the selection is kept
			// until it has run. ArcApply sets the cursor back on every path and writes its own
			// message on an error, which keeps the mode so a value can be corrected.
			int iOldTCN = V.iTCN;
			bool Error = false;
			frm1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			model.DrawReset();
			model.ArcApply(ref Error);
			if (Error) {
				V.bWorkFlag = false;
				return;
			}
			// Reached only without Error: the pick mode ends and the lamps go out after a
			// successful arc.
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			if (V.iTCN > iOldTCN) {
				frm1.statusBarPanel4.Text = "円弧" + V.iTCN.ToString() + "を作成しました．";
				model.WriteLog();
			}
		}

		//.....カーブ削除.....
		private void button12_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
			// | evaluates both sides; the delete runs only when mode 68 is still active and at
			// least one curve is selected, so 選択 must come first.
			if (V.iMFlag != 68 | V.iNCurveSet == 0) {
				return;
			}
			V.bWorkFlag = true;
			// DeleteCurve saves the backup, removes the selected curves and the boundary lists
			// that use them, and renumbers the rest.
			int ii = V.iNCurveSet;
			model.DrawReset();
			model.DeleteCurve();
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			// Both counts are rewritten because a delete can remove lines and arcs.
			label9.Text = V.iTLN.ToString();
			label5.Text = V.iTCN.ToString();
			V.bWorkFlag = false;
			// A full garbage collection is forced only when V.bCollect is set.
			if (V.bCollect) {
				System.GC.Collect();
			}
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = ii.ToString() + "個のカーブを削除しました．";
			model.WriteLog();
		}

		//.....カーブ全削除.....
		public void button17_Click(object sender, System.EventArgs e) {
			// Form8's "ｶｰﾌﾞ全削除" also comes here (called directly). Every line and arc is put into
			// the curve selection and removed by DeleteCurve, as a selected delete would.
			if (V.bWorkFlag) {
				return;
			}
			// Skips the backup and the message when there is nothing to delete.
			if (V.iTLN == 0 & V.iTCN == 0) {
				return;
			}
			V.bWorkFlag = true;
			int i;
			model.DrawReset();
			// ModeReset runs before the loops fill the selection, so the curves added below are
			// what DeleteCurve receives.
			model.ModeReset();
			// Lines enter with bCurveSet false and arcs with true, because both are numbered from
			// 1. With 2 lines and 1 arc and an empty selection: iCurveSet = {1, 2, 1}, bCurveSet =
			// {false, false, true}, iNCurveSet = 3. The arrays need room for iTLN + iTCN entries
			// beyond the current count.
			for (i = 1; i <= V.iTLN; i++) {
				V.iNCurveSet++;
				V.iCurveSet[V.iNCurveSet] = i;
				V.bCurveSet[V.iNCurveSet] = false;
			}
			for (i = 1; i <= V.iTCN; i++) {
				V.iNCurveSet++;
				V.iCurveSet[V.iNCurveSet] = i;
				V.bCurveSet[V.iNCurveSet] = true;
			}
			model.DeleteCurve();
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			label9.Text = V.iTLN.ToString();
			label5.Text = V.iTCN.ToString();
			V.bWorkFlag = false;
			if (V.bCollect) {
				System.GC.Collect();
			}
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = "全てのカーブを削除しました．";
			model.WriteLog();
		}

		//.....カーブ分割.....
		private void button14_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
			// Division runs only on a selection made in mode 74.
			if (V.iMFlag != 74 | V.iNCurveSet == 0) {
				return;
			}
			V.bWorkFlag = true;
			// SubDevCurves reads the number of pieces (textBox32) and the ratio (textBox31). On
			// an input error it writes its message and changes nothing, so the mode is kept.
			int ii = V.iNCurveSet;
			bool Error = false;
			model.DrawReset();
			model.SubDevCurves(ref Error);
			if (Error) {
				V.bWorkFlag = false;
				return;
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			// Both counts are refreshed because dividing adds curves.
			label9.Text = V.iTLN.ToString();
			label5.Text = V.iTCN.ToString();
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = ii.ToString() + "個のカーブを分割しました．";
			model.WriteLog();
		}

		//.....直線切断.....
		private void button19_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
			// DevideLine cuts the lines in iCurveSet[1] and iCurveSet[2] at their crossing.
			if (V.iMFlag != 75 | V.iNCurveSet < 2) {
				return;
			}
			V.bWorkFlag = true;
			// Read before DevideLine runs, so the message names the two lines as they were picked,
			// for example "直線L3とL5を切断しました".
			int L1 = V.iCurveSet[1];
			int L2 = V.iCurveSet[2];
			bool Error = false;
			model.DrawReset();
			model.DevideLine(ref Error);
			if (Error) {
				V.bWorkFlag = false;
				return;
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			// Only the line count label is refreshed on this path; the arc count is left as it
			// was.
			label9.Text = V.iTLN.ToString();
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = "直線L" + L1.ToString() + "とL" + L2.ToString() + "を切断しました．";
			model.WriteLog();
		}

		//.....カーブ移動.....
		private void button9_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
			// Moving runs only on a selection made in mode 72; a selection made for copying (mode
			// 73) does not qualify.
			if (V.iMFlag != 72 | V.iNCurveSet == 0) {
				return;
			}
			V.bWorkFlag = true;
			// MoveCurves reads the reference point, angle, shifts and magnification (textBox17
			// to 22).
			int ii = V.iNCurveSet;
			bool Error = false;
			model.DrawReset();
			model.MoveCurves(ref Error);
			if (Error) {
				V.bWorkFlag = false;
				return;
			}
			// The count labels are not rewritten after a move.
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = ii.ToString() + "個のカーブを移動しました．";
			model.WriteLog();
		}

		//.....カーブ複写.....
		private void button10_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
			// Copying runs only on a selection made in mode 73.
			if (V.iMFlag != 73 | V.iNCurveSet == 0) {
				return;
			}
			V.bWorkFlag = true;
			// CopyCurves reads the reference point, angle and shifts (textBox17 to 21), the
			// number of copies (textBox16) and the mirror flags of checkBox2/3.
			int ii = V.iNCurveSet;
			bool Error = false;
			model.DrawReset();
			model.CopyCurves(ref Error);
			if (Error) {
				V.bWorkFlag = false;
				return;
			}
			model.ModeReset();
			V.iMFlag = 0;
			model.LampOff();
			// Both counts are refreshed because copies are added as new curves.
			label9.Text = V.iTLN.ToString();
			label5.Text = V.iTCN.ToString();
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = ii.ToString() + "個のカーブを複写しました．";
			model.WriteLog();
		}

		// 点の作成
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e) {
			// With V.bPointAdd set, mode 63 adds a point on each click instead of a line.
			if (checkBox1.Checked) {
				// While checked, the toggle shows PaleGoldenrod, which the hover handlers leave
				// alone. On uncheck it gets V.CButton, the hover colour, so the next MouseLeave
				// returns it to Control.
				V.bPointAdd = true;
				checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				V.bPointAdd = false;
				checkBox1.BackColor = V.CButton;
			}
		}

		// 複写 X反転
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e) {
			// The flag stays set in V until the toggle is released; it is not cleared after a
			// copy.
			if (checkBox2.Checked) {
				V.bCopyCurveSymX = true;
				checkBox2.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				V.bCopyCurveSymX = false;
				checkBox2.BackColor = V.CButton;
			}
		}

		// 複写 Y反転
		private void checkBox3_CheckedChanged(object sender, System.EventArgs e) {
			// Independent of X反転; both flags can be set at once.
			if (checkBox3.Checked) {
				V.bCopyCurveSymY = true;
				checkBox3.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				V.bCopyCurveSymY = false;
				checkBox3.BackColor = V.CButton;
			}
		}

		// 円弧の種類 1 : 中心・半径・角度, 2 : 中心・始点・中心角, 3 : 中心・始点・終点,
		// 4 : 3点を通る円弧, 5 : 2直線のフィレット
		private void radioButtonArc_CheckedChanged(object sender, System.EventArgs e) {
			// V.iArcType picks which points and values ArcApply and the MDraw modes 60 to 67
			// use; the label under the buttons names them.
			if (!((RadioButton)sender).Checked) return;
			// The two arrays are parallel: entry i is arc type i+1 and its hint label. Checking
			// radioButton4 sets iArcType 4 and shows only label30.
			RadioButton[] type = { radioButton1, radioButton2, radioButton3, radioButton4, radioButton5 };
			Label[] hint = { label32, label28, label29, label30, label47 };
			for (int i = 0; i < type.Length; i++) {
				if (type[i].Checked) V.iArcType = i + 1;
				hint[i].Visible = type[i].Checked;
			}
		}

		/// <summary>
		/// The context menu items forward to the main form's view switch, as on Form2 to Form4.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e) {
			// PerformClick raises frm1's menu item Click, so the view switch runs exactly as if it
			// were chosen on the main form.
			frm1.menuItem24.PerformClick();
		}

		private void menuItem2_Click(object sender, System.EventArgs e) {
			frm1.menuItem27.PerformClick();
		}

		private void menuItem3_Click(object sender, System.EventArgs e) {
			frm1.menuItem28.PerformClick();
		}

		private void menuItem4_Click(object sender, System.EventArgs e) {
			frm1.menuItem7.PerformClick();
		}

		/// <summary>
		/// The hover colour only swaps between Control and V.CButton, so a button lit with another
		/// colour keeps it.
		/// </summary>
		private void Button_MouseEnter(object sender, System.EventArgs e) {
			// The cast assumes that only controls are wired to this handler; here these are the
			// buttons and the toggle check boxes.
			Control c = (Control)sender;
			if (c.BackColor == SystemColors.Control) {
				c.BackColor = V.CButton;
			}
		}

		private void Button_MouseLeave(object sender, System.EventArgs e) {
			Control c = (Control)sender;
			// Only the hover colour is undone, so a button lit with MSColor[10] or a checked
			// toggle keeps its colour when the pointer leaves.
			if (c.BackColor == V.CButton) {
				c.BackColor = SystemColors.Control;
			}
		}
	}
}
