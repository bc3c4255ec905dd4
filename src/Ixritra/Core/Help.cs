using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Help functions.
    /// </summary>
    public static class Help
    {
        static IHelpMethods myInterface = new HelpMethodsImplementation();

        static IHelpMethods Interface
        {
            get
            {
                if (myInterface == null)
                    throw new System.InvalidOperationException("IHelpMethods interface not implemented");
                return myInterface;
            }
        }

        /// <summary>
        /// This replaces the help implementation for the whole process.
        /// </summary>
        internal static void SetInterface(IHelpMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Show online help by supplying help topic file name or http: url.
        /// </summary>
        /// <param name="helpID">Help topic string -or- http: url</param>
        public static void Show(string helpID)
        {
            Interface.Show(helpID);
        }
    }
}
