using SWIG = Ixritra.GUI.SWIG;
using Engine = Ixritra.Engine.Core.SWIG;
using Ixritra.DeskMocking;
using System;
using System.Linq;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// Ixritra application GUI instance
        /// </summary>
        public static class ApGui
        {
            /// <summary>
            /// Throws once Mocking.Clear has set the implementation to null and nothing has
            /// replaced it, so tests fail loudly rather than reaching the real application.
            /// </summary>
            private static IApGuiMethods Interface
            {
                get
                {
                    if (myInterface == null)
                        throw new InvalidOperationException("IApGui interface not implemented");
                    return myInterface;
                }
            }
            /// <summary>
            /// Passing null is allowed; the next call to Create then throws.
            /// </summary>
            internal static void SetInterface(IApGuiMethods interfaceObject)
            {
                myInterface = interfaceObject;
            }

            /// <summary>
            /// Create an ApGui object from an object handle (uses G.IOBJ).
            /// </summary>
            /// <param name="handle">object handle</param>
            /// <returns>ApGui object</returns>
            public static IApGui Create(Ixritra.Engine.Core.SWIG.IOBJ_GP handle)
            {
                return Interface.Create(handle);
            }
            /// <summary>
            /// Starts with the real implementation, so callers outside tests need no setup.
            /// </summary>
            private static IApGuiMethods myInterface = new ApGuiMethodsImplementation();
        }

        /// <summary>
        /// Implements basic methods for creating IApGui implementation
        /// </summary>
        class ApGuiMethodsImplementation : IApGuiMethods
        {
            /// <summary>
            /// Called by ApGui.Create
            /// </summary>
            /// <param name="handle"></param>
            /// <returns></returns>
            public IApGui Create(Ixritra.Engine.Core.SWIG.IOBJ_GP handle)
            {
                return new ApGuiImplementation(handle);
            }
        }

        /// <summary>
        /// Implements main parts of IApGui interface
        /// </summary>
        class ApGuiImplementation : IApGui
        {
            /// <summary>
            /// Constructor takes an object handle (G.IOBJ, G.IOBJ_GP)
            /// </summary>
            /// <param name="handle"></param>
            public ApGuiImplementation(Ixritra.Engine.Core.SWIG.IOBJ_GP handle)
            {
                apgui = SWIG.IAPGUI.ipCreate(handle);
            }
            internal SWIG.IAPGUI apgui;

            public void Dispose()
            {
                // Not guarded, so a second Dispose calls Destroy again on the same object.
                apgui.Destroy();
            }

            /// <summary>
            /// There are things not yet provided by the library that
            /// we will still need to call for a while. You can use
            /// this method to get at them, but this won't remain
            /// forever. If you find something that you're reliant
            /// upon then report it to the Core.NonGui team as something
            /// that's missing in the IApGui interface.
            /// </summary>
            /// <returns></returns>
            public SWIG.IAPGUI TEMPORARY_HACK()
            {
                return apgui;
            }

            /// <summary>
            /// Is this ixritra database file loaded
            /// </summary>
            /// <param name="databaseFileName"></param>
            /// <returns></returns>
            public bool IsDatabaseLoaded(string databaseFileName)
            {
                return IsFileLoaded("database", databaseFileName);
            }

            /// <summary>
            /// Check if a any type of file is loaded.
            /// </summary>
            /// <param name="fileType">Type of file, like "database", "image" or "ixritra_map"</param>
            /// <param name="fileName"></param>
            /// <returns></returns>
            public bool IsFileLoaded(string fileType, string fileName)
            {
                // The document list is disposed when the scan ends, including on an early return.
                using (var documents = apgui.GetDocumentsList(fileType))
                {
                    foreach (var i in Enumerable.Range(0, documents.Count))
                    {
                        // Case-insensitive exact match against each document name; no path
                        // normalisation is applied, so relative and full names of one file do not
                        // match.
                        if (String.Compare(fileName, documents[i].Name, true) == 0)
                            return true;
                    }
                }
                return false;
            }
        }
    }
}
