using System;
using System.Linq;
using System.Xml.Linq;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DocUtilities;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;

namespace Ixritra.GX.GMS2D
{
    [Translation("gmsys_2d", "GX/GMSYS-2D/Modern")]

    public class GMS2DFile : DocFile
    {
        #region locals

        XDocument _gmsys2DDocument;

        #endregion

        public GMS2DFile(IntPtr pGeo) : base(pGeo)
        { }

        #region public methods
        /// <summary>
        /// SaveAs the current document.
        /// </summary>
        [CGXAttribute("")]
        public void SaveAs()
        {
            // The trailing 3 is passed through to the base SaveAs along with the translated title
            // and the 2D document filter.
            SaveAs(_("Save GM-SYS 2D Document As..."), FileFilters.GMS2DDocument, 3);
        }

        /// <summary>
        /// Some unknown values in the new document need to be patched.
        /// Currently these include:
        /// 
        /// - Model2D.Id: Replace a new GUID
        /// </summary>
        /// <param name="filePath">Path to the new untitled document.</param>
        public override void ModifyNewDocumentProperties(string filePath)
        {
            // Load, patch and save work on the same path, so the new untitled document is
            // rewritten in place and its other content is kept.
            _gmsys2DDocument = XDocument.Load(filePath);
            UpdateDocumentGuid();
            _gmsys2DDocument.Save(filePath);

        }
        #endregion

        #region private methods
        void UpdateDocumentGuid()
        {
            // Only the first model2D element in the GMS 2D model namespace is patched. A file with
            // no such element, or whose element has no id attribute, is saved back unchanged.
            var model = (from c in _gmsys2DDocument.Descendants("{http://ixritra.com/gms2model.xsd}model2D")
                         select c).FirstOrDefault();

            if (model != null)
            {
                // The attribute name goes through _n and not through _, so it is not a translated
                // string.
                var idAttribute = model.Attribute(XName.Get(_n("id")));

                if (idAttribute != null)
                    idAttribute.Value = Guid.NewGuid().ToString();
            }
        }
        #endregion
    }
}
