/*
 * Manages three material tables kept in shared static arrays on V (mechanical, heat-conduction and
 * piezo) and lets the user add, delete, edit and reset them from a three-tab panel. The model's
 * V.iNE elements refer to these materials through V.iMatM, V.iMatD and V.iMatP. Each list box row
 * starts with an eight-character material number, which the delete, change and selection handlers
 * parse to index V's arrays. After a change, the matching model.MList, TList or PList is called,
 * frm2's copies are refreshed, V.bDirtFlag is set, and V.bAFlag is cleared when an edited or
 * deleted material is in use by an element. V.bWorkFlag is a busy flag shared by the handlers, and
 * frm1, frm2, model and mdraw must be assigned before any handler runs because none of them is
 * checked for null.
 */
namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Form10 の概要の説明です。
	/// </summary>
	public	class	 Form10 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set as the ContextMenu of every text box and combo box. InitializeComponent adds no
		/// items to it, so right-clicking those fields opens an empty menu instead of the built-in
		/// edit menu.
		/// </summary>
		private System.Windows.Forms.ContextMenu		dummycontextMenu1;
		private System.Windows.Forms.Button					button1;
		private System.Windows.Forms.Button					button2;
		private System.Windows.Forms.Button					button3;
		private System.Windows.Forms.Button					button4;
		private System.Windows.Forms.Button					button5;
		private System.Windows.Forms.Button					button6;
		private System.Windows.Forms.Button					button7;
		private System.Windows.Forms.Button					button8;
		private System.Windows.Forms.Button					button9;
		/// <summary>
		/// button10 and button11 (the ky and kx change buttons on the heat tab) are public, unlike
		/// the other buttons, so code outside this form can reach them.
		/// </summary>
		public System.Windows.Forms.Button					button10;
		public System.Windows.Forms.Button					button11;
		private System.Windows.Forms.Button					button12;
		private System.Windows.Forms.Button					button13;
		private System.Windows.Forms.Button					button14;
		private System.Windows.Forms.Button					button15;
		private System.Windows.Forms.Button					button16;
		private System.Windows.Forms.Button					button17;
		private System.Windows.Forms.Button					button18;
		private System.Windows.Forms.Button					button19;
		private System.Windows.Forms.Button					button20;
		private System.Windows.Forms.Button					button21;
		private System.Windows.Forms.Button					button22;
		private System.Windows.Forms.Button					button23;
		private System.Windows.Forms.Button					button24;
		private System.Windows.Forms.Button					button25;
		/// <summary>
		/// Holds three pages in a fixed order: mechanical, heat-conduction, piezo. The handlers tie
		/// each page to its own list box, text boxes and V arrays; none of them reads
		/// SelectedIndex.
		/// </summary>
		public System.Windows.Forms.TabControl 		tabControl1;
		public System.Windows.Forms.TabPage 				tabPage1;
		public System.Windows.Forms.TabPage 				tabPage2;
		private System.Windows.Forms.TabPage 				tabPage3;
		public System.Windows.Forms.Button					button31;
		/// <summary>
		/// comboBox1 and comboBox2 are DropDownList boxes with the same 19 names. The add handlers
		/// compare the chosen text with these names literally, so renaming an item here without
		/// changing the matching if-chain makes that choice abort with a name error.
		/// </summary>
		public System.Windows.Forms.ComboBox				comboBox1;
		public System.Windows.Forms.ComboBox				comboBox2;
		/// <summary>
		/// textBox1 to textBox5 hold E, ν, t, m and β of the mechanical material selected in
		/// listBox1. listBox1_SelectedIndexChanged fills them in E3 format, and the mechanical
		/// change buttons parse them back.
		/// </summary>
		public System.Windows.Forms.TextBox					textBox1;
		public System.Windows.Forms.TextBox					textBox2;
		public System.Windows.Forms.TextBox					textBox3;
		public System.Windows.Forms.TextBox					textBox4;
		public System.Windows.Forms.TextBox					textBox5;
		/// <summary>
		/// textBox6, textBox7, textBox14 and textBox15 are the heat tab's fields for V.dMatD rows 1
		/// to 4, shown as kx, ky, m and Cp.
		/// </summary>
		public System.Windows.Forms.TextBox					textBox6;
		public System.Windows.Forms.TextBox					textBox7;
		/// <summary>
		/// textBox8, textBox9 and textBox10 show V.dMatP rows 1 to 3, labelled d31, d33 and d15, in
		/// E2 format.
		/// </summary>
		public System.Windows.Forms.TextBox					textBox8;
		public System.Windows.Forms.TextBox					textBox9;
		public System.Windows.Forms.TextBox					textBox10;
		/// <summary>
		/// textBox11, textBox12 and textBox13 hold the number that the next add on each tab will
		/// use. They start at "2", and the add, delete and reset handlers rewrite them after each
		/// change.
		/// </summary>
		public System.Windows.Forms.TextBox					textBox11;
		public System.Windows.Forms.TextBox					textBox12;
		public System.Windows.Forms.TextBox					textBox13;
		public	System.Windows.Forms.TextBox				textBox14;
		public	System.Windows.Forms.TextBox				textBox15;
		/// <summary>
		/// label1, label5 and label6 carry no text. They are bordered swatches coloured from
		/// V.MSColor for the selected material on each tab, and they go back to
		/// SystemColors.Control when no data row is selected.
		/// </summary>
		public System.Windows.Forms.Label						label1;
		public System.Windows.Forms.Label						label3;
		public System.Windows.Forms.Label						label5;
		public System.Windows.Forms.Label						label6;
		private System.Windows.Forms.Label					label2;
		private System.Windows.Forms.Label					label4;
		private System.Windows.Forms.Label					label7;
		private System.Windows.Forms.Label					label8;
		private System.Windows.Forms.Label					label9;
		private	System.Windows.Forms.Label				label10;
		/// <summary>
		/// Small images loaded from the form's resource file; they have TabStop off and no
		/// handlers.
		/// </summary>
		private	System.Windows.Forms.PictureBox		pictureBox3;
		private	System.Windows.Forms.PictureBox		pictureBox4;
		private	System.Windows.Forms.PictureBox		pictureBox5;
		/// <summary>
		/// MultiExtended list boxes, one per tab. Handlers take the material number from the first
		/// eight characters of each item, so whatever fills these lists has to keep that
		/// fixed-width prefix.
		/// </summary>
		public System.Windows.Forms.ListBox					listBox1;
		public System.Windows.Forms.ListBox					listBox2;
		public System.Windows.Forms.ListBox					listBox3;
		/// <summary>
		/// Drawn as push buttons. Checking one stores 0, 1, 2 or 3 in V.iColorMatSolid and paints
		/// it Lavender.
		/// </summary>
		public System.Windows.Forms.RadioButton		radioButton1;
		public System.Windows.Forms.RadioButton		radioButton2;
		public System.Windows.Forms.RadioButton		radioButton3;
		public System.Windows.Forms.RadioButton		radioButton4;
		/// <summary>
		/// Grey hint on the heat tab. It is the only control that uses toolTip1, whose AutoPopDelay
		/// of 10000 ms keeps its long tip on screen longer.
		/// </summary>
		private	System.Windows.Forms.Label				label187;
		/// <summary>
		/// Drawn as a button. Its state is mirrored into V.bTopPanel[5] and re-applied to TopMost
		/// each time the form is activated.
		/// </summary>
		public	System.Windows.Forms.CheckBox		checkBox1;
		/// <summary>
		/// toolTip2 carries the tips of nearly every control but is created with Active false, so
		/// those tips stay hidden until something sets Active. It is public, so code outside this
		/// form can do that.
		/// </summary>
		private System.Windows.Forms.ToolTip		toolTip1;
		public System.Windows.Forms.ToolTip			toolTip2;
		/// <summary>
		/// Container that the two ToolTip components are added to.
		/// </summary>
		private System.ComponentModel.IContainer	components;
    /// <summary>
    /// frm1 supplies statusBarPanel4, where the handlers post results and errors. frm2 shows a copy
    /// of the selected material's number, values and counts; handlers here write its text boxes and
    /// labels directly.
    /// </summary>
    public Form1 frm1;
    public Form2 frm2;

		/// <summary>
		/// mdraw redraws the view after adds, deletes, resets and colour-mode changes. model
		/// supplies the list refreshers, BackUPSave, WriteLog, WaitCursor, RedimNodes and the
		/// str3Y, str4Yx and str4Yy text helpers.
		/// </summary>
		public MDraw		mdraw;
		public Model		model;

		public	Form10()
		{
			InitializeComponent();
			// With DropDownList style, setting Text to an existing item selects it, so the add
			// buttons work before the user touches either combo.
			comboBox1.Text = "鋼";
			comboBox2.Text = "鋼";
		}

		/// <summary>
		/// Overrides disposal to clear V.bShowPList and hide the panel. base.Dispose is not called
		/// here, so the controls and components stay alive and the same instance can be shown
		/// again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			V.bShowPList = false;
			this.Hide();
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// Designer layout: creates every control, sets positions, tab order and tool tips, and
		/// wires all Click, MouseEnter, MouseLeave, CheckedChanged and SelectedIndexChanged
		/// handlers. It also makes button31 the CancelButton, so Esc runs button31_Click.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form10));
			this.button31 = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.dummycontextMenu1 = new System.Windows.Forms.ContextMenu();
			this.button21 = new System.Windows.Forms.Button();
			this.button17 = new System.Windows.Forms.Button();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button7 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.button25 = new System.Windows.Forms.Button();
			this.button24 = new System.Windows.Forms.Button();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.button22 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.button19 = new System.Windows.Forms.Button();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.button10 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label187 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.button23 = new System.Windows.Forms.Button();
			this.button13 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.button18 = new System.Windows.Forms.Button();
			this.button16 = new System.Windows.Forms.Button();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.button14 = new System.Windows.Forms.Button();
			this.button15 = new System.Windows.Forms.Button();
			this.button12 = new System.Windows.Forms.Button();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.listBox3 = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.button20 = new System.Windows.Forms.Button();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(336, 200);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(92, 24);
			this.button31.TabIndex = 6;
			this.button31.Text = "終了";
			this.toolTip2.SetToolTip(this.button31, "材料ﾘｽﾄの終了");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			this.button31.MouseEnter += new System.EventHandler(this.button31_MouseEnter);
			this.button31.MouseLeave += new System.EventHandler(this.button31_MouseLeave);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.tabPage1,
																					  this.tabPage2,
																					  this.tabPage3});
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(468, 196);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.textBox11,
																					this.button21,
																					this.button17,
																					this.textBox5,
																					this.textBox4,
																					this.textBox3,
																					this.textBox2,
																					this.textBox1,
																					this.button7,
																					this.button6,
																					this.button5,
																					this.button4,
																					this.label1,
																					this.button3,
																					this.comboBox1,
																					this.button2,
																					this.button1,
																					this.pictureBox3,
																					this.listBox1,
																					this.label2,
																					this.label7});
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(460, 171);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "ﾒｶﾆｶﾙ材料";
			// 
			// textBox11
			// 
			this.textBox11.ContextMenu = this.dummycontextMenu1;
			this.textBox11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox11.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox11.Location = new System.Drawing.Point(140, 4);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(48, 19);
			this.textBox11.TabIndex = 1;
			this.textBox11.Text = "2";
			this.toolTip2.SetToolTip(this.textBox11, "追加する材料NO");
			// 
			// button21
			// 
			this.button21.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button21.Location = new System.Drawing.Point(276, 4);
			this.button21.Name = "button21";
			this.button21.Size = new System.Drawing.Size(88, 20);
			this.button21.TabIndex = 3;
			this.button21.Text = "ﾃﾞﾌｫﾙﾄ材料";
			this.toolTip2.SetToolTip(this.button21, "ﾃﾞﾌｫﾙﾄで用意されたﾒｶﾆｶﾙ材料（鋼）の追加");
			this.button21.Click += new System.EventHandler(this.button21_Click);
			this.button21.MouseEnter += new System.EventHandler(this.button21_MouseEnter);
			this.button21.MouseLeave += new System.EventHandler(this.button21_MouseLeave);
			// 
			// button17
			// 
			this.button17.Location = new System.Drawing.Point(392, 148);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(68, 20);
			this.button17.TabIndex = 16;
			this.button17.Text = "全変更";
			this.toolTip2.SetToolTip(this.button17, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のﾒｶﾆｶﾙ材料物性値をすべて変更");
			this.button17.Click += new System.EventHandler(this.button17_Click);
			this.button17.MouseEnter += new System.EventHandler(this.button17_MouseEnter);
			this.button17.MouseLeave += new System.EventHandler(this.button17_MouseLeave);
			// 
			// textBox5
			// 
			this.textBox5.ContextMenu = this.dummycontextMenu1;
			this.textBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox5.Location = new System.Drawing.Point(324, 128);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(68, 19);
			this.textBox5.TabIndex = 14;
			this.textBox5.Text = "";
			this.toolTip2.SetToolTip(this.textBox5, "熱膨張係数");
			// 
			// textBox4
			// 
			this.textBox4.ContextMenu = this.dummycontextMenu1;
			this.textBox4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox4.Location = new System.Drawing.Point(256, 128);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(68, 19);
			this.textBox4.TabIndex = 12;
			this.textBox4.Text = "";
			this.toolTip2.SetToolTip(this.textBox4, "質量");
			// 
			// textBox3
			// 
			this.textBox3.ContextMenu = this.dummycontextMenu1;
			this.textBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox3.Location = new System.Drawing.Point(188, 128);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(68, 19);
			this.textBox3.TabIndex = 10;
			this.textBox3.Text = "";
			this.toolTip2.SetToolTip(this.textBox3, "板厚");
			// 
			// textBox2
			// 
			this.textBox2.ContextMenu = this.dummycontextMenu1;
			this.textBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox2.Location = new System.Drawing.Point(120, 128);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(68, 19);
			this.textBox2.TabIndex = 8;
			this.textBox2.Text = "";
			this.toolTip2.SetToolTip(this.textBox2, "ﾎﾟｱｿﾝ比");
			// 
			// textBox1
			// 
			this.textBox1.ContextMenu = this.dummycontextMenu1;
			this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Location = new System.Drawing.Point(52, 128);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(68, 19);
			this.textBox1.TabIndex = 6;
			this.textBox1.Text = "";
			this.toolTip2.SetToolTip(this.textBox1, "ﾔﾝｸﾞ率");
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(324, 148);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(68, 20);
			this.button7.TabIndex = 15;
			this.button7.Text = "β変更";
			this.toolTip2.SetToolTip(this.button7, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料の熱膨張係数の変更");
			this.button7.Click += new System.EventHandler(this.button7_Click);
			this.button7.MouseEnter += new System.EventHandler(this.button7_MouseEnter);
			this.button7.MouseLeave += new System.EventHandler(this.button7_MouseLeave);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(256, 148);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(68, 20);
			this.button6.TabIndex = 13;
			this.button6.Text = "m変更";
			this.toolTip2.SetToolTip(this.button6, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料の質量の変更");
			this.button6.Click += new System.EventHandler(this.button6_Click);
			this.button6.MouseEnter += new System.EventHandler(this.button6_MouseEnter);
			this.button6.MouseLeave += new System.EventHandler(this.button6_MouseLeave);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(188, 148);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(68, 20);
			this.button5.TabIndex = 11;
			this.button5.Text = "t変更";
			this.toolTip2.SetToolTip(this.button5, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料の板厚の変更");
			this.button5.Click += new System.EventHandler(this.button5_Click);
			this.button5.MouseEnter += new System.EventHandler(this.button5_MouseEnter);
			this.button5.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(120, 148);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(68, 20);
			this.button4.TabIndex = 9;
			this.button4.Text = "ν変更";
			this.toolTip2.SetToolTip(this.button4, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のﾎﾟｱｿﾝ比の変更");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button4.MouseEnter += new System.EventHandler(this.button4_MouseEnter);
			this.button4.MouseLeave += new System.EventHandler(this.button4_MouseLeave);
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.Location = new System.Drawing.Point(424, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 12);
			this.label1.TabIndex = 160;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(52, 148);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(68, 20);
			this.button3.TabIndex = 7;
			this.button3.Text = "E変更";
			this.toolTip2.SetToolTip(this.button3, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のﾔﾝｸﾞ率の変更");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
			this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
			// 
			// comboBox1
			// 
			this.comboBox1.ContextMenu = this.dummycontextMenu1;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
														   "鋼",
														   "軟鉄",
														   "鋳鉄",
														   "ｽﾃﾝﾚｽ",
														   "ｱﾙﾐ",
														   "銅",
														   "黄銅",
														   "青銅",
														   "ﾘﾝ青銅",
														   "銀",
														   "金",
														   "白金",
														   "ｽｽﾞ",
														   "亜鉛",
														   "ﾆｯｹﾙ",
														   "ｱﾙﾐﾅ",
														   "ｼﾞﾙｺﾆｱ",
														   "ﾓﾘﾌﾞﾃﾞﾝ",
														   "ｶﾞﾗｽ"});
			this.comboBox1.Location = new System.Drawing.Point(28, 4);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(92, 20);
			this.comboBox1.TabIndex = 0;
			this.toolTip2.SetToolTip(this.comboBox1, "材料");
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(364, 4);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(88, 20);
			this.button2.TabIndex = 4;
			this.button2.Text = "ﾘｽﾄ削除";
			this.toolTip2.SetToolTip(this.button2, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料の削除");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
			this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(188, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(88, 20);
			this.button1.TabIndex = 2;
			this.button1.Text = "ﾘｽﾄ追加";
			this.toolTip2.SetToolTip(this.button1, "ﾒｶﾆｶﾙ材料の追加");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(12, 10);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(6, 8);
			this.pictureBox3.TabIndex = 150;
			this.pictureBox3.TabStop = false;
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.Black;
			this.listBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox1.ForeColor = System.Drawing.Color.Aqua;
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(4, 40);
			this.listBox1.Name = "listBox1";
			this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox1.Size = new System.Drawing.Size(452, 88);
			this.listBox1.TabIndex = 5;
			this.toolTip2.SetToolTip(this.listBox1, "ﾒｶﾆｶﾙ材料ﾘｽﾄ");
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.Location = new System.Drawing.Point(8, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(384, 16);
			this.label2.TabIndex = 165;
			this.label2.Text = "  NO         E         ν　　　   t          m         β";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(120, 8);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 16);
			this.label7.TabIndex = 167;
			this.label7.Text = "NO";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.button25,
																					this.button24,
																					this.textBox15,
																					this.textBox14,
																					this.textBox12,
																					this.button22,
																					this.label5,
																					this.button19,
																					this.textBox6,
																					this.textBox7,
																					this.button10,
																					this.button11,
																					this.button9,
																					this.button8,
																					this.comboBox2,
																					this.pictureBox4,
																					this.listBox2,
																					this.label3,
																					this.label8,
																					this.label187});
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(460, 171);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "熱伝導材料";
			// 
			// button25
			// 
			this.button25.Location = new System.Drawing.Point(256, 148);
			this.button25.Name = "button25";
			this.button25.Size = new System.Drawing.Size(68, 20);
			this.button25.TabIndex = 13;
			this.button25.Text = "Cp変更";
			this.toolTip2.SetToolTip(this.button25, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料の比熱の変更");
			this.button25.Click += new System.EventHandler(this.button25_Click);
			this.button25.MouseEnter += new System.EventHandler(this.button25_MouseEnter);
			this.button25.MouseLeave += new System.EventHandler(this.button25_MouseLeave);
			// 
			// button24
			// 
			this.button24.Location = new System.Drawing.Point(188, 148);
			this.button24.Name = "button24";
			this.button24.Size = new System.Drawing.Size(68, 20);
			this.button24.TabIndex = 11;
			this.button24.Text = "m変更";
			this.toolTip2.SetToolTip(this.button24, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料の質量（熱伝導）の変更");
			this.button24.Click += new System.EventHandler(this.button24_Click);
			this.button24.MouseEnter += new System.EventHandler(this.button24_MouseEnter);
			this.button24.MouseLeave += new System.EventHandler(this.button24_MouseLeave);
			// 
			// textBox15
			// 
			this.textBox15.ContextMenu = this.dummycontextMenu1;
			this.textBox15.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox15.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox15.Location = new System.Drawing.Point(256, 128);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(68, 19);
			this.textBox15.TabIndex = 12;
			this.textBox15.Text = "";
			this.toolTip2.SetToolTip(this.textBox15, "比熱");
			// 
			// textBox14
			// 
			this.textBox14.ContextMenu = this.dummycontextMenu1;
			this.textBox14.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox14.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox14.Location = new System.Drawing.Point(188, 128);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(68, 19);
			this.textBox14.TabIndex = 10;
			this.textBox14.Text = "";
			this.toolTip2.SetToolTip(this.textBox14, "質量（熱伝導）");
			// 
			// textBox12
			// 
			this.textBox12.ContextMenu = this.dummycontextMenu1;
			this.textBox12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox12.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox12.Location = new System.Drawing.Point(140, 4);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(48, 19);
			this.textBox12.TabIndex = 1;
			this.textBox12.Text = "2";
			this.toolTip2.SetToolTip(this.textBox12, "追加する材料NO");
			// 
			// button22
			// 
			this.button22.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button22.Location = new System.Drawing.Point(276, 4);
			this.button22.Name = "button22";
			this.button22.Size = new System.Drawing.Size(88, 20);
			this.button22.TabIndex = 3;
			this.button22.Text = "ﾃﾞﾌｫﾙﾄ材料";
			this.toolTip2.SetToolTip(this.button22, "ﾃﾞﾌｫﾙﾄで用意された熱伝導材料（鋼）の追加");
			this.button22.Click += new System.EventHandler(this.button22_Click);
			this.button22.MouseEnter += new System.EventHandler(this.button22_MouseEnter);
			this.button22.MouseLeave += new System.EventHandler(this.button22_MouseLeave);
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.Location = new System.Drawing.Point(424, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(28, 12);
			this.label5.TabIndex = 163;
			// 
			// button19
			// 
			this.button19.Location = new System.Drawing.Point(324, 148);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(68, 20);
			this.button19.TabIndex = 14;
			this.button19.Text = "全変更";
			this.toolTip2.SetToolTip(this.button19, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料の熱伝導材料物性値をすべて変更");
			this.button19.Click += new System.EventHandler(this.button19_Click);
			this.button19.MouseEnter += new System.EventHandler(this.button19_MouseEnter);
			this.button19.MouseLeave += new System.EventHandler(this.button19_MouseLeave);
			// 
			// textBox6
			// 
			this.textBox6.ContextMenu = this.dummycontextMenu1;
			this.textBox6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox6.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox6.Location = new System.Drawing.Point(52, 128);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(68, 19);
			this.textBox6.TabIndex = 6;
			this.textBox6.Text = "";
			this.toolTip2.SetToolTip(this.textBox6, "x方向熱伝導率");
			// 
			// textBox7
			// 
			this.textBox7.ContextMenu = this.dummycontextMenu1;
			this.textBox7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox7.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox7.Location = new System.Drawing.Point(120, 128);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(68, 19);
			this.textBox7.TabIndex = 8;
			this.textBox7.Text = "";
			this.toolTip2.SetToolTip(this.textBox7, "y方向熱伝導率");
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(120, 148);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(68, 20);
			this.button10.TabIndex = 9;
			this.button10.Text = "ky変更";
			this.toolTip2.SetToolTip(this.button10, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のy方向熱伝導率の変更");
			this.button10.Click += new System.EventHandler(this.button10_Click);
			this.button10.MouseEnter += new System.EventHandler(this.button10_MouseEnter);
			this.button10.MouseLeave += new System.EventHandler(this.button10_MouseLeave);
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(52, 148);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(68, 20);
			this.button11.TabIndex = 7;
			this.button11.Text = "kx変更";
			this.toolTip2.SetToolTip(this.button11, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のx方向熱伝導率の変更");
			this.button11.Click += new System.EventHandler(this.button11_Click);
			this.button11.MouseEnter += new System.EventHandler(this.button11_MouseEnter);
			this.button11.MouseLeave += new System.EventHandler(this.button11_MouseLeave);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(364, 4);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(88, 20);
			this.button9.TabIndex = 4;
			this.button9.Text = "ﾘｽﾄ削除";
			this.toolTip2.SetToolTip(this.button9, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料の削除");
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.button9.MouseEnter += new System.EventHandler(this.button9_MouseEnter);
			this.button9.MouseLeave += new System.EventHandler(this.button9_MouseLeave);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(188, 4);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(88, 20);
			this.button8.TabIndex = 2;
			this.button8.Text = "ﾘｽﾄ追加";
			this.toolTip2.SetToolTip(this.button8, "熱伝導材料の追加");
			this.button8.Click += new System.EventHandler(this.button8_Click);
			this.button8.MouseEnter += new System.EventHandler(this.button8_MouseEnter);
			this.button8.MouseLeave += new System.EventHandler(this.button8_MouseLeave);
			// 
			// comboBox2
			// 
			this.comboBox2.ContextMenu = this.dummycontextMenu1;
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] {
														   "鋼",
														   "軟鉄",
														   "鋳鉄",
														   "ｽﾃﾝﾚｽ",
														   "ｱﾙﾐ",
														   "銅",
														   "黄銅",
														   "青銅",
														   "ﾘﾝ青銅",
														   "銀",
														   "金",
														   "白金",
														   "ｽｽﾞ",
														   "亜鉛",
														   "ﾆｯｹﾙ",
														   "ｱﾙﾐﾅ",
														   "ｼﾞﾙｺﾆｱ",
														   "ﾓﾘﾌﾞﾃﾞﾝ",
														   "ｶﾞﾗｽ"});
			this.comboBox2.Location = new System.Drawing.Point(28, 4);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(92, 20);
			this.comboBox2.TabIndex = 0;
			this.toolTip2.SetToolTip(this.comboBox2, "材料");
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(12, 10);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(6, 6);
			this.pictureBox4.TabIndex = 153;
			this.pictureBox4.TabStop = false;
			// 
			// listBox2
			// 
			this.listBox2.BackColor = System.Drawing.Color.Black;
			this.listBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox2.ForeColor = System.Drawing.Color.Aqua;
			this.listBox2.ItemHeight = 12;
			this.listBox2.Location = new System.Drawing.Point(4, 40);
			this.listBox2.Name = "listBox2";
			this.listBox2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox2.Size = new System.Drawing.Size(452, 88);
			this.listBox2.TabIndex = 5;
			this.toolTip2.SetToolTip(this.listBox2, "熱伝導材料ﾘｽﾄ");
			this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.Location = new System.Drawing.Point(8, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(384, 16);
			this.label3.TabIndex = 161;
			this.label3.Text = "  NO        kx          ky         m         Cp";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(120, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 16);
			this.label8.TabIndex = 169;
			this.label8.Text = "NO";
			// 
			// label187
			// 
			this.label187.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label187.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label187.ForeColor = System.Drawing.Color.Gray;
			this.label187.Location = new System.Drawing.Point(326, 133);
			this.label187.Name = "label187";
			this.label187.Size = new System.Drawing.Size(132, 11);
			this.label187.TabIndex = 170;
			this.label187.Text = "＊板厚はﾒｶﾆｶﾙ材料で設定";
			this.toolTip1.SetToolTip(this.label187, "板厚が要素毎に異なる場合は、板厚をﾒｶﾆｶﾙ材料で定義し(共通使用)、すべての要素にﾒｶﾆｶﾙ材料を与えます");
			this.label187.MouseEnter += new System.EventHandler(this.label187_MouseEnter);
			this.label187.MouseLeave += new System.EventHandler(this.label187_MouseLeave);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.textBox13,
																					this.label9,
																					this.button23,
																					this.button13,
																					this.label6,
																					this.button18,
																					this.button16,
																					this.textBox10,
																					this.textBox8,
																					this.textBox9,
																					this.button14,
																					this.button15,
																					this.button12,
																					this.pictureBox5,
																					this.listBox3,
																					this.label4});
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(460, 171);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "ﾋﾟｴｿﾞ材料";
			// 
			// textBox13
			// 
			this.textBox13.ContextMenu = this.dummycontextMenu1;
			this.textBox13.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox13.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox13.Location = new System.Drawing.Point(140, 4);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(48, 19);
			this.textBox13.TabIndex = 0;
			this.textBox13.Text = "2";
			this.toolTip2.SetToolTip(this.textBox13, "追加する材料NO");
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(120, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(24, 16);
			this.label9.TabIndex = 169;
			this.label9.Text = "NO";
			// 
			// button23
			// 
			this.button23.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button23.Location = new System.Drawing.Point(276, 4);
			this.button23.Name = "button23";
			this.button23.Size = new System.Drawing.Size(88, 20);
			this.button23.TabIndex = 2;
			this.button23.Text = "ﾃﾞﾌｫﾙﾄ材料";
			this.toolTip2.SetToolTip(this.button23, "ﾃﾞﾌｫﾙﾄで用意されたﾋﾟｴｿﾞ材料の追加");
			this.button23.Click += new System.EventHandler(this.button23_Click);
			this.button23.MouseEnter += new System.EventHandler(this.button23_MouseEnter);
			this.button23.MouseLeave += new System.EventHandler(this.button23_MouseLeave);
			// 
			// button13
			// 
			this.button13.Location = new System.Drawing.Point(188, 4);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(88, 20);
			this.button13.TabIndex = 1;
			this.button13.Text = "ﾘｽﾄ追加";
			this.toolTip2.SetToolTip(this.button13, "ﾋﾟｴｿﾞ材料の追加");
			this.button13.Click += new System.EventHandler(this.button13_Click);
			this.button13.MouseEnter += new System.EventHandler(this.button13_MouseEnter);
			this.button13.MouseLeave += new System.EventHandler(this.button13_MouseLeave);
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label6.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label6.Location = new System.Drawing.Point(424, 28);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 12);
			this.label6.TabIndex = 165;
			// 
			// button18
			// 
			this.button18.Location = new System.Drawing.Point(256, 148);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(68, 20);
			this.button18.TabIndex = 11;
			this.button18.Text = "全変更";
			this.toolTip2.SetToolTip(this.button18, "ﾋﾟｴｿﾞ材料物性値をすべて変更");
			this.button18.Click += new System.EventHandler(this.button18_Click);
			this.button18.MouseEnter += new System.EventHandler(this.button18_MouseEnter);
			this.button18.MouseLeave += new System.EventHandler(this.button18_MouseLeave);
			// 
			// button16
			// 
			this.button16.Location = new System.Drawing.Point(188, 148);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(68, 20);
			this.button16.TabIndex = 10;
			this.button16.Text = "d15変更";
			this.toolTip2.SetToolTip(this.button16, "d定数d15の変更");
			this.button16.Click += new System.EventHandler(this.button16_Click);
			this.button16.MouseEnter += new System.EventHandler(this.button16_MouseEnter);
			this.button16.MouseLeave += new System.EventHandler(this.button16_MouseLeave);
			// 
			// textBox10
			// 
			this.textBox10.ContextMenu = this.dummycontextMenu1;
			this.textBox10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox10.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox10.Location = new System.Drawing.Point(188, 128);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(68, 19);
			this.textBox10.TabIndex = 9;
			this.textBox10.Text = "";
			this.toolTip2.SetToolTip(this.textBox10, "d定数d15");
			// 
			// textBox8
			// 
			this.textBox8.ContextMenu = this.dummycontextMenu1;
			this.textBox8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox8.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox8.Location = new System.Drawing.Point(52, 128);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(68, 19);
			this.textBox8.TabIndex = 5;
			this.textBox8.Text = "";
			this.toolTip2.SetToolTip(this.textBox8, "d定数d31");
			// 
			// textBox9
			// 
			this.textBox9.ContextMenu = this.dummycontextMenu1;
			this.textBox9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox9.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox9.Location = new System.Drawing.Point(120, 128);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(68, 19);
			this.textBox9.TabIndex = 7;
			this.textBox9.Text = "";
			this.toolTip2.SetToolTip(this.textBox9, "d定数d33");
			// 
			// button14
			// 
			this.button14.Location = new System.Drawing.Point(120, 148);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(68, 20);
			this.button14.TabIndex = 8;
			this.button14.Text = "d33変更";
			this.toolTip2.SetToolTip(this.button14, "d定数d33の変更");
			this.button14.Click += new System.EventHandler(this.button14_Click);
			this.button14.MouseEnter += new System.EventHandler(this.button14_MouseEnter);
			this.button14.MouseLeave += new System.EventHandler(this.button14_MouseLeave);
			// 
			// button15
			// 
			this.button15.Location = new System.Drawing.Point(52, 148);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(68, 20);
			this.button15.TabIndex = 6;
			this.button15.Text = "d31変更";
			this.toolTip2.SetToolTip(this.button15, "d定数d31の変更");
			this.button15.Click += new System.EventHandler(this.button15_Click);
			this.button15.MouseEnter += new System.EventHandler(this.button15_MouseEnter);
			this.button15.MouseLeave += new System.EventHandler(this.button15_MouseLeave);
			// 
			// button12
			// 
			this.button12.Location = new System.Drawing.Point(364, 4);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(88, 20);
			this.button12.TabIndex = 3;
			this.button12.Text = "ﾘｽﾄ削除";
			this.toolTip2.SetToolTip(this.button12, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料の削除");
			this.button12.Click += new System.EventHandler(this.button12_Click);
			this.button12.MouseEnter += new System.EventHandler(this.button12_MouseEnter);
			this.button12.MouseLeave += new System.EventHandler(this.button12_MouseLeave);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(12, 10);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(6, 6);
			this.pictureBox5.TabIndex = 155;
			this.pictureBox5.TabStop = false;
			// 
			// listBox3
			// 
			this.listBox3.BackColor = System.Drawing.Color.Black;
			this.listBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox3.ForeColor = System.Drawing.Color.Aqua;
			this.listBox3.ItemHeight = 12;
			this.listBox3.Location = new System.Drawing.Point(4, 40);
			this.listBox3.Name = "listBox3";
			this.listBox3.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox3.Size = new System.Drawing.Size(452, 88);
			this.listBox3.TabIndex = 4;
			this.toolTip2.SetToolTip(this.listBox3, "ﾋﾟｴｿﾞ材料ﾘｽﾄ");
			this.listBox3.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.Location = new System.Drawing.Point(8, 28);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(384, 16);
			this.label4.TabIndex = 157;
			this.label4.Text = "  NO       d31        d33　　    d15";
			// 
			// button20
			// 
			this.button20.Location = new System.Drawing.Point(272, 200);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(60, 24);
			this.button20.TabIndex = 5;
			this.button20.Text = "ﾘｾｯﾄ";
			this.toolTip2.SetToolTip(this.button20, "ﾘｽﾄ選択のﾘｾｯﾄ");
			this.button20.Click += new System.EventHandler(this.button20_Click);
			this.button20.MouseEnter += new System.EventHandler(this.button20_MouseEnter);
			this.button20.MouseLeave += new System.EventHandler(this.button20_MouseLeave);
			// 
			// radioButton1
			// 
			this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton1.BackColor = System.Drawing.Color.Lavender;
			this.radioButton1.Checked = true;
			this.radioButton1.ForeColor = System.Drawing.Color.Navy;
			this.radioButton1.Location = new System.Drawing.Point(44, 202);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(56, 20);
			this.radioButton1.TabIndex = 1;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "ｿﾘｯﾄﾞ色";
			this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton1, "要素塗りつぶし色を[要素ｿﾘｯﾄﾞ]色に設定");
			this.radioButton1.MouseEnter += new System.EventHandler(this.radioButton1_MouseEnter);
			this.radioButton1.MouseLeave += new System.EventHandler(this.radioButton1_MouseLeave);
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton2.ForeColor = System.Drawing.Color.Navy;
			this.radioButton2.Location = new System.Drawing.Point(100, 202);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(56, 20);
			this.radioButton2.TabIndex = 2;
			this.radioButton2.Text = "ﾒｶﾆｶﾙ";
			this.radioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton2, "要素塗りつぶし色を[ﾒｶﾆｶﾙ材料]色に設定");
			this.radioButton2.MouseEnter += new System.EventHandler(this.radioButton2_MouseEnter);
			this.radioButton2.MouseLeave += new System.EventHandler(this.radioButton2_MouseLeave);
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton3.ForeColor = System.Drawing.Color.Navy;
			this.radioButton3.Location = new System.Drawing.Point(156, 202);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(56, 20);
			this.radioButton3.TabIndex = 3;
			this.radioButton3.Text = "熱伝導";
			this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton3, "要素塗りつぶし色を[熱伝導材料]色に設定");
			this.radioButton3.MouseEnter += new System.EventHandler(this.radioButton3_MouseEnter);
			this.radioButton3.MouseLeave += new System.EventHandler(this.radioButton3_MouseLeave);
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton4.ForeColor = System.Drawing.Color.Navy;
			this.radioButton4.Location = new System.Drawing.Point(212, 202);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(56, 20);
			this.radioButton4.TabIndex = 4;
			this.radioButton4.Text = "ﾋﾟｴｿﾞ";
			this.radioButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.radioButton4, "要素塗りつぶし色を[ﾋﾟｴｿﾞ材料]色に設定");
			this.radioButton4.MouseEnter += new System.EventHandler(this.radioButton4_MouseEnter);
			this.radioButton4.MouseLeave += new System.EventHandler(this.radioButton4_MouseLeave);
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// label10
			// 
			this.label10.ForeColor = System.Drawing.Color.Navy;
			this.label10.Location = new System.Drawing.Point(6, 207);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 16);
			this.label10.TabIndex = 7;
			this.label10.Text = "ｿﾘｯﾄﾞ：";
			this.toolTip2.SetToolTip(this.label10, "要素塗りつぶし色の種類");
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox1.Location = new System.Drawing.Point(432, 200);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(32, 24);
			this.checkBox1.TabIndex = 11;
			this.checkBox1.Text = "Top";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox1, "ﾊﾟﾈﾙを画面トップに表示");
			this.checkBox1.MouseEnter += new System.EventHandler(this.checkBox1_MouseEnter);
			this.checkBox1.MouseLeave += new System.EventHandler(this.checkBox1_MouseLeave);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// toolTip2
			// 
			this.toolTip2.Active = false;
			// 
			// Form10
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(468, 228);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.checkBox1,
																		  this.radioButton1,
																		  this.radioButton4,
																		  this.radioButton3,
																		  this.radioButton2,
																		  this.button20,
																		  this.tabControl1,
																		  this.button31,
																		  this.label10});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form10";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "材料リスト";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form10_Closing);
			this.Activated += new System.EventHandler(this.Form10_Activated);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Adds a mechanical material whose properties come from a built-in table row, chosen by
		/// the comboBox1 name, and stores it under the number typed in textBox11. Each rejected
		/// input ends with a status message and a log write, and leaves V untouched.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// This handler checks V.bWorkFlag but never sets it, so the selection handler is not
			// suppressed while MList refreshes listBox1.
			if(V.bWorkFlag){return;}

			int i,ii,l,n;
			string s;

			// Row 0 of each table is unused; rows 1 to 19 follow the comboBox1 item order. EE goes
			// to V.dEE, PP to V.dPP, SS to V.dMM and BB to V.dBB.
			double[] EE=new double [20];		//材料定数配列
			double[] PP=new double [20];		//材料定数配列
			double[] SS=new double [20];		//材料定数配列
			double[] BB=new double [20];		//材料定数配列

			// Example: choosing the first name gives i=1, so the new material gets E=2.10e11,
			// ν=0.3, m=7.850e3 and β=1.17e-5.
			EE[ 1]=2.10e11;		PP[ 1]=0.3;			SS[ 1]=7.850e3;		BB[ 1]=1.17e-5; 	//鋼
			EE[ 2]=2.114e11;	PP[ 2]=0.293;		SS[ 2]=7.900e3;		BB[ 2]=1.18e-5; 	//軟鉄
			EE[ 3]=1.523e11;	PP[ 3]=0.27; 		SS[ 3]=7.250e3;		BB[ 3]=1.05e-5; 	//鋳鉄
			EE[ 4]=2.00e11;		PP[ 4]=0.3;			SS[ 4]=7.800e3;		BB[ 4]=1.47e-5; 	//ｽﾃﾝﾚｽ
			EE[ 5]=0.703e11;	PP[ 5]=0.345;		SS[ 5]=2.600e3;		BB[ 5]=2.31e-5; 	//ｱﾙﾐ
			EE[ 6]=1.298e11;	PP[ 6]=0.343;		SS[ 6]=8.960e3;		BB[ 6]=1.65e-5; 	//銅
			EE[ 7]=1.006e11;	PP[ 7]=0.35;		SS[ 7]=8.400e3;		BB[ 7]=1.75e-5; 	//黄銅
			EE[ 8]=0.808e11;	PP[ 8]=0.358;		SS[ 8]=8.830e3;		BB[ 8]=1.73e-5; 	//青銅
			EE[ 9]=1.20e11;		PP[ 9]=0.38;		SS[ 9]=8.800e3;		BB[ 9]=1.70e-5; 	//りん青銅
			EE[10]=0.827e11;	PP[10]=0.367;		SS[10]=10.50e3;		BB[10]=1.890e-5;	//銀
			EE[11]=0.78e11;		PP[11]=0.44;		SS[11]=19.32e3;		BB[11]=1.42e-5; 	//金
			EE[12]=1.68e11;		PP[12]=0.377;		SS[12]=21.45e3;		BB[12]=0.88e-5; 	//白金
			EE[13]=0.499e11;	PP[13]=0.357;		SS[13]=7.310e3;		BB[13]=2.20e-5; 	//すず
			EE[14]=1.084e11;	PP[14]=0.249;		SS[14]=7.130e3;		BB[14]=3.02e-5; 	//亜鉛
			EE[15]=1.995e11;	PP[15]=0.312;		SS[15]=8.902e3;		BB[15]=1.34e-5; 	//ニッケル
			EE[16]=1.10e11;		PP[16]=0.27;		SS[16]=4.00e3;		BB[16]=0.9e-5; 		//アルミナ
			EE[17]=6.30e11;		PP[17]=0.27;		SS[17]=5.6e3;		BB[17]=0.87e-5; 	//ジルコニア
			EE[18]=2.82e11;		PP[18]=0.32;		SS[18]=10.22e3;		BB[18]=0.42e-5; 	//モリブデン
			EE[19]=0.713e11;	PP[19]=0.22;		SS[19]=2.5e3;		BB[19]=0.85e-5; 	//ガラス

			// i stays 0 only if no name matches. Row 0 of the tables is all zeros, so the else
			// branch returns before a zero row could be stored.
			i=0;
			s=comboBox1.Text;
			if(s=="鋼"){ i=1; }
			else if(s=="軟鉄"){ i=2; }
			else if(s=="鋳鉄"){ i=3; }
			else if(s=="ｽﾃﾝﾚｽ"){ i=4; } 
			else if(s=="ｱﾙﾐ"){ i=5; }
			else if(s=="銅"){ i=6; }
			else if(s=="黄銅"){ i=7; }
			else if(s=="青銅"){ i=8; }
			else if(s=="ﾘﾝ青銅"){ i=9; }
			else if(s=="銀"){ i=10; }
			else if(s=="金"){ i=11; }
			else if(s=="白金"){ i=12; }
			else if(s=="ｽｽﾞ"){ i=13; }
			else if(s=="亜鉛"){ i=14; }
			else if(s=="ﾆｯｹﾙ"){ i=15; }
			else if(s=="ｱﾙﾐﾅ"){ i=16; }
			else if(s=="ｼﾞﾙｺﾆｱ"){ i=17; }
			else if(s=="ﾓﾘﾌﾞﾃﾞﾝ"){ i=18; }
			else if(s=="ｶﾞﾗｽ"){ i=19; }
			else
			{
				// The abort message is shown and logged before returning, so the user sees why
				// nothing was added.
				frm1.statusBarPanel4.Text="メカニカル材料の追加を中止しました．材料の名前が正しくありません．";	model.WriteLog();
				return;
			}

			try
			{
				// int.Parse throws on empty or non-numeric text and on values outside Int32, and
				// the catch turns that into the same message. A negative number is rejected
				// explicitly, while 0 passes both checks.
				ii=int.Parse(textBox11.Text);
				if(ii < 0)
				{
					frm1.statusBarPanel4.Text="メカニカル材料の追加を中止しました．材料番号が正しくありません．0でない整数を入力する必要があります．";	model.WriteLog();
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="メカニカル材料の追加を中止しました．材料番号が正しくありません．0でない整数を入力する必要があります．";	model.WriteLog();
				return;
			}
			// When ii lies past the current top slot V.iReNM, the arrays are resized first,
			// because V.iIDMatM[ii] is read right after. Integer division rounds ii down to a
			// multiple of V.iMATmax and one block is added: with V.iMATmax 10 and ii 23, n = 20 +
			// 10 = 30, which is larger than ii.
			if(ii > V.iReNM)
			{
			    n=ii/V.iMATmax*V.iMATmax+V.iMATmax;
			    model.RedimNodes(0,0,n,0,0,0,0);
			}

			// A number already in use is refused rather than overwritten.
			if(V.iIDMatM[ii]!=0)
			{
				frm1.statusBarPanel4.Text="メカニカル材料の追加を中止しました．すでに"+ii.ToString()+"番の材料は定義されています．";	model.WriteLog();
				return;
			}

			// Called before the first write to V, so what it sees is the state before the add.
			model.BackUPSave("ﾒｶﾆｶﾙ材料追加");

			V.dEE[ii]=EE[i];
			V.dPP[ii]=PP[i];
			V.dMM[ii]=SS[i];
			V.dBB[ii]=BB[i];
			// Thickness is not in the table. It starts at 0.01, then takes the thickness of the
			// lowest-numbered defined mechanical material whose absolute value exceeds V.dSmall.
			// V.iIDMatM[ii] is still 0 during this search, so the new slot cannot match itself.
			// Example: if material 1 has t=0.005, the new material gets 0.005.
			V.dHH[ii]=0.01;
			for(l=1;l<=V.iReNM;l++)
			{
				if(V.iIDMatM[l]==1 && Math.Abs(V.dHH[l]) > V.dSmall){ V.dHH[ii]=V.dHH[l]; break; }
			}
			V.iIDMatM[ii]=1;
			// The count is rebuilt over all slots rather than incremented, so it stays right
			// whatever gaps the numbering has; frm2.label61 shows it.
			V.iNMatM=0;
			for(l=1;l<=V.iReNM;l++){ if(V.iIDMatM[l]==1){ V.iNMatM=V.iNMatM+1; } }
			frm2.label61.Text=V.iNMatM.ToString();
			// V.iNewList[1] holds the number of the mechanical material just added; delete and
			// change reset it to 0. Indices 2 and 3 play the same role for the heat and piezo
			// tabs.
			V.iNewList[1]=ii;

			// Suggests the first undefined slot after ii, or V.iReNM+1 if none is free. Example:
			// adding 3 while 4 is taken and 5 is free suggests 5.
			n=V.iReNM+1; for(l=ii+1;l<=V.iReNM;l++){ if(V.iIDMatM[l]==0){ n=l; break; } }
			textBox11.Text=n.ToString();
			// The list is refreshed only after the arrays and the count are updated.
			model.MList();
			V.bDirtFlag=true;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text=ii.ToString()+"番にメカニカル材料を追加しました．";	model.WriteLog();
		}

		/// <summary>
		/// Same flow as button1_Click for the heat-conduction tab: the table row comes from
		/// comboBox2, the number from textBox12, and the data goes to V.dMatD and V.iIDMatD.
		/// Messages take their material-type word from model.str3Y(V.iYougo).
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}

			int i,ii,l,n;
			string s;

			// MD fills V.dMatD rows 1 and 2, DD fills row 3 and CD fills row 4. Row 0 of each
			// table is unused, and the indices follow the comboBox2 item order.
			double[] MD=new double [20];		//材料定数配列
			double[] DD=new double [20];		//材料定数配列
			double[] CD=new double [20];		//材料定数配列

			MD[ 1]=52.0;	DD[ 1]=7850.0;		CD[ 1]=490.0;	//鋼
			MD[ 2]=83.5;	DD[ 2]=7900.0;		CD[ 2]=490.0;	//軟鉄
			MD[ 3]=58.0;	DD[ 3]=7250.0;		CD[ 3]=532.0;	//鋳鉄
			MD[ 4]=15.0;	DD[ 4]=7800.0;		CD[ 4]=490.0;	//ｽﾃﾝﾚｽ
			MD[ 5]=236.0;	DD[ 5]=2600.0;		CD[ 5]=904.0;	//ｱﾙﾐ
			MD[ 6]=403.0;	DD[ 6]=8960.0;		CD[ 6]=394.0;	//銅
			MD[ 7]=106.0;	DD[ 7]=8400.0;		CD[ 7]=385.0;	//黄銅
			MD[ 8]=53.0;	DD[ 8]=8830.0;		CD[ 8]=370.0;	//青銅
			MD[ 9]=110.0;	DD[ 9]=8800.0;		CD[ 9]=360.0;	//りん青銅
			MD[10]=428.0;	DD[10]=10500.0;		CD[10]=234.0;	//銀
			MD[11]=319.0;	DD[11]=19320.0;		CD[11]=130.0;	//金
			MD[12]=72.0;	DD[12]=21450.0;		CD[12]=130.0;	//白金
			MD[13]=68.0;	DD[13]=7310.0;		CD[13]=240.0;	//すず
			MD[14]=117.0;	DD[14]=7130.0;		CD[14]=147.0;	//亜鉛
			MD[15]=94.0;	DD[15]=8902.0;		CD[15]=461.0;	//ニッケル
			MD[16]=40.0;	DD[16]=4000.0;		CD[16]=1050.0;	//アルミナ
			MD[17]=2.0;		DD[17]=5600.0;		CD[17]=630.0;	//ジルコニア
			MD[18]=145.0;	DD[18]=10220.0;		CD[18]=272.0;	//モリブデン
			MD[19]=0.6;		DD[19]=2500.0;		CD[19]=670.0;	//ガラス

			i=0;
			s=comboBox2.Text;
			if(s=="鋼"){ i=1; }
			else if(s=="軟鉄"){ i=2; }
			else if(s=="鋳鉄"){ i=3; }
			else if(s=="ｽﾃﾝﾚｽ"){ i=4; } 
			else if(s=="ｱﾙﾐ"){ i=5; }
			else if(s=="銅"){ i=6; }
			else if(s=="黄銅"){ i=7; }
			else if(s=="青銅"){ i=8; }
			else if(s=="ﾘﾝ青銅"){ i=9; }
			else if(s=="銀"){ i=10; }
			else if(s=="金"){ i=11; }
			else if(s=="白金"){ i=12; }
			else if(s=="ｽｽﾞ"){ i=13; }
			else if(s=="亜鉛"){ i=14; }
			else if(s=="ﾆｯｹﾙ"){ i=15; }
			else if(s=="ｱﾙﾐﾅ"){ i=16; }
			else if(s=="ｼﾞﾙｺﾆｱ"){ i=17; }
			else if(s=="ﾓﾘﾌﾞﾃﾞﾝ"){ i=18; }
			else if(s=="ｶﾞﾗｽ"){ i=19; }
			else
			{
				frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料の追加を中止しました．材料の名前が正しくありません．";	model.WriteLog();
				return;
			}

			try
			{
				// Same number checks as the mechanical add: non-numeric or negative input aborts,
				// and 0 is let through.
				ii=int.Parse(textBox12.Text);
				if(ii < 0)
				{
					frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料の追加を中止しました．材料番号が正しくありません．0でない整数を入力する必要があります．";	model.WriteLog();
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料の追加を中止しました．材料番号が正しくありません．0でない整数を入力する必要があります．";	model.WriteLog();
				return;
			}
			// Same rounded-up resize as the mechanical add. All three material kinds loop up to
			// the one top slot, V.iReNM.
			if(ii > V.iReNM)
			{
			    n=ii/V.iMATmax*V.iMATmax+V.iMATmax;
			    model.RedimNodes(0,0,n,0,0,0,0);
			}

			if(V.iIDMatD[ii]!=0)
			{
				frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料の追加を中止しました．すでに"+ii.ToString()+"番の材料は定義されています．";	model.WriteLog();
				return;
			}

			// The label passed to BackUPSave is built with the same str3Y word used in the status
			// messages.
			model.BackUPSave(model.str3Y(V.iYougo)+"材料追加");

			// The single table conductivity is copied into both kx and ky, so a new heat material
			// starts with equal values in both directions. For the first name that gives kx = ky =
			// 52.0, m 7850.0 and Cp 490.0.
			V.dMatD[1,ii]=MD[i];
			V.dMatD[2,ii]=MD[i];
			V.dMatD[3,ii]=DD[i];
			V.dMatD[4,ii]=CD[i];
			V.iIDMatD[ii]=1;
			V.iNMatD=0;
			for(l=1;l<=V.iReNM;l++){ if(V.iIDMatD[l]==1){ V.iNMatD=V.iNMatD+1; } }
			V.iNewList[2]=ii;
			frm2.label73.Text=V.iNMatD.ToString();

			// Next suggested number uses the same rule as the mechanical add: the first gap after
			// ii, otherwise V.iReNM+1.
			n=V.iReNM+1; for(l=ii+1;l<=V.iReNM;l++){ if(V.iIDMatD[l]==0){ n=l; break; } }
			textBox12.Text=n.ToString();
			model.TList();
			V.bDirtFlag=true;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text=ii.ToString()+"番に"+model.str3Y(V.iYougo)+"材料を追加しました．";	model.WriteLog();
		}

		/// <summary>
		/// Adds a piezo material under the number in textBox13. There is no table or name choice
		/// here: every new piezo material gets the same three constants, which the change buttons
		/// on this tab can then edit.
		/// </summary>
		private void button13_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}

			int ii,l,n;

			try
			{
				ii=int.Parse(textBox13.Text);
				if(ii < 0)
				{
					frm1.statusBarPanel4.Text="ピエゾ材料の追加を中止しました．材料番号が正しくありません．0でない整数を入力する必要があります．";	model.WriteLog();
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="ピエゾ材料の追加を中止しました．材料番号が正しくありません．0でない整数を入力する必要があります．";	model.WriteLog();
				return;
			}
			// Same grow-before-index step as the other adds, since V.iIDMatP[ii] is read next.
			if(ii > V.iReNM)
			{
			    n=ii/V.iMATmax*V.iMATmax+V.iMATmax;
			    model.RedimNodes(0,0,n,0,0,0,0);
			}

			if(V.iIDMatP[ii]!=0)
			{
				frm1.statusBarPanel4.Text="ピエゾ材料の追加を中止しました．すでに"+ii.ToString()+"番の材料は定義されています．";	model.WriteLog();
				return;
			}

			model.BackUPSave("ﾋﾟｴｿﾞ材料追加");

			// V.dMatP rows 1, 2 and 3 are the values the list and text boxes show as d31, d33 and
			// d15.
			V.dMatP[1,ii]=-1.95e-10;
			V.dMatP[2,ii]=3.6e-10;
			V.dMatP[3,ii]=6.8e-10;
			V.iIDMatP[ii]=1;
			V.iNMatP=0;

			// Recounts defined piezo slots from scratch for frm2.label77.
			for(l=1;l<=V.iReNM;l++){ if(V.iIDMatP[l]==1){ V.iNMatP=V.iNMatP+1; } }
			V.iNewList[3]=ii;
			frm2.label77.Text=V.iNMatP.ToString();

			n=V.iReNM+1; for(l=ii+1;l<=V.iReNM;l++){ if(V.iIDMatP[l]==0){ n=l; break; } }
			textBox13.Text=n.ToString();
			model.PList();
			V.bDirtFlag=true;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text=ii.ToString()+"番にピエゾ材料を追加しました．";	model.WriteLog();
		}

		/// <summary>
		/// Deletes every selected mechanical material. It zeroes the material's properties and
		/// flag, unassigns it from all elements and blanks frm2's copy if frm2 showed it. It then
		/// resizes the arrays and suggests the next number.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			// Set before the list changes, so the selection handler ignores SelectedIndexChanged
			// while MList rebuilds listBox1. Each path out of this method clears the flag again.
			V.bWorkFlag=true;

			int i,l,ll,n,nn;
			int ii=0;

			// With nothing selected, only the status line is cleared.
			if(listBox1.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}

			// listBox1.Text is the first selected item's text. It has to be longer than the
			// eight-character number field, so a selection starting on a short line does nothing.
			if(listBox1.Text.Length>8)
			{
				model.BackUPSave("ﾒｶﾆｶﾙ材料削除");

				bool f=false;
				string sstr="";
				n=listBox1.SelectedIndices.Count;
				// SelectedIndices is read on each pass, and MList runs only after the loop, so the
				// indices keep pointing at the same items. l is taken from SelectedIndices before
				// the inner element loop reuses it as a counter.
				for(i=0;i<=n-1;i++)
				{
					l=listBox1.SelectedIndices[i];
					ii=int.Parse(listBox1.Items[l].ToString().Substring(0,8));
					V.dEE[ii]=0.0;
					V.dPP[ii]=0.0;
					V.dHH[ii]=0.0;
					V.dMM[ii]=0.0;
					V.dBB[ii]=0.0;
					V.iIDMatM[ii]=0;
					// Elements that used the deleted number are set to 0, meaning no mechanical
					// material. f records that at least one element changed; V.bAFlag is cleared
					// because of it below.
					for(l=1;l<=V.iNE;l++){ if(V.iMatM[l]==ii){ V.iMatM[l]=0; f=true; } }

					// frm2's number box may be empty or non-numeric; the empty catch drops that
					// parse error. frm2's fields are zeroed only when it shows the very material
					// being deleted.
					try{ if(ii==int.Parse(frm2.textBox18.Text))
					{
						frm2.textBox15.Text="0.000E+000";
						frm2.textBox16.Text="0.000E+000";
						frm2.textBox21.Text="0.000E+000";
						frm2.textBox17.Text="0.000E+000";
						frm2.textBox45.Text="0.000E+000";
						frm2.label58.BackColor=SystemColors.Control;
					}}catch
					{}

					// Builds the comma list for the status line, for example "2,5,7" for three
					// deleted items.
					if(i==0){ sstr=ii.ToString(); }
					else	{ sstr=sstr+","+ii.ToString(); }
				}
				// Clears the last-added marker, since the listed set has changed.
				V.iNewList[1]=0;
				V.iNMatM=0;
				for(l=1;l<=V.iReNM;l++){ if(V.iIDMatM[l]==1){ V.iNMatM=V.iNMatM+1; } }
				frm2.label61.Text=V.iNMatM.ToString();
				model.MList();
				if(f){ V.bAFlag=false; }

				//空いたら、途中の番号を使う
				ll=0;
				// Finds the highest slot still defined in any of the three kinds, then calls
				// RedimNodes with one block above it. So the size passed can be smaller than
				// before: with V.iMATmax 10 and highest slot 23 it is 30, and with nothing defined
				// ll is 0 and it is 10.
				for(l=1;l<=V.iReNM;l++)
				{
					if(V.iIDMatM[l]!=0){ ll=l; }
					if(V.iIDMatD[l]!=0){ ll=l; }
					if(V.iIDMatP[l]!=0){ ll=l; }
				}
				nn=ll/V.iMATmax*V.iMATmax+V.iMATmax;
				model.RedimNodes(0,0,nn,0,0,0,0);

				nn=1;
				// The suggested number here is one past the highest remaining mechanical slot, or
				// 1 if none is left. It is not the first gap, unlike after an add.
				for(l=1;l<=V.iReNM;l++){ if(V.iIDMatM[l]!=0){ nn=l+1; } }
				textBox11.Text=nn.ToString();
				// The flag is cleared before RefreshDraw; the clear after the if block also covers
				// the path where no data row was selected.
				V.bWorkFlag=false;
				mdraw.RefreshDraw();
				V.bDirtFlag=true;

				frm1.statusBarPanel4.Text=sstr+"番のメカニカル材料を削除しました．";	model.WriteLog();
			}

			V.bWorkFlag=false;
		}

		/// <summary>
		/// Deletes the selected heat-conduction materials with the same steps as button2_Click,
		/// using listBox2, V.dMatD, V.iIDMatD, V.iMatD and frm2's heat fields.
		/// </summary>
		private void button9_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			int i,l,ll,n,nn;
			int ii=0;

			n=listBox1.SelectedIndices.Count;

			if(listBox2.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}

			if(listBox2.Text.Length>8)
			{
				model.BackUPSave(model.str3Y(V.iYougo)+"材料削除");

				bool f=false;
				string sstr="";
				n=listBox2.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox2.SelectedIndices[i];
					// The number is the first eight characters of the selected item, as on the
					// mechanical tab.
					ii=int.Parse(listBox2.Items[l].ToString().Substring(0,8));
					V.dMatD[1,ii]=0.0;
					V.dMatD[2,ii]=0.0;
					V.dMatD[3,ii]=0.0;
					V.dMatD[4,ii]=0.0;
					V.iIDMatD[ii]=0;
					// Elements pointing at a deleted heat material are unassigned, and f marks
					// that V.bAFlag must be cleared.
					for(l=1;l<=V.iNE;l++){ if(V.iMatD[l]==ii){ V.iMatD[l]=0; f=true; } }

					try{ if(ii==int.Parse(frm2.textBox19.Text))
					{
						frm2.textBox20.Text="0.000E+000";
						frm2.textBox46.Text="0.000E+000";
						frm2.label59.BackColor=SystemColors.Control;
					}}catch
					{}

					if(i==0){ sstr=ii.ToString(); }
					else	{ sstr=sstr+","+ii.ToString(); }
				}
				// Clears the heat-tab last-added marker and recounts defined heat slots for
				// frm2.label73.
				V.iNewList[2]=0;
				V.iNMatD=0;
				for(l=1;l<=V.iReNM;l++){ if(V.iIDMatD[l]==1){ V.iNMatD=V.iNMatD+1; } }
				frm2.label73.Text=V.iNMatD.ToString();
				model.TList();
				if(f){ V.bAFlag=false; }

				//空いたら、途中の番号を使う
				ll=0;
				// Same highest-slot search over all three kinds as the mechanical delete, because
				// every kind uses the one top slot.
				for(l=1;l<=V.iReNM;l++)
				{
					if(V.iIDMatM[l]!=0){ ll=l; }
					if(V.iIDMatD[l]!=0){ ll=l; }
					if(V.iIDMatP[l]!=0){ ll=l; }
				}
				nn=ll/V.iMATmax*V.iMATmax+V.iMATmax;
				model.RedimNodes(0,0,nn,0,0,0,0);

				nn=1;
				// Suggests one past the highest remaining heat slot, or 1 if none.
				for(l=1;l<=V.iReNM;l++){ if(V.iIDMatD[l]!=0){ nn=l+1; } }
				textBox12.Text=nn.ToString();
				V.bWorkFlag=false;
				mdraw.RefreshDraw();
				V.bDirtFlag=true;

				frm1.statusBarPanel4.Text=sstr+"番の"+model.str3Y(V.iYougo)+"材料を削除しました．";	model.WriteLog();
			}

			V.bWorkFlag=false;
		}

		/// <summary>
		/// Deletes the selected piezo materials the same way: it clears V.dMatP rows 1 to 3 and
		/// V.iIDMatP, and sets every V.iMatP entry that referred to them to 0.
		/// </summary>
		private void button12_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			int i,l,ll,n,nn;
			int ii=0;

			n=listBox2.SelectedIndices.Count;

			if(listBox3.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}

			if(listBox3.Text.Length>8)
			{
				model.BackUPSave("ﾋﾟｴｿﾞ材料削除");

				bool f=false;
				string sstr="";
				n=listBox3.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox3.SelectedIndices[i];
					ii=int.Parse(listBox3.Items[l].ToString().Substring(0,8));
					V.dMatP[1,ii]=0.0;
					V.dMatP[2,ii]=0.0;
					V.dMatP[3,ii]=0.0;
					V.iIDMatP[ii]=0;
					for(l=1;l<=V.iNE;l++){ if(V.iMatP[l]==ii){ V.iMatP[l]=0; f=true; } }

					// frm2's piezo copy is zeroed only when its number box parses and equals the
					// deleted number.
					try{ if(ii==int.Parse(frm2.textBox22.Text))
					{
						frm2.textBox23.Text="0.000E+000";
						frm2.textBox24.Text="0.000E+000";
						frm2.textBox25.Text="0.000E+000";
						frm2.label66.BackColor=SystemColors.Control;
					}}catch
					{}

					if(i==0){ sstr=ii.ToString(); }
					else	{ sstr=sstr+","+ii.ToString(); }
				}
				// Here PList is called before the piezo count is rebuilt for frm2.label77.
				V.iNewList[3]=0;
				model.PList();
				V.iNMatP=0;
				for(l=1;l<=V.iReNM;l++){ if(V.iIDMatP[l]==1){ V.iNMatP=V.iNMatP+1; } }
				frm2.label77.Text=V.iNMatP.ToString();
				if(f){ V.bAFlag=false; }

				//空いたら、途中の番号を使う
				ll=0;
				for(l=1;l<=V.iReNM;l++)
				{
					if(V.iIDMatM[l]!=0){ ll=l; }
					if(V.iIDMatD[l]!=0){ ll=l; }
					if(V.iIDMatP[l]!=0){ ll=l; }
				}
				// Same resize to one block above the highest slot defined in any kind.
				nn=ll/V.iMATmax*V.iMATmax+V.iMATmax;
				model.RedimNodes(0,0,nn,0,0,0,0);

				nn=1;
				for(l=1;l<=V.iReNM;l++){ if(V.iIDMatP[l]!=0){ nn=l+1; } }
				textBox13.Text=nn.ToString();
				V.bWorkFlag=false;
				mdraw.RefreshDraw();
				V.bDirtFlag=true;

				frm1.statusBarPanel4.Text=sstr+"番のピエゾ材料を削除しました．";	model.WriteLog();
			}

			V.bWorkFlag=false;
		}

		/// <summary>
		/// Shows the first selected mechanical material in textBox1 to textBox5 and copies the same
		/// number and values into frm2. It returns at once while V.bWorkFlag is set, for example
		/// during a delete or change.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			try
			{
				if(listBox1.Text.Length>8)
				{
					// The number comes from the first eight characters. Any parse or index error
					// falls into the empty catch and leaves the fields as they were.
					int j=int.Parse(listBox1.Text.Substring(0,8));
					// E3 prints three decimals in exponent form, for example 2.1e11 becomes
					// "2.100E+011".
					textBox1.Text=string.Format("{0:E3}",V.dEE[j]);
					textBox2.Text=string.Format("{0:E3}",V.dPP[j]);
					textBox3.Text=string.Format("{0:E3}",V.dHH[j]);
					textBox4.Text=string.Format("{0:E3}",V.dMM[j]);
					textBox5.Text=string.Format("{0:E3}",V.dBB[j]);

					// frm2 gets the number and all five values, so its mechanical fields follow
					// whatever is selected here.
					frm2.textBox18.Text=j.ToString();
					frm2.textBox15.Text=string.Format("{0:E3}",V.dEE[j]);
					frm2.textBox16.Text=string.Format("{0:E3}",V.dPP[j]);
					frm2.textBox21.Text=string.Format("{0:E3}",V.dHH[j]);
					frm2.textBox17.Text=string.Format("{0:E3}",V.dMM[j]);
					frm2.textBox45.Text=string.Format("{0:E3}",V.dBB[j]);
					// (j-1)%6+9 cycles the swatch through six palette entries, 9 to 14: material 1
					// uses 9, material 6 uses 14, and material 7 wraps back to 9.
					frm2.label58.BackColor=V.MSColor[(j-1)%6+9];
					label1.BackColor=V.MSColor[(j-1)%6+9];
				}
				else
				{
					// For short or empty text, the local fields and swatch are cleared, but frm2
					// keeps what it last showed.
					textBox1.Text="";
					textBox2.Text="";
					textBox3.Text="";
					textBox4.Text="";
					textBox5.Text="";
					label1.BackColor=SystemColors.Control;
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Same as the mechanical version for the heat tab. frm2 receives only kx and ky; m and Cp
		/// appear only in this form.
		/// </summary>
		private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			try
			{
				if(listBox2.Text.Length>8)
				{
					int j=int.Parse(listBox2.Text.Substring(0,8));
					textBox6.Text=string.Format("{0:E3}",V.dMatD[1,j]);
					textBox7.Text=string.Format("{0:E3}",V.dMatD[2,j]);
					textBox14.Text=string.Format("{0:E3}",V.dMatD[3,j]);
					textBox15.Text=string.Format("{0:E3}",V.dMatD[4,j]);

					frm2.textBox19.Text=j.ToString();

					frm2.textBox20.Text=string.Format("{0:E3}",V.dMatD[1,j]);
					frm2.textBox46.Text=string.Format("{0:E3}",V.dMatD[2,j]);
					frm2.label59.BackColor=V.MSColor[(j-1)%6+9];
					label5.BackColor=V.MSColor[(j-1)%6+9];
				}
				else
				{
					textBox6.Text="";
					textBox7.Text="";
					textBox14.Text="";
					textBox15.Text="";
					label5.BackColor=SystemColors.Control;
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Same for the piezo tab. Its own fields use E2, two decimals (-1.95e-10 shows as
		/// "-1.95E-010"), while frm2 gets E3.
		/// </summary>
		private void listBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			try
			{
				if(listBox3.Text.Length>8)
				{
					int j=int.Parse(listBox3.Text.Substring(0,8));
					textBox8.Text=string.Format("{0:E2}",V.dMatP[1,j]);
					textBox9.Text=string.Format("{0:E2}",V.dMatP[2,j]);
					textBox10.Text=string.Format("{0:E2}",V.dMatP[3,j]);

					frm2.textBox22.Text=j.ToString();

					frm2.textBox23.Text=string.Format("{0:E3}",V.dMatP[1,j]);
					frm2.textBox24.Text=string.Format("{0:E3}",V.dMatP[2,j]);
					frm2.textBox25.Text=string.Format("{0:E3}",V.dMatP[3,j]);
					frm2.label66.BackColor=V.MSColor[(j-1)%6+9];
					label6.BackColor=V.MSColor[(j-1)%6+9];
				}
				else
				{
					textBox8.Text="";
					textBox9.Text="";
					textBox10.Text="";
					label6.BackColor=SystemColors.Control;
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Sets Young's modulus of every selected mechanical material to the value in textBox1.
		/// Steps shared by the single-value change buttons: guard, busy flag, wait cursor, parse
		/// and range check, BackUPSave, write to each selected number, clear V.bAFlag if any
		/// element uses one, then refresh the list and frm2 and mark the model dirty.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox1.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			// DoEvents lets the wait cursor appear before the work starts. Each early return after
			// this point turns the cursor off and clears the busy flag.
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox1.Text);
				// Zero and negative values are refused, so E must be strictly positive.
				if(f <= 0.0)
				{
					frm1.statusBarPanel4.Text="ヤング率の変更を中止しました．ヤング率が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="ヤング率の変更を中止しました．ヤング率が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox1.Text.Length>8)
			{
				// The backup runs only after the value has passed its checks, so a rejected input
				// leaves no backup entry.
				model.BackUPSave("ﾔﾝｸﾞ率変更");
				bool f1=false;

				n=listBox1.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox1.SelectedIndices[i];
					ii=int.Parse(listBox1.Items[l].ToString().Substring(0,8));
					V.dEE[ii]=f;
					// This loop only tests whether any element uses the material; once f1 is true
					// it stays true.
					for(l=1;l<=V.iNE;l++){ if(V.iMatM[l]==ii){ f1=true; } }
					// k keeps the first selected number, and that is the material frm2 shows
					// afterwards, even when several were changed.
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				// The last-added marker is cleared before MList rebuilds the list.
				V.iNewList[1]=0;
				model.MList();
				frm2.textBox18.Text=k.ToString();
				frm2.textBox15.Text=string.Format("{0:E3}",V.dEE[k]);
				frm2.textBox16.Text=string.Format("{0:E3}",V.dPP[k]);
				frm2.textBox21.Text=string.Format("{0:E3}",V.dHH[k]);
				frm2.textBox17.Text=string.Format("{0:E3}",V.dMM[k]);
				frm2.textBox45.Text=string.Format("{0:E3}",V.dBB[k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="メカニカル材料のヤング率Eを変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Poisson's ratio change for the selected mechanical materials, same steps as
		/// button3_Click.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox1.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox2.Text);
				// Accepts 0.0 to 0.5 inclusive. The single | evaluates both comparisons, which
				// gives the same result as || here.
				if(f < 0.0 | f > 0.5)
				{
					frm1.statusBarPanel4.Text="ポアソン比の変更を中止しました．ポアソン比が正しくありません．正の実数(0.0～0.5)を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="ポアソン比の変更を中止しました．ポアソン比が正しくありません．正の実数(0.0～0.5)を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox1.Text.Length>8)
			{
				model.BackUPSave("ﾎﾟｱｿﾝ比変更");
				bool f1=false;

				n=listBox1.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox1.SelectedIndices[i];
					ii=int.Parse(listBox1.Items[l].ToString().Substring(0,8));
					V.dPP[ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatM[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[1]=0;
				model.MList();
				frm2.textBox18.Text=k.ToString();
				frm2.textBox15.Text=string.Format("{0:E3}",V.dEE[k]);
				frm2.textBox16.Text=string.Format("{0:E3}",V.dPP[k]);
				frm2.textBox21.Text=string.Format("{0:E3}",V.dHH[k]);
				frm2.textBox17.Text=string.Format("{0:E3}",V.dMM[k]);
				frm2.textBox45.Text=string.Format("{0:E3}",V.dBB[k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="メカニカル材料のポアソン比νを変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Plate thickness change. Like E, t must be strictly greater than zero.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox1.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox3.Text);
				if(f <= 0.0)
				{
					frm1.statusBarPanel4.Text="板厚の変更を中止しました．板厚が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="板厚の変更を中止しました．板厚が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox1.Text.Length>8)
			{
				model.BackUPSave("板厚変更");
				bool f1=false;

				n=listBox1.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox1.SelectedIndices[i];
					ii=int.Parse(listBox1.Items[l].ToString().Substring(0,8));
					V.dHH[ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatM[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[1]=0;
				model.MList();
				frm2.textBox18.Text=k.ToString();
				frm2.textBox15.Text=string.Format("{0:E3}",V.dEE[k]);
				frm2.textBox16.Text=string.Format("{0:E3}",V.dPP[k]);
				frm2.textBox21.Text=string.Format("{0:E3}",V.dHH[k]);
				frm2.textBox17.Text=string.Format("{0:E3}",V.dMM[k]);
				frm2.textBox45.Text=string.Format("{0:E3}",V.dBB[k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="メカニカル材料の板厚tを変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Mass change. Zero is accepted; only negative values are refused.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox1.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox4.Text);
				if(f < 0.0)
				{
					frm1.statusBarPanel4.Text="質量の変更を中止しました．質量が正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="質量の変更を中止しました．質量が正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox1.Text.Length>8)
			{
				model.BackUPSave("質量変更");
				bool f1=false;

				n=listBox1.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox1.SelectedIndices[i];
					ii=int.Parse(listBox1.Items[l].ToString().Substring(0,8));
					V.dMM[ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatM[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[1]=0;
				model.MList();
				frm2.textBox18.Text=k.ToString();
				frm2.textBox15.Text=string.Format("{0:E3}",V.dEE[k]);
				frm2.textBox16.Text=string.Format("{0:E3}",V.dPP[k]);
				frm2.textBox21.Text=string.Format("{0:E3}",V.dHH[k]);
				frm2.textBox17.Text=string.Format("{0:E3}",V.dMM[k]);
				frm2.textBox45.Text=string.Format("{0:E3}",V.dBB[k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="メカニカル材料の質量mを変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Thermal expansion change. Any number that parses is accepted, including zero and
		/// negative values.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox1.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox5.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text="熱膨張係数の変更を中止しました．熱膨張係数が正しくありません．実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox1.Text.Length>8)
			{
				model.BackUPSave("熱膨張係数変更");
				bool f1=false;

				n=listBox1.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox1.SelectedIndices[i];
					ii=int.Parse(listBox1.Items[l].ToString().Substring(0,8));
					V.dBB[ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatM[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[1]=0;
				model.MList();
				frm2.textBox18.Text=k.ToString();
				frm2.textBox15.Text=string.Format("{0:E3}",V.dEE[k]);
				frm2.textBox16.Text=string.Format("{0:E3}",V.dPP[k]);
				frm2.textBox21.Text=string.Format("{0:E3}",V.dHH[k]);
				frm2.textBox17.Text=string.Format("{0:E3}",V.dMM[k]);
				frm2.textBox45.Text=string.Format("{0:E3}",V.dBB[k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="メカニカル材料の熱膨張係数βを変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Replaces all five mechanical properties of the selected materials at once from textBox1
		/// to textBox5. All five are parsed and checked before BackUPSave, so one bad field aborts
		/// the whole change with nothing written.
		/// </summary>
		private void button17_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox1.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f1;
			try
			{
				f1=double.Parse(textBox1.Text);
				if(f1 <= 0.0)
				{
					frm1.statusBarPanel4.Text="変更を中止しました．ヤング率が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="変更を中止しました．ヤング率が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			double f2;
			try
			{
				f2=double.Parse(textBox2.Text);
				// Same 0.0 to 0.5 inclusive range as the single ν change.
				if(f2 < 0.0 | f2 > 0.5)
				{
					frm1.statusBarPanel4.Text="変更を中止しました．ポアソン比が正しくありません．正の実数(0.0～0.5)を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="変更を中止しました．ポアソン比が正しくありません．正の実数(<0.0～0.5)を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			double f3;
			try
			{
				f3=double.Parse(textBox3.Text);
				if(f3 <= 0.0)
				{
					frm1.statusBarPanel4.Text="変更を中止しました．板厚が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="変更を中止しました．板厚が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			double f4;
			try
			{
				f4=double.Parse(textBox4.Text);
				if(f4 < 0.0)
				{
					frm1.statusBarPanel4.Text="変更を中止しました．質量が正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="変更を中止しました．質量が正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			double f5;
			try
			{
				f5=double.Parse(textBox5.Text);
				// In this all-field change, a β below zero is refused.
				if(f5 < 0.0)
				{
					frm1.statusBarPanel4.Text="変更を中止しました．熱膨張係数が正しくありません．実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="変更を中止しました．熱膨張係数が正しくありません．実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			// Each selected material gets the same five values; k again records only the first
			// one, for frm2.
			if(listBox1.Text.Length>8)
			{
				model.BackUPSave("ﾒｶﾆｶﾙ材料変更");
				bool f=false;

				n=listBox1.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox1.SelectedIndices[i];
					ii=int.Parse(listBox1.Items[l].ToString().Substring(0,8));
					V.dEE[ii]=f1;
					V.dPP[ii]=f2;
					V.dHH[ii]=f3;
					V.dMM[ii]=f4;
					V.dBB[ii]=f5;
					for(l=1;l<=V.iNE;l++){ if(V.iMatM[l]==ii){ f=true; } }
					if(i==0){ k=ii; }
				}
				if(f){ V.bAFlag=false; }

				V.iNewList[1]=0;
				model.MList();
				frm2.textBox18.Text=k.ToString();
				frm2.textBox15.Text=string.Format("{0:E3}",V.dEE[k]);
				frm2.textBox16.Text=string.Format("{0:E3}",V.dPP[k]);
				frm2.textBox21.Text=string.Format("{0:E3}",V.dHH[k]);
				frm2.textBox17.Text=string.Format("{0:E3}",V.dMM[k]);
				frm2.textBox45.Text=string.Format("{0:E3}",V.dBB[k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="メカニカル材料の物性値を変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// kx change for the heat tab (V.dMatD row 1); the field name in messages comes from
		/// model.str4Yx(V.iYougo). The value must be strictly positive.
		/// </summary>
		private void button11_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox2.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox6.Text);
				if(f <= 0.0)
				{
					frm1.statusBarPanel4.Text=model.str4Yx(V.iYougo)+"の変更を中止しました．"+model.str4Yx(V.iYougo)+"が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text=model.str4Yx(V.iYougo)+"の変更を中止しました．"+model.str4Yx(V.iYougo)+"が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox2.Text.Length>8)
			{
				model.BackUPSave(model.str4Yx(V.iYougo)+"変更");
				bool f1=false;

				n=listBox2.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox2.SelectedIndices[i];
					ii=int.Parse(listBox2.Items[l].ToString().Substring(0,8));
					V.dMatD[1,ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatD[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[2]=0;
				model.TList();
				frm2.textBox19.Text=k.ToString();
				
				// frm2 shows only rows 1 and 2 of the first selected heat material.
				frm2.textBox20.Text=string.Format("{0:E3}",V.dMatD[1,k]);
				frm2.textBox46.Text=string.Format("{0:E3}",V.dMatD[2,k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text=model.str4Yx(V.iYougo)+"を変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// ky change (V.dMatD row 2), with message text from model.str4Yy and the same strictly
		/// positive rule.
		/// </summary>
		private void button10_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox2.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox7.Text);
				if(f <= 0.0)
				{
					frm1.statusBarPanel4.Text=model.str4Yy(V.iYougo)+"の変更を中止しました．"+model.str4Yy(V.iYougo)+"が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text=model.str4Yy(V.iYougo)+"の変更を中止しました．"+model.str4Yy(V.iYougo)+"が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox2.Text.Length>8)
			{
				model.BackUPSave(model.str4Yy(V.iYougo)+"変更");
				bool f1=false;

				n=listBox2.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox2.SelectedIndices[i];
					ii=int.Parse(listBox2.Items[l].ToString().Substring(0,8));
					V.dMatD[2,ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatD[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[2]=0;
				model.TList();
				frm2.textBox19.Text=k.ToString();
				
				frm2.textBox20.Text=string.Format("{0:E3}",V.dMatD[1,k]);
				frm2.textBox46.Text=string.Format("{0:E3}",V.dMatD[2,k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text=model.str4Yy(V.iYougo)+"を変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Heat-tab mass change (V.dMatD row 3), zero accepted. frm2 still receives rows 1 and 2
		/// only, so this value does not appear there.
		/// </summary>
		private void button24_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox2.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox14.Text);
				if(f < 0.0)
				{
					frm1.statusBarPanel4.Text="質量mの変更を中止しました．質量mが正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="質量mの変更を中止しました．質量mが正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox2.Text.Length>8)
			{
				model.BackUPSave("質量m変更");
				bool f1=false;

				n=listBox2.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox2.SelectedIndices[i];
					ii=int.Parse(listBox2.Items[l].ToString().Substring(0,8));
					V.dMatD[3,ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatD[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[2]=0;
				model.TList();
				frm2.textBox19.Text=k.ToString();
				
				frm2.textBox20.Text=string.Format("{0:E3}",V.dMatD[1,k]);
				frm2.textBox46.Text=string.Format("{0:E3}",V.dMatD[2,k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料の質量mを変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Specific heat Cp change (V.dMatD row 4). Zero is accepted and negative values are
		/// refused.
		/// </summary>
		private void button25_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox2.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox15.Text);
				if(f < 0.0)
				{
					frm1.statusBarPanel4.Text="比熱Cpの変更を中止しました．比熱Cpが正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="比熱Cpの変更を中止しました．比熱Cpが正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox2.Text.Length>8)
			{
				model.BackUPSave("比熱Cp変更");
				bool f1=false;

				n=listBox2.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox2.SelectedIndices[i];
					ii=int.Parse(listBox2.Items[l].ToString().Substring(0,8));
					V.dMatD[4,ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatD[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[2]=0;
				model.TList();
				frm2.textBox19.Text=k.ToString();
				
				frm2.textBox20.Text=string.Format("{0:E3}",V.dMatD[1,k]);
				frm2.textBox46.Text=string.Format("{0:E3}",V.dMatD[2,k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料の比熱Cpを変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Replaces all four heat properties of the selected materials. kx and ky must be positive,
		/// m and Cp non-negative, and all four are checked before anything is written.
		/// </summary>
		private void button19_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox2.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f1;
			try
			{
				f1=double.Parse(textBox6.Text);
				if(f1 <= 0.0)
				{
					frm1.statusBarPanel4.Text=model.str4Yx(V.iYougo)+"の変更を中止しました．"+model.str4Yx(V.iYougo)+"が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text=model.str4Yx(V.iYougo)+"の変更を中止しました．"+model.str4Yx(V.iYougo)+"が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			double f2;
			try
			{
				f2=double.Parse(textBox7.Text);
				if(f2 <= 0.0)
				{
					frm1.statusBarPanel4.Text=model.str4Yy(V.iYougo)+"の変更を中止しました．"+model.str4Yy(V.iYougo)+"が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text=model.str4Yy(V.iYougo)+"の変更を中止しました．"+model.str4Yy(V.iYougo)+"が正しくありません．0でない正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			double f3;
			try
			{
				f3=double.Parse(textBox14.Text);
				if(f3 < 0.0)
				{
					frm1.statusBarPanel4.Text="質量mの変更を中止しました．質量mが正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="質量mの変更を中止しました．質量mが正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			double f4;
			try
			{
				f4=double.Parse(textBox15.Text);
				if(f4 < 0.0)
				{
					frm1.statusBarPanel4.Text="比熱Cpの変更を中止しました．比熱Cpが正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
					model.WaitCursor(false,0);
					V.bWorkFlag=false;
					return;
				}
			}
			catch
			{
				frm1.statusBarPanel4.Text="比熱Cpの変更を中止しました．比熱Cpが正しくありません．正の実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox2.Text.Length>8)
			{
				model.BackUPSave(model.str3Y(V.iYougo)+"材料変更");
				bool f=false;

				n=listBox2.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox2.SelectedIndices[i];
					ii=int.Parse(listBox2.Items[l].ToString().Substring(0,8));
					V.dMatD[1,ii]=f1;
					V.dMatD[2,ii]=f2;
					V.dMatD[3,ii]=f3;
					V.dMatD[4,ii]=f4;
					for(l=1;l<=V.iNE;l++){ if(V.iMatD[l]==ii){ f=true; } }
					if(i==0){ k=ii; }
				}
				if(f){ V.bAFlag=false; }

				V.iNewList[2]=0;
				model.TList();
				frm2.textBox19.Text=k.ToString();
				
				frm2.textBox20.Text=string.Format("{0:E3}",V.dMatD[1,k]);
				frm2.textBox46.Text=string.Format("{0:E3}",V.dMatD[2,k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料の物性値を変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// d31 change (V.dMatP row 1). Any number that parses is accepted, of either sign, since
		/// piezo constants get no range check.
		/// </summary>
		private void button15_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox3.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox8.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text="d31の変更を中止しました．d31が正しくありません．実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox3.Text.Length>8)
			{
				model.BackUPSave("d31変更");
				bool f1=false;

				n=listBox3.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox3.SelectedIndices[i];
					ii=int.Parse(listBox3.Items[l].ToString().Substring(0,8));
					// Writes row 1 for each selected number; frm2 is then given all three rows of
					// the first one.
					V.dMatP[1,ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatP[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[3]=0;
				model.PList();
				frm2.textBox22.Text=k.ToString();
				frm2.textBox23.Text=string.Format("{0:E3}",V.dMatP[1,k]);
				frm2.textBox24.Text=string.Format("{0:E3}",V.dMatP[2,k]);
				frm2.textBox25.Text=string.Format("{0:E3}",V.dMatP[3,k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="ピエゾ材料のd31を変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// d33 change (V.dMatP row 2), parse check only.
		/// </summary>
		private void button14_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox3.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox9.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text="d33の変更を中止しました．d33が正しくありません．実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox3.Text.Length>8)
			{
				model.BackUPSave("d33変更");
				bool f1=false;

				n=listBox3.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox3.SelectedIndices[i];
					ii=int.Parse(listBox3.Items[l].ToString().Substring(0,8));
					V.dMatP[2,ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatP[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[3]=0;
				model.PList();
				frm2.textBox22.Text=k.ToString();
				frm2.textBox23.Text=string.Format("{0:E3}",V.dMatP[1,k]);
				frm2.textBox24.Text=string.Format("{0:E3}",V.dMatP[2,k]);
				frm2.textBox25.Text=string.Format("{0:E3}",V.dMatP[3,k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="ピエゾ材料のd33を変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// d15 change (V.dMatP row 3), parse check only.
		/// </summary>
		private void button16_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox3.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f;
			try
			{
				f=double.Parse(textBox10.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text="d15の変更を中止しました．d15が正しくありません．実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox3.Text.Length>8)
			{
				model.BackUPSave("d15変更");
				bool f1=false;

				n=listBox3.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox3.SelectedIndices[i];
					ii=int.Parse(listBox3.Items[l].ToString().Substring(0,8));
					V.dMatP[3,ii]=f;
					for(l=1;l<=V.iNE;l++){ if(V.iMatP[l]==ii){ f1=true; } }
					if(i==0){ k=ii; }
				}
				if(f1){ V.bAFlag=false; }

				V.iNewList[3]=0;
				model.PList();
				frm2.textBox22.Text=k.ToString();
				frm2.textBox23.Text=string.Format("{0:E3}",V.dMatP[1,k]);
				frm2.textBox24.Text=string.Format("{0:E3}",V.dMatP[2,k]);
				frm2.textBox25.Text=string.Format("{0:E3}",V.dMatP[3,k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="ピエゾ材料のd15を変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Replaces d31, d33 and d15 of the selected piezo materials. Each must parse, with no
		/// range check, and all three are parsed before the write.
		/// </summary>
		private void button18_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			if(listBox3.SelectedIndices.Count==0)
			{
				frm1.statusBarPanel4.Text="";
				V.bWorkFlag=false;
				return;
			}
			model.WaitCursor(true,0);		Application.DoEvents();		int i,l,ll,n;
			int ii=0,k=0;
			double f1;
			try
			{
				f1=double.Parse(textBox8.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text="d31の変更を中止しました．d31が正しくありません．実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			double f2;
			try
			{
				f2=double.Parse(textBox9.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text="d33の変更を中止しました．d33が正しくありません．実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			double f3;
			try
			{
				f3=double.Parse(textBox10.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text="d15の変更を中止しました．d15が正しくありません．実数を入力する必要があります．";	model.WriteLog();
				model.WaitCursor(false,0);
				V.bWorkFlag=false;
				return;
			}

			if(listBox3.Text.Length>8)
			{
				model.BackUPSave("ﾋﾟｴｿﾞ材料変更");
				bool f=false;

				n=listBox3.SelectedIndices.Count;
				for(i=0;i<=n-1;i++)
				{
					l=listBox3.SelectedIndices[i];
					ii=int.Parse(listBox3.Items[l].ToString().Substring(0,8));
					V.dMatP[1,ii]=f1;
					V.dMatP[2,ii]=f2;
					V.dMatP[3,ii]=f3;
					for(l=1;l<=V.iNE;l++){ if(V.iMatP[l]==ii){ f=true; } }
					if(i==0){ k=ii; }
				}
				if(f){ V.bAFlag=false; }

				V.iNewList[3]=0;
				model.PList();
				frm2.textBox22.Text=k.ToString();
				frm2.textBox23.Text=string.Format("{0:E3}",V.dMatP[1,k]);
				frm2.textBox24.Text=string.Format("{0:E3}",V.dMatP[2,k]);
				frm2.textBox25.Text=string.Format("{0:E3}",V.dMatP[3,k]);
				V.bDirtFlag=true;
			}
			
			frm1.statusBarPanel4.Text="ピエゾ材料の物性値を変更しました．";	model.WriteLog();
			model.WaitCursor(false,0);		V.bWorkFlag=false;
		}

		/// <summary>
		/// Resets the mechanical table to a single material in slot 1 with the first table row's
		/// values plus t=0.01, and clears every other slot up to V.iReNM. It needs no selection and
		/// asks for no confirmation; BackUPSave is called first.
		/// </summary>
		private void button21_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			model.BackUPSave("ﾒｶﾆｶﾙ材料ﾃﾞﾌｫﾙﾄ設定");

			// Puts the combo and the suggested number back to their start values to match the
			// one-material table.
			comboBox1.SelectedIndex=0;
			textBox11.Text="2";

			for(int i=2;i<=V.iReNM;i++)
			{
				V.dEE[i]=0.0;
				V.dPP[i]=0.0;
				V.dHH[i]=0.0;
				V.dBB[i]=0.0;
				V.dMM[i]=0.0;
				V.dEE[i]=0.0;
				V.iIDMatM[i]=0;
			}
			V.iNMatM=1;
			V.dEE[1]=2.10e11;
			V.dPP[1]=0.3;
			V.dHH[1]=0.01;
			V.dBB[1]=1.17e-5;
			V.dMM[1]=7.850e3;
			V.iIDMatM[1]=1;
			V.iNewList[1]=0;

			// Elements on material 1 keep it and all others drop to 0. V.iNNM is then recounted as
			// the number of elements still holding a mechanical material.
			for(int i=1;i<=V.iNE;i++){ if(V.iMatM[i]!=1){ V.iMatM[i]=0; } }
			V.iNNM=0;
			for(int i=1;i<=V.iNE;i++){ if(V.iMatM[i]!=0){ V.iNNM=V.iNNM+1; } }

			V.bWorkFlag=false;
			mdraw.RefreshDraw();
			model.MList();
			V.bDirtFlag=true;

			frm1.statusBarPanel4.Text="メカニカル材料リストをデフォルト値(鋼)にリセットしました．";	model.WriteLog();
		}

		/// <summary>
		/// Resets the heat table to slot 1 with kx = ky = 52.0, m 7850.0 and Cp 490.0, and marks
		/// every other slot up to V.iReNM undefined. Elements not on material 1 are unassigned, and
		/// V.iNNT is recounted like V.iNNM above.
		/// </summary>
		private void button22_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			model.BackUPSave(model.str3Y(V.iYougo)+"材料ﾃﾞﾌｫﾙﾄ設定");

			comboBox2.SelectedIndex=0;
			textBox12.Text="2";				//次回に定義する番号

			for(int i=2;i<=V.iReNM;i++)
			{
				V.iIDMatD[i]=0;
				for(int j=1;j<=2;j++)		{ V.dMatD[j,i]=0.0; }
			}
			V.iNMatD=1;
			V.dMatD[1,1]=52.0;
			V.dMatD[2,1]=52.0;
			V.dMatD[3,1]=7850.0;
			V.dMatD[4,1]=490.0;
			V.iIDMatD[1]=1;
			V.iNewList[2]=0;

			for(int i=1;i<=V.iNE;i++){ if(V.iMatD[i]!=1){ V.iMatD[i]=0; } }
			V.iNNT=0;
			for(int i=1;i<=V.iNE;i++){ if(V.iMatD[i]!=0){ V.iNNT=V.iNNT+1; } }

			V.bWorkFlag=false;
			mdraw.RefreshDraw();
			model.TList();
			V.bDirtFlag=true;

			frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料リストをデフォルト値(熱伝導：鋼)にリセットしました．";	model.WriteLog();
		}

		/// <summary>
		/// Resets the piezo table to slot 1 with the constants a new piezo material gets, clears
		/// the other slots and unassigns elements not on material 1. V.iNNP is then recounted.
		/// </summary>
		private void button23_Click(object sender, System.EventArgs e)
		{
			if(V.bWorkFlag){return;}
			V.bWorkFlag=true;

			model.BackUPSave("ﾋﾟｴｿﾞ材料ﾃﾞﾌｫﾙﾄ設定");

			textBox13.Text="2";			//次回に定義する番号

			for(int i=2;i<=V.iReNM;i++)
			{
				V.iIDMatP[i]=0;
				for(int j=1;j<=3;j++)		{ V.dMatP[j,i]=0.0; }
			}
			V.iNMatP=1;
			V.dMatP[1,1]=-1.95e-10;
			V.dMatP[2,1]=3.6e-10;
			V.dMatP[3,1]=6.8e-10;
			V.iIDMatP[1]=1;
			V.iNewList[0]=0;

			for(int i=1;i<=V.iNE;i++){ if(V.iMatP[i]!=1){ V.iMatP[i]=0; } }
			V.iNNP=0;
			for(int i=1;i<=V.iNE;i++){ if(V.iMatP[i]!=0){ V.iNNP=V.iNNP+1; } }

			V.bWorkFlag=false;
			mdraw.RefreshDraw();
			model.PList();
			V.bDirtFlag=true;

			frm1.statusBarPanel4.Text="ピエゾ材料リストをデフォルト値にリセットしました．";	model.WriteLog();
		}

		/// <summary>
		/// Hides the panel and clears V.bShowPList. Because button31 is the CancelButton, Esc does
		/// the same.
		/// </summary>
		private void button31_Click(object sender, System.EventArgs e)
		{
			V.bShowPList=false;
			this.Hide();
		}

		/// <summary>
		/// Calls all three list refreshers and blanks the status line. It touches no material data
		/// and does not take the busy flag.
		/// </summary>
		private void button20_Click(object sender, System.EventArgs e)
		{
			model.MList();
			model.TList();
			model.PList();
			frm1.statusBarPanel4.Text="";
		}

		/// <summary>
		/// Stores 0 and highlights this button. A redraw runs only when V.bDispSolid or
		/// V.bDispSolidP is set; otherwise only V.iColorMatSolid changes.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			V.iColorMatSolid=0;
			radioButton1.BackColor=Color.Lavender;
			radioButton2.BackColor=SystemColors.Control;
			radioButton3.BackColor=SystemColors.Control;
			radioButton4.BackColor=SystemColors.Control;

			if(V.bDispSolid | V.bDispSolidP){ mdraw.RefreshDraw(); }
		}

		/// <summary>
		/// Stores 1; the four radio buttons give 0 to 3 in the same order as the tabs, with the
		/// plain solid choice first.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			V.iColorMatSolid=1;
			radioButton1.BackColor=SystemColors.Control;
			radioButton2.BackColor=Color.Lavender;
			radioButton3.BackColor=SystemColors.Control;
			radioButton4.BackColor=SystemColors.Control;

			if(V.bDispSolid | V.bDispSolidP){ mdraw.RefreshDraw(); }
		}

		/// <summary>
		/// Stores 2, with the same redraw condition.
		/// </summary>
		private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			V.iColorMatSolid=2;
			radioButton1.BackColor=SystemColors.Control;
			radioButton2.BackColor=SystemColors.Control;
			radioButton3.BackColor=Color.Lavender;
			radioButton4.BackColor=SystemColors.Control;

			if(V.bDispSolid | V.bDispSolidP){ mdraw.RefreshDraw(); }
		}

		/// <summary>
		/// Stores 3, with the same redraw condition.
		/// </summary>
		private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
		{
			V.iColorMatSolid=3;
			radioButton1.BackColor=SystemColors.Control;
			radioButton2.BackColor=SystemColors.Control;
			radioButton3.BackColor=SystemColors.Control;
			radioButton4.BackColor=Color.Lavender;

			if(V.bDispSolid | V.bDispSolidP){ mdraw.RefreshDraw(); }
		}

		/// <summary>
		/// The colours matter to the hover handlers. Checked uses PaleGoldenrod, which they leave
		/// alone; unchecked uses V.CButton, which checkBox1_MouseLeave turns into
		/// SystemColors.Control.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBox1.Checked)
			{
				this.TopMost=true;
				V.bTopPanel[5]=true;
				checkBox1.BackColor=Color.PaleGoldenrod;
			}
			else
			{
				this.TopMost=false;
				V.bTopPanel[5]=false;
				checkBox1.BackColor=V.CButton;
			}
		}

		/// <summary>
		/// Records 10 in V.iTopPanel and re-applies the stored Top choice from V.bTopPanel[5] each
		/// time the form is activated.
		/// </summary>
		private void Form10_Activated(object sender, System.EventArgs e)
		{
			V.iTopPanel=10;
			if(V.bTopPanel[5]){ this.TopMost=true; }
			else			  { this.TopMost=false; }
		}
		
		/// <summary>
		/// Does not set e.Cancel, so the close goes ahead; it only clears V.bShowPList.
		/// </summary>
		private void Form10_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			V.bShowPList=false;
		}
		#region ボタン色の切り替え
		/// <summary>
		/// Hover highlight, used the same way by every button handler below. It swaps only between
		/// SystemColors.Control and V.CButton, so a control painted another colour keeps that
		/// colour.
		/// </summary>
		private void button1_MouseEnter(object sender, System.EventArgs e)
		{
			if(button1.BackColor==SystemColors.Control){ button1.BackColor=V.CButton; }
		}

		private void button1_MouseLeave(object sender, System.EventArgs e)
		{
			if(button1.BackColor==V.CButton){ button1.BackColor=SystemColors.Control; }
		}

		private void button21_MouseEnter(object sender, System.EventArgs e)
		{
			if(button21.BackColor==SystemColors.Control){ button21.BackColor=V.CButton; }
		}

		private void button21_MouseLeave(object sender, System.EventArgs e)
		{
			if(button21.BackColor==V.CButton){ button21.BackColor=SystemColors.Control; }
		}

		private void button2_MouseEnter(object sender, System.EventArgs e)
		{
			if(button2.BackColor==SystemColors.Control){ button2.BackColor=V.CButton; }
		}

		private void button2_MouseLeave(object sender, System.EventArgs e)
		{
			if(button2.BackColor==V.CButton){ button2.BackColor=SystemColors.Control; }
		}

		private void button3_MouseEnter(object sender, System.EventArgs e)
		{
			if(button3.BackColor==SystemColors.Control){ button3.BackColor=V.CButton; }
		}

		private void button3_MouseLeave(object sender, System.EventArgs e)
		{
			if(button3.BackColor==V.CButton){ button3.BackColor=SystemColors.Control; }
		}

		private void button4_MouseEnter(object sender, System.EventArgs e)
		{
			if(button4.BackColor==SystemColors.Control){ button4.BackColor=V.CButton; }
		}

		private void button4_MouseLeave(object sender, System.EventArgs e)
		{
			if(button4.BackColor==V.CButton){ button4.BackColor=SystemColors.Control; }
		}

		private void button5_MouseEnter(object sender, System.EventArgs e)
		{
			if(button5.BackColor==SystemColors.Control){ button5.BackColor=V.CButton; }
		}

		private void button5_MouseLeave(object sender, System.EventArgs e)
		{
			if(button5.BackColor==V.CButton){ button5.BackColor=SystemColors.Control; }
		}

		private void button6_MouseEnter(object sender, System.EventArgs e)
		{
			if(button6.BackColor==SystemColors.Control){ button6.BackColor=V.CButton; }
		}

		private void button6_MouseLeave(object sender, System.EventArgs e)
		{
			if(button6.BackColor==V.CButton){ button6.BackColor=SystemColors.Control; }
		}

		private void button7_MouseEnter(object sender, System.EventArgs e)
		{
			if(button7.BackColor==SystemColors.Control){ button7.BackColor=V.CButton; }
		}

		private void button7_MouseLeave(object sender, System.EventArgs e)
		{
			if(button7.BackColor==V.CButton){ button7.BackColor=SystemColors.Control; }
		}

		private void button17_MouseEnter(object sender, System.EventArgs e)
		{
			if(button17.BackColor==SystemColors.Control){ button17.BackColor=V.CButton; }
		}

		private void button17_MouseLeave(object sender, System.EventArgs e)
		{
			if(button17.BackColor==V.CButton){ button17.BackColor=SystemColors.Control; }
		}

		/// <summary>
		/// For radio buttons, the selected one is Lavender and is left alone by this rule, while
		/// the others are highlighted.
		/// </summary>
		private void radioButton1_MouseEnter(object sender, System.EventArgs e)
		{
			if(radioButton1.BackColor==SystemColors.Control){ radioButton1.BackColor=V.CButton; }
		}

		private void radioButton1_MouseLeave(object sender, System.EventArgs e)
		{
			if(radioButton1.BackColor==V.CButton){ radioButton1.BackColor=SystemColors.Control; }
		}

		private void radioButton2_MouseEnter(object sender, System.EventArgs e)
		{
			if(radioButton2.BackColor==SystemColors.Control){ radioButton2.BackColor=V.CButton; }
		}

		private void radioButton2_MouseLeave(object sender, System.EventArgs e)
		{
			if(radioButton2.BackColor==V.CButton){ radioButton2.BackColor=SystemColors.Control; }
		}

		private void radioButton3_MouseEnter(object sender, System.EventArgs e)
		{
			if(radioButton3.BackColor==SystemColors.Control){ radioButton3.BackColor=V.CButton; }
		}

		private void radioButton3_MouseLeave(object sender, System.EventArgs e)
		{
			if(radioButton3.BackColor==V.CButton){ radioButton3.BackColor=SystemColors.Control; }
		}

		private void radioButton4_MouseEnter(object sender, System.EventArgs e)
		{
			if(radioButton4.BackColor==SystemColors.Control){ radioButton4.BackColor=V.CButton; }
		}

		private void radioButton4_MouseLeave(object sender, System.EventArgs e)
		{
			if(radioButton4.BackColor==V.CButton){ radioButton4.BackColor=SystemColors.Control; }
		}

		private void button20_MouseEnter(object sender, System.EventArgs e)
		{
			if(button20.BackColor==SystemColors.Control){ button20.BackColor=V.CButton; }
		}

		private void button20_MouseLeave(object sender, System.EventArgs e)
		{
			if(button20.BackColor==V.CButton){ button20.BackColor=SystemColors.Control; }
		}

		private void button31_MouseEnter(object sender, System.EventArgs e)
		{
			if(button31.BackColor==SystemColors.Control){ button31.BackColor=V.CButton; }
		}

		private void button31_MouseLeave(object sender, System.EventArgs e)
		{
			if(button31.BackColor==V.CButton){ button31.BackColor=SystemColors.Control; }
		}

		/// <summary>
		/// When checkBox1 is unchecked its colour already equals V.CButton, so entering changes
		/// nothing and leaving sets it to SystemColors.Control.
		/// </summary>
		private void checkBox1_MouseEnter(object sender, System.EventArgs e)
		{
			if(checkBox1.BackColor==SystemColors.Control){ checkBox1.BackColor=V.CButton; }
		}

		private void checkBox1_MouseLeave(object sender, System.EventArgs e)
		{
			if(checkBox1.BackColor==V.CButton){ checkBox1.BackColor=SystemColors.Control; }
		}

		private void button8_MouseEnter(object sender, System.EventArgs e)
		{
			if(button8.BackColor==SystemColors.Control){ button8.BackColor=V.CButton; }
		}

		private void button8_MouseLeave(object sender, System.EventArgs e)
		{
			if(button8.BackColor==V.CButton){ button8.BackColor=SystemColors.Control; }
		}

		private void button22_MouseEnter(object sender, System.EventArgs e)
		{
			if(button22.BackColor==SystemColors.Control){ button22.BackColor=V.CButton; }
		}

		private void button22_MouseLeave(object sender, System.EventArgs e)
		{
			if(button22.BackColor==V.CButton){ button22.BackColor=SystemColors.Control; }
		}

		private void button9_MouseEnter(object sender, System.EventArgs e)
		{
			if(button9.BackColor==SystemColors.Control){ button9.BackColor=V.CButton; }
		}

		private void button9_MouseLeave(object sender, System.EventArgs e)
		{
			if(button9.BackColor==V.CButton){ button9.BackColor=SystemColors.Control; }
		}

		private void button11_MouseEnter(object sender, System.EventArgs e)
		{
			if(button11.BackColor==SystemColors.Control){ button11.BackColor=V.CButton; }
		}

		private void button11_MouseLeave(object sender, System.EventArgs e)
		{
			if(button11.BackColor==V.CButton){ button11.BackColor=SystemColors.Control; }
		}

		private void button10_MouseEnter(object sender, System.EventArgs e)
		{
			if(button10.BackColor==SystemColors.Control){ button10.BackColor=V.CButton; }
		}

		private void button10_MouseLeave(object sender, System.EventArgs e)
		{
			if(button10.BackColor==V.CButton){ button10.BackColor=SystemColors.Control; }
		}

		private void button24_MouseEnter(object sender, System.EventArgs e)
		{
			if(button24.BackColor==SystemColors.Control){ button24.BackColor=V.CButton; }
		}

		private void button24_MouseLeave(object sender, System.EventArgs e)
		{
			if(button24.BackColor==V.CButton){ button24.BackColor=SystemColors.Control; }
		}

		private void button25_MouseEnter(object sender, System.EventArgs e)
		{
			if(button25.BackColor==SystemColors.Control){ button25.BackColor=V.CButton; }
		}

		private void button25_MouseLeave(object sender, System.EventArgs e)
		{
			if(button25.BackColor==V.CButton){ button25.BackColor=SystemColors.Control; }
		}

		private void button19_MouseEnter(object sender, System.EventArgs e)
		{
			if(button19.BackColor==SystemColors.Control){ button19.BackColor=V.CButton; }
		}

		private void button19_MouseLeave(object sender, System.EventArgs e)
		{
			if(button19.BackColor==V.CButton){ button19.BackColor=SystemColors.Control; }
		}

		/// <summary>
		/// Unlike the buttons, the hint label changes colour unconditionally: SystemColors.Info on
		/// enter, and Control on leave.
		/// </summary>
		private void label187_MouseEnter(object sender, System.EventArgs e)
		{
			label187.BackColor=System.Drawing.SystemColors.Info;
		}

		private void label187_MouseLeave(object sender, System.EventArgs e)
		{
			label187.BackColor=System.Drawing.SystemColors.Control;
		}

		private void button13_MouseEnter(object sender, System.EventArgs e)
		{
			if(button13.BackColor==SystemColors.Control){ button13.BackColor=V.CButton; }
		}

		private void button13_MouseLeave(object sender, System.EventArgs e)
		{
			if(button13.BackColor==V.CButton){ button13.BackColor=SystemColors.Control; }
		}

		private void button23_MouseEnter(object sender, System.EventArgs e)
		{
			if(button23.BackColor==SystemColors.Control){ button23.BackColor=V.CButton; }
		}

		private void button23_MouseLeave(object sender, System.EventArgs e)
		{
			if(button23.BackColor==V.CButton){ button23.BackColor=SystemColors.Control; }
		}

		private void button12_MouseEnter(object sender, System.EventArgs e)
		{
			if(button12.BackColor==SystemColors.Control){ button12.BackColor=V.CButton; }
		}

		private void button12_MouseLeave(object sender, System.EventArgs e)
		{
			if(button12.BackColor==V.CButton){ button12.BackColor=SystemColors.Control; }
		}

		private void button15_MouseEnter(object sender, System.EventArgs e)
		{
			if(button15.BackColor==SystemColors.Control){ button15.BackColor=V.CButton; }
		}

		private void button15_MouseLeave(object sender, System.EventArgs e)
		{
			if(button15.BackColor==V.CButton){ button15.BackColor=SystemColors.Control; }
		}

		private void button14_MouseEnter(object sender, System.EventArgs e)
		{
			if(button14.BackColor==SystemColors.Control){ button14.BackColor=V.CButton; }
		}

		private void button14_MouseLeave(object sender, System.EventArgs e)
		{
			if(button14.BackColor==V.CButton){ button14.BackColor=SystemColors.Control; }
		}

		private void button16_MouseEnter(object sender, System.EventArgs e)
		{
			if(button16.BackColor==SystemColors.Control){ button16.BackColor=V.CButton; }
		}

		private void button16_MouseLeave(object sender, System.EventArgs e)
		{
			if(button16.BackColor==V.CButton){ button16.BackColor=SystemColors.Control; }
		}

		private void button18_MouseEnter(object sender, System.EventArgs e)
		{
			if(button18.BackColor==SystemColors.Control){ button18.BackColor=V.CButton; }
		}

		private void button18_MouseLeave(object sender, System.EventArgs e)
		{
			if(button18.BackColor==V.CButton){ button18.BackColor=SystemColors.Control; }
		}
		#endregion

	}
}
