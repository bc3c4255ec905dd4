using Ixritra.MapMocking;
using System;

namespace Ixritra.Map
{
    /// <summary>
    /// Class to facilitate opening IMapView instances.
    /// </summary>
    public static class MapView
    {
        /// <summary>
        /// Tests can replace the implementation through SetInterface. Setting it to null makes
        /// every call throw InvalidOperationException.
        /// </summary>
        private static IMapViewMethods Interface => myInterface ?? throw new InvalidOperationException("IMapViewMethods interface not implemented");
        private static IMapViewMethods myInterface = new MapViewMethodsImplementation();
        /// <summary>
        /// This is an unsynchronised static swap that affects every caller in the process.
        /// </summary>
        internal static void SetInterface(IMapViewMethods interfaceObject) => myInterface = interfaceObject;

        /// <summary>
        /// Open an existing map view as read-only.
        /// </summary>
        /// <param name="map">Map to operate on.</param>
        /// <param name="fileName">Name of view.</param>
        /// <returns>View object.</returns>
        public static IMapView OpenReadOnly(IMap map, string fileName) => Interface.OpenReadOnly(map, fileName);

        /// <summary>
        /// Open existing map view, read-write
        /// </summary>
        /// <param name="map">Map.</param>
        /// <param name="fileName">Name of view.</param>
        /// <returns>View object.</returns>
        public static IMapView OpenReadWrite(IMap map, string fileName) => Interface.OpenReadWrite(map, fileName);

        /// <summary>
        /// Create a new view object.
        /// </summary>
        /// <param name="map">map</param>
        /// <param name="fileName">Name of view.</param>
        /// <returns>View object.</returns>
        public static IMapView Create(IMap map, string fileName) => Interface.Create(map, fileName);

        /// <summary>
        /// Wrap MVIEW handle
        /// </summary>
        /// <param name="hMVIEW">MVIEW handle</param>
        /// <returns>IMapView object.</returns>
        /// <remarks>
        /// This method is intended for use in helpers. It is not intended for client use.
        /// </remarks>
        public static IMapView Create(IntPtr hMVIEW) => Interface.Create(hMVIEW);
    }
}
