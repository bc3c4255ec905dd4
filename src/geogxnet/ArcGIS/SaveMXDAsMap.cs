/*
 * Converts an ArcGIS MXD file into a map file through a dialog bound to the INI group
 * ARCGIS_SAVEMXDASMAP. Run checks the ArcGIS licence and initializes the form, then either shows
 * the dialog or, when CSYS.iInteractive() returns zero, refreshes the controls without showing
 * anything. On an OK result, Execute reads both paths and performs the conversion between progress
 * on and off calls. The proposed map path is derived from the MXD name and recomputed whenever the
 * MXD text changes, which overwrites any map path already typed. The OK button validates and
 * writes the control values to the INI before the dialog closes.
 */
using System;
using System.Windows.Forms;

using Ixritra.GX.Controls;

using Ixritra.Desktop.GXNet;

using GeoEngine.Core.GXNet;
using GeoEngine.UTF8;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.ArcGIS
{
    [Translation("core", "GX/ArcGIS")]
    public partial class SaveMXDAsMap : BaseForm
	{
		public SaveMXDAsMap()
		{
			InitializeComponent();
		}

        public SaveMXDAsMap(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }
  
        /// <summary>
        /// Translation runs first and the map name is derived last, so the derived path is based on
        /// the MXD path the control holds once base initialization has finished.
        /// </summary>
        protected override void InitializeForm()
        {
            base.StartGrowFormDuringTranslation();

            TranslateControls();
            base.InitializeForm();      
        
            UpdateMapFilenameFromMXD();

            base.EndGrowFormDuringTranslation();
        }

        private void UpdateMapFilenameFromMXD()
        {
            // Outside interactive mode the map path is never replaced, so the value from the INI
            // stands.
            if (CSYS.iInteractive() != 0)
            {
                string sFileName = string.Empty;
                m_fEditControlMXD.GetFilePath(ref sFileName);

                // An empty or nonexistent MXD path leaves the current map path unchanged.
                if (System.IO.File.Exists(sFileName))
                {
                    // The suffix starts at 1 but the first suffixed name uses 2. For example, with
                    // site.map and site_2.map already in the current directory, site.mxd proposes
                    // site_3.map.
                    int suffix = 1;
                    string filePath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), string.Format("{0}.map", System.IO.Path.GetFileNameWithoutExtension(sFileName)));
                    while (System.IO.File.Exists(filePath))
                    {
                        suffix++;
                        filePath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), string.Format("{0}_{1}.map", System.IO.Path.GetFileNameWithoutExtension(sFileName), suffix));
                    }

                    m_fEditControlMap.SetFilePath(filePath);
                }
            }
        }

        /// <summary>
        /// Adds no checks of its own; the result is exactly the base validation.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValidateIsOK = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValidateIsOK = false;

            return bValidateIsOK;
        }
        

        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that the non-interactive branch, which never shows the dialog, still
            // reaches Execute.
            DialogResult dResult = DialogResult.OK;

            try
            {
                ArcGISVersionUtil.EnsureLicensedArcGISProductForGX();

                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    dResult = ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (System.ApplicationException ex)
            {
                // An ApplicationException with an empty message counts as a cancellation: Execute
                // is skipped and nothing is aborted.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dResult = DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (dResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        private void Execute()
        {
            string sControlErrList = string.Empty;
            // Validation is done without the error provider, and the collected error text is
            // passed to Abort.
            if (!bValidateDialog(ref sControlErrList, false))
                CSYS.Abort(sControlErrList);

            string mapFilePath = string.Empty;
            string mxdFilePath = string.Empty;
            m_fEditControlMap.GetFilePath(ref mapFilePath);
            m_fEditControlMXD.GetFilePath(ref mxdFilePath);
                        
            // Progress is switched off in the finally block, so it is released even when the
            // conversion throws.
            CSYS.Progress(1);

            try // no other failure blocks we WANT to release progress
            {
                // we do NOT want to use Collect here, since it adds the map to the CEMAP environment for cleanup during the execution
                // we just want a straight conversion
                CEMAP.UnLoad(mapFilePath);
                // Because of the unload, convert, load order, a loaded copy of the target map is
                // replaced by the newly converted file.
                CMXD.ConvertToMap(mxdFilePath, mapFilePath);
                CEMAP.Load(mapFilePath);
            }
            finally
            {
                CSYS.Progress(0);
            }
        }

        /// <summary>
        /// Update everything bound to this INI when the control is validated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None cancels the close that the button's OK DialogResult
                // would otherwise cause, so the user can correct the input.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Persists the control values under the INI group, so the INI matches what the
                // dialog accepted.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The error state is cleared after the message is shown, and the dialog stays
                // open.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Update the output file name to stay in sync with the MXD we are moving to
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_fEditControlMXD_FileTextChanged(object sender, EventArgs e)
        {
            // Each text change recomputes the proposed map path, so it tracks the MXD currently
            // named.
            UpdateMapFilenameFromMXD();
        }
    }
}
