using System;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  /// <summary>
  /// Builds transforms that span every given grid, so several grids share one colour scale.
  /// </summary>
  internal class ImageTransformMethodsImplementation
  : NonGuiTranslateClass
  , IImageTransformMethods
  {
    public bool IsValidTransformFile(string fileName)
    {
      return ImageTransformImplementation.IsValidTransformFile(fileName);
    }

    /// <summary>
    /// Create an <see cref="IImageTransform"/> instance
    /// </summary>
    /// <returns>modifiable <see cref="IImageTransform"/> instance</returns>
    public IImageTransform Create()
    {
      return new ImageTransformImplementation();
    }

    /// <summary>
    /// Open a transform file for read only
    /// </summary>
    /// <param name="fileName">file name</param>
    /// <returns>Read-only <see cref="IImageTransform"/> instance</returns>
    public IImageTransform OpenReadOnly(string fileName)
    {
      return ImageTransformImplementation.OpenReadOnly(fileName);
    }

    /// <summary>
    /// Create an <see cref="IImageTransform"/> sutable for gridzone
    /// </summary>
    /// <param name="colourTable">Name of the color table to use.</param>
    /// <param name="method">Tranform method.</param>
    /// <param name="contour">Tranform contour</param>
    /// <param name="gridFileNames">grid file name(s)</param>
    /// <returns>A modifiable <see cref="IImageTransform"/> instance</returns>
    public IImageTransform GridZone(string colourTable, TransformMethod method, double contour, params string[] gridFileNames)
    {
      IImageTransform transform = null;

      // Rejected before anything is opened, so nothing needs disposing on this path.
      if (gridFileNames == null || gridFileNames.Length == 0)
        throw new ArgumentException();

      try
      {
        transform = ImageTransform.OpenReadOnly(colourTable);

        // The bounds start inverted, so the first grid with real data sets both. For example,
        // grids over 2..5 and 3..9 give 2..9.
        double minimum = double.MaxValue;
        double maximum = double.MinValue;

        // Determine global grid data range

        foreach (string fileName in gridFileNames)
        {
          using (GridImplementation grid = (GridImplementation)Grid.OpenReadOnly(fileName))
          {
            using (IStatistics stats = grid.GetStatistics())
            {
              // Grids that hold only dummies are skipped so they cannot widen the range.
              if (stats.NonDummyCount > 0)
              {
                minimum = Math.Min(minimum, stats.Minimum);
                maximum = Math.Max(maximum, stats.Maximum);
              }
            }
          }
        }

        // Check edge cases and handle the special cases of all data are dummies
        // or that the minimum and maximum values are the same.

        if (double.MaxValue == minimum && double.MinValue == maximum)  // all grids are dummies
        {
          // With every grid dummy, the transform is given the untouched sentinel range.
          transform.SetLinear(minimum, maximum, contour);
          return transform;
        }

        // Kept as a guard; after the all-dummy case it cannot trigger for finite statistics.
        if (minimum > maximum)
          throw new ArgumentException(_("Unable to determine grid data range."));

        // Now we need to handle the different methods of transform

        using (StatisticsImplementation stats = new StatisticsImplementation())
        {
          // Single point gives weird results.

          if (TransformMethod.Linear == method || minimum == maximum)
          {
            // When minimum equals maximum the method falls back to linear because a one-value
            // histogram is degenerate.
            transform.SetLinear(minimum, maximum, contour);
          }
          else if (TransformMethod.LogLinear == method)
          {
            transform.SetLogLinear(minimum, maximum, contour);
          }
          else if (TransformMethod.EqualArea == method || TransformMethod.Normal == method)
          {
            // Uses 4096 bins over the global range. Each grid adds its values to the same stats,
            // so the histogram covers every file.
            stats.InitHistogramBins(4096, minimum, maximum);

            foreach (string fileName in gridFileNames)
            {
              using (GridImplementation grid = (GridImplementation)Grid.OpenReadOnly(fileName))
              {
                grid.GetStatistics(stats);
              }
            }

            if (TransformMethod.EqualArea == method)
            {
              transform.SetEqualArea(stats, contour);
            }
            else if (TransformMethod.Normal == method)
            {
              // An expansion of 1.0 stretches the colour map over one standard deviation around
              // the mean.
              transform.SetNormal(stats.StandardDeviation, stats.Mean, 1.0, contour);
            }
          }
          else
            throw new SwitchOnEnumerationNotImplemented(method);
        }
      }
      catch
      {
        // The half-built transform is disposed on any failure so its native object is released
        // before the rethrow.
        if (transform != null)
          transform.Dispose();

        throw;
      }

      return transform;
    }
  }
}
