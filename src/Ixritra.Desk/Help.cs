using SWIG = Ixritra.GUI.SWIG;
using Ixritra.DeskMocking;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// Invoke Ixritra's online Help system from within Ixritra Desktop GX applications.
        /// </summary>
        public static class Help
        {
            private static IHelpMethods Interface
            {
                get
                {
                    if (myInterface == null)
                        throw new System.InvalidOperationException("IHelpMethods interface not implemented");
                    return myInterface;
                }
            }
            internal static void SetInterface(IHelpMethods interfaceObject)
            {
                myInterface = interfaceObject;
            }

            /// <summary>
            /// Connect to Ixritra's Online HELP (Ixritra.Help)
            /// </summary>
            /// <param name="helpID">Topic ID, e.g. "coordinate_reference_systems"</param>
            public static void Show(string helpID)
            {
                Interface.Show(helpID);
            }

            private static IHelpMethods myInterface = new HelpMethodsImplementation();
        }
    }
}
