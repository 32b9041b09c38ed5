/*
 * Saves the Model's display settings to a comma-separated text file in the per-user application
 * data folder and restores them from it. On restore, some of the values are also pushed into
 * controls on frm1 and frm2. bSaveDisplay writes a header comment, a version number and section
 * labels with PrintLine, then each setting with WriteLine as a quoted name followed by its value
 * or its R,G,B components. bReadDisplay consumes the same lines in the same order, ignores the
 * name field and parses the fields after it. Both methods return false on success and true on
 * failure; a failed read falls back to DispReset, while a version below 400 stops the read before
 * any setting is touched.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Model : V
	{
		/// <summary>
		/// Reads display settings from a file by position. Normal picks PolarDSP.txt, otherwise the
		/// backup PolarVBAK.txt, both in the per-user application data folder. The file is read
		/// strictly line by line, so adding, removing or reordering a line shifts every later
		/// setting. bSaveDisplay writes it in the exact same order.
		/// </summary>
		public bool bReadDisplay(bool Normal)
		{
			int fn;
			string FileName, TmpStr;
			string[] bufstr;
			bool bReadDisplay;
			// FreeFile returns an unused VB file number. It is taken outside the try block so the
			// catch block can pass the same number to FileClose.
			fn = FileSystem.FreeFile();

			try
			{
				FileName = "";
				// Normal true selects the main settings file and false the backup; only the file
				// name differs, since both sit under UserAppDataPath.
				if (Normal)
				{
					FileName = System.Windows.Forms.Application.UserAppDataPath + "\\PolarDSP.txt";
				}
				else
				{
					FileName = System.Windows.Forms.Application.UserAppDataPath + "\\PolarVBAK.txt";
				}

				// OpenMode.Input needs an existing file. A missing file, such as on a first run
				// before anything was saved, raises an exception that lands in the catch block, so
				// DispReset runs and the method returns true.
				FileSystem.FileOpen(fn, FileName, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);

				// Check version
				TmpStr = FileSystem.LineInput(fn);
				// The first line is the free-text header and the second the literal version label;
				// only the third line is parsed. That third line is the bare number written by
				// WriteLine(fn, iVersion).
				TmpStr = FileSystem.LineInput(fn);
				TmpStr = FileSystem.LineInput(fn);
				// A file whose version is below 400, e.g. 350, is not read further: the method
				// returns true, the failure value, without calling DispReset and before any field
				// or control changes. A non-numeric third line throws instead and goes through the
				// catch block.
				if (int.Parse(TmpStr) < 400)
				{
					bReadDisplay = true;
					return bReadDisplay;
				}
				// Skips the color section label line.
				FileSystem.LineInput(fn);

				TmpStr = FileSystem.LineInput(fn);
				// Each setting line has the form written by FileSystem.WriteLine, e.g.
				// "iVColorNode",3. Splitting on commas gives the quoted name at index 0, which is
				// ignored, and the value at index 1. A line without a comma makes index 1 out of
				// range and sends the read to the catch block.
				bufstr = TmpStr.Split(',');
				iVColorNode = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iPColorNode = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iVColorEdge = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iPColorEdge = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iVColorElemSolid = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iPColorElemSolid = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iVColorFix = int.Parse(bufstr[1]);
				// The stored number is an index into MSColor, and the label's background shows the
				// chosen color as soon as it is read. An index outside MSColor throws and aborts
				// the rest of the read, with the earlier fields already assigned.
				frm2.label76.BackColor = MSColor[iVColorFix];

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iPColorFix = int.Parse(bufstr[1]);


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iVColorTie = int.Parse(bufstr[1]);
				// As with the fix color, label143 is recolored from MSColor right away; label144
				// gets the same treatment for the load color below.
				frm2.label143.BackColor = MSColor[iVColorTie];

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iPColorTie = int.Parse(bufstr[1]);


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iVColorLoad = int.Parse(bufstr[1]);
				frm2.label144.BackColor = MSColor[iVColorLoad];

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iPColorLoad = int.Parse(bufstr[1]);


				// The line and arc colors are single values, unlike the paired V and P color
				// settings before them.
				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iColorLine = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iColorArc = int.Parse(bufstr[1]);


				// Skips the display section label line.
				TmpStr = FileSystem.LineInput(fn);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				// Flags are stored as 1 or 0. Only an exact 1 gives true, so any other integer,
				// such as 2 or -1, reads as false; a non-integer text such as True throws and goes
				// to the catch block.
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispNode = true;
				}
				else
				{
					bDispNode = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispNodeP = true;
				}
				else
				{
					bDispNodeP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bNodeNum = true;
				}
				else
				{
					bNodeNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bNodeNumP = true;
				}
				else
				{
					bNodeNumP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispEdge = true;
				}
				else
				{
					bDispEdge = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispEdgeP = true;
				}
				else
				{
					bDispEdgeP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bElemNum = true;
				}
				else
				{
					bElemNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bElemNumP = true;
				}
				else
				{
					bElemNumP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispSolid = true;
				}
				else
				{
					bDispSolid = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispSolidP = true;
				}
				else
				{
					bDispSolidP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispFix = true;
				}
				else
				{
					bDispFix = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispFixP = true;
				}
				else
				{
					bDispFixP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bFixNum = true;
				}
				else
				{
					bFixNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bFixNumP = true;
				}
				else
				{
					bFixNumP = false;
				}

				// The auto flags follow the same 1-or-0 rule. Each pair here and in the blocks
				// below is a setting and its P counterpart, in the same order bSaveDisplay writes
				// them.
				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bFixAuto = true;
				}
				else
				{
					bFixAuto = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bFixAutoP = true;
				}
				else
				{
					bFixAutoP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispTie = true;
				}
				else
				{
					bDispTie = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispTieP = true;
				}
				else
				{
					bDispTieP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bTieNum = true;
				}
				else
				{
					bTieNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bTieNumP = true;
				}
				else
				{
					bTieNumP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispLoad = true;
				}
				else
				{
					bDispLoad = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispLoadP = true;
				}
				else
				{
					bDispLoadP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bLoadNum = true;
				}
				else
				{
					bLoadNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bLoadNumP = true;
				}
				else
				{
					bLoadNumP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bLoadAuto = true;
				}
				else
				{
					bLoadAuto = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bLoadAutoP = true;
				}
				else
				{
					bLoadAutoP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispTemp = true;
				}
				else
				{
					bDispTemp = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispTempP = true;
				}
				else
				{
					bDispTempP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bTempNum = true;
				}
				else
				{
					bTempNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bTempNumP = true;
				}
				else
				{
					bTempNumP = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispNGen = true;
				}
				else
				{
					bDispNGen = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispNGenP = true;
				}
				else
				{
					bDispNGenP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bNGenNum = true;
				}
				else
				{
					bNGenNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bNGenNumP = true;
				}
				else
				{
					bNGenNumP = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispHT = true;
				}
				else
				{
					bDispHT = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispHTP = true;
				}
				else
				{
					bDispHTP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bHTNum = true;
				}
				else
				{
					bHTNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bHTNumP = true;
				}
				else
				{
					bHTNumP = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispEGen = true;
				}
				else
				{
					bDispEGen = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispEGenP = true;
				}
				else
				{
					bDispEGenP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bEGenNum = true;
				}
				else
				{
					bEGenNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bEGenNumP = true;
				}
				else
				{
					bEGenNumP = false;
				}
				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispMMat = true;
				}
				else
				{
					bDispMMat = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispMMatP = true;
				}
				else
				{
					bDispMMatP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bMMatNum = true;
				}
				else
				{
					bMMatNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bMMatNumP = true;
				}
				else
				{
					bMMatNumP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispTMat = true;
				}
				else
				{
					bDispTMat = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispTMatP = true;
				}
				else
				{
					bDispTMatP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bTMatNum = true;
				}
				else
				{
					bTMatNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bTMatNumP = true;
				}
				else
				{
					bTMatNumP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispPMat = true;
				}
				else
				{
					bDispPMat = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispPMatP = true;
				}
				else
				{
					bDispPMatP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bPMatNum = true;
				}
				else
				{
					bPMatNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bPMatNumP = true;
				}
				else
				{
					bPMatNumP = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispLine = true;
				}
				else
				{
					bDispLine = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispLineP = true;
				}
				else
				{
					bDispLineP = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bLineNum = true;
				}
				else
				{
					bLineNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bLineNumP = true;
				}
				else
				{
					bLineNumP = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispArc = true;
				}
				else
				{
					bDispArc = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispArcP = true;
				}
				else
				{
					bDispArcP = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bArcNum = true;
				}
				else
				{
					bArcNum = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bArcNumP = true;
				}
				else
				{
					bArcNumP = false;
				}


				// The outline and info flag pairs close the display section. Any new flag must be
				// inserted at the same position in both methods.
				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bOutline = true;
				}
				else
				{
					bOutline = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bOutlineP = true;
				}
				else
				{
					bOutlineP = false;
				}



				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispInf = true;
				}
				else
				{
					bDispInf = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bDispInfP = true;
				}
				else
				{
					bDispInfP = false;
				}


				// Color lines carry three numeric fields after the name, e.g.
				// "cVBackColor",255,255,255, read as red, green and blue. FromArgb throws for any
				// component outside 0 to 255, and no alpha is stored, so the color comes back
				// opaque.
				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cVBackColor = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				// cNodeNum is derived, not stored. Only a pure black background (0,0,0) gives
				// white numbers; any other background, even a near-black one like (0,0,1), gives
				// black.
				if (cVBackColor.R == 0 & cVBackColor.G == 0 & cVBackColor.B == 0)
				{
					cNodeNum = Color.White;
				}
				else
				{
					cNodeNum = Color.Black;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cPBackColor = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));
				// cNodeNumP is derived the same way, from the P background color.
				if (cPBackColor.R == 0 & cPBackColor.G == 0 & cPBackColor.B == 0)
				{
					cNodeNumP = Color.White;
				}
				else
				{
					cNodeNumP = Color.Black;
				}



				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cShape = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				// dLineSize, dNumSize and dNumOffset are real numbers parsed with Double.Parse,
				// which uses the running culture's number format.
				dLineSize = Double.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				dNumSize = Double.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				dNumOffset = Double.Parse(bufstr[1]);


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iGridDiv = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bGridNormal = true;
				}
				else
				{
					bGridNormal = false;
				}


				// dShift is not in the file. It is recomputed from bGridNormal on every read, 0
				// for a normal grid and 0.5 otherwise, so it must be set after bGridNormal is
				// parsed.
				dShift = 0;
				if (bGridNormal == false)
				{
					dShift = 0.5;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				dGridShiftX = Double.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				dGridShiftY = Double.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				dZoomMargin = Double.Parse(bufstr[1]);

				// The first of these two reads skips the contour section label; the second holds
				// the first contour color.
				TmpStr = FileSystem.LineInput(fn);
				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				// The contour colors fill indices 1 to 14 of cContour and leave index 0 unchanged,
				// matching the 1-to-14 loop in bSaveDisplay.
				cContour[1] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[2] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[3] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[4] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[5] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[6] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[7] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[8] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[9] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[10] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[11] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[12] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[13] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				cContour[14] = Color.FromArgb(
					int.Parse(bufstr[1]),
					int.Parse(bufstr[2]),
					int.Parse(bufstr[3]));



				// The high-magnitude setting is split over two lines, a 1-or-0 flag here and an
				// integer on the next line.
				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bHighMag = true;
				}
				else
				{
					bHighMag = false;
				}

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iHighMag = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iContourNum = int.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iNumLength = int.Parse(bufstr[1]);


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				ddTran = Double.Parse(bufstr[1]);

				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				ddZoom = Double.Parse(bufstr[1]);

				// bFastDraw follows the same rule as the other flags: only 1 gives true.
				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bFastDraw = true;
				}
				else
				{
					bFastDraw = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bGridDisp = true;
				}
				else
				{
					bGridDisp = false;
				}
				// The grid display flag is mirrored onto menuItem32's check mark and
				// toolBarButton30's pushed state, so the menu and toolbar match the restored
				// value. The next two flags do the same with their own controls.
				if (bGridDisp)
				{
					frm1.menuItem32.Checked = true;
					frm1.toolBarButton30.Pushed = true;
				}
				else
				{
					frm1.menuItem32.Checked = false;
					frm1.toolBarButton30.Pushed = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bGridSnap = true;
				}
				else
				{
					bGridSnap = false;
				}
				// menuItem40 and toolBarButton29 reflect bGridSnap.
				if (bGridSnap)
				{
					frm1.menuItem40.Checked = true;
					frm1.toolBarButton29.Pushed = true;
				}
				else
				{
					frm1.menuItem40.Checked = false;
					frm1.toolBarButton29.Pushed = false;
				}


				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				if (int.Parse(bufstr[1]) == 1)
				{
					bTitleDisp = true;
				}
				else
				{
					bTitleDisp = false;
				}
				// menuItem41 and toolBarButton32 reflect bTitleDisp.
				if (bTitleDisp)
				{
					frm1.menuItem41.Checked = true;
					frm1.toolBarButton32.Pushed = true;
				}
				else
				{
					frm1.menuItem41.Checked = false;
					frm1.toolBarButton32.Pushed = false;
				}


				// iYougo picks one of five menu items: 0 to 4 map to menuItem81 to menuItem85.
				// PerformClick raises that item's Click event, so its handler runs as if the user
				// had chosen it. A value outside 0 to 4 is still stored in iYougo but clicks
				// nothing.
				TmpStr = FileSystem.LineInput(fn);
				bufstr = TmpStr.Split(',');
				iYougo = int.Parse(bufstr[1]);
				if (iYougo == 0)
				{
					frm1.menuItem81.PerformClick();
				}
				else if (iYougo == 1)
				{
					frm1.menuItem82.PerformClick();
				}
				else if (iYougo == 2)
				{
					frm1.menuItem83.PerformClick();
				}
				else if (iYougo == 3)
				{
					frm1.menuItem84.PerformClick();
				}
				else if (iYougo == 4)
				{
					frm1.menuItem85.PerformClick();
				}


				// The file is closed only after every line has been consumed. Reading past the end
				// of a short file throws inside LineInput and goes to the catch block.
				FileSystem.FileClose(fn);

				// false signals a complete read.
				bReadDisplay = false;
			}
			catch
			{
				// Any exception in the try block ends up here: a missing file, a short file, a bad
				// number or an out-of-range color. DispReset runs after whatever fields and
				// controls were set before the failure.
				DispReset();

				// The file number is closed here because the try block's own FileClose is skipped
				// when an exception occurs.
				FileSystem.FileClose(fn);

				bReadDisplay = true;
			}

			// This is the single exit for both outcomes; only the version check returns earlier.
			return bReadDisplay;
		}

		/// <summary>
		/// Writes the display settings that bReadDisplay reads, line for line in its order, to
		/// PolarDSP.txt (Normal, at PolarFEM's close) or PolarVBAK.txt (before the user-library
		/// restart). Flags are written as 1 or 0. Returns true when the file could not be written.
		/// </summary>
		public bool bSaveDisplay(bool Normal)
		{
			// As in bReadDisplay, the file number is taken outside the try block so the catch
			// block can close it.
			int fn = FileSystem.FreeFile();
			try
			{
				// OpenMode.Output creates the file or truncates an existing one. A write that
				// fails partway leaves a shortened file, which bReadDisplay then rejects through
				// its catch block.
				FileSystem.FileOpen(fn, System.Windows.Forms.Application.UserAppDataPath + (Normal ? "\\PolarDSP.txt" : "\\PolarVBAK.txt"), OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
				// PrintLine writes the text as is, without quotes or separators. bReadDisplay
				// skips this header line and the section labels without parsing them.
				FileSystem.PrintLine(fn, "#Polar display setting file produced by Polar" + iVersion);
				FileSystem.PrintLine(fn, "version");
				// WriteLine with one numeric argument writes just the number. This gives the bare
				// version line that bReadDisplay compares against 400.
				FileSystem.WriteLine(fn, iVersion);
				FileSystem.PrintLine(fn, "color");
				// WriteLine puts each string in double quotes and separates its arguments with
				// commas, e.g. "iVColorNode",3. The value therefore lands at index 1 after the
				// reader's Split(',').
				FileSystem.WriteLine(fn, "iVColorNode", iVColorNode);
				FileSystem.WriteLine(fn, "iPColorNode", iPColorNode);
				FileSystem.WriteLine(fn, "iVColorEdge", iVColorEdge);
				FileSystem.WriteLine(fn, "iPColorEdge", iPColorEdge);
				FileSystem.WriteLine(fn, "iVColorElemSolid", iVColorElemSolid);
				FileSystem.WriteLine(fn, "iPColorElemSolid", iPColorElemSolid);
				FileSystem.WriteLine(fn, "iVColorFix", iVColorFix);
				FileSystem.WriteLine(fn, "iPColorFix", iPColorFix);
				FileSystem.WriteLine(fn, "iVColorTie", iVColorTie);
				FileSystem.WriteLine(fn, "iPColorTie", iPColorTie);
				FileSystem.WriteLine(fn, "iVColorLoad", iVColorLoad);
				FileSystem.WriteLine(fn, "iPColorLoad", iPColorLoad);
				FileSystem.WriteLine(fn, "iColorLine", iColorLine);
				FileSystem.WriteLine(fn, "iColorArc", iColorArc);
				// The flags must stay in this order, between the display label and cVBackColor,
				// because bReadDisplay reads them purely by position.
				FileSystem.PrintLine(fn, "display");
				// Booleans are written as 1 or 0, and bReadDisplay treats only 1 as true.
				FileSystem.WriteLine(fn, "bDispNode", bDispNode ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispNodeP", bDispNodeP ? 1 : 0);
				FileSystem.WriteLine(fn, "bNodeNum", bNodeNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bNodeNumP", bNodeNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispEdge", bDispEdge ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispEdgeP", bDispEdgeP ? 1 : 0);
				FileSystem.WriteLine(fn, "bElemNum", bElemNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bElemNumP", bElemNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispSolid", bDispSolid ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispSolidP", bDispSolidP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispFix", bDispFix ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispFixP", bDispFixP ? 1 : 0);
				FileSystem.WriteLine(fn, "bFixNum", bFixNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bFixNumP", bFixNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bFixAuto", bFixAuto ? 1 : 0);
				FileSystem.WriteLine(fn, "bFixAutoP", bFixAutoP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispTie", bDispTie ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispTieP", bDispTieP ? 1 : 0);
				FileSystem.WriteLine(fn, "bTieNum", bTieNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bTieNumP", bTieNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispLoad", bDispLoad ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispLoadP", bDispLoadP ? 1 : 0);
				FileSystem.WriteLine(fn, "bLoadNum", bLoadNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bLoadNumP", bLoadNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bLoadAuto", bLoadAuto ? 1 : 0);
				FileSystem.WriteLine(fn, "bLoadAutoP", bLoadAutoP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispTemp", bDispTemp ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispTempP", bDispTempP ? 1 : 0);
				FileSystem.WriteLine(fn, "bTempNum", bTempNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bTempNumP", bTempNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispNGen", bDispNGen ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispNGenP", bDispNGenP ? 1 : 0);
				FileSystem.WriteLine(fn, "bNGenNum", bNGenNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bNGenNumP", bNGenNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispHT", bDispHT ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispHTP", bDispHTP ? 1 : 0);
				FileSystem.WriteLine(fn, "bHTNum", bHTNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bHTNumP", bHTNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispEGen", bDispEGen ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispEGenP", bDispEGenP ? 1 : 0);
				FileSystem.WriteLine(fn, "bEGenNum", bEGenNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bEGenNumP", bEGenNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispMMat", bDispMMat ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispMMatP", bDispMMatP ? 1 : 0);
				FileSystem.WriteLine(fn, "bMMatNum", bMMatNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bMMatNumP", bMMatNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispTMat", bDispTMat ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispTMatP", bDispTMatP ? 1 : 0);
				FileSystem.WriteLine(fn, "bTMatNum", bTMatNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bTMatNumP", bTMatNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispPMat", bDispPMat ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispPMatP", bDispPMatP ? 1 : 0);
				FileSystem.WriteLine(fn, "bPMatNum", bPMatNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bPMatNumP", bPMatNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispLine", bDispLine ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispLineP", bDispLineP ? 1 : 0);
				FileSystem.WriteLine(fn, "bLineNum", bLineNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bLineNumP", bLineNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispArc", bDispArc ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispArcP", bDispArcP ? 1 : 0);
				FileSystem.WriteLine(fn, "bArcNum", bArcNum ? 1 : 0);
				FileSystem.WriteLine(fn, "bArcNumP", bArcNumP ? 1 : 0);
				FileSystem.WriteLine(fn, "bOutline", bOutline ? 1 : 0);
				FileSystem.WriteLine(fn, "bOutlineP", bOutlineP ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispInf", bDispInf ? 1 : 0);
				FileSystem.WriteLine(fn, "bDispInfP", bDispInfP ? 1 : 0);
				// Each color is written as three separate components, R, G and B, which the reader
				// takes from indices 1 to 3; alpha is not saved.
				FileSystem.WriteLine(fn, "cVBackColor", cVBackColor.R, cVBackColor.G, cVBackColor.B);
				FileSystem.WriteLine(fn, "cPBackColor", cPBackColor.R, cPBackColor.G, cPBackColor.B);
				FileSystem.WriteLine(fn, "cShape", cShape.R, cShape.G, cShape.B);
				FileSystem.WriteLine(fn, "dLineSize", dLineSize);
				FileSystem.WriteLine(fn, "dNumSize", dNumSize);
				FileSystem.WriteLine(fn, "dNumOffset", dNumOffset);
				FileSystem.WriteLine(fn, "iGridDiv", iGridDiv);
				// dShift is not written; the reader derives it from bGridNormal.
				FileSystem.WriteLine(fn, "bGridNormal", bGridNormal ? 1 : 0);
				FileSystem.WriteLine(fn, "dGridShiftX", dGridShiftX);
				FileSystem.WriteLine(fn, "dGridShiftY", dGridShiftY);
				FileSystem.WriteLine(fn, "dZoomMargin", dZoomMargin);
				// bReadDisplay skips this label right before it reads the first contour color.
				FileSystem.PrintLine(fn, "contour");
				// Writes cContour[1] through cContour[14], the same indices the reader fills;
				// cContour[0] is never saved.
				for (int i = 1; i <= 14; i++)
				{
					FileSystem.WriteLine(fn, "cContour" + i, cContour[i].R, cContour[i].G, cContour[i].B);
				}
				FileSystem.WriteLine(fn, "bHighMag", bHighMag ? 1 : 0);
				FileSystem.WriteLine(fn, "iHighMag", iHighMag);
				FileSystem.WriteLine(fn, "iContourNum", iContourNum);
				FileSystem.WriteLine(fn, "iNumLength", iNumLength);
				FileSystem.WriteLine(fn, "ddTran", ddTran);
				FileSystem.WriteLine(fn, "ddZoom", ddZoom);
				FileSystem.WriteLine(fn, "bFastDraw", bFastDraw ? 1 : 0);
				FileSystem.WriteLine(fn, "bGridDisp", bGridDisp ? 1 : 0);
				FileSystem.WriteLine(fn, "bGridSnap", bGridSnap ? 1 : 0);
				FileSystem.WriteLine(fn, "bTitleDisp", bTitleDisp ? 1 : 0);
				// iYougo is the last line. A setting added after it must also be read after the
				// menu selection in bReadDisplay.
				FileSystem.WriteLine(fn, "iYougo", iYougo);
				FileSystem.FileClose(fn);
				// false means the whole file was written and closed.
				return false;
			}
			catch
			{
				// Any failure to open or write ends here: the file number is closed and true is
				// returned. Lines written before the failure stay in the file.
				FileSystem.FileClose(fn);
				return true;
			}
		}
	}
}
