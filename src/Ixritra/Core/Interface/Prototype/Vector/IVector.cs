/*
 * Declares two vector contracts: one that exposes an underlying IVV object, and a generic
 * prototype over struct elements that adds bulk array copy and enumeration.
 */
using System.Collections.Generic;

namespace Ixritra.Core.Interface.Prototype.Vector
{
    public interface IVectorBuiltOnVV
    {
        Engine.Core.SWIG.IVV BaseVV { get; }
    }

    /// <summary>
    /// <see cref="Ixritra.Core.IVector"/> prototype interface.
    /// </summary>
    public interface IVector<T> : ICollection where T : struct
    {
        void GetArray(int startIndex, int length, T[] array);
        void SetArray(int startIndex, int length, T[] array);
        IEnumerable<T> GetEnumerator();
    }
}
