using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// Settings held in an INI object, keyed "group.parameter".
    /// </summary>
    public interface ISettings : IDictionary<string, string>, System.IDisposable
    {
    }
}
