/*
 * Implements the ISettingsMethods factory by wrapping an engine IINI object in a new
 * SettingsImplementation.
 */
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    internal class SettingsMethodsImplementation : Ixritra.Core.NonGuiTranslateClass, ISettingsMethods
    {
        public ISettings Create(Ixritra.Engine.Core.SWIG.IINI ini)
        {
            // Each call builds a fresh wrapper, so nothing is cached between calls.
            return new Ixritra.Core.SettingsImplementation(ini);
        }

    }
}
