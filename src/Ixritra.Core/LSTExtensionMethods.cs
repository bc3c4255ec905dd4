/*
 * Converts a native ILST list into managed collections by reading each entry by index through the
 * native getters into fixed-capacity UTF-8 buffers. A non-zero status from a getter throws
 * UnmanagedException.
 */
using System.Collections.Generic;
using System.Linq;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
	internal static class LSTExtensionMethods
	{
		public static IDictionary<string, string> ToDictionary(this ILST ipLST)
		{
			var dictionary = new Dictionary<string, string>();
			foreach (var i in Enumerable.Range(0, ipLST.lCount()))
			{
				// Fresh buffers are made for each entry, and their capacity is passed so the
				// native getter knows how much it may write.
				var name = new UTF8RefString(string.Empty, 1024);
				var value = new UTF8RefString(string.Empty, 1024);
				if (ipLST.sGetName(i, ref name, name.Capacity) != 0)
				{
					throw new UnmanagedException("ILST.sGetName");
				}
				if (ipLST.sGetValue(i, ref value, value.Capacity) != 0)
				{
					throw new UnmanagedException("ILST.sGetValue");
				}
				// The entry's value string becomes the key and its name becomes the value.
				// Dictionary.Add throws ArgumentException if two entries give the same key.
				dictionary.Add(value.ToString(), name.ToString());
			}
			return dictionary;
		}

		public static IList<string> ToList(this ILST ipLST)
		{
			var list = new List<string>();
			foreach (var i in Enumerable.Range(0, ipLST.lCount()))
			{
				var name = new UTF8RefString(string.Empty, 1024);
				if (ipLST.sGetName(i, ref name, name.Capacity) != 0)
				{
					throw new UnmanagedException("ILST.sGetName");
				}
				list.Add(name.ToString());
			}
			return list;
		}
	}
}
