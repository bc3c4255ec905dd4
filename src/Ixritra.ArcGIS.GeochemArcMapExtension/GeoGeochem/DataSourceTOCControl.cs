// The extension's page of ArcMap's table of contents (used by GeochemExtension and
// GeochemistryArcMapUtil), a contents view holding the project tree (DataSourceView).
// Activated, it hands itself to the extension (SetObject "toc") and gives the tree the application.
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using Ixritra.Geochemistry.GUI.Control;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem
{
    public class DataSourceTOCControl : UserControl, IContentsView
    {
        private readonly DataSourceView dataSourceView = new DataSourceView { Dock = DockStyle.Fill };
        private object selectedItem;

        /// <summary>Raised when the tree's selection changes.</summary>
        public event EventHandler StateChanged;

        public DataSourceTOCControl()
        {
            Controls.Add(dataSourceView);
            dataSourceView.AfterSelect += (s, e) => StateChanged?.Invoke(this, EventArgs.Empty);
        }

        public DataSourceView DataSourceView { get { return dataSourceView; } }
        public DataSourceTreeNode CurrentTreeNode { get { return dataSourceView.CurrentTreeNode; } }
        public new string Name { get { return ConfigurationUtil.DataSourceTOCControlTitle; } }
        public new bool Visible { get; set; } = true;
        public int hWnd { get { return Handle.ToInt32(); } }
        public object SelectedItem { get { return selectedItem; } set { selectedItem = value; } }

        public void LoadData()
        {
            dataSourceView.LoadData();
        }

        public void Refresh(object item)
        {
            LoadData();
        }

        public void Activate(int parentHWnd, IMxDocument document)
        {
            ESRI.ArcGIS.Framework.IApplication app = GeochemistryArcMapUtil.GetCurrentArcMapApplication();
            dataSourceView.CurrentIApplication = app;
            GeochemistryArcMapUtil.UpdateState(app, this, "toc");
            LoadData();
        }

        public void Deactivate()
        {
        }
    }
}
