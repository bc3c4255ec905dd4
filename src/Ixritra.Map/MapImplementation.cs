/*
 * Obtains the engine's global ArcCore object and exposes its license type and version.
 * ArcCoreMethodsImplementation builds a new ArcCoreImplementation on each call, and each instance
 * holds the native handle until Dispose releases the global reference and clears the field.
 */
using System;
using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Map
{
	internal class ArcCoreMethodsImplementation : IArcCoreMethods
	{
		public IArcCore Create(bool errorIfNotFound)
		{
			return new ArcCoreImplementation(errorIfNotFound);
		}
	}

	internal class ArcCoreImplementation : NonGuiTranslateClass, IArcCore
	{
		internal Ixritra.Engine.Map.SWIG.IArcCore ipArcCore;

		public ArcCoreImplementation(bool errorIfNotFound)
		{
			int type = 0;
			// errorIfNotFound is passed through to the engine, and a null result throws, so a
			// newly constructed instance always holds a handle.
			ipArcCore = Ixritra.Engine.Map.SWIG.IArcCore.ipGlobal(ref type, errorIfNotFound);
			if (ipArcCore == null)
			{
				throw new UnmanagedException(_n("IArcCore.ipGlobal"));
			}
		}

		public void Dispose()
		{
			if (ipArcCore != null)
			{
				Ixritra.Engine.Map.SWIG.IArcCore.Release();
				ipArcCore.Dispose();
				ipArcCore = null;
			}
		}

		public ARC_LICENSE_TYPES LicenseType
		{
			get
			{
				// ipArcCore is null only after Dispose, so a disposed instance reports
				// ENGINENOTPRESENT instead of querying the engine.
				if (ipArcCore == null)
				{
					return ARC_LICENSE_TYPES.ENGINENOTPRESENT;
				}
				switch (ipArcCore.eLicType())
				{
					case Ixritra.Engine.Map.SWIG.IArcCore.ARC_LICENSE_TYPES.ARCEDITOR:
						return ARC_LICENSE_TYPES.ARCEDITOR;
					case Ixritra.Engine.Map.SWIG.IArcCore.ARC_LICENSE_TYPES.ARCINFO:
						return ARC_LICENSE_TYPES.ARCINFO;
					case Ixritra.Engine.Map.SWIG.IArcCore.ARC_LICENSE_TYPES.ARCSERVER:
						return ARC_LICENSE_TYPES.ARCSERVER;
					case Ixritra.Engine.Map.SWIG.IArcCore.ARC_LICENSE_TYPES.ARCVIEW:
						return ARC_LICENSE_TYPES.ARCVIEW;
					case Ixritra.Engine.Map.SWIG.IArcCore.ARC_LICENSE_TYPES.DESKTOPENGINE:
						return ARC_LICENSE_TYPES.DESKTOPENGINE;
					// Any native license value that has no managed counterpart raises an exception
					// instead of being mapped to some other value.
					default:
						throw new Exception("Unexpected eLicType");
				}
			}
		}

		public System.String CurrentVersion
		{
			get { return ipArcCore.strCurrentVersion(); }
		}
	}
}
