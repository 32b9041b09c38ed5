/*
 * Hosts the measurement panel: each of the three buttons clears the current drawing and mode, then
 * sets V.iMFlag to 91, 92 or 93 so that MDraw handles the next picks and writes its results into
 * this form's public labels. The End button and closing the form end any of those three modes and
 * clear V.bShowTool. The form is hidden rather than destroyed, so the same instance is shown
 * again. The Top toggle is stored in V.bTopPanel[4] and applied again each time the form is
 * activated.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolarFEM {
	/// <summary>
	/// 定型操作（計測ツール）のパネル。2点間距離 (iMFlag 91)、要素面積 (92)、
	/// 辺の長さ (93) を測り、MDraw が結果をラベルに書きます。
	/// </summary>
	public class Form9 : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;

		// リンク（main.cs が設定）
		public Form1 frm1;
		public Model model;
		public MDraw mdraw;

		public System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label23;
		public System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label14;
		public System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label16;
		public System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label17;
		public System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label19;
		public System.Windows.Forms.Label label15;
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.Button button31;

		public Form9() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 破棄せずにフォームを非表示にします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The base Dispose is not called, so this method disposes no controls and the instance
			// can be shown again.
			V.bShowTool = false;
			this.Hide();
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button4 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.button2 = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.button31 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button4);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label23);
			this.groupBox1.Controls.Add(this.label24);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Location = new System.Drawing.Point(4, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(228, 134);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = "2点間距離";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(6, 16);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(64, 22);
			this.button4.TabIndex = 0;
			this.button4.Text = "距離";
			this.button4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.button4, "2点をカーソル指定して距離・角度を測定");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.button4.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button4.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "始点";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Black;
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Aqua;
			this.label4.Location = new System.Drawing.Point(38, 44);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 18);
			this.label4.TabIndex = 2;
			this.label4.Text = "0";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label4, "始点 x");
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Black;
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.ForeColor = System.Drawing.Color.Aqua;
			this.label5.Location = new System.Drawing.Point(132, 44);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 18);
			this.label5.TabIndex = 3;
			this.label5.Text = "0";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label5, "始点 y");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "終点";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Black;
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.Aqua;
			this.label6.Location = new System.Drawing.Point(38, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 18);
			this.label6.TabIndex = 5;
			this.label6.Text = "0";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label6, "終点 x");
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Black;
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label7.ForeColor = System.Drawing.Color.Aqua;
			this.label7.Location = new System.Drawing.Point(132, 64);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(90, 18);
			this.label7.TabIndex = 6;
			this.label7.Text = "0";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label7, "終点 y");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 85);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "差";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label23
			// 
			this.label23.BackColor = System.Drawing.Color.Black;
			this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label23.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label23.ForeColor = System.Drawing.Color.Aqua;
			this.label23.Location = new System.Drawing.Point(38, 84);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(90, 18);
			this.label23.TabIndex = 8;
			this.label23.Text = "0";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label23, "差 Δx");
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.Black;
			this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label24.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label24.ForeColor = System.Drawing.Color.Aqua;
			this.label24.Location = new System.Drawing.Point(132, 84);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(90, 18);
			this.label24.TabIndex = 9;
			this.label24.Text = "0";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label24, "差 Δy");
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(6, 105);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(30, 16);
			this.label13.TabIndex = 10;
			this.label13.Text = "角度";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Black;
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label8.ForeColor = System.Drawing.Color.Aqua;
			this.label8.Location = new System.Drawing.Point(38, 104);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 18);
			this.label8.TabIndex = 11;
			this.label8.Text = "0";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label8, "始点から見た終点の角度（度）");
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(100, 105);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(30, 16);
			this.label14.TabIndex = 12;
			this.label14.Text = "距離";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Black;
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label9.ForeColor = System.Drawing.Color.Aqua;
			this.label9.Location = new System.Drawing.Point(132, 104);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(90, 18);
			this.label9.TabIndex = 13;
			this.label9.Text = "0";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label9, "2点間の距離");
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.button1);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Location = new System.Drawing.Point(4, 138);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(228, 66);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.Text = "要素面積";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(6, 16);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 22);
			this.button1.TabIndex = 0;
			this.button1.Text = "面積";
			this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.button1, "要素をカーソル指定して面積を測定");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(74, 19);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 16);
			this.label16.TabIndex = 1;
			this.label16.Text = "面積";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Black;
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label10.ForeColor = System.Drawing.Color.Aqua;
			this.label10.Location = new System.Drawing.Point(132, 18);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(90, 18);
			this.label10.TabIndex = 2;
			this.label10.Text = "0";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label10, "指定要素の面積の合計");
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(74, 43);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(56, 16);
			this.label17.TabIndex = 3;
			this.label17.Text = "×厚さ";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Black;
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label11.ForeColor = System.Drawing.Color.Aqua;
			this.label11.Location = new System.Drawing.Point(132, 42);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(90, 18);
			this.label11.TabIndex = 4;
			this.label11.Text = "0";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label11, "指定要素の面積×厚さの合計");
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.button2);
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.label19);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Location = new System.Drawing.Point(4, 206);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(228, 66);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.Text = "辺の長さ";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(6, 16);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(64, 22);
			this.button2.TabIndex = 0;
			this.button2.Text = "辺長";
			this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.button2, "要素の辺をカーソル指定して長さを測定");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button2.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(74, 19);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(56, 16);
			this.label18.TabIndex = 1;
			this.label18.Text = "長さ";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Black;
			this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label12.ForeColor = System.Drawing.Color.Aqua;
			this.label12.Location = new System.Drawing.Point(132, 18);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(90, 18);
			this.label12.TabIndex = 2;
			this.label12.Text = "0";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label12, "指定した辺の長さの合計");
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(74, 43);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(56, 16);
			this.label19.TabIndex = 3;
			this.label19.Text = "×厚さ";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Black;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label15.ForeColor = System.Drawing.Color.Aqua;
			this.label15.Location = new System.Drawing.Point(132, 42);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(90, 18);
			this.label15.TabIndex = 4;
			this.label15.Text = "0";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label15, "指定した辺の長さ×厚さの合計（軸対称は回転面の面積）");
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.ForeColor = System.Drawing.Color.Maroon;
			this.checkBox1.Location = new System.Drawing.Point(104, 278);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(32, 24);
			this.checkBox1.TabIndex = 3;
			this.checkBox1.Text = "Top";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.checkBox1, "ﾊﾟﾈﾙを画面トップに表示");
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.checkBox1.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// button31
			// 
			this.button31.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button31.Location = new System.Drawing.Point(140, 278);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(92, 24);
			this.button31.TabIndex = 4;
			this.button31.Text = "終了";
			this.button31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.button31, "定型操作の終了");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			this.button31.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.button31.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// toolTip1
			// 
			this.toolTip1.Active = false;
			// 
			// Form9
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button31;
			this.ClientSize = new System.Drawing.Size(236, 308);
			this.Controls.Add(this.button31);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form9";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "定型操作";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form9_Closing);
			this.Activated += new System.EventHandler(this.Form9_Activated);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// 2点間距離 (MDraw.MFlag91 が始点・終点を label4〜9,23,24 に書く)
		private void button4_Click(object sender, System.EventArgs e) {
			// While V.bWorkFlag is set, the click does nothing and the current mode stays as it
			// is.
			if (V.bWorkFlag) {
				return;
			}
			// The previous operation's drawing and mode are reset before V.iMFlag switches to 91,
			// so the next picks are handled as distance points.
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 91;
			model.LampOff();
			button4.BackColor = V.MSColor[10];
			// All result labels go back to "0", so values from an earlier measurement are not read
			// as part of the new one.
			label4.Text = "0";
			label5.Text = "0";
			label6.Text = "0";
			label7.Text = "0";
			label8.Text = "0";
			label9.Text = "0";
			label23.Text = "0";
			label24.Text = "0";
			// 2点指定なので枠選択はしない
			V.bBoxFlag = false;
			V.bRegFlag = false;
		}

		// 要素面積 (MDraw.MFlag92 が label10, label11 に書く)
		private void button1_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
			// With no elements (V.iNE == 0) there is nothing to select, so the area mode is not
			// entered.
			if (V.iNE == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 92;
			model.LampOff();
			button1.BackColor = V.MSColor[10];
			label10.Text = "0";
			label11.Text = "0";
			// Unlike the two-point distance mode, box and region selection are turned on, so
			// several elements can be picked and their totals shown in label10 and label11.
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		// 辺の長さ (MDraw.MFlag93 が label12, label15 に書く)
		private void button2_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
			if (V.iNE == 0) {
				return;
			}
			frm1.statusBarPanel4.Text = "";
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 93;
			model.LampOff();
			button2.BackColor = V.MSColor[10];
			label12.Text = "0";
			label15.Text = "0";
			// Box and region selection are turned on as in the area mode, so several edges can be
			// picked and summed into label12 and label15.
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}

		// 終了
		private void button31_Click(object sender, System.EventArgs e) {
			// このパネルで始めたモード (91〜93) は終了してから隠す
			if (V.iMFlag == 91 | V.iMFlag == 92 | V.iMFlag == 93) {
				// Teardown runs only when one of this panel's modes (91 to 93) is active, so a
				// mode started elsewhere survives hiding this panel; when V.iPFlag is 2 the
				// drawing is left in place.
				model.LampOff();
				if (V.iPFlag != 2) model.DrawReset();
				model.ModeReset();
				V.iMFlag = 0;
				frm1.statusBarPanel4.Text = "";
			}
			V.bShowTool = false;
			this.Hide();
		}

		/// <summary>
		/// 閉じるときは終了ボタンと同じ後始末をする。Dispose は隠すだけ。
		/// </summary>
		private void Form9_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// This is the same teardown as the End button, and the close is not cancelled.
			if (V.iMFlag == 91 | V.iMFlag == 92 | V.iMFlag == 93) {
				model.LampOff();
				if (V.iPFlag != 2) model.DrawReset();
				model.ModeReset();
				V.iMFlag = 0;
				frm1.statusBarPanel4.Text = "";
			}
			V.bShowTool = false;
		}

		// 常にTopに表示
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e) {
			// The choice is stored in V.bTopPanel[4] so that Form9_Activated can apply it again on
			// each activation.
			if (checkBox1.Checked) {
				this.TopMost = true;
				V.bTopPanel[4] = true;
				checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			} else {
				this.TopMost = false;
				V.bTopPanel[4] = false;
				checkBox1.BackColor = V.CButton;
			}
		}

		// Activated
		private void Form9_Activated(object sender, System.EventArgs e) {
			// Records this panel as the one activated last.
			V.iTopPanel = 9;
			if (V.bTopPanel[4]) this.TopMost = true;
			else this.TopMost = false;
		}

		// ボタン・チェックボックスのマウスオーバー表示
		private void control_MouseEnter(object sender, System.EventArgs e) {
			Control c = (Control)sender;
			// Only a control in the default color gets the hover color, so a mode button colored
			// as active or the checked Top button keeps its color; MouseLeave likewise restores
			// only the hover color.
			if (c.BackColor == SystemColors.Control) c.BackColor = V.CButton;
		}

		private void control_MouseLeave(object sender, System.EventArgs e) {
			Control c = (Control)sender;
			if (c.BackColor == V.CButton) c.BackColor = SystemColors.Control;
		}

	}
}
