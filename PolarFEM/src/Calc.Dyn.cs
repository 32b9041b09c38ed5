/*
 * Runs a time-stepping dynamic finite element analysis using Newmark integration. Step size, step
 * count, β, γ and output interval are read from the form, and invalid entries are replaced by
 * defaults. The nodes may be renumbered to narrow the band, then banded stiffness, mass and
 * damping matrices are built. Each step forms an effective stiffness and load, applies ties and
 * prescribed displacements, solves, and updates velocity and acceleration, optionally running a
 * coupled heat calculation. Every iCNout steps a snapshot is stored. Exits go through the labels
 * Error1 (finished or stopped with results), Error0 (numeric failure), Error2 (stopped with no
 * snapshot), Error3 (allocation failure) or the outer catch, and each resets shared state.
 */
using System;

namespace PolarFEM
{
    public partial class Calc:V
	{
		///<summary>動的計算</summary>
		public void ExeDyn()
		{
			///<summary>バックアップをとるならば true</summary>
			bool bBackUp=false;

			// Any exception not handled inside jumps to the final catch, which clears the arrays
			// the way Error3 does and shows the dynamic error label.
			try
			{
				// Every exit path, including the catch, ends with WaitCursor(false,6), matching
				// this call.
				model.WaitCursor(true,6);
				System.Windows.Forms.Application.DoEvents();
            
				int i, j, k, p,l,m;

				int iRN=0;
            
				bool bNull;

				double dSE;
				double dBE=0.0;
				double dGA;

				// Fixed at 1.0, so the blend in the thermal coupling loop keeps none of the old dE
				// value: (1-1)*old + 1*new.
				double dHS=1.0;

				double dCos,dSin,dCST,dCSTENP,dSST01P;
				double dCosP1,dCosP2,dSinP,dT1P,dCosSq,dSinSq,dCosSn,dTParam1,dTParam2,dT2P,dT3P;

				double dATime;
				string strCalcTime="",strHelp="";

				int iCNout;

				TimeSpan tsT;

				try
				{
					// Each setting block parses one text box. A non-positive or unparsable value
					// is replaced with a default, written back to the box and reported on the
					// status bar; for example "abc" here becomes 1.0e-6.
					dATime=double.Parse(frm3.textBox9.Text);
					if(dATime<=0.0)
					{
						frm1.statusBarPanel4.Text="計算きざみの設定が正しくありません．0でない正の実数を指定する必要があります．1.0e-6を使用しました．";
						dATime=0.000001;
						frm3.textBox9.Text="1.000E-006";
					}
				}
				catch
				{
					frm1.statusBarPanel4.Text="計算きざみの設定が正しくありません．0でない正の実数を指定する必要があります．1.0e-6を使用しました．";
					dATime=0.000001;
					frm3.textBox9.Text="1.000E-006";
				}
				dCTime=dATime;

				try
				{
					// Parsed as double and cast, so the value is truncated: "2.9" gives 2, and
					// "0.5" gives 0, which then falls back to 1.
					iIter=(int)(double.Parse(frm3.textBox10.Text));
					if(iIter<=0)
					{
						frm1.statusBarPanel4.Text="計算回数の設定が正しくありません．0でない正の整数を指定する必要があります．1を使用しました．";
						iIter=1;
						frm3.textBox10.Text=iIter.ToString();
					}
				}
				catch
				{
					frm1.statusBarPanel4.Text="計算回数の設定が正しくありません．0でない正の整数を指定する必要があります．1を使用しました．";
					iIter=1;
					frm3.textBox10.Text="1";
				}
				iCIter=iIter;

				try
				{
					dBE=double.Parse(frm3.textBox15.Text);
					if(dBE<=0.0)
					{
						frm1.statusBarPanel4.Text="βの設定が正しくありません．0でない正の実数を指定する必要があります．0.25を使用しました．";
						dBE=0.25;
						frm3.textBox15.Text="2.500E-001";
					}
				}
				catch
				{
					frm1.statusBarPanel4.Text="βの設定が正しくありません．0でない正の実数を指定する必要があります．0.25を使用しました．";
					dBE=0.25;
					frm3.textBox15.Text="2.500E-001";
				}
				dCBeta=dBE;

				try
				{
					dGA=double.Parse(frm3.textBox12.Text);
					if(dGA<=0.0)
					{
						frm1.statusBarPanel4.Text="γの設定が正しくありません．0でない正の実数を指定する必要があります．0.5を使用しました．";
						dGA=0.5;
						frm3.textBox12.Text="5.000E-001";
					}
				}
				catch
				{
					frm1.statusBarPanel4.Text="γの設定が正しくありません．0でない正の実数を指定する必要があります．0.5を使用しました．";
					dGA=0.5;
					frm3.textBox12.Text="5.000E-001";
				}
				dCGamma=dGA;

				try
				{
					// iCNout is kept within [1, iIter]. For example, with iIter=100 and an entry
					// of 250 it becomes 100.
					iCNout=(int)(double.Parse(frm3.textBox16.Text));
					if(iCNout<=0)
					{
						frm1.statusBarPanel4.Text="出力回数の設定が正しくありません．正の整数を指定する必要があります．1を使用しました．";
						iCNout=1;
						frm3.textBox16.Text="1";
					}
					if(iCNout>iIter)
					{
						frm1.statusBarPanel4.Text="出力回数が計算回数を超えています．"+iIter.ToString()+"を設定しました．";
						iCNout=iIter;
						frm3.textBox16.Text=iCNout.ToString();
					}
				}
				catch
				{
					frm1.statusBarPanel4.Text="出力回数の設定が正しくありません．正の整数を指定する必要があります．1を使用しました．";
					iCNout=1;
					frm3.textBox16.Text="1";
				}
				V.iCNout=iCNout;

				int ii2;
				double dAA;

				//****   開始時間   ****
				DateTime StartTime=V.StartTime;
				TimeSpan tspan=new TimeSpan(0,0,0,0,0);

				//****   計算情報クリア   ****
				frm3.label27.BackColor=System.Drawing.SystemColors.Control;
				frm3.label28.BackColor=System.Drawing.SystemColors.Control;
				frm3.label35.BackColor=System.Drawing.SystemColors.Control;
				frm3.label21.BackColor=System.Drawing.SystemColors.Control;
				frm3.label23.BackColor=System.Drawing.SystemColors.Control;
				frm3.label24.BackColor=System.Drawing.SystemColors.Control;
				frm3.label5.BackColor=System.Drawing.SystemColors.Control;

				frm3.progressBar1.Value=0;
				frm3.label25.BackColor=System.Drawing.SystemColors.Control;

				frm3.label7.ForeColor=System.Drawing.Color.Aqua;
				frm3.label7.Text="";

				frm3.label73.Text="0";
				frm3.label32.Text="0";

				// Status flags are reset first; the dynamic flag is set and the stop flag cleared
				// so a stop request from a previous run is not seen.
				ResetFlag();

				bCoupleFlag=false;
				bDynFlag=true;
				bStopFlag=false;

				// Strain/stress history and temperature-gradient history are both controlled by
				// the same check box.
				bScalarDef = frm3.checkBox23.Checked;
				bScalarTemp = frm3.checkBox23.Checked;

				iCType=iCMType;
				iCalcNE1=0;
				iCalcNE2=0;
				iCalcNP1=0;
				iCalcNP2=0;

				iInc=0;

				if(bExtDll)
				{
					// ExtArray(true) is matched by ExtArray(false) on every exit path.
					ExtArray(true);
				}

				strCalcInfo1="";
				strCalcInfo2="";

				frm3.label27.BackColor=System.Drawing.Color.Red;
				frm3.label7.Text="計算中...";

				//****   回転力のデータ保存   ****
				for(i=1;i<=6;i++)
				{
					// The dynamic load settings (indices 1..6) are copied into the iC/dC arrays
					// before the run.
					iCLoadDyn[i]=iLoadDyn[i];
					for(j=1;j<=6;j++)
					{
						dCLoadDyn[i,j]=dLoadDyn[i,j];
					}
				}

				// ---------------- Dat =====

				iPNout = 1;
			
				//****   指示線図のバッファをクリア   ****

				frm3.checkBox4.Checked=false;
				frm3.checkBox4.BackColor=System.Drawing.SystemColors.Control;
			
				// ---- CalcInfo

				CalcInfoTxt(5010,"----------------------------------------",strHelp);
				CalcInfoTxt(5020,strCalcTime,strHelp);

				CalcInfoTxt(5021,dATime.ToString(),strHelp);

				CalcInfoTxt(5022,iIter.ToString(),strHelp);

				CalcInfoTxt(5023,dBE.ToString(),strHelp);

				CalcInfoTxt(5024,dCGamma.ToString(),strHelp);

				CalcInfoTxt(5026,iCNout.ToString(),strHelp);

				// The node bounding box starts from ±dBig so that the first node always replaces
				// both limits.
				dXXmax = -dBig;
				dXXmin =  dBig;
				dYYmax = -dBig;
				dYYmin =  dBig;

				for(i=1;i<=iNP;i++)
				{
					if(dXX[i]>dXXmax){dXXmax=dXX[i];}
					if(dYY[i]>dYYmax){dYYmax=dYY[i];}
					if(dXX[i]<dXXmin){dXXmin=dXX[i];}
					if(dYY[i]<dYYmin){dYYmin=dYY[i];}
				}

				CalcInfoTxt(5030,strCalcTime,strHelp);
				i=0;
				// Counts the material numbers 1..iReNM used by at least one element; the inner
				// loop scans all elements without stopping early.
				for(k=1;k<=iReNM;k++)
				{
					bNull=false;
					for(l=1;l<=iNE;l++)
					{
						if(iMatM[l]==k)
						{
							bNull=true;
						}
					}
					if(bNull)
					{
						i++;
					}
				}

				CalcInfoTxt(5040,i.ToString(),strHelp);
				i=0;
				// Counts the elements whose material has dMM above dSmall; the same count is
				// reported under both 5050 and 5060.
				for(j=1;j<=iNE;j++)
				{
					if(dMM[iMatM[j]]>dSmall)
					{
						i++;
					}
				}

				CalcInfoTxt(5050,i.ToString(),strHelp);
				CalcInfoTxt(5060,i.ToString(),strHelp);
			
				// -------- Mat, fix -----

				try
				{
					// All arrays are 1-based. Size 4 covers indices 1..3 (the 3×3 points per
					// element), and iNE+1 covers elements 1..iNE.
					dE=new double[4,4,3,iNE+1];
					dSX=new double[4,4,iNE+1];
					dSY=new double[4,4,iNE+1];
					dTXY=new double[4,4,iNE+1];
					dEX=new double[4,4,iNE+1];
					dEY=new double[4,4,iNE+1];
					dGXY=new double[4,4,iNE+1];
					dSX=new double[4,4,iNE+1];
					dSY=new double[4,4,iNE+1];
					dTXY=new double[4,4,iNE+1];
					dEtheta=new double[4,4,iNE+1];
					dStheta=new double[4,4,iNE+1];
					dEZ=new double[4,4,iNE+1];
					dSZ=new double[4,4,iNE+1];
					// Each node has two DOFs (x at 2n-1, y at 2n). The iNTie tie unknowns follow
					// after iNsize.
					iNsize=2*iNP;
					dTU0=new double[iNsize+iNTie+1];
					dTF1=new double[iNsize+iNTie+1];
					dTU1=new double[iNsize+iNTie+1];
					dAcc0=new double[iNsize+iNTie+1];
					dAcc1=new double[iNsize+iNTie+1];
					dVel0=new double[iNsize+iNTie+1];
					dVel1=new double[iNsize+iNTie+1];
					// Integer division gives the number of snapshots; slot 0 holds the initial
					// state. For example, iIter=100 and iCNout=30 give l=3, stored at steps 30, 60
					// and 90; step 100 is not stored.
					l=iIter/iCNout;
					dVecX=new double[2*iNP+1,l+1];
					dValue1=new double[iNP+1,l+1];
					dTimeDyn=new double[l+1];
					
					// When the history is off, zero-size arrays are assigned so the fields are
					// still valid objects.
					if(bScalarDef)
					{
						dEX1=new double[4,4,iNE+1,l+1];
						dEY1=new double[4,4,iNE+1,l+1];
						dGXY1=new double[4,4,iNE+1,l+1];
						dSX1=new double[4,4,iNE+1,l+1];
						dSY1=new double[4,4,iNE+1,l+1];
						dTXY1=new double[4,4,iNE+1,l+1];
						dEtheta1=new double[4,4,iNE+1,l+1];
						dStheta1=new double[4,4,iNE+1,l+1];
						dEZ1=new double[4,4,iNE+1,l+1];
						dSZ1=new double[4,4,iNE+1,l+1];
					}
					else
					{
						dEX1=new double[0,0,0,0];
						dEY1=new double[0,0,0,0];
						dGXY1=new double[0,0,0,0];
						dSX1=new double[0,0,0,0];
						dSY1=new double[0,0,0,0];
						dTXY1=new double[0,0,0,0];
						dEtheta1=new double[0,0,0,0];
						dStheta1=new double[0,0,0,0];
						dEZ1=new double[0,0,0,0];
						dSZ1=new double[0,0,0,0];
					}
					if(bScalarTemp)
					{
						dEFX1=new double[4,4,iNE+1,l+1];
						dEFY1=new double[4,4,iNE+1,l+1];
					}
					else
					{
						dEFX1=new double[0,0,0,0];
						dEFY1=new double[0,0,0,0];
					}
				}
				catch
				{
					// Any allocation failure jumps to Error3, the memory-shortage path.
					goto Error3;
				}

				// -------- Temp -----
				if(bCalcT0)
				{
					// With an initial temperature, the current field goes into history slot 0. If
					// that fails, the fields are reset to zero-filled arrays.
					try
					{
						for(i=1;i<=iNP;i++)
						{
							dValue1[i,0]=dValue[i];
						}
						if(bScalarTemp)
						for(i=1;i<=iNE;i++)
						{
							for(j=1;j<=3;j++)
							{
								for(k=1;k<=3;k++)
								{
									dEFX1[j,k,i,0]=dEFX[j,k,i];
									dEFY1[j,k,i,0]=dEFY[j,k,i];
								}
							}
						}
					}
					catch
					{
						frm1.statusBarPanel4.Text="初期温度を設定できませんでした．";
						dValue=new double[iNP+1];
						try
						{
							dEFX=new double[4,4,iNE+1];
							dEFY=new double[4,4,iNE+1];
						}
						catch
						{
							goto Error3;
						}
					}
				}
				else
				{
					try
					{
						// Without an initial temperature, the temperature and gradient fields
						// start at zero.
						dValue=new double[iNP+1];
						dEFX=new double[4,4,iNE+1];
						dEFY=new double[4,4,iNE+1];
					}
					catch
					{
						goto Error3;
					}
				}

				// -------- Bande -----

				bBackUp=bAutoRenum;
				// bBackUp is set only when automatic renumbering is on, so BackUPPost runs on exit
				// only after a renumbering. Both schemes are tried and the narrower band kept,
				// with a tie going to scheme 1. For example, ii2=40 and j=55 give Renumber(1) and
				// iMband=40.
				if(bBackUp)
				{
					iRN=1;
					ii2=CheckBand(iRN);

					iRN=2;
					j=CheckBand(iRN);

					if(ii2<=j)
					{
						Renumber(1);
						iMband=ii2;
						iRN=1;
					}
					else
					{
						Renumber(2);
						iMband=j;
						iRN=2;
					}
					frm3.label21.BackColor=System.Drawing.Color.Blue;
				}
				else
				{
					BandWD();
				}

				// The structural half-bandwidth is saved here; iNsize and iMband are reassigned
				// from 2*iNP and m after each ExeHeatDyn call.
				m=iMband;

				//****   計算時間   ****
				tspan=DateTime.Now.Subtract(StartTime);
				dAA=((double)(tspan.TotalMilliseconds))/1000;
				CalcInfoTxt(5140,String.Format("{0:F2}",dAA),strHelp);
				frm3.label32.Text=String.Format("{0:F2}",dAA);

				System.Windows.Forms.Application.DoEvents();

			
				// -------- Kdat -----

				try
				{
					// Banded symmetric storage holds entry (j,k), k≥j, at [j, k-j+1], so column 1
					// is the diagonal and at most iMband columns are kept.
					dTK0=new double[iNsize+iNTie+1,iMband+1];
					dTK1=new double[iNsize+iNTie+1,iMband+1];
					dMMd=new double[iNsize+iNTie+1,iMband+1];
					dCCd=new double[iNsize+iNTie+1,iMband+1];
				}
				catch
				{
					goto Error3;
				}

				CalcInfoTxt(5150,strCalcTime,strHelp);
				iNCase = 0;
				// iNCase=0 does the first build. The loop rebuilds with iNCase=1 after each step.
				bMakeTKDyn();
				CalcInfoTxt(5160,strCalcTime,strHelp);
			
				iIterSet=0;

				frm3.label73.Text="1";

				
				// bNull is reused here to mean that thermal coupling is active (both iNNV and iNNP
				// nonzero).
				if(iNNV==0|iNNP==0){bNull=false;}else{bNull=true;}

				// With coupling but no initial temperature given, the heat calculation runs once
				// before the first step.
				if(bCalcT0==false&bNull)
				{
					frm3.label27.BackColor=System.Drawing.SystemColors.Control;
					frm3.label28.BackColor=System.Drawing.Color.Red;
					ExeHeatDyn();
					iNsize=2*iNP;
					iMband=m;
					model.WaitCursor(true,6);
					frm3.label27.BackColor=System.Drawing.Color.Red;
					frm3.label28.BackColor=System.Drawing.SystemColors.Control;

					System.Windows.Forms.Application.DoEvents();
				}

				//*    FOR-LOOP START    *
				for(i=1;i<=iIter;i++)
				{
					// The bar lags 10 points behind the true percentage and only moves forward.
					// For example, iIter=200 and i=50 give p=25 and a bar value of 15.
					p=(int)(((float)i)/((float)iIter)*100);
					k=p-10;
					if(frm3.progressBar1.Value<k)
					{
						tspan=DateTime.Now-StartTime;
						dAA=((double)(tspan.TotalMilliseconds))/1000.0;
						frm3.label32.Text=String.Format("{0:F2}",dAA);
						frm3.progressBar1.Value=k;
					}

					//****   実際の計算回数表示   ****
					frm3.label73.Text=i.ToString();
					System.Windows.Forms.Application.DoEvents();

					CalcInfoTxt(5170,(i*dATime).ToString(),strHelp);

					// CallDll(0,1,…) and CallDll(0,0,…) bracket the structural step; (1,1) and
					// (1,0) bracket the heat step.
					CallDll(0,1,iIter,dATime,i,iRN);

					//****   荷重を作る   ****
					LoadDyn(dATime,iIter,i);

					//****   計算前処理   ****
					for(j=1;j<=iNsize+iNTie;j++)
					{
						// The force vector is cleared, including the tie rows beyond iNsize.
						dTF1[j]=0.0;
					}

					//****   荷重条件を代入   ****
					if(iNF!=0)
					{
						// Only nodes flagged in bSFXY are loaded. When iLoadDyn[2] is nonzero the
						// static force is scaled and offset: dFX=10, coefficient 0.5 and offset 1
						// give 6.
						for(j=1;j<=iNP;j++)
						{
							if(bSFXY[j])
							{
								if(iLoadDyn[2]==0)
								{
									dTF1[2*j-1]=dFX[j];
									dTF1[2*j]=dFY[j];
								}
								else
								{
									dTF1[2*j-1]=dFX[j]*dCoeffDyn[2]+dLoadDyn[2,6];
									dTF1[2*j]=dFY[j]*dCoeffDyn[2]+dLoadDyn[2,6];
								}
							}
						}
					}

					bForceDyn();

					if(frm3.label23.BackColor!=System.Drawing.Color.Blue)
					{
						frm3.label23.BackColor=System.Drawing.Color.Blue;
					}

					// dTK1 is restored from dTK0 each step because the next loop adds the mass and
					// damping terms into it in place.
					Array.Copy(dTK0,dTK1,dTK0.Length);

					if(frm3.label24.BackColor!=System.Drawing.Color.Blue)
					{
						frm3.label24.BackColor=System.Drawing.Color.Blue;
					}
					if(frm3.label5.BackColor!=System.Drawing.Color.Blue)
					{
						frm3.label5.BackColor=System.Drawing.Color.Blue;
					}

					// Newmark effective stiffness K + M/(βΔt²) + γC/(βΔt), over the stored band
					// only. With β=0.25 and Δt=1e-3 the coefficients are 4e6 for M and 2000 for C.
					for(j=1;j<=iNsize;j++)
					{
						for(k=1;k<=iNsize;k++)
						{
							if(k>=j)
							{
								l=k-j+1;
								if(l<=iMband)
								{
									dTK1[j,l]=dTK1[j,l]+1.0/(dBE*dATime*dATime)*dMMd[j,l]+dCGamma/(dBE*dATime)*dCCd[j,l];
								}
							}
						}
					}

					// Effective load: adds M·(u0/(βΔt²)+v0/(βΔt)+(1/(2β)-1)a0) +
					// C·(γu0/(βΔt)+(γ/β-1)v0+(γ/(2β)-1)Δt·a0). For k>j row j is read; for k≤j the
					// symmetric entry in row k is used, so the diagonal (l=1) comes through the
					// else branch.
					for(j=1;j<=iNsize;j++)
					{
						dSE=0.0;
						for(k=1;k<=iNsize;k++)
						{
							if(k>j)
							{
								l=k-j+1;
								if(l<=iMband)
								{
									if(j!=k)
									{
										dSE=dSE+dMMd[j,l]*((0.5/dBE-1.0)*dAcc0[k]+1.0/(dBE*dATime)*dVel0[k]+1.0/(dBE*dATime*dATime)*dTU0[k])+
											dCCd[j,l]*((dCGamma/(2.0*dBE)-1.0)*dATime*dAcc0[k]+(dCGamma/dBE-1.0)*dVel0[k]+dCGamma/(dBE*dATime)*dTU0[k]);
									}
								}
							}
							else
							{
								l=j-k+1;
								if(l<=iMband)
								{
									dSE=dSE+dMMd[k,l]*((0.5/dBE-1.0)*dAcc0[k]+1.0/(dBE*dATime)*dVel0[k]+1.0/(dBE*dATime*dATime)*dTU0[k])+
										dCCd[k,l]*((dCGamma/(2.0*dBE)-1.0)*dATime*dAcc0[k]+(dCGamma/dBE-1.0)*dVel0[k]+dCGamma/(dBE*dATime)*dTU0[k]);
								}
							}
						}
						dTF1[j]=dTF1[j]+dSE;
					}

					if(iNTie!=0)
					{
						// Ties with type 1 join the x DOFs of two nodes and type 2 the y DOFs;
						// other types are skipped. Tie2 reads iTN1 and iTN2, so they must be set
						// first.
						for(j=1;j<=iNTie;j++)
						{
							if(iTieNode[3,j]==1)
							{
								iTN1=2*iTieNode[1,j]-1;
								iTN2=2*iTieNode[2,j]-1;
								Tie2(j);
							}
							else if(iTieNode[3,j]==2)
							{
								iTN1=2*iTieNode[1,j];
								iTN2=2*iTieNode[2,j];
								Tie2(j);
							}
						}
					}

					//****   開境界面   ****
					if(iNB!=0)
					{
						// Prescribed displacements reach Fix2 through the fields iIN2 and dUB.
						// When iLoadDyn[1] is nonzero they are scaled and offset like the forces.
						for(j=1;j<=iNP;j++)
						{
							if(iIB[2,j]==1)
							{
								if(iLoadDyn[1]==0)
								{
									iIN2=2*j-1;
									dUB=dIBX[j];
									Fix2();
								}
								else
								{
									iIN2=2*j-1;
									dUB=dIBX[j]*dCoeffDyn[1]+dLoadDyn[1,6];
									Fix2();
								}
							}
							if(iIB[3,j]==1)
							{
								if(iLoadDyn[1]==0)
								{
									iIN2=2*j;
									dUB=dIBY[j];
									Fix2();
								}
								else
								{
									iIN2=2*j;
									dUB=dIBY[j]*dCoeffDyn[1]+dLoadDyn[1,6];
									Fix2();
								}
							}
						}
					}
					// ------- Solve ------
					if(bSolve2())
					{
						if(bStopFlag)
						{
							if(i/iCNout!=0){goto Error1;}
							else{goto Error2;}
						}
						else
						{
							//****   NaN エラー    ****
							frm1.statusBarPanel4.Text="計算を中止しました．連立方程式を解いている際にエラーが発生しました．";
							goto Error0;
						}
					}

					// Velocity and acceleration are updated from the displacement increment
					// dTU1-dTU0, so this must come before dTU0 is overwritten below.
					for(j=1;j<=iNsize;j++)
					{
						dVel1[j]=(1.0-dCGamma/dBE)*dVel0[j]+(1.0-dCGamma/(2.0*dBE))*dATime*dAcc0[j]+dCGamma/(dBE*dATime)*(dTU1[j]-dTU0[j]);
						dAcc1[j]=(1.0-0.5/dBE)*dAcc0[j]-1.0/(dBE*dATime)*dVel0[j]+1.0/(dBE*dATime*dATime)*(dTU1[j]-dTU0[j]);
					}

					CalcInfoTxt(5190,strCalcTime,strHelp);

					// -------- nan
					for(j=1;j<=iNsize;j++)
					{
						// Only the iNsize displacement entries carry over; tie entries do not. A
						// magnitude above 1e100 is treated as divergence and goes to Error0.
						dTU0[j]=dTU1[j];
						if(System.Math.Abs(dTU1[j])>1.0e+100)
						{
							goto Error0;
						}
					}

					for(j=1;j<=iNsize;j++)
					{
						dVel0[j]=dVel1[j];
					}

					for(j=1;j<=iNsize;j++)
					{
						dAcc0[j]=dAcc1[j];
					}

					// -------- Kdat

					iNCase = 1;
					// The matrices are rebuilt after the state update, ready for the next step.
					bMakeTKDyn();

					System.Windows.Forms.Application.DoEvents();
					if(bStopFlag)
					{
						if(i/iCNout!=0){goto Error1;}
						else{goto Error2;}
					}

					CallDll(0,0,iIter,dATime,i,iRN);

					// Each element point takes a direction from dPolarV: (3,4) gives length 5,
					// cos=-0.6 and sin=0.8. A length below dSmall zeroes both, which makes that
					// point's dE zero. The rotated stresses scaled by material values give dE,
					// which is used before the heat step.
					if(bNull)
					{
						// -------- temp
						for(j=1;j<=iNE;j++)
						{
							dCos=dMatP[1,iMatP[j]];
							dSin=dMatP[2,iMatP[j]];
							dCST=dMatP[3,iMatP[j]];
							for(k=1;k<=3;k++)
							{
								for(l=1;l<=3;l++)
								{
									dCosP1=dPolarV[k,l,1,j];
									dCosP2=dPolarV[k,l,2,j];
									dSinP=System.Math.Pow((Math.Pow(dCosP1,2.0)+ System.Math.Pow(dCosP2,2.0)),0.5);
									if(System.Math.Abs(dSinP)<dSmall)
									{
										dSin=0.0;
										dCos=0.0;
									}
									else
									{
										dCos=-dCosP1/dSinP;
										dSin=dCosP2/dSinP;
									}
									dCSTENP=dSX[k,l,j];
									dSST01P=dSY[k,l,j];
									dT1P=dTXY[k,l,j];
									dCosSq=dSin*dSin*dCSTENP+ dCos*dCos*dSST01P+  2.0*dCos*dSin*dT1P; // σx
									dSinSq=dSin*dSin*dSST01P+  dCos*dCos*dCSTENP-  2.0*dCos*dSin*dT1P; // σy
									dCosSn=(dSin*dSin-dCos*dCos)*dT1P-  dSin*dCos*(dCSTENP-dSST01P); //  τxy;
									dTParam1=dCST*dCosSn;
									dTParam2=dMatP[1,iMatP[j]]*dCosSq+ dMatP[2,iMatP[j]]*dSinSq;
									dT2P=dSin*dTParam1-  dCos*dTParam2;
									dT3P=dCos*dTParam1+  dSin*dTParam2;
									// Each component is divided by the element's dMatD entry for
									// that direction.
									dE[k,l,1,j]=(1.0-dHS)*dE[k,l,1,j]+  dHS*dT2P/dMatD[1,iMatD[j]];
									dE[k,l,2,j]=(1.0-dHS)*dE[k,l,2,j]+  dHS*dT3P/dMatD[2,iMatD[j]];
								}
							}
						}

						frm3.label27.BackColor=System.Drawing.SystemColors.Control;

						CallDll(1,1,iIter,dATime,i,iRN);

						// ---- Ht
						ExeHeatDyn();

						CallDll(1,0,iIter,dATime,i,iRN);

						// ---- Rest
						iNsize=2*iNP;
						iMband=m;
						model.WaitCursor(true,6);
						frm3.label27.BackColor=System.Drawing.Color.Red;

						System.Windows.Forms.Application.DoEvents();
						if(bStopFlag)
						{
							if(i/iCNout!=0){goto Error1;}
							else{goto Error2;}
						}
					}

					// ---- Post2
					if(i%iCNout==0)
					{
						iIterSet=iIterSet+1;

						dTimeDyn[iIterSet]=dATime*i;

						for(j=1;j<=iNsize;j++)
						{
							// Only the iNsize nodal displacements are stored; tie unknowns are
							// not.
							dVecX[j,iIterSet]=dTU0[j];
						}

						for(j=1;j<=iNP;j++)
						{
							dValue1[j,iIterSet]=dValue[j];
						}

						//****   応力・ひずみ   ****
						if(bScalarDef)
						{
							for(p=1;p<=iNE;p++)
							{
								for(j=1;j<=3;j++)
								{
									for(k=1;k<=3;k++)
									{
										dEX1[j,k,p,iIterSet]=dEX[j,k,p];
										dEY1[j,k,p,iIterSet]=dEY[j,k,p];
										dGXY1[j,k,p,iIterSet]=dGXY[j,k,p];
										dSX1[j,k,p,iIterSet]=dSX[j,k,p];
										dSY1[j,k,p,iIterSet]=dSY[j,k,p];
										dTXY1[j,k,p,iIterSet]=dTXY[j,k,p];
										dEtheta1[j,k,p,iIterSet]=dEtheta[j,k,p];
										dStheta1[j,k,p,iIterSet]=dStheta[j,k,p];
										dEZ1[j,k,p,iIterSet]=dEZ[j,k,p];
										dSZ1[j,k,p,iIterSet]=dSZ[j,k,p];
									}
								}
							}
						}

						//****   温度勾配   ****
						if(bScalarTemp)
						{
							for(p=1;p<=iNE;p++)
							{
								for(j=1;j<=3;j++)
								{
									for(k=1;k<=3;k++)
									{
										dEFX1[j,k,p,iIterSet]=dEFX[j,k,p];
										dEFY1[j,k,p,iIterSet]=dEFY[j,k,p];
									}
								}
							}
						}
					}
				}
				//***** FOR-LOOP END *****

				frm3.progressBar1.Value=100;

			// This label is reached on normal completion and on a stop after at least one
			// snapshot. The current fields are zeroed and the temperature is reset to slot 0 so
			// that post-processing starts from the stored history.
			Error1:
				CalcInfoTxt(5280,strCalcTime,strHelp);

				//****   バックアップ   ****
				if(bBackUp){BackUPPost();}

				for(j=1;j<=iNP;j++)
				{
					dUU[j]=0.0;
					dVV[j]=0.0;
				}

				for(i=1;i<=iNP;i++)
				{
					dValue[i]=dValue1[i,0];
				}

				//****   応力・ひずみ   ****
				for(p=1;p<=iNE;p++)
				{
					for(j=1;j<=3;j++)
					{
						for(k=1;k<=3;k++)
						{
							dEX[j,k,p]=0.0;
							dEY[j,k,p]=0.0;
							dGXY[j,k,p]=0.0;
							dSX[j,k,p]=0.0;
							dSY[j,k,p]=0.0;
							dTXY[j,k,p]=0.0;
							dEtheta[j,k,p]=0.0;
							dStheta[j,k,p]=0.0;
							dEZ[j,k,p]=0.0;
							dSZ[j,k,p]=0.0;
						}
					}
				}

				//****   温度勾配   ****
				for(p=1;p<=iNE;p++)
				{
					for(j=1;j<=3;j++)
					{
						for(k=1;k<=3;k++)
						{
							dEFX[j,k,p]=0.0;
							dEFY[j,k,p]=0.0;
						}
					}
				}

				iPostIter=0;
				
				frm4.textBox9.Text=iPostIter.ToString();
				
				// External DLL teardown, the same as on every other exit.
				if(bExtDll)
				{
					ExtArray(false);
					model.BackUPRestore(false);
					if(bVWout)
					{
						int[] it={iFileNo};
						Microsoft.VisualBasic.FileSystem.FileClose(it);
					}
				}

				frm3.label25.BackColor=System.Drawing.Color.Blue;

				// The result is marked valid, and the element and node counts are recorded for the
				// calculated model.
				bAFlag=true;
				bCalcDyn=true;
				bDynFlag=false;
				iCalcNE1=iNE;
				iCalcNE2=iNE;
				iCalcNP1=iNP;
				iCalcNP2=iNP;

				bDirtFlag=true;

				//****   計算時間   ****
				StartTime=System.DateTime.Now;
				tsT=StartTime-V.StartTime;
				dAA=((double)(tsT.TotalMilliseconds))/1000;

				if(bStopFlag==false)
				{
					frm3.label7.ForeColor=System.Drawing.Color.Aqua;
					frm3.label7.Text="正常終了";
					CalcInfoTxt(5290,String.Format("{0:F2}",dAA),strHelp);
				}
				else
				{
					// Only after a stop are the Comp* routines run on the partially filled
					// history.
					CompVecX();
					CompVecT();
					if(bScalarDef){CompScalarDef();}
					if(bScalarTemp){CompScalarTemp();}

					frm3.label7.ForeColor=System.Drawing.Color.Yellow;
					frm3.label7.Text="計算中止";
					CalcInfoTxt(5300,String.Format("{0:F2}",dAA),strHelp);
				}

				bStopFlag=false;

				frm3.label32.Text=String.Format("{0:F2}",dAA);
				frm3.label27.BackColor=System.Drawing.SystemColors.Control;

				//****   計算日   ****
				strCalcDate=(string)((System.DateTime.Now).ToString());

				// The step work arrays are released, but the history arrays (dVecX, dValue1,
				// dTimeDyn and the *1 arrays) are kept for post-processing.
				dE=new double[0,0,0,0];
				dTF0=new double[0];
				dTF1=new double[0];
				dTU0=new double[0];
				dTU1=new double[0];
				dAcc0=new double[0];
				dAcc1=new double[0];
				dVel0=new double[0];
				dVel1=new double[0];
				dTK0=new double[0,0];
				dTK1=new double[0,0];
				dMMd=new double[0,0];
				dCCd=new double[0,0];
				dTT=new double[0];
				dTF=new double[0];
				dTU=new double[0];

				bStopFlag=false;

				DispFileOut();

				model.WaitCursor(false,6);
				return;
			
			// Numeric failure: all work, field and history arrays are cleared and the counts
			// zeroed, so no result remains. dAA holds the last elapsed time recorded before the
			// failure.
			Error0:
				//****   バックアップ   ****
				if(bBackUp){BackUPPost();}


				//****   計算中止    ****
				dE=new double[0,0,0,0];
				dTF0=new double[0];
				dTF1=new double[0];
				dTU0=new double[0];
				dTU1=new double[0];
				dAcc0=new double[0];
				dAcc1=new double[0];
				dVel0=new double[0];
				dVel1=new double[0];
				dTK0=new double[0,0];
				dTK1=new double[0,0];
				dMMd=new double[0,0];
				dCCd=new double[0,0];

				dEX=new double[0,0,0];
				dEY=new double[0,0,0];
				dGXY=new double[0,0,0];
				dSX=new double[0,0,0];
				dSY=new double[0,0,0];
				dTXY=new double[0,0,0];
				dEtheta=new double[0,0,0];
				dStheta=new double[0,0,0];
				dEZ=new double[0,0,0];
				dSZ=new double[0,0,0];
				dValue=new double[0];
				dEFX=new double[0,0,0];
				dEFY=new double[0,0,0];
				dTT=new double[0];
				dTF=new double[0];
				dTU=new double[0];

				dVecX=new double[0,0];
				dValue1=new double[0,0];
				dTimeDyn=new double[0];

				if(bScalarDef)
				{
					dEX1=new double[0,0,0,0];
					dEY1=new double[0,0,0,0];
					dGXY1=new double[0,0,0,0];
					dSX1=new double[0,0,0,0];
					dSY1=new double[0,0,0,0];
					dTXY1=new double[0,0,0,0];
					dEtheta1=new double[0,0,0,0];
					dStheta1=new double[0,0,0,0];
					dEZ1=new double[0,0,0,0];
					dSZ1=new double[0,0,0,0];
				}

				if(bScalarTemp)
				{
					dEFX1=new double[0,0,0,0];
					dEFY1=new double[0,0,0,0];
				}

				if(bExtDll)
				{
					ExtArray(false);
					model.BackUPRestore(false);
					if(bVWout)
					{
						int[] it={iFileNo};
						Microsoft.VisualBasic.FileSystem.FileClose(it);
					}
				}

				iCalcNE1=0;
				iCalcNE2=0;
				iCalcNP1=0;
				iCalcNP2=0;

				bAFlag=false;
				ResetFlag();
				bStopFlag=false;

				frm3.label27.BackColor=System.Drawing.SystemColors.Control;
				frm3.label28.BackColor=System.Drawing.SystemColors.Control;
				frm3.label7.ForeColor = System.Drawing.Color.Yellow;
				frm3.label7.Text="動計算ｴﾗｰ";
				
				//****   計算時間   ****
				CalcInfoTxt(5310,String.Format("{0:F2}",dAA),strHelp);

				DispFileOut();

				model.WaitCursor(false,6);
				return;
			
			// Stop before the first snapshot: the work and history arrays are cleared, but the
			// current field arrays (dEX…, dValue, dEFX, dEFY) are left as they are.
			Error2:
				//****   バックアップ   ****
				if(bBackUp){BackUPPost();}
				
				//*****   計算中止   ****
				dE=new double[0,0,0,0];
				dTF0=new double[0];
				dTF1=new double[0];
				dTU0=new double[0];
				dTU1=new double[0];
				dAcc0=new double[0];
				dAcc1=new double[0];
				dVel0=new double[0];
				dVel1=new double[0];
				dTK0=new double[0,0];
				dTK1=new double[0,0];
				dMMd=new double[0,0];
				dCCd=new double[0,0];
				dTT=new double[0];
				dTF=new double[0];
				dTU=new double[0];

				dVecX=new double[0,0];
				dValue1=new double[0,0];
				dTimeDyn=new double[0];

				if(bScalarDef)
				{
					dEX1=new double[0,0,0,0];
					dEY1=new double[0,0,0,0];
					dGXY1=new double[0,0,0,0];
					dSX1=new double[0,0,0,0];
					dSY1=new double[0,0,0,0];
					dTXY1=new double[0,0,0,0];
					dEtheta1=new double[0,0,0,0];
					dStheta1=new double[0,0,0,0];
					dEZ1=new double[0,0,0,0];
					dSZ1=new double[0,0,0,0];
				}

				if(bScalarTemp)
				{
					dEFX1=new double[0,0,0,0];
					dEFY1=new double[0,0,0,0];
				}

				if(bExtDll)
				{
					ExtArray(false);
					model.BackUPRestore(false);
					if(bVWout)
					{
						int[] it={iFileNo};
						Microsoft.VisualBasic.FileSystem.FileClose(it);
					}
				}

				bAFlag=false;
				ResetFlag();
				bStopFlag=false;

				frm3.label27.BackColor=System.Drawing.SystemColors.Control;
				frm3.label28.BackColor=System.Drawing.SystemColors.Control;
				frm3.label7.ForeColor = System.Drawing.Color.Yellow;
				frm3.label7.Text="計算中止";

				//****   計算時間   ****
				CalcInfoTxt(5320,String.Format("{0:F2}",dAA),strHelp);

				DispFileOut();

				model.WaitCursor(false,6);
				return;

			// Allocation failure: the same full cleanup as Error0, with a message suggesting more
			// memory.
			Error3:
				//****   バックアップ   ****
				if(bBackUp){BackUPPost();}

				//****   計算中止   ****
				dE=new double[0,0,0,0];
				dTF0=new double[0];
				dTF1=new double[0];
				dTU0=new double[0];
				dTU1=new double[0];
				dAcc0=new double[0];
				dAcc1=new double[0];
				dVel0=new double[0];
				dVel1=new double[0];
				dTK0=new double[0,0];
				dTK1=new double[0,0];
				dMMd=new double[0,0];
				dCCd=new double[0,0];
				dEX=new double[0,0,0];
				dEY=new double[0,0,0];
				dGXY=new double[0,0,0];
				dSX=new double[0,0,0];
				dSY=new double[0,0,0];
				dTXY=new double[0,0,0];
				dEtheta=new double[0,0,0];
				dStheta=new double[0,0,0];
				dEZ=new double[0,0,0];
				dSZ=new double[0,0,0];
				dValue=new double[0];
				dEFX=new double[0,0,0];
				dEFY=new double[0,0,0];
				dTT=new double[0];
				dTF=new double[0];
				dTU=new double[0];

				dVecX=new double[0,0];
				dValue1=new double[0,0];
				dTimeDyn=new double[0];

				if(bScalarDef)
				{
					dEX1=new double[0,0,0,0];
					dEY1=new double[0,0,0,0];
					dGXY1=new double[0,0,0,0];
					dSX1=new double[0,0,0,0];
					dSY1=new double[0,0,0,0];
					dTXY1=new double[0,0,0,0];
					dEtheta1=new double[0,0,0,0];
					dStheta1=new double[0,0,0,0];
					dEZ1=new double[0,0,0,0];
					dSZ1=new double[0,0,0,0];
				}

				if(bScalarTemp)
				{
					dEFX1=new double[0,0,0,0];
					dEFY1=new double[0,0,0,0];
				}

				if(bExtDll)
				{
					ExtArray(false);
					model.BackUPRestore(false);
					if(bVWout)
					{
						int[] it={iFileNo};
						Microsoft.VisualBasic.FileSystem.FileClose(it);
					}
				}

				iCalcNE1=0;
				iCalcNE2=0;
				iCalcNP1=0;
				iCalcNP2=0;

				bAFlag=false;
				ResetFlag();
				bStopFlag=false;

				frm3.label27.BackColor=System.Drawing.SystemColors.Control;
				frm3.label28.BackColor=System.Drawing.SystemColors.Control;
				frm3.label7.ForeColor = System.Drawing.Color.Yellow;
				frm3.label7.Text="ﾒﾓﾘ不足ｴﾗｰ";

				DispFileOut();
				frm1.statusBarPanel4.Text="メモリ不足エラーが続く場合は、物理メモリおよび仮想メモリのサイズを確認（増大）してください．";
				model.WaitCursor(false,6);

			}
			catch
			{
				// ------- Backup -----
				if(bBackUp){BackUPPost();}

				//****   計算中止   ****
				dE=new double[0,0,0,0];
				dTF0=new double[0];
				dTF1=new double[0];
				dTU0=new double[0];
				dTU1=new double[0];
				dAcc0=new double[0];
				dAcc1=new double[0];
				dVel0=new double[0];
				dVel1=new double[0];
				dTK0=new double[0,0];
				dTK1=new double[0,0];
				dMMd=new double[0,0];
				dCCd=new double[0,0];
				dEX=new double[0,0,0];
				dEY=new double[0,0,0];
				dGXY=new double[0,0,0];
				dSX=new double[0,0,0];
				dSY=new double[0,0,0];
				dTXY=new double[0,0,0];
				dEtheta=new double[0,0,0];
				dStheta=new double[0,0,0];
				dEZ=new double[0,0,0];
				dSZ=new double[0,0,0];
				dValue=new double[0];
				dEFX=new double[0,0,0];
				dEFY=new double[0,0,0];
				dTT=new double[0];
				dTF=new double[0];
				dTU=new double[0];

				dVecX=new double[0,0];
				dValue1=new double[0,0];
				dTimeDyn=new double[0];

				if(bScalarDef)
				{
					dEX1=new double[0,0,0,0];
					dEY1=new double[0,0,0,0];
					dGXY1=new double[0,0,0,0];
					dSX1=new double[0,0,0,0];
					dSY1=new double[0,0,0,0];
					dTXY1=new double[0,0,0,0];
					dEtheta1=new double[0,0,0,0];
					dStheta1=new double[0,0,0,0];
					dEZ1=new double[0,0,0,0];
					dSZ1=new double[0,0,0,0];
				}

				if(bScalarTemp)
				{
					dEFX1=new double[0,0,0,0];
					dEFY1=new double[0,0,0,0];
				}

				if(bExtDll)
				{
					ExtArray(false);
					model.BackUPRestore(false);
					if(bVWout)
					{
						int[] it={iFileNo};
						Microsoft.VisualBasic.FileSystem.FileClose(it);
					}
				}

				iCalcNE1=0;
				iCalcNE2=0;
				iCalcNP1=0;
				iCalcNP2=0;

				bAFlag=false;
				ResetFlag();
				bStopFlag=false;

				frm3.label27.BackColor=System.Drawing.SystemColors.Control;
				frm3.label28.BackColor=System.Drawing.SystemColors.Control;
				frm3.label7.ForeColor = System.Drawing.Color.Yellow;
				frm3.label7.Text="動計算ｴﾗｰ";

				DispFileOut();
				model.WaitCursor(false,6);
			}
		}
	}
}
