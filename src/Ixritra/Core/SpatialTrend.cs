using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Static factory for spatial trends, with a replaceable implementation.
    /// </summary>
    public static class SpatialTrend
    {
        private static ISpatialTrendMethods Interface
        {
            get
            {
                // Reached only if SetInterface was given null.
                if (myInterface == null)
                {
                    throw new InvalidOperationException("ITrend interface not implemented");
                }
                return myInterface;
            }
        }

        private static ISpatialTrendMethods myInterface = new SpatialTrendMethodsImplementation();

        /// <summary>
        /// Optional: provide an alternative implementation to those found in the GX
        /// Used for testing
        /// </summary>
        /// <param name="interfaceObject"></param>

        public static void SetInterface(ISpatialTrendMethods interfaceObject)
        {
            // Unlike RankList, this setter is public. Replacing the implementation affects every
            // later Create call in the process.
            myInterface = interfaceObject;
        }

        /// <summary>
        /// The interface for ISpatialTrend.
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static ISpatialTrend Create(int order)
        {
            // Valid orders are 0 to 3. The implementation throws outside that range.
            return Interface.Create(order);
        }

        public static ISpatialTrend CreateDuplicate(ISpatialTrend trend)
        {
            // Returns an independent copy that the caller must dispose separately.
            return Interface.CreateDuplicate(trend);
        }
    }
}
