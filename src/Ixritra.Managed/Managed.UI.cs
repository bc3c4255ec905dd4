/*
 * Loads a document view class by name from an assembly file through reflection, creates it, and
 * asks it to initialize against a native document pointer, a graphics object and a host panel. A
 * nonzero initialization result or any exception gives null, with the view disposed and the reason
 * passed back through the out message. A folder picker is also shown, owned by a native window
 * handle.
 */
using System;
using Ixritra.GUI;
using System.Windows.Forms;
using System.Reflection;

namespace Ixritra.Managed
{
    public class DocViewFactory
    {
        public static IDocView InstantiateDocView(string strAssembly, string strClass, IntPtr pDoc, Ixritra.Engine.Core.SWIG.IOBJ_GP oGP, Panel ParentPanel, out string strExceptionMessage)
        {
            // Set before any exit, since out parameters must be assigned; it stays empty on
            // success unless sInitialize writes to it.
            strExceptionMessage = System.String.Empty;

            IDocView nDocView = null;

            try
            {
                System.Reflection.Assembly ass = System.Reflection.Assembly.LoadFrom(strAssembly);
                // Passing true makes a missing type throw, so the catch reports its message
                // instead of a null type failing later.
                Type docType = ass.GetType(strClass, true);
                // Needs a parameterless constructor; a type that does not implement IDocView
                // throws on the cast and lands in the catch.
                nDocView = (IDocView)Activator.CreateInstance(docType);

                // Zero means success; otherwise the message already holds whatever sInitialize
                // wrote.
                if (nDocView.sInitialize(pDoc, oGP, ParentPanel, out strExceptionMessage) == 0)
                    return nDocView;

                try
                {
                    // Errors from Dispose are swallowed so they cannot replace the initialization
                    // message.
                    nDocView.Dispose();
                }
                catch { }

                return null;

            }
            catch (Exception xe)
            {
                strExceptionMessage = xe.Message;

                // Still null when loading, lookup or creation failed, leaving nothing to dispose.
                if (nDocView != null)
                {
                    try
                    {
                        nDocView.Dispose();
                    }
                    catch { }
                }

                return null;

            }

        }

        /// <summary>
        /// Same flow, but also hands the managed document to sInitialize.
        /// </summary>
        public static IDocView InstantiateDocView(string strAssembly, string strClass, IntPtr pDoc, IManagedDocument pManagedDoc, Ixritra.Engine.Core.SWIG.IOBJ_GP oGP, Panel ParentPanel, out string strExceptionMessage)
        {
            strExceptionMessage = System.String.Empty;

            IDocView nDocView = null;

            try
            {
                System.Reflection.Assembly ass = System.Reflection.Assembly.LoadFrom(strAssembly);
                Type docType = ass.GetType(strClass, true);
                nDocView = (IDocView)Activator.CreateInstance(docType);

                if (nDocView.sInitialize(pDoc, pManagedDoc, oGP, ParentPanel, out strExceptionMessage) == 0)
                    return nDocView;

                try
                {
                    nDocView.Dispose();
                }
                catch { }

                return null;

            }
            catch (Exception xe)
            {
                strExceptionMessage = xe.Message;

                if (nDocView != null)
                {
                    try
                    {
                        nDocView.Dispose();
                    }
                    catch { }
                }

                return null;

            }
        }
    }

    public class GUI
    {
        /// <summary>
        /// A private constructor keeps this class static-only.
        /// </summary>
        private GUI()
        {
        }

        public static bool bBrowseFolder(string strTitle, string strInitialDir, ref string strResult, IntPtr ParentHandle)
        {
            FolderBrowserDialog bf = new FolderBrowserDialog();

            bf.SelectedPath = strInitialDir;

            bf.Description = strTitle;

            Win32Wrapper winWrapper = new Win32Wrapper(ParentHandle);

            // The wrapped handle is passed as the dialog owner.
            if (bf.ShowDialog(winWrapper) == DialogResult.OK)
            {
                // On cancel strResult is left untouched, so the caller keeps its previous value.
                strResult = bf.SelectedPath;
                return true;
            }

            return false;
        }
    }
}
