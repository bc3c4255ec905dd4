using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace FTPUtil
{
    public class FTP
    {        
        /// <summary>
        /// PathIsFTP matches this prefix case-insensitively after turning backslashes into slashes.
        /// GetServerOnly and GetDirectoryOnly start their separator search at index 7, the length
        /// of this prefix, so changing it shifts where the server part is cut.
        /// </summary>
        public static string FTPPrefix = "ftp://";
        /// <summary>
        /// When true, CreateRequest throws ApplicationException before building any request, so
        /// every method that talks to the server fails at once. TestConnection only returns false;
        /// setting this flag is left to the caller.
        /// </summary>
        public static bool RemainDisconnected = false;

        /// <summary>
        /// One entry of a detailed directory listing, filled by the two GetDirectoryInformation
        /// methods from either an MS-DOS or a Unix style line.
        /// </summary>
        public struct DirectoryItem
        {
            /// <summary>
            /// Address of the directory the entry was listed from; AbsolutePath joins it with Name
            /// to reach the entry itself.
            /// </summary>
            public Uri BaseUri;
            /// <summary>
            /// Date text as cut from the listing line, never parsed. For an MS-DOS line it is the
            /// first 17 characters; for a Unix line it is the three date fields joined by single
            /// spaces, e.g. "Mar 4 12:30".
            /// </summary>
            public string DateCreated;
            public bool IsDirectory;
            public string Name;


            /// <summary>
            /// Child entries, filled only by the recursive GetDirectoryInformation and only for
            /// directories. It is null for files, and GetDirectoryInformationCurrentLevel never
            /// sets it, so the struct default null remains.
            /// </summary>
            public List<DirectoryItem> Items;

            public string AbsolutePath
            {
                get {
                    return string.Format("{0}/{1}", BaseUri, Name);
                }
            }
        }

        /// <summary>
        /// Base address with backslashes already turned into slashes. Relative paths given to
        /// CreateRequest are appended to it after a "/", and CreateFullDirectory creates the
        /// directories its path names.
        /// </summary>
        private string host = null;
        private string user = null;
        private string pass = null;
        /// <summary>
        /// Shared by every instance method in turn. SetCredentials writes to whatever request sits
        /// here, so it only works after CreateRequest's result has been assigned to this field.
        /// </summary>
        private FtpWebRequest ftpRequest = null;
        private FtpWebResponse ftpResponse = null;
        private Stream ftpStream = null;
        /// <summary>
        /// Chunk size in bytes for each Read and Write in the transfer loops, and the starting
        /// capacity of the MemoryStream in the stream download.
        /// </summary>
        private int bufferSize = 2048;
        
        public FTP(string hostIP, string userName, string password)
        {
            // Normalised so that CreateRequest can append "/" paths to it and
            // GetFTPAddressAndDirectories can split it in CreateFullDirectory.
            host = hostIP.Replace('\\', '/');
            user = userName;
            pass = password;
        }

        /// <summary>
        /// Tries to query the working directory on the ftp host. Returns false if initial connection failed.
        /// The user is expected to call this before establishing other connections if they want to bail out on an unavailable ftp instead of constantly retrying it.
        /// </summary>
        public bool TestConnection()
        {
            // CreateRequest runs before the try, so when RemainDisconnected is set this method
            // throws ApplicationException instead of returning false. The request goes to the host
            // address itself, including any path it carries.
            ftpRequest = CreateRequest(host);
            SetCredentials(user, pass);
            // PWD needs no path and moves no file data, so a successful reply shows only that the
            // server is reachable and accepted the login.
            ftpRequest.Method = WebRequestMethods.Ftp.PrintWorkingDirectory;
            // the response is closed, and a refusal's too: under Mono an open one keeps its connection
            try
            {
                ftpRequest.GetResponse().Close();
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                // Any exception, such as a name lookup failure, a timeout, a TLS failure or a
                // rejected login, counts as an unavailable server. Only a WebException's response
                // is closed, because the cast yields null for other exception types.
                return false;
            }
            return true;
        }

        // Download a file to local hard drive
        public void Download(string ftpSrcDownload, string localDestFile)
        {   
            try
            {                
                ftpRequest = CreateRequest(ftpSrcDownload);
                SetCredentials(user, pass);
                                
                ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                // A missing remote file makes GetResponse throw a WebException here, before the
                // local file is opened. In that case an existing local file keeps its content.
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();

                // FileMode.Create replaces the content of an existing local file once the server
                // has answered; a missing file is created.
                FileStream localFileStream = new FileStream(localDestFile, FileMode.Create);
                byte[] byteBuffer = new byte[bufferSize];
                // Priming read before the loop. A Read that returns 0 marks the end of the data,
                // so an empty remote file leaves a zero-length local file.
                int bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);

                try
                {
                    while (bytesRead > 0)
                    {
                        localFileStream.Write(byteBuffer, 0, bytesRead);
                        bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The local file is closed first so its written data is flushed whether the
                    // copy finished or failed. The network stream and response are closed after
                    // it.
                    localFileStream.Close();

                    ftpStream.Close();
                    ftpResponse.Close();
                    // Only the request field is cleared; ftpResponse and ftpStream keep pointing
                    // at the closed objects until the next call replaces them.
                    ftpRequest = null;
                }
            }
            catch (Exception ex) { throw ex; }
        }   
        
        // download file as a download stream
        public void Download(string ftpSrcDownload, ref MemoryStream memStream)
        {            
            try
            {                
                // The incoming memStream value is never read or closed. The ref parameter is
                // replaced by a new MemoryStream once the server has replied.
                ftpRequest = CreateRequest(ftpSrcDownload);
                SetCredentials(user, pass);
                                
                ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;  
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();
                
                byte[] byteBuffer = new byte[bufferSize];
                
                // Created only after GetResponse has succeeded, so when the request fails the
                // caller's variable keeps whatever it held before.
                memStream = new MemoryStream(bufferSize);
                int bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);

                try
                {
                    while (bytesRead > 0)
                    {
                        // Position ends at the stream's length, so the caller must Seek to 0 or
                        // call ToArray before reading. For example, 5000 bytes arrive as writes of
                        // 2048, 2048 and 904, leaving Position at 5000.
                        memStream.Write(byteBuffer, 0, bytesRead);
                        bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);
                    }
                }
                catch (Exception ex)
                {   
                    throw ex;
                }                
                finally
                {                    
                    // The MemoryStream is left open because the caller receives and owns it; only
                    // the network stream and the response are closed.
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        // download all files from a ftp folder
        public void DownloadFolder(string ftpSrcFolder, string localDestFolder)
        {
            try
            {                
                // A local file with the destination folder's name is deleted so that a directory
                // can be created in its place.
                if (File.Exists(localDestFolder))
                {
                    File.Delete(localDestFolder);
                }
                if (!Directory.Exists(localDestFolder))
                {
                    Directory.CreateDirectory(localDestFolder);
                }

                // get files and directories
                List<DirectoryItem> directoryItems = this.GetDirectoryInformationCurrentLevel(ftpSrcFolder);

                // save all files
                if (directoryItems != null)
                {
                    // Files are downloaded first, then subfolders, both from the same one-level
                    // listing. Deeper levels are reached only through the recursive call below.
                    foreach (FTP.DirectoryItem item in directoryItems)
                    {
                        if (!item.IsDirectory)
                        {
                            // The remote path is joined with "/", so a relative folder stays
                            // relative and Download resolves it against host. The local name is
                            // the listed name taken verbatim.
                            this.Download(ftpSrcFolder + "/" + item.Name, System.IO.Path.Combine(localDestFolder, item.Name));
                        }
                    }
                }

                // recurse for all sub folders
                if (directoryItems != null)
                {
                    foreach (FTP.DirectoryItem item in directoryItems)
                    {
                        if (item.IsDirectory)
                        {
                            // Each recursive call starts by creating its own local directory, so
                            // the local tree mirrors the remote one level by level.
                            this.DownloadFolder(ftpSrcFolder + "/" + item.Name, System.IO.Path.Combine(localDestFolder, item.Name));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Upload a file from local harddrive to ftp location
        public void Upload(string ftpDestFile, string localSrcFile)
        {
            try
            {
                this.CreateFullDirectory();

                ftpRequest = CreateRequest(ftpDestFile);
                SetCredentials(user, pass);
                
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;                
                // GetRequestStream opens the data connection. The server's reply to the transfer
                // is only read later, by GetResponse in the finally block.
                ftpStream = ftpRequest.GetRequestStream();

                // FileMode.Open requires the local file to exist and throws FileNotFoundException
                // otherwise.
                FileStream localFileStream = new FileStream(localSrcFile, FileMode.Open);

                byte[] byteBuffer = new byte[bufferSize];                
                // Priming read; the loop stops when Read returns 0. An empty local file therefore
                // sends no bytes but still creates the remote file.
                int bytesSent = localFileStream.Read(byteBuffer, 0, bufferSize);

                try
                {
                    while (bytesSent != 0)
                    {
                        ftpStream.Write(byteBuffer, 0, bytesSent);
                        bytesSent = localFileStream.Read(byteBuffer, 0, bufferSize);
                    }
                }

                catch (Exception ex)
                {                    
                    throw ex;
                }
                finally
                {
                    localFileStream.Close();
                    // Closing the request stream ends the data transfer, and only after that does
                    // GetResponse return the transfer's final reply, so these two steps must stay
                    // in this order.
                    ftpStream.Close();
                    // the transfer's reply is read and closed: under Mono the upload otherwise keeps its connection
                    ftpRequest.GetResponse().Close();

                    ftpRequest = null;
                }
            }
            catch (Exception ex) { throw ex; }
            return;
        }

        // Upload a file to ftp location from a memory stream
        public void Upload(string ftpDestFile, MemoryStream memStream)
        {
            try
            {
                this.CreateFullDirectory();

                ftpRequest = CreateRequest(ftpDestFile);
                SetCredentials(user, pass);                
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;

                ftpStream = ftpRequest.GetRequestStream();
                                
                byte[] byteBuffer = new byte[bufferSize];
                
                // Rewinds the stream so that all of it is sent, wherever the caller left Position,
                // for example right after writing into it.
                memStream.Seek(0, SeekOrigin.Begin);

                // The first chunk is the smaller of the buffer size and the stream length; a
                // 5000-byte stream starts with a 2048-byte chunk.
                int bytesRead = Math.Min(bufferSize, (int)memStream.Length);
                int bytesSent = memStream.Read(byteBuffer, 0, bytesRead);
                long totalBytesSent = bytesSent;
                
                try
                {
                    // Each pass writes the chunk already read, then reads the next one. For 5000
                    // bytes: the first read gives 2048 (total 2048), then 2048 more (total 4096),
                    // then 904 (total 5000). The loop then exits and the 904-byte chunk is written
                    // below.
                    while (totalBytesSent < memStream.Length)
                    {
                        ftpStream.Write(byteBuffer, 0, bytesSent);

                        bytesRead = Math.Min(bufferSize, (int)(memStream.Length - totalBytesSent));
                        bytesSent = memStream.Read(byteBuffer, 0, bytesRead);
                        totalBytesSent += bytesSent;
                    }

                    // Sends the last chunk, the one read in the final pass or before the loop. For
                    // an empty stream bytesSent is 0 and nothing is written.
                    if (bytesSent > 0)
                    {
                        ftpStream.Write(byteBuffer, 0, bytesSent);
                    }
                }
                catch (Exception ex) { throw ex; }
                finally
                {
                    // The caller's MemoryStream is closed here, so it cannot be read or reused
                    // after this call returns, whether the upload succeeded or failed.
                    memStream.Close();

                    ftpStream.Close();
                    // the transfer's reply is read and closed: under Mono the upload otherwise keeps its connection
                    ftpRequest.GetResponse().Close();

                    ftpRequest = null;
                }
            }
            catch (Exception ex) { throw ex; }
            return;
        }

        // upload all files to ftp folder
        public void UploadFolder(string ftpDestFolder, string localSrcFolder)
        {
            try
            {
                string storedHost = host;                
                host = host + "/" + ftpDestFolder;
                this.CreateFullDirectory();
                host = storedHost;

                // Upload all files            
                System.IO.FileInfo[] files = null;
                System.IO.DirectoryInfo directory = new DirectoryInfo(localSrcFolder);
                // Lists only the files directly in the local folder; subfolders are handled by the
                // recursion below.
                files = directory.GetFiles("*.*");
                if (files != null)
                {
                    foreach (FileInfo file in files)
                    {
                        this.Upload(host + "/" + ftpDestFolder + "/" + file.Name, file.FullName);
                    }
                }
            
                // Upload all folders                
                System.IO.DirectoryInfo[] subDirectories;
                subDirectories = null;
                subDirectories = directory.GetDirectories();
                if (subDirectories != null)
                {
                    foreach (DirectoryInfo directoryInfo in subDirectories)
                    {
                        // The relative destination grows by one segment per level, and each call
                        // creates its remote folder chain before uploading its files.
                        this.UploadFolder(ftpDestFolder + "/" + directoryInfo.Name, directoryInfo.FullName);
                    }
                }
            }
            catch (Exception ex) { throw ex; }
        }

        // Delete a ftp file
        public void Delete(string fileToDelete)
        {            
            try
            {                
                // Sends DELE, resolving relative names against host. A server refusal, such as for
                // a missing file, surfaces as a WebException from GetResponse.
                ftpRequest = CreateRequest(fileToDelete);
                SetCredentials(user, pass);
                
                ftpRequest.Method = WebRequestMethods.Ftp.DeleteFile;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (Exception ex) { throw ex; }
            return;
        }

        // Remove a ftp folder
        public void RemoveFolder(string folder)
        {            
            try
            {                
                // Sends RMD for the folder. DeleteDirectoryTree empties a folder before calling
                // this, since FTP servers commonly refuse to remove a directory that still has
                // content.
                ftpRequest = CreateRequest(folder);
                SetCredentials(user, pass);
                
                ftpRequest.Method = WebRequestMethods.Ftp.RemoveDirectory;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (Exception ex) { throw ex; }
            return;
        }

        // Recursively delete the given directory and all its contents.
        public void DeleteDirectoryTree(string ftpFolder)
        {
            // Depth first: files are deleted, then each subfolder is deleted recursively, and only
            // then is the folder itself removed, so every RMD reaches an empty directory. Any
            // failure stops the walk and leaves the rest in place.
            try
            {
                // get files and sub directories
                List<DirectoryItem> directoryItems = this.GetDirectoryInformationCurrentLevel(ftpFolder);

                // Delete all files
                if (directoryItems != null)
                {
                    foreach (FTP.DirectoryItem item in directoryItems)
                    {
                        if (!item.IsDirectory)
                        {
                            // The path is built the same way as in DownloadFolder; a relative
                            // folder stays relative and is resolved against host in Delete.
                            this.Delete(ftpFolder + "/" + item.Name);
                        }
                    }
                }

                // delete all subfolders        
                if (directoryItems != null)
                {
                    foreach (FTP.DirectoryItem item in directoryItems)
                    {
                        if (item.IsDirectory)
                        {
                            // The recursive call removes the subfolder itself at its end, so this
                            // level's RemoveFolder finds no child directories left.
                            this.DeleteDirectoryTree(ftpFolder + "/" + item.Name);
                        }
                    }
                }

                // delete the empty folder
                this.RemoveFolder(ftpFolder);
            }
            catch (Exception ex) { throw ex; }
        }

        // Rename a ftp file
        public void Rename(string currentFilePath, string newFileName)
        {            
            try
            {                
                ftpRequest = CreateRequest(currentFilePath);                
                SetCredentials(user, pass);
                
                ftpRequest.Method = WebRequestMethods.Ftp.Rename;
                // newFileName is sent as given and does not pass through CreateRequest, so it is
                // not joined to host. Only the current path is resolved.
                ftpRequest.RenameTo = newFileName;

                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();

                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (Exception ex) { throw ex; }
            return;
        }

        // Create a full ftp directory
        public void CreateFullDirectory()
        {
            // extract the server and directories
            string strFTPHost = "";
            string strFTPDirectories = "";
            FTP.GetFTPAddressAndDirectories(host, ref strFTPHost, ref strFTPDirectories);

            // split the directories
            strFTPDirectories = strFTPDirectories.Trim(new char[] { '/', '\\' });
            // "/a/b" is trimmed to "a/b" and split into "a" and "b". An empty directory text
            // splits into a single empty string, which produces one MKD for the server root; any
            // error from it is swallowed by the catch.
            string[] strDirectories = strFTPDirectories.Split(new char[] { '/' });

            // create each directory
            string strCreatedDirectory = strFTPHost;
            for (int i = 0; i < strDirectories.Length; i++)
            {
                try
                {
                    string currentDir = strDirectories[i];
                    strCreatedDirectory = strCreatedDirectory + "/" + currentDir;                    

                    ftpRequest = CreateRequest(strCreatedDirectory);
                    ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
                    ftpRequest.UseBinary = true;
                    // Credentials are set here directly instead of through SetCredentials, so an
                    // empty user name gives a NetworkCredential with that empty name rather than
                    // the default credentials.
                    ftpRequest.Credentials = new NetworkCredential(user, pass);
                    FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpStream = response.GetResponseStream();
                    ftpStream.Close();
                    response.Close();
                }
                catch(Exception ex)
                {
                    // ignore any errors since it is likely that the folder already exists and that is what we want
                    // (the refusal's response is closed: under Mono an open one keeps its connection)
                    (ex as WebException)?.Response?.Close();
                }
            }            
        }

        // Create a ftp directory
        public void CreateDirectory(string newDirectory)
        {
            try
            {                
                // A single MKD. Unlike CreateFullDirectory, every error is rethrown, including a
                // refusal because the directory already exists.
                ftpRequest = CreateRequest(newDirectory);
                SetCredentials(user, pass);                
                
                ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (Exception ex) { throw ex; }            
        }

        // Get the date/time of a ftp file as a string
        public string GetFileDateTime(string fileName)
        {            
            try
            {                
                ftpRequest = CreateRequest(fileName);
                SetCredentials(user, pass);
                                                            
                // MDTM request. The response stream and the reader are opened only to be closed in
                // the finally block; the value comes from the response's LastModified.
                ftpRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();                
                ftpStream = ftpResponse.GetResponseStream();
                StreamReader ftpReader = new StreamReader(ftpStream);
                
                string fileInfo = null;

                try
                {
                    // Formatted with DateTime.ToString and the current culture, so the text and
                    // its order of fields depend on the machine's regional settings.
                    fileInfo = ftpResponse.LastModified.ToString();
                }
                catch (Exception ex)
                {                    
                    throw ex;
                }
                finally
                {
                    ftpReader.Close();
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                }
                return fileInfo;
            }
            catch (Exception ex) { throw ex; }
        }

        // Get the date/time of a ftp file as a datetime
        public DateTime GetDateTimestamp(string filePath)
        {
            try
            {
                ftpRequest = CreateRequest(filePath);
                SetCredentials(user, pass);

                ftpRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;                                

                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();

                // Returns the value as a DateTime, leaving formatting to the caller, unlike
                // GetFileDateTime.
                DateTime result = ftpResponse.LastModified;

                ftpResponse.Close();
                ftpRequest = null;

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        
        // Get the size of a ftp file
        public string GetFileSize(string fileName)
        {            
            try
            {
                ftpRequest = CreateRequest(fileName);
                SetCredentials(user, pass);
                                
                ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();
                StreamReader ftpReader = new StreamReader(ftpStream);
                // Starts from ContentLength as text. If the response stream holds any content, the
                // whole body replaces that value, so the body wins when it is not empty.
                string fileInfo = ftpResponse.ContentLength.ToString();

                try
                {
                    // ReadToEnd consumes everything, so the loop body runs at most once.
                    while (ftpReader.Peek() != -1)
                    {
                        fileInfo = ftpReader.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    ftpReader.Close();
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                }
                return fileInfo;
            }
            catch (Exception ex) { throw ex; }
        }

        // Get the size of a ftp file as a readable string
        public string GetFileSizeNice(string fileName)
        {
            try
            {
                ftpRequest = CreateRequest(fileName);
                SetCredentials(user, pass);

                ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();

                // The size comes from ContentLength alone; no response stream is opened in this
                // method.
                long size = ftpResponse.ContentLength;
                
                // ftpStream here is whatever an earlier call left in the field, not a stream of
                // this response.
                if (ftpStream != null)
                {
                    ftpStream.Close();
                }
                ftpResponse.Close();
                ftpRequest = null;

                double fSize = size;
                double fKB = 1024;
                double fMB = 1048576;
                double fGB = 1073741824;
                double fTB = 1099511627776;

                // The thresholds are powers of 1024. For example, 500 gives "500" with no unit,
                // 1536 gives "1.5 KB" and 5,242,880 gives "5.0 MB". The "#,0.0" format groups
                // thousands and keeps one decimal, using the current culture's separators.
                if (fSize < fKB)
                {
                    return fSize.ToString("#,0");
                }
                else if (fSize >= fKB && fSize < fMB)
                {
                    fSize /= fKB;
                    return fSize.ToString("#,0.0") + " KB";                    
                }
                else if (fSize >= fMB && fSize < fGB)
                {
                    fSize /= fMB;
                    return fSize.ToString("#,0.0") + " MB";                    
                }
                else if (fSize >= fGB && fSize < fTB)
                {
                    fSize /= fGB;
                    return fSize.ToString("#,0.0") + " GB";                    
                }
                else
                {
                    fSize /= fTB;
                    return fSize.ToString("#,0.0") + " TB";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        // lists simple list of the current files and folders on the ftp in lower-case
        public string[] ListDirectorySimple(string directory)
        {
            try
            {
                ftpRequest = CreateRequest(directory);
                SetCredentials(user, pass);
                
                // NLST request: the reply is a list of names only, one per line, joined here with
                // "|" and lower-cased.
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();

                ftpStream = ftpResponse.GetResponseStream();
                StreamReader ftpReader = new StreamReader(ftpStream);
                string directoryRaw = null;

                try
                {
                    while (ftpReader.Peek() != -1)
                    {
                        // Appending to a null string treats it as empty. For example, the lines
                        // "A.txt" and "Sub" build "a.txt|sub|".
                        directoryRaw += ftpReader.ReadLine().ToLower() + "|";
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    ftpReader.Close();
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                }

                // null means the listing had no lines, so an empty array is returned.
                if (directoryRaw != null)
                {
                    // Removes the outer separators, so "a.txt|sub|" becomes "a.txt|sub" and splits
                    // into "a.txt" and "sub".
                    directoryRaw = directoryRaw.Trim(new char[] { '|' });
                }
                else
                {
                    return new string[0];
                }

                try
                {
                    string[] directoryList = directoryRaw.Split("|".ToCharArray());
                    return directoryList;
                }
                catch (Exception ex)
                {
                    throw ex;
                }                                   
            }
            catch (Exception ex) { throw ex; }
        }

        // list current files and directories of a ftp directory
        public string[] ListDirectoryDetailed(string directory)
        {            
            try
            {
                ftpRequest = CreateRequest(directory);
                SetCredentials(user, pass);
                
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                
                ftpStream = ftpResponse.GetResponseStream();
                StreamReader ftpReader = new StreamReader(ftpStream);
                string directoryRaw = null;

                try
                {
                    while (ftpReader.Peek() != -1)
                    {
                        // Same joining as ListDirectorySimple, but without lower-casing and
                        // without trimming the final "|". For example, "l1|l2|" splits into "l1",
                        // "l2" and a trailing empty string.
                        directoryRaw += ftpReader.ReadLine() + "|";
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    ftpReader.Close();
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                }
                if (directoryRaw == null)
                {
                    return new string[0];
                }
                try
                {
                    string[] directoryList = directoryRaw.Split("|".ToCharArray());
                    return directoryList;
                }
                catch (Exception ex)
                {
                    throw ex;
                }                
            }
            catch (Exception ex) { throw ex; }
        }
        
        // extracts and lists directory information
        public List<DirectoryItem> GetDirectoryInformation(string address)
        {
            // Uses a local request instead of the shared field, with KeepAlive turned off so the
            // connection closes after the listing. Credentials are set directly rather than
            // through SetCredentials.
            FtpWebRequest request = CreateRequest(address);
            request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            request.Credentials = new NetworkCredential(user, pass);            
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = false;
            List<DirectoryItem> items = new List<DirectoryItem>();

            string[] listInfo = null;
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // The whole reply is read before parsing and split on CRLF with empty entries
                    // dropped, so the blank end of the listing adds no item.
                    listInfo = reader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
            }

            foreach (string info in listInfo)
            {
                string v = info;
                string dateCreated;
                bool isDir;
                string name;
                // A leading digit selects the MS-DOS format, where the date comes first; every
                // other line goes to the Unix parser. Empty lines cannot reach this point because
                // of RemoveEmptyEntries.
                if (char.IsDigit(v[0]))
                {
                    // MS-DOS listing: "MM-dd-yy  hh:mmtt  <DIR>  name" in fixed columns
                    dateCreated = v.Substring(0, 17);
                    v = v.Remove(0, 24);
                    string dirStr = v.Substring(0, 5);
                    isDir = dirStr.Equals("<dir>", StringComparison.InvariantCultureIgnoreCase);
                    v = v.Remove(0, 5);
                    v = v.Remove(0, 10);
                    name = v;
                }
                else if (!ParseUnixListLine(v, out dateCreated, out isDir, out name))
                {
                    continue;
                }

                DirectoryItem di = new DirectoryItem();
                // new Uri requires an absolute address, so a relative address throws
                // UriFormatException here, unlike in GetDirectoryInformationCurrentLevel.
                di.BaseUri = new Uri(address);
                di.DateCreated = dateCreated;
                di.IsDirectory = isDir;
                di.Name = name;
                // Each directory triggers another listing request through the recursive call, so
                // the whole subtree is read before this method returns, one request per directory.
                di.Items = (di.IsDirectory ? GetDirectoryInformation(di.AbsolutePath) : null);
                items.Add(di);
            }
            return items;
        }
        
        // extracts and lists directory information
        public List<DirectoryItem> GetDirectoryInformationCurrentLevel(string address)
        {
            // Same request settings and line parsing as GetDirectoryInformation, but without
            // recursion.
            FtpWebRequest request = CreateRequest(address);
            request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            request.Credentials = new NetworkCredential(user, pass);            
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = false;
            List<DirectoryItem> items = new List<DirectoryItem>();

            string[] listInfo = null;
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    listInfo = reader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
            }

            foreach (string info in listInfo)
            {
                string v = info;
                string dateCreated;
                bool isDir;
                string name;
                if (char.IsDigit(v[0]))
                {
                    // MS-DOS listing: "MM-dd-yy  hh:mmtt  <DIR>  name" in fixed columns
                    dateCreated = v.Substring(0, 17);
                    v = v.Remove(0, 24);
                    string dirStr = v.Substring(0, 5);
                    isDir = dirStr.Equals("<dir>", StringComparison.InvariantCultureIgnoreCase);
                    v = v.Remove(0, 5);
                    v = v.Remove(0, 10);
                    name = v;
                }
                else if (!ParseUnixListLine(v, out dateCreated, out isDir, out name))
                {
                    continue;
                }

                DirectoryItem di = new DirectoryItem();
                // RequestUri is the address after CreateRequest has resolved it, so relative input
                // works here. Items stays null for every entry.
                di.BaseUri = request.RequestUri;
                di.DateCreated = dateCreated;
                di.IsDirectory = isDir;
                di.Name = name;
                items.Add(di);
            }
            return items;
        }

        // Unix listing line: type and permissions, links, owner, group, size, three date fields,
        // then the name (it may hold spaces). False for a line that names no item: a shorter line,
        // such as "total 8", and the "." and ".." entries.
        private static bool ParseUnixListLine(string v, out string dateCreated, out bool isDir, out string name)
        {
            // With a count of 9, the first eight runs of spaces separate fields and the rest of
            // the line stays whole as the name, inner spaces included. For example, "drwxr-xr-x 2
            // u g 4096 Mar 4 12:30 my dir" gives "Mar", "4", "12:30" and the name "my dir".
            string[] fields = v.Split(new char[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
            // A line such as "total 8" has only two fields, so it is rejected.
            bool isItem = fields.Length == 9 && fields[8] != "." && fields[8] != "..";
            dateCreated = isItem ? string.Join(" ", fields, 5, 3) : null;
            // Only a leading 'd' marks a directory; a symbolic link, which starts with 'l', is
            // treated as a file.
            isDir = v[0] == 'd';
            name = isItem ? fields[8] : null;
            return isItem;
        }

        // checks if a directory exists
        public bool DirectoryExists(string directory)
        {
            string[] directories = null;

            try
            {
                // "" resolves to the host itself, so only the host's directory is searched,
                // whatever path the argument carries. Any listing failure returns false.
                directories = ListDirectorySimple("");
            }
            catch
            {
                return false;
            }

            // The listing is already lower-cased and the argument is lower-cased here, so the
            // match ignores case. A file with that name also counts as found.
            bool bFound = directories.Contains(directory.ToLower());

            return bFound;
        }

        // checks if a file exists. Incoming format is host+directory+fileName
        public bool FileExists(string filePath, ref string fileInfo)
        {
            string strFTPHost = "";
            string strLastDirectory = "";
            GetFTPAndLastDirectory(filePath, ref strFTPHost, ref strLastDirectory);

            // try to get the directory information, if it fails the directory or FTP may not exist and we return false
            string[] directories = null;
            
            try
            {
                directories = ListDirectorySimple(strFTPHost);
            }
            catch
            {
                return false;
            }

            // get the name of the file we are searching for
            string strFileToCompare = string.Empty;
            if (FTP.PathIsFTP(filePath))
            {
                strFileToCompare = strLastDirectory;
            }
            else
            {
                strFileToCompare = filePath;
            }

            // check to see if any of the files in the directory listing matches the incoming file name
            bool bFound = directories.Contains(strFileToCompare.ToLower());
            if (bFound)
            {
                // yes the file exists, get its name as found in the directory listing
                foreach (string str in directories)
                {
                    // fileInfo receives the lower-cased listing entry, which equals the
                    // lower-cased input. It is left unchanged when nothing matches.
                    if (str == strFileToCompare.ToLower())
                    {
                        fileInfo = str;
                        break;
                    }
                }
            }

            return bFound;            
        }

        // extracts the server name from the incoming ftp folder
        public static string GetServerOnly(string strFTPFolder)
        {
            string strResult = "";

            if (PathIsFTP(strFTPFolder))
            {
                int nSlash = strFTPFolder.IndexOf('/', 7);
                if (nSlash == -1)
                {
                    nSlash = strFTPFolder.IndexOf('\\', 7);
                }
                if (nSlash == -1)
                {
                    nSlash = strFTPFolder.Length;
                }

                strResult = strFTPFolder.Substring(0, nSlash);
            }

            return strResult;
        }

        // extracts the directory only from the incoming ftp folder
        public static string GetDirectoryOnly(string strFTPFolder)
        {
            string strResult = "";

            if (PathIsFTP(strFTPFolder))
            {
                int nSlash = strFTPFolder.IndexOf('/', 7);
                if (nSlash == -1)
                {
                    nSlash = strFTPFolder.IndexOf('\\', 7);
                }

                if (nSlash != -1 && nSlash < strFTPFolder.Length - 1)
                {
                    strResult = strFTPFolder.Substring(nSlash + 1, strFTPFolder.Length - nSlash - 1);
                }
            }

            return strResult;
        }

        // extracts the FTP address sans directories and the last segment independently from the incoming ftp address
        public static void GetFTPAndLastDirectory(string strFTPFullFolder, ref string strFTPHost, ref string strLastDirectory)
        {
            if (PathIsFTP(strFTPFullFolder))
            {
                // Trims separators at both ends, so a trailing slash does not produce an empty
                // last segment.
                string strFolder = strFTPFullFolder.Trim(new char[] { '/', '\\' });
                strFTPHost = GetServerOnly(strFolder);

                if (strFTPHost.Length < strFolder.Length)
                {
                    // The directory part keeps its leading separator, e.g. "/a/b/c.txt", which the
                    // split below drops as an empty entry.
                    string strDirectories = strFolder.Substring(strFTPHost.Length, strFolder.Length - strFTPHost.Length);
                    string[] strPieces = strDirectories.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);

                    if (strPieces.Length > 1)
                    {
                        string strRemainingDir = string.Join("/", strPieces, 0, strPieces.Length - 1);
                        strFTPHost = strFTPHost + "/" + strRemainingDir;                        
                        strLastDirectory = strPieces[strPieces.Length - 1];
                    }
                    else
                    {                        
                        strLastDirectory = strPieces[0];
                    }
                }
            }            
        }

        // extracts the address and directories seperately
        public static void GetFTPAddressAndDirectories(string strFTPFullFolder, ref string strFTPHost, ref string strDirectories)
        {
            if (PathIsFTP(strFTPFullFolder))
            {
                string strFolder = strFTPFullFolder.Trim(new char[] { '/', '\\' });
                strFTPHost = GetServerOnly(strFolder);

                if (strFTPHost.Length < strFolder.Length)
                {
                    // Keeps the leading separator, e.g. "/a/b"; CreateFullDirectory trims it
                    // before splitting.
                    strDirectories = strFolder.Substring(strFTPHost.Length, strFolder.Length - strFTPHost.Length);
                }
            }
        }

        public static bool PathIsFTP(string strPath)
        {
            if (string.IsNullOrEmpty(strPath))
            {
                return false;
            }

            return strPath.Replace('\\', '/').StartsWith(FTPPrefix, true, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Specifies a callback to handle certificate verification, which accepts a certificate only when the platform's
        /// chain and host name checks report no errors; otherwise the following exception is thrown for invalid certificates:
        /// The authentication or decryption has failed - Could not establish secure channel
        /// </summary>
        public static void InitializeFTPCertificateValidation()
        {
            // Sets the ServicePointManager callback, which affects every later TLS connection made
            // through ServicePointManager in the process, not only this class's requests.
            ServicePointManager.ServerCertificateValidationCallback = AcceptAllCertificatePolicy;
        }

        public static bool AcceptAllCertificatePolicy(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        // creates a request for the given address, addresses that are not ftp addresses are taken relative to the host
        private FtpWebRequest CreateRequest(string ftpUri, bool bEnableSSL = true)
        {
            // Checked before anything is built, so no network activity happens once the flag is
            // set.
            if (RemainDisconnected)
            {
                throw new ApplicationException("Remaining disconnected since initial FTP test failed!");
            }

            FtpWebRequest request = null;
            ftpUri = ftpUri.Replace('\\', '/');
            if (PathIsFTP(ftpUri))
            {
                // Trailing separators are trimmed, so "dir/" and "dir" address the same resource.
                request = (FtpWebRequest)WebRequest.Create(ftpUri.TrimEnd(new char[] { '/', '\\' }));
            }
            else
            {
                request = (FtpWebRequest)WebRequest.Create((host + "/" + ftpUri).TrimEnd(new char[] { '/', '\\' }));
            }

            // Every caller in this class uses the default, so every request asks for explicit TLS;
            // a server without TLS support fails at GetResponse or GetRequestStream.
            request.EnableSsl = bEnableSSL;
            request.UseBinary = true;
            request.UsePassive = true;
            // Keeps the connection for reuse between requests. Both GetDirectoryInformation
            // methods override this with false.
            request.KeepAlive = true;
            return request;
        }

        // sets the credentials of the current request, falling back to the default credentials when no user is given
        private void SetCredentials(string username, string password)
        {
            // Reads the fields user and pass rather than its parameters; every caller passes those
            // same fields, so the outcome is the same. An empty user name selects the process's
            // default credentials.
            if (string.IsNullOrEmpty(user))
            {
                ftpRequest.Credentials = CredentialCache.DefaultCredentials;
                return;
            }

            ftpRequest.Credentials = new NetworkCredential(user, pass);
        }

        ///////////////////////////////////////////////
        ///////////////////////////////////////////////
        // static wrappers around the FTP class
        ///////////////////////////////////////////////
        ///////////////////////////////////////////////

        // checks if a file exists. Incoming format is host+directory+fileName
        public static bool FileExists(string strFullPathFile, ref string strFileInfo, string username, string password)
        {
            string lastDir = "";
            string FTPaddress = "";
            // The instance's host is the file's parent address; the instance FileExists then
            // receives the full path and lists that parent itself.
            GetFTPAndLastDirectory(strFullPathFile, ref FTPaddress, ref lastDir); // strFullPathFile is the Full FTP Path

            FTP ftp = new FTP(FTPaddress, username, password);
            return ftp.FileExists(strFullPathFile, ref strFileInfo);
        }

        // deletes a ftp file connecting and disconnecting from the ftp sever independently based on the incoming path
        public static void DeleteFTPFile(string strFullPathFile, string username, string password)
        {
            string ftpfile = "";
            string FTPaddress = "";            
            GetFTPAndLastDirectory(strFullPathFile, ref FTPaddress, ref ftpfile);

            FTP ftp = new FTP(FTPaddress, username, password);
            ftp.Delete(ftpfile);
        }

        // deletes a ftp folder connecting and disconnecting from the ftp sever independently based on the incoming path
        public static void DeleteFTPFolder(string strFullPathFolder, string username, string password)
        {
            string strFTPFolder = "";
            string strFTPHost = "";
            GetFTPAndLastDirectory(strFullPathFolder, ref strFTPHost, ref strFTPFolder);

            FTP ftp = new FTP(strFTPHost, username, password);
            // The folder's last segment is passed relative to its parent, and DeleteDirectoryTree
            // keeps every recursive path relative to that same host.
            ftp.DeleteDirectoryTree(strFTPFolder);
        }

        // downloads a ftp file connecting and disconnecting from the ftp sever independently based on the incoming path
        public static void DownloadFTPFile(string strFullFTPPathSrcFile, string strFullPathDestFile, string username, string password, bool bOverwrite = false)
        {
            // first make sure the folder in the destination is formed
            string strFolderPath = System.IO.Path.GetDirectoryName(strFullPathDestFile);
            // Creates the local parent folder chain before the transfer.
            if (!System.IO.Directory.Exists(strFolderPath))
            {
                System.IO.Directory.CreateDirectory(strFolderPath);
            }

            string ftpSrcFile = "";
            string FTPSrcHost = "";
            GetFTPAndLastDirectory(strFullFTPPathSrcFile, ref FTPSrcHost, ref ftpSrcFile);
            
            FTP ftp = new FTP(FTPSrcHost, username, password);

            // Without bOverwrite, Download's FileMode.Create still replaces an existing file's
            // content; this branch only deletes the file first.
            if (bOverwrite)
            {
                if (System.IO.File.Exists(strFullPathDestFile))
                {
                    System.IO.File.Delete(strFullPathDestFile);
                }
            }

            // The full source address is passed, so CreateRequest uses it as given and the
            // instance's host is not used for this request.
            ftp.Download(strFullFTPPathSrcFile, strFullPathDestFile);
        }

        // uploads a ftp file connecting and disconnecting from the ftp sever independently based on the incoming path
        public static void UploadFTPFile(string strFullPathSrcFile, string strFullFTPPathDestFile, string username, string password)
        {
            string strFTPHost = "";
            string strFTPLastFolder = "";
            GetFTPAndLastDirectory(strFullFTPPathDestFile, ref strFTPHost, ref strFTPLastFolder);

            FTP ftp = new FTP(strFTPHost, username, password);

            // The host is the destination's parent, so Upload's CreateFullDirectory creates that
            // whole folder chain before sending to the full address.
            ftp.Upload(strFullFTPPathDestFile, strFullPathSrcFile);
        }

        // downloads a ftp folder connecting and disconnecting from the ftp sever independently based on the incoming path
        public static void DownloadFTPFolder(string strFullFTPPathFolder, string strPathDestFolder, string username, string password)
        {
            // first make sure the folder in the destination is formed
            string strFolderPath = System.IO.Path.GetDirectoryName(strPathDestFolder);
            if (!System.IO.Directory.Exists(strFolderPath))
            {
                System.IO.Directory.CreateDirectory(strFolderPath);
            }

            string strFTPFolder = "";
            string strFTPHost = "";
            GetFTPAndLastDirectory(strFullFTPPathFolder, ref strFTPHost, ref strFTPFolder);

            FTP ftp = new FTP(strFTPHost, username, password);            
            // DownloadFolder creates the destination folder itself; only its parent was prepared
            // above.
            ftp.DownloadFolder(strFullFTPPathFolder, strPathDestFolder);
        }

        // copies a file from one FTP location to a FTP location
        public static void CopyFTPFileToFTP(string strFTPSrcFile, string strFTPDestFile, string username, string password, bool bDeleteSource = false)
        {
            string strDstFile = "";
            string strFTPHost = "";
            GetFTPAndLastDirectory(strFTPDestFile, ref strFTPHost, ref strDstFile);

            FTP dst = new FTP(strFTPHost, username, password);
            // The destination instance's host is the target's parent folder, so this creates the
            // folder chain the copy lands in.
            dst.CreateFullDirectory();

            // The temporary file is named after the destination file's name in the system temp
            // folder. Any stale copy is removed first, ignoring errors.
            string strTempFile = Path.Combine(Path.GetTempPath(), strDstFile);
            try
            {
                File.Delete(strTempFile);
            }
            catch
            {
            }

            string strSrcFile = "";
            string strSrcHost = "";
            GetFTPAndLastDirectory(strFTPSrcFile, ref strSrcHost, ref strSrcFile);

            FTP src = new FTP(strSrcHost, username, password);
            src.Download(strFTPSrcFile, strTempFile);            
            // strDstFile is relative, so Upload resolves it against the destination parent, which
            // gives back the full destination address.
            dst.Upload(strDstFile, strTempFile);

            if (bDeleteSource)
            {
                // Runs only after the download and the upload have both returned, so a failed
                // transfer throws before the source is deleted.
                src.Delete(strFTPSrcFile);
            }

            try
            {
                File.Delete(strTempFile);
            }
            catch
            {
            }
        }

        // copies a folder from one FTP location to another FTP location
        public static void CopyFTPFolderToFTP(string strSrcFTPFolder, string strDestFTPFolder, string username, string password, bool bDeleteSource = false)
        {
            string strFTPDstFolder = "";
            string strDstFTPHost = "";
            GetFTPAndLastDirectory(strDestFTPFolder, ref strDstFTPHost, ref strFTPDstFolder);

            // Create a destination ftp object
            FTP dst = new FTP(strDstFTPHost, username, password);
            dst.CreateFullDirectory();            

            // create a temp local path
            string strTempFolder = Path.Combine(Path.GetTempPath(), strFTPDstFolder);
            try
            {
                Directory.Delete(strTempFolder, true);
            }
            catch
            {
            }
            Directory.CreateDirectory(strTempFolder);

            string strSrcFolder = "";
            string strSrcFTPHost = "";
            GetFTPAndLastDirectory(strSrcFTPFolder, ref strSrcFTPHost, ref strSrcFolder);
            FTP src = new FTP(strSrcFTPHost, username, password);
            src.DownloadFolder(strSrcFTPFolder, strTempFolder);            
            // The relative folder name is resolved against the destination parent; UploadFolder
            // also creates that folder chain before uploading.
            dst.UploadFolder(strFTPDstFolder, strTempFolder);

            if (bDeleteSource)
            {
                // Runs only after the whole tree has been uploaded, and removes the source
                // recursively through DeleteDirectoryTree.
                src.DeleteDirectoryTree(strSrcFTPFolder);
            }

            // remove local temp folder
            try
            {
                Directory.Delete(strTempFolder, true);
            }
            catch
            {
            }
        }
    }
}
