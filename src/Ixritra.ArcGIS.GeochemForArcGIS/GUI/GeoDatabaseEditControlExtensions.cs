// The geodatabase browse control's table list (for the geodatabase import dialogs), read through
// ArcObjects from the geodatabase the control names.
using System;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.GX.Controls;

namespace Ixritra.Geochemistry.GUI
{
    public static class GeoDatabaseEditControlExtensions
    {
        private static IWorkspace Open(GeoDatabaseEditControl control)
        {
            string location = control.GeodatabaseLocation;
            if (string.IsNullOrEmpty(location) || !System.IO.Directory.Exists(location))
                return null;
            return new FileGDBWorkspaceFactoryClass().OpenFromFile(location, 0);
        }

        /// <summary>
        /// Fills the combo with the tables and feature classes of the control's geodatabase; false,
        /// with the error, when it can't be opened or holds none. keepSelection keeps the chosen name
        /// when it is still there.
        /// </summary>
        public static bool FillComboAndValidateGeodatabaseConnection(this GeoDatabaseEditControl control, ref string error, bool useErrorProvider, ComboBoxControl combo, bool keepSelection)
        {
            object selected = combo.SelectedItem;
            combo.Items.Clear();
            IWorkspace workspace = Open(control);
            if (workspace == null)
            {
                error = "Unable to open the geodatabase \"" + control.GeodatabaseLocation + "\".";
                return false;
            }
            IEnumDatasetName names = workspace.get_DatasetNames(esriDatasetType.esriDTAny);
            for (IDatasetName n = names.Next(); n != null; n = names.Next())
                combo.AddItem(n.Name);
            if (combo.Items.Count == 0)
            {
                error = "The geodatabase holds no tables.";
                return false;
            }
            if (keepSelection && selected != null && combo.Items.Contains(selected))
                combo.SelectedItem = selected;
            else
                combo.SelectedItem = combo.Items[0];
            return true;
        }

        /// <summary>The table or feature class chosen in the combo, null when none.</summary>
        public static IDataset GetDataSetFromComboSelection(this GeoDatabaseEditControl control, ComboBoxControl combo)
        {
            IWorkspace workspace = Open(control);
            if (workspace == null || combo.SelectedItem == null)
                return null;
            return ((IFeatureWorkspace)workspace).OpenTable(combo.SelectedItem.ToString()) as IDataset;
        }
    }
}
