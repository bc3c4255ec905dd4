using System;
using System.Linq;
using System.Xml.Linq;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DocUtilities;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;


namespace Ixritra.GX.GMS3D
{
    [Translation("gmsys_3d", "GX/GMSYS-3D/Modern")]
    public class GMS3DFile : DocFile
    {
        #region locals

        XDocument _gmsys3DDocument;

        #endregion

        public GMS3DFile(IntPtr pGeo) : base(pGeo)
        { }

        #region public methods

        /// <summary>
        /// SaveAs the current document.
        /// </summary>
        [CGXAttribute("")]
        public void SaveAs()
        {
            // Unlike the 2D SaveAs, this passes 0 as the last argument along with the 3D file
            // filter.
            SaveAs(_("Save GM-SYS 3D As..."), FileFilters.gms3DFile, 0);
        }

        /// <summary>
        /// Some unknown values in the new document need to be patched.
        /// Currently these include:
        /// 
        /// - Model3D.Id: Replace a new GUID
        /// </summary>
       
        /// <param name="filePath">Path to the new untitled document.</param>
        public override void ModifyNewDocumentProperties(string filePath)
        {
            // The file is read, patched and written back to the same path, so a failed load leaves
            // the file untouched.
            _gmsys3DDocument = XDocument.Load(filePath);
            UpdateDocumentGuid();
            _gmsys3DDocument.Save(filePath);
        }

        #endregion

        #region private methods
        void UpdateDocumentGuid()
        {
            // Only the first model3D element in the GMS 3D model namespace gets a new id. A file
            // without it, or without its id attribute, keeps its content as loaded.
            var model = (from c in _gmsys3DDocument.Descendants("{http://ixritra.com/gms3model.xsd}model3D")
                         select c).FirstOrDefault();

            if (model != null)
            {
                var idAttribute = model.Attribute(XName.Get(_n("id")));

                if (idAttribute != null)
                    idAttribute.Value = NewGuidForCurrentMode().ToString();
            }
        }

        static Guid NewGuidForCurrentMode()
        {
            // We'll use a fixed guid while testing for deterministic comparison for baselines.
            // This assumes that no more than one 3D is used per test.
            if (Core.Utilities.TestingMode)
                return Guid.Parse("01234567-0123-0123-0123-0123456789AB");

            // Outside testing, each call yields a fresh random GUID, so separate new files never
            // share an id by design.
            return Guid.NewGuid();
        }
        #endregion
    }
}
