/*
 * PolarEXT.c -- STAND-IN for the user-built PolarEXT library.
 *
 * PolarFEM's users write PolarEXT themselves (from a sample that is not part of this
 * repository) and PolarFEM calls one of its functions PolarF1 .. PolarF10 during a
 * calculation when Tools > External program (PolarEXT) is switched on (Calc.CallDll.cs CallDll).
 * This file is a small replacement so that path can run: it exports PolarF1 .. PolarF10 with
 * the parameter list Calc.cs declares (every C# "ref" is a pointer; arrays arrive as a
 * pointer to their element [0], node and element numbers start at 1), leaves the model
 * unchanged and writes values it computes from the displacements into dWOUT for the value
 * output file (V.strVWout):
 *
 *   dWOUT[0] = max |ux|   dWOUT[1] = max |uy|   dWOUT[2] = max |u|
 *   dWOUT[3] = mean ux    dWOUT[4] = mean uy    dWOUT[5..] = 0
 *
 * over nodes 1..iNP, and returns 0 (go on; 1 would stop the exchange).
 * Built by PolarFEM/PolarFEM.csproj (target PolarEXT) into bin/libPolarEXT.so, which
 * Mono's DllImport("PolarEXT") finds beside PolarFEM.exe.
 */
#include <math.h>

#define POLARF_PARAMS \
    int *iCALT, int *iCALM, int *iCTYP, int *iORDR, int *iITER, double *dTIME, int *iINC, int *iNE, \
    int *iNP, double *dXX, double *dYY, int *iCONN, int *iNUMM, int *iIDMM, double *dEE, \
    double *dPP, double *dHH, double *dBB, double *dMM, int *iNNM, int *iMATM, int *iNB, int *iIDB, \
    double *dIBX, double *dIBY, int *iNF, int *iIDF, double *dFX, double *dFY, int *iIDET, \
    double *dTBE0, double *dTBE, int *iNUMT, int *iIDMT, double *dMATT, int *iNNT, int *iMATT, \
    int *iNNV, int *iIDNT, double *dNTMP, int *iNNG, int *iIDNG, double *dNGEN, int *iNUMH, \
    double *dCHT, int *iCHT, int *iNNE, int *iIDEG, double *dEGEN, int *iNUMP, int *iIDMP, \
    double *dMATP, double *dPOLX, double *dPOLY, int *iNNP, int *iMATP, double *dUX, double *dUY, \
    double *dVX, double *dVY, double *dAX, double *dAY, double *dEX, double *dEY, double *dEZ, \
    double *dGXY, double *dETH, double *dSX, double *dSY, double *dSZ, double *dTXY, double *dSTH, \
    double *dTEMP, double *dEFX, double *dEFY, int *iWOUT, int *iXOUT, double *dWOUT

static int polarf_values(int *iNP, double *dUX, double *dUY, int *iWOUT, double *dWOUT)
{
    int i, k, n = *iNP;
    double mx = 0.0, my = 0.0, mu = 0.0, sx = 0.0, sy = 0.0, u;

    for (i = 1; i <= n; i++) {
        if (fabs(dUX[i]) > mx) mx = fabs(dUX[i]);
        if (fabs(dUY[i]) > my) my = fabs(dUY[i]);
        u = sqrt(dUX[i] * dUX[i] + dUY[i] * dUY[i]);
        if (u > mu) mu = u;
        sx += dUX[i];
        sy += dUY[i];
    }
    for (k = 0; k < *iWOUT; k++) {
        switch (k) {
        case 0: dWOUT[k] = mx; break;
        case 1: dWOUT[k] = my; break;
        case 2: dWOUT[k] = mu; break;
        case 3: dWOUT[k] = n > 0 ? sx / n : 0.0; break;
        case 4: dWOUT[k] = n > 0 ? sy / n : 0.0; break;
        default: dWOUT[k] = 0.0; break;
        }
    }
    return 0;
}

#define POLARF(name) \
int name(POLARF_PARAMS) \
{ \
    return polarf_values(iNP, dUX, dUY, iWOUT, dWOUT); \
}

POLARF(PolarF1)
POLARF(PolarF2)
POLARF(PolarF3)
POLARF(PolarF4)
POLARF(PolarF5)
POLARF(PolarF6)
POLARF(PolarF7)
POLARF(PolarF8)
POLARF(PolarF9)
POLARF(PolarF10)
