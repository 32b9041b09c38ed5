/*
 * Provides two node-editing operations on the mesh held in V. NodeModify rebuilds V.RINode, a
 * per-node list of the nodes joined to it along element edges, with V.NMod holding each list's
 * length, and then removes repeated entries. AttachCurve moves each node in V.iNodeSet onto the
 * first selected curve, a line segment or circular arc, either to the nearest point or by changing
 * only x or only y, and adds to NMove for the nodes it places. Both save an undo backup before
 * changing data and refresh the element and node lists when bShowEList is set.
 */
using System;
namespace PolarFEM
{
	unsafe partial class Model : V
	{
		
	public void NodeModify()
	{
		// 各節点に結合している要素の隣接節点をRINodeに記録する
		
		int AMax;
		int R1;
		int i;
		int j;
		int IA;
		int I;
		int N;
		
		WaitCursor(true);
		
		System.Windows.Forms.Application.DoEvents();
		
		// 復帰用ﾊﾞｯｸｱｯﾌﾟﾃﾞｰﾀの保存
		
		BackUPSave("ｶｰｿﾙ指定ﾎﾞﾀﾝｸﾘｯｸ後の節点移動");
		
		// Both arrays are allocated fresh, dropping earlier contents. Each row starts with columns
		// 1 to 4, room for two elements' worth of neighbours; index 0 goes unused because
		// numbering starts at 1.
		AMax = 4;
		V.RINode = new int[V.iNP + 1, AMax + 1];
		V.NMod = new int[V.iNP + 1];
		
		if (!V.bOrder2nd)
		{
			// 一次要素の場合
			
			R1 = 4;
		}
		else
		{
			// ２次要素の場合
			
			R1 = 8;
		}
		
		for (I = 1; I <= V.iNE; I++)
		{
			for (IA = 1; IA <= R1; IA++)
			{
				// j is how many neighbours node N has so far, and each element that uses N adds
				// two more at j+1 and j+2.
				N = V.iINode[IA, I];
				j = V.NMod[N];
				
				if (!V.bOrder2nd)
				{
					// 一次要素の場合
					
					switch (IA)
					{
						
						// For a linear element a corner's neighbours are the previous and next
						// corners around the element, e.g. corner 1 gets 4 and 2.
						case 1: 
							V.RINode[N, j + 1] = V.iINode[4, I]; 
							V.RINode[N, j + 2] = V.iINode[2, I]; 
							break;
						
						case 2: 
							V.RINode[N, j + 1] = V.iINode[1, I]; 
							V.RINode[N, j + 2] = V.iINode[3, I]; 
							break;
						
						case 3: 
							V.RINode[N, j + 1] = V.iINode[2, I]; 
							V.RINode[N, j + 2] = V.iINode[4, I]; 
							break;
						
						case 4: 
							V.RINode[N, j + 1] = V.iINode[3, I]; 
							V.RINode[N, j + 2] = V.iINode[1, I]; 
							break;
						}
				}
				else
				{
					// ２次要素の場合
					
					switch (IA)
					{
						
						// For a quadratic element a corner's neighbours are the midside nodes on
						// its two edges, and a midside node's neighbours are the two corners of
						// its edge. The cases place midside 5 between corners 1 and 2, 6 between 2
						// and 3, 7 between 3 and 4, and 8 between 4 and 1.
						case 1: 
							V.RINode[N, j + 1] = V.iINode[8, I]; 
							V.RINode[N, j + 2] = V.iINode[5, I]; 
							break;
						
						case 2: 
							V.RINode[N, j + 1] = V.iINode[5, I]; 
							V.RINode[N, j + 2] = V.iINode[6, I]; 
							break;
						
						case 3: 
							V.RINode[N, j + 1] = V.iINode[6, I]; 
							V.RINode[N, j + 2] = V.iINode[7, I]; 
							break;
						
						case 4: 
							V.RINode[N, j + 1] = V.iINode[7, I]; 
							V.RINode[N, j + 2] = V.iINode[8, I]; 
							break;
						
						case 5: 
							V.RINode[N, j + 1] = V.iINode[1, I]; 
							V.RINode[N, j + 2] = V.iINode[2, I]; 
							break;
						
						case 6: 
							V.RINode[N, j + 1] = V.iINode[2, I]; 
							V.RINode[N, j + 2] = V.iINode[3, I]; 
							break;
						
						case 7: 
							V.RINode[N, j + 1] = V.iINode[3, I]; 
							V.RINode[N, j + 2] = V.iINode[4, I]; 
							break;
						
						case 8: 
							V.RINode[N, j + 1] = V.iINode[4, I]; 
							V.RINode[N, j + 2] = V.iINode[1, I]; 
							break;
						}
				}
				
				j = j + 2;
				
				// Widening by two columns whenever the count passes AMax-2 leaves room for the
				// next pair at j+1 and j+2. It also keeps index j+1 inside the row for the shift
				// loop below.
				if (j > AMax - 2)
				{
					AMax = AMax + 2;
					ReDim2i(ref V.RINode, V.iNP + 1, AMax - 1, AMax + 1);
				}
				
				V.NMod[N] = j;
				
			} // 節点
		} // 要素
		
		// 重複した節点を削除
		
		for (I = 1; I <= V.iNP; I++)
		{
			
			// A neighbour shared by two elements is recorded twice. For example, an inner node of
			// a regular linear grid gets eight entries for four distinct neighbours. A later entry
			// equal to an earlier one is removed by shifting the rest left and shortening NMod[I].
			j = V.NMod[I];
			for (N = 1; N <= j; N++)
			{
				for (IA = N + 1; IA <= j; IA++)
				{
					// j keeps the count from before any removal, so this check limits comparisons
					// to the list's current length.
					if (IA <= V.NMod[I])
					{
						if (V.RINode[I, IA] == V.RINode[I, N])
						{
							for (i = IA; i <= j; i++)
							{
								V.RINode[I, i] = V.RINode[I, i + 1];
							}
							V.NMod[I] = V.NMod[I] - 1;
						}
					}
				} // IA
			} // N
		} // I
		
		
		// 節点ﾘｽﾄと要素ﾘｽﾄの表示
		
		if (V.bShowEList)
		{
			EList();
			NList();
		}
		
		WaitCursor(false);
	}
	
	/// <summary>
	/// Works on curve V.iCurveSet[1] only. NMove is only ever increased here, so it adds to
	/// whatever value the caller passed in.
	/// </summary>
	public void AttachCurve(ref int NMove)
	{
		// 指定した点列を指定した曲線近傍に移動する
		// method=0:曲線上の最も近い点に移動させる
		// method=1:曲線のx座標上の最も近い点に移動させる
		// method=2:曲線のy座標上の最も近い点に移動させる
		
		int i;
		int j;
		double X0;
		double Y0;
		double R;
		double XL;
		double YL;
		double FG;
		double EE;
		double RR;
		double YY;
		double FF;
		double YY2;
		bool S;
		double T;
		double Th;
		
		WaitCursor(true);
		
		System.Windows.Forms.Application.DoEvents();
		
		// 復帰用ﾊﾞｯｸｱｯﾌﾟﾃﾞｰﾀの保存
		
		BackUPSave("節点ｶｰﾌﾞ移動");
		
		// Tolerance for snapping the arc's end angles to exactly 0 or 2*pi.
		double t = 1e-15;
		
		double XX1=0; //VB6.0 のバグを訂正
		double YY1=0; //VB6.0 のバグを訂正
		double XX2=0; //VB6.0 のバグを訂正
		
		try
		{
			double XXX1=0; //VB6.0 のバグを訂正
			double XXX2=0; //VB6.0 のバグを訂正
			
			double YYY2=0; //VB6.0 のバグを訂正
			double YYY1=0; //VB6.0 のバグを訂正
			double YYN=0; //VB6.0 のバグを訂正
			double XXN=0; //VB6.0 のバグを訂正
			
			for (i = 1; i <= V.iNNodeSet; i++)
			{
				
				j = V.iNodeSet[i];
				
				// 指示曲線
				if (!(V.bCurveSet[1]))
				{
					// 矩形モード
					if (V.iMoveNear == 0)
					{
						// 三角形の線分2(x1,y1)-(x2,y2)と
						// 1(x3=x1,y3=y1)-(x,y)は直交するとき
						// 線分2の傾きをAng1・切片をA1
						// 線分1の傾きをAng2・切片をA2とする
						
						XX1 = V.dLx1[V.iCurveSet[1]]; YY1 = V.dLy1[V.iCurveSet[1]];
						XX2 = V.dLx2[V.iCurveSet[1]]; YY2 = V.dLy2[V.iCurveSet[1]];
						
						// For a vertical segment, x is set to the segment's x. y is kept if it
						// lies between the ends; otherwise it becomes the nearer end, judged by
						// distances measured before x changed.
						if (System.Math.Abs(XX2 - XX1) < V.dSmall)
						{
							XXX1 = System.Math.Pow((V.dXX[j] - XX1), 2.0) + System.Math.Pow((V.dYY[j] - YY1), 2.0);
							XXX2 = System.Math.Pow((V.dXX[j] - XX2), 2.0) + System.Math.Pow((V.dYY[j] - YY2), 2.0);
							V.dXX[j] = XX1;
							if ((V.dYY[j] < YY1 & V.dYY[j] < YY2) | (V.dYY[j] > YY1 & V.dYY[j] > YY2))
							{
								if (XXX1 < XXX2)
								{
									V.dYY[j] = YY1;
								}
								else
								{
									V.dYY[j] = YY2;
								}
							}
						}
						else
						{
							EE = (YY2 - (YY1)) / (XX2 - (XX1));
							
							// A horizontal segment is handled the same way with x and y swapped.
							if (System.Math.Abs(EE) < V.dSmall)
							{
								XXX1 = System.Math.Pow((V.dXX[j] - XX1), 2.0) + System.Math.Pow((V.dYY[j] - YY1), 2.0);
								XXX2 = System.Math.Pow((V.dXX[j] - XX2), 2.0) + System.Math.Pow((V.dYY[j] - YY2), 2.0);
								V.dYY[j] = YY1;
								if ((V.dXX[j] < XX1 & V.dXX[j] < XX2) | (V.dXX[j] > XX1 & V.dXX[j] > XX2))
								{
									if (XXX1 < XXX2)
									{
										V.dXX[j] = XX1;
									}
									else
									{
										V.dXX[j] = XX2;
										
									}
								}
							}
							else
							{
								// Otherwise the node drops a perpendicular onto the line y = EE*x
								// + FG; the perpendicular has slope -1/EE through the node, and
								// the two lines meet at XXN. For example, segment (0,0)-(2,2) and
								// node (2,0) give EE 1, FG 0, YY 2 and XXN 1, so the node moves to
								// (1,1).
								FG = YY1 - EE * XX1;
								RR = (- 1.0) / EE;
								YY = V.dYY[j] - RR * V.dXX[j];
								XXN = (YY - FG) / (EE - RR);
								YYN = EE * XXN + FG;
								
								// A foot outside the segment's extent sends the node to the end
								// nearer the foot, not the end nearer the node.
								if ((XXN < XX1 & XXN < XX2) | (XXN > XX1 & XXN > XX2) | (YYN < YY1 & YYN < YY2) | (YYN > YY1 & YYN > YY2))
								{
									XXX1 = System.Math.Pow((XXN - XX1), 2.0) + System.Math.Pow((YYN - YY1), 2.0);
									XXX2 = System.Math.Pow((XXN - XX2), 2.0) + System.Math.Pow((YYN - YY2), 2.0);
									if (XXX1 < XXX2)
									{
										V.dXX[j] = XX1;
										V.dYY[j] = YY1;
									}
									else
									{
										V.dXX[j] = XX2;
										V.dYY[j] = YY2;
									}
								}
								else
								{
									V.dXX[j] = XXN;
									V.dYY[j] = YYN;
								}
								
							}  // 垂線
						} // 垂線
						
						NMove = NMove + 1;
						
					} // 矩形最近傍
					else if (V.iMoveNear == 1)
					{
						// Only x changes. A vertical segment gives x = XX1, a horizontal one is
						// skipped because no single x fits, and otherwise x solves the line
						// equation at the node's y, e.g. node (5,1) on segment (0,0)-(2,2) gets x
						// = 1. Nodes whose y or new x falls outside the segment are left alone and
						// not counted.
						XX1 = V.dLx1[V.iCurveSet[1]]; YY1 = V.dLy1[V.iCurveSet[1]];
						XX2 = V.dLx2[V.iCurveSet[1]]; YY2 = V.dLy2[V.iCurveSet[1]];
						
						if (System.Math.Abs(XX2 - XX1) < V.dSmall)
						{
							EE = XX1;
							if ((V.dYY[j] < YY1 & V.dYY[j] < YY2) | (V.dYY[j] > YY1 & V.dYY[j] > YY2))
							{
								continue;
							}
						}
						else
						{
							EE = (YY2 - (YY1)) / (XX2 - (XX1));
							
							if (System.Math.Abs(EE) < V.dSmall)
							{
								continue;
							}
							
							EE = (V.dYY[j] - YY1) / EE + XX1;
						}
						
						if ((EE < XX1 & EE < XX2) | (EE > XX1 & EE > XX2))
						{
							continue;
						}
						V.dXX[j] = EE;
						
						NMove = NMove + 1;
					} // Y方向最近傍
					else if (V.iMoveNear == 2)
					{
						// Only y changes, by the same rule with the axes swapped. A vertical
						// segment leaves every node untouched and uncounted.
						XX1 = V.dLx1[V.iCurveSet[1]]; YY1 = V.dLy1[V.iCurveSet[1]];
						XX2 = V.dLx2[V.iCurveSet[1]]; YY2 = V.dLy2[V.iCurveSet[1]];
						
						if (!(System.Math.Abs(XX2 - XX1) < V.dSmall))
						{
							
							EE = (YY2 - (YY1)) / (XX2 - (XX1));
							
							if (System.Math.Abs(EE) < V.dSmall)
							{
								FF = YY1;
								if ((V.dXX[j] < XX1 & V.dXX[j] < XX2) | (V.dXX[j] > XX1 & V.dXX[j] > XX2))
								{
									continue;
								}
							}
							else
							{
								FF = EE * (V.dXX[j] - XX1) + YY1;
							}
							
							if ((FF < YY1 & FF < YY2) | (FF > YY1 & FF > YY2))
							{
								continue;
							}
							V.dYY[j] = FF;
							
							NMove = NMove + 1;
						}
					} // X方向最近傍
				} // 矩形
				else if (V.bCurveSet[1])
				{
					
					// 曲線
					// Ang2の角度がAng1の角度よりも大きくか円の描き方をしていない(透視移動)
					// 場合はAng2-6.28<(移動節点の角度θ<Ang2を
					// そうでない場合はAng2<θ<6.28+Ang2
					// の場合に移動可能
					// でないと節点はAng1,Ang2のいずれかの位置に移動する
					
					Th = V.dAng1[V.iCurveSet[1]];
					// Th and T are the arc's start and end angles; T below Th means the arc
					// crosses angle zero. The smaller angle snaps to 0 and the larger to 2*pi when
					// within t. Equal ends, or a span of a full turn, become the whole circle from
					// 0 to 2*pi.
					T = V.dAng2[V.iCurveSet[1]];
					if (T > Th)
					{
						if (System.Math.Abs(Th) < t)
						{
							Th = 0.0;
						}
					}
					else
					{
						if (System.Math.Abs(T) < t)
						{
							T = 0.0;
						}
					}
					
					if (T > Th)
					{
						if (System.Math.Abs(T - 2 * Math.PI) < t)
						{
							T = 2 * Math.PI;
						}
					}
					else
					{
						if (System.Math.Abs(Th - 2 * Math.PI) < t)
						{
							Th = 2 * Math.PI;
						}
					}
					
					if (System.Math.Abs(T - Th) < t | System.Math.Abs(T - Th) >= 2 * Math.PI - t)
					{
						Th = 0.0;
						T = 2 * Math.PI;
					}
					
					// S records whether any candidate point for this node lies on the arc, and it
					// is reset for every node.
					S = false;
					
					// 矩形モード
					if (V.iMoveNear == 0)
					{
						// The node's angle RR about the centre is brought into 0 to 2*pi. Atan
						// gives -pi/2 to pi/2, so a point below and to the right adds 2*pi, a
						// point to the left adds pi, and a point straight above or below gets pi/2
						// or 3*pi/2.
						X0 = V.dCntX[V.iCurveSet[1]]; Y0 = V.dCntY[V.iCurveSet[1]]; R = V.dRad[V.iCurveSet[1]];
						
						if (System.Math.Abs(V.dXX[j] - X0) < V.dSmall)
						{
							if (V.dYY[j] > Y0)
							{
								RR = 0.5 * Math.PI;
							}
							else
							{
								RR = 1.5 * Math.PI;
							}
						}
						else
						{
							RR = System.Math.Atan((V.dYY[j] - Y0) / (V.dXX[j] - X0));
							
							if (V.dXX[j] - X0 > 0.0)
							{
								if (V.dYY[j] - Y0 < 0.0)
								{
									RR = RR + 2 * Math.PI;
								}
							}
							else if (V.dXX[j] - X0 < 0.0)
							{
								RR = RR + Math.PI;
							}
						}
						
						// Inside the arc the node moves radially onto the circle. Outside it, the
						// node goes to an end, split at the middle of the gap, T + pi - half the
						// span. For example, Th 0 and T pi/2 give a split of 5*pi/4, so a node at
						// pi goes to the end at pi/2 and one at 3*pi/2 goes to the start at 0. The
						// end points use the stored, unsnapped angles.
						if (T > Th)
						{
							if (RR >= Th & RR <= T)
							{
								V.dXX[j] = X0 + R * System.Math.Cos(RR);
								V.dYY[j] = Y0 + R * System.Math.Sin(RR);
							}
							else if (RR > T & RR <= T + Math.PI - 0.5 * (T - Th))
							{
								V.dXX[j] = X0 + R * System.Math.Cos(V.dAng2[V.iCurveSet[1]]);
								V.dYY[j] = Y0 + R * System.Math.Sin(V.dAng2[V.iCurveSet[1]]);
							}
							else if ((RR > T + Math.PI - 0.5 * (T - Th) & RR <= 2 * Math.PI) | (RR >= 0.0 & RR < Th))
							{
								V.dXX[j] = X0 + R * System.Math.Cos(V.dAng1[V.iCurveSet[1]]);
								V.dYY[j] = Y0 + R * System.Math.Sin(V.dAng1[V.iCurveSet[1]]);
							}
						}
						else if (T < Th)
						{
							// For an arc that crosses zero, inside means at or above Th or at or
							// below T, and the arc's span is T - Th + 2*pi.
							if (RR >= Th & RR <= 2 * Math.PI)
							{
								V.dXX[j] = X0 + R * System.Math.Cos(RR);
								V.dYY[j] = Y0 + R * System.Math.Sin(RR);
							}
							else if (RR >= 0.0 & RR <= T)
							{
								V.dXX[j] = X0 + R * System.Math.Cos(RR);
								V.dYY[j] = Y0 + R * System.Math.Sin(RR);
							}
							else if (RR > T & RR <= T + Math.PI - 0.5 * (T - Th + 2 * Math.PI))
							{
								V.dXX[j] = X0 + R * System.Math.Cos(V.dAng2[V.iCurveSet[1]]);
								V.dYY[j] = Y0 + R * System.Math.Sin(V.dAng2[V.iCurveSet[1]]);
							}
							else if (RR > T + Math.PI - 0.5 * (T - Th + 2 * Math.PI) & RR < Th)
							{
								V.dXX[j] = X0 + R * System.Math.Cos(V.dAng1[V.iCurveSet[1]]);
								V.dYY[j] = Y0 + R * System.Math.Sin(V.dAng1[V.iCurveSet[1]]);
							}
						}
						
						// Counted even when the node was only moved to an end of the arc.
						NMove = NMove + 1;
					} // 矩形最近傍
					else if (V.iMoveNear == 1)
					{
						X0 = V.dCntX[V.iCurveSet[1]]; Y0 = V.dCntY[V.iCurveSet[1]]; R = V.dRad[V.iCurveSet[1]];
						
						// Only x changes; the candidates are where the horizontal line through the
						// node meets the circle. If that line misses the circle, the node is left
						// in place and not counted.
						YL = V.dYY[j];
						XXX1 = double.PositiveInfinity;
						XXX2 = double.PositiveInfinity;
						if (!(System.Math.Pow(R, 2.0) - System.Math.Pow((YL - Y0), 2.0) < 0.0))
						{
							
							// Both circle points at the node's y are tested, +√ and then -√. S
							// records that at least one lies on the arc, and the node moves to the
							// candidate nearer its current x. Both candidates start at infinity,
							// so one that is not on the arc is never chosen.
							XL = X0 + System.Math.Pow(System.Math.Pow(R, 2.0) - System.Math.Pow((YL - Y0), 2.0), 0.5);
							
							if (System.Math.Abs(XL - X0) < V.dSmall)
							{
								if (YL > Y0)
								{
									RR = 0.5 * Math.PI;
								}
								else
								{
									RR = 1.5 * Math.PI;
								}
							}
							else
							{
								RR = System.Math.Atan((YL - Y0) / (XL - X0));
								
								if (XL - X0 > 0.0)
								{
									if (YL - Y0 < 0.0)
									{
										RR = RR + 2 * Math.PI;
									}
								}
								else if (XL - X0 < 0.0)
								{
									RR = RR + Math.PI;
								}
							}
							
							if (T > Th)
							{
								if (RR >= Th & RR <= T)
								{
									XXX1 = XL;
									S = true;
								}
							}
							else if (T < Th)
							{
								if (RR >= Th & RR <= 2 * Math.PI)
								{
									XXX1 = XL;
									S = true;
								}
								if (RR >= 0.0 & RR <= T)
								{
									XXX1 = XL;
									S = true;
								}
							}
							
							XL = X0 - System.Math.Pow(System.Math.Pow(R, 2.0) - System.Math.Pow((YL - Y0), 2.0), 0.5);
							
							if (System.Math.Abs(XL - X0) < V.dSmall)
							{
								if (YL > Y0)
								{
									RR = 0.5 * Math.PI;
								}
								else
								{
									RR = 1.5 * Math.PI;
								}
							}
							else
							{
								RR = System.Math.Atan((YL - Y0) / (XL - X0));
								
								if (XL - X0 > 0.0)
								{
									if (YL - Y0 < 0.0)
									{
										RR = RR + 2 * Math.PI;
									}
								}
								else if (XL - X0 < 0.0)
								{
									RR = RR + Math.PI;
								}
							}
							
							if (T > Th)
							{
								if (RR >= Th & RR <= T)
								{
									XXX2 = XL;
									S = true;
								}
							}
							else if (T < Th)
							{
								if (RR >= Th & RR <= 2 * Math.PI)
								{
									XXX2 = XL;
									S = true;
								}
								if (RR >= 0.0 & RR <= T)
								{
									XXX2 = XL;
									S = true;
								}
							}
							if (S)
							{
								if (System.Math.Abs(V.dXX[j] - XXX1) < System.Math.Abs(V.dXX[j] - XXX2))
								{
									V.dXX[j] = XXX1;
								}
								else
								{
									V.dXX[j] = XXX2;
								}
								
								NMove = NMove + 1;
							}
						}
					} // Y方向最近傍
					else if (V.iMoveNear == 2)
					{
						X0 = V.dCntX[V.iCurveSet[1]]; Y0 = V.dCntY[V.iCurveSet[1]]; R = V.dRad[V.iCurveSet[1]];
						
						// Only y changes. The vertical line through the node meets the circle at
						// Y0 plus and minus the root, each candidate is kept only if its angle
						// lies on the arc, and the one nearer the current y wins. For example,
						// centre (0,0), R 5 and node (3,1) on a full circle give 4 and -4, so y
						// becomes 4.
						XL = V.dXX[j];
						YYY1 = double.PositiveInfinity;
						YYY2 = double.PositiveInfinity;
						if (!(System.Math.Pow(R, 2.0) - System.Math.Pow((XL - X0), 2.0) < 0.0))
						{
							
							YL = Y0 + System.Math.Pow(System.Math.Pow(R, 2.0) - System.Math.Pow((XL - X0), 2.0), 0.5);
							
							if (System.Math.Abs(XL - X0) < V.dSmall)
							{
								if (YL > Y0)
								{
									RR = 0.5 * Math.PI;
								}
								else
								{
									RR = 1.5 * Math.PI;
								}
							}
							else
							{
								RR = System.Math.Atan((YL - Y0) / (XL - X0));
								
								if (XL - X0 > 0.0)
								{
									if (YL - Y0 < 0.0)
									{
										RR = RR + 2 * Math.PI;
									}
								}
								else if (XL - X0 < 0.0)
								{
									RR = RR + Math.PI;
								}
							}
							
							if (T > Th)
							{
								if (RR >= Th & RR <= T)
								{
									YYY1 = YL;
									S = true;
								}
							}
							else if (T < Th)
							{
								if (RR >= Th & RR <= 2 * Math.PI)
								{
									YYY1 = YL;
									S = true;
								}
								if (RR >= 0.0 & RR <= T)
								{
									YYY1 = YL;
									S = true;
								}
							}
							
							YL = Y0 - System.Math.Pow(System.Math.Pow(R, 2.0) - System.Math.Pow((XL - X0), 2.0), 0.5);
							
							if (System.Math.Abs(XL - X0) < V.dSmall)
							{
								if (YL > Y0)
								{
									RR = 0.5 * Math.PI;
								}
								else
								{
									RR = 1.5 * Math.PI;
								}
							}
							else
							{
								RR = System.Math.Atan((YL - Y0) / (XL - X0));
								
								if (XL - X0 > 0.0)
								{
									if (YL - Y0 < 0.0)
									{
										RR = RR + 2 * Math.PI;
									}
								}
								else if (XL - X0 < 0.0)
								{
									RR = RR + Math.PI;
								}
							}
							
							if (T > Th)
							{
								if (RR >= Th & RR <= T)
								{
									YYY2 = YL;
									S = true;
								}
							}
							else if (T < Th)
							{
								if (RR >= Th & RR <= 2 * Math.PI)
								{
									YYY2 = YL;
									S = true;
								}
								if (RR >= 0.0 & RR <= T)
								{
									YYY2 = YL;
									S = true;
								}
							}
							
							if (S)
							{
								if (System.Math.Abs(V.dYY[j] - YYY1) < System.Math.Abs(V.dYY[j] - YYY2))
								{
									V.dYY[j] = YYY1;
								}
								else
								{
									V.dYY[j] = YYY2;
								}
								
								NMove = NMove + 1;
							}
						}
					} // Y方向最近傍
				} // 曲線
			}
		}
		catch
		{
		}
		
		// Reached after the loop or after any exception, which is discarded without a message, so
		// nodes already moved stay moved and the list refresh and flag updates still run.
		if (V.bShowEList)
		{
			EList();
			NList();
		}
		
		V.bAFlag = false; // 線形要素の指示ﾌﾗｸﾞ解除
		V.bDirtFlag = true; // ﾃﾞｰﾀ保存要求ﾌﾗｸﾞ
		
		WaitCursor(false);
	}
	
}
}
