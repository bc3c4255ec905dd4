/*
 * Supplies fixed support-resources and e-learning link addresses for the dialog configuration. The
 * constructor ignores the language code, so every language gets the same links.
 */
namespace Ixritra.GX.Startup
{
    internal class GettingStartedDialogOMConfiguration : IGettingStartedDialogConfiguration
    {
        public GettingStartedDialogOMConfiguration(string languageCode)
        {
        }

        public string SupportResourcesLinkUrl
        {
            get { return "https://portal.example/supportcentre/product/oasismontaj"; }
        }


        public string ELearningLinkUrl
        {
            get { return @"https://portal.example/elearning/path/506"; }
        }
    }
}
