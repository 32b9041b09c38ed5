using System;
using System.Drawing;
using System.Windows.Forms;

namespace BMPViewer
{
	/// <summary>
	/// Shows the picture that Form1 hands it at full size in a scrolling window.
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.PictureBox pictureBox1;

		public Form2()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			//
			// pictureBox1
			//
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			//
			// Form2
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.pictureBox1);
			this.Name = "Form2";
			this.ShowInTaskbar = false;
			this.Text = "BMPViewer";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form2_Closing);
		}

		/// <summary>
		/// Takes the picture that Form1 shows.
		/// </summary>
		public void SetImage(Image image, string title)
		{
			pictureBox1.Image = image;
			this.Text = title;
		}

		// Form1 keeps this window for the next picture: it is hidden, not disposed.
		private void Form2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
		}
	}
}
