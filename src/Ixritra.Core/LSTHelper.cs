/*
 * Builds a native ILST list from a managed dictionary, adding one item per key/value pair.
 */
using System.Collections.Generic;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
	internal class LSTHelper : NonGuiTranslateClass
	{

		public static ILST FromDictionary(IDictionary<string,string> dictionary)
		{
			ILST lst = ILST.ipCreate((short)4096);

			if (lst == null)
				throw new UnmanagedException(_n("ILST.ipCreate"));

			try
			{
				foreach (KeyValuePair<string, string> entry in dictionary)
				{
					if (lst.sAddItem(entry.Key, entry.Value) != 0)
						throw new UnmanagedException(_n("ILST.sAddItem"));
				}
			}
			catch (System.Exception e)
			{
				// On any failure the partly filled native list is destroyed before rethrowing, so
				// the caller gets either a complete list or an exception.
				lst.Destroy();
				lst.Dispose();
				lst = null;
				throw e;
			}

			return lst;
		}
	}
}
