// Stand-in for the desktop host's loaded maps (CEMAP): the maps loaded in the host, the last one
// loaded is current, as CEDB and CEMXD keep theirs.
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CEMAP : CHANDLE
    {
        static readonly LoadedDocuments s_Loaded = new LoadedDocuments();
        readonly string m_szName;

        internal CEMAP(string name) : base() { m_szName = name; }
        internal CEMAP() : this("") { }

        public static CEMAP Load(string name) { s_Loaded.Load(name); return new CEMAP(name); }
        public static CEMAP LoadNoActivate(string name) { return Load(name); }
        public static int UnLoad(string name) { s_Loaded.UnLoad(name); return 0; }
        public static int iLoaded(string name) { return s_Loaded.iLoaded(name); }
        public static int iHaveCurrent() { return s_Loaded.iHaveCurrent(); }

        /// <summary>The current map; the host's error when none is loaded.</summary>
        public static CEMAP Current()
        {
            string name = s_Loaded.Current;
            if (name == null) throw new CERROR("There is no current map.");
            return new CEMAP(name);
        }

        public static CEMAP CurrentIfExists() { string name = s_Loaded.Current; return name != null ? new CEMAP(name) : null; }

        public int IGetName(ref string name) { name = m_szName; return 0; }
    }
}
