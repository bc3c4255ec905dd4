/*
 * Opens a file in view or edit mode through a short-lived native IDOCU. ViewOrEdit creates the
 * object, sets the file, then opens it in the requested mode, throwing UnmanagedException at the
 * first step that fails. The IDOCU is destroyed in finally on every path.
 */
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    internal class DocumentMethodsImplementation : NonGuiTranslateClass, IDocumentMethods
    {
        public void View(string documentType, string title, string fileName)
        {
            // The enum mode is cast to int because ViewOrEdit passes a plain int to sOpen.
            ViewOrEdit((int)IDOCUOpenMode.IDOCU_VIEW, documentType, title, fileName);
        }

        public void Edit(string documentType, string title, string fileName)
        {
            ViewOrEdit((int)IDOCUOpenMode.IDOCU_EDIT, documentType, title, fileName);
        }

        private void ViewOrEdit(int openMode, string documentType, string title, string fileName)
        {
            IDOCU ipIDOCU = null;
            try
            {
                ipIDOCU = IDOCU.ipCreate();
                if (ipIDOCU == null)
                    throw new UnmanagedException("IDOCU.ipCreate");

                // The file is set before sOpen runs, and a failed set stops the call before
                // anything is opened.
                if (ipIDOCU.sSetFile(documentType, title, fileName) != 0)
                    throw new UnmanagedException("sSetFile");

                if (ipIDOCU.sOpen(openMode) != 0)
                    throw new UnmanagedException("sOpen");
            }
            finally
            {
                if (ipIDOCU != null)
                {
                    ipIDOCU.Destroy();
                }
            }
        }   
    }
}
