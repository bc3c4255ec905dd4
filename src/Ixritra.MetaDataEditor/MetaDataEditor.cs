// The program's start (Main, as geogxnet's ViewMetadata starts it:
// "<xml file>" True|False "<help file>") and BuildFileList, the file dialog filter of the
// dataset types in the file mappings.
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Ixritra.PELNELIA.Client.Library.FileMapping;

namespace Ixritra.MetaDataEditor
{
    public static class MetaDataEditor
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new EditMetadata(args[0], bool.Parse(args[1]), args[2]));
        }

        /// <summary>
        /// "Name (*.ext)|*.ext" for each enabled mapping; with bAllSupported the first entry
        /// gathers them all.
        /// </summary>
        public static string BuildFileList(bool bAllSupported)
        {
            List<string> oPatterns = new List<string>();
            StringBuilder oFilter = new StringBuilder();
            foreach (Extension oExt in FileMappings.Instance.Extensions)
            {
                if (!oExt.Enabled)
                    continue;
                string strPattern = "*" + oExt.Ext.ToLower();
                oPatterns.Add(strPattern);
                oFilter.AppendFormat("|{0} ({1})|{1}", oExt.Name, strPattern);
            }
            if (bAllSupported && oPatterns.Count > 0)
            {
                string strAll = string.Join(";", oPatterns);
                oFilter.Insert(0, string.Format("All supported files ({0})|{0}", strAll));
            }
            else if (oFilter.Length > 0)
            {
                oFilter.Remove(0, 1);
            }
            return oFilter.ToString();
        }
    }
}
