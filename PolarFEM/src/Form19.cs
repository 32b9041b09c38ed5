namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	//--------------------------------------------
	//
	//        Form19 ﾓﾃﾞﾙ詳細表示
	//
	//--------------------------------------------

	/// <summary>
	/// Tools menu, model detail (Form1 menuItem89, toolbar button 45). Each button brings up the
	/// place where one part of the model is set: button5 the material lists (mechanical,
	/// physics and piezo properties), button7 the page of frm2 with the prescribed-value and
	/// source conditions (its caption follows frm2.tabPage12, set by Model for each physics),
	/// button9 the calculation page of frm3 (deformation, physics, piezo coupled).
	/// </summary>
	public class Form19 : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Button button5;
		public System.Windows.Forms.Button button7;
		public System.Windows.Forms.Button button9;
		public System.Windows.Forms.Button button31;
		public System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public Form1 frm1;
		public Form2 frm2;
		public Form3 frm3;
		public Form4 frm4;
		public Form5 frm5;

		public Form19()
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
			this.button5 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.button31 = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(8, 8);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(112, 24);
			this.button5.TabIndex = 0;
			this.button5.Text = "物性値";
			this.toolTip1.SetToolTip(this.button5, "ﾒｶﾆｶﾙ物性値、熱伝導物性値、ﾋﾟｴｿﾞ物性値");
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(8, 36);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(112, 24);
			this.button7.TabIndex = 1;
			this.button7.Text = "温度/発熱";
			this.toolTip1.SetToolTip(this.button7, "節点温度条件、節点発熱条件、ｴｯｼﾞ熱伝達条件、要素発熱条件");
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(8, 64);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(112, 24);
			this.button9.TabIndex = 2;
			this.button9.Text = "計算";
			this.toolTip1.SetToolTip(this.button9, "変形計算、熱伝導計算、ﾋﾟｴｿﾞ連成計算");
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(8, 100);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(112, 24);
			this.button31.TabIndex = 3;
			this.button31.Text = "閉じる";
			this.toolTip1.SetToolTip(this.button31, "ﾓﾃﾞﾙ詳細表示を閉じる");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
			// 
			// Form19
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(128, 132);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.button9);
			this.Controls.Add(this.button7);
			this.Controls.Add(this.button5);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form19";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "ﾓﾃﾞﾙ詳細";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Opens the material lists, as the Model menu does.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			frm1.menuItem35.PerformClick();
		}


		/// <summary>
		/// Selects frm2.tabPage12 and every tab page that holds it, then brings frm2 forward.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
			Control c = frm2.tabPage12;
			while (c != null & c != frm2)
			{
				if (c is TabPage & c.Parent is TabControl)
				{
					((TabControl)c.Parent).SelectedTab = (TabPage)c;
				}
				c = c.Parent;
			}
			frm2.Activate();
		}


		/// <summary>
		/// Selects the first page of the calculation panel and brings it forward.
		/// </summary>
		private void button9_Click(object sender, System.EventArgs e)
		{
			frm3.tabControl1.SelectedIndex = 0;
			frm3.Activate();
		}


		private void button31_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}
	}
}
