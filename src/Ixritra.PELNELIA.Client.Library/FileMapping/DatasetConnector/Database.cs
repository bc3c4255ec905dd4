using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;
using Ixritra.PELNELIA.Core.SWIG;
using System;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Connector for a database. It keeps a read-only handle open and reopens it for writing only
    /// while metadata is saved.
    /// </summary>
    public class Database : DatasetConnector, IDatabaseDatasetConnector
    {
        #region Constructor

        public Database( String strFileName, String strQualifiers, bool bRequireCoordinateSystem )
            : base(strFileName, Extension.DatasetType.IxritraGDB, IDapConnector.DatasetType.Database, strQualifiers)
        {
            int iDebugLevel = Context.iDebugStack();
            try
            {
                // Open dataset and create a handle.
                Open(true);

                // Exctact meta data into memory.
                m_oMeta = IMETA.ipCreate();
                if (m_oDB.sGetMETA(m_oMeta) != 0)
                {
                    throw new ApplicationException("Error unable to retrieve database meta");
                }

                // Check for a coordinate system.
                if (!bInternalCoordinateSystem())
                {
                    if (bRequireCoordinateSystem)
                        throw new ApplicationException("Missing coordinate system for database");
                }

                // Check to see if we have sane extents.
                if (!bInternalExtents())
                {
                    throw new ApplicationException("Missing bounding box for database");
                }
            }
            catch 
            {
                Dispose();
                throw;
            }
            finally
            {
 	            Context.DebugUnstack(iDebugLevel);
            }
        }

        ~Database()
        {
            Dispose();
        }

        /// <summary>
        /// base.Dispose runs before the database handle is destroyed.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (m_oDB != null)
            {
                m_oDB.Destroy();
                m_oDB = null;
            }
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// A null key is rejected even though the key is not otherwise used here.
        /// </summary>
        public override void RenderToBitmap(String strKey, IntPtr oGDIGraphics, Int32 iBitmapWidth, Int32 iBitmapHeight)
        {
            if (strKey == null)
                throw new ArgumentNullException("strKey");

            double dMinX, dMaxX, dMinY, dMaxY;
            dMinX = m_oExtents.dMinX;
            dMaxX = m_oExtents.dMaxX;
            dMinY = m_oExtents.dMinY;
            dMaxY = m_oExtents.dMaxY;

            IDrawUtil oDrawUtil = null;

            try
            {
                oDrawUtil = IDrawUtil.ipCreate();
                oDrawUtil.sRenderDatabase(m_oDB, oGDIGraphics, dMinX, dMinY, dMaxX, dMaxY, iBitmapWidth, iBitmapHeight);
            }
            finally
            {
                if (oDrawUtil != null)
                {
                    oDrawUtil.Destroy();
                    oDrawUtil.Dispose();
                }
            }
        }

        public override bool bHasCustomData(String strKey)
        {
            return true;
        }

        public override void GetCustomData(String strKey, IBF oBF)
        {
            ILST oChanOrderLST = null;
            try
            {
                // The list is created with a capacity of 4096 entries.
                oChanOrderLST = ILST.ipCreate(4096);
                if (m_oDB.sGetChanOrderLST (oChanOrderLST) != 0)
                {
                    throw new ArgumentException("Failed to retrieve channel order list");
                }

                if ( IDBInfo.sGenerate(m_oDB, oChanOrderLST, oBF) != 0 )
                {
                    throw new ArgumentException("Failed to generate custom information");
                }
            }
            finally
            {
                if (oChanOrderLST != null)
                    oChanOrderLST.Destroy();
            }
        }
        
        /// <summary>
        /// Save meta data for this dataset.
        /// </summary>
        /// <param name="strKey">Ignored for database.</param>
        /// <returns>Affirmation of success of saving meta data.</returns>
        public override bool bSaveMeta(String strKey)
        {
            // Value to be returned.
            bool bSuccess = false;

            try
            {
                // No locks!  As we're going to change the dataset on the fly, we need to not have the dataset open.
                if (m_oDB != null)
                {
                    m_oDB.Destroy();
                }

                m_oDB = null;

                // Reopen for write access.
                Open(false);

                // Set the internal coordinate system.
                if (bSetInternalCoordinateSystem())
                {
                    // Only if succeeded in setting the coordinate system, do we save the metadata change.
                    if (m_oDB.sSetMETA(m_oMeta) == 0)
                    {
                        // Flag for success.
                        bSuccess = true;
                    }
                }
            }
            catch
            {
                // In case of exception, we do nothing.
            }
            finally
            {
                // Close the write access version.
                if (m_oDB != null)
                {
                    m_oDB.Destroy();
                }

                // Remove handle.
                m_oDB = null;

                // Reopen file read only for later use.
                Open(true);
            }

            return bSuccess;
        }
        #endregion

        #region Properties

        public int NumLines
        {
            get
            {
                using (IVV oList = IVV.ipCreate(Constant.GS_LONG, 0))
                {
                    m_oDB.ListAllLines(oList);

                    return oList.lLength();
                }
            }
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Reads the coordinate system from the X channel only. On failure m_oIPJ is left as a
        /// fresh, empty projection, not null.
        /// </summary>
        protected virtual bool bInternalCoordinateSystem()
        {
            // Clear out old IPJ.
            if (m_oIPJ != null)
            {
                m_oIPJ.Destroy();
            }

            // Get new (empty) IPJ.
            m_oIPJ = IIPJ.ipCreate();

            int iChanX = m_oDB.hGetXYZChan(DB_CHAN.DB_CHAN_X);

            // Call to get the coordinate system.
            if (m_oDB.sGetIPJ(iChanX, m_oIPJ) == 0)
            {
                Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);

                // flag for success
                return true;
            }

            // flag for failure
            return false;
        }

        /// <summary>
        /// Set the coordinate system in the database.
        /// </summary>
        /// <returns>Affirmation of success.</returns>
        protected virtual bool bSetInternalCoordinateSystem()
        {
            // In case we populated it previously.
            if (m_oIPJ != null)
            {
                m_oIPJ.Destroy();
            }

            if (Util.bGetCoordinateSystem(m_oMeta, out m_oIPJ))
            {
                int iChanX = m_oDB.hGetXYZChan(DB_CHAN.DB_CHAN_X);
                int iChanY = m_oDB.hGetXYZChan(DB_CHAN.DB_CHAN_Y);

                // Call to set the coordinate system.
                return m_oDB.sSetIPJ(iChanX, iChanY, m_oIPJ) == 0;
            }

            return false;
        }

        protected virtual bool bInternalExtents()
        {
            // Create data storage containers.

            // For X.
            IVV oXData = null;

            // For Y.
            IVV oYData = null;

            DB_FID oFidX = new DB_FID();
            DB_FID oFidY = new DB_FID();

            try
            {
                oXData = IVV.ipCreate(Constant.GS_DOUBLE, 0);
                oYData = IVV.ipCreate(Constant.GS_DOUBLE, 0);

                // Find channels.
                int iChanX = m_oDB.hGetXYZChan(DB_CHAN.DB_CHAN_X);
                int iChanY = m_oDB.hGetXYZChan(DB_CHAN.DB_CHAN_Y);

                // Lock the channels for reading.
                if (m_oDB.sLockSymb(iChanX, DB_LOCK.DB_LOCK_READONLY, -1) != 0)
                    throw new ApplicationException("Failed to lock symbol");
                if (m_oDB.sLockSymb(iChanY, DB_LOCK.DB_LOCK_READONLY, -1) != 0)
                    throw new ApplicationException("Failed to lock symbol");

                int iLine = -1;
                // hNextLine(-1) returns the first line, and -1 ends the loop, so an empty database
                // leaves the extents unchanged.
                while ((iLine = m_oDB.hNextLine(iLine)) != -1)
                {
                    // Create variables to hold X extents for this line.
                    double dXHoldMin = Constant.GS_R8DM;
                    double dXHoldMax = Constant.GS_R8DM;
                    double dYHoldMin = Constant.GS_R8DM;
                    double dYHoldMax = Constant.GS_R8DM;

                    // Read X and Y data from line into IVV.
                    if (m_oDB.sReadData(iLine, iChanX, oXData, oFidX) != 0)
                        throw new ApplicationException("Failed to read data from line");
                    if (m_oDB.sReadData(iLine, iChanY, oYData, oFidY) != 0)
                        throw new ApplicationException("Failed to read data from line");

                    // Resample Y to the same spacing as X (FID's are not critical here).

                    // Doing this, ensures that we catch all the data due to x and y having different spacing.
                    if (oYData.sResample(oFidY.dFidStart, oFidY.dFidIncr, oFidX.dFidStart, oFidX.dFidIncr,
                        oXData.lLength(), 0) != 0)
                        throw new ApplicationException("Failed to resample line data");

                    // Get x-min, and x-max this line.
                    if (oXData.sRangeDouble(0, -1, ref dXHoldMin, ref dXHoldMax) != 0)
                        throw new ApplicationException("Failed to find x-range for line data");

                    if (oYData.sRangeDouble(0, -1, ref dYHoldMin, ref dYHoldMax) != 0)
                        throw new ApplicationException("Failed to find y-range for line data");

                    // Combine to find the overall min and max.
                    if (dXHoldMin != Constant.GS_R8DM && dXHoldMin < m_oExtents.dMinX)
                        m_oExtents.dMinX = dXHoldMin;

                    if (dYHoldMin != Constant.GS_R8DM && dYHoldMin < m_oExtents.dMinY)
                        m_oExtents.dMinY = dYHoldMin;

                    if (dXHoldMax != Constant.GS_R8DM && dXHoldMax > m_oExtents.dMaxX)
                        m_oExtents.dMaxX = dXHoldMax;

                    if (dYHoldMax != Constant.GS_R8DM && dYHoldMax > m_oExtents.dMaxY)
                        m_oExtents.dMaxY = dYHoldMax;
                }

                if (m_oDB.sUnLockSymb(iChanX) != 0)
                    throw new ApplicationException("Failed to unlock symbol");
                if (m_oDB.sUnLockSymb(iChanY) != 0)
                    throw new ApplicationException("Failed to unlock symbol");

                // Update meta data.
                Util.bSetExtents(m_oMeta, m_oExtents);

                // Sanity check, so that we have an area that we can display.
                if (m_oExtents.dMinX == m_oExtents.dMaxX)
                {
                    // add 2.5% to either side
                    double dX = (m_oExtents.dMaxY - m_oExtents.dMinY) * 0.025;
                    m_oExtents.dMinX -= dX;
                    m_oExtents.dMaxX += dX;
                }
                if (m_oExtents.dMinY == m_oExtents.dMaxY)
                {
                    // add 2.5% to either side
                    double dY = (m_oExtents.dMaxX - m_oExtents.dMinX) * 0.025;
                    m_oExtents.dMinY -= dY;
                    m_oExtents.dMaxY += dY;
                }
            }
            finally
            {
                // Clean up the FIDs.
                if (oFidX != null) { oFidX.Dispose(); }
                if (oFidY != null) { oFidY.Dispose(); }

                // Destroy and remove handles, if they aren't null.
                if (oXData != null)
                {
                    oXData.Destroy();
                    oXData.Dispose();
                    oXData = null;
                }

                if (oYData != null)
                {
                    oYData.Destroy();
                    oYData.Dispose();
                    oYData = null;
                }
            }

            return true;
        }

        protected void Open(bool bReadOnly)
        {
            // Open database for reading.
            String strPath = m_strFileName;
            DB_MODE iMode = DB_MODE.DB_OPEN_READONLY;
            if (!bReadOnly)
                iMode = DB_MODE.DB_OPEN_READWRITE;
            // Opens with a fixed user name and an empty password; throws if the handle cannot be
            // created.
            m_oDB = IDB.ipOpen(strPath, "super", "", iMode);
            
            // Bail if not valid.
            if (m_oDB == null)
            {
                throw new ApplicationException(String.Format("Error creating db handle"));
            }
        }
        #endregion

        #region Protected Members
        protected IDB                    m_oDB = null;
        #endregion
    }
}
