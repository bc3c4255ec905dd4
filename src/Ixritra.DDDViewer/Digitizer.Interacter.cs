// The digitizer's file name and picking event, as I3DViewInteracter (Ixritra.GX.Controls) has them.
using System;

namespace Ixritra.DDDViewer
{
    public partial class Digitizer
    {
        /// <summary>The digitizer edits the view's reference plane, not a file: no file name.</summary>
        public string FileName { get { return null; } }

        /// <summary>Raised when picking on the 3D view starts or stops; the digitizer never raises it.</summary>
        public event EventHandler SelectOn3DViewChanged;
    }
}
