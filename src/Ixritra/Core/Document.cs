/*
 * Opens a document file for viewing or editing. Both calls forward to the current
 * IDocumentMethods, which is DocumentMethodsImplementation by default and can be replaced through
 * SetInterface. If the interface is set to null, calls throw InvalidOperationException.
 */
using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    public static class Document
    {
        private static IDocumentMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IDocument interface not implemented");
                }
                return myInterface;
            }
        }
        
        internal static void SetInterface(IDocumentMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        private static IDocumentMethods myInterface = new DocumentMethodsImplementation();

        public static void View(string documentType, string title, string fileName)
        {
            Interface.View(documentType,title,fileName);
        }

        public static void Edit(string documentType, string title, string fileName)
        {
            Interface.Edit(documentType, title, fileName);
        }
    }
}
