using System;
using System.Collections;
using Ixritra.GUI;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MapTemplate
{

    /// <summary>
    /// handles the enum data from the XML file
    /// </summary>
    public struct EnumInfo
    {
        private readonly string[] m_arrEnumerations;
        private readonly string[] m_arrDisplayStrings;

        /// <summary>
        /// creates an EnumInfo struct
        /// </summary>
        public EnumInfo(string[] arrEnumerations, string[] arrDisplayStrings)
        {
            // The two arrays are parallel: index i of one pairs with index i of the other, so
            // their lengths must match.
            if (arrEnumerations.Length != arrDisplayStrings.Length)
                throw new ApplicationException(_n("Cannot initialize enum struct with lists that is not the same size."));

            m_arrEnumerations = arrEnumerations;
            m_arrDisplayStrings = arrDisplayStrings;
        }

        /// <summary>
        /// returns the enumerations
        /// </summary>
        public string[] Enumerations
        {
            get { return m_arrEnumerations; }
        }

        /// <summary>
        /// returns the a list of translated display strings
        /// </summary>
        public string[] DisplayStrings
        {
            get { return m_arrDisplayStrings; }
        }

        /// <summary>
        /// gets the enum at a certain index
        /// </summary>
        public string DisplayToEnum(string strDisplay)
        {
            // Linear search; the first match wins, so a duplicate display string always resolves
            // to its earliest enum.
            for (int xx = 0; xx < m_arrDisplayStrings.Length; xx++)
            {
                if (m_arrDisplayStrings[xx] == strDisplay)
                    return m_arrEnumerations[xx];
            }

            // An unmatched string throws instead of returning a default.
            throw new ApplicationException(
                String.Format(_n("did not find enum value that matched display string: {0}"), strDisplay));
        }

        /// <summary>
        /// returns the display string for a certain enum value
        /// </summary>
        public string EnumToDisplay(string strEnum)
        {
            for (int xx = 0; xx < m_arrEnumerations.Length; xx++)
            {
                if (m_arrEnumerations[xx] == strEnum)
                    return m_arrDisplayStrings[xx];
            }

            throw new ApplicationException(
                String.Format(_n("did not find display string that matched enum: {0}"), strEnum));
        }

        // used by the xgettext app
        static public string _n(string stringToBeTranslated) { return stringToBeTranslated; }
    }


    /// <summary>
    /// Handles the information in the maptemplatedefines.xml file and converts
    /// the localizable data into the current locale and makes it available to 
    /// the GX.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class Enums : TranslateClass
    {
        private SortedList m_oEnums = null;

        /// <summary>
        /// adds enum type information from the xml file
        /// </summary>
        public void AddFromDefines(maptemplate.maptemplatedefinesType oMapTemplateDefines)
        {
            // A zero count leaves m_oEnums null, so calling GetEnumInfo before any enums are
            // loaded would dereference null.
            int iCount = oMapTemplateDefines.enum2Count;

            if (iCount > 0)
            {
                if (m_oEnums != null)
                    m_oEnums.Capacity += iCount;
                else
                    m_oEnums = new SortedList(iCount);


                for (int xx = 0; xx < iCount; xx++)
                {
                    maptemplate.enumType xmlElementEnum = oMapTemplateDefines.Getenum2At(xx);
                    int xmlCount = xmlElementEnum.enumerationCount;

                    string[] arrEnumerations = new string[xmlCount];
                    string[] arrDisplayStrings = new string[xmlCount];

                    for (int zz = 0; zz < xmlCount; zz++)
                    {
                        // Only display strings are translated; the enum names stay invariant
                        // because they are stored as values.
                        string strDisplayString = LanguageUtil.TranslateMessage(_n("core"),
                            _n("XML_definitions_ixritra_maptemplate"),
                            xmlElementEnum.GetenumerationAt(zz).displaystring.ToString()
                            );

                        arrEnumerations[zz] = xmlElementEnum.GetenumerationAt(zz).name.ToString();
                        arrDisplayStrings[zz] = strDisplayString;
                    }

                    // SortedList.Add throws on a duplicate key, so an enum name defined twice
                    // across the defines files fails here.
                    m_oEnums.Add(
                        xmlElementEnum.name.ToString(),
                        new EnumInfo(arrEnumerations, arrDisplayStrings)
                        );
                }
            }
        }

        /// <summary>
        /// gets the enum info for a given enum type
        /// </summary>
        public EnumInfo GetEnumInfo(string strName)
        {
            // An unknown name gives IndexOfKey -1, and GetByIndex then throws
            // ArgumentOutOfRangeException.
            return (EnumInfo) m_oEnums.GetByIndex(m_oEnums.IndexOfKey(strName));
        }
    }
}
