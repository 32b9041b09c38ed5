/*
 * Clears the calculation-mode state and works out which displacement-output controls on frm3 and
 * frm4 the current mode makes available. ResetFlag lowers every mode and scalar flag, zeroes the
 * iteration counters and writes "0" into frm4.textBox9. DispFileOut first puts every output
 * control back into a neutral, disabled state, then enables the subset for the chosen mode.
 * Because of this order, calling DispFileOut right after ResetFlag leaves every control disabled,
 * since no bCalc flag is then set.
 */
using System.Drawing;

namespace PolarFEM
{
	public partial class Calc : V
	{
		// 計算設定のフラグをおろす
		public void ResetFlag()
		{
			// Clears both the b...Flag settings and the bCalc.../bScalar... flags that DispFileOut
			// reads.
			bDeformFlag = false;
			bTempFlag = false;
			bEigenFlag = false;
			bDynFlag = false;
			bHDynFlag = false;
			bSubDevFlag = false;
			bHarmFlag = false;
			bCalcEigen = false;
			bCalcDyn = false;
			bCalcHDyn = false;
			bScalarDef = false;
			bScalarTemp = false;
			bCalcHarm = false;

			iIterSet = 0;
			iPostIter = 0;
			frm4.textBox9.Text = "0";
			bExtStart = false;
		}

		// 変位ファイル出力設定
		public void DispFileOut()
		{
			// Neutral starting state: all three mode labels gray and every output checkbox
			// unchecked. Only the label of the active mode is later turned aqua.
			frm3.label90.ForeColor = System.Drawing.Color.Gray;
			frm3.label99.ForeColor = System.Drawing.Color.Gray;
			frm3.label91.ForeColor = System.Drawing.Color.Gray;

			frm3.checkBox6.Checked = false;
			frm3.checkBox8.Checked = false;
			frm3.checkBox9.Checked = false;
			frm3.checkBox11.Checked = false;

			// The back colour is restored to SystemColors.Control only where it currently differs;
			// the same check repeats for every checkbox in both groups.
			if (frm3.checkBox6.BackColor != SystemColors.Control)
			{
				frm3.checkBox6.BackColor = SystemColors.Control;
			}

			if (frm3.checkBox8.BackColor != SystemColors.Control)
			{
				frm3.checkBox8.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox9.BackColor != SystemColors.Control)
			{
				frm3.checkBox9.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox11.BackColor != SystemColors.Control)
			{
				frm3.checkBox11.BackColor = SystemColors.Control;
			}

			// label96 belongs to the first checkbox group (6, 8, 9, 11) and label97 to the scalar
			// groups; both are cleared along with their checkboxes.
			frm3.label96.Text = "";

			frm3.checkBox12.Checked = false;
			frm3.checkBox13.Checked = false;
			frm3.checkBox14.Checked = false;
			frm3.checkBox15.Checked = false;
			frm3.checkBox16.Checked = false;
			frm3.checkBox17.Checked = false;
			frm3.checkBox18.Checked = false;
			frm3.checkBox19.Checked = false;
			frm3.checkBox20.Checked = false;
			frm3.checkBox21.Checked = false;
			frm3.checkBox22.Checked = false;

			frm3.checkBox24.Checked = false;
			frm3.checkBox25.Checked = false;
			frm3.checkBox26.Checked = false;

			if (frm3.checkBox12.BackColor != SystemColors.Control)
			{
				frm3.checkBox12.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox13.BackColor != SystemColors.Control)
			{
				frm3.checkBox13.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox14.BackColor != SystemColors.Control)
			{
				frm3.checkBox14.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox15.BackColor != SystemColors.Control)
			{
				frm3.checkBox15.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox16.BackColor != SystemColors.Control)
			{
				frm3.checkBox16.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox17.BackColor != SystemColors.Control)
			{
				frm3.checkBox17.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox18.BackColor != SystemColors.Control)
			{
				frm3.checkBox18.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox19.BackColor != SystemColors.Control)
			{
				frm3.checkBox19.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox20.BackColor != SystemColors.Control)
			{
				frm3.checkBox20.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox21.BackColor != SystemColors.Control)
			{
				frm3.checkBox21.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox22.BackColor != SystemColors.Control)
			{
				frm3.checkBox22.BackColor = SystemColors.Control;
			}

			if (frm3.checkBox24.BackColor != SystemColors.Control)
			{
				frm3.checkBox24.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox25.BackColor != SystemColors.Control)
			{
				frm3.checkBox25.BackColor = SystemColors.Control;
			}
			if (frm3.checkBox26.BackColor != SystemColors.Control)
			{
				frm3.checkBox26.BackColor = SystemColors.Control;
			}

			frm3.label97.Text = "";

			// Every output control is disabled here so each branch below only has to enable its
			// own subset. On the early return they all stay disabled.
			frm3.checkBox6.Enabled = false;
			frm3.checkBox8.Enabled = false;
			frm3.checkBox9.Enabled = false;
			frm3.checkBox11.Enabled = false;
			frm3.checkBox12.Enabled = false;
			frm3.checkBox13.Enabled = false;
			frm3.checkBox14.Enabled = false;
			frm3.checkBox15.Enabled = false;
			frm3.checkBox16.Enabled = false;
			frm3.checkBox17.Enabled = false;
			frm3.checkBox18.Enabled = false;
			frm3.checkBox19.Enabled = false;
			frm3.checkBox20.Enabled = false;
			frm3.checkBox21.Enabled = false;
			frm3.checkBox22.Enabled = false;
			frm3.checkBox24.Enabled = false;
			frm3.checkBox25.Enabled = false;
			frm3.checkBox26.Enabled = false;
			frm4.textBox9.Enabled = false;

			// Because & binds tighter than ||, this returns when no mode flag is set, or when both
			// bAFlag and bCalcDisp are false. For example, with bCalcEigen true but bAFlag and
			// bCalcDisp false it returns, so everything stays disabled.
			if (!bCalcDyn & !bCalcHDyn & !bCalcEigen & !bCalcHarm || !bAFlag & !bCalcDisp)
			{
				return;
			}
			else
			{
				// Dyn and Harm share one branch, which wins over HDyn and Eigen when several flags
				// are set. label90 marks Dyn and label99 marks Harm; if both are set, only label90
				// lights.
				if (bCalcDyn | bCalcHarm)
				{
					if (bCalcDyn == true)
					{
						frm3.label90.ForeColor = System.Drawing.Color.Aqua;
					}
					else
					{
						frm3.label99.ForeColor = System.Drawing.Color.Aqua;
					}

					frm3.checkBox6.Enabled = true;
					frm3.checkBox8.Enabled = true;
					frm3.checkBox9.Enabled = true;
					frm3.checkBox11.Enabled = true;
					frm4.textBox9.Enabled = true;

					// The scalar output groups depend on separate flags: checkboxes 12–22 on
					// bScalarDef and 24–26 on bScalarTemp.
					if (bScalarDef)
					{
						frm3.checkBox12.Enabled = true;
						frm3.checkBox13.Enabled = true;
						frm3.checkBox14.Enabled = true;
						frm3.checkBox15.Enabled = true;
						frm3.checkBox16.Enabled = true;
						frm3.checkBox17.Enabled = true;
						frm3.checkBox18.Enabled = true;
						frm3.checkBox19.Enabled = true;
						frm3.checkBox20.Enabled = true;
						frm3.checkBox21.Enabled = true;
						frm3.checkBox22.Enabled = true;
					}

					if (bScalarTemp)
					{
						frm3.checkBox24.Enabled = true;
						frm3.checkBox25.Enabled = true;
						frm3.checkBox26.Enabled = true;
					}
				}
				else if (bCalcHDyn)
				{
					// HDyn enables only checkBox11, textBox9 and, with bScalarTemp, the 24–26
					// group. Checkboxes 6, 8, 9 and 12–22 stay disabled even when bScalarDef is
					// set.
					frm3.label90.ForeColor = System.Drawing.Color.Aqua;
					frm3.checkBox11.Enabled = true;
					frm4.textBox9.Enabled = true;

					if (bScalarTemp)
					{
						frm3.checkBox24.Enabled = true;
						frm3.checkBox25.Enabled = true;
						frm3.checkBox26.Enabled = true;
					}
				}
				else if (bCalcEigen)
				{

					// Eigen enables 6, 8 and 9 but not checkBox11. It never enables the 24–26
					// group, even when bScalarTemp is set.
					frm3.label91.ForeColor = System.Drawing.Color.Aqua;
					frm3.checkBox6.Enabled = true;
					frm3.checkBox8.Enabled = true;
					frm3.checkBox9.Enabled = true;
					frm4.textBox9.Enabled = true;

					if (bScalarDef)
					{
						frm3.checkBox12.Enabled = true;
						frm3.checkBox13.Enabled = true;
						frm3.checkBox14.Enabled = true;
						frm3.checkBox15.Enabled = true;
						frm3.checkBox16.Enabled = true;
						frm3.checkBox17.Enabled = true;
						frm3.checkBox18.Enabled = true;
						frm3.checkBox19.Enabled = true;
						frm3.checkBox20.Enabled = true;
						frm3.checkBox21.Enabled = true;
						frm3.checkBox22.Enabled = true;
					}
				}
			}
		}
	}
}
