using System;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Geoguilib;
using System.IO;
using Ixritra.Dap.Library.FileMapping.Extension;

namespace Ixritra.Dap.Library
{
  /// <summary>
  /// Interface to ArcGIS to convert a dataset to TIFF.
  /// </summary>
  internal class CreateRedirectImage
  {
    /// <summary>
    /// The handle is owned by the caller and is used only as the source of the export; this class
    /// never destroys it.
    /// </summary>
    private IGIS ipGIS;

    private string filename;

    private string newFilename;

    /// <summary>
    /// Public access to the converted/new filename.
    /// </summary>
    public string Filename
    {
      // Filename and RedirectFilename both return the same cache path, and it stays null until
      // CreateImage has been run.
      get { return newFilename; }
    }

    /// <summary>
    /// The redirect filename after aux to tiff conversion.
    /// </summary>
    public string RedirectFilename
    {
      get { return newFilename; }
    }

    /// <summary>
    /// The dataset qualifier in DAP for this dataset (GRD, TIF, HMAP, etc).
    /// </summary>
    public string Qualifier
    {
      // The qualifier is empty, so a consumer has to tell the format from DatasetType and not from
      // a DAP qualifier string.
      get { return string.Empty; }
    }

    /// <summary>
    /// The dataset type of the converted dataset.
    /// </summary>
    public DatasetType DatasetType
    {
      get { return DatasetType.HyperMap; }
    }

    /// <summary>
    /// Constructor to create a new redirected image from a GIS dataset.
    /// </summary>
    /// <param name="_filename">The file to use.</param>
    /// <param name="_ipGIS">
    /// The hypermap to convert.  This IGIS must be 
    /// accessed using IGIS.get_gis_handle(string, int, int) and not with IGIS.ipDAPOpenOld(string qualifier) or later.
    /// </param>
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
    /// Creates a new HMAP dataset from the GIS dataset.
    /// </summary>
    /// <returns>
    /// True to indicate that the export was successful.
    /// </returns>
    public bool CreateImage()
    {
      int debug_stack = Context.iDebugStack();
      try
      {
        // Setup the filename for our new file
        SetupFilename();

        // Create the redirected file if we need to
        if (MustRegenerateCacheAsFileHasChanged() == true)
        {
          // Clear the directory before we do anything so that we don't leave 
          // the directory in an inconsistent state if we get an exception
          ClearCacheDirectory();

          // Turn the Context.Progress panel on as this can take a while
          IAPGUI.SetAppProgAlwaysOn(true);
          // The progress panel is switched off in the finally block on every path, including when
          // no regeneration is needed, so the on/off calls do not have to be paired by the caller.
          Context.Progress(true);

          // Now set the output title, this must be after Context.Progress(true)
          Context.ProgName("Creating redirected image...", debug_stack, ISys.SYS_PROG.NOCANCEL);

          // Now create our new HMAP file from our search result HMAP file
          // This will make sure the HMAP is in a supported format 
          GenerateHMAP.CreateFromGIS(ipGIS, "*Data", string.Empty, 0.0, false, false, newFilename); 
        }
      }
      catch
      {
        // An unforseen exception has occurred, clear the failed file and pass the exception on
        if (File.Exists(newFilename) == true)
          File.Delete(newFilename);

        // The rethrow keeps the original exception, and the partly written file has already been
        // removed so that a later cache check cannot mistake it for a finished file.
        throw;
      }
      finally
      {
        // Ensure hourglass removed and progress turned off
        Context.Progress(false);
        IAPGUI.SetAppProgAlwaysOn(false);
        Context.DebugUnstack(debug_stack);
      }

      // This returns true both when the file was rebuilt and when the existing cache was reused; a
      // failure always comes back as an exception.
      return true;
    }

    /// <summary>
    /// Sets up the filename of the new HMAP to be created.
    /// </summary>
    /// <remarks>
    /// We use a .cache folder to put our created file into.
    /// </remarks>
    private void SetupFilename()
    {
      string extension = ".hmap";
      string cacheFolder = filename + ".cache";
      // The cache sits in a sibling folder named after the full source file name, for example
      // "roads.shp" gives "roads.shp.cache\roads.hmap".
      string pretransformFilename = Path.GetFileNameWithoutExtension(filename) + extension;

      // Set the output file name
      newFilename = Path.Combine(cacheFolder, pretransformFilename);
    }

    /// <summary>
    /// Ensures that the cache directory for our new file is clear since 
    /// we create a dedicated directory for this purpose.
    /// </summary>
    private void ClearCacheDirectory()
    {
      string directoryName = Path.GetDirectoryName(newFilename);

      // Create/recreate the directory
      try
      {
        // The recursive delete removes everything in the cache folder, including files that this
        // class did not create.
        if (Directory.Exists(directoryName) == true)
          Directory.Delete(directoryName, true);
        Directory.CreateDirectory(directoryName);
      }
      catch (UnauthorizedAccessException)
      {
        // The message reports the parent of the cache folder, which is the folder the user needs
        // write access to.
        throw new ApplicationException(string.Format(@"The user ""{0}"" does not have permissions to create the directory ""{1}"".  The directory is used to store a cached copy of the dewarped dataset.", Context.GetProcessOwner(), Path.GetDirectoryName(directoryName)));
      }
    }

        
    /// <summary>
    /// Returns true if the cached file is older than the files that make up the dataset.
    /// </summary>
    /// <remarks>
    /// If it has been determined that the cached file will not be usable (e.g. the dataset has 
    /// been updated) then we must regenerate the cache dataset (by returning true from this method).
    /// </remarks>
    /// <returns>True if the cached file must be regenerated, false otherwise.</returns>
    private bool MustRegenerateCacheAsFileHasChanged()
    {
      // FIRST TEST
      // Check to see if the a cached file currently exists or not
      if (File.Exists(newFilename) == false)
        return true; // We need to regenerate as there is no cached file

      // SECOND TEST
      // Check to see if the orginal file is newer than the cached one.
      if (File.GetLastWriteTime(filename) >= File.GetLastWriteTime(newFilename))
        return true; // We need to regenerate as the file has changed

      //
      // For a .tab dataset
      // Files: *.dat, *.id and *.map
      if (Path.GetExtension(filename).Equals(".tab", StringComparison.InvariantCultureIgnoreCase))
      {
        // Check the most likely file first (i.e. the data file)
        if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".dat")) >= File.GetLastWriteTime(newFilename))
          return true;

        // Now check the id file
        if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".id")) >= File.GetLastWriteTime(newFilename))
          return true;

        // Now check the map file
        if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".map")) >= File.GetLastWriteTime(newFilename))
          return true;
      }
      //
      // For an ESRI Shapefile
      // SHP Files: *.shp, *.dbf, *.prj (for writing spatial reference) and *.sbn and *.sbx (indexes)
      else if (Path.GetExtension(filename).Equals(".shp", StringComparison.InvariantCultureIgnoreCase))
      {
        // Check the most likely file first (i.e. the data file)
        if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".dbf")) >= File.GetLastWriteTime(newFilename))
          return true;

        // Now check the projection file
        if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".prj")) >= File.GetLastWriteTime(newFilename))
          return true;

        // Now check the indexes
        if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".sbn")) >= File.GetLastWriteTime(newFilename))
          return true;
        // A side file that is missing reports a very old time from GetLastWriteTime, so it never
        // triggers a rebuild; only side files that exist and are newer do.
        if (File.GetLastWriteTime(Path.ChangeExtension(filename, ".sbx")) >= File.GetLastWriteTime(newFilename))
          return true;
      }

      // For extensions other than .tab and .shp, only the main file is compared with the cache.
      return false;
    }
  }
}
