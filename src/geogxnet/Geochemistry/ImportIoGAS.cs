/*
 * Imports an ioGAS file, which is a zip archive, by extracting its data.csv and metadata.xml into
 * the temp folder and passing the CSV to the host's import routines. RunGeochem, RunDrillhole or
 * RunTfA sets the import kind, help topic and title, then calls Run. Run builds the form and shows
 * it when interactive; on OK, Execute validates and calls RunImportGx. The import kind selects the
 * settings group, the visible controls, the template wizard used when no template is given, and
 * the call that does the import. Geochem and generic imports need a current database with at least
 * 100 channels, and geochem and drillhole runs save the host's GX settings, override them, and put
 * them back once the GX returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Geochemistry
{
    [TranslationAttribute("geochemistry", "GX")]
    public class ImportIoGAS : BaseForm
    {
        /// <summary>
        /// Generic is the enum's default value, so a direct call to Run without an entry point
        /// imports as generic; RunImportGx also forces Generic in its fallback branch.
        /// </summary>
        private enum ImportFunctionTypes
        {
            Generic,
            Geochem,
            Drillhole,
            TfA
        }

        /// <summary>
        /// Path of the ioGAS zip, taken trimmed from fileEditIoGas in Execute just before
        /// RunImportGx reads it.
        /// </summary>
        private string ipDataFilePath;
        /// <summary>
        /// Set by the entry points before Run, and read by InitializeForm and RunImportGx to pick
        /// visibility, settings group, wizard and import call.
        /// </summary>
        private ImportFunctionTypes functionType;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.FileEditControl fileEditIoGas;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Binds the controls to the named settings FILE, TEMPLATE, LAB_ID, ASSAYMETHOD, WEIGHT,
        /// ATTR_FILE and CONVNEG under a group name that InitializeForm replaces for each import
        /// kind.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private FileEditControl fileEditTemplate;
        private LabelControl labelControl2;
        private LabelControl labelLabId;
        private LabelControl labelAssay;
        private FileEditControl fileEditAttribute;
        private LabelControl labelConvert;
        private LabelControl labelChannel;
        private EditStringControl editWeight;
        private LabelControl labelWeight;
        private DualChoiceRadioControl dualRadioNegatives;
        private ComboBoxControl editAssay;
        private ComboBoxControl editLabId;
        private ButtonControl btnBrowseAssay;
        private ButtonControl btnBrowseLab;

        public ImportIoGAS()
            : base()
        {
            InitializeComponent();
        }

        public ImportIoGAS(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form for the current functionType, so it must run after an entry point has
        /// set that field.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();

            // The lab ID, assay, weight, attribute file and negatives controls apply only to
            // geochem; other kinds hide them and shrink the form from 272 to 148 pixels.
            bool bVisible = (functionType == ImportFunctionTypes.Geochem);
            foreach (Control control in new Control[] { labelAssay, labelChannel, labelConvert, labelLabId, labelWeight, editLabId, editAssay, editWeight, fileEditAttribute, dualRadioNegatives, btnBrowseLab, btnBrowseAssay })
                control.Visible = bVisible;
            Height = bVisible ? 272 : 148;

            // Geochem uses CHIOGAS, drillhole and TfA share DHIOGAS, and generic uses IOGAS, so
            // each kind keeps its own saved values.
            if (functionType == ImportFunctionTypes.Geochem)
                ini.GroupName = "CHIOGAS";
            else if (functionType == ImportFunctionTypes.Drillhole || functionType == ImportFunctionTypes.TfA)
                ini.GroupName = "DHIOGAS";
            else
                ini.GroupName = "IOGAS";
            fileEditIoGas.SetFilePath(string.Empty);
            fileEditTemplate.SetFilePath(string.Empty);
            // The group name is set above before these calls, because reloading and syncing read
            // the values of whichever group is current.
            ini.ReloadValuesFromDisk();
            ini.SyncCurrentControlsToMatchDisk();
            base.InitializeForm();

            // Runs with the default option 3, which fills both the lab ID and assay combo boxes.
            LoadListFiles();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Adds no checks of its own; the result is whatever the base validation returns.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bResult = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// In batch mode the dialog is not shown and resultDlg stays OK, so Execute runs with the
        /// values loaded from disk. An ApplicationException with an empty message counts as a
        /// cancel. An exception from Execute with an empty message is dropped without an abort.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            DialogResult resultDlg = DialogResult.OK;

            // Loading the dialog
            try
            {
                InitializeForm();

                // In interactive mode, show the dialog
                if (CSYS.iInteractive() != 0)
                    resultDlg = ShowDialog();
            }
            catch (ApplicationException eX)
            {
                // Exceptions containing a message return an error, otherwise it is a cancel
                if (eX.Message.Length > 0)
                    CSYS.Abort(eX.Message);
                else
                    resultDlg = DialogResult.Cancel;
            }
            catch (Exception eX)
            {
                // System exception, return its default error message.
                CSYS.Abort(CreateGXFailureMessage(eX.Message));
            }

            // Run is OK
            if (resultDlg == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception eX)
                {
                    // Exceptions containing a message return an error, otherwise it is a cancel
                    if (eX.Message.Length > 0)
                        CSYS.Abort(eX.Message);
                }
            }
        }

        /// <summary>
        /// Each entry point sets the kind, help topic and title before Run, because InitializeForm
        /// reads functionType.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void RunGeochem()
        {
            functionType = ImportFunctionTypes.Geochem;
            HelpTopicID = Ixritra.GX.Controls.Helpers.TranslateForm._n("selrivan.ixritra_gx_importiogas_om");
            Text = _("Import ioGAS Point Data");
            Run();
        }

        /// <summary>
        /// Drillhole and TfA share the title, the DHIOGAS group and the import path, and differ
        /// here only in help topic.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void RunDrillhole()
        {
            functionType = ImportFunctionTypes.Drillhole;
            HelpTopicID = Ixritra.GX.Controls.Helpers.TranslateForm._n("selrivan.ixritra_gx_importiogas_dh");
            Text = _("Import ioGAS Data");
            Run();
        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void RunTfA()
        {
            functionType = ImportFunctionTypes.TfA;
            HelpTopicID = Ixritra.GX.Controls.Helpers.TranslateForm._n("selrivan.ixritra_gx_importiogas_tfa");
            Text = _("Import ioGAS Data");
            Run();
        }

        /// <summary>
        /// Locks the current edit database to read its maximum channel count and returns true when
        /// that is at least maxChannles, e.g. 200 against 100 gives true. The finally unlocks
        /// whenever Current returned an object, even if Lock or the count then fails.
        /// </summary>
        private bool haveEnoughChannelsForImport(int maxChannles)
        {
            bool ret = false;

            CDB cdbOut = null;
            CEDB cedb = null;

            try
            {
                cedb = Ixritra.Desktop.GXNet.CEDB.Current();
                cdbOut = cedb.Lock();

                if (cdbOut.iChansMax() >= maxChannles)
                {
                    ret = true;
                }
            }
            finally
            {
                if (cedb != null)
                    cedb.UnLock();
            }

            return ret;
        }

        /// <summary>
        /// A failed validation aborts with its message. In interactive mode RunImportGx catches its
        /// own errors, so this catch mainly receives batch-mode failures, wrapped by
        /// CreateGXFailureMessage.
        /// </summary>
        private void Execute()
        {
            string strError = string.Empty;
            if (!bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            try
            {
                ipDataFilePath = fileEditIoGas.CurrentValue().Trim();
                RunImportGx();
            }
            catch (Exception eX)
            {
                CSYS.Abort(CreateGXFailureMessage(eX.Message));
            }
        }

        // Extracting a file from a zip to a temp folder and returning the file path
        private string DumpZipStreamToFile(ZipArchive zip, string entryName, string tempFileName = null)
        {
            int readCount;
            // A missing entry returns null and writes nothing; otherwise the entry is copied in
            // 4096-byte blocks, and FileMode.Create overwrites any temp file of the same name.
            var entry = zip.GetEntry(entryName);
            if (entry == null)
                return null;

            var stream = entry.Open();
            byte[] buffer = new byte[4096];

            // The file is named tempFileName when one is given, else the entry name; e.g.
            // survey.iogas with tempFileName survey.csv goes to the temp folder as survey.csv.
            var outputPath = Path.Combine(Path.GetTempPath(), tempFileName ?? entryName);
            FileStream st = new FileStream(outputPath, FileMode.Create, FileAccess.ReadWrite);
            while ((readCount = stream.Read(buffer, 0, buffer.Length)) > 0)
                st.Write(buffer, 0, readCount);

            st.Flush();
            st.Close();
            stream.Close();

            return outputPath;
        }

        // IoGas files include two files inside a zip archive. 
        // 1. metadata.xml
        // 2. data.csv
        // We need to extract data.csv from the zip archive and call Ixritra engine api as if a CSV file is to be imported
        private void RunImportGx()
        {
            CEDB ipEdb = null;
            string dataFilePath = null;
            string metaFilePath = null;
            FileStream stream = null;
            string name = "";
            string strTableName = "";
            // Captured at the start because the geochem and drillhole branches later switch
            // interactive mode off, and the catch must act on the mode the run began in.
            bool bBatch = CSYS.iInteractive() == 0;

            try
            {
                // Reads the current database name now; the geochem branch reads it again after a
                // database may have been created or reloaded.
                if (CEDB.iHaveCurrent() == 1)
                {
                    ipEdb = CEDB.CurrentIfExists();
                    ipEdb.IGetName(ref name);
                }

                stream = new FileStream(ipDataFilePath, FileMode.Open, FileAccess.Read);

                var zip = new ZipArchive(stream, ZipArchiveMode.Read);

                // data.csv is renamed after the ioGAS file, so survey.iogas yields survey.csv,
                // while metadata.xml keeps its own name.
                dataFilePath = DumpZipStreamToFile(zip, TranslateForm._n("data.csv"), Path.GetFileNameWithoutExtension(ipDataFilePath) + ".csv");
                metaFilePath = DumpZipStreamToFile(zip, TranslateForm._n("metadata.xml"), null);
                // A null path means the archive has no data.csv entry.
                if (string.IsNullOrEmpty(dataFilePath))
                {
                    CSYS.DisplayMessage(_("Import Error"), _("The selected ioGAS file may be corrupted."));
                    CSYS.Cancel();
                }

                // On no template, create one
                string ipTemplateFilePath = fileEditTemplate.CurrentValue().Trim();
                // With no template, a wizard writes one beside the ioGAS file with the same base
                // name, e.g. survey.iogas gives survey.i3. The new path is then stored in the
                // control and on disk so later runs reuse it.
                if (string.IsNullOrEmpty(ipTemplateFilePath))
                {
                    ipTemplateFilePath = Path.Combine(Path.GetDirectoryName(ipDataFilePath), Path.GetFileNameWithoutExtension(ipDataFilePath) + ".i3");
                    if (functionType == ImportFunctionTypes.Geochem)
                        CGUI.ImportChemWizard(dataFilePath, ipTemplateFilePath, 1);
                    else if (functionType == ImportFunctionTypes.Drillhole || functionType == ImportFunctionTypes.TfA)
                    {
                        using (CDH cdh = CDH.Current())
                        {
                            if (cdh == null)
                            {
                                CSYS.DisplayMessage(_("Import Error"), _("No drillhole project found."));
                                CSYS.Cancel();
                            }
                            else
                            {
                                // The drillhole wizard gets a depth starting at 100 by reference
                                // and the still empty table name, which is also passed later as
                                // DHIMPASC TABLE.
                                int nDatumDepth = 100;
                                CGUI.ImportDrillWizard(dataFilePath, ipTemplateFilePath, strTableName, 0, ref nDatumDepth, cdh.GetREG());
                            }
                        }
                    }
                    else
                    {
                        // Any kind that is not geochem, drillhole or TfA is forced to Generic
                        // here, so the generic import branch below is taken.
                        functionType = ImportFunctionTypes.Generic;
                        CGUI.iImportAsciiWizard(dataFilePath, ipTemplateFilePath);
                    }

                    fileEditTemplate.SetCurrentValue(ipTemplateFilePath);
                    ini.SyncDiskToMatchCurrentControls();
                }

                if (functionType == ImportFunctionTypes.Geochem)
                {
                    // handle check for current database and channel count here as this is easier than calling in GX
                    if (CSYS.iInteractive() == 1)
                    {
                        // Answering no (0) to the current database, or having none, runs
                        // chcreate.gx with CREATE/CHANNELS set to 200. A current database under
                        // 100 channels can be grown after confirmation and is then reloaded by
                        // name.
                        if (CEDB.iHaveCurrent() == 1)
                        {
                            if (CSYS.iDisplayQuestion(_("Import Database"), _("Import data into the current database ?")) == 0)
                            {
                                // We need a non-zero channels
                                CSYS.SetInt(TranslateForm._n("CREATE"), TranslateForm._n("CHANNELS"), 200);
                                // A nonzero return from chcreate.gx cancels the import.
                                if (CSYS.iRunGX(TranslateForm._n("chcreate.gx")) != 0)
                                {
                                    CSYS.Cancel();
                                }
                            }
                            // We need at least 100 chans
                            else if (!haveEnoughChannelsForImport(100))
                            {
                                // Get the databse
                                string dbName = string.Empty;
                                Ixritra.Desktop.GXNet.CEDB.Current().IGetName(ref dbName);

                                // Answer 0 cancels; any other answer runs the grow command on the
                                // current database.
                                int answer = CSYS.iDisplayQuestion(_("Import Database"), _("Current database contains less than 100 channels. Database requires at least 100 channels for 3D IP data import to work. Do you want to grow database channels?"));
                                if (answer == 0)
                                    CSYS.Cancel();

                                // Perform grow on current database
                                CSYS.DoCommand(TranslateForm._n("[ID] ID_FILE_GROW"));

                                // We need something to hang our reloaded database hat on...
                                Ixritra.Desktop.GXNet.CEDB.Load(dbName);
                            }
                        }
                        else
                        {
                            CSYS.SetInt(TranslateForm._n("CREATE"), TranslateForm._n("CHANNELS"), 200);
                            if (CSYS.iRunGX(TranslateForm._n("chcreate.gx")) != 0)
                            {
                                CSYS.Cancel();
                            }
                        }
                    }

                    // Recheck here if we have enough chans afterr
                    if (!haveEnoughChannelsForImport(100))
                    {
                        // Also covers batch runs, which skip the interactive block and must
                        // already have a database with at least 100 channels.
                        CSYS.DisplayMessage(_("Import Database"), _("Database requires at least 100 channels for 3D IP data import to work."));
                        CSYS.Cancel();
                    }

                    // Read again because the database may have been created or reloaded above; the
                    // name goes to CHCREATE NAME.
                    if (CEDB.iHaveCurrent() == 1)
                    {
                        ipEdb = CEDB.CurrentIfExists();
                        ipEdb.IGetName(ref name);
                    }

                    // Interactive mode is turned off so chimplab.gx runs with the values set here
                    // instead of prompting; this method does not turn it back on.
                    CSYS.SetInteractive(0);
                    CSYS.SetString("CHCREATE", "NAME", name);
                    // The current CHIMPLAB values and CHGETATT FILE are saved first, so the user's
                    // own settings for those GXs can be put back after the run.
                    Dictionary<string, string> ipImportGasParams = new Dictionary<string, string>();
                    string paramValue = string.Empty;
                    foreach(string param in new string[] { "SOURCE", "FILE", "TEMPLATE", "LAB_ID", "ASSAYMETHOD", "WEIGHT", "CONVNEG" })
                    {
                        CSYS.GtString("CHIMPLAB", param, ref paramValue);
                        ipImportGasParams[param] = paramValue;
                    }

                    // paramValue is reused here after the loop has already copied each CHIMPLAB
                    // value into the dictionary, so it now holds only the CHGETATT file.
                    CSYS.GtString("CHGETATT", "FILE", ref paramValue);

                    CSYS.SetString("CHIMPLAB", "SOURCE", "ASCII file");
                    CSYS.SetString("CHIMPLAB", "FILE", dataFilePath);
                    CSYS.SetString("CHIMPLAB", "TEMPLATE", ipTemplateFilePath);
                    CSYS.SetString("CHIMPLAB", "LAB_ID", editLabId.strGetValue());
                    CSYS.SetString("CHIMPLAB", "ASSAYMETHOD", editAssay.strGetValue());
                    CSYS.SetString("CHIMPLAB", "WEIGHT", editWeight.strGetValue());
                    CSYS.SetString("CHGETATT", "FILE", fileEditAttribute.CurrentValue());
                    // The radio value is inverted: choice 0 sends "1" and any other choice sends
                    // "0", so the default of 1 sends "0".
                    CSYS.SetString("CHIMPLAB", "CONVNEG", dualRadioNegatives.CurrentValue() == 0 ? "1" : "0");

                    int ret = CSYS.iRunGX(TranslateForm._n("chimplab.gx"));

                    // The saved settings are restored before ret is checked, so they come back
                    // whether the GX succeeds or fails.
                    CSYS.SetString("CHGETATT", "FILE", paramValue);
                    foreach (string key in ipImportGasParams.Keys)
                        CSYS.SetString("CHIMPLAB", key, ipImportGasParams[key]);

                    // On failure the current database is unlocked, if there is one, before
                    // cancelling.
                    if (ret != 0)
                    {
                        ipEdb = CEDB.CurrentIfExists();
                        if (ipEdb != null)
                            ipEdb.UnLock();
                        CSYS.Cancel();
                    }
                }
                else if (functionType == ImportFunctionTypes.Drillhole || functionType == ImportFunctionTypes.TfA)
                {
                    // Same pattern as geochem: interactive off, save FILE, TEMPLATE and TABLE,
                    // override them, run dhimpasc.gx, then restore them. OVERWRITETEMPDATA is set
                    // to 1 and is not restored.
                    CSYS.SetInteractive(0);
                    Dictionary<string, string> ipImportAscParams = new Dictionary<string, string>();
                    string paramValue = string.Empty;
                    foreach (string param in new string[] { "FILE", "TEMPLATE", "TABLE" })
                    {
                        CSYS.GtString("DHIMPASC", param, ref paramValue);
                        ipImportAscParams[param] = paramValue;
                    }

                    CSYS.SetString("DHIMPASC", "FILE", dataFilePath);
                    CSYS.SetString("DHIMPASC", "TEMPLATE", ipTemplateFilePath);
                    CSYS.SetString("DHIMPASC", "TABLE", strTableName);
                    CSYS.SetInt("DHIMPORT", "OVERWRITETEMPDATA", 1);

                    int ret = CSYS.iRunGX(TranslateForm._n("dhimpasc.gx"));
                    foreach (string key in ipImportAscParams.Keys)
                        CSYS.SetString("DHIMPASC", key, ipImportAscParams[key]);

                    if (ret != 0)
                    {
                        ipEdb = CEDB.CurrentIfExists();
                        if (ipEdb != null)
                            ipEdb.UnLock();
                        CSYS.Cancel();
                    }
                }
                else
                {
                    // Follows the geochem checks, but creates a new database through the NewGDB
                    // entry point instead of chcreate.gx.
                    if (CSYS.iInteractive() == 1)
                    {
                        if (CEDB.iHaveCurrent() == 1)
                        {
                            if (CSYS.iDisplayQuestion(_("Import Database"), _("Import data into the current database ?")) == 0)
                            {
                                // We need a non-zero channels
                                CSYS.SetInt(TranslateForm._n("CREATE"), TranslateForm._n("CHANNELS"), 200);
                                if (CSYS.iRunGX(TranslateForm._n("selrivan.dll(Ixritra.GX.NewGDB.NewGDB;Run)")) != 0)
                                {
                                    CSYS.Cancel();
                                }
                            }
                            // we need at least 100 chans
                            else if (!haveEnoughChannelsForImport(100))
                            {
                                // Get the databse
                                string dbName = string.Empty;
                                Ixritra.Desktop.GXNet.CEDB.Current().IGetName(ref dbName);

                                int ret = CSYS.iDisplayQuestion(_("Import Database"), _("Current database contains less than 100 channels. Database requires at least 100 channels for data import to work. Do you want to grow database channels?"));
                                if (ret == 0)
                                    CSYS.Cancel();

                                // Perform grow on current database
                                CSYS.DoCommand(TranslateForm._n("[ID] ID_FILE_GROW"));

                                // We need something to hang our reloaded database hat on...
                                Ixritra.Desktop.GXNet.CEDB.Load(dbName);
                            }
                        }
                        else
                        {
                            CSYS.SetInt(TranslateForm._n("CREATE"), TranslateForm._n("CHANNELS"), 200);
                            if (CSYS.iRunGX(TranslateForm._n("selrivan.dll(Ixritra.GX.NewGDB.NewGDB;Run)")) != 0)
                            {
                                CSYS.Cancel();
                            }
                        }
                    }

                    // Recheck here if we have enough chans afterr
                    if (!haveEnoughChannelsForImport(100))
                    {
                        CSYS.DisplayMessage(_("Import Database"), _("Database requires at least 100 channels for data import to work."));
                        CSYS.Cancel();
                    }

                    if (CEDB.iHaveCurrent() == 1)
                    {
                        ipEdb = CEDB.CurrentIfExists();
                    }

                    // The database is locked only for the engine import, and the finally unlocks
                    // it even if the import throws.
                    CDB db = ipEdb.Lock();
                    try
                    {
                        CDU.ImportIoGAS(db, dataFilePath, ipTemplateFilePath);
                    }
                    finally
                    {
                        ipEdb.UnLock();
                    }
                    // LoadAllChans and DelLine0 run after the unlock, on the edit database rather
                    // than the locked handle.
                    ipEdb.LoadAllChans();
                    ipEdb.DelLine0();
                }

            }
            catch (Exception eX)
            {
                // A run started in batch mode passes the failure or cancel on to Execute, which
                // reports it to the host.
                if (bBatch)
                    throw;

                // Interactive errors are shown in a message box, the error state is cleared, and
                // DialogResult None keeps the form from closing.
                if (!string.IsNullOrEmpty(eX.Message))
                {
                    MessageBox.Show(eX.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
            finally
            {
                // Runs on success, failure and cancel, so the temp CSV and XML are removed
                // whenever they were extracted.
                if (stream != null)
                    stream.Close();

                // Clean up the dump if it was successfull
                if (!string.IsNullOrEmpty(dataFilePath))
                    File.Delete(dataFilePath);
                if (!string.IsNullOrEmpty(metaFilePath))
                    File.Delete(metaFilePath);
            }
        }

        /// <summary>
        /// A failed validation sets DialogResult None so the dialog stays open. Otherwise the
        /// trimmed lab ID and assay method are added to their list files when iFindItem returns -1,
        /// and the settings are written to disk.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    CLST lst = CLST.Create(128);
                    lst.LoadFile(TranslateForm._n("ch_lab_id"));
                    string strItem = editLabId.strGetValue().Trim();
                    int itemIndex = lst.iFindItem(0, strItem);
                    if (itemIndex == -1)
                    {
                        lst.AddItem(strItem, strItem);
                        lst.SaveFile(TranslateForm._n("ch_lab_id"));
                    }

                    lst = CLST.Create(128);
                    lst.LoadFile(TranslateForm._n("ch_assay_method"));
                    strItem = editAssay.strGetValue().Trim();
                    itemIndex = lst.iFindItem(0, strItem);
                    if (itemIndex == -1)
                    {
                        lst.AddItem(strItem, strItem);
                        lst.SaveFile(TranslateForm._n("ch_assay_method"));
                    }

                    // Then, we need to resync current options to the disk
                    ini.SyncDiskToMatchCurrentControls();
                }
            }
            catch (Exception eX)
            {
                // Exceptions containing a message return an error, otherwise it is a cancel
                if (eX.Message.Length > 0)
                {
                    MessageBox.Show(eX.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Runs listedit.gx on the ch_lab_id list with the current value. On a 0 return the chosen
        /// entry goes back into the combo, and only the lab ID list is reloaded (option 1).
        /// </summary>
        private void btnBrowseLab_Click(object sender, EventArgs e)
        {
            string currentItem = editLabId.strGetValue().Trim();

            CSYS.SetString("LISTEDIT", "TITLE", _("Edit the LAB ID list"));
            CSYS.SetString("LISTEDIT", "PROMPT", _("LAB ID name"));
            CSYS.SetString("LISTEDIT", "LIST", TranslateForm._n("ch_lab_id"));
            CSYS.SetString("LISTEDIT", "SETTING", currentItem);

            if (CSYS.iRunGX(TranslateForm._n("listedit.gx")) == 0)
            {
                CSYS.GtString("LISTEDIT", "SETTING", ref currentItem);
                editLabId.SetCurrentValue(currentItem);
                LoadListFiles(1);
            }
        }

        /// <summary>
        /// Same flow as btnBrowseLab_Click for the ch_assay_method list, reloading only the assay
        /// list (option 2).
        /// </summary>
        private void btnBrowseAssay_Click(object sender, EventArgs e)
        {
            string currentItem = editAssay.strGetValue().Trim();

            CSYS.SetString("LISTEDIT", "TITLE", _("Edit the technique names"));
            CSYS.SetString("LISTEDIT", "PROMPT", _("Technique name"));
            CSYS.SetString("LISTEDIT", "LIST", TranslateForm._n("ch_assay_method"));
            CSYS.SetString("LISTEDIT", "SETTING", currentItem);

            if (CSYS.iRunGX(TranslateForm._n("listedit.gx")) == 0)
            {
                CSYS.GtString("LISTEDIT", "SETTING", ref currentItem);
                editAssay.SetCurrentValue(currentItem);
                LoadListFiles(2);
            }
        }

        /// <summary>
        /// option is a bit mask: 1 reloads lab IDs, 2 reloads assay methods, and the default 3
        /// reloads both. Each list is sorted before it fills its combo box.
        /// </summary>
        private void LoadListFiles(int option = 3)
        {
            if ((option & 1) != 0)
            {
                CLST lstLabId = CLST.Create(128);
                lstLabId.LoadFile(TranslateForm._n("ch_lab_id"));
                lstLabId.Sort(0, 0);
                editLabId.Init(lstLabId, 0);
            }

            if ((option & 2) != 0)
            {
                CLST lstAssay = CLST.Create(128);
                lstAssay.LoadFile(TranslateForm._n("ch_assay_method"));
                lstAssay.Sort(0,0);
                editAssay.Init(lstAssay, 0);
            }
        }

        /// <summary>
        /// A newly browsed ioGAS file clears the template, so RunImportGx runs a wizard for it
        /// instead of reusing the previous file's template.
        /// </summary>
        private void fileEditIoGas_Browsed(object sender, System.EventArgs e)
        {
            fileEditTemplate.SetFilePath(string.Empty);
        }

        /// <summary>
        /// Builds the controls and handlers and binds the INI parameters, with CONVNEG defaulting
        /// to 1. The IOGAS group set here is replaced in InitializeForm for geochem, drillhole and
        /// TfA runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportIoGAS));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            dualRadioNegatives = new Ixritra.GX.Controls.DualChoiceRadioControl();
            fileEditIoGas = new Ixritra.GX.Controls.FileEditControl();
            fileEditTemplate = new Ixritra.GX.Controls.FileEditControl();
            editLabId = new Ixritra.GX.Controls.ComboBoxControl();
            editAssay = new Ixritra.GX.Controls.ComboBoxControl();
            editWeight = new Ixritra.GX.Controls.EditStringControl();
            fileEditAttribute = new Ixritra.GX.Controls.FileEditControl();
            m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            btnBrowseAssay = new Ixritra.GX.Controls.ButtonControl();
            m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            btnBrowseLab = new Ixritra.GX.Controls.ButtonControl();
            m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            labelControl1 = new Ixritra.GX.Controls.LabelControl();
            ini = new Ixritra.GX.Controls.INI(components);
            labelControl2 = new Ixritra.GX.Controls.LabelControl();
            labelLabId = new Ixritra.GX.Controls.LabelControl();
            labelAssay = new Ixritra.GX.Controls.LabelControl();
            labelWeight = new Ixritra.GX.Controls.LabelControl();
            labelChannel = new Ixritra.GX.Controls.LabelControl();
            labelConvert = new Ixritra.GX.Controls.LabelControl();
            m_panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // dualRadioNegatives
            // 
            resources.ApplyResources(dualRadioNegatives, "dualRadioNegatives");
            dualRadioNegatives.DefaultValue = 1;
            dualRadioNegatives.EqualColumnWidths = true;
            dualRadioNegatives.ErrorProviderBuddy = null;
            dualRadioNegatives.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
            dualRadioNegatives.Name = "dualRadioNegatives";
            dualRadioNegatives.ReadOnly = false;
            dualRadioNegatives.RealMaximumSize = new System.Drawing.Size(0, 0);
            dualRadioNegatives.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // fileEditIoGas
            // 
            resources.ApplyResources(fileEditIoGas, "fileEditIoGas");
            fileEditIoGas.BrowseListItems = null;
            fileEditIoGas.ErrorProviderBuddy = null;
            fileEditIoGas.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.IOGAS };
            fileEditIoGas.Name = "fileEditIoGas";
            fileEditIoGas.RequiredFileExtension = "";
            fileEditIoGas.Browsed += new System.EventHandler(fileEditIoGas_Browsed);
            // 
            // fileEditTemplate
            // 
            resources.ApplyResources(fileEditTemplate, "fileEditTemplate");
            fileEditTemplate.BrowseListItems = null;
            fileEditTemplate.ErrorProviderBuddy = null;
            fileEditTemplate.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.I3 };
            fileEditTemplate.Name = "fileEditTemplate";
            fileEditTemplate.Required = false;
            fileEditTemplate.RequiredFileExtension = "";
            // 
            // editLabId
            // 
            editLabId.DataSource = null;
            editLabId.DefaultValue = "";
            editLabId.ErrorProviderBuddy = null;
            resources.ApplyResources(editLabId, "editLabId");
            editLabId.Force = false;
            editLabId.Name = "editLabId";
            editLabId.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // editAssay
            // 
            editAssay.DataSource = null;
            editAssay.DefaultValue = "";
            editAssay.ErrorProviderBuddy = null;
            resources.ApplyResources(editAssay, "editAssay");
            editAssay.Force = false;
            editAssay.Name = "editAssay";
            editAssay.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // editWeight
            // 
            editWeight.DefaultValue = "";
            editWeight.ErrorProviderBuddy = null;
            resources.ApplyResources(editWeight, "editWeight");
            editWeight.Name = "editWeight";
            editWeight.Required = false;
            editWeight.UsePasswordChars = false;
            // 
            // fileEditAttribute
            // 
            resources.ApplyResources(fileEditAttribute, "fileEditAttribute");
            fileEditAttribute.BrowseListItems = null;
            fileEditAttribute.ErrorProviderBuddy = null;
            fileEditAttribute.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.CSV };
            fileEditAttribute.Name = "fileEditAttribute";
            fileEditAttribute.Required = false;
            fileEditAttribute.RequiredFileExtension = "";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(m_panelButtons, "m_panelButtons");
            m_panelButtons.Controls.Add(btnBrowseAssay);
            m_panelButtons.Controls.Add(m_btnOK);
            m_panelButtons.Controls.Add(btnBrowseLab);
            m_panelButtons.Controls.Add(m_btnCancel);
            m_panelButtons.Name = "m_panelButtons";
            // 
            // btnBrowseAssay
            // 
            btnBrowseAssay.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(btnBrowseAssay, "btnBrowseAssay");
            btnBrowseAssay.Name = "btnBrowseAssay";
            btnBrowseAssay.RealMaximumSize = new System.Drawing.Size(0, 0);
            btnBrowseAssay.RealMinimumSize = new System.Drawing.Size(21, 21);
            btnBrowseAssay.UseCompatibleTextRendering = true;
            btnBrowseAssay.UseVisualStyleBackColor = true;
            btnBrowseAssay.Click += new System.EventHandler(btnBrowseAssay_Click);
            // 
            // m_btnOK
            // 
            resources.ApplyResources(m_btnOK, "m_btnOK");
            m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_btnOK.Name = "m_btnOK";
            m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnOK.UseVisualStyleBackColor = true;
            m_btnOK.Click += new System.EventHandler(m_btnOK_Click);
            // 
            // btnBrowseLab
            // 
            btnBrowseLab.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(btnBrowseLab, "btnBrowseLab");
            btnBrowseLab.Name = "btnBrowseLab";
            btnBrowseLab.RealMaximumSize = new System.Drawing.Size(0, 0);
            btnBrowseLab.RealMinimumSize = new System.Drawing.Size(21, 21);
            btnBrowseLab.UseCompatibleTextRendering = true;
            btnBrowseLab.UseVisualStyleBackColor = true;
            btnBrowseLab.Click += new System.EventHandler(btnBrowseLab_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(m_btnCancel, "m_btnCancel");
            m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            labelControl1.BuddyControl = fileEditIoGas;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            ini.ContainerControl = this;
            ini.GroupName = "IOGAS";
            ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = dualRadioNegatives;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "CONVNEG";
            ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] { intParameter1 };
            ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = fileEditIoGas;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILE";
            stringParameter2.BuddyControl = fileEditTemplate;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "TEMPLATE";
            stringParameter3.BuddyControl = editLabId;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "LAB_ID";
            stringParameter4.BuddyControl = editAssay;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "ASSAYMETHOD";
            stringParameter5.BuddyControl = editWeight;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "WEIGHT";
            stringParameter6.BuddyControl = fileEditAttribute;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "ATTR_FILE";
            ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] { stringParameter1, stringParameter2, stringParameter3, stringParameter4, stringParameter5, stringParameter6 };
            // 
            // labelControl2
            // 
            labelControl2.BuddyControl = fileEditTemplate;
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // labelLabId
            // 
            labelLabId.BuddyControl = editLabId;
            resources.ApplyResources(labelLabId, "labelLabId");
            labelLabId.Name = "labelLabId";
            // 
            // labelAssay
            // 
            labelAssay.BuddyControl = editAssay;
            resources.ApplyResources(labelAssay, "labelAssay");
            labelAssay.Name = "labelAssay";
            // 
            // labelWeight
            // 
            labelWeight.BuddyControl = editWeight;
            resources.ApplyResources(labelWeight, "labelWeight");
            labelWeight.Name = "labelWeight";
            // 
            // labelChannel
            // 
            labelChannel.BuddyControl = fileEditAttribute;
            resources.ApplyResources(labelChannel, "labelChannel");
            labelChannel.Name = "labelChannel";
            // 
            // labelConvert
            // 
            resources.ApplyResources(labelConvert, "labelConvert");
            labelConvert.Name = "labelConvert";
            // 
            // ImportIoGAS
            // 
            AcceptButton = m_btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = m_btnCancel;
            Controls.Add(editAssay);
            Controls.Add(editLabId);
            Controls.Add(dualRadioNegatives);
            Controls.Add(fileEditAttribute);
            Controls.Add(labelConvert);
            Controls.Add(labelChannel);
            Controls.Add(editWeight);
            Controls.Add(labelWeight);
            Controls.Add(labelAssay);
            Controls.Add(labelLabId);
            Controls.Add(fileEditTemplate);
            Controls.Add(labelControl2);
            Controls.Add(fileEditIoGas);
            Controls.Add(labelControl1);
            Controls.Add(m_panelButtons);
            HelpTopicID = "selrivan.ixritra_gx_importiogas";
            Name = "ImportIoGAS";
            m_panelButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
