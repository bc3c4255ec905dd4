using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  /// <summary>
  /// INI file class.
  /// </summary>
  public static class INI
  {
    /// <summary>
    /// Get currently active interface for the Ini class.
    /// Throws an exception if no interface set.
    /// </summary>
    private static IINIMethods Interface
    {
      // The message names IProjectMethods although this guards the INI interface, so read it as a
      // missing INI implementation.
      get
      {
        if (myInterface == null)
        {
          throw new System.InvalidOperationException("IProjectMethods interface not implemented");
        }

        return myInterface;
      }
    }

    /// <summary>
    /// Set interface for class
    /// </summary>
    /// <param name="interfaceObject">object that implements the interface to be set</param>
    internal static void SetInterface(IINIMethods interfaceObject)
    {
      myInterface = interfaceObject;
    }

    /// <summary>
    /// Create INI file manager
    /// </summary>
    /// <returns>A modifiable <see cref="IINI"/></returns>
    public static IINI Create()
    {
      // Both Create overloads read myInterface directly instead of going through Interface, so
      // after SetInterface(null) they throw NullReferenceException rather than
      // InvalidOperationException.
      return myInterface.Create();
    }

    /// <summary>
    /// Create INI file manager seeded with the INI file loaded into a GP object.
    /// </summary>
    /// <param name="gp">GP object with a supplied INI object handle</param>
    /// <returns>A modifiable <see cref="IINI"/></returns>
    public static IINI Create(Ixritra.Engine.Core.SWIG.IOBJ_GP gp)
    {
      return myInterface.Create(gp);
    }

    /// <summary>
    /// The static field defaults to the engine-backed implementation; SetInterface is the internal
    /// hook for putting another IINIMethods in its place.
    /// </summary>
    private static IINIMethods myInterface = new INIMethodsImplementation();
  }
}
