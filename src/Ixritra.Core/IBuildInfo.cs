namespace Ixritra.Core
{
    /// <summary>
    /// Provides build related information.
    /// </summary>
    public interface IBuildInfo
    {
        /// <summary>
        /// For single product installers, the installer build is based on one of the CD driver products.
        /// This method returns a value indicating whether the single product build for this installation is based 
        /// on VSP Full, VSP Lite, Integrate or Earth.  If this installation is not a single product installer build,
        /// 'Unknown' is returned.
        /// </summary>
        SingleInstallerProductType GetSingleInstallerProduct();
    }
}
