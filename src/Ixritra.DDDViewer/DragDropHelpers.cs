// Stand-in for the Windows shell's drag-image helpers (IDropTargetHelper/IDragSourceHelper), which
// the 3D view's tree and document view call around drag and drop: the drop itself is done by
// WinForms; the shell's drag image is not drawn here.
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    static class DropTargetHelper
    {
        public static void DragEnter(Control target, IDataObject data, Point cursor, DragDropEffects effect) { }
        public static void DragOver(Point cursor, DragDropEffects effect) { }
        public static void DragLeave(Control target) { }
        public static void Drop(IDataObject data, Point cursor, DragDropEffects effect) { }
    }

    static class DragSourceHelper
    {
        /// <summary>A data object for a drag that shows the given image at the given offset.</summary>
        public static IDataObject CreateDataObject(Bitmap dragImage, Point offset) { return new DataObject(); }
        public static void RegisterDefaultDragSource(Control source, IDataObject data) { }
    }

    static class DataObjectExtensions
    {
        public static void SetDataEx(this IDataObject data, string format, object value) { data.SetData(format, value); }
    }
}
