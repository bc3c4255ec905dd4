/*
 * Exports a surface file chosen by the user to a Leapfrog model file. Run initializes and
 * translates the form, then shows it in an interactive session; otherwise it calls
 * ini.RefreshControls to fill the controls from stored settings. When the result is OK, Execute
 * validates again and passes both paths to LeapFrogUtils.ExportLeapfrogModel. The OK button
 * validates and calls ini.SyncDiskToMatchCurrentControls before the dialog closes. Picking an
 * existing input file in an interactive session proposes an output path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX
{
    [Translation("core", "GX/Leapfrog")]
    public partial class ExportLeapfrogModel : BaseForm
    {
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Binds inputGeosurfaceName and outputModelName to the string parameters INPUT_SURFACE and
        /// OUTPUT_MODEL under group EXPORTLMF, as set in the designer.
        /// </summary>
        private INI ini;
        private FileEditControl outputModelName;
        private FileEditControl inputGeosurfaceName;
        private LabelControl labelControl2;
        private LabelControl labelControl1;

        public ExportLeapfrogModel()
        {
            InitializeComponent();
        }

        public ExportLeapfrogModel(IntPtr iGeo)
            : base(iGeo)
        {
            InitializeComponent();
        }

        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();



            TranslateControls();

            base.InitializeForm();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Adds no checks of its own, so the result and any message in strINIError come from the
        /// base validation.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRet = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bRet = false;
            }

            return bRet;
        }

        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which never shows the dialog, goes
            // straight on to Execute.
            DialogResult rOK = DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    rOK = ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException err)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel that
                // skips Execute. A non-empty message aborts with that text.
                if (err.Message.Length > 0)
                {
                    CSYS.Abort(err.Message);
                }
                else
                {
                    rOK = DialogResult.Cancel;
                }
            }
            catch (Exception err)
            {
                CSYS.Abort(CreateGXFailureMessage(err.Message));
            }

            if (rOK == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception err)
                {
                    if (err.Message.Length > 0)
                    {
                        CSYS.Abort(err.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string strINIError = string.Empty;
            // Validation runs again here because a non-interactive run never passes through the OK
            // button handler.
            if (!bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }

            LeapFrogUtils.ExportLeapfrogModel(inputGeosurfaceName.strFilePath(), outputModelName.strFilePath());
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // The designer gives the OK button DialogResult.OK, so resetting it to None
                    // keeps the dialog open after a failed check.
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    ini.SyncDiskToMatchCurrentControls();
                }
            }
            catch (Exception err)
            {
                if (err.Message.Length > 0)
                {
                    MessageBox.Show(err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // Clears the error state after the message box and keeps the dialog open, so the
                // user can correct the input.
                CSYS.iClearErrAP();

                DialogResult = DialogResult.None;
            }
        }

        private void inputGeosurfaceName_TextChanged(object sender, EventArgs e)
        {
            string filename = inputGeosurfaceName.strFilePath();

            // The output path is replaced only for an existing input and only in interactive
            // sessions, so a non-interactive run keeps the output path loaded from the settings.
            if (!File.Exists(filename))
            {
                return;
            }

            if (CSYS.iInteractive() == 0)
            {
                return;
            }

            outputModelName.SetFilePath(MakeDefaultFilename(inputGeosurfaceName.strFilePath()));
        }

        /// <summary>
        /// Combines the directory part of the path filled by IGetDirectory(0, ...) with the input
        /// file name, its extension changed to lfm. For example, an input of pit.ixritra_surface
        /// gives pit.lfm in that directory.
        /// </summary>
        private static string MakeDefaultFilename(string leapfrogModel)
        {
            string filename = string.Empty;
            CSYS.IGetDirectory(0, ref filename);
            return Path.Combine(Path.GetDirectoryName(filename), Path.ChangeExtension(Path.GetFileName(leapfrogModel), TranslateForm._n("lfm")));
        }
    }
}
