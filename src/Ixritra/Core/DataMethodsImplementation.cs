using Ixritra.Core;
using Ixritra.CoreMocking;
using Ixritra.SWIG;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class DataMethodsImplementation : IDataMethods
    {
        #region IDataMethods implementation

        #region Static Ixritra data methods

        /// <summary>
        /// Gets a Ixritra double dummy value
        /// </summary>
        public double GetDoubleDummy() 
        {
            // Both dummy values come from IGS on each call; nothing is cached here.
            return IGS.GetDoubleDummy();
        }

        /// <summary>
        /// Gets a Ixritra float dummy value
        /// </summary>
        public float GetFloatDummy()
        {
            return IGS.GetFloatDummy();
        }
        #endregion
        #endregion
    }
}
