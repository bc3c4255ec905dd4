using Ixritra.DeskMocking;
using Ixritra.GUI.SWIG;
using SWIG = Ixritra.GUI.SWIG;

namespace Ixritra
{
    namespace DeskMocking
    {
        /// <summary>
        /// Describes operations that Ixritra.Desk.Help implementations need to understand
        /// </summary>
        public interface IHelpMethods
        {
            /// <summary>
            /// Addresses starting with http: or https: are opened as web pages; any other ID is
            /// shown as a help topic.
            /// </summary>
            void Show(string helpID);
        }
    }
}
