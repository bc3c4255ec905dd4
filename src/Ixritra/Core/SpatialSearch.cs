/*
 * Creates ISpatialSearch objects from a datasource, database, int array and size. Calls forward to
 * the current ISpatialSearchMethods, which is SpatialSearchMethodsImplementation by default and
 * can be replaced through SetInterface. A null replacement makes Create throw
 * InvalidOperationException.
 */
using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    public static class SpatialSearch
    {
        private static ISpatialSearchMethods Interface 
        { 
            get 
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("ISpatialSearchMethods interface not implemented");
                }
                return myInterface;
            }
        }
        
        internal static void SetInterface(ISpatialSearchMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        private static ISpatialSearchMethods myInterface = new SpatialSearchMethodsImplementation();

        public static ISpatialSearch Create(string datasource, string database, int[] array, int size)
        {
            return Interface.Create(datasource, database, array, size);
        }
    }
}
