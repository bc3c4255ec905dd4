using SWIG = Ixritra.GUI.SWIG;
using System;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// This describes an instance of a Ixritra application. You get access to one of these
        /// from the Ixritra.Desk.ApGui.Create method. If you need to know anything about a
        /// specific instance of a running Ixritra Application this is how you can get that information.
        /// </summary>
        public interface IApGui : IDisposable
        {
            /// <summary>
            /// There are things not yet provided by the library that
            /// we will still need to call for a while. You can use
            /// this method to get at them, but this won't remain
            /// forever. If you find something that you're reliant
            /// upon then report it to the Core.NonGui team as something
            /// that's missing in the IApGui interface.
            /// </summary>
            /// <returns></returns>
            SWIG.IAPGUI TEMPORARY_HACK();

            /// <summary>
            /// Is this ixritra database file loaded. Like: myapp.IsDatabaseLoaded("external\\sample\\cu_au_ag.gdb")
            /// </summary>
            /// <param name="databaseFileName"></param>
            /// <returns>True if the database is already loaded. Comparison is not case dependent. This is because
            /// Ixritra's intent is to support running on operating systems where the physical filename is not
            /// distingquished by caps. Fully qualified filenames should be (with appropriate case) but aren't guaranteed to be.
            /// </returns>
            bool IsDatabaseLoaded(string databaseFileName);

            /// <summary>
            /// Check if the file specified is currently loaded into this Ixritra application
            /// </summary>
            /// <param name="fileType">File type: in ["ixritra_3dm", "image", "assistant", "ixritra_srfgrd", "grid", "database", "surface", "dxf", "xyz", "ixritra_gm", "alyd", "ixritra_gdbdoc", "ixritra_gi", "ixritra_grid", "ixritra_map"]</param>
            /// <param name="fileName">The file name. Should be the fully qualified name</param>
            /// <returns></returns>
            bool IsFileLoaded(string fileType, string fileName);
        }
    }

    namespace DeskMocking
    {
        /// <summary>
        /// Describes simple operations for creating IApGui Implementation
        /// </summary>
        public interface IApGuiMethods
        {
            /// <summary>
            /// Mocks can return a fake IApGui here, so tests need no running application.
            /// </summary>
            Desk.IApGui Create(Ixritra.Engine.Core.SWIG.IOBJ_GP handle);
        }
    }
}
