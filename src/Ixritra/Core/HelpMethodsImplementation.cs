/*
 * Shows help either by launching an http or https address as a process, or by opening a help topic
 * through the native help GUI.
 */
using System;
using System.Diagnostics;
using Ixritra.CoreMocking;
using Ixritra.GX.Controls.Helpers;
using Ixritra.SWIG.Geoguilib;

namespace Ixritra.Core
{
    class HelpMethodsImplementation : NonGuiTranslateClass, IHelpMethods
    {
        #region Public Methods
        public void Show(string helpID)
        {
            // Upper-casing the string first makes the prefix check ignore its case.
            string upperHelpID = helpID.ToUpper();
            if (upperHelpID.StartsWith(_n("HTTP:")) || upperHelpID.StartsWith(_n("HTTPS:")))
                StartProcess(helpID);
            else
                ShowHelpTopic(helpID);
        }

        /// <summary>
        /// Both actions are replaceable fields; Show only decides which one runs.
        /// </summary>
        internal Action<string> StartProcess = delegate(string helpID)
        {
            Process.Start(helpID);
        };

        internal Action<string> ShowHelpTopic = delegate(string helpID)
        {
            AP.UsingAP(delegate(IntPtr ap)
                       {
                           IHelpGUI.ShowHelpTopic(ap, helpID);
                       }
                );
        };
        #endregion
    }
}
