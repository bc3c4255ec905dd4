using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class GlobalSettings : TranslateClass
    {
        /// <summary>
        /// Whether or not the application is in testing mode.
        /// </summary>
        public static bool TestingMode { get; set; }
        /// <summary>
        /// Not in testing mode.
        /// </summary>
        public static bool NotInTestingMode
        {
            // Always the negation of TestingMode. The flag is static, so it is shared
            // process-wide.
            get { return !TestingMode; }
        }
    }
}
