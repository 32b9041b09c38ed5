/*
 * Turns the choices on this results panel into fields of V and asks mdraw to redraw after each
 * change. Form4_Load copies every choice into V once. After that, each handler updates only the
 * fields for its own group of controls and then redraws. Numbers typed in the text boxes reach V
 * through ReadValue. DeformScale works out the deformation scale, writes it into textBox1 and then
 * reads it back through ReadValue. The step buttons move V.iPostIter, and the text change in
 * textBox9 passes the step on to the labels of frm12 and frm14.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolarFEM {
	/// <summary>
	/// 結果表示パネル（Form1 の MDI 子）。表示する結果の種類と表示方法を選び、
	/// 選択は V (iVFlag, iVectorPlot, bDeform, dScale, bAutoColorScale, ...) に移して再描画する。
	/// </summary>
	public class Form4 : System.Windows.Forms.Form {
		/// <summary>
		/// Owns toolTip1 and is disposed in Dispose, so any component added with this container is
		/// released when the panel closes.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// リンク（main.cs が設定）
		public Form1 frm1;
		public Form2 frm2;
		public Form3 frm3;
		public Form5 frm5;
		public Form6 frm6;
		public Form7 frm7;
		public Form8 frm8;
		/// <summary>
		/// Its label13 is overwritten with the current step every time textBox9 changes, so it must
		/// be set before any step change.
		/// </summary>
		public Form12 frm12;
		public Form14 frm14;
		/// <summary>
		/// Every handler here ends in mdraw.RefreshDraw through Redraw, so this link must be set
		/// before the first control event.
		/// </summary>
		public MDraw mdraw;
		/// <summary>
		/// ReAllocateB is called on every step button press, including presses where the step index
		/// is already at its limit.
		/// </summary>
		public Model model;
		public Calc calc;
		/// <summary>
		/// Used only by DeformScale in automatic mode, to refresh V.dUVmax before the scale is
		/// computed.
		/// </summary>
		public VPlot vplot;

		public System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		public System.Windows.Forms.MenuItem menuItem1;
		public System.Windows.Forms.MenuItem menuItem2;
		public System.Windows.Forms.MenuItem menuItem3;
		public System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.RadioButton radioButton6;
		private System.Windows.Forms.RadioButton radioButton7;
		private System.Windows.Forms.RadioButton radioButton8;
		private System.Windows.Forms.RadioButton radioButton9;
		private System.Windows.Forms.RadioButton radioButton10;
		private System.Windows.Forms.RadioButton radioButton11;
		private System.Windows.Forms.RadioButton radioButton12;
		private System.Windows.Forms.RadioButton radioButton13;
		private System.Windows.Forms.RadioButton radioButton14;
		private System.Windows.Forms.RadioButton radioButton15;
		private System.Windows.Forms.RadioButton radioButton16;
		public System.Windows.Forms.RadioButton radioButton17;
		public System.Windows.Forms.RadioButton radioButton21;
		public System.Windows.Forms.RadioButton radioButton34;
		public System.Windows.Forms.RadioButton radioButton25;
		public System.Windows.Forms.RadioButton radioButton18;
		public System.Windows.Forms.RadioButton radioButton19;
		public System.Windows.Forms.RadioButton radioButton20;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.CheckBox checkBox3;
		public System.Windows.Forms.CheckBox checkBox4;
		public System.Windows.Forms.CheckBox checkBox5;
		public System.Windows.Forms.CheckBox checkBox7;
		public System.Windows.Forms.CheckBox checkBox2;
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.RadioButton radioButton22;
		public System.Windows.Forms.RadioButton radioButton23;
		public System.Windows.Forms.RadioButton radioButton24;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.GroupBox groupBox4;
		public System.Windows.Forms.RadioButton radioButton26;
		private System.Windows.Forms.RadioButton radioButton27;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.Label label14;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.RadioButton radioButton35;
		public System.Windows.Forms.RadioButton radioButton32;
		public System.Windows.Forms.RadioButton radioButton36;
		private System.Windows.Forms.RadioButton radioButton33;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.RadioButton radioButton37;
		public System.Windows.Forms.RadioButton radioButton31;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox textBox7;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox textBox8;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.TextBox textBox5;
		public System.Windows.Forms.RadioButton radioButton28;
		private System.Windows.Forms.RadioButton radioButton29;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.Button button3;
		public System.Windows.Forms.TextBox textBox9;
		public System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button1;

		public Form4() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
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
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.radioButton8 = new System.Windows.Forms.RadioButton();
			this.radioButton9 = new System.Windows.Forms.RadioButton();
			this.radioButton10 = new System.Windows.Forms.RadioButton();
			this.radioButton11 = new System.Windows.Forms.RadioButton();
			this.radioButton12 = new System.Windows.Forms.RadioButton();
			this.radioButton13 = new System.Windows.Forms.RadioButton();
			this.radioButton14 = new System.Windows.Forms.RadioButton();
			this.radioButton15 = new System.Windows.Forms.RadioButton();
			this.radioButton16 = new System.Windows.Forms.RadioButton();
			this.radioButton17 = new System.Windows.Forms.RadioButton();
			this.radioButton21 = new System.Windows.Forms.RadioButton();
			this.radioButton34 = new System.Windows.Forms.RadioButton();
			this.radioButton25 = new System.Windows.Forms.RadioButton();
			this.radioButton18 = new System.Windows.Forms.RadioButton();
			this.radioButton19 = new System.Windows.Forms.RadioButton();
			this.radioButton20 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButton22 = new System.Windows.Forms.RadioButton();
			this.radioButton23 = new System.Windows.Forms.RadioButton();
			this.radioButton24 = new System.Windows.Forms.RadioButton();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioButton26 = new System.Windows.Forms.RadioButton();
			this.radioButton27 = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioButton35 = new System.Windows.Forms.RadioButton();
			this.radioButton32 = new System.Windows.Forms.RadioButton();
			this.radioButton36 = new System.Windows.Forms.RadioButton();
			this.radioButton33 = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioButton37 = new System.Windows.Forms.RadioButton();
			this.radioButton31 = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.radioButton28 = new System.Windows.Forms.RadioButton();
			this.radioButton29 = new System.Windows.Forms.RadioButton();
			this.label8 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.button4 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Controls.Add(this.radioButton4);
			this.groupBox1.Controls.Add(this.radioButton5);
			this.groupBox1.Controls.Add(this.radioButton6);
			this.groupBox1.Controls.Add(this.radioButton7);
			this.groupBox1.Controls.Add(this.radioButton8);
			this.groupBox1.Controls.Add(this.radioButton9);
			this.groupBox1.Controls.Add(this.radioButton10);
			this.groupBox1.Controls.Add(this.radioButton11);
			this.groupBox1.Controls.Add(this.radioButton12);
			this.groupBox1.Controls.Add(this.radioButton13);
			this.groupBox1.Controls.Add(this.radioButton14);
			this.groupBox1.Controls.Add(this.radioButton15);
			this.groupBox1.Controls.Add(this.radioButton16);
			this.groupBox1.Controls.Add(this.radioButton17);
			this.groupBox1.Controls.Add(this.radioButton21);
			this.groupBox1.Controls.Add(this.radioButton34);
			this.groupBox1.Controls.Add(this.radioButton25);
			this.groupBox1.Controls.Add(this.radioButton18);
			this.groupBox1.Controls.Add(this.radioButton19);
			this.groupBox1.Controls.Add(this.radioButton20);
			this.groupBox1.Location = new System.Drawing.Point(4, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(228, 160);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = "表示量";
			// 
			// radioButton1
			// 
			this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton1.Location = new System.Drawing.Point(6, 16);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(52, 20);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Text = "u";
			this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton1, "x方向変位");
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton2.Location = new System.Drawing.Point(61, 16);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(52, 20);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "v";
			this.radioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton2, "y方向変位");
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton3.BackColor = System.Drawing.Color.Lavender;
			this.radioButton3.Checked = true;
			this.radioButton3.TabStop = true;
			this.radioButton3.Location = new System.Drawing.Point(116, 16);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(52, 20);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "|U|";
			this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton3, "変位の大きさ（絶対値）");
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton4.Location = new System.Drawing.Point(171, 16);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(52, 20);
			this.radioButton4.TabIndex = 3;
			this.radioButton4.Text = "Δh";
			this.radioButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton4, "板厚の変化（平面応力）");
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton5
			// 
			this.radioButton5.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton5.Location = new System.Drawing.Point(6, 38);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(52, 20);
			this.radioButton5.TabIndex = 4;
			this.radioButton5.Text = "εx";
			this.radioButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton5, "ひずみx成分");
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton6
			// 
			this.radioButton6.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton6.Location = new System.Drawing.Point(61, 38);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(52, 20);
			this.radioButton6.TabIndex = 5;
			this.radioButton6.Text = "εy";
			this.radioButton6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton6, "ひずみy成分");
			this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton7
			// 
			this.radioButton7.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton7.Location = new System.Drawing.Point(116, 38);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(52, 20);
			this.radioButton7.TabIndex = 6;
			this.radioButton7.Text = "εz";
			this.radioButton7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton7, "ひずみz成分（軸対称はθ成分）");
			this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton8
			// 
			this.radioButton8.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton8.Location = new System.Drawing.Point(171, 38);
			this.radioButton8.Name = "radioButton8";
			this.radioButton8.Size = new System.Drawing.Size(52, 20);
			this.radioButton8.TabIndex = 7;
			this.radioButton8.Text = "γxy";
			this.radioButton8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton8, "せん断ひずみ");
			this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton9
			// 
			this.radioButton9.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton9.Location = new System.Drawing.Point(6, 60);
			this.radioButton9.Name = "radioButton9";
			this.radioButton9.Size = new System.Drawing.Size(52, 20);
			this.radioButton9.TabIndex = 8;
			this.radioButton9.Text = "σx";
			this.radioButton9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton9, "応力x成分");
			this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton10
			// 
			this.radioButton10.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton10.Location = new System.Drawing.Point(61, 60);
			this.radioButton10.Name = "radioButton10";
			this.radioButton10.Size = new System.Drawing.Size(52, 20);
			this.radioButton10.TabIndex = 9;
			this.radioButton10.Text = "σy";
			this.radioButton10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton10, "応力y成分");
			this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton11
			// 
			this.radioButton11.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton11.Location = new System.Drawing.Point(116, 60);
			this.radioButton11.Name = "radioButton11";
			this.radioButton11.Size = new System.Drawing.Size(52, 20);
			this.radioButton11.TabIndex = 10;
			this.radioButton11.Text = "σz";
			this.radioButton11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton11, "応力z成分（軸対称はθ成分）");
			this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton12
			// 
			this.radioButton12.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton12.Location = new System.Drawing.Point(171, 60);
			this.radioButton12.Name = "radioButton12";
			this.radioButton12.Size = new System.Drawing.Size(52, 20);
			this.radioButton12.TabIndex = 11;
			this.radioButton12.Text = "τxy";
			this.radioButton12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton12, "せん断応力");
			this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton13
			// 
			this.radioButton13.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton13.Location = new System.Drawing.Point(6, 82);
			this.radioButton13.Name = "radioButton13";
			this.radioButton13.Size = new System.Drawing.Size(52, 20);
			this.radioButton13.TabIndex = 12;
			this.radioButton13.Text = "σ1";
			this.radioButton13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton13, "最大主応力");
			this.radioButton13.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton14
			// 
			this.radioButton14.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton14.Location = new System.Drawing.Point(61, 82);
			this.radioButton14.Name = "radioButton14";
			this.radioButton14.Size = new System.Drawing.Size(52, 20);
			this.radioButton14.TabIndex = 13;
			this.radioButton14.Text = "σ2";
			this.radioButton14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton14, "最小主応力");
			this.radioButton14.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton15
			// 
			this.radioButton15.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton15.Location = new System.Drawing.Point(116, 82);
			this.radioButton15.Name = "radioButton15";
			this.radioButton15.Size = new System.Drawing.Size(52, 20);
			this.radioButton15.TabIndex = 14;
			this.radioButton15.Text = "σM";
			this.radioButton15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton15, "ミーゼス相当応力");
			this.radioButton15.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton16
			// 
			this.radioButton16.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton16.Location = new System.Drawing.Point(171, 82);
			this.radioButton16.Name = "radioButton16";
			this.radioButton16.Size = new System.Drawing.Size(52, 20);
			this.radioButton16.TabIndex = 15;
			this.radioButton16.Text = "ΔT";
			this.radioButton16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton16, "温度変化（T-T0）");
			this.radioButton16.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton17
			// 
			this.radioButton17.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton17.Location = new System.Drawing.Point(6, 110);
			this.radioButton17.Name = "radioButton17";
			this.radioButton17.Size = new System.Drawing.Size(52, 20);
			this.radioButton17.TabIndex = 16;
			this.radioButton17.Text = "T";
			this.radioButton17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton17, "温度");
			this.radioButton17.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton21
			// 
			this.radioButton21.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton21.Location = new System.Drawing.Point(61, 110);
			this.radioButton21.Name = "radioButton21";
			this.radioButton21.Size = new System.Drawing.Size(52, 20);
			this.radioButton21.TabIndex = 17;
			this.radioButton21.Text = "T 'x";
			this.radioButton21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton21, "温度勾配のx成分");
			this.radioButton21.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton34
			// 
			this.radioButton34.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton34.Location = new System.Drawing.Point(116, 110);
			this.radioButton34.Name = "radioButton34";
			this.radioButton34.Size = new System.Drawing.Size(52, 20);
			this.radioButton34.TabIndex = 18;
			this.radioButton34.Text = "T 'y";
			this.radioButton34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton34, "温度勾配のy成分");
			this.radioButton34.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton25
			// 
			this.radioButton25.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton25.Location = new System.Drawing.Point(171, 110);
			this.radioButton25.Name = "radioButton25";
			this.radioButton25.Size = new System.Drawing.Size(52, 20);
			this.radioButton25.TabIndex = 19;
			this.radioButton25.Text = "|T '|";
			this.radioButton25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton25, "温度勾配の大きさ（絶対値）");
			this.radioButton25.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton18
			// 
			this.radioButton18.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton18.Location = new System.Drawing.Point(61, 132);
			this.radioButton18.Name = "radioButton18";
			this.radioButton18.Size = new System.Drawing.Size(52, 20);
			this.radioButton18.TabIndex = 20;
			this.radioButton18.Text = "Qx";
			this.radioButton18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton18, "熱流束のx成分");
			this.radioButton18.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton19
			// 
			this.radioButton19.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton19.Location = new System.Drawing.Point(116, 132);
			this.radioButton19.Name = "radioButton19";
			this.radioButton19.Size = new System.Drawing.Size(52, 20);
			this.radioButton19.TabIndex = 21;
			this.radioButton19.Text = "Qy";
			this.radioButton19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton19, "熱流束のy成分");
			this.radioButton19.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// radioButton20
			// 
			this.radioButton20.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton20.Location = new System.Drawing.Point(171, 132);
			this.radioButton20.Name = "radioButton20";
			this.radioButton20.Size = new System.Drawing.Size(52, 20);
			this.radioButton20.TabIndex = 22;
			this.radioButton20.Text = "|Q|";
			this.radioButton20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton20, "熱流束の大きさ（絶対値）");
			this.radioButton20.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBox3);
			this.groupBox2.Controls.Add(this.checkBox4);
			this.groupBox2.Controls.Add(this.checkBox5);
			this.groupBox2.Controls.Add(this.checkBox7);
			this.groupBox2.Controls.Add(this.checkBox2);
			this.groupBox2.Controls.Add(this.checkBox1);
			this.groupBox2.Controls.Add(this.checkBox6);
			this.groupBox2.Location = new System.Drawing.Point(4, 164);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(228, 66);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.Text = "表示方法";
			// 
			// checkBox3
			// 
			this.checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox3.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox3.Checked = true;
			this.checkBox3.Location = new System.Drawing.Point(6, 16);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(52, 20);
			this.checkBox3.TabIndex = 0;
			this.checkBox3.Text = "ｺﾝﾀｰ";
			this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox3, "コンター（節点値の塗り分け）");
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			this.checkBox3.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox3.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox4
			// 
			this.checkBox4.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox4.Location = new System.Drawing.Point(61, 16);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(52, 20);
			this.checkBox4.TabIndex = 1;
			this.checkBox4.Text = "要素";
			this.checkBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox4, "要素平均値の塗り分け");
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			this.checkBox4.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox4.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox5
			// 
			this.checkBox5.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox5.Location = new System.Drawing.Point(116, 16);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(52, 20);
			this.checkBox5.TabIndex = 2;
			this.checkBox5.Text = "等高線";
			this.checkBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox5, "等高線");
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			this.checkBox5.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox5.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox7
			// 
			this.checkBox7.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox7.Location = new System.Drawing.Point(171, 16);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(52, 20);
			this.checkBox7.TabIndex = 3;
			this.checkBox7.Text = "ｼﾝﾎﾞﾙ";
			this.checkBox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox7, "要素中心のシンボル");
			this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			this.checkBox7.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox7.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox2
			// 
			this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox2.Location = new System.Drawing.Point(6, 40);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(52, 20);
			this.checkBox2.TabIndex = 4;
			this.checkBox2.Text = "数値";
			this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox2, "節点値の数値表示");
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			this.checkBox2.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox2.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.Location = new System.Drawing.Point(61, 40);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(52, 20);
			this.checkBox1.TabIndex = 5;
			this.checkBox1.Text = "ﾍﾞｸﾄﾙ";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox1, "ベクトル表示");
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			this.checkBox1.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox1.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// checkBox6
			// 
			this.checkBox6.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox6.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox6.Checked = true;
			this.checkBox6.Location = new System.Drawing.Point(116, 40);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(52, 20);
			this.checkBox6.TabIndex = 6;
			this.checkBox6.Text = "変形";
			this.checkBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox6, "変形図（変形倍率を使用）");
			this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			this.checkBox6.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox6.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButton22);
			this.groupBox3.Controls.Add(this.radioButton23);
			this.groupBox3.Controls.Add(this.radioButton24);
			this.groupBox3.Controls.Add(this.textBox1);
			this.groupBox3.Location = new System.Drawing.Point(4, 232);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(228, 44);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.Text = "変形倍率";
			// 
			// radioButton22
			// 
			this.radioButton22.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton22.BackColor = System.Drawing.Color.Lavender;
			this.radioButton22.Checked = true;
			this.radioButton22.TabStop = true;
			this.radioButton22.Location = new System.Drawing.Point(6, 16);
			this.radioButton22.Name = "radioButton22";
			this.radioButton22.Size = new System.Drawing.Size(44, 20);
			this.radioButton22.TabIndex = 0;
			this.radioButton22.Text = "自動";
			this.radioButton22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton22, "最大変位がモデル寸法の8%になる倍率");
			this.radioButton22.CheckedChanged += new System.EventHandler(this.radioButtonD_CheckedChanged);
			this.radioButton22.Click += new System.EventHandler(this.radioButtonD_CheckedChanged);
			// 
			// radioButton23
			// 
			this.radioButton23.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton23.Location = new System.Drawing.Point(52, 16);
			this.radioButton23.Name = "radioButton23";
			this.radioButton23.Size = new System.Drawing.Size(44, 20);
			this.radioButton23.TabIndex = 1;
			this.radioButton23.Text = "実寸";
			this.radioButton23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton23, "倍率1（実寸）");
			this.radioButton23.CheckedChanged += new System.EventHandler(this.radioButtonD_CheckedChanged);
			this.radioButton23.Click += new System.EventHandler(this.radioButtonD_CheckedChanged);
			// 
			// radioButton24
			// 
			this.radioButton24.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton24.Location = new System.Drawing.Point(98, 16);
			this.radioButton24.Name = "radioButton24";
			this.radioButton24.Size = new System.Drawing.Size(44, 20);
			this.radioButton24.TabIndex = 2;
			this.radioButton24.Text = "指定";
			this.radioButton24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton24, "倍率を指定");
			this.radioButton24.CheckedChanged += new System.EventHandler(this.radioButtonD_CheckedChanged);
			this.radioButton24.Click += new System.EventHandler(this.radioButtonD_CheckedChanged);
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Enabled = false;
			this.textBox1.Location = new System.Drawing.Point(146, 17);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(76, 19);
			this.textBox1.TabIndex = 3;
			this.textBox1.Text = "1";
			this.toolTip1.SetToolTip(this.textBox1, "変形倍率");
			this.textBox1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radioButton26);
			this.groupBox4.Controls.Add(this.radioButton27);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.textBox2);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.textBox3);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Location = new System.Drawing.Point(4, 278);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(228, 88);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.Text = "ｶﾗｰｽｹｰﾙ";
			// 
			// radioButton26
			// 
			this.radioButton26.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton26.BackColor = System.Drawing.Color.Lavender;
			this.radioButton26.Checked = true;
			this.radioButton26.TabStop = true;
			this.radioButton26.Location = new System.Drawing.Point(6, 16);
			this.radioButton26.Name = "radioButton26";
			this.radioButton26.Size = new System.Drawing.Size(52, 20);
			this.radioButton26.TabIndex = 0;
			this.radioButton26.Text = "自動";
			this.radioButton26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton26, "表示量の最大・最小で色分け");
			this.radioButton26.CheckedChanged += new System.EventHandler(this.radioButtonC_CheckedChanged);
			// 
			// radioButton27
			// 
			this.radioButton27.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton27.Location = new System.Drawing.Point(61, 16);
			this.radioButton27.Name = "radioButton27";
			this.radioButton27.Size = new System.Drawing.Size(52, 20);
			this.radioButton27.TabIndex = 1;
			this.radioButton27.Text = "固定";
			this.radioButton27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton27, "指定した最大・最小で色分け");
			this.radioButton27.CheckedChanged += new System.EventHandler(this.radioButtonC_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "最大";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox2
			// 
			this.textBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox2.Enabled = false;
			this.textBox2.Location = new System.Drawing.Point(38, 40);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(84, 19);
			this.textBox2.TabIndex = 3;
			this.textBox2.Text = "0";
			this.toolTip1.SetToolTip(this.textBox2, "色分けの最大値");
			this.textBox2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Black;
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label13.ForeColor = System.Drawing.Color.Aqua;
			this.label13.Location = new System.Drawing.Point(126, 40);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(96, 18);
			this.label13.TabIndex = 4;
			this.label13.Text = "0";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label13, "表示量の最大値");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "最小";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox3
			// 
			this.textBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox3.Enabled = false;
			this.textBox3.Location = new System.Drawing.Point(38, 62);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(84, 19);
			this.textBox3.TabIndex = 6;
			this.textBox3.Text = "0";
			this.toolTip1.SetToolTip(this.textBox3, "色分けの最小値");
			this.textBox3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Black;
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label14.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label14.ForeColor = System.Drawing.Color.Aqua;
			this.label14.Location = new System.Drawing.Point(126, 62);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(96, 18);
			this.label14.TabIndex = 7;
			this.label14.Text = "0";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label14, "表示量の最小値");
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.panel1);
			this.groupBox5.Controls.Add(this.panel2);
			this.groupBox5.Controls.Add(this.label3);
			this.groupBox5.Controls.Add(this.textBox6);
			this.groupBox5.Controls.Add(this.label4);
			this.groupBox5.Controls.Add(this.textBox7);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.textBox8);
			this.groupBox5.Location = new System.Drawing.Point(4, 368);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(228, 90);
			this.groupBox5.TabIndex = 4;
			this.groupBox5.Text = "ﾍﾞｸﾄﾙ";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButton35);
			this.panel1.Controls.Add(this.radioButton32);
			this.panel1.Controls.Add(this.radioButton36);
			this.panel1.Controls.Add(this.radioButton33);
			this.panel1.Location = new System.Drawing.Point(6, 14);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(216, 22);
			this.panel1.TabIndex = 0;
			// 
			// radioButton35
			// 
			this.radioButton35.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton35.BackColor = System.Drawing.Color.Lavender;
			this.radioButton35.Checked = true;
			this.radioButton35.TabStop = true;
			this.radioButton35.Location = new System.Drawing.Point(0, 1);
			this.radioButton35.Name = "radioButton35";
			this.radioButton35.Size = new System.Drawing.Size(52, 20);
			this.radioButton35.TabIndex = 0;
			this.radioButton35.Text = "U";
			this.radioButton35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton35, "変位ﾍﾞｸﾄﾙ");
			this.radioButton35.CheckedChanged += new System.EventHandler(this.radioButtonP_CheckedChanged);
			// 
			// radioButton32
			// 
			this.radioButton32.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton32.Location = new System.Drawing.Point(55, 1);
			this.radioButton32.Name = "radioButton32";
			this.radioButton32.Size = new System.Drawing.Size(52, 20);
			this.radioButton32.TabIndex = 1;
			this.radioButton32.Text = "T '";
			this.radioButton32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton32, "温度勾配ﾍﾞｸﾄﾙ");
			this.radioButton32.CheckedChanged += new System.EventHandler(this.radioButtonP_CheckedChanged);
			// 
			// radioButton36
			// 
			this.radioButton36.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton36.Location = new System.Drawing.Point(110, 1);
			this.radioButton36.Name = "radioButton36";
			this.radioButton36.Size = new System.Drawing.Size(52, 20);
			this.radioButton36.TabIndex = 2;
			this.radioButton36.Text = "Q";
			this.radioButton36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton36, "熱流束ﾍﾞｸﾄﾙ");
			this.radioButton36.CheckedChanged += new System.EventHandler(this.radioButtonP_CheckedChanged);
			// 
			// radioButton33
			// 
			this.radioButton33.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton33.Location = new System.Drawing.Point(165, 1);
			this.radioButton33.Name = "radioButton33";
			this.radioButton33.Size = new System.Drawing.Size(52, 20);
			this.radioButton33.TabIndex = 3;
			this.radioButton33.Text = "P";
			this.radioButton33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton33, "分極ﾍﾞｸﾄﾙ");
			this.radioButton33.CheckedChanged += new System.EventHandler(this.radioButtonP_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioButton37);
			this.panel2.Controls.Add(this.radioButton31);
			this.panel2.Location = new System.Drawing.Point(6, 38);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(216, 22);
			this.panel2.TabIndex = 1;
			// 
			// radioButton37
			// 
			this.radioButton37.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton37.BackColor = System.Drawing.Color.Lavender;
			this.radioButton37.Checked = true;
			this.radioButton37.TabStop = true;
			this.radioButton37.Location = new System.Drawing.Point(0, 1);
			this.radioButton37.Name = "radioButton37";
			this.radioButton37.Size = new System.Drawing.Size(52, 20);
			this.radioButton37.TabIndex = 0;
			this.radioButton37.Text = "比例";
			this.radioButton37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton37, "矢印の長さを大きさに比例");
			this.radioButton37.CheckedChanged += new System.EventHandler(this.radioButtonF_CheckedChanged);
			// 
			// radioButton31
			// 
			this.radioButton31.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton31.Location = new System.Drawing.Point(55, 1);
			this.radioButton31.Name = "radioButton31";
			this.radioButton31.Size = new System.Drawing.Size(52, 20);
			this.radioButton31.TabIndex = 1;
			this.radioButton31.Text = "一定";
			this.radioButton31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton31, "矢印の長さを一定");
			this.radioButton31.CheckedChanged += new System.EventHandler(this.radioButtonF_CheckedChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 66);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "長さ";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox6
			// 
			this.textBox6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox6.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox6.Location = new System.Drawing.Point(36, 64);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(38, 19);
			this.textBox6.TabIndex = 3;
			this.textBox6.Text = "1";
			this.toolTip1.SetToolTip(this.textBox6, "矢印の長さの倍率");
			this.textBox6.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(78, 66);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "矢";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox7
			// 
			this.textBox7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox7.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox7.Location = new System.Drawing.Point(102, 64);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(38, 19);
			this.textBox7.TabIndex = 5;
			this.textBox7.Text = "0.4";
			this.toolTip1.SetToolTip(this.textBox7, "矢じりの長さ（矢印の長さに対する比）");
			this.textBox7.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(144, 66);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(30, 16);
			this.label5.TabIndex = 6;
			this.label5.Text = "線幅";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox8
			// 
			this.textBox8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox8.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox8.Location = new System.Drawing.Point(176, 64);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(44, 19);
			this.textBox8.TabIndex = 7;
			this.textBox8.Text = "1";
			this.toolTip1.SetToolTip(this.textBox8, "矢印の線幅");
			this.textBox8.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label6);
			this.groupBox6.Controls.Add(this.textBox4);
			this.groupBox6.Controls.Add(this.label7);
			this.groupBox6.Controls.Add(this.textBox5);
			this.groupBox6.Controls.Add(this.radioButton28);
			this.groupBox6.Controls.Add(this.radioButton29);
			this.groupBox6.Location = new System.Drawing.Point(4, 460);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(228, 66);
			this.groupBox6.TabIndex = 5;
			this.groupBox6.Text = "等高線・ｼﾝﾎﾞﾙ・数値";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(6, 18);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(30, 16);
			this.label6.TabIndex = 0;
			this.label6.Text = "線幅";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox4
			// 
			this.textBox4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox4.Location = new System.Drawing.Point(38, 16);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(40, 19);
			this.textBox4.TabIndex = 1;
			this.textBox4.Text = "1";
			this.toolTip1.SetToolTip(this.textBox4, "等高線の線幅");
			this.textBox4.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(84, 18);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(44, 16);
			this.label7.TabIndex = 2;
			this.label7.Text = "ｼﾝﾎﾞﾙ";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox5
			// 
			this.textBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox5.Location = new System.Drawing.Point(130, 16);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(40, 19);
			this.textBox5.TabIndex = 3;
			this.textBox5.Text = "1";
			this.toolTip1.SetToolTip(this.textBox5, "シンボルの大きさの倍率");
			this.textBox5.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// radioButton28
			// 
			this.radioButton28.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton28.BackColor = System.Drawing.Color.Lavender;
			this.radioButton28.Checked = true;
			this.radioButton28.TabStop = true;
			this.radioButton28.Location = new System.Drawing.Point(6, 40);
			this.radioButton28.Name = "radioButton28";
			this.radioButton28.Size = new System.Drawing.Size(52, 20);
			this.radioButton28.TabIndex = 4;
			this.radioButton28.Text = "ｶﾗｰ";
			this.radioButton28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton28, "数値を色分けして表示");
			this.radioButton28.CheckedChanged += new System.EventHandler(this.radioButtonN_CheckedChanged);
			// 
			// radioButton29
			// 
			this.radioButton29.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton29.Location = new System.Drawing.Point(61, 40);
			this.radioButton29.Name = "radioButton29";
			this.radioButton29.Size = new System.Drawing.Size(52, 20);
			this.radioButton29.TabIndex = 5;
			this.radioButton29.Text = "単色";
			this.radioButton29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.radioButton29, "数値を単色で表示");
			this.radioButton29.CheckedChanged += new System.EventHandler(this.radioButtonN_CheckedChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 534);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(40, 16);
			this.label8.TabIndex = 6;
			this.label8.Text = "ｽﾃｯﾌﾟ";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(44, 531);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(28, 22);
			this.button3.TabIndex = 7;
			this.button3.Text = "<";
			this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.button3, "前のステップ（モード）");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button3.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// textBox9
			// 
			this.textBox9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox9.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox9.Enabled = false;
			this.textBox9.ReadOnly = true;
			this.textBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox9.Location = new System.Drawing.Point(74, 532);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(48, 19);
			this.textBox9.TabIndex = 8;
			this.textBox9.Text = "0";
			this.toolTip1.SetToolTip(this.textBox9, "表示中のステップ（モード）");
			this.textBox9.TextChanged += new System.EventHandler(this.textBox9_TextChanged);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(124, 531);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(28, 22);
			this.button4.TabIndex = 9;
			this.button4.Text = ">";
			this.button4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.button4, "次のステップ（モード）");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button4.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button4.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(160, 531);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(72, 22);
			this.button1.TabIndex = 10;
			this.button1.Text = "再描画";
			this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.button1, "入力した値で再描画");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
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
			// Form4
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(236, 558);
			this.ContextMenu = this.contextMenu1;
			this.ControlBox = false;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.textBox9);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form4";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "結果表示";
			this.Load += new System.EventHandler(this.Form4_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// パネルの設定を V に移す（表示は描画側 VPlot/MDraw が V から読む）
		private void Form4_Load(object sender, System.EventArgs e) {
			// The integer and bool flags are copied first and ReadValue runs last; ReadValue reads
			// checkBox6 directly, so the deformation state it uses is the checkbox, not V.bDeform.
			V.iVFlag = VFlag();
			V.iVectorPlot = VectorPlot();
			V.iAutoDeform = AutoDeform();
			V.bDeform = checkBox6.Checked;
			V.bAutoColorScale = radioButton26.Checked;
			V.bMonoNum = radioButton29.Checked;
			V.bVectFix = radioButton31.Checked;
			ReadValue();
		}

		// 表示量 → V.iVFlag (VPlot.ValueNode/ValueElem の番号)
		private int VFlag() {
			// The button numbers do not match the codes: radioButton21, 34 and 25 give 18 to 20,
			// and radioButton18 to 20 give 21 to 23. Renumbering controls must keep this mapping.
			// It returns 0 only if no button in the group is checked.
			if (radioButton1.Checked) return 1;		// u
			if (radioButton2.Checked) return 2;		// v
			if (radioButton3.Checked) return 3;		// |U|
			if (radioButton4.Checked) return 4;		// Δh
			if (radioButton5.Checked) return 5;		// εx
			if (radioButton6.Checked) return 6;		// εy
			if (radioButton7.Checked) return 7;		// εz(εθ)
			if (radioButton8.Checked) return 8;		// γxy
			if (radioButton9.Checked) return 9;		// σx
			if (radioButton10.Checked) return 10;	// σy
			if (radioButton11.Checked) return 11;	// σz(σθ)
			if (radioButton12.Checked) return 12;	// τxy
			if (radioButton13.Checked) return 13;	// σ1
			if (radioButton14.Checked) return 14;	// σ2
			if (radioButton15.Checked) return 15;	// σM
			if (radioButton16.Checked) return 16;	// T-T0
			if (radioButton17.Checked) return 17;	// T
			if (radioButton21.Checked) return 18;	// T 'x
			if (radioButton34.Checked) return 19;	// T 'y
			if (radioButton25.Checked) return 20;	// |T '|
			if (radioButton18.Checked) return 21;	// Qx
			if (radioButton19.Checked) return 22;	// Qy
			if (radioButton20.Checked) return 23;	// |Q|
			return 0;
		}

		// ベクトル → V.iVectorPlot (0:変位 1:勾配 2:流束 3:分極)
		private int VectorPlot() {
			// radioButton35 (U) is never tested; it gets 0 by falling through, like the
			// no-selection case.
			if (radioButton32.Checked) return 1;
			if (radioButton36.Checked) return 2;
			if (radioButton33.Checked) return 3;
			return 0;
		}

		// 変形倍率 → V.iAutoDeform (0:自動 1:実寸 2:指定)
		private int AutoDeform() {
			// radioButton22 (automatic) is likewise the fall-through case and gives 0.
			if (radioButton23.Checked) return 1;
			if (radioButton24.Checked) return 2;
			return 0;
		}

		// テキストボックスの値を V に移す（読めない値のときは前の値のまま）
		private void ReadValue() {
			// Each box has its own try, so one unparsable box leaves only its own V field
			// unchanged and the rest are still read. For example, textBox1 = "abc" keeps the old
			// dScale, while textBox2 = "5" still sets dContourMax to 5.
			try { V.dScale = double.Parse(textBox1.Text); } catch { }
			if (!checkBox6.Checked) V.dScale = 0;	// VPlot は常に dScale 倍の変位を足すので, 変形図でないときは 0
			try { V.dContourMax = double.Parse(textBox2.Text); } catch { }
			try { V.dContourMin = double.Parse(textBox3.Text); } catch { }
			try { V.dCLineSize = double.Parse(textBox4.Text); } catch { }
			try { V.dCircleSize = double.Parse(textBox5.Text); } catch { }
			try { V.dVectorSize = double.Parse(textBox6.Text); } catch { }
			try { V.dVArrowSize = double.Parse(textBox7.Text); } catch { }
			try { V.dVLineSize = double.Parse(textBox8.Text); } catch { }
		}

		/// <summary>
		/// 変形倍率を決める。自動は最大変位がモデルの長い辺の 0.08 倍になる倍率
		/// (Form12 と同じ規則)、実寸は 1、指定は textBox1 の値。
		/// </summary>
		public void DeformScale() {
			// Automatic mode example: dUVmax = 0.002 gives 0.08 / 0.002 = 40. The float cast keeps
			// the text short. If dUVmax is not above dSmall, the text is "0", which avoids
			// dividing by zero.
			if (V.iAutoDeform == 0) {
				vplot.UUMaxMin();
				if (V.dUVmax > V.dSmall) {
					// Assigning the text already runs textBox_TextChanged and so ReadValue.
					// TextChanged does not fire when the text is the same as before, so the
					// explicit ReadValue below is still needed.
					textBox1.Text = ((float)(0.08 / V.dUVmax)).ToString();
				} else {
					textBox1.Text = "0";
				}
			} else if (V.iAutoDeform == 1) {
				textBox1.Text = "1";
			}
			// In mode 2, textBox1 is left exactly as the user typed it, and only its value is
			// read.
			ReadValue();
		}

		// 再描画 (表示量の最大・最小は MDraw.DrawPlot が label13/14 に示す)
		private void Redraw() {
			mdraw.RefreshDraw();
		}

		/// <summary>
		/// CheckedChanged fires for both the button being cleared and the button being set, so both
		/// are recolored here.
		/// </summary>
		private void RadioColor(RadioButton rb) {
			if (rb.Checked) {
				rb.BackColor = Color.Lavender;
			} else {
				rb.BackColor = SystemColors.Control;
			}
		}

		// 表示量
		private void radioButtonV_CheckedChanged(object sender, System.EventArgs e) {
			RadioButton rb = (RadioButton)sender;
			RadioColor(rb);
			// The handler also fires for the button being cleared; returning early limits each
			// switch to one update and one redraw.
			if (!rb.Checked) return;
			V.iVFlag = VFlag();
			Redraw();
		}

		// 変形倍率 (Form12 が PerformClick で呼ぶので Click にもつなぐ)
		private void radioButtonD_CheckedChanged(object sender, System.EventArgs e) {
			RadioButton rb = (RadioButton)sender;
			RadioColor(rb);
			if (!rb.Checked) return;
			V.iAutoDeform = AutoDeform();
			// The scale can be typed in only in the specified mode (2); in the other modes
			// DeformScale overwrites the box.
			textBox1.Enabled = (V.iAutoDeform == 2);
			DeformScale();
			Redraw();
		}

		// カラースケール 自動/固定
		private void radioButtonC_CheckedChanged(object sender, System.EventArgs e) {
			RadioButton rb = (RadioButton)sender;
			RadioColor(rb);
			if (!rb.Checked) return;
			V.bAutoColorScale = radioButton26.Checked;
			// The fixed limits can be edited only while the colour scale is set to fixed.
			// ReadValue then loads their current values before the redraw.
			textBox2.Enabled = !V.bAutoColorScale;
			textBox3.Enabled = !V.bAutoColorScale;
			ReadValue();
			Redraw();
		}

		// 数値 カラー/単色
		private void radioButtonN_CheckedChanged(object sender, System.EventArgs e) {
			RadioButton rb = (RadioButton)sender;
			RadioColor(rb);
			if (!rb.Checked) return;
			V.bMonoNum = radioButton29.Checked;
			Redraw();
		}

		// ベクトルの長さ 比例/一定
		private void radioButtonF_CheckedChanged(object sender, System.EventArgs e) {
			RadioButton rb = (RadioButton)sender;
			RadioColor(rb);
			if (!rb.Checked) return;
			V.bVectFix = radioButton31.Checked;
			Redraw();
		}

		// ベクトルの種類
		private void radioButtonP_CheckedChanged(object sender, System.EventArgs e) {
			RadioButton rb = (RadioButton)sender;
			RadioColor(rb);
			if (!rb.Checked) return;
			V.iVectorPlot = VectorPlot();
			Redraw();
		}

		// 表示方法 (checkBox3:ｺﾝﾀｰ 4:要素平均 5:等高線 7:ｼﾝﾎﾞﾙ 2:数値 1:ﾍﾞｸﾄﾙ は描画側が
		// frm4 から読む。6:変形図 は V.bDeform)
		private void checkBox_CheckedChanged(object sender, System.EventArgs e) {
			CheckBox cb = (CheckBox)sender;
			if (cb.Checked) {
				cb.BackColor = Color.PaleGoldenrod;
			} else {
				// V.CButton is also the hover colour, and the mouse is over the box when it is
				// clicked. control_MouseLeave then turns the box back to SystemColors.Control.
				cb.BackColor = V.CButton;
			}
			V.bDeform = checkBox6.Checked;
			Redraw();
		}

		// 表示中のステップ (Form12 も前後・最初・最後で書く) を固有モード窓の NO (frm12.label13) と
		// 時刻歴窓の NO・時刻 (frm14.label13, label6) に示す
		private void textBox9_TextChanged(object sender, System.EventArgs e) {
			frm12.label13.Text = textBox9.Text;
			frm14.label13.Text = textBox9.Text;
			// If dTimeDyn is missing or iPostIter is outside it, the label is cleared instead of
			// raising an error. With the "E3" format, 0.0125 shows as "1.250E-002".
			try { frm14.label6.Text = string.Format("{0:E3}", V.dTimeDyn[V.iPostIter]); } catch { frm14.label6.Text = ""; }
		}

		// 数値の入力（Form12 が textBox1 に書く倍率もここで V.dScale になる）
		private void textBox_TextChanged(object sender, System.EventArgs e) {
			ReadValue();
		}

		// 再描画
		private void button1_Click(object sender, System.EventArgs e) {
			// DeformScale calls ReadValue again and, in automatic mode, recomputes the scale for
			// the current result.
			ReadValue();
			DeformScale();
			Redraw();
		}

		// 前のステップ（モード）
		private void button3_Click(object sender, System.EventArgs e) {
			// The & operator binds tighter than |, so this reads as (none of the four calculation
			// flags set) OR (neither bAFlag nor bCalcDisp). In that case there is nothing to step
			// through, and the step is reset to 0.
			if (!V.bCalcEigen & !V.bCalcDyn & !V.bCalcHDyn & !V.bCalcHarm | !V.bAFlag & !V.bCalcDisp) {
				V.iPostIter = 0;
				textBox9.Text = "0";
				return;
			}
			// The step is clamped at 0, so pressing this at step 0 redraws the same step.
			if (V.iPostIter > 0) {
				V.iPostIter--;
			}
			model.ReAllocateB();
			// The text is set after the index changes, so textBox9_TextChanged looks up dTimeDyn
			// at the new step. If the text does not change, that handler does not run.
			textBox9.Text = V.iPostIter.ToString();
			DeformScale();
			Redraw();
		}

		// 次のステップ（モード）
		private void button4_Click(object sender, System.EventArgs e) {
			// This uses the same guard as the previous-step button.
			if (!V.bCalcEigen & !V.bCalcDyn & !V.bCalcHDyn & !V.bCalcHarm | !V.bAFlag & !V.bCalcDisp) {
				V.iPostIter = 0;
				textBox9.Text = "0";
				return;
			}
			// The upper bound is inclusive. For example, with iIterSet = 10 the step goes up to 10
			// and then stays there.
			if (V.iPostIter < V.iIterSet) {
				V.iPostIter++;
			}
			model.ReAllocateB();
			textBox9.Text = V.iPostIter.ToString();
			DeformScale();
			Redraw();
		}

		/// <summary>
		/// Each context menu item only forwards to a menu item of frm1 through PerformClick, so
		/// that handler's behaviour applies.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e) {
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

		// ボタン・チェックボックスのマウスオーバー表示
		private void control_MouseEnter(object sender, System.EventArgs e) {
			Control c = (Control)sender;
			// Only controls with the default colour get the hover colour, so checked controls
			// (Lavender or PaleGoldenrod) keep their colour.
			if (c.BackColor == SystemColors.Control) c.BackColor = V.CButton;
		}

		private void control_MouseLeave(object sender, System.EventArgs e) {
			Control c = (Control)sender;
			// This restores only the hover colour, so a control that was checked while the mouse
			// was over it keeps its checked colour.
			if (c.BackColor == V.CButton) c.BackColor = SystemColors.Control;
		}

	}
}
