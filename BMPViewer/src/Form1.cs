using System;
using System.Drawing;
using System.Windows.Forms;

namespace BMPViewer
{
	/// <summary>
	/// The viewer's main window: File > Open shows a picture fitted in the window and its file name in
	/// the title; View > Full size (or a double-click on the picture) shows it in Form2.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		public Form2 frm2;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		public System.Windows.Forms.PictureBox pictureBox1;
		public System.Windows.Forms.OpenFileDialog openFileDialog1;

		public Form1()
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
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			//
			// mainMenu1
			//
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItem1, this.menuItem5 });
			//
			// menuItem1
			//
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItem2, this.menuItem3, this.menuItem4 });
			this.menuItem1.Text = "File";
			//
			// menuItem2
			//
			this.menuItem2.Index = 0;
			this.menuItem2.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.menuItem2.Text = "Open...";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			//
			// menuItem3
			//
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "-";
			//
			// menuItem4
			//
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "Exit";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			//
			// menuItem5
			//
			this.menuItem5.Index = 1;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItem6 });
			this.menuItem5.Text = "View";
			//
			// menuItem6
			//
			this.menuItem6.Index = 0;
			this.menuItem6.Text = "Full size";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			//
			// pictureBox1
			//
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(480, 360);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.DoubleClick += new System.EventHandler(this.menuItem6_Click);
			//
			// openFileDialog1
			//
			this.openFileDialog1.Filter = "Bitmap (*.bmp)|*.bmp|Pictures (*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff)|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff|All files (*.*)|*.*";
			//
			// Form1
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.pictureBox1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "BMPViewer";
		}

		// ファイル-開く
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog1.ShowDialog() != DialogResult.OK) { return; }
			OpenFile(openFileDialog1.FileName);
		}

		/// <summary>
		/// Shows the picture of a file fitted in the window and hands it to Form2. A file that is not a
		/// picture gives a message and leaves the shown picture as it was.
		/// </summary>
		public bool OpenFile(string fileName)
		{
			Image image;
			try
			{
				// A copy, so that the file is not kept locked while it is shown.
				using (Image fileImage = Image.FromFile(fileName)) { image = new Bitmap(fileImage); }
			}
			catch (Exception)
			{
				MessageBox.Show(fileName + " is not a picture that can be opened.", "BMPViewer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			pictureBox1.Image = image;
			this.Text = "BMPViewer - " + System.IO.Path.GetFileName(fileName);
			frm2.SetImage(image, this.Text);
			return true;
		}

		// ファイル-終了
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		// 表示-原寸
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			if (pictureBox1.Image == null) { return; }
			frm2.Show();
			frm2.Activate();
		}
	}
}
