/*
 * Keeps a registry that maps file extensions to Extension descriptors, decides which files and
 * directories count as datasets, reads and writes the registry as XML, and opens a connector for a
 * mapped file. Each mapping is held twice: in an ordered list, which bSave writes out in order,
 * and in a sorted index that ignores case, which the lookups use. Two further tables, one for
 * associated files and one for associated directories, are keyed by extension and share their
 * entries among every mapping that names that extension. bLoad clears all of this and rebuilds it
 * from a file_mappings element, and bSave writes the same layout back. OpenDatasetConnector picks
 * a connector class from the mapping's DatasetType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector;

namespace Ixritra.PELNELIA.Client.Library.FileMapping
{
    #region FileMappings
    /// <summary>
    /// Maps file extensions to dataset types.
    /// </summary>
    public class FileMappings : System.IDisposable
    {
        #region XML Tags
        private readonly string XML_TAG_DATASET = "dataset";
        private readonly string XML_TAG_GLOBAL_EXCLUSIONS = "global_exclusions";
        private readonly string XML_TAG_ASSOCIATED_FILE = "associated_file";
        private readonly string XML_TAG_ASSOCIATED_DIRECTORY = "associated_directory";

        /// <summary>
        /// Unlike the other tag names this one is public and static; bLoad rejects any root element
        /// whose name is not exactly this string.
        /// </summary>
        public static string XML_TAG = "file_mappings";
        private readonly string XML_TAG_EXTENSION = "extension";

        private readonly string XML_ATTR_EXTENSION = "ext";
        private readonly string XML_ATTR_NAME = "name";
        private readonly string XML_ATTR_TYPE = "type";
        private readonly string XML_ATTR_QUALIFIERS = "qualifiers";
        private readonly string XML_ATTR_ENABLED = "enabled";
        private readonly string XML_ATTR_IMAGE_SIZE = "image_size";
        #endregion
        #region Fields
        /// <summary>
        /// Set once by the static constructor and returned by Instance; other instances can still
        /// be made with the public constructor and are independent of it.
        /// </summary>
        protected static FileMappings m_oInstance = null;
        /// <summary>
        /// Insertion order is kept here and is the order bSave writes datasets; it must hold the
        /// same Extension objects as m_oExtensionList.
        /// </summary>
        protected List<Extension> m_oExtensions;
        /// <summary>
        /// Keyed by Extension.Ext with a culture-aware, case-ignoring comparer, so ".grd" and
        /// ".GRD" are one key; IsValidFile and GetMapping look up through this index only.
        /// </summary>
        protected SortedList<string, Extension> m_oExtensionList;
        /// <summary>
        /// Maps an associated-file extension to one shared ExcludedExtension that collects every
        /// Extension listing it; IsValidFile defers to that entry when a mapped extension also
        /// appears here.
        /// </summary>
        protected SortedList<string, ExcludedExtension> m_oExcludedExtensionList;
        /// <summary>
        /// Same shape as the associated-file table but consulted by IsValidDirectory, and it
        /// applies even when the extension has no mapping of its own.
        /// </summary>
        protected SortedList<string, ExcludedExtension> m_oExcludedDirectoryList;
        /// <summary>
        /// Holds lower-cased name endings; IsValidFile rejects any name that ends with one of them
        /// before any extension lookup.
        /// </summary>
        protected List<string> m_oGlobalExclusionList;
        #endregion
        #region Properties
        // static properties
        public static FileMappings Instance
        {
            get { return m_oInstance; }
        }

        // instance properties
        public List<Extension> Extensions
        {
            // Builds a new index first and assigns both fields only if no two entries share an
            // extension under the case-ignoring comparer, so a rejected list leaves the previous
            // state untouched. The two exclusion tables are not rebuilt here.
            set
            {
                SortedList<string, Extension> oExtensionList = new SortedList<string,Extension>(StringComparer.CurrentCultureIgnoreCase);
                bool bDuplicateExt = false;

                foreach(Extension ext in value)
                {
                    if(oExtensionList.ContainsKey(ext.Ext))
                    {
                        bDuplicateExt = true;
                        break;
                    }

                    oExtensionList.Add(ext.Ext,ext);
                }

                if(bDuplicateExt)
                {
                    throw new ApplicationException("Duplicate extensions specified in list.");
                }

                // The caller's list object itself is stored, so entries later added straight to it
                // do not appear in the sorted index.
                m_oExtensions = value;
                m_oExtensionList = oExtensionList;
            }
            get
            {
                return m_oExtensions;
            }
        }

        /// <summary>
        /// Returns the live index; changing it directly puts it out of step with the Extensions
        /// list.
        /// </summary>
        public SortedList<string, Extension> SortedExtensions
        {
            get
            {
                return m_oExtensionList;
            }
        }

        public SortedList<string, ExcludedExtension> ExcludedExtensions
        {
            set { m_oExcludedExtensionList = value; }
            get { return m_oExcludedExtensionList; }
        }

        public SortedList<string, ExcludedExtension> ExcludedDirectories
        {
            set { m_oExcludedDirectoryList = value; }
            get { return m_oExcludedDirectoryList; }
        }
        
        #endregion
        #region Construction
        //static construction
        static FileMappings() { m_oInstance = new FileMappings(); }

        // instance construction
        public FileMappings()
        {
            m_oExtensions = new List<Extension>();
            m_oExtensionList = new SortedList<string, Extension>(StringComparer.CurrentCultureIgnoreCase);
            m_oExcludedExtensionList = new SortedList<string, ExcludedExtension>(StringComparer.CurrentCultureIgnoreCase);
            m_oExcludedDirectoryList = new SortedList<string, ExcludedExtension>(StringComparer.CurrentCultureIgnoreCase);
            m_oGlobalExclusionList = new List<string>();
        }
        #endregion
        #region Public Methods
        #region IDisposable Members

        /// <summary>
        /// IDisposable
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }

        #endregion

        // is valid file
        ///<summary>
        /// Determine if a file is valid
        ///</summary>
        ///<param name="strName">file</param>
        ///<returns>bool</returns>
        public bool IsValidFile(string strName)
        {
            // A null name throws; an empty name gets an empty extension, matches no key and
            // returns false.
            if (strName == null) throw new System.ArgumentNullException("strName");
           
            // Path.GetExtension keeps the leading dot, so "C:\data\a.grd" gives ".GRD"; keys must
            // include the dot to match. Upper-casing does not affect the lookup because the
            // comparer ignores case.
            string strExt = Path.GetExtension(strName).ToUpper();
            bool bRet = false;

            int nCount = m_oGlobalExclusionList.Count;
            // Exclusions are stored lower-case by bLoad, so the whole name is lower-cased to
            // compare; an entry "_thumb.jpg" rejects "a_Thumb.JPG" even if ".JPG" is mapped.
            string strFileLower = strName.ToLower();
            for(int i = 0; i < nCount; i ++)
            {
                if(strFileLower.EndsWith(m_oGlobalExclusionList[i]))
                {
                    return false;
                }
            }
            
            // A name is valid only if its extension is mapped; the associated-file table can then
            // overrule the result, but it never makes an unmapped extension valid.
            if (m_oExtensionList.ContainsKey(strExt))
            {
                bRet = true;

                if (m_oExcludedExtensionList.ContainsKey(strExt))
                {
                    // The shared entry decides; it may have been registered by a different
                    // Extension than the one this file maps to.
                    ExcludedExtension oExcludedExtension = (ExcludedExtension)m_oExcludedExtensionList[strExt];
                    bRet = oExcludedExtension.IsValidFile(strName);
                }
            }

            return bRet;

        }

        // is valid directory
        ///<summary>Determine if a directory is valid.</summary>
        ///<param name="strName">directory</param>
        ///<returns>bool</returns>
        /// <exception cref='ArgumentNullException'>
        /// Is thrown when an argument passed to a method is not valid.
        /// </exception>
        public bool IsValidDirectory(string strName)
        {
            if (strName == null) throw new System.ArgumentNullException("strName");
            
            // Unlike IsValidFile, this never consults m_oExtensionList, so any directory is valid
            // unless it is rejected below.
            string strExt = Path.GetExtension(strName).ToUpper();
            bool bRet = true;

            string strDir = Path.GetDirectoryName(strName);
            // For "C:\d\x.gdb" this builds "C:\d\x"; if a file of that name exists the directory
            // is rejected. For a root path Path.GetDirectoryName returns null and Path.Combine
            // throws ArgumentNullException.
            string strDirFile = Path.Combine(strDir, Path.GetFileNameWithoutExtension(strName));
            
            // special case for directories; only valid if there is no matching file
            if (File.Exists(strDirFile))
            {
                return false;
            }
            
            // Only the directory's own extension is checked, so a name without a dot looks up an
            // empty key and normally stays valid.
            if (m_oExcludedDirectoryList.ContainsKey(strExt))
            {
                ExcludedExtension oExcludedExtension = (ExcludedExtension)m_oExcludedDirectoryList[strExt];
                bRet = oExcludedExtension.IsValidDirectory(strName);
            }
            

            return bRet;

        }

        // get mapping
        ///<summary>Get the mapping for a given file</summary>
        ///<param name="strName">file name</param>
        ///<returns>Extension</returns>
        /// <exception cref='ArgumentNullException'>
        /// Is thrown when an argument passed to a method is not valid.
        /// </exception>
        public Extension GetMapping(string strName)
        {
            if (strName == null) throw new System.ArgumentNullException("strName");
           
            // Returns null when the name has no extension or the extension is not mapped; passing
            // that null to OpenDatasetConnector throws "Unknown file mapping".
            string strExt = Path.GetExtension(strName).ToUpper();
            Extension oExt = null;

            if (m_oExtensionList.ContainsKey(strExt))
            {
                oExt = (Extension)m_oExtensionList[strExt];
            }

            return oExt;
        }

        // add extension
        ///<summary>
        /// Add an extension to the mapping list.
        ///</summary>
        ///<param name="oExtension">Extension to add</param>
        /// <exception cref='ArgumentNullException'>
        /// Is thrown when an argument passed to a method is not valid.
        /// </exception>
        public void AddExtension(Extension oExtension)
        {
            if (oExtension == null) throw new System.ArgumentNullException("oExtension");
           
            // The duplicate check ignores case, so adding ".TIF" when ".tif" exists throws and
            // leaves every table unchanged.
            if (m_oExtensionList.ContainsKey(oExtension.Ext))
            {
                throw new System.ApplicationException("The extension already exists in the list");
            }

            // Both lists are updated before the exclusion tables, keeping the list and the index
            // in step.
            m_oExtensions.Add(oExtension);
            m_oExtensionList.Add(oExtension.Ext, oExtension);
            
            // add to excluded extensions
            for (int i = 0; i < oExtension.AssociatedExtensions.Count; i++)
            {
                ExcludedExtension oExcludedExtension = (ExcludedExtension)oExtension.AssociatedExtensions[i];

                if (m_oExcludedExtensionList.ContainsKey(oExcludedExtension.Extension))
                {
                    oExcludedExtension = (ExcludedExtension)m_oExcludedExtensionList[oExcludedExtension.Extension];
                    oExcludedExtension.Add(oExtension);
                }
                else
                {
                    m_oExcludedExtensionList.Add(oExcludedExtension.Extension, oExcludedExtension);
                }

            }

            // add to excluded directoires
            for (int i = 0; i < oExtension.AssociatedDirectories.Count; i++)
            {
                ExcludedExtension oExcludedExtension = (ExcludedExtension)oExtension.AssociatedDirectories[i];

                if (m_oExcludedDirectoryList.ContainsKey(oExcludedExtension.Extension))
                {
                    oExcludedExtension = (ExcludedExtension)m_oExcludedDirectoryList[oExcludedExtension.Extension];
                    oExcludedExtension.Add(oExtension);
                }
                else
                {
                    m_oExcludedDirectoryList.Add(oExcludedExtension.Extension, oExcludedExtension);
                }

            }

        }

        ///<summary>Remove extension</summary>
        ///<param name="strExtension">The extension to remove</param>
        /// <exception cref='ArgumentNullException'>
        /// Is thrown when an argument passed to a method is not valid.
        /// </exception>
        public void RemoveExtension(string strExtension)
        {
            if (strExtension == null) throw new System.ArgumentNullException("strExtension");

            int nCount = m_oExtensions.Count;

            // remove from list
            for (int i = 0; i < nCount; i++)
            {
                // The match ignores case, and only the first matching mapping is removed; an
                // unknown extension changes neither list, though the exclusion passes below still
                // run.
                if (string.Compare(strExtension, m_oExtensions[i].Ext, true) == 0)
                {
                    m_oExtensions.RemoveAt(i);
                    // Removing by the caller's spelling still finds the key because the index
                    // ignores case.
                    m_oExtensionList.Remove(strExtension);
                    break;
                }
            }

            // remove from excluded eits
            nCount = m_oExcludedExtensionList.Count;
            // count is the index of the entry under test and moves on only when that entry stays,
            // because RemoveAt shifts later entries down. With three entries where the first
            // becomes empty, count stays 0 and the next pass reads the former second entry. nCount
            // was taken before the loop, so exactly that many entries are visited.
            int count = 0;

            for (int i = 0; i < nCount; i++)
            {

                // Entries that name the extension drop it; an entry left with Count 0 is removed
                // from the table altogether.
                if (m_oExcludedExtensionList.Values[count].Contains(strExtension))
                {
                    m_oExcludedExtensionList.Values[count].Remove(strExtension);
                    if (m_oExcludedExtensionList.Values[count].Count == 0)
                    {
                        m_oExcludedExtensionList.RemoveAt(count);
                    }
                    else
                    {
                        count++;
                    }
                }
                else
                {
                    count++;
                }
            }
            // remove from excluded dirs
            nCount = m_oExcludedDirectoryList.Count;
            count = 0;
            // Same in-place compaction as the previous loop, applied to the directory table.
            for (int i = 0; i < nCount; i++)
            {
                if (m_oExcludedDirectoryList.Values[count].Contains(strExtension))
                {
                    m_oExcludedDirectoryList.Values[count].Remove(strExtension);

                    if (m_oExcludedDirectoryList.Values[count].Count == 0)
                    {
                        m_oExcludedDirectoryList.RemoveAt(count);
                    }
                    else
                    {
                        count++;
                    }
                }
                else
                {
                    count++;
                }

            }


        }

        ///<summary>
        /// Save the file mappings to xml
        /// </summary>
        ///<param name="oParent">parent node</param>
        public bool bSave(XmlNode oParent)
        {
            // Every node is created in the parent's owning document, and the finished element is
            // appended only after all datasets are built.
            XmlElement oMap = oParent.OwnerDocument.CreateElement(XML_TAG);
            XmlAttribute oAtt;

            // save datasets
            foreach(Extension oExt in m_oExtensions)
            {
                XmlElement oDataSet = oParent.OwnerDocument.CreateElement(XML_TAG_DATASET);
                
                // save attributes
                oAtt = oParent.OwnerDocument.CreateAttribute(XML_ATTR_EXTENSION);
                oAtt.Value = oExt.Ext;
                oDataSet.Attributes.Append(oAtt);
                
                oAtt = oParent.OwnerDocument.CreateAttribute(XML_ATTR_NAME);
                oAtt.Value = oExt.Name;
                oDataSet.Attributes.Append(oAtt);
                
                oAtt = oParent.OwnerDocument.CreateAttribute(XML_ATTR_TYPE);
                // The type is written as the enum name and enabled as "True" or "False", forms
                // that bLoad reads back through the Extension constructor and Convert.ToBoolean.
                oAtt.Value = oExt.Type.ToString();
                oDataSet.Attributes.Append(oAtt);
                
                oAtt = oParent.OwnerDocument.CreateAttribute(XML_ATTR_QUALIFIERS);
                oAtt.Value = oExt.Qualifiers;
                oDataSet.Attributes.Append(oAtt);
                
                oAtt = oParent.OwnerDocument.CreateAttribute(XML_ATTR_ENABLED);
                oAtt.Value = oExt.Enabled.ToString();
                oDataSet.Attributes.Append(oAtt);
                
                oAtt = oParent.OwnerDocument.CreateAttribute(XML_ATTR_IMAGE_SIZE);
                oAtt.Value = oExt.ImageSize.ToString();
                oDataSet.Attributes.Append(oAtt);
                
                // save excluded extensions
                foreach(ExcludedExtension oEE in oExt.AssociatedExtensions)
                {
                    XmlElement oAE = oParent.OwnerDocument.CreateElement(XML_TAG_ASSOCIATED_FILE);
                    oAtt = oParent.OwnerDocument.CreateAttribute(XML_ATTR_EXTENSION);
                    oAtt.Value = oEE.Extension;
                    oAE.Attributes.Append(oAtt);
                    oDataSet.AppendChild(oAE);

                }
                
                // save exclude directories
                foreach(ExcludedExtension oEE in oExt.AssociatedDirectories)
                {
                    XmlElement oAD = oParent.OwnerDocument.CreateElement(XML_TAG_ASSOCIATED_DIRECTORY);
                    oAtt = oParent.OwnerDocument.CreateAttribute(XML_ATTR_EXTENSION);
                    oAtt.Value = oEE.Extension;
                    oAD.Attributes.Append(oAtt);
                    oDataSet.AppendChild(oAD);

                }

                // add current dataset
                oMap.AppendChild(oDataSet);
            }

            // save global exclusions
            {
                
                // The global_exclusions element is left out when the list is empty; bLoad accepts
                // its absence.
                if(m_oGlobalExclusionList.Count > 0)
                {
                    XmlElement oGlobalExclusions = oParent.OwnerDocument.CreateElement(XML_TAG_GLOBAL_EXCLUSIONS);
                
                    foreach(string strExclude in m_oGlobalExclusionList)
                    {
                        XmlElement oGlobalExc = oParent.OwnerDocument.CreateElement(XML_TAG_EXTENSION);
                        oAtt = oParent.OwnerDocument.CreateAttribute(XML_ATTR_NAME);
                        oAtt.Value = strExclude;
                        oGlobalExc.Attributes.Append(oAtt);
                    
                        oGlobalExclusions.AppendChild(oGlobalExc);

                    }
                    oMap.AppendChild(oGlobalExclusions);
                }
            }

            // save to parent
            oParent.AppendChild(oMap);

            // Always returns true; failures surface only as exceptions.
            return true;

        }

        ///<summary>
        /// Load the file mapping from xml.
        /// </summary>
        ///<param name="oXmlNode">node to load from</param>
        /// <exception cref='ArgumentNullException'>
        /// Is thrown when an argument passed to a method is not valid.
        /// </exception>
        /// <exception cref='ArgumentException'>
        /// Is thrown when an argument passed to a method is invalid.
        /// </exception>
        /// <exception cref='ApplicationException'>
        /// Is thrown when a program error is detected that is not covered
        ///  by another exception.
        /// </exception>
        public bool bLoad(XmlNode oXmlNode)
        {
            if (oXmlNode == null) throw new System.ArgumentNullException("oXmlNode");

            // The comparison is exact and case-sensitive.
            if (oXmlNode.Name != XML_TAG)
                throw new System.ArgumentException(String.Format("Invalid xml element passed in. Expected \"{0}\" but got \"{1}\"", XML_TAG, oXmlNode.Name));
            
            // All five collections are cleared up front, so an exception while parsing leaves only
            // the mappings read before the failing element.
            m_oExtensions.Clear();
            m_oExtensionList.Clear();
            m_oExcludedExtensionList.Clear();
            m_oExcludedDirectoryList.Clear();
            m_oGlobalExclusionList.Clear();

            XmlNode oAtt;

            string strExt;
            string strName;
            string strType;

            string strQual;
            int nImgSize;
            bool bEnabled;

            // Child nodes with any other name, including comments and whitespace nodes, are
            // skipped.
            foreach (XmlNode oNode in oXmlNode.ChildNodes)
            {
                // loadd the datasets
                if (oNode.Name == XML_TAG_DATASET)
                {
                    // Optional attributes are reset for each dataset, so a missing name or
                    // qualifiers becomes empty rather than keeping the previous dataset's value.
                    strQual = string.Empty;
                    strName = string.Empty;
                    bEnabled = true;

                    // extension
                    oAtt = oNode.Attributes.GetNamedItem(XML_ATTR_EXTENSION);
                    // ext, type, enabled and image_size are required and throw when absent; name
                    // and qualifiers are optional.
                    if (oAtt == null)
                    {
                        throw new ApplicationException("Missing extension attribute in dataset tag");
                    }
                    strExt = oAtt.Value;
                    
                    // name
                    oAtt = oNode.Attributes.GetNamedItem(XML_ATTR_NAME);
                    if (oAtt != null)
                    {
                        strName = oAtt.Value;
                    }

                    // type
                    oAtt = oNode.Attributes.GetNamedItem(XML_ATTR_TYPE);
                    if (oAtt == null)
                    {
                        throw new ApplicationException("Missing type attribute in dataset tag");
                    }
                    strType = oAtt.Value;
                    
                    // qualifiers
                    oAtt = oNode.Attributes.GetNamedItem(XML_ATTR_QUALIFIERS);
                    if (oAtt != null)
                    {
                        strQual = oAtt.Value;
                    }

                    // enabled
                    oAtt = oNode.Attributes.GetNamedItem(XML_ATTR_ENABLED);
                    if (oAtt == null)
                    {
                        throw new ApplicationException("Missing enabled attribute in dataset tag");
                    }
                    // Convert.ToBoolean accepts "true" or "false" in any case and throws
                    // FormatException on other text.
                    bEnabled = Convert.ToBoolean(oAtt.Value);

                    // image size
                    oAtt = oNode.Attributes.GetNamedItem(XML_ATTR_IMAGE_SIZE);
                    if (oAtt == null)
                    {
                        throw new ApplicationException("Missing image_size attribute in dataset tag");
                    }
                    // Convert.ToInt32 throws FormatException for non-numeric text and
                    // OverflowException for values out of the int range.
                    nImgSize = Convert.ToInt32(oAtt.Value);

                    // Add to list
                    Extension oExt = new Extension(strExt.ToUpper(), strName, strType, strQual, nImgSize, bEnabled);
                    // A repeated extension makes SortedList.Add throw ArgumentException before the
                    // list append, so the list and the index stay in step for the datasets already
                    // read.
                    m_oExtensionList.Add(oExt.Ext, oExt);
                    m_oExtensions.Add(oExt);

                    foreach (XmlNode oSubNode in oNode.ChildNodes)
                    {

                        // excluded files
                        if (oSubNode.Name == XML_TAG_ASSOCIATED_FILE)
                        {
                            oAtt = oSubNode.Attributes.GetNamedItem(XML_ATTR_EXTENSION);
                            if (oAtt == null)
                            {
                                throw new ApplicationException("Missing extension attribute in associated_file tag");
                            }
                            strExt = oAtt.Value;

                            // Created for this mapping; if the table already holds an entry for
                            // the extension, that shared entry is used instead and this mapping is
                            // added to it.
                            ExcludedExtension oEE = new ExcludedExtension(strExt.ToUpper(), oExt);
                            
                            if (m_oExcludedExtensionList.ContainsKey(oEE.Extension))
                            {
                                oEE = m_oExcludedExtensionList[oEE.Extension];
                                oEE.Add(oExt);
                            }
                            else
                            {
                                m_oExcludedExtensionList.Add(oEE.Extension, oEE);
                            }

                            // Unlike AddExtension, the mapping's own list receives the shared
                            // table entry, so both refer to one object.
                            oExt.AssociatedExtensions.Add(oEE);

                        }
                        // excluded directories
                        else if (oSubNode.Name == XML_TAG_ASSOCIATED_DIRECTORY)
                        {
                            oAtt = oSubNode.Attributes.GetNamedItem(XML_ATTR_EXTENSION);
                            if (oAtt == null)
                            {
                                throw new ApplicationException("Missing extension attribute in associated_directory tag");
                            }
                            strExt = oAtt.Value;

                            ExcludedExtension oEE = new ExcludedExtension(strExt.ToUpper(), oExt);
                            
                            if (m_oExcludedDirectoryList.ContainsKey(oEE.Extension))
                            {
                                oEE = m_oExcludedDirectoryList[oEE.Extension];
                                oEE.Add(oExt);
                            }
                            else
                            {
                                m_oExcludedDirectoryList.Add(oEE.Extension, oEE);
                            }

                            oExt.AssociatedDirectories.Add(oEE);
                        }
                        
                    }
                    

                }
                // build the exclusion list
                else if (oNode.Name == XML_TAG_GLOBAL_EXCLUSIONS)
                {
                    foreach (XmlNode oSubNode in oNode.ChildNodes)
                    {
                        if (oSubNode.Name == XML_TAG_EXTENSION)
                        {
                            oAtt = oSubNode.Attributes.GetNamedItem(XML_ATTR_NAME);
                            // Missing or empty names are skipped; values are lower-cased to match
                            // the lower-cased comparison in IsValidFile.
                            if(oAtt != null && (!string.IsNullOrEmpty(oAtt.Value) ))
                            {
                                m_oGlobalExclusionList.Add(oAtt.Value.ToLower());
                            }
                        }
                    }
                }

            }

            return true;
        }


        #region Convenience methods for opening a dataset connector

        ///<summary>
        /// Opens the given dataset for the given extension.
        /// </summary>
        ///<remarks>This is a convenience method while talking to clients.</remarks>
        public IDatasetConnector OpenDatasetConnector(Extension oExt, string strFileName)
        {
            // Defaults the coordinate-system-and-extents requirement to true.
            return OpenDatasetConnector(oExt, strFileName, true);
        }

        ///<summary>
        /// Opens the given dataset for the given extension.
        /// </summary>
        ///<remarks>This is a convenience method while talking to clients.</remarks>
        public IDatasetConnector OpenDatasetConnector(Extension oExt, string strFileName, bool bRequireCoordinateSystemAndExtents)
        {
            // Also defaults dewarped caching and cache regeneration to true.
            return OpenDatasetConnector(oExt, strFileName, bRequireCoordinateSystemAndExtents, true, true);
        }
        ///<summary>
        /// Opens the given dataset for the given extension.
        /// </summary>
        ///<remarks>This is a convenience method while talking to clients.</remarks>
        public IDatasetConnector OpenDatasetConnector(Extension oExt, string strFileName, bool bRequireCoordinateSystemAndExtents, bool createDewarpedCachedVersion, bool regenerateCache)
        {
            IDatasetConnector e = null;
            try
            {
                // oExt is null, for example, when GetMapping found no mapping for the file.
                if (oExt == null)
                {
                    throw new System.ApplicationException("Unknown file mapping");
                }

                if (!oExt.Enabled)
                {
                    throw new ApplicationException(String.Format(@"The file mapping ""{0}"" is not enabled", oExt.Ext));
                }; // shouldn't really get here, but lets be save

                // The connectors take different arguments: only Grid, Picture and the offline
                // connector receive the dewarp flag, and only the two acQuire connectors receive
                // regenerateCache. A DatasetType with no case here leaves e null, so null is
                // returned.
                switch (oExt.Type)
                {
                    // optiomized mappings according to file maps
                    case (Extension.DatasetType.IxritraGDB):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.Database(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
                        break;
                    case (Extension.DatasetType.Document):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.Document(strFileName, oExt.Qualifiers, oExt);
                        break;
                    case (Extension.DatasetType.GMSYS3D):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.GMSYS3D(strFileName, oExt.Qualifiers, oExt);
                        break;
                    case (Extension.DatasetType.Geostring):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.Geostring(strFileName, oExt.Qualifiers, oExt);
                        break;
                    case (Extension.DatasetType.PDF):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.PDF(strFileName, oExt.Qualifiers, oExt);
                        break;
                    case (Extension.DatasetType.ThreeDV):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.ThreeDV(strFileName, oExt.Qualifiers, oExt);
                        break;
                    case (Extension.DatasetType.VOXI):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.VOXI(strFileName, oExt.Qualifiers, oExt);
                        break;

                    case (Extension.DatasetType.Geosurface):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.Geosurface(strFileName, oExt.Qualifiers, oExt);
                        break;
                    case (Extension.DatasetType.GMSYS2D):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.GMSYS2D(strFileName, oExt.Qualifiers, oExt);
                        break;
                    case (Extension.DatasetType.VectorVoxel):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.VectorVoxel(strFileName, oExt.Qualifiers, oExt);
                        break;

                    // dataset connectors
                    case (Extension.DatasetType.Grid):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.Grid(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents, createDewarpedCachedVersion);
                        break;
                    case (Extension.DatasetType.HyperGrid):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.HyperGrid(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
                        break;
                    case (Extension.DatasetType.HyperMap):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.HyperMap(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
                        break;
                    case (Extension.DatasetType.HyperXYZ):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.HyperXYZ(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
                        break;
                    case (Extension.DatasetType.Picture):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.Picture(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents, createDewarpedCachedVersion);
                        break;

                    case (Extension.DatasetType.GIS):
                        // check for raster mif, tab files
                        if (String.Compare(Path.GetExtension(strFileName), ".tab", true) == 0)
                        {
                            if (Ixritra.Engine.Map.SWIG.IGIS.bIsMIRaster(strFileName))
                            {
                                throw new ApplicationException(String.Format(@"{0} has been detected as a tab file containing a raster image. Raster tab files are not currently supported; please catalog the raster directly.", strFileName));
                            }
                        }
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.GIS(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
                        break;

                    case (Extension.DatasetType.acQuirePoint):
                        // This is a case-sensitive match, so only qualifiers exactly "POINT" give
                        // the surface connector; "point", other text or null give the drillhole
                        // connector.
                        if (String.Compare(oExt.Qualifiers, "POINT") == 0)
                            e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.acQuireSurfacePoint(strFileName, oExt.Qualifiers, regenerateCache);
                        else
                            e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.acQuireDrillholePoint(strFileName, oExt.Qualifiers, regenerateCache);
                        break;

                    case (Extension.DatasetType.Voxel):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.Voxel(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
                        break;

                    case (Extension.DatasetType.ArcGIS):
                        // These four connectors receive the file name only; qualifiers and flags
                        // are not passed.
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.ArcGIS(strFileName);
                        break;

                    case (Extension.DatasetType.ArcGISServerMapService):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.ArcGISServerMapService(strFileName);
                        break;

                    case (Extension.DatasetType.RDBMS):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.RDBMS(strFileName);
                        break;

                    case (Extension.DatasetType.ProjectZip):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.ProjectZip(strFileName);
                        break;
                    case (Extension.DatasetType.Drillhole):
                        // Drillhole always receives false, whatever the caller asked for in
                        // bRequireCoordinateSystemAndExtents.
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.Drillhole(strFileName, oExt.Qualifiers, false);
                        break;
                    case (Extension.DatasetType.IxritraOffline):
                        e = new Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.OfflineDatasetConnector(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents, createDewarpedCachedVersion);
                        break;
                }
            }
            catch
            {
                // housekeeping to handler error-case
                if (e != null)
                {
                    e.Dispose();
                }

                e = null;

                // A bare throw rethrows the original exception with its stack trace after any
                // partly built connector has been disposed.
                throw;
            }

            return e;


        }


        #endregion

        #endregion
    }
    #endregion
}
