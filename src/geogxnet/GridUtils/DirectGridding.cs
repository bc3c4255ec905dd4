/*
 * Grids one data channel of the current database straight onto a regular 2D grid and writes the
 * result to a grid file, from a dialog or from a script. InitializeForm locks the current
 * database, hands it to a GridGXUtils helper, fills the channel and method lists and restores
 * their saved values through the INI component. Run either shows the dialog or only restores saved
 * values in script mode, then calls Execute when the result is OK. Execute validates the dialog,
 * works out the grid origin and size from the cell size and XY range, and locks the X, Y and data
 * channels. It then grids into a pager, can turn zeros into dummies for the point method, writes
 * the image file and, outside scripts, adds it to the project. XYRange and XYZRange hold
 * coordinate bounds with high and low starting values, and XYRange can turn a range into an
 * aligned origin and node count.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Properties;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// Direct Gridding Form
    /// </summary>
    [Translation(
        "core",
        "GX/Grid")]
    public class DirectGridding : BaseForm
    {
        /// <summary>
        /// A C-handle to the current open EDB (if non-zero)
        /// </summary>
        protected CEDB hEDB = null;

        /// <summary>
        /// A C-handle to the current inner database within the EDB (if non-zero)
        /// </summary>
        protected CDB hDB = null;

        // Instantiate the Grid gx utility class
        private GridGXUtils gridGXUtils;

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private LabelControl labelControlChannel;
        private ComboBoxControl comboBoxControlChannel;
        private LabelControl labelControlGrid;
        private FileEditControl fileEditControlGrid;
        private LabelControl labelControlMethod;
        private ComboBoxControl comboBoxControlMethod;
        private LabelControl labelControlCellSize;
        private EditRealControl editRealControlCellSize;
        /// <summary>
        /// Saves and restores control values under the group DIRECT_GRIDDING: RefreshControl and
        /// RefreshControls load saved values, and SyncDiskToMatchCurrentControls writes them back
        /// when OK is pressed.
        /// </summary>
        private INI ini;
        /// <summary>
        /// Enabled only while the method list holds the point method; see InitializeForm and
        /// comboBoxControlMethod_SelectedValueChanged.
        /// </summary>
        private CheckBoxControl checkBoxDummyZeros;

        public DirectGridding()
        {
            InitializeComponent();
        }

        /// <param name="pGeo"></param>
        public DirectGridding(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Called before the disposing check, so the database handles are released on both
            // dispose paths, not only when disposing is true.
            CleanUpDBResources();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Releases any held C-handles.
        /// </summary>
        private void CleanUpDBResources()
        {
            // Acts only when both handles exist. If the EDB lock taken in InitializeForm is still
            // held, unlocking it is the whole cleanup and hDB keeps its reference; hDB is disposed
            // directly only when the EDB is no longer locked.
            if (hEDB != null && hDB != null)
            {
                if (hEDB.iIsLocked() == 1)
                {
                    hEDB.UnLock();
                    return;
                }
                hDB.Dispose();
                hDB = null;
            }
        }

        /// <summary>
        /// Handles additional initialization on the form that cannot be done at design-time, or until
        /// the input parameters of the application are determined
        /// </summary>
        protected override void InitializeForm()
        {
            // Form growth is turned on for the whole of initialization and ended at the last step,
            // so translated text and filled lists can widen the controls.
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // The database lock taken here is held for the life of the form and is released in
            // CleanUpDBResources.
            hEDB = CEDB.Current();
            hDB = hEDB.Lock();

            gridGXUtils = new GridGXUtils(hDB, GridDimension.GRID);

            gridGXUtils.PopulateDataComboBox(comboBoxControlChannel);
            // Each list is filled before its saved INI value is restored, so the restored value
            // has items to match.
            ini.RefreshControl(comboBoxControlChannel);

            gridGXUtils.PopulateDirectGriddingDataValue(comboBoxControlMethod);
            ini.RefreshControl(comboBoxControlMethod);

            // The method combo value is compared as text with the integer of DataValue.POINT, the
            // same test the method change handler uses.
            checkBoxDummyZeros.Enabled = comboBoxControlMethod.strGetValue().Equals(((int)DataValue.POINT).ToString());

            EnableDisableButtonsBasedOnDataChannel();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Shows the calculator button on the cell size field only when the helper reports a
        /// non-empty data channel name; no other control changes.
        /// </summary>
        private void EnableDisableButtonsBasedOnDataChannel()
        {
            string dataChannelName = gridGXUtils.GetDataChannelName();
            bool b = dataChannelName.Length > 0;
            editRealControlCellSize.BitmapButton = b;
        }

        /// <summary>
        /// Called when the user is finished modifying the dialog and the values need to be validated.
        /// Returns true when dialog is valid, false when it is invalid.  If error, sets strINIError
        /// to an appropriate error message for inclusion into the GX's .err file.
        /// </summary>
        /// <param name="strINIError">String containing appropriate error message when dialog is invalid.</param>
        /// <param name="bUseErrorProvider">If true, errors will generate visible feedback through the 
        /// ErrorProvider.</param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Adds no checks of its own, so the result and strINIError come from the base
            // validation alone.
            bool bValid = true;

            // Call intersted in error state (base.bValidateDialog(...) of base.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// Run the script.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that, in script mode, restoring the controls leads straight into
            // Execute.
            DialogResult eRet = DialogResult.OK;

            try
            {
                InitializeForm();

                // If the script is being invoked in interactive mode, show the dialog modally
                // Otherwise, restore the form's values and invoke the user's script directly
                if (CSYS.iInteractive() != 0)
                {
                    eRet = ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException eAP)
            {
                // An ApplicationException with an empty message is a quiet cancel: eRet becomes
                // Cancel and Execute is skipped. Any other message aborts with that text.
                if (eAP.Message.Length > 0)
                    CSYS.Abort(eAP.Message);
                else
                    eRet = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                // Other exceptions are wrapped by CreateGXFailureMessage before aborting.
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            // If the user hit the OK button, run the users script.  Note, we still may not execute 
            // anything if the form is invalid (which also calls abort)
            if (eRet == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    // Exceptions with an empty message are dropped without an abort.
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Execute the users script.
        /// </summary>
        /// <exception cref="System.ApplicationException">
        /// If script could not be executed successfully (e.g., missing argument, error condition, etc.)
        /// then a ApplicationException should be thrown to terminate the script.
        /// </exception>
        private void Execute()
        {
            string strINIError = string.Empty;

            if (!bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }

            int method;

            // A method value that does not parse as an integer falls back to DataValue.NONE.
            if (!int.TryParse(comboBoxControlMethod.strGetValue(), out method))
            {
                method = (int)(DataValue.NONE);
            }

            string channel = comboBoxControlChannel.strGetValue();
            double cellSize = editRealControlCellSize.dGetValue();
            string gridFileName = fileEditControlGrid.strFilePath();
            // The stripped copy is used only for the file system checks and deletion. The full
            // name with its qualifiers goes to CIMG.CreateNewFile and CPROJ.iAddDocument.
            string grdStripped = gridFileName;
            FileUtil.strStripQualifiers(ref grdStripped);

            XYRange range = gridGXUtils.GetXYRange();
            // A count of zero means no points were found, so there is nothing to grid.
            if (range.Count == 0)
            {
                CSYS.Abort(_("Unable to determine the XY range of the data."));
            }

            // -1e+32 is the dummy value and the default of both the cell size control and its INI
            // parameter, meaning no size was entered, so the helper's default cell size is used.
            if (cellSize == -1e+32)
                cellSize = gridGXUtils.DefaultCellSizeXY();

            int nx;
            int ny;
            double dMinX;
            double dMinY;
            gridGXUtils.GetDimensions2D(cellSize, out nx, out ny, out dMinX, out dMinY);

            // The symbols start at -1 so that the finally block unlocks only channels that were
            // found.
            int ixSymb = -1;
            int iySymb = -1;
            int idSymb = -1;
            CPG out_pg = null;

            CIMG eExportImg = null;
            CPGEXP hPGEXP = null;

            CIPJ ipj = null;

            try
            {
                CSYS.Progress(1);
                CSYS.ProgName(_("2D Direct gridding"), 2);

                // Overwrites the hDB field with the handle the helper holds, and
                // CleanUpDBResources later works on this value.
                hDB = gridGXUtils.GetDatabaseHandle();

                ixSymb = hDB.GetXYZChanSymb(0);
                if (ixSymb == -1)
                {
                    CSYS.Abort(_("The current X channel was not found in the current database."));
                }
                // Each channel is locked as soon as it is found, and each lock is matched by an
                // UnLockSymb in the finally block.
                hDB.LockSymb(ixSymb, 0, -1);

                iySymb = hDB.GetXYZChanSymb(1);
                if (iySymb == -1)
                {
                    CSYS.Abort(_("The current Y channel was not found in the current database."));
                }
                hDB.LockSymb(iySymb, 0, -1);

                string dataChannel = gridGXUtils.GetDataChannelName();
                idSymb = hDB.FindChan(dataChannel);
                if (idSymb == -1)
                {
                    string message = String.Format(_("The data channel {0} was not found in the current database."), dataChannel);
                    CSYS.Abort(message);
                }
                hDB.LockSymb(idSymb, 0, -1);

                // The projection is read from the X channel and later attached to the output
                // image.
                ipj = CIPJ.Create();
                hDB.GetIPJ(ixSymb, ipj);

                // The point method uses element type 3 and the others use 5. The image created
                // below makes the same choice, so the pager and the file agree.
                if (method == (int)DataValue.POINT)
                    out_pg = CPG.Create(ny, nx, 3);
                else
                    out_pg = CPG.Create(ny, nx, 5);

                CPGU.DirectGriddingDB(out_pg, dMinX, dMinY, cellSize, cellSize, 0.0, hDB,
                    ixSymb, iySymb, idSymb, method);

                // Any old file is removed before writing, so the File.Exists check before adding
                // to the project can only see the file this run wrote.
                if (File.Exists(grdStripped))
                    File.Delete(grdStripped);

                if (method == (int)DataValue.POINT)
                {
                    //Create an expression to change pager values of zero
                    //to -1e32 (dummy) 
                    if (checkBoxDummyZeros.Checked)
                    {
                        // Both PagerA and Result are bound to the same out_pg, so the formula
                        // rewrites the grid in place, turning each zero into Dummy and keeping
                        // other values.
                        hPGEXP = CPGEXP.Create();
                        hPGEXP.AddPager(out_pg, TranslateForm._n("PagerA"));
                        hPGEXP.AddPager(out_pg, TranslateForm._n("Result"));
                        hPGEXP.DoFormula(TranslateForm._n("Result = PagerA != 0 ? PagerA : Dummy;"), 1024);
                    }
                }

                if (method == (int)DataValue.POINT)
                    eExportImg = CIMG.CreateNewFile(3, 1, nx, ny, gridFileName);
                else
                    eExportImg = CIMG.CreateNewFile(5, 1, nx, ny, gridFileName);

                eExportImg.SetPG(out_pg);
                eExportImg.SetIPJ(ipj);
                eExportImg.SetInfo(cellSize, cellSize, dMinX, dMinY, 0);
                // Set to null after disposing so the finally block does not dispose it a second
                // time.
                eExportImg.Dispose();
                eExportImg = null;

                // The grid is added to the project only outside scripts and only if the file now
                // exists.
                if (CSYS.iScript() == 0)
                {
                    // ...only add to project if success
                    if (File.Exists(grdStripped))
                        CPROJ.iAddDocument(gridFileName, TranslateForm._n("Grid"), 1);
                }
            }
            finally
            {
                // Runs on every exit from the try block, including exceptions: it resets progress,
                // unlocks each locked channel and disposes the native objects that were created.
                CSYS.Progress(0);

                if (ixSymb != -1)
                {
                    hDB.UnLockSymb(ixSymb);
                }
                if (iySymb != -1)
                {
                    hDB.UnLockSymb(iySymb);
                }
                if (idSymb != -1)
                {
                    hDB.UnLockSymb(idSymb);
                }

                if (out_pg != null)
                    out_pg.Dispose();
                if (ipj != null)
                    ipj.Dispose();
                if (eExportImg != null)
                    eExportImg.Dispose();
                if (hPGEXP != null)
                    hPGEXP.Dispose();
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // An invalid dialog sets DialogResult to None, which keeps the form open despite
                // the button's OK result.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                // Saved values are written only after validation passes. The button's DialogResult
                // of OK then closes the form.
                ini.SyncDiskToMatchCurrentControls();
                return;
            }
            catch (Exception exception)
            {
                if (exception.Message.Length > 0)
                {
                    MessageBox.Show(exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // After showing the message, the pending error is cleared and the form stays open,
                // so the user can correct the input.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
                return;
            }
        }

        private void editRealControlCellSize_BtnClick(object sender, EventArgs e)
        {
            // The calculator button fills in the helper's default cell size.
            editRealControlCellSize.SetValue(gridGXUtils.DefaultCellSizeXY());
        }

        private void comboBoxControlMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            checkBoxDummyZeros.Enabled = comboBoxControlMethod.strGetValue().Equals(((int)DataValue.POINT).ToString());
        }

        private void comboBoxControlChannel_SelectedValueChanged(object sender, EventArgs e)
        {
            string outFile = fileEditControlGrid.strFilePath();
            // Generates the output name for the current channel before and after changing Data, so
            // that the path on screen can be told apart from a name the user typed.
            string currentGeneratedOutputFile = gridGXUtils.GenerateOutputFileName();

            gridGXUtils.Data = comboBoxControlChannel.strGetName();
            string newGeneratedOutputFile = gridGXUtils.GenerateOutputFileName();

            if (outFile.Length == 0 ||
                (currentGeneratedOutputFile.Length != 0 && System.IO.Path.GetFullPath(outFile).Equals(System.IO.Path.GetFullPath(currentGeneratedOutputFile))))
            {
                fileEditControlGrid.SetFilePath(newGeneratedOutputFile);
            }

            EnableDisableButtonsBasedOnDataChannel();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectGridding));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.checkBoxDummyZeros = new Ixritra.GX.Controls.CheckBoxControl();
            this.editRealControlCellSize = new Ixritra.GX.Controls.EditRealControl();
            this.fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelControlChannel = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMethod = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlGrid = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSize = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxDummyZeros
            // 
            resources.ApplyResources(this.checkBoxDummyZeros, "checkBoxDummyZeros");
            this.checkBoxDummyZeros.ErrorProviderBuddy = null;
            this.checkBoxDummyZeros.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.checkBoxDummyZeros.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxDummyZeros.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxDummyZeros.Name = "checkBoxDummyZeros";
            this.checkBoxDummyZeros.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxDummyZeros.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // editRealControlCellSize
            // 
            resources.ApplyResources(this.editRealControlCellSize, "editRealControlCellSize");
            this.editRealControlCellSize.BitmapButton = true;
            this.editRealControlCellSize.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSize.DefaultValue = -1E+32;
            this.editRealControlCellSize.ErrorProviderBuddy = null;
            this.editRealControlCellSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.editRealControlCellSize.MaximumLength = 32767;
            this.editRealControlCellSize.MaximumValue = -1E+32;
            this.editRealControlCellSize.MinimumValue = 0D;
            this.editRealControlCellSize.MinimumValueInclusive = false;
            this.editRealControlCellSize.Name = "editRealControlCellSize";
            this.editRealControlCellSize.Required = false;
            this.editRealControlCellSize.BtnClick += new System.EventHandler(this.editRealControlCellSize_BtnClick);
            // 
            // fileEditControlGrid
            // 
            resources.ApplyResources(this.fileEditControlGrid, "fileEditControlGrid");
            this.fileEditControlGrid.ErrorProviderBuddy = null;
            this.fileEditControlGrid.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
            this.fileEditControlGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.AllTypes};
            this.fileEditControlGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.fileEditControlGrid.Name = "fileEditControlGrid";
            // 
            // comboBoxControlChannel
            // 
            resources.ApplyResources(this.comboBoxControlChannel, "comboBoxControlChannel");
            this.comboBoxControlChannel.DataSource = null;
            this.comboBoxControlChannel.DefaultValue = "";
            this.comboBoxControlChannel.ErrorProviderBuddy = null;
            this.comboBoxControlChannel.Force = true;
            this.comboBoxControlChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.comboBoxControlChannel.Name = "comboBoxControlChannel";
            this.comboBoxControlChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlChannel.Required = true;
            this.comboBoxControlChannel.SelectedValueChanged += new System.EventHandler(this.comboBoxControlChannel_SelectedValueChanged);
            // 
            // comboBoxControlMethod
            // 
            resources.ApplyResources(this.comboBoxControlMethod, "comboBoxControlMethod");
            this.comboBoxControlMethod.DataSource = null;
            this.comboBoxControlMethod.DefaultValue = "";
            this.comboBoxControlMethod.ErrorProviderBuddy = null;
            this.comboBoxControlMethod.Force = true;
            this.comboBoxControlMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.comboBoxControlMethod.Name = "comboBoxControlMethod";
            this.comboBoxControlMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlMethod.Required = true;
            this.comboBoxControlMethod.SelectedValueChanged += new System.EventHandler(this.comboBoxControlMethod_SelectedValueChanged);
            // 
            // labelControlChannel
            // 
            this.labelControlChannel.BuddyControl = this.comboBoxControlChannel;
            resources.ApplyResources(this.labelControlChannel, "labelControlChannel");
            this.labelControlChannel.Name = "labelControlChannel";
            // 
            // labelControlMethod
            // 
            this.labelControlMethod.BuddyControl = this.comboBoxControlMethod;
            resources.ApplyResources(this.labelControlMethod, "labelControlMethod");
            this.labelControlMethod.Name = "labelControlMethod";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlGrid
            // 
            this.labelControlGrid.BuddyControl = this.fileEditControlGrid;
            resources.ApplyResources(this.labelControlGrid, "labelControlGrid");
            this.labelControlGrid.Name = "labelControlGrid";
            // 
            // labelControlCellSize
            // 
            this.labelControlCellSize.BuddyControl = this.editRealControlCellSize;
            resources.ApplyResources(this.labelControlCellSize, "labelControlCellSize");
            this.labelControlCellSize.Name = "labelControlCellSize";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DIRECT_GRIDDING";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.checkBoxDummyZeros;
            intParameter1.DefaultValue = ((int)(1));
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "DUMMY_ZEROS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            realParameter1.BuddyControl = this.editRealControlCellSize;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CELL_SIZE";
            realParameter2.BuddyControl = null;
            realParameter2.DefaultValue = 1D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "WEIGHT_POWER";
            realParameter3.BuddyControl = null;
            realParameter3.DefaultValue = 0D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "WEIGHT_SLOPE";
            realParameter4.BuddyControl = null;
            realParameter4.DefaultValue = -1E+32;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "SEARCH_RADIUS";
            realParameter5.BuddyControl = null;
            realParameter5.DefaultValue = -1E+32;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "BLANKING_DISTANCE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5};
            stringParameter1.BuddyControl = this.fileEditControlGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "GRID";
            stringParameter2.BuddyControl = this.comboBoxControlChannel;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "CHANNEL";
            stringParameter3.BuddyControl = this.comboBoxControlMethod;
            stringParameter3.DefaultValue = "mean value";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "GRID_VALUE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // DirectGridding
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.checkBoxDummyZeros);
            this.Controls.Add(this.labelControlMethod);
            this.Controls.Add(this.comboBoxControlMethod);
            this.Controls.Add(this.labelControlChannel);
            this.Controls.Add(this.comboBoxControlChannel);
            this.Controls.Add(this.editRealControlCellSize);
            this.Controls.Add(this.labelControlCellSize);
            this.Controls.Add(this.labelControlGrid);
            this.Controls.Add(this.fileEditControlGrid);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_GridUtils_DirectGridding";
            this.Name = "DirectGridding";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Bounds of X, Y and data values plus a point count. Init sets the minima to 1e+32 and the
    /// maxima to -9e+31, so any real value compared against them replaces them, and a Count of 0
    /// means no data.
    /// </summary>
    class XYRange
    {
        public double MinimumX { get; set; }
        public double MinimumY { get; set; }
        public double MaximumX { get; set; }
        public double MaximumY { get; set; }

        public double MinimumD { get; set; }
        public double MaximumD { get; set; }

        public int Count { get; set; }

        public XYRange()
        {
            Init();
        }

        public void Init()
        {
            MinimumX = 1e+32;
            MinimumY = 1e+32;
            MinimumD = 1e+32;

            MaximumX = -9e+31;
            MaximumY = -9e+31;
            MaximumD = -9e+31;

            Count = 0;
        }

        /// <summary>
        /// Rounds min to the nearest multiple of size, so the origin can lie up to half a cell
        /// above min, then counts the nodes from that origin to max, rounding to the nearest node
        /// and adding one. For example, with min 12.3, max 47.9 and size 5: 2.46 + 0.5 floors to 2,
        /// so newMin is 10, and 7.58 + 0.5 floors to 8, so n is 9 nodes covering 10 to 50. Expects
        /// a positive size.
        /// </summary>
        private void GetMinAndNValue(double min, double max, double size, out double newMin, out int n)
        {
            // min offset for grid
            newMin = size * Math.Floor(min / size + 0.5);
            n = (int)Math.Floor((max - newMin) / size + 0.5) + 1;
        }
        
        /// <summary>
        /// Calculates the minimum x and y values for a grid and the dimensions
        /// of the grid (number of rows and columns for a grid of given cell size)
        /// that would encompass the range.
        /// </summary>
        /// <param name="cellSize"></param>
        /// <param name="nX"></param>
        /// <param name="nY"></param>
        /// <param name="xMin"></param>
        /// <param name="yMin"></param>
        public void GetDimensions2D(double cellSize, out int nX, out int nY, out double xMin, out double yMin)
        {
            // The X range gives the origin and node count along X, and the Y range gives them
            // along Y, both using the same cell size.
            GetMinAndNValue(MinimumX, MaximumX, cellSize, out xMin, out nX);
            GetMinAndNValue(MinimumY, MaximumY, cellSize, out yMin, out nY);
        }
    }

    /// <summary>
    /// Like XYRange with a Z bound added. Init uses the same high and low starting values, and only
    /// Init is defined.
    /// </summary>
    internal class XYZRange
    {
        public double MinimumX { get; set; }
        public double MinimumY { get; set; }
        public double MinimumZ { get; set; }

        public double MaximumX { get; set; }
        public double MaximumY { get; set; }
        public double MaximumZ { get; set; }

        public double MinimumD { get; set; }
        public double MaximumD { get; set; }

        public int Count { get; set; }

        public XYZRange()
        {
            Init();
        }

        public void Init()
        {
            MinimumX = 1e+32;
            MinimumY = 1e+32;
            MinimumZ = 1e+32;
            MinimumD = 1e+32;
            MaximumX = -9e+31;
            MaximumY = -9e+31;
            MaximumZ = -9e+31;
            MaximumD = -9e+31;
            Count = 0;
        }
    }
}
