/*
 * Loads a projection lookup table from an XML file and answers lookups by projection name and
 * parameter number. FGDCProjections reads the file once in its constructor, building one
 * FGDCProjection per method element, and each of those builds one FGDCParameter per parameter
 * child. After that the table is only queried: GetProjection finds a projection by its trimmed,
 * upper-cased om_name, then GetParameter finds a parameter by its om_enum value.
 */
using GeoEngine.UTF8.Interop;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.MetaDataEditor
{
    public class FGDCProjections
    {
        #region Public Properties

        public SortedList<string, FGDCProjection> Projections
        {
            get { return m_oFGDCProjections; }
        }
        #endregion

        #region Private Properties

        /// <summary>
        /// Keyed by the upper-cased OM projection name, so lookups ignore case; SortedList.Add
        /// throws on a duplicate key, so two method elements with the same om_name differing only
        /// in case abort construction.
        /// </summary>
        private SortedList<string, FGDCProjection> m_oFGDCProjections = new SortedList<string, FGDCProjection>();
        #endregion

        #region Contructor/Desctructor

        public FGDCProjections()
        {
            // The 4096 capacity is the buffer size passed to the search call, which writes the
            // found path back into this same buffer.
            UTF8RefString strFilename = new UTF8RefString(string.Empty, 4096);
            IGS.sFindG("FGDCProjection.xml", string.Empty, GS_FIND.GS_FIRST_EXIST,
                GS_DIRECTORY.GS_IXRITRA_USER, GS_NAME.GS_LOCAL_FIRST, ref strFilename, strFilename.Capacity);

            // If no file is found, the constructor finishes with an empty list and every
            // GetProjection call returns null.
            if (File.Exists(strFilename.ToString()))
            {
                XmlDocument oXmlDoc = new XmlDocument();
                oXmlDoc.Load(strFilename.ToString());
                XmlElement oRoot = oXmlDoc.DocumentElement;
                string strXPath = "child::method";

                XmlNodeList oFGDCProjections = oRoot.SelectNodes(strXPath);
                foreach (XmlNode oNode in oFGDCProjections)
                {
                    FGDCProjection oFGDCProjection = new FGDCProjection(oNode);
                    // A method element without an om_name attribute leaves OMProjectionName null,
                    // so ToUpper throws here; each entry must carry that attribute.
                    m_oFGDCProjections.Add(oFGDCProjection.OMProjectionName.ToUpper(), oFGDCProjection);
                }
            }
        }
        #endregion

        #region Public Functions

        public FGDCProjection GetProjection(string strOMProjectionName)
        {
            // Trimming and upper-casing the argument matches how keys were stored, e.g. " Mercator
            // " becomes "MERCATOR". A null argument throws rather than returning null.
            string strKey = strOMProjectionName.Trim().ToUpper();

            if (m_oFGDCProjections.ContainsKey(strKey)) return m_oFGDCProjections[strKey];
            else return null;
        }
        #endregion
    }

    public class FGDCProjection
    {
        /// <summary>
        /// project name in the om projection string
        /// </summary>
        public string OMProjectionName { get { return m_strOMProjectionName; } }

        /// <summary>
        /// projection name as defined in the fgdc spec
        /// </summary>
        public string FGDCProjectionName { get { return m_strFGDCProjectionName; } }

        /// <summary>
        /// projection short name as defined in the fgdc spec
        /// </summary>
        public string FGDCShortName { get { return m_strFGDCShortName; } }

        #region Parameters property

        public SortedList<short, FGDCParameter> Parameters
        {
            get { return m_oFGDCParameters; }
        }
        #endregion

        #region Private properties

        /// <summary>
        /// Unlike FGDCParameter's fields, these start null, so a missing attribute yields a null
        /// property rather than an empty string.
        /// </summary>
        string m_strOMProjectionName;
        string m_strFGDCProjectionName;
        string m_strFGDCShortName;
        private SortedList<short, FGDCParameter> m_oFGDCParameters = new SortedList<short, FGDCParameter>();
        #endregion

        #region Constructor/Destructor

        public FGDCProjection(XmlNode oNode)
        {
            XmlNode oAttribute = oNode.Attributes.GetNamedItem("om_name");
            if (oAttribute != null) m_strOMProjectionName = oAttribute.Value.Trim();

            oAttribute = oNode.Attributes.GetNamedItem("fgdc_name");
            if (oAttribute != null) m_strFGDCProjectionName = oAttribute.Value.Trim();

            oAttribute = oNode.Attributes.GetNamedItem("fgdc_shortname");
            if (oAttribute != null) m_strFGDCShortName = oAttribute.Value.Trim();

            XmlNodeList oParameters = oNode.SelectNodes("child::parameter");
            foreach (XmlNode oChildNode in oParameters)
            {
                FGDCParameter oFGDCParameter = new FGDCParameter(oChildNode);
                // Parameters are keyed by OMEnum, so two parameter children with the same om_enum
                // make Add throw.
                m_oFGDCParameters.Add(oFGDCParameter.OMEnum, oFGDCParameter);
            }
        }
        #endregion

        #region Public Functions

        public FGDCParameter GetParameter(short sOMParameterEnum)
        {
            // A negative number is rejected up front; this also makes a parameter stored under the
            // default -1 (no om_enum attribute) unreachable by lookup.
            if (sOMParameterEnum < 0) return null;

            if (m_oFGDCParameters.ContainsKey(sOMParameterEnum)) return m_oFGDCParameters[sOMParameterEnum];
            else return null;
        }
        #endregion
    }
    public class FGDCParameter
    {
        /// <summary>
        /// enum of the parameter in the om projection string
        /// </summary>
        public short OMEnum { get { return m_sOMEnum; } }

        /// <summary>
        /// parameter name in the om projection string
        /// </summary>
        public string OMName { get { return m_strOMName; } }

        /// <summary>
        /// parameter name as defined in the fgdc spec
        /// </summary>
        public string FGDCName { get { return m_strFGDCName; } }

        /// <summary>
        /// parameter short name as defined in the fgdc spec
        /// </summary>
        public string FGDCShortName { get { return m_strFGDCShortName; } }

        /// <summary>
        /// parameter parent name as defined in the fgdc spec
        /// </summary>
        public string FGDCParentName { get { return m_strFGDCParentName; } }

        /// <summary>
        /// parameter parent short name as defined in the fgdc spec
        /// </summary>
        public string FGDCParentShortName { get { return m_strFGDCParentShortName; } }

        #region Private properties

        /// <summary>
        /// Stays -1 when om_enum is absent, which GetParameter treats as not found.
        /// </summary>
        short m_sOMEnum = -1;
        string m_strOMName = string.Empty;
        string m_strFGDCName = string.Empty;
        string m_strFGDCShortName = string.Empty;
        string m_strFGDCParentName = string.Empty;
        string m_strFGDCParentShortName = string.Empty;
        #endregion

        #region Constructor/Destructor

        public FGDCParameter(XmlNode oNode)
        {
            XmlNode oAttribute = oNode.Attributes.GetNamedItem("om_enum");
            // When the attribute exists but does not parse as a 16-bit integer, TryParse sets the
            // out value to 0, so the parameter is stored under key 0 instead of -1; for example
            // "abc" or "40000" both give 0.
            if (oAttribute != null) Int16.TryParse(oAttribute.Value, out m_sOMEnum);

            oAttribute = oNode.Attributes.GetNamedItem("om_name");
            // The remaining fields default to an empty string, so callers get an empty value,
            // never null, for any attribute the element lacks.
            if (oAttribute != null) m_strOMName = oAttribute.Value.Trim();

            oAttribute = oNode.Attributes.GetNamedItem("fgdc_name");
            if (oAttribute != null) m_strFGDCName = oAttribute.Value.Trim();

            oAttribute = oNode.Attributes.GetNamedItem("fgdc_shortname");
            if (oAttribute != null) m_strFGDCShortName = oAttribute.Value.Trim();

            oAttribute = oNode.Attributes.GetNamedItem("fgdc_parentname");
            if (oAttribute != null) m_strFGDCParentName = oAttribute.Value.Trim();

            oAttribute = oNode.Attributes.GetNamedItem("fgdc_parentshortname");
            if (oAttribute != null) m_strFGDCParentShortName = oAttribute.Value.Trim();
        }
        #endregion
    }
}
