/*
 * Lets the user pick, edit, hide, restore and delete the model's straight lines and arcs from two
 * list boxes, working only on the shared static arrays and counters in V. A selection change
 * rebuilds V's selection sets from scratch, highlights the chosen curves through mdraw, and
 * reports them on the mode buttons and labels of frm2 and frm5 according to V.iMFlag. Each edit
 * button parses its text boxes first, then calls model.BackUPSave, writes every selected curve,
 * drops the picking mode to 0, redraws, and refills a list through model.LList or model.AList. The
 * delete buttons compact the curve arrays in place, lower V.iTLN or V.iTCN and resize storage with
 * model.RedimNodes. Closing only hides the panel, and the picking state is cleared then only when
 * V.iMFlag is 59.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolarFEM
{
	/// <summary>
	/// Floating curve-list panel. One tab lists straight lines and the other lists arcs. Selecting
	/// list entries builds the curve set for the active picking mode; the buttons edit, hide,
	/// restore or delete the selected curves.
	/// </summary>
	public class Form8 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds toolTip1, the one component created with this container in InitializeComponent;
		/// nothing in the class disposes it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public controls are read and set by other panels.
		/// </summary>
		public TabControl tabControl1;
		public TabPage tabPage1;
		private TabPage tabPage2;
		private Button button2;
		public TextBox textBox2;
		public TextBox textBox1;
		private Button button1;
		private Button button3;
		public Label label2;
		public ListBox listBox2;
		public ListBox listBox1;
		public TextBox textBox3;
		public TextBox textBox4;
		public TextBox textBox5;
		public TextBox textBox6;
		public TextBox textBox7;
		public TextBox textBox8;
		private Button button4;
		private Button button5;
		public Label label4;
		public TextBox textBox9;
		private Button button6;
		private Button button7;
		private Button button8;
		private Button button9;
		private Button button10;
		private Button button11;
		private Button button12;
		private Button button13;
		private Button button14;
		private Button button15;
		private Button button16;
		/// <summary>
		/// As the form's CancelButton it also answers the Escape key, which runs button31_Click and
		/// so hides the panel the same way a mouse click does.
		/// </summary>
		public Button button31;
		private Button button18;
		private Button button17;
		/// <summary>
		/// Every text box on both tabs is given this menu, which has no items added, so
		/// right-clicking a field does not bring up the standard text-box edit menu.
		/// </summary>
		private System.Windows.Forms.ContextMenu dummycontextMenu1;
		private Button button19;
		private Button button20;
		private Button button21;
		/// <summary>
		/// Created with Active set to false, so none of the tips set on the controls appear until
		/// some code sets Active to true.
		/// </summary>
		public ToolTip toolTip1;
		/// <summary>
		/// Starts checked, which matches the form starting with TopMost true; its handler keeps
		/// TopMost, the box colour and V.bTopPanel[3] in step.
		/// </summary>
		public CheckBox checkBox1;

		/// <summary>
		/// The controls exist once InitializeComponent returns, but the frm, model and drawing
		/// references below stay null until the owner assigns them.
		/// </summary>
		public Form8()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// Only hides the form. Closing a modeless form through its title bar disposes it, so this
		/// keeps the same instance and its controls alive to be shown again. The components
		/// container is not released here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			Hide();
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form8));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.button19 = new System.Windows.Forms.Button();
			this.button15 = new System.Windows.Forms.Button();
			this.button16 = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.dummycontextMenu1 = new System.Windows.Forms.ContextMenu();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button2 = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.button18 = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.button20 = new System.Windows.Forms.Button();
			this.button14 = new System.Windows.Forms.Button();
			this.button13 = new System.Windows.Forms.Button();
			this.button12 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.button31 = new System.Windows.Forms.Button();
			this.button17 = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.button21 = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(672, 216);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.button19);
			this.tabPage1.Controls.Add(this.button15);
			this.tabPage1.Controls.Add(this.button16);
			this.tabPage1.Controls.Add(this.button10);
			this.tabPage1.Controls.Add(this.button9);
			this.tabPage1.Controls.Add(this.textBox4);
			this.tabPage1.Controls.Add(this.textBox3);
			this.tabPage1.Controls.Add(this.listBox1);
			this.tabPage1.Controls.Add(this.button2);
			this.tabPage1.Controls.Add(this.textBox2);
			this.tabPage1.Controls.Add(this.textBox1);
			this.tabPage1.Controls.Add(this.button1);
			this.tabPage1.Controls.Add(this.button3);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.button18);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(664, 191);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "点/直線";
			// 
			// button19
			// 
			this.button19.Location = new System.Drawing.Point(528, 168);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(116, 20);
			this.button19.TabIndex = 13;
			this.button19.Text = "消去直線 削除";
			this.toolTip1.SetToolTip(this.button19, "消去されている直線を削除");
			this.button19.Click += new System.EventHandler(this.button19_Click);
			this.button19.MouseEnter += new System.EventHandler(this.button19_MouseEnter);
			this.button19.MouseLeave += new System.EventHandler(this.button19_MouseLeave);
			// 
			// button15
			// 
			this.button15.Location = new System.Drawing.Point(412, 168);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(116, 20);
			this.button15.TabIndex = 12;
			this.button15.Text = "ﾘｽﾄ削除";
			this.toolTip1.SetToolTip(this.button15, "ﾘｽﾄ選択された直線を削除");
			this.button15.Click += new System.EventHandler(this.button15_Click);
			this.button15.MouseEnter += new System.EventHandler(this.button15_MouseEnter);
			this.button15.MouseLeave += new System.EventHandler(this.button15_MouseLeave);
			// 
			// button16
			// 
			this.button16.Location = new System.Drawing.Point(180, 168);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(116, 20);
			this.button16.TabIndex = 11;
			this.button16.Text = "ﾘｽﾄ消去 取消";
			this.toolTip1.SetToolTip(this.button16, "ﾘｽﾄ選択された直線の消去取消（表示）");
			this.button16.Click += new System.EventHandler(this.button16_Click);
			this.button16.MouseEnter += new System.EventHandler(this.button16_MouseEnter);
			this.button16.MouseLeave += new System.EventHandler(this.button16_MouseLeave);
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(412, 144);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(116, 20);
			this.button10.TabIndex = 8;
			this.button10.Text = "終点y変更";
			this.toolTip1.SetToolTip(this.button10, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）直線の終点y座標を変更");
			this.button10.Click += new System.EventHandler(this.button10_Click);
			this.button10.MouseEnter += new System.EventHandler(this.button10_MouseEnter);
			this.button10.MouseLeave += new System.EventHandler(this.button10_MouseLeave);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(296, 144);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(116, 20);
			this.button9.TabIndex = 6;
			this.button9.Text = "終点x変更";
			this.toolTip1.SetToolTip(this.button9, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）直線の終点x座標を変更");
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.button9.MouseEnter += new System.EventHandler(this.button9_MouseEnter);
			this.button9.MouseLeave += new System.EventHandler(this.button9_MouseLeave);
			// 
			// textBox4
			// 
			this.textBox4.ContextMenu = this.dummycontextMenu1;
			this.textBox4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox4.Location = new System.Drawing.Point(412, 124);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(116, 19);
			this.textBox4.TabIndex = 7;
			this.textBox4.Text = "";
			this.toolTip1.SetToolTip(this.textBox4, "終点のy座標値");
			// 
			// textBox3
			// 
			this.textBox3.ContextMenu = this.dummycontextMenu1;
			this.textBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox3.Location = new System.Drawing.Point(296, 124);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(116, 19);
			this.textBox3.TabIndex = 5;
			this.textBox3.Text = "";
			this.toolTip1.SetToolTip(this.textBox3, "終点のx座標値");
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.Black;
			this.listBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox1.ForeColor = System.Drawing.Color.Aqua;
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(4, 24);
			this.listBox1.Name = "listBox1";
			this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox1.Size = new System.Drawing.Size(656, 100);
			this.listBox1.TabIndex = 0;
			this.toolTip1.SetToolTip(this.listBox1, "直線ﾘｽﾄ");
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(4, 144);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(56, 20);
			this.button2.TabIndex = 9;
			this.button2.Text = "全変更";
			this.toolTip1.SetToolTip(this.button2, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）直線の始点、終点座標を変更");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
			this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
			// 
			// textBox2
			// 
			this.textBox2.ContextMenu = this.dummycontextMenu1;
			this.textBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox2.Location = new System.Drawing.Point(180, 124);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(116, 19);
			this.textBox2.TabIndex = 3;
			this.textBox2.Text = "";
			this.toolTip1.SetToolTip(this.textBox2, "始点のy座標値");
			// 
			// textBox1
			// 
			this.textBox1.ContextMenu = this.dummycontextMenu1;
			this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Location = new System.Drawing.Point(64, 124);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(116, 19);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "";
			this.toolTip1.SetToolTip(this.textBox1, "始点のx座標値");
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(180, 144);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(116, 20);
			this.button1.TabIndex = 4;
			this.button1.Text = "始点y変更";
			this.toolTip1.SetToolTip(this.button1, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）直線の始点y座標を変更");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(64, 144);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(116, 20);
			this.button3.TabIndex = 2;
			this.button3.Text = "始点x変更";
			this.toolTip1.SetToolTip(this.button3, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）直線の始点x座標を変更");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
			this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(636, 16);
			this.label2.TabIndex = 171;
			this.label2.Text = " 直線NO        始点x              始点y             終点x             終点y ";
			// 
			// button18
			// 
			this.button18.Location = new System.Drawing.Point(64, 168);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(116, 20);
			this.button18.TabIndex = 10;
			this.button18.Text = "ﾘｽﾄ消去";
			this.toolTip1.SetToolTip(this.button18, "ﾘｽﾄ選択された直線を消去（非表示）");
			this.button18.Click += new System.EventHandler(this.button18_Click);
			this.button18.MouseEnter += new System.EventHandler(this.button18_MouseEnter);
			this.button18.MouseLeave += new System.EventHandler(this.button18_MouseLeave);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.button20);
			this.tabPage2.Controls.Add(this.button14);
			this.tabPage2.Controls.Add(this.button13);
			this.tabPage2.Controls.Add(this.button12);
			this.tabPage2.Controls.Add(this.button11);
			this.tabPage2.Controls.Add(this.button8);
			this.tabPage2.Controls.Add(this.button7);
			this.tabPage2.Controls.Add(this.button6);
			this.tabPage2.Controls.Add(this.textBox9);
			this.tabPage2.Controls.Add(this.textBox5);
			this.tabPage2.Controls.Add(this.textBox6);
			this.tabPage2.Controls.Add(this.textBox7);
			this.tabPage2.Controls.Add(this.textBox8);
			this.tabPage2.Controls.Add(this.button4);
			this.tabPage2.Controls.Add(this.button5);
			this.tabPage2.Controls.Add(this.listBox2);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(664, 191);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "円弧";
			// 
			// button20
			// 
			this.button20.Location = new System.Drawing.Point(528, 168);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(116, 20);
			this.button20.TabIndex = 15;
			this.button20.Text = "消去円弧 削除";
			this.toolTip1.SetToolTip(this.button20, "消去されている円弧を削除");
			this.button20.Click += new System.EventHandler(this.button20_Click);
			this.button20.MouseEnter += new System.EventHandler(this.button20_MouseEnter);
			this.button20.MouseLeave += new System.EventHandler(this.button20_MouseLeave);
			// 
			// button14
			// 
			this.button14.Location = new System.Drawing.Point(412, 168);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(116, 20);
			this.button14.TabIndex = 14;
			this.button14.Text = "ﾘｽﾄ削除";
			this.toolTip1.SetToolTip(this.button14, "ﾘｽﾄ選択された円弧を削除");
			this.button14.Click += new System.EventHandler(this.button14_Click);
			this.button14.MouseEnter += new System.EventHandler(this.button14_MouseEnter);
			this.button14.MouseLeave += new System.EventHandler(this.button14_MouseLeave);
			// 
			// button13
			// 
			this.button13.Location = new System.Drawing.Point(180, 168);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(116, 20);
			this.button13.TabIndex = 13;
			this.button13.Text = "ﾘｽﾄ消去 取消";
			this.toolTip1.SetToolTip(this.button13, "ﾘｽﾄ選択された円弧の消去取消（表示）");
			this.button13.Click += new System.EventHandler(this.button13_Click);
			this.button13.MouseEnter += new System.EventHandler(this.button13_MouseEnter);
			this.button13.MouseLeave += new System.EventHandler(this.button13_MouseLeave);
			// 
			// button12
			// 
			this.button12.Location = new System.Drawing.Point(64, 168);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(116, 20);
			this.button12.TabIndex = 12;
			this.button12.Text = "ﾘｽﾄ消去";
			this.toolTip1.SetToolTip(this.button12, "ﾘｽﾄ選択された円弧を消去（非表示）");
			this.button12.Click += new System.EventHandler(this.button12_Click);
			this.button12.MouseEnter += new System.EventHandler(this.button12_MouseEnter);
			this.button12.MouseLeave += new System.EventHandler(this.button12_MouseLeave);
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(4, 144);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(56, 20);
			this.button11.TabIndex = 11;
			this.button11.Text = "全変更";
			this.toolTip1.SetToolTip(this.button11, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）円弧の中心座標、半径、角度を変更");
			this.button11.Click += new System.EventHandler(this.button11_Click);
			this.button11.MouseEnter += new System.EventHandler(this.button11_MouseEnter);
			this.button11.MouseLeave += new System.EventHandler(this.button11_MouseLeave);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(528, 144);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(116, 20);
			this.button8.TabIndex = 10;
			this.button8.Text = "終角変更";
			this.toolTip1.SetToolTip(this.button8, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）円弧の終角変更");
			this.button8.Click += new System.EventHandler(this.button8_Click);
			this.button8.MouseEnter += new System.EventHandler(this.button8_MouseEnter);
			this.button8.MouseLeave += new System.EventHandler(this.button8_MouseLeave);
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(412, 144);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(116, 20);
			this.button7.TabIndex = 8;
			this.button7.Text = "始角変更";
			this.toolTip1.SetToolTip(this.button7, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）円弧の始角変更");
			this.button7.Click += new System.EventHandler(this.button7_Click);
			this.button7.MouseEnter += new System.EventHandler(this.button7_MouseEnter);
			this.button7.MouseLeave += new System.EventHandler(this.button7_MouseLeave);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(296, 144);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(116, 20);
			this.button6.TabIndex = 6;
			this.button6.Text = "半径変更";
			this.toolTip1.SetToolTip(this.button6, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）円弧の半径変更");
			this.button6.Click += new System.EventHandler(this.button6_Click);
			this.button6.MouseEnter += new System.EventHandler(this.button6_MouseEnter);
			this.button6.MouseLeave += new System.EventHandler(this.button6_MouseLeave);
			// 
			// textBox9
			// 
			this.textBox9.ContextMenu = this.dummycontextMenu1;
			this.textBox9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox9.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox9.Location = new System.Drawing.Point(528, 124);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(116, 19);
			this.textBox9.TabIndex = 9;
			this.textBox9.Text = "";
			this.toolTip1.SetToolTip(this.textBox9, "終角");
			// 
			// textBox5
			// 
			this.textBox5.ContextMenu = this.dummycontextMenu1;
			this.textBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox5.Location = new System.Drawing.Point(412, 124);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(116, 19);
			this.textBox5.TabIndex = 7;
			this.textBox5.Text = "";
			this.toolTip1.SetToolTip(this.textBox5, "始角");
			// 
			// textBox6
			// 
			this.textBox6.ContextMenu = this.dummycontextMenu1;
			this.textBox6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox6.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox6.Location = new System.Drawing.Point(296, 124);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(116, 19);
			this.textBox6.TabIndex = 5;
			this.textBox6.Text = "";
			this.toolTip1.SetToolTip(this.textBox6, "半径");
			// 
			// textBox7
			// 
			this.textBox7.ContextMenu = this.dummycontextMenu1;
			this.textBox7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox7.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox7.Location = new System.Drawing.Point(180, 124);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(116, 19);
			this.textBox7.TabIndex = 3;
			this.textBox7.Text = "";
			this.toolTip1.SetToolTip(this.textBox7, "中心のy座標値");
			// 
			// textBox8
			// 
			this.textBox8.ContextMenu = this.dummycontextMenu1;
			this.textBox8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox8.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox8.Location = new System.Drawing.Point(64, 124);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(116, 19);
			this.textBox8.TabIndex = 1;
			this.textBox8.Text = "";
			this.toolTip1.SetToolTip(this.textBox8, "中心のx座標値");
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(180, 144);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(116, 20);
			this.button4.TabIndex = 4;
			this.button4.Text = "中心y変更";
			this.toolTip1.SetToolTip(this.button4, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）円弧の中心座標y変更");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button4.MouseEnter += new System.EventHandler(this.button4_MouseEnter);
			this.button4.MouseLeave += new System.EventHandler(this.button4_MouseLeave);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(64, 144);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(116, 20);
			this.button5.TabIndex = 2;
			this.button5.Text = "中心x変更";
			this.toolTip1.SetToolTip(this.button5, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）円弧の中心座標x変更");
			this.button5.Click += new System.EventHandler(this.button5_Click);
			this.button5.MouseEnter += new System.EventHandler(this.button5_MouseEnter);
			this.button5.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
			// 
			// listBox2
			// 
			this.listBox2.BackColor = System.Drawing.Color.Black;
			this.listBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox2.ForeColor = System.Drawing.Color.Aqua;
			this.listBox2.ItemHeight = 12;
			this.listBox2.Location = new System.Drawing.Point(4, 24);
			this.listBox2.Name = "listBox2";
			this.listBox2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox2.Size = new System.Drawing.Size(656, 100);
			this.listBox2.TabIndex = 0;
			this.toolTip1.SetToolTip(this.listBox2, "円弧ﾘｽﾄ");
			this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(636, 16);
			this.label4.TabIndex = 182;
			this.label4.Text = " 円弧NO        中心x             中心y              半径               始角              終角";
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(284, 220);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(92, 24);
			this.button31.TabIndex = 3;
			this.button31.Text = "終了";
			this.toolTip1.SetToolTip(this.button31, "ｶｰﾌﾞﾘｽﾄの終了");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			this.button31.MouseEnter += new System.EventHandler(this.button31_MouseEnter);
			this.button31.MouseLeave += new System.EventHandler(this.button31_MouseLeave);
			// 
			// button17
			// 
			this.button17.Location = new System.Drawing.Point(68, 220);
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
			this.checkBox1.Location = new System.Drawing.Point(636, 220);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(32, 24);
			this.checkBox1.TabIndex = 4;
			this.checkBox1.Text = "Top";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox1, "ﾊﾟﾈﾙを画面トップに表示");
			this.checkBox1.MouseEnter += new System.EventHandler(this.checkBox1_MouseEnter);
			this.checkBox1.MouseLeave += new System.EventHandler(this.checkBox1_MouseLeave);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// button21
			// 
			this.button21.Location = new System.Drawing.Point(148, 220);
			this.button21.Name = "button21";
			this.button21.Size = new System.Drawing.Size(76, 24);
			this.button21.TabIndex = 2;
			this.button21.Text = "ｶｰﾌﾞ全削除";
			this.toolTip1.SetToolTip(this.button21, "全てのｶｰﾌﾞを削除");
			this.button21.Click += new System.EventHandler(this.button21_Click);
			this.button21.MouseEnter += new System.EventHandler(this.button21_MouseEnter);
			this.button21.MouseLeave += new System.EventHandler(this.button21_MouseLeave);
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
			// 
			// Form8
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(672, 248);
			this.Controls.Add(this.button21);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.button17);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form8";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "カーブリスト";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form8_Closing);
			this.Activated += new System.EventHandler(this.Form8_Activated);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The owner must assign these before the panel is used, because the handlers use them
		/// without null checks.
		/// </summary>
		public Form1 frm1;
		/// <summary>
		/// frm2 holds the picking-mode buttons, the four curve labels label29 to label32, label150
		/// for node moves, and the two lists that are cleared after every selection made here.
		/// </summary>
		public Form2 frm2;
		public Form3 frm3;
		public Form4 frm4;
		/// <summary>
		/// frm5 holds the buttons, text boxes and labels for modes 68, 72 to 75 and 601, and its
		/// button17 handler carries out the delete-all request from this panel.
		/// </summary>
		public Form5 frm5;
		public Form6 frm6;
		public Form7 frm7;
		/// <summary>
		/// Draws the highlighted lines, arcs and nodes, the point display and the full redraw that
		/// follows each edit.
		/// </summary>
		public MDraw mdraw;
		/// <summary>
		/// Supplies the undo backup, highlight and mode resets, the wait cursor, the log, the
		/// capacity resize and the list refills LList and AList used by every handler here.
		/// </summary>
		public Model model;
		public Calc calc;
		public VPlot vplot;
		/// <summary>
		/// Modal confirmation dialog shown before deletions; its answer is read back from V.bYes
		/// once ShowDialog returns.
		/// </summary>
		public Caution caution;

		//////////////////////////////
		//　直線リストボックス////////
		//////////////////////////////
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While V.bSelectList2 is set, selection changes in this list do nothing.
			if (V.bSelectList2) return;

			// iAFlag holds each curve number parsed from a list item, iSel a list position and
			// iTmp a selection count; all three are reused for both lists.
			int i,n,iTmp,iSel,iAFlag;
			// iCntLine and iCntArc count curves that entered the set, and later decide which L or
			// A prefix is written and which mode branches run.
			int iCntLine = 0;
			int iCntArc = 0;
			// Builds the comma-joined curve names written to frm5 for modes 68 and 72 to 74; it
			// stays empty when no curve is collected.
			string strDat1 = "";

			model.LampOff();
			// With V.iPFlag 2 the previous drawing is not reset, matching the redraws and
			// highlights that are skipped further down in that state.
			if (V.iPFlag != 2) { model.DrawReset(); }
			frm1.statusBarPanel4.Text = "";

			// Every selection set is rebuilt from scratch on each change. Each is sized past its
			// maximum so 1-based entries fit. iCurveSet holds lines and arcs together, so it has
			// room for both counts.
			V.iElemSet = new int[V.iNE + 2];
			V.iNElemSet = 0;
			// In node-move modes 15 and 16, nodes picked earlier are kept and are redrawn further
			// down.
			if (V.iMFlag != 15 & V.iMFlag != 16) {
				V.iNodeSet = new int[V.iNP + 2];
				V.iNNodeSet = 0;
			}
			V.iCurveSet = new int[V.iTLN + V.iTCN + 2];
			V.bCurveSet = new bool[V.iTLN + V.iTCN + 2];
			V.iNCurveSet = 0;
			// Edge sets get four slots per element plus two, so 100 elements give 402 slots in
			// each of the two arrays.
			V.iEdgeSet1 = new int[4 * V.iNE + 2];
			V.iEdgeSet2 = new int[4 * V.iNE + 2];
			V.iNEdgeSet = 0;
			V.iTieSet = new int[V.iNTie + 2];
			V.iNTieSet = 0;
			// V.dBig marks a position as not picked.
			V.dPositX = V.dBig; V.dPositY = V.dBig; V.iModNode = 0;
			// label150 is emptied here and written again only in the node-move branch below.
			frm2.label150.Text = "";

			// Box and region picking start switched off; the node-move branch turns both back on
			// when at least one curve is collected.
			V.bBoxFlag = false;
			V.bRegFlag = false;
			V.bModFlag0 = false; V.bModFlag1 = false;
			frm1.pictureBox1.Cursor = Cursors.Default;
			// V.iNReg goes back to 1 and the region point array is replaced by a single slot,
			// discarding points collected before this selection.
			V.bNFlag = false; V.iNQ = 0; V.iNReg = 1;
			V.fRegPoint = new PointF[1];

			// With V.iPFlag equal to 2 nothing is redrawn here, and the highlight drawing below is
			// skipped as well.
			if (V.iPFlag != 2) {
				// Point mode 0 is set before DrawPointK, and the picture box is then pointed back
				// at frm1.modelbmp so the reset drawing shows.
				V.iPointMode = 0; mdraw.DrawPointK();
				frm1.pictureBox1.Image = frm1.modelbmp;
			}

			iAFlag = 0;
			// Only slots 1 to 4 of the saved positions go back to V.dBig; slot 0 is left as it is.
			for(i=1; i<=4; i++) {
				V.dPositX0[i] = V.dBig;
				V.dPositY0[i] = V.dBig;
			}

			// An exception anywhere in this block, such as an item that does not start with a
			// number, ends the handler quietly with the sets as far as they were built.
			try {
				// Arcs still selected in the other list join the set only while Alt is held, so
				// lines and arcs can be combined. Otherwise model.AList() is called instead.
				if (listBox2.SelectedIndices.Count != 0) {
					// The test is for Alt alone, so Alt held together with Shift or Ctrl takes the
					// other branch and the arc selection is not carried over.
					if (Control.ModifierKeys == Keys.Alt) {
						iTmp = listBox2.SelectedIndices.Count;
						for(n=0; n<=iTmp-1; n++){
						iSel = listBox2.SelectedIndices[n];
						// Each list item must begin with the curve number in its first eight
						// characters. int.Parse accepts the leading spaces of a right-aligned
						// number, so "      12" gives 12.
						iAFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
						// Hidden curves stay selectable in the list but never enter the curve set.
						// bCurveSet false marks a line and true marks an arc.
						if(V.bCDele[iAFlag] == false) { 
							V.iNCurveSet ++;
							iCntArc ++;
							V.iCurveSet[V.iNCurveSet] = iAFlag;
							V.bCurveSet[V.iNCurveSet] = true;
							if (V.iPFlag != 2 & V.bDispArc == true) { mdraw.DrawArcK(true, iAFlag); }
						}
						}
					}else{
						model.AList();
					}
				}

				// Each known mode's button is first set to MSColor[10]; it turns MSColor[11] below
				// only once curves were collected. Any other mode becomes 59, the value the Close
				// button and Closing check before clearing this panel's selection.
				if(V.iMFlag == 5) {						//分割ｶｰﾌﾞ発生
					frm2.button84.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 15 | V.iMFlag == 16) {			//ﾉｰﾄﾞ移動
					frm2.button16.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 68) {					//1ｶｰﾌﾞ定義
					frm5.button21.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 72) {					//外-中境界
					frm5.button13.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 73) {					//中-内境界
					frm5.button15.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 74) {					//螺旋境界
					frm5.button24.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 75) {					//周期境界2本
					frm5.button8.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 77) {					//変位固定
					frm2.button86.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 78) {					//多点荷重
					frm2.button99.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 601) {					//等分点座標へノード移動
					// The two mode 601 labels are emptied first and are written again further down
					// only when lines were collected.
					frm5.label33.Text = "";
					frm5.label34.Text = "";
					frm5.button25.BackColor = V.MSColor[10];
				}else{
					V.iMFlag = 59;
				}

				// Lines are collected after any carried-over arcs, in list position order.
				iTmp = listBox1.SelectedIndices.Count;
				for(n=0; n<=iTmp-1; n++){
					iSel = listBox1.SelectedIndices[n];
					iAFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
					// Hidden lines are skipped the same way as hidden arcs above, so they are
					// neither counted, drawn nor placed in V.iCurveSet.
					if(V.bLDele[iAFlag] == false) { 
						V.iNCurveSet ++;
						iCntLine ++;
						V.iCurveSet[V.iNCurveSet] = iAFlag;
						V.bCurveSet[V.iNCurveSet] = false;
						if (V.iPFlag != 2 & V.bDispLine == true) { mdraw.DrawLineK(true, iAFlag); }
					}
				}

				if(iCntLine > 0) {
					// ListBox.Text gives the first selected item. The length check keeps Substring
					// from throwing on empty text. Only that one line's values are shown, in E10
					// format: 12.5 appears as 1.2500000000E+001.
					if (listBox1.Text.Length >= 8) {
						// This is the topmost selected item, which need not be the first entry in
						// V.iCurveSet when arcs were carried over with Alt.
						i = int.Parse(listBox1.Text.Substring(0,8));
						textBox1.Text = string.Format("{0:E10}", V.dLx1[i]);
						textBox2.Text = string.Format("{0:E10}", V.dLy1[i]);
						textBox3.Text = string.Format("{0:E10}", V.dLx2[i]);
						textBox4.Text = string.Format("{0:E10}", V.dLy2[i]);
					}
				} else {
					// iCntLine counts only visible lines, so a selection made up only of hidden
					// lines also empties the four coordinate fields.
					textBox1.Text = "";
					textBox2.Text = "";
					textBox3.Text = "";
					textBox4.Text = "";
				}

				// Only the first four collected curves are shown, as L or A followed by the
				// number. Any further curves remain in V.iCurveSet.
				if (V.iMFlag == 5) {	//分割ｶｰﾌﾞ発生
					// L prefixes a line number and A an arc number; the choice for each slot comes
					// from V.bCurveSet.
					string strP = "L", strN = "A", strAns;
					// With nothing collected the button keeps MSColor[10] and all four curve
					// labels are emptied.
					if (V.iNCurveSet == 0) {
						frm2.button84.BackColor = V.MSColor[10];
						frm2.label29.Text = "";
						frm2.label30.Text = "";
						frm2.label31.Text = "";
						frm2.label32.Text = "";
					}else if (V.iNCurveSet == 1){
						frm2.button84.BackColor = V.MSColor[11];
						if (V.bCurveSet[1] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[1]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[1]);						
						}
						frm2.label29.Text = strAns;
						frm2.label30.Text = "";
						frm2.label31.Text = "";
						frm2.label32.Text = "";
					}else if (V.iNCurveSet == 2){
						frm2.button84.BackColor = V.MSColor[11];
						if (V.bCurveSet[1] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[1]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[1]);						
						}
						frm2.label29.Text = strAns;
						if (V.bCurveSet[2] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[2]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[2]);						
						}
						frm2.label30.Text = strAns;
						frm2.label31.Text = "";
						frm2.label32.Text = "";
					}else if (V.iNCurveSet == 3){
						frm2.button84.BackColor = V.MSColor[11];
						if (V.bCurveSet[1] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[1]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[1]);						
						}
						frm2.label29.Text =  strAns;
						if (V.bCurveSet[2] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[2]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[2]);						
						}
						frm2.label30.Text = strAns;
						if (V.bCurveSet[3] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[3]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[3]);						
						}
						frm2.label31.Text =  strAns;
						frm2.label32.Text = "";
					}else if (V.iNCurveSet >= 4){
						frm2.button84.BackColor = V.MSColor[11];
						if (V.bCurveSet[1] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[1]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[1]);						
						}
						frm2.label29.Text =  strAns;
						if (V.bCurveSet[2] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[2]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[2]);						
						}
						frm2.label30.Text = strAns;
						if (V.bCurveSet[3] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[3]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[3]);						
						}
						frm2.label31.Text = strAns;
						if (V.bCurveSet[4] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[4]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[4]);						
						}
						frm2.label32.Text = strAns;
					}
				} else if (V.iMFlag == 15 | V.iMFlag == 16) {	//ﾉｰﾄﾞ移動

					frm2.label150.Text = "";
					// Only the first collected curve is named in the label.
					if (iCntLine > 0 & V.bCurveSet[1] == false) {
						frm2.label150.Text = "L" + V.iCurveSet[1].ToString();
					}else if (iCntArc > 0 & V.bCurveSet[1] == true) {
						frm2.label150.Text = "A" + V.iCurveSet[1].ToString();
					}

					// Mode 16 means curves are chosen and 15 means none; the box and region flags
					// follow the mode.
					if (V.iNCurveSet > 0) {
						frm2.button16.BackColor = V.MSColor[11];
						V.iMFlag=16;
						V.bBoxFlag = true;
						V.bRegFlag = true;
					} else {
						frm2.button16.BackColor = V.MSColor[10];
						V.iMFlag=15;
						V.bBoxFlag = false;
						V.bRegFlag = false;
					}
					// Nodes kept from before are redrawn on top of the highlighted curves.
					if (V.iNNodeSet > 0) {
						// button17 turns MSColor[11] whenever nodes are kept from before, whether
						// or not any curve was collected this time.
						frm2.button17.BackColor = V.MSColor[11];
						for(i=1; i<=V.iNNodeSet;i++){
							mdraw.DrawNodeK(true, V.iNodeSet[i]);
						}
					}else if (V.iNCurveSet <= 0) {
						// With neither kept nodes nor curves, button17 falls back to the system
						// control colour.
						frm2.button17.BackColor = SystemColors.Control;
					} else {
						frm2.button17.BackColor = V.MSColor[10];
					}

				} else if (V.iMFlag == 68 | V.iMFlag == 72 | V.iMFlag == 73 | V.iMFlag == 74 ) {
					// Every curve but the last gets a trailing comma, giving text such as
					// "L3,A7,L9".
					for(i=1; i<=V.iNCurveSet-1;i++){	//1ｶｰﾌﾞ定義、外-中境界、中-内境界 2本設定
						if (V.bCurveSet[i] == false) {
							strDat1 = strDat1 + "L" + V.iCurveSet[i].ToString() + ",";
						}else{
							strDat1 = strDat1 + "A" + V.iCurveSet[i].ToString() + ",";
						}
					}					
					if (iCntLine > 0 & V.bCurveSet[V.iNCurveSet] == false) {
						strDat1 = strDat1 + "L" + V.iCurveSet[V.iNCurveSet].ToString();
					}else if (iCntArc > 0 & V.bCurveSet[V.iNCurveSet] == true) {
						strDat1 = strDat1 + "A" + V.iCurveSet[V.iNCurveSet].ToString();
					}

					if (V.iNCurveSet > 0) {
						if (V.iMFlag == 68) {
							frm5.button21.BackColor = V.MSColor[11];
							frm5.textBox23.Text = strDat1;
						}else if (V.iMFlag == 72) {
							frm5.button13.BackColor = V.MSColor[11];
							frm5.textBox24.Text = strDat1;
						}else if (V.iMFlag == 73) {
							frm5.button15.BackColor = V.MSColor[11];
							// Mode 73 writes the same textBox24 as mode 72, so whichever of the
							// two ran last leaves its list there.
							frm5.textBox24.Text = strDat1;
						}else if (V.iMFlag == 74) {
							frm5.button24.BackColor = V.MSColor[11];
							frm5.textBox25.Text = strDat1;
						}
					}
				} else if (V.iMFlag == 75 & iCntLine > 0) {	//周期境界2本設定
					// Periodic boundaries use only the first two collected curves, and only when a
					// line is among them.
					if (V.iNCurveSet == 1) {
						frm5.button8.BackColor = V.MSColor[11];
						// The periodic labels show bare numbers, without the L or A prefix used by
						// the other modes.
						frm5.label21.Text = V.iCurveSet[1].ToString();
						frm5.label22.Text = "";
					}else if (V.iNCurveSet >= 2) {
						frm5.button8.BackColor = V.MSColor[11];
						frm5.label21.Text = V.iCurveSet[1].ToString();
						frm5.label22.Text = V.iCurveSet[2].ToString();
					}
				} else if (V.iMFlag == 77 & iCntLine + iCntArc > 0) {	//変位固定
					// Modes 77 and 78 only change their button colour here; the chosen curves stay
					// in V.iCurveSet for whatever uses them next.
					frm2.button86.BackColor = V.MSColor[11];
				} else if (V.iMFlag == 78 & iCntLine + iCntArc > 0) {	//多点荷重
					frm2.button99.BackColor = V.MSColor[11];
				} else if (V.iMFlag == 601 & iCntLine > 0) {	//等分点座標へノード移動
					// Only the first two collected curves are used.
					if (V.iNCurveSet == 1) {
						frm5.button25.BackColor = V.MSColor[11];
						frm5.label33.Text = "L" + V.iCurveSet[1].ToString();
						frm5.label34.Text = "";
					}else if (V.iNCurveSet >= 2) {
						frm5.button25.BackColor = V.MSColor[11];
						frm5.label33.Text = "L" + V.iCurveSet[1].ToString();
						frm5.label34.Text = "L" + V.iCurveSet[2].ToString();
					}
				}

				// V.bfrm8ListClick is true only while frm2's lists are being cleared, so their
				// handlers can tell the clear came from this panel. It must be set back right
				// after.
				V.bfrm8ListClick = true;//alt+ｸﾘｯｸ選択による無駄な描画防止
				// After these two calls neither of frm2's lists keeps a selection, so the current
				// set comes only from this panel.
				if (frm2.listBox1.SelectedIndices.Count != 0) {frm2.listBox1.ClearSelected();}
				if (frm2.listBox2.SelectedIndices.Count != 0) {frm2.listBox2.ClearSelected();}
				V.bfrm8ListClick = false;

			}catch{}

		}

		//////////////////////////////
		//　円弧リストボックス////////
		//////////////////////////////
		private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The arc list honours the same V.bSelectList2 guard, returning before any shared
			// state is touched.
			if (V.bSelectList2) return;

			int i,n,iTmp,iSel,iAFlag;
			int iCntLine = 0;
			int iCntArc = 0;
			string strDat1 = "";

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			frm1.statusBarPanel4.Text = "";

			V.iElemSet = new int[V.iNE + 2];
			V.iNElemSet = 0;
			if (V.iMFlag != 15 & V.iMFlag != 16) {
				V.iNodeSet = new int[V.iNP + 2];
				V.iNNodeSet = 0;
			}
			// iCurveSet has room for every line and arc at once because Alt can combine both
			// lists: 10 lines and 4 arcs give 16 slots.
			V.iCurveSet = new int[V.iTLN + V.iTCN + 2];
			V.bCurveSet = new bool[V.iTLN + V.iTCN + 2];
			V.iNCurveSet = 0;
			V.iEdgeSet1 = new int[4 * V.iNE + 2];
			V.iEdgeSet2 = new int[4 * V.iNE + 2];
			V.iNEdgeSet = 0;
			V.iTieSet = new int[V.iNTie + 2];
			V.iNTieSet = 0;
			// The picked position and modified node are reset exactly as in the line handler.
			V.dPositX = V.dBig; V.dPositY = V.dBig; V.iModNode = 0;
			frm2.label150.Text = "";

			V.bBoxFlag = false;
			V.bRegFlag = false;
			V.bModFlag0 = false; V.bModFlag1 = false;
			frm1.pictureBox1.Cursor = Cursors.Default;
			V.bNFlag = false; V.iNQ = 0; V.iNReg = 1;
			V.fRegPoint = new PointF[1];

			if (V.iPFlag != 2) {
				V.iPointMode = 0; mdraw.DrawPointK();
				frm1.pictureBox1.Image = frm1.modelbmp;
			}

			iAFlag = 0;
			for(i=1; i<=4; i++) {
				V.dPositX0[i] = V.dBig;
				V.dPositY0[i] = V.dBig;
			}

			try {
				// Mirror of the line handler: lines still selected in the other list join the set
				// only while Alt is held.
				if (listBox1.SelectedIndices.Count != 0) {
					if (Control.ModifierKeys == Keys.Alt) {
						iTmp = listBox1.SelectedIndices.Count;
						for(n=0; n<=iTmp-1; n++){
						iSel = listBox1.SelectedIndices[n];
						// Here iCntLine grows before the hidden check, so hidden carried lines are
						// counted even though they do not enter the set.
						iCntLine ++;
						iAFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
						if(V.bLDele[iAFlag] == false) { 
							V.iNCurveSet ++;
							V.iCurveSet[V.iNCurveSet] = iAFlag;
							V.bCurveSet[V.iNCurveSet] = false;
							if (V.iPFlag != 2 & V.bDispLine == true) { mdraw.DrawLineK(true, iAFlag); }
						}
						}
					}else{
						// Without Alt, the mode 601 labels are emptied before model.LList() runs.
						if (V.iMFlag == 601) {//等分点座標へノード移動
							frm5.label33.Text = "";
							frm5.label34.Text = "";
						}
						model.LList();
					}
				}

				if(V.iMFlag == 5) {						//分割ｶｰﾌﾞ発生
					frm2.button84.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 15 | V.iMFlag == 16) {			//ﾉｰﾄﾞ移動
					frm2.button16.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 68) {					//1ｶｰﾌﾞ定義
					frm5.button21.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 72) {					//外-中境界
					frm5.button13.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 73) {					//中-内境界
					frm5.button15.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 74) {					//螺旋境界
					frm5.button24.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 77) {					//変位固定
					frm2.button86.BackColor = V.MSColor[10];
				}else if(V.iMFlag == 78) {					//多点荷重
					frm2.button99.BackColor = V.MSColor[10];
				}else{
					// Modes 75 and 601 are absent from this chain, so choosing arcs in either mode
					// switches V.iMFlag to 59 and their branches below are not taken.
					V.iMFlag = 59;
				}

				iTmp = listBox2.SelectedIndices.Count;
				for(n=0; n<=iTmp-1; n++){
					iSel = listBox2.SelectedIndices[n];
					iAFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
					// Hidden arcs are skipped, as hidden lines are in the line handler.
					if(V.bCDele[iAFlag] == false) { 
						V.iNCurveSet ++;
						iCntArc ++;
						V.iCurveSet[V.iNCurveSet] = iAFlag;
						V.bCurveSet[V.iNCurveSet] = true;
						if (V.iPFlag != 2 & V.bDispArc == true) { mdraw.DrawArcK(true, iAFlag); }
					}
				}

				// iCntArc counts only visible arcs, so a selection made up only of hidden arcs
				// empties all five fields.
				if(iCntArc > 0) {
					if (listBox2.Text.Length >= 8) {
						i = int.Parse(listBox2.Text.Substring(0,8));
						// textBox8 takes centre x and textBox7 centre y, the same boxes the centre
						// buttons read back.
						textBox8.Text = string.Format("{0:E10}", V.dCntX[i]);
						textBox7.Text = string.Format("{0:E10}", V.dCntY[i]);
						textBox6.Text = string.Format("{0:E10}", V.dRad[i]);
						// Angles are stored in radians and shown in degrees, so π/2 appears as
						// 9.0000000000E+001.
						textBox5.Text = string.Format("{0:E10}", (V.dAng1[i]/Math.PI*180));
						textBox9.Text = string.Format("{0:E10}", (V.dAng2[i]/Math.PI*180));
					}
				} else {
					textBox8.Text = "";
					textBox7.Text = "";
					textBox6.Text = "";
					textBox5.Text = "";
					textBox9.Text = "";
				}

				if (V.iMFlag == 5) {	//分割ｶｰﾌﾞ発生
					string strP = "L", strN = "A", strAns;
					if (V.iNCurveSet == 0) {
						frm2.button84.BackColor = V.MSColor[10];
						frm2.label29.Text = "";
						frm2.label30.Text = "";
						frm2.label31.Text = "";
						frm2.label32.Text = "";
					}else if (V.iNCurveSet == 1){
						frm2.button84.BackColor = V.MSColor[11];
						if (V.bCurveSet[1] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[1]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[1]);						
						}
						frm2.label29.Text = strAns;
						frm2.label30.Text = "";
						frm2.label31.Text = "";
						frm2.label32.Text = "";
					}else if (V.iNCurveSet == 2){
						frm2.button84.BackColor = V.MSColor[11];
						if (V.bCurveSet[1] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[1]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[1]);						
						}
						frm2.label29.Text = strAns;
						if (V.bCurveSet[2] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[2]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[2]);						
						}
						frm2.label30.Text = strAns;
						frm2.label31.Text = "";
						frm2.label32.Text = "";
					}else if (V.iNCurveSet == 3){
						frm2.button84.BackColor = V.MSColor[11];
						if (V.bCurveSet[1] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[1]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[1]);						
						}
						frm2.label29.Text =  strAns;
						if (V.bCurveSet[2] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[2]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[2]);						
						}
						frm2.label30.Text = strAns;
						if (V.bCurveSet[3] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[3]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[3]);						
						}
						frm2.label31.Text =  strAns;
						frm2.label32.Text = "";
					}else if (V.iNCurveSet >= 4){
						frm2.button84.BackColor = V.MSColor[11];
						if (V.bCurveSet[1] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[1]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[1]);						
						}
						frm2.label29.Text =  strAns;
						if (V.bCurveSet[2] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[2]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[2]);						
						}
						frm2.label30.Text = strAns;
						if (V.bCurveSet[3] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[3]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[3]);						
						}
						frm2.label31.Text = strAns;
						if (V.bCurveSet[4] == false) {
							strAns = strP + string.Format("{0:D}", V.iCurveSet[4]);
						}else{
							strAns = strN + string.Format("{0:D}", V.iCurveSet[4]);						
						}
						frm2.label32.Text = strAns;
					}
				} else if (V.iMFlag == 15 | V.iMFlag == 16) {	//ﾉｰﾄﾞ移動

					if (iCntLine > 0 & V.bCurveSet[1] == false) {
						frm2.label150.Text = "L" + V.iCurveSet[1].ToString();
					}else if (iCntArc > 0 & V.bCurveSet[1] == true) {
						frm2.label150.Text = "A" + V.iCurveSet[1].ToString();
					}
					if (V.iNCurveSet > 0) {
						frm2.button16.BackColor = V.MSColor[11];
						V.iMFlag=16;
						V.bBoxFlag = true;
						V.bRegFlag = true;
					} else {
						frm2.button16.BackColor = V.MSColor[10];
						V.iMFlag=15;
						V.bBoxFlag = false;
						V.bRegFlag = false;
					}
					if (V.iNNodeSet > 0) {
						frm2.button17.BackColor = V.MSColor[11];
						for(i=1; i<=V.iNNodeSet;i++){
							mdraw.DrawNodeK(true, V.iNodeSet[i]);
						}
					} else if (V.iNCurveSet <= 0) {
						frm2.button17.BackColor = SystemColors.Control;
					} else {
						frm2.button17.BackColor = V.MSColor[10];
					}

				} else if (V.iMFlag == 68 | V.iMFlag == 72 | V.iMFlag == 73 | V.iMFlag == 74) {
					for(i=1; i<=V.iNCurveSet-1;i++){	//1ｶｰﾌﾞ定義、外-中境界、中-内境界 2本設定
						if (V.bCurveSet[i] == false) {
							strDat1 = strDat1 + "L" + V.iCurveSet[i].ToString() + ",";
						}else{
							strDat1 = strDat1 + "A" + V.iCurveSet[i].ToString() + ",";
						}
					}					
					if (iCntLine > 0 & V.bCurveSet[V.iNCurveSet] == false) {
						strDat1 = strDat1 + "L" + V.iCurveSet[V.iNCurveSet].ToString();
					}else if (iCntArc > 0 & V.bCurveSet[V.iNCurveSet] == true) {
						strDat1 = strDat1 + "A" + V.iCurveSet[V.iNCurveSet].ToString();
					}

					if (V.iNCurveSet > 0) {
						if (V.iMFlag == 68) {
							frm5.button21.BackColor = V.MSColor[11];
							frm5.textBox23.Text = strDat1;
						}else if (V.iMFlag == 72) {
							frm5.button13.BackColor = V.MSColor[11];
							frm5.textBox24.Text = strDat1;
						}else if (V.iMFlag == 73) {
							frm5.button15.BackColor = V.MSColor[11];
							frm5.textBox24.Text = strDat1;
						}else if (V.iMFlag == 74) {
							frm5.button24.BackColor = V.MSColor[11];
							frm5.textBox25.Text = strDat1;
						}
					}
				}

				// Same flag around clearing frm2's lists as in the line handler.
				V.bfrm8ListClick = true;//alt+ｸﾘｯｸ選択による無駄な描画防止
				if (frm2.listBox1.SelectedIndices.Count != 0) {frm2.listBox1.ClearSelected();}
				if (frm2.listBox2.SelectedIndices.Count != 0) {frm2.listBox2.ClearSelected();}
				V.bfrm8ListClick = false;

			}catch{}

		}

		//////////////////////////
		//　始点x変更///
		////////////////////////
		private void button3_Click(object sender, System.EventArgs e)
		{

			// An empty selection clears the status text and returns before any backup.
			if (listBox1.SelectedIndices.Count == 0) { 
				// With nothing selected there is no parse, backup, redraw or log entry.
				frm1.statusBarPanel4.Text = "";
				return;
			}

			// DoEvents lets the wait cursor appear before the work starts.
			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dData = 0;

			try {
				// Parsing happens before model.BackUPSave, so rejected input leaves no undo step
				// and no change. double.Parse follows the current culture's number format.
				dData = double.Parse(textBox1.Text);
			} catch {
				// The status message is also written to the log, and the wait cursor is cleared
				// before returning.
				frm1.statusBarPanel4.Text = "直線座標変更を中止しました．始点x座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);
				return;
			}

			// One backup covers the whole selection and is taken before any value changes.
			model.BackUPSave("直線始点x座標変更");

			iTmp = listBox1.SelectedIndices.Count;
			// Every selected line gets the same value, hidden lines included.
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox1.SelectedIndices[n];
				// iFlag is the line number read from the item text, not the item's position in the
				// list.
				iFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
				V.dLx1[iFlag] = dData;
			}

			// After the change the panel leaves any picking mode (V.iMFlag 0), redraws, logs and
			// calls model.LList(). V.bDirtFlag marks the model as modified.
			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			// ModeReset together with V.iMFlag 0 ends any picking mode begun from the lists, so
			// the selection sets built earlier no longer drive a mode.
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の直線の始点x座標を変更しました．";
			model.WriteLog();
			model.LList();
			// The model is marked modified only after every write; the early returns above leave
			// V.bDirtFlag untouched.
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		//////////////////////////
		//　始点y変更///
		////////////////////////
		private void button1_Click(object sender, System.EventArgs e)
		{

			// Same flow as the start-x button, reading textBox2 and writing V.dLy1.
			if (listBox1.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dData = 0;

			try {
				// double.Parse throws on empty text, so an empty field stops the change before any
				// backup.
				dData = double.Parse(textBox2.Text);
			} catch {
				frm1.statusBarPanel4.Text = "直線座標変更を中止しました．始点y座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);
				return;
			}

			model.BackUPSave("直線始点y座標変更");

			iTmp = listBox1.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox1.SelectedIndices[n];
				iFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
				V.dLy1[iFlag] = dData;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の直線の始点y座標を変更しました．";
			model.WriteLog();
			model.LList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		//////////////////////////
		//　終点x変更///
		////////////////////////
		private void button9_Click(object sender, System.EventArgs e)
		{

			// Same flow as the start-x button, reading textBox3 and writing V.dLx2.
			if (listBox1.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dData = 0;

			try {
				dData = double.Parse(textBox3.Text);
			} catch {
				frm1.statusBarPanel4.Text = "直線座標変更を中止しました．終点x座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);
				return;
			}

			model.BackUPSave("直線終点x座標変更");

			iTmp = listBox1.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox1.SelectedIndices[n];
				iFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
				V.dLx2[iFlag] = dData;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の直線の終点x座標を変更しました．";
			model.WriteLog();
			model.LList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		//////////////////////////
		//　終点y変更///
		////////////////////////
		private void button10_Click(object sender, System.EventArgs e)
		{

			// Same flow as the start-x button, reading textBox4 and writing V.dLy2.
			if (listBox1.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dData = 0;

			try {
				dData = double.Parse(textBox4.Text);
			} catch {
				frm1.statusBarPanel4.Text = "直線座標変更を中止しました．終点y座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);
				return;
			}

			model.BackUPSave("直線終点y座標変更");

			iTmp = listBox1.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox1.SelectedIndices[n];
				iFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
				V.dLy2[iFlag] = dData;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の直線の終点y座標を変更しました．";
			model.WriteLog();
			model.LList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		/////////////////////
		//　全変更///
		///////////////////
		private void button2_Click(object sender, System.EventArgs e)
		{

			if (listBox1.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dDat1 = 0;
			double dDat2 = 0;
			double dDat3 = 0;
			double dDat4 = 0;

			try {
				// Fields are parsed in the order start x, start y, end x, end y, and the first
				// failure names its field and stops. If only end x reads "abc", the message names
				// end x and no line changes.
				dDat1 = double.Parse(textBox1.Text);
			} catch {
				frm1.statusBarPanel4.Text = "直線座標変更を中止しました．始点x座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);
				return;
			}

			try {
				dDat2 = double.Parse(textBox2.Text);
			} catch {
				frm1.statusBarPanel4.Text = "直線座標変更を中止しました．始点y座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);
				return;
			}

			try {
				dDat3 = double.Parse(textBox3.Text);
			} catch {
				frm1.statusBarPanel4.Text = "直線座標変更を中止しました．終点x座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);
				return;
			}

			try {
				dDat4 = double.Parse(textBox4.Text);
			} catch {
				frm1.statusBarPanel4.Text = "直線座標変更を中止しました．終点y座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				model.WaitCursor(false, 0);
				return;
			}

			// All four fields must parse before anything is written, so either every selected line
			// changes or none does.
			model.BackUPSave("直線座標変更");

			iTmp = listBox1.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox1.SelectedIndices[n];
				iFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
				// Every selected line receives the same four coordinates, so choosing two lines
				// makes them coincide.
				V.dLx1[iFlag] = dDat1;
				V.dLy1[iFlag] = dDat2;
				V.dLx2[iFlag] = dDat3;
				V.dLy2[iFlag] = dDat4;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の直線の座標を変更しました．";
			model.WriteLog();
			model.LList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		/////////////////////
		//　消去///
		///////////////////
		private void button18_Click(object sender, System.EventArgs e)
		{

			if (listBox1.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			// Hiding only sets V.bLDele. Numbers and data stay as they are, so the restore button
			// brings the line back unchanged.
			model.BackUPSave("直線消去");

			int n,iTmp,iSel,iFlag;

			iTmp = listBox1.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox1.SelectedIndices[n];
				iFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
				// Lines already hidden stay hidden, and the status count is the number selected,
				// not the number newly hidden.
				V.bLDele[iFlag] = true;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }
			V.iMFlag = 0;

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の直線を消去(表示off)しました．";
			model.WriteLog();
			model.LList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		/////////////////////
		//　消去取消///
		///////////////////
		private void button16_Click(object sender, System.EventArgs e)
		{

			if (listBox1.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			model.BackUPSave("直線消去取消");

			int n,iTmp,iSel,iFlag;

			// The status count is the selection size, including lines that were not hidden.
			iTmp = listBox1.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox1.SelectedIndices[n];
				iFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
				// Restoring clears the flag for every selected line, whether it was hidden or not.
				V.bLDele[iFlag] = false;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の直線の消去を取消(表示on)しました．";
			model.WriteLog();
			model.LList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		/////////////////////////////
		//　リスト削除///
		///////////////////////////
		private void button15_Click(object sender, System.EventArgs e)
		{
			if (listBox1.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			// Curve numbers shift down after a deletion, and auto-mesh boundary definitions are
			// not renumbered. So the user confirms first whenever any boundary exists. V.bYes
			// carries the dialog's answer.
			if (V.iNBEmax != 0 | V.iNBImax != 0) {
				caution.Text = "直線リスト削除";
				caution.label1.Text = "ｵｰﾄﾒｯｼｭ境界定義は修正されません．直線削除を続けますか？";
				caution.label2.Text = "（境界のｶｰﾌﾞNOが変わることがあります）";
				caution.ShowDialog();
				// A no answer returns before the wait cursor or backup, so nothing changes.
				if (V.bYes == false) { return ; }
			}

			model.WaitCursor(true, 0);

			// iMem starts at 0 and records which row each sort pass picked.
			int i,n,m,iTmp,iSel,iFlag,iFlag2,iMem = 0;

			// The backup is taken before any array changes, so the whole deletion is one undo
			// step.
			model.BackUPSave("直線ﾘｽﾄ削除");
			if (V.iPFlag != 2) { model.DrawReset(); }

			iTmp = listBox1.SelectedIndices.Count;
			// iCent is used from index 1, so slot 0 stays unused.
			int[] iCent = new int[iTmp + 1];
			// Rows run from 1 to the selection size and only columns 1 and 2 are used; row and
			// column 0 stay empty.
			int[,] iMat = new int[iTmp + 2, 3];

			for(n=1; n<=iTmp;n++){
				iSel = listBox1.SelectedIndices[n-1];
				iFlag = int.Parse(listBox1.Items[iSel].ToString().Substring(0,8));
				// Numbers are read in list position order, and the sort below does not rely on
				// that order.
				iCent[n] = iFlag;
			}

			for(m=1; m<=iTmp;m++){
				iMat[m,1] = iCent[m];
				iMat[m,2] = 1;
			}

			// Selection sort of the chosen line numbers into ascending order in iCent. Column 2 of
			// iMat stays 1 while a number is still unpicked. The start value V.iTLN + 1 is above
			// every valid line number. Example: a selection of 7, 3, 5 leaves iCent as 3, 5, 7.
			for(m=1; m<=iTmp;m++){
				iFlag2 = V.iTLN + 1;
				for(n=1; n<=iTmp;n++){
					if(iMat[n,2] == 1 && iFlag2 > iMat[n,1]){
						iFlag2 = iMat[n,1];
						iMem = n;
					}
				}
				iMat[iMem,2] = 0;
				iCent[m] = iFlag2;
			}

			// Each pass removes one line: every later line moves down one slot and the slot it
			// left is zeroed. All numbers still waiting in iCent are larger, so each is lowered by
			// one after a removal. Example with 3, 5, 7: after removing 3 the rest read 4, 6;
			// after removing 4 the last reads 5. The ascending order is what makes this adjustment
			// right.
			for(n=1; n<=iTmp; n++){
				for(i=iCent[n]; i<=V.iTLN-1; i++){
					V.dLx1[i] = V.dLx1[i+1];
					V.dLy1[i] = V.dLy1[i+1];
					V.dLx2[i] = V.dLx2[i+1];
					V.dLy2[i] = V.dLy2[i+1];
					V.bLDele[i] = V.bLDele[i+1];
					// V.iLDiv moves with the coordinates, so each remaining line keeps its own
					// V.iLDiv value.
					V.iLDiv[i] = V.iLDiv[i+1];

					V.dLx1[i+1] = 0;
					V.dLy1[i+1] = 0;
					V.dLx2[i+1] = 0;
					V.dLy2[i+1] = 0;
					V.bLDele[i+1] = false;
					V.iLDiv[i+1] = 0;
				}
				// This also lowers iCent[n] itself, which is not read again.
				for(m=n; m<=iTmp; m++){
					iCent[m] = iCent[m] - 1;
				}
			}

			// The count falls by the number of chosen list entries, so each selected item has to
			// name a distinct existing line.
			V.iTLN = V.iTLN - iTmp;
			// Curve numbers have shifted, so the four curve labels on frm2 are emptied instead of
			// naming wrong curves.
			frm2.label29.Text = "";
			frm2.label30.Text = "";
			frm2.label31.Text = "";
			frm2.label32.Text = "";

			V.bDirtFlag = true;
			// Line capacity is rounded up to the next whole multiple of V.iCRVmax, always with at
			// least one spare block. Example with V.iCRVmax at 100: 250 lines give 300, 300 give
			// 400, and 0 give 100.
			model.RedimNodes(0, 0, 0, 
				V.iTLN / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0, 0);

			model.LampOff();
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			// A forced garbage collection runs only when V.bCollect is set.
			if (V.bCollect) { GC.Collect(); }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の直線を削除しました．";
			model.WriteLog();
			model.LList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		////////////////////////////
		//　消去直線削除///
		//////////////////////////
		private void button19_Click(object sender, System.EventArgs e)
		{
			// iFlag counts lines removed so far and is also the offset between an original line
			// number and its current slot.
			int i,n,iFlag = 0;
			bool bErr = false;

			// With no hidden line the handler returns before any dialog, backup or redraw.
			for(i=1; i<=V.iTLN; i++){
				if (V.bLDele[i] == true) {
					bErr = true;
					break;
				}
			}
			if (bErr == false) { return; }

			if (V.iNBEmax != 0 | V.iNBImax != 0) {
				caution.Text = "消去直線削除";
				caution.label1.Text = "ｵｰﾄﾒｯｼｭ境界定義は修正されません．直線削除を続けますか？";
				caution.label2.Text = "（境界のｶｰﾌﾞNOが変わることがあります）";
				caution.ShowDialog();
				if (V.bYes == false) { return ; }
			}

			model.WaitCursor(true, 0);
			model.BackUPSave("消去直線削除");

			iFlag = 0;
			for(i=1; i<=V.iTLN; i++){
				if(V.bLDele[i - iFlag] == true){
					// The shift runs up to the count from before the pass, so already-zeroed tail
					// slots are only copied among themselves.
					for(n=i; n<=V.iTLN-1; n++){
						if (n - iFlag < 0) { break; }
						V.dLx1[n - iFlag] = V.dLx1[n - iFlag + 1];
						V.dLy1[n - iFlag] = V.dLy1[n - iFlag + 1];
						V.dLx2[n - iFlag] = V.dLx2[n - iFlag + 1];
						V.dLy2[n - iFlag] = V.dLy2[n - iFlag + 1];
						V.bLDele[n - iFlag] = V.bLDele[n - iFlag + 1];
						V.iLDiv[n - iFlag] = V.iLDiv[n - iFlag + 1];

						V.dLx1[n - iFlag + 1] = 0;
						V.dLy1[n - iFlag + 1] = 0;
						V.dLx2[n - iFlag + 1] = 0;
						V.dLy2[n - iFlag + 1] = 0;
						V.bLDele[n - iFlag + 1] = false;
						V.iLDiv[n - iFlag + 1] = 0;
					}
					iFlag ++;
				}
				if (i - iFlag < 0) { break; }
			}

			// iFlag now holds how many lines were removed; the status text reports the same count.
			V.iTLN = V.iTLN - iFlag;
			frm2.label29.Text = "";
			frm2.label30.Text = "";
			frm2.label31.Text = "";
			frm2.label32.Text = "";

			V.bDirtFlag = true;
			model.RedimNodes(0, 0, 0, 
				V.iTLN / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0, 0);

			model.LampOff();
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			if (V.bCollect) { GC.Collect(); }

			mdraw.RefreshDraw();
			// Reports the number actually removed, held in iFlag, rather than a selection size.
			frm1.statusBarPanel4.Text = iFlag.ToString() + "個の直線を削除しました．";
			model.WriteLog();
			model.LList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		//////////////////////////
		//　中心x変更///
		////////////////////////
		private void button5_Click(object sender, System.EventArgs e)
		{
			if (listBox2.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dData = 0;

			try {
				dData = double.Parse(textBox8.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧中心変更を中止しました．中心x座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				// This failure path resets frm1.Cursor directly instead of going through
				// model.WaitCursor.
				frm1.Cursor = Cursors.Default;
				return;
			}

			model.BackUPSave("円弧中心x座標変更");

			// Every selected arc gets the same centre x, hidden arcs included.
			iTmp = listBox2.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox2.SelectedIndices[n];
				iFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
				V.dCntX[iFlag] = dData;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の円弧の中心x座標を変更しました．";
			model.WriteLog();
			// Arc edits refill the arc list with model.AList() where line edits use model.LList().
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);
		}

		//////////////////////////
		//　中心y変更///
		////////////////////////
		private void button4_Click(object sender, System.EventArgs e)
		{
			// Same flow as the centre-x button, reading textBox7 and writing V.dCntY.
			if (listBox2.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dData = 0;

			try {
				dData = double.Parse(textBox7.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧中心変更を中止しました．中心y座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				frm1.Cursor = Cursors.Default;
				return;
			}

			model.BackUPSave("円弧中心y座標変更");

			iTmp = listBox2.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox2.SelectedIndices[n];
				iFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
				V.dCntY[iFlag] = dData;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の円弧の中心y座標を変更しました．";
			model.WriteLog();
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);
		}

		//////////////////////////
		//　半径変更///
		////////////////////////
		private void button6_Click(object sender, System.EventArgs e)
		{
			if (listBox2.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dData = 0;

			try {
				dData = double.Parse(textBox6.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧半径変更を中止しました．半径が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				frm1.Cursor = Cursors.Default;
				return;
			}

			model.BackUPSave("円弧半径変更");

			// Every selected arc gets the radius as entered.
			iTmp = listBox2.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox2.SelectedIndices[n];
				iFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
				// No range check is made here, so zero or a negative radius is stored as typed.
				V.dRad[iFlag] = dData;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の円弧の半径を変更しました．";
			model.WriteLog();
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);
		}

		//////////////////////////
		//　始角変更///
		////////////////////////
		private void button7_Click(object sender, System.EventArgs e)
		{
			// Same flow as the other arc edits, reading textBox5 as an angle in degrees.
			if (listBox2.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dData = 0;

			try {
				dData = double.Parse(textBox5.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧始角変更を中止しました．始角が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				frm1.Cursor = Cursors.Default;
				return;
			}

			model.BackUPSave("円弧始角変更");

			iTmp = listBox2.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox2.SelectedIndices[n];
				iFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
				// Input is in degrees and stored in radians: 90 becomes about 1.5707963268.
				V.dAng1[iFlag] = dData * Math.PI / 180;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の円弧の始角を変更しました．";
			model.WriteLog();
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);
		}

		//////////////////////////
		//　終角変更///
		////////////////////////
		private void button8_Click(object sender, System.EventArgs e)
		{
			if (listBox2.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dData = 0;

			try {
				dData = double.Parse(textBox9.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧終角変更を中止しました．終角が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				frm1.Cursor = Cursors.Default;
				return;
			}

			model.BackUPSave("円弧終角変更");

			iTmp = listBox2.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox2.SelectedIndices[n];
				iFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
				// The same conversion as the start angle: 180 becomes π, about 3.1415926536.
				V.dAng2[iFlag] = dData * Math.PI / 180;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の円弧の終角を変更しました．";
			model.WriteLog();
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);
		}

		//////////////////////////
		//　全変更///
		////////////////////////
		private void button11_Click(object sender, System.EventArgs e)
		{
			if (listBox2.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			Application.DoEvents();

			int n,iTmp,iSel,iFlag;
			double dDat1 = 0;
			double dDat2 = 0;
			double dDat3 = 0;
			double dDat4 = 0;
			double dDat5 = 0;

			// All five fields must parse before any arc is written.
			try {
				// Fields are parsed in the order centre x, centre y, radius, start angle, end
				// angle, and the first that fails names its field and stops.
				dDat1 = double.Parse(textBox8.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧変更を中止しました．中心x座標が正しくありません．実数を入力する必要があります．";
				frm1.Cursor = Cursors.Default;
				return;
			}

			try {
				dDat2 = double.Parse(textBox7.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧変更を中止しました．中心y座標が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				frm1.Cursor = Cursors.Default;
				return;
			}

			try {
				dDat3 = double.Parse(textBox6.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧変更を中止しました．半径が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				frm1.Cursor = Cursors.Default;
				return;
			}

			try {
				dDat4 = double.Parse(textBox5.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧変更を中止しました．始角が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				frm1.Cursor = Cursors.Default;
				return;
			}

			try {
				dDat5 = double.Parse(textBox9.Text);
			} catch {
				frm1.statusBarPanel4.Text = "円弧変更を中止しました．終角が正しくありません．実数を入力する必要があります．";
				model.WriteLog();
				frm1.Cursor = Cursors.Default;
				return;
			}

			model.BackUPSave("円弧変更");

			iTmp = listBox2.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox2.SelectedIndices[n];
				iFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
				// All selected arcs receive the same five values, so several arcs chosen together
				// end up identical.
				V.dCntX[iFlag] = dDat1;
				V.dCntY[iFlag] = dDat2;
				V.dRad[iFlag] = dDat3;
				// Both angles are converted from degrees to radians, the same way as the
				// single-angle buttons.
				V.dAng1[iFlag] = dDat4 * Math.PI / 180;
				V.dAng2[iFlag] = dDat5 * Math.PI / 180;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の円弧を変更しました．";
			model.WriteLog();
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);
		}

		/////////////////////
		//　消去///
		///////////////////
		private void button12_Click(object sender, System.EventArgs e)
		{

			if (listBox2.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			model.BackUPSave("円弧消去");

			int n,iTmp,iSel,iFlag;

			iTmp = listBox2.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox2.SelectedIndices[n];
				iFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
				// Hiding only sets V.bCDele; arc numbers and data are untouched.
				V.bCDele[iFlag] = true;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			// The count reported is the number of selected arcs, whether they were hidden before
			// or not.
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の円弧を消去(表示off)しました．";
			model.WriteLog();
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);
		}

		/////////////////////
		//　消去取消///
		///////////////////
		private void button13_Click(object sender, System.EventArgs e)
		{

			if (listBox2.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			model.WaitCursor(true, 0);
			model.BackUPSave("円弧消去取消");

			int n,iTmp,iSel,iFlag;

			iTmp = listBox2.SelectedIndices.Count;
			for(n=0; n<=iTmp-1; n++){
				iSel = listBox2.SelectedIndices[n];
				iFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
				// Restoring clears the flag on every selected arc, whether it was hidden or not.
				V.bCDele[iFlag] = false;
			}

			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の円弧の消去を取消(表示on)しました．";
			model.WriteLog();
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		/////////////////////
		//　リスト削除///
		///////////////////
		private void button14_Click(object sender, System.EventArgs e)
		{

			if (listBox2.SelectedIndices.Count == 0) { 
				frm1.statusBarPanel4.Text = "";
				return;
			}

			// Same confirmation as for lines, because arc numbers shift as well.
			if (V.iNBEmax != 0 | V.iNBImax != 0) {
				caution.Text = "円弧リスト削除";
				caution.label1.Text = "ｵｰﾄﾒｯｼｭ境界定義は修正されません．円弧削除を続けますか？";
				caution.label2.Text = "（境界のｶｰﾌﾞNOが変わることがあります）";
				caution.ShowDialog();
				// A no answer leaves the arcs untouched and takes no backup.
				if (V.bYes == false) { return ; }
			}

			model.WaitCursor(true, 0);

			int i,n,m,iTmp,iSel,iFlag,iFlag2,iMem = 0;

			model.BackUPSave("円弧ﾘｽﾄ削除");
			if (V.iPFlag != 2) { model.DrawReset(); }

			iTmp = listBox2.SelectedIndices.Count;
			int[] iCent = new int[iTmp + 1];
			int[,] iMat = new int[iTmp + 2, 3];

			for(n=1; n<=iTmp;n++){
				iSel = listBox2.SelectedIndices[n-1];
				iFlag = int.Parse(listBox2.Items[iSel].ToString().Substring(0,8));
				iCent[n] = iFlag;
			}

			for(m=1; m<=iTmp;m++){
				iMat[m,1] = iCent[m];
				iMat[m,2] = 1;
			}

			// Same ascending sort as for lines, with V.iTCN + 1 as the start value.
			for(m=1; m<=iTmp;m++){
				iFlag2 = V.iTCN + 1;
				for(n=1; n<=iTmp;n++){
					if(iMat[n,2] == 1 && iFlag2 > iMat[n,1]){
						iFlag2 = iMat[n,1];
						iMem = n;
					}
				}
				iMat[iMem,2] = 0;
				iCent[m] = iFlag2;
			}

			// Same shift-and-renumber removal as for lines, over all seven arc arrays.
			for(n=1; n<=iTmp; n++){
				// With V.iTCN 6 and arc 2 removed, slots 2 to 5 take the data of slots 3 to 6 and
				// slot 6 ends zeroed.
				for(i=iCent[n]; i<=V.iTCN-1; i++){
					V.dCntX[i] = V.dCntX[i+1];
					V.dCntY[i] = V.dCntY[i+1];
					V.dRad[i] = V.dRad[i+1];
					V.dAng1[i] = V.dAng1[i+1];
					V.dAng2[i] = V.dAng2[i+1];
					V.bCDele[i] = V.bCDele[i+1];
					V.iCDiv[i] = V.iCDiv[i+1];

					V.dCntX[i+1] = 0;
					V.dCntY[i+1] = 0;
					V.dRad[i+1] = 0;
					V.dAng1[i+1] = 0;
					V.dAng2[i+1] = 0;
					V.bCDele[i+1] = false;
					V.iCDiv[i+1] = 0;
				}
				for(m=n; m<=iTmp; m++){
					iCent[m] = iCent[m] - 1;
				}
			}

			// The count drops by the selection size, so each selected item has to name a distinct
			// existing arc.
			V.iTCN = V.iTCN - iTmp;
			frm2.label29.Text = "";
			frm2.label30.Text = "";
			frm2.label31.Text = "";
			frm2.label32.Text = "";

			V.bDirtFlag = true;
			// Arc capacity is rounded up the same way as lines, but passed in the fifth argument
			// instead of the fourth.
			model.RedimNodes(0, 0, 0, 0, 
				V.iTCN / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0);

			model.LampOff();
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			// As with lines, a forced collection runs only when V.bCollect is set.
			if (V.bCollect) { GC.Collect(); }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の円弧を削除しました．";
			model.WriteLog();
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		////////////////////////////
		//　消去円弧削除///
		//////////////////////////
		private void button20_Click(object sender, System.EventArgs e)
		{

			int i,n,iFlag = 0;
			bool bErr = false;

			// With no hidden arc the handler returns before any dialog or backup.
			for(i=1; i<=V.iTCN; i++){
				if (V.bCDele[i] == true) {
					bErr = true;
					break;
				}
			}
			if (bErr == false) { return; }

			if (V.iNBEmax != 0 | V.iNBImax != 0) {
				caution.Text = "消去円弧削除";
				caution.label1.Text = "ｵｰﾄﾒｯｼｭ境界定義は修正されません．円弧削除を続けますか？";
				caution.label2.Text = "（境界のｶｰﾌﾞNOが変わることがあります）";
				caution.ShowDialog();
				if (V.bYes == false) { return ; }
			}

			model.WaitCursor(true, 0);
			model.BackUPSave("消去円弧削除");

			iFlag = 0;
			// Same single-pass compaction as for hidden lines; i - iFlag is the current slot of
			// original arc i.
			for(i=1; i<=V.iTCN; i++){
				// With V.iTCN 4 and only arc 1 hidden, slots 1 to 3 take arcs 2 to 4 and iFlag
				// becomes 1; each later check reads slot i - 1, so original arc i is tested in its
				// new place.
				if(V.bCDele[i - iFlag] == true){
					for(n=i; n<=V.iTCN-1; n++){
						if (n - iFlag < 0) { break; }
						V.dCntX[n - iFlag] = V.dCntX[n - iFlag + 1];
						V.dCntY[n - iFlag] = V.dCntY[n - iFlag + 1];
						V.dRad[n - iFlag] = V.dRad[n - iFlag + 1];
						V.dAng1[n - iFlag] = V.dAng1[n - iFlag + 1];
						V.dAng2[n - iFlag] = V.dAng2[n - iFlag + 1];
						V.bCDele[n - iFlag] = V.bCDele[n - iFlag + 1];
						V.iCDiv[n - iFlag] = V.iCDiv[n - iFlag + 1];

						V.dCntX[n - iFlag + 1] = 0;
						V.dCntY[n - iFlag + 1] = 0;
						V.dRad[n - iFlag + 1] = 0;
						V.dAng1[n - iFlag + 1] = 0;
						V.dAng2[n - iFlag + 1] = 0;
						V.bCDele[n - iFlag + 1] = false;
						V.iCDiv[n - iFlag + 1] = 0;
					}
					iFlag ++;
				}
				if (i - iFlag < 0) { break; }
			}

			// iFlag now holds how many arcs were removed, and the status text below reports that
			// count.
			V.iTCN = V.iTCN - iFlag;
			frm2.label29.Text = "";
			frm2.label30.Text = "";
			frm2.label31.Text = "";
			frm2.label32.Text = "";

			V.bDirtFlag = true;
			model.RedimNodes(0, 0, 0, 0, 
				V.iTCN / V.iCRVmax * V.iCRVmax + V.iCRVmax, 0, 0);

			model.LampOff();
			model.ModeReset();
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }

			if (V.bCollect) { GC.Collect(); }

			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = iFlag.ToString() + "個の円弧を削除しました．";
			model.WriteLog();
			model.AList();
			V.bDirtFlag = true;
			model.WaitCursor(false, 0);

		}

		//////////////////////
		//　ﾘｾｯﾄ///
		////////////////////
		private void button17_Click(object sender, System.EventArgs e)
		{
			// Reset clears highlights, mode and every edit field, then calls model.LList() and
			// model.AList() for both lists.
			model.LampOff();
			if (V.iPFlag != 2) { model.DrawReset(); }
			model.ModeReset();
			textBox1.Text = "";
			textBox2.Text = "";
			textBox3.Text = "";
			textBox4.Text = "";
			textBox5.Text = "";
			textBox6.Text = "";
			textBox7.Text = "";
			textBox8.Text = "";
			textBox9.Text = "";
			// Mode 0 is set whatever the previous mode was, unlike the Close button, which clears
			// only mode 59.
			V.iMFlag = 0;
			if (frm2.label150.Text != "") { frm2.label150.Text = ""; }
			model.LList();
			model.AList();
			frm1.statusBarPanel4.Text = "";
		}

		////////////////////
		//　終了///
		//////////////////
		private void button31_Click(object sender, System.EventArgs e)
		{
			// The picking state is cleared only when V.iMFlag is 59, the mode set by this panel's
			// selection. Modes started from other panels survive closing.
			if (V.iMFlag == 59) {
				model.LampOff();
				if (V.iPFlag != 2) { model.DrawReset(); }
				model.ModeReset();
				textBox1.Text = "";
				textBox2.Text = "";
				textBox3.Text = "";
				textBox4.Text = "";
				textBox5.Text = "";
				textBox6.Text = "";
				textBox7.Text = "";
				textBox8.Text = "";
				textBox9.Text = "";
				V.iMFlag = 0;
				if (frm2.label150.Text != "") { frm2.label150.Text = ""; }
				model.LList();
				model.AList();
				frm1.statusBarPanel4.Text = "";
			}

			// V.bShowCList false records that the panel is no longer shown.
			V.bShowCList = false;
			// Hide keeps this instance and its list contents for the next Show.
			Hide();
		}

		/// <summary>
		/// Closing is never cancelled here. It clears the same state as the Close button, then
		/// Dispose only hides the form.
		/// </summary>
		private void Form8_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Same clearing as the Close button, applied only to mode 59, so modes started from
			// other panels keep running.
			if (V.iMFlag == 59) {
				model.LampOff();
				if (V.iPFlag != 2) { model.DrawReset(); }
				model.ModeReset();
				textBox1.Text = "";
				textBox2.Text = "";
				textBox3.Text = "";
				textBox4.Text = "";
				textBox5.Text = "";
				textBox6.Text = "";
				textBox7.Text = "";
				textBox8.Text = "";
				textBox9.Text = "";
				V.iMFlag = 0;
				if (frm2.label150.Text != "") { frm2.label150.Text = ""; }
				model.LList();
				model.AList();
				frm1.statusBarPanel4.Text = "";
			}
			// Set on every close, whatever the mode was.
			V.bShowCList = false;
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// V.bTopPanel[3] stores this panel's topmost choice, and Form8_Activated reapplies it
			// on every activation.
			if (checkBox1.Checked == true) {
				TopMost = true;
				V.bTopPanel[3] = true;
				checkBox1.BackColor = Color.PaleGoldenrod;
			} else {
				TopMost = false;
				V.bTopPanel[3] = false;
				// Unchecked, the box takes V.CButton, the same colour the hover handlers switch
				// between.
				checkBox1.BackColor = V.CButton;
			}
		}

		private void Form8_Activated(object sender, System.EventArgs e)
		{
			// Records this panel, as 8, as the last one activated.
			V.iTopPanel = 8;
			// The stored V.bTopPanel[3] is reapplied on each activation, so it decides TopMost
			// rather than the form's current setting.
			if (V.bTopPanel[3] == true) {
				TopMost = true;
			} else {
				TopMost = false;
			}
		}

		/////////////////////////
		private void button21_Click(object sender, System.EventArgs e)
		{
			// Deleting all curves is handled by frm5's button17 handler, called directly (PerformClick
			// does nothing while its tab is not in front), so both panels share one code path.
			frm5.button17_Click(null, null);
		}



		/// <summary>
		/// The hover colour only swaps between Control and V.CButton, so a button given another
		/// colour elsewhere keeps it.
		/// </summary>
		private void button3_MouseEnter(object sender, System.EventArgs e)
		{
			if (button3.BackColor == SystemColors.Control) {
				button3.BackColor = V.CButton;
			}
		}

		private void button3_MouseLeave(object sender, System.EventArgs e)
		{if (button3.BackColor == V.CButton) {
				button3.BackColor = SystemColors.Control;
			}
		}

		private void button1_MouseEnter(object sender, System.EventArgs e)
		{
			if (button1.BackColor == SystemColors.Control) {
				button1.BackColor = V.CButton;
			}
		}

		/// <summary>
		/// Same two-colour swap as the start-x button.
		/// </summary>
		private void button1_MouseLeave(object sender, System.EventArgs e)
		{
			if (button1.BackColor == V.CButton) {
				button1.BackColor = SystemColors.Control;
			}
		}

		private void button9_MouseEnter(object sender, System.EventArgs e)
		{
			if (button9.BackColor == SystemColors.Control) {
				button9.BackColor = V.CButton;
			}
		}

		private void button9_MouseLeave(object sender, System.EventArgs e)
		{if (button9.BackColor == V.CButton) {
				 button9.BackColor = SystemColors.Control;
			}
		}

		private void button10_MouseEnter(object sender, System.EventArgs e)
		{
			if (button10.BackColor == SystemColors.Control) {
				button10.BackColor = V.CButton;
			}
		}

		private void button10_MouseLeave(object sender, System.EventArgs e)
		{if (button10.BackColor == V.CButton) {
				 button10.BackColor = SystemColors.Control;
			}
		}

		private void button2_MouseEnter(object sender, System.EventArgs e)
		{
			if (button2.BackColor == SystemColors.Control) {
				 button2.BackColor = V.CButton;
			}
		}

		private void button2_MouseLeave(object sender, System.EventArgs e)
		{if (button2.BackColor == V.CButton) {
				 button2.BackColor = SystemColors.Control;
			}
		}

		private void button18_MouseEnter(object sender, System.EventArgs e)
		{
			if (button18.BackColor == SystemColors.Control) {
				 button18.BackColor = V.CButton;
			}
		}

		private void button18_MouseLeave(object sender, System.EventArgs e)
		{if (button18.BackColor == V.CButton) {
				 button18.BackColor = SystemColors.Control;
			}
		}

		private void button16_MouseEnter(object sender, System.EventArgs e)
		{
			if (button16.BackColor == SystemColors.Control) {
				 button16.BackColor = V.CButton;
			}
		}

		private void button16_MouseLeave(object sender, System.EventArgs e)
		{if (button16.BackColor == V.CButton) {
				 button16.BackColor = SystemColors.Control;
			}
		}

		private void button15_MouseEnter(object sender, System.EventArgs e)
		{
			if (button15.BackColor == SystemColors.Control) {
				 button15.BackColor = V.CButton;
			}
		}

		private void button15_MouseLeave(object sender, System.EventArgs e)
		{if (button15.BackColor == V.CButton) {
				 button15.BackColor = SystemColors.Control;
			}
		}

		/// <summary>
		/// The Reset button uses the same hover swap, and nothing else in this class sets its
		/// colour.
		/// </summary>
		private void button17_MouseEnter(object sender, System.EventArgs e)
		{
			if (button17.BackColor == SystemColors.Control) {
				button17.BackColor = V.CButton;
			}
		}

		private void button17_MouseLeave(object sender, System.EventArgs e)
		{if (button17.BackColor == V.CButton) {
				 button17.BackColor = SystemColors.Control;
			}
		}

		/// <summary>
		/// The Close button uses the same swap, and nothing else in this class sets its colour.
		/// </summary>
		private void button31_MouseEnter(object sender, System.EventArgs e)
		{
			if (button31.BackColor == SystemColors.Control) {
				button31.BackColor = V.CButton;
			}
		}

		private void button31_MouseLeave(object sender, System.EventArgs e)
		{if (button31.BackColor == V.CButton) {
				 button31.BackColor = SystemColors.Control;
			}
		}

		private void checkBox1_MouseEnter(object sender, System.EventArgs e)
		{
			// While checked, the box is PaleGoldenrod and hover leaves it alone. Unchecked, it
			// starts as V.CButton and turns Control on the first leave.
			if (checkBox1.BackColor == SystemColors.Control) {
				 checkBox1.BackColor = V.CButton;
			}
		}

		private void checkBox1_MouseLeave(object sender, System.EventArgs e)
		{if (checkBox1.BackColor == V.CButton) {
				 checkBox1.BackColor = SystemColors.Control;
			}
		}

		private void button5_MouseEnter(object sender, System.EventArgs e)
		{
			if (button5.BackColor == SystemColors.Control) {
				 button5.BackColor = V.CButton;
			}
		}

		private void button5_MouseLeave(object sender, System.EventArgs e)
		{if (button5.BackColor == V.CButton) {
				 button5.BackColor = SystemColors.Control;
			}
		}

		private void button4_MouseEnter(object sender, System.EventArgs e)
		{
			if (button4.BackColor == SystemColors.Control) {
				 button4.BackColor = V.CButton;
			}
		}

		private void button4_MouseLeave(object sender, System.EventArgs e)
		{if (button4.BackColor == V.CButton) {
				 button4.BackColor = SystemColors.Control;
			}
		}

		private void button6_MouseEnter(object sender, System.EventArgs e)
		{
			if (button6.BackColor == SystemColors.Control) {
				 button6.BackColor = V.CButton;
			}
		}

		private void button6_MouseLeave(object sender, System.EventArgs e)
		{if (button6.BackColor == V.CButton) {
				 button6.BackColor = SystemColors.Control;
			}
		}

		private void button7_MouseEnter(object sender, System.EventArgs e)
		{
			if (button7.BackColor == SystemColors.Control) {
				 button7.BackColor = V.CButton;
			}
		}

		private void button7_MouseLeave(object sender, System.EventArgs e)
		{if (button7.BackColor == V.CButton) {
				 button7.BackColor = SystemColors.Control;
			}
		}

		private void button8_MouseEnter(object sender, System.EventArgs e)
		{
			if (button8.BackColor == SystemColors.Control) {
				 button8.BackColor = V.CButton;
			}
		}

		private void button8_MouseLeave(object sender, System.EventArgs e)
		{if (button8.BackColor == V.CButton) {
				 button8.BackColor = SystemColors.Control;
			}
		}

		private void button11_MouseEnter(object sender, System.EventArgs e)
		{
			if (button11.BackColor == SystemColors.Control) {
				 button11.BackColor = V.CButton;
			}
		}

		private void button11_MouseLeave(object sender, System.EventArgs e)
		{if (button11.BackColor == V.CButton) {
				 button11.BackColor = SystemColors.Control;
			}
		}

		private void button12_MouseEnter(object sender, System.EventArgs e)
		{
			if (button12.BackColor == SystemColors.Control) {
				 button12.BackColor = V.CButton;
			}
		}

		private void button12_MouseLeave(object sender, System.EventArgs e)
		{if (button12.BackColor == V.CButton) {
				 button12.BackColor = SystemColors.Control;
			}
		}

		private void button13_MouseEnter(object sender, System.EventArgs e)
		{
			if (button13.BackColor == SystemColors.Control) {
				 button13.BackColor = V.CButton;
			}
		}

		private void button13_MouseLeave(object sender, System.EventArgs e)
		{if (button13.BackColor == V.CButton) {
				 button13.BackColor = SystemColors.Control;
			}
		}

		private void button14_MouseEnter(object sender, System.EventArgs e)
		{
			if (button14.BackColor == SystemColors.Control) {
				 button14.BackColor = V.CButton;
			}
		}

		private void button14_MouseLeave(object sender, System.EventArgs e)
		{if (button14.BackColor == V.CButton) {
				 button14.BackColor = SystemColors.Control;
			}
		}

		private void button19_MouseEnter(object sender, System.EventArgs e)
		{
			if (button19.BackColor == SystemColors.Control) {
				 button19.BackColor = V.CButton;
			}
		}

		private void button19_MouseLeave(object sender, System.EventArgs e)
		{if (button19.BackColor == V.CButton) {
				 button19.BackColor = SystemColors.Control;
			}
		}

		private void button20_MouseEnter(object sender, System.EventArgs e)
		{
			if (button20.BackColor == SystemColors.Control) {
				 button20.BackColor = V.CButton;
			}
		}

		private void button20_MouseLeave(object sender, System.EventArgs e)
		{if (button20.BackColor == V.CButton) {
				 button20.BackColor = SystemColors.Control;
			}
		}

		/// <summary>
		/// The delete-all button uses the same swap as the other panel buttons.
		/// </summary>
		private void button21_MouseEnter(object sender, System.EventArgs e)
		{
			if (button21.BackColor == SystemColors.Control) {
				 button21.BackColor = V.CButton;
			}
		}

		/// <summary>
		/// Last of the hover pairs; every pair compares against exactly these two colours.
		/// </summary>
		private void button21_MouseLeave(object sender, System.EventArgs e)
		{if (button21.BackColor == V.CButton) {
				 button21.BackColor = SystemColors.Control;
			}
		}


	}
}
