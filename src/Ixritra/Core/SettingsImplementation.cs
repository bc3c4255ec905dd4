/*
 * Exposes a native INI object as a string dictionary whose keys have the form group.param. Reads
 * go through GetString, which fills a UTF8 buffer either from IINI.sGetString or from
 * GetStringHandler when one is set. Writes go through SplitKey and SetString, which throws
 * UnmanagedException on any nonzero native status. The only constructor marks the wrapped IINI as
 * caller-owned, so Dispose does not destroy it.
 */
using System;
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;
using System.Collections.Generic;

namespace Ixritra.Core
{
  internal class SettingsImplementation : NonGuiTranslateClass, ISettings
  {
    internal IINI ini;
    bool destroyINI = true;

    /// <summary>
    /// When set, it replaces the native read: it receives the group, the param and the buffer to
    /// fill, and returns whether the value was found.
    /// </summary>
    internal Func<string, string, UTF8RefString, bool> GetStringHandler;

    internal SettingsImplementation(IINI ini)
    {
      if (ini == null)
      {
        throw new ArgumentNullException("ini", "Constructor parameter cannot be null.");
      }
      this.ini = ini;
      this.destroyINI = false; // if we have a valid IINI, we are a wrapper around an existing IINI which we do not dispose.
    }

    #region IDisposable methods

    public void Dispose()
    {
      if (this.destroyINI) // only destroy if we created the IINI
      {
        ini.Destroy();
        ini.Dispose();
      }
    }

    #endregion

    #region private helper methods
    /// <summary>
    /// Splits on every dot but keeps only the first two parts: "survey.name" gives group "survey"
    /// and param "name"; "survey" alone gives an empty param; "a.b.c" gives "a" and "b", and "c" is
    /// ignored.
    /// </summary>
    private void SplitKey(string key, out string group, out string param)
    {
      string[] g = key.Split('.');
      if (g.Length == 1)
      {
        // key only
        group = g[0];
        param = string.Empty;
      }
      else
      {
        group = g[0];
        param = g[1];
      }
    }

    private bool GetString(string group, string param, out string value)
    {
      UTF8RefString uref = null;
      try
      {
        // The buffer holds up to 1024 characters. On the native path a status of 0 counts as
        // found, and the buffer text is returned even when the read fails.
        uref = new UTF8RefString(string.Empty, 1024);
        var result = GetStringHandler == null ? this.ini.sGetString(group, param, ref uref, uref.Capacity) == 0 : GetStringHandler(group, param, uref);
        value = uref.ToString();
        return result;
      }
      finally
      {
        if (uref != null)
        {
          uref.Dispose();
        }
      }
    }

    private void SetString(string group, string param, string value)
    {
      // A nonzero status from the native setter is treated as failure, and the value is not known
      // to be stored.
      if (this.ini.sSetString(group, param, value) != 0)
      {
        throw new UnmanagedException(_n("IINI.sSetString"));
      }
    }

    private void SetKeyValue(string key, string value)
    {
      string group;
      string attribute;

      SplitKey(key, out group, out attribute);
      SetString(group, attribute, value);
    }

    #endregion

    #region IDictionary<string,string> Members

    public void Add(string key, string value)
    {
      SetKeyValue(key, value);
    }

    public bool Remove(string key)
    {
      if (this.ContainsKey(key))
      {
        // Removal overwrites the entry with an empty string through the same setter that Add uses.
        SetKeyValue(key, string.Empty);
        return true;
      }
      return false;
    }

    public bool TryGetValue(string key, out string value)
    {
      string group;
      string attribute;

      SplitKey(key, out group, out attribute);
      var found = GetString(group, attribute, out value);

      return found;
    }

    public bool ContainsKey(string key)
    {
      string value;

      // A key counts as present whenever the read reports success, whatever the value is,
      // including an empty string.
      return this.TryGetValue(key, out value);
    }

    public string this[string key]
    {
      get
      {
        string value;
        // A missing key throws instead of returning an empty or null value, which matches the
        // IDictionary indexer contract.
        if (!this.TryGetValue(key, out value))
        {
          throw new KeyNotFoundException(String.Format(_n("{0} not found"), key));
        }
        return value;
      }
      set
      {
        SetKeyValue(key, value);
      }
    }

    public ICollection<string> Keys
    {
      get { throw new NotImplementedException(); }
    }

    public ICollection<string> Values
    {
      get { throw new NotImplementedException(); }
    }

    #endregion

    #region ICollection<KeyValuePair<string,string>> Members

    public void Add(KeyValuePair<string, string> item)
    {
      this.Add(item.Key, item.Value);
    }

    public void Clear()
    {
      throw new NotImplementedException();
    }

    public bool Contains(KeyValuePair<string, string> item)
    {
      throw new NotImplementedException();
    }

    public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex)
    {
      throw new NotImplementedException();
    }

    public int Count
    {
      get { throw new NotImplementedException(); }
    }

    public bool IsReadOnly
    {
      get { throw new NotImplementedException(); }
    }

    public bool Remove(KeyValuePair<string, string> item)
    {
      throw new NotImplementedException();
    }

    #endregion

    #region IEnumerable<KeyValuePair<string,string>> Members

    public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
    {
      throw new NotImplementedException();
    }

    #endregion

    #region IEnumerable Members

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      throw new NotImplementedException();
    }

    #endregion
  }
}
