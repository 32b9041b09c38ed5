using System;
using System.Drawing;

namespace PolarFEM
{
	/// <summary>
	/// V is the base class of Calc, Model, MDraw and VPlot and holds the program's shared state:
	/// model arrays, analysis and display flags, colours and settings, all as static members, so
	/// forms reach them as V.name and the derived classes use them unqualified. Arrays are 1-based
	/// (slot 0 unused) and are resized by Model's ReDim*, RedimNodes, ClearDim and ReAllocate
	/// helpers. This part (V.cs) holds the names from _dFX to cGColor2; V.cNodeNum-iColorNGen.cs
	/// and V.iColorPMat-WTY.cs hold the rest.
	/// </summary>
	public partial class V
	{
		//===============================================================
		//  外部ライブラリ(PolarEXT)受け渡し用配列 (Calc.23 ExtArray が確保/解放)
		//===============================================================
		// Renumbered copies of the model passed by ref to PolarF1..PolarF10 (Calc.22 CallDll).
		// ExtArray(true) sizes them iNP + 1 / iNE + 1 before the call; ExtArray(false) empties them.
		public static double[] _dXX;
		public static double[] _dYY;
		public static double[] _dFX;
		public static double[] _dFY;
		public static double[] _dIBX;
		public static double[] _dIBY;
		public static double[] _dNTemp;
		public static double[] _dNGen;
		public static double[] _dValue;
		public static int[,] _iINode;
		public static int[,] _iIB;
		// The bool flags bSFXY, bSNTemp, bSNGen and bSEGen travel to the native library as 0/1.
		public static int[] _iSFXY;
		public static int[] _iSNTemp;
		public static int[] _iSNGen;
		public static int[] _iSEGen;

		//===============================================================
		//  モデル配列 (RedimNodes / ClearDim が再確保)
		//===============================================================
		// Initial lengths are the initial capacities + 1 (iReNP, iReNE, iReLN, iReCN start at
		// 100, the capacity that 新規作成 (Form1.FileMenu.cs) gives with RedimNodes(100,100,100,100,100,...)),
		// because RedimNodes copies old-capacity + 1 entries out of each array.
		public static bool[] bSFXY = new bool[100 + 1];		// 節点荷重の有無 (node)
		public static bool[] bSNTemp = new bool[100 + 1];		// 節点温度の有無 (node)
		public static bool[] bSNGen = new bool[100 + 1];		// 節点発熱の有無 (node)
		public static bool[] bSEGen = new bool[100 + 1];		// 要素発熱の有無 (element)
		public static bool[] bLDele = new bool[100 + 1];		// 線分削除フラグ (line)
		public static bool[] bCDele = new bool[100 + 1];		// 円弧削除フラグ (arc)

		// Boundary lists: one slot (1 x 1), as ClearDim sets them, until the boundaries are built.
		public static bool[,] bIBNE = new bool[1, 1];
		public static bool[,] bIBNI = new bool[1, 1];

		// Inner-edge flags per element side [side 1..8, element]; MDraw.Outline rebuilds it as
		// bool[9, iNE + 1]. Empty model: iNE = 0.
		public static bool[,] bInEdge = new bool[9, 1];

		// Curve selection: bCurveSet[i] false = line, true = arc; sized iTLN + iTCN + 2 (empty: 2).
		public static bool[] bCurveSet = new bool[2];

		//===============================================================
		//  バックアップ (Model.BackUPSave / BackUPRestore)
		//===============================================================
		public static bool BackUPFlag = false;
		public static bool bTOrder2nd;
		public static bool bTDirtFlag;
		public static bool bTHexpFlag;
		public static bool bTPolarSet;
		public static bool bTConstEFlag;
		public static bool bTAFlag = false;
		public static bool bTCalcDyn;
		public static bool bTCalcHDyn;
		public static bool bTCalcEigen;
		public static bool bTCalcHarm;
		public static bool bTScalarDef;
		public static bool bTScalarTemp;
		public static bool[] bTSFXY;
		public static bool[] bTSNTemp;
		public static bool[] bTSNGen;
		public static bool[] bTSEGen;
		public static bool[] bTLDele;
		public static bool[] bTCDele;
		public static bool[,] bTIBNE;
		public static bool[,] bTIBNI;

		//===============================================================
		//  モデル状態フラグ
		//===============================================================
		public static bool bDirtFlag = false;		// モデルが変更された
		public static bool bOrder2nd = false;		// 2次要素
		public static bool bHexpFlag = false;		// 熱膨張(温度荷重)あり
		public static bool bPolarSet = false;		// 分極設定済み
		public static bool bConstEFlag = false;	// 定電界設定済み
		public static bool bAFlag = false;			// 計算結果あり

		//===============================================================
		//  計算設定／計算中フラグ (Calc.ResetFlag が false に戻す)
		//===============================================================
		public static bool bDeformFlag = false;	// 変形計算中
		public static bool bTempFlag = false;		// 温度計算中
		public static bool bEigenFlag = false;		// 固有値計算中
		public static bool bDynFlag = false;		// 動的計算中
		public static bool bHDynFlag = false;		// 非定常熱計算中
		public static bool bHarmFlag = false;		// 調和振動計算中
		public static bool bSubDevFlag = false;
		public static bool bCoupleFlag = false;
		public static bool bCalcEigen = false;		// 固有値計算結果あり
		public static bool bCalcDyn = false;		// 動的計算結果あり
		public static bool bCalcHDyn = false;		// 非定常熱計算結果あり
		public static bool bCalcHarm = false;		// 調和振動計算結果あり
		public static bool bScalarDef = false;
		public static bool bScalarTemp = false;
		public static bool bCalcT0 = false;		// t0 での計算 (frm15 checkBox1)
		public static bool bExtStart = false;
		public static bool bExtDll = false;		// 外部ライブラリ PolarEXT 使用
		public static bool bVWout = false;
		public static bool bStopFlag = false;		// 計算中断
		public static bool bSingular = false;
		// Lumped mass: Calc.15 sets it to !frm3.checkBox10.Checked, and frm3Reset unchecks that box.
		public static bool bLumped = true;
		// frm3Reset checks checkBox3, whose handler sets bAutoRenum.
		public static bool bAutoRenum = true;
		public static bool bHeatCalc = false;		// frm3 checkBox1
		public static bool bPiezoCalc = false;		// frm3 checkBox2
		public static bool bNoPiezoCalc = false;	// frm3 checkBox5
		public static bool bPolarCalc = false;		// frm3 checkBox4

		//===============================================================
		//  作業／モード／マウス操作フラグ
		//===============================================================
		public static bool bWorkFlag = false;		// 処理中 (他の操作を受け付けない)
		public static bool bYes = false;			// Caution ダイアログの応答
		public static bool bFileInput = false;
		public static bool bBoxFlag = false;
		public static bool bBoxFlagBak = false;
		public static bool bRegFlag = false;
		public static bool bRegFlagBak = false;
		public static bool bModFlag0 = false;
		public static bool bModFlag1 = false;
		public static bool bNFlag = false;
		public static bool bMouseBox = false;
		public static bool bMouseDrag = false;
		public static bool bMouseReg = false;
		public static bool bMouseTrans = false;
		public static bool bSelectList1 = false;
		public static bool bSelectList2 = false;
		public static bool bfrm8ListClick = false;	// alt+ｸﾘｯｸ選択による無駄な描画防止
		public static bool bTermCT = false;
		public static bool bTermCD = false;
		public static bool bPointAdd = false;
		public static bool bDrawFlag = false;
		public static bool bViewRedraw = false;
		public static bool bPrinterFlag = false;
		public static bool bPrtDocFlag = false;
		public static bool bAnime = false;
		public static bool bAnimeRec = false;
		public static bool bAimePanL = false;
		public static bool bBmpDump = false;
		public static bool bBmpDumpE = false;
		public static bool bGMode = false;
		// 起動処理中: Form1_Load clears it at its end (起動処理の終了).
		public static bool bAppStart = true;
		public static bool bRebootO = false;		// PolarEXT 使用後の再起動で起動された
		public static bool bRebootE = false;		// 再起動のための終了
		// The memory comments (少しでも使用メモリを少なくするため...) ask for a collection after
		// large arrays are dropped, and no line switches it, so collection is on.
		public static bool bCollect = true;

		//===============================================================
		//  モデル作成パネル (frm2) の設定 (初期値は frm2Reset の状態)
		//===============================================================
		public static bool bAutoMerge = true;		// checkBox1 (結合要素を自動で判定)
		public static bool bCopySymX = false;		// checkBox2
		public static bool bCopySymY = false;		// checkBox3
		public static bool bCopyMerge = true;		// checkBox4
		public static bool bDevideElem = true;		// radioButton3
		public static bool bFixX = false;			// checkBox6
		public static bool bFixY = false;			// checkBox7
		public static bool bTieX = false;			// checkBox9
		public static bool bTieY = false;			// checkBox8
		public static bool bPressAdd = true;		// checkBox10
		public static bool bVolForceAdd = true;	// checkBox11
		public static bool bHeatTran = true;		// radioButton20
		public static bool bHeatOutline = true;	// checkBox12
		public static bool bSmooOutline = false;	// checkBox5 (スムージングで外周も対象にする)
		public static bool bBounFix = false;		// checkBox14
		public static bool bQuadSmoo = false;		// checkBox15
		public static bool bCopyCurveSymX = false;
		public static bool bCopyCurveSymY = false;

		//===============================================================
		//  パネル表示状態
		//===============================================================
		public static bool bShowDisplay = false;
		public static bool bShowEList = false;
		public static bool bShowCList = false;
		public static bool bShowPList = false;
		public static bool bShowTool = false;
		public static bool bShowEigen = false;
		public static bool bShowDyn = false;
		public static bool bShowBatch = false;
		public static bool bShowEXT = false;
		public static bool bShowBI = false;
		// ツールバーの表示を制御: slots 1..9, all shown (Form1_Load and 新規作成 set them true).
		public static bool[] bTopPanel = new bool[] { false, true, true, true, true, true, true, true, true, true };

		//===============================================================
		//  表示設定 (初期値は Model.DispReset / frm1Reset の既定値; P 付きはプロット側)
		//===============================================================
		public static bool bAutoRedraw = true;
		public static bool bCalcDisp = false;
		public static bool bGridDisp = false;
		public static bool bGridSnap = false;
		public static bool bGridNormal = true;
		public static bool bTitleDisp = false;
		public static bool bFastDraw = false;
		public static bool bHighMag = false;
		public static bool bDeform = false;		// 変形図で描く (dUU, dVV を dScale 倍して加える)

		public static bool bDispNode = true;
		public static bool bDispNodeP = false;
		public static bool bNodeNum = false;
		public static bool bNodeNumP = false;
		public static bool bDispEdge = true;
		public static bool bDispEdgeP = true;
		public static bool bElemNum = false;
		public static bool bElemNumP = false;
		public static bool bDispSolid = false;
		public static bool bDispSolidP = false;
		public static bool bDispFix = true;
		public static bool bDispFixP = false;
		public static bool bFixNum = false;
		public static bool bFixNumP = false;
		public static bool bFixAuto = true;
		public static bool bFixAutoP = true;
		public static bool bDispTie = true;
		public static bool bDispTieP = false;
		public static bool bTieNum = false;
		public static bool bTieNumP = false;
		public static bool bDispLoad = true;
		public static bool bDispLoadP = false;
		public static bool bLoadNum = false;
		public static bool bLoadNumP = false;
		public static bool bLoadAuto = true;
		public static bool bLoadAutoP = true;
		public static bool bDispExp = true;
		public static bool bDispExpP = false;
		public static bool bExpNum = false;
		public static bool bExpNumP = false;
		public static bool bDispTemp = true;
		public static bool bDispTempP = false;
		public static bool bTempNum = false;
		public static bool bTempNumP = false;
		public static bool bDispNGen = true;
		public static bool bDispNGenP = false;
		public static bool bNGenNum = false;
		public static bool bNGenNumP = false;
		public static bool bDispHT = true;
		public static bool bDispHTP = false;
		public static bool bHTNum = false;
		public static bool bHTNumP = false;
		public static bool bDispEGen = true;
		public static bool bDispEGenP = false;
		public static bool bEGenNum = false;
		public static bool bEGenNumP = false;
		public static bool bDispMMat = true;
		public static bool bDispMMatP = false;
		public static bool bMMatNum = false;
		public static bool bMMatNumP = false;
		public static bool bDispTMat = true;
		public static bool bDispTMatP = false;
		public static bool bTMatNum = false;
		public static bool bTMatNumP = false;
		public static bool bDispPMat = true;
		public static bool bDispPMatP = false;
		public static bool bPMatNum = false;
		public static bool bPMatNumP = false;
		public static bool bDispLine = true;
		public static bool bDispLineP = false;
		public static bool bLineNum = false;
		public static bool bLineNumP = false;
		public static bool bDispArc = true;
		public static bool bDispArcP = false;
		public static bool bArcNum = false;
		public static bool bArcNumP = false;
		public static bool bOutline = false;
		public static bool bOutlineP = false;
		public static bool bDispInf = true;
		public static bool bDispInfP = false;

		// 結果表示 (VPlot) の設定
		// With the fixed range off, the colour scale follows dPmax/dPmin; no line sets the fixed
		// dContourMax/dContourMin, so automatic scaling is the default.
		public static bool bAutoColorScale = true;
		public static bool bVectFix = false;		// ベクトルを同じ長さで描く
		public static bool bMonoNum = false;		// 数値を単色で描く

		//===============================================================
		//  色
		//===============================================================
		// ボタンON/OFF色: the control colour lifted by 16 per channel, as Form1_Load sets it.
		public static Color CButton = Color.FromArgb(
			Math.Min(SystemColors.Control.R + 16, 255),
			Math.Min(SystemColors.Control.G + 16, 255),
			Math.Min(SystemColors.Control.B + 16, 255));
		// Element numbers: drawn like the node numbers, white on the default black background.
		public static Color cElemNum = Color.White;
		// L1/L2 の色選択 (Form1.5 resets both to the control colour).
		public static Color cGColor1 = SystemColors.Control;
		public static Color cGColor2 = SystemColors.Control;
		// コンター色 1..14 (0 = black), default scale of DispReset: blue - cyan - green - yellow - red.
		public static Color[] cContour = new Color[] {
			Color.FromArgb(0, 0, 0),
			Color.FromArgb(0, 0, 255),
			Color.FromArgb(0, 97, 255),
			Color.FromArgb(0, 154, 255),
			Color.FromArgb(0, 190, 255),
			Color.FromArgb(0, 233, 255),
			Color.FromArgb(0, 255, 255),
			Color.FromArgb(0, 255, 123),
			Color.FromArgb(0, 255, 0),
			Color.FromArgb(173, 255, 0),
			Color.FromArgb(255, 255, 0),
			Color.FromArgb(255, 219, 0),
			Color.FromArgb(255, 158, 0),
			Color.FromArgb(255, 101, 0),
			Color.FromArgb(255, 0, 0)
		};
	}
}
