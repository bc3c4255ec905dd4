using System;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    ///   Represents an operating system level coordinate system
    /// </summary>
    /// <example>
    /// <code source="Examples\CS\Ixritra.Core.CoordinateSystem.cs" region="CreateIterator" lang="CS" />
    /// </example>
    public static class CoordinateSystem
    {
        #region Implementation 
        /// <summary>
        /// Throws InvalidOperationException if SetInterface left the implementation null.
        /// </summary>
        private static ICoordinateSystemMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("ICoordinateSystem interface not implemented");
                }

                return myInterface;
            }
        }

        /// <summary>
        /// The default implementation is created when the class is first used.
        /// </summary>
        private static ICoordinateSystemMethods
            myInterface = new CoordinateSystemMethodsImplementation();

        /// <summary>
        /// Internal hook for replacing the implementation; it is shared by every caller in the
        /// process.
        /// </summary>
        internal static void SetInterface(ICoordinateSystemMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }
        #endregion

        /// <summary>
        /// Creates an empty null coordinate system object.  A null object is an object whose value has not been set.
        /// In this case it means the coordinate system is unknown.
        /// </summary>
        /// <returns>A null coordinate system object.</returns>
        public static ICoordinateSystem Create()
        {
            // The coordinate system is unknown, not lat/long.
            return Interface.Create();
        }

        /// <summary>
        /// Creates a coordinate system with the coordinate system value set to the value passed in.
        /// </summary>
        /// <param name="ipj">IPJ object, a wrapper for unmanaged API access</param>
        /// <returns>An instance of ICoordinateSystem</returns>
        public static ICoordinateSystem Create(IIPJ ipj)
        {
            return Interface.Create(ipj);
        }

        /// <summary>
        /// Creates a coordinate system with the coordinate system value set to the value passed in.
        /// <para>
        /// The handle to the IPJ is destroyed and this instance takes ownership of the memory so
        /// the caller does not need to destroy.  Its handle will be now assigned to the returned CS.
        /// </para>
        /// </summary>
        /// <param name="ipj">IPJ instance</param>
        /// <param name="destroy">
        /// Destroy the old IPJ handle.  If True, the old handle is destroyed and its value is assigned to the current.
        /// If False, the value is assigned without destroying the old value handle.
        /// The old will be taken care of by the caller.
        /// </param>
        /// <returns>An instance of ICoordinateSystem</returns>
        #pragma warning disable 612
        public static ICoordinateSystem Create(IntPtr ipj, bool destroy)
        {
            // Warning 612 is suppressed because the implementation member is marked obsolete. With
            // destroy true, the returned object owns the handle.
            return Interface.Create(ipj, destroy);
        }
        #pragma warning restore 612

        /// <summary>
        /// Creates a coordinate system that is in latitude/longitude with a WGS84 datum.
        /// </summary>
        /// <returns>A CS in lat/long units.</returns>
        public static ICoordinateSystem CreateLL()
        {
            // Lat/long units on the WGS84 datum.
            return Interface.CreateLL();
        }

        /// <summary>
        /// Get a coordinate system as XML from an XML string.
        /// </summary>
        /// <param name="xml">Coordinate system as XML text</param>
        /// <returns>An instance of ICoordinateSystem</returns>
        public static ICoordinateSystem CreateFromXML(string xml)
        {
            return Interface.CreateFromXML(xml);
        }

        /// <summary>
        /// Get a coordinate system as XML from an XML file.
        /// </summary>
        /// <param name="xmlFileName">Xml file name</param>
        /// <returns>An instance of ICoordinateSystem</returns>
        public static ICoordinateSystem CreateFromXMLFile(string xmlFileName)
        {
            return Interface.CreateFromXMLFile(xmlFileName);
        }

        /// <summary>
        ///   Parses WMS coordinate system to Coordinate system definition
        /// </summary>
        /// <param name="wmsString">Coordinate system as WMS text</param>
        /// <returns>An instance of ICoordinateSystem</returns>
        public static ICoordinateSystem CreateFromWMSCoordinateString(string wmsString)
        {
            // Parses a WMS coordinate string, not XML.
            return Interface.CreateFromWMSCoordinateString(wmsString);
        }
    }
}
