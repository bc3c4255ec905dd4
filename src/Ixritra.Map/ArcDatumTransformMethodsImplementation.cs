/*
 * Forwards datum-transform queries to the native map engine, passing along the native handle held
 * by the ArcCoreImplementation behind each IArcCore argument. A nonzero status from a native call
 * becomes an UnmanagedException, and the LDT list is copied out of a native string vector and
 * sorted before it is returned.
 */
using System;
using System.Collections.Generic;
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Map
{
	internal class ArcDatumTransformMethodsImplementation : NonGuiTranslateClass, IArcDatumTransformMethods
	{
		public bool IsLDTKnown(IArcCore arcCore, string strLDTId)
		{
			// arcCore must be the ArcCoreImplementation produced by ArcCore.Create so that its
			// native handle can be passed on.
			return IArcDatumTransform.bIsLDTKnown((arcCore as ArcCoreImplementation).ipArcCore, strLDTId);
		}

		public void GetGeoTransformationParameters(IArcCore arcCore, string strLDTId, ref double dDx, ref double dDy, ref double dDz, ref double dRx, ref double dRy, ref double dRz, ref double dScale)
		{
			if(IArcDatumTransform.sGetLDTParameters((arcCore as ArcCoreImplementation).ipArcCore, strLDTId, ref dDx, ref dDy, ref dDz, ref dRx, ref dRy, ref dRz, ref dScale) != 0)
			{
				throw new UnmanagedException("sGetLDTParameters");
			}
		}

		public string[] GetLDTIdsFromArcGCSIdPair(IArcCore arcCore, string strArcGCSId1, string strArcGCSId2)
		{
			using(Ixritra.Engine.Core.SWIG.VectorOfStrings ldtIdsFound = new Ixritra.Engine.Core.SWIG.VectorOfStrings())
			{
				if(IArcDatumTransform.sGetLDTIdsFromGCSIdPair((arcCore as ArcCoreImplementation).ipArcCore, strArcGCSId1, strArcGCSId2, ldtIdsFound) != 0)
				{
					throw new UnmanagedException("sGetLDTParameters");
				}

				string[] ldtIds = new string[ldtIdsFound.Count];
				ldtIdsFound.CopyTo(ldtIds);

				// Sorting gives callers the same order whatever order the native vector was filled
				// in.
				Array.Sort(ldtIds);
				return ldtIds;
			}
		}
	}

}
