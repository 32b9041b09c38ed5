/*
 * Draws a node's step history as a decibel plot, solves banded linear systems in place, turns
 * element electric fields into polarization directions, and restores the model after node
 * renumbering. All state lives in fields inherited from V, and frm3's picture box, labels and
 * progress bar show the results. The two band solvers run the same elimination on two sets of
 * arrays: dTK, dTF and dTU, and dTK1, dTF1 and dTU1. Both poll bStopFlag after
 * Application.DoEvents and return true on any failure. BackUPPost maps results back through
 * iRNPmap and then empties it, so HarmDraw with ReNum true must run before it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;

namespace PolarFEM
{
    public partial class Calc : V
    {
        /// <summary>
        /// Plots the magnitudes of the two dVecX rows of one node over steps 0..iIterSet into
        /// frm3.harmbmp, with a log scale on the vertical axis: odd row in red, even row in blue.
        /// </summary>
        public void HarmDraw(int Node, bool ReNum)
        {
            // A node number of 0 returns before any drawing, so the bitmap keeps its last plot.
            if(Node == 0){
                return;
            }
            int I;
            // After ScaleTransform by the picture box size, drawing coordinates are fractions of
            // that size.
            float WW = frm3.pictureBox1.Width;
            float WH = frm3.pictureBox1.Height;
            // The origin sits 9.5% from the left and 80% down, so the axes span 1 - 2*0.095 = 0.81
            // across and 0.80 - 0.15 = 0.65 upward.
            float OrigX = (float)0.095;
            float OrigY = (float)0.80;
            // The names run opposite to their use: DBmin grows to the largest magnitude found, and
            // DBmax shrinks to the smallest.
            double DBmin = (double)1.0E-30;
            double DBmax = (double)1.0E30;
            double DBReal, DBTX, DBTY1, DBTY2;
            // The arrays hold steps 0..iIter, so iIterSet must not exceed iIter.
            double[] ReX = new double[iIter + 1];
            double[] ImX = new double[iIter + 1];
            frm3.grfx = Graphics.FromImage(frm3.harmbmp);
            frm3.grfx.ScaleTransform(WW, WH);
            frm3.grfx.TranslateTransform(OrigX, OrigY);
            frm3.grfx.Clear(Color.Black);
            Pen pb1 = new Pen(Color.SkyBlue, 0);
            // Negative y points up, so this vertical axis runs from the origin up to y = -0.65.
            frm3.grfx.DrawLine(pb1, 0, -OrigY + (float)0.15, 0, 0);
            frm3.grfx.DrawLine(pb1, 0, 0, (float)1 - 2 * OrigX, 0);
            // Ten ticks, 0.081 apart, hang below the x axis; ticks 5 and 10 are 0.06 long and the
            // rest 0.03.
            for (I = 1; I <= 10; I++)
            {
                DBTX = (1 - 2 * OrigX) / (double)10 * I;
                DBTY2 = -0.03;
                if(I % 5 == 0){
                    DBTY2 = -0.06;
                }
                frm3.grfx.DrawLine(pb1, (float)DBTX, 0, (float)DBTX, (float)DBTY2);
            }
            // With no steps stored, only the blank axes and the label colours are shown.
            if(iIterSet == 0){
                frm3.label110.ForeColor = Color.SkyBlue;
                frm3.label111.ForeColor = Color.SkyBlue;
                frm3.label112.ForeColor = Color.SkyBlue;
                frm3.label117.ForeColor = Color.SkyBlue;
                frm3.label119.ForeColor = Color.SkyBlue;
                frm3.label115.BackColor = Color.Red;
                frm3.label116.BackColor = Color.Blue;
                frm3.pictureBox1.Image = frm3.harmbmp;
                frm3.grfx.Dispose();
                return;
            }
            frm3.label110.Text = "NODE:" + Node.ToString();
            // DoEvents lets the node label repaint before the data loop.
            Application.DoEvents();
            for (I = 0; I <= iIterSet; I++)
            {
                // Rows 2n-1 and 2n belong to node n; when ReNum is true, the renumbered node
                // iRNPmap[Node] picks the rows.
                if(!ReNum){
                    ReX[I] = dVecX[2 * Node - 1, I];
                    ImX[I] = dVecX[2 * Node, I];
                }
                else{
                    ReX[I] = dVecX[2 * iRNPmap[Node] - 1, I];
                    ImX[I] = dVecX[2 * iRNPmap[Node], I];
                }
                if(DBmin < Math.Abs(ReX[I])){
                    DBmin = Math.Abs(ReX[I]);
                }
                if(DBmin < Math.Abs(ImX[I])){
                    DBmin = Math.Abs(ImX[I]);
                }
                if(DBmax > Math.Abs(ReX[I])){
                    DBmax = Math.Abs(ReX[I]);
                }
                if(DBmax > Math.Abs(ImX[I])){
                    DBmax = Math.Abs(ImX[I]);
                }
            }
            // This limits the range to 500 dB. For example, a largest magnitude of 1 and a
            // smallest of 0 give a floor of 1e-25.
            if(DBmax < DBmin * 1.0e-25){
                DBmax = DBmin * 1.0e-25;
            }
            // Each step takes 0.81/iIter of width, so a run with iIterSet < iIter ends short of
            // the axis end.
            DBTX = (1 - 2 * (double)OrigX) / iIter;
            // Scale in plot units per dB. Example: largest 1, smallest 1e-5 gives 100 dB, so
            // DBReal = 0.0065, and a value of 1e-2 (60 dB above the floor) is drawn at y = -0.39.
            DBReal = (OrigY - (float)0.15) / (20 * Math.Log10(DBmin / DBmax)) * 1.0;
            pb1 = new Pen(Color.Red, 0);
            float OldPX, OldPY, PX, PY;
            for (I = 1; I <= iIterSet; I++)
            {
                OldPX = (float)((I - 1) * DBTX);
                DBTY1 = Math.Abs(ReX[I - 1]);
                // Values under the floor are raised to it, which keeps Log10 finite and puts them
                // on the x axis.
                if(DBTY1 < DBmax){
                    DBTY1 = DBmax;
                }
                // The sign is negated because screen y grows downward.
                OldPY = -(float)(20 * Math.Log10(DBTY1 / DBmax) * DBReal);
                PX = (float)(I * DBTX);
                DBTY2 = Math.Abs(ReX[I]);
                if(DBTY2 < DBmax){
                    DBTY2 = DBmax;
                }
                PY = -(float)(20 * Math.Log10(DBTY2 / DBmax) * DBReal);
                frm3.grfx.DrawLine(pb1, OldPX, OldPY, PX, PY);
            }
            pb1 = new Pen(Color.Blue, 0);
            // The even-row curve uses the same scale as the red curve, so the two can be compared
            // directly.
            for (I = 1; I <= iIterSet; I++)
            {
                OldPX = (float)((I - 1) * DBTX);
                DBTY1 = Math.Abs(ImX[I - 1]);
                if(DBTY1 < DBmax){
                    DBTY1 = DBmax;
                }
                OldPY = -(float)(20 * Math.Log10(DBTY1 / DBmax) * DBReal);
                PX = (float)(I * DBTX);
                DBTY2 = Math.Abs(ImX[I]);
                if(DBTY2 < DBmax){
                    DBTY2 = DBmax;
                }
                PY = -(float)(20 * Math.Log10(DBTY2 / DBmax) * DBReal);
                frm3.grfx.DrawLine(pb1, OldPX, OldPY, PX, PY);
            }
            // The bitmap is shown and its Graphics released, the same as on the empty-data path
            // above.
            frm3.pictureBox1.Image = frm3.harmbmp;
            frm3.grfx.Dispose();
        }

        /// <summary>
        /// Solves the banded system held in dTK and dTF by Gaussian elimination, leaving the
        /// unknowns in dTU[1..N]. Row J stores its diagonal in dTK[J,1] and the entry for column
        /// J+K-1 in dTK[J,K]. The factors overwrite dTK and dTF, so a repeat solve needs them
        /// rebuilt. The method returns true on a stop request, a pivot below dSmall, or any
        /// exception.
        /// </summary>
        public bool bSolve()
        {
            bool bErr = false;
            try{
                int I, J, N, II, K, KB, KE, KS, KEND, LINEST, LINEND;
                double[] BX4i = new double[iNsize + iNTie + 1];
                double[] BX5i = new double[iNsize + iNTie + 1];
                double dat1, B4i;
                System.TimeSpan dd = new TimeSpan(0, 0, 0, 0, 0);
                // Tie rows are appended after the iNsize equations, except for a temperature
                // solve, which leaves them out.
                if(iNTie == 0 | bTempFlag){
                    N = iNsize;
                }
                else{
                    N = iNsize + iNTie;
                }
                // K is a tenth of N, rounded down. With N < 10, K is 0 and no progress step ever
                // matches J.
                K = (int)(N / 10.0);
                for (J = 1; J <= N - 1; J++)
                {
                    Application.DoEvents();
                    if(bStopFlag){
                        bErr = true;
                        return bErr;
                    }
                    // Elapsed seconds and progress in 10% steps are shown only when no coupled,
                    // eigen, dynamic, transient heat or harmonic run is active.
                    if(!bCoupleFlag & !bEigenFlag & !bDynFlag & !bHDynFlag & !bHarmFlag){
                        if((J) == K){
                            dd = DateTime.Now - StartTime;
                            dat1 = (double)dd.TotalMilliseconds / 1000.0;
                            frm3.label32.Text = String.Format("{0:F2}", dat1);
                            frm3.progressBar1.Value = 10;
                            Application.DoEvents();
                        }
                        else if((J) == (2 * K)){
                            dd = DateTime.Now - StartTime;
                            dat1 = (double)dd.TotalMilliseconds / 1000.0;
                            frm3.label32.Text = String.Format("{0:F2}", dat1);
                            frm3.progressBar1.Value = 20;
                            Application.DoEvents();
                        }
                        else if((J) == (3 * K)){
                            dd = DateTime.Now - StartTime;
                            dat1 = (double)dd.TotalMilliseconds / 1000.0;
                            frm3.label32.Text = String.Format("{0:F2}", dat1);
                            frm3.progressBar1.Value = 30;
                            Application.DoEvents();
                        }
                        else if((J) == (4 * K)){
                            dd = DateTime.Now - StartTime;
                            dat1 = (double)dd.TotalMilliseconds / 1000.0;
                            frm3.label32.Text = String.Format("{0:F2}", dat1);
                            frm3.progressBar1.Value = 40;
                            Application.DoEvents();
                        }
                        else if((J) == (5 * K)){
                            dd = DateTime.Now - StartTime;
                            dat1 = (double)dd.TotalMilliseconds / 1000.0;
                            frm3.label32.Text = String.Format("{0:F2}", dat1);
                            frm3.progressBar1.Value = 50;
                            Application.DoEvents();
                        }
                        else if(J == (6 * K)){
                            dd = DateTime.Now - StartTime;
                            dat1 = (double)dd.TotalMilliseconds / 1000.0;
                            frm3.label32.Text = String.Format("{0:F2}", dat1);
                            frm3.progressBar1.Value = 60;
                            Application.DoEvents();
                        }
                        else if(J == (7 * K)){
                            dd = DateTime.Now - StartTime;
                            dat1 = (double)dd.TotalMilliseconds / 1000.0;
                            frm3.label32.Text = String.Format("{0:F2}", dat1);
                            frm3.progressBar1.Value = 70;
                        }
                        else if(J == (8 * K)){
                            dd = DateTime.Now - StartTime;
                            dat1 = (double)dd.TotalMilliseconds / 1000.0;
                            frm3.label32.Text = String.Format("{0:F2}", dat1);
                            frm3.progressBar1.Value = 80;
                            Application.DoEvents();
                        }
                        else if(J == (9 * K)){
                            dd = DateTime.Now - StartTime;
                            dat1 = (double)dd.TotalMilliseconds / 1000.0;
                            frm3.label32.Text = String.Format("{0:F2}", dat1);
                            frm3.progressBar1.Value = 90;
                            Application.DoEvents();
                        }
                    }
                    // A near-zero pivot ends the solve as a failure rather than dividing by it.
                    if(Math.Abs(dTK[J, 1]) < dSmall){
                        bErr = true;
                        return bErr;
                    }
                    // The band is cut at the last row. Example: iMband 5, N 10, J 8 gives KB = 3,
                    // which covers columns 8..10.
                    KB = iMband;
                    if((J + iMband - 1) > N){
                        KB = N - J + 1;
                    }
                    // Row J's ratios to the pivot and its raw entries are copied out before the
                    // rows below it change.
                    for (I = 2; I <= KB; I++)
                    {
                        BX4i[I] = dTK[J, I] / dTK[J, 1];
                        BX5i[I] = dTK[J, I];
                    }
                    // Only the upper band is stored, so a(J,KE) stands in for a(KE,J) and the
                    // matrix is treated as symmetric. Example: J=1, KS=2, LINEST=3 updates element
                    // (2,3), stored at dTK[2,2], by subtracting a(1,2)*a(1,3)/a(1,1).
                    for (KS = 2; KS <= KB; KS++)
                    {
                        KE = KS + J - 1;
                        KEND = KS - 1;
                        for (LINEST = KS; LINEST <= KB; LINEST++)
                        {
                            LINEND = LINEST - KEND;
                            dTK[KE, LINEND] = dTK[KE, LINEND] - BX5i[KS] * BX4i[LINEST];
                        }
                    }
                }
                // Forward reduction of the right-hand side divides each dTF[J] by its pivot. Row N
                // is not divided here but in the last-unknown step below.
                for (J = 1; J <= N - 1; J++)
                {
                    Application.DoEvents();
                    if(bStopFlag){
                        bErr = true;
                        return bErr;
                    }
                    if(Math.Abs(dTK[J, 1]) < dSmall){
                        bErr = true;
                        return bErr;
                    }
                    dTF[J] = dTF[J] / dTK[J, 1];
                    KB = iMband;
                    if((J + iMband - 1) > N){
                        KB = N - J + 1;
                    }
                    for (K = 2; K <= KB; K++)
                    {
                        KE = K + J - 1;
                        dTF[KE] = dTF[KE] - dTK[J, K] * dTF[J];
                    }
                }
                // The last pivot gets the same dSmall check applied to the other rows.
                if(Math.Abs(dTK[N, 1]) < dSmall){
                    bErr = true;
                    return bErr;
                }
                // The last unknown comes straight from the fully reduced last row.
                dTU[N] = dTF[N] / dTK[N, 1];
                // Back substitution from row N-1 up to row 1, using unknowns already found further
                // down the band.
                for (J = (N) - 1; J >= 1; J += -1)
                {
                    Application.DoEvents();
                    if(bStopFlag){
                        bErr = true;
                        return bErr;
                    }
                    if(Math.Abs(dTK[J, 1]) < dSmall){
                        bErr = true;
                        return bErr;
                    }
                    B4i = 0;
                    KB = iMband;
                    if((J + iMband - 1) > N){
                        KB = N - J + 1;
                    }
                    for (K = 2; K <= KB; K++)
                    {
                        II = K + J - 1;
                        B4i = B4i + dTK[J, K] * dTU[II];
                    }
                    // dTF[J] was already divided by the pivot, so only the band sum still needs
                    // dividing.
                    dTU[J] = dTF[J] - B4i / dTK[J, 1];
                }
            }
            catch{
                // Any exception, such as an index outside the band arrays, is reported as a failed
                // solve.
                bErr = true;
                return bErr;
            }
            return bErr;
        }

        /// <summary>
        /// The same band elimination as bSolve, but on dTK1, dTF1 and dTU1 and without progress
        /// display. It returns true on a stop request, a small pivot or an exception.
        /// </summary>
        public bool bSolve2()
        {
            bool bErr = false;
            try{
                int I, J, N, II, JJ, K, L, M;
                double B4i;
                double[] BX4i = new double[iNsize + iNTie + 1];
                double[] BX5i = new double[iNsize + iNTie + 1];
                // Unlike bSolve, the tie rows are always included here.
                N = iNsize + iNTie;
                for (J = 1; J <= N - 1; J++)
                {
                    Application.DoEvents();
                    if(bStopFlag){
                        bErr = true;
                        return bErr;
                    }
                    if(Math.Abs(dTK1[J, 1]) < dSmall){
                        bErr = true;
                        return bErr;
                    }
                    JJ = iMband;
                    if((J + iMband - 1) > N){
                        JJ = N - J + 1;
                    }
                    for (K = 2; K <= JJ; K++)
                    {
                        BX4i[K] = dTK1[J, K] / dTK1[J, 1];
                        BX5i[K] = dTK1[J, K];
                    }
                    for (I = 2; I <= JJ; I++)
                    {
                        II = I + J - 1;
                        L = I - 1;
                        for (K = I; K <= JJ; K++)
                        {
                            M = K - L;
                            dTK1[II, M] = dTK1[II, M] - BX5i[I] * BX4i[K];
                        }
                    }
                }
                for (J = 1; J <= N - 1; J++)
                {
                    Application.DoEvents();
                    if(bStopFlag){
                        bErr = true;
                        return bErr;
                    }
                    if(Math.Abs(dTK1[J, 1]) < dSmall){
                        bErr = true;
                        return bErr;
                    }
                    dTF1[J] = dTF1[J] / dTK1[J, 1];
                    JJ = iMband;
                    if((J + iMband - 1) > N){
                        JJ = N - J + 1;
                    }
                    for (I = 2; I <= JJ; I++)
                    {
                        II = I + J - 1;
                        dTF1[II] = dTF1[II] - dTK1[J, I] * dTF1[J];
                    }
                }
                if(Math.Abs(dTK1[N, 1]) < dSmall){
                    bErr = true;
                    return bErr;
                }
                dTU1[N] = dTF1[N] / dTK1[N, 1];
                for (J = (N) - 1; J >= 1; J += -1)
                {
                    Application.DoEvents();
                    if(bStopFlag){
                        bErr = true;
                        return bErr;
                    }
                    if(Math.Abs(dTK1[J, 1]) < dSmall){
                        bErr = true;
                        return bErr;
                    }
                    B4i = 0;
                    JJ = iMband;
                    if((J + iMband - 1) > N){
                        JJ = N - J + 1;
                    }
                    for (I = 2; I <= JJ; I++)
                    {
                        II = I + J - 1;
                        B4i = B4i + dTK1[J, I] * dTU1[II];
                    }
                    dTU1[J] = dTF1[J] - B4i / dTK1[J, 1];
                }
            }
            catch{
                bErr = true;
                return bErr;
            }
            return bErr;
        }

        /// <summary>
        /// For each element and each of its 3 x 3 points, sets dPolarV to a direction opposite the
        /// field (dEFX, dEFY). Its length ramps from 0 at dPolarLimit1 to 1 at dPolarLimit2.
        /// </summary>
        public void CalcPolar()
        {
            try{
                int N, I, J;
                double DBRef, DBFlim;
                DBRef = dPolarLimit1;
                DBFlim = dPolarLimit2;
                // The lower limit is clamped to be at least 0, and the upper limit is kept above
                // it so the ramp never divides by zero.
                if(DBRef < 0.0){
                    DBRef = 0.0;
                }
                if(DBFlim <= DBRef){
                    DBFlim = DBRef + dSmall;
                }
                for (N = 1; N <= iNE; N++)
                {
                    for (I = 1; I <= 3; I++)
                    {
                        for (J = 1; J <= 3; J++)
                        {
                            // Field magnitude at this point.
                            double DBDD = Math.Pow((Math.Pow(dEFX[I, J, N], 2) + Math.Pow(dEFY[I, J, N], 2)), 0.5);
                            // A zero field with a lower limit of 0 lands here, so the divisions by
                            // DBDD below never see 0.
                            if(DBDD <= DBRef){
                                dPolarV[I, J, 1, N] = 0.0;
                                dPolarV[I, J, 2, N] = 0.0;
                            }
                            else if(DBDD >= DBRef & DBDD < DBFlim){
                                dPolarV[I, J, 1, N] = -(DBDD - DBRef) / (DBFlim - DBRef) * dEFX[I, J, N] / DBDD;
                                dPolarV[I, J, 2, N] = -(DBDD - DBRef) / (DBFlim - DBRef) * dEFY[I, J, N] / DBDD;
                            }
                            else if(DBDD >= DBFlim){
                                dPolarV[I, J, 1, N] = -dEFX[I, J, N] / DBDD;
                                dPolarV[I, J, 2, N] = -dEFY[I, J, N] / DBDD;
                            }
                        }
                    }
                }
                // This flag is set only when the loop finishes; an exception is swallowed and
                // leaves bPolarSet unchanged.
                bPolarSet = true;
                if(!bNoPiezoCalc){
                    frm3.label33.BackColor = MSColor[10];
                }
            }
            catch{
            }
        }

        /// <summary>
        /// Restores the model arrays from their T-prefixed copies and reorders the results from
        /// renumbered order back to original node order. It then empties iRNPmap and iNPnum, so it
        /// can run only once per renumbering.
        /// </summary>
        public void BackUPPost()
        {
            int N, I, J, K;
            // Elements have 4 node slots at first order and 8 at second order.
            if(!bOrder2nd){
                K = 4;
            }
            else{
                K = 8;
            }
            for (N = 1; N <= iNE; N++)
            {
                for (I = 1; I <= K; I++)
                {
                    iINode[I, N] = iTINode[I, N];
                }
            }
            for (N = 1; N <= iNP; N++)
            {
                dXX[N] = dTXX[N];
                dYY[N] = dTYY[N];
                dIBX[N] = dTIBX[N];
                dIBY[N] = dTIBY[N];
                dFX[N] = dTFX[N];
                dFY[N] = dTFY[N];
                bSFXY[N] = bTSFXY[N];
                for (I = 1; I <= 3; I++)
                {
                    iIB[I, N] = iTIB[I, N];
                }
                dNTemp[N] = dTNTemp[N];
                bSNTemp[N] = bTSNTemp[N];
                iCNTemp[N] = iTCNTemp[N];
                dNGen[N] = dTNGen[N];
                bSNGen[N] = bTSNGen[N];
                iCNGen[N] = iTCNGen[N];
            }
            // Each heat-transfer entry restores 2 coefficients and 5 integer entries.
            for (N = 1; N <= iNumHT; N++)
            {
                for (I = 1; I <= 2; I++)
                {
                    dCoeffH[I, N] = dTCoeffH[I, N];
                }
                for (I = 1; I <= 5; I++)
                {
                    iCoeffN[I, N] = iTCoeffN[I, N];
                }
            }
            for (N = 1; N <= iNTie; N++)
            {
                for (I = 1; I <= 3; I++)
                {
                    iTieNode[I, N] = iTTieNode[I, N];
                }
            }
            // Each result array is copied out first, because permuting it in place would overwrite
            // entries that are still to be read.
            if(bDeformFlag | bEigenFlag | bDynFlag | bHarmFlag){
                double[] BackU = new double[iNP + 1];
                double[] BackV = new double[iNP + 1];
                for (N = 1; N <= iNP; N++)
                {
                    BackU[N] = dUU[N];
                    BackV[N] = dVV[N];
                }
                for (N = 1; N <= iNP; N++)
                {
                    // Original node N takes the value computed for its renumbered node iRNPmap[N].
                    dUU[N] = BackU[iRNPmap[N]];
                    dVV[N] = BackV[iRNPmap[N]];
                }
                BackU = new double[0];
                BackV = new double[0];
            }
            if(bEigenFlag | bDynFlag | bHarmFlag){
                double[] BackVecX = new double[iNP + 1];
                double[] BackVecY = new double[iNP + 1];
                // Every step column 0..iIterSet is permuted, with rows 2N-1 and 2N moving
                // together.
                for (J = 0; J <= iIterSet; J++)
                {
                    for (N = 1; N <= iNP; N++)
                    {
                        BackVecX[N] = dVecX[2 * N - 1, J];
                        BackVecY[N] = dVecX[2 * N, J];
                    }
                    for (N = 1; N <= iNP; N++)
                    {
                        dVecX[2 * N - 1, J] = BackVecX[iRNPmap[N]];
                        dVecX[2 * N, J] = BackVecY[iRNPmap[N]];
                    }
                }
                BackVecX = new double[0];
                BackVecY = new double[0];
            }
            // Scalar nodal results are reordered with the same map.
            if(bTempFlag | bDynFlag | bHDynFlag | bHarmFlag){
                double[] BackValue = new double[iNP + 1];
                for (N = 1; N <= iNP; N++)
                {
                    BackValue[N] = dValue[N];
                }
                for (N = 1; N <= iNP; N++)
                {
                    dValue[N] = BackValue[iRNPmap[N]];
                }
                BackValue = new double[0];
            }
            // The step-wise scalar results in dValue1 are reordered one step column at a time.
            if(bDynFlag | bHDynFlag | bHarmFlag){
                double[] BackValue1 = new double[iNP + 1];
                for (J = 0; J <= iIterSet; J++)
                {
                    for (N = 1; N <= iNP; N++)
                    {
                        BackValue1[N] = dValue1[N, J];
                    }
                    for (N = 1; N <= iNP; N++)
                    {
                        dValue1[N, J] = BackValue1[iRNPmap[N]];
                    }
                }
                BackValue1 = new double[0];
            }
            // The maps are dropped last, after every array above has used them.
            iRNPmap = new int[0];
            iNPnum = new int[0];
        }
    }
}
