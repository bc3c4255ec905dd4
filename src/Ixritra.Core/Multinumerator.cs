/*
 * Steps several sequences in lockstep and gives the converter one object array per position,
 * ordered as the sources were passed, to build each T.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace Ixritra.Core
{
    /// <summary>
    /// Multiple parallel enumerators, allows access to the data through a converter.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class Multinumerator<T> : IEnumerator<T>
    {
        private IEnumerator[] streams;
        private Func<object[], T> converter;

        public Multinumerator(Func<object[], T> converter, params IEnumerable[] streamers)
        {
            streams = streamers.Select(stream => stream.GetEnumerator()).ToArray();
            this.converter = converter;
        }

        public T Current
        {
            // Builds a new array and calls the converter on every read, so reading Current twice
            // converts twice.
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

        public bool MoveNext()
        {
            // All stops at the first false, so later streams are not advanced once an earlier one
            // ends, and enumeration ends with the shortest source.
            return streams.All(stream => stream.MoveNext());
        }

        public void Reset()
        {
            foreach (IEnumerator stream in streams)
            {
                stream.Reset();
            }
        }
    }
}
