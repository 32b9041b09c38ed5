/*
 * Builds the text rows shown in two list boxes on frm7: EList fills listBox1 with per-element data
 * and NList fills listBox2 with per-node or tie data. Each method picks its columns from a mode
 * field (iElemList or iNodeList), sets a header label and a count label, and then formats one
 * fixed-width row per qualifying entry. Every row starts with a right-aligned 8-character number.
 * After filling, each method re-selects the rows whose leading number appears in a stored
 * selection array, parsing that number back out of the row text. Both methods catch and discard
 * every exception, so a failure stops the build with whatever rows were already added.
 */
using System.Windows.Forms;
using System.Media;

namespace PolarFEM
{
    public partial class Model:V
    {
        /// <summary>
        /// Rebuilds listBox1 for the current iElemList mode: 1 node numbers, 2 to 4 material data,
        /// 5 edge coefficients, 6 element generation values, 7 edge flags, 8 and 9 per-node element
        /// values. Modes other than 5 loop over element numbers 1..iNE, and most of them add rows
        /// only for flagged elements. Mode 5 loops over coefficient entries instead. Each path ends
        /// by restoring the stored selection (iElemSet, or iEdgeSet1/iEdgeSet2 for mode 5) through
        /// text parsing.
        /// </summary>
        public void EList()
        {
            // The empty catch below discards any exception, such as an index outside a model
            // array, and returns with the list as far as it got.
            try
            {

                int i;
                int j;
                int k;
                int l;
                int m;
                string s;

                // These start empty because the rows are built by plain concatenation. In mode 1
                // with first-order elements, s5 to s8 are never assigned, so they must stay "" to
                // add nothing to the row.
                string s1 = "";
                string s2 = "";
                string s3 = "";
                string s4 = "";
                string s5 = "";
                string s6 = "";
                string s7 = "";
                string s8 = "";
                string s9 = "";

                // Modes 1, 8 and 9 show one column per element node, so they share this header
                // branch. Mode 1 gets eight node columns and modes 8 and 9 get nine.
                if ((iElemList == 1) | (iElemList == 8) | (iElemList == 9))
                {
                    if ((iElemList == 1))
                    {
                        frm7.label1.Text = "要素NO     N1     N2     N3     N4     N5     N6     N7     N8";
                    }
                    else
                    {
                        frm7.label1.Text = "要素NO     N1     N2     N3     N4     N5     N6     N7     N8     N9";
                    }
                    // label4 shows how many entries the mode covers. Modes 8 and 9 report iNE only
                    // when bHexpFlag is set, because their rows below are added only under that
                    // flag, which keeps the count consistent with an empty list.
                    if (iElemList == 1)
                    {
                        frm7.label4.Text = iNE.ToString();
                    }
                    else
                    {
                        if (bHexpFlag)
                        {
                            frm7.label4.Text = iNE.ToString();
                        }
                        else
                        {
                            frm7.label4.Text = "0";
                        }
                    }
                }
                else if (iElemList == 2)
                {
                    // Mode 2 counts with iNNM. Its rows list the material number followed by five
                    // values looked up from dEE, dPP, dHH, dMM and dBB.
                    frm7.label1.Text = "要素NO 材料NO     E          ν         t          m         β";
                    frm7.label4.Text = iNNM.ToString();
                }
                else if (iElemList == 3)
                {
                    // The header wording depends on iYougo 0 to 4. Any other iYougo value leaves
                    // label1 holding whatever text it had from an earlier call.
                    if (iYougo == 0)
                    {
                        frm7.label1.Text = "要素NO 材料NO    kx         ky         m          Cp";
                    }
                    else if (iYougo == 1)
                    {
                        frm7.label1.Text = "要素NO 材料NO   εx        εy         m          Cp";
                    }
                    else if (iYougo == 2)
                    {
                        frm7.label1.Text = "要素NO 材料NO    Dx         Dy         m          Cp";
                    }
                    else if (iYougo == 3)
                    {
                        frm7.label1.Text = "要素NO 材料NO   ρx        ρy         m          Cp";
                    }
                    else if (iYougo == 4)
                    {
                        frm7.label1.Text = "要素NO 材料NO   νx        νy         m          Cp";
                    }
                    // Mode 3's count comes from iNNT, independent of how many rows the loop below
                    // actually adds.
                    frm7.label4.Text = iNNT.ToString();
                }
                else if (iElemList == 4)
                {
                    frm7.label1.Text = "要素NO 材料NO    d31         d33         d15";
                    frm7.label4.Text = iNNP.ToString();
                }
                else if (iElemList == 5)
                {
                    // Mode 5 header and count. Its rows are not built in the per-element loop but
                    // in the separate branch that iterates 1..iNumHT.
                    frm7.label1.Text = "要素NO  ｴｯｼﾞNO  ﾀｲﾌﾟ   h(Q)        T∞      ｶﾗｰ";
                    frm7.label4.Text = iNumHT.ToString();
                }
                else if (iElemList == 6)
                {
                    // Mode 6 headers vary with iYougo in the same way as mode 3. iYougo 3 and 4
                    // use identical text.
                    if (iYougo == 0)
                    {
                        frm7.label1.Text = "要素NO     発熱     ｶﾗｰ";
                    }
                    else if (iYougo == 1)
                    {
                        frm7.label1.Text = "要素NO     電荷     ｶﾗｰ";
                    }
                    else if (iYougo == 2)
                    {
                        frm7.label1.Text = "要素NO     生成     ｶﾗｰ";
                    }
                    else if (iYougo == 3)
                    {
                        frm7.label1.Text = "要素NO     電流     ｶﾗｰ";
                    }
                    else if (iYougo == 4)
                    {
                        frm7.label1.Text = "要素NO     電流     ｶﾗｰ";
                    }
                    frm7.label4.Text = iNNE.ToString();
                }
                else if (iElemList == 7)
                {
                    // Mode 7 has only an edge column. Its count is taken from iNInf.
                    frm7.label1.Text = "要素NO  ｴｯｼﾞNO";

                    frm7.label4.Text = iNInf.ToString();
                }

                // The list is cleared on every call, so each call rebuilds it from the model
                // arrays. BeginUpdate holds off redrawing until the matching EndUpdate after the
                // loop.
                frm7.listBox1.Items.Clear();
                frm7.listBox1.BeginUpdate();

                // Mode 5 is driven by coefficient entries rather than element numbers, so it takes
                // the else branch. Every other mode goes through the element loop.
                if (iElemList != 5)
                {
                    // Element arrays are 1-based, so the loop runs from 1 to iNE inclusive. When
                    // iNE is 0 no rows are added and the selection step is skipped because the
                    // count is 0.
                    for (i = 1; i <= iNE; i++)
                    {
                        s = i.ToString();
                        // The row number is forced to exactly 8 characters. For example, 12
                        // becomes six spaces plus "12", and a 9-digit number keeps only its last 8
                        // digits. The selection code relies on this width when it parses
                        // Substring(0, 8).
                        if (s.Length > 8)
                        {
                            s = s.Substring(s.Length - 8, 8);
                        }
                        else
                        {
                            s = s.PadLeft(8, ' ');
                        }
                        // Mode 1 adds a row for every element, with no filter.
                        if ((iElemList == 1))
                        {
                            // Each node number column is 7 characters: one space plus the number
                            // right-aligned in 6. For example, 345 becomes "    345". Numbers
                            // longer than 6 digits keep only their last 6.
                            s1 = iINode[1, i].ToString();
                            if (s1.Length > 6)
                            {
                                s1 = " " + s1.Substring(s1.Length - 6, 6);
                            }
                            else
                            {
                                s1 = " " + s1.PadLeft(6, ' ');
                            }

                            s2 = iINode[2, i].ToString();
                            if (s2.Length > 6)
                            {
                                s2 = " " + s2.Substring(s2.Length - 6, 6);
                            }
                            else
                            {
                                s2 = " " + s2.PadLeft(6, ' ');
                            }

                            s3 = iINode[3, i].ToString();
                            if (s3.Length > 6)
                            {
                                s3 = " " + s3.Substring(s3.Length - 6, 6);
                            }
                            else
                            {
                                s3 = " " + s3.PadLeft(6, ' ');
                            }

                            s4 = iINode[4, i].ToString();
                            if (s4.Length > 6)
                            {
                                s4 = " " + s4.Substring(s4.Length - 6, 6);
                            }
                            else
                            {
                                s4 = " " + s4.PadLeft(6, ' ');
                            }

                            // Nodes 5 to 8 are appended only for second-order elements. Otherwise
                            // s5 to s8 keep their initial "" and the row carries four node
                            // columns.
                            if (bOrder2nd == true)
                            {
                                s5 = iINode[5, i].ToString();
                                if (s5.Length > 6)
                                {
                                    s5 = " " + s5.Substring(s5.Length - 6, 6);
                                }
                                else
                                {
                                    s5 = " " + s5.PadLeft(6, ' ');
                                }
                                s6 = iINode[6, i].ToString();
                                if (s6.Length > 6)
                                {
                                    s6 = " " + s6.Substring(s6.Length - 6, 6);
                                }
                                else
                                {
                                    s6 = " " + s6.PadLeft(6, ' ');
                                }
                                s7 = iINode[7, i].ToString();
                                if (s7.Length > 6)
                                {
                                    s7 = " " + s7.Substring(s7.Length - 6, 6);
                                }
                                else
                                {
                                    s7 = " " + s7.PadLeft(6, ' ');
                                }
                                s8 = iINode[8, i].ToString();
                                if (s8.Length > 6)
                                {
                                    s8 = " " + s8.Substring(s8.Length - 6, 6);
                                }
                                else
                                {
                                    s8 = " " + s8.PadLeft(6, ' ');
                                }
                            }
                            // A mode 1 row is 8 + 4×7 = 36 characters for first-order elements, or
                            // 8 + 8×7 = 64 for second order.
                            s = s + s1 + s2 + s3 + s4 + s5 + s6 + s7 + s8;

                            frm7.listBox1.Items.Add(s);

                        }
                        else if (iElemList == 2)
                        {
                            // Only elements with a nonzero material number get a row. The list can
                            // therefore hold fewer rows than iNE, and a row's index no longer
                            // equals its element number minus one, which is why reselection parses
                            // the number from the text.
                            if (iMatM[i] != 0)
                            {
                                // The material number is right-aligned in 6 characters with no
                                // leading space, unlike the node columns of mode 1.
                                s1 = iMatM[i].ToString();
                                if (s1.Length > 6)
                                {
                                    s1 = s1.Substring(s1.Length - 6, 6);
                                }
                                else
                                {
                                    s1 = s1.PadLeft(6, ' ');
                                }

                                // All five properties are indexed by the element's material
                                // number, not by the element number. "{0:E3}" gives four
                                // significant digits with a three-digit exponent, for example
                                // 1.235E+003.
                                s2 = " " + string.Format("{0:E3}", dEE[iMatM[i]]);
                                s3 = " " + string.Format("{0:E3}", dPP[iMatM[i]]);
                                s4 = " " + string.Format("{0:E3}", dHH[iMatM[i]]);
                                s5 = " " + string.Format("{0:E3}", dMM[iMatM[i]]);
                                s6 = " " + string.Format("{0:E3}", dBB[iMatM[i]]);
                                s = s + s1 + s2 + s3 + s4 + s5 + s6;

                                frm7.listBox1.Items.Add(s);
                            }

                        }
                        else if (iElemList == 3)
                        {
                            // Mode 3 follows the same pattern using iMatD as the material index
                            // into rows 1 to 4 of dMatD.
                            if (iMatD[i] != 0)
                            {
                                s1 = iMatD[i].ToString();
                                if (s1.Length > 6)
                                {
                                    s1 = s1.Substring(s1.Length - 6, 6);
                                }
                                else
                                {
                                    s1 = s1.PadLeft(6, ' ');
                                }

                                s2 = " " + string.Format("{0:E3}", dMatD[1, iMatD[i]]);
                                s3 = " " + string.Format("{0:E3}", dMatD[2, iMatD[i]]);
                                s4 = " " + string.Format("{0:E3}", dMatD[3, iMatD[i]]);
                                s5 = " " + string.Format("{0:E3}", dMatD[4, iMatD[i]]);
                                s = s + s1 + s2 + s3 + s4 + s5;

                                frm7.listBox1.Items.Add(s);
                            }

                        }
                        else if (iElemList == 4)
                        {
                            // Mode 4 lists only elements with a nonzero iMatP, reading three
                            // values from rows 1 to 3 of dMatP.
                            if (iMatP[i] != 0)
                            {
                                s1 = iMatP[i].ToString();
                                if (s1.Length > 6)
                                {
                                    s1 = s1.Substring(s1.Length - 6, 6);
                                }
                                else
                                {
                                    s1 = s1.PadLeft(6, ' ');
                                }

                                // The length check evens out the sign. A positive value formats as
                                // "1.235E+003" (10 characters), becomes 11 with the leading space,
                                // and is padded to 12. A negative value "-1.235E+003" is already
                                // 12 with the space. Both columns end up 12 wide.
                                s2 = " " + string.Format("{0:E3}", dMatP[1, iMatP[i]]);
                                if (s2.Length == 11)
                                {
                                    s2 = " " + s2;
                                }
                                s3 = " " + string.Format("{0:E3}", dMatP[2, iMatP[i]]);
                                if (s3.Length == 11)
                                {
                                    s3 = " " + s3;
                                }
                                s4 = " " + string.Format("{0:E3}", dMatP[3, iMatP[i]]);
                                if (s4.Length == 11)
                                {
                                    s4 = " " + s4;
                                }

                                s = s + s1 + s2 + s3 + s4;

                                frm7.listBox1.Items.Add(s);
                            }

                        }
                        else if (iElemList == 6)
                        {
                            // Mode 6 adds rows only for elements whose bSEGen flag is set. The
                            // value comes from dEGen and the color code from iCEGen.
                            if (bSEGen[i] == true)
                            {
                                s1 = " " + string.Format("{0:E3}", dEGen[i]);
                                if (s1.Length == 11)
                                {
                                    s1 = " " + s1;
                                }

                                // The color code keeps at most its last two characters and is
                                // right-aligned in three. For example, 7 becomes "  7", 12 becomes
                                // " 12" and 123 becomes " 23".
                                s2 = iCEGen[i].ToString();
                                if (s2.Length > 2)
                                {
                                    s2 = s2.Substring(s2.Length - 2, 2);
                                }
                                switch (s2.Length)
                                {
                                    case 1:
                                        s2 = "" + "  " + s2;
                                        break;
                                    case 2:
                                        s2 = "" + " " + s2;
                                        break;
                                }

                                s = s + s1 + s2;

                                frm7.listBox1.Items.Add(s);
                            }

                        }
                        else if (iElemList == 7)
                        {
                            // Mode 7 adds rows only for elements with a nonzero iInfE. Values 1 to
                            // 4 print a single edge number, and 5 to 8 print a pair of adjacent
                            // edge numbers (1 2, 2 3, 3 4, 4 1) followed by a corner marker.
                            if (iInfE[i] != 0)
                            {
                                if (iInfE[i] == 1)
                                {
                                    s1 = "" + "     1";
                                }
                                else if (iInfE[i] == 2)
                                {
                                    s1 = "" + "     2";
                                }
                                else if (iInfE[i] == 3)
                                {
                                    s1 = "" + "     3";
                                }
                                else if (iInfE[i] == 4)
                                {
                                    s1 = "" + "     4";
                                }
                                else if (iInfE[i] == 5)
                                {
                                    s1 = "" + "     1 2 ｺｰﾅｰ";
                                }
                                else if (iInfE[i] == 6)
                                {
                                    s1 = "" + "     2 3 ｺｰﾅｰ";
                                }
                                else if (iInfE[i] == 7)
                                {
                                    s1 = "" + "     3 4 ｺｰﾅｰ";
                                }
                                else if (iInfE[i] == 8)
                                {
                                    s1 = "" + "     4 1 ｺｰﾅｰ";
                                }
                                s = s + s1;

                                frm7.listBox1.Items.Add(s);
                            }

                        }
                        else if (iElemList == 8)
                        {
                            // Mode 8 rows exist only while bHexpFlag is set. Without it the list
                            // stays empty, which matches the "0" written to label4 above.
                            if (bHexpFlag == true)
                            {
                                // First-order elements read dETemp0 at [1,1], [2,1], [2,2], [1,2],
                                // which walks the four corners of a 2×2 index grid in cyclic order
                                // to fill N1 to N4.
                                if (bOrder2nd == false)
                                {
                                    // Values use one decimal place, right-aligned in 6 after a
                                    // leading space. For example, 25.0 becomes "   25.0". A longer
                                    // string such as "12345.6" keeps only its last 6 characters,
                                    // "2345.6".
                                    s1 = string.Format("{0:F1}", dETemp0[1, 1, i]);
                                    if (s1.Length > 6)
                                    {
                                        s1 = " " + s1.Substring(s1.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s1 = " " + s1.PadLeft(6, ' ');
                                    }
                                    s2 = string.Format("{0:F1}", dETemp0[2, 1, i]);
                                    if (s2.Length > 6)
                                    {
                                        s2 = " " + s2.Substring(s2.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s2 = " " + s2.PadLeft(6, ' ');
                                    }
                                    s3 = string.Format("{0:F1}", dETemp0[2, 2, i]);
                                    if (s3.Length > 6)
                                    {
                                        s3 = " " + s3.Substring(s3.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s3 = " " + s3.PadLeft(6, ' ');
                                    }
                                    s4 = string.Format("{0:F1}", dETemp0[1, 2, i]);
                                    if (s4.Length > 6)
                                    {
                                        s4 = " " + s4.Substring(s4.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s4 = " " + s4.PadLeft(6, ' ');
                                    }

                                    // The first-order row carries exactly four values, so s5 to s9
                                    // are set to "" and add nothing when the row is concatenated.
                                    s5 = "";
                                    s6 = "";
                                    s7 = "";
                                    s8 = "";
                                    s9 = "";

                                }
                                else
                                {
                                    // Second-order elements use a 3×3 index grid. The corners
                                    // [1,1], [3,1], [3,3], [1,3] come first, then the side
                                    // midpoints [2,1], [3,2], [2,3], [1,2], then the centre [2,2],
                                    // giving nine values in the N1 to N9 header order.
                                    s1 = string.Format("{0:F1}", dETemp0[1, 1, i]);
                                    if (s1.Length > 6)
                                    {
                                        s1 = " " + s1.Substring(s1.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s1 = " " + s1.PadLeft(6, ' ');
                                    }
                                    s2 = string.Format("{0:F1}", dETemp0[3, 1, i]);
                                    if (s2.Length > 6)
                                    {
                                        s2 = " " + s2.Substring(s2.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s2 = " " + s2.PadLeft(6, ' ');
                                    }
                                    s3 = string.Format("{0:F1}", dETemp0[3, 3, i]);
                                    if (s3.Length > 6)
                                    {
                                        s3 = " " + s3.Substring(s3.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s3 = " " + s3.PadLeft(6, ' ');
                                    }
                                    s4 = string.Format("{0:F1}", dETemp0[1, 3, i]);
                                    if (s4.Length > 6)
                                    {
                                        s4 = " " + s4.Substring(s4.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s4 = " " + s4.PadLeft(6, ' ');
                                    }
                                    s5 = string.Format("{0:F1}", dETemp0[2, 1, i]);
                                    if (s5.Length > 6)
                                    {
                                        s5 = " " + s5.Substring(s5.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s5 = " " + s5.PadLeft(6, ' ');
                                    }
                                    s6 = string.Format("{0:F1}", dETemp0[3, 2, i]);
                                    if (s6.Length > 6)
                                    {
                                        s6 = " " + s6.Substring(s6.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s6 = " " + s6.PadLeft(6, ' ');
                                    }
                                    s7 = string.Format("{0:F1}", dETemp0[2, 3, i]);
                                    if (s7.Length > 6)
                                    {
                                        s7 = " " + s7.Substring(s7.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s7 = " " + s7.PadLeft(6, ' ');
                                    }
                                    s8 = string.Format("{0:F1}", dETemp0[1, 2, i]);
                                    if (s8.Length > 6)
                                    {
                                        s8 = " " + s8.Substring(s8.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s8 = " " + s8.PadLeft(6, ' ');
                                    }
                                    s9 = string.Format("{0:F1}", dETemp0[2, 2, i]);
                                    if (s9.Length > 6)
                                    {
                                        s9 = " " + s9.Substring(s9.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s9 = " " + s9.PadLeft(6, ' ');
                                    }
                                }
                                // A row is 8 + 4×7 = 36 characters for first order or 8 + 9×7 = 71
                                // for second order, assuming no value exceeds 6 characters.
                                s = s + s1 + s2 + s3 + s4 + s5 + s6 + s7 + s8 + s9;

                                frm7.listBox1.Items.Add(s);
                            }
                        }
                        else if (iElemList == 9)
                        {
                            // Mode 9 repeats the mode 8 layout and corner ordering exactly, but
                            // reads from dETemp instead of dETemp0.
                            if (bHexpFlag == true)
                            {
                                if (bOrder2nd == false)
                                {
                                    s1 = string.Format("{0:F1}", dETemp[1, 1, i]);
                                    if (s1.Length > 6)
                                    {
                                        s1 = " " + s1.Substring(s1.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s1 = " " + s1.PadLeft(6, ' ');
                                    }
                                    s2 = string.Format("{0:F1}", dETemp[2, 1, i]);
                                    if (s2.Length > 6)
                                    {
                                        s2 = " " + s2.Substring(s2.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s2 = " " + s2.PadLeft(6, ' ');
                                    }
                                    s3 = string.Format("{0:F1}", dETemp[2, 2, i]);
                                    if (s3.Length > 6)
                                    {
                                        s3 = " " + s3.Substring(s3.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s3 = " " + s3.PadLeft(6, ' ');
                                    }
                                    s4 = string.Format("{0:F1}", dETemp[1, 2, i]);
                                    if (s4.Length > 6)
                                    {
                                        s4 = " " + s4.Substring(s4.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s4 = " " + s4.PadLeft(6, ' ');
                                    }

                                    s5 = "";
                                    s6 = "";
                                    s7 = "";
                                    s8 = "";
                                    s9 = "";

                                }
                                else
                                {
                                    s1 = string.Format("{0:F1}", dETemp[1, 1, i]);
                                    if (s1.Length > 6)
                                    {
                                        s1 = " " + s1.Substring(s1.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s1 = " " + s1.PadLeft(6, ' ');
                                    }
                                    s2 = string.Format("{0:F1}", dETemp[3, 1, i]);
                                    if (s2.Length > 6)
                                    {
                                        s2 = " " + s2.Substring(s2.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s2 = " " + s2.PadLeft(6, ' ');
                                    }
                                    s3 = string.Format("{0:F1}", dETemp[3, 3, i]);
                                    if (s3.Length > 6)
                                    {
                                        s3 = " " + s3.Substring(s3.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s3 = " " + s3.PadLeft(6, ' ');
                                    }
                                    s4 = string.Format("{0:F1}", dETemp[1, 3, i]);
                                    if (s4.Length > 6)
                                    {
                                        s4 = " " + s4.Substring(s4.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s4 = " " + s4.PadLeft(6, ' ');
                                    }
                                    s5 = string.Format("{0:F1}", dETemp[2, 1, i]);
                                    if (s5.Length > 6)
                                    {
                                        s5 = " " + s5.Substring(s5.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s5 = " " + s5.PadLeft(6, ' ');
                                    }
                                    s6 = string.Format("{0:F1}", dETemp[3, 2, i]);
                                    if (s6.Length > 6)
                                    {
                                        s6 = " " + s6.Substring(s6.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s6 = " " + s6.PadLeft(6, ' ');
                                    }
                                    s7 = string.Format("{0:F1}", dETemp[2, 3, i]);
                                    if (s7.Length > 6)
                                    {
                                        s7 = " " + s7.Substring(s7.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s7 = " " + s7.PadLeft(6, ' ');
                                    }
                                    s8 = string.Format("{0:F1}", dETemp[1, 2, i]);
                                    if (s8.Length > 6)
                                    {
                                        s8 = " " + s8.Substring(s8.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s8 = " " + s8.PadLeft(6, ' ');
                                    }
                                    s9 = string.Format("{0:F1}", dETemp[2, 2, i]);
                                    if (s9.Length > 6)
                                    {
                                        s9 = " " + s9.Substring(s9.Length - 6, 6);
                                    }
                                    else
                                    {
                                        s9 = " " + s9.PadLeft(6, ' ');
                                    }
                                }
                                s = s + s1 + s2 + s3 + s4 + s5 + s6 + s7 + s8 + s9;

                                frm7.listBox1.Items.Add(s);
                            }
                        }
                    }

                    // EndUpdate closes the loop's update pass before the row count is read and
                    // selection starts.
                    frm7.listBox1.EndUpdate();

                    m = frm7.listBox1.Items.Count;

                    // Reselection runs only when both a stored element set and at least one row
                    // exist. With no rows, the nested loops would have nothing to match.
                    if ((iNElemSet != 0) & (m != 0))
                    {
                        // The wait cursor and bSelectList1 stay set for the whole programmatic
                        // selection, and both are reset afterwards. Any code that reads
                        // bSelectList1 during these SetSelected calls sees it as true.
                        WaitCursor(true, 0);
                        bSelectList1 = true;

                        frm7.listBox1.BeginUpdate();
                        // For each stored element number, every row is scanned from the top until
                        // the first match, so the cost is up to iNElemSet × m parses. A number
                        // with no row, for example an element without a material in mode 2, is
                        // skipped silently.
                        for (i = 1; i <= iNElemSet; i++)
                        {
                            for (j = 0; j <= m - 1; j++)
                            {
                                // int.Parse accepts the leading spaces of the 8-character field.
                                // For example, "      12" yields 12, which is compared with the
                                // stored element number.
                                k = int.Parse(frm7.listBox1.Items[j].ToString().Substring(0, 8));
                                if (k == iElemSet[i])
                                {
                                    frm7.listBox1.SetSelected(j, true);
                                    break;
                                }
                            }
                        }
                        frm7.listBox1.EndUpdate();

                        bSelectList1 = false;
                        WaitCursor(false, 0);
                    }
                }
                else
                {
                    // Mode 5 lists coefficient entries 1..iNumHT. Each row's first column is taken
                    // from iCoeffN[5, i], which the header labels as the element number, not from
                    // the loop index.
                    for (i = 1; i <= iNumHT; i++)
                    {
                        s = iCoeffN[5, i].ToString();
                        if (s.Length > 8)
                        {
                            s = s.Substring(s.Length - 8, 8);
                        }
                        else
                        {
                            s = s.PadLeft(8, ' ');
                        }

                        // The edge number gets five leading spaces and no fixed width. Reselection
                        // reads characters 8 to 15, so this field plus the start of the next
                        // column must fall within that slice.
                        s1 = "     " + iCoeffN[2, i].ToString();

                        // Type 1 rows show an "h" marker and two values, dCoeffH[1, i] and
                        // dCoeffH[2, i], with the same sign padding to 12 characters used for the
                        // other E3 columns.
                        if (iCoeffN[1, i] == 1)
                        {
                            s2 = "     " + "h";
                            s3 = " " + string.Format("{0:E3}", dCoeffH[1, i]);
                            if (s3.Length == 11)
                            {
                                s3 = " " + s3;
                            }

                            s4 = " " + string.Format("{0:E3}", dCoeffH[2, i]);
                            if (s4.Length == 11)
                            {
                                s4 = " " + s4;
                            }

                        }
                        else if (iCoeffN[1, i] == 2)
                        {
                            // Type 2 rows show a "Q" marker and only one value. The second value
                            // column is filled with blanks.
                            s2 = "     " + "Q";
                            s3 = " " + string.Format("{0:E3}", dCoeffH[1, i]);
                            if (s3.Length == 11)
                            {
                                s3 = " " + s3;
                            }
                            // The blank string is 11 characters, so the length check pads it to
                            // 12, matching the width of a filled value column so the color column
                            // still lines up.
                            s4 = "           ";
                            if (s4.Length == 11)
                            {
                                s4 = " " + s4;
                            }
                        }

                        // The color code from iCoeffN[4, i] is trimmed to its last two characters
                        // and right-aligned in three, as in mode 6.
                        s5 = iCoeffN[4, i].ToString();
                        if (s5.Length > 2)
                        {
                            s5 = s5.Substring(s5.Length - 2, 2);
                        }
                        switch (s5.Length)
                        {
                            case 1:
                                s5 = "" + "  " + s5;
                                break;
                            case 2:
                                s5 = "" + " " + s5;
                                break;
                        }

                        s = s + s1 + s2 + s3 + s4 + s5;
                        frm7.listBox1.Items.Add(s);
                    }
                    frm7.listBox1.EndUpdate();

                    m = frm7.listBox1.Items.Count;

                    // Edge rows are reselected only when both the element number and the edge
                    // number match a stored pair (iEdgeSet1[i], iEdgeSet2[i]).
                    if ((iNEdgeSet != 0) & (m != 0))
                    {
                        WaitCursor(true, 0);
                        bSelectList1 = true;

                        frm7.listBox1.BeginUpdate();
                        for (i = 1; i <= iNEdgeSet; i++)
                        {
                            for (j = 0; j <= m - 1; j++)
                            {
                                k = int.Parse(frm7.listBox1.Items[j].ToString().Substring(0, 8));
                                // For a row built from element 40 and edge 3, characters 8 to 15
                                // are "     3" followed by the first two spaces of "     h".
                                // int.Parse trims the surrounding spaces and returns 3.
                                l = int.Parse(frm7.listBox1.Items[j].ToString().Substring(8, 8));

                                if ((k == iEdgeSet1[i]) & (l == iEdgeSet2[i]))
                                {
                                    frm7.listBox1.SetSelected(j, true);
                                    break;
                                }
                            }
                        }
                        frm7.listBox1.EndUpdate();

                        bSelectList1 = false;
                        WaitCursor(false, 0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds listBox2 for the current iNodeList mode: 1 coordinates, 2 restraints, 3 ties, 4
        /// loads, 5 nodal values, 6 nodal generation. Modes other than 3 loop over nodes 1..iNP,
        /// restore iNodeSet and return early. Mode 3 instead runs the tie section at the end, which
        /// lists iNTie entries and restores iTieSet.
        /// </summary>
        public void NList()
        {
            // As in EList, any exception is caught and discarded here, leaving the list as far as
            // it got.
            try
            {
                int i;
                int j;
                int k;
                int l;
                int m;
                string s;

                string s1 = "";
                string s2 = "";
                string s3 = "";
                string s4 = "";

                // Each mode sets its own header text in label2 and its own count in label5, for
                // example iNP nodes or iNB restrained nodes.
                if (iNodeList == 1)
                {
                    frm7.label2.Text = "節点NO        x座標             y座標";
                    frm7.label5.Text = iNP.ToString();
                }
                else if (iNodeList == 2)
                {
                    frm7.label2.Text = "節点NO  x拘束 y拘束     U           V";
                    frm7.label5.Text = iNB.ToString();
                }
                else if (iNodeList == 3)
                {
                    frm7.label2.Text = "ﾀｲｲﾝｸﾞNO 拘束    N1      N2";
                    frm7.label5.Text = iNTie.ToString();
                }
                else if (iNodeList == 4)
                {
                    frm7.label2.Text = "節点NO     x荷重       y荷重";
                    frm7.label5.Text = iNF.ToString();
                }
                else if (iNodeList == 5)
                {
                    // The wording of the nodal value column depends on iYougo 0 to 4. Any other
                    // value leaves label2 unchanged from before.
                    if (iYougo == 0)
                    {
                        frm7.label2.Text = "節点NO     温度     ｶﾗｰ";
                    }
                    else if (iYougo == 1)
                    {
                        frm7.label2.Text = "節点NO     電位     ｶﾗｰ";
                    }
                    else if (iYougo == 2)
                    {
                        frm7.label2.Text = "節点NO     濃度     ｶﾗｰ";
                    }
                    else if (iYougo == 3)
                    {
                        frm7.label2.Text = "節点NO     電圧     ｶﾗｰ";
                    }
                    else if (iYougo == 4)
                    {
                        frm7.label2.Text = "節点NO    ﾎﾟﾃﾝｼｬﾙ   ｶﾗｰ";
                    }
                    frm7.label5.Text = iNNV.ToString();
                }
                else if (iNodeList == 6)
                {
                    if (iYougo == 0)
                    {
                        frm7.label2.Text = "節点NO     発熱     ｶﾗｰ";
                    }
                    else if (iYougo == 1)
                    {
                        frm7.label2.Text = "節点NO     電荷     ｶﾗｰ";
                    }
                    else if (iYougo == 2)
                    {
                        frm7.label2.Text = "節点NO     生成     ｶﾗｰ";
                    }
                    else if (iYougo == 3)
                    {
                        frm7.label2.Text = "節点NO     電流     ｶﾗｰ";
                    }
                    else if (iYougo == 4)
                    {
                        frm7.label2.Text = "節点NO     電流     ｶﾗｰ";
                    }
                    frm7.label5.Text = iNNG.ToString();
                }
                // The list is always cleared before filling, whatever the mode.
                frm7.listBox2.Items.Clear();

                frm7.listBox2.BeginUpdate();

                // The coordinate text boxes are emptied on each call. They are refilled only if a
                // stored node selection is restored below.
                frm7.textBox1.Text = "";
                frm7.textBox2.Text = "";

                // Tie mode has no per-node rows, so this update pass is closed at once and control
                // falls through to the tie section after this if/else.
                if (iNodeList == 3)
                {
                    frm7.listBox2.EndUpdate();
                }
                else
                {
                    // Node arrays are 1-based, and the row number is the node number padded to 8
                    // characters, just as element numbers are in EList.
                    for (i = 1; i <= iNP; i++)
                    {
                        s = i.ToString();
                        if (s.Length > 8)
                        {
                            s = s.Substring(s.Length - 8, 8);
                        }
                        else
                        {
                            s = s.PadLeft(8, ' ');
                        }
                        // Mode 1 lists every node. "{0:E10}" gives 11 significant digits; for
                        // example, 12.5 becomes "1.2500000000E+001" (17 characters), which the
                        // leading space and the length check bring to 19. A negative value is
                        // already 19.
                        if ((iNodeList == 1))
                        {
                            s1 = " " + string.Format("{0:E10}", dXX[i]);
                            if (s1.Length == 18)
                            {
                                s1 = " " + s1;
                            }

                            s2 = "  " + string.Format("{0:E10}", dYY[i]);
                            if (s2.Length == 18)
                            {
                                s2 = " " + s2;
                            }

                            s = s + s1 + s2;
                            frm7.listBox2.Items.Add(s);

                        }
                        else if (iNodeList == 2)
                        {
                            // Only nodes restrained in x or y get a row, meaning iIB[2, i] or
                            // iIB[3, i] equals 1. Fully free nodes are omitted.
                            if ((iIB[2, i] == 1) | (iIB[3, i] == 1))
                            {
                                // An "F" marker and the "----" placeholder are both 5 characters
                                // wide, so the restraint columns align whichever direction is
                                // fixed.
                                if (iIB[2, i] == 1)
                                {
                                    s1 = "" + "   " + "F ";
                                }
                                else
                                {
                                    s1 = "" + " " + "----";
                                }

                                if (iIB[3, i] == 1)
                                {
                                    s2 = "   " + "F ";
                                }
                                else
                                {
                                    s2 = "" + " " + "----";
                                }

                                // Both prescribed values dIBX and dIBY are printed for every
                                // listed node, including the value for a direction that is not
                                // restrained.
                                s3 = " " + string.Format("{0:E3}", dIBX[i]);
                                if (s3.Length == 11)
                                {
                                    s3 = " " + s3;
                                }
                                s4 = " " + string.Format("{0:E3}", dIBY[i]);
                                if (s4.Length == 11)
                                {
                                    s4 = " " + s4;
                                }
                                s = s + s1 + s2 + s3 + s4;
                                frm7.listBox2.Items.Add(s);
                            }

                        }
                        else if (iNodeList == 4)
                        {
                            // Mode 4 lists only nodes whose bSFXY flag is set, with loads dFX and
                            // dFY padded to 12 characters regardless of sign.
                            if (bSFXY[i] == true)
                            {
                                s1 = " " + string.Format("{0:E3}", dFX[i]);
                                if (s1.Length == 11)
                                {
                                    s1 = " " + s1;
                                }
                                s2 = " " + string.Format("{0:E3}", dFY[i]);
                                if (s2.Length == 11)
                                {
                                    s2 = " " + s2;
                                }
                                s = s + s1 + s2;
                                frm7.listBox2.Items.Add(s);
                            }

                        }
                        else if (iNodeList == 5)
                        {
                            // Mode 5 lists only nodes whose bSNTemp flag is set. The color code
                            // from iCNTemp is trimmed to two characters and right-aligned in
                            // three.
                            if (bSNTemp[i] == true)
                            {
                                s1 = " " + string.Format("{0:E3}", dNTemp[i]);
                                if (s1.Length == 11)
                                {
                                    s1 = " " + s1;
                                }

                                s2 = iCNTemp[i].ToString();
                                if (s2.Length > 2)
                                {
                                    s2 = s2.Substring(s2.Length - 2, 2);
                                }
                                switch (s2.Length)
                                {
                                    case 1:
                                        s2 = "" + "  " + s2;
                                        break;
                                    case 2:
                                        s2 = "" + " " + s2;
                                        break;
                                }
                                s = s + s1 + s2;

                                frm7.listBox2.Items.Add(s);
                            }

                        }
                        else if (iNodeList == 6)
                        {
                            // Mode 6 lists only nodes whose bSNGen flag is set, showing the value
                            // from dNGen and the color code from iCNGen.
                            if (bSNGen[i] == true)
                            {
                                s1 = " " + string.Format("{0:E3}", dNGen[i]);
                                if (s1.Length == 11)
                                {
                                    s1 = " " + s1;
                                }
                                s2 = iCNGen[i].ToString();
                                if (s2.Length > 2)
                                {
                                    s2 = s2.Substring(s2.Length - 2, 2);
                                }
                                switch (s2.Length)
                                {
                                    case 1:
                                        s2 = "" + "  " + s2;
                                        break;
                                    case 2:
                                        s2 = "" + " " + s2;
                                        break;
                                }
                                s = s + s1 + s2;
                                frm7.listBox2.Items.Add(s);
                            }
                        }
                    }
                    frm7.listBox2.EndUpdate();

                    m = frm7.listBox2.Items.Count;

                    // Stored node numbers are matched against the first 8 characters of each row,
                    // so the same reselection works in every node mode, whichever nodes were
                    // listed.
                    if ((iNNodeSet != 0) & (m != 0))
                    {
                        WaitCursor(true, 0);
                        bSelectList1 = true;

                        frm7.listBox2.BeginUpdate();
                        for (i = 1; i <= iNNodeSet; i++)
                        {
                            for (j = 0; j <= m - 1; j++)
                            {
                                k = int.Parse(frm7.listBox2.Items[j].ToString().Substring(0, 8));
                                if (k == iNodeSet[i])
                                {
                                    frm7.listBox2.SetSelected(j, true);
                                    break;
                                }
                            }
                        }
                        frm7.listBox2.EndUpdate();

                        bSelectList1 = false;

                        // ListBox.Text holds the text of the current selection, so a length of at
                        // least 8 means some row is selected. Its node number is parsed back and
                        // the node's coordinates are shown at E10 precision, even when the list
                        // shows a non-coordinate mode.
                        if (frm7.listBox2.Text.Length >= 8)
                        {
                            l = int.Parse(frm7.listBox2.Text.Substring(0, 8));
                            frm7.textBox1.Text = string.Format("{0:E10}", dXX[l]);
                            frm7.textBox2.Text = string.Format("{0:E10}", dYY[l]);

                        }

                        WaitCursor(false, 0);
                    }
                    // Returning here keeps the tie section below reachable only from mode 3.
                    return;
                }

                // The tie section opens its own update pass, because the one opened earlier was
                // already closed in the mode 3 branch.
                frm7.listBox2.BeginUpdate();

                // One row per tie, numbered by its index 1..iNTie rather than by a node number.
                for (i = 1; i <= iNTie; i++)
                {
                    s = i.ToString();
                    if (s.Length > 8)
                    {
                        s = s.Substring(s.Length - 8, 8);
                    }
                    else
                    {
                        s = s.PadLeft(8, ' ');
                    }
                    // A restraint code of 1 prints "U" and 2 prints "V", each padded to 5
                    // characters.
                    if (iTieNode[3, i] == 1)
                    {
                        s1 = "" + "   " + "U ";
                    }
                    else if (iTieNode[3, i] == 2)
                    {
                        s1 = "" + "   " + "V ";
                    }

                    // Both tied node numbers are right-aligned in 8 characters with no separating
                    // space. The number's padding keeps the two apart, making a row 8 + 5 + 8 + 8
                    // = 29 characters.
                    s2 = iTieNode[1, i].ToString();
                    if (s2.Length > 8)
                    {
                        s2 = s2.Substring(s2.Length - 8, 8);
                    }
                    else
                    {
                        s2 = s2.PadLeft(8, ' ');
                    }
                    s3 = iTieNode[2, i].ToString();
                    if (s3.Length > 8)
                    {
                        s3 = s3.Substring(s3.Length - 8, 8);
                    }
                    else
                    {
                        s3 = s3.PadLeft(8, ' ');
                    }
                    s = s + s1 + s2 + s3;

                    frm7.listBox2.Items.Add(s);
                }

                frm7.listBox2.EndUpdate();

                m = frm7.listBox2.Items.Count;

                // Stored tie indices in iTieSet are matched against each row's leading number,
                // using the same scan, flag and wait-cursor bracket as the other lists.
                if ((iNTieSet != 0) & (m != 0))
                {
                    WaitCursor(true, 0);
                    bSelectList1 = true;

                    frm7.listBox2.BeginUpdate();
                    for (i = 1; i <= iNTieSet; i++)
                    {
                        for (j = 0; j <= m - 1; j++)
                        {
                            k = int.Parse(frm7.listBox2.Items[j].ToString().Substring(0, 8));
                            if (k == iTieSet[i])
                            {
                                frm7.listBox2.SetSelected(j, true);
                                break;
                            }
                        }
                    }
                    frm7.listBox2.EndUpdate();
                    bSelectList1 = false;
                    WaitCursor(false, 0);
                }

            }
            catch
            {
            }
        }

    }
}
