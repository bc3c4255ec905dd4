using System;
using System.Collections.Generic;

namespace Ixritra.Dap.Library.FileMapping
{
	/// <summary>
	/// This class represents an extensions (and its associated file/directory), these are the extensions we try to handle
	/// </summary>
	public class Extension
	{
		#region Dataset type enumerated list
		/// <summary>
		/// The client dataset types
		/// </summary>
		public enum DatasetType 
		{ 
			/// <summary>HyperMap</summary>
			HyperMap,
			/// <summary>HyperGrid</summary>
			HyperGrid, 
			/// <summary>HyperXYZ</summary>
			HyperXYZ, 
			/// <summary>IxritraGDB</summary>
			IxritraGDB, 
			/// <summary>Document</summary>
			Document, 
			/// <summary>GIS</summary>
			GIS, 
			/// <summary>Picture</summary>
			Picture, 
			/// <summary>Grid</summary>
			Grid, 
			/// <summary>a quire table</summary>
			acQuireTable, 
			/// <summary>a quire point</summary>
			acQuirePoint, 
			/// <summary>ArcSDE</summary>
			ArcSDE, 
			/// <summary>ArcGeoDatabase</summary>
			ArcGeoDatabase, 
			/// <summary>Voxel</summary>
			Voxel, 
			/// <summary>ArcGIS Map</summary>
			ArcGIS, 
			/// <summary>ArcGIS Server Map Service</summary>
            ArcGISServerMapService, 
			/// <summary>Arc IMS</summary>
			ArcIMS, 
			/// <summary>RDBMS</summary>
			RDBMS, 
			/// <summary>project zip</summary>
			ProjectZip					// these are .prj
		}
		#endregion

		/// <summary>
		/// The extension
		/// </summary>
		protected string m_strExtension;

		/// <summary>
		/// The descriptive name
		/// </summary>
		protected string m_strName;

		/// <summary>
		/// The associated client type
		/// </summary>
		protected DatasetType m_eType;

		/// <summary>
		/// The qualifier (if any)
		/// </summary>
		protected string m_strQualifiers;

		/// <summary>
		/// true if this extension is enabled for mapping
		/// </summary>
		protected bool m_bEnabled;

		/// <summary>
		/// The list of extensions that we should exclude from mapping if files/directories with this extension exist
		/// </summary>
        protected List<ExcludedExtension> m_oAssociatedExtensions;

		/// <summary>
		/// The list of directories that we should exclude from mapping if files/directories with this extension exist
		/// </summary>
		protected List<ExcludedExtension> m_oAssociatedDirectories;

		/// <summary>
		/// Public read-only attribute for the extension
		/// </summary>
		public string Ext
		{
			get
			{
				return m_strExtension;
			}
		}

		/// <summary>
		/// Public read-only attribute for the descriptive name
		/// </summary>
		public string Name
		{
			get
			{
				return m_strName;
			}
		}

		/// <summary>
		/// Public read-only attribute for the client type
		/// </summary>
		public DatasetType Type
		{
			get
			{
				return m_eType;
			}
		}

		/// <summary>
		/// Public read-only attribute for the qualifiers
		/// </summary>
		public string Qualifiers
		{
			get
			{
				return m_strQualifiers;
			}
		}

		/// <summary>
		/// Public read-only for the image index
		/// </summary>
		public int Image
		{
			get
			{
				// Indexed by the enum's numeric value, so the table must list one entry per
				// DatasetType in declaration order. A type added without an entry throws
				// IndexOutOfRangeException.
				return m_iImageIndex[(int)m_eType];
			}
		}

		/// <summary>
		/// Public read-only for the image size
		/// </summary>
		public int ImageSize
		{
			get
			{
				return m_iImageSize;
			}
		}

		/// <summary>
		/// Public read-write for the enabled flag
		/// </summary>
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

		/// <summary>
		/// Public read-only attribute for the list of associated extensions
		/// </summary>
        public List<ExcludedExtension> AssociatedExtensions
		{
			get
			{
				return m_oAssociatedExtensions;
			}
		}

		/// <summary>
		/// Populate the associated extensions for this extension
		/// </summary>
		/// <param name="oAssociatedExtensions">the associated extensions</param>
		public void PopulateAssociatedExtensions(IEnumerable<string> oAssociatedExtensions)
		{
			foreach (string strAssociated in oAssociatedExtensions)
				m_oAssociatedExtensions.Add(new ExcludedExtension(strAssociated, this));
		}

		/// <summary>
		/// The list of directories that we should exclude from mapping if files/directories with this extension exist
		/// </summary>
		public List<ExcludedExtension> AssociatedDirectories
		{
			get
			{
				return m_oAssociatedDirectories;
			}
		}

		// default, use this unless read otherwise
		protected int m_iImageSize = 800;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strExtension">extension</param>
		/// <param name="strName">descriptive name</param>
		/// <param name="strType">dataset type - a string that can be converted to a DatasetType</param>
		/// <param name="strQualifiers">qualifiers</param>
		/// <param name="iImageSize">image size</param>
		/// <param name="bEnabled">true if mapping is enabled for this extension</param>
		public Extension(string strExtension, string strName, string strType, string strQualifiers, int iImageSize, bool bEnabled)
		{
			if (strExtension == null) throw new ArgumentNullException("strExtension");
			if (strType == null) throw new ArgumentNullException("strType");
			if (strQualifiers == null) throw new ArgumentNullException("strQualifiers");

			m_strExtension = strExtension;
			m_strName = strName;
			m_strQualifiers = strQualifiers;
			// Parsing ignores case. An unknown type name throws ArgumentException, and strName may
			// be null.
			m_eType = (DatasetType)Enum.Parse(typeof(DatasetType), strType, true);
			m_iImageSize = iImageSize;
			m_bEnabled = bEnabled;
            m_oAssociatedExtensions = new List<ExcludedExtension>();
            m_oAssociatedDirectories = new List<ExcludedExtension>();
		}

		/// <summary>
		/// This method checks for valid extension
		/// </summary>
		/// <param name="strExt">the extension</param>
		/// <param name="bRequired">true if the extension is required</param>
		/// <returns>true if valid</returns>
		public static bool bCheckExtension(string strExt, bool bRequired)
		{
			// A null or empty value is accepted unless bRequired is set; only the required case
			// shows a warning.
			if (strExt == null || strExt.Length == 0)
			{
				if (bRequired)
				{
					System.Windows.Forms.MessageBox.Show(Context.MainForm, "The required extension is missing. Please enter a valid extension.", "Missing extension", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return false;
				}
				return true;
			}
			// The character check runs before the leading-dot check, so a value with bad
			// characters reports only those characters.
			if (!Constant.IsValidName(strExt))
			{
				System.Windows.Forms.MessageBox.Show(Context.MainForm, string.Format("The extension \"{0}\" has invalid characters. Please ensure the extension is in the correct form.\nInvalid characters: " + Constant.strInvalidCharacters(), strExt), "Invalid characters in extension", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return false;
			}
			if (!strExt.StartsWith("."))
			{
				System.Windows.Forms.MessageBox.Show(Context.MainForm, string.Format("The extension \"{0}\" is missing its leading '.'.", strExt), "Invalid extension format", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		// we load the image list at runtime to the designer isn't affected
		// should be the size of Enum DatasetType
		/// <summary>
		/// The picture indexes
		/// </summary>
		protected static int[] m_iImageIndex = 
		{
			/*HyperMap*/			5,
			/*HyperGrid*/			4,
			/*HyperXYZ*/			7,
			/*IxritraGDB*/			2,
			/*Document*/			3,
			/*GIS*/					8,
			/*Picture*/				6,
			/*Grid*/				4,
			/*acQuireTable*/		7,
			/*acQuirePoint*/		7,
			/*ArcSDE*/				10,
			/*ArcGeoDatabase*/		11,
			/*Voxel*/				12,
			/*ArcGIS*/				14,
			/*ArcGISServerMapService*/	18,
			/*ArcIMS*/				19,
			/*RDBMS*/				7,
			/*ProjectZip*/			3
		};
	}
}
