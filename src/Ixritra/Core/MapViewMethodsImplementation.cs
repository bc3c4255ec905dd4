/*
 * Opens or creates a named view inside an already opened map; the three public methods differ only
 * in the view mode they pass on.
 */
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

// ReSharper disable CheckNamespace
namespace Ixritra.Core
{
    internal class MapViewMethodsImplementation : NonGuiTranslateClass, IMapViewMethods
    {
        #region IMapViewMethods Members

        private IMapView Open(IMap map, string viewName, MVIEW_MODE mode)
        {
            Assert.ThatStringIsNonEmpty(viewName);
            // The map must be a MapImplementation; any other IMap implementation fails this cast.
            IMView mview = IMView.ipCreate(((MapImplementation)map).Map, viewName, mode);
            // A null handle from the unmanaged create is reported as an UnmanagedException.
            if (mview == null)
            {
                throw new UnmanagedException(_n("IMapView.ipCreate"));
            }
            return new MapViewImplementation(mview);
        }

        public IMapView OpenReadOnly(IMap map, string viewName)
        {
            return Open(map, viewName, MVIEW_MODE.READ_ONLY);
        }

        public IMapView OpenReadWrite(IMap map, string viewName)
        {
            return Open(map, viewName, MVIEW_MODE.READ_WRITE);
        }

        public IMapView Create(IMap map, string viewName)
        {
            return Open(map, viewName, MVIEW_MODE.NEW);
        }

        #endregion IMapMethods Members
    }
}
