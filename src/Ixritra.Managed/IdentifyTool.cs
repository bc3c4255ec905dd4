using System;
using System.Windows.Forms;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Managed
{
    /// <summary>
    /// Modeless window listing the results of the map identify tool: one node per result,
    /// named as the engine names it. Setting IdentifyResults to null clears the list.
    /// </summary>
    public class IdentifyTool : Form
    {
        private readonly IntPtr pAP;
        private identify_results_vector identifyResults;
        private readonly TreeView tvResults = new TreeView();

        public IdentifyTool(IntPtr pAP)
        {
            this.pAP = pAP;
            Text = "Identify";
            ClientSize = new System.Drawing.Size(300, 400);
            ShowInTaskbar = false;
            tvResults.Name = "tvResults";
            tvResults.Dock = DockStyle.Fill;
            Controls.Add(tvResults);
        }

        public identify_results_vector IdentifyResults
        {
            get { return identifyResults; }
            set
            {
                identifyResults = value;
                tvResults.BeginUpdate();
                tvResults.Nodes.Clear();
                if (identifyResults != null)
                {
                    foreach (identify_results result in identifyResults)
                    {
                        tvResults.Nodes.Add(result.name);
                    }
                }
                tvResults.EndUpdate();
            }
        }
    }
}
