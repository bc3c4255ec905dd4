// The statistics windows of a voxel and of a vector
// voxel, shown beside the tools (ToolsControl).
using System;
using System.Globalization;
using System.Windows.Forms;
using Ixritra.GUI.SWIG;

namespace Ixritra.DDDViewer
{
    /// <summary>A read-only statistics value.</summary>
    public class StatsValueBox : TextBox
    {
        public StatsValueBox() { ReadOnly = true; Dock = DockStyle.Top; }

        public void SetValue(object value)
        {
            Text = Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Statistics of one item, one row a value.</summary>
    public class StatsDialog : Form
    {
        protected StatsDialog(IAPGUI apGui)
        {
            ApGui = apGui;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
        }

        protected IAPGUI ApGui { get; private set; }

        /// <summary>The tools control that showed this window (it closes the window with itself).</summary>
        public ToolsControl ToolsOwner { get; set; }

        protected StatsValueBox Row(string label)
        {
            var box = new StatsValueBox();
            Controls.Add(box);
            Controls.Add(new Label { Text = label, Dock = DockStyle.Top });
            return box;
        }
    }

    public class VoxStats : StatsDialog
    {
        public StatsValueBox c_editName, c_editValid, c_editDummies, c_editVolume, c_editMin, c_editMax, c_editMean, c_editStdDev;

        public VoxStats(IAPGUI apGui) : base(apGui)
        {
            Text = "Voxel Statistics";
            c_editStdDev = Row("Std. deviation");
            c_editMean = Row("Mean");
            c_editMax = Row("Maximum");
            c_editMin = Row("Minimum");
            c_editVolume = Row("Volume");
            c_editDummies = Row("Dummies");
            c_editValid = Row("Valid");
            c_editName = Row("Name");
        }

        /// <summary>The thematic voxel shown, or null for a plain voxel.</summary>
        public Ixritra.Engine.Map.SWIG.IVOXD VOXD { get; set; }
    }

    public class VectorStats : StatsDialog
    {
        public StatsValueBox c_editValid, c_editMin, c_editMax, c_editMean, c_editStdDev;

        public VectorStats(IAPGUI apGui) : base(apGui)
        {
            Text = "Vector Voxel Statistics";
            c_editStdDev = Row("Std. deviation");
            c_editMean = Row("Mean");
            c_editMax = Row("Maximum");
            c_editMin = Row("Minimum");
            c_editValid = Row("Valid");
        }
    }
}
