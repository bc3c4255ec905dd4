/*
 * A print-preview control that shows map sheets as a clickable grid and keeps a set of selected
 * sheets as (column, row) points. Each paint first rebuilds the screen rectangle of every page
 * from private layout fields of the base preview control, read by reflection. It then draws the
 * document's bitmaps into those rectangles, grays out unselected sheets and labels each one. Mouse
 * handling uses the same rectangles to find the sheet under the cursor, so hit tests only work
 * once a paint has run. The Selection property turns the point set into a comma-separated name
 * string and back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Reflection;

namespace Ixritra.GX.MapTemplate
{
	public class MapSheetPreviewControl : PrintPreviewControl
	{
		/// <summary>
		/// Null until a paint finds a finished layout, and set back to null whenever the base
		/// control has no pages laid out; indexed by page minus StartPage.
		/// </summary>
		private Rectangle[] m_PageRects = null;
		private Font m_Font = null;
		private IContainer components = null;
		/// <summary>
		/// Holds (column, row) points, so the same sheet position stays selected across pages of
		/// equal grid shape.
		/// </summary>
		private List<Point> m_Selected = new List<Point>();

		/// <summary>
		/// Construct
		/// </summary>
		public MapSheetPreviewControl()
		{
			InitializeComponent();

			AutoZoom = true;
			m_Font = new Font(Font, FontStyle.Bold);
		}

		/// <summary>
		/// Selection changed handler
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		/// Selection changed handler
		/// </summary>
		protected virtual void OnSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(this, new EventArgs());
		}

		/// <summary>
		/// Sheet selection
		/// </summary>
		public string Selection
		{
			get
			{
				// Items are joined with commas, e.g. two points give "name1,name2"; an empty
				// selection gives an empty string.
				string sel = string.Empty;
				bool first = true;

				foreach (Point p in m_Selected)
				{
					if (!first)
						sel = string.Format("{0},", sel);
					first = false;
					sel += MakeMapSheets.SheetNameFromIndex(p);
				}
				return sel;
			}
			set
			{
				// Replaces the whole selection without raising SelectionChanged; only mouse clicks
				// raise it.
				m_Selected = MakeMapSheets.IndicesFromSheetNames(value);
				Invalidate();
			}
		}

		/// <summary>
		/// Dispose of this object
		/// </summary>
		/// <param name="disposing">true if managed objects should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (m_Font != null)
			{
				m_Font.Dispose();
				m_Font = null;
			}
			if (Document != null)
			{
				// The control drops its reference before the document is disposed, and only a
				// MapSheetPreviewDocument is disposed here.
				var doc = Document as MapSheetPreviewDocument;
				Document = null;

				if (doc != null)
				{
					doc.Dispose();
				}
			}
			base.Dispose(disposing);

			if( disposing && (components != null) )
				components.Dispose();
		}

		/// <summary>
		/// OnPaint
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Rectangles are rebuilt on every paint because scroll position and zoom can change
			// between paints.
			CalculatePageRects();

			if (m_PageRects != null)
			{
				using (var whiteBrush = new SolidBrush(Color.FromArgb(120, 255, 255, 255)))
				using (var grayBrush = new SolidBrush(Color.FromArgb(120, 120, 120, 120)))
				{
					var doc = Document as MapSheetPreviewDocument;

					if (doc != null)
					{
						// Bitmap i is tied to grid cell (i % Columns, i / Columns); with Columns =
						// 3, bitmap 4 is cell (1, 1).
						for (int i = 0; i < doc.BitmapList.Count; i++)
						{
							e.Graphics.DrawImage(doc.BitmapList[i], m_PageRects[i].Left, m_PageRects[i].Top, m_PageRects[i].Width + 1, m_PageRects[i].Height + 1);

							// Graying is applied only while something is selected, so with no
							// selection every sheet looks active.
							if (m_Selected.Count > 0 && !m_Selected.Contains(new Point(i % Columns, i / Columns)))
								e.Graphics.FillRectangle(grayBrush, m_PageRects[i].Left, m_PageRects[i].Top, m_PageRects[i].Width + 1, m_PageRects[i].Height + 1);

							string name = MakeMapSheets.SheetNameFromIndex(new Point(i % Columns, i / Columns));

							// The label background is sized from the regular font, while the text
							// itself is drawn in the bold copy.
							SizeF size = e.Graphics.MeasureString(name, Font);
							e.Graphics.FillRectangle(whiteBrush, m_PageRects[i].X + 1, m_PageRects[i].Y + 1, (int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
							e.Graphics.DrawString(name, m_Font, Brushes.Black, m_PageRects[i].X + 1, m_PageRects[i].Y + 1);
						}
					}
				}
			}
		}

		/// <summary>
		/// OnMouseMove
		/// </summary>
		/// <param name="e">MouseEventArgs</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			Point z = SheetFromPoint(e.X, e.Y);

			// SheetFromPoint returns (-1, -1) when no rectangle contains the point.
			if (z.X >= 0 && z.Y >= 0)
				Cursor = Cursors.Hand; else
				Cursor = Cursors.Default;

			base.OnMouseMove(e);
		}

		/// <summary>
		/// OnMouseClick
		/// </summary>
		/// <param name="e">MouseEventArgs</param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Point z = SheetFromPoint(e.X, e.Y);

			// A click on a sheet toggles it; a click outside every sheet clears the whole
			// selection.
			if (z.X >= 0 && z.Y >= 0)
			{
				if (m_Selected.Contains(z))
					m_Selected.Remove(z); else
					m_Selected.Add(z);
			}
			else
				m_Selected.Clear();

			Invalidate();
			OnSelectionChanged();
		}

		private static Point PhysicalToPixels(Point physical, Point dpi)
		{
			return new Point(PhysicalToPixels(physical.X, dpi.X), PhysicalToPixels(physical.Y, dpi.Y));
		}

		/// <summary>
		/// Treats the input as hundredths of an inch: 850 at 96 dpi gives 850 * 96 / 100 = 816
		/// pixels, truncated toward zero.
		/// </summary>
		private static int PhysicalToPixels(int physicalSize, int dpi)
		{
			return (int)(physicalSize * (double) dpi / 100.0);
		}

		/// <summary>
		/// Calculate page rectangles
		/// </summary>
		protected void CalculatePageRects()
		{
			// These defaults stay in use for any field name that the reflection loop does not
			// find.
			Point dpi = new Point(96, 96);
			bool layoutOk = false;
			PreviewPageInfo[] pageInfo = null;
			Size imageSize = new Size(10, 10);
			Size virtualSize = new Size(100, 100);
			Point position = new Point(0, 0);

			Type printPreviewControl = typeof(PrintPreviewControl);
			MemberInfo[] printPreviewControlMembers = printPreviewControl.FindMembers(
				MemberTypes.Field,
				BindingFlags.NonPublic | BindingFlags.Instance,
				null, null);

			foreach (var mbi in printPreviewControlMembers)
			{
				// _n returns its argument unchanged, so the comparison is against the literal
				// field name.
				if (mbi.Name == _n("screendpi"))
				{
					dpi = (Point) ((FieldInfo) mbi).GetValue(this);
				}
				else if (mbi.Name == _n("layoutOk"))
				{
					layoutOk = (bool) ((FieldInfo) mbi).GetValue(this);
				}
				else if (mbi.Name == _n("pageInfo"))
				{
					pageInfo = (PreviewPageInfo[]) ((FieldInfo) mbi).GetValue(this);
				}
				else if (mbi.Name == _n("imageSize"))
				{
					imageSize = (Size) ((FieldInfo) mbi).GetValue(this);
				}
				else if (mbi.Name == _n("virtualSize"))
				{
					virtualSize = (Size) ((FieldInfo) mbi).GetValue(this);
				}
				else if (mbi.Name == _n("position"))
				{
					position = (Point) ((FieldInfo) mbi).GetValue(this);
				}
			}

			if (!(layoutOk) || pageInfo == null || pageInfo.Length == 0)
			{
				m_PageRects = null;
				return;
			}

			Point viewSize = new Point(virtualSize);
			// Centres the virtual area in the control, clamped at 0, then shifts it by the scroll
			// position.
			Point startpoint = new Point(Math.Max(0, (Size.Width - viewSize.X) / 2), Math.Max(0, (Size.Height - viewSize.Y) / 2));

			startpoint.X -= position.X;
			startpoint.Y -= position.Y;

			// 10 hundredths of an inch at 96 dpi is 9 pixels (9.6 truncated).
			int paddingX = PhysicalToPixels(10, dpi.X); // default, class constant
			int paddingY = PhysicalToPixels(10, dpi.Y); // default, class constant

			m_PageRects = new Rectangle[Rows * Columns];
			Point offset = Point.Empty;
			int maxHeightInRow = 0;

			for (int j = 0; j < Rows; j++)
			{
				offset.X = 0;
				// Each row moves down by the tallest page seen so far times the row index, on top
				// of the per-row padding.
				offset.Y = maxHeightInRow * j;
				for (int i = 0; i < Columns; i++)
				{
					int page = StartPage + i + j * Columns;

					// Grid cells past the last page stay as empty rectangles.
					if (page < pageInfo.Length)
					{
						Point posTiled = PhysicalToPixels(new Point(imageSize), dpi);
						// Column i sits after i + 1 paddings plus the widths of the earlier pages
						// in the row; with 9 px padding and 816 px pages, column 1 starts at
						// startpoint.X + 18 + 816.
						int x = startpoint.X + paddingX * (i + 1) + offset.X;
						int y = startpoint.Y + paddingY * (j + 1) + offset.Y;

						offset.X += posTiled.X;

						maxHeightInRow = Math.Max(maxHeightInRow, posTiled.Y);
						m_PageRects[page - StartPage] = new Rectangle(x, y, posTiled.X, posTiled.Y);
					}
				}
			}
		}

		/// <summary>
		/// Returns the grid cell of the first rectangle containing the point, or (-1, -1) when
		/// there are none.
		/// </summary>
		private Point SheetFromPoint(int X, int Y)
		{
			if (m_PageRects != null)
				for (int i = 0; i < m_PageRects.Length; i++)
				{
					if (m_PageRects[i].Contains(X, Y))
						return new Point(i % Columns, i / Columns);
				}
			return new Point(-1, -1);
		}

		public static string _n(string stringToBeTranslated)
		{
			return stringToBeTranslated;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			ResumeLayout(false);
		}
  }
}
