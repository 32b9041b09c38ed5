namespace PolarFEM
{
    public partial class Form2:System.Windows.Forms.Form
    {
        private void button38_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=33 | V.iNElemSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int i,nTemp1,nTemp2;
            
            nTemp1=0;
            for(i=1;i<=V.iNElemSet;i++)
            {
                if(V.iMatP[V.iElemSet[i]]!=0){nTemp1=nTemp1+1;}
            }
            nTemp2=nTemp1;
            bool bBcheck=false;
            bool bFcheck1=false;
            bool bFcheck2=false;
            model.PPropApply(bBcheck,bFcheck1,ref bFcheck2);
                
            if(V.bAutoRedraw){model.DrawReset();}
            model.ModeReset();
            V.iMFlag=0;
            model.LampOff();
            if(bFcheck2){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=nTemp2.ToString()+"個の要素に設定されていたピエゾ物性値を削除しました．";
            model.WriteLog();
        }

        private void button78_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            
            V.bWorkFlag=true;

            if(V.iNE==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            bool bBcheck=true;
            bool bFcheck1=true;
            bool bFcheck2=false;
            model.PPropApply(bBcheck,bFcheck1,ref bFcheck2);
                
            if(V.bAutoRedraw){model.DrawReset();}
            model.ModeReset();
            V.iMFlag=0;
            model.LampOff();
            if(bFcheck2){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=V.iNE.ToString()+"個の要素（全要素）にピエゾ物性値を設定しました．";
            model.WriteLog();
        }

        private void button41_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;

            if(V.iNE==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int nTemp1=V.iNNP;
            bool bBcheck=false;
            bool bFcheck1=true;
            bool bFcheck2=false;
            model.PPropApply(bBcheck,bFcheck1,ref bFcheck2);
                
            if(V.bAutoRedraw){model.DrawReset();}
            model.ModeReset();
            V.iMFlag=0;
            model.LampOff();
            if(bFcheck2){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=nTemp1.ToString()+"個の要素に設定されていたピエゾ物性値の設定（全設定）を削除しました．";
            model.WriteLog();
        }

        private void button91_Click(object sender, System.EventArgs e)
        {
            int nTemp1;
            try
            {
                nTemp1=int.Parse(this.textBox18.Text);
                if(nTemp1<=0)
                {
                    frm1.statusBarPanel4.Text="メカニカル物性値の定義値表示を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                    model.WriteLog();
                    this.label58.BackColor=System.Drawing.SystemColors.Control;
                    return;
                }
            }
            catch
            {
                frm1.statusBarPanel4.Text="メカニカル物性値の定義値表示を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                model.WriteLog();
                this.label58.BackColor=System.Drawing.SystemColors.Control;
                return;
            }
            if(nTemp1>V.iReNM)
            {
                frm1.statusBarPanel4.Text="メカニカル材料"+nTemp1.ToString()+"番の物性値は定義されていません．";
                model.WriteLog();
                this.textBox15.Text="0.000E+000";
                this.textBox16.Text="0.000E+000";
                this.textBox21.Text="0.000E+000";
                this.textBox17.Text="0.000E+000";
                this.textBox45.Text="0.000E+000";
                this.label58.BackColor=System.Drawing.SystemColors.Control;
                return;
            }
            if(V.iIDMatM[nTemp1]==0)
            {
                frm1.statusBarPanel4.Text="メカニカル材料"+nTemp1.ToString()+"番の物性値は定義されていません．";
                model.WriteLog();
                this.textBox15.Text="0.000E+000";
                this.textBox16.Text="0.000E+000";
                this.textBox21.Text="0.000E+000";
                this.textBox17.Text="0.000E+000";
                this.textBox45.Text="0.000E+000";
                this.label58.BackColor=System.Drawing.SystemColors.Control;
                return;
            }
            
            this.textBox15.Text=string.Format("{0:E3}",V.dEE[nTemp1]);
            this.textBox16.Text=string.Format("{0:E3}",V.dPP[nTemp1]);
            this.textBox21.Text=string.Format("{0:E3}",V.dHH[nTemp1]);
            this.textBox17.Text=string.Format("{0:E3}",V.dMM[nTemp1]);
            this.textBox45.Text=string.Format("{0:E3}",V.dBB[nTemp1]);
            this.label58.BackColor=V.MSColor[(nTemp1-1)%6+9];

            frm1.statusBarPanel4.Text="";
        }

        private void button92_Click(object sender, System.EventArgs e)
        {
            int nTemp1;
            try
            {
                nTemp1=int.Parse(this.textBox19.Text);
                if(nTemp1<=0)
                {
                    frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"物性値の定義値表示を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                    model.WriteLog();
                    this.label59.BackColor=System.Drawing.SystemColors.Control;
                    return;
                }
            }
            catch
            {
                frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"物性値の定義値表示を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                model.WriteLog();
                this.label59.BackColor=System.Drawing.SystemColors.Control;
                return;
            }
            if(nTemp1>V.iReNM)
            {
                frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料"+nTemp1.ToString()+"番の物性値は定義されていません．";
                model.WriteLog();
                this.textBox20.Text="0.000E+000";
                this.textBox46.Text="0.000E+000";
                this.label59.BackColor=System.Drawing.SystemColors.Control;
                return;
            }
            if(V.iIDMatD[nTemp1]==0)
            {
                frm1.statusBarPanel4.Text=model.str3Y(V.iYougo)+"材料"+nTemp1.ToString()+"番の物性値は定義されていません．";
                model.WriteLog();
                this.textBox20.Text="0.000E+000";
                this.textBox46.Text="0.000E+000";
                this.label59.BackColor=System.Drawing.SystemColors.Control;
                return;
            }
            
            this.textBox20.Text=string.Format("{0:E3}",V.dMatD[1,nTemp1]);
            this.textBox46.Text=string.Format("{0:E3}",V.dMatD[2,nTemp1]);
            this.label59.BackColor=V.MSColor[(nTemp1-1)%6+9];

            frm1.statusBarPanel4.Text="";
        }

        private void button93_Click(object sender, System.EventArgs e)
        {
            int nTemp1;
            try
            {
                nTemp1=int.Parse(this.textBox22.Text);
                if(nTemp1<=0)
                {
                    frm1.statusBarPanel4.Text="ピエゾ物性値の定義値表示を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                    model.WriteLog();
                    this.label66.BackColor=System.Drawing.SystemColors.Control;
                    return;
                }
            }
            catch
            {
                frm1.statusBarPanel4.Text="ピエゾ物性値の定義値表示を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                model.WriteLog();
                this.label66.BackColor=System.Drawing.SystemColors.Control;
                return;
            }
            if(nTemp1>V.iReNM)
            {
                frm1.statusBarPanel4.Text="ピエゾ材料"+nTemp1.ToString()+"番の物性値は定義されていません．";
                model.WriteLog();
                this.textBox23.Text="0.000E+000";
                this.textBox24.Text="0.000E+000";
                this.textBox25.Text="0.000E+000";
                this.label66.BackColor=System.Drawing.SystemColors.Control;
                return;
            }
            if(V.iIDMatP[nTemp1]==0)
            {
                frm1.statusBarPanel4.Text="ピエゾ材料"+nTemp1.ToString()+"番の物性値は定義されていません．";
                model.WriteLog();
                this.textBox23.Text="0.000E+000";
                this.textBox24.Text="0.000E+000";
                this.textBox25.Text="0.000E+000";
                this.label66.BackColor=System.Drawing.SystemColors.Control;
                return;
            }
            
            this.textBox23.Text=string.Format("{0:E3}",V.dMatP[1,nTemp1]);
            this.textBox24.Text=string.Format("{0:E3}",V.dMatP[2,nTemp1]);
            this.textBox25.Text=string.Format("{0:E3}",V.dMatP[3,nTemp1]);
            this.label66.BackColor=V.MSColor[(nTemp1-1)%6+9];

            frm1.statusBarPanel4.Text="";
        }
        private void textBox28_TextChanged(object sender, System.EventArgs e)
        {
            this.checkBox6.Checked=true;
        }

        private void textBox29_TextChanged(object sender, System.EventArgs e)
        {
            this.checkBox7.Checked=true;
        }

        private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.checkBox6.Checked)
            {
                V.bFixX=true;
                this.checkBox6.BackColor=System.Drawing.Color.PaleGoldenrod;
                this.textBox28.Enabled=true;
            }
            else
            {
                V.bFixX=false;
                this.checkBox6.BackColor=V.CButton;
                this.textBox28.Enabled=false;
            }
        }

        private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.checkBox7.Checked)
            {
                V.bFixY=true;
                this.checkBox7.BackColor=System.Drawing.Color.PaleGoldenrod;
                this.textBox29.Enabled=true;
            }
            else
            {
                V.bFixY=false;
                this.checkBox7.BackColor=V.CButton;
                this.textBox29.Enabled=false;
            }
        }

        private void checkBox9_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.checkBox9.Checked)
            {
                V.bTieX=true;
                this.checkBox9.BackColor=System.Drawing.Color.PaleGoldenrod;
            }
            else
            {
                V.bTieX=false;
                this.checkBox9.BackColor=V.CButton;
            }
        }

        private void checkBox8_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.checkBox8.Checked)
            {
                V.bTieY=true;
                this.checkBox8.BackColor=System.Drawing.Color.PaleGoldenrod;
            }
            else
            {
                V.bTieY=false;
                this.checkBox8.BackColor=V.CButton;
            }
        }

        private void checkBox10_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.checkBox10.Checked)
            {
                V.bPressAdd=true;
                this.checkBox10.BackColor=System.Drawing.Color.PaleGoldenrod;
            }
            else
            {
                V.bPressAdd=false;
                this.checkBox10.BackColor=V.CButton;
            }
        }


        private void radioButton14_CheckedChanged(object sender, System.EventArgs e)
        {

            if(this.radioButton14.Checked)
            {
                V.iVolForce=0;
                this.textBox35.Enabled=true;
                this.textBox36.Enabled=true;
                this.textBox37.Enabled=false;
                this.radioButton14.BackColor=System.Drawing.Color.Lavender;
                this.radioButton18.BackColor=System.Drawing.SystemColors.Control;
                this.radioButton19.BackColor=System.Drawing.SystemColors.Control;
            }

        }

        private void radioButton18_CheckedChanged(object sender, System.EventArgs e)
        {

            if(this.radioButton18.Checked)
            {
                V.iVolForce=1;
                this.textBox35.Enabled=false;
                this.textBox36.Enabled=true;
                this.textBox37.Enabled=false;
                this.radioButton14.BackColor=System.Drawing.SystemColors.Control;
                this.radioButton18.BackColor=System.Drawing.Color.Lavender;
                this.radioButton19.BackColor=System.Drawing.SystemColors.Control;
            }

        }

        private void radioButton19_CheckedChanged(object sender, System.EventArgs e)
        {

            if(this.radioButton19.Checked)
            {
                V.iVolForce=2;
                this.textBox35.Enabled=false;
                this.textBox36.Enabled=false;
                this.textBox37.Enabled=true;
                this.radioButton14.BackColor=System.Drawing.SystemColors.Control;
                this.radioButton18.BackColor=System.Drawing.SystemColors.Control;
                this.radioButton19.BackColor=System.Drawing.Color.Lavender;
            }

        }

        private void checkBox11_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.checkBox11.Checked)
            {
                V.bVolForceAdd=true;
                this.checkBox11.BackColor=System.Drawing.Color.PaleGoldenrod;
            }
            else
            {
                V.bVolForceAdd=false;
                this.checkBox11.BackColor=V.CButton;
            }
        }

        private void button47_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            
            if(V.iNP==0){return;}

            frm1.statusBarPanel4.Text="";

            model.DrawReset();
            model.ModeReset();
            V.iMFlag=41;
            model.LampOff();
            this.button47.BackColor=V.MSColor[10];
            V.bBoxFlag=true;
            V.bRegFlag=true;
        }

        private void button45_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=41 | V.iNNodeSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNB;
            
            bool bBcheck=false;
            bool bFcheck=true;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}
            ﾄﾞｺﾇ=model.iFixApply(ref bBcheck,bFcheck)-ﾄﾞｺﾇ;
            model.ModeReset();
            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に拘束を追加設定しました．";
            model.WriteLog();
        }

        private void button46_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=41 | V.iNNodeSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNNodeSet;
            int i;
            int nTemp1=0;
            for(i=1;i<=V.iNNodeSet;i++)
            {
                if(V.iIB[2,V.iNodeSet[i]]!=0 | V.iIB[3,V.iNodeSet[i]]!=0)
                {      
                    nTemp1=nTemp1+1;
                }
            }
            ﾄﾞｺﾇ=nTemp1;
            bool bBcheck=false;
            bool bFcheck=false;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}
            model.iFixApply(ref bBcheck,bFcheck);
            model.ModeReset();
            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に設定されていた拘束を削除しました．";
            model.WriteLog();
        }

        private void button44_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iNP==0 | V.iNB==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int i;
            int ﾄﾞｺﾇ=V.iNB;
            model.BackUPSave("節点拘束全削除");
            for(i=1;i<=V.iReNP;i++)
            {
                V.iIB[1,i]=0;
                V.iIB[2,i]=0;
                V.iIB[3,i]=0;
                V.dIBX[i]=0;
                V.dIBY[i]=0;
            }
            V.iNB=0;
            model.LampOff();
            model.ModeReset();
            V.iMFlag=0;
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            if(V.bShowEList){model.EList();model.NList();}
            V.bAFlag=false;
            V.bDirtFlag=true;
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に設定されていた拘束（全設定）を削除しました．";
            model.WriteLog();
        }
        private void button94_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            
            if(V.iNP==0){return;}

            frm1.statusBarPanel4.Text="";

            model.DrawReset();
            model.ModeReset();
            V.iMFlag=42;
            model.LampOff();
            this.button94.BackColor=V.MSColor[10];
            V.bBoxFlag=false;
            V.bRegFlag=false;
        }

        private void button50_Click (object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            
            if(V.iNP==0 | V.iNTie==0){return;}

            frm1.statusBarPanel4.Text="";

            model.DrawReset();
            model.ModeReset();
            V.iMFlag=43;
            model.LampOff();
            this.button50.BackColor=V.MSColor[10];
            V.bBoxFlag=true;
            V.bRegFlag=true;
        }

        private void button48_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;

            if(V.iMFlag!=42 | V.iNNodeSet<2){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNTie;

            bool bBcheck=false;
            bool bFcheck=true;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}

            ﾄﾞｺﾇ=model.iTieApply(ref bBcheck,bFcheck)-ﾄﾞｺﾇ;

            model.ModeReset();

            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;

            mdraw.RefreshDraw();

            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"セットの節点タイイングを追加設定しました．";
            model.WriteLog();
        }

        private void button49_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;

            if(V.iMFlag!=43 | V.iNTieSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNTieSet;

            bool bBcheck=false;
            bool bFcheck=false;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}

            model.iTieApply(ref bBcheck,bFcheck);

            model.ModeReset();

            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;

            mdraw.RefreshDraw();

            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"セットの節点タイイングを削除しました．";
            model.WriteLog();
        }

        private void button51_Click (object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;

            if(V.iNP==0 | V.iNTie==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            model.BackUPSave("節点ﾀｲｲﾝｸﾞ全削除");
            model.LampOff();
            int i;
            for(i=1;i<=V.iReTie;i++)
            {
                V.iTieNode[1,i]=0;
                V.iTieNode[2,i]=0;
                V.iTieNode[3,i]=0;
            }
            int ﾄﾞｺﾇ=V.iNTie;
            V.iNTie=0;
            model.ModeReset();
            V.iMFlag=0;
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            if(V.bShowEList){model.EList();model.NList();}
            V.bAFlag=false;
            V.bDirtFlag=true;
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"セットの節点タイイング（全設定）を削除しました．";
            model.WriteLog();
        }

        private void button55_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            
            if(V.iNP==0){return;}

            frm1.statusBarPanel4.Text="";

            model.DrawReset();
            model.ModeReset();
            V.iMFlag=44;
            model.LampOff();
            this.button55.BackColor=V.MSColor[10];
            V.bBoxFlag=true;
            V.bRegFlag=true;
        }

        private void button53_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=44 | V.iNNodeSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNF;

            bool bBcheck=false;
            bool bFcheck=true;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}

            ﾄﾞｺﾇ=model.iLoadApply(ref bBcheck,bFcheck)-ﾄﾞｺﾇ;

            model.ModeReset();
            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に荷重を追加設定しました．";
            model.WriteLog();
        }

        private void button54_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=44 | V.iNNodeSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNNodeSet;
            int i;
            int nTemp1=0;
            for(i=1;i<=V.iNNodeSet;i++)
            {
                if(V.bSFXY[V.iNodeSet[i]]){      
                    nTemp1=nTemp1+1;
                }
            }
            ﾄﾞｺﾇ=nTemp1;

            bool bBcheck=false;
            bool bFcheck=false;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}
            model.iLoadApply(ref bBcheck,bFcheck);
            model.ModeReset();
            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に設定されていた荷重を削除しました．";
            model.WriteLog();
        }

        private void button52_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iNP==0 | V.iNF==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            model.LampOff();
            model.BackUPSave("節点荷重全削除");
            int i;
            for(i=1;i<=V.iReNP;i++)
            {
                V.dFX[i]=0;
                V.dFY[i]=0;
                V.bSFXY[i]=false;
            }
            int ﾄﾞｺﾇ=V.iNF;
            V.iNF=0;
            model.ModeReset();
            V.iMFlag=0;
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            if(V.bShowEList){model.EList();model.NList();}
            V.bAFlag=false;
            V.bDirtFlag=true;
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に設定されていた節点荷重（全設定）を削除しました．";
            model.WriteLog();
        }

        private void button58_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            
            if(V.iNE==0){return;}

            frm1.statusBarPanel4.Text="";

            model.DrawReset();
            model.ModeReset();
            V.iMFlag=45;
            model.LampOff();
            this.button58.BackColor=V.MSColor[10];
            V.bBoxFlag=true;
            V.bRegFlag=true;
            mdraw.Outline();
            
        }

        private void button56_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=45 | V.iNEdgeSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNEdgeSet;
            bool bBcheck=false;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}
            model.PressApply(ref bBcheck);
            model.ModeReset();
            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個のエッジに圧力(荷重)を付与しました．";
            model.WriteLog();
        }

        private void button61_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            
            if(V.iNE==0){return;}

            frm1.statusBarPanel4.Text="";

            model.DrawReset();
            model.ModeReset();
            V.iMFlag=46;
            model.LampOff();
            this.button61.BackColor=V.MSColor[10];
            V.bBoxFlag=true;
            V.bRegFlag=true;
        }
        private void button59_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=46 | V.iNElemSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNElemSet;
            bool bBcheck=false;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}
            model.VolFApply(ref bBcheck);
            model.ModeReset();
            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の要素に体積力(荷重)を付与しました．";
            model.WriteLog();
        }

        private void radioButton20_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.radioButton20.Checked)
            {
                V.bHeatTran=true;
                this.textBox39.Enabled=true;
                this.textBox40.Enabled=true;
                this.textBox41.Enabled=false;
                this.radioButton20.BackColor=System.Drawing.Color.Lavender;
                this.radioButton21.BackColor=System.Drawing.SystemColors.Control;
            }
        }

        private void radioButton21_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.radioButton21.Checked)
            {
                V.bHeatTran=false;
                this.textBox39.Enabled=false;
                this.textBox40.Enabled=false;
                this.textBox41.Enabled=true;
                this.radioButton20.BackColor=System.Drawing.SystemColors.Control;
                this.radioButton21.BackColor=System.Drawing.Color.Lavender;
            }
        }

        private void checkBox12_CheckedChanged(object sender, System.EventArgs e)
        {
            model.DrawReset();
            model.ModeReset();
            V.iMFlag=0;
            model.LampOff();
            if(this.checkBox12.Checked)
            {
                V.bHeatOutline=true;
                this.checkBox12.BackColor=System.Drawing.Color.PaleGoldenrod;
            }
            else
            {
                V.bHeatOutline=false;
                this.checkBox12.BackColor=V.CButton;
            }
            
        }

        private void button64_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            
            if(V.iNP==0){return;}

            frm1.statusBarPanel4.Text="";

            model.DrawReset();
            model.ModeReset();
            V.iMFlag=51;
            model.LampOff();
            this.button64.BackColor=V.MSColor[10];
            V.bBoxFlag=true;
            V.bRegFlag=true;
        }

        private void button62_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=51 | V.iNNodeSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNNV;

            bool bBcheck=false;
            bool bFcheck=true;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}

            ﾄﾞｺﾇ=model.iNTempApply(ref bBcheck,bFcheck)-ﾄﾞｺﾇ;

            model.ModeReset();
            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に"+model.str1Y(V.iYougo)+"を追加設定しました．";
            model.WriteLog();
        }

        private void button63_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=51 | V.iNNodeSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int i;
            int ﾄﾞｺﾇ=0;
            for(i=1;i<=V.iNNodeSet;i++)
            {
                if(V.bSNTemp[V.iNodeSet[i]])
                {
                    ﾄﾞｺﾇ=ﾄﾞｺﾇ+1;
                }
            }
            
            bool bBcheck=false;
            bool bFcheck=false;

            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}
            model.iNTempApply(ref bBcheck,bFcheck);
            model.ModeReset();
            V.iMFlag=0;
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に設定されていた節点"+model.str1Y(V.iYougo)+"を削除しました．";
            model.WriteLog();
        }

        private void button65_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iNP==0 | V.iNNV==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}
            model.BackUPSave("全節点"+model.str1Y(V.iYougo)+"削除");
            int i;
            for(i=1;i<=V.iReNP;i++)
            {
                V.dNTemp[i]=0;
                V.bSNTemp[i]=false;
                V.iCNTemp[i]=0;
            }
            int ﾄﾞｺﾇ=V.iNNV;
            V.iNNV=0;
            model.ModeReset();
            V.iMFlag=0;
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            if(V.bShowEList){model.EList();model.NList();}
            V.bAFlag=false;
            V.bDirtFlag=true;
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に設定されていた節点"+model.str1Y(V.iYougo)+"（全設定）を削除しました．";
            model.WriteLog();
        }
  
        private void button82_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            
            if(V.iNP==0){return;}

            frm1.statusBarPanel4.Text="";

            model.DrawReset();
            model.ModeReset();
            V.iMFlag=52;
            model.LampOff();
            this.button82.BackColor=V.MSColor[10];
            V.bBoxFlag=true;
            V.bRegFlag=true;
        }
        
        private void button80_Click(object sender, System.EventArgs e)
        {
            if(V.bWorkFlag){return;}
            V.bWorkFlag=true;
            
            if(V.iMFlag!=52 | V.iNNodeSet==0){V.bWorkFlag=false;return;}

            frm1.statusBarPanel4.Text="";

            int ﾄﾞｺﾇ=V.iNNG;

            bool bBcheck=false;
            bool bFcheck=true;
            model.LampOff();
            if(V.bAutoRedraw){model.DrawReset();}

            ﾄﾞｺﾇ=model.iNGenApply(ref bBcheck,bFcheck)-ﾄﾞｺﾇ;

            model.ModeReset();
            V.iMFlag=0;
            if(bBcheck){V.bWorkFlag=false;return;}
            V.bWorkFlag=false;
            mdraw.RefreshDraw();
            frm1.statusBarPanel4.Text=ﾄﾞｺﾇ.ToString()+"個の節点に節点"+model.str2Y(V.iYougo)+"を追加設定しました．";
            model.WriteLog();
        }
    }
}
