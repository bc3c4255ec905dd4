using System;
using System.IO;
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.PELNELIA.Client.Library.Logging;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
	/// <summary>
	/// A connector for ESRI layer files.  
	/// </summary>
	/// The \sc ArcGIS dataset connector implements connecting directly to and previewing ESRI Layer files.  To do so ArcEngine needs
	/// to be installed on the server and the appropriate license must be available.  The connector implements
	/// previewing a layer by describing the layer and then calling into ESRI.  This means the connector does not actually produce the layer image itself, ESRI does.  This involves the following steps
	/// to preview a layer \n
	/// \li Ensure the proper license is in use
	/// \li Read the layer information (name, coordinate system, extents) and set up the dataset
	/// \li Render the layer to a temporary PNG using ESRI and draw that image into the supplied graphics
	///
	/// <DatasetConnector Name="ArcGIS"
	///   Plugin="geoserver-dset-acQuire.dll"
	///   Class="Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector.ArcGIS"
	///   DataType="D"
	///   OutgoingDBContentType="ArcGIS">
	///        <ExtensionAssociations>
	///               <Association Extension=".lyr" ViewID="0" />
	///               <Association Extension=".lyr" ViewID="1" />
	///               <Association Extension=".lyr" ViewID="2" />
	///        </ExtensionAssociations>
	/// </DatasetConnector>
	public class ArcGIS : DatasetConnector
	{
		public static Msg ARCGIS_UNKNOWN_COORDINATESYSTEM = new Msg(Level.Warning, "Unknown coordinate system in data frame %1");
		public static Msg ARCGIS_INVALID_COORDINATESYSTEM = new Msg(Level.Warning, "Unable to convert coordinate system %1 into a ixritra coordinate system for data frame %2");
		public static Msg ARCGIS_MISSING_METADATA = new Msg(Level.Warning, "Missing metadata file %1 for lyr");

		/// <summary>
		/// Dataset connector constructor.
		/// </summary>
		/// <exception cref="ApplicationException">Thrown when no ESRI license is available or the file is not a lyr file</exception>
		public ArcGIS(string strFileName) : base(strFileName, Extension.DatasetType.ArcGIS, IDapConnector.DatasetType.LayerFiles, string.Empty)
		{
			int iDebugStack = Context.iDebugStack();

			try
			{
				// A missing license is reported before any file work.
				if (!Context.HaveESRILicense)
					throw new ApplicationException("Found an instance of ArcEngine but no license.");

				// The extension check ignores case, so ".LYR" is accepted.
				if (string.Compare(Path.GetExtension(m_strFileName), ".lyr", true) != 0)
					throw new ApplicationException("Unable to catalog non-lyr files");

				SetupDataset();		
			}
			catch
			{
				// Releases anything SetupDataset created before the failure.
				Dispose();
				throw;
			}
			finally
			{
				Context.DebugUnstack(iDebugStack);
			}
		}

		/// <summary>
		///  The D'tor for the ArcGIS object.
		/// </summary>
		~ArcGIS()
		{
			Dispose();
		}

		#region DatasetConnector Members
		/// <summary>
		/// Releases dataset connector's resources to prepare for garbage collection.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Renders the dataset to a GDI bitmap
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <param name="oGDIGraphics">Graphics object on which to render the dataset</param>
		/// <param name="iBitmapWidth">Width of desired cache</param>
		/// <param name="iBitmapHeight">Height of desired cache</param>
		/// <exception cref="ArgumentException">Thrown if the layer could not be rendered</exception>
		public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
		{
			string strTempFile = null;
			IDrawUtil oDraw = null;

			try
			{
				// Create temporary file to receive the image
				strTempFile = Path.GetTempFileName();
				// GetTempFileName creates an empty file; it is deleted so only the PNG path is
				// used and no empty file is left behind.
				File.Delete(strTempFile); // get rid of the empty one, change its extension to png.
				strTempFile = Path.ChangeExtension(strTempFile, ".png");

				// Get the ESRI coordinate system for the layer
				string strESRICoordSys = string.Empty;
				m_oIPJ.sGetESRI(ref strESRICoordSys);

				// Render the layer to the bitmap file
				if (!ESRIInterface.RenderLayerToFile(m_strFileName, strTempFile, iBitmapWidth, iBitmapHeight, m_oExtents.dMinX, m_oExtents.dMinY, m_oExtents.dMaxX, m_oExtents.dMaxY, strESRICoordSys))
					throw new ArgumentException("Failed to render layer file");

				// Render the bitmap into the graphics object
				oDraw = IDrawUtil.ipCreate();
				oDraw.sRenderFromBitmap(oGDIGraphics, strTempFile);
			}
			finally
			{
				if (oDraw != null)
				{
					oDraw.Destroy();
					oDraw.Dispose();
				}

				if (strTempFile != null)
				{
					// The PNG is removed even when rendering fails.
					if (File.Exists(strTempFile))
						File.Delete(strTempFile);
				}
			}
		}

        /// <summary>
        /// Tests if the dataset can provide custom data.
        /// </summary>
        /// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
        /// <returns>Always returns FALSE</returns>
        /// ArcGIS datasets cannot provide their own custom data. 
        public override bool bHasCustomData(string strKey)
        {
            return false;
        }

        /// <summary>
        /// Returns FALSE.  ArcGIS datasets cannot save their own meta data.
        /// </summary>
        /// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
        /// <returns>Returns FALSE</returns>
		/// ArcGIS datasets cannot save their own meta data.
		public override bool bSaveMeta(string strKey)
		{
			return false;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Set up the dataset.
		/// Connect to the underlying ESRI source file and pull out the information needed by the GDM.
		/// </summary>		
		/// <exception cref="ArgumentException">Thrown when the layer information could not be read</exception>
		/// <exception cref="ApplicationException">Thrown when the coordinate system is unknown or invalid</exception>
		protected void SetupDataset()
		{
			bool bReturn = true;

			int iDebugStack = Context.iDebugStack();

			try
			{
				Tuple<string, string, GS_D2AREA> oLayerInformation = ESRIInterface.GetLayerInformation(m_strFileName);

				// Check for null values to ensure all values are returned
				if (oLayerInformation == null)
					throw new ArgumentException("Failed to get extents and coordinate system from layer");


				// If coordinate system is unknown we will skip the layer
				if (string.Compare(oLayerInformation.Item2, "{b286c06b-0879-11d2-aaca-00c04fa33c20}", true) == 0)
				{
					Log.Instance.Write(ARCGIS_UNKNOWN_COORDINATESYSTEM, oLayerInformation.Item1);
					throw new ApplicationException("Unknown coordinate system");
				}
				
				// Clean up old coord system
				if (m_oIPJ != null)
					m_oIPJ.Destroy();

				m_oIPJ = IIPJ.ipCreate();
				if (m_oIPJ.sScanESRI(oLayerInformation.Item2) != 0)
				{
					m_oIPJ.Destroy();
					// Nulled so Dispose does not destroy it a second time.
					m_oIPJ = null;
					Log.Instance.Write(ARCGIS_INVALID_COORDINATESYSTEM, oLayerInformation.Item2, oLayerInformation.Item1);
					throw new ApplicationException("Invalid coordinate system");
				}

				// The extents from the base constructor are replaced here.
				m_oExtents = new GS_D2AREA();
				m_oExtents.dMaxX = oLayerInformation.Item3.dMaxX;
				m_oExtents.dMinX = oLayerInformation.Item3.dMinX;
				m_oExtents.dMaxY = oLayerInformation.Item3.dMaxY;
				m_oExtents.dMinY = oLayerInformation.Item3.dMinY;

				// If it is geographic, smash the internal extents, we don't want to go over 90N.
				if (m_oIPJ.eProjType() == IPJ_CS.IPJ_GEOGRAPHIC)
				{
					// Geographic extents are clamped to latitudes -90 to 90; longitude is left
					// unchanged.
					m_oExtents.dMinY = Math.Max(-90, m_oExtents.dMinY);
					m_oExtents.dMaxY = Math.Min(90, m_oExtents.dMaxY);
				}


				if (m_oMeta != null)
				{
					m_oMeta.Destroy();
					m_oMeta = null;
				}

				// initialise the meta object
				m_oMeta = IMETA.ipCreate();
				// The metadata schema is created before any values are stored in it.
				ISCHEMA.sCreateData(m_oMeta);
				ISCHEMADAP.sCreateDAPDataSetInfo(m_oMeta);

				// Save the extents to the meta object
				bReturn = MetaData.Util.bSetExtents(m_oMeta, m_oExtents);
				// Each step runs only if the earlier ones succeeded, but a false result is not
				// reported to the caller.
				if (bReturn)
					bReturn = MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);

				// Set the name for the dataset
				if (bReturn)
				{
					// Get the layer name unless it was the file name before, then get the actual file name
					string strDatasetName = oLayerInformation.Item1.ToLower();
					// The names "layers" and anything starting with "map" are replaced by the file
					// name without its extension, compared in lower case.
					if (strDatasetName == "layers" || strDatasetName.StartsWith("map"))
						strDatasetName = Path.GetFileNameWithoutExtension(m_strFileName);

					bReturn = MetaData.Util.bSetName(m_oMeta, strDatasetName);
				}
			}
			finally
			{
				Context.DebugUnstack(iDebugStack);
			}
		}
		#endregion
	}
}
