/*
 * Keeps a running progress log for each analysis run by appending text to two shared strings.
 * V.strCalcInfo1 collects the static mechanical, piezo, eigenvalue, dynamic, thermal transient and
 * harmonic runs, and V.strCalcInfo2 collects the thermal, electric, diffusion, current and
 * magnetic field runs. One method takes a numeric event code and up to two strings the caller has
 * already formatted, and a switch picks the lines to add for that code. The thousands digit picks
 * the analysis family, and the lower digits follow a run's steps from the start banner through
 * model, materials, loads, assembly, solving and post-processing to an end or abort block. Besides
 * its arguments, the text reads model counts, flags, titles and the run start time from fields
 * reached through V, so those fields must hold the current run's values when each code is sent.
 */
using System;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class Calc : V
    {
        //-----------------------------------------------------
        // 計算情報表示文字列 設定
        //-----------------------------------------------------
        public void CalcInfoTxt(int pos, string Str1, string S2 = "")
        {
            // pos is the event code. Str1 is the main value, which most cases print exactly as it
            // arrives: a count, elapsed seconds already formatted by the caller, or a whole
            // message line. S2 is read only by the max/min lines and by codes 4210, 5180 and 7180.
            // If a caller leaves S2 at its empty default, the minimum part of such a line prints
            // with nothing after its label. S1 is a local copy so the start-banner and
            // elapsed-time cases can overwrite it with their own text.
            int N = pos; string S1 = Str1;

            // A code with no matching case drops out of the switch and appends nothing, so an
            // unknown or mistyped code is ignored without notice. The 1xxx, 3xxx and 4xxx to 7xxx
            // codes write to strCalcInfo1, and the 2xxx codes write to strCalcInfo2. Each append
            // builds a new string from the old log plus the new text, so every call costs more as
            // the log grows during a long run.
            switch (N)
            {
                //***********************************************
                //  メカニカル解析計算情報 (1xxx)
                //***********************************************
                case 1000:
                    // Iteration header for the piezo coupled loop. S1 is the iteration number as
                    // the caller formats it, so S1 "3" gives a line ending in "Iter = 3".
                    V.strCalcInfo1 = V.strCalcInfo1 + "ピエゾカップル計算 Iter = " + S1 + "\r\n";
                    break;
                case 1010:   // 命令実行情報
                    // Echoes a command or status line that the caller supplies whole; only a line
                    // break is added.
                    V.strCalcInfo1 = V.strCalcInfo1 + S1 + "\r\n";
                    break;
                case 1020:   //　計算開始
                    // Start banner for a static mechanical run. bPiezoCalc changes only the
                    // wording of the start line, plain deformation/stress or piezo
                    // deformation/stress. Every line after it is built the same way for both kinds
                    // of run.
                    V.strCalcInfo1 = V.strCalcInfo1 + "/* Polar Mechanical Analysis */\r\n";
                    if (V.bPiezoCalc == false)
                        V.strCalcInfo1 = V.strCalcInfo1 + "変形・応力の計算を開始しました...\r\n";
                    else
                        V.strCalcInfo1 = V.strCalcInfo1 + "ピエゾ変形・応力の計算を開始しました...\r\n";

                    // DateTime.Now.ToString() uses the current culture's date and time pattern, so
                    // the layout of this line depends on the machine's regional settings.
                    V.strCalcInfo1 = V.strCalcInfo1 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";

                    TimeSpan Span;
                    // Elapsed time is measured from V.StartTime, which must be set for this run
                    // before this code arrives. The caller's S1 is discarded here and replaced by
                    // the formatted result. For example, a span of 1500 ms gives 1500 / 1000 =
                    // 1.5, which {0:F2} formats as "1.50", and the appended "sec" makes "1.50sec".
                    Span = System.DateTime.Now - V.StartTime;
                    // string.Format is called without a format provider, so it uses the current
                    // culture, and the decimal separator also follows the regional settings.
                    S1 = string.Format("{0:F2}", Span.TotalMilliseconds / 1000)
                        + "sec";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";

                    // The title and subtitle are copied straight from V.strTitle1 and V.strTitle2.
                    // A null title concatenates as empty text, so the line still appears with only
                    // its label.
                    V.strCalcInfo1 = V.strCalcInfo1 + "タイトル　　　" + V.strTitle1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "サブタイトル　" + V.strTitle2 + "\r\n";
                    // The condition label is written without a line break, and the element-type
                    // text chosen below finishes the same line.
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算条件　";

                    // Six labels come from two settings. bOrder2nd picks first-order or
                    // second-order elements, and iCType picks plane stress (0), plane strain (1)
                    // or axisymmetric (2). For example, bOrder2nd true with iCType 1 gives the
                    // plane strain, second-order label. For any other iCType value nothing is
                    // added, so the open label line runs straight into the integration text below.
                    if (V.bOrder2nd == false)
                    {
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,1次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,1次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,1次要素\r\n";
                        }
                    }
                    else
                    {
                        // This second-order branch is the same three-way choice on iCType; only
                        // the order suffix of each label differs.
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,2次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,2次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,2次要素\r\n";
                        }
                    }

                    // The integration label depends on the element order alone: 4 points for
                    // first-order elements and 9 points for second-order elements.
                    if (V.bOrder2nd == false)
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　4点積分\r\n";
                    }
                    else
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　9点積分\r\n";
                    }

                    // bHeatCalc decides only whether the banner says thermal expansion is ignored
                    // or included; no other line in this banner reads it.
                    if (V.bHeatCalc == false)
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "熱膨張　無視されます\r\n";
                    }
                    else
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "熱膨張　考慮されます\r\n";
                    }
                    break;
                case 1030: // モデルの基本情報
                    // Model extent and size block. dXXmax, dXXmin, dYYmax and dYYmin are printed
                    // with default double formatting, and iNE and iNP give the element and node
                    // counts. These fields must therefore be computed before this code is sent.
                    // The last line opens the section that codes 1040 to 1100 fill in.
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデルサイズ...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmax=" + V.dXXmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmin=" + V.dXXmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　Ymax=" + V.dYYmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Ymin=" + V.dYYmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデル規模...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　要素数　" + V.iNE.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　節点数　" + V.iNP.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算モデル...\r\n";
                    break;
                case 1040: // M材料の設定
                    // In the material summary, the defined count comes from V.iNMatM. The count
                    // actually in use is passed in S1, because it is not read from V here.
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　定義M材料数：" + V.iNMatM.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　使用M材料数：" + S1 + "\r\n";
                    break;
                case 1050:
                    // S1 carries the number of elements that received a material, as counted by
                    // the caller.
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　M材料付与要素数：" + S1 + "\r\n";
                    break;
                case 1060:
                    // The constraint count is read from V.iNB at the moment of the call.
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　拘束（変位）数：" + V.iNB.ToString() + "\r\n";
                    break;
                case 1070:
                    // The guard is V.iNB, not S1 or S2. With at least one constraint, the caller's
                    // S1 and S2 are printed as the largest and smallest prescribed displacement.
                    // With no constraints, a pair of dashes is printed, whatever values were
                    // passed.
                    if (V.iNB != 0)
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定変位最大値：" + S1 +
                                                          "  設定変位最小値：" + S2 + "\r\n";
                    else
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定変位最大値：--  設定変位最小値：--\r\n";
                    break;
                case 1080:   //**強制変位以外の荷重
                    // The load count is read from V.iNF, the same field that guards the max/min
                    // line of code 1090 and is reported again by code 1130.
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　荷重数：" + V.iNF.ToString() + "\r\n";
                    break;
                case 1090:
                    // Same rule as 1070, with V.iNF as the guard. S1 and S2 are printed as the
                    // largest and smallest load only when at least one load exists; otherwise the
                    // line shows dashes.
                    if (V.iNF != 0)
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定荷重最大値：" + S1 +
                                                          "  設定荷重最小値：" + S2 + "\r\n";
                    else
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定荷重最大値：--  設定荷重最小値：--\r\n";
                    break;
                case 1100:
                    // S1 is the number of elements given thermal expansion. This line is written
                    // whatever bHeatCalc holds.
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　熱膨張付与要素数：" + S1 + "\r\n";
                    break;
                case 1110:
                    // From here on, most steps print an elapsed-time line from S1, which the
                    // caller formats as seconds without a unit, and the case appends "sec" itself.
                    // For example, S1 "2.40" prints as 2.40sec.
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重の配列を確保しています...\r\n";
                    break;
                case 1120:
                    // The load array length shown is iNsize + iNTie. For example, 200 + 4 = 204.
                    // Both fields must hold their final values before this code is sent.
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重の配列を " + (V.iNsize + V.iNTie).ToString() + " 確保しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重を設定しています... \r\n";
                    break;
                case 1130:
                    // Reports V.iNF as the number of loads set, followed by the elapsed time and
                    // the start of the bandwidth check. This code therefore closes load setup in
                    // the log.
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重を " + V.iNF.ToString() + " 設定しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "バンド幅をチェックしています...\r\n";
                    break;
                case 1140:
                    // Reports the bandwidth from V.iMband and then lists the whole assembly
                    // sequence in one call. The banded array size shown is (iNsize + iNTie,
                    // iMband); for example, iNsize 200, iNTie 4 and iMband 30 give (204,30). All
                    // the sub-step lines are written together here, so nothing in this method ties
                    // any one of them to when that sub-step actually runs.
                    V.strCalcInfo1 = V.strCalcInfo1 + "バンド幅は " + V.iMband.ToString() + " です.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスの配列を確保しています...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスの配列を (" + (V.iNsize + V.iNTie).ToString() + "," + V.iMband + ") " +
                                                      "確保しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスを作成しています...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　要素剛性マトリックスの作成...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　　　Dマトリックスの作成...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　　　形状関数の計算...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　　　ヤコビアンの計算...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　　　Bマトリックスの作成...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　　　熱膨張相当荷重の設定...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　全体剛性マトリックスの作成...\r\n";
                    break;
                case 1150:
                    // Sent after assembly. It carries no value, so S1 is ignored.
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスの作成を終了しました.\r\n";
                    break;
                case 1160:
                    // Elapsed time after assembly, then the line that starts constraint setup.
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "拘束条件を設定しています...\r\n";
                    break;
                case 1170:
                    // The constraint count comes from V.iNB again, so it matches the count printed
                    // by code 1060 only if iNB has not changed in between.
                    V.strCalcInfo1 = V.strCalcInfo1 + "拘束条件を " + V.iNB.ToString() + " 設定しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "連立方程式を解いています...\r\n";
                    break;
                case 1180:
                    // The solver has finished. The next phase announced is strain and stress
                    // recovery.
                    V.strCalcInfo1 = V.strCalcInfo1 + "連立方程式の求解を終了しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "ひずみ・応力を計算しています...\r\n";
                    break;
                case 1190:
                    // Closes the step sequence with three lines: strain/stress done, elapsed time,
                    // and post-processing done.
                    V.strCalcInfo1 = V.strCalcInfo1 + "ひずみ・応力の計算を終了しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算結果のポスト処理を終了しました.\r\n";
                    break;
                case 1200:
                    // This code is accepted but writes nothing, so a caller can send it without
                    // changing the log.
                    break;
                case 1210:    // 計算正常終了
                    // Normal end block. The end time comes from DateTime.Now, S1 is printed as CPU
                    // seconds with "sec" added, and a dashed separator divides this run from the
                    // next one appended to the same log.
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算を正常に終了しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "Cpu時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 1220:
                    // Each abort code from 1220 to 1260 writes one reason line and the separator
                    // and takes no argument. Unlike 1210, none of them prints an end time or a CPU
                    // time.
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックス作成中にエラーが発生したため計算を中止しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 1230:
                    V.strCalcInfo1 = V.strCalcInfo1 + "連立方程式の求解中にエラーが発生したため計算を中止しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 1240:
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算が中止されました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 1250:
                    V.strCalcInfo1 = V.strCalcInfo1 + "分極計算結果がないため計算を中止しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 1260:
                    V.strCalcInfo1 = V.strCalcInfo1 + "メカニカル物性値のない要素があるため計算を中止しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;

                //***********************************************
                //  連成解析計算情報 (2xxx)
                //***********************************************
                case 2000:
                    // Iteration header for the coupled loop, written to the field log strCalcInfo2
                    // rather than the mechanical one.
                    V.strCalcInfo2 = V.strCalcInfo2 + "ピエゾカップル計算 Iter = " + S1 + "\r\n";
                    break;
                case 2010:   // 命令実行情報
                    // Unlike 1010, this case both echoes S1 and writes a start banner chosen by
                    // V.iYougo: 0 thermal, 1 electric, 2 diffusion, 3 current and 4 magnetic, as
                    // the branch notes and texts show. Each branch adds a header, the start time,
                    // the elapsed time since V.StartTime and the titles. It ends on an open
                    // condition label that code 2020 completes. For any other iYougo value, only
                    // the echoed S1 line is written.
                    V.strCalcInfo2 = V.strCalcInfo2 + S1 + "\r\n";

                    if (V.iYougo == 0)
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "/* Polar Thermal Analysis */\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "熱伝導の計算を開始しました...\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";

                        // The caller's S1 has already been echoed above, so overwriting it here
                        // with the elapsed seconds loses nothing. This format has no "sec" suffix;
                        // the next line adds it. For example, 2500 ms gives "2.50", which prints
                        // as 2.50sec.
                        TimeSpan Span1;
                        Span1 = System.DateTime.Now - V.StartTime;
                        S1 = string.Format("{0:F2}", Span1.TotalMilliseconds / 1000);
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "タイトル　　　" + V.strTitle1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "サブタイトル　" + V.strTitle2 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "計算条件　";
                    }
                    else if (V.iYougo == 1)
                    {
                        // The electric branch has the same layout as the thermal one; only the
                        // header and start wording differ.
                        V.strCalcInfo2 = V.strCalcInfo2 + "/* Polar Electric Field Analysis */\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電場の計算を開始しました...\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";

                        TimeSpan Span2;
                        Span2 = System.DateTime.Now - V.StartTime;
                        S1 = string.Format("{0:F2}", Span2.TotalMilliseconds / 1000);
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "タイトル　　　" + V.strTitle1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "サブタイトル　" + V.strTitle2 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "計算条件　";

                    }
                    else if (V.iYougo == 2)
                    {
                        // The diffusion branch also repeats the thermal layout and its
                        // elapsed-time formatting without a unit.
                        V.strCalcInfo2 = V.strCalcInfo2 + "/* Polar Electric Field Analysis */\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "拡散の計算を開始しました...\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";
             
                        TimeSpan Span3;
                        Span3 = System.DateTime.Now - V.StartTime;
                        S1 = string.Format("{0:F2}", Span3.TotalMilliseconds / 1000);
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "タイトル　　　" + V.strTitle1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "サブタイトル　" + V.strTitle2 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "計算条件　";
                    }
                    else if (V.iYougo == 3)  // Current
                    {
                        // The current branch has the same sequence of start time, elapsed seconds,
                        // titles and open condition label.
                        V.strCalcInfo2 = V.strCalcInfo2 + "/* Polar Electric Field Analysis */\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電流場の計算を開始しました...\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";
                        
                        TimeSpan Span4;
                        Span4 = System.DateTime.Now - V.StartTime;
                        S1 = string.Format("{0:F2}", Span4.TotalMilliseconds / 1000);
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "タイトル　　　" + V.strTitle1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "サブタイトル　" + V.strTitle2 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "計算条件　";

                    }
                    else if (V.iYougo == 4) // Magnetic
                    {
                        // The magnetic branch has the same layout again, so a change to the banner
                        // has to be made in all five branches to stay consistent.
                        V.strCalcInfo2 = V.strCalcInfo2 + "/* Polar Magnetic Field Analysis */\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "磁場の計算を開始しました...\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";

                        TimeSpan Span5;
                        Span5 = System.DateTime.Now - V.StartTime;
                        S1 = string.Format("{0:F2}", Span5.TotalMilliseconds / 1000);
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "タイトル　　　" + V.strTitle1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "サブタイトル　" + V.strTitle2 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "計算条件　";

                    }
                    break;
                case 2020:
                    // Completes the condition line left open by 2010. The element label here
                    // depends only on iCType: 0 and 1 give the same plane-problem text, and 2
                    // gives the axisymmetric text. An iCType outside 0 to 2 adds nothing, so the
                    // integration text joins the open line.
                    if (V.iCType == 0)
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "平面問題,1次要素\r\n";
                    }
                    else if (V.iCType == 1)
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "平面問題,1次要素\r\n";
                    }
                    else if (V.iCType == 2)
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "軸対称,1次要素\r\n";
                    }

                    // The integration points still follow bOrder2nd: 4 for first-order elements
                    // and 9 for second-order elements.
                    if (V.bOrder2nd == false)
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "数値積分　4点積分\r\n";
                    }
                    else
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "数値積分　9点積分\r\n";
                    }

                    break;
                case 2030: // モデルの基本情報
                    // Same model extent and size block as 1030, written to the field log. The
                    // bounds and counts must already be set for the field model.
                    V.strCalcInfo2 = V.strCalcInfo2 + "モデルサイズ...\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　Xmax=" + V.dXXmax.ToString() + "\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　Xmin=" + V.dXXmin.ToString() + "\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "  　Ymax=" + V.dYYmax.ToString() + "\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　Ymin=" + V.dYYmin.ToString() + "\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "モデル規模...\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　要素数　" + V.iNE.ToString() + "\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　節点数　" + V.iNP.ToString() + "\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "計算モデル...\r\n";
                    break;
                case 2040: // T材料の設定
                    // Material counts for each field type. V.iNMatD supplies the defined count for
                    // every iYougo value, and S1 supplies the count in use. Only the property name
                    // changes with iYougo: thermal conductivity, permittivity, diffusion
                    // coefficient, conductivity or magnetic reluctivity.
                    if (V.iYougo == 0)  // Thermal
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "  定義熱伝導率数："
                                        + V.iNMatD.ToString() + "  使用熱伝導率数：" + S1 + "\r\n";
                    }
                    else if (V.iYougo == 1)  // Electric
                    {
                        // Here V.iNMatD is concatenated without ToString(); string concatenation
                        // converts the int the same way, so the output matches the other branches.
                        V.strCalcInfo2 = V.strCalcInfo2 + "  定義誘電率数："
                                        + V.iNMatD + "  使用誘電率数：" + S1 + "\r\n";
                    }
                    else if (V.iYougo == 2)  // Diffusion
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "  定義拡散係数："
                                        + V.iNMatD.ToString() + "  使用拡散係数：" + S1 + "\r\n";
                    }
                    else if (V.iYougo == 3)  // Current
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "  定義導電率："
                                        + V.iNMatD.ToString() + "  使用導電率：" + S1 + "\r\n";
                    }
                    else if (V.iYougo == 4)  // Magnetic
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "  定義磁気抵抗率："
                                        + V.iNMatD.ToString() + "  使用磁気抵抗率：" + S1 + "\r\n";
                    }
                    break;
                case 2050:
                    // S1 is the number of elements given a material. In each of the five branches,
                    // the number of nodes with a prescribed value comes from V.iNNV.
                    if (V.iYougo == 0)   // Thermal
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "  熱伝導率付与要素数：" + S1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "  温度付与節点数："
                                          + V.iNNV.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 1) // Electric
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "  誘電率付与要素数：" + S1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "  電位付与節点数："
                                          + V.iNNV.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 2) // Diffusion
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "  拡散係数付与要素数：" + S1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "  濃度付与節点数："
                                          + V.iNNV.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 3) // Current
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "  導電率付与要素数：" + S1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "  電圧付与節点数："
                                          + V.iNNV.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 4) // Magnetic
                    {
                        V.strCalcInfo2 = V.strCalcInfo2 + "  磁気抵抗率付与要素数：" + S1 + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "  ﾎﾟﾃﾝｼｬﾙ付与節点数："
                                          + V.iNNV.ToString() + "\r\n";
                    }
                    break;
                case 2060:
                    // Each branch guards its max/min line with V.iNNV and prints S1 and S2 only
                    // when nodes with prescribed values exist. It then reports V.iNNG, the number
                    // of nodes with a source term. iNNV and iNNG must therefore already be counted
                    // when this code is sent.
                    if (V.iYougo == 0)  // Thermal
                    {
                        if (V.iNNV != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定温度最大値：" + S1 +
                                                              "  設定温度最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定温度最大値：--  設定温度最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  発熱付与節点数：" + V.iNNG.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 1)   // Electric
                    {
                        // For the electric case, S1 and S2 are the largest and smallest prescribed
                        // potential. Zero prescribed nodes give dashes instead.
                        if (V.iNNV != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定電位最大値：" + S1 +
                                                              "  設定電位最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定電位最大値：--  設定電位最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  電荷付与節点数：" + V.iNNG.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 2)  // Diffusion
                    {
                        if (V.iNNV != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定濃度最大値：" + S1 +
                                                              "  設定濃度最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定濃度最大値：--  設定濃度最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  生成付与節点数：" + V.iNNG.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 3)  // Current
                    {
                        if (V.iNNV != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定電圧最大値：" + S1 +
                                                              "  設定電圧最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定電圧最大値：--  設定電圧最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  電流付与節点数：" + V.iNNG.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 4)  // Magnetic
                    {
                        if (V.iNNV != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定ﾎﾟﾃﾝｼｬﾙ最大値：" + S1 +
                                                              "  設定ﾎﾟﾃﾝｼｬﾙ最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定ﾎﾟﾃﾝｼｬﾙ最大値：--  設定ﾎﾟﾃﾝｼｬﾙ最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  電流付与節点数：" + V.iNNG.ToString() + "\r\n";
                    }
                    break;
                case 2065:
                    // Same pattern one step later. The max/min line for node sources is guarded by
                    // V.iNNG, and the closing line reports V.iNNE, the number of elements with a
                    // source.
                    if (V.iYougo == 0)   // Thermal
                    {
                        if (V.iNNG != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点発熱最大値：" + S1 +
                                                              "  設定節点発熱最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点発熱最大値：--  設定節点発熱最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  発熱付与要素数：" + V.iNNE.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 1)  // Electric
                    {
                        // For the electric case, S1 and S2 are the node charge extremes, shown
                        // only when V.iNNG is nonzero.
                        if (V.iNNG != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点電荷最大値：" + S1 +
                                                              "  設定節点電荷最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点電荷最大値：--  設定節点電荷最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  電荷付与要素数：" + V.iNNE.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 2)  // Diffusion
                    {
                        if (V.iNNG != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点生成最大値：" + S1 +
                                                              "  設定節点生成最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点生成最大値：--  設定節点生成最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  生成付与要素数：" + V.iNNE.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 3)   // Current
                    {
                        if (V.iNNG != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点電流最大値：" + S1 +
                                                              "  設定節点電流最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点電流最大値：--  設定節点電流最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  電流付与要素数：" + V.iNNE.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 4)   // Magnetic
                    {
                        if (V.iNNG != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点電流最大値：" + S1 +
                                                              "  設定節点電流最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定節点電流最大値：--  設節点電流最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  電流付与要素数：" + V.iNNE.ToString() + "\r\n";
                    }
                    break;
                case 2070:
                    // The max/min line for element sources is guarded by V.iNNE, followed by the
                    // edge count V.iNumHT. For thermal runs, the edge line carries the
                    // heat-transfer label directly. The other four field types print the same
                    // count with that label in parentheses.
                    if (V.iYougo == 0)  // Thermal
                    {
                        if (V.iNNE != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素発熱最大値：" + S1 +
                                                              "  設定要素発熱最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素発熱最大値：--  設定要素発熱最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + "  熱伝達付与エッジ数：" + V.iNumHT.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 1) // Electric
                    {
                        // For the electric case, the element charge extremes come from S1 and S2
                        // when V.iNNE is nonzero.
                        if (V.iNNE != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素電荷最大値：" + S1 +
                                                              "  設定要素電荷最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素電荷最大値：--  設定要素電荷最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + " (熱伝達付与エッジ数)：" + V.iNumHT.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 2) // Diffusion
                    {
                        if (V.iNNE != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素生成最大値：" + S1 +
                                                              "  設定要素生成最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素生成最大値：--  設定要素生成最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + " (熱伝達付与エッジ数)：" + V.iNumHT.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 3)  // Current
                    {
                        if (V.iNNE != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素電流最大値：" + S1 +
                                                              "  設定要素電流最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素電流最大値：--  設定要素電流最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + " (熱伝達付与エッジ数)：" + V.iNumHT.ToString() + "\r\n";
                    }
                    else if (V.iYougo == 4)  // Magnetic
                    {
                        if (V.iNNE != 0)
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素電流最大値：" + S1 +
                                                              "  設定要素電流最小値：" + S2 + "\r\n";
                        else
                            V.strCalcInfo2 = V.strCalcInfo2 + "  設定要素電流最大値：--  設定要素電流最小値：--\r\n";

                        V.strCalcInfo2 = V.strCalcInfo2 + " (熱伝達付与エッジ数)：" + V.iNumHT.ToString() + "\r\n";
                    }
                    break;
                // Elapsed time from S1 with "sec" added, then a line announcing that the result
                // arrays are being allocated, worded for the field type.
                case 2090:
                        if (V.iYougo == 0)  // Thermal
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "温度,温度勾配の配列を確保しています...\r\n";
                    }
                    else if (V.iYougo == 1) // Electric
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電位,電界の配列を確保しています...\r\n";
                    }
                    else if (V.iYougo == 2) // Diffusion
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "濃度,濃度勾配の配列を確保しています...\r\n";
                    }
                    else if (V.iYougo == 3) // Current
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電圧,電圧勾配の配列を確保しています...\r\n";
                    }
                    else if (V.iYougo == 4) // Magnetic
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "ﾎﾟﾃﾝｼｬﾙ,ﾎﾟﾃﾝｼｬﾙ勾配の配列を確保しています...\r\n";
                    }
                    break;
                case 2100:
                    // Reports the array sizes: iNP entries for the nodal value and 9 * iNE for the
                    // gradient. For example, 120 elements give 9 * 120 = 1080. The last line
                    // announces source setup.
                    if (V.iYougo == 0)  // Thermal
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "温度の配列を " + V.iNP.ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "温度勾配の配列を "
                                                          + (9 * V.iNE).ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "発熱・熱伝達を設定しています... \r\n";
                    }
                    else if (V.iYougo == 1) // Electric
                        {
                        // For electric runs, the same sizes are reported as potential and field
                        // arrays.
                        V.strCalcInfo2 = V.strCalcInfo2 + "電位の配列を " + V.iNP.ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電界の配列を "
                                                          + (9 * V.iNE).ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電荷を設定しています... \r\n";
                    }
                    else if (V.iYougo == 2) // Diffusion
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "濃度の配列を " + V.iNP.ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "濃度勾配の配列を "
                                                          + (9 * V.iNE).ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "生成を設定しています... \r\n";
                    }
                    else if (V.iYougo == 3) // Current
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "電圧の配列を " + V.iNP.ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電圧勾配の配列を "
                                                          + (9 * V.iNE).ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電流を設定しています... \r\n";
                    }
                    else if (V.iYougo == 4) // Magnetic
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "ﾎﾟﾃﾝｼｬﾙの配列を " + V.iNP.ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "ﾎﾟﾃﾝｼｬﾙ勾配の配列を "
                                                          + (9 * V.iNE).ToString() + " 確保しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電流を設定しています... \r\n";
                    }
                    break;
                case 2110:
                    // Summarises the sources: V.iNNG node sources, V.iNNE element sources and
                    // V.iNumHT edges, followed by the elapsed time and the start of the bandwidth
                    // check. All five field types print iNumHT; only the thermal branch prints it
                    // without parentheses.
                    if (V.iYougo == 0)  // Thermal
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　節点発熱　 " + V.iNNG.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　要素発熱　 " + V.iNNE.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　熱伝達 " + V.iNumHT.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "発熱・熱伝達を設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "バンド幅をチェックしています...\r\n";
                    }
                    else if (V.iYougo == 1) // Electric
                        {
                        // The electric summary uses the same three counters under charge labels.
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　節点電荷　 " + V.iNNG.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　要素電荷　 " + V.iNNE.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　（熱伝達）" + V.iNumHT.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電荷を設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "バンド幅をチェックしています...\r\n";
                    }
                    else if (V.iYougo == 2) // Diffusion
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　節点生成　 " + V.iNNG.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　要素生成　 " + V.iNNE.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　（熱伝達）" + V.iNumHT.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "生成を設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "バンド幅をチェックしています...\r\n";
                    }
                    else  if (V.iYougo == 3) // Current
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　節点電流　 " + V.iNNG.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　要素電流　 " + V.iNNE.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　（熱伝達）" + V.iNumHT.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電流を設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "バンド幅をチェックしています...\r\n";
                    }
                    else if (V.iYougo == 4) // Magnetic
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　節点電流　 " + V.iNNG.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　　要素電流　 " + V.iNNE.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "　（熱伝達）" + V.iNumHT.ToString() + "\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電流を設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "バンド幅をチェックしています...\r\n";
                    }
                    break;
                case 2120:
                    // Bandwidth and assembly block for the field log. The array size here is
                    // (iNsize, iMband) with no tie term, unlike 1140 and 4140. For example, iNsize
                    // 120 and iMband 15 give (120,15). The sub-step list has no thermal load line.
                    V.strCalcInfo2 = V.strCalcInfo2 + "バンド幅は " + V.iMband.ToString() + " です.\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "剛性マトリックスの配列を確保しています...\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "剛性マトリックスの配列を (" + V.iNsize.ToString() + "," + V.iMband.ToString() + ") " +
                                                      "確保しました.\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "剛性マトリックスを作成しています...\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　要素剛性マトリックスの作成...\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　　　Dマトリックスの作成...\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　　　形状関数の計算...\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　　　ヤコビアンの計算...\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　　　Bマトリックスの作成...\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "　　全体剛性マトリックスの作成...\r\n";
                    break;
                case 2130:
                    // Sent after assembly; S1 is not used.
                    V.strCalcInfo2 = V.strCalcInfo2 + "剛性マトリックスの作成を終了しました.\r\n";
                    break;
                case 2140:
                    // Elapsed time, then the start of setting prescribed values, worded for each
                    // field type.
                    if (V.iYougo == 0)  // Thermal
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "温度条件を設定しています...\r\n";
                    }
                    else if (V.iYougo == 1) // Electric
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電位条件を設定しています...\r\n";
                    }
                    else if (V.iYougo == 2) // Diffusion
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "濃度条件を設定しています...\r\n";
                    }
                    else if (V.iYougo == 3) // Current
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電圧条件を設定しています...\r\n";
                    }
                    else if (V.iYougo == 4) // Magnetic
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "ﾎﾟﾃﾝｼｬﾙ条件を設定しています...\r\n";
                    }
                    break;
                case 2150:
                    // The count printed here is V.iNNT, a different field from the V.iNNV shown by
                    // code 2050. Elapsed time and the start of the solve follow.
                    if (V.iYougo == 0)  // Thermal
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "温度条件を " + V.iNNT.ToString() + " 設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式を解いています...\r\n";
                    }
                    else if (V.iYougo == 1) // Electric
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "電位条件を " + V.iNNT.ToString() + " 設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式を解いています...\r\n";
                    }
                    else if (V.iYougo == 2) // Diffusion
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "濃度条件を " + V.iNNT.ToString() + " 設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式を解いています...\r\n";
                    }
                    else if (V.iYougo == 3) // Current
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "電圧条件を " + V.iNNT.ToString() + " 設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式を解いています...\r\n";
                    }
                    else if (V.iYougo == 4) // Magnetic
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "ﾎﾟﾃﾝｼｬﾙ条件を " + V.iNNT.ToString() + " 設定しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式を解いています...\r\n";
                    }
                    break;
                case 2160:
                    // The solve has finished. The next phase named is the gradient quantity of
                    // each field type; magnetic runs name flux density instead.
                    if (V.iYougo == 0)  // Thermal
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式の求解を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "温度勾配を計算しています...\r\n";
                    }
                    else if (V.iYougo == 1) // Electric
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式の求解を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電界を計算しています...\r\n";
                    }
                    else if (V.iYougo == 2) // Diffusion
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式の求解を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "濃度勾配を計算しています...\r\n";
                    }
                    else if (V.iYougo == 3) // Current
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式の求解を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "電圧勾配を計算しています...\r\n";
                    }
                    else if (V.iYougo == 4) // Magnetic
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式の求解を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "磁束密度を計算しています...\r\n";
                    }
                    break;
                case 2170:
                    // Gradient recovery has finished, followed by the elapsed time. Nothing is
                    // printed for an iYougo outside 0 to 4.
                    if (V.iYougo == 0)  // Thermal
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "温度勾配の計算を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                    }
                    else if (V.iYougo == 1) // Electric
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "電界の計算を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                    }
                    else if (V.iYougo == 2) // Diffusion
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "濃度勾配の計算を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                    }
                    else if (V.iYougo == 3) // Current
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "電圧勾配の計算を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                    }
                    else if (V.iYougo == 4) // Magnetic
                        {
                        V.strCalcInfo2 = V.strCalcInfo2 + "磁束密度の計算を終了しました.\r\n";
                        V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                    }
                    break;
                case 2180:
                    // Post-processing has finished. S1 carries the elapsed seconds without a unit.
                    V.strCalcInfo2 = V.strCalcInfo2 + "計算結果のポスト処理を終了しました.\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "経過時間　" + S1 + "sec\r\n";
                    break;
                case 2190:    // 計算正常終了
                    // Normal end block for field runs: end time, S1 as CPU seconds, and the
                    // separator.
                    V.strCalcInfo2 = V.strCalcInfo2 + "計算を正常に終了しました.\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "Cpu時間　" + S1 + "sec\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "----------------------------------------\r\n";
                    break;
                case 2195:
                    // Abort codes 2195 to 2220 and 2300 take no argument. Each one adds a reason,
                    // and all of them finish with the separator.
                    V.strCalcInfo2 = V.strCalcInfo2 + "剛性マトリックス作成中にエラーが発生したため計算を中止しました.\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "----------------------------------------\r\n";
                    break;
                case 2200:
                    V.strCalcInfo2 = V.strCalcInfo2 + "ソルバでエラーが発生したため計算を中止しました.\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "----------------------------------------\r\n";
                    break;
                case 2210:
                    V.strCalcInfo2 = V.strCalcInfo2 + "計算を中止しました.";
                    V.strCalcInfo2 = V.strCalcInfo2 + "----------------------------------------\r\n";
                    break;
                case 2220:
                    // The reason line is chosen by iYougo. The separator after the chain is
                    // written for any iYougo, even when no reason line matched.
                    if (V.iYougo == 0)  // Thermal
                        V.strCalcInfo2 = V.strCalcInfo2 + "熱伝導物性値のない要素があるため計算を中止しました.\r\n";
                    else if (V.iYougo == 1) // Electric
                        V.strCalcInfo2 = V.strCalcInfo2 + "電場物性値のない要素があるため計算を中止しました.\r\n";
                    else if (V.iYougo == 2) // Diffusion
                        V.strCalcInfo2 = V.strCalcInfo2 + "拡散物性値のない要素があるため計算を中止しました.\r\n";
                    else if (V.iYougo == 3) // Current
                        V.strCalcInfo2 = V.strCalcInfo2 + "電流物性値のない要素があるため計算を中止しました.\r\n";
                    else if (V.iYougo == 4) // Magnetic
                        V.strCalcInfo2 = V.strCalcInfo2 + "磁場物性値のない要素があるため計算を中止しました.\r\n";
                    V.strCalcInfo2 = V.strCalcInfo2 + "----------------------------------------\r\n";
                    break;
            case 2080:   // 連立方程式の解法
                // This code is accepted and writes nothing.
                break;
            case 2300:
                // Solver error message and separator, written to the field log like the other 2xxx
                // codes.
                V.strCalcInfo2 = V.strCalcInfo2 + "連立方程式の求解中にエラーが発生しました.\r\n";
                V.strCalcInfo2 = V.strCalcInfo2 + "----------------------------------------\r\n";
                break;

                //***********************************************
                //  連成解析計算情報 (3xxx)
                //***********************************************
            case 3110:   // 命令実行情報
                // The piezo material summary goes into the mechanical log strCalcInfo1. V.iNMatP
                // is the defined count and S1 is the count in use.
                V.strCalcInfo1 = V.strCalcInfo1 + "　　定義ピエゾ材料数：" + V.iNMatP.ToString() + "\r\n";
                V.strCalcInfo1 = V.strCalcInfo1 + "　　使用ピエゾ材料数：" + S1 + "\r\n";
                break;
            case 3120:   // 命令実行情報
                // S1 is the number of elements given a piezo material.
                V.strCalcInfo1 = V.strCalcInfo1 + "　　ピエゾ材料付与要素数：" + S1 + "\r\n";
                break;
            case 3130:
                // Fixed message saying the electric field results do not fit. No value is printed
                // and no separator follows.
                V.strCalcInfo1 = V.strCalcInfo1 + "電界計算結果が適合しません.\r\n";
                break;

                //***********************************************
                //  固有値解析計算情報 (4xxx)
                //***********************************************
                case 4010:   // 命令実行情報
                    // The eigenvalue family starts here. Like 1010, this code only echoes the
                    // caller's S1.
                    V.strCalcInfo1 = V.strCalcInfo1 + S1 + "\r\n";
                    break;
                case 4020:   //　計算開始
                    // Eigenvalue start banner, with the same element and integration lines as
                    // 1020. It then writes fixed lines stating that piezo effects and thermal
                    // expansion are not considered; bPiezoCalc and bHeatCalc are not read here.
                    V.strCalcInfo1 = V.strCalcInfo1 + "/* Polar Eigen Value Analysis */\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "固有値の計算を開始しました...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";

                    TimeSpan SpanE;
                    // The formatted elapsed string already ends in "sec" and a line break, and the
                    // concatenation below adds another, so a blank line follows the elapsed time.
                    // For example, 3200 ms gives "3.20sec" followed by two line breaks.
                    SpanE = System.DateTime.Now - V.StartTime;
                    S1 = string.Format("{0:F2}", SpanE.TotalMilliseconds / 1000)
                        + "sec" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";

                    V.strCalcInfo1 = V.strCalcInfo1 + "タイトル　　　" + V.strTitle1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "サブタイトル　" + V.strTitle2 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算条件　";

                    if (V.bOrder2nd == false)
                    {
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,1次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,1次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,1次要素\r\n";
                        }
                    }
                    else
                    {
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,2次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,2次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,2次要素\r\n";
                        }
                    }

                    if (V.bOrder2nd == false)
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　4点積分\r\n";
                    }
                    else
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　9点積分\r\n";
                    }

                    V.strCalcInfo1 = V.strCalcInfo1 + "ピエゾ　考慮されません\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "熱膨張　考慮されません\r\n";

                    break;
                case 4030: // モデルの基本情報
                    // Same model block as 1030, written to the mechanical log.
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデルサイズ...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmax=" + V.dXXmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmin=" + V.dXXmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　Ymax=" + V.dYYmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Ymin=" + V.dYYmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデル規模...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　要素数　" + V.iNE.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　節点数　" + V.iNP.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算モデル...\r\n";
                    break;
                case 4040: // M材料の設定
                    // Same material lines as 1040 and 1050: V.iNMatM is the defined count and S1
                    // the count in use.
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　定義M材料数：" + V.iNMatM.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　使用M材料数：" + S1 + "\r\n";
                    break;
                case 4050:
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　M材料付与要素数：" + S1 + "\r\n";
                    break;
                case 4140:
                    // Same bandwidth and assembly block as 1140, with the (iNsize + iNTie, iMband)
                    // size but without the thermal load line.
                    V.strCalcInfo1 = V.strCalcInfo1 + "バンド幅は " + V.iMband.ToString() + " です.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスの配列を確保しています...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスの配列を (" + (V.iNsize + V.iNTie).ToString() + "," + V.iMband + ") " +
                                                      "確保しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスを作成しています...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　要素剛性マトリックスの作成...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　　　Dマトリックスの作成...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　　　形状関数の計算...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　　　ヤコビアンの計算...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　　　Bマトリックスの作成...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　全体剛性マトリックスの作成...\r\n";
                    break;
                case 4150:
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスの作成を終了しました.\r\n";
                    break;
                case 4165:
                    // Block for each mode. S1 is the mode order, so "2" gives a line naming the
                    // 2nd order. A fixed list follows of the steps each mode goes through, from
                    // removing the earlier modes' components to normalisation. The whole list is
                    // written in one go when the mode starts.
                    V.strCalcInfo1 = V.strCalcInfo1 + "第" + S1 + "次の計算を始めました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　前次数の成分除去...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　タイイング設定...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　拘束条件設定...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　連立方程式の求解...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　収束判定...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　正規化処理...\r\n";
                    break;
                case 4170:
                    // All eigenvalues are done; S1 is not used.
                    V.strCalcInfo1 = V.strCalcInfo1 + "固有値の算出を終了しました.\r\n";
                    break;
                case 4180:
                    // Elapsed time, then the start of strain/stress recovery, matching the tail of
                    // the static sequence in 1180 and 1190.
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "ひずみ・応力を計算しています...\r\n";
                    break;
                case 4190:
                    V.strCalcInfo1 = V.strCalcInfo1 + "ひずみ・応力の計算を終了しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算結果のポスト処理を終了しました.\r\n";
                    break;
                case 4210:    // 計算正常終了
                    // Unlike 1210, the first line of this end block is the caller's S2 instead of
                    // a fixed message, and S1 is the CPU seconds. If S2 is left at its default,
                    // that first line is empty.
                    V.strCalcInfo1 = V.strCalcInfo1 + S2 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "Cpu時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 4220:
                    // Abort reasons 4220 to 4260 each add the separator and take no argument. 4260
                    // belongs only to this family and reports missing constraints.
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックス作成中にエラーが発生したため計算を中止しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 4230:
                    V.strCalcInfo1 = V.strCalcInfo1 + "連立方程式の求解中にエラーが発生したため計算を中止しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 4240:
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算が中止されました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 4250:
                    V.strCalcInfo1 = V.strCalcInfo1 + "メカニカル物性値（質量）のない要素があるためため計算を中止しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 4260:
                    V.strCalcInfo1 = V.strCalcInfo1 + "拘束条件が不足しているため計算を中止しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;

                //***********************************************
                //  動解析計算情報 (5xxx)
                //***********************************************
                case 5010:   // 命令実行情報
                    // The dynamic family starts here. 5010 echoes the caller's S1.
                    V.strCalcInfo1 = V.strCalcInfo1 + S1 + "\r\n";
                    break;
                case 5020:
                    // Start banner for the piezo dynamic run. The element, integration and thermal
                    // expansion lines follow the same rules as 1020, and the elapsed string is
                    // built with "sec" included.
                    V.strCalcInfo1 = V.strCalcInfo1 + "/* Polar Piezo Dynamic Analysis */\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "ピエゾ動計算を開始しました...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";

                    TimeSpan SpanD;
                    SpanD = System.DateTime.Now - V.StartTime;
                    S1 = string.Format("{0:F2}", SpanD.TotalMilliseconds / 1000)
                        + "sec";
                    // S1 already ends in "sec", so only a single line break is added here.
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";

                    V.strCalcInfo1 = V.strCalcInfo1 + "タイトル　　　" + V.strTitle1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "サブタイトル　" + V.strTitle2 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算条件　";

                    if (V.bOrder2nd == false)
                    {
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,1次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,1次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,1次要素\r\n";
                        }
                    }
                    else
                    {
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,2次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,2次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,2次要素\r\n";
                        }
                    }

                    if (V.bOrder2nd == false)
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　4点積分\r\n";
                    }
                    else
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　9点積分\r\n";
                    }

                    if (V.bHeatCalc == false)
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "熱膨張　無視されます\r\n";
                    }
                    else
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "熱膨張　考慮されます\r\n";
                    }
                    break;
                case 5021:
                    // Time-stepping parameters, each printed from S1 as given: the time step
                    // (5021), the iteration count (5022), and the Newmark beta (5023) and gamma
                    // (5024). S1 must already be formatted; for example, "0.25" for beta.
                    V.strCalcInfo1 = V.strCalcInfo1 + "時間きざみ = " + S1 + "\r\n";
                    break;
                case 5022:
                    V.strCalcInfo1 = V.strCalcInfo1 + "反復数 = " + S1 + "\r\n";
                    break;
                case 5023:
                    V.strCalcInfo1 = V.strCalcInfo1 + "β = " + S1 + "\r\n";
                    break;
                case 5024:
                    V.strCalcInfo1 = V.strCalcInfo1 + "γ = " + S1 + "\r\n";
                    break;
                case 5025:
                    // Codes 5025, 5027, 5028 and 5029 are accepted and write nothing.
                    break;
                case 5026:    // 出力間隔
                    // The output interval is printed with a count unit, so S1 "10" reads as every
                    // 10 steps.
                    V.strCalcInfo1 = V.strCalcInfo1 + "出力間隔 = " + S1 + "回\r\n";
                    break;
                case 5027:
                    break;
                case 5028:    // 時間-電界
                    break;
                case 5029:    // 最大応力出力
                    break;
                case 5030: // モデルの基本情報
                    // The model, material, constraint and load blocks for 5030 to 5130 follow the
                    // same rules as 1030 to 1130, including the iNB and iNF guards on the max/min
                    // lines.
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデルサイズ...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmax=" + V.dXXmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmin=" + V.dXXmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　Ymax=" + V.dYYmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Ymin=" + V.dYYmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデル規模...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　要素数　" + V.iNE.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　節点数　" + V.iNP.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算モデル...\r\n";
                    break;
                case 5040: // M材料の設定
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　定義M材料数：" + V.iNMatM.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　使用M材料数：" + S1 + "\r\n";
                    break;
                case 5050:
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　M材料付与要素数：" + S1 + "\r\n";
                    break;
                case 5060:
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　拘束（変位）数：" + V.iNB.ToString() + "\r\n";
                    break;
                case 5070:
                    // As in 1070, the dashes appear whenever V.iNB is zero, whatever the caller
                    // passes.
                    if (V.iNB != 0)
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定変位最大値：" + S1 +
                                                          "  設定変位最小値：" + S2 + "\r\n";
                    else
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定変位最大値：--  設定変位最小値：--\r\n";
                    break;
                case 5080:   //**強制変位以外の荷重
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　荷重数：" + V.iNF.ToString() + "\r\n";
                    break;
                case 5090:
                    // As in 1090, S1 and S2 are printed only while V.iNF is nonzero.
                    if (V.iNF != 0)
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定荷重最大値：" + S1 +
                                                          "  設定荷重最小値：" + S2 + "\r\n";
                    else
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定荷重最大値：--  設定荷重最小値：--\r\n";
                    break;
                case 5100:
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　熱膨張付与要素数：" + S1 + "\r\n";
                    break;
                case 5110:
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重の配列を確保しています...\r\n";
                    break;
                case 5120:
                    // The load array length shown is again iNsize + iNTie.
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重の配列を " + (V.iNsize + V.iNTie).ToString() + " 確保しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重を設定しています... \r\n";
                    break;
                case 5130:
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重を " + V.iNF.ToString() + " 設定しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "バンド幅をチェックしています...\r\n";
                    break;
                case 5140:
                    // Unlike 1140, this matrix block reports allocation as started and finished in
                    // one call, then the bandwidth iMband and the elapsed seconds from S1. No
                    // array size is printed.
                    V.strCalcInfo1 = V.strCalcInfo1 + "諸マトリックスの配列を確保しています...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "諸マトリックスの配列を確保しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "バンド幅は " + V.iMband.ToString() + " です.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    break;
                case 5150:
                    // Start of stiffness assembly. The elapsed time is taken from V.StartTime, so
                    // any S1 from the caller is ignored. The formatted string ends with "sec" and
                    // a line break, and the next concatenation adds a second break, leaving a
                    // blank line.
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスを作成しています．" + "\r\n";
                    TimeSpan Spand;
                    Spand = System.DateTime.Now - V.StartTime;
                    S1 = string.Format("{0:F2}", Spand.TotalMilliseconds / 1000)
                        + "sec" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";
                    break;
                case 5160:
                    // Assembly is done. The elapsed time is computed the same way, and the start
                    // of the time-increment loop follows.
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスを作成しました．" + "\r\n";
                    TimeSpan Spand1;
                    Spand1 = System.DateTime.Now - V.StartTime;
                    S1 = string.Format("{0:F2}", Spand1.TotalMilliseconds / 1000)
                        + "sec" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "時間増分計算を開始しました．" + "\r\n";
                    break;
                case 5170:
                    // Block for each step. S1 is first printed as the caller's iteration time in
                    // seconds, then replaced by the total elapsed time since V.StartTime. That
                    // total is formatted with "sec" but no line break, so one break ends it. For
                    // example, 61000 ms gives "61.00sec".
                    V.strCalcInfo1 = V.strCalcInfo1 + "******************************************************\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "イタレーション時間 = " + S1 + " sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "******************************************************\r\n";
                    TimeSpan Spand2;
                    Spand2 = System.DateTime.Now - V.StartTime;

                    S1 = string.Format("{0:F2}", Spand2.TotalMilliseconds / 1000)
                        + "sec";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";
                    break;
                case 5180:
                    // Convergence report inside a Newmark beta iteration. S1 is the normalised
                    // error and S2 the iteration count, both as formatted by the caller.
                    V.strCalcInfo1 = V.strCalcInfo1 + "---ニューマークβ法反復計算---\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "正規化誤差 = " + S1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "反復数 = " + S2 + "\r\n";
                    break;
                case 5190:
                    // Writes the iteration header alone, with no error or count.
                    V.strCalcInfo1 = V.strCalcInfo1 + "---ニューマークβ法反復計算---\r\n";
                    break;
                case 5280:
                    TimeSpan Spand3;
                    // The elapsed time is computed here and has a blank line after it, as in 5150,
                    // followed by the post-processing line.
                    Spand3 = System.DateTime.Now - V.StartTime;

                    S1 = string.Format("{0:F2}", Spand3.TotalMilliseconds / 1000)
                        + "sec" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "ポスト処理をしています..." + "\r\n";
                    break;
                case 5290:
                    // 5290 (normal end) and 5300 (stopped) both print the end time and S1 as CPU
                    // seconds. 5310 and 5320 state that the results were discarded and print no
                    // CPU time; these lines only report that, and nothing here touches result
                    // data.
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算を正常に終了しました．" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "Cpu時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 5300:
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算を中止しました．" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "Cpu時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 5310:
                    V.strCalcInfo1 = V.strCalcInfo1 + "エラーが発生したため計算を中止しました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算結果は破棄されました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 5320:
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算が中止されました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算結果は破棄されました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                //***********************************************
                //  過度応答解析計算情報 (6xxx)
                //************************************************
                case 6010:   // 命令実行情報
                    // The thermal transient family is written to strCalcInfo1, like the mechanical
                    // families. 6010 echoes S1.
                    V.strCalcInfo1 = V.strCalcInfo1 + S1 + "\r\n";
                    break;
                case 6020:
                    // Start banner for the thermal transient run. It uses the same layout as 5020
                    // with its own start line, and prints element and integration lines but no
                    // thermal expansion line.
                    V.strCalcInfo1 = V.strCalcInfo1 + "/* Polar Piezo Dynamic Analysis */\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "熱過渡計算を開始しました...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";

                    TimeSpan SpanT;
                    SpanT = System.DateTime.Now - V.StartTime;
                    // The elapsed string includes "sec", so only one line break follows it.
                    S1 = string.Format("{0:F2}", SpanT.TotalMilliseconds / 1000)
                        + "sec";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";

                    V.strCalcInfo1 = V.strCalcInfo1 + "タイトル　　　" + V.strTitle1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "サブタイトル　" + V.strTitle2 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算条件　";

                    if (V.bOrder2nd == false)
                    {
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,1次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,1次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,1次要素\r\n";
                        }
                    }
                    else
                    {
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,2次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,2次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,2次要素\r\n";
                        }
                    }

                    if (V.bOrder2nd == false)
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　4点積分\r\n";
                    }
                    else
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　9点積分\r\n";
                    }

                    break;
                case 6021:
                    // The time step, iteration count and theta are printed from S1 for 6021 to
                    // 6023. Codes 6024, 6025 and 6027 to 6029 write nothing.
                    V.strCalcInfo1 = V.strCalcInfo1 + "時間きざみ = " + S1 + "\r\n";
                    break;
                case 6022:
                    V.strCalcInfo1 = V.strCalcInfo1 + "反復数 = " + S1 + "\r\n";
                    break;
                case 6023:
                    V.strCalcInfo1 = V.strCalcInfo1 + "θ = " + S1 + "\r\n";
                    break;
                case 6024:
                    break;
                case 6025:
                    break;
                case 6026:    // 出力間隔
                    // Output interval count, as in 5026.
                    V.strCalcInfo1 = V.strCalcInfo1 + "出力間隔 = " + S1 + "回\r\n";
                    break;
                case 6027:
                    break;
                case 6028:    // 時間-電界
                    break;
                case 6029:    // 最大応力出力
                    break;
                case 6030: // モデルの基本情報
                    // Same model block as 1030.
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデルサイズ...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmax=" + V.dXXmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmin=" + V.dXXmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　Ymax=" + V.dYYmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Ymin=" + V.dYYmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデル規模...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　要素数　" + V.iNE.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　節点数　" + V.iNP.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算モデル...\r\n";
                    break;
                case 6040: // T材料の設定
                    // In the material summary, the defined count comes from V.iNMatD, the same
                    // field the field log uses, and S1 is the count in use.
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　定義T材料数：" + V.iNMatD.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　使用T材料数：" + S1 + "\r\n";
                    break;
                case 6050:
                    // S1 is the number of elements given a material, as counted by the caller.
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　M材料付与要素数：" + S1 + "\r\n";
                    break;
                case 6060:
                    // The boundary summary is taken entirely from V: prescribed temperatures iNNT,
                    // node heat iNNG, element heat iNNE, heat-transfer edges iNumHT and infinite
                    // elements iNInf. S1 and S2 are not used.
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　設定節点温度数：" + V.iNNT.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　設定節点発熱数：" + V.iNNG.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　設定要素発熱数：" + V.iNNE.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　設定熱伝達数：" + V.iNumHT.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　設定無限要素数：" + V.iNInf.ToString() + "\r\n";
                    break;
                case 6140:
                    // Same allocation and bandwidth block as 5140, with S1 as the elapsed seconds.
                    V.strCalcInfo1 = V.strCalcInfo1 + "諸マトリックスの配列を確保しています...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "諸マトリックスの配列を確保しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "バンド幅は " + V.iMband.ToString() + " です.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    break;
                case 6170:
                    // Block for each step, as in 5170: the caller's iteration time, then the total
                    // elapsed seconds from V.StartTime.
                    V.strCalcInfo1 = V.strCalcInfo1 + "******************************************************\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "イタレーション時間 = " + S1 + " sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "******************************************************\r\n";
                    TimeSpan Spant4;
                    Spant4 = System.DateTime.Now - V.StartTime;

                    S1 = string.Format("{0:F2}", Spant4.TotalMilliseconds / 1000)
                        + "sec";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";
                    break;
                case 6190:
                    // Header for the temperature iteration; no values are printed.
                    V.strCalcInfo1 = V.strCalcInfo1 + "---温度反復計算---\r\n";
                    break;
                case 6280:
                    TimeSpan Spant5;
                    // Elapsed time with a trailing blank line, then the post-processing line, as
                    // in 5280.
                    Spant5 = System.DateTime.Now - V.StartTime;

                    S1 = string.Format("{0:F2}", Spant5.TotalMilliseconds / 1000)
                        + "sec" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "ポスト処理をしています..." + "\r\n";
                    break;
                case 6290:
                    // The end and abort blocks 6290 to 6320 mirror 5290 to 5320: CPU time for the
                    // first two, a results-discarded line for the last two.
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算を正常に終了しました．" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "Cpu時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 6300:
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算を中止しました．" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "Cpu時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 6310:
                    V.strCalcInfo1 = V.strCalcInfo1 + "エラーが発生したため計算を中止しました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算結果は破棄されました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 6320:
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算が中止されました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算結果は破棄されました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                //***********************************************
                //  調和応答計算情報 (7xxx)
                //***********************************************
                case 7010:   // 命令実行情報
                    // The harmonic response family is also written to strCalcInfo1. 7010 echoes
                    // S1.
                    V.strCalcInfo1 = V.strCalcInfo1 + S1 + "\r\n";
                    break;
                case 7020:
                    // Start banner for the piezo harmonic response run, built like 5020, including
                    // the thermal expansion line driven by bHeatCalc.
                    V.strCalcInfo1 = V.strCalcInfo1 + "/* Polar Piezo Dynamic Analysis */\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "ピエゾ調和応答計算を開始しました...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "開始時刻　" + System.DateTime.Now.ToString() + "\r\n";

                    TimeSpan SpanH;
                    SpanH = System.DateTime.Now - V.StartTime;
                    S1 = string.Format("{0:F2}", SpanH.TotalMilliseconds / 1000)
                        + "sec";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";

                    V.strCalcInfo1 = V.strCalcInfo1 + "タイトル　　　" + V.strTitle1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "サブタイトル　" + V.strTitle2 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算条件　";

                    if (V.bOrder2nd == false)
                    {
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,1次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,1次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,1次要素\r\n";
                        }
                    }
                    else
                    {
                        if (V.iCType == 0)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面応力,2次要素\r\n";
                        }
                        else if (V.iCType == 1)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "平面ひずみ,2次要素\r\n";
                        }
                        else if (V.iCType == 2)
                        {
                            V.strCalcInfo1 = V.strCalcInfo1 + "軸対称,2次要素\r\n";
                        }
                    }

                    if (V.bOrder2nd == false)
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　4点積分\r\n";
                    }
                    else
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "数値積分　9点積分\r\n";
                    }

                    if (V.bHeatCalc == false)
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "熱膨張　無視されます\r\n";
                    }
                    else
                    {
                        V.strCalcInfo1 = V.strCalcInfo1 + "熱膨張　考慮されます\r\n";
                    }
                    break;
                case 7021: //開始周波数
                    // Frequency sweep settings printed from S1 as given: start (7021), end (7022),
                    // step (7023) and the piezo coupling repeat count (7024). Codes 7025 and 7027
                    // to 7029 write nothing.
                    V.strCalcInfo1 = V.strCalcInfo1 + "開始周波数 = " + S1 + "\r\n";
                    break;
                case 7022: //終了周波数
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了周波数 = " + S1 + "\r\n";
                    break;
                case 7023: //周波数きざみ
                    V.strCalcInfo1 = V.strCalcInfo1 + "周波数きざみ = " + S1 + "\r\n";
                    break;
                case 7024: //ピエゾ連成繰り返し数
                    V.strCalcInfo1 = V.strCalcInfo1 + "ピエゾ連成繰り返し数 = " + S1 + "\r\n";
                    break;
                case 7025:
                    break;
                case 7026:    // 出力間隔
                    // Output interval count, as in 5026.
                    V.strCalcInfo1 = V.strCalcInfo1 + "出力間隔 = " + S1 + "回\r\n";
                    break;
                case 7027:
                    break;
                case 7028:    // 時間-電界
                    break;
                case 7029:    // 最大応力出力
                    break;
                case 7030: // モデルの基本情報
                    // The model, material, constraint and load blocks for 7030 to 7130 follow 1030
                    // to 1130, with the same iNB and iNF guards.
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデルサイズ...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmax=" + V.dXXmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Xmin=" + V.dXXmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　Ymax=" + V.dYYmax.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　Ymin=" + V.dYYmin.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "モデル規模...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　要素数　" + V.iNE.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "　　節点数　" + V.iNP.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算モデル...\r\n";
                    break;
                case 7040: // M材料の設定
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　定義M材料数：" + V.iNMatM.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　使用M材料数：" + S1 + "\r\n";
                    break;
                case 7050:
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　M材料付与要素数：" + S1 + "\r\n";
                    break;
                case 7060:
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　拘束（変位）数：" + V.iNB.ToString() + "\r\n";
                    break;
                case 7070:
                    // The max/min displacement line is guarded by V.iNB, as in 1070.
                    if (V.iNB != 0)
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定変位最大値：" + S1 +
                                                          "  設定変位最小値：" + S2 + "\r\n";
                    else
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定変位最大値：--  設定変位最小値：--\r\n";
                    break;
                case 7080:   //**強制変位以外の荷重
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　荷重数：" + V.iNF.ToString() + "\r\n";
                    break;
                case 7090:
                    // The max/min load line is guarded by V.iNF, as in 1090.
                    if (V.iNF != 0)
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定荷重最大値：" + S1 +
                                                          "  設定荷重最小値：" + S2 + "\r\n";
                    else
                        V.strCalcInfo1 = V.strCalcInfo1 + "  　設定荷重最大値：--  設定荷重最小値：--\r\n";
                    break;
                case 7100:
                    V.strCalcInfo1 = V.strCalcInfo1 + "  　熱膨張付与要素数：" + S1 + "\r\n";
                    break;
                case 7110:
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重の配列を確保しています...\r\n";
                    break;
                case 7120:
                    // The load array length shown is iNsize + iNTie, as in 1120.
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重の配列を " + (V.iNsize + V.iNTie).ToString() + " 確保しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重を設定しています... \r\n";
                    break;
                case 7130:
                    V.strCalcInfo1 = V.strCalcInfo1 + "荷重を " + V.iNF.ToString() + " 設定しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "バンド幅をチェックしています...\r\n";
                    break;
                case 7140:
                    // Same allocation and bandwidth block as 5140.
                    V.strCalcInfo1 = V.strCalcInfo1 + "諸マトリックスの配列を確保しています...\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "諸マトリックスの配列を確保しました.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "バンド幅は " + V.iMband.ToString() + " です.\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "sec\r\n";
                    break;
                case 7150:
                    // Assembly start and end work as in 5150 and 5160, with the elapsed time taken
                    // from V.StartTime and a blank line after it. 7160 then announces the
                    // iteration phase.
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスを作成しています．" + "\r\n";
                    TimeSpan SpanH2;
                    SpanH2 = System.DateTime.Now - V.StartTime;
                    S1 = string.Format("{0:F2}", SpanH2.TotalMilliseconds / 1000)
                        + "sec" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";
                    break;
                case 7160:
                    V.strCalcInfo1 = V.strCalcInfo1 + "剛性マトリックスを作成しました．" + "\r\n";
                    TimeSpan SpanH3;
                    SpanH3 = System.DateTime.Now - V.StartTime;
                    S1 = string.Format("{0:F2}", SpanH3.TotalMilliseconds / 1000)
                        + "sec" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "イタレーション計算を開始しました．" + "\r\n";
                    break;
                case 7170:
                    // Block for each increment. S1 is first printed as the increment count with an
                    // "inc" unit, then replaced by the elapsed string. That string already ends in
                    // a line break, so none is added after it. For example, 4250 ms gives
                    // "4.25sec".
                    V.strCalcInfo1 = V.strCalcInfo1 + "******************************************************\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "イタレーション回数 = " + S1 + " inc\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "******************************************************\r\n";
                    TimeSpan SpanH1;
                    SpanH1 = System.DateTime.Now - V.StartTime;

                    S1 = string.Format("{0:F2}", SpanH1.TotalMilliseconds / 1000)
                        + "sec" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1;

                    break;
                case 7180:
                    // Convergence report: S1 is the normalised error and S2 the increment, as in
                    // 5180.
                    V.strCalcInfo1 = V.strCalcInfo1 + "---調和応答計算---\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "正規化誤差 = " + S1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "インクリメント = " + S2 + "\r\n";
                    break;
                case 7190:
                    V.strCalcInfo1 = V.strCalcInfo1 + "---調和応答計算---\r\n";
                    break;
                case 7280:
                    TimeSpan SpanH4;
                    // Elapsed time and the post-processing line, as in 5280.
                    SpanH4 = System.DateTime.Now - V.StartTime;

                    S1 = string.Format("{0:F2}", SpanH4.TotalMilliseconds / 1000)
                        + "sec" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "経過時間　" + S1 + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "ポスト処理をしています..." + "\r\n";
                    break;
                case 7290:
                    // The end and abort blocks 7290 to 7320 mirror 5290 to 5320; the
                    // results-discarded lines only report the discard.
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算を正常に終了しました．" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "Cpu時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 7300:
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算を中止しました．" + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "Cpu時間　" + S1 + "sec\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 7310:
                    V.strCalcInfo1 = V.strCalcInfo1 + "エラーが発生したため計算を中止しました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算結果は破棄されました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
                case 7320:
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算が中止されました．";
                    V.strCalcInfo1 = V.strCalcInfo1 + "計算結果は破棄されました．\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "終了時刻　" + System.DateTime.Now.ToString() + "\r\n";
                    V.strCalcInfo1 = V.strCalcInfo1 + "----------------------------------------\r\n";
                    break;
            }
        }
    }
}
