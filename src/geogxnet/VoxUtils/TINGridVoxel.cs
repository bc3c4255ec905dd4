/*
 * Collects a data array channel, gridding method, output voxel path, XY and Z cell sizes and a top
 * elevation, keeps them under the TINGRIDVOX parameter group, and grids the current database into
 * a voxel file. Run builds the form, shows it only in interactive mode, and calls Execute on OK.
 * Execute validates the inputs, then keeps loaded maps locked while CreateVoxelFile passes the X,
 * Y, Z and data channels to CVOX.TINGridDB. The database locked in InitializeForm stays locked
 * until Dispose releases it through CleanUpDBResources.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Properties;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.GridUtils;
using System.ComponentModel;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// Start form.  Collect inputs for the voxel TIN gridding process.
    /// </summary>
    [Translation("core", "GX/Voxel")]
    public class TINGridVoxel : BaseForm
    {
        /// <summary>
        /// Variable to hold GeoEngine Managed interface.  Must be managed with the Dispose() method.
        /// </summary>
        protected CGXNETCore m_hGxNet;

        /// <summary>
        /// Object handle to current EDB. Handle is established by the constructor so is good for the entire lifetime of this object.
        /// This needs to be disposed to remove the lock.
        /// </summary>
        protected CEDB hEDB;

        /// <summary>
        /// Database handle.
        /// </summary>
        protected CDB hDB;

        // Brings in the common GUI utilities for grid functions.
        private GridGXUtils gridGXUtils;

        [CGXAttribute("")]
        public void Run()
        {
            // Defaults to OK, so a non-interactive run goes straight to Execute using the values
            // that ini.RefreshControls restored.
            DialogResult dialogresult = DialogResult.OK;

            try
            {
                // Initialize
                InitializeForm();

                // Show Dialog box - back to SOM and let it decide if grid should be displayed
                if (CSYS.iInteractive() != 0)
                    dialogresult = ShowDialog();
                else
                    ini.RefreshControls();
            }
            catch (ApplicationException appException)
            {
                // An ApplicationException with an empty message counts as a quiet cancel, and
                // Execute is skipped; any other message is passed to Abort.
                if (appException.Message.Length > 0)
                    CSYS.Abort(appException.Message);
                else
                    dialogresult = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            if (dialogresult == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception eProcess)
                {
                    // Exceptions with an empty message are dropped here without calling Abort.
                    if (eProcess.Message.Length > 0) { CSYS.Abort(eProcess.Message); }
                }
            }
        }

        private void Execute()
        {
            string reportString = string.Empty;
            // Passing false means no error provider is used; any validation text gathered in
            // reportString is handed to Abort instead.
            if (!this.bValidateDialog(ref reportString, false))
            {
                CSYS.Abort(reportString);
            }

            string voxelFile = outputVoxel.strFilePath();
            // The current progress state is saved so that it can be put back once the voxel is
            // displayed.
            int state = CSYS.iProgState();
            CSYS.Progress(1);

            try
            {
                // Loaded maps stay locked while the output path is unloaded and rewritten; the
                // finally block unlocks them even when CreateVoxelFile throws.
                Utils.LockLoadedMaps();
                Utils.UnLoadVoxel(voxelFile);
                CreateVoxelFile();
            }
            finally
            {
                Utils.UnLockLoadedMaps();
            }

            // The new voxel is displayed only after the maps are unlocked again.
            Utils.DisplayNewVoxel(voxelFile);

            // Record the database that was used to create this voxel.
            gridGXUtils.SaveDatabaseUsedToParameters("TINGRIDVOX");

            CSYS.Progress(state);
        }

        public TINGridVoxel()
        {
            InitializeComponent();
        }

        public TINGridVoxel(IntPtr pGeo)
        {
            // The wrapper built from pGeo is owned by this form and is released in Dispose.
            m_hGxNet = new CGXNETCore(pGeo);
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Database locks are released before the GX interface is disposed. The field is set to
            // null afterwards, so a second Dispose call skips it.
            this.CleanUpDBResources();

            lock (this)
            {
                if (m_hGxNet != null)
                    m_hGxNet.Dispose();

                m_hGxNet = null;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm ()
        {
            // since GUI may include strings it needs to be done before Automatically call Initialize on the Ancestor
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            base.InitializeForm();
            
            // Creates an instance of GridGXUtils. This needs to be done after InitializeComponent but before ANYTHING
            // else is done with the GUI,  We are doing something different here and populating the channels with IsArray ONLY
            // for Voxels voxels do not support defining a value or value-less channel for gridding.
            hEDB = CEDB.Current();
            // This lock is held for the life of the form, and CleanUpDBResources releases it.
            hDB = hEDB.Lock();

            gridGXUtils = new GridGXUtils(hDB, GridDimension.VOXEL);
            // Populate the data combo display box with the possible channels using gridGXUtils.
            gridGXUtils.PopulateWithArrayChannels(channel);
            // The item values 0 and 2 are what CreateVoxelFile parses with int.Parse and passes to
            // TINGridDB; the saved METHOD parameter defaults to "0".
            griddingMethod.AddItem(_("linear"), 0);
            griddingMethod.AddItem(_("nearest neighbour"), 2);

            // Stick the saved form setup back onto the GUI controls.
            ini.RefreshControls();
            // This must run after RefreshControls so that it can overwrite restored values when
            // the database has changed.
            ClearINIDefaultsIfDatabaseHasChanged();

            this.EnableDisableButtonsBasedOnDataChannel();

            this.EndGrowFormDuringTranslation();
        }

        private void EnableDisableButtonsBasedOnDataChannel()
        {
            string strDataChannel = gridGXUtils.GetDataChannelName();
            bool bHasValidDataToGrid = strDataChannel.Length > 0;

            // The calculator button on the XY cell size works only when a data channel is chosen;
            // an empty name disables it.
            cellSize.BitmapButton = bHasValidDataToGrid;
        }

        /// <summary>
        /// Clear out the INI file if the last database used is different than the new database
        /// </summary>
        private void ClearINIDefaultsIfDatabaseHasChanged()
        {
            // The reset happens only when iInteractive returns exactly 1.
            if (CSYS.iInteractive() == 1)
            {
                string strLastDBUsed = string.Empty;
                string strDBUsed;
                gridGXUtils.GetDatabaseName(out strDBUsed);
                CSYS.GtString("TINGRIDVOX", "LAST", ref strLastDBUsed);
                // The names are compared ignoring case. On a mismatch the whole group is cleared,
                // the output path is blanked and both cell sizes go back to -1e+32, the value this
                // form treats as unset.
                if (!strDBUsed.Equals(strLastDBUsed, StringComparison.InvariantCultureIgnoreCase))
                {
                    CSYS.ClearGroupParm("TINGRIDVOX");
                    outputVoxel.SetFilePath("");
                    cellSize.SetValue(-1e+32);
                    cellSizeZ.SetValue(-1e+32);
                }
            }
        }

        /// <summary>
        /// Validation code.
        /// </summary>
        public override bool bValidateDialog(
            ref string strINIError,
            bool bUseErrorProvider
        )
        {
            // No checks are added beyond the base class validation.
            bool bValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValid = false;

            return (bValid);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Keep the dialog up if validation fails.
                if (!bValidateDialog())
                {
                    // Setting None keeps the modal dialog open so the user can correct the inputs.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Remember the database used.
                string strDBUsed;
                gridGXUtils.GetDatabaseName(out strDBUsed);
                // The name stored here is what ClearINIDefaultsIfDatabaseHasChanged compares
                // against on the next run.
                CSYS.SetString("TINGRIDVOX", "LAST", strDBUsed);

                // Process Only when clicking Ok.
                // Tear down the INI file again and write if safe to do so since values have likely changed.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception exp)
            {
                if (exp.Message.Length > 0)
                    MessageBox.Show(exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Clear the error internal to Ixritra - otherwise an exception is thrown since the user has already been made aware of the problem.
                CSYS.iClearErrAP();
                // None keeps the dialog open after the error has been shown.
                this.DialogResult = DialogResult.None;
            }
        }

        private void m_EditReal_CellSizeXY_OnClick(object sender, EventArgs e)
        {
            double defaultValue = gridGXUtils.DefaultCellSizeXYZ();

            // A returned value of -1e+32 means no default, so both fields are left as they are;
            // otherwise XY and Z get the same size.
            if (defaultValue != -1e+32)
            {
                cellSize.SetValue(defaultValue);
                cellSizeZ.SetValue(defaultValue);
            }
        }

        private void m_ComboBox_DataToGrid_SelectedValueChanged(object sender, EventArgs e)
        {
            // If output file is blank or has the same name as the default data channel, replace the name with the default (channel) name (else leave it alone).
            string strOutputForm = outputVoxel.strFilePath();
            // The default name is taken before Data changes, so the current path can be compared
            // with the old default.
            string strPreviousDefaultChannel = gridGXUtils.GenerateOutputFileName();
            gridGXUtils.Data = this.channel.strGetName();
            string strCurrentDefaultChannel = gridGXUtils.GenerateOutputFileName();
            // For example, if the output still holds channel A's default name and the user picks
            // channel B, the path becomes B's default; a name the user typed is kept. GetFullPath
            // makes relative and absolute forms compare equal.
            if (strOutputForm.Length == 0 || (strPreviousDefaultChannel.Length != 0 && Path.GetFullPath(strOutputForm).Equals(Path.GetFullPath(strPreviousDefaultChannel))))
            {
                outputVoxel.SetFilePath(strCurrentDefaultChannel);
            }

            EnableDisableButtonsBasedOnDataChannel();
        }

        private void CleanUpDBResources()
        {
            if (hEDB != null && hDB != null)
            {
                hDB.UnLockAllSymb();

                // A locked EDB is unlocked; otherwise the DB handle is disposed and cleared.
                if (hEDB.iIsLocked() == 1)
                {
                    hEDB.UnLock();
                }
                else
                {
                    hDB.Dispose();
                    hDB = null;
                }
            }
        }

        private void m_EditReal_CellSizeXY_Leave(object sender, EventArgs e)
        {
            // Leaving the XY field copies its value into Z and overwrites any Z value already
            // entered.
            cellSizeZ.SetValue(cellSize.dGetValue());
        }

        /// <summary>
        /// Builds the controls and binds them to ini parameters under TINGRIDVOX: CELLSIZE,
        /// CELLSIZEZ and TOP_ELEVATION as reals, and VOX, CHAN and METHOD as strings. Both cell
        /// sizes must be greater than zero, but only the XY size is required.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TINGridVoxel));
            this.cellSize = new Ixritra.GX.Controls.EditRealControl();
            this.cellSizeZ = new Ixritra.GX.Controls.EditRealControl();
            this.outputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.channel = new Ixritra.GX.Controls.ComboBoxControl();
            this.griddingMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.outputVoxelName = new Ixritra.GX.Controls.LabelControl();
            this.cellSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.channelLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.zCellSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.topElevationLabel = new Ixritra.GX.Controls.LabelControl();
            this.topElevation = new Ixritra.GX.Controls.EditRealControl();
            this.griddingMethodLabel = new Ixritra.GX.Controls.LabelControl();

            ////////////////////////
            // panelAdvanced
            // 
            this.panelAdvanced = new Ixritra.GX.Controls.PanelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.panelAdvanced.SuspendLayout();

            this.SuspendLayout();

            //******************
            // cellSize
            //
            resources.ApplyResources(this.cellSize, "cellSize");
            this.cellSize.BitmapButton = true;
            this.cellSize.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.cellSize.ErrorProviderBuddy = null;
            this.cellSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GROW_OFFSET_ANCHOR;
            this.cellSize.MaximumLength = 32767;
            this.cellSize.MinimumValue = 0D;
            this.cellSize.MinimumValueInclusive = false;
            this.cellSize.Name = "cellSize";
            this.cellSize.Value = -1E+32D;
            this.cellSize.BtnClick += new System.EventHandler(this.m_EditReal_CellSizeXY_OnClick);
            this.cellSize.Leave += new System.EventHandler(this.m_EditReal_CellSizeXY_Leave);

            //******************
            // cellSizeZ
            //
            resources.ApplyResources(this.cellSizeZ, "cellSizeZ");
            this.cellSizeZ.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.cellSizeZ.ErrorProviderBuddy = null;
            this.cellSizeZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GROW_OFFSET_ANCHOR;
            this.cellSizeZ.MaximumLength = 32767;
            this.cellSizeZ.MinimumValue = 0D;
            this.cellSizeZ.MinimumValueInclusive = false;
            this.cellSizeZ.Name = "cellSizeZ";
            this.cellSizeZ.Required = false;
            this.cellSizeZ.Value = -1E+32D;

            //************
            // outputVoxel
            //
            resources.ApplyResources(this.outputVoxel, "outputVoxel");
            this.outputVoxel.BrowseListItems = null;
            this.outputVoxel.ErrorProviderBuddy = null;
            this.outputVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SAVE_FILE;
            this.outputVoxel.Filters = new FileFilters[] { FileFilters.Voxel_vox };
            this.outputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GROW_OFFSET_ANCHOR;
            this.outputVoxel.Name = "outputVoxel";

            //******
            // channel
            // 
            resources.ApplyResources(this.channel, "channel");
            this.channel.DataSource = null;
            this.channel.DefaultValue = "";
            this.channel.ErrorProviderBuddy = null;
            this.channel.Force = true;
            this.channel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GROW_OFFSET_ANCHOR;
            this.channel.Name = "channel";
            this.channel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
            this.channel.Required = true;
            this.channel.SelectedValueChanged += new System.EventHandler(m_ComboBox_DataToGrid_SelectedValueChanged);

            //********
            // griddingMethod
            // 
            resources.ApplyResources(this.griddingMethod, "griddingMethod");
            this.griddingMethod.DataSource = null;
            this.griddingMethod.DefaultValue = "";
            this.griddingMethod.ErrorProviderBuddy = null;
            this.griddingMethod.Force = true;
            this.griddingMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GROW_OFFSET_ANCHOR;
            this.griddingMethod.Name = "griddingMethod";
            this.griddingMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
            this.griddingMethod.Required = true;

            //**********
            // btnCancel
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new global::System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new global::System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;

            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new global::System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new global::System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);

            // 
            // outputVoxelName
            // 
            this.outputVoxelName.BuddyControl = this.outputVoxel;
            resources.ApplyResources(this.outputVoxelName, "outputVoxelName");
            this.outputVoxelName.Name = "outputVoxelName";
            this.m_ToolTip.SetToolTip(this.outputVoxelName, resources.GetString("outputVoxelName.ToolTip"));

            // 
            // cellSizeLabel
            // 
            this.cellSizeLabel.BuddyControl = this.cellSize;
            resources.ApplyResources(this.cellSizeLabel, "cellSizeLabel");
            this.cellSizeLabel.Name = "cellSizeLabel";
            this.m_ToolTip.SetToolTip(this.cellSizeLabel, resources.GetString("cellSizeLabel.ToolTip"));

            //***********
            // channelLabel
            //
            this.channelLabel.BuddyControl = this.channel;
            resources.ApplyResources(this.channelLabel, "channelLabel");
            this.channelLabel.Name = "channelLabel";
            this.m_ToolTip.SetToolTip(this.channelLabel, resources.GetString("channelLabel.ToolTip"));

            // 
            // zCellSizeLabel
            // 
            this.zCellSizeLabel.BuddyControl = this.cellSizeZ;
            resources.ApplyResources(this.zCellSizeLabel, "zCellSizeLabel");
            this.zCellSizeLabel.Name = "zCellSizeLabel";
            this.m_ToolTip.SetToolTip(this.zCellSizeLabel, resources.GetString("zCellSizeLabel.ToolTip"));

            //**********
            // topElevationLabel
            // 
            this.topElevationLabel.BuddyControl = this.topElevation;
            resources.ApplyResources(this.topElevationLabel, "topElevationLabel");
            this.topElevationLabel.Name = "topElevationLabel";
            this.m_ToolTip.SetToolTip(this.topElevationLabel, resources.GetString("topElevationLabel.ToolTip"));

            // 
            // topElevation
            // 
            resources.ApplyResources(this.topElevation, "topElevation");
            this.topElevation.ErrorProviderBuddy = null;
            this.topElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GROW_OFFSET_ANCHOR;
            this.topElevation.MaximumLength = 32767;
            this.topElevation.Name = "topElevation";
            this.topElevation.Value = -1E+32D;

            //****************
            // griddingMethodLabel
            // 
            this.griddingMethodLabel.BuddyControl = this.griddingMethod;
            resources.ApplyResources(this.griddingMethodLabel, "griddingMethodLabel");
            this.griddingMethodLabel.Name = "griddingMethodLabel";
            this.m_ToolTip.SetToolTip(this.griddingMethodLabel, resources.GetString("griddingMethodLabel.ToolTip"));

            ///////////////////
            // panelAdvanced
            // 
            resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
            this.panelAdvanced.Controls.Add(this.btnCancel);
            this.panelAdvanced.Controls.Add(this.btnOK);
            this.panelAdvanced.Name = "panelAdvanced";

            ////////////////
            // ini 
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "TINGRIDVOX";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];

            Ixritra.GX.Controls.RealParameter iNIParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter iNIParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter iNIParameter3 = new Ixritra.GX.Controls.RealParameter();

            // iNIParameter1
            // 
            iNIParameter1.BuddyControl = this.cellSize;
            iNIParameter1.DefaultValue = -1E+32D;
            iNIParameter1.HelpDescription = "(none)";
            iNIParameter1.Name = "CELLSIZE";

            // iNIParameter2
            // 
            iNIParameter2.BuddyControl = this.cellSizeZ;
            iNIParameter2.DefaultValue = -1E+32D;
            iNIParameter2.HelpDescription = "(none)";
            iNIParameter2.Name = "CELLSIZEZ";

            // iNIParameter3
            // 
            iNIParameter3.BuddyControl = this.topElevation;
            iNIParameter3.DefaultValue = 0D;
            iNIParameter3.HelpDescription = "(none)";
            iNIParameter3.Name = "TOP_ELEVATION";

            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
                            iNIParameter1,
                            iNIParameter2,
                            iNIParameter3};

            Ixritra.GX.Controls.StringParameter iNIParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter iNIParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter iNIParameter6 = new Ixritra.GX.Controls.StringParameter();

            // iNIParameter4
            // 
            iNIParameter4.BuddyControl = this.outputVoxel;
            iNIParameter4.DefaultValue = "";
            iNIParameter4.HelpDescription = "(none)";
            iNIParameter4.Name = "VOX";
            // iNIParameter5
            // 
            iNIParameter5.BuddyControl = this.channel;
            iNIParameter5.DefaultValue = "";
            iNIParameter5.HelpDescription = "(none)";
            iNIParameter5.Name = "CHAN";
            // iNIParameter6
            // 
            iNIParameter6.BuddyControl = this.griddingMethod;
            iNIParameter6.DefaultValue = "0";
            iNIParameter6.HelpDescription = "(none)";
            iNIParameter6.Name = "METHOD";

            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
                            iNIParameter4,
                            iNIParameter5,
                            iNIParameter6};

            // 
            // TINGridVoxel
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.griddingMethod);
            this.Controls.Add(this.griddingMethodLabel);
            this.Controls.Add(this.topElevation);
            this.Controls.Add(this.topElevationLabel);
            this.Controls.Add(this.cellSizeZ);
            this.Controls.Add(this.zCellSizeLabel);
            this.Controls.Add(this.panelAdvanced);
            this.Controls.Add(this.outputVoxelName);
            this.Controls.Add(this.cellSize);
            this.Controls.Add(this.cellSizeLabel);
            this.Controls.Add(this.channel);
            this.Controls.Add(this.channelLabel);
            this.Controls.Add(this.outputVoxel);
            this.HelpTopicID = "geogxnet.Ixritra_GX_VoxUtils_VoxelKriging";
            this.Name = "TINGridVoxel";
            this.ShowIcon = false;
            this.panelAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private FileEditControl outputVoxel;
        private LabelControl channelLabel;
        private ComboBoxControl channel;
        private LabelControl cellSizeLabel;
        private ButtonControl btnCancel;
        private ButtonControl btnOK;
        private EditRealControl cellSize;
        private LabelControl outputVoxelName;
        private ToolTip m_ToolTip;
        private PanelControl panelAdvanced;
        private INI ini;
        private ComboBoxControl griddingMethod;
        private LabelControl griddingMethodLabel;
        private EditRealControl topElevation;
        private LabelControl topElevationLabel;
        private EditRealControl cellSizeZ;
        private LabelControl zCellSizeLabel;

        //*****************************
        // Execute
        //*****************************

        private void CreateVoxelFile()
        {
            double dXYCellSizeRequested = this.cellSize.dGetValue();
            double dZCellSizeRequested = this.cellSizeZ.dGetValue();
            // An unset Z size falls back to the XY size; for example, XY 10 with Z unset gives 10
            // for both.
            if (dZCellSizeRequested == -1e+32)
                dZCellSizeRequested = dXYCellSizeRequested;

            String strInterpolationMethod = this.griddingMethod.strGetValue();
            String strVoxelFile = this.outputVoxel.strFilePath();
            string strTopElevation = null;
            if (dZCellSizeRequested != -1e+32)
                strTopElevation = dZCellSizeRequested.ToString();


            Stopwatch stopwatch = null;
            bool success = false;
            // These start at zero so that the logging in the finally block has values even if
            // gridding fails before they are set.
            int nx = 0, ny = 0, nz = 0;
            try
            {
                // Called before GetDimensions2D, which derives nx, ny and the origin edges from
                // the requested XY cell size.
                gridGXUtils.GetXYZRange();

                double dXOriginEdge, dYOriginEdge;
                gridGXUtils.GetDimensions2D(dXYCellSizeRequested, out nx, out ny, out dXOriginEdge, out dYOriginEdge);

                // Lock the data channel; its array size gives the number of voxel layers.
                string strDataChannel = this.channel.strGetName();
                int somData = hDB.FindChan(strDataChannel);
                hDB.LockSymb(somData, 0, -1);
                // The element count of the locked array channel sets the number of layers; for
                // example, a 20-element array gives nz = 20.
                nz = hDB.iGetChanArraySize(somData);

                // Lock the X, Y and Z channels of the database.
                int somXData = hDB.GetXYZChanSymb(0);
                int somYData = hDB.GetXYZChanSymb(1);
                int somZData = hDB.GetXYZChanSymb(2);
                hDB.LockSymb(somXData, 0, -1);
                hDB.LockSymb(somYData, 0, -1);
                hDB.LockSymb(somZData, 0, -1);

                // The register carries the grid origin, counts and cell sizes to TINGridDB.
                using (CREG creg = CREG.Create(64))
                {
                    // The selected method value, "0" or "2", is parsed here; a non-numeric value
                    // makes int.Parse throw.
                    int iBlankDistance = int.Parse(strInterpolationMethod);

                    // Setup extents and voxel size   
                    using (CVV dataArray = CVV.Create(1, 0))
                    {
                        // Elevation has to go from top to bottom because of the rendering process used by Ixritra Voxel Manager
                        double topElevation = this.topElevation.dGetValue();
                        // Z0 is the bottom layer. For example, with a top of 100, nz = 20 and a Z
                        // size of 5, Z0 = 100 - 19 * 5 = 5, so the layers run from 5 up to 100.
                        double lowestElevationPossible = topElevation - (nz - 1) * dZCellSizeRequested;

                        creg.SetReal("X0", dXOriginEdge);
                        creg.SetReal("Y0", dYOriginEdge);
                        creg.SetReal("Z0", lowestElevationPossible);
                        creg.SetInt("NX", nx);
                        creg.SetInt("NY", ny);
                        creg.SetInt("NZ", nz);
                        creg.SetReal("DX", dXYCellSizeRequested);
                        creg.SetReal("DY", dXYCellSizeRequested);
                        creg.SetReal("DZ", dZCellSizeRequested);

                        // The grid goes straight to the output path, using the locked X, Y, Z and
                        // data channel symbols.
                        CVOX.TINGridDB(this.outputVoxel.strFilePath(), hDB, somXData, somYData, somZData, somData, iBlankDistance, dataArray, creg);
                    }
                }
                stopwatch = Stopwatch.StartNew();
                success = true;
                stopwatch.Stop();
            }
            finally
            {
                // Logging sits in the finally block, so runs that throw are still recorded, with
                // success false.
                LogMemoryUsage(strVoxelFile, nx, ny, nz, stopwatch, success);
            }
        }

        private void LogMemoryUsage(string voxel, long nx, long ny, long nz, Stopwatch stopwatch, bool success)
        {
            long bytesPerCell, bytesPerCellAbsolute, bytesPerCellBits, cells;

            // When gridding succeeded, the real dimensions and cell sizes are read back from the
            // file; otherwise an estimate is used.
            if (File.Exists(voxel) && success != false)
            {
                Utils.GetVoxelSizeInfo(voxel, out nx, out ny, out nz, out bytesPerCell, out bytesPerCellAbsolute, out bytesPerCellBits, out cells);
            }
            else
            {
                bytesPerCellBits = 4; // REAL data
                bytesPerCell = 4;
                // For example, 100 x 100 x 20 gives 200000 / 256 = 781 in integer division.
                cells = (nx * ny * nz) / 256;
            }

            // Integer division continues the example: 781 / 1024 gives 0 KB.
            long voxelResultSizeInKB = cells / 1024;

            // With the fallback bytesPerCellBits of 4, this gives 4096 * 4 / 1024 = 16 KB.
            long kilobyteMemoryToRecentlyViewVoxelTiles = 4096L * bytesPerCellBits / 1024;

            Dictionary<string, string> parameters = Utils.GetPerformanceParameters(stopwatch, success, bytesPerCell, nx, ny, nz, voxelResultSizeInKB, kilobyteMemoryToRecentlyViewVoxelTiles);
            Utils.LogPerformance(TranslateForm._n("Krigridding"), voxelResultSizeInKB, parameters);
        }
    }
}
