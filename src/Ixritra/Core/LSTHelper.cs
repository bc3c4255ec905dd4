/*
 * Builds a native ILST from a managed dictionary by passing each key and value to sAddItem. If any
 * add fails, the partly filled native list is destroyed and disposed before the exception
 * propagates.
 */
using System;
using System.Collections.Generic;

namespace Ixritra.Core
{
	internal class LSTHelper : NonGuiTranslateClass
	{
		public static Ixritra.SWIG.Geolib.ILST FromDictionary(IDictionary<string, string> dictionary)
		{
			Ixritra.SWIG.Geolib.ILST ipLST = Ixritra.SWIG.Geolib.ILST.ipCreate((short)4096);
			if (ipLST == null)
				throw new UnmanagedException(_n("ILST.ipCreate"));

			try
			{
				foreach (KeyValuePair<string, string> pair in dictionary)
				{
					if (ipLST.sAddItem(pair.Key, pair.Value) != 0)
						throw new UnmanagedException(_n("ILST.sAddItem"));
				}
			}
			catch (Exception e)
			{
				ipLST.Destroy();
				ipLST.Dispose();
				ipLST = null;
				throw e;
			}

			return ipLST;
		}
	}
}
