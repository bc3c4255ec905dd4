using System;
using System.Collections.Generic;
using Ixritra.SWIG;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    /// <summary>
    /// Gives access to an underlying "AP" as per the old OO API. Aims to keep functionality
    /// deep inside the core, while exposing the uncommon methods to a wide audience like the GUI.
    /// </summary>
    internal class AP : NonGuiTranslateClass
    {
        private const int BUFFER_SIZE = 1024;

        /// <summary>
        /// Each call makes a new native AP; the caller must release it with DestroyAP, or use
        /// UsingAP.
        /// </summary>
        internal static IntPtr CreateAP()
        {
            IntPtr ap = Ixritra.SWIG.Geolib.ISys.ipCreateAP(string.Empty, string.Empty);
            return ap;
        }

        internal static void DestroyAP(IntPtr ap)
        {
            // A zero handle is skipped, so calling this after a failed create does nothing.
            if (ap != IntPtr.Zero)
            {
                Ixritra.SWIG.Geolib.ISys.DestroyAP(ap);
            }
        }

        /// <summary>
        /// Runs a piece of code with the AP, and takes care of cleaning it up
        /// afterwards.
        /// </summary>
        internal static void UsingAP(UsingAPAction action)
        {
            // The AP is destroyed in finally, so it is released even when the action throws.
            IntPtr ap = CreateAP();
            try
            {
                action(ap);
            }
            finally
            {
                DestroyAP(ap);
            }
        }

        internal static bool HasError()
        {
            bool hasErrors = false;
            UsingAP
            (
                (ap) =>
                {
                    hasErrors = (Ixritra.SWIG.Geolib.ISys.sNumErrors(ap) > 0);
                }
            );
            return hasErrors;
        }

        /// <summary>
        /// Reads errors one at a time until sGetErrString returns nonzero, which ends the loop.
        /// </summary>
        internal static List<UnManagedError> GetAndClearUnmanagedErrors()
        {
            List<UnManagedError> errorList = new List<UnManagedError>();
            UsingAP
            (
                (ap) =>
                {
                    // Each pass reads one error; a nonzero result adds nothing and stops the loop.
                    short result = 0;
                    do
                    {
                        UTF8RefString err = null;
                        UTF8RefString module = null;
                        try
                        {
                            err = new UTF8RefString(string.Empty, BUFFER_SIZE);
                            module = new UTF8RefString(string.Empty, BUFFER_SIZE);
                            short errNumber = 0;
                            result = Ixritra.SWIG.Geolib.ISys.sGetErrString(ap, ref err, BUFFER_SIZE, ref errNumber, ref module, BUFFER_SIZE);
                            if (result == 0)
                            {
                                // sGetErrString fills err with the message and module with the module
                                // name.
                                int number = (int)errNumber;
                                string message = err.ToString();
                                string module2 = module.ToString();
                                errorList.Add(new UnManagedError(message, module2, number));
                            }
                        }
                        finally
                        {
                            if (err != null)
                            {
                                err.Dispose();
                            }
                            if (module != null)
                            {
                                module.Dispose();
                            }
                        }
                    } while (result == 0);
                }
            );
            return errorList;
        }

        /// <summary>
        /// Returns an UTF8 encoded string at debug level.
        /// </summary>
        internal static string GetErrorStack()
        {
            // 4096 is both the buffer capacity and the length handed to the native call; the two
            // must match.
            UTF8RefString stackU = new UTF8RefString(string.Empty, 4096);
            UsingAP(
                (ap) => Ixritra.SWIG.Geolib.ISys.GetDebugErrorStack(ref stackU, 4096));
            return stackU.ToString();
        }

        /// <summary>
        /// Delegate (void-function) used to make "using AP"-boilerplate less painful.
        /// </summary>
        internal delegate void UsingAPAction(IntPtr ap);
    }
}
