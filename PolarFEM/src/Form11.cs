/*
 * Runs a fixed-size dialog whose value labels the caller fills in before showing it. This code
 * only closes the dialog and then, once it has closed, gives the top position back to the tool
 * panels through Model.ShowPanel.
 */
namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	//--------------------------------------------
	//
	//        Form11 ﾌﾟﾛｸﾞﾗﾑﾊﾞｰｼﾞｮﾝ情報
	//
	//--------------------------------------------

	/// <summary>
	/// Version window opened modally from the application menu (Form1 menuItem38), which fills
	/// label18 with the version and label9 to label14 with the allocated array sizes.
	/// </summary>
	public class Form11 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.Label label9;
		public System.Windows.Forms.Label label10;
		public System.Windows.Forms.Label label11;
		public System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label label13;
		public System.Windows.Forms.Label label14;
		public System.Windows.Forms.Label label18;
		public System.Windows.Forms.Button button1;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The caller sets these. model must be non-null by the time the window closes, because
		/// Form11_Closed calls through it.
		/// </summary>
		public Form1 frm1;
		public Model model;

		public Form11()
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
				// InitializeComponent never creates a container, so components stays null and only
				// the base disposal runs.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// The captions label1 to label6 each sit in the same row as a right-aligned value label,
		/// label9 to label14, which starts at "0". button1 is both the accept button and the cancel
		/// button, so Enter and Escape both close the dialog.
		/// </summary>
		private void InitializeComponent()
		{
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
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.label7.ForeColor = System.Drawing.Color.Navy;
			this.label7.Location = new System.Drawing.Point(16, 12);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 24);
			this.label7.TabIndex = 1;
			this.label7.Text = "PolarFEM";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(140, 18);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(120, 16);
			this.label18.TabIndex = 2;
			this.label18.Text = "VerX.X.X";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 44);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(244, 16);
			this.label8.TabIndex = 3;
			this.label8.Text = "確保している配列の大きさ";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "要素：";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(32, 82);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "節点：";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 100);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "材料：";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(32, 118);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "直線：";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(32, 136);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "円弧：";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(32, 154);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 16);
			this.label6.TabIndex = 9;
			this.label6.Text = "端線：";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(132, 64);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(96, 16);
			this.label9.TabIndex = 10;
			this.label9.Text = "0";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(132, 82);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(96, 16);
			this.label10.TabIndex = 11;
			this.label10.Text = "0";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(132, 100);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(96, 16);
			this.label11.TabIndex = 12;
			this.label11.Text = "0";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(132, 118);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(96, 16);
			this.label12.TabIndex = 13;
			this.label12.Text = "0";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(132, 136);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(96, 16);
			this.label13.TabIndex = 14;
			this.label13.Text = "0";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(132, 154);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(96, 16);
			this.label14.TabIndex = 15;
			this.label14.Text = "0";
			this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(96, 184);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(88, 24);
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Form11
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(280, 220);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label7);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form11";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "バージョン情報";
			this.Closed += new System.EventHandler(this.Form11_Closed);
			this.ResumeLayout(false);

		}
		#endregion


		private void button1_Click(object sender, System.EventArgs e)
		{
			// The OK DialogResult already ends a modal ShowDialog. Close also ends the window when
			// it was shown without ShowDialog.
			this.Close();
		}


		/// <summary>
		/// menuItem38 raised this window above the tool panels with ShowPanel(false, 3); closing
		/// hands the top position back to them.
		/// </summary>
		private void Form11_Closed(object sender, System.EventArgs e)
		{
			model.ShowPanel(true, 3);
		}
	}
}
