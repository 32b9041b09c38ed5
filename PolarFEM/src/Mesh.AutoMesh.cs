using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PolarFEM
{
	//--------------------------------------------
	//
	//        Mesh  ｵｰﾄﾒｯｼｭ作成 (三角形・四角形)
	//
	//--------------------------------------------

	/// <summary>
	/// The automatic mesh generators started on a worker thread by Form2 (button102: TRIANG,
	/// button103: QUAD). The region is bounded by the outer boundaries (V.iNEX rows of V.iIBEX,
	/// V.iIBNE, V.bIBNE) less the inner boundaries (V.iNIN rows of V.iIBIN, V.iIBNI, V.bIBNI).
	/// Each boundary's curves are chained into a closed loop and divided by their division
	/// counts (V.iLDiv, V.iCDiv; 0 picks a count from the mesh size). Interior points are put
	/// on a triangular lattice whose spacing follows the total node count typed in
	/// frm2.textBox52 and the region's area (with 0 there, the 格子寸法 in frm2.textBox53),
	/// everything is Delaunay triangulated (Bowyer-Watson),
	/// missing boundary edges are recovered by edge flips, and the triangles outside the region
	/// are dropped. TRIANG writes the triangles as degenerate quadrilaterals (node 4 = node 1);
	/// QUAD triangulates with half the boundary density and splits every triangle into three
	/// quadrilaterals through its centroid and edge mid-points. The new nodes and elements are
	/// appended to the model; only NError and the V arrays are written, no control.
	/// NError: 0 done, 1 bad node count or grid size, 1001 curve ends do not meet, 1002 curve search error
	/// (missing or deleted curve, empty boundary, no outer boundary), 5011 no element inside
	/// the region, 5012 point insertion failed, 5013 a boundary edge could not be recovered,
	/// 7000 any other error.
	/// </summary>
	public partial class Mesh
	{
		/// <summary>
		/// 三角形メッシュ(縮退四角形要素)の作成. Thread entry of Form2 button102.
		/// </summary>
		public void TRIANG()
		{
			NError = AutoMesh(false);
		}

		/// <summary>
		/// 四角形メッシュの作成. Thread entry of Form2 button103.
		/// </summary>
		public void QUAD()
		{
			NError = AutoMesh(true);
		}

		// One curve of a boundary loop in the direction the loop runs.
		private struct CRef
		{
			public int K;
			public bool bArc;
			public bool bRev;
		}

		// One discretised boundary loop: its points (numbers into the point list) and, for
		// each segment i (point i to point i+1), the point halfway along the curve.
		private sealed class BLoop
		{
			public bool bOuter;
			public List<int> P = new List<int>();
			public List<double> MX = new List<double>();
			public List<double> MY = new List<double>();
			public double[] X;
			public double[] Y;
		}

		private int AutoMesh(bool bQuad)
		{
			int NTotal;
			double dGrid = 0.0;
			try
			{
				NTotal = int.Parse(NodeCountText(frm2.textBox52));
				if (NTotal == 0) dGrid = double.Parse(NodeCountText(frm2.textBox53));
			}
			catch
			{
				return 1;
			}
			if (NTotal < 0 || (NTotal == 0 && !(dGrid > 0.0))) return 1;
			try
			{
				return MakeMesh(bQuad, NTotal, dGrid);
			}
			catch
			{
				return 7000;
			}
		}

		// 全節点数 (frm2.textBox52) or 格子寸法 (frm2.textBox53), read on the thread that owns the control.
		private string NodeCountText(TextBox box)
		{
			string s = "";
			if (frm2.InvokeRequired)
			{
				frm2.Invoke((MethodInvoker)delegate { s = box.Text; });
			}
			else
			{
				s = box.Text;
			}
			return s;
		}

		private int MakeMesh(bool bQuad, int NTotal, double dGrid)
		{
			int i, j, k, N, err;

			if (V.iNEX < 1) return 1002;
			int nBound = V.iNEX + V.iNIN;

			//--- 境界カーブの確認と寸法 ---
			double xmin = V.dBig, ymin = V.dBig, xmax = -V.dBig, ymax = -V.dBig;
			for (N = 1; N <= nBound; N++)
			{
				int cnt = (N <= V.iNEX) ? V.iIBEX[N] : V.iIBIN[N - V.iNEX];
				if (cnt < 1) return 1002;
				for (j = 1; j <= cnt; j++)
				{
					CRef c = BoundCurve(N, j);
					if (c.K < 1) return 1002;
					if (c.bArc)
					{
						if (c.K > V.iTCN || V.bCDele[c.K]) return 1002;
						double r = Math.Abs(V.dRad[c.K]);
						xmin = Math.Min(xmin, V.dCntX[c.K] - r); xmax = Math.Max(xmax, V.dCntX[c.K] + r);
						ymin = Math.Min(ymin, V.dCntY[c.K] - r); ymax = Math.Max(ymax, V.dCntY[c.K] + r);
					}
					else
					{
						if (c.K > V.iTLN || V.bLDele[c.K]) return 1002;
						xmin = Math.Min(xmin, Math.Min(V.dLx1[c.K], V.dLx2[c.K])); xmax = Math.Max(xmax, Math.Max(V.dLx1[c.K], V.dLx2[c.K]));
						ymin = Math.Min(ymin, Math.Min(V.dLy1[c.K], V.dLy2[c.K])); ymax = Math.Max(ymax, Math.Max(V.dLy1[c.K], V.dLy2[c.K]));
					}
				}
			}
			double dSize = Math.Max(xmax - xmin, ymax - ymin);
			if (!(dSize > 0.0)) return 1002;

			// Curve ends closer than 5% of the shortest curve chord meet, as in iConvCurve.
			// Chords that vanish against the model size (full circles) are left out.
			double tol = V.dBig;
			for (N = 1; N <= nBound; N++)
			{
				int cnt = (N <= V.iNEX) ? V.iIBEX[N] : V.iIBIN[N - V.iNEX];
				for (j = 1; j <= cnt; j++)
				{
					double x1, y1, x2, y2;
					CurveEnds(BoundCurve(N, j), out x1, out y1, out x2, out y2);
					double ch = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
					if (ch > 1.0E-9 * dSize && tol > 0.05 * ch) tol = 0.05 * ch;
				}
			}
			if (tol > 0.5 * V.dBig) tol = 1.0E-6 * dSize;

			//--- カーブを閉ループにつなぐ ---
			List<CRef>[] chains = new List<CRef>[nBound + 1];
			double dAreaOut = 0.0, dAreaIn = 0.0;
			for (N = 1; N <= nBound; N++)
			{
				chains[N] = new List<CRef>();
				err = Chain(N, tol, chains[N]);
				if (err != 0) return err;
				double a = 0.0;
				foreach (CRef c in chains[N]) a += CurveArea(c);
				if (N <= V.iNEX) dAreaOut += Math.Abs(a); else dAreaIn += Math.Abs(a);
			}
			double dArea = dAreaOut - dAreaIn;
			if (!(dArea > 0.0)) dArea = dAreaOut;
			if (!(dArea > 0.0)) return 5011;

			// Mesh size from the node count: a lattice of equilateral triangles of side h has
			// 2/(√3 h²) nodes per unit area. Splitting a triangulation into quadrilaterals makes
			// about six nodes of each node (one per node, three edges, two triangles), so the
			// quadrilateral mesh starts from a coarser triangulation. With node count 0 the lattice
			// side is the grid size, √6 times it for the quadrilateral mesh as above.
			double h = Math.Sqrt(2.0 * dArea / (Math.Sqrt(3.0) * NTotal));
			if (bQuad) h = Math.Sqrt(12.0 * dArea / (Math.Sqrt(3.0) * NTotal));
			if (NTotal == 0) h = bQuad ? Math.Sqrt(6.0) * dGrid : dGrid;

			//--- 境界の分割 ---
			List<double> PX = new List<double>();
			List<double> PY = new List<double>();
			BLoop[] loops = new BLoop[nBound + 1];
			List<double> LX = new List<double>();
			List<double> LY = new List<double>();
			List<double> LMX = new List<double>();
			List<double> LMY = new List<double>();
			double dSegMin = V.dBig;
			for (N = 1; N <= nBound; N++)
			{
				// Points of the loop before they are shared with the other loops.
				loops[N] = new BLoop();
				loops[N].bOuter = (N <= V.iNEX);
				foreach (CRef c in chains[N])
				{
					int n = Divisions(c, bQuad, h);
					for (i = 0; i < n; i++)
					{
						double x, y;
						CurvePoint(c, (double)i / n, out x, out y);
						LX.Add(x); LY.Add(y);
						CurvePoint(c, (i + 0.5) / n, out x, out y);
						LMX.Add(x); LMY.Add(y);
					}
				}
				for (i = 0; i < LX.Count; i++)
				{
					k = (i + 1) % LX.Count;
					double d = Math.Sqrt((LX[k] - LX[i]) * (LX[k] - LX[i]) + (LY[k] - LY[i]) * (LY[k] - LY[i]));
					if (d > 0.0 && dSegMin > d) dSegMin = d;
				}
				// Kept in the loop's own lists until all loops are divided.
				loops[N].X = LX.ToArray();
				loops[N].Y = LY.ToArray();
				loops[N].MX = new List<double>(LMX);
				loops[N].MY = new List<double>(LMY);
				LX.Clear(); LY.Clear(); LMX.Clear(); LMY.Clear();
			}

			// Points of different loops on the same place (a curve shared by two outer
			// boundaries, loops that touch) become one point.
			double tolP = Math.Min(tol, 1.0E-3 * dSegMin);
			double tolP2 = tolP * tolP;
			List<int> segA = new List<int>();
			List<int> segB = new List<int>();
			List<double> segMX = new List<double>();
			List<double> segMY = new List<double>();
			for (N = 1; N <= nBound; N++)
			{
				BLoop lp = loops[N];
				List<double> mx = new List<double>();
				List<double> my = new List<double>();
				for (i = 0; i < lp.X.Length; i++)
				{
					int p = -1;
					for (k = 0; k < PX.Count; k++)
					{
						double dx = PX[k] - lp.X[i], dy = PY[k] - lp.Y[i];
						if (dx * dx + dy * dy <= tolP2) { p = k; break; }
					}
					if (p < 0)
					{
						PX.Add(lp.X[i]); PY.Add(lp.Y[i]);
						p = PX.Count - 1;
					}
					// A segment shorter than the tolerance is dropped with its end point; the
					// segment that now starts at the kept point takes this point's mid-point.
					if (lp.P.Count > 0 && lp.P[lp.P.Count - 1] == p)
					{
						mx[mx.Count - 1] = lp.MX[i];
						my[my.Count - 1] = lp.MY[i];
						continue;
					}
					lp.P.Add(p);
					mx.Add(lp.MX[i]); my.Add(lp.MY[i]);
				}
				if (lp.P.Count > 1 && lp.P[lp.P.Count - 1] == lp.P[0])
				{
					lp.P.RemoveAt(lp.P.Count - 1);
					mx.RemoveAt(mx.Count - 1); my.RemoveAt(my.Count - 1);
				}
				if (lp.P.Count < 3) return 1002;
				lp.MX = mx; lp.MY = my;
				lp.X = new double[lp.P.Count];
				lp.Y = new double[lp.P.Count];
				for (i = 0; i < lp.P.Count; i++)
				{
					lp.X[i] = PX[lp.P[i]];
					lp.Y[i] = PY[lp.P[i]];
					segA.Add(lp.P[i]);
					segB.Add(lp.P[(i + 1) % lp.P.Count]);
					segMX.Add(mx[i]); segMY.Add(my[i]);
				}
			}
			int nBnd = PX.Count;

			//--- 内部節点 (三角格子) ---
			double bx0 = V.dBig, by0 = V.dBig, bx1 = -V.dBig, by1 = -V.dBig;
			for (i = 0; i < nBnd; i++)
			{
				bx0 = Math.Min(bx0, PX[i]); bx1 = Math.Max(bx1, PX[i]);
				by0 = Math.Min(by0, PY[i]); by1 = Math.Max(by1, PY[i]);
			}
			double dRow = 0.5 * Math.Sqrt(3.0) * h;
			// Clearance from each boundary segment: half the mesh size. For the quadrilateral
			// mesh it is measured from the segment's two halves through its curve mid-point, and
			// is at least four times the mid-point's offset from the chord, so that the
			// triangle on a chord of an arc is tall enough to take that mid-point.
			double[] dNear2 = new double[segA.Count];
			for (k = 0; k < segA.Count; k++)
			{
				double dn = 0.5 * h;
				if (bQuad)
				{
					double sg = Math.Sqrt(SegDist2(segMX[k], segMY[k], PX[segA[k]], PY[segA[k]], PX[segB[k]], PY[segB[k]]));
					dn = Math.Max(dn, 4.0 * sg);
				}
				dNear2[k] = dn * dn;
			}
			for (int r = 0; ; r++)
			{
				double y = by0 + (r + 0.5) * dRow;
				if (y >= by1) break;
				for (double x = bx0 + ((r % 2 == 0) ? 0.25 : 0.75) * h; x < bx1; x += h)
				{
					if (!InRegion(loops, nBound, x, y)) continue;
					bool bOk = true;
					for (k = 0; k < segA.Count; k++)
					{
						double ax = PX[segA[k]], ay = PY[segA[k]];
						double qx = PX[segB[k]], qy = PY[segB[k]];
						// Too near the boundary, or inside the circle on a boundary segment
						// (which would keep that segment out of the Delaunay triangulation).
						double d2 = bQuad ?
							Math.Min(SegDist2(x, y, ax, ay, segMX[k], segMY[k]), SegDist2(x, y, segMX[k], segMY[k], qx, qy)) :
							SegDist2(x, y, ax, ay, qx, qy);
						if (d2 < dNear2[k] || (x - ax) * (x - qx) + (y - ay) * (y - qy) < 0.0)
						{
							bOk = false;
							break;
						}
					}
					if (bOk)
					{
						PX.Add(x); PY.Add(y);
					}
				}
			}
			int nPt = PX.Count;

			//--- Delaunay 分割 ---
			double cx = 0.5 * (bx0 + bx1), cy = 0.5 * (by0 + by1);
			double sc = 0.5 * Math.Max(bx1 - bx0, by1 - by0);
			Tri2D dt = new Tri2D();
			for (i = 0; i < nPt; i++)
			{
				int p = dt.AddPoint((PX[i] - cx) / sc, (PY[i] - cy) / sc);
				err = dt.Insert(p);
				if (err != 0) return err;
			}

			// 境界辺の回復
			dt.BuildEdges();
			for (k = 0; k < segA.Count; k++)
			{
				err = dt.Recover(segA[k] + 3, segB[k] + 3);
				if (err != 0) return err;
			}
			// A later segment may only be recovered at the cost of an earlier one when two
			// boundaries cross each other.
			for (k = 0; k < segA.Count; k++)
			{
				if (!dt.HasEdge(segA[k] + 3, segB[k] + 3)) return 5013;
			}

			// 領域外の三角形を除く
			List<int[]> tris = new List<int[]>();
			for (int t = 0; t < dt.Alive.Count; t++)
			{
				if (!dt.Alive[t]) continue;
				int a = dt.TV[3 * t] - 3, b = dt.TV[3 * t + 1] - 3, c = dt.TV[3 * t + 2] - 3;
				if (a < 0 || b < 0 || c < 0) continue;
				double gx = (PX[a] + PX[b] + PX[c]) / 3.0;
				double gy = (PY[a] + PY[b] + PY[c]) / 3.0;
				if (InRegion(loops, nBound, gx, gy)) tris.Add(new int[] { a, b, c });
			}
			if (tris.Count == 0) return 5011;

			// Interior nodes are smoothed; boundary points stay on their curves, sliding along
			// straight ones unless 境界節点固定 (frm2.checkBox14) is on (a quadrilateral mesh's
			// only in its own smoothing, as its segments keep their curve mid-points here).
			bool[] bFix = new bool[nPt];
			for (i = 0; i < nBnd; i++) bFix[i] = true;
			Smooth(PX, PY, tris, bFix, 3, h, !bQuad && !V.bBounFix);

			//--- 要素の作成 ---
			List<double> NX = new List<double>();
			List<double> NY = new List<double>();
			List<int[]> elems = new List<int[]>();
			int[] iLoc = new int[nPt];
			for (i = 0; i < nPt; i++) iLoc[i] = -1;
			foreach (int[] tr in tris)
			{
				for (j = 0; j < 3; j++)
				{
					if (iLoc[tr[j]] < 0)
					{
						NX.Add(PX[tr[j]]); NY.Add(PY[tr[j]]);
						iLoc[tr[j]] = NX.Count - 1;
					}
				}
			}
			if (!bQuad)
			{
				// 縮退四角形要素: node 4 repeats node 1.
				foreach (int[] tr in tris)
				{
					elems.Add(new int[] { iLoc[tr[0]], iLoc[tr[1]], iLoc[tr[2]], iLoc[tr[0]] });
				}
			}
			else
			{
				err = SplitQuads(tris, iLoc, nBnd, segA, segB, segMX, segMY, NX, NY, elems, h);
				if (err != 0) return err;
			}

			WriteModel(NX, NY, elems);
			return 0;
		}

		/// <summary>
		/// Splits each triangle a-b-c into the quadrilaterals a-Mab-G-Mca, b-Mbc-G-Mab and
		/// c-Mca-G-Mbc (G the centroid, M the edge mid-points). Mid-points of boundary segments
		/// lie on their curve, or as near it as the elements round them stay convex. NX/NY hold the
		/// triangle nodes (local numbers iLoc) on entry; the mid-points and centroids are added.
		/// </summary>
		private static int SplitQuads(List<int[]> tris, int[] iLoc, int nBnd, List<int> segA, List<int> segB,
			List<double> segMX, List<double> segMY, List<double> NX, List<double> NY, List<int[]> elems, double h)
		{
			int i, j;
			int nTriNode = NX.Count;
			Dictionary<long, int> segOf = new Dictionary<long, int>(EdgeComparer.Default);
			for (i = 0; i < segA.Count; i++)
			{
				long key = EKey(segA[i], segB[i]);
				if (!segOf.ContainsKey(key)) segOf.Add(key, i);
			}
			List<bool> bFix = new List<bool>();
			for (i = 0; i < nTriNode; i++) bFix.Add(false);
			for (i = 0; i < iLoc.Length; i++)
			{
				if (i < nBnd && iLoc[i] >= 0) bFix[iLoc[i]] = true;
			}
			// Boundary mid-points placed on an arc, with the chord mid-point to fall back to.
			List<int> curved = new List<int>();
			List<double> chordX = new List<double>();
			List<double> chordY = new List<double>();

			Dictionary<long, int> mid = new Dictionary<long, int>(EdgeComparer.Default);
			int[] m = new int[3];
			foreach (int[] tr in tris)
			{
				for (j = 0; j < 3; j++)
				{
					int a = tr[j], b = tr[(j + 1) % 3];
					long key = EKey(a, b);
					int n;
					if (!mid.TryGetValue(key, out n))
					{
						double x = 0.5 * (NX[iLoc[a]] + NX[iLoc[b]]);
						double y = 0.5 * (NY[iLoc[a]] + NY[iLoc[b]]);
						int s;
						bool bB = segOf.TryGetValue(key, out s);
						if (bB && (Math.Abs(segMX[s] - x) > 1.0E-9 * h || Math.Abs(segMY[s] - y) > 1.0E-9 * h))
						{
							curved.Add(NX.Count); chordX.Add(x); chordY.Add(y);
							x = segMX[s]; y = segMY[s];
						}
						NX.Add(x); NY.Add(y); bFix.Add(bB);
						n = NX.Count - 1;
						mid.Add(key, n);
					}
					m[j] = n;
				}
				int la = iLoc[tr[0]], lb = iLoc[tr[1]], lc = iLoc[tr[2]];
				NX.Add((NX[la] + NX[lb] + NX[lc]) / 3.0);
				NY.Add((NY[la] + NY[lb] + NY[lc]) / 3.0);
				bFix.Add(false);
				int g = NX.Count - 1;
				elems.Add(new int[] { la, m[0], g, m[2] });
				elems.Add(new int[] { lb, m[1], g, m[0] });
				elems.Add(new int[] { lc, m[2], g, m[1] });
			}

			if (curved.Count > 0)
			{
				List<int>[] inc = Incidence(NX.Count, elems);
				double eps = 1.0E-10 * h * h;
				for (i = 0; i < curved.Count; i++)
				{
					int p = curved[i];
					double x = NX[p], y = NY[p];
					// On the curve, then 3/4, 1/2, 1/4 of the way from the chord, then the chord.
					for (j = 4; j >= 0; j--)
					{
						NX[p] = chordX[i] + 0.25 * j * (x - chordX[i]);
						NY[p] = chordY[i] + 0.25 * j * (y - chordY[i]);
						bool bOk = true;
						foreach (int e in inc[p])
						{
							if (!Convex(NX, NY, elems[e], eps)) { bOk = false; break; }
						}
						if (bOk) break;
					}
				}
				// An element still not convex (two curved sides) takes its chord mid-points.
				bool[] bCurved = new bool[NX.Count];
				for (i = 0; i < curved.Count; i++) bCurved[curved[i]] = true;
				for (i = 0; i < curved.Count; i++)
				{
					foreach (int e in inc[curved[i]])
					{
						if (Convex(NX, NY, elems[e], eps)) continue;
						foreach (int p in elems[e])
						{
							if (bCurved[p])
							{
								int q = curved.IndexOf(p);
								NX[p] = chordX[q]; NY[p] = chordY[q];
							}
						}
					}
				}
			}

			// 四角形ｽﾑｰｼﾞﾝｸﾞ (frm2.checkBox15)
			if (V.bQuadSmoo)
			{
				Smooth(NX, NY, elems, bFix.ToArray(), 3, h, !V.bBounFix);
			}
			return 0;
		}

		/// <summary>
		/// Appends the nodes and elements (local numbers from 0) to the model, growing the
		/// arrays in blocks of iNPEmax. For second-order models the mid-side nodes 5..8 are made
		/// once per edge; a collapsed edge takes its corner, as Convert2nd does.
		/// </summary>
		private void WriteModel(List<double> NX, List<double> NY, List<int[]> elems)
		{
			int i, j;
			List<int[]> el = new List<int[]>();
			if (V.bOrder2nd)
			{
				Dictionary<long, int> mid = new Dictionary<long, int>(EdgeComparer.Default);
				foreach (int[] c in elems)
				{
					int[] c8 = new int[8];
					for (j = 0; j < 4; j++)
					{
						c8[j] = c[j];
						int a = c[j], b = c[(j + 1) % 4];
						if (a == b)
						{
							c8[j + 4] = a;
							continue;
						}
						long key = EKey(a, b);
						int n;
						if (!mid.TryGetValue(key, out n))
						{
							NX.Add(0.5 * (NX[a] + NX[b]));
							NY.Add(0.5 * (NY[a] + NY[b]));
							n = NX.Count - 1;
							mid.Add(key, n);
						}
						c8[j + 4] = n;
					}
					el.Add(c8);
				}
			}
			else
			{
				el = elems;
			}

			int np0 = V.iNP;
			int ne0 = V.iNE;
			int k = np0 + NX.Count;
			if (k > V.iReNP)
			{
				model.RedimNodes(k / V.iNPEmax * V.iNPEmax + V.iNPEmax, 0, 0, 0, 0, 0, 0);
			}
			k = ne0 + el.Count;
			if (k > V.iReNE)
			{
				model.RedimNodes(0, k / V.iNPEmax * V.iNPEmax + V.iNPEmax, 0, 0, 0, 0, 0);
			}
			for (i = 0; i < NX.Count; i++)
			{
				V.dXX[np0 + 1 + i] = NX[i];
				V.dYY[np0 + 1 + i] = NY[i];
			}
			for (i = 0; i < el.Count; i++)
			{
				for (j = 0; j < el[i].Length; j++)
				{
					V.iINode[j + 1, ne0 + 1 + i] = np0 + 1 + el[i][j];
				}
			}
			V.iNP = np0 + NX.Count;
			V.iNE = ne0 + el.Count;
		}

		//==================== 境界カーブ ====================

		// Curve j of boundary N (outer boundaries first, then the inner ones).
		private static CRef BoundCurve(int N, int j)
		{
			CRef c = new CRef();
			if (N <= V.iNEX)
			{
				c.K = V.iIBNE[N, j];
				c.bArc = V.bIBNE[N, j];
			}
			else
			{
				c.K = V.iIBNI[N - V.iNEX, j];
				c.bArc = V.bIBNI[N - V.iNEX, j];
			}
			c.bRev = false;
			return c;
		}

		// Sweep of arc k, counter-clockwise from dAng1 to dAng2 through 2π when dAng2 is not
		// larger (equal angles make a full circle), as RefreshCurve draws it.
		private static double ArcSweep(int k)
		{
			double s = V.dAng2[k] - V.dAng1[k];
			if (!(s > 0.0)) s += 2.0 * Math.PI;
			return s;
		}

		// Point at fraction t along the curve in the loop's direction.
		private static void CurvePoint(CRef c, double t, out double x, out double y)
		{
			if (c.bRev) t = 1.0 - t;
			if (!c.bArc)
			{
				x = V.dLx1[c.K] + t * (V.dLx2[c.K] - V.dLx1[c.K]);
				y = V.dLy1[c.K] + t * (V.dLy2[c.K] - V.dLy1[c.K]);
			}
			else
			{
				double th = V.dAng1[c.K] + t * ArcSweep(c.K);
				x = V.dCntX[c.K] + V.dRad[c.K] * Math.Cos(th);
				y = V.dCntY[c.K] + V.dRad[c.K] * Math.Sin(th);
			}
		}

		private static void CurveEnds(CRef c, out double x1, out double y1, out double x2, out double y2)
		{
			CurvePoint(c, 0.0, out x1, out y1);
			CurvePoint(c, 1.0, out x2, out y2);
		}

		private static double CurveLength(CRef c)
		{
			if (c.bArc) return Math.Abs(V.dRad[c.K]) * ArcSweep(c.K);
			double dx = V.dLx2[c.K] - V.dLx1[c.K], dy = V.dLy2[c.K] - V.dLy1[c.K];
			return Math.Sqrt(dx * dx + dy * dy);
		}

		// Contribution ½∫(x dy - y dx) of the curve to its loop's signed area.
		private static double CurveArea(CRef c)
		{
			double x1, y1, x2, y2;
			CurveEnds(c, out x1, out y1, out x2, out y2);
			if (!c.bArc) return 0.5 * (x1 * y2 - x2 * y1);
			double cx = V.dCntX[c.K], cy = V.dCntY[c.K], r = V.dRad[c.K];
			double s = ArcSweep(c.K);
			if (c.bRev) s = -s;
			return 0.5 * (cx * (y2 - y1) - cy * (x2 - x1) + r * r * s);
		}

		// Number of segments of the curve: its division count (halved, rounding up, for the
		// quadrilateral mesh, whose split doubles it again), else from the mesh size h. An arc
		// gets at least one segment per 120°.
		private static int Divisions(CRef c, bool bQuad, double h)
		{
			int n = c.bArc ? V.iCDiv[c.K] : V.iLDiv[c.K];
			if (n > 0)
			{
				if (bQuad) n = (n + 1) / 2;
			}
			else
			{
				n = (int)Math.Round(CurveLength(c) / h);
			}
			if (n < 1) n = 1;
			if (c.bArc)
			{
				int nMin = (int)Math.Ceiling(ArcSweep(c.K) / (2.0 * Math.PI / 3.0) - 1.0E-9);
				if (n < nMin) n = nMin;
			}
			return n;
		}

		/// <summary>
		/// Orders the curves of boundary N into a closed chain: starting from its first curve,
		/// the next curve is the unused one with an end nearest the chain's end (within tol),
		/// turned round when needed. 1001 when no curve continues the chain or it does not
		/// close.
		/// </summary>
		private static int Chain(int N, double tol, List<CRef> chain)
		{
			int cnt = (N <= V.iNEX) ? V.iIBEX[N] : V.iIBIN[N - V.iNEX];
			bool[] used = new bool[cnt + 1];
			double sx, sy, ex, ey, x1, y1, x2, y2;
			CRef c0 = BoundCurve(N, 1);
			chain.Add(c0);
			used[1] = true;
			CurveEnds(c0, out sx, out sy, out ex, out ey);
			for (int m = 2; m <= cnt; m++)
			{
				int jBest = 0;
				bool bRev = false;
				double dBest = V.dBig;
				for (int j = 2; j <= cnt; j++)
				{
					if (used[j]) continue;
					CurveEnds(BoundCurve(N, j), out x1, out y1, out x2, out y2);
					double d1 = Math.Sqrt((x1 - ex) * (x1 - ex) + (y1 - ey) * (y1 - ey));
					double d2 = Math.Sqrt((x2 - ex) * (x2 - ex) + (y2 - ey) * (y2 - ey));
					if (d1 < dBest) { dBest = d1; jBest = j; bRev = false; }
					if (d2 < dBest) { dBest = d2; jBest = j; bRev = true; }
				}
				if (jBest == 0 || dBest > tol) return 1001;
				CRef c = BoundCurve(N, jBest);
				c.bRev = bRev;
				chain.Add(c);
				used[jBest] = true;
				CurveEnds(c, out x1, out y1, out ex, out ey);
			}
			if (Math.Sqrt((sx - ex) * (sx - ex) + (sy - ey) * (sy - ey)) > tol) return 1001;
			return 0;
		}

		//==================== 幾何 ====================

		// Inside the region: inside more outer loops than inner loops.
		private static bool InRegion(BLoop[] loops, int nBound, double x, double y)
		{
			int n = 0;
			for (int N = 1; N <= nBound; N++)
			{
				if (InPolygon(loops[N].X, loops[N].Y, x, y))
				{
					if (loops[N].bOuter) n++; else n--;
				}
			}
			return n > 0;
		}

		private static bool InPolygon(double[] X, double[] Y, double x, double y)
		{
			bool bIn = false;
			int n = X.Length;
			for (int i = 0, j = n - 1; i < n; j = i++)
			{
				if ((Y[i] > y) != (Y[j] > y) &&
					x < (X[j] - X[i]) * (y - Y[i]) / (Y[j] - Y[i]) + X[i])
				{
					bIn = !bIn;
				}
			}
			return bIn;
		}

		private static double SegDist2(double px, double py, double ax, double ay, double bx, double by)
		{
			double dx = bx - ax, dy = by - ay;
			double l2 = dx * dx + dy * dy;
			double t = 0.0;
			if (l2 > 0.0)
			{
				t = ((px - ax) * dx + (py - ay) * dy) / l2;
				if (t < 0.0) t = 0.0;
				if (t > 1.0) t = 1.0;
			}
			double qx = ax + t * dx - px, qy = ay + t * dy - py;
			return qx * qx + qy * qy;
		}

		private static long EKey(int a, int b)
		{
			if (a > b) { int w = a; a = b; b = w; }
			return ((long)a << 32) | (uint)b;
		}

		// Hash for edge keys: long's own hash (low ^ high word) makes many edges collide.
		private sealed class EdgeComparer : IEqualityComparer<long>
		{
			public static readonly EdgeComparer Default = new EdgeComparer();

			public bool Equals(long x, long y)
			{
				return x == y;
			}

			public int GetHashCode(long x)
			{
				return (int)((ulong)(x * -7046029254386353131L) >> 32);
			}
		}

		// Every corner of the element (3 or 4 corners, counter-clockwise) turns left by more
		// than eps.
		private static bool Convex(List<double> X, List<double> Y, int[] c, double eps)
		{
			int m = c.Length;
			for (int j = 0; j < m; j++)
			{
				int a = c[j], b = c[(j + 1) % m], d = c[(j + 2) % m];
				double cr = (X[b] - X[a]) * (Y[d] - Y[b]) - (Y[b] - Y[a]) * (X[d] - X[b]);
				if (!(cr > eps)) return false;
			}
			return true;
		}

		private static List<int>[] Incidence(int n, List<int[]> elems)
		{
			List<int>[] inc = new List<int>[n];
			for (int i = 0; i < n; i++) inc[i] = new List<int>();
			for (int e = 0; e < elems.Count; e++)
			{
				foreach (int p in elems[e])
				{
					if (!inc[p].Contains(e)) inc[p].Add(e);
				}
			}
			return inc;
		}

		/// <summary>
		/// Laplacian smoothing: each free node moves to the mean of the nodes it shares an
		/// element edge with, and is put back when an element round it would no longer be
		/// convex. With bSlide a fixed node between two boundary edges (edges of one element) in
		/// one straight line moves along that line by as much as the mean draws it; corners and
		/// nodes on arcs stay.
		/// </summary>
		private static void Smooth(List<double> X, List<double> Y, List<int[]> elems, bool[] bFix, int nPass, double h, bool bSlide)
		{
			int n = X.Count;
			List<int>[] inc = Incidence(n, elems);
			List<int>[] nbr = new List<int>[n];
			for (int i = 0; i < n; i++) nbr[i] = new List<int>();
			foreach (int[] c in elems)
			{
				for (int j = 0; j < c.Length; j++)
				{
					int a = c[j], b = c[(j + 1) % c.Length];
					if (a == b) continue;
					if (!nbr[a].Contains(b)) nbr[a].Add(b);
					if (!nbr[b].Contains(a)) nbr[b].Add(a);
				}
			}
			double eps = 1.0E-10 * h * h;
			for (int pass = 0; pass < nPass; pass++)
			{
				for (int i = 0; i < n; i++)
				{
					if (nbr[i].Count == 0) continue;
					double tx = 0.0, ty = 0.0;
					if (bFix[i])
					{
						if (!bSlide) continue;
						List<int> bn = nbr[i].FindAll(q => inc[i].FindAll(e => Array.IndexOf(elems[e], q) >= 0).Count == 1);
						if (bn.Count != 2) continue;
						tx = X[bn[1]] - X[bn[0]]; ty = Y[bn[1]] - Y[bn[0]];
						if (Math.Abs(tx * (Y[i] - Y[bn[0]]) - ty * (X[i] - X[bn[0]])) > 1.0E-9 * (tx * tx + ty * ty)) continue;
					}
					double sx = 0.0, sy = 0.0;
					foreach (int q in nbr[i]) { sx += X[q]; sy += Y[q]; }
					double x0 = X[i], y0 = Y[i];
					X[i] = sx / nbr[i].Count;
					Y[i] = sy / nbr[i].Count;
					if (bFix[i])
					{
						double t = ((X[i] - x0) * tx + (Y[i] - y0) * ty) / (tx * tx + ty * ty);
						X[i] = x0 + t * tx; Y[i] = y0 + t * ty;
					}
					foreach (int e in inc[i])
					{
						if (!Convex(X, Y, elems[e], eps))
						{
							X[i] = x0; Y[i] = y0;
							break;
						}
					}
				}
			}
		}

		//==================== Delaunay 三角形分割 ====================

		/// <summary>
		/// Bowyer-Watson triangulation. Points 0..2 make a super triangle round the unit box
		/// the caller scales the points into. Triangle t has the counter-clockwise vertices
		/// TV[3t..3t+2]; TN[3t+i] is the triangle across the edge opposite vertex i (-1: none).
		/// </summary>
		private sealed class Tri2D
		{
			public List<double> X = new List<double>();
			public List<double> Y = new List<double>();
			public List<int> TV = new List<int>();
			public List<int> TN = new List<int>();
			public List<bool> Alive = new List<bool>();
			private List<int> Mark = new List<int>();
			private int iStamp = 0;
			private int iLast = 0;
			private HashSet<long> Edges;
			private const double Eps = 1.0E-12;

			public Tri2D()
			{
				AddPoint(-30.0, -20.0);
				AddPoint(30.0, -20.0);
				AddPoint(0.0, 40.0);
				NewTri(0, 1, 2, -1, -1, -1);
			}

			public int AddPoint(double x, double y)
			{
				X.Add(x);
				Y.Add(y);
				return X.Count - 1;
			}

			private int NewTri(int a, int b, int c, int na, int nb, int nc)
			{
				TV.Add(a); TV.Add(b); TV.Add(c);
				TN.Add(na); TN.Add(nb); TN.Add(nc);
				Alive.Add(true);
				Mark.Add(0);
				return Alive.Count - 1;
			}

			private double Orient(int a, int b, int c)
			{
				return (X[b] - X[a]) * (Y[c] - Y[a]) - (Y[b] - Y[a]) * (X[c] - X[a]);
			}

			private double Len2(int a, int b)
			{
				double dx = X[b] - X[a], dy = Y[b] - Y[a];
				return dx * dx + dy * dy;
			}

			// p on or right of the edge a-b (within a relative tolerance).
			private bool NotLeft(int a, int b, int p)
			{
				return Orient(a, b, p) <= Eps * Len2(a, b);
			}

			private bool InCircle(int t, int p)
			{
				double px = X[p], py = Y[p];
				int a = TV[3 * t], b = TV[3 * t + 1], c = TV[3 * t + 2];
				double adx = X[a] - px, ady = Y[a] - py;
				double bdx = X[b] - px, bdy = Y[b] - py;
				double cdx = X[c] - px, cdy = Y[c] - py;
				double det = (adx * adx + ady * ady) * (bdx * cdy - cdx * bdy)
					+ (bdx * bdx + bdy * bdy) * (cdx * ady - adx * cdy)
					+ (cdx * cdx + cdy * cdy) * (adx * bdy - bdx * ady);
				return det > 0.0;
			}

			// Triangle holding p, by walking from the last new triangle.
			private int Locate(int p)
			{
				int t = iLast;
				if (t < 0 || t >= Alive.Count || !Alive[t])
				{
					for (t = Alive.Count - 1; t >= 0; t--) if (Alive[t]) break;
				}
				int maxStep = Alive.Count + 10;
				for (int step = 0; step < maxStep && t >= 0; step++)
				{
					bool bMoved = false;
					for (int k = 0; k < 3; k++)
					{
						int i = (k + step) % 3;
						int a = TV[3 * t + (i + 1) % 3], b = TV[3 * t + (i + 2) % 3];
						if (Orient(a, b, p) < 0.0)
						{
							t = TN[3 * t + i];
							bMoved = true;
							break;
						}
					}
					if (!bMoved) return t;
				}
				for (t = 0; t < Alive.Count; t++)
				{
					if (!Alive[t]) continue;
					bool bIn = true;
					for (int i = 0; i < 3; i++)
					{
						int a = TV[3 * t + (i + 1) % 3], b = TV[3 * t + (i + 2) % 3];
						if (Orient(a, b, p) < -Eps * Len2(a, b)) { bIn = false; break; }
					}
					if (bIn) return t;
				}
				return -1;
			}

			/// <summary>
			/// Inserts point p: removes the triangles whose circumcircle holds p (kept
			/// star-shaped from p) and fills the cavity with triangles joining p to its edges.
			/// </summary>
			public int Insert(int p)
			{
				int i, t, n;
				int t0 = Locate(p);
				if (t0 < 0) return 5012;
				for (i = 0; i < 3; i++)
				{
					if (Len2(TV[3 * t0 + i], p) < 1.0E-24) return 5012;
				}
				int inS = ++iStamp;
				List<int> cav = new List<int>();
				Mark[t0] = inS;
				cav.Add(t0);
				// A point on an edge of its triangle takes the triangle across too.
				for (i = 0; i < 3; i++)
				{
					n = TN[3 * t0 + i];
					if (n >= 0 && Mark[n] != inS && NotLeft(TV[3 * t0 + (i + 1) % 3], TV[3 * t0 + (i + 2) % 3], p))
					{
						Mark[n] = inS;
						cav.Add(n);
					}
				}
				for (int q = 0; q < cav.Count; q++)
				{
					t = cav[q];
					for (i = 0; i < 3; i++)
					{
						n = TN[3 * t + i];
						if (n >= 0 && Mark[n] != inS && InCircle(n, p))
						{
							Mark[n] = inS;
							cav.Add(n);
						}
					}
				}
				// Every cavity edge must see p on its left; a triangle that breaks this leaves
				// the cavity, with whatever is then cut off from t0.
				while (true)
				{
					int bad = -1;
					foreach (int tc in cav)
					{
						for (i = 0; i < 3 && bad < 0; i++)
						{
							n = TN[3 * tc + i];
							if (n < 0 || Mark[n] != inS)
							{
								if (NotLeft(TV[3 * tc + (i + 1) % 3], TV[3 * tc + (i + 2) % 3], p)) bad = tc;
							}
						}
						if (bad >= 0) break;
					}
					if (bad < 0) break;
					if (bad == t0) return 5012;
					Mark[bad] = 0;
					int s2 = ++iStamp;
					List<int> cav2 = new List<int>();
					Mark[t0] = s2;
					cav2.Add(t0);
					for (int q = 0; q < cav2.Count; q++)
					{
						t = cav2[q];
						for (i = 0; i < 3; i++)
						{
							n = TN[3 * t + i];
							if (n >= 0 && Mark[n] == inS)
							{
								Mark[n] = s2;
								cav2.Add(n);
							}
						}
					}
					inS = s2;
					cav = cav2;
				}
				Dictionary<int, int> startAt = new Dictionary<int, int>();
				List<int> nts = new List<int>();
				foreach (int tc in cav)
				{
					for (i = 0; i < 3; i++)
					{
						n = TN[3 * tc + i];
						if (n >= 0 && Mark[n] == inS) continue;
						int a = TV[3 * tc + (i + 1) % 3], b = TV[3 * tc + (i + 2) % 3];
						if (startAt.ContainsKey(a)) return 5012;
						int nt = NewTri(a, b, p, -1, -1, n);
						if (n >= 0)
						{
							for (int jj = 0; jj < 3; jj++)
							{
								if (TN[3 * n + jj] == tc) TN[3 * n + jj] = nt;
							}
						}
						startAt.Add(a, nt);
						nts.Add(nt);
					}
				}
				foreach (int tc in cav) Alive[tc] = false;
				foreach (int nt in nts)
				{
					int s;
					if (!startAt.TryGetValue(TV[3 * nt + 1], out s)) return 5012;
					TN[3 * nt] = s;
					TN[3 * s + 1] = nt;
				}
				iLast = nts[nts.Count - 1];
				return 0;
			}

			public void BuildEdges()
			{
				Edges = new HashSet<long>(EdgeComparer.Default);
				for (int t = 0; t < Alive.Count; t++)
				{
					if (!Alive[t]) continue;
					for (int i = 0; i < 3; i++) Edges.Add(EKey(TV[3 * t + i], TV[3 * t + (i + 1) % 3]));
				}
			}

			// Segments a-b and u-v cross at a point inside both.
			private bool Cross(int a, int b, int u, int v)
			{
				double o1 = Orient(a, b, u), o2 = Orient(a, b, v);
				double o3 = Orient(u, v, a), o4 = Orient(u, v, b);
				return ((o1 > 0.0 && o2 < 0.0) || (o1 < 0.0 && o2 > 0.0)) &&
					((o3 > 0.0 && o4 < 0.0) || (o3 < 0.0 && o4 > 0.0));
			}

			public bool HasEdge(int a, int b)
			{
				return Edges.Contains(EKey(a, b));
			}

			/// <summary>
			/// Makes a-b an edge by flipping the edges that cross it, taken in turn from a queue
			/// (Sloan): an edge whose two triangles do not form a convex quadrilateral goes to
			/// the back, and a new diagonal that still crosses a-b is queued again. 5013 when a
			/// whole round of the queue flips nothing, or a-b runs through another point.
			/// </summary>
			public int Recover(int a, int b)
			{
				int t, i, n, j;
				if (Edges.Contains(EKey(a, b))) return 0;
				Queue<long> que = new Queue<long>();
				for (t = 0; t < Alive.Count; t++)
				{
					if (!Alive[t]) continue;
					for (i = 0; i < 3; i++)
					{
						n = TN[3 * t + i];
						if (n < t) continue;
						int u = TV[3 * t + (i + 1) % 3], v = TV[3 * t + (i + 2) % 3];
						if (u == a || u == b || v == a || v == b) continue;
						if (Cross(a, b, u, v)) que.Enqueue(EKey(u, v));
					}
				}
				int nIdle = 0;
				int iter = 0;
				while (que.Count > 0)
				{
					if (++iter > 100000) return 5013;
					long e = que.Dequeue();
					if (!FindEdge((int)(e >> 32), (int)(e & 0xFFFFFFFFL), out t, out i)) return 5013;
					n = TN[3 * t + i];
					j = (TN[3 * n] == t) ? 0 : ((TN[3 * n + 1] == t) ? 1 : 2);
					int w1 = TV[3 * t + i], w2 = TV[3 * n + j];
					int u1 = TV[3 * t + (i + 1) % 3], v1 = TV[3 * t + (i + 2) % 3];
					// Both new triangles must be clearly positive (no slivers from nearly
					// collinear points).
					double dTol = Eps * Len2(w1, w2);
					if (!(Orient(w1, u1, w2) > dTol && Orient(w2, v1, w1) > dTol))
					{
						que.Enqueue(e);
						if (++nIdle > que.Count) return 5013;
						continue;
					}
					nIdle = 0;
					Flip(t, i, n, j);
					if (w1 != a && w1 != b && w2 != a && w2 != b && Cross(a, b, w1, w2)) que.Enqueue(EKey(w1, w2));
				}
				return Edges.Contains(EKey(a, b)) ? 0 : 5013;
			}

			// Triangle t with the edge u-v opposite its vertex i, having a triangle across.
			private bool FindEdge(int u, int v, out int t, out int i)
			{
				for (t = 0; t < Alive.Count; t++)
				{
					if (!Alive[t]) continue;
					for (i = 0; i < 3; i++)
					{
						int p = TV[3 * t + (i + 1) % 3], q = TV[3 * t + (i + 2) % 3];
						if (((p == u && q == v) || (p == v && q == u)) && TN[3 * t + i] >= 0) return true;
					}
				}
				t = -1;
				i = -1;
				return false;
			}

			// Replaces the diagonal u-v of triangles t = (w1,u,v) and n = (w2,v,u) by w1-w2.
			private void Flip(int t, int i, int n, int j)
			{
				int w1 = TV[3 * t + i], u = TV[3 * t + (i + 1) % 3], v = TV[3 * t + (i + 2) % 3];
				int w2 = TV[3 * n + j];
				int A = TN[3 * t + (i + 1) % 3], B = TN[3 * t + (i + 2) % 3];
				int C = TN[3 * n + (j + 1) % 3], D = TN[3 * n + (j + 2) % 3];
				TV[3 * t] = w1; TV[3 * t + 1] = u; TV[3 * t + 2] = w2;
				TN[3 * t] = C; TN[3 * t + 1] = n; TN[3 * t + 2] = B;
				TV[3 * n] = w2; TV[3 * n + 1] = v; TV[3 * n + 2] = w1;
				TN[3 * n] = A; TN[3 * n + 1] = t; TN[3 * n + 2] = D;
				if (A >= 0)
				{
					for (int k = 0; k < 3; k++) if (TN[3 * A + k] == t) TN[3 * A + k] = n;
				}
				if (C >= 0)
				{
					for (int k = 0; k < 3; k++) if (TN[3 * C + k] == n) TN[3 * C + k] = t;
				}
				Edges.Remove(EKey(u, v));
				Edges.Add(EKey(w1, w2));
			}
		}
	}
}
