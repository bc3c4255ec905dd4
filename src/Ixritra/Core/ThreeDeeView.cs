/*
 * Static entry point that forwards Wrap to a replaceable IThreeDeeViewMethods implementation, by
 * default one that wraps the handle in ThreeDeeViewImplementation.
 */
using System;
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Class to wrap static methods of ThreeDeeView in core
    /// </summary>
    public static class ThreeDeeView
    {
        private static IThreeDeeViewMethods myInterface = new ThreeDeeViewMethodsImplementation();

        private static IThreeDeeViewMethods Interface
        {
            get
            {
                // After SetInterface(null), every call through Interface throws
                // InvalidOperationException.
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IThreeDeeView interface not implemented");
                }
                return myInterface;
            }
        }

        /// <summary>
        /// Replaces the implementation used by all later calls.
        /// </summary>
        internal static void SetInterface(IThreeDeeViewMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        public static IThreeDeeView Wrap(I3DView handle)
        {
            return Interface.Wrap(handle);
        }
    }
}
