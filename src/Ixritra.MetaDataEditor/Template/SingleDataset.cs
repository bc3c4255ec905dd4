/*
 * Holds the single-dataset metadata template as one shared instance. The private constructor
 * builds one mandatory section with General, Location and Data pages, stores it in the inherited
 * section list and as the current section, then lists the template's controls. Each control entry
 * names one control on one of those pages. The static field is set once, and Instance only returns
 * it.
 */
using System.Windows.Forms;

namespace Ixritra.MetaDataEditor.Template
{
    internal class SingleDataset : Template
    {
        //singleton pattern
        public static SingleDataset Instance
        {
            get
            {
                return m_oInstance;
            }
        }

        /// <summary>
        /// Private, so the object held in m_oInstance is the only instance of this class.
        /// </summary>
        private SingleDataset()
        {
            Section oSection = new Section("SingleDatasetMandatory");

            oSection.AddPage("pSingleDatasetGeneral", "General");
            oSection.AddPage("pSingleDatasetLocation", "Location");
            oSection.AddPage("pSingleDatasetData", "Data");

            // The section is keyed by the same name its constructor was given.
            m_oSectionList.Add("SingleDatasetMandatory", oSection);       
            m_oSection = oSection;

            // Each entry is a page name added above, then a dot, then a control name on that page.
            m_oControls.Add("pSingleDatasetData.tbProjectName");
            m_oControls.Add("pSingleDatasetData.ddlDataSource");
            m_oControls.Add("pSingleDatasetData.tbProjectType");
            m_oControls.Add("pSingleDatasetData.tbScaleResolution");
            m_oControls.Add("pSingleDatasetData.tbUnitOfMeasurement");
            m_oControls.Add("pSingleDatasetData.tbDataCreator");
            m_oControls.Add("pSingleDatasetData.cDataCreationDate");
            m_oControls.Add("pSingleDatasetData.tbMetadataCreator");
            m_oControls.Add("pSingleDatasetData.cMetadataCreationDate");
            m_oControls.Add("pSingleDatasetData.ddlConfidentiality");

            m_oControls.Add("pSingleDatasetGeneral.tbTitle");
            m_oControls.Add("pSingleDatasetGeneral.tbPurpose");
            m_oControls.Add("pSingleDatasetGeneral.ddlSubject");
            m_oControls.Add("pSingleDatasetGeneral.ddlCategory");
            m_oControls.Add("pSingleDatasetGeneral.ddlType");
            m_oControls.Add("pSingleDatasetGeneral.ddlFormat");
            m_oControls.Add("pSingleDatasetGeneral.tbWebLink");
            m_oControls.Add("pSingleDatasetGeneral.tbAdditionalInfo");

            m_oControls.Add("pSingleDatasetLocation.ddlContinent");
            m_oControls.Add("pSingleDatasetLocation.ddlCountry");
            m_oControls.Add("pSingleDatasetLocation.ddlProvinceState");
            m_oControls.Add("pSingleDatasetLocation.tbRegionArea");
        }

        /// <summary>
        /// This initializer runs once, before Instance is first read, so every read of Instance
        /// returns this same object.
        /// </summary>
        private static readonly SingleDataset m_oInstance = new SingleDataset();
    }
}
