using System;
using System.Windows.Forms;
using System.Runtime;
using Microsoft.VisualBasic;

namespace PolarFEM {
    /// <summary>
    /// Variables for FEM program
    /// </summary>
    public partial class Model:V {
        //
        // Screen formatting functions - properly handling
        // alphanumeric data and numerical data.
        //
        // Returns an alphanumeric character string cut or
        // padded with blanks to exactly 48 characters.
        //
        public string AFormat48(string str) {
            // Longer text is cut at 48 characters and shorter text is padded on the right, so
            // every column lines up.
            if (str.Length > 48) {
                str = str.Substring(0, 48);
            } else {
                str = str.PadRight(48, ' ');
            }
            return str;
        }
        //
        // Returns an alphanumeric character string cut or
        // padded with blanks to exactly 70 characters.
        //
        public string AFormat70(string str) {
            if (str.Length > 70) {
                str = str.Substring(0, 70);
            } else {
                str = str.PadRight(70, ' ');
            }
            return str;
        }
        //
        // Returns an 6-character integer with
        //  blank spaces preceding it
        //
        public string NFormat6(int NVar) {
            string strngscrtch;
            strngscrtch = NVar.ToString();
            // Truncation keeps the leftmost characters, so 1234567 shows as "123456" rather than
            // being rejected.
            if (strngscrtch.Length > 6) {
                strngscrtch = strngscrtch.Substring(0, 6);
            } else {
                strngscrtch = strngscrtch.PadLeft(6, ' ');
            }
            return strngscrtch;
        }
        //
        // Returns an 10-character integer with
        //  blank spaces preceding it
        //
        public string NFormat10(int NVar) {
            string strngscrtch;
            strngscrtch = NVar.ToString();
            if (strngscrtch.Length > 10) {
                strngscrtch = strngscrtch.Substring(0, 10);
            } else {
                strngscrtch = strngscrtch.PadLeft(10, ' ');
            }
            return strngscrtch;
        }

        //
        // Returns an 13-character integer with
        //  blank spaces preceding it
        //
        public string NFormat13(int NVar) {
            string strngscrtch;
            strngscrtch = NVar.ToString();
            // An int prints as at most 11 characters with its sign, so this and the 16-wide
            // version only ever pad.
            if (strngscrtch.Length > 13) {
                strngscrtch = strngscrtch.Substring(0, 13);
            } else {
                strngscrtch = strngscrtch.PadLeft(13, ' ');
            }
            return strngscrtch;
        }
        //
        // Returns an 16-character integer with
        //  blank spaces preceding it
        //
        public string NFormat16(int NVar) {
            string strngscrtch;
            strngscrtch = NVar.ToString();
            if (strngscrtch.Length > 16) {
                strngscrtch = strngscrtch.Substring(0, 16);
            } else {
                strngscrtch = strngscrtch.PadLeft(16, ' ');
            }
            return strngscrtch;
        }
        //
        // Returns a 13-character string representing
        //Var in form
        //           X.XXXXXXEYXX
        //
        public string Format13(double Var) {
            // Clamping keeps the exponent at two digits, since 9.99999E+99 still prints with an
            // exponent of 99.
            if (Var >= 1E+100) {
                Var = 9.99999E+99;
            }
            // the typical output is 1.xxxE-1xx which is too long
            //   global cure
            if (Math.Abs(Var) <= 1E-100) {
                // Magnitudes at or below 1E-100 would need a three-digit exponent, so they print
                // as zero.
                Var = 0;
            }
            if (Var <= -1E+100) {
                Var = -9.99999E+99;
            }
            // E6 gives a mantissa, "E", a sign and a three-digit exponent, e.g. 1234.5678 gives
            // "1.234568E+003".
            string temp = string.Format("{0:E6}",Var);
            int i = temp.Length;
            // The mantissa is everything before the last five characters, "E" plus the sign plus
            // three exponent digits.
            string m = temp.Substring(0, i - 5);
            string ee = temp.Substring(i - 4, 1);
            string n = "";
            try {
                // Parsing drops the leading zeros of the exponent, so "003" becomes "3" and is
                // padded back to two digits below.
                n = int.Parse(temp.Substring(i - 3, 3)).ToString();
            }catch{
                n="0";
            }
            
            if (n.Length == 0) {
                n = "00";
            } else if (n.Length == 1) {
                n = "0" + n;
            } else if (n.Length == 3) {
                // Any exponent still three digits long is forced to 99 so the field width holds.
                n = "99";
            }
            temp = m + "E" + ee + n;
            i = temp.Length;
            // Positive values come out 12 long, e.g. "1.234568E+03", and negatives 13, so both are
            // right-aligned to 13.
            if (i == 11) {
                temp = "  " + temp;
            } else if (i == 12) {
                temp = " " + temp;
            } else if (i > 13) {
                temp = temp.Substring(i - 20, 20);
            }
            return temp;
        }

        public string Format20(double Var) {
            if (Var >= 1E+100) {
                Var = 9.99999E+99;
            }
            // the typical output is 1.xxxE-1xx which is too long
            //   global cure
            if (Math.Abs(Var) <= 1E-100) {
                Var = 0;
            }
            if (Var <= -1E+100) {
                Var = -9.99999E+99;
            }
            // E13 gives 20 characters for a positive value, e.g. "1.2345678901235E+003", before
            // the exponent is cut to two digits.
            string temp = string.Format("{0:E13}",Var);
            int i = temp.Length;
            string m = temp.Substring(0, i - 5);
            string ee = temp.Substring(i - 4, 1);
            string n="";
            try {
                n = int.Parse(temp.Substring(i - 3, 3)).ToString() ;
            }catch{
                n="0";
            }
            
            if (n.Length == 0) {
                n = "00";
            } else if (n.Length == 1) {
                n = "0" + n;
            } else if (n.Length == 3) {
                n = "99";
            }
            temp = m + "E" + ee + n;
            i = temp.Length;
            // After the cut, positive values are 19 long and negatives 20, so both are
            // right-aligned to 20.
            if (i == 18) {
                temp = "  " + temp;
            } else if (i == 19) {
                temp = " " + temp;
            } else if (i > 20) {
                temp = temp.Substring(i - 20, 20);
            }
            return temp;
        }


    }//end class Model
}//end namespace
