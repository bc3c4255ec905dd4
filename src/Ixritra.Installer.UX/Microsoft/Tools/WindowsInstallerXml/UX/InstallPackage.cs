namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// Display name and download size in bytes of one package of the bundle, keyed by package id
    /// in ProgressViewModel.
    /// </summary>
    public class InstallPackage
    {
        public string name;
        public int bytes;

        public InstallPackage(string name, int bytes)
        {
            this.name = name;
            this.bytes = bytes;
        }
    }
}
