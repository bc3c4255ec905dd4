/*
 * Combines several enumerators into one that advances them together. Each step yields the
 * converter's result for an array holding every stream's current value, in the order the streams
 * were passed in. Enumeration ends as soon as any stream runs out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Core
{
	/// <summary>
	/// Class to provide access to a collection of enumerators that procduces an 
	/// aggregate enumerator.
	/// </summary>
    internal class Multinumerator<T> : IEnumerator<T>
    {
        IEnumerator[] streams;
        System.Func<object[], T> converter;

        public Multinumerator(System.Func<object[], T> converter, params IEnumerable[] streamers)
        {
            this.streams = streamers.Select(stream => stream.GetEnumerator()).ToArray();
            this.converter = converter;
        }

        /// <summary>
        /// The converter runs again on every read, so reading Current twice builds two arrays and
        /// calls the converter twice.
        /// </summary>
        public T Current
        {
            get { return converter(streams.Select(stream => stream.Current).ToArray()); }
        }
        public void Dispose()
        {
            foreach (IEnumerator stream in streams)
            {
                IDisposable disposable = stream as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// All stops at the first false, so the streams after the exhausted one are not advanced in
        /// that call. With streams of length 3 and 5, enumeration yields 3 items.
        /// </summary>
        public bool MoveNext()
        {
            return streams.All(stream => stream.MoveNext());
        }

        public void Reset()
        {
            foreach (var stream in streams)
                stream.Reset();
        }
    }
}
