/*
 * Declares one operation that shows help selected by a string ID.
 */
using System.Windows.Forms;
using Ixritra.Core;
using Ixritra.SWIG.Geolib;

namespace Ixritra.CoreMocking
{
    public interface IHelpMethods
    {
        void Show(string helpID);
    }
}
