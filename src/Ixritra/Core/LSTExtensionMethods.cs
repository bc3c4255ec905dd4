/*
 * Copies the entries of a native ILST list into managed collections. Each index from 0 to lCount()
 * − 1 is read into 1024-capacity buffers. A nonzero status from the native getter becomes an
 * UnmanagedException naming that getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
	internal static class LSTExtensionMethods
	{
		/// <summary>
		/// The result is keyed by each item's value and maps it to the item's name. Two items with
		/// the same value make Dictionary.Add throw ArgumentException.
		/// </summary>
		public static IDictionary<string, string> ToDictionary(this ILST ipLST)
		{
			Dictionary<string, string> dict = new Dictionary<string, string>();
			foreach (int n in Enumerable.Range(0, ipLST.lCount()))
			{
				UTF8RefString name = new UTF8RefString(string.Empty, 1024);
				UTF8RefString value = new UTF8RefString(string.Empty, 1024);
				if (ipLST.sGetName(n, ref name, name.Capacity) != 0)
					throw new UnmanagedException("ILST.sGetName");

				if (ipLST.sGetValue(n, ref value, value.Capacity) != 0)
					throw new UnmanagedException("ILST.sGetValue");

				dict.Add(value.ToString(), name.ToString());
			}
			return dict;
		}

		public static IList<string> ToList(this ILST ipLST)
		{
			List<string> list = new List<string>();
			foreach (int n in Enumerable.Range(0, ipLST.lCount()))
			{
				UTF8RefString name = new UTF8RefString(string.Empty, 1024);
				if (ipLST.sGetName(n, ref name, name.Capacity) != 0)
				{
					throw new UnmanagedException("ILST.sGetName");
				}
				list.Add(name.ToString());
			}
			return list;
		}
	}
}
