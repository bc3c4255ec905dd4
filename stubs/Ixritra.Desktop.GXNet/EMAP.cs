// Stand-in for the desktop host's loaded maps (CEMAP): the maps loaded in the host, the last one
// loaded is current, as CEDB and CEMXD keep theirs.
using System;
using System.Collections.Generic;
using System.IO;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CEMAP : CHANDLE
    {
        static readonly List<string> s_Loaded = new List<string>();
        readonly string m_szName;

        internal CEMAP(string name) : base() { m_szName = name; }
        internal CEMAP() : this("") { }

        static int Find(string name)
        {
            return s_Loaded.FindIndex(s => string.Equals(Path.GetFullPath(s), Path.GetFullPath(name), StringComparison.OrdinalIgnoreCase));
        }

        public static CEMAP Load(string name)
        {
            lock (s_Loaded)
            {
                int i = Find(name);
                if (i >= 0) s_Loaded.RemoveAt(i);
                s_Loaded.Add(name);
            }
            return new CEMAP(name);
        }

        public static CEMAP LoadNoActivate(string name) { return Load(name); }

        public static int UnLoad(string name)
        {
            lock (s_Loaded)
            {
                int i = Find(name);
                if (i >= 0) s_Loaded.RemoveAt(i);
            }
            return 0;
        }

        public static int iLoaded(string name) { lock (s_Loaded) return Find(name) >= 0 ? 1 : 0; }
        public static int iHaveCurrent() { lock (s_Loaded) return s_Loaded.Count > 0 ? 1 : 0; }

        /// <summary>The current map; the host's error when none is loaded.</summary>
        public static CEMAP Current()
        {
            lock (s_Loaded)
            {
                if (s_Loaded.Count == 0) throw new CERROR("There is no current map.");
                return new CEMAP(s_Loaded[s_Loaded.Count - 1]);
            }
        }

        public static CEMAP CurrentIfExists() { lock (s_Loaded) return s_Loaded.Count > 0 ? new CEMAP(s_Loaded[s_Loaded.Count - 1]) : null; }

        public int IGetName(ref string name) { name = m_szName; return 0; }
    }
}
