// Stand-in for the desktop host's UTF8RefString: a string buffer of a fixed capacity that native
// calls fill by reference. The GX API stand-in and the SWIG proxies both pass this one type.
using System;
using System.Runtime.InteropServices;

namespace GeoEngine.UTF8.Interop
{
  [StructLayout(LayoutKind.Sequential)]
  public class UTF8RefString : IDisposable
  {
    [MarshalAs(UnmanagedType.LPStr)]
    public string m_strRef;
    public int m_lBufferMaxSize;

    public UTF8RefString(string value, int capacity)
    {
      m_strRef = value ?? string.Empty;
      m_lBufferMaxSize = capacity;
    }

    public int Capacity
    {
      get { return m_lBufferMaxSize; }
    }

    public override string ToString()
    {
      return m_strRef;
    }

    public void Dispose()
    {
    }
  }
}
