using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  /// <summary>
  /// ImageTransform implementation class
  /// </summary>
  internal class ImageTransformImplementation 
    : NonGuiTranslateClass
    , IImageTransform
    , IDisposable
  {
    internal IITR iitr;

    /// <summary>
    /// Create a default unloaded image transform with link (linear)
    /// </summary>
    public ImageTransformImplementation()
    {
      // A new transform starts with no zone model, so hasTransform is false until a Set method or
      // a load succeeds.
      iitr = IITR.ipCreate();
      if (iitr == null)
      {
        throw new UnmanagedException(_n("IITR.ipCreate"));
      }
    }

    /// <summary>
    /// Create an image transform
    /// </summary>
    /// <param name="iitr">ITR instance</param>
    public ImageTransformImplementation(IITR iitr)
    {
      // ArgumentNullException is thrown with no parameter name.
      if (iitr == null)
        throw new ArgumentNullException();

      this.iitr = iitr;
    }

    /// <summary>
    /// Destroy this instance
    /// </summary>
    public void Dispose()
    {
      // Only the native object is destroyed; a second Dispose calls Destroy again on the same
      // proxy.
      iitr.Destroy();
    }

    /// <summary>
    /// Get the color corresponding to a grid data value
    /// </summary>
    /// <param name="value">Grid data value</param>
    /// <returns>System Color corresponding to the grid data value given the tranform type. If no transform is defined (<see cref="hasTransform()"/> returns false) then black is returned.</returns>
    public Color GetColorForValue(double value)
    {
      // The native colour is disposed as soon as it has been converted to System.Drawing.Color.
      using (COL_ANY color = iitr.GetColorForValue(value))
        return SWIGConvert.Convert(color);
    }

    /// <summary>
    /// Check whether this grid transformation is an actual grid transformation or the default transformation
    /// </summary>
    /// <returns>Returns true if the transformation is an actual grid transformation, false otherwise</returns>
    public bool hasTransform()
    {
      short zoneType = iitr.sGetModelZoneType();
      // A zone type of 0 or below means the default transform.
      return zoneType > 0;
    }

    /// <summary>
    /// Set a linear tranform
    /// </summary>
    /// <param name="minimum">data minimum</param>
    /// <param name="maximum">data maximum</param>
    /// <param name="contour">contouring value</param>
    public void SetLinear(double minimum, double maximum, double contour)
    {
      if (iitr.sSetLinear(minimum, maximum, contour) != 0)
      {
        throw new UnmanagedException(_n("IITR.sSetLinear"));
      }
    }

    /// <summary>
    /// Set a log linear tranform
    /// </summary>
    /// <param name="minimum">data minimum</param>
    /// <param name="maximum">data maximum</param>
    /// <param name="contour">contouring value</param>
    public void SetLogLinear(double minimum, double maximum, double contour)
    {
      if (iitr.sSetLogLinear(minimum, maximum, contour) != 0)
      {
        throw new UnmanagedException(_n("IITR.sSetLogLinear"));
      }
    }

    /// <summary>
    /// Set an equal area stretch
    /// </summary>
    /// <param name="stats">data statistics with histogram table</param>
    /// <param name="contour">contouring value</param>
    public void SetEqualArea(IStatistics stats, double contour)
    {
      // Only StatisticsImplementation works here; any other IStatistics throws
      // InvalidCastException.
      StatisticsImplementation s = (StatisticsImplementation)stats;

      if (iitr.sSetEqualArea(s.GetST(), contour) != 0)
      {
        throw new UnmanagedException(_n("IITR.sSetEqualArea"));
      }
    }

    /// <summary>
    /// Set a normal tranform
    /// </summary>
    /// <param name="stdDev">data standard deviation</param>
    /// <param name="mean">data mean</param>
    /// <param name="expansion">data expansion (typically standard deviation multiplier)</param>
    /// <param name="contour">contouring value</param>
    public void SetNormal(double stdDev, double mean, double expansion, double contour)
    {
      if (iitr.sSetNormal(stdDev, mean, expansion, contour) != 0)
      {
        throw new UnmanagedException(_n("IITR.sSetNormal"));
      }
    }

    /// <summary>
    /// Serialize this instance to a tranform file.
    /// </summary>
    /// <param name="filename">File name.</param>
    /// <remarks>
    /// Transform files should use the extension .itr.
    /// Remember that using and overwriting a transform cause an unnecessary head grid zone and tranform update cycle.
    /// </remarks>
    public void Serialize(string filename)
    {
      // The file is opened for write, so an existing file is overwritten.
      IBF iBF = IBF.ipCreateFile(filename, BF_MODE.BF_MODE_WRITE);

      try
      {
        if (iitr.sSerial(iBF) != 0)
        {
          throw new UnmanagedException(_n("IITR.sSerial"));
        }

      }
      finally
      {
        // The file handle is destroyed on both success and failure, which closes the file before
        // any exception leaves this method.
        iBF.Destroy();
      }
    }

    /// <summary>
    /// Serialize this instance to an ASCII ZON color file
    /// </summary>
    /// <param name="filename">File name with extension .zon</param>
    public void SerializeAsZoneFile(string filename)
    {
      if (iitr.sSaveA(filename) != 0)
      {
        throw new UnmanagedException(_n("IITR.sSaveA"));
      }
    }

    /// <summary>
    /// Returns true if the indicated file contains valid data transform information
    /// </summary>
    /// <param name="fileName">File name to check.</param>
    /// <returns>True would indicate that the file can be read to define a transform.
    /// False would indicate that this file was not written using the <see cref="IImageTransform.Serialize"/>
    /// function and so it is unlikely to contain valid data.</returns>
    public static bool IsValidTransformFile(string fileName)
    {
      bool isValid = false;
      AP.UsingAP(ap =>
      {
        isValid = IITR.bIsValidTransformFile(ap, fileName);
      });
      return isValid;
    }

    /// <summary>
    /// Read only image transform
    /// </summary>
    /// <param name="fileName">File name</param>
    /// <returns></returns>
    public static IImageTransform OpenReadOnly(string fileName)
    {
      // If loading fails, the native object just created is not destroyed before the exception is
      // thrown.
      ImageTransformImplementation ImageTransform = new ImageTransformImplementation();
      if (ImageTransform.iitr.sLoadFile(fileName) != 0)
      {
        throw new UnmanagedException(_n("IITR.sLoadFile"));
      }
      return ImageTransform;
    }

    /// <summary>
    /// Create an image transform from a GX.NET grid
    /// </summary>
    /// <param name="grid">grid</param>
    /// <returns>ITR</returns>
    internal static ImageTransformImplementation FromGrid(Ixritra.Engine.Core.SWIG.IGrid grid)
    {
      ImageTransformImplementation ImageTransform = new ImageTransformImplementation();
      // The status of sGetDefITR is ignored; on failure the caller gets the default transform, for
      // which hasTransform is false.
      grid.sGetDefITR(ImageTransform.iitr);
      return ImageTransform;
    }
  }
}
