/*
 * Declares a disposable 3D view. Callers register callbacks, then work with each map group's clip
 * ranges, image transforms, colour, wireframe display and voxel files. They also read or set the
 * view's rotation, scale, offset, distance and mode, and can redraw or export the view.
 */
using Ixritra.Engine.Map.SWIG;
using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using Ixritra.Core;


namespace Ixritra.Map
{
	public interface IThreeDeeView : System.IDisposable
	{
		/// <summary>
		/// The connect and disconnect callbacks take no arguments, while shadow receives three
		/// doubles, the same shape as the triple GetShadow returns.
		/// </summary>
		void RegisterCallbacks(Action connect, Action disconnect, Action<double, double, double> shadow);

		/// <summary>
		/// Pairs with RegisterCallbacks and takes no arguments, so it cannot pick out one callback
		/// to drop.
		/// </summary>
		void UnregisterCallbacks();

		IMapView GetMapView();

		void SetClipRange(IMapGroup group, double min, double max);

		/// <summary>
		/// The X, Y and Z variants also take a plane name as a string, which SetClipRange does not.
		/// </summary>
		void SetXClipRange(IMapGroup group, String plane, double minX, double maxX);

		void SetYClipRange(IMapGroup group, String plane, double minY, double maxY);

		void SetZClipRange(IMapGroup group, String plane, double minZ, double maxZ);

		IImageTransform GetGroupImageTransform(IMapGroup group);

		void SetGroupImageTransform(IMapGroup group, IImageTransform transform);

		void AddVoxelToViewWithDefaultTransform(String voxelFileName, String colourTable, int colorMethod, IMapGroup group, bool refresh);

		void SetWireframe(IMapGroup group, bool showAsWireFrame);

		void Redraw(bool fastDraw, bool centerCursor);

		void SaveGroupColourTransformToDisk(IMapGroup group, String fileName);

		void SetGroupColour(IMapGroup group, int color);

		void Set3DViewerAxisVolume(double minX, double maxX, double minY, double maxY, double minZ, double maxZ);

		Tuple<double, double, double> GetViewRotation();

		void SetViewRotation(double x, double y, double z);

		Tuple<double, double, double> GetViewScale();

		void SetViewScale(double x, double y, double z);

		Tuple<double, double, double> GetShadow();

		/// <summary>
		/// Returns two triples, while SetViewOffset takes only one, so the getter and setter are
		/// not symmetric.
		/// </summary>
		Tuple<Tuple<double, double, double>, Tuple<double, double, double>> GetViewOffset();

		void SetViewOffset(double ox, double oy, double oz);

		String GetCoordinateSystemName();

		double GetViewDistance();

		void SetViewDistance(double distance);

		GUI_3DN_MODE GetViewMode();

		void SetViewMode(GUI_3DN_MODE mode);

		/// <summary>
		/// Binds the view to a Windows Forms control, identified by an integer id.
		/// </summary>
		void SetControl(Control c, int id);

		view_contents GetViewContents();

		void ExportTo3DV(String filename);

		void ShowColourTool(IMapGroup group);
	}
}
