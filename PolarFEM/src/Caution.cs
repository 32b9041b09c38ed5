namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	//--------------------------------------------
	//
	//        Caution 確認ダイアログ
	//
	//--------------------------------------------

	/// <summary>
	/// The one confirmation dialog of the program. The caller sets Text, label1 (the question) and
	/// label2 (the note), calls ShowDialog and reads the answer from V.bYes: true only after
	/// "はい"; "いいえ", Esc and the title-bar close all leave it false.
	/// </summary>
	public class Caution : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		private System.ComponentModel.IContainer components = null;

		public Form1 frm1;
		public Form16 frm16;
		public Model model;

		public Caution()
		{
			//
			// Windows Form デザイナのサポートに必要です。
			//
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.Maroon;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(392, 32);
			this.label1.TabIndex = 2;
			this.label1.Text = "label1";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(392, 28);
			this.label2.TabIndex = 3;
			this.label2.Text = "label2";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(116, 88);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(88, 24);
			this.button1.TabIndex = 0;
			this.button1.Text = "はい";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(220, 88);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(88, 24);
			this.button2.TabIndex = 1;
			this.button2.Text = "いいえ";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// Caution
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(424, 124);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Caution";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "警告";
			this.TopMost = true;
			this.VisibleChanged += new System.EventHandler(this.Caution_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Each showing starts with "no" as the answer, so any way of closing other than "はい"
		/// reads as a refusal. While shown, the dialog sits above the topmost tool panels; when
		/// it is hidden they are raised again.
		/// </summary>
		private void Caution_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				V.bYes = false;
				model.ShowPanel(false, 2);
				this.button2.Focus();
			}
			else
			{
				model.ShowPanel(true, 2);
			}
		}


		private void button1_Click(object sender, System.EventArgs e)
		{
			V.bYes = true;
			this.Close();
		}


		private void button2_Click(object sender, System.EventArgs e)
		{
			V.bYes = false;
			this.Close();
		}
	}
}
