/*
 * Wraps a native geostring-model utility object so a geostring can be displayed in, and matched
 * against, a 3D map view. GeoStringUtilitiesMethodsImplementation unwraps the managed geostring to
 * its native model and builds the utility object from it. Each call then passes that utility
 * object the native view taken from a MapViewImplementation argument. Native status codes other
 * than zero become UnmanagedException, and Dispose destroys the native object.
 */
using System;
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Map
{
	internal class GeoStringUtilitiesMethodsImplementation : IGeoStringUtilitiesMethods
	{
		public IGeoStringUtilities Create(Ixritra.Core.IGeoString GeoString)
		{
			// The cast requires a GeoStringImplementation; any other IGeoString throws
			// InvalidCastException here.
			return new GeoStringUtilitiesImplementation(((Ixritra.Core.GeoStringImplementation)GeoString).ipModel);
		}
	}

	internal class GeoStringUtilitiesImplementation : NonGuiTranslateClass, IGeoStringUtilities
	{
		internal Ixritra.Engine.Map.SWIG.IGeoStringModelUtilities ipUtilities;

		public GeoStringUtilitiesImplementation(Ixritra.Engine.Core.SWIG.IGeoStringModel GeoString)
		{
			// A null result from the native factory is raised at once, so the other members can
			// rely on ipUtilities being set until Dispose.
			ipUtilities = Ixritra.Engine.Map.SWIG.IGeoStringModelUtilities.ipCreate(GeoString);
			if (ipUtilities == null)
			{
				throw new UnmanagedException(_n("IGeoStringModelUtilities.ipCreate"));
			}
		}

		public void Dispose()
		{
			// Destroy releases the native object before Dispose frees the SWIG wrapper, and
			// clearing the field marks the instance as spent.
			ipUtilities.Destroy();
			ipUtilities.Dispose();
			ipUtilities = null;
		}

		public void DisplayIn3D(Ixritra.Map.IMapView view3D)
		{
			IMView imview = ((MapViewImplementation)view3D).mview;
			if (ipUtilities.sDisplayIn3D(imview) != 0)
			{
				throw new UnmanagedException(_n("IGeoStringModelUtilities.sDisplayIn3D"));
			}
		}

		public bool DoesMVIEWMatchExistingSection(Ixritra.Map.IMapView view3D, out System.Guid matchingSectionGUID)
		{
			IMView imview = ((MapViewImplementation)view3D).mview;
			// False tells the engine not to re-evaluate projection changes; the WithRefresh
			// variant below differs only in passing true.
			bool evaluateProjectionChange = false;
			// The out parameter must be assigned before it is passed by ref, so Empty is the
			// starting value that the native call may overwrite.
			matchingSectionGUID = System.Guid.Empty;
			return ipUtilities.DoesMVIEWMatchExistingSection(imview, ref matchingSectionGUID, evaluateProjectionChange);
		}

		public bool DoesMVIEWMatchExistingSectionWithRefresh(Ixritra.Map.IMapView view3D, out System.Guid matchingSectionGUID)
		{
			IMView imview = ((MapViewImplementation)view3D).mview;
			bool evaluateProjectionChange = true;
			matchingSectionGUID = System.Guid.Empty;
			return ipUtilities.DoesMVIEWMatchExistingSection(imview, ref matchingSectionGUID, evaluateProjectionChange);
		}

		public Ixritra.Core.GeoStringSectionProperties GetSectionPropertiesForMVIEW(Ixritra.Map.IMapView view3D)
		{
			IMView imview = ((MapViewImplementation)view3D).mview;
            using (var sectionProperties = new Ixritra.Engine.Core.SWIG.GeoStringSectionProperties())
            {
                if (ipUtilities.sGetSectionPropertiesForMVIEW(imview, sectionProperties) != 0)
                {
                    throw new UnmanagedException(_n("IGeoStringModelUtilities.sGetSectionPropertiesForMVIEW"));
                }
				// The native properties are converted to the managed type while the SWIG struct is
				// still alive, before the using block disposes it.
				return Ixritra.Core.GeoStringImplementation.GeoStringSectionPropertiesFromSwig(sectionProperties);
			}
		}

		public bool IsStringFileLoadedInMVIEW(Ixritra.Map.IMapView view3D)
		{
			bool isStringFileAlreadyLoaded = false;
			IMView imview = ((MapViewImplementation)view3D).mview;
			using (var sectionProperties = new Ixritra.Engine.Core.SWIG.GeoStringSectionProperties())
			{
				isStringFileAlreadyLoaded = ipUtilities.IsStringFileAlreadyLoaded(imview);
			}
			return isStringFileAlreadyLoaded;
		}
	}
}
