using System;
using System.IO;
using Ixritra;
using Ixritra.Desktop.GXNet;
using Ixritra.GX;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  [Translation("core", "GX/DappleGetData")]
  internal class OpenPictureInOasisMontaj : TranslateClass, IOpenOperation
  {
    protected string qualifiedPictureFileName;
    protected readonly bool openInNewMap;
    
    public OpenPictureInOasisMontaj(string _pictureFilename, bool _openInNewMap)
    {
      qualifiedPictureFileName = _pictureFilename;
      openInNewMap = _openInNewMap;
    }
    public void Display()
    {
      string strippedName = qualifiedPictureFileName;
      FileUtil.strStripQualifiers(ref strippedName);

      strippedName = CheckForDifferentTypeOfFile(strippedName);
      qualifiedPictureFileName = AddQualifierIfNeeded(strippedName);

      CEMAP cemap = null;
      try
      {
        if (!File.Exists(strippedName))
          return;

        if (openInNewMap)
        {
          CPROJ.iAddDocument(qualifiedPictureFileName, "GRID", 2);
        }
        else
        {

          // Temporary work-around for the issue we are having when gridding in oasis montaj
          // a downloaded dataset with the same name of the starting grid.
          // It result in an exception 9002 or 9003 preventing the display of the dataset if there's
          // no project activated.
          DownloadHelpers.Create2DPlane(Path.GetFileNameWithoutExtension(strippedName));

          CSYS.SetInt("GRIDIMG", "NEW", 0);
          CSYS.SetString("GRIDIMG", "IMAGE", qualifiedPictureFileName);

          if (CSYS.iRunGX("gridimg") != 0)
            CSYS.Cancel();

          // Redraw the map
          if (CEMAP.iHaveCurrent() == 1)
          {
            cemap = CEMAP.Current();
            cemap.Redraw();
          }

          CPROJ.iAddDocument(qualifiedPictureFileName, "Grid", 0);
        }
      }
      finally
      {
        if (cemap != null)
          cemap.Dispose();
      }
    }

    public static string CheckForDifferentTypeOfFile(string pictureFilename)
    {
      // Nominal, file exist and is the same format. Just write this filename.
      if (File.Exists(pictureFilename))
        return pictureFilename;

      var directory = Path.GetDirectoryName(pictureFilename);
      var filename = Path.GetFileNameWithoutExtension(pictureFilename);

      // IMPORTANT
      // Candidate file needs to be placed in order to specify their priority of opening.
      // Priority of opening is as follow :
      // 1. PNG
      // 2. ECW
      // 3. GeoTIFF
      // 4. IMG;t=jp2
      // 5. IMG;t=j2k
      
      // Candidate 1 - PNG
      if (File.Exists(Path.Combine(directory, string.Format("{0}.png", filename))))
        return Path.Combine(directory, string.Format("{0}.png", filename));

      // Candidate 2 - ECW
      if (File.Exists(Path.Combine(directory, $"{filename}.ecw")))
        return Path.Combine(directory, $"{filename}.ecw");

      // Candidate 3 - GeoTIFF
      if (File.Exists(Path.Combine(directory, string.Format("{0}.tif", filename))))
        return Path.Combine(directory, string.Format("{0}.tif", filename));

      // Candidate 4 - JPEG2000 IMG;t=jp2
      if (File.Exists(Path.Combine(directory, string.Format("{0}.jp2", filename))))
        return Path.Combine(directory, string.Format("{0}.jp2", filename));

      // Candidate 5 - IMG;t=j2k
      if (File.Exists(Path.Combine(directory, string.Format("{0}.j2k", filename))))
        return Path.Combine(directory, string.Format("{0}.j2k", filename));

      // No file found. There's nothing we can do, this function will have no effect.
      return pictureFilename;
    }

    /// <summary>
    /// This function specifies the appropriate qualifier for certain picture format.
    /// Specifically, ECW formatted data are opened using the ECW Ixritra Importer, 
    /// which is different from the 'IMAGE' GDAL driver.
    /// It also adds the TIF qualifier, for the GeoTIFF type, since they have a GDAL driver as well.
    /// </summary>
    /// <param name="pictureFilename"></param>
    /// <returns></returns>
    public static string AddQualifierIfNeeded(string pictureFilename)
    {
      var qualifier = string.Empty;

      string extension = Path.GetExtension(pictureFilename);

      if (extension.Equals(".ecw", StringComparison.InvariantCultureIgnoreCase))
        qualifier = TranslateClass._n("(ECW)");
      else if (extension.Equals(".tif", StringComparison.InvariantCultureIgnoreCase))
        qualifier = TranslateClass._n("(TIF)");
      else if (extension.Equals(".jpg", StringComparison.InvariantCultureIgnoreCase))
        qualifier = TranslateClass._n("");     // The JPEG driver name has no effect on the translation, thus the 'nop'
      else if (extension.Equals(".jp2", StringComparison.InvariantCultureIgnoreCase))
        qualifier = TranslateClass._n("(IMG;t=jp2)");     // GDAL ignore the (jp2000) qualifier. We help the software using GDAL's qualifier.
      else if (extension.Equals(".j2k", StringComparison.InvariantCultureIgnoreCase))
        qualifier = TranslateClass._n("(IMG;t=j2k)");
      else if (extension.Equals(".png", StringComparison.InvariantCultureIgnoreCase))
        qualifier = TranslateClass._n("");     // The PNG driver name has no effect on the translation, thus the 'nop'

      return !string.IsNullOrEmpty(qualifier) ? string.Format("{0}{1}", pictureFilename, qualifier) : pictureFilename;
    }
  }
}
