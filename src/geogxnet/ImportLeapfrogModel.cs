/*
 * Converts a Leapfrog model file into a surface file and, in an interactive session, draws it in
 * the current map's 3D view. Run shows the dialog when interactive and otherwise fills the
 * controls from the IMPORTLMF settings; on OK it calls Execute. Execute validates again and asks
 * CoordSysWizardMain for a projection, returning quietly if none comes back. It then removes any
 * old output and calls LeapFrogUtils.ImportLeapfrogModel. The output is deleted again when the
 * data is invalid or the user stopped the run; otherwise LoadDataIntoView draws it. Validation
 * adds a check that an existing output file is not held open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX
{
    [Translation("core", "GX/Leapfrog")]
    public partial class ImportLeapfrogModel : BaseForm
    {
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Binds inputLeapfrogModelName and outputGeosurfaceName to the string parameters
        /// INPUT_MODEL and OUTPUT_SURFACE under group IMPORTLMF.
        /// </summary>
        private INI ini;
        private FileEditControl outputGeosurfaceName;
        private FileEditControl inputLeapfrogModelName;
        private LabelControl labelControl2;
        private LabelControl labelControl1;

        public ImportLeapfrogModel()
        {
            InitializeComponent();
        }

        public ImportLeapfrogModel(IntPtr iGeo)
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

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRet = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bRet = false;
            }

            // The in-use check runs only after base validation passes.
            if (bRet)
            {
                string outputFilename = outputGeosurfaceName.strFilePath();
                if (File.Exists(outputFilename))
                {
                    try
                    {
                        // Opens an existing output for read-write with FileShare.None and closes
                        // it at once. An IOException here is taken to mean another handle holds
                        // the file.
                        using (File.Open(outputFilename, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        {
                        }
                    }
                    catch (IOException)
                    {
                        // The message is shown beside the output control through
                        // ControlErrorProvider and also appended to strINIError, which Execute
                        // passes to CSYS.Abort.
                        string errorMessage = string.Format(@_("Output geosurface file is in use and cannot be overwritten."));
                        ControlErrorProvider.SetError(outputGeosurfaceName, errorMessage);
                        strINIError += errorMessage;
                        return false;
                    }
                }
            }

            return bRet;
        }

        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run skips the dialog and goes straight to
            // Execute.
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
                // An empty message means a quiet cancel, so Execute is skipped; a non-empty
                // message aborts with that text.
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
            // Validation runs again because a non-interactive run never reaches the OK button
            // handler.
            if (!bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }

            // The projection is requested with the settings group name, a description and the
            // input path. A null result ends Execute before any file is touched, and the using
            // block disposes the projection after the view is loaded.
            using (var ipj = Ixritra.GX.CoordSysWizard.CoordSysWizardMain.GetIPJForImportOfFormatsWithoutCS(ini.GroupName, @_("Leapfrog model file"), inputLeapfrogModelName.strFilePath()))
            {
                if (ipj == null)
                {
                    return;
                }

                try
                {
                    CSYS.Progress(1);
                    CSYS.ProgName(@_("Leapfrog model import"), 1);


                    // Any earlier output and its .xml companion are removed before writing, so a
                    // file found afterwards comes from this import.
                    TryDelete(outputGeosurfaceName.strFilePath());

                    LeapFrogUtils.ImportLeapfrogModel(inputLeapfrogModelName.strFilePath(), outputGeosurfaceName.strFilePath(), ipj);
                }
                catch (InvalidDataException)
                {
                    // Only InvalidDataException is handled here: the partial output is removed and
                    // the run aborts with a fixed message. Any other exception reaches Run, which
                    // aborts with that exception's message.
                    TryDelete(outputGeosurfaceName.strFilePath());
                    CSYS.Abort(@_("the Leapfrog model is invalid or corrupt."));
                    return;
                }

                // When iCheckStop reports 1, the output is deleted instead of being drawn. The
                // view is touched only when iInteractive returns 1.
                if (CSYS.iCheckStop() == 1)
                {
                    TryDelete(outputGeosurfaceName.strFilePath());
                }
                else if (CSYS.iInteractive() == 1)
                {
                    // The 3D group is named after the output file, e.g.
                    // C:\data\pit.ixritra_surface gives SURF_pit.
                    string groupName = string.Format(TranslateForm._n("SURF_{0}"), Path.GetFileNameWithoutExtension(outputGeosurfaceName.strFilePath()));
                    LoadDataIntoView(groupName);
                }
            }
        }

        /// <summary>
        /// Removes a surface file and its companion, e.g. pit.ixritra_surface.xml, on a best-effort
        /// basis. Delete failures are ignored.
        /// </summary>
        private void TryDelete(string filename)
        {
            if (File.Exists(filename))
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception)
                {
                }
            }

            if (File.Exists(filename + TranslateForm._n(".xml")))
            {
                try
                {
                    File.Delete((filename + TranslateForm._n(".xml")));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Locks the current map and opens the view named by IGet3DViewName. It aborts if that view
        /// is not 3D, and otherwise draws the surface file under groupName.
        /// </summary>
        private void LoadDataIntoView(string groupName)
        {
            CEMAP em = CEMAP.Current();
            CMAP iMap = null;
            CMVIEW iMView = null;
            CIPJ iIPJ = null;

            try
            {
                string v3dName = null;
                em.IGet3DViewName(ref v3dName);

                iMap = em.Lock();
                iMView = CMVIEW.Create(iMap, v3dName, 2);
                iIPJ = CIPJ.Create();
                iMView.GetIPJ(iIPJ);
                if (iMView.iIsView3D() == 0)
                {
                    CSYS.Abort(string.Format(@_("The specified view '{0}' is not a 3D view"), v3dName));
                }
                iMView.DrawSurface3DFromFile(groupName, outputGeosurfaceName.strFilePath());
            }
            finally
            {
                // The projection and view are disposed whether or not drawing succeeded.
                if (iIPJ != null)
                {
                    (iIPJ).Dispose();
                }
                if (iMView != null)
                {
                    (iMView).Dispose();
                }
                // Clean and UnLock run only when iMap was set, so a failure before Lock never
                // unlocks a map this method did not lock.
                if (iMap != null)
                {
                    iMap.Clean();
                    em.UnLock();
                    iMap = null;
                }
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // The OK button closes with DialogResult.OK, so None keeps the dialog open
                    // after a failed check, including the in-use check.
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

                // Clears the error state so the dialog can stay open for another attempt.
                CSYS.iClearErrAP();

                DialogResult = DialogResult.None;
            }
        }

        private void inputLeapfrogModelName_TextChanged(object sender, EventArgs e)
        {
            string filename = inputLeapfrogModelName.strFilePath();

            // An output path is proposed only for an existing input and only in interactive
            // sessions, so a non-interactive run keeps the OUTPUT_SURFACE value loaded from the
            // settings.
            if (!File.Exists(filename))
            {
                return;
            }

            if (CSYS.iInteractive() == 0)
            {
                return;
            }

            outputGeosurfaceName.SetFilePath(MakeDefaultFilename(inputLeapfrogModelName.strFilePath()));
        }

        /// <summary>
        /// Builds the default output path from the directory part of the path returned by
        /// IGetDirectory(0, ...) and the model's name with extension ixritra_surface, so pit.lfm
        /// becomes pit.ixritra_surface.
        /// </summary>
        private static string MakeDefaultFilename(string leapfrogModel)
        {
            string filename = string.Empty;
            CSYS.IGetDirectory(0, ref filename);
            return Path.Combine(Path.GetDirectoryName(filename), Path.ChangeExtension(Path.GetFileName(leapfrogModel), TranslateForm._n("ixritra_surface")));
        }
    }
}
