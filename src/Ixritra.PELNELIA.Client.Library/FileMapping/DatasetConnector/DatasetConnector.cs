using System;
using System.IO;
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Core.SWIG;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
	/// <summary>
	/// This class provides the base implementation for a dataset connector
	/// </summary>
	public abstract class DatasetConnector : IDatasetConnector, IDisposable
	{
		#region Object data
		/// <summary>
		/// The file name of the dataset
		/// </summary>
		protected string m_strFileName;
		/// <summary>
		/// The qualifiers for the dataset
		/// </summary>
		protected string m_strQualifiers;
		/// <summary>
		/// The dataset's coordinate system
		/// </summary>
		protected IIPJ m_oIPJ;
		/// <summary>
		/// Dataset's area
		/// </summary>
		protected GS_D2AREA m_oExtents;
		/// <summary>
		/// Dataset's metadata
		/// </summary>
		protected IMETA m_oMeta;
		/// <summary>
		/// Client's content type
		/// </summary>
		protected Ixritra.PELNELIA.Client.Library.FileMapping.Extension.DatasetType m_eClientType;
		/// <summary>
		/// Server's content type
		/// </summary>
		protected IDapConnector.DatasetType m_eServerType;
		/// <summary>
		/// CRC.  Recomputed if the file changes.
		/// The CRC is the exclusive-or of the following hashes
		/// \li The GTDIR's DateFields
		/// \li The qualifiers string
		/// \li The GTDIR.gi's DateFields (if the file exists)
		/// \li The GTDIR's metadata file's DateFields (if the file exists)
		/// </summary>
		protected int m_iCRC;
		/// <summary>
		/// True if the dataset originates from view area and is orientated.
		/// </summary>
		protected bool m_bIsSection;
		#endregion

		#region Constructors

		/// <summary>
		/// Protected constructor to create a new dataset.
		/// </summary>
		/// <param name="strFileName">The filename of the dataset</param>
		/// <param name="eClientType">The client content type</param>
		/// <param name="eServerType">The server content type</param>
		/// <param name="strQualifiers">The processing qualifiers for the dataset</param>
		/// <exception cref="ArgumentNullException">Thrown if (strFileName == null) || (strQualifiers == null)</exception>
		protected DatasetConnector(string strFileName, Ixritra.PELNELIA.Client.Library.FileMapping.Extension.DatasetType eClientType, IDapConnector.DatasetType eServerType, string strQualifiers)
		{
			if (strFileName == null)
				throw new ArgumentNullException("strFileName");

			if (strQualifiers == null)
				throw new ArgumentNullException("strQualifiers");

			m_strFileName = strFileName;
			m_eClientType = eClientType;
			m_eServerType = eServerType;

			m_strQualifiers = strQualifiers;

			m_oExtents = new GS_D2AREA();
			// Min is seeded with the largest value and max with the smallest, so the area starts
			// inverted and any real point would widen it; these stay if bInit cannot read extents.
			m_oExtents.dMinX = Constant.GS_R8MX;
			m_oExtents.dMinY = Constant.GS_R8MX;
			m_oExtents.dMaxX = Constant.GS_R8MN;
			m_oExtents.dMaxY = Constant.GS_R8MN;

			// The hash mixes the file's write time with the qualifiers, so touching the file or
			// changing qualifiers changes the value. Each sidecar that exists is XORed in the same
			// way; a missing one contributes nothing.
			m_iCRC = File.GetLastWriteTimeUtc(m_strFileName).GetHashCode() ^ m_strQualifiers.GetHashCode();

			if (File.Exists(m_strFileName + ".gi"))
				 m_iCRC ^= File.GetLastWriteTimeUtc(m_strFileName + ".gi").GetHashCode();

			if (File.Exists(m_strFileName + ".ixritrameta"))
				m_iCRC ^= File.GetLastWriteTimeUtc(m_strFileName + ".ixritrameta").GetHashCode();

			if (File.Exists(m_strFileName + ".xml"))
				m_iCRC ^= File.GetLastWriteTimeUtc(m_strFileName + ".xml").GetHashCode();
		}

		/// <summary>
		/// Initialize the coordinate system and extents from the metadata object that holds information about the object.
		/// </summary>
		/// <returns>True on success, false on failure.</returns>
		protected bool bInit()
		{
			bool bReturn = true;

			GS_D2AREA oExtents = m_oExtents;

			// A failed coordinate system read does not stop the extents read; both failures are
			// folded into one false result.
			if (!MetaData.Util.bGetCoordinateSystem(m_oMeta, out m_oIPJ))
				bReturn = false;

			// Cleared first so a failed read that leaves nothing behind can be told apart from one
			// that returns a partial object.
			m_oExtents = null;
			if (!MetaData.Util.bGetExtents(m_oMeta, out m_oExtents))
			{
				if (m_oExtents != null)
					m_oExtents.Dispose();

				// On failure the previous extents are restored and oExtents is nulled so the
				// restored object is not disposed below.
				m_oExtents = oExtents;
				oExtents = null;

				bReturn = false;
			}

			// On success the earlier extents object is no longer referenced and is released here.
			if (oExtents != null)
				oExtents.Dispose();

			return bReturn;
		}

		/// <summary>
		/// Handles proper initialization of internal data values when a section is created.
		/// </summary>
		/// <returns>True, if the section has been dealt with, false if a fatal error was encountered.</returns>
		protected bool bHandleSection()
		{
			// Only oriented coordinate systems are converted; otherwise the extents and metadata
			// are left as they are.
			if (m_oIPJ.bOrientation())
			{
				// This catalogued data set's orientation needs to be "removed" from the objects it is holding
				// The goal is to end up with a dataset whose extents and ipj is equivalent to what's shown in
				// a map window
				m_oIPJ.sOrientationTo2D(m_oExtents);

				// if the 2D extents would result in a flat dataset then we need to artifically inflate the
				// dimensions a little so the thumbnail view and regional view won't clip it out
				// Add 2.5% to each X and Y limit
				if (m_oExtents.dMinX == m_oExtents.dMaxX)
				{
					// A zero width is padded by 2.5% of the height on each side. For Y from 0 to
					// 200 and X fixed at 50, X becomes 45 to 55.
					double dGap = (m_oExtents.dMaxY - m_oExtents.dMinY) * 0.025;
					m_oExtents.dMinX = m_oExtents.dMinX - dGap;
					m_oExtents.dMaxX = m_oExtents.dMaxX + dGap;
				}

				if (m_oExtents.dMinY == m_oExtents.dMaxY)
				{
					// Runs after the X padding, so if both dimensions were zero the gap here is
					// 2.5% of the width just added.
					double dGap = (m_oExtents.dMaxX - m_oExtents.dMinX) * 0.025;
					m_oExtents.dMinY = m_oExtents.dMinY - dGap;
					m_oExtents.dMaxY = m_oExtents.dMaxY + dGap;
				}

				// Read before the orientation is cleared, since clearing it would lose the type.
				IPJ_ORIENT_TYPE eOrientationType = m_oIPJ.eGetOrientationType();

				// remove orientation from coordinate system and save everything back to meta
				m_oIPJ.sClearOrientation();
				// The cleared coordinate system and the 2D extents are written back so the
				// metadata matches the flattened values.
				if (!MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ) || !MetaData.Util.bSetExtents(m_oMeta, m_oExtents))
					return false;

				// Plan and no orientation do not count as sections even though the orientation was
				// present.
				if (eOrientationType != IPJ_ORIENT_TYPE.IPJ_ORIENT_NONE && eOrientationType != IPJ_ORIENT_TYPE.IPJ_ORIENT_PLAN)
					m_bIsSection = true;
			}

			return true;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// This method will invoke the user defined callback function, once with all the contents of the dataset
		/// encapsulated in an IDataset object.
		/// </summary>
		/// <param name="oCallback">Callback function invoked once per dataset</param>
		/// <returns>True on success, false on failure.</returns>
		/// <exception cref="ArgumentNullException">Thrown if (oCallback == null)</exception>
		public virtual bool bIterate(AddDatasetHandler oCallback)
		{
			Dataset oDataset = null;

			if (oCallback == null)
				throw new ArgumentNullException("oCallback");

			oDataset = new Dataset(this, string.Empty, m_oMeta, m_oExtents, m_oIPJ, m_eClientType, m_eServerType, m_strQualifiers);
			// The dataset is disposed once the callback returns, so the callback must not keep it.
			bool bReturn = oCallback(oDataset, string.Empty);
			oDataset.Dispose();

			return bReturn;
		}

		/// <summary>
		/// Render the dataset to a Graphics object.
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <param name="oGDIGraphics">The graphics object to draw the thumbnail into</param>
		/// <param name="iBitmapWidth">The width of the bitmap</param>
		/// <param name="iBitmapHeight">The height of the bitmap</param>
		/// <exception cref="ArgumentNullException">Thrown if ((strKey == null) || (oGDIGraphics == IntPtr.Zero))</exception>
		public virtual void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
		{
			string strName = null;
			IDrawUtil oDraw = null;

			if (strKey == null)
				throw new ArgumentNullException("strKey");

			if (oGDIGraphics == IntPtr.Zero)
				throw new ArgumentNullException("oGDIGraphics");

			// Falls back to the file path when the metadata holds no name.
			if (!MetaData.Util.bGetName(m_oMeta, out strName))
				strName = m_strFileName;

			try
			{
				oDraw = IDrawUtil.ipCreate();
				oDraw.sRenderDefault(oGDIGraphics, strName, iBitmapWidth, iBitmapHeight);
			}
			finally
			{
				if (oDraw != null)
				{
					// Destroy releases the native draw object; Dispose then releases the managed
					// wrapper.
					oDraw.Destroy();
					oDraw.Dispose();
				}
			}
		}

		/// <summary>
		/// Get the CRC for the dataset.  
		/// The CRC is a hash that will remain constant for the dataset unless the dataset (or metadata associated with the dataset, DateField values) have changed.
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset. Keys are returned by bIterate.</param>
		/// <returns>CRC value.</returns>
		public virtual int iCRC(string strKey)
		{
			return m_iCRC;
		}

		/// <summary>
		/// Determines if a redirect image can be used to render the dataset
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>False</returns>
		public virtual bool HasRedirectImage(string strKey)
		{
			return false;
		}

		/// <summary>
		/// Provideds the file name, qualifiers and type for a redirect of the connector to generate a preview image.
		/// Used by connectors that can be previewed through the server side rendering of another extension type.
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <param name="fileName">Redirected dataset filename on return</param>
		/// <param name="qualifiers">Redirected dataset file qualifiers on return</param>
		/// <param name="fileType">Redirected extension type on return</param>
		/// <returns>True if the dataset can be cached from another dataset</returns>
		public virtual bool ProduceRedirectImage(string strKey, out string fileName, out string qualifiers, out Extension.DatasetType fileType)
		{
			fileName = string.Empty;
			qualifiers = string.Empty;
			fileType = Extension.DatasetType.Document;
			return false;
		}

		/// <summary>
		/// Replaces the meta object with the meta object of the redirect image.
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <param name="strRedirectImage">Meta image of cached redirect</param>
		/// <returns>Meta image to save to database</returns>
		public virtual string RedirectImage(string strKey, string strRedirectImage)
		{
			return strRedirectImage;
		}
		#endregion

		#region OnOff methods
		/// <summary>
		/// Get the file name of the dataset
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>The fully qualified file name of the dataset</returns>
		public virtual string FileName(string strKey)
		{
			return m_strFileName;
		}

		/// <summary>
		/// Get the file name of the metadata
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>The fully qualified file name of the metadata</returns>
		public virtual string MetaFileName(string strKey)
		{
			return m_strFileName + ".xml";
		}

		/// <summary>
		/// Get the processing qualifiers for the dataset
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>The processing qualifiers string</returns>
		/// <remarks>The format and contents of the qualifiers string will be defined by the dataset connector</remarks>
		public virtual string Qualifiers(string strKey)
		{
			return m_strQualifiers;
		}

		/// <summary>
		/// The client content type of the dataset
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>The client content type</returns>
		public virtual Ixritra.PELNELIA.Client.Library.FileMapping.Extension.DatasetType ClientType(string strKey)
		{
			return m_eClientType;
		}

		/// <summary>
		/// The server content type of the dataset
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>The server content type</returns>
		public virtual IDapConnector.DatasetType ServerType(string strKey)
		{
			return m_eServerType;
		}

		/// <summary>
		/// The ixritra coordinate system of the dataset
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>The dataset's coordinate system</returns>
		public virtual IIPJ oCoordinateSystem(string strKey)
		{
			return m_oIPJ;
		}

		/// <summary>
		/// The ixritra extents for the dataset
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>The GS_D2AREA that defines the extents of the dataset</returns>
		public virtual GS_D2AREA oExtents(string strKey)
		{
			return m_oExtents;
		}

		/// <summary>
		/// The dataset's metadata
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>The dataset's metadata object</returns>
		public virtual IMETA oMeta(string strKey)
		{
			return m_oMeta;
		}

		/// <summary>
		/// Populates the supplied polygon with the boundary of the dataset.
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <param name="ipPPLY">A polygon that will be populated with the boundary of the data.  The SetIPJ will already have been set.</param>
		///  
		/// The polygon can be filled in one of two ways
		/// \li Preferred: If the dataset's metadata contains a boundary then the metadata's boundary is copied into the supplied polygon.
		/// \li The supplied polygon is populated with a rectangle equal to m_oExtents.  The SetIPJ is set to m_oIPJ.
		///
		/// Only one of the above two methods should be used.
		///
		/// <exception cref="ArgumentException">Thrown when the boundary could not be created.</exception>
		public virtual void BoundaryPolygon(string strKey, IPPLY ipPPLY)
		{
			IPPLY ipMetaPPLY = null;

			try
			{
				// A boundary in the metadata is preferred; the rectangle from the extents is used
				// only when there is none.
				if (!MetaData.Util.bGetBoundary(m_oMeta, out ipMetaPPLY))
				{
					// if there is no boundary in the metadata then we need to fill in an extents polygon instead
					if (ipPPLY.sRectangle(m_oExtents) != 0)
						throw new ArgumentException("failed to create bounding polygon from extents");

					// this is important so the extents are SRS's properly
					if (ipPPLY.sSetIPJ(m_oIPJ) != 0)
						throw new ArgumentException("failed to set coordinate system for bounding polygon");
				}
				else
					ipPPLY.sCopy(ipMetaPPLY);
			}
			finally
			{
				// The metadata polygon is a temporary copy and is destroyed whether the copy
				// succeeded or not.
				if (ipMetaPPLY != null)
					ipMetaPPLY.Destroy();
			}
		}

		/// <summary>
		/// Save the dataset's metadata.  
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>False, default behavior does not support saving the metadata.</returns>
		/// Not all datasets can have their metadata saved.
		/// <remarks>This method is unimplemented in the base connector and simply returns false.</remarks>
		public virtual bool bSaveMeta(string strKey)
		{
			return false;
		}

		/// <summary>
		/// Tests if the dataset can provide custom metadata
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>A boolean indicating if the dataset can provide its own custom data</returns>
		public virtual bool bHasCustomData(string strKey)
		{
			return false;
		}

		/// <summary>
		///  Retrieve custom data from the dataset
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <param name="oBF">A handle to the custom data GBF</param>
		/// Use this method to produce dataset connector specific data files including the setting up of the
		/// gbf to include additional metadata.  If bHasCustomData is FALSE this method should be ignored.
		/// This method is unimplemented in the base connector and does nothing.
		/// <remarks>This method is unimplemented in the base connector and does nothing.</remarks>
		public virtual void GetCustomData(string strKey, IBF oBF)
		{
		}
		#endregion

		/// <summary>
		/// Copy a source hierarchy (using only the file name) in a destination directory
		/// </summary>
		/// <param name="strSrcDir">The source directories</param>
		/// <param name="strDestDir">The destination directory</param>
		/// <param name="strHierarchy">The hierarchy in which the directory has to be created</param>
		public virtual void Copy(string strSrcDir, string strDestDir, string strHierarchy)
		{
			DirectoryInfo oSrcDir = new DirectoryInfo(strSrcDir);
			DirectoryInfo oDestDir = new DirectoryInfo(strDestDir + strHierarchy);
			if (!oDestDir.Exists) oDestDir.Create();

			FileInfo oFile = new FileInfo(m_strFileName);
			// The base name is the text before the first dot, so "a.b.lyr" gives "a" and every
			// file starting "a." in the source directory is copied, overwriting existing ones.
			string[] strFile = oFile.Name.Split('.');
			string strFileName = strFile[0];

			foreach (FileInfo oSubFile in oSrcDir.GetFiles())
			{
				// copy all the files that share the dataset's base name
				string[] strSubFile = oSubFile.Name.Split('.');

				if (strSubFile[0].Equals(strFileName))
					oSubFile.CopyTo(oDestDir.FullName + "\\" + oSubFile.Name, true);
			}
		}

		#region IDisposable Members
		/// <summary>
		/// Clean up resources used by the dataset connector.
		/// </summary>
		/// This destroys the IIPJ and the IMETA objects.
		public virtual void Dispose()
		{
			// Each handle is checked for null because a constructor that failed part-way calls
			// Dispose.
			if (m_oIPJ != null)
				m_oIPJ.Destroy();
			m_oIPJ = null;

			if (m_oMeta != null)
				m_oMeta.Destroy();
			m_oMeta = null;

			if (m_oExtents != null)
				m_oExtents.Dispose();

			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
