/*
 * Declares the contracts between native hosting code and managed documents. IDocView binds a view
 * to a native document pointer and a parent panel, and IManagedDocument opens, saves and locks the
 * document file.
 */
using System;

namespace Ixritra.Managed
{
	public interface IDocView : IDisposable
	{
		 short sInitialize(  IntPtr pDoc, Ixritra.SWIG.Geolib.IOBJ_GP oGP, System.Windows.Forms.Panel ParentPanel, out string strExceptionMessage);
		 /// <summary>
		 /// Overload that also hands the view its IManagedDocument.
		 /// </summary>
		 short sInitialize(  IntPtr pDoc, IManagedDocument pManagedDocument, Ixritra.SWIG.Geolib.IOBJ_GP oGP, System.Windows.Forms.Panel ParentPanel, out string strExceptionMessage);
		 short sLoadConfiguration( Ixritra.SWIG.Geolib.IMETA oMeta, out string strExceptionMessage);
	     short sSaveConfiguration( Ixritra.SWIG.Geolib.IMETA oMeta, out string strExceptionMessage);
		 void SetPreventRedrawOnSize (  Boolean bPrevent);
	     void ReflectChanges ();
	     void ReceiveFocus ();
	     void LoseFocus ();
	     void PrepareToClose ();
	};

	public interface IManagedDocument : IDisposable
	{
	    bool Open  ( string filePath, out string strExceptionMessage);
	    void Save  ( out string strExceptionMessage);
	    void Discard  ( out string strExceptionMessage);
	    void SaveAs  ( string saveAsFilePath, out string strExceptionMessage);
		bool IsModified { get; set; }
		bool IsFileLocked { get; }
		void LockFile ();
		void UnLockFile ();
		/// <summary>
		/// Returns the underlying document as a plain Object, so callers must cast it.
		/// </summary>
		Object GetDocumentObject ();
		string GetCurrentFileName ( out string strExceptionMessage);
	};

}
