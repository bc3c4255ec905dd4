// Stand-in for the API half of the desktop host's CEMXD (loaded ArcMap documents) and CGOLEDB,
// whose handle half is part 015's own code.
using System;
using System.Collections.Generic;
using System.IO;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CEMXD
    {
        static readonly List<string> s_Loaded = new List<string>();
        string m_szName;

        static int Find(string name)
        {
            return s_Loaded.FindIndex(s => string.Equals(Path.GetFullPath(s), Path.GetFullPath(name), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The most recently loaded document; the host's error when none is loaded.</summary>
        public static CEMXD Current()
        {
            lock (s_Loaded)
            {
                if (s_Loaded.Count == 0) throw new CERROR("There is no current map document.");
                return new CEMXD { m_szName = s_Loaded[s_Loaded.Count - 1] };
            }
        }

        public static CEMXD Load(string name)
        {
            lock (s_Loaded)
            {
                int i = Find(name);
                if (i >= 0) s_Loaded.RemoveAt(i);
                s_Loaded.Add(name);
                return new CEMXD { m_szName = name };
            }
        }

        public static void UnLoad(string name)
        {
            lock (s_Loaded)
            {
                int i = Find(name);
                if (i >= 0) s_Loaded.RemoveAt(i);
            }
        }

        public static void UnLoadAll() { lock (s_Loaded) s_Loaded.Clear(); }
        public static void UnLoadVerify(string name, int prompt) { UnLoad(name); }
        public static int iHaveCurrent() { lock (s_Loaded) return s_Loaded.Count > 0 ? 1 : 0; }
        public static int iLoaded(string name) { lock (s_Loaded) return Find(name) >= 0 ? 1 : 0; }
        public void IGetName(ref string name) { name = m_szName ?? ""; }

        /// <summary>Releases the document handle in the host (nothing to release here).</summary>
        void DestroyNative() { }
    }

    public partial class CGOLEDB
    {
        void DestroyNative() { }
    }
}
