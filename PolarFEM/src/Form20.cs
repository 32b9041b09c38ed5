/*
 * Edits where the background image sits in the model view and how large it is drawn. Values pass
 * from the text boxes into the shared static fields of V, and then mdraw.RefreshDraw repaints.
 * Nothing is kept in this form between clicks. The frm1, model and mdraw links must be assigned
 * before OK is pressed, because button1_Click uses all three.
 */
namespace PolarFEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	//--------------------------------------------
	//
	//        Form20 背景画像の配置
	//
	//--------------------------------------------

	/// <summary>
	/// Tools menu, background image (Form1 menuItem90). textBox1 to textBox4 hold the placement of
	/// the background image in the model view (V.iBackImageX, Y, W, H) and label10/label11 the
	/// image's own size. OK writes the placement back to V and redraws.
	/// </summary>
	public class Form20 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label label10;
		public System.Windows.Forms.Label label11;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.TextBox textBox4;
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button31;
		public System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Not set in this class; button1_Click uses frm1 for status text, model to log a parse
		/// failure and mdraw to repaint.
		/// </summary>
		public Form1 frm1;
		public Model model;
		public MDraw mdraw;

		public Form20()
		{
			//
			// Windows Form デザイナのサポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// Only hides the window and clears V.bShowBI, so the instance stays usable.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			V.bShowBI = false;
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
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button31 = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "X：";
			// 
			// textBox1
			// 
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Location = new System.Drawing.Point(52, 8);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(64, 19);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "0";
			this.toolTip1.SetToolTip(this.textBox1, "背景画像の左端の位置（ﾋﾟｸｾﾙ）");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(124, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 11;
			this.label2.Text = "Y：";
			// 
			// textBox2
			// 
			this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox2.Location = new System.Drawing.Point(168, 8);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(64, 19);
			this.textBox2.TabIndex = 1;
			this.textBox2.Text = "0";
			this.toolTip1.SetToolTip(this.textBox2, "背景画像の上端の位置（ﾋﾟｸｾﾙ）");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.TabIndex = 12;
			this.label3.Text = "幅：";
			// 
			// textBox3
			// 
			this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox3.Location = new System.Drawing.Point(52, 32);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(64, 19);
			this.textBox3.TabIndex = 2;
			this.textBox3.Text = "0";
			this.toolTip1.SetToolTip(this.textBox3, "表示する背景画像の幅（ﾋﾟｸｾﾙ）");
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(124, 35);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 13;
			this.label4.Text = "高さ：";
			// 
			// textBox4
			// 
			this.textBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox4.Location = new System.Drawing.Point(168, 32);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(64, 19);
			this.textBox4.TabIndex = 3;
			this.textBox4.Text = "0";
			this.toolTip1.SetToolTip(this.textBox4, "表示する背景画像の高さ（ﾋﾟｸｾﾙ）");
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 60);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 14;
			this.label5.Text = "画像のｻｲｽﾞ";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 16);
			this.label6.TabIndex = 15;
			this.label6.Text = "幅：";
			// 
			// label10
			// 
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label10.Location = new System.Drawing.Point(52, 78);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(64, 18);
			this.label10.TabIndex = 16;
			this.label10.Text = "0";
			this.toolTip1.SetToolTip(this.label10, "背景画像の元の幅（ﾋﾟｸｾﾙ）");
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(124, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(40, 16);
			this.label7.TabIndex = 17;
			this.label7.Text = "高さ：";
			// 
			// label11
			// 
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Location = new System.Drawing.Point(168, 78);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(64, 18);
			this.label11.TabIndex = 18;
			this.label11.Text = "0";
			this.toolTip1.SetToolTip(this.label11, "背景画像の元の高さ（ﾋﾟｸｾﾙ）");
			// 
			// checkBox1
			// 
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(8, 104);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(224, 18);
			this.checkBox1.TabIndex = 4;
			this.checkBox1.Text = "縦横比を保つ（高さを幅から決める）";
			this.toolTip1.SetToolTip(this.checkBox1, "画像の元の縦横比を保って、高さを幅から計算");
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(40, 132);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 24);
			this.button1.TabIndex = 5;
			this.button1.Text = "OK";
			this.toolTip1.SetToolTip(this.button1, "配置を設定して再描画");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(128, 132);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(80, 24);
			this.button31.TabIndex = 6;
			this.button31.Text = "閉じる";
			this.toolTip1.SetToolTip(this.button31, "背景画像の配置を閉じる");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
			// 
			// Form20
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(244, 166);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form20";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "背景画像";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		/// <summary>
		/// Writes the placement back to V and redraws the view. With checkBox1 on and a known
		/// image size, the height follows the width in the image's own ratio, e.g. an 800×400
		/// image drawn 300 wide gets height 150.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int x, y, w, h;
			try
			{
				// All four parses share one try, so a single non-integer entry aborts the whole
				// placement and V keeps its previous values.
				x = int.Parse(this.textBox1.Text);
				y = int.Parse(this.textBox2.Text);
				w = int.Parse(this.textBox3.Text);
				h = int.Parse(this.textBox4.Text);
			}
			catch
			{
				frm1.statusBarPanel4.Text = "背景画像の配置を中止しました．位置と大きさには整数を入力する必要があります．";
				model.WriteLog();
				return;
			}
			// The image-size labels start at "0" from the designer and are public so they can be
			// filled from outside; while either is 0 the ratio step below is skipped.
			int wimage = int.Parse(this.label10.Text);
			int himage = int.Parse(this.label11.Text);
			// The division below only runs when both image sizes are positive, so a zero width
			// cannot reach it.
			if (this.checkBox1.Checked & wimage > 0 & himage > 0)
			{
				// Multiplies in double before dividing, then truncates, e.g. width 333 on an
				// 800×600 image gives 333*600/800 = 249.75, so 249; writing it back makes the
				// shown height match what is stored.
				h = (int)((double)w * himage / wimage);
				this.textBox4.Text = h.ToString();
			}
			V.iBackImageX = x;
			V.iBackImageY = y;
			V.iBackImageW = w;
			V.iBackImageH = h;
			mdraw.RefreshDraw();
			frm1.statusBarPanel4.Text = "背景画像の配置を設定しました．";
		}


		private void button31_Click(object sender, System.EventArgs e)
		{
			// Same hide-and-clear as Dispose, so the dialog can be shown again later.
			V.bShowBI = false;
			this.Hide();
		}
	}
}
