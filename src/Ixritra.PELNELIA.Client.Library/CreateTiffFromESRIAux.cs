using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;
using System;
using System.IO;

namespace Ixritra.PELNELIA.Client.Library
{
    /// <summary>
    /// Builds a rectified TIFF under "&lt;source&gt;.cache" for rasters that carry an aux file,
    /// which needs an ESRI licence.
    /// </summary>
    internal class CreateTiffFromESRIAux
    {
        private string filename;
        private string newFilename;

        public string Filename
        {
            get { return newFilename; }
        }

        public string Qualifier
        {
            get { return "TIF"; }
        }

        /// <summary>
        /// A .gi file takes priority: such a grid is not handled here even if an aux file exists.
        /// </summary>
        public bool HasAUX
        {
            get
            {
                if (File.Exists(filename + ".gi"))
                    return false;   // this is a ixritra grid with an X.aux.xml -- we need the GI!

                if (File.Exists(Path.ChangeExtension(filename, ".aux")) || File.Exists(filename + ".aux.xml"))
                    return true;

                return false;
            }
        }

        public CreateTiffFromESRIAux(string _filename)
        {
            if (string.IsNullOrEmpty(_filename))
                throw new ArgumentNullException("filename");

            filename = _filename;
        }

        /// <summary>
        /// Unlike the redirect class, failures are rethrown after the partial output is deleted;
        /// returns false only without an ESRI licence.
        /// </summary>
        public bool CreateImage()
        {
            int ipDebugProgress0 = Context.iDebugStack();
            try
            {
                if (!Context.HaveESRILicense)
                    return false;

                SetupFilename();

                if (MustRegenerateCacheAsFileHasChanged())
                {
                    ClearCacheDirectory();
                    ISys.ForceProgress(Context.AP, ipDebugProgress0);
                    Context.Progress(true);
                    Context.ProgName("Creating dewarped image...", ipDebugProgress0, ISys.SYS_PROG.TOP);

                    if (!ESRIInterface.RectifyRaster(filename, newFilename))
                        throw new ArgumentException("Failed to create rectified image");

                    // The xml is copied before the aux files are deleted, so only the generated
                    // aux files next to the output are removed.
                    CopyXML();

                    // delete the generated intermediary files (unless we're dealing with a solo file)
                    string temp = newFilename + ".aux";
                    if (File.Exists(temp))
                        File.Delete(temp);

                    temp = newFilename + ".aux.xml";
                    if (File.Exists(temp))
                        File.Delete(temp);
                }
            }
            catch
            {
                if (File.Exists(newFilename))
                    File.Delete(newFilename);

                throw;
            }
            finally
            {
                Context.Progress(false);
                Context.DebugUnstack(ipDebugProgress0);
            }

            return true;
        }

        /// <summary>
        /// Writes the raster's own extents and coordinate system into ipMeta; returns false without
        /// a licence and throws on any other failure.
        /// </summary>
        public bool SetExtentsAndCoordinateSystem(IMETA ipMeta)
        {
            StreamReader tfwReader = null;
            IIPJ ipj = null;

            try
            {
                if (!Context.HaveESRILicense)
                    return false;

                var imageInformation = ESRIInterface.GetRasterInformation(filename);
                if (imageInformation == null)
                    throw new ArgumentException("Failed to get extents and coordinate system from raster");

                // these are failures because the ESRI code reads the coordinate system and sets it to Unknown
                if (String.Compare(imageInformation.Item2, "{b286c06b-0879-11d2-aaca-00c04fa33c20}", true) == 0)
                    throw new ApplicationException("Unknown coordinate system");

                // calculate the coordinate system object
                ipj = IIPJ.ipCreate();
                // A nonzero status means the text could not be parsed; ipj is nulled after Destroy
                // so finally does not destroy it twice.
                if (ipj.sScanESRI(imageInformation.Item2) != 0)
                {
                    ipj.Destroy();
                    ipj = null;
                    throw new ApplicationException("Invalid coordinate system");
                }

                // calculate the extents
                GS_D2AREA area = new GS_D2AREA();
                area.dMinX = imageInformation.Item3.dMinX;
                area.dMaxX = imageInformation.Item3.dMaxX;
                area.dMinY = imageInformation.Item3.dMinY;
                area.dMaxY = imageInformation.Item3.dMaxY;

                if (!Util.bSetCoordinateSystem(ipMeta, ipj))
                    throw new ApplicationException("Failed to set coordinate system");

                if (!Util.bSetExtents(ipMeta, area))
                    throw new ApplicationException("Failed to set extents");
            }
            finally
            {
                if (tfwReader != null)
                    tfwReader.Close();

                if (ipj != null)
                    ipj.Destroy();
            }

            return true;
        }

        private void SetupFilename()
        {
            string ext = ".tif";
            string dir = filename + ".cache";
            string name = Path.GetFileNameWithoutExtension(filename) + ext;

            newFilename = Path.Combine(dir, name);
        }

        private void ClearCacheDirectory()
        {
            string dir = Path.GetDirectoryName(newFilename);
            try
            {
                // this is different because tiff's could have other qualifiers...  We need to check the extensions that are used and remove them only if they are not protected.
                if (Directory.Exists(dir))
                {
                    // Files with protected extensions survive the clear, unlike the redirect
                    // cache, which deletes everything.
                    foreach (var existingFilePath in Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories))
                    {
                        if (Context.ProtectedExtensions.Contains(Path.GetExtension(existingFilePath)))
                            continue;

                        File.Delete(existingFilePath);
                    }
                }
                else
                {
                    Directory.CreateDirectory(dir);
                }
            }
            catch (UnauthorizedAccessException)
            {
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

            // A source xml without a cached copy forces a rebuild so the metadata gets copied.
            if (File.Exists(filename + ".xml") && !File.Exists(newFilename + ".xml"))
                return true;

            // cheap test to determine if the original file has changed at all
            if (File.GetLastWriteTime(filename) > File.GetLastWriteTime(newFilename))
                return true;

            // Strictly newer is required here, unlike the >= used for the redirect and dewarp
            // caches.
            if (File.GetLastWriteTime(filename + ".xml") > File.GetLastWriteTime(newFilename + ".xml"))
                return true;

            return false;
        }

        private void CopyXML()
        {
            if (File.Exists(filename + ".xml"))
            {
                File.Copy(filename + ".xml", newFilename + ".xml", true);
                // Normal attributes let a later copy overwrite it even when the source was
                // read-only.
                File.SetAttributes(newFilename + ".xml", FileAttributes.Normal);
            }
        }
    }
}
