/*
 * Lets the user pick a 3DV file and loads it into ArcGIS as a map. The designer binds the file
 * control to the INI setting FILE in group IMPORT_FROM_3DV_ARCGIS. When OK is clicked, the dialog
 * is validated and that setting is written to disk. Run shows the dialog only when interactive;
 * otherwise it refreshes the controls from the stored settings. Execute reads the path back and
 * copies the 3DV into a temporary map file in the workspace directory. It then loads that map
 * through CARCMAP and deletes the temporary file at the end.
 */
using System;
using System.Windows.Forms;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.GEO3DV
{
    [Translation("core", "GX/3DV")]
    public partial class ImportFrom3DVArcGIS : BaseForm
    {
        public ImportFrom3DVArcGIS()
        {
            InitializeComponent();
        }

        public ImportFrom3DVArcGIS(IntPtr pGeo)
            : base(pGeo)
        {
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
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Adds no checks of its own, so the result is exactly what base validation returns.
            bool bOK = true;
            if (!(base.bValidateDialog(ref strINIError, bUseErrorProvider)))
                bOK = false;
            return bOK;
        }

        //===========================================================================
        /// <summary>
        /// This is a RUN-GX method.  
        /// </summary>
        //===========================================================================
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which never shows the dialog, still
            // reaches Execute.
            DialogResult res = DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    res = ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel; any
                // other message aborts with that text.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                    res = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            // Normal termination.  Process the state of dialog.
            if (res == DialogResult.OK)
            {
                // Implement in 'Execute'
                // Make sure any exceptions DON'T result in error.gx being created (!)
                try
                {
                    // Failures here abort only when they carry a message; an exception with an
                    // empty message is swallowed.
                    Execute();
                }
                catch (Exception e)
                {
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        void Execute()
        {
            string strValidateError = string.Empty;
            // Validation runs again without the error provider, since in non-interactive mode no
            // dialog was shown to validate.
            if (!bValidateDialog(ref strValidateError, false))
            {
                CSYS.Abort(strValidateError);
            }

            string map = string.Empty;
            string crsInfo = string.Empty;

            string strXML = string.Empty;
            CMAP mapFile = null;

            // Reads the same group and key the INI component binds to the file control, so it sees
            // what OK saved or what was already stored.
            CSYS.GtString("IMPORT_FROM_3DV_ARCGIS", "FILE", ref strXML);
            bool importMap = true;
            try
            {
                // create the file name of the 3DV
                string dirWork = string.Empty;
                CSYS.IGetDirectory(0, ref dirWork);

                // Keeps only the temp file's name and places it in the workspace directory,
                // retrying until that full path does not already exist.
                do
                {
                    CSYS.ITempFileExt(TranslateForm._n("map"), ref map);
                    //We need to a full path. Use the WorkSpacePath
                    map = System.IO.Path.GetFileName(map);
                    map = System.IO.Path.Combine(dirWork, map);
                } while (File.Exists(map));

                using (C3DV s3DV = C3DV.Open(strXML))
                {
                    //Set the max dimensions of the map
                    mapFile = CMAP.Create(map, 1);
                    string legend = "3D";

                    double constWidth = 0;
                    double constHeight = 0;
                    CARCMAP.QuerySize(ref constWidth, ref constHeight);

                    // Keeps a quarter margin on each side. For a width of 100, pad is 25, so xmin
                    // is 25 and xmax is 75; the 3DV fills the central half while the map itself
                    // spans the full size.
                    double pad = constWidth * .25;
                    double xmin = pad;
                    double xmax = constWidth - pad;

                    pad = constHeight * .25;
                    double ymin = pad;
                    double ymax = constHeight - pad;

                    mapFile.SetMapSize(0, 0, constWidth, constHeight);

                    string outputNonPackedRefFilePaths = string.Empty;

                    // The first copy passes 0; if it reports reference paths, an interactive user
                    // is asked whether to unpack and overwrite them.
                    s3DV.ICopyToMAP(mapFile, legend, xmin, ymin, xmax, ymax, 0, ref crsInfo, ref outputNonPackedRefFilePaths);
                    if (CSYS.iInteractive() != 0)
                    {
                        // If we only performed a non unpacked import, character files with the same name as what was used when packing the 
                        // 3dv must be overriden
                        if (!string.IsNullOrEmpty(outputNonPackedRefFilePaths))
                        {
                            if (CSYS.iDisplayQuestion(_("Import Ixritra 3DV File"),
                                string.Format(_("The 3DV had packed files and the import process detected " +
                                                "files [{0}] in the workspace directory with the same name as those packed into the map but are not identical. " +
                                                "Importing a packed 3DV file to an ArcGIS MXD can cause undesirable " +
                                                "performance and file size issues. Do you wish to unpack the map and overwrite them ?"), outputNonPackedRefFilePaths)) != 0)
                            {
                                // The half-written map is disposed and recreated, so the second
                                // copy, passed 1, starts from an empty map.
                                mapFile.Dispose();
                                mapFile = CMAP.Create(map, 1);
                                s3DV.ICopyToMAP(mapFile, legend, xmin, ymin, xmax, ymax, 1, ref crsInfo, ref outputNonPackedRefFilePaths);
                            }
                            else
                            {
                                //dont import the map
                                importMap = false;
                            }
                        }
                    }
                    mapFile.Dispose();
                    mapFile = null;

                    // Loading is skipped when the user declined to unpack, but the temp map is
                    // still deleted below.
                    if (importMap)
                        CARCMAP.LoadMap(map, crsInfo, "", "", 0, 1, 0);
                }
            }
            finally
            {
                // Disposes the map if an exception left it open, so the delete that follows can
                // act on a closed file.
                if (mapFile != null)
                    mapFile.Dispose();
                CSYS.iDeleteFile(map);
            }
        }//End of Execute

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(bValidateDialog()))
                {
                    // Overrides the button's DialogResult of OK so the dialog stays open when
                    // validation fails.
                    DialogResult = DialogResult.None;
                    return;
                }
                // Saves the control values so that Execute's GtString call reads what the user
                // entered.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // After reporting the error, the pending error state is cleared and the dialog is
                // kept open.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
                return;
            }

        }
    }
}
