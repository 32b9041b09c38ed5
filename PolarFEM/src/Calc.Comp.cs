/*
 * Pads strings to a 15-character field and shrinks result arrays to the sizes set by iNP, iNE and
 * iIterSet. Each Comp method copies the in-use index range into a scratch array, reallocates the
 * field at exactly that size, then copies the values back. Anything outside that range is dropped,
 * and index 0 of the leading dimensions comes back as zero. The counts must be set before these
 * calls, and the existing arrays must be at least that large or the copy throws.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace PolarFEM {
public partial class Calc : V
{
	/// <summary>
	/// Right-aligns data in 15 characters by padding on the left. Strings of length 0 or of 15 and
	/// up are returned unchanged. Because data is passed by ref, the caller's variable is replaced
	/// as well.
	/// </summary>
	public string Format15(ref string data)
	{
		switch (data.Length)
		{
            case 1:
                data = "              " + data;
                break;
            case 2:
                data = "             " + data;
                break;
            case 3:
                data = "            " + data;
                break;
            case 4:
                data = "           " + data;
                break;
            case 5:
                data = "          " + data;
                break;
            case 6:
                data = "         " + data;
                break;
            case 7:
                data = "        " + data;
                break;
            case 8:
                data = "       " + data;
                break;
            case 9:
                data = "      " + data;
                break;
            case 10:
                data = "     " + data;
                break;
            case 11:
                data = "    " + data;
                break;
            case 12:
                data = "   " + data;
                break;
            case 13:
                data = "  " + data;
                break;
            case 14:
                data = " " + data;
                break;
		}
		return data;
	}
	/// <summary>
	/// Centres data in 15 characters, and for even lengths the extra space goes on the left: length
	/// 4 gets 6 spaces before and 5 after. The caller's variable is updated too.
	/// </summary>
	public string Format15M(ref string data)
	{
		switch (data.Length)
		{
            case 1:
                data = "       " + data + "       ";
                break;
            case 2:
                data = "       " + data + "      ";
                break;
            case 3:
                data = "      " + data + "      ";
                break;
            case 4:
                data = "      " + data + "     ";
                break;
            case 5:
                data = "     " + data + "     ";
                break;
            case 6:
                data = "     " + data + "    ";
                break;
            case 7:
                data = "    " + data + "    ";
                break;
            case 8:
                data = "    " + data + "   ";
                break;
            case 9:
                data = "   " + data + "   ";
                break;
            case 10:
                data = "   " + data + "  ";
                break;
            case 11:
                data = "  " + data + "  ";
                break;
            case 12:
                data = "  " + data + " ";
                break;
            case 13:
                data = " " + data + " ";
                break;
            case 14:
                data = " " + data;
                break;
		}
		// Strings of 16 or more characters match no case, so they are cut to their rightmost 15
		// characters here.
		if (data.Length > 15)
		{
			data = Strings.Right(data, 15);
		}
		return data;
	}
	private void CompVecX()
	{
		int I, J;
		// Rows are copied from 1 and columns from 0, so rows 1..2*iNP and every iteration column
		// are kept, but row 0 is not.
		double[,] TmpDBL = new double[2 * iNP + 1, iIterSet + 1];
		for (I = 1; I <= 2 * iNP; I++)
		{
			for (J = 0; J <= iIterSet; J++)
			{
				TmpDBL[I, J] = dVecX[I, J];
			}
		}
		dVecX = new double[2 * iNP + 1, iIterSet + 1];
		for (I = 1; I <= 2 * iNP; I++)
		{
			for (J = 0; J <= iIterSet; J++)
			{
				dVecX[I, J] = TmpDBL[I, J];
			}
		}
		TmpDBL = new double[0, 0];
	}
	private void CompVecT()
	{
		int I, J;
		double[,] TmpDBL = new double[2 * iNP + 1, iIterSet + 1];
		for (I = 1; I <= iNP; I++)
		{
			for (J = 0; J <= iIterSet; J++)
			{
				TmpDBL[I, J] = dValue1[I, J];
			}
		}
		// dValue1 is rebuilt with one row per node, while dVecX has two.
		dValue1 = new double[iNP + 1, iIterSet + 1];
		for (I = 1; I <= iNP; I++)
		{
			for (J = 0; J <= iIterSet; J++)
			{
				dValue1[I, J] = TmpDBL[I, J];
			}
		}
		TmpDBL = new double[0, 0];
	}
	private void CompScalarDef()
	{
		// One scratch buffer serves every Comp call, since Comp writes each element of it before
		// reading that element back.
		double[,,,] TmpDBL = new double[4, 4, iNE + 1, iIterSet + 1];
		Comp(ref dEX1, ref TmpDBL);
		Comp(ref dEY1, ref TmpDBL);
		Comp(ref dGXY1, ref TmpDBL);
		Comp(ref dSX1, ref TmpDBL);
		Comp(ref dSY1, ref TmpDBL);
		Comp(ref dTXY1, ref TmpDBL);
		Comp(ref dEtheta1, ref TmpDBL);
		Comp(ref dStheta1, ref TmpDBL);
		Comp(ref dEZ1, ref TmpDBL);
		Comp(ref dSZ1, ref TmpDBL);
		TmpDBL = new double[0, 0, 0, 0];
	}
	private void CompScalarTemp()
	{
		double[,,,] TmpDBL = new double[4, 4, iNE + 1, iIterSet + 1];
		Comp(ref dEFX1, ref TmpDBL);
		Comp(ref dEFY1, ref TmpDBL);
		TmpDBL = new double[0, 0, 0, 0];
	}
	/// <summary>
	/// Replaces X with a new [4,4,iNE+1,iIterSet+1] array that holds indices 1..3, 1..3, 1..iNE and
	/// 0..iIterSet. With iNE=10 and iIterSet=4, the result is 4x4x11x5. T must be at least that
	/// size.
	/// </summary>
	private void Comp(ref double[,,,] X, ref double[,,,] T)
	{
		int I = 1;
		int J;
		int K;
		int L;
		for (; I <= 3; I++)
		{
			J = 1;
			for (; J <= 3; J++)
			{
				K = 1;
				for (; K <= iNE; K++)
				{
					L = 0;
					for (; L <= iIterSet; L++)
					{
						T[I, J, K, L] = X[I, J, K, L];
					}
				}
			}
		}
		X = new double[4, 4, iNE + 1, iIterSet + 1];
		I = 1;
		for (; I <= 3; I++)
		{
			J = 1;
			for (; J <= 3; J++)
			{
				K = 1;
				for (; K <= iNE; K++)
				{
					L = 0;
					for (; L <= iIterSet; L++)
					{
						X[I, J, K, L] = T[I, J, K, L];
					}
				}
			}
		}
	}
}
}
