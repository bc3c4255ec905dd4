/*
 * Moves a data package between workflow locations when it is submitted or rejected. A package is a
 * main dataset file plus the files and folders beside it that share its base name, and it can live
 * on local directories or on FTP paths. bSubmit and bRejectDataPackage drive bCopyDataPackage.
 * That method works out the source and destination folders from the package status and workflow
 * role, lists the associated files and folders, and hands them to either the local copy helpers or
 * the FTP upload helpers. Each transfer step appends a RestoreFile record to lists owned by the
 * caller, and on failure the caller replays those lists through RestoreFiles and RestoreFolders to
 * reverse the work. Status changes go out through the UpdateDataPackageStatus event, and FTP
 * credentials come from the FTPLogin statics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Resources;
using Ixritra.PELNELIA.Client.Library.FileMapping;
using Ixritra.PELNELIA.Client.Library.Error;

using Ixritra.DAP.API;

using Ixritra.XML.Metadata;
using Ixritra.MetaDataEditor.Mapping;
using Ixritra.MetaDataEditor.Template;
using Ixritra.MetaDataEditor.Properties;
using Ixritra.MetaDataEditor.Resources;
using System.Collections;
using System.Security.Principal;
using System.Text.RegularExpressions;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Holds the user name captured at construction and the form that owns the dialogs it shows.
    /// Every transfer method is an instance or static member working on the DataPackage passed in,
    /// so the class keeps no per-package state between calls.
    /// </summary>
    class DataPackageAction
    {
        /// <summary>
        /// DELETE removes a destination that did not exist before the transfer. MOVE moves the
        /// destination back to its source. COPY copies the destination back over its source, and is
        /// used when the destination already existed.
        /// </summary>
        protected enum RestoreTask { MOVE, COPY, DELETE };
        /// <summary>
        /// One entry in a rollback list, recording what was written and where it came from so
        /// RestoreFiles or RestoreFolders can reverse it.
        /// </summary>
        protected class RestoreFile
        {
            /// <summary>
            /// The path written during the transfer, which is local or remote. Rollback reads from
            /// it or deletes it.
            /// </summary>
            public string m_strDestFileName;
            /// <summary>
            /// The path the data came from, which rollback writes back to. File DELETE records
            /// leave it empty because nothing needs to go back.
            /// </summary>
            public string m_strSrcFileName;
            /// <summary>
            /// Picks the switch branch in RestoreFiles or RestoreFolders.
            /// </summary>
            public RestoreTask m_eTask;

            public RestoreFile(RestoreTask eTask, string strSrcFile, string strDestFile)
            {
                m_eTask = eTask;
                m_strSrcFileName = strSrcFile;
                m_strDestFileName = strDestFile;
            }
        }

        /********************************************************************************
            USED TO TRIGGER UPDATE STATUS
        *********************************************************************************/
        public event UpdateDataPackageStatusHandler UpdateDataPackageStatus;

        /// <summary>
        /// Returns true when there are no subscribers or every handler returns normally. Returns
        /// false only when a handler throws UpdateDataPackageStatusException, which lets a handler
        /// veto the status change and trigger rollback in bSubmitDataPackage or bRejectDataPackage.
        /// Any other exception type propagates to the caller.
        /// </summary>
        protected virtual bool OnUpdateDataPackageStatus(UpdateDataPackageStatusArgs e)
        {
            // Starts true so that an event with no handlers counts as success.
            bool bRetval = true;

            try
            {
                if (UpdateDataPackageStatus != null)
                {
                    UpdateDataPackageStatus(this, e);
                }
            }
            catch (UpdateDataPackageStatusException)
            {
                bRetval = false;
            }

            return bRetval;
        }
        /*******************************************************************************/

        protected System.Windows.Forms.Form m_oBaseForm;

        /// <summary>
        /// The base form is required because the submit, audit and destination dialogs are shown
        /// modally over it.
        /// </summary>
        public DataPackageAction(System.Windows.Forms.Form oBaseForm)
        {
            if (oBaseForm == null)
            {
                throw new ArgumentNullException("oBaseForm");
            }

            m_oBaseForm = oBaseForm;

            // The current Windows account name becomes the default package user in
            // bCopyDataPackage and the argument to Prepare in bSubmitDataPackage.
            WindowsIdentity oIdentity = WindowsIdentity.GetCurrent();
            m_strUserName = oIdentity.Name;
        }

        /// <summary>
        /// Set once in the constructor and read-only afterwards; it may contain a domain separator,
        /// which bCopyDataPackage cleans before using it in paths.
        /// </summary>
        protected string m_strUserName;

        /// <summary>
        /// Loads the package's metadata XML and checks it against the global mapping and control
        /// definitions, writing a MISSING_REQUIRED_VALUE error when the check fails. Nothing is
        /// caught here, so load failures reach the caller; in bSubmitDataPackage they propagate out
        /// to bSubmit's catch.
        /// </summary>
        public bool bVerifyDataPackage(DataPackage oPackage)
        {
            bool bVerified = false;

            string strDatasetName = MetaDataTasks.MakeMetadataFileName(oPackage);

            XmlDocument oXmlDoc = MetaDataTasks.LoadMetadata(strDatasetName);

            bVerified = MetaXml.bVerify(
                oXmlDoc,
                MetadataMapping.Instance.Mappings,
                SingleDataset.Instance.Controls);

            if (!bVerified)
            {
                Error.Write(errorMessages.MISSING_REQUIRED_VALUE,
                    oPackage.Name);
            }

            return bVerified;
        }

        /// <summary>
        /// Moves or copies every associated file and folder of the package to the folder for eDest,
        /// appending rollback records to oFileList and oFolderList as it goes. Returns true on
        /// success, and also when source and destination are the same local folder. Returns false
        /// when the user cancels an overwrite or when any exception occurs; the exception is logged
        /// as DATA_PACKAGE_FILE_COPY_ERROR. Records added before a failure stay in the lists so the
        /// caller can reverse partial work.
        /// </summary>
        protected bool bCopyDataPackage(
            DataPackage oPackage, 
            DataPackage.PackageStatus eDest,
            List<RestoreFile> oFileList,
            List<RestoreFile> oFolderList)
        {
            // Both folders stay empty for statuses with no matching branch below, which leaves an
            // empty source folder.
            string strDestFolder = String.Empty;
            string strSrcFolder = String.Empty;
            bool bRetval = true;

            try
            {
                // Fills the user only when none is set, so a package that was already submitted
                // keeps its original owner's queue folder.
                if (string.IsNullOrEmpty(oPackage.User))
                {
                    oPackage.User = this.m_strUserName;
                }

                string strUser = oPackage.User;
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    strUser = strUser.Replace(c, '_');
                }

                // The client file name without its extension, used below as the per-package folder
                // name. For example, "C:\data\survey.grd" gives "survey".
                string strClientFilename = Path.GetFileNameWithoutExtension(oPackage.ClientFilename);

                // A package not yet submitted still sits in the client's own folder. Rejected and
                // submitted packages sit in a per-user subfolder of the reject queue or the
                // current step's source folder, named after OldDatasetName.
                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted)
                {
                   strSrcFolder = Path.GetDirectoryName(oPackage.ClientFilename);
                }
                else if (oPackage.Status == DataPackage.PackageStatus.Rejected)
                {
                    strSrcFolder = Path.Combine(Path.Combine(
                        oPackage.WorkflowPath.Workflow.RejectQueue,
                        strUser), oPackage.OldDatasetName);
                }
                else if (oPackage.Status == DataPackage.PackageStatus.Submitted)
                {
                    strSrcFolder = Path.Combine(Path.Combine(
                        oPackage.WorkflowPath.Current.SrcFolder,
                        strUser), oPackage.OldDatasetName);
                }

                if (eDest == DataPackage.PackageStatus.Rejected )
                {
                    strDestFolder = Path.Combine(Path.Combine(
                        oPackage.WorkflowPath.Workflow.RejectQueue,
                        strUser), strClientFilename);
                }
                else if (oPackage.WorkflowPath.Current.Type == Ixritra.MetaDataEditor.Workflows.Role.DataAdmin)
                {
                    strDestFolder = Path.Combine(
                        oPackage.WorkflowPath.Current.DestFolder,
                        oPackage.ServerPath);
                }
                else
                {
                    strDestFolder = Path.Combine(Path.Combine(
                        oPackage.WorkflowPath.Current.DestFolder,
                        strUser), strClientFilename);
                }

                // The same-folder and overwrite checks run only for local destinations.
                if (!FTPUtil.FTP.PathIsFTP(strDestFolder))
                {
                    // The comparison ignores case. When the two folders match, nothing is copied
                    // and no rollback records are added.
                    if (String.Compare(strSrcFolder, strDestFolder, true) == 0)
                    {
                        return true;
                    }

                    // Cancelling here returns before anything is created or copied, so the
                    // rollback lists stay unchanged.
                    if (System.IO.File.Exists(Path.Combine(strDestFolder, strClientFilename)))
                    {
                        if (DialogResult.Cancel == MessageBox.Show(
                                string.Format(Questions.DATA_PACKAGE_EXISTS, strClientFilename),
                                Questions.DATA_PACKAGE_EXISTS_TITLE,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question))
                        {
                            return false;
                        }
                    }
                }

                DialogResult ret = DialogResult.None;
                // Prompts for FTP credentials only when the destination is remote and FTPLogin
                // holds no valid login. Closing the dialog with anything but OK throws; the outer
                // catch logs that as a copy error.
                if (FTPUtil.FTP.PathIsFTP(strDestFolder) && !FTPLogin.ValidLogin())
                {
                    FTPLogin f = new FTPLogin(strDestFolder);
                    ret = f.ShowDialog();
                    if(ret != DialogResult.OK)
                    {
                        throw new Exception("Failed to retrieve username/password for FTP.");
                    }
                }

                // Makes sure the destination directory exists. For a remote destination the whole
                // path is created through the FTP client.
                if (FTPUtil.FTP.PathIsFTP(strDestFolder))
                {
                    FTPUtil.FTP ftp = new FTPUtil.FTP(strDestFolder, FTPLogin.Username, FTPLogin.Password);
                    ftp.CreateFullDirectory();
                }
                else if (!System.IO.Directory.Exists(strDestFolder))
                {
                    System.IO.Directory.CreateDirectory(strDestFolder);
                }

                bool bDeleteDownload = false;
                // Keeps the remote source path, because strSrcFolder is switched to the local temp
                // copy below and the remote original is deleted afterwards.
                string strOriginalFTPSrcFolder = strSrcFolder;
                // A remote source is downloaded into a temp folder named after its last directory,
                // so the listing and copy code below can use local DirectoryInfo calls. A leftover
                // temp folder with that name is removed first; any error there, such as the folder
                // not existing, is ignored.
                if (FTPUtil.FTP.PathIsFTP(strSrcFolder))
                {
                    string strFTPSrc = "";
                    string strFTPSrcFolder = "";
                    FTPUtil.FTP.GetFTPAndLastDirectory(strSrcFolder, ref strFTPSrc, ref strFTPSrcFolder);                    
                    FTPUtil.FTP ftp = new FTPUtil.FTP(strFTPSrc, FTPLogin.Username, FTPLogin.Password);

                    string strSrcTempFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), strFTPSrcFolder);
                    try
                    {
                        System.IO.Directory.Delete(strSrcTempFolder, true);
                    }
                    catch { }
                    ftp.DownloadFolder(strSrcFolder, strSrcTempFolder);
                    strSrcFolder = strSrcTempFolder;
                    bDeleteDownload = true;
                }

                DirectoryInfo dirInfo = new DirectoryInfo(strSrcFolder);

                // Looks up the file-type mapping that defines which extensions and folder suffixes
                // belong with the main file.
                Extension extensionInfo = FileMappings.Instance.GetMapping(
                    strClientFilename);

                // With no mapping, a fallback Extension is built from the upper-cased extension of
                // strClientFilename, so the listing helpers always get a non-null extensionInfo.
                if (extensionInfo == null)
                {
                    extensionInfo = new Extension(
                        System.IO.Path.GetExtension(strClientFilename).ToUpper(),
                        String.Empty,
                        "Document",
                        String.Empty,
                        0,
                        true);
                }

                // The file and folder lists hold full paths under strSrcFolder. The copy and
                // upload helpers turn them into relative paths by cutting off that prefix.
                List<string> oSrcFilenameList = GenerateListOfAssociatedFiles(
                    oPackage,
                    strClientFilename,
                    dirInfo,
                    extensionInfo);

                List<string> oSrcFolderList = GenerateListOfAssociatedFolders(
                    oPackage,
                    strClientFilename,
                    dirInfo,
                    extensionInfo);

                //explicit FTP path check to make sure DAP folders are actually updated
                if (FTPUtil.FTP.PathIsFTP(strDestFolder))
                {
                    // Passes ServerPath into the strFTPHost parameter of UploadFilesToFTP; the
                    // body of that method builds its client from strDestFolder and the
                    // credentials.
                    UploadFilesToFTP(oPackage, oFileList, strDestFolder, strSrcFolder, oSrcFilenameList, oPackage.ServerPath, FTPLogin.Username, FTPLogin.Password);
                    UploadFoldersToFTP(oPackage, strSrcFolder, FTPLogin.Username, FTPLogin.Password, oFolderList, oSrcFolderList, strDestFolder);
                }
                else
                {
                    // Local transfers move or copy with rollback records. CopyAssociatedFiles runs
                    // first so the file records are complete before the folders are handled.
                    CopyAssociatedFiles(oPackage, oFileList, strDestFolder, strSrcFolder, oSrcFilenameList);
                    CopyAssociatedFolders(oPackage, oFolderList, strDestFolder, strSrcFolder, oSrcFolderList);
                }
                
                // Cleanup after a successful transfer. Failures here are swallowed, so leftover
                // source files never turn a completed copy into a reported failure.
                try
                {
                    // A not-submitted package's source is the client's own folder and is kept,
                    // unless it is a temp download. Queue sources are removed recursively once
                    // their contents have been transferred.
                    if (oPackage.Status == DataPackage.PackageStatus.Rejected || 
                        oPackage.Status == DataPackage.PackageStatus.Submitted ||
                        bDeleteDownload)
                    {
                        System.IO.Directory.Delete(strSrcFolder, true);
                    }

                    if (bDeleteDownload)
                    {
                        if (oPackage.Status == DataPackage.PackageStatus.Rejected ||
                            oPackage.Status == DataPackage.PackageStatus.Submitted)
                        {
                            // The remote original is deleted only when it was a queue folder
                            // (rejected or submitted status). The temp download was already
                            // removed just above.
                            FTPUtil.FTP.DeleteFTPFolder(strOriginalFTPSrcFolder, FTPLogin.Username, FTPLogin.Password);
                        }
                    }
                }
                catch { }

            }
            catch (Exception ex)
            {
                // Any exception along the way, including a failed FTP login or file IO error, is
                // logged with the package name and ends with false.
                Error.Write(errorMessages.DATA_PACKAGE_FILE_COPY_ERROR,
                    oPackage.Name,
                    ex.Message);
                bRetval = false;
            }

            return bRetval;
        }

        /// <summary>
        /// For each associated folder, builds its destination by replacing the source-folder prefix
        /// with strDestFolder. It then copies or moves the folder and adds a rollback record. For
        /// example, with source "C:\data", the folder "C:\data\survey.grd.idx" gives the relative
        /// path "\survey.grd.idx" and the destination "&lt;dest&gt;\survey.grd.idx".
        /// </summary>
        private void CopyAssociatedFolders(
            DataPackage oPackage,
            List<RestoreFile> oFolderList, 
            string strDestFolder, 
            string strSrcFolder, 
            List<string> oSrcFolderList)
        {
            foreach (string strFolder in oSrcFolderList)
            {
                bool bExists = false;

                // Assumes every listed folder starts with strSrcFolder, which holds because
                // GenerateListOfAssociatedFolders lists only direct children of that folder.
                string strPath = strFolder.Substring(strSrcFolder.Length);
                // Trims the leading backslash, because Path.Combine would otherwise treat the
                // rooted second part as the whole result and drop strDestFolder.
                string strDestinationFolder = Path.Combine(
                    strDestFolder, strPath.TrimStart(new char[] { '\\' }));

                if(System.IO.Directory.Exists(strDestinationFolder))
                {
                    bExists = true;
                }

                // Copies when the package has not been submitted, so the client keeps its own
                // data, or when the destination exists, because CopyFolder replaces it. A new
                // destination for a queued package is moved instead.
                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted ||
                    bExists)
                {
                    CopyFolder(strFolder, strDestinationFolder);
                }
                else
                {
                    System.IO.Directory.Move(strFolder, strDestinationFolder);
                }

                // Clears attributes such as read-only on the destination directory itself.
                System.IO.File.SetAttributes(strDestinationFolder, System.IO.FileAttributes.Normal);

                // A not-submitted folder that was new at the destination gets a DELETE record so
                // rollback can remove it. When it overwrote an existing destination, no record is
                // added.
                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted)
                {
                    if (!bExists)
                    {
                        oFolderList.Add(new RestoreFile(
                            RestoreTask.DELETE,
                            strFolder,
                            strDestinationFolder));
                    }
                }
                else
                {
                    // A queued folder gets a MOVE record when the destination was new and a COPY
                    // record when it replaced an existing one. Either way rollback brings the
                    // destination contents back to strFolder.
                    if (!bExists)
                    {
                        oFolderList.Add(new RestoreFile(
                            RestoreTask.MOVE,
                            strFolder,
                            strDestinationFolder));
                    }
                    else
                    {
                        oFolderList.Add(new RestoreFile(
                            RestoreTask.COPY,
                            strFolder,
                            strDestinationFolder));
                    }

                    // Directory.Delete without the recursive flag removes only an empty directory.
                    // After a Move the source no longer exists, so the exception is swallowed.
                    // After a CopyFolder the non-empty source stays, to be removed by
                    // bCopyDataPackage's recursive cleanup.
                    try
                    {
                        System.IO.Directory.Delete(strFolder);
                    }
                    catch
                    { }
                }            
            }
        }

        /// <summary>
        /// The file counterpart of CopyAssociatedFolders. It maps each file to the same relative
        /// path under strDestFolder, creates missing subfolders, copies or moves the file, and adds
        /// a rollback record. Unlike folders, an existing destination file is copied over only when
        /// it differs in length or last write time.
        /// </summary>
        private static void CopyAssociatedFiles(
            DataPackage oPackage,
            List<RestoreFile> oFileList, 
            string strDestFolder, 
            string strSrcFolder, 
            List<string> oSrcFileList)
        {
            foreach (string strFilename in oSrcFileList)
            {
                bool bExists = false;

                // For example, source folder "C:\data" and file "C:\data\survey.gi" give
                // "\survey.gi", then "<dest>\survey.gi" after trimming.
                string strPath = strFilename.Substring(strSrcFolder.Length);
                string strDestinationFile = Path.Combine(
                    strDestFolder, strPath.TrimStart(new char[] { '\\' }));

                string strDestinationPath = Path.GetDirectoryName(strDestinationFile);

                // Creates any missing destination subfolder before copy or move, since neither
                // call creates directories.
                if (!System.IO.Directory.Exists(strDestinationPath))
                {
                    System.IO.Directory.CreateDirectory(strDestinationPath);
                }

                // Clears read-only on an existing destination so File.Copy with overwrite and the
                // later SetAttributes can proceed.
                if (System.IO.File.Exists(strDestinationFile))
                {
                    bExists = true;
                    System.IO.File.SetAttributes(strDestinationFile, System.IO.FileAttributes.Normal);
                }

                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted ||
                    bExists)
                {
                    //only copy if a file file is newer-->size or time is different
                    bool bCopy = true;
                    // An existing destination with the same length and last write time is left
                    // alone. For example, a 4096-byte file with equal timestamps on both sides is
                    // skipped, while a one-byte difference in size causes a copy.
                    if (bExists)
                    {
                        FileInfo fi1 = new FileInfo(strFilename);
                        FileInfo fi2 = new FileInfo(strDestinationFile);
                        if (fi1.Length == fi2.Length && fi1.LastWriteTime == fi2.LastWriteTime)
                        {
                            bCopy = false;
                        }   
                    }

                    if (bCopy)
                    {
                        System.IO.File.Copy(strFilename, strDestinationFile, true);
                    }
                }
                else
                {
                    // File.Move throws if the destination exists, but this branch runs only when
                    // bExists is false.
                    System.IO.File.Move(strFilename, strDestinationFile);
                }

                System.IO.File.SetAttributes(strDestinationFile, System.IO.FileAttributes.Normal);

                // A not-submitted file gets a DELETE record with an empty source when it was new.
                // The copy left the client's file in place, so rollback only has to remove the
                // destination.
                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted)
                {
                    if (!bExists)
                    {
                        oFileList.Add(new RestoreFile(
                            RestoreTask.DELETE,
                            String.Empty,
                            strDestinationFile));
                    }
                }
                else
                {
                    // MOVE and COPY records both send the destination back to strFilename. COPY is
                    // used when the destination already existed before this transfer.
                    if (!bExists)
                    {
                        oFileList.Add(new RestoreFile(
                            RestoreTask.MOVE,
                            strFilename,
                            strDestinationFile));
                    }
                    else
                    {
                        oFileList.Add(new RestoreFile(
                            RestoreTask.COPY,
                            strFilename,
                            strDestinationFile));
                    }

                    // After a Move the source is gone and File.Delete does nothing. After a copy
                    // over an existing file, this removes the queued source, so queued packages
                    // always leave their source folder.
                    try
                    {
                        System.IO.File.Delete(strFilename);
                    }
                    catch
                    { }
                }
            }
        }
        
        /// <summary>
        /// FTP version of CopyAssociatedFiles. Each file is uploaded to its relative path under
        /// strDestFolder, and restore records use its full remote path as the destination.
        /// </summary>
        private static void UploadFilesToFTP(
            DataPackage oPackage,
            List<RestoreFile> oFileList, 
            string strDestFolder, 
            string strSrcFolder, 
            List<string> oSrcFileList,
            string strFTPHost,
            string strFTPUsername,
            string strFTPPassword)
        {
            // The client is rooted at the destination folder, and each file is addressed by its
            // relative path under it.
            FTPUtil.FTP ftp = new FTPUtil.FTP(strDestFolder, strFTPUsername, strFTPPassword);

            foreach (string strFilename in oSrcFileList)
            {
                bool bExists = false;

                // Trims both slash kinds from the ends of the relative path. For example,
                // "\sub\survey.gi" becomes "sub\survey.gi".
                string strPath = strFilename.Substring(strSrcFolder.Length);
                string strDestinationFile = strPath.Trim(new char[] { '\\', '/' });
                string strDestinationPath = strDestinationFile;

                // Ensures the remote destination directory exists, then starts a fresh client on
                // the same folder for the existence check and upload that follow.
                ftp.CreateFullDirectory();
                ftp = new FTPUtil.FTP(strDestFolder, strFTPUsername, strFTPPassword);

                string strRemoteDate = String.Empty;
                // An existing remote file decides the record type below, as in the local helper.
                if (ftp.FileExists(strDestinationFile, ref strRemoteDate))
                {
                    bExists = true;
                }

                // Both branches upload. The branch for a queued package going to a new remote file
                // also deletes the local source straight away.
                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted ||
                    bExists)
                {
                    bool bCopy = true;

                    if (bCopy)
                    {
                        ftp.Upload(strDestinationFile, strFilename);
                    }
                }
                else
                {
                    ftp.Upload(strDestinationFile, strFilename);
                    File.Delete(strFilename);
                }

                // Rollback records store the full remote destination, so RestoreFiles sees a
                // remote path and uses the FTP download, copy or delete calls.
                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted)
                {
                    if (!bExists)
                    {
                        oFileList.Add(new RestoreFile(
                            RestoreTask.DELETE,
                            String.Empty,
                            Path.Combine(strDestFolder, strDestinationFile)));
                    }
                }
                else
                {
                    if (!bExists)
                    {
                        oFileList.Add(new RestoreFile(
                            RestoreTask.MOVE,
                            strFilename,
                            Path.Combine(strDestFolder, strDestinationFile)));
                    }
                    else
                    {
                        oFileList.Add(new RestoreFile(
                            RestoreTask.COPY,
                            strFilename,
                            Path.Combine(strDestFolder, strDestinationFile)));
                    }

                    // A second delete of the local source. It covers the branch that uploaded over
                    // an existing remote file; for the other branch the file is already gone.
                    try
                    {
                        System.IO.File.Delete(strFilename);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// The FTP counterpart of CopyAssociatedFolders. Each associated folder is uploaded as a
        /// whole tree to its relative path under strDestFolder.
        /// </summary>
        private void UploadFoldersToFTP(
            DataPackage oPackage,
            string strSrcFolder,
            string strFTPUsername,
            string strFTPPassword,
            List<RestoreFile> oFolderList,
            List<string> oSrcFolderList,
            string strDestFolder)
        {
            FTPUtil.FTP ftp = new FTPUtil.FTP(strDestFolder, strFTPUsername, strFTPPassword);
            foreach (string strFolder in oSrcFolderList)
            {
                // Relative path with only leading backslashes removed, used as the remote folder
                // name under strDestFolder.
                string strPath = strFolder.Substring(strSrcFolder.Length);
                string strDestinationFolder = strPath.TrimStart(new char[] { '\\' });

                bool bExists = false;

                // The existence check decides whether a not-submitted folder is uploaded at all.
                if (ftp.DirectoryExists(strDestinationFolder))
                {
                    bExists = true;
                }

                string strDownloadFolder = "";
                // A remote source folder is first downloaded to a temp folder named after its last
                // path part, so UploadFolder always reads from local disk.
                if (FTPUtil.FTP.PathIsFTP(strFolder))
                {
                    strDownloadFolder = Path.Combine(Path.GetTempPath(), Path.GetFileName(strFolder));
                    ftp.DownloadFolder(strFolder, strDownloadFolder);
                }
                else
                {
                    strDownloadFolder = strFolder;
                }

                // A not-submitted folder is uploaded only when the remote folder is missing, so an
                // existing remote copy is never overwritten from the client side.
                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted)
                {
                    if (!bExists)
                    {
                        ftp.UploadFolder(strDestinationFolder, strDownloadFolder);
                    }
                }
                else
                {
                    // A queued folder is always uploaded. The local folder is then removed, which
                    // succeeds only when it is empty because the call is not recursive; a remote
                    // source tree is also deleted. Failures in this cleanup are ignored.
                    ftp.UploadFolder(strDestinationFolder, strDownloadFolder);
                    try
                    {
                        Directory.Delete(strDownloadFolder);
                        if (FTPUtil.FTP.PathIsFTP(strFolder))
                        {
                            ftp.DeleteDirectoryTree(strFolder);
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Returns full paths of files in oDirInfo whose names start with "&lt;base&gt;.", where
        /// base is strFileName with one more extension removed. For example, "survey" gives the
        /// pattern "survey.*", which matches survey.grd, survey.gi and survey.grd.xml. For queued
        /// packages every match is taken. For a not-submitted package, files that belong to some
        /// other dataset in the client's folder are filtered out.
        /// </summary>
        private List<string> GenerateListOfAssociatedFiles(
            DataPackage oPackage,
            string strFileName, 
            DirectoryInfo oDirInfo, 
            Extension extensionInfo)
        {
            List<string> oSrcFilenameList = new List<string>();

            // SortedList.Add throws ArgumentException on a duplicate key, so a mapping listing the
            // same associated extension twice makes the whole copy fail.
            SortedList<string, ExcludedExtension> dataAssociateInfo = new SortedList<string, ExcludedExtension>();
            foreach (ExcludedExtension dataAssociation in extensionInfo.AssociatedExtensions)
            {
                dataAssociateInfo.Add(dataAssociation.Extension, dataAssociation);
            }

            // The global table of associated extensions, each with the primary extensions that own
            // it, used to detect files belonging to another dataset.
            SortedList<string, ExcludedExtension> listOfAssociatedExtensions = FileMappings.Instance.ExcludedExtensions;

            // Only not-submitted packages are filtered, because queue folders already hold just
            // this package.
            foreach (FileInfo oSrcFileInfo in oDirInfo.GetFiles(Path.GetFileNameWithoutExtension(strFileName) + ".*"))
            {
                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted)
                {
                    string strExtension = oSrcFileInfo.Extension.ToUpper();

                    // A file is skipped when four things hold: it is not the primary type, it is
                    // not one of the primary's associated extensions, and it is not a double
                    // extension on the dataset type; and it belongs elsewhere, by having its own
                    // metadata XML, being a primary type itself, being an associated file of
                    // another existing primary, or having a primary inner extension. For example,
                    // survey.tif with its own survey.tif.xml is skipped when the package is
                    // survey.grd.
                    if (strExtension != extensionInfo.Ext
                    && !IsAssociatedExtension(strExtension, dataAssociateInfo)
                    && !IsDoubleExtensionOfDatasetPackageType(oSrcFileInfo, Path.GetExtension(strFileName))
                    && (HasOwnXmlFile(oSrcFileInfo, oPackage)
                        || IsPrimaryExtension(strExtension)
                        || IsAssociatedExtensionOfAnotherPrimaryExtension(oSrcFileInfo, strExtension, listOfAssociatedExtensions, extensionInfo, oPackage)
                        || IsDoubleExtensionAndFirstExtensionIsPrimaryExtension(oSrcFileInfo)))
                    {
                        continue;
                    }

                }

                // Keeps the list free of duplicates, so the same file is never transferred or
                // recorded twice.
                if (!oSrcFilenameList.Contains(oSrcFileInfo.FullName))
                        oSrcFilenameList.Add(oSrcFileInfo.FullName);
            }

            // Collar databases also carry sibling .gdb databases with different suffixes, which
            // the "<base>.*" pattern above cannot match.
            if (IsDrillhole(strFileName))
            {
                AddDrillholeAssociatesFullName(oSrcFilenameList, strFileName, oDirInfo);
            }

            return oSrcFilenameList;
        }

        /// <summary>
        /// True when the name ends in "_collar.gdb", ignoring case. For example, "Holes_COLLAR.gdb"
        /// matches and "holes_collar.gdb.xml" does not.
        /// </summary>
        private bool IsDrillhole(string fileName)
        {
            return Regex.IsMatch(fileName, @"_collar\.gdb$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Appends to associateList without checking for duplicates. For example,
        /// "holes_collar.gdb" gives prefix "holes", so "holes_assay.gdb" is added, "holes_a.b.gdb"
        /// is rejected by the no-dot rule, and "holes_collar.gdb" is rejected by the second
        /// pattern.
        /// </summary>
        private void AddDrillholeAssociatesFullName(List<string> associateList, string fileName, DirectoryInfo di)
        {
            // The pattern matches "<prefix>_<part>.gdb" names sharing the collar database's
            // prefix, with no dot in the part. The collar
            // pattern stops the main database from being added twice by this loop.
            string pattern1 = "^" + Regex.Escape(Regex.Replace(Path.GetFileName(fileName), @"_collar\.gdb$", String.Empty, RegexOptions.IgnoreCase)) + @"_[^\.]*\.gdb$";
            // Stops the collar database from being added a second time, since the first pattern
            // matches it as well.
            string pattern2 = @"_collar\.gdb$";

            foreach(FileInfo fi in di.GetFiles("*.gdb"))
            {
                if(Regex.IsMatch(fi.Name, pattern1, RegexOptions.IgnoreCase) && 
                    !Regex.IsMatch(fi.Name, pattern2, RegexOptions.IgnoreCase)
                    )
                {
                    associateList.Add(fi.FullName);
                }
            }
        }

        /// <summary>
        /// Returns full paths of subfolders named "&lt;base&gt;.*" that belong to the package. A
        /// folder belongs when its extension is one of the mapping's associated directory suffixes,
        /// or when its inner extension equals the primary extension. Only not-submitted packages
        /// are evaluated; for any other status bAssociated stays false and the list comes back
        /// empty.
        /// </summary>
        private static List<string> GenerateListOfAssociatedFolders(
            DataPackage oPackage,
            string strFileName, 
            DirectoryInfo oDirInfo, 
            Extension extensionInfo)
        {
            List<string> oSrcFolderList = new List<string>();

            SortedList<string, ExcludedExtension> dataFolderAssociateInfo = new SortedList<string, ExcludedExtension>();
            foreach (ExcludedExtension dataFolderAssociation in extensionInfo.AssociatedDirectories)
            {
                // As with files, a duplicate suffix in the mapping makes SortedList.Add throw.
                dataFolderAssociateInfo.Add(dataFolderAssociation.Extension, dataFolderAssociation);
            }

            foreach (DirectoryInfo oSrcDirInfo in oDirInfo.GetDirectories(
                Path.GetFileNameWithoutExtension(strFileName) + ".*"))
            {
                bool bAssociated = false;

                if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted)
                {
                    string strExtension = oSrcDirInfo.Extension.ToUpper();

                    // For example, folder "survey.IDX" counts when ".IDX" is among the mapping's
                    // associated directories.
                    if (dataFolderAssociateInfo.ContainsKey(strExtension))
                    {
                        bAssociated = true;
                    }

                    if (!bAssociated)
                    {
                        // For example, folder "survey.grd.cache" has the inner extension ".GRD".
                        // It counts when the package's primary extension is ".GRD", compared
                        // without regard to case.
                        string strFolderDataset = Path.GetFileNameWithoutExtension(oSrcDirInfo.Name);
                        string strFolderSubDataset = Path.GetExtension(strFolderDataset).ToUpper();

                        if (String.Compare(strFolderSubDataset, extensionInfo.Ext, true) == 0)
                        {
                            bAssociated = true;
                        }
                    }
                }

                if (bAssociated)
                {
                    if (!oSrcFolderList.Contains(oSrcDirInfo.FullName))
                        oSrcFolderList.Add(oSrcDirInfo.FullName);
                }
            }

            return oSrcFolderList;
        }

        /// <summary>
        /// Makes destFolder an exact copy of folder: any existing destFolder is deleted recursively
        /// first, then files are copied and subfolders are handled by recursion. Because of that
        /// first delete, anything in destFolder that is absent from folder is lost.
        /// </summary>
        private void CopyFolder(string folder, string destFolder)
        {
            if (System.IO.Directory.Exists(destFolder))
            {
                System.IO.Directory.Delete(destFolder, true);
            }

            System.IO.Directory.CreateDirectory(destFolder);

            // Get the file list, and make a copy of each file or folder
            string[] filenames = System.IO.Directory.GetFiles(folder);
            foreach (string strFile in filenames)
            {
                string strName = Path.GetFileName(strFile);
                string strDest = Path.Combine(destFolder, strName);
                System.IO.File.Copy(strFile, strDest, true);
            }

            string[] folderList = System.IO.Directory.GetDirectories(folder);
            foreach (string strFolderName in folderList)
            {
                string strName = Path.GetFileName(strFolderName);
                string strDest = Path.Combine(destFolder, strName);

                // GetDirectories returns full paths, and Path.Combine returns its second argument
                // when that is rooted, so strPath is simply strFolderName.
                string strPath = Path.Combine(folder, strFolderName);
                CopyFolder(strPath, strDest);
            }
        }

        /// <summary>
        /// True when the name has a second-level extension equal to datasetExtension, ignoring
        /// case. For example, "survey.grd.gi" has the inner ".GRD", which matches ".grd". A name
        /// with a single extension has an empty inner extension and gives false.
        /// </summary>
        private bool IsDoubleExtensionOfDatasetPackageType(FileInfo oFileInfo, string datasetExtension)
        {
            string strDataset = Path.GetFileNameWithoutExtension(oFileInfo.Name);
            string strDatasetExt = Path.GetExtension(strDataset).ToUpper();

            return !String.IsNullOrWhiteSpace(strDatasetExt) && strDatasetExt.Equals(datasetExtension, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True when the inner extension, in lower case, is a key in the primary-extension table.
        /// For example, "other.tif.aux" gives ".tif". A single-extension name gives false.
        /// </summary>
        private bool IsDoubleExtensionAndFirstExtensionIsPrimaryExtension(FileInfo oFileInfo)
        {
            string strDataset = Path.GetFileNameWithoutExtension(oFileInfo.Name);
            string strDatasetExt = Path.GetExtension(strDataset).ToLower();

            return !String.IsNullOrEmpty(strDatasetExt) && FileMappings.Instance.SortedExtensions.ContainsKey(strDatasetExt);
        }

        /// <summary>
        /// A direct lookup in the primary-extension table, with no handling of wildcards.
        /// </summary>
        private bool IsPrimaryExtension(string extension)
        {
            return FileMappings.Instance.SortedExtensions.ContainsKey(extension);
        }

        /// <summary>
        /// Returns true when the file's extension is an associated extension of some other primary
        /// type and a sibling file with that primary extension exists, which means the file belongs
        /// to that other dataset. For example, take ".GI" owned by [".GRD", ".TIF"] and a package
        /// of type ".TIF". The file survey.gi gives true when survey.GRD exists. If the package
        /// were ".GRD", the loop would hit its own type first and stop.
        /// </summary>
        private bool IsAssociatedExtensionOfAnotherPrimaryExtension(FileInfo oFileInfo, string extension, SortedList<string, ExcludedExtension> listOfAssociatedExtensions, Extension datasetExtension, DataPackage oPackage)
        {
            //check if extension is associated with another primary extension
            //remove the extension if found
            foreach (KeyValuePair<string, ExcludedExtension> assoc in listOfAssociatedExtensions)
            {
                bool bFoundMatch = false;

                // A key ending in "*" is a prefix pattern, matched with a case-sensitive
                // StartsWith against the upper-cased extension. Other keys must match exactly,
                // ignoring case.
                if (assoc.Key.EndsWith("*"))
                {
                    if (extension.StartsWith(assoc.Key.TrimEnd(new[] { '*' })))
                    {
                        bFoundMatch = true;
                    }
                }
                else if (assoc.Key.Equals(extension, StringComparison.InvariantCultureIgnoreCase))
                {
                    bFoundMatch = true;
                }

                if (bFoundMatch)
                {
                    foreach (KeyValuePair<string, Extension> anotherPrimaryExtensions in assoc.Value.ExtensionList)
                    {
                        // Reaching the package's own primary ends the search for this entry, so
                        // owners listed after it are never checked. The outer loop then moves on
                        // to the next associated entry.
                        if (anotherPrimaryExtensions.Key.Equals(datasetExtension.Ext, StringComparison.InvariantCultureIgnoreCase))
                        {
                            break;
                        }

                        // Swaps the file's last extension for the other primary type and checks
                        // whether that dataset file exists next to it.
                        string anotherPrimaryFile = Path.ChangeExtension(oFileInfo.FullName, anotherPrimaryExtensions.Key);
                        if (File.Exists(anotherPrimaryFile))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when "&lt;full name&gt;.xml" exists next to the file and is not the package's own
        /// metadata file, which is compared by name ignoring case. For example, survey.tif with
        /// survey.tif.xml marks survey.tif as a separate dataset.
        /// </summary>
        private bool HasOwnXmlFile(FileInfo oFileInfo, DataPackage oPackage)
        {
            string metaDataFile = oFileInfo.FullName + ".xml";
            string remoteMetaDataFile = Path.GetFileName(metaDataFile);
            return String.Compare(remoteMetaDataFile, oPackage.Filename, true) != 0 && File.Exists(metaDataFile);
        }

        /// <summary>
        /// Uses the same matching rule as IsAssociatedExtensionOfAnotherPrimaryExtension. A key
        /// ".G*" matches ".GI" and ".GRD" by case-sensitive prefix; any other key must match
        /// exactly, ignoring case. An empty table gives false.
        /// </summary>
        private bool IsAssociatedExtension(string extension, SortedList<string, ExcludedExtension> associatedExtensions)
        {
            foreach (KeyValuePair<string, ExcludedExtension> exclude in associatedExtensions)
            {
                if (exclude.Key.EndsWith("*"))
                {
                    if (extension.StartsWith(exclude.Key.TrimEnd(new[] { '*' })))
                    {
                        return true;
                    }
                }
                else if (exclude.Key.Equals(extension, StringComparison.InvariantCultureIgnoreCase))
                {
                
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Replays rollback records in the order they were added. Every record has its own try, so
        /// one failed step does not stop the rest. Remote paths are handled with the FTPLogin
        /// credentials, so this relies on the login made during the transfer.
        /// </summary>
        protected void RestoreFiles(List<RestoreFile> oFileList)
        {
            foreach (RestoreFile oStoredFile in oFileList)
            {
                switch (oStoredFile.m_eTask)
                {
                    // Removes a file that the transfer created. Local File.Delete does nothing
                    // when the file is already gone.
                    case RestoreTask.DELETE:
                        try
                        {
                            if (FTPUtil.FTP.PathIsFTP(oStoredFile.m_strDestFileName))
                            {
                                FTPUtil.FTP.DeleteFTPFile(oStoredFile.m_strDestFileName,
                                    FTPLogin.Username, FTPLogin.Password);
                            }
                            else
                            {
                                System.IO.File.Delete(oStoredFile.m_strDestFileName);
                            }
                        }
                        catch { }
                        break;

                    // Brings the destination back to the source. A remote destination is
                    // downloaded when the source is local and copied server-to-server when the
                    // source is remote, passing true where the COPY branch passes false. A local
                    // destination is moved after recreating the source folder; File.Move throws,
                    // and is swallowed, if the source file exists again.
                    case RestoreTask.MOVE:
                        try
                        {
                            if (FTPUtil.FTP.PathIsFTP(oStoredFile.m_strDestFileName))
                            {
                                if (!FTPUtil.FTP.PathIsFTP(oStoredFile.m_strSrcFileName))
                                {
                                  FTPUtil.FTP.DownloadFTPFile(oStoredFile.m_strDestFileName,
                                    oStoredFile.m_strSrcFileName,
                                    FTPLogin.Username, FTPLogin.Password, false);
                                }
                                else
                                {
                                    FTPUtil.FTP.CopyFTPFileToFTP(oStoredFile.m_strDestFileName,
                                        oStoredFile.m_strSrcFileName,
                                        FTPLogin.Username, FTPLogin.Password,
                                        true);
                                }
                            }
                            else
                            {
                                string strDestFolder = System.IO.Path.GetDirectoryName(
                                    oStoredFile.m_strSrcFileName);

                                if (!System.IO.Directory.Exists(strDestFolder))
                                {
                                    System.IO.Directory.CreateDirectory(strDestFolder);
                                }

                                System.IO.File.Move(oStoredFile.m_strDestFileName,
                                    oStoredFile.m_strSrcFileName);
                            }
                        }
                        catch { }
                        break;

                    // Same routing as MOVE, but a local file is copied back with overwrite, so the
                    // destination stays and the source is replaced.
                    case RestoreTask.COPY:
                        try
                        {
                            if (FTPUtil.FTP.PathIsFTP(oStoredFile.m_strDestFileName))
                            {
                                if (!FTPUtil.FTP.PathIsFTP(oStoredFile.m_strSrcFileName))
                                {
                                    FTPUtil.FTP.DownloadFTPFile(oStoredFile.m_strDestFileName,
                                    oStoredFile.m_strSrcFileName,
                                    FTPLogin.Username, FTPLogin.Password, false);
                                }
                                else
                                {
                                    FTPUtil.FTP.CopyFTPFileToFTP(
                                        oStoredFile.m_strDestFileName,
                                        oStoredFile.m_strSrcFileName,
                                        FTPLogin.Username, FTPLogin.Password, 
                                        false);
                                }
                            }
                            else
                            {
                                string strDestFolder = System.IO.Path.GetDirectoryName(
                                    oStoredFile.m_strSrcFileName);

                                if (!System.IO.Directory.Exists(strDestFolder))
                                {
                                    System.IO.Directory.CreateDirectory(strDestFolder);
                                }

                                System.IO.File.Copy(
                                    oStoredFile.m_strDestFileName,
                                    oStoredFile.m_strSrcFileName, true);
                            }
                        }
                        catch { }
                        break;
                }
            }
        }

        /// <summary>
        /// The folder counterpart of RestoreFiles, with the same order, the same per-record error
        /// swallowing and the same remote or local routing.
        /// </summary>
        protected void RestoreFolders(List<RestoreFile> oFolderList)
        {
            foreach (RestoreFile oStoredFile in oFolderList)
            {
                switch (oStoredFile.m_eTask)
                {
                    // Removes a folder the transfer created; the local Directory.Delete call is
                    // not recursive.
                    case RestoreTask.DELETE:
                        try
                        {
                            if (FTPUtil.FTP.PathIsFTP(oStoredFile.m_strDestFileName))
                            {
                                FTPUtil.FTP.DeleteFTPFolder(oStoredFile.m_strDestFileName, 
                                    FTPLogin.Username, FTPLogin.Password);
                            }
                            else
                            {
                                System.IO.Directory.Delete(oStoredFile.m_strDestFileName);
                            }
                        }
                        catch { }
                        break;

                    // Moves the destination folder back to its source. Locally, the parent of the
                    // source is recreated first, and Directory.Move fails, silently, if the source
                    // folder exists.
                    case RestoreTask.MOVE:
                        try
                        {
                            if (FTPUtil.FTP.PathIsFTP(oStoredFile.m_strDestFileName))
                            {
                                if (!FTPUtil.FTP.PathIsFTP(oStoredFile.m_strSrcFileName))
                                {
                                    FTPUtil.FTP.DownloadFTPFolder(
                                    oStoredFile.m_strDestFileName, 
                                    oStoredFile.m_strSrcFileName,
                                    FTPLogin.Username,
                                    FTPLogin.Password);
                                }
                                else
                                {
                                    FTPUtil.FTP.CopyFTPFolderToFTP(
                                        oStoredFile.m_strDestFileName,
                                        oStoredFile.m_strSrcFileName,
                                        FTPLogin.Username,
                                        FTPLogin.Password,
                                        true);
                                }
                            }
                            else
                            {
                                string strDestFolder = System.IO.Path.GetDirectoryName(
                                    oStoredFile.m_strSrcFileName);

                                if (!System.IO.Directory.Exists(strDestFolder))
                                {
                                    System.IO.Directory.CreateDirectory(strDestFolder);
                                }

                                System.IO.Directory.Move(
                                    oStoredFile.m_strDestFileName,
                                    oStoredFile.m_strSrcFileName);
                            }
                        }
                        catch { }
                        break;

                    // A local COPY goes through CopyFolder, which wipes the source folder and then
                    // fills it from the destination.
                    case RestoreTask.COPY:
                        try
                        {
                            if (FTPUtil.FTP.PathIsFTP(oStoredFile.m_strDestFileName))
                            {
                                if (!FTPUtil.FTP.PathIsFTP(oStoredFile.m_strSrcFileName))
                                {
                                    FTPUtil.FTP.DownloadFTPFolder(
                                    oStoredFile.m_strDestFileName, 
                                    oStoredFile.m_strSrcFileName,
                                    FTPLogin.Username, FTPLogin.Password);
                                }
                                else
                                {
                                    FTPUtil.FTP.CopyFTPFolderToFTP(
                                        oStoredFile.m_strDestFileName,
                                        oStoredFile.m_strSrcFileName,
                                        FTPLogin.Username, FTPLogin.Password,
                                        false);
                                }
                            }
                            else
                            {
                                CopyFolder(
                                    oStoredFile.m_strDestFileName,
                                    oStoredFile.m_strSrcFileName);
                            }
                        }
                        catch { }
                        break;
                }
            }
        }

        /// <summary>
        /// Submits one package from the UI. For a DataAdmin step it first asks for the destination
        /// and the audit details, and writes the audit to the metadata before anything is copied.
        /// It then runs bSubmitDataPackage under a progress indicator and shows a completion
        /// message on success. Cancelling either dialog returns false quietly. Exceptions from the
        /// submit are turned into false, while errors from the audit save propagate out of this
        /// method.
        /// </summary>
        public bool bSubmit(DataPackage oPackage)
        {
            // The debug-stack token is released in the finally block below, which pairs it with
            // DebugUnstack on every path.
            int iDebug = Ixritra.PELNELIA.Client.Library.Context.iDebugStack();
            bool bProgress = false;
            bool bRetval = true;

            if (oPackage.WorkflowPath.Current.Type == Workflows.Role.DataAdmin)
            {
                bRetval = bSelectDataPackageDestination(oPackage, false);

                if (bRetval)
                {
                    AuditLogForm auditLogFormDlg = new AuditLogForm(oPackage, false);

                    // Cancelling the audit dialog leaves the package untouched, since the copy has
                    // not started yet.
                    if (DialogResult.Cancel == auditLogFormDlg.ShowDialog(this.m_oBaseForm))
                    {
                        bRetval = false;
                    }
                    else
                    {
                        oPackage.AuditNotes = auditLogFormDlg.Notes;
                        oPackage.AuditRevisedBy = auditLogFormDlg.RevisedBy;
                        oPackage.AuditRevisionDate = auditLogFormDlg.RevsionDate;

                        // Runs before the transfer, so the copied metadata already carries the new
                        // audit log.
                        SaveAuditLogInfoToXML(oPackage);
                    }
                }
            }

            if (bRetval)
            {
                try
                {
                    Ixritra.PELNELIA.Client.Library.Context.ProgName(
                    String.Format("Submitting data package \"{0}\"", oPackage.Name),
                    iDebug, Ixritra.Engine.Core.SWIG.ISys.SYS_PROG.SYS_PROG_SEMI_ON);

                    Ixritra.PELNELIA.Client.Library.Context.Progress(true);
                    // Set only after Progress(true) succeeds, so the finally block switches
                    // progress off only when it was switched on.
                    bProgress = true;

                    bRetval = bSubmitDataPackage(oPackage);
                }
                catch
                {
                    bRetval = false;
                }
                finally
                {
                    if (bProgress)
                    {
                        Ixritra.PELNELIA.Client.Library.Context.Progress(false);
                    }

                    Ixritra.PELNELIA.Client.Library.Context.DebugUnstack(iDebug);
                }
            }

            if (bRetval)
            {
            MessageBox.Show(this.m_oBaseForm, Questions.DATA_PACKAGE_SUBMIT_COMPLETE,
                Questions.DATA_PACKAGE_SUBMIT_COMPLETE_TITLE,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
            }

            return bRetval;
        }
        
        /// <summary>
        /// Verifies, prepares and copies the package to the submitted location, then fires the
        /// status event and cleans up. The order matters: Prepare comes before bCopyDataPackage,
        /// and the status event fires only after the copy succeeds. On any failure after
        /// verification, the recorded files and folders are restored and the package is reverted.
        /// Returns false when verification fails, a step fails, or a handler vetoes the status
        /// change.
        /// </summary>
        public bool bSubmitDataPackage(DataPackage oPackage)
        {
            bool bRetval = true;

            Workflows.Role eRole = oPackage.WorkflowPath.Current.Type;

            List<RestoreFile> oFileList = new List<RestoreFile>();
            List<RestoreFile> oFolderList = new List<RestoreFile>();

            // Paired with DebugUnstack in the outer finally, which also runs when verification
            // fails and the method returns early.
            int iDebug = Ixritra.PELNELIA.Client.Library.Context.iDebugStack();
            
            try
            {
                Ixritra.PELNELIA.Client.Library.Context.ProgName(
                    String.Format("Verifing data package \"{0}\"", oPackage.Name),
                    iDebug, Ixritra.Engine.Core.SWIG.ISys.SYS_PROG.SYS_PROG_SEMI_OFF);

                // A failed verification returns before any temp file or transfer exists, so there
                // is nothing to roll back.
                bRetval = bVerifyDataPackage(oPackage);
                if (!bRetval)
                {
                    return bRetval;
                }

                string strMetaDataFile = MetaDataTasks.MakeMetadataFileName( oPackage );
                // GetTempFileName creates an empty file. The metadata is copied or downloaded into
                // it, and the inner finally deletes it.
                string strTempFile = System.IO.Path.GetTempFileName();
                if (FTPUtil.FTP.PathIsFTP(strMetaDataFile))
                {
                    FTPUtil.FTP ftp = new FTPUtil.FTP(strMetaDataFile, FTPLogin.Username, FTPLogin.Password);
                    ftp.Download(strMetaDataFile, strTempFile);
                }
                else
                {
                    System.IO.File.Copy(strMetaDataFile, strTempFile, true);
                }
                
                try
                {
                    if (bRetval)
                    {
                        Ixritra.PELNELIA.Client.Library.Context.ProgName(
                            String.Format("Preparing data package \"{0}\"", oPackage.Name),
                            iDebug, Ixritra.Engine.Core.SWIG.ISys.SYS_PROG.SYS_PROG_SEMI_OFF);

                        // Later steps run only while bRetval stays true, so a failed Prepare skips
                        // the copy and goes straight to rollback and Revert.
                        bRetval = oPackage.Prepare(this.m_strUserName);

                        Ixritra.PELNELIA.Client.Library.Context.ProgName(
                            String.Format("Copying data package \"{0}\"", oPackage.Name),
                            iDebug, Ixritra.Engine.Core.SWIG.ISys.SYS_PROG.SYS_PROG_SEMI_OFF);

                        // Makes the submitting user the owner of a new package, which decides the
                        // per-user queue folder in bCopyDataPackage.
                        if (oPackage.Status == DataPackage.PackageStatus.NotSubmitted)
                        {
                            oPackage.User = this.m_strUserName;
                        }

                        if (bRetval)
                        {
                            bRetval = bCopyDataPackage(oPackage, DataPackage.PackageStatus.Submitted, oFileList, oFolderList);
                        }

                        if (bRetval)
                        {
                            // A handler that throws UpdateDataPackageStatusException makes this
                            // false. The files already transferred are then rolled back below.
                            bRetval = OnUpdateDataPackageStatus(new UpdateDataPackageStatusArgs(oPackage, DataPackage.PackageStatus.Submitted));
                        }

                        if (bRetval)
                        {
                            // Cleanup runs only when the copy and the status event both succeeded.
                            oPackage.Cleanup();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Exceptions from Prepare, Cleanup or the event are logged as
                    // SUBMIT_DATA_PACKAGE_ERROR and fall through to the rollback below.
                    bRetval = false;
                    Error.Write(errorMessages.SUBMIT_DATA_PACKAGE_ERROR, oPackage.Name, ex.Message);
                }
                //once we are done, we delete the file no matter what
                finally
                {
                    System.IO.File.Delete(strTempFile);
                }

                // Rollback order is files, then folders, then the package's own Revert. That
                // reverses the transfers bCopyDataPackage recorded, including any partial work
                // from a failed copy.
                if (!bRetval)
                {
                    RestoreFiles(oFileList);
                    RestoreFolders(oFolderList);

                    oPackage.Revert();
                }
            }
            finally
            {
                Ixritra.PELNELIA.Client.Library.Context.DebugUnstack(iDebug);
            }

            return bRetval;
        }

        /// <summary>
        /// Copies the package into the reject queue and fires the Rejected status event. It
        /// restores the recorded files and folders when either step fails or throws. Unlike submit,
        /// there is no verification, no Prepare and no Revert.
        /// </summary>
        public bool bRejectDataPackage(DataPackage oPackage)
        {
            bool bRetval = true;
            List<RestoreFile> oFileList = new List<RestoreFile>();
            List<RestoreFile> oFolderList = new List<RestoreFile>();

            try
            {
                bRetval = bCopyDataPackage(oPackage, DataPackage.PackageStatus.Rejected, oFileList, oFolderList);

                if (bRetval)
                {
                    bRetval = OnUpdateDataPackageStatus(new UpdateDataPackageStatusArgs(oPackage, DataPackage.PackageStatus.Rejected));
                }
            }
            catch (System.Exception ex)
            {
                bRetval = false;
                Error.Write(errorMessages.REJECT_DATA_PACKAGE_ERROR, oPackage.Name, ex.Message);
            }

            if (!bRetval)
            {
                RestoreFiles(oFileList);
                RestoreFolders(oFolderList);
            }

            return bRetval;
        }

        /// <summary>
        /// Decides whether the DataAdmin must pick a server folder, and stores the choice in
        /// ServerPath. The dialog appears for several datasets, a package not yet submitted, an
        /// empty ServerPath, or a saved location that no longer exists. Otherwise ServerPath is
        /// kept and true is returned. Returns false when the dialog has no folders to offer, which
        /// also logs an error, or when the user cancels.
        /// </summary>
        public bool bSelectDataPackageDestination(DataPackage oPackage, bool bMultipleDatasets)
        {
            bool bRetval = true;
            string strFTPHost = "";
            string strLastFolder = "";
            // Splits the destination into the FTP host and its last directory, which are used by
            // the remote existence check below.
            FTPUtil.FTP.GetFTPAndLastDirectory(oPackage.WorkflowPath.Current.DestFolder, ref strFTPHost, ref strLastFolder);
            FTPUtil.FTP ftp = new FTPUtil.FTP(strFTPHost, FTPLogin.Username, FTPLogin.Password);

            if (bMultipleDatasets || 
                oPackage.Status == DataPackage.PackageStatus.NotSubmitted || 
                String.IsNullOrWhiteSpace(oPackage.ServerPath) || 
                (FTPUtil.FTP.PathIsFTP(strLastFolder) && !ftp.DirectoryExists(strLastFolder)) ||
                (!FTPUtil.FTP.PathIsFTP(strLastFolder) && !System.IO.Directory.Exists(Path.Combine(oPackage.WorkflowPath.Current.DestFolder, oPackage.ServerPath))))
            {
                // Starts false, so only an OK from the dialog turns the result back to true.
                bRetval = false;

                SelectDAPLocation dlg = new SelectDAPLocation(oPackage, bMultipleDatasets,
                    FTPUtil.FTP.PathIsFTP(oPackage.WorkflowPath.Current.DestFolder));

                if (dlg.bNoNodes)
                {
                    Error.Write(errorMessages.UPLOAD_MISSING_DAP_DEST_FOLDER, oPackage.Name);
                }
                else if (DialogResult.OK == dlg.ShowDialog(this.m_oBaseForm))
                {
                    bRetval = true;

                    // The chosen folder becomes part of the DataAdmin destination path that
                    // bCopyDataPackage combines with DestFolder.
                    oPackage.ServerPath = dlg.Folder;
                }
            }

            return bRetval;
        }

        /// <summary>
        /// Appends an auditLog element holding revisedBy, revisionDate and notes to the package's
        /// metadata XML, editing a temp copy and writing it back to the local or remote location.
        /// Each call adds another element, so repeated saves build up several audit entries.
        /// Exceptions are not caught here; only the temp file cleanup is guaranteed.
        /// </summary>
        public static void SaveAuditLogInfoToXML(DataPackage oPackage)
        {
            //it is to save audit log info to xml file
            string datasetName = MetaDataTasks.MakeMetadataFileName( oPackage );

            // The temp file receives the current metadata and is removed in the finally block
            // whether or not the save succeeds.
            string tempFile = System.IO.Path.GetTempFileName();
            try
            {
                FTPUtil.FTP ftp;
                if (FTPUtil.FTP.PathIsFTP(datasetName))
                {
                    ftp = new FTPUtil.FTP(datasetName, FTPLogin.Username, FTPLogin.Password);
                    ftp.Download(datasetName, tempFile);
                }
                else
                {
                    System.IO.File.Copy(datasetName, tempFile, true);
                }

                XmlDocument oXmlDocument = new System.Xml.XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities named in the
                // metadata file.
                oXmlDocument.XmlResolver = null;
                oXmlDocument.Load(tempFile);

                // Appends the new entry as the last child of the root element, after any existing
                // content.
                XmlNode auditLogNode = oXmlDocument.DocumentElement.AppendChild(oXmlDocument.CreateElement("auditLog"));

                XmlNode revisedByNode = auditLogNode.AppendChild(oXmlDocument.CreateElement("revisedBy"));
                revisedByNode.InnerText = oPackage.AuditRevisedBy;

                XmlNode revisionDateNode = auditLogNode.AppendChild(oXmlDocument.CreateElement("revisionDate"));
                // The "s" format writes a sortable ISO 8601 value of the form yyyy-MM-ddTHH:mm:ss,
                // with no time zone.
                revisionDateNode.InnerText = oPackage.AuditRevisionDate.ToString("s");

                XmlNode notesNode = auditLogNode.AppendChild(oXmlDocument.CreateElement("notes"));
                notesNode.InnerText = oPackage.AuditNotes;

                oXmlDocument.Save(tempFile);

                if (FTPUtil.FTP.PathIsFTP(datasetName))
                {
                    string strFTPHost = "";
                    string strDestFolder = "";
                    FTPUtil.FTP.GetFTPAndLastDirectory(datasetName, ref strFTPHost, ref strDestFolder);
                    FTPUtil.FTP destFTP = new FTPUtil.FTP(strFTPHost, FTPLogin.Username, FTPLogin.Password);

                    //before copy, first delete
                    destFTP.Delete(datasetName);
                    // The remote upload goes to the same path the metadata was downloaded from,
                    // after the old copy is deleted.
                    destFTP.Upload(datasetName, tempFile);
                }
                else
                {
                    // A local write-back simply overwrites the original metadata file with the
                    // edited copy.
                    System.IO.File.Copy(tempFile, datasetName, true);
                }
            }
            finally
            {
                if (!String.IsNullOrEmpty(tempFile))
                {
                    try
                    {
                        System.IO.File.Delete(tempFile);
                    }
                    catch { }
                }
            }
        }
    }

}
