// Stand-in for the desktop host's GX session state: the parameter store, the interactive/script
// flags and the error list that the host keeps for the running GX. One store per process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;

[assembly: InternalsVisibleTo("Ixritra.Desktop.GXNet")]

namespace GeoEngine.Core.GXNet
{
    internal class GXError
    {
        public string File;
        public int Number;
        public List<KeyValuePair<string, string>> Tags = new List<KeyValuePair<string, string>>();

        public override string ToString()
        {
            string s = File + "(" + Number.ToString(CultureInfo.InvariantCulture) + ")";
            foreach (var t in Tags) s += " " + t.Key + "=" + t.Value;
            return s;
        }
    }

    internal static class GXSession
    {
        internal static readonly object Lock = new object();
        internal static readonly Dictionary<string, string> Parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal static readonly List<GXError> Errors = new List<GXError>();
        internal static readonly Dictionary<string, string> Globals = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal static int Interactive = 1;
        internal static int Script = 0;
        internal static int NextHandle = 1;

        internal static string Key(string group, string name)
        {
            return (group ?? "") + "." + (name ?? "");
        }

        internal static string Get(string group, string name)
        {
            lock (Lock)
            {
                string v;
                return Parameters.TryGetValue(Key(group, name), out v) ? v : null;
            }
        }

        internal static void Set(string group, string name, string value)
        {
            lock (Lock) Parameters[Key(group, name)] = value ?? "";
        }

        internal static void ClearGroup(string group)
        {
            lock (Lock)
            {
                var prefix = (group ?? "") + ".";
                foreach (var k in new List<string>(Parameters.Keys))
                    if (k.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) Parameters.Remove(k);
            }
        }

        /// <summary>The host takes Windows file names; here they are mapped to this system's separator.</summary>
        internal static string HostPath(string file)
        {
            if (file == null || System.IO.Path.DirectorySeparatorChar == '\\') return file;
            return file.Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }

        internal static int NewHandle()
        {
            return Interlocked.Increment(ref NextHandle);
        }

        internal static void AddError(string file, int number)
        {
            lock (Lock) Errors.Add(new GXError { File = file ?? "", Number = number });
        }

        internal static void AddTag(string tag, string value)
        {
            lock (Lock)
            {
                if (Errors.Count > 0) Errors[Errors.Count - 1].Tags.Add(new KeyValuePair<string, string>(tag, value ?? ""));
            }
        }
    }
}
