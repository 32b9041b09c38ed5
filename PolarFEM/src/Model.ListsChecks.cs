/*
 * Fills two list boxes on frm8 with fixed-width rows of line and arc data and one on frm13 with
 * damping rows, and runs checks that tidy the tie, element and side-code tables reached through V.
 * The list builders write each row as an 8-character right-aligned index followed by 19-character
 * numeric columns, then parse that index back out of the row text to select rows and fill the
 * detail text boxes, so the row layout and the parsing must change together. The checks drop
 * invalid or repeated tie rows, clear repeated or collapsed four-corner elements, reorder elements
 * with negative corner orientation, and keep the per-element side codes in iInfE and iCoeffN
 * consistent with the node order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class Model : V
    {
        #region Data List

        /// <summary>
        /// Rebuilds listBox1 with one row per index 1..V.iTLN, selects the rows named by non-arc
        /// curve-set entries, then shows the first selected row's four values in textBox1–4. Any
        /// exception resets V.bSelectList2 and the wait cursor and returns with the list as far as
        /// it got.
        /// </summary>
        public void LList()
        {
            int iLN;
            int NLine;
            int i;

            try
            {
                // The list and detail boxes are emptied first so that stale rows or values never
                // survive when V.iTLN is 0 or the build fails.
                this.frm8.listBox1.Items.Clear();
                this.frm8.textBox1.Text = "";
                this.frm8.textBox2.Text = "";
                this.frm8.textBox3.Text = "";
                this.frm8.textBox4.Text = "";

                // BeginUpdate/EndUpdate batch the row additions into one repaint; both calls must
                // stay paired.
                this.frm8.listBox1.BeginUpdate();

                i = 1;

                while (i <= V.iTLN)
                {
                    string strtemp = i.ToString();
                    // The index column is exactly 8 characters: 12 becomes "      12", and an
                    // index longer than 8 digits keeps only its last 8. The parse of Substring(0,
                    // 8) below relies on this width.
                    if (strtemp.Length > 8)
                    {
                        strtemp = strtemp.Substring(strtemp.Length - 8, 8);
                    }
                    else
                    {
                        strtemp = strtemp.PadLeft(8, ' ');
                    }

                    // E10 gives 10 decimals and a three-digit exponent, so 1.5 formats as
                    // "1.5000000000E+000" (17 chars) and -1.5 as 18 chars; padding to 19 keeps at
                    // least one space between columns.
                    string strtemp2 = string.Format("{0:E10}", dLx1[i]).PadLeft(19, ' ');
                    string strtemp3 = string.Format("{0:E10}", dLy1[i]).PadLeft(19, ' ');
                    string strtemp4 = string.Format("{0:E10}", dLx2[i]).PadLeft(19, ' ');
                    string strtemp5 = string.Format("{0:E10}", dLy2[i]).PadLeft(19, ' ');

                    string strtemp6;
                    // Rows whose V.bLDele flag is set get a trailing " D" marker after the four
                    // value columns.
                    if (V.bLDele[i])
                    {
                        strtemp6 = " D";
                    }
                    else
                    {
                        strtemp6 = "";
                    }

                    // Row layout is index (8) + x1, y1, x2, y2 (19 each) + optional marker, 84 or
                    // 86 characters in all.
                    string strtemp7 = strtemp + strtemp2 + strtemp3 + strtemp4 + strtemp5 + strtemp6;
                    this.frm8.listBox1.Items.Add(strtemp7);

                    i++;
                }

                this.frm8.listBox1.EndUpdate();

                iLN = this.frm8.listBox1.Items.Count;

                this.WaitCursor(true, 0);

                // The flag stays true only while rows are selected in code and is cleared again on
                // both the normal and the exception path.
                V.bSelectList2 = true;

                // The non-short-circuit & evaluates both sides; selection runs only when there are
                // curve-set entries and at least one row to match.
                if ((V.iNCurveSet != 0) & (iLN != 0))
                {
                    this.frm8.listBox1.BeginUpdate();
                    i = 1;
                    while (i <= V.iNCurveSet)
                    {
                        // Only curve-set entries whose V.bCurveSet flag is false are matched
                        // against line rows; AList handles the true ones against arc rows.
                        if (!V.bCurveSet[i])
                        {
                            for (NLine = 0; NLine <= iLN - 1; NLine++)
                            {
                                // The line number is read back from the first 8 characters of the
                                // row text rather than taken from the row position, then compared
                                // with the curve-set entry; the first match is selected and the
                                // search stops.
                                int iL = int.Parse(this.frm8.listBox1.Items[NLine].ToString().Substring(0, 8));
                                if (iL == V.iCurveSet[i])
                                {
                                    this.frm8.listBox1.SetSelected(NLine, true);
                                    break;
                                }
                            }
                        }
                        i++;
                    }
                    this.frm8.listBox1.EndUpdate();
                }

                // listBox1.Text holds the selected row's text; a row is always 84 or more
                // characters, so fewer than 8 means nothing is selected and the detail boxes are
                // cleared.
                if (this.frm8.listBox1.Text.Length >= 8)
                {
                    // NLine is reused here as the line index parsed from the selected row, used to
                    // read the coordinates back from the arrays in E3 form.
                    NLine = int.Parse(this.frm8.listBox1.Text.Substring(0, 8));
                    this.frm8.textBox1.Text = string.Format("{0:E3}", dLx1[NLine]);
                    this.frm8.textBox2.Text = string.Format("{0:E3}", dLy1[NLine]);
                    this.frm8.textBox3.Text = string.Format("{0:E3}", dLx2[NLine]);
                    this.frm8.textBox4.Text = string.Format("{0:E3}", dLy2[NLine]);
                }
                else
                {
                    this.frm8.textBox1.Text = "";
                    this.frm8.textBox2.Text = "";
                    this.frm8.textBox3.Text = "";
                    this.frm8.textBox4.Text = "";
                }

                V.bSelectList2 = false;

                this.WaitCursor(false, 0);
            }
            catch
            {
                // An exception can come from int.Parse or an array index beyond the data; the flag
                // and cursor are restored so the form is not left in the selecting state.
                V.bSelectList2 = false;
                this.WaitCursor(false, 0);
                return;
            }
        }

        /// <summary>
        /// Rebuilds listBox2 with one row per index 1..V.iTCN holding centre x, centre y, radius
        /// and two angles, selects the rows named by curve-set entries whose flag is true, and
        /// fills textBox5–9 from the first selected row. Errors are handled as in LList.
        /// </summary>
        public void AList()
        {
            int iAN;
            int NArc;
            int i;

            try
            {
                this.frm8.listBox2.Items.Clear();
                this.frm8.textBox5.Text = "";
                this.frm8.textBox6.Text = "";
                this.frm8.textBox7.Text = "";
                this.frm8.textBox8.Text = "";
                this.frm8.textBox9.Text = "";

                this.frm8.listBox2.BeginUpdate();

                i = 1;

                while (i <= V.iTCN)
                {
                    string strtemp = i.ToString();
                    if (strtemp.Length > 8)
                    {
                        strtemp = strtemp.Substring(strtemp.Length - 8, 8);
                    }
                    else
                    {
                        strtemp = strtemp.PadLeft(8, ' ');
                    }

                    string strtemp2 = string.Format("{0:E10}", dCntX[i]).PadLeft(19, ' ');
                    string strtemp3 = string.Format("{0:E10}", dCntY[i]).PadLeft(19, ' ');
                    string strtemp4 = string.Format("{0:E10}", dRad[i]).PadLeft(19, ' ');
                    // The angle arrays are held in radians and listed in degrees: an angle of π/2
                    // is shown as "9.0000000000E+001".
                    string strtemp5 = string.Format("{0:E10}", dAng1[i] / Math.PI * 180).PadLeft(19, ' ');
                    string strtemp6 = string.Format("{0:E10}", dAng2[i] / Math.PI * 180).PadLeft(19, ' ');

                    string strtemp7;
                    if (V.bCDele[i])
                    {
                        strtemp7 = " D";
                    }
                    else
                    {
                        strtemp7 = "";
                    }

                    // Row layout is index (8) + five 19-character columns + optional " D", so the
                    // index parse below reads the same first 8 characters as in LList.
                    string strtemp8 = strtemp + strtemp2 + strtemp3 + strtemp4 + strtemp5 + strtemp6 + strtemp7;
                    this.frm8.listBox2.Items.Add(strtemp8);

                    i++;
                }

                this.frm8.listBox2.EndUpdate();

                iAN = this.frm8.listBox2.Items.Count;

                V.bSelectList2 = true;
                this.WaitCursor(true, 0);

                if ((V.iNCurveSet != 0) & (iAN != 0))
                {
                    this.frm8.listBox2.BeginUpdate();
                    i = 1;
                    while (i <= V.iNCurveSet)
                    {
                        // Only entries with V.bCurveSet true are looked up here, the complement of
                        // the test in LList.
                        if (V.bCurveSet[i])
                        {
                            for (NArc = 0; NArc <= iAN - 1; NArc++)
                            {
                                int iA = int.Parse(this.frm8.listBox2.Items[NArc].ToString().Substring(0, 8));
                                if (iA == V.iCurveSet[i])
                                {
                                    this.frm8.listBox2.SetSelected(NArc, true);
                                    break;
                                }
                            }
                        }
                        i++;
                    }
                    this.frm8.listBox2.EndUpdate();
                }

                if (this.frm8.listBox2.Text.Length >= 8)
                {
                    // The detail boxes are filled out of visual order: textBox8 centre x, textBox7
                    // centre y, textBox6 radius, textBox5 first angle and textBox9 second angle,
                    // both angles in degrees.
                    NArc = int.Parse(this.frm8.listBox2.Text.Substring(0, 8));
                    this.frm8.textBox8.Text = string.Format("{0:E3}", dCntX[NArc]);
                    this.frm8.textBox7.Text = string.Format("{0:E3}", dCntY[NArc]);
                    this.frm8.textBox6.Text = string.Format("{0:E3}", dRad[NArc]);
                    this.frm8.textBox5.Text = string.Format("{0:E3}", dAng1[NArc] / Math.PI * 180);
                    this.frm8.textBox9.Text = string.Format("{0:E3}", dAng2[NArc] / Math.PI * 180);
                }
                else
                {
                    this.frm8.textBox8.Text = "";
                    this.frm8.textBox7.Text = "";
                    this.frm8.textBox6.Text = "";
                    this.frm8.textBox5.Text = "";
                    this.frm8.textBox9.Text = "";
                }

                V.bSelectList2 = false;

                this.WaitCursor(false, 0);
            }
            catch
            {
                V.bSelectList2 = false;
                this.WaitCursor(false, 0);
                return;
            }
        }

        #endregion

        /// <summary>
        /// Lists on frm13 every index 1..V.iReNM whose V.iIDMatM entry equals 1, each row holding
        /// the index and the two V.dCKM values for that index, then clears textBox12 and textBox13.
        /// An exception stops the listing silently and leaves the rows added so far.
        /// </summary>
        public void DampList()
        {
            try
            {
                this.frm13.listBox1.Items.Clear();
                for (int i = 1; i <= V.iReNM; i++)
                {
                    if (V.iIDMatM[i] == 1)
                    {
                        string str1 = i.ToString();
                        // Left-pads the index with spaces to 8 characters, the same width LList
                        // and AList use; an index longer than 8 digits keeps its last 8.
                        switch (str1.Length)
                        {
                            case 1:
                                str1 = "       " + str1;
                                break;
                            case 2:
                                str1 = "      " + str1;
                                break;
                            case 3:
                                str1 = "     " + str1;
                                break;
                            case 4:
                                str1 = "    " + str1;
                                break;
                            case 5:
                                str1 = "   " + str1;
                                break;
                            case 6:
                                str1 = "  " + str1;
                                break;
                            case 7:
                                str1 = " " + str1;
                                break;
                            case 8:
                                break;
                            default:
                                str1 = str1.Substring(str1.Length - 8, 8);
                                break;
                        }

                        // Each value is E3-formatted after one space, so 2.5 appears as "
                        // 2.500E+000".
                        string str2 = " " + string.Format("{0:E3}", V.dCKM[1, i]) ;
                        string str3 = " " + string.Format("{0:E3}", V.dCKM[2, i]); 
                        string str4 = str1 + str2 + str3;
                        this.frm13.listBox1.Items.Add(str4);
                    }
                }
                this.frm13.textBox12.Text = "";
                this.frm13.textBox13.Text = "";
            }
            catch
            {
            }
        }

        #region Data Check

        /// <summary>
        /// Cleans the tie table V.iTieNode (three values per row, rows 1..V.iNTie): first drops
        /// rows with a zero entry or equal first and second entries, then removes rows repeating an
        /// earlier row, and zeroes the vacated rows.
        /// </summary>
        public void TieCheck()
        {
            int i;
            int j;
            int k;
            int l;
            int m;
            int n;

            if (V.iNTie == 0)
            {
                return;
            }

            // Snapshot of the rows taken before compaction, because the compaction writes into the
            // same V.iTieNode rows it is reading from.
            int[,] iTiePre = new int[4, V.iNTie + 1];
            for (j = 1; j <= V.iNTie; j++)
            {
                for (i = 1; i <= 3; i++)
                {
                    iTiePre[i, j] = V.iTieNode[i, j];
                }
            }

            n = V.iNTie;

            k = 0;
            for (j = 1; j <= V.iNTie; j++)
            {
                // Keeps a row only if all three entries are non-zero and entries 1 and 2 differ;
                // for example (5,5,2) and (5,0,2) are dropped while (5,7,2) is kept and moved up
                // to position k.
                if ((V.iTieNode[1, j] != 0) & (V.iTieNode[2, j] != 0) & (V.iTieNode[3, j] != 0) & (V.iTieNode[1, j] != V.iTieNode[2, j]))
                {
                    k++;
                    V.iTieNode[1, k] = iTiePre[1, j];
                    V.iTieNode[2, k] = iTiePre[2, j];
                    V.iTieNode[3, k] = iTiePre[3, j];
                }
            }
            V.iNTie = k;

            // m counts passes; a pass number larger than the current tie count ends the method,
            // which bounds the repeat loop.
            m = 0;

            bool bRepeat = true;
            while (bRepeat)
            {
                m++;

                l = V.iNTie;
                if ((m > l)) return;
                // With fewer than two ties no repeats are possible, so the method returns here.
                if ((l < 2)) return;

                for (i = 1; i <= l; i++)
                {
                    if (i > V.iNTie) break;
                    for (k = 1; k <= i - 1; k++)
                    {
                        // & binds tighter than |, so this reads as (same three entries) or
                        // (entries 1 and 2 swapped with the same entry 3): (5,7,2) followed by
                        // (7,5,2) counts as a repeat, while (5,7,3) does not.
                        if ((V.iTieNode[1, i] == V.iTieNode[1, k]) & (V.iTieNode[2, i] == V.iTieNode[2, k]) & (V.iTieNode[3, i] == V.iTieNode[3, k]) | (V.iTieNode[1, i] == V.iTieNode[2, k]) & (V.iTieNode[2, i] == V.iTieNode[1, k]) & (V.iTieNode[3, i] == V.iTieNode[3, k]))
                        {
                            // The repeated row i is removed by shifting rows i+1..l up by one and
                            // zeroing each row after copying it, then the count is reduced. The k
                            // loop keeps going on the row that moved into position i, so a pass
                            // can miss some repeats.
                            for (j = i; j <= l - 1; j++)
                            {
                                V.iTieNode[1, j] = V.iTieNode[1, j + 1];
                                V.iTieNode[2, j] = V.iTieNode[2, j + 1];
                                V.iTieNode[3, j] = V.iTieNode[3, j + 1];
                                V.iTieNode[1, j + 1] = 0;
                                V.iTieNode[2, j + 1] = 0;
                                V.iTieNode[3, j + 1] = 0;
                            }
                            V.iNTie--;
                            if (V.iNTie < 0) V.iNTie = 0;
                        }
                    }
                }

                // A full check pass without changes decides whether another removal pass is
                // needed; any repeat left behind sets bRepeat and loops again.
                bRepeat = false;
                for (i = 1; i <= V.iNTie; i++)
                {
                    for (k = 1; k <= i - 1; k++)
                    {
                        if ((V.iTieNode[1, i] == V.iTieNode[1, k]) & (V.iTieNode[2, i] == V.iTieNode[2, k]) & (V.iTieNode[3, i] == V.iTieNode[3, k]) | (V.iTieNode[1, i] == V.iTieNode[2, k]) & (V.iTieNode[2, i] == V.iTieNode[1, k]) & (V.iTieNode[3, i] == V.iTieNode[3, k]))
                        {
                            bRepeat = true;
                            break;
                        }
                    }
                    if (bRepeat) break;
                }
            }

            // After the loop ends normally, rows from the new count up to the count on entry are
            // zeroed so no stale tie data follows the valid rows.
            for (j = V.iNTie + 1; j <= n; j++)
            {
                V.iTieNode[1, j] = 0;
                V.iTieNode[2, j] = 0;
                V.iTieNode[3, j] = 0;
            }

        }

        /// <summary>
        /// Revises each element's iInfE side code against V.bInEdge after mdraw.Outline runs,
        /// dropping sides whose bInEdge flag is set, and recounts V.iNInf as the number of elements
        /// left with a non-zero code.
        /// </summary>
        public void InfCheck()
        {
            if (V.iNInf == 0)
            {
                return;
            }

            // Outline is called before any V.bInEdge entry is read below.
            this.mdraw.Outline();

            // The count is rebuilt from scratch by the loop rather than adjusted.
            V.iNInf = 0;
            for (int i = 1; i <= V.iNE; i++)
            {
                if (V.iInfE[i] != 0)
                {
                    int j = V.iInfE[i];
                    // A code of 4 or less is used directly as the side index into V.bInEdge and is
                    // cleared to 0 when that flag is set.
                    if (j <= 4)
                    {
                        if (V.bInEdge[j, i])
                        {
                            V.iInfE[i] = 0;
                        }
                    }
                    else if (j == 5)
                    {
                        // Codes 5–8 name two neighbouring sides (5: 1 and 2, 6: 2 and 3, 7: 3 and
                        // 4, 8: 4 and 1). If both flags are set the code becomes 0; if only one is
                        // set it becomes the code of the other side. For example code 5 with only
                        // side 1 flagged becomes 2. With neither flagged the code is unchanged.
                        if ((V.bInEdge[1, i]) & (V.bInEdge[2, i]))
                        {
                            V.iInfE[i] = 0;
                        }
                        else if ((V.bInEdge[1, i]) & !(V.bInEdge[2, i]))
                        {
                            V.iInfE[i] = 2;
                        }
                        else if (!(V.bInEdge[1, i]) & (V.bInEdge[2, i]))
                        {
                            V.iInfE[i] = 1;
                        }
                    }
                    else if (j == 6)
                    {
                        if ((V.bInEdge[2, i]) & (V.bInEdge[3, i]))
                        {
                            V.iInfE[i] = 0;
                        }
                        else if ((V.bInEdge[2, i]) & !(V.bInEdge[3, i]))
                        {
                            V.iInfE[i] = 3;
                        }
                        else if (!(V.bInEdge[2, i]) & (V.bInEdge[3, i]))
                        {
                            V.iInfE[i] = 2;
                        }
                    }
                    else if (j == 7)
                    {
                        if ((V.bInEdge[3, i]) & (V.bInEdge[4, i]))
                        {
                            V.iInfE[i] = 0;
                        }
                        else if ((V.bInEdge[3, i]) & !(V.bInEdge[4, i]))
                        {
                            V.iInfE[i] = 4;
                        }
                        else if (!(V.bInEdge[3, i]) & (V.bInEdge[4, i]))
                        {
                            V.iInfE[i] = 3;
                        }
                    }
                    else if (j == 8)
                    {
                        // Code 8 wraps around: with only side 4 flagged it becomes 1, with only
                        // side 1 flagged it becomes 4.
                        if ((V.bInEdge[4, i]) & (V.bInEdge[1, i]))
                        {
                            V.iInfE[i] = 0;
                        }
                        else if ((V.bInEdge[4, i]) & !(V.bInEdge[1, i]))
                        {
                            V.iInfE[i] = 1;
                        }
                        else if (!(V.bInEdge[4, i]) & (V.bInEdge[1, i]))
                        {
                            V.iInfE[i] = 4;
                        }
                    }
                }
                // Counts the element only if a code remains after the revision above, so elements
                // whose flagged sides were all dropped are not counted.
                if (V.iInfE[i] != 0)
                {
                    V.iNInf++;
                }
            }
        }

        /// <summary>
        /// Works on the rows 1..V.iNumHT of V.iCoeffN (five ints) and V.dCoeffH (two doubles). When
        /// V.bHeatOutline and OutlineCheck are both set, it clears rows whose side is flagged in
        /// V.bInEdge. Then it compacts the rows whose column 5 is non-zero and zeroes the rest up
        /// to V.iReNP. It returns true only if the first step cleared a row.
        /// </summary>
        public bool bHTCheck(bool OutlineCheck)
        {
            // 領域からはみ出した節点であるか判断する
            bool bNodeOutline = false;

            if (V.iNumHT == 0)
            {
                return bNodeOutline;
            }

            int i;
            int j;
            int k;
            int n;

            // Scratch copies sized to the row count on entry; the compaction below writes them
            // before copying back.
            int[,] iCoeffNPre = new int[6, V.iNumHT + 1];
            double[,] dCoeffHPre = new double[3, V.iNumHT + 1];

            if ((V.bHeatOutline) & (OutlineCheck))
            {
                this.mdraw.Outline();
                for (k = 1; k <= V.iNumHT; k++)
                {
                    // Column 2 is used as the side index and column 5 as the element index of
                    // V.bInEdge, the same pairing as in InfCheck.
                    i = V.iCoeffN[2, k];
                    j = V.iCoeffN[5, k];
                    if ((V.bInEdge[i, j]))
                    {
                        V.iCoeffN[1, k] = 0;
                        V.iCoeffN[2, k] = 0;
                        V.iCoeffN[3, k] = 0;
                        V.iCoeffN[4, k] = 0;
                        V.iCoeffN[5, k] = 0;
                        V.dCoeffH[1, k] = 0;
                        V.dCoeffH[2, k] = 0;
                        bNodeOutline = true;
                    }
                }
            }
            // The compaction runs even when the clearing step is skipped, so any row whose column
            // 5 was already 0 is dropped as well; for example rows with elements 3, 0, 7 become
            // two rows 3, 7.
            n = 0;
            for (i = 1; i <= V.iNumHT; i++)
            {
                if (V.iCoeffN[5, i] != 0)
                {
                    n++;
                    // Rows are only copied while n is within V.iReNP, although n goes on counting
                    // past it.
                    if (n <= V.iReNP)
                    {
                        dCoeffHPre[1, n] = V.dCoeffH[1, i];
                        dCoeffHPre[2, n] = V.dCoeffH[2, i];
                        iCoeffNPre[1, n] = V.iCoeffN[1, i];
                        iCoeffNPre[2, n] = V.iCoeffN[2, i];
                        iCoeffNPre[3, n] = V.iCoeffN[3, i];
                        iCoeffNPre[4, n] = V.iCoeffN[4, i];
                        iCoeffNPre[5, n] = V.iCoeffN[5, i];
                    }
                }
            }
            V.iNumHT = n;
            // The write-back and the zeroing of rows n+1..V.iReNP happen only when the kept count
            // fits within V.iReNP; otherwise V.iCoeffN and V.dCoeffH are left as they were after
            // the clearing step.
            if (V.iNumHT <= V.iReNP)
            {
                for (i = 1; i <= V.iNumHT; i++)
                {
                    V.dCoeffH[1, i] = dCoeffHPre[1, i];
                    V.dCoeffH[2, i] = dCoeffHPre[2, i];
                    V.iCoeffN[1, i] = iCoeffNPre[1, i];
                    V.iCoeffN[2, i] = iCoeffNPre[2, i];
                    V.iCoeffN[3, i] = iCoeffNPre[3, i];
                    V.iCoeffN[4, i] = iCoeffNPre[4, i];
                    V.iCoeffN[5, i] = iCoeffNPre[5, i];
                }
                for (k = V.iNumHT + 1; k <= V.iReNP; k++)
                {
                    V.dCoeffH[1, k] = 0;
                    V.dCoeffH[2, k] = 0;
                    V.iCoeffN[1, k] = 0;
                    V.iCoeffN[2, k] = 0;
                    V.iCoeffN[3, k] = 0;
                    V.iCoeffN[4, k] = 0;
                    V.iCoeffN[5, k] = 0;
                }
            }
            return bNodeOutline;
        }

        /// <summary>
        /// Finds elements whose four corner nodes repeat an earlier element's corners in the same
        /// cyclic order and zeroes all node slots of the later element; returns true if any was
        /// found. The element count is not changed.
        /// </summary>
        public bool bDoubleElem()
        {
            bool bCheck = false;

            bool[] bDoubleE = new bool[V.iNE + 1];
            for (int i = 1; i <= V.iNE; i++)
            {
                int m = V.iINode[1, i];
                int n = V.iINode[2, i];
                int p = V.iINode[3, i];
                int q = V.iINode[4, i];
                for (int j = 1; j <= i - 1; j++)
                {
                    int k = V.iINode[1, j];
                    int l = V.iINode[2, j];
                    int o = V.iINode[3, j];
                    int r = V.iINode[4, j];
                    // The branch on k picks which rotation to test: element (1,2,3,4) matches an
                    // earlier (1,2,3,4), (2,3,4,1), (3,4,1,2) or (4,1,2,3), but not the reversed
                    // order (1,4,3,2).
                    if (k == m)
                    {
                        if ((l == n) & (o == p) & (r == q))
                        {
                            bDoubleE[i] = true;
                            bCheck = true;
                        }
                    }
                    else if (k == n)
                    {
                        if ((l == p) & (o == q) & (r == m))
                        {
                            bDoubleE[i] = true;
                            bCheck = true;
                        }
                    }
                    else if (k == p)
                    {
                        if ((l == q) & (o == m) & (r == n))
                        {
                            bDoubleE[i] = true;
                            bCheck = true;
                        }
                    }
                    else if (k == q)
                    {
                        if ((l == m) & (o == n) & (r == p))
                        {
                            bDoubleE[i] = true;
                            bCheck = true;
                        }
                    }
                }
            }
            // Second-order elements have 8 node slots, so all 8 are cleared; otherwise only the 4
            // corners.
            int iEnd;
            if (!V.bOrder2nd)
            {
                iEnd = 4;
            }
            else
            {
                iEnd = 8;
            }
            if (bCheck)
            {
                for (int i = 1; i <= V.iNE; i++)
                {
                    if (bDoubleE[i])
                    {
                        for (int j = 1; j <= iEnd; j++)
                        {
                            V.iINode[j, i] = 0;
                        }
                    }
                }
            }
            return bCheck;
        }

        /// <summary>
        /// Clears every element whose four corners lie on one line within V.dSmall and returns true
        /// if any was cleared.
        /// </summary>
        public bool bZeroElem()
        {
            bool bCheck = false;

            int j, iEle1, iEnd;
            double CS1, CS2;

            double[] X = new double[9];
            double[] Y = new double[9];

            if (!V.bOrder2nd)
            {
                iEnd = 4;
            }
            else
            {
                iEnd = 8;
            }

            for (iEle1 = 1; iEle1 <= V.iNE; iEle1++)
            {
                // Only the four corner coordinates are read, even for second-order elements; an
                // element whose slots are all 0 reads node 0 four times, gives zero areas, and is
                // counted here too.
                for (j = 1; j <= 4; j++)
                {
                    X[j] = V.dXX[V.iINode[j, iEle1]];
                    Y[j] = V.dYY[V.iINode[j, iEle1]];
                }
                // CS1 and CS2 are twice the areas of triangles 1-2-3 and 1-2-4. For corners (0,0),
                // (1,0), (2,0), (3,0) both are 0, so the element is cleared.
                CS1 = Math.Abs((X[2] - X[1]) * (Y[3] - Y[1]) - (Y[2] - Y[1]) * (X[3] - X[1]));
                CS2 = Math.Abs((X[2] - X[1]) * (Y[4] - Y[1]) - (Y[2] - Y[1]) * (X[4] - X[1]));
                if ((Math.Abs(CS1) < V.dSmall) & (Math.Abs(CS2) < V.dSmall))
                {
                    for (j = 1; j <= iEnd; j++)
                    {
                        V.iINode[j, iEle1] = 0;
                    }
                    bCheck = true;
                }
            }

            return bCheck;
        }

        /// <summary>
        /// Scans elements NE1..V.iNE and, where corner order gives a negative signed area, swaps
        /// corners 2 and 4 (and slots 5↔8, 6↔7 for second-order elements), then remaps the iCoeffN
        /// side rows and iInfE codes of those elements. NClk is added to once per reordered element
        /// and is not reset here; returns true if any element was reordered.
        /// </summary>
        public bool bUpSide(int NE1, ref int NClk)
        {
            bool bCheck = false;

            int i;
            int m, n, p, q;

            // Marks elements reordered in this call (1 = reordered); the later remaps use it, and
            // index 0 stays 0 so an empty column 5 selects nothing.
            int[] iNodePre = new int[V.iNE + 1];
            int n1 = 0;
            int n2 = 0;
            int n3 = 0;
            int n4 = 0;
            double x1, x2, x3, x4;
            double y1, y2, y3, y4;
            double t1, t2;
            for (i = NE1; i <= V.iNE; i++)
            {
                m = V.iINode[1, i];
                n = V.iINode[2, i];
                p = V.iINode[3, i];
                q = V.iINode[4, i];

                if (V.bOrder2nd)
                {
                    n1 = V.iINode[5, i];
                    n2 = V.iINode[6, i];
                    n3 = V.iINode[7, i];
                    n4 = V.iINode[8, i];
                }

                x1 = V.dXX[m]; x2 = V.dXX[n]; x3 = V.dXX[p]; x4 = V.dXX[q];
                y1 = V.dYY[m]; y2 = V.dYY[n]; y3 = V.dYY[p]; y4 = V.dYY[q];

                // t1 and t2 are twice the signed areas of triangles 1-2-3 and 1-3-4. For (0,0),
                // (0,1), (1,1), (1,0), t1 = 0·1 − 1·1 = −1, so the order is reversed.
                t1 = ((x2 - x1) * (y3 - y1) - (y2 - y1) * (x3 - x1));
                t2 = ((x3 - x1) * (y4 - y1) - (y3 - y1) * (x4 - x1));
                if ((t1 < 0) | (t2 < 0))
                {
                    bCheck = true;
                    // Swapping corners 2 and 4 turns (m,n,p,q) into (m,q,p,n): the example above
                    // becomes (0,0), (1,0), (1,1), (0,1), where t1 = 1.
                    V.iINode[2, i] = q;
                    V.iINode[4, i] = n;

                    iNodePre[i] = 1;

                    // Slots 5–8 are exchanged alongside the corner swap so that each stays tied to
                    // the corners it sat between.
                    if (V.bOrder2nd)
                    {
                        V.iINode[5, i] = n4;
                        V.iINode[8, i] = n1;
                        V.iINode[6, i] = n3;
                        V.iINode[7, i] = n2;
                    }

                    NClk++;
                }
            }

            if (V.iNumHT != 0)
            {
                for (i = 1; i <= V.iNumHT; i++)
                {
                    if (iNodePre[V.iCoeffN[5, i]] == 1)
                    {
                        int j = V.iCoeffN[2, i];
                        // After reversal old side 1 (corners 1,2) is side 4, old side 2 is side 3,
                        // old side 3 is side 2 and old side 4 is side 1. Column 3 is set to the
                        // corner at the far end of the new side, wrapping 4 to 1.
                        switch (j)
                        {
                            case 1:
                                V.iCoeffN[2, i] = 4;
                                V.iCoeffN[3, i] = 1;
                                break;
                            case 2:
                                V.iCoeffN[2, i] = 3;
                                V.iCoeffN[3, i] = 4;
                                break;
                            case 3:
                                V.iCoeffN[2, i] = 2;
                                V.iCoeffN[3, i] = 3;
                                break;
                            case 4:
                                V.iCoeffN[2, i] = 1;
                                V.iCoeffN[3, i] = 2;
                                break;
                        }
                    }
                }
            }

            if (V.iNInf != 0)
            {
                for (i = 1; i <= V.iNE; i++)
                {
                    if (V.iInfE[i] != 0)
                    {
                        if (iNodePre[i] == 1)
                        {
                            // The same side renumbering applied to iInfE: 1↔4 and 2↔3, and pair
                            // code 5 (sides 1,2) becomes 7 (sides 4,3). Codes 6 (sides 2,3) and 8
                            // (sides 4,1) map to themselves and are left alone.
                            switch (V.iInfE[i])
                            {
                                case 1:
                                    V.iInfE[i] = 4;
                                    break;
                                case 2:
                                    V.iInfE[i] = 3;
                                    break;
                                case 3:
                                    V.iInfE[i] = 2;
                                    break;
                                case 4:
                                    V.iInfE[i] = 1;
                                    break;
                                case 5:
                                    V.iInfE[i] = 7;
                                    break;
                                case 7:
                                    V.iInfE[i] = 5;
                                    break;
                            }
                        }
                    }
                }
            }
            return bCheck;
        }

        #endregion
    }
}
