/*
 * Reports success for any non-negative status, since negative values mean failure.
 */
namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    class Hresult
    {
        public static bool Succeeded(int status)
        {
            return 0 <= status;
        }
    }
}
