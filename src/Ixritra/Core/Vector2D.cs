using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  /// <summary>
  /// Vector2D Class
  /// </summary>
  public static class Vector2D
  {
    /// <summary>
    /// Work with Ixritra.Core.Vector objects
    /// </summary>
    private static IVector2DMethods Interface
    {
      // Throws only when SetInterface stored null.
      get
      {
        if (Vector2D.myInterface == null)
        {
          throw new InvalidOperationException("IVector2DMethods interface not implemented");
        }
        return Vector2D.myInterface;
      }
    }

    /// <summary>
    /// Affects every later Create call.
    /// </summary>
    internal static void SetInterface(IVector2DMethods interfaceObject)
    {
      Vector2D.myInterface = interfaceObject;
    }

    // default initialize to the Implementation (which uses SWIG)
    private static IVector2DMethods myInterface = new Vector2DMethodsImplementation();
    
    /// <summary>
    /// Create a Vector2D with the specified number of columns.  Rows will increment as needed.
    /// </summary>
    /// <param name="dataType">Vector type</param>
    /// <param name="columns">Number of columns</param>
    /// <returns>Vector2D</returns>
    public static IVector2D Create(Data.DataType dataType, int columns)
    {
      return Interface.Create(dataType, columns);
    }

    /// <summary>
    /// Create a Vector2D with the specified number of columns and rows allocated.
    /// Rows will require reallocation when higher becomes necessary.
    /// </summary>
    /// <param name="dataType">Vector type</param>
    /// <param name="rows">number of rows</param>
    /// <param name="columns">Number of columns</param>
    /// <returns>Vector2D</returns>
    public static IVector2D Create(Data.DataType dataType, int rows, int columns)
    {
      return Interface.Create(dataType, rows, columns);
    }
  }
}
