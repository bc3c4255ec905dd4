using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Ixritra.Installer.Resources
{
    /// <summary>
    /// Strongly typed access to Strings.resx (the installer's translations).
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode, CompilerGenerated]
    internal class Strings
    {
        private static ResourceManager resourceMan;

        internal Strings()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Ixritra.Installer.Resources.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
