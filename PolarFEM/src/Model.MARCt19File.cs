/*
 * Exports the model's mesh and calculated results as a text file of numbered blocks, each opened
 * by a "=beg=NNNNN (title)" line and closed by "=end=", using Visual Basic file-number I/O.
 * bMARCt19File picks one of three analysis types by comparing iCalcNE1 and iCalcNE2 with iNE. It
 * then writes the model-level blocks once: title, verification data, postcodes, connectivity,
 * coordinates, nodal codes and flow lines. Next it loops over result increments, writing each
 * group between "****" and "----" marks, with point and nodal values read from shared Model arrays
 * after a call to ReAllocate for that increment. It closes with "++++" and releases the per-point
 * arrays.
 */
using System;
using WindowsApplication1;
using System.Windows.Forms;
using Microsoft.VisualBasic;

//Writing MARCt19 file
namespace PolarFEM
{
    public partial class Model : V
    {
        /// <summary>
        /// Writes the whole export to fileNo, which the caller must already have opened for output.
        /// Returns false only after every block has been written. Returns true both when no
        /// analysis type applies, in which case nothing is written, and when any exception is
        /// caught.
        /// </summary>
        public bool bMARCt19File(int fileNo)
        {
            int i;
            int j;
            int iNLine;
            int iNRest;
            int iCount;
            int iAnalysisType;
            int Nm;
            int Nh;
            string sHeader;
            string sEnd;
            string s;
            string sMark;
            int[] iR50201;
            int iElementType;
            int iNodePerElement;
            int[] iR51000;
            int[] iR51701;
            double[] dR51800;
            int iNReal;
            double dTmp;
            double som_stresstrans;
            double sum_xy_dir_point_gauss;
            double sum_xyz_dir_point_gauss;
            double WMIs;
            int iNResultSets;
            int iNResults;
            string sName1;
            int[] iR241;
            int iHeader1;
            double[] dR241;
            string sName2;
            int[] iR242;
            int iHeader2;
            double[] dR242;
            string sName3;
            int[] iR243;
            int iHeader3;
            double[] dR243;

            bool MARCt19File_result = default;
            // Shows the wait cursor and a status message, and Application.DoEvents lets the form
            // repaint before the long write starts. Every exit path below calls WaitCursor(false,
            // 0) to undo this.
            WaitCursor(true, 0);
            frm1.statusBarPanel4.Text = "計算結果データをMARCファイルにエクスポートしています...";
            Application.DoEvents();
            try
            {
                // iAnalysisType drives every later branch. It is 1 when only iCalcNE1 equals iNE
                // (displacement results), 2 when only iCalcNE2 does (temperature results), and 3
                // when both do. Nh = 0 means a single increment unless a bCalc flag raises it
                // further down.
                iAnalysisType = 0;
                Nh = 0;
                if (Model.iCalcNE1 == Model.iNE & Model.iCalcNE2 != Model.iNE)
                {
                    iAnalysisType = 1;
                }
                else if (Model.iCalcNE1 != Model.iNE & Model.iCalcNE2 == Model.iNE)
                {
                    iAnalysisType = 2;
                }
                else if (Model.iCalcNE1 == Model.iNE & Model.iCalcNE2 == Model.iNE)
                {
                    iAnalysisType = 3;
                }
                else
                {
                    // Neither count matches iNE, so the cursor is restored and true is returned
                    // without writing anything. This is the same value the catch block returns.
                    WaitCursor(false, 0);
                    MARCt19File_result = true;
                    return MARCt19File_result;
                }

                // 50100 (Analysis Title)
                sHeader = "=beg=50100 (Analysis Title)";
                // Each header passes through AFormat70, but the "=end=" terminator is printed as
                // is. sEnd is reused to close every later block.
                FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                FileSystem.PrintLine(fileNo, AFormat70("Analysis results produced by Polar" + Model.iVersion.ToString()));
                sEnd = "=end=";
                FileSystem.PrintLine(fileNo, sEnd);

                // 50200 (Analysis Verification Data)
                sHeader = "=beg=50200 (Analysis Verificatoin Data)";
                FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                // Sized 31 so that slots 1 to 30 are used 1-based and slot 0 is never printed. The
                // 30 values go out as 5 lines of 6 fields, so any slot not set below is written as
                // 0.
                iR50201 = new int[31];
                for (i = 1; i <= 30; i++)
                {
                    iR50201[i] = 0;
                }
                // Slot 1 is a code per analysis type: 13, 2 or 15.
                if (iAnalysisType == 1)
                {
                    iR50201[1] = 13;
                }
                else if (iAnalysisType == 2)
                {
                    iR50201[1] = 2;
                }
                else if (iAnalysisType == 3)
                {
                    iR50201[1] = 15;
                }
                // Slots 2 and 3 hold the node and element counts.
                iR50201[2] = Model.iNP;
                iR50201[3] = Model.iNE;
                // Slot 4 is 1 for type 2 and 2 otherwise, the same value written for every node in
                // block 51000.
                if (iAnalysisType == 2)
                {
                    iR50201[4] = 1;
                }
                else
                {
                    iR50201[4] = 2;
                }
                // Slot 5 is 4 for first-order and 9 for second-order elements. Block 52300 loops
                // iNE * iR50201[5] times, so this slot sets how many point rows are read per
                // element. Example: 10 second-order elements give 90 rows.
                if (!Model.bOrder2nd)
                {
                    iR50201[5] = 4;
                }
                else
                {
                    iR50201[5] = 9;
                }
                // Slot 6 is 6, 2 or 10 for types 1, 2 and 3.
                if (iAnalysisType == 1)
                {
                    iR50201[6] = 6;
                }
                else if (iAnalysisType == 2)
                {
                    iR50201[6] = 2;
                }
                else if (iAnalysisType == 3)
                {
                    iR50201[6] = 10;
                }
                // Slots 7 and 9 are fixed. Slots 8, 12, 13 and 16 to 30 stay 0.
                iR50201[7] = 1;
                iR50201[9] = 2;
                // Slot 10 matches iNodePerElement used in block 50700: 4 or 8.
                if (!Model.bOrder2nd)
                {
                    iR50201[10] = 4;
                }
                else
                {
                    iR50201[10] = 8;
                }
                // Slot 11 is 2, 8 or 20 for types 1, 2 and 3.
                if (iAnalysisType == 1)
                {
                    iR50201[11] = 2;
                }
                else if (iAnalysisType == 2)
                {
                    iR50201[11] = 8;
                }
                else if (iAnalysisType == 3)
                {
                    iR50201[11] = 20;
                }
                iR50201[14] = 9;
                iR50201[15] = 3;
                for (i = 1; i <= 5; i++)
                {
                    s = "";
                    for (j = 1; j <= 6; j++)
                    {
                        s += NFormat13(iR50201[6 * (i - 1) + j]);
                    }
                    FileSystem.PrintLine(fileNo, s);
                }
                FileSystem.PrintLine(fileNo, sEnd);

                // 50400 (Dummy)
                sHeader = "=beg=50400 (Dummy)";
                // This block carries a single zero count.
                FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                iCount = 0;
                FileSystem.PrintLine(fileNo, NFormat13(iCount));
                FileSystem.PrintLine(fileNo, sEnd);

                // 50500 (Domain Decomposition Information)
                sHeader = "=beg=50500 (Domain Decomposition Information)";
                // Two zero fields on one line.
                FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                iCount = 0;
                s = NFormat13(iCount) + NFormat13(iCount);
                FileSystem.PrintLine(fileNo, s);
                FileSystem.PrintLine(fileNo, sEnd);

                // 50600 (Element Variable Postcodes)
                sHeader = "=beg=50600 (Element Variable Postcodes)";
                FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                // One postcode line for each value later written per point in 52300, in the same
                // count and order. Types 1 and 3 list 13 codes, for six WE values, six WS values
                // and WMIs. Types 2 and 3 add 2 codes for WTX and WTY, so type 3 lists 15. Every
                // code line is padded with the same run of spaces.
                if (iAnalysisType == 1 | iAnalysisType == 3)
                {
                    FileSystem.PrintLine(fileNo, NFormat13(301) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(302) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(303) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(304) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(305) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(306) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(311) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(312) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(313) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(314) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(315) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(316) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(17) + "                        ");
                }
                if (iAnalysisType == 2 | iAnalysisType == 3)
                {
                    FileSystem.PrintLine(fileNo, NFormat13(181) + "                        ");
                    FileSystem.PrintLine(fileNo, NFormat13(182) + "                        ");
                }
                FileSystem.PrintLine(fileNo, sEnd);

                // 50700 (Element Connectivities)
                sHeader = "=beg=50700 (Element Connectivities)";
                FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                // The element type code depends on order and iCType. First order gives 3, 11 or 10
                // for iCType 0, 1 or 2; second order gives 26, 27 or 28. Any other iCType keeps
                // the initial 3 in both orders.
                iElementType = 3;
                if (!Model.bOrder2nd)
                {
                    if (Model.iCType == 0)
                    {
                        iElementType = 3;
                    }
                    else if (Model.iCType == 1)
                    {
                        iElementType = 11;
                    }
                    else if (Model.iCType == 2)
                    {
                        iElementType = 10;
                    }
                }
                else if (Model.iCType == 0)
                {
                    iElementType = 26;
                }
                else if (Model.iCType == 1)
                {
                    iElementType = 27;
                }
                else if (Model.iCType == 2)
                {
                    iElementType = 28;
                }

                // Four nodes per first-order element and eight per second-order element, matching
                // slot 10 of block 50200.
                if (!Model.bOrder2nd)
                {
                    iNodePerElement = 4;
                }
                else
                {
                    iNodePerElement = 8;
                }

                // Each element takes two lines. The first holds the id, type code, node count and
                // first three nodes; the second holds the remaining one node (first order) or five
                // nodes (second order). iINode is indexed [local node, element], both starting at
                // 1.
                for (i = 1; i <= Model.iNE; i++)
                {
                    if (!Model.bOrder2nd)
                    {
                        FileSystem.PrintLine(fileNo, NFormat13(i) + NFormat13(iElementType) + NFormat13(iNodePerElement) + NFormat13(Model.iINode[1, i]) + NFormat13(Model.iINode[2, i]) + NFormat13(Model.iINode[3, i]));
                        FileSystem.PrintLine(fileNo, NFormat13(Model.iINode[4, i]));
                    }
                    else
                    {
                        FileSystem.PrintLine(fileNo, NFormat13(i) + NFormat13(iElementType) + NFormat13(iNodePerElement) + NFormat13(Model.iINode[1, i]) + NFormat13(Model.iINode[2, i]) + NFormat13(Model.iINode[3, i]));
                        FileSystem.PrintLine(fileNo,
                            NFormat13(Model.iINode[4, i]) + NFormat13(Model.iINode[5, i]) + NFormat13(Model.iINode[6, i]) + NFormat13(Model.iINode[7, i]) + NFormat13(Model.iINode[8, i]));
                    }
                }
                FileSystem.PrintLine(fileNo, sEnd);

                // 50800 (Nodal Coordinates)
                sHeader = "=beg=50800 (Nodal Coordinates)";
                FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                for (i = 1; i <= Model.iNP; i++)
                {
                    // Node ids run from 1 to iNP, and only dXX and dYY are written, so each node
                    // has two coordinates.
                    FileSystem.PrintLine(fileNo, NFormat13(i) + Format13(Model.dXX[i]) + Format13(Model.dYY[i]));
                }
                FileSystem.PrintLine(fileNo, sEnd);

                // 51000 (Nodal Codes and Transformation ID)
                sHeader = "=beg=51000 (Nodal Codes and Transformation ID)";
                FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                // Every node gets the same code, 1 for type 2 and 2 otherwise. Index 0 is unused.
                iR51000 = new int[Model.iNP + 1];
                for (i = 1; i <= Model.iNP; i++)
                {
                    if (iAnalysisType == 2)
                    {
                        iR51000[i] = 1;
                    }
                    else
                    {
                        iR51000[i] = 2;
                    }
                }
                // Splits iNP values into full rows of 6 plus a remainder. Example: iNP = 14 gives
                // two rows of 6 and a final row of 2. iNP = 12 gives two rows and no partial row,
                // because the remainder line is printed only when iNRest is nonzero.
                iNLine = Model.iNP / 6;
                iNRest = Model.iNP % 6;
                for (i = 1; i <= iNLine; i++)
                {
                    s = "";
                    for (j = 1; j <= 6; j++)
                    {
                        s += NFormat13(iR51000[i]);
                    }
                    FileSystem.PrintLine(fileNo, s);
                }
                s = "";
                for (i = 1; i <= iNRest; i++)
                {
                    s += NFormat13(iR51000[6 * iNLine + i]);
                }
                if (iNRest != 0)
                {
                    FileSystem.PrintLine(fileNo, s);
                }
                FileSystem.PrintLine(fileNo, sEnd);

                // 51500 (Flow Line Data)
                sHeader = "=beg=51500 (Flow Line Data)";
                FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                iCount = 0;
                // Six zero fields on one line.
                FileSystem.PrintLine(fileNo, NFormat13(iCount) + NFormat13(iCount) + NFormat13(iCount) + NFormat13(iCount) + NFormat13(iCount) + NFormat13(iCount));
                FileSystem.PrintLine(fileNo, sEnd);

                // 51600, 51701, 51800, 52000, 52300, 52401
                if (Model.bCalcEigen | Model.bCalcDyn | Model.bCalcHDyn | Model.bCalcHarm)
                {
                    Nh = Model.iIterSet;
                }
                // Each increment Nm writes blocks 51600 to 52401 between a "****" line and a
                // "----" line. When their flags are set, dTimeDyn and Rmyu1 are indexed by Nm, so
                // they must have entries up to Nh.
                for (Nm = 0; Nm <= Nh; Nm++)
                {
                    sMark = "****";
                    FileSystem.PrintLine(fileNo, sMark);

                    // 51600 (Loadcase Title)
                    sHeader = "=beg=51600 (Loadcase Title)";
                    FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                    // Every increment uses the same loadcase title.
                    FileSystem.PrintLine(fileNo, AFormat70("job1"));
                    FileSystem.PrintLine(fileNo, sEnd);

                    // 51701 (Integer Increment Verification Data)
                    sHeader = "=beg=51701 (Integer Increment Verification Data)";
                    FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                    // Twelve 1-based slots, printed as two lines of 6. The increment number goes
                    // in slot 3 for eigen runs and in slot 2 otherwise.
                    iR51701 = new int[13];
                    for (i = 1; i <= 12; i++)
                    {
                        iR51701[i] = 0;
                    }
                    if (Model.bCalcEigen)
                    {
                        iR51701[3] = Nm;
                    }
                    else
                    {
                        iR51701[2] = Nm;
                    }
                    // Slot 4 code. Type 1 chooses 103, 130, 111 or 101 by checking bCalcDyn, then
                    // bCalcEigen, then bCalcHarm, so the earlier flag wins when several are set.
                    // Type 2 uses 107 or 108 depending on bScalarTemp. Type 3 uses 121, 111 or
                    // 119. bCalcHDyn is not consulted for this slot.
                    if (iAnalysisType == 1)
                    {
                        if (Model.bCalcDyn)
                        {
                            iR51701[4] = 103;
                        }
                        else if (Model.bCalcEigen)
                        {
                            iR51701[4] = 130;
                        }
                        else if (Model.bCalcHarm)
                        {
                            iR51701[4] = 111;
                        }
                        else
                        {
                            iR51701[4] = 101;
                        }
                    }
                    else if (iAnalysisType == 2)
                    {
                        if (!Model.bScalarTemp)
                        {
                            iR51701[4] = 107;
                        }
                        else
                        {
                            iR51701[4] = 108;
                        }
                    }
                    else if (iAnalysisType == 3)
                    {
                        if (Model.bCalcDyn)
                        {
                            iR51701[4] = 121;
                        }
                        else if (Model.bCalcHarm)
                        {
                            iR51701[4] = 111;
                        }
                        else
                        {
                            iR51701[4] = 119;
                        }
                    }
                    // Slot 5 is 2 for type 1 and 3 for types 2 and 3.
                    if (iAnalysisType == 1)
                    {
                        iR51701[5] = 2;
                    }
                    else if (iAnalysisType == 2 | iAnalysisType == 3)
                    {
                        iR51701[5] = 3;
                    }

                    // Slot 7 is 1 for eigen runs and 3 for harmonic runs, otherwise 0. bCalcEigen
                    // is checked first.
                    if (Model.bCalcEigen)
                    {
                        iR51701[7] = 1;
                    }
                    else if (Model.bCalcHarm)
                    {
                        iR51701[7] = 3;
                    }
                    for (i = 1; i <= 2; i++)
                    {
                        s = "";
                        for (j = 1; j <= 6; j++)
                        {
                            s += NFormat13(iR51701[6 * (i - 1) + j]);
                        }
                        FileSystem.PrintLine(fileNo, s);
                    }
                    FileSystem.PrintLine(fileNo, sEnd);

                    // 51800 (Real Increment Verification Data)
                    sHeader = "=beg=51800 (Real Increment Verification Data)";
                    FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                    // 24 real slots are allocated, but iNReal limits the output to slots 1 to 6 on
                    // one line. Dynamic runs (bCalcDyn or bCalcHDyn, checked first) put
                    // dTimeDyn[Nm] in slot 1. Harmonic runs put dTimeDyn[Nm] in slot 2, and eigen
                    // runs put Rmyu1[Nm] in slot 2. A run with none of these flags writes six
                    // zeros.
                    dR51800 = new double[25];
                    for (i = 1; i <= 24; i++)
                    {
                        dR51800[i] = 0.0d;
                    }
                    if (Model.bCalcDyn | Model.bCalcHDyn)
                    {
                        dR51800[1] = Model.dTimeDyn[Nm];
                    }
                    else if (Model.bCalcHarm)
                    {
                        dR51800[2] = Model.dTimeDyn[Nm];
                    }
                    else if (Model.bCalcEigen)
                    {
                        dR51800[2] = Model.Rmyu1[Nm];
                    }
                    iNReal = 6;
                    s = "";
                    for (i = 1; i <= iNReal; i++)
                    {
                        s += Format13(dR51800[i]);
                    }
                    FileSystem.PrintLine(fileNo, s);
                    FileSystem.PrintLine(fileNo, sEnd);

                    // 52000 (Magnitude of Distributed Loads)
                    sHeader = "=beg=52000 (Magnitude od Distributed Loads)";
                    FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                    dTmp = 0.0d;
                    // Writes 1.0 followed by two zeros, the same for every increment.
                    FileSystem.PrintLine(fileNo, Format13(1.0d) + Format13(dTmp) + Format13(dTmp));
                    FileSystem.PrintLine(fileNo, sEnd);

                    // 52300 (Element Integration Point Values)
                    sHeader = "=beg=52300 (Element Integration Point Values)";
                    FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                    // ReAllocate is called with the type and increment number before the loop
                    // reads WEX through WTY. The values written are whatever those arrays hold
                    // after that call for increment Nm.
                    ReAllocate(iAnalysisType, Nm);
                    // Reset once per increment. sum_xyz_dir_point_gauss stays 0 for any iCType
                    // other than 1 or 2.
                    som_stresstrans = 0.0d;
                    sum_xy_dir_point_gauss = 0.0d;
                    sum_xyz_dir_point_gauss = 0.0d;
                    WMIs = 0.0d;
                    // One pass per integration point across all elements, 1-based, giving iNE * 4
                    // or iNE * 9 rows. Each six-value group fills its two unused positions with
                    // 0.0.
                    for (i = 1; i <= Model.iNE * iR50201[5]; i++)
                    {
                        if (iAnalysisType == 1)
                        {
                            // Type 1 writes three lines per point: WEX, WEY, WEZ, WEXY, 0, 0; then
                            // WSX, WSY, WSZ, WSXY, 0, 0; then WMIs alone.
                            s = Format13(Model.WEX[i]);
                            s += Format13(Model.WEY[i]);
                            s += Format13(Model.WEZ[i]);
                            s += Format13(Model.WEXY[i]);
                            s += Format13(0.0d);
                            s += Format13(0.0d);
                            FileSystem.PrintLine(fileNo, s);
                            s = Format13(Model.WSX[i]);
                            s += Format13(Model.WSY[i]);
                            s += Format13(Model.WSZ[i]);
                            s += Format13(Model.WSXY[i]);
                            s += Format13(0.0d);
                            s += Format13(0.0d);
                            FileSystem.PrintLine(fileNo, s);

                            // som_stresstrans and sum_xy_dir_point_gauss are the larger and
                            // smaller in-plane principal values. Each is the centre (WSX + WSY) /
                            // 2, plus or minus the radius sqrt(((WSX - WSY) / 2)^2 + WSXY^2).
                            som_stresstrans = 0.5d * (Model.WSX[i] + Model.WSY[i])
                                + Math.Pow(Math.Pow(0.5d * (Model.WSX[i] - Model.WSY[i]), 2.0d) + Math.Pow(Model.WSXY[i], 2.0d), 0.5d);
                            sum_xy_dir_point_gauss = 0.5d * (Model.WSX[i] + Model.WSY[i])
                                - Math.Pow(Math.Pow(0.5d * (Model.WSX[i] - Model.WSY[i]), 2.0d) + Math.Pow(Model.WSXY[i], 2.0d), 0.5d);
                            // The third principal value is 0 for iCType 0 and WSZ for iCType 1 or
                            // 2.
                            if (Model.iCType == 0)
                            {
                                sum_xyz_dir_point_gauss = 0.0d;
                            }
                            else if (Model.iCType == 1 | Model.iCType == 2)
                            {
                                sum_xyz_dir_point_gauss = Model.WSZ[i];
                            }
                            // WMIs is the von Mises equivalent, sqrt(0.5 * ((s1 - s2)^2 + (s2 -
                            // s3)^2 + (s3 - s1)^2)). Example: WSX = 100, WSY = 0, WSXY = 0 and
                            // iCType 0 give s1 = 100, s2 = 0, s3 = 0, so WMIs = sqrt(0.5 * 20000)
                            // = 100.
                            WMIs = Math.Pow(0.5d * (Math.Pow(som_stresstrans - sum_xy_dir_point_gauss, 2.0d) + Math.Pow(sum_xy_dir_point_gauss - sum_xyz_dir_point_gauss, 2.0d) + Math.Pow(sum_xyz_dir_point_gauss - som_stresstrans, 2.0d)), 0.5d);
                            s = Format13(WMIs);
                            FileSystem.PrintLine(fileNo, s);
                        }
                        else if (iAnalysisType == 2)
                        {
                            // Type 2 writes one line per point holding WTX and WTY.
                            s = Format13(Model.WTX[i]);
                            s += Format13(Model.WTY[i]);
                            FileSystem.PrintLine(fileNo, s);
                        }
                        else if (iAnalysisType == 3)
                        {
                            // Type 3 writes the same WE and WS lines as type 1, then appends WTX
                            // and WTY to the WMIs line, giving 15 values per point.
                            s = Format13(Model.WEX[i]);
                            s += Format13(Model.WEY[i]);
                            s += Format13(Model.WEZ[i]);
                            s += Format13(Model.WEXY[i]);
                            s += Format13(0.0d);
                            s += Format13(0.0d);
                            FileSystem.PrintLine(fileNo, s);
                            s = Format13(Model.WSX[i]);
                            s += Format13(Model.WSY[i]);
                            s += Format13(Model.WSZ[i]);
                            s += Format13(Model.WSXY[i]);
                            s += Format13(0.0d);
                            s += Format13(0.0d);
                            FileSystem.PrintLine(fileNo, s);

                            // Same principal value and WMIs computation as the type 1 branch.
                            som_stresstrans = 0.5d * (Model.WSX[i] + Model.WSY[i])
                                + Math.Pow(Math.Pow(0.5d * (Model.WSX[i] - Model.WSY[i]), 2.0d) + Math.Pow(Model.WSXY[i], 2.0d), 0.5d);
                            sum_xy_dir_point_gauss = 0.5d * (Model.WSX[i] + Model.WSY[i])
                                - Math.Pow(Math.Pow(0.5d * (Model.WSX[i] - Model.WSY[i]), 2.0d) + Math.Pow(Model.WSXY[i], 2.0d), 0.5d);
                            if (Model.iCType == 0)
                            {
                                sum_xyz_dir_point_gauss = 0.0d;
                            }
                            else if (Model.iCType == 1 | Model.iCType == 2)
                            {
                                sum_xyz_dir_point_gauss = Model.WSZ[i];
                            }
                            WMIs = Math.Pow(0.5d * (Math.Pow(som_stresstrans - sum_xy_dir_point_gauss, 2.0d) + Math.Pow(sum_xy_dir_point_gauss - sum_xyz_dir_point_gauss, 2.0d) + Math.Pow(sum_xyz_dir_point_gauss - som_stresstrans, 2.0d)), 0.5d);
                            s = Format13(WMIs);
                            s += Format13(Model.WTX[i]);
                            s += Format13(Model.WTY[i]);
                            FileSystem.PrintLine(fileNo, s);
                        }
                    }
                    FileSystem.PrintLine(fileNo, sEnd);

                    // 52401 (Nodal Results)
                    sHeader = "=beg=52401 (Nodal Results)";
                    FileSystem.PrintLine(fileNo, AFormat70(sHeader));
                    // This line holds the result set count (1 for types 1 and 2, 2 for type 3)
                    // followed by iNResults (2, 1 or 3 for types 1, 2 and 3).
                    if (iAnalysisType == 1 | iAnalysisType == 2)
                    {
                        iNResultSets = 1;
                    }
                    else
                    {
                        iNResultSets = 2;
                    }
                    iNResults = 1;
                    if (iAnalysisType == 1)
                    {
                        iNResults = 2;
                    }
                    else if (iAnalysisType == 2)
                    {
                        iNResults = 1;
                    }
                    else if (iAnalysisType == 3)
                    {
                        iNResults = 3;
                    }
                    FileSystem.PrintLine(fileNo, NFormat13(iNResultSets) + NFormat13(iNResults));
                    if (iAnalysisType == 1)
                    {
                        // The displacement set has a name line and a 12-slot header printed as two
                        // 6-field lines. The header sets slot 1 = 1, slot 4 = 2 values per node
                        // and slot 7 = -1. The values follow.
                        sName1 = "Displacement";
                        FileSystem.PrintLine(fileNo, AFormat48(sName1));
                        iR241 = new int[13];
                        for (i = 1; i <= 12; i++)
                        {
                            iR241[i] = 0;
                        }
                        iR241[1] = 1;
                        iR241[4] = 2;
                        iR241[7] = -1;
                        iHeader1 = 0;
                        // Slot 7 was just set to -1, so this branch always runs and the value
                        // count is iNP * 2.
                        if (iR241[7] == -1)
                        {
                            iHeader1 = Model.iNP * iR241[4];
                        }
                        for (i = 1; i <= 2; i++)
                        {
                            s = "";
                            for (j = 1; j <= 6; j++)
                            {
                                s += NFormat13(iR241[6 * (i - 1) + j]);
                            }
                            FileSystem.PrintLine(fileNo, s);
                        }
                        // Values are interleaved per node, with dUU[i] at 2i-1 and dVV[i] at 2i.
                        // Node 1 fills slots 1 and 2, node 3 fills slots 5 and 6, and each printed
                        // line of 6 holds three nodes. Example: iNP = 5 gives 10 values, one full
                        // line and a line of 4.
                        dR241 = new double[iHeader1 + 1];
                        for (i = 1; i <= Model.iNP; i++)
                        {
                            dR241[2 * i - 1] = Model.dUU[i];
                            dR241[2 * i] = Model.dVV[i];
                        }
                        iNLine = iHeader1 / 6;
                        iNRest = iHeader1 % 6;
                        for (i = 1; i <= iNLine; i++)
                        {
                            s = "";
                            for (j = 1; j <= 6; j++)
                            {
                                s += Format13(dR241[6 * (i - 1) + j]);
                            }
                            FileSystem.PrintLine(fileNo, s);
                        }
                        s = "";
                        for (i = 1; i <= iNRest; i++)
                        {
                            s += Format13(dR241[6 * iNLine + i]);
                        }
                        // The partial line is printed only when the value count is not a multiple
                        // of 6.
                        if (iNRest != 0)
                        {
                            FileSystem.PrintLine(fileNo, s);
                        }
                    }
                    else if (iAnalysisType == 2)
                    {
                        // The temperature set uses the same layout, with slot 1 = 14 and one value
                        // per node. dValue[i] goes in slot i, so each line holds six nodes.
                        sName2 = "Temperature";
                        FileSystem.PrintLine(fileNo, AFormat48(sName2));
                        iR242 = new int[13];
                        for (i = 1; i <= 12; i++)
                        {
                            iR242[i] = 0;
                        }
                        iR242[1] = 14;
                        iR242[4] = 1;
                        iR242[7] = -1;
                        iHeader2 = 0;
                        if (iR242[7] == -1)
                        {
                            iHeader2 = Model.iNP * iR242[4];
                        }
                        for (i = 1; i <= 2; i++)
                        {
                            s = "";
                            for (j = 1; j <= 6; j++)
                            {
                                s += NFormat13(iR242[6 * (i - 1) + j]);
                            }
                            FileSystem.PrintLine(fileNo, s);
                        }
                        dR242 = new double[iHeader2 + 1];
                        for (i = 1; i <= Model.iNP; i++)
                        {
                            dR242[i] = Model.dValue[i];
                        }
                        iNLine = iHeader2 / 6;
                        iNRest = iHeader2 % 6;
                        for (i = 1; i <= iNLine; i++)
                        {
                            s = "";
                            for (j = 1; j <= 6; j++)
                            {
                                s += Format13(dR242[6 * (i - 1) + j]);
                            }
                            FileSystem.PrintLine(fileNo, s);
                        }
                        s = "";
                        for (i = 1; i <= iNRest; i++)
                        {
                            s += Format13(dR242[6 * iNLine + i]);
                        }
                        if (iNRest != 0)
                        {
                            FileSystem.PrintLine(fileNo, s);
                        }
                    }
                    else if (iAnalysisType == 3)
                    {
                        // Type 3 writes the displacement set, then the temperature set, each in
                        // the same layout as types 1 and 2. Both reuse iR243, iHeader3 and dR243,
                        // and the second set rebuilds all three before use.
                        sName3 = "Displacement";
                        FileSystem.PrintLine(fileNo, AFormat48(sName3));
                        iR243 = new int[13];
                        for (i = 1; i <= 12; i++)
                        {
                            iR243[i] = 0;
                        }
                        iR243[1] = 1;
                        iR243[4] = 2;
                        iR243[7] = -1;
                        iHeader3 = 0;
                        if (iR243[7] == -1)
                        {
                            iHeader3 = Model.iNP * iR243[4];
                        }
                        for (i = 1; i <= 2; i++)
                        {
                            s = "";
                            for (j = 1; j <= 6; j++)
                            {
                                s += NFormat13(iR243[6 * (i - 1) + j]);
                            }
                            FileSystem.PrintLine(fileNo, s);
                        }
                        dR243 = new double[iHeader3 + 1];
                        for (i = 1; i <= Model.iNP; i++)
                        {
                            dR243[2 * i - 1] = Model.dUU[i];
                            dR243[2 * i] = Model.dVV[i];
                        }
                        iNLine = iHeader3 / 6;
                        iNRest = iHeader3 % 6;
                        for (i = 1; i <= iNLine; i++)
                        {
                            s = "";
                            for (j = 1; j <= 6; j++)
                            {
                                s += Format13(dR243[6 * (i - 1) + j]);
                            }
                            FileSystem.PrintLine(fileNo, s);
                        }
                        s = "";
                        for (i = 1; i <= iNRest; i++)
                        {
                            s += Format13(dR243[6 * iNLine + i]);
                        }
                        if (iNRest != 0)
                        {
                            FileSystem.PrintLine(fileNo, s);
                        }

                        sName3 = "Temperature";
                        FileSystem.PrintLine(fileNo, AFormat48(sName3));
                        // A fresh array keeps the displacement header entries, such as slot 4 = 2,
                        // out of the temperature header.
                        iR243 = new int[13];
                        for (i = 1; i <= 12; i++)
                        {
                            iR243[i] = 0;
                        }
                        iR243[1] = 14;
                        iR243[4] = 1;
                        iR243[7] = -1;
                        if (iR243[7] == -1)
                        {
                            iHeader3 = Model.iNP * iR243[4];
                        }
                        for (i = 1; i <= 2; i++)
                        {
                            s = "";
                            for (j = 1; j <= 6; j++)
                            {
                                s += NFormat13(iR243[6 * (i - 1) + j]);
                            }
                            FileSystem.PrintLine(fileNo, s);
                        }
                        dR243 = new double[iHeader3 + 1];
                        for (i = 1; i <= Model.iNP; i++)
                        {
                            dR243[i] = Model.dValue[i];
                        }
                        iNLine = iHeader3 / 6;
                        iNRest = iHeader3 % 6;
                        for (i = 1; i <= iNLine; i++)
                        {
                            s = "";
                            for (j = 1; j <= 6; j++)
                            {
                                s += Format13(dR243[6 * (i - 1) + j]);
                            }
                            FileSystem.PrintLine(fileNo, s);
                        }
                        s = "";
                        for (i = 1; i <= iNRest; i++)
                        {
                            s += Format13(dR243[6 * iNLine + i]);
                        }
                        if (iNRest != 0)
                        {
                            FileSystem.PrintLine(fileNo, s);
                        }
                    }
                    // Closes block 52401; the "----" line then ends this increment's group.
                    FileSystem.PrintLine(fileNo, sEnd);
                    sMark = "----";
                    FileSystem.PrintLine(fileNo, sMark);
                }

                // Enclosure for the Nm-loop
                sMark = "++++";
                // "++++" follows the last increment group.
                FileSystem.PrintLine(fileNo, sMark);
                // ReAllocateB is called after the loop. The per-point W arrays, including WT,
                // which this method does not read, are then replaced by empty arrays, so later
                // readers see zero length.
                ReAllocateB();
                Model.WEX = new double[0]; Model.WEY = new double[0]; Model.WEZ = new double[0];
                Model.WEXY = new double[0]; Model.WSX = new double[0]; Model.WSY = new double[0];
                Model.WSZ = new double[0]; Model.WSXY = new double[0]; Model.WT = new double[0];
                Model.WTX = new double[0]; Model.WTY = new double[0];

                // Success is reported as false.
                WaitCursor(false, 0);
                MARCt19File_result = false;
            }
            catch
            {
                // Any exception, such as an index outside a Model array or a write error on
                // fileNo, ends the export here with true and the cursor restored. Lines already
                // printed stay in the file.
                WaitCursor(false, 0);
                MARCt19File_result = true;
            }

            // Single return point for the success and exception paths. The early return for an
            // unmatched analysis type exits above.
            return MARCt19File_result;
        }

    }

}
