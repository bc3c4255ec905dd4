using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Tools.WindowsInstallerXml.UX;

namespace MainUtils
{
    /// <summary>
    /// The running bootstrapper's Burn engine, for the MainUtils files that reach it as a static
    /// Engine (they were written when it stood in a MontajBootstrapper.Model namespace).
    /// </summary>
    internal static class Engine
    {
        public static Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine.Variables<string> StringVariables
        {
            get { return MontajBootstrapper.Model.Engine.StringVariables; }
        }

        public static Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine.Variables<System.Version> VersionVariables
        {
            get { return MontajBootstrapper.Model.Engine.VersionVariables; }
        }

        public static void Log(LogLevel level, string message)
        {
            MontajBootstrapper.Model.Engine.Log(level, message);
        }
    }
}
