/*
 * Restores a set of forms reached through Model's fields to fixed default entries, and resizes
 * arrays while keeping their leading elements. Each Reset method writes literal strings, check
 * states, colours, visibility and focus into the controls of one or more forms. frm3Reset and
 * ListPReset also reset static arrays and flags reached through V. The ReDim methods take the
 * array by ref and allocate a new one whose last dimension has the new length. They copy the
 * leading min(OldN, NewN) slices of that dimension across, and any later slots keep the element
 * type's default value. Every form a Reset method touches must already exist, because each line
 * dereferences it directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM
{
	public partial class Model : V
	{
		/// <summary>
		/// Fills frm2's controls with fixed defaults in place. Text boxes get literal strings,
		/// several in the 0.000E+000 pattern, so the reset entries appear in that same notation.
		/// </summary>
		public void frm2Reset()
		{
			// Setting Checked on a radio button clears the other auto-check radio buttons in the
			// same container, so each such line selects one option of its group.
			this.frm2.radioButton1.Checked = true;
			this.frm2.textBox1.Text = "0";
			this.frm2.textBox2.Text = "0";
			this.frm2.checkBox1.Checked = true;
			this.frm2.textBox3.Text = "1.000E-004";
			this.frm2.radioButton3.Checked = true;
			this.frm2.textBox4.Text = "2";
			this.frm2.textBox5.Text = "1";
			this.frm2.textBox6.Text = "2";
			this.frm2.textBox7.Text = "1";
			this.frm2.textBox34.Text = "200";
			this.frm2.textBox51.Text = "0.3";
			this.frm2.textBox47.Text = "0";
			this.frm2.textBox48.Text = "0";
			this.frm2.textBox8.Text = "0";
			this.frm2.textBox9.Text = "0";
			this.frm2.textBox10.Text = "0";
			this.frm2.textBox11.Text = "1";
			this.frm2.textBox12.Text = "1";
			// Unchecking does not undo a changed back colour. The test below returns the box to
			// SystemColors.Control, and it assigns only when the colour differs. The same pattern
			// repeats for every check box unchecked in these methods.
			this.frm2.checkBox2.Checked = false;
			if (this.frm2.checkBox2.BackColor != SystemColors.Control)
			{
				this.frm2.checkBox2.BackColor = SystemColors.Control;
			}
			this.frm2.checkBox3.Checked = false;
			if (this.frm2.checkBox3.BackColor != SystemColors.Control)
			{
				this.frm2.checkBox3.BackColor = SystemColors.Control;
			}
			this.frm2.checkBox4.Checked = true;
			this.frm2.textBox13.Text = "1";
			this.frm2.radioButton5.Checked = true;
			this.frm2.textBox14.Text = "10";
			this.frm2.radioButton8.Checked = true;
			this.frm2.textBox49.Text = "1";
			this.frm2.radioButton15.Checked = true;
			this.frm2.textBox26.Text = "1";
			this.frm2.textBox27.Text = "0";
			this.frm2.textBox18.Text = "1";
			this.frm2.textBox15.Text = "2.100E+011";
			this.frm2.textBox16.Text = "3.000E-001";
			this.frm2.textBox21.Text = "1.000E-002";
			this.frm2.textBox17.Text = "7.850E+003";
			this.frm2.textBox45.Text = "1.170E-005";
			this.frm2.textBox19.Text = "1";
			this.frm2.textBox20.Text = "5.200E+001";
			this.frm2.textBox46.Text = "5.200E+001";
			this.frm2.textBox22.Text = "1";
			this.frm2.textBox23.Text = "-1.950E-010";
			this.frm2.textBox24.Text = "3.600E-010";
			this.frm2.textBox25.Text = "6.800E-010";
			this.frm2.textBox28.Text = "0.000E+000";
			this.frm2.textBox29.Text = "0.000E+000";
			this.frm2.checkBox6.Checked = false;
			if (this.frm2.checkBox6.BackColor != SystemColors.Control)
			{
				this.frm2.checkBox6.BackColor = SystemColors.Control;
			}
			this.frm2.checkBox7.Checked = false;
			if (this.frm2.checkBox7.BackColor != SystemColors.Control)
			{
				this.frm2.checkBox7.BackColor = SystemColors.Control;
			}
			this.frm2.checkBox9.Checked = false;
			if (this.frm2.checkBox9.BackColor != SystemColors.Control)
			{
				this.frm2.checkBox9.BackColor = SystemColors.Control;
			}
			this.frm2.checkBox8.Checked = false;
			if (this.frm2.checkBox8.BackColor != SystemColors.Control)
			{
				this.frm2.checkBox8.BackColor = SystemColors.Control;
			}
			this.frm2.textBox30.Text = "0.000E+000";
			this.frm2.textBox31.Text = "0.000E+000";
			this.frm2.textBox32.Text = "0.000E+000";
			this.frm2.textBox33.Text = "0.000E+000";
			this.frm2.checkBox10.Checked = true;
			this.frm2.radioButton14.Checked = true;
			this.frm2.textBox35.Text = "0.000E+000";
			this.frm2.textBox36.Text = "-9.800E+000";
			this.frm2.textBox37.Text = "0.000E+000";
			this.frm2.checkBox11.Checked = true;
			this.frm2.textBox38.Text = "0.000E+000";
			this.frm2.textBox50.Text = "0.000E+000";
			this.frm2.radioButton20.Checked = true;
			this.frm2.textBox39.Text = "0.000E+000";
			this.frm2.textBox40.Text = "0.000E+000";
			this.frm2.textBox41.Text = "0.000E+000";
			this.frm2.checkBox12.Checked = true;
			this.frm2.textBox42.Text = "0.000E+000";
			this.frm2.label131.Text = "0.000E+000";
			this.frm2.textBox43.Text = "0.000E+000";
			this.frm2.label125.Text = "0.000E+000";
			this.frm2.label132.Text = "0.000E+000";
			this.frm2.textBox44.Text = "0.000E+000";
			this.frm2.label126.Text = "0.000E+000";
			// Both label colours are set on every reset, so whatever colours earlier code gave
			// these two labels are replaced.
			this.frm2.label182.ForeColor = Color.Aqua;
			this.frm2.label183.ForeColor = Color.Gray;
			this.frm2.radioButton26.Checked = true;
			this.frm2.textBox54.Text = "0";
			this.frm2.textBox52.Text = "0";
			this.frm2.textBox53.Text = "1";
		}

		/// <summary>
		/// Restores frm3 to defaults in several steps. It resets inputs, clears result labels and
		/// the progress bar, and rewrites the dynamic-load tables reached through V. It then puts
		/// six indicator labels in the OFF state, unchecks and disables a block of check boxes, and
		/// blanks the bitmap shown in pictureBox1 if one exists.
		/// </summary>
		public void frm3Reset()
		{
			this.frm3.radioButton1.Checked = true;
			this.frm3.checkBox3.Checked = true;
			this.frm3.checkBox1.Checked = false;
			if (this.frm3.checkBox1.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox1.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox2.Checked = false;
			if (this.frm3.checkBox2.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox2.BackColor = SystemColors.Control;
			}
			// Several labels get only their back colour reset, which removes any highlight colour
			// that other code may have applied.
			this.frm3.label33.BackColor = SystemColors.Control;
			this.frm3.textBox4.Text = "1.000E+030";
			this.frm3.checkBox5.Checked = false;
			if (this.frm3.checkBox5.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox5.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox4.Checked = false;
			if (this.frm3.checkBox4.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox4.BackColor = SystemColors.Control;
			}
			this.frm3.textBox1.Text = "0.000E+000";
			this.frm3.textBox2.Text = "0.000E+000";
			this.frm3.textBox3.Text = "0.000E+000";
			this.frm3.textBox5.Text = "5";
			this.frm3.label27.BackColor = SystemColors.Control;
			this.frm3.label28.BackColor = SystemColors.Control;
			this.frm3.label35.BackColor = SystemColors.Control;
			this.frm3.label21.BackColor = SystemColors.Control;
			this.frm3.label23.BackColor = SystemColors.Control;
			this.frm3.label24.BackColor = SystemColors.Control;
			this.frm3.label5.BackColor = SystemColors.Control;
			this.frm3.label25.BackColor = SystemColors.Control;
			this.frm3.label19.Text = "0";
			this.frm3.label32.Text = "";
			// ProgressBar.Value must lie between Minimum and Maximum, otherwise
			// ArgumentOutOfRangeException is thrown, so this relies on a Minimum of 0 or less.
			this.frm3.progressBar1.Value = 0;
			this.frm3.label7.Text = "";
			this.frm3.textBox6.Text = "5";
			this.frm3.textBox7.Text = "1.000E-005";
			this.frm3.textBox8.Text = "200";
			this.frm3.textBox13.Text = "1.000E-006";
			this.frm3.checkBox7.Checked = false;
			if (this.frm3.checkBox7.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox7.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox10.Checked = false;
			if (this.frm3.checkBox10.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox10.BackColor = SystemColors.Control;
			}
			// These labels are emptied rather than zeroed, so they show nothing until other code
			// writes to them.
			this.frm3.label41.Text = "";
			this.frm3.label42.Text = "";
			this.frm3.label43.Text = "";
			this.frm3.label44.Text = "";
			this.frm3.label45.Text = "";
			this.frm3.label46.Text = "";
			this.frm3.label47.Text = "";
			this.frm3.label48.Text = "";
			this.frm3.label49.Text = "";
			this.frm3.label50.Text = "";
			this.frm3.label51.Text = "";
			this.frm3.label52.Text = "";
			this.frm3.label53.Text = "";
			this.frm3.label54.Text = "";
			this.frm3.label55.Text = "";
			// Entries 1 and 2 of each table get one set of six values, and both the plain and the
			// C-prefixed tables receive identical rows. Index 0 of the first dimension and column
			// 0 are never written here.
			for (int i = 1; i <= 2; i++)
			{
				V.iLoadDyn[i] = 0;
				V.dLoadDyn[i, 1] = 1.0;
				V.dLoadDyn[i, 2] = 0.0001;
				V.dLoadDyn[i, 3] = 0.001;
				V.dLoadDyn[i, 4] = 1.0;
				V.dLoadDyn[i, 5] = 1000.0;
				V.dLoadDyn[i, 6] = 0.0;
				V.iCLoadDyn[i] = 0;
				V.dCLoadDyn[i, 1] = 1.0;
				V.dCLoadDyn[i, 2] = 0.0001;
				V.dCLoadDyn[i, 3] = 0.001;
				V.dCLoadDyn[i, 4] = 1.0;
				V.dCLoadDyn[i, 5] = 1000.0;
				V.dCLoadDyn[i, 6] = 0.0;
			}
			// Entries 3 through 6 get a different set of values, for example column 2 becomes 0.1
			// instead of 0.0001. Writing index [6, 6] means each table needs at least 7 by 7
			// elements, otherwise IndexOutOfRangeException is thrown.
			for (int j = 3; j <= 6; j++)
			{
				V.iLoadDyn[j] = 0;
				V.dLoadDyn[j, 1] = 1.0;
				V.dLoadDyn[j, 2] = 0.1;
				V.dLoadDyn[j, 3] = 1.0;
				V.dLoadDyn[j, 4] = 1.0;
				V.dLoadDyn[j, 5] = 1.0;
				V.dLoadDyn[j, 6] = 0.0;
				V.iCLoadDyn[j] = 0;
				V.dCLoadDyn[j, 1] = 1.0;
				V.dCLoadDyn[j, 2] = 0.1;
				V.dCLoadDyn[j, 3] = 1.0;
				V.dCLoadDyn[j, 4] = 1.0;
				V.dCLoadDyn[j, 5] = 1.0;
				V.dCLoadDyn[j, 6] = 0.0;
			}
			// Only slots 1 and 2 are cleared, which matches the two rows filled by the first loop.
			// Slot 0 keeps its value.
			V.dOnTime[1] = 0.0;
			V.dOnTime[2] = 0.0;
			this.frm3.label73.Text = "0";
			this.frm3.textBox9.Text = "1.000E-006";
			this.frm3.textBox10.Text = "1000";
			this.frm3.label73.Text = "0";
			this.frm3.textBox16.Text = "10";
			this.frm3.textBox15.Text = "2.500E-001";
			this.frm3.textBox12.Text = "5.000E-001";
			// Each of the six indicator labels gets the text OFF together with the first image of
			// imageList1. Images[0] requires the list to hold at least one image, otherwise
			// ArgumentOutOfRangeException is thrown.
			this.frm3.label80.Text = "OFF";
			this.frm3.label80.Image = this.frm3.imageList1.Images[0];
			this.frm3.label81.Text = "OFF";
			this.frm3.label81.Image = this.frm3.imageList1.Images[0];
			this.frm3.label82.Text = "OFF";
			this.frm3.label82.Image = this.frm3.imageList1.Images[0];
			this.frm3.label69.Text = "OFF";
			this.frm3.label69.Image = this.frm3.imageList1.Images[0];
			this.frm3.label77.Text = "OFF";
			this.frm3.label77.Image = this.frm3.imageList1.Images[0];
			this.frm3.label78.Text = "OFF";
			this.frm3.label78.Image = this.frm3.imageList1.Images[0];
			this.frm3.textBox11.Text = "5.000E-001";
			this.frm3.checkBox23.Checked = false;
			if (this.frm3.checkBox23.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox23.BackColor = SystemColors.Control;
			}
			this.frm3.label90.ForeColor = Color.Gray;
			this.frm3.label91.ForeColor = Color.Gray;
			this.frm3.checkBox6.Checked = false;
			if (this.frm3.checkBox6.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox6.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox8.Checked = false;
			if (this.frm3.checkBox8.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox8.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox9.Checked = false;
			if (this.frm3.checkBox9.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox9.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox11.Checked = false;
			if (this.frm3.checkBox11.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox11.BackColor = SystemColors.Control;
			}
			this.frm3.label96.Text = "";
			this.frm3.checkBox12.Checked = false;
			if (this.frm3.checkBox12.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox12.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox13.Checked = false;
			if (this.frm3.checkBox13.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox13.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox14.Checked = false;
			if (this.frm3.checkBox14.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox14.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox15.Checked = false;
			if (this.frm3.checkBox15.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox15.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox16.Checked = false;
			if (this.frm3.checkBox16.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox16.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox17.Checked = false;
			if (this.frm3.checkBox17.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox17.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox18.Checked = false;
			if (this.frm3.checkBox18.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox18.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox19.Checked = false;
			if (this.frm3.checkBox19.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox19.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox20.Checked = false;
			if (this.frm3.checkBox20.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox20.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox21.Checked = false;
			if (this.frm3.checkBox21.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox21.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox22.Checked = false;
			if (this.frm3.checkBox22.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox22.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox24.Checked = false;
			if (this.frm3.checkBox24.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox24.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox25.Checked = false;
			if (this.frm3.checkBox25.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox25.BackColor = SystemColors.Control;
			}
			this.frm3.checkBox26.Checked = false;
			if (this.frm3.checkBox26.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox26.BackColor = SystemColors.Control;
			}
			this.frm3.label97.Text = "";
			// The check boxes unchecked above are also disabled here, so the user cannot tick them
			// after a reset until other code enables them again.
			this.frm3.checkBox6.Enabled = false;
			this.frm3.checkBox8.Enabled = false;
			this.frm3.checkBox9.Enabled = false;
			this.frm3.checkBox11.Enabled = false;
			this.frm3.checkBox12.Enabled = false;
			this.frm3.checkBox13.Enabled = false;
			this.frm3.checkBox14.Enabled = false;
			this.frm3.checkBox15.Enabled = false;
			this.frm3.checkBox16.Enabled = false;
			this.frm3.checkBox17.Enabled = false;
			this.frm3.checkBox18.Enabled = false;
			this.frm3.checkBox19.Enabled = false;
			this.frm3.checkBox20.Enabled = false;
			this.frm3.checkBox21.Enabled = false;
			this.frm3.checkBox22.Enabled = false;
			this.frm3.checkBox24.Enabled = false;
			this.frm3.checkBox25.Enabled = false;
			this.frm3.checkBox26.Enabled = false;
			this.frm3.label100.Text = "0";
			this.frm3.label114.Text = "0";
			this.frm3.textBox14.Text = "0.000E+000";
			this.frm3.textBox17.Text = "1.000E+004";
			this.frm3.textBox18.Text = "1.000E+002";
			// PerformClick raises the radio button's Click event, so its handlers run as if the
			// user had clicked it. Setting Checked alone would only raise CheckedChanged.
			this.frm3.radioButton5.PerformClick();
			this.frm3.label108.Text = "0";
			this.frm3.checkBox28.Checked = true;
			this.frm3.checkBox27.Checked = false;
			if (this.frm3.checkBox27.BackColor != SystemColors.Control)
			{
				this.frm3.checkBox27.BackColor = SystemColors.Control;
			}
			// When harmbmp is null this block is skipped and pictureBox1 keeps whatever image it
			// had.
			if (this.frm3.harmbmp != null)
			{
				// A Graphics object is created over the bitmap, the whole bitmap is filled with
				// black, and the bitmap is reassigned to pictureBox1 so the cleared image is
				// shown.
				this.frm3.grfx = Graphics.FromImage(this.frm3.harmbmp);
				this.frm3.grfx.Clear(Color.Black);
				this.frm3.pictureBox1.Image = this.frm3.harmbmp;
				// Only the Graphics object is disposed. The bitmap stays alive in harmbmp and
				// remains the picture box's image.
				this.frm3.grfx.Dispose();
			}
			this.frm3.label110.ForeColor = Color.Black;
			this.frm3.label111.ForeColor = Color.Black;
			this.frm3.label112.ForeColor = Color.Black;
			this.frm3.label117.ForeColor = Color.Black;
			this.frm3.label119.ForeColor = Color.Black;
			this.frm3.label115.BackColor = Color.Black;
			this.frm3.label116.BackColor = Color.Black;
			// Focus returns false, and the result is ignored, when the tab control cannot take
			// focus, for example while the form is hidden.
			this.frm3.tabControl1.Focus();
		}

		/// <summary>
		/// Restores frm4's selections, check boxes and text entries to fixed defaults, then moves
		/// focus to button3.
		/// </summary>
		public void frm4Reset()
		{
			this.frm4.radioButton35.Checked = true;
			this.frm4.radioButton26.Checked = true;
			this.frm4.checkBox3.Checked = true;
			this.frm4.checkBox6.Checked = true;
			this.frm4.textBox2.Text = "0";
			this.frm4.textBox3.Text = "0";
			this.frm4.radioButton22.Checked = true;
			this.frm4.textBox1.Text = "1";
			this.frm4.checkBox4.Checked = false;
			if (this.frm4.checkBox4.BackColor != SystemColors.Control)
			{
				this.frm4.checkBox4.BackColor = SystemColors.Control;
			}
			this.frm4.textBox9.Text = "0";
			this.frm4.radioButton28.Checked = true;
			this.frm4.checkBox1.Checked = false;
			if (this.frm4.checkBox1.BackColor != SystemColors.Control)
			{
				this.frm4.checkBox1.BackColor = SystemColors.Control;
			}
			this.frm4.checkBox2.Checked = false;
			if (this.frm4.checkBox2.BackColor != SystemColors.Control)
			{
				this.frm4.checkBox2.BackColor = SystemColors.Control;
			}
			this.frm4.textBox4.Text = "1";
			this.frm4.textBox5.Text = "1";
			this.frm4.checkBox5.Checked = false;
			if (this.frm4.checkBox5.BackColor != SystemColors.Control)
			{
				this.frm4.checkBox5.BackColor = SystemColors.Control;
			}
			// radioButton31 is unchecked explicitly before radioButton37 is checked. Checking
			// radioButton37 clears radioButton31 automatically only if both share a container.
			this.frm4.radioButton31.Checked = false;
			this.frm4.radioButton37.Checked = true;
			this.frm4.textBox6.Text = "1";
			this.frm4.textBox7.Text = "0.4";
			this.frm4.textBox8.Text = "1";
			this.frm4.textBox9.Text = "0";
			this.frm4.label13.Text = "0";
			this.frm4.label14.Text = "0";
			this.frm4.checkBox7.Checked = false;
			if (this.frm4.checkBox7.BackColor != SystemColors.Control)
			{
				this.frm4.checkBox7.BackColor = SystemColors.Control;
			}
			this.frm4.button3.Focus();
		}

		/// <summary>
		/// Restores frm5's entries, mostly to 0 with a few set to 1 or 2. It also resets which of
		/// its labels are visible, then focuses the tab control.
		/// </summary>
		public void frm5Reset()
		{
			this.frm5.textBox1.Text = "0";
			this.frm5.textBox2.Text = "0";
			this.frm5.textBox3.Text = "0";
			this.frm5.textBox4.Text = "0";
			this.frm5.checkBox1.Checked = false;
			if (this.frm5.checkBox1.BackColor != SystemColors.Control)
			{
				this.frm5.checkBox1.BackColor = SystemColors.Control;
			}
			this.frm5.radioButton1.Checked = true;
			this.frm5.textBox5.Text = "0";
			this.frm5.textBox6.Text = "0";
			this.frm5.textBox7.Text = "0";
			this.frm5.textBox8.Text = "0";
			this.frm5.textBox9.Text = "0";
			this.frm5.textBox10.Text = "0";
			this.frm5.textBox11.Text = "0";
			this.frm5.textBox12.Text = "0";
			this.frm5.textBox13.Text = "1";
			this.frm5.textBox14.Text = "0";
			this.frm5.textBox15.Text = "0";
			this.frm5.textBox17.Text = "0";
			// After a reset only label32 of this group is visible. Labels 28, 29, 30 and 47 are
			// hidden.
			this.frm5.label28.Visible = false;
			this.frm5.label29.Visible = false;
			this.frm5.label30.Visible = false;
			this.frm5.label32.Visible = true;
			this.frm5.label47.Visible = false;
			this.frm5.textBox18.Text = "0";
			this.frm5.textBox19.Text = "0";
			this.frm5.textBox20.Text = "0";
			this.frm5.textBox21.Text = "0";
			this.frm5.textBox22.Text = "1";
			this.frm5.checkBox2.Checked = false;
			if (this.frm5.checkBox2.BackColor != SystemColors.Control)
			{
				this.frm5.checkBox2.BackColor = SystemColors.Control;
			}
			this.frm5.checkBox3.Checked = false;
			if (this.frm5.checkBox3.BackColor != SystemColors.Control)
			{
				this.frm5.checkBox3.BackColor = SystemColors.Control;
			}
			this.frm5.textBox16.Text = "1";
			this.frm5.textBox32.Text = "2";
			this.frm5.textBox31.Text = "1";
			this.frm5.tabControl1.Focus();
		}

		/// <summary>
		/// Resets several auxiliary forms in sequence: frm7, frm10, frm8, frm9, frm14, frm12 and
		/// frm13. It also clears the static flags V.bAnimeRec, V.bBmpDump, V.bAimePanL and
		/// V.bBmpDumpE. Forms given TopMost = true stay above non-topmost windows even when they
		/// are not active.
		/// </summary>
		public void ListPReset()
		{
			this.frm7.radioButton1.Checked = true;
			this.frm7.radioButton8.Checked = true;
			this.frm7.textBox1.Text = "";
			this.frm7.textBox2.Text = "";
			this.frm7.textBox3.Text = "0.000E+000";
			// The text box receives its zero default and is then disabled, so it cannot be edited
			// after a reset until other code enables it.
			this.frm7.textBox3.Enabled = false;
			this.frm7.checkBox1.Checked = true;
			this.frm7.TopMost = true;
			this.frm7.tabControl1.Focus();
			// SelectedIndex = 0 needs at least one item in each combo box, otherwise
			// ArgumentOutOfRangeException is thrown.
			this.frm10.comboBox1.SelectedIndex = 0;
			this.frm10.textBox11.Text = "2";
			this.frm10.textBox1.Text = "";
			this.frm10.textBox2.Text = "";
			this.frm10.textBox3.Text = "";
			this.frm10.textBox4.Text = "";
			this.frm10.textBox5.Text = "";
			this.frm10.comboBox2.SelectedIndex = 0;
			this.frm10.textBox12.Text = "2";
			this.frm10.textBox6.Text = "";
			this.frm10.textBox7.Text = "";
			this.frm10.textBox13.Text = "2";
			this.frm10.textBox8.Text = "";
			this.frm10.textBox9.Text = "";
			this.frm10.textBox10.Text = "";
			this.frm10.checkBox1.Checked = true;
			this.frm10.TopMost = true;
			this.frm10.radioButton1.Checked = true;
			this.frm10.tabControl1.Focus();
			this.frm8.checkBox1.Checked = true;
			this.frm8.TopMost = true;
			this.frm8.tabControl1.Focus();
			// Twelve of frm9's labels are set to 0.
			this.frm9.label4.Text = "0";
			this.frm9.label5.Text = "0";
			this.frm9.label6.Text = "0";
			this.frm9.label7.Text = "0";
			this.frm9.label8.Text = "0";
			this.frm9.label9.Text = "0";
			this.frm9.label10.Text = "0";
			this.frm9.label11.Text = "0";
			this.frm9.label12.Text = "0";
			this.frm9.label15.Text = "0";
			this.frm9.label23.Text = "0";
			this.frm9.label24.Text = "0";
			this.frm9.checkBox1.Checked = true;
			this.frm9.TopMost = true;
			this.frm9.button4.Focus();
			// TrackBar.Value throws ArgumentOutOfRangeException if 5 lies outside the track bar's
			// Minimum to Maximum range. The same applies to frm12's track bar below.
			this.frm14.trackBar1.Value = 5;
			this.frm14.checkBox2.Checked = false;
			// The static flag is cleared in the same step as the check box, so neither keeps its
			// state from before the reset.
			V.bAnimeRec = false;
			if (this.frm14.checkBox2.BackColor != SystemColors.Control)
			{
				this.frm14.checkBox2.BackColor = SystemColors.Control;
			}
			this.frm14.checkBox1.Checked = true;
			this.frm14.TopMost = true;
			this.frm14.button1.Focus();
			this.frm14.textBox1.Text = "1";
			this.frm14.checkBox3.Checked = false;
			if (this.frm14.checkBox3.BackColor != SystemColors.Control)
			{
				this.frm14.checkBox3.BackColor = SystemColors.Control;
			}
			this.frm14.label7.Text = "_NO.bmp";
			// This flag is cleared together with checkBox3 and the label7 text above.
			V.bBmpDump = false;
			this.frm14.textBox2.Text = "";
			this.frm14.textBox3.Text = "";
			// PerformClick runs the radio button's Click handlers. Any state those handlers set is
			// applied as part of the reset, before V.bAimePanL is cleared on the next line.
			this.frm14.radioButton1.PerformClick();
			V.bAimePanL = false;
			this.frm12.trackBar1.Value = 5;
			this.frm12.textBox1.Text = "1";
			this.frm12.textBox2.Text = "20";
			this.frm12.checkBox3.Checked = false;
			if (this.frm12.checkBox3.BackColor != SystemColors.Control)
			{
				this.frm12.checkBox3.BackColor = SystemColors.Control;
			}
			this.frm12.label7.Text = "_nn.bmp";
			// frm12 follows the same steps as frm14: track bar, check box with colour reset, label
			// text, a static flag, then a PerformClick.
			V.bBmpDumpE = false;
			this.frm12.textBox4.Text = "";
			this.frm12.textBox3.Text = "";
			this.frm12.radioButton1.PerformClick();
			this.frm12.checkBox1.Checked = true;
			this.frm12.TopMost = true;
			this.frm12.button1.Focus();
			// frm13's six text boxes return to the zero default and its two labels are emptied.
			// frm13 gets no TopMost or focus call.
			this.frm13.textBox1.Text = "0.000E+000";
			this.frm13.textBox2.Text = "0.000E+000";
			this.frm13.textBox3.Text = "0.000E+000";
			this.frm13.textBox4.Text = "0.000E+000";
			this.frm13.textBox5.Text = "0.000E+000";
			this.frm13.textBox6.Text = "0.000E+000";
			this.frm13.label8.Text = "";
			this.frm13.label9.Text = "";
		}

		/// <summary>
		/// Resizes a bool array through ref, so the caller's variable ends up pointing to a new
		/// array. Other references still point to the old one. The copy is taken from indices 0 to
		/// min(OldN, NewN) - 1, so Array1 must have at least that many elements. A null Array1 is
		/// only accepted when that count is 0. A negative size throws OverflowException.
		/// </summary>
		public void ReDim1b(ref bool[] Array1, int OldN, int NewN)
		{
			// Growing branch. Example: OldN = 3 and NewN = 5 gives a 5-element array where [0..2]
			// are copied and [3..4] are false. When OldN equals NewN the result is a same-size
			// copy.
			if (OldN <= NewN)
			{
				// The old values are held in a temporary array because the next assignment
				// replaces Array1.
				bool[] array = new bool[OldN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					array[i] = Array1[i];
				}
				Array1 = new bool[NewN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					Array1[i] = array[i];
				}
				return;
			}
			// Shrinking branch. Only the first NewN values survive, for example OldN = 5 and NewN
			// = 2 keeps [0] and [1]. NewN = 0 yields an empty array.
			bool[] array2 = new bool[NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				array2[i] = Array1[i];
			}
			Array1 = new bool[NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				Array1[i] = array2[i];
			}
		}

		/// <summary>
		/// Same steps as ReDim1b for int. Slots beyond the copied range start at 0. Array1 must
		/// hold at least min(OldN, NewN) elements.
		/// </summary>
		public void ReDim1i(ref int[] Array1, int OldN, int NewN)
		{
			if (OldN <= NewN)
			{
				int[] array = new int[OldN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					array[i] = Array1[i];
				}
				Array1 = new int[NewN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					Array1[i] = array[i];
				}
				return;
			}
			int[] array2 = new int[NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				array2[i] = Array1[i];
			}
			Array1 = new int[NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				Array1[i] = array2[i];
			}
		}

		/// <summary>
		/// Same steps as ReDim1b for double. Slots beyond the copied range start at 0.0. Array1
		/// must hold at least min(OldN, NewN) elements.
		/// </summary>
		public void ReDim1d(ref double[] Array1, int OldN, int NewN)
		{
			if (OldN <= NewN)
			{
				double[] array = new double[OldN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					array[i] = Array1[i];
				}
				Array1 = new double[NewN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					Array1[i] = array[i];
				}
				return;
			}
			double[] array2 = new double[NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				array2[i] = Array1[i];
			}
			Array1 = new double[NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				Array1[i] = array2[i];
			}
		}

		/// <summary>
		/// Resizes only the second dimension of a bool[,], keeping N1 as the first dimension.
		/// Example: N1 = 3, OldN = 4 and NewN = 6 gives a 3 by 6 array with columns 0 to 3 copied
		/// and columns 4 and 5 false. If the old first dimension is longer than N1, the rows past
		/// N1 are dropped. If it is shorter, the copy throws IndexOutOfRangeException.
		/// </summary>
		public void ReDim2b(ref bool[,] Array1, int N1, int OldN, int NewN)
		{
			if (OldN <= NewN)
			{
				bool[,] array = new bool[N1, OldN];
				// The outer loop walks the resized second index and the inner loop walks the first
				// index. Every copied cell keeps the same [j, i] position.
				for (int i = 0; i <= OldN - 1; i++)
				{
					for (int j = 0; j <= N1 - 1; j++)
					{
						array[j, i] = Array1[j, i];
					}
				}
				Array1 = new bool[N1, NewN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					for (int j = 0; j <= N1 - 1; j++)
					{
						Array1[j, i] = array[j, i];
					}
				}
				return;
			}
			// Shrinking branch. Only columns 0 to NewN - 1 are kept, for each of the N1 rows.
			bool[,] array2 = new bool[N1, NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				for (int j = 0; j <= N1 - 1; j++)
				{
					array2[j, i] = Array1[j, i];
				}
			}
			Array1 = new bool[N1, NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				for (int j = 0; j <= N1 - 1; j++)
				{
					Array1[j, i] = array2[j, i];
				}
			}
		}

		/// <summary>
		/// Same steps as ReDim2b for int[,]. Only the second dimension changes, N1 rows are kept,
		/// and new cells start at 0.
		/// </summary>
		public void ReDim2i(ref int[,] Array1, int N1, int OldN, int NewN)
		{
			if (OldN <= NewN)
			{
				int[,] array = new int[N1, OldN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					for (int j = 0; j <= N1 - 1; j++)
					{
						array[j, i] = Array1[j, i];
					}
				}
				Array1 = new int[N1, NewN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					for (int j = 0; j <= N1 - 1; j++)
					{
						Array1[j, i] = array[j, i];
					}
				}
				return;
			}
			int[,] array2 = new int[N1, NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				for (int j = 0; j <= N1 - 1; j++)
				{
					array2[j, i] = Array1[j, i];
				}
			}
			Array1 = new int[N1, NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				for (int j = 0; j <= N1 - 1; j++)
				{
					Array1[j, i] = array2[j, i];
				}
			}
		}

		/// <summary>
		/// Same steps as ReDim2b for double[,]. Only the second dimension changes, N1 rows are
		/// kept, and new cells start at 0.0.
		/// </summary>
		public void ReDim2d(ref double[,] Array1, int N1, int OldN, int NewN)
		{
			if (OldN <= NewN)
			{
				double[,] array = new double[N1, OldN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					for (int j = 0; j <= N1 - 1; j++)
					{
						array[j, i] = Array1[j, i];
					}
				}
				Array1 = new double[N1, NewN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					for (int j = 0; j <= N1 - 1; j++)
					{
						Array1[j, i] = array[j, i];
					}
				}
				return;
			}
			double[,] array2 = new double[N1, NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				for (int j = 0; j <= N1 - 1; j++)
				{
					array2[j, i] = Array1[j, i];
				}
			}
			Array1 = new double[N1, NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				for (int j = 0; j <= N1 - 1; j++)
				{
					Array1[j, i] = array2[j, i];
				}
			}
		}

		/// <summary>
		/// Resizes only the third dimension of an int[,,], keeping N1 by N2 for the first two.
		/// Example: N1 = 2, N2 = 3, OldN = 4 and NewN = 2 leaves a 2 by 3 by 2 array holding the
		/// old third-index slices 0 and 1. Array1's first two dimensions must be at least N1 and
		/// N2, otherwise IndexOutOfRangeException is thrown. Any larger extent is cut down to N1 by
		/// N2.
		/// </summary>
		public void ReDim3i(ref int[,,] Array1, int N1, int N2, int OldN, int NewN)
		{
			if (OldN <= NewN)
			{
				int[,,] array = new int[N1, N2, OldN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					for (int j = 0; j <= N2 - 1; j++)
					{
						for (int k = 0; k <= N1 - 1; k++)
						{
							array[k, j, i] = Array1[k, j, i];
						}
					}
				}
				// Cells whose third index is OldN or greater are not copied, so they start at 0.
				Array1 = new int[N1, N2, NewN];
				for (int i = 0; i <= OldN - 1; i++)
				{
					for (int j = 0; j <= N2 - 1; j++)
					{
						for (int k = 0; k <= N1 - 1; k++)
						{
							Array1[k, j, i] = array[k, j, i];
						}
					}
				}
				return;
			}
			// Shrinking branch. Third-index slices from NewN onward are discarded.
			int[,,] array2 = new int[N1, N2, NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				for (int j = 0; j <= N2 - 1; j++)
				{
					for (int k = 0; k <= N1 - 1; k++)
					{
						array2[k, j, i] = Array1[k, j, i];
					}
				}
			}
			Array1 = new int[N1, N2, NewN];
			for (int i = 0; i <= NewN - 1; i++)
			{
				for (int j = 0; j <= N2 - 1; j++)
				{
					for (int k = 0; k <= N1 - 1; k++)
					{
						Array1[k, j, i] = array2[k, j, i];
					}
				}
			}
		}
	}
}
