/*
 * Connects one image file as a single dataset, holding an open IGrid handle in m_oPIC. The
 * constructor may first swap the file for a TIFF built from an ESRI AUX file or for a dewarped
 * copy. It then reads the image's META and checks it with bInit. Without a coordinate system or
 * extents, it can fall back to a Document connector held in m_oDocument, and RenderToBitmap,
 * bSaveMeta and bValidExtents then defer to that document. bSaveMeta writes metadata by reopening
 * the image for update and reopens it read-only afterwards. Open builds the qualified file name
 * and creates the handle.
 */
using System;
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
	public class Picture : DatasetConnector
	{
		protected IGrid m_oPIC = null;
		protected BaseDocument m_oDocument = null;

		/// <summary>
		/// bRequireCoordinateSystemAndExtents enables the document fallback, and
		/// createDewarpedCachedVersion enables both cached-copy paths. Any failure disposes the
		/// partly built object before rethrowing, and finally unwinds the debug stack.
		/// </summary>
		public Picture(string strFileName, string strQualifier, bool bRequireCoordinateSystemAndExtents, bool createDewarpedCachedVersion)
			: base(strFileName, Extension.DatasetType.Picture, Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType.GS_IMAGE, strQualifier)
		{
			int iStackDebugBasis = Context.iDebugStack();
			try
			{
				CreateTiffFromESRIAux createTiff = new CreateTiffFromESRIAux(m_strFileName);
				// The AUX-based TIFF replaces the file name and qualifiers only when it was
				// created successfully.
				if(createDewarpedCachedVersion && createTiff.HasAUX)
				{
					if(createTiff.CreateImage())
					{						
						m_strFileName = createTiff.Filename;
						m_strQualifiers = createTiff.Qualifier;
					}
				}

				Open(true); //open image

				// This needs to be done after the createTiff.CreateImage has created the tiff and before
				// DewarpImage creates the dewarped tiff
				DewarpImage createDewarpImage = new DewarpImage(m_oPIC, m_strFileName);
				if(createDewarpedCachedVersion && createDewarpImage.HasWarp)
				{
					createDewarpImage.CreateDewarpedImage();							
					m_strFileName = createDewarpImage.DewarpedFilename;
					m_strQualifiers = createDewarpImage.DewarpedQualifier;
					Open(true); // open the dewarped image
				}

				m_oMeta = Ixritra.Engine.Core.SWIG.IMETA.ipCreate();
				if (m_oPIC.sGetMETA(m_oMeta) != 0)
					throw new System.ApplicationException("Error retrieving metadata");

				if(!createDewarpedCachedVersion) // no need to update meta if we've already dewarped it
				{
					// Without cached copies, the AUX or warp information is written into the
					// in-memory META instead, with AUX taking precedence.
					if(createTiff.HasAUX)
						createTiff.SetExtentsAndCoordinateSystem(m_oMeta);
					else if(createDewarpImage.HasWarp)
						createDewarpImage.SetExtentsAndCoordinateSystem(m_oMeta);
				}

				//no coordinate system or extents?
				if (!bInit())
				{
					// When the fallback is not required, a failed bInit is accepted and the object
					// stays an image connector.
					if (bRequireCoordinateSystemAndExtents)
					{
						//no coordinate system or extents? lets try it as a document 
						m_oDocument = new Document(strFileName, string.Empty, new Ixritra.PELNELIA.Client.Library.FileMapping.Extension(System.IO.Path.GetExtension(strFileName), "Picture as Document", "Document", "", 0, true));

						// The fallback Document is opened from the constructor's strFileName
						// argument, not from any cached copy. Old handles are destroyed, then the
						// META is rebuilt from the document's metadata so bInit can run again on
						// it.
						if (m_oIPJ != null)
							m_oIPJ.Destroy();

						if (m_oMeta != null)
							m_oMeta.Destroy();

						m_oMeta = Ixritra.Engine.Core.SWIG.IMETA.ipCreate();
						m_oMeta.sCopy(m_oDocument.oMeta(""));

						//Still no good
						if (!bInit())
							throw new System.ApplicationException("Failed to initialize Picture as Document connector");

						// Change type to document and don't cache it
						m_eClientType = Ixritra.PELNELIA.Client.Library.FileMapping.Extension.DatasetType.Document;
						m_eServerType = Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType.GS_DOCUMENT;
						m_strQualifiers = string.Empty;
					}
				}
				else
				{
					// With valid extents the image may describe a section. A section changes only
					// the server type and is rejected in the Desktop Cataloger.
					if (!bHandleSection())
						throw new System.ApplicationException("Error calculating section extents");

					if (m_bIsSection)
					{
						if (Context.IsDesktopCataloger)
							throw new System.ApplicationException("Error sections are not currently supported in Ixritra Desktop Cataloger");

						//change the server type (keep m_eClientType and m_bCache the same since we are still using image)
						m_eServerType = Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType.GS_IMAGE_SECTION;
					}
				}
			}
			catch
			{
				Dispose();
				throw;
			}
			finally
			{
				Context.DebugUnstack(iStackDebugBasis);
			}
		}

		/// <summary>
		/// The finalizer runs the same cleanup as Dispose.
		/// </summary>
		~Picture()
		{
			Dispose();
		}

		/// <summary>
		/// Runs base cleanup first, then releases the fallback document and the image handle.
		/// m_oPIC is nulled so a second call does not destroy it again.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();

			if (m_oDocument != null)
				m_oDocument.Dispose();

			if (m_oPIC != null)
				m_oPIC.Destroy();
			m_oPIC = null;

			//Suppress finalization
			System.GC.SuppressFinalize(this);
		}


		/// <summary>
		/// A fallback document draws itself. Otherwise a temporary server-side connector renders
		/// the image with the current extents and coordinate system. Both the connector and its
		/// configuration are destroyed whether or not rendering succeeds.
		/// </summary>
		public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
		{
			IDapConnector hDAP = null;
			IDapConnectorConfiguration hConfg = null;

			if (strKey == null)
				throw new System.ArgumentNullException("strKey");
			if (m_oDocument != null)
			{
				m_oDocument.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
				return;
			}

			try
			{
				hConfg = IDapConnectorConfiguration.ipCreate(1, 8, 0, 0);
				hDAP = IDapConnector.ipCreate(Context.AP,
											  Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType.GS_IMAGE,
											  m_strFileName,
											  m_strQualifiers,
											  null,
											  hConfg);

				hDAP.sRenderGRAPH(string.Empty, oGDIGraphics, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1);
			}
			finally
			{
				if (hDAP != null)
					hDAP.Destroy();
				if (hConfg != null)
					hConfg.Destroy();
			}
		}


		/// <summary>
		/// For a fallback document, the META is copied into the document, which saves it. For an
		/// image, the handle is reopened for update and the META is written, along with any
		/// coordinate system in it. The geo-referencing is recomputed from the META extents, and
		/// the stored META is read back into m_oMeta. Any exception gives false, and finally
		/// reopens the file read-only.
		/// </summary>
		public override bool bSaveMeta(string strKey)
		{
			bool retVal = true;
			if (m_oDocument != null)
			{
				m_oDocument.oMeta("").sCopy(m_oMeta);
				return m_oDocument.bSaveMeta(strKey);
			}

			IIPJ ipIPJ = null;
			GS_D2AREA d2area = null;

			try
			{
				if (m_oPIC != null)
					m_oPIC.Destroy();

				m_oPIC = null;
				Open(false); //reopen in update mode
				if (m_oPIC.sSetMETA(m_oMeta) != 0)
					retVal = false;

				if ((retVal) && (Util.bGetCoordinateSystem(m_oMeta, out ipIPJ)))
					if (m_oPIC.sSetIPJ(ipIPJ) != 0)
						retVal = false;

				if ((retVal) && (Util.bGetExtents(m_oMeta, out d2area) == true))
				{
					long lWidth, lHeight;

					double dPixelX = 0, dPixelY = 0, dTopLeftX = 0, dTopLeftY = 0, dRotation = 0;
					m_oPIC.sGetInfo(ref dPixelX, ref dPixelY, ref dTopLeftX, ref dTopLeftY, ref dRotation);
					lWidth = m_oPIC.lNX();
					lHeight = m_oPIC.lNY();
					dTopLeftX = d2area.dMinX;
					dTopLeftY = d2area.dMinY;
					// Pixel size spreads the extents over the raster: X from 0 to 1000 over 500
					// columns gives 2 per pixel. The top-left takes dMinX and dMinY, and rotation
					// keeps the value read from the file.
					dPixelX = (d2area.dMaxX - d2area.dMinX) / lWidth;
					dPixelY = (d2area.dMaxY - d2area.dMinY) / lHeight;
					if (m_oPIC.sSetInfo(dPixelX, dPixelY, dTopLeftX, dTopLeftY, dRotation) != 0)
						retVal = false;
				}

				if ((retVal) && (m_oPIC.sGetMETA(m_oMeta) != 0))
					retVal = false;

			}
			catch
			{
				retVal = false;
			}
			finally
			{
				if (ipIPJ != null)
					ipIPJ.Destroy();

				if (m_oPIC != null)
					m_oPIC.Destroy();

				m_oPIC = null;
				Open(true); //reopen in read-only mode
			}
			return retVal;
		}

		public bool bValidExtents()
		{
			if (m_oDocument != null)
				return true;
			double dPixelX = 0;
			double dPixelY = 0;
			double dTopLeftX = 0;
			double dTopLeftY = 0;
			double dRotation = 0;

			m_oPIC.sGetInfo(ref dPixelX, ref dPixelY, ref dTopLeftX, ref dTopLeftY, ref dRotation);
			// PIC extent is initialized to 0,0,1,1 so if we detect that, there is a good chance
			// that the file has no extents information.
			if ((dTopLeftX == 0) && (dPixelX == 1) && (dTopLeftY == 0) && (dPixelY == 1))
				return false;

			return true;
		}

		/// <summary>
		/// Static check that opens nothing when an AUX file is present. Otherwise the image is
		/// opened read-only as "file(qualifier)" and tested for warp; strQualifier must not be
		/// null. The handle is destroyed in finally.
		/// </summary>
		public static bool IsWarped(string filename, string strQualifier)
		{
			IGrid m_oPIC = null;

			try
			{
				CreateTiffFromESRIAux createTiff = new CreateTiffFromESRIAux(filename);
				if(createTiff.HasAUX)
					return true; // return true since we find an AUX file being used

				if (strQualifier.Length > 0)
					filename = filename + "(" + strQualifier + ")";

				//File must not be open in read-write mode
				m_oPIC = Ixritra.Engine.Core.SWIG.IGrid.ipCreateFile(Constant.GS_S2DM, filename, Ixritra.Engine.Core.SWIG.IMG_FILE_MODE.READ_ONLY);
				if (m_oPIC == null)
					throw new System.ApplicationException("Error creating image handle");

				DewarpImage calcDewarp = new DewarpImage(m_oPIC, filename);
				if(calcDewarp.HasWarp)
					return true;
			}
			finally
			{
				if (m_oPIC != null)
				{
					m_oPIC.Destroy();
				}
			}

			return false;
		}

		/// <summary>
		/// Replaces any current handle. Qualifiers are appended in parentheses, so "a.tif" with "Q"
		/// opens "a.tif(Q)". A null handle throws.
		/// </summary>
		protected void Open(bool bReadOnly)
		{
			if (m_oPIC != null)
				m_oPIC.Destroy();
			m_oPIC = null;

			string strFile = m_strFileName;
			if (m_strQualifiers.Length > 0)
				strFile = strFile + "(" + m_strQualifiers + ")";

			Ixritra.Engine.Core.SWIG.IMG_FILE_MODE oMode = Ixritra.Engine.Core.SWIG.IMG_FILE_MODE.READ_ONLY;
			if (bReadOnly == false)
				oMode = Ixritra.Engine.Core.SWIG.IMG_FILE_MODE.READ_WRITE_UPDATE;

			m_oPIC = Ixritra.Engine.Core.SWIG.IGrid.ipCreateFile(Constant.GS_S2DM, strFile, oMode);
			if (m_oPIC == null)
				throw new System.ApplicationException("Error creating image handle");
		}


	} //end class Picture : DatasetConnector
}
