using Ixritra.DeskMocking;
using G = Ixritra.Engine.Core.SWIG;
using GUI = Ixritra.GUI.SWIG;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// Implements basic methods for creating IProject implementation
        /// </summary>
        class ProjectMethodsImplementation : Core.NonGuiTranslateClass, IProjectMethods
        {
            /// <summary>
            /// Called by Project.Create
            /// </summary>
            /// <param name="project"></param>
            /// <returns></returns>
            public IProject Create(G.IOBJ_GP project)
            {
                // Throws ArgumentNullException for a null project.
                return new ProjectImplementation(project);
            }
        }
    }
}
