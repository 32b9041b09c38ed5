/*
 * Handles buttons, scroll bars, menu items and radio buttons on Form2 that edit node, edge and
 * element settings held in the static V and the model object. Each handler redraws through mdraw
 * and reports in frm1's status bar. The selection-start handlers (button68, button71, button74,
 * button75) put a number in V.iMFlag and turn on box and region picking; the matching add and
 * delete handlers run only while that mode is active and something is selected, then reset the
 * mode to 0. V.bWorkFlag is a busy guard: each add or delete handler returns at once if it is set,
 * sets it, and clears it before every return it takes. Clear-all handlers call model.BackUPSave
 * before zeroing arrays, then clear V.bAFlag and set V.bDirtFlag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace PolarFEM
{
	public partial class Form2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Deletes the node setting named by model.str2Y(V.iYougo) from the selected nodes. It
		/// needs mode 52 and at least one selected node. The count in the message comes from the
		/// selection before the delete call, not from a return value.
		/// </summary>
		private void button81_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Another add or delete is still running, so the click is ignored and the busy flag is
			// left as it is.
			if (V.bWorkFlag)
			{
				return;
			}
			
			V.bWorkFlag = true;
			// The non-short-circuit | evaluates both sides; both are plain field reads, so it acts
			// like ||. The busy flag is cleared before returning, or every later click would be
			// rejected at the guard above.
			if ( !(V.iMFlag == 52) | V.iNNodeSet == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			int ii;
			int iTc = 0;
			// V.iNodeSet holds selected node numbers in slots 1 to V.iNNodeSet, and each indexes
			// V.bSNGen. For example, selected nodes 4, 9 and 12 with only 9 and 12 flagged give
			// iTc = 2, so nodes with no setting are left out of the count.
			for (ii = 1; ii <= V.iNNodeSet; ii++)
			{
				if (V.bSNGen[V.iNodeSet[ii]])
				{
					iTc++;
				}
			}
			// Taken before model.iNGenApply runs, so the message reflects the flags as they stood
			// when the button was clicked.
			int iTmp = iTc;
			bool bEFlag = false;
			bool bDFlag = false;
			
			// The drawing is reset before the data changes so that RefreshDraw below rebuilds it
			// from the new values.
			model.LampOff();
			if (V.bAutoRedraw)
			{
				model.DrawReset();
			}
			// Passes false as the second argument, matching the edge and element delete handlers,
			// where false selects removal and true selects addition.
			model.iNGenApply(ref bDFlag, bEFlag);
			model.ModeReset();
			// Returning to mode 0 makes a second Apply or Delete click fail the mode test until a
			// selection mode is entered again.
			V.iMFlag = 0;
			
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			// Message format is the count, then the term from model.str2Y(V.iYougo);
			// model.WriteLog is called after every status message in this file.
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の節点に設定されていた節点" + model.str2Y(V.iYougo) + "を削除しました．";
			model.WriteLog();
		}
		
		/// <summary>
		/// Removes the node setting from every node, not just a selection. It needs nodes (V.iNP)
		/// and at least one node with the setting (V.iNNG); with either at zero it returns and
		/// changes nothing.
		/// </summary>
		private void button79_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			
			V.bWorkFlag = true;
			if (V.iNP == 0 | V.iNNG == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			model.LampOff();
			if (V.bAutoRedraw)
			{
				model.DrawReset();
			}
			
			// The backup is saved before any array is touched, so the saved state still holds
			// every value about to be cleared.
			model.BackUPSave("全節点" + model.str2Y(V.iYougo) + "削除");
			int ii;
			// The arrays are 1-based. Slots 1 to V.iReNP have value, flag and V.iCNGen entry reset
			// together, so no slot keeps a value without its flag.
			for (ii = 1; ii <= V.iReNP; ii++)
			{
				V.dNGen[ii] = 0;
				V.bSNGen[ii] = false;
				V.iCNGen[ii] = 0;
			}
			// The old total is kept for the message because V.iNNG is zeroed on the next line.
			int iTmp = V.iNNG;
			V.iNNG = 0;
			model.ModeReset();
			V.iMFlag = 0;
			
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			
			// With the list display on, element and node lists are rebuilt so they no longer show
			// the cleared values.
			if (V.bShowEList)
			{
				model.EList();
				model.NList();
			}
			
			// Only the clear-all handlers touch these two flags; the selection-based add and
			// delete handlers leave them as they are.
			V.bAFlag = false;
			V.bDirtFlag = true;
			
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の節点に設定されていた節点" + model.str2Y(V.iYougo) + "（全設定）を削除しました．";
			model.WriteLog();
		}
		
		/// <summary>
		/// Enters edge-selection mode 53, which button66 and button67 require. Nothing is edited
		/// yet, so the busy flag is only tested, not set. It needs at least one element (V.iNE).
		/// The button is tinted with V.MSColor[10] as the active-mode marker, box and region
		/// picking are turned on, and mdraw.Outline draws the outline to pick edges from.
		/// </summary>
		private void button68_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			if (V.iNE == 0)
			{
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 53;
			model.LampOff();
			button68.BackColor = V.MSColor[10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
			mdraw.Outline();
		}
		
		/// <summary>
		/// Adds heat transfer or heat flux, chosen by V.bHeatTran, to the edges picked in mode 53.
		/// It needs at least one selected edge (V.iNEdgeSet).
		/// </summary>
		private void button66_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			V.bWorkFlag = true;
			if ( !(V.iMFlag == 53) | V.iNEdgeSet == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			// Wait cursor is shown while the edge records are updated.
			model.WaitCursor(true, 0);
			
			frm1.statusBarPanel4.Text = "";
			
			// Holds the record count before the call. The message shows model.iHTApply's return
			// minus this value; for example, 5 before and a return of 8 report 3 edges.
			int iTmp = V.iNumHT;
			bool bEFlag = false;
			// bFlag true asks model.iHTApply to add. bEFlag starts false and is passed by ref so
			// the call can report an error.
			bool bFlag = true;
			
			model.LampOff();
			if (V.bAutoRedraw)
			{
				model.DrawReset();
			}
			// The outline is redrawn only when V.bHeatOutline is set, keeping edges visible after
			// DrawReset.
			if (V.bHeatOutline)
			{
				mdraw.Outline();
			}
			
			iTmp = model.iHTApply(ref bEFlag, bFlag) - iTmp;
			model.ModeReset();
			V.iMFlag = 0;
			// model.CheckHeat follows each change to the edge records here, in the delete handler
			// and in the clear-all handler.
			model.CheckHeat();
			
			// On an error from model.iHTApply the handler clears the busy flag and returns with no
			// redraw and no status message.
			if (bEFlag)
			{
				V.bWorkFlag = false;
				return;
			}
			
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			
			// V.bHeatTran only chooses the wording: heat transfer when true, heat flux when false.
			if (V.bHeatTran)
			{
				frm1.statusBarPanel4.Text = iTmp.ToString() + "個のエッジに熱伝達を追加設定しました．";
				model.WriteLog();
			}
			else
			{
				
				frm1.statusBarPanel4.Text = iTmp.ToString() + "個のエッジに熱流束を追加設定しました．";
				model.WriteLog();
			}
			model.WaitCursor(false, 0);
		}
		
		/// <summary>
		/// Removes heat transfer or heat flux from the edges picked in mode 53. The count is worked
		/// out here before the call, and model.iHTApply's return value is not used.
		/// </summary>
		private void button67_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			V.bWorkFlag = true;
			if ( !(V.iMFlag == 53) | V.iNEdgeSet == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			int ii;
			int jj;
			int iTc = 0;
			// Checks each selected edge against every stored record. A match needs the first id
			// equal to V.iCoeffN[5, jj] and the second equal to V.iCoeffN[2, jj]. With 2 selected
			// edges and 4 records, 8 pairs are tested; if one edge matches one record, iTc is 1.
			for (ii = 1; ii <= V.iNEdgeSet; ii++)
			{
				for (jj = 1; jj <= V.iNumHT; jj++)
				{
					// A selected edge that matches several records adds one to the count for each
					// of them.
					if (V.iEdgeSet1[ii] == V.iCoeffN[5, jj] & V.iEdgeSet2[ii] == V.iCoeffN[2, jj])
					{
						iTc++;
					}
				}
			}
			int iTmp = iTc;
			bool bEFlag = false;
			// bFlag false makes model.iHTApply remove rather than add.
			bool bFlag = false;
			
			model.LampOff();
			if (V.bAutoRedraw)
			{
				model.DrawReset();
			}
			if (V.bHeatOutline)
			{
				mdraw.Outline();
			}
			
			model.iHTApply(ref bEFlag, bFlag);
			model.ModeReset();
			V.iMFlag = 0;
			model.CheckHeat();
			
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			
			if (V.bHeatTran)
			{
				frm1.statusBarPanel4.Text = iTmp.ToString() + "個のエッジに設定されていた熱伝達を削除しました．";
				model.WriteLog();
			}
			else
			{
				frm1.statusBarPanel4.Text = iTmp.ToString() + "個のエッジに設定されていた熱流束を削除しました．";
				model.WriteLog();
			}
		}
		
		/// <summary>
		/// Clears every edge heat record. It needs elements (V.iNE) and at least one record
		/// (V.iNumHT), and saves a backup first.
		/// </summary>
		private void button72_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			V.bWorkFlag = true;
			if (V.iNE == 0 | V.iNumHT == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			model.LampOff();
			if (V.bAutoRedraw)
			{
				model.DrawReset();
			}
			
			model.BackUPSave("全熱伝達削除");
			int ii;
			// Slots 1 to V.iReNP of both V.dCoeffH rows and all five V.iCoeffN rows are zeroed.
			// Rows 2 and 5 are the same ones button67 matches edge ids against.
			for (ii = 1; ii <= V.iReNP; ii++)
			{
				V.dCoeffH[1, ii] = 0;
				V.dCoeffH[2, ii] = 0;
				V.iCoeffN[1, ii] = 0;
				V.iCoeffN[2, ii] = 0;
				V.iCoeffN[3, ii] = 0;
				V.iCoeffN[4, ii] = 0;
				V.iCoeffN[5, ii] = 0;
			}
			// The old record count is kept for the message before V.iNumHT is set to 0.
			int iTmp = V.iNumHT;
			V.iNumHT = 0;
			model.ModeReset();
			V.iMFlag = 0;
			model.CheckHeat();
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			
			if (V.bShowEList)
			{
				model.EList();
				model.NList();
			}
			
			// The wording again follows V.bHeatTran; both branches log the message.
			if (V.bHeatTran)
			{
				frm1.statusBarPanel4.Text = iTmp.ToString() + "個のエッジに設定されていた熱伝達（全設定）を削除しました．";
				model.WriteLog();
			}
			else
			{
				
				frm1.statusBarPanel4.Text = iTmp.ToString() + "個のエッジに設定されていた熱流束（全設定）を削除しました．";
				model.WriteLog();
			}
			V.bAFlag = false;
			V.bDirtFlag = true;
		}
		
		/// <summary>
		/// Enters element-selection mode 54, which button69 and button70 require. It tests V.iNP
		/// rather than V.iNE and, unlike button68, draws no outline.
		/// </summary>
		private void button71_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			if (V.iNP == 0)
			{
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 54;
			model.LampOff();
			button71.BackColor = V.MSColor[10];
			V.bBoxFlag = true;
			V.bRegFlag = true;
		}
		
		/// <summary>
		/// Adds the element setting named by model.str2Y(V.iYougo) to the elements picked in mode
		/// 54. It needs at least one selected element (V.iNElemSet).
		/// </summary>
		private void button69_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			V.bWorkFlag = true;
			if ( !(V.iMFlag == 54) | V.iNElemSet == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			// As with edges, the count reported is model.iEGenApply's return minus V.iNNE before
			// the call; 2 before and a return of 6 show 4.
			int iTmp = V.iNNE;
			bool bEFlag = false;
			bool bFlag = true;
			
			model.LampOff();
			if (V.bAutoRedraw)
			{
				model.DrawReset();
			}
			iTmp = model.iEGenApply(ref bEFlag, bFlag) - iTmp;
			model.ModeReset();
			V.iMFlag = 0;
			
			// An error from model.iEGenApply ends the handler with no redraw or message, leaving
			// only the busy flag cleared.
			if (bEFlag)
			{
				V.bWorkFlag = false;
				return;
			}
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の要素に要素" + model.str2Y(V.iYougo) + "を追加設定しました．";
			
			model.WriteLog();
		}
		
		/// <summary>
		/// Deletes the element setting from the elements picked in mode 54. The count is taken
		/// before the call.
		/// </summary>
		private void button70_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			V.bWorkFlag = true;
			if ( !(V.iMFlag == 54) | V.iNElemSet == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			int ii;
			int iTc = 0;
			// V.iElemSet holds element numbers in slots 1 to V.iNElemSet; only those whose
			// V.bSEGen entry is true are counted.
			for (ii = 1; ii <= V.iNElemSet; ii++)
			{
				if (V.bSEGen[V.iElemSet[ii]])
				{
					iTc++;
				}
			}
			int iTmp = iTc;
			bool bEFlag = false;
			// bFlag false makes model.iEGenApply remove rather than add.
			bool bFlag = false;
			
			model.LampOff();
			if (V.bAutoRedraw)
			{
				model.DrawReset();
			}
			model.iEGenApply(ref bEFlag, bFlag);
			model.ModeReset();
			V.iMFlag = 0;
			
			if (bEFlag)
			{
				V.bWorkFlag = false;
				return;
			}
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の要素に設定されていた要素" + model.str2Y(V.iYougo) + "を削除しました．";
			model.WriteLog();
		}
		
		/// <summary>
		/// Clears the element setting from all elements. It needs elements (V.iNE) and at least one
		/// element with the setting (V.iNNE), and saves a backup first.
		/// </summary>
		private void button73_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			V.bWorkFlag = true;
			if (V.iNE == 0 | V.iNNE == 0)
			{
				V.bWorkFlag = false;
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			model.LampOff();
			if (V.bAutoRedraw)
			{
				model.DrawReset();
			}
			
			model.BackUPSave("全要素" + model.str2Y(V.iYougo) + "削除");
			int ii;
			// Element arrays run 1 to V.iReNE; value, flag and V.iCEGen entry are reset together
			// for each slot.
			for (ii = 1; ii <= V.iReNE; ii++)
			{
				V.dEGen[ii] = 0;
				V.bSEGen[ii] = false;
				V.iCEGen[ii] = 0;
			}
			// The old count is kept for the message before V.iNNE is zeroed.
			int iTmp = V.iNNE;
			V.iNNE = 0;
			model.ModeReset();
			V.iMFlag = 0;
			
			V.bWorkFlag = false;
			mdraw.RefreshDraw();
			
			if (V.bShowEList)
			{
				model.EList();
				model.NList();
			}
			
			V.bAFlag = false;
			V.bDirtFlag = true;
			
			frm1.statusBarPanel4.Text = iTmp.ToString() + "個の要素に設定されていた要素" + model.str2Y(V.iYougo) + "（全設定）を削除しました．";
			model.WriteLog();
		}
		
		/// <summary>
		/// Enters mode 55. It also resets label125 and label131 to a zero shown in exponent form,
		/// so values from an earlier pick are not displayed. It draws the outline like button68.
		/// </summary>
		private void button74_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			if (V.iNE == 0)
			{
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 55;
			model.LampOff();
			
			button74.BackColor = V.MSColor[10];
			label125.Text = "0.000E+000";
			label131.Text = "0.000E+000";
			V.bBoxFlag = true;
			V.bRegFlag = true;
			mdraw.Outline();
		}
		
		/// <summary>
		/// Enters mode 56. It resets label126 and label132 the same way, and calls no outline draw.
		/// </summary>
		private void button75_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (V.bWorkFlag)
			{
				return;
			}
			if (V.iNE == 0)
			{
				return;
			}
			
			frm1.statusBarPanel4.Text = "";
			
			model.DrawReset();
			model.ModeReset();
			V.iMFlag = 56;
			model.LampOff();
			
			button75.BackColor = V.MSColor[10];
			label126.Text = "0.000E+000";
			label132.Text = "0.000E+000";
			V.bBoxFlag = true;
			V.bRegFlag = true;
			
		}
		
		/// <summary>
		/// Stores the scroll position as a palette index and previews that colour on label67. The
		/// value must stay inside V.MSColor's bounds, or the index throws.
		/// </summary>
		private void hScrollBar1_Scroll(System.Object eventSender, System.Windows.Forms.ScrollEventArgs eventArgs)
		{
			
			V.iColorTemp = hScrollBar1.Value;
			
			label67.BackColor = V.MSColor[hScrollBar1.Value];
		}
		
		/// <summary>
		/// Same pattern for the V.iColorNGen index with label71 as preview.
		/// </summary>
		private void hScrollBar2_Scroll(System.Object eventSender, System.Windows.Forms.ScrollEventArgs eventArgs)
		{
			V.iColorNGen = hScrollBar2.Value;
			label71.BackColor = V.MSColor[hScrollBar2.Value];
		}
		
		/// <summary>
		/// Same pattern for the V.iColorHT index with label72 as preview.
		/// </summary>
		private void hScrollBar3_Scroll(System.Object eventSender, System.Windows.Forms.ScrollEventArgs eventArgs)
		{
			V.iColorHT = hScrollBar3.Value;
			label72.BackColor = V.MSColor[hScrollBar3.Value];
		}
		
		/// <summary>
		/// Same pattern for the V.iColorEGen index with label75 as preview.
		/// </summary>
		private void hScrollBar4_Scroll(System.Object eventSender, System.Windows.Forms.ScrollEventArgs eventArgs)
		{
			V.iColorEGen = hScrollBar4.Value;
			label75.BackColor = V.MSColor[hScrollBar4.Value];
		}
		
		/// <summary>
		/// Forwards to frm1.menuItem24 through PerformClick, so the main form's handler does the
		/// work.
		/// </summary>
		private void menuItem1_Click(Object eventSender, System.EventArgs eventArgs)
		{
			frm1.menuItem24.PerformClick();
		}

		/// <summary>
		/// Forwards to frm1.menuItem27 through PerformClick.
		/// </summary>
		private void menuItem2_Click(Object eventSender, System.EventArgs eventArgs)
		{
			frm1.menuItem27.PerformClick();
		}

		/// <summary>
		/// Forwards to frm1.menuItem28 through PerformClick.
		/// </summary>
		private void menuItem3_Click(Object eventSender, System.EventArgs eventArgs)
		{
			frm1.menuItem28.PerformClick();
		}

		/// <summary>
		/// Forwards to frm1.menuItem7 through PerformClick.
		/// </summary>
		private void menuItem4_Click(Object eventSender, System.EventArgs eventArgs)
		{
			frm1.menuItem7.PerformClick();
		}


		/// <summary>
		/// Sets V.iRDataType to 1. The order is not by control number: radioButton25 gives 1 and
		/// radioButton24 gives 2. Each handler paints its own button Lavender and the rest
		/// SystemColors.Control, so only the current choice stands out. Checked is not tested, so
		/// the handler also runs when the button is cleared.
		/// </summary>
		private void radioButton25_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 1;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.Color.Lavender;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton24 gives type 2; it is the only one numbered lower than radioButton25.
		/// </summary>
		private void radioButton24_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 2;
			radioButton24.BackColor = System.Drawing.Color.Lavender;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// From radioButton26 on, the type is the control number minus 23; here it is 3.
		/// </summary>
		private void radioButton26_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 3;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.Color.Lavender;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton27 gives type 4.
		/// </summary>
		private void radioButton27_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 4;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.Color.Lavender;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton28 gives type 5.
		/// </summary>
		private void radioButton28_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 5;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.Color.Lavender;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton29 gives type 6.
		/// </summary>
		private void radioButton29_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 6;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.Color.Lavender;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton30 gives type 7.
		/// </summary>
		private void radioButton30_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 7;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.Color.Lavender;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton31 gives type 8.
		/// </summary>
		private void radioButton31_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 8;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.Color.Lavender;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton32 gives type 9.
		/// </summary>
		private void radioButton32_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 9;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.Color.Lavender;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton33 gives type 10.
		/// </summary>
		private void radioButton33_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 10;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.Color.Lavender;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton34 gives type 11.
		/// </summary>
		private void radioButton34_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 11;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.Color.Lavender;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton35 gives type 12.
		/// </summary>
		private void radioButton35_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 12;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.Color.Lavender;
			radioButton36.BackColor = System.Drawing.SystemColors.Control;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// radioButton36 gives type 13, the highest value set in this file; radioButton37 to
		/// radioButton41 are only reset to Control here.
		/// </summary>
		private void radioButton36_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			V.iRDataType = 13;
			radioButton24.BackColor = System.Drawing.SystemColors.Control;
			radioButton25.BackColor = System.Drawing.SystemColors.Control;
			radioButton26.BackColor = System.Drawing.SystemColors.Control;
			radioButton27.BackColor = System.Drawing.SystemColors.Control;
			radioButton28.BackColor = System.Drawing.SystemColors.Control;
			radioButton29.BackColor = System.Drawing.SystemColors.Control;
			radioButton30.BackColor = System.Drawing.SystemColors.Control;
			radioButton31.BackColor = System.Drawing.SystemColors.Control;
			radioButton32.BackColor = System.Drawing.SystemColors.Control;
			radioButton33.BackColor = System.Drawing.SystemColors.Control;
			radioButton34.BackColor = System.Drawing.SystemColors.Control;
			radioButton35.BackColor = System.Drawing.SystemColors.Control;
			radioButton36.BackColor = System.Drawing.Color.Lavender;
			radioButton37.BackColor = System.Drawing.SystemColors.Control;
			radioButton38.BackColor = System.Drawing.SystemColors.Control;
			radioButton39.BackColor = System.Drawing.SystemColors.Control;
			radioButton40.BackColor = System.Drawing.SystemColors.Control;
			radioButton41.BackColor = System.Drawing.SystemColors.Control;
		}
	}
}
