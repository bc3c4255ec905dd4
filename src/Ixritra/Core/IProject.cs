using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Provides programming access to the Ixritra Target project file.
    /// </summary>
    /// <remarks>This object assumes that only one instance of this object exists
    /// running per executable.</remarks>
    public interface IProject : IDisposable
    {
        /// <summary>
        /// Return the setting for the current project.
        /// </summary>
        ISettings Settings {get;}

        //---------------------
        // Documents
        //---------------------

        /// <summary>
        /// Add document to the project. 
        /// </summary>
        /// <remarks>file name is added to database list, will appear in explorer</remarks>
        /// <param name="filename">file to add, must exist</param>
        void AddDocument(string filename);

        /// <summary>
        /// Open the document with the appropriate product, and add the document to the project.
        /// </summary>
        /// <remarks>does not return until document is closed, this will leap-frog back to the last product</remarks>
        /// <param name="filename">document to load, going to the appropriate product</param>
        void LoadDocument(string filename);

        /// <summary>
        /// Remove the document from the project.
        /// </summary>
        /// <param name="filename">document to remote, must exist</param>
        void RemoveDocument(string filename);

        /// <summary>
        /// Returns if the document is open in the project.
        /// </summary>
        bool IsDocumentOpen(string filename);

        /// <summary>
        /// Returns if the document is open in the project and has unsaved changes.
        /// </summary>
        bool IsDocumentOpenAndModified(string filename);

        /// <summary>
        /// Flush unsaved data for the given open document.
        /// </summary>
        /// <param name="filename">document to flush the content for</param>
        void CommitDocument(string filename);
    
        //---------------------
        // Parameters
        //---------------------

        /// <summary>
        /// Add a project parameter to the current open Ixritra Target project file.
        /// </summary>
        /// <param name="group">CORE.Dialog</param>
        /// <param name="parameter">mapverified</param>
        void AddParameter(string group, string parameter, string value);

        /// <summary>
        /// Return a project parameter from the open Ixritra Target project file.
        /// </summary>
        /// <param name="group">CORE.Dialog</param>
        /// <param name="parameter">mapverified</param>
        string GetParameter(string group, string parameter);

        //--------
        // Invoke
        //--------

        /// <summary>
        /// Run a batch operation being this function and returning from Invoke. 
        /// This allows Ixritra Target to have a thread running the code yet can popup 
        /// a progress dialog.
        /// </summary>
        /// <param name="assemblyFile">assembly name (Need in the case the inovked assembly is in another directory)</param>
        /// <param name="dotNetGxstring">name of dotNetGx class in assembly, optionally followed by a parameter string.</param>
        /// <remarks>Invokes non-interactively, no Progess Dialog, no errors display, no modal dialogs. 
        /// Great for batch processing, not safe for thread running in the CPP main thread.</remarks>
        /// <returns>Returns value of dotNetGx.Main item.</returns>
        int RunDotNetGxInteractively(string assemblyFile, string dotNetGxstring);

        /// <summary>
        /// Run a batch operation being this function and returning from Invoke. 
        /// This allows Ixritra Target to have a thread running the code yet can popup 
        /// a progress dialog.
        /// </summary>
        /// <param name="assemblyFile">assembly name (Need in the case the inovked assembly is in another directory)</param>
        /// <param name="dotNetGxstring">name of dotNetGx class in assembly, optionally followed by a parameter string.</param>
        /// <remarks>Invokes non-interactively, no Progess Dialog, no errors display, no modal dialogs. 
        /// Great for batch processing, not safe for thread running in the CPP main thread.</remarks>
        /// <returns>Returns value of dotNetGx.Main item.</returns>
        int RunDotNetGxNonInteractively(string assemblyFile, string dotNetGxstring);
    }
}
