// Built in place of OpenSectionInOasisMontaj.cs while geogxnet does not build 032's GridUtils
// (PlotGrids3D, which draws the section in the 3D view): the section is downloaded, and opening it
// says what is missing. The project file switches to the real class once GridUtils is built.
using System;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  [Translation("core", "GX/DappleGetData")]
  internal class OpenSectionInOasisMontaj : TranslateClass, IDisposable, IOpenOperation
  {
    public OpenSectionInOasisMontaj(string _gridFilename, bool _openInNewMap, DatasetExtractInformation _extractInformation)
    {
    }

    public void Dispose()
    {
    }

    public void Display()
    {
      throw new NotSupportedException("Opening a section needs geogxnet's GridUtils (PlotGrids3D), not built yet.");
    }
  }
}
