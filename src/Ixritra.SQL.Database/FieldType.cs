/*
 * Lists the four kinds of value a field can hold.
 */
using System;

namespace Ixritra.SQL
{
	[Serializable]
	public enum FieldType
	{
		Text,
		Integer,
		Real,
		TimeStamp
	}       
}
