/*
 * Writes the whole model, and optionally the analysis results, to the sequential file number
 * fileNo, which the caller must already have opened for output. The output is a series of
 * sections, each a keyword header line followed by comma-delimited records. Before writing, it
 * recounts the used materials, constraints, loads, thermal conditions and infinite elements from
 * the per-node and per-element flag arrays, so that each count line matches the rows after it, and
 * it calls RedimNodes with capacities rounded up from the current counts. Mesh and solver settings
 * are read live from controls on frm2 and frm3, not from model fields. Result sections follow only
 * when results is true and a stored solve covers every element; afterwards the dirty flag is
 * cleared and a non-overwrite save records the chosen file name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
//////////////////////
//	PolarFEM Model	//
//////////////////////
namespace PolarFEM
{
  public partial class Model: V
  {
    /// <summary>
    /// ファイルにデータを書き込む
    /// </summary>

    public bool bSaveModel(int fileNo, bool results, bool overwrite)
    {
      // WaitCursor(true) pairs with WaitCursor(false) after the try/catch, which runs on success
      // and on failure alike because the catch swallows every exception.
      WaitCursor(true);
      frm1.statusBarPanel4.Text = "ファイルにデータを保存しています...";
      // DoEvents lets the status bar text repaint before the long, blocking run of writes begins.
      Application.DoEvents();

      // The sense is inverted: this stays false on success and becomes true only in the catch, so
      // a caller must read true as a failed save.
      bool retValue = false;

      try
      {
      // These locals are reused as scratch throughout: i, j and k serve as loop indices, as the
      // highest material number, and as 0/1 flags for several records. No section relies on a
      // value left by an earlier one.
      int i, j, k;
      int igType;
      int iLmax, Lmax, JNmax1;
      int npMax, neMax, nmMax, lnMax, cnMax, subMax, tieMax;

      // 解析要素数の決定
      if (! bAFlag) igType = iCMType;
      else igType = iCType;

      // モデルデータの保存
      int itype;
      // The same locals are filled twice, first for the static record and then with different
      // controls and defaults for the solver-control record. Each group must be written before the
      // next assignment overwrites it.
      double Pa, Pi, Pm, Pn;
      int icon1, icon2, mDele;
      double x1, x2, x3, x4, x5;
      int iter1, iter2;
      int ito1, ito2, ino1, ino2, iscale;

      // Only this first comment line differs between a model file and an output file; the version
      // number follows as its own section.
      if (!results)
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "#Polar model file produced by Polar" + iVersion.ToString());
      else
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "#Polar output file produced by Polar" + iVersion.ToString());

      //  Polarのバージョン情報
      Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "version");
      // Microsoft.VisualBasic WriteLine emits comma-delimited values with strings in quotes, while
      // PrintLine writes text as-is. For this reason, headers go through PrintLine and data goes
      // through WriteLine.
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iVersion);

      //  タイトル情報
      Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "title");
      // Each title line is written as its own quoted record.
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, strTitle1);
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, strTitle2);

      //  最大数の情報
      Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "maximum  <NPmax,NEmax,NMmax,LNmax,CNmax,SUBmax,Tiemax>");

      // 材料番号の再割り当て
      i = 0;
      // After these three loops, i holds the highest material number that any mechanical, thermal
      // or piezo material uses. The first loop scans in ascending order, so its last hit is the
      // maximum, and the later loops only raise it. For example, mechanical materials 1 and 3 plus
      // thermal material 5 give i = 5, which feeds nmMax.
      iNMatM = 0;
      for (k = 1; k <= iReNM; k++)
      {
        if (iIDMatM[k] == 1) { iNMatM = iNMatM + 1; i = k; }
      }
      iNMatD = 0;
      for (k = 1; k <= iReNM; k++)
      {
        if (iIDMatD[k] == 1)
        {
          iNMatD = iNMatD + 1;
          if (k > i) i = k;
        }
      }
      iNMatP = 0;
      for (k = 1; k <= iReNM; k++)
      {
        if (iIDMatP[k] == 1)
        {
          iNMatP = iNMatP + 1;
          if (k > i) i = k;
        }
      }

      // 境界条件の数を求める
      iNB = 0;
      // A node counts as constrained when either fix code in row 2 or row 3 of iIB is nonzero. The
      // constraints section applies the identical test, so the written count equals the number of
      // rows.
      for (k = 1; k <= iNP; k++)
      {
        if ((iIB[2, k] != 0) | (iIB[3, k] != 0))
          iNB = iNB + 1;
      }

      // 集中荷重の数を求める
      iNF = 0;
      // This counts the nodes flagged with a concentrated load; the force section writes exactly
      // these nodes.
      for (k = 1; k <= iNP; k++)
      {
        if (bSFXY[k])
          iNF = iNF + 1;
      }

      // 熱フラグ
      iNMatD = 0;
      for (k = 1; k <= iReNM; k++)
      {
        if (iIDMatD[k] == 1)
          iNMatD = iNMatD + 1;
      }

      // 境界条件の数を求める
      iNNV = 0;
      // The node-temperature, node-generation and element-generation counts below each use the
      // same flag that later selects the rows of their sections.
      for (k = 1; k <= iNP; k++)
      {
        if (bSNTemp[k])
          iNNV = iNNV + 1;
      }

      // 境界条件の数を求める
      iNNG = 0;
      for (k = 1; k <= iNP; k++)
      {
        if (bSNGen[k])
          iNNG = iNNG + 1;
      }

      // 境界条件の数を求める
      iNNE = 0;
      for (k = 1; k <= iNE; k++)
      {
        if (bSEGen[k])
          iNNE = iNNE + 1;
      }

      // 再割り当て
      npMax = iNP / iNPEmax * iNPEmax + iNPEmax;
      neMax = iNE / iNPEmax * iNPEmax + iNPEmax;
      nmMax = i / iMATmax * iMATmax + iMATmax;
      lnMax = iTLN / iCRVmax * iCRVmax + iCRVmax;
      cnMax = iTCN / iCRVmax * iCRVmax + iCRVmax;
      // Sub-region capacity passes iReSub through unchanged, without rounding.
      subMax = iReSub;
      tieMax = iNTie / iTNGmax * iTNGmax + iTNGmax;
      RedimNodes(npMax, neMax, nmMax, lnMax, cnMax, subMax, tieMax);

      // 保存
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iReNP, iReNE, iReNM, iReLN, iReCN, iReSub, iReTie);

      //  分割パラメータ
      itype = 0;
      // igType is iCMType when bAFlag is false, otherwise iCType. The type code puts order in the
      // tens digit (1 first, 2 second) and igType in the ones digit, so igType 2 with second-order
      // elements gives 22. Any other igType leaves the code at 0.
      if (igType == 0)
      {
        if (!bOrder2nd) itype = 10;
        else itype = 20;
      }
      else if (igType == 1)
      {
        if (!bOrder2nd) itype = 11;
        else itype = 21;
      }
      else if (igType == 2)
      {
        if (!bOrder2nd) itype = 12;
        else itype = 22;
      }

      // 保存
      Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "parameter  <NP,NE,Elem_Type,Scale,Yougo>");

      // A scale whose magnitude is below dSmall is replaced by 1 in the model field itself, not
      // only in the file.
      if (Math.Abs(dVScale) < dSmall) dVScale = 1;

      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNP, iNE, itype, dVScale, iYougo);

      // 節点座標
      Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "coordinate  <Node-NO,x,y>");
      // Node numbering is 1-based, and each record repeats its own node number.
      for (i = 1; i <= iNP; i++)
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dXX[i], dYY[i]);

      // 分割要素
      // 節点コード
      if (!bOrder2nd)
      {
        // 1次要素の場合
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "connectivity  <Elem-NO,Node1,Node2,Node3,Node4,Node5-8>");
        // First-order elements write four node numbers and second-order elements write eight, both
        // under the same header. A reader therefore needs the element type code from the parameter
        // section to know the column count.
        for (i = 1; i <= iNE; i++)
          Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, iINode[1, i], iINode[2, i], iINode[3, i], iINode[4, i]);
      }
      else
      {
        // 2次要素の場合
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "connectivity  <Elem-NO,Node1,Node2,Node3,Node4,Node5-8>");
        for (i = 1; i <= iNE; i++)
          Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, iINode[1, i], iINode[2, i], iINode[3, i], iINode[4, i], iINode[5, i], iINode[6, i], iINode[7, i], iINode[8, i]);
      }

      // 材料番号
      Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "e_property  <Elem-NO,Mech_Mat-NO,Therm_Mat-NO,Piezo_Mat-NO>");
      // Every element writes its mechanical, thermal and piezo material numbers, whether or not
      // those materials are defined.
      for (i = 1; i <= iNE; i++)
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, iMatM[i], iMatD[i], iMatP[i]);

      // 材料の特性値
      if (iNMatM > 0)
      {
        // Each material section is a count line followed by one row per material number whose ID
        // flag is 1. Rows carry their own number, so the numbering may have gaps.
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "m_material  <N / Mech_Mat-NO,Young,Poisson,Thickness,Beta,Mass,CM,CK>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNMatM);
        for (i = 1; i <= iReNM; i++)
        {
          if (iIDMatM[i] == 1)
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dEE[i], dPP[i], dHH[i], dBB[i], dMM[i], dCKM[1, i], dCKM[2, i]);
        }
      }
      if (iNMatD > 0)
      {
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "t_material  <N / Therm_Mat-NO,kx,ky,Mass,Cp>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNMatD);
        for (i = 1; i <= iReNM; i++)
        {
          if (iIDMatD[i] == 1)
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dMatD[1, i], dMatD[2, i], dMatD[3, i], dMatD[4, i]);
        }
      }
      if (iNMatP > 0)
      {
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "p_material  <N / Piezo_Mat-NO,d31,d33,d15>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNMatP);
        for (i = 1; i <= iReNM; i++)
        {
          if (iIDMatP[i] == 1)
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dMatP[1, i], dMatP[2, i], dMatP[3, i]);
        }
      }

      // 初期Strainデータ
      if (bHexpFlag)
      {
        // Nine rows are written per element, one for each (j,k) pair of a 3x3 grid, so 10 elements
        // give 90 rows. There is no count line, and the row total follows from iNE.
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "e_temperature  <Elem-NO,I,J,Temp0,Temp>");
        for (i = 1; i <= iNE; i++)
        {
          for (j = 1; j <= 3; j++)
          {
            for (k = 1; k <= 3; k++)
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, j, k, dETemp0[j, k, i], dETemp[j, k, i]);
          }
        }
      }

      // 境界条件
      if (iNB > 0)
      {
        // Rows hold the two fix codes and the prescribed x and y displacements, only for nodes
        // that pass the same test used when counting.
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "constraints  <N / Node-NO,Fix-x,Fix-y,u,v>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNB);
        for (i = 1; i <= iNP; i++)
        {
          if ((iIB[2, i] != 0) | (iIB[3, i] != 0))
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, iIB[2, i], iIB[3, i], dIBX[i], dIBY[i]);
        }
      }
      if (iNTie > 0)
      {
        // Tie rows carry no index of their own, only the two node numbers and the third field from
        // iTieNode.
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "tienode  <N / N1,N2,u-v>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNTie);
        for (i = 1; i <= iNTie; i++)
          Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iTieNode[1, i], iTieNode[2, i], iTieNode[3, i]);
      }

      // 荷重
      if (iNF > 0)
      {
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "force  <N / Node-NO,Fx,Fy>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNF);
        for (i = 1; i <= iNP; i++)
        {
          if (bSFXY[i] == true)
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dFX[i], dFY[i]);
        }
      }

      // 境界条件
      if (iNNV > 0)
      {
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "n_temperature  <N / Node-NO,Temp,Temp-Color>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNNV);
        for (i = 1; i <= iNP; i++)
        {
          if (bSNTemp[i])
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dNTemp[i], iCNTemp[i]);
        }
      }
      if (iNNG > 0)
      {
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "n_generation  <N / Node-NO,Qn,Qn-Color>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNNG);
        for (i = 1; i <= iNP; i++)
        {
          if (bSNGen[i])
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dNGen[i], iCNGen[i]);
        }
      }

      // 境界条件
      if (iNumHT > 0)
      {
        // Unlike the other boundary sections, heat-transfer entries are numbered 1 to iNumHT and
        // written without any flag filter. Each row has two coefficients and five integer columns
        // from iCoeffN.
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "h_transfer  <N / H-NO,C1,C2,Type,Edge1,Edge2,H-Color,Elem-NO>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNumHT);
        for (i = 1; i <= iNumHT; i++)
          Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dCoeffH[1, i], dCoeffH[2, i], iCoeffN[1, i], iCoeffN[2, i], iCoeffN[3, i], iCoeffN[4, i], iCoeffN[5, i]);
      }
      if (iNNE > 0)
      {
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "e_generation  <N / Elem-NO,Qv,Qv-Color>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNNE);
        for (i = 1; i <= iNE; i++)
        {
          if (bSEGen[i])
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dEGen[i], iCEGen[i]);
        }
      }

      // 分極方向を指定
      if (bPolarSet)
      {
        // This writes two components at each of the nine points of every element, giving nine rows
        // per element with no count line.
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "polar  <Elem-NO,polar_x,polar_y>");
        for (i = 1; i <= iNE; i++)
        {
          for (j = 1; j <= 3; j++)
          {
            for (k = 1; k <= 3; k++)
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dPolarV[j, k, 1, i], dPolarV[j, k, 2, i]);
          }
        }
      }

      // 無限要素のタイプを保存
      iNInf = 0;
      // The infinite-element count is rebuilt here; any nonzero iInfE entry marks an element, and
      // that value is written as its edge.
      for (i = 1; i <= iNE; i++)
      {
        if (iInfE[i] != 0)
          iNInf = iNInf + 1;
      }

      if (iNInf > 0)
      {
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "infinite  <N / Elem-NO,Inf_Edge>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNInf);
        for (i = 1; i <= iNE; i++)
        {
          if (iInfE[i] != 0)
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, iInfE[i]);
        }

        // 無限要素の係数
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "infcoeff  <Infinite Coefficient>");
        // The coefficient line exists only when at least one infinite element does, so a reader
        // finds it directly after the infinite rows.
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, dInfCoeff);
      }

      // 解析未実施のデータ
      Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "static  <HeatS,Piezo,NonPolar,ELimit,PolarCal,E1,E2,EC,EConst,NRecyc,Renum>");

      // The static record takes its values from frm3 controls, not from model fields. Checkboxes
      // become 0/1, and text boxes go through double.Parse or int.Parse, which use the current
      // culture. Text that fails to parse keeps its default: Pi 1e+30, and Pa, Pm, Pn and iLmax 0.
      j = 0; if (frm3.checkBox1.Checked) j = 1;
      k = 0; if (frm3.checkBox2.Checked) k = 1;
      mDele = 0; if (frm3.checkBox5.Checked) mDele = 1;
      Pi = 1e+30;
      try
      {
        Pi = double.Parse(frm3.textBox4.Text);
      }
      catch { }
      iscale = 0; if (frm3.checkBox4.Checked) iscale = 1;
      Pa = 0;
      try
      {
        Pa = double.Parse(frm3.textBox1.Text);
      }
      catch { }
      Pm = 0;
      try
      {
        Pm = double.Parse(frm3.textBox2.Text);
      }
      catch { }
      Pn = 0;
      try
      {
        Pn = double.Parse(frm3.textBox3.Text);
      }
      catch { }
      // Lmax and JNmax1 here are 0/1 flags taken from bConstEFlag and bAutoRenum rather than from
      // the dialog.
      Lmax = 0; if (bConstEFlag) Lmax = 1;
      iLmax = 0;
      try
      {
        iLmax = int.Parse(frm3.textBox5.Text);
      }
      catch { }
      JNmax1 = 0; if (bAutoRenum) JNmax1 = 1;

      // The eleven values form one record, in the order named by the static header.
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo,
          j, k, mDele, Pi, iscale, Pa, Pm, Pn, Lmax, iLmax, JNmax1);

      // 動的解析データ
      Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "dynloads  <N / Mode,N1a,T1,T2,N1b,f,ΔT / ,,,,,, / ... / RiseT,FallT,InitT0 / [dynamics]>");

      // モード数
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, 6);

      // 機械的外力
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iLoadDyn[1], dLoadDyn[1, 1], dLoadDyn[1, 2], dLoadDyn[1, 3], dLoadDyn[1, 4], dLoadDyn[1, 5], dLoadDyn[1, 6]);
      // インパルス力
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iLoadDyn[2], dLoadDyn[2, 1], dLoadDyn[2, 2], dLoadDyn[2, 3], dLoadDyn[2, 4], dLoadDyn[2, 5], dLoadDyn[2, 6]);
      // Step力
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iLoadDyn[3], dLoadDyn[3, 1], dLoadDyn[3, 2], dLoadDyn[3, 3], dLoadDyn[3, 4], dLoadDyn[3, 5], dLoadDyn[3, 6]);
      // Cos波
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iLoadDyn[4], dLoadDyn[4, 1], dLoadDyn[4, 2], dLoadDyn[4, 3], dLoadDyn[4, 4], dLoadDyn[4, 5], dLoadDyn[4, 6]);
      // Moving Load
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iLoadDyn[5], dLoadDyn[5, 1], dLoadDyn[5, 2], dLoadDyn[5, 3], dLoadDyn[5, 4], dLoadDyn[5, 5], dLoadDyn[5, 6]);
      // Moving Shock
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iLoadDyn[6], dLoadDyn[6, 1], dLoadDyn[6, 2], dLoadDyn[6, 3], dLoadDyn[6, 4], dLoadDyn[6, 5], dLoadDyn[6, 6]);


      ////////////////////////////////////////
      //■熱衝撃解析用のデータ                
      ////////////////////////////////////////
      // Step入熱係数の時間
      //   「入熱の開始時間」「入熱の終了時間」「初期温度を計算するか？」を保存

      //FPに保存
      itype = 0;
      // The start and end times from dOnTime[1] and dOnTime[2] are written with bCalcT0 as 0/1;
      // itype is reused for that flag.
      if (bCalcT0) itype = 1;
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, dOnTime[1], dOnTime[2], itype);
      // 解析コントロール

      x1 = 0.000001;
      // The solver-control values also come from frm3, with these defaults for empty or unparsable
      // text: x1 1e-6, iter1 1000, iter2 10, x2 0.25, x3 0.5, x4 0.5, Pa 0, Pm 10000 and Pn 100.
      try
      {
        x1 = double.Parse(frm3.textBox9.Text);
      }
      catch { }
      iter1 = 1000;
      try
      {
        iter1 = int.Parse(frm3.textBox10.Text);
      }
      catch { }
      iter2 = 10;
      try
      {
        iter2 = int.Parse(frm3.textBox16.Text);
      }
      catch { }
      x2 = 0.25;
      try
      {
        x2 = double.Parse(frm3.textBox15.Text);
      }
      catch { }
      x3 = 0.5;
      try
      {
        x3 = double.Parse(frm3.textBox12.Text);
      }
      catch { }
      x4 = 0.5;
      try
      {
        x4 = double.Parse(frm3.textBox11.Text);
      }
      catch { }
      iscale = 0;
      if (frm3.checkBox23.Checked) iscale = 1;
      Pa = 0;
      try
      {
        Pa = double.Parse(frm3.textBox14.Text);
      }
      catch { }
      Pm = 10000;
      try
      {
        Pm = double.Parse(frm3.textBox17.Text);
      }
      catch { }
      Pn = 100;
      try
      {
        Pn = double.Parse(frm3.textBox18.Text);
      }
      catch { }

      // 解析モード
      ito1 = 3;
      // Radio buttons 4, 5 and 6 map to 2, 3 and 4. If none is checked, ito1 keeps 3.
      if (frm3.radioButton4.Checked) ito1 = 2;
      else if (frm3.radioButton5.Checked) ito1 = 3;
      else if (frm3.radioButton6.Checked) ito1 = 4;
      // ino1 is always written as 1 in this record.
      ino1 = 1;
      k = 0; if (frm3.checkBox27.Checked) k = 1;
      ino2 = 0; if (frm3.checkBox28.Checked) ino2 = 1;
      // icon1 is parsed from a label's text rather than a text box, defaulting to 0.
      icon1 = 0; try { icon1 = int.Parse(frm3.label108.Text); }
      catch { }
      icon2 = 5;
      try
      {
        icon2 = int.Parse(frm3.textBox6.Text);
      }
      catch { }
      // The defaults for the next three are Pi 1e-5, Lmax 5 and x5 1e-6.
      Pi = 0.00001;
      try
      {
        Pi = double.Parse(frm3.textBox7.Text);
      }
      catch { }
      Lmax = 5;
      try
      {
        Lmax = int.Parse(frm3.textBox8.Text);
      }
      catch { }
      x5 = 0.000001;
      try
      {
        x5 = double.Parse(frm3.textBox13.Text);
      }
      catch { }
      // i and j are free here because every earlier loop has finished, so they become the last two
      // 0/1 flags of the 21-value record.
      i = 0; if (frm3.checkBox7.Checked) i = 1;
      j = 0; if (frm3.checkBox10.Checked) j = 1;
      // FPに保存
      Microsoft.VisualBasic.FileSystem.WriteLine(fileNo,
          x1, iter1, iter2, x2, x3, x4, iscale, Pa, Pm, Pn,
          ito1, ino1, k, ino2, icon1, icon2, Pi, Lmax, x5, i, j);

      // The external section writes iVWout, bVWout as 0/1 and iPolarF, then two strings through
      // PrintLine prefixed with "#". Those strings come out unquoted, each on its own line.
      if (bExtDll)
      {
        j = 0;
        if (bVWout) j = 1;
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "extdll <NVar,WMode,WFn / FileW / FileC>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iVWout, j, iPolarF);
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "#" + strVWout);
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "#" + strEXTE);
      }
      ///////////////////////////////


      ////////////////////////////////////////
      //■線・円のデータ                  //
      ////////////////////////////////////////
      if (iTLN > 0)
      {
        // Each segment row converts its deletion flag to 0/1 and ends with its division count.
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "line  <N / x1,y1,x2,y2,DeleFlag,Div>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iTLN);
        for (i = 1; i <= iTLN; i++)
        {
          if (bLDele[i]) j = 1; else j = 0;
          Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, dLx1[i], dLy1[i], dLx2[i], dLy2[i], j, iLDiv[i]);
        }
      }
      if (iTCN > 0)
      {
        // Arc rows hold centre, radius, the two angles, the deletion flag as 0/1 and the division
        // count.
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "arc  <N / Cx,Cy,R,A1,A2,DeleFlag,Div>");
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iTCN);
        for (i = 1; i <= iTCN; i++)
        {
          if (bCDele[i]) j = 1; else j = 0;
          Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, dCntX[i], dCntY[i], dRad[i], dAng1[i], dAng2[i], j, iCDiv[i]);
        }
      }

      ////////////////////////////////////////
      //■オートメッシュの情報            //
      ////////////////////////////////////////
      if ((iNEX != 0) | (iNIN != 0))
      {
        // This section is written when either the outer or the inner boundary count is nonzero.
        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "automesh  <Nex,Nin,ExMax,InMax,NNodes,M1,LGrid,M2 / NOex,Type / ... / NOin,Type / ...>");
        int iTD1;
        double dGrid;
        // Unparsable node-count or grid text is written as 0.
        try
        {
          iTD1 = int.Parse(frm2.textBox52.Text);
        }
        catch
        {
          iTD1 = 0;
        }
        try
        {
          dGrid = double.Parse(frm2.textBox53.Text);
        }
        catch
        {
          dGrid = 0;
        }
        // j and k are written as 0/1 flags in the header record and then reused as the loop index
        // below.
        j = 0; if (frm2.checkBox14.Checked) j = 1;
        k = 0; if (frm2.checkBox15.Checked) k = 1;
        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iNEX, iNIN, iNBEmax, iNBImax, iTD1, j, dGrid, k);
        // Each outer boundary writes its entry count, then one row per entry with the boundary
        // number and its flag as 0/1; a boundary with 3 entries gives 4 rows. Inner boundaries
        // follow in the same layout.
        for (i = 1; i <= iNEX; i++)
        {
          Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iIBEX[i]);
          for (j = 1; j <= iIBEX[i]; j++)
          {
            iTD1 = 0; if (bIBNE[i, j]) iTD1 = 1;
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iIBNE[i, j], iTD1);
          }
        }
        for (i = 1; i <= iNIN; i++)
        {
          Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iIBIN[i]);
          for (j = 1; j <= iIBIN[i]; j++)
          {
            iTD1 = 0; if (bIBNI[i, j]) iTD1 = 1;
            Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iIBNI[i, j], iTD1);
          }
        }
      }

      ////////////////////////////////////////
      //■解析結果のデータ                //
      ////////////////////////////////////////
      if (results)
      {
        // Results are written only when iCalcNE1 or iCalcNE2 equals the current iNE, meaning a
        // stored mechanical or thermal solution covers every element. Otherwise results=true
        // produces an output header with no result sections.
        if ((iCalcNE1 == iNE) | (iCalcNE2 == iNE))
        {
          int iTD1, iTD2;
          // The iNE != 0 test stops an empty model, where both counts are trivially equal at 0,
          // from claiming stored results.
          if ((iCalcNE1 == iNE) & (iNE != 0)) iTD1 = 1; else iTD1 = 0;
          if ((iCalcNE2 == iNE) & (iNE != 0)) iTD2 = 1; else iTD2 = 0;
          // dConstE is zeroed in the model field itself whenever bConstEFlag is off.
          if (!bConstEFlag) dConstE = 0;
          // These five 0/1 flags are written in this order: heat, piezo, constant field, polar
          // calculation, polar set.
          int[] i2ResCon = new int[5];
          if (bHeatCalc) i2ResCon[0] = 1;
          if (bPiezoCalc) i2ResCon[1] = 1;
          if (bConstEFlag) i2ResCon[2] = 1;
          if (bPolarCalc) i2ResCon[3] = 1;
          if (bPolarSet) i2ResCon[4] = 1;

          Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "output parameter  <Stress,Heat,HCalc,PCalc,Limit,CField,CFValue,E1, E2, E3, NE, Polar, PolarSet,Date > ");
          // Write, unlike WriteLine, does not end the record, so the date from the next PrintLine
          // lands on the same line.
          Microsoft.VisualBasic.FileSystem.Write(fileNo, iTD1, iTD2, i2ResCon[0], i2ResCon[1], dELimit, i2ResCon[2], dConstE, dPolarLimit1, dPolarLimit2, i2ResCon[3], i2ResCon[4]);
          Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strCalcDate);

          // 変位
          if (iTD1 == 1)
          {
            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "displacement  <Node-NO,u,v />");
            for (i = 1; i <= iNP; i++)
            {
              // The loop covers all nodes but writes only those up to iCalcNP1, so nodes beyond
              // the solved range are left out.
              if (i <= iCalcNP1)
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dUU[i], dVV[i]);
            }

            // 歪み
            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "strain  <Elem-NO,I,J,Ex,Ey,Ez,Eth,Gxy />");
            for (i = 1; i <= iNE; i++)
            {
              // Nine rows are written per solved element, for the 3x3 points, up to iCalcNE1.
              if (i <= iCalcNE1)
              {
                for (j = 1; j <= 3; j++)
                {
                  for (k = 1; k <= 3; k++)
                    Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, j, k, dEX[j, k, i], dEY[j, k, i], dEZ[j, k, i], dEtheta[j, k, i], dGXY[j, k, i]);
                }
              }
            }

            // 応力
            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "stress  <Elem-NO,I,J,Sx,Sy,Sz,Sth,Txy />");
            for (i = 1; i <= iNE; i++)
            {
              if (i <= iCalcNE1)
              {
                for (j = 1; j <= 3; j++)
                {
                  for (k = 1; k <= 3; k++)
                    Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, j, k, dSX[j, k, i], dSY[j, k, i], dSZ[j, k, i], dStheta[j, k, i], dTXY[j, k, i]);
                }
              }
            }
          }
          // 熱
          if (iTD2 == 1)
          {
            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "o_temperature  <Node-NO,T />");
            for (i = 1; i <= iNP; i++)
            {
              // Temperatures are limited to the nodes covered by the thermal solve, up to
              // iCalcNP2.
              if (i <= iCalcNP2)
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, dValue[i]);
            }

            // 温度勾配
            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "gradient  <Elem-NO,I,J,Gx,Gy />");
            for (i = 1; i <= iNE; i++)
            {
              if (i <= iCalcNE2)
              {
                for (j = 1; j <= 3; j++)
                {
                  for (k = 1; k <= 3; k++)
                    Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, i, j, k, dEFX[j, k, i], dEFY[j, k, i]);
                }
              }
            }
          }

          ////////////////////////////////////////
          //■線形解析結果のデータ         　　//
          ////////////////////////////////////////
          if (iIterSet != 0)
          {
            //////////////////
            //  固有値解析  //
            //////////////////
            if (bCalcEigen)
            {
              // コントロール
              Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "eigen");
              // Only one time or frequency kind is written, checked in the order eigen, dynamic,
              // transient, harmonic. Here k and j carry bScalarDef and bLumped as 0/1, followed by
              // iIterSet eigenvalues starting at index 1.
              k = 0; if (bScalarDef) k = 1;
              j = 0; if (bLumped) j = 1;
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iIterSet, dEpsEigen, iNmaxEigen, k, j);
              for (j = 1; j <= iIterSet; j++)
                // 固有値
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, Rmyu1[j]);
            }

            else if (bCalcDyn)
            {
              // コントロール
              Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "dynamic");
              // The dynamic control record holds the step count, time, iteration, beta, gamma and
              // output settings. It then writes iIterSet times from index 1, the six load rows,
              // and the on/off times.
              ito1 = 0; if (bScalarDef) ito1 = 1;
              ino1 = 0; if (bScalarTemp) ino1 = 1;
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iIterSet, dCTime, iCIter, dCBeta, dCGamma, iCNout, ito1, ino1);

              // 時間
              for (j = 1; j <= iIterSet; j++)
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, dTimeDyn[j]);

              // 機械的外力
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[1], dCLoadDyn[1, 1], dCLoadDyn[1, 2], dCLoadDyn[1, 3], dCLoadDyn[1, 4], dCLoadDyn[1, 5], dCLoadDyn[1, 6]);
              // インパルス力
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[2], dCLoadDyn[2, 1], dCLoadDyn[2, 2], dCLoadDyn[2, 3], dCLoadDyn[2, 4], dCLoadDyn[2, 5], dCLoadDyn[2, 6]);
              // Step力
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[3], dCLoadDyn[3, 1], dCLoadDyn[3, 2], dCLoadDyn[3, 3], dCLoadDyn[3, 4], dCLoadDyn[3, 5], dCLoadDyn[3, 6]);
              // Cos波
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[4], dCLoadDyn[4, 1], dCLoadDyn[4, 2], dCLoadDyn[4, 3], dCLoadDyn[4, 4], dCLoadDyn[4, 5], dCLoadDyn[4, 6]);
              // Moving
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[5], dCLoadDyn[5, 1], dCLoadDyn[5, 2], dCLoadDyn[5, 3], dCLoadDyn[5, 4], dCLoadDyn[5, 5], dCLoadDyn[5, 6]);
              // Shock
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[6], dCLoadDyn[6, 1], dCLoadDyn[6, 2], dCLoadDyn[6, 3], dCLoadDyn[6, 4], dCLoadDyn[6, 5], dCLoadDyn[6, 6]);
              // FPに保存
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, dOnTime[1], dOnTime[2]);
            }

            else if (bCalcHDyn)
            {
              // コントロール
              Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "transient");
              ito1 = 0; if (bScalarDef) ito1 = 1;
              ino1 = 0; if (bScalarTemp) ino1 = 1;
              // Transient data uses dCTheta where dynamic data uses beta and gamma; the rest of
              // the layout matches the dynamic block.
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iIterSet, dCTime, iCIter, dCTheta, iCNout, ito1, ino1);

              // 時間
              for (j = 1; j <= iIterSet; j++)
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, dTimeDyn[j]);

              // コントロール
              // 機械的外力
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[1], dCLoadDyn[1, 1], dCLoadDyn[1, 2], dCLoadDyn[1, 3], dCLoadDyn[1, 4], dCLoadDyn[1, 5], dCLoadDyn[1, 6]);
              // インパルス力
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[2], dCLoadDyn[2, 1], dCLoadDyn[2, 2], dCLoadDyn[2, 3], dCLoadDyn[2, 4], dCLoadDyn[2, 5], dCLoadDyn[2, 6]);
              // Step力
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[3], dCLoadDyn[3, 1], dCLoadDyn[3, 2], dCLoadDyn[3, 3], dCLoadDyn[3, 4], dCLoadDyn[3, 5], dCLoadDyn[3, 6]);
              // Cos波
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[4], dCLoadDyn[4, 1], dCLoadDyn[4, 2], dCLoadDyn[4, 3], dCLoadDyn[4, 4], dCLoadDyn[4, 5], dCLoadDyn[4, 6]);
              // Moving
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[5], dCLoadDyn[5, 1], dCLoadDyn[5, 2], dCLoadDyn[5, 3], dCLoadDyn[5, 4], dCLoadDyn[5, 5], dCLoadDyn[5, 6]);
              // Shock
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iCLoadDyn[6], dCLoadDyn[6, 1], dCLoadDyn[6, 2], dCLoadDyn[6, 3], dCLoadDyn[6, 4], dCLoadDyn[6, 5], dCLoadDyn[6, 6]);
              // FPに保存
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, dOnTime[1], dOnTime[2]);
            }

            else if (bCalcHarm)
            {
              // コントロール
              Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "harmonic");
              ito1 = 0; if (bScalarDef) ito1 = 1;
              ino1 = 0; if (bScalarTemp) ino1 = 1;
              // Harmonic data records the frequency range and step. dTimeDyn is written from index
              // 0, giving iIterSet + 1 rows, whereas dynamic and transient start at 1.
              Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, iIterSet, Frq1, Frq2, dFrq, iCIter, iRIter, iCNout, ito1, ino1);

              // 時間
              for (j = 0; j <= iIterSet; j++)
                Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, dTimeDyn[j]);
            }

            // 変位
            if ((bCalcEigen) | (bCalcDyn) | (bCalcHarm))
            {
              Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "iter_displacement  <Iter,Node-NO,u,v />");
              // Steps run from 0 to iIterSet inclusive. Node j's u and v are rows 2j-1 and 2j of
              // dVecX, so node 3 reads rows 5 and 6.
              for (k = 0; k <= iIterSet; k++)
              {
                for (j = 1; j <= iNP; j++)
                {
                  if (j <= iCalcNP1)
                    Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, k, j, dVecX[2 * j - 1, k], dVecX[2 * j, k]);
                }
              }
            }

            // 熱
            if ((bCalcDyn) | (bCalcHDyn) | (bCalcHarm))
            {
              // Per-step temperatures cover dynamic, transient and harmonic runs but not eigen
              // runs, whereas per-step displacements above skip transient runs.
              Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "iter_temperature  <Iter,Node-NO,T />");
              for (k = 0; k <= iIterSet; k++)
              {
                for (j = 1; j <= iNP; j++)
                {
                  if (j <= iCalcNP2)
                    Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, k, j, dValue1[j, k]);
                }
              }
            }

            // Per-step strain and stress are written only when bScalarDef is set, with nine rows
            // per solved element per step.
            if (bScalarDef)
            {
              // 歪み
              Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "iter_strain  <Iter,Elem-NO,I,J,Ex,Ey,Ez,Eth,Gxy />");
              for (k = 0; k <= iIterSet; k++)
              {
                for (j = 1; j <= iNE; j++)
                {
                  if (j <= iCalcNE1)
                  {
                    for (i = 1; i <= 3; i++)
                    {
                      for (ito2 = 1; ito2 <= 3; ito2++)
                        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, k, j, i, ito2, dEX1[i, ito2, j, k], dEY1[i, ito2, j, k], dEZ1[i, ito2, j, k], dEtheta1[i, ito2, j, k], dGXY1[i, ito2, j, k]);
                    }
                  }
                }
              }
              // 応力
              Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "iter_stress  <Iter,Elem-NO,I,J,Sx,Sy,Sz,Sth,Txy />");
              for (k = 0; k <= iIterSet; k++)
              {
                for (j = 1; j <= iNE; j++)
                {
                  if (j <= iCalcNE1)
                  {
                    for (i = 1; i <= 3; i++)
                    {
                      for (ito2 = 1; ito2 <= 3; ito2++)
                        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, k, j, i, ito2, dSX1[i, ito2, j, k], dSY1[i, ito2, j, k], dSZ1[i, ito2, j, k], dStheta1[i, ito2, j, k], dTXY1[i, ito2, j, k]);
                    }
                  }
                }
              }
            }

            // Per-step gradients depend on bScalarTemp and are limited to elements up to iCalcNE2.
            if (bScalarTemp)
            {
              // 温度勾配
              Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "iter_gradient  <Iter,Elem-NO,I,J,Gx,Gy/>");
              for (k = 0; k <= iIterSet; k++)
              {
                for (j = 1; j <= iNE; j++)
                {
                  if (j <= iCalcNE2)
                  {
                    for (i = 1; i <= 3; i++)
                    {
                      for (ito2 = 1; ito2 <= 3; ito2++)
                        Microsoft.VisualBasic.FileSystem.WriteLine(fileNo, k, j, i, ito2, dEFX1[i, ito2, j, k], dEFY1[i, ito2, j, k]);
                    }
                  }
                }
              }
            }
          }
        }
      }

      // The dirty flag is cleared only when every write completed without an exception.
      bDirtFlag = false;

      if (!overwrite)
      {
        // The file name is recorded only for a non-overwrite save that has a non-empty dialog file
        // name.
        if (frm1.saveFileDialog1.FileName.Length > 0)
        {
          string pathTmp = frm1.saveFileDialog1.FileName;
          // The extension is lowercased so ".MDL" also matches. A .mdl name sets both the
          // overwrite path and the loaded path, and .out clears the overwrite path. Any other
          // extension changes neither, although bUsedFile is still called.
          string ext = Path.GetExtension(pathTmp).ToLower();
          string filename = Path.GetFileName(pathTmp);
          if (ext == ".mdl")
          {
            strOWFile = frm1.saveFileDialog1.FileName;
            strLFile = frm1.saveFileDialog1.FileName;
            frm1.Text = "PolarFEM  " + filename;
          }
          else if (ext == ".out")
          {
            strOWFile = "";
            strLFile = frm1.saveFileDialog1.FileName;
            frm1.Text = "PolarFEM  " + filename;
          }
          bUsedFile(frm1.saveFileDialog1.FileName, true);
          if (bShowDisplay) frm6.label95.Text = strLFile;
        }
      }
      // Reaching here means every write succeeded, so the result is false.
      retValue = false;
      }
      catch
      {
        // Any exception during writing lands here; bDirtFlag and the recorded file names stay as
        // they were.
        retValue = true;
      }
      WaitCursor(false);
      return retValue;
    }
  }

}
