using System;
using System.IO;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  /// <summary>
  /// ImageTransform is a grid display transform formula.
  /// It implements an linear, logarithmic or equal area mapping
  /// between grid data to a color map zone.
  /// <para>Linear mapping maps a given data range linearly
  /// over the color map zone. </para>
  /// <para>Logarithmic mapping is basically a linear mapping of the
  /// logarithm of the grid data with the negative logarithm treated 
  /// as symmetrical mirror of the positive logarithm.</para>
  /// <para>Equal area mapping maps data into the color map
  /// based on the grid histogram, meaning 10% of the data are 
  /// mapped to the first 10% of the color map.</para>
  /// <para>The following are permitted opacity values for color lookup:
  /// "Opacity1", "Opacity2", "Opacity3", "Opacity4", "Opacity5", "Opacity6", "Opacity7", "Opacity8"
  /// All values accept any opacity between 0 and 255.
  /// </para>
  /// </summary>
  public static class ImageTransform
  {
    /// <summary>
    /// Get currently active interface for the ImageTransform class.
    /// Throws an exception if no interface set.
    /// </summary>
    private static IImageTransformMethods Interface
    {
      // Every ImageTransform member goes through this getter, so a null interface always throws
      // InvalidOperationException.
      get
      {
        if (myInterface == null)
        {
          throw new System.InvalidOperationException("IImageTransform interface not implemented");
        }

        return myInterface;
      }
    }
    /// <summary>
    /// Set interface for class
    /// </summary>
    /// <param name="interfaceObject">object that implements the interface to be set</param>
    internal static void SetInterface(IImageTransformMethods interfaceObject)
    {
      myInterface = interfaceObject;
    }

    /// <summary>
    /// Create an <see cref="IImageTransform"/> instance
    /// </summary>
    /// <returns>modifiable <see cref="IImageTransform"/> instance</returns>
    public static IImageTransform Create()
    {
      return Interface.Create();
    }

    /// <summary>
    /// Open a transform file for read only
    /// </summary>
    /// <param name="fileName">file name</param>
    /// <returns>Read-only <see cref="IImageTransform"/> instance</returns>
    public static IImageTransform OpenReadOnly(string fileName)
    {
      return Interface.OpenReadOnly(fileName);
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
      return Interface.IsValidTransformFile(fileName);
    }

    /// <summary>
    /// Create an <see cref="IImageTransform"/> sutable for gridzone
    /// </summary>
    /// <param name="colourTable">Name of the color table to use.</param>
    /// <param name="method">Tranform method.</param>
    /// <param name="contour">Tranform contour</param>
    /// <param name="gridFileNames">grid file name(s)</param>
    /// <returns>A modifiable <see cref="IImageTransform"/> instance</returns>
    public static IImageTransform GridZone(string colourTable, TransformMethod method, double contour, params string[] gridFileNames)
    {
      // The colourTable argument is opened as a transform file, and gridFileNames must hold at
      // least one name.
      return Interface.GridZone(colourTable, method, contour, gridFileNames);
    }

    /// <summary>
    /// Default engine-backed implementation; SetInterface can replace it.
    /// </summary>
    private static IImageTransformMethods myInterface = new ImageTransformMethodsImplementation();
  }
}
