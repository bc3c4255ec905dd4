using Ixritra.MapMocking;
using System;

namespace Ixritra.Map
{
    /// <summary>
    /// Class to facilitate the rendering of vector and voxel grids
    /// in three dimensions.
    /// </summary>
    public static class ThreeDeeView
    {
        /// <summary>
        /// Tests can swap the factory. A null factory makes Wrap throw InvalidOperationException.
        /// </summary>
        private static IThreeDeeViewMethods Interface => myInterface ?? throw new InvalidOperationException("IThreeDeeView interface not implemented");
        private static IThreeDeeViewMethods myInterface = new ThreeDeeViewMethodsImplementation();
        internal static void SetInterface(IThreeDeeViewMethods interfaceObject) => myInterface = interfaceObject;

        /// <summary>
        /// Create interface to an I3DView
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        public static IThreeDeeView Wrap(Engine.Map.SWIG.I3DView handle) => Interface.Wrap(handle);
    }
}
