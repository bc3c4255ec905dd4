/*
 * Keeps lines in a list so that disposing the list disposes every line it contains.
 */
using System;
using System.Collections.Generic;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.DapServer;

namespace Ixritra.Core
{
    internal class LineListImplementation : List<ILine>, ILineList
    {
        #region IDisposable implementation

        public void Dispose()
        {
            foreach (var line in this)
            {
                line.Dispose();
            }
        }

        #endregion
    }
}
