/*
 * Turns the product type string from the native ISys.ProductType call into a
 * SingleInstallerProductType; BuildInfoMethodsImplementation creates a fresh instance for each
 * BuildInfo.GetSingleInstallerProduct call, so nothing is cached.
 */
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// This is the actual implementation used in running code. This
    /// calls out to Ixritra via the swig interface.
    /// </summary>
    internal class BuildInfoImplementation : NonGuiTranslateClass, IBuildInfo
    {
        /// <summary>
        /// See <seealso cref="BuildInfo.GetSingleInstallerProduct"/>
        /// </summary>
        public SingleInstallerProductType GetSingleInstallerProduct()
        {
            string productType = ISys.ProductType();

            // Matching is exact and case-sensitive, so "core" does not match "CORE"; a null string
            // matches no label and goes to default.
            switch (productType)
            {
                case "CORE":
                    return SingleInstallerProductType.Core;
                case "EDUCATIONAL":
                    return SingleInstallerProductType.Educational;
                case "TARGET":
                    return SingleInstallerProductType.Target;
                case "VIEWER":
                    return SingleInstallerProductType.Viewer;
                case "TFA":
                    return SingleInstallerProductType.TargetForArcGIS;
                case "PFA":
                    return SingleInstallerProductType.PluginForArcGIS;
                case "MAPINFO":
                    return SingleInstallerProductType.MapInfo;
                case "GENERIC":
                    return SingleInstallerProductType.Generic;
                // "UNKNOWN", "GENERIC" and any unlisted string all yield Generic, so callers
                // cannot tell an unrecognised product from a generic one.
                case "UNKNOWN":
                    return SingleInstallerProductType.Generic;
                default:
                    return SingleInstallerProductType.Generic;
            }
        }
    }
}
