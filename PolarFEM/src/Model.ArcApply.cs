/*
 * Builds one arc from the entries on form frm5 and stores it in the curve arrays, choosing among
 * five input modes by iArcType. Modes are: 1, centre, radius and two angles; 2, centre, start
 * point and sweep; 3, centre, start point and end point; 4, three points on the arc; 5, a fillet
 * of radius r between the two lines selected in iCurveSet. Every input is parsed and range-checked
 * first. A failure sets Error, writes a message to frm1's status bar, calls WriteLog, restores the
 * cursor and returns. After BackUPSave the geometry goes into slot iTCN+1 of
 * dCntX/dCntY/dRad/dAng1/dAng2, and iTCN is advanced only when every step succeeds.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Model:V
	{
		//***************************************************************************
		public void ArcApply(ref bool Error)
		{
			// CN is the slot for the new arc in the curve arrays. LN is a slot in the line arrays,
			// used only by the fillet mode.
			int CN;
			int LN;
			int LastCN;
			// These coordinates start at zero because each mode assigns only the ones it reads,
			// and later code must still compile against all of them.
			double x1=0;
			double y1=0;
			double x2=0;
			double y2=0;
			double x3=0;
			double y3=0;
			double x4=0;
			double y4=0;
			// Working points for the three-point and fillet modes: bisector midpoints, the corner
			// of the two lines, and near and far line ends.
			double x5;
			double y5;
			double x6;
			double y6;
			double x7;
			double y7;
			double x8;
			double y8;
			double x9;
			double y9;
			double r=0;
			// c1 and c2 are reused. They hold degrees in modes 1 and 2, line intercepts in modes 4
			// and 5, and a radian angle in mode 4.
			double m1;
			double m2;
			double c1=0;
			double c2=0;
			double Theta1;
			double Theta2;
			double Theta3;
			double Theta4;
			double Theta7;
			double Theta8;
			double DP;
			double D;
			double Tmp;
			bool ClockWise=false;
			double Mrg;
			// Tolerance used only in mode 2 to detect that the end angle has landed back on the
			// start angle.
			Mrg=1e-10;
			//------------------------------------------------------
			if( iArcType==1 | iArcType==2 | iArcType==3)
			{
				// Double.Parse throws on empty or non-numeric text, and the bare catch turns any
				// such failure into an abort before anything is changed.
				try
				{
					x1=Double.Parse(frm5.textBox5.Text);
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．中心のx座標が正しくありません．実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
				try
				{
					y1=Double.Parse(frm5.textBox6.Text);
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．中心のy座標が正しくありません．実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
			}
			//------------------------------------------------------
			if(iArcType==2 | iArcType==3 | iArcType==4)
			{
				try
				{
					x2=Double.Parse(frm5.textBox7.Text);
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．位置P1のx座標が正しくありません．実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
				try
				{
					y2=Double.Parse(frm5.textBox8.Text);
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．位置P1のy座標が正しくありません．実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
			}
			//------------------------------------------------------
			if(iArcType==4)
			{
				try
				{
					x3=Double.Parse(frm5.textBox9.Text);
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．位置P2のx座標が正しくありません．実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
				try
				{
					y3=Double.Parse(frm5.textBox10.Text);
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．位置P2のy座標が正しくありません．実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
			}
			//------------------------------------------------------
			if(iArcType==3 | iArcType==4)
			{
				try
				{
					x4=Double.Parse(frm5.textBox11.Text);
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．位置P3のx座標が正しくありません．実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
				try
				{
					y4=Double.Parse(frm5.textBox12.Text);
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．位置P3のy座標が正しくありません．実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
			}
			//------------------------------------------------------
			if(iArcType==1 | iArcType==5)
			{
				try
				{
					r=Double.Parse(frm5.textBox13.Text);
					// The return inside the try leaves normally, so only a parse failure reaches
					// the catch below. A radius of exactly 0 is also rejected.
					if(r<=0)
					{
						Error=true;
						frm1.statusBarPanel4.Text="円弧の作成を中止しました．半径Rが正しくありません．0でない実数を入力する必要があります．";
						WriteLog();
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						return;
					}
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．半径Rが正しくありません．0でない実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
			}
			// In mode 1 this is the start angle in degrees, limited to -360..360.
			if(iArcType==1)
			{
				try
				{
					c1=Double.Parse(frm5.textBox14.Text);
					if(Math.Abs(c1)>360)
					{
						Error=true;
						frm1.statusBarPanel4.Text="円弧の作成を中止しました．角度θ1が正しくありません．-360～360の実数を入力する必要があります．";
						WriteLog();
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						return;
					}
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．角度θ1が正しくありません．-360～360の実数を入力する必要があります．";
					WriteLog();
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					return;
				}
			}
			//------------------------------------------------------
			if(iArcType==1|iArcType==2)
			{
				try
				{
					// c2 is the end angle in mode 1 and the sweep in degrees in mode 2. Mode 1
					// also needs the span |c2-c1| to be at most 360, and mode 2 rejects a sweep
					// smaller than dSmall in magnitude.
					c2=Double.Parse(frm5.textBox15.Text);
					if(Math.Abs(c2)>360)
					{
						Error=true;
						frm1.statusBarPanel4.Text="円弧の作成を中止しました．角度θ2が正しくありません．-360～360の実数を入力する必要があります．";
						WriteLog();
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						return;
					}
					else if(iArcType==1 && Math.Abs(c2-c1)>360)
					{
						Error=true;
						frm1.statusBarPanel4.Text="円弧の作成を中止しました． |角度θ2-角度θ1| ≦ 360 とする必要があります．";
						WriteLog();
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						return;
					}
						//----
					else if(iArcType==2 && Math.Abs(c2)<dSmall)
					{
						Error=true;
						frm1.statusBarPanel4.Text="円弧の作成を中止しました． 0 < 角度θ2 ≦ 360 とする必要があります．";
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						WriteLog();
						return;
					}
				}
				catch
				{
					Error=true;
					frm1.statusBarPanel4.Text="円弧の作成を中止しました．角度θ2が正しくありません．-360～360の実数を入力する必要があります．";
					frm1.Cursor=System.Windows.Forms.Cursors.Default;
					WriteLog();
					return;
				}
			}
			// The backup is taken only after all inputs have passed, so a rejected entry leaves no
			// backup behind.
			BackUPSave("円弧作成");
			try
			{
				//----------------------------------------------
				CN=iTCN+1;
				// Grows the curve arrays in whole blocks of iCRVmax using integer division. For
				// example, with iCRVmax=100 and CN=101 the new size is (101/100)*100+100=200.
				if(CN>iReCN)RedimNodes(0,0,0,0,(CN/iCRVmax)*iCRVmax+iCRVmax,0,0);
				if(iArcType==1)
				{
					// Equal angles mean a full circle. c1=c2=30 becomes -330..30, and c1=c2=-30
					// becomes -30..330.
					if(Math.Abs(c2-c1)<dSmall)
					{
						if(c1<=0)
						{
							c2=c1+360;
						}
						else
						{
							c1-=360;
						}
					}
					dAng1[CN]=c1*Math.PI/180;
					dAng2[CN]=c2*Math.PI/180;
					dRad[CN]=r;
					dCntX[CN]=x1;
					dCntY[CN]=y1;
				}
					//----
				else if(iArcType==2)
				{
					dCntX[CN]=x1;
					dCntY[CN]=y1;
					// The radius is the distance from the centre to P1. A coincident P1 gives a
					// radius clamped to dSmall instead of 0.
					dRad[CN]=Math.Pow(Math.Pow(dCntX[CN]-x2,2)+Math.Pow(dCntY[CN]-y2,2),0.5);
					if(Math.Abs(dRad[CN])<dSmall)dRad[CN]=dSmall;
					// The angle of P1 about the centre is mapped into [0,2π). A vertical offset is
					// set directly to avoid dividing by zero. Otherwise Atan's -π/2..π/2 result is
					// corrected by quadrant: an offset of (-1,-1) gives π/4+π=5π/4, and (1,-1)
					// gives -π/4+2π=7π/4.
					if(Math.Abs(x2-dCntX[CN])<dSmall)
					{
						if(y2>dCntY[CN])
						{
							dAng1[CN]=Math.PI/2;
						}
						else
						{
							dAng1[CN]=3*Math.PI/2;
						}
					}
					else
					{
						dAng1[CN]=Math.Atan((y2-dCntY[CN])/(x2-dCntX[CN]));
						if(x2-dCntX[CN]>0)
						{
							if(y2-dCntY[CN]<0)
							{
								dAng1[CN]=dAng1[CN]+2*Math.PI;
							}
						}
						else if(x2-dCntX[CN]<0)
						{
							dAng1[CN]=dAng1[CN]+Math.PI;
						}
					}
					// The end angle is the start plus the sweep, wrapped once into 0..2π. Start
					// 3π/2 with a 180° sweep gives 5π/2, then π/2.
					dAng2[CN]=dAng1[CN]+(c2)*Math.PI/180;
					if(dAng2[CN]>2*Math.PI)dAng2[CN]=dAng2[CN]-2*Math.PI;
					if(dAng2[CN]<0)dAng2[CN]=dAng2[CN]+2*Math.PI;
					// A 360° sweep wraps back onto the start. In that case the start is pulled
					// back a turn, so start π/2 becomes -3π/2..π/2, a full circle.
					if(Math.Abs(dAng2[CN]-dAng1[CN])<Mrg)
					{
						if(dAng1[CN]<=0)
						{
							dAng2[CN]=dAng1[CN]+2*Math.PI;
						}
						else
						{
							dAng1[CN]=dAng1[CN]-2*Math.PI;
						}
					}
				}
					//----
				else if(iArcType==3)
				{
					dCntX[CN]=x1;
					dCntY[CN]=y1;
					// The radius comes from P1 only. P3 contributes just its direction for the end
					// angle, not its distance.
					dRad[CN]=Math.Pow(Math.Pow(dCntX[CN]-x2,2)+Math.Pow(dCntY[CN]-y2,2),0.5);
					if(Math.Abs(dRad[CN])<dSmall)dRad[CN]=dSmall;
					if(Math.Abs(x2-dCntX[CN])<dSmall)
					{
						if(y2>dCntY[CN])
						{
							dAng1[CN]=Math.PI/2;
						}
						else
						{
							dAng1[CN]=3*Math.PI/2;
						}
					}
					else
					{
						dAng1[CN]=Math.Atan((y2-dCntY[CN])/(x2-dCntX[CN]));
						if(x2-dCntX[CN]>0)
						{
							if(y2-dCntY[CN]<0)
							{
								dAng1[CN]=dAng1[CN]+2*Math.PI;
							}
						}
						else if(x2-dCntX[CN]<0)
						{
							dAng1[CN]=dAng1[CN]+Math.PI;
						}
					}
					// The end angle is taken from P3 with the same quadrant rule used for P1.
					if(Math.Abs(x4-dCntX[CN])<dSmall)
					{
						if(y4>dCntY[CN])
						{
							dAng2[CN]=Math.PI/2;
						}
						else
						{
							dAng2[CN]=3*Math.PI/2;
						}
					}
					else
					{
						dAng2[CN]=Math.Atan((y4-dCntY[CN])/(x4-dCntX[CN]));
						if(x4-dCntX[CN]>0)
						{
							if(y4-dCntY[CN]<0)
							{
								dAng2[CN]=dAng2[CN]+2*Math.PI;
							}
						}
						else if(x4-dCntX[CN]<0)
						{
							dAng2[CN]=dAng2[CN]+Math.PI;
						}
					}
				}
					//----
				else if(iArcType==4)
				{
					// These are the slopes of chords P1-P2 and P2-P3. A vertical chord is given
					// the slope dBig.
					if(Math.Abs(x3-x2)<dSmall){m1=dBig;}else{m1=(y3-y2)/(x3-x2);}
					if(Math.Abs(x4-x3)<dSmall){m2=dBig;}else{m2=(y4-y3)/(x4-x3);}
					// These turn the chord slopes into the slopes of the perpendicular bisectors.
					// A horizontal chord gives dBig, meaning a vertical bisector.
					if(Math.Abs(m1)<dSmall){m1=dBig;}else{m1=-1/m1;}
					if(Math.Abs(m2)<dSmall){m2=dBig;}else{m2=-1/m2;}
					// Parallel bisectors mean the three points are collinear, so no circle passes
					// through them. The arrays are resized for the unchanged count iTCN before
					// aborting.
					if(Math.Abs(m1-m2)<dSmall)
					{
						CN=iTCN;
						RedimNodes(0,0,0,0,(CN/iCRVmax)*iCRVmax+iCRVmax,0,0);
						Error=true;
						frm1.statusBarPanel4.Text="円弧の作成を中止しました．現在のP1-P2-P3では円弧を作成できません";
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						WriteLog();
						return;
					}
					// The midpoints of the two chords, through which the bisectors pass.
					x5=(x2+x3)/2;
					y5=(y2+y3)/2;
					x6=(x3+x4)/2;
					y6=(y3+y4)/2;
					// If one bisector is vertical, the centre's x is that bisector's midpoint x,
					// and y comes from the other bisector.
					if(Math.Abs(m1)>=dBig & Math.Abs(m2)<dBig)
					{
						dCntX[CN]=x5;
						dCntY[CN]=m2*(x5-x6)+y6;
					}
					else if(Math.Abs(m1)<dBig & Math.Abs(m2)>=dBig)
					{
						dCntX[CN]=x6;
						dCntY[CN]=m1*(x6-x5)+y5;
					}
					else if(Math.Abs(m1)>=dBig & Math.Abs(m2)>=dBig)
					{
						CN=iTCN;
						RedimNodes(0,0,0,0,(CN/iCRVmax)*iCRVmax+iCRVmax,0,0);
						Error=true;
						frm1.statusBarPanel4.Text="円弧の作成を中止しました．現在のP1-P2-P3では円弧を作成できません";
						WriteLog();
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						return;
					}
					else
					{
						// The centre is where the two bisectors meet. For P1=(1,0), P2=(0,1),
						// P3=(-1,0): bisector slopes are 1 and -1, both intercepts are 0, so the
						// centre is (0,0) and the radius is 1.
						c1=y5-m1*x5;
						c2=y6-m2*x6;
						dCntX[CN]=(c2-c1)/(m1-m2);
						dCntY[CN]=m1*dCntX[CN]+c1;
					}
					dRad[CN]=Math.Pow(Math.Pow(x2-dCntX[CN],2)+Math.Pow(y2-dCntY[CN],2),0.5);
					// c1 is reused here as the start angle of P1 in radians, computed with the
					// same quadrant rule as above.
					if(Math.Abs(x2-dCntX[CN])<dSmall)
					{
						if(y2>dCntY[CN])
						{
							c1=Math.PI/2;
						}
						else
						{
							c1=3*Math.PI/2;
						}
					}
					else
					{
						c1=Math.Atan((y2-dCntY[CN])/(x2-dCntX[CN]));
						if(x2-dCntX[CN]>0)
						{
							if(y2-dCntY[CN]<0)
							{
								c1=c1+2*Math.PI;
							}
						}
						else if(x2-dCntX[CN]<0)
						{
							c1=c1+Math.PI;
						}
					}
					dAng1[CN]=c1;
					// The same angle computation is repeated for P3, giving the end angle.
					if(Math.Abs(x4-dCntX[CN])<dSmall)
					{
						if(y4>dCntY[CN])
						{
							c1=Math.PI/2;
						}
						else
						{
							c1=3*Math.PI/2;
						}
					}
					else
					{
						c1=Math.Atan((y4-dCntY[CN])/(x4-dCntX[CN]));
						if(x4-dCntX[CN]>0)
						{
							if(y4-dCntY[CN]<0)
							{
								c1=c1+2*Math.PI;
							}
						}
						else if(x4-dCntX[CN]<0)
						{
							c1=c1+Math.PI;
						}
					}
					dAng2[CN]=c1;
					// Both angles are wrapped into 0..2π before they are compared.
					if(dAng1[CN]>2*Math.PI)dAng1[CN]=dAng1[CN]-2*Math.PI;
					if(dAng1[CN]<0)dAng1[CN]=dAng1[CN]+2*Math.PI;
					if(dAng2[CN]<0)dAng2[CN]=dAng2[CN]+2*Math.PI;
					if(dAng2[CN]>2*Math.PI)dAng2[CN]=dAng2[CN]-2*Math.PI;
					// c2 becomes the angle of the middle point P2. It is used only to decide the
					// direction.
					if(Math.Abs(x3-dCntX[CN])<dSmall)
					{
						if(y3>dCntY[CN])
						{
							c2=Math.PI/2;
						}
						else
						{
							c2=3*Math.PI/2;
						}
					}
					else
					{
						c2=Math.Atan((y3-dCntY[CN])/(x3-dCntX[CN]));
						if(x3-dCntX[CN]>0)
						{
							if(y3-c2<0)
							{
								c2=c2+2*Math.PI;
							}
						}
						else if(x3-dCntX[CN]<0)
						{
							c2=c2+Math.PI;
						}
					}
					if(c2<0)c2=c2+2*Math.PI;
					if(c2>2*Math.PI)c2=c2-2*Math.PI;
					// The arc is taken to run from dAng1 to dAng2 with increasing angle, wrapping
					// through 0 when dAng1>dAng2. If P2 does not fall on that run, the ends are
					// swapped. For example, start 0 and end π with P2 at 3π/2 becomes dAng1=π,
					// dAng2=0.
					if(dAng1[CN]>dAng2[CN])
					{
						if(!(c2>dAng1[CN] | c2<dAng2[CN]))
						{
							Tmp=dAng1[CN];
							dAng1[CN]=dAng2[CN];
							dAng2[CN]=Tmp;
						}
					}
					else if(dAng1[CN]<dAng2[CN])
					{
						if(!(c2>dAng1[CN] & c2<dAng2[CN]))
						{
							Tmp=dAng1[CN];
							dAng1[CN]=dAng2[CN];
							dAng2[CN]=Tmp;
						}
					}
				}
					//----
				else if(iArcType==5)
				{
					// A fillet needs two selected curves. iCurveSet[1] and iCurveSet[2] index the
					// line arrays.
					if(iNCurveSet<2)
					{
						CN=iTCN;
						RedimNodes(0,0,0,0,(CN/iCRVmax)*iCRVmax+iCRVmax,0,0);
						Error=true;
						frm1.statusBarPanel4.Text="2直線を指定する必要があります．フィレット円弧を作成することができませんでした．";
						WriteLog();
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						return;
					}
					x1=dLx1[iCurveSet[1]];
					y1=dLy1[iCurveSet[1]];
					x2=dLx2[iCurveSet[1]];
					y2=dLy2[iCurveSet[1]];
					x3=dLx1[iCurveSet[2]];
					y3=dLy1[iCurveSet[2]];
					x4=dLx2[iCurveSet[2]];
					y4=dLy2[iCurveSet[2]];
					// If both lines are vertical they cannot meet. If only one is, the corner lies
					// at that line's x on the other line.
					if(Math.Abs(x2-x1)<dSmall & Math.Abs(x4-x3)<dSmall)
					{
						CN=iTCN;
						RedimNodes(0,0,0,0,(CN/iCRVmax)*iCRVmax+iCRVmax,0,0);
						Error=true;
						frm1.statusBarPanel4.Text="点であるか,もしくは,2直線が平行です．フィレット円弧を作成することができませんでした．";
						WriteLog();
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						return;
					}
					else if(Math.Abs(x2-x1)<dSmall)
					{
						x5=x1;
						m2=(y4-y3)/(x4-x3);
						c2=y3-m2*x3;
						y5=m2*x5+c2;
					}
					else if(Math.Abs(x4-x3)<dSmall)
					{
						x5=x3;
						m1=(y2-y1)/(x2-x1);
						c1=y1-m1*x1;
						y5=m1*x5+c1;
					}
					else
					{
						// In the general case the corner is where y=m1x+c1 and y=m2x+c2 intersect.
						// Equal slopes abort.
						m1=(y2-y1)/(x2-x1);
						c1=y1-m1*x1;
						m2=(y4-y3)/(x4-x3);
						c2=y3-m2*x3;
						if(Math.Abs(m1-m2)<dSmall)
						{
							CN=iTCN;
							RedimNodes(0,0,0,0,(CN/iCRVmax)*iCRVmax+iCRVmax,0,0);
							Error=true;
							frm1.statusBarPanel4.Text="2直線が平行です．フィレット円弧を作成することができませんでした．";
							WriteLog();
							frm1.Cursor=System.Windows.Forms.Cursors.Default;
							return;
						}
					x5=(c2-c1)/(m1-m2);
					y5=m1*x5+c1;
					}
					DP=Math.Pow(x5-x3,2)+Math.Pow(y5-y3,2);
					D=Math.Pow(x5-x4,2)+Math.Pow(y5-y4,2);
					if(DP<D)
					{
						x7=x3;
						y7=y3;
						x9=x4;
						y9=y4;
					}
					else
					{
						x7=x4;
						y7=y4;
						x9=x3;
						y9=y3;
					}
					DP=Math.Pow(x5-x1,2)+Math.Pow(y5-y1,2);
					D=Math.Pow(x5-x2,2)+Math.Pow(y5-y2,2);
					if(DP<D)
					{
						x6=x1;
						y6=y1;
						x8=x2;
						y8=y2;
					}
					else
					{
						x6=x2;
						y6=y2;
						x8=x1;
						y8=y1;
					}
					// Theta1 and Theta2 are the directions pointing away from the corner along
					// each line. For a vertical line running downward, the division gives
					// -Infinity, Atan returns -π/2, and the wrap below turns this into 3π/2.
					Theta1=Math.Atan((y8-y6)/(x8-x6));
					if(x8-x6>0)
					{
						if(y8-y6<0)
						{
							Theta1=Theta1+2*Math.PI;
						}
					}
					else if(x8-x6<0){Theta1=Theta1+Math.PI;}
					Theta2=Math.Atan((y9-y7)/(x9-x7));
					if(x9-x7>0)
					{
						if(y9-y7<0)
						{
							Theta2=Theta2+2*Math.PI;
						}
					}
					else if(x9-x7<0){Theta2=Theta2+Math.PI;}
					if(Theta1<0)Theta1=Theta1+2*Math.PI;
					if(Theta2<0)Theta2=Theta2+2*Math.PI;
					if(Theta1>=2*Math.PI)Theta1=Theta1-2*Math.PI;
					if(Theta2>=2*Math.PI)Theta2=Theta2-2*Math.PI;
					Theta7=Theta1;
					Theta8=Theta2;
					// Theta3 is half the corner angle and Theta4 the bisector direction. For
					// Theta1=0 and Theta2=π/2: ClockWise is false, Theta3=π/4, Theta4=π/4.
					if(Theta7>Theta8)
					{
						if(Theta7-Theta8>Math.PI)
						{
							ClockWise=false;
							Theta3=(2*Math.PI-Theta1+Theta2)/2;
							Theta4=(Theta1-2*Math.PI+Theta2)/2;
						}
						else
						{
							ClockWise=true;
							Theta3=(Theta1-Theta2)/2;
							Theta4=(Theta1+Theta2)/2;
						}
					}
					else
					{
						if(Theta8-Theta7<Math.PI)
						{
							ClockWise=false;
							Theta3=(Theta2-Theta1)/2;
							Theta4=(Theta1+Theta2)/2;
						}
						else
						{
							ClockWise=true;
							Theta3=(2*Math.PI-Theta2+Theta1)/2;
							Theta4=(Theta2-2*Math.PI+Theta1)/2;
						}
					}
					if(ClockWise)
					{
						Tmp=x7;
						x7=x6;
						x6=Tmp;
						Tmp=y7;
						y7=y6;
						y6=Tmp;
						Tmp=x9;
						x9=x8;
						x8=Tmp;
						Tmp=y9;
						y9=y8;
						y8=Tmp;
						Theta1=Theta8;
						Theta2=Theta7;
					}
					dCntX[CN]=x5+r*(1/Math.Sin(Theta3))*Math.Cos(Theta1+Theta3);
					dCntY[CN]=y5+r*(1/Math.Sin(Theta3))*Math.Sin(Theta1+Theta3);
					dAng1[CN]=Theta4+Theta3+Math.PI/2;
					dAng2[CN]=Theta4-Theta3+3*Math.PI/2;
					dRad[CN]=r;
					// If the tangent point on the second line is farther from the corner than that
					// line's far end, the fillet does not fit and the operation aborts.
					x7=dCntX[CN]+r*Math.Cos(dAng1[CN]);
					y7=dCntY[CN]+r*Math.Sin(dAng1[CN]);
					DP=Math.Pow(x5-x7,2)+Math.Pow(y5-y7,2);
					D=Math.Pow(x5-x9,2)+Math.Pow(y5-y9,2);
					if(DP>D)
					{
						CN=iTCN;
						RedimNodes(0,0,0,0,(CN/iCRVmax)*iCRVmax+iCRVmax,0,0);
						Error=true;
						frm1.statusBarPanel4.Text="半径が大きすぎます．フィレット円弧を作成することができませんでした．";
						WriteLog();
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						return;
					}
					// The same fit check is applied to the tangent point on the first line.
					x6=dCntX[CN]+r*Math.Cos(dAng2[CN]);
					y6=dCntY[CN]+r*Math.Sin(dAng2[CN]);
					DP=Math.Pow(x5-x6,2)+Math.Pow(y5-y6,2);
					D=Math.Pow(x5-x8,2)+Math.Pow(y5-y8,2);
					if(DP>D)
					{
						CN=iTCN;
						RedimNodes(0,0,0,0,(CN/iCRVmax)*iCRVmax+iCRVmax,0,0);
						Error=true;
						frm1.statusBarPanel4.Text="半径が大きすぎます．フィレット円弧を作成することができませんでした．";
						WriteLog();
						frm1.Cursor=System.Windows.Forms.Cursors.Default;
						return;
					}
					// Wraps the final angles into 0..2π.
					if(dAng1[CN]>2*Math.PI)dAng1[CN]=dAng1[CN]-2*Math.PI;
					if(dAng1[CN]<0)dAng1[CN]=dAng1[CN]+2*Math.PI;
					if(dAng2[CN]>2*Math.PI)dAng2[CN]=dAng2[CN]-2*Math.PI;
					if(dAng2[CN]<0)dAng2[CN]=dAng2[CN]+2*Math.PI;
					// Makes room in the line arrays for the two trimmed lines about to be added.
					LastCN=iTLN+2;
					if(LastCN>iReLN)RedimNodes(0,0,0,LastCN/iCRVmax*iCRVmax+iCRVmax,0,0,0);
					// The trimmed lines run from each tangent point to the far end of its line.
					// The originals are only flagged as deleted in bLDele, not removed.
					LN=iTLN+1;
					dLx1[LN]=x7;
					dLy1[LN]=y7;
					dLx2[LN]=x9;
					dLy2[LN]=y9;
					bLDele[LN]=false;
					LN=iTLN+2;
					dLx1[LN]=x6;
					dLy1[LN]=y6;
					dLx2[LN]=x8;
					dLy2[LN]=y8;
					bLDele[LN]=false;
					iTLN+=2;
					bLDele[iCurveSet[1]]=true;
					bLDele[iCurveSet[2]]=true;
					frm5.label9.Text=iTLN.ToString();
				}
				//----------------------------------------------
				bCDele[CN]=false;
				iTCN+=1;
				frm5.label5.Text=iTCN.ToString();
			}
			catch
			{
				// Any exception in the geometry aborts the operation, even though BackUPSave has
				// already run.
				Error=true;
				frm1.statusBarPanel4.Text="円弧を作成することができませんでした．";
				WriteLog();
				frm1.Cursor=System.Windows.Forms.Cursors.Default;
				return;
			}
			// The curve lists are rebuilt only while they are being shown.
			if(bShowCList)
			{
				LList();
				AList();
			}
			//-
			bDirtFlag=true;
			//-
			frm1.Cursor=System.Windows.Forms.Cursors.Default;
		}
	}
}
