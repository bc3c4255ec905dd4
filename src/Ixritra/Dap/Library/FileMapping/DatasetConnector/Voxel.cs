using System;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
	/// <summary>
	/// This class wraps a Ixritra VOX file (or VGA)
	/// </summary>
	public class Voxel : DatasetConnector
	{
		/// <summary>
		/// Inherited SWIG voxel object
		/// </summary>
		protected Ixritra.SWIG.Geolib.IVOX m_oVOX;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strFileName">file name</param>
		/// <param name="strQualifiers">qualifiers</param>
		/// <param name="bRequireCoordinateSystemAndExtents">true if a coordinate system and extents are required</param>
		public Voxel(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents) : 
				base(strFileName, Extension.DatasetType.Voxel, Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.DATA3D_VOXEL, strQualifiers)
		{
			int iDebugLevelWhenWeStarted = Context.iDebugStack();
			Ixritra.SWIG.Geolib.IMETA oIMETA = null;

			try
			{
				// create voxel
				if ((m_oVOX = Ixritra.SWIG.Geolib.IVOX.ipCreate(strFileName)) == null)
				{
					throw new ApplicationException("Error creating VOX handle");
				}

				// generate cache file
				m_oVOX.sGenerateCache();

				// read metadata
				oIMETA = Ixritra.SWIG.Geolib.IMETA.ipCreate(m_oVOX.ipMETA(), false);
				m_oMeta = Ixritra.SWIG.Geolib.IMETA.ipCreate();
				m_oMeta.sCopy(oIMETA);

				// required metadata not available
				if (!bInit())
				{
					// Without this flag, a voxel that has no coordinate system or extents is still
					// accepted.
					if (bRequireCoordinateSystemAndExtents)
					{
						throw new ApplicationException("Error unable to retrieve coordinate system or extents");
					}
				}

				// check thematic
                if (Context.IsDesktopCataloger && m_oVOX.bIsThematic())
				{
					// This check comes after metadata is read; the catch block disposes the
					// handles before rethrowing.
					throw new ApplicationException("Error thematic voxels are not currently supported in Ixritra Desktop Cataloger");
				}
			}
			catch
			{
				// clean up
				Dispose();
				throw;
			}
			finally
			{
				if (oIMETA != null) oIMETA.Destroy();
				Context.DebugUnstack(iDebugLevelWhenWeStarted);
			}
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~Voxel()
		{
			Dispose();
		}

		/// <summary>
		/// Inherited method, called to release resources when we are done
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			if (m_oVOX != null) m_oVOX.Destroy();
			m_oVOX = null;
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
			Ixritra.SWIG.Geolib.IRenderContext oRC = null;

			if (oGDIGraphics == System.IntPtr.Zero) throw new ArgumentNullException("oGDIGraphics");
			if (strKey == null) throw new ArgumentNullException("strKey");

			try
			{
				// Create the 3D cube
				oConnector = Ixritra.SWIG.Dapserver.IDapConnector.ipCreate(Ixritra.Dap.Library.Context.AP, Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.DATA3D_VOXEL, m_strFileName, m_strQualifiers, null, null);
				oRC = Ixritra.Dap.Library.Context.RenderContextFactory.ipGet();
				// The render context is borrowed from a shared factory and must be returned
				// through Release, not destroyed.
				oConnector.sInitializeRenderXPD(oConnector, string.Empty, oGDIGraphics, oRC, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1);
			}
			finally
			{
				if (oRC != null) Ixritra.Dap.Library.Context.RenderContextFactory.Release(oRC);
				if (oConnector != null) oConnector.Destroy();
			}
		}

		/// <summary>
		/// Inherited method, saves this dataset (meta) using the specified key
		/// </summary>
		/// <param name="strKey">Key</param>
		/// <returns>true on success</returns>
		public override bool bSaveMeta(string strKey)
		{
			// Starts false: only a zero result from sUpdate reports success, and any exception
			// returns false.
			bool bRet = false;
			Ixritra.SWIG.Geolib.IIPJ oIPJ = null;
			Ixritra.SWIG.Geolib.IIPJ oIPJinMeta = null;
			Ixritra.SWIG.Geolib.IMETA oIMETA = null;

			try
			{
				// update meta
				oIMETA = Ixritra.SWIG.Geolib.IMETA.ipCreate(m_oVOX.ipMETA(), false);
				// Writes into the voxel's own metadata through the wrapper, so sUpdate persists
				// these edits.
				oIMETA.sCopy(m_oMeta);

				// and projection
				if (Ixritra.Dap.Library.MetaData.Util.bGetCoordinateSystem(m_oMeta, out oIPJ))
					m_oVOX.ipIPJ().sCopy(oIPJ);

				if (m_oVOX.sUpdate() == 0)
					bRet = true;
			}
			catch
			{
			}
			finally
			{
				if (oIPJ != null) oIPJ.Destroy();
				if (oIPJinMeta != null) oIPJinMeta.Destroy();
				if (oIMETA != null) oIMETA.Destroy();
			}
			return bRet;
		}
	}
}
