/*
 * Pads text and numbers to fixed column widths and allocates or empties the calculation's per-node
 * and per-element arrays. NFormat6 right-aligns strings to six characters. AFormat11 writes a
 * double in E3 scientific notation, right-aligned to eleven characters. CFormat12 centres or trims
 * text to twelve characters. ExtArray(true) sizes arrays from V.iNP and V.iNE, and ExtArray(false)
 * replaces them with empty arrays.
 */
using System.Diagnostics;               //Debug.WriteLine
using System.Collections;               //requirement of array list
using System.Collections.Generic;               //required to accept List

using System.Runtime.InteropServices;//for DLLImport
using System.Security;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class Calc : V
    {
        //------------------------------------------------------------------------------------
        //  NFormat6： 配列中に文字列を６文字で入れるために文字列フォーマットする
        //------------------------------------------------------------------------------------
        public string NFormat6(string str)
        {
            // Strings of six or more characters pass through untouched, with no truncation, so
            // they widen the column. An empty string matches no branch and comes back empty. For
            // example, "42" has length 2 and gets four spaces, giving "    42".
            int length = str.Length;
            if (length == 1)
            {
                str = "     " + str;
            }
            else if (length == 2)
            {
                str = "    " + str;
            }
            else if (length == 3)
            {
                str = "   " + str;
            }
            else if (length == 4)
            {
                str = "  " + str;
            }
            else if (length == 5)
            {
                str = " " + str;
            }

            return str;
        }
        //------------------------------------------------------------------------------------
        //  AFormat11:  配列中にDouble値を文字列１１文字で入れるために文字列フォーマットする
        //------------------------------------------------------------------------------------
        public string AFormat11(double Var)
        {
            // E3 gives one digit, three decimals and a signed exponent of at least three digits.
            // For example, 1234.5 becomes "1.235E+003", which is 10 characters and gets one space.
            // A negative value adds a minus sign, reaching 11 characters with no padding.
            string strVar = string.Format("{0:E3}", Var);
            int length = strVar.Length;

            if (length == 9)
            {
                strVar = "  " + strVar;
            }
            else if (length == 10)
            {
                strVar = " " + strVar;
            }

            return strVar;
        }
        //--------------------------------------------------------------------------------------------------
        //  CFormat12:  配列中に文字列１２文字で入れるために文字列フォーマットする
        //--------------------------------------------------------------------------------------------------
        public string CFormat12(string str)
        {
            int length = str.Length;

            // For lengths 8 to 11 the spare space goes mostly to the right, so a 9-character
            // string gets one space before and two after. Lengths below 8, and exactly 12, are
            // returned unchanged.
            if (length == 8)
            {
                str = "  " + str + "  ";
            }
            else if (length == 9)
            {
                str = " " + str + "  ";
            }
            else if (length == 10)
            {
                str = " " + str + " ";
            }
            else if (length == 11)
            {
                str = str + " ";
            }
            else if (length > 12)
            {
                // Text longer than twelve characters keeps only its last twelve, so a 15-character
                // string loses its first three.
                str = str.Substring(length - 12, 12);
            }

        return str;
        }


        //--------------------------------------------------------------------------------------------------
        //  ExtArray(bool Set)
        //  *
        //  *
        //-------------------------------------------------------------------------------------------------

        public void ExtArray(bool flag)
        {
            // Every array is sized count + 1, so node numbers 1..V.iNP and element numbers
            // 1..V.iNE can index directly. V.iNP and V.iNE must be set before calling with flag
            // true.
            if (flag == true)
            {

                // Node coordinates, indexed by node number.
                _dXX = new double[V.iNP + 1];
                _dYY = new double[V.iNP + 1];
                // The first dimension has nine slots, 0 to 8, for each element.
                _iINode = new int[9, V.iNE + 1];

                _dIBX = new double[V.iNP + 1];
                _dIBY = new double[V.iNP + 1];
                _dFX = new double[V.iNP + 1];
                _dFY = new double[V.iNP + 1];
                _iSFXY = new int[V.iNP + 1];
                // The first dimension has four slots, 0 to 3, for each node.
                _iIB = new int[4, V.iNP + 1];

                _dNTemp = new double[V.iNP + 1];
                _iSNTemp = new int[V.iNP + 1];
                _dNGen = new double[V.iNP + 1];
                _iSNGen = new int[V.iNP + 1];

                dUX = new double[V.iNP + 1];
                dUY = new double[V.iNP + 1];
                dVX = new double[V.iNP + 1];
                dVY = new double[V.iNP + 1];
                dAX = new double[V.iNP + 1];
                dAY = new double[V.iNP + 1];

                _dValue = new double[V.iNP + 1];

                // Each element gets a 4 by 4 block, the same shape for X and Y.
                dPOLX = new double[4, 4, V.iNE + 1];
                dPOLY = new double[4, 4, V.iNE + 1];


                _iSEGen = new int[V.iNE + 1];

            }
            else
            {
                // Empty arrays are used here rather than null, so code reading Length gets 0
                // instead of a null reference. The previous arrays are dropped.
                _dXX = new double[0];
                _dYY = new double[0];
                _iINode = new int[0, 0];
                _dIBX = new double[0];
                _dIBY = new double[0];
                _dFX = new double[0];
                _dFY = new double[0];
                _iSFXY = new int[0];
                _iIB = new int[0, 0];

                _dNTemp = new double[0];
                _iSNTemp = new int[0];
                _dNGen = new double[0];
                _iSNGen = new int[0];

                dUX = new double[0];
                dUY = new double[0];
                dVX = new double[0];
                dVY = new double[0];
                dAX = new double[0];
                dAY = new double[0];
                _dValue = new double[0];

                dPOLX = new double[0, 0, 0];
                dPOLY = new double[0, 0, 0];

                // Only this branch assigns dVWout, so after ExtArray(true) it keeps whatever array
                // it held before.
                dVWout = new double[0];
                _iSEGen = new int[0];
            }
        }



    }
}
