/*
 * Holds an unmanaged map handle and releases it on dispose.
 */
using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class MapImplementation : NonGuiTranslateClass, IMap
    {
        #region IMap Members

        internal SWIG.Geolib.IMap Map;

        internal MapImplementation(SWIG.Geolib.IMap Map)
        {
            // Null is rejected here so Dispose can call into Map without checking.
            if (Map == null)
            {
                throw new ArgumentNullException("Map", "Map cannot be null.");
            }
            this.Map = Map;
        }

        #endregion IMap Members

        #region IDisposable Members

        /// <summary>
        /// Closes the map
        /// </summary>
        public  void Dispose()
        {
            // Destroy runs before Dispose, releasing the unmanaged map before its wrapper.
            Map.Destroy();
            Map.Dispose();
        }

        #endregion IDisposable Members
    }
}
