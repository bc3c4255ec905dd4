namespace Ixritra.DAP.API
{
    /// <summary>
    /// Static class containing all
    /// customized constants 
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// The contract attributes repeat this namespace as a literal. Changing one place without
        /// the others puts types into different XML namespaces.
        /// </summary>
        public const string NS = "http://schemas.dataportal.example/dap";
    }
}
