/*
 * Reads a comma-separated text file, already open under a Visual Basic file number, into the
 * shared model arrays held on V. V.iRDataType picks which kind of record each line holds: node
 * coordinates, element connectivity, materials, constraints, ties, loads, temperatures or heat
 * inputs. Each branch reads lines until end of file, grows the arrays through RedimNodes when an
 * index passes the current capacity, and stores the values. It then recounts the matching total
 * from the arrays rather than from the lines read. Last it resets the drawing and edit mode,
 * refreshes any open list, and calls calc.DispFileOut when the count changed (or always, for
 * temperatures).
 */
using System;
using System.Windows.Forms;



namespace PolarFEM
{
    public partial class Model : V
    {
        /// <summary>
        /// Returns true only when a node or element line in types 1 or 2 has a nonpositive index,
        /// and reading stops at that line; every other branch skips bad lines without reporting.
        /// The file number is not closed here, so the caller opens and closes it.
        /// </summary>
        public bool bReadData(int fileNo)
        {
            bool bReadError = false;
            int n, j, jj, jjj;
            int NG, j1 = 1;
            // imax is reused: in types 1 and 2 it tracks the highest serial read, and in later
            // branches it holds the count before reading, to detect whether the load changed
            // anything.
            int imax = 0, kmax = 0, lmax = 0, lastI = 0;
            double x = 0, y = 0, z = 0, r = 0, a = 0;
            String Buffer = "";
            string[] fields;
            bool bFlag1;


            // 形状データ
            if (V.iRDataType == 1)
            { // 節点
                // Nodes are appended after the existing V.iNP nodes, so file serial j lands at
                // index V.iNP + j.
                imax = 0;

                // LineInput reads one line per pass; a line with too few fields or text that does
                // not parse makes Split indexing or Parse throw, which is not caught here.
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    // Blank lines are skipped but still advance the counter j1.
                    if (Buffer != "")
                    { // さんかくs.txt Serial int ,double , double
                        fields = Buffer.Split(',');
                        j = int.Parse(fields[0]); x = double.Parse(fields[1]); y = double.Parse(fields[2]);
                        if (j <= 0)
                        { // シリアル番号 x y
                            bReadError = true; // Serial NoのReadError

                            break;
                        }

                        //Array吸収
                        if (V.iNP + j > V.iReNP)
                        {
                            // Rounds the new size up to the next multiple of V.iNPEmax above the
                            // needed index, e.g. iNP 100, j 30, iNPEmax 50 gives 130/50 = 2, times
                            // 50 is 100, plus 50 is 150.
                            NG = (V.iNP + j) / V.iNPEmax * V.iNPEmax + V.iNPEmax;
                            RedimNodes(NG, 0, 0, 0, 0, 0, 0);
                        }
                        V.dXX[V.iNP + j] = x; V.dYY[V.iNP + j] = y;

                        // The node count grows by the highest serial seen, not by the number of
                        // lines, so gaps in the serials leave unwritten slots inside the new
                        // range.
                        if (imax < j) imax = j;
                    }


                }
                // The node count before this load is kept so that a following element load (type
                // 2) can offset its node numbers onto the nodes just appended.
                V.iOrgNP = V.iNP; // 追加の時にはすでに読み込んであるためNP=0になっている
                V.iNP = V.iNP + imax;
                DrawReset();
                ModeReset();
                V.iMFlag = 0;

                if (V.bShowEList) NList();
                // Result output is refreshed only when at least one node was actually read.
                if (imax != 0)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }
                mdraw.RefreshDraw();
            }
            else if (V.iRDataType == 2)
            { // 要素
                // Takes a backup before changing the model; the node branch above does not.
                BackUPSave("ｺﾈｸﾃｨﾋﾞﾃｨﾃﾞｰﾀ読込み");
                imax = 0;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {

                        fields = Buffer.Split(',');

                        // Each line gives element serial j followed by four corner node numbers,
                        // all relative to the node file read last.
                        j = int.Parse(fields[0]); jj = int.Parse(fields[1]); jjj = int.Parse(fields[2]); kmax = int.Parse(fields[3]); lmax = int.Parse(fields[4]);
                        // The non-short-circuit | evaluates all four tests; only the node numbers
                        // are checked here, not the element serial j.
                        if (jj <= 0 | jjj <= 0 | kmax <= 0 | lmax <= 0)
                        {
                            bReadError = true; // Serial NoのReadError

                            break;
                        }
                        //Array吸収
                        if (V.iNE + j > V.iReNE)
                        {
                            // Same rounding as for nodes, but the second RedimNodes argument grows
                            // the element arrays.
                            NG = (V.iNE + j) / V.iNPEmax * V.iNPEmax + V.iNPEmax;
                            RedimNodes(0, NG, 0, 0, 0, 0, 0);
                        }

                        // Adding V.iOrgNP maps file-local node numbers to model indices, e.g.
                        // iOrgNP 100 and node 3 gives 103.
                        V.iINode[1, V.iNE + j] = V.iOrgNP + jj; V.iINode[2, V.iNE + j] = V.iOrgNP + jjj; V.iINode[3, V.iNE + j] = V.iOrgNP + kmax; V.iINode[4, V.iNE + j] = V.iOrgNP + lmax;
                        if (V.bOrder2nd)
                        { // ２次要素
                            // Second-order elements carry four more node numbers in fields 5 to 8,
                            // stored in slots 5 to 8.
                            jj = int.Parse(fields[5]); jjj = int.Parse(fields[6]); kmax = int.Parse(fields[7]); lmax = int.Parse(fields[8]);
                            if (jj <= 0 | jjj <= 0 | kmax <= 0 | lmax <= 0)
                            {
                                bReadError = true; // Serial NoのReadError

                                break;
                            }

                            V.iINode[5, V.iNE + j] = V.iOrgNP + jj; V.iINode[6, V.iNE + j] = V.iOrgNP + jjj; V.iINode[7, V.iNE + j] = V.iOrgNP + kmax; V.iINode[8, V.iNE + j] = V.iOrgNP + lmax;
                        }
                        if (imax < j) imax = j;
                    }


                }
                // The offset is cleared so that a later element load without a preceding node load
                // uses node numbers as they stand.
                V.iOrgNP = 0;
                // As with nodes, the element count grows by the highest serial read.
                V.iNE = V.iNE + imax;
                DrawReset();
                ModeReset();
                V.iMFlag = 0;

                if (V.bShowEList) EList();
                if (imax != 0)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }
                mdraw.RefreshDraw();
            }


            // メカ材料
            else if (V.iRDataType == 3)
            {
                BackUPSave("ﾒｶﾆｶﾙ材料読込み");
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    // Finds the highest material number already defined before each line; the loop
                    // after reading recomputes it.
                    for (j = 1; j <= V.iReNM; j++)
                        if (V.iIDMatM[j] != 0) lastI = j;
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {

                        fields = Buffer.Split(',');

                        j = int.Parse(fields[0]);
                        x = double.Parse(fields[1]); y = double.Parse(fields[2]); z = double.Parse(fields[3]); a = double.Parse(fields[4]); r = double.Parse(fields[5]);
                        // A material is taken only when its number and the first three values are
                        // positive; the fourth and fifth values are stored unchecked, and other
                        // lines are dropped silently.
                        if (j > 0 & x > 0 & y > 0 & z > 0)
                        {
                            //Array吸収
                            if (j > V.iReNM)
                            {
                                // Materials grow in steps of V.iMATmax, e.g. j 12 with iMATmax 10
                                // gives 12/10 = 1, so 10 + 10 = 20.
                                NG = j / V.iMATmax * V.iMATmax + V.iMATmax;
                                RedimNodes(0, 0, NG, 0, 0, 0, 0);
                            }

                            // A line for a material number that already exists overwrites it, and
                            // marking it with 1 makes it count as defined.
                            V.dEE[j] = x; V.dPP[j] = y; V.dHH[j] = z; V.dMM[j] = a; V.dBB[j] = r;
                            V.iIDMatM[j] = 1;
                        }

                    }


                }
                // The material count is rebuilt from the defined flags, so it counts every defined
                // material, not only those in this file.
                V.iNMatM = 0;
                for (j = 1; j <= V.iReNM; j++)
                {
                    if (V.iIDMatM[j] == 1)
                    {
                        V.iNMatM++;
                        lastI = j;
                    }
                }
                // The form field is given the next number after the highest defined material, e.g.
                // highest 7 shows 8.
                frm10.textBox11.Text = (lastI + 1).ToString();
                DrawReset();
                ModeReset();
                V.iMFlag = 0;
                // Clears the new-list marker for this material kind before the optional list
                // refresh.
                V.iNewList[1] = 0;
                if (V.bShowPList) MList();
                mdraw.RefreshDraw();
            }
            // メカ要素材料
            else if (V.iRDataType == 4)
            {
                BackUPSave("ﾒｶﾆｶﾙ要素材料読込み");
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {

                        fields = Buffer.Split(',');

                        j = int.Parse(fields[0]);
                        jj= int.Parse(fields[1]);
                        // An element gets a material only if the element exists and the material
                        // number is defined; all five tests run because & does not short-circuit.
                        if (j > 0 & j <= V.iNE & jj > 0 & jj <= V.iReNM & V.iIDMatM[jj] == 1 )
                        {
                            V.iMatM[j] = jj;
                        }

                    }


                }
                // Counts elements with any nonzero material number, which includes assignments
                // made before this file.
                V.iNNM = 0;
                for (j = 1; j <= V.iNE; j++)
                {
                    if (V.iMatM[j] != 0)
                    {
                        V.iNNM++;
                    }
                }
                DrawReset();
                ModeReset();
                V.iMFlag = 0;
                if (V.bShowEList) EList();
                    mdraw.RefreshDraw();
            }

            // メカ節点拘束 1,0,1,2.33,3.44
            else if (V.iRDataType == 5)
            {
                BackUPSave("節点拘束読込み");
                // Keeps the old constraint count so output is refreshed only if it changes.
                imax = V.iNB;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    { // 節点拘束s.txt

                        fields = Buffer.Split(',');

                        j = int.Parse(fields[0]); jj = int.Parse(fields[1]); jjj = int.Parse(fields[2]);
                        x = double.Parse(fields[3]); y = double.Parse(fields[4]);
                        // Both constraint flags must be 0 or 1; a line with both flags 0 still
                        // overwrites the node, and clears its constraint.
                        if (j > 0 & j <= V.iNP & (jj == 0 | jj == 1) & (jjj == 0 | jjj == 1))
                        {
                            // The constraint table is indexed by node number, with the node number
                            // itself stored in row 1, so a repeated node simply replaces the
                            // earlier entry.
                            V.iIB[1, j] = j;
                            V.iIB[2, j] = jj;
                            V.iIB[3, j] = jjj;
                            V.dIBX[j] = x;
                            V.dIBY[j] = y;
                        }

                    }


                }
                // Counts nodes where either direction is constrained.
                V.iNB = 0;
                for (j = 1; j <= V.iNP; j++)
                {
                    if (V.iIB[2, j] != 0 | V.iIB[3, j] != 0)
                    {
                        V.iNB++;
                    }
                }
                DrawReset();
                ModeReset();
                V.iMFlag = 0;
                if (V.bShowEList) NList();
                    // Output is refreshed only when the number of constrained nodes changed.
                    if (imax != V.iNB)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }

                mdraw.RefreshDraw();
            }
            // メカ節点タイ
            else if (V.iRDataType == 6)
            {
                BackUPSave("節点拘束読込み");
                // Ties are stored in a list of V.iNTie entries rather than by node, so the old
                // count is kept for comparison.
                imax = V.iNTie;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    { // 拘束タイs.txt

                        bFlag1 = false;
                        fields = Buffer.Split(',');

                        j = int.Parse(fields[0]); jj = int.Parse(fields[1]); jjj = int.Parse(fields[2]);
                        // Both nodes must exist and the third field, stored in row 3 of the entry,
                        // must be 1 or 2.
                        if (j > 0 & j <= V.iNP & jj > 0 & jj <= V.iNP & (jjj == 1 | jjj == 2))
                        {
                            for (n = 1; n <= V.iNTie; n++)
                            {
                                //12　１，２　重複チェック
                                if (V.iTieNode[1, n] == j & V.iTieNode[2, n] == jj)
                                {
                                    V.iTieNode[1, n] = j; V.iTieNode[2, n] = jj; V.iTieNode[3, n] = jjj;
                                    bFlag1 = true;
                                    break;
                                }
                                //21　２，１　重複チェック
                                else if (V.iTieNode[1, n] == jj & V.iTieNode[2, n] == j)
                                {
                                    V.iTieNode[1, n] = jj; V.iTieNode[2, n] = j; V.iTieNode[3, n] = jjj;
                                    bFlag1 = true;
                                    break;
                                }
                            }

                            // Only pairs not yet listed add a new entry at the end.
                            if (!bFlag1)
                            {
                                V.iNTie++;

                                //拘束点配列最大数拡張
                                if (V.iNTie > V.iReTie)
                                {
                                    // Tie storage grows in steps of V.iTNGmax through the seventh
                                    // RedimNodes argument.
                                    NG = V.iNTie / V.iTNGmax * V.iTNGmax + V.iTNGmax;
                                    RedimNodes(0, 0, 0, 0, 0, 0, NG);
                                }
                                V.iTieNode[1, V.iNTie] = j; V.iTieNode[2, V.iNTie] = jj; V.iTieNode[3, V.iNTie] = jjj;
                            }
                        }

                    }


                }

                // TieCheck runs on the whole list after all lines are read and before the redraw.
                TieCheck();
                DrawReset(); ModeReset(); V.iMFlag = 0;
                if (V.bShowEList) NList();
                if (imax != V.iNTie) { V.bAFlag = false; calc.DispFileOut(); }

                mdraw.RefreshDraw();
            }


            // メカ節点荷重
            else if (V.iRDataType == 7)
            {
                BackUPSave("節点荷重読込み");
                // The old count of loaded nodes is kept for the change test.
                imax = V.iNF;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    { // 外力s.txt

                        fields = Buffer.Split(',');

                        j = int.Parse(fields[0]);
                        x = double.Parse(fields[1]); y = double.Parse(fields[2]);
                        if (j > 0 & j <= V.iNP )
                        {
                            // Loads are added to any load already on the node, so reading the same
                            // file twice doubles them.
                            V.dFX[j] += x;  V.dFY[j] += y;
                            // A node is marked loaded only when a component exceeds V.dSmall; the
                            // mark is never cleared here, even if the sum returns to zero.
                            if (Math.Abs(V.dFX[j]) > V.dSmall | Math.Abs(V.dFY[j]) > V.dSmall) V.bSFXY[j] = true;
                           
                        }

                    }


                }
                // The loaded-node count is rebuilt from the marks over all nodes.
                V.iNF = 0;
                for (j = 1; j <= V.iNP; j++)
                {
                    if (V.bSFXY[j]) V.iNF++;
                }
                DrawReset(); ModeReset(); V.iMFlag = 0;
                if (V.bShowEList) NList();
                if (imax != V.iNF) { V.bAFlag = false; calc.DispFileOut(); }
                mdraw.RefreshDraw();
            }



            // 熱温度T0
            else if (V.iRDataType == 8)
            {
                BackUPSave("要素温度T0読込み");
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    { // 要素T0s.txt

                        fields = Buffer.Split(',');


                        j = int.Parse(fields[0]); jj = int.Parse(fields[1]);
                        x = double.Parse(fields[2]);
                        // Element j must exist and point index jj must be 1 to 9; in the
                        // first-order case indices above 4 pass this test but match no branch and
                        // are ignored.
                        if (j > 0 & j <= V.iNE & jj > 0 & jj <= 9 )
                        {


                            // First-order elements use a 2 by 2 grid: points 1 to 4 go to (1,1),
                            // (2,1), (2,2), (1,2).
                            if (V.bOrder2nd == false)
                            {
                                  if (jj == 1)
                                V.dETemp0[1, 1, j] = x;
                           else if (jj == 2)
                                V.dETemp0[2, 1, j] = x;
                            else if (jj == 3)
                          V.dETemp0[2, 2, j] = x;
                           else if (jj == 4)
                              V.dETemp0[1, 2, j] = x;
                            }else { 
                            // Second-order elements use a 3 by 3 grid: points 1 to 4 go to the
                            // four cells with indices 1 and 3, points 5 to 8 to cells with one
                            // index 2, and point 9 to (2,2).
                            if (jj == 1)
                                V.dETemp0[1, 1, j] = x;
                            else if (jj == 2)
                                V.dETemp0[3, 1, j] = x;
                            else if (jj == 3)
                                V.dETemp0[3, 3, j] = x;
                            else if (jj == 4)
                                V.dETemp0[1, 3, j] = x;
                            else if (jj == 5)
                                V.dETemp0[2, 1, j] = x;
                            else if (jj == 6)
                                V.dETemp0[3, 2, j] = x;
                            else if (jj == 7)
                                V.dETemp0[2, 3, j] = x;
                            else if (jj == 8)
                                V.dETemp0[1, 2, j] = x;
                            else if (jj == 9)
                                V.dETemp0[2, 2, j] = x;

                            }
                        }

                    }


                }

                // Grid size follows the element order: 2 for first order, 3 for second.
                if (!V.bOrder2nd) n = 2; else n = 3;
                V.bHexpFlag = false;
                for (j = 1; j <= V.iNE; j++)
                    for (jj = 1; jj <= n; jj++)
                        for (jjj = 1; jjj <= n; jjj++)
                        {
                            // The flag is set when any element has any T0 or T value whose size
                            // exceeds V.dSmall, checking both arrays, so it also reflects
                            // temperatures loaded earlier.
                            if (Math.Abs(V.dETemp0[jj, jjj, j]) > V.dSmall | Math.Abs(V.dETemp[jj, jjj, j]) > V.dSmall)
                            {
                                V.bHexpFlag = true;
                            }
                        }

                DrawReset(); ModeReset(); V.iMFlag = 0;
                if (V.bShowEList) EList();
                // Unlike most branches, output is refreshed every time, whether or not any value
                // changed.
                V.bAFlag = false; calc.DispFileOut();
                mdraw.RefreshDraw();
            }
            // 熱温度T
            else if (V.iRDataType == 9)
            {
                BackUPSave("要素温度T読込み");
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    { // 要素Ts.txt

                        fields = Buffer.Split(',');


                        j = int.Parse(fields[0]); jj = int.Parse(fields[1]);
                        x = double.Parse(fields[2]);
                        if (j > 0 & j <= V.iNE & jj > 0 & jj <= 9 )
                        {
 

                            if (V.bOrder2nd == false)
                            {
                                  if (jj == 1)
                                V.dETemp[1, 1, j] = x;
                           else if (jj == 2)
                                V.dETemp[2, 1, j] = x;
                            else if (jj == 3)
                          V.dETemp[2, 2, j] = x;
                           else if (jj == 4)
                              V.dETemp[1, 2, j] = x;
                            }else { 
                            if (jj == 1)
                                V.dETemp[1, 1, j] = x;
                            else if (jj == 2)
                                V.dETemp[3, 1, j] = x;
                            else if (jj == 3)
                                V.dETemp[3, 3, j] = x;
                            else if (jj == 4)
                                V.dETemp[1, 3, j] = x;
                            else if (jj == 5)
                                V.dETemp[2, 1, j] = x;
                            else if (jj == 6)
                                V.dETemp[3, 2, j] = x;
                            else if (jj == 7)
                                V.dETemp[2, 3, j] = x;
                            else if (jj == 8)
                                V.dETemp[1, 2, j] = x;
                            else if (jj == 9)
                                V.dETemp[2, 2, j] = x;

                            }
                        }


                    }


                }
                // Same scan as after the T0 load, so the flag ends up the same whichever of the
                // two was read last.
                if (!V.bOrder2nd) n = 2; else n = 3;
                V.bHexpFlag = false;

                for (j = 1; j <= V.iNE; j++)
                    for (jj = 1; jj <= n; jj++)
                        for (jjj = 1; jjj <= n; jjj++)
                        {
                            if (Math.Abs(V.dETemp0[jj, jjj, j]) > V.dSmall | Math.Abs(V.dETemp[jj, jjj, j]) > V.dSmall)
                            {
                                V.bHexpFlag = true;
                            }
                        }


                DrawReset(); ModeReset(); V.iMFlag = 0;
                if (V.bShowEList) EList();
                V.bAFlag = false; calc.DispFileOut();
                mdraw.RefreshDraw();
            }
            // 熱伝導材料
            else if (V.iRDataType == 10)
            {
                BackUPSave("熱伝導材料読込み");
                // The old count of defined materials of this kind is kept for the change test.
                imax = V.iNMatD;

                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    for (j = 1; j <= V.iReNM; j++)
                        if (V.iIDMatD[j] != 0) lastI = j;
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {

                        fields = Buffer.Split(',');

                        j = int.Parse(fields[0]);
                        x = double.Parse(fields[1]); y = double.Parse(fields[2]); z = double.Parse(fields[3]); a = double.Parse(fields[4]);
                        // Only the number and the first two values must be positive; the third and
                        // fourth values are stored as given.
                        if (j > 0 & x > 0 & y > 0 )
                        {
                            //Array吸収
                            if (j > V.iReNM)
                            {
                                NG = j / V.iMATmax * V.iMATmax + V.iMATmax;
                                RedimNodes(0, 0,NG, 0, 0, 0, 0);
                            }

                            V.dMatD[1,j ] = x; V.dMatD[2, j] = y; V.dMatD[3, j] = z; V.dMatD[4, j] =  a ;
                            V.iIDMatD[j] = 1;
                        }

                    }


                }
                V.iNMatD = 0;
                for (j = 1; j <= V.iReNM; j++)
                {
                    if (V.iIDMatD[j] == 1)
                    {
                        V.iNMatD++;
                        lastI = j;
                    }
                }
                // As for the other material kinds, the form shows the highest defined number plus
                // one.
                frm10.textBox12.Text = (lastI + 1).ToString();
                DrawReset();
                ModeReset(); V.iMFlag = 0;
                V.iNewList[2] = 0;
                if (V.bShowPList) TList();
                if (imax != V.iNMatD)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }

                mdraw.RefreshDraw();
            }
            // 熱材料
            else if (V.iRDataType == 11)
            {
                BackUPSave("熱伝導要素材料読込み");
                imax = V.iNNT;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {

                        fields = Buffer.Split(',');

                        j = int.Parse(fields[0]);
                        jj = int.Parse(fields[1]);
                        // Same checks as the type 4 assignment, against the flags of this material
                        // kind.
                        if (j > 0 & j <= V.iNE & jj > 0 & jj <= V.iReNM & V.iIDMatD[jj] == 1)
                        {
                            V.iMatD[j] = jj;
                        }

                    }


                }
                V.iNNT = 0;
                for (j = 1; j <= V.iNE; j++)
                {
                    if (V.iMatD[j] != 0)
                    {
                        V.iNNT++;
                    }
                }
                DrawReset();
                ModeReset(); V.iMFlag = 0;
                if (V.bShowEList) EList();
                if (imax != V.iNNT)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }

                mdraw.RefreshDraw();
            }
            // 熱節点温度
            else if (V.iRDataType == 12)
            {
                BackUPSave("節点温度読込み");
                imax = V.iNNV;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {
                        fields = Buffer.Split(',');
                        j = int.Parse(fields[0]); x = double.Parse(fields[1]);
                        if (j > 0 & j <= V.iNP )
                        {
                            V.dNTemp[j] = x;
                            // The value 10 is stored in the code array of every node read; the
                            // reason for that value is not shown here.
                            V.bSNTemp[j] = true;V.iCNTemp[j] = 10;
                        }

                    }


                }
                // Counts all flagged nodes, including those set before this load.
                V.iNNV = 0;
                for (j = 1; j <= V.iNP; j++)
                {
                    if (V.bSNTemp[j] ) V.iNNV++;

                }
                DrawReset();
                ModeReset(); V.iMFlag = 0;
                if (V.bShowEList) NList();
                if (imax != V.iNNV)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }


                mdraw.RefreshDraw();
            }
            // 熱節点発熱
            else if (V.iRDataType == 13)
            {
                BackUPSave("節点発熱読込み");
                imax = V.iNNG;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {
                        fields = Buffer.Split(',');
                        j = int.Parse(fields[0]); x = double.Parse(fields[1]);
                        if (j > 0 & j <= V.iNP )
                        {
                            V.dNGen[j] = x;
                            // Setting a value flags the node, and an existing value is replaced,
                            // not added to.
                            V.bSNGen[j] = true; V.iCNGen[j] = 10;
                        }

                    }


                }
                V.iNNG = 0;
                for (j = 1; j <= V.iNP; j++)
                {
                    if (V.bSNGen[j] ) V.iNNG++;

                }
                DrawReset();
                ModeReset();
                V.iMFlag = 0;
                if (V.bShowEList) NList();
                if (imax != V.iNNG)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }


                mdraw.RefreshDraw();
            }
            // 熱伝達
            else if (V.iRDataType == 14)
            { // 熱伝達
                BackUPSave("熱伝達読込み");
                // Heat-transfer (type 14) and heat-flux (type 15) entries share one list and one
                // count V.iNumHT, told apart by row 1 holding 1 or 2.
                imax = V.iNumHT;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    bFlag1 = false;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {
                        fields = Buffer.Split(',');
                        j = int.Parse(fields[0]); jj = int.Parse(fields[1]); x = double.Parse(fields[2]); y = double.Parse(fields[3]);
                       // The second field names one of four sides, so it must be 1 to 4.
                       if (j > 0 & j <= V.iNP & jj > 0 & jj <= 4)
                        {
                            // An entry of the same kind for the same node and side is updated in
                            // place rather than duplicated.
                            for (n = 1; n <= V.iNumHT; n++)
                            {
                                //節点発熱重複チェック
                                if (V.iCoeffN[1, n] == 1 & V.iCoeffN[5, n] == j & V.iCoeffN[2, n] == jj)
                                {
                                    V.dCoeffH[1, n] = x;V.dCoeffH[2, n] = y;
                                    bFlag1 = true;
                                    break;
                                }

                            }
                            // When no match is found the loop has run to the end, so n is the old
                            // count plus one, which is the new V.iNumHT and the slot written
                            // below.
                            if (!bFlag1)
                            {
                                V.iNumHT++;

                                //節点発熱最大数拡張
                                if (V.iNumHT > V.iReNP)
                                {
                                    NG = V.iNumHT / V.iNPEmax * V.iNPEmax + V.iNPEmax;
                                    RedimNodes(NG, 0, 0, 0, 0, 0, 0);
                                }
                                // Rows 2 and 3 hold a side and the side after it, wrapping so side
                                // 4 is followed by side 1.
                                V.iCoeffN[1, n] = 1;V.iCoeffN[2, n] = jj;V.iCoeffN[3, n] = jj + 1;
                                // E.g. jj 4 gives 5, which is reset to 1.
                                if (V.iCoeffN[3, n] > 4)  V.iCoeffN[3, n] = 1;
                                V.iCoeffN[4, n] = 12;V.iCoeffN[5, n] = j;
                                V.dCoeffH[1, n] = x;V.dCoeffH[2, n] = y;
                            }
                        }
                    
                    }


                }
                DrawReset();
                ModeReset(); V.iMFlag = 0; CheckHeat();
                if (V.bShowEList) NList();
                if (imax != V.iNumHT)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }


                mdraw.RefreshDraw();
            }

            else if (V.iRDataType == 15)
            {
                BackUPSave("熱流束読込み");
    // This shares the heat-transfer count, so the change test also sees entries of both kinds.
    imax = V.iNumHT;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    bFlag1 = false;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {
                        fields = Buffer.Split(',');
                        j = int.Parse(fields[0]); jj = int.Parse(fields[1]); x = double.Parse(fields[2]); 
                        if (j > 0 & j <= V.iNP & jj > 0 & jj <= 4)
                        {
                            for (n = 1; n <= V.iNumHT; n++)
                            {
                                //節点発熱重複チェック
                                if (V.iCoeffN[1, n] == 2 & V.iCoeffN[5, n] == j & V.iCoeffN[2, n] == jj)
                                {
                                    V.dCoeffH[1, n] = x;V.dCoeffH[2, n] = 0;
                                    bFlag1 = true;
                                    break;
                                }

                            }
                            if (!bFlag1)
                            {
                                V.iNumHT++;

                                //節点発熱最大数拡張
                                if (V.iNumHT > V.iReNP)
                                {
                                    NG = V.iNumHT / V.iNPEmax * V.iNPEmax + V.iNPEmax;
                                    RedimNodes(NG, 0, 0, 0, 0, 0, 0);
                                }
                                // Row 1 set to 2 marks a flux entry; the same side pair and wrap
                                // are stored as for heat transfer.
                                V.iCoeffN[1, n] = 2;V.iCoeffN[2, n] = jj;V.iCoeffN[3, n] = jj + 1;
                                if (V.iCoeffN[3, n] > 4)  V.iCoeffN[3, n] = 1;
                                V.iCoeffN[4, n] = 12;V.iCoeffN[5, n] = j;
                                // Flux uses one value, so the second coefficient is set to 0.
                                V.dCoeffH[1, n] = x;V.dCoeffH[2, n] = 0;
                            }
                        }
                    
                    }


                }
                DrawReset();
                ModeReset();
                V.iMFlag = 0;
                if (V.bShowEList) NList();

                if (imax != V.iNumHT)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }


                mdraw.RefreshDraw();
            }
                // 熱要素発熱
            else if (V.iRDataType == 16)
            {
                BackUPSave("要素発熱読込み");
                imax = V.iNNE;
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {
                        fields = Buffer.Split(',');
                        j = int.Parse(fields[0]); x = double.Parse(fields[1]);
                        if (j > 0 & j <= V.iNE )
                        {
                            // The value 11 is stored in the code array of every element read; as
                            // with nodes, the reason is not shown here.
                            V.dEGen[j] = x;V.bSEGen[j] = true;V.iCEGen[j] = 11;
                        }

                    }


                }
                V.iNNE = 0;
                for (j = 1; j <= V.iNE; j++)
                {
                    if(V.bSEGen[j])V.iNNE++;
                }
                DrawReset();
                ModeReset();
                V.iMFlag = 0;
                if (V.bShowEList) EList();
                if (imax != V.iNNE)
                {
                    V.bAFlag = false;
                    calc.DispFileOut();
                }

                mdraw.RefreshDraw();
            }
            // ﾋﾟｴｿﾞ材料
            else if (V.iRDataType == 17)
            {
                BackUPSave("ﾋﾟｴｿﾞ材料読込み");

                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    // The highest defined piezo material number is found the same way as for the
                    // other material kinds.
                    for (j = 1; j <= V.iReNM; j++)
                        if (V.iIDMatP[j] != 0) lastI = j;
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {

                        fields = Buffer.Split(',');

                        j = int.Parse(fields[0]);
                        x = double.Parse(fields[1]); y = double.Parse(fields[2]); z = double.Parse(fields[3]);
                        // Only the number and the first two values must be positive; the third
                        // value is stored as given.
                        if (j > 0 & x > 0 & y > 0 )
                        {
                            //Array吸収
                            if (j > V.iReNM)
                            {
                                NG = j / V.iMATmax * V.iMATmax + V.iMATmax;
                                RedimNodes(0, 0, NG, 0, 0, 0, 0);
                            }

                            V.dMatP[1,j ] = x; V.dMatP[2, j] = y; V.dMatP[3, j] = z; 
                            V.iIDMatP[j] = 1;
                        }

                    }


                }
                V.iNMatP = 0;
                for (j = 1; j <= V.iReNM; j++)
                {
                    if (V.iIDMatP[j] == 1)
                    {
                        V.iNMatP++;
                        lastI = j;
                    }
                }
                // Shows the next piezo material number after the highest defined.
                frm10.textBox13.Text = (lastI + 1).ToString();
                DrawReset();
                ModeReset();
                V.iMFlag = 0;
                V.iNewList[3] = 0;
                if (V.bShowPList) PList();
                mdraw.RefreshDraw();
            }
            // ﾋﾟｴｿﾞ要素材料
            else if (V.iRDataType == 18)
            {
                BackUPSave("ﾋﾟｴｿﾞ要素材料読込み");
                while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
                {
                    j1++;
                    Buffer = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                    if (Buffer != "")
                    {

                        fields = Buffer.Split(',');

                        j = int.Parse(fields[0]);
                        jj = int.Parse(fields[1]);
                        // An element gets a piezo material only if the element exists and the
                        // material is defined.
                        if (j > 0 & j <= V.iNE & jj > 0 & jj <= V.iReNM & V.iIDMatP[jj] == 1)
                        {
                            V.iMatP[j] = jj;
                        }

                    }


                }
                V.iNNP = 0;
                for (j = 1; j <= V.iNE; j++)
                {
                    if (V.iMatP[j] != 0)
                    {
                        V.iNNP++;
                    }
                }
                DrawReset();
                ModeReset();
                V.iMFlag = 0;
                if (V.bShowEList) EList();
                mdraw.RefreshDraw();
            }




            // A false result can still mean lines were skipped in branches that filter bad values
            // without reporting them.
            return bReadError;
        }


    }
}
