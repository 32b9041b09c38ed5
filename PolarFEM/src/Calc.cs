/*
 * Declares ten entry points in the native PolarEXT library and sets up the node numbering and
 * matrix band that go with them. All ten share one long list of by-reference ints and doubles, so
 * the native side reads the model arrays and writes its results into the caller's storage. BandWD
 * and BandWDHT scan the element connectivity in iINode (and, for BandWD, the tie table iTieNode)
 * for the widest span of node numbers. CheckBand predicts the band that a coordinate-sorted
 * numbering would give without changing the mesh. Renumber applies such a numbering to
 * coordinates, connectivity, ties and per-node arrays. BandWD and BandWDHT read whatever numbering
 * iINode holds when they run, so their results must be recomputed after Renumber.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace PolarFEM{
public partial class Calc : V
{
    /// DLL IMPORT ///
    [DllImport("PolarEXT", EntryPoint = "PolarF1")]
    private static extern int PolarF1(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);
    /// <summary>
    /// PolarF2 through PolarF10 repeat PolarF1's parameter list exactly and differ only in the
    /// exported entry point, so one set of prepared arguments fits any of them. Each ref parameter
    /// passes an address, so a caller that passes the first element of an array gives the native
    /// code the whole contiguous array, and anything written there is visible after the call
    /// returns.
    /// </summary>
    [DllImport("PolarEXT", EntryPoint = "PolarF2")]
    private static extern int PolarF2(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);
    [DllImport("PolarEXT", EntryPoint = "PolarF3")]
    private static extern int PolarF3(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);
    [DllImport("PolarEXT", EntryPoint = "PolarF4")]
    private static extern int PolarF4(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);
    [DllImport("PolarEXT", EntryPoint = "PolarF5")]
    private static extern int PolarF5(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);
    [DllImport("PolarEXT", EntryPoint = "PolarF6")]
    private static extern int PolarF6(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);
    [DllImport("PolarEXT", EntryPoint = "PolarF7")]
    private static extern int PolarF7(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);
    [DllImport("PolarEXT", EntryPoint = "PolarF8")]
    private static extern int PolarF8(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);
    [DllImport("PolarEXT", EntryPoint = "PolarF9")]
    private static extern int PolarF9(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);
    [DllImport("PolarEXT", EntryPoint = "PolarF10")]
    private static extern int PolarF10(ref int iCALT, ref int iCALM, ref int iCTYP, ref int iORDR, ref int iITER, ref double dTIME, ref int iINC, ref int iNE, ref int iNP, ref double dXX, ref double dYY, ref int iCONN, ref int iNUMM, ref int iIDMM, ref double dEE, ref double dPP, ref double dHH, ref double dBB, ref double dMM, ref int iNNM, ref int iMATM, ref int iNB, ref int iIDB, ref double dIBX, ref double dIBY, ref int iNF, ref int iIDF, ref double dFX, ref double dFY, ref int iIDET, ref double dTBE0, ref double dTBE, ref int iNUMT, ref int iIDMT, ref double dMATT, ref int iNNT, ref int iMATT, ref int iNNV, ref int iIDNT, ref double dNTMP, ref int iNNG, ref int iIDNG, ref double dNGEN, ref int iNUMH, ref double dCHT, ref int iCHT, ref int iNNE, ref int iIDEG, ref double dEGEN, ref int iNUMP, ref int iIDMP, ref double dMATP, ref double dPOLX, ref double dPOLY, ref int iNNP, ref int iMATP, ref double dUX, ref double dUY, ref double dVX, ref double dVY, ref double dAX, ref double dAY, ref double dEX, ref double dEY, ref double dEZ, ref double dGXY, ref double dETH, ref double dSX, ref double dSY, ref double dSZ, ref double dTXY, ref double dSTH, ref double dTEMP, ref double dEFX, ref double dEFY, ref int iWOUT, ref int iXOUT, ref double dWOUT);

    /// DATA FORM ///
    public Form1 frm1;
    public Form2 frm2;
    public Form3 frm3;
    public Form4 frm4;
    public Form5 frm5;
    public Form6 frm6;
    public Form7 frm7;
    public Form8 frm8;
    public Form17 frm17;
    public  MDraw mdraw;
    public Model model;
    public VPlot vplot;
    public Caution caution;

    /// BANDWIDTH MINIMIZE ///
    public void BandWD()
    {
        // Sets iMband to the band that the mesh needs, counting two slots per node. The result is
        // the larger of twice the widest node-number span in one element and the farthest reach of
        // a tied node. Both running maxima carry over from element to element, so iMband ends as
        // the maximum over the whole mesh.
        int i, j, oNode, k, tmpBand;
        int occupy = 0, nxtTie;
        int BandHalfWidth, BandWidth, MaxTBand = 0, TempBand;
        int MinBandHalfWidth;

        // Indexed by node number, with slot 0 unused: holds the index of a tie that touches that
        // node, or 0 when there is none. A node named by several ties keeps only the last one
        // written.
        int[] NodeTie = new int[iNP + 1];

        // Calculate Half Maximum Bandwidth
        if (!bOrder2nd) tmpBand = 4;
        else tmpBand = 8;

        // Only the nodes in rows 1 and 2 of iTieNode are marked here; row 3 is read later as a
        // selector of 1 or 2.
        for (nxtTie = 1; nxtTie <= iNTie; nxtTie++)
        {
            for (k = 1; k <= 2; k++)
            {
                NodeTie[iTieNode[k, nxtTie]] = nxtTie;
            }
        }

        // Because iMband and the running span both start at 1, a mesh with iNE of 0 leaves iMband
        // at 1. tmpBand, set above, limits each element to connectivity rows 1..4, or 1..8 when
        // bOrder2nd is set.
        iMband = 1;
        MinBandHalfWidth = 1;
        for (j = 1; j <= iNE; j++)
        {
            // oNode tracks the smallest node number seen in this element and BandHalfWidth the
            // largest; both start from the element's first node.
            oNode = iINode[1, j];
            BandHalfWidth = iINode[1, j];
            nxtTie = NodeTie[iINode[1, j]];
            // For a tied node, occupy first becomes the node's slot 2n-1 when the selector is 1,
            // or 2n when it is 2. It then becomes the count of slots from there through 2*iNP, and
            // the tie index is added to that. Example: iNP 10, node 3, selector 1, tie 1 gives
            // occupy 5, then 20 - 4 = 16, and a reach of 17.
            if (nxtTie != 0)
            {
                if (iTieNode[3, nxtTie] == 1)
                {
                    occupy = 2 * iINode[1, j] - 1;
                }
                else if (iTieNode[3, nxtTie] == 2)
                {
                    occupy = 2 * iINode[1, j];
                }
                occupy = 2 * (iNP) - (occupy - 1);
                if (MaxTBand < (occupy + nxtTie))
                {
                    MaxTBand = (occupy + nxtTie);
                }
            }
            // The element's remaining nodes get the same tie check and then update the running
            // minimum and maximum.
            for (i = 2; i <= tmpBand; i++)
            {
                nxtTie = NodeTie[iINode[i, j]];
                if (nxtTie != 0)
                {
                    if (iTieNode[3, nxtTie] == 1)
                    {
                        occupy = 2 * iINode[i, j] - 1;
                    }
                    else if (iTieNode[3, nxtTie] == 2)
                    {
                        occupy = 2 * iINode[i, j];
                    }
                    occupy = 2 * (iNP) - (occupy - 1);
                    if (MaxTBand < (occupy + nxtTie))
                    {
                        MaxTBand = (occupy + nxtTie);
                    }
                }

                // A node at or above the current minimum can only raise the maximum. A node below
                // the minimum becomes the new minimum, and it cannot exceed the maximum, so no
                // second check is needed.
                if (iINode[i, j] >= oNode)
                {
                    if (iINode[i, j] > BandHalfWidth)
                    {
                        BandHalfWidth = iINode[i, j];
                    }
                }
                else
                {
                    oNode = iINode[i, j];
                }
            }
            // Inclusive span of node numbers in the element: nodes 3, 7, 5, 4 give 7 - 3 + 1 = 5.
            TempBand = BandHalfWidth - oNode + 1;
            // MinBandHalfWidth keeps the largest span found so far across all elements.
            if (TempBand > MinBandHalfWidth) MinBandHalfWidth = TempBand;

            // Doubling converts a node span into slots at two per node, so the span of 5 above
            // becomes 10. A tie reach larger than that is used instead.
            if (2 * MinBandHalfWidth < MaxTBand) BandWidth = MaxTBand;
            else BandWidth = 2 * MinBandHalfWidth;
            if (iMband < BandWidth) iMband = BandWidth;
        }
    }
    /// <summary>
    /// Runs the same span scan as BandWD, but with one value per node and no ties. TBand is reset
    /// to 1 and ends as the largest inclusive node-number span of any element, without doubling.
    /// With no elements, TBand stays 1.
    /// </summary>
    public void BandWDHT(ref int TBand)
    {
        int i, j, oNode, tmpBand;
        int BandHalfWidth, TempBand;

        // Calculate Half Maximum Bandwidth
        if (!bOrder2nd) tmpBand = 4;
        else tmpBand = 8;

        TBand = 1;

        for (j = 1; j <= iNE; j++)
        {
            oNode = iINode[1, j];	//Old
            BandHalfWidth = iINode[1, j];	//Current
            for (i = 2; i <= tmpBand; i++)
            {
                if (iINode[i, j] >= oNode)
                {
                    if (iINode[i, j] > BandHalfWidth)
                    {
                        BandHalfWidth = iINode[i, j];
                    }
                }
                else
                {
                    oNode = iINode[i, j];
                }
            }
            // Example: element nodes 12, 9, 15, 10 leave oNode at 9 and BandHalfWidth at 15, so
            // TempBand is 7.
            TempBand = BandHalfWidth - oNode + 1;
            if (TempBand > TBand) TBand = TempBand;
        }
    }
    /// <summary>
    /// Returns the band that BandWD would report if the nodes were renumbered in order of X (Dir 1)
    /// or of Y (any other Dir), without changing the mesh. It sorts copies of the coordinates and
    /// builds the old-to-new map. It then applies the map to copies of the connectivity and tie
    /// tables and reruns BandWD's element and tie scan on them.
    /// </summary>
    public int CheckBand(int Dir)
    {
        int occupy = 0;
        int i, j, k, oNode, tmpBand;
        int BandHalfWidth, BandWidth, TempBand, MaxTBand, MaxBand, curBand;
        int nxtTie, curTie;
        int step, last;
        double tmpPos;

        // iRNP[k] will hold the original node placed at sorted position k. NodeTie first serves as
        // the inverse map, from old number to new, and is later cleared and reused as the tie
        // lookup.
        int[] iRNP = new int[iNP + 1];
        int[,] tmpI = new int[9, iNE + 1];
        int[,] iTie = new int[4, iNTie + 1];
        int[] NodeTie = new int[iNP + 1];
        double[] tmpX = new double[iNP + 1];
        double[] tmpY = new double[iNP + 1];
        double[] dX = new double[iNP + 1];
        double[] dY = new double[iNP + 1];

        // All eight connectivity rows are copied whatever the element order, so iINode must have
        // rows 1..8 and columns 1..iNE even for first-order meshes.
        for (j = 1; j <= iNE; j++)
        {
            for (i = 1; i <= 8; i++)
            {
                tmpI[i, j] = iINode[i, j];
            }
        }
        for (j = 1; j <= iNP; j++)
        {
            tmpX[j] = dXX[j];
            tmpY[j] = dYY[j];
            dX[j] = dXX[j];
            dY[j] = dYY[j];
        }
        for (j = 1; j <= iNTie; j++)
        {
            for (i = 1; i <= 3; i++)
            {
                iTie[i, j] = iTieNode[i, j];
            }
        }

        if (!bOrder2nd) tmpBand = 4;
        else tmpBand = 8;

        // Starting from the identity order means nodes with equal coordinates keep their original
        // relative order.
        for (i = 1; i <= iNP; i++)
        {
            iRNP[i] = i;
        }

        // Bubble sort: each pass moves the largest remaining coordinate to position j, and node
        // numbers move in iRNP in step with it. Swapping only on strictly greater keeps the sort
        // stable, and its cost grows with the square of iNP. Example: X values 5, 1, 3 for nodes
        // 1..3 give iRNP 2, 3, 1.
        if (Dir == 1)
        {
            for (j = iNP; j >= 1; j--)
            {
                for (i = 1; i <= (j - 1); i++)
                {
                    if (dX[i] > dX[i + 1])
                    {
                        step = iRNP[i];
                        iRNP[i] = iRNP[i + 1];
                        iRNP[i + 1] = step;
                        tmpPos = dX[i];
                        dX[i] = dX[i + 1];
                        dX[i + 1] = tmpPos;
                    }
                }
            }
        }
        else
        {
            // Same stable sort, keyed on Y.
            for (j = iNP; j >= 1; j--)
            {
                for (i = 1; i <= (j - 1); i++)
                {
                    if (dY[i] > dY[i + 1])
                    {
                        step = iRNP[i];
                        iRNP[i] = iRNP[i + 1];
                        iRNP[i + 1] = step;
                        tmpPos = dY[i];
                        dY[i] = dY[i + 1];
                        dY[i + 1] = tmpPos;
                    }
                }
            }
        }
        for (i = 1; i <= iNP; i++)
        {
            if (Dir == 1) dY[i] = tmpY[iRNP[i]];
            else dX[i] = tmpX[iRNP[i]];
        }
        // Inverts the permutation: iRNP 2, 3, 1 sets NodeTie[2] = 1, NodeTie[3] = 2 and NodeTie[1]
        // = 3, mapping each old number to its new one.
        for (i = 1; i <= iNP; i++)
        {
            NodeTie[iRNP[i]] = i;
        }

        // Only rows 1..tmpBand are remapped. Rows beyond that keep their old numbers but are never
        // read by the scan below.
        for (j = 1; j <= iNE; j++)
        {
            for (i = 1; i <= tmpBand; i++)
            {
                tmpI[i, j] = NodeTie[tmpI[i, j]];
            }
        }
        // Tie rows 1 and 2 hold node numbers and are remapped; row 3 is the selector and stays as
        // it is.
        if (iNTie != 0)
        {
            for (i = 1; i <= iNTie; i++)
            {
                iTie[1, i] = NodeTie[iTie[1, i]];
                iTie[2, i] = NodeTie[iTie[2, i]];
            }
        }

        MaxBand = 1;
        BandHalfWidth = 1;	//MAX
        MaxTBand = 0;

        // The inverse map is no longer needed, so NodeTie is zeroed and refilled as the tie lookup
        // for the new numbering, as BandWD builds it from iTieNode.
        for (j = 1; j <= iNP; j++)
        {
            NodeTie[j] = 0;
        }
        for (nxtTie = 1; nxtTie <= iNTie; nxtTie++)
        {
            for (k = 1; k <= 2; k++)
            {
                NodeTie[iTie[k, nxtTie]] = nxtTie;
            }
        }
        // Same per-element scan as BandWD. last is the running minimum node and TempBand the
        // running maximum, and each tied node contributes its reach, 2*iNP - (slot - 1) + tie
        // index.
        for (j = 1; j <= iNE; j++)
        {
            oNode = tmpI[1, j];
            last = oNode;
            TempBand = oNode;
            curTie = NodeTie[oNode];
            if (curTie != 0)
            {
                if (iTie[3, curTie] == 1)
                {
                    occupy = 2 * oNode - 1;
                }
                else if (iTie[3, curTie] == 2)
                {
                    occupy = 2 * oNode;
                }
                occupy = 2 * (iNP) - (occupy - 1);
                if (MaxTBand < (occupy + curTie))
                {
                    MaxTBand = (occupy + curTie);
                }
            }
            for (i = 2; i <= tmpBand; i++)
            {
                oNode = tmpI[i, j];
                curTie = NodeTie[oNode];
                if (curTie != 0)
                {
                    if (iTie[3, curTie] == 1)
                    {
                        occupy = 2 * oNode - 1;
                    }
                    else if (iTie[3, curTie] == 2)
                    {
                        occupy = 2 * oNode;
                    }
                    occupy = 2 * (iNP) - (occupy - 1);
                    if (MaxTBand < (occupy + curTie))
                    {
                        MaxTBand = (occupy + curTie);
                    }
                }
                if (oNode >= last)
                {
                    if (oNode > TempBand)
                    {
                        TempBand = oNode;
                    }
                }
                else
                {
                    last = tmpI[i, j];
                }
            }
            // BandHalfWidth keeps the widest span so far, and MaxBand keeps the largest of twice
            // that span or the tie reach. The result is therefore at least 2 when there are
            // elements, and 1 when iNE is 0.
            BandWidth = TempBand - last + 1;
            if (BandWidth > BandHalfWidth) BandHalfWidth = BandWidth;
            if (2 * BandHalfWidth < MaxTBand) curBand = MaxTBand;
            else curBand = 2 * BandHalfWidth;
            if (MaxBand < curBand) MaxBand = curBand;
        }

        //All Clear
        iRNP = new int[] { };
        tmpI = new int[0, 0];
        iTie = new int[0, 0];
        NodeTie = new int[] { };
        tmpX = new double[] { };
        tmpY = new double[] { };
        dX = new double[] { };
        dY = new double[] { };

        return MaxBand;
    }
    /// <summary>
    /// Renumbers the nodes in order of one coordinate: X for RenumDir 1, Y for 2, and for 3 the
    /// projection onto the direction (dRenumX, dRenumY). It rebuilds the maps iNPnum and iRNPmap
    /// and reorders the coordinates and the per-node arrays to match. It then rewrites the node
    /// numbers in the connectivity and tie tables.
    /// </summary>
    public void Renumber(int RenumDir)
    {
        int tmpBand;
        int i, j;
        int step, Dir = 1;
        double dum;
        double k1 = 1, alpha = 0;

        // Both maps are replaced on every call: iNPnum[k] is the old node placed at new position
        // k, and iRNPmap is its inverse.
        iNPnum = new int[iNP + 1];
        iRNPmap = new int[iNP + 1];

        double[] tmpX = new double[iNP + 1];
        double[] tmpY = new double[iNP + 1];
        double[] dX = new double[iNP + 1];
        double[] dY = new double[iNP + 1];

        if (!bOrder2nd) tmpBand = 4;
        else tmpBand = 8;

        // For directions 1 and 2 the work arrays are plain copies: tmpX and tmpY keep the unsorted
        // values, and one of dX or dY gets sorted.
        if (RenumDir == 1)
        {
            Dir = 1;
            for (i = 1; i <= iNP; i++)
            {
                tmpX[i] = dXX[i];
                tmpY[i] = dYY[i];
                dX[i] = dXX[i];
                dY[i] = dYY[i];
            }
        }
        else if (RenumDir == 2)
        {
            Dir = 2;
            for (i = 1; i <= iNP; i++)
            {
                tmpX[i] = dXX[i];
                tmpY[i] = dYY[i];
                dX[i] = dXX[i];
                dY[i] = dYY[i];
            }
        }
        else if (RenumDir == 3)
        {
            Dir = 1;
            // A direction vector whose squared length is below dSmall leaves the mesh unchanged,
            // which also avoids dividing by a near-zero length below.
            if ((dRenumX * dRenumX + dRenumY * dRenumY) < dSmall) return;
            // k1 and alpha are the cosine and sine of the direction's angle, so the transform
            // below rotates each point into a frame whose X axis lies along that direction.
            // Sorting that X with Dir 1 then orders the nodes by their projection. Example:
            // direction (3, 4) gives k1 0.6 and alpha 0.8, so point (1, 2) maps to X 2.2, Y 0.4.
            k1 = (dRenumX) / (Math.Pow((dRenumX * dRenumX + dRenumY * dRenumY), 0.5));
            alpha = (dRenumY) / (Math.Pow((dRenumX * dRenumX + dRenumY * dRenumY), 0.5));
            for (i = 1; i <= iNP; i++)
            {
                tmpX[i] = k1 * dXX[i] + alpha * dYY[i];
                tmpY[i] = -alpha * dXX[i] + k1 * dYY[i];
                dX[i] = k1 * dXX[i] + alpha * dYY[i];
                dY[i] = -alpha * dXX[i] + k1 * dYY[i];
            }
        }
        // Starting from the identity order keeps the sort stable for nodes with equal coordinates.
        for (i = 1; i <= iNP; i++)
        {
            iNPnum[i] = i;
        }
        // Same stable bubble sort as in CheckBand, carrying the old node numbers in iNPnum
        // alongside the sorted coordinate.
        if (Dir == 1)
        {
            for (j = iNP; j >= 1; j--)
            {
                for (i = 1; i <= (j - 1); i++)
                {
                    if (dX[i] > dX[i + 1])
                    {
                        step = iNPnum[i];
                        iNPnum[i] = iNPnum[i + 1];
                        iNPnum[i + 1] = step;
                        dum = dX[i];
                        dX[i] = dX[i + 1];
                        dX[i + 1] = dum;
                    }
                }
            }
        }
        else
        {
            for (j = iNP; j >= 1; j--)
            {
                for (i = 1; i <= (j - 1); i++)
                {
                    if (dY[i] > dY[i + 1])
                    {
                        step = iNPnum[i];
                        iNPnum[i] = iNPnum[i + 1];
                        iNPnum[i + 1] = step;
                        dum = dY[i];
                        dY[i] = dY[i + 1];
                        dY[i + 1] = dum;
                    }
                }
            }
        }
        // Inverse permutation: iNPnum 2, 3, 1 gives iRNPmap[2] = 1, iRNPmap[3] = 2 and iRNPmap[1]
        // = 3.
        for (i = 1; i <= iNP; i++)
        {
            iRNPmap[iNPnum[i]] = i;
        }

        // Fills the other coordinate and each per-node array in the new order by reading the old
        // node's entry. The sources are the dT, bT and iT arrays indexed by old number, so they
        // must hold the values for the current numbering before this runs. Each group is copied
        // only when its count (iNF, iNB, iNNV or iNNG) is nonzero.
        for (i = 1; i <= iNP; i++)
        {
            step = iNPnum[i];
            // Only the coordinate that was not sorted needs filling; the sorted one is already in
            // place in dX or dY.
            if (Dir == 1) dY[i] = tmpY[step];
            else dX[i] = tmpX[step];
            if (iNF != 0)
            {
                dFX[i] = dTFX[step];
                dFY[i] = dTFY[step];
                bSFXY[i] = bTSFXY[step];
            }
            if (iNB != 0)
            {
                iIB[1, i] = iTIB[1, step];
                iIB[2, i] = iTIB[2, step];
                iIB[3, i] = iTIB[3, step];
                dIBX[i] = dTIBX[step];
                dIBY[i] = dTIBY[step];
            }
            if (iNNV != 0)
            {
                dNTemp[i] = dTNTemp[step];
                bSNTemp[i] = bTSNTemp[step];
                iCNTemp[i] = iTCNTemp[step];
            }
            if (iNNG != 0)
            {
                dNGen[i] = dTNGen[step];
                bSNGen[i] = bTSNGen[step];
                iCNGen[i] = iTCNGen[step];
            }
            // dTU0 is refilled from dValue by old node number only when bHDynFlag is set and
            // bCalcT0 is clear.
            if (bHDynFlag & (!bCalcT0))
            {
                dTU0[i] = dValue[step];
            }
        }
        // Connectivity entries hold old node numbers and are mapped through iRNPmap. Only the
        // first tmpBand rows, 4 or 8 depending on bOrder2nd, are rewritten.
        for (j = 1; j <= iNE; j++)
        {
            for (i = 1; i <= tmpBand; i++)
            {
                iINode[i, j] = iRNPmap[iINode[i, j]];
            }
        }
        // Tie rows 1 and 2 are node numbers and follow the same map; row 3 is left as it is.
        if (iNTie != 0)
        {
            for (i = 1; i <= iNTie; i++)
            {
                iTieNode[1, i] = iRNPmap[iTieNode[1, i]];
                iTieNode[2, i] = iRNPmap[iTieNode[2, i]];
            }
        }
        // For RenumDir 1 and 2, dX and dY already hold the original coordinates in the new order
        // and are stored directly.
        if (RenumDir == 1 | RenumDir == 2)
        {
            for (i = 1; i <= iNP; i++)
            {
                dXX[i] = dX[i];
                dYY[i] = dY[i];
            }
        }
        else if (RenumDir == 3)
        {
            // For RenumDir 3 the inverse rotation restores the original coordinates, now in the
            // new order. With k1 0.6 and alpha 0.8, X 2.2 and Y 0.4 give back x = 1.32 - 0.32 = 1
            // and y = 1.76 + 0.24 = 2.
            for (i = 1; i <= iNP; i++)
            {
                dXX[i] = k1 * dX[i] - alpha * dY[i];
                dYY[i] = alpha * dX[i] + k1 * dY[i];
            }
        }


        //All Clear
        tmpX = new double[] { };
        tmpY = new double[] { };
        dX = new double[] { };
        dY = new double[] { };
    }
}
}
