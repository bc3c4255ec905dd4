using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Ixritra.Dap.Common;
using Ixritra.Dap.Library.FileMapping.DatasetConnector;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Dap.Library.FileMapping
{
	/// <summary>
	///Represents the set of file mappings known to the system
	/// </summary>
    public class FileMappings : IDisposable
	{

		// Constructor
		/// <summary>
		/// FileMappings constructor
		/// </summary>
		public FileMappings()
		{
            // Both lookup lists use a current-culture, case-insensitive comparer, so ".grd" and
            // ".GRD" resolve to the same key.
            m_oExtensions = new List<Extension>();
            m_oExtensionList = new SortedList<string, Extension>(StringComparer.CurrentCultureIgnoreCase);
            m_oExcludedExtensionList = new SortedList<string, ExcludedExtension>(StringComparer.CurrentCultureIgnoreCase);
            m_oExcludedDirectoryList = new SortedList<string, ExcludedExtension>(StringComparer.CurrentCultureIgnoreCase);
            m_oGlobalExclusionList = new List<string>();
		}

		/// <summary>
		/// The static constructor runs once, before Instance is first read, so Instance never
		/// returns null.
		/// </summary>
		static FileMappings()
		{
			//Create the singleton.
			m_oInstance = new FileMappings();
		}

		public void Dispose()
		{
			// This only suppresses finalization and releases nothing, so the instance and its
			// lists stay usable afterwards.
			GC.SuppressFinalize(this);
		}


		#region Public Data Members
		/// <summary>
        /// Get the static instance of the singleton FileMappings class.
		/// </summary>
        /// <returns>A static instance of the the singleton FileMappings class.</returns>
		public static FileMappings Instance
		{
			get
			{
				return m_oInstance;
			}
		}

		/// <summary>
		/// Get/set an array of mappings that exist.
		/// </summary>
        /// <returns>An array of mappings in the order they were added.</returns>
		public List<Extension> Extensions
		{
			get
			{
				return m_oExtensions;
			}
			//Note! If the extensions are re-assigned the dictionaries attached to those extensions must be cleared.
			set
			{
                // The new index is built and checked before anything is assigned, so a duplicate
                // leaves the current list and index unchanged.
                SortedList<string, Extension> oSortedMappings = new SortedList<string, Extension>(StringComparer.CurrentCultureIgnoreCase);

				//Validate the extensions before loading them.
				bool bDups = false;
                foreach(Extension oExtension in value)
				{
					// The duplicate test uses the comparer above, so "a" and "A" count as
					// duplicates, and the scan stops at the first repeat.
					if (oSortedMappings.ContainsKey(oExtension.Ext))
					{
						bDups = true;
						break;
					}
					else
					{
						oSortedMappings.Add(oExtension.Ext, oExtension);
					}
				}

				if (bDups)
					throw new ApplicationException("Duplicate extensions specified in list.");

				// The list and its index are replaced together, and only after validation. The
				// caller's list is stored by reference, and the excluded file and directory lists
				// are not rebuilt here.
				m_oExtensions = value;
				m_oExtensionList = oSortedMappings;
			}
		}

		/// <summary>
		/// Get the extensions as a Dictionary collection.
		/// </summary>
        public SortedList<string, Extension> SortedExtensions
		{
			get
			{
				return m_oExtensionList;
			}
		}

		/// <summary>
		/// Get/set the currently excluded file extensions.
		/// </summary>
        public SortedList<string, ExcludedExtension> ExcludedExtensions
		{
			get
			{
				return m_oExcludedExtensionList;
			}
			set
			{
				m_oExcludedExtensionList = value;
			}
		}

		/// <summary>
		/// Get/set the currently excluded Directory extensions.
		/// </summary>
        public SortedList<string, ExcludedExtension> ExcludedDirectories
		{
			get
			{
				return m_oExcludedDirectoryList;
			}
			set
			{
				m_oExcludedDirectoryList = value;
			}
		}
		#endregion


		#region Public Methods
		/// <summary>
		/// Validate the a specified file is valid for cataloging
		/// </summary>
        /// <param name="strName">The name of the file to verify</param>
        /// <returns>True if the file can be included in a catalog false otherwise.</returns>
		public bool IsValidFile(string strName)
		{
			if (strName == null)
				throw new ArgumentNullException("strName");

			// The extension keeps its leading dot and is upper-cased to match the keys, e.g.
			// "d\a.grd" gives ".GRD".
			string strExt = System.IO.Path.GetExtension(strName).ToUpper();
			bool bRet = false;

			// Global exclusions are stored lower-case, so the name is lowered before comparing.
			// They match as a suffix of the whole name, e.g. ".bak" excludes "a.grd.bak".
			int iMax = m_oGlobalExclusionList.Count;
			string strTestName = strName.ToLower();

			for (int iI = 0; iI < iMax; iI++)
				if (strTestName.EndsWith( m_oGlobalExclusionList[iI]))
					return false;

			// A global exclusion wins first. After that, a file is valid only when its extension
			// has a mapping.
			if (m_oExtensionList.ContainsKey(strExt))
			{
                //A file mapping does exist so the item is valid unless excluded.
				bRet = true;

				//Is there an excluded extensionassociated with it?
                if (m_oExcludedExtensionList.ContainsKey(strExt))
				{
                    // An excluded extension can still reject a mapped file, for example one that
                    // belongs beside another dataset.
                    ExcludedExtension oExcludedExt = m_oExcludedExtensionList[strExt];
					bRet = oExcludedExt.IsValidFile(strName);
				}
			}

			return bRet;
		}

		/// <summary>
		/// Validate the a specified directory is valid for cataloging
		/// </summary>
        /// <param name="strName">The name of the directory to test</param>
        /// <returns>True if the directory can be included in a catalog, false otherwise.</returns>
		public bool IsValidDirectory(string strName)
		{
			if (strName == null)
				throw new ArgumentNullException("strName");

			string strExt = System.IO.Path.GetExtension(strName).ToUpper();
			// Directories pass unless one of the rules below rejects them.
			bool bRet = true;

			// This strips only the last extension, e.g. "d\a.grd.x" tests "d\a.grd". If that file
			// exists, the directory is rejected.
			string strDirName = System.IO.Path.GetDirectoryName(strName);
			string strTestName = System.IO.Path.Combine(strDirName, System.IO.Path.GetFileNameWithoutExtension(strName));

			//Make sure it is not a grid file being mass loaded by itself ... rules out the file if this is true.
			if (File.Exists(strTestName))
				return false;

			//Find the mapping this extension represents.
			if (m_oExcludedDirectoryList.ContainsKey(strExt))
			{
				ExcludedExtension oExcludedExt = m_oExcludedDirectoryList[strExt];
				bRet = oExcludedExt.IsValidDirectory(strName);

			}

			return bRet;
		}


		/// <summary>
		/// Get the mapping information about a given dataset.
		/// </summary>
        /// <param name="strName">The name of the dataset to get the mapping information for.</param>
        /// <returns>A FileMapping for the specified file or null if no mapping information is available.</returns>
		public Extension GetMapping(string strName)
		{
			if (strName == null)
				throw new ArgumentNullException("strName");

			string strExt = System.IO.Path.GetExtension(strName).ToUpper();

			//Find the mapping this extension represents.
			if (m_oExtensionList.ContainsKey(strExt))
			{
				return m_oExtensionList[strExt];
			}

			return null;
		}

		/// <summary>
		/// Add a new extension.
		/// </summary>
        /// <param name="oExtension">The extension class to add.</param>
		public void AddExtension(Extension oExtension)
		{
			if (oExtension == null)
				throw new ArgumentNullException("oExtension");

			// The duplicate check happens before any list changes, so a rejected extension leaves
			// every list as it was.
			if (m_oExtensionList.ContainsKey(oExtension.Ext))
				throw new ApplicationException("The extension already exists in the list");

			//Add it to the list of extensions
			m_oExtensions.Add(oExtension);
			m_oExtensionList.Add(oExtension.Ext, oExtension);

			//Add any associated excluded extensions
			for (int iI = 0; iI < oExtension.AssociatedExtensions.Count; iI++)
			{
				// Each excluded extension is shared across mappings. When one already exists, it
				// gains this mapping instead of a second entry being added.
				ExcludedExtension oExcludedExtension = oExtension.AssociatedExtensions[iI];

				//If there is a mapping for this extension then get the excluded module and update it.
				//otherwise simply add it as a new extension.
				if (m_oExcludedExtensionList.ContainsKey(oExcludedExtension.Extension))
				{
					// The dictionary keeps its first instance. The object held in
					// oExtension.AssociatedExtensions is not replaced.
					oExcludedExtension = m_oExcludedExtensionList[oExcludedExtension.Extension];
					oExcludedExtension.Add(oExtension);
				}
				else
				{
					//This is a new excluded extension so add it to the dictionary
					m_oExcludedExtensionList.Add(oExcludedExtension.Extension, oExcludedExtension);
				}
			}

			//Add any associated excluded directories
			for (int iI = 0; iI < oExtension.AssociatedDirectories.Count; iI++)
			{
				ExcludedExtension oExcludedDirectory = oExtension.AssociatedDirectories[iI];

				//If there is a mapping for this extension then get the excluded module and update it.
				//otherwise simply add it as a new extension.
				if (m_oExcludedDirectoryList.ContainsKey(oExcludedDirectory.Extension))
				{
					oExcludedDirectory = m_oExcludedDirectoryList[oExcludedDirectory.Extension];
					oExcludedDirectory.Add(oExtension);
				}
				else
				{
					//This is a new excluded directory so add it to the dictionary
					m_oExcludedDirectoryList.Add(oExcludedDirectory.Extension, oExcludedDirectory);
				}

			}
		}

		/// <summary>
		/// Remove an existing mapping extension.
		/// </summary>
		/// <param name="strExtension">The extension to remove.</param>
		public void RemoveExtension (string strExtension)
		{
			if (strExtension == null)
				throw new ArgumentNullException("strExtension");

			//Remove any extensions that match this
			int iMax = m_oExtensions.Count;
			int iIndex;
			for (iIndex = 0; iIndex < iMax; iIndex++)
			{
				// The comparison ignores case, like the comparer used by the index.
				if (string.Compare(strExtension, m_oExtensions[iIndex].Ext, true) == 0)
				{
					m_oExtensions.RemoveAt(iIndex);
					m_oExtensionList.Remove(strExtension);
					break;//Done
				}
			}

			//Remove any excluded Extension that match this
			iMax = m_oExcludedExtensionList.Count;
			// iIndex is the position and iI only counts visits. RemoveAt moves the next entry into
			// the same slot, so iIndex advances only when an entry stays. For example, with 3
			// entries where the first is removed, iIndex stays at 0 while iI moves to 1.
			iIndex = 0;
			for (int iI = 0; iI < iMax; iI++)
			{
				if (m_oExcludedExtensionList.Values[iIndex].Contains(strExtension))
				{
					m_oExcludedExtensionList.Values[iIndex].Remove(strExtension);
					if (m_oExcludedExtensionList.Values[iIndex].Count == 0)
						m_oExcludedExtensionList.RemoveAt(iIndex);
					else
						iIndex++;
				}
				else
					iIndex++;
			}

			//Remove any excluded Directory that match this
			iMax = m_oExcludedDirectoryList.Count;
			iIndex = 0;
			for (int iI = 0; iI < iMax; iI++)
			{
				if (m_oExcludedDirectoryList.Values[iIndex].Contains(strExtension))
				{
					m_oExcludedDirectoryList.Values[iIndex].Remove(strExtension);
					if (m_oExcludedDirectoryList.Values[iIndex].Count == 0)
						m_oExcludedDirectoryList.RemoveAt(iIndex);
					else
						iIndex++;
				}
				else
					iIndex++;
			}
		}

		/// <summary>
		/// Get the image type for the specified object type.
		/// </summary>
        /// <param name="eType">The object type to get the image information for.</param>
        /// <returns>The image type for the specified object otherwise the default image (2)</returns>
		public int FileImage(Extension.DatasetType eType)
		{
			//Search through the list of extensions to
			//return the first one we find of the specified type
			int iImage = 2;
			// The values are walked in sorted-key order, so "first" means the alphabetically first
			// extension of that type, not the first one added. The result is 2 when no extension
			// of that type exists.
			foreach(Extension oExt in m_oExtensionList.Values)
			{
				if (oExt.Type == eType)
				{
					iImage = oExt.Image;
					break;
				}
			}

			return iImage;
		}

		/// <summary>
		/// Save the FileMappings to an xml file
		/// </summary>
		/// <param name="oParent">The parent file we are writing FileMappings to</param>
		/// <returns>True for success, false otherwise</returns>
		public bool bSave(XmlNode oParent)
		{
			// Create Mapping element
			XmlElement mappingsNode = oParent.OwnerDocument.CreateElement(XML_TAG);

            // Loop through and add all XML elements, they can be added in any order.
			XmlAttribute oAttr;
			// Datasets are written in the order they were added.
			foreach (Extension oExt in m_oExtensions)
			{
				XmlElement oDataSetElem = oParent.OwnerDocument.CreateElement(XML_TAG_DATASET);

				oAttr = oParent.OwnerDocument.CreateAttribute(XML_ATTR_EXTENSION);
				oAttr.Value = oExt.Ext;
				oDataSetElem.Attributes.Append(oAttr);

				oAttr = oParent.OwnerDocument.CreateAttribute(XML_ATTR_NAME);
				oAttr.Value = oExt.Name;
				oDataSetElem.Attributes.Append(oAttr);

				oAttr = oParent.OwnerDocument.CreateAttribute(XML_ATTR_TYPE);
				// The type is written as its enum name and read back by bLoad as a string.
				oAttr.Value = oExt.Type.ToString();
				oDataSetElem.Attributes.Append(oAttr);

				oAttr = oParent.OwnerDocument.CreateAttribute(XML_ATTR_QUALIFIERS);
				oAttr.Value = oExt.Qualifiers;
				oDataSetElem.Attributes.Append(oAttr);

				oAttr = oParent.OwnerDocument.CreateAttribute(XML_ATTR_ENABLED);
				// Boolean.ToString gives "True" or "False", which Convert.ToBoolean accepts on
				// load.
				oAttr.Value = oExt.Enabled.ToString();
				oDataSetElem.Attributes.Append(oAttr);

				oAttr = oParent.OwnerDocument.CreateAttribute(XML_ATTR_IMAGE_SIZE);
				oAttr.Value = oExt.ImageSize.ToString();
				oDataSetElem.Attributes.Append(oAttr);

				//Add in the associated extensions 
				XmlElement oFileElem;

				foreach (ExcludedExtension oEx in oExt.AssociatedExtensions)
				{
					oFileElem = oParent.OwnerDocument.CreateElement(XML_TAG_ASSOCIATED_FILE);

					oAttr = oParent.OwnerDocument.CreateAttribute(XML_ATTR_EXTENSION);
					oAttr.Value = oEx.Extension;
					oFileElem.Attributes.Append(oAttr);
					oDataSetElem.AppendChild(oFileElem);
				}

				//Add in the excluded Directory's
				XmlElement oFilesExcludeElem;
				
				foreach (ExcludedExtension oEx in oExt.AssociatedDirectories)
				{
					oFilesExcludeElem = oParent.OwnerDocument.CreateElement(XML_TAG_ASSOCIATED_DIRECTORY);

					oAttr = oParent.OwnerDocument.CreateAttribute(XML_ATTR_EXTENSION);;
					oAttr.Value = oEx.Extension;
					oFilesExcludeElem.Attributes.Append(oAttr);
					oDataSetElem.AppendChild(oFilesExcludeElem);
				}

				mappingsNode.AppendChild(oDataSetElem);
			}

			//Add in overall setting exclusions
			if (m_oGlobalExclusionList.Count > 0)
			{
				XmlElement XMLglobal_exclusions = oParent.OwnerDocument.CreateElement(XML_TAG_GLOBAL_EXCLUSIONS);
				
				foreach (string strExt in m_oGlobalExclusionList)
				{
					XmlElement ext = oParent.OwnerDocument.CreateElement(XML_TAG_EXTENSION);

					oAttr = oParent.OwnerDocument.CreateAttribute(XML_ATTR_NAME);
					oAttr.Value = strExt;
					ext.Attributes.Append(oAttr);
				
					XMLglobal_exclusions.AppendChild(ext);
				}

				mappingsNode.AppendChild(XMLglobal_exclusions);
			}


			//Add the element to the parent node
			oParent.AppendChild(mappingsNode);
			// This always returns true, and failures surface as exceptions.
			return true;
		}
			

		/// <summary>
		/// Load a FileMapping from an xml node.
		/// NOTE!: This is a only meant to be called by DAP internally.
        /// </summary>
		/// <param name="oXmlNode">The FileMappings xml element</param>
		/// <returns>True for success, false for failure</returns>
		public bool bLoad(XmlNode oXmlNode)
		{
			if (oXmlNode == null)
				throw new ArgumentNullException("oXmlNode");

			if (oXmlNode.Name != XML_TAG)
				throw new ArgumentException(string.Format("Invalid xml element passed in. Expected \"{0}\" but got \"{1}\"", 
					XML_TAG, oXmlNode.Name));

			//Clear all our current lists
			m_oExtensions.Clear();
			// Every list is cleared before parsing, so an exception partway keeps only what was
			// parsed before it.
			m_oExtensionList.Clear();
			m_oExcludedExtensionList.Clear();
			m_oExcludedDirectoryList.Clear();
			m_oGlobalExclusionList.Clear();

			//Loop through and create the list of extensions
            foreach (XmlNode oDSNode in oXmlNode.ChildNodes)
			{
				// Child elements with other names are ignored.
				if (oDSNode.Name == XML_TAG_DATASET)
				{
					string strExt, strName, strQual, strType;
					XmlNode oAttr;
					int iImageSize;
					bool bEnabled;

					// Name and qualifiers are optional and default to empty. The ext, type,
					// enabled and image_size attributes are required and throw when missing.
					strQual = string.Empty;
					strName = string.Empty;
					bEnabled = true;

					oAttr = oDSNode.Attributes.GetNamedItem(XML_ATTR_EXTENSION);
					if (oAttr == null)
						throw new ApplicationException("Missing extension attribute in dataset tag");

					strExt = oAttr.Value;

					oAttr = oDSNode.Attributes.GetNamedItem(XML_ATTR_NAME);
					if (oAttr != null)
						strName = oAttr.Value;

					oAttr = oDSNode.Attributes.GetNamedItem(XML_ATTR_TYPE);
					if (oAttr == null)
						throw new ApplicationException("Missing type attribute in dataset tag");

					strType = oAttr.Value;

					oAttr = oDSNode.Attributes.GetNamedItem(XML_ATTR_QUALIFIERS);
					if (oAttr != null)
						strQual = oAttr.Value;

					oAttr = oDSNode.Attributes.GetNamedItem(XML_ATTR_ENABLED);
					if (oAttr == null)
						throw new ApplicationException("Missing enabled attribute in dataset tag");

					// Accepts "true" or "false" in any case. Any other text throws
					// FormatException.
					bEnabled = Convert.ToBoolean(oAttr.Value);


					oAttr = oDSNode.Attributes.GetNamedItem(XML_ATTR_IMAGE_SIZE);
					if (oAttr == null)
						throw new ApplicationException("Missing image_size attribute in dataset tag");


                    // Non-numeric text throws FormatException, and values outside Int32 throw
                    // OverflowException.
                    iImageSize = Convert.ToInt32(oAttr.Value);

                    //Create the Mapping
                    Extension oMap = new Extension(strExt.ToUpper(), strName, strType, strQual, iImageSize, bEnabled);

					// A repeated ext in the XML (ignoring case) makes Add throw ArgumentException.
					m_oExtensionList.Add(oMap.Ext, oMap);
					m_oExtensions.Add(oMap);

					foreach (XmlNode ent in oDSNode.ChildNodes)
					{
						//Get the name of the extension that is excluded for files
						if (ent.Name == XML_TAG_ASSOCIATED_FILE)
						{
							oAttr = ent.Attributes.GetNamedItem(XML_ATTR_EXTENSION);
							if (oAttr == null)
								throw new ApplicationException("Missing extension attribute in associated_file tag");

							strExt = oAttr.Value;

							// Upper-casing keeps the keys consistent with the upper-cased lookups
							// in IsValidFile and IsValidDirectory.
							ExcludedExtension oEx = new ExcludedExtension(strExt.ToUpper(), oMap);

							//If these is already an entry for this excluded extension
							//then simply add to the list of mappings that exclude that
							//extension, otherwise add the excluded extension to the mapping.
							if (m_oExcludedExtensionList.ContainsKey(oEx.Extension))
							{
								oEx = m_oExcludedExtensionList[oEx.Extension];
								oEx.Add(oMap);
							}
							else
							{
								// The mapping always receives the shared instance, whether it was
								// just created or already existed.
								m_oExcludedExtensionList.Add(oEx.Extension, oEx);
							}

							//Finally add the excluded extension to our list
							oMap.AssociatedExtensions.Add(oEx);
						}
						else if (ent.Name == XML_TAG_ASSOCIATED_DIRECTORY)
						{
							oAttr = ent.Attributes.GetNamedItem(XML_ATTR_EXTENSION);
							if (oAttr == null)
								throw new ApplicationException("Missing extension attribute in associated_directory tag");

							strExt = oAttr.Value;

							ExcludedExtension oEx = new ExcludedExtension(strExt.ToUpper(), oMap);


							//If these is already an entry for this excluded extension
							//then simply add to the list of mappings that exclude that
							//extension, otherwise add the excluded extension to the mapping.
							if (m_oExcludedDirectoryList.ContainsKey(oEx.Extension))
							{
								oEx = m_oExcludedDirectoryList[oEx.Extension];
								oEx.Add(oMap);
							}
							else
							{
								m_oExcludedDirectoryList.Add(oEx.Extension, oEx);
							}

							//Finally add the excluded extension to our list
							oMap.AssociatedDirectories.Add(oEx);
						}

					}//End of loop for excluded directory lists



				}	//End of test for dataset data
				else if(oDSNode.Name == XML_TAG_GLOBAL_EXCLUSIONS)
				{
					foreach (XmlNode ent in oDSNode.ChildNodes)
					{
						if(ent.Name == XML_TAG_EXTENSION)
						{
							XmlNode oAtr = ent.Attributes.GetNamedItem(XML_ATTR_NAME);
							// Missing or empty names are skipped. Names are lowered to match the
							// lower-cased comparison in IsValidFile.
							if(oAtr != null && !string.IsNullOrEmpty(oAtr.Value ))
								m_oGlobalExclusionList.Add(oAtr.Value.ToLower());
						}

					}//End of loop for global exclusions


				}//End of test for a global exclusion section

			}//End of loop for parsing the entire tag's children

			//Finished
			return true;
		}

		/// <summary>
		/// Open the file and get the appropriate database connection
		/// </summary>
		/// <param name="oExt">The extension mapping to use</param>
		/// <param name="strFileName">The file name to open.</param>
		/// <returns>A IDataCatalogConnection for the file or null if connection failed.</returns>
        public IDatasetConnector OpenDatasetConnector(Extension oExt, string strFileName)
		{
			// This defaults to requiring a coordinate system and extents, creating dewarped
			// caches, and regenerating caches.
			return OpenDatasetConnector( oExt, strFileName, true);
		}

        /// <summary>
        /// Open the file and get the appropriate database connection
        /// </summary>
        /// <param name="oExt">The extension mapping to use</param>
        /// <param name="strFileName">The file name to open.</param>
        /// <param name="bRequireCoordinateSystemAndExtents">If set to true a dataset's extents and/or coordinate are required to be valid and an exception
        /// is generated if they are not.</param>
        /// <returns>A IDataCatalogConnection for the file or null if connection failed.</returns>
        public IDatasetConnector OpenDatasetConnector(Extension oExt, string strFileName, bool bRequireCoordinateSystemAndExtents)
        {
            return OpenDatasetConnector(oExt, strFileName, bRequireCoordinateSystemAndExtents, true, true);
        }

		/// <summary>
		/// Open the file and get the appropriate database connection
		/// </summary>
		/// <param name="oExt">The extension mapping to use</param>
		/// <param name="strFileName">The file name to open.</param>
        /// <param name="bRequireCoordinateSystemAndExtents">If set to true a dataset's extents and/or coordinate are required to be valid and an exception
        /// is generated if they are not.</param>
        /// <param name="createDewarpedCachedVersion">Create a dewarped images for pictures</param>
        /// <param name="regenerateCache">Force the regeneration of any cached data</param>
		/// <returns>A IDataCatalogConnection for the file or null if connection failed.</returns>
        public IDatasetConnector OpenDatasetConnector(Extension oExt, string strFileName, bool bRequireCoordinateSystemAndExtents, bool createDewarpedCachedVersion, bool regenerateCache)
		{
			IDatasetConnector oDB;
			oDB = null;

			try
			{
				// The null and disabled checks sit inside the try, so their exceptions pass
				// through the catch and are rethrown.
				if (oExt == null)
					throw new ApplicationException("Unknown file mapping");

				if (!oExt.Enabled)
					throw new ApplicationException(string.Format("The file mapping \"{0}\" is not enabled", oExt.Ext));

				// A type with no branch below leaves oDB null, and null is returned.
				if (oExt.Type == Extension.DatasetType.IxritraGDB)
                    oDB = new Database(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
				else if (oExt.Type == Extension.DatasetType.Document)
                    oDB = new Document(strFileName, oExt.Qualifiers, oExt);
				else if (oExt.Type == Extension.DatasetType.Grid)
                    oDB = new Grid(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents, createDewarpedCachedVersion);
				else if (oExt.Type == Extension.DatasetType.HyperGrid)
                    oDB = new HyperGrid(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
				else if (oExt.Type == Extension.DatasetType.HyperMap)
                    oDB = new HyperMap(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
				else if (oExt.Type == Extension.DatasetType.HyperXYZ)
                    oDB = new HyperXYZ(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
				else if (oExt.Type == Extension.DatasetType.Picture)
                    oDB = new Picture(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents, createDewarpedCachedVersion);
				else if (oExt.Type == Extension.DatasetType.GIS)
				{
					//It is a GIS file type, technically we don't know if it is a GIS "MAP format" so
                    //we will try it and cross our fingers.

					//However, if the file type is a "TAB" files we can determine if
					//is a GIS or Raster MAP format.
					if (string.Compare(Path.GetExtension(strFileName), ".tab", true) == 0)
					{
						// The raster test runs only for ".tab" names, compared without regard to
						// case. A raster TAB throws so the caller skips the file.
						if (IGIS.bIsMIRaster(strFileName))
						{
							//We currently don't support raster TAB files so throw this
							//exception so that the Directory File Client will skip this file
							//and leave it up to the 'better suited' Directory Raster Client
							//to do its thing.  A message will be emmitted in the Progress Window.
							throw new ApplicationException(string.Format("{0} has been detected as a tab file containing a raster image. Raster tab files are not currently supported; please catalog the raster directly.",
								strFileName));
						}
					}

					oDB = new GIS(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
				}
				else if (oExt.Type == Extension.DatasetType.acQuireTable)
                    oDB = new acQuireTable(strFileName, oExt.Qualifiers);
				else if (oExt.Type == Extension.DatasetType.acQuirePoint)
                    oDB = new acQuirePoint(strFileName, oExt.Qualifiers, regenerateCache);
                else if (oExt.Type == Extension.DatasetType.Voxel)
                     oDB = new Voxel(strFileName, oExt.Qualifiers, bRequireCoordinateSystemAndExtents);
				else if (oExt.Type == Extension.DatasetType.ArcGIS)
					oDB = new ArcGIS( strFileName );
                else if (oExt.Type == Extension.DatasetType.ArcGISServerMapService)
                    oDB = new ArcGISServerMapService(strFileName);
                else if (oExt.Type == Extension.DatasetType.ArcIMS)
                    oDB = new ArcIMS(strFileName);
				else if (oExt.Type == Extension.DatasetType.RDBMS)
					oDB = new RDBMS( strFileName );
                else if (oExt.Type == Extension.DatasetType.ProjectZip)
                    oDB = new ProjectZip(strFileName);
			}
			catch
			{
				//If we had a problem leave no footprint
				if (oDB != null)
				{
					oDB.Dispose();
					oDB = null;
				}

				//Made it all the way here? Then just re-throw the original exception
				throw;
			}

			return oDB;
		}

        #endregion

        #region Private Variables
        /// <summary>
        /// The list of currently known file extension mapping.
        /// </summary>
        protected List<Extension> m_oExtensions;

        /// <summary>
        /// The list of currently known file mappings.
        /// </summary>
        protected SortedList<string, Extension> m_oExtensionList;

        /// <summary>
        /// The list of currently known Excluded file extensions.
        /// </summary>
        protected SortedList<string, ExcludedExtension> m_oExcludedExtensionList;

        /// <summary>
        /// The list of currently known Excluded Directory extensions.
        /// </summary>
        protected SortedList<string, ExcludedExtension> m_oExcludedDirectoryList;

        /// <summary>
        /// The list of global exclusions
        /// </summary>
        protected List<string> m_oGlobalExclusionList;

        /// <summary>
        /// The static instance of the singleton class.
        /// </summary>
        protected static FileMappings m_oInstance = null;
        #endregion

		#region Public Static Data members
		/// <summary>
		/// The tag used to identify this information in the xml file.
		/// NOTE! This class is shared between the FileMappings class and
		/// 'ExcludedFiles' class.
		/// </summary>
		public static string XML_TAG = "file_mappings";
		#endregion

		#region XML Tags
		private readonly string XML_TAG_DATASET = "dataset";

		//Global exclusions
		private readonly string XML_TAG_GLOBAL_EXCLUSIONS = "global_exclusions";

		//Used for files that are 'typically associated' with a grid file
		private readonly string XML_TAG_ASSOCIATED_FILE = "associated_file";
		
		//Used for directories that are 'typically associated' with a grid file
		private readonly string XML_TAG_ASSOCIATED_DIRECTORY = "associated_directory";

		//Global exclusion
		private readonly string	XML_TAG_EXTENSION = "extension";

		//Attributes
		private readonly string XML_ATTR_EXTENSION = "ext";
		private readonly string XML_ATTR_NAME = "name";
		private readonly string XML_ATTR_TYPE = "type";
		private readonly string XML_ATTR_QUALIFIERS = "qualifiers";
		private readonly string XML_ATTR_ENABLED = "enabled";
		private readonly string XML_ATTR_IMAGE_SIZE = "image_size";
		#endregion


	}
}
