/*
 * Edits the per-material damping coefficients held in V.dCKM from a window that is hidden rather
 * than destroyed, so its text boxes keep their contents between uses. Selecting materials loads
 * the first one's values into the setting boxes. button3 writes them to every selected material,
 * sets V.bDirtFlag and has Model.DampList refill the list. The calculator group only fills its
 * read-only result boxes, and button2 copies those results up for button3 to apply. frm1 and model
 * must be assigned before any handler runs, since the handlers report through frm1.statusBarPanel4
 * and model.
 */
namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	//--------------------------------------------
	//
	//        Form13 減衰（ﾚｲﾘｰ減衰）の設定
	//
	//--------------------------------------------

	/// <summary>
	/// Damping window, opened from the calculation panel (Form3 button17) after Model.DampList
	/// has filled listBox1 with each mechanical material and its Rayleigh coefficients
	/// V.dCKM[1, n] (mass, α) and V.dCKM[2, n] (stiffness, β), C = αM + βK. textBox12/textBox13
	/// set α and β on the selected materials; textBox1 to textBox6 work out α and β from two
	/// frequencies and their damping ratios.
	/// </summary>
	public class Form13 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label label8;
		public System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.ListBox listBox1;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.TextBox textBox4;
		public System.Windows.Forms.TextBox textBox5;
		public System.Windows.Forms.TextBox textBox6;
		public System.Windows.Forms.TextBox textBox12;
		public System.Windows.Forms.TextBox textBox13;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		public System.Windows.Forms.Button button3;
		public System.Windows.Forms.Button button31;
		public System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public Form1 frm1;
		public Form3 frm3;
		public Model model;

		public Form13()
		{
			//
			// Windows Form デザイナのサポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// Only hides the window, so the instance main.cs made stays usable.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button31 = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 14);
			this.label1.TabIndex = 20;
			this.label1.Text = "材料NO    α(質量)    β(剛性)";
			// 
			// listBox1
			// 
			this.listBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(8, 24);
			this.listBox1.Name = "listBox1";
			this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox1.Size = new System.Drawing.Size(264, 100);
			this.listBox1.TabIndex = 0;
			this.toolTip1.SetToolTip(this.listBox1, "メカニカル材料ごとの減衰係数（複数選択可）");
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 135);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 16);
			this.label2.TabIndex = 21;
			this.label2.Text = "α：";
			// 
			// textBox12
			// 
			this.textBox12.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox12.Location = new System.Drawing.Point(32, 132);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(80, 19);
			this.textBox12.TabIndex = 1;
			this.toolTip1.SetToolTip(this.textBox12, "質量に比例する減衰係数α（C=αM+βK）");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(120, 135);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 16);
			this.label3.TabIndex = 22;
			this.label3.Text = "β：";
			// 
			// textBox13
			// 
			this.textBox13.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox13.Location = new System.Drawing.Point(144, 132);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(80, 19);
			this.textBox13.TabIndex = 2;
			this.toolTip1.SetToolTip(this.textBox13, "剛性に比例する減衰係数β（C=αM+βK）");
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(228, 130);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(44, 22);
			this.button3.TabIndex = 3;
			this.button3.Text = "設定";
			this.toolTip1.SetToolTip(this.button3, "選択した材料にα,βを設定");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.button2);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.textBox6);
			this.groupBox1.Controls.Add(this.textBox5);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.textBox4);
			this.groupBox1.Controls.Add(this.textBox3);
			this.groupBox1.Controls.Add(this.textBox2);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Location = new System.Drawing.Point(8, 160);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(264, 124);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "2つの振動数の減衰比からα,βを計算";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 20;
			this.label4.Text = "f1：";
			// 
			// textBox1
			// 
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Location = new System.Drawing.Point(48, 18);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(80, 19);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "0.000E+000";
			this.toolTip1.SetToolTip(this.textBox1, "振動数f1（Hz）");
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(136, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 16);
			this.label5.TabIndex = 21;
			this.label5.Text = "h1：";
			// 
			// textBox2
			// 
			this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox2.Location = new System.Drawing.Point(176, 18);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(80, 19);
			this.textBox2.TabIndex = 1;
			this.textBox2.Text = "0.000E+000";
			this.toolTip1.SetToolTip(this.textBox2, "振動数f1での減衰比h1");
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 45);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 16);
			this.label6.TabIndex = 22;
			this.label6.Text = "f2：";
			// 
			// textBox3
			// 
			this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox3.Location = new System.Drawing.Point(48, 42);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(80, 19);
			this.textBox3.TabIndex = 2;
			this.textBox3.Text = "0.000E+000";
			this.toolTip1.SetToolTip(this.textBox3, "振動数f2（Hz）");
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(136, 45);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(40, 16);
			this.label7.TabIndex = 23;
			this.label7.Text = "h2：";
			// 
			// textBox4
			// 
			this.textBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox4.Location = new System.Drawing.Point(176, 42);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(80, 19);
			this.textBox4.TabIndex = 3;
			this.textBox4.Text = "0.000E+000";
			this.toolTip1.SetToolTip(this.textBox4, "振動数f2での減衰比h2");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 66);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 14);
			this.label8.TabIndex = 24;
			this.toolTip1.SetToolTip(this.label8, "f1の角振動数ω1（rad/s）");
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(136, 66);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 14);
			this.label9.TabIndex = 25;
			this.toolTip1.SetToolTip(this.label9, "f2の角振動数ω2（rad/s）");
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 99);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(24, 16);
			this.label10.TabIndex = 26;
			this.label10.Text = "α：";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(32, 96);
			this.textBox5.Name = "textBox5";
			this.textBox5.ReadOnly = true;
			this.textBox5.Size = new System.Drawing.Size(80, 19);
			this.textBox5.TabIndex = 5;
			this.textBox5.Text = "0.000E+000";
			this.toolTip1.SetToolTip(this.textBox5, "計算されたα");
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(120, 99);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(24, 16);
			this.label11.TabIndex = 27;
			this.label11.Text = "β：";
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(144, 96);
			this.textBox6.Name = "textBox6";
			this.textBox6.ReadOnly = true;
			this.textBox6.Size = new System.Drawing.Size(80, 19);
			this.textBox6.TabIndex = 6;
			this.textBox6.Text = "0.000E+000";
			this.toolTip1.SetToolTip(this.textBox6, "計算されたβ");
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(176, 64);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 22);
			this.button1.TabIndex = 4;
			this.button1.Text = "計算";
			this.toolTip1.SetToolTip(this.button1, "f1,h1,f2,h2からα,βを計算");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(228, 94);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(28, 22);
			this.button2.TabIndex = 7;
			this.button2.Text = "↑";
			this.toolTip1.SetToolTip(this.button2, "計算されたα,βを設定欄へ写す");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(96, 292);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(92, 24);
			this.button31.TabIndex = 5;
			this.button31.Text = "閉じる";
			this.button31.Click += new System.EventHandler(this.button31_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
			// 
			// Form13
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(280, 324);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.textBox13);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox12);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form13";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "減衰（ﾚｲﾘｰ減衰）";
			this.TopMost = true;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		/// <summary>
		/// Shows the coefficients of the first selected material in the setting boxes.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// In MultiExtended mode this event also fires when the last item is deselected, and
			// the boxes then keep their previous values.
			if (this.listBox1.SelectedIndices.Count == 0)
			{
				return;
			}
			// The material number comes from the first eight characters of the item text. That
			// number, not the item's list position, is the column used in V.dCKM.
			int n = int.Parse(this.listBox1.Items[this.listBox1.SelectedIndices[0]].ToString().Substring(0, 8));
			// E3 writes four significant digits, so 0.05 shows as 5.000E-002.
			this.textBox12.Text = string.Format("{0:E3}", V.dCKM[1, n]);
			this.textBox13.Text = string.Format("{0:E3}", V.dCKM[2, n]);
		}


		/// <summary>
		/// Sets α and β on every selected material and lists the materials again.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			// Nothing is changed while V.bWorkFlag is set.
			if (V.bWorkFlag)
			{
				return;
			}
			if (this.listBox1.SelectedIndices.Count == 0)
			{
				frm1.statusBarPanel4.Text = "減衰係数を設定する材料を選択する必要があります．";
				return;
			}
			double a, b;
			try
			{
				// Both values are parsed before any write, so a bad β leaves every material
				// untouched even if α was valid.
				a = double.Parse(this.textBox12.Text);
				b = double.Parse(this.textBox13.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text = "減衰係数の設定を中止しました．α,βには実数を入力する必要があります．";
				model.WriteLog();
				return;
			}
			// k is taken before DampList runs, because refilling listBox1 can change
			// SelectedIndices.
			int k = this.listBox1.SelectedIndices.Count;
			for (int i = 0; i < k; i++)
			{
				int n = int.Parse(this.listBox1.Items[this.listBox1.SelectedIndices[i]].ToString().Substring(0, 8));
				V.dCKM[1, n] = a;
				V.dCKM[2, n] = b;
			}
			V.bDirtFlag = true;
			model.DampList();
			frm1.statusBarPanel4.Text = k.ToString() + "個のメカニカル材料に減衰係数を設定しました．";
			model.WriteLog();
		}


		/// <summary>
		/// Rayleigh damping gives the ratio h = α/(2ω) + βω/2 at each angular frequency ω = 2πf.
		/// Solving it for two pairs (f1, h1) and (f2, h2) gives
		/// α = 2ω1ω2(h1ω2 - h2ω1)/(ω2² - ω1²) and β = 2(h2ω2 - h1ω1)/(ω2² - ω1²).
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			double f1, h1, f2, h2;
			try
			{
				f1 = double.Parse(this.textBox1.Text);
				h1 = double.Parse(this.textBox2.Text);
				f2 = double.Parse(this.textBox3.Text);
				h2 = double.Parse(this.textBox4.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text = "減衰係数の計算を中止しました．振動数と減衰比には実数を入力する必要があります．";
				return;
			}
			double w1 = 2 * Math.PI * f1;
			double w2 = 2 * Math.PI * f2;
			if (w1 == w2)
			{
				frm1.statusBarPanel4.Text = "減衰係数の計算を中止しました．2つの振動数は異なる値である必要があります．";
				return;
			}
			// Example: f1 = 1 Hz, f2 = 10 Hz, h1 = h2 = 0.05 give ω1 = 6.283, ω2 = 62.83 and d =
			// 3908.3. Then α = 789.6 × 2.827 / 3908.3 ≈ 0.571 and β = 5.655 / 3908.3 ≈ 1.447E-003.
			// Checking at ω1: 0.571 / 12.57 + 0.001447 × 3.142 ≈ 0.05.
			double d = w2 * w2 - w1 * w1;
			double a = 2 * w1 * w2 * (h1 * w2 - h2 * w1) / d;
			double b = 2 * (h2 * w2 - h1 * w1) / d;
			this.label8.Text = "ω1=" + string.Format("{0:E3}", w1);
			this.label9.Text = "ω2=" + string.Format("{0:E3}", w2);
			this.textBox5.Text = string.Format("{0:E3}", a);
			this.textBox6.Text = string.Format("{0:E3}", b);
			// Clears any message left by an earlier failed attempt.
			frm1.statusBarPanel4.Text = "";
		}


		private void button2_Click(object sender, System.EventArgs e)
		{
			// The copy is the E3 text, so button3 applies the values rounded to four significant
			// digits.
			this.textBox12.Text = this.textBox5.Text;
			this.textBox13.Text = this.textBox6.Text;
		}


		private void button31_Click(object sender, System.EventArgs e)
		{
			// Hiding keeps the selection and every box as they are for the next opening.
			this.Hide();
		}
	}
}
