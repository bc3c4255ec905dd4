/*
 * Default backend for MapView's static methods: each entry point creates an engine view and wraps
 * it in a new MapViewImplementation. The three map-based overloads share Open and differ only in
 * the MVIEW_MODE they pass.
 */
using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;
using Ixritra.MapMocking;
using System;

namespace Ixritra.Map
{
    internal class MapViewMethodsImplementation : NonGuiTranslateClass, IMapViewMethods
    {
        private IMapView Open(IMap map, string viewName, MVIEW_MODE mode)
        {
            Assert.ThatStringIsNonEmpty(viewName);

            // The cast requires map to be a MapImplementation; any other IMap throws
            // InvalidCastException here.
            IMView mview = IMView.ipCreate(((MapImplementation)map).Map, viewName, mode);
            // A null engine view becomes UnmanagedException here, before MapViewImplementation
            // would raise ArgumentNullException.
            if (mview == null)
                throw new UnmanagedException(_n("IMapView.ipCreate"));

            return new MapViewImplementation(mview);
        }

        public IMapView OpenReadOnly(IMap map, string viewName) => Open(map, viewName, MVIEW_MODE.RD_ONLY);
        public IMapView OpenReadWrite(IMap map, string viewName) => Open(map, viewName, MVIEW_MODE.RD_WRT);
        public IMapView Create(IMap map, string viewName) => Open(map, viewName, MVIEW_MODE.NEW);

        public IMapView Create(IntPtr hMVIEW)
        {
            IMView mview = IMView.ipCreate(hMVIEW, false);
            if (mview == null)
                throw new UnmanagedException(_n("IMView.ipCreate"));

            return new MapViewImplementation(mview);
        }
    }
}
