using System;
using System.IO;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// This is the actual implementation used in running code. This
    /// calls out to the .Net IO system to access the hard disk via the
    /// Windows file system.
    /// </summary>
    internal class FileBasedDiskImplementation: NonGuiTranslateClass, IDisk
    {
        /// <summary>
        /// See <seealso cref="IDisk.FileExists"/>
        /// </summary>
        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// See <seealso cref="IDisk.DeleteFile"/>
        /// </summary>
        public void DeleteFile(string path)
        {
            File.Delete(path);
        }

        /// <summary>
        /// See <seealso cref="IDisk.DeleteFileIfExists"/>
        /// </summary>
        public void DeleteFileIfExists(string path)
        {
            if (FileExists(path))
                DeleteFile(path);
        }

        /// <summary>
        /// See <seealso cref="IDisk.DeleteMultifileIfExists"/>
        /// </summary>
        public void DeleteMultifileIfExists(string path)
        {
            // The main file and its two companions, path plus ".xml" and path plus ".gi", are each
            // deleted only if present, so missing parts are not an error.
            DeleteFileIfExists(path);
            DeleteFileIfExists(string.Format("{0}.xml", path));
            DeleteFileIfExists(string.Format("{0}.gi", path));
        }

        /// <summary>
        /// See <seealso cref="IDisk.CopyFileAndClearAttributes"/>.
        /// </summary>
        public void CopyFileAndClearAttributes(string sourceFileName, string destFileName)
        {
            // An existing destination is overwritten, then its attributes are reset to Normal so a
            // read-only source does not give a read-only copy.
            File.Copy(sourceFileName, destFileName, true);
            File.SetAttributes(destFileName, FileAttributes.Normal);
        }

        /// <summary>
        /// See <seealso cref="IDisk.CopyMultifileAndClearAttributes"/>.
        /// </summary>
        public void CopyMultifileAndClearAttributes(string sourceFileName, string destFileName)
        {
            // All three parts must exist, because a missing part makes the copy throw; any parts
            // copied before that stay copied.
            CopyFileAndClearAttributes(sourceFileName, destFileName);
            CopyFileAndClearAttributes(string.Format("{0}.xml", sourceFileName), string.Format("{0}.xml", destFileName));
            CopyFileAndClearAttributes(string.Format("{0}.gi", sourceFileName), string.Format("{0}.gi", destFileName));
        }

        /// <summary>
        /// See <seealso cref="IDisk.MoveFile"/>.
        /// </summary>
        public void MoveFile(string sourceFileName, string destFileName)
        {
            // .Net's File.Move won't overwrite existing files
            DeleteFileIfExists(destFileName);
            File.Move(sourceFileName, destFileName);
        }

        /// <summary>
        /// See <seealso cref="IDisk.MoveMultiFile"/>.
        /// </summary>
        public void MoveMultiFile(string sourceFileName, string destFileName)
        {
            // The parts are moved one at a time, so a failure partway leaves some parts moved and
            // others not.
            MoveFile(sourceFileName, destFileName);
            MoveFile(string.Format("{0}.xml", sourceFileName), string.Format("{0}.xml", destFileName));
            MoveFile(string.Format("{0}.gi", sourceFileName), string.Format("{0}.gi", destFileName));
        }

        /// <summary>
        /// See <seealso cref="IDisk.EnsureFileExists"/>.
        /// </summary>
        public void EnsureFileExists(string path)
        {
            if (!FileExists(path))
                throw new FileNotFoundException(_("File not found"), path);
        }

        /// <summary>
        /// See <seealso cref="IDisk.FindIxritraETCFile"/>
        /// </summary>
        public bool FindIxritraETCFile(string fileToFind, out string path)
        {
            UTF8RefString ixritraEtcPathU = new UTF8RefString(String.Empty, 1024);
            short result = IGS.sFindG(fileToFind,
                                        "",
                                        GS_FIND.IGS_LOCATE_FILE,
                                        GS_DIRECTORY.IGS_ETC_DIR,
                                        GS_NAME.IGS_FILE_PATH_NAME,
                                        ref ixritraEtcPathU,
                                        1024);
            // path is set to empty on failure, so callers always get a value back.
            path = string.Empty;
            if (result == 0)
            {
                path = ixritraEtcPathU.ToString();
                return true;
            }
            return false;
        }


        /// <summary>
        /// See <seealso cref="IDisk.DirectoryExists"/>.
        /// </summary>
        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// See <seealso cref="IDisk.DeleteDirectoryNonRecursive"/>.
        /// </summary>
        public void DeleteDirectoryNonRecursive(string path)
        {
            // This throws if the folder is not empty.
            Directory.Delete(path, false);
        }

        /// <summary>
        /// See <seealso cref="IDisk.DeleteDirectoryRecursive"/>.
        /// </summary>
        public void DeleteDirectoryRecursive(string path)
        {
            Directory.Delete(path, true);
        }

        /// <summary>
        /// See <seealso cref="IDisk.DeleteDirectoryNonRecursiveIfExists"/>.
        /// </summary>
        public void DeleteDirectoryNonRecursiveIfExists(string path)
        {
            if (DirectoryExists(path))
                DeleteDirectoryNonRecursive(path);
        }

        /// <summary>
        /// See <seealso cref="IDisk.DeleteDirectoryRecursiveIfExists"/>.
        /// </summary>
        public void DeleteDirectoryRecursiveIfExists(string path)
        {
            if (DirectoryExists(path))
                DeleteDirectoryRecursive(path);
        }

        /// <summary>
        /// See <seealso cref="IDisk.CreateDirectory"/>.
        /// </summary>
        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// See <seealso cref="IDisk.CreateDirectoryIfAbsent"/>.
        /// </summary>
        public void CreateDirectoryIfAbsent(string path)
        {
            // CreateDirectory also makes any missing parent folders.
            if(!DirectoryExists(path))
                CreateDirectory(path);
        }
    }
}
