/*
 * Connects a voxel file as a single dataset through an IVOX handle kept in m_oVOX. The constructor
 * opens the voxel, generates its cache, and copies its metadata into m_oMeta through a temporary
 * wrapper around the voxel's META. bSaveMeta uses such a wrapper again to write m_oMeta back
 * before updating the file. Dispose releases the base state and then the voxel handle.
 */
using System;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
	public class Voxel : DatasetConnector
	{
		protected IVOX m_oVOX = null;

		/// <summary>
		/// A failed bInit throws only when bRequireCoordinateSystemAndExtents is set. Thematic
		/// voxels are refused in the Desktop Cataloger. Errors dispose the object before
		/// rethrowing, and the temporary META wrapper is destroyed in every case.
		/// </summary>
		public Voxel(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents)
			: base(strFileName, Extension.DatasetType.Voxel, Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType.GS_VOXEL, strQualifiers)
		{
			int iStackDebugBasis = Context.iDebugStack();
			IMETA hTMP = null;

			try
			{
				m_oVOX = Ixritra.Engine.Core.SWIG.IVOX.ipCreate(strFileName);
				if (m_oVOX == null)
					throw new System.ApplicationException("Error creating VOX handle");

				m_oVOX.sGenerateCache();

				hTMP = Ixritra.Engine.Core.SWIG.IMETA.ipCreate(m_oVOX.ipMETA(), false);

				m_oMeta = Ixritra.Engine.Core.SWIG.IMETA.ipCreate();
				m_oMeta.sCopy(hTMP);

				if (!bInit())
				{
					if (bRequireCoordinateSystemAndExtents)
						throw new System.ApplicationException("Error unable to retrieve coordinate system or extents");
				}

				if (Context.IsDesktopCataloger)
				{
					if(m_oVOX.bIsThematic())
						throw new System.ApplicationException("Error thematic voxels are not currently supported in Ixritra Desktop Cataloger");
				}
			}
			catch
			{
				Dispose();
				throw;
			}
			finally
			{
				if (hTMP != null)
					hTMP.Destroy();

				Context.DebugUnstack(iStackDebugBasis);
			}
		}

		~Voxel()
		{
			Dispose();
		}
		public override void Dispose()
		{
			base.Dispose();

			if (m_oVOX != null)
				m_oVOX.Destroy();
			m_oVOX = null;
			//Suppress finalization
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Needs a non-zero graphics handle and a non-null key. A render context borrowed from the
		/// factory is released in finally, before the temporary connector is destroyed.
		/// </summary>
		public override void RenderToBitmap(string strKey, nint oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
		{
			IDapConnector hDAP = null;
			IRenderContext hRender = null;
			if (oGDIGraphics == IntPtr.Zero)
				throw new System.ArgumentNullException("oGDIGraphics");
			if (strKey == null)
				throw new System.ArgumentNullException("strKey");
			try
			{
				hDAP = IDapConnector.ipCreate(Context.AP,
											  Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType.GS_VOXEL,
											  m_strFileName,
											  m_strQualifiers,
											  null,
											  null);

				hRender = Context.RenderContextFactory.ipGet();
				hDAP.sInitializeRenderXPD(string.Empty, oGDIGraphics, hRender, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1);

			}
			finally
			{
				if (hRender != null)
					Context.RenderContextFactory.Release(hRender);

				if (hDAP != null)
					hDAP.Destroy();
			}
		}

		/// <summary>
		/// Returns true only when sUpdate reports 0; exceptions are swallowed and give false. The
		/// coordinate system is copied only when m_oMeta holds one.
		/// </summary>
		public override bool bSaveMeta(string strKey)
		{
			bool bRet = false;
			IIPJ hIPJ = null, hIPJ2 = null;
			IMETA hTMP = null;
			try
			{
				hTMP = Ixritra.Engine.Core.SWIG.IMETA.ipCreate(m_oVOX.ipMETA(), false);
				hTMP.sCopy(m_oMeta);

				if (Util.bGetCoordinateSystem(m_oMeta, out hIPJ))
					m_oVOX.ipIPJ().sCopy(hIPJ);

				if (m_oVOX.sUpdate() == 0)
					bRet = true;
			}
			catch
			{
			}
			finally
			{
				if (hIPJ != null)
					hIPJ.Destroy();
				if (hIPJ2 != null)
					hIPJ2.Destroy();

				if (hTMP != null)
					hTMP.Destroy();
			}
			return bRet;
		}


	} //end class Voxel : DatasetConnector
}
