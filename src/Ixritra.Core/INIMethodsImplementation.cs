/*
 * Default factory behind INI.Create; each overload builds a new INIImplementation, one seeded from
 * a GP object.
 */
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  internal class INIMethodsImplementation
    : IINIMethods
  {
    public IINI Create()
    {
      return new INIImplementation();
    }

    public IINI Create(Ixritra.Engine.Core.SWIG.IOBJ_GP gp)
    {
      return new INIImplementation(gp);
    }
  }
}
