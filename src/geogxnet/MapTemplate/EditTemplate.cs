namespace Ixritra.GX.MapTemplate
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;

    /// <summary>
    /// Template editing class.
    /// </summary>
    /// <remarks>
    /// The EditTemplate class manages the dialog used to edit
    /// the name and description of a template.
    /// </remarks>
    [Translation("core", "GX/Map")]
    public partial class EditTemplate : BaseForm
    {
        /// <summary>
        /// Protected constructor for this class.
        /// </summary>
        protected EditTemplate()
        {
            this.InitializeComponent();
            // TranslateControls runs between the Start/End pair and after InitializeComponent,
            // because the controls it translates must already exist.
            StartGrowFormDuringTranslation();
            this.TranslateControls();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True to dispose of managed and unmanaged resources, false to dispose of unmanaged resources only.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The field starts as null, so guard before disposing.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Edit template property values in a modal dialog box.
        /// </summary>
        /// <param name="strName">Current value of Name, on return the edited value.</param>
        /// <param name="strDescription">Current value of Description, on return the edited value.</param>
        /// <returns>The dialog result, the dialog box edits are discarded if this returns anything other than <see cref="DialogResult.OK"/>.</returns>
        public static DialogResult Run(ref string strName, ref string strDescription)
        {
            EditTemplate dialog = new EditTemplate();
            dialog.m_tbName.Text = strName;
            dialog.m_tbDescription.Text = strDescription;

            // Enter triggers OK through AcceptButton, while Esc and the Cancel button return
            // Cancel through CancelButton; closing the window also yields a result other than OK.
            DialogResult res = dialog.ShowDialog();
            // The ref arguments are overwritten only on OK, so on any other result the caller
            // keeps its original strings.
            if (res == DialogResult.OK)
            {
                // Apply change to owner
                strName = dialog.m_tbName.Text;
                strDescription = dialog.m_tbDescription.Text;
            }

            return res;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GX.Controls.EditStringControl m_tbName;
        private GX.Controls.EditStringControl m_tbDescription;
        private GX.Controls.LabelControl label1;
        private GX.Controls.LabelControl label2;
        private GX.Controls.ButtonControl m_butCancel;
        private GX.Controls.ButtonControl m_butOK;
        private GX.Controls.PanelControl panelControl1;
	
    }
}
