/*
 * Loads the named database, or uses the one already open, and tries to lock and unlock it before
 * export. ChannelData holds one channel's name, width, decimals, type and float flag.
 */
using System;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Database.Helpers
{
  public class EsfValidator
  {
    public Boolean ValidateForExport(string sDatabase, ref string sError)
    {
      int iRet = 0;
      try
      {
        if (sDatabase != null && sDatabase.Length > 0)
          CEDB.Load(sDatabase);

        if (CEDB.iHaveCurrent() == 0)
        {
          iRet = 1;
          sError = "No database is loaded.";
        }

        CEDB db = CEDB.Current();
        db.Lock();
        db.UnLock();
      }
      catch (Exception)
      {
        iRet = -1;
      }

      // True means failure: no current database, or an exception, which leaves sError unchanged.
      return iRet != 0;
    }
  }

  internal class ChannelData
  {
    public string Name;
    public int Width;
    public int Decimal;
    public string Type;
    public bool IsFloat;
  }
}
