using System;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
	/// <summary>
	/// This class wraps a picture connector (GRID). 
	/// </summary>
	public class Picture : DatasetConnector
	{
		/// <summary>
		/// Inherited SWIG object. Either an IGRD or an IIMG
		/// </summary>
		protected Ixritra.SWIG.Geolib.IGrid m_oPIC;

		/// <summary>
		/// Inherited document, this is sometimes used to force pictures to be read as documents.
		/// </summary>
		protected Document m_oDocument;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strFileName">file name</param>
		/// <param name="strQualifier">qualifier</param>
		/// <param name="bRequireCoordinateSystemAndExtents">true to fall back to a document when no coordinate system or extents are available</param>
		/// <param name="createDewarpedCachedVersion">true to create and use a dewarped cached image</param>
		public Picture(string strFileName, string strQualifier, bool bRequireCoordinateSystemAndExtents, bool createDewarpedCachedVersion) : 
				base(strFileName, Extension.DatasetType.Picture, Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.IMAGE_IGF, strQualifier)
		{
			// Debug depth is captured here so the finally block can unwind to it whether
			// construction succeeds or throws.
			int iDebugLevelWhenWeStarted = Context.iDebugStack();

			try
			{
                // The aux check runs before the first Open so that, when a cached image is built,
                // the picture is opened from the generated file and its qualifier instead of the
                // source.
                CreateTiffFromESRIAux aux = new CreateTiffFromESRIAux(m_strFileName);

                if (createDewarpedCachedVersion && aux.HasAUX && aux.CreateImage())
                {
                    m_strFileName = aux.Filename;
                    m_strQualifiers = aux.Qualifier;
                }

                // The grid must be open before DewarpImage is built, because the warp test reads
                // from m_oPIC.
                Open(true);

                DewarpImage img = new DewarpImage(m_oPIC, m_strFileName);
                if (createDewarpedCachedVersion && img.HasWarp)
                {
                    img.CreateDewarpedImage();
                    m_strFileName = img.DewarpedFilename;
                    m_strQualifiers = img.DewarpedQualifier;
                    // The dewarped file replaces the source, so the handle is reopened on it and
                    // the metadata below comes from the dewarped image.
                    Open(true);
                }

				// read metadata, need to close connector for this
				m_oMeta = Ixritra.SWIG.Geolib.IMETA.ipCreate();
				if (m_oPIC.sGetMETA(m_oMeta) != 0)
					throw new ApplicationException("Error retrieving metadata");


                // Without a cached copy, the georeference from the aux file or the warp is written
                // into the metadata only. The aux file takes precedence, and the file itself is
                // left as it is.
                if (!createDewarpedCachedVersion)
                {
                    if (aux.HasAUX)
                        aux.SetExtentsAndCoordinateSystem(m_oMeta);
                    else if (img.HasWarp)
                        img.SetExtentsAndCoordinateSystem(m_oMeta);
                }

				// required metadata not available
				if (!bInit())
				{
					// When this is false and bInit fails, the picture stays a Picture connector
					// without a coordinate system or extents, and no exception is thrown.
					if (bRequireCoordinateSystemAndExtents)
					{
						// create a document version of this picture
						m_oDocument = new Document(strFileName, string.Empty, new Extension(System.IO.Path.GetExtension(strFileName), "Picture as Document", "Document", string.Empty, 0, true));

						// The projection and metadata from the failed picture read are released
						// first, so bInit rebuilds them from the document metadata alone.
						if (m_oIPJ != null) m_oIPJ.Destroy();
						if (m_oMeta != null) m_oMeta.Destroy();

						m_oMeta = Ixritra.SWIG.Geolib.IMETA.ipCreate();
						m_oMeta.sCopy(m_oDocument.oMeta(string.Empty));
						if (!bInit())
							throw new ApplicationException("Failed to initialize Picture as Document connector");

						// Client type, server type and qualifiers are switched so that later
						// requests treat this dataset as a document and not as an image.
						m_eClientType = Extension.DatasetType.Document;
						m_eServerType = Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.IMAGE_DOCUMENT;
						m_strQualifiers = string.Empty;
					}
				}
				else
				{
					// create section extents
					if (!bHandleSection())
						throw new ApplicationException("Error calculating section extents");

                    if (m_bIsSection)
                    {
                        if (Context.IsDesktopCataloger)
                            throw new ApplicationException("Error sections are not currently supported in Ixritra Desktop Cataloger");

                        // A section is served through coordinate resampling and not as a plain
                        // image.
                        m_eServerType = Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.IMAGE_COORDINATERESAMPLE;
                    }	
				}
			}
			catch
			{
				// clean up
				Dispose();
				// Dispose has already released the native handles, so rethrowing leaves no
				// half-built connector holding them.
				throw;
			}
			finally
			{
				Context.DebugUnstack(iDebugLevelWhenWeStarted);
			}
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~Picture()
		{
			// Dispose calls GC.SuppressFinalize, so this only runs when Dispose was never called.
			Dispose();
		}

		/// <summary>
		/// Inherited method, called to release resources when we are done
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			if (m_oDocument != null) m_oDocument.Dispose();
			if (m_oPIC != null) m_oPIC.Destroy();
			m_oPIC = null;
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Inherited method, renders this dataset to the specifed bitmap and key
		/// </summary>
		/// <param name="strKey">Key</param>
		/// <param name="oGDIGraphics">GDI+ IntPtr</param>
		/// <param name="iBitmapWidth">bitmap width</param>
		/// <param name="iBitmapHeight">bitmap height</param>
		public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
		{
			Ixritra.SWIG.Dapserver.IDapConnector oConnector = null;
			Ixritra.SWIG.Dapserver.IDapConnectorConfiguration oConfig = null;

			if (strKey == null)
				throw new ArgumentNullException("strKey");

			// render the document version if needed
			if (m_oDocument != null)
			{
				// Once a picture has fallen back to a document, rendering always goes through the
				// document and the grid is not used.
				m_oDocument.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
				return;
			}

			// PICTURE connectors uses an api call to return the image
			// we have to take this image and render it to our bitmap.
			try
			{
				// The render connector is created and destroyed on each call, using the current
				// file name and qualifier, so a dewarped cache is rendered when one is in use.
				oConfig = Ixritra.SWIG.Dapserver.IDapConnectorConfiguration.ipCreate(1, (int)Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.IMAGE_IGF, 0, 0);
				oConnector = Ixritra.SWIG.Dapserver.IDapConnector.ipCreate(Ixritra.Dap.Library.Context.AP, Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.IMAGE_IGF, m_strFileName, m_strQualifiers, null, oConfig);
				oConnector.sRenderGRAPH(string.Empty, oGDIGraphics, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1);
			}
			finally
			{
				if (oConnector != null) oConnector.Destroy();
				if (oConfig != null) oConfig.Destroy();
			}
		}

		/// <summary>
		/// Inherited method, saves this dataset (meta) using the specified key
		/// </summary>
		/// <param name="strKey">Key</param>
		/// <returns>true on success</returns>
		public override bool bSaveMeta(string strKey)
		{
			// Each step below runs only while bRet is still true, so the first failure skips all
			// later writes.
			bool bRet = true;
			Ixritra.SWIG.Geolib.IIPJ oIPJ = null;
			Ixritra.SWIG.Geolib.GS_D2AREA oArea = null;

			// if this is the document version save the document metadata
			if (m_oDocument != null)
			{
				// The document has its own metadata, so edits made to m_oMeta are copied into it
				// before it is saved.
				m_oDocument.oMeta(string.Empty).sCopy(m_oMeta);
				return m_oDocument.bSaveMeta(strKey);
			}

			try
			{
				// close pic so that we can update it
				if (m_oPIC != null) m_oPIC.Destroy(); 
				m_oPIC = null;
				// A read-only handle cannot be written, so the grid is reopened in OLD mode for
				// the updates.
				Open(false);

				// write metadata
				if (m_oPIC.sSetMETA(m_oMeta) != 0)
					bRet = false;

				// write projection
				if (bRet && Ixritra.Dap.Library.MetaData.Util.bGetCoordinateSystem(m_oMeta, out oIPJ))
				{
					if (m_oPIC.sSetIPJ(oIPJ) != 0)
						bRet = false;
				}

				// extents may need to be buffered to ensure back to original
				if (bRet && Ixritra.Dap.Library.MetaData.Util.bGetExtents(m_oMeta, out oArea))
				{
					// Cell counts are read from the grid so the resolution can be worked out again
					// from the edited extents.
					long nx = m_oPIC.lNX();
					long ny = m_oPIC.lNY();
					double _rotation, _x_origin,_y_origin;
                    double _x_resolution = 0.0d, _y_resolution = 0.0d;
				    _rotation = _x_origin = _y_origin = 0.0d;

					// Only the rotation is kept from this read; origin and resolution are
					// overwritten below.
					m_oPIC.sGetInfo(ref _x_resolution, ref _y_resolution, ref _x_origin, ref _y_origin, ref _rotation);

					// calculate resolutions from actual extents

					_x_origin = oArea.dMinX;
					_y_origin = oArea.dMinY;
                    // For example, extents from 100 to 600 across 250 columns give a resolution of
                    // 2 per cell. A zero nx or ny divides by zero and gives infinity or NaN, not
                    // an exception.
                    _x_resolution = (oArea.dMaxX - oArea.dMinX) / nx;
                    _y_resolution = (oArea.dMaxY - oArea.dMinY) / ny;

					if (m_oPIC.sSetInfo(_x_resolution, _y_resolution,  _x_origin, _y_origin, _rotation) != 0)
						bRet = false;
				}

				// re-get meta
				if (bRet && m_oPIC.sGetMETA(m_oMeta) != 0)
					bRet = false;

			}
			catch
			{
				bRet = false;
			}
			finally
			{
				if (oIPJ != null) oIPJ.Destroy();
				
				// close 
				if (m_oPIC != null) m_oPIC.Destroy(); 
				m_oPIC = null;

				// re-open read only
				Open(true);
			}
			return bRet;
		}

		/// <summary>
		/// This method checks the extents
		/// </summary>
		/// <returns>true if the extents appear to be valid</returns>
		public bool bValidExtents()
		{
			// documents don't have true extents
			if (m_oDocument != null) return true;

			double base_x=0;
            double base_y=0;
            double rot=0;
            double res_x=0;
            double res_y=0;
            // The argument order here differs from bSaveMeta, which passes resolutions first, so
            // base_x and base_y hold whatever sGetInfo returns first.
            m_oPIC.sGetInfo(ref base_x, ref base_y, ref res_x, ref res_y, ref rot);

			// This exact pattern of 0 and 1 values is treated as a grid with no real georeference.
			if (res_x == 0 && base_x == 1 && res_y == 0 && base_y == 1)
				return false;
			return true;
		}

        /// <summary>
        /// Checks whether the picture carries an ESRI aux file or a warp
        /// </summary>
        /// <param name="filename">file name</param>
        /// <param name="strQualifier">qualifier</param>
        /// <returns>true if the picture is warped</returns>
        public static bool IsWarped(string filename, string strQualifier)
        {
            Ixritra.SWIG.Geolib.IGrid grid = null;
            try
            {
                CreateTiffFromESRIAux aux = new CreateTiffFromESRIAux(filename);
                if (aux.HasAUX)
                    return true;

                // A null qualifier throws here. A non-empty qualifier is appended in parentheses,
                // the same way Open does it.
                if (strQualifier.Length > 0)
                    filename = filename + "(" + strQualifier + ")";

                grid = Ixritra.SWIG.Geolib.IGrid.ipCreateFile(Constant.GS_S2DM, filename, Ixritra.SWIG.Geolib.IMG_FILE_MODE.READONLY);

                if (grid == null)
                {
                    throw new ApplicationException("Error creating image handle");
                }

                DewarpImage img = new DewarpImage(grid, filename);

                // An aux file alone counts as warped, so the grid is not opened in that case.
                if (img.HasWarp)
                    return true;
            }
            finally
            {
                if (grid != null)
                    //closes img as well
                    grid.Destroy();
            }
            return false;
        }

		/// <summary>
		/// Open IGRD
		/// </summary>
		/// <param name="bReadOnly">true to open grids read-only</param>
		protected void Open(bool bReadOnly)
		{
			// close existing
			if (m_oPIC != null) m_oPIC.Destroy(); 
			m_oPIC = null;

			// add any qualifier back to the file name
			string strDataSetName = m_strFileName;
			// Qualifiers are appended as name(qualifier), the form the grid library opens.
			if (m_strQualifiers.Length > 0) 
				strDataSetName += "(" + m_strQualifiers + ")";

			// read-only?
			Ixritra.SWIG.Geolib.IMG_FILE_MODE eMode = Ixritra.SWIG.Geolib.IMG_FILE_MODE.READONLY;
			if (!bReadOnly)
				eMode = Ixritra.SWIG.Geolib.IMG_FILE_MODE.OLD;

			// Any handle already open is released first, so switching between read-only and OLD
			// mode never leaves two handles open on the file.
			if ((m_oPIC = Ixritra.SWIG.Geolib.IGrid.ipCreateFile(Constant.GS_S2DM, strDataSetName, eMode)) == null)
			{
				throw new ApplicationException("Error creating image handle");
			}
		}
	}
}
