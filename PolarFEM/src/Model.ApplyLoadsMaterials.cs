/*
 * Applies loads, boundary values and material data to a finite-element model built from 4- or
 * 8-node elements, whose arrays are indexed from 1. Input values come from text boxes on frm2, and
 * the nodes, elements or edges they affect come from the arrays iNodeSet, iElemSet and
 * iEdgeSet1/iEdgeSet2. Each method follows the same sequence: show the wait cursor, parse and
 * check the input, and on failure set Error, write a status message, call WriteLog and return
 * early. Otherwise it calls BackUPSave, updates the shared arrays, recounts the affected items,
 * optionally refreshes the lists and marks the model dirty. Materials must be defined with
 * iMPropDef before MPropApply can assign them, and VolFApply rejects any selected element that has
 * no material.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class Model : V
    {

        /// <summary>
        /// Turns the body-load mode iVolForce into nodal forces in dFX/dFY using Gauss integration
        /// over each selected element. Mode 0 uses an acceleration with components dAx and dAy.
        /// Mode 1 uses an acceleration dAy weighted by the ring length 2πr. Mode 2 uses a rotation
        /// speed dOmega. On invalid input, or when a selected element has no material, it sets
        /// Error and changes nothing.
        /// </summary>
        public void VolFApply(ref bool Error)
        {
            WaitCursor(true);
            // DoEvents processes pending window messages, such as the cursor change, before the
            // computation holds the UI thread.
            Application.DoEvents();
            int i, j, l, ii, iOrd, iLG, iMG;
            double dS, dT;

            // The acceleration and speed inputs start at 0, so any component a mode does not read
            // contributes nothing. dFQ and dFP also start at 0, so mode 1 leaves the x force at 0
            // and mode 2 leaves the y force at 0.
            double dAx=0, dAy=0, dOmega=0, dArea, dRadius;
            double dFP = 0, dFQ = 0;
            // Sizes are one larger than used because indices start at 1. There are up to 8 nodes
            // and up to 3 Gauss points, and rows 1 and 2 of dDs hold the s and t derivatives.
            double[,] dDs = new double[3, 9];
            double[] dF = new double[9];
            double[] dGP = new double[4];
            double[] dGW = new double[4];
            double[] dXI = new double[9];
            double[] dYI = new double[9];
            double[,] dJ = new double[3, 3];
            double[] dFXI = new double[9];
            double[] dFYI = new double[9];

            if (iVolForce == 0)
            {
                //加速度
                try
                {
                    dAx = double.Parse(frm2.textBox35.Text);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "体積力の設定を中止しました．加速度x成分が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
                try
                {
                    dAy = double.Parse(frm2.textBox36.Text);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "体積力の設定を中止しました．加速度y成分が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
                // The squared magnitude is compared with dSmall, so the limit on the vector length
                // itself is the square root of dSmall.
                if (dAx * dAx + dAy * dAy < dSmall)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "体積力の設定を中止しました．0でない加速度を指定する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }                
            }
            else if (iVolForce == 1)
            {
                try
                {
                    dAy = double.Parse(frm2.textBox36.Text);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "体積力の設定を中止しました．加速度y成分が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
                if (Math.Abs(dAy) < dSmall)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "体積力の設定を中止しました．0でない加速度y成分を指定する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
            }
            else if (iVolForce == 2)
            {
                try
                {
                    dOmega = double.Parse(frm2.textBox37.Text);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "体積力の設定を中止しました．回転数が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
                if (Math.Abs(dOmega) < dSmall)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "体積力の設定を中止しました．0でない回転数を指定する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
            }

            // The whole selection is checked before BackUPSave, so a rejected request leaves both
            // the forces and the backup untouched. A material number of 0 would otherwise be used
            // to index dMM and dHH below.
            for (l = 1; l <= iNElemSet; l++)
            {
                i = iElemSet[l];
                if (iMatM[i] == 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "体積力の設定を中止しました．あらかじめ要素にメカニカル材料を与えておく必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
            }
            // The snapshot is taken before any force is cleared or added.
            BackUPSave("体積力設定");

            //積分次数の決定
            if (!bOrder2nd)
            {
                // Linear elements use the 2-point rule at ±1/√3 ≈ ±0.5774 with weights 1. The
                // third entries are set but never read, because iLG is 2. iOrd = 1 makes every
                // node loop run over 4*iOrd = 4 nodes.
                ii = 1;
                iOrd = 1;
                iLG = 2;
                dGP[ii] = -1 / Math.Pow(3, 0.5);                
                ii = ii + 1;
                dGP[ii] = 1 / Math.Pow(3, 0.5);
                ii = ii + 1;
                dGP[ii] = 0;
                ii = 0;
                ii = ii + 1;
                dGW[ii] = 1;
                ii = ii + 1;
                dGW[ii] = 1;
                ii = ii + 1;
                dGW[ii] = 1;
            }
            else
            {
                // Quadratic elements use the 3-point rule at −√15/5, 0 and +√15/5 (about ±0.7746),
                // with weights 5/9, 8/9 and 5/9, which sum to 2. iOrd = 2 gives 8 nodes.
                ii = 1;
                iOrd = 2;
                iLG = 3;
                dGP[ii] = -Math.Pow(15, 0.5) / 5;
                ii = ii + 1;
                dGP[ii] = 0;
                ii = ii + 1;
                dGP[ii] = Math.Pow(15, 0.5) / 5;
                ii = 0;
                ii = ii + 1;
                dGW[ii] = 5.0 / 9.0;
                ii = ii + 1;
                dGW[ii] = 8.0 / 9.0;
                ii = ii + 1;
                dGW[ii] = 5.0 / 9.0;
            }

            //初期化
            if (!bVolForceAdd)
            {
                // Without bVolForceAdd, the forces at every node of the selected elements are
                // zeroed first, so the new result replaces the old one there. Nodes outside the
                // selection keep their forces. A node shared by two elements is simply zeroed
                // twice, and this happens before any accumulation.
                for (l = 1; l <= iNElemSet; l++)
                {
                    for (i = 1; i <= 4 * iOrd; i++)
                    {
                        dFX[iINode[i,  iElemSet[l]]] = 0;
                        dFY[iINode[i,  iElemSet[l]]] = 0;                        
                    }
                }
            }

            for (l = 1; l <= iNElemSet; l++)
            {
                iMG = iElemSet[l];
                for (i = 1; i <= 4 * iOrd; i++)
                {
                    // Node coordinates are copied and the element accumulators reset for each
                    // element, so contributions never carry over between elements.
                    dXI[i] = dXX[iINode[i, iMG]];
                    dYI[i] = dYY[iINode[i, iMG]];
                    dFXI[i] = 0;
                    dFYI[i] = 0;
                }
                for (i = 1; i <= iLG; i++)
                {
                    for (j = 1; j <= iLG; j++)
                    {
                        dS = dGP[i];
                        dT = dGP[j];

                        if (!bOrder2nd)
                        {
                            // These are bilinear shape functions: each is 1 at its own corner and
                            // 0 at the other three, and together they sum to 1. At s = t =
                            // −0.5774, dF[1] = 0.25·1.5774² ≈ 0.622.
                            dF[1] = 0.25 * (1 - dS) * (1 - dT);
                            dF[2] = 0.25 * (1 + dS) * (1 - dT);
                            dF[3] = 0.25 * (1 + dS) * (1 + dT);
                            dF[4] = 0.25 * (1 - dS) * (1 + dT);
                        }
                        else
                        {
                            // These are 8-node serendipity functions. Entries 1–4 are the corners;
                            // midside functions 5 to 8 sit on t = −1, s = +1, t = +1 and s = −1
                            // respectively.
                            dF[1] = -0.25 * (1 - dS) * (1 - dT) * (dS + dT + 1);
                            dF[2] = 0.25 * (1 + dS) * (1 - dT) * (dS - dT - 1);
                            dF[3] = 0.25 * (1 + dS) * (1 + dT) * (dS + dT - 1);
                            dF[4] = -0.25 * (1 - dS) * (1 + dT) * (dS - dT + 1);
                            dF[5] = 0.5 * (1 - dS * dS) * (1 - dT);
                            dF[6] = 0.5 * (1 - dT * dT) * (1 + dS);
                            dF[7] = 0.5 * (1 - dS * dS) * (1 + dT);
                            dF[8] = 0.5 * (1 - dT * dT) * (1 - dS);
                        }
                        if (!bOrder2nd)
                        {
                            // Row 1 of dDs is ∂N/∂s and row 2 is ∂N/∂t, each the derivative of the
                            // matching dF entry above. If the shape functions change, these rows
                            // must change with them.
                            dDs[1, 1] = -0.25 * (1 - dT);
                            dDs[1, 2] = 0.25 * (1 - dT);
                            dDs[1, 3] = 0.25 * (1 + dT);
                            dDs[1, 4] = -0.25 * (1 + dT);
                            dDs[2, 1] = -0.25 * (1 - dS);
                            dDs[2, 2] = -0.25 * (1 + dS);
                            dDs[2, 3] = 0.25 * (1 + dS);
                            dDs[2, 4] = 0.25 * (1 - dS);
                        }
                        else
                        {
                            dDs[1, 1] = 0.25 * (1 - dT) * (2 * dS + dT);
                            dDs[1, 2] = 0.25 * (1 - dT) * (2 * dS - dT);
                            dDs[1, 3] = 0.25 * (1 + dT) * (2 * dS + dT);
                            dDs[1, 4] = 0.25 * (1 + dT) * (2 * dS - dT);
                            dDs[1, 5] = -dS * (1 - dT);
                            dDs[1, 6] = 0.5 * (1 - dT * dT);
                            dDs[1, 7] = -dS * (1 + dT);
                            dDs[1, 8] = -0.5 * (1 - dT * dT);

                            dDs[2, 1] = 0.25 * (1 - dS) * (dS + 2 * dT);
                            dDs[2, 2] = -0.25 * (1 + dS) * (dS - 2 * dT);
                            dDs[2, 3] = 0.25 * (1 + dS) * (dS + 2 * dT);
                            dDs[2, 4] = -0.25 * (1 - dS) * (dS - 2 * dT);
                            dDs[2, 5] = -0.5 * (1 - dS * dS);
                            dDs[2, 6] = -(1 + dS) * dT;
                            dDs[2, 7] = 0.5 * (1 - dS * dS);
                            dDs[2, 8] = -dT * (1 - dS);
                        }

                        //ｘ軸方向でｒ軸方向の計算が入っている
                        //ヤコビアン
                        dJ[1, 1] = 0;
                        // dJ is filled in cofactor layout: [1,1] = ∂y/∂t, [1,2] = −∂y/∂s, [2,1] =
                        // −∂x/∂t, [2,2] = ∂x/∂s. Only its determinant is used, and that equals the
                        // determinant of the usual Jacobian. It is reset at every Gauss point
                        // because the loop below only adds to it.
                        dJ[1, 2] = 0;
                        dJ[2, 1] = 0;
                        dJ[2, 2] = 0;
                        for (ii = 1; ii <= 4 * iOrd; ii = ii + 1)
                        {
                            dJ[1, 1] = dJ[1, 1] + dDs[2, ii] * dYI[ii];
                            dJ[1, 2] = dJ[1, 2] - dDs[1, ii] * dYI[ii];
                            dJ[2, 1] = dJ[2, 1] - dDs[2, ii] * dXI[ii];
                            dJ[2, 2] = dJ[2, 2] + dDs[1, ii] * dXI[ii];

                        }
                        
                        // This is ∂x/∂s·∂y/∂t − ∂y/∂s·∂x/∂t, the area scale at the point. For a
                        // unit square it is 0.25 everywhere. A clockwise node order makes it
                        // negative, which flips the sign of every force from that element.
                        dArea = dJ[1, 1] * dJ[2, 2] - dJ[1, 2] * dJ[2, 1];


                        if (iVolForce == 0)
                        {
                            // In mode 0 the force density is constant over the element: dMM times
                            // the acceleration times dHH of the element's material. dFQ feeds dFX
                            // and dFP feeds dFY.
                            dFQ = dMM[iMatM[iMG]] * dAx * dHH[iMatM[iMG]];
                            dFP = dMM[iMatM[iMG]] * dAy * dHH[iMatM[iMG]];
                        }
                        else if (iVolForce == 1)
                        {
                            // The radius is interpolated from the absolute x coordinates of the
                            // nodes, so x serves as the radial axis. The ring length 2πr replaces
                            // dHH. For example, dMM = 2, dAy = 9.8 and r = 0.5 give dFP = 2·9.8·π
                            // ≈ 61.6.
                            dRadius = 0;
                            for (ii = 1; ii <= 4 * iOrd; ii = ii + 1)
                            {
                                dRadius = dRadius + dF[ii] * Math.Abs(dXI[ii]);
                            }
                            dFP = dMM[iMatM[iMG]] * dAy * 2 * Math.PI * dRadius;
                        }
                        else if (iVolForce == 2)
                        {
                            dRadius = 0;
                            for (ii = 1; ii <= 4 * iOrd; ii = ii + 1)
                            {
                                dRadius = dRadius + dF[ii] * Math.Abs(dXI[ii]);
                            }
                            // dOmega is multiplied by 2π and then squared, giving (2πω)²·r per
                            // unit dMM, and this is multiplied by the ring length 2πr. For
                            // example, dMM = 1, ω = 1 and r = 2 give 2·(2π)²·2π·2 ≈ 992.2.
                            dFQ = dMM[iMatM[iMG]] * dRadius * (2 * Math.PI * dOmega) * (2 * Math.PI * dOmega) * 2 * Math.PI * dRadius;
                        }


                        for (ii = 1; ii <= 4 * iOrd; ii = ii + 1)
                        {
                            // Each node gains q·N_i·w_i·w_j·det J at every Gauss point. For a
                            // constant q on a linear unit-square element, each corner receives
                            // q/4, and the four corners together receive q times the area.
                            dFXI[ii] = dFXI[ii] + dFQ * dF[ii] * dGW[i] * dGW[j] * dArea;
                            dFYI[ii] = dFYI[ii] + dFP * dF[ii] * dGW[i] * dGW[j] * dArea;
                        }
                    }
                }
                for (ii = 1; ii <= 4 * iOrd; ii = ii + 1)
                {
                    // Element results are added into the global arrays, so a node shared by
                    // several elements receives the sum of their contributions.
                    j = iINode[ii, iMG];
                    dFX[j] = dFX[j] + dFXI[ii];
                    dFY[j] = dFY[j] + dFYI[ii];

                }
            }


            // The recount covers all iNP nodes. bSFXY is only ever set to true here and never
            // cleared, so flags from earlier loads remain.
            iNF = 0;
            for (i = 1; i <= iNP; i = i + 1)
            {
                if (Math.Abs(dFX[i]) > dSmall | Math.Abs(dFY[i]) > dSmall)
                {
                    iNF = iNF + 1;
                    bSFXY[i] = true;
                }
            }

            if (bShowEList == true)
            {
                EList();
                NList();
            }

            // On success, bAFlag is cleared and bDirtFlag set, as in the other apply methods in
            // this file.
            bAFlag = false;
            bDirtFlag = true;

            WaitCursor(false);
        }

        /// <summary>
        /// With Set true, writes the parsed value to every selected node and flags and colours it.
        /// With Set false, it clears the value, flag and colour. It returns the number of flagged
        /// nodes across the whole model; on a parse failure it returns the previous iNNV with
        /// nothing changed.
        /// </summary>
        public int iNTempApply(ref bool Error, bool Set)
        {
            WaitCursor(true);
            Application.DoEvents();
            int i, j;
            double dTemp;            

            if (Set == true)
            {
                try
                {
                    dTemp = double.Parse(frm2.textBox38.Text);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "節点" + str1Y( iYougo) + "の設定を中止しました．" + str1Y( iYougo) + "が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return iNNV;
                }
                // The backup is taken only after parsing succeeds.
                BackUPSave("節点" + str1Y( iYougo) + "設定");
                for (i = 1; i <= iNNodeSet; i = i + 1)
                {
                    j = iNodeSet[i];
                    // Every selected node gets the same value, so a node listed twice is simply
                    // written twice.
                    dNTemp[j] = dTemp;
                    bSNTemp[j] = true;
                    iCNTemp[j] = iColorTemp;
                }
            }
            else
            {
                BackUPSave("節点" + str1Y( iYougo) + "削除");
                for (i = 1; i <= iNNodeSet; i = i + 1)
                {
                    j = iNodeSet[i];
                    dNTemp[j] = 0;
                    bSNTemp[j] = false;
                    iCNTemp[j] = 0;
                }
            }

            // The count is rebuilt from the flags rather than increased by the selection size, so
            // nodes that were already set are not counted twice.
            iNNV = 0;
            for (i = 1; i <= iNP; i = i + 1)
            {
                if (bSNTemp[i] == true)
                {
                    iNNV = iNNV + 1;
                }
            }
            if (bShowEList == true)
            {
                EList();
                NList();
            }            
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false);
            return iNNV;
        }

        /// <summary>
        /// Works like iNTempApply, but reads textBox50 and writes dNGen, bSNGen and iCNGen. It
        /// returns iNNG, the number of flagged nodes, unchanged on a parse failure.
        /// </summary>
        public int iNGenApply(ref bool Error, bool Set)
        {
            WaitCursor(true);
            Application.DoEvents();
            int i, j;
            double dValue;            
            if (Set == true)
            {
                try
                {
                    dValue = double.Parse(frm2.textBox50.Text);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "節点" + str2Y( iYougo) + "の設定を中止しました．" + str2Y( iYougo) + "量が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return iNNG;
                }
                BackUPSave("節点" + str2Y( iYougo) + "設定");
                for (i = 1; i <= iNNodeSet; i = i + 1)
                {
                    j = iNodeSet[i];
                    dNGen[j] = dValue;
                    bSNGen[j] = true;
                    iCNGen[j] = iColorNGen;
                }
            }
            else
            {
                BackUPSave("節点" + str2Y( iYougo) + "削除");
                for (i = 1; i <= iNNodeSet; i = i + 1)
                {
                    j = iNodeSet[i];
                    dNGen[j] = 0;
                    bSNGen[j] = false;
                    iCNGen[j] = 0;
                }
            }
            // The count is recomputed over all iNP nodes after setting or clearing.
            iNNG = 0;
            for (i = 1; i <= iNP; i = i + 1)
            {
                if (bSNGen[i] == true)
                {
                    iNNG = iNNG + 1;
                }
            }
            if (bShowEList == true)
            {
                EList();
                NList();
            }
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false);
            return iNNG;
        }

        /// <summary>
        /// Stores edge conditions as rows of iCoeffN/dCoeffH. The row fields are: [1] type (1 or
        /// 2), [2] local start node, [3] next local node, [4] colour, [5] element, plus dCoeffH [1]
        /// and [2]. With Set true it adds or overwrites rows for the selected edges; otherwise it
        /// removes them. It returns the row count iNumHT.
        /// </summary>
        public int iHTApply(ref bool Error, bool Set)
        {
            WaitCursor(true, 9);
            Application.DoEvents();
            int i, j, kk, ii, iErase, iTemp2;            
            double dTemp = 0, dTemp2 = 0;
            int[,] iItem = new int[5, iNE + 1];
            int iN1, iN2, iW1, iW2;
            bool[] bFlag;
            int[,] iCoeffN2;
            double[,] dCoeffH2;

            if (Set == true)
            {
                // bHeatTran selects type 1, which reads two values: textBox39 into dTemp and
                // textBox40 into dTemp2. Otherwise it selects type 2, which reads only textBox41
                // into dTemp2.
                if (bHeatTran == true)
                {
                    try
                    {
                        dTemp = double.Parse(frm2.textBox39.Text);
                    }
                    catch
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "熱伝達の設定を中止しました．熱伝達率が正しくありません．実数を入力する必要があります．";
                        WriteLog();
                        WaitCursor(false);
                        return iNumHT;
                    }
                    try
                    {
                        dTemp2 = double.Parse(frm2.textBox40.Text);
                    }
                    catch
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "熱伝達の設定を中止しました．温度∞が正しくありません．実数を入力する必要があります．";
                        WriteLog();
                        WaitCursor(false);
                        return iNumHT;
                    }
                }
                else
                {
                    try
                    {
                        dTemp2 = double.Parse(frm2.textBox41.Text);
                    }
                    catch
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "熱伝達の設定を中止しました．熱流束が正しくありません．実数を入力する必要があります．";
                        WriteLog();
                        WaitCursor(false);
                        return iNumHT;
                    }
                }
                BackUPSave("熱伝達設定");                

                //同じ線分の処理
                bFlag = new bool[iNEdgeSet + 1];
                // An edge is identified by element iEdgeSet1 and local node iEdgeSet2; its end
                // nodes are that node and the next one, with 4 wrapping to 1. Node pairs are
                // compared in both directions, so the shared side of two neighbouring elements
                // counts as a duplicate. The earlier entry is flagged and the last one is kept.
                // For example, if entries 1 and 3 match, entry 1 is dropped and the order 2, 3
                // remains.
                iTemp2 = iNEdgeSet;
                for (i = 1; i <= iTemp2; i = i + 1)
                {
                    iN1 = iINode[iEdgeSet2[i], iEdgeSet1[i]];
                    j = iEdgeSet2[i] + 1;
                    if (j >= 5) j = 1;
                    iN2 = iINode[j, iEdgeSet1[i]];
                    for (ii = i + 1; ii <= iTemp2; ii = ii + 1)
                    {
                        iW1 = iINode[iEdgeSet2[ii], iEdgeSet1[ii]];
                        j = iEdgeSet2[ii] + 1;
                        if (j >= 5) j = 1;
                        iW2 = iINode[j, iEdgeSet1[ii]];
                        if (iN1 == iW1 & iN2 == iW2 | iN1 == iW2 & iN2 == iW1)
                        {
                            bFlag[i] = true;
                        }
                    }
                }
                // In-place compaction works because iErase never exceeds i, so no entry is
                // overwritten before it has been read.
                iErase = 0;
                for (i = 1; i <= iTemp2; i = i + 1)
                {
                    if (!bFlag[i])
                    {
                        iErase = iErase + 1;
                        iEdgeSet1[iErase] = iEdgeSet1[i];
                        iEdgeSet2[iErase] = iEdgeSet2[i];
                    }
                }
                iNEdgeSet = iErase;
                bFlag = new bool[0];

                //すでに熱伝達を負荷した辺の判定
                for (i = 1; i <= iNumHT; i = i + 1)
                {
                    // iItem[side, element] maps each existing row to its number. 0 means no row,
                    // since rows start at 1. Matching uses the element and side, not the node
                    // pair, so a row stored on a neighbour's copy of the same line is not found.
                    iItem[iCoeffN[2, i], iCoeffN[5, i]] = i;
                }
                iErase = 0;
                for (i = 1; i <= iNEdgeSet; i = i + 1)
                {
                    // An existing row for this edge is overwritten in place. Otherwise a new row
                    // is appended after the current ones.
                    kk = iItem[iEdgeSet2[i], iEdgeSet1[i]];
                    if (kk == 0)
                    {
                        iErase = iErase + 1;
                        kk = iNumHT + iErase;
                        // Capacity grows to the next multiple of iNPEmax above kk. For example, kk
                        // = 1001 and iNPEmax = 500 give 1001/500 = 2, then 2·500 + 500 = 1500. A
                        // kk that is an exact multiple still gains one extra block.
                        if (kk > iReNP)
                        {
                            j = kk / iNPEmax;
                            j = j * iNPEmax + iNPEmax;
                            RedimNodes(j, 0, 0, 0, 0, 0, 0);
                        }
                    }
                    if (bHeatTran == true)
                    {
                        dCoeffH[1, kk] = dTemp;
                        dCoeffH[2, kk] = dTemp2;
                        // Type 1 keeps dTemp in dCoeffH[1] and dTemp2 in dCoeffH[2].
                        iCoeffN[1, kk] = 1;
                        iCoeffN[2, kk] = iEdgeSet2[i];
                        // The next local node wraps 4 to 1, matching the end-node rule used when
                        // removing duplicates.
                        j = iEdgeSet2[i] + 1; if (j == 5) j = 1;
                        iCoeffN[3, kk] = j;
                        iCoeffN[5, kk] = iEdgeSet1[i];
                        
                    }
                    else
                    {
                        // Type 2 keeps its single value in dCoeffH[1] and sets dCoeffH[2] to 0.
                        dCoeffH[1, kk] = dTemp2;
                        dCoeffH[2, kk] = 0;
                        iCoeffN[1, kk] = 2;
                        iCoeffN[2, kk] = iEdgeSet2[i];
                        j = iEdgeSet2[i] + 1; if (j == 5) j = 1;
                        iCoeffN[3, kk] = j;
                        iCoeffN[5, kk] = iEdgeSet1[i];
                        
                    }
                    iCoeffN[4, kk] = iColorHT;
                }
                // Only appended rows raise the count; overwritten rows reuse their old slots.
                iNumHT = iNumHT + iErase;
            }
            else
            {
                BackUPSave("熱伝達削除");
                // The temporary arrays hold the surviving rows and are sized to the current row
                // count.
                iCoeffN2 = new int[5 + 1, iNumHT + 1];
                dCoeffH2 = new double[2 + 1, iNumHT + 1];

                //削除する辺との照合
                for (i = 1; i <= iNEdgeSet; i = i + 1)
                {
                    // Selected edges are marked by side and element. Rows that are not marked are
                    // copied to the temporary arrays in their original order.
                    iItem[iEdgeSet2[i], iEdgeSet1[i]] = i;
                }
                iErase = 0;
                for (i = 1; i <= iNumHT; i = i + 1)
                {
                    if (iItem[iCoeffN[2, i], iCoeffN[5, i]] == 0)
                    {
                        iErase = iErase + 1;
                        dCoeffH2[1, iErase] = dCoeffH[1, i];
                        dCoeffH2[2, iErase] = dCoeffH[2, i];
                        iCoeffN2[1, iErase] = iCoeffN[1, i];
                        iCoeffN2[2, iErase] = iCoeffN[2, i];
                        iCoeffN2[3, iErase] = iCoeffN[3, i];
                        iCoeffN2[4, iErase] = iCoeffN[4, i];
                        iCoeffN2[5, iErase] = iCoeffN[5, i];                       
                    }
                }
                iNumHT = iErase;
                // The survivors are copied back and the slots from iNumHT+1 to iReNP are zeroed,
                // so removed rows do not linger beyond the new count.
                for (i = 1; i <= iNumHT; i = i + 1)
                {
                    dCoeffH[1, i] = dCoeffH2[1, i];
                    dCoeffH[2, i] = dCoeffH2[2, i];
                    iCoeffN[1, i] = iCoeffN2[1, i];
                    iCoeffN[2, i] = iCoeffN2[2, i];
                    iCoeffN[3, i] = iCoeffN2[3, i];
                    iCoeffN[4, i] = iCoeffN2[4, i];
                    iCoeffN[5, i] = iCoeffN2[5, i];                   
                }
                for (i = iNumHT + 1; i <= iReNP; i = i + 1)
                {
                    dCoeffH[1, i] = 0;
                    dCoeffH[2, i] = 0;
                    iCoeffN[1, i] = 0;
                    iCoeffN[2, i] = 0;
                    iCoeffN[3, i] = 0;
                    iCoeffN[4, i] = 0;
                    iCoeffN[5, i] = 0;                    
                }
                iCoeffN2 = new int[0, 0];
                dCoeffH2 = new double[0, 0];

            }


            // The lookup table is released once both branches have finished with it.
            iItem = new int[0, 0];

            if (bShowEList == true)
            {
                EList();
                NList();
            }
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false);
            return iNumHT;
        }

        /// <summary>
        /// Works like iNTempApply but for elements: it reads textBox42, uses iElemSet, and writes
        /// dEGen, bSEGen and iCEGen. It returns iNNE, counted over all iNE elements, unchanged on a
        /// parse failure.
        /// </summary>
        public int iEGenApply(ref bool Error, bool Set)
        {
            WaitCursor(true);
            Application.DoEvents();
            int i, j;
            double dValue;
            if (Set == true)
            {
                try
                {
                    dValue = double.Parse(frm2.textBox42.Text);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "要素" + str2Y( iYougo) + "の設定を中止しました．" + str2Y( iYougo) + "量が正しくありません．実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return iNNE;
                }
                BackUPSave("要素" + str2Y( iYougo) + "設定");
                for (i = 1; i <= iNElemSet; i = i + 1)
                {
                    j = iElemSet[i];
                    dEGen[j] = dValue;
                    bSEGen[j] = true;
                    iCEGen[j] = iColorEGen;
                }
            }
            else
            {
                BackUPSave("要素" + str2Y( iYougo) + "削除");
                for (i = 1; i <= iNElemSet; i = i + 1)
                {
                    j = iElemSet[i];
                    dEGen[j] = 0;
                    bSEGen[j] = false;
                    iCEGen[j] = 0;                    
                }
            }
            // The count is recomputed from the flags over every element.
            iNNE = 0;
            for (i = 1; i <= iNE; i = i + 1)
            {
                if (bSEGen[i] == true)
                {
                    iNNE = iNNE + 1;
                }
            }
            if (bShowEList == true)
            {
                EList();
                NList();
            }
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false);
            return iNNE;
        }

        /// <summary>
        /// Checks and stores the properties of material number j. It returns j on success and 0 on
        /// any failure; 0 is never an accepted material number, so the two cases cannot be
        /// confused.
        /// </summary>
        public int iMPropDef(ref bool Error)
        {
            WaitCursor(true);
            Application.DoEvents();
            int i, j = 0;

            try
            {
                j = int.Parse(frm2.textBox18.Text);
                // Text that is not an integer raises an exception and is caught below with the
                // same message as a non-positive number.
                if (j <= 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                WaitCursor(false);
                WriteLog();
                return 0;
            }

            double dPoisson, dHeavy;
            double dYoung;
            double dHLambda;
            double dHeat;

            // The accepted ranges are: dYoung > 0, dPoisson in [0, 0.5] inclusive, dHLambda > 0,
            // dHeavy ≥ 0, and any real number for dHeat.
            try
            {
                dYoung = double.Parse(frm2.textBox15.Text);
                if (dYoung <= 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．ヤング率が正しくありません．0でない正の実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．ヤング率が正しくありません．0でない正の実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            try
            {
                dPoisson = double.Parse(frm2.textBox16.Text);
                if (dPoisson < 0 | dPoisson > 0.5)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．ポアソン比が正しくありません．正の実数(0.0～0.5)を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．ポアソン比が正しくありません．正の実数(0.0～0.5)を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            try
            {
                dHLambda = double.Parse(frm2.textBox21.Text);
                if (dHLambda <= 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．板厚が正しくありません．0でない正の実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．板厚が正しくありません．0でない正の実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            try
            {
                dHeavy = double.Parse(frm2.textBox17.Text);
                // Only negative values are rejected here, so 0 is accepted.
                if (dHeavy < 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．質量が正しくありません．正の実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．質量が正しくありません．正の実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            try
            {
                dHeat = double.Parse(frm2.textBox45.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "メカニカル物性値の定義を中止しました．熱膨張係数が正しくありません．実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            // The backup is taken after every input has passed its check.
            BackUPSave("ﾒｶﾆｶﾙ物性値定義");
            // Storage grows to the next multiple of iMATmax above j. For example, j = 25 and
            // iMATmax = 10 give 2·10 + 10 = 30. A failure in RedimNodes is reported, and nothing
            // is stored.
            if (j > iReNM)
            {
                try
                {
                    i = j / iMATmax;
                    i = i * iMATmax + iMATmax;
                    RedimNodes(0, 0, i, 0, 0, 0, 0);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "メカニカル物性値の定義中にエラーが発生しました．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            // Redefining an existing number overwrites its values. Setting iIDMatM[j] = 1 marks
            // the material as defined, which is what MPropApply checks.
            dEE[j] = dYoung;
            dPP[j] = dPoisson;
            dHH[j] = dHLambda;
            dMM[j] = dHeavy;
            dBB[j] = dHeat;
            iIDMatM[j] = 1;
            // The colour index 1 + (j−1)%6 + 8 cycles through 9 to 14: j = 1 gives 9, j = 6 gives
            // 14 and j = 7 gives 9 again.
            frm2.label58.BackColor = MSColor[1 + (j - 1) % 6 + 8];
            // Defined materials are recounted over the whole capacity iReNM and shown in label61.
            iNMatM = 0;
            for (i = 1; i <= iReNM; i = i + 1)
            {
                if (iIDMatM[i] == 1)
                {
                    iNMatM = iNMatM + 1;
                }
            }
            frm2.label61.Text = iNMatM.ToString();
            if (bShowPList == true)
            {
                MList();
            }
            // Element lists are refreshed only when iElemList is 2. bAFlag is left unchanged by
            // this method.
            if (bShowEList == true & iElemList==2)
            {
                EList();
                NList();
            }            
            bDirtFlag = true;
            WaitCursor(false);
            return j;
        }

        /// <summary>
        /// With Add, assigns the material number from textBox18 either to the selected elements
        /// (All false) or to every element (All true). Without Add, it sets the material to 0.
        /// Error can be set only on the Add path.
        /// </summary>
        public void MPropApply(bool Add, bool All, ref bool Error)
        {
            WaitCursor(true);
            Application.DoEvents();
            int i;
            int iNext = 0;

            if (Add == true)
            {
                try
                {
                    iNext = int.Parse(frm2.textBox18.Text);
                    if (iNext <= 0)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "メカニカル物性値の設定を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                        WriteLog();
                        WaitCursor(false);
                        return;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "メカニカル物性値の設定を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
                // The range test runs first, and || short-circuits, so iIDMatM is never indexed
                // beyond its length.
                if (iNext >= iIDMatM.Length || iIDMatM[iNext] == 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "メカニカル物性値の設定を中止しました．" + iNext.ToString() + "番の物性値を定義する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
            }

            if (All == false)
            {
                if (Add == true)
                {
                    BackUPSave("ﾒｶﾆｶﾙ物性値設定");
                    for (i = 1; i <= iNElemSet; i = i + 1)
                    {
                        iMatM[iElemSet[i]] = iNext;
                    }
                }
                else
                {
                    BackUPSave("ﾒｶﾆｶﾙ物性値削除");
                    for (i = 1; i <= iNElemSet; i = i + 1)
                    {
                        iMatM[iElemSet[i]] = 0;
                    }

                }
            }
            else
            {
                if (Add == true)
                {
                    BackUPSave("ﾒｶﾆｶﾙ物性値全要素設定");
                    for (i = 1; i <= iNE; i = i + 1)
                    {
                        iMatM[i] = iNext;
                    }
                }
                else
                {
                    BackUPSave("ﾒｶﾆｶﾙ物性値全要素削除");
                    for (i = 1; i <= iNE; i = i + 1)
                    {
                        iMatM[i] = 0;
                    }
                }
            }
            // Elements that have a material are recounted. VolFApply rejects any selection that
            // contains an element with material 0.
            iNNM = 0;
            for (i = 1; i <= iNE; i = i + 1)
            {
                if (iMatM[i] != 0)
                {
                    iNNM = iNNM + 1;
                }
            }
            if (bShowEList == true)
            {
                EList();
                NList();
            }
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false);
        }
    }
}
