// Stand-in for the API half of the desktop host's CEMXD (loaded ArcMap documents) and CGOLEDB,
// whose handle half is Ixritra.Desktop.GXNet's own code.
using System;
using System.Collections.Generic;
using System.IO;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CEMXD
    {
        static readonly LoadedDocuments s_Loaded = new LoadedDocuments();
        string m_szName;

        /// <summary>The most recently loaded document; the host's error when none is loaded.</summary>
        public static CEMXD Current()
        {
            string name = s_Loaded.Current;
            if (name == null) throw new CERROR("There is no current map document.");
            return new CEMXD { m_szName = name };
        }

        public static CEMXD Load(string name) { s_Loaded.Load(name); return new CEMXD { m_szName = name }; }
        public static void UnLoad(string name) { s_Loaded.UnLoad(name); }
        public static void UnLoadAll() { s_Loaded.Clear(); }
        public static void UnLoadVerify(string name, int prompt) { UnLoad(name); }
        public static int iHaveCurrent() { return s_Loaded.iHaveCurrent(); }
        public static int iLoaded(string name) { return s_Loaded.iLoaded(name); }
        public void IGetName(ref string name) { name = m_szName ?? ""; }

        /// <summary>Releases the document handle in the host (nothing to release here).</summary>
        void DestroyNative() { }
    }

    public partial class CGOLEDB
    {
        void DestroyNative() { }
    }
}
