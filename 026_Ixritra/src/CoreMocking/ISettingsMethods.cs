using Ixritra.Core;
using Ixritra.SWIG.Geolib;

namespace Ixritra.CoreMocking
{
    /// <summary>
    /// Settings factory seam backed by an INI object.
    /// </summary>
    public interface ISettingsMethods
    {
        ISettings Create(IINI ini);
    }
}
