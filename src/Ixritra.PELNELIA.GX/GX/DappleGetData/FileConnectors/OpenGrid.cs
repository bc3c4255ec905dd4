/*
 * Base for opening a downloaded grid. It stores the file name, which subclasses may rewrite, and
 * the new-map flag, and leaves Display to each subclass.
 */
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  [Translation("core", "GX/DappleGetData")]
  abstract class OpenGrid : TranslateClass, IOpenOperation
  {
    protected string qualifiedGridFileName;
    protected readonly bool openInNewMap;

    protected OpenGrid(string _gridFilename, bool _openInNewMap)
    {
      qualifiedGridFileName = _gridFilename;
      openInNewMap = _openInNewMap;
    }

    public abstract void Display();
  }
}
