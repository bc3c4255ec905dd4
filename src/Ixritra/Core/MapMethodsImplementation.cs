/*
 * Opens an existing map file read-only or read-write, or creates a new one, all through a shared
 * Open helper that checks the name and wraps the handle.
 */
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    internal class MapMethodsImplementation : NonGuiTranslateClass, IMapMethods
    {
        #region IMapMethods Members

        private IMap Open(string fileName, MAP_MODE mode)
        {
            // An empty file name fails here, before any unmanaged call is made.
            Assert.ThatStringIsNonEmpty(fileName);
            SWIG.Geolib.IMap map = SWIG.Geolib.IMap.ipCreate(fileName, mode);
            // A null handle becomes an UnmanagedException, so callers never receive a wrapper
            // around null.
            if (map == null)
            {
                throw new UnmanagedException(_n("IMap.ipCreate"));
            }
            return new MapImplementation(map);
        }

        public IMap OpenReadOnly(string fileName)
        {
            return Open(fileName, MAP_MODE.READ_ONLY);
        }

        public IMap OpenReadWrite(string fileName)
        {
            return Open(fileName, MAP_MODE.READ_WRITE);
        }

        public IMap Create(string fileName)
        {
            return Open(fileName, MAP_MODE.NEW);
        }

        #endregion IMapMethods Members
    }
}
