/*
 * Supplies fixed support-resources and e-learning link addresses for the viewer configuration. The
 * language code is ignored, and the e-learning address matches the OM configuration's.
 */
namespace Ixritra.GX.Startup
{
    internal class GettingStartedDialogOMViewerConfiguration : IGettingStartedDialogConfiguration
    {
        public GettingStartedDialogOMViewerConfiguration(string languageCode)
        {
        }

        public string SupportResourcesLinkUrl
        {
            get { return "https://portal.example/supportcentre/product/oasismontajviewer"; }
        }


        public string ELearningLinkUrl
        {
            get { return "https://portal.example/elearning/path/506"; }
        }
    }
}
