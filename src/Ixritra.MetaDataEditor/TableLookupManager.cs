/*
 * Resolves a lookup table file name to a local path. It first refreshes a per-user cache under the
 * roaming application data folder from the configured lookupDirectory, which may be an FTP
 * location or a file path. The cached copy is preferred; otherwise Pages folders beside the
 * executable, one level up, and under the common files folder are tried in that order.
 */
using System;
using System.Configuration;
using System.IO;
using Ixritra.PELNELIA.Client.Library;
using FTPUtil;


namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Handles retrieval of lookup table files. 
    /// </summary>
    class TableLookupManager
    {
        private static string m_strLocalLookupDirectory;

        public static string GetLookupFilePath(string strLookupFilename)
        {
            string strLookupDir = ConfigurationManager.AppSettings["lookupDirectory"];

            string strLookupFile = string.Empty;
            string strLocalFile = string.Empty;
            // With no cache directory strLocalFile stays empty, which skips the refresh and fails
            // the File.Exists check below.
            if (!string.IsNullOrWhiteSpace(m_strLocalLookupDirectory))
            {
                strLocalFile = Path.Combine(m_strLocalLookupDirectory, strLookupFilename);
            }

            if (!string.IsNullOrWhiteSpace(strLookupDir) && !string.IsNullOrWhiteSpace(strLocalFile))
            {
                if (FTP.PathIsFTP(strLookupDir))
                {
                    // FTP locations are joined with a forward slash rather than Path.Combine.
                    strLookupFile = strLookupDir.Trim() + "/" + strLookupFilename;
                    string strTempFile = string.Empty;
                    if (FTP.FileExists(strLookupFile, ref strTempFile, FTPLogin.Username, FTPLogin.Password))
                    {
                        FTP.DownloadFTPFile(strLookupFile, strLocalFile, FTPLogin.Username, FTPLogin.Password, true);
                    }
                }
                else
                {
                    strLookupFile = Path.Combine(strLookupDir.Trim(), strLookupFilename);
                    if (File.Exists(strLookupFile))
                    {
                        File.Copy(strLookupFile, strLocalFile, true);
                    }
                }
            }

            // A copy from an earlier refresh is still returned when the source is unreachable or
            // lacks the file.
            if (File.Exists(strLocalFile))
            {
                return strLocalFile;
            }

            string strExeDir = Context.ExeDirectory;
            strLookupFile = Path.Combine(strExeDir, "Pages", strLookupFilename);
            if (File.Exists(strLookupFile))
            {
                return strLookupFile;
            }

            strExeDir = Path.GetDirectoryName(strExeDir);
            strLookupFile = Path.Combine(strExeDir, "Pages", strLookupFilename);
            if (File.Exists(strLookupFile))
            {
                return strLookupFile;
            }

            // Last resort, returned without checking that the file exists.
            strLookupFile = Path.Combine(Utilities.Utilities.CommonFilesFolder, "Pages", strLookupFilename);
            return strLookupFile;
        }

        /// <summary>
        /// Runs before the first GetLookupFilePath call, so the cache folder exists before anything
        /// is copied into it.
        /// </summary>
        static TableLookupManager()
        {
            m_strLocalLookupDirectory = string.Empty;
            m_strLocalLookupDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            m_strLocalLookupDirectory = Path.Combine(m_strLocalLookupDirectory, @"Ixritra Inc\Metadata Editor\Lookup");
            if (!Directory.Exists(m_strLocalLookupDirectory))
            {
                Directory.CreateDirectory(m_strLocalLookupDirectory);
            }
        }
    }
}
