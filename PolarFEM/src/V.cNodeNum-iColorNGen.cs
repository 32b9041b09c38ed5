using System;
using System.Drawing;

namespace PolarFEM
{
	/// <summary>
	/// Shared state of PolarFEM, part B (names cNodeNum to iColorNGen). Arrays are 1-based (slot 0
	/// unused). The capacity arrays start at the sizes that 新規作成 (Form1.FileMenu.cs) leaves behind:
	/// RedimNodes(100,100,100,100,100,1000,100) and ClearDim give capacity + 1 slots, and
	/// ClearResults gives the empty result arrays, because Form1_Load fills the default material
	/// and RedimNodes copies iRe* + 1 old slots out of each array.
	/// </summary>
	public partial class V
	{
		//===============================================================
		//  数値の目安
		//===============================================================
		// Sentinels: the label formats treat values below dSmall as "0" and show floats only
		// between 1e-30 and 1e+30 (MDraw.4 / MDraw.5), and ±dBig starts every max/min search.
		public static double dBig = 1.0E+30;
		public static double dSmall = 1.0E-30;

		//===============================================================
		//  表示色 (Model.DispReset の既定値)
		//===============================================================
		public static Color cVBackColor = Color.Black;		// モデル表示の背景色
		public static Color cPBackColor = Color.Black;		// 結果表示(鳥瞰)の背景色
		public static Color cShape = Color.Red;			// 形状線の色
		// Number colours follow the background: white on pure black (bReadDisplay).
		public static Color cNodeNum = Color.White;			// 番号の色 (モデル表示)
		public static Color cNodeNumP = Color.White;		// 番号の色 (結果表示)

		// Colour indices into MSColor.
		public static int iColorLine = 13;					// 線分
		public static int iColorArc = 13;					// 円弧
		public static int iColorNGen = (int)MyColor.Red;	// 節点発熱
		public static int iColorHT = 12;					// 熱伝達
		public static int iColorEGen = (int)MyColor.Pink;	// 要素発熱
		public static int iColorMMat = (int)MyColor.LightGreen;	// 機械的材質
		// Solid fill: 0 single colour, 1 by mechanical, 2 by thermal, 3 by piezo material
		// (Form10 radioButton1..4; frm10Reset checks radioButton1).
		public static int iColorMatSolid = 0;

		//===============================================================
		//  表示設定 (Model.DispReset の既定値)
		//===============================================================
		public static double dLineSize = 1;				// 線幅
		public static double dNumSize = 8;				// 番号の文字サイズ
		public static double dNumOffset = 0.1;			// 番号のずらし量 (文字サイズ比)
		public static double dShift = 0;				// 表示のずらし量
		public static double dGridShiftX = 0;			// グリッド原点 X
		public static double dGridShiftY = 0;			// グリッド原点 Y
		public static double dZoomMargin = 0.1;			// 表示余白
		public static double ddTran = 0.1;				// 平行移動の刻み
		public static double ddZoom = 0.1;				// 拡大縮小の刻み

		//===============================================================
		//  表示座標系 (新規作成 Form1.FileMenu.cs の値)
		//===============================================================
		public static double dVScale = 1;				// 表示サイズ (モデルの大きさ)
		public static double dWScale = 1;				// = dVScale / dZoom (or / dZoomP)
		public static double dZoom = 1;					// 拡大率 (モデル表示)
		public static double dZoomP = 1;				// 拡大率 (結果表示)
		public static double dVSXM = 0;					// 表示原点 (モデル表示)
		public static double dVSYM = 0;
		public static double dVSXP = 0;					// 表示原点 (結果表示)
		public static double dVSYP = 0;
		public static double dTVScale;					// BackUPSave の控え
		public static double dTWScale;

		// Mouse positions in picture-box pixels: 1 press, 2 move, 3 release.
		public static double dMPointX1;
		public static double dMPointY1;
		public static double dMPointX2;
		public static double dMPointY2;
		public static double dMPointX3;
		public static double dMPointY3;
		// Free region picked with the mouse; iNReg starts at 1 with slot 0 only (ModeReset).
		public static PointF[] fRegPoint = new PointF[1];

		// Picked position; dBig marks it unset (ModeReset).
		public static double dPositX = 1.0E+30;
		public static double dPositY = 1.0E+30;
		// Picked points 1..4 (Form1_Load fills them with dBig).
		public static double[] dPositX0 = new double[4 + 1];
		public static double[] dPositY0 = new double[4 + 1];
		// The four corners picked for a new element, 1..iNQ (iNQ <= 4).
		public static double[] dX0 = new double[4 + 1];
		public static double[] dY0 = new double[4 + 1];

		// Node move (MDraw1): new position of iModNode and the moved outline of its elements.
		public static double dModXN;
		public static double dModYN;
		public static double[] dModX;
		public static double[] dModY;

		// Arc input: 1..5 (Form5 radioButton1..5), read by MDraw.3/4 and Model.12. 1 matches
		// radioButton1, which starts checked.
		public static int iArcType = 1;

		// Renumbering direction (Form2 textBox26/27).
		public static double dRenumX;
		public static double dRenumY;

		// Background image placement.
		public static int iBackImageX = 0;
		public static int iBackImageY = 0;
		public static int iBackImageW = 0;
		public static int iBackImageH = 0;

		//===============================================================
		//  結果表示 (VPlot)
		//===============================================================
		// Defaults of the frm4 boxes that set them (Model.frm4Reset): deformation scale "1",
		// fixed contour range "0"/"0", line and circle sizes "1", vector size "1", arrow "0.4",
		// vector line "1".
		public static double dScale = 1;				// 変形倍率
		public static double dContourMax = 0;			// 固定コンター範囲 (bAutoColorScale でない時)
		public static double dContourMin = 0;
		public static double dCLineSize = 1;			// コンター線幅
		public static double dCircleSize = 1;			// 円表示の大きさ
		public static double dVectorSize = 1;			// ベクトル長さ係数
		public static double dVArrowSize = 0.4;			// 矢の長さ (軸長さ比)
		public static double dVLineSize = 1;			// ベクトル線幅
		// Deformation-scale mode 0/1/2 = frm4 radioButton22/23/24; 2 keeps the scale as typed
		// (Form12). frm4Reset checks radioButton22.
		public static int iAutoDeform = 0;

		public static double dPmax = 0;					// 結果の最大・最小
		public static double dPmin = 0;
		public static double dUVmax = 0;				// 最大変位 / dXYmax
		public static double dXYmax = 0;				// メッシュの大きい方の辺長
		public static double dXXmax = 0;				// メッシュの範囲
		public static double dXXmin = 0;
		public static double dYYmax = 0;
		public static double dYYmin = 0;

		//===============================================================
		//  節点配列 (RedimNodes の node 群, 100 + 1)
		//===============================================================
		public static double[] dXX = new double[100 + 1];		// 座標
		public static double[] dYY = new double[100 + 1];
		public static double[] dFX = new double[100 + 1];		// 節点荷重
		public static double[] dFY = new double[100 + 1];
		public static double[] dIBX = new double[100 + 1];		// 強制変位
		public static double[] dIBY = new double[100 + 1];
		public static double[] dUU = new double[100 + 1];		// 変位
		public static double[] dVV = new double[100 + 1];
		public static double[] dPN = new double[100 + 1];		// 節点値 (分極)
		public static double[] dNTemp = new double[100 + 1];	// 節点温度
		public static int[] iCNTemp = new int[100 + 1];
		public static double[] dNGen = new double[100 + 1];		// 節点発熱
		public static int[] iCNGen = new int[100 + 1];
		public static double[,] dCoeffH = new double[3, 100 + 1];	// 熱伝達 [1 係数, 2 雰囲気温度, 番号]
		public static int[,] iCoeffN = new int[6, 100 + 1];			// 熱伝達 [1..5, 番号]
		// Nodal results: ClearResults leaves one slot; RedimResults sizes it iNP + 1.
		public static double[] dValue = new double[1];

		//===============================================================
		//  要素配列 (RedimNodes の element 群, 100 + 1)
		//===============================================================
		public static double[,,] dETemp = new double[4, 4, 100 + 1];		// 要素温度
		public static double[,,] dETemp0 = new double[4, 4, 100 + 1];		// 初期温度
		public static double[] dPNC = new double[100 + 1];
		public static double[] dEGen = new double[100 + 1];				// 要素発熱
		public static int[] iCEGen = new int[100 + 1];
		public static double[,,,] dPolarV = new double[4, 4, 3, 100 + 1];	// 分極ベクトル

		//===============================================================
		//  材質配列 (RedimNodes の material 群, 100 + 1)
		//===============================================================
		public static double[] dEE = new double[100 + 1];		// ヤング率
		public static double[] dPP = new double[100 + 1];		// ポアソン比
		public static double[] dHH = new double[100 + 1];		// 板厚
		public static double[] dBB = new double[100 + 1];		// 線膨張係数
		public static double[] dMM = new double[100 + 1];		// 密度
		public static double[,] dMatD = new double[5, 100 + 1];	// 熱材質
		public static double[,] dMatP = new double[4, 100 + 1];	// 圧電材質
		public static double[,] dCKM = new double[3, 100 + 1];	// 減衰係数
		// Per-element thickness in the solvers (Calc sizes it iNE + 1); ClearDim sizes it iReNM + 1.
		public static double[] dTT = new double[100 + 1];

		//===============================================================
		//  線分・円弧 (RedimNodes の line / arc 群, 100 + 1)
		//===============================================================
		public static double[] dLx1 = new double[100 + 1];
		public static double[] dLy1 = new double[100 + 1];
		public static double[] dLx2 = new double[100 + 1];
		public static double[] dLy2 = new double[100 + 1];
		public static double[] dCntX = new double[100 + 1];		// 中心
		public static double[] dCntY = new double[100 + 1];
		public static double[] dRad = new double[100 + 1];		// 半径
		public static double[] dAng1 = new double[100 + 1];		// 開始角 (rad)
		public static double[] dAng2 = new double[100 + 1];		// 終了角 (rad)
		public static int[] iCDiv = new int[100 + 1];			// 円弧の分割数

		// Four bounding curves of a rectangular subdivision (Model.7 ConvertElem):
		// curve number and false = line / true = arc.
		public static int[] DCurve = new int[4 + 1];
		public static bool[] DCurveType = new bool[4 + 1];

		// Node merge tolerance (frm2Reset: textBox3 "1.000E-004").
		public static double dMergeTol = 1.0E-4;
		// Mesh error limits 1..6 (Form1_Load / 新規作成 fill them).
		public static double[] dMeshErr = new double[6 + 1];
		// Infinite-element coefficient (frm2Reset: textBox49 "1").
		public static double dInfCoeff = 1;

		//===============================================================
		//  BackUPSave / BackUPRestore の控え
		//===============================================================
		public static double[] dTXX;
		public static double[] dTYY;
		public static double[] dTFX;		// (Calc.14 also uses it as the raw load of a step)
		public static double[] dTFY;
		public static double[] dTIBX;
		public static double[] dTIBY;
		public static double[] dTNTemp;
		public static double[] dTNGen;
		public static double[,] dTCoeffH;
		public static double[,,] dTETemp;
		public static double[,,] dTETemp0;
		public static double[] dTEGen;
		public static double[] dTEE;
		public static double[] dTPP;
		public static double[] dTHH;
		public static double[] dTBB;
		public static double[] dTMM;
		public static double[,] dTMatD;
		public static double[,] dTMatP;
		public static double[] dTLx1;
		public static double[] dTLy1;
		public static double[] dTLx2;
		public static double[] dTLy2;
		public static double[] dTCntX;
		public static double[] dTCntY;
		public static double[] dTRad;
		public static double[] dTAng1;
		public static double[] dTAng2;

		//===============================================================
		//  解析条件
		//===============================================================
		// 0: 平面応力, 1: 平面ひずみ, 2: 軸対称 (Form3; Model.15 reads 0 as default).
		public static int iCMType = 0;
		// Field limit (frm3Reset: textBox4 "1.000E+030"; Calc falls back to 1e30).
		public static double dELimit = 1.0E+30;
		public static double dConstE = 0;				// 一定電界 (frm3Reset "0")
		public static double dPolarLimit1 = 0;			// 分極の閾値 (frm3Reset "0")
		public static double dPolarLimit2 = 0;
		// Eigen-solver tolerance and shift (frm3Reset: textBox7 "1.000E-005", textBox13 "1.000E-006").
		public static double dEpsEigen = 1.0E-5;
		public static double dSingular = 1.0E-6;
		// Harmonic sweep (Calc.16 reads them from frm3 before use).
		public static double Frq1;
		public static double Frq2;
		public static double dFrq;

		// Dynamic loads [1..6 kind, 1..6 parameter] (Form1_Load fills them); C = values used by
		// the last calculation, saved with the results.
		public static double[,] dLoadDyn = new double[6 + 1, 6 + 1];
		public static double[,] dCLoadDyn = new double[6 + 1, 6 + 1];
		public static int[] iCLoadDyn = new int[6 + 1];
		public static double[] dCoeffDyn = new double[6 + 1];	// 時刻での荷重係数 1..6
		public static double[] dOnTime = new double[2 + 1];		// 1 立上り, 2 保持時間
		// Parameters of the last dynamic / transient run.
		public static double dCTime;
		public static int iCIter;
		public static double dCBeta;
		public static double dCGamma;
		public static double dCTheta;
		public static int iCNout;

		//===============================================================
		//  解析結果
		//===============================================================
		// Numbers of elements / nodes of the last stress (1) and heat (2) calculation.
		public static int iCalcNE1 = 0;
		public static int iCalcNP1 = 0;
		public static int iCalcNE2 = 0;
		public static int iCalcNP2 = 0;

		// Gauss-point results [i, j, element]: ClearResults leaves 1 x 1 x 1.
		public static double[,,] dEX = new double[1, 1, 1];
		public static double[,,] dEY = new double[1, 1, 1];
		public static double[,,] dEZ = new double[1, 1, 1];
		public static double[,,] dGXY = new double[1, 1, 1];
		public static double[,,] dSX = new double[1, 1, 1];
		public static double[,,] dSY = new double[1, 1, 1];
		public static double[,,] dSZ = new double[1, 1, 1];
		public static double[,,] dTXY = new double[1, 1, 1];
		public static double[,,] dEtheta = new double[1, 1, 1];
		public static double[,,] dStheta = new double[1, 1, 1];
		public static double[,,] dEFX = new double[1, 1, 1];		// 温度勾配
		public static double[,,] dEFY = new double[1, 1, 1];

		// Results per step / mode [i, j, element, step]: ClearResults leaves them empty.
		public static double[,,,] dEX1 = new double[0, 0, 0, 0];
		public static double[,,,] dEY1 = new double[0, 0, 0, 0];
		public static double[,,,] dEZ1 = new double[0, 0, 0, 0];
		public static double[,,,] dGXY1 = new double[0, 0, 0, 0];
		public static double[,,,] dSX1 = new double[0, 0, 0, 0];
		public static double[,,,] dSY1 = new double[0, 0, 0, 0];
		public static double[,,,] dSZ1 = new double[0, 0, 0, 0];
		public static double[,,,] dTXY1 = new double[0, 0, 0, 0];
		public static double[,,,] dEtheta1 = new double[0, 0, 0, 0];
		public static double[,,,] dStheta1 = new double[0, 0, 0, 0];
		public static double[,,,] dEFX1;
		public static double[,,,] dEFY1;
		public static double[,] dVecX = new double[0, 0];	// 変位ベクトル [自由度, step]
		public static double[,] dValue1;					// 節点値 [node, step]
		public static double[] dTimeDyn;					// 時刻 / 周波数 [step]

		//===============================================================
		//  ソルバ作業配列 (Calc が確保・解放)
		//===============================================================
		public static double[,] dTK;			// 全体剛性 (バンド)
		public static double[,] dTK0;
		public static double[,] dTK1;
		public static double[] dTF;				// 右辺
		public static double[] dTF0;
		public static double[] dTF1;
		public static double[] dTU;				// 解
		public static double[] dTU0;
		public static double[] dTU1;
		public static double[,] dMMd;			// 質量
		public static double[,] dCCd;			// 減衰
		public static double[,] dCPd;			// 熱容量
		public static double[] dVel0;			// 速度
		public static double[] dVel1;
		public static double[] dAcc0;			// 加速度
		public static double[] dAcc1;
		public static double[,,,] dE;			// 分極 [i, j, 1..2, element]
		public static double dUB;				// 境界値 (作業用)

		// Copies handed to the external library (Calc.22 CallDll, sized by Calc.23 ExtArray).
		public static double[] dUX;
		public static double[] dUY;
		public static double[] dVX;
		public static double[] dVY;
		public static double[] dAX;
		public static double[] dAY;
		public static double[,,] dPOLX;
		public static double[,,] dPOLY;
		public static double[] dVWout;
	}
}
