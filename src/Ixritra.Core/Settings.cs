/*
 * Exposes an IINI as a string dictionary whose keys have the form group.param. The static Settings
 * facade hands creation to a replaceable ISettingsMethods. SettingsImplementation splits each key
 * into an INI group and parameter, reads through a UTF8 buffer of capacity 1024 or an optional
 * handler, and writes through sSetString, throwing when the write reports a nonzero code.
 */
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;
using System;
using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// Ixritra settings functions
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Replaced through SetInterface. If it is set to null, every call through Interface throws
        /// InvalidOperationException.
        /// </summary>
        private static ISettingsMethods myInterface = new SettingsMethodsImplementation();
        private static ISettingsMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new System.InvalidOperationException("ISettingsMethods interface not implemented");
                }

                return myInterface;
            }
        }
        internal static void SetInterface(ISettingsMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }


        /// <summary>
        /// Wrap an existing IINI instance inside <see cref="Ixritra.Core.ISettings"/>. 
        /// </summary>
        /// <param name="ini">The INI to wrap (not-null)</param>
        /// <returns>An instance of <see cref="Ixritra.Core.ISettings"/></returns>
        public static ISettings Create(Ixritra.Engine.Core.SWIG.IINI ini)
        {
            return Interface.Create(ini);
        }
    }

    class SettingsImplementation : Ixritra.Core.NonGuiTranslateClass, Ixritra.Core.ISettings
    {
        /// <summary>
        /// Decides whether Dispose destroys the IINI. The only constructor sets it to false, so
        /// Dispose leaves the wrapped IINI to its caller.
        /// </summary>
        private bool destroyINI = true;

        internal Ixritra.Engine.Core.SWIG.IINI ini;

        internal SettingsImplementation(Ixritra.Engine.Core.SWIG.IINI ini)
        {
            // A null ini is rejected here, so later members use ini without checks.
            if (ini is null)
            {
                throw new ArgumentNullException(nameof(ini), "Constructor parameter cannot be null.");
            }

            this.ini = ini; // Shared ownership, since the user supplied the object.

            destroyINI = false; // We let the user control lifetime.
        }

        public void Dispose()
        {
            if (destroyINI)
            {
                ini.Destroy();
                ini.Dispose();
            }
        }

        /// <summary>
        /// Splits on every '.', but keeps only the first two parts. "View.Scale" gives group View
        /// and param Scale, "View" gives an empty param, and "a.b.c" drops c.
        /// </summary>
        private void SplitKey(string key, out string group, out string param)
        {
            var parts = key.Split(new[] { '.' });

            if (parts.Length == 1)
            {
                group = parts[0];
                param = string.Empty;
                return;
            }

            group = parts[0];
            param = parts[1];
        }

        /// <summary>
        /// When set, this replaces ini.sGetString. Its true or false becomes return code 0 or 1, so
        /// both paths share the success test below.
        /// </summary>
        internal Func<string, string, UTF8RefString, bool> GetStringHandler = null;

        private bool GetString(string group, string param, out string value)
        {
            UTF8RefString buffer = null;

            try
            {
                // It returns an IINI_OK (which is zero)
                // when a value was retrieved successfully. Any other value indicates
                // a failure.

                buffer = new UTF8RefString(string.Empty, 1024);

                var returnCode = GetStringHandler == null
                    ? ini.sGetString(group, param, ref buffer, buffer.Capacity)
                    : (GetStringHandler(group, param, buffer) ? 0 : 1);

                // Assigned even on failure, so a failed read still hands back whatever the buffer
                // holds, which starts empty.
                value = buffer.ToString();
                return returnCode == 0;
            }
            finally
            {
                // The buffer is disposed whether the read succeeds or throws.
                if (buffer != null)
                {
                    buffer.Dispose();
                }
            }
        }

        private void SetString(string group, string param, string value)
        {
            // It returns an IINI_OK (which is zero) 
            // when the value was saved. Any other value indicates a failure.

            var returnCode = ini.sSetString(group, param, value);

            // Any nonzero code becomes an UnmanagedException rather than a false return.
            if (returnCode != ((int)0x0000L))
            {
                throw new UnmanagedException(_n("IINI.sSetString"));
            }
        }

        // --->>> IDictionary<string, string> <<<---

        private void SetKeyValue(string key, string value)
        {
            SplitKey(key, out string group, out string param);
            SetString(group, param, value);
        }

        /// <summary>
        /// Unlike Dictionary.Add, an existing key is overwritten, not rejected.
        /// </summary>
        public void Add(string key, string value)
        {
            SetKeyValue(key, value);
        }

        public bool Remove(string key)
        {
            // Removal writes an empty string rather than deleting the entry. When the lookup
            // fails, nothing is written and false is returned.
            if (this.ContainsKey(key))
            {
                this.SetKeyValue(key, string.Empty);
                return true;
            }

            return false;
        }

        public bool TryGetValue(string key, out string value)
        {
            SplitKey(key, out string group, out string param);
            return GetString(group, param, out value);
        }

        public bool ContainsKey(string key)
        {
            // A key counts as present when its read succeeds; the value read is discarded.
            return TryGetValue(key, out string ignoreMe);
        }

        public string this[string key]
        {
            get
            {
                if (TryGetValue(key, out string result))
                {
                    return result;
                }
                else
                {
                    // A failed read becomes KeyNotFoundException, as with a standard dictionary.
                    throw new System.Collections.Generic.KeyNotFoundException(string.Format(_n("{0} not found"), key));
                }
            }
            set
            {
                // Setting goes through the same path as Add.
                SetKeyValue(key, value);
            }
        }

        public System.Collections.Generic.ICollection<string> Keys
        {
            get { throw new System.NotImplementedException(); }
        }

        public System.Collections.Generic.ICollection<string> Values
        {
            get { throw new System.NotImplementedException(); }
        }

        // --->>> ICollection<KeyValuePair<string, string>> <<<---

        public void Add(KeyValuePair<string, string> item)
        {
            // Forwards to Add(string, string), so it also overwrites.
            this.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            throw new System.NotImplementedException();
        }

        public bool Contains(KeyValuePair<string, string> item)
        {
            throw new System.NotImplementedException();
        }

        public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex)
        {
            throw new System.NotImplementedException();
        }

        public int Count
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool IsReadOnly
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Remove(KeyValuePair<string, string> item)
        {
            throw new System.NotImplementedException();
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            throw new System.NotImplementedException();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            throw new System.NotImplementedException();
        }
    }
}
