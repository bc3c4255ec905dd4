using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Performs actions directly to disk.
    /// </summary>
    public static class Disk
    {
        /// <summary>
        /// Interface to Ixritra Core, allows Mocking for testing and injecting an alternative
        /// backend.
        /// </summary>
        private static IDiskMethods Interface
        {
            get
            {
                // If SetInterface is given null, calls fail here with a clear message.
                if (myInterface == null)
                    throw new System.InvalidOperationException("IDiskMethods interface not implemented");

                return myInterface;
            }
        }

        /// <summary>
        /// Sets an internal interface, for instance, to use a Mocked interface for testing, or to provide
        /// an implementation within the managed interface.
        /// </summary>
        /// <param name="interfaceObject">The object holding the interface</param>
        public static void SetInterface(IDiskMethods interfaceObject)
        {
            // This is public, unlike SetInterface on the other services, so code outside this
            // assembly can replace the disk backend.
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Creates an IDisk interface that actually reads the hard drive(s) to respond
        /// to requests.
        /// </summary>
        /// <returns>An IDisk interface to call for actions in a file-based interface.</returns>
        public static IDisk CreateFileSystemBased()
        {
            // The result depends on whatever interface is set when this is called.
            return Interface.CreateFileSystemBased();
        }

        /// <summary>
        /// We default to the real implementation unless changed by an external caller,
        /// or by an internal call from <see cref="SetInterface"/>
        /// </summary>
        private static IDiskMethods myInterface = new DiskMethodsImplementation();
    }
}
