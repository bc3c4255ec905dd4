using System;
using System.Collections.Generic;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  /// <summary>
  /// Works with Ixritra internal 1D vectors
  /// </summary>
  /// <remarks>
  /// Vectors can hold double, integer or floating point data types
  /// </remarks>
  public static class Vector
  {
    /// <summary>
    /// Delegate method for channel math
    /// </summary>
    /// <remarks>
    /// This delegate is used with the static method Vector.Process.  It allows
    /// specification of a dynamically loaded method for doing processing on
    /// one or more channels.  Use of this interface guarentees that all channel
    /// I/O overhead is handled outside this method, and that all channels used can
    /// be buffered at once (this is a requirement for dynamic methods).
    /// <para>
    /// Of course the method is also very useful to do channel processing working with
    /// managed channels.
    /// </para>
    /// <para>
    /// A return value of true or false to terminate processing can be used to implement
    /// things like searches, which stop when they find a value.
    /// </para>
    /// <para>
    /// In addition to the channels specified in overload Vector.Process, any scalar
    /// values specified are also processed and passed.
    /// </para>
    /// <para>
    /// In addition an object array containing the virtual array definitions created by the
    /// *vv access (IVV) is also sent.  Use with extreme caution!
    /// </para>
    /// </remarks>
    public delegate void ProcessDelegate(IList<IVector> vectors, object[] arrays, int length);
    
    
    /// <summary>
    /// Work with Ixritra.Core.Vector objects
    /// </summary>
    private static IVectorMethods Interface
    {
      // Throws only when SetInterface was given null.
      get
      {
        if (Vector.myInterface == null)
        {
          throw new InvalidOperationException("IVectorMethods interface not implemented");
        }
        return Vector.myInterface;
      }
    }

    /// <summary>
    /// Replaces the implementation for every later Vector call, for example with a mock.
    /// </summary>
    internal static void SetInterface(IVectorMethods interfaceObject)
    {
      Vector.myInterface = interfaceObject;
    }

    // default initialize to the Implementation (which uses SWIG)
    private static IVectorMethods myInterface = new VectorMethodsImplementation();

    /// <summary>
    /// Creates a Vector containing doubles
    /// </summary>
    /// <param name="values">array of doubles</param>
    /// <returns>Vector</returns>
    public static IVector Create(double[] values)
    {
      return Interface.Create(values);
    }

    /// <summary>
    /// Creates a Vector containing floats
    /// </summary>
    /// <param name="values">array of float</param>
    /// <returns>Vector</returns>
    public static IVector Create(float[] values)
    {
      return Interface.Create(values);
    }

    /// <summary>
    /// Creates a Vector containing ints
    /// </summary>
    /// <param name="values">array of int</param>
    /// <returns>Vector</returns>
    public static IVector Create(int[] values)
    {
      return Interface.Create(values);
    }

    /// <summary>
    /// Creates a Vector containing the specified type
    /// </summary>
    /// <param name="type">Data type</param>
    /// <returns>Vector</returns>
    public static IVector Create(Data.DataType type)
    {
      return Interface.Create(type);
    }

    /// <summary>
    /// Creates a Vector containing the specified type
    /// </summary>
    /// <param name="type">Data type</param>
    /// <param name="size">vector buffer size</param>
    /// <returns>Vector</returns>
    public static IVector Create(Data.DataType type, int size)
    {
      return Interface.Create(type, size);
    }

    /// <summary>
    /// Create an <c>VectorListImplementation</c> given the Data.DataTypes
    /// </summary>
    /// <param name="types">List of Data.DataTypes</param>
    /// <returns>new VectorList</returns>
    public static IVectorList Create(IList<Data.DataType> types)
    {
      return Interface.Create(types);
    }

    /// <summary>
    /// Create an <c>VectorListImplementation</c> given the IChannels
    /// </summary>
    /// <param name="channels">List of Data.IChannels</param>
    /// <returns>new VectorList</returns>
    public static IVectorList Create(IList<IChannel> channels)
    {
      return Interface.Create(channels);
    }

    /// <summary>
    /// Use a dynamically loaded method to process a list of vectors
    /// </summary>
    /// <param name="vectors">list of vectors to process</param>
    /// <param name="method">channel processing method</param>
    public static void Process(IList<IVector> vectors, ProcessDelegate method)
    {
      Interface.Process(vectors, method);
    }

    /// <summary>
    /// Set of Vector math (for common math tasks)
    /// </summary>
    /// <param name="vectorList">list of vectors to calculate on</param>
    /// <param name="formula">formula</param>
    public static void Math(IDictionary<string, IVector> vectorList, string formula)
    {
      Interface.Math(vectorList, formula);
    }

    /// <summary>
    /// Dynamically removes any rows in the Vectors in the list where any one value equals dummy
    /// </summary>
    /// <param name="vectors">IList of Vectors</param>
    public static void RemoveDummies(IList<IVector> vectors)
    {
      Interface.RemoveDummies(vectors);
    }

    /// <summary>
    /// Dynamically remove data based on an index vector (Vector of ints)
    /// </summary>
    /// <param name="vectors">IList of Vectors</param>
    /// <param name="index">int[]</param>
    public static void TrimByIndex(this IList<IVector> vectors, int[] index)
    {
      foreach(var vector in vectors)
      {
        vector.TrimByIndex(index);
      }
    }
  }
}
