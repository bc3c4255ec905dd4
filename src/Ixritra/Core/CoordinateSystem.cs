using System;
using Ixritra.CoreMocking;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    /// <summary>
    /// coordinate system helper class
    /// </summary>
    public static class CoordinateSystem
    {
        static ICoordinateSystemMethods myInterface = new CoordinateSystemMethodsImplementation();

        static ICoordinateSystemMethods Interface
        {
            get
            {
                // A null implementation makes every coordinate system call throw
                // InvalidOperationException.
                if (myInterface == null)
                    throw new System.InvalidOperationException("ICoordinateSystem interface not implemented");
                return myInterface;
            }
        }

        /// <summary>
        /// This replaces the implementation for the whole process.
        /// </summary>
        internal static void SetInterface(ICoordinateSystemMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Create coordinate system with default parameters.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="Ixritra.Core.UnmanagedException">Throws an <see cref="Ixritra.Core.UnmanagedException"/> if
        /// creating the coordinate system fails.</exception>
        public static ICoordinateSystem Create()
        {
            return Interface.Create();
        }

        /// <summary>
        /// Create coordinate system with the specified IIPJ
        /// </summary>
        /// <param name="ipj">IIPJ unmanaged coordinate system</param>
        /// <returns></returns>
        /// <exception cref="Ixritra.Core.UnmanagedException">Throws a <see cref="Ixritra.Core.UnmanagedException"/> if 
        /// creating the coordinate system fails.</exception>
        public static ICoordinateSystem Create(IIPJ ipj)
        {
            return Interface.Create(ipj);
        }

        /// <summary>
        /// Create latitude/longitude, WGS84 datum coordinate system
        /// </summary>
        /// <returns>A CoordinateSystem setup as a LL system.</returns>
        public static ICoordinateSystem CreateLL()
        {
            return Interface.CreateLL();
        }

        /// <summary>
        /// Create a coordinate system from a Ixritra XML string
        /// </summary>
        /// <param name="xml">XML</param>
        /// <returns>A coordinate system defined by the supplied XML.</returns>
        /// <exception cref="Ixritra.Core.UnmanagedException">Throws a <see cref="Ixritra.Core.UnmanagedException"/> if 
        /// creating the coordinate system from the supplied xml fails.</exception>
        public static ICoordinateSystem CreateFromXML(string xml)
        {
            return Interface.CreateFromXML(xml);
        }

        /// <summary>
        /// Create a coordinate system from a Ixritra XML file
        /// </summary>
        /// <param name="xmlFileName">Name of the Ixritra XML file holding a Ixritra coordinate system definition.</param>
        /// <returns>A new coordinate system defined by the supplied Ixritra XML file.</returns>
        /// <exception cref="Ixritra.Core.UnmanagedException">Throws a <see cref="Ixritra.Core.UnmanagedException"/> if 
        /// creating the coordinate system from the Ixritra XML file fails.</exception>
        public static ICoordinateSystem CreateFromXMLFile(string xmlFileName)
        {
            return Interface.CreateFromXMLFile(xmlFileName);
        }

        /// <summary>
        /// Create a coordinate system from a WMS coordinate string.
        /// </summary>
        /// <param name="wmsString">WMS string</param>
        /// <returns>A new coordinate system defined from the supplied WMS coordinate string.</returns>
        /// <exception cref="Ixritra.Core.UnmanagedException">Throws a <see cref="Ixritra.Core.UnmanagedException"/> if 
        /// creating the coordinate system from the supplied WMS coordinate string fails.</exception>
        public static ICoordinateSystem CreateFromWMSCoordinateString(string wmsString)
        {
            return Interface.CreateFromWMSCoordinateString(wmsString);
        }
    }
}
