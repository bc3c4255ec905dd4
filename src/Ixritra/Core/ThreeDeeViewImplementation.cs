using Ixritra.SWIG.Geolib;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ixritra.Core
{
    // ReSharper disable once InconsistentNaming
    internal class ThreeDeeViewImplementation : NonGuiTranslateClass, IThreeDeeView
    {
        // Need a local SWIG I3DView object so all functions can be redirected.
        private I3DView view;

        // Must keep these alive for as long as the View is alive, otherwise .NET will garbage collect them, and not having memory to run the callback will cause a crash.
        private GCHandle connectCallbackHandle;
        /// <summary>
        /// Each handle keeps its delegate alive so the native side can still call back into managed
        /// code.
        /// </summary>
        private GCHandle disconnectCallbackHandle;
        private GCHandle shadowCallbackHandle;

        internal ThreeDeeViewImplementation() 
        {
            view = CreateI3DView();
        }

        internal I3DView getI3DView() { return view; }

        public ThreeDeeViewImplementation(I3DView view)
        {
            this.view = view;
        }

        public void Dispose()
        {
            ((ISubClassControlReceiver)view).Dispose();
        }

        /// <summary>
        /// Registering again overwrites the stored handles without freeing them, so call
        /// UnregisterCallbacks first.
        /// </summary>
        public void RegisterCallbacks(Action connect, Action disconnect, Action<double, double, double> shadow)
        {
            I3DView.ConnectCallback mutableConnectCallback = () => connect();
            connectCallbackHandle = GCHandle.Alloc(mutableConnectCallback);
            I3DView.DisconnectCallback mutableDisconnectCallback = () => disconnect();
            disconnectCallbackHandle = GCHandle.Alloc(mutableDisconnectCallback);
            I3DView.ShadowCallback mutableShadowCallback = (double x, double y, double z) => shadow(x, y, z);
            shadowCallbackHandle = GCHandle.Alloc(mutableShadowCallback);
            view.RegisterCallbacks(mutableConnectCallback, mutableDisconnectCallback, mutableShadowCallback);
        }

        public void UnregisterCallbacks()
        {
            // Callbacks are cleared on the native side before the handles are freed, so no
            // callback can run on a collected delegate.
            view.RegisterCallbacks(null, null, null);
            // The IsAllocated checks make this safe to call when no callbacks were registered or
            // after an earlier unregister.
            if (connectCallbackHandle.IsAllocated)
            {
                connectCallbackHandle.Free();
            }
            if (disconnectCallbackHandle.IsAllocated)
            {
                disconnectCallbackHandle.Free();
            }
            if (shadowCallbackHandle.IsAllocated)
            {
                shadowCallbackHandle.Free();
            }
        }

        public IMapView GetMapView()
        {
            // Each call returns a new wrapper, and disposing that wrapper destroys the 3D map view
            // it holds.
            return new MapViewImplementation(view.GetMVIEW3D());
        }

        public void Redraw(bool fastDraw, bool centerCursor)
        {
            view.Redraw(fastDraw, centerCursor);
        }

        public void SetXClipRange(IMapGroup group, string plane, double minX, double maxX)
        {
            view.SetXClipRange(group.Name, plane, minX, maxX);
        }

        public void SetYClipRange(IMapGroup group, string plane, double minY, double maxY)
        {
            view.SetYClipRange(group.Name, plane, minY, maxY);
        }

        public void SetZClipRange(IMapGroup group, string plane, double minZ, double maxZ)
        {
            view.SetZClipRange(group.Name, plane, minZ, maxZ);
        }

        public void SetWireframe(IMapGroup group, bool showAsWireFrame)
        {
            view.SetWireframe(group.Name, showAsWireFrame);
        }

        /// <summary>
        /// Adds a cubic voxel to a 3-D view using default settings.
        /// </summary>
        /// <param name="voxelFileName">name of the voxel file</param>
        /// <param name="colourTable">color table to use</param>
        /// <param name="colorMethod">0: based on voxel value; 1:x, 2:y, 3:z distance; 4: user define; 5: project coordinates to the nearest default axis and use the corresponding default color (0 color for {1,-1,0}, 1 color for {0,1,-1}, 2 color for {-1,0,1})</param>
        /// <param name="group">MapGroup that contains the groups created by this function</param>
        /// <param name="refresh">Update the display immediately</param>
        public void AddVoxelToViewWithDefaultTransform(string voxelFileName, string colourTable, int colorMethod, IMapGroup group, bool refresh)
        {
            if (0 != this.view.AddVoxelToViewWithDefaultTransform(voxelFileName, colourTable, colorMethod, group.Name, refresh))
            {
                throw new UnmanagedException(_n("AddVoxelToViewWithDefaultTransform"));
            }
        }

        public void Set3DViewerAxisVolume(double minX, double maxX, double minY, double maxY, double minZ, double maxZ)
        {
            // Reads the current settings and changes only the axis fields, so the other render
            // settings are kept.
            render_settings settings = view.GetRenderSettings();
            // Fixes the axis position so it uses the volume given here.
            settings.FixedAxisLocation = true;
            settings.AxisVolume = new GS_D3VOLUME();
            settings.AxisVolume.dMinX = minX;
            settings.AxisVolume.dMaxX = maxX;
            settings.AxisVolume.dMinY = minY;
            settings.AxisVolume.dMaxY = maxY;
            settings.AxisVolume.dMinZ = minZ;
            settings.AxisVolume.dMaxZ = maxZ;
            view.SetRenderSettings(settings);
        }

        public void SaveGroupColourTransformToDisk(IMapGroup group, string fileName)
        {
            // The native colour transform is destroyed in the finally block even when the save
            // fails.
            IITR colorTransform = null;
            try
            {
                colorTransform = view.GetGroupColourTransform(group.Name);
                if (colorTransform == null)
                {
                    throw new UnmanagedException(_n("GetGroupColourTransform"));
                }
                if (0 != colorTransform.sSaveA(fileName))
                {
                    throw new UnmanagedException(_n("sSaveA"));
                }
            }
            finally
            {
                if (colorTransform != null)
                {
                    colorTransform.Destroy();
                }
            }
        }

        #region Interface overrides

        public Tuple<double, double, double> GetViewRotation()
        {
            double x = 0.0d;
            double y = 0.0d;
            double z = 0.0d;
            view.GetViewRotation(ref x, ref y, ref z);
            return Tuple.Create(x, y, z);
        }

        public Tuple<double, double, double> GetViewScale()
        {
            double x = 0.0d;
            double y = 0.0d;
            double z = 0.0d;
            view.GetViewScale(ref x, ref y, ref z);
            return Tuple.Create(x, y, z);
        }

        /// <summary>
        /// Get 3D view shadow angles
        /// </summary>
        /// <returns>Tuple (Shadow.Easting, Shadow.Northing, Shadow.Elevation)</returns>
        public Tuple<double, double, double> GetShadow()
        {
            double east = 0.0d;
            double north = 0.0d;
            double vert = 0.0d;
            view.GetShadow(ref east, ref north, ref vert);
            return Tuple.Create(east, north, vert);
        }

        /// <summary>
        /// Get 3D view scale and offset
        /// </summary>
        /// <returns>Tuple (Offsets.Easting, Offsets.Northing, Offsets.Elevation, Scales.Easting, Scales.Northing, Scales.Elevation)</returns>
        public Tuple<Tuple<double, double, double>, Tuple<double, double, double>> GetViewOffset()
        {
            double east = 0.0d;
            double north = 0.0d;
            double elev = 0.0d;
            double zeast = 0.0d;
            double znorth = 0.0d;
            double zvert = 0.0d;
            view.GetViewOffset(ref east, ref north, ref elev, ref zeast, ref znorth, ref zvert);
            return Tuple.Create( Tuple.Create(east, north, elev), Tuple.Create(zeast, znorth, zvert));
        }

        /// <summary>
        /// Get name of view coordinate system.
        /// </summary>
        /// <returns>Name of view coordinate space</returns>
        public string GetCoordinateSystemName()
        {
            // The view contents object is a copy and is disposed here after its name is read.
            using (view_contents context = view.GetViewContents())
            {
                return context.CoordSysName;
            }
        }

        /// <summary>
        /// Gets the planar distance from the camera to the center of the view.
        /// </summary>
        /// <returns>Distance from the current camera location to the center of the view.</returns>
        public double GetViewDistance()
        {
            return view.GetViewDistance();
        }

        /// <summary>
        /// Gets the widget mode of the view.
        /// </summary>
        /// <returns>Widget mode of the view</returns>
        public GUI_3DN_MODE GetViewMode()
        {
            return view.GetViewMode();
        }

        /// <summary>
        /// Associates a windows control, such as a button, to a 3D view's UI.
        /// </summary>
        /// <param name="c">Windows control to associate with</param>
        /// <param name="id">button code (GS_CLIP_SIDES for example)</param>
        public void SetControl(Control c, int id)
        {
            ((ISubClassControlReceiver)view).SetControl(c.Handle, id);
        }

        /// <summary>
        /// Creates a copy of the viewing parameters for the current 3D view.  Dispose of the result when finished.
        /// </summary>
        /// <returns>swig view_contents object, which must be Disposed of after use</returns>
        public view_contents GetViewContents()
        {
            // The caller owns the returned copy and must dispose of it.
            return view.GetViewContents();
        }

        #endregion Interface overrides

        /// <summary>
        /// Factories that create wrappers around a zero native pointer; they are static and
        /// assignable so tests can replace them.
        /// </summary>
        internal static Func<I3DView> CreateI3DView = () => new I3DView(System.IntPtr.Zero, true);
        internal static Func<IITR> CreateIITR = () => new IITR(System.IntPtr.Zero, true);
    }
}
