using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Static entry point for rank lists. The implementation can be swapped through SetInterface.
    /// </summary>
    public static class RankList
    {
        private static IRankListMethods Interface
        {
            get
            {
                // Only null after SetInterface(null), because the field starts with the default
                // implementation.
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IRankListMethods interface not implemented");
                }
                return myInterface;
            }
        }

        /// <summary>
        /// Optional: provide an alternative implementation to those found in the GX
        /// Used for testing
        /// </summary>
        /// <param name="interfaceObject"></param>
        internal static void SetInterface(IRankListMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Static field initialized with the class, before any Create call.
        /// </summary>
        private static IRankListMethods myInterface = new RankListMethodsImplementation();

        public static IRankList Create(int size)
        {
            return Interface.Create(size);
        }

    }
}
