/*
 * Runs a harmonic response sweep over a range of frequencies on the finite-element model held in
 * the shared V fields, and updates the frm3 form as it goes. ExeHarm reads the frequency range and
 * the inner pass count from the form, sizes the work and result arrays, and sets the matrix
 * bandwidth, renumbering nodes first if that is enabled. It then assembles the global stiffness
 * and mass once with bMakeTKHarm. For each frequency it copies the stiffness, subtracts ω² times
 * the mass in banded form, applies ties and fixed displacements, solves, and stores the results in
 * one column per frequency. Each frequency runs que inner passes; when hantei2 is set, each pass
 * also calls ExeHeatDyn and bForceDyn and refreshes dE from the rotated stresses. Four labelled
 * exits cover a finish or late stop, a solve failure, a stop during the first frequency and an
 * allocation failure, and all of them call DispFileOut.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PolarFEM
{
   public partial class Calc : V
   {


     // 調和解析（単周波数）
      public void ExeHarm()
      {
         // The busy cursor is shown and DoEvents is pumped before the long computation blocks the
         // UI thread, so the form can repaint first.
         model.WaitCursor(true,10);
         System.Windows.Forms.Application.DoEvents();

         int  i,j;
         int  Kai=0;
         int  ii,jj,kk,ll,ifrq,iter_per,mtype,jsize,ipro,now_per;
         int  que=3,band1=0,band2,type=0;
         bool hantei2;
         bool bReNunb=false;
		   bool hantei;
         double  t1=0,r2,st,ct,aa,bb,cc,dd,ee,ff,gg,hh,ii1,x1,x2,uu,vu,ww;
         // Relaxation weight for the dE update in the inner loop. At 1 each update fully replaces
         // the previous value.
         double  AlfaN=1;
         double  hhh;

         // Copied once at the start, so changing the plot checkbox during a run has no effect on
         // it.
         bool  bPlot= frm3.checkBox28.Checked;
	      string stmp = "";
	      string work = "";

         try
         {
            // A negative or unparsable start frequency falls back to 0.0, and the textbox is
            // rewritten to show the value actually used.
            V.Frq1 = System.Double.Parse(frm3.textBox14.Text);
            if(V.Frq1<0.0)
            {
               frm1.statusBarPanel4.Text = "開始周波数の設定が正しくありません．正の実数を指定する必要があります．0.0を使用しました．";
               V.Frq1 = 0.0;
               frm3.textBox14.Text = "0.000E+000";
            }
         }
         catch
         {
            frm1.statusBarPanel4.Text = "開始周波数の設定が正しくありません．正の実数を指定する必要があります．0.0を使用しました．";
            V.Frq1 = 0.0;
            frm3.textBox14.Text = "0.000E+000";
         }

         try
         {
            // The end frequency must be strictly positive. Zero, a negative value or text that
            // does not parse gives 1.0E+4.
            V.Frq2 = System.Double.Parse(frm3.textBox17.Text);
            if(V.Frq2<=0.0)
            {
               frm1.statusBarPanel4.Text = "終了周波数の設定が正しくありません．0でない正の実数を指定する必要があります．1.0e4を使用しました．";
               V.Frq2 = 1.0E+4;
               frm3.textBox17.Text = "1.000E+004";
            }
         }
         catch
         {
            frm1.statusBarPanel4.Text = "終了周波数の設定が正しくありません．0でない正の実数を指定する必要があります．1.0e4を使用しました．";
            V.Frq2 = 1.0E+4;
            frm3.textBox17.Text = "1.000E+004";
         }

         try
         {
            // The step must be strictly positive because it is a divisor just below. A
            // non-positive or unparsable step gives 100.
            V.dFrq = System.Double.Parse(frm3.textBox18.Text);
            if(V.dFrq<=0.0)
            {
               frm1.statusBarPanel4.Text = "周波数きざみの設定が正しくありません．0でない正の実数を指定する必要があります．100を使用しました．";
               V.dFrq = 100.0;
               frm3.textBox18.Text = "1.000E+002";
            }
         }
         catch
         {
            frm1.statusBarPanel4.Text = "周波数きざみの設定が正しくありません．0でない正の実数を指定する必要があります．100を使用しました．";
            V.dFrq = 100.0;
            frm3.textBox18.Text = "1.000E+002";
         }

		
	      // Counts the steps after the first frequency, truncated. For example Frq1=0, Frq2=1e4
	      // and dFrq=100 give 100, so the loop visits 101 frequencies from 0 to 10000. Frq2=1050
	      // with the same start and step gives 10, so 1050 itself is never reached. If Frq2 is
	      // below Frq1 the clamp gives 0 and only Frq1 is computed.
	      V.iIter    = System.Math.Max(0,(int)((V.Frq2-V.Frq1)/V.dFrq));

	      // que is the number of inner passes per frequency: 2, 3 or 4 from the radio buttons, and
	      // it stays at 3 if none is checked.
	      if(frm3.radioButton4.Checked==true)
         {
            que    =2;
         }
         else if(frm3.radioButton5.Checked==true)
         {
            que    =3;   //構造インタフェース反復数
         }
         else if(frm3.radioButton6.Checked==true)
         {
            que    =4;
         }
         V.iRIter  = que;

         // iter_per is fixed at 1, so the division and multiplication that follow leave iIter and
         // dFrq unchanged.
         iter_per     =1;

         V.iIter      =V.iIter/iter_per;
         V.iCIter     =V.iIter;   //周波数の回数
         V.dFrq       =V.dFrq*iter_per;         //周波数刻み


         //---------------------------------------------
	      System.DateTime  dt5;
	      System.TimeSpan  ts5;

         // Elapsed time is always measured from V.StartTime, not from the start of this method.
         dt5 = V.StartTime;
	      ts5 = new System.TimeSpan(0,0,0,0,0);	

	      // Stage labels go back to the control colour here; they turn red while a stage is
	      // running and blue once it has been reached.
	      frm3.label27.BackColor = System.Drawing.SystemColors.Control;
	      frm3.label28.BackColor = System.Drawing.SystemColors.Control;
	      frm3.label35.BackColor = System.Drawing.SystemColors.Control;
         frm3.label21.BackColor = System.Drawing.SystemColors.Control;
         frm3.label23.BackColor = System.Drawing.SystemColors.Control;
         frm3.label24.BackColor = System.Drawing.SystemColors.Control;
         frm3.label5.BackColor  = System.Drawing.SystemColors.Control;
	      frm3.progressBar1.Value=0;
         frm3.label25.BackColor = System.Drawing.SystemColors.Control;
	      frm3.label7.ForeColor = System.Drawing.Color.Aqua;
         frm3.label7.Text = "";
         frm3.label32.Text = "0";

         ResetFlag();
         V.bCoupleFlag   = false;
         V.bHarmFlag     = true;
         V.bStopFlag     = false;
         // Both flags follow the same checkbox, so the per-frequency strain/stress histories and
         // the field histories are either both kept or both skipped.
         V.bScalarDef       = frm3.checkBox27.Checked;
         V.bScalarTemp      = frm3.checkBox27.Checked;
         V.iCalcNE1    = 0;
         V.iCalcNE2    = 0;
         V.iCalcNP1    = 0;
         V.iCalcNP2    = 0;
         V.iCType      = V.iCMType;
         V.strCalcInfo1 = "";
         V.strCalcInfo2 = "";

         frm3.label27.BackColor = System.Drawing.Color.Red;
         frm3.label7.Text = "計算中...";

         // A new bitmap sized to pictureBox1 replaces any previous one at the start of each run.
         frm3.harmbmp = new System.Drawing.Bitmap(frm3.pictureBox1.Width,frm3.pictureBox1.Height);

         frm3.label114.Text  = V.iIter.ToString();
         frm3.checkBox4.Checked = false;
         frm3.checkBox4.BackColor=System.Drawing.SystemColors.Control;

         //出力ファイルに書く-----------------------
         CalcInfoTxt(7010,"----------------------------------------",work);
         // CalcInfoTxt writes run information keyed by numeric codes. Codes 7021 to 7026 carry the
         // start, end, step, pass count and iter_per as text.
         CalcInfoTxt(7020,stmp,work);
         stmp = string.Format("{0:F6}",V.Frq1);
         CalcInfoTxt(7021,stmp,work);
         stmp = string.Format("{0:F6}",V.Frq2);
         CalcInfoTxt(7022,stmp,work);
         stmp = string.Format("{0:F6}",V.dFrq);
         CalcInfoTxt(7023,stmp,work);
         stmp = que.ToString();
         CalcInfoTxt(7024,stmp,work);
         stmp = System.Convert.ToString(iter_per);
         CalcInfoTxt(7026,stmp,work);

         //サイズ測定
         V.dXXmax = -1.0*V.dBig;
         V.dXXmin = 1.0*V.dBig;
         V.dYYmax = -1.0*V.dBig;
         V.dYYmin = 1.0*V.dBig;

         for(i=1;i<=V.iNP;i++)
         {
            if (V.dXX[i]  >V.dXXmax) V.dXXmax = V.dXX[i];
			   if (V.dYY[i]  >V.dYYmax) V.dYYmax = V.dYY[i];
		      if (V.dXX[i]  <V.dXXmin) V.dXXmin = V.dXX[i];
			   if (V.dYY[i]  <V.dYYmin) V.dYYmin = V.dYY[i];	
         }
		  
         stmp = ""; CalcInfoTxt(7030,stmp,work);

         // Counts the material numbers from 1 to iReNM that at least one element uses. For
         // example, with iReNM=3 and elements using only materials 1 and 3, the count is 2.
         i = 0;
		   for(ii=1;ii<=V.iReNM;ii++)
         {
			   hantei  = false;
			   for(jj=1;jj<=V.iNE;jj++)
            {
				   if(V.iMatM[jj]==ii)
               {
					   hantei = true;
               }
            }
			   if(hantei==true)
            {
				   i=i+1;
            }
         }
         stmp = string.Format("{0:D}",i);
		   CalcInfoTxt(7040,stmp,work);

         //PMLの数
         Kai    = 0;
		   for(jj=1;jj<=V.iNE;jj++)
         {
               if(V.dMM[V.iMatM[jj]]>V.dSmall)
               {
			      Kai     = Kai+1;
               }
         }
         stmp = string.Format("{0:D}",Kai);
		   CalcInfoTxt(7050,stmp,work);
         //PMLの最大長
         stmp = string.Format("{0:D}",Kai);
		   CalcInfoTxt(7060,stmp,work);

         //配列を動的確保
         try
         {
		      // All arrays are 1-based with index 0 unused. Per-element arrays hold points 1..3 by
		      // 1..3, and the third index of dE holds components 1 and 2. Any allocation exception
		      // jumps to blockh16, which releases everything and reports a memory error.
		      V.dE       = new double[4,4,3,V.iNE+1];

            V.dSX      = new double[4,4,V.iNE+1];
            V.dSY      = new double[4,4,V.iNE+1];
            V.dTXY     = new double[4,4,V.iNE+1];
            V.dEX      = new double[4,4,V.iNE+1];
            V.dEY      = new double[4,4,V.iNE+1];
    		   V.dGXY     = new double[4,4,V.iNE+1];
    		   V.dSX      = new double[4,4,V.iNE+1];
    		   V.dSY      = new double[4,4,V.iNE+1];
     		   V.dTXY     = new double[4,4,V.iNE+1];
		
   		   V.dEtheta  = new double[4,4,V.iNE+1];
   		   V.dStheta  = new double[4,4,V.iNE+1];
            V.dEZ      = new double[4,4,V.iNE+1];
            V.dSZ      = new double[4,4,V.iNE+1];
   		   // Each node has two degrees of freedom: x at row 2i-1 and y at row 2i. The force and
   		   // displacement vectors carry iNTie extra rows beyond 2*iNP.
   		   V.iNsize   =2*V.iNP;
   		   V.dTU1     = new double[V.iNsize+V.iNTie+1];
   		   V.dTF1     = new double[V.iNsize+V.iNTie+1];

         //スカラーポテンシャルと温度場の配列
            jsize      = V.iIter;
   		   V.dVecX    = new double[2*V.iNP+1, jsize+1];
            V.dValue   = new double[V.iNP+1];
            V.dEFX     = new double[4,4,V.iNE+1];
            V.dEFY     = new double[4,4,V.iNE+1];
   		   V.dValue1  = new double[V.iNP+1, jsize+1];
            V.dTimeDyn = new double[jsize+1];
            if(V.bScalarDef==true)
            {
               V.dEX1     = new double[4,4,V.iNE+1, jsize+1];
       		   V.dEY1     = new double[4,4,V.iNE+1, jsize+1];
    		      V.dGXY1    = new double[4,4,V.iNE+1, jsize+1];
    		      V.dSX1     = new double[4,4,V.iNE+1, jsize+1];
     		      V.dSY1     = new double[4,4,V.iNE+1, jsize+1];
     		      V.dTXY1    = new double[4,4,V.iNE+1, jsize+1];
      		   V.dEtheta1 = new double[4,4,V.iNE+1, jsize+1];
      		   V.dStheta1 = new double[4,4,V.iNE+1, jsize+1];
               V.dEZ1     = new double[4,4,V.iNE+1, jsize+1];
               V.dSZ1     = new double[4,4,V.iNE+1, jsize+1];
            }
            else
            {
               // When storing is off, zero-size arrays are allotted; every later copy into them is
               // guarded by the same flag.
               V.dEX1     = new double[0,0,0,0];
               V.dEY1     = new double[0,0,0,0];
               V.dGXY1    = new double[0,0,0,0];
               V.dSX1     = new double[0,0,0,0];
               V.dSY1     = new double[0,0,0,0];
               V.dTXY1    = new double[0,0,0,0];
               V.dEtheta1 = new double[0,0,0,0];
               V.dStheta1 = new double[0,0,0,0];
               V.dEZ1     = new double[0,0,0,0];
               V.dSZ1     = new double[0,0,0,0];
            }
            if(V.bScalarTemp==true)
            {
               V.dEFX1     = new double[4,4,V.iNE+1, jsize+1];
      		   V.dEFY1     = new double[4,4,V.iNE+1, jsize+1];
            }
            else
            {
               V.dEFX1     = new double[0,0,0,0];
               V.dEFY1     = new double[0,0,0,0];
            }
         }
         catch
         {
             /* *** BLOCK1 *** */    //標準
		      goto blockh16;
         }


         //バンド幅測定-----------------------------------------------
         //ファイル出力
         bReNunb     = V.bAutoRenum;
         // With auto renumbering, CheckBand measures the bandwidth for both orderings and the
         // smaller one is applied, with a tie going to ordering 1. For example band1=40 and
         // band2=35 give Renumber(2) and iMband=35. Otherwise BandWD sets iMband.
         if(bReNunb == true)
         {
            //マトリックス処理をする必要はない
            //計算時に再度計算するため．z0406

			   mtype  = 1  ;   band1=CheckBand(mtype);
			   mtype  = 2  ;   band2=CheckBand(mtype);
			   if(band1<=band2)
            {
				   Renumber(1);
				   V.iMband=band1;
				   mtype  = 1  ;
            }
            else
            {
				   Renumber(2);
				   V.iMband=band2;
				   mtype  = 2  ;
            }
            frm3.label21.BackColor = System.Drawing.Color.Blue;        //z0609

         }			
		   else
         {
			   BandWD();
         }

         // Keeps the structural bandwidth so it can be restored after each ExeHeatDyn call inside
         // the loop.
         type        = V.iMband;

         //ファイル出力終了
         dt5         = System.DateTime.Now;
         ts5         = dt5 - V.StartTime;
         // Converts to seconds shown with two decimals; for example 12345 ms is logged as "12.35".
         t1          = ts5.TotalMilliseconds/(1000.0);
	      stmp = string.Format("{0:F2}",t1);
         CalcInfoTxt(7140,stmp,work);

	      frm3.label32.Text  = string.Format("{0:F2}",t1);
	      System.Windows.Forms.Application.DoEvents();
	      /* *** BLOCK2 *** */
         try
         {
			   // Banded storage: one row per degree of freedom, with band column kk = j-i+1 for
			   // the upper triangle, so kk=1 is the diagonal. dTK0 keeps the assembled stiffness,
			   // dTK1 is the working copy changed on every pass, and dMMd holds the mass.
			   V.dTK0      = new double[V.iNsize+V.iNTie+1, V.iMband+1];
            V.dTK1      = new double[V.iNsize+V.iNTie+1, V.iMband+1];
            V.dMMd      = new double[V.iNsize+V.iNTie+1, V.iMband+1];
         }
         catch
         {
             /* *** BLOCK1 *** */    //標準
		      goto blockh16;
         }

         //GlobalMatrixの作成

         stmp = ""; CalcInfoTxt(7150,stmp,work);
         // iNCase selects how bMakeTKHarm runs. It is 0 for the single assembly before the loop
         // and 1 for the call after every solve.
         V.iNCase	= 0;
  		   bMakeTKHarm();
         stmp = ""; CalcInfoTxt(7160,stmp,work);
         V.iIterSet = 0;

         // hantei2 is true only when both iNNV and iNNP are nonzero. It gates ExeHeatDyn,
         // bForceDyn and the dE update. The non-short-circuit | evaluates both sides but gives the
         // same result as ||.
         if(V.iNNV == 0 | V.iNNP == 0)
         {
		      hantei2     = false;
         }
         else
         {
		      hantei2   = true;
         }

         //周波数ループ
         for(ifrq=0;ifrq<=V.iIter;ifrq++)
         {
            // Gives the percentage of frequencies done; for example ifrq=25 of iIter=100 gives 25.
            // The bar and elapsed time are refreshed only when this value grows, which limits UI
            // updates.
            j = (int)((float)ifrq/(float)V.iIter*100.0f);

            if(frm3.progressBar1.Value<j)
            {
               //いい加減だが0.01秒単位で表示する．
               ts5               = System.DateTime.Now - V.StartTime;
				   t1              = ts5.TotalMilliseconds/(1000.0);
		         frm3.label32.Text = string.Format("{0:F2}",t1);
               frm3.progressBar1.Value = j;
            }

            frm3.label100.Text = ifrq.ToString();

            // Lets queued form events run before V.bStopFlag is checked inside the inner loop.
            System.Windows.Forms.Application.DoEvents();

		      stmp  = System.Convert.ToString(ifrq);
		      CalcInfoTxt(7170,stmp,work);

            // Clears both dE components at each frequency so values from the previous frequency do
            // not carry over. When hantei2 is false they stay zero for the whole frequency.
            for(ii=1;ii<=V.iNE;ii++)
            {
               for(jj=1;jj<=3;jj++)
               {
                  for(kk=1;kk<=3;kk++)
                  {
                     V.dE[jj,kk,1,ii] = 0.0;
                     V.dE[jj,kk,2,ii] = 0.0;
                  }
               }
            }

            //繰り返しループ---------------------------
            for(now_per=1;now_per<=que;now_per++)
            {
               frm3.label27.BackColor = System.Drawing.SystemColors.Control;

               //繰返しループで熱伝導計算
	            if(hantei2==true)
               {	
                  ExeHeatDyn();
                  // Restores the structural system size and band after ExeHeatDyn, so the load,
                  // copy and solve steps below use them.
                  V.iNsize		= 2*V.iNP;
                  V.iMband		= type;
               }

               model.WaitCursor(true,10);

               frm3.label27.BackColor = System.Drawing.Color.Red;
               System.Windows.Forms.Application.DoEvents();

		         if(V.bStopFlag==true)
               {
                  // A stop during frequency 0 goes to blockh24, which discards everything because
                  // no slot has been filled yet. A later stop goes to blockh20, which keeps
                  // frequencies 0 through ifrq-1.
                  if(ifrq != 0) //最初の一周以内はデータがない
                  {				
					      goto blockh20;
                  }
                  else
                  {
                     //計算中止せずﾃﾞｨｽﾌﾟﾚｲするとﾒﾓﾘがなくなる
                     goto blockh24;
                  }
               }

               // The load vector is rebuilt on every pass: cleared first, then filled with
               // concentrated loads at nodes flagged in bSFXY, then passed through bForceDyn when
               // hantei2 is set.
               for(ii=1;ii<=V.iNsize+V.iNTie;ii++)
               {
			         V.dTF1[ii] = 0.0;
               }

               if(V.iNF!=0)
               {
                  for(i=1;i<=V.iNP;i++)
                  {
                     //集中荷重の変数を代入する
                     if( V.bSFXY[i]==true)
                     {
                        V.dTF1[2*i-1] = V.dFX[i];
					         V.dTF1[2*i]   = V.dFY[i];
                     }
                  }
               }

               //集中荷重つくり終了
               if(hantei2==true) bForceDyn();

               if(frm3.label23.BackColor!=System.Drawing.Color.Blue)
               {
			         frm3.label23.BackColor = System.Drawing.Color.Blue;
               }

               // Array.Copy treats both 2D arrays as one flat run of the same length, so dTK1
               // becomes an exact copy of dTK0. The copy is needed because the ω² subtraction,
               // ties and fixes below all change dTK1 in place.
               System.Array.Copy(V.dTK0,V.dTK1,V.dTK0.Length);

               //変位固定条件をgkに，集中荷重条件をTFに入れる
               if(frm3.label24.BackColor!=System.Drawing.Color.Blue)
               {
			            frm3.label24.BackColor = System.Drawing.Color.Blue;
               }

               //マトリックス修正
               if(frm3.label5.BackColor!=System.Drawing.Color.Blue)
               {
			            frm3.label5.BackColor = System.Drawing.Color.Blue;
               }

			      //ω^2[M]を引く
			      aa = 2.0*System.Math.PI*(V.Frq1 + ifrq*V.dFrq);
			      for(ii=1;ii<=V.iNsize;ii++)
               {
                  for(jj=1;jj<=V.iNsize;jj++)
                  {
                     if(jj>=ii)
                     {
					         kk = jj-ii+1;
                        if(kk <= V.iMband)
                        {
						         V.dTK1[ii,kk]     = V.dTK1[ii,kk] - aa*aa*V.dMMd[ii,kk];
                        }
                     }
                  }
               }

               //タイ行列とソルブ
               if(V.iNTie!=0)
               {
                  // Tie type 1 couples the x freedoms (2n-1) of the two nodes and type 2 couples
                  // the y freedoms (2n); any other type is skipped. Tie2 reads iTN1 and iTN2, so
                  // both must be set before each call. Ties are applied before fixed
                  // displacements.
                  for(ii=1;ii<=V.iNTie;ii++)
                  {
                     if(V.iTieNode[3,ii]==1)
                     {
                        V.iTN1 = 2*V.iTieNode[1,ii]-1;
                        V.iTN2 = 2*V.iTieNode[2,ii]-1;
                        Tie2(ii);
                     }
                     else if(V.iTieNode[3,ii]==2)
                     {
                        V.iTN1 = 2*V.iTieNode[1,ii];
                        V.iTN2 = 2*V.iTieNode[2,ii];
                        Tie2(ii);
                     }
                  }
               }

               //節点条件入力（変位固定条件）
               if(V.iNB!=0)
               {
                  // iIB rows 2 and 3 flag fixed x and y. Fix2 takes the freedom index from iIN2
                  // and the prescribed value from dUB, so both must be set before each call.
                  for(ii=1;ii<=V.iNP;ii++)
                  {
                     if(V.iIB[2,ii]==1)
                     {
                        V.iIN2 = 2*ii-1;
                        V.dUB = V.dIBX[ii];
                        Fix2();
                     }

                     if(V.iIB[3,ii]==1)
                     {
                        V.iIN2 = 2*ii;
                        V.dUB = V.dIBY[ii];
                        Fix2();
                     }
                  }
               }

               //V.dTK1(j,k): マトリクス
               //V.dTF1(j):   拘束条件

               if(bSolve2()==true)
               {				
                  //ソルブエラーの場合
				      if(V.bStopFlag==true)
                  {
                     if(ifrq != 0)
                     {
                        goto blockh20;
                     }
                     else
                     {
                        goto blockh24;
                     }
                  }
                  else
                  {
                     frm1.statusBarPanel4.Text = "計算を中止しました．連立方程式を解いている際にエラーが発生しました．";
                     goto blockh18;
                  }
               }

               V.iNCase		= 1;
  			      // Runs after every solve, and the dSX, dSY and dTXY values read below come after
  			      // this call.
  			      bMakeTKHarm();

               System.Windows.Forms.Application.DoEvents();
               if(V.bStopFlag==true)
               {				
                  if(ifrq != 0)
                  {
                     goto blockh20;
                  }
                  else
                  {
                     goto blockh24;
                  }
               }

               if(hantei2==true)
               {	
                  //スカラーポテンシャルを求める
                  for(ii=1;ii<=V.iNE;ii++)
                  {
                     // Material values come from dMatP rows 1, 3 and 2 through the element's
                     // iMatP. The two divisors below come from dMatD rows 1 and 2 through iMatD.
                     uu   = V.dMatP[1,V.iMatP[ii]];
                     ww   = V.dMatP[3,V.iMatP[ii]];
                     vu   = V.dMatP[2,V.iMatP[ii]];
       			
                     //ここから先はpolarv

                     for(kk=1;kk<=3;kk++)
                     {
				            for(ll=1;ll<=3;ll++)
                        {
                           x1 =  V.dPolarV[kk,ll,1,ii];
                           x2 =  V.dPolarV[kk,ll,2,ii];
                           // Builds a unit direction from dPolarV with st = -x1/r and ct = x2/r. A
                           // vector shorter than dSmall gives st = ct = 0, which makes both dE
                           // components zero at that point.
                           r2 =  System.Math.Pow(x1*x1+x2*x2,0.5);

                           if(System.Math.Abs(r2) < V.dSmall)
                           {
					            st    = 0.0;
					            ct    = 0.0;
                           }
                           else
                           {
					            st    = -x1/r2;
					            ct    =  x2/r2;
                           }

				               aa   = V.dSX[kk,ll,ii];
                           bb   = V.dSY[kk,ll,ii];
                           cc   = V.dTXY[kk,ll,ii];
                           // dd, ee and ff are σx, σy and τxy rotated into the frame whose cosine
                           // is ct and sine is st. gg and hh weight them by the material values,
                           // and ii1 and hhh rotate (gg, hh) back. For example x1=0 and x2=1 give
                           // st=0 and ct=1, so ii1=ww·τ and hhh=uu·σx+vu·σy.
                           dd   = ct*ct*aa + st*st*bb + 2*st*ct*cc;
                           ee   = ct*ct*bb + st*st*aa - 2*st*ct*cc;
                           ff   = (ct*ct - st*st)*cc - ct*st*(aa - bb);
                           gg   = ww*ff;
                           hh   = uu*dd + vu*ee;
                           ii1  = ct*gg - st*hh;
                           hhh  = st*gg + ct*hh;
				            
                           // Relaxed update: new = old·(1-AlfaN) + AlfaN·value. With AlfaN=1 the
                           // old value is dropped, so the last inner pass decides dE.
                           V.dE[kk,ll,1,ii]  =V.dE[kk,ll,1,ii]*(1.0 - AlfaN)+AlfaN*ii1/ V.dMatD[1,V.iMatD[ii]];
                           V.dE[kk,ll,2,ii]  =V.dE[kk,ll,2,ii]*(1.0 - AlfaN)+AlfaN*hhh/ V.dMatD[2,V.iMatD[ii]];
                        }
                     }

                   }
               }
            } //for(now_per... RIterの終了．-------------------

            // iIterSet stays 0 for the first frequency and then rises by one each time, so slot k
            // holds frequency index k. Only the state after the last inner pass is stored.
            if(ifrq>0) V.iIterSet=V.iIterSet+1;

            // The frequency value itself is stored in dTimeDyn for this slot.
            V.dTimeDyn[V.iIterSet] = V.Frq1 + V.dFrq*ifrq;
            for(ii=1;ii<=V.iNsize;ii++)
            {
               // Rows 1..iNsize of dTU1 are stored; the tie rows are not kept.
               V.dVecX[ii,V.iIterSet]    = V.dTU1[ii];
            }

            for(ii=1;ii<=V.iNP;ii++)
            {
               V.dValue1[ii,V.iIterSet]  = V.dValue[ii];
            }

		      if(V.bScalarDef==true)
            {
               for(ii=1;ii<=V.iNE;ii++)
               {
                  for(jj=1;jj<=3;jj++)
                  {
                     for(kk=1;kk<=3;kk++)
                     {
                        V.dEX1[jj,kk,ii,V.iIterSet]     = V.dEX[jj,kk,ii];
                        V.dEY1[jj,kk,ii,V.iIterSet]     = V.dEY[jj,kk,ii];
                        V.dGXY1[jj,kk,ii,V.iIterSet]    = V.dGXY[jj,kk,ii];
                        V.dSX1[jj,kk,ii,V.iIterSet]     = V.dSX[jj,kk,ii];
                        V.dSY1[jj,kk,ii,V.iIterSet]     = V.dSY[jj,kk,ii];
                        V.dTXY1[jj,kk,ii,V.iIterSet]    = V.dTXY[jj,kk,ii];
                        V.dEtheta1[jj,kk,ii,V.iIterSet] = V.dEtheta[jj,kk,ii];
                        V.dStheta1[jj,kk,ii,V.iIterSet] = V.dStheta[jj,kk,ii];
                        V.dEZ1[jj,kk,ii,V.iIterSet]     = V.dEZ[jj,kk,ii];
                        V.dSZ1[jj,kk,ii,V.iIterSet]     = V.dSZ[jj,kk,ii];
                     }
                  }
               }
            }

            if(V.bScalarTemp==true)
            {
               for(ii=1;ii<=V.iNE;ii++)
               {
                  for(jj=1;jj<=3;jj++)
                  {
                     for(kk=1;kk<=3;kk++)
                     {
                        V.dEFX1[jj,kk,ii,V.iIterSet] = V.dEFX[jj,kk,ii];
                        V.dEFY1[jj,kk,ii,V.iIterSet] = V.dEFY[jj,kk,ii];
                     }
                  }
               }
            }

            // When plotting is on, label108 gives a node number, and a number above iNP resets the
            // label to 0 without drawing. Any parse or drawing exception is swallowed, so plotting
            // cannot end the sweep.
            try
            {
				   if(bPlot==true)
               {
                  ipro = int.Parse(frm3.label108.Text);
                  if(ipro <= V.iNP)
                  {
                     HarmDraw(ipro,bReNunb);
                  }
                  else
                  {
                     ipro=0;
                     frm3.label108.Text = "0";
                  }
               }
            }
            catch
            {
            }
         } //周波数ループ終了
	      frm3.progressBar1.Value = 100;


	      // Reached both at the normal end and when stopped after at least one frequency. The
	      // display arrays are loaded from slot 0 (the first frequency), which matches iPostIter
	      // being set to 0 below.
	      blockh20:
	      stmp   = "";
	      CalcInfoTxt(7280,stmp,work);

         //表示用に格納
         for(i=1;i<=V.iNP;i++)
         {
            // x and y displacements come from the interleaved rows 2i-1 and 2i of column 0.
            V.dUU[i] = V.dVecX[2*i-1,0];
            V.dVV[i] = V.dVecX[2*i,0];
         }
         for(i=1;i<=V.iNP;i++)
         {
            V.dValue[i] = V.dValue1[i,0];
         }
         if(V.bScalarDef==true)
         {
            for(ii=1;ii<=V.iNE;ii++)
            {
               for(jj=1;jj<=3;jj++)
               {
                  for(kk=1;kk<=3;kk++)
                  {
                     V.dEX[jj,kk,ii]     = V.dEX1[jj,kk,ii,0];
                     V.dEY[jj,kk,ii]     = V.dEY1[jj,kk,ii,0];
                     V.dGXY[jj,kk,ii]    = V.dGXY1[jj,kk,ii,0];
                     V.dSX[jj,kk,ii]     = V.dSX1[jj,kk,ii,0];
                     V.dSY[jj,kk,ii]     = V.dSY1[jj,kk,ii,0];
                     V.dTXY[jj,kk,ii]    = V.dTXY1[jj,kk,ii,0];
                     V.dEtheta[jj,kk,ii] = V.dEtheta1[jj,kk,ii,0];
                     V.dStheta[jj,kk,ii] = V.dStheta1[jj,kk,ii,0];
                     V.dEZ[jj,kk,ii]     = V.dEZ1[jj,kk,ii,0];
                     V.dSZ[jj,kk,ii]     = V.dSZ1[jj,kk,ii,0];
                  }
               }
            }

         }
         else
         {
            // With storing off there is no history to read from, so the displayed strains and
            // stresses are zeroed.
            for(ii=1;ii<=V.iNE;ii++)
            {
               for(jj=1;jj<=3;jj++)
               {
                  for(kk=1;kk<=3;kk++)
                  {
                     V.dEX[jj,kk,ii]     = 0.0;
                     V.dEY[jj,kk,ii]     = 0.0;
                     V.dGXY[jj,kk,ii]    = 0.0;
                     V.dSX[jj,kk,ii]     = 0.0;
                     V.dSY[jj,kk,ii]     = 0.0;
                     V.dTXY[jj,kk,ii]    = 0.0;
                     V.dEtheta[jj,kk,ii] = 0.0;
                     V.dStheta[jj,kk,ii] = 0.0;
                     V.dEZ[jj,kk,ii]     = 0.0;
                     V.dSZ[jj,kk,ii]     = 0.0;
                  }
               }
            }
         }

         if(V.bScalarTemp==true)
         {
            for(ii=1;ii<=V.iNE;ii++)
            {
               for(jj=1;jj<=3;jj++)
               {
                  for(kk=1;kk<=3;kk++)
                  {
                     V.dEFX[jj,kk,ii] = V.dEFX1[jj,kk,ii,0];
                     V.dEFY[jj,kk,ii] = V.dEFY1[jj,kk,ii,0];
                  }
               }
            }
         }
         else
         {
            for(ii=1;ii<=V.iNE;ii++)
            {
               for(jj=1;jj<=3;jj++)
               {
                  for(kk=1;kk<=3;kk++)
                  {
                     V.dEFX[jj,kk,ii] = 0.0;
                     V.dEFY[jj,kk,ii] = 0.0;
                  }
               }
            }
         }

         if(bReNunb == true)
         {
            //ファイルを元に戻す．
		       BackUPPost();
         }

         V.iPostIter     = 0;
         frm4.textBox9.Text = V.iPostIter.ToString();
         frm3.label25.BackColor = System.Drawing.Color.Blue;

         // These flags and counts are set only on this result-keeping path. The error and
         // first-frequency stop exits set the counts back to 0.
         V.bAFlag        = true;
         V.bCalcHarm     = true;
         V.bHarmFlag     = false;
         V.iCalcNE1      = V.iNE;
         V.iCalcNE2      = V.iNE;
         V.iCalcNP1      = V.iNP;
         V.iCalcNP2      = V.iNP;

         V.bDirtFlag     = true;

         dt5 = System.DateTime.Now;
         ts5 = dt5 - V.StartTime;
         t1  = ts5.TotalMilliseconds/(1000.0);
         if(V.bStopFlag==false)
         {
            frm3.label7.ForeColor = System.Drawing.Color.Aqua; 
		      frm3.label7.Text = "正常終了";
		      stmp = string.Format("{0:F2}",t1);
            CalcInfoTxt(7290,stmp,work);
         }
         else
         {
            // CompVecX, CompVecT and the scalar routines run only when the sweep was stopped after
            // at least one frequency, with iIterSet holding the last filled slot.
            CompVecX();
            CompVecT();
            if(V.bScalarDef==true)
            {
               CompScalarDef();
            }
            if(V.bScalarTemp==true)
            {
               CompScalarTemp();
            }

            frm3.label7.ForeColor = System.Drawing.Color.Yellow;
		      frm3.label7.Text = "計算中止";
		      stmp = string.Format("{0:F2}",t1);
            CalcInfoTxt(7300,stmp,work);
         }

      frm3.label32.Text  = string.Format("{0:F2}",t1);
      frm3.label27.BackColor = System.Drawing.SystemColors.Control;

      V.strCalcDate   = System.DateTime.Now.ToString();

      // The solver work arrays are released by replacing them with empty arrays. dVecX, dValue1,
      // dTimeDyn and the stored histories are kept.
      V.dE           = new double[0,0,0,0];

      V.dTF1         = new double[0];
      V.dTU1         = new double[0];

      V.dTK0         = new double[0,0];
      V.dTK1         = new double[0,0];
      V.dMMd         = new double[0,0];

      V.dTT          = new double[0];
      V.dTF          = new double[0];
      V.dTU          = new double[0];


      V.bStopFlag = false;
      DispFileOut();      //スタティックプレッシャとかをセット
      model.WaitCursor(false,10);
      return;


      // Solve-failure exit. Unlike blockh20, it also discards every stored history and the
      // displayed values, sets bAFlag false and clears the counts.
      blockh18:
      if(bReNunb == true)
      {
         //ファイルを元に戻す．
		   BackUPPost();
      }

      V.dE            =  new double[0,0,0,0];

      V.dTF1         = new double[0];
      V.dTU1         = new double[0];

      V.dTK0         = new double[0,0];
      V.dTK1         = new double[0,0];
      V.dMMd         = new double[0,0];

		
      V.dEX			= new double[0,0,0];
      V.dEY			= new double[0,0,0];
      V.dGXY			= new double[0,0,0];

      V.dSX			= new double[0,0,0];
      V.dSY			= new double[0,0,0];
      V.dTXY			= new double[0,0,0];

      V.dEtheta		= new double[0,0,0];
      V.dStheta		= new double[0,0,0];
      V.dEZ			= new double[0,0,0];
      V.dSZ			= new double[0,0,0];

      V.dValue			= new double[0];
      V.dEFX			= new double[0,0,0];
      V.dEFY			= new double[0,0,0];

      V.dTT			= new double[0];
      V.dTF			= new double[0];
      V.dTU			= new double[0];

      V.dVecX			= new double[0,0];
      V.dValue1		= new double[0,0];
      V.dTimeDyn		= new double[0];

      if(V.bScalarDef==true)
      {
	      V.dEX1			= new double[0,0,0,0];
	      V.dEY1			= new double[0,0,0,0];
	      V.dGXY1			= new double[0,0,0,0];
		
	      V.dSX1			= new double[0,0,0,0];
	      V.dSY1			= new double[0,0,0,0];
	      V.dTXY1			= new double[0,0,0,0];
		
	      V.dEtheta1		= new double[0,0,0,0];
	      V.dStheta1		= new double[0,0,0,0];
	      V.dEZ1			= new double[0,0,0,0];
	      V.dSZ1			= new double[0,0,0,0];
      }

      if(V.bScalarTemp==true)
      {
	      V.dEFX1		    = new double[0,0,0,0];
	      V.dEFY1			= new double[0,0,0,0];
      }

      V.iCalcNE1      = 0;
      V.iCalcNE2      = 0;
      V.iCalcNP1      = 0;
      V.iCalcNP2      = 0;

      V.bAFlag        = false;
      ResetFlag();

      V.bStopFlag = false;
      frm3.label27.BackColor = System.Drawing.SystemColors.Control;
      frm3.label28.BackColor = System.Drawing.SystemColors.Control;

   	// Logs code 7310, which is also the code blockh16 writes.
   	frm3.label7.ForeColor = System.Drawing.Color.Yellow;
      frm3.label7.Text = "調和応答計算ｴﾗｰ";
      stmp = string.Format("{0:F2}",t1);
      CalcInfoTxt(7310,stmp,work);


      DispFileOut();      //スタティックプレッシャとかをセット
      model.WaitCursor(false,10);
      return;



      // Stop during the first frequency. It releases the same arrays as blockh18 but leaves bAFlag
      // as it is, and logs 7320.
      blockh24:
      if(bReNunb == true)
      {
         //ファイルを元に戻す．
		   BackUPPost();
      }

      V.dE            = new double[0,0,0,0];

      V.dTF1         = new double[0];
      V.dTU1         = new double[0];

      V.dTK0         = new double[0,0];
      V.dTK1         = new double[0,0];
      V.dMMd         = new double[0,0];

		
      V.dEX			= new double[0,0,0];
      V.dEY			= new double[0,0,0];
      V.dGXY			= new double[0,0,0];

      V.dSX			= new double[0,0,0];
      V.dSY			= new double[0,0,0];
      V.dTXY			= new double[0,0,0];

      V.dEtheta		= new double[0,0,0];
      V.dStheta		= new double[0,0,0];
      V.dEZ			= new double[0,0,0];
      V.dSZ			= new double[0,0,0];

      V.dValue			= new double[0];
      V.dEFX			= new double[0,0,0];
      V.dEFY			= new double[0,0,0];

      V.dTT			= new double[0];
      V.dTF			= new double[0];
      V.dTU			= new double[0];

      V.dVecX			= new double[0,0];
      V.dValue1		= new double[0,0];
      V.dTimeDyn		= new double[0];

      if(V.bScalarDef==true)
      {
	      V.dEX1			= new double[0,0,0,0];
	      V.dEY1			= new double[0,0,0,0];
	      V.dGXY1			= new double[0,0,0,0];
		
	      V.dSX1			= new double[0,0,0,0];
	      V.dSY1			= new double[0,0,0,0];
	      V.dTXY1			= new double[0,0,0,0];
		
	      V.dEtheta1		= new double[0,0,0,0];
	      V.dStheta1		= new double[0,0,0,0];
	      V.dEZ1			= new double[0,0,0,0];
	      V.dSZ1			= new double[0,0,0,0];
      }

      if(V.bScalarTemp==true)
      {
	      V.dEFX1		    = new double[0,0,0,0];
	      V.dEFY1			= new double[0,0,0,0];
      }


      V.iCalcNE1      = 0;
      V.iCalcNE2      = 0;
      V.iCalcNP1      = 0;
      V.iCalcNP2      = 0;

      ResetFlag();

      V.bStopFlag = false;
      frm3.label27.BackColor = System.Drawing.SystemColors.Control;
      frm3.label28.BackColor = System.Drawing.SystemColors.Control;
      frm3.label7.ForeColor = System.Drawing.Color.Yellow;
      frm3.label7.Text = "計算中止";
      stmp = string.Format("{0:F2}",t1);
      CalcInfoTxt(7320,stmp,work);


      DispFileOut();      //スタティックプレッシャとかをセット
      model.WaitCursor(false,10);
      return;


      // Allocation-failure exit, reached from either allocation block. If the first block failed,
      // t1 is still 0, so the log shows "0.00". Zero-size arrays replace any that were partly
      // allocated.
      blockh16:

      V.dE           = new double[0,0,0,0];

      V.dTF1         = new double[0];
      V.dTU1         = new double[0];

      V.dTK0         = new double[0,0];
      V.dTK1         = new double[0,0];
      V.dMMd         = new double[0,0];

		
      V.dEX			= new double[0,0,0];
      V.dEY			= new double[0,0,0];
      V.dGXY			= new double[0,0,0];

      V.dSX			= new double[0,0,0];
      V.dSY			= new double[0,0,0];
      V.dTXY			= new double[0,0,0];

      V.dEtheta		= new double[0,0,0];
      V.dStheta		= new double[0,0,0];
      V.dEZ			= new double[0,0,0];
      V.dSZ			= new double[0,0,0];

      V.dValue			= new double[0];
      V.dEFX			= new double[0,0,0];
      V.dEFY			= new double[0,0,0];

      V.dTT			= new double[0];
      V.dTF			= new double[0];
      V.dTU			= new double[0];

      V.dVecX			= new double[0,0];
      V.dValue1		= new double[0,0];
      V.dTimeDyn		= new double[0];

      if(V.bScalarDef==true)
      {
	      V.dEX1			= new double[0,0,0,0];
	      V.dEY1			= new double[0,0,0,0];
	      V.dGXY1			= new double[0,0,0,0];
		
	      V.dSX1			= new double[0,0,0,0];
	      V.dSY1			= new double[0,0,0,0];
	      V.dTXY1			= new double[0,0,0,0];
		
	      V.dEtheta1		= new double[0,0,0,0];
	      V.dStheta1		= new double[0,0,0,0];
	      V.dEZ1			= new double[0,0,0,0];
	      V.dSZ1			= new double[0,0,0,0];
      }

      if(V.bScalarTemp==true)
      {
	      V.dEFX1		    = new double[0,0,0,0];
	      V.dEFY1			= new double[0,0,0,0];
      }
      
      V.iCalcNE1      = 0;
      V.iCalcNE2      = 0;
      V.iCalcNP1      = 0;
      V.iCalcNP2      = 0;

      V.bAFlag        = false;
      ResetFlag();

      V.bStopFlag = false;
      frm3.label27.BackColor = System.Drawing.SystemColors.Control;
      frm3.label28.BackColor = System.Drawing.SystemColors.Control;

      frm3.label7.ForeColor = System.Drawing.Color.Yellow;
      frm3.label7.Text = "ﾒﾓﾘ不足ｴﾗｰ";
      stmp = string.Format("{0:F2}",t1);
      CalcInfoTxt(7310,stmp,work);


      DispFileOut();      //スタティックプレッシャとかをセット

      // This status text is written after DispFileOut, so it is what remains in the status bar
      // when the method returns.
      frm1.statusBarPanel4.Text = "メモリ不足エラーが続く場合は、物理メモリおよび仮想メモリのサイズを確認（増大）してください．";

      model.WaitCursor(false,10);
   }
   }
}
