using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Backend for the .NET implemented BuildInfo class.
    /// </summary>
    internal class BuildInfoMethodsImplementation : NonGuiTranslateClass, IBuildInfoMethods
    {
        public SingleInstallerProductType GetSingleInstallerProduct()
        {
            // A new implementation object is made on every call; it holds no state, so nothing is
            // cached.
            return new BuildInfoImplementation().GetSingleInstallerProduct();
        }
    }
}
