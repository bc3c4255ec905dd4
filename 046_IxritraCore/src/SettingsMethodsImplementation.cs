using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    internal class SettingsMethodsImplementation : Ixritra.Core.NonGuiTranslateClass, ISettingsMethods
    {
        public ISettings Create(IINI ini)
        {
            return new Ixritra.Core.SettingsImplementation(ini);
        }

    }
}
