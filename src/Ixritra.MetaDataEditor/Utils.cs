/*
 * Helper routines driven by argument objects whose fields carry results back to the caller.
 * GetDatasetType and GetExtents look a file up in FileMappings. GetExtents goes on to open a
 * dataset connector and copy its coordinate system and bounding box, first downloading FTP folders
 * into the temp directory and deleting them afterwards. TranslateText swaps a single placeholder
 * tag for a package or user value. LogError records an exception chain in the Windows event log
 * or, failing that, in a text file.
 */
using System;
using System.DirectoryServices;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using Ixritra.PELNELIA.Client.Library;
using Ixritra.PELNELIA.Client.Library.FileMapping;
using Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector;
using FTPUtil;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Contains utility methods
    /// </summary>
    class Utils
    {
        /// <summary>
        /// RetCode is only ever set to false here. On a match DatasetType is filled and RetCode
        /// keeps whatever the caller put in it.
        /// </summary>
        public static void GetDatasetType(string strFileName, DatasetTypeArgs oArgs)
        {
            var oExtension = FileMappings.Instance.GetMapping(strFileName);

            if (oExtension == null)
            {
                oArgs.RetCode = false;
                return;
            }

            oArgs.DatasetType = oExtension.Type;
        }

        /// <summary>
        /// Get Extents of the geospatial file
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="oArgs"></param>
        public static void GetExtents(string strFileName, ExtentsRetrieveArgs oArgs)
        {
            Extension oExtension = null;

            IDatasetConnector oConnector = null;

            string strOpenFile = "";
            try
            {
                if (FTP.PathIsFTP(strFileName))
                {
                    //Generate temp directory

                    var strFTP = "";
                    var strLastDir = "";
                    // The FTP path is split into a folder location and its last directory name D.
                    // The folder is downloaded to <temp>/D and the dataset is then opened at
                    // <temp>/D/D.
                    FTP.GetFTPAndLastDirectory(strFileName, ref strFTP, ref strLastDir);

                    var ftp = new FTP(strFTP, FTPLogin.Username, FTPLogin.Password);
                    strOpenFile = Path.Combine(Path.GetTempPath(), strLastDir);

                    ftp.DownloadFolder(strFTP, strOpenFile);

                    strOpenFile = Path.Combine(strOpenFile, strLastDir);
                }
                else
                {
                    strOpenFile = strFileName;
                }
                
                // try and find a match.
                oExtension = FileMappings.Instance.GetMapping(strOpenFile);

                // A missing mapping does not return early: RetCode false makes every later step
                // skip, and the finally block still cleans up.
                if (oExtension == null)
                {
                    oArgs.RetCode = false;
                }

                try
                {
                    // an extension mapping was found. now get the connector.
                    if(oArgs.RetCode)
                    {
                        oConnector = FileMappings.Instance.OpenDatasetConnector(oExtension, strOpenFile, true, false,
                            false);
                    }
                        

                    if (oConnector == null)
                        oArgs.RetCode = false;

                    // recieved a connector. get the extents
                    if(oArgs.RetCode)
                    {
                        // A non-zero result from copying the coordinate system marks failure, yet
                        // the extents are still copied.
                        if (oArgs.IPJ.sCopy(oConnector.oCoordinateSystem(string.Empty)) != 0)
                            oArgs.RetCode = false;

                        // oExtents is called once per coordinate, four calls in all.
                        oArgs.Area.dMaxX = oConnector.oExtents(string.Empty).dMaxX;
                        oArgs.Area.dMaxY = oConnector.oExtents(string.Empty).dMaxY;
                        oArgs.Area.dMinX = oConnector.oExtents(string.Empty).dMinX;
                        oArgs.Area.dMinY = oConnector.oExtents(string.Empty).dMinY;
                    }
                }
                catch (Exception ex)
                {
                    oArgs.RetCode = false;
                    // Errors are logged against the caller's file name, not the temporary download
                    // path.
                    Ixritra.PELNELIA.Client.Library.Error.Error.Write(Resources.errorMessages.UNABLE_TO_READ_COORDINATE_SYSTEM, strFileName, ex.Message);
                }
                finally
                {
                    // Disposed on every path once opened, including after an exception.
                    if (oConnector != null)
                    {
                        oConnector.Dispose();
                        oConnector = null;
                    }
                }
            }
            finally
            {
                // Deletes <temp>/D, the whole downloaded folder, and ignores cleanup errors. Local
                // input paths are never deleted.
                if (!string.IsNullOrEmpty(strOpenFile) && FTP.PathIsFTP(strFileName))
                {
                    try
                    {
                        Directory.Delete(Path.GetDirectoryName(strOpenFile), true);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Replaces tags in the text with actual values.
        /// </summary>
        /// <param name="oPackage"></param>
        /// <param name="oArgs"></param>
        public static void TranslateText(DataPackage oPackage, TextTranslateArgs oArgs)
        {
            // With no package, oArgs.Text is left untouched.
            if (oPackage == null)
                return;

            string strText = oArgs.Text;
            // The whole text is compared against each tag, so only text that is exactly one tag is
            // translated. Text with a tag among other words, or an unknown tag, comes back
            // unchanged.
            string strTag = oArgs.Text;
            if (strTag.Equals(@"$(name)"))
            {
                strText = strText.Replace(strTag, oPackage.Name);
            }
            else if (strTag.Equals(@"$(datasetName)"))
            {
                strText = strText.Replace(strTag, Path.GetFileNameWithoutExtension(oPackage.DatasetName));
            }
            else if (strTag.Equals(@"$(extension)"))
            {
                bool bFound = false;
                // Look for match in extensions first.
                for (int i = 0; i < FileMappings.Instance.Extensions.Count; i++)
                {
                    // The first pass only considers entries whose Ext lacks a leading dot, so such
                    // a suffix wins over a dotted one. For roads.tab, an entry "tab" would match
                    // before ".tab".
                    string ext = FileMappings.Instance.Extensions[i].Ext;
                    if (!ext.StartsWith(".") && oPackage.DatasetName.EndsWith(ext, StringComparison.InvariantCultureIgnoreCase))
                    {
                        strText = strText.Replace(@"$(extension)", FileMappings.Instance.Extensions[i].Name);
                        bFound = true;
                        break;
                    }
                }

                // The second pass accepts any entry and is skipped when the first pass matched.
                for (int i = 0; !bFound && i < FileMappings.Instance.Extensions.Count; i++)
                {
                    if (oPackage.DatasetName.EndsWith(FileMappings.Instance.Extensions[i].Ext, StringComparison.InvariantCultureIgnoreCase))
                    {
                        strText = strText.Replace(@"$(extension)", FileMappings.Instance.Extensions[i].Name);
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    // When no mapping matched, the file's own extension is used in upper case with
                    // the dot included, so roads.xyz gives .XYZ.
                    strText = strText.Replace(strTag, Path.GetExtension(oPackage.DatasetName).ToUpper());
                }
            }
            else if (strTag.Equals(@"$(user)"))
            {
                var windowsIdentity = WindowsIdentity.GetCurrent();
                var strUserName = windowsIdentity.Name;
                try
                {
                    var strTempName = strUserName.Replace(@"\", "/");
                    var newUser = new DirectoryEntry("WinNT://" + strTempName);
                    var strFullName = newUser.Properties["FullName"].Value.ToString();
                    if (!string.IsNullOrEmpty(strFullName))
                    {
                        strUserName = strFullName;
                    }
                }
                catch {}

                strText = strText.Replace(strTag, strUserName);
            }

            oArgs.Text = strText;
        }

        #region Logging
        /// <summary>
        /// Logs an exception to a log or event viewer.
        /// </summary>
        /// <remarks>
        /// If logging to the Application event log fails then logging is
        /// performed to a text file in the roaming application data folder under Ixritra Inc\Metadata Editor
        /// </remarks>
        /// <param name="ex">Exception to log.</param>
        /// <param name="show">if set to <c>true</c>, message and log file is shown in a messagebox.</param>
        /// <param name="message">Message to display if show is set to true.</param>
        public static void LogError(Exception ex, Boolean show = false, string message = null)
        {
            Trace.WriteLine(ex.Message);

            // Source is the app domain name, e.g. App.exe, giving a logFile label of Windows Logs:
            // Application/App.exe unless the file fallback replaces it.
            string source = AppDomain.CurrentDomain.FriendlyName;
            string log = "Application";
            string logFile = String.Format("Windows Logs: {0}/{1}", log, source);
            String strMessage = String.Empty;
            // Build the detail information
            while (ex != null)
            {
                // Walks the InnerException chain outermost first, adding one block per exception.
                // Frame 0 gives the file and line where that exception was thrown, when symbols
                // provide them.
                StackTrace oTrace = new StackTrace(ex, true);
                StackFrame oFrame = oTrace.GetFrame(0);

                if (oFrame != null)
                {
                    strMessage += String.Format("Exception on {1} in {2}:\r\n{0}\r\n\r\n",
                        ex.Message, oFrame.GetFileLineNumber(), oFrame.GetFileName());
                }
                else
                {
                    // There is no frame, as for an exception that was never thrown, so the fuller
                    // Source, Message and StackTrace form is used.
                    strMessage += String.Format("Source: {0}\r\nMessage: {1}\r\nStack:\r\n{2}\r\n\r\n", ex.Source, ex.Message, ex.StackTrace);
                }
                ex = ex.InnerException;
            }

            // Attempt to write err message to windows log.
            try
            {
                // Registering a new event source can fail without sufficient rights. Any failure
                // here drops to the file fallback.
                if (!EventLog.SourceExists(source))
                    EventLog.CreateEventSource(source, log);

                EventLog.WriteEntry(source, strMessage, EventLogEntryType.Error);
            }
            // Something went wrong logging to windows log...
            catch (Exception)
            {
                string strAppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                strAppDir = Path.Combine(strAppDir, @"Ixritra Inc\Metadata Editor");
                if (!Directory.Exists(strAppDir))
                {
                    Directory.CreateDirectory(strAppDir);
                }
                // ...so log to file.
                string fileName = String.Format("ErrorLog-{0}-{1}.txt",
                    DateTime.Now.ToString("yyyyMMddHHmmss"),
                    Guid.NewGuid().ToString().Replace("-", String.Empty));
                // A timestamp plus a GUID keeps each log file name distinct. logFile now holds
                // this path for the message box.
                logFile = Path.Combine(strAppDir, fileName);
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(logFile))
                {
                    writer.Write(strMessage);
                }
            }

            // The box names the event log or the file written. An empty or null message shows a
            // generic text.
            if(show)
                MessageBox.Show(String.Format("{0}\r\nDetailed information has been written to {1}", String.IsNullOrEmpty(message) ? "An error occurred" : message, logFile), source, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

    }
}
