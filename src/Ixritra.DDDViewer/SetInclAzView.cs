/*
 * Modal dialog that edits an inclination (-180 to 180) and an azimuth (0 to 360). The caller sets
 * Inclination and Azimuth and calls Run. Run translates the form, loads saved values through the
 * INI component and then overwrites the edit controls with the two properties before showing the
 * dialog. Clicking OK validates the input and keeps the dialog open on failure. After OK, Execute
 * saves the controls to disk and copies the entered values back into the properties.
 */
using Ixritra.GUI.SWIG;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    [Translation("core", "GX/3DViewer")]
    public partial class SetInclAzView : BaseForm
    {
        /// <summary>
        /// May be null; it is used only to open the help topic.
        /// </summary>
        private Ixritra.GUI.SWIG.IAPGUI m_oAPGUI;

        public SetInclAzView(Ixritra.GUI.SWIG.IAPGUI oAPGUI, IParamStorage iParamStorage, IAPIAdapter iAPIAdapter)
            : base(iParamStorage, iAPIAdapter)
        {
            m_oAPGUI = oAPGUI;
            InitializeComponent();
        }
        public SetInclAzView(Ixritra.GUI.SWIG.IAPGUI oAPGUI, IParamStorage IParamStorage)
            : base(IParamStorage)
        {
            m_oAPGUI = oAPGUI;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            //prepare for translation
            StartGrowFormDuringTranslation();
            //Translate the visuals before INI update (because INI update reads strings form translated controls and selects right list item) 
            TranslateControls();
            //Initialize INI
            base.InitializeForm();

            // Runs after the INI load so that the values set on the properties by the caller
            // replace the values restored from disk.
            editInclination.SetValue(this.Inclination);
            editAzimuth.SetValue(this.Azimuth);

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Adds no checks of its own and returns the base validation result.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bReturn = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bReturn = false;
            }
            return bReturn;
        }

        // For external access
        public double Inclination { get; set; }
        public double Azimuth { get; set; }

        /// <summary>
        /// An ApplicationException with an empty message counts as a cancel and returns Cancel,
        /// while one with a message is shown and returns Abort. Any other exception during setup
        /// also returns Abort. After OK, an Execute failure with an empty message still returns OK.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public System.Windows.Forms.DialogResult Run()
        {
            System.Windows.Forms.DialogResult DRUserChoice = System.Windows.Forms.DialogResult.OK;
            try
            {
                InitializeForm();
                DRUserChoice = base.ShowDialog();
            }
            catch (System.ApplicationException AEException)
            {
                if (AEException.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(AEException.Message);
                    return System.Windows.Forms.DialogResult.Abort;
                }
                else
                {
                    // The application was cancelled.
                    DRUserChoice = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (System.Exception ExceptionError)
            {
                //Put up a message box giving the aplication name and error that occurred.
                System.Windows.Forms.MessageBox.Show(CreateGXFailureMessage(ExceptionError.Message));
                return System.Windows.Forms.DialogResult.Abort;
            }
            if (DRUserChoice == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();		// initialize user input
                }
                catch (System.Exception ExceptionError)
                {
                    if (ExceptionError.Message.Length > 0)
                    {
                        System.Windows.Forms.MessageBox.Show(ExceptionError.Message);
                        return System.Windows.Forms.DialogResult.Abort;
                    }
                }
            }

            return DRUserChoice;
        }
        /// <summary>
        /// A validation failure only shows the message. The controls are still saved and read into
        /// Inclination and Azimuth afterwards.
        /// </summary>
        private void Execute()
        {
            string strError = string.Empty;
            if (!bValidateDialog(ref strError, false))
            {
                System.Windows.Forms.MessageBox.Show(strError);
            }

            ini.SyncDiskToMatchCurrentControls();
			Inclination = editInclination.dGetValue();
            Azimuth = editAzimuth.dGetValue();            
        }

        private void m_btnOK_Click(object sender, System.EventArgs e)
        {

            try
            {
                if (!bValidateDialog())
                {
                    // The OK button carries DialogResult.OK, which would close the form. Resetting
                    // it to None keeps the dialog open so the user can correct the input.
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
            catch (System.Exception e1)
            {
                if (e1.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(e1.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        protected override void ShowHelp()
        {

            // Without an application handle no help is shown.
            if (null != m_oAPGUI)
            {
                GUI.SWIG.IHelpGUI.ShowHelpTopic(m_oAPGUI.hAP(), "USER_DEFINED_3DVIEW");
            }
        }
    }
}
