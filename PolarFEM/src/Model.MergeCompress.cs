/*
 * Cleans up the quadrilateral mesh kept in the Model's shared 1-based arrays, where iINode holds 4
 * corner node numbers per element, or 8 corner and midside node numbers when bOrder2nd is set. One
 * routine moves chosen nodes toward the area-weighted centroid of the elements around them. Two
 * routines merge nearby nodes, either model-wide or within a range of elements, by pointing iINode
 * and the tie pairs at a surviving node. Two compactors clean the tables: bCompNode removes nodes
 * that no element references, and bCompElem removes elements whose node entries are all zero. Both
 * renumber the references and zero the freed slots up to iReNP or iReNE.
 */
using System;

namespace PolarFEM
{
    public partial class Model:V
    {
        /// <summary>
        /// Moves each node listed in iNodeSet (count iNNodeSet) to the area-weighted mean of the
        /// centroids of the elements that contain it, and repeats the sweep as many times as the
        /// number typed in frm2.textBox14. On a bad count it sets Error to true and returns 0; on
        /// success Error keeps whatever value the caller passed. The return value is the number of
        /// node moves summed over all sweeps, divided by the sweep count.
        /// </summary>
        public int iSmoozing(ref bool Error)
        {
            WaitCursor(true, 0);

            frm1.statusBarPanel4.Text = "節点のスムージングをしています...";
            WriteLog();

            // Processes pending window messages so the status text is shown before the long loops
            // start.
            System.Windows.Forms.Application.DoEvents();

            bool bFind = false;
            int i, j, n, n1, n2;
            double dSmooth;
            int NSmooth;
            int i0 = 0;
            int j1, j2, j3, j4, j5, j6, j7, j8;
            double x0, y0;
            double x, y;
            double x1, y1, x2, y2;
            double x3, x4;
            double dArea1, dArea2;
            // NPN[j] counts the distinct elements that contain the j-th set node; bSOL flags nodes
            // on an outline edge, and those nodes are held fixed.
            int[] NPN = new int[iNP + 1];
            bool[] bSOL = new bool[iNP + 1];

            int NumMem = 10;

            try
            {
                dSmooth = double.Parse(frm2.textBox14.Text);
                // Accepts only whole numbers of at least 1. "3" gives three sweeps, "2.5" fails
                // the fraction test and "0" fails the lower bound; text that double.Parse rejects
                // lands in the catch and gets the same message.
                if (dSmooth - (int)dSmooth > 0d || dSmooth < 1d)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "スムージングを中止しました.スムージング回数が正しくありません.正の整数とする必要があります.";
                    WriteLog();
                    WaitCursor(false, 0);
                    return 0;
                }
                NSmooth = (int)dSmooth;
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "スムージングを中止しました.スムージング回数が正しくありません.正の整数とする必要があります.";
                WriteLog();
                WaitCursor(false, 0);
                return 0;
            }

            // Reached only after the count is valid, so a rejected count returns before any backup
            // is taken or any coordinate changes.
            BackUPSave("節点ｽﾑｰｼﾞﾝｸﾞ");

            // mdraw.Outline is called only when the outline is held fixed, because bInEdge is read
            // only on that path to build bSOL.
            if (!bSmooOutline)
            {
                mdraw.Outline();
            }

            if (!bOrder2nd)
            {
                n = 4;
            }
            else
            {
                n = 8;
            }

            NumMem = 10;
            // NE_Set[node, k] for k = 1..NPN lists the elements around that node. Rows are indexed
            // by node number, not by position in the set, so later reads use NE_Set[iNodeSet[j],
            // ...].
            int[,] NE_Set = new int[iNP + 1, NumMem + 1];

            // For each set node, gathers the elements that contain it. The bSOL marking inside
            // this loop depends only on the elements, so every j sets the same flags.
            for (j = 1; j <= iNNodeSet; j++)
            {
                NPN[j] = 0;
                if (!bSmooOutline)
                {
                    for (i = 1; i <= iNE; i++)
                    {
                        // An edge whose bInEdge flag is false counts as outline. Edge k joins
                        // corners k and k+1 (edge 4 wraps back to corner 1), and for second-order
                        // elements its midside node is 4+k; all of these go into bSOL.
                        if (!bInEdge[1, i])
                        {
                            bSOL[iINode[1, i]] = true;
                            bSOL[iINode[2, i]] = true;
                            if (bOrder2nd)
                            {
                                bSOL[iINode[5, i]] = true;
                            }
                        }
                        if (!bInEdge[2, i])
                        {
                            bSOL[iINode[2, i]] = true;
                            bSOL[iINode[3, i]] = true;
                            if (bOrder2nd)
                            {
                                bSOL[iINode[6, i]] = true;
                            }
                        }
                        if (!bInEdge[3, i])
                        {
                            bSOL[iINode[3, i]] = true;
                            bSOL[iINode[4, i]] = true;
                            if (bOrder2nd)
                            {
                                bSOL[iINode[7, i]] = true;
                            }
                        }
                        if (!bInEdge[4, i])
                        {
                            bSOL[iINode[4, i]] = true;
                            bSOL[iINode[1, i]] = true;
                            if (bOrder2nd)
                            {
                                bSOL[iINode[8, i]] = true;
                            }
                        }
                    }
                }
                for (i = 1; i <= iNE; i++)
                {
                    for (n1 = 1; n1 <= n; n1++)
                    {
                        if (iINode[n1, i] == iNodeSet[j])
                        {
                            bFind = false;
                            // Skips an element that is already recorded, which happens when the
                            // node appears more than once in one element's node list, as with a
                            // collapsed edge.
                            for (n2 = 1; n2 <= NPN[j]; n2++)
                            {
                                if (NE_Set[iNodeSet[j], n2] == i)
                                {
                                    bFind = true;
                                }
                            }
                            if (!bFind)
                            {
                                NE_Set[iNodeSet[j], NPN[j] + 1] = i;

                                NPN[j] = NPN[j] + 1;
                                // When the count reaches NumMem, the width grows by one before the
                                // next store. With NumMem 10, the tenth element raises it to 11
                                // before an eleventh element would be written at column 11.
                                if (NPN[j] > NumMem - 1)
                                {
                                    NumMem = NumMem + 1;
                                    ReDim2i(ref NE_Set, iNP + 1, NumMem, NumMem + 1);
                                }
                            }
                        }
                    }
                }
            }
            // Sized after NE_Set has reached its final width, so its columns line up with the
            // element slots. An entry turns true when that element was treated as collapsed, and
            // it is never cleared between sweeps.
            bool[,] bElemNodeSet = new bool[iNP + 1, NumMem + 1];

            // Coordinates are overwritten in place, so a node moved earlier in a sweep already
            // passes its new position on to the nodes processed after it.
            for (int SM_kk = 1; SM_kk <= NSmooth; SM_kk++)
            {
                for (j = 1; j <= iNNodeSet; j++)
                {
                    i = iNodeSet[j];
                    if (NPN[j] != 0)
                    {
                        // Outline nodes are held unless outline smoothing (hidden checkBox5 外周も対象)
                        // is on; then bSOL is all false and every node in the set may move.
                        if (bSmooOutline || !bSOL[i])
                        {
                            // x and y accumulate centroid times area, and dArea2 accumulates the
                            // total area, over the node's elements.
                            x = 0d;
                            y = 0d;
                            dArea2 = 0d;
                            for (j1 = 1; j1 <= NPN[j]; j1++)
                            {
                                if (bOrder2nd)
                                {
                                    x0 = 0d;
                                    y0 = 0d;
                                    int i1 = iINode[1, NE_Set[i, j1]];
                                    int i2 = iINode[2, NE_Set[i, j1]];
                                    int i3 = iINode[3, NE_Set[i, j1]];
                                    int i4 = iINode[4, NE_Set[i, j1]];
                                    int i5 = iINode[5, NE_Set[i, j1]];
                                    int i6 = iINode[6, NE_Set[i, j1]];
                                    int i7 = iINode[7, NE_Set[i, j1]];
                                    int i8 = iINode[8, NE_Set[i, j1]];
                                    // In a second-order element whose corner 1, corner 2 and
                                    // midside 5 coincide within dSmall, edge 1-2 has collapsed to
                                    // a point. Its centroid is then the mean of the six distinct
                                    // nodes, leaving out corner 2 and midside 5. The next three
                                    // tests do the same for edges 2-3, 3-4 and 4-1, and each one
                                    // marks the element for the midside reset after the sweep.
                                    if (Math.Abs(dXX[i1] - dXX[i2]) < dSmall & Math.Abs(dYY[i1] - dYY[i2]) < dSmall & Math.Abs(dXX[i5] - dXX[i2]) < dSmall & Math.Abs(dYY[i5] - dYY[i2]) < dSmall)
                                    {
                                        x0 = (dXX[i1] + dXX[i3] + dXX[i4] + dXX[i6] + dXX[i7] + dXX[i8]) / 6d;
                                        y0 = (dYY[i1] + dYY[i3] + dYY[i4] + dYY[i6] + dYY[i7] + dYY[i8]) / 6d;
                                        bElemNodeSet[i, j1] = true;
                                    }
                                    else if (Math.Abs(dXX[i2] - dXX[i3]) < dSmall & Math.Abs(dYY[i2] - dYY[i3]) < dSmall & Math.Abs(dXX[i6] - dXX[i3]) < dSmall & Math.Abs(dYY[i6] - dYY[i3]) < dSmall)
                                    {
                                        x0 = (dXX[i3] + dXX[i4] + dXX[i1] + dXX[i5] + dXX[i7] + dXX[i8]) / 6d;
                                        y0 = (dYY[i3] + dYY[i4] + dYY[i1] + dYY[i5] + dYY[i7] + dYY[i8]) / 6d;
                                        bElemNodeSet[i, j1] = true;
                                    }
                                    else if (Math.Abs(dXX[i3] - dXX[i4]) < dSmall & Math.Abs(dYY[i3] - dYY[i4]) < dSmall & Math.Abs(dXX[i7] - dXX[i4]) < dSmall & Math.Abs(dYY[i7] - dYY[i4]) < dSmall)
                                    {
                                        x0 = (dXX[i1] + dXX[i2] + dXX[i3] + dXX[i5] + dXX[i6] + dXX[i8]) / 6d;
                                        y0 = (dYY[i1] + dYY[i2] + dYY[i3] + dYY[i5] + dYY[i6] + dYY[i8]) / 6d;
                                        bElemNodeSet[i, j1] = true;
                                    }
                                    else if (Math.Abs(dXX[i4] - dXX[i1]) < dSmall & Math.Abs(dYY[i4] - dYY[i1]) < dSmall & Math.Abs(dXX[i8] - dXX[i1]) < dSmall & Math.Abs(dYY[i8] - dYY[i1]) < dSmall)
                                    {
                                        x0 = (dXX[i1] + dXX[i2] + dXX[i3] + dXX[i5] + dXX[i6] + dXX[i7]) / 6d;
                                        y0 = (dYY[i1] + dYY[i2] + dYY[i3] + dYY[i5] + dYY[i6] + dYY[i7]) / 6d;
                                        bElemNodeSet[i, j1] = true;
                                    }
                                    else
                                    {
                                        // An ordinary element uses the plain mean of all eight
                                        // nodes.
                                        x0 = (dXX[i1] + dXX[i2] + dXX[i3] + dXX[i4] + dXX[i5] + dXX[i6] + dXX[i7] + dXX[i8]) / 8d;
                                        y0 = (dYY[i1] + dYY[i2] + dYY[i3] + dYY[i4] + dYY[i5] + dYY[i6] + dYY[i7] + dYY[i8]) / 8d;
                                    }
                                    // Each term is a shoelace triangle area. The four corner
                                    // triangles (1,5,8), (5,2,6), (6,3,7), (7,4,8) and the two
                                    // inner triangles (5,6,8), (6,7,8) together tile the element
                                    // when its sides are straight. Taking absolute values makes
                                    // the weight independent of node order.
                                    x1 = 0.5 * (dXX[i1] * dYY[i5] + dXX[i5] * dYY[i8] + dXX[i8] * dYY[i1] - dXX[i1] * dYY[i8] - dXX[i5] * dYY[i1] - dXX[i8] * dYY[i5]);
                                    x2 = 0.5 * (dXX[i5] * dYY[i2] + dXX[i2] * dYY[i6] + dXX[i6] * dYY[i5] - dXX[i5] * dYY[i6] - dXX[i2] * dYY[i5] - dXX[i6] * dYY[i2]);
                                    x3 = 0.5 * (dXX[i6] * dYY[i3] + dXX[i3] * dYY[i7] + dXX[i7] * dYY[i6] - dXX[i6] * dYY[i7] - dXX[i3] * dYY[i6] - dXX[i7] * dYY[i3]);
                                    x4 = 0.5 * (dXX[i7] * dYY[i4] + dXX[i4] * dYY[i8] + dXX[i8] * dYY[i7] - dXX[i7] * dYY[i8] - dXX[i4] * dYY[i7] - dXX[i8] * dYY[i4]);
                                    y1 = 0.5 * (dXX[i5] * dYY[i6] + dXX[i6] * dYY[i8] + dXX[i8] * dYY[i5] - dXX[i5] * dYY[i8] - dXX[i6] * dYY[i5] - dXX[i8] * dYY[i6]);
                                    y2 = 0.5 * (dXX[i6] * dYY[i7] + dXX[i7] * dYY[i8] + dXX[i8] * dYY[i6] - dXX[i6] * dYY[i8] - dXX[i7] * dYY[i6] - dXX[i8] * dYY[i7]);
                                    dArea1 = Math.Abs(x1) + Math.Abs(x2) + Math.Abs(x3) + Math.Abs(x4) + Math.Abs(y1) + Math.Abs(y2);
                                    dArea2 += dArea1;
                                    x += x0 * dArea1;
                                    y += y0 * dArea1;
                                }
                                else
                                {
                                    x0 = 0d;
                                    y0 = 0d;
                                    int i1 = iINode[1, NE_Set[i, j1]];
                                    int i2 = iINode[2, NE_Set[i, j1]];
                                    int i3 = iINode[3, NE_Set[i, j1]];
                                    int i4 = iINode[4, NE_Set[i, j1]];
                                    // For four-node elements, a coincident corner pair collapses
                                    // the quad to a triangle, whose centroid is the mean of its
                                    // three distinct corners. Unlike the eight-node case, these
                                    // elements are not marked.
                                    if (Math.Abs(dXX[i1] - dXX[i2]) < dSmall & Math.Abs(dYY[i1] - dYY[i2]) < dSmall)
                                    {
                                        x0 = (dXX[i1] + dXX[i3] + dXX[i4]) / 3d;
                                        y0 = (dYY[i1] + dYY[i3] + dYY[i4]) / 3d;
                                    }
                                    else if (Math.Abs(dXX[i2] - dXX[i3]) < dSmall & Math.Abs(dYY[i2] - dYY[i3]) < dSmall)
                                    {
                                        x0 = (dXX[i2] + dXX[i4] + dXX[i1]) / 3d;
                                        y0 = (dYY[i2] + dYY[i4] + dYY[i1]) / 3d;
                                    }
                                    else if (Math.Abs(dXX[i3] - dXX[i4]) < dSmall & Math.Abs(dYY[i3] - dYY[i4]) < dSmall)
                                    {
                                        x0 = (dXX[i3] + dXX[i1] + dXX[i2]) / 3d;
                                        y0 = (dYY[i3] + dYY[i1] + dYY[i2]) / 3d;
                                    }
                                    else if (Math.Abs(dXX[i4] - dXX[i1]) < dSmall & Math.Abs(dYY[i4] - dYY[i1]) < dSmall)
                                    {
                                        x0 = (dXX[i1] + dXX[i2] + dXX[i3]) / 3d;
                                        y0 = (dYY[i1] + dYY[i2] + dYY[i3]) / 3d;
                                    }
                                    else
                                    {
                                        x0 = 0.25 * (dXX[i1] + dXX[i2] + dXX[i3] + dXX[i4]);
                                        y0 = 0.25 * (dYY[i1] + dYY[i2] + dYY[i3] + dYY[i4]);
                                    }
                                    // Splits the quad along diagonal 2-4 into triangles (1,2,4)
                                    // and (2,3,4). For the unit square with corners (0,0), (1,0),
                                    // (1,1), (0,1), each triangle gives 0.5, so the weight is 1.
                                    x1 = 0.5 * (dXX[i1] * dYY[i2] + dXX[i2] * dYY[i4] + dXX[i4] * dYY[i1] - dXX[i1] * dYY[i4] - dXX[i2] * dYY[i1] - dXX[i4] * dYY[i2]);
                                    x2 = 0.5 * (dXX[i2] * dYY[i3] + dXX[i3] * dYY[i4] + dXX[i4] * dYY[i2] - dXX[i2] * dYY[i4] - dXX[i3] * dYY[i2] - dXX[i4] * dYY[i3]);
                                    dArea1 = Math.Abs(x1) + Math.Abs(x2);
                                    dArea2 += dArea1;
                                    x += x0 * dArea1;
                                    y += y0 * dArea1;
                                }
                            }
                            // The new position is the area-weighted mean of the centroids, so at
                            // least one surrounding element must have nonzero area. Example: two
                            // elements with areas 1 and 3 and centroids (0,0) and (2,2) give (0·1
                            // + 2·3)/4 = 1.5 for both x and y.
                            x /= dArea2;
                            y /= dArea2;

                            dXX[i] = x;
                            dYY[i] = y;

                            // i0 counts node moves across all sweeps.
                            i0 = i0 + 1;
                        }
                    }
                }
                // After each sweep, the midside nodes of elements marked as collapsed are put back
                // at the midpoint of their two corners, so they follow the moved corners. Midside
                // nodes flagged in bSOL keep their place.
                if (bOrder2nd)
                {
                    for (j = 1; j <= iNNodeSet; j++)
                    {
                        i = iNodeSet[j];
                        if (NPN[j] != 0)
                        {
                            for (n1 = 1; n1 <= NPN[j]; n1++)
                            {
                                if (bElemNodeSet[i, n1])
                                {
                                    j1 = iINode[1, NE_Set[i, n1]];
                                    j2 = iINode[2, NE_Set[i, n1]];
                                    j3 = iINode[3, NE_Set[i, n1]];
                                    j4 = iINode[4, NE_Set[i, n1]];
                                    j5 = iINode[5, NE_Set[i, n1]];
                                    j6 = iINode[6, NE_Set[i, n1]];
                                    j7 = iINode[7, NE_Set[i, n1]];
                                    j8 = iINode[8, NE_Set[i, n1]];
                                    if (!bSOL[j5])
                                    {
                                        dXX[j5] = 0.5 * (dXX[j1] + dXX[j2]);
                                        dYY[j5] = 0.5 * (dYY[j1] + dYY[j2]);
                                    }
                                    if (!bSOL[j6])
                                    {
                                        dXX[j6] = 0.5 * (dXX[j2] + dXX[j3]);
                                        dYY[j6] = 0.5 * (dYY[j2] + dYY[j3]);
                                    }
                                    if (!bSOL[j7])
                                    {
                                        dXX[j7] = 0.5 * (dXX[j3] + dXX[j4]);
                                        dYY[j7] = 0.5 * (dYY[j3] + dYY[j4]);
                                    }
                                    if (!bSOL[j8])
                                    {
                                        dXX[j8] = 0.5 * (dXX[j4] + dXX[j1]);
                                        dYY[j8] = 0.5 * (dYY[j4] + dYY[j1]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            {
                // Integer division turns the total into moves per sweep; for 2 sweeps that move 5
                // nodes each, i0 goes from 10 to 5.
                i0 = i0 / NSmooth;
                if (bShowEList)
                {
                    EList();
                    NList();
                }
            }
            // Marks the model as changed once the sweeps finish; EList and NList run above only
            // when bShowEList is set.
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false, 0);

            return i0;
        }

        /// <summary>
        /// Deletes every element whose node entries are all zero and shifts the survivors down in
        /// their original order, carrying along each per-element array. Heat-transfer entries
        /// (iCoeffN and dCoeffH columns, where row 5 names an element) are cleared for deleted
        /// elements and renumbered for kept ones. Returns true when at least one element was
        /// deleted.
        /// </summary>
        public bool bCompElem()
        {
            bool bComp = false;
            int n0, n1, n2, IE0, ik;

            int NE1 = iNE;
            int iNE0;
            int[] ikc = new int[iNE + 1];
            int[] ik0 = new int[iNE + 1];
            int[] iHTemp = new int[iNE + 1];

            // n[k][e] keeps a copy of each element's original node list, so connectivity is read
            // from the copy while iINode is rewritten.
            int[][] n = new int[9][];
            for (int idx = 1; idx < n.Length; idx++)
            {
                n[idx] = new int[iNE + 1];
            }

            bComp = false;
            if (!bOrder2nd)
            {
                n0 = 4;
            }
            else
            {
                n0 = 8;
            }
            for (IE0 = 1; IE0 <= iNE; IE0++)
            {
                ik0[IE0] = IE0;
                for (n1 = 1; n1 <= n0; n1++)
                {
                    n[n1][IE0] = iINode[n1, IE0];
                }
                ikc[IE0] = 0;
                if (iNumHT != 0)
                {
                    iHTemp[IE0] = 0;
                }
            }
            // iHTemp maps an element to the heat-transfer entry that names it; if two entries name
            // the same element, the later one wins.
            if (iNumHT != 0)
            {
                for (n1 = 1; n1 <= iNumHT; n1++)
                {
                    iHTemp[iCoeffN[5, n1]] = n1;
                }
            }
            for (IE0 = 1; IE0 <= iNE; IE0++)
            {
                n2 = 0;
                for (n1 = 1; n1 <= n0; n1++)
                {
                    if (iINode[n1, IE0] == 0)
                    {
                        n2 = n2 + 1;
                    }
                }
                // Only elements with all n0 entries zero are dropped; an element with any nonzero
                // node stays, even if some of its other entries are zero.
                if (n2 == n0)
                {
                    ikc[IE0] = 1;
                    bComp = true;
                    // The heat-transfer entry tied to a deleted element is cleared in full,
                    // including its element reference in row 5.
                    if (iNumHT != 0 && iHTemp[IE0] != 0)
                    {
                        ik = iHTemp[IE0];
                        dCoeffH[1, ik] = 0d;
                        dCoeffH[2, ik] = 0d;
                        iCoeffN[1, ik] = 0;
                        iCoeffN[2, ik] = 0;
                        iCoeffN[3, ik] = 0;
                        iCoeffN[4, ik] = 0;
                        iCoeffN[5, ik] = 0;
                    }
                }
            }
            // ik0 is rebuilt as the list of kept elements, so ik0[new] = old. Example: with five
            // elements where 2 and 4 are all zero, ik0 becomes 1, 3, 5 and iNE becomes 3.
            iNE0 = 0;
            for (IE0 = 1; IE0 <= iNE; IE0++)
            {
                if (ikc[IE0] == 0)
                {
                    iNE0 = iNE0 + 1;
                    ik0[iNE0] = IE0;
                }
            }
            iNE = iNE0;
            // ik0 rises and ik0[IE0] is never below IE0, so copying each per-element array in
            // place reads every source before it can be overwritten.
            for (IE0 = 1; IE0 <= iNE; IE0++)
            {
                ik = ik0[IE0];
                for (n1 = 1; n1 <= n0; n1++)
                {
                    iINode[n1, IE0] = n[n1][ik];
                }
                iMatM[IE0] = iMatM[ik];
                iMatD[IE0] = iMatD[ik];
                if (bHexpFlag)
                {
                    for (n2 = 1; n2 <= 3; n2++)
                    {
                        for (n1 = 1; n1 <= 3; n1++)
                        {
                            dETemp[n1, n2, IE0] = dETemp[n1, n2, ik];
                            dETemp0[n1, n2, IE0] = dETemp0[n1, n2, ik];
                        }
                    }
                }
                if (iNNE != 0)
                {
                    dEGen[IE0] = dEGen[ik];
                    bSEGen[IE0] = bSEGen[ik];
                    iCEGen[IE0] = iCEGen[ik];
                }
                if (iNInf != 0)
                {
                    iInfE[IE0] = iInfE[ik];
                }
                if (iNNP != 0)
                {
                    iMatP[IE0] = iMatP[ik];
                }
            }
            // Renumbers the element reference of each heat-transfer entry through an old-to-new
            // table. In the example above, an entry that named old element 5 now names 3.
            if (iNumHT != 0)
            {
                for (n1 = 1; n1 <= NE1; n1++)
                {
                    iHTemp[n1] = 0;
                }
                for (IE0 = 1; IE0 <= iNE; IE0++)
                {
                    iHTemp[ik0[IE0]] = IE0;
                }
                for (n1 = 1; n1 <= iNumHT; n1++)
                {
                    iCoeffN[5, n1] = iHTemp[iCoeffN[5, n1]];
                }
            }
            // Slots past the new count, up to the iReNE capacity, are reset to zero or false.
            for (IE0 = iNE + 1; IE0 <= iReNE; IE0++)
            {
                for (n1 = 1; n1 <= n0; n1++)
                {
                    iINode[n1, IE0] = 0;
                }
                iMatM[IE0] = 0;
                iMatD[IE0] = 0;
                if (iNNV != 0)
                {
                    for (n2 = 1; n2 <= 3; n2++)
                    {
                        for (n1 = 1; n1 <= 3; n1++)
                        {
                            dETemp[n1, n2, IE0] = 0;
                            dETemp0[n1, n2, IE0] = 0;
                        }
                    }
                }
                if (iNNE != 0)
                {
                    dEGen[IE0] = 0;
                    bSEGen[IE0] = false;
                    iCEGen[IE0] = 0;
                }
                iMatP[IE0] = 0;
            }
            return bComp;
        }

        /// <summary>
        /// Removes nodes that no element references, packs the remaining node data down in order,
        /// and renumbers iINode and the tie pairs. Returns true when the node count changed.
        /// </summary>
        public bool bCompNode()
        {
            bool bComp = false;
            int j, n0, n1, ip, ip0;

            int[] i0 = new int[iNP + 1];
            int[] iPTemp = new int[iNP + 1];


            bComp = false;
            if (!bOrder2nd)
            {
                n0 = 4;
            }
            else
            {
                n0 = 8;
            }
            for (ip = 1; ip <= iNP; ip++)
            {
                i0[ip] = ip;
                iPTemp[ip] = 0;
            }
            // iPTemp[p] becomes 1 for every node used by some element; entries of 0 in iINode are
            // skipped.
            for (j = 1; j <= iNE; j++)
            {
                for (n1 = 1; n1 <= n0; n1++)
                {
                    ip = iINode[n1, j];
                    if (ip != 0)
                    {
                        iPTemp[ip] = 1;
                    }
                }
            }
            ip0 = 0;
            // Copies are made in place; ip0 never exceeds ip, so each source is read before it is
            // overwritten. i0 records old-to-new numbers: with nodes 1-4 and node 2 unused, 1→1,
            // 3→2, 4→3, and iNP becomes 3.
            for (ip = 1; ip <= iNP; ip++)
            {
                if (iPTemp[ip] == 1)
                {
                    ip0 = ip0 + 1;
                    dXX[ip0] = dXX[ip];
                    dYY[ip0] = dYY[ip];
                    dFX[ip0] = dFX[ip];
                    dFY[ip0] = dFY[ip];
                    bSFXY[ip0] = bSFXY[ip];
                    iIB[1, ip0] = iIB[1, ip];
                    iIB[2, ip0] = iIB[2, ip];
                    iIB[3, ip0] = iIB[3, ip];
                    dIBX[ip0] = dIBX[ip];
                    dIBY[ip0] = dIBY[ip];
                    dNTemp[ip0] = dNTemp[ip];
                    bSNTemp[ip0] = bSNTemp[ip];
                    iCNTemp[ip0] = iCNTemp[ip];
                    dNGen[ip0] = dNGen[ip];
                    bSNGen[ip0] = bSNGen[ip];
                    iCNGen[ip0] = iCNGen[ip];
                    i0[ip] = ip0;
                }
            }
            if (ip0 != iNP)
            {
                bComp = true;
            }
            iNP = ip0;
            // Every node referenced here was marked as used, so i0 gives its new number. A 0 entry
            // maps through i0[0], which the loops never set, so it stays 0.
            for (j = 1; j <= iNE; j++)
            {
                for (n1 = 1; n1 <= n0; n1++)
                {
                    ip = iINode[n1, j];
                    iINode[n1, j] = i0[ip];
                }
            }
            if (iNTie != 0)
            {
                for (j = 1; j <= iNTie; j++)
                {
                    int n2 = iTieNode[1, j];
                    int n3 = iTieNode[2, j];
                    // When either node of a tie pair is unused, both ends are set to 0; otherwise
                    // both ends are renumbered.
                    if (iPTemp[n2] == 0 | iPTemp[n3] == 0)
                    {
                        iTieNode[1, j] = 0;
                        iTieNode[2, j] = 0;
                    }
                    else
                    {
                        iTieNode[1, j] = i0[n2];
                        iTieNode[2, j] = i0[n3];
                    }
                }
            }
            // Clears the freed slots from the new count up to the iReNP capacity.
            for (ip = iNP + 1; ip <= iReNP; ip++)
            {
                dXX[ip] = 0;
                dYY[ip] = 0;
                dFX[ip] = 0;
                dFY[ip] = 0;
                bSFXY[ip] = false;
                iIB[1, ip] = 0;
                iIB[2, ip] = 0;
                iIB[3, ip] = 0;
                dIBX[ip] = 0;
                dIBY[ip] = 0;
                bSFXY[ip] = false;
                dNTemp[ip] = 0;
                bSNTemp[ip] = false;
                iCNTemp[ip] = 0;
                dNGen[ip] = 0;
                bSNGen[ip] = false;
                iCNGen[ip] = 0;
            }
            return bComp;
        }

        /// <summary>
        /// Finds pairs of nodes closer than a tolerance anywhere in the model and maps the
        /// lower-numbered node of each pair to the target of the higher one. It moves that node's
        /// point load and its boundary, temperature and generation data onto the target, then
        /// redirects iINode and the tie pairs. Merged-away nodes stay in the node arrays, but
        /// elements are redirected away from them. Returns true if any pair was found.
        /// </summary>
        public bool bNodeMerge1()
        {
            bool URtn = false;
            int n1, IE0, n0, ik, ik0;
            double R0, dd0, d00;
            double dXXIP, dYYIP;
            double d0 = 0d;

            // bP marks nodes that were merged away. iHTemp maps each node to the node that
            // replaces it, or to itself if it is kept. dMin holds each node's squared tolerance
            // when bAutoMerge is set.
            bool[] bP = new bool[iNP + 1];
            int[] iHTemp = new int[iNP + 1];
            double[] dMin = new double[iNP + 1];

            if (!bOrder2nd) { n0 = 4; } else { n0 = 8; }
            // With bAutoMerge, each node's tolerance is the smallest scaled length among the
            // elements around it. Each element's four edges and two diagonals, measured between
            // corners only, give length²/400, divided by a further 4 for second-order elements. An
            // edge of length 1 thus gives 0.0025, a merge distance of 0.05, or 0.025 for second
            // order. Values at or below dSmall are ignored, and d0 tracks the largest value in the
            // model.
            if (bAutoMerge)
            {
                for (ik = 1; ik <= iNP; ik++)
                {
                    dMin[ik] = dBig;
                }
                d0 = dSmall;
                for (IE0 = 1; IE0 <= iNE; IE0++)
                {
                    R0 = dBig;
                    for (n1 = 1; n1 <= 4; n1++)
                    {
                        ik = iINode[n1, IE0];
                        ik0 = n1 + 1;
                        if (ik0 > 4)
                        {
                            ik0 = 1;
                        }
                        dXXIP = dXX[ik] - dXX[iINode[ik0, IE0]];
                        dYYIP = dYY[ik] - dYY[iINode[ik0, IE0]];
                        dd0 = (dXXIP * dXXIP + dYYIP * dYYIP) / 400;
                        if (bOrder2nd)
                        {
                            dd0 /= 4;
                        }
                        if (d0 < dd0)
                        {
                            d0 = dd0;
                        }
                        if (dd0 > dSmall && R0 > dd0)
                        {
                            R0 = dd0;
                        }
                    }
                    for (n1 = 1; n1 <= 2; n1++)
                    {
                        ik = iINode[n1, IE0];
                        ik0 = n1 + 2;
                        dXXIP = dXX[ik] - dXX[iINode[ik0, IE0]];
                        dYYIP = dYY[ik] - dYY[iINode[ik0, IE0]];
                        dd0 = (dXXIP * dXXIP + dYYIP * dYYIP) / 400;
                        if (bOrder2nd)
                        {
                            dd0 /= 4;
                        }
                        if (d0 < dd0)
                        {
                            d0 = dd0;
                        }
                        if (dd0 > dSmall && R0 > dd0)
                        {
                            R0 = dd0;
                        }
                    }
                    // An element whose lengths were all ignored leaves R0 at dBig and lowers no
                    // node's tolerance; a node in no element keeps dBig.
                    for (n1 = 1; n1 <= n0; n1++)
                    {
                        ik = iINode[n1, IE0];
                        if (dMin[ik] > R0)
                        {
                            dMin[ik] = R0;
                        }
                    }
                }
            }
            // Without bAutoMerge, every pair uses the fixed squared tolerance dMergeTol²; with it,
            // d00 is replaced for each pair below.
            d00 = dMergeTol * dMergeTol;
            // d0 becomes a floor of 1e-18 times the largest scaled length, so no node's tolerance
            // falls below that. Without bAutoMerge, d0 is still 0 and the floor has no effect.
            d0 = d0 * 1.0E-18;
            for (ik = 1; ik <= iNP; ik++)
            {
                iHTemp[ik] = ik;
                if (dMin[ik] < d0)
                {
                    dMin[ik] = d0;
                }
            }
            // Tests every pair once, taking the outer node from the highest number down. The lower
            // node n1 of a close pair is mapped to iHTemp[ik], which is already final because ik
            // can only be merged into higher nodes, and those were handled earlier. Example: if
            // nodes 3 and 7 coincide, node 3 maps to 7 when ik = 7.
            for (ik = iNP; ik >= 1; ik--)
            {
                for (n1 = 1; n1 <= ik - 1; n1++)
                {
                    dXXIP = dXX[ik] - dXX[n1];
                    dYYIP = dYY[ik] - dYY[n1];
                    R0 = dXXIP * dXXIP + dYYIP * dYYIP;
                    // A pair uses the smaller of its two nodes' tolerances.
                    if (bAutoMerge)
                    {
                        d00 = dMin[ik];
                        if (d00 > dMin[n1])
                        {
                            d00 = dMin[n1];
                        }
                    }
                    if (R0 < d00)
                    {
                        URtn = true;
                        // A point load moves only on the node's first match, while bP is still
                        // false; a later match changes the node's target but not where its load
                        // went.
                        if (!bP[n1] && bSFXY[n1])
                        {
                            dFX[ik] += dFX[n1];
                            dFY[ik] += dFY[n1];
                            bSFXY[ik] = true;
                        }
                        iHTemp[n1] = iHTemp[ik];
                        bP[n1] = true;
                    }
                }
            }
            // Data of merged-away nodes is copied to their target when set: nonzero iIB rows 2 and
            // 3, dIBX and dIBY values above dSmall, and temperature or generation entries flagged
            // by bSNTemp or bSNGen. Row 1 of iIB is not copied, and a value already on the target
            // is overwritten.
            for (n1 = 1; n1 <= iNP; n1++)
            {
                if (bP[n1])
                {
                    ik = iHTemp[n1];
                    if (iIB[2, n1] != 0)
                    {
                        iIB[2, ik] = iIB[2, n1];
                    }
                    if (iIB[3, n1] != 0)
                    {
                        iIB[3, ik] = iIB[3, n1];
                    }
                    if (Math.Abs(dIBX[n1]) > dSmall)
                    {
                        dIBX[ik] = dIBX[n1];
                    }
                    if (Math.Abs(dIBY[n1]) > dSmall)
                    {
                        dIBY[ik] = dIBY[n1];
                    }
                    if (bSNTemp[n1])
                    {
                        dNTemp[ik] = dNTemp[n1];
                        bSNTemp[ik] = bSNTemp[n1];
                        iCNTemp[ik] = iCNTemp[n1];
                    }
                    if (bSNGen[n1])
                    {
                        dNGen[ik] = dNGen[n1];
                        bSNGen[ik] = bSNGen[n1];
                        iCNGen[ik] = iCNGen[n1];
                    }
                }
            }
            // Redirects every corner and midside entry through iHTemp; a 0 entry reads iHTemp[0],
            // which stays 0.
            for (IE0 = 1; IE0 <= iNE; IE0++)
            {
                for (n1 = 1; n1 <= n0; n1++)
                {
                    ik = iINode[n1, IE0];
                    iINode[n1, IE0] = iHTemp[ik];
                }
            }
            // Tie pairs are redirected the same way, so both ends may end up on the same node.
            if (iNTie != 0)
            {
                for (n1 = 1; n1 <= iNTie; n1++)
                {
                    ik = iTieNode[1, n1];
                    ik0 = iTieNode[2, n1];
                    iTieNode[1, n1] = iHTemp[ik];
                    iTieNode[2, n1] = iHTemp[ik0];
                }
            }
            return URtn;
        }//end nodemerge01

        /// <summary>
        /// Merges coincident nodes among those used by elements NE1 through NE2, using one
        /// tolerance derived from those elements. It then redirects the connectivity of all
        /// elements and the tie pairs. A node outside that range is never a merge partner. Returns
        /// true if any pair was found.
        /// </summary>
        public bool bNodeMerge2(int NE1, int NE2)
        {
            bool URtn = false;
            int n1, IE0, n0, ik, ik0;
            double R0, dd0, d00;
            double dXXIP, dYYIP;
            double d0;

            // bEP marks the nodes of elements NE1..NE2. bPI starts true only for nodes used by no
            // element in 1..NE2, and later also marks nodes that were merged away.
            bool[] bPI = new bool[iNP + 1];
            bool[] bEP = new bool[iNP + 1];
            int[] iHTemp = new int[iNP + 1];
            double[] dMin = new double[iNP + 1];


            d0 = dBig;
            if (!bOrder2nd) { n0 = 4; } else { n0 = 8; }
            for (n1 = 1; n1 <= iNP; n1++)
            {
                dMin[n1] = dBig;
            }
            d0 = dBig;
            dd0 = dSmall;
            // d0 ends as the smallest length measure above dSmall, and dd0 as the largest, which
            // is at least dSmall. Edges use the full squared corner distance (quartered for second
            // order), while the two diagonals are also divided by 400.
            for (IE0 = NE1; IE0 <= NE2; IE0++)
            {
                for (n1 = 1; n1 <= 4; n1++)
                {
                    ik = iINode[n1, IE0];
                    ik0 = n1 + 1;
                    if (ik0 > 4)
                    {
                        ik0 = 1;
                    }
                    dXXIP = dXX[ik] - dXX[iINode[ik0, IE0]];
                    dYYIP = dYY[ik] - dYY[iINode[ik0, IE0]];
                    R0 = dXXIP * dXXIP + dYYIP * dYYIP;
                    if (bOrder2nd)
                    {
                        R0 /= 4;
                    }
                    if (dd0 < R0)
                    {
                        dd0 = R0;
                    }
                    if (R0 > dSmall && d0 > R0)
                    {
                        d0 = R0;
                    }
                }
                for (n1 = 1; n1 <= 2; n1++)
                {
                    ik = iINode[n1, IE0];
                    ik0 = n1 + 2;
                    dXXIP = dXX[ik] - dXX[iINode[ik0, IE0]];
                    dYYIP = dYY[ik] - dYY[iINode[ik0, IE0]];
                    R0 = (dXXIP * dXXIP + dYYIP * dYYIP) / 400;
                    if (bOrder2nd)
                    {
                        R0 /= 4;
                    }
                    if (dd0 < R0)
                    {
                        dd0 = R0;
                    }
                    if (R0 > dSmall && d0 > R0)
                    {
                        d0 = R0;
                    }
                }
            }
            // The tolerance is d0/10000, with a floor of 1e-18 times dd0. For a single unit-square
            // four-node element, the edges give 1 and the diagonals 2/400 = 0.005, so d0 = 0.005,
            // d00 = 5e-7, and nodes closer than about 0.0007 merge.
            d00 = d0 / 10000;
            if (d00 < dd0 * 1.0E-18)
            {
                d00 = dd0 * 1.0E-18;
            }
            // A node used by elements before NE1 or inside the range gets bPI false; because bEP
            // is false for the former, only range nodes take part in the search below.
            for (n1 = 1; n1 <= iNP; n1++)
            {
                bPI[n1] = true;
            }
            for (IE0 = 1; IE0 <= NE1 - 1; IE0++)
            {
                for (n1 = 1; n1 <= n0; n1++)
                {
                    ik = iINode[n1, IE0];
                    bPI[ik] = false;
                }
            }
            for (IE0 = NE1; IE0 <= NE2; IE0++)
            {
                for (n1 = 1; n1 <= n0; n1++)
                {
                    ik = iINode[n1, IE0];
                    bEP[ik] = true;
                    bPI[ik] = false;
                }
            }
            for (n1 = 1; n1 <= iNP; n1++)
            {
                iHTemp[n1] = n1;
            }
            for (ik = iNP; ik >= 1; ik--)
            {
                // Keeps the UI responsive and lets bStopFlag be set. A stop ends the search, and
                // the pairs found so far are still merged below.
                System.Windows.Forms.Application.DoEvents();
                if (bStopFlag)
                {
                    break;

                }
                // Only pairs with both nodes in the range are tested. The mapping follows the same
                // highest-first rule as bNodeMerge1, so n1 goes to the final target of ik.
                if (bEP[ik])
                {
                    for (n1 = 1; n1 <= ik - 1; n1++)
                    {
                        if (bEP[n1])
                        {
                            dXXIP = dXX[n1] - dXX[ik];
                            dYYIP = dYY[n1] - dYY[ik];
                            R0 = dXXIP * dXXIP + dYYIP * dYYIP;
                            if (R0 < d00)
                            {
                                URtn = true;
                                // bPI stays false for a range node until it is merged, so its load
                                // moves only on its first match.
                                if (!bPI[n1] && bSFXY[n1])
                                {
                                    dFX[ik] += dFX[n1];
                                    dFY[ik] += dFY[n1];
                                    bSFXY[ik] = true;
                                }
                                iHTemp[n1] = iHTemp[ik];
                                bPI[n1] = true;
                            }
                        }
                    }
                }
            }
            // bEP && bPI picks out range nodes that were merged away, since range nodes started
            // with bPI false. Their boundary, temperature and generation data go to the target as
            // in bNodeMerge1.
            for (n1 = 1; n1 <= iNP; n1++)
            {
                if (bEP[n1] && bPI[n1])
                {
                    ik = iHTemp[n1];
                    if (iIB[2, n1] != 0)
                    {
                        iIB[2, ik] = iIB[2, n1];
                    }
                    if (iIB[3, n1] != 0)
                    {
                        iIB[3, ik] = iIB[3, n1];
                    }
                    if (Math.Abs(dIBX[n1]) > dSmall)
                    {
                        dIBX[ik] = dIBX[n1];
                    }
                    if (Math.Abs(dIBY[n1]) > dSmall)
                    {
                        dIBY[ik] = dIBY[n1];
                    }
                    if (bSNTemp[n1])
                    {
                        dNTemp[ik] = dNTemp[n1];
                        bSNTemp[ik] = bSNTemp[n1];
                        iCNTemp[ik] = iCNTemp[n1];
                    }
                    if (bSNGen[n1])
                    {
                        dNGen[ik] = dNGen[n1];
                        bSNGen[ik] = bSNGen[n1];
                        iCNGen[ik] = iCNGen[n1];
                    }
                }
            }
            // All elements are redirected, so elements outside NE1..NE2 that share a merged node
            // also move to the surviving node.
            for (IE0 = 1; IE0 <= iNE; IE0++)
            {
                for (n1 = 1; n1 <= n0; n1++)
                {
                    ik = iINode[n1, IE0];
                    iINode[n1, IE0] = iHTemp[ik];
                }
            }
            if (iNTie != 0)
            {
                for (n1 = 1; n1 <= iNTie; n1++)
                {
                    ik = iTieNode[1, n1];
                    ik0 = iTieNode[2, n1];
                    iTieNode[1, n1] = iHTemp[ik];
                    iTieNode[2, n1] = iHTemp[ik0];
                }
            }
            return URtn;
        }//end nemerge2
    }//end class
}
