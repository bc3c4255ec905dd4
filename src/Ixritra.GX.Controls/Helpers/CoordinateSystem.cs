using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// CoordinateSystem contains one property.  If the Coordinate system is not set it will
    /// use xyrange as its default value unless another value is provided.
    /// </summary>
    [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Controls")]
    public class CoordinateSystem : TranslateClass
    {
        /// <summary>
        /// Returns the <see cref="GeoEngine.Core.GXNet.CIPJ"/> of the *sbf systems file *_xyrange.ipj or
        /// returns the default ""
        /// </summary>
        /// <returns></returns>
        public static GeoEngine.Core.GXNet.CIPJ GetDefaultCoordinateSystem()
        {
            GeoEngine.Core.GXNet.CIPJ mIpj;

            // The system file handle is disposed after use, whichever branch runs.
            GeoEngine.Core.GXNet.CSBF Sys = GeoEngine.Core.GXNet.CSBF.hGetSYS();

            //If _xyrange.ipj exist
            if (Sys.iExistFile("_xyrange.ipj") != 0)
            {                
                // The buffer is only needed while the projection is read, and it is disposed right
                // after CreateS.
                GeoEngine.Core.GXNet.CBF m_Bf = GeoEngine.Core.GXNet.CBF.CreateSBF(Sys,"_xyrange.ipj", 0);
                mIpj = GeoEngine.Core.GXNet.CIPJ.CreateS(m_Bf);
                m_Bf.Dispose();
           }
           else 
               mIpj = GeoEngine.Core.GXNet.CIPJ.Create();
            Sys.Dispose();
            // The caller owns the returned projection.
            return mIpj;

        }
    }
}
