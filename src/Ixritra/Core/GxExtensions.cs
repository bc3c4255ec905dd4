/*
 * Adds an IProject extension that shows a metadata file through an XSLT style sheet. It stores the
 * metadata file, style sheet, title and help topic as METADATA parameters, along with two flags
 * set to "1". It then runs a named GX from geogxnet.dll interactively.
 */
using Ixritra.Core;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    public static class GxExtensions
    {
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private static string _n(string s)
        {
            return s;
        }

        public static void ViewMetadata_UseXmlAndStyleSheet(this IProject project, 
            string styleSheetFile, string metadataFile, string title, string helpTopicID)
        {
            project.AddParameter(_n("METADATA"), _n("METADATA_FILE"), metadataFile);
            project.AddParameter(_n("METADATA"), _n("XSLT_FILE"), styleSheetFile);
            project.AddParameter(_n("METADATA"), _n("TITLE"), title);
            project.AddParameter(_n("METADATA"), _n("SPECIFY_FULL_TITLE"), "1");
            project.AddParameter(_n("METADATA"), _n("HIDE_STYLE_SHEET_LIST"), "1");

            project.AddParameter(_n("METADATA"), _n("HELP_TOPIC_ID"), helpTopicID);

            project.RunDotNetGxInteractively(_n("geogxnet.dll"),
                _n("Ixritra.GX.ViewMeta.ViewMetadata;UseXmlAndStyleSheet"));
        }
    }
}
