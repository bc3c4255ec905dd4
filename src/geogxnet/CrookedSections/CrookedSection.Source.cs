// CrookedSection members its other files call: the set-up of the dialog for the chosen source (the
// current database's lines or grid files), and the surround drawn on each finished section map (the section surround GX of
// SectionTools, run on that map without its dialog).
using System.Windows.Forms;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.CrookedSections
{
    public partial class CrookedSection
    {
        /// <summary>
        /// Enables the controls of the chosen source (the database's line, channel and array
        /// controls, or the grid files), loads the current database for a database source and
        /// recalculates the section count and extents.
        /// </summary>
        private void SetupForDatabaseOrGrids()
        {
            bool fromDatabase = isDatabaseSource();

            foreach (Control control in new Control[] { lineSelectionLabel, lineSelectionControl, dataArrayLabel, dataArray,
                elevationLabel, elevationControl, topographyLabel, topographyControl })
                control.Enabled = fromDatabase;
            lineSelectionControl.Required = fromDatabase;
            dataArray.Required = fromDatabase;
            gridFilesLabel.Enabled = !fromDatabase;
            gridFilesControl.Enabled = !fromDatabase;
            gridFilesControl.Required = !fromDatabase;

            if (fromDatabase)
            {
                LoadCurrentDatabaseAndPopulateControls();
                EnableDisableDepthControl(true);
            }
            else
            {
                EnableDisableDepthControl(false);
            }

            numberOfSections = GetNumberOfSections();
            DealWithDataOverallChanges();
        }

        /// <summary>Draws the section surround on the finished map, unless no surround was asked for.</summary>
        private void DrawSectionSurrounds()
        {
            if (surroundsControl.strGetValue() != SurroundsDefault)
                return;

            int interactive = CSYS.iInteractive();
            CSYS.SetInteractive(0);
            try
            {
                CSYS.SetString("SECTION_SURROUND", "SECTION_SELECTION", currentMapName);
                CSYS.iRunGX(_n("geogxnet.dll(Ixritra.GX.SectionTools.SectionSurround;Run)"));
            }
            finally
            {
                CSYS.SetInteractive(interactive);
            }
        }
    }
}
