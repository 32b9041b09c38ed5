/*
 * Copies the results of one stored step, chosen by V.iPostIter, from the multi-step result arrays
 * into the single-step arrays of the same name without the trailing 1. Node displacements and node
 * values are copied first, depending on which analysis flags are set. Element quantities are then
 * copied when scalar deformation or temperature output is enabled.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace PolarFEM
{
    public partial class Model : V
    {
        public void ReAllocateB()
        {

            // Nothing is copied unless at least one of the eigen, dynamic, heat-dynamic or
            // harmonic flags is set.
            if (V.bCalcEigen | V.bCalcDyn | V.bCalcHDyn | V.bCalcHarm)
            {
                int i2;
                i2 = 1;
                // Nodes run from 1 to iNP inclusive, so index 0 of each node array is not touched.
                while (i2 <= V.iNP)
                {
                    if (V.bCalcDyn | V.bCalcHarm)
                    {
                        // The two displacement components of a node sit in interleaved rows. For
                        // example, node 3 reads rows 5 and 6 of column iPostIter.
                        V.dUU[i2] = V.dVecX[2 * i2 - 1, V.iPostIter];
                        V.dVV[i2] = V.dVecX[2 * i2, V.iPostIter];
                        V.dValue[i2] = V.dValue1[i2, V.iPostIter];
                    }
                    // Writes the same targets from the same sources as the dynamic branch, so when
                    // both flags are set the result is unchanged.
                    if (V.bCalcEigen)
                    {
                        V.dUU[i2] = V.dVecX[2 * i2 - 1, V.iPostIter];
                        V.dVV[i2] = V.dVecX[2 * i2, V.iPostIter];
                    }
                    // A heat-dynamic step copies only the node values, not the displacements.
                    if (V.bCalcHDyn)
                    {
                        V.dValue[i2] = V.dValue1[i2, V.iPostIter];
                    }
                    i2++;
                }
                int i, j;
                // Each element has a 3 by 3 block of entries per quantity, so nine entries are
                // copied for every element from 1 to iNE.
                if (V.bScalarDef)
                {
                    i2 = 1;
                    while (i2 <= V.iNE)
                    {
                        j = 1;
                        while (j <= 3)
                        {
                            i = 1;
                            while (i <= 3)
                            {
                                V.dEX[i, j, i2] = V.dEX1[i, j, i2, V.iPostIter];
                                V.dEY[i, j, i2] = V.dEY1[i, j, i2, V.iPostIter];
                                V.dGXY[i, j, i2] = V.dGXY1[i, j, i2, V.iPostIter];
                                V.dSX[i, j, i2] = V.dSX1[i, j, i2, V.iPostIter];
                                V.dSY[i, j, i2] = V.dSY1[i, j, i2, V.iPostIter];
                                V.dTXY[i, j, i2] = V.dTXY1[i, j, i2, V.iPostIter];
                                V.dEtheta[i, j, i2] = V.dEtheta1[i, j, i2, V.iPostIter];
                                V.dStheta[i, j, i2] = V.dStheta1[i, j, i2, V.iPostIter];
                                V.dEZ[i, j, i2] = V.dEZ1[i, j, i2, V.iPostIter];
                                V.dSZ[i, j, i2] = V.dSZ1[i, j, i2, V.iPostIter];

                                i++;
                            }
                            j++;
                        }
                        i2++;
                    }
                }


                // Runs independently of the deformation branch, so both can copy for the same
                // step.
                if (V.bScalarTemp)
                {
                    i2 = 1;
                    while (i2 <= V.iNE)
                    {
                        j = 1;
                        while (j <= 3)
                        {
                            i = 1;
                            while (i <= 3)
                            {
                                V.dEFX[i, j, i2] = V.dEFX1[i, j, i2, V.iPostIter];
                                V.dEFY[i, j, i2] = V.dEFY1[i, j, i2, V.iPostIter];

                                i++;
                            }
                            j++;
                        }
                        i2++;
                    }
                }
            }
        }
    }
}
