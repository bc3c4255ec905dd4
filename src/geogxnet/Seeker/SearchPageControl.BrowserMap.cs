/*
 * Loads, projects and shows the browser map behind the search page's map control, along with the
 * AOI dialog, the region list and the view-only layout around it. The settings loader decodes a
 * base64 image, projects its GXF extents into browserMapIPJInWGS84 and hands both to mapControl.
 * DrawBingMap and ComputeImageSplice copy the overlap of a server-rendered image into a bitmap of
 * the requested size. Most UI helpers call themselves again through Invoke when off the UI thread
 * and swallow exceptions, so loading and FillAreaBoxWorker can run on pool threads. The
 * viewPrivelegesOnly flag switches many paths to a read-only view driven by the results page's
 * SearchBoundingBox.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Dap;
using Ixritra.Dap.Common;
using Ixritra.Core;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Seeker
{
    public partial class SearchPageControl : TranslateUserControl
    {
        #region Private methods

        /// <summary>
        /// Records the five GXF strings and the extents as buddyFindDataControl's defaults, then
        /// recomputes browserMapExtentsInWGS84 by projecting the extents. The defaults are copied
        /// first, so they keep the unprojected values; the parameters are then passed by ref into
        /// ProjectBoundingRectangle and hold projected values after the lock.
        /// </summary>
        private void SetBrowserMapCoordinateSystemAndExtents(double minX, double minY, double maxX, double maxY, string s1, string s2, string s3, string s4, string s5)
        {
            buddyFindDataControl.DefaultDapBrowserMapMinX = minX;
            buddyFindDataControl.DefaultDapBrowserMapMinY = minY;
            buddyFindDataControl.DefaultDapBrowserMapMaxX = maxX;
            buddyFindDataControl.DefaultDapBrowserMapMaxY = maxY;
            buddyFindDataControl.DefaultDapBrowserMapCS1 = s1;
            buddyFindDataControl.DefaultDapBrowserMapCS2 = s2;
            buddyFindDataControl.DefaultDapBrowserMapCS3 = s3;
            buddyFindDataControl.DefaultDapBrowserMapCS4 = s4;
            buddyFindDataControl.DefaultDapBrowserMapCS5 = s5;

            // The coordinate system and projector are built, used and disposed only while drawLock
            // is held, so this projection does not overlap other code that locks the same object.
            lock (drawLock)
            {
                CIPJ coordinateSystem = CIPJ.Create();
                coordinateSystem.SetGXF(s1, s2, s3, s4, s5);
                // The projector converts from the coordinate system described by the settings
                // strings into the system held by browserMapIPJInWGS84.
                CPJ projector = CPJ.CreateIPJ(coordinateSystem, browserMapIPJInWGS84);
                projector.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
                projector.Dispose();
                coordinateSystem.Dispose();
            }

            // Arguments go in max-X, max-Y, min-X, min-Y order, the same order used everywhere a
            // BoundingBox is built in this file.
            browserMapExtentsInWGS84 = new Ixritra.Dap.Common.BoundingBox(maxX, maxY, minX, minY);
        }

        /// <summary>
        /// Returns an image covering boundingBox at the pixel size in resolution. Without license
        /// support or a QualeRo sign-in, it sets isBingAvailable to false, shows the error image
        /// and falls back to DrawDefaultImage. Otherwise it asks the render server for the area and
        /// pastes the overlapping part of the returned image into a transparent bitmap, so pixels
        /// the server did not cover stay transparent.
        /// </summary>
        private System.Drawing.Image DrawBingMap(Ixritra.Dap.Common.BoundingBox boundingBox, Ixritra.Dap.Common.Resolution resolution)
        {
            if (!Rights.IsLicenseSupported() || !Rights.IsQualeRoSignedIn())
            {
                isBingAvailable = false;
                ShowBingErrorImg();
                return DrawDefaultImage(boundingBox.MinX, boundingBox.MinY, boundingBox.MaxX, boundingBox.MaxY, resolution.Width, resolution.Height);
            }

            isBingAvailable = true;

            // The render call takes a CoordinateSystem object, so the browser map projection is
            // written out as XML and rebuilt from it inside the using block, which disposes it
            // afterwards.
            string browserMapIPJXml = string.Empty;
            browserMapIPJInWGS84.IGetXML(ref browserMapIPJXml);
            System.Drawing.Bitmap renderedImage = null;

            using (var browserMapCoordinateSystem = CoordinateSystem.CreateFromXML(browserMapIPJXml))
            {
                var areaOfRequestedImage = new Area(boundingBox.MinX, boundingBox.MinY, boundingBox.MaxX, boundingBox.MaxY);

                // Item1 of the result is the returned image and Item2 is the area it actually
                // covers, which can differ from the requested area.
                var renderingResult = Rights.QualeRoRenderServerImage(BING_ITEM_NAME, string.Empty, _n("0"), areaOfRequestedImage, browserMapCoordinateSystem, resolution.Width, resolution.Height);

                renderedImage = new System.Drawing.Bitmap(resolution.Width, resolution.Height);

                // Intersection of the requested and returned areas: the larger of the two minima
                // and the smaller of the two maxima on each axis. For example, requested X 0..10
                // and returned X 2..12 give X 2..10.
                Area rectBetweenImages = new Area(Math.Max(areaOfRequestedImage.MinX, renderingResult.Item2.MinX),
                    Math.Max(areaOfRequestedImage.MinY, renderingResult.Item2.MinY),
                    Math.Min(areaOfRequestedImage.MaxX, renderingResult.Item2.MaxX),
                    Math.Min(areaOfRequestedImage.MaxY, renderingResult.Item2.MaxY));

                // The same overlap is converted to pixels twice: once in the returned image's grid
                // as the source and once in the output bitmap's grid as the destination. DrawImage
                // then scales exactly that slice onto the matching pixels.
                System.Drawing.Rectangle srcSlice = ComputeImageSplice(renderingResult.Item2, rectBetweenImages, renderingResult.Item1.Width, renderingResult.Item1.Height);

                System.Drawing.Rectangle dstSlice = ComputeImageSplice(areaOfRequestedImage, rectBetweenImages, renderedImage.Width, renderedImage.Height);

                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(renderedImage))
                {
                    // Clearing to transparent first leaves every pixel outside the destination
                    // slice see-through.
                    graphics.Clear(Color.Transparent);
                    graphics.DrawImage(renderingResult.Item1, dstSlice, srcSlice, System.Drawing.GraphicsUnit.Pixel);
                }
            }

            return renderedImage;
        }

        /// <summary>
        /// Converts intersectRect into a pixel rectangle inside an image of the given size that
        /// spans srcRect. Pixel size is the area's extent divided by (size − 1), offsets are
        /// rounded to the nearest pixel, and Y is measured down from MaxY because image rows grow
        /// downward. Example: srcRect X 0..100, Y 0..50 at 101×51 pixels gives one unit per pixel;
        /// intersect X 20.4..60.6, Y 10..40 gives left 20, right 61, top 10, bottom 40, so
        /// Rectangle(20, 10, 41, 30).
        /// </summary>
        private System.Drawing.Rectangle ComputeImageSplice(Area srcRect, Area intersectRect, int imageWidth, int imageHeight)
        {
            double srcWidth = (srcRect.MaxX - srcRect.MinX) / (imageWidth - 1);
            double srcHeight = (srcRect.MaxY - srcRect.MinY) / (imageHeight - 1);

            // Adding 0.5 before Math.Floor rounds to the nearest whole pixel, with halves going
            // up: 20.4 becomes 20 and 20.5 becomes 21.
            int left = (int)Math.Floor((intersectRect.MinX - srcRect.MinX) / srcWidth + 0.5);
            int right = (int)Math.Floor((intersectRect.MaxX - srcRect.MinX) / srcWidth + 0.5);
            int top = (int)Math.Floor((srcRect.MaxY - intersectRect.MaxY) / srcHeight + 0.5);
            int bottom = (int)Math.Floor((srcRect.MaxY - intersectRect.MinY) / srcHeight + 0.5);

            return new System.Drawing.Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Makes the structured query react to the default DAP URL by calling its
        /// Source_SelectedIndexChanged handler directly with that URL.
        /// </summary>
        public void SelectDefaultURLForMetadataSource()
        {
            structuredQuery.Source_SelectedIndexChanged(buddyFindDataControl.DefaultDapURL);
        }

        /// <summary>
        /// Returns true once hasExited is set, after disposing the caller's temporary GX handle so
        /// the caller only has to return. A null handle is allowed. While the window is still open,
        /// the handle is left alone and false is returned.
        /// </summary>
        public bool WindowIsClosedStoppedRunningBackgroundThreads(Ixritra.Desktop.GXNet.CGX_NET temporaryGXHandleOnThisThread)
        {
            if (hasExited)
            {
                if (temporaryGXHandleOnThisThread != null)
                {
                    temporaryGXHandleOnThisThread.Dispose();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the browser map from saved settings: a base64 image, its extents and five GXF
        /// strings. It returns without changing anything when the default DAP URL is invalid, the
        /// image is null or empty, any coordinate equals Constant.GS_R8DM, min exceeds max on
        /// either axis, or any GXF string is null. Outside view-only mode, the results and get
        /// buttons and both toolstrips are disabled during the load.
        /// </summary>
        public void LoadDefaultDapServerBrowserMapFromSettings(string image, double minX, double minY, double maxX, double maxY, string s1, string s2, string s3, string s4, string s5)
        {
            if (!buddyFindDataControl.IsDefaultDapUrlValid || string.IsNullOrEmpty(image) || Constant.GS_R8DM == minX || Constant.GS_R8DM == minY || Constant.GS_R8DM == maxX || Constant.GS_R8DM == maxY || minX > maxX || minY > maxY || s1 == null || s2 == null || s3 == null || s4 == null || s5 == null)
            {
                return;
            }

            // Cleared after the try/catch below, so it returns to false even when the try block
            // throws.
            loadingBrowserMap = true;

            if (!viewPrivelegesOnly)
            {
                buddyFindDataControl.DisableResultsAndGetButtons();
                DisableMapControlsToolstrip();
                DisableAoiToolstrip();
            }
            SetDatumLabelText(string.Empty);

            // The old base image and both cached images are dropped before decoding, so nothing
            // from the previous map stays on screen during the load.
            EmptyMapControlBaseImage();

            browserMapImage = null;
            aoiSpecifierImage = null;

            //convert base64 string to image
            MemoryStream ms = new System.IO.MemoryStream();
            // Invalid base64 throws here, before the try block, so that exception reaches the
            // caller instead of being swallowed.
            byte[] byteArray = Convert.FromBase64String(image);
            ms.Write(byteArray, 0, byteArray.Length);
            ms.Position = 0;
            using (System.Drawing.Image loaded = System.Drawing.Image.FromStream(ms))
            {
                // The decoded image is copied into a new Bitmap so it no longer depends on the
                // memory stream, which is disposed right after.
                browserMapImage = new System.Drawing.Bitmap(loaded);
            }
            ms.Dispose();
            //image conversion done

            if (browserMapImage == null)
            {
                ServerDown();
            }
            else
            {
                ServerUp();
            }

            // aoiSpecifierImage is the browser map redrawn at a resolution computed from
            // RESOLUTION_OF_AOI_SELECT_BROWSER_MAP and the extents. It is later handed to the AOI
            // specifier dialog.
            Ixritra.Dap.Common.Resolution resolution = CalculateResolution(RESOLUTION_OF_AOI_SELECT_BROWSER_MAP, minX, minY, maxX, maxY);
            aoiSpecifierImage = new System.Drawing.Bitmap(resolution.Width, resolution.Height);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(aoiSpecifierImage);

            //attempt to fill in image if it is not given
            if (browserMapImage == null)
            {
                browserMapImage = DrawDefaultImage(minX, minY, maxX, maxY, aoiSpecifierImage.Width, aoiSpecifierImage.Height);
            }

            // The browser map, or the default image drawn in its place, is stretched to fill the
            // whole AOI image.
            graphics.DrawImage(browserMapImage, 0, 0, aoiSpecifierImage.Width, aoiSpecifierImage.Height);
            graphics.Dispose();

            try
            {
                if (browserMapImage != null)
                {
                    //gather info pertaining to the browser map
                    SetDatumLabelText(s2.Substring(0, s2.IndexOf(',')).Trim(new char[] { '"' }));

                    // Projection runs only with a non-zero GX handle; with a zero handle the
                    // extents are used unprojected. Unlike
                    // SetBrowserMapCoordinateSystemAndExtents, this projection is not done under
                    // drawLock.
                    if ((IntPtr)0 != Ixritra.Desktop.GXNet.CGX_NET.GetGeoGXHandle())
                    {
                        CIPJ coordinateSystem = CIPJ.Create();
                        coordinateSystem.SetGXF(s1, s2, s3, s4, s5);
                        CPJ projector = CPJ.CreateIPJ(coordinateSystem, browserMapIPJInWGS84);
                        projector.ProjectBoundingRectangle(ref minX, ref minY, ref maxX, ref maxY);
                        projector.Dispose();
                        coordinateSystem.Dispose();
                    }

                    browserMapExtentsInWGS84 = new Ixritra.Dap.Common.BoundingBox(maxX, maxY, minX, minY);

                    // Previous overlay images are cleared before the map control is reset to the
                    // new extents and base image.
                    ClearImagesToDrawOnMapControl();

                    // The projected extents are narrowed to float because the map control takes
                    // float coordinates.
                    InitializeMapControlForBrowserMap((float)browserMapExtentsInWGS84.MinX, (float)browserMapExtentsInWGS84.MinY, (float)browserMapExtentsInWGS84.MaxX, (float)browserMapExtentsInWGS84.MaxY);

                    //if not in view privelages only mode
                    if (!viewPrivelegesOnly)
                    {
                        //then use the open map if it exists
                        if ((IntPtr)0 != Ixritra.Desktop.GXNet.CGX_NET.GetGeoGXHandle() && (GeoEngine.Core.GXNet.CSYS.iExistInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION") == 0 || GeoEngine.Core.GXNet.CSYS.iGetInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION") == 0) && Configuration.HasOpenMap)
                        {
                            //project the open map's bounds onto the browser map's coordinate system
                            double omMinX = Configuration.OpenMapMinX;
                            double omMinY = Configuration.OpenMapMinY;
                            double omMaxX = Configuration.OpenMapMaxX;
                            double omMaxY = Configuration.OpenMapMaxY;

                            // The open map's bounds from Configuration are projected from its own
                            // coordinate system into the browser map's system, clipped to the
                            // browser extents, then set as a pinned AOI and zoomed to. This path
                            // runs only with a GX handle, an open map, and the SEEKER
                            // WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION value absent or zero.
                            CPJ projector = CPJ.CreateIPJ(Configuration.OpenMapCoordinateSystem, browserMapIPJInWGS84);
                            projector.ProjectBoundingRectangle(ref omMinX, ref omMinY, ref omMaxX, ref omMaxY);
                            projector.Dispose();

                            //bind the bounding box to within the browser map's extents
                            IntersectWithBrowserMapExtents(ref omMinX, ref omMinY, ref omMaxX, ref omMaxY);

                            // Setting the AOI here also pins the AOI panel and collapses it.
                            MapControlSetAoiAndPin((float)omMinX, (float)omMinY, (float)omMaxX, (float)omMaxY);
                            MapControlZoomTo((float)omMinX, (float)omMinY, (float)omMaxX, (float)omMaxY);
                        }
                    }
                    else
                    {
                        // In view-only mode the navigation toggles are reset first. The AOI and
                        // zoom come from the results' SearchBoundingBox only when none of its four
                        // coordinates equals Constant.GS_R8DM.
                        InitNavigationButtonsForViewPrivilegesMode();

                        //if results were loaded
                        if (Constant.GS_R8DM != buddyResultsPageControl.SearchBoundingBox.MinX && Constant.GS_R8DM != buddyResultsPageControl.SearchBoundingBox.MinY && Constant.GS_R8DM != buddyResultsPageControl.SearchBoundingBox.MaxX && Constant.GS_R8DM != buddyResultsPageControl.SearchBoundingBox.MaxY)
                        {
                            SetMapControlForViewPrivilegesMode();
                        }
                    }

                    if (mapControl.ZoomedReallyClose && buddyFindDataControl.IsDefaultDapUrlValid)
                    {
                        // RefreshImages only queues work on the thread pool, so this returns right
                        // away. It runs only when the map is zoomed in closely and the default DAP
                        // URL is valid.
                        RefreshImages();
                    }
                }

                //Note: the GetMaps button will only get enabled when the user selects a choice from the Source dropdown.

                //The GetResults button will only get enabled when the query box has valid input. 
                //However, when the Source dropdown gets changed (not by the user, but by the executing program), the query box does not contain valid input (it just changed). 
                //Thus, the query box takes it upon itself to call the FindDataControl class method DisableResultsAndGetButtons  before refreshing its data. 
                //As a result, this function must attempt to enable various parts of the application upon completion to allow the query box to function as intended because it proceeds to change the query input prior to this function's completion.
                if (!viewPrivelegesOnly)
                {
                    if (structuredQuery.DisplayedQueryIsValid)
                    {
                        buddyFindDataControl.EnableResultsAndGetButtons();
                    }

                    EnableMapControlsToolstrip();
                    EnableAoiToolstrip();
                }
            }
            catch { }

            loadingBrowserMap = false;
        }

        /// <summary>
        /// The toolstrip, label and map helpers below share one pattern. Off the UI thread they
        /// call themselves again through Invoke, which waits for the UI thread to run them; on the
        /// UI thread they change the control. Any exception, including one from Invoke itself, is
        /// swallowed.
        /// </summary>
        private void DisableMapControlsToolstrip()
        {
            try
            {
                if (InvokeRequired)
                {
                    Action act = DisableMapControlsToolstrip;
                    Invoke(act);
                }
                else
                {
                    mapControlsToolstrip.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Counterpart of DisableMapControlsToolstrip; the settings loader calls it at the end of a
        /// load outside view-only mode.
        /// </summary>
        private void EnableMapControlsToolstrip()
        {
            try
            {
                if (InvokeRequired)
                {
                    Action act = EnableMapControlsToolstrip;
                    Invoke(act);
                }
                else
                {
                    mapControlsToolstrip.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Hides nothing; it only disables the AOI toolstrip, in the same thread-marshalling
        /// pattern.
        /// </summary>
        private void DisableAoiToolstrip()
        {
            try
            {
                if (InvokeRequired)
                {
                    Action act = DisableAoiToolstrip;
                    Invoke(act);
                }
                else
                {
                    aoiToolStrip.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Counterpart of DisableAoiToolstrip, called at the end of a load outside view-only mode.
        /// </summary>
        private void EnableAoiToolstrip()
        {
            try
            {
                if (InvokeRequired)
                {
                    Action act = EnableAoiToolstrip;
                    Invoke(act);
                }
                else
                {
                    aoiToolStrip.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Tests the label's InvokeRequired, then marshals through this control's Invoke with the
        /// text as the single argument.
        /// </summary>
        private void SetDatumLabelText(string text)
        {
            try
            {
                if (longTextLabel.InvokeRequired)
                {
                    Action<string> act = SetDatumLabelText;
                    Invoke(act, text);
                }
                else
                {
                    longTextLabel.Text = text;
                }
            }
            catch { }
        }


        /// <summary>
        /// Passes null as the base image and repaints, so the map shows no browser image while a
        /// new one is being prepared.
        /// </summary>
        private void EmptyMapControlBaseImage()
        {
            try
            {
                if (mapControl.InvokeRequired)
                {
                    Action act = EmptyMapControlBaseImage;
                    Invoke(act);
                }
                else
                {
                    mapControl.SetBaseImage(null);
                    mapControl.Invalidate();
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the map control's full extents and zooms to them, expands the AOI to the view
        /// outside view-only mode, then installs browserMapImage as the base image. browserMapImage
        /// is read here on the UI thread, so it must be assigned before this is called.
        /// </summary>
        private void InitializeMapControlForBrowserMap(float browserMapMinX, float browserMapMinY, float browserMapMaxX, float browserMapMaxY)
        {
            try
            {
                if (mapControl.InvokeRequired)
                {
                    Action<float, float, float, float> act = InitializeMapControlForBrowserMap;
                    Invoke(act, browserMapMinX, browserMapMinY, browserMapMaxX, browserMapMaxY);
                }
                else
                {
                    mapControl.InitializeExtents(browserMapMinX, browserMapMinY, browserMapMaxX, browserMapMaxY);
                    mapControl.ZoomTo(browserMapMinX, browserMapMinY, browserMapMaxX, browserMapMaxY);
                    if (!viewPrivelegesOnly)
                    {
                        mapControl.ExpandAoiToView();
                    }
                    mapControl.SetBaseImage(browserMapImage);
                    mapControl.Invalidate();
                }
            }
            catch { }
        }

        /// <summary>
        /// Enables the show-AOI toggle only when the results' SearchBoundingBox has non-zero width
        /// and height; for example, MinX 10 and MaxX 10 count as empty and disable it.
        /// </summary>
        public void InitNavigationButtonsForViewPrivilegesMode()
        {
            try
            {
                if (mapControlsToolstrip.InvokeRequired)
                {
                    Action act = InitNavigationButtonsForViewPrivilegesMode;
                    Invoke(act);
                }
                else
                {
                    if (buddyResultsPageControl.SearchBoundingBox.MinX != buddyResultsPageControl.SearchBoundingBox.MaxX && buddyResultsPageControl.SearchBoundingBox.MinY != buddyResultsPageControl.SearchBoundingBox.MaxY)
                    {
                        mapShowAOI.Enabled = true;
                    }
                    else
                    {
                        mapShowAOI.Enabled = false;
                    }

                    //need to write the opposite in case the SearchPage's constructor put them in a bad state
                    mapShowAOI.Checked = false;
                    // Both toggles are reset to unchecked with their "Hide" captions, whatever
                    // state they were in before.
                    mapShowBrowserMap.Checked = false;
                    mapShowAOI.Text = _("Hide area of interest");
                    mapShowBrowserMap.Text = _("Hide browser map");
                }
            }
            catch { }
        }

        /// <summary>
        /// Turns on the browser image and sets the AOI to the results' SearchBoundingBox, even when
        /// that box is empty. The border and the zoom to the box apply only when it has non-zero
        /// width and height; otherwise the border is hidden and the view zooms to the whole world.
        /// </summary>
        public void SetMapControlForViewPrivilegesMode()
        {
            try
            {
                if (mapControl.InvokeRequired)
                {
                    Action act = SetMapControlForViewPrivilegesMode;
                    Invoke(act);
                }
                else
                {
                    if (buddyResultsPageControl.SearchBoundingBox.MinX != buddyResultsPageControl.SearchBoundingBox.MaxX && buddyResultsPageControl.SearchBoundingBox.MinY != buddyResultsPageControl.SearchBoundingBox.MaxY)
                    {
                        mapControl.ShowAoiBorder = true;
                    }
                    else
                    {
                        mapControl.ShowAoiBorder = false;
                    }
                    mapControl.ShowBrowserImage = true;

                    mapControl.SetAoi((float)buddyResultsPageControl.SearchBoundingBox.MinX, (float)buddyResultsPageControl.SearchBoundingBox.MinY, (float)buddyResultsPageControl.SearchBoundingBox.MaxX, (float)buddyResultsPageControl.SearchBoundingBox.MaxY);

                    if (buddyResultsPageControl.SearchBoundingBox.MinX != buddyResultsPageControl.SearchBoundingBox.MaxX && buddyResultsPageControl.SearchBoundingBox.MinY != buddyResultsPageControl.SearchBoundingBox.MaxY)
                    {
                        mapControl.ZoomTo((float)buddyResultsPageControl.SearchBoundingBox.MinX, (float)buddyResultsPageControl.SearchBoundingBox.MinY, (float)buddyResultsPageControl.SearchBoundingBox.MaxX, (float)buddyResultsPageControl.SearchBoundingBox.MaxY);
                    }
                    else
                    {
                        ZoomToWholeWorld();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the AOI, then pins the panel and un-expands it, the same pair of settings that
        /// PinAndUnanchorAoiPanel applies.
        /// </summary>
        private void MapControlSetAoiAndPin(float minX, float minY, float maxX, float maxY)
        {
            try
            {
                if (mapControl.InvokeRequired)
                {
                    Action<float, float, float, float> act = MapControlSetAoiAndPin;
                    Invoke(act, minX, minY, maxX, maxY);
                }
                else
                {
                    mapControl.SetAoi(minX, minY, maxX, maxY);
                    mapControl.Pinned = true;
                    mapControl.Expanded = false;
                }
            }
            catch { }
        }

        private void MapControlZoomTo(float minX, float minY, float maxX, float maxY)
        {
            try
            {
                if (mapControl.InvokeRequired)
                {
                    Action<float, float, float, float> act = MapControlZoomTo;
                    Invoke(act, minX, minY, maxX, maxY);
                }
                else
                {
                    mapControl.ZoomTo(minX, minY, maxX, maxY);
                }
            }
            catch { }
        }

        /// <summary>
        /// Thread-marshalling wrapper around mapControl.ExpandAoiToView, in the same pattern as the
        /// helpers above.
        /// </summary>
        private void MapControlExpandAoiToView()
        {
            try
            {
                if (mapControl.InvokeRequired)
                {
                    Action act = MapControlExpandAoiToView;
                    Invoke(act);
                }
                else
                {
                    mapControl.ExpandAoiToView();
                }
            }
            catch { }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Switches the page into read-only mode once; later calls do nothing because the flag is
        /// already set. It hides the search box, AOI editing handles, AOI toolstrip, region list,
        /// side and bottom panels and frame images. It shows the map toggles, pins the AOI panel
        /// without a border, swaps the editable coordinate labels for view labels and enlarges the
        /// map area.
        /// </summary>
        public void ExposeViewPrivilegesOnly()
        {
            if (!viewPrivelegesOnly)
            {
                viewPrivelegesOnly = true;

                searchBox.Visible = false;
                mapControl.ShowAoiMover = false;
                mapControl.ShowAoiCornerResizer = false;
                mapControl.ShowAoiRotator = false;
                mapControl.ShowAoiLeftAndBottomResizers = false;
                aoiToolStrip.Visible = false;
                aoiToolStripCover.Visible = false;
                listOfAOI.Visible = false;
                advancedSearchToggler.Visible = false;
                rightPanel.Visible = false;
                bottomPanel.Visible = false;
                bottomRightCornerPictureBox.Visible = false;
                bottomLeftCornerPictureBox.Visible = false;
                topRightCornerPictureBox.Visible = false;
                topLeftCornerPictureBox.Visible = false;
                bottomPictureBox.Visible = false;
                rightPictureBox.Visible = false;

                mapSeparator1.Visible = true;
                mapShowAOI.Visible = true;
                mapShowBrowserMap.Visible = true;

                mapControl.Pinned = true;
                mapControl.Expanded = false;
                mapControl.ShowAoiBorder = false;
                
                minLongLabel.Visible = false;
                minLatLabel.Visible = false;
                maxLongLabel.Visible = false;
                maxLatLabel.Visible = false;
                minLongLabelView.Visible = true;
                minLatLabelView.Visible = true;
                maxLongLabelView.Visible = true;
                maxLatLabelView.Visible = true;

                longTextLabel.Visible = false;
                latitudeTextPictureBox.Visible = false;

                //move map up to where the search box used to be
                int searchBoxTopOfAOIToolstrip = mapControlsToolstrip.Top - 5;
                // Moves the split container up by the toolstrip's top minus 5 pixels, so a
                // toolstrip top of 30 moves it up by 25. The fixed 52 pixels added to its height
                // take over the space of the hidden AOI toolstrip.
                splitContainer.Top -= searchBoxTopOfAOIToolstrip;

                int heightOfAOIToolStrip = 52;
                splitContainer.Height += heightOfAOIToolStrip;
            }
        }

        /// <summary>
        /// Pinned and Expanded are always set to opposite values here; UnpinAndAnchorAoiPanel below
        /// sets the reverse pair.
        /// </summary>
        public void PinAndUnanchorAoiPanel()
        {
            mapControl.Pinned = true;
            mapControl.Expanded = false;
        }

        public void UnpinAndAnchorAoiPanel()
        {
            mapControl.Pinned = false;
            mapControl.Expanded = true;
        }

        /// <summary>
        /// Zooms the map to the bounding box of a DappleSearchClient.Layer, a DataSet or an
        /// ImageLayer. Any other non-null type makes the ImageLayer cast throw
        /// InvalidCastException. A null item passes the cast and fails when LayerData is read.
        /// </summary>
        public void GoToDataSet(object dataItem)
        {
            DappleSearchClient.Layer layer = null;
            Ixritra.Dap.Common.DataSet dataSet = null;
            ImageLayer imageLayer = null;

            if (dataItem is DappleSearchClient.Layer)
            {
                layer = (DappleSearchClient.Layer)dataItem;
            }
            else if (dataItem is Ixritra.Dap.Common.DataSet)
            {
                dataSet = (Ixritra.Dap.Common.DataSet)dataItem;
            }
            else //is Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer
            {
                imageLayer = (ImageLayer)dataItem;
            }

            // The corners are copied one by one because each item type exposes its box under a
            // different property: BoundingBox, Boundary or LayerData.BBox.
            Ixritra.Dap.Common.BoundingBox bb = new Ixritra.Dap.Common.BoundingBox();
            if (dataItem is DappleSearchClient.Layer)
            {
                bb.MinX = layer.BoundingBox.MinX;
                bb.MinY = layer.BoundingBox.MinY;
                bb.MaxX = layer.BoundingBox.MaxX;
                bb.MaxY = layer.BoundingBox.MaxY;
            }
            else if (dataItem is Ixritra.Dap.Common.DataSet)
            {
                bb.MinX = dataSet.Boundary.MinX;
                bb.MinY = dataSet.Boundary.MinY;
                bb.MaxX = dataSet.Boundary.MaxX;
                bb.MaxY = dataSet.Boundary.MaxY;
            }
            else //is Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer
            {
                bb.MinX = imageLayer.LayerData.BBox.MinX;
                bb.MinY = imageLayer.LayerData.BBox.MinY;
                bb.MaxX = imageLayer.LayerData.BBox.MaxX;
                bb.MaxY = imageLayer.LayerData.BBox.MaxY;
            }

            mapControl.ClearImagesToDraw();
            mapControl.ZoomTo((float)bb.MinX, (float)bb.MinY, (float)bb.MaxX, (float)bb.MaxY);
            // In view-only mode, a refresh also runs at any zoom level as long as the results hold
            // at least one selection.
            if ((mapControl.ZoomedReallyClose && buddyFindDataControl.IsDefaultDapUrlValid) || (viewPrivelegesOnly && buddyResultsPageControl.AllSelectionsInOrder.Count > 0))
            {
                RefreshImages();
            }
        }

        /// <summary>
        /// Sets the splitter at a fixed fraction of the find data control's parent width: 1.019 in
        /// view-only mode, 0.842 otherwise, so a 1000-pixel parent gives 1019 or 842. Both panels'
        /// minimum sizes are then fixed at their resulting widths, and Panel2's width is stored in
        /// previousPanel2Width.
        /// </summary>
        public void SetControlDistances()
        {
            //give space to the query box
            if (viewPrivelegesOnly)
            {
                splitContainer.SplitterDistance = System.Convert.ToInt32(System.Convert.ToDouble(buddyFindDataControl.Parent.Width) * 1.019);
            }
            else
            {
                splitContainer.SplitterDistance = System.Convert.ToInt32(System.Convert.ToDouble(buddyFindDataControl.Parent.Width) * 0.842);
            }

            //holds the map and query box at their initial size ratios, allowing the map to grow and look better than the query box after the sidebar is closed and reopened
            splitContainer.Panel1MinSize = splitContainer.Panel1.Width;
            splitContainer.Panel2MinSize = splitContainer.Panel2.Width;

            previousPanel2Width = splitContainer.Panel2.Width;

            //In summary, it isn't really necessary but this code and the code in sidebar improves the closing of and reopening of the sidebar
        }

        public bool SearchBoxIsFocused()
        {
            return searchBox.Focused;
        }

        /// <summary>
        /// Reloads the region list on a pool thread only when url matches the current default DAP
        /// URL and that URL is valid. string.Equals here is an ordinal, case-sensitive comparison.
        /// </summary>
        public void UpdateDefaultServerConfiguration(string url)
        {
            if (buddyFindDataControl.IsDefaultDapUrlValid && buddyFindDataControl.DefaultDapURL.Equals(url))
            {
                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(FillAreaBoxWorker));
            }
        }

        /// <summary>
        /// Picks the English region list from the default server's configuration, or from
        /// defaultList's keys if that server has no configuration. When neither applies,
        /// listOfEnglishRegions keeps whatever it held before. Each region is translated through
        /// ISys.TranslateMessage, and the result is handed to PopulateAreaBox, which marshals to
        /// the UI thread.
        /// </summary>
        public void FillAreaBoxWorker(object stateInfo)
        {
            //nothing to do once the window has exited
            if (hasExited)
            {
                return;
            }

            if (buddyFindDataControl.IsDefaultDapUrlValid)
            {
                if (buddyFindDataControl.ListOfDapServers.GetConfiguration(buddyFindDataControl.DefaultDapURL) != null)
                {
                    listOfEnglishRegions = buddyFindDataControl.ListOfDapServers.GetConfiguration(buddyFindDataControl.DefaultDapURL).GetAreaList();
                }
                else if (defaultList != null && defaultList.Count > 0)
                {
                    listOfEnglishRegions = new ArrayList(defaultList.Keys);
                }
            }

            if (listOfEnglishRegions != null)
            {
                // A new translated list is built only when English regions exist; otherwise the
                // previous translated list, possibly null, is passed on unchanged.
                listOfTranslatedRegions = new ArrayList();
                foreach (string region in listOfEnglishRegions)
                {
                    listOfTranslatedRegions.Add(Ixritra.SWIG.Geolib.ISys.TranslateMessage(_n("core"), _n("XML_aoi_region"), region));
                }
            }

            //ok to pass possibly null reference here because the GUI has to at least reinitialize to white the AOI box.
            PopulateAreaBox(listOfTranslatedRegions);

            return;
        }

        //Note: this function will be called including when listOfAreas is null
        void PopulateAreaBox(System.Collections.ArrayList listOfAreas)
        {
            // Rebuilds the region combo box with the instruction text at index 0 followed by the
            // areas in order, then selects index 0 so the instruction is shown. A null list leaves
            // only the instruction entry.
            try
            {
                if (InvokeRequired)
                {
                    Action<ArrayList> act = PopulateAreaBox;
                    Invoke(act, listOfAreas);
                }
                else
                {
                    try
                    {
                        //populate the aoi box
                        listOfAOI.Items.Clear();
                        listOfAOI.Items.Add(AREABOX_INSTRUCTION_TEXT);
                        // The lock on listOfAOI covers adding the areas and choosing the
                        // selection; the Clear and the instruction item happen before it is taken.
                        lock (listOfAOI)
                        {
                            if (listOfAreas != null)
                            {
                                foreach (String t in listOfAreas)
                                {
                                    listOfAOI.Items.Add(t);
                                }
                            }

                            listOfAOI.SelectedIndex = 0;
                        }
                    }
                    catch (System.NullReferenceException)
                    { }
                }
            }
            catch { }
        }

        /// <summary>
        /// All four coordinate labels open the same AOI specifier dialog on double-click.
        /// </summary>
        void minLongLabel_DoubleClick(object sender, EventArgs e)
        {
            LaunchAOISpecifierDialog();
        }

        void maxLongLabel_DoubleClick(object sender, EventArgs e)
        {
            LaunchAOISpecifierDialog();
        }

        void minLatLabel_DoubleClick(object sender, EventArgs e)
        {
            LaunchAOISpecifierDialog();
        }

        void maxLatLabel_DoubleClick(object sender, EventArgs e)
        {
            LaunchAOISpecifierDialog();
        }

        /// <summary>
        /// Opens the AOI specifier with the current BoundingBox and, when present, the AOI map
        /// image. On OK it stops if StopFromSearchCriteriaQuestion returns true. Otherwise it
        /// clears the open map info and overlays, pins the AOI panel, sets the AOI and zoom to the
        /// dialog's box, and refreshes images when zoomed close with a valid default URL.
        /// </summary>
        void LaunchAOISpecifierDialog()
        {
            AOISpecifier aoiSpecifierDialog = new AOISpecifier(BoundingBox);
            if (aoiSpecifierImage != null)
            {
                aoiSpecifierDialog.SetMapImage(aoiSpecifierImage);
            }
            DialogResult dialogResult = aoiSpecifierDialog.ShowDialog();

            if (dialogResult.Equals(DialogResult.OK))
            {
                if (StopFromSearchCriteriaQuestion())
                {
                    return;
                }

                ClearOpenMapInfo();

                mapControl.ClearImagesToDraw();
                mapControl.Pinned = true;
                mapControl.Expanded = false;
                mapControl.SetAoi((float)aoiSpecifierDialog.BoundingBox.MinX, (float)aoiSpecifierDialog.BoundingBox.MinY, (float)aoiSpecifierDialog.BoundingBox.MaxX, (float)aoiSpecifierDialog.BoundingBox.MaxY);
                mapControl.ZoomTo((float)aoiSpecifierDialog.BoundingBox.MinX, (float)aoiSpecifierDialog.BoundingBox.MinY, (float)aoiSpecifierDialog.BoundingBox.MaxX, (float)aoiSpecifierDialog.BoundingBox.MaxY);
                if (mapControl.ZoomedReallyClose && buddyFindDataControl.IsDefaultDapUrlValid)
                {
                    RefreshImages();
                }
            }
        }

        /// <summary>
        /// Queues RefreshImagesWorker with three values: a refresh counter, the current view box
        /// and the current GeoGX handle. The counter is incremented before it is passed, so the
        /// first call sends 1 and each later call sends a higher number. The view box is built in
        /// max-longitude, max-latitude, min-longitude, min-latitude order.
        /// </summary>
        public void RefreshImages()
        {
            Ixritra.Dap.Common.BoundingBox mapSize = new Ixritra.Dap.Common.BoundingBox(Convert.ToDouble(mapControl.MaxViewLongitude), Convert.ToDouble(mapControl.MaxViewLatitude), Convert.ToDouble(mapControl.MinViewLongitude), Convert.ToDouble(mapControl.MinViewLatitude));

            DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(RefreshImagesWorker), new object[]{++refreshImagesThreadCount, 
                                                                                                       mapSize, 
                                                                                                       Ixritra.Desktop.GXNet.CGX_NET.GetGeoGXHandle()});
        }

        #endregion
    }
}
