using Burn.Engine.StandIn;
using Microsoft.Tools.WindowsInstallerXml.UX;

namespace Ixritra.Tests.Bootstrapper
{
    /// <summary>
    /// Does Burn's part before Run: a bootstrapper application with an engine, and the model on it.
    /// </summary>
    internal static class BurnSession
    {
        internal static BurnEngineStandIn Start()
        {
            var burn = new BurnEngineStandIn();
            var application = new MontajBootstrapper();
            burn.Attach(application);
            typeof(MontajBootstrapper).GetProperty("Model").SetValue(null, new Model(application));
            return burn;
        }
    }
}
