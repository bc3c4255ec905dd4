using System;
using System.Linq;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.UTF8.Interop;

namespace Ixritra.GX.Controls.ParameterStorage
{
  /// <summary>
  /// Wraps a single engine INI handle that this object creates and releases.
  /// </summary>
  [Translation("core", "GX/Controls")]
  public class IniStorage : TranslateClass, IParamStorage, IDisposable
  {
    private Ixritra.Engine.Core.SWIG.IINI iniStorage;
    /// <summary>
    /// Creates an instance of an inistorage object. This is a helper class
    /// to get simple parameters to and from an ini file
    /// </summary>
    public IniStorage()
    {
      iniStorage = Ixritra.Engine.Core.SWIG.IINI.ipCreate();
    }
    /// <summary>
    /// Disposes the ini object
    /// </summary>
    public void Dispose()
    {
      // Nulling the handle makes a second Dispose do nothing. No other member may be called after
      // Dispose, because they all use the handle.
      if (iniStorage != null)
      {
        iniStorage.Destroy();
        iniStorage = null;
      }
    }
    /// <summary>
    /// Simple helper to find out if the specified group and name parameter exists
    /// </summary>
    private bool ParamExists(string strGroup, string strName)
    {
      // The 1024-character buffer is only a probe. Its contents are discarded, and only the
      // returned status is used.
      UTF8RefString getValue = new UTF8RefString("", 1024);

      // A status of 0 means the entry exists. Any other status is reported as missing.
      short status = iniStorage.sGetString(strGroup, strName, ref getValue, 1024);
      if (status == 0)
        return true;
      return false;
    }

    /// <summary>
    /// Simple helper function to determine if the specified group and string param name exists
    /// </summary>
    public bool bStringParamExists(string strGroup, string strName)
    {
      // All three existence checks share one string read, so the stored type is not checked.
      return ParamExists(strGroup, strName);
    }

    /// <summary>
    /// Simple helper function to determine if the specified group and int param name exists
    /// </summary>
    public bool bIntParamExists(string strGroup, string strName)
    {
      return ParamExists(strGroup, strName);
    }

    /// <summary>
    /// Simple helper function to determine if the specified group and double param name exists
    /// </summary>
    public bool bDoubleParamExists(string strGroup, string strName)
    {
      return ParamExists(strGroup, strName);
    }


    /// <summary>
    /// Simple helper function to get an int param from the specified ini storage section.  This
    /// method will return a value of -2147483647 is the specified value doesn't exist in the 
    /// ini storage section.
    /// </summary>
    public int iGetParam(string strGroup, string strName)
    {
      // The value is passed by ref, so this preset is returned whenever sGetLong leaves it
      // unwritten. The preset is one above int.MinValue.
      int iValue = -2147483647;
      iniStorage.sGetLong(strGroup, strName, ref iValue);
      return iValue;
    }


    /// <summary>
    /// Simple helper function to set an int param in the specified ini storage section
    /// </summary>
    public void SetIntParam(string strGroup, string strName, int iValue)
    {
      iniStorage.sSetLong(strGroup, strName, iValue);
    }


    /// <summary>
    /// Simple helper function to get a double param from the specified ini storage section.  This
    /// method will return a value of -1e32 is the specified value doesn't 
    /// exist in the ini storage section.
    /// </summary>
    public double dGetParam(string strGroup, string strName)
    {
      double dValue = -1e32;
      iniStorage.sGetDouble(strGroup, strName, ref dValue);
      return dValue;
    }


    public void SetDoubleParam(string strGroup, string strName, double dValue)
    {
      iniStorage.sSetDouble(strGroup, strName, dValue);
    }


    /// <summary>
    /// Simple helper function to get a string param from the specified ini storage section.  This
    /// method will return an empty string if the specified value doesn't exist in the 
    /// ini storage section.
    /// </summary>
    public string GetParam(string strGroup, string strName)
    {
      UTF8RefString strReturn = new UTF8RefString("", 1024);
      // Passing the buffer's own Capacity keeps the read length tied to the buffer size.
      iniStorage.sGetString(strGroup, strName, ref strReturn, strReturn.Capacity);
      return strReturn.ToString();
    }


    /// <summary>
    /// Simple helper function to set a string param in the specified ini storage section
    /// </summary>
    public void SetParam(string strGroup, string strName, string strValue)
    {
      iniStorage.sSetString(strGroup, strName, strValue);
    }


    /// <summary>
    /// Returns either the integer color number, or 0 if it doesn't appear to 
    /// exist.
    /// </summary>
    public int iGetColor(string strValue)
    {
      return IMView.iColor(strValue);
    }


    public string strGetColor(int iValue)
    {
      return IMView.ColorDescr(iValue);
    }


    /// <summary>
    /// Returns the live handle, not a copy. It is destroyed by Dispose, so callers must not keep it
    /// past that point or destroy it themselves.
    /// </summary>
    public IINI GetIni()
    {
      return iniStorage;
    }
  }
}
