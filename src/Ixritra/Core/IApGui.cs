using System;
using Ixritra.SWIG.Geoguilib;

namespace Ixritra.Core
{
    /// <summary>
    /// Functions to access the Ixritra Gui , Dialogs and Graphs.
    /// </summary>
    public interface IApGui : IDisposable
    {
        /// <summary>
        /// Returns the swiggable class of IApGui, for temporary use only.
        /// </summary>
        IAPGUI TEMPORARY_HACK();

        /// <summary>
        /// Determines if a Ixritra Dialog database with the specified name is currently loaded.
        /// </summary>
        /// <param name="databaseFileName">DB name (Must be a valid path, existing).</param>
        /// <returns>If this db is loaded. </returns>
        bool IsDatabaseLoaded(string databaseFileName);

        /// <summary>
        /// Determines if a Ixritra Dialog is currently loaded.
        /// </summary>
        /// <param name="fileType">see APGUI_FILE_TYPE</param>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>If this file is loaded.</returns>
        bool IsFileLoaded(string fileType, string fileName);
    }
}
