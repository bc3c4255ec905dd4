/*
 * Holds one channel's import settings, namely name, width, decimals, type and float flag, as
 * public fields with no behaviour.
 */
using System;

namespace Ixritra.GX.Database.Helpers
{
  class ImportChannelData
  {
    //
    // Public Member Variables
    //

    public string Name;
    public int Width;
    public int Decimal;
    public string Type;
    public bool IsFloat;

    public ImportChannelData()
    {

    }
  }
}
