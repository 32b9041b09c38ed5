/*
 * Copies the display settings kept in the shared V state into the controls of the settings form
 * frm6, and handles View menu commands that change those settings. Each toggle handler flips one V
 * flag and sets the matching menu check mark and toolbar button to agree with it. When
 * V.bShowDisplay is set, the grid handlers also update the matching frm6 check box. Most handlers
 * then call mdraw.RefreshDraw. menuItem63 picks V.dVScale from the model's extent before
 * redrawing. While zone zoom (V.iMFlag 100) is active, several handlers finish by putting
 * pictureBox3's cursor back on pictureBox1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Microsoft.VisualBasic;

namespace PolarFEM
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads V and writes frm6, except for the G mode and L1/L2 reset further down, which also
        /// writes V. Settings come in pairs: the P-suffixed value is the one the handlers below use
        /// when V.iPFlag is 2, and the plain value is used otherwise.
        /// </summary>
        void frm6Refresh()
        {
            // Each color setting is an index into V.MSColor and is shown three ways: as a label's
            // back color, as the label's text and as a scroll bar position. The index must be
            // valid for V.MSColor and must also lie within the scroll bar's Minimum..Maximum
            // range, because setting ScrollBar.Value outside that range throws
            // ArgumentOutOfRangeException.
            frm6.label14.BackColor = V.MSColor[V.iVColorNode];
            frm6.label14.Text = V.iVColorNode.ToString();
            frm6.label46.BackColor = V.MSColor[V.iPColorNode];
            frm6.label46.Text = V.iPColorNode.ToString();
            frm6.hScrollBar1.Value = V.iVColorNode;
            frm6.hScrollBar14.Value = V.iPColorNode;

            frm6.label15.BackColor = V.MSColor[V.iVColorEdge];
            frm6.label15.Text = V.iVColorEdge.ToString();
            frm6.label45.BackColor = V.MSColor[V.iPColorEdge];
            frm6.label45.Text = V.iPColorEdge.ToString();
            frm6.hScrollBar2.Value = V.iVColorEdge;
            frm6.hScrollBar13.Value = V.iPColorEdge;

            frm6.label16.BackColor = V.MSColor[V.iVColorElemSolid];
            frm6.label16.Text = V.iVColorElemSolid.ToString();
            frm6.label44.BackColor = V.MSColor[V.iPColorElemSolid];
            frm6.label44.Text = V.iPColorElemSolid.ToString();
            frm6.hScrollBar3.Value = V.iVColorElemSolid;
            frm6.hScrollBar12.Value = V.iPColorElemSolid;

            frm6.label17.BackColor = V.MSColor[V.iVColorFix];
            frm6.label17.Text = V.iVColorFix.ToString();
            frm6.label43.BackColor = V.MSColor[V.iPColorFix];
            frm6.label43.Text = V.iPColorFix.ToString();
            frm6.hScrollBar4.Value = V.iVColorFix;
            frm6.hScrollBar11.Value = V.iPColorFix;

            frm6.label19.BackColor = V.MSColor[V.iVColorTie];
            frm6.label19.Text = V.iVColorTie.ToString();
            frm6.label41.BackColor = V.MSColor[V.iPColorTie];
            frm6.label41.Text = V.iPColorTie.ToString();
            frm6.hScrollBar6.Value = V.iVColorTie;
            frm6.hScrollBar9.Value = V.iPColorTie;

            frm6.label18.BackColor = V.MSColor[V.iVColorLoad];
            frm6.label18.Text = V.iVColorLoad.ToString();
            frm6.label42.BackColor = V.MSColor[V.iPColorLoad];
            frm6.label42.Text = V.iPColorLoad.ToString();
            frm6.hScrollBar5.Value = V.iVColorLoad;
            frm6.hScrollBar10.Value = V.iPColorLoad;

            // Line and arc colors have one index shared by both columns, so both labels and both
            // scroll bars of each pair show the same value.
            frm6.label58.BackColor = V.MSColor[V.iColorLine];
            frm6.label58.Text = V.iColorLine.ToString();
            frm6.label40.BackColor = V.MSColor[V.iColorLine];
            frm6.label40.Text = V.iColorLine.ToString();
            frm6.hScrollBar15.Value = V.iColorLine;
            frm6.hScrollBar8.Value = V.iColorLine;

            frm6.label59.BackColor = V.MSColor[V.iColorArc];
            frm6.label59.Text = V.iColorArc.ToString();
            frm6.label39.BackColor = V.MSColor[V.iColorArc];
            frm6.label39.Text = V.iColorArc.ToString();
            frm6.hScrollBar16.Value = V.iColorArc;
            frm6.hScrollBar7.Value = V.iColorArc;

            // Background and shape colors are stored as Color values rather than palette indexes,
            // so they go straight into BackColor.
            frm6.label57.BackColor = V.cVBackColor;
            frm6.label72.BackColor = V.cPBackColor;
            frm6.label71.BackColor = V.cShape;

            // In WinForms, setting Checked raises CheckedChanged at once on every box whose state
            // actually changes. Any handler that frm6 wires to these boxes therefore runs during
            // this refresh.
            frm6.checkBox1.Checked = V.bDispNode;
            frm6.checkBox4.Checked = V.bDispNodeP;
            frm6.checkBox2.Checked = V.bNodeNum;
            frm6.checkBox3.Checked = V.bNodeNumP;
            frm6.checkBox6.Checked = V.bDispEdge;
            frm6.checkBox8.Checked = V.bDispEdgeP;
            frm6.checkBox5.Checked = V.bElemNum;
            frm6.checkBox7.Checked = V.bElemNumP;
            frm6.checkBox9.Checked = V.bDispSolid;
            frm6.checkBox10.Checked = V.bDispSolidP;
            frm6.checkBox11.Checked = V.bDispFix;
            frm6.checkBox12.Checked = V.bDispFixP;
            frm6.checkBox56.Checked = V.bFixNum;
            frm6.checkBox33.Checked = V.bFixAuto;
            frm6.checkBox35.Checked = V.bFixAutoP;
            frm6.checkBox57.Checked = V.bFixNumP;
            frm6.checkBox22.Checked = V.bDispTie;
            frm6.checkBox21.Checked = V.bDispTieP;
            frm6.checkBox29.Checked = V.bTieNum;
            frm6.checkBox30.Checked = V.bTieNumP;
            frm6.checkBox13.Checked = V.bDispLoad;
            frm6.checkBox14.Checked = V.bDispLoadP;
            frm6.checkBox58.Checked = V.bLoadNum;
            frm6.checkBox34.Checked = V.bLoadAuto;
            frm6.checkBox36.Checked = V.bLoadAutoP;
            frm6.checkBox59.Checked = V.bLoadNumP;
            frm6.checkBox15.Checked = V.bDispTemp;
            frm6.checkBox20.Checked = V.bDispTempP;
            frm6.checkBox60.Checked = V.bTempNum;
            frm6.checkBox61.Checked = V.bTempNumP;
            frm6.checkBox16.Checked = V.bDispNGen;
            frm6.checkBox19.Checked = V.bDispNGenP;
            frm6.checkBox62.Checked = V.bNGenNum;
            frm6.checkBox63.Checked = V.bNGenNumP;
            frm6.checkBox31.Checked = V.bDispHT;
            frm6.checkBox32.Checked = V.bDispHTP;
            frm6.checkBox64.Checked = V.bHTNum;
            frm6.checkBox65.Checked = V.bHTNumP;
            frm6.checkBox17.Checked = V.bDispEGen;
            frm6.checkBox18.Checked = V.bDispEGenP;
            frm6.checkBox66.Checked = V.bEGenNum;
            frm6.checkBox67.Checked = V.bEGenNumP;
            frm6.checkBox23.Checked = V.bDispMMat;
            frm6.checkBox26.Checked = V.bDispMMatP;
            frm6.checkBox37.Checked = V.bMMatNum;
            frm6.checkBox40.Checked = V.bMMatNumP;
            frm6.checkBox24.Checked = V.bDispTMat;
            frm6.checkBox27.Checked = V.bDispTMatP;
            frm6.checkBox38.Checked = V.bTMatNum;
            frm6.checkBox41.Checked = V.bTMatNumP;
            frm6.checkBox25.Checked = V.bDispPMat;
            frm6.checkBox28.Checked = V.bDispPMatP;
            frm6.checkBox39.Checked = V.bPMatNum;
            frm6.checkBox42.Checked = V.bPMatNumP;
            frm6.checkBox44.Checked = V.bDispLine;
            frm6.checkBox47.Checked = V.bDispLineP;
            frm6.checkBox45.Checked = V.bLineNum;
            frm6.checkBox46.Checked = V.bLineNumP;
            frm6.checkBox49.Checked = V.bDispArc;
            frm6.checkBox51.Checked = V.bDispArcP;
            frm6.checkBox48.Checked = V.bArcNum;
            frm6.checkBox50.Checked = V.bArcNumP;
            frm6.checkBox52.Checked = V.bOutline;
            frm6.checkBox53.Checked = V.bOutlineP;
            frm6.checkBox54.Checked = V.bDispInf;
            frm6.checkBox55.Checked = V.bDispInfP;

            frm6.label57.BackColor = V.cVBackColor;
            frm6.label61.BackColor = V.cPBackColor;
            frm6.label62.BackColor = V.cShape;

            // Casting to float before ToString gives shorter text for doubles that carry rounding
            // noise. For example, 0.1+0.2 prints as 0.30000000000000004 as a double but as 0.3 as
            // a float.
            frm6.textBox6.Text = ((float)V.dLineSize).ToString();
            frm6.textBox4.Text = ((float)V.dNumSize).ToString();
            frm6.textBox5.Text = ((float)V.dNumOffset).ToString();


            // V.bGridNormal true selects radioButton2 and false selects radioButton1. menuItem63
            // uses the same flag to choose between the step ladders 1/0.5/0.2 and 2/1/0.5.
            if (V.bGridNormal)
            {
                frm6.radioButton2.Checked = true;
            }
            else
            {
                frm6.radioButton1.Checked = true;
            }

            frm6.textBox8.Text = ((float)V.dZoomMargin).ToString();
            frm6.textBox7.Text = V.iGridDiv.ToString();
            frm6.textBox15.Text = ((float)V.dGridShiftX).ToString();
            frm6.textBox16.Text = ((float)V.dGridShiftY).ToString();

            // The contour labels show V.cContour entries 1 through 14, in the fixed label order
            // written here.
            frm6.label52.BackColor = V.cContour[1];
            frm6.label51.BackColor = V.cContour[2];
            frm6.label50.BackColor = V.cContour[3];
            frm6.label49.BackColor = V.cContour[4];
            frm6.label53.BackColor = V.cContour[5];
            frm6.label54.BackColor = V.cContour[6];
            frm6.label55.BackColor = V.cContour[7];
            frm6.label56.BackColor = V.cContour[8];
            frm6.label60.BackColor = V.cContour[9];
            frm6.label61.BackColor = V.cContour[10];
            frm6.label62.BackColor = V.cContour[11];
            frm6.label63.BackColor = V.cContour[12];
            frm6.label65.BackColor = V.cContour[13];
            frm6.label66.BackColor = V.cContour[14];

            // Every refresh turns the G mode off and clears both L1/L2 picks. The buttons get the
            // system control color and their default captions, and V.cGColor1/2 and V.iGNum1/2 are
            // reset, so a pick made before the refresh is discarded.
            V.bGMode = false;

            frm6.button39.BackColor = System.Drawing.SystemColors.Control;
            frm6.button39.Text = "L1";
            frm6.button40.BackColor = System.Drawing.SystemColors.Control;
            frm6.button40.Text = "L2";
            V.cGColor1 = System.Drawing.SystemColors.Control;
            V.cGColor2 = System.Drawing.SystemColors.Control;
            V.iGNum1 = 0;
            V.iGNum2 = 0;

            frm6.checkBox68.Checked = V.bFastDraw;
            frm6.checkBox43.Checked = V.bHighMag;

            frm6.textBox1.Text = V.iHighMag.ToString();
            frm6.textBox2.Text = V.iContourNum.ToString();
            frm6.textBox3.Text = V.iNumLength.ToString();
            frm6.textBox10.Text = ((float)V.ddTran).ToString();
            frm6.textBox11.Text = ((float)V.ddZoom).ToString();
            int ll = V.strLFile.Length;
            frm6.textBox9.Text = ((float)V.dVScale).ToString();
            frm6.textBox14.Text = V.iReSub.ToString();
            frm6.label95.Text = V.strLFile;
            frm6.textBox12.Text = V.strTitle1;
            frm6.textBox13.Text = V.strTitle2;

            // Application.DoEvents handles queued window messages here, so repaints and any other
            // pending input are processed before the remaining controls are filled in.
            Application.DoEvents();

            frm6.checkBox69.Checked = V.bGridDisp;
            frm6.checkBox70.Checked = V.bGridSnap;
            frm6.checkBox71.Checked = V.bTitleDisp;

            // label101 follows V.iYougo only for the values 0 through 4. Any other value leaves
            // its ImageIndex as it was, while frm6.iYougo1 still receives the value.
            frm6.iYougo1 = V.iYougo;

            if (V.iYougo == 0)
            {
                frm6.label101.ImageIndex = 0;
            }
            else if (V.iYougo == 1)
            {
                frm6.label101.ImageIndex = 1;
            }
            else if (V.iYougo == 2)
            {
                frm6.label101.ImageIndex = 2;
            }
            else if (V.iYougo == 3)
            {
                frm6.label101.ImageIndex = 3;
            }
            else if (V.iYougo == 4)
            {
                frm6.label101.ImageIndex = 4;
            }

            // Only unchecked boxes get the system Control back color; checked boxes keep whatever
            // back color they already have. menuItem32 and menuItem40 apply the same rule to
            // checkBox69 and checkBox70 when they uncheck them.
            if (!frm6.checkBox1.Checked) frm6.checkBox1.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox4.Checked) frm6.checkBox4.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox2.Checked) frm6.checkBox2.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox3.Checked) frm6.checkBox3.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox6.Checked) frm6.checkBox6.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox8.Checked) frm6.checkBox8.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox5.Checked) frm6.checkBox5.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox7.Checked) frm6.checkBox7.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox9.Checked) frm6.checkBox9.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox10.Checked) frm6.checkBox10.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox11.Checked) frm6.checkBox11.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox12.Checked) frm6.checkBox12.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox56.Checked) frm6.checkBox56.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox33.Checked) frm6.checkBox33.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox35.Checked) frm6.checkBox35.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox57.Checked) frm6.checkBox57.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox22.Checked) frm6.checkBox22.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox21.Checked) frm6.checkBox21.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox29.Checked) frm6.checkBox29.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox30.Checked) frm6.checkBox30.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox13.Checked) frm6.checkBox13.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox14.Checked) frm6.checkBox14.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox58.Checked) frm6.checkBox58.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox34.Checked) frm6.checkBox34.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox36.Checked) frm6.checkBox36.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox59.Checked) frm6.checkBox59.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox15.Checked) frm6.checkBox15.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox20.Checked) frm6.checkBox20.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox60.Checked) frm6.checkBox60.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox61.Checked) frm6.checkBox61.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox16.Checked) frm6.checkBox16.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox19.Checked) frm6.checkBox19.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox62.Checked) frm6.checkBox62.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox63.Checked) frm6.checkBox63.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox31.Checked) frm6.checkBox31.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox32.Checked) frm6.checkBox32.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox64.Checked) frm6.checkBox64.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox65.Checked) frm6.checkBox65.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox17.Checked) frm6.checkBox17.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox18.Checked) frm6.checkBox18.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox66.Checked) frm6.checkBox66.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox67.Checked) frm6.checkBox67.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox23.Checked) frm6.checkBox23.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox26.Checked) frm6.checkBox26.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox37.Checked) frm6.checkBox37.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox40.Checked) frm6.checkBox40.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox24.Checked) frm6.checkBox24.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox27.Checked) frm6.checkBox27.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox38.Checked) frm6.checkBox38.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox41.Checked) frm6.checkBox41.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox25.Checked) frm6.checkBox25.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox28.Checked) frm6.checkBox28.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox39.Checked) frm6.checkBox39.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox42.Checked) frm6.checkBox42.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox44.Checked) frm6.checkBox44.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox47.Checked) frm6.checkBox47.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox45.Checked) frm6.checkBox45.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox46.Checked) frm6.checkBox46.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox49.Checked) frm6.checkBox49.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox51.Checked) frm6.checkBox51.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox48.Checked) frm6.checkBox48.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox50.Checked) frm6.checkBox50.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox52.Checked) frm6.checkBox52.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox53.Checked) frm6.checkBox53.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox54.Checked) frm6.checkBox54.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox55.Checked) frm6.checkBox55.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox68.Checked) frm6.checkBox68.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox43.Checked) frm6.checkBox43.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox69.Checked) frm6.checkBox69.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox70.Checked) frm6.checkBox70.BackColor = System.Drawing.SystemColors.Control;
            if (!frm6.checkBox71.Checked) frm6.checkBox71.BackColor = System.Drawing.SystemColors.Control;

        }
        /// <summary>
        /// Sets V.dVScale from the largest absolute coordinate of the model, rounded to a step of
        /// the form 1, 2 or 5 times a power of ten, then redraws.
        /// </summary>
        private void menuItem63_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Leaves everything unchanged when there are no nodes, elements, lines or arcs.
                // The non-short-circuit & evaluates all four tests, but since they are plain reads
                // the result is the same as with &&.
                if (V.iNP == 0 & V.iNE == 0 & V.iTLN == 0 & V.iTCN == 0)
                {
                    return;
                }
                int i;
                int j = 0;
                int k = 0;

                // x1 and y1 hold the running maxima and start at -V.dBig; x2 and y2 hold the
                // running minima and start at +V.dBig. If nothing below adds a point, for example
                // when only hidden lines exist, the bounds stay at ±V.dBig and x0 ends up as
                // V.dBig.
                double x1 = -V.dBig;
                double x2 = V.dBig;
                double y1 = -V.dBig;
                double y2 = V.dBig;
                // Node arrays are 1-based: node i is read at index i, for i from 1 to V.iNP.
                for (i = 1; i <= V.iNP; i++)
                {
                    if (V.dXX[i] > x1)
                    {
                        x1 = V.dXX[i];
                    }
                    if (V.dYY[i] > y1)
                    {
                        y1 = V.dYY[i];
                    }
                    if (V.dXX[i] < x2)
                    {
                        x2 = V.dXX[i];
                    }
                    if (V.dYY[i] < y2)
                    {
                        y2 = V.dYY[i];
                    }
                }
                // The extra points V.dX0/V.dY0, indexes 1..V.iNQ, count only when V.iMFlag is 1
                // and the P view (V.iPFlag 2) is not active.
                if (V.iMFlag == 1 & V.iPFlag != 2)
                {
                    for (i = 1; i <= V.iNQ; i++)
                    {
                        if (V.dX0[i] > x1)
                        {
                            x1 = V.dX0[i];
                        }
                        if (V.dY0[i] > y1)
                        {
                            y1 = V.dY0[i];
                        }
                        if (V.dX0[i] < x2)
                        {
                            x2 = V.dX0[i];
                        }
                        if (V.dY0[i] < y2)
                        {
                            y2 = V.dY0[i];
                        }
                    }
                }
                // & binds tighter than ||, so this reads as (not P view and bDispLine) or (P view
                // and bDispLineP). Lines count only when they are shown in the current view, and
                // lines marked in V.bLDele are skipped.
                if (V.iPFlag != 2 & V.bDispLine || V.iPFlag == 2 & V.bDispLineP)
                {
                    for (i = 1; i <= V.iTLN; i++)
                    {
                        if (!V.bLDele[i])
                        {

                            if (V.dLx1[i] >= x1) x1 = V.dLx1[i];
                            if (V.dLx2[i] >= x1) x1 = V.dLx2[i];
                            if (V.dLy1[i] >= y1) y1 = V.dLy1[i];
                            if (V.dLy2[i] >= y1) y1 = V.dLy2[i];
                            if (V.dLx1[i] < x2) x2 = V.dLx1[i];
                            if (V.dLx2[i] < x2) x2 = V.dLx2[i];
                            if (V.dLy1[i] < y2) y2 = V.dLy1[i];
                            if (V.dLy2[i] < y2) y2 = V.dLy2[i];
                        }
                    }
                }

                // Each arc is sampled at 37 points, 36 equal steps from its start angle to its end
                // angle, so the box includes the arc's bulge and not just its end points. The
                // extent between two samples is not checked.
                if (V.iPFlag != 2 & V.bDispArc || V.iPFlag == 2 & V.bDispArcP)
                {
                    for (i = 1; i <= V.iTCN; i++)
                    {
                        if (!V.bCDele[i])
                        {
                            double r0 = V.dAng1[i];
                            for (j = 1; j <= 37; j++)
                            {
                                // When the start angle is above the end angle, r0 is moved down by
                                // 2π so the sweep runs upward through zero. For example, dAng1 =
                                // 5.5 and dAng2 = 0.5 give r0 ≈ -0.783 and a step of about 0.0356,
                                // so j = 1 samples -0.783 and j = 37 samples 0.5. Once r0 ≤ dAng2,
                                // this test does nothing on later passes.
                                if (r0 > V.dAng2[i])
                                {
                                    r0 -= 2.0 * Math.PI;
                                }
                                double th = r0 + ((V.dAng2[i] - r0) / 36.0) * (j - 1);
                                double xx = V.dCntX[i] + V.dRad[i] * Math.Cos(th);
                                double yy = V.dCntY[i] + V.dRad[i] * Math.Sin(th);

                                if (xx >= x1) x1 = xx;
                                if (yy >= y1) y1 = yy;
                                if (xx < x2) x2 = xx;
                                if (yy < y2) y2 = yy;
                            }
                        }
                    }
                }
                // The box is reduced to the largest distance from the origin along either axis,
                // not to the box's width. For example, x from -40 to 12 gives x1 = 40, and x0 is
                // the larger of the x and y results.
                x1 = Math.Max(Math.Abs(x1), Math.Abs(x2));
                y1 = Math.Max(Math.Abs(y1), Math.Abs(y2));
                double x0;
                if (x1 > y1)
                {
                    x0 = x1;
                }
                else
                {
                    x0 = y1;
                }

                int xs;
                double s;
                // The loop finds the first power of ten that makes x0 at least 1: k is then x0's
                // leading digit and j the exponent used. For x0 = 37.2, xs = -2 gives 0.372, so k
                // = 0; xs = -1 gives 3.72, so k = 3 and j = -1. The 0.99999 factor makes an exact
                // power fall into the decade below: x0 = 10 gives k = 9 with j = 0 rather than k =
                // 1 with j = -1. If x0 is 0, k stays 0 and j ends at 250.
                for (xs = -250; xs <= 250; xs++)
                {
                    k = (int)((0.99999 * x0) * Math.Pow(10.0, xs));

                    j = xs;
                    if (k > 0)
                    {
                        break;
                    }
                }
                // The step is a factor times 10^(1-j), which is ten times the place value of x0's
                // leading digit. For x0 = 37.2 (k = 3, j = -1), the normal grid gives 0.5×100 = 50
                // and the other setting gives 1.0×100 = 100. For x0 = 0.15 (k = 1, j = 1), the
                // normal grid gives 0.2. For x0 = 10 (k = 9, j = 0), it gives 10.
                if (V.bGridNormal)
                {
                    if (k > 4)
                    {
                        s = 1.0 * Math.Pow(10.0, (-j + 1));
                    }
                    else if (k > 1)
                    {
                        s = 0.5 * Math.Pow(10.0, (-j + 1));
                    }
                    else
                    {
                        s = 0.2 * Math.Pow(10.0, (-j + 1));
                    }
                }
                else
                {
                    if (k > 4)
                    {
                        s = 2.0 * Math.Pow(10.0, (-j + 1));
                    }
                    else if (k > 1)
                    {
                        s = 1.0 * Math.Pow(10.0, (-j + 1));
                    }
                    else
                    {
                        s = 0.5 * Math.Pow(10.0, (-j + 1));
                    }
                }
                // The value is rounded to float precision when stored. textBox9 on frm6 is updated
                // only while V.bShowDisplay is set.
                V.dVScale = (float)s;
                if (V.bShowDisplay)
                {
                    frm6.textBox9.Text = ((float)V.dVScale).ToString();
                }
                mdraw.RefreshDraw();
            }
            catch
            {
                // Any exception ends the command without a message. If it happens before the
                // assignment above, V.dVScale keeps its previous value.
                return;
            }

        }
        /// <summary>
        /// Toggles V.bCalcDisp. When turning it off with V.bAFlag false, the result arrays shown in
        /// the view are reset: zeroed, and for dynamic runs restored from stored index 0. Both
        /// directions then call calc.DispFileOut and redraw.
        /// </summary>
        private void menuItem57_Click(object sender, System.EventArgs e)
        {
            if (V.bCalcDisp)
            {
                V.bCalcDisp = false;
                // Here the menu check mark and toolbar push mirror the flag directly, unlike
                // menuItem39, where they show the opposite state.
                menuItem57.Checked = false;
                toolBarButton39.Pushed = false;
                Application.DoEvents();

                if (!V.bAFlag)
                {
                    // The post-iteration counter is reset to 0 together with the text shown on
                    // frm4.
                    V.iPostIter = 0;
                    frm4.textBox9.Text = "0";
                    if (V.bCalcEigen)
                    {

                        // Each group of arrays is reset inside its own try with an empty catch. An
                        // exception, such as an index past an array's length, stops only that
                        // group, which can then be left partly reset, and the next group still
                        // runs.
                        try
                        {
                            for (int i = 1; i <= V.iNP; i++)
                            {
                                V.dUU[i] = 0.0;
                                V.dVV[i] = 0.0;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // In the eigen case, element strain and stress arrays are cleared only
                            // when V.bScalarDef is set; the node arrays above are cleared
                            // regardless.
                            if (V.bScalarDef)
                            {
                                for (int ee = 1; ee <= V.iNE; ee++)
                                {
                                    // Element arrays are indexed [ie, ig, ee], with ie and ig each
                                    // from 1 to 3 and ee from 1 to V.iNE, so each element has nine
                                    // entries per array.
                                    for (int ie = 1; ie <= 3; ie++)
                                    {
                                        for (int ig = 1; ig <= 3; ig++)
                                        {
                                            V.dEX[ie, ig, ee] = 0.0;
                                            V.dEY[ie, ig, ee] = 0.0;
                                            V.dGXY[ie, ig, ee] = 0.0;

                                            V.dSX[ie, ig, ee] = 0.0;
                                            V.dSY[ie, ig, ee] = 0.0;
                                            V.dTXY[ie, ig, ee] = 0.0;

                                            V.dEtheta[ie, ig, ee] = 0.0;
                                            V.dStheta[ie, ig, ee] = 0.0;

                                            V.dEZ[ie, ig, ee] = 0.0;
                                            V.dSZ[ie, ig, ee] = 0.0;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                    }
                    else if (V.bCalcDyn || V.bCalcHDyn)
                    {

                        // In the dynamic case, node values and element arrays are reset whatever
                        // V.bScalarDef is.
                        try
                        {
                            for (int i = 1; i <= V.iNP; i++)
                            {
                                V.dUU[i] = 0.0;
                                V.dVV[i] = 0.0;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            for (int i = 1; i <= V.iNP; i++)
                            {
                                // V.dValue gets back the set stored at index 0 of V.dValue1
                                // instead of being zeroed.
                                V.dValue[i] = V.dValue1[i, 0];
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            for (int ee = 1; ee <= V.iNE; ee++)
                            {
                                for (int ie = 1; ie <= 3; ie++)
                                {
                                    for (int ig = 1; ig <= 3; ig++)
                                    {
                                        V.dEX[ie, ig, ee] = 0.0;
                                        V.dEY[ie, ig, ee] = 0.0;
                                        V.dGXY[ie, ig, ee] = 0.0;

                                        V.dSX[ie, ig, ee] = 0.0;
                                        V.dSY[ie, ig, ee] = 0.0;
                                        V.dTXY[ie, ig, ee] = 0.0;

                                        V.dEtheta[ie, ig, ee] = 0.0;
                                        V.dStheta[ie, ig, ee] = 0.0;

                                        V.dEZ[ie, ig, ee] = 0.0;
                                        V.dSZ[ie, ig, ee] = 0.0;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            for (int ee = 1; ee <= V.iNE; ee++)
                            {
                                for (int ie = 1; ie <= 3; ie++)
                                {
                                    for (int ig = 1; ig <= 3; ig++)
                                    {
                                        // V.dEFX and V.dEFY likewise get the entries stored at
                                        // index 0 of V.dEFX1 and V.dEFY1.
                                        V.dEFX[ie, ig, ee] = V.dEFX1[ie, ig, ee, 0];
                                        V.dEFY[ie, ig, ee] = V.dEFY1[ie, ig, ee, 0];
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                // Turning the flag on changes no result arrays; it only sets the flag and its two
                // controls.
                V.bCalcDisp = true;
                menuItem57.Checked = true;
                toolBarButton39.Pushed = true;
                Application.DoEvents();
            }

            // Both directions reach this point, so the file output and the redraw follow every
            // toggle, including the case where V.bAFlag skipped the reset.
            calc.DispFileOut();
            mdraw.RefreshDraw();

            if (V.iMFlag == 100)
            {
                // While zone zoom is active, pictureBox1's cursor is set back to the zoom cursor
                // taken from pictureBox3, the same one menuItem74 sets when entering mode 100.
                pictureBox1.Cursor = pictureBox3.Cursor;
            }
        }
        /// <summary>
        /// Toggles V.bAutoRedraw with inverted controls: the toolbar button is pushed and the menu
        /// item checked while auto redraw is off. Only switching it back on redraws, so changes
        /// made while it was off appear at that moment.
        /// </summary>
        private void menuItem39_Click(object sender, System.EventArgs e)
        {
            if (V.bAutoRedraw)
            {
                V.bAutoRedraw = false;
                toolBarButton36.Pushed = true;
                menuItem39.Checked = true;
            }
            else
            {
                V.bAutoRedraw = true;
                toolBarButton36.Pushed = false;
                menuItem39.Checked = false;
                Application.DoEvents();
                mdraw.RefreshDraw();
            }

            if (V.iMFlag == 100)
            {
                pictureBox1.Cursor = pictureBox3.Cursor;
            }
        }
        /// <summary>
        /// Toggles grid display and keeps toolBarButton30, menuItem32 and, when V.bShowDisplay is
        /// set, frm6.checkBox69 in the same state as V.bGridDisp.
        /// </summary>
        private void menuItem32_Click(object sender, System.EventArgs e)
        {
            if (!V.bGridDisp)
            {
                V.bGridDisp = true;
                toolBarButton30.Pushed = true;
                menuItem32.Checked = true;

                if (V.bShowDisplay)
                {
                    frm6.checkBox69.Checked = true;
                }
            }
            else
            {
                V.bGridDisp = false;
                toolBarButton30.Pushed = false;
                menuItem32.Checked = false;

                if (V.bShowDisplay)
                {
                    frm6.checkBox69.Checked = false;
                    // An unchecked box gets the system Control back color, matching the rule at
                    // the end of frm6Refresh.
                    frm6.checkBox69.BackColor = System.Drawing.SystemColors.Control;
                }
            }
            Application.DoEvents();

            // Both flags are cleared before this redraw, whereas menuItem36 sets V.bViewRedraw
            // true around its own call.
            V.bViewRedraw = false;
            V.bPrtDocFlag = false;

            mdraw.RefreshDraw();

            if (V.iMFlag == 100)
            {
                pictureBox1.Cursor = pictureBox3.Cursor;
            }

        }
        /// <summary>
        /// Toggles grid snap and keeps toolBarButton29, menuItem40 and, when V.bShowDisplay is set,
        /// frm6.checkBox70 in step. No redraw follows; only statusBarPanel4's text is cleared.
        /// </summary>
        private void menuItem40_Click(object sender, System.EventArgs e)
        {
            if (!V.bGridSnap)
            {
                V.bGridSnap = true;
                toolBarButton29.Pushed = true;
                menuItem40.Checked = true;

                if (V.bShowDisplay)
                {
                    frm6.checkBox70.Checked = true;
                }
            }
            else
            {
                V.bGridSnap = false;
                toolBarButton29.Pushed = false;
                menuItem40.Checked = false;

                if (V.bShowDisplay)
                {
                    frm6.checkBox70.Checked = false;
                    frm6.checkBox70.BackColor = System.Drawing.SystemColors.Control;
                }
            }
            statusBarPanel4.Text = "";
        }
        /// <summary>
        /// Draws once with the outline flag of the current view forced on, then restores the flag,
        /// so the stored setting does not change. When mgrfx is null, nothing is drawn, but the
        /// flag is still put back.
        /// </summary>
        private void menuItem36_Click(object sender, System.EventArgs e)
        {
            bool bTemp = false;

            // V.iPFlag 2 selects the P flag V.bOutlineP; any other value selects V.bOutline. bTemp
            // holds the old value for the restore.
            if (V.iPFlag != 2)
            {
                bTemp = V.bOutline;
                V.bOutline = true;

                if (mgrfx != null)
                {
                    V.bPrtDocFlag = false;
                    // V.bViewRedraw is true only for this one RefreshDraw call and is cleared
                    // right after it.
                    V.bViewRedraw = true;
                    mdraw.RefreshDraw();
                    V.bViewRedraw = false;
                }
                V.bOutline = bTemp;
            }
            else
            {
                bTemp = V.bOutlineP;
                V.bOutlineP = true;

                if (mgrfx != null)
                {
                    V.bPrtDocFlag = false;
                    V.bViewRedraw = true;
                    mdraw.RefreshDraw();
                    V.bViewRedraw = false;
                }
                V.bOutlineP = bTemp;
            }
            if (V.iMFlag == 100)
            {
                pictureBox1.Cursor = pictureBox3.Cursor;
            }
        }
        /// <summary>
        /// Starts zone zoom (mode 100): the next box dragged on the picture fills the view
        /// (MDraw.MFlag100). The current mode and its region and box flags are kept in the Bak
        /// values, which MDraw.MouseUp puts back after the box or a right click.
        /// </summary>
        private void menuItem74_Click(object sender, System.EventArgs e)
        {
            // Returns while V.bWorkFlag is set. It also returns when already in mode 100, because
            // saving again would store 100 in V.iMFlagBak, and MouseUp would then restore zoom
            // mode instead of the mode that was active before.
            if (V.bWorkFlag || V.iMFlag == 100)
            {
                return;
            }
            V.iMFlagBak = V.iMFlag;
            V.bRegFlagBak = V.bRegFlag;
            V.bBoxFlagBak = V.bBoxFlag;
            V.iMFlag = 100;
            V.bRegFlag = false;
            V.bBoxFlag = true;
            pictureBox1.Cursor = pictureBox3.Cursor;
        }
    }
}
