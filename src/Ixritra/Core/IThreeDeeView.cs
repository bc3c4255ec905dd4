/*
 * Declares a disposable 3D view that exposes its map view and takes connect, disconnect and shadow
 * callbacks. It clips and draws map groups and reports the view's rotation, scale, offset,
 * distance and mode.
 */
using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Interface to a 3D view.
    /// </summary>
    public interface IThreeDeeView: IDisposable
    {
        /// <summary>
        /// The shadow callback takes three doubles, the same shape as the three-value tuple that
        /// GetShadow returns.
        /// </summary>
        void RegisterCallbacks(Action connect, Action disconnect, Action<double, double, double> shadow);
        void UnregisterCallbacks();

        /// <summary>
        /// Get the MapView for this ThreeDeeView.
        /// </summary>
        IMapView GetMapView();

        /// <summary>
        /// Each clip call names a group and a plane within it, and takes a minimum and maximum
        /// along one axis.
        /// </summary>
        void SetXClipRange(IMapGroup group, string plane, double minX, double maxX);
        void SetYClipRange(IMapGroup group, string plane, double minY, double maxY);
        void SetZClipRange(IMapGroup group, string plane, double minZ, double maxZ);

        void AddVoxelToViewWithDefaultTransform(
            string voxelFileName, string colourTable, int colorMethod, IMapGroup group, bool refresh);

        void SetWireframe(IMapGroup group, bool showAsWireFrame);
        void Redraw(bool fastDraw, bool centerCursor);
        void SaveGroupColourTransformToDisk(IMapGroup group, string fileName);
        void Set3DViewerAxisVolume(double minX, double maxX, double minY, double maxY, double minZ, double maxZ);
        Tuple<double, double, double> GetViewRotation();
        Tuple<double, double, double> GetViewScale();
        Tuple<double, double, double> GetShadow();
        /// <summary>
        /// Returns two three-value tuples, where the other view getters return one.
        /// </summary>
        Tuple<Tuple<double, double, double>, Tuple<double, double, double>> GetViewOffset();
        string GetCoordinateSystemName();
        double GetViewDistance();
        SWIG.Geolib.GUI_3DN_MODE GetViewMode();
        void SetControl(System.Windows.Forms.Control c, int id);
        SWIG.Geolib.view_contents GetViewContents();
    }
}
