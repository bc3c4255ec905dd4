using Ixritra.GX.Controls.Helpers;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// A control that hosts tools which operate 'on' the current view.
    /// </summary>
    [Translation("core", "GX/3DViewer")]
    public class SecondaryToolsControl : GX.Controls.Helpers.TranslateUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private WireframeControl wireframeControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecondaryToolsControl"/> class.
        /// </summary>
        public SecondaryToolsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enables movement for wireframe editing. Should be called after a view is shown.
        /// </summary>
        /// <param name="viewControl">The <see cref="DDDViewControl"/> has already shown a view.</param>
        /// <param name="stringFile">The string file being edited.</param>
        /// <param name="featureName">The name of the feature within the string file being edited.</param>
        /// <returns>True if editing is supported by the feature, false otherwise.</returns>
        public bool StartWireframingAndReturnTrueIfSuccessful(DDDViewControl viewControl, string stringFile, string featureName)
        {
            // Enabled and ViewInteractor change only when the wireframe control accepts the
            // feature; on failure the view keeps its current interactor.
            if (wireframeControl.StartWireframingAndReturnTrueIfSuccessful(viewControl, stringFile, featureName))
            {
                // Enable the control.
                wireframeControl.Enabled = true;

                // Assign as the interactor.
                viewControl.ViewInteractor = wireframeControl;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Used via <see cref="Viewer"/>, when the control needs to be enabled for digitizing.
        /// </summary>
        /// <param name="digitizer"></param>
        public void EnableForDigitizing(Digitizer digitizer)
        {
            // The wireframe tool is hidden, not removed, so DisableForDigitizing can show it again
            // without rebuilding it.
            wireframeControl.Visible = false;
            Controls.Add(digitizer);
            digitizer.Dock = DockStyle.Fill;
            // BringToFront puts the digitizer last in docking order, so its Fill docking takes
            // whatever space remains.
            digitizer.BringToFront();
        }

        /// <summary>
        /// Used via <see cref="Viewer"/>, when the control needs to be disabled for digitizing.
        /// </summary>
        public void DisableForDigitizing()
        {
            // Only the first Digitizer found is removed. The loop stops right after Remove, so the
            // index shift that Remove causes never skips a control.
            for (int n = 0; n < Controls.Count; n++)
            {
                if (Controls[n] is Digitizer)
                {
                    // Remove only detaches the digitizer and does not dispose it; it stays owned
                    // by whoever passed it in.
                    Controls.Remove(Controls[n]);
                    break;
                }
            }
            // The wireframe tool is shown again even when no digitizer was present.
            wireframeControl.Visible = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecondaryToolsControl));
            this.wireframeControl = new Ixritra.DDDViewer.WireframeControl();
            this.SuspendLayout();
            // 
            // wireframeControl
            // 
            resources.ApplyResources(this.wireframeControl, "wireframeControl");
            this.wireframeControl.Name = "wireframeControl";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wireframeControl);
            this.Name = "WireframeToolsControl";
            this.ResumeLayout(false);
        }
    }
}
