/*
 * Edits the six optimal-mesh tolerances kept in V.dMeshErr, with textBoxN standing for
 * V.dMeshErr[N] for N = 1 to 6. OK parses all six into a local array before any is written back.
 * Both buttons end by hiding the window instead of closing it.
 */
namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	//--------------------------------------------
	//
	//        Form18 最適メッシュ誤差設定
	//
	//--------------------------------------------

	/// <summary>
	/// Tools menu, optimal mesh (Form1 menuItem61). Shows V.dMeshErr[1..3] for a static load and
	/// V.dMeshErr[4..6] for a static forced displacement, and writes them back on OK.
	/// </summary>
	public class Form18 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.TextBox textBox4;
		public System.Windows.Forms.TextBox textBox5;
		public System.Windows.Forms.TextBox textBox6;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		/// <summary>
		/// Active is set to false in InitializeComponent, so the default values quoted in these
		/// tips stay hidden until something turns the tooltip on.
		/// </summary>
		public System.Windows.Forms.ToolTip toolTip2;
		private System.ComponentModel.IContainer components;

		public Form18()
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBox3);
			this.groupBox1.Controls.Add(this.textBox2);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(192, 92);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "静荷重";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "誤差1：";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 11;
			this.label2.Text = "誤差2：";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 68);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 12;
			this.label3.Text = "誤差3：";
			// 
			// textBox1
			// 
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Location = new System.Drawing.Point(80, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 19);
			this.textBox1.TabIndex = 0;
			this.toolTip2.SetToolTip(this.textBox1, "静荷重の最適ﾒｯｼｭ誤差1（ﾃﾞﾌｫﾙﾄ値=5.000E-002）");
			// 
			// textBox2
			// 
			this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox2.Location = new System.Drawing.Point(80, 40);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(100, 19);
			this.textBox2.TabIndex = 1;
			this.toolTip2.SetToolTip(this.textBox2, "静荷重の最適ﾒｯｼｭ誤差2（ﾃﾞﾌｫﾙﾄ値=1.000E-015）");
			// 
			// textBox3
			// 
			this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox3.Location = new System.Drawing.Point(80, 64);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(100, 19);
			this.textBox3.TabIndex = 2;
			this.toolTip2.SetToolTip(this.textBox3, "静荷重の最適ﾒｯｼｭ誤差3（ﾃﾞﾌｫﾙﾄ値=1.000E-015）");
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBox6);
			this.groupBox2.Controls.Add(this.textBox5);
			this.groupBox2.Controls.Add(this.textBox4);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Location = new System.Drawing.Point(8, 104);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(192, 92);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "静強制変位";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 10;
			this.label4.Text = "誤差1：";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 44);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 11;
			this.label5.Text = "誤差2：";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 68);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 16);
			this.label6.TabIndex = 12;
			this.label6.Text = "誤差3：";
			// 
			// textBox4
			// 
			this.textBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox4.Location = new System.Drawing.Point(80, 16);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(100, 19);
			this.textBox4.TabIndex = 0;
			this.toolTip2.SetToolTip(this.textBox4, "静強制変位の最適ﾒｯｼｭ誤差1（ﾃﾞﾌｫﾙﾄ値=5.000E-002）");
			// 
			// textBox5
			// 
			this.textBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox5.Location = new System.Drawing.Point(80, 40);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(100, 19);
			this.textBox5.TabIndex = 1;
			this.toolTip2.SetToolTip(this.textBox5, "静強制変位の最適ﾒｯｼｭ誤差2（ﾃﾞﾌｫﾙﾄ値=1.000E-015）");
			// 
			// textBox6
			// 
			this.textBox6.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox6.Location = new System.Drawing.Point(80, 64);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(100, 19);
			this.textBox6.TabIndex = 2;
			this.toolTip2.SetToolTip(this.textBox6, "静強制変位の最適ﾒｯｼｭ誤差3（ﾃﾞﾌｫﾙﾄ値=1.000E-015）");
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(16, 204);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 24);
			this.button1.TabIndex = 2;
			this.button1.Text = "OK";
			this.toolTip2.SetToolTip(this.button1, "誤差を設定して閉じる");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(112, 204);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(80, 24);
			this.button2.TabIndex = 3;
			this.button2.Text = "ｷｬﾝｾﾙ";
			this.toolTip2.SetToolTip(this.button2, "設定せずに閉じる");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// toolTip2
			// 
			this.toolTip2.Active = false;
			// 
			// Form18
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(208, 236);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form18";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "最適メッシュ";
			this.TopMost = true;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Writes the six values back to V.dMeshErr. A value that does not parse as a number
		/// leaves all six unchanged and the window open (main.cs links no form to this one, so
		/// there is no status bar to report on).
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Index 0 is never used. The array has 7 slots so that d[i] lines up with
			// V.dMeshErr[i] for i = 1 to 6.
			double[] d = new double[7];
			try
			{
				// double.Parse accepts exponent text such as 5.000E-002. Empty or non-numeric text
				// throws, and the catch below swallows it.
				d[1] = double.Parse(this.textBox1.Text);
				d[2] = double.Parse(this.textBox2.Text);
				d[3] = double.Parse(this.textBox3.Text);
				d[4] = double.Parse(this.textBox4.Text);
				d[5] = double.Parse(this.textBox5.Text);
				d[6] = double.Parse(this.textBox6.Text);
			}
			catch
			{
				// The return skips the copy loop, so one bad box leaves every V.dMeshErr entry as
				// it was, including those already parsed into d.
				return;
			}
			// Runs only after all six parses have succeeded.
			for (int i = 1; i <= 6; i++)
			{
				V.dMeshErr[i] = d[i];
			}
			this.Hide();
		}


		/// <summary>
		/// button2 is also the form's CancelButton, so Esc lands here and hides the window without
		/// writing anything.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}
	}
}
