using Ixritra.acQuire.SWIG;
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Client.Library.Logging;
using Ixritra.PELNELIA.Client.Library.MetaData;
using Ixritra.PELNELIA.Core.SWIG;
using System;
using System.IO;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Presents an acQuire drillhole query as a drillhole dataset. Collars are imported once into a
    /// cached GDB beside the source file, and the work is delegated to a Drillhole connector on
    /// that cache.
    /// </summary>
    public class acQuireDrillholePoint : DatasetConnector
    {
        #region Constructor
        public acQuireDrillholePoint( String strFileName, String strQualifiers, bool bGenerate )
            : base(strFileName, Extension.DatasetType.acQuirePoint, IDapConnector.DatasetType.Drillhole, strQualifiers)
        {
            String strDatasetName = String.Empty;

            int iDebugLevel = Context.iDebugStack();
            try
            {
                // If the drillhole file doesn't exist, generate it.
                m_strDrillholeFile = String.Format("{0}.cache\\{1}_collar.gdb", strFileName,Path.GetFileNameWithoutExtension(strFileName));
                // bGenerate forces a fresh import even if the cache already exists.
                bool bRegenerate = !File.Exists(m_strDrillholeFile) || bGenerate;
                if (bRegenerate)
                {
                    GenerateDrillhole(strFileName, strQualifiers, ref strDatasetName);
                }
                m_oDrillholeConnector = new Drillhole(m_strDrillholeFile, String.Empty, true);
                
                // Extract drillhole meta data 
                m_oMeta = IMETA.ipCreate();
                // The metadata is copied so this connector owns its own IMETA, separate from the
                // inner connector.
                m_oMeta.sCopy(m_oDrillholeConnector.oMeta(String.Empty));

                // If we've just generated it, OR it's been declared stale (even though it may exist), update the dataset name to reflect
                // what it was in acQuire.
                if (bRegenerate)
                {
                    Util.bSetName(m_oMeta, strDatasetName);

                    // and copy the metadata file too
                    String strXmlFile = m_strFileName + ".xml";
                    // A sidecar metadata file next to the source is copied over the cache's one,
                    // replacing it.
                    if (File.Exists(strXmlFile))
                        File.Copy(strXmlFile, m_strDrillholeFile + ".xml", true);
                }

                if (!bInit())
                    throw new ApplicationException("Failed to initialize acQuire Hole connector");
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

        // Note that we use a "SEL" file to manage how the query is applied.  However,
        //  this file is not really intended for external use and has not been
        //  extensively sanitized for use from external code.
        private void GenerateDrillhole(String strFileName, String strQualifiers, ref String datasetName)
        {
            IDAPACQUIRE acquireConnection = null;
            String selFile = String.Empty;

            try
            {
                // Make derived database name from DASFILE name.
                selFile = Path.ChangeExtension(m_strDrillholeFile, ".sel");

                // Derive the directory name, and make sure it exists.
                String directory = Path.GetDirectoryName(m_strDrillholeFile);
                try
                {
                    // CreateDirectory does nothing if the directory already exists. A permission
                    // failure is rethrown with the process owner named, so the user can act on it.
                    Directory.CreateDirectory(directory);
                }
                catch (UnauthorizedAccessException)
                {
                    // Append an error message that suggests an appropriate solution.
                    throw new ApplicationException(String.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  " +
                        "The directory is used to store a cached copy of the acQuire dataset.", Context.GetProcessOwner(), directory));
                }

                // Create acQuire wrapping object.
                acquireConnection = IDAPACQUIRE.ipCreate(strFileName, selFile, false);

                // Really should not happen.
                if (acquireConnection == null)
                {
                    throw new ApplicationException("Error creating acquire handle");
                }

                // Check to see if imported successfully.
                if (acquireConnection.sImportCollars() == 1)
                {
                    // Report the problem.
                    throw GenerateImportError();
                }

                // The dataset name is read into a fixed 1024-character buffer.
                UTF8RefString utf8DatasetName = new UTF8RefString(String.Empty, 1024);
                acquireConnection.sGetDatasetName(ref utf8DatasetName, utf8DatasetName.Capacity);
                datasetName = utf8DatasetName.ToString(); 
            }
            finally
            {
                // always do this to clear the sel file
                if (acquireConnection != null)
                {
                    // Destroying the handle is what clears the .sel file, so it runs even when the
                    // import fails.
                    acquireConnection.Destroy();
                }
            }
        }

        /// <summary>
        /// Retrieve the last ap error as an exception with its messaage.
        /// </summary>
        /// <returns>An exception with the last ap error</returns>
        private Exception GenerateImportError()
        {
            // Falls back to a generic message when the engine has no queued error.
            if (ISys.sNumErrors(Context.AP) > 0)
            {
                short iSeverity = 0;

                // Create storage for messages.
                UTF8RefString apMessage = new UTF8RefString(String.Empty, 1024);
                UTF8RefString userMessage = new UTF8RefString(String.Empty, 1024);

                // Actually retrieve the error that the DLL give us.
                ISys.sGetErrString(Context.AP, ref apMessage, apMessage.Capacity, ref iSeverity, ref userMessage, userMessage.Capacity);

                // Wrap up user message in an exception class.
                return new ApplicationException(userMessage.ToString());
            }

            // In case we forgot to give the user a useful message.
            return new ApplicationException("Failed to import data from the acQuire database");
        }

        ~acQuireDrillholePoint()
        {
            Dispose();
        }

        public override void Dispose()
        {
            if (m_oDrillholeConnector != null)
            {
                m_oDrillholeConnector.Dispose();
            }

            base.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Return filename associated with key
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public override String FileName(String strKey)
        {
            return m_strDrillholeFile;
        }

        /// <summary>
        /// Always 0, so this connector gives no change detection through its checksum.
        /// </summary>
        public override Int32 iCRC(String strKey)
        {
            // Establish CRC 0
            return 0;
        }

        public override void RenderToBitmap(String strKey, IntPtr oGDIGraphics, Int32 iBitmapWidth, Int32 iBitmapHeight)
        {
            m_oDrillholeConnector.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
        }

        public override bool HasRedirectImage(String strKey)
        {
            return m_oDrillholeConnector.HasRedirectImage(strKey);
        }

        public override bool ProduceRedirectImage(String strKey, out String fileName, out String qualifiers, out Extension.DatasetType fileType)
        {
            return m_oDrillholeConnector.ProduceRedirectImage(strKey, out fileName, out qualifiers, out fileType);
        }

        public override bool bHasCustomData(String strKey)
        {
            return m_oDrillholeConnector.bHasCustomData(strKey);
        }

        public override void GetCustomData(String strKey, IBF oBF)
        {
            m_oDrillholeConnector.GetCustomData(strKey, oBF);
        }

        #endregion

        #region Members

        private String                m_strDrillholeFile = String.Empty;
        private Drillhole             m_oDrillholeConnector;

        #endregion
    }
}
