using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    /// <summary>
    /// Build information seam.
    /// </summary>
    public interface IBuildInfoMethods
    {
        SingleInstallerProductType GetSingleInstallerProduct();
    }
}
