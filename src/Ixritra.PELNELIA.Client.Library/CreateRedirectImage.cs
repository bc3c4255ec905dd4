using static Ixritra.PELNELIA.Client.Library.FileMapping.Extension;
using Ixritra.Engine.Map.SWIG;
using Ixritra.Engine.Core.SWIG;
using System;
using System.IO;

namespace Ixritra.PELNELIA.Client.Library
{
    /// <summary>
    /// Keeps a cached redirect map file under "&lt;source&gt;.cache" and rebuilds it when the
    /// source or its companion files change.
    /// </summary>
    internal class CreateRedirectImage
    {
        private IGIS ipGIS;
        private string filename;
        private string newFilename;

        /// <summary>
        /// Filename and RedirectFilename both return the cached file path, which is null until
        /// CreateImage has run.
        /// </summary>
        public string Filename
        {
            get { return newFilename; }
        }

        public string RedirectFilename
        {
            get { return newFilename; }
        }

        public string Qualifier
        {
            get { return string.Empty; }
        }

        public DatasetType DatasetType
        {
            get { return DatasetType.HyperMap; }
        }

        public CreateRedirectImage(string _filename, IGIS _ipGIS)
        {
            if (_ipGIS == null)
                throw new ArgumentNullException("_ipGIS");

            if (string.IsNullOrEmpty(_filename))
                throw new ArgumentNullException("_filename");

            filename = _filename;
            ipGIS = _ipGIS;
        }

        /// <summary>
        /// Returns false instead of throwing, and any partial output is deleted first so a broken
        /// file is never taken for a valid cache.
        /// </summary>
        public bool CreateImage()
        {
            int ipDebugProgress0 = Context.iDebugStack();
            try
            {
                SetupFilename();

                if (MustRegenerateCacheAsFileHasChanged())
                {
                    // The whole cache directory is wiped before the image is generated, so stale
                    // files from an earlier build cannot remain.
                    ClearCacheDirectory();
                    ISys.ForceProgress(Context.AP, ipDebugProgress0);
                    Context.Progress(true);
                    Context.ProgName("Creating redirected image...", ipDebugProgress0, ISys.SYS_PROG.TOP);

                    GenerateHMAP.CreateFromGIS(ipGIS, "*Data", string.Empty, 0.0, false, false, newFilename);
                }

                return true;
            }
            catch
            {
                if (File.Exists(newFilename))
                    File.Delete(newFilename);

                return false;
            }
            finally
            {
                Context.Progress(false);
                Context.DebugUnstack(ipDebugProgress0);
            }
        }

        private void SetupFilename()
        {
            string ext = ".hmap";
            // For C:\d\a.tab this gives C:\d\a.tab.cache\a.hmap.
            string dir = filename + ".cache";
            string name = Path.GetFileNameWithoutExtension(filename) + ext;

            newFilename = Path.Combine(dir, name);
        }

        private void ClearCacheDirectory()
        {
            string dir = Path.GetDirectoryName(newFilename);
            try
            {
                if (Directory.Exists(dir))
                {
                    // Recursive delete and recreate, so every cached file goes, not just the map
                    // file.
                    Directory.Delete(dir, true);
                }

                Directory.CreateDirectory(dir);
            }
            catch (UnauthorizedAccessException)
            {
                // The message names the parent of the cache directory, where the rights are
                // missing.
                throw new ApplicationException(string.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  The directory is used to store a cached copy of the dewarped dataset.", Context.GetProcessOwner(), Path.GetDirectoryName(dir)));
            }
        }

        // This function was specifically created to fix the issue with gridded images (like adf's) being cached and subsequently not having their extents updated to match
        // the new dataset.  The workaround is to test these cases for files that have been updated.  Ideally, we want a better test for this, but the grid files thus far
        // exist singular in a grid directory, regardless of whether or not the dataset was sorted and carries that extension anyway.  This is a big undertaking to validate
        // everything via GPF_TIMESTAMP field, which must be persisted to the cache directory as well I think...  Use last write time for now as a sort of "sanity" check.
        // If we add the cached file thats in content to the description and the config file's timestamp (with `configFile.LastWriteTime == cachedFile.LastWriteTime')
        // to measure against each other, it is very unlikely that all three of these items would be corrupted if they belong in the cachce, and fixes the issue.
        private bool MustRegenerateCacheAsFileHasChanged()
        {
            // cheap test for whether or not the cached version is not there or if the original file has changed at all
            if (!File.Exists(newFilename))
                return true;

            // cheap test to determine if the original file has changed at all
            if (File.GetLastWriteTime(filename) >= File.GetLastWriteTime(newFilename))
                return true;

            // special tests for wonky input files
            if (Path.GetExtension(filename).Equals(".tab", StringComparison.InvariantCultureIgnoreCase))
            {
                // for tab files, these extension types are required...  if they exist, they must match in timestamp
                if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".dat")) >= File.GetLastWriteTime(newFilename))
                    return true;

                // A missing companion file reports an early default time and so never forces a
                // rebuild by itself.
                if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".id")) >= File.GetLastWriteTime(newFilename))
                    return true;

                if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".map")) >= File.GetLastWriteTime(newFilename))
                    return true;
            }
            else if (Path.GetExtension(filename).Equals(".shp", StringComparison.InvariantCultureIgnoreCase))
            {
                // ditto for shape files
                if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".dbf")) >= File.GetLastWriteTime(newFilename))
                    return true;

                if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".prj")) >= File.GetLastWriteTime(newFilename))
                    return true;

                if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".sbn")) >= File.GetLastWriteTime(newFilename))
                    return true;

                if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".sbx")) >= File.GetLastWriteTime(newFilename))
                    return true;
            }

            return false;
        }
    }
}
