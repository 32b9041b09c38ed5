/*
 * Imports or exports a mesh as a fixed-column solver input file, and returns true on any failure.
 * Read chooses the direction. On import it scans the open file for the sizing, elements,
 * connectivity and coordinates keywords, with an optional extended switch that widens every field.
 * It grows the node and element arrays, checks that the file's element codes share one supported
 * order that agrees with the model, and appends the new elements and X/Y coordinates after the
 * existing iNE elements and iNP nodes. Any failure restores the backup taken at the start, redraws
 * and explains the cause on the status bar. On export it writes the mesh in the extended layout,
 * plus isotropic and geometry blocks for each material slot in use.
 */
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;

namespace PolarFEM
{
    public partial class Model : V
    {

        /// <summary>
        /// Returns true when the import or export failed and false on success, so callers test it
        /// as an error flag. fileNo must already be open through the VisualBasic FileSystem
        /// functions, for input when Read is true and for output otherwise. The method reads or
        /// writes through that number but never opens or closes it.
        /// </summary>
        public bool bMARCdatFile(int fileNo, bool Read)
        {
            // Target capacities handed to RedimNodes. When the current capacity already covers the
            // new total, 0 is passed for that count.
            int iReNPi, iReNEi;
            // Capacities as they stood before sizing grew the arrays. Every rollback passes them
            // back to RedimNodes.
            int iReNPOld, iReNEOld;
            // Numbers of elements and nodes to append. iNE and iNP grow by them only after every
            // check has passed, and a zero in either after the scan counts as failure.
            int iAddNE, iAddNP;
            int i, j, ii, jj;
            int n, m;
            // Row counter used when writing element lists nine entries to a line.
            int hyo;
            // Type code written on every connectivity line of an export: 3 for a first-order
            // model, 26 for a second-order one.
            int iMARCElemType;
            // Result flag returned to the caller; true means failure.
            bool bRetVal;

            // Holds the two sizing counts first, then up to three element type codes from the
            // elements line, in indices 0 to 2.
            int[] iENum;
            string sREAD;
            string sVal;
            int iREADLen;
            // Becomes 1 once any code on the elements line is recognised as first or second order.
            // A second-order code found while it is already 1 means the file mixes orders.
            int iReadFlag = 0;
            // Set by an extended line. It switches later integer fields from 5 to 10 characters
            // and real fields from 10 to 20 characters, so it affects only the sections read after
            // it.
            bool bEicon;
            // Order implied by the file's element codes. It is compared with the model's bOrder2nd
            // before being adopted.
            bool bReadOrder2nd;
            // One flag per section keyword, so each section is handled at most once. Entries 1 to
            // 4 together end the scan.
            bool[] bMesh;
            // Set when a second-order code is accepted. It stops the remaining classification
            // loops, so the two unsupported-code tables are not consulted after that.
            bool bDecided;
            // Set when the element codes are mixed or unsupported. It ends the classification
            // loops and then the whole line scan.
            bool bAbort;

            // Each exit path turns the wait cursor off again: either just before an early return
            // or at the common exit at the end.
            WaitCursor(true);
            bRetVal = false;
            if (Read)
            {// MARC入力ﾌｧｲﾙのｲﾝﾎﾟｰﾄ
                // Counts every line consumed, including those read inside the section handlers.
                // The catch block reports it as the line whose format did not match.
                int line_count = 0;
                try
                {
                    frm1.statusBarPanel4.Text = "MARC計算入力ファイルからモデルデータをインポートしています...";
                    // Lets the status text paint before the long synchronous read starts.
                    Application.DoEvents();

                    bEicon = false;
                    bReadOrder2nd = false;
                    n = 0;
                    iAddNP = 0;
                    iAddNE = 0;
                    // Capacities are captured here and again when sizing is read, so a rollback
                    // always has the sizes from before this import grew the arrays.
                    iReNPOld = iReNP;
                    iReNEOld = iReNE;
                    // New arrays start at 0 and false. The section flags and the classification
                    // both rely on that: an unset code of 0 matches no table entry.
                    iENum = new int[7];
                    bMesh = new bool[6];
                    // Lookup tables of element type codes, used only while classifying the
                    // elements line and rebuilt on every import call. Each table is scanned for a
                    // match against the up to three codes read from the file.
                    int[] Ident1stElemType = new int[42];
                    int[] Ident2ndElemTyp = new int[43];
                    int[] IdLine2 = new int[10];
                    int[] IdFlow = new int[10];
                    int[] IdOutElmTypTetVolume = new int[29];
                    int[] IdOutElmTypTriQuadsurfacce = new int[28];
                    // A match in this table marks the line as first order: bReadOrder2nd becomes
                    // false and iReadFlag becomes 1. Code 3, which the export writes for a
                    // first-order model, is here, so an exported first-order file classifies the
                    // same way when read back.
                    Ident1stElemType[0] = 3;
                    Ident1stElemType[1] = 4;
                    Ident1stElemType[2] = 10;
                    Ident1stElemType[3] = 11;
                    Ident1stElemType[4] = 12;
                    Ident1stElemType[5] = 18;
                    Ident1stElemType[6] = 19;
                    Ident1stElemType[7] = 20;
                    Ident1stElemType[8] = 39;
                    Ident1stElemType[9] = 40;
                    Ident1stElemType[10] = 68;
                    Ident1stElemType[11] = 75;
                    Ident1stElemType[12] = 80;
                    Ident1stElemType[13] = 81;
                    Ident1stElemType[14] = 82;
                    Ident1stElemType[15] = 83;
                    Ident1stElemType[16] = 85;
                    Ident1stElemType[17] = 95;
                    Ident1stElemType[18] = 97;
                    Ident1stElemType[19] = 111;
                    Ident1stElemType[20] = 112;
                    Ident1stElemType[21] = 114;
                    Ident1stElemType[22] = 115;
                    Ident1stElemType[23] = 116;
                    Ident1stElemType[24] = 118;
                    Ident1stElemType[25] = 119;
                    Ident1stElemType[26] = 121;
                    Ident1stElemType[27] = 122;
                    Ident1stElemType[28] = 134;
                    Ident1stElemType[29] = 135;
                    Ident1stElemType[30] = 139;
                    Ident1stElemType[31] = 140;
                    Ident1stElemType[32] = 143;
                    Ident1stElemType[33] = 144;
                    Ident1stElemType[34] = 145;
                    Ident1stElemType[35] = 147;
                    Ident1stElemType[36] = 151;
                    Ident1stElemType[37] = 152;
                    Ident1stElemType[38] = 91;
                    Ident1stElemType[39] = 92;
                    Ident1stElemType[40] = 101;
                    // A match here marks the file as second order, provided no first-order code
                    // was matched on the same line; otherwise the import aborts with n = 1. Code
                    // 26, which the export writes for a second-order model, is in this table.
                    Ident2ndElemTyp[0] = 22;
                    Ident2ndElemTyp[1] = 24;
                    Ident2ndElemTyp[2] = 26;
                    Ident2ndElemTyp[3] = 27;
                    Ident2ndElemTyp[4] = 28;
                    Ident2ndElemTyp[5] = 29;
                    Ident2ndElemTyp[6] = 30;
                    Ident2ndElemTyp[7] = 32;
                    Ident2ndElemTyp[8] = 33;
                    Ident2ndElemTyp[9] = 34;
                    Ident2ndElemTyp[10] = 41;
                    Ident2ndElemTyp[11] = 42;
                    Ident2ndElemTyp[12] = 43;
                    Ident2ndElemTyp[13] = 46;
                    Ident2ndElemTyp[14] = 47;
                    Ident2ndElemTyp[15] = 48;
                    Ident2ndElemTyp[16] = 53;
                    Ident2ndElemTyp[17] = 54;
                    Ident2ndElemTyp[18] = 55;
                    Ident2ndElemTyp[19] = 56;
                    Ident2ndElemTyp[20] = 58;
                    Ident2ndElemTyp[21] = 59;
                    Ident2ndElemTyp[22] = 60;
                    Ident2ndElemTyp[23] = 62;
                    Ident2ndElemTyp[24] = 63;
                    Ident2ndElemTyp[25] = 66;
                    Ident2ndElemTyp[26] = 67;
                    Ident2ndElemTyp[27] = 69;
                    Ident2ndElemTyp[28] = 70;
                    Ident2ndElemTyp[29] = 72;
                    Ident2ndElemTyp[30] = 73;
                    Ident2ndElemTyp[31] = 74;
                    Ident2ndElemTyp[32] = 84;
                    Ident2ndElemTyp[33] = 86;
                    Ident2ndElemTyp[34] = 96;
                    Ident2ndElemTyp[35] = 142;
                    Ident2ndElemTyp[36] = 148;
                    Ident2ndElemTyp[37] = 153;
                    Ident2ndElemTyp[38] = 154;
                    Ident2ndElemTyp[39] = 93;
                    Ident2ndElemTyp[40] = 94;
                    Ident2ndElemTyp[41] = 102;
                    // Matches here are handled like first-order codes: they set bReadOrder2nd to
                    // false and iReadFlag to 1.
                    IdLine2[0] = 2;
                    IdLine2[1] = 6;
                    IdLine2[2] = 8;
                    IdLine2[3] = 37;
                    IdLine2[4] = 38;
                    IdLine2[5] = 50;
                    IdLine2[6] = 138;
                    IdLine2[7] = 155;
                    IdLine2[8] = 156;
                    // Matches here are handled like second-order codes, including the abort with n
                    // = 1 when a first-order code was already seen.
                    IdFlow[0] = 49;
                    IdFlow[1] = 102;
                    IdFlow[2] = 124;
                    IdFlow[3] = 125;
                    IdFlow[4] = 126;
                    IdFlow[5] = 128;
                    IdFlow[6] = 129;
                    IdFlow[7] = 131;
                    IdFlow[8] = 132;
                    // Any match here aborts the import with n = 4, whose status message says 3D
                    // elements cannot be read. This check is skipped once a second-order code has
                    // been accepted.
                    IdOutElmTypTetVolume[0] = 7;
                    IdOutElmTypTetVolume[1] = 109;
                    IdOutElmTypTetVolume[2] = 113;
                    IdOutElmTypTetVolume[3] = 117;
                    IdOutElmTypTetVolume[4] = 120;
                    IdOutElmTypTetVolume[5] = 123;
                    IdOutElmTypTetVolume[6] = 146;
                    IdOutElmTypTetVolume[7] = 149;
                    IdOutElmTypTetVolume[8] = 93;
                    IdOutElmTypTetVolume[9] = 94;
                    IdOutElmTypTetVolume[10] = 103;
                    IdOutElmTypTetVolume[11] = 104;
                    IdOutElmTypTetVolume[12] = 127;
                    IdOutElmTypTetVolume[13] = 130;
                    IdOutElmTypTetVolume[14] = 133;
                    IdOutElmTypTetVolume[15] = 105;
                    IdOutElmTypTetVolume[16] = 107;
                    IdOutElmTypTetVolume[17] = 110;

                    IdOutElmTypTetVolume[18] = 21;
                    IdOutElmTypTetVolume[19] = 23;
                    IdOutElmTypTetVolume[20] = 35;
                    IdOutElmTypTetVolume[21] = 44;
                    IdOutElmTypTetVolume[22] = 57;
                    IdOutElmTypTetVolume[23] = 61;
                    IdOutElmTypTetVolume[24] = 71;
                    IdOutElmTypTetVolume[25] = 150;
                    IdOutElmTypTetVolume[26] = 106;
                    IdOutElmTypTetVolume[27] = 108;
                    // Any match here aborts with n = 5, whose message says beam elements cannot be
                    // read. Like the table above, it is skipped after a second-order code is
                    // accepted, but not after a first-order one.
                    IdOutElmTypTriQuadsurfacce[0] = 1;
                    IdOutElmTypTriQuadsurfacce[1] = 5;
                    IdOutElmTypTriQuadsurfacce[2] = 9;
                    IdOutElmTypTriQuadsurfacce[3] = 12;
                    IdOutElmTypTriQuadsurfacce[4] = 13;
                    IdOutElmTypTriQuadsurfacce[5] = 14;
                    IdOutElmTypTriQuadsurfacce[6] = 15;
                    IdOutElmTypTriQuadsurfacce[7] = 16;
                    IdOutElmTypTriQuadsurfacce[8] = 17;
                    IdOutElmTypTriQuadsurfacce[9] = 25;
                    IdOutElmTypTriQuadsurfacce[10] = 31;
                    IdOutElmTypTriQuadsurfacce[11] = 36;
                    IdOutElmTypTriQuadsurfacce[12] = 51;
                    IdOutElmTypTriQuadsurfacce[13] = 52;
                    IdOutElmTypTriQuadsurfacce[14] = 78;
                    IdOutElmTypTriQuadsurfacce[15] = 79;
                    IdOutElmTypTriQuadsurfacce[16] = 88;
                    IdOutElmTypTriQuadsurfacce[17] = 97;
                    IdOutElmTypTriQuadsurfacce[18] = 98;
                    IdOutElmTypTriQuadsurfacce[19] = 45;
                    IdOutElmTypTriQuadsurfacce[20] = 64;
                    IdOutElmTypTriQuadsurfacce[21] = 65;
                    IdOutElmTypTriQuadsurfacce[22] = 76;
                    IdOutElmTypTriQuadsurfacce[23] = 77;
                    IdOutElmTypTriQuadsurfacce[24] = 87;
                    IdOutElmTypTriQuadsurfacce[25] = 89;
                    IdOutElmTypTriQuadsurfacce[26] = 90;
                    // Snapshot of the model taken before anything changes. Both failure paths call
                    // BackUPRestore(true) to return to it.
                    BackUPSave("MARCﾌｧｲﾙｲﾝﾎﾟｰﾄ");
                    // While either result display is active, its animation is stopped through
                    // BreakFlag and frm4.textBox9 is reset to 0 before the mesh is modified.
                    if (bShowDyn)
                    {
                        bAnime = false;
                        frm14.BreakFlag = true;
                        frm4.textBox9.Text = "0";
                    }
                    if (bShowEigen)
                    {
                        bAnime = false;
                        frm12.BreakFlag = true;
                        frm4.textBox9.Text = "0";
                    }

                    bAbort = false;
                    // Reads until end of file, or until sizing, elements, connectivity and
                    // coordinates have all been handled. Sections are matched in any order, but
                    // connectivity reads iAddNE from sizing and bOrder2nd from elements, so those
                    // must come earlier in the file. If sizing has not been seen, the connectivity
                    // loop reads no records.
                    while (!FileSystem.EOF(fileNo))
                    {
                        line_count += 1;
                        sREAD = FileSystem.LineInput(fileNo);
                        // Length of the line just read; every keyword test below uses it before
                        // slicing.
                        iREADLen = sREAD.Length;
                        // Each branch checks the length first so the fixed-position Substring
                        // calls cannot throw on a short line. Every keyword is tried on its own, so
                        // a line that is not "extended" still reaches the sizing test and so on.
                        if (iREADLen >= 8 && bMesh[0] == false)
                        {
                            // Matches extended in columns 0 to 7, with each letter compared in
                            // either case. Text after the keyword is ignored.
                            if ((string.Compare(sREAD.Substring(0, 1), "e") == 0 || string.Compare(sREAD.Substring(0, 1), "E") == 0) & (string.Compare(sREAD.Substring(1, 1), "x") == 0 || string.Compare(sREAD.Substring(1, 1), "X") == 0) & (string.Compare(sREAD.Substring(2, 1), "t") == 0 || string.Compare(sREAD.Substring(2, 1), "T") == 0) & (string.Compare(sREAD.Substring(3, 1), "e") == 0 || string.Compare(sREAD.Substring(3, 1), "E") == 0) & (string.Compare(sREAD.Substring(4, 1), "n") == 0 || string.Compare(sREAD.Substring(4, 1), "N") == 0) & (string.Compare(sREAD.Substring(5, 1), "d") == 0 || string.Compare(sREAD.Substring(5, 1), "D") == 0) & (string.Compare(sREAD.Substring(6, 1), "e") == 0 || string.Compare(sREAD.Substring(6, 1), "E") == 0) & (string.Compare(sREAD.Substring(7, 1), "d") == 0 || string.Compare(sREAD.Substring(7, 1), "D") == 0))
                            {
                                bEicon = true;
                                bMesh[0] = true;
                            }
                        }
                        if (iREADLen >= 6 && bMesh[1] == false)
                        {
                            // Matches sizing in columns 0 to 5, with each letter in either case.
                            if ((string.Compare(sREAD.Substring(0, 1), "s") == 0 || string.Compare(sREAD.Substring(0, 1), "S") == 0) & (string.Compare(sREAD.Substring(1, 1), "i") == 0 || string.Compare(sREAD.Substring(1, 1), "I") == 0) & (string.Compare(sREAD.Substring(2, 1), "z") == 0 || string.Compare(sREAD.Substring(2, 1), "Z") == 0) & (string.Compare(sREAD.Substring(3, 1), "i") == 0 || string.Compare(sREAD.Substring(3, 1), "I") == 0) & (string.Compare(sREAD.Substring(4, 1), "n") == 0 || string.Compare(sREAD.Substring(4, 1), "N") == 0) & (string.Compare(sREAD.Substring(5, 1), "g") == 0 || string.Compare(sREAD.Substring(5, 1), "G") == 0))
                            {
                                if (bEicon == false)
                                {
                                    // Narrow layout: element count in columns 20 to 24 and node
                                    // count in columns 25 to 29.
                                    iENum[0] = int.Parse(sREAD.Substring(20, 5));
                                    iENum[1] = int.Parse(sREAD.Substring(25, 5));
                                }
                                else
                                {
                                    // Extended layout: element count in columns 40 to 49 and node
                                    // count in columns 50 to 59.
                                    iENum[0] = int.Parse(sREAD.Substring(40, 10));
                                    iENum[1] = int.Parse(sREAD.Substring(50, 10));
                                }

                                // Capacities before growth, handed back to RedimNodes by every
                                // later rollback.
                                iReNEOld = iReNE;
                                iReNPOld = iReNP;
                                // The sizing counts become the numbers of elements and nodes to
                                // append. A coordinates header read later replaces iAddNP with its
                                // own count.
                                iAddNE = iENum[0];
                                iAddNP = iENum[1];
                                if (iNE + iENum[0] > iReNE)           // 要素の確保
                                {
                                    // Rounds the needed total up past a multiple of iNPEmax using
                                    // integer division. Example: iNE = 95, 10 new elements and
                                    // iNPEmax = 100 give (105 / 100) * 100 + 100 = 200. A total
                                    // that is already a multiple still gets a full extra block:
                                    // 200 gives 300.
                                    iReNEi = (int)((iNE + iENum[0]) / iNPEmax) * iNPEmax + iNPEmax;
                                }
                                else
                                {
                                    iReNEi = 0;
                                }
                                if (iNP + iENum[1] > iReNP)           // 節点の確保
                                {
                                    // Same rounding for nodes. Example: iNP = 250, 60 new nodes
                                    // and iNPEmax = 100 give (310 / 100) * 100 + 100 = 400.
                                    iReNPi = (int)((iNP + iENum[1]) / iNPEmax) * iNPEmax + iNPEmax;
                                }
                                else
                                {
                                    iReNPi = 0;
                                }
                                // Growth happens here, before connectivity and coordinates write
                                // at indices up to iNE + iAddNE and iNP + iAddNP.
                                RedimNodes(iReNPi, iReNEi);
                                bMesh[1] = true;
                            }
                        }
                        if (iREADLen >= 8 && bMesh[2] == false)
                        {
                            // Matches elements in columns 0 to 7, with each letter in either case.
                            if ((string.Compare(sREAD.Substring(0, 1), "e") == 0 || string.Compare(sREAD.Substring(0, 1), "E") == 0) & (string.Compare(sREAD.Substring(1, 1), "l") == 0 || string.Compare(sREAD.Substring(1, 1), "L") == 0) & (string.Compare(sREAD.Substring(2, 1), "e") == 0 || string.Compare(sREAD.Substring(2, 1), "E") == 0) & (string.Compare(sREAD.Substring(3, 1), "m") == 0 || string.Compare(sREAD.Substring(3, 1), "M") == 0) & (string.Compare(sREAD.Substring(4, 1), "e") == 0 || string.Compare(sREAD.Substring(4, 1), "E") == 0) & (string.Compare(sREAD.Substring(5, 1), "n") == 0 || string.Compare(sREAD.Substring(5, 1), "N") == 0) & (string.Compare(sREAD.Substring(6, 1), "t") == 0 || string.Compare(sREAD.Substring(6, 1), "T") == 0) & (string.Compare(sREAD.Substring(7, 1), "s") == 0 || string.Compare(sREAD.Substring(7, 1), "S") == 0))  // elements
                            {
                                // Codes that are absent from the line stay 0, and 0 matches no
                                // table entry.
                                iENum[0] = 0;
                                iENum[1] = 0;
                                iENum[2] = 0;
                                if (bEicon == false)
                                {
                                    // Narrow layout: up to three 5-character codes at columns 10,
                                    // 15 and 20. The second and third are parsed only when the
                                    // line is long enough to hold them.
                                    iENum[0] = int.Parse(sREAD.Substring(10, 5));
                                    if (iREADLen >= 20)
                                    {
                                        iENum[1] = int.Parse(sREAD.Substring(15, 5));
                                    }
                                    if (iREADLen >= 25)
                                    {
                                        iENum[2] = int.Parse(sREAD.Substring(20, 5));
                                    }
                                }
                                else
                                {
                                    // Extended layout: codes at columns 20, 30 and 40, each 10
                                    // characters wide, with the same length guards.
                                    iENum[0] = int.Parse(sREAD.Substring(20, 10));
                                    if (iREADLen >= 40)
                                    {
                                        iENum[1] = int.Parse(sREAD.Substring(30, 10));
                                    }
                                    if (iREADLen >= 50)
                                    {
                                        iENum[2] = int.Parse(sREAD.Substring(40, 10));
                                    }
                                }
                                // Classification order matters. Both first-order tables are
                                // scanned in full, then the second-order tables, then the two
                                // unsupported tables. Example: codes 3 and 26 on one line set
                                // iReadFlag from the first table, then 26 hits the second-order
                                // table with iReadFlag already 1, which gives n = 1.
                                iReadFlag = 0;
                                bDecided = false;
                                // 2次要素が含まれているかどうかの判定
                                for (i = 0; i <= 40; i++)
                                {
                                    // These two first-order loops never set bDecided, so the
                                    // unsupported tables are still checked afterwards.
                                    for (j = 0; j <= 2; j++)
                                    {
                                        if (iENum[j] == Ident1stElemType[i])
                                        {
                                            bReadOrder2nd = false;
                                            iReadFlag = 1;
                                        }
                                    }
                                }
                                for (i = 0; i <= 8; i++)
                                {
                                    for (j = 0; j <= 2; j++)
                                    {
                                        if (iENum[j] == IdLine2[i])
                                        {
                                            bReadOrder2nd = false;
                                            iReadFlag = 1;
                                        }
                                    }
                                }
                                // The first second-order match with no first-order code seen sets
                                // bDecided. That ends this loop and skips the remaining
                                // second-order and unsupported loops.
                                for (i = 0; i <= 38 && !bDecided && !bAbort; i++)
                                {
                                    for (j = 0; j <= 2 && !bDecided && !bAbort; j++)
                                    {
                                        if (iENum[j] == Ident2ndElemTyp[i])
                                        {
                                            if (iReadFlag == 0)
                                            {
                                                bReadOrder2nd = true;
                                                iReadFlag = 1;
                                                bDecided = true;
                                            }
                                            else
                                            {
                                                n = 1;
                                                bRetVal = true;
                                                bAbort = true;
                                            }
                                        }
                                    }
                                }
                                for (i = 0; i <= 8 && !bDecided && !bAbort; i++)
                                {
                                    for (j = 0; j <= 2 && !bDecided && !bAbort; j++)
                                    {
                                        if (iENum[j] == IdFlow[i])
                                        {
                                            if (iReadFlag == 0)
                                            {
                                                bReadOrder2nd = true;
                                                iReadFlag = 1;
                                                bDecided = true;
                                            }
                                            else
                                            {
                                                n = 1;
                                                bRetVal = true;
                                                bAbort = true;
                                            }
                                        }
                                    }
                                }
                                // Reached only when no second-order code was accepted. A hit in
                                // either unsupported table aborts even after a first-order match.
                                for (i = 0; i <= 27 && !bDecided && !bAbort; i++)
                                {
                                    for (j = 0; j <= 2 && !bAbort; j++)
                                    {
                                        if (iENum[j] == IdOutElmTypTetVolume[i])
                                        {
                                            n = 4;
                                            bRetVal = true;
                                            bAbort = true;
                                        }
                                    }
                                }

                                for (i = 0; i <= 26 && !bDecided && !bAbort; i++)
                                {
                                    for (j = 0; j <= 2 && !bAbort; j++)
                                    {
                                        if (iENum[j] == IdOutElmTypTriQuadsurfacce[i])
                                        {
                                            n = 5;
                                            bRetVal = true;
                                            bAbort = true;
                                        }
                                    }
                                }
                                // Leaves the line scan immediately. bRetVal is already true, so
                                // the code after the loop restores the backup and reports n.
                                if (bAbort)
                                {
                                    break;
                                }
                                // No code was recognised at all. The import is marked failed with
                                // n still 0, which gives the generic message, but this elements
                                // line is still processed below.
                                if (!bDecided && iReadFlag == 0)
                                {
                                    bRetVal = true;
                                }
                                // A differing order is refused only when the model already has
                                // elements; an empty model simply takes the file's order. The
                                // refusal shrinks the arrays back to the capacities from before
                                // sizing.
                                if (!(iNE == 0) & !(bReadOrder2nd == bOrder2nd))
                                {
                                    iReNEi = iReNEOld;
                                    iReNPi = iReNPOld;
                                    RedimNodes(iReNPi, iReNEi);
                                    n = 2;      // エラー要因
                                    bRetVal = true;
                                }
                                else
                                {
                                    // Adopting the order here matters because connectivity reads
                                    // four or eight node fields depending on bOrder2nd. The order
                                    // radio buttons are updated to match.
                                    bOrder2nd = bReadOrder2nd;
                                    if (!bOrder2nd)
                                    {
                                        frm2.radioButton1.Checked = true;
                                    }
                                    else
                                    {
                                        frm2.radioButton2.Checked = true;
                                    }
                                }
                                // Set even when this section failed. The scan continues, and
                                // bRetVal is acted on only after the loop.
                                bMesh[2] = true;
                            }
                        }
                        if (iREADLen >= 12 && bMesh[3] == false)                // connectivity
                        {
                            // Matches connectivity in columns 0 to 11, with each letter in either
                            // case.
                            if ((string.Compare(sREAD.Substring(0, 1), "c") == 0 || string.Compare(sREAD.Substring(0, 1), "C") == 0) &  // connectivity
(string.Compare(sREAD.Substring(1, 1), "o") == 0 || string.Compare(sREAD.Substring(1, 1), "O") == 0) &
(string.Compare(sREAD.Substring(2, 1), "n") == 0 || string.Compare(sREAD.Substring(2, 1), "N") == 0) &
(string.Compare(sREAD.Substring(3, 1), "n") == 0 || string.Compare(sREAD.Substring(3, 1), "N") == 0) &
(string.Compare(sREAD.Substring(4, 1), "e") == 0 || string.Compare(sREAD.Substring(4, 1), "E") == 0) &
(string.Compare(sREAD.Substring(5, 1), "c") == 0 || string.Compare(sREAD.Substring(5, 1), "C") == 0) &
(string.Compare(sREAD.Substring(6, 1), "t") == 0 || string.Compare(sREAD.Substring(6, 1), "T") == 0) &
(string.Compare(sREAD.Substring(7, 1), "i") == 0 || string.Compare(sREAD.Substring(7, 1), "I") == 0) &
(string.Compare(sREAD.Substring(8, 1), "v") == 0 || string.Compare(sREAD.Substring(8, 1), "V") == 0) &
(string.Compare(sREAD.Substring(9, 1), "i") == 0 || string.Compare(sREAD.Substring(9, 1), "I") == 0) &
(string.Compare(sREAD.Substring(10, 1), "t") == 0 || string.Compare(sREAD.Substring(10, 1), "T") == 0) &
(string.Compare(sREAD.Substring(11, 1), "y") == 0 || string.Compare(sREAD.Substring(11, 1), "Y") == 0))
                            {
                                // The line right after the keyword is consumed unread; element
                                // records start on the next line.
                                line_count += 1;
                                sREAD = FileSystem.LineInput(fileNo);
                                // Exactly iAddNE records are read, one per line, so the sizing
                                // element count must match the number of records in the file.
                                for (ii = 1; ii <= iAddNE; ii++)
                                {
                                    line_count += 1;
                                    sREAD = FileSystem.LineInput(fileNo);
                                    iREADLen = sREAD.Length;
                                    if (bEicon == false)
                                    {
                                        // Element number from columns 0 to 4, shifted by the
                                        // current iNE so the new elements follow the existing
                                        // ones. With iNE = 40, record 1 goes to slot 41.
                                        i = int.Parse(sREAD.Substring(0, 5)) + iNE;
                                        // A number above iNE + iAddNE means the file is not
                                        // numbered from 1 up to the sizing count. This branch also
                                        // stops when an earlier section already set bRetVal. The
                                        // arrays are shrunk back and n becomes 3. Only this record
                                        // loop is left; the line scan goes on.
                                        if (bRetVal || i > iNE + iAddNE)            // 要素番号，節点番号のシフト
                                        {

                                            iReNEi = iReNEOld;
                                            iReNPi = iReNPOld;
                                            RedimNodes(iReNPi, iReNEi);
                                            n = 3;
                                            bRetVal = true;
                                            break;
                                        }
                                        // Node numbers come from columns 10, 15 and 20. Columns 5
                                        // to 9 hold the field the export fills with the type code,
                                        // and are skipped. Each node number is shifted by iNP to
                                        // point at the nodes the coordinates section appends.
                                        iINode[1, i] = int.Parse(sREAD.Substring(10, 5)) + iNP;
                                        iINode[2, i] = int.Parse(sREAD.Substring(15, 5)) + iNP;
                                        iINode[3, i] = int.Parse(sREAD.Substring(20, 5)) + iNP;
                                        // A line too short for a fourth node repeats the third
                                        // one: values A B C fill slots 1 to 4 as A B C C.
                                        if (iREADLen >= 30)
                                        {
                                            iINode[4, i] = int.Parse(sREAD.Substring(25, 5)) + iNP;
                                        }
                                        else
                                        {
                                            iINode[4, i] = iINode[3, i];
                                        }
                                        // Second-order records add slots 5 and 6 from columns 30
                                        // and 35, and slots 7 and 8 from columns 40 and 45 when
                                        // the line reaches column 45.
                                        if (bOrder2nd)
                                        {
                                            iINode[5, i] = int.Parse(sREAD.Substring(30, 5)) + iNP;
                                            iINode[6, i] = int.Parse(sREAD.Substring(35, 5)) + iNP;
                                            if (iREADLen >= 45)
                                            {
                                                iINode[7, i] = int.Parse(sREAD.Substring(40, 5)) + iNP;
                                                iINode[8, i] = int.Parse(sREAD.Substring(45, 5)) + iNP;
                                            }
                                            else
                                            {
                                                // Six-value record: with fields A B C D E F, the
                                                // reads above fill slots 1 to 6 as A B C D E F, and
                                                // this shuffle leaves A B C A D E F A across slots 1
                                                // to 8. Each slot is copied before it is
                                                // overwritten, so these assignments must stay in
                                                // this order.
                                                iINode[8, i] = iINode[1, i];
                                                iINode[7, i] = iINode[6, i];
                                                iINode[6, i] = iINode[5, i];
                                                iINode[5, i] = iINode[4, i];
                                                iINode[4, i] = iINode[1, i];
                                            }
                                        }
                                    }
                                    else                           // e-line flag
                                    {

                                        // Extended layout: element number in columns 0 to 9 with
                                        // the same iNE shift and upper bound. The type field in
                                        // columns 10 to 19 is skipped.
                                        i = int.Parse(sREAD.Substring(0, 10)) + iNE;
                                        if (i > iNE + iAddNE)            // 要素番号，節点番号のシフト
                                        {
                                            iReNEi = iReNEOld;
                                            iReNPi = iReNPOld;
                                            RedimNodes(iReNPi, iReNEi);
                                            n = 3;
                                            bRetVal = true;
                                            break;
                                        }
                                        // Nodes start at column 20 in 10-character fields. The
                                        // length tests at 60 and 90 play the roles of 30 and 45 in
                                        // the narrow layout.
                                        iINode[1, i] = int.Parse(sREAD.Substring(20, 10)) + iNP;
                                        iINode[2, i] = int.Parse(sREAD.Substring(30, 10)) + iNP;
                                        iINode[3, i] = int.Parse(sREAD.Substring(40, 10)) + iNP;
                                        if (iREADLen >= 60)
                                        {
                                            iINode[4, i] = int.Parse(sREAD.Substring(50, 10)) + iNP;
                                        }
                                        else
                                        {
                                            iINode[4, i] = iINode[3, i];
                                        }
                                        if (bOrder2nd)
                                        {
                                            iINode[5, i] = int.Parse(sREAD.Substring(60, 10)) + iNP;
                                            iINode[6, i] = int.Parse(sREAD.Substring(70, 10)) + iNP;
                                            if (iREADLen >= 90)
                                            {
                                                iINode[7, i] = int.Parse(sREAD.Substring(80, 10)) + iNP;
                                                iINode[8, i] = int.Parse(sREAD.Substring(90, 10)) + iNP;
                                            }
                                            else
                                            {
                                                // Same six-value shuffle as the narrow layout,
                                                // giving A B C A D E F A in slots 1 to 8.
                                                iINode[8, i] = iINode[1, i];
                                                iINode[7, i] = iINode[6, i];
                                                iINode[6, i] = iINode[5, i];
                                                iINode[5, i] = iINode[4, i];
                                                iINode[4, i] = iINode[1, i];
                                            }
                                        }
                                    }
                                }
                                bMesh[3] = true;
                            }
                        }
                        // Matches coordinates in columns 0 to 10, with each letter in either case.
                        if (iREADLen >= 11 && bMesh[4] == false && (string.Compare(sREAD.Substring(0, 1), "c") == 0 || string.Compare(sREAD.Substring(0, 1), "C") == 0) & (string.Compare(sREAD.Substring(1, 1), "o") == 0 || string.Compare(sREAD.Substring(1, 1), "O") == 0) & (string.Compare(sREAD.Substring(2, 1), "o") == 0 || string.Compare(sREAD.Substring(2, 1), "O") == 0) & (string.Compare(sREAD.Substring(3, 1), "r") == 0 || string.Compare(sREAD.Substring(3, 1), "R") == 0) & (string.Compare(sREAD.Substring(4, 1), "d") == 0 || string.Compare(sREAD.Substring(4, 1), "D") == 0) & (string.Compare(sREAD.Substring(5, 1), "i") == 0 || string.Compare(sREAD.Substring(5, 1), "I") == 0) & (string.Compare(sREAD.Substring(6, 1), "n") == 0 || string.Compare(sREAD.Substring(6, 1), "N") == 0) & (string.Compare(sREAD.Substring(7, 1), "a") == 0 || string.Compare(sREAD.Substring(7, 1), "A") == 0) & (string.Compare(sREAD.Substring(8, 1), "t") == 0 || string.Compare(sREAD.Substring(8, 1), "T") == 0) & (string.Compare(sREAD.Substring(9, 1), "e") == 0 || string.Compare(sREAD.Substring(9, 1), "E") == 0) & (string.Compare(sREAD.Substring(10, 1), "s") == 0 || string.Compare(sREAD.Substring(10, 1), "S") == 0))                        // coordinates
                        {
                            line_count += 1;
                            // Header line after the keyword. Its node count, in columns 5 to 9 or
                            // 10 to 19 in the extended layout, replaces the sizing value of
                            // iAddNP. It therefore decides how far iNP grows and bounds the
                            // accepted node numbers.
                            sREAD = FileSystem.LineInput(fileNo);
                            // 節点数の取得
                            if (bEicon == false)
                            {
                                iAddNP = int.Parse(sREAD.Substring(5, 5));
                            }
                            else
                            {
                                iAddNP = int.Parse(sREAD.Substring(10, 10));
                            }
                            // Exactly iAddNP node lines are read, one per line.
                            for (ii = 1; ii <= iAddNP; ii++)
                            {
                                line_count += 1;
                                sREAD = FileSystem.LineInput(fileNo);
                                iREADLen = sREAD.Length;
                                if (bEicon == false)
                                {
                                    // Node number shifted by iNP: with iNP = 100, node 1 of the
                                    // file goes to slot 101, which matches the iNP shift applied
                                    // to connectivity.
                                    i = int.Parse(sREAD.Substring(0, 5)) + iNP;
                                    // Same numbering rule as connectivity: a number beyond the
                                    // count, or an earlier failure, shrinks the arrays back, sets
                                    // n = 3 and leaves the node loop.
                                    if (bRetVal || i > iNP + iAddNP)            // 要素番号，節点番号のシフト
                                    {
                                        iReNEi = iReNEOld;
                                        iReNPi = iReNPOld;
                                        RedimNodes(iReNPi, iReNEi);
                                        n = 3;
                                        bRetVal = true;
                                        break;
                                    }

                                    // X is read from columns 5 to 14 and Y from columns 15 to 24;
                                    // only these two coordinates are read.
                                    sVal = sREAD.Substring(5, 10);
                                    // Fixed-column reals may omit the E before the exponent. If no
                                    // E or e appears at positions 5 to 7, the first sign found at
                                    // position 6, 7 or 8 gets an E inserted before it. Example: '
                                    // 1.2345-03' has '-' at position 7 and becomes ' 1.2345E-03',
                                    // which parses as 0.0012345. A field with no sign there, such
                                    // as '   12.5000', is parsed unchanged.
                                    if (sVal.Substring(5, 1) != "E" & sVal.Substring(6, 1) != "E" & sVal.Substring(7, 1) != "E" & sVal.Substring(5, 1) != "e" & sVal.Substring(6, 1) != "e" & sVal.Substring(7, 1) != "e")
                                    {
                                        if (sVal.Substring(6, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 6) + "E+" + sVal.Substring(7, 3);
                                        }
                                        else if (sVal.Substring(6, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 6) + "E-" + sVal.Substring(7, 3);
                                        }
                                        else if (sVal.Substring(7, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 7) + "E+" + sVal.Substring(8, 2);
                                        }
                                        else if (sVal.Substring(7, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 7) + "E-" + sVal.Substring(8, 2);
                                        }
                                        else if (sVal.Substring(8, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 8) + "E+" + sVal.Substring(9, 1);
                                        }
                                        else if (sVal.Substring(8, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 8) + "E-" + sVal.Substring(9, 1);
                                        }
                                    }
                                    dXX[i] = double.Parse(sVal);

                                    sVal = sREAD.Substring(15, 10);
                                    // Same exponent repair for the Y field.
                                    if (sVal.Substring(5, 1) != "E" & sVal.Substring(6, 1) != "E" & sVal.Substring(7, 1) != "E" & sVal.Substring(5, 1) != "e" & sVal.Substring(6, 1) != "e" & sVal.Substring(7, 1) != "e")
                                    {
                                        if (sVal.Substring(6, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 6) + "E+" + sVal.Substring(7, 3);
                                        }
                                        else if (sVal.Substring(6, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 6) + "E-" + sVal.Substring(7, 3);
                                        }
                                        else if (sVal.Substring(7, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 7) + "E+" + sVal.Substring(8, 2);
                                        }
                                        else if (sVal.Substring(7, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 7) + "E-" + sVal.Substring(8, 2);
                                        }
                                        else if (sVal.Substring(8, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 8) + "E+" + sVal.Substring(9, 1);
                                        }
                                        else if (sVal.Substring(8, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 8) + "E-" + sVal.Substring(9, 1);
                                        }
                                    }
                                    dYY[i] = double.Parse(sVal);
                                }
                                else
                                {             //　e-line flag
                                    // Extended layout: node number in columns 0 to 9, X in 10 to
                                    // 29 and Y in 30 to 49, each a 20-character real.
                                    i = int.Parse(sREAD.Substring(0, 10)) + iNP;
                                    if (bRetVal || i > iNP + iAddNP)            // 要素番号，節点番号のシフト
                                    {
                                        iReNEi = iReNEOld;
                                        iReNPi = iReNPOld;
                                        RedimNodes(iReNPi, iReNEi);
                                        n = 3;
                                        bRetVal = true;
                                        break;
                                    }

                                    sVal = sREAD.Substring(10, 20);
                                    // The exponent repair shifts by ten for the wider field: it
                                    // looks for E at positions 15 to 17 and for a sign at 16, 17
                                    // or 18.
                                    if (sVal.Substring(15, 1) != "E" & sVal.Substring(16, 1) != "E" & sVal.Substring(17, 1) != "E" & sVal.Substring(15, 1) != "e" & sVal.Substring(16, 1) != "e" & sVal.Substring(17, 1) != "e")
                                    {
                                        if (sVal.Substring(16, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 16) + "E+" + sVal.Substring(17, 3);
                                        }
                                        else if (sVal.Substring(16, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 16) + "E-" + sVal.Substring(17, 3);
                                        }
                                        else if (sVal.Substring(17, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 17) + "E+" + sVal.Substring(18, 2);
                                        }
                                        else if (sVal.Substring(17, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 17) + "E-" + sVal.Substring(18, 2);
                                        }
                                        else if (sVal.Substring(18, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 18) + "E+" + sVal.Substring(19, 1);
                                        }
                                        else if (sVal.Substring(18, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 18) + "E-" + sVal.Substring(19, 1);
                                        }
                                    }
                                    dXX[i] = double.Parse(sVal);

                                    sVal = sREAD.Substring(30, 20);
                                    // Same wide exponent repair for Y.
                                    if (sVal.Substring(15, 1) != "E" & sVal.Substring(16, 1) != "E" & sVal.Substring(17, 1) != "E" & sVal.Substring(15, 1) != "e" & sVal.Substring(16, 1) != "e" & sVal.Substring(17, 1) != "e")
                                    {
                                        if (sVal.Substring(16, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 16) + "E+" + sVal.Substring(17, 3);
                                        }
                                        else if (sVal.Substring(16, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 16) + "E-" + sVal.Substring(17, 3);
                                        }
                                        else if (sVal.Substring(17, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 17) + "E+" + sVal.Substring(18, 2);
                                        }
                                        else if (sVal.Substring(17, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 17) + "E-" + sVal.Substring(18, 2);
                                        }
                                        else if (sVal.Substring(18, 1) == "+")
                                        {
                                            sVal = sVal.Substring(0, 18) + "E+" + sVal.Substring(19, 1);
                                        }
                                        else if (sVal.Substring(18, 1) == "-")
                                        {
                                            sVal = sVal.Substring(0, 18) + "E-" + sVal.Substring(19, 1);
                                        }
                                    }
                                    dYY[i] = double.Parse(sVal);
                                }
                            }
                            bMesh[4] = true;
                        }
                        // Only sizing, elements, connectivity and coordinates are required;
                        // extended is optional. Stopping here leaves any later lines of the file
                        // unread.
                        if (bMesh[1] && bMesh[2] && bMesh[3] && bMesh[4])
                        {
                            break;
                        }
                    }
                    // Fails when no sizing line was seen, or when the element count or the node
                    // count is 0. The node count comes from sizing, or from the coordinates header
                    // if that section was read.
                    if (iAddNE == 0 | iAddNP == 0)
                    {
                        bRetVal = true;
                    }
                    // Returns to the backup taken before the scan and redraws, with bViewRedraw
                    // set only around the RefreshDraw call. n then selects the status-bar message.
                    if (bRetVal)
                    {                 // エラーがあった場合のもとの状態に戻す
                        LampOff();
                        ModeReset();
                        BackUPRestore(true);
                        bViewRedraw = true;
                        mdraw.RefreshDraw();
                        bViewRedraw = false;
                        // Messages by n: 1 says all elements must first be converted to one order.
                        // 2 says the model's order and the file's must agree. 3 says nodes and
                        // elements must be renumbered 1, 2, 3, ..., n. 4 says 3D elements cannot
                        // be read, and 5 says beam elements cannot be read. 0 gives the plain
                        // failure text.
                        if (n == 1)
                        {        //要素不一致
                            frm1.statusBarPanel4.Text = "MARCファイルのインポートに失敗しました.すべて同じ次数の要素にコンバートしておく必要があります．";
                            WriteLog();
                        }
                        else if (n == 2)
                        {  // 要素次数不一致
                            frm1.statusBarPanel4.Text = "MARCファイルのインポートに失敗しました.Polarの要素次数とMARCの要素次数を同一にする必要があります．";
                            WriteLog();
                        }
                        else if (n == 3)
                        {  // 節点と要素の番号が1つ飛ばしになっている場合
                            frm1.statusBarPanel4.Text = "MARCファイルのインポートに失敗しました.節点と要素の番号をリナンバー(1,2,3,...,n)しておく必要があります．";
                            WriteLog();
                        }
                        else if (n == 4)
                        {
                            frm1.statusBarPanel4.Text = "MARCファイルのインポートに失敗しました.3D要素を読み込むことはできません．";
                            WriteLog();
                        }
                        else if (n == 5)
                        {
                            frm1.statusBarPanel4.Text = "MARCファイルのインポートに失敗しました.梁要素を読み込むことはできません．";
                            WriteLog();
                        }
                        else
                        {
                            frm1.statusBarPanel4.Text = "MARCファイルのインポートに失敗しました.";
                            WriteLog();
                        }
                        // Failure returns here, so the model updates below run only after a
                        // successful read.
                        WaitCursor(false);
                        return bRetVal;
                    }
                    // Keeps the order radio buttons in line with bOrder2nd, which the elements
                    // section may have changed.
                    if (!bOrder2nd)
                    {         // 次数調整
                        frm2.radioButton1.Checked = true;
                    }
                    else
                    {
                        frm2.radioButton2.Checked = true;
                    }
                    // Syncs the radio buttons with iCMType. Values other than 0, 1 and 2 leave
                    // them as they are.
                    if (iCMType == 0)
                    {
                        frm3.radioButton1.Checked = true;
                    }
                    else if (iCMType == 1)
                    {
                        frm3.radioButton2.Checked = true;
                    }
                    else if (iCMType == 2)
                    {
                        frm3.radioButton3.Checked = true;
                    }

                    // Totals grow only now, after every check has passed. Throughout the scan iNE
                    // and iNP served as fixed offsets for the new numbering.
                    iNE += iAddNE;           // 節点も要素もシフトして読み込む
                    iNP += iAddNP;
                    // Clears the calculation counts, flags and info strings, and resets the two
                    // status labels to the control colour, since the mesh they were set for has
                    // changed.
                    bConstEFlag = false;
                    frm3.label20.BackColor = SystemColors.Control;
                    iCalcNE1 = 0;
                    iCalcNP1 = 0;
                    iCalcNE2 = 0;
                    iCalcNP2 = 0;
                    bPolarSet = false;
                    frm3.label33.BackColor = SystemColors.Control;
                    strCalcInfo1 = ""; strCalcInfo2 = ""; bAFlag = false;
                    // Shows the new node and element totals on the form.
                    frm2.label9.Text = iNP.ToString();
                    frm2.label8.Text = iNE.ToString();
                    // The element and node lists are rebuilt only when they are on screen.
                    if (bShowEList)
                    {
                        EList();       // 要素リストが表示されていた場合
                        NList();
                    }
                    // Resets drawing and analysis state, clears iMFlag, refreshes the displayed
                    // file output, and redraws the enlarged mesh.
                    DrawReset();                            // 描画関連手続き
                    LampOff();                              // 解析の初期化
                    ModeReset();
                    iMFlag = 0;
                    calc.DispFileOut();
                    mdraw.RefreshDraw();                                    // 再描画
                }
                catch
                {
                    // Any exception in the read path lands here: a non-numeric field in int.Parse
                    // or double.Parse, a Substring past the end of a line, or an index outside the
                    // arrays. The model is restored as on the explicit failure path.
                    LampOff();                              // 解析の初期化
                    ModeReset();
                    BackUPRestore(true);
                    bViewRedraw = true;
                    mdraw.RefreshDraw();
                    bViewRedraw = false;
                    bRetVal = true;
                    // line_count is 0 only when the exception came before the first line was read.
                    // Otherwise the message quotes the last line read as the one with the wrong
                    // format.
                    if (line_count == 0)
                    {
                        frm1.statusBarPanel4.Text = "MARCファイルのインポートに失敗しました.";
                        WriteLog();
                    }
                    else
                    {
                        frm1.statusBarPanel4.Text = "MARCファイルのインポートに失敗しました.ﾌｧｲﾙの" + line_count.ToString() + "行目のﾃﾞｰﾀﾌｫｰﾏｯﾄが異なっています.";
                        WriteLog();
                    }
                }
            }
            else
            {       // エクスポート
                try
                {
                    // sWRITE holds fixed-width pieces of the current line. Indices 1 to 9 double
                    // as the nine entries of an element-list row.
                    string[] sWRITE = new string[10];
                    string sREAD2 = "";
                    // 1-based list of element numbers for one material, sized for the case where
                    // every element uses it.
                    int[] ElementNo = new int[iNE + 1];
                    // An empty model is refused before anything is written, returning true.
                    if (iNE == 0)
                    {
                        bRetVal = true;
                        WaitCursor(false);
                        return bRetVal;
                    }
                    frm1.statusBarPanel4.Text = "モデルデータをMARC計算入力ファイルへエクスポートしています...";
                    Application.DoEvents();

                    // Header lines. The extended line makes the import read each following section
                    // in its wide layout.
                    FileSystem.PrintLine(fileNo, "title     Polar4.0");
                    FileSystem.PrintLine(fileNo, "$....MARC input file produced by Polar" + iVersion.ToString());
                    FileSystem.PrintLine(fileNo, "extended");
                    // The import reads these counts back from columns 40 and 50 of an extended
                    // file. Whether an exported file reads back therefore depends on the width of
                    // this literal prefix and of NFormat10's output.
                    sWRITE[0] = "sizing                           1000000";
                    sWRITE[1] = NFormat10(iNE);
                    sWRITE[2] = NFormat10(iNP);
                    sWRITE[3] = NFormat10(0);
                    FileSystem.PrintLine(fileNo, sWRITE[0] + sWRITE[1] + sWRITE[2] + sWRITE[3]);
                    // One type code covers the whole model. Both 3 and 26 appear in the import's
                    // order tables, so the file's order is recognised when it is read back.
                    if (bOrder2nd == false)           // ここから種類 
                    {
                        iMARCElemType = 3;
                    }
                    else
                    {
                        iMARCElemType = 26;
                    }
                    // The import reads the first type code of an extended file from column 20,
                    // just after this padded keyword.
                    sWRITE[0] = "elements            ";
                    sWRITE[1] = NFormat10(iMARCElemType);
                    FileSystem.PrintLine(fileNo, sWRITE[0] + sWRITE[1]);
                    FileSystem.PrintLine(fileNo, "end");
                    FileSystem.PrintLine(fileNo, "$...................");
                    FileSystem.PrintLine(fileNo, "connectivity");
                    // A blank line follows the keyword because the import skips the line after
                    // connectivity without reading it.
                    FileSystem.PrintLine(fileNo, "");
                    // Each element line holds its number, the type code, then slots 1 to 4, or 1
                    // to 8 for a second-order model. The slots are written as stored, including
                    // repeated node numbers.
                    for (i = 1; i <= iNE; i++)                // 要素データ
                    {
                        if (bOrder2nd == false)
                        {
                            FileSystem.PrintLine(fileNo, NFormat10(i) + NFormat10(iMARCElemType) + NFormat10(iINode[1, i]) + NFormat10(iINode[2, i]) + NFormat10(iINode[3, i]) + NFormat10(iINode[4, i]));
                        }
                        else
                        {
                            FileSystem.PrintLine(fileNo, NFormat10(i) + NFormat10(iMARCElemType) + NFormat10(iINode[1, i]) + NFormat10(iINode[2, i]) + NFormat10(iINode[3, i]) + NFormat10(iINode[4, i]) + NFormat10(iINode[5, i]) + NFormat10(iINode[6, i]) + NFormat10(iINode[7, i]) + NFormat10(iINode[8, i]));
                        }
                    }

                    FileSystem.PrintLine(fileNo, "coordinates");
                    // Coordinates header: a 3 followed by the node count, which the import reads
                    // from columns 10 to 19 of an extended file.
                    FileSystem.PrintLine(fileNo, NFormat10(3) + NFormat10(iNP));
                    // Each node line holds its number, X, Y and a literal zero third value.
                    for (i = 1; i <= iNP; i++)
                    {
                        sWRITE[0] = Format20(dXX[i]);
                        sWRITE[1] = Format20(dYY[i]);
                        sWRITE[2] = " 0.0000000000000E+00";
                        FileSystem.PrintLine(fileNo, NFormat10(i) + sWRITE[0] + sWRITE[1] + sWRITE[2]);
                    }

                    // Material and geometry sections are written only when iNMatM is non-zero.
                    if (iNMatM != 0)
                    {            // 適切な材料が選択されている場合
                        m = 0;
                        // Scans every material slot up to iReNM and writes only those whose
                        // iIDMatM is 1. m renumbers the written slots 1, 2, 3, ..., so gaps
                        // between slot numbers disappear in the file.
                        for (i = 1; i <= iReNM; i++)
                        {
                            if (iIDMatM[i] == 1)
                            {
                                FileSystem.PrintLine(fileNo, "isotropic");
                                FileSystem.PrintLine(fileNo, "");
                                m++;
                                sWRITE[0] = NFormat10(m);
                                sWRITE[1] = NFormat10(0);
                                // The name is material followed by m, cut to its last 20
                                // characters when it is longer.
                                sWRITE[2] = "material" + m.ToString();
                                if ((sWRITE[2].Length) > 20)
                                {
                                    sWRITE[2] = sWRITE[2].Substring((sWRITE[2]).Length - 20, 20);
                                }
                                FileSystem.PrintLine(fileNo, sWRITE[0] + "                                        " + sWRITE[1] + sWRITE[1] + sWRITE[1] + sWRITE[1] + sWRITE[2]);
                                sWRITE[0] = Format20(dEE[i]);      // 弾性係数
                                sWRITE[1] = Format20(dPP[i]);      // ポアソン比
                                sWRITE[2] = Format20(dMM[i]);      // 質量密度
                                sWRITE[3] = Format20(dBB[i]);
                                sWRITE[4] = " 0.0000000000000E+00";
                                // Four property values from slot i, followed by four zero fields.
                                FileSystem.PrintLine(fileNo, sWRITE[0] + sWRITE[1] + sWRITE[2] + sWRITE[3] + sWRITE[4] + sWRITE[4] + sWRITE[4] + sWRITE[4]);

                                // Collects the elements whose iMatM equals slot i into
                                // ElementNo[1..n], in ascending element order.
                                n = 0;
                                for (j = 1; j <= iNE; j++)
                                {
                                    if (iMatM[j] == i)
                                    {
                                        n++;
                                        ElementNo[n] = j;
                                    }
                                }
                                // Element numbers go nine per line. Each full line ends with the
                                // first 15 characters of NFormat16(0) and a c, and the remainder
                                // follows on a final line without one. With n = 20, ii = 2 full
                                // lines cover entries 1 to 18 and jj = 2 entries go on the last
                                // line. With n = 18 or n = 0 that last line is printed empty.
                                ii = n / 9;
                                jj = n % 9;
                                for (hyo = 1; hyo <= ii; hyo++)
                                {
                                    sREAD2 = "";
                                    for (j = 1; j <= 9; j++)
                                    {
                                        sWRITE[j] = NFormat16(ElementNo[9 * (hyo - 1) + j]);
                                        sREAD2 = sREAD2 + sWRITE[j];
                                    }
                                    sREAD2 = sREAD2 + (NFormat16(0).Substring(0, 15)) + "c";
                                    FileSystem.PrintLine(fileNo, sREAD2);
                                }
                                sREAD2 = "";
                                for (j = 1; j <= jj; j++)
                                {
                                    sWRITE[j] = NFormat16(ElementNo[9 * ii + j]);
                                    sREAD2 = sREAD2 + sWRITE[j];
                                }
                                FileSystem.PrintLine(fileNo, sREAD2);
                            }
                        }


                        // Second pass over the same slots writes the geometry section. For each
                        // material in use it writes one line with the thickness and five zero
                        // fields, then that material's element list in the same nine-per-line
                        // layout.
                        if (iNMatM != 0)
                        {            // 適切な材料が選択されている場合
                            FileSystem.PrintLine(fileNo, "geometry");
                            FileSystem.PrintLine(fileNo, "");
                            m = 0;
                            for (i = 1; i <= iReNM; i++)
                            {
                                if (iIDMatM[i] == 1)
                                {
                                    m++;
                                    sWRITE[0] = Format20(dHH[i]);      // 厚さ
                                    sWRITE[1] = " 0.0000000000000E+00";
                                    // Thickness followed by five zero fields.
                                    FileSystem.PrintLine(fileNo, sWRITE[0] + sWRITE[1] + sWRITE[1] + sWRITE[1] + sWRITE[1] + sWRITE[1]);

                                    n = 0;
                                    for (j = 1; j <= iNE; j++)
                                    {
                                        if (iMatM[j] == i)
                                        {
                                            n++;
                                            ElementNo[n] = j;
                                        }
                                    }
                                    // Same split as in the material section: ii full rows of nine
                                    // and jj entries left for the final row.
                                    ii = n / 9;
                                    jj = n % 9;
                                    for (hyo = 1; hyo <= ii; hyo++)
                                    {
                                        sREAD2 = "";
                                        for (j = 1; j <= 9; j++)
                                        {
                                            sWRITE[j] = NFormat16(ElementNo[9 * (hyo - 1) + j]);
                                            sREAD2 = sREAD2 + sWRITE[j];
                                        }
                                        sREAD2 = sREAD2 + (NFormat16(0).Substring(0, 15)) + "c";
                                        FileSystem.PrintLine(fileNo, sREAD2);
                                    }
                                    sREAD2 = "";
                                    for (j = 1; j <= jj; j++)
                                    {
                                        sWRITE[j] = NFormat16(ElementNo[9 * ii + j]);
                                        sREAD2 = sREAD2 + sWRITE[j];
                                    }
                                    FileSystem.PrintLine(fileNo, sREAD2);
                                }
                            }
                        }

                    }
                    // Ends the option section. The file number stays open for the caller.
                    FileSystem.PrintLine(fileNo, "end option");
                    FileSystem.PrintLine(fileNo, "$...................");
                }
                catch
                {
                    // Any exception while formatting or writing marks failure, with one generic
                    // message.
                    bRetVal = true;
                    frm1.statusBarPanel4.Text = "MARCファイルのエクスポートに失敗しました.";
                    WriteLog();
                }
            }
            // Common exit for a successful import, the import catch block, and both export
            // outcomes other than the empty-model return.
            WaitCursor(false);
            return bRetVal;
        }
    }
}
