using System;
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

// ReSharper disable CheckNamespace
namespace Ixritra.Core
{
    /// <summary>
    ///  Static class to wrap static methods of MapView in ixritra.core for mocking
    /// </summary>
    public static class MapView
    {
        /// <summary>
        /// Static entry point that routes to a replaceable implementation so tests can inject a
        /// mock.
        /// </summary>
        private static IMapViewMethods myInterface = new MapViewMethodsImplementation();

        private static IMapViewMethods Interface
        {
            get
            {
                // Reached only when SetInterface was given null.
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IMapViewMethods interface not implemented");
                }
                return myInterface;
            }
        }

        /// <summary>
        /// Replaces the implementation for all callers in the process; intended for tests.
        /// </summary>
        internal static void SetInterface(IMapViewMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }


        /// <summary>
        /// Opens a map view in read-only mode.
        /// </summary>
        /// <param name="map">Ixritra IMap object</param>
        /// <param name="fileName">name of view to open in "Map:ViewGroup" format
        /// e.g. "LAKE_ELSINORE_GRAV.GRD:View1"</param>
        /// <returns>IMapView</returns>
        public static IMapView OpenReadOnly(IMap map, string fileName)
        {
            return Interface.OpenReadOnly(map, fileName);
        }

        /// <summary>
        /// Opens a map view in read/write mode.
        /// </summary>
        /// <param name="map">Ixritra IMap object</param>
        /// <param name="fileName">name of file to open in "Map:ViewGroup" format
        /// e.g. "LAKE_ELSINORE_GRAV.GRD:View1"</param>
        /// <returns>IMapView</returns>
        public static IMapView OpenReadWrite(IMap map, string fileName)
        {
            return Interface.OpenReadWrite(map, fileName);
        }

        /// <summary>
        /// Create a map view.  If the view already exists it is deleted and recreated.
        /// </summary>
        /// <param name="map">Ixritra IMap object</param>
        /// <param name="fileName">name of file to open in "Map:ViewGroup" format
        /// e.g. "LAKE_ELSINORE_GRAV.GRD:View1"</param>
        /// <returns>IMapView</returns>
        public static IMapView Create(IMap map, string fileName)
        {
            return Interface.Create(map, fileName);
        }

    }
}
