/*
 * Copies the elements listed in V.iElemSet NCopy times and appends the copies to the element and
 * node arrays held in V. Each copy's nodes are rotated about a reference point, translated, and
 * optionally mirrored. Every input is parsed from frm2 text boxes first; any bad value sets Error,
 * writes a status message and returns before the backup is saved or the model changes. Storage is
 * grown before the copy loop, every copied element gets fresh nodes, and when bCopyMerge is set
 * NodeMerge4 runs after each copy.
 */
using System;
namespace PolarFEM
{
	unsafe partial class Model : V
	{
		
	public void CopyElem(ref bool Error)
	{
		int i;
		int j;
		int jj;
		double RR;
		double RRX = 0.0;
		int EE;
		int ii;
		int Order;
		int NE;
		int NP;
		int NN;
		int NP1;
		int NNod;
		int Elem;
		double X0;
		double Y0;
		double Angle;
		double Xmove;
		double Ymove;
		int NCopy;
		double XX;
		double[] XYL = new double[9];
		double[] YYL = new double[9];
		
		try
		{
			WaitCursor(true);
			
			
			frm1.statusBarPanel4.Text = "要素をコピーしています...";
			
			
			WriteLog();
			
			System.Windows.Forms.Application.DoEvents();
			
			try
			{
				X0 = System.Double.Parse(frm2.textBox47.Text);
			}
			catch
			{
				Error = true;
				
				frm1.statusBarPanel4.Text = "要素コピーを中止しました.基準点のx座標値が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				return ;
			}
			
			try
			{
				Y0 = System.Double.Parse(frm2.textBox48.Text);
			}
			catch
			{
				Error = true;
				
				frm1.statusBarPanel4.Text = "要素コピーを中止しました.基準点のy座標値が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				return ;
			}
			
			try
			{
				Angle = System.Double.Parse(frm2.textBox8.Text) * Math.PI / 180.0;
			}
			catch
			{
				Error = true;
				
				frm1.statusBarPanel4.Text = "要素コピーを中止しました.回転角度の値が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				return ;
			}
			
			try
			{
				Xmove = System.Double.Parse(frm2.textBox9.Text);
			}
			catch
			{
				Error = true;
				
				frm1.statusBarPanel4.Text = "要素コピーを中止しました.x並行移動量の値が正しくありません.実数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				return ;
			}
			
			try
			{
				Ymove = System.Double.Parse(frm2.textBox10.Text);
			}
			catch
			{
				Error = true;
				
				frm1.statusBarPanel4.Text = "要素コピーを中止しました.y並行移動量の値が正しくありません.実数を入力する必要があります.";
				WriteLog();
				
				WaitCursor(false);
				return ;
			}
			
			try
			{
				XX = System.Double.Parse(frm2.textBox13.Text);
				// A fractional count is truncated, and the text box is rewritten to show the value
				// used, e.g. 3.7 becomes 3.
				if (XX - (int) XX > V.dSmall)
				{
					frm2.textBox13.Text = System.Convert.ToString((int) XX);
				}
				NCopy = (int) XX;
				if (NCopy <= 0)
				{
					Error = true;
					
					frm1.statusBarPanel4.Text = "要素コピーを中止しました.コピー回数の値が正しくありません.正の整数を入力する必要があります.";
					WriteLog();
					WaitCursor(false);
					return ;
				}
			}
			catch
			{
				Error = true;
				
				frm1.statusBarPanel4.Text = "要素コピーを中止しました.コピー回数の値が正しくありません.正の整数を入力する必要があります.";
				WriteLog();
				WaitCursor(false);
				return ;
			}
			
			// 復帰用ﾊﾞｯｸｱｯﾌﾟﾃﾞｰﾀの保存
			
			BackUPSave("要素コピー");
			
			// 要素ｺﾋﾟｰ
			
			if (!(V.bOrder2nd))
			{
				Order = 1;
			}
			else
			{
				Order = 2;
			}
			// This is the element count needed once every copy exists. When it exceeds iReNE it is
			// rounded up past the next multiple of iNPEmax, e.g. 250 with iNPEmax 100 gives 300.
			NE = V.iNE + V.iNElemSet * NCopy;
			
			if (NE > V.iReNE)
			{
				NE = (int) (NE / (double) V.iNPEmax) * V.iNPEmax + V.iNPEmax;
				RedimNodes(0, NE, 0, 0, 0, 0, 0);
			}
			// Each copied element adds 4*Order new nodes, four for linear and eight for quadratic
			// elements, because the copy shares no nodes.
			NP = V.iNP + 4 * Order * V.iNElemSet * NCopy;
			
			if (NP > V.iReNP)
			{
				NP = (int) (NP / (double) V.iNPEmax) * V.iNPEmax + V.iNPEmax;
				RedimNodes(NP, 0, 0, 0, 0, 0, 0);
			}
			
			j = V.iNElemSet;
			NE = V.iNE;
			// EE keeps counting across all copies, so new element numbers follow on from the
			// original iNE without gaps.
			EE = 1;
			for (i = 1; i <= NCopy; i++)
			{
				// NN and NP1 are the first element and first node of this copy, passed to
				// NodeMerge4 once the copy is built.
				NN = V.iNE + 1;
				NP1 = V.iNP + 1;
				NP = V.iNP;
				NNod = 1;
				for (jj = 1; jj <= j; jj++)
				{
					
					Elem = V.iElemSet[jj];
					
					for (ii = 1; ii <= 4 * Order; ii++)
					{
						XYL[ii] = V.dXX[V.iINode[ii, Elem]];
						YYL[ii] = V.dYY[V.iINode[ii, Elem]];
					}
					
					// Each node is put in polar form about (X0, Y0), rotated by Angle*i and
					// shifted by i times the move, so copy i lies i steps from the original. For
					// example, with Angle 90 degrees and no move, a node at (X0+1, Y0) lands at
					// (X0-1, Y0) for i = 2.
					for (ii = 1; ii <= 4 * Order; ii++)
					{
						RR = System.Math.Pow(System.Math.Pow(XYL[ii] - X0, 2.0) + System.Math.Pow(YYL[ii] - Y0, 2.0), 0.5);
						
						// Atan alone covers only the right half-plane, so a point left of X0 adds
						// pi, and a point straight above or below X0 gets plus or minus pi/2. A
						// point at (X0, Y0) has radius zero, so its angle has no effect.
						if (XYL[ii] == X0)
						{
							if (YYL[ii] > Y0)
							{
								RRX = 0.5 * Math.PI;
							}
							if (YYL[ii] <= Y0)
							{
								RRX = - 0.5 * Math.PI;
							}
						}
						else if (XYL[ii] - X0 > 0.0)
						{
							RRX = System.Math.Atan((YYL[ii] - Y0) / (XYL[ii] - X0));
						}
						else
						{
							RRX = System.Math.Atan((YYL[ii] - Y0) / (XYL[ii] - X0)) + Math.PI;
						}
						
						
						V.iINode[ii, NE + EE] = NP + NNod;
						V.dXX[V.iINode[ii, NE + EE]] = X0 + RR * System.Math.Cos(RRX + Angle * i) + Xmove * i;
						V.dYY[V.iINode[ii, NE + EE]] = Y0 + RR * System.Math.Sin(RRX + Angle * i) + Ymove * i;
						// Mirroring comes after rotation and translation. It reflects across the
						// line x = X0 and, for bCopySymY, the line y = Y0.
						if (V.bCopySymX)
						{
							V.dXX[V.iINode[ii, NE + EE]] = 2 * X0 - V.dXX[V.iINode[ii, NE + EE]];
						}
						if (V.bCopySymY)
						{
							V.dYY[V.iINode[ii, NE + EE]] = 2 * Y0 - V.dYY[V.iINode[ii, NE + EE]];
						}
						
						V.iNP = NP + NNod;
						NNod++;
					}
					
					
					// One reflection reverses the node order around the element, so corners 2 and
					// 4 swap coordinates to restore it, and for quadratic elements midsides 5 and
					// 8, and 6 and 7, swap as well. Two reflections make a half turn, which keeps
					// the order.
					if ((V.bCopySymX & !V.bCopySymY) | (!V.bCopySymX & V.bCopySymY))
					{
						XX = V.dXX[V.iINode[2, NE + EE]];
						V.dXX[V.iINode[2, NE + EE]] = V.dXX[V.iINode[4, NE + EE]];
						V.dXX[V.iINode[4, NE + EE]] = XX;
						
						XX = V.dYY[V.iINode[2, NE + EE]];
						V.dYY[V.iINode[2, NE + EE]] = V.dYY[V.iINode[4, NE + EE]];
						V.dYY[V.iINode[4, NE + EE]] = XX;
						
						if (V.bOrder2nd)
						{
							XX = V.dXX[V.iINode[5, NE + EE]];
							V.dXX[V.iINode[5, NE + EE]] = V.dXX[V.iINode[8, NE + EE]];
							V.dXX[V.iINode[8, NE + EE]] = XX;
							
							XX = V.dYY[V.iINode[5, NE + EE]];
							V.dYY[V.iINode[5, NE + EE]] = V.dYY[V.iINode[8, NE + EE]];
							V.dYY[V.iINode[8, NE + EE]] = XX;
							
							XX = V.dXX[V.iINode[6, NE + EE]];
							V.dXX[V.iINode[6, NE + EE]] = V.dXX[V.iINode[7, NE + EE]];
							V.dXX[V.iINode[7, NE + EE]] = XX;
							
							XX = V.dYY[V.iINode[6, NE + EE]];
							V.dYY[V.iINode[6, NE + EE]] = V.dYY[V.iINode[7, NE + EE]];
							V.dYY[V.iINode[7, NE + EE]] = XX;
						}
					}
					
					V.iNE = NE + EE;
					// The copy takes the three material assignments of its source element.
					V.iMatM[NE + EE] = V.iMatM[Elem];
					V.iMatD[NE + EE] = V.iMatD[Elem];
					V.iMatP[NE + EE] = V.iMatP[Elem];
					EE++;
					
				} // 要素
				
				if (V.bCopyMerge)
				{
					NodeMerge4(NN, NP1);
				}
				
			} // コピー
			
			// Each of these counters grows by one per new element.
			V.iNNM = V.iNNM + j * NCopy;
			V.iNNT = V.iNNT + j * NCopy;
			V.iNNP = V.iNNP + j * NCopy;
			// Node storage is resized to the next multiple of iNPEmax above the final node count,
			// which can be smaller than the reservation made before the loop.
			NP = (int) (V.iNP / (double) V.iNPEmax) * V.iNPEmax + V.iNPEmax;
			RedimNodes(NP, 0, 0, 0, 0, 0, 0);
			
			if (V.bShowEList)
			{
				EList();
				NList();
			}
			
			V.bAFlag = false; // 線形要素の指示ﾌﾗｸﾞ解除
			V.bDirtFlag = true; // ﾃﾞｰﾀ保存要求ﾌﾗｸﾞ
			
			WaitCursor(false);
		}
		catch
		{
			// Any exception during the copy, possibly after the backup was saved and some elements
			// were added, is reported only as a general error through Error and the status bar.
			Error = true;
			
			frm1.statusBarPanel4.Text = "要素コピー中にエラーが発生しました.";
			WriteLog();
			
			WaitCursor(false);
			return ;
		}
	}
}
}
