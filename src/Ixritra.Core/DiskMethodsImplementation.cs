using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Backend for the .NET implemented Disk class.
    /// </summary>
    internal class DiskMethodsImplementation : NonGuiTranslateClass, IDiskMethods
    {
        /// <summary>
        /// See <see cref="Disk.CreateFileSystemBased"/>
        /// </summary>
        public IDisk CreateFileSystemBased()
        {
            // A new instance is returned on every call.
            return new FileBasedDiskImplementation();
        }
    }
}
