/*
 * Builds the analysis panel's controls and holds the handlers that pick output elements, pick the
 * node whose harmonic response is plotted, run and stop the harmonic-response calculation, and
 * tint buttons on hover. State is shared through static V fields: V.bWorkFlag blocks other actions
 * while a run is in progress, V.iMFlag selects the cursor mode that the pick buttons switch on,
 * and V.bStopFlag carries the stop request. button27_Click calls calc.ExeHarm directly, so the
 * handler does not return until the calculation does. Most controls and the form links are public
 * so other classes can read and update them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolarFEM {
	/// <summary>
	/// 解析計算パネル（Form1 の MDI 子）のコントロール部分です。
	/// イベントハンドラの大部分は Form3.cs にあります。
	/// </summary>
	public partial class Form3 : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;

		// リンク（main.cs が設定）
		public Form1 frm1;
		public Form2 frm2;
		public Form4 frm4;
		public Form5 frm5;
		public Form6 frm6;
		public Form7 frm7;
		public Form8 frm8;
		public Form13 frm13;
		public Form15 frm15;
		public MDraw mdraw;
		public Model model;
		public Calc calc;
		public VPlot vplot;

		// 調和応答プロット (Calc.HarmDraw が pictureBox1 に描く)
		public System.Drawing.Bitmap harmbmp;
		/// <summary>
		/// Paired with harmbmp for the harmonic plot; neither is created in this file, so both must
		/// be set up before anything draws with them.
		/// </summary>
		public System.Drawing.Graphics grfx;

		public System.Windows.Forms.ToolTip toolTip2;
		/// <summary>
		/// Holds three blank 24×16 bitmaps added in InitializeComponent.
		/// </summary>
		public System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		public System.Windows.Forms.MenuItem menuItem1;
		public System.Windows.Forms.MenuItem menuItem2;
		public System.Windows.Forms.MenuItem menuItem3;
		public System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.RadioButton radioButton2;
		public System.Windows.Forms.RadioButton radioButton3;
		public System.Windows.Forms.CheckBox checkBox3;
		public System.Windows.Forms.Button button12;
		public System.Windows.Forms.TabControl tabControl1;
		public System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		public System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button9;
		public System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox4;
		public System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.Button button11;
		public System.Windows.Forms.Label label33;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.Label label20;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Button button3;
		public System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Button button5;
		public System.Windows.Forms.Button button6;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Shows the current coupled-iteration count; starts at "0".
		/// </summary>
		public System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.TextBox textBox7;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.TextBox textBox8;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.TextBox textBox13;
		public System.Windows.Forms.CheckBox checkBox7;
		public System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.Button button13;
		public System.Windows.Forms.Button button14;
		public System.Windows.Forms.Label label41;
		public System.Windows.Forms.Label label42;
		public System.Windows.Forms.Label label43;
		public System.Windows.Forms.Label label44;
		public System.Windows.Forms.Label label45;
		public System.Windows.Forms.Label label46;
		public System.Windows.Forms.Label label47;
		public System.Windows.Forms.Label label48;
		public System.Windows.Forms.Label label49;
		public System.Windows.Forms.Label label50;
		public System.Windows.Forms.Label label51;
		public System.Windows.Forms.Label label52;
		public System.Windows.Forms.Label label53;
		public System.Windows.Forms.Label label54;
		public System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label14;
		public System.Windows.Forms.TextBox textBox9;
		private System.Windows.Forms.Label label15;
		public System.Windows.Forms.TextBox textBox10;
		private System.Windows.Forms.Label label16;
		public System.Windows.Forms.TextBox textBox16;
		private System.Windows.Forms.Label label17;
		public System.Windows.Forms.TextBox textBox12;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.Label label22;
		public System.Windows.Forms.TextBox textBox11;
		public System.Windows.Forms.CheckBox checkBox23;
		private System.Windows.Forms.Button button17;
		private System.Windows.Forms.Button button19;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Button button15;
		public System.Windows.Forms.Button button16;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Button button18;
		public System.Windows.Forms.Button button20;
		private System.Windows.Forms.Label label37;
		/// <summary>
		/// Shows the current time step of a dynamic or heat-transient run.
		/// </summary>
		public System.Windows.Forms.Label label73;
		private System.Windows.Forms.Label label38;
		public System.Windows.Forms.Label label80;
		private System.Windows.Forms.Label label39;
		public System.Windows.Forms.Label label81;
		public System.Windows.Forms.Label label85;
		public System.Windows.Forms.Label label82;
		public System.Windows.Forms.Label label70;
		public System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label40;
		public System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label label56;
		public System.Windows.Forms.Label label78;
		private System.Windows.Forms.Label label57;
		public System.Windows.Forms.TextBox textBox14;
		private System.Windows.Forms.Label label58;
		public System.Windows.Forms.TextBox textBox17;
		private System.Windows.Forms.Label label59;
		public System.Windows.Forms.TextBox textBox18;
		private System.Windows.Forms.Label label60;
		public System.Windows.Forms.RadioButton radioButton4;
		public System.Windows.Forms.RadioButton radioButton5;
		public System.Windows.Forms.RadioButton radioButton6;
		public System.Windows.Forms.CheckBox checkBox27;
		public System.Windows.Forms.CheckBox checkBox28;
		private System.Windows.Forms.Button button27;
		public System.Windows.Forms.Button button29;
		private System.Windows.Forms.Label label61;
		/// <summary>
		/// Holds the node chosen through button28 for the harmonic plot; starts at "0".
		/// </summary>
		public System.Windows.Forms.Label label108;
		public System.Windows.Forms.Button button28;
		private System.Windows.Forms.Label label62;
		public System.Windows.Forms.Label label100;
		private System.Windows.Forms.Label label63;
		/// <summary>
		/// label100 over label114 read as finished frequency steps out of the total, e.g. "40 /
		/// 100".
		/// </summary>
		public System.Windows.Forms.Label label114;
		public System.Windows.Forms.Label label110;
		public System.Windows.Forms.Label label111;
		public System.Windows.Forms.PictureBox pictureBox1;
		public System.Windows.Forms.Label label115;
		public System.Windows.Forms.Label label112;
		public System.Windows.Forms.Label label116;
		public System.Windows.Forms.Label label117;
		public System.Windows.Forms.Label label119;
		public System.Windows.Forms.Label label90;
		public System.Windows.Forms.Label label99;
		public System.Windows.Forms.Label label91;
		public System.Windows.Forms.CheckBox checkBox6;
		public System.Windows.Forms.CheckBox checkBox8;
		public System.Windows.Forms.CheckBox checkBox9;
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
		public System.Windows.Forms.CheckBox checkBox24;
		public System.Windows.Forms.CheckBox checkBox25;
		public System.Windows.Forms.CheckBox checkBox26;
		public System.Windows.Forms.Button button21;
		public System.Windows.Forms.Label label96;
		public System.Windows.Forms.Button button23;
		/// <summary>
		/// label96 and label97 list the picked output nodes and elements; button23_Click blanks
		/// label97 when a new pick starts.
		/// </summary>
		public System.Windows.Forms.Label label97;
		public System.Windows.Forms.Label label7;
		public System.Windows.Forms.ProgressBar progressBar1;
		/// <summary>
		/// label27, label28 and label35 are small boxes whose tooltips mark a deformation,
		/// heat-conduction or eigenvalue run in progress.
		/// </summary>
		public System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		public System.Windows.Forms.Label label28;
		public System.Windows.Forms.Label label30;
		public System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label34;
		public System.Windows.Forms.Label label21;
		public System.Windows.Forms.Label label23;
		public System.Windows.Forms.Label label24;
		public System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label31;
		/// <summary>
		/// Elapsed calculation time; button27_Click resets it to "0" before each harmonic run.
		/// </summary>
		public System.Windows.Forms.Label label32;

		public Form3() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only toolTip2 and imageList1 were created with components as their container, so
			// this call releases just those two.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.button12 = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.button10 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.button11 = new System.Windows.Forms.Button();
			this.label33 = new System.Windows.Forms.Label();
			this.button7 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.button13 = new System.Windows.Forms.Button();
			this.button14 = new System.Windows.Forms.Button();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.checkBox23 = new System.Windows.Forms.CheckBox();
			this.button17 = new System.Windows.Forms.Button();
			this.button19 = new System.Windows.Forms.Button();
			this.label29 = new System.Windows.Forms.Label();
			this.button15 = new System.Windows.Forms.Button();
			this.button16 = new System.Windows.Forms.Button();
			this.label36 = new System.Windows.Forms.Label();
			this.button18 = new System.Windows.Forms.Button();
			this.button20 = new System.Windows.Forms.Button();
			this.label37 = new System.Windows.Forms.Label();
			this.label73 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label80 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label81 = new System.Windows.Forms.Label();
			this.label85 = new System.Windows.Forms.Label();
			this.label82 = new System.Windows.Forms.Label();
			this.label70 = new System.Windows.Forms.Label();
			this.label69 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label77 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label78 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.label58 = new System.Windows.Forms.Label();
			this.textBox17 = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.textBox18 = new System.Windows.Forms.TextBox();
			this.label60 = new System.Windows.Forms.Label();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.checkBox27 = new System.Windows.Forms.CheckBox();
			this.checkBox28 = new System.Windows.Forms.CheckBox();
			this.button27 = new System.Windows.Forms.Button();
			this.button29 = new System.Windows.Forms.Button();
			this.label61 = new System.Windows.Forms.Label();
			this.label108 = new System.Windows.Forms.Label();
			this.button28 = new System.Windows.Forms.Button();
			this.label62 = new System.Windows.Forms.Label();
			this.label100 = new System.Windows.Forms.Label();
			this.label63 = new System.Windows.Forms.Label();
			this.label114 = new System.Windows.Forms.Label();
			this.label110 = new System.Windows.Forms.Label();
			this.label111 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label115 = new System.Windows.Forms.Label();
			this.label112 = new System.Windows.Forms.Label();
			this.label116 = new System.Windows.Forms.Label();
			this.label117 = new System.Windows.Forms.Label();
			this.label119 = new System.Windows.Forms.Label();
			this.label90 = new System.Windows.Forms.Label();
			this.label99 = new System.Windows.Forms.Label();
			this.label91 = new System.Windows.Forms.Label();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.checkBox11 = new System.Windows.Forms.CheckBox();
			this.checkBox12 = new System.Windows.Forms.CheckBox();
			this.checkBox13 = new System.Windows.Forms.CheckBox();
			this.checkBox14 = new System.Windows.Forms.CheckBox();
			this.checkBox15 = new System.Windows.Forms.CheckBox();
			this.checkBox16 = new System.Windows.Forms.CheckBox();
			this.checkBox17 = new System.Windows.Forms.CheckBox();
			this.checkBox18 = new System.Windows.Forms.CheckBox();
			this.checkBox19 = new System.Windows.Forms.CheckBox();
			this.checkBox20 = new System.Windows.Forms.CheckBox();
			this.checkBox21 = new System.Windows.Forms.CheckBox();
			this.checkBox22 = new System.Windows.Forms.CheckBox();
			this.checkBox24 = new System.Windows.Forms.CheckBox();
			this.checkBox25 = new System.Windows.Forms.CheckBox();
			this.checkBox26 = new System.Windows.Forms.CheckBox();
			this.button21 = new System.Windows.Forms.Button();
			this.label96 = new System.Windows.Forms.Label();
			this.button23 = new System.Windows.Forms.Button();
			this.label97 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Location = new System.Drawing.Point(4, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(228, 40);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = "解析モデル";
			// 
			// radioButton1
			// 
			this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton1.BackColor = System.Drawing.Color.Lavender;
			this.radioButton1.Checked = true;
			this.radioButton1.TabStop = true;
			this.radioButton1.Location = new System.Drawing.Point(6, 14);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(70, 20);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Text = "平面応力";
			this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton1, "平面応力モデル");
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton2.Location = new System.Drawing.Point(78, 14);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(74, 20);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "平面ひずみ";
			this.radioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton2, "平面ひずみモデル");
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton3.Location = new System.Drawing.Point(154, 14);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(68, 20);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "軸対称";
			this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton3, "軸対称モデル");
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// checkBox3
			// 
			this.checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox3.Location = new System.Drawing.Point(4, 46);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(96, 20);
			this.checkBox3.TabIndex = 1;
			this.checkBox3.Text = "自動ﾘﾅﾝﾊﾞｰ";
			this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox3, "計算前に節点番号を自動で並び替え（バンド幅縮小）");
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			this.checkBox3.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox3.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button12
			// 
			this.button12.Location = new System.Drawing.Point(160, 46);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(72, 20);
			this.button12.TabIndex = 2;
			this.button12.Text = "クリア";
			this.button12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button12, "計算表示のクリア");
			this.button12.Click += new System.EventHandler(this.button12_Click);
			this.button12.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button12.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Multiline = true;
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Location = new System.Drawing.Point(4, 70);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(228, 372);
			this.tabControl1.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.button1);
			this.tabPage1.Controls.Add(this.button2);
			this.tabPage1.Controls.Add(this.checkBox1);
			this.tabPage1.Controls.Add(this.button10);
			this.tabPage1.Controls.Add(this.button8);
			this.tabPage1.Controls.Add(this.button9);
			this.tabPage1.Controls.Add(this.checkBox2);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.textBox4);
			this.tabPage1.Controls.Add(this.checkBox4);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.textBox1);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.textBox2);
			this.tabPage1.Controls.Add(this.checkBox5);
			this.tabPage1.Controls.Add(this.button11);
			this.tabPage1.Controls.Add(this.label33);
			this.tabPage1.Controls.Add(this.button7);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.textBox3);
			this.tabPage1.Controls.Add(this.label20);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(220, 328);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "変形";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.button3);
			this.tabPage2.Controls.Add(this.button4);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(220, 328);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "場";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label8);
			this.tabPage3.Controls.Add(this.textBox5);
			this.tabPage3.Controls.Add(this.button5);
			this.tabPage3.Controls.Add(this.button6);
			this.tabPage3.Controls.Add(this.label9);
			this.tabPage3.Controls.Add(this.label19);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(220, 328);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "連成";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.label10);
			this.tabPage4.Controls.Add(this.textBox6);
			this.tabPage4.Controls.Add(this.label11);
			this.tabPage4.Controls.Add(this.textBox7);
			this.tabPage4.Controls.Add(this.label12);
			this.tabPage4.Controls.Add(this.textBox8);
			this.tabPage4.Controls.Add(this.label13);
			this.tabPage4.Controls.Add(this.textBox13);
			this.tabPage4.Controls.Add(this.checkBox7);
			this.tabPage4.Controls.Add(this.checkBox10);
			this.tabPage4.Controls.Add(this.button13);
			this.tabPage4.Controls.Add(this.button14);
			this.tabPage4.Controls.Add(this.label41);
			this.tabPage4.Controls.Add(this.label42);
			this.tabPage4.Controls.Add(this.label43);
			this.tabPage4.Controls.Add(this.label44);
			this.tabPage4.Controls.Add(this.label45);
			this.tabPage4.Controls.Add(this.label46);
			this.tabPage4.Controls.Add(this.label47);
			this.tabPage4.Controls.Add(this.label48);
			this.tabPage4.Controls.Add(this.label49);
			this.tabPage4.Controls.Add(this.label50);
			this.tabPage4.Controls.Add(this.label51);
			this.tabPage4.Controls.Add(this.label52);
			this.tabPage4.Controls.Add(this.label53);
			this.tabPage4.Controls.Add(this.label54);
			this.tabPage4.Controls.Add(this.label55);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(220, 328);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "固有値";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.label14);
			this.tabPage5.Controls.Add(this.textBox9);
			this.tabPage5.Controls.Add(this.label15);
			this.tabPage5.Controls.Add(this.textBox10);
			this.tabPage5.Controls.Add(this.label16);
			this.tabPage5.Controls.Add(this.textBox16);
			this.tabPage5.Controls.Add(this.label17);
			this.tabPage5.Controls.Add(this.textBox12);
			this.tabPage5.Controls.Add(this.label18);
			this.tabPage5.Controls.Add(this.textBox15);
			this.tabPage5.Controls.Add(this.label22);
			this.tabPage5.Controls.Add(this.textBox11);
			this.tabPage5.Controls.Add(this.checkBox23);
			this.tabPage5.Controls.Add(this.button17);
			this.tabPage5.Controls.Add(this.button19);
			this.tabPage5.Controls.Add(this.label29);
			this.tabPage5.Controls.Add(this.button15);
			this.tabPage5.Controls.Add(this.button16);
			this.tabPage5.Controls.Add(this.label36);
			this.tabPage5.Controls.Add(this.button18);
			this.tabPage5.Controls.Add(this.button20);
			this.tabPage5.Controls.Add(this.label37);
			this.tabPage5.Controls.Add(this.label73);
			this.tabPage5.Controls.Add(this.label38);
			this.tabPage5.Controls.Add(this.label80);
			this.tabPage5.Controls.Add(this.label39);
			this.tabPage5.Controls.Add(this.label81);
			this.tabPage5.Controls.Add(this.label85);
			this.tabPage5.Controls.Add(this.label82);
			this.tabPage5.Controls.Add(this.label70);
			this.tabPage5.Controls.Add(this.label69);
			this.tabPage5.Controls.Add(this.label40);
			this.tabPage5.Controls.Add(this.label77);
			this.tabPage5.Controls.Add(this.label56);
			this.tabPage5.Controls.Add(this.label78);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(220, 328);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "動解析";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.label57);
			this.tabPage6.Controls.Add(this.textBox14);
			this.tabPage6.Controls.Add(this.label58);
			this.tabPage6.Controls.Add(this.textBox17);
			this.tabPage6.Controls.Add(this.label59);
			this.tabPage6.Controls.Add(this.textBox18);
			this.tabPage6.Controls.Add(this.label60);
			this.tabPage6.Controls.Add(this.radioButton4);
			this.tabPage6.Controls.Add(this.radioButton5);
			this.tabPage6.Controls.Add(this.radioButton6);
			this.tabPage6.Controls.Add(this.checkBox27);
			this.tabPage6.Controls.Add(this.checkBox28);
			this.tabPage6.Controls.Add(this.button27);
			this.tabPage6.Controls.Add(this.button29);
			this.tabPage6.Controls.Add(this.label61);
			this.tabPage6.Controls.Add(this.label108);
			this.tabPage6.Controls.Add(this.button28);
			this.tabPage6.Controls.Add(this.label62);
			this.tabPage6.Controls.Add(this.label100);
			this.tabPage6.Controls.Add(this.label63);
			this.tabPage6.Controls.Add(this.label114);
			this.tabPage6.Controls.Add(this.label110);
			this.tabPage6.Controls.Add(this.label111);
			this.tabPage6.Controls.Add(this.pictureBox1);
			this.tabPage6.Controls.Add(this.label115);
			this.tabPage6.Controls.Add(this.label112);
			this.tabPage6.Controls.Add(this.label116);
			this.tabPage6.Controls.Add(this.label117);
			this.tabPage6.Controls.Add(this.label119);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(220, 328);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "調和応答";
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.label90);
			this.tabPage7.Controls.Add(this.label99);
			this.tabPage7.Controls.Add(this.label91);
			this.tabPage7.Controls.Add(this.checkBox6);
			this.tabPage7.Controls.Add(this.checkBox8);
			this.tabPage7.Controls.Add(this.checkBox9);
			this.tabPage7.Controls.Add(this.checkBox11);
			this.tabPage7.Controls.Add(this.checkBox12);
			this.tabPage7.Controls.Add(this.checkBox13);
			this.tabPage7.Controls.Add(this.checkBox14);
			this.tabPage7.Controls.Add(this.checkBox15);
			this.tabPage7.Controls.Add(this.checkBox16);
			this.tabPage7.Controls.Add(this.checkBox17);
			this.tabPage7.Controls.Add(this.checkBox18);
			this.tabPage7.Controls.Add(this.checkBox19);
			this.tabPage7.Controls.Add(this.checkBox20);
			this.tabPage7.Controls.Add(this.checkBox21);
			this.tabPage7.Controls.Add(this.checkBox22);
			this.tabPage7.Controls.Add(this.checkBox24);
			this.tabPage7.Controls.Add(this.checkBox25);
			this.tabPage7.Controls.Add(this.checkBox26);
			this.tabPage7.Controls.Add(this.button21);
			this.tabPage7.Controls.Add(this.label96);
			this.tabPage7.Controls.Add(this.button23);
			this.tabPage7.Controls.Add(this.label97);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(220, 328);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "出力";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(4, 6);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(60, 22);
			this.button1.TabIndex = 0;
			this.button1.Text = "実行";
			this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button1, "変形計算の実行");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(68, 6);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(60, 22);
			this.button2.TabIndex = 1;
			this.button2.Text = "中止";
			this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button2, "変形計算の実行中止");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button2.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.Location = new System.Drawing.Point(4, 34);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(60, 20);
			this.checkBox1.TabIndex = 2;
			this.checkBox1.Text = "熱応力";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox1, "熱応力を考慮した変形計算");
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox1.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(68, 34);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(44, 20);
			this.button10.TabIndex = 3;
			this.button10.Text = "ｸﾘｱ";
			this.button10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button10, "熱応力設定温度をすべてクリア");
			this.button10.Click += new System.EventHandler(this.button10_Click);
			this.button10.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button10.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(116, 34);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(48, 20);
			this.button8.TabIndex = 4;
			this.button8.Text = "→T0";
			this.button8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button8, "熱伝導計算結果を初期温度T0として付与");
			this.button8.Click += new System.EventHandler(this.button8_Click);
			this.button8.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button8.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(168, 34);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(48, 20);
			this.button9.TabIndex = 5;
			this.button9.Text = "→T";
			this.button9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button9, "熱伝導計算結果を温度Tとして付与");
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.button9.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button9.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox2
			// 
			this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox2.Location = new System.Drawing.Point(4, 60);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(60, 20);
			this.checkBox2.TabIndex = 6;
			this.checkBox2.Text = "圧電";
			this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox2, "圧電効果を考慮した変形計算");
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			this.checkBox2.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox2.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(68, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 7;
			this.label1.Text = "電界上限";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox4
			// 
			this.textBox4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox4.Enabled = false;
			this.textBox4.Location = new System.Drawing.Point(126, 60);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(90, 19);
			this.textBox4.TabIndex = 8;
			this.textBox4.Text = "1.000E+030";
			this.toolTip2.SetToolTip(this.textBox4, "電界ひずみの上限値");
			// 
			// checkBox4
			// 
			this.checkBox4.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox4.Location = new System.Drawing.Point(4, 86);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(60, 20);
			this.checkBox4.TabIndex = 9;
			this.checkBox4.Text = "分極";
			this.checkBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox4, "分極計算を行う");
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			this.checkBox4.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox4.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(68, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 10;
			this.label2.Text = "分極開始";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Enabled = false;
			this.textBox1.Location = new System.Drawing.Point(126, 86);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(90, 19);
			this.textBox1.TabIndex = 11;
			this.textBox1.Text = "0.000E+000";
			this.toolTip2.SetToolTip(this.textBox1, "分極が始まる電界値");
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(68, 110);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 12;
			this.label4.Text = "分極飽和";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox2
			// 
			this.textBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox2.Enabled = false;
			this.textBox2.Location = new System.Drawing.Point(126, 108);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(90, 19);
			this.textBox2.TabIndex = 13;
			this.textBox2.Text = "0.000E+000";
			this.toolTip2.SetToolTip(this.textBox2, "分極が飽和する電界値");
			// 
			// checkBox5
			// 
			this.checkBox5.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox5.Location = new System.Drawing.Point(4, 134);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(80, 20);
			this.checkBox5.TabIndex = 14;
			this.checkBox5.Text = "分極軸なし";
			this.checkBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox5, "分極軸を用いない圧電計算");
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
			this.checkBox5.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox5.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(88, 134);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(70, 20);
			this.button11.TabIndex = 15;
			this.button11.Text = "分極ｸﾘｱ";
			this.button11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button11, "分極データの削除");
			this.button11.Click += new System.EventHandler(this.button11_Click);
			this.button11.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button11.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label33
			// 
			this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label33.Location = new System.Drawing.Point(164, 136);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(16, 16);
			this.label33.TabIndex = 16;
			this.label33.Text = "";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label33, "分極データあり");
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(4, 162);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(70, 20);
			this.button7.TabIndex = 17;
			this.button7.Text = "一定電界";
			this.button7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button7, "一定電界の設定");
			this.button7.Click += new System.EventHandler(this.button7_Click);
			this.button7.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button7.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(78, 164);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(22, 16);
			this.label6.TabIndex = 18;
			this.label6.Text = "Ey";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox3
			// 
			this.textBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox3.Location = new System.Drawing.Point(102, 162);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(90, 19);
			this.textBox3.TabIndex = 19;
			this.textBox3.Text = "0.000E+000";
			this.toolTip2.SetToolTip(this.textBox3, "一定電界のy成分");
			// 
			// label20
			// 
			this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label20.Location = new System.Drawing.Point(198, 164);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(16, 16);
			this.label20.TabIndex = 20;
			this.label20.Text = "";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label20, "一定電界設定あり");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(4, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(210, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "■熱伝導計算";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(4, 30);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(60, 22);
			this.button3.TabIndex = 1;
			this.button3.Text = "実行";
			this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button3, "熱伝導計算の実行");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button3.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(68, 30);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(60, 22);
			this.button4.TabIndex = 2;
			this.button4.Text = "中止";
			this.button4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button4, "熱伝導計算の実行中止");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button4.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button4.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(62, 16);
			this.label8.TabIndex = 0;
			this.label8.Text = "反復回数";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox5
			// 
			this.textBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox5.Location = new System.Drawing.Point(68, 6);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(60, 19);
			this.textBox5.TabIndex = 1;
			this.textBox5.Text = "5";
			this.toolTip2.SetToolTip(this.textBox5, "連成計算の反復回数");
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(4, 32);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(60, 22);
			this.button5.TabIndex = 2;
			this.button5.Text = "実行";
			this.button5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button5, "連成計算の実行");
			this.button5.Click += new System.EventHandler(this.button5_Click);
			this.button5.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button5.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(68, 32);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(60, 22);
			this.button6.TabIndex = 3;
			this.button6.Text = "中止";
			this.button6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button6, "連成計算の実行中止");
			this.button6.Click += new System.EventHandler(this.button6_Click);
			this.button6.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button6.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(4, 62);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(62, 16);
			this.label9.TabIndex = 4;
			this.label9.Text = "反復";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.Black;
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label19.ForeColor = System.Drawing.Color.Aqua;
			this.label19.Location = new System.Drawing.Point(68, 60);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(60, 18);
			this.label19.TabIndex = 5;
			this.label19.Text = "0";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip2.SetToolTip(this.label19, "現在の反復回数");
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(4, 6);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(72, 16);
			this.label10.TabIndex = 0;
			this.label10.Text = "ﾓｰﾄﾞ数";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox6
			// 
			this.textBox6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox6.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox6.Location = new System.Drawing.Point(78, 4);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(60, 19);
			this.textBox6.TabIndex = 1;
			this.textBox6.Text = "5";
			this.toolTip2.SetToolTip(this.textBox6, "求める固有モードの数");
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(4, 28);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(72, 16);
			this.label11.TabIndex = 2;
			this.label11.Text = "収束判定";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox7
			// 
			this.textBox7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox7.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox7.Location = new System.Drawing.Point(78, 26);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(90, 19);
			this.textBox7.TabIndex = 3;
			this.textBox7.Text = "1.000E-005";
			this.toolTip2.SetToolTip(this.textBox7, "固有値の収束判定値");
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(4, 50);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 16);
			this.label12.TabIndex = 4;
			this.label12.Text = "最大反復";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox8
			// 
			this.textBox8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox8.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox8.Location = new System.Drawing.Point(78, 48);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(60, 19);
			this.textBox8.TabIndex = 5;
			this.textBox8.Text = "200";
			this.toolTip2.SetToolTip(this.textBox8, "固有値計算の最大反復回数");
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(4, 72);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(72, 16);
			this.label13.TabIndex = 6;
			this.label13.Text = "特異判定";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox13
			// 
			this.textBox13.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox13.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox13.Location = new System.Drawing.Point(78, 70);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(90, 19);
			this.textBox13.TabIndex = 7;
			this.textBox13.Text = "1.000E-006";
			this.toolTip2.SetToolTip(this.textBox13, "特異判定値");
			// 
			// checkBox7
			// 
			this.checkBox7.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox7.Location = new System.Drawing.Point(4, 94);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(90, 20);
			this.checkBox7.TabIndex = 8;
			this.checkBox7.Text = "ひずみ・応力";
			this.checkBox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox7, "モード毎のひずみ・応力を計算");
			this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
			this.checkBox7.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox7.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox10
			// 
			this.checkBox10.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox10.Location = new System.Drawing.Point(98, 94);
			this.checkBox10.Name = "checkBox10";
			this.checkBox10.Size = new System.Drawing.Size(70, 20);
			this.checkBox10.TabIndex = 9;
			this.checkBox10.Text = "整合質量";
			this.checkBox10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox10, "整合質量マトリックスを使用（OFFは集中質量）");
			this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
			this.checkBox10.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox10.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button13
			// 
			this.button13.Location = new System.Drawing.Point(4, 118);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(60, 22);
			this.button13.TabIndex = 10;
			this.button13.Text = "実行";
			this.button13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button13, "固有値計算の実行");
			this.button13.Click += new System.EventHandler(this.button13_Click);
			this.button13.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button13.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button14
			// 
			this.button14.Location = new System.Drawing.Point(68, 118);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(60, 22);
			this.button14.TabIndex = 11;
			this.button14.Text = "中止";
			this.button14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button14, "固有値計算の実行中止");
			this.button14.Click += new System.EventHandler(this.button14_Click);
			this.button14.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button14.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label41
			// 
			this.label41.BackColor = System.Drawing.Color.Black;
			this.label41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label41.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label41.ForeColor = System.Drawing.Color.Aqua;
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label41.Location = new System.Drawing.Point(4, 146);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(104, 15);
			this.label41.TabIndex = 12;
			this.label41.Text = "";
			// 
			// label42
			// 
			this.label42.BackColor = System.Drawing.Color.Black;
			this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label42.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label42.ForeColor = System.Drawing.Color.Aqua;
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label42.Location = new System.Drawing.Point(4, 162);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(104, 15);
			this.label42.TabIndex = 13;
			this.label42.Text = "";
			// 
			// label43
			// 
			this.label43.BackColor = System.Drawing.Color.Black;
			this.label43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label43.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label43.ForeColor = System.Drawing.Color.Aqua;
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label43.Location = new System.Drawing.Point(4, 178);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(104, 15);
			this.label43.TabIndex = 14;
			this.label43.Text = "";
			// 
			// label44
			// 
			this.label44.BackColor = System.Drawing.Color.Black;
			this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label44.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label44.ForeColor = System.Drawing.Color.Aqua;
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label44.Location = new System.Drawing.Point(4, 194);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(104, 15);
			this.label44.TabIndex = 15;
			this.label44.Text = "";
			// 
			// label45
			// 
			this.label45.BackColor = System.Drawing.Color.Black;
			this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label45.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label45.ForeColor = System.Drawing.Color.Aqua;
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label45.Location = new System.Drawing.Point(4, 210);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(104, 15);
			this.label45.TabIndex = 16;
			this.label45.Text = "";
			// 
			// label46
			// 
			this.label46.BackColor = System.Drawing.Color.Black;
			this.label46.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label46.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label46.ForeColor = System.Drawing.Color.Aqua;
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label46.Location = new System.Drawing.Point(4, 226);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(104, 15);
			this.label46.TabIndex = 17;
			this.label46.Text = "";
			// 
			// label47
			// 
			this.label47.BackColor = System.Drawing.Color.Black;
			this.label47.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label47.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label47.ForeColor = System.Drawing.Color.Aqua;
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label47.Location = new System.Drawing.Point(4, 242);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(104, 15);
			this.label47.TabIndex = 18;
			this.label47.Text = "";
			// 
			// label48
			// 
			this.label48.BackColor = System.Drawing.Color.Black;
			this.label48.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label48.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label48.ForeColor = System.Drawing.Color.Aqua;
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label48.Location = new System.Drawing.Point(4, 258);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(104, 15);
			this.label48.TabIndex = 19;
			this.label48.Text = "";
			// 
			// label49
			// 
			this.label49.BackColor = System.Drawing.Color.Black;
			this.label49.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label49.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label49.ForeColor = System.Drawing.Color.Aqua;
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label49.Location = new System.Drawing.Point(112, 146);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(104, 15);
			this.label49.TabIndex = 20;
			this.label49.Text = "";
			// 
			// label50
			// 
			this.label50.BackColor = System.Drawing.Color.Black;
			this.label50.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label50.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label50.ForeColor = System.Drawing.Color.Aqua;
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label50.Location = new System.Drawing.Point(112, 162);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(104, 15);
			this.label50.TabIndex = 21;
			this.label50.Text = "";
			// 
			// label51
			// 
			this.label51.BackColor = System.Drawing.Color.Black;
			this.label51.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label51.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label51.ForeColor = System.Drawing.Color.Aqua;
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label51.Location = new System.Drawing.Point(112, 178);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(104, 15);
			this.label51.TabIndex = 22;
			this.label51.Text = "";
			// 
			// label52
			// 
			this.label52.BackColor = System.Drawing.Color.Black;
			this.label52.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label52.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label52.ForeColor = System.Drawing.Color.Aqua;
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label52.Location = new System.Drawing.Point(112, 194);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(104, 15);
			this.label52.TabIndex = 23;
			this.label52.Text = "";
			// 
			// label53
			// 
			this.label53.BackColor = System.Drawing.Color.Black;
			this.label53.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label53.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label53.ForeColor = System.Drawing.Color.Aqua;
			this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label53.Location = new System.Drawing.Point(112, 210);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(104, 15);
			this.label53.TabIndex = 24;
			this.label53.Text = "";
			// 
			// label54
			// 
			this.label54.BackColor = System.Drawing.Color.Black;
			this.label54.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label54.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label54.ForeColor = System.Drawing.Color.Aqua;
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label54.Location = new System.Drawing.Point(112, 226);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(104, 15);
			this.label54.TabIndex = 25;
			this.label54.Text = "";
			// 
			// label55
			// 
			this.label55.BackColor = System.Drawing.Color.Black;
			this.label55.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label55.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label55.ForeColor = System.Drawing.Color.Aqua;
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label55.Location = new System.Drawing.Point(112, 242);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(104, 15);
			this.label55.TabIndex = 26;
			this.label55.Text = "";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(4, 6);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 16);
			this.label14.TabIndex = 0;
			this.label14.Text = "時間刻み";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox9
			// 
			this.textBox9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox9.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox9.Location = new System.Drawing.Point(78, 4);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(90, 19);
			this.textBox9.TabIndex = 1;
			this.textBox9.Text = "1.000E-006";
			this.toolTip2.SetToolTip(this.textBox9, "時間刻み（秒）");
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(4, 28);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(72, 16);
			this.label15.TabIndex = 2;
			this.label15.Text = "ｽﾃｯﾌﾟ数";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox10
			// 
			this.textBox10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox10.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox10.Location = new System.Drawing.Point(78, 26);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(60, 19);
			this.textBox10.TabIndex = 3;
			this.textBox10.Text = "1000";
			this.toolTip2.SetToolTip(this.textBox10, "計算ステップ数");
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(4, 50);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(72, 16);
			this.label16.TabIndex = 4;
			this.label16.Text = "出力間隔";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox16
			// 
			this.textBox16.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox16.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox16.Location = new System.Drawing.Point(78, 48);
			this.textBox16.Name = "textBox16";
			this.textBox16.Size = new System.Drawing.Size(60, 19);
			this.textBox16.TabIndex = 5;
			this.textBox16.Text = "10";
			this.toolTip2.SetToolTip(this.textBox16, "結果を保存するステップ間隔");
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(4, 72);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(16, 16);
			this.label17.TabIndex = 6;
			this.label17.Text = "γ";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox12
			// 
			this.textBox12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox12.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox12.Location = new System.Drawing.Point(22, 70);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(72, 19);
			this.textBox12.TabIndex = 7;
			this.textBox12.Text = "5.000E-001";
			this.toolTip2.SetToolTip(this.textBox12, "Newmarkのγ");
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(100, 72);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(16, 16);
			this.label18.TabIndex = 8;
			this.label18.Text = "β";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox15
			// 
			this.textBox15.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox15.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox15.Location = new System.Drawing.Point(118, 70);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(72, 19);
			this.textBox15.TabIndex = 9;
			this.textBox15.Text = "2.500E-001";
			this.toolTip2.SetToolTip(this.textBox15, "Newmarkのβ");
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(4, 94);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(16, 16);
			this.label22.TabIndex = 10;
			this.label22.Text = "θ";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox11
			// 
			this.textBox11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox11.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox11.Location = new System.Drawing.Point(22, 92);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(72, 19);
			this.textBox11.TabIndex = 11;
			this.textBox11.Text = "5.000E-001";
			this.toolTip2.SetToolTip(this.textBox11, "熱過渡計算の時間積分パラメータθ");
			// 
			// checkBox23
			// 
			this.checkBox23.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox23.Location = new System.Drawing.Point(4, 116);
			this.checkBox23.Name = "checkBox23";
			this.checkBox23.Size = new System.Drawing.Size(90, 20);
			this.checkBox23.TabIndex = 12;
			this.checkBox23.Text = "ひずみ・応力";
			this.checkBox23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox23, "ステップ毎のひずみ・応力（勾配）を保存");
			this.checkBox23.CheckedChanged += new System.EventHandler(this.checkBox23_CheckedChanged);
			this.checkBox23.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox23.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button17
			// 
			this.button17.Location = new System.Drawing.Point(98, 116);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(56, 20);
			this.button17.TabIndex = 13;
			this.button17.Text = "減衰";
			this.button17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button17, "減衰の設定");
			this.button17.Click += new System.EventHandler(this.button17_Click);
			this.button17.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button17.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button19
			// 
			this.button19.Location = new System.Drawing.Point(158, 116);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(56, 20);
			this.button19.TabIndex = 14;
			this.button19.Text = "荷重";
			this.button19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button19, "動的荷重の設定");
			this.button19.Click += new System.EventHandler(this.button19_Click);
			this.button19.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button19.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(4, 144);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(50, 16);
			this.label29.TabIndex = 15;
			this.label29.Text = "動解析";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button15
			// 
			this.button15.Location = new System.Drawing.Point(56, 142);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(60, 22);
			this.button15.TabIndex = 16;
			this.button15.Text = "実行";
			this.button15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button15, "動解析の実行");
			this.button15.Click += new System.EventHandler(this.button15_Click);
			this.button15.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button15.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button16
			// 
			this.button16.Location = new System.Drawing.Point(120, 142);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(60, 22);
			this.button16.TabIndex = 17;
			this.button16.Text = "中止";
			this.button16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button16, "動解析の実行中止");
			this.button16.Click += new System.EventHandler(this.button16_Click);
			this.button16.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button16.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(4, 170);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(50, 16);
			this.label36.TabIndex = 18;
			this.label36.Text = "熱過渡";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button18
			// 
			this.button18.Location = new System.Drawing.Point(56, 168);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(60, 22);
			this.button18.TabIndex = 19;
			this.button18.Text = "実行";
			this.button18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button18, "熱過渡計算の実行");
			this.button18.Click += new System.EventHandler(this.button18_Click);
			this.button18.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button18.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button20
			// 
			this.button20.Location = new System.Drawing.Point(120, 168);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(60, 22);
			this.button20.TabIndex = 20;
			this.button20.Text = "中止";
			this.button20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button20, "熱過渡計算の実行中止");
			this.button20.Click += new System.EventHandler(this.button20_Click);
			this.button20.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button20.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(4, 196);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(50, 16);
			this.label37.TabIndex = 21;
			this.label37.Text = "ｽﾃｯﾌﾟ";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label73
			// 
			this.label73.BackColor = System.Drawing.Color.Black;
			this.label73.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label73.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label73.ForeColor = System.Drawing.Color.Aqua;
			this.label73.Location = new System.Drawing.Point(56, 194);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(72, 18);
			this.label73.TabIndex = 22;
			this.label73.Text = "0";
			this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip2.SetToolTip(this.label73, "現在のステップ");
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(4, 222);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(40, 16);
			this.label38.TabIndex = 23;
			this.label38.Text = "変位";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label80
			// 
			this.label80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label80.Font = new System.Drawing.Font("ＭＳ ゴシック", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label80.Location = new System.Drawing.Point(44, 220);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(28, 20);
			this.label80.TabIndex = 24;
			this.label80.Text = "OFF";
			this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label80, "強制変位の荷重波形");
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(76, 222);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(40, 16);
			this.label39.TabIndex = 25;
			this.label39.Text = "荷重";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label81
			// 
			this.label81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label81.Font = new System.Drawing.Font("ＭＳ ゴシック", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label81.Location = new System.Drawing.Point(116, 220);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(28, 20);
			this.label81.TabIndex = 26;
			this.label81.Text = "OFF";
			this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label81, "荷重の荷重波形");
			// 
			// label85
			// 
			this.label85.Location = new System.Drawing.Point(148, 222);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(40, 16);
			this.label85.TabIndex = 27;
			this.label85.Text = "温度";
			this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label82
			// 
			this.label82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label82.Font = new System.Drawing.Font("ＭＳ ゴシック", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label82.Location = new System.Drawing.Point(188, 220);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(28, 20);
			this.label82.TabIndex = 28;
			this.label82.Text = "OFF";
			this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label82, "温度の荷重波形");
			// 
			// label70
			// 
			this.label70.Location = new System.Drawing.Point(4, 246);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(40, 16);
			this.label70.TabIndex = 29;
			this.label70.Text = "発熱";
			this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label69
			// 
			this.label69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label69.Font = new System.Drawing.Font("ＭＳ ゴシック", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label69.Location = new System.Drawing.Point(44, 244);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(28, 20);
			this.label69.TabIndex = 30;
			this.label69.Text = "OFF";
			this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label69, "発熱の荷重波形");
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(76, 246);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(40, 16);
			this.label40.TabIndex = 31;
			this.label40.Text = "雰囲気";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label77
			// 
			this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label77.Font = new System.Drawing.Font("ＭＳ ゴシック", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label77.Location = new System.Drawing.Point(116, 244);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(28, 20);
			this.label77.TabIndex = 32;
			this.label77.Text = "OFF";
			this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label77, "雰囲気温度の荷重波形");
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point(148, 246);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(40, 16);
			this.label56.TabIndex = 33;
			this.label56.Text = "熱流束";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label78
			// 
			this.label78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label78.Font = new System.Drawing.Font("ＭＳ ゴシック", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label78.Location = new System.Drawing.Point(188, 244);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(28, 20);
			this.label78.TabIndex = 34;
			this.label78.Text = "OFF";
			this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label78, "熱流束の荷重波形");
			// 
			// label57
			// 
			this.label57.Location = new System.Drawing.Point(4, 6);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(72, 16);
			this.label57.TabIndex = 0;
			this.label57.Text = "開始周波数";
			this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox14
			// 
			this.textBox14.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox14.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox14.Location = new System.Drawing.Point(78, 4);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(90, 19);
			this.textBox14.TabIndex = 1;
			this.textBox14.Text = "0.000E+000";
			this.toolTip2.SetToolTip(this.textBox14, "開始周波数（Hz）");
			// 
			// label58
			// 
			this.label58.Location = new System.Drawing.Point(4, 28);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(72, 16);
			this.label58.TabIndex = 2;
			this.label58.Text = "終了周波数";
			this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox17
			// 
			this.textBox17.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox17.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox17.Location = new System.Drawing.Point(78, 26);
			this.textBox17.Name = "textBox17";
			this.textBox17.Size = new System.Drawing.Size(90, 19);
			this.textBox17.TabIndex = 3;
			this.textBox17.Text = "1.000E+004";
			this.toolTip2.SetToolTip(this.textBox17, "終了周波数（Hz）");
			// 
			// label59
			// 
			this.label59.Location = new System.Drawing.Point(4, 50);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(72, 16);
			this.label59.TabIndex = 4;
			this.label59.Text = "きざみ";
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox18
			// 
			this.textBox18.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox18.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox18.Location = new System.Drawing.Point(78, 48);
			this.textBox18.Name = "textBox18";
			this.textBox18.Size = new System.Drawing.Size(90, 19);
			this.textBox18.TabIndex = 5;
			this.textBox18.Text = "1.000E+002";
			this.toolTip2.SetToolTip(this.textBox18, "周波数きざみ（Hz）");
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point(4, 72);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(40, 16);
			this.label60.TabIndex = 6;
			this.label60.Text = "反復";
			this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radioButton4
			// 
			this.radioButton4.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton4.Location = new System.Drawing.Point(46, 70);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(30, 20);
			this.radioButton4.TabIndex = 7;
			this.radioButton4.Text = "2";
			this.radioButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton4, "構造インタフェース反復数");
			// 
			// radioButton5
			// 
			this.radioButton5.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton5.Checked = true;
			this.radioButton5.TabStop = true;
			this.radioButton5.Location = new System.Drawing.Point(78, 70);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(30, 20);
			this.radioButton5.TabIndex = 8;
			this.radioButton5.Text = "3";
			this.radioButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton5, "構造インタフェース反復数");
			// 
			// radioButton6
			// 
			this.radioButton6.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton6.Location = new System.Drawing.Point(110, 70);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(30, 20);
			this.radioButton6.TabIndex = 9;
			this.radioButton6.Text = "4";
			this.radioButton6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton6, "構造インタフェース反復数");
			// 
			// checkBox27
			// 
			this.checkBox27.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox27.Location = new System.Drawing.Point(4, 94);
			this.checkBox27.Name = "checkBox27";
			this.checkBox27.Size = new System.Drawing.Size(90, 20);
			this.checkBox27.TabIndex = 10;
			this.checkBox27.Text = "ひずみ・応力";
			this.checkBox27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox27, "周波数毎のひずみ・応力（勾配）を保存");
			this.checkBox27.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox27.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox28
			// 
			this.checkBox28.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox28.Checked = true;
			this.checkBox28.Location = new System.Drawing.Point(98, 94);
			this.checkBox28.Name = "checkBox28";
			this.checkBox28.Size = new System.Drawing.Size(56, 20);
			this.checkBox28.TabIndex = 11;
			this.checkBox28.Text = "ﾌﾟﾛｯﾄ";
			this.checkBox28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox28, "計算中に指定節点の応答をプロット");
			this.checkBox28.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox28.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button27
			// 
			this.button27.Location = new System.Drawing.Point(4, 118);
			this.button27.Name = "button27";
			this.button27.Size = new System.Drawing.Size(60, 22);
			this.button27.TabIndex = 12;
			this.button27.Text = "実行";
			this.button27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button27, "調和応答計算の実行");
			this.button27.Click += new System.EventHandler(this.button27_Click);
			this.button27.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button27.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button29
			// 
			this.button29.Location = new System.Drawing.Point(68, 118);
			this.button29.Name = "button29";
			this.button29.Size = new System.Drawing.Size(60, 22);
			this.button29.TabIndex = 13;
			this.button29.Text = "中止";
			this.button29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button29, "調和応答計算の実行中止");
			this.button29.Click += new System.EventHandler(this.button29_Click);
			this.button29.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button29.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label61
			// 
			this.label61.Location = new System.Drawing.Point(4, 148);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(32, 16);
			this.label61.TabIndex = 14;
			this.label61.Text = "節点";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label108
			// 
			this.label108.BackColor = System.Drawing.Color.Black;
			this.label108.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label108.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label108.ForeColor = System.Drawing.Color.Aqua;
			this.label108.Location = new System.Drawing.Point(38, 146);
			this.label108.Name = "label108";
			this.label108.Size = new System.Drawing.Size(56, 18);
			this.label108.TabIndex = 15;
			this.label108.Text = "0";
			this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip2.SetToolTip(this.label108, "プロットする節点");
			// 
			// button28
			// 
			this.button28.Location = new System.Drawing.Point(98, 146);
			this.button28.Name = "button28";
			this.button28.Size = new System.Drawing.Size(70, 20);
			this.button28.TabIndex = 16;
			this.button28.Text = "節点指定";
			this.button28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button28, "プロットする節点のカーソル指定");
			this.button28.Click += new System.EventHandler(this.button28_Click);
			this.button28.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button28.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label62
			// 
			this.label62.Location = new System.Drawing.Point(4, 170);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(32, 16);
			this.label62.TabIndex = 17;
			this.label62.Text = "ｽﾃｯﾌﾟ";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label100
			// 
			this.label100.BackColor = System.Drawing.Color.Black;
			this.label100.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label100.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label100.ForeColor = System.Drawing.Color.Aqua;
			this.label100.Location = new System.Drawing.Point(38, 168);
			this.label100.Name = "label100";
			this.label100.Size = new System.Drawing.Size(56, 18);
			this.label100.TabIndex = 18;
			this.label100.Text = "0";
			this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip2.SetToolTip(this.label100, "計算済みの周波数ステップ");
			// 
			// label63
			// 
			this.label63.Location = new System.Drawing.Point(96, 170);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(12, 16);
			this.label63.TabIndex = 19;
			this.label63.Text = "/";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label114
			// 
			this.label114.BackColor = System.Drawing.Color.Black;
			this.label114.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label114.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label114.ForeColor = System.Drawing.Color.Aqua;
			this.label114.Location = new System.Drawing.Point(110, 168);
			this.label114.Name = "label114";
			this.label114.Size = new System.Drawing.Size(56, 18);
			this.label114.TabIndex = 20;
			this.label114.Text = "0";
			this.label114.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip2.SetToolTip(this.label114, "周波数ステップ数");
			// 
			// label110
			// 
			this.label110.BackColor = System.Drawing.Color.Black;
			this.label110.ForeColor = System.Drawing.Color.Black;
			this.label110.Location = new System.Drawing.Point(4, 192);
			this.label110.Name = "label110";
			this.label110.Size = new System.Drawing.Size(110, 14);
			this.label110.TabIndex = 21;
			this.label110.Text = "NODE:";
			this.label110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label111
			// 
			this.label111.BackColor = System.Drawing.Color.Black;
			this.label111.ForeColor = System.Drawing.Color.Black;
			this.label111.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label111.Location = new System.Drawing.Point(114, 192);
			this.label111.Name = "label111";
			this.label111.Size = new System.Drawing.Size(102, 14);
			this.label111.TabIndex = 22;
			this.label111.Text = "応答 (dB)";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Black;
			this.pictureBox1.Location = new System.Drawing.Point(4, 206);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(212, 96);
			this.pictureBox1.TabIndex = 23;
			// 
			// label115
			// 
			this.label115.BackColor = System.Drawing.Color.Black;
			this.label115.Location = new System.Drawing.Point(4, 302);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(14, 14);
			this.label115.TabIndex = 24;
			this.label115.Text = "";
			this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label112
			// 
			this.label112.BackColor = System.Drawing.Color.Black;
			this.label112.ForeColor = System.Drawing.Color.Black;
			this.label112.Location = new System.Drawing.Point(18, 302);
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size(36, 14);
			this.label112.TabIndex = 25;
			this.label112.Text = "実部";
			this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label116
			// 
			this.label116.BackColor = System.Drawing.Color.Black;
			this.label116.Location = new System.Drawing.Point(54, 302);
			this.label116.Name = "label116";
			this.label116.Size = new System.Drawing.Size(14, 14);
			this.label116.TabIndex = 26;
			this.label116.Text = "";
			this.label116.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label117
			// 
			this.label117.BackColor = System.Drawing.Color.Black;
			this.label117.ForeColor = System.Drawing.Color.Black;
			this.label117.Location = new System.Drawing.Point(68, 302);
			this.label117.Name = "label117";
			this.label117.Size = new System.Drawing.Size(36, 14);
			this.label117.TabIndex = 27;
			this.label117.Text = "虚部";
			this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label119
			// 
			this.label119.BackColor = System.Drawing.Color.Black;
			this.label119.ForeColor = System.Drawing.Color.Black;
			this.label119.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label119.Location = new System.Drawing.Point(104, 302);
			this.label119.Name = "label119";
			this.label119.Size = new System.Drawing.Size(112, 14);
			this.label119.TabIndex = 28;
			this.label119.Text = "周波数 →";
			// 
			// label90
			// 
			this.label90.BackColor = System.Drawing.Color.Black;
			this.label90.ForeColor = System.Drawing.Color.Gray;
			this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label90.Location = new System.Drawing.Point(4, 4);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(68, 16);
			this.label90.TabIndex = 0;
			this.label90.Text = "動解析";
			this.toolTip2.SetToolTip(this.label90, "動解析・熱過渡の結果を出力");
			// 
			// label99
			// 
			this.label99.BackColor = System.Drawing.Color.Black;
			this.label99.ForeColor = System.Drawing.Color.Gray;
			this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label99.Location = new System.Drawing.Point(76, 4);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(68, 16);
			this.label99.TabIndex = 1;
			this.label99.Text = "調和応答";
			this.toolTip2.SetToolTip(this.label99, "調和応答の結果を出力");
			// 
			// label91
			// 
			this.label91.BackColor = System.Drawing.Color.Black;
			this.label91.ForeColor = System.Drawing.Color.Gray;
			this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label91.Location = new System.Drawing.Point(148, 4);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(68, 16);
			this.label91.TabIndex = 2;
			this.label91.Text = "固有値";
			this.toolTip2.SetToolTip(this.label91, "固有モードを出力");
			// 
			// checkBox6
			// 
			this.checkBox6.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox6.Enabled = false;
			this.checkBox6.Location = new System.Drawing.Point(4, 26);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(50, 20);
			this.checkBox6.TabIndex = 3;
			this.checkBox6.Text = "u";
			this.checkBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox6, "x方向変位");
			this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			this.checkBox6.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox6.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox8
			// 
			this.checkBox8.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox8.Enabled = false;
			this.checkBox8.Location = new System.Drawing.Point(57, 26);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new System.Drawing.Size(50, 20);
			this.checkBox8.TabIndex = 4;
			this.checkBox8.Text = "v";
			this.checkBox8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox8, "y方向変位");
			this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
			this.checkBox8.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox8.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox9
			// 
			this.checkBox9.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox9.Enabled = false;
			this.checkBox9.Location = new System.Drawing.Point(110, 26);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Size = new System.Drawing.Size(50, 20);
			this.checkBox9.TabIndex = 5;
			this.checkBox9.Text = "|U|";
			this.checkBox9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox9, "変位の大きさ（絶対値）");
			this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
			this.checkBox9.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox9.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox11
			// 
			this.checkBox11.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox11.Enabled = false;
			this.checkBox11.Location = new System.Drawing.Point(163, 26);
			this.checkBox11.Name = "checkBox11";
			this.checkBox11.Size = new System.Drawing.Size(50, 20);
			this.checkBox11.TabIndex = 6;
			this.checkBox11.Text = "T";
			this.checkBox11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox11, "温度");
			this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
			this.checkBox11.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox11.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox12
			// 
			this.checkBox12.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox12.Enabled = false;
			this.checkBox12.Location = new System.Drawing.Point(4, 50);
			this.checkBox12.Name = "checkBox12";
			this.checkBox12.Size = new System.Drawing.Size(50, 20);
			this.checkBox12.TabIndex = 7;
			this.checkBox12.Text = "εx";
			this.checkBox12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox12, "ひずみx成分");
			this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
			this.checkBox12.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox12.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox13
			// 
			this.checkBox13.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox13.Enabled = false;
			this.checkBox13.Location = new System.Drawing.Point(57, 50);
			this.checkBox13.Name = "checkBox13";
			this.checkBox13.Size = new System.Drawing.Size(50, 20);
			this.checkBox13.TabIndex = 8;
			this.checkBox13.Text = "εy";
			this.checkBox13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox13, "ひずみy成分");
			this.checkBox13.CheckedChanged += new System.EventHandler(this.checkBox13_CheckedChanged);
			this.checkBox13.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox13.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox14
			// 
			this.checkBox14.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox14.Enabled = false;
			this.checkBox14.Location = new System.Drawing.Point(110, 50);
			this.checkBox14.Name = "checkBox14";
			this.checkBox14.Size = new System.Drawing.Size(50, 20);
			this.checkBox14.TabIndex = 9;
			this.checkBox14.Text = "εz";
			this.checkBox14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox14, "ひずみz（θ）成分");
			this.checkBox14.CheckedChanged += new System.EventHandler(this.checkBox14_CheckedChanged);
			this.checkBox14.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox14.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox15
			// 
			this.checkBox15.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox15.Enabled = false;
			this.checkBox15.Location = new System.Drawing.Point(163, 50);
			this.checkBox15.Name = "checkBox15";
			this.checkBox15.Size = new System.Drawing.Size(50, 20);
			this.checkBox15.TabIndex = 10;
			this.checkBox15.Text = "γxy";
			this.checkBox15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox15, "せん断ひずみ");
			this.checkBox15.CheckedChanged += new System.EventHandler(this.checkBox15_CheckedChanged);
			this.checkBox15.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox15.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox16
			// 
			this.checkBox16.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox16.Enabled = false;
			this.checkBox16.Location = new System.Drawing.Point(4, 74);
			this.checkBox16.Name = "checkBox16";
			this.checkBox16.Size = new System.Drawing.Size(50, 20);
			this.checkBox16.TabIndex = 11;
			this.checkBox16.Text = "σx";
			this.checkBox16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox16, "応力x成分");
			this.checkBox16.CheckedChanged += new System.EventHandler(this.checkBox16_CheckedChanged);
			this.checkBox16.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox16.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox17
			// 
			this.checkBox17.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox17.Enabled = false;
			this.checkBox17.Location = new System.Drawing.Point(57, 74);
			this.checkBox17.Name = "checkBox17";
			this.checkBox17.Size = new System.Drawing.Size(50, 20);
			this.checkBox17.TabIndex = 12;
			this.checkBox17.Text = "σy";
			this.checkBox17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox17, "応力y成分");
			this.checkBox17.CheckedChanged += new System.EventHandler(this.checkBox17_CheckedChanged);
			this.checkBox17.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox17.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox18
			// 
			this.checkBox18.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox18.Enabled = false;
			this.checkBox18.Location = new System.Drawing.Point(110, 74);
			this.checkBox18.Name = "checkBox18";
			this.checkBox18.Size = new System.Drawing.Size(50, 20);
			this.checkBox18.TabIndex = 13;
			this.checkBox18.Text = "σz";
			this.checkBox18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox18, "応力z（θ）成分");
			this.checkBox18.CheckedChanged += new System.EventHandler(this.checkBox18_CheckedChanged);
			this.checkBox18.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox18.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox19
			// 
			this.checkBox19.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox19.Enabled = false;
			this.checkBox19.Location = new System.Drawing.Point(163, 74);
			this.checkBox19.Name = "checkBox19";
			this.checkBox19.Size = new System.Drawing.Size(50, 20);
			this.checkBox19.TabIndex = 14;
			this.checkBox19.Text = "τxy";
			this.checkBox19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox19, "せん断応力");
			this.checkBox19.CheckedChanged += new System.EventHandler(this.checkBox19_CheckedChanged);
			this.checkBox19.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox19.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox20
			// 
			this.checkBox20.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox20.Enabled = false;
			this.checkBox20.Location = new System.Drawing.Point(4, 98);
			this.checkBox20.Name = "checkBox20";
			this.checkBox20.Size = new System.Drawing.Size(50, 20);
			this.checkBox20.TabIndex = 15;
			this.checkBox20.Text = "σ1";
			this.checkBox20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox20, "最大主応力");
			this.checkBox20.CheckedChanged += new System.EventHandler(this.checkBox20_CheckedChanged);
			this.checkBox20.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox20.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox21
			// 
			this.checkBox21.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox21.Enabled = false;
			this.checkBox21.Location = new System.Drawing.Point(57, 98);
			this.checkBox21.Name = "checkBox21";
			this.checkBox21.Size = new System.Drawing.Size(50, 20);
			this.checkBox21.TabIndex = 16;
			this.checkBox21.Text = "σ2";
			this.checkBox21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox21, "最小主応力");
			this.checkBox21.CheckedChanged += new System.EventHandler(this.checkBox21_CheckedChanged);
			this.checkBox21.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox21.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox22
			// 
			this.checkBox22.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox22.Enabled = false;
			this.checkBox22.Location = new System.Drawing.Point(110, 98);
			this.checkBox22.Name = "checkBox22";
			this.checkBox22.Size = new System.Drawing.Size(50, 20);
			this.checkBox22.TabIndex = 17;
			this.checkBox22.Text = "σM";
			this.checkBox22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox22, "ミーゼス相当応力");
			this.checkBox22.CheckedChanged += new System.EventHandler(this.checkBox22_CheckedChanged);
			this.checkBox22.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox22.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox24
			// 
			this.checkBox24.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox24.Enabled = false;
			this.checkBox24.Location = new System.Drawing.Point(4, 122);
			this.checkBox24.Name = "checkBox24";
			this.checkBox24.Size = new System.Drawing.Size(50, 20);
			this.checkBox24.TabIndex = 18;
			this.checkBox24.Text = "T 'x";
			this.checkBox24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox24, "温度勾配x成分");
			this.checkBox24.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
			this.checkBox24.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox24.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox25
			// 
			this.checkBox25.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox25.Enabled = false;
			this.checkBox25.Location = new System.Drawing.Point(57, 122);
			this.checkBox25.Name = "checkBox25";
			this.checkBox25.Size = new System.Drawing.Size(50, 20);
			this.checkBox25.TabIndex = 19;
			this.checkBox25.Text = "T 'y";
			this.checkBox25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox25, "温度勾配y成分");
			this.checkBox25.CheckedChanged += new System.EventHandler(this.checkBox25_CheckedChanged);
			this.checkBox25.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox25.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox26
			// 
			this.checkBox26.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox26.Enabled = false;
			this.checkBox26.Location = new System.Drawing.Point(110, 122);
			this.checkBox26.Name = "checkBox26";
			this.checkBox26.Size = new System.Drawing.Size(50, 20);
			this.checkBox26.TabIndex = 20;
			this.checkBox26.Text = "|T '|";
			this.checkBox26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox26, "温度勾配の大きさ（絶対値）");
			this.checkBox26.CheckedChanged += new System.EventHandler(this.checkBox26_CheckedChanged);
			this.checkBox26.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox26.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button21
			// 
			this.button21.Location = new System.Drawing.Point(4, 150);
			this.button21.Name = "button21";
			this.button21.Size = new System.Drawing.Size(70, 20);
			this.button21.TabIndex = 21;
			this.button21.Text = "節点指定";
			this.button21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button21, "出力する節点のカーソル指定");
			this.button21.Click += new System.EventHandler(this.button21_Click);
			this.button21.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button21.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label96
			// 
			this.label96.BackColor = System.Drawing.Color.Black;
			this.label96.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label96.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label96.ForeColor = System.Drawing.Color.Aqua;
			this.label96.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.label96.Location = new System.Drawing.Point(78, 150);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(138, 40);
			this.label96.TabIndex = 22;
			this.label96.Text = "";
			this.toolTip2.SetToolTip(this.label96, "出力する節点");
			// 
			// button23
			// 
			this.button23.Location = new System.Drawing.Point(4, 196);
			this.button23.Name = "button23";
			this.button23.Size = new System.Drawing.Size(70, 20);
			this.button23.TabIndex = 23;
			this.button23.Text = "要素指定";
			this.button23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.button23, "出力する要素のカーソル指定");
			this.button23.Click += new System.EventHandler(this.button23_Click);
			this.button23.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button23.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label97
			// 
			this.label97.BackColor = System.Drawing.Color.Black;
			this.label97.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label97.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label97.ForeColor = System.Drawing.Color.Aqua;
			this.label97.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.label97.Location = new System.Drawing.Point(78, 196);
			this.label97.Name = "label97";
			this.label97.Size = new System.Drawing.Size(138, 40);
			this.label97.TabIndex = 24;
			this.label97.Text = "";
			this.toolTip2.SetToolTip(this.label97, "出力する要素");
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Black;
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label7.ForeColor = System.Drawing.Color.Aqua;
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label7.Location = new System.Drawing.Point(4, 446);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(228, 18);
			this.label7.TabIndex = 4;
			this.label7.Text = "";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(4, 468);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(228, 14);
			this.progressBar1.TabIndex = 5;
			// 
			// label27
			// 
			this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label27.Location = new System.Drawing.Point(4, 487);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(14, 14);
			this.label27.TabIndex = 6;
			this.label27.Text = "";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label27, "変形計算中");
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(20, 486);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(44, 16);
			this.label26.TabIndex = 7;
			this.label26.Text = "変形";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label28
			// 
			this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label28.Location = new System.Drawing.Point(70, 487);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(14, 14);
			this.label28.TabIndex = 8;
			this.label28.Text = "";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label28, "熱伝導計算中");
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(86, 486);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(60, 16);
			this.label30.TabIndex = 9;
			this.label30.Text = "熱伝導";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label35
			// 
			this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label35.Location = new System.Drawing.Point(152, 487);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(14, 14);
			this.label35.TabIndex = 10;
			this.label35.Text = "";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label35, "固有値計算中");
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(168, 486);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(60, 16);
			this.label34.TabIndex = 11;
			this.label34.Text = "固有値";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label21
			// 
			this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label21.Location = new System.Drawing.Point(4, 506);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(44, 16);
			this.label21.TabIndex = 12;
			this.label21.Text = "ﾊﾞﾝﾄﾞ";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label21, "バンド幅計算");
			// 
			// label23
			// 
			this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label23.Location = new System.Drawing.Point(50, 506);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(44, 16);
			this.label23.TabIndex = 13;
			this.label23.Text = "剛性";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label23, "剛性マトリックス作成");
			// 
			// label24
			// 
			this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label24.Location = new System.Drawing.Point(96, 506);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(44, 16);
			this.label24.TabIndex = 14;
			this.label24.Text = "荷重";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label24, "荷重ベクトル作成");
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Location = new System.Drawing.Point(142, 506);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 16);
			this.label5.TabIndex = 15;
			this.label5.Text = "ｿﾙﾊﾞｰ";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label5, "連立方程式の求解");
			// 
			// label25
			// 
			this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label25.Location = new System.Drawing.Point(188, 506);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(44, 16);
			this.label25.TabIndex = 16;
			this.label25.Text = "応力";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.label25, "応力・勾配の計算");
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(4, 528);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(90, 16);
			this.label31.TabIndex = 17;
			this.label31.Text = "計算時間(秒)";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label32
			// 
			this.label32.BackColor = System.Drawing.Color.Black;
			this.label32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label32.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label32.ForeColor = System.Drawing.Color.Aqua;
			this.label32.Location = new System.Drawing.Point(96, 526);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(90, 18);
			this.label32.TabIndex = 18;
			this.label32.Text = "";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// toolTip2
			// 
			this.toolTip2.Active = false;
			// 
			// imageList1
			// 
			// 荷重波形の表示 (0:OFF 1:矩形波 2:サイン波)。画像はまだ無いので空の画像。
			this.imageList1.ImageSize = new System.Drawing.Size(24, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.Add(new System.Drawing.Bitmap(24, 16));
			this.imageList1.Images.Add(new System.Drawing.Bitmap(24, 16));
			this.imageList1.Images.Add(new System.Drawing.Bitmap(24, 16));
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
			// Form3
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(236, 548);
			this.ContextMenu = this.contextMenu1;
			this.ControlBox = false;
			this.Controls.Add(this.label32);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button12);
			this.Controls.Add(this.checkBox3);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form3";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "解析計算";
			this.Load += new System.EventHandler(this.Form3_Load);
			this.groupBox1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// 出力要素のカーソル指定 (MDraw.MFlag95 がボタンを点灯)
		private void button23_Click(object sender, System.EventArgs e) {

			// Ignored while any run holds V.bWorkFlag.
			if (V.bWorkFlag) {
				return;
			}
			// Needs elements, V.bAFlag, and at least one of V.bCalcDyn, bCalcHDyn, bCalcEigen or
			// bCalcHarm; when all four are false the click does nothing.
			if (V.iNE == 0 || !V.bAFlag || (!V.bCalcDyn && !V.bCalcHDyn 
				&& !V.bCalcEigen && !V.bCalcHarm)) {
				return;
			}

			frm1.statusBarPanel4.Text="";
			// Drops the previous element list, so each pick starts empty and label97 matches it.
			V.iNElemOut =0;
			V.iElemOut = new int [0];
			label97.Text="";

			model.DrawReset();
			model.ModeReset();
			// Mode 95 is the element-pick mode; the button is tinted with V.MSColor[10] to show it
			// is active.
			V.iMFlag = 95;
			model.LampOff();
			button23.BackColor = V.MSColor[10];
		
			// Unlike button28, box and region selection stay on, so several elements can be taken
			// in one drag.
			V.bBoxFlag=true;
			V.bRegFlag=true;

		}

		// 調和応答をプロットする節点のカーソル指定 (MDraw.MFlag96 が1節点だけ残して label108 に書く)
		private void button28_Click(object sender, System.EventArgs e) {

			if (V.bWorkFlag) {
				return;
			}
			// Only nodes are needed here, with no check that any results exist.
			if (V.iNP == 0) {
				return;
			}

			frm1.statusBarPanel4.Text="";

			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 96;
			model.LampOff();
			button28.BackColor = V.MSColor[10];

			// 1節点の指定なので枠選択はしない
			V.bBoxFlag=false;
			V.bRegFlag=false;
		}

		// 調和応答計算
		private void button27_Click(object sender, System.EventArgs e) {
        
			// Nothing to solve without elements.
			if (V.iNE == 0 ) {
				return;
			}
			if (V.bWorkFlag) {
				return;
			}
			// Set before any work so button23, button28 and a second press of this button return
			// at once.
			V.bWorkFlag = true;

			if (V.bCollect) {
				GC.Collect();
			}
			// バックアップ保存
			model.BackUPSave("***");

			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			frm1.statusBarPanel4.Text="";

			// Leaves any pick mode, so a half-finished pick does not stay live during the run.
			V.iMFlag = 0;
			V.strCalcInfo1 = "";
			V.strCalcInfo2 = "";
			V.strCalcDate=DateTime.Today.ToString();
			// Start time and date are recorded before the run for the calculation to use.
			V.StartTime = DateTime.Now;
			
			label32.Text = "0";
			
			// Focus moves to the stop button before the call that does not return until the run
			// ends.
			button29.Focus();
			calc.ExeHarm();

			// The undo state is cleared and its tooltip says there is nothing to undo, even though
			// a backup was saved above.
			V.BackUPFlag = false;
			frm1.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";

			if (V.bCollect) {
				GC.Collect();
			}

			// Both flags are cleared together, so a stop request made during this run does not
			// cancel the next one.
			V.bWorkFlag = false;
			V.bStopFlag = false;

            // Repaints only when V.iPFlag is 2; in any other view the display is left as it was.
            if (V.iPFlag == 2) {
                mdraw.RefreshDraw();
            }
		}

		// 調和応答計算の中止
		private void button29_Click(object sender, System.EventArgs e) {
        
			// Acts only while V.bHarmFlag is set, so pressing stop with no harmonic run in
			// progress sets nothing.
			if (V.bHarmFlag) {
				V.bStopFlag = true;
				Application.DoEvents();
				model.WaitCursor(false,0);
			}
		}

		// ボタン・チェックボックスのマウスオーバー表示
		private void control_MouseEnter(object sender, System.EventArgs e) {
			Control c = (Control)sender;
			// Tints only a control still at the default colour, so a button lit with V.MSColor[10]
			// as an active mode keeps its colour.
			if (c.BackColor == SystemColors.Control) c.BackColor = V.CButton;
		}

		private void control_MouseLeave(object sender, System.EventArgs e) {
			Control c = (Control)sender;
			// Restores only if the hover tint is still there; if a click recoloured the button
			// while hovering, for example button23_Click, that colour is kept.
			if (c.BackColor == V.CButton) c.BackColor = SystemColors.Control;
		}

	}
}
