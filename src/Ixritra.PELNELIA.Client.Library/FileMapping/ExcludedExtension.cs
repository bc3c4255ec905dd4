/*
 * Describes file extensions that the client maps to dataset types. Extension holds one mapping
 * parsed from strings. ExcludedExtension groups Extension objects under another extension string,
 * keyed case-insensitively by Ext, to test whether a name has a sibling file with any of those
 * extensions. PopulateAssociatedExtensions builds one group per associated extension, each
 * starting with the owning Extension. bCheckExtension validates user-entered extension text and
 * reports problems in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Ixritra.PELNELIA.Client.Library.FileMapping
{
	public class ExcludedExtension
    {
		protected string m_strExtension;
		//key is the extension
		protected SortedList<string, Extension> m_oExtensionList;

		public string Extension
		{
			get
			{
				return m_strExtension;
			}
		}

		public int Count
		{
			get
			{
				return m_oExtensionList.Count;
			}
		}

		public SortedList<string, Extension> ExtensionList
		{
			get
			{
				return m_oExtensionList;
			}
		}

		/// <summary>
		/// Both arguments are required; the group starts with oExtension stored under its Ext.
		/// </summary>
		public ExcludedExtension(string strExtension ,Extension oExtension)
		{
			if (strExtension == null)
				throw new ArgumentNullException("strExtension");

			if(oExtension == null)
				throw new ArgumentNullException("oExtension");

			// Keys compare with current culture, ignoring case, so ".TIF" and ".tif" are the same
			// key.
			m_oExtensionList = new SortedList<string,Extension>(StringComparer.CurrentCultureIgnoreCase);
			m_strExtension = strExtension;
			m_oExtensionList.Add(oExtension.Ext, oExtension);
		}

		/// <summary>
		/// A second Extension with the same Ext, in any case, makes SortedList.Add throw
		/// ArgumentException.
		/// </summary>
		public void Add(Extension oExtension)
		{
			if (oExtension == null)
				throw new ArgumentNullException("oExtension");

			m_oExtensionList.Add(oExtension.Ext, oExtension);
		}

		/// <summary>
		/// Null or empty text throws; an absent key is ignored.
		/// </summary>
		public void Remove(string strExtension)
		{
			if (string.IsNullOrEmpty(strExtension))
				throw new ArgumentNullException("strExtension");

			if (m_oExtensionList.ContainsKey(strExtension))
			{
				m_oExtensionList.Remove(strExtension);
			}
		}

		/// <summary>
		/// Case-insensitive lookup; null or empty text throws rather than returning false.
		/// </summary>
		public bool Contains(string strExtension)
		{
			if (string.IsNullOrEmpty(strExtension))
				throw new ArgumentNullException("strExtension");

			if (m_oExtensionList.ContainsKey(strExtension))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// False when a file exists whose name is strName with its extension replaced by any listed
		/// Ext (upper-cased, or in lower case).
		/// </summary>
		public bool IsValidFile(string strName)
		{
			bool returnValue = true;
			if (strName == null)
				throw new ArgumentNullException("strName");

			string FullFilename;
			foreach (Extension ext in m_oExtensionList.Values)
			{
				FullFilename = System.IO.Path.ChangeExtension(strName, ext.Ext);
				if (File.Exists(FullFilename) || File.Exists(System.IO.Path.ChangeExtension(strName, ext.Ext.ToLower())))
				{
					returnValue = false;
					break;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Same test as IsValidFile: it checks for files with File.Exists, not for directories.
		/// </summary>
		public bool IsValidDirectory(string strName)
		{
			bool returnValue = true;
			if (strName == null)
				throw new ArgumentNullException("strName");

			string FullFilename;
			foreach (Extension ext in m_oExtensionList.Values)
			{
				FullFilename = System.IO.Path.ChangeExtension(strName, ext.Ext);
				if (File.Exists(FullFilename) || File.Exists(System.IO.Path.ChangeExtension(strName, ext.Ext.ToLower())))
				{
					returnValue = false;
					break;
				}
			}

			return returnValue;
		}

	}//End of ExcludedExtension

	public class Extension
	{
		/// <summary>
		/// Values are explicit; the constructor maps a type name onto them case-insensitively.
		/// </summary>
		public enum DatasetType
		{
			HyperMap = 0,
			HyperGrid = 1,
			HyperXYZ = 2,
			IxritraGDB = 3,
			Document = 4,
			GIS = 5,
			Picture = 6,
			Grid = 7,
			NoLongerUsed = 8,
			acQuirePoint = 9,
			ArcSDE = 10,
			ArcGeoDatabase = 11,
			Voxel = 12,
			ArcGIS = 13,
			ArcGISServerMapService = 14,
			ArcIMS = 15,
			RDBMS = 16,
			ProjectZip = 17,
			Drillhole = 18,
			VOXI = 19,
			ThreeDV = 20,
			Geostring = 21,    // Ixritra.Geostring(*.gwj file)
			GMSYS3D = 22,      // GMSYS3D(*.gm3inv,*.gm3proj file )
			PDF = 23,          // Adobe Portable Document Format
			Geosurface = 24,   // Ixritra.geosurface(*.geoz)
			GMSYS2D = 25,       // GMSYS2D(*.gminv,*.gmsurvey file)
			VectorVoxel = 26,
			IxritraOffline = 27,
			unknown = -1 // no mapping known yet (the metadata editor's DatasetTypeArgs starts from it)
		};

		protected string m_strExtension;
		protected string m_strName;
		protected DatasetType m_eType;
		protected string m_strQualifiers;
		/// <summary>
		/// The constructor always replaces the 800 initializer with its iImageSize argument.
		/// </summary>
		protected Int32 m_iImageSize = 800;

		protected bool m_bEnabled;

		protected List<ExcludedExtension> m_oAssociatedExtensions;
		protected List<ExcludedExtension> m_oAssociatedDirectories;

		public string Ext
		{
			get
			{
				return m_strExtension;
			}
		}

		public string Name
		{
			get
			{
				return m_strName;
			}
		}

		public DatasetType Type
		{
			get
			{
				return m_eType;
			}
		}

		public string Qualifiers
		{
			get
			{
				return m_strQualifiers;
			}
		}

		public int ImageSize
		{
			get
			{
				return m_iImageSize;
			}
		}

		public bool Enabled
		{
			get
			{
				return m_bEnabled;
			}
			set
			{
				m_bEnabled = value;
			}
		}

		public List<ExcludedExtension> AssociatedExtensions
		{
			get
			{
				return m_oAssociatedExtensions;
			}
		}

		/// <summary>
		/// Each string gets its own group whose list starts with this Extension; a null sequence
		/// throws in the foreach.
		/// </summary>
		public void PopulateAssociatedExtensions(IEnumerable<string> oAssociatedExtensions)
		{
			foreach (string strExcludeExtension in oAssociatedExtensions)
			{
				m_oAssociatedExtensions.Add(new ExcludedExtension(strExcludeExtension, this));
			}
		}

		public List<ExcludedExtension> AssociatedDirectories
		{
			get
			{
				return m_oAssociatedDirectories;
			}
		}

		/// <summary>
		/// strName may be null, but the other strings are required. strType must name a
		/// DatasetType, matched ignoring case: "picture" gives Picture, and an unknown name makes
		/// Enum.Parse throw. Both associated lists start empty.
		/// </summary>
		public Extension(string strExtension, string strName, string strType, string strQualifiers, Int32 iImageSize, bool bEnabled)
		{
			if (strExtension == null)
				throw new ArgumentNullException("strExtension");
			if (strType == null)
				throw new ArgumentNullException("strType");
			if (strQualifiers == null)
				throw new ArgumentNullException("strQualifiers");

			m_strExtension = strExtension;
			m_strName = strName;
			m_strQualifiers = strQualifiers;
			m_eType = (Extension.DatasetType)Enum.Parse(typeof(Extension.DatasetType), strType, true);
			m_iImageSize = iImageSize;
			m_bEnabled = bEnabled;

			m_oAssociatedExtensions = new List<ExcludedExtension>();
			m_oAssociatedDirectories = new List<ExcludedExtension>();
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, each shown in a warning box owned by
		/// Context.MainForm. Missing text is fine unless bRequired; then invalid characters are
		/// checked, then the leading dot. ".tif" passes; "tif" with valid characters fails only the
		/// dot check.
		/// </summary>
		public static bool bCheckExtension(string strExt, bool bRequired)
		{
			if (strExt == null || strExt.Length == 0)
			{
				if (bRequired)
				{
					MessageBox.Show(Context.MainForm,
						"The required extension is missing. Please enter a valid extension.",
						"Missing extension",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return false;
				}
				else
				{
					return true;
				}
			}
			if (!Constant.IsValidName(strExt))
			{
				MessageBox.Show(Context.MainForm,
					string.Format("The extension \"{0}\" has invalid characters. Please ensure the extension is in the correct form.\nInvalid characters: " + Constant.strInvalidCharacters(), strExt),
					"Invalid characters in extension",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return false;
			}

			if (!strExt.StartsWith("."))
			{
				MessageBox.Show(Context.MainForm,
					   string.Format("The extension \"{0}\" is missing its leading '.'.", strExt),
					   "Invalid extension format",
					   MessageBoxButtons.OK,
					   MessageBoxIcon.Warning);
				return false;
			}


			return true;
		}
	} //end class Extension
}
