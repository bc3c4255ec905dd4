using System.IO;
using System;
using Ixritra.SWIG.geoacquire;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Dapserver;
using Ixritra.Dap.Library.MetaData;
using Util = Ixritra.Dap.Library.MetaData.Util;

#region namespace(Ixritra.Dap.Library.FileMapping.DatasetConnector)
namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Open acQuire Point Campaign file
    /// </summary>
    /// <seealso cref="Ixritra.Dap.Library.FileMapping.DatasetConnector.DatasetConnector"/>
    public class acQuirePoint : DatasetConnector
    {
        private HyperXYZ m_oHXYZConnector;
        private string m_strHXYZFile = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="Ixritra.Dap.Library.FileMapping.DatasetConnector.acQuirePoint"/> class.
        /// </summary>
        /// <param name="strFileName">Name of the file.</param>
        /// <param name="strQualifiers">The qualifiers.</param>
        /// <param name="bGenerate">if true acQuire data will be reloaded</param>
        /// <exception cref="System.ApplicationException"></exception>
        public acQuirePoint(string strFileName, string strQualifiers, bool bGenerate)
            : base(strFileName, Extension.DatasetType.acQuirePoint, IDapConnector.DatasetType.dctXYZ, strQualifiers)
        {
            IHXYZ hxyz = null;
            string headerName = string.Empty;
            int iErrStack = Context.iDebugStack();

            try
            {
                // The cache path is the source name plus ".cache\<stem>.hxyz", so "c:\d\a.ddf"
                // caches to "c:\d\a.ddf.cache\a.hxyz". FileName returns this path, not the source.
                m_strHXYZFile = string.Format(@"{0}.{1}", strFileName, "cache\\" + Path.GetFileNameWithoutExtension(strFileName) + ".hxyz");
                // An existing cache is reused unless bGenerate forces a fresh import from the
                // acQuire database.
                bool bReuseCache = File.Exists(m_strHXYZFile) && !bGenerate;
                if (bReuseCache)
                {
                    hxyz = IHXYZ.ipOpen(m_strHXYZFile);
                    if (hxyz == null)
                        throw new ApplicationException("Failed to open HXYZ cache");
                }
                else
                {
                    hxyz = GenerateHXYZ(strFileName, strQualifiers, ref headerName);
                    if (hxyz == null)
                        throw new ApplicationException("Failed to create HXYZ cache");
                }

                m_oHXYZConnector = new HyperXYZ(hxyz, m_strHXYZFile, String.Empty);
                m_oMeta = IMETA.ipCreate();
                m_oMeta.sCopy(m_oHXYZConnector.oMeta(String.Empty));
                // This uses the cache state recorded before GenerateHXYZ could create the file, so
                // it is true whenever a fresh import was made.
                if (!bReuseCache)
                {
                    // The campaign name is known only after a fresh import; a reopened cache keeps
                    // the name already stored in its metadata.
                    Util.bSetName(m_oMeta, headerName);
                    string oldMetaFile = m_strFileName + ".xml";
                    // A sidecar ".xml" beside the source is copied next to the cache so the HXYZ
                    // metadata picks it up; an existing copy is overwritten.
                    if (File.Exists(oldMetaFile))
                        File.Copy(oldMetaFile, m_strHXYZFile + ".xml", true);
                }
                if (!bInit())
                    throw new ApplicationException("Failed to initialize acQuire Point Campaign connector");
            }
            catch
            {
                // Native handles made before the failure are released here before the exception is
                // rethrown to the caller.
                this.Dispose();
                throw;
            }
            finally
            {
                // Always restores the debug stack to the depth recorded on entry, whether
                // construction succeeded or failed.
                Context.DebugUnstack(iErrStack);
            }
        }

        /// <summary>
        /// Generates an HXYZ file to be used as proxy for the requested collar or
        /// point data.
        /// </summary>
        private IHXYZ GenerateHXYZ(string strFileName, string strQualifiers, ref string datasetName)
        {
            IDAPACQUIRE DAPACQ = null;
            IDB hxyzDB = null;
            IVV hxyzChannels = IVV.ipCreate(3, 0);
            IHXYZ hxyz = null;
            string gdb = string.Empty;
            string tempDir = string.Empty;
            string headerTextFile = string.Empty;
            try
            {
                // The temporary database sits in "<stem>.tempcache" beside the source, so
                // "c:\d\a.ddf" gives "c:\d\a.tempcache\a".
                gdb = Path.Combine(Path.GetDirectoryName(strFileName),
                    Path.GetFileNameWithoutExtension(strFileName) + ".tempcache\\" + Path.GetFileNameWithoutExtension(strFileName));
                // The acQuire import requires a ".sel" extension on this path even when it is not
                // a selection.
                gdb = Path.ChangeExtension(gdb, ".sel"); //look, either way the file MUST have .sel extension, even if the file itself is not a selection.
                //acquire database will create another folder in this folder, make sure the folder is created or else acquire won't do it.
                tempDir = Path.GetDirectoryName(gdb);
                // acQuire creates its own subfolder here but does not create this parent, so it
                // must exist first.
                try
                {
                    Directory.CreateDirectory(tempDir);
                }
                catch (UnauthorizedAccessException)
                {
                    throw new ApplicationException(string.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  The directory is used to store a cached copy of the acQuire dataset.",
                        Context.GetProcessOwner(), tempDir));
                }
                DAPACQ = IDAPACQUIRE.ipCreate(strFileName, gdb, false); //the temp output
                if (DAPACQ == null)
                    throw new ApplicationException("Error creating acquire handle");
                // The exact, case-sensitive qualifier "SURFACE" selects surface points; any other
                // value, including empty, imports collars.
                if (string.Compare(strQualifiers, "SURFACE") == 0) // this is the download name for acQuire surface points
                {
                    // Import points under point campaign folder.
                    if (DAPACQ.sImportPoints() == 1)
                        throw GenerateImportError();
                    headerTextFile = "dapacquire_points.gdb";
                }
                else
                {
                    if (DAPACQ.sImportCollars() == 1)
                        throw GenerateImportError();
                    headerTextFile = "dapacquire_collar.gdb";
                }
                //
                // open the database points created
                //
                if (File.Exists(Path.Combine(tempDir, headerTextFile)))
                {
                    // The database is opened read-write with the "SUPER" user and an empty
                    // password.
                    hxyzDB = IDB.ipOpen(Path.Combine(tempDir, headerTextFile), "SUPER", "", DB_MODE.READ_WRITE);
                    if (hxyzDB == null)
                        throw new ApplicationException("Failed to open database");
                    hxyzDB.ListAllChannels(hxyzChannels);
                    try
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(m_strHXYZFile));
                    }
                    catch (UnauthorizedAccessException)
                    {
                        throw new ApplicationException(string.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  The directory is used to store a cached copy of the acQuire dataset.",
                        Context.GetProcessOwner(), Path.GetDirectoryName(m_strHXYZFile)));
                    }
                    hxyz = IHXYZ.ipCreate(m_strHXYZFile, hxyzDB, hxyzChannels);
                    if (hxyz == null)
                        throw new ApplicationException("Failed to create HXYZ cache");
                }
                //
                // get the campaign name
                //
                UTF8RefString sPointCampaignName = new UTF8RefString(string.Empty, 1024);
                DAPACQ.sGetDatasetName(ref sPointCampaignName, sPointCampaignName.Capacity);
                datasetName = sPointCampaignName.ToString(); ;
            }
            finally
            {
                // Cleanup order: the channel list, then the database, then the acQuire handle, and
                // only then the temp folder those handles may still hold open.
                if (hxyzChannels != null)
                {
                    hxyzChannels.Destroy();
                    hxyzChannels.Dispose();
                    hxyzChannels = null;
                }

                if (hxyzDB != null)
                    hxyzDB.Destroy();
                if (DAPACQ != null)
                    DAPACQ.Destroy();

                //
                // cleanup the temporary acquire database created
                //            
                try
                {
                    // Failure to delete the temp folder is ignored so that cleanup never hides the
                    // result or the original exception.
                    if (Directory.Exists(tempDir))
                        Directory.Delete(tempDir, true);
                }
                catch
                {
                }
            }
            return hxyz;
        }

        /// <summary>
        /// The detailed message from the first pending system error is used when there is one,
        /// otherwise a generic import failure.
        /// </summary>
        private Exception GenerateImportError()
        {
            if (ISys.sNumErrors(Context.AP) > 0)
            {
                UTF8RefString sMainMessage = new UTF8RefString(string.Empty, 1024);
                UTF8RefString sDetailedMessage = new UTF8RefString(string.Empty, 1024);
                short iDetailedError = 0;
                ISys.sGetErrString(Context.AP, ref sMainMessage, sMainMessage.Capacity, ref iDetailedError, ref sDetailedMessage, sDetailedMessage.Capacity);
                return new ApplicationException(sDetailedMessage.ToString());
            }
            else
                return new ApplicationException("Failed to import data from the acQuire database");
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="Ixritra.Dap.Library.FileMapping.DatasetConnector.acQuirePoint"/> class.
        /// </summary>
        ~acQuirePoint()
        {
            this.Dispose();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public override void Dispose()
        {
            if (m_oHXYZConnector != null)
                m_oHXYZConnector.Dispose();
            base.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// File name for the requested dataset
        /// </summary>
        /// <param name="strKey">Which file to get. Ignored for now</param>
        /// <returns>The file name for the requested dataset</returns>
        public override string FileName(string strKey)
        {
            return m_strHXYZFile;
        }

        /// <summary>
        /// Return a CRC value for this key
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns>Returns 0 as we are scanning a HXYZ using the other connector</returns>
        public override int iCRC(string strKey)
        {
            return 0;
        }

        /// <summary>
        /// Overloaded to return the bitmap Locaal lot.
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="oGDIGraphics"></param>
        /// <param name="iBitmapWidth"></param>
        /// <param name="iBitmapHeight"></param>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            // The preview is drawn from the cached HXYZ instead of the default name-only
            // rendering.
            m_oHXYZConnector.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
        }


    }
}
#endregion
