/*
 * Resets the display settings shared through this partial Model class (palette indexes, background
 * colours, visibility and numbering flags, grid, sizes, contour palette and drawing mode) and
 * moves the contour palette to and from a Visual Basic file number. DispReset fills two parallel
 * sets of flags, an unsuffixed set and a P-suffixed set, plus the 15-entry cContour array.
 * bSaveContour and bReadContour share one text layout: a header line, a "version" line, the
 * version value, then records for cContour indexes 1 to 14 in order. Both return false on success
 * and true on failure, and the caller must have opened fileNo first. bSaveContour closes the file;
 * bReadContour does not.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PolarFEM
{
    public partial class Model : V
    {

        public void DispReset()
        {
            // Some palette slots take MyColor enum values and others take raw indexes (12, 13,
            // 15); the iV and iP sets receive identical defaults.
            iVColorNode = 12; iVColorEdge = 15; iVColorElemSolid = (int)MyColor.Blue;
            iVColorFix = (int)MyColor.Red; iVColorTie = (int)MyColor.Red;
            iVColorLoad = (int)MyColor.Pink;
            iPColorNode = 12; iPColorEdge = 15; iPColorElemSolid = (int)MyColor.Blue;
            iPColorFix = (int)MyColor.Red; iPColorTie = (int)MyColor.Red;
            iPColorLoad = (int)MyColor.Pink;
            iColorTemp = (int)MyColor.Red; iColorNGen = (int)MyColor.Red;
            iColorHT = 12; iColorEGen = (int)MyColor.Pink;
            iColorMMat = (int)MyColor.LightGreen;
            iColorTMat = (int)MyColor.LightGreen;
            iColorPMat = (int)MyColor.LightGreen;
            iColorLine = 13; iColorArc = 13;

            // These three frm2 labels take their colours from the MSColor table at the Red and
            // Pink indexes, the same indexes assigned to palette fields above, so they match the
            // reset values.
            frm2.label76.BackColor = MSColor[(int)MyColor.Red];
            frm2.label143.BackColor = MSColor[(int)MyColor.Red];
            frm2.label144.BackColor = MSColor[(int)MyColor.Pink];

            cVBackColor = System.Drawing.Color.Black;
            cPBackColor = System.Drawing.Color.Black;
            cShape = System.Drawing.Color.Red;

            // Each flag is paired with a P-suffixed twin. The unsuffixed set mostly turns display
            // on, while the P set turns it off except for edges and the two Auto flags.
            bDispNode = true; bDispNodeP = false;
            bNodeNum = false; bNodeNumP = false;
            bDispEdge = true; bDispEdgeP = true;
            bElemNum = false; bElemNumP = false;
            bDispSolid = false; bDispSolidP = false;
            bDispFix = true; bDispFixP = false;
            bFixNum = false; bFixNumP = false;
            bFixAuto = true; bFixAutoP = true;
            bDispTie = true; bDispTieP = false;
            bTieNum = false; bTieNumP = false;
            bDispLoad = true; bDispLoadP = false;
            bLoadNum = false; bLoadNumP = false;
            bLoadAuto = true; bLoadAutoP = true;
            bDispExp = true; bDispExpP = false;
            bExpNum = false; bExpNumP = false;
            bDispTemp = true; bDispTempP = false;
            bTempNum = false; bTempNumP = false;
            bDispNGen = true; bDispNGenP = false;
            bNGenNum = false; bNGenNumP = false;
            bDispHT = true; bDispHTP = false;
            bHTNum = false; bHTNumP = false;
            bDispEGen = true; bDispEGenP = false;
            bEGenNum = false; bEGenNumP = false;
            bDispMMat = true; bDispMMatP = false;
            bMMatNum = false; bMMatNumP = false;
            bDispTMat = true; bDispTMatP = false;
            bTMatNum = false; bTMatNumP = false;
            bDispPMat = true; bDispPMatP = false;
            bPMatNum = false; bPMatNumP = false;
            bDispLine = true; bDispLineP = false;
            bLineNum = false; bLineNumP = false;
            bDispArc = true; bDispArcP = false;
            bArcNum = false; bArcNumP = false;
            bOutline = false; bOutlineP = false;
            bDispInf = true; bDispInfP = false;
            bGridDisp = false; bGridSnap = false;
            iGridDiv = 50; bGridNormal = true;
            dShift = 0; bTitleDisp = false;
            dLineSize = 1; dNumSize = 8;
            dNumOffset = 0.1; bHighMag = false;
            // iContourNum of 14 matches the cContour indexes 1 to 14 that bSaveContour writes and
            // bReadContour reads.
            iHighMag = 10; iContourNum = 14;
            iNumLength = 3; dGridShiftX = 0;
            dGridShiftY = 0; dZoomMargin = 0.1;

            // Index 0 (black) is set here but is never saved or read, so a loaded palette always
            // keeps this value at 0.
            cContour[ 0] = System.Drawing.Color.FromArgb((int)0, (int)0, (int)0);
            // Indexes 1 to 14 run from blue through cyan, green and yellow to red, so rising index
            // gives a continuous colour ramp.
            cContour[ 1] = System.Drawing.Color.FromArgb((int)0, (int)0, (int)255);
            cContour[ 2] = System.Drawing.Color.FromArgb((int)0, (int)97, (int)255);
            cContour[ 3] = System.Drawing.Color.FromArgb((int)0, (int)154, (int)255);
            cContour[ 4] = System.Drawing.Color.FromArgb((int)0, (int)190, (int)255);
            cContour[ 5] = System.Drawing.Color.FromArgb((int)0, (int)233, (int)255);
            cContour[ 6] = System.Drawing.Color.FromArgb((int)0, (int)255, (int)255);
            cContour[ 7] = System.Drawing.Color.FromArgb((int)0, (int)255, (int)123);
            cContour[ 8] = System.Drawing.Color.FromArgb((int)0, (int)255, (int)0);
            cContour[ 9] = System.Drawing.Color.FromArgb((int)173, (int)255, (int)0);
            cContour[10] = System.Drawing.Color.FromArgb((int)255, (int)255, (int)0);
            cContour[11] = System.Drawing.Color.FromArgb((int)255, (int)219, (int)0);
            cContour[12] = System.Drawing.Color.FromArgb((int)255, (int)158, (int)0);
            cContour[13] = System.Drawing.Color.FromArgb((int)255, (int)101, (int)0);
            cContour[14] = System.Drawing.Color.FromArgb((int)255, (int)0, (int)0);

            ddTran = 0.1; ddZoom = 0.1;
            bFastDraw = false;

            // The mode value and the label's image index use the same enum member, so the icon
            // shown matches the mode. ImageList is assigned first so that ImageIndex has an image
            // list to select from.
            iYougo = (int)MyYougo.Connect;
            frm6.label101.ImageList = frm6.imageList1;
            frm6.label101.ImageIndex = (int)MyYougo.Connect;
        }

        public bool bSaveContour(int fileNo, ref Color[] cContour1)
        {
            bool bSaveContour;
            try
            {
                // PrintLine writes the text unquoted. bReadContour skips this header line and the
                // next "version" line by position, not by content.
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "#Polar contour color setting file produced by Polar" + iVersion);
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "version");
                // WriteLine puts the version alone on the third line, which bReadContour parses
                // with int.Parse and checks against 400.
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iVersion);

                // WriteLine quotes the string and separates fields with commas, so index 1 holding
                // pure blue is written as "cContour[1]",0,0,255. The reader ignores the label
                // field and keeps only fields 1 to 3.
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[1]", cContour1[1].R, cContour1[1].G, cContour1[1].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[2]", cContour1[2].R, cContour1[2].G, cContour1[2].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[3]", cContour1[3].R, cContour1[3].G, cContour1[3].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[4]", cContour1[4].R, cContour1[4].G, cContour1[4].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[5]", cContour1[5].R, cContour1[5].G, cContour1[5].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[6]", cContour1[6].R, cContour1[6].G, cContour1[6].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[7]", cContour1[7].R, cContour1[7].G, cContour1[7].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[8]", cContour1[8].R, cContour1[8].G, cContour1[8].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[9]", cContour1[9].R, cContour1[9].G, cContour1[9].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[10]", cContour1[10].R, cContour1[10].G, cContour1[10].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[11]", cContour1[11].R, cContour1[11].G, cContour1[11].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[12]", cContour1[12].R, cContour1[12].G, cContour1[12].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[13]", cContour1[13].R, cContour1[13].G, cContour1[13].B);
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, "cContour[14]", cContour1[14].R, cContour1[14].G, cContour1[14].B);
                // The file is closed here on success and again in the catch on failure, so the
                // file number is closed on both paths.
                Microsoft.VisualBasic.FileSystem.FileClose(fileNo);

                // false signals success; callers must treat true as the error result.
                bSaveContour = false;
            }
            catch
            {
                Microsoft.VisualBasic.FileSystem.FileClose(fileNo);
                bSaveContour = true;
            }
            return bSaveContour;
        }

        public bool bReadContour(int fileNo,ref Color[] cContour1)
        {
            string inbuf;
            String[] split;
            bool bReadContour;

            try
            {
                // The first two lines (header text and the word "version") are read and discarded.
                // Only the third line's value is used.
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                // Files with a version below 400 are refused before any colour is touched, so the
                // palette and labels stay unchanged.
                if (int.Parse(inbuf) < 400)
                {
                    bReadContour = true;
                    return bReadContour;
                }
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                // Splitting "cContour[1]",0,0,255 on commas gives the quoted label, "0", "0" and
                // "255". Elements 1, 2 and 3 become R, G and B, and lines are matched to indexes
                // purely by their order in the file.
                split = inbuf.Split(',');
                cContour1[1]  = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[2] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[3] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[4] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[5] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[6] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[7] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[8] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[9] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[10] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[11] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[12] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[13] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));
                inbuf = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
                split = inbuf.Split(',');
                cContour1[14] = Color.FromArgb(int.Parse(split[1]), int.Parse(split[2]), int.Parse(split[3]));

                // The frm6 swatches are repainted only after all 14 colours have parsed. The
                // label-to-index mapping is irregular (label52 is index 1, label49 is index 4,
                // label53 is index 5), so keep it exactly when editing.
                frm6.label52.BackColor = cContour1[1];
                frm6.label51.BackColor = cContour1[2];
                frm6.label50.BackColor = cContour1[3];
                frm6.label49.BackColor = cContour1[4];
                frm6.label53.BackColor = cContour1[5];
                frm6.label54.BackColor = cContour1[6];
                frm6.label55.BackColor = cContour1[7];
                frm6.label56.BackColor = cContour1[8];
                frm6.label60.BackColor = cContour1[9];
                frm6.label61.BackColor = cContour1[10];
                frm6.label62.BackColor = cContour1[11];
                frm6.label63.BackColor = cContour1[12];
                frm6.label65.BackColor = cContour1[13];
                frm6.label66.BackColor = cContour1[14];

                 // false signals a complete read; the file stays open for the caller.
                 bReadContour = false;
            }
            catch
            {
                // Any exception during reading or parsing ends up here. The file is not closed,
                // and the array may already be partly updated, as described above.
                bReadContour = true;
            }
        return bReadContour;
        }
    }
}
