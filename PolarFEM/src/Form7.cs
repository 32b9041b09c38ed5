/*
 * Form7 is a panel with an element tab and a node tab. Each tab has a multi-select list, and a
 * column of button-style radio buttons chooses what that list shows by storing a code in
 * V.iElemList (1–9) or V.iNodeList (1–6) and then calling model.EList or model.NList. Picking list
 * entries rebuilds the selection arrays V.iElemSet, V.iEdgeSet1/2, V.iNodeSet and V.iTieSet and
 * highlights them through mdraw. It then either colours the button of the editing mode already
 * held in V.iMFlag on frm2, frm3 or frm9, or switches to this panel's own pick modes 57 and 58.
 * The coordinate buttons write V.dXX/V.dYY for the selected nodes after model.BackUPSave, and
 * button4 writes one temperature into V.dETemp0 or V.dETemp for every element. The Close button
 * and the Dispose override hide the panel and clear V.bShowEList instead of destroying it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolarFEM {
	/// <summary>	要素・節点リストのパネルです。
	/// </summary>
	public class Form7 : System.Windows.Forms.Form {
		/// <summary>
		/// Owns toolTip1, which is created with this container; toolTip1 starts with Active false,
		/// so the tooltips set in InitializeComponent stay hidden until something turns it on.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// 要素/節点リスト (修正後) ******************

		public Form1 frm1;
		/// <summary>
		/// These form references are public and never assigned in this class, yet the handlers
		/// dereference frm1, frm2, frm3 and frm9, so the code that creates the panel must fill them
		/// before it takes input.
		/// </summary>
		public Form2 frm2;
		public Form3 frm3;
		public Form4 frm4;
		public Form5 frm5;
		public Form6 frm6;
		public Form8 frm8;
		public Form9 frm9;
		/// <summary>
		/// mdraw receives the highlight and redraw calls (DrawElemK, DrawNodeK, RefreshDraw and the
		/// MFlag helpers), while model supplies list refresh, mode reset, backup and logging.
		/// </summary>
		public MDraw mdraw;
		public Model model;	// モデルのクラスのインスタンス化
		public Calc calc;
		public VPlot vplot;

		/// <summary>
		/// Set as the form's CancelButton with DialogResult.Cancel, so the Esc key runs
		/// button31_Click just as a mouse click does.
		/// </summary>
		public System.Windows.Forms.Button button31;
		public System.Windows.Forms.TabControl tabControl1;
		public System.Windows.Forms.TabPage tabPage1;
		public System.Windows.Forms.TabPage tabPage2;
		public System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButton7;
		public System.Windows.Forms.RadioButton radioButton6;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.RadioButton radioButton4;
		public System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		public System.Windows.Forms.RadioButton radioButton1;
		/// <summary>
		/// Element list with MultiExtended selection; the selection handler reads the first 8
		/// characters of each selected item as the element number, and in edge mode (V.iElemList 5)
		/// characters 8–13 as the edge number.
		/// </summary>
		public System.Windows.Forms.ListBox listBox1;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.RadioButton radioButton13;
		public System.Windows.Forms.RadioButton radioButton12;
		private System.Windows.Forms.RadioButton radioButton11;
		private System.Windows.Forms.RadioButton radioButton10;
		private System.Windows.Forms.RadioButton radioButton9;
		public System.Windows.Forms.RadioButton radioButton8;
		public System.Windows.Forms.Button button2;
		/// <summary>
		/// textBox2 (y) and textBox1 (x) feed button1, button2 and button3, and
		/// listBox2_SelectedIndexChanged fills them in E10 format while the coordinate listing is
		/// shown.
		/// </summary>
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button3;
		/// <summary>
		/// Node list; the leading 8 characters of an item are the node number, used directly as the
		/// index into V.dXX and V.dYY.
		/// </summary>
		public System.Windows.Forms.ListBox listBox2;
		public System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button17;
		private System.Windows.Forms.RadioButton radioButton14;
		private System.Windows.Forms.RadioButton radioButton15;
		private System.Windows.Forms.Button button4;
		/// <summary>
		/// Temperature input for button4, starting as "0.000E+000"; it is enabled only while the T0
		/// or T listing (V.iElemList 8 or 9) is active.
		/// </summary>
		public System.Windows.Forms.TextBox textBox3;
		/// <summary>
		/// Assigned as the ContextMenu of all three text boxes in place of their default edit menu;
		/// no items are added to it here.
		/// </summary>
		private System.Windows.Forms.ContextMenu dummycontextMenu1;
		/// <summary>
		/// button5 and button6 start the element pick mode 57 and the node pick mode 58; their
		/// BackColor doubles as the indicator, V.MSColor[10] while nothing is picked and
		/// V.MSColor[11] once the set is non-empty.
		/// </summary>
		public System.Windows.Forms.Button button5;
		public System.Windows.Forms.Button button6;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		public  System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Top toggle; its state is mirrored into V.bTopPanel[2], which Form7_Activated uses to
		/// restore TopMost.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox1;

		/// <summary>
		/// Builds the controls only; none of the public model, drawing or form references is set
		/// here.
		/// </summary>
		public Form7() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 破棄せずにフォームを非表示にします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Overrides disposal to hide the form and clear V.bShowEList, so the same instance and
			// its list contents remain and can be shown again.
			V.bShowEList = false;
			this.Hide();
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form7));
			this.button31 = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.button5 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButton15 = new System.Windows.Forms.RadioButton();
			this.radioButton14 = new System.Windows.Forms.RadioButton();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.dummycontextMenu1 = new System.Windows.Forms.ContextMenu();
			this.label3 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.button6 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButton13 = new System.Windows.Forms.RadioButton();
			this.radioButton12 = new System.Windows.Forms.RadioButton();
			this.radioButton11 = new System.Windows.Forms.RadioButton();
			this.radioButton10 = new System.Windows.Forms.RadioButton();
			this.radioButton9 = new System.Windows.Forms.RadioButton();
			this.radioButton8 = new System.Windows.Forms.RadioButton();
			this.button2 = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.button17 = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(239, 240);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(92, 24);
			this.button31.TabIndex = 2;
			this.button31.Text = "終了";
			this.toolTip1.SetToolTip(this.button31, "要素・節点ﾘｽﾄの終了");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			this.button31.MouseEnter += new System.EventHandler(this.button31_MouseEnter);
			this.button31.MouseLeave += new System.EventHandler(this.button31_MouseLeave);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(572, 236);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.button5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.listBox1);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.button4);
			this.tabPage1.Controls.Add(this.textBox3);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(564, 211);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "要素";
			// 
			// button5
			// 
			this.button5.Image = ((System.Drawing.Image)(resources.GetObject("button5.Image")));
			this.button5.Location = new System.Drawing.Point(476, 188);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(56, 20);
			this.button5.TabIndex = 4;
			this.toolTip1.SetToolTip(this.button5, "要素のｶｰｿﾙ指定(位置/番号確認のみに使用)");
			this.button5.Click += new System.EventHandler(this.button5_Click);
			this.button5.MouseEnter += new System.EventHandler(this.button5_MouseEnter);
			this.button5.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Black;
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Aqua;
			this.label4.Location = new System.Drawing.Point(12, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 16);
			this.label4.TabIndex = 164;
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButton15);
			this.groupBox2.Controls.Add(this.radioButton14);
			this.groupBox2.Controls.Add(this.radioButton7);
			this.groupBox2.Controls.Add(this.radioButton6);
			this.groupBox2.Controls.Add(this.radioButton5);
			this.groupBox2.Controls.Add(this.radioButton4);
			this.groupBox2.Controls.Add(this.radioButton3);
			this.groupBox2.Controls.Add(this.radioButton2);
			this.groupBox2.Controls.Add(this.radioButton1);
			this.groupBox2.Location = new System.Drawing.Point(4, 24);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(92, 179);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// 
			// radioButton15
			// 
			this.radioButton15.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton15.ForeColor = System.Drawing.Color.Navy;
			this.radioButton15.Location = new System.Drawing.Point(46, 152);
			this.radioButton15.Name = "radioButton15";
			this.radioButton15.Size = new System.Drawing.Size(38, 20);
			this.radioButton15.TabIndex = 8;
			this.radioButton15.Text = "T";
			this.radioButton15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton15, "温度（熱応力）付与要素");
			this.radioButton15.MouseEnter += new System.EventHandler(this.radioButton15_MouseEnter);
			this.radioButton15.MouseLeave += new System.EventHandler(this.radioButton15_MouseLeave);
			this.radioButton15.CheckedChanged += new System.EventHandler(this.radioButton15_CheckedChanged);
			// 
			// radioButton14
			// 
			this.radioButton14.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton14.ForeColor = System.Drawing.Color.Navy;
			this.radioButton14.Location = new System.Drawing.Point(8, 152);
			this.radioButton14.Name = "radioButton14";
			this.radioButton14.Size = new System.Drawing.Size(38, 20);
			this.radioButton14.TabIndex = 7;
			this.radioButton14.Text = "T0";
			this.radioButton14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton14, "初期温度（熱応力）付与要素");
			this.radioButton14.MouseEnter += new System.EventHandler(this.radioButton14_MouseEnter);
			this.radioButton14.MouseLeave += new System.EventHandler(this.radioButton14_MouseLeave);
			this.radioButton14.CheckedChanged += new System.EventHandler(this.radioButton14_CheckedChanged);
			// 
			// radioButton7
			// 
			this.radioButton7.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton7.ForeColor = System.Drawing.Color.Navy;
			this.radioButton7.Location = new System.Drawing.Point(8, 132);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(76, 20);
			this.radioButton7.TabIndex = 6;
			this.radioButton7.Text = "無限要素";
			this.radioButton7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton7, "無限境界付与要素");
			this.radioButton7.Click += new System.EventHandler(this.radioButton7_CheckedChanged);
			this.radioButton7.MouseEnter += new System.EventHandler(this.radioButton7_MouseEnter);
			this.radioButton7.MouseLeave += new System.EventHandler(this.radioButton7_MouseLeave);
			// 
			// radioButton6
			// 
			this.radioButton6.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton6.ForeColor = System.Drawing.Color.Navy;
			this.radioButton6.Location = new System.Drawing.Point(8, 112);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(76, 20);
			this.radioButton6.TabIndex = 5;
			this.radioButton6.Text = "要素発熱";
			this.radioButton6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton6, "発熱付与要素");
			this.radioButton6.Click += new System.EventHandler(this.radioButton6_CheckedChanged);
			this.radioButton6.MouseEnter += new System.EventHandler(this.radioButton6_MouseEnter);
			this.radioButton6.MouseLeave += new System.EventHandler(this.radioButton6_MouseLeave);
			// 
			// radioButton5
			// 
			this.radioButton5.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton5.ForeColor = System.Drawing.Color.Navy;
			this.radioButton5.Location = new System.Drawing.Point(8, 92);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(76, 20);
			this.radioButton5.TabIndex = 4;
			this.radioButton5.Text = "ｴｯｼﾞ熱伝達";
			this.radioButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton5, "ｴｯｼﾞ熱伝達付与要素");
			this.radioButton5.MouseEnter += new System.EventHandler(this.radioButton5_MouseEnter);
			this.radioButton5.MouseLeave += new System.EventHandler(this.radioButton5_MouseLeave);
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton4.ForeColor = System.Drawing.Color.Navy;
			this.radioButton4.Location = new System.Drawing.Point(8, 72);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(76, 20);
			this.radioButton4.TabIndex = 3;
			this.radioButton4.Text = "ﾋﾟｴｿﾞ材料";
			this.radioButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton4, "ﾋﾟｴｿﾞ材料付与要素");
			this.radioButton4.Click += new System.EventHandler(this.radioButton4_CheckedChanged);
			this.radioButton4.MouseEnter += new System.EventHandler(this.radioButton4_MouseEnter);
			this.radioButton4.MouseLeave += new System.EventHandler(this.radioButton4_MouseLeave);
			// 
			// radioButton3
			// 
			this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton3.ForeColor = System.Drawing.Color.Navy;
			this.radioButton3.Location = new System.Drawing.Point(8, 52);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(76, 20);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "熱伝導材料";
			this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton3, "熱伝導材料付与要素");
			this.radioButton3.Click += new System.EventHandler(this.radioButton3_CheckedChanged);
			this.radioButton3.MouseEnter += new System.EventHandler(this.radioButton3_MouseEnter);
			this.radioButton3.MouseLeave += new System.EventHandler(this.radioButton3_MouseLeave);
			// 
			// radioButton2
			// 
			this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton2.ForeColor = System.Drawing.Color.Navy;
			this.radioButton2.Location = new System.Drawing.Point(8, 32);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(76, 20);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "ﾒｶﾆｶﾙ材料";
			this.radioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton2, "ﾒｶﾆｶﾙ材料付与要素");
			this.radioButton2.Click += new System.EventHandler(this.radioButton2_CheckedChanged);
			this.radioButton2.MouseEnter += new System.EventHandler(this.radioButton2_MouseEnter);
			this.radioButton2.MouseLeave += new System.EventHandler(this.radioButton2_MouseLeave);
			// 
			// radioButton1
			// 
			this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton1.BackColor = System.Drawing.Color.Lavender;
			this.radioButton1.Checked = true;
			this.radioButton1.ForeColor = System.Drawing.Color.Navy;
			this.radioButton1.Location = new System.Drawing.Point(8, 12);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(76, 20);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "ｺﾈｸﾃｨﾋﾞﾃｨ";
			this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton1, "要素のｺﾈｸﾃｨﾋﾞﾃｨ");
			this.radioButton1.Click += new System.EventHandler(this.radioButton1_CheckedChanged);
			this.radioButton1.MouseEnter += new System.EventHandler(this.radioButton1_MouseEnter);
			this.radioButton1.MouseLeave += new System.EventHandler(this.radioButton1_MouseLeave);
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.Black;
			this.listBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox1.ForeColor = System.Drawing.Color.Aqua;
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(100, 24);
			this.listBox1.Name = "listBox1";
			this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox1.Size = new System.Drawing.Size(460, 160);
			this.listBox1.TabIndex = 1;
			this.toolTip1.SetToolTip(this.listBox1, "要素ﾘｽﾄ");
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.Location = new System.Drawing.Point(104, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(432, 16);
			this.label1.TabIndex = 161;
			this.label1.Text = "NO";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(180, 188);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(76, 20);
			this.button4.TabIndex = 3;
			this.button4.Text = "全T0,T設定";
			this.toolTip1.SetToolTip(this.button4, "すべての要素に温度（熱応力）を設定");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button4.MouseEnter += new System.EventHandler(this.button4_MouseEnter);
			this.button4.MouseLeave += new System.EventHandler(this.button4_MouseLeave);
			// 
			// textBox3
			// 
			this.textBox3.ContextMenu = this.dummycontextMenu1;
			this.textBox3.Enabled = false;
			this.textBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox3.Location = new System.Drawing.Point(104, 188);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(76, 19);
			this.textBox3.TabIndex = 2;
			this.textBox3.Text = "0.000E+000";
			this.toolTip1.SetToolTip(this.textBox3, "温度");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(416, 192);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 16);
			this.label3.TabIndex = 172;
			this.label3.Text = "要素選択：";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.button6);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Controls.Add(this.button2);
			this.tabPage2.Controls.Add(this.textBox2);
			this.tabPage2.Controls.Add(this.textBox1);
			this.tabPage2.Controls.Add(this.button1);
			this.tabPage2.Controls.Add(this.button3);
			this.tabPage2.Controls.Add(this.listBox2);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(564, 211);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "節点";
			// 
			// button6
			// 
			this.button6.Image = ((System.Drawing.Image)(resources.GetObject("button6.Image")));
			this.button6.Location = new System.Drawing.Point(476, 180);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(56, 20);
			this.button6.TabIndex = 7;
			this.toolTip1.SetToolTip(this.button6, "節点のｶｰｿﾙ指定");
			this.button6.Click += new System.EventHandler(this.button6_Click);
			this.button6.MouseEnter += new System.EventHandler(this.button6_MouseEnter);
			this.button6.MouseLeave += new System.EventHandler(this.button6_MouseLeave);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Black;
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.ForeColor = System.Drawing.Color.Aqua;
			this.label5.Location = new System.Drawing.Point(12, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 16);
			this.label5.TabIndex = 170;
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButton13);
			this.groupBox3.Controls.Add(this.radioButton12);
			this.groupBox3.Controls.Add(this.radioButton11);
			this.groupBox3.Controls.Add(this.radioButton10);
			this.groupBox3.Controls.Add(this.radioButton9);
			this.groupBox3.Controls.Add(this.radioButton8);
			this.groupBox3.Location = new System.Drawing.Point(4, 24);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(92, 140);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			// 
			// radioButton13
			// 
			this.radioButton13.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton13.ForeColor = System.Drawing.Color.Navy;
			this.radioButton13.Location = new System.Drawing.Point(8, 112);
			this.radioButton13.Name = "radioButton13";
			this.radioButton13.Size = new System.Drawing.Size(76, 20);
			this.radioButton13.TabIndex = 5;
			this.radioButton13.Text = "節点発熱";
			this.radioButton13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton13, "発熱条件を付与した節点");
			this.radioButton13.Click += new System.EventHandler(this.radioButton13_CheckedChanged);
			this.radioButton13.MouseEnter += new System.EventHandler(this.radioButton13_MouseEnter);
			this.radioButton13.MouseLeave += new System.EventHandler(this.radioButton13_MouseLeave);
			// 
			// radioButton12
			// 
			this.radioButton12.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton12.ForeColor = System.Drawing.Color.Navy;
			this.radioButton12.Location = new System.Drawing.Point(8, 92);
			this.radioButton12.Name = "radioButton12";
			this.radioButton12.Size = new System.Drawing.Size(76, 20);
			this.radioButton12.TabIndex = 4;
			this.radioButton12.Text = "節点温度";
			this.radioButton12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton12, "温度条件を付与した節点");
			this.radioButton12.Click += new System.EventHandler(this.radioButton12_CheckedChanged);
			this.radioButton12.MouseEnter += new System.EventHandler(this.radioButton12_MouseEnter);
			this.radioButton12.MouseLeave += new System.EventHandler(this.radioButton12_MouseLeave);
			// 
			// radioButton11
			// 
			this.radioButton11.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton11.ForeColor = System.Drawing.Color.Navy;
			this.radioButton11.Location = new System.Drawing.Point(8, 72);
			this.radioButton11.Name = "radioButton11";
			this.radioButton11.Size = new System.Drawing.Size(76, 20);
			this.radioButton11.TabIndex = 3;
			this.radioButton11.Text = "節点荷重";
			this.radioButton11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton11, "荷重条件を付与した節点");
			this.radioButton11.Click += new System.EventHandler(this.radioButton11_CheckedChanged);
			this.radioButton11.MouseEnter += new System.EventHandler(this.radioButton11_MouseEnter);
			this.radioButton11.MouseLeave += new System.EventHandler(this.radioButton11_MouseLeave);
			// 
			// radioButton10
			// 
			this.radioButton10.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton10.ForeColor = System.Drawing.Color.Navy;
			this.radioButton10.Location = new System.Drawing.Point(8, 52);
			this.radioButton10.Name = "radioButton10";
			this.radioButton10.Size = new System.Drawing.Size(76, 20);
			this.radioButton10.TabIndex = 2;
			this.radioButton10.Text = "ﾀｲｲﾝｸﾞ";
			this.radioButton10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton10, "ﾀｲｲﾝｸﾞ条件を付与した節点");
			this.radioButton10.MouseEnter += new System.EventHandler(this.radioButton10_MouseEnter);
			this.radioButton10.MouseLeave += new System.EventHandler(this.radioButton10_MouseLeave);
			this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
			// 
			// radioButton9
			// 
			this.radioButton9.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton9.ForeColor = System.Drawing.Color.Navy;
			this.radioButton9.Location = new System.Drawing.Point(8, 32);
			this.radioButton9.Name = "radioButton9";
			this.radioButton9.Size = new System.Drawing.Size(76, 20);
			this.radioButton9.TabIndex = 1;
			this.radioButton9.Text = "節点拘束";
			this.radioButton9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton9, "拘束条件を付与した節点");
			this.radioButton9.Click += new System.EventHandler(this.radioButton9_CheckedChanged);
			this.radioButton9.MouseEnter += new System.EventHandler(this.radioButton9_MouseEnter);
			this.radioButton9.MouseLeave += new System.EventHandler(this.radioButton9_MouseLeave);
			// 
			// radioButton8
			// 
			this.radioButton8.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton8.BackColor = System.Drawing.Color.Lavender;
			this.radioButton8.Checked = true;
			this.radioButton8.ForeColor = System.Drawing.Color.Navy;
			this.radioButton8.Location = new System.Drawing.Point(8, 12);
			this.radioButton8.Name = "radioButton8";
			this.radioButton8.Size = new System.Drawing.Size(76, 20);
			this.radioButton8.TabIndex = 0;
			this.radioButton8.TabStop = true;
			this.radioButton8.Text = "節点座標";
			this.radioButton8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton8, "節点の座標");
			this.radioButton8.Click += new System.EventHandler(this.radioButton8_CheckedChanged);
			this.radioButton8.MouseEnter += new System.EventHandler(this.radioButton8_MouseEnter);
			this.radioButton8.MouseLeave += new System.EventHandler(this.radioButton8_MouseLeave);
			this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(80, 180);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(76, 20);
			this.button2.TabIndex = 6;
			this.button2.Text = "xy座標変更";
			this.toolTip1.SetToolTip(this.button2, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）節点のxy座標値の変更");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
			this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
			// 
			// textBox2
			// 
			this.textBox2.ContextMenu = this.dummycontextMenu1;
			this.textBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox2.Location = new System.Drawing.Point(272, 160);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(116, 19);
			this.textBox2.TabIndex = 4;
			this.textBox2.Text = "";
			this.toolTip1.SetToolTip(this.textBox2, "y座標値");
			// 
			// textBox1
			// 
			this.textBox1.ContextMenu = this.dummycontextMenu1;
			this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Location = new System.Drawing.Point(156, 160);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(116, 19);
			this.textBox1.TabIndex = 2;
			this.textBox1.Text = "";
			this.toolTip1.SetToolTip(this.textBox1, "x座標値");
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(272, 180);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(116, 20);
			this.button1.TabIndex = 5;
			this.button1.Text = "y座標変更";
			this.toolTip1.SetToolTip(this.button1, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）節点のy座標値の変更");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(156, 180);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(116, 20);
			this.button3.TabIndex = 3;
			this.button3.Text = "x座標変更";
			this.toolTip1.SetToolTip(this.button3, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）節点のx座標値の変更");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
			this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
			// 
			// listBox2
			// 
			this.listBox2.BackColor = System.Drawing.Color.Black;
			this.listBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox2.ForeColor = System.Drawing.Color.Aqua;
			this.listBox2.ItemHeight = 12;
			this.listBox2.Location = new System.Drawing.Point(100, 24);
			this.listBox2.Name = "listBox2";
			this.listBox2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox2.Size = new System.Drawing.Size(460, 136);
			this.listBox2.TabIndex = 1;
			this.toolTip1.SetToolTip(this.listBox2, "節点ﾘｽﾄ");
			this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.Location = new System.Drawing.Point(104, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(432, 16);
			this.label2.TabIndex = 162;
			this.label2.Text = "NO";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(416, 184);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 16);
			this.label6.TabIndex = 171;
			this.label6.Text = "節点選択：";
			// 
			// button17
			// 
			this.button17.Location = new System.Drawing.Point(16, 240);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(76, 24);
			this.button17.TabIndex = 1;
			this.button17.Text = "ﾘｾｯﾄ";
			this.toolTip1.SetToolTip(this.button17, "選択ﾘｾｯﾄ");
			this.button17.Click += new System.EventHandler(this.button17_Click);
			this.button17.MouseEnter += new System.EventHandler(this.button17_MouseEnter);
			this.button17.MouseLeave += new System.EventHandler(this.button17_MouseLeave);
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox1.Location = new System.Drawing.Point(536, 240);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(32, 24);
			this.checkBox1.TabIndex = 3;
			this.checkBox1.Text = "Top";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox1, "ﾊﾟﾈﾙを画面トップに表示");
			this.checkBox1.MouseEnter += new System.EventHandler(this.checkBox1_MouseEnter);
			this.checkBox1.MouseLeave += new System.EventHandler(this.checkBox1_MouseLeave);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
			// 
			// Form7
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(572, 268);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.button17);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button31);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form7";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "要素・節点リスト";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form7_Closing);
			this.Activated += new System.EventHandler(this.Form7_Activated);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		//
		// **** イベントハンドラ **********************
		//
		// 要素選択
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e) {
			// Connectivity listing, code 1. Each element-kind handler marks its own button
			// Lavender, returns the other eight to SystemColors.Control (the value the hover
			// handlers test for) and calls model.EList after the code is stored. Among the element
			// buttons only radioButton1 is wired to both Click and CheckedChanged.
			V.iElemList = 1;
			radioButton1.BackColor = System.Drawing.Color.Lavender;
			radioButton2.BackColor = System.Drawing.SystemColors.Control;
			radioButton3.BackColor = System.Drawing.SystemColors.Control;
			radioButton4.BackColor = System.Drawing.SystemColors.Control;
			radioButton5.BackColor = System.Drawing.SystemColors.Control;
			radioButton6.BackColor = System.Drawing.SystemColors.Control;
			radioButton7.BackColor = System.Drawing.SystemColors.Control;
			radioButton14.BackColor = System.Drawing.SystemColors.Control;
			radioButton15.BackColor = System.Drawing.SystemColors.Control;
			// textBox3 only serves codes 8 and 9, so every other listing disables it.
			textBox3.Enabled = false;
			model.EList();
		}
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e) {
			// Mechanical material listing, code 2; wired to Click only, like codes 3, 4, 6 and 7.
			V.iElemList = 2;
			radioButton1.BackColor = System.Drawing.SystemColors.Control;
			radioButton2.BackColor = System.Drawing.Color.Lavender;
			radioButton3.BackColor = System.Drawing.SystemColors.Control;
			radioButton4.BackColor = System.Drawing.SystemColors.Control;
			radioButton5.BackColor = System.Drawing.SystemColors.Control;
			radioButton6.BackColor = System.Drawing.SystemColors.Control;
			radioButton7.BackColor = System.Drawing.SystemColors.Control;
			radioButton14.BackColor = System.Drawing.SystemColors.Control;
			radioButton15.BackColor = System.Drawing.SystemColors.Control;
			textBox3.Enabled = false;
			model.EList();
		}
		private void radioButton3_CheckedChanged(object sender, System.EventArgs e) {
			// Thermal conduction material listing, code 3.
			V.iElemList = 3;
			radioButton1.BackColor = System.Drawing.SystemColors.Control;
			radioButton2.BackColor = System.Drawing.SystemColors.Control;
			radioButton3.BackColor = System.Drawing.Color.Lavender;
			radioButton4.BackColor = System.Drawing.SystemColors.Control;
			radioButton5.BackColor = System.Drawing.SystemColors.Control;
			radioButton6.BackColor = System.Drawing.SystemColors.Control;
			radioButton7.BackColor = System.Drawing.SystemColors.Control;
			radioButton14.BackColor = System.Drawing.SystemColors.Control;
			radioButton15.BackColor = System.Drawing.SystemColors.Control;
			textBox3.Enabled = false;
			model.EList();
		}
		private void radioButton4_CheckedChanged(object sender, System.EventArgs e) {
			// Piezo material listing, code 4.
			V.iElemList = 4;
			radioButton1.BackColor = System.Drawing.SystemColors.Control;
			radioButton2.BackColor = System.Drawing.SystemColors.Control;
			radioButton3.BackColor = System.Drawing.SystemColors.Control;
			radioButton4.BackColor = System.Drawing.Color.Lavender;
			radioButton5.BackColor = System.Drawing.SystemColors.Control;
			radioButton6.BackColor = System.Drawing.SystemColors.Control;
			radioButton7.BackColor = System.Drawing.SystemColors.Control;
			radioButton14.BackColor = System.Drawing.SystemColors.Control;
			radioButton15.BackColor = System.Drawing.SystemColors.Control;
			textBox3.Enabled = false;
			model.EList();
		}
		private void radioButton5_CheckedChanged(object sender, System.EventArgs e) {
			// Edge heat-transfer listing, code 5, wired through CheckedChanged. In this mode each
			// listBox1 item is read as an element and edge pair, and the selection handler fills
			// V.iEdgeSet1/2 instead of V.iElemSet.
			V.iElemList = 5;
			radioButton1.BackColor = System.Drawing.SystemColors.Control;
			radioButton2.BackColor = System.Drawing.SystemColors.Control;
			radioButton3.BackColor = System.Drawing.SystemColors.Control;
			radioButton4.BackColor = System.Drawing.SystemColors.Control;
			radioButton5.BackColor = System.Drawing.Color.Lavender;
			radioButton6.BackColor = System.Drawing.SystemColors.Control;
			radioButton7.BackColor = System.Drawing.SystemColors.Control;
			radioButton14.BackColor = System.Drawing.SystemColors.Control;
			radioButton15.BackColor = System.Drawing.SystemColors.Control;
			textBox3.Enabled = false;
			model.EList();
		}
		private void radioButton6_CheckedChanged(object sender, System.EventArgs e) {
			// Element heating listing, code 6.
			V.iElemList = 6;
			radioButton1.BackColor = System.Drawing.SystemColors.Control;
			radioButton2.BackColor = System.Drawing.SystemColors.Control;
			radioButton3.BackColor = System.Drawing.SystemColors.Control;
			radioButton4.BackColor = System.Drawing.SystemColors.Control;
			radioButton5.BackColor = System.Drawing.SystemColors.Control;
			radioButton6.BackColor = System.Drawing.Color.Lavender;
			radioButton7.BackColor = System.Drawing.SystemColors.Control;
			radioButton14.BackColor = System.Drawing.SystemColors.Control;
			radioButton15.BackColor = System.Drawing.SystemColors.Control;
			textBox3.Enabled = false;
			model.EList();
		}
		private void radioButton7_CheckedChanged(object sender, System.EventArgs e) {
			// Infinite element listing, code 7.
			V.iElemList = 7;
			radioButton1.BackColor = System.Drawing.SystemColors.Control;
			radioButton2.BackColor = System.Drawing.SystemColors.Control;
			radioButton3.BackColor = System.Drawing.SystemColors.Control;
			radioButton4.BackColor = System.Drawing.SystemColors.Control;
			radioButton5.BackColor = System.Drawing.SystemColors.Control;
			radioButton6.BackColor = System.Drawing.SystemColors.Control;
			radioButton7.BackColor = System.Drawing.Color.Lavender;
			radioButton14.BackColor = System.Drawing.SystemColors.Control;
			radioButton15.BackColor = System.Drawing.SystemColors.Control;
			textBox3.Enabled = false;
			model.EList();
		}
		private void radioButton14_CheckedChanged(object sender, System.EventArgs e) {
			// radioButton14 stores code 8 (T0, initial temperature), not 14: the element codes
			// follow the list order, so radioButton14 and radioButton15 map to 8 and 9.
			V.iElemList = 8;
			radioButton1.BackColor = System.Drawing.SystemColors.Control;
			radioButton2.BackColor = System.Drawing.SystemColors.Control;
			radioButton3.BackColor = System.Drawing.SystemColors.Control;
			radioButton4.BackColor = System.Drawing.SystemColors.Control;
			radioButton5.BackColor = System.Drawing.SystemColors.Control;
			radioButton6.BackColor = System.Drawing.SystemColors.Control;
			radioButton7.BackColor = System.Drawing.SystemColors.Control;
			radioButton14.BackColor = System.Drawing.Color.Lavender;
			radioButton15.BackColor = System.Drawing.SystemColors.Control;
			// Codes 8 and 9 enable textBox3 so that button4 can take a temperature.
			textBox3.Enabled = true;
			model.EList();
		}
		private void radioButton15_CheckedChanged(object sender, System.EventArgs e) {
			// Temperature (T) listing, code 9.
			V.iElemList = 9;
			radioButton1.BackColor = System.Drawing.SystemColors.Control;
			radioButton2.BackColor = System.Drawing.SystemColors.Control;
			radioButton3.BackColor = System.Drawing.SystemColors.Control;
			radioButton4.BackColor = System.Drawing.SystemColors.Control;
			radioButton5.BackColor = System.Drawing.SystemColors.Control;
			radioButton6.BackColor = System.Drawing.SystemColors.Control;
			radioButton7.BackColor = System.Drawing.SystemColors.Control;
			radioButton14.BackColor = System.Drawing.SystemColors.Control;
			radioButton15.BackColor = System.Drawing.Color.Lavender;
			textBox3.Enabled = true;
			model.EList();
		}

		// 節点選択
		private void radioButton8_CheckedChanged(object sender, System.EventArgs e) {
			// Node coordinate listing, code 1, and the only node listing that enables
			// textBox1/textBox2 and lets button1, button2 and button3 act; like radioButton1,
			// radioButton8 is wired to both Click and CheckedChanged.
			V.iNodeList = 1;
			radioButton8.BackColor = System.Drawing.Color.Lavender;
			radioButton9.BackColor = System.Drawing.SystemColors.Control;
			radioButton10.BackColor = System.Drawing.SystemColors.Control;
			radioButton11.BackColor = System.Drawing.SystemColors.Control;
			radioButton12.BackColor = System.Drawing.SystemColors.Control;
			radioButton13.BackColor = System.Drawing.SystemColors.Control;
			textBox1.Enabled = true;
			textBox2.Enabled = true;
			model.NList();
		}
		private void radioButton9_CheckedChanged(object sender, System.EventArgs e) {
			// Constraint listing, code 2; codes 2 to 6 all disable the coordinate boxes.
			V.iNodeList = 2;
			radioButton8.BackColor = System.Drawing.SystemColors.Control;
			radioButton9.BackColor = System.Drawing.Color.Lavender;
			radioButton10.BackColor = System.Drawing.SystemColors.Control;
			radioButton11.BackColor = System.Drawing.SystemColors.Control;
			radioButton12.BackColor = System.Drawing.SystemColors.Control;
			radioButton13.BackColor = System.Drawing.SystemColors.Control;
			textBox1.Enabled = false;
			textBox2.Enabled = false;
			model.NList();
		}
		private void radioButton10_CheckedChanged(object sender, System.EventArgs e) {
			// Tying listing, code 3; in this mode listBox2 selections go into V.iTieSet rather
			// than V.iNodeSet.
			V.iNodeList = 3;
			radioButton8.BackColor = System.Drawing.SystemColors.Control;
			radioButton9.BackColor = System.Drawing.SystemColors.Control;
			radioButton10.BackColor = System.Drawing.Color.Lavender;
			radioButton11.BackColor = System.Drawing.SystemColors.Control;
			radioButton12.BackColor = System.Drawing.SystemColors.Control;
			radioButton13.BackColor = System.Drawing.SystemColors.Control;
			textBox1.Enabled = false;
			textBox2.Enabled = false;
			model.NList();
		}
		private void radioButton11_CheckedChanged(object sender, System.EventArgs e) {
			// Nodal load listing, code 4.
			V.iNodeList = 4;
			radioButton8.BackColor = System.Drawing.SystemColors.Control;
			radioButton9.BackColor = System.Drawing.SystemColors.Control;
			radioButton10.BackColor = System.Drawing.SystemColors.Control;
			radioButton11.BackColor = System.Drawing.Color.Lavender;
			radioButton12.BackColor = System.Drawing.SystemColors.Control;
			radioButton13.BackColor = System.Drawing.SystemColors.Control;
			textBox1.Enabled = false;
			textBox2.Enabled = false;
			model.NList();
		}
		private void radioButton12_CheckedChanged(object sender, System.EventArgs e) {
			// Nodal temperature listing, code 5.
			V.iNodeList = 5;
			radioButton8.BackColor = System.Drawing.SystemColors.Control;
			radioButton9.BackColor = System.Drawing.SystemColors.Control;
			radioButton10.BackColor = System.Drawing.SystemColors.Control;
			radioButton11.BackColor = System.Drawing.SystemColors.Control;
			radioButton12.BackColor = System.Drawing.Color.Lavender;
			radioButton13.BackColor = System.Drawing.SystemColors.Control;
			textBox1.Enabled = false;
			textBox2.Enabled = false;
			model.NList();
		}
		private void radioButton13_CheckedChanged(object sender, System.EventArgs e) {
			// Nodal heating listing, code 6.
			V.iNodeList = 6;
			radioButton8.BackColor = System.Drawing.SystemColors.Control;
			radioButton9.BackColor = System.Drawing.SystemColors.Control;
			radioButton10.BackColor = System.Drawing.SystemColors.Control;
			radioButton11.BackColor = System.Drawing.SystemColors.Control;
			radioButton12.BackColor = System.Drawing.SystemColors.Control;
			radioButton13.BackColor = System.Drawing.Color.Lavender;
			textBox1.Enabled = false;
			textBox2.Enabled = false;
			model.NList();
		}

		// x座標変更
		private void button3_Click(object sender, System.EventArgs e) {
			// V.bWorkFlag acts as a busy guard: it is raised before Application.DoEvents below, so
			// a second click processed during DoEvents returns here instead of starting a nested
			// change.
			if (V.bWorkFlag)return;
			// Only the coordinate listing is edited; the other node listings return without any
			// message.
			if (V.iNodeList != 1)return;
			V.bWorkFlag = true;
			// With nothing selected, the status text is cleared and the busy flag dropped before
			// the cursor is ever changed.
			if (listBox2.SelectedIndices.Count == 0) {
				frm1.statusBarPanel4.Text = "";
				V.bWorkFlag = false;
				return;
			}

			model.WaitCursor(true, 0);				// カーソルを砂時計に
			System.Windows.Forms.Application.DoEvents();
			int i, i1, n, no;
			double x = 0;
			try {
				// double.Parse uses the current culture; any text it rejects, including an empty
				// box, aborts with a status message and a log entry before anything is backed up
				// or changed.
				x = double.Parse(textBox1.Text);
			} catch {
				frm1.statusBarPanel4.Text = "x座標変更を中止しました．x座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);				// カーソルを元に
				V.bWorkFlag = false;
				return;
			}

			// Back UP 変更節点番号 変更前の現在の値 変更後の値
			model.BackUPSave("x座標変更");

			// The backup call above runs only after parsing succeeds and before any write. For an
			// item whose first 8 characters are "      12", no is 12 and V.dXX[12] receives x.
			i1 = listBox2.SelectedIndices.Count;
			for(i=0; i<=i1-1; i++) {
				n = listBox2.SelectedIndices[i];
				no = int.Parse(listBox2.Items[n].ToString().Substring(0, 8));
				V.dXX[no] = x;
			}

			// The tail clears highlights, the mode and V.iMFlag, redraws with the new coordinates,
			// reports the count i1 and refreshes listBox2 through model.NList.
			model.LampOff();		// ヒメテラシ解除
			if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化

			model.ModeReset();		// モードの解除
			V.iMFlag = 0;
			// The busy flag is dropped before RefreshDraw and NList, while the wait cursor stays
			// until the last line.
			V.bWorkFlag = false;
			mdraw.RefreshDraw();	// 再描画
			frm1.statusBarPanel4.Text = i1.ToString() + "個の節点のx座標を変更しました．";
			model.WriteLog();
			model.NList();	// 節点リストの更新
			// Marks the model as changed through V.bDirtFlag and clears V.bAFlag.
			V.bAFlag = false;
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);				// カーソルを元に
		}

		// y座標変更
		private void button1_Click(object sender, System.EventArgs e) {
			// Same sequence as button3_Click, for y: parse textBox2, back up under "y座標変更", write
			// V.dYY for each selected node, then reset, redraw and refresh.
			if (V.bWorkFlag)return;
			if (V.iNodeList != 1)return;
			V.bWorkFlag = true;
			if (listBox2.SelectedIndices.Count == 0) {
				frm1.statusBarPanel4.Text = "";
				V.bWorkFlag = false;
				return;
			}

			model.WaitCursor(true, 0);				// カーソルを砂時計に
			System.Windows.Forms.Application.DoEvents();
			int i, i1, n, no;
			double y = 0;
			try {
				y = double.Parse(textBox2.Text);
			} catch {
				frm1.statusBarPanel4.Text = "y座標変更を中止しました．y座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);				// カーソルを元に
				V.bWorkFlag = false;
				return;
			}

			// Back UP 変更節点番号 変更前の現在の値 変更後の値
			model.BackUPSave("y座標変更");

			i1 = listBox2.SelectedIndices.Count;
			for(i=0; i<=i1-1; i++) {
				n = listBox2.SelectedIndices[i];
				no = int.Parse(listBox2.Items[n].ToString().Substring(0, 8));
				V.dYY[no] = y;
			}

			model.LampOff();		// ヒメテラシ解除
			if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化

			model.ModeReset();		// モードの解除
			V.iMFlag = 0;
			V.bWorkFlag = false;
			mdraw.RefreshDraw();	// 再描画
			frm1.statusBarPanel4.Text = i1.ToString() + "個の節点のy座標を変更しました．";
			model.WriteLog();
			model.NList();	// 節点リストの更新
			V.bAFlag = false;
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);				// カーソルを元に
		}

		// xy座標変更
		private void button2_Click(object sender, System.EventArgs e) {
			// Both boxes are parsed before the backup, so a valid x with an invalid y still leaves
			// every coordinate untouched.
			if (V.bWorkFlag)return;
			if (V.iNodeList != 1)return;
			V.bWorkFlag = true;
			if (listBox2.SelectedIndices.Count == 0) {
				frm1.statusBarPanel4.Text = "";
				V.bWorkFlag = false;
				return;
			}

			model.WaitCursor(true, 0);				// カーソルを砂時計に
			System.Windows.Forms.Application.DoEvents();
			int i, i1, n, no;
			double x = 0, y = 0;
			try {
				x = double.Parse(textBox1.Text);
			} catch {
				frm1.statusBarPanel4.Text = "x座標変更を中止しました．x座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);				// カーソルを元に
				V.bWorkFlag = false;
				return;
			}
			try {
				y = double.Parse(textBox2.Text);
			} catch {
				frm1.statusBarPanel4.Text = "y座標変更を中止しました．y座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);				// カーソルを元に
				V.bWorkFlag = false;
				return;
			}

			// Back UP 変更節点番号 変更前の現在の値 変更後の値
			model.BackUPSave("xy座標変更");

			// Each selected node receives the same (x, y), so selecting three nodes moves all
			// three onto one point.
			i1 = listBox2.SelectedIndices.Count;
			for(i=0; i<=i1-1; i++) {
				n = listBox2.SelectedIndices[i];
				no = int.Parse(listBox2.Items[n].ToString().Substring(0, 8));
				V.dXX[no] = x;
				V.dYY[no] = y;
			}

			model.LampOff();		// ヒメテラシ解除
			if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化

			model.ModeReset();		// モードの解除
			V.iMFlag = 0;
			V.bWorkFlag = false;
			mdraw.RefreshDraw();	// 再描画
			frm1.statusBarPanel4.Text = i1.ToString() + "個の節点のxy座標を変更しました．";
			model.WriteLog();
			model.NList();	// 節点リストの更新
			V.bAFlag = false;
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);				// カーソルを元に
		}

		// シングルクリック操作
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The early returns leave every selection set exactly as it was.
			if (V.bWorkFlag)return;
			if (V.bSelectList1)return;
			if (V.iPFlag == 2)return;

			model.LampOff();		// ヒメテラシ解除
			if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化
			frm1.statusBarPanel4.Text = "";

			// Each selection set is replaced by a fresh zeroed array and its counter reset, so a
			// list click starts a new selection instead of adding to an earlier one. Arrays are
			// sized count + 2 because entries are stored from index 1 after the counter is
			// pre-incremented; the edge arrays allow 4 * V.iNE entries, four per element.
			V.iElemSet = new int[V.iNE + 2];
			V.iNElemSet = 0;

			V.iNodeSet = new int[V.iNP + 2];
			V.iNNodeSet = 0;

			V.iCurveSet = new int[V.iTLN + V.iTCN + 2];
			V.bCurveSet = new bool[V.iTLN + V.iTCN + 2];
			V.iNCurveSet = 0;

			V.iEdgeSet1 = new int[4 * V.iNE + 2];
			V.iEdgeSet2 = new int[4 * V.iNE + 2];
			V.iNEdgeSet = 0;

			V.iTieSet = new int[V.iNTie + 2];
			V.iNTieSet = 0;

			// Position fields go to V.dBig and V.iModNode to 0; together with the cleared flags
			// and the one-element V.fRegPoint, this resets the pick state held in these fields.
			V.dPositX = V.dBig;
			V.dPositY = V.dBig;
			V.iModNode = 0;

			frm2.label150.Text = "";

			V.bBoxFlag = false;
			V.bRegFlag = false;
			V.bModFlag0 = false;
			V.bModFlag1 = false;
			frm1.pictureBox1.Cursor = Cursors.Default;

			V.bNFlag = false;
			V.iNQ = 0;
			V.iNReg = 1;
			V.fRegPoint = new System.Drawing.PointF[1];
			// Outside V.iPFlag 2, the point layer is redrawn in mode 0 and the picture box reset
			// to frm1.modelbmp before new highlights are drawn.
			if (V.iPFlag != 2) {
				V.iPointMode = 0;
				mdraw.DrawPointK();
				frm1.pictureBox1.Image = frm1.modelbmp;
			}
			int i;
			// Indices 1 to 4 of V.dPositX0 and V.dPositY0 are reset; index 0 is not touched.
			for (i=1; i<=4; i++) {
				V.dPositX0[i] = V.dBig;
				V.dPositY0[i] = V.dBig;
			}

			// Any exception inside this block, such as an item whose leading characters do not
			// parse, ends the handler silently with the sets filled up to that item.
			try {
				// If the node list holds a selection, it is refreshed through model.NList, the
				// node list update.
				if (listBox2.SelectedIndices.Count != 0)model.NList();	// 節点リスト表示

				// Items become selection sets only when edges or solids are displayed; otherwise
				// the sets stay empty and no mode button changes.
				if (V.bDispEdge | V.bDispSolid) {	// 要素選択時
					int i1 = listBox1.SelectedIndices.Count;
					for(i=0; i<=i1-1; i++) {
						int n = listBox1.SelectedIndices[i];
						// Example: an item starting "       7     2" gives no = 7 and, in edge
						// mode, k_no = 2 from characters 8–13, stored as pair 1 in V.iEdgeSet1/2.
						int no = int.Parse(listBox1.Items[n].ToString().Substring(0, 8));
						if (V.iElemList == 5) {	// エッジ熱伝達付与要素
							int k_no = int.Parse(listBox1.Items[n].ToString().Substring(8, 6));
							V.iNEdgeSet++;
							V.iEdgeSet1[V.iNEdgeSet] = no;
							V.iEdgeSet2[V.iNEdgeSet] = k_no;
							// Highlights are drawn per item unless outline view is on or V.iPFlag
							// is 2; the MFlag55a/93a and MFlag56a/92a helpers also run once per
							// selected item while their mode is active.
							if (!V.bOutline & V.iPFlag != 2)mdraw.DrawEdgeK(true, no, k_no);
							if (V.iMFlag == 55)mdraw.MFlag55a();
							if (V.iMFlag == 93)mdraw.MFlag93a();
						} else {
							V.iNElemSet++;
							V.iElemSet[V.iNElemSet] = no;
							if (!V.bOutline & V.iPFlag != 2)mdraw.DrawElemK(true, no);
							if (V.iMFlag == 56)mdraw.MFlag56a();
							if (V.iMFlag == 92)mdraw.MFlag92a();
						}
					}

					// The chain below recolours the button of the mode already in V.iMFlag:
					// V.MSColor[10] when the matching set is empty, V.MSColor[11] otherwise, and
					// it raises the box and register flags. Element modes match only outside edge
					// mode, and the edge modes 53, 55 and 93 match only inside it. Example:
					// V.iMFlag 21 with two elements chosen in listing 1 gives frm2.button23
					// V.MSColor[11].
					if (V.iMFlag == 2 & V.iElemList != 5) {	// 選択ﾎﾞｯｸｽ
						if (V.iNElemSet == 0)frm2.button4.BackColor = V.MSColor[10];
						else frm2.button4.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 4 & V.iElemList != 5) {	// 選択登録
						if (V.iNElemSet == 0)frm2.button9.BackColor = V.MSColor[10];
						else frm2.button9.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 13 & V.iElemList != 5) {	// 要素複写
						if (V.iNElemSet == 0)frm2.button15.BackColor = V.MSColor[10];
						else frm2.button15.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 21 & V.iElemList != 5) {	// 要素削除
						if (V.iNElemSet == 0)frm2.button23.BackColor = V.MSColor[10];
						else frm2.button23.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 31 & V.iElemList != 5) {	// 要素分割
						if (V.iNElemSet == 0)frm2.button29.BackColor = V.MSColor[10];
						else frm2.button29.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 32 & V.iElemList != 5) {	// 要素移動
						if (V.iNElemSet == 0)frm2.button35.BackColor = V.MSColor[10];
						else frm2.button35.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 33 & V.iElemList != 5) {	// 要素回転
						if (V.iNElemSet == 0)frm2.button39.BackColor = V.MSColor[10];
						else frm2.button39.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 46 & V.iElemList != 5) {	// 境界条件解除
						if (V.iNElemSet == 0)frm2.button61.BackColor = V.MSColor[10];
						else frm2.button61.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 53 & V.iElemList == 5) {	// エッジ熱伝達付与
						if (V.iNEdgeSet == 0)frm2.button68.BackColor = V.MSColor[10];
						else frm2.button68.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 54 & V.iElemList != 5) {	// 要素発熱付与
						if (V.iNElemSet == 0)frm2.button71.BackColor = V.MSColor[10];
						else frm2.button71.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 55 & V.iElemList == 5) {	// エッジ熱伝達解除
						if (V.iNEdgeSet == 0)frm2.button74.BackColor = V.MSColor[10];
						else frm2.button74.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 56 & V.iElemList != 5) {	// 要素発熱解除
						if (V.iNElemSet == 0)frm2.button75.BackColor = V.MSColor[10];
						else frm2.button75.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 92 & V.iElemList != 5) {	// 界面番号消去
						if (V.iNElemSet == 0)frm9.button1.BackColor = V.MSColor[10];
						else frm9.button1.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 93 & V.iElemList == 5) {	// 界面番号付与
						if (V.iNEdgeSet == 0)frm9.button2.BackColor = V.MSColor[10];
						else frm9.button2.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 95 & V.iElemList != 5) {	// 断熱材解除
						if (V.iNElemSet == 0)frm3.button23.BackColor = V.MSColor[10];
						else frm3.button23.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else {	// 要素削除(修正)
						// When no listed mode matches, including a matching mode paired with the
						// wrong listing kind, the panel switches to its own pick mode 57; for
						// example, V.iMFlag 21 while listing 5 is shown ends here and becomes 57.
						V.iMFlag = 57;
						// Mode 57 covers both kinds, so button5 stays at V.MSColor[10] only when
						// neither elements nor edges were collected.
						if (V.iNElemSet == 0 & V.iNEdgeSet == 0)button5.BackColor = V.MSColor[10];
						else button5.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;
					}

					// The picture box is reassigned after highlighting; in outline view, where no
					// per-item highlights were drawn, a full redraw runs instead when auto redraw
					// is on and V.iVFlag is not 2.
					if (V.iPFlag != 2)frm1.pictureBox1.Image = frm1.modelbmp;
					if (V.bOutline & V.bAutoRedraw & V.iVFlag != 2)mdraw.RefreshDraw();	// 再描画
				}

			} catch {}
		}

		// シングルクリック操作
		private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (V.bWorkFlag)return;
			if (V.bSelectList1)return;
			// With V.iPFlag 2 and any listing other than coordinates, the handler only empties the
			// node set and the status text and returns, so no highlight or mode change happens.
			if (V.iPFlag == 2 & V.iNodeList != 1) {	// ﾊﾟｽ解析
				V.iNodeSet = new int[V.iNP + 2];
				V.iNNodeSet = 0;
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.LampOff();		// ヒメテラシ解除
			if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化
			frm1.statusBarPanel4.Text = "";

			V.iElemSet = new int[V.iNE + 2];
			V.iNElemSet = 0;

			V.iNodeSet = new int[V.iNP + 2];
			V.iNNodeSet = 0;

			// The curve selection is kept while V.iMFlag is 16, so the curve already chosen for
			// node division survives a node click; every other mode clears it.
			if (V.iMFlag != 16) {
				V.iCurveSet = new int[V.iTLN + V.iTCN + 2];
				V.bCurveSet = new bool[V.iTLN + V.iTCN + 2];
				V.iNCurveSet = 0;
			}

			V.iEdgeSet1 = new int[4 * V.iNE + 2];
			V.iEdgeSet2 = new int[4 * V.iNE + 2];
			V.iNEdgeSet = 0;

			V.iTieSet = new int[V.iNTie + 2];
			V.iNTieSet = 0;

			V.dPositX = V.dBig;
			V.dPositY = V.dBig;
			V.iModNode = 0;

			frm2.label150.Text = "";

			V.bBoxFlag = false;
			V.bRegFlag = false;
			V.bModFlag0 = false;
			V.bModFlag1 = false;
			frm1.pictureBox1.Cursor = Cursors.Default;

			V.bNFlag = false;
			V.iNQ = 0;
			V.iNReg = 1;
			V.fRegPoint = new System.Drawing.PointF[1];
			if (V.iPFlag != 2) {
				V.iPointMode = 0;
				mdraw.DrawPointK();
				frm1.pictureBox1.Image = frm1.modelbmp;
			}
			int i;
			for (i=1; i<=4; i++) {
				V.dPositX0[i] = V.dBig;
				V.dPositY0[i] = V.dBig;
			}

			try {
				// A selection in the element list is refreshed through model.EList, the element
				// list update.
				if (listBox1.SelectedIndices.Count != 0)model.EList();	// 要素リスト表示

				// Node selections are also collected when only nodes are displayed (V.bDispNode).
				if (V.bDispEdge | V.bDispSolid | V.bDispNode) {	// 要素選択時 or 節点選択時
					int i1 = listBox2.SelectedIndices.Count;
					for(i=0; i<=i1-1; i++) {
						int n = listBox2.SelectedIndices[i];
						int no = int.Parse(listBox2.Items[n].ToString().Substring(0, 8));
						// In the tying listing (code 3), the number goes to V.iTieSet and is drawn
						// with DrawTieK; every other node listing fills V.iNodeSet.
						if (V.iNodeList == 3) {	// ﾀｲｲﾝｸﾞ付与節点
							V.iNTieSet++;
							V.iTieSet[V.iNTieSet] = no;
							if (!V.bOutline & V.iPFlag != 2)mdraw.DrawTieK(true, no);
						} else {
							V.iNNodeSet++;
							V.iNodeSet[V.iNNodeSet] = no;
							if (!V.bOutline & V.iPFlag != 2)mdraw.DrawNodeK(true, no);
						}
					}

					// As for elements, the active node mode gets V.MSColor[10] or [11] depending
					// on whether its set is empty; mode 43 alone counts tie entries and needs
					// listing 3, while the others need any other listing.
					if (V.iMFlag == 3 & V.iNodeList != 3) {	// 選択ﾎﾞｯｸｽ
						if (V.iNNodeSet == 0)frm2.button6.BackColor = V.MSColor[10];
						else frm2.button6.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 12 & V.iNodeList != 3) {	// 選択登録
						if (V.iNNodeSet == 0)frm2.button13.BackColor = V.MSColor[10];
						else frm2.button13.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 16 & V.iNodeList != 3) {	// 節点分割
						if (V.iNNodeSet == 0)frm2.button17.BackColor = V.MSColor[10];
						else frm2.button17.BackColor = V.MSColor[11];
						// For node division, frm2.button16 is lit when a first curve is stored,
						// and that curve is redrawn and labelled "L" plus its number when
						// V.bCurveSet[1] is false, or "A" plus its number when true, e.g. "L12" or
						// "A12".
						if (V.iCurveSet[1] != 0)frm2.button16.BackColor = V.MSColor[11];
						if (V.iNCurveSet != 0) {
							if(!V.bCurveSet[1]) {
								mdraw.DrawLineK(true, V.iCurveSet[1]);
								frm2.label150.Text = "L" + V.iCurveSet[1].ToString();
							} else {
								mdraw.DrawArcK(true, V.iCurveSet[1]);
								frm2.label150.Text = "A" + V.iCurveSet[1].ToString();
							}
						}
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 17 & V.iNodeList != 3) {	// 節点消去
						if (V.iNNodeSet == 0)frm2.button21.BackColor = V.MSColor[10];
						else frm2.button21.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 18 & V.iNodeList != 3) {	// 節点結合
						if (V.iNNodeSet == 0)frm2.button22.BackColor = V.MSColor[10];
						else frm2.button22.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 41 & V.iNodeList != 3) {	// 境界条件付与
						if (V.iNNodeSet == 0)frm2.button47.BackColor = V.MSColor[10];
						else frm2.button47.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 42 & V.iNodeList != 3) {	// 境界条件変更
						if (V.iNNodeSet == 0)frm2.button94.BackColor = V.MSColor[10];
						else frm2.button94.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 43 & V.iNodeList == 3) {	// 境界条件解除
						if (V.iNTieSet == 0)frm2.button50.BackColor = V.MSColor[10];
						else frm2.button50.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 44 & V.iNodeList != 3) {	// 一様強制変位
						if (V.iNNodeSet == 0)frm2.button55.BackColor = V.MSColor[10];
						else frm2.button55.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 51 & V.iNodeList != 3) {	// 一様温度付与
						if (V.iNNodeSet == 0)frm2.button64.BackColor = V.MSColor[10];
						else frm2.button64.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 52 & V.iNodeList != 3) {	// 一様発熱付与
						if (V.iNNodeSet == 0)frm2.button82.BackColor = V.MSColor[10];
						else frm2.button82.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iMFlag == 94 & V.iNodeList != 3) {	// 境界条件消去
						if (V.iNNodeSet == 0)frm3.button21.BackColor = V.MSColor[10];
						else frm3.button21.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iPFlag != 2) {	// 節点消去(修正)
						// With no matching mode and V.iPFlag not 2, the panel enters node pick
						// mode 58; button6 stays at V.MSColor[10] only if neither nodes nor ties
						// were collected.
						V.iMFlag = 58;
						if (V.iNNodeSet == 0 && V.iNTieSet == 0)button6.BackColor = V.MSColor[10];
						else button6.BackColor = V.MSColor[11];
						V.bBoxFlag = true;
						V.bRegFlag = true;

					} else if (V.iNodeList == 1) {	// P - 8 : 節点座標
						// With V.iPFlag 2 and the coordinate listing, the mode is cleared, button6
						// returns to the control colour and the box and register flags drop.
						V.iMFlag = 0;
						button6.BackColor = System.Drawing.SystemColors.Control;
						V.bBoxFlag = false;
						V.bRegFlag = false;
					}

					if (V.iPFlag != 2)frm1.pictureBox1.Image = frm1.modelbmp;
					if (V.bOutline & V.bAutoRedraw & V.iVFlag != 2)mdraw.RefreshDraw();	// 再描画
				}

				// The coordinate boxes are filled only for the coordinate listing.
				if (V.iNodeList != 1)return;
				// listBox2.Text is the focused item's text; the length test keeps Substring from
				// failing on short text, and the node's coordinates are written in E10 format,
				// e.g. 1.5 as "1.5000000000E+000".
				if (listBox2.Text.Length >= 8) {
					int selNo = int.Parse(listBox2.Text.Substring(0, 8));
					textBox1.Text = string.Format("{0:E10}", V.dXX[selNo]);
					textBox2.Text = string.Format("{0:E10}", V.dYY[selNo]);
				}
			} catch {}
		}

		// e: ﾘｾｯﾄ
		private void button17_Click(object sender, System.EventArgs e) {
			// Reset empties the coordinate boxes, clears highlights and the mode, then refreshes
			// both lists through EList and NList.
			textBox1.Text = "";
			textBox2.Text = "";
			model.LampOff();		// ヒメテラシ解除
			if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化

			model.ModeReset();
			V.iMFlag = 0;
			model.EList();	// 要素リストの更新
			model.NList();	// 節点リストの更新
			frm1.statusBarPanel4.Text = "";
		}

		// 終了
		private void button31_Click(object sender, System.EventArgs e) {
			// The mode is reset before hiding only when the panel's own pick mode 57 or 58 is
			// active or V.iPFlag is 2; any other mode set from another panel stays active after
			// this panel closes.
			if (V.iMFlag == 57 | V.iMFlag == 58 | V.iPFlag == 2) {
				model.LampOff();		// ヒメテラシ解除
				if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化

				model.ModeReset();
				V.iMFlag = 0;
				model.EList();	// 要素リストの更新
				model.NList();	// 節点リストの更新
				frm1.statusBarPanel4.Text = "";
			}
			V.bShowEList = false;
			this.Hide();
		}
		private void Form7_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// Runs the same cleanup as button31_Click when the window is closed; it does not set
			// e.Cancel.
			if (V.iMFlag == 57 | V.iMFlag == 58 | V.iPFlag == 2) {
				model.LampOff();		// ヒメテラシ解除
				if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化

				model.ModeReset();
				V.iMFlag = 0;
				model.EList();	// 要素リストの更新
				model.NList();	// 節点リストの更新
				frm1.statusBarPanel4.Text = "";
			}
			V.bShowEList = false;
		}

		// 常にTopに表示
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e) {
			// V.bTopPanel[2] keeps the choice for Form7_Activated. The unchecked state uses
			// V.CButton, the hover colour, so the first MouseLeave afterwards turns it to
			// SystemColors.Control.
			if (checkBox1.Checked) {
				this.TopMost = true;
				V.bTopPanel[2] = true;
				checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				this.TopMost = false;
				V.bTopPanel[2] = false;
				checkBox1.BackColor = V.CButton;
			}
		}

		// Activated
		private void Form7_Activated(object sender, System.EventArgs e) {
			// Activation records this panel as 7 in V.iTopPanel and re-applies the stored TopMost
			// choice, which the designer starts as true.
			V.iTopPanel = 7;
			if (V.bTopPanel[2])this.TopMost = true;
			else this.TopMost = false;
		}

		private void button4_Click(object sender, System.EventArgs e) {
			// With no elements there is nothing to fill.
			if (V.iNE == 0)return;

			try {
				int i, i1, j;
				bool found;
				// A parse failure lands in the catch below before any backup or write; with
				// listings other than 8 and 9, a valid value is parsed and nothing else happens.
				double t = double.Parse(textBox3.Text);

				if (V.iElemList == 8) {	// 熱膨張初期温度設定
					// Code 8 writes t to all nine entries [1..3, 1..3] of V.dETemp0 for every
					// element 1..V.iNE, e.g. 1800 writes for 200 elements, after a backup saved
					// under "T0変更".
					V.bHexpFlag = false;

					// Back UP 変更するT0の値 変更前の現在の値
					model.BackUPSave("T0変更");

					for(i=1; i<=V.iNE; i++) {
						for(i1=1; i1<=3; i1++) {
							for(j=1; j<=3; j++) {
								V.dETemp0[i1, j, i] = t;
							}
						}
					}
					// V.bHexpFlag is set after the writes, and the scan of V.dETemp stops at the
					// first entry whose magnitude exceeds V.dSmall.
					V.bHexpFlag = true;
					found = false;
					for(i=1; i<=V.iNE && !found; i++) {
						for(i1=1; i1<=3 && !found; i1++) {
							for(j=1; j<=3 && !found; j++) {
								if (System.Math.Abs(V.dETemp[i1, j, i]) > V.dSmall) {
									V.bHexpFlag = true;
									found = true;
								}
							}
						}
					}
					// Afterwards the coordinate boxes, highlights and mode are cleared and both
					// lists refreshed.
					textBox1.Text = "";
					textBox2.Text = "";
					model.LampOff();		// ヒメテラシ解除
					if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化
					model.ModeReset();		// モードの解除
					V.iMFlag = 0;
					model.EList();	// 要素リストの更新
					model.NList();	// 節点リストの更新
					frm1.statusBarPanel4.Text = "";

				} else if (V.iElemList == 9) {	// 熱膨張温度設定
					// Code 9 mirrors the T0 branch with the arrays swapped: t goes into V.dETemp,
					// and the scan checks V.dETemp0.
					V.bHexpFlag = false;

					// Back UP 変更するTの値 変更前の現在の値
					model.BackUPSave("T変更");

					for(i=1; i<=V.iNE; i++) {
						for(i1=1; i1<=3; i1++) {
							for(j=1; j<=3; j++) {
								V.dETemp[i1, j, i] = t;
							}
						}
					}
					V.bHexpFlag = true;
					found = false;
					for(i=1; i<=V.iNE && !found; i++) {
						for(i1=1; i1<=3 && !found; i1++) {
							for(j=1; j<=3 && !found; j++) {
								if (System.Math.Abs(V.dETemp0[i1, j, i]) > V.dSmall) {
									V.bHexpFlag = true;
									found = true;
								}
							}
						}
					}
					textBox1.Text = "";
					textBox2.Text = "";
					model.LampOff();		// ヒメテラシ解除
					if (V.iPFlag != 2)model.DrawReset();	// Drawメニュー初期化
					model.ModeReset();		// モードの解除
					V.iMFlag = 0;
					model.EList();	// 要素リストの更新
					model.NList();	// 節点リストの更新
					frm1.statusBarPanel4.Text = "";
				}

			} catch {
				// Any exception in the try block, not only a parse failure, reports this message
				// and writes the log.
				frm1.statusBarPanel4.Text = "熱膨張温度設定を中止しました．温度が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
			}
		}

		// 要素カーソル指定
		private void button5_Click(object sender, System.EventArgs e) {
			// Enters element pick mode 57 unless work is in progress, the model has no elements or
			// V.iPFlag is 2; model.ModeReset runs first and V.iMFlag is assigned after it.
			if (V.bWorkFlag)return;		// ﾌﾟﾛｸﾞﾗﾑ処理中かのﾌﾗｸﾞ
			if (V.iNE == 0)return;

			if (V.iPFlag == 2)return;
			frm1.statusBarPanel4.Text = "";
			if (V.iPFlag != 2)model.DrawReset();		// Drawメニュー初期化
			model.ModeReset();
			V.iMFlag = 57;
			model.LampOff();		// ヒメテラシ解除
			// button5 starts at V.MSColor[10], the empty-set colour, and
			// listBox1_SelectedIndexChanged switches it to [11] once elements or edges are picked.
			button5.BackColor = V.MSColor[10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		// 節点カーソル指定
		private void button6_Click(object sender, System.EventArgs e) {
			// Node counterpart of button5_Click: it needs at least one node (V.iNP) and enters
			// mode 58, lit on button6.
			if (V.bWorkFlag)return;		// ﾌﾟﾛｸﾞﾗﾑ処理中かのﾌﾗｸﾞ
			if (V.iNP == 0)return;

			if (V.iPFlag == 2)return;
			frm1.statusBarPanel4.Text = "";
			if (V.iPFlag != 2)model.DrawReset();		// Drawメニュー初期化
			model.ModeReset();
			V.iMFlag = 58;
			model.LampOff();		// ヒメテラシ解除
			button6.BackColor = V.MSColor[10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}


		// MouseEnter
		private void radioButton1_MouseEnter(object sender, System.EventArgs e) {
			// Hover colouring applies only while the control has the plain control colour, so a
			// Lavender selected listing or a mode colour is never replaced; MouseLeave restores
			// the colour only if the hover colour is still there.
			if (radioButton1.BackColor == System.Drawing.SystemColors.Control)radioButton1.BackColor = V.CButton;
		}
		private void radioButton1_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton1.BackColor == V.CButton)radioButton1.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton2_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton2.BackColor == System.Drawing.SystemColors.Control)radioButton2.BackColor = V.CButton;
		}
		private void radioButton2_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton2.BackColor == V.CButton)radioButton2.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton3_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton3.BackColor == System.Drawing.SystemColors.Control)radioButton3.BackColor = V.CButton;
		}
		private void radioButton3_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton3.BackColor == V.CButton)radioButton3.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton4_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton4.BackColor == System.Drawing.SystemColors.Control)radioButton4.BackColor = V.CButton;
		}
		private void radioButton4_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton4.BackColor == V.CButton)radioButton4.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton5_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton5.BackColor == System.Drawing.SystemColors.Control)radioButton5.BackColor = V.CButton;
		}
		private void radioButton5_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton5.BackColor == V.CButton)radioButton5.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton6_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton6.BackColor == System.Drawing.SystemColors.Control)radioButton6.BackColor = V.CButton;
		}
		private void radioButton6_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton6.BackColor == V.CButton)radioButton6.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton7_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton7.BackColor == System.Drawing.SystemColors.Control)radioButton7.BackColor = V.CButton;
		}
		private void radioButton7_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton7.BackColor == V.CButton)radioButton7.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton14_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton14.BackColor == System.Drawing.SystemColors.Control)radioButton14.BackColor = V.CButton;
		}
		private void radioButton14_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton14.BackColor == V.CButton)radioButton14.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton15_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton15.BackColor == System.Drawing.SystemColors.Control)radioButton15.BackColor = V.CButton;
		}
		private void radioButton15_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton15.BackColor == V.CButton)radioButton15.BackColor = System.Drawing.SystemColors.Control;
		}
		private void button4_MouseEnter(object sender, System.EventArgs e) {
			if (button4.BackColor == System.Drawing.SystemColors.Control)button4.BackColor = V.CButton;
		}
		private void button4_MouseLeave(object sender, System.EventArgs e) {
			if (button4.BackColor == V.CButton)button4.BackColor = System.Drawing.SystemColors.Control;
		}
		/// <summary>
		/// While button5 carries a V.MSColor mode colour, hover leaves it alone unless that colour
		/// equals SystemColors.Control.
		/// </summary>
		private void button5_MouseEnter(object sender, System.EventArgs e) {
			if (button5.BackColor == System.Drawing.SystemColors.Control)button5.BackColor = V.CButton;
		}
		private void button5_MouseLeave(object sender, System.EventArgs e) {
			if (button5.BackColor == V.CButton)button5.BackColor = System.Drawing.SystemColors.Control;
		}
		private void button17_MouseEnter(object sender, System.EventArgs e) {
			if (button17.BackColor == System.Drawing.SystemColors.Control)button17.BackColor = V.CButton;
		}
		private void button17_MouseLeave(object sender, System.EventArgs e) {
			if (button17.BackColor == V.CButton)button17.BackColor = System.Drawing.SystemColors.Control;
		}
		private void button31_MouseEnter(object sender, System.EventArgs e) {
			if (button31.BackColor == System.Drawing.SystemColors.Control)button31.BackColor = V.CButton;
		}
		private void button31_MouseLeave(object sender, System.EventArgs e) {
			if (button31.BackColor == V.CButton)button31.BackColor = System.Drawing.SystemColors.Control;
		}
		/// <summary>
		/// checkBox1 is PaleGoldenrod while checked, so hover affects it only after it has been
		/// unchecked and its V.CButton colour has been cleared by a first MouseLeave.
		/// </summary>
		private void checkBox1_MouseEnter(object sender, System.EventArgs e) {
			if (checkBox1.BackColor == System.Drawing.SystemColors.Control)checkBox1.BackColor = V.CButton;
		}
		private void checkBox1_MouseLeave(object sender, System.EventArgs e) {
			if (checkBox1.BackColor == V.CButton)checkBox1.BackColor = System.Drawing.SystemColors.Control;
		}
		/// <summary>
		/// The node listing buttons follow the same hover rule as the element buttons.
		/// </summary>
		private void radioButton8_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton8.BackColor == System.Drawing.SystemColors.Control)radioButton8.BackColor = V.CButton;
		}
		private void radioButton8_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton8.BackColor == V.CButton)radioButton8.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton9_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton9.BackColor == System.Drawing.SystemColors.Control)radioButton9.BackColor = V.CButton;
		}
		private void radioButton9_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton9.BackColor == V.CButton)radioButton9.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton10_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton10.BackColor == System.Drawing.SystemColors.Control)radioButton10.BackColor = V.CButton;
		}
		private void radioButton10_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton10.BackColor == V.CButton)radioButton10.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton11_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton11.BackColor == System.Drawing.SystemColors.Control)radioButton11.BackColor = V.CButton;
		}
		private void radioButton11_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton11.BackColor == V.CButton)radioButton11.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton12_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton12.BackColor == System.Drawing.SystemColors.Control)radioButton12.BackColor = V.CButton;
		}
		private void radioButton12_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton12.BackColor == V.CButton)radioButton12.BackColor = System.Drawing.SystemColors.Control;
		}
		private void radioButton13_MouseEnter(object sender, System.EventArgs e) {
			if (radioButton13.BackColor == System.Drawing.SystemColors.Control)radioButton13.BackColor = V.CButton;
		}
		private void radioButton13_MouseLeave(object sender, System.EventArgs e) {
			if (radioButton13.BackColor == V.CButton)radioButton13.BackColor = System.Drawing.SystemColors.Control;
		}
		private void button2_MouseEnter(object sender, System.EventArgs e) {
			if (button2.BackColor == System.Drawing.SystemColors.Control)button2.BackColor = V.CButton;
		}
		private void button2_MouseLeave(object sender, System.EventArgs e) {
			if (button2.BackColor == V.CButton)button2.BackColor = System.Drawing.SystemColors.Control;
		}
		private void button3_MouseEnter(object sender, System.EventArgs e) {
			if (button3.BackColor == System.Drawing.SystemColors.Control)button3.BackColor = V.CButton;
		}
		private void button3_MouseLeave(object sender, System.EventArgs e) {
			if (button3.BackColor == V.CButton)button3.BackColor = System.Drawing.SystemColors.Control;
		}
		private void button1_MouseEnter(object sender, System.EventArgs e) {
			if (button1.BackColor == System.Drawing.SystemColors.Control)button1.BackColor = V.CButton;
		}
		private void button1_MouseLeave(object sender, System.EventArgs e) {
			if (button1.BackColor == V.CButton)button1.BackColor = System.Drawing.SystemColors.Control;
		}
		/// <summary>
		/// The same rule applies to button6 while it shows a mode 58 colour.
		/// </summary>
		private void button6_MouseEnter(object sender, System.EventArgs e) {
			if (button6.BackColor == System.Drawing.SystemColors.Control)button6.BackColor = V.CButton;
		}
		private void button6_MouseLeave(object sender, System.EventArgs e) {
			if (button6.BackColor == V.CButton)button6.BackColor = System.Drawing.SystemColors.Control;
		}
	}
}
