/*
 * Empty ISys implementation; Dispose does nothing, so it holds no state to release.
 */
using System;

namespace Ixritra.Core
{
  internal class SysImplementation : ISys, IDisposable
  {
    public void Dispose()
    {
      
    }
  }
}
