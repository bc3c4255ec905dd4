/*
 * Holds two catalogues of template definitions, one for base and one for data, each kept as a name
 * array, a description array and a sorted list of definition objects. The array properties hand
 * back the stored arrays themselves, and the two lookups search the sorted lists by name.
 */
using System;
using System.Collections.Generic;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MapTemplate
{
    //
    //  This class allows us to record the definitions that we apply to views and groups as we create
    //  them in the GX.
    //
    [Translation("core", "GX/Map")]
	public partial class ObjectDefinitions : Ixritra.GX.Controls.Helpers.TranslateClass
	{
		private string[]					m_arrBaseList;
		private string[]					m_arrBaseDescriptions;
		private System.Collections.SortedList	m_oBaseDefinitions;
		private string[]					m_arrDataList;
		private string[]					m_arrDataDescriptions;
		private System.Collections.SortedList	m_oDataDefinitions;

		public string[] BaseDefinitions
		{
			get
			{
				return m_arrBaseList;
			}
		}

        public string[] DataDefinitions
        {
            get
            {
                return m_arrDataList;
            }
        }

		public string[] BaseDescriptions
		{
			get
			{
				return m_arrBaseDescriptions;
			}
		}

		public string[] DataDescriptions
		{
			get
			{
				return m_arrDataDescriptions;
			}
		}

		public maptemplate.definitionType GetBaseDefinition (string strName)
		{
			// This is a linear scan over the values rather than a keyed lookup, because the match
			// is on each definition's own name. It ignores case under the invariant culture, so
			// "grid" finds "GRID", and the first hit in sort order wins. Callers must handle the
			// null returned when nothing matches.
			foreach (maptemplate.definitionType oDef in m_oBaseDefinitions.Values)
			{
				if (oDef.Getname().ToString().Equals(strName, StringComparison.InvariantCultureIgnoreCase))
				{
					return oDef;
				}
			}
			return null;
		}
		
		public maptemplate.definitionType GetDataDefinition (string strName)
		{
            foreach (maptemplate.definitionType oDef in m_oDataDefinitions.Values)
			{
				if (oDef.Getname().ToString().Equals(strName, StringComparison.InvariantCultureIgnoreCase))
				{
					return oDef;
				}
			}
			return null;
		}

	}
}
