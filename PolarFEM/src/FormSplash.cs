/*
 * Shows a borderless 400 by 200 splash window, centred on screen and kept out of the taskbar,
 * which closes itself on its timer's first tick, 3000 ms after it is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolarFEM
{
	/// <summary>
	/// 起動時のスプラッシュ画面です。main がフォームを読み込む間に表示し, label5 の色を
	/// 順に変えて読込みの進み具合を見せます。
	/// </summary>
	public class FormSplash : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label5;
		/// <summary>
		/// Created with components as its container, so the components.Dispose call in Dispose also
		/// frees it.
		/// </summary>
		private System.Windows.Forms.Timer timer1;

		public FormSplash()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 32F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.Location = new System.Drawing.Point(0, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(400, 64);
			this.label1.TabIndex = 0;
			this.label1.Text = "PolarFEM";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			// 下端の帯. main が読込みの段階ごとに BackColor を変える
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Location = new System.Drawing.Point(0, 184);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(400, 16);
			this.label5.TabIndex = 1;
			// 
			// timer1
			// 
			// メッセージループ (Application.Run) が回り始めてから閉じる
			this.timer1.Enabled = true;
			this.timer1.Interval = 3000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormSplash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PolarFEM";
			this.ResumeLayout(false);

		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer is stopped first so the form is closed on one tick only.
			timer1.Enabled = false;
			this.Close();
		}
	}
}
