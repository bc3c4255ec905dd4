/*
 * Connects a grid file to the dataset connector. It opens the file through a native IGrid handle
 * and can replace it with a dewarped cached copy. It then reads the file's metadata and classifies
 * the dataset as a grid, section, picture or picture section. Open is the one place the handle is
 * created or recreated: read-only for normal use, and read-write only inside bSaveMeta, which
 * reopens read-only before it returns. RenderToBitmap and GetCustomData reuse the IITR built at
 * construction, and Dispose releases both native handles when called directly, from the finaliser,
 * or after construction fails.
 */
using System;
using System.IO;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.Engine.Core; using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map; using Ixritra.Engine.Map.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    public class Grid : DatasetConnector
    {
        #region Constructors and Destructors

        /// <summary>
        /// When bRequireCoordinateSystemAndExtents is false, a file whose coordinate system or
        /// extents cannot be read still yields a connector. That connector skips section handling
        /// and render classification, so it keeps the base Grid server type and has no custom data.
        /// createDewarpedCachedVersion chooses between cataloguing a dewarped copy of a warped grid
        /// and keeping the original with the warp written into its metadata.
        /// </summary>
        public Grid(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents, bool createDewarpedCachedVersion)
            : base(strFileName, FileMapping.Extension.DatasetType.Grid, IDapConnector.DatasetType.Grid, strQualifiers)
        {
            // Paired with DebugUnstack in finally, so the debug stack is unwound on every exit
            // path, including exceptions.
            int iDS = Context.iDebugStack();
            IITR iTR = null;
            try
            {
                // The file is opened read-only first because DewarpImage is built from the live
                // handle before any warp decision is made.
                Open(true);
                var dewarpImage = new DewarpImage(m_oGRD, m_strFileName);
                if (createDewarpedCachedVersion && dewarpImage.HasWarp)
                {
                    dewarpImage.CreateDewarpedImage();
                    // From here on, Open, RenderToBitmap and bSaveMeta all target the dewarped
                    // copy, not the file the caller named.
                    m_strFileName = dewarpImage.DewarpedFilename;
                    m_strQualifiers = dewarpImage.DewarpedQualifier;
                    // as open is called above, need to re-open using the reset file and qualifier
                    Open(true);
                }

                // The connector owns this metadata object, and bSaveMeta later writes it back to
                // the file.
                m_oMeta = IMETA.ipCreate();
                if (m_oGRD.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error retrieving metadata");
                // Without a cached copy, the warp is still honoured by writing its extents and
                // coordinate system into the metadata before bInit runs.
                if (!createDewarpedCachedVersion && dewarpImage.HasWarp)
                    dewarpImage.SetExtentsAndCoordinateSystem(m_oMeta);

                if (!bInit())
                {
                    if (bRequireCoordinateSystemAndExtents)
                        throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                }
                else
                {
                    // Section handling runs only when the coordinate system and extents were
                    // found; it sets m_bIsSection, which the type choices below read.
                    if (!bHandleSection()) throw new ApplicationException("Error calculating section extents");
                    if (m_bIsSection)
                    {
                        // In the desktop cataloger context a section throws, and the catch below
                        // disposes the connector.
                        if (Context.IsDesktopCataloger)
                            throw new ApplicationException("Error sections are not currently supported in Ixritra Desktop Cataloger");
                        m_eServerType = IDapConnector.DatasetType.Section;
                    }

                    // A render mode equal to RENDER_COLOR makes the grid a picture, which is
                    // rendered without an IITR; a picture that is also a section becomes
                    // PictureSection.
                    if (m_oGRD.sQueryRender() == RENDER_COLOR)
                    {
                        m_bPicture = true;
                        m_eServerType = IDapConnector.DatasetType.Picture;
                        if (m_bIsSection)
                            m_eServerType = IDapConnector.DatasetType.PictureSection;
                    }
                    else
                    {
                        // szVV is a ten-character buffer passed by reference, with its capacity,
                        // to the IITR factory below.
                        UTF8RefString szVV = new UTF8RefString("", 10);
                        // iTR only probes sGetDefITR and is destroyed in finally; the IITR kept
                        // for rendering is m_oITR.
                        iTR = IITR.ipCreate();
                        // A nonzero status from sGetDefITR makes the connector build its own IITR
                        // from the grid and report custom data. A zero status leaves m_oITR null
                        // and m_bCustomData false.
                        if (m_oGRD.sGetDefITR(iTR) != 0)
                        {
                            m_bCustomData = true;
                            m_oITR = IITR.ipCreate(m_oGRD, ITR_ZONE.Default, "", Constant.GS_R8DM, ref szVV, szVV.Capacity);
                            // Because this throws when creation fails, m_bCustomData being true
                            // always comes with a non-null m_oITR.
                            if (m_oITR == null)
                                throw new ApplicationException("Failed to create default itr for grid");
                        }
                    }
                }
            }
            catch
            {
                // Any native handles already created are released before the exception propagates,
                // because the caller never receives the half-built object.
                Dispose();
                throw;
            }
            finally
            {
                if (iTR != null)
                    iTR.Destroy();
                Context.DebugUnstack(iDS);
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalisation.
        /// </summary>
        ~Grid()
        {
            Dispose(); // in destructor
        }

        #endregion

        #region Methods

        /// <summary>
        /// Native handles are released here and nulled, and the finaliser is suppressed, so a
        /// second call destroys nothing.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (m_oGRD != null)
                m_oGRD.Destroy();
            m_oGRD = null;
            if (m_oITR != null)
                m_oITR.Destroy();
            m_oITR = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The renderer is built from the file name and qualifiers rather than from m_oGRD. A new
        /// connector is created for each call and destroyed in finally, along with its
        /// configuration and buffer.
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

                // A picture takes its colour from the file, so no serialized IITR is passed.
                if (m_bPicture)
                    iDAP = IDapConnector.ipCreate(Context.AP, IDapConnector.DatasetType.Picture, m_strFileName, m_strQualifiers, null, iDAPConfig);
                else
                {
                    if (m_oITR != null)
                    {
                        // m_oITR is serialized into a memory buffer and rewound to offset 0 so the
                        // connector reads it from the start. When m_oITR is null, the buffer stays
                        // null and null is passed.
                        iOBF = IBF.ipCreateMem(IntPtr.Zero, BF_MODE.BF_READWRITE);
                        iOBF.SetDestroy(BF_ON_DELETE.BF_FREE);
                        m_oITR.sSerial(iOBF);
                        iOBF.lSeek(0, BF_SEEK.BF_SET);
                    }

                    iDAP = IDapConnector.ipCreate(Context.AP, IDapConnector.DatasetType.Grid, m_strFileName, m_strQualifiers, iOBF, iDAPConfig);
                }
                // Draws the connector's extents, in its coordinate system, into the given GDI
                // graphics handle at the requested pixel width and height.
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

        /// <summary>
        /// The key is ignored; the answer is fixed at construction.
        /// </summary>
        public override bool bHasCustomData(string strKey)
        {
            return m_bCustomData;
        }

        public override void GetCustomData(string strKey, IBF oBF)
        {
            // Writes the same IITR that RenderToBitmap sends to the renderer into the caller's
            // buffer. m_oITR is non-null only when bHasCustomData returns true.
            m_oITR.sSerial(oBF);
        }

        /// <summary>
        /// Save modifed metadata
        /// </summary>
        public override bool bSaveMeta(string strKey)
        {
            // Closes the read-only handle, reopens the file read-write, writes the metadata and
            // applies its coordinate system, then re-reads the stored metadata into m_oMeta. Any
            // failed step or exception yields false, and the finally block always reopens
            // read-only.
            var bRtn = false;
            IIPJ iIPJ = null;

            try
            {
                if (m_oGRD != null)
                    m_oGRD.Destroy();
                m_oGRD = null;

                Open(false);

                if (m_oGRD.sSetMETA(m_oMeta) == 0)
                    bRtn = true;

                // Metadata with no coordinate system does not fail the save; only a nonzero status
                // from sSetIPJ does.
                if (bRtn && Util.bGetCoordinateSystem(m_oMeta, out iIPJ))
                    if (m_oGRD.sSetIPJ(iIPJ) != 0)
                        bRtn = false;

                if (bRtn && m_oGRD.sGetMETA(m_oMeta) != 0)
                    bRtn = false;
            }
            catch
            {
            }
            finally
            {
                if (iIPJ != null)
                    iIPJ.Destroy();
                if (m_oGRD != null)
                    m_oGRD.Destroy();
                m_oGRD = null;

                // This runs on success and on failure; an exception thrown by this Open is not
                // caught and leaves bSaveMeta.
                Open(true);
            }

            return bRtn;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Destroys any existing handle first, so Open can be called repeatedly. Qualifiers are
        /// appended in parentheses: file a.grd with qualifiers GRD opens as a.grd(GRD), and empty
        /// qualifiers open the bare name.
        /// </summary>
        protected void Open(bool bReadOnly)
        {
            if (m_oGRD != null)
                m_oGRD.Destroy();
            m_oGRD = null;

            var strFile = m_strFileName;
            // The ERS check runs before a handle is created, so such files fail with an
            // explanatory message instead of being opened.
            if (IsERSWithRaster())
                throw new ApplicationException("Unable to catalog ERS files which link to rasters: exclude the ERS file and catalog the raster directly instead");

            if (m_strQualifiers.Length > 0)
                strFile = strFile + "(" + m_strQualifiers + ")";

            var eMode = IMG_FILE_MODE.READONLY;
            if (!bReadOnly)
                eMode = IMG_FILE_MODE.READWRITE;

            m_oGRD = IGrid.ipCreateFile(Constant.GS_DOUBLE, strFile, eMode);
            if (m_oGRD == null)
                throw new ApplicationException("Error creating grid handle");
        }

        /// <summary>
        /// Returns true only when the extension is exactly .ers (a case-sensitive comparison) and
        /// the first DataFile key names a file with an extension. For example, DataFile =
        /// "scene.tif" is unquoted to scene.tif and gives true, while DataFile = scene gives false.
        /// </summary>
        private bool IsERSWithRaster()
        {
            var ext = Path.GetExtension(m_strFileName);

            if (!ext.Equals(".ers")) // Not an ers - it is ok
                return false;


            // The whole header is read as text, and each line is split at its first equals sign
            // only.
            var lines = File.ReadAllLines(m_strFileName);

            foreach (string line in lines)
            {
                var firstEqualSignIndex = line.IndexOf('=');

                if (firstEqualSignIndex == -1)
                    continue;   // No = on this line - check the next

                var key = line.Substring(0, firstEqualSignIndex).Trim();
                if (key.Equals("DataFile"))
                {
                    // DataFile indicates whether there is an associated raster, so get the value from this line
                    string parameters = line.Substring(firstEqualSignIndex + 1).Trim();

                    // The filename may be surrounded by quotes, so remove it
                    if (parameters.StartsWith("\"", StringComparison.InvariantCulture))
                        parameters = parameters.Substring(1, parameters.Length - 2);

                    // Where DataFile does not have an extension, the ers is considered to hold the data
                    return !Path.GetExtension(parameters).Equals(string.Empty, StringComparison.InvariantCultureIgnoreCase);
                }
            }

            // Didn't find DataFile - so there must be no associated raster 
            return false;
        }
        #endregion

        #region Protected Members

        protected IGrid m_oGRD;
        protected IITR m_oITR;
        protected bool m_bCustomData;
        protected bool m_bPicture;

        #endregion

        #region Constants

        /// <summary>
        /// Render flag for a colour grid
        /// </summary>
        public const int RENDER_COLOR = 2;
        #endregion
    }
}
