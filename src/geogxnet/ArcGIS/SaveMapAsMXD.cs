/*
 * Saves the current map as an ArcGIS MXD file, optionally for an older ArcGIS version, through a
 * dialog bound to the INI group ARCGIS_SAVEMAPASMXD. In interactive mode, initialization fills the
 * version list, locks the current map to refuse any map with packed files, proposes a free .mxd
 * path from the map's name, and resets the stored VERSION to the current version. Run follows the
 * same flow as the other ArcGIS dialogs: licence check, initialize, show or refresh, then Execute
 * on OK. Execute locks the map again, repeats the packed check, and builds the save argument from
 * the path and the stored version. It then saves, releasing progress and the lock in its finally
 * block.
 */
using System;
using System.Windows.Forms;

using GeoEngine.UTF8;
using GeoEngine.Core.GXNet;

using Ixritra.GX.Controls;

using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.ArcGIS
{
    [Translation("core", "GX/ArcGIS")]
    public partial class SaveMapAsMXD : BaseForm
	{
		public SaveMapAsMXD()
		{
			InitializeComponent();
		}

        public SaveMapAsMXD(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }
        
        /// <summary>
        ///     _("Saving a packed map file to an ArcGIS MXD can cause undesirable performance and file size issues. Unpack the map first to continue.")
        /// </summary>
        private string PackedMapError
        {
            // Translated on every access; the interactive warning and the Abort in Execute both
            // use this text.
            get { return _("Saving a packed map file to an ArcGIS MXD can cause undesirable performance and file size issues. Unpack the map first to continue."); }
        }

        protected override void InitializeForm()
        {
            base.StartGrowFormDuringTranslation();

            TranslateControls();
            base.InitializeForm();

            if (CSYS.iInteractive() != 0)
            {
                ArcGISVersionUtil.InitializeVersionCombobox(versionComboBox);

                string sFileName = string.Empty;
                CEMAP cemap = CEMAP.Current();

                CMAP map = null;
                try
                {
                    map = cemap.Lock();

                    // A map with any packed files is refused before an output path is proposed.
                    if (map.iPackedFiles() > 0)
                    {
                        MessageBox.Show(this, PackedMapError, _("Save Map As MXD"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CSYS.Cancel();
                    }
                }
                finally
                {
                    // Unlocking happens only when Lock returned a map, and the redraw flag is
                    // cleared just before the unlock.
                    if (map != null)
                    {
                        cemap.SetRedrawFlag(0);
                        cemap.UnLock();
                    }
                }

                // Only the base name is kept. For example, a map named survey.map yields
                // survey.mxd, or survey_2.mxd if survey.mxd already exists in the current
                // directory.
                cemap.IGetName(ref sFileName);
                sFileName = System.IO.Path.GetFileNameWithoutExtension(sFileName);

                int suffix = 1;
                string filePath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), string.Format("{0}.mxd", sFileName));
                while (System.IO.File.Exists(filePath))
                {
                    suffix++;
                    filePath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), string.Format("{0}_{1}.mxd", sFileName, suffix));
                }

                m_fEditControlMXD.SetFilePath(filePath);

                // Every interactive initialization resets the stored VERSION to the current
                // version, so a previously chosen older version is not carried over.
                CSYS.SetInt(ini.GroupName, "VERSION", ArcGISVersionUtil.CurrentVersionAsInt);
            }

            base.EndGrowFormDuringTranslation();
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
            // Starts as OK so that non-interactive runs go straight to Execute.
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
                // An ApplicationException with an empty message is treated as a cancellation and
                // skips Execute.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dResult = DialogResult.Cancel;
            }
            catch (Exception ex)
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
            if (!bValidateDialog(ref sControlErrList, false))
                CSYS.Abort(sControlErrList);

            string saveMXDPath = string.Empty;
            m_fEditControlMXD.GetFilePath(ref saveMXDPath);
                            
            CEMAP cemap = null;
            CMAP map = null;
            
            // Progress is switched off in the finally block whether the save succeeds or throws.
            CSYS.Progress(1);
            
            try
            {
                cemap = CEMAP.Current();

                // The lock is held until the finally block, which releases it only if Lock
                // returned a map.
                map = cemap.Lock();
                if (map.iPackedFiles() > 0) // not possible from interface, CEMAP method do this already but put it first so no order weirdness from user perspective
                    CSYS.Abort(PackedMapError);

                string misArguments = saveMXDPath;
                // The version comes from the INI, which the OK button's sync or the initialization
                // wrote, and it passes through ValidVersionFromInt before it is compared.
                int version = ArcGISVersionUtil.ValidVersionFromInt(CSYS.iGetInt(ini.GroupName, "VERSION"));
                // For an older version the notice appears only in interactive mode, while the
                // argument change applies in every mode. For example, C:\out\survey.mxd with
                // version value 10 becomes C:\out\survey.mxd(VERSION=10).
                if (version != ArcGISVersionUtil.CurrentVersionAsInt)
                {
                    if (CSYS.iInteractive() != 0)
                        CSYS.DisplayMessage
                        (
                            _("Saving MXD For Older Version of ArcVIEW"),
                            _("NOTICE: The MXD you are saving will revert to the most recent version of ArcGIS if opened and saved in Oasis montaj again. For this reason it will not be loaded into the current project.")
                        );

                    misArguments = string.Format("{0}(VERSION={1})", misArguments, version.ToString());
                }

                // Receives either the bare path or the path followed by a VERSION option.
                map.SaveAsMXD(misArguments);
            }
            finally
            {
                CSYS.Progress(0);

                if (map != null)
                {
                    cemap.SetRedrawFlag(0);
                    cemap.UnLock();
                }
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
                // Setting DialogResult to None keeps the dialog open after a failed validation,
                // overriding the button's OK result.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Writes the accepted control values, including VERSION, to the INI that Execute
                // later reads.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Clears the error state after the message is shown, and the dialog stays open.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
