/*
 * Writes the result tables of a finished analysis as plain text to a file number that the caller
 * has already opened through the VisualBasic FileSystem API. The single method runs through
 * eighteen fixed sections: u, v and |U| displacement, a scalar field, four strains, four stresses,
 * two principal stresses, an equivalent stress, and the x, y and magnitude of a field gradient.
 * Each section is written only when its checkbox on frm3 is both checked and enabled. Node
 * sections have one column per node listed in iNodeOut, and element sections write one block per
 * element in iElemOut with one column per point of the element's 4- or 9-point grid. Rows run over
 * steps 0..iIterSet, each section ends with "****", and exceptions inside a section are caught and
 * discarded.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class Calc : V
	{

		//全数値データの出力
		public bool bNumDataOut(int fileNo)
		{
			// i walks value columns (nodes or element points), j walks rows (steps 0..iIterSet), k
			// walks the selected elements, and n is the number of points per element.
			int i, j, k, n;
			// iN and iM are the first two indices into the four-dimensional element arrays; they
			// are set from i by the point-order mapping in every element section before each read.
			int iN = 1, iM = 1;
			// strH is reused for the first-column caption, each step value and each formatted
			// result; strX holds one formatted value before it is appended.
			string strX = "";
			// strL collects the header captions after the first column; strI holds either one
			// caption or the growing text of one data row.
			string strH = "", strI = "", strL = "";
			// xx and yy hold the in-plane principal stresses in the σ1, σ2 and σM sections and the
			// field magnitude in the last section.
			double xx, yy;
			// AVS1 first holds the out-of-plane stress for the current point and is then
			// overwritten with the equivalent stress computed from it.
			double AVS1 = 0;

			// The element order decides how many points each element table has: 4 for a 2x2 grid,
			// or 9 for a 3x3 grid when bOrder2nd is set. Every element section uses n for its
			// caption count and its column count.
			if (!bOrder2nd)
			{
				n = 4;
			}
			else
			{
				n = 9;
			}

			//変位
			if (frm3.checkBox6.Checked & frm3.checkBox6.Enabled)
			{
                // Each section starts with a title line, then a caption line, then one data line
                // per step, and ends with "****".
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Displacement u");
				// The caption reads Frequency when either bCalcEigen or bCalcHarm is set. The row
				// values switch to Rmyu1 only when bCalcEigen is set, so harmonic runs take their
				// first column from dTimeDyn under a Frequency caption.
				if (bCalcEigen | bCalcHarm)
				{
					strH = "Frequency";
				}
				else
				{
					strH = "Time";
				}
				// strH is passed by ref and also assigned the return value, so it holds the
				// helper's result either way; captions go through Format15M and numbers through
				// Format15.
				strH = Format15M(ref strH);
				strL = "";

				// Node columns are 1-based over iNodeOut[1..iNNodeOut]. With no nodes selected the
				// caption line has only the first caption and each data row has only its step
				// value.
				for (i = 1; i <= iNNodeOut; i++)
				{
					// The caption shows the node number itself, not its position in the selection
					// list, so columns can be matched to mesh nodes.
					strI = "Node[" + iNodeOut[i] + "]";
					strL = strL + Format15M(ref strI);
				}

                // In this first section the caption loop is not inside a try, so an exception
                // while building it leaves the method.
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);

				// The bound is inclusive, so iIterSet+1 rows are written and step 0 is one of
				// them.
				for (j = 0; j <= iIterSet; j++)
				{
					if (bCalcEigen)
					{
						// The "E6" format gives scientific notation with six decimals, using the
						// current culture's decimal separator. This lookup lies outside the try
						// below, so a failing index here leaves the method.
						strH = string.Format("{0:E6}", Rmyu1[j]);
					}
					else
					{
						strH = string.Format("{0:E6}", dTimeDyn[j]);
					}
                    // Print writes the step value without ending the line, so the node values
                    // appended to strI share the same text line; the PrintLine after the loop
                    // closes it.
                    Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));

					strI = "";
					// The try covers one row at a time: a failing lookup drops the rest of that
					// row's values, the partial row is still printed, and the next step continues.
					try
					{
						for (i = 1; i <= iNNodeOut; i++)
						{
							// dVecX stores two values per node, and u sits at row 2*node-1. For
							// node 5, u is read from row 9 and v from row 10 of column j.
							strH = string.Format("{0:E6}", dVecX[(2 * iNodeOut[i]) - 1, j]);
							strX = Format15(ref strH);
							strI = strI + strX;
						}
					}
					catch
					{
					}
                    // Closes the data row started by the Print of the step value, even when strI
                    // is empty.
                    Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
				}
                // "****" ends the section whether or not every value could be read.
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			if (frm3.checkBox8.Checked & frm3.checkBox8.Enabled)
			{
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Displacement v");
				// The v section repeats the u layout, except that here its caption loop is inside
				// a try.
				if (bCalcEigen | bCalcHarm)
				{
					strH = "Frequency";
				}
				else
				{
					strH = "Time";
				}
				strH = Format15M(ref strH);
				strL = "";
				// An exception while building captions is swallowed here, and the partly built
				// caption line is still printed.
				try
				{
					for (i = 1; i <= iNNodeOut; i++)
					{
						strI = "Node[" + iNodeOut[i] + "]";
						strL = strL + Format15M(ref strI);
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);

				// As in every section, the step value is read outside the per-row try.
				for (j = 0; j <= iIterSet; j++)
				{
					if (bCalcEigen)
					{
						strH = string.Format("{0:E6}", Rmyu1[j]);
					}
					else
					{
						strH = string.Format("{0:E6}", dTimeDyn[j]);
					}
                    Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));

					strI = "";
					try
					{
						for (i = 1; i <= iNNodeOut; i++)
						{
							// v is the second value of the node pair, at row 2*node.
							strH = string.Format("{0:E6}", dVecX[2 * iNodeOut[i], j]);
							strX = Format15(ref strH);
							strI = strI + strX;
						}
					}
					catch
					{
					}
                    Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//変位 |U|
			if (frm3.checkBox9.Checked & frm3.checkBox9.Enabled)
			{
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Displacement |U|");
				// The |U| section reuses the node layout and derives each value from the u and v
				// entries already read in the two sections above.
				if (bCalcEigen | bCalcHarm)
				{
					strH = "Frequency";
				}
				else
				{
					strH = "Time";
				}
				strH = Format15M(ref strH);
				strL = "";
				try
				{
					for (i = 1; i <= iNNodeOut; i++)
					{
						strI = "Node[" + iNodeOut[i] + "]";
						strL = strL + Format15M(ref strI);
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);

				for (j = 0; j <= iIterSet; j++)
				{
					if (bCalcEigen)
					{
						strH = string.Format("{0:E6}", Rmyu1[j]);
					}
					else
					{
						strH = string.Format("{0:E6}", dTimeDyn[j]);
					}
                    Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));

					strI = "";
					try
					{
						for (i = 1; i <= iNNodeOut; i++)
						{
							// The magnitude is sqrt(u² + v²) from the same two dVecX rows. For
							// example, u = 3e-3 and v = 4e-3 give 5.000000E-003.
							strH = string.Format("{0:E6}", Math.Pow(Math.Pow(dVecX[2 * iNodeOut[i] - 1, j], 2) + Math.Pow(dVecX[2 * iNodeOut[i], j], 2), 0.5));
							strX = Format15(ref strH);
							strI = strI + strX;
						}
					}
					catch
					{
					}
                    Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//温度、電位、濃度、電圧、磁気ポテンシャル
			if (frm3.checkBox11.Checked & frm3.checkBox11.Enabled)
			{
				// iYougo picks the title of the scalar field. For a value outside 0..4 no title
				// line is printed, but the caption and data lines are still written.
				if (iYougo == 0)
				{
                    Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Temperature T");
				}
				else if (iYougo == 1)
				{
                    Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Electric Potential V");
				}
				else if (iYougo == 2)
				{
                    Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Concentration W");
				}
				else if (iYougo == 3)
				{
                    Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Voltage V");
				}
				else if (iYougo == 4)
				{
                    Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Magnetic Potential Az");
				}

				// From here on the caption and row logic matches the displacement sections; only
				// the title and the array read differ.
				if (bCalcEigen | bCalcHarm)
				{
					strH = "Frequency";
				}
				else
				{
					strH = "Time";
				}
				strH = Format15M(ref strH);
				strL = "";
				try
				{
					for (i = 1; i <= iNNodeOut; i++)
					{
						strI = "Node[" + iNodeOut[i] + "]";
						strL = strL + Format15M(ref strI);
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);

				for (j = 0; j <= iIterSet; j++)
				{
					if (bCalcEigen)
					{
						strH = string.Format("{0:E6}", Rmyu1[j]);
					}
					else
					{
						strH = string.Format("{0:E6}", dTimeDyn[j]);
					}
                    Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));

					strI = "";
					try
					{
						for (i = 1; i <= iNNodeOut; i++)
						{
							// dValue1 holds one value per node and is indexed by the node number
							// itself, not by the 2*node pair layout used for displacements.
							strH = string.Format("{0:E6}", dValue1[iNodeOut[i], j]);
							strX = Format15(ref strH);
							strI = strI + strX;
						}
					}
					catch
					{
					}
                    Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
				}

                // Closes the scalar section even when some rows were cut short.
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//ひずみ εx
			if (frm3.checkBox12.Checked & frm3.checkBox12.Enabled)
			{
				// In element sections the try wraps the whole element loop. An exception ends the
				// section, so the remaining elements and steps are skipped, but "****" is still
				// written after the catch.
				try
				{
					var loopTo = iNElemOut;
					for (k = 1; k <= loopTo; k++)
					{
                        // One block per element: a title carrying the element number from
                        // iElemOut, a caption line, then one row per step.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Strain εx  Element[" + iElemOut[k] + "]");
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo1 = n;
						// Column captions I1..In number the points in the order the mapping below
						// reads them.
						for (i = 1; i <= loopTo1; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						// loopTo names are copies of the bounds taken before each loop; the loops
						// do not change these bounds.
						var loopTo2 = iIterSet;
						for (j = 0; j <= loopTo2; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            // The step value goes first on each row, as in the node sections.
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo3 = n;
							for (i = 1; i <= loopTo3; i++)
							{
								// First-order mapping: i = 1..4 walks the corners of the 2x2 grid
								// as (1,1), (2,1), (2,2), (1,2), so consecutive columns are
								// neighbouring corners.
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									// Second-order mapping on the 3x3 grid: i = 1..4 are the
									// corners (1,1), (3,1), (3,3), (1,3), i = 5..8 are the points
									// between successive corners, and i = 9 is the centre (2,2).
									// For example, i = 6 gives (3,2), between corners 2 and 3.
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								// Element arrays are indexed [iN, iM, element, step], with the
								// element number taken from iElemOut[k], not from k.
								strH = string.Format("{0:E6}", dEX1[iN, iM, iElemOut[k], j]);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            // A row ends after exactly n values, matching the n captions.
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//歪み εy
			if (frm3.checkBox13.Checked & frm3.checkBox13.Enabled)
			{
				try
				{
					var loopTo4 = iNElemOut;
					for (k = 1; k <= loopTo4; k++)
					{
                        // The εy block has the same layout and point order as εx and reads dEY1.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Strain εy  Element[" + iElemOut[k] + "]");
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo5 = n;
						for (i = 1; i <= loopTo5; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo6 = iIterSet;
						for (j = 0; j <= loopTo6; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo7 = n;
							for (i = 1; i <= loopTo7; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								// Only the source array differs from the εx section.
								strH = string.Format("{0:E6}", dEY1[iN, iM, iElemOut[k], j]);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//歪み εz εθ
			if (frm3.checkBox14.Checked & frm3.checkBox14.Enabled)
			{
				try
				{
					var loopTo8 = iNElemOut;
					for (k = 1; k <= loopTo8; k++)
					{
						// iCType 0 or 1 labels the third strain as z and 2 labels it θ; the same
						// test at the value read picks dEZ1 or dEtheta1, so the title and the data
						// stay paired.
						if (iCType == 0 | iCType == 1)
						{
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Strain εz  Element[" + iElemOut[k] + "]");
						}
						else if (iCType == 2)
						{
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Strain εθ  Element[" + iElemOut[k] + "]");
						}
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo9 = n;
						for (i = 1; i <= loopTo9; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo10 = iIterSet;
						for (j = 0; j <= loopTo10; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo11 = n;
							for (i = 1; i <= loopTo11; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								// This repeats the title's iCType choice for every point, so a
								// block never mixes z and θ values.
								if (iCType == 0 | iCType == 1)
								{
									strH = string.Format("{0:E6}", dEZ1[iN, iM, iElemOut[k], j]);
								}
								else if (iCType == 2)
								{
									strH = string.Format("{0:E6}", dEtheta1[iN, iM, iElemOut[k], j]);
								}
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//歪み γxy
			if (frm3.checkBox15.Checked & frm3.checkBox15.Enabled)
			{
				try
				{
					var loopTo12 = iNElemOut;
					for (k = 1; k <= loopTo12; k++)
					{
                        // Shear strain uses the same per-element layout and reads dGXY1.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Strain γxy  Element[" + iElemOut[k] + "]");
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo13 = n;
						for (i = 1; i <= loopTo13; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo14 = iIterSet;
						for (j = 0; j <= loopTo14; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo15 = n;
							for (i = 1; i <= loopTo15; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								strH = string.Format("{0:E6}", dGXY1[iN, iM, iElemOut[k], j]);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//応力 σx
			if (frm3.checkBox16.Checked & frm3.checkBox16.Enabled)
			{
				try
				{
					var loopTo16 = iNElemOut;
					for (k = 1; k <= loopTo16; k++)
					{
                        // Stress sections follow the strain layout point for point, reading dSX1,
                        // dSY1, dSZ1 or dStheta1, and dTXY1.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Stress σx  Element[" + iElemOut[k] + "]");
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo17 = n;
						for (i = 1; i <= loopTo17; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo18 = iIterSet;
						for (j = 0; j <= loopTo18; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo19 = n;
							for (i = 1; i <= loopTo19; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								strH = string.Format("{0:E6}", dSX1[iN, iM, iElemOut[k], j]);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//応力 σy
			if (frm3.checkBox17.Checked & frm3.checkBox17.Enabled)
			{
				try
				{
					var loopTo20 = iNElemOut;
					for (k = 1; k <= loopTo20; k++)
					{
                        // σy reads dSY1 with the same indices as σx, so columns in the two tables
                        // refer to the same points.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Stress σy  Element[" + iElemOut[k] + "]");
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo21 = n;
						for (i = 1; i <= loopTo21; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo22 = iIterSet;
						for (j = 0; j <= loopTo22; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo23 = n;
							for (i = 1; i <= loopTo23; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								strH = string.Format("{0:E6}", dSY1[iN, iM, iElemOut[k], j]);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//応力 σz σθ
			if (frm3.checkBox18.Checked & frm3.checkBox18.Enabled)
			{
				try
				{
					var loopTo24 = iNElemOut;
					for (k = 1; k <= loopTo24; k++)
					{
						// As in the third strain section, iCType selects the z or θ title and the
						// matching dSZ1 or dStheta1 array.
						if (iCType == 0 | iCType == 1)
						{
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Stress σz  Element[" + iElemOut[k] + "]");
						}
						else if (iCType == 2)
						{
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Stress σθ  Element[" + iElemOut[k] + "]");
						}
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo25 = n;
						for (i = 1; i <= loopTo25; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo26 = iIterSet;
						for (j = 0; j <= loopTo26; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo27 = n;
							for (i = 1; i <= loopTo27; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								if (iCType == 0 | iCType == 1)
								{
									strH = string.Format("{0:E6}", dSZ1[iN, iM, iElemOut[k], j]);
								}
								else if (iCType == 2)
								{
									strH = string.Format("{0:E6}", dStheta1[iN, iM, iElemOut[k], j]);
								}
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//応力 τxy
			if (frm3.checkBox19.Checked & frm3.checkBox19.Enabled)
			{
				try
				{
					var loopTo28 = iNElemOut;
					for (k = 1; k <= loopTo28; k++)
					{
                        // τxy from dTXY1 is also an input to the σ1, σ2 and σM sections below.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Stress τxy  Element[" + iElemOut[k] + "]");
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo29 = n;
						for (i = 1; i <= loopTo29; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo30 = iIterSet;
						for (j = 0; j <= loopTo30; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo31 = n;
							for (i = 1; i <= loopTo31; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								strH = string.Format("{0:E6}", dTXY1[iN, iM, iElemOut[k], j]);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//応力 σ1
			if (frm3.checkBox20.Checked & frm3.checkBox20.Enabled)
			{
				try
				{
					var loopTo32 = iNElemOut;
					for (k = 1; k <= loopTo32; k++)
					{
                        // σ1 is not stored; it is computed per point from σx, σy, τxy and the
                        // third stress.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Stress σ1  Element[" + iElemOut[k] + "]");
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo33 = n;
						for (i = 1; i <= loopTo33; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo34 = iIterSet;
						for (j = 0; j <= loopTo34; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo35 = n;
							for (i = 1; i <= loopTo35; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								// In-plane major principal stress: centre (σx+σy)/2 plus radius
								// sqrt(((σx−σy)/2)² + τxy²). With σx = 100, σy = 20 and τxy = 30,
								// the centre is 60, the radius is sqrt(40² + 30²) = 50, and xx =
								// 110.
								xx = 0.5 * (dSX1[iN, iM, iElemOut[k], j] + dSY1[iN, iM, iElemOut[k], j]) + Math.Pow(Math.Pow(0.5 * (dSX1[iN, iM, iElemOut[k], j] - dSY1[iN, iM, iElemOut[k], j]), 2) + Math.Pow(dTXY1[iN, iM, iElemOut[k], j], 2), 0.5);
								// xx is raised to the third stress when that is larger: 0 for
								// iCType 0, dSZ1 for 1, dStheta1 for 2. For example, an in-plane
								// value of −5 with iCType 0 is written as 0.
								if (iCType == 0)
								{
									if (xx < 0)
									{
										xx = 0;
									}
								}
								else if (iCType == 1)
								{
									if (xx < dSZ1[iN, iM, iElemOut[k], j])
									{
										xx = dSZ1[iN, iM, iElemOut[k], j];
									}
								} else if (iCType == 2)
								{
									if (xx < dStheta1[iN, iM, iElemOut[k], j])
									{
										xx = dStheta1[iN, iM, iElemOut[k], j];
									}
								}
								// The written value is the larger of the in-plane major stress and
								// the third stress for the current point.
								strH = string.Format("{0:E6}", xx);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//応力 σ2
			if (frm3.checkBox21.Checked & frm3.checkBox21.Enabled)
			{
				try
				{
					var loopTo36 = iNElemOut;
					for (k = 1; k <= loopTo36; k++)
					{
                        // σ2 mirrors σ1 with the opposite sign on the radius and an upper rather
                        // than lower clamp.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Stress σ2  Element[" + iElemOut[k] + "]");
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo37 = n;
						for (i = 1; i <= loopTo37; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo38 = iIterSet;
						for (j = 0; j <= loopTo38; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo39 = n;
							for (i = 1; i <= loopTo39; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								// In-plane minor principal stress: centre minus radius. With the
								// numbers above (σx = 100, σy = 20, τxy = 30) this gives 60 − 50 =
								// 10.
								xx = 0.5 * (dSX1[iN, iM, iElemOut[k], j] + dSY1[iN, iM, iElemOut[k], j]) - Math.Pow(Math.Pow(0.5 * (dSX1[iN, iM, iElemOut[k], j] - dSY1[iN, iM, iElemOut[k], j]), 2) + Math.Pow(dTXY1[iN, iM, iElemOut[k], j], 2), 0.5);
								// xx is lowered to the third stress when that is smaller; with
								// iCType 0 any positive value becomes 0. In the example, 10 is
								// written as 0 when iCType is 0.
								if (iCType == 0)
								{
									if (xx > 0)
									{
										xx = 0;
									}
								}
								else if (iCType == 1)
								{
									if (xx > dSZ1[iN, iM, iElemOut[k], j])
									{
										xx = dSZ1[iN, iM, iElemOut[k], j];
									}
								} else if (iCType == 2)
								{
									if (xx > dStheta1[iN, iM, iElemOut[k], j])
									{
										xx = dStheta1[iN, iM, iElemOut[k], j];
									}
								}
								strH = string.Format("{0:E6}", xx);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//応力 σM
			if (frm3.checkBox22.Checked & frm3.checkBox22.Enabled)
			{
				try
				{
					var loopTo40 = iNElemOut;
					for (k = 1; k <= loopTo40; k++)
					{
                        // σM combines both in-plane principal stresses with the third stress for
                        // each point.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Stress σM  Element[" + iElemOut[k] + "]");
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo41 = n;
						for (i = 1; i <= loopTo41; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo42 = iIterSet;
						for (j = 0; j <= loopTo42; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo43 = n;
							for (i = 1; i <= loopTo43; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								// Both in-plane principal values are recomputed here without the
								// clamping used in the σ1 and σ2 sections.
								xx = 0.5 * (dSX1[iN, iM, iElemOut[k], j] + dSY1[iN, iM, iElemOut[k], j]) + Math.Pow(Math.Pow(0.5 * (dSX1[iN, iM, iElemOut[k], j] - dSY1[iN, iM, iElemOut[k], j]), 2) + Math.Pow(dTXY1[iN, iM, iElemOut[k], j], 2), 0.5);
								yy = 0.5 * (dSX1[iN, iM, iElemOut[k], j] + dSY1[iN, iM, iElemOut[k], j]) - Math.Pow(Math.Pow(0.5 * (dSX1[iN, iM, iElemOut[k], j] - dSY1[iN, iM, iElemOut[k], j]), 2) + Math.Pow(dTXY1[iN, iM, iElemOut[k], j], 2), 0.5);
								// AVS1 is set to the third principal stress: 0 for iCType 0, dSZ1
								// for 1, dStheta1 for 2.
								if (iCType == 0)
								{
									AVS1 = 0;
								}
								else if (iCType == 1)
								{
									AVS1 = dSZ1[iN, iM, iElemOut[k], j];
								} else if (iCType == 2)
								{
									AVS1 = dStheta1[iN, iM, iElemOut[k], j];
								}
								// Equivalent stress sqrt(½((p1−p2)² + (p2−s3)² + (s3−p1)²)),
								// written into AVS1 over the third stress. With p1 = 110, p2 = 10
								// and s3 = 0: (100² + 10² + 110²)/2 = 11100, and the square root
								// is about 105.36.
								AVS1 = Math.Pow(0.5 * (Math.Pow(xx - yy, 2) + Math.Pow(yy - AVS1, 2) + Math.Pow(AVS1 - xx, 2)), 0.5);
								strH = string.Format("{0:E6}", AVS1);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{

				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//勾配・電界強度・磁界強度 x成分
			if (frm3.checkBox24.Checked & frm3.checkBox24.Enabled)
			{
				try
				{
					var loopTo44 = iNElemOut;
					for (k = 1; k <= loopTo44; k++)
					{
						// The gradient titles follow the same iYougo cases as the scalar field
						// section, with the element number appended.
						if (iYougo == 0)
						{
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Temperature Gradient T'x  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 1)
						{
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Electric Field Intensity Ex  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 2)
						{
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Concentration Gradient W'x  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 3)
						{
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Voltage Gradient V'x  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 4)
						{
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "Magnetic Field Intensity Hx  Element[" + iElemOut[k] + "]");
						}
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo45 = n;
						for (i = 1; i <= loopTo45; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        // The caption line and the step column match the stress sections, so
                        // gradient tables line up point for point with the stress tables.
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo46 = iIterSet;
						for (j = 0; j <= loopTo46; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo47 = n;
							for (i = 1; i <= loopTo47; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								// For iYougo 0, 2 and 3 the stored x value is written as is; for
								// iYougo 1 it is written with its sign reversed.
								if (iYougo == 0 | iYougo == 2 | iYougo == 3)
								{
									strH = string.Format("{0:E6}", dEFX1[iN, iM, iElemOut[k], j]);
								}
								else if (iYougo == 1)
								{
									strH = string.Format("{0:E6}", -dEFX1[iN, iM, iElemOut[k], j]);
								}
								else if (iYougo == 4)
								{
									// For iYougo 4 the x column is taken from dEFY1, scaled by row
									// 1 of dMatD in the column iMatD gives for this element's
									// material.
									strH = string.Format("{0:E6}", dEFY1[iN, iM, iElemOut[k], j] * dMatD[1, iMatD[iElemOut[k]]]);
								}
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//勾配・電界強度・磁界強度 y成分
			if (frm3.checkBox25.Checked & frm3.checkBox25.Enabled)
			{
				try
				{
					var loopTo48 = iNElemOut;
					for (k = 1; k <= loopTo48; k++)
					{
						if (iYougo == 0)
						{
							// FileSystem here resolves to Microsoft.VisualBasic.FileSystem through
							// the using directive, the same class the fully qualified calls use.
							FileSystem.PrintLine(fileNo, "Temperature Gradient T'y  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 1)
						{
							FileSystem.PrintLine(fileNo, "Electric Field Intensity Ey  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 2)
						{
							FileSystem.PrintLine(fileNo, "Concentration Gradient W'y  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 3)
						{
							FileSystem.PrintLine(fileNo, "Voltage Gradient V'y  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 4)
						{
							FileSystem.PrintLine(fileNo, "Magnetic Field Intensity Hy  Element[" + iElemOut[k] + "]");
						}
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo49 = n;
						for (i = 1; i <= loopTo49; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo50 = iIterSet;
						for (j = 0; j <= loopTo50; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo51 = n;
							for (i = 1; i <= loopTo51; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								// The y column follows the same scheme: stored dEFY1 for iYougo 0,
								// 2 and 3, and its negation for iYougo 1.
								if (iYougo == 0 | iYougo == 2 | iYougo == 3)
								{
									strH = string.Format("{0:E6}", dEFY1[iN, iM, iElemOut[k], j]);
								}
								else if (iYougo == 1)
								{
									strH = string.Format("{0:E6}", -dEFY1[iN, iM, iElemOut[k], j]);
								}
								else if (iYougo == 4)
								{
									// For iYougo 4 the y column is taken from dEFX1, scaled by row
									// 2 of dMatD for the element's material, without a sign
									// change.
									strH = string.Format("{0:E6}", dEFX1[iN, iM, iElemOut[k], j] * dMatD[2, iMatD[iElemOut[k]]]);
								}
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			//勾配・電界強度・磁界強度 大きさ
			if (frm3.checkBox26.Checked & frm3.checkBox26.Enabled)
			{
				try
				{
					var loopTo52 = iNElemOut;
					for (k = 1; k <= loopTo52; k++)
					{
						// The magnitude section uses the same titles with |...|, and its values
						// are built from the same components as the x and y sections.
						if (iYougo == 0)
						{
							FileSystem.PrintLine(fileNo, "Temperature Gradient |T'|  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 1)
						{
							FileSystem.PrintLine(fileNo, "Electric Field Intensity |E|  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 2)
						{
							FileSystem.PrintLine(fileNo, "Concentration Gradient |W'|  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 3)
						{
							FileSystem.PrintLine(fileNo, "Voltage Gradient |V'|  Element[" + iElemOut[k] + "]");
						}
						else if (iYougo == 4)
						{
							FileSystem.PrintLine(fileNo, "Magnetic Field Intensity |H|  Element[" + iElemOut[k] + "]");
						}
						if (bCalcEigen | bCalcHarm)
						{
							strH = "Frequency";
						}
						else
						{
							strH = "Time";
						}
						strH = Format15M(ref strH);
						strL = "";
						var loopTo53 = n;
						for (i = 1; i <= loopTo53; i++)
						{
							strI = "I" + i;
							strL = strL + Format15M(ref strI);
						}
                        Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strH + strL);
						var loopTo54 = iIterSet;
						for (j = 0; j <= loopTo54; j++)
						{
							if (bCalcEigen)
							{
								strH = string.Format("{0:E6}", Rmyu1[j]);
							}
							else
							{
								strH = string.Format("{0:E6}", dTimeDyn[j]);
							}
                            Microsoft.VisualBasic.FileSystem.Print(fileNo, Format15(ref strH));
							strI = "";
							var loopTo55 = n;
							for (i = 1; i <= loopTo55; i++)
							{
								if (!bOrder2nd)
								{
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 2;
										iM = 1;
									} else if (i == 3)
									{
										iN = 2;
										iM = 2;
									} else if (i == 4)
									{
										iN = 1;
										iM = 2;
									}
								} else {
									if (i == 1)
									{
										iN = 1;
										iM = 1;
									} else if (i == 2)
									{
										iN = 3;
										iM = 1;
									} else if (i == 3)
									{
										iN = 3;
										iM = 3;
									} else if (i == 4)
									{
										iN = 1;
										iM = 3;
									} else if (i == 5)
									{
										iN = 2;
										iM = 1;
									} else if (i == 6)
									{
										iN = 3;
										iM = 2;
									} else if (i == 7)
									{
										iN = 2;
										iM = 3;
									} else if (i == 8)
									{
										iN = 1;
										iM = 2;
									} else if (i == 9)
									{
										iN = 2;
										iM = 2;
									}
								}
								// For iYougo other than 4 the magnitude is sqrt(x² + y²) of the
								// stored components, so the sign reversal used for iYougo 1 does
								// not affect it. For example, components 3 and 4 give 5.
								if (iYougo != 4)
								{
									xx = Math.Pow(Math.Pow(dEFX1[iN, iM, iElemOut[k], j], 2) + Math.Pow(dEFY1[iN, iM, iElemOut[k], j], 2), 0.5);
								}
								else
								{
									// For iYougo 4 the two components are the same scaled, swapped
									// values written in the x and y sections, so the magnitude
									// agrees with those two columns.
									xx = Math.Pow(Math.Pow(dEFY1[iN, iM, iElemOut[k], j] * dMatD[1, iMatD[iElemOut[k]]], 2) + Math.Pow(dEFX1[iN, iM, iElemOut[k], j] * dMatD[2, iMatD[iElemOut[k]]], 2), 0.5);
								}
								strH = string.Format("{0:E6}", xx);
								strX = Format15(ref strH);
								strI = strI + strX;
							}
                            Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, strI);
						}
					}
				}
				catch
				{
				}
                // This is the last section; nothing is written after its "****".
                Microsoft.VisualBasic.FileSystem.PrintLine(fileNo, "****");
			}

			// Every path reaches this return, so the result is false whatever was written.
			return false;
		}
	}
}
