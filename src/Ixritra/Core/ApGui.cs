/*
 * Creates IApGui objects through a replaceable IApGuiMethods instance. It starts as
 * ApGuiMethodsImplementation, and SetInterface can swap it. If SetInterface stores null, Create
 * throws InvalidOperationException from the Interface getter instead of a null reference error.
 */
using System;
using Ixritra.CoreMocking;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Geoguilib;

namespace Ixritra.Core
{
    public static class ApGui
    {
        private static IApGuiMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IApGui interface not implemented");
                }
                return myInterface;
            }
        }
        
        internal static void SetInterface(IApGuiMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        private static IApGuiMethods myInterface = new ApGuiMethodsImplementation();

        public static IApGui Create(IOBJ_GP handle)
        {
            return Interface.Create(handle);
        }
    }
}
