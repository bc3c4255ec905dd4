/*
 * Holds a process-wide testing switch, and NotInTestingMode is its negation, checked before
 * interactive display steps.
 */
namespace Ixritra.GX.DappleGetData.FileConnectors
{
    using Ixritra.GX.Controls.Helpers;

    [TranslationAttribute("core", "GX/DappleGetData")]
    internal class GlobalSettings : TranslateClass
    {
        public static bool TestingMode { get; set; }

        public static bool NotInTestingMode { get { return !TestingMode; } }

    }
}
