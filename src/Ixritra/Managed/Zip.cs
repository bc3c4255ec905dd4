using Ionic.Zip;
using System;
using System.IO;
using System.Text;

namespace Ixritra.Managed
{
    public static class Zip
    {
        /// <summary>
        /// Add files to a supplied zip file given a file type mask.
        /// </summary>
        /// <param name="zip">The zip file object.</param>
        /// <param name="baseDirectory">The base directory to add files from.</param>
        /// <param name="fileMask">A mask to restrict the types of files added to the zip.</param>
        /// <param name="recurseIntoSubFolders">Recurse into subfolders when the mask is filtering files.</param>
        private static void AddFilesToZip(ZipFile zip, string baseDirectory, string fileMask, bool recurseIntoSubFolders)
        {
            DirectoryInfo di = new DirectoryInfo(baseDirectory);

            FileInfo[] subFiles = di.GetFiles(fileMask,
                recurseIntoSubFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            foreach (FileInfo subFile in subFiles)
            {
                // The base path is removed to get the relative folder, e.g. "C:\data\a\b.txt"
                // under "C:\data" is stored in folder "a".
                string directoryInZipFile = subFile.FullName.Replace(baseDirectory, "");
                directoryInZipFile = Path.GetDirectoryName(directoryInZipFile).TrimStart(Path.DirectorySeparatorChar);
                zip.AddFile(subFile.FullName, directoryInZipFile);
            }
        }

        /// <summary>
        /// Zips one file at the archive root, or a directory's matching files with paths relative
        /// to it; returns false with the exception text on any failure.
        /// </summary>
        public static bool CreateZipArchiveReturnTrueIfSuccessful(string zipFileName, string dirOrFileToZip, string fileMaskIfDirectory,
            bool recurseIntoSubFolders, ref string errorMessageIfUnsuccessful)
        {
            try
            {
                // GXP-2932 In the case where we are working with an in accessible directory object (i.e. Arc or some kind of 
                // web directory object), there are times where the Ionic.Zip implementation can fail when trying to create
                // temporary files using the "GetTempFileName" API.  We circumvent this
                // problem by explicitly creating a temporary directory underneath the directory of the zip file.
                String folderZipDirectory = Path.GetDirectoryName(zipFileName);
                String temporaryZipDirectory;
                Guid guid;
                String NameGUID;
                // A fresh GUID name is drawn until it clashes with neither a folder nor a file
                // next to the zip.
                do
                {
                    guid = Guid.NewGuid();
                    NameGUID = guid.ToString();
                    temporaryZipDirectory = Path.Combine(folderZipDirectory, NameGUID);
                }
                while (Directory.Exists(temporaryZipDirectory) || File.Exists(temporaryZipDirectory));
                Directory.CreateDirectory(temporaryZipDirectory);
                ZipFile zip = null;
                try
                {
                    zip = new ZipFile();
                    zip.AlternateEncoding = Encoding.UTF8; //GX8944 Use Unicode to support all Asian languages.
                    zip.AlternateEncodingUsage = ZipOption.AsNecessary; //Only apply this encoding is the default is insufficient i.e. for non ASCII characters.
                    // Ionic.Zip writes its temporary files into the zip's own folder instead of
                    // the system temp location.
                    zip.TempFileFolder = temporaryZipDirectory;                    
                    if (Directory.Exists(dirOrFileToZip))
                    {
                        // Empty, "*" and "*.*" all become "*", so every file matches.
                        if (string.IsNullOrEmpty(fileMaskIfDirectory) || fileMaskIfDirectory == "*"|| fileMaskIfDirectory == "*.*")
                            fileMaskIfDirectory = "*";
                        // GXP-2778 so when adding a directory to zip file, Ionic.Zip uses the name of the last folder as base directory.
                        // We add the files relative to the full path instead.
                        string fullPath = Path.GetFullPath(dirOrFileToZip);
                        AddFilesToZip(zip, fullPath, fileMaskIfDirectory, recurseIntoSubFolders);
                    }
                    else
                    {
                        zip.AddFile(dirOrFileToZip, "");
                    }
                    zip.Save(zipFileName);
                }
                finally
                {
                    // The temporary folder is removed even if saving fails, and only after the zip
                    // is disposed and releases its files.
                    if (zip != null) zip.Dispose();
                    if (Directory.Exists(temporaryZipDirectory))
                        Directory.Delete(temporaryZipDirectory, true);                    
                }
            }
            catch (Exception ex)
            {
                errorMessageIfUnsuccessful = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Throws before anything is written if any entry name would resolve outside the target
        /// folder, e.g. "..\x.txt". An empty target means the current folder.
        /// </summary>
        private static void EnsureEntriesStayInDirectory(ZipFile zip, string directoryToExtractTo)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(directoryToExtractTo) ? "." : directoryToExtractTo);
            // A trailing separator stops "C:\out2" from passing the prefix test for "C:\out".
            string baseWithSeparator = baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseFull : baseFull + Path.DirectorySeparatorChar;
            foreach (ZipEntry entry in zip)
            {
                string entryFull = Path.GetFullPath(Path.Combine(baseFull, entry.FileName));
                if (!entryFull.StartsWith(baseWithSeparator, StringComparison.OrdinalIgnoreCase) &&
                    !string.Equals(entryFull, baseFull, StringComparison.OrdinalIgnoreCase))
                    throw new IOException(string.Format("The archive entry '{0}' lies outside the extraction directory.", entry.FileName));
            }
        }

        public static bool ExtractZipArchiveReturnTrueIfSuccessful(string zipFileName, string directoryToExtractTo, ref string errorMessageIfUnsuccessful)
        {
            try
            {
                using (ZipFile z = ZipFile.Read(zipFileName))
                {
                    EnsureEntriesStayInDirectory(z, directoryToExtractTo);
                    // Files already present are replaced without a prompt.
                    z.ExtractAll(directoryToExtractTo, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            catch (Exception ex)
            {
                errorMessageIfUnsuccessful = ex.Message;
                return false;
            }
            return true;
        }
    }
}
