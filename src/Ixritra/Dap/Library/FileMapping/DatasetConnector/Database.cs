/*
 * Opens a geodatabase file through IDB and derives its metadata, coordinate system and bounding
 * box, which the connector later uses to render the data, pack channel information and write
 * metadata back. The constructor opens the file read-only, reads META, takes the coordinate system
 * from the X channel and then scans every line's X and Y data to build the extents. bSaveMeta
 * briefly swaps the read-only handle for a read-write one and then restores a read-only handle.
 * The IDB handle in m_oDB is owned here and is destroyed in Dispose.
 */
using System;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Dapserver;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    public class Database : DatasetConnector
    {
        /// <summary>
        /// Native database handle shared by every method here; Open replaces it and Dispose
        /// destroys it and sets it to null.
        /// </summary>
        protected IDB              m_oDB;

        /// <summary>
        /// When bRequireCoordinateSystem is false, a database without a coordinate system on its X
        /// channel is still accepted, but missing extents always fail.
        /// </summary>
        public Database(string strFileName, string strQualifiers, bool bRequireCoordinateSystem)
            : base(strFileName, Extension.DatasetType.IxritraGDB, IDapConnector.DatasetType.Database, strQualifiers)
        {
            // The debug stack token is released in the finally block, so every exit from the
            // constructor, including a throw, unwinds it.
            int h = Context.iDebugStack();
            try
            {
                // The connector keeps a read-only handle; only bSaveMeta switches to read-write,
                // and only for the length of that call.
                Open(true);

                m_oMeta = IMETA.ipCreate();
                if (m_oDB.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error unable to retrieve database meta");

                // Get default coordinate system
                if (!bInternalCoordinateSystem())
                {
                    // With the flag off, a missing coordinate system is accepted and m_oIPJ stays
                    // as the empty object created in bInternalCoordinateSystem.
                    if (bRequireCoordinateSystem)
                        throw new ApplicationException("Missing coordinate system for database");
                }
                if (!bInternalExtents())
                    throw new ApplicationException("Missing bounding box for database");
            }
            catch
            {
                // Releases the database and the base resources before rethrowing, so a failed
                // construction does not keep the file open.
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(h);
            }
        }

        ~Database()
        {
            Dispose();
        }

        public override void Dispose()
        {
            base.Dispose();

            // The null check and reset let Dispose run again, from the finalizer or a second call,
            // without destroying m_oDB twice.
            if (m_oDB != null)
                m_oDB.Destroy();
            m_oDB = null;

            GC.SuppressFinalize(this);
        }

        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            if (strKey == null)
                throw new ArgumentNullException("strKey");

            IDrawUtil oUtil = null;
            // The bounding box computed at construction, including any padding for zero width or
            // height, sets the drawn area; strKey is only checked for null.
            double dMinX = m_oExtents.dMinX;
            double dMaxX = m_oExtents.dMaxX;
            double dMinY = m_oExtents.dMinY;
            double dMaxY = m_oExtents.dMaxY;

            try
            {
                // A new draw utility is created for each call and destroyed in the finally block,
                // even when rendering throws.
                oUtil = IDrawUtil.ipCreate();
                oUtil.sRenderDatabase(m_oDB, oGDIGraphics, dMinX, dMinY, dMaxX, dMaxY, iBitmapWidth, iBitmapHeight);
            }
            finally
            {
                if (oUtil != null)
                {
                    oUtil.Destroy();
                    oUtil.Dispose();
                }
            }
        }

        public override bool bHasCustomData(string strKey)
        {
            // A database always reports custom data; GetCustomData below produces it from the
            // channel order.
            return true;
        }

        public override void GetCustomData(string strKey, IBF oBF)
        {
            ILST oLST = null;

            try
            {
                // The channel order list is filled from the open database and passed with it to
                // IDBInfo, which writes the result into the caller's oBF.
                oLST = ILST.ipCreate((short)4096);
                if (m_oDB.sGetChanOrderLST(oLST) != 0)
                    throw new ArgumentException("Failed to retrieve channel order list");

                if (IDBInfo.sGenerate(m_oDB, oLST, oBF)!= 0)
                    throw new ArgumentException("Failed to generate custom information");
            }
            finally
            {
                if (oLST != null)
                    oLST.Destroy();
            }
        }

        public override bool bSaveMeta(string strKey)
        {
            bool bRet = false;

            try
            {
                // The read-only handle is closed first so the file can be reopened for writing.
                if (m_oDB != null)
                    m_oDB.Destroy();
                m_oDB = null;

                Open(false);

                // The coordinate system is written to the X and Y channels before META is stored;
                // if that step fails nothing is written and the result is false. Any exception is
                // caught and also gives false.
                if (bSetInternalCoordinateSystem())
                {
                    if (m_oDB.sSetMETA(m_oMeta) == 0)
                    {
                        bRet = true;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Whether the write worked or not, the read-write handle is closed and a read-only
                // one is opened again, so later renders and reads still find an open database.
                if (m_oDB != null)
                    m_oDB.Destroy();
                m_oDB = null;

                Open(true);
            }

            return bRet;
        }

        /// <summary>
        /// Establish the coordinate system from the X and Y channels
        /// </summary>
        protected virtual bool bInternalCoordinateSystem()
        {
            // A new empty IIPJ replaces the previous one; it stays empty when the X channel has no
            // projection.
            if (m_oIPJ != null)
                m_oIPJ.Destroy();
            m_oIPJ = IIPJ.ipCreate();

            // Only the X channel's projection is read; on success it is also copied into the meta.
            int iX = m_oDB.hGetXYZChan(Constant.DB_CHAN_X);
            if (m_oDB.sGetIPJ(iX, m_oIPJ) == 0)
            {
                Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Set the coordinate system from meta and apply to the X and Y channels (set only ...not read)
        /// </summary>
        protected virtual bool bSetInternalCoordinateSystem()
        {
            // The old object is destroyed before bGetCoordinateSystem assigns a new one through
            // its out parameter.
            if (m_oIPJ != null)
                m_oIPJ.Destroy();

            if (Ixritra.Dap.Library.MetaData.Util.bGetCoordinateSystem(m_oMeta, out m_oIPJ))
            {
                int iX = m_oDB.hGetXYZChan(Constant.DB_CHAN_X);
                int iY = m_oDB.hGetXYZChan(Constant.DB_CHAN_Y);
                // The same projection is applied to both the X and Y channels in one call.
                if (m_oDB.sSetIPJ(iX, iY, m_oIPJ) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Establish the bounding box from the X and Y channels (set bounding box, meta XYZ extents and IPJ extents)
        /// </summary>
        protected virtual bool bInternalExtents()
        {
            /////////////////////////////////////////////////////
            // compute extents by looping through lines
            IVV oXLine = null;
            IVV oYLine = null;
            DB_FID fidX = new DB_FID();
            DB_FID fidY = new DB_FID();

            try
            {
                oXLine = IVV.ipCreate(Constant.GS_DOUBLE, 0);
                oYLine = IVV.ipCreate(Constant.GS_DOUBLE, 0);
                int iX = m_oDB.hGetXYZChan(Constant.DB_CHAN_X);
                int iY = m_oDB.hGetXYZChan(Constant.DB_CHAN_Y);

                // Both channels are read-locked for the whole line scan and unlocked once it ends.
                if (m_oDB.sLockSymb(iX, DB_LOCK.READ, -1) != 0)
                    throw new ApplicationException("Failed to lock symbol");
                if (m_oDB.sLockSymb(iY, DB_LOCK.READ, -1) != 0)
                    throw new ApplicationException("Failed to lock symbol");

                // hNextLine(-1) gives the first line, and each later call gives the line after the
                // one passed in, until NULLSYMB ends the loop.
                int iLine = -1;
                while ((iLine = m_oDB.hNextLine(iLine)) != Constant.NULLSYMB)
                {
                    // Each line's range starts at the dummy value GS_R8DM; a line whose range
                    // stays at the dummy leaves the extents unchanged.
                    double dXMin = Constant.GS_R8DM;
                    double dXMax = Constant.GS_R8DM;
                    double dYMin = Constant.GS_R8DM;
                    double dYMax = Constant.GS_R8DM;

                    if (m_oDB.sReadData(iLine, iX, oXLine, fidX) != 0)
                        throw new ApplicationException("Failed to read data from line");
                    if (m_oDB.sReadData(iLine, iY, oYLine, fidY) != 0)
                        throw new ApplicationException("Failed to read data from line");

                    // make sure the lines are aligned
                    if (oYLine.sResample(fidY.dFidStart, fidY.dFidIncr, fidX.dFidStart, fidX.dFidIncr, oXLine.lLength(), (short)Constant.REDUCTION_NONE) != 0)
                        throw new ApplicationException("Failed to resample line data");

                    // Y was resampled onto X's fiducial start, increment and length just above, so
                    // both ranges cover the same set of points.
                    if (oXLine.sRangeDouble(0, Constant.VV_END, ref dXMin, ref dXMax) != 0)
                        throw new ApplicationException("Failed to find x-range for line data");
                    if (oYLine.sRangeDouble(0, Constant.VV_END, ref dYMin, ref dYMax) != 0)
                        throw new ApplicationException("Failed to find y-range for line data");

                    // The extents only widen: each bound moves outward when a line's real minimum
                    // or maximum goes past it.
                    if (dXMin != Constant.GS_R8DM && dXMin < m_oExtents.dMinX)
                        m_oExtents.dMinX = dXMin;
                    if (dYMin != Constant.GS_R8DM && dYMin < m_oExtents.dMinY)
                        m_oExtents.dMinY = dYMin;
                    if (dXMax != Constant.GS_R8DM && dXMax > m_oExtents.dMaxX)
                        m_oExtents.dMaxX = dXMax;
                    if (dYMax != Constant.GS_R8DM && dYMax > m_oExtents.dMaxY)
                        m_oExtents.dMaxY = dYMax;
                }

                // The meta receives the unpadded extents, because the padding below is applied
                // after bSetExtents.
                if (m_oDB.sUnLockSymb(iX) != 0)
                    throw new ApplicationException("Failed to unlock symbol");
                if (m_oDB.sUnLockSymb(iY) != 0)
                    throw new ApplicationException("Failed to unlock symbol");

                // Update the extents in the meta
                Ixritra.Dap.Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents);

                // Can't use a zero width or height bounding box, so you may have do incremnt the bounding box slighltly
                if (m_oExtents.dMinX == m_oExtents.dMaxX)
                {
                    // Worked example: with X from 10 to 10 and Y from 0 to 100, dDelta = 100 *
                    // 0.025 = 2.5, so X becomes 7.5 to 12.5.
                    double dDelta = (m_oExtents.dMaxY - m_oExtents.dMinY) * 0.025;
                    m_oExtents.dMinX -= dDelta;
                    m_oExtents.dMaxX += dDelta;
                }
                if (m_oExtents.dMinY == m_oExtents.dMaxY)
                {
                    // Pads Y by 2.5 percent of the width; the width already includes any X padding
                    // applied just above.
                    double dDelta = (m_oExtents.dMaxX - m_oExtents.dMinX) * 0.025;
                    m_oExtents.dMinY -= dDelta;
                    m_oExtents.dMaxY += dDelta;
                }
            }
            finally
            {
                // The fiducial objects and both vectors are released whether the scan finishes or
                // throws.
                if (fidX != null)
                    fidX.Dispose();
                if (fidY != null)
                    fidY.Dispose();

                if (oXLine != null)
                {
                    oXLine.Destroy();
                    oXLine.Dispose();
                    oXLine = null;
                }
                if (oYLine != null)
                {
                    oYLine.Destroy();
                    oYLine.Dispose();
                    oYLine = null;
                }
            }

            return true;
        }

        protected void Open(bool bReadOnly)
        {
            string strFileName = m_strFileName;
            // Maps the flag to DB_MODE (read-only when true, read-write when false). A null handle
            // from ipOpen becomes an exception, so m_oDB is never left null after a successful
            // Open.
            DB_MODE eMode = DB_MODE.READONLY;
            if (!bReadOnly)
                eMode = DB_MODE.READWRITE;

            m_oDB = IDB.ipOpen(strFileName, "super", "", eMode);
            if (m_oDB == null)
                throw new ApplicationException("Error creating db handle");
        }
   }
}
