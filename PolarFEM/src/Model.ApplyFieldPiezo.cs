/*
 * Defines and assigns two kinds of material property on the model, both read from text boxes on
 * frm2. The first kind holds two positive reals per material number; the second holds three
 * piezoelectric coefficients, d31, d33 and d15. iTPropDef and iPPropDef validate the input, take a
 * backup snapshot, grow the material tables if needed, store the values and recount the defined
 * materials. TPropApply and PPropApply then write a material number, or 0 to remove it, into the
 * per-element arrays iMatD and iMatP, for the element set or for every element. A material must be
 * defined before it can be applied.
 */
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class Model : V
    {

        /// <summary>
        /// Returns the stored material number, or 0 after setting Error. Error is only ever set to
        /// true here, so the caller must reset it beforehand. Every exit path restores the cursor
        /// with WaitCursor(false).
        /// </summary>
        public int iTPropDef(ref bool Error)
        {
            int lMatD;
            //--- Def. Material Property
            double ldE;
            double lPoi;
            int lReNM1;
            int i;

            WaitCursor(true);
            // Pumps pending window messages so the wait cursor appears before the parsing and
            // resizing work starts.
            Application.DoEvents();

            lReNM1 = 0;
            try
            {
                // int.Parse throws on text that is empty, non-numeric or out of the Int32 range.
                // The bare catch below turns each of these into the same status message as a
                // non-positive value.
                lMatD = int.Parse(frm2.textBox19.Text);
                if (lMatD <= 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = str3Y(iYougo) + "物性値の定義を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = str3Y(iYougo) + "物性値の定義を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            try
            {
                ldE = double.Parse(frm2.textBox20.Text);
                // Zero and negative values are rejected along with unparsable text, so only
                // strictly positive reals are stored.
                if (ldE <= 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = str3Y(iYougo) + "物性値の定義を中止しました．" + str4Yx(iYougo) + "が正しくありません．0でない正の実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = str3Y(iYougo) + "物性値の定義を中止しました．" + str4Yx(iYougo) + "が正しくありません．0でない正の実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }
            try
            {
                lPoi = double.Parse(frm2.textBox46.Text);
                // This second value has the same rule as the first: it must parse and be greater
                // than zero.
                if (lPoi <= 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = str3Y(iYougo) + "物性値の定義を中止しました．" + str4Yy(iYougo) + "が正しくありません．0でない正の実数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = str3Y(iYougo) + "物性値の定義を中止しました．" + str4Yy(iYougo) + "が正しくありません．0でない正の実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }
            //' Re-dim
            BackUPSave(str3Y(iYougo) + "物性値定義");
            if (lMatD > iReNM)
            {
                try
                {
                    // Rounds the new capacity up to the next multiple of iMATmax strictly above
                    // lMatD, using integer division. If iMATmax were 10, lMatD = 23 gives 2*10+10
                    // = 30, and lMatD = 20 also gives 30, so index lMatD is always in range
                    // afterwards.
                    lReNM1 = (lMatD / iMATmax) * iMATmax + iMATmax;
                    RedimNodes(0, 0, lReNM1, 0, 0, 0, 0);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "熱伝導物性値の定義中にエラーが発生しました．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            // Row 1 holds the first value and row 2 the second, indexed by material number;
            // redefining an existing number overwrites both values.
            dMatD[1, lMatD] = ldE;
            dMatD[2, lMatD] = lPoi;
            // A flag of 1 marks the slot as defined. TPropApply checks this flag before it lets
            // the number be assigned to elements.
            iIDMatD[lMatD] = 1;

            // Colours the label from a cycle of six MSColor entries starting at index 9. Material
            // 1 gives index 9, material 6 gives 14, and material 7 wraps back to 9.
            frm2.label59.BackColor = MSColor[((lMatD - 1) % 6) + 9];

            // Recounts from scratch over slots 1..iReNM instead of incrementing, so redefining an
            // existing number does not inflate the count.
            iNMatD = 0;
            for (i = 1; i <= iReNM; i++)
            {
                if (iIDMatD[i] == 1)
                {
                    iNMatD++;
                }
            }
            frm2.label73.Text = iNMatD.ToString();

            if (bShowPList)
            {
                TList();
            }
            // Because == binds tighter than &, this reads as bShowEList & (iElemList == 3). The
            // element and node lists are rebuilt only when the element list is in that mode.
            if (bShowEList & iElemList == 3)
            {
                EList();
                NList();
            }

            bDirtFlag = true;

            WaitCursor(false);

            return lMatD;
        }

        /// <summary>
        /// Add chooses between assigning and clearing, and All chooses between every element 1..iNE
        /// and the entries iElemSet[1..iNElemSet]. When Add is false the text box is not read and 0
        /// is written, meaning no material.
        /// </summary>
        public void TPropApply(bool Add, bool All, ref bool Error)
        {
            WaitCursor(true);
            Application.DoEvents();
            int lMatD = 0;
            int i;

            //--- Apply Material Property
            if (Add)
            {
                try
                {
                    lMatD = int.Parse(frm2.textBox19.Text);
                    if (lMatD <= 0)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = str3Y(iYougo) + "物性値の設定を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                        WriteLog();
                        WaitCursor(false);
                        return;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = str3Y(iYougo) + "物性値の設定を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
                // The || short-circuit makes sure iIDMatD is indexed only when lMatD is within its
                // range. A number above iReNM or an undefined slot is refused here, before any
                // backup is taken.
                if (lMatD > iReNM || iIDMatD[lMatD] == 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = str3Y(iYougo) + "物性値の設定を中止しました．" + lMatD.ToString() + "番の物性値を定義する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
            }

            if (All == false)
            {
                if (Add)
                {
                    BackUPSave(str3Y(iYougo) + "物性値設定");
                    for (i = 1; i <= iNElemSet; i++)
                    {
                        // iElemSet holds element numbers, so this writes through one level of
                        // indirection. A duplicate entry is simply written twice with the same
                        // value.
                        iMatD[iElemSet[i]] = lMatD;
                    }
                }
                else
                {
                    BackUPSave(str3Y(iYougo) + "物性値削除");
                    for (i = 1; i <= iNElemSet; i++)
                    {
                        iMatD[iElemSet[i]] = 0;
                    }
                }
            }
            else
            {
                if (Add)
                {
                    BackUPSave(str3Y(iYougo) + "物性値全要素設定");
                    for (i = 1; i <= iNE; i++)
                    {
                        iMatD[i] = lMatD;
                    }
                }
                else
                {
                    BackUPSave(str3Y(iYougo) + "物性値全要素削除");
                    for (i = 1; i <= iNE; i++)
                    {
                        iMatD[i] = 0;
                    }
                }
            }

            // Counts the elements that carry a nonzero material number after the change. In the
            // clear-all case this always ends at 0.
            iNNT = 0;
            for (i = 1; i <= iNE; i++)
            {
                if (iMatD[i] != 0)
                {
                    iNNT++;
                }
            }

            if (bShowEList == true)
            {
                EList();
                NList();
            }

            // Clears bAFlag and sets bDirtFlag after every successful assignment or removal; the
            // defining methods set only bDirtFlag.
            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false);
        }

        /// <summary>
        /// Mirrors iTPropDef for the piezoelectric table. The material number must be a positive
        /// integer, but the three coefficients only need to parse, so zero and negative values are
        /// accepted.
        /// </summary>
        public int iPPropDef(ref bool Error)
        {
            int lMatP;
            //--- Def. Material Property
            double ldE31, ldE33, ldE15;
            int lReNM1;
            int i;

            WaitCursor(true);
            Application.DoEvents();

            lReNM1 = 0;
            try
            {
                lMatP = int.Parse(frm2.textBox22.Text);
                if (lMatP <= 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "ピエゾ物性値の定義を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "ピエゾ物性値の定義を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            try
            {
                // There is no range check after parsing. A failed parse of any one coefficient
                // aborts the method before anything is backed up or stored.
                ldE31 = double.Parse(frm2.textBox23.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "ピエゾ物性値の定義を中止しました．d31が正しくありません．実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            try
            {
                ldE33 = double.Parse(frm2.textBox24.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "ピエゾ物性値の定義を中止しました．d33が正しくありません．実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            try
            {
                ldE15 = double.Parse(frm2.textBox25.Text);
            }
            catch
            {
                Error = true;
                frm1.statusBarPanel4.Text = "ピエゾ物性値の定義を中止しました．d15が正しくありません．実数を入力する必要があります．";
                WriteLog();
                WaitCursor(false);
                return 0;
            }

            //' Re-dim
            BackUPSave("ピエゾ物性値定義");
            if (lMatP > iReNM)
            {
                try
                {
                    // Uses the same capacity rounding as iTPropDef, so both tables grow through
                    // the same RedimNodes call. The resulting size is a multiple of iMATmax.
                    lReNM1 = (lMatP / iMATmax) * iMATmax + iMATmax;
                    RedimNodes(0, 0, lReNM1, 0, 0, 0, 0);
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "ピエゾ物性値の定義中にエラーが発生しました．";
                    WriteLog();
                    WaitCursor(false);
                    return 0;
                }
            }
            // Rows 1 to 3 of dMatP hold d31, d33 and d15 in that order.
            dMatP[1, lMatP] = ldE31;
            dMatP[2, lMatP] = ldE33;
            dMatP[3, lMatP] = ldE15;
            iIDMatP[lMatP] = 1;

            // Uses the same six-colour cycle from index 9 as the first material kind, so equal
            // material numbers show the same colour in both tables.
            frm2.label66.BackColor = MSColor[((lMatP - 1) % 6) + 9];
            iNMatP = 0;

            for (i = 1; i <= iReNM; i++)
            {
                if (iIDMatP[i] == 1)
                {
                    iNMatP++;
                }
            }
            frm2.label77.Text = iNMatP.ToString();

            if (bShowPList)
            {
                PList();
            }
            // The element and node lists are refreshed only when bShowEList is set and the element
            // list is in mode 4, the piezoelectric counterpart of mode 3.
            if (bShowEList & iElemList == 4)
            {
                EList();
                NList();
            }

            bDirtFlag = true;

            WaitCursor(false);

            return lMatP;
        }

        /// <summary>
        /// Works like TPropApply but reads textBox22, checks iIDMatP and writes iMatP. The first
        /// material kind's per-element data is left untouched.
        /// </summary>
        public void PPropApply(bool Add, bool All, ref bool Error)
        {
            WaitCursor(true);
            Application.DoEvents();

            int i;
            int lMatP = 0;
            //--- Apply Material Property
            if (Add)
            {
                try
                {
                    lMatP = int.Parse(frm2.textBox22.Text);
                    if (lMatP <= 0)
                    {
                        Error = true;
                        frm1.statusBarPanel4.Text = "ピエゾ物性値の設定を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                        WriteLog();
                        WaitCursor(false);
                        return;
                    }
                }
                catch
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "ピエゾ物性値の設定を中止しました．材料番号が正しくありません．0でない正の整数を入力する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
                // The range check runs before the array index for the same short-circuit reason as
                // in TPropApply.
                if (lMatP > iReNM || iIDMatP[lMatP] == 0)
                {
                    Error = true;
                    frm1.statusBarPanel4.Text = "ピエゾ物性値の設定を中止しました．" + lMatP.ToString() + "番の物性値を定義する必要があります．";
                    WriteLog();
                    WaitCursor(false);
                    return;
                }
            }

            if (All == false)
            {
                if (Add)
                {
                    BackUPSave("ピエゾ物性値設定");
                    for (i = 1; i <= iNElemSet; i++)
                    {
                        iMatP[iElemSet[i]] = lMatP;
                    }
                }
                else
                {
                    BackUPSave("ピエゾ物性値削除");
                    for (i = 1; i <= iNElemSet; i++)
                    {
                        iMatP[iElemSet[i]] = 0;
                    }
                }
            }
            else
            {
                if (Add)
                {
                    BackUPSave("ピエゾ物性値全要素設定");
                    for (i = 1; i <= iNE; i++)
                    {
                        iMatP[i] = lMatP;
                    }
                }
                else
                {
                    BackUPSave("ピエゾ物性値全要素削除");
                    for (i = 1; i <= iNE; i++)
                    {
                        iMatP[i] = 0;
                    }
                }
            }

            // iNNP is recounted over all elements, so it reflects the final state whether one set
            // or all elements were changed.
            iNNP = 0;
            for (i = 1; i <= iNE; i++)
            {
                if (iMatP[i] != 0)
                {
                    iNNP++;
                }
            }

            if (bShowEList == true)
            {
                EList();
                NList();
            }

            bAFlag = false;
            bDirtFlag = true;
            WaitCursor(false);
        }
    }
}
