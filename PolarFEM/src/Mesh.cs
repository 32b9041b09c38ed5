using System;
using System.Windows.Forms;

namespace PolarFEM
{
	//--------------------------------------------
	//
	//        Mesh  ｵｰﾄﾒｯｼｭ境界定義
	//
	//--------------------------------------------

	/// <summary>
	/// Holds the auto-mesh boundary definitions: the outer boundaries (V.iNEX rows of V.iIBEX,
	/// V.iIBNE, V.bIBNE) and the inner boundaries (V.iNIN rows of V.iIBIN, V.iIBNI, V.bIBNI). Each
	/// row lists curve numbers; a true flag marks an arc, a false flag a line. The rows are shown in
	/// frm2.listBox1 (outer) and frm2.listBox2 (inner), each item starting with the three-character
	/// boundary number that the list handlers parse back.
	/// </summary>
	public partial class Mesh
	{
		public Form1 frm1;
		public Form2 frm2;
		public Form5 frm5;
		public Model model;

		/// <summary>
		/// Result of the last automatic mesh run (TRIANG/QUAD): 0 on success, otherwise the error
		/// code that Form2's timers report.
		/// </summary>
		public int NError;

		/// <summary>
		/// Adds the curves now selected (V.iCurveSet / V.bCurveSet) as a new outer boundary and
		/// returns its number.
		/// </summary>
		public int SetEXB()
		{
			model.BackUPSave("外部境界設定");
			int N = AddBoundary(ref V.iNEX, ref V.iNBEmax, ref V.iIBEX, ref V.iIBNE, ref V.bIBNE);
			List1Fresh();
			return N;
		}

		/// <summary>
		/// Adds the curves now selected as a new inner boundary and returns its number.
		/// </summary>
		public int SetINB()
		{
			model.BackUPSave("内部境界設定");
			int N = AddBoundary(ref V.iNIN, ref V.iNBImax, ref V.iIBIN, ref V.iIBNI, ref V.bIBNI);
			List2Fresh();
			return N;
		}

		/// <summary>
		/// Deletes outer boundary j and renumbers the ones after it. j = 0 takes the boundary
		/// selected in frm2.listBox1. Returns the number deleted.
		/// </summary>
		public int DelBEX(int j)
		{
			int N = j;
			if (N == 0)
			{
				N = int.Parse(frm2.listBox1.Items[frm2.listBox1.SelectedIndex].ToString().Substring(0, 3));
			}
			RemoveBoundary(N, ref V.iNEX, ref V.iNBEmax, ref V.iIBEX, ref V.iIBNE, ref V.bIBNE);
			List1Fresh();
			return N;
		}

		/// <summary>
		/// Deletes inner boundary j and renumbers the ones after it. j = 0 takes the boundary
		/// selected in frm2.listBox2. Returns the number deleted.
		/// </summary>
		public int DelBIN(int j)
		{
			int N = j;
			if (N == 0)
			{
				N = int.Parse(frm2.listBox2.Items[frm2.listBox2.SelectedIndex].ToString().Substring(0, 3));
			}
			RemoveBoundary(N, ref V.iNIN, ref V.iNBImax, ref V.iIBIN, ref V.iIBNI, ref V.bIBNI);
			List2Fresh();
			return N;
		}

		/// <summary>
		/// Refills the outer boundary list, which also clears its selection, and shows the node count
		/// (the file reading calls it "Node数の表示").
		/// </summary>
		public void List1Fresh()
		{
			FillList(frm2.listBox1, V.iNEX, V.iIBEX, V.iIBNE, V.bIBNE);
			frm2.label9.Text = V.iNP.ToString();
		}

		/// <summary>
		/// Refills the inner boundary list, which also clears its selection, and shows the element
		/// count (the file reading calls it "Element数表示").
		/// </summary>
		public void List2Fresh()
		{
			FillList(frm2.listBox2, V.iNIN, V.iIBIN, V.iIBNI, V.bIBNI);
			frm2.label8.Text = V.iNE.ToString();
		}

		private static int AddBoundary(ref int n, ref int nmax, ref int[] count, ref int[,] curve, ref bool[,] arc)
		{
			int k, l;
			int m = Math.Max(nmax, V.iNCurveSet);
			int[] count2 = new int[n + 2];
			int[,] curve2 = new int[n + 2, m + 1];
			bool[,] arc2 = new bool[n + 2, m + 1];
			for (k = 1; k <= n; k++)
			{
				count2[k] = count[k];
				for (l = 1; l <= count[k]; l++)
				{
					curve2[k, l] = curve[k, l];
					arc2[k, l] = arc[k, l];
				}
			}
			n++;
			count2[n] = V.iNCurveSet;
			for (l = 1; l <= V.iNCurveSet; l++)
			{
				curve2[n, l] = V.iCurveSet[l];
				arc2[n, l] = V.bCurveSet[l];
			}
			nmax = m;
			count = count2;
			curve = curve2;
			arc = arc2;
			return n;
		}

		private static void RemoveBoundary(int N, ref int n, ref int nmax, ref int[] count, ref int[,] curve, ref bool[,] arc)
		{
			int k, l, k2;
			// A number that is not listed leaves the lists unchanged.
			if (N < 1 || N > n)
			{
				return;
			}
			int m = 0;
			for (k = 1; k <= n; k++)
			{
				if (k != N)
				{
					m = Math.Max(m, count[k]);
				}
			}
			int[] count2 = new int[n];
			int[,] curve2 = new int[n, m + 1];
			bool[,] arc2 = new bool[n, m + 1];
			k2 = 0;
			for (k = 1; k <= n; k++)
			{
				if (k == N)
				{
					continue;
				}
				k2++;
				count2[k2] = count[k];
				for (l = 1; l <= count[k]; l++)
				{
					curve2[k2, l] = curve[k, l];
					arc2[k2, l] = arc[k, l];
				}
			}
			n--;
			nmax = m;
			count = count2;
			curve = curve2;
			arc = arc2;
		}

		private static void FillList(ListBox list, int n, int[] count, int[,] curve, bool[,] arc)
		{
			// Clearing a list with a selection raises its SelectedIndexChanged. The flag makes the
			// frm2 handlers skip that event, as Form8 does when it clears these lists.
			V.bfrm8ListClick = true;
			list.BeginUpdate();
			list.Items.Clear();
			for (int k = 1; k <= n; k++)
			{
				string str = string.Format("{0,3}", k) + ":";
				for (int l = 1; l <= count[k]; l++)
				{
					str = str + (arc[k, l] ? " A" : " L") + curve[k, l].ToString();
				}
				list.Items.Add(str);
			}
			list.EndUpdate();
			V.bfrm8ListClick = false;
		}
	}
}
