namespace Ixritra.Desk
{
    public static class GxExtensions
    {
        /// <summary>
        /// Returns its input unchanged; it marks strings that are not to be translated.
        /// </summary>
        private static string _n(string s) { return s; }
        /// <summary>
        /// Run a meta data viewer GX the way it was originally intended to be.
        /// </summary>
        /// <param name="project"></param>
        public static void ViewMetadata_UseXmlAndStyleSheet(this Ixritra.Desk.IProject project, string styleSheetFile, string metadataFile, string title, string helpTopicID)
        {
            // Parameters to that method that can be provided include:

            project.AddParameter(_n("METADATA"), _n("METADATA_FILE"), metadataFile);             // input metadata in [operating system specific] XML format
            project.AddParameter(_n("METADATA"), _n("XSLT_FILE"), styleSheetFile);               // input XSLT style sheet file name
            project.AddParameter(_n("METADATA"), _n("TITLE"), title);                            // document title for display (optional)
            // Always passed as 1, meaning open the window with the full title.
            project.AddParameter(_n("METADATA"), _n("SPECIFY_FULL_TITLE"), "1");                 // what to do with document title: 0 = open (view only), 1 = open window with full title, 2 = add prefix to title
            project.AddParameter(_n("METADATA"), _n("HIDE_STYLE_SHEET_LIST"), "1");              // hide list of available style sheet (optional)
            project.AddParameter(_n("METADATA"), _n("HELP_TOPIC_ID"), helpTopicID);              // help topic ID (online help only)

            project.RunDotNetGxInteractively(_n("geogxnet.dll"), _n("Ixritra.GX.ViewMeta.ViewMetadata;UseXmlAndStyleSheet"));
        }
    }
}
