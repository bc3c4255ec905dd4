using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Ixritra geostring service.  Opens various forms of geostrings.
    /// </summary>
    public static class GeoString
    {
        /// <summary>
        /// Interface to Ixritra Core, allows Mocking for testing and injecting an alternative
        /// backend.
        /// </summary>
        private static IGeoStringMethods Interface
        {
            get
            {
                // If SetInterface is given null, every geostring call throws here.
                if (myInterface == null)
                    throw new System.InvalidOperationException("IGeoStringMethods interface not implemented");

                return myInterface;
            }
        }

        /// <summary>
        /// Sets an internal interface, for instance, to use a Mocked interface for testing, or to provide
        /// an implementation within the managed interface.
        /// </summary>
        /// <param name="interfaceObject">The object holding the interface</param>
        internal static void SetInterface(IGeoStringMethods interfaceObject)
        {
            // The replacement affects every later call from any caller, because the field is
            // static.
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Open a new geoStrin file to create an IGeoString interface with read/write access
        /// </summary>
        /// <param name="path">Path to new file</param>
        /// <returns>IGeoString interface to file, in case of error an exception is thrown</returns>
        public static IGeoString CreateNew(String path)
        {
            // Opening errors are reported by throwing; no method here returns null for a failed
            // open.
            return Interface.CreateNew(path);
        }

        /// <summary>
        /// Open an existing geostring file to create an IGeoString interface with read/write access.
        /// </summary>
        /// <param name="path">Path to file.</param>
        /// <returns>IGeoString interface to file, in case of error an exception is thrown</returns>
        public static IGeoString OpenReadWrite(String path)
        {
            return Interface.OpenReadWrite(path);
        }

        /// <summary>
        /// Open an existing geostring file to create an IGeoString interface with read-only access.
        /// </summary>
        /// <param name="path">Path to file.</param>
        /// <returns>IGeoString interface to file, In case of error an exception is thrown</returns>
        public static IGeoString OpenRead(String path)
        {
            return Interface.OpenRead(path);
        }

        /// <summary>
        /// Create an ArcMap gdb and open a new geostring subobject with read access.
        /// </summary>
        /// <param name="fGDB">file path to geodatabase</param>
        /// <returns>IGeoString interface to file, in case of error an exception is thrown</returns>
        public static IGeoString ArcCreateNew(String fGDB)
        {
            // Despite its name, this goes through the same forwarding path as ArcOpen; both simply
            // pass the geodatabase path to the current interface.
            return Interface.ArcCreateNew(fGDB);
        }

        /// <summary>
        /// Create an ArcMap gdb and open a new geostring subobject with read access.
        /// </summary>
        /// <param name="fGDB">file path to geodatabase</param>
        /// <returns>IGeoString interface to file, In case of error an exception is thrown</returns>
        public static IGeoString ArcOpen(String fGDB)
        {
            return Interface.ArcOpen(fGDB);
        }

        // Defaults to the 'real' version, but can be overwritten for mocking
        private static IGeoStringMethods myInterface = new GeoStringMethodsImplementation();
    }
}
