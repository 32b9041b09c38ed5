/*
 * Shows a computed result step (eigenvector, dynamic or harmonic step) and animates it by scaling
 * nodal displacements with a sine over a set number of frames per cycle. All result data lives in
 * static arrays on V. The handlers copy the column chosen by V.iPostIter from dVecX and the
 * per-step strain and stress arrays (names ending in 1) into the working arrays dUU, dVV, dEX and
 * so on, then call mdraw.RefreshDraw. The form works closely with frm4: it writes the deformation
 * scale into frm4.textBox1, steps through frm4.button3 and frm4.button4, and locks frm4's
 * deformation-mode radio buttons during animation, restoring the saved V.iAutoDeform afterwards.
 * The animation loop runs on the UI thread using Application.DoEvents and ends when BreakFlag is
 * set. frm1, frm4, mdraw, model and vplot must be assigned before any handler runs, because every
 * handler uses them without checks.
 */
namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	//--------------------------------------------
	//
	//        Form12 ｺﾝﾎﾟｰﾈﾝﾄ固有ﾍﾞｸﾄﾙｱﾆﾒｰｼｮﾝﾊﾟﾈﾙ
	//
	//--------------------------------------------
	
	public class Form12 : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label label13;
		public System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button5;
		public System.Windows.Forms.Button button6;
		public System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Button button31;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label60;
		public System.Windows.Forms.Button button7;
		public System.Windows.Forms.Button button8;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.Label label5;
		public System.Windows.Forms.RadioButton radioButton7;
		public System.Windows.Forms.CheckBox checkBox3;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.TextBox textBox4;
		public System.Windows.Forms.RadioButton radioButton6;
		public System.Windows.Forms.RadioButton radioButton5;
		public System.Windows.Forms.RadioButton radioButton4;
		public System.Windows.Forms.RadioButton radioButton3;
		public System.Windows.Forms.RadioButton radioButton2;
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.Button button9;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label label8;
		public System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private OpenFileDialog openFileDialog1;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Supplies statusBarPanel4, which is cleared when animation stops, and mgrfx, which is
        /// disposed before each animation frame is drawn.
        /// </summary>
        public Form1 frm1;
        /// <summary>
        /// Provides the scale text box textBox1, the step number textBox9, the previous/next
        /// buttons button3 and button4, and the deformation-mode radio buttons 22 to 24.
        /// </summary>
        public Form4 frm4;
        /// <summary>
        /// RefreshDraw redraws the model from whatever the V working arrays hold at that moment, so
        /// the arrays must be filled before each call.
        /// </summary>
        public MDraw mdraw;
        /// <summary>
        /// Used for BMPDump, which writes animation frames to files, and ShowPanel, which is called
        /// around the folder dialog.
        /// </summary>
        public Model model;
        /// <summary>
        /// UUMaxMin is called after dUU and dVV are filled and before V.dUVmax is read to size the
        /// deformation scale.
        /// </summary>
        public VPlot vplot;


        /// <summary>
        /// Setting this to true makes the loop in button5_Click leave at its next check. Stop,
        /// frame-step, plot, finish, Closing and Dispose all set it.
        /// </summary>
        public bool BreakFlag;
		/// <summary>
		/// True while an animated frame is on screen. Step handlers then zero the strain and stress
		/// arrays and recompute the scale instead of copying step values.
		/// </summary>
		public bool AnimFlag;
		/// <summary>
		/// Current frame index within a cycle. Several handlers declare a local Nkoma holding
		/// frames per cycle that hides this field, so this.Nkoma is always the index. The start
		/// value 5 is a quarter of the default 20 frames, the frame at sin = 1.
		/// </summary>
		public int Nkoma = 5;
		
		public Form12()
		{
			//
			// Windows Form デザイナのサポートに必要です。
			//
			InitializeComponent();

		}


		/// <summary>
		/// Replaces disposal with stopping: it clears the eigen-display and animation flags, raises
		/// BreakFlag so any running loop ends, and hides the panel.
		/// </summary>
		protected override void Dispose(bool disposing){
			V.bShowEigen = false;
			BreakFlag = true;
			V.bAnime = false;
			this.Hide();

		}



		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// Designer layout. Defaults that the handlers rely on: speed trackBar1 runs 1 to 9 and
		/// starts at 5, frames textBox2 holds "20", scale factor textBox1 holds "1", bmp is the
		/// selected format, tooltips are inactive and the panel is top-most.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form12));
			this.label13 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.button31 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label60 = new System.Windows.Forms.Label();
			this.button7 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.button9 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Black;
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label13.ForeColor = System.Drawing.Color.Aqua;
			this.label13.Location = new System.Drawing.Point(40, 8);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(48, 17);
			this.label13.TabIndex = 91;
			this.label13.Text = "0";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.toolTip1.SetToolTip(this.label13, "現在の固有ﾍﾞｸﾄﾙNO");
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(108, 32);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(48, 20);
			this.button4.TabIndex = 3;
			this.button4.Text = "次 >>";
			this.toolTip1.SetToolTip(this.button4, "１つ後(NO)の固有ﾍﾞｸﾄﾙ（変形拡大）を表示");
			this.button4.MouseLeave += new System.EventHandler(this.button4_MouseLeave);
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button4.MouseEnter += new System.EventHandler(this.button4_MouseEnter);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(60, 32);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(48, 20);
			this.button3.TabIndex = 2;
			this.button3.Text = "<< 前";
			this.toolTip1.SetToolTip(this.button3, "１つ前(NO)の固有ﾍﾞｸﾄﾙ（変形拡大）を表示");
			this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
			// 
			// label12
			// 
			this.label12.ForeColor = System.Drawing.Color.Navy;
			this.label12.Location = new System.Drawing.Point(14, 11);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(30, 12);
			this.label12.TabIndex = 90;
			this.label12.Text = "NO：";
			this.toolTip1.SetToolTip(this.label12, "表示する固有値のNO");
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(12, 32);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(48, 20);
			this.button1.TabIndex = 1;
			this.button1.Text = "最初";
			this.toolTip1.SetToolTip(this.button1, "最初(NO)の固有ﾍﾞｸﾄﾙ（変形拡大）を表示");
			this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(156, 32);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(48, 20);
			this.button2.TabIndex = 4;
			this.button2.Text = "最後";
			this.toolTip1.SetToolTip(this.button2, "最後(NO)の固有ﾍﾞｸﾄﾙ（変形拡大）を表示");
			this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(82, 80);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(48, 24);
			this.button5.TabIndex = 7;
			this.button5.Text = "ｽﾀｰﾄ";
			this.toolTip1.SetToolTip(this.button5, "ｱﾆﾒｰｼｮﾝのｽﾀｰﾄ");
			this.button5.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
			this.button5.Click += new System.EventHandler(this.button5_Click);
			this.button5.MouseEnter += new System.EventHandler(this.button5_MouseEnter);
			// 
			// button6
			// 
			this.button6.Cursor = System.Windows.Forms.Cursors.Default;
			this.button6.Location = new System.Drawing.Point(130, 80);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(48, 24);
			this.button6.TabIndex = 8;
			this.button6.Text = "ｽﾄｯﾌﾟ";
			this.toolTip1.SetToolTip(this.button6, "ｱﾆﾒｰｼｮﾝのｽﾄｯﾌﾟ");
			this.button6.MouseLeave += new System.EventHandler(this.button6_MouseLeave);
			this.button6.Click += new System.EventHandler(this.button6_Click);
			this.button6.MouseEnter += new System.EventHandler(this.button6_MouseEnter);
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
			this.toolTip1.SetToolTip(this.trackBar1, "ｱﾆﾒｰｼｮﾝのｽﾋﾟｰﾄﾞ");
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
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(68, 244);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(92, 24);
			this.button31.TabIndex = 22;
			this.button31.Text = "終了";
			this.toolTip1.SetToolTip(this.button31, "固有ﾍﾞｸﾄﾙｱﾆﾒｰｼｮﾝの終了");
			this.button31.MouseLeave += new System.EventHandler(this.button31_MouseLeave);
			this.button31.Click += new System.EventHandler(this.button31_Click);
			this.button31.MouseEnter += new System.EventHandler(this.button31_MouseEnter);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 232);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(196, 3);
			this.groupBox1.TabIndex = 100;
			this.groupBox1.TabStop = false;
			// 
			// textBox1
			// 
			this.textBox1.ContextMenu = this.contextMenu1;
			this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Location = new System.Drawing.Point(148, 56);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(56, 19);
			this.textBox1.TabIndex = 6;
			this.textBox1.Text = "1";
			this.toolTip1.SetToolTip(this.textBox1, "変形拡大の大きさ（ｵｰﾄ設定に対する倍率,ﾃﾞﾌｫﾙﾄ値=1.0）");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(82, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 16);
			this.label3.TabIndex = 102;
			this.label3.Text = "ﾍﾞｸﾄﾙ拡大：";
			this.toolTip1.SetToolTip(this.label3, "自動計算された拡大率に対する補正比率");
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox1.Location = new System.Drawing.Point(172, 244);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(32, 24);
			this.checkBox1.TabIndex = 23;
			this.checkBox1.Text = "Top";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox1, "ﾊﾟﾈﾙを画面トップに表示");
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.MouseLeave += new System.EventHandler(this.checkBox1_MouseLeave);
			this.checkBox1.MouseEnter += new System.EventHandler(this.checkBox1_MouseEnter);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// label60
			// 
			this.label60.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.label60.ForeColor = System.Drawing.Color.Black;
			this.label60.Location = new System.Drawing.Point(80, 78);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(126, 28);
			this.label60.TabIndex = 7;
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(178, 80);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(26, 24);
			this.button7.TabIndex = 9;
			this.button7.Text = ">>";
			this.toolTip1.SetToolTip(this.button7, "ｱﾆﾒｰｼｮﾝのｺﾏ送り");
			this.button7.MouseLeave += new System.EventHandler(this.button7_MouseLeave);
			this.button7.Click += new System.EventHandler(this.button7_Click);
			this.button7.MouseEnter += new System.EventHandler(this.button7_MouseEnter);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(8, 244);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(52, 24);
			this.button8.TabIndex = 21;
			this.button8.Text = "ﾌﾟﾛｯﾄ";
			this.toolTip1.SetToolTip(this.button8, "変形拡大表示を所定(ﾌﾟﾛｯﾄﾊﾟﾈﾙ設定)の状態に戻してﾌﾟﾛｯﾄ");
			this.button8.MouseLeave += new System.EventHandler(this.button8_MouseLeave);
			this.button8.Click += new System.EventHandler(this.button8_Click);
			this.button8.MouseEnter += new System.EventHandler(this.button8_MouseEnter);
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Location = new System.Drawing.Point(192, 11);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 12);
			this.label4.TabIndex = 156;
			this.toolTip1.SetToolTip(this.label4, "ｱﾆﾒｰｼｮﾝ実行中（赤色）");
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
			// 
			// textBox2
			// 
			this.textBox2.ContextMenu = this.contextMenu1;
			this.textBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox2.Location = new System.Drawing.Point(132, 8);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(52, 19);
			this.textBox2.TabIndex = 0;
			this.textBox2.Text = "20";
			this.toolTip1.SetToolTip(this.textBox2, "ｱﾆﾒｰｼｮﾝ１周期の描画ｺﾏ数(ﾃﾞﾌｫﾙﾄ値=20)");
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.Navy;
			this.label5.Location = new System.Drawing.Point(96, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 12);
			this.label5.TabIndex = 158;
			this.label5.Text = "ｺﾏ数：";
			this.toolTip1.SetToolTip(this.label5, "表示する固有値のNO");
			// 
			// checkBox3
			// 
			this.checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox3.BackColor = System.Drawing.SystemColors.Control;
			this.checkBox3.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox3.Location = new System.Drawing.Point(42, 119);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(120, 20);
			this.checkBox3.TabIndex = 10;
			this.checkBox3.Text = "BMPﾀﾞﾝﾌﾟon";
			this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox3, "ｱﾆﾒｰｼｮﾝとともに画面のBMPをﾌｧｲﾙに出力");
			this.checkBox3.UseVisualStyleBackColor = false;
			this.checkBox3.MouseLeave += new System.EventHandler(this.checkBox3_MouseLeave);
			this.checkBox3.MouseEnter += new System.EventHandler(this.checkBox3_MouseEnter);
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// textBox3
			// 
			this.textBox3.ContextMenu = this.contextMenu1;
			this.textBox3.Enabled = false;
			this.textBox3.Location = new System.Drawing.Point(42, 160);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(120, 19);
			this.textBox3.TabIndex = 13;
			this.toolTip1.SetToolTip(this.textBox3, "出力ﾌｧｲﾙ（ｹｰｽ）名");
			// 
			// textBox4
			// 
			this.textBox4.ContextMenu = this.contextMenu1;
			this.textBox4.Enabled = false;
			this.textBox4.Location = new System.Drawing.Point(42, 140);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(120, 19);
			this.textBox4.TabIndex = 11;
			this.toolTip1.SetToolTip(this.textBox4, "出力ﾌｧｲﾙの場所（ﾌｫﾙﾀﾞ）");
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(162, 140);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(45, 20);
			this.button9.TabIndex = 12;
			this.button9.Text = "参照...";
			this.toolTip1.SetToolTip(this.button9, "出力するﾌｫﾙﾀﾞとﾌｧｲﾙ（ｹｰｽ）名の参照");
			this.button9.MouseLeave += new System.EventHandler(this.button9_MouseLeave);
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.button9.MouseEnter += new System.EventHandler(this.button9_MouseEnter);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 163);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 16);
			this.label6.TabIndex = 186;
			this.label6.Text = "ﾌｧｲﾙ：";
			this.toolTip1.SetToolTip(this.label6, "出力するﾌｧｲﾙ名（拡張子を除く）");
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label7.Location = new System.Drawing.Point(163, 166);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(45, 16);
			this.label7.TabIndex = 187;
			this.label7.Text = "_nn.bmp";
			this.toolTip1.SetToolTip(this.label7, "_(ｱﾆﾒｰｼｮﾝｺﾏNO).(BMPの種類)");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 143);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(36, 16);
			this.label8.TabIndex = 185;
			this.label8.Text = "場所：";
			this.toolTip1.SetToolTip(this.label8, "出力するﾌｫﾙﾀﾞ");
			// 
			// radioButton7
			// 
			this.radioButton7.Location = new System.Drawing.Point(172, 204);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(36, 16);
			this.radioButton7.TabIndex = 20;
			this.radioButton7.Text = "tif";
			this.radioButton7.Click += new System.EventHandler(this.radioButton7_Click);
			// 
			// radioButton6
			// 
			this.radioButton6.Location = new System.Drawing.Point(120, 204);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(44, 16);
			this.radioButton6.TabIndex = 19;
			this.radioButton6.Text = "emf";
			this.radioButton6.Click += new System.EventHandler(this.radioButton6_Click);
			// 
			// radioButton5
			// 
			this.radioButton5.Location = new System.Drawing.Point(68, 204);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(44, 16);
			this.radioButton5.TabIndex = 18;
			this.radioButton5.Text = "wmf";
			this.radioButton5.Click += new System.EventHandler(this.radioButton5_Click);
			// 
			// radioButton4
			// 
			this.radioButton4.Location = new System.Drawing.Point(16, 204);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(44, 16);
			this.radioButton4.TabIndex = 17;
			this.radioButton4.Text = "png";
			this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(172, 188);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(36, 16);
			this.radioButton3.TabIndex = 16;
			this.radioButton3.Text = "gif";
			this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(120, 188);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(44, 16);
			this.radioButton2.TabIndex = 15;
			this.radioButton2.Text = "jpg";
			this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(68, 188);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(44, 16);
			this.radioButton1.TabIndex = 14;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "bmp";
			this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 189);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(52, 16);
			this.label9.TabIndex = 14;
			this.label9.Text = "ﾌｫｰﾏｯﾄ：";
			// 
			// label10
			// 
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label10.Location = new System.Drawing.Point(2, 112);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(208, 112);
			this.label10.TabIndex = 189;
			// 
			// Form12
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(212, 276);
			this.Controls.Add(this.radioButton7);
			this.Controls.Add(this.checkBox3);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.radioButton6);
			this.Controls.Add(this.radioButton5);
			this.Controls.Add(this.radioButton4);
			this.Controls.Add(this.radioButton3);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.button9);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.button8);
			this.Controls.Add(this.button7);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button6);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label60);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.trackBar1);
			this.Controls.Add(this.label5);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form12";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "固有ベクトル　ｱﾆﾒｰｼｮﾝ";
			this.TopMost = true;
			this.Activated += new System.EventHandler(this.Form12_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form12_Closing);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		/// <summary>
		/// Jumps to step 0. In C#, &amp; binds tighter than |, so the guard reads (no eigen,
		/// dynamic, HDyn or harmonic result) OR (both bAFlag and bCalcDisp false). Either case
		/// resets the index to 0 and returns without drawing.
		/// </summary>
		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			if (!V.bCalcEigen & !V.bCalcDyn & !V.bCalcHDyn & !V.bCalcHarm | !V.bAFlag & !V.bCalcDisp){
				V.iPostIter = 0;
				frm4.textBox9.Text = "0";
				return;
			}

            try{
				V.iPostIter = 0;
				// dVecX stores two rows per node, with x at row 2i-1 and y at row 2i. Node 3
				// therefore reads rows 5 and 6 of the selected column.
				for (int i = 1; i <= V.iNP; i++){
					// Dynamic and harmonic results copy both displacements and the nodal scalar,
					// eigen results copy only displacements, and HDyn copies only the scalar.
					if (V.bCalcDyn | V.bCalcHarm){
						V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter];
						V.dVV[i] = V.dVecX[2 * i, V.iPostIter];
						V.dValue[i] = V.dValue1[i, V.iPostIter];

                    }
					if (V.bCalcEigen){
						V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter];
						V.dVV[i] = V.dVecX[2 * i, V.iPostIter];
					}

					if (V.bCalcHDyn){
						V.dValue[i] = V.dValue1[i, V.iPostIter];
					}
				}
			}
			catch{
			}
			try{
				// Element arrays are indexed [j, i, element k], with j and i each running 1 to 3.
				// During animation they are zeroed; otherwise they take the values stored for the
				// current step.
				if (V.bScalarDef){
					int j;
					int i;
					int k;
					if (AnimFlag){
						k = 1;
						while (k <= V.iNE){
							j = 1;
							while (j <= 3){
								i = 1;
								while (i <= 3){
									V.dEX[j, i, k] = 0;
									V.dEY[j, i, k] = 0;
									V.dGXY[j, i, k] = 0;
									V.dSX[j, i, k] = 0;
									V.dSY[j, i, k] = 0;
									V.dTXY[j, i, k] = 0;
									V.dEtheta[j, i, k] = 0;
									V.dStheta[j, i, k] = 0;

									V.dEZ[j, i, k] = 0;
									V.dSZ[j, i, k] = 0;
									i++;
								}
								j++;
							}
							k++;
						}
					}
					else{
						k = 1;
						while (k <= V.iNE){
							j = 1;
							while (j <= 3){
								i = 1;
								while (i <= 3){
									V.dEX[j, i, k] = V.dEX1[j, i, k, V.iPostIter];
									V.dEY[j, i, k] = V.dEY1[j, i, k, V.iPostIter];
									V.dGXY[j, i, k] = V.dGXY1[j, i, k, V.iPostIter];
									V.dSX[j, i, k] = V.dSX1[j, i, k, V.iPostIter];
									V.dSY[j, i, k] = V.dSY1[j, i, k, V.iPostIter];
									V.dTXY[j, i, k] = V.dTXY1[j, i, k, V.iPostIter];
									V.dEtheta[j, i, k] = V.dEtheta1[j, i, k, V.iPostIter];
									V.dStheta[j, i, k] = V.dStheta1[j, i, k, V.iPostIter];

									V.dEZ[j, i, k] = V.dEZ1[j, i, k, V.iPostIter];
									V.dSZ[j, i, k] = V.dSZ1[j, i, k, V.iPostIter];
									i++;
								}
								j++;
							}
							k++;
						}
					}
				}
			}
			catch{
			}
			// Puts the frame index back at a quarter cycle, so the next animated frame starts at
			// full amplitude.
			KomaReset();
			frm4.textBox9.Text = V.iPostIter.ToString();

			// Rescales the deformation while animating: scale = 0.08 / dUVmax × factor. For
			// example, dUVmax 0.02 and factor 1 give 4. A maximum at or below dSmall writes "0"
			// instead of dividing.
			if (AnimFlag){
				vplot.UUMaxMin();
				double f;
				try{
					f = double.Parse(this.textBox1.Text);
				}
				catch{
					f = 1;
					this.textBox1.Text = "1";
				}
				if (V.dUVmax > V.dSmall){
					frm4.textBox1.Text = ((float)(0.08 / V.dUVmax * f)).ToString();
				}
				else{
					frm4.textBox1.Text = "0";
				}
			}
			// Draws the newly selected step after every array has been updated.
			this.mdraw.RefreshDraw();

		}


		/// <summary>
		/// Steps back by clicking frm4's previous button, which does the array copying. Only the
		/// scale update is repeated here.
		/// </summary>
		private void button3_Click(System.Object sender, System.EventArgs e)
		{
			frm4.button3.PerformClick();

			if (AnimFlag){
				vplot.UUMaxMin();
				double f;
				try{
					f = double.Parse(this.textBox1.Text);
				}
				catch{
					f = 1;
					this.textBox1.Text = "1";
				}
				if (V.dUVmax > V.dSmall){
					frm4.textBox1.Text = ((float)(0.08 / V.dUVmax * f)).ToString();
				}
				else{
					frm4.textBox1.Text = "0";
				}
			}

		}


		/// <summary>
		/// Steps forward through frm4's next button, then refreshes the scale the same way as the
		/// other step handlers.
		/// </summary>
		private void button4_Click(System.Object sender, System.EventArgs e)
		{
			frm4.button4.PerformClick();

			if (AnimFlag){
				vplot.UUMaxMin();
				double f;
				try{
					f = double.Parse(this.textBox1.Text);
				}
				catch{
					f = 1;
					this.textBox1.Text = "1";
				}
				if (V.dUVmax > V.dSmall){
					frm4.textBox1.Text = ((float)(0.08 / V.dUVmax * f)).ToString();
				}
				else{
					frm4.textBox1.Text = "0";
				}
			}

		}


		/// <summary>
		/// Jumps to the last step, V.iIterSet, under the same guard as button1_Click. Here the
		/// scalar copy sits inside the same try as the node loop, so an index failure skips it.
		/// </summary>
		private void button2_Click(System.Object sender, System.EventArgs e)
		{
			if (!V.bCalcEigen & !V.bCalcDyn & !V.bCalcHDyn & !V.bCalcHarm | !V.bAFlag & !V.bCalcDisp){
				V.iPostIter = 0;
				frm4.textBox9.Text = "0";
				return;
			}

			try{
				V.iPostIter = V.iIterSet;
				for (int i = 1; i <= V.iNP; i++){
					if (V.bCalcDyn | V.bCalcHarm){
						V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter];
						V.dVV[i] = V.dVecX[2 * i, V.iPostIter];
						V.dValue[i] = V.dValue1[i, V.iPostIter];

                    }
					if (V.bCalcEigen){
						V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter];
						V.dVV[i] = V.dVecX[2 * i, V.iPostIter];
					}
					if (V.bCalcHDyn){
						V.dValue[i] = V.dValue1[i, V.iPostIter];
					}
				}
				if (V.bScalarDef){
					int j;
					int i;
					int k;
					if (AnimFlag){
						k = 1;
						while (k <= V.iNE){
							j = 1;
							while (j <= 3){
								i = 1;
								while (i <= 3){
									V.dEX[j, i, k] = 0;
									V.dEY[j, i, k] = 0;
									V.dGXY[j, i, k] = 0;
									V.dSX[j, i, k] = 0;
									V.dSY[j, i, k] = 0;
									V.dTXY[j, i, k] = 0;
									V.dEtheta[j, i, k] = 0;
									V.dStheta[j, i, k] = 0;

									V.dEZ[j, i, k] = 0;
									V.dSZ[j, i, k] = 0;
									i++;
								}
								j++;
							}
							k++;
						}
					}
					else{
						k = 1;
						while (k <= V.iNE){
							j = 1;
							while (j <= 3){
								i = 1;
								while (i <= 3){
									V.dEX[j, i, k] = V.dEX1[j, i, k, V.iPostIter];
									V.dEY[j, i, k] = V.dEY1[j, i, k, V.iPostIter];
									V.dGXY[j, i, k] = V.dGXY1[j, i, k, V.iPostIter];
									V.dSX[j, i, k] = V.dSX1[j, i, k, V.iPostIter];
									V.dSY[j, i, k] = V.dSY1[j, i, k, V.iPostIter];
									V.dTXY[j, i, k] = V.dTXY1[j, i, k, V.iPostIter];
									V.dEtheta[j, i, k] = V.dEtheta1[j, i, k, V.iPostIter];
									V.dStheta[j, i, k] = V.dStheta1[j, i, k, V.iPostIter];

									V.dEZ[j, i, k] = V.dEZ1[j, i, k, V.iPostIter];
									V.dSZ[j, i, k] = V.dSZ1[j, i, k, V.iPostIter];
									i++;
								}
								j++;
							}
							k++;
						}
					}
				}
			}
			catch{
			}
			KomaReset();
			frm4.textBox9.Text = V.iPostIter.ToString();

			if (AnimFlag){
				vplot.UUMaxMin();
				double f;
				try{
					f = double.Parse(this.textBox1.Text);
				}
				catch{
					f = 1;
					this.textBox1.Text = "1";
				}
				if (V.dUVmax > V.dSmall){
					frm4.textBox1.Text = ((float)(0.08 / V.dUVmax * f)).ToString();
				}
				else{
					frm4.textBox1.Text = "0";
				}
			}
			this.mdraw.RefreshDraw();

		}


		/// <summary>
		/// Starts the animation loop. It needs V.iPFlag to be 2, an eigen, dynamic or harmonic
		/// result (HDyn alone is not enough), and no work in progress. It returns only after
		/// BreakFlag is set.
		/// </summary>
		private void button5_Click(System.Object sender, System.EventArgs e)
		{
			if(V.iPFlag != 2){
				return;
			}
			if (!V.bCalcEigen & !V.bCalcDyn & !V.bCalcHarm | !V.bAFlag & !V.bCalcDisp){
				return;
			}
			if (V.bWorkFlag){
				return;
			}

			int i;
			int j;
			int k;
			// Local frames per cycle. It hides the field this.Nkoma, which is the running frame
			// index.
			int Nkoma = 20;
			double a;
			double h;
			double f;
			double t;
			int BMP_KIND = 1;
			string Fname = "";
			string Fdir = "";
			// Saves frm4's deformation mode and scale text so both can be restored after the loop,
			// on either the normal or the exception path.
			int pAutoD = V.iAutoDeform;
			string pDefSize = this.frm4.textBox1.Text;

			V.bAnime = true;
			BreakFlag = false;
			System.DateTime time0 = System.DateTime.Now;
			System.DateTime time1 = System.DateTime.Now;
			System.TimeSpan dif = new System.TimeSpan(0, 0, 0, 0, 0);
			this.button6.Focus();
			AnimFlag = false;

			// The frame count is parsed as a double and truncated, so "12.7" becomes 12. Text that
			// fails to parse falls back to 20.
			try{
				a = double.Parse(this.textBox2.Text);
				Nkoma = (int)a;
				this.textBox2.Text = Nkoma.ToString();
			}
			catch{
				Nkoma = 20;
				this.textBox2.Text = "20";
			}
			try{
				a = double.Parse(this.textBox1.Text);
			}
			catch{
				a = 1;
				this.textBox1.Text = "1";
			}

			// At step 0, the scale is taken from column 1 rather than column 0.
			if (V.iPostIter == 0){
				try{
					for (i = 1; i <= V.iNP; i++){
						V.dUU[i] = V.dVecX[2 * i - 1, 1];
						V.dVV[i] = V.dVecX[2 * i, 1];
					}
				}
				catch{
				}
			}
			else{
				try{
					for (i = 1; i <= V.iNP; i++){
						V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter];
						V.dVV[i] = V.dVecX[2 * i, V.iPostIter];
					}
				}
				catch{
				}
			}

			vplot.UUMaxMin();
			// In mode 2, frm4.textBox1 is the one enabled on restore, and the user's scale text is
			// kept. Other modes get the automatic value 0.08 / dUVmax × factor.
			if (V.dUVmax > V.dSmall){
				if (pAutoD == 2){
					frm4.textBox1.Text = pDefSize;
				}
				else{
					frm4.textBox1.Text = ((float)(0.08 / V.dUVmax * a)).ToString();
				}
			}
			else{
				frm4.textBox1.Text = "0";
			}

			// Clears displacements and, for scalar plots, strains and stresses, so nothing left
			// over from the step shows before the first frame.
			for (i = 1; i <= V.iNP; i++){
				V.dUU[i] = 0;
				V.dVV[i] = 0;
			}
			try{
				if (V.bScalarDef){
					k = 1;
					while (k <= V.iNE){
						j = 1;
						while (j <= 3){
							i = 1;
							while (i <= 3){
								V.dEX[j, i, k] = 0;
								V.dEY[j, i, k] = 0;
								V.dGXY[j, i, k] = 0;
								V.dSX[j, i, k] = 0;
								V.dSY[j, i, k] = 0;
								V.dTXY[j, i, k] = 0;
								V.dEtheta[j, i, k] = 0;
								V.dStheta[j, i, k] = 0;

								V.dEZ[j, i, k] = 0;
								V.dSZ[j, i, k] = 0;
								i++;
							}
							j++;
						}
						k++;
					}
				}
			}
			catch{
			}
			try{
				// Each pass forces mode 2, so frm4's scale text is used unchanged, locks frm4's
				// controls and lights label4 red.
				do{
					V.iAutoDeform = 2;
					frm4.textBox1.Enabled = false;
					this.frm4.radioButton22.Enabled = false;
					this.frm4.radioButton23.Enabled = false;
					this.frm4.radioButton24.Enabled = false;
					this.label4.BackColor = Color.Red;
					AnimFlag = true;
					// Clicks on this form, such as stop, plot or finish, run inside this DoEvents
					// call. A BreakFlag they set is therefore seen by the check right after it.
					Application.DoEvents();
					if (BreakFlag){
						this.label4.BackColor = SystemColors.Control;
						AnimFlag = false;
						frm1.statusBarPanel4.Text = "";
						break;
					}
					time1 = System.DateTime.Now;
					dif = time1 - time0;
					f = dif.TotalMilliseconds;
					// Frame interval in ms = 100 / t, where t = 0.4375 × speed + 0.0625. Speed 1
					// gives t = 0.5 and 200 ms, speed 5 gives about 44 ms, and speed 9 gives 25
					// ms.
					t = 0.4375 * this.trackBar1.Value + 0.0625;

					// A frame is drawn only once at least one interval has passed since the last
					// frame. Other passes just pump events.
					if (!(f < 100 / t)){
						this.label4.BackColor = System.Drawing.SystemColors.Control;
						Application.DoEvents();
						time0 = System.DateTime.Now;
						// The index wraps at the frame count. Frame n is drawn at amplitude
						// sin(2πn/N), so with N = 20, n = 5 gives 1 and n = 10 gives 0. The index
						// is then advanced.
						if (this.Nkoma >= Nkoma){
							this.Nkoma = 0;
						}
						h = Math.Sin(2 * Math.PI * this.Nkoma / Nkoma);
						this.Nkoma++;
						for (i = 1; i <= V.iNP; i++){
							V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter] * h;
							V.dVV[i] = V.dVecX[2 * i, V.iPostIter] * h;
						}
						frm1.mgrfx.Dispose();
						this.mdraw.RefreshDraw();
						// The radio buttons map to format codes 1 to 7 in the order bmp, jpg, gif,
						// png, wmf, emf, tif. BMPDump receives the frame count and the already
						// advanced frame index.
						if (V.bBmpDumpE){
							if (this.radioButton1.Checked){
								BMP_KIND = 1;
							}
							else if (this.radioButton2.Checked){
								BMP_KIND = 2;
							}
							else if (this.radioButton3.Checked){
								BMP_KIND = 3;
							}
							else if (this.radioButton4.Checked){
								BMP_KIND = 4;
							}
							else if (this.radioButton5.Checked){
								BMP_KIND = 5;
							}
							else if (this.radioButton6.Checked){
								BMP_KIND = 6;
							}
							else if (this.radioButton7.Checked){
								BMP_KIND = 7;
							}
							Fdir = this.textBox4.Text;
							Fname = this.textBox3.Text;
							this.model.BMPDump(Nkoma, this.Nkoma, BMP_KIND, Fname, Fdir);
						}
					}
				} while (!(BreakFlag == true));
				// After the loop ends, the indicator, scale text and mode are restored.
				// PerformClick on the saved mode's radio button re-applies it, and textBox1 is
				// enabled only for mode 2.
				this.label4.BackColor = System.Drawing.SystemColors.Control;
				frm1.statusBarPanel4.Text = "";
				AnimFlag = false;
				frm4.textBox1.Text = pDefSize;
				this.frm4.radioButton22.Enabled = true;
				this.frm4.radioButton23.Enabled = true;
				this.frm4.radioButton24.Enabled = true;
				if (pAutoD == 0){
					this.frm4.radioButton22.PerformClick();
					frm4.textBox1.Enabled = false;
				}
				else if (pAutoD == 1){
					this.frm4.radioButton23.PerformClick();
					frm4.textBox1.Enabled = false;
				}
				else if (pAutoD == 2){
					this.frm4.radioButton24.PerformClick();
					frm4.textBox1.Enabled = true;
				}
				V.iAutoDeform = pAutoD;

				// Puts back the unscaled displacements of the current step. Strains and stresses
				// are copied when bScalarDef is set and zeroed otherwise.
				try{
					for (i = 1; i <= V.iNP; i++){
						V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter];
						V.dVV[i] = V.dVecX[2 * i, V.iPostIter];
					}
				}
				catch{
				}
				try{
					if (V.bScalarDef){
						k = 1;
						while (k <= V.iNE){
							j = 1;
							while (j <= 3){
								i = 1;
								while (i <= 3){
									V.dEX[j, i, k] = V.dEX1[j, i, k, V.iPostIter];
									V.dEY[j, i, k] = V.dEY1[j, i, k, V.iPostIter];
									V.dGXY[j, i, k] = V.dGXY1[j, i, k, V.iPostIter];
									V.dSX[j, i, k] = V.dSX1[j, i, k, V.iPostIter];
									V.dSY[j, i, k] = V.dSY1[j, i, k, V.iPostIter];
									V.dTXY[j, i, k] = V.dTXY1[j, i, k, V.iPostIter];
									V.dEtheta[j, i, k] = V.dEtheta1[j, i, k, V.iPostIter];
									V.dStheta[j, i, k] = V.dStheta1[j, i, k, V.iPostIter];

									V.dEZ[j, i, k] = V.dEZ1[j, i, k, V.iPostIter];
									V.dSZ[j, i, k] = V.dSZ1[j, i, k, V.iPostIter];
									i++;
								}
								j++;
							}
							k++;
						}
					}
					else{
						k = 1;
						while (k <= V.iNE){
							j = 1;
							while (j <= 3){
								i = 1;
								while (i <= 3){
									V.dEX[j, i, k] = 0;
									V.dEY[j, i, k] = 0;
									V.dGXY[j, i, k] = 0;
									V.dSX[j, i, k] = 0;
									V.dSY[j, i, k] = 0;
									V.dTXY[j, i, k] = 0;
									V.dEtheta[j, i, k] = 0;
									V.dStheta[j, i, k] = 0;

									V.dEZ[j, i, k] = 0;
									V.dSZ[j, i, k] = 0;
									i++;
								}
								j++;
							}
							k++;
						}
					}
				}
				catch{
					k = 1;
					while (k <= V.iNE){
						j = 1;
						while (j <= 3){
							i = 1;
							while (i <= 3){
								V.dEX[j, i, k] = 0;
								V.dEY[j, i, k] = 0;
								V.dGXY[j, i, k] = 0;
								V.dSX[j, i, k] = 0;
								V.dSY[j, i, k] = 0;
								V.dTXY[j, i, k] = 0;
								V.dEtheta[j, i, k] = 0;
								V.dStheta[j, i, k] = 0;

								V.dEZ[j, i, k] = 0;
								V.dSZ[j, i, k] = 0;
								i++;
							}
							j++;
						}
						k++;
					}
				}

			}
			catch{
				// If anything in the loop throws, the animation ends and frm4's scale and mode are
				// restored. The indicator colour and the working arrays stay as they were.
				V.bAnime = false;
				BreakFlag = true;
				frm1.statusBarPanel4.Text = "";
				frm4.textBox1.Text = pDefSize;
				this.frm4.radioButton22.Enabled = true;
				this.frm4.radioButton23.Enabled = true;
				this.frm4.radioButton24.Enabled = true;
				if (pAutoD == 0){
					this.frm4.radioButton22.PerformClick();
					frm4.textBox1.Enabled = false;
				}
				else if (pAutoD == 1){
					this.frm4.radioButton23.PerformClick();
					frm4.textBox1.Enabled = false;
				}
				else if (pAutoD == 2){
					this.frm4.radioButton24.PerformClick();
					frm4.textBox1.Enabled = true;
				}
				V.iAutoDeform = pAutoD;
			}

		}


		/// <summary>
		/// Only raises BreakFlag and unlocks frm4's mode buttons. The loop in button5_Click does
		/// the rest of the restoring once it sees the flag.
		/// </summary>
		private void button6_Click(System.Object sender, System.EventArgs e)
		{
			V.bAnime = false;
			frm1.statusBarPanel4.Text = "";

			BreakFlag = true;

			if (!this.frm4.radioButton22.Enabled){
				this.frm4.radioButton22.Enabled = true;
			}
			if (!this.frm4.radioButton23.Enabled){
				this.frm4.radioButton23.Enabled = true;
			}
			if (!this.frm4.radioButton24.Enabled){
				this.frm4.radioButton24.Enabled = true;
			}
		}


		/// <summary>
		/// Draws a single frame. Its guard differs from button5_Click: it needs an eigen or dynamic
		/// result and bAFlag. Setting BreakFlag also ends any running loop.
		/// </summary>
		private void button7_Click(System.Object sender, System.EventArgs e)
		{
			if (!V.bCalcEigen & !V.bCalcDyn | !V.bAFlag){
				return;
			}
			if (V.bWorkFlag){
				return;
			}
			V.bAnime = false;
			frm1.statusBarPanel4.Text = "";
			BreakFlag = true;

			int i;
			int j;
			int k;
			int Nkoma = 20;
			double a;
			double f;
			int BMP_KIND = 1;
			string Fname = "";
			string Fdir = "";
			int pAutoD = V.iAutoDeform;
			string pDefSize = frm4.textBox1.Text;

			try{
				a = double.Parse(this.textBox2.Text);
				Nkoma = (int)a;
				this.textBox2.Text = Nkoma.ToString();
			}
			catch{
				Nkoma = 20;
				this.textBox2.Text = "20";
			}
			// Unlike the loop, the index is advanced before the frame is drawn. With N = 20, an
			// index of 19 becomes 20, wraps to 0, and draws amplitude 0.
			this.Nkoma += 1;
			if (this.Nkoma >= Nkoma){
				this.Nkoma = 0;
			}
			try{
				a = double.Parse(this.textBox1.Text);
			}
			catch{
				a = 1;
				this.textBox1.Text = "1";
			}

			for (i = 1; i <= V.iNP; i++){
				V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter];
				V.dVV[i] = V.dVecX[2 * i, V.iPostIter];
			}
			vplot.UUMaxMin();
			if (V.dUVmax > V.dSmall){
				if (pAutoD == 2){
					frm4.textBox1.Text = pDefSize;
				}
				else{
					frm4.textBox1.Text = ((float)(0.08 / V.dUVmax * a)).ToString();
				}
			}
			else{
				frm4.textBox1.Text = "0";
			}
			try{
				// Mode 2 and AnimFlag are held only while this one frame is drawn and optionally
				// dumped. Then the saved mode is re-applied.
				V.iAutoDeform = 2;
				f = Math.Sin(2 * Math.PI * this.Nkoma / Nkoma);
				for (i = 1; i <= V.iNP; i++){
					V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter] * f;
					V.dVV[i] = V.dVecX[2 * i, V.iPostIter] * f;
				}
				if (V.bScalarDef){
					k = 1;
					while (k <= V.iNE){
						j = 1;
						while (j <= 3){
							i = 1;
							while (i <= 3){
								V.dEX[j, i, k] = 0;
								V.dEY[j, i, k] = 0;
								V.dGXY[j, i, k] = 0;
								V.dSX[j, i, k] = 0;
								V.dSY[j, i, k] = 0;
								V.dTXY[j, i, k] = 0;
								V.dEtheta[j, i, k] = 0;
								V.dStheta[j, i, k] = 0;

								V.dEZ[j, i, k] = 0;
								V.dSZ[j, i, k] = 0;
								i++;
							}
							j++;
						}
						k++;
					}
				}
				// Disposes frm1's graphics object before redrawing, the same order the animation
				// loop uses.
				frm1.mgrfx.Dispose();
				AnimFlag = true;
				mdraw.RefreshDraw();
				if (V.bBmpDumpE){
					if (this.radioButton1.Checked){
						BMP_KIND = 1;
					}
					else if (this.radioButton2.Checked){
						BMP_KIND = 2;
					}
					else if (this.radioButton3.Checked){
						BMP_KIND = 3;
					}
					else if (this.radioButton4.Checked){
						BMP_KIND = 4;
					}
					else if (this.radioButton5.Checked){
						BMP_KIND = 5;
					}
					else if (this.radioButton6.Checked){
						BMP_KIND = 6;
					}
					else if (this.radioButton7.Checked){
						BMP_KIND = 7;
					}

					Fdir = this.textBox4.Text;
					Fname = this.textBox3.Text;
					this.model.BMPDump(Nkoma, this.Nkoma, BMP_KIND, Fname, Fdir);
				}
				AnimFlag = false;
				frm4.textBox1.Text = pDefSize;
				if (pAutoD == 0){
					this.frm4.radioButton22.PerformClick();
					frm4.textBox1.Enabled = false;
				}
				else if (pAutoD == 1){
					this.frm4.radioButton23.PerformClick();
					frm4.textBox1.Enabled = false;
				}
				else if (pAutoD == 2){
					this.frm4.radioButton24.PerformClick();
					frm4.textBox1.Enabled = true;
				}
				V.iAutoDeform = pAutoD;
				// Refills the arrays with the unscaled step values but does not redraw. The drawn
				// frame stays on screen until something else redraws.
				try{
					for (i = 1; i <= V.iNP; i++){
						V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter];
						V.dVV[i] = V.dVecX[2 * i, V.iPostIter];
					}
					if (V.bScalarDef){
						k = 1;
						while (k <= V.iNE){
							j = 1;
							while (j <= 3){
								i = 1;
								while (i <= 3){
									V.dEX[j, i, k] = V.dEX1[j, i, k, V.iPostIter];
									V.dEY[j, i, k] = V.dEY1[j, i, k, V.iPostIter];
									V.dGXY[j, i, k] = V.dGXY1[j, i, k, V.iPostIter];
									V.dSX[j, i, k] = V.dSX1[j, i, k, V.iPostIter];
									V.dSY[j, i, k] = V.dSY1[j, i, k, V.iPostIter];
									V.dTXY[j, i, k] = V.dTXY1[j, i, k, V.iPostIter];
									V.dEtheta[j, i, k] = V.dEtheta1[j, i, k, V.iPostIter];
									V.dStheta[j, i, k] = V.dStheta1[j, i, k, V.iPostIter];

									V.dEZ[j, i, k] = V.dEZ1[j, i, k, V.iPostIter];
									V.dSZ[j, i, k] = V.dSZ1[j, i, k, V.iPostIter];

									i++;
								}
								j++;
							}
							k++;
						}
					}
					else{
						k = 1;
						while (k <= V.iNE){
							j = 1;
							while (j <= 3){
								i = 1;
								while (i <= 3){
									V.dEX[j, i, k] = 0;
									V.dEY[j, i, k] = 0;
									V.dGXY[j, i, k] = 0;
									V.dSX[j, i, k] = 0;
									V.dSY[j, i, k] = 0;
									V.dTXY[j, i, k] = 0;
									V.dEtheta[j, i, k] = 0;
									V.dStheta[j, i, k] = 0;

									V.dEZ[j, i, k] = 0;
									V.dSZ[j, i, k] = 0;

									i++;
								}
								j++;
							}
							k++;
						}
					}
				}
				catch{
					k = 1;
					while (k <= V.iNE){
						j = 1;
						while (j <= 3){
							i = 1;
							while (i <= 3){
								V.dEX[j, i, k] = 0;
								V.dEY[j, i, k] = 0;
								V.dGXY[j, i, k] = 0;
								V.dSX[j, i, k] = 0;
								V.dSY[j, i, k] = 0;
								V.dTXY[j, i, k] = 0;
								V.dEtheta[j, i, k] = 0;
								V.dStheta[j, i, k] = 0;

								V.dEZ[j, i, k] = 0;
								V.dSZ[j, i, k] = 0;

								i++;
							}
							j++;
						}
						k++;
					}
				}
			}
			catch{
				frm4.textBox1.Text = pDefSize;
				if (pAutoD == 0){
					this.frm4.radioButton22.PerformClick();
					frm4.textBox1.Enabled = false;
				}
				else if (pAutoD == 1){
					this.frm4.radioButton23.PerformClick();
					frm4.textBox1.Enabled = false;
				}
				else if (pAutoD == 2){
					this.frm4.radioButton24.PerformClick();
					frm4.textBox1.Enabled = true;
				}
				V.iAutoDeform = pAutoD;
			}

		}


		/// <summary>
		/// Stores the top-most choice in V.bTopPanel[6], which Form12_Activated reads back each
		/// time the panel is activated.
		/// </summary>
		private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (this.checkBox1.Checked){
				this.TopMost = true;
				V.bTopPanel[6] = true;
				this.checkBox1.BackColor = Color.PaleGoldenrod;
			}
			else{
				this.TopMost = false;
				V.bTopPanel[6] = false;
				this.checkBox1.BackColor = V.CButton;
			}
		}




		/// <summary>
		/// Finishes the panel: stops any animation and, for eigen results, uses the plot handler to
		/// redraw the current step undeformed. Then it unlocks frm4's mode buttons, hides the panel
		/// and optionally forces a garbage collection.
		/// </summary>
		private void button31_Click(System.Object sender, System.EventArgs e)
		{
			V.bAnime = false;
			BreakFlag = true;
			V.bShowEigen = false;
			if (V.bCalcEigen){
				button8.PerformClick();
			}
			if (!this.frm4.radioButton22.Enabled){
				this.frm4.radioButton22.Enabled = true;
			}
			if (!this.frm4.radioButton23.Enabled){
				this.frm4.radioButton23.Enabled = true;
			}
			if (!this.frm4.radioButton24.Enabled){
				this.frm4.radioButton24.Enabled = true;
			}
			this.Hide();

			if (V.bCollect){
				System.GC.Collect();
			}

		}


		/// <summary>
		/// Redraws the current step undeformed. It does nothing while work is running, at step 0,
		/// or without an eigen or dynamic result and bAFlag.
		/// </summary>
		private void button8_Click(System.Object sender, System.EventArgs e)
		{
			if (V.bWorkFlag){
				return;
			}
			int i;
			int j;
			int k;
			int Nkoma;
			Nkoma = 20;
			if (V.iPostIter == 0){
				return;
			}
			if (!V.bCalcDyn & !V.bCalcEigen | !V.bAFlag){
				return;
			}
			try{
				V.bAnime = false;
				frm1.statusBarPanel4.Text = "";

				BreakFlag = true;
				AnimFlag = false;
				// Lets pending events run after the stop flags are set, before the arrays are
				// refilled.
				Application.DoEvents();
				try{
					double a = double.Parse(this.textBox2.Text);
					Nkoma = (int)a;
					this.textBox2.Text = Nkoma.ToString();
				}
				catch{
					Nkoma = 20;
					this.textBox2.Text = "20";
				}
				// A quarter of the frame count, e.g. 20 / 4 = 5, is the frame where sin(2π·5/20) =
				// 1. The next animation therefore starts at full amplitude.
				this.Nkoma = Nkoma / 4;
				for (i = 1; i <= V.iNP; i++){
					V.dUU[i] = V.dVecX[2 * i - 1, V.iPostIter];
					V.dVV[i] = V.dVecX[2 * i, V.iPostIter];
				}
                if (V.bScalarDef){
					k = 1;
					while (k <= V.iNE){
						j = 1;
						while (j <= 3){
							i = 1;
							while (i <= 3){
								V.dEX[j, i, k] = V.dEX1[j, i, k, V.iPostIter];
								V.dEY[j, i, k] = V.dEY1[j, i, k, V.iPostIter];
								V.dGXY[j, i, k] = V.dGXY1[j, i, k, V.iPostIter];
								V.dSX[j, i, k] = V.dSX1[j, i, k, V.iPostIter];
								V.dSY[j, i, k] = V.dSY1[j, i, k, V.iPostIter];
								V.dTXY[j, i, k] = V.dTXY1[j, i, k, V.iPostIter];
								V.dEtheta[j, i, k] = V.dEtheta1[j, i, k, V.iPostIter];
								V.dStheta[j, i, k] = V.dStheta1[j, i, k, V.iPostIter];

								V.dEZ[j, i, k] = V.dEZ1[j, i, k, V.iPostIter];
								V.dSZ[j, i, k] = V.dSZ1[j, i, k, V.iPostIter];
								i++;
							}
							j++;
						}
						k++;
					}
				}
				else{
					k = 1;
					while (k <= V.iNE){
						j = 1;
						while (j <= 3){
							i = 1;
							while (i <= 3){
								V.dEX[j, i, k] = 0;
								V.dEY[j, i, k] = 0;
								V.dGXY[j, i, k] = 0;
								V.dSX[j, i, k] = 0;
								V.dSY[j, i, k] = 0;
								V.dTXY[j, i, k] = 0;
								V.dEtheta[j, i, k] = 0;
								V.dStheta[j, i, k] = 0;

								V.dEZ[j, i, k] = 0;
								V.dSZ[j, i, k] = 0;
								i++;
							}
							j++;
						}
						k++;
					}
				}
				this.mdraw.RefreshDraw();
			}
			catch{
				// On failure, strains and stresses are zeroed, but displacements keep whatever was
				// copied.
				k = 1;
				while (k <= V.iNE){
					j = 1;
					while (j <= 3){
						i = 1;
						while (i <= 3){
							V.dEX[j, i, k] = 0;
							V.dEY[j, i, k] = 0;
							V.dGXY[j, i, k] = 0;
							V.dSX[j, i, k] = 0;
							V.dSY[j, i, k] = 0;
							V.dTXY[j, i, k] = 0;
							V.dEtheta[j, i, k] = 0;
							V.dStheta[j, i, k] = 0;

							V.dEZ[j, i, k] = 0;
							V.dSZ[j, i, k] = 0;
							i++;
						}
						j++;
					}
					k++;
				}
			}
		}


		/// <summary>
		/// Re-reads the frame count with the same parsing and fallback as the other handlers,
		/// rewrites the text box, and sets the index to a quarter cycle. Integer division gives 5
		/// for 20 and 3 for 15.
		/// </summary>
		public void KomaReset(){
			int Nkoma;
			try{
				double a = double.Parse(this.textBox2.Text);
				Nkoma = (int)a;
				this.textBox2.Text = Nkoma.ToString();
			}
			catch{
				Nkoma = 20;
				this.textBox2.Text = "20";
			}
			this.Nkoma = Nkoma / 4;
		}


		/// <summary>
		/// Records 12 in V.iTopPanel and re-applies the stored top-most preference, since another
		/// panel may have changed the form's TopMost.
		/// </summary>
		private void Form12_Activated(System.Object sender, System.EventArgs e)
		{
			V.iTopPanel = 12;
			if (V.bTopPanel[6]){
				this.TopMost = true;
			}
			else{
				this.TopMost = false;
			}
		}


		/// <summary>
		/// Does the same clean-up as the finish button without cancelling the close. Disposal then
		/// only hides the form.
		/// </summary>
		private void Form12_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			BreakFlag = true;
			V.bShowEigen = false;
			V.bAnime = false;

			if (V.bCalcEigen){
				button8.PerformClick();
			}
			if (!this.frm4.radioButton22.Enabled){
				this.frm4.radioButton22.Enabled = true;
			}
			if (!this.frm4.radioButton23.Enabled){
				this.frm4.radioButton23.Enabled = true;
			}
			if (!this.frm4.radioButton24.Enabled){
				this.frm4.radioButton24.Enabled = true;
			}
			if (V.bCollect){
				System.GC.Collect();
			}
		}


		/// <summary>
		/// The open dialog is used only to pick a folder and a base name; no file is read. Picking
		/// "...\\out\\mode.bmp" fills the folder box with a path ending in "out\\" and the name box
		/// with "mode".
		/// </summary>
		private void button9_Click(System.Object sender, System.EventArgs e)
		{
			string Fname = "";
			string Fpass = "";
			string Fdrv = "";
			this.openFileDialog1.FileName = "";
			this.openFileDialog1.Title = "BMP保存ﾌｧｲﾙの参照(拡張子を除いたﾌｧｲﾙ名の取得)";
            this.openFileDialog1.Filter = "すべてのﾌｧｲﾙ(*.*)|*.*";

            this.openFileDialog1.FilterIndex = 1;

			// ShowPanel is called with false before the dialog and with true after it, whether or
			// not a file was chosen.
			model.ShowPanel(false, 1);
			if(this.openFileDialog1.ShowDialog() == DialogResult.OK){
				try{
					if (this.openFileDialog1.FileName != ""){
						Fname = this.openFileDialog1.FileName;
						Fpass = System.IO.Path.GetDirectoryName(Fname);
						// Adds a trailing backslash unless one is already present, as with a drive
						// root, so the folder can be joined with the name.
						if (Fpass.Substring(Fpass.Length - 1, 1) != "\\"){
							Fpass = Fpass + "\\";
						}
						Fdrv = System.IO.Path.GetFileNameWithoutExtension(Fname);
						this.textBox4.Text = Fpass;
						this.textBox3.Text = Fdrv;
					}
				}
				catch{
				}
			}
			model.ShowPanel(true, 1);

		}


		/// <summary>
		/// V.bBmpDumpE is read on every animation frame and every frame step, so toggling it takes
		/// effect immediately. The folder and name boxes are editable only while it is on.
		/// </summary>
		private void checkBox3_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (this.checkBox3.Checked){
				V.bBmpDumpE = true;
				this.checkBox3.BackColor = Color.PaleGoldenrod;
				this.textBox4.Enabled = true;
				this.textBox3.Enabled = true;
			}
			else{
				V.bBmpDumpE = false;
				this.checkBox3.BackColor = V.CButton;
				this.textBox4.Enabled = false;
				this.textBox3.Enabled = false;
			}
		}


		/// <summary>
		/// These handlers only change the suffix shown in label7. The actual format is read from
		/// the radio buttons' Checked state when each frame is dumped.
		/// </summary>
		private void radioButton1_Click(System.Object sender, System.EventArgs e)
		{
			this.label7.Text = "_nn.bmp";
		}


		private void radioButton2_Click(System.Object sender, System.EventArgs e)
		{
			this.label7.Text = "_nn.jpg";
		}


		private void radioButton3_Click(System.Object sender, System.EventArgs e)
		{
			this.label7.Text = "_nn.gif";
		}


		private void radioButton4_Click(System.Object sender, System.EventArgs e)
		{
			this.label7.Text = "_nn.png";
		}


		private void radioButton5_Click(System.Object sender, System.EventArgs e)
		{
			this.label7.Text = "_nn.wmf";
		}


		private void radioButton6_Click(System.Object sender, System.EventArgs e)
		{
			this.label7.Text = "_nn.emf";
		}


		private void radioButton7_Click(System.Object sender, System.EventArgs e)
		{
			this.label7.Text = "_nn.tif";
		}

		/// <summary>
		/// Hover highlight. The colour changes only when the button has the default Control colour,
		/// so checked toggle buttons keep their PaleGoldenrod colour.
		/// </summary>
		private void button1_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button1.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button1.BackColor = V.CButton;
			}
		}


		private void button1_MouseLeave(System.Object sender, System.EventArgs e)
		{
			// Reverts only the hover colour, leaving any other colour set elsewhere untouched.
			if (this.button1.BackColor == V.CButton){
				this.button1.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void button3_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button3.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button3.BackColor = V.CButton;
			}
		}


		private void button3_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.button3.BackColor == V.CButton){
				this.button3.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void button4_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button4.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button4.BackColor = V.CButton;
			}
		}


		private void button4_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.button4.BackColor == V.CButton){
				this.button4.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void button2_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button2.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button2.BackColor = V.CButton;
			}
		}


		private void button2_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.button2.BackColor == V.CButton){
				this.button2.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void button5_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button5.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button5.BackColor = V.CButton;
			}
		}


		private void button5_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.button5.BackColor == V.CButton){
				this.button5.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void button6_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button6.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button6.BackColor = V.CButton;
			}
		}


		private void button6_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.button6.BackColor == V.CButton){
				this.button6.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void button7_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button7.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button7.BackColor = V.CButton;
			}
		}


		private void button7_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.button7.BackColor == V.CButton){
				this.button7.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void checkBox3_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.checkBox3.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.checkBox3.BackColor = V.CButton;
			}
		}


		private void checkBox3_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.checkBox3.BackColor == V.CButton){
				this.checkBox3.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void button9_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button9.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button9.BackColor = V.CButton;
			}
		}


		private void button9_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.button9.BackColor == V.CButton){
				this.button9.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void button8_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button8.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button8.BackColor = V.CButton;
			}
		}


		private void button8_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.button8.BackColor == V.CButton){
				this.button8.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}




		private void button31_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.button31.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.button31.BackColor = V.CButton;
			}
		}


		private void button31_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.button31.BackColor == V.CButton){
				this.button31.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}


		private void checkBox1_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (this.checkBox1.BackColor == Color.FromKnownColor(KnownColor.Control)){
				this.checkBox1.BackColor = V.CButton;
			}
		}


		private void checkBox1_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (this.checkBox1.BackColor == V.CButton){
				this.checkBox1.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
		}
	}
}
