/*
 * Clips line segments and tests points against the visible drawing window, and draws the outline
 * of a quadrilateral mesh with a few node numbers. The window is derived from the zoom margin,
 * shift and view offset fields; in the scaled variants iPFlag chooses between the dVSXM/dVSYM and
 * dVSXP/dVSYP offsets. bCheckLine1 and bCheckGrf share the same clipping cases but differ in input
 * scaling and in what their result means, while bCheckGrf2 instead pulls endpoints toward the
 * window centre. DrawRenumber calls Outline first, because Outline fills the shared bInEdge table
 * that decides which element edges are drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace PolarFEM
{
	public partial class MDraw : V
	{
	
/// <summary>
/// Returns true when the segment should be drawn and false when it lies wholly off one side of the
/// window. The outputs hold the clipped endpoints in normalised coordinates: x divided by dWScale,
/// and y flipped as 1 minus y divided by dWScale. Example: with dWScale 100, the point (50, 20)
/// becomes (0.5, 0.8).
/// </summary>
public bool bCheckLine1(double X1, double Y1, double X2, double Y2, ref double X11, ref double Y11, ref double X22, ref double Y22)
{
int Flg11, Flg22;
double dA, dZX, dZY1, dZY2, dZ;
bool bC1 = false;

// The window is [dZX, dZ] in x and [dZY1, dZY2] in y; with all offsets zero and dZoomMargin 0.1 it
// spans -0.1 to 1.1 on both axes. iPFlag 2 swaps in the P view offsets.
if (iPFlag != 2){
    dZX = -dZoomMargin - dVSXM - dShift - vShiftX;
	dZY1 = -dZoomMargin - dVSYM + dShift - vShiftY;
    dZY2 = 1 + dZoomMargin - dVSYM + dShift + vShiftY;
    dZ = 1 + dZoomMargin - dVSXM - dShift + vShiftX;
} else {
    dZX = -dZoomMargin - dVSXP - dShift - vShiftX;
    dZY1 = -dZoomMargin - dVSYP + dShift - vShiftY;
    dZY2 = 1 + dZoomMargin - dVSYP + dShift + vShiftY;
    dZ = 1 + dZoomMargin - dVSXP - dShift + vShiftX;
}

X1 = X1 / dWScale;
Y1 = 1 - Y1 / dWScale;
X2 = X2 / dWScale;
Y2 = 1 - Y2 / dWScale;

// Flag 0 means the endpoint is inside the window, edges included; 1 means it is outside.
if (X1 >= dZX & X1 <= dZ & Y1 >= dZY1 & Y1 <= dZY2) {
    Flg11 = 0;
} else {
    Flg11 = 1;
}
if (X2 >= dZX & X2 <= dZ & Y2 >= dZY1 & Y2 <= dZY2) {
    Flg22 = 0;
} else {
    Flg22 = 1;
}

// Both ends outside: a near-vertical segment (x difference under dSmall) only has its y values
// clamped. Otherwise both x values are clamped to the window and y is recomputed on the line, and
// the segment is rejected if it still sits wholly above or below.
if (Flg11 == 1 & Flg22 == 1) {
    if (System.Math.Abs(X1 - X2) < dSmall) {
        if (X1 < dZX | X1 > dZ) {
            bC1 = true;
            goto GoodBypass;
        }
        X11 = X1;
        X22 = X2;
        if (Y1 < dZY1) {
            Y11 = dZY1;
        } else if (Y1 > dZY2) {
            Y11 = dZY2;
        } else {
            Y11 = Y1;
        }
        if (Y2 < dZY1) {
            Y22 = dZY1;
        } else if (Y2 > dZY2) {
            Y22 = dZY2;
        } else {
            Y22 = Y2;
        }
    } else {
        if (Y1 < dZY1 & Y2 < dZY1) {
            bC1 = true;
            goto GoodBypass;
        }
        if (Y1 > dZY2 & Y2 > dZY2) {
            bC1 = true;
            goto GoodBypass;
        }
        if (X1 < dZX) {
            X11 = dZX;
        } else if (X1 > dZ) {
            X11 = dZ;
        } else {
            X11 = X1;
        }
        if (X2 < dZX) {
            X22 = dZX;
        } else if (X2 > dZ) {
            X22 = dZ;
        } else {
            X22 = X2;
        }
        // This is the slope of the original segment, and the clamped x values are put back through
        // it. Example: (-0.5, 0) to (1.5, 1) in a 0..1 window gives dA 0.5 and clipped ends (0,
        // 0.25) and (1, 0.75).
        dA = (Y2 - Y1) / (X2 - X1);
        Y11 = dA * (X11 - X1) + Y1;
        Y22 = dA * (X22 - X1) + Y1;
        if (Y11 < dZY1 & Y22 < dZY1) {
            bC1 = true;
            goto GoodBypass;
        }
        if (Y11 > dZY2 & Y22 > dZY2) {
            bC1 = true;
            goto GoodBypass;
        }
    }
} else if (Flg11 == 1 & Flg22 == 0) {
    if (System.Math.Abs(X1 - X2) < dSmall) {
        if (X1 < dZX | X1 > dZ) {
            bC1 = true;
            goto GoodBypass;
        }
        if (Y1 < dZY1) {
            Y11 = dZY1;
        } else if (Y1 > dZY2) {
            Y11 = dZY2;
        } else {
            goto GoodBypass;
        }
        X11 = X1;
        X22 = X2;
        Y22 = Y2;
    } else {
        if (X1 < dZX) {
            X11 = dZX;
        } else if (X1 > dZ) {
            X11 = dZ;
        } else {
            X11 = X1;
        }
        X22 = X2;
        dA = (Y2 - Y1) / (X2 - X1);
        Y11 = dA * (X11 - X1) + Y1;
        Y22 = Y2;
    }
} else if (Flg11 == 0 & Flg22 == 1) {
    if (System.Math.Abs(X1 - X2) < dSmall) {
        if (X1 < dZX | X1 > dZ) {
            bC1 = true;
            goto GoodBypass;
        }
        if (Y2 < dZY1) {
            Y22 = dZY1;
        } else if (Y2 > dZY2) {
            Y22 = dZY2;
        } else {
            goto GoodBypass;
        }
        X11 = X1;
        X22 = X2;
        Y11 = Y1;
    } else {
        X11 = X1;
        if (X2 < dZX) {
            X22 = dZX;
        } else if (X2 > dZ) {
            X22 = dZ;
        } else {
            X22 = X2;
        }
        dA = (Y2 - Y1) / (X2 - X1);
        Y11 = Y1;
        Y22 = dA * (X22 - X1) + Y1;
    }
} else {
    X11 = X1;
    X22 = X2;
    Y11 = Y1;
    Y22 = Y2;
}

return !bC1;

// Rejected and pass-through cases land here with the normalised but unclipped endpoints, so
// callers must check the return value before drawing.
GoodBypass:
X11 = X1;
X22 = X2;
Y11 = Y1;
Y22 = Y2;
return !bC1;
}

/// <summary>
/// Normalises the point into X11 and Y11 the same way bCheckLine1 does. Returns false only when the
/// square of half-width dL around the point lies entirely outside the window. Example: with a
/// window of -0.1..1.1, dL 0.05 and X11 1.2, the value 1.15 exceeds 1.1, so the result is false.
/// </summary>
public bool bCheckPoint1(double X1, double Y1, ref double X11, ref double Y11, double dL)
{
bool bC1 = true;
double dZX, dZY1, dZY2, dZ;

X11 = X1 / dWScale;
Y11 = 1 - Y1 / dWScale;

if (iPFlag != 2){
    dZX = -dZoomMargin - dVSXM - dShift - vShiftX;
	dZY1 = -dZoomMargin - dVSYM + dShift - vShiftY;
    dZY2 = 1 + dZoomMargin - dVSYM + dShift + vShiftY;
    dZ = 1 + dZoomMargin - dVSXM - dShift + vShiftX;
} else {
    dZX = -dZoomMargin - dVSXP - dShift - vShiftX;
    dZY1 = -dZoomMargin - dVSYP + dShift - vShiftY;
    dZY2 = 1 + dZoomMargin - dVSYP + dShift + vShiftY;
    dZ = 1 + dZoomMargin - dVSXP - dShift + vShiftX;
}

if (X11 + dL < dZX | X11 - dL > dZ | Y11 + dL < dZY1 | Y11 - dL > dZY2) {
	bC1 = false;
}

return bC1;
}

/// <summary>
/// Same test as bCheckPoint1, but on coordinates already in normalised form and with no output.
/// </summary>
public bool bCheckPoint2(double X1, double Y1, double dL)
{
bool bC1 = true;
double dZX, dZY1, dZY2, dZ;

if (iPFlag != 2){
    dZX = -dZoomMargin - dVSXM - dShift - vShiftX;
	dZY1 = -dZoomMargin - dVSYM + dShift - vShiftY;
    dZY2 = 1 + dZoomMargin - dVSYM + dShift + vShiftY;
    dZ = 1 + dZoomMargin - dVSXM - dShift + vShiftX;
} else {
    dZX = -dZoomMargin - dVSXP - dShift - vShiftX;
    dZY1 = -dZoomMargin - dVSYP + dShift - vShiftY;
    dZY2 = 1 + dZoomMargin - dVSYP + dShift + vShiftY;
    dZ = 1 + dZoomMargin - dVSXP - dShift + vShiftX;
}

if (X1 + dL < dZX | X1 - dL > dZ | Y1 + dL < dZY1 | Y1 - dL > dZY2) {
	bC1 = false;
}

return bC1;
}

/// <summary>
/// Runs the bCheckLine1 clipping cases directly on the passed coordinates, with no dWScale
/// conversion and no dVS offsets, and writes the clipped ends back into the ref arguments. The
/// result is inverted here: true means the segment was rejected. Big widens the window on every
/// side.
/// </summary>
public bool bCheckGrf(double Big, ref double X1, ref double Y1, ref double X2, ref double Y2)
{
int Flg11, Flg22;
double dA, dZX, dZY1, dZY2, dZ, X11, Y11, X22, Y22;
bool bC1 = false;

X11 = X1;
X22 = X1;
Y11 = Y1;
Y22 = Y2;

// Both iPFlag branches compute the same bounds here.
if (iPFlag != 2){
	dZX = -dZoomMargin - dShift - vShiftX - Big;
	dZY1 = -dZoomMargin + dShift - vShiftY - Big;
    dZY2 = 1 + dZoomMargin + dShift + vShiftY + Big;
    dZ = 1 + dZoomMargin - dShift + vShiftX + Big;
} else {
    dZX = -dZoomMargin - dShift - vShiftX - Big;
    dZY1 = -dZoomMargin + dShift - vShiftY - Big;
    dZY2 = 1 + dZoomMargin + dShift + vShiftY + Big;
    dZ = 1 + dZoomMargin - dShift + vShiftX + Big;
}

try{
if (X1 >= dZX & X1 <= dZ & Y1 >= dZY1 & Y1 <= dZY2) {
    Flg11 = 0;
} else {
    Flg11 = 1;
}
if (X2 >= dZX & X2 <= dZ & Y2 >= dZY1 & Y2 <= dZY2) {
    Flg22 = 0;
} else {
    Flg22 = 1;
}

if (Flg11 == 1 & Flg22 == 1) {
    if (System.Math.Abs(X1 - X2) < dSmall) {
        if (X1 < dZX | X1 > dZ) {
            bC1 = true;
            goto GoodBypass;
        }
        X11 = X1;
        X22 = X2;
        if (Y1 < dZY1) {
            Y11 = dZY1;
        } else if (Y1 > dZY2) {
            Y11 = dZY2;
        } else {
            Y11 = Y1;
        }
        if (Y2 < dZY1) {
            Y22 = dZY1;
        } else if (Y2 > dZY2) {
            Y22 = dZY2;
        } else {
            Y22 = Y2;
        }
    } else {
        if (Y1 < dZY1 & Y2 < dZY1) {
            bC1 = true;
            goto GoodBypass;
        }
        if (Y1 > dZY2 & Y2 > dZY2) {
            bC1 = true;
            goto GoodBypass;
        }
        if (X1 < dZX) {
            X11 = dZX;
        } else if (X1 > dZ) {
            X11 = dZ;
        } else {
            X11 = X1;
        }
        if (X2 < dZX) {
            X22 = dZX;
        } else if (X2 > dZ) {
            X22 = dZ;
        } else {
            X22 = X2;
        }
        dA = (Y2 - Y1) / (X2 - X1);
        Y11 = dA * (X11 - X1) + Y1;
        Y22 = dA * (X22 - X1) + Y1;
        if (Y11 < dZY1 & Y22 < dZY1) {
            bC1 = true;
            goto GoodBypass;
        }
        if (Y11 > dZY2 & Y22 > dZY2) {
            bC1 = true;
            goto GoodBypass;
        }
    }
} else if (Flg11 == 1 & Flg22 == 0) {
    if (System.Math.Abs(X1 - X2) < dSmall) {
        if (X1 < dZX | X1 > dZ) {
            bC1 = true;
            goto GoodBypass;
        }
        if (Y1 < dZY1) {
            Y11 = dZY1;
        } else if (Y1 > dZY2) {
            Y11 = dZY2;
        } else {
            goto GoodBypass;
        }
        X11 = X1;
        X22 = X2;
        Y22 = Y2;
    } else {
        if (X1 < dZX) {
            X11 = dZX;
        } else if (X1 > dZ) {
            X11 = dZ;
        } else {
            X11 = X1;
        }
        X22 = X2;
        dA = (Y2 - Y1) / (X2 - X1);
        Y11 = dA * (X11 - X1) + Y1;
        Y22 = Y2;
    }
} else if (Flg11 == 0 & Flg22 == 1) {
    if (System.Math.Abs(X1 - X2) < dSmall) {
        if (X1 < dZX | X1 > dZ) {
            bC1 = true;
            goto GoodBypass;
        }
        if (Y2 < dZY1) {
            Y22 = dZY1;
        } else if (Y2 > dZY2) {
            Y22 = dZY2;
        } else {
            goto GoodBypass;
        }
        X11 = X1;
        X22 = X2;
        Y11 = Y1;
    } else {
        X11 = X1;
        if (X2 < dZX) {
            X22 = dZX;
        } else if (X2 > dZ) {
            X22 = dZ;
        } else {
            X22 = X2;
        }
        dA = (Y2 - Y1) / (X2 - X1);
        Y11 = Y1;
        Y22 = dA * (X22 - X1) + Y1;
    }
} else {
    X11 = X1;
    X22 = X2;
    Y11 = Y1;
    Y22 = Y2;
}

X1 = X11;
X2 = X22;
Y1 = Y11;
Y2 = Y22;
return bC1;

// Rejected segments, and vertical ones whose moved end is already inside, keep their input
// coordinates. Each of these is clamped to plus or minus 1000000 on each axis.
GoodBypass:
if(X1 > 1000000){
X1 = 1000000;
}
if(X1 < -1000000){
X1 = -1000000;
}
if(X2 > 1000000){
X2 = 1000000;
}
if(X2 < -1000000){
X2 = -1000000;
}

if(Y1 > 1000000){
Y1 = 1000000;
}
if(Y1 < -1000000){
Y1 = -1000000;
}
if(Y2 > 1000000){
Y2 = 1000000;
}
if(Y2 < -1000000){
Y2 = -1000000;
}

//end of try block
return bC1;
}catch{
// If anything throws, the temporaries are written back and the segment is reported as rejected.
X1 = X11;
X2 = X22;
Y1 = Y11;
Y2 = Y22;
bC1 = true;
return bC1;
}
}

/// <summary>
/// Pulls each endpoint lying outside the window, which is widened by Big, back onto it along the
/// ray from the window centre (ZX, ZY), first for x and then for y. The result is always false.
/// Here dZY2 serves as the right x bound and dZ as the top y bound.
/// </summary>
public bool bCheckGrf2(double Big, ref double X1, ref double Y1, ref double X2, ref double Y2) // 無限線
{
double dA, dZX, dZY1, dZY2, dZ, ZX, ZY, XX1, YY1, XX2, YY2, dEps;
bool bC1 = false;
dEps = 1e-20;


if (iPFlag != 2){
	dZX = -dZoomMargin - dShift - Big;
	dZY1 = -dZoomMargin + dShift - Big;
    dZY2 = 1 + dZoomMargin - dShift + Big;
    dZ = 1 + dZoomMargin + dShift + Big;
} else {
    dZX = -dZoomMargin - dShift - Big;
    dZY1 = -dZoomMargin + dShift - Big;
    dZY2 = 1 + dZoomMargin - dShift + Big;
    dZ = 1 + dZoomMargin + dShift + Big;
}

// Example: with dZoomMargin and dShift 0 and Big 1, the bounds are -1 and 2 on both axes, so the
// centre is (0.5, 0.5).
ZX = 0.5 * (dZX + dZY2);
ZY = 0.5 * (dZY1 + dZ);

if(X1 < dZX){
	if(System.Math.Abs(X1 - ZX) < dEps){
		X1 = ZX;
		if (Y1 < dZY1) {
			Y1 = dZY1;
		} else if (Y1 > dZ) {
			Y1 = dZ;
		}
	} else {
		// Example with that centre: (5, 0.5) gives slope 0 and lands at (2, 0.5), while (5, 5)
		// gives slope 1 and lands at (2, 2).
		dA = (Y1 - ZY) / (X1 - ZX);
		X1 = dZX;
		Y1 = dA * (X1 - ZX) + ZY;
	}
} else if(X1 > dZY2) {
	if(System.Math.Abs(X1 - ZX) < dEps){
		X1 = ZX;
		if (Y1 < dZY1) {
			Y1 = dZY1;
		} else if (Y1 > dZ) {
			Y1 = dZ;
		}
	} else {
		dA = (Y1 - ZY) / (X1 - ZX);
		X1 = dZY2;
		Y1 = dA * (X1 - ZX) + ZY;
	}
}

if(X2 < dZX){
	if(System.Math.Abs(X2 - ZX) < dEps){
		X2 = ZX;
		if (Y2 < dZY1) {
			Y2 = dZY1;
		} else if (Y2 > dZ) {
			Y2 = dZ;
		}
	} else {
		dA = (Y2 - ZY) / (X2 - ZX);
		X2 = dZX;
		Y2 = dA * (X2 - ZX) + ZY;
	}
} else if(X2 > dZY2) {
	if(System.Math.Abs(X2 - ZX) < dEps){
		X2 = ZX;
		if (Y2 < dZY1) {
			Y2 = dZY1;
		} else if (Y2 > dZ) {
			Y2 = dZ;
		}
	} else {
		dA = (Y2 - ZY) / (X2 - ZX);
		X2 = dZY2;
		Y2 = dA * (X2 - ZX) + ZY;
	}
}

// The y pass runs after the x pass. A point moved onto an x edge but still above or below the
// window is pulled again along the same centre ray, using the inverse slope.
if (Y1 < dZY1) {
	if(System.Math.Abs(Y1 - ZY) < dEps){
		Y1 = ZY;
		if (X1 < dZX) {
			X1 = dZX;
		} else if (X1 > dZY2) {
			X1 = dZY2;
		}
	} else {
		dA = (X1 - ZX) / (Y1 - ZY);
		Y1 = dZY1;
		X1 = dA * (Y1 - ZY) + ZX;
	}
} else if (Y1 > dZ) {
	if(System.Math.Abs(Y1 - ZY) < dEps){
		Y1 = ZY;
		if (X1 < dZX) {
			X1 = dZX;
		} else if (X1 > dZY2) {
			X1 = dZY2;
		}
	} else {
		dA = (X1 - ZX) / (Y1 - ZY);
		Y1 = dZ;
		X1 = dA * (Y1 - ZY) + ZX;
	}
}

if (Y2 < dZY1) {
	if(System.Math.Abs(Y2 - ZY) < dEps){
		Y2 = ZY;
		if (X2 < dZX) {
			X2 = dZX;
		} else if (X2 > dZY2) {
			X2 = dZY2;
		}
	} else {
		dA = (X2 - ZX) / (Y2 - ZY);
		Y2 = dZY1;
		X2 = dA * (Y2 - ZY) + ZX;
	}
} else if (Y2 > dZ) {
	if(System.Math.Abs(Y2 - ZY) < dEps){
		Y2 = ZY;
		if (X2 < dZX) {
			X2 = dZX;
		} else if (X2 > dZY2) {
			X2 = dZY2;
		}
	} else {
		dA = (X2 - ZX) / (Y2 - ZY);
		Y2 = dZ;
		X2 = dA * (Y2 - ZY) + ZX;
	}
}

return bC1;
}

/// <summary>
/// Renders the mesh outline into a new black bitmap shown in frm2.pictureBox1; any exception is
/// swallowed.
/// </summary>
public void DrawRenumber()
{
try{
int I1, I1_1, I1_2, I1_3;
double dX5, dX6, dY5, dY6, xmin, xmax, ymin, ymax, dLDummy, Scale, dInit;
float wp = frm2.pictureBox1.Width;

// Elements have 4 corner nodes, or 8 nodes with mid-side nodes when bOrder2nd is set. The arrays
// are 1-based, hence one extra slot.
int dFltAnaSize;
if (!bOrder2nd){
    dFltAnaSize = 4;
} else {
    dFltAnaSize = 8;
}

double[] X1D = new double[dFltAnaSize + 1];
double[] X2D = new double[dFltAnaSize + 1];


frm2.renumbmp = new Bitmap(frm2.pictureBox1.Width, frm1.pictureBox1.Height);
frm2.grfx = System.Drawing.Graphics.FromImage(frm2.renumbmp);
frm2.grfx.Clear(System.Drawing.Color.Black);
frm2.grfx.ResetTransform();
dInit = -dBig;
xmax = dInit;
ymax = dInit;
xmin = dBig;
ymin = dBig;

// The node arrays dXX and dYY are 1-based, indexed 1 to iNP.
for(I1 = 1; I1 <= iNP; I1++)
{
if(xmax < dXX[I1]){
xmax = dXX[I1];
}
if(xmin > dXX[I1]){
xmin = dXX[I1];
}
if(ymax < dYY[I1]){
ymax = dYY[I1];
}
if(ymin > dYY[I1]){
ymin = dYY[I1];
}
}

// The larger extent is scaled to 0.6 of the box width, and the shorter axis is centred by half the
// difference. Example: x 0..10, y 0..5 and width 500 give Scale 30, dX5 0, dY5 2.5 and a
// translation of (100, 25).
dLDummy = System.Math.Max(xmax - xmin, ymax - ymin);
Scale = 0.6 * wp / dLDummy;
dX5 = 0.5 * (dLDummy - (xmax - xmin));
dY5 = 0.5 * (dLDummy - (ymax - ymin));
dX6 = 0.2 * wp - (xmin - dX5) * Scale;
dY6 = 0.2 * wp + (ymin - dY5) * Scale;

frm2.grfx.TranslateTransform((float)dX6, (float)dY6);

System.Drawing.Pen Penw;
Penw = new Pen(System.Drawing.Color.White, 0);
System.Drawing.Brush Brw = new SolidBrush(System.Drawing.Color.Aqua);
System.Drawing.Font fonts1;
fonts1 = new System.Drawing.Font("ＭＳ 明朝", 8F);

// Outline must run before the drawing loop because it rebuilds bInEdge for the current elements.
Outline();

for(I1 = 1; I1 <= iNE; I1++){
for(I1_2 = 1; I1_2 <= dFltAnaSize; I1_2++)
{
X1D[I1_2] = dXX[iINode[I1_2, I1]] * Scale;
// Screen y is flipped by subtracting from 0.6 times the width.
X2D[I1_2] = (0.6 * wp - dYY[iINode[I1_2, I1]] * Scale);
}
for(I1_1 = 1; I1_1 <= 4; I1_1++)
{
if(!bOrder2nd){
I1_2 = I1_1 + 1;
if(I1_2 == 5){
I1_2 = 1;
}
// Only edges not marked as shared with another element are drawn, which leaves the mesh boundary.
if(!bInEdge[I1_1, I1])
{
frm2.grfx.DrawLine(Penw, (float)X1D[I1_1], (float)X2D[I1_1], (float)X1D[I1_2], (float)X2D[I1_2]);
}
}else {
// For second-order elements, the edge from corner I1_1 runs through mid-side node I1_1 + 4 to the
// next corner and is drawn as two lines; corner 4 wraps to corner 1.
I1_2 = I1_1 + 1;
I1_3 = I1_1 + 4;
if(I1_2 == 5){
I1_2 = 1;
}
if(!bInEdge[I1_1, I1])
{
frm2.grfx.DrawLine(Penw, (float)X1D[I1_1], (float)X2D[I1_1], (float)X1D[I1_3], (float)X2D[I1_3]);
frm2.grfx.DrawLine(Penw, (float)X1D[I1_3], (float)X2D[I1_3], (float)X1D[I1_2], (float)X2D[I1_2]);
}
}
}}


// Labels nodes 1, iNP/2 (truncated) and iNP. These labels take their vertical position from
// (dLDummy - y) times Scale rather than from the edge formula.
frm2.grfx.DrawString("1", fonts1, Brw, (float)(dXX[1] * Scale), (float)((dLDummy - dYY[1]) * Scale));
I1 = (int)(iNP/2.0);
frm2.grfx.DrawString(I1.ToString(), fonts1, Brw, (float)(dXX[I1] * Scale), (float)((dLDummy - dYY[I1]) * Scale));
frm2.grfx.DrawString(iNP.ToString(), fonts1, Brw, (float)(dXX[iNP] * Scale), (float)((dLDummy - dYY[iNP]) * Scale));


frm2.pictureBox1.Image = frm2.renumbmp;
frm2.grfx.Dispose();
}catch{}
}

/// <summary>
/// Marks in bInEdge the element edges shared with another element. The first pass records, for
/// every node, each node that follows it around an element and which element that was. The second
/// pass walks each element backwards and flags an edge when a different element already holds the
/// same pair in the other direction.
/// </summary>
public void Outline()
{
int[] iCT;
int[,] iMem1;
int[,] iMem2; 
int I1, I2, I3, I4, MaxMem, OnNode1, OnNode2;


MaxMem = 4;
iMem1 = new int[iNP + 1, MaxMem + 1];
iMem2 = new int[iNP + 1, MaxMem + 1];
// Rows 1 to 8 index the local node at which an edge starts; columns are elements.
bInEdge = new bool[9, iNE + 1];

if(!bOrder2nd){
iCT = new int[iNP + 1];
}else{
iCT = new int[iNP + 1];
}
int dDummy1;
if(!bOrder2nd){
dDummy1 = 4;
}else{
dDummy1 = 8;
}

for(I1 = 1; I1 <= iNE; I1++){
// Forward successor: first order cycles through 1, 2, 3, 4. Second order goes from corner I2 to
// mid-side node I2 + 4, and from each mid-side node to the next corner, with 8 wrapping to 1.
for(I2 = 1; I2 <= dDummy1; I2++){
if(!bOrder2nd){
I3 = I2 + 1;
if(I3 == 5){
I3 = 1;
}
}else{
if(I2 < 5){
I3 = I2 + 4;
}else{
I3 = I2 - 3;
if(I3 == 5){
I3 = 1;
}
}
}
OnNode1 = iINode[I2, I1];
OnNode2 = iINode[I3, I1];
// MaxMem is one column capacity shared by all nodes. When any node's count reaches it, MaxMem
// grows by one and both tables are resized through model.ReDim2i before the new entry is written.
if(iCT[OnNode1] >= MaxMem){
MaxMem = MaxMem + 1;
model.ReDim2i(ref iMem1, iNP + 1, MaxMem, MaxMem + 1);
model.ReDim2i(ref iMem2, iNP + 1, MaxMem, MaxMem + 1);
}
iCT[OnNode1] = iCT[OnNode1] + 1;
iMem1[OnNode1, iCT[OnNode1]] = OnNode2;
iMem2[OnNode1, iCT[OnNode1]] = I1;
}
}


for(I1 = 1; I1 <= iNE; I1++){
for(I2 = 1; I2 <= dDummy1; I2++){
if(!bOrder2nd){
I3 = I2 - 1;
if(I3 == 0){
I3 = 4;
}
}else{
// Backward step: corner I2 goes to its preceding mid-side node (1 to 8, 2 to 5, 3 to 6, 4 to 7),
// and mid-side node I2 goes to corner I2 - 4.
if(I2 < 5){
I3 = I2 + 3;
if(I3 == 4){
I3 = 8;
}
}else{
I3 = I2 - 4;
}
}
OnNode1 = iINode[I2, I1];
OnNode2 = iINode[I3, I1];
for(I4 = 1; I4 <= iCT[OnNode1]; I4++)
{
// The flag goes on I3, the start of this element's edge from I3 to I2, so DrawRenumber can look it
// up by starting node.
if(OnNode2 == iMem1[OnNode1, I4] & iMem2[OnNode1, I4] != I1){
bInEdge[I3, I1] = true;
}

}
}
}

iCT = new int[0];
iMem1 = new int[0, 0];
iMem2 = new int[0, 0]; 


}

}

}
