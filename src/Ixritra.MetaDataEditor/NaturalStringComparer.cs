/*
 * Compares strings in natural order through StrCmpLogicalW, so "file2" sorts before "file10".
 */
using System.Collections.Generic;

namespace Ixritra.MetaDataEditor
{
	public sealed class NaturalStringComparer : IComparer<string>
	{
		//IComparer<string> members.
		public int Compare(string a, string b) 
		{
			return SafeNativeMethods.StrCmpLogicalW(a, b);
		}
	}
}
