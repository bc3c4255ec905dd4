/*
 * Event data for a page change that carries the new and previous Navigation. A handler may set
 * Cancel, which starts false.
 */
using Ixritra.PELNELIA.GX.Seeker.FindData;
using System;

namespace Ixritra.PELNELIA.GX.Seeker
{
  public class PageNavigationEventArgs : EventArgs
  {
    public readonly Navigation PreviousPage;
    public readonly Navigation Page;
    public Boolean Cancel;

    public PageNavigationEventArgs(Navigation page, Navigation previousPage)
    {
      PreviousPage = previousPage;
      Page = page;
      Cancel = false;
    }
  }
}
