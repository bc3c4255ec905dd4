// The seeker's browser map (on SearchAndResultsRightSide). It draws the map
// of the map-and-region source server over the current view, the footprints of the datasets
// added to it and the area of interest; dragging on it sets the area of interest.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.PELNELIA.GX.Seeker
{
    /// <summary>
    /// Keeps a view rectangle in map units and converts between it and client pixels. The browser
    /// image is fetched for the current view, while the area of interest, the dataset boxes and the
    /// drag rectangle are drawn over it on each paint.
    /// </summary>
    public class MapControl : UserControl
    {
        /// <summary>
        /// The view starts as the whole world in degrees, from -180 to 180 and from -90 to 90.
        /// ZoomTo is the only method that changes it.
        /// </summary>
        private double viewMinX = -180, viewMinY = -90, viewMaxX = 180, viewMaxY = 90;
        /// <summary>
        /// AddDataset checks Contains before adding, so a dataset appears here at most once.
        /// </summary>
        private readonly List<FindData.Dataset.Dataset> datasets = new List<FindData.Dataset.Dataset>();
        private Image browserMap;
        /// <summary>
        /// dragStart has a value only between a mouse press and its release. OnPaint draws dragRect
        /// only in that time.
        /// </summary>
        private Point? dragStart;
        private Rectangle dragRect;
        private bool showResults;

        public MapControl()
        {
            DoubleBuffered = true;
            // The first area of interest is the whole initial view, built in the BoundingBox
            // argument order of maxX, maxY, minX, minY.
            AOIExtents = new BoundingBox(viewMaxX, viewMaxY, viewMinX, viewMinY);
        }

        /// <summary>The area of interest (longitude/latitude).</summary>
        public BoundingBox AOIExtents { get; private set; }

        public event EventHandler<ExtentsChangedArgs> AreaOfInterestChanged;

        public event EventHandler CursorEnteredMapArea;

        public event EventHandler OnRefreshBrowserMap;

        public void SetSearch()
        {
            // Only the dataset boxes depend on this flag. The area of interest is drawn in both
            // modes.
            showResults = false;
            Invalidate();
        }

        public void SetResults()
        {
            showResults = true;
            Invalidate();
        }

        /// <summary>Draws the browser map of the map-and-region source server, when it has one.</summary>
        public void InitializeFromDefaultDataSource()
        {
            // The old image is dropped first, so a skipped or failed request leaves an empty
            // background instead of a map of the previous view.
            browserMap = null;
            string url = Servers.Instance.MapAndRegionSourceUrl;
            // A map is requested only when the source URL is set, is among the listed servers, and
            // belongs to a DAPServer. Only that type has the Connection used below.
            if (!string.IsNullOrEmpty(url) && Servers.Instance.ListOfServers.Contains(url) && Servers.Instance.ListOfServers[url] is DAPServer server)
            {
                // Under Mono a synchronous service call made with the window thread's context waits for
                // that thread: the context is set aside for the call, put back after.
                System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
                // The thread's context is kept in a local so that the finally block can put back
                // exactly what was there.
                System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                try
                {
                    // The image is requested at the client size, at least 1×1, so a collapsed
                    // control still sends a valid resolution.
                    var view = new BoundingBox(viewMaxX, viewMaxY, viewMinX, viewMinY);
                    browserMap = server.Connection.DrawBrowserMap(view, DAPImageFormat.png,
                        new Resolution { Width = Math.Max(1, Width), Height = Math.Max(1, Height) });
                }
                catch
                {
                    // Any failure of the request only leaves the map without a background image.
                    browserMap = null;
                }
                finally
                {
                    // The finally block restores the context even when DrawBrowserMap throws.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                }
            }
            Invalidate();
        }

        /// <summary>Sets the area of interest (the search panel's); raises no event.</summary>
        public void SetAoi(double minX, double minY, double maxX, double maxY)
        {
            AOIExtents = new BoundingBox(maxX, maxY, minX, minY);
            Invalidate();
        }

        public void ZoomTo(double minX, double minY, double maxX, double maxY)
        {
            viewMinX = minX; viewMinY = minY; viewMaxX = maxX; viewMaxY = maxY;
            // The event is raised before the new image is fetched, so handlers run while the
            // previous image is still set.
            OnRefreshBrowserMap?.Invoke(this, EventArgs.Empty);
            InitializeFromDefaultDataSource();
        }

        internal void AddDataset(Server server, FindData.Dataset.Dataset dataset)
        {
            if (!datasets.Contains(dataset))
            {
                datasets.Add(dataset);
            }
            // The control repaints even when the dataset was already in the list.
            Invalidate();
        }

        internal void RemoveDataset(FindData.Dataset.Dataset dataset)
        {
            datasets.Remove(dataset);
            Invalidate();
        }

        private PointF ToScreen(double x, double y)
        {
            // Maps the view linearly onto the client area, with Y flipped because screen rows grow
            // downward. With the world view and a 360×180 control, (0,0) maps to (180,90) and
            // (-180,90) maps to (0,0).
            float sx = (float)((x - viewMinX) / (viewMaxX - viewMinX) * Width);
            float sy = (float)((viewMaxY - y) / (viewMaxY - viewMinY) * Height);
            return new PointF(sx, sy);
        }

        private void ToMap(Point p, out double x, out double y)
        {
            // This is the inverse of ToScreen. Math.Max keeps a zero-size control from dividing by
            // zero. With the world view and a 360×180 control, pixel (90,45) gives x = -180 + 0.25
            // × 360 = -90 and y = 90 - 0.25 × 180 = 45.
            x = viewMinX + (double)p.X / Math.Max(1, Width) * (viewMaxX - viewMinX);
            y = viewMaxY - (double)p.Y / Math.Max(1, Height) * (viewMaxY - viewMinY);
        }

        private RectangleF ToScreen(double minX, double minY, double maxX, double maxY)
        {
            // The top-left pixel comes from (minX, maxY) and the bottom-right pixel from (maxX,
            // minY), so the rectangle has a positive height despite the flipped Y.
            PointF a = ToScreen(minX, maxY);
            PointF b = ToScreen(maxX, minY);
            return RectangleF.FromLTRB(a.X, a.Y, b.X, b.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (browserMap != null)
            {
                // The image is stretched over the client area. After a resize it is scaled until
                // the map is fetched again.
                e.Graphics.DrawImage(browserMap, ClientRectangle);
            }
            if (showResults)
            {
                foreach (var dataset in datasets)
                {
                    // A dataset box is drawn in screen pixels from its MinX to MaxX and MinY to
                    // MaxY extents. A box partly outside the view is clipped by the control.
                    RectangleF r = ToScreen(dataset.MinX, dataset.MinY, dataset.MaxX, dataset.MaxY);
                    e.Graphics.DrawRectangle(Pens.Blue, r.X, r.Y, r.Width, r.Height);
                }
            }
            RectangleF aoi = ToScreen(AOIExtents.MinX, AOIExtents.MinY, AOIExtents.MaxX, AOIExtents.MaxY);
            e.Graphics.DrawRectangle(Pens.Red, aoi.X, aoi.Y, aoi.Width, aoi.Height);
            if (dragStart.HasValue)
            {
                e.Graphics.DrawRectangle(Pens.Red, dragRect);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            CursorEnteredMapArea?.Invoke(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any mouse button starts a drag, with an empty rectangle at the press point.
            dragStart = e.Location;
            dragRect = new Rectangle(e.Location, Size.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStart.HasValue)
            {
                Point s = dragStart.Value;
                // The rectangle is rebuilt from the two corners, so dragging up or left still
                // gives a positive width and height.
                dragRect = Rectangle.FromLTRB(Math.Min(s.X, e.X), Math.Min(s.Y, e.Y), Math.Max(s.X, e.X), Math.Max(s.Y, e.Y));
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A drag must be more than 2 pixels in both directions. Anything smaller counts as a
            // click: the drag is cleared, the control repaints, and the area stays as it was.
            if (dragStart.HasValue && dragRect.Width > 2 && dragRect.Height > 2)
            {
                // The bottom-left pixel gives the minimum corner and the top-right pixel gives the
                // maximum, because map Y grows upward while screen Y grows downward.
                ToMap(new Point(dragRect.Left, dragRect.Bottom), out double minX, out double minY);
                ToMap(new Point(dragRect.Right, dragRect.Top), out double maxX, out double maxY);
                dragStart = null;
                // SetAoi raises no event, so the event is raised explicitly after it. Handlers
                // then find AOIExtents already updated.
                SetAoi(minX, minY, maxX, maxY);
                AreaOfInterestChanged?.Invoke(this, new ExtentsChangedArgs(minX, minY, maxX, maxY));
                return;
            }
            dragStart = null;
            Invalidate();
        }
    }

    /// <summary>
    /// The bar of the seeker's pages on SeekerMainForm (Search, Results and Download), with the
    /// servers' manager button.
    /// </summary>
    public class NavigationTopBar : UserControl
    {
        /// <summary>
        /// The buttons have fixed left positions 0, 95, 190 and 285, which leaves 5 pixels between
        /// them.
        /// </summary>
        private readonly Button buttonSearch = new Button { Name = "buttonSearch", Text = "Search", Left = 0, Width = 90 };
        private readonly Button buttonResults = new Button { Name = "buttonResults", Text = "Results", Left = 95, Width = 90 };
        private readonly Button buttonDownload = new Button { Name = "buttonDownload", Text = "Download", Left = 190, Width = 90 };
        private readonly Button buttonManageServers = new Button { Name = "buttonManageServers", Text = "Manage servers", Left = 285, Width = 120 };
        private Navigation currentPage = Navigation.Search;

        public NavigationTopBar()
        {
            Height = 30;
            Controls.Add(buttonSearch);
            Controls.Add(buttonResults);
            Controls.Add(buttonDownload);
            Controls.Add(buttonManageServers);
            buttonSearch.Click += (s, e) => Navigate(Navigation.Search);
            buttonResults.Click += (s, e) => Navigate(Navigation.Results);
            buttonDownload.Click += (s, e) => Navigate(Navigation.Download);
            // Manage servers does not go through Navigate. It raises no PageNavigated event and
            // does not change the page.
            buttonManageServers.Click += (s, e) => ManageServers?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<PageNavigationEventArgs> PageNavigated;

        public event EventHandler ManageServers;

        /// <summary>The page shown; setting it raises no event.</summary>
        public Navigation CurrentPage
        {
            get { return currentPage; }
            set
            {
                currentPage = value;
                // The button of the shown page is disabled so it can't be clicked again. The other
                // two page buttons are enabled.
                buttonSearch.Enabled = value != Navigation.Search;
                buttonResults.Enabled = value != Navigation.Results;
                buttonDownload.Enabled = value != Navigation.Download;
            }
        }

        /// <summary>Goes to the page unless a handler cancels.</summary>
        public void Navigate(Navigation page)
        {
            // The event arguments carry the target page and the page shown now. Any handler can
            // set Cancel, and then the page stays as it is. Calling Navigate with the current page
            // is not refused.
            var args = new PageNavigationEventArgs(page, currentPage);
            PageNavigated?.Invoke(this, args);
            if (!args.Cancel)
            {
                CurrentPage = page;
            }
        }
    }
}
