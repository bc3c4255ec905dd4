/*
 * Gets IMap objects by opening a file read-only or read-write, or by creating a new one. Every
 * call forwards to the current IMapMethods, which is MapMethodsImplementation by default and can
 * be replaced through SetInterface. After a null replacement, each call throws
 * InvalidOperationException.
 */
using System;
using Ixritra.Core;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    public static class Map
    {
        private static IMapMethods Interface 
        { 
            get 
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IMapMethods interface not implemented");
                }
                return myInterface;
            }
        }

        internal static void SetInterface(IMapMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        private static IMapMethods myInterface = new MapMethodsImplementation();

        public static IMap OpenReadOnly(string fileName)
        {
            return Interface.OpenReadOnly(fileName);
        }

        public static IMap OpenReadWrite(string fileName)
        {
            return Interface.OpenReadWrite(fileName);
        }

        public static IMap Create(string fileName)
        {
            return Interface.Create(fileName);
        }
    }
}
