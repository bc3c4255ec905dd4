using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GeostringsUI
{
    /// <summary>
    /// Static interop helpers that turn native handles into managed objects and back.
    /// </summary>
    public class Helpers
    {
        /// <summary>
        /// Creates a Map.NET view object from the supplied CMVIEW handle.
        /// </summary>
        /// <param name="geogxHandle">The GeoGX instance (DLL) handle</param>
        /// <param name="mviewHandle">The CMVIEW handle</param>
        public static global::Ixritra.Map.IMapView CreateMapViewFromCMVIEW(IntPtr geogxHandle, int mviewHandle)
        {
            // Converts the integer handle into an internal pointer before the managed map view is
            // built on top of it.
            IntPtr ptr = GeoEngine.Core.GXNet.InternalUtils.pGetInternalGXXPointer(geogxHandle, mviewHandle);
            return Ixritra.Map.MapView.Create(ptr);            
        }

        /// <summary>
        /// Creates a .NET Vector object from the supplied vector handle.
        /// </summary>
        /// <param name="geogxHandle">The GeoGX instance (DLL) handle</param>
        /// <param name="vvHandle">The CVV handle</param>
        public static global::Ixritra.Core.IVector CreateVectorFromCVV(IntPtr geogxHandle, int vvHandle)
        {
            IntPtr ptr = GeoEngine.Core.GXNet.InternalUtils.pGetInternalGXXPointer(geogxHandle, vvHandle);
            return Ixritra.Core.Vector.CreateGXX(ptr);            
        }

        /// <summary>
        /// Creates a .NET Coordinate system object from the supplied CIPJ handle.
        /// </summary>
        /// <param name="geogxHandle">The GeoGX instance (DLL) handle</param>
        /// <param name="ipjHandle">The CIPJ handle</param>
        public static global::Ixritra.Core.ICoordinateSystem CreateCoordinateSystemFromCIPJ(IntPtr geogxHandle, int ipjHandle)
        {
            // The false flag is passed through unchanged to CoordinateSystem.Create.
            IntPtr ptr = GeoEngine.Core.GXNet.InternalUtils.pGetInternalGXXPointer(geogxHandle, ipjHandle);
            return Ixritra.Core.CoordinateSystem.Create(ptr, false);            
        }

        public delegate void UnregisterWindow();

        /// <summary>
        /// Always returns IntPtr.Zero, whatever the arguments.
        /// </summary>
        public static IntPtr GetWireframeControl(string stringFile, Guid featureGUID)
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Returns a GCHandle as an IntPtr, which keeps the StringFileProperties object alive until
        /// someone converts the pointer back and frees the handle. Each call allocates a new
        /// handle.
        /// </summary>
        public static IntPtr GetFileControl(string stringFile)
        {
            StringFileProperties geoStringFile = new StringFileProperties(stringFile);
            System.Runtime.InteropServices.GCHandle pointer = System.Runtime.InteropServices.GCHandle.Alloc(geoStringFile);
            IntPtr returnVal = System.Runtime.InteropServices.GCHandle.ToIntPtr(pointer);
            return returnVal;
        }
    }
}
