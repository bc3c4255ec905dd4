/*
 * Factory that wraps a caller-owned IINI in a settings dictionary; a null IINI throws.
 */
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  internal class SettingsMethodsImplementation : NonGuiTranslateClass, ISettingsMethods
  {
    public ISettings Create(IINI ini)
    {
      return new SettingsImplementation(ini);
    }
  }
}
