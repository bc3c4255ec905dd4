using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Ixritra.Geochemistry.GUI.Analysis
{
    /// <summary>
    /// A panel that does not paint its own background.
    /// </summary>
    public partial class GraphPanel : Panel
    {
        /// <summary>
        /// Create a new GraphPanel.
        /// </summary>
        public GraphPanel()
        {
            // A panel for drawing a graph that leaves background painting to the owner's paint
            // code.
            InitializeComponent();
        }

        /// <summary>
        /// Suppresses background painting; always draws nothing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
                // nothing required
        }
    }
}
