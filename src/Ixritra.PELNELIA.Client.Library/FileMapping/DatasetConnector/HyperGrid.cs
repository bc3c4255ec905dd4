/*
 * Connects a HyperGrid file to the dataset connector through a native IHGD handle, which supplies
 * and saves the metadata. Init also opens the same file briefly as a grid through the HGD
 * qualifier, to choose between picture and data rendering. One constructor reads metadata from the
 * file alone; the other merges caller-supplied metadata with the file's and writes the result
 * back. Both constructors end with Init, which sets m_bPicture, the server type and, for data, the
 * IITR used by RenderToBitmap and GetCustomData. Dispose releases the handle and the IITR,
 * including when construction fails.
 */
using System;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.Engine.Core; using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map; using Ixritra.Engine.Map.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    public class HyperGrid : DatasetConnector
    {
        #region Constructors and Destructors

        /// <summary>
        /// Unlike Grid, section handling and Init run even when the coordinate system or extents
        /// are missing and not required.
        /// </summary>
        public HyperGrid(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents)
            : base(strFileName, FileMapping.Extension.DatasetType.HyperGrid, IDapConnector.DatasetType.HyperGrid, strQualifiers)
        {
            int iDS = Context.iDebugStack();
            try
            {
                m_oHGD = IHGD.ipCreate(strFileName);
                if (m_oHGD == null)
                    throw new ApplicationException("Failed to open HyperGrid");

                m_oMeta = IMETA.ipCreate();
                if (m_oHGD.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                if (!bInit())
                {
                    if (bRequireCoordinateSystemAndExtents)
                        throw new ApplicationException("Error unable to retrieve coordinate system or extents");

                    // Normally this is never an error ...
                }


                // bHandleSection must run before Init, because Init reads m_bIsSection to pick the
                // picture section type.
                if (!bHandleSection()) throw new ApplicationException("Error calculating section extents");
                if (m_bIsSection)
                    m_eServerType = IDapConnector.DatasetType.HyperGridSection;
                Init();
            }
            catch
            {
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iDS);
            }
        }

        /// <summary>
        /// The caller's oMeta is copied, not kept, then the file's own metadata is merged into the
        /// copy and stored back in the file. On this path the coordinate system and extents are
        /// always required, and section handling is not run.
        /// </summary>
        public HyperGrid(string strFileName, string strQualifiers, IMETA oMeta)
            : base(strFileName, FileMapping.Extension.DatasetType.HyperGrid, IDapConnector.DatasetType.HyperGrid, strQualifiers)
        {
            int iDS = Context.iDebugStack();
            IMETA iMETA = null;
            try
            {
                m_oHGD = IHGD.ipCreate(strFileName);
                if (m_oHGD == null)
                    throw new ApplicationException("");

                // iMETA holds the file's metadata only long enough to merge it; finally destroys
                // it.
                iMETA = IMETA.ipCreate();
                if (m_oHGD.sGetMETA(iMETA) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                m_oMeta = IMETA.ipCreate();
                if (m_oMeta.sCopy(oMeta) != 0)
                    throw new ApplicationException("Error copying metadata");

                if (m_oMeta.sMerge(iMETA) != 0)
                    throw new ApplicationException("Error merging metadata");

                if (m_oHGD.sSetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error setting metadata");

                if (!bInit())
                    throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                Init();
            }
            catch
            {
                Dispose();
                throw;
            }
            finally
            {
                if (iMETA != null)
                    iMETA.Destroy();
                Context.DebugUnstack(iDS);
            }
        }

        ~HyperGrid()
        {
            Dispose(); // in destructor
        }

        #endregion

        #region Methods

        public override void Dispose()
        {
            base.Dispose();
            if (m_oHGD != null)
                m_oHGD.Destroy();
            m_oHGD = null;
            if (m_oITR != null)
                m_oITR.Destroy();
            m_oITR = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The temporary grid handle and the probe IITR are destroyed in finally, so only m_oITR
        /// and the type flags outlive the call. An exception here reaches the constructor's catch,
        /// which disposes the connector.
        /// </summary>
        protected void Init()
        {
            IGrid oGRD = null;
            IITR iTR = null;

            try
            {
                // Opens the HyperGrid read-only as a grid by appending the HGD qualifier, so
                // data.hgd becomes data.hgd(HGD). The connector's own qualifiers are not used
                // here.
                oGRD = IGrid.ipCreateFile(Constant.GS_S2DM, m_strFileName + "(HGD)", IMG_FILE_MODE.READONLY);
                if (oGRD == null)
                    throw new ApplicationException("Error creating grid handle");

                var iRender = oGRD.sQueryRender();
                if (iRender == Grid.RENDER_COLOR) // picture
                {
                    m_bPicture = true;
                    m_eServerType = IDapConnector.DatasetType.HyperGridPicture;
                    if (m_bIsSection)
                        m_eServerType = IDapConnector.DatasetType.HyperGridPictureSection;
                    // A picture HyperGrid must hold GS_LONG elements; any other element type
                    // throws.
                    var iType = oGRD.sElementType();
                    if (iType != Constant.GS_LONG)
                        throw new ApplicationException(string.Format("The HyperGrid {0} is marked as a picture, but contains invalid colour data.", m_strFileName));
                }
                else
                {
                    UTF8RefString szVV = new UTF8RefString("", 10);
                    iTR = IITR.ipCreate();
                    // As in Grid, a nonzero status builds the connector's own IITR and sets
                    // m_bCustomData, and a null result throws, so custom data always has a
                    // non-null m_oITR.
                    if (oGRD.sGetDefITR(iTR) != 0)
                    {
                        m_bCustomData = true;
                        m_oITR = IITR.ipCreate(oGRD, ITR_ZONE.Default, "", Constant.GS_R8DM, ref szVV, szVV.Capacity);
                        if (m_oITR == null)
                            throw new ApplicationException("Failed to create default itr for hypergrid");
                    }
                }
            }
            finally
            {
                if (oGRD != null)
                    oGRD.Destroy();
                if (iTR != null)
                    iTR.Destroy();
            }
        }

        /// <summary>
        /// Follows the same flow as Grid.RenderToBitmap, using the HyperGrid and HyperGridPicture
        /// connector types. A serialized IITR is passed only for non-picture data that has one.
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            IBF iOBF = null;
            IDapConnector iDAP = null;
            IDapConnectorConfiguration iDAPConfig = null;

            if (oGDIGraphics == IntPtr.Zero)
                throw new ArgumentNullException("oGDIGraphics");
            if (strKey == null)
                throw new ArgumentNullException("strKey");
            try
            {
                iDAPConfig = IDapConnectorConfiguration.ipCreate(1, 8, 0, 0); // a 1:1 aspect ratio, and at a dpi of 8

                if (m_bPicture)
                    iDAP = IDapConnector.ipCreate(Context.AP, IDapConnector.DatasetType.HyperGridPicture, m_strFileName, m_strQualifiers, null, iDAPConfig);
                else
                {
                    if (m_oITR != null)
                    {
                        iOBF = IBF.ipCreateMem(IntPtr.Zero, BF_MODE.BF_READWRITE);
                        iOBF.SetDestroy(BF_ON_DELETE.BF_FREE);
                        m_oITR.sSerial(iOBF);
                        iOBF.lSeek(0, BF_SEEK.BF_SET);
                    }

                    iDAP = IDapConnector.ipCreate(Context.AP, IDapConnector.DatasetType.HyperGrid, m_strFileName, m_strQualifiers, iOBF, iDAPConfig);
                }
                
                iDAP.sRenderGRAPH(string.Empty, oGDIGraphics, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1.0);
            }
            finally
            {
                if (iDAP != null)
                    iDAP.Destroy();
                if (iDAPConfig != null)
                    iDAPConfig.Destroy();
                if (iOBF != null)
                    iOBF.Destroy();
            }
        }

        public override bool bHasCustomData(string strKey)
        {
            return m_bCustomData;
        }

        public override void GetCustomData(string strKey, IBF oBF)
        {
            m_oITR.sSerial(oBF);
        }

        /// <summary>
        /// Unlike Grid, the existing handle is written in place without reopening. The status of
        /// sSetIPJ is ignored, so the result reflects only sSetMETA, and any exception yields
        /// false.
        /// </summary>
        public override bool bSaveMeta(string strKey)
        {
            var bRtn = false;
            IIPJ iIPJ = null;

            try
            {
                if (Util.bGetCoordinateSystem(m_oMeta, out iIPJ))
                    m_oHGD.sSetIPJ(iIPJ);
                if (m_oHGD.sSetMETA(m_oMeta) == 0)
                    bRtn = true;
            }
            catch
            {
            }
            finally
            {
                if (iIPJ != null)
                    iIPJ.Destroy();
            }
            return bRtn;
        }


        #endregion

        #region Protected Members

        protected IHGD m_oHGD;
        protected IITR m_oITR;
        protected bool m_bCustomData;
        protected bool m_bPicture;

        #endregion
    }
}
