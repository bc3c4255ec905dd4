// Stands in for ArcObjects' Carto library: the page of a layout (page form and orientation) and
// clearing a layout's graphics, which geogxnet's NewMXD uses. Plain: the stand-in's map
// document keeps no page settings.
using System.Collections.Generic;

namespace ESRI.ArcGIS.Carto
{
    public enum esriPageFormID
    {
        esriPageFormLetter = 0, esriPageFormLegal = 1, esriPageFormTabloid = 2, esriPageFormC = 3,
        esriPageFormD = 4, esriPageFormE = 5, esriPageFormA5 = 6, esriPageFormA4 = 7, esriPageFormA3 = 8,
        esriPageFormA2 = 9, esriPageFormA1 = 10, esriPageFormA0 = 11, esriPageFormCUSTOM = 12,
        esriPageFormSameAsPrinter = 13
    }

    public partial interface IPage
    {
        esriPageFormID FormID { get; set; }
        short Orientation { get; set; }
    }

    public partial class Page : IPage
    {
        public esriPageFormID FormID { get; set; }
        public short Orientation { get; set; } = 1;
    }

    public partial interface IPageLayout
    {
        IPage Page { get; }
    }

    public partial interface IGraphicsContainer
    {
        void DeleteAllElements();
    }

    public partial class PageLayout
    {
        private readonly IPage page = new Page();
        public IPage Page { get { return page; } }

        /// <summary>Removes the graphic elements; the map frames stay.</summary>
        public void DeleteAllElements()
        {
            elements.RemoveAll(e => !(e is IMapFrame));
            pos = 0;
        }
    }
}
