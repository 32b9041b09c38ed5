using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM {
	/// <summary>
	/// フォーム3 の概要の説明です。
	/// </summary>
	public partial class Form3 : System.Windows.Forms.Form {

        private void Form3_Load(object sender, System.EventArgs e) {
		}

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e) {
		
			// 拡散現象 CFD
			if (radioButton1.Checked) {
				
				V.iCMType = 0;

				radioButton1.BackColor = Color.Lavender;
				radioButton2.BackColor = SystemColors.Control;
				radioButton3.BackColor = SystemColors.Control;

				frm2.label216.ForeColor = Color.Gray;

				frm2.radioButton14.Enabled = true;

				frm2.radioButton18.Enabled = false;
				frm2.radioButton19.Enabled = false;

				frm2.radioButton14.Checked = true;
			}
				
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e) {
		
			// 対流拡散 CFD
			if (radioButton2.Checked) {
				
				V.iCMType = 1;

				radioButton1.BackColor = SystemColors.Control;
				radioButton2.BackColor = Color.Lavender;
				radioButton3.BackColor = SystemColors.Control;

				frm2.label216.ForeColor = Color.Gray;

				frm2.radioButton14.Enabled = true;

				frm2.radioButton18.Enabled = false;
				frm2.radioButton19.Enabled = false;

				frm2.radioButton14.Checked = true;
			}
				
		}

		private void radioButton3_CheckedChanged(object sender, System.EventArgs e) {
		
			// 弾性応力解析
			if (radioButton3.Checked) {

				V.iCMType = 2;

				radioButton1.BackColor = SystemColors.Control;
				radioButton2.BackColor = SystemColors.Control;
				radioButton3.BackColor = Color.Lavender;

				frm2.label216.ForeColor = Color.Aqua;

				frm2.radioButton14.Enabled = false;

				frm2.radioButton18.Enabled = true;
				frm2.radioButton19.Enabled = true;

				frm2.radioButton18.Checked = true;
			}
				
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox3.Checked) {
				V.bAutoRenum = true;
				checkBox3.BackColor = Color.PaleGoldenrod;
			}else{
				V.bAutoRenum = false;
				checkBox3.BackColor = V.CButton;
			}
		}

		private void button12_Click(object sender, System.EventArgs e) {

			label27.BackColor = SystemColors.Control;
			label28.BackColor = SystemColors.Control;
			label35.BackColor = SystemColors.Control;

			label21.BackColor = SystemColors.Control;
			label23.BackColor = SystemColors.Control;
			label24.BackColor = SystemColors.Control;
			label5.BackColor = SystemColors.Control;
			progressBar1.Value = 0;
			label25.BackColor = SystemColors.Control;
			label32.Text = "";
			label7.ForeColor = Color.Aqua;
			label7.Text = "";

			label19.Text = "0";
			label73.Text = "0";
			label100.Text = "0";
			label114.Text = "0";

			harmbmp = new Bitmap(pictureBox1.Width,pictureBox1.Height);
			grfx = Graphics.FromImage(harmbmp);
			grfx.Clear(Color.Black);
			
			pictureBox1.Image = harmbmp;
			grfx.Dispose();
			

			label110.ForeColor = Color.Black;
			label111.ForeColor = Color.Black;
			label112.ForeColor = Color.Black;
			label117.ForeColor = Color.Black;
			label119.ForeColor = Color.Black;
			label115.BackColor = Color.Black;
			label116.BackColor = Color.Black;
			label108.Text = "0";

            	// モード変更
            if (V.iMFlag == 96) {
                model.DrawReset();
                model.ModeReset();
                model.LampOff();
                button28.BackColor = V.MSColor[10];
            }

			// 説明ラベルのクリア
			label41.Text = "";
			label42.Text = "";
			label43.Text = "";
			label44.Text = "";
			label45.Text = "";
			label46.Text = "";
			label47.Text = "";
			label48.Text = "";
			label49.Text = "";
			label50.Text = "";
			label51.Text = "";
			label52.Text = "";
			label53.Text = "";
			label54.Text = "";
			label55.Text = "";

			// 状態バーに表示
			frm1.statusBarPanel4.Text="";
		}


		private void checkBox1_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox1.Checked) {
				V.bHeatCalc = true;
				checkBox1.BackColor = Color.PaleGoldenrod;
			}else{
				V.bHeatCalc = false;
				checkBox1.BackColor = V.CButton;
			}
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox2.Checked) {
				V.bPiezoCalc = true;
				textBox4.Enabled = true;
				checkBox2.BackColor = Color.PaleGoldenrod;
			}else{
				V.bPiezoCalc = false;
				textBox4.Enabled = false;
				checkBox2.BackColor = V.CButton;
			}
		}

		// 分極軸なし
		private void checkBox5_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox5.Checked) {

                V.bNoPiezoCalc = true;
				checkBox5.BackColor = Color.PaleGoldenrod;
                label33.BackColor = SystemColors.Control;
			}else{

                V.bNoPiezoCalc = false;
				checkBox5.BackColor = V.CButton;
                if (V.bPolarSet) {
                    label33.BackColor = V.MSColor[10];
                }else{
                    label33.BackColor = SystemColors.Control;
                }
			}
		}

		private void button1_Click(object sender, System.EventArgs e) {
        
			if (V.iNE == 0 ) {
				return;
			}
			if (V.bWorkFlag) {
				return;
			}
			V.bWorkFlag = true;

			if (V.bCollect) {
				GC.Collect();
			}
			// バックアップ保存
			model.BackUPSave("***");

			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			frm1.statusBarPanel4.Text="";

			V.iMFlag = 0;
			V.strCalcInfo1 = "";
			V.strCalcDate=DateTime.Today.ToString();
			V.StartTime = DateTime.Now;
			
			label32.Text = "0";
			
			button2.Focus();
			calc.ExeDeform();

			V.BackUPFlag = false;
			frm1.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";

			if (V.bCollect) {
				GC.Collect();
			}

			V.bWorkFlag = false;
			V.bStopFlag = false;

            if (V.iPFlag == 2) {
                mdraw.RefreshDraw();
            }
		}

		private void button2_Click(object sender, System.EventArgs e) {
        
			if (V.bDeformFlag) {
				V.bStopFlag = true;
				Application.DoEvents();
				model.WaitCursor(false,0);
			}
		}

		private void checkBox4_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox4.Checked) {
				V.bPolarCalc = true;
				textBox1.Enabled = true;
				textBox2.Enabled = true;
				checkBox4.BackColor = Color.PaleGoldenrod;
			}else{
				V.bPolarCalc = false;
				textBox1.Enabled = false;
				textBox2.Enabled = false;
				checkBox4.BackColor = V.CButton;
			}

		}

		// 静電場計算
		private void button7_Click(object sender, System.EventArgs e) {	

			if (V.bWorkFlag) {
				return;
			}
			if (V.iNE == 0 ) {
				return;
			}
			V.bWorkFlag = true;
			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			V.iMFlag = 0;
			calc.ConstEField();
			V.bWorkFlag = false; 
		}

		// クリア
		private void button10_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
			if (V.iNE == 0 ) {
				return;
			}
			V.bWorkFlag = true;
            frm1.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			V.iMFlag = 0;

			bool cmdSet = false;
			bool cmdTemp = false;
			calc.ElemTemp(cmdSet,cmdTemp);
			frm1.statusBarPanel4.Text="熱応力設定温度をすべてクリアしました．";
            frm1.Cursor = Cursors.Default;
            V.bWorkFlag = false;  
		}

		// 熱伝導計算結果を付与
		private void button8_Click(object sender, System.EventArgs e) {

			if (V.bWorkFlag) {
				return;
			}
			if (V.iNE == 0 ) {
				return;
			}
			if (V.iCalcNE2 != V.iNE) {
				return;
			}

			V.bWorkFlag = true;
            frm1.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			V.iMFlag = 0;

			bool cmdSet = true;
			bool cmdTemp = true;
			calc.ElemTemp(cmdSet,cmdTemp);
			frm1.statusBarPanel4.Text="熱伝導計算結果を熱応力初期温度T0として付与しました．";
            frm1.Cursor = Cursors.Default;
            V.bWorkFlag = false;  
		}

		private void button9_Click(object sender, System.EventArgs e) {
		
			if (V.bWorkFlag) {
				return;
			}
			if (V.iNE == 0 ) {
				return;
			}
			if (V.iCalcNE2 != V.iNE) {
				return;
			}

			V.bWorkFlag = true;
            frm1.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			V.iMFlag = 0;

			bool cmdSet = true;
			bool cmdTemp = false;
			calc.ElemTemp(cmdSet,cmdTemp);
			frm1.statusBarPanel4.Text="熱伝導計算結果を熱応力温度Tとして付与しました．";
            frm1.Cursor = Cursors.Default;
            V.bWorkFlag = false;  
		}

		private void button3_Click(object sender, System.EventArgs e) {

		    if (V.iNE == 0 ) {
		        return;
		    }
		    if (V.bWorkFlag) {
		        return;
		    }
		    V.bWorkFlag = true;

		    if (V.bCollect) {
		        GC.Collect();
		    }
		    // バックアップ保存
		    model.BackUPSave("***");

		    model.DrawReset();
		    model.LampOff();
		    model.ModeReset();
		    frm1.statusBarPanel4.Text="";

		    V.iMFlag = 0;
			V.strCalcInfo2 = "";
			V.strCalcDate=DateTime.Today.ToString();
			V.StartTime = DateTime.Now;
			
			label32.Text = "0";
			
			button4.Focus();
			calc.ExeHeat();

			V.BackUPFlag = false;
			frm1.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";

			if (V.bCollect) {
				GC.Collect();
			}

			V.bWorkFlag = false; 
			V.bStopFlag = false;

            if (V.iPFlag == 2) {
                mdraw.RefreshDraw();
            }
		}

		private void button4_Click(object sender, System.EventArgs e) {
        
			if (V.bTempFlag) {
				V.bStopFlag = true;
				Application.DoEvents();
				model.WaitCursor(false,0);
			}
		}

		// 分極情報をクリア
		private void button11_Click(object sender, System.EventArgs e) {
			if (V.bWorkFlag) {
				return;
			}
            if (V.iNE == 0) {
                return;
            }
			V.bWorkFlag = true;
			
			try{
				if (V.bPolarSet) {
					int k;
					for (k = 1; k <= V.iNE; k++) {
						int j;
						int i;
						for (j = 1; j <= 3; j++) {
							for (i = 1; i <= 3; i++) {
								V.dPolarV[j,i,1,k] = 0;
								V.dPolarV[j,i,2,k] = 0;
							}
						}
					}
					V.bPolarSet = false;
                    if (!V.bNoPiezoCalc) {
                        label33.BackColor = SystemColors.Control;
                    }
					frm1.statusBarPanel4.Text = "分極データを削除しました．";
					model.WriteLog();
				} 
            }catch{
            }

            V.bWorkFlag = false; 
		}

		private void button5_Click(object sender, System.EventArgs e) {
        
			if (V.iNE == 0 ) {
				return;
			}
			if (V.bWorkFlag) {
				return;
			}
			V.bWorkFlag = true;

			if (V.bCollect) {
				GC.Collect();
			}
			// バックアップ保存
			model.BackUPSave("***");

			model.DrawReset();
			model.LampOff();
			model.ModeReset();
			frm1.statusBarPanel4.Text="";

			V.iMFlag = 0;
			int ntime = 1;
			try{	// STEP数

				double cx = Double.Parse(textBox5.Text);
				ntime = (int)cx;
				if (ntime <= 0) {
					ntime = 1;
				}
				textBox5.Text = ntime.ToString();

			}catch{    //例外処理の開始
				ntime = 5;
				textBox5.Text = "5";
			}        

			V.strCalcInfo1 = "";
			V.strCalcInfo2 = "";
			V.strCalcDate=DateTime.Today.ToString();
			V.StartTime = DateTime.Now;
			
			label32.Text = "0";
			
			button6.Focus();
            calc.ExeCouple();

			V.BackUPFlag = false;
			frm1.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";

			if (V.bCollect) {
				GC.Collect();
			}

			V.bWorkFlag = false;
			V.bStopFlag = false;
			V.iCStopFlag = 0; 
			V.bCoupleFlag = false; 

            if (V.iPFlag == 2) {
                mdraw.RefreshDraw();
            }
		}

		private void button6_Click(object sender, System.EventArgs e) {
			if (V.bCoupleFlag) {
				V.iCStopFlag = 2;
				Application.DoEvents();
				model.WaitCursor(false,0);
			}
		}

		private void menuItem1_Click(object sender, System.EventArgs e) {
			frm1.menuItem24.PerformClick();
		}

		private void menuItem2_Click(object sender, System.EventArgs e) {
		    frm1.menuItem27.PerformClick();
		}

		private void menuItem3_Click(object sender, System.EventArgs e) {
			frm1.menuItem28.PerformClick();
		}

		private void menuItem4_Click(object sender, System.EventArgs e) {
			frm1.menuItem7.PerformClick();
		}

		private void button13_Click(object sender, System.EventArgs e) {
        
			if (V.iNE == 0 ) {
				return;
			}
			if (V.bWorkFlag) {
				return;
			}
			V.bWorkFlag = true;

			int mm;
			try{	// STEP数

				double cx = Double.Parse(textBox6.Text);
				mm = (int)cx;
				textBox6.Text = mm.ToString();
				if (mm > 2*V.iNP) {
					mm = 2*V.iNP;
					textBox6.Text = mm.ToString();
				}

			}catch{    //例外処理の開始
				mm = 5;
				textBox6.Text = mm.ToString();
			}        

			if (V.bCollect) {
				GC.Collect();
			}
			// バックアップ保存
			model.BackUPSave("***");

			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			frm1.statusBarPanel4.Text="";

			V.iMFlag = 0;
			V.strCalcInfo1 = "";
			V.strCalcInfo2 = "";
			V.strCalcDate=DateTime.Today.ToString();
			V.StartTime = DateTime.Now;
			
			label32.Text = "0";
			
			button14.Focus();
			calc.ExeEigen();

			V.BackUPFlag = false;
			frm1.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";

			if (V.bCollect) {
				GC.Collect();
			}

			V.bWorkFlag = false;
			V.bStopFlag = false;

            if (V.iPFlag == 2) {
                mdraw.RefreshDraw();
            }
		}

		private void button14_Click(object sender, System.EventArgs e) {
        
			if (V.bEigenFlag) {
				V.bStopFlag = true;
				Application.DoEvents();
				model.WaitCursor(false,0);
			}
		}

		private void checkBox7_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox7.Checked) {
				checkBox7.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox7.BackColor = V.CButton;
			}
		}

		private void checkBox10_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox10.Checked) {
				checkBox10.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox10.BackColor = V.CButton;
			}
		}

		private void button15_Click(object sender, System.EventArgs e) {
        
			if (V.iNE == 0 ) {
				return;
			}
			if (V.bWorkFlag) {
				return;
			}
			V.bWorkFlag = true;

			if (V.bCollect) {
				GC.Collect();
			}
			// バックアップ保存
			model.BackUPSave("***");

			model.DrawReset();
			model.ModeReset();
			model.LampOff();
			frm1.statusBarPanel4.Text="";

			V.iMFlag = 0;
			V.strCalcDate=DateTime.Today.ToString();
			V.StartTime = DateTime.Now; 
			
			label32.Text = "0";
			
			button16.Focus();
			calc.ExeDyn();

			V.BackUPFlag = false;
			frm1.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";

			if (V.bCollect) {
				GC.Collect();
			}

			V.bWorkFlag = false;
			V.bStopFlag = false;

            if (V.iPFlag == 2) {
                mdraw.RefreshDraw();
            }
		}

		private void button16_Click(object sender, System.EventArgs e) {
        
			if (V.bDynFlag) {
				V.bStopFlag = true;
				Application.DoEvents();
				model.WaitCursor(false,0);
			}
		}

		private void button17_Click(object sender, System.EventArgs e) {
        
			model.DampList();
			frm13.Show();
			frm13.button31.Focus();
		}

		private void button19_Click(object sender, System.EventArgs e) {

			if (V.iLoadDyn[1] == 0) {
				frm15.radioButton1.Checked = true;
			}else if (V.iLoadDyn[1] == 1) {
				frm15.radioButton2.Checked = true;
			}else if (V.iLoadDyn[1] == 2) {
				frm15.radioButton3.Checked = true;
			}

			if (V.iLoadDyn[2] == 0) {
				frm15.radioButton4.Checked = true;
			}else if (V.iLoadDyn[2] == 1) {
				frm15.radioButton5.Checked = true;
			}else if (V.iLoadDyn[2] == 2) {
				frm15.radioButton6.Checked = true;
			}

			if (V.iLoadDyn[3] == 0) {
				frm15.radioButton7.Checked = true;
			}else if (V.iLoadDyn[3] == 1) {
				frm15.radioButton8.Checked = true;
			}else if (V.iLoadDyn[3] == 2) {
				frm15.radioButton9.Checked = true;
			}

			if (V.iLoadDyn[4] == 0) {
				frm15.radioButton12.Checked = true;
			}else if (V.iLoadDyn[4] == 1) {
				frm15.radioButton11.Checked = true;
			}else if (V.iLoadDyn[4] == 2) {
				frm15.radioButton10.Checked = true;
			}

			if (V.iLoadDyn[5] == 0) {
				frm15.radioButton15.Checked = true;
			}else if (V.iLoadDyn[5] == 1) {
				frm15.radioButton14.Checked = true;
			}else if (V.iLoadDyn[5] == 2) {
				frm15.radioButton13.Checked = true;
			}

			if (V.iLoadDyn[6] == 0) {
				frm15.radioButton18.Checked = true;
			}else if (V.iLoadDyn[6] == 1) {
				frm15.radioButton17.Checked = true;
			}else if (V.iLoadDyn[6] == 2) {
				frm15.radioButton16.Checked = true;
			}

			frm15.textBox9.Text = ((float)V.dLoadDyn[1,1]).ToString();
			frm15.textBox1.Text = ((string.Format("{0:E3}", V.dLoadDyn[1,2])));
			frm15.textBox2.Text = ((string.Format("{0:E3}", V.dLoadDyn[1,3])));
			frm15.textBox3.Text = ((float)V.dLoadDyn[1,4]).ToString();
			frm15.textBox4.Text = ((string.Format("{0:E3}", V.dLoadDyn[1,5])));
			frm15.textBox22.Text = ((string.Format("{0:E3}", V.dLoadDyn[1,6])));

			frm15.textBox5.Text = ((float)V.dLoadDyn[2,1]).ToString();
			frm15.textBox6.Text = ((string.Format("{0:E3}", V.dLoadDyn[2,2])));
			frm15.textBox7.Text = ((string.Format("{0:E3}", V.dLoadDyn[2,3])));
			frm15.textBox8.Text = ((float)V.dLoadDyn[2,4]).ToString();
			frm15.textBox10.Text = ((string.Format("{0:E3}", V.dLoadDyn[2,5])));
			frm15.textBox29.Text = ((string.Format("{0:E3}", V.dLoadDyn[2,6])));

			frm15.textBox11.Text = ((float)V.dLoadDyn[3,1]).ToString();
			frm15.textBox12.Text = ((string.Format("{0:E3}", V.dLoadDyn[3,2])));
			frm15.textBox13.Text = ((string.Format("{0:E3}", V.dLoadDyn[3,3])));
			frm15.textBox14.Text = ((float)V.dLoadDyn[3,4]).ToString();
			frm15.textBox15.Text = ((string.Format("{0:E3}", V.dLoadDyn[3,5])));
			frm15.textBox21.Text = ((string.Format("{0:E3}", V.dLoadDyn[3,6])));

			frm15.textBox20.Text = ((float)V.dLoadDyn[4,1]).ToString();
			frm15.textBox19.Text = ((string.Format("{0:E3}", V.dLoadDyn[4,2])));
			frm15.textBox18.Text = ((string.Format("{0:E3}", V.dLoadDyn[4,3])));
			frm15.textBox17.Text = ((float)V.dLoadDyn[4,4]).ToString();
			frm15.textBox16.Text = ((string.Format("{0:E3}", V.dLoadDyn[4,5])));
			frm15.textBox35.Text = ((string.Format("{0:E3}", V.dLoadDyn[4,6])));

			frm15.textBox28.Text = ((float)V.dLoadDyn[5,1]).ToString();
			frm15.textBox27.Text = ((string.Format("{0:E3}", V.dLoadDyn[5,2])));
			frm15.textBox26.Text = ((string.Format("{0:E3}", V.dLoadDyn[5,3])));
			frm15.textBox25.Text = ((float)V.dLoadDyn[5,4]).ToString();
			frm15.textBox24.Text = ((string.Format("{0:E3}", V.dLoadDyn[5,5])));
			frm15.textBox23.Text = ((string.Format("{0:E3}", V.dLoadDyn[5,6])));

			frm15.textBox34.Text = ((float)V.dLoadDyn[6,1]).ToString();
			frm15.textBox33.Text = ((string.Format("{0:E3}", V.dLoadDyn[6,2])));
			frm15.textBox32.Text = ((string.Format("{0:E3}", V.dLoadDyn[6,3])));
			frm15.textBox31.Text = ((float)V.dLoadDyn[6,4]).ToString();
			frm15.textBox30.Text = ((string.Format("{0:E3}", V.dLoadDyn[6,5])));
			frm15.textBox36.Text = ((string.Format("{0:E3}", V.dLoadDyn[6,6])));

			frm15.textBox37.Text = ((string.Format("{0:E3}", V.dOnTime[1])));
			frm15.textBox38.Text = ((string.Format("{0:E3}", V.dOnTime[2])));
			if (frm15.radioButton1.Checked & frm15.radioButton4.Checked & frm15.radioButton7.Checked &
				frm15.radioButton12.Checked & frm15.radioButton15.Checked & frm15.radioButton18.Checked	
				) {	// 従来の三角波パルス
				frm15.textBox37.Enabled = false;
				frm15.textBox38.Enabled = false;
			}else{
				frm15.textBox37.Enabled = true;
				frm15.textBox38.Enabled = true;
			}

			if (V.bCalcT0) {
				frm15.checkBox1.Checked = true;
			}else {
				frm15.checkBox1.Checked = false;
				frm15.checkBox1.BackColor = SystemColors.Control;
			}
			Application.DoEvents();
			frm15.Show();
			frm15.button31.Focus();
		}

		private void checkBox23_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox23.Checked) {
				checkBox23.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox23.BackColor = V.CButton;
			}
		}		

		private void button18_Click(object sender, System.EventArgs e) {

		    int ntime = 5;
		    if (V.iNE == 0 ) {
		        return;
		    }
		    if (V.bWorkFlag) {
		        return;
		    }
		    V.bWorkFlag = true;

		    if (V.bCollect) {
		        GC.Collect();
		    }
		    // バックアップ保存
		    model.BackUPSave("***");

		    model.DrawReset();
		    model.ModeReset();
		    model.LampOff();
		    frm1.statusBarPanel4.Text="";

		    V.iMFlag = 0;
			try{	// STEP数

				double cx = Double.Parse(textBox10.Text);
				ntime = (int)cx;
				if (ntime <= 0) {
					ntime = 1;
				}
				textBox10.Text = ntime.ToString();

			}catch{    //例外処理の開始
				ntime = 1;
				textBox10.Text = ntime.ToString();
			}        

			V.strCalcInfo1 = "";
			V.strCalcInfo2 = "";
			V.strCalcDate=DateTime.Today.ToString();
			V.StartTime = DateTime.Now;
			
			label32.Text = "0";
			
			button16.Focus();
			calc.ExeHDyn();

			V.BackUPFlag = false;
			frm1.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";

			if (V.bCollect) {
				GC.Collect();
			}

			V.bWorkFlag = false;
			V.bStopFlag = false;

            if (V.iPFlag == 2) {
                mdraw.RefreshDraw();
            }
		}

		private void button20_Click(object sender, System.EventArgs e) {
        
			if (V.bHDynFlag) {
				V.bStopFlag = true;
				Application.DoEvents();
				model.WaitCursor(false,0);
			}
		}

		private void checkBox6_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox6.Checked) {
				checkBox6.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox6.BackColor = V.CButton;
			}
		}

		private void checkBox8_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox8.Checked) {
				checkBox8.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox8.BackColor = V.CButton;
			}
		}

		private void checkBox9_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox9.Checked) {
				checkBox9.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox9.BackColor = V.CButton;
			}
		}

		private void checkBox11_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox11.Checked) {
				checkBox11.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox11.BackColor = V.CButton;
			}
		}

		private void checkBox12_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox12.Checked) {
				checkBox12.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox12.BackColor = V.CButton;
			}
		}

		private void checkBox13_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox13.Checked) {
				checkBox13.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox13.BackColor = V.CButton;
			}
		}

		private void checkBox14_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox14.Checked) {
				checkBox14.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox14.BackColor = V.CButton;
			}
		}

		private void checkBox15_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox15.Checked) {
				checkBox15.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox15.BackColor = V.CButton;
			}
		}

		private void checkBox16_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox16.Checked) {
				checkBox16.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox16.BackColor = V.CButton;
			}
		}

		private void checkBox17_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox17.Checked) {
				checkBox17.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox17.BackColor = V.CButton;
			}
		}

		private void checkBox18_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox18.Checked) {
				checkBox18.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox18.BackColor = V.CButton;
			}
		}

		private void checkBox19_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox19.Checked) {
				checkBox19.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox19.BackColor = V.CButton;
			}
		}

		private void checkBox20_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox20.Checked) {
				checkBox20.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox20.BackColor = V.CButton;
			}
		}

		private void checkBox21_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox21.Checked) {
				checkBox21.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox21.BackColor = V.CButton;
			}
		}

		private void checkBox22_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox22.Checked) {
				checkBox22.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox22.BackColor = V.CButton;
			}
		}

		private void checkBox24_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox24.Checked) {
				checkBox24.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox24.BackColor = V.CButton;
			}
		}

		private void checkBox25_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox25.Checked) {
				checkBox25.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox25.BackColor = V.CButton;
			}
		}

		private void checkBox26_CheckedChanged(object sender, System.EventArgs e) {
		
			if (checkBox26.Checked) {
				checkBox26.BackColor = Color.PaleGoldenrod;
			}else{
				checkBox26.BackColor = V.CButton;
			}
		}

		private void button21_Click(object sender, System.EventArgs e) {

			if (V.bWorkFlag) {
				return;
			}
			if (V.iNP == 0 || !V.bAFlag || (!V.bCalcDyn && !V.bCalcHDyn 
				&& !V.bCalcEigen && !V.bCalcHarm)) {
				return;
			}

			frm1.statusBarPanel4.Text="";
			V.iNNodeOut =0;
			V.iNodeOut = new int [0];
			label96.Text="";

			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 94;
			model.LampOff();
			button21.BackColor = V.MSColor[10];
		
			V.bBoxFlag=true;
			V.bRegFlag=true;

		}

	}
}
