using System;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Geoguilib;
using System.IO;
using Ixritra.Dap.Library.MetaData;

namespace Ixritra.Dap.Library
{
  /// <summary>
  /// Interface to the SWIG GRID class for dewarping GRDs or TIFFs.
  /// </summary>
  internal class DewarpImage
  {
    /// <summary>
    /// This is the caller's grid handle; the class changes its coordinate system through sInherit
    /// but never destroys it.
    /// </summary>
    private IGrid gridImageHandle;

    private IIPJ gridImageCoordinateSystem;

    private string filename;

    private IGrid dewarpedGridImageHandle;

    private IIPJ dewarpedGridImageCoordinateSystem;

    private string dewarpedFilename;

    private string dewarpedQualifier;

    /// <summary>
    /// True if the image is actually warped.
    /// </summary>
    public bool HasWarp
    {
      get
      {
        bool hasWarp = false;
        IIPJ ipj = null;

        try
        {
          ipj = IIPJ.ipCreate();
          // Any non-zero status from sGetIPJ is taken to mean the image has no warp, not that an
          // error occurred.
          if (gridImageHandle.sGetIPJ(ipj) == 0)
            hasWarp = ipj.fWarp();
        }
        finally
        {
          if (ipj != null)
            ipj.Destroy();
        }

        return hasWarp;
      }
    }

    /// <summary>
    /// Public access to the dewarped filename.
    /// </summary>
    public string DewarpedFilename
    {
      get { return dewarpedFilename; }
    }

    /// <summary>
    /// Public access to the dewarped qualifier.
    /// </summary>
    public string DewarpedQualifier
    {
      get { return dewarpedQualifier; }
    }

    /// <summary>
    /// Constructor to create a new dewarped file.
    /// </summary>
    /// <param name="_gridImageHandle">The handle of the original image.</param>
    /// <param name="_filename">The filename of the original image.</param>
    public DewarpImage(IGrid _gridImageHandle, string _filename)
    {
      if (_gridImageHandle == null)
        throw new ArgumentNullException("gridImageHandle");
      if (string.IsNullOrEmpty(_filename))
        throw new ArgumentNullException("filename");

      gridImageHandle = _gridImageHandle;
      filename = _filename;
    }

    /// <summary>
    /// Creates a new, dewarped image if that image does not already exist in the cache folder or
    /// if it has been determined that the cached image is no longer usable.
    /// </summary>
    public void CreateDewarpedImage()
    {
      int debug_stack = Context.iDebugStack();
      try
      {
        // Setup our filename here
        SetupFilename();

        // The coordinate system setup calls sit inside the regeneration branch, so when the cache
        // is current the finally block finds them null and destroys nothing new.
        if (MustRegenerateCacheAsFileHasChanged() == true)
        {
          // Extract and remember our coordinate system from the original image
          SetupCoordinateSystem();

          // Now dewarp the projection
          SetupDewarpedCoordinateSystem();

          // Now inherit our new coordinate system for this grid
          gridImageHandle.sInherit(dewarpedGridImageCoordinateSystem, Constant.GS_R8DM, Constant.GS_R8DM);

          // Turn the Context.Progress panel on as this can take a while
          IAPGUI.SetAppProgAlwaysOn(true);
          Context.Progress(true);

          // Now set the output title, this must be after Context.Progress(true)
          Context.ProgName("Creating dewarped image...", debug_stack, ISys.SYS_PROG.NOCANCEL);

          // Determine the file element type
          short elementType = Constant.GS_DOUBLE;
          // Render mode 2 is colour, and only colour keeps the source element type; grey images
          // are always written as GS_DOUBLE.
          if (gridImageHandle.sQueryRender() == 2) // We'll assume others are double as DOUBLE is the default rendering
            elementType = gridImageHandle.sElementType();

          // Now create our output image handle which we'll use to copy memory into
          dewarpedGridImageHandle = IGrid.ipCreateOutFile(elementType, string.Format("{0}({1})", dewarpedFilename, dewarpedQualifier), gridImageHandle);

          // Copy memory from the original image to the output image
          // This is a reproject copy that dewarps on the fly, important: it allocates memory in the background
          dewarpedGridImageHandle.sCopy(gridImageHandle);

          // Once all of the data has been copied, we must set the correct coordinate system
          // otherwise we will end up with the original image with one that is incorrect
          dewarpedGridImageHandle.sSetIPJ(dewarpedGridImageCoordinateSystem);

          // Copy the ITR (the rendering)
          CopyITR();

          // Copy the XML
          CopyXML();
        }
      }
      finally
      {
        // Ensure hourglass removed and progress turned off
        Context.Progress(false);
        IAPGUI.SetAppProgAlwaysOn(false);
        Context.DebugUnstack(debug_stack);

        // Clean up handles
        if (dewarpedGridImageHandle != null)
          dewarpedGridImageHandle.Destroy();
        dewarpedGridImageHandle = null;
        if (dewarpedGridImageCoordinateSystem != null)
          dewarpedGridImageCoordinateSystem.Destroy();
        dewarpedGridImageCoordinateSystem = null;
        if (gridImageCoordinateSystem != null)
          gridImageCoordinateSystem.Destroy();
        gridImageCoordinateSystem = null;
      }
    }

    /// <summary>
    /// Sets the extents and the coordinate system in DAP metadata classes.
    /// </summary>
    /// <param name="ipMeta">The metadata class to set.</param>
    public void SetExtentsAndCoordinateSystem(IMETA ipMeta)
    {
      // The grid extents information
      double x_origin = Constant.GS_R8DM;
      // GS_R8DM marks each value as unset until sGetInfo fills it in.
      double y_origin = Constant.GS_R8DM;
      double x_lowleft = Constant.GS_R8DM;
      double y_lowLeft = Constant.GS_R8DM;
      double rotation = Constant.GS_R8DM;
      double x_upright, y_upright;

      // Other items
      IPJ_ proj = null;

      try
      {
        // Setup our filename here
        SetupFilename();

        // Extract and remember our coordinate system from the original image
        SetupCoordinateSystem();

        // Now dewarp the projection
        SetupDewarpedCoordinateSystem();

        // Get the orginal grid extents
        if (gridImageHandle.sGetInfo(ref x_origin, ref y_origin, ref x_lowleft, ref y_lowLeft, ref rotation) != 0)
          throw new ApplicationException("Failed to get grid information");
    
        // Reproject the extents using the projections
        proj = IPJ_.ipCreate(gridImageCoordinateSystem, dewarpedGridImageCoordinateSystem);
        if (proj == null)
          throw new ApplicationException("Failed to create projection object");

        // Determine the top right of the image
        x_upright = x_lowleft + (gridImageHandle.lNX() * x_origin);
        // The upper-right corner is the lower-left corner plus the cell count times the cell size;
        // for example 100 columns of 25 starting from 1000 give 3500.
        y_upright = y_lowLeft + (gridImageHandle.lNY() * y_origin);

        // Reproject the extents
        if (proj.sProjBoundingRect2(ref x_lowleft, ref y_lowLeft, ref x_upright, ref y_upright, Constant.GS_R8DM) != 0)
          throw new ApplicationException("Failed to reproject bounding box extents");

        // Now convert the entents to copy them to the meta data pointer
        GS_D2AREA extents = new GS_D2AREA();
        extents.dMinX = x_lowleft;
        extents.dMaxX = x_upright;
        extents.dMinY = y_lowLeft;
        extents.dMaxY = y_upright;

        // Now pass back the metadata items
        if (Util.bSetCoordinateSystem(ipMeta, dewarpedGridImageCoordinateSystem) == false)
          throw new ApplicationException("Failed to set coordinate system");
        if (Util.bSetExtents(ipMeta, extents) == false)
          throw new ApplicationException("Failed to set extents");
      }
      finally
      {
        if (proj != null)
          proj.Destroy();
        // These handles are destroyed here and the fields are set to null, so a later call on
        // the same object does not destroy them a second time.
        if(dewarpedGridImageCoordinateSystem != null)
          dewarpedGridImageCoordinateSystem.Destroy();
        dewarpedGridImageCoordinateSystem = null;
        if(gridImageCoordinateSystem != null)
          gridImageCoordinateSystem.Destroy();
        gridImageCoordinateSystem = null;
      }
    }

    /// <summary>
    /// Returns true if the cached file is older than the files that make up the image dataset.
    /// </summary>
    /// <remarks>
    /// If it has been determined that the cached file will not be usable (e.g. the image dataset has 
    /// been updated) then we must regenerate the cache dataset (by returning true from this method).
    /// </remarks>
    /// <returns>True if the cached file must be regenerated, false otherwise.</returns>
    private bool MustRegenerateCacheAsFileHasChanged()
    {
      // FIRST TEST
      // Check to see if the a cached file currently exists or not
      if ((File.Exists(dewarpedFilename) == false) || (File.Exists(dewarpedFilename + ".gi") == false))
        return true; // We need to regenerate as there is no cached file
      // SECOND TEST
      // Check to see if an XML file doesn't exist when it should
      if ((File.Exists(filename + ".xml") == true) && (File.Exists(dewarpedFilename + ".xml") == false))
        return true; // We need to regenerate as there is no cached file
      // THIRD TEST
      // Check to see if the orginal file is newer than the dewarped one.
      if (File.GetLastWriteTime(filename) >= File.GetLastWriteTime(dewarpedFilename))
        return true; // We need to regenerate as the image file has changed
      // FOURTH TEST
      // Check to see if the orginal GI file is newer than the cached dewarped one.
      if (File.GetLastWriteTime(filename + ".gi") >= File.GetLastWriteTime(dewarpedFilename + ".gi"))
        return true; // We need to regenerate as the GI file has changed
      // FIFTH TEST
      // Check to see if the orginal XML file is newer than the cached dewarped one.
      if ((File.Exists(filename + ".xml") == true) && (File.GetLastWriteTime(filename + ".xml") > File.GetLastWriteTime(dewarpedFilename + ".xml")))
        return true; // We need to regenerate as the XML file has changed

      return false;
    }

    /// <summary>
    /// Copies the XML file if it exists from the old filename to the new one.
    /// </summary>
    private void CopyXML()
    {
      if (File.Exists(filename + ".xml") == true) // Only if that file exists.
      {
        File.Copy(filename + ".xml", dewarpedFilename + ".xml", true);
        File.SetAttributes(dewarpedFilename + ".xml", FileAttributes.Normal);
      }
    }

    /// <summary>
    /// Copies the orginal ITR over to the dewarped file.
    /// </summary>
    private void CopyITR()
    {
      IITR gridImageITR = null;
      
      try
      {
        gridImageITR = IITR.ipCreate();
        // The rendering is copied only if the source has a default ITR; otherwise the output keeps
        // its default rendering.
        if (gridImageHandle.sGetDefITR(gridImageITR) == 0)
          dewarpedGridImageHandle.sSetDefITR(gridImageITR);
      }
      finally
      {
        if(gridImageITR != null)
          gridImageITR.Destroy();
      }
    }

    /// <summary>
    /// Sets up the dewarped coordinate system from the orginal projection.
    /// </summary>
    private void SetupDewarpedCoordinateSystem()
    {
      // Make a copy of our orginal coordinate system
      dewarpedGridImageCoordinateSystem = IIPJ.ipCreate(gridImageCoordinateSystem);
      // Clear the warp information
      dewarpedGridImageCoordinateSystem.sClearWarp();
    }

    /// <summary>
    /// Remembers our coordinate system from the orginal image.
    /// </summary>
    private void SetupCoordinateSystem()
    {
      // Create and open our orginal coordinate system
      gridImageCoordinateSystem = IIPJ.ipCreate();

      // Get our orginal coordinate system
      gridImageHandle.sGetIPJ(gridImageCoordinateSystem);
    }

    /// <summary>
    /// Sets up the filename of the new GRD or TIF to be created.
    /// </summary>
    /// <remarks>
    /// We use a .cache folder to put our dewarped file into with the same filename.
    /// </remarks>
    private void SetupFilename()
    {
      // First determine what file format we will use for our output image (GRD or TIF)
      string extension = ".grd";
      // The same render test that chooses the element type sets the format here: colour is written
      // as TIF and everything else as GRD.
      dewarpedQualifier = "GRD";

      // RENDER_GREY=1,RENDER_COLOUR=2
      if (gridImageHandle.sQueryRender() == 2) 
      {
        extension = ".tif";
        dewarpedQualifier = "TIF";
      }

      // Now determine our output filename
      string cacheFolder = filename + ".cache";
      string dewarpedFilenameWithoutPathInfo = Path.GetFileNameWithoutExtension(filename) + extension;

      // Set the output file name
      dewarpedFilename = Path.Combine(cacheFolder, dewarpedFilenameWithoutPathInfo);

      // Ensure that our directory exists
      if (Directory.Exists(cacheFolder) == false)
      {
        try
        {
          // This only creates a missing folder and never empties an existing one, so old cache
          // files are overwritten in place.
          Directory.CreateDirectory(cacheFolder);
        }
        catch (UnauthorizedAccessException)
        {
          // The message names the parent folder, since that is where the user needs permission to
          // create the cache folder.
          throw new ApplicationException(string.Format(@"The user ""{0}"" does not have permissions to create the directory ""{1}"".  The directory is used to store a cached copy of the dewarped dataset.", Context.GetProcessOwner(), Path.GetDirectoryName(cacheFolder)));
        }
      }
    }
  }
}
