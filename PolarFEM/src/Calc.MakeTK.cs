/*
 * Builds element stiffness matrices for 4-node or 8-node quadrilaterals by Gauss integration and
 * adds them into the banded global matrix dTK. It handles plane stress, plane strain or
 * axisymmetric models. It also adds equivalent nodal loads from temperature change and
 * piezoelectric free strain into dTF. When iNCase is nonzero, the same element loop instead
 * recovers strains and stresses at each Gauss point from the nodal displacements in dTU. Nodes,
 * materials, fields and results all pass in and out through the class's shared arrays.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Calc: V
	{
		
		
		//連絡用FORM
		
		
		//要素からグローバル剛性方程式を作る(線形)
		public bool bMakeTK()
		{
			// Returns false after every element is processed. Returns true if bStopFlag is seen or
			// any exception is thrown; in that case dTK and dTF are left partly built.
			try
			{
				int ii;
				int jj;
				int ie;
				int kk;
				int nOrd;
				int ig;
				int jg;
				int row;
				int col;
				int bandCol;
				int mat;
				int nGauss;
				
				double dD1 = 0;
				double dD2 = 0;
				double dShear = 0;
				double xi;
				double eta;
				double detJ;
				double rad = 0;
				double sum;
				double dTemp;
				double heatFactor;
				double efx;
				double efy;
				double eAlong;
				double eCross;
				double pzX = 0;
				double pzY = 0;
				double pzS = 0;
				double compl;
				double vx;
				double vy;
				double dirA;
				double dirB;
				double vLen;
				
				// All arrays are 1-based, so sizes are one more than the largest index. The code
				// relies on their zero start. For iCType 0 and 1, row and column 4 of JJ, and row
				// 4 of B and x2, are never written. f2 stays zero when heat is off, and c2 when
				// piezo is off. So the 4-term loops below add only zeros there.
				int[] j1 = new int[17];
				double[] x6 = new double[9];
				double[] y6 = new double[9];
				double[,] dNx = new double[3, 9];
				double[] DNX = new double[9];
				double[] DNY = new double[9];
				double[,] B = new double[5, 17];
				double[,] q3 = new double[17, 17];
				double[] V6 = new double[9];
				double[,] x2 = new double[5, 17];
				double[] g2 = new double[4];
				double[] h2 = new double[4];
				double[] EX1 = new double[9];
				double[] EY1 = new double[9];
				double[,] JJ = new double[5, 5];
				double[,] ooo = new double[3, 3];
				double[] f2 = new double[5];
				double[] t1 = new double[5];
				double[] P = new double[17];
				double[,] d2 = new double[4, 4];
				double[] c2 = new double[5];
				
				//積分点は2次式で3点
				if (!bOrder2nd)
				{
					// Linear elements use 4 nodes and 8 DOFs, with 2x2 Gauss points at ±1/√3 and
					// weight 1. The third slot is unused because nGauss is 2.
					nOrd = 1;
					nGauss = 2;
					g2[1] = - 1 / System.Math.Pow(3.0, 0.5);
					g2[2] = 1 / System.Math.Pow(3.0, 0.5);
					g2[3] = 0;
					h2[1] = 1;
					h2[2] = 1;
					h2[3] = 1;
				}
				else
				{
					// Quadratic 8-node elements use 3x3 Gauss points at -√0.6, 0 and +√0.6, with
					// weights 5/9, 8/9 and 5/9.
					nOrd = 2;
					nGauss = 3;
					g2[1] = - System.Math.Pow(15.0, 0.5) / 5;
					g2[2] = 0;
					g2[3] = System.Math.Pow(15.0, 0.5) / 5;
					h2[1] = 0.555555555555556;
					h2[2] = 0.888888888888889;
					h2[3] = 0.555555555555556;
				}
				
				//要素剛性マトリックスの作成
				
				//クリア
				if (iNCase != 1)
				{
						// dTK is cleared only when a stiffness will be assembled (iNCase not 1).
						// It is stored as iNsize rows by iMband band columns.
						for (ii = 1; ii <= iNsize; ii++)
					{
						for (jj = 1; jj <= iMband; jj++)
						{
							dTK[ii, jj] = 0; //OUT 帯幅配列
						}
					}
				}
				
				// A zero heatFactor makes dTemp zero below, so the thermal f2 terms vanish without
				// a separate branch.
				if (bHeatCalc)
				{
					heatFactor = 1;
				}
				else
				{
					heatFactor = 0;
				}
				
				try
				{
					if (bPiezoCalc)
					{
						// The field limit comes from the form's text box. A value below dSmall, or
						// text that does not parse, sets 1e30 and writes it back to the box, so
						// the clamp below has no practical effect.
						dELimit = System.Math.Abs(double.Parse(frm3.textBox4.Text));
						if (dELimit < dSmall)
						{
							dELimit = 1e30;
							frm3.textBox4.Text = "1.000E+030";
						}
					}
				}
				catch
				{
					
					dELimit = 1e30;
					frm3.textBox4.Text = "1.000E+030";
				}
				
				// Each element reads its node numbers from iINode and its material index from
				// iMatM.
				for (ie = 1; ie <= iNE; ie++)
				{
					// Checked once per element. DoEvents lets the form process messages before the
					// early return.
					if (bStopFlag)
					{
						System.Windows.Forms.Application.DoEvents();
						
						return true;
					}
					
					if (bPiezoCalc)
					{
						// As used below, d2[2,1] and d2[2,2] scale the field along the direction
						// into the two normal strains, and d2[1,3] scales the cross field into
						// shear.
						ii = iMatP[ie];
						d2[1, 1] = 0;
						d2[1, 2] = 0;
						d2[1, 3] = dMatP[3, ii];
						d2[2, 1] = dMatP[1, ii];
						d2[2, 2] = dMatP[2, ii];
						d2[2, 3] = 0;
					}
					
					//q3も初期化しておく
					for (ii = 1; ii <= 8 * nOrd; ii++)
					{
						// q3 accumulates over Gauss points, so it must restart at zero for each
						// element. Only the iNCase 0 branch fills it; otherwise it stays zero.
						for (jj = 1; jj <= 8 * nOrd; jj++)
						{
							q3[ii, jj] = 0;
						}
					}
					
					mat = iMatM[ie];
					// compl is (1-2ν)/E, the factor linking the stress sum to volumetric strain.
					// It is used for the out-of-plane strain or stress.
					compl = (1 - 2 * dPP[mat]) / dEE[mat];
					
					if (iCType == 0)
					{
						//平面応力
						dD1 = dEE[mat] / (1 - dPP[mat] * dPP[mat]);
						// Plane stress. Example: E=200, ν=0.25 gives D1=213.33, D2=53.33, G=80.
						dD2 = dPP[mat] * dD1;
						dShear = dEE[mat] / (2 * (1 + dPP[mat]));
					}
					else if (iCType == 1 | iCType == 2)
					{
						//平面ひずみ,rz軸対象問題
						dD1 = dEE[mat] * (1 - dPP[mat]) / (1 + dPP[mat]) / (1 - 2 * dPP[mat]);
						// Example for iCType 1 and 2: E=200, ν=0.25 gives D1=240, D2=80, G=80.
						dD2 = dEE[mat] * dPP[mat] / (1 + dPP[mat]) / (1 - 2 * dPP[mat]);
						dShear = dEE[mat] / (2 * (1 + dPP[mat]));
					}
					
					if (iCType == 0 | iCType == 1)
					{
						// Planar D matrix for the strain order (εx, εy, γxy).
						JJ[1, 1] = dD1;
						JJ[1, 2] = dD2;
						JJ[1, 3] = 0;
						JJ[2, 1] = dD2;
						JJ[2, 2] = dD1;
						JJ[2, 3] = 0;
						JJ[3, 1] = 0;
						JJ[3, 2] = 0;
						JJ[3, 3] = dShear;
					}
					else if (iCType == 2)
					{
						//JJ(4次元特性行列)
						JJ[1, 1] = dD1;
						// Axisymmetric D matrix for the order (εr, εz, εθ, γrz), with D1 on the
						// normal diagonal and D2 coupling the normal strains.
						JJ[1, 2] = dD2;
						JJ[1, 3] = dD2;
						JJ[1, 4] = 0;
						JJ[2, 1] = dD2;
						JJ[2, 2] = dD1;
						JJ[2, 3] = dD2;
						JJ[2, 4] = 0;
						JJ[3, 1] = dD2;
						JJ[3, 2] = dD2;
						JJ[3, 3] = dD1;
						JJ[3, 4] = 0;
						JJ[4, 1] = 0;
						JJ[4, 2] = 0;
						JJ[4, 3] = 0;
						JJ[4, 4] = dShear;
					}
					
					ii = 1;
					for (; ii <= 4 * nOrd; ii++)
					{
						// Gathers node coordinates in local node order; only the first 4*nOrd
						// entries are used.
						jj = iINode[ii, ie];
						x6[ii] = dXX[jj];
						y6[ii] = dYY[jj];
					}
					
					//要素（線）沿いに温度変数がある時は、その値と温度荷重が釣り合うようにしなければならない。
					//ここで使用する熱膨張係数はY方向要素成分は１でよいので、２つ同じ配列を作る
					//温度荷重用に等方応力に切り替えた膨張係数を作り出さなければならない
					//必ずひずみ状態にして計算しておかなければならない
					if (bHeatCalc)
					{
						// f2 is the free thermal strain per unit temperature rise, in
						// strain-vector order. Plane strain uses α(1+ν) in-plane because the
						// blocked out-of-plane expansion adds ν·α to each in-plane component.
						// Axisymmetry also expands in the hoop slot.
						if (iCType == 0)
						{
							//平面応力
							f2[1] = dBB[mat];
							f2[2] = dBB[mat];
							f2[3] = 0;
							f2[4] = 0;
						}
						else if (iCType == 1)
						{
							//平面ひずみ
							f2[1] = dBB[mat] * (1 + dPP[mat]);
							f2[2] = dBB[mat] * (1 + dPP[mat]);
							f2[3] = 0;
							f2[4] = 0;
						}
						else if (iCType == 2)
						{
							//rz軸対称問題
							f2[1] = dBB[mat];
							f2[2] = dBB[mat];
							f2[3] = dBB[mat];
							f2[4] = 0;
						}
					}
					
					for (ig = 1; ig <= nGauss; ig++)
					{
						for (jg = 1; jg <= nGauss; jg++)
						{
							
							xi = g2[ig];
							eta = g2[jg];
							
							// Piezo runs give each Gauss point a free strain c2. The negated field
							// is split into components along and across a direction, clamped to
							// ±dELimit, and scaled by d2 into pzX, pzY and pzS. These are then
							// rotated into global axes.
							if (bPiezoCalc)
							{
								//電界強度計算（ガウスポイント）
								if ((! bNoPiezoCalc & bPolarSet) | bConstEFlag)
								{
									//ポーリングを考慮した場合
									efx = - dEFX[ig, jg, ie];
									efy = - dEFY[ig, jg, ie];
									
									vx = dPolarV[ig, jg, 1, ie];
									vy = dPolarV[ig, jg, 2, ie];
									// eAlong is the dot product of field and polarization vector,
									// and eCross is field × v. Example: field (0,2) with v (0,1)
									// gives eAlong 2 and eCross 0.
									eAlong = efx * vx + efy * vy;
									eCross = - (- efx * vy + efy * vx);
								}
								else
								{
									//ポーリングを考えない場合
									vx = - dEFX[ig, jg, ie];
									// Without polarization the field itself is the direction, so
									// its whole magnitude acts along it. Example: field (3,4)
									// gives eAlong 5.
									vy = - dEFY[ig, jg, ie];
									eAlong = System.Math.Pow(vx * vx + vy * vy, 0.5);
									eCross = 0;
								}
								
								//ここで極座標変換の値が必要となる
								
								vLen = System.Math.Pow(vx * vx + vy * vy, 0.5);
								// A direction shorter than dSmall sets both direction terms to
								// zero. That zeroes every planar c2 term, but in axisymmetry c2[3]
								// still takes pzX.
								if (System.Math.Abs(vLen) < dSmall)
								{
									dirB = 0;
									dirA = 0;
								}
								else
								{
									dirA = - vx / vLen;
									dirB = vy / vLen;
								}
								
								// Bounds both field components to ±dELimit before they produce
								// strain.
								if (eAlong > dELimit)
								{
									eAlong = dELimit;
								}
								if (eAlong < - dELimit)
								{
									eAlong = -dELimit;
								}
								if (eCross > dELimit)
								{
									eCross = dELimit;
								}
								if (eCross < - dELimit)
								{
									eCross = -dELimit;
								}
								
								if (iCType == 0 | iCType == 2)
								{
									pzX = d2[2, 1] * eAlong;
									pzY = d2[2, 2] * eAlong;
									pzS = d2[1, 3] * eCross;
								}
								else if (iCType == 1)
								{
									// Plane strain adds ν·d2[2,1]·eAlong to both normal terms.
									// Example: ν=0.3, d21=2, d22=5, eAlong=1 gives pzX 2.6 and pzY
									// 5.6.
									pzX = (d2[2, 1] + dPP[mat] * d2[2, 1]) * eAlong;
									pzY = (d2[2, 2] + dPP[mat] * d2[2, 1]) * eAlong;
									pzS = d2[1, 3] * eCross;
								}
								
								if (iCType == 0 | iCType == 1)
								{
									// Rotates by the direction terms. Example: v=(0,1) gives dirA
									// 0, dirB 1 and c2=(pzX, pzY, pzS). v=(1,0) gives dirA -1,
									// dirB 0 and c2=(pzY, pzX, -pzS).
									c2[1] = (dirB * dirB) * pzX + (dirA * dirA) * pzY - dirB * dirA * pzS;
									c2[2] = (dirB * dirB) * pzY + (dirA * dirA) * pzX + dirB * dirA * pzS;
									c2[3] = 2 * dirB * dirA * (pzX - pzY) + ((dirB * dirB) - (dirA * dirA)) * pzS;
									c2[4] = 0;
								}
								else if (iCType == 2)
								{
									c2[1] = (dirB * dirB) * pzX + (dirA * dirA) * pzY - dirB * dirA * pzS;
									c2[2] = (dirB * dirB) * pzY + (dirA * dirA) * pzX + dirB * dirA * pzS;
									// The hoop slot takes pzX unrotated, and shear moves to slot 4
									// to follow the axisymmetric strain order.
									c2[3] = pzX;
									c2[4] = 2 * dirB * dirA * (pzX - pzY) + ((dirB * dirB) - (dirA * dirA)) * pzS;
								}
							}
							
							if (!bOrder2nd)
							{
								// Nodes run counterclockwise from (-1,-1). At xi=eta=-1, V6[1]=1
								// and the others are 0. V6 is used only for the radius and the
								// hoop row of B.
								V6[1] = 0.25 * (1 - xi) * (1 - eta);
								V6[2] = 0.25 * (1 + xi) * (1 - eta);
								V6[3] = 0.25 * (1 + xi) * (1 + eta);
								V6[4] = 0.25 * (1 - xi) * (1 + eta);
							}
							else
							{
								// Serendipity functions: corners 1-4, then midsides 5-8 on eta=-1,
								// xi=+1, eta=+1 and xi=-1. At (0,-1), V6[5]=1 and the corners are
								// 0.
								V6[1] = - 0.25 * (1 - xi) * (1 - eta) * (xi + eta + 1);
								V6[2] = 0.25 * (1 + xi) * (1 - eta) * (xi - eta - 1);
								V6[3] = 0.25 * (1 + xi) * (1 + eta) * (xi + eta - 1);
								V6[4] = - 0.25 * (1 - xi) * (1 + eta) * (xi - eta + 1);
								V6[5] = 0.5 * (1 - xi * xi) * (1 - eta);
								V6[6] = 0.5 * (1 - eta * eta) * (1 + xi);
								V6[7] = 0.5 * (1 - xi * xi) * (1 + eta);
								V6[8] = 0.5 * (1 - eta * eta) * (1 - xi);
							}
							
							//ヤコビアンの(偏微分)部分はこの部分Pが違う
							if (!bOrder2nd)
							{
								// Row 1 of dNx holds derivatives by xi, and row 2 holds
								// derivatives by eta.
								dNx[1, 1] = - 0.25 * (1 - eta);
								dNx[1, 2] = 0.25 * (1 - eta);
								dNx[1, 3] = 0.25 * (1 + eta);
								dNx[1, 4] = - 0.25 * (1 + eta);
								dNx[2, 1] = - 0.25 * (1 - xi);
								dNx[2, 2] = - 0.25 * (1 + xi);
								dNx[2, 3] = 0.25 * (1 + xi);
								dNx[2, 4] = 0.25 * (1 - xi);
							}
							else
							{
								dNx[1, 1] = 0.25 * (1 - eta) * (2 * xi + eta);
								dNx[1, 2] = 0.25 * (1 - eta) * (2 * xi - eta);
								dNx[1, 3] = 0.25 * (1 + eta) * (2 * xi + eta);
								dNx[1, 4] = 0.25 * (1 + eta) * (2 * xi - eta);
								dNx[1, 5] = - xi * (1 - eta);
								dNx[1, 6] = 0.5 * (1 - eta * eta);
								dNx[1, 7] = - xi * (1 + eta);
								dNx[1, 8] = - 0.5 * (1 - eta * eta);
								dNx[2, 1] = 0.25 * (1 - xi) * (xi + 2 * eta);
								dNx[2, 2] = - 0.25 * (1 + xi) * (xi - 2 * eta);
								dNx[2, 3] = 0.25 * (1 + xi) * (xi + 2 * eta);
								dNx[2, 4] = - 0.25 * (1 - xi) * (xi - 2 * eta);
								dNx[2, 5] = - 0.5 * (1 - xi * xi);
								dNx[2, 6] = - (1 + xi) * eta;
								dNx[2, 7] = 0.5 * (1 - xi * xi);
								dNx[2, 8] = - eta * (1 - xi);
							}
							
							// ooo is built as the adjugate of the Jacobian, [[dy/deta, -dy/dxi],
							// [-dx/deta, dx/dxi]]. Dividing it by detJ gives the inverse. Example:
							// an axis-aligned square of side 2 gives dx/dxi = dy/deta = 1 and detJ
							// 1.
							ooo[1, 1] = 0;
							ooo[1, 2] = 0;
							ooo[2, 1] = 0;
							ooo[2, 2] = 0;
							ii = 1;
							for (; ii <= 4 * nOrd; ii++)
							{
								ooo[1, 1] = ooo[1, 1] + dNx[2, ii] * y6[ii];
								ooo[1, 2] = ooo[1, 2] - dNx[1, ii] * y6[ii];
								ooo[2, 1] = ooo[2, 1] - dNx[2, ii] * x6[ii];
								ooo[2, 2] = ooo[2, 2] + dNx[1, ii] * x6[ii];
							}
							
							// detJ is the area scale of the mapping and multiplies every Gauss
							// weight. If detJ is zero, the divisions give infinities or NaN rather
							// than throwing.
							detJ = ooo[1, 1] * ooo[2, 2] - ooo[1, 2] * ooo[2, 1];
							
							ooo[1, 1] = ooo[1, 1] / detJ;
							ooo[1, 2] = ooo[1, 2] / detJ;
							ooo[2, 1] = ooo[2, 1] / detJ;
							ooo[2, 2] = ooo[2, 2] / detJ;
							ii = 1;
							for (; ii <= 4 * nOrd; ii++)
							{
								// By the chain rule, DNX and DNY are the shape derivatives with
								// respect to x and y.
								DNX[ii] = ooo[1, 1] * dNx[1, ii] + ooo[1, 2] * dNx[2, ii];
								DNY[ii] = ooo[2, 1] * dNx[1, ii] + ooo[2, 2] * dNx[2, ii];
							}
							
							//以上の計算はガウスポイントごとにするしかない。
							
							if (iCType == 0 | iCType == 1)
							{
								ii = 1;
								for (; ii <= 4 * nOrd; ii++)
								{
									// B maps the element DOF vector to strains: x displacements
									// first (1..4*nOrd), then y displacements.
									B[1, ii] = DNX[ii];
									B[2, ii] = 0;
									B[3, ii] = DNY[ii];
									B[1, ii + 4 * nOrd] = 0;
									B[2, ii + 4 * nOrd] = DNY[ii];
									B[3, ii + 4 * nOrd] = DNX[ii];
								}
							}
							else if (iCType == 2)
							{
								rad = 0;
								ii = 1;
								for (; ii <= 4 * nOrd; ii++)
								{
									// rad is the Gauss point's x coordinate interpolated from the
									// node x values, used as the radius.
									rad = rad + V6[ii] * x6[ii];
								}
								ii = 1;
								for (; ii <= 4 * nOrd; ii++)
								{
									B[1, ii] = DNX[ii];
									B[2, ii] = 0;
									// Row 3 is hoop strain u/r, taken from the radial (x)
									// displacement only.
									B[3, ii] = V6[ii] / rad;
									B[4, ii] = DNY[ii];
									B[1, ii + 4 * nOrd] = 0;
									B[2, ii + 4 * nOrd] = DNY[ii];
									B[3, ii + 4 * nOrd] = 0;
									B[4, ii + 4 * nOrd] = DNX[ii];
									
								}
							}
							
							//B行列と剛性マトリックス(D)＊B、Nの積分(K,f)を定義すればよい
							
							//この変形量では、ひずみ量が熱量該当分減っているだけなので、温度を引く
							
							
							
							dTemp = (dETemp[ig, jg, ie] - dETemp0[ig, jg, ie]) * heatFactor;
							
							// dTemp is the temperature rise at this Gauss point. t1 becomes the
							// eigenstress D·(f2·dTemp + c2), scaled by thickness dHH or by 2πr.
							// Example: rad=2 scales by about 12.57.
							ii = 1;
							for (; ii <= 4; ii++)
							{
								t1[ii] = 0;
							}
							
							ii = 1;
							for (; ii <= 4; ii++)
							{
								jj = 1;
								for (; jj <= 4; jj++)
								{
									t1[ii] = t1[ii] + JJ[ii, jj] * (f2[jj] * dTemp + c2[jj]);
								}
								if (iCType == 0 | iCType == 1)
								{
									t1[ii] = t1[ii] * dHH[mat];
								}
								else if (iCType == 2)
								{
									t1[ii] = t1[ii] * 2 * System.Math.PI * rad;
								}
							}
							
							
							// P = Bᵀ·t1 holds the equivalent load for each local DOF, x DOFs
							// first.
							ii = 1;
							for (; ii <= 8 * nOrd; ii++)
							{
								P[ii] = 0;
								jj = 1;
								for (; jj <= 4; jj++)
								{
									P[ii] = P[ii] + B[jj, ii] * t1[jj];
								}
							}
							
							ii = 1;
							for (; ii <= 4 * nOrd; ii++)
							{
								jj = iINode[ii, ie];
								// dTF is only added to here, in every mode, and never cleared in
								// this method. For a 3x3 corner point each add is (5/9)²·P·detJ.
								dTF[2 * jj - 1] = dTF[2 * jj - 1] + h2[ig] * h2[jg] * P[ii] * detJ;
								dTF[2 * jj] = dTF[2 * jj] + h2[ig] * h2[jg] * P[ii + 4 * nOrd] * detJ;
							}
							
							// A nonzero iNCase recovers strain and stress from dTU at this point
							// instead of building q3.
							if (iNCase != 0)
							{
								ii = 1;
								for (; ii <= 4 * nOrd; ii++)
								{
									jj = iINode[ii, ie];
									// Local nodal displacements: EX1 from global DOF 2n-1, EY1
									// from 2n.
									EX1[ii] = dTU[2 * jj - 1];
									EY1[ii] = dTU[2 * jj];
								}
								
								// Reset before the sums below, since these arrays persist between
								// calls.
								dEX[ig, jg, ie] = 0; //結果値取得用(配列メモリが余計に必要となる）
								dEY[ig, jg, ie] = 0;
								dEtheta[ig, jg, ie] = 0;
								dGXY[ig, jg, ie] = 0;
								
								//(試行関数の)a点の数だけ計算させて、単に足し合わせるだけでよいのである。
								if (iCType == 0)
								{
									//平面応力
									ii = 1;
									for (; ii <= 4 * nOrd; ii++)
									{
										dEX[ig, jg, ie] = dEX[ig, jg, ie] + B[1, ii] * EX1[ii];
										dEY[ig, jg, ie] = dEY[ig, jg, ie] + B[2, ii + 4 * nOrd] * EY1[ii];
										dGXY[ig, jg, ie] = dGXY[ig, jg, ie] + B[3, ii] * EX1[ii] + B[3, ii + 4 * nOrd] * EY1[ii];
									}
									
									// Stress is D times the mechanical strain: total strain minus
									// the thermal f2·dTemp and the piezo c2.
									dSX[ig, jg, ie] = JJ[1, 1] * (dEX[ig, jg, ie] - f2[1] * dTemp - c2[1]) + JJ[1, 2] * (dEY[ig, jg, ie] - f2[2] * dTemp - c2[2]);
									dSY[ig, jg, ie] = JJ[2, 1] * (dEX[ig, jg, ie] - f2[1] * dTemp - c2[1]) + JJ[2, 2] * (dEY[ig, jg, ie] - f2[2] * dTemp - c2[2]);
									dTXY[ig, jg, ie] = JJ[3, 3] * (dGXY[ig, jg, ie] - c2[3]);
									// εz comes from the volumetric relation with σz zero: εx+εy+εz
									// = compl·(σx+σy) + 3α·dTemp + the free piezo terms.
									dEZ[ig, jg, ie] = compl * (dSX[ig, jg, ie] + dSY[ig, jg, ie]) - dEX[ig, jg, ie] - dEY[ig, jg, ie] + 3 * dBB[mat] * dTemp + dPP[mat] * pzX + c2[1] + c2[2];
									
									
								}
								else if (iCType == 1)
								{
									
									//平面ひずみ
									ii = 1;
									for (; ii <= 4 * nOrd; ii++)
									{
										dEX[ig, jg, ie] = dEX[ig, jg, ie] + B[1, ii] * EX1[ii];
										dEY[ig, jg, ie] = dEY[ig, jg, ie] + B[2, ii + 4 * nOrd] * EY1[ii];
										dGXY[ig, jg, ie] = dGXY[ig, jg, ie] + B[3, ii] * EX1[ii] + B[3, ii + 4 * nOrd] * EY1[ii];
									}
									
									dSX[ig, jg, ie] = JJ[1, 1] * (dEX[ig, jg, ie] - f2[1] * dTemp - c2[1]) + JJ[1, 2] * (dEY[ig, jg, ie] - f2[2] * dTemp - c2[2]);
									dSY[ig, jg, ie] = JJ[2, 1] * (dEX[ig, jg, ie] - f2[1] * dTemp - c2[1]) + JJ[2, 2] * (dEY[ig, jg, ie] - f2[2] * dTemp - c2[2]);
									dTXY[ig, jg, ie] = JJ[3, 3] * (dGXY[ig, jg, ie] - c2[3]);
									
									// With εz held at zero, the same volumetric relation is solved
									// for σz, so each term is divided by compl.
									dSZ[ig, jg, ie] = (1 / compl) * (dEX[ig, jg, ie] + dEY[ig, jg, ie]) - dSX[ig, jg, ie] - dSY[ig, jg, ie] - (1 / compl) * 3 * dBB[mat] * dTemp - (1 / compl) * (dPP[mat] * pzX + c2[1] + c2[2]);
									//歪みに置き換える時、相変わらず熱膨張は考慮しなくてはならない。
									
								}
								else if (iCType == 2)
								{
									
									//rz軸対象問題
									ii = 1;
									for (; ii <= 4 * nOrd; ii++)
									{
										dEX[ig, jg, ie] = dEX[ig, jg, ie] + B[1, ii] * EX1[ii];
										dEY[ig, jg, ie] = dEY[ig, jg, ie] + B[2, ii + 4 * nOrd] * EY1[ii];
										// Hoop strain uses only the radial displacements.
										dEtheta[ig, jg, ie] = dEtheta[ig, jg, ie] + B[3, ii] * EX1[ii];
										dGXY[ig, jg, ie] = dGXY[ig, jg, ie] + B[4, ii] * EX1[ii] + B[4, ii + 4 * nOrd] * EY1[ii];
									}
									
									// The normal 3x3 block of D couples r, z and θ. Shear uses
									// D[4,4] with c2[4].
									dSX[ig, jg, ie] = JJ[1, 1] * (dEX[ig, jg, ie] - f2[1] * dTemp - c2[1]) + JJ[1, 2] * (dEY[ig, jg, ie] - f2[2] * dTemp - c2[2]) + JJ[1, 3] * (dEtheta[ig, jg, ie] - f2[3] * dTemp - c2[3]);
									dSY[ig, jg, ie] = JJ[2, 1] * (dEX[ig, jg, ie] - f2[1] * dTemp - c2[1]) + JJ[2,2] * (dEY[ig, jg, ie] - f2[2] * dTemp - c2[2]) + JJ[2,3] * (dEtheta[ig, jg, ie] - f2[3] * dTemp - c2[3]);
									dStheta[ig, jg, ie] = JJ[3, 1] * (dEX[ig, jg, ie] - f2[1] * dTemp - c2[1]) + JJ[3,2] * (dEY[ig, jg, ie] - f2[2] * dTemp - c2[2]) + JJ[3,3] * (dEtheta[ig, jg, ie] - f2[3] * dTemp - c2[3]);
									dTXY[ig, jg, ie] = JJ[4, 4] * (dGXY[ig, jg, ie] - c2[4]);
									
								}
							}
							else
							{
								//剛性マトリックス要素(q3)を作成
								if (iCType == 0 | iCType == 1)
								{
									ii = 1;
									for (; ii <= 3; ii++)
									{
										jj = 1;
										for (; jj <= 8 * nOrd; jj++)
										{
											sum = 0;
											kk = 1;
											for (; kk <= 3; kk++)
											{
												// x2 = dHH·D·B, with the thickness folded in.
												sum = sum + dHH[mat] * JJ[ii, kk] * B[kk, jj];
											}
											x2[ii, jj] = sum;
										}
									}
								}
								else if (iCType == 2)
								{
									ii = 1;
									for (; ii <= 4; ii++)
									{
										jj = 1;
										for (; jj <= 8 * nOrd; jj++)
										{
											sum = 0;
											kk = 1;
											for (; kk <= 4; kk++)
											{
												// x2 = 2πr·D·B for axisymmetry.
												sum = sum + 2 * System.Math.PI * rad * JJ[ii, kk] * B[kk, jj];
											}
											x2[ii, jj] = sum;
										}
									}
								}
								
								
								ii = 1;
								for (; ii <= 8 * nOrd; ii++)
								{
									jj = 1;
									for (; jj <= 8 * nOrd; jj++)
									{
										sum = 0;
										kk = 1;
										for (; kk <= 4; kk++)
										{
											sum = sum + B[kk, ii] * x2[kk, jj];
										}
										// q3 accumulates Bᵀ·x2 times both weights and detJ. The kk
										// loop runs to 4 in both cases because row 4 of B and x2
										// is zero in planar runs.
										q3[ii, jj] = q3[ii, jj] + sum * h2[ig] * h2[jg] * detJ;
									}
								}
							}
						}
					}
					
					// Assembly runs whenever iNCase is not 1, adding q3 as filled above.
					if (iNCase != 1)
					{
						
						ii = 1;
						for (; ii <= 4 * nOrd; ii++)
						{
							//要素内座標→配列座標
							j1[ii] = 2 * iINode[ii, ie] - 1;
							// Maps local DOFs to global equations: the x DOF of node n goes to
							// 2n-1 and the y DOF to 2n. Example: node 7 maps to 13 and 14.
							j1[ii + 4 * nOrd] = 2 * iINode[ii, ie];
						}
						
						ii = 1;
						for (; ii <= 8 * nOrd; ii++)
						{
							row = j1[ii]; //対称バンド幅の計算
							jj = 1;
							for (; jj <= 8 * nOrd; jj++)
							{
								col = j1[jj];
								if (row <= col)
								{
									// Only the upper triangle is stored, shifted so the diagonal
									// sits in band column 1; row 13, column 16 goes to dTK[13,4].
									// Pairs with col < row are skipped as symmetric duplicates. A
									// band index past dTK's second dimension throws, and the outer
									// catch returns true.
									bandCol = col - row + 1;
									dTK[row, bandCol] = dTK[row, bandCol] + q3[ii, jj];
								}
							}
						}
						
						
						
					}
				}
				
				// Every element has been processed.
				return false;
			}
			catch
			{
				
				// Any exception, including an index out of range, ends the call with true.
				return true;
			}
		}
	}
}
