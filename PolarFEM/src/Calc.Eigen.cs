/*
 * Runs a modal analysis on the loaded mesh and shows each natural frequency in the calculation
 * form. It reads and clamps the mode count, tolerance and iteration limit, then checks materials,
 * mass properties and supports. Next it may reorder the node numbering for a narrower band and
 * builds the banded stiffness and mass matrices. Each mode comes from inverse iteration with
 * mass-weighted deflation against the modes already found. When the solver fails, a stiffness
 * shift is added and raised. Accepted modes are stored mass-normalised as frequencies and can be
 * turned into per-mode strain and stress fields. The labelled error paths each discard the work
 * arrays and reset the shared result flags under their own status text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PolarFEM
{
    public partial class Calc : V
    {
        //　固有値解析
        public void ExeEigen()
        {
            // bBandCheck is set only after the model passes the mass check. Every later exit uses
            // it to decide whether BackUPPost must run, so it is false on paths that never reached
            // renumbering.
            bool bBandCheck = false;
            // Sta_max keeps the number of modes first requested, because iIterSet is later
            // overwritten with the number actually found; nmin tracks the last mode accepted.
            int Sta_max, nmin = 0;
            int Ite;
            int errf;
            // nRetry counts solver failures over the whole run. It is set only here and never
            // reset for a new iteration or mode. It bounds the shift retry loop and tells later
            // iterations that the shift has to be put back on the restored matrix.
            int nRetry = 0;
            string tabs = "";
            string s1 = "";
            // s2 marks a mode's result line. " *" stays when the iteration limit ran out without
            // convergence. "*" means the eigenvalue came out non-positive and was clamped to zero.
            // An empty string means converged.
            string s2 = " *";
            double dTime = 0;
            double dSum = 0;
            double dMV = 0;
            double dDot2 = 0;
            double dDot = 0;
            // ddRmyu holds the previous iteration's eigenvalue estimate for the relative
            // convergence test. It is reset to 0 for each mode, so the first iteration can never
            // pass the test unless dEpsEigen exceeds 1.
            double ddRmyu = 0;
            string strRes;
            string strTitle;
            DateTime dTm;
            TimeSpan tSpan = new TimeSpan(0,0, 0, 0, 0);

            try
            {
                // The wait cursor and a message pump let the form repaint before the long
                // calculation. DoEvents is called at every stage so the stop button can set
                // bStopFlag while this method runs.
                model.WaitCursor(true, 5);
                Application.DoEvents();

                ResetFlag();
                bCoupleFlag = false;

                bStopFlag = false;

                // bEigenFlag stays true only while this analysis runs; each way out of the method
                // clears it again.
                bEigenFlag = true;
                bScalarDef = frm3.checkBox7.Checked;

                // iCType chooses which support rule the singularity test below applies.
                iCType = iCMType;

                iCalcNE1 = 0;
                iCalcNP1 = 0;

                // A ticked box selects the banded consistent mass matrix. Otherwise the mass is
                // treated as lumped, and only the diagonal column dMMd[i, 1] is ever read.
                bLumped = !frm3.checkBox10.Checked;

                try
                {
                    // The mode count is parsed as a double and truncated, so "7.9" gives 7. The
                    // value is written back so the box shows what is actually used.
                    iIterSet = (int)double.Parse(frm3.textBox6.Text);
                    frm3.textBox6.Text = iIterSet.ToString();
                    // There cannot be more modes than degrees of freedom, two per node. With iNP =
                    // 50 at most 100 modes are computed.
                    if (iIterSet > 2 * iNP)
                    {
                        iIterSet = 2 * iNP;
                        frm3.textBox6.Text = iIterSet.ToString();
                    }
                    // A negative count becomes 0. With zero modes the mode loop never runs, nmin
                    // stays 0 and equals Sta_max, so the run ends on the normal-end branch with no
                    // results.
                    if (iIterSet < 0)
                    {
                        iIterSet = 0;
                        frm3.textBox6.Text = iIterSet.ToString();
                    }
                }
                catch
                {
                    // Text that does not parse falls back to 5 modes.
                    iIterSet = 5;
                    frm3.textBox6.Text = iIterSet.ToString();
                }

                Sta_max = iIterSet;

                try
                {
                    // dEpsEigen is the relative change of the eigenvalue estimate between two
                    // iterations below which a mode counts as converged; it defaults to 1e-5.
                    dEpsEigen = double.Parse(frm3.textBox7.Text);
                }
                catch
                {
                    dEpsEigen = 0.00001;
                    frm3.textBox7.Text = "1.000E-005";
                }
                try
                {
                    // iNmaxEigen caps the inverse iterations spent on a single mode; it defaults
                    // to 1000. Parsing truncates it the same way as the mode count.
                    iNmaxEigen = (int)double.Parse(frm3.textBox8.Text);
                    frm3.textBox8.Text = iNmaxEigen.ToString();
                }
                catch
                {
                    iNmaxEigen = 1000;
                    frm3.textBox8.Text = "1000";
                }

                // The step indicators are reset to the control colour and label35 turns red for
                // the run. Steps turn blue as they finish, and label35 is reset on every exit.
                frm3.label27.BackColor = SystemColors.Control;
                frm3.label28.BackColor = SystemColors.Control;
                frm3.label35.BackColor = Color.Red;
                frm3.label21.BackColor = SystemColors.Control;
                frm3.label23.BackColor = SystemColors.Control;
                frm3.label24.BackColor = SystemColors.Control;
                frm3.label5.BackColor = SystemColors.Control;
                frm3.progressBar1.Value = 0;
                frm3.label25.BackColor = SystemColors.Control;

                // These fifteen labels are the result lines for modes 1 to 15; they are cleared so
                // a shorter run leaves no stale lines.
                frm3.label41.Text = "";
                frm3.label42.Text = "";
                frm3.label43.Text = "";
                frm3.label44.Text = "";
                frm3.label45.Text = "";
                frm3.label46.Text = "";
                frm3.label47.Text = "";
                frm3.label48.Text = "";
                frm3.label49.Text = "";
                frm3.label50.Text = "";
                frm3.label51.Text = "";
                frm3.label52.Text = "";
                frm3.label53.Text = "";
                frm3.label54.Text = "";
                frm3.label55.Text = "";

                frm3.label7.ForeColor = Color.Aqua;
                frm3.label7.Text = "計算中...";
                Application.DoEvents();

                bStopFlag = false;
                // Progress messages go through CalcInfoTxt with a numeric code; the codes appear
                // in stage order from 4010 to 4250.
                CalcInfoTxt(4010, "----------------------------------------", s1);
                CalcInfoTxt(4020, tabs, s1);
                // The node bounding box starts from plus and minus dBig, so the first node sets
                // both limits. Node arrays are 1-based.
                dXXmax = -dBig;
                dXXmin = dBig;
                dYYmax = -dBig;
                dYYmin = dBig;
                for (int i = 1; i <= iNP; i++)
                {
                    if (dXX[i] > dXXmax) { dXXmax = dXX[i]; }
                    if (dYY[i] > dYYmax) { dYYmax = dYY[i]; }
                    if (dXX[i] < dXXmin) { dXXmin = dXX[i]; }
                    if (dYY[i] < dYYmin) { dYYmin = dYY[i]; }
                }

                CalcInfoTxt(4030, tabs, s1);
                errf = 0;
                // This counts how many of the iReNM materials are used by at least one element.
                // The count is only reported; it does not stop the run.
                for (int m = 1; m <= iReNM; m++)
                {
                    bool bMatFound = false;
                    for (int i = 1; i <= iNE; i++)
                    {
                        if (iMatM[i] == m) { bMatFound = true; }
                    }
                    if (bMatFound) { errf += 1; }
                }

                CalcInfoTxt(4040, errf.ToString(), s1);

                // This counts elements whose material mass property dMM exceeds dSmall. The
                // analysis goes on only when every element qualifies, because one massless element
                // sends the run to the mechanical-property error branch at the bottom.
                errf = 0;
                for (int i = 1; i <= iNE; i++)
                {
                    if (dMM[iMatM[i]] > dSmall)
                    {
                        errf += 1;
                    }
                }
                CalcInfoTxt(4050, errf.ToString(), s1);

                double[] dUA;
                double[] dADUA;

                if (errf == iNE)
                {
                    // dSingular is the stiffness shift for a model whose supports allow rigid-body
                    // motion. It is 0 when the supports are judged sufficient, and the retry loop
                    // may raise it later.
                    bSingular = false;
                    dSingular = 0;

                    // A model with no boundary nodes at all is always treated as singular.
                    if (iNB == 0)
                    {
                        bSingular = true;
                    }
                    else
                    {
                        // Row 2 of iIB flags a fixed x component and row 3 a fixed y component.
                        // Each flagged node adds one to the matching count.
                        int iNBu = 0;
                        int iNBv = 0;
                        for (int i = 1; i <= iNP; i++)
                        {
                            if (iIB[2, i] == 1) { iNBu += 1; }
                            if (iIB[3, i] == 1) { iNBv += 1; }
                        }
                        // Types 0 and 1 need at least three fixed components with both directions
                        // present. For example, one x fix and one y fix is singular, while two x
                        // fixes and one y fix is not. Every other type needs just one fixed y
                        // component.
                        if (iCType == 0 | iCType == 1)
                        {
                            if ((iNBu >= 2 & iNBv == 1) |
                                (iNBu == 1 & iNBv >= 2) |
                                (iNBu >= 2 & iNBv >= 2))
                            {
                            }
                            else
                            {
                                bSingular = true;
                            }
                        }
                        else if (iNBv == 0)
                        {
                            bSingular = true;
                        }
                    }

                    // The shift size comes from the form only when singular, defaulting to 1e-6;
                    // otherwise it stays 0.
                    if (bSingular)
                    {
                        try
                        {
                            dSingular = double.Parse(frm3.textBox13.Text);
                        }
                        catch
                        {
                            dSingular = 1e-006;
                            frm3.textBox13.Text = "1.000E-006";
                        }
                    }

                    Application.DoEvents();

                    if (!bStopFlag)
                    {
                        // With auto-renumbering on, the band width is measured under both
                        // numbering schemes and the narrower one is applied, with a tie going to
                        // scheme 1. Its width goes straight into iMband, which sizes the banded
                        // matrices.
                        bBandCheck = bAutoRenum;


                        if (bBandCheck)
                        {
                            int iCheckType;
                            iCheckType = 1;
                            int iBand1;
                            iBand1 = CheckBand(iCheckType);
                            iCheckType = 2;
                            int iBand2;
                            iBand2 = CheckBand(iCheckType);
                            if (iBand1 <= iBand2)
                            {
                                Renumber(1);
                                iMband = iBand1;
                            }
                            else
                            {
                                Renumber(2);
                                iMband = iBand2;
                            }
                            frm3.label21.BackColor = Color.Blue;
                        }
                        else
                        {
                            // Without renumbering, BandWD is called on the numbering as it stands.
                            BandWD();
                        }

                        Application.DoEvents();

                        if (!bStopFlag)
                        {
                            frm3.label23.BackColor = Color.Blue;

                            // Elapsed seconds since StartTime are logged and shown with two
                            // decimals; the same block is repeated after each stage.
                            dTm = DateTime.Now;
                            tSpan = (dTm - StartTime);
                            dTime = tSpan.TotalMilliseconds / 1000.0;
                            CalcInfoTxt(4140, string.Format("{0:F2}", dTime), s1);
                            frm3.label32.Text = string.Format("{0:F2}", dTime);
                            Application.DoEvents();

                            // The arrays get empty placeholders before the allocation below, which
                            // may throw and jump to the memory-error exit.
                            dUA = new double[0];
                            dADUA = new double[0];
                            double[] dUBwk=new double[0];

                            try
                            {
                                // All vectors and matrix rows are 1-based. They hold 2*iNP
                                // displacement entries followed by iNTie tie entries, so iNP = 50
                                // and iNTie = 2 give 103 slots with index 0 unused.
                                iNsize = 2 * iNP;
                                dTF = new double[iNsize + iNTie + 1];
                                dTU = new double[iNsize + iNTie + 1];

                                // These element fields are [1..3, 1..3, element] arrays. The
                                // per-mode pass copies them into the arrays with a fourth mode
                                // index.
                                dEX = new double[3 + 1, 3 + 1, iNE + 1];
                                dEY = new double[3 + 1, 3 + 1, iNE + 1];
                                dGXY = new double[3 + 1, 3 + 1, iNE + 1];
                                dSX = new double[3 + 1, 3 + 1, iNE + 1];
                                dSY = new double[3 + 1, 3 + 1, iNE + 1];
                                dTXY = new double[3 + 1, 3 + 1, iNE + 1];
                                dEtheta = new double[3 + 1, 3 + 1, iNE + 1];
                                dStheta = new double[3 + 1, 3 + 1, iNE + 1];
                                dEZ = new double[3 + 1, 3 + 1, iNE + 1];
                                dSZ = new double[3 + 1, 3 + 1, iNE + 1];

                                // dTK, dMMd and dTK0 store only the upper band. Column 1 is the
                                // diagonal and column k holds the entry k-1 places to the right,
                                // so iMband bounds the widest coupling.
                                dTK = new double[iNsize + iNTie + 1, iMband + 1];
                                dMMd = new double[iNsize + iNTie + 1, iMband + 1];
                                // Rmyu1[Sta] first holds mode Sta's eigenvalue and then its
                                // frequency. Column j of dVecX holds mode j's vector.
                                Rmyu1 = new double[iIterSet + 1];
                                dVecX = new double[iNsize + iNTie + 1, iIterSet + 1];
                                dTK0 = new double[iNsize + iNTie + 1, iMband + 1];

                                // dUA receives the deflation projection, dADUA keeps the
                                // iteration's input vector, and dUBwk holds M times a finished
                                // mode for its normalisation.
                                dUA = new double[iNsize + iNTie + 1];
                                dADUA = new double[iNsize + iNTie + 1];
                                dUBwk = new double[iNsize + iNTie + 1];
                            }
                            catch
                            {
                                // Any exception while allocating these arrays jumps to the
                                // memory-error exit.
                                goto Label_6150;
                            }
                            // iNCase 0 runs bMakeTKEigen as the assembly pass. A true return is a
                            // failure, and the stop flag then decides between the stop exit and
                            // the stiffness-error exit.
                            iNCase = 0;
                            if (bMakeTKEigen())
                            {
                                if (!bStopFlag)
                                {
                                    goto Label_3660;
                                }
                                goto Label_6270;
                            }

                            // An unconstrained copy of the assembled stiffness is kept before any
                            // tie, fix or shift alters dTK. It is copied back before each solve
                            // and before the per-mode strain pass.
                            Array.Copy(dTK, dTK0, dTK.Length);

                            Application.DoEvents();
                            if (bStopFlag)
                            {
                                goto Label_6270;
                            }
                            CalcInfoTxt(4150, tabs, s1);
                            dTm = DateTime.Now;
                            tSpan = (dTm - StartTime);
                            dTime = tSpan.TotalMilliseconds / 1000.0;
                            CalcInfoTxt(4160, string.Format("{0:F2}", dTime), s1);
                            frm3.label32.Text = string.Format("{0:F2}", dTime);


                            frm3.label24.BackColor = Color.Blue;
                            frm3.label5.BackColor = Color.Blue;
                            Application.DoEvents();

                            // nmin stays 0 until a mode is accepted, so a run that accepts none
                            // reports zero modes.
                            nmin = 0;

                            // Each pass finds one mode by inverse iteration on the system deflated
                            // against the earlier modes.
                            for (int Sta = 1; Sta <= Sta_max; Sta += 1)
                            {
                                CalcInfoTxt(4165, Sta.ToString(), s1);

                                // The progress bar only moves forward. Mode 3 of 10 gives 3/10*100
                                // - 10 = 20.
                                int iProg = (int)((float)Sta / (float)iIterSet * 100f) - 10;
                                if (frm3.progressBar1.Value < iProg)
                                {
                                    frm3.progressBar1.Value = iProg;
                                    Application.DoEvents();
                                }

                                // Each mode starts from a vector of all ones.
                                for (int i = 1; i <= iNsize + iNTie; i++)
                                {
                                    dTU[i] = 1.0;
                                }
                                ddRmyu = 0.0;

                                // After this loop, Ite is the iteration count shown in the result
                                // line. It is iNmaxEigen + 1 when the mode never converged.
                                for (Ite = 1; Ite <= iNmaxEigen; Ite++)
                                {
                                    dTm = DateTime.Now;
                                    tSpan = (dTm - StartTime);
                                    dTime = tSpan.TotalMilliseconds / 1000.0;
                                    frm3.label32.Text = string.Format("{0:F2}", dTime);
                                    Application.DoEvents();

                                    // A stop during the first mode leaves nothing to keep and goes
                                    // to the stop exit. A later stop keeps the Sta-1 finished
                                    // modes and goes on to post-processing at Label_6210.
                                    if (bStopFlag)
                                    {
                                        if(Sta == 1)
                                        {
                                            goto Label_6270;
                                        }
                                        iIterSet = Sta - 1;
                                        if(iIterSet >= 0)
                                        {
                                            goto Label_6210;
                                        }
                                        iIterSet = 0;
                                        goto Label_6210;
                                    }

                                    // The marker starts as not converged and is cleared only by
                                    // the convergence test.
                                    s2 = " *";

                                    // Deflation builds dUA as the mass-weighted projection of the
                                    // current vector onto every earlier mode, the sum over j of
                                    // (u·M·x_j)/(x_j·M·x_j)·x_j. Removing it keeps the iteration
                                    // from converging back to a mode already found.
                                    for (int i = 1; i <= iNsize + iNTie; i++)
                                    {
                                        dSum = 0.0;
                                        for (int j = 1; j <= Sta - 1; j++)
                                        {

                                            if (bStopFlag)
                                            {
                                                if (Sta == 1)
                                                {
                                                    goto Label_6270;
                                                }
                                                iIterSet = Sta - 1;
                                                if (iIterSet >= 0)
                                                {
                                                    goto Label_6210;
                                                }
                                                iIterSet = 0;
                                                goto Label_6210;
                                            }

                                            dDot = 0;
                                            // dDot2 starts at dSmall so a stored mode with zero
                                            // mass norm does not divide by zero.
                                            dDot2 = dSmall;

                                            if (bLumped)
                                            {
                                                // With lumped mass, M·x_j is just the diagonal times
                                                // x_j entry by entry.
                                                for (int m = 1; m <= iNsize + iNTie; m++)
                                                {
                                                    dDot += dTU[m] * dMMd[m, 1] * dVecX[m, j];
                                                    dDot2 += dVecX[m, j] * dMMd[m, 1] * dVecX[m, j];
                                                }
                                            }
                                            else
                                            {
                                                // M·x_j is read from the symmetric band. For n > m
                                                // the entry is dMMd[m, n-m+1], otherwise dMMd[n,
                                                // m-n+1], so row 2 against column 5 reads dMMd[2,
                                                // 4]. Entries beyond the band or equal to zero are
                                                // skipped.
                                                for (int m = 1; m <= iNsize + iNTie; m++)
                                                {
                                                    dMV = 0;
                                                    for (int n = 1; n <= iNsize + iNTie; n++)
                                                    {
                                                        if (n > m)
                                                        {
                                                            int k = n - m + 1;
                                                            if (k <= iMband && Math.Abs(dMMd[m, k]) > 0.0)
                                                            {
                                                                dMV += dMMd[m, k] * dVecX[n, j];
                                                            }
                                                        }
                                                        else
                                                        {
                                                            int k = m - n + 1;
                                                            if (k <= iMband && Math.Abs(dMMd[n, k]) > 0.0)
                                                            {
                                                                dMV += dMMd[n, k] * dVecX[n, j];
                                                            }
                                                        }
                                                    }
                                                    dDot += dTU[m] * dMV;
                                                    dDot2 += dVecX[m, j] * dMV;
                                                }
                                            }
                                            dSum += dDot / dDot2 * dVecX[i, j];
                                        }
                                        dUA[i] = dSum;
                                    }
                                    // At Sta = 1 the projection is zero anyway, since there are no
                                    // earlier modes. dADUA keeps the deflated input because the
                                    // solve overwrites dTU.
                                    for (int i = 1; i <= iNsize + iNTie; i++)
                                    {
                                        if (Sta > 1) { dTU[i] -= dUA[i]; }
                                        dADUA[i] = dTU[i];
                                    }

                                    // The right-hand side is F = M·u, with the same band lookup as
                                    // above, or the diagonal alone when lumped.
                                    for (int i = 1; i <= iNsize + iNTie; i++)
                                    {
                                        if (bLumped)
                                        {
                                            dTF[i] = dMMd[i, 1] * dTU[i];
                                        }
                                        else
                                        {
                                            dSum = 0;
                                            for (int j = 1; j <= iNsize + iNTie; j++)
                                            {
                                                if (j > i)
                                                {
                                                    int m = j - i + 1;
                                                    if (m <= iMband && Math.Abs(dMMd[i, m]) > 0.0)
                                                    {
                                                        dSum += dMMd[i, m] * dTU[j];
                                                    }
                                                }
                                                else
                                                {
                                                    int m = i - j + 1;
                                                    if (m <= iMband && Math.Abs(dMMd[j, m]) > 0.0)
                                                    {
                                                        dSum += dMMd[j, m] * dTU[j];
                                                    }
                                                }
                                            }
                                            dTF[i] = dSum;
                                        }
                                    }

                                    // On each attempt, the ties and fixes are applied to dTK and
                                    // then bSolve runs. A false return ends the retries, while
                                    // true is handled as a failed solve.
                                    bool bSolveErr = false;

                                    do
                                    {
                                        // Tie type 1 couples the x components of two nodes at 2n-1
                                        // and type 2 the y components at 2n. For example, nodes 3
                                        // and 7 tied with type 2 give degrees of freedom 6 and 14.
                                        if (iNTie != 0)
                                        {
                                            for (int i = 1; i <= iNTie; i++)
                                            {
                                                if (iTieNode[3, i] == 1)
                                                {
                                                    iTN1 = 2 * iTieNode[1, i] - 1;
                                                    iTN2 = 2 * iTieNode[2, i] - 1;
                                                    Tie1(i);
                                                }
                                                else if (iTieNode[3, i] == 2)
                                                {
                                                    iTN1 = 2 * iTieNode[1, i];
                                                    iTN2 = 2 * iTieNode[2, i];
                                                    Tie1(i);
                                                }
                                            }
                                        }


                                        // Each flagged component is fixed at degree of freedom
                                        // 2i-1 for x or 2i for y, with its value taken from dIBX
                                        // or dIBY.
                                        for (int i = 1; i <= iNP; i++)
                                        {
                                            if (iIB[2, i] == 1)
                                            {
                                                iIN2 = (2 * i) - 1;
                                                dUB = dIBX[i];
                                                Fix1();
                                            }
                                            if (iIB[3, i] == 1)
                                            {
                                                iIN2 = 2 * i;
                                                dUB = dIBY[i];
                                                Fix1();
                                            }
                                        }

                                        // After a successful solve, dTU is read as the solution
                                        // whose right-hand side was dTF.
                                        bSolveErr = bSolve();
                                        if (!bSolveErr)
                                        {
                                            break;
                                        }

                                        Application.DoEvents();
                                        if (bStopFlag)
                                        {
                                            if (Sta == 1)
                                            {
                                                goto Label_6270;
                                            }
                                            iIterSet = Sta - 1;
                                            if (iIterSet >= 0)
                                            {
                                                goto Label_6210;
                                            }
                                            iIterSet = 0;
                                            goto Label_6210;
                                        }

                                        // After a failure, the unconstrained stiffness is restored
                                        // and the shift times the stored mass band is added. The
                                        // shift goes from 0 to 1e-6, otherwise tenfold: 1e-6,
                                        // 1e-5, 1e-4 and so on. The constraints are reapplied at
                                        // the top of the loop.
                                        Array.Copy(dTK0, dTK, dTK0.Length);
                                        nRetry++;
                                        // Because nRetry is never reset, the loop ends once the
                                        // run's total passes 20. From then on, any failing solve
                                        // gets just one attempt before the solver-error exit.
                                        dSingular = (dSingular == 0.0) ? 1e-006 : 10.0 * dSingular;
                                        for (int i = 1; i <= iNsize + iNTie; i++)
                                        {
                                            for (int j = 1; j <= iMband; j++)
                                            {
                                                dTK[i, j] += dSingular * dMMd[i, j];
                                            }
                                        }
                                    } while (nRetry <= 20);

                                    // A solve still failing after the retries ends the analysis at
                                    // the solver-error exit.
                                    if (bSolveErr)
                                    {
                                        goto Label_3310;
                                    }

                                    // The estimate uses x in dADUA and y in dTU, where y solves
                                    // the system with right-hand side M·x. The ratio (x·x)/(x·y)
                                    // equals λ exactly when y = x/λ. dTime is reused here as
                                    // scratch for the numerator.
                                    dSum = 0;
                                    dTime = 0;
                                    for (int i = 1; i <= iNsize + iNTie; i++)
                                    {
                                        dSum += dADUA[i] * dTU[i];
                                        dTime += dADUA[i] * dADUA[i];
                                    }
                                    // Convergence is a relative test: a previous estimate of 100
                                    // and a new one of 100.0005 give 5e-6, below the default 1e-5.
                                    if (Math.Abs((dTime / dSum - ddRmyu) / (dTime / dSum)) < dEpsEigen)
                                    {
                                        s2 = "";
                                        // Subtracting the shift gives the unshifted eigenvalue.
                                        // With a shift of 1e-6 and an estimate of 400.000001, the
                                        // result is 400.
                                        Rmyu1[Sta] = dTime / dSum - dSingular;

                                        // A non-positive eigenvalue is stored as zero and marked
                                        // "*", so the square root below stays real.
                                        if (Rmyu1[Sta] <= 0.0)
                                        {
                                            s2 = "*";
                                            Rmyu1[Sta] = 0.0;
                                        }
                                        break;
                                    }
                                    // When not converged, the estimate is kept for the next
                                    // comparison.
                                    ddRmyu = dTime / dSum;
                                    // The next solve must start from the unconstrained, unshifted
                                    // stiffness again. bSolve and the constraint routines work on
                                    // dTK directly. A shift raised by a retry is applied again.
                                    Array.Copy(dTK0, dTK, dTK0.Length);
                                    if (nRetry > 0)
                                    {
                                        for (int i = 1; i <= iNsize + iNTie; i++)
                                        {
                                            for (int j = 1; j <= iMband; j++)
                                            {
                                                dTK[i, j] += dSingular * dMMd[i, j];
                                            }
                                        }
                                    }
                                    // Before the next iteration, y is scaled to unit Euclidean
                                    // length, because each solve scales the vector by about 1/λ. A
                                    // converged vector leaves the loop before this step and is
                                    // mass-normalised instead.
                                    dSum = 0;

                                    for (int i = 1; i <= iNsize + iNTie; i++)
                                    {
                                        dSum += dTU[i] * dTU[i];
                                    }


                                    dSum = Math.Pow(Math.Abs(dSum), 0.5);

                                    for (int i = 1; i <= iNsize + iNTie; i++)
                                    {
                                        dTU[i] /= dSum;
                                    }
                                }

                                // The eigenvalue is turned into a frequency as sqrt(λ)/(2π). λ =
                                // 3947.84 gives a root of about 62.83 and a frequency of about
                                // 10.0. A mode that never converged still has 0 here and shows 0.
                                dSum = Math.Pow(Rmyu1[Sta], 0.5) / 2.0 / Math.PI;
                                Rmyu1[Sta] = dSum;

                                // A frequency more than 10 below the previous one ends the search.
                                // The mode is not stored and nmin keeps the last accepted mode.
                                // For example, after 120 a value of 105 stops the search, while
                                // 115 would be kept.
                                if (Sta > 1 && Rmyu1[Sta] < Rmyu1[Sta - 1] - 10)
                                {
                                    Sta -= 1;
                                    break;
                                }

                                // The frequency is printed and parsed back. If that fails, the
                                // mode is dropped; if it was the first mode, the run takes the
                                // solver-error exit.
                                try
                                {
                                    dTime = double.Parse(Rmyu1[Sta].ToString());
                                }
                                catch
                                {
                                    Sta -= 1;
                                    if (Sta == 0)
                                    {
                                        goto Label_3310;
                                    }
                                    break;
                                }
                                // nmin is updated only here, so it always names the last mode
                                // whose vector went into dVecX.
                                nmin = Sta;
                                for (int i = 1; i <= iNsize + iNTie; i++)
                                {
                                    dVecX[i, Sta] = dTU[i];
                                }

                                // dUBwk = M·x, with the same lumped or banded product as above,
                                // feeds the mass norm.
                                for (int i = 1; i <= iNsize + iNTie; i++)
                                {
                                    if (bLumped)
                                    {
                                        dUBwk[i] = dMMd[i, 1] * dVecX[i, Sta];
                                    }
                                    else
                                    {
                                        dUBwk[i] = 0;
                                        for (int j = 1; j <= iNsize + iNTie; j++)
                                        {
                                            if (j > i)
                                            {
                                                int m = j - i + 1;
                                                if (m <= iMband && Math.Abs(dMMd[i, m]) > 0.0)
                                                {
                                                    dUBwk[i] += dMMd[i, m] * dVecX[j, Sta];
                                                }
                                            }
                                            else
                                            {
                                                int m = i - j + 1;
                                                if (m <= iMband && Math.Abs(dMMd[j, m]) > 0.0)
                                                {
                                                    dUBwk[i] += dMMd[j, m] * dVecX[j, Sta];
                                                }
                                            }
                                        }
                                    }
                                }

                                // The stored mode is divided by sqrt(xᵀMx), so its mass norm
                                // becomes 1. For a single lumped mass of 4 and x = 3, xᵀMx = 36
                                // gives x = 0.5, and 4·0.5² = 1. The deflation coefficients above
                                // rely on these stored vectors.
                                dSum = 0;
                                for (int i = 1; i <= iNsize + iNTie; i++)
                                {
                                    dSum += dVecX[i, Sta] * dUBwk[i];
                                }
                                dSum = Math.Pow(Math.Abs(dSum), 0.5);

                                for (int i = 1; i <= iNsize + iNTie; i++)
                                {
                                    dVecX[i, Sta] /= dSum;
                                }
                                // The result text is the frequency as a float, padded with spaces
                                // to 18 characters, then the iteration count and the marker.
                                // "12.5" has 4 characters and gets 14 spaces.
                                strRes = ((float)Rmyu1[Sta]).ToString();

                                if (strRes.Length >= 18) { strRes = strRes.Substring(18, strRes.Length - 18); }
                                else
                                {
                                    switch (strRes.Length)
                                    {
                                        case 1:
                                            strRes += "                 ";
                                            break;
                                        case 2:
                                            strRes += "                ";
                                            break;
                                        case 3:
                                            strRes += "               ";
                                            break;
                                        case 4:
                                            strRes += "              ";
                                            break;
                                        case 5:
                                            strRes += "             ";
                                            break;
                                        case 6:
                                            strRes += "            ";
                                            break;
                                        case 7:
                                            strRes += "           ";
                                            break;
                                        case 8:
                                            strRes += "          ";
                                            break;
                                        case 9:
                                            strRes += "         ";
                                            break;
                                        case 10:
                                            strRes += "        ";
                                            break;
                                        case 11:
                                            strRes += "       ";
                                            break;
                                        case 12:
                                            strRes += "      ";
                                            break;
                                        case 13:
                                            strRes += "     ";
                                            break;
                                        case 14:
                                            strRes += "    ";
                                            break;
                                        case 15:
                                            strRes += "   ";
                                            break;
                                        case 16:
                                            strRes += "  ";
                                            break;
                                        case 17:
                                            strRes += " ";
                                            break;
                                    }
                                }
                                strRes += Ite.ToString() + s2;

                                // Only modes 1 to 15 have a result line; higher modes are computed
                                // and stored but not shown here.
                                if (Sta == 1)
                                {
                                    frm3.label41.Text = "  1    " + strRes;
                                }
                                else if (Sta == 2)
                                {
                                    frm3.label42.Text = "  2    " + strRes;
                                }
                                else if (Sta == 3)
                                {
                                    frm3.label43.Text = "  3    " + strRes;
                                }
                                else if (Sta == 4)
                                {
                                    frm3.label44.Text = "  4    " + strRes;
                                }
                                else if (Sta == 5)
                                {
                                    frm3.label45.Text = "  5    " + strRes;
                                }
                                else if (Sta == 6)
                                {
                                    frm3.label46.Text = "  6    " + strRes;
                                }
                                else if (Sta == 7)
                                {
                                    frm3.label47.Text = "  7    " + strRes;
                                }
                                else if (Sta == 8)
                                {
                                    frm3.label48.Text = "  8    " + strRes;
                                }
                                else if (Sta == 9)
                                {
                                    frm3.label49.Text = "  9    " + strRes;
                                }
                                else if (Sta == 10)
                                {
                                    frm3.label50.Text = " 10    " + strRes;
                                }
                                else if (Sta == 11)
                                {
                                    frm3.label51.Text = " 11    " + strRes;
                                }
                                else if (Sta == 12)
                                {
                                    frm3.label52.Text = " 12    " + strRes;
                                }
                                else if (Sta == 13)
                                {
                                    frm3.label53.Text = " 13    " + strRes;
                                }
                                else if (Sta == 14)
                                {
                                    frm3.label54.Text = " 14    " + strRes;
                                }
                                else if (Sta == 15)
                                {
                                    frm3.label55.Text = " 15    " + strRes;
                                }

                            }

                            // iIterSet becomes the number of accepted modes. It decides between
                            // the normal and partial endings and sizes the per-mode arrays.
                            iIterSet = nmin;

                            dTm = DateTime.Now;
                            tSpan = (dTm - StartTime);
                            dTime = tSpan.TotalMilliseconds / 1000.0;
                            CalcInfoTxt(4170, string.Format("{0:F2}", dTime), s1);
                            frm3.label32.Text = string.Format("{0:F2}", dTime);

                            frm3.progressBar1.Value = 100;
                            Application.DoEvents();

                        // This label is reached after the mode loop ends, or from a stop once at
                        // least one mode is finished; in the stop case bStopFlag is still set.
                        Label_6210:
                            dTm = DateTime.Now;
                            tSpan = (dTm - StartTime);
                            dTime = tSpan.TotalMilliseconds / 1000.0;
                            CalcInfoTxt(4180, string.Format("{0:F2}", dTime), s1);
                            frm3.label32.Text = string.Format("{0:F2}", dTime);
                            Application.DoEvents();

                            // For per-mode strain and stress, the unconstrained stiffness is
                            // restored and arrays with a fourth index for modes 1 to ll are
                            // allocated.
                            if (bScalarDef)
                            {
                                Array.Copy(dTK0,dTK, dTK0.Length);
                                int ll = iIterSet;

                                dEX1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];
                                dEY1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];
                                dGXY1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];
                                dSX1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];
                                dSY1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];
                                dTXY1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];
                                dEtheta1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];
                                dStheta1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];
                                dEZ1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];
                                dSZ1 = new double[3 + 1, 3 + 1, iNE + 1, ll + 1];

                                // iNCase 1 runs bMakeTKEigen on each mode vector in turn. The
                                // element fields it leaves in dEX and the others are copied into
                                // slot l before the next mode overwrites them.
                                iNCase = 1;
                                for (int l = 1; l <= iIterSet; l++)
                                {
                                    // Only the 2*iNP displacement entries are loaded; the tie
                                    // entries of dTU are left as they are.
                                    for (int j = 1; j <= 2 * iNP; j++)
                                    {
                                        dTU[j] = dVecX[j, l];
                                    }
                                    // A failure here goes to the stiffness-error exit only when no
                                    // stop was requested. After a stop, failures are passed over
                                    // and the copy runs anyway.
                                    if (bMakeTKEigen() && !bStopFlag)
                                    {
                                        goto Label_3660;
                                    }
                                    for (int m = 1; m <= iNE; m++)
                                    {
                                        for (int i = 1; i <= 3; i++)
                                        {
                                            for (int j = 1; j <= 3; j++)
                                            {
                                                dEX1[i, j, m, l] = dEX[i, j, m];
                                                dEY1[i, j, m, l] = dEY[i, j, m];
                                                dGXY1[i, j, m, l] = dGXY[i, j, m];
                                                dSX1[i, j, m, l] = dSX[i, j, m];
                                                dSY1[i, j, m, l] = dSY[i, j, m];
                                                dTXY1[i, j, m, l] = dTXY[i, j, m];
                                                dEtheta1[i, j, m, l] = dEtheta[i, j, m];
                                                dStheta1[i, j, m, l] = dStheta[i, j, m];
                                                dEZ1[i, j, m, l] = dEZ[i, j, m];
                                                dSZ1[i, j, m, l] = dSZ[i, j, m];
                                            }
                                        }
                                    }
                                }
                            }


                            // BackUPPost runs on this exit only when the numbering was reordered
                            // above.
                            if (bBandCheck)
                            {
                                BackUPPost();
                            }


                            // The nodal displacements are cleared. With per-mode fields, the
                            // single-case element fields are zeroed too, since the per-mode copies
                            // now hold the results.
                            for (int i = 1; i <= iNP; i++)
                            {
                                dUU[i] = 0;
                                dVV[i] = 0;
                            }
                            if (bScalarDef)
                            {
                                for (int m = 1; m <= iNE; m++)
                                {
                                    for (int i = 1; i <= 3; i++)
                                    {
                                        for (int j = 1; j <= 3; j++)
                                        {
                                            dEX[i, j, m] = 0;
                                            dEY[i, j, m] = 0;
                                            dGXY[i, j, m] = 0;
                                            dSX[i, j, m] = 0;
                                            dSY[i, j, m] = 0;
                                            dTXY[i, j, m] = 0;
                                            dEtheta[i, j, m] = 0;
                                            dStheta[i, j, m] = 0;
                                            dEZ[i, j, m] = 0;
                                            dSZ[i, j, m] = 0;
                                        }
                                    }
                                }
                            }
                            // The post-processing mode index restarts at 0 and is shown in frm4.
                            iPostIter = 0;
                            frm4.textBox9.Text = iPostIter.ToString();
                            dTm = DateTime.Now;
                            tSpan = (dTm - StartTime);
                            dTime = tSpan.TotalMilliseconds / 1000.0;
                            CalcInfoTxt(4190, string.Format("{0:F2}", dTime), s1);
                            Application.DoEvents();
                            // These flags mark eigen results as available. The cached plot bitmap
                            // is cleared, and the large work arrays are released below while Rmyu1
                            // and dVecX are kept.
                            bAFlag = true;
                            bCalcEigen = true;
                            frm1.plotbmp = null;


                            dTK = new double[0, 0];
                            dTK0 = new double[0, 0];
                            dTF = new double[0];
                            dTU = new double[0]; ;

                            dUA = new double[0];
                            dADUA = new double[0]; 

                            // The mesh size the results belong to is recorded; every error path
                            // sets both back to 0.
                            iCalcNE1 = iNE;
                            iCalcNP1 = iNP;
                            bDirtFlag = true;

                            dTm = DateTime.Now;
                            tSpan = (dTm - StartTime);
                            dTime = tSpan.TotalMilliseconds / 1000.0;

                            // There are three endings: stopped, all requested modes found
                            // (iIterSet equals Sta_max), or fewer found. Both the stopped and the
                            // partial ending call CompVecX, plus CompScalarDef when per-mode
                            // fields exist, on the reduced mode count.
                            if (bStopFlag)
                            {
                                CompVecX();
                                if (bScalarDef) { CompScalarDef(); }
                                strTitle = "計算中止";
                                frm3.label7.ForeColor = Color.Yellow;
                                frm3.label7.Text = strTitle;
                                CalcInfoTxt(4210, string.Format("{0:F2}", dTime), "計算を中止しました．");
                            }
                            else if (iIterSet == Sta_max)
                            {
                                // Normal end: the status shows normal completion and the log
                                // confirms it.
                                strTitle = "正常終了";
                                frm3.label7.ForeColor = Color.Aqua;
                                frm3.label7.Text = strTitle;
                                CalcInfoTxt(4210, string.Format("{0:F2}", dTime), "計算を正常終了しました．");
                            }
                            else
                            {
                                // Partial end: the log says the calculation did not finish
                                // normally and that the convergence tolerance or iteration limit
                                // should be changed.
                                CompVecX();
                                if (bScalarDef) { CompScalarDef(); }
                                strTitle = "評価終了";
                                frm3.label7.ForeColor = Color.Aqua;
                                frm3.label7.Text = strTitle;
                                CalcInfoTxt(4210, string.Format("{0:F2}", dTime), "計算が正常に行われなかったので途中終了しました．" + Environment.NewLine +
                                                                                    "(収束判定値、最大反復数を変更する必要があります．)" + Environment.NewLine);
                            }

                            // The stop flag is cleared last, after it has chosen the ending, so
                            // the next run starts clean.
                            bStopFlag = false;
                            frm3.label32.Text = string.Format("{0:F2}", dTime);
                            Application.DoEvents();

                            strCalcDate = DateTime.Now.ToString();

                            // The running flag and the red indicator are cleared, and the results
                            // are written out by DispFileOut.
                            bEigenFlag = false;
                            frm3.label25.BackColor = Color.Blue;
                            frm3.label35.BackColor = SystemColors.Control;

                            DispFileOut();
                            model.WaitCursor(false, 5);
                            return;

                        // Stiffness-matrix error exit. Every work array and result array is
                        // released, including the modes found so far, and all result flags are
                        // reset so nothing from this run counts as calculated.
                        Label_3660:
                            CalcInfoTxt(4220, tabs, s1);

                            if (bBandCheck)
                            {
                                BackUPPost();
                            }


                            // The same release sequence appears at each error label. Per-mode
                            // field arrays are replaced only when bScalarDef was set.
                            dTK = new double[0, 0];
                            dTK0 = new double[0, 0];
                            dTF = new double[0];
                            dTU = new double[0]; ;

                            dUA = new double[0];
                            dADUA = new double[0];

                            Rmyu1 = new double[0];
                            dVecX = new double[0, 0];

                            //'スカラー
                            if (bScalarDef)
                            {
                                dEX1 = new double[0, 0, 0, 0];
                                dEY1 = new double[0, 0, 0, 0];
                                dGXY1 = new double[0, 0, 0, 0];

                                dSX1 = new double[0, 0, 0, 0];
                                dSY1 = new double[0, 0, 0, 0];
                                dTXY1 = new double[0, 0, 0, 0];

                                dEtheta1 = new double[0, 0, 0, 0];
                                dStheta1 = new double[0, 0, 0, 0];

                                dEZ1 = new double[0, 0, 0, 0];
                                dSZ1 = new double[0, 0, 0, 0];

                            }

                            // Zero mesh counts, false flags and iIterSet = 0 together mean no
                            // eigen results are held.
                            iCalcNE1 = 0;
                            iCalcNP1 = 0;
                            bScalarDef = false;
                            bEigenFlag = false;
                            bAFlag = false;
                            iIterSet = 0;
                            iPostIter = 0;
                            frm4.textBox9.Text = "0";
                            frm3.label35.BackColor = SystemColors.Control;
                            frm3.label7.ForeColor = Color.Yellow;
                            frm3.label7.Text = "剛性ﾏﾄﾘｯｸｽｴﾗｰ";
                            bStopFlag = false;
                            DispFileOut();
                            model.WaitCursor(false, 5);
                            return;


                        // Solver-error exit, reached when a solve still failed after the retries
                        // or the first mode's frequency did not parse; its cleanup matches the
                        // stiffness-error exit.
                        Label_3310:
                            CalcInfoTxt(4230, tabs, s1);

                            if (bBandCheck)
                            {
                                BackUPPost();
                            }


                            dTK = new double[0, 0];
                            dTK0 = new double[0, 0];
                            dTF = new double[0];
                            dTU = new double[0]; ;

                            dUA = new double[0];
                            dADUA = new double[0];

                            Rmyu1 = new double[0];
                            dVecX = new double[0, 0];

                            //'スカラー
                            if (bScalarDef)
                            {
                                dEX1 = new double[0, 0, 0, 0];
                                dEY1 = new double[0, 0, 0, 0];
                                dGXY1 = new double[0, 0, 0, 0];

                                dSX1 = new double[0, 0, 0, 0];
                                dSY1 = new double[0, 0, 0, 0];
                                dTXY1 = new double[0, 0, 0, 0];

                                dEtheta1 = new double[0, 0, 0, 0];
                                dStheta1 = new double[0, 0, 0, 0];

                                dEZ1 = new double[0, 0, 0, 0];
                                dSZ1 = new double[0, 0, 0, 0];

                            }

                            iCalcNE1 = 0;
                            iCalcNP1 = 0;
                            bScalarDef = false;
                            bEigenFlag = false;
                            bAFlag = false;
                            iIterSet = 0;
                            iPostIter = 0;
                            frm4.textBox9.Text = "0";
                            frm3.label35.BackColor = SystemColors.Control;
                            frm3.label7.ForeColor = Color.Yellow;
                            frm3.label7.Text = "ｿﾙﾊﾞｰｴﾗｰ";
                            bStopFlag = false;
                            DispFileOut();
                            model.WaitCursor(false, 5);
                            return;
                        }
                    }
                // Stop exit. It is reached when a stop comes before any mode finished, during
                // assembly, or when the flag was already set before renumbering, in which case
                // bBandCheck is still false. Everything is discarded.
                Label_6270:
                    CalcInfoTxt(4240, tabs, s1);
                    bStopFlag = false;

                    if (bBandCheck)
                    {
                        BackUPPost();
                    }

                    dTK = new double[0, 0];
                    dTK0 = new double[0, 0];
                    dTF = new double[0];
                    dTU = new double[0]; ;

                    dUA = new double[0];
                    dADUA = new double[0];

                    Rmyu1 = new double[0];
                    dVecX = new double[0, 0];

                    //'スカラー
                    if (bScalarDef)
                    {
                        dEX1 = new double[0, 0, 0, 0];
                        dEY1 = new double[0, 0, 0, 0];
                        dGXY1 = new double[0, 0, 0, 0];

                        dSX1 = new double[0, 0, 0, 0];
                        dSY1 = new double[0, 0, 0, 0];
                        dTXY1 = new double[0, 0, 0, 0];

                        dEtheta1 = new double[0, 0, 0, 0];
                        dStheta1 = new double[0, 0, 0, 0];

                        dEZ1 = new double[0, 0, 0, 0];
                        dSZ1 = new double[0, 0, 0, 0];
                    }

                    iCalcNE1 = 0;
                    iCalcNP1 = 0;
                    bScalarDef = false;
                    bEigenFlag = false;
                    bAFlag = false;
                    iIterSet = 0;
                    iPostIter = 0;
                    frm4.textBox9.Text = "0";
                    frm3.label35.BackColor = SystemColors.Control;
                    frm3.label7.ForeColor = Color.Yellow;
                    frm3.label7.Text = "計算中止";
                    DispFileOut();
                    model.WaitCursor(false, 5);
                    return;
                }
                else
                {

                    // Mass-check failure: nothing was allocated yet, so only the flags and display
                    // are reset and the status reports a mechanical-property error.
                    CalcInfoTxt(4250, tabs, s1);
                    bStopFlag = false;
                    iCalcNE1 = 0;
                    iCalcNP1 = 0;
                    bScalarDef = false;
                    bEigenFlag = false;
                    bAFlag = false;
                    iIterSet = 0;
                    iPostIter = 0;
                    frm4.textBox9.Text = "0";
                    frm3.label35.BackColor = SystemColors.Control;
                    frm3.label7.ForeColor = Color.Yellow;
                    frm3.label7.Text = "ﾒｶﾆｶﾙ物性値ｴﾗｰ";
                    DispFileOut();
                    model.WaitCursor(false, 5);
                    return;
                }

            // Out-of-memory exit, reached when allocating the work arrays threw. Its cleanup
            // matches the other labels, and the status bar also tells the user to check or raise
            // physical and virtual memory.
            Label_6150:
                if (bBandCheck)
                {
                    BackUPPost();
                }
                dTK = new double[0, 0];
                dTK0 = new double[0, 0];
                dTF = new double[0];
                dTU = new double[0]; ;

                dUA = new double[0];
                dADUA = new double[0];

                Rmyu1 = new double[0];
                dVecX = new double[0, 0];

                //'スカラー
                if (bScalarDef)
                {
                    dEX1 = new double[0, 0, 0, 0];
                    dEY1 = new double[0, 0, 0, 0];
                    dGXY1 = new double[0, 0, 0, 0];

                    dSX1 = new double[0, 0, 0, 0];
                    dSY1 = new double[0, 0, 0, 0];
                    dTXY1 = new double[0, 0, 0, 0];

                    dEtheta1 = new double[0, 0, 0, 0];
                    dStheta1 = new double[0, 0, 0, 0];

                    dEZ1 = new double[0, 0, 0, 0];
                    dSZ1 = new double[0, 0, 0, 0];
                }

                iCalcNE1 = 0;
                iCalcNP1 = 0;
                bScalarDef = false;
                bEigenFlag = false;
                bAFlag = false;
                iIterSet = 0;
                iPostIter = 0;
                frm4.textBox9.Text = "0";
                frm3.label35.BackColor = SystemColors.Control;
                frm3.label7.ForeColor = Color.Yellow;
                frm3.label7.Text = "ﾒﾓﾘ不足ｴﾗｰ";
                bStopFlag = false;
                DispFileOut();
                frm1.statusBarPanel4.Text = "メモリ不足エラーが続く場合は、物理メモリおよび仮想メモリのサイズを確認（増大）してください．";
                model.WaitCursor(false, 5);
            }

            catch
            {
                // Any exception not handled above lands here. The matrices and work vectors are
                // released and the flags reset under an eigenvalue-calculation error status; Rmyu1
                // and dVecX are not replaced on this path.
                if (bBandCheck)
                {
                    BackUPPost();
                }
                dTK = new double[0, 0];
                dTK0 = new double[0, 0];
                dTF = new double[0];
                dTU = new double[0];

                iCalcNE1 = 0;
                iCalcNP1 = 0;
                bScalarDef = false;
                bEigenFlag = false;
                bAFlag = false;
                iIterSet = 0;
                iPostIter = 0;
                frm4.textBox9.Text = "0";
                bStopFlag = false;
                frm3.label35.BackColor = SystemColors.Control;
                frm3.label7.ForeColor = Color.Yellow;
                frm3.label7.Text = "固有値計算ｴﾗｰ";
                DispFileOut();
                model.WaitCursor(false, 5);

            }
        }

    }
}
