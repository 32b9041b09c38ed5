/*
 * Runs saved model files as batch calculations in separate PolarFEM processes, so the model open
 * in this window stays as it is. button1 picks one of four status slots, starts PolarFEM with
 * "$batch", the calculation kind and the file path, and watches the process exit; BatchEnd then
 * marks the slot by the exit code. RunBatch is the other half, run inside that child: it reads the
 * file, runs the chosen calculation, saves [case].out and returns 0 or 1 as the exit code. A slot
 * counts as busy only while its state label's ForeColor is Aqua, and that colour is the only
 * record of which runs are in progress.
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
	//        Form17 バッチ計算
	//
	//--------------------------------------------

	/// <summary>
	/// Tools menu, batch calculation (Form1 menuItem75, toolbar button 42). A saved model file
	/// (label7, .mdl or .out) is read by another PolarFEM, calculated through calc as the
	/// calculation panel's run buttons do, and the results are written to [case].out beside the
	/// model; the model being edited is not touched. label9 to label12 show the case names and label13,
	/// label15, label16, label17 their state, Aqua while the run is going. radioButton1 to
	/// radioButton3 choose the calculation (deformation, the physics of V.iYougo, piezo coupled).
	/// </summary>
	public class Form17 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label label9;
		public System.Windows.Forms.Label label10;
		public System.Windows.Forms.Label label11;
		public System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label label13;
		public System.Windows.Forms.Label label15;
		public System.Windows.Forms.Label label16;
		public System.Windows.Forms.Label label17;
		public System.Windows.Forms.Label label19;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.RadioButton radioButton2;
		public System.Windows.Forms.RadioButton radioButton3;
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.CheckBox checkBox2;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		public System.Windows.Forms.Button button3;
		public System.Windows.Forms.Button button31;
		public System.Windows.Forms.ToolTip toolTip1;
		public System.Windows.Forms.ToolTip toolTip2;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// None of these four is set in this class; the handlers use frm1 and model, and RunBatch
		/// also needs frm3 and calc.
		/// </summary>
		public Form1 frm1;
		public Form3 frm3;
		public Model model;
		public Calc calc;

		public Form17()
		{
			//
			// Windows Form デザイナのサポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// Only hides the panel and clears V.bShowBatch.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			V.bShowBatch = false;
			this.Hide();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button31 = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 20;
			this.label1.Text = "ﾓﾃﾞﾙﾃﾞｰﾀ：";
			// 
			// label19
			// 
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.ForeColor = System.Drawing.Color.Navy;
			this.label19.Location = new System.Drawing.Point(164, 10);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(128, 18);
			this.label19.TabIndex = 21;
			this.label19.Text = "ﾊﾞｯﾁ計算について";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Location = new System.Drawing.Point(8, 32);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(284, 32);
			this.label7.TabIndex = 22;
			this.toolTip2.SetToolTip(this.label7, "ﾊﾞｯﾁ計算するﾓﾃﾞﾙﾃﾞｰﾀ(.mdl/.out)");
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(8, 68);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(88, 22);
			this.button2.TabIndex = 1;
			this.button2.Text = "参照...";
			this.toolTip2.SetToolTip(this.button2, "保存済みのﾓﾃﾞﾙﾃﾞｰﾀ(.mdl/.out)を指定");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(104, 68);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(88, 22);
			this.button3.TabIndex = 2;
			this.button3.Text = "保存...";
			this.toolTip2.SetToolTip(this.button3, "現在のﾓﾃﾞﾙをﾌｧｲﾙに保存して指定（ﾒﾆｭｰの名前を付けて保存と同じ）");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(8, 96);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(284, 42);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "計算";
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(8, 16);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(64, 18);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "変形";
			this.toolTip2.SetToolTip(this.radioButton1, "変形計算の実行");
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(80, 16);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(88, 18);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "熱伝導";
			this.toolTip2.SetToolTip(this.radioButton2, "熱伝導計算の実行");
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(176, 16);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(100, 18);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "ﾋﾟｴｿﾞ連成";
			this.toolTip2.SetToolTip(this.radioButton3, "ﾋﾟｴｿﾞ連成計算の実行");
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(8, 144);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(284, 24);
			this.button1.TabIndex = 0;
			this.button1.Text = "ﾊﾞｯﾁ計算実行";
			this.toolTip2.SetToolTip(this.button1, "指定したﾓﾃﾞﾙﾃﾞｰﾀのﾊﾞｯﾁ計算を開始（結果は[ｹｰｽ名].outに出力）");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Location = new System.Drawing.Point(8, 174);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(284, 104);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "ﾊﾞｯﾁ計算（ｹｰｽ名／状態）";
			// 
			// label9
			// 
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.Location = new System.Drawing.Point(8, 18);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(180, 18);
			this.label9.TabIndex = 0;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Black;
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.ForeColor = System.Drawing.Color.White;
			this.label13.Location = new System.Drawing.Point(192, 18);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(84, 18);
			this.label13.TabIndex = 1;
			// 
			// label10
			// 
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label10.Location = new System.Drawing.Point(8, 39);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(180, 18);
			this.label10.TabIndex = 2;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Black;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.ForeColor = System.Drawing.Color.White;
			this.label15.Location = new System.Drawing.Point(192, 39);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(84, 18);
			this.label15.TabIndex = 3;
			// 
			// label11
			// 
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Location = new System.Drawing.Point(8, 60);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(180, 18);
			this.label11.TabIndex = 4;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.Black;
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label16.ForeColor = System.Drawing.Color.White;
			this.label16.Location = new System.Drawing.Point(192, 60);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(84, 18);
			this.label16.TabIndex = 5;
			// 
			// label12
			// 
			this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label12.Location = new System.Drawing.Point(8, 81);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(180, 18);
			this.label12.TabIndex = 6;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Black;
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label17.ForeColor = System.Drawing.Color.White;
			this.label17.Location = new System.Drawing.Point(192, 81);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(84, 18);
			this.label17.TabIndex = 7;
			// 
			// checkBox2
			// 
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Location = new System.Drawing.Point(8, 284);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(180, 18);
			this.checkBox2.TabIndex = 5;
			this.checkBox2.Text = "終了をｽﾃｰﾀｽﾊﾞｰに表示";
			this.toolTip2.SetToolTip(this.checkBox2, "ﾊﾞｯﾁ計算の終了をｽﾃｰﾀｽﾊﾞｰとﾛｸﾞに表示");
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Location = new System.Drawing.Point(8, 308);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(284, 3);
			this.label2.TabIndex = 23;
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(96, 318);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(92, 24);
			this.button31.TabIndex = 6;
			this.button31.Text = "閉じる";
			this.toolTip2.SetToolTip(this.button31, "ﾊﾞｯﾁ計算ﾊﾟﾈﾙを閉じる（実行中の計算は続きます）");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox1.Location = new System.Drawing.Point(260, 318);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(32, 24);
			this.checkBox1.TabIndex = 7;
			this.checkBox1.Text = "Top";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip2.SetToolTip(this.checkBox1, "ﾊﾟﾈﾙを画面トップに表示");
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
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
			// Form17
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(300, 350);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form17";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ﾊﾞｯﾁ計算";
			this.TopMost = true;
			this.Activated += new System.EventHandler(this.Form17_Activated);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		private void Form17_Activated(object sender, System.EventArgs e)
		{
			// Entry 8 of V.bTopPanel is the one checkBox1 writes, so the Top choice survives
			// hiding and reactivating the panel.
			V.iTopPanel = 17;
			if (V.bTopPanel[8])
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
			if (this.checkBox1.Checked)
			{
				this.TopMost = true;
				// Storing the choice in V lets Form17_Activated apply it again on the next
				// activation.
				V.bTopPanel[8] = true;
				this.checkBox1.BackColor = Color.PaleGoldenrod;
			}
			else
			{
				this.TopMost = false;
				V.bTopPanel[8] = false;
				this.checkBox1.BackColor = V.CButton;
			}
		}


		/// <summary>
		/// Names a saved model file. Only the name is taken; the file is not read here.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog1.Title = "ﾊﾞｯﾁ計算するﾓﾃﾞﾙﾃﾞｰﾀの参照";
			this.openFileDialog1.Filter = "ﾓﾃﾞﾙﾌｧｲﾙ(*.mdl)|*.mdl|計算結果ﾌｧｲﾙ(*.out)|*.out|すべてのﾌｧｲﾙ(*.*)|*.*";
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.FileName = "";
			if (V.strOWFile != "")
			{
				// Only the file name part of the current overwrite target is preset, not its
				// folder.
				this.openFileDialog1.FileName = System.IO.Path.GetFileName(V.strOWFile);
			}
			model.ShowPanel(false, 1);
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.label7.Text = this.openFileDialog1.FileName;
			}
			model.ShowPanel(true, 1);
		}


		/// <summary>
		/// Saves the current model through the menu's "save as" and names the model file that is
		/// now the overwrite target.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			// PerformClick runs the save-as handler before returning; if that save is cancelled
			// while V.strOWFile already held a name, label7 still takes that earlier name.
			frm1.menuItem6.PerformClick();
			if (V.strOWFile != "")
			{
				this.label7.Text = V.strOWFile;
			}
		}


		/// <summary>
		/// Starts the batch calculation of the named model in the first free slot: another
		/// PolarFEM is started with "$batch", the calculation (1 deformation, 2 the physics of
		/// V.iYougo, 3 piezo coupled) and the model file (.mdl or .out); its Form1_Load calls
		/// RunBatch, shows no window and ends. The slot shows the case name in Aqua while that
		/// process runs and 終了 or ｴﾗｰ by its exit code; the model in hand is not touched.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			// This refusal writes no log entry, unlike the extension check below.
			if (this.label7.Text == "")
			{
				frm1.statusBarPanel4.Text = "ﾊﾞｯﾁ計算を中止しました．ﾓﾃﾞﾙﾃﾞｰﾀを指定する必要があります．";
				return;
			}
			Label[] state = { label13, label15, label16, label17 };
			int slot = -1;
			for (int i = 0; i < 4; i++)
			{
				// Any colour but Aqua counts as free: the Black start colour, Yellow after 終了 and
				// Red after ｴﾗｰ; with slots 0 and 1 Aqua and slot 2 Red, slot 2 is reused and its
				// old text is overwritten.
				if (state[i].ForeColor != Color.Aqua)
				{
					slot = i;
					break;
				}
			}
			if (slot < 0)
			{
				frm1.statusBarPanel4.Text = "ﾊﾞｯﾁ計算を中止しました．同時に実行できるﾊﾞｯﾁ計算は4つまでです．";
				return;
			}
			// Kind stays 1 unless radioButton2 or radioButton3 is checked.
			int kind = 1;
			if (this.radioButton2.Checked)
			{
				kind = 2;
			}
			else if (this.radioButton3.Checked)
			{
				kind = 3;
			}
			string file = this.label7.Text;
			// ToLower lets ".MDL" pass; a file with no extension gives "" and is refused.
			string ext = System.IO.Path.GetExtension(file).ToLower();
			if (ext != ".mdl" & ext != ".out")
			{
				frm1.statusBarPanel4.Text = "ﾊﾞｯﾁ計算を中止しました．ﾌｧｲﾙの拡張子(.mdl,.out)が正しくありません．";
				model.WriteLog();
				return;
			}
			// For C:\w\beam.mdl the case name is beam, and RunBatch writes C:\w\beam.out.
			string caseName = System.IO.Path.GetFileNameWithoutExtension(file);
			Label[] name = { label9, label10, label11, label12 };
			name[slot].Text = caseName;
			state[slot].Text = "計算中";
			// The slot is marked busy before the process starts, so a second click at once takes
			// the next slot.
			state[slot].ForeColor = Color.Aqua;
			frm1.statusBarPanel4.Text = "ﾊﾞｯﾁ計算(" + caseName + ")を開始しました．";
			model.WriteLog();

			// 計算は別のPolarFEMで行う（再起動の"$delete"と同じくコマンドライン引数で指定）
			System.Diagnostics.Process batch = new System.Diagnostics.Process();
			batch.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "PolarFEM.exe");
			// The path is quoted so spaces survive, for example: $batch 2 "C:\w\beam.mdl".
			batch.StartInfo.Arguments = "$batch " + kind + " \"" + file + "\"";
			batch.StartInfo.UseShellExecute = false;
			// SynchronizingObject raises Exited on this form's UI thread, so BatchEnd may set
			// label text and colours.
			batch.SynchronizingObject = this;
			batch.EnableRaisingEvents = true;
			// Each click creates its own slot, caseName and batch locals, so each Exited handler
			// reports its own run; exit code 0 counts as a normal end.
			batch.Exited += delegate { BatchEnd(slot, caseName, batch.ExitCode == 0); };
			try
			{
				batch.Start();
			}
			catch
			{
				// When Start throws, Exited is never raised, so the slot is marked ｴﾗｰ here at
				// once.
				BatchEnd(slot, caseName, false);
			}
		}


		/// <summary>
		/// The end of a batch run: its slot shows 終了 or ｴﾗｰ, and with checkBox2 the status bar
		/// says so.
		/// </summary>
		private void BatchEnd(int slot, string caseName, bool ok)
		{
			Label[] state = { label13, label15, label16, label17 };
			if (ok)
			{
				state[slot].Text = "終了";
				// Yellow or Red in place of Aqua frees the slot for button1's next search.
				state[slot].ForeColor = Color.Yellow;
			}
			else
			{
				state[slot].Text = "ｴﾗｰ";
				state[slot].ForeColor = Color.Red;
			}
			// checkBox2 affects only the status message; the slot labels change in either case.
			if (this.checkBox2.Checked)
			{
				if (ok)
				{
					frm1.statusBarPanel4.Text = "ﾊﾞｯﾁ計算(" + caseName + ")が終了しました．計算結果は" + caseName + ".outに出力されています．";
				}
				else
				{
					frm1.statusBarPanel4.Text = "ﾊﾞｯﾁ計算(" + caseName + ")でｴﾗｰが発生しました．";
				}
				model.WriteLog();
			}
		}


		/// <summary>
		/// The batch run itself, in the PolarFEM started by button1 (Form1_Load): the model file
		/// is read as a dropped file is (Model.DropReadModel), the calculation (1 deformation, 2 the physics of
		/// V.iYougo, 3 piezo coupled) runs as on the calculation panel, and a normal end writes
		/// [case].out beside the model. The file is read with V.bRebootO set, as on a restart,
		/// so the used-file list is not touched. Returns the exit code, 0 for a normal end.
		/// </summary>
		public int RunBatch(string file, int kind)
		{
			// For a .out input, outFile is the same path, so the results overwrite the file that
			// was read.
			string outFile = System.IO.Path.ChangeExtension(file, ".out");
			// モデルデータの読込み（ファイルのドロップと同じ．読めたときだけ「ﾌｧｲﾙ...から」と表示される．要素のないﾓﾃﾞﾙはｴﾗｰ）
			V.bRebootO = true;
			model.DropReadModel(file);
			V.bRebootO = false;
			// The prefix check compares the exact path passed in, and && skips the element count
			// when the read message is absent.
			bool ok = frm1.statusBarPanel4.Text.StartsWith("ﾌｧｲﾙ" + file + "から") && V.iNE != 0;

			// 計算（計算パネルの実行ボタンと同じ）
			if (ok)
			{
				model.BackUPSave("***");
				model.DrawReset();
				model.ModeReset();
				model.LampOff();
				V.iMFlag = 0;
				// V.iCStopFlag is cleared before the run, so a nonzero value afterwards comes from
				// this calculation.
				V.iCStopFlag = 0;
				V.strCalcDate = DateTime.Today.ToString();
				V.StartTime = DateTime.Now;
				frm3.label32.Text = "0";
				if (kind == 1)
				{
					V.strCalcInfo1 = "";
					calc.ExeDeform();
				}
				else if (kind == 2)
				{
					V.strCalcInfo2 = "";
					calc.ExeHeat();
				}
				else
				{
					V.strCalcInfo1 = "";
					V.strCalcInfo2 = "";
					calc.ExeCouple();
					// Only the coupled path clears V.bCoupleFlag afterwards.
					V.bCoupleFlag = false;
				}
				V.bStopFlag = false;
				// The run counts as successful only if V.iCStopFlag is still 0, and the flag is
				// cleared again for later use.
				ok = V.iCStopFlag == 0;
				V.iCStopFlag = 0;
			}

			// 計算結果を[ｹｰｽ名].outに保存（計算結果の保存と同じ）
			if (ok)
			{
				int fn = FileSystem.FreeFile();
				try
				{
					FileSystem.FileOpen(fn, outFile, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
					// bSaveModel returns true on failure, hence the negation.
					ok = !model.bSaveModel(fn, true, true);
				}
				catch
				{
					ok = false;
				}
				// The close sits outside the try, so it runs after both a successful save and a
				// thrown one.
				FileSystem.FileClose(fn);
			}
			// Exit code 0 makes button1's Exited handler show 終了 and any other code ｴﾗｰ.
			return ok ? 0 : 1;
		}


		private void button31_Click(object sender, System.EventArgs e)
		{
			// Hiding the panel does not stop running batch processes; their Exited handlers still
			// update the slots.
			V.bShowBatch = false;
			this.Hide();
		}
	}
}
