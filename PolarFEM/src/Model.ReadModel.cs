/*
 * Loads a model file, plus its stored results when results is true, from Visual Basic FileSystem
 * file number fileNo into the shared state V and the open forms. It clears flags, counts and
 * controls, then reads line by line. A line starting with a section keyword hands control to that
 * section's handler, which reads its own data lines, and a per-section bool keeps any section from
 * being read twice. Some version values end the read early. Afterwards it derives whole-file
 * values and updates lists, drawing, path, title and language; one catch either restores the
 * backup or keeps the model without results.
 */
using Microsoft.VisualBasic;
namespace PolarFEM
{
	public partial class Model : V
	{
		public bool bReadModel(int fileNo, bool results)
		{
			// Shows the wait cursor; every return below, including the early ones, first turns it
			// back off with WaitCursor(false, 0).
			WaitCursor(true, 0);
			frm1.statusBarPanel4.Text = "ファイルからデータを読み込んでいます...";
			// DoEvents lets the status bar text repaint before the long, blocking read starts.
			System.Windows.Forms.Application.DoEvents();
			// iVersion stays 0 until a version section is read, so earlier lines are not
			// lowercased and not checked against the version thresholds.
			int iVersion = 0;
			// i counts every line consumed, by the loop and by the section handlers, so after an
			// exception it holds the 1-based number of the last line requested and goes into the
			// error message; 0 means nothing was read.
			int i = 0, j, k, l;
			int iLen = 0;
			// iLastYougo starts as the current V.iYougo and is replaced only by the optional fifth
			// field of the parameter section; it is applied at the end only if it differs.
			int iLastYougo = V.iYougo;
			bool b = false;
			string s = "";
			string t = "";
			int max2;
			int ig, jg, ip, jp, ie;
			// One flag per section: a handler runs only while its flag is false and sets it when
			// done, so a repeated header later in the file is skipped.
			bool bF = false, bT = false, bN = false, bP = false;
			bool BI = false, BC = false, BA = false, BB = false;
			bool BM = false, BK = false, Btmat = false, BE = false;
			bool BO = false, BP = false, DATI = false, BD = false;
			bool BH = false, BF = false, DATN = false, DATG = false;
			bool BadH = false, BadG = false, BLIN = false, BARC = false;
			bool Bst = false, Bsi = false, BIS = false, BStatic = false;
			bool Bdy = false, BVout = false, BAUT = false, Bei = false;
			bool BUU = false, BStrain = false, BStress = false, BOTemp = false;
			bool BND = false, BPO = false, BEigen = false, BDyn = false;
			bool BTrans = false, BHarm = false, BIterU = false, BIterT = false;
			bool Bn = false, Bt = false, Bg = false;
			// bModel becomes true once version, maximum, parameter, coordinate and connectivity
			// have all been read; the catch uses it to choose between restoring the backup and
			// keeping the model without results.
			bool bModel = false;
			int itemp, jtemp, ktemp;
			double dtemp;

			try
			{
				// All section flags are cleared again inside the try so the parse starts with no
				// section marked as read.
				iVersion = 0;
				bF = false;
				bT = false;
				bN = false;
				bP = false;
				BI = false;
				BC = false;
				BA = false;
				BB = false;
				BM = false;
				BK = false;
				Btmat = false;
				BE = false;
				BO = false;
				BP = false;
				DATI = false;
				BD = false;
				BH = false;
				BF = false;
				DATN = false;
				DATG = false;
				BadH = false;
				BadG = false;
				BLIN = false;
				BARC = false;
				Bst = false;
				Bsi = false;
				BIS = false;
				BStatic = false;
				Bdy = false;
				BVout = false;
				BAUT = false;
				Bei = false;
				BUU = false;
				BStrain = false;
				BStress = false;
				BOTemp = false;
				BND = false;
				BPO = false;
				BEigen = false;
				BDyn = false;
				BTrans = false;
				BHarm = false;
				BIterU = false;
				BIterT = false;
				Bn = false;
				Bt = false;
				Bg = false;
				// Heat, piezo and polar switches are cleared together with their check boxes, and
				// any highlighted background goes back to the system control color, so settings
				// from the previous model do not carry over; a static or output section sets them
				// again.
				V.bHeatCalc = false;
				frm3.checkBox1.Checked = false;
				if (frm3.checkBox1.BackColor != System.Drawing.SystemColors.Control)
				{
					frm3.checkBox1.BackColor = System.Drawing.SystemColors.Control;
				}
				V.bPiezoCalc = false;
				frm3.checkBox2.Checked = false;
				if (frm3.checkBox2.BackColor != System.Drawing.SystemColors.Control)
				{
					frm3.checkBox2.BackColor = System.Drawing.SystemColors.Control;
				}
				V.bPolarCalc = false;
				frm3.checkBox4.Checked = false;
				if (frm3.checkBox4.BackColor != System.Drawing.SystemColors.Control)
				{
					frm3.checkBox4.BackColor = System.Drawing.SystemColors.Control;
				}
				frm3.checkBox5.Checked = false;
				if (frm3.checkBox5.BackColor != System.Drawing.SystemColors.Control)
				{
					frm3.checkBox5.BackColor = System.Drawing.SystemColors.Control;
				}
				frm3.checkBox10.Checked = false;
				if (frm3.checkBox10.BackColor != System.Drawing.SystemColors.Control)
				{
					frm3.checkBox10.BackColor = System.Drawing.SystemColors.Control;
				}
				frm3.checkBox7.Checked = false;
				if (frm3.checkBox7.BackColor != System.Drawing.SystemColors.Control)
				{
					frm3.checkBox7.BackColor = System.Drawing.SystemColors.Control;
				}
				frm3.checkBox23.Checked = false;
				if (frm3.checkBox23.BackColor != System.Drawing.SystemColors.Control)
				{
					frm3.checkBox23.BackColor = System.Drawing.SystemColors.Control;
				}
				// External-DLL settings return to defaults (interval 5, empty paths, function
				// index 1) and frm16 shows the same defaults; an extdll section overwrites them.
				V.bExtDll = false;
				V.bVWout = false;
				V.iVWout = 5;
				V.strVWout = "";
				V.strEXTE = "";
				V.iPolarF = 1;
				frm16.checkBox1.Checked = false;
				if (frm16.checkBox1.BackColor != System.Drawing.SystemColors.Control)
				{
					frm16.checkBox1.BackColor = System.Drawing.SystemColors.Control;
				}
				frm16.textBox12.Text = "5";
				frm16.textBox11.Text = "";
				frm16.textBox13.Text = "";
				frm16.comboBox1.Text = "PolarF1";
				frm16.checkBox2.Checked = false;
				if (frm16.checkBox2.BackColor != System.Drawing.SystemColors.Control)
				{
					frm16.checkBox2.BackColor = System.Drawing.SystemColors.Control;
				}
				// A frm17 value and its label are cleared only when that label's text color is not
				// Aqua, so entries shown in Aqua survive the load; the radio button and check
				// boxes are reset only when none of the four labels is Aqua.
				frm17.label7.Text = "";
				if (frm17.label13.ForeColor != System.Drawing.Color.Aqua)
				{
					frm17.label9.Text = "";
					frm17.label13.Text = "";
				}
				if (frm17.label15.ForeColor != System.Drawing.Color.Aqua)
				{
					frm17.label10.Text = "";
					frm17.label15.Text = "";
				}
				if (frm17.label16.ForeColor != System.Drawing.Color.Aqua)
				{
					frm17.label11.Text = "";
					frm17.label16.Text = "";
				}
				if (frm17.label17.ForeColor != System.Drawing.Color.Aqua)
				{
					frm17.label12.Text = "";
					frm17.label17.Text = "";
				}
				if (frm17.label13.ForeColor != System.Drawing.Color.Aqua & frm17.label15.ForeColor != System.Drawing.Color.Aqua & frm17.label16.ForeColor != System.Drawing.Color.Aqua & frm17.label17.ForeColor != System.Drawing.Color.Aqua)
				{
					frm17.radioButton1.PerformClick();
					frm17.checkBox1.Checked = true;
					frm17.checkBox2.Checked = true;
				}
				// The harmonic plot bitmap, if one exists, is painted black and reassigned to the
				// picture box; the Graphics object is disposed right after, and any drawing
				// exception is swallowed so it cannot abort the load.
				try
				{
					if (frm3.harmbmp != null)
					{
						frm3.grfx = System.Drawing.Graphics.FromImage(frm3.harmbmp);
						frm3.grfx.Clear(System.Drawing.Color.Black);
						frm3.pictureBox1.Image = frm3.harmbmp;
						frm3.grfx.Dispose();
					}
				}
				catch
				{
				}
				// frm3 label colors go back to black before any result is read.
				frm3.label110.ForeColor = System.Drawing.Color.Black;
				frm3.label111.ForeColor = System.Drawing.Color.Black;
				frm3.label112.ForeColor = System.Drawing.Color.Black;
				frm3.label117.ForeColor = System.Drawing.Color.Black;
				frm3.label119.ForeColor = System.Drawing.Color.Black;
				frm3.label115.BackColor = System.Drawing.Color.Black;
				frm3.label116.BackColor = System.Drawing.Color.Black;
				// A running dynamic or eigenmode animation is stopped through its form's BreakFlag
				// before the arrays it draws from are reallocated by the sections below.
				if (V.bShowDyn)
				{
					V.bAnime = false;
					frm14.BreakFlag = true;
					frm4.textBox9.Text = "0";
				}
				if (V.bShowEigen)
				{
					V.bAnime = false;
					frm12.BreakFlag = true;
					frm4.textBox9.Text = "0";
				}
				// f_Plot becomes true when any result section is read; if it stays false, the
				// result node and element counts are zeroed after the loop.
				bool f_Plot = false;
				calc.ResetFlag();
				// The result counts iCalcNE1/iCalcNP1 and iCalcNE2/iCalcNP2 start at 0 and are set
				// only by an output section whose first or second field is 1.
				V.iCalcNE1 = 0;
				V.iCalcNP1 = 0;
				V.iCalcNE2 = 0;
				V.iCalcNP2 = 0;
				// iCType and iCMType start at 0 with the first element-type radio button; the
				// parameter section sets iCMType and, when results are read, iCType copies it.
				V.iCType = 0;
				V.iCMType = 0;
				frm3.radioButton1.Checked = true;
				V.strTitle1 = "";
				V.strTitle2 = "";
				// Polarization and constant-field flags start off; a polar, static or output
				// section turns them on.
				V.bPolarSet = false;
				frm3.label33.BackColor = System.Drawing.SystemColors.Control;
				V.bConstEFlag = false;
				frm3.label20.BackColor = System.Drawing.SystemColors.Control;
				V.bHexpFlag = false;
				V.bAFlag = false;
				V.bTAFlag = false;
				frm3.button12.PerformClick();
				// The fifteen eigenvalue labels are emptied; an eigen result section refills one
				// per mode, up to fifteen.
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
				frm3.label73.Text = "0";
				frm3.label100.Text = "0";
				frm3.label114.Text = "0";
				// The iteration count and the shown step go back to 0, and the eigen and dynamic
				// calculated flags are cleared before any result header is read.
				V.iIterSet = 0;
				V.iPostIter = 0;
				frm4.textBox9.Text = "0";
				V.bCalcEigen = false;
				V.bCalcDyn = false;
				V.bScalarDef = false;
				V.bScalarTemp = false;
				// The infinite-element coefficient box shows 1 unless an infcoeff section follows.
				frm2.textBox49.Text = "1";
				frm1.statusBarPanel4.Text = "ファイルからデータを読み込んでいます...";
				System.Windows.Forms.Application.DoEvents();
				// Main parse loop: each pass reads one header candidate into s and tests it
				// against every keyword in turn. A matching handler reads its data lines itself,
				// so the next pass starts after that section; lines that match no keyword are read
				// and ignored.
				while (!Microsoft.VisualBasic.FileSystem.EOF(fileNo))
				{
					i++;
					s = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
					iLen = s.Length;
					// From format 410 on, a line starting with an ASCII letter is lowercased so
					// headers match in any case; data lines read inside handlers are left as they
					// are. Older formats need lowercase headers.
					if (iVersion >= 410 & iLen > 0)
					{
						t = s.Substring(0, 1);
						if (t == "a" | t == "b" | t == "c" | t == "d" | t == "e" | t == "f" | t == "g" | t == "h" | t == "i" | t == "j" | t == "k" | t == "l" | t == "m" | t == "n" | t == "o" | t == "p" | t == "q" | t == "r" | t == "s" | t == "t" | t == "u" | t == "v" | t == "w" | t == "x" | t == "y" | t == "z" | t == "A" | t == "B" | t == "C" | t == "D" | t == "E" | t == "F" | t == "G" | t == "H" | t == "I" | t == "J" | t == "K" | t == "L" | t == "M" | t == "N" | t == "O" | t == "P" | t == "Q" | t == "R" | t == "S" | t == "T" | t == "U" | t == "V" | t == "W" | t == "X" | t == "Y" | t == "Z")
						{
							s = s.ToLower();
						}
					}
					//file fomat version check
					if (iLen >= 7 & !bF && (string.Compare(s.Substring(0, 1), "v") == 0 | string.Compare(s.Substring(0, 1), "V") == 0) & (string.Compare(s.Substring(1, 1), "e") == 0 | string.Compare(s.Substring(1, 1), "E") == 0) & (string.Compare(s.Substring(2, 1), "r") == 0 | string.Compare(s.Substring(2, 1), "R") == 0) & (string.Compare(s.Substring(3, 1), "s") == 0 | string.Compare(s.Substring(3, 1), "S") == 0) & (string.Compare(s.Substring(4, 1), "i") == 0 | string.Compare(s.Substring(4, 1), "I") == 0) & (string.Compare(s.Substring(5, 1), "o") == 0 | string.Compare(s.Substring(5, 1), "O") == 0) & (string.Compare(s.Substring(6, 1), "n") == 0 | string.Compare(s.Substring(6, 1), "N") == 0))
					{
						// The version keyword is matched letter by letter in either case because
						// lowercasing is not active yet; the next line must be an integer, and
						// anything else throws into the catch.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						iVersion = int.Parse(ChL);
						// Formats older than 350 are rejected: the backup model is restored and
						// redrawn, and true is returned.
						if (iVersion < 350)
						{
							b = true;
							LampOff();
							ModeReset();
							BackUPRestore(true);
							V.bViewRedraw = true;
							mdraw.RefreshDraw();
							V.bViewRedraw = false;
							WaitCursor(false, 0);
							return b;
						}
						else if (iVersion >= 1000 & iVersion < 2000)
						{
							// Versions 1000 to 1999 mark a 2D plot file; the rest of the file,
							// from the current position, is read by bReadPlot2D and its result is
							// returned unchanged.
							b = bReadPlot2D(fileNo);
							WaitCursor(false, 0);
							return b;
						}
						else
						{
							// Any other version is accepted as a model file and counts toward
							// bModel.
							bF = true;
						}
					}
					//title
					if (iLen >= 5 & !bT && string.Compare(s.Substring(0, 5), "title") == 0)
					{
						// Title: the next two fields are read with FileSystem.Input, one delimited
						// field each, into strTitle1 and strTitle2; both are shown in frm6 at the
						// end.
						string ch = "";
						i++;
						Microsoft.VisualBasic.FileSystem.Input(fileNo, ref ch);
						V.strTitle1 = ch;
						i++;
						Microsoft.VisualBasic.FileSystem.Input(fileNo, ref ch);
						V.strTitle2 = ch;
						bT = true;
					}
					//parameter
					if (iLen >= 7 & !bN && string.Compare(s.Substring(0, 7), "maximum") == 0)
					{
						// Maximum: the next line needs at least seven comma-separated integers;
						// they are parsed as the sizes handed to RedimNodes after ClearDim and
						// ClearResults. Fewer fields throw an index exception into the catch.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] strTemp = ChL.Split(',');
						j = int.Parse(strTemp[0]);
						k = int.Parse(strTemp[1]);
						l = int.Parse(strTemp[2]);
						int max1 = int.Parse(strTemp[3]);
						max2 = int.Parse(strTemp[4]);
						int Fmax = int.Parse(strTemp[5]);
						int Tmax = int.Parse(strTemp[6]);
						Fmax = V.iReSub;
						ClearDim();
						ClearResults();
						RedimNodes(j, k, l, max1, max2, Fmax, Tmax);
						bN = true;
					}
					//paramter
					if (iLen >= 9 & !bP && string.Compare(s.Substring(0, 9), "parameter") == 0)
					{
						// Parameter: node count, element count, element type code, display scale
						// and an optional language index.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] strTemp = ChL.Split(',');
						int m = int.Parse(strTemp[2]);
						// The type code picks iCMType from its last digit and the order from the
						// twenties: 0 and 10 give type 0, 1 and 11 type 1, 2 and 12 type 2, all
						// first order; 20, 21 and 22 give the same types in second order. For
						// example 21 sets iCMType 1 and bOrder2nd true. Any other code leaves both
						// values unchanged.
						if (m == 0 | m == 10)
						{
							V.iCMType = 0;
							V.bOrder2nd = false;
						}
						else if (m == 1 | m == 11)
						{
							V.iCMType = 1;
							V.bOrder2nd = false;
						}
						else if (m == 2 | m == 12)
						{
							V.iCMType = 2;
							V.bOrder2nd = false;
						}
						else if (m == 20)
						{
							V.iCMType = 0;
							V.bOrder2nd = true;
						}
						else if (m == 21)
						{
							V.iCMType = 1;
							V.bOrder2nd = true;
						}
						else if (m == 22)
						{
							V.iCMType = 2;
							V.bOrder2nd = true;
						}
						// Only the bare codes 0, 1 and 2 set BPO; when results are read, BPO makes
						// the output section ask the user before accepting them.
						if (m == 0 | m == 1 | m == 2)
						{
							BPO = true;
						}
						// frm2 shows the element order and frm3 the element type chosen above.
						if (!V.bOrder2nd)
						{
							frm2.radioButton1.Checked = true;
						}
						else
						{
							frm2.radioButton2.Checked = true;
						}
						if (V.iCMType == 0)
						{
							frm3.radioButton1.Checked = true;
						}
						else if (V.iCMType == 1)
						{
							frm3.radioButton2.Checked = true;
						}
						else if (V.iCMType == 2)
						{
							frm3.radioButton3.Checked = true;
						}
						V.iNP = int.Parse(strTemp[0]);
						V.iNE = int.Parse(strTemp[1]);
						// When the count exceeds the current capacity V.iReNP, capacity grows to
						// the next multiple of V.iNPEmax strictly above it: with a block of 500,
						// 1230 / 500 * 500 + 500 = 1500, and an exact 1000 also becomes 1500,
						// because integer division drops the remainder.
						if (V.iNP > V.iReNP)
						{
							max2 = V.iNP / (V.iNPEmax) * V.iNPEmax + V.iNPEmax;
							RedimNodes(max2, 0, 0, 0, 0, 0, 0);
						}
						// The element count is checked the same way, and the larger size goes in
						// RedimNodes' second argument.
						if (V.iNE > V.iReNP)
						{
							max2 = V.iNE / (V.iNPEmax) * V.iNPEmax + V.iNPEmax;
							RedimNodes(0, max2, 0, 0, 0, 0, 0);
						}
						// A display scale below V.dSmall, including zero or a negative value, is
						// replaced by 1.
						V.dVScale = double.Parse(strTemp[3]);
						if (V.dVScale < V.dSmall)
						{
							V.dVScale = 1;
						}
						// Files with only four fields carry no language index, so iLastYougo keeps
						// the current setting.
						if (strTemp.Length > 4)
						{
							iLastYougo = int.Parse(strTemp[4]);
						}
						bP = true;
					}
					//COORDINATE
					if (iLen >= 10 & !BI && string.Compare(s.Substring(0, 10), "coordinate") == 0)
					{
						// Coordinate: V.iNP lines of node id, x and y. Each line carries its own
						// id, so lines may come in any order; an id beyond the arrays throws into
						// the catch. V.iNP comes from the parameter section, which must precede
						// this one.
						for (l = 1; l <= V.iNP; l++)
						{
							i++;
							string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.dXX[k] = double.Parse(strTemp[1]);
							V.dYY[k] = double.Parse(strTemp[2]);
						}
						BI = true;
					}
					//CONNECTIVITY
					if (iLen >= 12 & !BC && string.Compare(s.Substring(0, 12), "connectivity") == 0)
					{
						// Connectivity: V.iNE lines of element id followed by 4 node ids, or 8
						// when bOrder2nd is set, so the parameter section must come first.
						for (l = 1; l <= V.iNE; l++)
						{
							i++;
							string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							if (!V.bOrder2nd)
							{
								V.iINode[1, k] = int.Parse(strTemp[1]);
								V.iINode[2, k] = int.Parse(strTemp[2]);
								V.iINode[3, k] = int.Parse(strTemp[3]);
								V.iINode[4, k] = int.Parse(strTemp[4]);
							}
							else
							{
								V.iINode[1, k] = int.Parse(strTemp[1]);
								V.iINode[2, k] = int.Parse(strTemp[2]);
								V.iINode[3, k] = int.Parse(strTemp[3]);
								V.iINode[4, k] = int.Parse(strTemp[4]);
								V.iINode[5, k] = int.Parse(strTemp[5]);
								V.iINode[6, k] = int.Parse(strTemp[6]);
								V.iINode[7, k] = int.Parse(strTemp[7]);
								V.iINode[8, k] = int.Parse(strTemp[8]);
							}
						}
						BC = true;
					}
					//Property
					if (iLen >= 8 & !BB && string.Compare(s.Substring(0, 8), "property") == 0)
					{
						// Property: one line per element with element id, structural material id,
						// a material value, thermal id and piezo id. The three counters count
						// elements whose id is nonzero; 10 elements of which 4 have a thermal id
						// give iNNT 4.
						V.iNNM = 0;
						V.iNNT = 0;
						V.iNNP = 0;
						for (l = 1; l <= V.iNE; l++)
						{
							i++;
							string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.iMatM[k] = int.Parse(strTemp[1]);
							// A material id beyond V.iReNM grows the material arrays to the next
							// multiple of V.iMATmax above it before the id is used as an index.
							if (V.iMatM[k] > V.iReNM)
							{
								max2 = V.iMatM[k] / (V.iMATmax) * V.iMATmax + V.iMATmax;
								RedimNodes(0, 0, max2, 0, 0, 0, 0);
							}
							// The third field is stored in dBB for that material only when its
							// magnitude exceeds V.dSmall, so a zero leaves an earlier value in
							// place.
							if (System.Math.Abs(double.Parse(strTemp[2])) > V.dSmall)
							{
								V.dBB[V.iMatM[k]] = double.Parse(strTemp[2]);
							}
							V.iMatD[k] = int.Parse(strTemp[3]);
							V.iMatP[k] = int.Parse(strTemp[4]);
							if (V.iMatM[k] != 0)
							{
								V.iNNM++;
							}
							if (V.iMatD[k] != 0)
							{
								V.iNNT++;
							}
							if (V.iMatP[k] != 0)
							{
								V.iNNP++;
							}
						}
						BB = true;
					}
					//Element_Property
					if (iLen >= 10 & !BA && string.Compare(s.Substring(0, 10), "e_property") == 0)
					{
						// e_property has the same per-element layout without the material value
						// column and does not grow the material arrays, so its ids must already
						// fit.
						V.iNNM = 0;
						V.iNNT = 0;
						V.iNNP = 0;
						for (l = 1; l <= V.iNE; l++)
						{
							i++;
							string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.iMatM[k] = int.Parse(strTemp[1]);
							V.iMatD[k] = int.Parse(strTemp[2]);
							V.iMatP[k] = int.Parse(strTemp[3]);
							if (V.iMatM[k] != 0)
							{
								V.iNNM++;
							}
							if (V.iMatD[k] != 0)
							{
								V.iNNT++;
							}
							if (V.iMatP[k] != 0)
							{
								V.iNNP++;
							}
						}
						BA = true;
					}
					//表1
					if (iLen >= 8 & !BK && string.Compare(s.Substring(0, 8), "material") == 0)
					{
						// Material: a count, then one line per material with id and three values
						// for dEE, dPP and dHH. iIDMatM marks the id as defined for the post-loop
						// scan, and the first id read is shown in frm2.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNMatM = int.Parse(ChL);
						for (l = 1; l <= V.iNMatM; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							if (k > V.iReNM)
							{
								max2 = k / (V.iMATmax) * V.iMATmax + V.iMATmax;
								RedimNodes(0, 0, max2, 0, 0, 0, 0);
							}
							V.dEE[k] = double.Parse(strTemp[1]);
							V.dPP[k] = double.Parse(strTemp[2]);
							V.dHH[k] = double.Parse(strTemp[3]);
							V.iIDMatM[k] = 1;
							if (l == 1)
							{
								frm2.textBox18.Text =  k.ToString();
							}
						}
						BK = true;
					}
					//表2
					if (iLen >= 10 & !BM && string.Compare(s.Substring(0, 10), "m_material") == 0)
					{
						// m_material adds dBB and dMM to each line, plus two dCKM values read only
						// when the line has more than six fields.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNMatM = int.Parse(ChL);
						for (l = 1; l <= V.iNMatM; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							if (k > V.iReNM)
							{
								max2 = k / (V.iMATmax) * V.iMATmax + V.iMATmax;
								RedimNodes(0, 0, max2, 0, 0, 0, 0);
							}
							V.dEE[k] = double.Parse(strTemp[1]);
							V.dPP[k] = double.Parse(strTemp[2]);
							V.dHH[k] = double.Parse(strTemp[3]);
							V.dBB[k] = double.Parse(strTemp[4]);
							V.dMM[k] = double.Parse(strTemp[5]);
							if (strTemp.Length > 6)
							{
								V.dCKM[1, k] = double.Parse(strTemp[6]);
								V.dCKM[2, k] = double.Parse(strTemp[7]);
							}
							V.iIDMatM[k] = 1;
							if (l == 1)
							{
								frm2.textBox18.Text = k.ToString();
							}
						}
						BM = true;
					}
					//conductance
					if (iLen >= 11 & !BE && string.Compare(s.Substring(0, 11), "conductance") == 0)
					{
						// Conductance: a count, then id and two values into dMatD rows 1 and 2,
						// marking iIDMatD and showing the first id in frm2.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNMatD = int.Parse(ChL);
						for (l = 1; l <= V.iNMatD; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							if (k > V.iReNM)
							{
								max2 = k / (V.iMATmax) * V.iMATmax + V.iMATmax;
								RedimNodes(0, 0, max2, 0, 0, 0, 0);
							}
							V.dMatD[1, k] = double.Parse(strTemp[1]);
							V.dMatD[2, k] = double.Parse(strTemp[2]);
							V.iIDMatD[k] = 1;
							if (l == 1)
							{
								frm2.textBox19.Text = k.ToString();
							}
						}
						BE = true;
					}
					//熱表2
					if (iLen >= 10 & !Btmat && string.Compare(s.Substring(0, 10), "t_material") == 0)
					{
						// t_material uses the conductance layout; values three and four go to
						// dMatD rows 3 and 4 only when the line has more than three fields.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNMatD = int.Parse(ChL);
						for (l = 1; l <= V.iNMatD; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							if (k > V.iReNM)
							{
								max2 = k / (V.iMATmax) * V.iMATmax + V.iMATmax;
								RedimNodes(0, 0, max2, 0, 0, 0, 0);
							}
							V.dMatD[1, k] = double.Parse(strTemp[1]);
							V.dMatD[2, k] = double.Parse(strTemp[2]);
							if (strTemp.Length > 3)
							{
								V.dMatD[3, k] = double.Parse(strTemp[3]);
								V.dMatD[4, k] = double.Parse(strTemp[4]);
							}
							V.iIDMatD[k] = 1;
							if (l == 1)
							{
								frm2.textBox19.Text = k.ToString();
							}
						}
						Btmat = true;
					}
					//表3
					if (iLen >= 10 & !BP && string.Compare(s.Substring(0, 10), "p_property") == 0)
					{
						// p_property and p_material share one layout: a count, then id and three
						// values for dMatP, marking iIDMatP and showing the first id in frm2.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNMatP = int.Parse(ChL);
						for (l = 1; l <= V.iNMatP; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							if (k > V.iReNM)
							{
								max2 = k / (V.iMATmax) * V.iMATmax + V.iMATmax;
								RedimNodes(0, 0, max2, 0, 0, 0, 0);
							}
							V.dMatP[1, k] = double.Parse(strTemp[1]);
							V.dMatP[2, k] = double.Parse(strTemp[2]);
							V.dMatP[3, k] = double.Parse(strTemp[3]);
							V.iIDMatP[k] = 1;
							if (l == 1)
							{
								frm2.textBox22.Text = k.ToString();
							}
						}
						BP = true;
					}
					//表4
					if (iLen >= 10 & !BO && string.Compare(s.Substring(0, 10), "p_material") == 0)
					{
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNMatP = int.Parse(ChL);
						for (l = 1; l <= V.iNMatP; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							if (k > V.iReNM)
							{
								max2 = k / (V.iMATmax) * V.iMATmax + V.iMATmax;
								RedimNodes(0, 0, max2, 0, 0, 0, 0);
							}
							V.dMatP[1, k] = double.Parse(strTemp[1]);
							V.dMatP[2, k] = double.Parse(strTemp[2]);
							V.dMatP[3, k] = double.Parse(strTemp[3]);
							V.iIDMatP[k] = 1;
							if (l == 1)
							{
								frm2.textBox22.Text = k.ToString();
							}
						}
						BO = true;
					}
					//element temperature
					if (iLen >= 13 & !DATI && string.Compare(s.Substring(0, 13), "e_temperature") == 0)
					{
						// e_temperature: 9 lines per element, a 3 by 3 grid of integration points,
						// each line naming its own element and point indices, so values land where
						// the line says rather than where the loop counters point. Two
						// temperatures go to dETemp0 and dETemp.
						for (l = 1; l <= V.iNE; l++)
						{
							for (ig = 1; ig <= 3; ig++)
							{
								for (jg = 1; jg <= 3; jg++)
								{
									i++;
									string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
									string[] strTemp = ChL.Split(',');
									k = int.Parse(strTemp[0]);
									ip = int.Parse(strTemp[1]);
									jp = int.Parse(strTemp[2]);
									V.dETemp0[ip, jp, k] = double.Parse(strTemp[3]);
									V.dETemp[ip, jp, k] = double.Parse(strTemp[4]);
									if (System.Math.Abs(V.dETemp0[ig, jg, l]) > V.dSmall | System.Math.Abs(V.dETemp0[ig, jg, l]) > V.dSmall)
									{
										V.bHexpFlag = true;
									}
								}
							}
						}
						// Whenever this section is present, V.bHexpFlag ends true.
						V.bHexpFlag = true;
						DATI = true;
					}
					//拘束
					if (iLen >= 11 & !BD && string.Compare(s.Substring(0, 11), "constraints") == 0)
					{
						// Constraints: a count, then record id, two integer codes and two values;
						// row 1 of iIB stores the record id itself.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNB = int.Parse(ChL);
						for (l = 1; l <= V.iNB; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.iIB[1, k] = k;
							V.iIB[2, k] = int.Parse(strTemp[1]);
							V.iIB[3, k] = int.Parse(strTemp[2]);
							V.dIBX[k] = double.Parse(strTemp[3]);
							V.dIBY[k] = double.Parse(strTemp[4]);
						}
						BD = true;
					}
					//TIENODE
					if (iLen >= 7 & !BH && string.Compare(s.Substring(0, 7), "tienode") == 0)
					{
						// Tie nodes: a count, then three integers per tie stored in reading order.
						// Capacity grows to the count plus the margin V.iTNGmax when the count
						// exceeds V.iReTie.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNTie = int.Parse(ChL);
						if (V.iNTie > V.iReTie)
						{
							RedimNodes(0, 0, 0, 0, 0, 0, V.iNTie + V.iTNGmax);
						}
						for (l = 1; l <= V.iNTie; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							V.iTieNode[1, l] = int.Parse(strTemp[0]);
							V.iTieNode[2, l] = int.Parse(strTemp[1]);
							V.iTieNode[3, l] = int.Parse(strTemp[2]);
						}
						BH = true;
						// If either of the first two node ids of any tie is 0 or above V.iNP, all
						// ties are dropped by setting V.iNTie to 0; break leaves the inner loop
						// and the new bound of 0 ends the outer one. This check uses V.iNP from
						// the parameter section.
						for (l = 1; l <= V.iNTie; l++)
						{
							for (k = 1; k <= 2; k++)
							{
								if (V.iTieNode[k, l] > V.iNP | V.iTieNode[k, l] == 0)
								{
									V.iNTie = 0;
									break;
								}
							}
						}
					}
					//force
					if (iLen >= 5 & !BF && string.Compare(s.Substring(0, 5), "force") == 0)
					{
						// Force: a count, then node id and two load components; bSFXY marks the
						// node as loaded.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNF = int.Parse(ChL);
						for (l = 1; l <= V.iNF; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.dFX[k] = double.Parse(strTemp[1]);
							V.dFY[k] = double.Parse(strTemp[2]);
							V.bSFXY[k] = true;
						}
						BF = true;
					}
					//温度拘束
					if (iLen >= 13 & !DATN && string.Compare(s.Substring(0, 13), "n_temperature") == 0)
					{
						// n_temperature: a count, then node id, value and an integer code; bSNTemp
						// marks the node.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNNV = int.Parse(ChL);
						for (l = 1; l <= V.iNNV; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.dNTemp[k] = double.Parse(strTemp[1]);
							V.bSNTemp[k] = true;
							V.iCNTemp[k] = int.Parse(strTemp[2]);
						}
						DATN = true;
					}
					//発熱
					if (iLen >= 12 & !DATG && string.Compare(s.Substring(0, 12), "n_generation") == 0)
					{
						// n_generation has the n_temperature layout and fills dNGen, bSNGen and
						// iCNGen.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNNG = int.Parse(ChL);
						for (l = 1; l <= V.iNNG; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.dNGen[k] = double.Parse(strTemp[1]);
							V.bSNGen[k] = true;
							V.iCNGen[k] = int.Parse(strTemp[2]);
						}
						DATG = true;
					}
					//対流
					if (iLen >= 10 & !BadH && string.Compare(s.Substring(0, 10), "h_transfer") == 0)
					{
						// h_transfer: a count, then a record id, two coefficients and five
						// integers. A count above V.iReNP grows the node-sized arrays with the
						// same block rounding as the parameter section.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNumHT = int.Parse(ChL);
						if (V.iNumHT > V.iReNP)
						{
							max2 = V.iNumHT / (V.iNPEmax) * V.iNPEmax + V.iNPEmax;
							RedimNodes(max2, 0, 0, 0, 0, 0, 0);
						}
						for (l = 1; l <= V.iNumHT; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.dCoeffH[1, k] = double.Parse(strTemp[1]);
							V.dCoeffH[2, k] = double.Parse(strTemp[2]);
							V.iCoeffN[1, k] = int.Parse(strTemp[3]);
							V.iCoeffN[2, k] = int.Parse(strTemp[4]);
							V.iCoeffN[3, k] = int.Parse(strTemp[5]);
							V.iCoeffN[4, k] = int.Parse(strTemp[6]);
							V.iCoeffN[5, k] = int.Parse(strTemp[7]);
						}
						BadH = true;
					}
					//e_generation
					if (iLen >= 12 & !BadG && string.Compare(s.Substring(0, 12), "e_generation") == 0 | string.Compare(s.Substring(0, 12), "h_generation") == 0)
					{
						// Either e_generation or h_generation is accepted as the header: a count,
						// then element id, value and code into dEGen, bSEGen and iCEGen.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNNE = int.Parse(ChL);
						for (l = 1; l <= V.iNNE; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.dEGen[k] = double.Parse(strTemp[1]);
							V.bSEGen[k] = true;
							V.iCEGen[k] = int.Parse(strTemp[2]);
						}
						BadG = true;
					}
					//POLarTensor
					if (iLen >= 5 & !Bst && i > 10 && string.Compare(s.Substring(0, 5), "polar") == 0)
					{
						// Polar: 9 lines per element, each with an element id and two components
						// stored at the loop's integration point. The i > 10 test keeps a line
						// beginning with polar among the first ten lines read from being taken as
						// this header.
						for (l = 1; l <= V.iNE; l++)
						{
							for (ig = 1; ig <= 3; ig++)
							{
								for (jg = 1; jg <= 3; jg++)
								{
									i++;
									string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
									string[] strTemp = ChL.Split(',');
									k = int.Parse(strTemp[0]);
									V.dPolarV[ig, jg, 1, k] = double.Parse(strTemp[1]);
									V.dPolarV[ig, jg, 2, k] = double.Parse(strTemp[2]);
								}
							}
						}
						Bst = true;
						// A read polarization sets bPolarSet; the frm3 indicator is colored only
						// when piezo calculation is not disabled.
						V.bPolarSet = true;
						if (!V.bNoPiezoCalc)
						{
							frm3.label33.BackColor = V.MSColor[10];
						}
					}
					//infinite
					if (iLen >= 8 & !Bsi && string.Compare(s.Substring(0, 8), "infinite") == 0)
					{
						// Infinite: a count, then element id and an integer into iInfE.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iNInf = int.Parse(ChL);
						for (l = 1; l <= V.iNInf; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							k = int.Parse(strTemp[0]);
							V.iInfE[k] = int.Parse(strTemp[1]);
						}
						// Second-order models keep no infinite elements: every iInfE entry up to
						// V.iNE and the count are reset to 0 after reading.
						if (V.bOrder2nd)
						{
							for (l = 1; l <= V.iNE; l++)
							{
								V.iInfE[l] = 0;
							}
							V.iNInf = 0;
						}
						Bsi = true;
					}
					//infcoeff
					if (iLen >= 8 & !BIS && string.Compare(s.Substring(0, 8), "infcoeff") == 0)
					{
						// infcoeff: one value, shown in E3 format, so 0.5 appears as 5.000E-001.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.dInfCoeff = double.Parse(ChL);
						frm2.textBox49.Text = string.Format("{0:E3}", V.dInfCoeff);
						BIS = true;
					}
					//静的計算条件
					if (iLen >= 6 & !BStatic && string.Compare(s.Substring(0, 6), "static") == 0)
					{
						// Static: one line of at least eleven fields. Each integer field is a flag
						// where any nonzero value checks its box; the doubles appear in E3 format.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] strTemp = ChL.Split(',');
						j = int.Parse(strTemp[0]);
						if (j == 0)
						{
							frm3.checkBox1.Checked = false;
						}
						else
						{
							frm3.checkBox1.Checked = true;
						}
						j = int.Parse(strTemp[1]);
						if (j == 0)
						{
							frm3.checkBox2.Checked = false;
						}
						else
						{
							frm3.checkBox2.Checked = true;
						}
						j = int.Parse(strTemp[2]);
						if (j == 0)
						{
							frm3.checkBox5.Checked = false;
						}
						else
						{
							frm3.checkBox5.Checked = true;
						}
						frm3.textBox4.Text = string.Format("{0:E3}", double.Parse(strTemp[3]));
						j = int.Parse(strTemp[4]);
						if (j == 0)
						{
							frm3.checkBox4.Checked = false;
						}
						else
						{
							frm3.checkBox4.Checked = true;
						}
						frm3.textBox1.Text = string.Format("{0:E3}", double.Parse(strTemp[5]));
						frm3.textBox2.Text = string.Format("{0:E3}", double.Parse(strTemp[6]));
						frm3.textBox3.Text = string.Format("{0:E3}", double.Parse(strTemp[7]));
						// Field 8 turns the constant field on and takes its strength from field 7,
						// the same value shown in textBox3.
						j = int.Parse(strTemp[8]);
						if (j == 0)
						{
							V.bConstEFlag = false;
							frm3.label20.BackColor = System.Drawing.SystemColors.Control;
						}
						else
						{
							V.bConstEFlag = true;
							V.dConstE = double.Parse(strTemp[7]);
							frm3.label20.BackColor = V.MSColor[10];
						}
						// Field 9 is shown as text without being parsed.
						frm3.textBox5.Text = strTemp[9].ToString();
						// Field 10 sets automatic renumbering together with its check box.
						j = int.Parse(strTemp[10]);
						if (j == 0)
						{
							V.bAutoRenum = false;
							frm3.checkBox3.Checked = false;
						}
						else
						{
							V.bAutoRenum = true;
							frm3.checkBox3.Checked = true;
						}
						BStatic = true;
					}
					//動的計算条件1
					if (iLen >= 8 & !Bdy && string.Compare(s.Substring(0, 8), "dynloads") == 0)
					{
						// Dynloads: a count, then per slot an integer mode and six values. The
						// slot number is the reading order, not a field in the line.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						j = int.Parse(ChL);
						for (l = 1; l <= j; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							V.iLoadDyn[l] = int.Parse(strTemp[0]);
							V.dLoadDyn[l, 1] = double.Parse(strTemp[1]);
							V.dLoadDyn[l, 2] = double.Parse(strTemp[2]);
							V.dLoadDyn[l, 3] = double.Parse(strTemp[3]);
							V.dLoadDyn[l, 4] = double.Parse(strTemp[4]);
							V.dLoadDyn[l, 5] = double.Parse(strTemp[5]);
							V.dLoadDyn[l, 6] = double.Parse(strTemp[6]);
						}
						// Each of the six load slots updates one frm3 label: mode 0 shows OFF with
						// image 0, modes 1 and 2 show images 1 and 2 with no text, and any other
						// mode leaves the label unchanged. The dynamic and transient sections
						// repeat this mapping.
						if (V.iLoadDyn[1] == 0)
						{
							frm3.label80.Text = "OFF";
							frm3.label80.Image = frm3.imageList1.Images[0];
						}
						else if (V.iLoadDyn[1] == 1)
						{
							frm3.label80.Text = "";
							frm3.label80.Image = frm3.imageList1.Images[1];
						}
						else if (V.iLoadDyn[1] == 2)
						{
							frm3.label80.Text = "";
							frm3.label80.Image = frm3.imageList1.Images[2];
						}
						if (V.iLoadDyn[2] == 0)
						{
							frm3.label81.Text = "OFF";
							frm3.label81.Image = frm3.imageList1.Images[0];
						}
						else if (V.iLoadDyn[2] == 1)
						{
							frm3.label81.Text = "";
							frm3.label81.Image = frm3.imageList1.Images[1];
						}
						else if (V.iLoadDyn[2] == 2)
						{
							frm3.label81.Text = "";
							frm3.label81.Image = frm3.imageList1.Images[2];
						}
						if (V.iLoadDyn[3] == 0)
						{
							frm3.label82.Text = "OFF";
							frm3.label82.Image = frm3.imageList1.Images[0];
						}
						else if (V.iLoadDyn[3] == 1)
						{
							frm3.label82.Text = "";
							frm3.label82.Image = frm3.imageList1.Images[1];
						}
						else if (V.iLoadDyn[3] == 2)
						{
							frm3.label82.Text = "";
							frm3.label82.Image = frm3.imageList1.Images[2];
						}
						if (V.iLoadDyn[4] == 0)
						{
							frm3.label69.Text = "OFF";
							frm3.label69.Image = frm3.imageList1.Images[0];
						}
						else if (V.iLoadDyn[4] == 1)
						{
							frm3.label69.Text = "";
							frm3.label69.Image = frm3.imageList1.Images[1];
						}
						else if (V.iLoadDyn[4] == 2)
						{
							frm3.label69.Text = "";
							frm3.label69.Image = frm3.imageList1.Images[2];
						}
						if (V.iLoadDyn[5] == 0)
						{
							frm3.label77.Text = "OFF";
							frm3.label77.Image = frm3.imageList1.Images[0];
						}
						else if (V.iLoadDyn[5] == 1)
						{
							frm3.label77.Text = "";
							frm3.label77.Image = frm3.imageList1.Images[1];
						}
						else if (V.iLoadDyn[5] == 2)
						{
							frm3.label77.Text = "";
							frm3.label77.Image = frm3.imageList1.Images[2];
						}
						if (V.iLoadDyn[6] == 0)
						{
							frm3.label78.Text = "OFF";
							frm3.label78.Image = frm3.imageList1.Images[0];
						}
						else if (V.iLoadDyn[6] == 1)
						{
							frm3.label78.Text = "";
							frm3.label78.Image = frm3.imageList1.Images[1];
						}
						else if (V.iLoadDyn[6] == 2)
						{
							frm3.label78.Text = "";
							frm3.label78.Image = frm3.imageList1.Images[2];
						}
						// Next line: two on-times and an optional third field for bCalcT0; without
						// it bCalcT0 keeps its value.
						i++;
						string ChL1 = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] strTemp1 = ChL1.Split(',');
						V.dOnTime[1] = double.Parse(strTemp1[0]);
						V.dOnTime[2] = double.Parse( strTemp1[1]);
						if (strTemp1.Length > 2)
						{
							if (int.Parse(strTemp1[2]) == 0)
							{
								V.bCalcT0 = false;
							}
							else
							{
								V.bCalcT0 = true;
							}
						}
						// Next line: dynamic settings for frm3. The first six fields are required;
						// check boxes, harmonic values, integration choice and iteration settings
						// are read only when more than six fields exist.
						i++;
						ChL1 = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] strTemp2 = ChL1.Split(',');
						frm3.textBox9.Text = string.Format("{0:E3}", double.Parse(strTemp2[0]));
						frm3.textBox10.Text = int.Parse(strTemp2[1]).ToString();
						frm3.textBox16.Text = int.Parse(strTemp2[2]).ToString();
						frm3.textBox15.Text = string.Format("{0:E3}", double.Parse(strTemp2[3]));
						frm3.textBox12.Text = string.Format("{0:E3}", double.Parse(strTemp2[4]));
						frm3.textBox11.Text = string.Format("{0:E3}", double.Parse(strTemp2[5]));
						if (strTemp2.Length > 6)
						{
							j = int.Parse(strTemp2[6]);
							if (j == 0)
							{
								frm3.checkBox23.Checked = false;
							}
							else
							{
								frm3.checkBox23.Checked = true;
							}
							frm3.textBox14.Text = string.Format("{0:E3}", double.Parse(strTemp2[7]));
							frm3.textBox17.Text = string.Format("{0:E3}", double.Parse(strTemp2[8]));
							frm3.textBox18.Text = string.Format("{0:E3}", double.Parse(strTemp2[9]));
							// Field 10 chooses a radio button: 2, 3 or 4 pick radioButton4, 5 or
							// 6, and any other value falls back to radioButton5. Field 11 is not
							// read.
							j = int.Parse(strTemp2[10]);
							if (j == 2)
							{
								frm3.radioButton4.Checked = true;
							}
							else if (j == 3)
							{
								frm3.radioButton5.Checked = true;
							}
							else if (j == 4)
							{
								frm3.radioButton6.Checked = true;
							}
							else
							{
								frm3.radioButton5.Checked = true;
							}

							j = int.Parse(strTemp2[12]);
							if (j == 0)
							{
								frm3.checkBox27.Checked = false;
							}
							else
							{
								frm3.checkBox27.Checked = true;
							}
							j = int.Parse(strTemp2[13]);
							if (j == 0)
							{
								frm3.checkBox28.Checked = false;
							}
							else
							{
								frm3.checkBox28.Checked = true;
							}
							frm3.label108.Text = int.Parse(strTemp2[14]).ToString();
							frm3.textBox6.Text = int.Parse(strTemp2[15]).ToString();
							frm3.textBox7.Text = string.Format("{0:E3}", double.Parse(strTemp2[16]));
							frm3.textBox8.Text = int.Parse(strTemp2[17]).ToString();
							frm3.textBox13.Text = string.Format("{0:E3}", double.Parse(strTemp2[18]));
							j = int.Parse(strTemp2[19]);
							if (j == 0)
							{
								frm3.checkBox7.Checked = false;
							}
							else
							{
								frm3.checkBox7.Checked = true;
							}
							j = int.Parse(strTemp2[20]);
							if (j == 0)
							{
								frm3.checkBox10.Checked = false;
							}
							else
							{
								frm3.checkBox10.Checked = true;
							}
						}
						Bdy = true;
					}
					//外部dll
					if (iLen >= 6 & !BVout && string.Compare(s.Substring(0, 6), "extdll") == 0)
					{
						// extdll: the first line gives an output interval, an output switch where
						// only 1 turns it on, and a function index.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] strTemp = ChL.Split(',');
						V.iVWout = int.Parse(strTemp[0]);
						V.bVWout = false;
						if (int.Parse(strTemp[1]) == 1)
						{
							V.bVWout = true;
						}
						V.iPolarF = int.Parse(strTemp[2]);
						i++;
						// The next two lines hold two path strings; Substring(1) drops the first
						// character of each, and an empty line throws into the catch.
						ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.strVWout = ChL.Substring(1,ChL.Length - 1);
						i++;
						ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.strEXTE = ChL.Substring(1, ChL.Length - 1);
						// Reading this section enables the external DLL; frm16 is updated only
						// while it is shown (V.bShowEXT).
						V.bExtDll = true;
						BVout = true;
						if (V.bShowEXT)
						{
							if (V.bExtDll)
							{
								frm16.checkBox2.Checked = true;
							}
							else
							{
								frm16.checkBox2.Checked = false;
							}
							if (V.bVWout)
							{
								frm16.checkBox1.Checked = true;
							}
							else
							{
								frm16.checkBox1.Checked = false;
							}
							frm16.textBox12.Text = V.iVWout.ToString();
							frm16.textBox11.Text = V.strVWout;
							frm16.textBox13.Text = V.strEXTE;
							// Only indices 1 to 10 are kept and shown as PolarF1 to PolarF10; any
							// other index is stored as 0 while the combo box shows PolarF1.
							if (V.iPolarF > 0 & V.iPolarF <= 10)
							{
								frm16.comboBox1.Text = "PolarF" + V.iPolarF.ToString();
							}
							else
							{
								V.iPolarF = 0;
								frm16.comboBox1.Text = "PolarF1";
							}
						}
					}
					//LINE
					if (iLen >= 4 & !BLIN && string.Compare(s.Substring(0, 4), "line") == 0)
					{
						// Line: a count, growing capacity to count plus V.iCRVmax when it exceeds
						// V.iReLN, then per line two endpoints, a deleted flag where nonzero means
						// true and, only with exactly six fields, a division count.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iTLN = int.Parse(ChL);
						if (V.iTLN > V.iReLN)
						{
							RedimNodes(0, 0, 0, V.iTLN + V.iCRVmax, 0, 0, 0);
						}
						for (l = 1; l <= V.iTLN; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							V.dLx1[l] = double.Parse(strTemp[0]);
							V.dLy1[l] = double.Parse(strTemp[1]);
							V.dLx2[l] = double.Parse(strTemp[2]);
							V.dLy2[l] = double.Parse(strTemp[3]);
							k = int.Parse(strTemp[4]);
							if (k == 0)
							{
								V.bLDele[l] = false;
							}
							else
							{
								V.bLDele[l] = true;
							}
							if (strTemp.Length == 6)
							{
								V.iLDiv[l] = int.Parse(strTemp[5]);
							}
						}
						BLIN = true;
					}
					//arc
					if (iLen >= 3 & !BARC && string.Compare(s.Substring(0, 3), "arc") == 0)
					{
						// Arc: the same pattern with center, radius, two angles, a deleted flag
						// and a division count read only when there are exactly seven fields.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						V.iTCN = int.Parse(ChL);
						if (V.iTCN > V.iReCN)
						{
							RedimNodes(0, 0, 0, 0, V.iTCN + V.iCRVmax, 0, 0);
						}
						for (l = 1; l <= V.iTCN; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							V.dCntX[l] = double.Parse(strTemp[0]);
							V.dCntY[l] = double.Parse(strTemp[1]);
							V.dRad[l] = double.Parse(strTemp[2]);
							V.dAng1[l] = double.Parse(strTemp[3]);
							V.dAng2[l] = double.Parse(strTemp[4]);
							k = int.Parse(strTemp[5]);
							if (k == 0)
							{
								V.bCDele[l] = false;
							}
							else
							{
								V.bCDele[l] = true;
							}
							if (strTemp.Length == 7)
							{
								V.iCDiv[l] = int.Parse(strTemp[6]);
							}
						}
						BARC = true;
					}
					//automesh
					if (iLen >= 8 & !BAUT && string.Compare(s.Substring(0, 8), "automesh") == 0)
					{
						// Automesh: the header line gives outer and inner boundary counts, their
						// maximum entry counts and four form settings. The boundary arrays are
						// allocated anew with one extra slot per dimension because indices start
						// at 1.
						i++;
						string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
						string[] strTemp = ChL.Split(',');
						V.iNEX = int.Parse(strTemp[0]);
						V.iNIN = int.Parse(strTemp[1]);
						V.iNBEmax = int.Parse(strTemp[2]);
						V.iNBImax = int.Parse(strTemp[3]);
						itemp = int.Parse(strTemp[4]);
						jtemp = int.Parse(strTemp[5]);
						dtemp = double.Parse(strTemp[6]);
						ktemp = int.Parse(strTemp[7]);
						V.iIBEX = new int[V.iNEX + 1];
						V.iIBIN = new int[V.iNIN + 1];
						V.iIBNE = new int[V.iNEX + 1, V.iNBEmax + 1];
						V.bIBNE = new bool[V.iNEX + 1, V.iNBEmax + 1];
						V.iIBNI = new int[V.iNIN + 1, V.iNBImax + 1];
						V.bIBNI = new bool[V.iNIN + 1, V.iNBImax + 1];
						// For each outer boundary: a line with its entry count, then that many
						// lines of entry id and flag, where only 1 sets the flag. The inner
						// boundaries follow in the same form.
						for (l = 1; l <= V.iNEX; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							V.iIBEX[l] = int.Parse(ChL);
							for (k = 1; k <= (V.iIBEX[l]); k++)
							{
								i++;
								ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								strTemp = ChL.Split(',');
								V.iIBNE[l, k] = int.Parse(strTemp[0]);
								V.bIBNE[l, k] = false;
								if (int.Parse(strTemp[1]) == 1)
								{
									V.bIBNE[l, k] = true;
								}
							}
						}
						for (l = 1; l <= V.iNIN; l++)
						{
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							V.iIBIN[l] = int.Parse(ChL);
							for (k = 1; k <= (V.iIBIN[l]); k++)
							{
								i++;
								ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								strTemp = ChL.Split(',');
								V.iIBNI[l, k] = int.Parse(strTemp[0]);
								V.bIBNI[l, k] = false;
								if (int.Parse(strTemp[1]) == 1)
								{
									V.bIBNI[l, k] = true;
								}
							}
						}
						// The four settings go to frm2, and the mesh lists are refreshed from the
						// new boundary arrays.
						frm2.textBox52.Text = itemp.ToString();
						frm2.textBox53.Text = string.Format("{0:E3}", dtemp);
						if (jtemp == 0)
						{
							frm2.checkBox14.Checked = false;
						}
						else
						{
							frm2.checkBox14.Checked = true;
						}
						if (ktemp == 0)
						{
							frm2.checkBox15.Checked = false;
						}
						else
						{
							frm2.checkBox15.Checked = true;
						}
						mesh.List1Fresh();
						mesh.List2Fresh();
						BAUT = true;
					}
					// Checked after every line, so bModel turns true right after the last of the
					// five core sections is read, whatever their order.
					if (bF & bN & bP & BI & BC)
					{
						bModel = true;
					}
					if (results)
					{
						// When results are requested, the calculated type follows the model's
						// element type on every pass.
						V.iCType = V.iCMType;

						// Output: RedimResults allocates the result arrays first. Fields 0 and 1
						// mark which result counts are recorded, fields 2 and 3 set heat and piezo
						// calculation (only 0 and 1 change them), then come limits, the constant
						// field, polarization flags and a date string.
						if (iLen >= 6 & !Bei && string.Compare(s.Substring(0, 6), "output") == 0)
						{
							RedimResults();
							i++;
							string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							j = int.Parse(strTemp[0]);
							k = int.Parse(strTemp[1]);
							l = int.Parse(strTemp[2]);
							if (l == 0)
							{
								V.bHeatCalc = false;
								frm3.checkBox1.Checked = false;
							}
							else if (l == 1)
							{
								V.bHeatCalc = true;
								frm3.checkBox1.Checked = true;
							}
							l = int.Parse(strTemp[3]);
							if (l == 0)
							{
								V.bPiezoCalc = false;
								frm3.checkBox2.Checked = false;
							}
							else if (l == 1)
							{
								V.bPiezoCalc = true;
								frm3.checkBox2.Checked = true;
							}
							// A limit below V.dSmall in field 4 is replaced by 1E+30 before being
							// shown.
							V.dELimit = double.Parse(strTemp[4]);
							if (V.dELimit < V.dSmall)
							{
								V.dELimit = 1E+30;
							}
							frm3.textBox4.Text = string.Format("{0:E3}", V.dELimit);
							// Field 5 turns the constant field on with strength from field 6, or
							// off with dConstE set to 0.
							l = int.Parse(strTemp[5]);
							if (l == 0)
							{
								V.bConstEFlag = false;
								frm3.label20.BackColor = System.Drawing.SystemColors.Control;
								V.dConstE = 0;
							}
							else
							{
								V.bConstEFlag = true;
								frm3.label20.BackColor = V.MSColor[10];
								V.dConstE = double.Parse(strTemp[6]);
								frm3.textBox3.Text = string.Format("{0:E3}", V.dConstE);
							}
							V.dPolarLimit1 = double.Parse(strTemp[7]);
							V.dPolarLimit2 = double.Parse(strTemp[8]);
							frm3.textBox1.Text = string.Format("{0:E3}", V.dPolarLimit1);
							frm3.textBox2.Text = string.Format("{0:E3}", V.dPolarLimit2);
							l = int.Parse(strTemp[9]);
							if (l == 0)
							{
								V.bPolarCalc = false;
								frm3.checkBox4.Checked = false;
							}
							else
							{
								V.bPolarCalc = true;
								frm3.checkBox4.Checked = true;
							}
							l = int.Parse(strTemp[10]);
							if (l == 0)
							{
								V.bPolarSet = false;
								frm3.label33.BackColor = System.Drawing.SystemColors.Control;
							}
							else
							{
								V.bPolarSet = true;
								if (!V.bNoPiezoCalc)
								{
									frm3.label33.BackColor = V.MSColor[10];
								}
							}
							V.strCalcDate = strTemp[11];
							// A 1 in field 0 or field 1 records the current element and node
							// counts in the first or second result-count pair; these are zeroed
							// after the loop if no result data followed.
							if (j == 1)
							{
								V.iCalcNE1 = V.iNE;
								V.iCalcNP1 = V.iNP;
							}
							if (k == 1)
							{
								V.iCalcNE2 = V.iNE;
								V.iCalcNP2 = V.iNP;
							}
							Bei = true;
							// With a bare element code 0, 1 or 2 (BPO) the user is asked whether
							// to load the results. Declining zeroes the result counts, sets the
							// return value true and breaks out of the read loop, so the model is
							// kept, the remaining lines are never read, and the post-loop updates
							// still run.
							if (BPO)
							{
								caution.Text = "計算結果の読込み";
								caution.label1.Text = "1次要素9点積分はｻﾎﾟｰﾄされていません.計算結果を読込みますか？";
								caution.label2.Text = "(計算結果表示は可能ですが、再度、計算し直すことを推奨します．)";
								caution.ShowDialog();
								if (!V.bYes)
								{
									V.iCalcNE1 = 0;
									V.iCalcNP1 = 0;
									V.iCalcNE2 = 0;
									V.iCalcNP2 = 0;
									f_Plot = false;
									V.bAFlag = false;
									b = true;
									mdraw.RefreshDraw();
									frm1.statusBarPanel4.Text = "計算結果ファイル" + frm1.openFileDialog1.FileName + "からモデルのみ読み込みました．";
									WriteLog();
									WaitCursor(false, 0);
									break;
								}
							}
						}
						//displacement
						if (iLen >= 12 & !BUU && string.Compare(s.Substring(0, 12), "displacement") == 0)
						{
							// Displacement: V.iNP lines of node id and two components into dUU and
							// dVV.
							for (l = 1; l <= V.iNP; l++)
							{
								i++;
								string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								string[] strTemp = ChL.Split(',');
								k = int.Parse(strTemp[0]);
								V.dUU[k] = double.Parse(strTemp[1]);
								V.dVV[k] = double.Parse(strTemp[2]);
							}
							BUU = true;
							f_Plot = true;
						}
						//strain
						if (iLen >= 6 & !BStrain && string.Compare(s.Substring(0, 6), "strain") == 0)
						{
							// Strain: 9 lines per element, each with element id, point indices and
							// five components, placed by the indices in the line.
							for (l = 1; l <= V.iNE; l++)
							{
								for (ig = 1; ig <= 3; ig++)
								{
									for (jg = 1; jg <= 3; jg++)
									{
										i++;
										string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
										string[] strTemp = ChL.Split(',');
										k = int.Parse(strTemp[0]);
										ip = int.Parse(strTemp[1]);
										jp = int.Parse(strTemp[2]);
										V.dEX[ip, jp, k] = double.Parse(strTemp[3]);
										V.dEY[ip, jp, k] = double.Parse(strTemp[4]);
										V.dEZ[ip, jp, k] = double.Parse(strTemp[5]);
										V.dEtheta[ip, jp, k] = double.Parse(strTemp[6]);
										V.dGXY[ip, jp, k] = double.Parse(strTemp[7]);
									}
								}
							}
							BStrain = true;
							f_Plot = true;
						}
						//stress
						if (iLen >= 6 & !BStress && string.Compare(s.Substring(0, 6), "stress") == 0)
						{
							// Stress uses the strain layout and fills the stress arrays.
							for (l = 1; l <= V.iNE; l++)
							{
								for (ig = 1; ig <= 3; ig++)
								{
									for (jg = 1; jg <= 3; jg++)
									{
										i++;
										string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
										string[] strTemp = ChL.Split(',');
										k = int.Parse(strTemp[0]);
										ip = int.Parse(strTemp[1]);
										jp = int.Parse(strTemp[2]);
										V.dSX[ip, jp, k] = double.Parse(strTemp[3]);
										V.dSY[ip, jp, k] = double.Parse(strTemp[4]);
										V.dSZ[ip, jp, k] = double.Parse(strTemp[5]);
										V.dStheta[ip, jp, k] = double.Parse(strTemp[6]);
										V.dTXY[ip, jp, k] = double.Parse(strTemp[7]);
									}
								}
							}
							BStress = true;
							f_Plot = true;
						}
						//固有値
						if (iLen >= 5 & !BEigen && string.Compare(s.Substring(0, 5), "eigen") == 0)
						{
							// Eigen: mode count (V.iIterSet), tolerance, maximum iterations and
							// two flags, then one value per mode into Rmyu1, which is sized here.
							i++;
							string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							V.iIterSet = int.Parse(strTemp[0]);
							frm3.textBox6.Text = V.iIterSet.ToString();
							V.dEpsEigen = double.Parse(strTemp[1]);
							frm3.textBox7.Text = string.Format("{0:E3}", V.dEpsEigen);
							V.iNmaxEigen = int.Parse(strTemp[2]);
							frm3.textBox8.Text = V.iNmaxEigen.ToString();
							j = int.Parse(strTemp[3]);
							if (j == 0)
							{
								V.bScalarDef = false;
								frm3.checkBox7.Checked = false;
							}
							else
							{
								V.bScalarDef = true;
								frm3.checkBox7.Checked = true;
							}
							// The link is inverse: field 4 equal to 0 clears bLumped and checks
							// checkBox10, any other value sets bLumped and unchecks it.
							j = int.Parse(strTemp[4]);
							if (j == 0)
							{
								V.bLumped = false;
								frm3.checkBox10.Checked = true;
							}
							else
							{
								V.bLumped = true;
								frm3.checkBox10.Checked = false;
							}
							V.Rmyu1 = new double[V.iIterSet + 1];
							for (l = 1; l <= V.iIterSet; l++)
							{
								i++;
								ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								V.Rmyu1[l] = double.Parse(ChL);
							}
							V.bCalcEigen = true;
							// Values are shown through float conversion in the fifteen frm3
							// labels; modes beyond fifteen are stored but not shown.
							for (l = 1; l <= V.iIterSet; l++)
							{
								string Cht = ((float)(V.Rmyu1[l])).ToString();
								if (l == 1)
								{
									frm3.label41.Text = "  1    " + Cht;
								}
								else if (l == 2)
								{
									frm3.label42.Text = "  2    " + Cht;
								}
								else if (l == 3)
								{
									frm3.label43.Text = "  3    " + Cht;
								}
								else if (l == 4)
								{
									frm3.label44.Text = "  4    " + Cht;
								}
								else if (l == 5)
								{
									frm3.label45.Text = "  5    " + Cht;
								}
								else if (l == 6)
								{
									frm3.label46.Text = "  6    " + Cht;
								}
								else if (l == 7)
								{
									frm3.label47.Text = "  7    " + Cht;
								}
								else if (l == 8)
								{
									frm3.label48.Text = "  8    " + Cht;
								}
								else if (l == 9)
								{
									frm3.label49.Text = "  9    " + Cht;
								}
								else if (l == 10)
								{
									frm3.label50.Text = " 10    " + Cht;
								}
								else if (l == 11)
								{
									frm3.label51.Text = " 11    " + Cht;
								}
								else if (l == 12)
								{
									frm3.label52.Text = " 12    " + Cht;
								}
								else if (l == 13)
								{
									frm3.label53.Text = " 13    " + Cht;
								}
								else if (l == 14)
								{
									frm3.label54.Text = " 14    " + Cht;
								}
								else if (l == 15)
								{
									frm3.label55.Text = " 15    " + Cht;
								}

							}
							BEigen = true;
						}
						//動的
						if (iLen >= 7 & !BDyn && string.Compare(s.Substring(0, 7), "dynamic") == 0)
						{
							// Dynamic: step count, time, iteration count, two coefficients, output
							// interval and two flags; each value goes to frm3 and to the V field
							// the calculation uses.
							i++;
							string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							V.iIterSet = int.Parse(strTemp[0]);
							double DynT = double.Parse(strTemp[1]);
							frm3.textBox9.Text = string.Format("{0:E3}", DynT);
							V.dCTime = DynT;
							j = int.Parse(strTemp[2]);
							frm3.textBox10.Text = j.ToString();
							V.iCIter = j;
							double Cb = double.Parse(strTemp[3]);
							frm3.textBox15.Text = string.Format("{0:E3}", Cb);
							V.dCBeta = Cb;
							double Cr = double.Parse(strTemp[4]);
							frm3.textBox12.Text = string.Format("{0:E3}", Cr);
							V.dCGamma = Cr;
							int Cout = int.Parse(strTemp[5]);
							frm3.textBox16.Text = Cout.ToString();
							V.iCNout = Cout;
							int cs;
							int ct;
							cs = int.Parse(strTemp[6]);
							ct = int.Parse(strTemp[7]);
							if (cs == 0)
							{
								V.bScalarDef = false;
								frm3.checkBox23.Checked = false;
							}
							else
							{
								V.bScalarDef = true;
								frm3.checkBox23.Checked = true;
							}
							if (ct == 0)
							{
								V.bScalarTemp = false;
							}
							else
							{
								V.bScalarTemp = true;
							}
							// dTimeDyn gets V.iIterSet + 1 slots; this section fills indices 1 to
							// V.iIterSet, so index 0 stays 0.
							V.dTimeDyn = new double[V.iIterSet + 1];
							for (l = 1; l <= V.iIterSet; l++)
							{
								i++;
								ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								V.dTimeDyn[l] = double.Parse(ChL);
							}
							// Exactly six load lines follow, one per slot, each copied into the
							// working arrays and into the iCLoadDyn/dCLoadDyn copies.
							for (l = 1; l <= 6; l++)
							{
								i++;
								ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								string[] Ch2s = ChL.Split(',');
								V.iLoadDyn[l] = int.Parse(Ch2s[0]);
								V.dLoadDyn[l, 1] = double.Parse(Ch2s[1]);
								V.dLoadDyn[l, 2] = double.Parse(Ch2s[2]);
								V.dLoadDyn[l, 3] = double.Parse(Ch2s[3]);
								V.dLoadDyn[l, 4] = double.Parse(Ch2s[4]);
								V.dLoadDyn[l, 5] = double.Parse(Ch2s[5]);
								V.dLoadDyn[l, 6] = double.Parse(Ch2s[6]);
								V.iCLoadDyn[l] = V.iLoadDyn[l];
								V.dCLoadDyn[l, 1] = V.dLoadDyn[l, 1];
								V.dCLoadDyn[l, 2] = V.dLoadDyn[l, 2];
								V.dCLoadDyn[l, 3] = V.dLoadDyn[l, 3];
								V.dCLoadDyn[l, 4] = V.dLoadDyn[l, 4];
								V.dCLoadDyn[l, 5] = V.dLoadDyn[l, 5];
								V.dCLoadDyn[l, 6] = V.dLoadDyn[l, 6];
							}
							if (V.iLoadDyn[1] == 0)
							{
								frm3.label80.Text = "OFF";
								frm3.label80.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[1] == 1)
							{
								frm3.label80.Text = "";
								frm3.label80.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[1] == 2)
							{
								frm3.label80.Text = "";
								frm3.label80.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[2] == 0)
							{
								frm3.label81.Text = "OFF";
								frm3.label81.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[2] == 1)
							{
								frm3.label81.Text = "";
								frm3.label81.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[2] == 2)
							{
								frm3.label81.Text = "";
								frm3.label81.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[3] == 0)
							{
								frm3.label82.Text = "OFF";
								frm3.label82.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[3] == 1)
							{
								frm3.label82.Text = "";
								frm3.label82.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[3] == 2)
							{
								frm3.label82.Text = "";
								frm3.label82.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[4] == 0)
							{
								frm3.label69.Text = "OFF";
								frm3.label69.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[4] == 1)
							{
								frm3.label69.Text = "";
								frm3.label69.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[4] == 2)
							{
								frm3.label69.Text = "";
								frm3.label69.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[5] == 0)
							{
								frm3.label77.Text = "OFF";
								frm3.label77.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[5] == 1)
							{
								frm3.label77.Text = "";
								frm3.label77.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[5] == 2)
							{
								frm3.label77.Text = "";
								frm3.label77.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[6] == 0)
							{
								frm3.label78.Text = "OFF";
								frm3.label78.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[6] == 1)
							{
								frm3.label78.Text = "";
								frm3.label78.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[6] == 2)
							{
								frm3.label78.Text = "";
								frm3.label78.Image = frm3.imageList1.Images[2];
							}
							// The on-time line ends the section, with the same optional third
							// field as in dynloads.
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] Ch2 = ChL.Split(',');
							V.dOnTime[1] = double.Parse(Ch2[0]);
							V.dOnTime[2] = double.Parse(Ch2[1]);
							if (Ch2.Length > 2)
							{
								if (int.Parse(Ch2[2]) == 0)
								{
									V.bCalcT0 = false;
								}
								else
								{
									V.bCalcT0 = true;
								}
							}
							// bCalcDyn marks dynamic results as present, which lets the iteration
							// sections below be read.
							V.bCalcDyn = true;
							BDyn = true;
						}
						//transient
						if (iLen >= 9 & !BTrans && string.Compare(s.Substring(0, 9), "transient") == 0)
						{
							// Transient: like dynamic but with a single coefficient (dCTheta) in
							// place of two, so the flags move to fields 5 and 6; here checkBox23
							// follows the second flag.
							i++;
							string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							V.iIterSet = int.Parse(strTemp[0]);
							double DynT = double.Parse(strTemp[1]);
							frm3.textBox9.Text = string.Format("{0:E3}", DynT);
							V.dCTime = DynT;
							j = int.Parse(strTemp[2]);
							frm3.textBox10.Text = j.ToString();
							V.iCIter = j;
							double Ct = double.Parse(strTemp[3]);
							frm3.textBox11.Text = string.Format("{0:E3}", Ct);
							V.dCTheta = Ct;
							int Cout = int.Parse(strTemp[4]);
							frm3.textBox16.Text = Cout.ToString();
							V.iCNout = Cout;
							int cs;
							int ct;
							cs = int.Parse(strTemp[5]);
							ct = int.Parse(strTemp[6]);
							if (cs == 0)
							{
								V.bScalarDef = false;
							}
							else
							{
								V.bScalarDef = true;
							}
							if (ct == 0)
							{
								V.bScalarTemp = false;
								frm3.checkBox23.Checked = false;
							}
							else
							{
								V.bScalarTemp = true;
								frm3.checkBox23.Checked = true;
							}
							V.dTimeDyn = new double[V.iIterSet + 1];
							for (l = 1; l <= V.iIterSet; l++)
							{
								i++;
								ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								V.dTimeDyn[l] = double.Parse(ChL);
							}
							for (l = 1; l <= 6; l++)
							{
								i++;
								ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								string[] Ch2s = ChL.Split(',');
								V.iLoadDyn[l] = int.Parse(Ch2s[0]);
								V.dLoadDyn[l, 1] = double.Parse(Ch2s[1]);
								V.dLoadDyn[l, 2] = double.Parse(Ch2s[2]);
								V.dLoadDyn[l, 3] = double.Parse(Ch2s[3]);
								V.dLoadDyn[l, 4] = double.Parse(Ch2s[4]);
								V.dLoadDyn[l, 5] = double.Parse(Ch2s[5]);
								V.dLoadDyn[l, 6] = double.Parse(Ch2s[6]);
								V.iCLoadDyn[l] = V.iLoadDyn[l];
								V.dCLoadDyn[l, 1] = V.dLoadDyn[l, 1];
								V.dCLoadDyn[l, 2] = V.dLoadDyn[l, 2];
								V.dCLoadDyn[l, 3] = V.dLoadDyn[l, 3];
								V.dCLoadDyn[l, 4] = V.dLoadDyn[l, 4];
								V.dCLoadDyn[l, 5] = V.dLoadDyn[l, 5];
								V.dCLoadDyn[l, 6] = V.dLoadDyn[l, 6];
							}
							if (V.iLoadDyn[1] == 0)
							{
								frm3.label80.Text = "OFF";
								frm3.label80.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[1] == 1)
							{
								frm3.label80.Text = "";
								frm3.label80.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[1] == 2)
							{
								frm3.label80.Text = "";
								frm3.label80.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[2] == 0)
							{
								frm3.label81.Text = "OFF";
								frm3.label81.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[2] == 1)
							{
								frm3.label81.Text = "";
								frm3.label81.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[2] == 2)
							{
								frm3.label81.Text = "";
								frm3.label81.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[3] == 0)
							{
								frm3.label82.Text = "OFF";
								frm3.label82.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[3] == 1)
							{
								frm3.label82.Text = "";
								frm3.label82.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[3] == 2)
							{
								frm3.label82.Text = "";
								frm3.label82.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[4] == 0)
							{
								frm3.label69.Text = "OFF";
								frm3.label69.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[4] == 1)
							{
								frm3.label69.Text = "";
								frm3.label69.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[4] == 2)
							{
								frm3.label69.Text = "";
								frm3.label69.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[5] == 0)
							{
								frm3.label77.Text = "OFF";
								frm3.label77.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[5] == 1)
							{
								frm3.label77.Text = "";
								frm3.label77.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[5] == 2)
							{
								frm3.label77.Text = "";
								frm3.label77.Image = frm3.imageList1.Images[2];
							}
							if (V.iLoadDyn[6] == 0)
							{
								frm3.label78.Text = "OFF";
								frm3.label78.Image = frm3.imageList1.Images[0];
							}
							else if (V.iLoadDyn[6] == 1)
							{
								frm3.label78.Text = "";
								frm3.label78.Image = frm3.imageList1.Images[1];
							}
							else if (V.iLoadDyn[6] == 2)
							{
								frm3.label78.Text = "";
								frm3.label78.Image = frm3.imageList1.Images[2];
							}
							i++;
							ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] Ch2 = ChL.Split(',');
							V.dOnTime[1] = double.Parse(Ch2[0]);
							V.dOnTime[2] = double.Parse(Ch2[1]);
							if (Ch2.Length > 2)
							{
								if (int.Parse(Ch2[2]) == 0)
								{
									V.bCalcT0 = false;
								}
								else
								{
									V.bCalcT0 = true;
								}
							}
							// Transient results set V.bCalcHDyn, which lets the iteration sections
							// below be read.
							V.bCalcHDyn = true;
							BTrans = true;
						}
						//harmonic
						if (iLen >= 8 & !BHarm && string.Compare(s.Substring(0, 8), "harmonic") == 0)
						{
							// Harmonic: step count, three values for frm3, an iteration count and
							// an integration choice, then two flags at fields 7 and 8; field 6 is
							// not read. The output interval is fixed at 1.
							i++;
							string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
							string[] strTemp = ChL.Split(',');
							V.iIterSet = int.Parse(strTemp[0]);
							double D1 = double.Parse(strTemp[1]);
							frm3.textBox14.Text = string.Format("{0:E3}", D1);
							double D2 = double.Parse(strTemp[2]);
							frm3.textBox17.Text = string.Format("{0:E3}", D2);
							double D3 = double.Parse(strTemp[3]);
							frm3.textBox18.Text = string.Format("{0:E3}", D3);
							V.iIter = int.Parse(strTemp[4]);
							// iCIter copies the iteration count, and iRIter keeps the integration
							// choice from field 5.
							V.iCIter = V.iIter;
							j = int.Parse(strTemp[5]);
							if (j == 2)
							{
								frm3.radioButton4.Checked = true;
							}
							else if (j == 3)
							{
								frm3.radioButton5.Checked = true;
							}
							else if (j == 4)
							{
								frm3.radioButton6.Checked = true;
							}
							else
							{
								frm3.radioButton5.Checked = true;
							}
							V.iRIter = j;
							V.iCNout = 1;
							int g1 = int.Parse(strTemp[7]);
							int g2 = int.Parse(strTemp[8]);
							if (g1 == 0)
							{
								V.bScalarDef = false;
								frm3.checkBox27.Checked = false;
							}
							else
							{
								V.bScalarDef = true;
								frm3.checkBox27.Checked = true;
							}
							if (g2 == 0)
							{
								V.bScalarTemp = false;
							}
							else
							{
								V.bScalarTemp = true;
							}
							// Here index 0 is filled as well, so V.iIterSet + 1 time lines follow.
							V.dTimeDyn = new double[V.iIterSet + 1];
							for (l = 0; l <= V.iIterSet; l++)
							{
								i++;
								ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								V.dTimeDyn[l] = double.Parse(ChL);
							}
							V.bCalcHarm = true;
							BHarm = true;
						}
						// Iteration sections are read only after an eigen, dynamic, transient or
						// harmonic header has set its flag and a nonzero V.iIterSet, since that
						// count sizes their arrays; a header appearing earlier matches nothing
						// here and its lines are skipped as unknown.
						if ((V.bCalcEigen | V.bCalcDyn | V.bCalcHDyn | V.bCalcHarm) & V.iIterSet != 0)
						{

							//iter_displacement
							if (iLen >= 17 & !BIterU && string.Compare(s.Substring(0, 17), "iter_displacement") == 0)
							{
								// iter_displacement: V.iIterSet + 1 blocks of V.iNP lines, each
								// with step k, node ie and two components. Node ie uses rows
								// 2*ie-1 and 2*ie, so node 3 fills rows 5 and 6; the extra V.iNTie
								// rows are not written here.
								V.dVecX = new double[2 * V.iNP + V.iNTie+1, V.iIterSet+1];
								for (j = 0; j <= V.iIterSet; j++)
								{
									for (l = 1; l <= V.iNP; l++)
									{
										i++;
										string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
										string[] strTemp = ChL.Split(',');
										k = int.Parse(strTemp[0]);
										ie = int.Parse(strTemp[1]);
										V.dVecX[2 * ie - 1, k] = double.Parse(strTemp[2]);
										V.dVecX[2 * ie, k] = double.Parse(strTemp[3]);
									}
								}
								// Step 0 is copied into dUU and dVV so the displayed state is the
								// first step, and the shown step resets to 0.
								for (l = 1; l <= V.iNP; l++)
								{
									V.dUU[l] = V.dVecX[2 * l - 1, 0];
									V.dVV[l] = V.dVecX[2 * l, 0];
								}
								V.iPostIter = 0;
								frm4.textBox9.Text = "0";
								BIterU = true;
								f_Plot = true;
							}
							//iter_temperature
							if (iLen >= 16 & !BIterT && string.Compare(s.Substring(0, 16), "iter_temperature") == 0)
							{
								// iter_temperature: the same block layout with one value per node
								// into dValue1[node, step]; step 0 becomes dValue.
								V.dValue1 = new double[V.iNP+1,V.iIterSet+1];
								for (j = 0; j <= V.iIterSet; j++)
								{
									for (l = 1; l <= V.iNP; l++)
									{
										i++;
										string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
										string[] strTemp = ChL.Split(',');
										k = int.Parse(strTemp[0]);
										ie = int.Parse(strTemp[1]);
										V.dValue1[ie, k] = double.Parse(strTemp[2]);
									}
								}
								for (l = 1; l <= V.iNP; l++)
								{
									V.dValue[l] = V.dValue1[l, 0];
								}
								V.iPostIter = 0;
								frm4.textBox9.Text = "0";
								BIterT = true;
								f_Plot = true;
							}
							//iter_strain
							if (iLen >= 11 & !Bn && string.Compare(s.Substring(0, 11), "iter_strain") == 0)
							{
								// iter_strain: per step, 9 lines per element with step, element,
								// point indices and five components, in arrays sized 4 by 4 for
								// point indices 1 to 3. Step 0 is copied into the single-state
								// arrays shown by default.
								V.dEX1 = new double[4,4,V.iNE+1,V.iIterSet+1];
								V.dEY1 = new double[4, 4, V.iNE + 1, V.iIterSet + 1];
								V.dEZ1 = new double[4, 4, V.iNE + 1, V.iIterSet + 1];
								V.dEtheta1 = new double[4, 4, V.iNE + 1, V.iIterSet + 1];
								V.dGXY1 = new double[4, 4, V.iNE + 1, V.iIterSet + 1];
								for (j = 0; j <= V.iIterSet; j++)
								{
									for (l = 1; l <= V.iNE; l++)
									{
										for (ig = 1; ig <= 3; ig++)
										{
											for (jg = 1; jg <= 3; jg++)
											{
												i++;
												string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
												string[] strTemp = ChL.Split(',');
												k = int.Parse(strTemp[0]);
												ie = int.Parse(strTemp[1]);
												ip = int.Parse(strTemp[2]);
												jp = int.Parse(strTemp[3]);
												V.dEX1[ip, jp, ie, k] = double.Parse(strTemp[4]);
												V.dEY1[ip, jp, ie, k] = double.Parse(strTemp[5]);
												V.dEZ1[ip, jp, ie, k] = double.Parse(strTemp[6]);
												V.dEtheta1[ip, jp, ie, k] = double.Parse(strTemp[7]);
												V.dGXY1[ip, jp, ie, k] = double.Parse(strTemp[8]);
											}
										}
									}
								}
								for (l = 1; l <= V.iNE; l++)
								{
									for (ig = 1; ig <= 3; ig++)
									{
										for (jg = 1; jg <= 3; jg++)
										{
											V.dEX[ig, jg, l] = V.dEX1[ig, jg, l, 0];
											V.dEY[ig, jg, l] = V.dEY1[ig, jg, l, 0];
											V.dEZ[ig, jg, l] = V.dEZ1[ig, jg, l, 0];
											V.dEtheta[ig, jg, l] = V.dEtheta1[ig, jg, l, 0];
											V.dGXY[ig, jg, l] = V.dGXY1[ig, jg, l, 0];
										}
									}
								}
								V.iPostIter = 0;
								frm4.textBox9.Text = "0";
								// Reading strain or stress iterations turns on V.bScalarDef.
								V.bScalarDef = true;
								Bn = true;
								f_Plot = true;
							}
							//iter_stress
							if (iLen >= 11 & !Bt && string.Compare(s.Substring(0, 11), "iter_stress") == 0)
							{
								// iter_stress fills the stress arrays in the same layout and
								// copies step 0 the same way.
								V.dSX1 = new double[4,4,V.iNE+1,V.iIterSet+1];
								V.dSY1 = new double[4, 4, V.iNE + 1, V.iIterSet + 1];
								V.dSZ1 = new double[4, 4, V.iNE + 1, V.iIterSet + 1];
								V.dStheta1 = new double[4, 4, V.iNE + 1, V.iIterSet + 1];
								V.dTXY1 = new double[4, 4, V.iNE + 1, V.iIterSet + 1];
								for (j = 0; j <= V.iIterSet; j++)
								{
									for (l = 1; l <= V.iNE; l++)
									{
										for (ig = 1; ig <= 3; ig++)
										{
											for (jg = 1; jg <= 3; jg++)
											{
												i++;
												string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
												string[] strTemp = ChL.Split(',');
												k = int.Parse(strTemp[0]);
												ie = int.Parse(strTemp[1]);
												ip = int.Parse(strTemp[2]);
												jp = int.Parse(strTemp[3]);
												V.dSX1[ip, jp, ie, k] = double.Parse(strTemp[4]);
												V.dSY1[ip, jp, ie, k] = double.Parse(strTemp[5]);
												V.dSZ1[ip, jp, ie, k] = double.Parse(strTemp[6]);
												V.dStheta1[ip, jp, ie, k] = double.Parse(strTemp[7]);
												V.dTXY1[ip, jp, ie, k] = double.Parse(strTemp[8]);
											}
										}
									}
								}
								for (l = 1; l <= V.iNE; l++)
								{
									for (ig = 1; ig <= 3; ig++)
									{
										for (jg = 1; jg <= 3; jg++)
										{
											V.dSX[ig, jg, l] = V.dSX1[ig, jg, l, 0];
											V.dSY[ig, jg, l] = V.dSY1[ig, jg, l, 0];
											V.dSZ[ig, jg, l] = V.dSZ1[ig, jg, l, 0];
											V.dStheta[ig, jg, l] = V.dStheta1[ig, jg, l, 0];
											V.dTXY[ig, jg, l] = V.dTXY1[ig, jg, l, 0];
										}
									}
								}
								V.iPostIter = 0;
								frm4.textBox9.Text = "0";
								V.bScalarDef = true;
								Bt = true;
								f_Plot = true;
							}
							//iter_gradient
							if (iLen >= 13 & !Bg && string.Compare(s.Substring(0, 13), "iter_gradient") == 0)
							{
								// iter_gradient reads two components per point in the same layout
								// and turns on V.bScalarTemp.
								V.dEFX1 = new double[4,4,V.iNE+1,V.iIterSet+1];
								V.dEFY1 = new double[4, 4, V.iNE + 1, V.iIterSet + 1];
								for (j = 0; j <= V.iIterSet; j++)
								{
									for (l = 1; l <= V.iNE; l++)
									{
										for (ig = 1; ig <= 3; ig++)
										{
											for (jg = 1; jg <= 3; jg++)
											{
												i++;
												string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
												string[] strTemp = ChL.Split(',');
												k = int.Parse(strTemp[0]);
												ie = int.Parse(strTemp[1]);
												ip = int.Parse(strTemp[2]);
												jp = int.Parse(strTemp[3]);
												V.dEFX1[ip, jp, ie, k] = double.Parse(strTemp[4]);
												V.dEFY1[ip, jp, ie, k] = double.Parse(strTemp[5]);
											}
										}
									}
								}
								for (l = 1; l <= V.iNE; l++)
								{
									for (ig = 1; ig <= 3; ig++)
									{
										for (jg = 1; jg <= 3; jg++)
										{
											V.dEFX[ig, jg, l] = V.dEFX1[ig, jg, l, 0];
											V.dEFY[ig, jg, l] = V.dEFY1[ig, jg, l, 0];
										}
									}
								}
								V.iPostIter = 0;
								frm4.textBox9.Text = "0";
								V.bScalarTemp = true;
								Bg = true;
								f_Plot = true;
							}
						}
						//temperature
						if (iLen >= 13 & !BOTemp && string.Compare(s.Substring(0, 13), "o_temperature") == 0)
						{
							// o_temperature: V.iNP lines of node id and value into dValue.
							for (l = 1; l <= V.iNP; l++)
							{
								i++;
								string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
								string[] strTemp = ChL.Split(',');
								k = int.Parse(strTemp[0]);
								V.dValue[k] = double.Parse(strTemp[1]);
							}
							BOTemp = true;
							f_Plot = true;
						}
						//熱勾配
						if (iLen >= 8 & !BND && string.Compare(s.Substring(0, 8), "gradient") == 0)
						{
							// Gradient: 9 lines per element into dEFX and dEFY, placed by the
							// indices in each line.
							for (l = 1; l <= V.iNE; l++)
							{
								for (ig = 1; ig <= 3; ig++)
								{
									for (jg = 1; jg <= 3; jg++)
									{
										i++;
										string ChL = Microsoft.VisualBasic.FileSystem.LineInput(fileNo);
										string[] strTemp = ChL.Split(',');
										k = int.Parse(strTemp[0]);
										ip = int.Parse(strTemp[1]);
										jp = int.Parse(strTemp[2]);
										V.dEFX[ip, jp, k] = double.Parse(strTemp[3]);
										V.dEFY[ip, jp, k] = double.Parse(strTemp[4]);
									}
								}
							}
							BND = true;
							f_Plot = true;
						}
						// V.bAFlag is set on each pass while results is true; the declined-results
						// path clears it and breaks before reaching here, and the catch clears it
						// too.
						V.bAFlag = true;
					}
				}
				// When no result section was read, the counts recorded from an output header are
				// discarded.
				if (!f_Plot)
				{
					V.iCalcNE1 = 0;
					V.iCalcNP1 = 0;
					V.iCalcNE2 = 0;
					V.iCalcNP2 = 0;
				}
				// With a constant field, node values are reallocated to zero and every integration
				// point gets field (0, -dConstE) and polarization direction (0, -1); dConstE 2.0
				// gives dEFY -2.0 everywhere. Any read polarization is marked unset, and the sizes
				// go to iConstENE and iConstENP.
				if (V.bConstEFlag)
				{
					V.dValue = new double[V.iNP+1];
					V.dEFX = new double[4,4,V.iNE+1];
					V.dEFY = new double[4, 4, V.iNE + 1];
					for (l = 1; l <= V.iNE; l++)
					{
						for (ig = 1; ig <= 3; ig++)
						{
							for (jg = 1; jg <= 3; jg++)
							{
								V.dEFX[ig, jg, l] = 0;
								V.dEFY[ig, jg, l] = -(V.dConstE);
								V.dPolarV[ig, jg, 1, l] = 0;
								V.dPolarV[ig, jg, 2, l] = (-1);
							}
						}
					}
					V.iConstENE = V.iNE;
					V.iConstENP = V.iNP;
					V.bPolarSet = false;
				}
				else
				{
					V.iConstENE = 0;
					V.iConstENP = 0;
				}
				// frm5 shows the line and arc counts.
				frm5.label9.Text = V.iTLN.ToString();
				frm5.label5.Text = V.iTCN.ToString();
				// The three list panels are rebuilt only when they are shown.
				V.iNewList[1] = 0;
				V.iNewList[2] = 0;
				V.iNewList[3] = 0;
				if (V.bShowPList)
				{
					MList();
					TList();
					PList();
				}
				// Find the highest material id marked defined and show the next one in frm10; j
				// starts at 1, so with no material defined the box shows 2, and with ids 1, 2 and
				// 5 it shows 6. Thermal and piezo ids follow the same pattern.
				j = 1;
				for (l = 1; l <= (V.iReNM); l++)
				{
					if (V.iIDMatM[l] != 0)
					{
						j = l;
					}
				}
				frm10.textBox11.Text = (j + 1).ToString();
				j = 1;
				for (l = 1; l <= (V.iReNM); l++)
				{
					if (V.iIDMatD[l] != 0)
					{
						j = l;
					}
				}
				frm10.textBox12.Text = (j + 1).ToString();
				j = 1;
				for (l = 1; l <= (V.iReNM); l++)
				{
					if (V.iIDMatP[l] != 0)
					{
						j = l;
					}
				}
				frm10.textBox13.Text = (j + 1).ToString();
				if (V.bShowEList)
				{
					EList();
					NList();
				}
				if (V.bShowCList)
				{
					LList();
					AList();
				}
				// The damping list always refreshes; CheckHeat runs only when heat transfer
				// records were read.
				DampList();
				if (V.iNumHT != 0)
				{
					CheckHeat();
				}
				// Calculation info text and V.bDirtFlag are cleared after the load; DrawReset is
				// skipped when V.iPFlag is 2.
				V.strCalcInfo1 = "";
				V.strCalcInfo2 = "";
				V.bDirtFlag = false;
				if (V.iPFlag != 2)
				{
					DrawReset();
				}
				// Modes, numbering and V.iMFlag are reset, calc.DispFileOut is called and the mesh
				// lists are refreshed before any file information is updated.
				LampOff();
				ModeReset();
				RenumReset();
				V.iMFlag = 0;
				calc.DispFileOut();
				mesh.List1Fresh();
				mesh.List2Fresh();

				// With V.bRebootO set, the method returns here and skips the path, title,
				// recent-file and language updates.
				if(V.bRebootO){
					WaitCursor(false, 0);
					return b;
				}
				string FullP;
				int Len1L;
				// The path comes from the open dialog when V.iUsedFileOpen is 0, and otherwise
				// from that entry of the recent-file list.
				if (V.iUsedFileOpen == 0)
				{
					FullP = frm1.openFileDialog1.FileName;
					Len1L = frm1.openFileDialog1.FileName.Length;
				}
				else
				{
					FullP = V.strUsedFile[V.iUsedFileOpen];
					Len1L = V.strUsedFile[V.iUsedFileOpen].Length;
				}
				string fileName = System.IO.Path.GetFileName(FullP);
				string extension = System.IO.Path.GetExtension(FullP).ToLower();
				// A .mdl file becomes both strOWFile and strLFile; a .out file sets only strLFile
				// and clears strOWFile; other extensions change neither.
				if (extension == ".mdl")
				{
					if (V.iUsedFileOpen == 0)
					{
						V.strOWFile = frm1.openFileDialog1.FileName;
						V.strLFile = frm1.openFileDialog1.FileName;
					}
					else
					{
						V.strOWFile = V.strUsedFile[V.iUsedFileOpen];
						V.strLFile = V.strUsedFile[V.iUsedFileOpen];
					}
				}
				else if (extension == ".out")
				{
					V.strOWFile = "";
					if (V.iUsedFileOpen == 0)
					{
						V.strLFile = frm1.openFileDialog1.FileName;
					}
					else
					{
						V.strLFile = V.strUsedFile[V.iUsedFileOpen];
					}
				}

				//フォームに表示するテキスト 
				frm1.Text = "PolarFEM  " + fileName;

				//使用ファイル保存
				if (V.iUsedFileOpen == 0)
				{
					// Only files chosen in the dialog are added to the recent-file list.
					bUsedFile(frm1.openFileDialog1.FileName, true, false);
				}

				// 最大出力倍率、最大要素数
				frm6.textBox9.Text = ((float)(V.dVScale)).ToString();
				frm6.textBox14.Text = V.iReSub.ToString();
				FullP = "";
				fileName = "";
				// Path shortening for frm6: paths of 75 characters or more become the first three
				// characters, then ...\ and a tail. The scan takes the tail after each backslash
				// from the left and stops at the first one shorter than 75; an 80-character path
				// with a backslash at index 9 yields a 70-character tail. Shorter paths are shown
				// whole.
				Len1L = V.strLFile.Length;
				if (Len1L >= 3)
				{
					// ドライブ表示用作業場
					string Chd = V.strLFile.Substring(0, 3);
					if (Len1L >= 75)
					{
						for (int pos = 0; pos <= Len1L - 2; pos++)
						{
							if (V.strLFile.Substring(pos, 1) == "\\")
							{
								fileName = V.strLFile.Substring(pos + 1, Len1L - (pos + 1));
								if (fileName.Length < 75)
								{
									break;
								}
							}
						}
						FullP = Chd + "...\\" + fileName;
					}
					else
					{
						FullP = V.strLFile;
					}
				}
				else
				{
					FullP = V.strLFile;
				}
				frm6.label95.Text = FullP;
				frm6.textBox12.Text = V.strTitle1;
				frm6.textBox13.Text = V.strTitle2;
				// A language index that differs from the current one is applied by clicking the
				// matching menu item; only values 0 to 4 have items, and any other value changes
				// V.iYougo alone.
				if (V.iYougo != iLastYougo)
				{
					V.iYougo = iLastYougo;
					if (V.iYougo == 0)
					{
						frm1.menuItem81.PerformClick();
					}
					else if (V.iYougo == 1)
					{
						frm1.menuItem82.PerformClick();
					}
					else if (V.iYougo == 2)
					{
						frm1.menuItem83.PerformClick();
					}
					else if (V.iYougo == 3)
					{
						frm1.menuItem84.PerformClick();
					}
					else if (V.iYougo == 4)
					{
						frm1.menuItem85.PerformClick();
					}

				}
			}
			catch
			{
				// Any exception lands here and makes the return value true. Without the core model
				// sections the backup is restored and the message reports line i; otherwise the
				// model is kept, results are cleared and the message says only part of the data
				// failed. An i of 0 gives a message without a line number.
				b = true;
				LampOff();
				ModeReset();
				if (!bModel)
				{
					BackUPRestore(false);
					V.bViewRedraw = true;
					mdraw.RefreshDraw();
					V.bViewRedraw = false;
					if (i == 0)
					{
						frm1.statusBarPanel4.Text = "モデルの読込みに失敗しました.";
						WriteLog();
					}
					else
					{
						frm1.statusBarPanel4.Text = "モデルの読込みに失敗しました.ﾌｧｲﾙの" + i.ToString() + "行目のﾃﾞｰﾀﾌｫｰﾏｯﾄが異なっています.";
						WriteLog();
					}
				}
				else
				{
					ClearResults();
					V.bAFlag = false;
					V.bViewRedraw = true;
					mdraw.RefreshDraw();
					V.bViewRedraw = false;
					if (i == 0)
					{
						frm1.statusBarPanel4.Text = "計算結果の読込みに失敗しました.";
						WriteLog();
					}
					else
					{
						frm1.statusBarPanel4.Text = "モデルは読み込みましたが、一部データの読込みに失敗しました.ﾌｧｲﾙの" + i.ToString() + "行目のﾃﾞｰﾀﾌｫｰﾏｯﾄが異なっています.";
						WriteLog();
					}
				}
			}
			// The normal path and the catch both end here; b is true after a declined result load
			// or an exception, and false otherwise.
			WaitCursor(false, 0);
			return b;
		}
	}
}
