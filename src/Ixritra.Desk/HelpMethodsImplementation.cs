/*
 * Sends a help ID either to the operating system as a process start, when it begins with http: or
 * https:, or to the help topic viewer through a temporary AP handle from AP.UsingAP.
 */
using Ixritra.Core;
using Ixritra.DeskMocking;
using G = Ixritra.Engine.Core.SWIG;
using SWIG = Ixritra.GUI.SWIG;
using IG = Ixritra.Library.SWIG;
using System;
using Ixritra.GUI.SWIG;
using Ixritra.Library.SWIG;
using System.Diagnostics;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// Implements basic methods for creating IHelp implementation
        /// </summary>
        class HelpMethodsImplementation : Core.NonGuiTranslateClass, IHelpMethods
        {
            /// <summary>
            /// Both delegates are fields, so code in the assembly can replace either route without
            /// changing Show.
            /// </summary>
            internal Action<string> StartProcess = (helpID) => Process.Start(helpID);
            internal Action<string> ShowHelpTopic = (helpID) => AP.UsingAP(ap => Ixritra.GUI.SWIG.IHelpGUI.ShowHelpTopic(ap, helpID));

            public void Show(string helpID)
            {
                // Uppercasing makes the prefix test case-insensitive, so "Https:" also matches.
                // The untouched helpID is what gets passed on, and a null helpID throws here.
                var id = helpID.ToUpper();
                if (id.StartsWith(_n("HTTP:")) || id.StartsWith(_n("HTTPS:")))
                {
                    StartProcess(helpID);
                }
                else
                {
                    ShowHelpTopic(helpID);
                }
            }
        }
    }
}
