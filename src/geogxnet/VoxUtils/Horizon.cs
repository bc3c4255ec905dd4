/*
 * Models a band between two curves on a grid, Bottom and Top, closed by straight Left and Right
 * edges, all in grid cell coordinates. One constructor checks and orders two curves given as
 * vectors; the other takes ready point arrays, as GetInterpolatedHorizon does when it blends two
 * bands by index. Process samples the grid along both edges into LeftV and RightV, then walks each
 * column between the curves and replaces cells near a given value with values that
 * InterpolatePoint builds from those edge samples. InterpolatePoint relies on LeftV and RightV,
 * which only Process fills. Plot draws the outline onto a map.
 */
using System;
using Ixritra.Core;
using Direction = Ixritra.GX.VoxUtils.Desalination.Direction;
using FillMethod = Ixritra.GX.VoxUtils.Desalination.FillMethod;

namespace Ixritra.GX.VoxUtils
{
	public class Horizon
	{
		/// <summary>
		/// Grid values sampled along Left and Right, one per edge point and in the same order;
		/// filled by Process and read by InterpolatePoint through GetEdgeZValue.
		/// </summary>
		internal double[] LeftV;
		internal double[] RightV;

		/// <summary>
		/// First and last X of Bottom and Top, truncated to int and cached by both constructors, so
		/// GetYRange can turn a column number into an array index.
		/// </summary>
		int xMinBottom;
		int xMaxBottom;
		int xMinTop;
		int xMaxTop;

		private Direction Direction { get; set; }

		internal Point2D[] Top { get; private set; }

		internal Point2D[] Bottom { get; private set; }

		internal Point2D[] Left { get; private set; }

		internal Point2D[] Right { get; private set; }

		/// <summary>
		/// Identifier of this band; a band built by GetInterpolatedHorizon takes the interpolation
		/// index it was made for.
		/// </summary>
		public int Index { get; private set; }

		/// <summary>
		/// Stores the arrays as given, with no overlap or crossing checks; Bottom and Top must be
		/// non-empty because their ends are read at once.
		/// </summary>
		public Horizon(int index, Point2D[] T, Point2D[] B, Point2D[] L, Point2D[] R)
		{
			Index = index;

			Top = T;
			Bottom = B;
			Left = L;
			Right = R;
			xMinBottom = (int)(Bottom[0].X);
			xMaxBottom = (int)(Bottom[Bottom.Length - 1].X);
			xMinTop = (int)(Top[0].X);
			xMaxTop = (int)(Top[Top.Length - 1].X);
		}

		/// <summary>
		/// Builds a band from two curves given as X and Y vectors. The offset arithmetic below
		/// treats an element's position as its X minus the first X. The curves are checked over
		/// their shared X range, and the caller's vectors may be swapped in place.
		/// </summary>
		public Horizon(int index, GeoEngine.Core.GXNet.CVV vvX1t, GeoEngine.Core.GXNet.CVV vvY1t,
			GeoEngine.Core.GXNet.CVV vvX2t, GeoEngine.Core.GXNet.CVV vvY2t)
		{
			Index = index;

			// Rolling checks, limits, and possibly reversal for the input data

			int vvX1tLen = vvX1t.iLength();
			int vvX2tLen = vvX2t.iLength();

			int d1MinX = vvX1t.iGetInt(0);
			int d2MinX = vvX2t.iGetInt(0);
			int d1MaxX = vvX1t.iGetInt(vvX1tLen - 1);
			int d2MaxX = vvX2t.iGetInt(vvX2tLen - 1);

			// The X ranges must overlap by more than one point; curves over 0..10 and 10..20 fail
			// here.
			if (d1MinX >= d2MaxX || d2MinX >= d1MaxX)
			{
				throw new ApplicationException("The horizons must be one above the other");
			}

			// Shared X range: curves over 0..20 and 5..30 give 5..20 and a span of 16, so copying
			// starts at element 5 of the first curve and at element 0 of the second.
			int sxMin = Math.Max(d1MinX, d2MinX);
			int sxMax = Math.Min(d1MaxX, d2MaxX);
			int span = sxMax - sxMin + 1;

			using (var vvX1 = GeoEngine.Core.GXNet.CVV.Create(1, span))
			using (var vvX2 = GeoEngine.Core.GXNet.CVV.Create(1, span))
			using (var vvY1 = GeoEngine.Core.GXNet.CVV.Create(1, span))
			using (var vvY2 = GeoEngine.Core.GXNet.CVV.Create(1, span))
			{
				vvX1.Copy2(0, vvX1t, sxMin - d1MinX, span);
				vvY1.Copy2(0, vvY1t, sxMin - d1MinX, span);
				vvX2.Copy2(0, vvX2t, sxMin - d2MinX, span);
				vvY2.Copy2(0, vvY2t, sxMin - d2MinX, span);

				using (var vvTest = GeoEngine.Core.GXNet.CVV.Create(1, 0))
				{
					// These horizons cannot bend back on themselves, or over themselves

					vvY2.Subtract(vvY1, vvTest);
					double tmin = 0, tmax = 0;
					vvTest.RangeDouble(ref tmin, ref tmax);
					// A product that is not positive means the Y differences over the shared range
					// touch zero or change sign, so the curves meet or cross.
					if (tmin * tmax <= 0)
					{
						throw new ApplicationException("The horizons cannot cross.");
					}

					// Every difference is negative here, so both whole input pairs are swapped
					// through vvTest. This fixes one curve order before the pairs become Bottom
					// and Top, and the caller sees its vectors exchanged.
					if (tmin < 0)
					{
						vvTest.Copy(vvX1t);
						vvX1t.Copy(vvX2t);
						vvX2t.Copy(vvTest);

						vvTest.Copy(vvY1t);
						vvY1t.Copy(vvY2t);
						vvY2t.Copy(vvTest);
					}
				}
			}

			// Convert the representation to something easier to deal with graphically....

			Bottom = GetPoint2DArrayFromVVs(vvX1t, vvY1t);
			// Bottom comes from the first pair and Top from the second, after any swap above.
			Top = GetPoint2DArrayFromVVs(vvX2t, vvY2t);

			// Left and Right run from the Bottom end to the Top end, so fraction 0 along an edge
			// lies at Bottom and 1 at Top, as InterpolatePoint expects.
			Left = GetEndLocations(Bottom[0], Top[0]);
			Right = GetEndLocations(Bottom[Bottom.Length - 1], Top[Top.Length - 1]);

			xMinBottom = (int)(Bottom[0].X);
			xMaxBottom = (int)(Bottom[Bottom.Length - 1].X);
			xMinTop = (int)(Top[0].X);
			xMaxTop = (int)(Top[Top.Length - 1].X);
		}

		/// <summary>
		/// Samples the straight segment from pt1 to pt2 with ceil(length)+1 points, so neighbours
		/// are at most one cell apart. From (0,0) to (3,4) the length is 5, giving 6 points spaced
		/// (0.6, 0.8) that end exactly on pt2.
		/// </summary>
		private Point2D[] GetEndLocations(Point2D pt1, Point2D pt2)
		{
			double dx, dy, dxy1;

			dx = pt2.X - pt1.X;
			dy = pt2.Y - pt1.Y;
			dxy1 = (double)Math.Sqrt((double)(dx * dx + dy * dy));

			int nSteps = ((int)Math.Ceiling(dxy1)) + 1;

			dx = dx / (nSteps - 1);
			dy = dy / (nSteps - 1);

			Point2D[] pts = new Point2D[nSteps];

			for (int i = 0; i < nSteps; i++)
			{
				double curx = pt1.X + i * dx;
				double cury = pt1.Y + i * dy;

				pts[i] = new Point2D(curx, cury);
			}

			return pts;
		}

		/// <summary>
		/// Bilinear sample of the grid at a fractional cell position, with X as the first index to
		/// rGet. For (2.25, 3.5) it averages rows 3 and 4, then blends columns 2 and 3 with weights
		/// 0.75 and 0.25. The grid needs at least two rows and two columns.
		/// </summary>
		private double SamplePGAtXY(GeoEngine.Core.GXNet.CPG pg, Point2D pt)
		{
			int ix = (int)Math.Floor(pt.X);
			int iy = (int)Math.Floor(pt.Y);

			int ncols = pg.iNCols();
			int nrows = pg.iNRows();

			double fx = pt.X - ix;
			double fy = pt.Y - iy;

			// Positions outside the grid clamp to the border. Fraction 0 picks the first cell; the
			// last pair with fraction 1 picks the last cell.
			if (ix < 0)
			{
				ix = 0;
				fx = 0;
			}
			else if (ix >= ncols - 1)
			{
				ix = ncols - 2;
				fx = 1;
			}

			if (iy < 0)
			{
				iy = 0;
				fy = 0;
			}
			else if (iy >= nrows - 1)
			{
				iy = nrows - 2;
				fy = 1;
			}

			double pv00 = pg.rGet(ix, iy);
			double pv01 = pg.rGet(ix, iy + 1);
			double pv10 = pg.rGet(ix + 1, iy);
			double pv11 = pg.rGet(ix + 1, iy + 1);

			double pv0t = pv00 * (1 - fy) + pv01 * fy;
			double pv1t = pv10 * (1 - fy) + pv11 * fy;

			return pv0t * (1 - fx) + pv1t * fx;
		}

		/// <summary>
		/// Pairs element i of both vectors; the length comes from vvx.
		/// </summary>
		private Point2D[] GetPoint2DArrayFromVVs(GeoEngine.Core.GXNet.CVV vvx, GeoEngine.Core.GXNet.CVV vvy)
		{
			int vvLen = vvx.iLength();
			Point2D[] pts = new Point2D[vvLen];
			for (int i = 0; i < vvLen; i++)
			{
				pts[i] = new Point2D(vvx.rGetReal(i), vvy.rGetReal(i));
			}

			return pts;
		}

		/// <summary>
		/// Smaller X of the two Left ends, truncated; Process starts its column walk here.
		/// </summary>
		internal int StartingX()
		{
			int j = Left.Length;

			return (int)((Left[0].X < Left[j - 1].X) ? Left[0].X : Left[j - 1].X);
		}

		/// <summary>
		/// Larger X of the two Right ends; Process stops before this column.
		/// </summary>
		internal int EndingX()
		{
			int j = Right.Length;
			return (int)((Right[0].X > Right[j - 1].X) ? Right[0].X : Right[j - 1].X);
		}

		/// <summary>
		/// Gives the Bottom and Top Y for column i. Bottom is read at i - xMinBottom, which relies
		/// on one point per integer X. Columns beyond either curve reuse that curve's end Y; with
		/// xMinBottom 5, column 8 reads Bottom[3].
		/// </summary>
		internal void GetYRange(int i, out double ymin, out double ymax)
		{
			if (i <= xMinBottom)
			{
				ymin = Bottom[0].Y;
			}
			else if (i >= xMaxBottom)
			{
				ymin = Bottom[Bottom.Length - 1].Y;
			}
			else
			{
				ymin = Bottom[i - xMinBottom].Y;
			}

			if (i <= xMinTop)
			{
				ymax = Top[0].Y;
			}
			else if (i >= xMaxTop)
			{
				ymax = Top[Top.Length - 1].Y;
			}
			else
			{
				ymax = Top[i - xMinTop].Y;
			}
		}

		/// <summary>
		/// Value for column ix at fraction yFrac between Bottom and Top. The edge X positions at
		/// that fraction bound the row, and xFrac places the column between them. With edges at 10
		/// and 20 and ix 13, xFrac is 0.3, so Interp returns 0.7 of the left value plus 0.3 of the
		/// right. Left takes the left value and any other method the right one.
		/// </summary>
		internal double InterpolatePoint(FillMethod fill, int ix, double yFrac)
		{
			if (yFrac < 0 || yFrac > 1)
			{
				throw new ApplicationException("Fractional Y calculation error");
			}

			double xmin = GetEdgeXValue(Left, yFrac);
			double xmax = GetEdgeXValue(Right, yFrac);

			// The value -1e+32 marks "no value" here. It is returned when the column lies on or
			// left of the left edge, on or right of the right edge, or when the edges meet or swap
			// at this height. Process leaves such cells unchanged.
			if ((ix <= xmin) || (ix >= xmax) || (xmin >= xmax))
			{
				return -1e+32;
			}

			double xFrac = (ix - xmin) / (xmax - xmin);

			double retz;
			if (fill == FillMethod.Interp)
			{
				double z1 = GetEdgeZValue(LeftV, yFrac);
				double z2 = GetEdgeZValue(RightV, yFrac);

				retz = (1.0 - xFrac) * z1 + xFrac * z2;
			}
			else if (fill == FillMethod.Left)
			{
				retz = GetEdgeZValue(LeftV, yFrac);
			}
			else
			{
				retz = GetEdgeZValue(RightV, yFrac);
			}

			return retz;
		}
		/// <summary>
		/// Reads X along an edge with yFrac taken as a fraction of the point index, not of height.
		/// With 6 points, 0.5 lands at 2.5 and returns the midpoint of points 2 and 3; fractions
		/// outside 0 to 1 clamp to the ends.
		/// </summary>
		internal double GetEdgeXValue(Point2D[] V, double yFrac)
		{
			if (yFrac <= 0)
			{
				return V[0].X;
			}
			else if (yFrac >= 1)
			{
				return V[V.Length - 1].X;
			}
			else
			{
				double dLocAlongLine = yFrac * (V.Length - 1);
				int iIndexOfPoint1 = (int)Math.Floor(dLocAlongLine);
				double dLocFrac = dLocAlongLine - iIndexOfPoint1;

				double x1 = V[iIndexOfPoint1].X;
				double x2 = V[iIndexOfPoint1 + 1].X;

				return x1 * (1 - dLocFrac) + x2 * dLocFrac;
			}
		}

		/// <summary>
		/// Same index-fraction lookup as GetEdgeXValue, but over the sampled edge values.
		/// </summary>
		internal double GetEdgeZValue(double[] V, double yFrac)
		{
			if (yFrac <= 0)
			{
				return V[0];
			}
			else if (yFrac >= 1)
			{
				return V[V.Length - 1];
			}
			else
			{
				double dLocAlongLine = yFrac * (V.Length - 1);
				int iIndexOfPoint1 = (int)Math.Floor(dLocAlongLine);
				double dLocFrac = dLocAlongLine - iIndexOfPoint1;

				double z1 = V[iIndexOfPoint1];
				double z2 = V[iIndexOfPoint1 + 1];

				return z1 * (1 - dLocFrac) + z2 * dLocFrac;
			}
		}

		/// <summary>
		/// Replaces grid cells within 0.2 of saltD inside this band, one column at a time, and sets
		/// resetPG when any column is written back.
		/// </summary>
		internal void Process(GeoEngine.Core.GXNet.CPG pg, double saltD, FillMethod fill, out bool resetPG)
		{
			// Get the edge values first
			LeftV = new double[Left.Length];
			// Both edges are sampled before any writes, so replacement values come from the grid
			// as it was on entry, not from cells changed in earlier columns.
			for (int i = 0; i < Left.Length; i++)
			{
				LeftV[i] = SamplePGAtXY(pg, Left[i]);
			}

			RightV = new double[Right.Length];
			for (int i = 0; i < Right.Length; i++)
			{
				RightV[i] = SamplePGAtXY(pg, Right[i]);
			}

			resetPG = false;

			using (GeoEngine.Core.GXNet.CVV vv = GeoEngine.Core.GXNet.CVV.Create(1, 0))
			{
				int change = 1;

				int startx = StartingX();		// This instance's leftmost point.
				int endx = EndingX();		// This instance's rightmost point.

				int tx = startx;
				int px = startx;
				// Walks columns from startx up to, but not including, endx in steps of one.
				while (px != endx)
				{
					double ymin, ymax;
					GetYRange(px, out ymin, out ymax);
					double yrange = ymax - ymin;

					// Only whole rows inside the band are read: ymin 2.5 and ymax 7.5 give rows 3
					// to 7, five cells.
					int iymin = (int)Math.Ceiling(ymin);
					int iymax = (int)Math.Floor(ymax);
					int iyrange = iymax - iymin + 1;

					pg.ReadCol(tx, iymin, iyrange, vv);
					bool needUpdate = false;

					for (int i = 0; i <= iyrange - 1; i++)
					{
						double z = vv.rGetReal(i);
						if (Math.Abs(z - saltD) < 0.2)
						{
							// Fraction of the way from Bottom to Top; in that example row 5 gives
							// (5 - 2.5) / 5 = 0.5.
							double point_m = (iymin + i - ymin) / yrange;		// Index of point, fractional

							// CALCULATE THE INTERPOLATED VALUE FOR THIS POINT
							//
							z = InterpolatePoint(fill, px, point_m);
							if (z != -1e+32)		// if does not exist don't change it
							{
								vv.SetReal(i, z);
								needUpdate = true;
							}
						}
					}

					if (needUpdate)
					{
						// A column is written back only when one of its cells changed.
						pg.WriteCol(tx, iymin, iyrange, vv);
						resetPG = true;
					}

					tx = tx + change;
					px = px + change;
				}
			}
		}

		/// <summary>
		/// Builds the band for index iInterp between h1 at i1 and h2 at i2 by blending each
		/// outline. With i1 10, i2 20 and iInterp 13, h2 gets weight 0.3; the cast keeps integer
		/// division out of that fraction.
		/// </summary>
		internal static Horizon GetInterpolatedHorizon(Horizon h1, int i1, Horizon h2, int i2, int iInterp)
		{
			double frac = (double)(iInterp - i1) / (i2 - i1);

			Point2D[] ptsLeft = InterpolateEdgePoint2DArray(h1.Left, h2.Left, frac);
			Point2D[] ptsRight = InterpolateEdgePoint2DArray(h1.Right, h2.Right, frac);
			Point2D[] ptsTop = InterpolateTopPoint2DArray(h1.Top, h2.Top, frac);
			Point2D[] ptsBottom = InterpolateTopPoint2DArray(h1.Bottom, h2.Bottom, frac);

			Horizon retval = new Horizon(iInterp, ptsTop, ptsBottom, ptsLeft, ptsRight);

			return retval;
		}

		/// <summary>
		/// Blends two curves into one whose point count is the rounded X span plus one, matching
		/// the one-point-per-column indexing in GetYRange. Each point mixes the same index fraction
		/// along both curves.
		/// </summary>
		private static Point2D[] InterpolateTopPoint2DArray(Point2D[] ptsA, Point2D[] ptsB, double frac)
		{
			int x1 = ptsA.Length;
			int x2 = ptsB.Length;

			Point2D first1 = ptsA[0];
			Point2D first2 = ptsB[0];
			Point2D firstp = InterpolatePoint2D(first1, first2, frac);

			Point2D last1 = ptsA[x1 - 1];
			Point2D last2 = ptsB[x2 - 1];
			Point2D lastp = InterpolatePoint2D(last1, last2, frac);

			// The above method can operate near the pixel values unevenly, so make sure it's exactly like a line for the endpoints
			firstp = GetNearestIntegralPoint(firstp);
			lastp = GetNearestIntegralPoint(lastp);

			/* The following logic should insure that for the given x-coordinates, one y value exists */
			int nx = (int)(lastp.X - firstp.X) + 1;
			Point2D[] ptsN = new Point2D[nx];

			for (int ix = 0; ix < nx; ix++)
			{
				double pv = (double)ix / (nx - 1);

				Point2D last = GetFractionalLocationAlongLine(ptsA, pv);
				Point2D next = GetFractionalLocationAlongLine(ptsB, pv);

				ptsN[ix] = new Point2D(last.X * (1 - frac) + next.X * frac, last.Y * (1 - frac) + next.Y * frac);
			}

			return ptsN;
		}

		/// <summary>
		/// Blends two edges as InterpolateTopPoint2DArray does, but sizes the result from the
		/// distance between the rounded endpoints, using the ceil(length)+1 spacing of
		/// GetEndLocations.
		/// </summary>
		private static Point2D[] InterpolateEdgePoint2DArray(Point2D[] ptsA, Point2D[] ptsB, double frac)
		{
			int x1 = ptsA.Length;
			int x2 = ptsB.Length;

			Point2D first1 = ptsA[0];
			Point2D first2 = ptsB[0];
			Point2D firstp = InterpolatePoint2D(first1, first2, frac);

			Point2D last1 = ptsA[x1 - 1];
			Point2D last2 = ptsB[x2 - 1];
			Point2D lastp = InterpolatePoint2D(last1, last2, frac);

			// The above method can operate near the pixel values unevenly, so make sure it's exactly like a line for the endpoints
			firstp = GetNearestIntegralPoint(firstp);
			lastp = GetNearestIntegralPoint(lastp);

			double dx, dy, dxy1;

			dx = lastp.X - firstp.X;
			dy = lastp.Y - firstp.Y;

			dxy1 = (double)Math.Sqrt((double)(dx * dx + dy * dy));
			int nSteps = ((int)Math.Ceiling(dxy1)) + 1;

			Point2D[] ptsN = new Point2D[nSteps];

			for (int ix = 0; ix < nSteps; ix++)
			{
				double pv = (double)ix / (nSteps - 1);

				Point2D last = GetFractionalLocationAlongLine(ptsA, pv);
				Point2D next = GetFractionalLocationAlongLine(ptsB, pv);

				ptsN[ix] = new Point2D(last.X * (1 - frac) + next.X * frac, last.Y * (1 - frac) + next.Y * frac);
			}

			return ptsN;
		}

		/// <summary>
		/// Finds the point at a fraction of the index range by interpolating between the two
		/// neighbouring points; actual distances along the line are not used.
		/// </summary>
		private static Point2D GetFractionalLocationAlongLine(Point2D[] pts, double fracX)
		{
			// fractional location along a line 0-1: like a fractional index.

			int numPoints = pts.Length;

			if (fracX <= 0)
			{
				return pts[0];
			}
			else if (fracX >= 1)
			{
				return pts[numPoints - 1];
			}
			else
			{
				double pointLocation = fracX * (numPoints - 1);
				int pointIndex = (int)Math.Floor(pointLocation);

				double pw = pointLocation - pointIndex;

				return new Point2D(pts[pointIndex].X * (1 - pw) + pts[pointIndex + 1].X * pw,
					pts[pointIndex].Y * (1 - pw) + pts[pointIndex + 1].Y * pw);
			}
		}

		/// <summary>
		/// Given two Point2D's, and a fraction, returns the interpolated point between them
		/// </summary>
		/// <param name="pt1"></param>
		/// <param name="pt2"></param>
		/// <param name="frac"></param>
		/// <returns></returns>
		private static Point2D InterpolatePoint2D(Point2D pt1, Point2D pt2, double frac)
		{
			double x = pt1.X * (1 - frac) + pt2.X * frac;
			double y = pt1.Y * (1 - frac) + pt2.Y * frac;

			return new Point2D(x, y);
		}

		/// <summary>
		/// Given a Point2D containing dFloat values, returns a Point2D containing rounded integers
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		private static Point2D GetNearestIntegralPoint(Point2D pt)
		{
			return new Point2D(Math.Floor(pt.X + 0.5), Math.Floor(pt.Y + 0.5));
		}

		/// <summary>
		/// Draws Left, Top, Right and Bottom as four polylines in one group, mapping cell (X, Y) to
		/// (x0 + dx*X, y0 + dy*Y).
		/// </summary>
		internal void Plot(Ixritra.Desktop.GXNet.CEMAP eMap, double x0, double y0, double dx, double dy)
		{
			GeoEngine.Core.GXNet.CMAP map = null;
			try
			{
				map = eMap.Lock();

				string horizonPlot = "Horizon";

				using (GeoEngine.Core.GXNet.CMVIEW line = GeoEngine.Core.GXNet.CMVIEW.Create(map, "*Data", 2))
				{
					line.StartGroup(horizonPlot, 1);

					PlotPoint2DLine(line, this.Left, x0, y0, dx, dy);
					PlotPoint2DLine(line, this.Top, x0, y0, dx, dy);
					PlotPoint2DLine(line, this.Right, x0, y0, dx, dy);
					PlotPoint2DLine(line, this.Bottom, x0, y0, dx, dy);
				}
			}
			finally
			{
				// Unlocks only if Lock returned a map; the redraw runs either way.
				if (map != null)
				{
					eMap.UnLock();
				}

				eMap.Redraw();
			}
		}

		private void PlotPoint2DLine(GeoEngine.Core.GXNet.CMVIEW view, Point2D[] pts, double x0, double y0, double dx, double dy)
		{
			using (GeoEngine.Core.GXNet.CVV vvX = GeoEngine.Core.GXNet.CVV.Create(1, 0))
			using (GeoEngine.Core.GXNet.CVV vvY = GeoEngine.Core.GXNet.CVV.Create(1, 0))
			{
				GetVVsFromPoints(pts, x0, y0, dx, dy, vvX, vvY);
				view.PolyLine(0, vvX, vvY);
			}
		}

		/// <summary>
		/// Resizes the given vectors to the point count and fills them with map coordinates.
		/// </summary>
		private void GetVVsFromPoints(Point2D[] pts, double x0, double y0, double dx, double dy,
			GeoEngine.Core.GXNet.CVV xVV, GeoEngine.Core.GXNet.CVV yVV)
		{
			int vvLen = pts.Length;
			xVV.SetLen(vvLen);
			yVV.SetLen(vvLen);

			for (int i = 0; i < vvLen; i++)
			{
				xVV.SetReal(i, x0 + dx * pts[i].X);
				yVV.SetReal(i, y0 + dy * pts[i].Y);
			}
		}
	}
}
