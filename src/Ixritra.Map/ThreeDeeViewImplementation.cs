/*
 * Wraps an engine I3DView so callers can drive a 3D viewer: register managed callbacks, read and
 * set rotation, scale, offset, distance, mode and axis clip ranges, manage group colour
 * transforms, and export. Groups are passed to the engine only by their Name. Members that get a
 * status code back turn a non-zero result into UnmanagedException, while the void pass-throughs
 * report nothing. Delegates given to RegisterCallbacks stay pinned in GCHandle fields until
 * UnregisterCallbacks frees them, and Dispose releases the view through ISubClassControlReceiver.
 */
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ixritra.Map
{
    internal class ThreeDeeViewImplementation : NonGuiTranslateClass, IThreeDeeView, IDisposable
    {
        /// <summary>
        /// Hide concretize for constructing I3DView
        /// </summary>
        internal static Func<I3DView> CreateI3DView = () => new I3DView(IntPtr.Zero, true);
        internal static Func<IITR> CreateIITR = () => new IITR(IntPtr.Zero, true);

        /// <summary>
        /// Default constructor - creates the delegate class
        /// </summary>
        internal ThreeDeeViewImplementation() => view = CreateI3DView();

        /// <summary>
        /// Returns the same I3DView instance held in view, so engine-side changes made through it
        /// are seen by this wrapper too.
        /// </summary>
        internal I3DView getI3DView() => view;

        /// <summary>
        /// Constructor with an existing I3DView object
        /// </summary>
        /// <param name="view"></param>
        public ThreeDeeViewImplementation(I3DView view) => this.view = view;

        /// <summary>
        /// Dispose does not touch the callback GCHandles; they are released only by
        /// UnregisterCallbacks.
        /// </summary>
        public void Dispose() => ((ISubClassControlReceiver)view).Dispose();
        /// <summary>
        /// Engine view that every member forwards to; each constructor sets it and nothing replaces
        /// it afterwards.
        /// </summary>
        private I3DView view;



        /// <summary>
        /// Register callbacks for connect, disconnect and shadow.
        /// </summary>
        /// <param name="connect">Call back to execute on attachment of a new MVIEW3D.</param>
        /// <param name="disconnect">Callback to execute on detachment of MVIEW3D.</param>
        /// <param name="shadow">Callback to execute when the shadow sun angle changes.</param>
        public void RegisterCallbacks(Action connect, Action disconnect, Action<double, double, double> shadow)
        {
            // To prevent the delegates (call-back) from being garbage collected, these variables must be class
            // members and not method variables.

            I3DView.ConnectCallback connectDelegate = new I3DView.ConnectCallback(() => connect());
            // GCHandle.Alloc keeps the delegate reachable while native code may still call it; the
            // local variable alone would let the garbage collector reclaim it once this method
            // returns.
            connectCallbackHandle = GCHandle.Alloc(connectDelegate);

            // A null Action still yields a registered delegate; the NullReferenceException
            // surfaces only when the engine invokes it.
            I3DView.DisconnectCallback disconnectDelegate = new I3DView.DisconnectCallback(() => disconnect());
            disconnectCallbackHandle = GCHandle.Alloc(disconnectDelegate);

            // The shadow wrapper forwards the three doubles unchanged, in x, y, z order.
            I3DView.ShadowCallback shadowDelegate = new I3DView.ShadowCallback((double x, double y, double z) => shadow(x, y, z));
            shadowCallbackHandle = GCHandle.Alloc(shadowDelegate);

            // Give delegates to i3dView
            view.RegisterCallbacks(connectDelegate, disconnectDelegate, shadowDelegate);
        }

        /// <summary>
        /// Each field holds the pinned delegate from the latest RegisterCallbacks; until then it is
        /// the default unallocated handle, which UnregisterCallbacks detects through IsAllocated.
        /// </summary>
        private GCHandle connectCallbackHandle;
        private GCHandle disconnectCallbackHandle;
        private GCHandle shadowCallbackHandle;

        /// <summary>
        /// Unregister the callbacks (deactivate the callback registration of RegisterCallbacks).
        /// </summary>
        public void UnregisterCallbacks()
        {
            // The engine's callbacks are cleared first so native code no longer holds the
            // delegates by the time their handles are freed and they become collectable.
            view.RegisterCallbacks(null, null, null);

            // The IsAllocated checks let this run before any RegisterCallbacks, or a second time,
            // without Free throwing InvalidOperationException on an unallocated handle; Free on
            // the field resets it, so a repeat call skips it.
            if (connectCallbackHandle.IsAllocated)
                connectCallbackHandle.Free();

            if (disconnectCallbackHandle.IsAllocated)
                disconnectCallbackHandle.Free();

            if (shadowCallbackHandle.IsAllocated)
                shadowCallbackHandle.Free();
        }

        #region I3dView Method and Property Exports

        /// <summary>
        /// Returns the map view
        /// </summary>
        /// <returns></returns>
        public IMapView GetMapView() => new MapViewImplementation(view.GetMVIEW3D());

        /// <summary>
        /// A non-zero engine status becomes UnmanagedException carrying the call name.
        /// </summary>
        public void ExportTo3DV(string filename)
        {
            int result = view.ExportTo3DV(filename);
            if (result != 0)
                throw new UnmanagedException(_n("ExportTo3DV"));
        }

        public void Redraw(bool fastDraw, bool centerCursor) => view.Redraw(fastDraw, centerCursor);

        /// <summary>
        /// Sets the clip range of a group
        /// </summary>
        /// <param name="group"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void SetClipRange(IMapGroup group, double min, double max) => view.SetClipRange(group.Name, min, max);

        /// <summary>
        /// Clips along X either the group or, when plane is non-empty, the named plane; the engine
        /// gets a one-entry clipinfo_vector that the using block disposes after the call.
        /// </summary>
        public void SetXClipRange(IMapGroup group, string plane, double minX, double maxX)
        {
            using (clipinfo_vector vect = ConstructClipVect(group, plane, minX, maxX))
            {
                view.SetXClipRange(vect);
            }
        }

        /// <summary>
        /// Constructs a clip vector
        /// </summary>
        /// <param name="group"></param>
        /// <param name="plane"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private static clipinfo_vector ConstructClipVect(IMapGroup group, string plane, double min, double max)
        {
            // Builds a single-entry vector. With plane null or empty the entry names the group and
            // IsPlane is false; otherwise it names the plane, IsPlane is true and group.Name is
            // never read. Example: plane "" and a group named "G1" give Name "G1", IsPlane false,
            // Min and Max as given and both Guids empty.
            clipinfo_vector vect = new clipinfo_vector();
            Engine.Map.SWIG.clip_info clip = new Engine.Map.SWIG.clip_info()
            {
                IsPlane = !string.IsNullOrEmpty(plane),
                Name = string.IsNullOrEmpty(plane) ? group.Name : plane,
                PrimaryGuid = Guid.Empty,
                SecondaryGuid = Guid.Empty,
                Min = min,
                Max = max
            };
            try
            {
                // The finally disposes the local clip_info whether or not Add throws.
                vect.Add(clip);
            }
            finally
            {
                clip.Dispose();
            }
            // The caller owns the returned vector; each Set?ClipRange method disposes it with
            // using.
            return vect;
        }

        /// <summary>
        /// Same construction as SetXClipRange, applied along Y.
        /// </summary>
        public void SetYClipRange(IMapGroup group, string plane, double minY, double maxY)
        {
            using (clipinfo_vector vec = ConstructClipVect(group, plane, minY, maxY))
            {
                view.SetYClipRange(vec);
            }
        }

        /// <summary>
        /// Same construction as SetXClipRange, applied along Z.
        /// </summary>
        public void SetZClipRange(IMapGroup group, string plane, double minZ, double maxZ)
        {
            using (clipinfo_vector vec = ConstructClipVect(group, plane, minZ, maxZ))
            {
                view.SetZClipRange(vec);
            }
        }

        /// <summary>
        /// A null group throws NullReferenceException here, as in the other members that read
        /// group.Name directly.
        /// </summary>
        public void SetWireframe(IMapGroup group, bool showAsWireFrame) => view.SetWireframe(group.Name, showAsWireFrame);

        /// <summary>
        /// The cast requires an ImageTransformImplementation; other IImageTransform implementations
        /// throw InvalidCastException.
        /// </summary>
        public void SetGroupImageTransform(IMapGroup group, IImageTransform transform) => view.SetGroupColourTransform(group.Name, ((ImageTransformImplementation)transform).iitr);

        /// <summary>
        /// Each call wraps the engine's transform in a new ImageTransformImplementation that is
        /// handed to the caller; unlike SaveGroupColourTransformToDisk, nothing here destroys it.
        /// </summary>
        public IImageTransform GetGroupImageTransform(IMapGroup group) => new ImageTransformImplementation(view.GetGroupColourTransform(group.Name));

        public void AddVoxelToViewWithDefaultTransform(string voxelFileName, string colourTable, int colorMethod, IMapGroup group, bool refresh)
        {
            // colorMethod and refresh are passed through unchanged, and a non-zero status becomes
            // UnmanagedException.
            int result = view.AddVoxelToViewWithDefaultTransform(voxelFileName, colourTable, colorMethod, group.Name, refresh);
            if (result != 0)
                throw new UnmanagedException(_n("AddVoxelToViewWithDefaultTransform"));
        }

        /// <summary>
        /// Read-modify-write of the render settings: the current settings are fetched, the axis
        /// location is fixed, a new axis volume receives the given bounds, and the whole set is
        /// written back so other settings keep their values. The bounds are passed as given, with
        /// no check that each minimum is below its maximum.
        /// </summary>
        public void Set3DViewerAxisVolume(double minX, double maxX, double minY, double maxY, double minZ, double maxZ)
        {
            Engine.Map.SWIG.render_settings current = view.GetRenderSettings();
            current.FixedAxisLocation = true;


            current.AxisVolume = new GS_D3VOLUME();
            current.AxisVolume.dMinX = minX;
            current.AxisVolume.dMaxX = maxX;
            current.AxisVolume.dMinY = minY;
            current.AxisVolume.dMaxY = maxY;
            current.AxisVolume.dMinZ = minZ;
            current.AxisVolume.dMaxZ = maxZ;

            view.SetRenderSettings(current);
        }

        public void SaveGroupColourTransformToDisk(IMapGroup group, string fileName)
        {
            // Declared outside the try so the finally can tell whether a transform was obtained
            // and destroy it.
            IITR transform = null;
            try
            {
                // The transform is destroyed in the finally after success or any failure, whether
                // the failure is a null transform or a non-zero sSaveA status, each of which
                // becomes UnmanagedException.
                transform = view.GetGroupColourTransform(group.Name);
                if (transform == null)
                    throw new UnmanagedException(_n("GetGroupColourTransform"));

                int result = transform.sSaveA(fileName);
                if (result != 0)
                    throw new UnmanagedException(_n("sSaveA"));
            }
            finally
            {
                if (transform != null)
                    transform.Destroy();
            }
        }

        public void SetGroupColour(IMapGroup group, int color) => view.SetColour(group.Name, color);

        public Tuple<double, double, double> GetViewRotation()
        {
            double rx = 0;
            double ry = 0;
            double rz = 0;
            // The zero initial values are needed for ref and are what gets returned for any value
            // the engine leaves unset.
            view.GetViewRotation(ref rx, ref ry, ref rz);
            // Item1, Item2 and Item3 hold rx, ry and rz.
            return Tuple.Create(rx, ry, rz);
        }

        public void SetViewRotation(double rx, double ry, double rz) => view.SetViewRotation(rx, ry, rz);

        public Tuple<double, double, double> GetViewScale()
        {
            double x = 0;
            double y = 0;
            double z = 0;
            view.GetViewScale(ref x, ref y, ref z);
            return Tuple.Create(x, y, z);
        }

        public void SetViewScale(double x, double y, double z) => view.SetViewScale(x, y, z);

        public Tuple<double, double, double> GetShadow()
        {
            double x = 0;
            double y = 0;
            double z = 0;
            view.GetShadow(ref x, ref y, ref z);
            return Tuple.Create(x, y, z);
        }

        public Tuple<Tuple<double, double, double>, Tuple<double, double, double>> GetViewOffset()
        {
            double ox = 0;
            double oy = 0;
            double oz = 0;
            double tx = 0;
            double ty = 0;
            double tz = 0;
            view.GetViewOffset(ref ox, ref oy, ref oz, ref tx, ref ty, ref tz);
            // Item1 holds ox, oy, oz and Item2 holds tx, ty, tz, all filled by one engine call.
            return Tuple.Create(Tuple.Create(ox, oy, oz), Tuple.Create(tx, ty, tz));
        }

        public void SetViewOffset(double ox, double oy, double oz)
        {
            double tax = 0;
            double tay = 0;
            double taz = 0;
            // Only the offset is meant to change here; the three zero-initialised ref values are
            // not read afterwards, and the last argument is always true.
            view.SetViewOffset(ox, oy, oz, ref tax, ref tay, ref taz, true);
        }

        public string GetCoordinateSystemName()
        {
            // contents is disposed when the block exits, but the managed string read from
            // CoordSysName is returned first.
            using (view_contents contents = view.GetViewContents())
            {
                return contents.CoordSysName;
            }
        }

        public double GetViewDistance() => view.GetViewDistance();

        public void SetViewDistance(double distance) => view.SetViewDistance(distance);

        public GUI_3DN_MODE GetViewMode() => view.GetViewMode();

        public void SetViewMode(GUI_3DN_MODE mode) => view.SetViewMode(mode);

        /// <summary>
        /// Reading Control.Handle creates the control's window if it does not exist yet, so the
        /// engine always receives a real window handle.
        /// </summary>
        public void SetControl(Control c, int id) => ((ISubClassControlReceiver)view).SetControl(c.Handle, id);

        /// <summary>
        /// Unlike GetCoordinateSystemName, this returns view_contents undisposed, leaving disposal
        /// to the caller.
        /// </summary>
        public view_contents GetViewContents() => view.GetViewContents();

        public void ShowColourTool(IMapGroup group) => view.ColourTool(group.Name);

        #endregion
    }
}
