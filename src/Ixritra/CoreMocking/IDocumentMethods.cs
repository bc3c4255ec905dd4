/*
 * Declares two operations that view or edit a file, each given a document type and title.
 */
using Ixritra.Core;
using Ixritra.SWIG.Geolib;

namespace Ixritra.CoreMocking
{
    public interface IDocumentMethods
    {
        void View(string documentType, string title, string fileName);
        void Edit(string documentType, string title, string fileName);
    }
}
