/*
 * Supplies fixed support-resources and e-learning link addresses for the dialog configuration. The
 * constructor ignores the language code, so every language gets the same links.
 */
namespace Ixritra.GX.Startup
{
    internal class GettingStartedDialogTargetConfiguration : IGettingStartedDialogConfiguration
    {
        public GettingStartedDialogTargetConfiguration(string languageCode)
        {
        }

        public string SupportResourcesLinkUrl
        {
            get { return "https://portal.example/supportcentre/product/target"; }
        }


        public string ELearningLinkUrl
        {
            get { return "https://portal.example/elearning/path/630"; }
        }
    }
}
