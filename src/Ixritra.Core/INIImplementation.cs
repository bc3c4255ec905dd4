using System;
using System.IO;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  /// <summary>
  /// Owns a native IINI handle unless it was built around an existing one, in which case wrapped is
  /// true and Dispose leaves the handle alone.
  /// </summary>
  internal class INIImplementation
    : IINI
    , IDisposable
  {
    private Ixritra.Engine.Core.SWIG.IINI iini;
    private bool wrapped;

    /// <summary>
    /// Create INI file manager
    /// </summary>
    public INIImplementation()
    {
      iini = Ixritra.Engine.Core.SWIG.IINI.ipCreate();
      if (iini == null)
      {
        throw new UnmanagedException("IINI.ipCreate");
      }
    }

    /// <summary>
    /// Create INI file manager seeded with the INI file loaded into a GP object.
    /// </summary>
    /// <param name="gp">GP object with a supplied INI object handle</param>
    public INIImplementation(IOBJ_GP gp)
    {
      // Seeds the new handle from the INI object held by the GP object; a null gp throws
      // NullReferenceException before any native call.
      iini = Ixritra.Engine.Core.SWIG.IINI.ipCreate(gp.hGethINI_GP());
      if (iini == null)
      {
        throw new UnmanagedException("IINI.ipCreate");
      }
    }

    /// <summary>
    /// Wraps a handle the caller still owns, so Dispose must not destroy it.
    /// </summary>
    public INIImplementation(Ixritra.Engine.Core.SWIG.IINI ini)
    {
      iini = ini;
      wrapped = true;
    }

    /// <summary>
    /// Dispose of the INI file manager
    /// </summary>
    public void Dispose()
    {
      // Destroy frees the native object and Dispose frees the managed proxy, in that order. A
      // second call on an owned handle hits a null iini and throws.
      if (!wrapped)
      {
        iini.Destroy();
        iini.Dispose();
        iini = null;
      }
    }

    public Ixritra.Engine.Core.SWIG.IINI INI
    {
      get
      {
        return iini;
      }
    }

    /// <summary>
    /// Returns the engine status code unchanged; only a missing file is turned into an exception
    /// here.
    /// </summary>
    public int Load(string filename, params string[] groups)
    {
      if (!File.Exists(filename))
        throw new ArgumentException(String.Format(_n("File \"{0}\" not found."), filename));

      // An empty groups array joins to an empty group list.
      return iini.sLoad(filename, MakeGroupList(groups));
    }

    public void SaveNew(string filename, params string[] groups)
    {
      // A flag of 0 creates a new file and 1 appends to an existing one, as the two public names
      // show.
      Save(filename, 0, groups);
    }

    public void AppendToFile(string filename, params string[] groups)
    {
      Save(filename, 1, groups);
    }

    private void Save(string filename, short newValue, string[] groups)
    {
      // Only -1 counts as failure here, while the setters treat any nonzero result as failure.
      if (iini.sSave(filename, newValue, MakeGroupList(groups)) == -1)
      {
        throw new UnmanagedException("sSave");
      }
    }

    /// <summary>
    /// Groups are passed as one comma-separated string, so a group name that contains a comma
    /// splits in two. For example, "[A]","[B]" becomes "[A],[B]".
    /// </summary>
    private static string MakeGroupList(string[] groups)
    {
      return string.Join(",", groups);
    }

    /// <summary>
    /// Set a string value
    /// </summary>
    /// <param name="group">Group name (e.g. "[Section 1]").</param>
    /// <param name="parameter">Parameter name (e.g."Parameter").</param>
    /// <param name="value">Value.</param>
    public void SetString(string group, string parameter, string value)
    {
      if (group == null)
        throw new ArgumentNullException(_n("group"));

      if (parameter == null)
        throw new ArgumentNullException(_n("parameter"));

      // Null is rejected so it cannot be confused with an empty value; pass string.Empty to store
      // an empty one.
      if (value == null)
        throw new ArgumentNullException(_n("value"), _n("Cannot set parameters to null. Use string.Empty instead."));

      if (iini.sSetString(group, parameter, value) != 0)
      {
        throw new UnmanagedException("sSetString");
      }
    }

    /// <summary>
    /// Set a double value
    /// </summary>
    /// <param name="group">Group name (e.g. "[Section 1]").</param>
    /// <param name="parameter">Parameter name (e.g. "Parameter").</param>
    /// <param name="value">Value.</param>
    public void SetDouble(string group, string parameter, double value)
    {
      if (group == null)
        throw new ArgumentNullException(_n("group"));

      if (parameter == null)
        throw new ArgumentNullException(_n("parameter"));

      if (iini.sSetDouble(group, parameter, value) != 0)
      {
        throw new UnmanagedException("sSetDouble");
      }
    }

    /// <summary>
    /// Set an int value
    /// </summary>
    /// <param name="group">Group name (e.g. "[Section 1]").</param>
    /// <param name="parameter">Parameter name (e.g. "Parameter").</param>
    /// <param name="value">Value.</param>
    public void SetInt(string group, string parameter, int value)
    {
      if (group == null)
        throw new ArgumentNullException(_n("group"));

      if (parameter == null)
        throw new ArgumentNullException(_n("parameter"));

      // The engine's long setter takes the C# int unchanged.
      if (iini.sSetLong(group, parameter, value) != 0)
      {
        throw new UnmanagedException("sSetLong");
      }
    }

    public string GetString(string group, string parameter)
    {
      // The read buffer holds 4096 bytes of UTF-8, so the capacity in characters is lower for
      // non-ASCII text.
      UTF8RefString value = new UTF8RefString(string.Empty, 4096);
      if (iini.sGetString(group, parameter, ref value, value.m_lBufferMaxSize) != 0)
      {
        // A nonzero result with no pending engine error means the key is absent and yields null;
        // only a real engine error throws.
        if (AP.HasError())
        {
          throw new UnmanagedException($"sGetString({group}, {parameter})");
        }

        return null;
      }

      return value.m_strRef;
    }

    /// <summary>
    /// Returns null rather than 0 for a missing key, so a stored zero stays distinguishable from a
    /// missing one.
    /// </summary>
    public double? GetDouble(string group, string parameter)
    {
      double value = 0;
      if (iini.sGetDouble(group, parameter, ref value) != 0)
      {
        if (AP.HasError())
        {
          throw new UnmanagedException($"sGetDouble({group}, {parameter})");
        }

        return null;
      }

      return value;
    }

    public int? GetInt(string group, string parameter)
    {
      int value = 0;
      if (iini.sGetLong(group, parameter, ref value) != 0)
      {
        if (AP.HasError())
        {
          throw new UnmanagedException($"sGetLong({group}, {parameter})");
        }

        return null;
      }

      return value;
    }

    /// <summary>
    /// Remove all sections
    /// </summary>
    public void Clear()
    {
      iini.Clear();
    }

    /// <summary>
    /// Remove a specific section
    /// </summary>
    /// <param name="groups">The group names to clear (use [xxx] notation).</param>
    public void ClearGroup(params string[] groups)
    {
      // Groups are cleared in order and the first failure throws, so the groups before it stay
      // cleared.
      foreach (string group in groups)
      {
        if (iini.sClearGroup(group) != 0)
        {
          throw new UnmanagedException("ClearGroup");
        }
      }
    }

    /// <summary>
    /// Appends the content of one INI object to this instance.
    /// </summary>
    /// <param name="iniToAppend">ini file to append</param>
    /// <param name="groups"> The group names to append (use [xxx] notation).
    /// <para>Only content from the source instance that matches these groups will be appended.</para>
    /// </param>

    public void Append(IINI iniToAppend, params string[] groups)
    {
      // The source must expose its native handle through INI; the groups list filters which of its
      // sections are copied.
      if (iini.sAppend(iniToAppend.INI, MakeGroupList(groups)) != 0)
      {
        throw new UnmanagedException("sAppend");
      }
    }

    /// <summary>
    /// Write ini contents into the given xml file.
    /// </summary>
    /// <param name="filename">The target xml file name.</param>
    /// <param name="getFilenamesForAbsolutePaths">True if we wish to load data not in the explicit path according the normal Ixritra path rules.
    /// <para>
    /// <para>False if we wish to prevent Ixritra finding the data using the normal Ixritra path rules.</para>
    /// </para>
    /// <para>This flag has no effect for a data path that is not an absolute file path.</para>
    /// </param>
    public void WriteToXml(string filename, bool getFilenamesForAbsolutePaths = true)
    {
      if (iini.sWriteXML(filename, getFilenamesForAbsolutePaths) != 0)
      {
        throw new UnmanagedException("sWriteXML");
      }
    }

    /// <summary>
    /// Internal string stub function to allow NPlib scanning
    /// </summary>
    /// <param name="s">string</param>
    /// <returns>s</returns>
    private static string _n(string s) { return s; }
  }
}
