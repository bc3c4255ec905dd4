/*
 * Creates a managed document from an assembly by class name and opens filePath with it. If Open
 * reports failure, or anything throws, the object is disposed and null is returned, with the
 * reason in strExceptionMessage.
 */
using System;
using System.IO;
using System.Reflection;

namespace Ixritra.Managed
{
    public class ManagedDocumnetFactory
    {
        public static IManagedDocument InstantiateDocument(string strAssembly, string strClass, string filePath, out string strExceptionMessage)
        {
            IManagedDocument oDoc = null;
            strExceptionMessage = String.Empty;
            try
            {
                string assemblyName = Path.GetFileNameWithoutExtension(strAssembly);
                // Only the file name without extension is used, so the assembly is resolved by the
                // runtime's loading rules, not from the given folder. For example,
                // C:\plugins\Foo.Bar.dll loads Foo.Bar.
                Assembly valAssembly = System.Reflection.Assembly.Load(assemblyName);
                Type valDocType = valAssembly.GetType(strClass, true);
                oDoc = (IManagedDocument)Activator.CreateInstance(valDocType);
                // When Open returns false, the message written by Open is kept.
                if (oDoc.Open(filePath, out strExceptionMessage))
                    return oDoc;
                else
                {
                    try
                    {
                        oDoc.Dispose();
                    }
                    catch
                    {
                    }
                    return null;
                }
            }
            catch (System.Exception doe)
            {
                strExceptionMessage = doe.Message;
                if (oDoc != null)
                {
                    try
                    {
                        oDoc.Dispose();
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
