using System;
using System.Drawing;

namespace PolarFEM
{
	/// <summary>
	/// Shared state of PolarFEM, part C (names iColorPMat to WTY). Every model array is 1-based:
	/// slot 0 is unused, so an array for n entries has n + 1 slots. The capacity arrays start at
	/// the same sizes that File > New gives (RedimNodes(100,100,100,100,100,1000,100) followed by
	/// ClearDim), because Form1_Load fills the default materials and RedimNodes copies iRe* + 1
	/// old slots without any reset first.
	/// </summary>
	public partial class V
	{
		// ********************************************************************************
		//  Enums
		// ********************************************************************************

		/// <summary>
		/// Palette slots of MSColor that the display reset names (DispReset).
		/// </summary>
		public enum MyColor
		{
			Blue = 9,
			LightGreen = 10,
			Red = 12,
			Pink = 13
		}

		/// <summary>
		/// Field terminology chosen by iYougo (0 熱伝導 ... 4 磁場, see Model.str3Y). Connect, the
		/// default set by DispReset, is 0: heat conduction (熱伝導), matching the default material
		/// list "熱伝導：鋼".
		/// </summary>
		public enum MyYougo
		{
			Connect = 0
		}

		/// <summary>
		/// Curve-network edit modes that bCurveSelect compares with iMFlag before it syncs frm8's
		/// line and arc lists. No PolarFEM panel sets iMFlag to one of these, so their values lie
		/// outside every mode number the program uses (1 to 100 and 601).
		/// </summary>
		public enum Mode
		{
			CN_DIRE = 701,
			CN_DIVD = 702,
			CN_SMOO = 703,
			CN_SAVE = 704,
			CN_TERM = 705,
			CN_ANGCTL = 706,
			CN_FRATIO = 707,
			CN_OHEIGHT = 708,
			CN_CONECTL = 709,
			CN_SMOOP = 710
		}

		// ********************************************************************************
		//  Colour table
		// ********************************************************************************

		/// <summary>
		/// 16-entry palette indexed by the colour settings (0 to 15, shown as numbers on the
		/// display panel). Slots 9 to 14 colour the materials by number ((n - 1) % 6 + 9).
		/// Slot 10 lights the button of the current mouse mode while its set is empty (and the
		/// shape pen), slot 11 the same button once something is selected. Default node colour 12,
		/// line and arc colour 13, edge colour 15 on the black background; printing sets the edge
		/// colour to 0 (black on white).
		/// </summary>
		public static Color[] MSColor = new Color[]
		{
			Color.Black,		// 0
			Color.Navy,			// 1
			Color.Green,		// 2
			Color.Teal,			// 3
			Color.Maroon,		// 4
			Color.Purple,		// 5
			Color.Olive,		// 6
			Color.Silver,		// 7
			Color.Gray,			// 8
			Color.Blue,			// 9  MyColor.Blue
			Color.Lime,			// 10 MyColor.LightGreen, active mode lamp
			Color.Aqua,			// 11 active mode lamp with a selection
			Color.Red,			// 12 MyColor.Red
			Color.Fuchsia,		// 13 MyColor.Pink
			Color.Yellow,		// 14
			Color.White			// 15
		};

		// ---- colour indices into MSColor (defaults as in Model.DispReset) ----
		public static int iColorPMat = (int)MyColor.LightGreen;
		public static int iColorTemp = (int)MyColor.Red;
		public static int iColorTMat = (int)MyColor.LightGreen;
		public static int iVColorNode = 12;
		public static int iVColorEdge = 15;
		public static int iVColorElemSolid = (int)MyColor.Blue;
		public static int iVColorFix = (int)MyColor.Red;
		public static int iVColorTie = (int)MyColor.Red;
		public static int iVColorLoad = (int)MyColor.Pink;
		public static int iPColorNode = 12;
		public static int iPColorEdge = 15;
		public static int iPColorElemSolid = (int)MyColor.Blue;
		public static int iPColorFix = (int)MyColor.Red;
		public static int iPColorTie = (int)MyColor.Red;
		public static int iPColorLoad = (int)MyColor.Pink;

		// ---- display settings (defaults as in Model.DispReset) ----
		public static int iContourNum = 14;
		public static int iGridDiv = 50;
		public static int iHighMag = 10;
		public static int iNumLength = 3;
		public static int iYougo = (int)MyYougo.Connect;
		public static int iGNum1 = 0;
		public static int iGNum2 = 0;
		// Extra view shift added to the zoom window; nothing changes it from 0.
		public static double vShiftX = 0.0;
		public static double vShiftY = 0.0;
		// Plotted quantity (VPlot.ValueNode: 1..16 over the first iCalcNP1/iCalcNE1, 17..23 over
		// iCalcNP2/iCalcNE2); 0 until the display panel picks one.
		public static int iVFlag = 0;
		// Vector plot kind (VPlot.DrawVector): 0 nodal displacement, 1/2 dEFX/dEFY per element
		// (2 reversed), 3 polarisation dPolarV.
		public static int iVectorPlot = 0;

		// ********************************************************************************
		//  Program, window and files
		// ********************************************************************************

		// Format version written to model, output, display and contour files. Readers refuse
		// files below 350, treat 1000-1999 as 2-D plot files, need at least 400 for the display
		// and contour settings and lower-case keywords from 410 on; shown as "Ver4.1.0".
		public static int iVersion = 410;
		// Suffix shown after the version in the About box.
		public static string strAuxVer = "";
		public static double Pi = Math.PI;

		// Fallback bounds of the main window when PolarSCR.txt is missing or unreadable: the
		// fixed normal-state position and size that Form1.6 restores (4, 47, 939 x 737).
		public static int iForm1Top = 4;
		public static int iForm1Left = 47;
		public static int iForm1Width = 939;
		public static int iForm1Height = 737;
		// Panel brought to the top last by the panel cycle (6,7,8,9,10,12,14,17,16); 0 = none.
		public static int iTopPanel = 0;

		public static int iLogFile;
		public static int iNLog = 0;
		public static string strLogName = "";
		public static int iFileNo;
		public static string strBackImage = "";
		// 0 = file dialog, 1 = temporary file, 2 to 8 = entries of the used-file list.
		public static int iUsedFileOpen = 0;
		public static string[] strUsedFile = new string[] { "", "", "", "", "", "", "", "", "" };
		public static string strLFile = "";
		public static string strOWFile = "";
		public static string strTitle1 = "";
		public static string strTitle2 = "";
		public static string strEXTE = "";
		public static string strVWout = "";
		// PolarEXT: function PolarF1..10 used, number of output values, output interval.
		public static int iPolarF = 1;
		public static int iVWout = 5;
		public static int iPNout = 1;

		// ********************************************************************************
		//  Capacities (iRe*) and growth steps
		// ********************************************************************************

		public static int iReNP = 100;
		public static int iReNE = 100;
		public static int iReNM = 100;
		public static int iReLN = 100;
		public static int iReCN = 100;
		public static int iReSub = 1000;
		public static int iReTie = 100;
		// Growth steps: node/element arrays, materials, lines/arcs, tie nodes.
		public static int iNPEmax = 100;
		public static int iMATmax = 10;
		public static int iCRVmax = 100;
		public static int iTNGmax = 100;

		// ********************************************************************************
		//  Model
		// ********************************************************************************

		public static int iNP = 0;
		public static int iNE = 0;
		// iINode[1..8, e]: corner nodes 1-4, mid-side nodes 5-8 of element e.
		public static int[,] iINode = new int[9, 101];
		public static int[] iMatM = new int[101];
		public static int[] iMatD = new int[101];
		public static int[] iMatP = new int[101];
		public static int[] iInfE = new int[101];
		public static int[,] iHeatEdge = new int[5, 101];
		// iIB[1, n] = n when node n carries a boundary condition, iIB[2, n] / iIB[3, n] = 1 when
		// x / y is fixed (values in dIBX / dIBY).
		public static int[,] iIB = new int[4, 101];
		public static int[,] iTieNode = new int[4, 101];
		public static int[] iIDMatM = new int[101];
		public static int[] iIDMatD = new int[101];
		public static int[] iIDMatP = new int[101];
		public static int[] iLDiv = new int[101];

		public static int iNMatM = 1;
		public static int iNMatD = 1;
		public static int iNMatP = 1;
		public static int iNNM = 0;
		public static int iNNT = 0;
		public static int iNNP = 0;
		public static int iNB = 0;
		public static int iNF = 0;
		public static int iNTie = 0;
		public static int iNNV = 0;
		public static int iNNG = 0;
		public static int iNNE = 0;
		public static int iNumHT = 0;
		public static int iNInf = 0;
		public static int iTLN = 0;
		public static int iTCN = 0;
		public static int iOrgNP = 0;
		// Slots 1..3 are used; BackUPSave copies them to iTNewList.
		public static int[] iNewList = new int[4];

		// Boundaries (outer iNEX / inner iNIN lists), as ClearDim leaves them.
		public static int iNEX = 0;
		public static int iNIN = 0;
		public static int iNBEmax = 0;
		public static int iNBImax = 0;
		public static int[] iIBEX = new int[1];
		public static int[] iIBIN = new int[1];
		public static int[,] iIBNE = new int[1, 1];
		public static int[,] iIBNI = new int[1, 1];

		// Dynamic load switches: 1..2 dynamic loads, 3..6 dynamic forced displacements.
		public static int[] iLoadDyn = new int[7];

		// Mesh edit options set by the panels.
		public static int iVolForce = 0;
		public static int iInfEdge = 0;
		public static int iRenumDir = 0;
		public static int iMoveNear = 0;
		public static int iRDataType = 3;	// Form2 radioButton26, which starts checked

		// Node neighbour lists built by Model.NodeModify for mode 14.
		public static int[] NMod;
		public static int[,] RINode;

		// ********************************************************************************
		//  Mouse modes and selections
		// ********************************************************************************

		public static int iMFlag = 0;
		public static int iMFlagBak = 0;
		// Working panel (menu 解析対象): 0 model (frm2), 1 calculation (frm3), 2 display (frm4),
		// 3 mesh (frm5). Only 2 draws the result view.
		public static int iPFlag = 0;
		public static int iPointMode = 0;
		public static int iMouseZoom = 0;
		public static int iModNode = 0;
		public static int iNQ = 0;
		public static int iNReg = 1;
		public static int iTermCN = 0;
		public static int iElemList = 1;
		public static int iNodeList = 1;

		// Selection sets as Model.ModeReset leaves them for an empty model.
		public static int[] iElemSet = new int[2];
		public static int iNElemSet = 0;
		public static int[] iNodeSet = new int[2];
		public static int iNNodeSet = 0;
		public static int[] iCurveSet = new int[2];
		public static int iNCurveSet = 0;
		public static int[] iEdgeSet1 = new int[2];
		public static int[] iEdgeSet2 = new int[2];
		public static int iNEdgeSet = 0;
		public static int[] iTieSet = new int[2];
		public static int iNTieSet = 0;

		// ********************************************************************************
		//  Calculation
		// ********************************************************************************

		public static int iCType = 0;
		public static int iOrder2nd = 0;
		public static int iHexpFlag = 0;
		public static int iConstENE = 0;
		public static int iConstENP = 0;
		// 0 running/finished, 1 stopped by an error, 2 stopped by the user.
		public static int iCStopFlag = 0;
		public static int iIter = 0;
		public static int iIterSet = 0;
		public static int iPostIter = 0;
		public static int iRIter = 0;
		public static int iInc = 0;
		public static int iNCase = 0;
		public static int iNsize = 0;
		public static int iMband = 0;
		public static int iIN2 = 0;
		public static int iTN1 = 0;
		public static int iTN2 = 0;
		// Eigenvalue iteration limit (Calc.15 falls back to 1000).
		public static int iNmaxEigen = 1000;
		public static int[] iNPnum = new int[0];
		public static int[] iRNPmap = new int[0];
		// Time-history output lists (1-based, counts iNNodeOut / iNElemOut).
		public static int[] iNodeOut = new int[0];
		public static int iNNodeOut = 0;
		public static int[] iElemOut = new int[0];
		public static int iNElemOut = 0;
		public static double[] Rmyu1 = new double[0];
		public static DateTime StartTime;
		public static string strCalcDate = "";
		public static string strCalcInfo1 = "";
		public static string strCalcInfo2 = "";

		// Integration-point results flattened for the result writer (Model.ReAllocate).
		public static double[] WEX = new double[0];
		public static double[] WEY = new double[0];
		public static double[] WEZ = new double[0];
		public static double[] WEXY = new double[0];
		public static double[] WSX = new double[0];
		public static double[] WSY = new double[0];
		public static double[] WSZ = new double[0];
		public static double[] WSXY = new double[0];
		public static double[] WTX = new double[0];
		public static double[] WTY = new double[0];
		public static double[] WT = new double[0];

		// ********************************************************************************
		//  Backup (BackUPSave / BackUPRestore)
		// ********************************************************************************

		public static int iReNPBak;
		public static int iReNEBak;
		public static int iReNMBak;
		public static int iReLNBak;
		public static int iReCNBak;
		public static int iReSubBak;
		public static int iReTieBak;
		public static int iTNP;
		public static int iTNE;
		public static int iTNMatM;
		public static int iTNMatD;
		public static int iTNMatP;
		public static int iTNF;
		public static int iTNB;
		public static int iTNTie;
		public static int iTNNM;
		public static int iTNNT;
		public static int iTNNV;
		public static int iTNNG;
		public static int iTNNE;
		public static int iTNumHT;
		public static int iTNInf;
		public static int iTTLN;
		public static int iTTCN;
		public static int iTCalcNE1;
		public static int iTCalcNE2;
		public static int iTCalcNP1;
		public static int iTCalcNP2;
		public static int iTNEX;
		public static int iTNIN;
		public static int iTNBEmax;
		public static int iTNBImax;
		public static int[,] iTINode;
		public static int[] iTMatM;
		public static int[] iTMatD;
		public static int[] iTMatP;
		public static int[] iTInfE;
		public static int[] iTIDMatM;
		public static int[] iTIDMatD;
		public static int[] iTIDMatP;
		public static int[,] iTIB;
		public static int[,] iTTieNode;
		public static int[] iTCNTemp;
		public static int[] iTCNGen;
		public static int[] iTCEGen;
		public static int[,] iTCoeffN;
		public static int[] iTLDiv;
		public static int[] iTCDiv;
		public static int[] iTIBEX;
		public static int[] iTIBIN;
		public static int[,] iTIBNE;
		public static int[,] iTIBNI;
		// BackUPSave copies slots 1..3 without reallocating it.
		public static int[] iTNewList = new int[4];
	}
}
