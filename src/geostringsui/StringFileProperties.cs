// The control the host shows for a geostring file's properties (made by Helpers.GetFileControl).
using System;
using System.Windows.Forms;
using Ixritra.Core;

namespace GeostringsUI
{
    /// <summary>
    /// Shows the features of one geostring file; the host receives it through a GCHandle.
    /// </summary>
    public class StringFileProperties : UserControl
    {
        readonly ListBox m_features = new ListBox { Dock = DockStyle.Fill };

        public StringFileProperties(string stringFile)
        {
            StringFile = stringFile;
            Controls.Add(m_features);
            using (IGeoString geoString = GeoString.OpenRead(stringFile))
                foreach (var name in geoString.GetFeatureNames())
                    m_features.Items.Add(name);
        }

        /// <summary>The geostring file shown.</summary>
        public string StringFile { get; private set; }
    }
}
