/*
 * Applies conditions and loads to the banded finite-element systems this class solves. ElemTemp
 * interpolates nodal values `dValue` to each element's Gauss points for thermal stress.
 * ConstEField swaps the field solution for a uniform y-direction field. Fix1/Fix2 impose the value
 * `dUB` on equation `iIN2`, and Tie1/Tie2 write a two-node constraint into extra rows beyond
 * `iNsize`. HeatGen adds edge, area and nodal heat sources to `dTF`. Arrays are 1-based, and
 * banded rows store column i+jj-1 at offset jj, with jj=1 the diagonal; HeatGen only adds to
 * `dTF`, never resetting it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM
{
	public partial class Calc : V
	{
		/// <summary>
		/// With `Add` set, samples `dValue` at each element's Gauss points into `dETemp0` (when
		/// `Init`) or `dETemp`; otherwise zeroes both tables. A backup is saved before either
		/// change.
		/// </summary>
		public void ElemTemp(bool Add, bool Init)
		{
			int N, I, ii, jj, nn, NN;
			double x, y, TT;
			double[] BN = new double[9];
			double[] r = new double[4];//修正2005

			if(Add)
			{
				model.BackUPSave("熱応力温度設定");
				// Linear elements use 2 points per direction at ±1/√3; quadratic use 3 at -√15/5,
				// 0, √15/5. `nn` selects 4 or 8 element nodes.
				if(!bOrder2nd)
				{
					nn = 1;
					NN = 2;
					//ガウス点設定
					r[1] = -1.0/Math.Sqrt(3);//-0.57735026919; 
					r[2] = 1.0/Math.Sqrt(3);// 0.57735026919; 
					r[3] = 0;
				}
				else
				{
					nn = 2;
					NN = 3;
					//ガウス点設定
					r[1] = -Math.Sqrt(15.0)/5;
					r[2] = 0.0;
					r[3] = Math.Sqrt(15.0)/5;
				}
				// Each element gets an NN×NN grid of samples, indexed [ii,jj] by the ξ and η
				// points.
				for(I=1; I<=iNE; I++)
				{
					for(ii=1; ii<=NN; ii++)
					{
						for(jj=1; jj<=NN; jj++)
						{
							x = r[ii];  //xはﾙｰﾌﾟ内部⊿
							y = r[jj];
							//基礎式(44)によりr,zをx,yにおきかえる
							if(!bOrder2nd)
							{
								// Bilinear 4-node shape functions; at x=y=-1/√3, BN[1]≈0.622 and
								// all four sum to 1.
								BN[1] = 0.25 * (1.0-x) * (1.0-y);
								BN[2] = 0.25 * (1.0+x) * (1.0-y);
								BN[3] = 0.25 * (1.0+x) * (1.0+y);
								BN[4] = 0.25 * (1.0-x) * (1.0+y);
							}
							else
							{
								// 8-node serendipity functions: corners 1–4 and mid-side nodes
								// 5–8, which are read from `iINode` rows 5–8.
								BN[1] = -0.25*(1.0-x)*(1.0-y)*(x+y+1.0);
								BN[2] = 0.25*(1.0+x)*(1.0-y)*(x-y-1.0);
								BN[3] = 0.25*(1.0+x)*(1.0+y)*(x+y-1.0);
								BN[4] = -0.25*(1.0-x)*(1.0+y)*(x-y+1.0);
								BN[5] = 0.5*(1.0-x*x)*(1.0-y);
								BN[6] = 0.5*(1.0-y*y)*(1.0+x);
								BN[7] = 0.5*(1.0-x*x)*(1.0+y);
								BN[8] = 0.5*(1.0-y*y)*(1.0-x);
							}
							TT = 0;
							// The sample value is the shape-function-weighted sum of the element's
							// nodal values.
							for(N=1; N<=4*nn; N++)
							{
								TT += dValue[iINode[N,I]]*BN[N];
							}
							if(Init)
								dETemp0[ii,jj,I] = TT;
							else
								dETemp[ii,jj,I] = TT;  
						}
					}
				}
				// Raises `bHexpFlag` once any element has a nonzero sample in either table; the
				// scan checks all 3×3 slots and stops at the first hit.
				bHexpFlag = false;
				for(I=1; I<=iNE && !bHexpFlag; I++)
				{
					for(ii=1; ii<=3 && !bHexpFlag; ii++)
					{
						for(jj=1; jj<=3 && !bHexpFlag; jj++)
						{
							//-------------------
							//α分布を考慮
							//-------------------
							if(Math.Abs(dETemp0[ii,jj,I]) > dSmall | Math.Abs(dETemp[ii,jj,I]) > dSmall)
							{
								bHexpFlag = true;
							}
						}
					}
				}
			}
			else
			{
				// Clearing path: every slot of both tables is zeroed, so `bHexpFlag` can only be
				// false.
				model.BackUPSave("熱応力温度ｸﾘｱ");
				for(I=1; I<=iNE; I++)
				{
					for(ii=1; ii<=3; ii++)
					{
						for(jj=1; jj<=3; jj++)
						{
							dETemp0[ii,jj,I] = 0;
							dETemp[ii,jj,I] = 0;
						}
					}
				}
				bHexpFlag = false;
			}
			// Marks the model changed only when it has elements.
			if(iNE!=0)
				bDirtFlag = true;
			//-----------------------
			//ログリストの再表示
			//-----------------------
			if(bShowEList)
			{
				// Refreshes the element and node lists when they are shown, so they reflect the
				// new temperatures.
				model.EList();
				model.NList();
			}
		}


		//**********************************************************************
		//一定電界計算モジュール
		//**********************************************************************
		public void ConstEField()
		{
			//------------------
			//計算済み警告
			//------------------
			if(bAFlag & iCalcNE2 == iNE)
			{
				// Replaces any field result with a uniform field E=(0,-EY) in every element. When
				// a solved result covers all current elements, the user is asked first and `bYes`
				// decides.
				caution.Text = "一定電界設定";
				caution.label1.Text = "電界計算結果が失われます．設定を続けますか？";
				caution.label2.Text = "(失われた電界計算結果は復元できません)";
				caution.ShowDialog();  
				if(!bYes)
					return;
			}
			//--------------------------
			//配列初期化
			//--------------------------
			int ii, N, jj;
			double EY;
			try
			{
				// A non-numeric entry aborts before any array is touched and restores the cursor.
				EY = Double.Parse(frm3.textBox3.Text); //電界値
			}
			catch
			{
				frm1.statusBarPanel4.Text = "一定電界設定を中止しました.電界yの値が正しくありません.実数を入力する必要があります.";
				model.WriteLog();
				//---------------
				//カーソル表示
				//---------------
				model.WaitCursor(false, 0);
				return;
			}
			// Fresh arrays discard earlier potentials and fields; sizes follow the current node
			// and element counts.
			dValue = new double[iNP+1];                                    //節点電位
			dEFX = new double[4,4,iNE+1];                                //x方向電界
			dEFY = new double[4,4,iNE+1];                                //y方向電界
			//-------------
			//電界設定
			//-------------
			model.BackUPSave("一定電界設定(ﾓﾃﾞﾙ)");
			// Every 3×3 sample point gets the same field, and the unit direction vector (0,-1) is
			// stored in `dPolarV`.
			for(N=1; N<=iNE; N++)
			{
				for(jj=1; jj<=3; jj++)
				{
					for(ii=1; ii<=3; ii++)
					{
						dEFX[jj,ii,N] = 0;
						dEFY[jj,ii,N] = -EY;
						dPolarV[jj,ii,1,N] = 0;//電界誤差ﾍﾞｸﾄﾙ
						dPolarV[jj,ii,2,N] = -1;
					}
				}
			}
			if(iCalcNP2 != 0)
			{
				for(N=1; N<=iCalcNP2; N++)
				{
					dValue[N] = 0;
				}
			}
			// Records the element and node counts and the field value, and clears the solved flags
			// so later steps treat the field as a set value.
			bConstEFlag = true;
			iConstENE = iNE;
			iConstENP = iNP;
			dConstE = EY;
			bPolarSet = false;
			bAFlag = false;
			bTAFlag = false;
			frm3.label20.BackColor = MSColor[10];
			frm3.label33.BackColor = SystemColors.Control;
			frm1.statusBarPanel4.Text = "y方向の一定電界を設定しました．";
			model.WriteLog();
		}

		/// <summary>
		/// Imposes `dUB` on equation `iIN2` of `dTK`/`dTF` while keeping the banded matrix
		/// symmetric. The known column is first moved to the right-hand side, then row and column
		/// are zeroed, leaving a diagonal of 1 and `dTF[iIN2]=dUB`.
		/// </summary>
		public void Fix1()
		{
			int jj, ii, M;
			// System size: tie rows are included only when ties exist and `bTempFlag` is off.
			if(iNTie==0 | bTempFlag)
				M = iNsize;
			else
				M = iNsize + iNTie;
			// Rows above `iIN2` hold their coupling to column `iIN2` at offset iIN2-ii+1. With
			// `iMband`=3 and `iIN2`=2, only row 1 is updated, by `dTF[1]-=dTK[1,2]*dUB`.
			int MM = iMband;
			//上1: 直接反映
			if(MM > iIN2)
				MM = iIN2;
			for(jj=2; jj<=MM; jj++)
			{
				ii = iIN2-jj+1;
				dTF[ii] = dTF[ii]-dTK[ii,jj]*dUB;
			}
			//下1: 直接反映
			MM = iMband;
			// By symmetry, row `iIN2`'s own upper band gives the couplings of rows below it; the
			// bound keeps ii≤M.
			if(MM > M-iIN2+1)
				MM = M-iIN2+1;
			for(jj=2; jj<=MM; jj++)
			{
				ii = iIN2+jj-1;
				dTF[ii] = dTF[ii]-dTK[iIN2,jj]*dUB;
			}
			//上2: 強制値代入
			ii = iIN2-iMband+1;
			// The starting row is clamped to 1 near the top of the matrix; the loop then zeroes
			// each upper-row entry in column `iIN2`.
			if(ii < 1)
				ii = 1;
			for(jj=ii; jj<=iIN2-1; jj++)
			{
				ii = iIN2-jj+1;
				dTK[jj,ii] = 0;
			}
			//下2: 強制値代入
			MM = iMband;
			if(iIN2+iMband-1 > M)
				MM = M-iIN2+1;
			// Zeroes row `iIN2`'s off-diagonal band after it has been used above, so the RHS
			// update must run first.
			for(jj=2; jj<=MM; jj++)
			{
				dTK[iIN2,jj] = 0;
			}
			//要注意: 強制値だけを代入したのでは，解析対象範囲が非対象になってしまう．
			dTK[iIN2,1] = 1;
			//要注意: ﾊﾞﾝﾄﾞの上と下の節点との連結関係が必要（バンドのみの対称性は意味がない）
			dTF[iIN2] = dUB;
		}

		/// <summary>
		/// Same elimination as Fix1 on `dTK1`/`dTF1`; here the size always includes the `iNTie` tie
		/// rows.
		/// </summary>
		public void Fix2()
		{
			int ii, jj, M;
			M = iNsize+iNTie;
			//上1: 直接反映
			int MM = iMband;
			if(MM > iIN2)
				MM = iIN2;
			for(jj=2; jj<=MM; jj++)
			{
				ii = iIN2-jj+1;
				dTF1[ii] = dTF1[ii]-dTK1[ii,jj]*dUB;
			}
			//下1: 直接反映
			MM = iMband;
			if(MM > M-iIN2+1)
				MM = M-iIN2+1;
			for(jj=2; jj<=MM; jj++)
			{
				ii = iIN2+jj-1;
				dTF1[ii] = dTF1[ii]-dTK1[iIN2,jj]*dUB;
			}
			//上2: 強制値代入
			ii = iIN2-iMband+1;
			if(ii < 1)
				ii = 1;
			for(jj=ii; jj<=iIN2-1; jj++)
			{
				ii = iIN2-jj+1;
				dTK1[jj,ii] = 0;
			}
			//下2: 強制値代入
			MM = iMband;
			if(iIN2+iMband-1 > M)
				MM = M-iIN2+1;
			for(jj=2; jj<=MM; jj++)
			{
				dTK1[iIN2,jj] = 0;
			}
			//要注意: 強制値だけを代入したのでは，解析対象範囲が非対象になってしまう．
			dTK1[iIN2,1] = 1;
			//要注意: ﾊﾞﾝﾄﾞの上と下の節点との連結関係が必要（バンドのみの対称性は意味がない）
			dTF1[iIN2] = dUB;
		}

		/// <summary>
		/// Writes the N-th tie row at M=iNsize+N, giving +1 at node `iTN1` and -1 at node `iTN2`.
		/// Offset M-jj+1 lands in column M. For example, iNsize=100, N=1, iTN1=5 sets dTK[5,97], so
		/// the band must span that offset.
		/// </summary>
		public void Tie1(int N)
		{
			int jj;
			int M = iNsize+N;
			jj = iTN1;
			int ii = M-jj+1;
			//一端
			dTK[jj,ii] = 1;//In case of 110  NTie = 1  MTie=221
			jj = iTN2;
			ii = M-jj+1;
			//二端
			dTK[jj,ii] = -1;
		}

		/// <summary>
		/// Same tie entries as Tie1, written to `dTK1`.
		/// </summary>
		public void Tie2(int N)
		{
			int jj;
			int M = iNsize+N;
			jj = iTN1;
			int ii = M-jj+1;
			//一端
			dTK1[jj,ii] = 1;//In case of 110  NTie = 1  MTie=221
			jj = iTN2;
			ii = M-jj+1;
			//二端
			dTK1[jj,ii] = -1;
		}

		/// <summary>
		/// Adds heat loads to `dTF`: boundary edges from `iCoeffN`/`dCoeffH`, element volume
		/// generation and nodal point sources. Axisymmetric problems (`iCType`=2) weight by 2πr;
		/// other types use the element factor `dTT`.
		/// </summary>
		public void HeatGen()
		{
			int ii, jj, II, NN, ee, kk, ll, mm, NH;
			int iAdd = 0;
			double N, X;
			double HTC = 0, TAmb = 0, QFlux = 0, EGen = 0, TT = 0;
			double X21, Y21, XC, YC, Q, AS, RR, XA, XB, YA, YB;
			int[] iNN = new int[4];
			double[,] dDN = new double[3,9];
			double[] dXP = new double[9];
			double[] yp = new double[9];//修正2005
			double[] dWP = new double[4];
			double[] GP = new double[4];//修正2005
			double[] dYP = new double[9];//修正2005
			double[,] E = new double[3,3];
			if(!bOrder2nd)
			{
				NN = 1;
				NH = 2;
				//ガウス点設定
				GP[1] = -1.0/Math.Sqrt(3);//-0.5773502699;
				GP[2] = 1.0/Math.Sqrt(3);
				GP[3] = 0;
				// The 2-point rule has unit weights; the 3-point rule uses 5/9, 8/9, 5/9.
				dWP[1] = 1;
				dWP[2] = 1;
				dWP[3] = 1;
			}
			else
			{
				NN = 2;
				NH = 3;
				//ガウス点設定
				GP[1] = -Math.Sqrt(15.0)/5;
				GP[2] = 0.0;
				GP[3] = Math.Sqrt(15.0)/5;
				dWP[1] = 0.5555555555555556;//5.0f/9;
				dWP[2] = 0.8888888888888888;//8.0f/9;
				dWP[3] = 0.5555555555555556;//5.0f/9;
			}
			//-------------------------------------------
			//線発熱の節点発熱ﾍﾞｸﾄﾙ計算
			//-------------------------------------------
			for(II=1; II<=iNumHT; II++)
			{
				// Edge entries give two local corner numbers (rows 2, 3) on element
				// `iCoeffN[5,II]`; these map to global nodes.
				kk = iINode[iCoeffN[2,II],iCoeffN[5,II]];
				ll = iINode[iCoeffN[3,II],iCoeffN[5,II]];
				TT = dTT[iCoeffN[5,II]];
				//------------------------
				//熱係数を時系列にする
				//------------------------
				if(iCoeffN[1,II] == 1)
				{
					// Type 1 is convection, contributing HTC·TAmb; type 2 is a prescribed flux. In
					// animation modes a nonzero `iLoadDyn` slot scales the base value and adds an
					// offset.
					HTC = dCoeffH[1,II];
					QFlux = 0;
					//周期的変動
					if(bDynFlag|bHDynFlag)
					{
						if(iLoadDyn[5] == 0)
							TAmb = dCoeffH[2,II];
						else
							TAmb = dCoeffH[2,II]*dCoeffDyn[5]+dLoadDyn[5,6];
					}
					else
						TAmb = dCoeffH[2,II];
				}
				else if(iCoeffN[1,II] == 2)
				{
					HTC = 0;
					if(bDynFlag|bHDynFlag)
					{
						if(iLoadDyn[6] == 0)
							QFlux = dCoeffH[1,II];
						else
							QFlux = dCoeffH[1,II]*dCoeffDyn[6]+dLoadDyn[6,6];
					}
					else
						QFlux = dCoeffH[1,II];
				}
				//-------------
				//1次線発熱
				//-------------
				if(!bOrder2nd)
				{
					// Linear edge: the integral is done in closed form from the end coordinates.
					XA = dXX[kk];
					YA = dYY[kk];
					XB = dXX[ll];
					YB = dYY[ll];
					RR = Math.Sqrt(Math.Pow(XA-XB,2)+Math.Pow(YA-YB,2)); //線要素の長さ
					if(iCType==0 | iCType==1)
					{
						// Planar case: each end receives half of q·L·TT; for q=10, L=2, TT=1, each
						// node gets 10.
						dTF[kk] = dTF[kk]+0.5*(HTC*TAmb+QFlux)*RR*TT;             //yの線分積分をすでに遂行して,0.5*が出てくる
						dTF[ll] = dTF[ll]+0.5*(HTC*TAmb+QFlux)*RR*TT;
					}
					else if(iCType==2)
					{
						// AS is the rate of change of x along the edge, so r = XA + s·AS.
						// Zero-length edges give AS=0.
						if(Math.Abs(RR) > dSmall)
							AS = (XB-XA)/RR;                                   //線要素と円柱対象軸とのしき角
						else
							AS = 0;
						//-------------------------------------------------
						//熱流速(W/m3*n/m=W/m2), 2PI*S*熱流=流溢線分積分を遂行する
						//-------------------------------------------------
						dTF[kk] = dTF[kk]+(HTC*TAmb+QFlux)*RR/6*(3*Math.Abs(XA)+RR*AS)*2*Math.PI;
						dTF[ll] = dTF[ll]+(HTC*TAmb+QFlux)*RR/6*(3*Math.Abs(XA)+2*RR*AS)*2*Math.PI;
					}
				}
				//-------------
				//高次線発熱
				//-------------
				else
				{
					// Quadratic edge: side numbers 1–4 select mid-side node rows 5–8 of `iINode`.
					if(iCoeffN[2,II]==1)
						iAdd = iINode[5,iCoeffN[5,II]];
					else if(iCoeffN[2,II]==2)
						iAdd = iINode[6,iCoeffN[5,II]];
					else if(iCoeffN[2,II]==3)
						iAdd = iINode[7,iCoeffN[5,II]];
					else if(iCoeffN[2,II]==4)
						iAdd = iINode[8,iCoeffN[5,II]];
					// Order is start corner, mid-side node, end corner; XB/YB is the mid node and
					// XC/YC is the end.
					iNN[1] = kk;
					iNN[2] = iAdd;
					iNN[3] = ll;
					XA = dXX[iNN[1]];
					YA = dYY[iNN[1]];
					XB = dXX[iNN[2]];
					YB = dYY[iNN[2]];
					//Ｘ座標を探す
					XC = dXX[iNN[3]];
					YC = dYY[iNN[3]];
					//1次と全く同じ 線分積分（X,Yの2次関数になっている）
					for(mm=1; mm<=NH; mm++)
					{
						X = GP[mm];           //いったん通常のΞ値に変更
						//形状係数
						if(iCoeffN[2,II]==1 | iCoeffN[2,II]==2)
						{
							// Sides 1 and 2 put the start corner at ξ=-1; sides 3 and 4 reverse
							// the order, so the start corner sits at ξ=+1.
							yp[1] = 0.5*(X-1)*X;
							yp[2] = 1-X*X;
							yp[3] = 0.5*(X+1)*X;
							dDN[1,1] = X-0.5;
							dDN[1,2] = -2*X;
							dDN[1,3] = X+0.5;
						}
						else
						{
							yp[1] = 0.5*(X+1)*X;
							yp[2] = 1-X*X;
							yp[3] = 0.5*(X-1)*X;
							dDN[1,1] = X+0.5;
							dDN[1,2] = -2*X;
							dDN[1,3] = X-0.5;
						}
						// AS is the radius |x| at the Gauss point, and RR is |dx/dξ|, the edge
						// length per unit ξ.
						AS = Math.Abs(yp[1]*XA+yp[2]*XB+yp[3]*XC);      
						X21 = dDN[1,1]*XA+dDN[1,2]*XB+dDN[1,3]*XC;
						Y21 = dDN[1,1]*YA+dDN[1,2]*YB+dDN[1,3]*YC;
						Q = HTC*TAmb+QFlux;
						RR = Math.Sqrt(X21*X21+Y21*Y21);                           
						if(iCType==0 | iCType==1)
						{      //線要素を描く積分
							dTF[iNN[1]] = dTF[iNN[1]]+dWP[mm]*yp[1]*Q*RR*TT;        
							dTF[iNN[2]] = dTF[iNN[2]]+dWP[mm]*yp[2]*Q*RR*TT;
							dTF[iNN[3]] = dTF[iNN[3]]+dWP[mm]*yp[3]*Q*RR*TT;
						}
						else if(iCType==2)
						{
							dTF[iNN[1]] = dTF[iNN[1]]+dWP[mm]*yp[1]*Q*RR*2*Math.PI*AS; //熱流線積分
							dTF[iNN[2]] = dTF[iNN[2]]+dWP[mm]*yp[2]*Q*RR*2*Math.PI*AS;
							dTF[iNN[3]] = dTF[iNN[3]]+dWP[mm]*yp[3]*Q*RR*2*Math.PI*AS;
						}
					}
				}
			}

			//-------------------------------------------
			//発熱分布の熱荷重ﾍﾞｸﾄﾙ計算（ 周 積 分 ）
			//-------------------------------------------
			if(iNNE != 0)
			{
				// Area generation runs only when some element is flagged, and only flagged
				// elements contribute.
				for(ee=1; ee<=iNE; ee++)
				{          //全要素に対して，発熱の有無を探す
					TT = dTT[ee];
					if(bSEGen[ee])
					{//領域内発熱ﾌﾗｸﾞ
						// Copies the element's 4 or 8 node coordinates into local arrays.
						for(kk=1; kk<=4*NN; kk++)
						{            // 4節点のX,Y座標格納
							dXP[kk] = dXX[iINode[kk,ee]];  
							dYP[kk] = dYY[iINode[kk,ee]];
						}
						if(bDynFlag | bHDynFlag)
						{    //Dyn:動画設定 Hdyn:熱動画設定
							if(iLoadDyn[4] == 0)                //一定
								EGen = dEGen[ee];                  //熱発生
							else
								EGen = dEGen[ee]*dCoeffDyn[4]+dLoadDyn[4,6];
						}
						else
							EGen = dEGen[ee];
						for(jj=1; jj<=NH; jj++)
						{       //ガウス積分
							for(ii=1; ii<=NH; ii++)
							{
								N = GP[jj];           //η値格納
								X = GP[ii];           //ξ値格納
								//形状関数 C-2 要素の形状関数
								if(!bOrder2nd)
								{
									yp[1] = 0.25*(1-N)*(1-X);
									yp[2] = 0.25*(1+N)*(1-X);
									yp[3] = 0.25*(1+N)*(1+X);
									yp[4] = 0.25*(1-N)*(1+X);
								}
								else
								{
									yp[1] = -0.25*(1-N)*(1-X)*(N+X+1);
									yp[2] = 0.25*(1+N)*(1-X)*(N-X-1);
									yp[3] = 0.25*(1+N)*(1+X)*(N+X-1);
									yp[4] = -0.25*(1-N)*(1+X)*(N-X+1);
									yp[5] = 0.5*(1-N*N)*(1-X);
									yp[6] = 0.5*(1-X*X)*(1+N);
									yp[7] = 0.5*(1-N*N)*(1+X);
									yp[8] = 0.5*(1-X*X)*(1-N);
								}
								// Interpolated radius for the axisymmetric weight.
								AS = 0;
								for(kk=1; kk<=4*NN; kk++)
									AS = AS+yp[kk]*Math.Abs(dXP[kk]);   
								//計算用補間関数
								if(!bOrder2nd)
								{
									// Row 1 holds derivatives with respect to η (N) and row 2 with
									// respect to ξ (X); the quadratic formulas differentiate the
									// serendipity functions above.
									dDN[1,1] = -0.25*(1-X);
									dDN[1,2] = 0.25*(1-X);
									dDN[1,3] = 0.25*(1+X);
									dDN[1,4] = -0.25*(1+X);
									dDN[2,1] = -0.25*(1-N);
									dDN[2,2] = -0.25*(1+N);
									dDN[2,3] = 0.25*(1+N);
									dDN[2,4] = 0.25*(1-N);
								}
								else
								{
									dDN[1,1] = 0.25*(1-X)*(2*N+X);
									dDN[1,2] = 0.25*(1-X)*(2*N-X);
									dDN[1,3] = 0.25*(1+X)*(2*N+X);
									dDN[1,4] = 0.25*(1+X)*(2*N-X);
									dDN[1,5] = -N*(1-X);
									dDN[1,6] = 0.5*(1-X*X);
									dDN[1,7] = -N*(1+X);
									dDN[1,8] = -0.5*(1-X*X);
									dDN[2,1] = 0.25*(1-N)*(N+2*X);
									dDN[2,2] = -0.25*(1+N)*(N-2*X);
									dDN[2,3] = 0.25*(1+N)*(N+2*X);
									dDN[2,4] = -0.25*(1-N)*(N-2*X);
									dDN[2,5] = -0.5*(1-N*N);
									dDN[2,6] = -(1+N)*X;
									dDN[2,7] = 0.5*(1-N*N);
									dDN[2,8] = -X*(1-N);
								}
								//ヤコビアン行列の成分
								E[1,1] = 0;
								E[1,2] = 0;
								E[2,1] = 0;
								E[2,2] = 0;
								// E is the adjugate of the Jacobian; the RR computed from it is
								// the determinant xη·yξ - xξ·yη, which maps the reference area
								// onto the element.
								for(kk=1; kk<=4*NN; kk++)
								{
									E[1,1] = E[1,1]+dDN[2,kk]*dYP[kk];
									E[1,2] = E[1,2]-dDN[1,kk]*dYP[kk];
									E[2,1] = E[2,1]-dDN[2,kk]*dXP[kk];
									E[2,2] = E[2,2]+dDN[1,kk]*dXP[kk];
								}
								//===========
								//ヤコビアン
								//===========
								RR = E[1,1]*E[2,2]-E[1,2]*E[2,1];
								//-------------------------
								for(kk=1; kk<=4*NN; kk++)
								{
									// Each node receives EGen·Nk·wj·wi·|J|, times TT for planar or
									// 2πr for axisymmetric cases.
									II = iINode[kk,ee];   //  部分熱積分
									if(iCType==0 | iCType==1)
										dTF[II] = dTF[II]+EGen*yp[kk]*dWP[jj]*dWP[ii]*RR*TT;   //発熱，形状関数，ガウス積分
									else if(iCType==2)
										dTF[II] = dTF[II]+EGen*yp[kk]*dWP[jj]*dWP[ii]*RR*2*Math.PI*AS;
								}
							}
						}
					}
				}
			}
			//-------------------------------------------
			//点発熱の熱荷重ﾍﾞｸﾄﾙ計算
			//-------------------------------------------
			if(iNNG != 0)
			{
				// Point sources are added directly to flagged nodes, using the same dynamic
				// scaling slot as area generation.
				for(II=1; II<=iNP; II++)
				{
					if(bSNGen[II])
					{
						if(bDynFlag | bHDynFlag)
						{    //Dyn:動画設定 Hdyn:熱動画設定
							if(iLoadDyn[4] == 0)                //一定
								dTF[II] = dTF[II]+dNGen[II];       //熱発生
							else
								dTF[II] = dTF[II]+dNGen[II]*dCoeffDyn[4]+dLoadDyn[4,6];
						}
						else
							dTF[II] = dTF[II]+dNGen[II];
					}
				}
			}
		}
	}
}
