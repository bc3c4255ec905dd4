/*
 * Declares one factory that wraps an IINI object as ISettings.
 */
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.CoreMocking
{
    public interface ISettingsMethods
    {
        ISettings Create(Ixritra.Engine.Core.SWIG.IINI ini);
    }
}
