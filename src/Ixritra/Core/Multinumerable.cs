/*
 * Lets several non-generic sequences be enumerated in lockstep. Each GetEnumerator call builds a
 * new Multinumerator over the same streams and converter, so the sequence can be enumerated more
 * than once if the underlying streams can.
 */
using System.Collections;
using System.Collections.Generic;

namespace Ixritra.Core
{
    public class Multinumerable<T> : IEnumerable<T>
    {
        IEnumerable[] streams;
        System.Func<object[], T> converter;

        public Multinumerable(System.Func<object[], T> converter, params IEnumerable[] streams)
        {
            this.streams = streams;
            this.converter = converter;
        }

        // Generic numerator
        public IEnumerator<T> GetEnumerator()
        {
            return new Multinumerator<T>(converter, streams);
        }

        // non-generic numerator
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
