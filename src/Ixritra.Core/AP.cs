using System;
using System.Collections.Generic;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Provides Actual Parameters
    /// </summary>
    internal class AP : NonGuiTranslateClass
    {
        /// <summary>
        /// Convenience delegate to avoid duplication of much-used
        /// code block.
        /// </summary>
        /// <param name="ap">IntPtr</param>
        internal delegate void UsingAPAction(IntPtr ap);

        /// <summary>
        /// This is the buffer size in characters passed for each module and message string read
        /// from the engine.
        /// </summary>
        private const int BUFFER_SIZE = 1024;

        /// <summary>
        /// Creates an Actual Parameter (AP)
        /// </summary>
        /// <returns>AP</returns>
        internal static IntPtr CreateAP()
        {
            IntPtr ap = ISys.ipCreateAP(String.Empty, String.Empty);
            return ap;
        }

        /// <summary>
        /// Destroys n existing AP, will do nothing if already destroyed
        /// </summary>
        /// <param name="ap">AP to destroy</param>
        internal static void DestroyAP(IntPtr ap)
        {
            if (ap != IntPtr.Zero)
            {
                ISys.DestroyAP(ap);
            }
        }

        /// <summary>
        /// Create, perform action, and destroy AP.
        /// </summary>
        internal static void UsingAP(UsingAPAction action)
        {
            IntPtr ap = CreateAP();
            try
            {
                // The handle is valid only inside the action; it is destroyed in the finally block
                // even if the action throws, so it must not be stored or used after the action
                // returns.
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

            // The captured variable carries the count out of the lambda, because the delegate
            // returns nothing.
            UsingAP(ap => { hasErrors = ISys.sNumErrors(ap) > 0; });

            return hasErrors;
        }

        /// <summary>
        /// Returns a list of the last handful unmanaged errors that were logged.
        /// In general this is called directly after an exception is thrown to find
        /// out what may have caused the problem.
        /// </summary>
        /// <returns>List of unmanaged errors</returns>
        internal static List<UnManagedError> GetAndClearUnmanagedErrors()
        {
            // This list is empty when no errors are pending.
            List<UnManagedError> errorList = new List<UnManagedError>();

            UsingAP(ap =>
            {
                // Each call takes the next pending error; any nonzero return ends the loop, and
                // that final call adds nothing to the list.
                short err = 0;

                // Get all the errors
                do
                {
                    UTF8RefString errorModule = null;
                    UTF8RefString errorMessage = null;
                    try
                    {
                        // Fresh buffers are made on every pass and disposed in the finally block,
                        // so strings from one error never carry into the next.
                        errorModule = new UTF8RefString(String.Empty, BUFFER_SIZE);
                        errorMessage = new UTF8RefString(String.Empty, BUFFER_SIZE);
                        short number = 0;

                        err = ISys.sGetErrString(ap, ref errorMessage,
                                                      BUFFER_SIZE,
                                                      ref number,
                                                      ref errorModule,
                                                      BUFFER_SIZE);
                        if (err == 0)
                        {
                            int errorNumber = number;
                            string msg = errorMessage.ToString();
                            string module = errorModule.ToString();

                            errorList.Add(new UnManagedError(msg, module, errorNumber));
                        }
                    }
                    finally
                    {
                        if (errorModule != null)
                            errorModule.Dispose();
                        if (errorMessage != null)
                            errorMessage.Dispose();
                    }
                } while (err == 0);
            });

            return errorList;
        }

        /// <summary>
        /// Retrieves the internal unmanaged debug stack
        /// </summary>
        /// <returns>The debug stack as a string</returns>
        internal static string GetErrorStack()
        {
            // The 4096 size here must match the length passed to the engine on the next line.
            UTF8RefString stackU = new UTF8RefString(String.Empty, 4096);
            UsingAP(ap => { ISys.GetDebugErrorStack(ref stackU, 4096); });
            return stackU.ToString();
        }
    }

}
