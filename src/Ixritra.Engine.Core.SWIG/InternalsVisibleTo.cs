// The other modules' proxies pass this module's SWIGTYPE_ holders, whose getCPtr is internal.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Ixritra.Engine.Map.SWIG")]
[assembly: InternalsVisibleTo("Ixritra.PELNELIA.Core.SWIG")]
[assembly: InternalsVisibleTo("Ixritra.acQuire.SWIG")]
[assembly: InternalsVisibleTo("Ixritra.GUI.SWIG")]
[assembly: InternalsVisibleTo("Ixritra.Library.SWIG")]
