/*
 * A settings panel for the external PolarEXT library that copies its controls into the shared
 * static V, and on request replaces the library file beside the executable and restarts the
 * program. WriteBack is the single gate: it rejects a bad value count before touching V, and both
 * the OK button and the dll copy button call it first. The dll copy runs in a fixed order: write
 * settings, copy the file, back up the model and file names to the user data folder, start a new
 * process, and only then close Form1. Each step that fails reports on the status bar and stops the
 * later steps.
 */
namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;

	//--------------------------------------------
	//
	//        Form16 外部ﾗｲﾌﾞﾗﾘ(PolarEXT)の設定
	//
	//--------------------------------------------

	/// <summary>
	/// Tools menu, external program (Form1 menuItem70, toolbar button 43), which fills the panel
	/// from V: checkBox2 V.bExtDll (call PolarEXT.dll during the calculation), comboBox1 the
	/// function V.iPolarF (PolarF1 to PolarF10), checkBox1 V.bVWout with textBox11 V.strVWout and
	/// textBox12 V.iVWout (write that many PolarEXT values to a file), textBox13 V.strEXTE (the
	/// PolarEXT.dll the user built, to be copied beside PolarFEM). OK writes them back; the dll
	/// copy button also copies the dll and restarts PolarFEM, because a dll once loaded stays in
	/// use until the program ends.
	/// </summary>
	public class Form16 : System.Windows.Forms.Form
	{
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.CheckBox checkBox2;
		public System.Windows.Forms.ComboBox comboBox1;
		public System.Windows.Forms.TextBox textBox11;
		public System.Windows.Forms.TextBox textBox12;
		public System.Windows.Forms.TextBox textBox13;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label label19;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		public System.Windows.Forms.Button button3;
		public System.Windows.Forms.Button button4;
		public System.Windows.Forms.Button button31;
		public System.Windows.Forms.ToolTip toolTip1;
		public System.Windows.Forms.ToolTip toolTip2;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// frm1, model and caution are public and never assigned in this class; every button
		/// handler dereferences them, so the owner must set them before the panel is used.
		/// </summary>
		public Form1 frm1;
		public Model model;
		public Caution caution;

		public Form16()
		{
			//
			// Windows Form デザイナのサポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// Only hides the panel and clears V.bShowEXT, so the instance stays usable.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			V.bShowEXT = false;
			this.Hide();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button31 = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// checkBox2
			// 
			this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox2.Location = new System.Drawing.Point(8, 8);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(168, 22);
			this.checkBox2.TabIndex = 0;
			this.checkBox2.Text = "PolarEXTを使用";
			this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox2, "計算中にPolarEXT.dllの関数を呼び出す");
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// label19
			// 
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.ForeColor = System.Drawing.Color.Navy;
			this.label19.Location = new System.Drawing.Point(188, 10);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(128, 18);
			this.label19.TabIndex = 20;
			this.label19.Text = "PolarEXTについて";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 21;
			this.label1.Text = "使用する関数：";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
			"PolarF1",
			"PolarF2",
			"PolarF3",
			"PolarF4",
			"PolarF5",
			"PolarF6",
			"PolarF7",
			"PolarF8",
			"PolarF9",
			"PolarF10"});
			this.comboBox1.Location = new System.Drawing.Point(108, 38);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(96, 20);
			this.comboBox1.TabIndex = 1;
			this.toolTip2.SetToolTip(this.comboBox1, "PolarEXT.dll内で使用する関数（PolarF1～PolarF10）");
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.Location = new System.Drawing.Point(8, 68);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(168, 22);
			this.checkBox1.TabIndex = 2;
			this.checkBox1.Text = "変数値をﾌｧｲﾙに出力";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox1, "PolarEXTが返す変数値(VWOUT)をｲﾝｸﾘﾒﾝﾄごとにﾌｧｲﾙに出力");
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(188, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 22;
			this.label3.Text = "変数の数：";
			// 
			// textBox12
			// 
			this.textBox12.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox12.Location = new System.Drawing.Point(256, 69);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(60, 19);
			this.textBox12.TabIndex = 3;
			this.textBox12.Text = "5";
			this.toolTip2.SetToolTip(this.textBox12, "出力する変数値の数（1以上の整数）");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 99);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 23;
			this.label2.Text = "出力ﾌｧｲﾙ：";
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(80, 96);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(184, 19);
			this.textBox11.TabIndex = 4;
			this.toolTip2.SetToolTip(this.textBox11, "変数値を出力するﾌｧｲﾙ");
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(268, 95);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(48, 21);
			this.button2.TabIndex = 5;
			this.button2.Text = "参照...";
			this.toolTip2.SetToolTip(this.button2, "変数値を出力するﾌｧｲﾙの参照");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 127);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 24;
			this.label4.Text = "dllﾌｧｲﾙ：";
			// 
			// textBox13
			// 
			this.textBox13.Location = new System.Drawing.Point(80, 124);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(184, 19);
			this.textBox13.TabIndex = 6;
			this.toolTip2.SetToolTip(this.textBox13, "作成したPolarEXT.dll（PolarFEMのﾌｫﾙﾀﾞへｺﾋﾟｰします）");
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(268, 123);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(48, 21);
			this.button3.TabIndex = 7;
			this.button3.Text = "参照...";
			this.toolTip2.SetToolTip(this.button3, "作成したPolarEXT.dllの参照");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(8, 154);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(308, 24);
			this.button4.TabIndex = 8;
			this.button4.Text = "dllｺﾋﾟｰ実行（PolarFEMを再起動）";
			this.toolTip2.SetToolTip(this.button4, "設定してPolarEXT.dllをｺﾋﾟｰし、PolarFEMを再起動（ﾓﾃﾞﾙとﾛｸﾞは自動回復）");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(8, 188);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(96, 24);
			this.button1.TabIndex = 9;
			this.button1.Text = "OK";
			this.toolTip2.SetToolTip(this.button1, "設定して閉じる");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(220, 188);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(96, 24);
			this.button31.TabIndex = 10;
			this.button31.Text = "閉じる";
			this.toolTip2.SetToolTip(this.button31, "設定せずに閉じる");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 30000;
			this.toolTip1.InitialDelay = 100;
			// 
			// toolTip2
			// 
			this.toolTip2.Active = false;
			// 
			// Form16
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(324, 220);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.textBox13);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.textBox11);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox12);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.checkBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form16";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "外部ﾌﾟﾛｸﾞﾗﾑ(PolarEXT)";
			this.TopMost = true;
			this.Activated += new System.EventHandler(this.Form16_Activated);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		private void Form16_Activated(object sender, System.EventArgs e)
		{
			// Entry 9 of V.bTopPanel is only read here, so whether this panel stays on top is
			// decided elsewhere each time it is activated.
			V.iTopPanel = 16;
			if (V.bTopPanel[9])
			{
				this.TopMost = true;
			}
			else
			{
				this.TopMost = false;
			}
		}


		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the colour changes here; V.bVWout is written when OK or the dll copy button
			// calls WriteBack.
			if (this.checkBox1.Checked)
			{
				this.checkBox1.BackColor = Color.PaleGoldenrod;
			}
			else
			{
				this.checkBox1.BackColor = V.CButton;
			}
		}


		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkBox2.Checked)
			{
				this.checkBox2.BackColor = Color.PaleGoldenrod;
			}
			else
			{
				this.checkBox2.BackColor = V.CButton;
			}
		}


		/// <summary>
		/// Writes the panel back to V. The number of values must be a whole number of at least 1
		/// (Calc.CallDll allocates that many); otherwise nothing is written and false is returned.
		/// </summary>
		private bool WriteBack()
		{
			int n;
			try
			{
				// int.Parse throws on empty, non-numeric, decimal or overflowing text, and the
				// catch turns all of these into 0 so the test below rejects them; "2.5" gives 0,
				// "-3" stays -3, and both are refused, while "7" is kept.
				n = int.Parse(this.textBox12.Text);
			}
			catch
			{
				n = 0;
			}
			if (n < 1)
			{
				frm1.statusBarPanel4.Text = "外部ﾌﾟﾛｸﾞﾗﾑの設定を中止しました．変数の数には正の整数を入力する必要があります．";
				model.WriteLog();
				return false;
			}
			// V is written only after the count has passed, so a refused count leaves every
			// setting as it was.
			V.bExtDll = this.checkBox2.Checked;
			V.bVWout = this.checkBox1.Checked;
			V.iVWout = n;
			V.strVWout = this.textBox11.Text;
			V.strEXTE = this.textBox13.Text;
			// SelectedIndex is -1 when nothing is chosen, which gives 0 and is raised to 1
			// (PolarF1); index 9 gives 10 (PolarF10).
			V.iPolarF = this.comboBox1.SelectedIndex + 1;
			if (V.iPolarF < 1)
			{
				V.iPolarF = 1;
			}
			// The model is marked changed on every successful write, even when no value differs.
			V.bDirtFlag = true;
			return true;
		}


		private void button1_Click(object sender, System.EventArgs e)
		{
			// While V.bWorkFlag is set, the click does nothing, not even a status message.
			if (V.bWorkFlag)
			{
				return;
			}
			if (!WriteBack())
			{
				return;
			}
			frm1.statusBarPanel4.Text = "外部ﾌﾟﾛｸﾞﾗﾑ(PolarEXT)を設定しました．";
			model.WriteLog();
			V.bShowEXT = false;
			this.Hide();
		}


		private void button2_Click(object sender, System.EventArgs e)
		{
			this.saveFileDialog1.Title = "PolarEXT変数値出力ﾌｧｲﾙ";
			this.saveFileDialog1.Filter = "ﾃｷｽﾄﾌｧｲﾙ(*.txt)|*.txt|すべてのﾌｧｲﾙ(*.*)|*.*";
			this.saveFileDialog1.FilterIndex = 1;
			this.saveFileDialog1.DefaultExt = "txt";
			// An existing file can be picked without a prompt; only its name is taken, and nothing
			// is written here.
			this.saveFileDialog1.OverwritePrompt = false;
			this.saveFileDialog1.FileName = "";
			// The ShowPanel(false, 1) and ShowPanel(true, 1) calls bracket the dialog and run on
			// both the OK and cancel paths.
			model.ShowPanel(false, 1);
			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.textBox11.Text = this.saveFileDialog1.FileName;
			}
			model.ShowPanel(true, 1);
		}


		private void button3_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog1.Title = "作成したPolarEXT.dllの参照";
			this.openFileDialog1.Filter = "dllﾌｧｲﾙ(*.dll)|*.dll|すべてのﾌｧｲﾙ(*.*)|*.*";
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.FileName = "";
			model.ShowPanel(false, 1);
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.textBox13.Text = this.openFileDialog1.FileName;
			}
			model.ShowPanel(true, 1);
		}


		/// <summary>
		/// dll copy: writes the settings to V, copies the user's dll beside PolarFEM under the name
		/// DllImport("PolarEXT") loads (PolarEXT.dll; libPolarEXT.so under Mono off Windows) and
		/// restarts PolarFEM with "$delete". Before the restart the model goes to
		/// PolarMBAK.mdl and PolarMFS.txt keeps the file name and the log name; Form1_Load reads
		/// them back, deletes them and reopens this panel. V.bRebootE lets Form1_Closing skip
		/// its unsaved-model prompt and keep the log for the new instance.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			if (!WriteBack())
			{
				return;
			}
			// WriteBack has already stored the settings, so an empty dll path stops the copy but
			// keeps them.
			if (V.strEXTE == "")
			{
				frm1.statusBarPanel4.Text = "dllｺﾋﾟｰを中止しました．ｺﾋﾟｰするdllﾌｧｲﾙを指定する必要があります．";
				model.WriteLog();
				return;
			}
			caution.Text = "dllｺﾋﾟｰ実行";
			caution.label1.Text = "PolarEXT.dllをｺﾋﾟｰしてPolarFEMを再起動します．続けますか？";
			caution.label2.Text = "(モデルとログは再起動後に自動的に回復されます)";
			// The answer is read from V.bYes, not from the dialog result.
			caution.ShowDialog();
			if (!V.bYes)
			{
				return;
			}
			// A backslash separator means Windows and the name PolarEXT.dll; any other platform
			// gets libPolarEXT.so.
			string dll = System.IO.Path.DirectorySeparatorChar == '\\' ? "PolarEXT.dll" : "libPolarEXT.so";
			try
			{
				// The loaded library is removed first, so that this process keeps its own mapping;
				// it stays when the chosen file is not there to be copied.
				if (System.IO.File.Exists(V.strEXTE)) System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, dll));
				// The delete sits in the same try, so a failed delete or copy, such as a missing
				// source or a read-only folder, stops before any restart file is written.
				System.IO.File.Copy(V.strEXTE, System.IO.Path.Combine(Application.StartupPath, dll), true);
			}
			catch
			{
				frm1.statusBarPanel4.Text = "dllｺﾋﾟｰに失敗しました．" + V.strEXTE + "を" + dll + "にｺﾋﾟｰできません．";
				model.WriteLog();
				return;
			}
			// FreeFile returns an unused Visual Basic file number; fn is taken again after the
			// first file is closed.
			int fn = FileSystem.FreeFile();
			try
			{
				FileSystem.FileOpen(fn, Application.UserAppDataPath + "\\PolarMBAK.mdl", OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
				bool err = model.bSaveModel(fn, false, true);
				FileSystem.FileClose(fn);
				// bSaveModel returns true on failure, so err set means the backup is incomplete
				// and no restart follows.
				if (err)
				{
					frm1.statusBarPanel4.Text = "PolarFEMの再起動を中止しました．モデルのﾊﾞｯｸｱｯﾌﾟに失敗しました．";
					model.WriteLog();
					return;
				}
				fn = FileSystem.FreeFile();
				FileSystem.FileOpen(fn, Application.UserAppDataPath + "\\PolarMFS.txt", OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
				FileSystem.PrintLine(fn, V.strOWFile);
				FileSystem.PrintLine(fn, V.strLogName);
				FileSystem.FileClose(fn);
				// The display settings go to PolarVBAK.txt, which Form1_Load reads after the restart.
				model.bSaveDisplay(false);
			}
			catch
			{
				// fn holds whichever file number was open when the exception was thrown.
				FileSystem.FileClose(fn);
				frm1.statusBarPanel4.Text = "PolarFEMの再起動を中止しました．再起動用ﾌｧｲﾙを書き込めません．";
				model.WriteLog();
				return;
			}
			frm1.statusBarPanel4.Text = "PolarEXT.dllをｺﾋﾟｰしました．PolarFEMを再起動します．";
			model.WriteLog();
			try
			{
				// If Start throws, the new dll and the restart files are already in place, and
				// this instance keeps running.
				System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "PolarFEM.exe"), "$delete");
			}
			catch
			{
				frm1.statusBarPanel4.Text = "PolarFEMを再起動できませんでした．PolarEXT.dllは次の起動から使用されます．";
				model.WriteLog();
				return;
			}
			// The flag is set only after the new process has started, so a failed start leaves the
			// normal close behaviour.
			V.bRebootE = true;
			frm1.Close();
		}


		private void button31_Click(object sender, System.EventArgs e)
		{
			// Unlike OK, closing writes nothing to V, so the panel's edits are dropped from the
			// settings.
			V.bShowEXT = false;
			this.Hide();
		}
	}
}
