/*
 * Draws mesh items onto the shared graphics surface frm1.mgrfx: an element's outline, one element
 * side, a tie between two nodes, and geometry lines and arcs with their point markers and optional
 * line numbers. Model coordinates become drawing coordinates by dividing by dWScale, recomputed as
 * dVScale/dZoom on each call, adding dVSXM, and flipping y as 1 minus the scaled value plus dVSYM.
 * Element and tie drawing read node coordinates dXX/dYY through the 1-based tables iINode and
 * iTieNode, using four corner nodes or, when bOrder2nd is set, eight nodes where node i+4 lies
 * between corners i and i+1. Passing Yellow true draws a highlight; otherwise colours come from
 * the display settings, and the background colour is used to erase. Every drawing step sits in an
 * empty catch, so an exception silently ends that step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolarFEM
{
    public partial class MDraw: V
    {
//*************************** DrawElemYK ***************************

    public void DrawElemYK(int k)
    {
        // Element numbers are 1-based, so 0 and anything above iNE are rejected, and nothing is
        // drawn unless edges or solids are being displayed.
        if ((k==0 || k>iNE || (!bDispEdge && !bDispSolid)))
        { return; }
        try {
            int  i,j,n,M;
            double x1,x2,y1,y2,x3,y3;
            // OFFSET is only handed on to bCheckGrf with each segment.
            const double OFFSET=1000;
            // Nine slots let nodes be indexed 1 to 8 directly; slot 0 is left unused.
            double[] X = new double[2+7];
            double[] Y = new double[2+7];
            double x0,y0,x7,y7;

            double W = dWidth(); //*** Output Area Width  ***

            // The pen width scales inversely with the output width W, e.g. dLineSize 2 and W 400
            // give 2*0.99/400 = 0.00495.
            float PenWidth = (float)(dLineSize*0.99/W);
            System.Drawing.Pen colpen4 = new System.Drawing.Pen(System.Drawing.Color.Yellow ,PenWidth);

            //*** Coordinate Transform with View Setting （Positon & Zoom）
            dWScale= dVScale/dZoom;

            //## Check the  2nd Order Elemnt
            if (!bOrder2nd) {M=4;}
            else {M=8;}

            //***** Coordinate Transfrom for Drawing on B-UFF *****
            for(i=1;i<=M;i++)
            {
                // Example: with dVScale 100 and dZoom 2, dWScale is 50, so a node at x=25 maps to
                // 0.5+dVSXM, and y=10 maps to 1-0.2+dVSYM = 0.8+dVSYM.
                X[i]=(dXX[iINode[i,k]]+0)/dWScale+dVSXM;
                Y[i]=(1-(dYY[iINode[i,k]]+0)/dWScale)+dVSYM;
            }

            //***  Element Side Line Drawing ***
            for (i=1;i<=4;i++)
            {
                // Each pass draws side i; for a first-order element it joins corner i to the next
                // corner, wrapping 4 back to 1.
                if (!bOrder2nd)
                {
                    j=i+1;
                    if (j>4) {j=1;}
                    x1=X[i];y1=Y[i];x2=X[j];y2=Y[j];
                    // The endpoints are passed by reference, so the line drawn uses whatever
                    // values bCheckGrf leaves in them.
                    bCheckGrf(OFFSET,ref x1,ref y1,ref x2,ref y2);
                    frm1.mgrfx.DrawLine(colpen4,(float)x1,(float)y1,(float)x2,(float)y2);
                }
                else
                {
                    //***  2nd Oedr Element ******
                    j=i+1;
                    // For a second-order element side i is drawn in two pieces through its midside
                    // node i+4, e.g. side 4 runs 4 to 8 to 1.
                    n=i+4;
                    if (j>4) {j=1;}
                    x1=X[i];y1=Y[i];x2=X[n];y2=Y[n];
                    bCheckGrf(OFFSET,ref x1,ref y1,ref x2,ref y2);
                    frm1.mgrfx.DrawLine(colpen4,(float)x1,(float)y1,(float)x2,(float)y2);
                    x1=X[n];y1=Y[n];x2=X[j];y2=Y[j];
                    bCheckGrf(OFFSET,ref x1,ref y1,ref x2,ref y2);
                    frm1.mgrfx.DrawLine(colpen4,(float)x1,(float)y1,(float)x2,(float)y2);

                }
            }

            //*** Draw N1 Line ****
            if (!bOrder2nd) {
                // A short marker line near node 1: it starts at the midpoint of side 1-2 and ends
                // halfway between that point and the midpoint of the side closing back to node 1.
                x0=0.5*(dXX[iINode[1,k]]+dXX[iINode[2,k]]);
                y0=0.5*(dYY[iINode[1,k]]+dYY[iINode[2,k]]);
                // When node 4 repeats node 1 the element has only three distinct corners, so node
                // 3 is used as the closing neighbour of node 1.
                if (iINode[4,k]==iINode[1,k]) {
                    x3=0.5*(x0+0.5*dXX[iINode[3,k]]+0.5*dXX[iINode[1,k]]);
                    y3=0.5*(y0+0.5*dYY[iINode[3,k]]+0.5*dYY[iINode[1,k]]);
                }
                else {
                    x3=0.5*(x0+0.5*dXX[iINode[4,k]]+0.5*dXX[iINode[1,k]]);
                    y3=0.5*(y0+0.5*dYY[iINode[4,k]]+0.5*dYY[iINode[1,k]]);
                }
                // The marker is converted inline with the same transform and drawn without going
                // through bCheckGrf.
                frm1.mgrfx.DrawLine(colpen4,(float)(x0/dWScale+dVSXM),(float)(1.0-(y0/dWScale)+dVSYM),(float)(x3/dWScale+dVSXM),(float)(1.0-(y3/dWScale)+dVSYM));
            }
            else
            {
                // For second-order elements the marker starts at the midpoint between node 1 and
                // midside node 5 and ends halfway toward the midpoint of nodes 8 and 1, keeping it
                // on the corner-1 quarter.
                x0=0.5*(dXX[iINode[1,k]]+dXX[iINode[5,k]]);
                y0=0.5*(dYY[iINode[1,k]]+dYY[iINode[5,k]]);
                x7=0.5*(x0+0.5*(dXX[iINode[8,k]]+dXX[iINode[1,k]]));
                y7=0.5*(y0+0.5*(dYY[iINode[8,k]]+dYY[iINode[1,k]]));
                frm1.mgrfx.DrawLine(colpen4,(float)(x0/dWScale+dVSXM),(float)(1-(y0/dWScale)+dVSYM),(float)(x7/dWScale+dVSXM),(float)(1-(y7/dWScale)+dVSYM));
            }
        } catch {}
    }

//*************************** DrawEdgeK ***************************
    public void DrawEdgeK(bool Yellow,int k1,int k2)
    {
        // k2 selects side 1 to 4 of element k1; both must be in range, and edges or solids must be
        // displayed.
        if (k1==0 || k1>iNE || (k2==0 || k2>4) || (!bDispEdge && !bDispSolid))
        { return; }
        try {
            int  i,m;
            double W,x1,x2,y1,y2;
            float PenWidth;
            const double OFFSET=1000;
            double[] X = new double[2+7];
            double[] Y = new double[2+7];
            W = dWidth(); //Output Screen Area Width
            PenWidth = (float)(dLineSize*0.99/W);
            System.Drawing.Pen colpen;
            if (Yellow) {
                colpen = new System.Drawing.Pen(System.Drawing.Color.Yellow,PenWidth);
            }
            else if (V.iHeatEdge[k2,k1]==0) {
                // With edge display off the side is drawn in the background colour, so calling
                // this erases it.
                if (bDispEdge) {
                    if (!bHeatOutline) {
                        // In outline mode, interior sides are drawn in the background colour so
                        // that they are erased; over the result plot they are left off.
                        if (V.bInEdge[k2,k1] & bOutline) {
                            if (iPFlag == 2) return;
                            colpen = new System.Drawing.Pen(cVBackColor,PenWidth);
                        }else {
                            colpen= new System.Drawing.Pen(MSColor[iVColorEdge],PenWidth);
                        }
                    }else {
                        colpen = new System.Drawing.Pen(MSColor[iVColorEdge],PenWidth);
                    }
                }else
                    colpen = new System.Drawing.Pen(cVBackColor,PenWidth);
            }else {
                // The nonzero iHeatEdge value indexes column iHeatEdge of iCoeffN, whose row 4
                // gives the MSColor index.
                colpen = new System.Drawing.Pen(MSColor[iCoeffN[4,iHeatEdge[k2,k1]]],PenWidth);
            }
            //***Coordinate Transform with Setting (Position & Zoom)
            dWScale= dVScale/dZoom;

            //***Coordinate Transfrom for Drawing on B-UFF***
            if (!bOrder2nd) {m=4;}
            else {m=8;}
            // All corner (and midside) nodes are transformed although only the two or three on
            // side k2 are used below.
            for(i=1;i<=m;i++)
            {
                X[i]=(dXX[iINode[i,k1]]+0)/dWScale+dVSXM;
                Y[i]=(1-(dYY[iINode[i,k1]]+0)/dWScale)+dVSYM;
            }

            //***Draw Element Edge Line
            if (!bOrder2nd) {
                // Example: k2=4 joins corner 4 to corner 1 because m wraps from 5 back to 1.
                i=k2;
                m=i+1; if (m>4) m=1;
                x1=X[i];y1=Y[i];x2=X[m];y2=Y[m];
                bCheckGrf(OFFSET,ref x1,ref y1,ref x2,ref y2);
                frm1.mgrfx.DrawLine(colpen,(float)x1,(float)y1,(float)x2,(float)y2);
            }
            else {
                i=k2;
                m=i+4;
                x1=X[i];y1=Y[i];x2=X[m];y2=Y[m];
                bCheckGrf(OFFSET,ref x1,ref y1,ref x2,ref y2);
                frm1.mgrfx.DrawLine(colpen,(float)x1,(float)y1,(float)x2,(float)y2);
                // After drawing corner k2 to its midside node, i advances to the next corner,
                // wrapping 5 to 1, for the second half of the side.
                i=i+1;if(i==5)i=1;
                x1=X[m];y1=Y[m];x2=X[i];y2=Y[i];
                bCheckGrf(OFFSET,ref x1,ref y1,ref x2,ref y2);
                frm1.mgrfx.DrawLine(colpen,(float)x1,(float)y1,(float)x2,(float)y2);
            }
        } catch {}
    }

//*************************** DrawTieK ***************************
        public void DrawTieK(bool Yellow,int k)
        {
            // Ties are 1-based up to iNTie and are drawn only when tie display is on and at least
            // one of edges, solids or nodes is shown.
            if (k==0 || k>iNTie || !bDispTie || (!bDispEdge && !bDispSolid && !bDispNode)) {return;}
            try {
                int  i1,i2;
                double W, x1,x2,y1,y2;
                float PenWidth;
                const double OFFSET = 1000;
                W = dWidth(); //Output Area Width
                PenWidth = (float)(dLineSize*0.99/W);
                System.Drawing.Pen colpen;
                if (Yellow) {
                    colpen = new System.Drawing.Pen(System.Drawing.Color.Yellow,PenWidth);
                }else if (bDispTie) {
                    colpen = new System.Drawing.Pen(MSColor[iVColorTie],PenWidth);
                }else {
                    colpen = new System.Drawing.Pen(V.cVBackColor,PenWidth);
                }

                //***Coordinate Transform with Setting (Position & Zoom)
                dWScale = dVScale/dZoom;

                //***Draw Tie Line
                i1 = iTieNode[1,k];
                // A tie is one straight segment between its two node numbers, transformed like
                // element nodes.
                i2 = iTieNode[2,k];
                x1 = dXX[i1]/dWScale+dVSXM;
                y1 = 1-(dYY[i1]/dWScale)+dVSYM;
                x2 = dXX[i2]/dWScale+dVSXM;
                y2 = 1-(dYY[i2]/dWScale)+dVSYM;
                bCheckGrf(OFFSET,ref x1,ref y1,ref x2,ref y2);
                frm1.mgrfx.DrawLine(colpen,(float)x1,(float)y1,(float)x2,(float)y2);
            } catch {}
        }

//*************************** DrawLineK ***************************
    public void DrawLineK(bool Yellow, int k)
    {
        // The early return happens only when line display is off and line k is marked deleted;
        // otherwise a deleted or hidden line is still drawn, in background colour when display is
        // off.
        if (!bDispLine & bLDele[k]) {return;}

// Draw Line
        try {
            double W,x1,y1,x2,y2,xc1,yc1,xc2,yc2;
            W = dWidth(); //Output Area Width
            // Point markers are squares of side PointW centred on the point, e.g. W 500 gives
            // PointOFFSET 0.004 and a 0.008 square.
            double PointOFFSET=(double)2/W;
            double PointW=2*PointOFFSET;

            dWScale=dVScale/dZoom;
            System.Drawing.Pen LPen;
            System.Drawing.Brush LBrush;
            if (Yellow) {
                LPen = new System.Drawing.Pen(System.Drawing.Color.Yellow,0);
                LBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
            }else if (bDispLine) {
                LPen = new System.Drawing.Pen(MSColor[V.iColorLine],0);
                LBrush = new System.Drawing.SolidBrush(MSColor[V.iColorLine]);
            }else {
                LPen = new System.Drawing.Pen(V.cVBackColor,0);
                LBrush = new System.Drawing.SolidBrush(V.cVBackColor);
            }
            x1=dLx1[k];
            y1=dLy1[k];
            x2=dLx2[k];
            y2=dLy2[k];
            // The clipped copies start equal to the raw endpoints and are overwritten by
            // bCheckLine1 and bCheckPoint1.
            xc1=x1;
            yc1=y1;
            xc2=x2;
            yc2=y2;
            //***Draw Line
            if(bCheckLine1(x1,y1,x2,y2,ref xc1,ref yc1,ref xc2,ref yc2))
            {
                // No dWScale division happens here; only the view offsets are added to the values
                // bCheckLine1 returns, and nothing is drawn when it returns false.
                frm1.mgrfx.DrawLine(LPen,(float)(xc1+dVSXM),(float)(yc1+dVSYM),(float)(xc2+dVSXM),(float)(yc2+dVSYM));
            }
            //***Draw Start Point****
            if (bCheckPoint1(x1,y1,ref xc1,ref yc1,PointOFFSET)) {
                frm1.mgrfx.FillRectangle(LBrush,(float)(xc1-PointOFFSET+dVSXM),(float)(yc1-PointOFFSET+dVSYM),(float)PointW,(float)PointW);
            }
            //***Draw End Point***
            if (bCheckPoint1(x2,y2,ref xc2,ref yc2,PointOFFSET)){
                frm1.mgrfx.FillRectangle(LBrush,(float)(xc2-PointOFFSET+dVSXM),(float)(yc2-PointOFFSET+dVSYM),(float)PointW,(float)PointW);
            }
        } catch {}
        // A highlight redraws only the line itself, leaving numbers untouched.
        if (Yellow) {return;}
        //***Draw Line Number？ ****
        try {
            // When numbering is on, every non-deleted line from 1 to iTLN is relabelled, not only
            // line k.
            if (bLineNum & iTLN!=0) {
                int j;
                double W,xc,yc,x2,y2;
                double NS;
                double af;
                double BB;
                W = dWidth(); //Output Area Width
                // Font size NS scales inversely with W; labels are shifted right by dNumOffset
                // font sizes, and BB, ten font sizes, is the margin given to bCheckPoint1.
                NS=1.1*dNumSize/W;
                af = dNumOffset*NS;
                BB = 10*NS;
                System.Drawing.Brush colbrush = new System.Drawing.SolidBrush(MSColor[V.iColorLine]);
                System.Drawing.Font font = new System.Drawing.Font("ＭＳ 明朝",(float)NS);
                for (j=1;j<=iTLN;j++)
                {
                    if (!bLDele[j]) {
                        // Each label is placed at the midpoint of its line.
                        xc=0.5*(dLx1[j]+dLx2[j]);
                        yc=0.5*(dLy1[j]+dLy2[j]);
                        x2=xc;
                        y2=yc;

                        if (bCheckPoint1(xc,yc,ref x2,ref y2,BB)) {
                            DrawStringK(j.ToString(),font, colbrush,(float)(x2+af+dVSXM),(float)(y2+dVSYM));
                        }
                    }
                }
            }
        } catch {}
    }

//*************************** DrawArcK ***************************
    public void DrawArcK(bool Yellow, int k)
    {
        // Same rule as for lines: return only when arc display is off and arc k is deleted.
        if (!bDispArc & bCDele[k]) {return;}

        //***Draw Arc Line****
        try {
            int i,mm,j,jj;
            bool LineE;
            const double OFFSET=1000;
            double W,BB;
            double xc,yc,x1,y1,x2,y2,radx,ang,dtheta;
            double xc2=1;
            double yc2=1;
            W = dWidth(); //Output Area Width
            double PointOFFSET=(double)2/W;
            double PointW=2*PointOFFSET;
            // NX/NY hold up to mm+1 = 181 points from index 1, and XY holds up to 181 polyline
            // vertices, matching the cap of 180 segments.
            double[] NX = new double[2+182];
            double[] NY = new double[2+182];
            System.Drawing.PointF[] XY = new System.Drawing.PointF[181];

            dWScale=dVScale/dZoom;
            LineE = false;
            System.Drawing.Pen ArcPen;
            System.Drawing.Brush ArcBrush;
            if (Yellow) {
                ArcPen = new System.Drawing.Pen(System.Drawing.Color.Yellow,0);
                ArcBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
            }else if (bDispArc) {
                ArcPen = new System.Drawing.Pen(MSColor[V.iColorArc],0);
                ArcBrush = new System.Drawing.SolidBrush(MSColor[V.iColorArc]);
            }else {
                ArcPen = new System.Drawing.Pen(V.cVBackColor,0);
                ArcBrush = new System.Drawing.SolidBrush(V.cVBackColor);
            }
            xc=dCntX[k];
            yc=dCntY[k];
            // The endpoint markers use the absolute radius, while the polyline below uses dRad[k]
            // as stored.
            radx=Math.Abs(dRad[k]);
            x1=xc+(radx)*Math.Cos(dAng1[k]);
            y1=yc+(radx)*Math.Sin(dAng1[k]);
            x2=xc+(radx)*Math.Cos(dAng2[k]);
            y2=yc+(radx)*Math.Sin(dAng2[k]);
            //*** Center Point Draw
            if (bCheckPoint1(xc,yc,ref xc2,ref yc2,PointW)) {
                // The centre is marked with a small cross of half-width PointOFFSET rather than a
                // filled square.
                frm1.mgrfx.DrawLine(ArcPen, (float)(xc2-PointOFFSET+dVSXM),(float)(yc2+dVSYM),(float)(xc2+PointOFFSET+dVSXM),(float)(yc2+dVSYM));
                frm1.mgrfx.DrawLine(ArcPen, (float)(xc2+dVSXM),(float)(yc2-PointOFFSET+dVSYM),(float)(xc2+dVSXM),(float)(yc2+PointOFFSET+dVSYM));
            }
            //*** Start Point Draw
            if (bCheckPoint1(x1,y1,ref xc2,ref yc2,PointOFFSET)) {
                frm1.mgrfx.FillRectangle(ArcBrush,(float)(xc2-PointOFFSET+dVSXM),(float)(yc2-PointOFFSET+dVSYM),(float)PointW,(float)PointW);
            }
            //*** End Point Draw
            if (bCheckPoint1(x2,y2,ref xc2,ref yc2,PointOFFSET)) {
                frm1.mgrfx.FillRectangle(ArcBrush,(float)(xc2-PointOFFSET+dVSXM),(float)(yc2-PointOFFSET+dVSYM),(float)PointW,(float)PointW);
            }
            //*** Decide Number of Dot in Arc and Draw
            if (dAng2[k]-dAng1[k]>0) {
                mm = (int)(Math.Abs(dAng2[k]-dAng1[k])/Math.PI*180.0);
                BB = Math.Abs(dAng2[k]-dAng1[k])*dRad[k]/dWScale;
            }else {
                mm = (int)(Math.Abs(dAng2[k]+2*Math.PI-dAng1[k])/Math.PI*180);
                BB = Math.Abs(dAng2[k]+2*Math.PI-dAng1[k])*dRad[k]/dWScale;
            }
            // mm is clamped to 3..180, then reduced for short on-screen arcs; e.g. a quarter
            // circle gives mm 90, and with dRad 10 and dWScale 200, BB is about 0.0785, under 0.2,
            // so mm becomes 60.
            if (mm<3){mm=3;}
            if (mm>180){mm=180;}
            if (BB<0.02) {
                if (mm>8){mm=8;}
            }else if (BB<0.2) {
                if (mm>60){mm=60;}
            }
            // dtheta uses the same wrap rule, so mm steps of dtheta cover the whole sweep.
            if(dAng2[k]>dAng1[k]) { dtheta=(dAng2[k]-dAng1[k])/mm;
            }else { dtheta=(dAng2[k]+(2*Math.PI)-dAng1[k])/mm;
            }
            for (i=1;i<=mm;i++)
            {
                ang=dAng1[k]+dtheta*(i-1);
                NX[i]=dCntX[k]+dRad[k]*Math.Cos(ang);
                NY[i]=dCntY[k]+dRad[k]*Math.Sin(ang);
            }
            // The last point is computed directly at dAng2 so the arc ends exactly on its end
            // angle despite rounding in dtheta.
            NX[mm+1]=dCntX[k]+dRad[k]*Math.Cos(dAng2[k]);
            NY[mm+1]=dCntY[k]+dRad[k]*Math.Sin(dAng2[k]);
            //***Coordinate Transform with Setting (Position & Zoom)
            jj=1;
            j=0;
            LineE = false;
            // Segments for which bCheckGrf returns false are gathered as one run of polyline
            // vertices; a true result closes the pending run and draws it with DrawLines.
            for (i=1;i<=mm;i++)
            {
                x1=NX[i]/dWScale+dVSXM;
                y1=1-(NY[i]/dWScale)+dVSYM;
                x2=NX[i+1]/dWScale+dVSXM;
                y2=1-(NY[i+1]/dWScale)+dVSYM;
                //***Draw Arc Dot by Dot
                if(!bCheckGrf(OFFSET,ref x1,ref y1,ref x2,ref y2))
                {
                    // jj counts runs started; once more than four, the next false result stops the
                    // drawing.
                    if (jj>4) {
                        break;
                    }else {
                        XY[j].X = (float)x1;
                        XY[j].Y = (float)y1;
                        j=j+1;
                        // Capping j at mm keeps the next write inside XY.
                        if (j>mm){j=mm;}
                        LineE = true;
                    }
                }
                else if(LineE)
                {
                    // The closing run takes the current segment's end point as its last vertex,
                    // and that point becomes vertex 0 of the next run.
                    XY[j].X = (float)x2;
                    XY[j].Y = (float)y2;
                    System.Drawing.PointF[] pts = new System.Drawing.PointF[j+1];
                    Array.Copy(XY,pts,j+1);
                    frm1.mgrfx.DrawLines(ArcPen,pts);
                    XY[0].X = (float)x2;
                    XY[0].Y = (float)y2;
                    j=1;
                    jj=jj+1;
                    LineE = false;
                }
            }
            // A run still open when the segments end is drawn with the final end point, the point
            // at dAng2.
            if (LineE)
            {
                XY[j].X = (float)x2;
                XY[j].Y = (float)y2;
                System.Drawing.PointF[] pts = new System.Drawing.PointF[j+1];
                Array.Copy(XY,pts,j+1);
                frm1.mgrfx.DrawLines(ArcPen,pts);
            }
        } catch {}
    }


    }
}
