using System;
using System.Windows.Forms;


namespace Ixritra.Managed
{
    /// <summary>
    /// All Managed Document Views must implement this interface described in the native/managed interface
    /// For All documents behavior each view is initialized the same way so as to gaurantee the view is 
    /// initialized first.
    /// </summary>
    public interface IDocView : IDisposable
    {
        /// <summary>
        /// Initalize the managed view of the document 
        /// </summary>
        /// <param name="pDoc">pointer to the disk document</param>
        /// <param name="oGP">The document object</param>
        /// <param name="ParentPanel">A user control that will the parent of the view</param>
        /// <param name="strExceptionMessage">Exception Message incase of any failure.
        /// exceptions are not marshalled back correctly to GXGetDoc. so we need to marshal back the message manually</param>
        short sInitialize(IntPtr pDoc, Ixritra.Engine.Core.SWIG.IOBJ_GP oGP, System.Windows.Forms.Panel ParentPanel, out string strExceptionMessage);
        
        /// <summary>
        /// This function is similar to the above except the addition of IManagedDocument object
        /// </summary>
        /// <param name="pDoc">pointer to the disk document. By right this is not needed here as 
        /// you can get this form the IManageDocument but for backwards compatability wit the old MDoc this is maintained</param>
        /// <param name="pManagedDocument">Managed document object which contains the the pDoc object</param>
        /// <param name="oGP">The document object. This can be obtained from IManagedDocument.GetDocumentObject. 
        /// It is here for backwards compatibility of views that were developed before IManagedDocument got introduced.</param>
        /// <param name="ParentPanel">A user control that will the parent of the view </param>
        /// <param name="strExceptionMessage">Exception Message incase of any failure.
        /// exceptions are not marshalled back correctly to GXGetDoc. so we need to marshal back the message manually</param>
        short sInitialize(IntPtr pDoc,
                          IManagedDocument pManagedDocument,
                          Ixritra.Engine.Core.SWIG.IOBJ_GP oGP,
                          System.Windows.Forms.Panel ParentPanel, 
                          out string strExceptionMessage);
        
        /// <summary>
        /// Load the configuration of the view. This is called durnign the init Document call
        /// </summary>
        /// <param name="oMeta">Meta to load from</param>
        /// <param name="strExceptionMessage">Error description in the case of an exception</param>
        /// <returns>returns s_OK if successful or s_FAIL if there is a failure</returns>
        short sLoadConfiguration(Ixritra.Engine.Core.SWIG.IMETA oMeta, out string strExceptionMessage);

        /// <summary>
        /// Save the Configuration of the view. This is called during the GXsaveDoc or GXsaveDocAs call process
        /// </summary>
        /// <param name="oMeta">Meta to save to</param>
        /// <param name="strExceptionMessage">Error description in the case of an exception</param>
        /// <returns>returns s_OK if successful or s_FAIL if there is a failure</returns>
        short sSaveConfiguration(Ixritra.Engine.Core.SWIG.IMETA oMeta, out string strExceptionMessage);

        /// <summary>
        /// Set the parent window to prevent redraw on size.
        /// </summary>
        /// <param name="bPrevent">If true, WS_CLIPSIBLINGS will be set to prevent redraw
        /// using BeginDeferWindowsPos etc.
        /// </param>
        void SetPreventRedrawOnSize(bool bPrevent);
        
        /// <summary>
        /// Called during the REFRESHVIEW state from the native code to redraw the control
        /// </summary>
        void ReflectChanges();

        /// <summary>
        /// This function is called everytime the view gets the active focus
        /// </summary>
        void Activated();

        /// <summary>
        /// This message sent by the native code during a PRE_CLOSE state to indicate that this view is about to get closed
        /// </summary>
        void PrepareToClose();

    }

    /// <summary>
    /// Managed document interface that each document must implement
    /// to export it's behavior. 
    /// </summary>
    public interface IManagedDocument : IDisposable
    {

        /// <summary>
        /// Open the disk document
        /// </summary>
        /// <param name="filePath">disk file to load from</param>
        /// <param name="strExceptionMessage">Error description in the case of an exception</param>
        /// <returns>true if successful</returns>
        bool Open(string filePath, out string strExceptionMessage);
        
        /// <summary>
        /// Save the disk document
        /// </summary>
        /// <param name="strExceptionMessage">Error description in the case of an exception</param>
        void Save(out string strExceptionMessage);

        /// <summary>
        /// Discard the edits and reload from disk
        /// </summary>
        /// <param name="strExceptionMessage">Error description in the case of an exception</param>
        void Discard(out string strExceptionMessage);

        /// <summary>
        /// Check if the document is dirty
        /// </summary>
        bool IsModified
        {
            // The setter lets the native side clear the flag once a save or discard is done, or
            // set it when a view edits the document.
            get;
            set;
        }

        /// <summary>
        /// return whether the file is locked
        /// </summary>
        bool IsFileLocked
        {
            // This is read-only, so LockFile and UnLockFile are the only way this interface offers
            // to change the lock state.
            get;
        }


        /// <summary>
        /// Lock the file
        /// </summary>
        void LockFile();

        /// <summary>
        /// Unlock the file
        /// </summary>
        void UnLockFile();
        
        /// <summary>
        /// return a pointer to the document object
        /// </summary>
        /// <returns>Pointer to the document object</returns>
        object GetDocumentObject();
        
        /// <summary>
        /// Save As into new filePath
        /// </summary>
        /// <param name="saveAsFilePath">disk file name saveAs into</param>
        /// <param name="strExceptionMessage">Error description in the case of an exception</param>
        void SaveAs(string saveAsFilePath, out string strExceptionMessage);

        /// <summary>
        /// Gets the current file name from the document along with it's path
        /// </summary>
        /// <param name="strExceptionMessage">Error description in the case of an exception</param>
        /// <returns>File name along with it's path</returns>
        string GetCurrentFileName(out string strExceptionMessage);        
    }
}
