/*
 * Static entry point that hands project creation to a replaceable IProjectMethods object,
 * ProjectMethodsImplementation by default. DeskMocking.Mocking changes it through SetInterface.
 */
using SWIG = Ixritra.GUI.SWIG;
using G = Ixritra.Engine.Core.SWIG;
using Ixritra.DeskMocking;
using System;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// Ixritra project instance
        /// </summary>
        public static class Project
        {
            private static IProjectMethods Interface
            {
                get
                {
                    // A null interface, as left by Mocking.Clear, makes Create fail here with a
                    // clear message rather than a null reference.
                    if (myInterface == null)
                        throw new InvalidOperationException("IProjectMethods interface not implemented");
                    return myInterface;
                }
            }
            internal static void SetInterface(IProjectMethods interfaceObject)
            {
                myInterface = interfaceObject;
            }

            /// <summary>
            /// Creates a Ixritra project from an object handle.
            /// </summary>
            /// <param name="gp">ixritra project</param>
            /// <returns>Project object</returns>
            public static IProject Create(G.IOBJ_GP gp)
            {
                return Interface.Create(gp);
            }
            /// <summary>
            /// Set by the static field initialiser, so Create works with no setup call.
            /// </summary>
            private static IProjectMethods myInterface = new ProjectMethodsImplementation();
        }
    }
}
