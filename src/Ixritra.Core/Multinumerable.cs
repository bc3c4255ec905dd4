using System;
using System.Collections;
using System.Collections.Generic;

namespace Ixritra.Core
{
  /// <summary>
  /// Create an Ienumerable from multiple ienumerables. Neat if you want to zip multiple data streams together
  /// </summary>
  /// <typeparam name="T">Object that you want returned per iteration. Make sure it has a suitable constructor or use the func overload</typeparam>
  public class Multinumerable<T> : IEnumerable<T>
  {
    /// <summary>
    /// Holds the streams as they were given; they are enumerated only when GetEnumerator runs.
    /// </summary>
    IEnumerable[] streams;
    Func<object[], T> converter;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="converter">convert given ienumerables into an object T</param>
    /// <param name="streams">IEnumerables. Need to be the same length or the shortest gets enumerated.</param>
    public Multinumerable(Func<object[], T> converter, params IEnumerable[] streams)
    {
      this.streams = streams;
      this.converter = converter;
    }

    /// <summary>
    /// IEnumerable member
    /// </summary>
    /// <returns>IEnumerator</returns>
    public IEnumerator<T> GetEnumerator()
    {
      // A fresh enumerator per call, so each foreach restarts every stream.
      return new Multinumerator<T>(converter, streams);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
