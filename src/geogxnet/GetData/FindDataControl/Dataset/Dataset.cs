/*
 * Abstract base for a found dataset. It holds two sets of x/y bounds, a native set that also has
 * z, a coordinate system, a name and the server it came from. Identity rests on Name alone, and
 * export reports failure unless a subclass overrides it.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.GetData.FindDataControl.Dataset
{
    [Translation("core", "GX/Seeker")]
   internal abstract class Dataset : TranslateClass
   {
      public double MinX { get; set; }
      public double MaxX { get; set; }
      public double MinY { get; set; }
      public double MaxY { get; set; }
      public double NativeMinX { get; set; }
      public double NativeMaxX { get; set; }
      public double NativeMinY { get; set; }
      public double NativeMaxY { get; set; }
      public double NativeMinZ { get; set; }
      public double NativeMaxZ { get; set; }

      public CIPJ CoordinateSystem { get; set; }
      public string Name { get; set; }

      public string ServerUrl { get; set; }
      public string ServerId { get; set; }
      public string Title { get; set; }

      /// <summary>
      /// Subclasses that support export override this; the base reports no export.
      /// </summary>
      public virtual bool exportToGeoTiff(string filename)
      {
         return false;
      }

      /// <summary>
      /// Only Name is compared, so datasets with the same name from different servers count as
      /// equal.
      /// </summary>
      public override bool Equals(object obj)
      {
         Dataset second = obj as Dataset;
         // Throws if this Name is null; a null or non-Dataset argument compares unequal.
         return second != null && this.Name.Equals(second.Name);
      }

      /// <summary>
      /// Hashes the same field that Equals compares, which keeps hash-based collections consistent.
      /// A null Name throws here too.
      /// </summary>
      public override int GetHashCode()
      {
         return this.Name.GetHashCode();
      }
   }
}
