/*
 * A dialog that exports a voxel or vector voxel file into a newly created GDB database. RunVoxel
 * or RunVectorVoxel sets the mode flag, title and help topic, then Run calls InitializeForm, shows
 * the dialog only in interactive mode, and calls Execute when the result is OK. InitializeForm
 * picks the file filter and channel rules for the mode, can hide the voxel input row, can write
 * the current grid document into the saved VOXEL setting, and then loads the saved settings into
 * the controls. Execute sizes the database, creates it through a non-interactive NewGDB run,
 * exports the voxel into it while it is locked, and then loads its channels.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using GeoEngine.UTF8.Interop;
using Ixritra.Desktop.GXNet;


namespace Ixritra.GX.VoxUtils {
/// <summary>
/// Convert Voxel to GDB dialog
/// </summary>
[Translation("core", "GX/Voxel")]
public class ConvertVoxelToGDB : BaseForm
{
    /// <summary>
    /// Selects vector voxel mode. RunVoxel or RunVectorVoxel sets it before Run, and it must be set
    /// before InitializeForm because both that method and Execute read it.
    /// </summary>
    private bool vectorVoxel;
    /// <summary>
    /// True when the HIDE_VOXEL setting was 1 at initialization. It hides the input row and also
    /// stops the automatic database naming.
    /// </summary>
    private bool hideVoxel;

    private System.ComponentModel.IContainer components;
    private PanelControl m_panelButtons;
    private ButtonControl m_btnOK;
    private ButtonControl m_btnCancel;
    private LabelControl inputVoxelLabel;
    private FileEditControl inputVoxel;
    /// <summary>
    /// Links each parameter to its control and to the settings group. InitializeComponent lists the
    /// string parameters as VOXEL, CHAN, DIRECTION, DATABASE, so StringParameters[1] is the
    /// channel.
    /// </summary>
    private INI ini;
    private LabelControl outputDatabaseLabel;
    private FileEditControl outputDatabase;
    private CheckBoxControl outputDummies;
    private LabelControl directionLabel;
    private ComboBoxControl direction;
    private LabelControl channelLabel;
    private EditStringControl channel;

    /// <summary>
    /// Constructor
    /// </summary>
    public ConvertVoxelToGDB() {
        this.InitializeComponent();
    }


    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pGeo">SWIG interop pointer</param>
    public ConvertVoxelToGDB(IntPtr pGeo)
        : base(pGeo)
    {
        this.InitializeComponent();
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }


    /// <summary>
    /// Called before Form is displayed for setting all control states.
    /// </summary>
    protected override void InitializeForm()
    {
        // Paired with EndGrowFormDuringTranslation at the end of this method, so the form can grow
        // to fit translated text.
        StartGrowFormDuringTranslation();
        TranslateControls();

        base.InitializeForm();

        if (vectorVoxel)
        {
            this.inputVoxel.Filters = new FileFilters[1] { FileFilters.VectorVoxel };
            this.ini.GroupName = _n("");

            // Index 1 is the CHAN parameter. In vector mode it is stored under CHANPREFIX instead,
            // and the channel box may be left empty.
            this.ini.StringParameters[1].Name = _n("CHANPREFIX");
            this.channel.Required = false;
        }
        else
        {
            this.inputVoxel.Filters = new FileFilters[1] { FileFilters.Voxel };
            this.ini.GroupName = _n("");
            this.inputVoxelLabel.Text = this._("Input voxel:");
            this.channelLabel.Text = this._("Data channel name:");
            this.channel.Required = true;
        }

        // set visible voxel based on state of INI file
        this.hideVoxel = CSYS.iGetInt(this.ini.GroupName, _n("HIDE_VOXEL")) == 1;
        // The row is hidden for one run only, because the setting is cleared on the next line.
        if (this.hideVoxel) // remove the voxel input line
        {
            CSYS.SetString(this.ini.GroupName, _n("HIDE_VOXEL"), "");  // reset it to visible for next time

            // Shift is the vertical gap between the input row and the database row. Each lower
            // control moves up by it and the form shrinks by it. For example, with tops of 12 and
            // 40 the shift is 28, so the database row moves up to 12.
            int shift = this.outputDatabase.Top - this.inputVoxel.Top;

            this.inputVoxel.Visible = false;
            this.inputVoxelLabel.Visible = false;

            // make sure this control is no longer required, since it is no longer visible and would throw an error in validation logic
            this.inputVoxel.Required = false;

            // move the output database edit box
            this.outputDatabase.Top -= shift;
            this.outputDatabaseLabel.Top -= shift;

            this.channel.Top -= shift;
            this.channelLabel.Top -= shift;

            this.direction.Top -= shift;
            this.directionLabel.Top -= shift;

            this.outputDummies.Top -= shift;

            this.Size = new Size(this.Width, this.Height - shift);
        }

        // if there is a current ixritra voxel, set the current voxel
        if (CSYS.iInteractive() == 1)
        {
            bool arcGis = GXUtilities.bIsArcGIS();

            // The voxel is prefilled only outside ArcGIS and only when a grid document is current.
            if (arcGis == false && CEDOC.iHaveCurrent((int)CEDOC.EDOCEnum.EDOC_TYPE_GRID) == 1)
            {
                CEDOC doc = CEDOC.Current((int)CEDOC.EDOCEnum.EDOC_TYPE_GRID);
                string strName = String.Empty;
                doc.IGetName(ref strName);
                // && binds tighter than ||, so the name is accepted only when the extension
                // matches the mode: vector mode with .ixritra_vectorvoxel, or plain mode with
                // .ixritra_voxel. The comparison ignores case.
                if (this.vectorVoxel && Path.GetExtension(strName).Equals(_n(".ixritra_vectorvoxel"), StringComparison.InvariantCultureIgnoreCase) ||
                    this.vectorVoxel == false && Path.GetExtension(strName).Equals(_n(".ixritra_voxel"), StringComparison.InvariantCultureIgnoreCase))
                {
                    // This is written to the settings before SyncCurrentControlsToMatchDisk, so
                    // the input control picks it up.
                    CSYS.SetString(ini.GroupName, "VOXEL", strName);
                }
            }
        }

        // Execute parses the value 0 to 5 with Int32.Parse. Values 0 and 2 use X as the line axis,
        // 1 and 3 use Y, and 4 and 5 use Z.
        this.direction.AddItem(_n("XYZ"), 0);
        this.direction.AddItem(_n("YXZ"), 1);
        this.direction.AddItem(_n("XZY"), 2);
        this.direction.AddItem(_n("YZX"), 3);
        this.direction.AddItem(_n("ZXY"), 4);
        this.direction.AddItem(_n("ZYX"), 5);

        // This runs after the direction list is filled and after VOXEL may have been written
        // above.
        this.ini.SyncCurrentControlsToMatchDisk();

        // In interactive mode the database name is always derived from the input. Otherwise it is
        // derived only when the saved name is empty. Neither happens when the input row is hidden.
        if (CSYS.iInteractive() == 1 || String.IsNullOrEmpty(this.outputDatabase.strFilePath()))
        {
            // on initial load, or script mode
            // set the output database based on input voxel
            if (!this.hideVoxel)
            {
                this.UpdateDatabaseBasedOnInputVoxel();
            }
        }
        EndGrowFormDuringTranslation();
    }


    /// <summary>
    /// Check user input for errors
    /// </summary>
    /// <param name="strINIError">if not null, report the first INI parameter encountered with an invalid value.</param>
    /// <param name="bUseErrorProvider">true to use the error provider in the event of a validation error.  false to throw an ApplicationException.</param>
    /// <returns>true if valid, false and message strings set if not valid.</returns>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
        // No checks are added beyond those of the base class.
        bool bRes = true;

        if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        {
            bRes = false;
        }

        return bRes;
    }


    /// <summary>
    /// Runs the Convert Voxel to GDB dialog
    /// </summary>
    [CGXAttribute("")]
    public void RunVoxel()
    {
        this.Text = this._("Voxel to GDB");
        this.vectorVoxel = false;
        this.HelpTopicID = _n("selrivan.convert_voxel_to_gdb");
        this.Run();
    }


    /// <summary>
    /// Runs the Convert Vector Voxel to GDB dialog
    /// </summary>
    [CGXAttribute("")]
    public void RunVectorVoxel()
    {
        this.Text = this._("Vector Voxel to GDB");
        this.vectorVoxel = true;
        this.HelpTopicID = _n("selrivan.convert_vectorvoxel_to_gdb");
        this.Run();
    }


    /// <summary>
    /// Runs the Convert Voxel to GDB dialog
    /// </summary>
    private void Run()
    {
        // Starts as OK so that a non-interactive run goes straight to Execute without a dialog.
        DialogResult dr = DialogResult.OK;

        try
        {
            InitializeForm();

            if (CSYS.iInteractive() != 0)
            {
                dr = ShowDialog();
            }
        }
        catch (ApplicationException e)
        {
            // An ApplicationException with an empty message is treated as a silent cancel. One
            // with a message aborts the run.
            if (e.Message.Length > 0)
            {
                CSYS.Abort(e.Message);
            }
            else
            {
                dr = DialogResult.Cancel;
            }
        }
        catch (Exception e)
        {
            CSYS.Abort(CreateGXFailureMessage(e.Message));
        }

        if (dr == DialogResult.OK)
        {
            try
            {
                Execute();
            }
            catch (Exception e)
            {
                // An exception with an empty message is swallowed without aborting.
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
            }
        }
    }


    /// <summary>
    /// Run the Exporting Voxel code.
    /// </summary>
    private void Execute()
    {
        string strError = String.Empty;
        // Validation runs again here because a script run never passes through the OK button.
        // Passing false makes errors throw instead of using the error provider.
        if (!this.bValidateDialog(ref strError, false))
        {
            CSYS.Abort(strError);
        }

        string strInput = this.inputVoxel.strFilePath();
        string strOutpDatabase = this.outputDatabase.strFilePath();

        // Int32.Parse throws if the value is not an integer, and Run's catch turns that into an
        // abort.
        int iDirection = Int32.Parse(this.direction.strGetValue());

        string strChannel = this.channel.strGetValue();

        int iExcludeDummies = this.outputDummies.Checked ? 1 : 0;

        CEDB doc = null;
        // The progress state is saved here and restored at the end of Execute.
        int iProg = CSYS.iProgState();
        using (CVOX pVOX = CVOX.Create(this.inputVoxel.strFilePath()))
        {
            int iType = 0;
            int iArray = 0;
            int iNx = 0, iNy = 0, iNz = 0;

            pVOX.GetInfo(ref iType, ref iArray, ref iNx, ref iNy, ref iNz);

            // create it
            int iMaxLines;

            if (iDirection == 0 || iDirection == 2)
            {
                // export using X as the line length - X array is iNx wide
                iMaxLines = iNx;
            }
            else if (iDirection == 1 || iDirection == 3)
            {
                // export using Y as the line length - Y array is iNy wide
                iMaxLines = iNy;
            }
            else
            {
                // export using Z as the line length - Z array is iNz wide
                iMaxLines = iNz;
            }

            // + 1 for points output to the HOLE0, + 1 to ensure points are outside the line limit
            iMaxLines = 100 * ((iMaxLines + 1) / 100 + 1); // ((76 + 1) / 100 + 1) * 100 == 100 lines

            // These CREATE values are set for the NewGDB run below. The line count is the next
            // multiple of 100 above the axis length plus one. For example, with iNx 199 the count
            // is (200/100+1)*100 = 300, and with iNx 98 it is (99/100+1)*100 = 100.
            CSYS.SetString(_n("CREATE"), _n("NAME"), strOutpDatabase);
            CSYS.SetInt(_n("CREATE"), _n("LINES"), iMaxLines);
            CSYS.SetInt(_n("CREATE"), _n("CHANNELS"), 100);

            int iInteractive = CSYS.iInteractive();
            try
            {
                // always set interactive to 0
                CSYS.SetInteractive(0);

                // A nonzero return cancels the whole conversion.
                if (CSYS.iRunGX(_n("selrivan.dll(Ixritra.GX.NewGDB.NewGDB;Run)")) != 0)
                {
                    CSYS.Cancel();
                }
            }
            finally
            {
                // Restores the caller's interactive mode even if the run throws or cancels.
                CSYS.SetInteractive(iInteractive);
            }

            // always set the progress to 1
            CSYS.Progress(1);
            if (this.vectorVoxel)
            {
                CSYS.ProgName(_("Converting vector voxel to GDB"), 1);
            }
            else
            {
                CSYS.ProgName(_("Converting voxel to GDB"), 1);
            }

            // export the voxel to the db
            CDB db = null;
            try
            {
                // Relies on the NewGDB run leaving the new database as the current document.
                doc = CEDB.Current();
                db = doc.Lock();

                pVOX.ExportDB(db, strChannel, iDirection, 0, 0, 0, iExcludeDummies);
            }
            finally
            {
                if (doc != null)
                {
                    // Unlocks even when the export throws, but only if the document was obtained.
                    doc.UnLock();
                }
            }
        }

        // channel loading defaults to allchans 
        if (CSYS.iScript() == 0 && doc != null)
        {
            // make sure to load the X, Y, Z chans
            doc.LoadChan("X");
            // This block runs only outside script mode and only when a database document was
            // obtained. Y and Z are loaded here, following X on the line above.
            doc.LoadChan("Y");
            doc.LoadChan("Z");
            doc.LoadAllChans();

            doc.DelLine0();
        }

        // Restores the progress state saved at the start.
        CSYS.Progress(iProg);
    }


    /// <summary>
    /// Called when user presses the OK button.
    /// </summary>
    /// <param name="sender">standard</param>
    /// <param name="e">standard</param>
    private void m_btnOK_Click(object sender, EventArgs e)
    {
        try
        {                     
            if (!this.bValidateDialog())
            {
                // Setting DialogResult to None keeps the dialog open so the user can correct the
                // input.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Values are saved only after validation passes, so invalid input is never written to
            // the settings.
            this.ini.SyncDiskToMatchCurrentControls();
        }
        catch (Exception ex)
        {
            if (ex.Message.Length > 0)
            {
                MessageBox.Show(
                    ex.Message,
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            // Clears pending errors so the user can try again.
            CSYS.iClearErrAP();

            // change the DialogResult so they can fix it
            this.DialogResult = DialogResult.None;
        }
    }


    /// <summary>
    /// Event called when a file path is entered from the Browse button.
    /// </summary>
    /// <param name="sender">standard</param>
    /// <param name="e">standard</param>
    private void inputVoxel_Browsed(object sender, EventArgs e)
    {
        this.UpdateDatabaseBasedOnInputVoxel();
    }


    /// <summary>
    /// Event called when a file path is entered on the TextBox
    /// </summary>
    /// <param name="sender">standard</param>
    /// <param name="e">standard</param>
    private void inputVoxel_FileTextChanged(object sender, EventArgs e)
    {
        this.UpdateDatabaseBasedOnInputVoxel();
    }


    /// <summary>
    /// Update the database edit control based on the input voxel
    /// </summary>
    private void UpdateDatabaseBasedOnInputVoxel()
    {
        string strInputFilePath = this.inputVoxel.strFilePath();

        // Only an existing file updates the database name, so a partly typed path leaves it
        // unchanged.
        if (!String.IsNullOrEmpty(strInputFilePath) && File.Exists(strInputFilePath) == true)
        {
            // The directory is dropped and only the name is kept. For example,
            // C:\data\block.ixritra_voxel becomes block, which then becomes block.gdb.
            string strOutpDatabase = Path.GetFileNameWithoutExtension(strInputFilePath);
            strOutpDatabase = Path.ChangeExtension(strOutpDatabase, _n("gdb"));

            // Overwrites any database name the user typed each time the input changes.
            this.outputDatabase.SetFilePath(strOutpDatabase);
        }
    }


    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertVoxelToGDB));
        IntParameter dummyParameter = new IntParameter();
        StringParameter voxelParameter = new StringParameter();
        StringParameter channelParameter = new StringParameter();
        StringParameter directionParameter = new StringParameter();
        StringParameter databaseParameter = new StringParameter();
        this.outputDummies = new CheckBoxControl();
        this.inputVoxel = new FileEditControl();
        this.channel = new EditStringControl();
        this.direction = new ComboBoxControl();
        this.outputDatabase = new FileEditControl();
        this.m_panelButtons = new PanelControl();
        this.m_btnOK = new ButtonControl();
        this.m_btnCancel = new ButtonControl();
        this.inputVoxelLabel = new LabelControl();
        this.ini = new INI(this.components);
        this.outputDatabaseLabel = new LabelControl();
        this.channelLabel = new LabelControl();
        this.directionLabel = new LabelControl();
        this.m_panelButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // outputDummies
        // 
        resources.ApplyResources(this.outputDummies, "outputDummies");
        this.outputDummies.ErrorProviderBuddy = null;
        this.outputDummies.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
        this.outputDummies.Name = "outputDummies";
        this.outputDummies.RealMaximumSize = new Size(0, 0);
        this.outputDummies.RealMinimumSize = new Size(0, 0);
        // 
        // inputVoxel
        // 
        resources.ApplyResources(this.inputVoxel, "inputVoxel");
        this.inputVoxel.BrowseListItems = null;
        this.inputVoxel.DisplayOverwritePromptgDuringValidation = DisplayOverwritePromptDuringValidationEnum.No;
        this.inputVoxel.ErrorProviderBuddy = this.inputVoxel;
        this.inputVoxel.FileMustExist = FileMustExistEnum.Yes;
        this.inputVoxel.Filters = new FileFilters[1] { FileFilters.VectorVoxel };
        this.inputVoxel.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
        this.inputVoxel.Name = "inputVoxel";
        this.inputVoxel.RequiredFileExtension = "";
        this.inputVoxel.Browsed += new EventHandler(this.inputVoxel_Browsed);
        this.inputVoxel.FileTextChanged += new EventHandler(this.inputVoxel_FileTextChanged);
        // 
        // channel
        // 
        resources.ApplyResources(this.channel, "channel");
        this.channel.DefaultValue = "";
        this.channel.ErrorProviderBuddy = null;
        this.channel.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
        this.channel.Name = "channel";
        this.channel.UsePasswordChars = false;
        // 
        // direction
        // 
        resources.ApplyResources(this.direction, "direction");
        this.direction.DataSource = null;
        this.direction.DefaultValue = "";
        this.direction.ErrorProviderBuddy = null;
        this.direction.Force = true;
        this.direction.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
        this.direction.Name = "direction";
        this.direction.NameOrAlias = ListItemEnum.Alias;
        // 
        // outputDatabase
        // 
        resources.ApplyResources(this.outputDatabase, "outputDatabase");
        this.outputDatabase.BrowseListItems = null;
        this.outputDatabase.ErrorProviderBuddy = null;
        this.outputDatabase.FileMustBeWriteable = FileMustBeWriteableEnum.Yes;
        this.outputDatabase.FileMustExist = FileMustExistEnum.No;
        this.outputDatabase.FileOpenSave = FileOpenSaveEnum.Save;
        this.outputDatabase.Filters = new FileFilters[1] { FileFilters.Database };
        this.outputDatabase.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
        this.outputDatabase.Name = "outputDatabase";
        this.outputDatabase.RequiredFileExtension = "";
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
        this.m_btnOK.BackColor = SystemColors.Control;
        this.m_btnOK.DialogResult = DialogResult.OK;
        this.m_btnOK.Name = "m_btnOK";
        this.m_btnOK.RealMaximumSize = new Size(1000, 23);
        this.m_btnOK.RealMinimumSize = new Size(20, 23);
        this.m_btnOK.UseVisualStyleBackColor = true;
        this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
        // 
        // m_btnCancel
        // 
        resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
        this.m_btnCancel.BackColor = SystemColors.Control;
        this.m_btnCancel.DialogResult = DialogResult.Cancel;
        this.m_btnCancel.Name = "m_btnCancel";
        this.m_btnCancel.RealMaximumSize = new Size(1000, 23);
        this.m_btnCancel.RealMinimumSize = new Size(20, 23);
        this.m_btnCancel.UseVisualStyleBackColor = true;
        // 
        // inputVoxelLabel
        // 
        this.inputVoxelLabel.BuddyControl = this.inputVoxel;
        resources.ApplyResources(this.inputVoxelLabel, "inputVoxelLabel");
        this.inputVoxelLabel.Name = "inputVoxelLabel";
        // 
        // ini
        // 
        this.ini.ContainerControl = this;
        this.ini.GroupName = "EXPDBVOX";
        this.ini.GSColorParameters = new GSColorParameter[0];
        dummyParameter.BuddyControl = this.outputDummies;
        dummyParameter.DefaultValue = 0;
        dummyParameter.HelpDescription = "(none)";
        dummyParameter.Name = "DUMMY";
        this.ini.IntParameters = new IntParameter[] { dummyParameter };
        this.ini.RealParameters = new RealParameter[0];
        voxelParameter.BuddyControl = this.inputVoxel;
        voxelParameter.DefaultValue = "";
        voxelParameter.HelpDescription = "(none)";
        voxelParameter.Name = "VOXEL";
        channelParameter.BuddyControl = this.channel;
        channelParameter.DefaultValue = "";
        channelParameter.HelpDescription = "(none)";
        channelParameter.Name = "CHAN";
        directionParameter.BuddyControl = this.direction;
        directionParameter.DefaultValue = "0";
        directionParameter.HelpDescription = "(none)";
        directionParameter.Name = "DIRECTION";
        databaseParameter.BuddyControl = this.outputDatabase;
        databaseParameter.DefaultValue = "";
        databaseParameter.HelpDescription = "(none)";
        databaseParameter.Name = "DATABASE";
        this.ini.StringParameters = new StringParameter[] { voxelParameter, channelParameter, directionParameter, databaseParameter };
        // 
        // outputDatabaseLabel
        // 
        this.outputDatabaseLabel.BuddyControl = this.outputDatabase;
        resources.ApplyResources(this.outputDatabaseLabel, "outputDatabaseLabel");
        this.outputDatabaseLabel.Name = "outputDatabaseLabel";
        // 
        // channelLabel
        // 
        this.channelLabel.BuddyControl = this.channel;
        resources.ApplyResources(this.channelLabel, "channelLabel");
        this.channelLabel.Name = "channelLabel";
        // 
        // directionLabel
        // 
        this.directionLabel.BuddyControl = this.direction;
        resources.ApplyResources(this.directionLabel, "directionLabel");
        this.directionLabel.Name = "directionLabel";
        // 
        // ConvertVoxelToGDB
        // 
        this.AcceptButton = this.m_btnOK;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.m_btnCancel;
        this.Controls.Add(this.channel);
        this.Controls.Add(this.outputDummies);
        this.Controls.Add(this.directionLabel);
        this.Controls.Add(this.direction);
        this.Controls.Add(this.channelLabel);
        this.Controls.Add(this.outputDatabaseLabel);
        this.Controls.Add(this.outputDatabase);
        this.Controls.Add(this.inputVoxel);
        this.Controls.Add(this.inputVoxelLabel);
        this.Controls.Add(this.m_panelButtons);
        this.HelpTopicID = "selrivan.convert_vectorvoxel_to_gdb";
        this.Name = "ConvertVoxelToGDB";
        this.m_panelButtons.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}}
