using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    /// <summary>
    /// Disk factory seam.
    /// </summary>
    public interface IDiskMethods
    {
        IDisk CreateFileSystemBased();
    }
}
