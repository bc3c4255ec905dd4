// Stand-in for the desktop host's lists of loaded documents (databases, maps, map documents): the
// names loaded, the last one loaded is current. CEDB, CEMAP and CEMXD keep one each.
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixritra.Desktop.GXNet
{
    internal sealed class LoadedDocuments
    {
        readonly List<string> m_Names = new List<string>();

        int Find(string name)
        {
            return m_Names.FindIndex(s => string.Equals(Path.GetFullPath(s), Path.GetFullPath(name), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Loads the document (again), which makes it current.</summary>
        public void Load(string name)
        {
            lock (m_Names)
            {
                int i = Find(name);
                if (i >= 0) m_Names.RemoveAt(i);
                m_Names.Add(name);
            }
        }

        public void UnLoad(string name)
        {
            lock (m_Names)
            {
                int i = Find(name);
                if (i >= 0) m_Names.RemoveAt(i);
            }
        }

        public void Clear() { lock (m_Names) m_Names.Clear(); }
        public int iLoaded(string name) { lock (m_Names) return Find(name) >= 0 ? 1 : 0; }
        public int iHaveCurrent() { lock (m_Names) return m_Names.Count > 0 ? 1 : 0; }

        /// <summary>The current document's name; null when none is loaded.</summary>
        public string Current { get { lock (m_Names) return m_Names.Count > 0 ? m_Names[m_Names.Count - 1] : null; } }
    }
}
