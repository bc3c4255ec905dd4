/*
 * Disposable operations linking a geo-string to a 3D map view: displaying it, matching the view to
 * an existing section (its Guid returned via out), reading section properties and checking the
 * string file is loaded.
 */
using Ixritra.Core;
using System;

namespace Ixritra.Map
{
    public interface IGeoStringUtilities : IDisposable
    {
        void DisplayIn3D(IMapView view3D);

        bool DoesMVIEWMatchExistingSection(IMapView view3D, out Guid matchingSectionGUID);

        bool DoesMVIEWMatchExistingSectionWithRefresh(IMapView view3D, out Guid matchingSectionGUID);

        GeoStringSectionProperties GetSectionPropertiesForMVIEW(IMapView view3D);

        bool IsStringFileLoadedInMVIEW(IMapView view3D);
    }
}
