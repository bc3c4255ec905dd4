using System;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Geoguilib;
using ESRI.ArcGIS.DataSourcesRaster;
using System.Runtime.InteropServices;
using System.IO;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Ixritra.Dap.Library.MetaData;

namespace Ixritra.Dap.Library
{
  /// <summary>
  /// Interface to ArcGIS to convert a dataset to TIFF.
  /// </summary>
  internal class CreateTiffFromESRIAux
  {
    /// <summary>
    /// The four COM fields are set to null at the start of each public method, so each call opens
    /// its own raster and releases it in its own finally block.
    /// </summary>
    private string filename;

    private string newFilename;

    private IRasterDataset rasterDataset;

    private IRaster raster;

    private IRasterWorkspace rasterWorkspace;

    private IWorkspaceFactory rasterWorkspaceFactory;

    /// <summary>
    /// Public access to the converted/new filename.
    /// </summary>
    public string Filename
    {
      get { return newFilename; }
    }

    /// <summary>
    /// The dataset qualifier in DAP for this dataset (GRD, TIF, HMAP, etc).
    /// </summary>
    public string Qualifier
    {
      get { return "TIF"; }
    }

    /// <summary>
    /// Returns true if the AUX dataset has an aux file.
    /// </summary>
    public bool HasAUX
    {
      // The .gi check runs first, so a file with a GI sidecar is never treated as an AUX dataset,
      // even when an AUX file is also present.
      get
      {
        // This is not an AUX dataset if it is in fact a GI hypermap
        if (File.Exists(filename + ".gi") == true)
          return false;

        // Check to see if an AUX file exists or not
        if (File.Exists(Path.ChangeExtension(filename, ".aux")) == true)
          return true;
        // Either the old ".aux" form, which replaces the extension, or the newer "<name>.aux.xml"
        // form counts as an AUX file.
        if (File.Exists(filename + ".aux.xml") == true) // ArcGIS 9.2 and beyond
          return true;

        return false;
      }
    }
    /// <summary>
    /// Constructor to create a new ESRI TIFF from an AUX.
    /// </summary>
    /// <param name="_filename">The aux file to use.</param>
    public CreateTiffFromESRIAux(string _filename)
    {
      if (string.IsNullOrEmpty(_filename))
        throw new ArgumentNullException("filename");

      filename = _filename;
    }

    /// <summary>
    /// Creates a new ESRI TIFF dataset from an AUX.
    /// </summary>
    /// <returns>
    /// True to indicate that the export was successful.  
    /// False to indicate that the process was not successful and the 
    /// AUX file will be used directly.
    /// </returns>
    public bool CreateImage()
    {
      // This is declared outside the try block so that the finally block can release it even when
      // Rectify throws.
      RasterGeometryProcClass rasterGeometryProc = null;
      int debug_stack = Context.iDebugStack();
      
      try
      {
        rasterDataset = null;
        raster = null;
        rasterWorkspace = null;
        rasterWorkspaceFactory = null;

        // Ensure our ESRI libraries are available and setup
        if (EnsureESRIsSetup() == false) // Check to see that we have access and are licensed
          return false;

        // Setup the filename for our new TIFF
        SetupFilename();

        // Create the dewarped TIFF file if we need to
        if (MustRegenerateCacheAsFileHasChanged() == true)
        {
          // Clear the directory before we do anything so that we don't leave 
          // the directory in an inconsistent state if we get an exception
          ClearCacheDirectory();

          // Turn the Context.Progress panel on as this can take a while
          IAPGUI.SetAppProgAlwaysOn(true);
          Context.Progress(true);

          // Now set the output title, this must be after Context.Progress(true)
          Context.ProgName("Creating dewarped image...", debug_stack, ISys.SYS_PROG.NOCANCEL);

          // Open our raster file now
          OpenRaster();

          // Dewarp out raster 
          rasterGeometryProc = new RasterGeometryProcClass();
          // Rectify writes the resampled TIFF to the cache path and can also write its own .aux or
          // .aux.xml next to it; those are deleted below.
          rasterGeometryProc.Rectify(newFilename, "TIFF", raster);

          // Copy the XML file
          CopyXML();

          // Delete the AUX and XML we just created as we don't need them (the TIF is genreated from the AUX)
          // Note: we do not need to release the RasterProps interface
          string auxFilename = newFilename + ".aux";
          // The source XML is copied before these cleanup steps run, and CopyXML writes only
          // "<tif>.xml", so these deletes never remove the copied metadata.
          if (File.Exists(auxFilename) == true)
            File.Delete(auxFilename);
          string auxXMLFilename = newFilename + ".aux.xml";
          if (File.Exists(auxXMLFilename) == true)
            File.Delete(auxXMLFilename);
        }
      }
      catch
      {
        // An unforseen exception has occurred, clear the failed dewarped TIFF and pass the exception on
        if (File.Exists(newFilename) == true)
          File.Delete(newFilename);

        // The failed TIFF is deleted before the rethrow so the first cache test finds no file and
        // rebuilds on the next call.
        throw;
      }
      finally
      {
        // Ensure hourglass removed and progress turned off
        Context.Progress(false);
        IAPGUI.SetAppProgAlwaysOn(false);
        Context.DebugUnstack(debug_stack);

        // Release the raster, raster dataset, rasterworkspace and rasterproc
        if (raster != null)
          ReleaseCOMReferences(raster);
        if (rasterDataset != null)
          ReleaseCOMReferences(rasterDataset); 
        if (rasterGeometryProc != null)
          ReleaseCOMReferences(rasterGeometryProc);
        if (rasterWorkspace != null)
          ReleaseCOMReferences(rasterWorkspace);
        if (rasterWorkspaceFactory != null)
          ReleaseCOMReferences(rasterWorkspaceFactory);
      }

      // True is returned both after a rebuild and when the cache was already current; false only
      // means ArcGIS is not available or not licensed.
      return true;
    }

    /// <summary>
    /// Opens the specified .AUX file using the ESRI classes.
    /// </summary>
    private void OpenRaster()
    {
      rasterWorkspaceFactory = new RasterWorkspaceFactoryClass();
      // The workspace is the folder that holds the source, and the dataset is then opened by its
      // bare file name within that folder.
      rasterWorkspace = (IRasterWorkspace)rasterWorkspaceFactory.OpenFromFile(Path.GetDirectoryName(filename), 0);
      rasterDataset = rasterWorkspace.OpenRasterDataset(Path.GetFileName(filename));
      raster = rasterDataset.CreateDefaultRaster();
    }

    /// <summary>
    /// Sets the extents and the coordinate system in DAP metadata classes.
    /// </summary>
    /// <param name="ipMeta">The metadata class to set.</param>
    /// <returns>True to indicate success, false to use the AUX directly.</returns>
    public bool SetExtentsAndCoordinateSystem(IMETA ipMeta)
    {
      // These are declared outside the try block so the finally block can release the COM objects,
      // close the reader and delete the temporary file on any exception.
      IRasterProps rasterProps = null;
      string tempFilename = string.Empty;
      StreamReader sr = null;
      IIPJ dapProjection = null;

      try
      {
        rasterDataset = null;
        raster = null;
        rasterWorkspace = null;
        rasterWorkspaceFactory = null;

        // Ensure our ESRI libraries are available and setup
        if (EnsureESRIsSetup() == false) // Check to see that we have access and are licensed
          return false;

        // Open our raster file now
        OpenRaster();

        // Extract out the coordinate system now
        rasterProps = raster as IRasterProps;

        // Write the WKT out to a .prj temporary file
        tempFilename = Path.GetTempFileName();
        // The spatial reference is passed to the DAP projection as WKT text, by way of a temporary
        // .prj file written by ArcGIS.
        ISpatialReferenceFactory spatialReferenceFactory = new SpatialReferenceEnvironmentClass();
        spatialReferenceFactory.ExportESRISpatialReferenceToPRJFile(tempFilename, rasterProps.SpatialReference);

        // Read from temp file.
        sr = new StreamReader(tempFilename);
        string strWKT = sr.ReadToEnd();
        // The reader is closed and set to null before the delete below, because the file cannot be
        // deleted while it is still open, and clearing the field stops the finally block from
        // closing it a second time.
        sr.Close();
        sr = null;

        // Now delete the temporary file
        File.Delete(tempFilename);
        // Setting this to null once the file is deleted stops the finally block from trying to
        // delete it again.
        tempFilename = null;

        // Do not allow an unknown WKT
        if (string.Compare(strWKT, "{b286c06b-0879-11d2-aaca-00c04fa33c20}", true) == 0)
          throw new ApplicationException("Unknown coordinate system");

        // Now set the projection
        dapProjection = IIPJ.ipCreate();
        // A non-zero result is treated as a parse failure; the projection is destroyed and set to
        // null here so that the finally block does not destroy it twice.
        if (dapProjection.sScanESRI(strWKT) != 0)
        {
          dapProjection.Destroy();
          dapProjection = null;
          throw new ApplicationException("Invalid coordinate system");
        }

        // Get the extents
        IEnvelope envelope = rasterProps.Extent;
        // The extents are copied straight from the raster envelope, in the raster's own coordinate
        // system, with no reprojection.
        GS_D2AREA extents = new GS_D2AREA();
        extents.dMinX = envelope.XMin;
        extents.dMaxX = envelope.XMax;
        extents.dMinY = envelope.YMin;
        extents.dMaxY = envelope.YMax;

        // Now pass back the metadata items
        if (Util.bSetCoordinateSystem(ipMeta, dapProjection) == false)
          throw new ApplicationException("Failed to set coordinate system");
        // The coordinate system is written before the extents, and if setting the extents fails
        // the metadata may already hold the new coordinate system.
        if (Util.bSetExtents(ipMeta, extents) == false)
          throw new ApplicationException("Failed to set extents");
      }
      finally
      {
        if (rasterProps != null)
          ReleaseCOMReferences(rasterProps);
        if (raster != null)
          ReleaseCOMReferences(raster);
        if (rasterDataset != null)
          ReleaseCOMReferences(rasterDataset); 
        if (rasterWorkspace != null)
          ReleaseCOMReferences(rasterWorkspace);
        if (rasterWorkspaceFactory != null)
          ReleaseCOMReferences(rasterWorkspaceFactory);
        if (sr != null)
          sr.Close();
        if (string.IsNullOrEmpty(tempFilename) == false)
          File.Delete(tempFilename);
        if (dapProjection != null)
          dapProjection.Destroy();
      }

      // Success
      return true;
    }

    /// <summary>
    /// Ensures that ESRI Arc Server, System and Geo Database classes are available and setup.
    /// </summary>
    /// <returns>
    /// True if the ESRI classes are available to use, false otherwise.
    /// </returns>
    private bool EnsureESRIsSetup()
    {
      // ESRI is not there or we are not allowed to use it
      if (Context.ArcCore == null)
        return false;

      // Ensure we have a usable license type
      if (Context.ArcLicType == IArcCore.ARC_LICENSE_TYPES.NONE)
        return false;

      // Having a license type other than NONE is the only license rule checked here.
      return true;
    }

    /// <summary>
    /// General function to remove COM references.
    /// </summary>
    /// <param name="o">The object to revfease.</param>
    private static void ReleaseCOMReferences(object o)
    {
      // FinalReleaseComObject brings the runtime wrapper's reference count to zero at once, so
      // none of these objects may be used after this call.
      Marshal.FinalReleaseComObject(o);
    }


    /// <summary>
    /// Sets up the filename of the new TIFF to be created.
    /// </summary>
    /// <remarks>
    /// We use a .cache folder to put our created file into.
    /// </remarks>
    private void SetupFilename()
    {
      string extension = ".tif";
      string cacheFolder = filename + ".cache";
      // For example, "scan.img" is written as "scan.img.cache\scan.tif".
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
      // Every call that needs regeneration deletes the whole cache folder, including any XML
      // copied on an earlier run.
      string directoryName = Path.GetDirectoryName(newFilename);

      // Create/recreate the directory
      try
      {
        if (Directory.Exists(directoryName) == true)
          Directory.Delete(directoryName, true);
        Directory.CreateDirectory(directoryName);
      }
      catch (UnauthorizedAccessException)
      {
        throw new ApplicationException(string.Format(@"The user ""{0}"" does not have permissions to create the directory ""{1}"".  The directory is used to store a cached copy of the dewarped dataset.", Context.GetProcessOwner(), Path.GetDirectoryName(directoryName)));
      }
    }

    /// <summary>
    /// Returns true if the cached file is older than the files that make up the AUX dataset.
    /// </summary>
    /// <remarks>
    /// If it has been determined that the cached file will not be usable (e.g. the AUX dataset has 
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
      // Check to see if an XML file doesn't exist when it should
      if ((File.Exists(filename + ".xml") == true) && (File.Exists(newFilename + ".xml") == false))
        return true; // We need to regenerate as there is no cached file
      // THIRD TEST
      // Check to see if the orginal file is newer than the dewarped one.
      if (File.GetLastWriteTime(filename) >= File.GetLastWriteTime(newFilename))
        return true; // We need to regenerate as the AUX file has changed
      // FOURTH TEST
      // Check to see if the orginal XML file is newer than the cached dewarped one.
      if ((File.Exists(filename + ".xml") == true) && (File.GetLastWriteTime(filename + ".xml") > File.GetLastWriteTime(newFilename + ".xml")))
        return true; // We need to regenerate as the XML file has changed

      // The data file's time test (the third) uses >=, so equal timestamps count as stale and an
      // unchanged copy can be rebuilt when file times are coarse.
      return false;
    }

    /// <summary>
    /// Copies the XML file if it exists from the old filename to the new one.
    /// </summary>
    private void CopyXML()
    {
      if (File.Exists(filename + ".xml") == true) // Only if that file exists.
      {
        // Overwrite is allowed, and the attributes are reset because a read-only source would
        // otherwise give a read-only copy that the next rebuild could not replace.
        File.Copy(filename + ".xml", newFilename + ".xml", true);
        File.SetAttributes(newFilename + ".xml", FileAttributes.Normal);
      }
    }
  }
}
