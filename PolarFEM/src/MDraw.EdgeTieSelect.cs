/*
 * Turns clicks, box drags and Ctrl polygon regions on the model picture into selections of element
 * edges and of ties. The edge selection is kept as 1-based parallel lists iEdgeSet1 (element) and
 * iEdgeSet2 (side 1..4) with count iNEdgeSet; the tie selection is kept as iTieSet with count
 * iNTieSet. Both methods map the mouse point and the drag start dMPointX1/dMPointY1 into scaled
 * world coordinates and test segments against node coordinates dXX/dYY. Each change is drawn
 * through DrawEdgeK or DrawTieK, then the element list window's selection is rebuilt from the
 * lists. Shift removes instead of adding, and a right click undoes the latest entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PolarFEM
{
	public partial class MDraw: V
	{
		/// <summary>
		/// Returns addstatus, which is false when edges and solids are both hidden, when a click
		/// hits no edge, or when a drag changes nothing; any exception also gives false.
		/// </summary>
		public bool bEdgeSelect(MouseEventArgs e)
		{
			bool addstatus=true;
			try{
				bool flag=true;
				int j,all,ea,eb,i,add,cm,ep,np,k,p1,p2,p3,num_eb;
				int max_loop=1;
				int edge1=0;
				int edge2=0;
				int n1=0;
				double minlength,x1,y1,xm1,ym1,minx,maxx,miny,maxy,cx,cy,dist,vy;
				double magnif=dWidth()/628*1.2/(1+2*dZoomMargin);

				// flag is false only in mode 53 without heat outline, and then segments marked in
				// bInEdge can be picked as well; otherwise those segments are skipped in every
				// branch.
				if(iMFlag==53 & bHeatOutline==false){
					flag=false;
				}
				else{
					flag=true;
					
				}

				// Second-order elements split each side into two segments through its midside
				// node, so 8 segments are tested per element instead of 4.
				if(bOrder2nd==false){
					num_eb=4;
				}
				else{
					num_eb=8;
				}
				
				// dWScale is recomputed from the current zoom so that picks match what is drawn; y
				// is taken as 1 minus the normalized value, the inverse of the
				// iWtoMY(1-dYY/dWScale) projection used below.
				dWScale=dVScale/dZoom;
				xm1=(double)dMtoWX(e.X)*dWScale;
				ym1=(1-(double)dMtoWY(e.Y))*dWScale;

				x1=(double)dMtoWX(dMPointX1)*dWScale;
				y1=(1-(double)dMtoWY(dMPointY1))*dWScale;

				// The box bounds from the drag start and the current point are used only by the
				// drag branch.
				minx=(double)System.Math.Min(xm1,x1);
				maxx=(double)System.Math.Max(xm1,x1);
				miny=(double)System.Math.Min(ym1,y1);
				maxy=(double)System.Math.Max(ym1,y1);

				if(e.Button==System.Windows.Forms.MouseButtons.Left){
					// With nothing drawn to pick from, the polygon region is reset and the call
					// reports no change.
					if(bDispEdge==false & bDispSolid==false){
						iNReg=1;
						fRegPoint=new PointF[1];
						frm1.pictureBox1.Image=frm1.modelbmp;

						return(false);
					}

					if(bMouseDrag==false){
						
						// Ctrl with more than two region points goes to the polygon branch; every
						// other left click is a single nearest-edge pick.
						if((System.Windows.Forms.Control.ModifierKeys==System.Windows.Forms.Keys.Control & iNReg>2)==false){
							// bAddEdge maps [side, element] to the 1-based position of that edge
							// in the list, or 0 when it is not selected; row 0 is unused, and the
							// table is rebuilt on each call from the current list.
							int[,] bAddEdge=new int[5,iNE+1];
							for(j=1;j<=iNEdgeSet;j++){
								bAddEdge[iEdgeSet2[j],iEdgeSet1[j]]=j;
							}

							// Here the pick runs twice; the edge added by the first pass is then
							// marked in bAddEdge, so without Shift the second pass picks the
							// nearest remaining unselected segment.
							if(iMFlag==53 & bHeatOutline==false){
								max_loop=2;
							}

							for(ep=1;ep<=max_loop;ep++){
								minlength=(double)dBig;
								ea=0;
								eb=0;
								for(j=1;j<=iNE;j++){
									for(i=1;i<=num_eb;i++){
										if(!(flag & bInEdge[i,j])){
											
											// k folds segment index 5..8 back onto side 1..4 so
											// that both halves of a second-order side share one
											// bAddEdge entry.
											if(i<5){
												k=i;
											}
											else{
												k=i-4;
											}
									
											// Without Shift only unselected sides are candidates;
											// with Shift only selected ones, so a Shift-click
											// removes a side and never adds one.
											if(!(bAddEdge[k,j]!=0 & System.Windows.Forms.Control.ModifierKeys!=System.Windows.Forms.Keys.Shift) &
												!(bAddEdge[k,j]==0 & System.Windows.Forms.Control.ModifierKeys==System.Windows.Forms.Keys.Shift)){


												// Worked cases: first order i=4 gives add=1, the
												// closing side; second order i=2 gives add=6 (corner
												// 2 to its midside), i=6 gives add=3 (midside to
												// corner 3), and i=8 gives add=5, wrapped to 1.
												if(bOrder2nd==false){
													add=i+1;
													if(add==5){add=1;}
												}
												else{
													if(i<5){
														add=i+4;
													}
													else{
														add=i-3;
														if(add==5){add=1;}
													}
												}

												p1=iINode[i,j];
												p2=iINode[add,j];
												cx=0.5*(dXX[p1]+dXX[p2]);
												cy=0.5*(dYY[p1]+dYY[p2]);
												dist=System.Math.Pow(System.Math.Pow(cx-xm1,2)+System.Math.Pow(cy-ym1,2),0.5);
												vy=0.5*System.Math.Pow(System.Math.Pow(dXX[p1]-dXX[p2],2)+System.Math.Pow(dYY[p1]-dYY[p2],2),0.5);
													
												// The mouse counts only inside the circle whose
												// diameter is the segment, which excludes points
												// past its ends; dist then becomes the cross product
												// over the length, times 2, i.e. twice the
												// perpendicular distance.
												if(dist<=vy){
													dist=2*System.Math.Abs((dXX[p2]-dXX[p1])*(ym1-dYY[p1])-(xm1-dXX[p1])*(dYY[p2]-dYY[p1]))/System.Math.Pow(System.Math.Pow(dXX[p2]-dXX[p1],2)+System.Math.Pow(dYY[p2]-dYY[p1],2),0.5);
													if(minlength>dist){
														minlength=dist;
														ea=j;
														eb=i;
														if(eb>4){
															eb=eb-4;
														}
													}
												}	
											}
										}
									}
								}

								// The tolerance shrinks as the view widens; for example
								// dWidth()=628 with dZoomMargin=0.1 gives magnif=1, so the doubled
								// distance over dWScale must be at most 0.025.
								if((System.Math.Abs(minlength/dWScale)>0.025/magnif)|(ea==0)){
									
									addstatus=false;
								}
								else{
									// The edge is appended first and dropped again if an earlier
									// entry already holds it, so a repeated click leaves the list
									// and drawing unchanged.
									if(System.Windows.Forms.Control.ModifierKeys!=System.Windows.Forms.Keys.Shift){
										iNEdgeSet+=1;
										iEdgeSet1[iNEdgeSet]=ea;
										iEdgeSet2[iNEdgeSet]=eb;

										bool exist=false;
										for(j=1;j<=iNEdgeSet-1;j++){
											if(iEdgeSet1[j]==ea & iEdgeSet2[j]==eb){
												iNEdgeSet--;
												exist=true;
												break;
											}
										}
										if(exist==false){
											bAddEdge[eb,ea]=iNEdgeSet;

											DrawEdgeK(true,ea,eb);
										}
									}
									else{
										// The matching entry is removed by shifting later entries
										// down one slot and zeroing the freed last slot; only the
										// first match is removed.
										if(System.Windows.Forms.Control.ModifierKeys==System.Windows.Forms.Keys.Shift){
											all=iNEdgeSet;
										
											for(j=1;j<=all;j++){
												if(iEdgeSet1[j]==ea & iEdgeSet2[j]==eb){
													cm=j;
													for(i=cm;i<=all-1;i++){
														iEdgeSet1[i]=iEdgeSet1[i+1];
														iEdgeSet2[i]=iEdgeSet2[i+1];
													}
													iEdgeSet1[all]=0;
													iEdgeSet2[all]=0;

													iNEdgeSet--;

													bAddEdge[eb,ea]=0;
													DrawEdgeK(false,ea,eb);
													break;
												}
											}
										}
									}				
								}
								
							}
						}
						else{
							// Polygon selection: the region has been painted into selectbmp, and a
							// pixel counts as inside when its red channel is 255.
							model.WaitCursor(true);
							Application.DoEvents();
							
							int[,] bAddEdge=new int[5,iNE+1];
							for(j=1;j<=iNEdgeSet;j++){
								bAddEdge[iEdgeSet2[j],iEdgeSet1[j]]=j;
							}

							// Projected points outside the picture box are skipped, so sides off
							// screen are never region-selected.
							int bmw=frm1.pictureBox1.Width;
							int bmh=frm1.pictureBox1.Height;
							Point[] point=new Point[3];

							for(j=1;j<=iNE;j++){
								// Only sides 1..4 are iterated; in second order the midside node
								// i+4 must also fall inside the region.
								for(i=1;i<=4;i++){
									if(!(flag & bInEdge[i,j])){
										if(bOrder2nd==false){
											add=i+1;
											if(add==5){add=1;}
											p1=iINode[i,j];
											p2=iINode[add,j];
											point[0].X=(int)iWtoMX(dXX[p1]/dWScale);
											point[0].Y=(int)iWtoMY(1-dYY[p1]/dWScale);
											point[1].X=(int)iWtoMX(dXX[p2]/dWScale);
											point[1].Y=(int)iWtoMY(1-dYY[p2]/dWScale);
									
											if(point[0].X>=0 & point[0].X<=bmw-1 &
												point[0].Y>=0 & point[0].Y<=bmh-1 &
												point[1].X>=0 & point[1].X<=bmw-1 &
												point[1].Y>=0 & point[1].Y<=bmh-1
												){

												// A failing GetPixel call is ignored and that side
												// is simply not selected.
												try{
													Color col=frm1.selectbmp.GetPixel(point[0].X,point[0].Y);
													if(col.R==255 & frm1.selectbmp.GetPixel(point[1].X,point[1].Y).R==255 &
														bAddEdge[i,j]==0){
														iNEdgeSet+=1;
														iEdgeSet1[iNEdgeSet]=j;
														iEdgeSet2[iNEdgeSet]=i;
														bAddEdge[i,j]=iNEdgeSet;
														
														DrawEdgeK(true,j,i);
													}
												}
												catch{
												}
											}	
										}
										else{
											p1=iINode[i,j];
											add=i+4;
											p2=iINode[add,j];
											add=i+1;
											if(add==5){add=1;}
											p3=iINode[add,j];
											point[0].X=(int)iWtoMX(dXX[p1]/dWScale);
											point[0].Y=(int)iWtoMY(1-dYY[p1]/dWScale);
											point[1].X=(int)iWtoMX(dXX[p2]/dWScale);
											point[1].Y=(int)iWtoMY(1-dYY[p2]/dWScale);
											point[2].X=(int)iWtoMX(dXX[p3]/dWScale);
											point[2].Y=(int)iWtoMY(1-dYY[p3]/dWScale);
									
											if(point[0].X>=0 & point[0].X<=bmw-1 &
												point[0].Y>=0 & point[0].Y<=bmh-1 &
												point[1].X>=0 & point[1].X<=bmw-1 &
												point[1].Y>=0 & point[1].Y<=bmh-1 &
												point[2].X>=0 & point[2].X<=bmw-1 &
												point[2].Y>=0 & point[2].Y<=bmh-1
												){

												try{
													Color col=frm1.selectbmp.GetPixel(point[0].X,point[0].Y);
													if(col.R==255 & frm1.selectbmp.GetPixel(point[1].X,point[1].Y).R==255 &
														frm1.selectbmp.GetPixel(point[2].X,point[2].Y).R==255  &	
														bAddEdge[i,j]==0){
														iNEdgeSet+=1;
														iEdgeSet1[iNEdgeSet]=j;
														iEdgeSet2[iNEdgeSet]=i;
														bAddEdge[i,j]=iNEdgeSet;
														
														DrawEdgeK(true,j,i);
													}
												}
												catch{
												}
											}	
										}
									}
								}
							}
							model.WaitCursor(false);
							// After a region pick the stored polygon is cleared so that the next
							// click starts a new region.
							iNReg=1;
							fRegPoint=new PointF[1];
							
						}
						
					}
					else if(bMouseDrag){
						// addstatus stays false unless at least one side is added or removed by
						// the box.
						addstatus=false;
						model.WaitCursor(true);
						Application.DoEvents();

						int[,] bAddEdge=new int[5,iNE+1];
						for(j=1;j<=iNEdgeSet;j++){
							bAddEdge[iEdgeSet2[j],iEdgeSet1[j]]=j;
						}

						for(j=1;j<=iNE;j++){
							for(i=1;i<=4;i++){
								if(!(flag & bInEdge[i,j])){
									if(System.Windows.Forms.Control.ModifierKeys!=System.Windows.Forms.Keys.Shift){
										if(bOrder2nd==false){
											add=i+1;
											if(add==5){add=1;}
											p1=iINode[i,j];
											p2=iINode[add,j];
									
											// Every node of the side must lie strictly inside the
											// box; a node on its border does not count.
											if(dXX[p1]>minx & dXX[p1]<maxx & dYY[p1]>miny & dYY[p1]<maxy &
												dXX[p2]>minx & dXX[p2]<maxx & dYY[p2]>miny & dYY[p2]<maxy &
												bAddEdge[i,j]==0){
												iNEdgeSet+=1;
												iEdgeSet1[iNEdgeSet]=j;
												iEdgeSet2[iNEdgeSet]=i;
												bAddEdge[i,j]=iNEdgeSet;
											
												DrawEdgeK(true,j,i);
												addstatus=true;
											}
										}
										else{
											p1=iINode[i,j];
											add=i+4;
											p2=iINode[add,j];
											add=i+1;
											if(add==5){add=1;}
											p3=iINode[add,j];
									
											if(dXX[p1]>minx & dXX[p1]<maxx & dYY[p1]>miny & dYY[p1]<maxy &
												dXX[p2]>minx & dXX[p2]<maxx & dYY[p2]>miny & dYY[p2]<maxy &
												dXX[p3]>minx & dXX[p3]<maxx & dYY[p3]>miny & dYY[p3]<maxy &
												bAddEdge[i,j]==0){
												iNEdgeSet+=1;
												iEdgeSet1[iNEdgeSet]=j;
												iEdgeSet2[iNEdgeSet]=i;
												bAddEdge[i,j]=iNEdgeSet;
											
												DrawEdgeK(true,j,i);
												addstatus=true;
											}
										}
									}
									else if(System.Windows.Forms.Control.ModifierKeys==System.Windows.Forms.Keys.Shift){
										if(bOrder2nd==false){
											add=i+1;
											if(add==5){add=1;}
											p1=iINode[i,j];
											p2=iINode[add,j];
									
											if(dXX[p1]>minx & dXX[p1]<maxx & dYY[p1]>miny & dYY[p1]<maxy &
												dXX[p2]>minx & dXX[p2]<maxx & dYY[p2]>miny & dYY[p2]<maxy &
												bAddEdge[i,j]!=0){
												// Removal shifts later entries down and rewrites
												// their bAddEdge positions, so further removals in
												// the same drag still find the right slot. For
												// example, removing entry 2 of 4 moves entries 3 and
												// 4 to slots 2 and 3, zeroes slot 4 and leaves a
												// count of 3.
												DrawEdgeK(false,j,i);

												all=iNEdgeSet;
												n1=bAddEdge[i,j];
												for(k=n1;k<=all-1;k++){
													iEdgeSet1[k]=iEdgeSet1[k+1];
													iEdgeSet2[k]=iEdgeSet2[k+1];

													bAddEdge[iEdgeSet2[k],iEdgeSet1[k]]=k;
												}
												iEdgeSet1[all]=0;
												iEdgeSet2[all]=0;

												iNEdgeSet--;
												addstatus=true;

											}
										}
										else{
											p1=iINode[i,j];
											add=i+4;
											p2=iINode[add,j];
											add=i+1;
											if(add==5){add=1;}
											p3=iINode[add,j];
									
											if(dXX[p1]>minx & dXX[p1]<maxx & dYY[p1]>miny & dYY[p1]<maxy &
												dXX[p2]>minx & dXX[p2]<maxx & dYY[p2]>miny & dYY[p2]<maxy &
												dXX[p3]>minx & dXX[p3]<maxx & dYY[p3]>miny & dYY[p3]<maxy &
												bAddEdge[i,j]!=0){
												DrawEdgeK(false,j,i);

												all=iNEdgeSet;
												n1=bAddEdge[i,j];
												for(k=n1;k<=all-1;k++){
													iEdgeSet1[k]=iEdgeSet1[k+1];
													iEdgeSet2[k]=iEdgeSet2[k+1];

													bAddEdge[iEdgeSet2[k],iEdgeSet1[k]]=k;
												}
												iEdgeSet1[all]=0;
												iEdgeSet2[all]=0;

												iNEdgeSet--;
												addstatus=true;

											}
										}
									}
								}
							}
						}
						model.WaitCursor(false);
					}
				}
				else if(e.Button==System.Windows.Forms.MouseButtons.Right){

					// Right click undoes the most recent entry; in outline mode nothing is erased
					// piecewise and the view is redrawn whole by RefreshDraw.
					if(bOutline==true){
						// With an empty list this reads slot 0 and makes iNEdgeSet -1, which the
						// mode's MFlag handler takes as the end of the mode.
						edge1=iEdgeSet1[iNEdgeSet];
						edge2=iEdgeSet2[iNEdgeSet];
					
						iEdgeSet1[iNEdgeSet]=0;
						iEdgeSet2[iNEdgeSet]=0;
						iNEdgeSet--;

						// In mode 53 the first other entry whose corner nodes match the undone
						// side in either direction is removed too; at most one such entry goes,
						// and it is found through corners only, with midside nodes ignored.
						if(iMFlag==53){
							p1=iINode[edge2,edge1];
							add=edge2+1;
							if(add>4){
								add=1;
							}
							p2=iINode[add,edge1];

							for(k=1;k<=iNEdgeSet;k++){
								edge1=iEdgeSet1[k];
								edge2=iEdgeSet2[k];
								add=edge2+1;
								
								if(add>4){
									add=1;
								}
								if((iINode[edge2,edge1]==p1 & iINode[add,edge1]==p2) |
									(iINode[edge2,edge1]==p2 & iINode[add,edge1]==p1)){
									for(i=k;i<=iNEdgeSet-1;i++){
										iEdgeSet1[i]=iEdgeSet1[i+1];
										iEdgeSet2[i]=iEdgeSet2[i+1];
										iEdgeSet1[i+1]=0;
										iEdgeSet2[i+1]=0;
									}
									iNEdgeSet--;
									break;
								}
							}
						}
						RefreshDraw();
					}
					else{
						edge1=iEdgeSet1[iNEdgeSet];
						edge2=iEdgeSet2[iNEdgeSet];
						// Outside outline mode the undone side and any matching mode-53 side are
						// erased one by one with DrawEdgeK(false, ...).
						DrawEdgeK(false,edge1,edge2);
					
						iEdgeSet1[iNEdgeSet]=0;
						iEdgeSet2[iNEdgeSet]=0;
						iNEdgeSet--;

						if(iMFlag==53){
							p1=iINode[edge2,edge1];
							add=edge2+1;
							if(add>4){
								add=1;
							}
							p2=iINode[add,edge1];

							for(k=1;k<=iNEdgeSet;k++){
								edge1=iEdgeSet1[k];
								edge2=iEdgeSet2[k];
								add=edge2+1;
								
								if(add>4){
									add=1;
								}
								if((iINode[edge2,edge1]==p1 & iINode[add,edge1]==p2) |
									(iINode[edge2,edge1]==p2 & iINode[add,edge1]==p1)){
									DrawEdgeK(false,edge1,edge2);
									for(i=k;i<=iNEdgeSet-1;i++){
										iEdgeSet1[i]=iEdgeSet1[i+1];
										iEdgeSet2[i]=iEdgeSet2[i+1];
										iEdgeSet1[i+1]=0;
										iEdgeSet2[i+1]=0;
									}
									iNEdgeSet--;
									break;
								}
							}
						}
					}

					addstatus=true;
				}

				// The list window's selection is rebuilt from the edge list; bSelectList1 is held
				// true while selections are set from code and is cleared again on failure.
				if(bShowEList==true){
					model.WaitCursor(true);

					try{
						if((iMFlag==53 | iMFlag==55 | iMFlag==93) & iElemList==5){
							bSelectList1=true;
							frm7.listBox1.BeginUpdate();
							all=frm7.listBox1.Items.Count;
							frm7.listBox1.ClearSelected();

							for(j=1;j<=iNEdgeSet;j++){
								for(i=0;i<=all-1;i++){
									// Each item is expected to begin with an 8-character element
									// number followed by an 8-character side number; an item that
									// does not parse ends the whole resync through the catch.
									ep=int.Parse(frm7.listBox1.Items[i].ToString().Substring(0,8));
									np=int.Parse(frm7.listBox1.Items[i].ToString().Substring(8,8));
									if(iEdgeSet1[j]==ep & iEdgeSet2[j]==np){
										frm7.listBox1.SetSelected(i,true);
										break;
									}
								}
							}
							frm7.listBox1.EndUpdate();
							bSelectList1=false;
						}
					}
					catch{
						bSelectList1=false;
					}
					
					model.WaitCursor(false);
				}

				// The picture box is pointed back at modelbmp, dropping whatever preview image was
				// shown during the mouse action.
				frm1.pictureBox1.Image=frm1.modelbmp;

				return(addstatus);
			}
			catch{
				return(false);
			}
		}
		/// <summary>
		/// Same scheme as bEdgeSelect for ties, each tie being the segment between nodes
		/// iTieNode[1,j] and iTieNode[2,j]; returns false when nothing is picked or changed, or on
		/// an exception.
		/// </summary>
		public bool bTieSelect(MouseEventArgs e)
		{
			bool addstatus=true;

			try{
				int j,all,cm,sj,n1;
				double minlength,x1,y1,xm1,ym1,xside,yside,minx,maxx,miny,maxy,cx,cy,dist,vy;
				double magnif=dWidth()/628*1.2/(1+2*dZoomMargin);

				dWScale=dVScale/dZoom;
				xm1=(double)dMtoWX(e.X)*dWScale;
				ym1=(1-(double)dMtoWY(e.Y))*dWScale;

				x1=(double)dMtoWX(dMPointX1)*dWScale;
				y1=(1-(double)dMtoWY(dMPointY1))*dWScale;

				xside=(double)System.Math.Min(xm1,x1);
				minx=xside;
				xside=(double)System.Math.Max(xm1,x1);
				maxx=xside;
				yside=(double)System.Math.Min(ym1,y1);
				miny=yside;
				yside=(double)System.Math.Max(ym1,y1);
				maxy=yside;

				if(e.Button==System.Windows.Forms.MouseButtons.Left){

					// Ties must be shown, and at least one of edges, solids or nodes must be
					// shown, for any left-button selection.
					if(bDispTie==false | (bDispEdge==false & bDispSolid==false & bDispNode==false)){
						iNReg=1;
						fRegPoint=new PointF[1];
						frm1.pictureBox1.Image=frm1.modelbmp;
					
						return(false);
					}

					if(bMouseDrag==false){
						if((System.Windows.Forms.Control.ModifierKeys==System.Windows.Forms.Keys.Control & iNReg>2)==false){

							minlength=(double)dBig;
							cm=0;

							// bAddTie maps a tie number to its 1-based position in iTieSet, or 0
							// when that tie is not selected.
							int[] bAddTie=new int[iNTie+1];
							for(j=1;j<=iNTieSet;j++){
								bAddTie[iTieSet[j]]=j;
							}

							// As with edges, Shift restricts candidates to selected ties and its
							// absence to unselected ones.
							for(j=1;j<=iNTie;j++){
								if(!(bAddTie[j]!=0 & System.Windows.Forms.Control.ModifierKeys!=System.Windows.Forms.Keys.Shift) &
									!(bAddTie[j]==0 & System.Windows.Forms.Control.ModifierKeys==System.Windows.Forms.Keys.Shift)){

									n1=iTieNode[1,j];
									sj=iTieNode[2,j];
									cx=0.5*(dXX[n1]+dXX[sj]);
									cy=0.5*(dYY[n1]+dYY[sj]);
									dist=System.Math.Pow(System.Math.Pow(cx-xm1,2)+System.Math.Pow(cy-ym1,2),0.5);
									vy=0.5*System.Math.Pow(System.Math.Pow(dXX[n1]-dXX[sj],2)+System.Math.Pow(dYY[n1]-dYY[sj],2),0.5);

									// This uses the same circle test and doubled perpendicular
									// distance as the edge pick, with the closest tie kept in cm.
									if(dist<=vy){
										dist=2*System.Math.Abs((dXX[sj]-dXX[n1])*(ym1-dYY[n1])-(xm1-dXX[n1])*(dYY[sj]-dYY[n1]))/System.Math.Pow(System.Math.Pow(dXX[sj]-dXX[n1],2)+System.Math.Pow(dYY[sj]-dYY[n1],2),0.5);
										if(minlength>dist){
											minlength=dist;
											cm=j;
										}
									}
								}
							}

							// A miss returns at once, skipping the list resync and the image reset
							// at the end.
							if((System.Math.Abs(minlength/dWScale)>0.025/magnif)|(cm==0)){
								return false;
							}
							else{
								// Append, then undo the append if the tie is already listed, so
								// duplicates are never stored.
								if(System.Windows.Forms.Control.ModifierKeys!=System.Windows.Forms.Keys.Shift){
									iNTieSet++;
									iTieSet[iNTieSet]=cm;

									bool exist=false;
									for(j=1;j<=iNTieSet-1;j++){
										if(iTieSet[j]==cm){
											iNTieSet--;
											exist=true;
											break;
										}
									}

									if(exist==false){
										DrawTieK(true,cm);
									}
								}
								
								else if(System.Windows.Forms.Control.ModifierKeys==System.Windows.Forms.Keys.Shift){

									// The inner loop reuses j; the break after it leaves the outer
									// search once the single match has been removed.
									all=iNTieSet;
									for(j=1;j<=all;j++){
										if(iTieSet[j]==cm){
											sj=j;
											for(j=sj;j<=all-1;j++){
												iTieSet[j]=iTieSet[j+1];
											}
											iTieSet[all]=0;
											iNTieSet--;

											DrawTieK(false,cm);
											break;
										}
									}

									// All remaining ties are redrawn, since erasing one may have
									// cleared pixels that other ties share.
									for(j=1;j<=iNTieSet;j++){
										DrawTieK(true,iTieSet[j]);
									}

								}				

								
							}
						}
						else{
							model.WaitCursor(true);
							Application.DoEvents();

							int[] bAddTie=new int[iNTie+1];
							for(j=1;j<=iNTieSet;j++){
								bAddTie[iTieSet[j]]=j;
							}

							int bmw=frm1.pictureBox1.Width;
							int bmh=frm1.pictureBox1.Height;
							Point[] point=new Point[3];

							// A tie is region-selected only when both end nodes project inside the
							// picture box and onto red pixels of selectbmp.
							for(j=1;j<=iNTie;j++){
								n1=iTieNode[1,j];
								sj=iTieNode[2,j];

								point[0].X=(int)iWtoMX(dXX[n1]/dWScale);
								point[0].Y=(int)iWtoMY(1-dYY[n1]/dWScale);
								point[1].X=(int)iWtoMX(dXX[sj]/dWScale);
								point[1].Y=(int)iWtoMY(1-dYY[sj]/dWScale);
								
								if(point[0].X>=0 & point[0].X<=bmw-1 &
									point[0].Y>=0 & point[0].Y<=bmh-1 &
									point[1].X>=0 & point[1].X<=bmw-1 &
									point[1].Y>=0 & point[1].Y<=bmh-1
									){

									try{
										Color col=frm1.selectbmp.GetPixel(point[0].X,point[0].Y);
										if(col.R==255 & frm1.selectbmp.GetPixel(point[1].X,point[1].Y).R==255 &
											bAddTie[j]==0){
											iNTieSet++;
											iTieSet[iNTieSet]=j;
											bAddTie[j]=iNTieSet;
														
											DrawTieK(true,j);
										}
									}
									catch{
									}
								}	
							}
							model.WaitCursor(false);
							iNReg=1;
							fRegPoint=new PointF[1];

						}
					}
					else if(bMouseDrag){
						addstatus=false;
						model.WaitCursor(true);
						Application.DoEvents();

						int[] bAddTie=new int[iNTie+1];
						for(j=1;j<=iNTieSet;j++){
							bAddTie[iTieSet[j]]=j;
						}

						for(j=1;j<=iNTie;j++){
							if(System.Windows.Forms.Control.ModifierKeys!=System.Windows.Forms.Keys.Shift){
								n1=iTieNode[1,j];
								sj=iTieNode[2,j];

								// Box add needs both end nodes strictly inside the box, and the
								// tie must not already be selected.
								if(dXX[n1]>minx & dXX[n1]<maxx & dYY[n1]>miny & dYY[n1]<maxy &
									dXX[sj]>minx & dXX[sj]<maxx & dYY[sj]>miny & dYY[sj]<maxy &
									bAddTie[j]==0){
									iNTieSet++;
									iTieSet[iNTieSet]=j;
									bAddTie[j]=iNTieSet;
								
									DrawTieK(true,j);
									addstatus=true;
								}
							}
							else if(System.Windows.Forms.Control.ModifierKeys==System.Windows.Forms.Keys.Shift){

								n1=iTieNode[1,j];
								sj=iTieNode[2,j];

								if(dXX[n1]>minx & dXX[n1]<maxx & dYY[n1]>miny & dYY[n1]<maxy &
									dXX[sj]>minx & dXX[sj]<maxx & dYY[sj]>miny & dYY[sj]<maxy &
									bAddTie[j]!=0){
								
									// Box removal erases the tie, closes the gap in iTieSet while
									// updating bAddTie positions, and redraws the remaining ties
									// after each removal.
									DrawTieK(false,j);

									all=iNTieSet;
									cm=bAddTie[j];
									for(int k=cm;k<=all-1;k++){
										iTieSet[k]=iTieSet[k+1];
										bAddTie[iTieSet[k]]=k;
									}
									iTieSet[all]=0;
									iNTieSet--;
									addstatus=true;
									for(int k=1;k<=iNTieSet;k++){
										DrawTieK(true,iTieSet[k]);
									}
								}
							}
						}
						
						model.WaitCursor(false);
					}
				}
				else if(e.Button==System.Windows.Forms.MouseButtons.Right){

					// Right click removes and erases the latest tie when one exists, then redraws
					// the others; with an empty list it only redraws.
					if(iNTieSet>0){
						DrawTieK(false,iTieSet[iNTieSet]);
						iTieSet[iNTieSet]=0;
						iNTieSet--;
					}

					for(int i=1;i<=iNTieSet;i++){
						DrawTieK(true,iTieSet[i]);
					}

					addstatus=true;
				}

				if(bShowEList==true){
					model.WaitCursor(true);
					try{
						// Only in mode 43 with node list 3 is the listBox2 selection rebuilt,
						// matching each tie number against the first 8 characters of each item.
						if(iMFlag==43 & iNodeList==3){
							bSelectList1=true;
							frm7.listBox2.BeginUpdate();
							frm7.listBox2.ClearSelected();
							all=frm7.listBox2.Items.Count;
							for(j=1;j<=iNTieSet;j++){
								for(int i=0;i<=all-1;i++){
									n1=int.Parse(frm7.listBox2.Items[i].ToString().Substring(0,8));
									if(iTieSet[j]==n1){
										frm7.listBox2.SetSelected(i,true);
										break;
									}
								}
							}
							frm7.listBox2.EndUpdate();
							bSelectList1=false;
						}
					}
					catch{
						bSelectList1=false;
					}
					model.WaitCursor(false);

				}

				// The picture box is reset to modelbmp before returning the result.
				frm1.pictureBox1.Image=frm1.modelbmp;

				return(addstatus);
			}
			catch{
				return(false);
			}
		}
	}
}
