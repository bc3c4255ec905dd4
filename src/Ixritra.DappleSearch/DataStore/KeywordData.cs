// The words a layer is found by.
using System.Collections.Generic;

namespace Ixritra.DappleSearch.DataStore
{
    /// <summary>
    /// The words of one layer: its server's title and description, its own title and description,
    /// and its keywords.
    /// </summary>
    public class KeywordData
    {
        private readonly List<string> m_aKeywords = new List<string>();
        private string m_strServerTitle = string.Empty;
        private string m_strServerDescription = string.Empty;
        private string m_strLayerDescription = string.Empty;

        public string LayerTitle { get; set; }

        public string ServerTitle { get { return m_strServerTitle; } }

        public string ServerDescription { get { return m_strServerDescription; } }

        public string LayerDescription { get { return m_strLayerDescription; } }

        public IList<string> Keywords { get { return m_aKeywords.AsReadOnly(); } }

        public void setServerTitle(string title)
        {
            m_strServerTitle = title ?? string.Empty;
        }

        public void setServerDescription(string description)
        {
            m_strServerDescription = description ?? string.Empty;
        }

        public void setLayerDescription(string description)
        {
            m_strLayerDescription = description ?? string.Empty;
        }

        /// <summary>Adds a keyword once; empty ones are left out.</summary>
        public void addKeyword(string keyword)
        {
            if (string.IsNullOrEmpty(keyword)) return;
            keyword = keyword.Trim();
            if (keyword.Length > 0 && !m_aKeywords.Contains(keyword))
                m_aKeywords.Add(keyword);
        }

        public void addKeywords(IEnumerable<string> keywords)
        {
            if (keywords == null) return;
            foreach (string keyword in keywords)
                addKeyword(keyword);
        }
    }
}
