/*
 * Keeps the shared step index V.iPostIter. Every navigation button and the play loop go through
 * ShowStep, which clamps the step, calls Model.ReAllocateB, mirrors the number into Form4's
 * textBox9 and redraws through MDraw. Playing is a loop on the UI thread that pumps messages with
 * DoEvents and is steered by BreakFlag, V.bAnimeRec (repeat) and V.bBmpDump (one image file per
 * frame); the check boxes here set the last two flags. Closing only hides the panel, so its
 * settings and file name survive to the next use, and frm1, frm4, mdraw and model must be assigned
 * before any button is pressed.
 */
namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	//--------------------------------------------
	//
	//        Form14 時刻歴プロットパネル
	//
	//--------------------------------------------

	/// <summary>
	/// Tools menu, visualisation, time-history plot (Form1 menuItem67, toolbar button 41). It
	/// steps through and plays the stored steps 0..V.iIterSet of a dynamic, transient or
	/// harmonic result: each step is copied to the display arrays by Model.ReAllocateB and
	/// plotted. BreakFlag stops the playing; Form1 sets it whenever the view or the model
	/// changes under it.
	/// </summary>
	public class Form14 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label label13;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		public System.Windows.Forms.Button button3;
		public System.Windows.Forms.Button button4;
		public System.Windows.Forms.Button button5;
		public System.Windows.Forms.Button button6;
		public System.Windows.Forms.Button button9;
		public System.Windows.Forms.Button button31;
		public System.Windows.Forms.TrackBar trackBar1;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.CheckBox checkBox2;
		public System.Windows.Forms.CheckBox checkBox3;
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.RadioButton radioButton2;
		public System.Windows.Forms.RadioButton radioButton3;
		public System.Windows.Forms.RadioButton radioButton4;
		public System.Windows.Forms.RadioButton radioButton5;
		public System.Windows.Forms.RadioButton radioButton6;
		public System.Windows.Forms.RadioButton radioButton7;
		public System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.ComponentModel.IContainer components;

		public Form1 frm1;
		public Form4 frm4;
		public MDraw mdraw;
		public Model model;
		public VPlot vplot;

		/// <summary>
		/// Set by Stop, Exit, Close and by Form1. The play loop checks it after every DoEvents.
		/// </summary>
		public bool BreakFlag;

		public Form14()
		{
			//
			// Windows Form デザイナのサポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// Does not dispose: stops the playing, clears V.bShowDyn and hides the panel.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// BreakFlag is set first so that a play loop paused inside DoEvents ends at its next
			// check instead of drawing on after the hide.
			BreakFlag = true;
			V.bAnime = false;
			V.bShowDyn = false;
			this.Hide();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.button31 = new System.Windows.Forms.Button();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// label12
			// 
			this.label12.ForeColor = System.Drawing.Color.Navy;
			this.label12.Location = new System.Drawing.Point(8, 11);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(30, 12);
			this.label12.TabIndex = 90;
			this.label12.Text = "NO：";
			this.toolTip1.SetToolTip(this.label12, "表示しているｽﾃｯﾌﾟのNO");
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Black;
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label13.ForeColor = System.Drawing.Color.Aqua;
			this.label13.Location = new System.Drawing.Point(38, 8);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(48, 17);
			this.label13.TabIndex = 91;
			this.label13.Text = "0";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.toolTip1.SetToolTip(this.label13, "現在のｽﾃｯﾌﾟNO");
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.Navy;
			this.label5.Location = new System.Drawing.Point(92, 11);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(30, 12);
			this.label5.TabIndex = 92;
			this.label5.Text = "時刻：";
			this.toolTip1.SetToolTip(this.label5, "表示しているｽﾃｯﾌﾟの時刻（周波数応答では周波数）");
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Black;
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.Aqua;
			this.label6.Location = new System.Drawing.Point(124, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 17);
			this.label6.TabIndex = 93;
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.toolTip1.SetToolTip(this.label6, "現在のｽﾃｯﾌﾟの時刻");
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(12, 32);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(48, 20);
			this.button1.TabIndex = 1;
			this.button1.Text = "最初";
			this.toolTip1.SetToolTip(this.button1, "最初のｽﾃｯﾌﾟを表示");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(60, 32);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(48, 20);
			this.button2.TabIndex = 2;
			this.button2.Text = "<< 前";
			this.toolTip1.SetToolTip(this.button2, "１つ前のｽﾃｯﾌﾟを表示");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(108, 32);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(48, 20);
			this.button3.TabIndex = 3;
			this.button3.Text = "次 >>";
			this.toolTip1.SetToolTip(this.button3, "１つ後のｽﾃｯﾌﾟを表示");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(156, 32);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(48, 20);
			this.button4.TabIndex = 4;
			this.button4.Text = "最後";
			this.toolTip1.SetToolTip(this.button4, "最後のｽﾃｯﾌﾟを表示");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// trackBar1
			// 
			this.trackBar1.LargeChange = 2;
			this.trackBar1.Location = new System.Drawing.Point(8, 60);
			this.trackBar1.Maximum = 9;
			this.trackBar1.Minimum = 1;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(72, 45);
			this.trackBar1.TabIndex = 5;
			this.toolTip1.SetToolTip(this.trackBar1, "再生のｽﾋﾟｰﾄﾞ");
			this.trackBar1.Value = 5;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label1.Location = new System.Drawing.Point(14, 90);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(18, 10);
			this.label1.TabIndex = 97;
			this.label1.Text = "遅";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label2.Location = new System.Drawing.Point(59, 90);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(13, 10);
			this.label2.TabIndex = 98;
			this.label2.Text = "速";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(82, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 16);
			this.label3.TabIndex = 102;
			this.label3.Text = "ｽﾃｯﾌﾟ間隔：";
			this.toolTip1.SetToolTip(this.label3, "再生で１コマごとに進めるｽﾃｯﾌﾟ数");
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Location = new System.Drawing.Point(148, 56);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(56, 19);
			this.textBox1.TabIndex = 6;
			this.textBox1.Text = "1";
			this.toolTip1.SetToolTip(this.textBox1, "再生で１コマごとに進めるｽﾃｯﾌﾟ数（ﾃﾞﾌｫﾙﾄ値=1）");
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(82, 80);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(48, 24);
			this.button5.TabIndex = 7;
			this.button5.Text = "ｽﾀｰﾄ";
			this.toolTip1.SetToolTip(this.button5, "時刻歴の再生のｽﾀｰﾄ");
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(130, 80);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(48, 24);
			this.button6.TabIndex = 8;
			this.button6.Text = "ｽﾄｯﾌﾟ";
			this.toolTip1.SetToolTip(this.button6, "時刻歴の再生のｽﾄｯﾌﾟ");
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Location = new System.Drawing.Point(188, 86);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 12);
			this.label4.TabIndex = 156;
			this.toolTip1.SetToolTip(this.label4, "再生中（赤色）");
			// 
			// checkBox2
			// 
			this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox2.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox2.Location = new System.Drawing.Point(42, 110);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(120, 20);
			this.checkBox2.TabIndex = 9;
			this.checkBox2.Text = "繰り返し再生";
			this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox2, "最後のｽﾃｯﾌﾟの次は最初に戻って再生を続ける");
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox3
			// 
			this.checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox3.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox3.Location = new System.Drawing.Point(42, 138);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(120, 20);
			this.checkBox3.TabIndex = 10;
			this.checkBox3.Text = "BMPﾀﾞﾝﾌﾟon";
			this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox3, "再生とともに画面のBMPをﾌｧｲﾙに出力");
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 163);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(36, 16);
			this.label8.TabIndex = 185;
			this.label8.Text = "場所：";
			this.toolTip1.SetToolTip(this.label8, "出力するﾌｫﾙﾀﾞ");
			// 
			// textBox2
			// 
			this.textBox2.Enabled = false;
			this.textBox2.Location = new System.Drawing.Point(42, 160);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(120, 19);
			this.textBox2.TabIndex = 11;
			this.toolTip1.SetToolTip(this.textBox2, "出力ﾌｧｲﾙの場所（ﾌｫﾙﾀﾞ）");
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(162, 160);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(45, 20);
			this.button9.TabIndex = 12;
			this.button9.Text = "参照...";
			this.toolTip1.SetToolTip(this.button9, "出力するﾌｫﾙﾀﾞとﾌｧｲﾙ（ｹｰｽ）名の参照");
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(4, 183);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(40, 16);
			this.label9.TabIndex = 186;
			this.label9.Text = "ﾌｧｲﾙ：";
			this.toolTip1.SetToolTip(this.label9, "出力するﾌｧｲﾙ名（拡張子を除く）");
			// 
			// textBox3
			// 
			this.textBox3.Enabled = false;
			this.textBox3.Location = new System.Drawing.Point(42, 180);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(120, 19);
			this.textBox3.TabIndex = 13;
			this.toolTip1.SetToolTip(this.textBox3, "出力ﾌｧｲﾙ（ｹｰｽ）名");
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label7.Location = new System.Drawing.Point(163, 186);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(45, 16);
			this.label7.TabIndex = 187;
			this.label7.Text = "_NO.bmp";
			this.toolTip1.SetToolTip(this.label7, "_(ｽﾃｯﾌﾟNO).(BMPの種類)");
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 209);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(52, 16);
			this.label10.TabIndex = 188;
			this.label10.Text = "ﾌｫｰﾏｯﾄ：";
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(68, 208);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(44, 16);
			this.radioButton1.TabIndex = 14;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "bmp";
			this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(120, 208);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(44, 16);
			this.radioButton2.TabIndex = 15;
			this.radioButton2.Text = "jpg";
			this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(172, 208);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(36, 16);
			this.radioButton3.TabIndex = 16;
			this.radioButton3.Text = "gif";
			this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
			// 
			// radioButton4
			// 
			this.radioButton4.Location = new System.Drawing.Point(16, 224);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(44, 16);
			this.radioButton4.TabIndex = 17;
			this.radioButton4.Text = "png";
			this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
			// 
			// radioButton5
			// 
			this.radioButton5.Location = new System.Drawing.Point(68, 224);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(44, 16);
			this.radioButton5.TabIndex = 18;
			this.radioButton5.Text = "wmf";
			this.radioButton5.Click += new System.EventHandler(this.radioButton5_Click);
			// 
			// radioButton6
			// 
			this.radioButton6.Location = new System.Drawing.Point(120, 224);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(44, 16);
			this.radioButton6.TabIndex = 19;
			this.radioButton6.Text = "emf";
			this.radioButton6.Click += new System.EventHandler(this.radioButton6_Click);
			// 
			// radioButton7
			// 
			this.radioButton7.Location = new System.Drawing.Point(172, 224);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(36, 16);
			this.radioButton7.TabIndex = 20;
			this.radioButton7.Text = "tif";
			this.radioButton7.Click += new System.EventHandler(this.radioButton7_Click);
			// 
			// label11
			// 
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Location = new System.Drawing.Point(2, 132);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(208, 112);
			this.label11.TabIndex = 189;
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(68, 252);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(92, 24);
			this.button31.TabIndex = 22;
			this.button31.Text = "終了";
			this.toolTip1.SetToolTip(this.button31, "時刻歴ﾌﾟﾛｯﾄの終了");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox1.Location = new System.Drawing.Point(172, 252);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(32, 24);
			this.checkBox1.TabIndex = 23;
			this.checkBox1.Text = "Top";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox1, "ﾊﾟﾈﾙを画面トップに表示");
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
			// 
			// Form14
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(212, 284);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.radioButton7);
			this.Controls.Add(this.radioButton6);
			this.Controls.Add(this.radioButton5);
			this.Controls.Add(this.radioButton4);
			this.Controls.Add(this.radioButton3);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.button9);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.checkBox3);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.button6);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.trackBar1);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form14";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "時刻歴プロット";
			this.TopMost = true;
			this.Activated += new System.EventHandler(this.Form14_Activated);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		/// <summary>
		/// True when a stored time history (dynamic, transient or harmonic) is there to show.
		/// </summary>
		private bool HasSteps()
		{
			// The non-short-circuit operators read all four flags every time. The result is true
			// only with V.bAFlag plus at least one of the three result kinds.
			return V.bAFlag & (V.bCalcDyn | V.bCalcHDyn | V.bCalcHarm);
		}


		/// <summary>
		/// Shows step n, held to 0..V.iIterSet: copies it to the display arrays, updates the step
		/// boxes here and on the plot panel, and redraws.
		/// </summary>
		private void ShowStep(int n)
		{
			// Example: with V.iIterSet = 100, Next on step 100 asks for 101 and stays at 100, and
			// Prev on step 0 asks for -1 and stays at 0. At either end the same step is simply
			// redrawn.
			if (n > V.iIterSet)
			{
				n = V.iIterSet;
			}
			if (n < 0)
			{
				n = 0;
			}
			// V.iPostIter is the only record of the shown step; Prev, Next and the play loop all
			// count from it.
			V.iPostIter = n;
			model.ReAllocateB();
			frm4.textBox9.Text = n.ToString();
			this.label13.Text = n.ToString();
			try
			{
				// If V.dTimeDyn has no entry n, the time box is left empty rather than the step
				// failing.
				this.label6.Text = string.Format("{0:E3}", V.dTimeDyn[n]);
			}
			catch
			{
				this.label6.Text = "";
			}
			mdraw.RefreshDraw();
		}


		private void button1_Click(object sender, System.EventArgs e)
		{
			if (V.bWorkFlag | !HasSteps())
			{
				return;
			}
			ShowStep(0);
		}


		private void button2_Click(object sender, System.EventArgs e)
		{
			if (V.bWorkFlag | !HasSteps())
			{
				return;
			}
			ShowStep(V.iPostIter - 1);
		}


		private void button3_Click(object sender, System.EventArgs e)
		{
			if (V.bWorkFlag | !HasSteps())
			{
				return;
			}
			ShowStep(V.iPostIter + 1);
		}


		private void button4_Click(object sender, System.EventArgs e)
		{
			if (V.bWorkFlag | !HasSteps())
			{
				return;
			}
			ShowStep(V.iIterSet);
		}


		/// <summary>
		/// Plays the steps from the one shown, textBox1 steps per frame, until Stop or BreakFlag.
		/// The frame interval follows the speed bar as on the eigenvector panel: 100 / t ms with
		/// t = 0.4375 × value + 0.0625, about 44 ms at the default 5. At the last step the play
		/// ends, or starts again from step 0 with checkBox2 on.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			// Playing needs V.iPFlag to be exactly 2; any other value returns with nothing
			// changed.
			if (V.iPFlag != 2)
			{
				return;
			}
			if (V.bWorkFlag | !HasSteps())
			{
				return;
			}
			int inc;
			try
			{
				// Examples: "abc" and "0" both become 1. The value is written back so the box
				// shows the step count actually used.
				inc = int.Parse(this.textBox1.Text);
			}
			catch
			{
				inc = 1;
			}
			if (inc < 1)
			{
				inc = 1;
			}
			this.textBox1.Text = inc.ToString();

			V.bAnime = true;
			BreakFlag = false;
			// Focus moves to Stop so that Space or Enter stops the play.
			this.button6.Focus();
			System.DateTime time0 = System.DateTime.Now;
			double f;
			double t;
			int n;
			do
			{
				// label4 turns red while the loop waits and returns to grey on each frame, so it
				// flickers during playback.
				this.label4.BackColor = Color.Red;
				// The loop runs on the UI thread; DoEvents is where Stop, Exit and the other
				// panels get through, and BreakFlag is how they end it.
				Application.DoEvents();
				if (BreakFlag)
				{
					break;
				}
				f = (System.DateTime.Now - time0).TotalMilliseconds;
				// Speed 1 gives t = 0.5 and a frame every 200 ms; speed 9 gives t = 4 and a frame
				// every 25 ms.
				t = 0.4375 * this.trackBar1.Value + 0.0625;
				if (!(f < 100 / t))
				{
					this.label4.BackColor = SystemColors.Control;
					time0 = System.DateTime.Now;
					// Example: V.iIterSet = 10, inc = 3 and step 9 shown give 12. Past the end,
					// play stops, or with repeat on it restarts at 0, so step 10 is not shown.
					n = V.iPostIter + inc;
					if (n > V.iIterSet)
					{
						if (!V.bAnimeRec)
						{
							break;
						}
						n = 0;
					}
					ShowStep(n);
					if (V.bBmpDump)
					{
						// The dump follows ShowStep, so each file holds the step just redrawn, and
						// its name is built from n.
						model.BMPDump(V.iIterSet, n, BmpKind(), this.textBox3.Text, this.textBox2.Text);
					}
				}
			} while (!BreakFlag);
			// Reached on both ways out (Stop or the end of the steps), so the indicator and
			// V.bAnime are always reset.
			this.label4.BackColor = SystemColors.Control;
			V.bAnime = false;
			frm1.statusBarPanel4.Text = "";
		}


		private void button6_Click(object sender, System.EventArgs e)
		{
			// This only raises the flag; the loop sees it after its current DoEvents returns.
			BreakFlag = true;
		}


		/// <summary>
		/// 1..7 for bmp, jpg, gif, png, wmf, emf, tif, as Model.BMPDump takes it.
		/// </summary>
		private int BmpKind()
		{
			// The first checked button wins, and 1 (bmp) is the fallback when none is checked.
			RadioButton[] rb = { radioButton1, radioButton2, radioButton3, radioButton4, radioButton5, radioButton6, radioButton7 };
			for (int i = 0; i < 7; i++)
			{
				if (rb[i].Checked)
				{
					return i + 1;
				}
			}
			return 1;
		}


		private void button31_Click(object sender, System.EventArgs e)
		{
			// Same order as Dispose, so a running play loop ends before the panel hides.
			BreakFlag = true;
			V.bAnime = false;
			V.bShowDyn = false;
			this.Hide();
			if (V.bCollect)
			{
				System.GC.Collect();
			}
		}


		private void Form14_Activated(object sender, System.EventArgs e)
		{
			// V.iTopPanel records this panel as the last one activated. TopMost is reapplied from
			// the shared V.bTopPanel[7], which checkBox1 keeps.
			V.iTopPanel = 14;
			if (V.bTopPanel[7])
			{
				this.TopMost = true;
			}
			else
			{
				this.TopMost = false;
			}
		}


		/// <summary>
		/// The same on/off pattern is used by the three check boxes: PaleGoldenrod when on,
		/// V.CButton when off, plus a shared V flag that other code reads.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkBox1.Checked)
			{
				this.TopMost = true;
				V.bTopPanel[7] = true;
				this.checkBox1.BackColor = Color.PaleGoldenrod;
			}
			else
			{
				this.TopMost = false;
				V.bTopPanel[7] = false;
				this.checkBox1.BackColor = V.CButton;
			}
		}


		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkBox2.Checked)
			{
				V.bAnimeRec = true;
				this.checkBox2.BackColor = Color.PaleGoldenrod;
			}
			else
			{
				V.bAnimeRec = false;
				this.checkBox2.BackColor = V.CButton;
			}
		}


		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkBox3.Checked)
			{
				V.bBmpDump = true;
				this.checkBox3.BackColor = Color.PaleGoldenrod;
				// The folder and name boxes are editable only while dumping is on.
				this.textBox2.Enabled = true;
				this.textBox3.Enabled = true;
			}
			else
			{
				V.bBmpDump = false;
				this.checkBox3.BackColor = V.CButton;
				this.textBox2.Enabled = false;
				this.textBox3.Enabled = false;
			}
		}


		/// <summary>
		/// Takes the folder and the name without extension of a chosen file; the extension
		/// comes from the format buttons.
		/// </summary>
		private void button9_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog1.FileName = "";
			this.openFileDialog1.Title = "BMP保存ﾌｧｲﾙの参照(拡張子を除いたﾌｧｲﾙ名の取得)";
			this.openFileDialog1.Filter = "すべてのﾌｧｲﾙ(*.*)|*.*";
			this.openFileDialog1.FilterIndex = 1;
			// With CheckFileExists off, a new name can be typed, because only its parts are taken.
			this.openFileDialog1.CheckFileExists = false;
			// The tool panels are lowered for the dialog and restored afterwards, whether or not a
			// file was chosen.
			model.ShowPanel(false, 1);
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK & this.openFileDialog1.FileName != "")
			{
				// Example: "D:\out\run.png" gives the folder "D:\out\" and the name "run". A root
				// such as "C:\" already ends with a backslash and is not given a second one.
				string Fpass = System.IO.Path.GetDirectoryName(this.openFileDialog1.FileName);
				if (!Fpass.EndsWith("\\"))
				{
					Fpass = Fpass + "\\";
				}
				this.textBox2.Text = Fpass;
				this.textBox3.Text = System.IO.Path.GetFileNameWithoutExtension(this.openFileDialog1.FileName);
			}
			model.ShowPanel(true, 1);
		}


		private void radioButton1_Click(object sender, System.EventArgs e)
		{
			// The radio handlers change only this hint; BmpKind reads the Checked states at the
			// moment of each dump.
			this.label7.Text = "_NO.bmp";
		}


		private void radioButton2_Click(object sender, System.EventArgs e)
		{
			this.label7.Text = "_NO.jpg";
		}


		private void radioButton3_Click(object sender, System.EventArgs e)
		{
			this.label7.Text = "_NO.gif";
		}


		private void radioButton4_Click(object sender, System.EventArgs e)
		{
			this.label7.Text = "_NO.png";
		}


		private void radioButton5_Click(object sender, System.EventArgs e)
		{
			this.label7.Text = "_NO.wmf";
		}


		private void radioButton6_Click(object sender, System.EventArgs e)
		{
			this.label7.Text = "_NO.emf";
		}


		private void radioButton7_Click(object sender, System.EventArgs e)
		{
			this.label7.Text = "_NO.tif";
		}
	}
}
