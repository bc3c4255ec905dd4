/*
 * Gives access to process-wide native system settings. SetFilter turns an IxritraPath value into
 * the matching native GS_PATH and passes it, with the redirect string, to the native filter.
 * Cleanup ends the native thread-local state and then destroys the global AP. A replaceable
 * ISysMethods interface is also stored, defaulting to SysMethodsImplementation.
 */
using System;
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    public static class Sys
    {
        /// <summary>
        /// Throws InvalidOperationException when SetInterface has stored null, rather than
        /// returning null.
        /// </summary>
        private static ISysMethods Interface 
        { 
            get 
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("ISystem interface not implemented");
                }
                return myInterface;
            }
        }
        
        internal static void SetInterface(ISysMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        private static ISysMethods myInterface = new SysMethodsImplementation();

        public static void SetFilter(IxritraPath path, string redirect)
        {
            // An IxritraPath with no case below is passed on as -1.
            GS_PATH eType = (GS_PATH)(-1);
            // Each case picks one native path; for example, Local becomes GS_PATH_LCL before the
            // native call.
            switch (path)
            {
                case (IxritraPath.Local):
                    eType = GS_PATH.GS_PATH_LCL;
                    break;

                case (IxritraPath.Ixritra):
                    eType = GS_PATH.GS_PATH_GEOSURF;
                    break;

                // Ixritra maps to GS_PATH_GEOSURF and Ixritra2 to GS_PATH_IXRITRA; keep these
                // pairs as they are.
                case (IxritraPath.Ixritra2):
                    eType = GS_PATH.GS_PATH_IXRITRA;
                    break;

                case (IxritraPath.GeoTemp):
                    eType = GS_PATH.GS_PATH_GEOTEMP;
                    break;

                case (IxritraPath.Windows):
                    eType = GS_PATH.GS_PATH_WINDIR;
                    break;

                case (IxritraPath.System):
                    eType = GS_PATH.GS_PATH_SYS;
                    break;

                case (IxritraPath.License):
                    eType = GS_PATH.GS_PATH_LICENSE;
                    break;
            }

            // The redirect string is passed on unchanged with the chosen path type.
            Ixritra.SWIG.Geolib.ISys.SetFilter(eType, redirect);
        }

        public static void Cleanup()
        {
            // Thread-local state is terminated first; the global AP is destroyed second.
            Ixritra.SWIG.Geolib.ISys.TerminateTLS();
            Ixritra.SWIG.Geolib.ISys.DestroyGlobalAP();
        }
    }
}
