/*
 * Reads 2D geometry from DXF and IGES files into the model's line and arc tables, and saves the
 * picture box image as a numbered image file. The caller opens each input as a VisualBasic file
 * number. Both importers call BackUPSave, parse the file, then append each entity through AddLine,
 * AddArc, AddArcT or AddArcIGES. These grow the 1-based coordinate arrays through RedimNodes and
 * advance the counters iTLN (lines) and iTCN (arcs). Points become zero-length lines, and DXF
 * polyline bulges become arcs computed in AddArcT. After parsing, each importer redraws,
 * optionally refreshes the lists and shows the new totals on frm5, returning false on success and
 * true on failure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
    /// <summary>Model2、DXF入力・BitMap出力を行うクラスです。</summary>
    /// <remarks> Japanese Programming</remarks>
    public partial class Model : V
    {
        #region "DXFｲﾝﾎﾟｰﾄ"
        /// <summary>DXFファイルのデータ読み込みを行います。</summary>
        /// <param name="fileNo">入力ファイルのナンバー</param>
        public bool bDxfImport(int fileNo)
        {
            // The result is inverted: it stays true, meaning failure, unless the whole read
            // completes. The catch returns it unchanged, so any parse or I/O exception makes the
            // method return true.
            bool result = true;

            try
            {
                // Every exit path, including the catch, calls WaitCursor(false) to undo this.
                WaitCursor(true);

                frm1.statusBarPanel4.Text = "ファイルからデータを読み込んでいます...";
                // DoEvents lets the new status text paint before the long read blocks the UI
                // thread.
                Application.DoEvents();

                // These flags record which group codes of the current entity have been seen.
                // Indices 1 to 5 are used and index 0 never is.
                bool[] bGot = new bool[6];
                // This is set when a polyline's code-70 flag marks it closed, which adds a final
                // segment from the last vertex back to the first.
                bool vlp = false;
                // This per-vertex flag is 1-based and marks vertices that carried a bulge (code
                // 42), so their outgoing segment becomes an arc.
                bool[] TanX = new bool[101];
                bool[] TanX2 = new bool[101];
                int i, j;
                // n holds the current group code, m the vertex count of the current polyline, and
                // iMaxN the number of vertex slots currently allocated.
                int n = 0, m = 0, iMaxN = 100;
                string line = "";
                double VX = 0.0f, VY = 0.0f, VX2 = 0.0f, VY2 = 0.0f, R = 0.0f, A1 = 0.0f, A2 = 0.0f;
                // Rows 1, 2 and 3 hold X, Y and bulge, and the column is the vertex number. Row 0
                // and column 0 are not used.
                double[,] Polyv = new double[4, 101];
                // These are temporaries used only to copy vertices across while the polyline
                // arrays are being enlarged.
                double[,] Polyv2 = new double[4, 101];
                // This becomes true once the ENTITIES section ends, or when ENDSEC appears inside
                // a polyline. It stops both the entity loop and the outer loop.
                bool bEnd = false;
                // When false, the pair already held in n and line is the next entity's header, so
                // the entity loop must not read a fresh pair.
                bool bReadNext;
                bool bSeqEnd;

                // This is called before any entity is added, so it runs while the model still
                // holds its old content.
                BackUPSave("DXFｲﾝﾎﾟｰﾄ");

                // DXF is a sequence of two-line pairs, a group code line followed by a value line.
                // The outer loop reads pairs until end of file or until bEnd is set, and it skips
                // every section other than ENTITIES pair by pair.
                while (FileSystem.EOF(fileNo) != true)
                {
                    // int.Parse throws on a code line that is not an integer, which ends the
                    // import through the catch with a result of true.
                    n = int.Parse(FileSystem.LineInput(fileNo));
                    line = FileSystem.LineInput(fileNo);
                    // Upper-casing makes the entity and section name comparisons below
                    // case-insensitive.
                    line = line.ToUpper();
                    // An "0 ENDSEC" pair reached at this level only closes a section that is not
                    // being parsed, so nothing happens.
                    if (n == 0 & line == "ENDSEC")
                    {
                    }
                    else if (n == 0 & line == "SECTION")
                    {
                        // The pair after SECTION names the section with code 2. Only ENTITIES is
                        // parsed. For any other name control returns to the outer loop, which
                        // reads through that section's pairs without acting on them.
                        n = int.Parse(FileSystem.LineInput(fileNo));
                        line = FileSystem.LineInput(fileNo);
                        line = line.ToUpper();
                        if (n == 0 & line == "ENDSEC")
                        {
                        }
                        else if (n == 2 & line == "ENTITIES")
                        {
                            bReadNext = true;
                            // Each pass handles one pair that is expected to be an entity header
                            // ("0 name"). Pairs that match no branch, such as leftover codes of an
                            // entity or unsupported entity types, are simply passed over.
                            while (!bEnd)
                            {
                                // bReadNext is false when the previous entity stopped on the next
                                // entity's "0" pair, which is then reused here instead of being
                                // lost.
                                if (bReadNext)
                                {
                                    n = int.Parse(FileSystem.LineInput(fileNo));
                                    line = FileSystem.LineInput(fileNo);
                                    line = line.ToUpper();
                                }
                                // This resets the default so the next pass reads a new pair. Only
                                // a branch that stops on a code-0 pair sets it back to false.
                                bReadNext = true;

                                if (n == 0 & line == "ENDSEC")
                                {
                                    // Ending here also breaks the outer loop through bEnd, so any
                                    // sections after ENTITIES are never read.
                                    bEnd = true;
                                }
                                else
                                {
                                    // The seen-flags are cleared before each entity so that values
                                    // from the previous entity cannot satisfy this one.
                                    for (i = 1; i <= 5; i++)
                                    {
                                        bGot[i] = false;
                                    }

                                    // For POINT, only X (code 10) and Y (code 20) are read. Other
                                    // codes such as Z (30) are read and ignored.
                                    if (n == 0 & line == "POINT")
                                    {
                                        while (true)
                                        {
                                            n = int.Parse(FileSystem.LineInput(fileNo));
                                            line = FileSystem.LineInput(fileNo);
                                            line = line.ToUpper();

                                            if (n == 10)
                                            {
                                                VX = double.Parse(line);
                                                bGot[1] = true;
                                            }
                                            else if (n == 20)
                                            {
                                                VY = double.Parse(line);
                                                bGot[2] = true;
                                            }
                                            else if (n == 0)
                                            {
                                                // Because the loop below breaks as soon as both
                                                // coordinates are set, this test only guards the
                                                // case where they were both already present.
                                                if (bGot[1] & bGot[2])
                                                {
                                                    VX2 = VX;
                                                    VY2 = VY;
                                                    AddLine(VX, VY, VX2, VY2);
                                                    for (i = 1; i <= 2; i++)
                                                    {
                                                        bGot[i] = false;
                                                    }
                                                }
                                                // A code-0 pair here is the next entity's header, so
                                                // it is handed back through bReadNext=false. A point
                                                // whose X or Y never appeared is therefore dropped.
                                                bReadNext = false;
                                                break;
                                            }

                                            // Once both coordinates are in, reading stops. Any
                                            // remaining codes of the point are read afterwards by
                                            // the entity loop, which ignores them.
                                            if (bGot[1] & bGot[2])
                                            {
                                                break;
                                            }
                                        }

                                        // This is reached with both coordinates set. The point is
                                        // stored as a zero-length line, so "10 3.5, 20 -1" gives
                                        // AddLine(3.5, -1, 3.5, -1).
                                        if (bReadNext)
                                        {
                                            VX2 = VX;
                                            VY2 = VY;
                                            AddLine(VX, VY, VX2, VY2);

                                            for (i = 1; i <= 2; i++)
                                            {
                                                bGot[i] = false;
                                            }
                                        }

                                    }
                                    else if (n == 0 & line == "LINE")
                                    {
                                        // For LINE, codes 10/20 give the start point and 11/21 the
                                        // end point. Z codes (30, 31) are ignored, and the loop
                                        // stops once all four values have been seen.
                                        while (true)
                                        {
                                            n = int.Parse(FileSystem.LineInput(fileNo));
                                            line = FileSystem.LineInput(fileNo);
                                            line = line.ToUpper();

                                            if (n == 10)
                                            {
                                                VX = double.Parse(line);
                                                bGot[1] = true;
                                            }
                                            else if (n == 20)
                                            {
                                                VY = double.Parse(line);
                                                bGot[2] = true;
                                            }
                                            else if (n == 11)
                                            {
                                                VX2 = double.Parse(line);
                                                bGot[3] = true;
                                            }
                                            else if (n == 21)
                                            {
                                                VY2 = double.Parse(line);
                                                bGot[4] = true;
                                            }
                                            else if (n == 0)
                                            {
                                                // As with POINT, this only adds when all four flags
                                                // are set, which the early break below normally
                                                // takes care of first.
                                                if (bGot[1] & bGot[2] & bGot[3] & bGot[4])
                                                {
                                                    AddLine(VX, VY, VX2, VY2);
                                                    for (i = 1; i <= 4; i++)
                                                    {
                                                        bGot[i] = false;
                                                    }
                                                }
                                                // A line whose header ends before all four
                                                // coordinates appear is dropped, and the code-0 pair
                                                // goes to the entity loop as the next header.
                                                bReadNext = false;
                                                break;
                                            }

                                            // The entity's remaining codes, such as extrusion or
                                            // Z, are left for the entity loop to pass over.
                                            if (bGot[1] & bGot[2] & bGot[3] & bGot[4])
                                            {
                                                break;
                                            }
                                        }

                                        if (bReadNext)
                                        {
                                            // For example, "10 0, 20 0, 11 4, 21 3" adds a line
                                            // from (0,0) to (4,3).
                                            AddLine(VX, VY, VX2, VY2);

                                            for (i = 1; i <= 4; i++)
                                            {
                                                bGot[i] = false;
                                            }
                                        }

                                    }
                                    else if (n == 0 & line == "POLYLINE")
                                    {
                                        // Each polyline gets fresh 100-slot arrays, so bulge flags
                                        // and values from an earlier polyline cannot carry over.
                                        m = 0;
                                        iMaxN = 100;
                                        Polyv = new double[4, iMaxN + 1];
                                        TanX = new bool[iMaxN + 1];
                                        vlp = false;
                                        // This header loop reads the POLYLINE's own codes up to
                                        // its first VERTEX, keeping only the closed flag.
                                        while (true)
                                        {
                                            n = int.Parse(FileSystem.LineInput(fileNo));
                                            line = FileSystem.LineInput(fileNo);
                                            line = line.ToUpper();
                                            // If the section ends before any vertex appears, no
                                            // geometry is made for this polyline and the import
                                            // stops reading entities.
                                            if (n == 0 & line == "ENDSEC")
                                            {
                                                bEnd = true;
                                                break;
                                            }
                                            else
                                            {
                                                if (n == 70)
                                                {
                                                    // Only a code-70 value of exactly 1 marks the
                                                    // polyline closed. Any other value, including other
                                                    // combinations of flag bits, leaves it open.
                                                    if (int.Parse(line) == 1)
                                                    {
                                                        vlp = true;
                                                    }
                                                }
                                                else if (n == 0 & line == "VERTEX")
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        // There is one pass per VERTEX. The list ends at SEQEND,
                                        // or at ENDSEC, which abandons the polyline.
                                        bSeqEnd = false;
                                        while (!bEnd & !bSeqEnd)
                                        {
                                            // The arrays grow in steps of 100 through the
                                            // temporaries. For example, with m = 100 and iMaxN =
                                            // 100, 101 > 100, so 100 vertices are copied out,
                                            // iMaxN becomes 200, the arrays are reallocated with
                                            // 201 columns and the vertices are copied back.
                                            if (m + 1 > iMaxN)
                                            {
                                                Polyv2 = new double[4, m + 1];
                                                TanX2 = new bool[m + 1];
                                                for (i = 1; i <= m; i++)
                                                {
                                                    for (j = 1; j <= 3; j++)
                                                    {
                                                        Polyv2[j, i] = Polyv[j, i];
                                                    }
                                                    TanX2[i] = TanX[i];
                                                }
                                                iMaxN += 100;
                                                Polyv = new double[4, iMaxN + 1];
                                                TanX = new bool[iMaxN + 1];
                                                for (i = 1; i <= m; i++)
                                                {
                                                    for (j = 1; j <= 3; j++)
                                                    {
                                                        Polyv[j, i] = Polyv2[j, i];
                                                    }
                                                    TanX[i] = TanX2[i];
                                                }
                                            }
                                            // m is advanced before the vertex codes are read, so
                                            // it ends up equal to the number of VERTEX entries
                                            // seen.
                                            m += 1;
                                            while (true)
                                            {
                                                n = int.Parse(FileSystem.LineInput(fileNo));
                                                line = FileSystem.LineInput(fileNo);
                                                line = line.ToUpper();

                                                // ENDSEC inside a vertex ends the whole entity
                                                // section. The partly read polyline is not drawn,
                                                // because of the check after this loop.
                                                if (n == 0 & line == "ENDSEC")
                                                {
                                                    bEnd = true;
                                                    break;
                                                }
                                                else if (n == 10)
                                                {
                                                    Polyv[1, m] = double.Parse(line);
                                                }
                                                else if (n == 20)
                                                {
                                                    Polyv[2, m] = double.Parse(line);
                                                }
                                                else if (n == 42)
                                                {
                                                    // Code 42 is the bulge, the tangent of a quarter of
                                                    // the segment's included angle. A vertex without it
                                                    // keeps bulge 0 and a false flag, so its segment
                                                    // stays straight.
                                                    Polyv[3, m] = double.Parse(line);
                                                    TanX[m] = true;
                                                }
                                                else
                                                {
                                                    // VERTEX starts the next vertex and SEQEND ends the
                                                    // list. Any other code, such as flags, Z or widths,
                                                    // is ignored.
                                                    if (n == 0 & line == "VERTEX")
                                                    {
                                                        break;
                                                    }
                                                    else if (n == 0 & line == "SEQEND")
                                                    {
                                                        bSeqEnd = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // Segments are built only when the polyline ended with
                                        // SEQEND rather than with the section.
                                        if (!bEnd)
                                        {
                                            // Segment i joins vertex i to vertex i+1, and the
                                            // bulge stored on vertex i shapes that segment. For
                                            // example, m = 3 gives segments 1→2 and 2→3, and a
                                            // single vertex gives none.
                                            for (i = 1; i <= m - 1; i++)
                                            {
                                                if (!TanX[i])
                                                {
                                                    AddLine(Polyv[1, i], Polyv[2, i], Polyv[1, i + 1], Polyv[2, i + 1]);
                                                }
                                                else
                                                {
                                                    AddArcT(Polyv[1, i], Polyv[2, i], Polyv[1, i + 1], Polyv[2, i + 1], Polyv[3, i]);
                                                }
                                            }

                                            if (vlp)
                                            {
                                                // The closing segment from the last vertex to the
                                                // first is always straight, and a bulge on the last
                                                // vertex is not used.
                                                AddLine(Polyv[1, m], Polyv[2, m], Polyv[1, 1], Polyv[2, 1]);
                                            }
                                        }

                                    }
                                    else if (n == 0 & line == "LWPOLYLINE")
                                    {
                                        // LWPOLYLINE keeps its vertices inline after the header,
                                        // so the count (code 90) is known before any vertex is
                                        // read.
                                        m = 0;
                                        iMaxN = 100;
                                        Polyv = new double[4, iMaxN + 1];
                                        TanX = new bool[iMaxN + 1];
                                        vlp = false;
                                        while (true)
                                        {
                                            n = int.Parse(FileSystem.LineInput(fileNo));
                                            line = FileSystem.LineInput(fileNo);
                                            line = line.ToUpper();

                                            // The count can only enlarge the arrays beyond the
                                            // default 100. For example, 150 vertices reallocate
                                            // them with 151 columns. Without a code 90, m stays 0
                                            // and no vertex is read.
                                            if (n == 90)
                                            {
                                                m = int.Parse(line);
                                                if (m > iMaxN)
                                                {
                                                    Polyv = new double[4, m + 1];
                                                    TanX = new bool[m + 1];
                                                }
                                            }
                                            else if (n == 70)
                                            {
                                                // Only a value of exactly 1 marks the polyline
                                                // closed, the same rule as for POLYLINE.
                                                if (int.Parse(line) == 1)
                                                {
                                                    vlp = true;
                                                }
                                            }
                                            else if (n == 10)
                                            {
                                                // The first code 10 ends the header. Its value is
                                                // still held in line and becomes the first vertex's
                                                // X in the loop below.
                                                break;
                                            }
                                        }

                                        // This loop expects each vertex in the order 10 X, 20 Y,
                                        // then an optional 42 bulge. On entry to each pass, n and
                                        // line hold that vertex's code-10 pair. A pair with any
                                        // other code in these positions is read without being
                                        // stored, leaving that value at 0.
                                        for (i = 1; i <= m; i++)
                                        {
                                            if (n == 10)
                                            {
                                                Polyv[1, i] = double.Parse(line);
                                            }

                                            // This reads the pair that should be the current
                                            // vertex's Y.
                                            n = int.Parse(FileSystem.LineInput(fileNo));
                                            line = FileSystem.LineInput(fileNo);
                                            line = line.ToUpper();
                                            if (n == 20)
                                            {
                                                Polyv[2, i] = double.Parse(line);
                                            }

                                            // After the last vertex's Y, reading stops. Any later
                                            // pairs, including a bulge on the last vertex, are
                                            // left to the entity loop, which ignores them.
                                            if (i == m)
                                            {
                                                break;
                                            }
                                            // This pair is either the bulge or the next vertex's
                                            // X. A bulge triggers one more read so that the next
                                            // pass again starts on a code-10 pair. For example,
                                            // "10 0, 20 0, 42 1, 10 2, 20 0" with m = 2 stores
                                            // vertex 1 as (0,0) with bulge 1 and vertex 2 as
                                            // (2,0).
                                            n = int.Parse(FileSystem.LineInput(fileNo));
                                            line = FileSystem.LineInput(fileNo);
                                            line = line.ToUpper();
                                            if (n == 42)
                                            {
                                                TanX[i] = true;
                                                Polyv[3, i] = double.Parse(line);
                                                n = int.Parse(FileSystem.LineInput(fileNo));
                                                line = FileSystem.LineInput(fileNo);
                                                line = line.ToUpper();
                                            }
                                        }
                                        // This builds segments exactly as for POLYLINE. The
                                        // example above gives AddArcT(0, 0, 2, 0, 1).
                                        for (i = 1; i <= m - 1; i++)
                                        {
                                            if (!TanX[i])
                                            {
                                                AddLine(Polyv[1, i], Polyv[2, i], Polyv[1, i + 1], Polyv[2, i + 1]);
                                            }
                                            else
                                            {
                                                AddArcT(Polyv[1, i], Polyv[2, i], Polyv[1, i + 1], Polyv[2, i + 1], Polyv[3, i]);
                                            }
                                        }

                                        // As for POLYLINE, the closing segment is always a
                                        // straight line.
                                        if (vlp)
                                        {
                                            AddLine(Polyv[1, m], Polyv[2, m], Polyv[1, 1], Polyv[2, 1]);
                                        }
                                    }
                                    else if (n == 0 & line == "ARC")
                                    {
                                        // For ARC, codes 10/20 give the center, 40 the radius, and
                                        // 50 and 51 the start and end angles in degrees. Values
                                        // are not upper-cased here because only numbers are
                                        // parsed.
                                        while (true)
                                        {
                                            n = int.Parse(FileSystem.LineInput(fileNo));
                                            line = FileSystem.LineInput(fileNo);

                                            if (n == 10)
                                            {
                                                VX = double.Parse(line);
                                                bGot[1] = true;
                                            }
                                            else if (n == 20)
                                            {
                                                VY = double.Parse(line);
                                                bGot[2] = true;
                                            }
                                            else if (n == 40)
                                            {
                                                R = double.Parse(line);
                                                bGot[3] = true;
                                            }
                                            else if (n == 50)
                                            {
                                                A1 = double.Parse(line);
                                                bGot[4] = true;
                                            }
                                            else if (n == 51)
                                            {
                                                A2 = double.Parse(line);
                                                bGot[5] = true;
                                            }
                                            else if (n == 0)
                                            {
                                                if (bGot[1] & bGot[2] & bGot[3] & bGot[4] & bGot[5])
                                                {
                                                    VX2 = VX;
                                                    VY2 = VY;
                                                    // AddArc converts the degree angles to radians when
                                                    // it stores them.
                                                    AddArc(VX, VY, R, A1, A2);
                                                    for (i = 1; i <= 4; i++)
                                                    {
                                                        bGot[i] = false;
                                                    }
                                                }
                                                bReadNext = false;
                                                break;
                                            }

                                            // All five values are needed. The arc's remaining
                                            // codes are left for the entity loop to pass over.
                                            if (bGot[1] & bGot[2] & bGot[3] & bGot[4] & bGot[5])
                                            {
                                                break;
                                            }
                                        }

                                        // For example, center (0,0), radius 5, angles 0 and 90
                                        // gives AddArc(0, 0, 5, 0, 90), which stores the angles as
                                        // 0 and π/2.
                                        if (bReadNext)
                                        {
                                            VX2 = VX;
                                            VY2 = VY;
                                            AddArc(VX, VY, R, A1, A2);

                                            for (i = 1; i <= 4; i++)
                                            {
                                                bGot[i] = false;
                                            }
                                        }

                                    }
                                    else if (n == 0 & line == "CIRCLE")
                                    {
                                        // For CIRCLE, only the center (10/20) and radius (40) are
                                        // read. The circle is stored as an arc running the full
                                        // turn.
                                        while (true)
                                        {
                                            n = int.Parse(FileSystem.LineInput(fileNo));
                                            line = FileSystem.LineInput(fileNo);
                                            line = line.ToUpper();

                                            if (n == 10)
                                            {
                                                VX = double.Parse(line);
                                                bGot[1] = true;
                                            }
                                            else if (n == 20)
                                            {
                                                VY = double.Parse(line);
                                                bGot[2] = true;
                                            }
                                            else if (n == 40)
                                            {
                                                R = double.Parse(line);
                                                bGot[3] = true;
                                            }
                                            else if (n == 0)
                                            {
                                                if (bGot[1] & bGot[2] & bGot[3])
                                                {
                                                    A1 = 0f;
                                                    A2 = 360f;
                                                    AddArc(VX, VY, R, A1, A2);
                                                    for (i = 1; i <= 3; i++)
                                                    {
                                                        bGot[i] = false;
                                                    }
                                                }
                                                bReadNext = false;
                                                break;
                                            }
                                            if (bGot[1] & bGot[2] & bGot[3])
                                            {
                                                break;
                                            }
                                        }

                                        if (bReadNext)
                                        {
                                            // Angles of 0 and 360 degrees become 0 and 2π in
                                            // AddArc, so the stored arc closes on itself.
                                            A1 = 0f;
                                            A2 = 360f;
                                            AddArc(VX, VY, R, A1, A2);

                                            for (i = 1; i <= 3; i++)
                                            {
                                                bGot[i] = false;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }

                    // Once the entity section has ended, nothing further in the file is read.
                    if (bEnd)
                    {
                        break;
                    }
                }

                // The redraw and the list refresh happen once, after all entities have been added,
                // rather than per entity.
                mdraw.RefreshDraw();
                if (bShowCList)
                {
                    LList();
                    AList();
                }

                // These show the total line and arc counts, which include anything the model held
                // before the import.
                frm5.label9.Text = iTLN.ToString();
                frm5.label5.Text = iTCN.ToString();

                WaitCursor(false);

                // false signals success to the caller.
                result = false;
                return result;
            }
            catch
            {
                // The exception is discarded. Entities added before the failure stay in the model.
                WaitCursor(false);
                return result;
            }
        }
        #endregion

        /// <summary>線分を追加します。</summary>
        /// <param name="VX1">X座標1</param>
        /// <param name="VY1">Y座標1</param>
        /// <param name="VX2">X座標2</param>
        /// <param name="VY2">Y座標2</param>
        public void AddLine(double VX1, double VY1, double VX2, double VY2)
        {
            // When the table is full, RedimNodes is asked for a larger size. That size is iTLN+1
            // rounded down to a multiple of iCRVmax plus one more block. For example, with a block
            // of 100 and iTLN = 100, the new size is 200.
            if ((iTLN + 1) > iReLN)
            {
                RedimNodes(0, 0, 0, ((iTLN + 1) / iCRVmax) * iCRVmax + iCRVmax, 0, 0, 0);
            }
            // Lines are 1-based. The counter is advanced first, so slot 0 is never written.
            iTLN++;

            dLx1[iTLN] = VX1;
            dLy1[iTLN] = VY1;
            dLx2[iTLN] = VX2;
            dLy2[iTLN] = VY2;
        }

        /// <summary>円弧を追加します。</summary>
        /// <param name="VX1">X座標1</param>
        /// <param name="VY1">Y座標1</param>
        /// <param name="R">半径</param>
        /// <param name="A1">始点角</param>
        /// <param name="A2">終点角</param>
        public void AddArc(double VX1, double VY1, double R, double A1, double A2)
        {

            // Arcs grow the same way as lines, but through RedimNodes' fifth argument, with iReCN
            // as the capacity.
            if ((iTCN + 1) > iReCN)
            {
                RedimNodes(0, 0, 0, 0, ((iTCN + 1) / iCRVmax) * iCRVmax + iCRVmax, 0, 0);
            }
            iTCN++;

            dCntX[iTCN] = VX1;
            dCntY[iTCN] = VY1;
            dRad[iTCN] = R;
            // Angles arrive in degrees and are stored in radians. For example, 270 becomes 3π/2
            // and 360 becomes 2π.
            dAng1[iTCN] = A1 / 180f * Math.PI;
            dAng2[iTCN] = A2 / 180f * Math.PI;
        }

        /// <summary>Tangetを使用して円弧を追加します。</summary>
        /// <param name="VX1">X座標1</param>
        /// <param name="VY1">Y座標1</param>
        /// <param name="VX2">X座標2</param>
        /// <param name="VY2">Y座標2</param>
        /// <param name="TanX">タンジェントの倍率</param>
        public void AddArcT(double VX1, double VY1, double VX2, double VY2, double TanX)
        {
            // A DXF bulge is tan(θ/4), so 4·atan recovers the signed included angle θ, where
            // positive means counter-clockwise from start to end. For example, bulge 1 gives π, a
            // semicircle, and bulge -1 gives -π.
            double ARG = 4 * Math.Atan(TanX);

            // A bulge near zero means a straight segment. A line is added for this segment
            // instead of an arc.
            if (Math.Abs(ARG) < dSmall)
            {
                AddLine(VX1, VY1, VX2, VY2);
                return;
            }

            // The arc table grows here with the same rule as in AddArc.
            if ((iTCN + 1) > iReCN)
            {
                RedimNodes(0, 0, 0, 0, ((iTCN + 1) / iCRVmax) * iCRVmax + iCRVmax, 0, 0);
            }
            iTCN++;

            // r1 is half the chord length. For example, from (0,0) to (2,0), r1 = 1.
            double r1 = 0.5 * Math.Pow((VX1 - VX2) * (VX1 - VX2) + (VY1 - VY2) * (VY1 - VY2), 0.5);

            // In the isosceles triangle formed by the center and the two endpoints, half the chord
            // equals R·sin(|θ|/2). In the example, R = 1 / sin(π/2) = 1.
            dRad[iTCN] = r1 / Math.Sin(Math.Abs(ARG) / 2.0);

            // 中心角の算出
            double theta2;

            // This, like the blocks for A1 and A2, is a hand-written atan2 that yields the
            // direction in [0, 2π). A vertical chord is handled separately so that the division
            // below never has a zero denominator.
            if (Math.Abs(VX2 - VX1) < dSmall)
            {
                if (VY2 > VY1)
                {
                    theta2 = Math.PI / 2.0;
                }
                else
                {
                    theta2 = Math.PI * 1.5;
                }
            }
            else
            {
                // Atan gives values in (-π/2, π/2), which are then shifted by quadrant. For
                // example, dx = -1 and dy = -1 gives π/4 + π = 5π/4, and dx = 1 and dy = -1 gives
                // -π/4 + 2π = 7π/4.
                theta2 = Math.Atan((VY2 - VY1) / (VX2 - VX1));

                if (VX2 - VX1 > 0.0)
                {
                    if (VY2 - VY1 < 0.0)
                    {
                        theta2 = theta2 + 2 * Math.PI;
                    }
                }
                else if (VX2 - VX1 < 0.0)
                {
                    theta2 = theta2 + Math.PI;
                }
            }

            // The triangle's base angle is π/2 - |θ|/2. The center lies at distance R from the
            // start, turned that far to the left of the chord direction for a counter-clockwise
            // arc, or to the right for a clockwise one. For example, (0,0)→(2,0) with bulge 1
            // gives an angle of 0 and a center of (1,0).
            if (ARG > 0)
            {
                dCntX[iTCN] = VX1 + dRad[iTCN] * Math.Cos(Math.PI / 2.0 - Math.Abs(ARG) / 2.0 + theta2);
                dCntY[iTCN] = VY1 + dRad[iTCN] * Math.Sin(Math.PI / 2.0 - Math.Abs(ARG) / 2.0 + theta2);
            }
            else
            {
                dCntX[iTCN] = VX1 + dRad[iTCN] * Math.Cos(theta2 - (Math.PI / 2.0 - Math.Abs(ARG) / 2.0));
                dCntY[iTCN] = VY1 + dRad[iTCN] * Math.Sin(theta2 - (Math.PI / 2.0 - Math.Abs(ARG) / 2.0));
            }

            double A1, A2;

            // A1 is the direction from the center to the start point, in [0, 2π). In the example,
            // the start is at dx = -1 and dy = 0, so A1 = 0 + π = π.
            if (Math.Abs(VX1 - dCntX[iTCN]) < dSmall)
            {
                if (VY1 > dCntY[iTCN])
                {
                    A1 = Math.PI / 2.0;
                }
                else
                {
                    A1 = Math.PI * 1.5;
                }
            }
            else
            {
                A1 = Math.Atan((VY1 - dCntY[iTCN]) / (VX1 - dCntX[iTCN]));

                if (VX1 - dCntX[iTCN] > 0.0)
                {
                    if (VY1 - dCntY[iTCN] < 0.0)
                    {
                        A1 = A1 + 2 * Math.PI;
                    }
                }
                else if (VX1 - dCntX[iTCN] < 0.0)
                {
                    A1 = A1 + Math.PI;
                }
            }

            // A2 is the direction from the center to the end point. In the example, dx = 1 and dy
            // = 0 gives A2 = 0.
            if (Math.Abs(VX2 - dCntX[iTCN]) < dSmall)
            {
                if (VY2 > dCntY[iTCN])
                {
                    A2 = Math.PI / 2.0;
                }
                else
                {
                    A2 = Math.PI * 1.5;
                }
            }
            else
            {
                A2 = Math.Atan((VY2 - dCntY[iTCN]) / (VX2 - dCntX[iTCN]));

                if (VX2 - dCntX[iTCN] > 0.0)
                {
                    if (VY2 - dCntY[iTCN] < 0.0)
                    {
                        A2 = A2 + 2 * Math.PI;
                    }
                }
                else if (VX2 - dCntX[iTCN] < 0.0)
                {
                    A2 = A2 + Math.PI;
                }
            }

            // A clockwise run from start to end covers the same points as a counter-clockwise run
            // from end to start, so for a negative bulge the two angles are swapped.
            if (ARG > 0)
            {
                dAng1[iTCN] = A1;
                dAng2[iTCN] = A2;
            }
            else
            {
                dAng1[iTCN] = A2;
                dAng2[iTCN] = A1;
            }

            // The start angle is kept below 2π.
            if (dAng1[iTCN] >= 2 * Math.PI)
            {
                dAng1[iTCN] = dAng1[iTCN] - 2 * Math.PI;
            }

            if (dAng1[iTCN] < 0.0)
            {
                dAng2[iTCN] = dAng1[iTCN] + 2 * Math.PI;
            }
            if (dAng2[iTCN] > 2 * Math.PI)
            {
                dAng2[iTCN] = dAng2[iTCN] - 2 * Math.PI;
            }
            // An end angle of 0 becomes 2π, so the end never sits at or below zero. The example is
            // stored as π to 2π, the half circle through (1,-1) below the chord, which is where a
            // counter-clockwise run from (0,0) to (2,0) passes.
            if (dAng2[iTCN] <= 0.0)
            {
                dAng2[iTCN] = dAng2[iTCN] + 2 * Math.PI;
            }
        }

        #region "IGESｲﾝﾎﾟｰﾄ"
        /// <summary>IGESファイルのデータ読み込みを行います。</summary>
        /// <param name="fileNo">入力ファイルのナンバー</param>
        public bool bIgesImport(int fileNo)
        {
            // As in bDxfImport, true means failure. Success is set only at the end, and only when
            // every parameter line's sequence number matched its position.
            bool result = true;

            // m counts point and line entries, n counts arc entries, and iPN counts the parameter
            // lines read.
            int i, j, k, m = 0, n = 0, iPN = 0;
            int iMaxN = 100, iMaxLineN = 100, iMaxN1 = 100;
            // S holds the parameter pointers of arcs, D those of points and lines, and P the
            // parameter text indexed by sequence number. All three are 1-based and grow in steps
            // of 100.
            int[] S = new int[iMaxN1 + 1];
            int[] D = new int[iMaxLineN + 1];
            string[] P = new string[iMaxN + 1];
            string line = "", line2 = "";
            string[] s1;
            string iges_data = "";
            string str = "";
            double VX = 0.0f, VY = 0.0f, VX2 = 0.0f, VY2 = 0.0f, VX3 = 0.0f, VY3 = 0.0f, R = 0.0f, A1 = 0.0f, A2 = 0.0f;

            int[] ss;
            string[] p2;
            bool errflag = false;
            // The default delimiter is a comma. It is replaced by the one declared in the global
            // section.
            char splitc = ',';
            bool start_flag = false;

            try
            {
                WaitCursor(true);

                frm1.statusBarPanel4.Text = "ファイルからデータを読み込んでいます...";
                Application.DoEvents();

                BackUPSave("IGESｲﾝﾎﾟｰﾄ");

                // IGES files consist of fixed 80-column lines, and each line is handled according
                // to the section letter in column 73.
                while (FileSystem.EOF(fileNo) != true)
                {
                    line2 = FileSystem.LineInput(fileNo); // Read one line of data from the input file
                    // A line shorter than 73 characters makes Substring throw, which ends the
                    // import through the catch with true.
                    str = line2.Substring(72, 1).ToLower(); // Placed in the 73rd column of data by section label

                    if (str != "s") // The Start section is not read.
                    {
                        if (str == "g" & start_flag == false)
                        {
                            // The global section starts with the parameter delimiter written as a
                            // Hollerith string "1H" plus one character, which is read from index
                            // 2. start_flag stops any later G line from being examined.
                            if (line2.Substring(0, 2).ToLower() == "1h")
                            {
                                splitc = char.Parse(line2.Substring(2, 1));
                                start_flag = true;
                            }
                        }
                        else if (str == "d")
                        {
                            // The first line of a directory entry holds the entity type in columns
                            // 1 to 8 and a pointer to the first line of its parameter data in
                            // columns 9 to 16. Entity types other than 116, 110 and 100 are
                            // ignored.
                            j = int.Parse(line2.Substring(0, 8));
                            if (j == 116)
                            { // Drawing entities point 
                                m += 1;
                                // When m reaches the current limit, D is copied into a larger
                                // array. For example, at m = 100 it grows from 101 to 201 elements
                                // and the limit becomes 200.
                                if (m >= iMaxLineN)
                                {
                                    ss = new int[D.Length];
                                    System.Array.Copy(D, ss, D.Length);
                                    D = new int[iMaxLineN + 101];
                                    System.Array.Copy(ss, D, ss.Length);
                                    iMaxLineN = iMaxLineN + 100;
                                }
                                D[m] = int.Parse(line2.Substring(8, 8));
                            }
                            else if (j == 110)
                            { // Drawing entities LINE
                                m += 1;
                                if (m >= iMaxLineN)
                                {
                                    ss = new int[D.Length];
                                    System.Array.Copy(D, ss, D.Length);
                                    D = new int[iMaxLineN + 101];
                                    System.Array.Copy(ss, D, ss.Length);
                                    iMaxLineN = iMaxLineN + 100;
                                }
                                D[m] = int.Parse(line2.Substring(8, 8));
                            }
                            else if (j == 100)
                            { // Drawing entities arc
                                n += 1;
                                if (n >= iMaxN1)
                                {
                                    ss = new int[S.Length];
                                    System.Array.Copy(S, ss, S.Length);
                                    S = new int[iMaxN1 + 101];
                                    System.Array.Copy(ss, S, ss.Length);
                                    iMaxN1 = iMaxN1 + 100;
                                }
                                S[n] = int.Parse(line2.Substring(8, 8));
                            }
                            // Each directory entry spans two lines, so the second is read and
                            // discarded here. This keeps the main loop aligned on the first line
                            // of the next entry.
                            line = FileSystem.LineInput(fileNo);
                        }
                        else if (str == "p") // Drawing entity parameters
                        {
                            iPN = iPN + 1;
                            if (iPN >= iMaxN)
                            {
                                p2 = new string[P.Length];
                                System.Array.Copy(P, p2, P.Length);
                                P = new string[iMaxN + 101];
                                System.Array.Copy(p2, P, p2.Length);
                                iMaxN = iMaxN + 100;
                            }
                            // The sequence number in columns 74 to 80 becomes the index, and the
                            // text in columns 1 to 64 is stored there. This lets the directory
                            // pointers index P directly.
                            j = int.Parse(line2.Substring(73, 7));
                            P[j] = line2.Substring(0, 64).Trim();
                            // A sequence number that differs from the running count sets errflag.
                            // Geometry is still imported, but the method then returns true.
                            if (j != iPN)
                            {
                                errflag = true;
                            }
                        }
                        else if (str == "t") // Terminate section
                        {
                            // The terminate section ends the read, so no lines after it are
                            // examined.
                            break;
                        }
                    }
                }

                // Points and lines are resolved only after all sections are read, because their
                // parameter lines follow the directory section in the file.
                for (i = 1; i <= m; i++)
                {
                    iges_data = P[D[i]];
                    // The first field of a parameter record is the entity type, and it selects the
                    // field count needed below.
                    s1 = iges_data.Split(splitc);

                    j = int.Parse(s1[0]);
                    // s1 is not re-split inside this loop, so the test sees only the first line's
                    // field count. Either the loop stops at once, or up to eight following P lines
                    // (no further than iPN) are appended. Text appended from later records only
                    // affects fields after the ones used.
                    for (k = 1; k <= 8; k++)
                    {
                        if (j == 116)
                        { // for points
                            if (s1.Length > 6)
                            {
                                break;
                            }
                            else
                            {
                                if (D[i] + k <= iPN)
                                {
                                    iges_data = iges_data + P[D[i] + k];
                                }
                            }
                        }
                        else if (j == 110)
                        { // LINE
                            if (s1.Length > 8)
                            {
                                break;
                            }
                            else
                            {
                                if (D[i] + k <= iPN)
                                {
                                    iges_data = iges_data + P[D[i] + k];
                                }
                            }
                        }
                    }

                    // The record is split again, now including any appended lines.
                    s1 = iges_data.Split(splitc);
                    if (j == 116)
                    { // for points
                        // Entity 116 has x, y and z at fields 1, 2 and 3. Z is ignored, and the
                        // point is stored as a zero-length line.
                        VX = double.Parse(s1[1]);
                        VY = double.Parse(s1[2]);
                        AddLine(VX, VY, VX, VY);
                    }
                    else if (j == 110)
                    { // LINE
                        // Entity 110 has x1, y1, z1, x2, y2 and z2 at fields 1 to 6, so the Z
                        // fields 3 and 6 are skipped.
                        VX = double.Parse(s1[1]);
                        VY = double.Parse(s1[2]);
                        VX2 = double.Parse(s1[4]);
                        VY2 = double.Parse(s1[5]);
                        AddLine(VX, VY, VX2, VY2);
                    }
                }

                // Arcs are resolved after points and lines, so their records are read using the
                // same P table.
                for (i = 1; i <= n; i++)
                {
                    iges_data = P[S[i]];

                    s1 = iges_data.Split(splitc);
                    // Unlike the loop above, this one re-splits after each append. It stops once
                    // the record has more than nine fields, or after nine following lines.
                    for (j = 1; j <= 9; j++)
                    {
                        if (s1.Length > 9)
                        {
                            break;
                        }
                        else
                        {
                            if (S[i] + j <= iPN)
                            {
                                iges_data = iges_data + P[S[i] + j];
                                s1 = iges_data.Split(splitc);
                            }
                        }
                    }

                    // The end point's y is the arc's last parameter, so it is followed by the record
                    // delimiter ";" when no further fields come after it.
                    s1 = iges_data.Split(splitc, ';');
                    // Entity 100 has field 1 as the Z depth, fields 2 and 3 as the center, 4 and 5
                    // as the start point, and 6 and 7 as the end point.
                    VX = double.Parse(s1[2]);
                    VY = double.Parse(s1[3]);
                    VX2 = double.Parse(s1[4]);
                    VY2 = double.Parse(s1[5]);
                    VX3 = double.Parse(s1[6]);
                    VY3 = double.Parse(s1[7]);
                    // The radius is taken from the center to the start point only, and the end
                    // point is not used for it.
                    R = Math.Pow(Math.Pow(VX - VX2, 2) + Math.Pow(VY - VY2, 2), 0.5);
                    // A zero radius is replaced by dSmall, so a degenerate arc is still stored
                    // with a positive radius.
                    if (Math.Abs(R) < dSmall)
                    {
                        R = dSmall;
                    }

                    // The start angle is found from the center with the same quadrant mapping as
                    // in AddArcT, giving a value in [0, 2π). For example, center (0,0) and start
                    // (0,5) is vertical and upward, so A1 = π/2.
                    if (Math.Abs(VX2 - VX) < dSmall)
                    {
                        if (VY2 > VY)
                        {
                            A1 = Math.PI / 2.0;
                        }
                        else
                        {
                            A1 = Math.PI * 1.5;
                        }
                    }
                    else
                    {
                        A1 = Math.Atan((VY2 - VY) / (VX2 - VX));

                        if (VX2 - VX > 0.0)
                        {
                            if (VY2 - VY < 0.0)
                            {
                                A1 = A1 + 2 * Math.PI;
                            }
                        }
                        else if (VX2 - VX < 0.0)
                        {
                            A1 = A1 + Math.PI;
                        }
                    }

                    // For example, an end point of (-5,0) gives atan(0) = 0 plus π, so A2 = π and
                    // the arc runs from π/2 to π.
                    if (Math.Abs(VX3 - VX) < dSmall)
                    {
                        if (VY3 > VY)
                        {
                            A2 = Math.PI / 2.0;
                        }
                        else
                        {
                            A2 = Math.PI * 1.5;
                        }
                    }
                    else
                    {
                        A2 = Math.Atan((VY3 - VY) / (VX3 - VX));

                        if (VX3 - VX > 0.0)
                        {
                            if (VY3 - VY < 0.0)
                            {
                                A2 = A2 + 2 * Math.PI;
                            }
                        }
                        else if (VX3 - VX < 0.0)
                        {
                            A2 = A2 + Math.PI;
                        }
                    }

                    // The angles are already in radians, so AddArcIGES is used here instead of
                    // AddArc, which would convert from degrees.
                    AddArcIGES(VX, VY, R, A1, A2);
                }

                mdraw.RefreshDraw();
                if (bShowCList)
                {
                    LList();
                    AList();
                }

                frm5.label9.Text = iTLN.ToString();
                frm5.label5.Text = iTCN.ToString();

                WaitCursor(false);

                // A sequence number mismatch leaves result true even though all the entities were
                // added.
                if (!errflag) result = false;
                return result;

            }
            catch
            {
                WaitCursor(false);
                // Entities added before the exception remain in the model.
                result = true;
                return result;
            }
        }

        /// <summary>円弧を追加します。</summary>
        /// <param name="VX1">X座標1</param>
        /// <param name="VY1">Y座標1</param>
        /// <param name="R">半径</param>
        /// <param name="A1">始点角</param>
        /// <param name="A2">終点角</param>
        public void AddArcIGES(double VX1, double VY1, double R, double A1, double A2)
        {

            // This grows the arc table like AddArc, but stores the angles unchanged, since callers
            // pass radians.
            if ((iTCN + 1) > iReCN)
            {
                RedimNodes(0, 0, 0, 0, ((iTCN + 1) / iCRVmax) * iCRVmax + iCRVmax, 0, 0);
            }
            iTCN++;

            dCntX[iTCN] = VX1;
            dCntY[iTCN] = VY1;
            dRad[iTCN] = R;
            dAng1[iTCN] = A1;
            dAng2[iTCN] = A2;
        }
        #endregion

        /// <summary>BitMapファイルを保存します。</summary>
        /// <param name="TotalN">データ出力の保存時数</param>
        /// <param name="NN">連番</param>
        /// <param name="BmpType">ファイルの種類</param>
        /// <param name="fname">ファイル名</param>
        /// <param name="dirname">ディレクトリ名</param>
        public void BMPDump(int TotalN, int NN, int BmpType, string fname, string dirname)
        {
            int i;
            string type = ".bmp";
            string ext = "";

            // The number of digits comes from TotalN. For example, TotalN = 250 gives 3, so frame
            // 7 is written as "007" and names sort in order.
            if (TotalN < 10)
            {
                i = 1;
            }
            else if (TotalN < 100)
            {
                i = 2;
            }
            else if (TotalN < 1000)
            {
                i = 3;
            }
            else if (TotalN < 10000)
            {
                i = 4;
            }
            else if (TotalN < 100000)
            {
                i = 5;
            }
            else
            {
                i = 6;
            }

            try
            {
                // BmpType 1 to 7 selects the extension. Any other value leaves ".bmp" but matches
                // none of the Save branches, so nothing is written.
                if (BmpType == 1)
                {
                    type = ".bmp";
                }
                else if (BmpType == 2)
                {
                    type = ".jpg";
                }
                else if (BmpType == 3)
                {
                    type = ".gif";
                }
                else if (BmpType == 4)
                {
                    type = ".png";
                }
                else if (BmpType == 5)
                {
                    type = ".wmf";
                }
                else if (BmpType == 6)
                {
                    type = ".emf";
                }
                else if (BmpType == 7)
                {
                    type = ".tif";
                }

                // This throws on an empty dirname. The empty catch then silently skips the save.
                // Image.Save hands the path to GDI+ as it is, so the folder is joined with the
                // system's own separator, in place of a "\" or "/" it may end in.
                if (dirname.Substring(dirname.Length - 1, 1) != Path.DirectorySeparatorChar.ToString())
                {
                    // For example, "C:/out/" ends with "/", so it becomes "C:/out" followed by the
                    // system separator.
                    dirname = dirname.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                }

                // Only the listed extensions are stripped, which also drops any folder part of
                // fname. For example, "model.mdl" becomes "model", while a name with any other
                // extension is kept whole.
                ext = Path.GetExtension(fname).ToLower();
                if (ext == ".bmp" | ext == ".jpg" | ext == ".gif" | ext == ".png" | ext == ".wmf" |
                    ext == ".emf" | ext == ".tif" | ext == ".txt" | ext == ".mdl" | ext == ".out" |
                    ext == ".dat" | ext == ".t19" | ext == ".dxf" | ext == ".igs" | ext == ".iges")
                {
                    fname = Path.GetFileNameWithoutExtension(fname);
                }
                fname = dirname + fname;

                if (fname != "")
                {
                    // For example, dirname "C:\out", fname "model.mdl", NN 7, TotalN 250 and
                    // BmpType 4 give "C:\out\model_007.png".
                    fname = fname + "_" + NN.ToString().PadLeft(i, '0') + type;
                    if (BmpType == 1)
                    {
                        // This saves whatever image the main form's picture box holds at the time.
                        // If it has no image, the call throws and the catch skips the save.
                        frm1.pictureBox1.Image.Save(fname, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                    else if (BmpType == 2)
                    {
                        frm1.pictureBox1.Image.Save(fname, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    else if (BmpType == 3)
                    {
                        frm1.pictureBox1.Image.Save(fname, System.Drawing.Imaging.ImageFormat.Gif);
                    }
                    else if (BmpType == 4)
                    {
                        frm1.pictureBox1.Image.Save(fname, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    else if (BmpType == 5)
                    {
                        frm1.pictureBox1.Image.Save(fname, System.Drawing.Imaging.ImageFormat.Wmf);
                    }
                    else if (BmpType == 6)
                    {
                        frm1.pictureBox1.Image.Save(fname, System.Drawing.Imaging.ImageFormat.Emf);
                    }
                    else if (BmpType == 7)
                    {
                        frm1.pictureBox1.Image.Save(fname, System.Drawing.Imaging.ImageFormat.Tiff);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
