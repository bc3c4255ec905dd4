// MakeMapSheets: the table's begin-editing handler that the designer code hooks up: the map view
// column offers the map's views.
using XPTable.Editors;

namespace Ixritra.GX.MapTemplate
{
    public partial class MakeMapSheets
    {
        private void m_tableViews_BeginEditing(object sender, XPTable.Events.CellEditEventArgs e)
        {
            ComboBoxCellEditor editor = e.Editor as ComboBoxCellEditor;
            if (editor == null || m_mapViewList == null)
                return;
            editor.Items.Clear();
            editor.Items.Add("");
            foreach (string mapView in m_mapViewList)
                editor.Items.Add(mapView);
        }
    }
}
