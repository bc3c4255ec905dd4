/*
 * Loads an assembly from a file path, creates the named class and casts it to IDocView, then lets
 * the view initialize itself through sInitialize. A return of 0 from sInitialize hands the ready
 * view to the caller. Any other result, or any exception along the way, disposes whatever was
 * created and returns null, with a message in strExceptionMessage. The two overloads differ only
 * in whether an IManagedDocument is passed on to sInitialize.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Ixritra.Managed
{
    public class DocViewFactory
    {
        /// <summary>
        /// If sInitialize returns nonzero, the caller gets null, and strExceptionMessage keeps
        /// whatever sInitialize wrote into it.
        /// </summary>
        public static IDocView InstantiateDocView(string strAssembly, string strClass, IntPtr pDoc, 
            Ixritra.SWIG.Geolib.IOBJ_GP oGP, Panel ParentPanel, out string strExceptionMessage)
        {
            strExceptionMessage = String.Empty;
            IDocView doc = null;
            try
            {
                Assembly valAssembly = System.Reflection.Assembly.LoadFrom(strAssembly);
                // Passing true makes an unknown class name throw, so its message reaches
                // strExceptionMessage through the catch below.
                Type valDocType = valAssembly.GetType(strClass, true);
                // If the created type does not implement IDocView, this cast throws while doc is
                // still null, so nothing is disposed.
                doc = (IDocView)Activator.CreateInstance(valDocType);
                if (doc.sInitialize(pDoc, oGP, ParentPanel, out strExceptionMessage) == 0)
                    return doc;
                else
                {
                    // Errors from Dispose are swallowed so the caller still receives null and the
                    // initialization message.
                    try
                    {
                        doc.Dispose();
                    }
                    catch
                    {
                    }
                    return null;
                }
            }
            catch (Exception doe)
            {
                strExceptionMessage = doe.Message;
                // doc is non-null only when the failure came from sInitialize, whose message is
                // replaced here by the exception's message.
                if (doc != null)
                {
                    try
                    {
                        doc.Dispose();
                    }
                    catch
                    {
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Follows the same steps as the first overload, but also hands pManagedDoc to sInitialize.
        /// </summary>
        public static IDocView InstantiateDocView(string strAssembly, string strClass, IntPtr pDoc, IManagedDocument pManagedDoc,
            Ixritra.SWIG.Geolib.IOBJ_GP oGP, Panel ParentPanel, out string strExceptionMessage)
        {
            strExceptionMessage = String.Empty;
            IDocView doc = null;
            try
            {
                Assembly valAssembly = System.Reflection.Assembly.LoadFrom(strAssembly);
                Type valDocType = valAssembly.GetType(strClass, true);
                doc = (IDocView)Activator.CreateInstance(valDocType);
                if (doc.sInitialize(pDoc, pManagedDoc, oGP, ParentPanel, out strExceptionMessage) == 0)
                    return doc;
                else
                {
                    try
                    {
                        doc.Dispose();
                    }
                    catch
                    {
                    }
                    return null;
                }
            }
            catch (Exception doe)
            {
                strExceptionMessage = doe.Message;
                if (doc != null)
                {
                    try
                    {
                        doc.Dispose();
                    }
                    catch
                    {
                    }
                }
                return null;
            }
        }
    }
}
