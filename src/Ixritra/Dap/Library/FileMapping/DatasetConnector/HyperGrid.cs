using System;
using System.Drawing;
using Ixritra.Dap.Common;
using Ixritra.Dap.Library.FileMapping.FileTypeConnector;
using Ixritra.Dap.Library.MetaData;
using Ixritra.Dap.Library.Render;
using Ixritra.SWIG.Dapserver;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// This encapsulates a HyperGrid dataset
    /// </summary>
    /// <seealso cref="Ixritra.SWIG.Geolib.IHGD" />
    public class HyperGrid : DatasetConnector
    {
        /// <summary>
        /// The hyper grid handle
        /// </summary>
        protected IHGD m_oHGD;

        /// <summary>
        /// The default itr handle
        /// </summary>
        protected IITR m_oITR;

        /// <summary>
        /// The custom data flag
        /// </summary>
        protected bool m_bCustomData;

        /// <summary>
        /// The image flag
        /// </summary>
        protected bool m_bPicture;
        
        
        /// <summary>
        /// This constructor allows for the hypergrid file to be passed in
        /// </summary>
        /// <param name="strFileName">full path of the source file</param>
        /// <param name="strQualifiers">optional file qualifiers string</param>
        /// <param name="bRequireCoordinateSystemAndExtents">preset flag to set if the coordinate system or extents are required</param>
        public HyperGrid(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents)
            : base(strFileName, Extension.DatasetType.HyperGrid, IDapConnector.DatasetType.DATASET_GXFILE_HGD,
            strQualifiers)
        {
            // Every exit from the constructor, including a throw, pairs this with the DebugUnstack
            // call in the finally block.
            int iDebugStack = Context.iDebugStack();

            try
            {
                m_oHGD = IHGD.ipCreate(strFileName);
                if (m_oHGD == null)
                {
                    throw new ApplicationException("Failed to open HyperGrid");
                }

                m_oMeta = IMETA.ipCreate();
                if (m_oHGD.sGetMETA(m_oMeta) != 0)
                {
                    throw new ApplicationException("Error retrieving metadata");
                }

                // Unlike Grid, bHandleSection and Init still run when bInit fails and extents are
                // not required.
                if (!bInit())
                {
                    if (bRequireCoordinateSystemAndExtents)
                    {
                        throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                    }
                }

                if (!bHandleSection())
                {
                    throw new ApplicationException("Error calculating section extents");
                }

                // Init runs after this and may replace the section type with the RGB section type.
                if (m_bIsSection)
                {
                    m_eServerType = IDapConnector.DatasetType.DATASET_GXFILE_HGD_SECTION;
                }

                // Init reads m_bIsSection, so it must follow bHandleSection.
                Init();
            }
            catch
            {
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iDebugStack);
            }
        }

        /// <summary>
        /// This constructor allows for the hypergrid file to be passed in
        /// </summary>
        /// <param name="strFileName">full path of the source file</param>
        /// <param name="strQualifiers">optional file qualifiers string</param>
        /// <param name="oMeta">metadata parameter</param>
        public HyperGrid(string strFileName, string strQualifiers, IMETA oMeta)
            : base(strFileName, Extension.DatasetType.HyperGrid, IDapConnector.DatasetType.DATASET_GXFILE_HGD,
            strQualifiers)
        {
            int iDebugStack = Context.iDebugStack();

            IMETA oHDRMeta = null;

            try
            {
                // This constructor does not call bHandleSection, so m_bIsSection keeps its base
                // value.
                m_oHGD = IHGD.ipCreate(strFileName);
                if (m_oHGD == null)
                {
                    throw new ApplicationException("");
                }

                oHDRMeta = IMETA.ipCreate();
                if (m_oHGD.sGetMETA(oHDRMeta) != 0)
                {
                    throw new ApplicationException("Error retrieving metadata");
                }

                // Caller metadata is copied first, then the file header is merged into it and
                // written back to the hyper-grid.
                m_oMeta = IMETA.ipCreate();
                if (m_oMeta.sCopy(oMeta) != 0)
                {
                    throw new ApplicationException("Error copying metadata");
                }

                if (m_oMeta.sMerge(oHDRMeta) != 0)
                {
                    throw new ApplicationException("Error merging metadata");
                }

                if (m_oHGD.sSetMETA(m_oMeta) != 0)
                {
                    throw new ApplicationException("Error setting metadata");
                }

                // Here missing extents are always fatal; there is no optional flag.
                if (!bInit())
                {
                    throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                }

                Init();
            }
            catch
            {
                Dispose();
                throw;
            }
            finally
            {
                if (oHDRMeta != null)
                {
                    // The header metadata is only a merge source and is freed once merged.
                    oHDRMeta.Destroy();
                }
                Context.DebugUnstack(iDebugStack);
            }
        }


        /// <summary>
        /// Destructor
        /// </summary>
        ~HyperGrid()
        {
            // Dispose calls GC.SuppressFinalize, so this runs only when Dispose was never called.
            Dispose();
        }

        /// <summary>
        /// Call this to cleanup
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (m_oHGD != null)
            {
                m_oHGD.Destroy();
                m_oHGD = null;
            }

            if (m_oITR != null)
            {
                m_oITR.Destroy();
                m_oITR = null;
            }

            // This stops the finalizer from destroying the native handles a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Initialise this instance
        /// </summary>
        /// <exception cref="ApplicationException">
        /// Error creating grid handle
        /// or
        /// The HyperGrid {0} is marked as a picture, but contains invalid colour data.;m_strFileName
        /// or
        /// Failed to create default itr for hypergrid
        /// </exception>
        protected void Init()
        {
            // A temporary grid view is used only to query render type and colour table, and is
            // always destroyed here.
            IGrid oGRD = null;
            IITR oGEOITR = null;

            try
            {
                // The "(HGD)" qualifier opens the hyper-grid through the grid interface, for
                // example "a.hgd(HGD)".
                oGRD = IGrid.ipCreateFile(Constant.GS_S2DM, m_strFileName + "(HGD)", IMG_FILE_MODE.READONLY);
                if (oGRD == null)
                {
                    throw new ApplicationException("Error creating grid handle");
                }

                int iRenderType = oGRD.sQueryRender();
                // Is the grid marked as a picture?
                if (iRenderType == 2)
                {
                    m_bPicture = true;
                    m_eServerType = IDapConnector.DatasetType.DATASET_GXFILE_HGD_RGB;

                    if (m_bIsSection)
                    {
                        m_eServerType = IDapConnector.DatasetType.DATASET_GXFILE_HGD_RGB_SECTION;
                    }

                    // Picture data must be stored as GS_LONG; any other element type throws.
                    int iDataSize = oGRD.sElementType();
                    if (iDataSize != Constant.GS_LONG)
                    {
                        throw new ApplicationException(string.Format(
                            "The HyperGrid {0} is marked as a picture, but contains invalid colour data.", m_strFileName));
                    }
                }
                else
                {
                    //Check for custom rendering.
                    var sDefaultType = new UTF8RefString("", 10);

                    oGEOITR = IITR.ipCreate();
                    // A non-zero status here is read as "a default ITR exists".
                    if (oGRD.sGetDefITR(oGEOITR) != 0)
                    {
                        m_bCustomData = true;

                        // m_oITR is built from the temporary grid but owned by this instance, so
                        // it outlives the destroyed oGRD.
                        m_oITR = IITR.ipCreate(oGRD, ITR_ZONE.NONE, "", Constant.GS_R8DM, ref sDefaultType,
                            sDefaultType.Capacity);

                        if (m_oITR == null)
                        {
                            throw new ApplicationException("Failed to create default itr for hypergrid");
                        }
                    }
                }
            }
            finally
            {
                if (oGRD != null)
                {
                    oGRD.Destroy();
                }
                if (oGEOITR != null)
                {
                    oGEOITR.Destroy();
                }
            }
        }
        

        /// <summary>
        /// Renders the current project file view to the specified graphics with the selected source.
        /// </summary>
        /// <param name="strKey">A Map name or a Grid file name.</param>
        /// <param name="oGDIGraphics">A GDI Graphics object.</param>
        /// <param name="iBitmapWidth">Width of the bitmap.</param>
        /// <param name="iBitmapHeight">Height of the bitmap.</param>
        /// <exception cref="ArgumentNullException">oGDIGraphics
        /// or
        /// strKey</exception>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            IBF oITRMemFile = null;

            IDapConnector oConnector = null;

            IDapConnectorConfiguration oConfiguration = null;

            if (oGDIGraphics == IntPtr.Zero)
            {
                throw new ArgumentNullException("oGDIGraphics");
            }
            if (strKey == null)
            {
                throw new ArgumentNullException("strKey");
            }

            try
            {
                oConfiguration = IDapConnectorConfiguration.ipCreate(1, 8, 0, 0);

                if (m_bPicture)
                {
                    oConnector = IDapConnector.ipCreate(Context.AP,
                        IDapConnector.DatasetType.DATASET_GXFILE_HGD_RGB, m_strFileName, m_strQualifiers,
                        null, oConfiguration);
                }
                else
                {
                    // With no custom ITR, a null memory file is passed and the connector uses its
                    // default colouring.
                    if (m_oITR != null)
                    {
                        //Write the Grid custom colour rendering to a memory file.

                        oITRMemFile = IBF.ipCreateMem(IntPtr.Zero, BF_MODE.BF_READWRITE);

                        // This lets the memory file release its buffer when it is destroyed in the
                        // finally block.
                        oITRMemFile.SetDestroy(BF_ON_DELETE.BF_AUTOCLOSE);

                        m_oITR.sSerial(oITRMemFile);

                        // The memory file is rewound after serialising, so the connector reads
                        // from its start.
                        oITRMemFile.lSeek(0, BF_SEEK.BF_BEGIN);
                    }

                    oConnector = IDapConnector.ipCreate(Context.AP,
                        IDapConnector.DatasetType.DATASET_GXFILE_HGD, m_strFileName, m_strQualifiers,
                        oITRMemFile, oConfiguration);
                }

                oConnector.sRenderGRAPH(string.Empty, oGDIGraphics, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1);
            }
            finally
            {
                if (oConnector != null)
                {
                    oConnector.Destroy();
                }

                if (oConfiguration != null)
                {
                    oConfiguration.Destroy();
                }

                if (oITRMemFile != null)
                {
                    oITRMemFile.Destroy();
                }
            }
        }

        /// <summary>
        /// Returns flag if connector has custom data
        /// </summary>
        /// <param name="strKey">key string - ignored - override to implement as your see fit</param>
        /// <returns>
        ///   <c>true</c> if [has custom data] [the specified string key]; otherwise, <c>false</c>.
        /// </returns>
        public override bool bHasCustomData(string strKey)
        {
            return m_bCustomData;
        }

        /// <summary>
        /// Returns custom data
        /// </summary>
        /// <param name="strKey">key string - ignored - override to implement as your see fit</param>
        /// <param name="oBF">destination buffer</param>
        public override void GetCustomData(string strKey, IBF oBF)
        {
            // This is only valid when bHasCustomData returned true, because m_oITR is null
            // otherwise.
            m_oITR.sSerial(oBF);
        }

        /// <summary>
        /// Saves metadata to dataset, db, or dariling
        /// </summary>
        /// <param name="strKey">key string - ignored - override to implement as your see fit</param>
        /// <returns>
        ///   <c>true</c> if successful; otherwise <c>false</c>.
        /// </returns>
        public override bool bSaveMeta(string strKey)
        {
            bool bRetVal = false;

            IIPJ oIPJ = null;

            try
            {
                // The status of sSetIPJ is ignored; only the metadata write decides the result.
                if (Util.bGetCoordinateSystem(m_oMeta, out oIPJ))
                {
                    m_oHGD.sSetIPJ(oIPJ);
                }

                if (m_oHGD.sSetMETA(m_oMeta) == 0)
                {
                    bRetVal = true;
                }
            }
            catch
            {
            }
            finally
            {
                if (oIPJ != null)
                {
                    oIPJ.Destroy();
                }
            }

            return bRetVal;
        }
    }
}
