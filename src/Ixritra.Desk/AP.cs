/*
 * Wraps creation and destruction of a G.ISys AP handle. UsingAP pairs CreateAP and DestroyAP so a
 * callback gets a short-lived handle.
 */
using G = Ixritra.Engine.Core.SWIG;
using System;

namespace Ixritra
{
    namespace Desk
    {
        class AP : Ixritra.Core.NonGuiTranslateClass
        {
            internal static IntPtr CreateAP()
            {
                IntPtr ap = G.ISys.ipCreateAP(string.Empty, string.Empty);
                System.Diagnostics.Debug.Assert(ap != IntPtr.Zero);
                return ap;
            }
            internal static void DestroyAP(IntPtr ap)
            {
                // A zero handle is skipped, since the assert in CreateAP is compiled out of
                // release builds.
                if (ap != IntPtr.Zero)
                {
                    G.ISys.DestroyAP(ap);
                }
            }

            // Runs an action with a temporary AP, destroying it afterwards

            internal delegate void UsingAPAction(IntPtr ap);
            internal static void UsingAP(UsingAPAction action)
            {
                IntPtr ap = CreateAP();
                try
                {
                    action(ap);
                }
                finally
                {
                    // Runs even when action throws, so the handle is released before the exception
                    // leaves.
                    DestroyAP(ap);
                }
            }
        }
    }
}
