using System;
using System.Drawing;
using System.IO;
using Ixritra.Dap.Common;
using Ixritra.Dap.Library.FileMapping.FileTypeConnector;
using Ixritra.Dap.Library.MetaData;
using Ixritra.Dap.Library.Render;
using Ixritra.SWIG.Dapserver;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// This encapsulates a Grid feature dataset
    /// </summary>
    /// <seealso cref="Ixritra.SWIG.Geolib.IGrid" />
    public class Grid : DatasetConnector
    {
        /// <summary>
        /// The render color
        /// </summary>
        public const int RENDER_COLOR = 2;

        /// <summary>
        /// The grid handle
        /// </summary>
        protected IGrid m_oGRD;

        /// <summary>
        /// The itr handle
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
        /// This constructor allows for the grid file to be passed in
        /// </summary>
        /// <param name="strFileName">Filename</param>
        /// <param name="strQualifiers">Qualifiers</param>
        /// <param name="bRequireCoordinateSystemAndExtents">flag to state if the coordinate system or extents are required</param>
        /// <param name="createDewarpedCachedVersion">flag to state if a dewarped cached version - use this for live activities (not cataloging)</param>
        public Grid(string strFileName, string strQualifiers, bool bRequireCoordinateSystemAndExtents, bool createDewarpedCachedVersion)
            : base(strFileName, Extension.DatasetType.Grid, IDapConnector.DatasetType.DATASET_GXFILE_SHADDED_COLOUR, strQualifiers)
        {
            // Every exit from the constructor, including a throw, pairs this with the DebugUnstack
            // call in the finally block.
            int iDebugStack = Context.iDebugStack();

            // Only a probe object for sGetDefITR; it is destroyed in the finally block and never
            // kept.
            IITR oGEOITR = null;

            try
            {
                // The grid must be open before DewarpImage is built, because it reads the warp
                // from this handle.
                Open(true);
               
                // First check if we should warp the source data
                var dewarp = new DewarpImage(m_oGRD, m_strFileName);

                // For live use the warped file is replaced by a dewarped copy, and the connector
                // then points at that copy and its qualifier.
                if (createDewarpedCachedVersion && dewarp.HasWarp)
                {
                    // This must run before the file name and qualifier are swapped, since the
                    // dewarp reads from the original.
                    dewarp.CreateDewarpedImage();
                    // Open builds its load name from m_strFileName and m_strQualifiers, so both
                    // must be updated before the reopen below.
                    m_strFileName = dewarp.DewarpedFilename;
                    m_strQualifiers = dewarp.DewarpedQualifier;

                    // re-open the grid
                    Open(true);
                }

                // Metadata is always read from the final handle, which is the dewarped copy when
                // one was made.
                m_oMeta = IMETA.ipCreate();
                if (m_oGRD.sGetMETA(m_oMeta) != 0)
                {
                    throw new ApplicationException("Error retrieving metadata");
                }

                // When cataloguing without a cached copy, the source stays warped, so the extents
                // and coordinate system are written into the metadata instead.
                if (!createDewarpedCachedVersion && dewarp.HasWarp)
                {
                    dewarp.SetExtentsAndCoordinateSystem(m_oMeta);
                }

                // A false result is tolerated only when the caller does not require extents. In
                // that case section, picture and colour-table handling are all skipped.
                if (!bInit())
                {
                    if (bRequireCoordinateSystemAndExtents)
                    {
                        throw new ApplicationException("Error unable to retrieve coordinate system or extents");
                    }
                }
                else
                {
                    // Sections are checked only after bInit has succeeded, because that is when
                    // extents exist.
                    if (!bHandleSection())
                    {
                        throw new ApplicationException("Error calculating section extents");
                    }

                    // The server type is switched to the section variant here; the picture branch
                    // below may override it again.
                    if (m_bIsSection)
                    {
                        if (Context.IsDesktopCataloger)
                        {
                            throw new ApplicationException("Error sections are not currently supported in Ixritra Desktop Cataloger");
                        }

                        // The picture branch can replace this with a picture type, so keep it
                        // ahead of that check.
                        m_eServerType = IDapConnector.DatasetType.DATASET_GXFILE_SHADDED_COLOUR_SECTION;
                    }

                    // Is the grid marked as a picture?
                    if (m_oGRD.sQueryRender() == RENDER_COLOR)
                    {
                        // Picture grids never get a custom ITR, so m_bCustomData stays false for
                        // them.
                        m_bPicture = true;

                        //Check to see if we should be overriding the grid as a proper image.
                        m_eServerType = IDapConnector.DatasetType.DATASET_GXFILE_PICTURE;

                        // A picture that is also a section needs its own server type. This check
                        // must follow the plain picture assignment, which it overrides.
                        if (m_bIsSection)
                        {
                            m_eServerType = IDapConnector.DatasetType.DATASET_GXFILE_PICTURE_SECTION;
                        }
                    }
                    else
                    {
                        //Check for custom rendering.
                        var sDefaultType = new UTF8RefString("", 10);

                        // The probe ITR only tests whether a default colour table exists. m_oITR
                        // is created separately from the grid and is the one that is kept.
                        oGEOITR = IITR.ipCreate();
                        // A non-zero status here is read as "a default ITR exists", not as an
                        // error.
                        if (m_oGRD.sGetDefITR(oGEOITR) != 0)
                        {
                            // This flag is set before the ITR is created. If creation fails, the
                            // constructor throws and the object is disposed anyway.
                            m_bCustomData = true;

                            m_oITR = IITR.ipCreate(m_oGRD, ITR_ZONE.NONE, "", Constant.GS_R8DM, ref sDefaultType,
                                sDefaultType.Capacity);

                            if (m_oITR == null)
                            {
                                throw new ApplicationException("Failed to create default itr for grid");
                            }
                        }
                    }
                }
            }
            catch
            {
                // The constructor throws, so the caller never gets an instance to dispose. Native
                // handles are released here instead.
                Dispose();
                throw;
            }
            finally
            {
                if (oGEOITR != null)
                {
                    // This runs on both success and failure; only the probe is destroyed, while
                    // m_oITR belongs to the instance.
                    oGEOITR.Destroy();
                }

                Context.DebugUnstack(iDebugStack);
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Grid()
        {
            // Dispose calls GC.SuppressFinalize, so this finalizer runs only when Dispose was
            // never called.
            Dispose();
        }

        /// <summary>
        /// Call this to cleanup
        /// </summary>
        public override void Dispose()
        {
            // Dispose may run twice; the handles are set to null once destroyed, so a second call
            // destroys nothing.
            base.Dispose();

            if (m_oGRD != null)
            {
                m_oGRD.Destroy();
                m_oGRD = null;
            }

            if (m_oITR != null)
            {
                m_oITR.Destroy();
                m_oITR = null;
            }

            // After an explicit Dispose, this stops the finalizer from destroying the native
            // handles a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Renders the current project file view to the specified Bitmap with the selected source.
        /// </summary>
        /// <param name="strKey">A Map name or a Grid file name.</param>
        /// <param name="oGDIGraphics">A GDI Graphics object.</param>
        /// <param name="iBitmapWidth">Width of the bitmap.</param>
        /// <param name="iBitmapHeight">Height of the bitmap.</param>
        /// <exception cref="ArgumentNullException">oGDIGraphics</exception>
        /// <exception cref="ArgumentNullException">strKey</exception>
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
                // The connector below only borrows this configuration; it is destroyed in the
                // finally block with the rest.
                oConfiguration = IDapConnectorConfiguration.ipCreate(1, 8, 0, 0);

                // Picture grids render as images with no colour table, so any ITR is ignored for
                // them.
                if (m_bPicture)
                {
                    oConnector = IDapConnector.ipCreate(Context.AP, IDapConnector.DatasetType.DATASET_GXFILE_PICTURE,
                        m_strFileName, m_strQualifiers, null, oConfiguration);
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

                        // The connector reads the memory file from its current position, so it is
                        // rewound to the start after serialising.
                        oITRMemFile.lSeek(0, BF_SEEK.BF_BEGIN);
                    }

                    oConnector = IDapConnector.ipCreate(Context.AP,
                        IDapConnector.DatasetType.DATASET_GXFILE_SHADDED_COLOUR, m_strFileName, m_strQualifiers,
                        oITRMemFile, oConfiguration);
                }

                // strKey is checked for null but never used. Extents and projection come from this
                // connector's metadata.
                oConnector.sRenderGRAPH(string.Empty, oGDIGraphics, iBitmapWidth, iBitmapHeight, m_oExtents, m_oIPJ, 1);
            }
            finally
            {
                // The connector is destroyed before the memory file it was given.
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
        /// <param name="strKey">ignored - override to implement as your see fit</param>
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
        /// <param name="strKey">key parameter - ignored - override to implement as your see fit</param>
        /// <param name="oBF">destination buffer</param>
        public override void GetCustomData(string strKey, IBF oBF)
        {
            // This is only valid when bHasCustomData returned true, because m_oITR is null
            // otherwise.
            m_oITR.sSerial(oBF);
        }

        /// <summary>
        /// Saves metadata to dataset
        /// </summary>
        /// <param name="strKey">key string - ignored - override to implement as your see fit</param>
        /// <returns>
        ///   <c>true</c> if successful; otherwise <c>false</c>.
        /// </returns>
        public override bool bSaveMeta(string strKey)
        {
            // Any exception below is swallowed, so the result is false and the finally block still
            // reopens the grid.
            var bRetVal = false;

            IIPJ oIPJ = null;

            try
            {

                // Close it for write and reopen it
                if (m_oGRD != null)
                {
                    m_oGRD.Destroy();
                }

                // Open also destroys any existing handle; setting null here means Open never sees
                // a destroyed one.
                m_oGRD = null;

                // A write handle is needed for sSetMETA and sSetIPJ, while normal use keeps the
                // grid read-only.
                Open(false);

                if (m_oGRD.sSetMETA(m_oMeta) == 0)
                {
                    bRetVal = true;
                }

                // The coordinate system is written only after the metadata write succeeds, and
                // only when the metadata holds one.
                if (bRetVal && Util.bGetCoordinateSystem(m_oMeta, out oIPJ))
                {
                    if (m_oGRD.sSetIPJ(oIPJ) != 0)
                    {
                        bRetVal = false;
                    }
                }

                // Reload metadata
                if (bRetVal && m_oGRD.sGetMETA(m_oMeta) != 0)
                {
                    bRetVal = false;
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

                if (m_oGRD != null)
                {
                    // The write handle is closed before reopening, so the file is not open twice.
                    m_oGRD.Destroy();
                }

                // Reopne it in read mode
                m_oGRD = null;

                // This always returns the grid to read-only mode. If it throws, that exception
                // escapes bSaveMeta despite the empty catch.
                Open(true);
            }

            return bRetVal;
        }

        /// <summary>
        /// Opens the specified file name as a Ixritra Grid - whether it is Er-mapper, ixritra, xyz or something else
        /// </summary>
        /// <param name="bReadOnly">if set to <c>true</c> [b read only].</param>
        /// <exception cref="ApplicationException">Error creating grid handle</exception>
        protected void Open(bool bReadOnly)
        {
            if (m_oGRD != null)
            {
                m_oGRD.Destroy();
            }
            m_oGRD = null;

            // The ERS check reads m_strFileName itself, not this qualified name.
            string strLoadFileName = m_strFileName;         
            if (IsERSWithRaster())
            {
                throw new ApplicationException("Unable to catalog ERS files which link to rasters: exclude the ERS file and catalog the raster directly instead");
            }

            // The qualifier is appended in brackets, for example "a.grd" with "GRD" becomes
            // "a.grd(GRD)". An empty qualifier leaves the name unchanged.
            if (m_strQualifiers.Length > 0)
            {
                strLoadFileName += "(" + m_strQualifiers + ")";
            }

            IMG_FILE_MODE iMode = IMG_FILE_MODE.READONLY;

            if (!bReadOnly)
            {
                iMode = IMG_FILE_MODE.WRITEREAD;
            }

            // Data is opened as double whatever its stored type.
            m_oGRD = IGrid.ipCreateFile(Constant.GS_DOUBLE, strLoadFileName, iMode);

            if (m_oGRD == null)
            {
                throw new ApplicationException("Error creating grid handle");
            }
        }

        /// <summary>
        /// Is the ers an ers to images?
        /// </summary>
        /// <returns>True if the ers is an ers to images</returns>
        private bool IsERSWithRaster()
        {
            // The comparison is ordinal and case-sensitive, so ".ERS" files are not checked here.
            if (!Path.GetExtension(m_strFileName).Equals(".ers"))
            {
                return false;
            }

            // The whole header is read. Only the first "DataFile" key found decides the result.
            string[] lines = File.ReadAllLines(m_strFileName);
            foreach (string line in lines)
            {
                int firstEqualsIndex = line.IndexOf('=');
                if (firstEqualsIndex == -1)
                {
                    continue;
                }
                string part1 = line.Substring(0, firstEqualsIndex).Trim();
                if (part1.Equals("DataFile"))
                {
                    string part2 = line.Substring(firstEqualsIndex + 1).Trim();
                    // A value starting with a quote is assumed to end with one too, so both ends
                    // are cut: "\"x.tif\"" becomes x.tif.
                    if (part2.StartsWith("\"", StringComparison.InvariantCulture))
                    {
                        part2 = part2.Substring(1, part2.Length - 2); //remove the quotes
                    }
                    // Any extension means the header points at a separate raster, which is
                    // rejected. A data file with no extension is accepted.
                    return
                        !Path.GetExtension(part2).Equals(string.Empty, StringComparison.InvariantCultureIgnoreCase);
                }
            }

            return false;
        }
    }
}
