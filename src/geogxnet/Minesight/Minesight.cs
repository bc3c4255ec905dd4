/*
 * Imports a .msr file into a map view, either into a new 2D map built from the file, into the
 * "*Data" view of the current map, or into the 3D view when the current map is a 3D view. Run
 * prepares the form, then either shows it as a dialog or fills the controls from the INI group
 * "MINESIGHT", and calls Execute only on an OK result. Execute validates again, opens the file as
 * a data source, settles its coordinate system, picks or creates the map, and loads the data into
 * a named group in the view. bValidateDialog also fills m_strInputFile, which Execute reads, so
 * validation must run before the import. m_b3D and m_bDoMapExistenceCheck are shared between these
 * steps and steer which branches run.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.CoordSysWizard;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Minesight
{
    [Translation("core", "GX/Minesight")]
    public class Minesight : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Set in InitializeForm from whether the current map is a 3D view. In non-interactive runs
        /// Execute replaces it with the stored MINESIGHT/3D setting. It chooses between 3D-view
        /// import and 2D new-or-current map import in both validation and Execute.
        /// </summary>
        private bool m_b3D;

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl fileEdit_InputFile;
        private Ixritra.GX.Controls.LabelControl label_InputFile;
        private Ixritra.GX.Controls.GroupBoxControl gbMapDetailsNewMap;
        private Ixritra.GX.Controls.LabelControl label_MapName;
        private Ixritra.GX.Controls.FileEditControl fileEdit_MapName;
        private Ixritra.GX.Controls.LabelControl label_MapScale;
        private Ixritra.GX.Controls.EditRealControl editReal_MapScale;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_NSSectionView;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_EWSectionView;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_PlanView;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_CreateNewMap;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_UseCurrentMap;
        /// <summary>
        /// Binds controls to the parameters NEWMAP, NEWMAPDETAILSMODE, MAPSCALE, INPUTFILE and
        /// MAPNAME of group MINESIGHT. Run calls RefreshControls on it in non-interactive runs, and
        /// the OK handler calls SyncDiskToMatchCurrentControls.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        /// <summary>
        /// Filled by bValidateDialog, and Execute opens the data source from this path, not from
        /// the control directly.
        /// </summary>
        string m_strInputFile = String.Empty;
        string m_strInputFileExtension = String.Empty;
        /// <summary>
        /// Cleared once an overwrite is accepted, or when not interactive, so later validation
        /// passes do not ask again. An example is the pass Execute makes after OK.
        /// </summary>
        private bool m_bDoMapExistenceCheck = true;

        public Minesight()
        {
            InitializeComponent();
        }

        public Minesight(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Translation runs between the grow start and end calls so the form can enlarge to fit
        /// translated text before the map-state layout changes below.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            base.TranslateControls();
            base.InitializeForm();

            //
            // We know what kind of view we will create if we are in 3D mode
            //
            if (CEMAP.iHaveCurrent() != 0)
                m_b3D = CEMAP.Current().iIs3DView() != 0;

            // In 3D mode the data always goes to the current map's 3D view, so every map-choice
            // control is hidden and the form is shortened. The height drops by the gap from the
            // CreateNewMap radio to the button panel plus one. For example, with the panel at 200
            // and the radio at 120, it shrinks by 81. UseCurrentMap is checked so that
            // bCreateNewMap is false in Execute.
            if (m_b3D)
            {
                this.Height -= (m_panelButtons.Top - radioButtonControl_CreateNewMap.Top + 1);
                radioButtonControl_UseCurrentMap.Checked = true;
                radioButtonControl_CreateNewMap.Visible = false;
                radioButtonControl_UseCurrentMap.Visible = false;
                gbMapDetailsNewMap.Visible = false;
                radioButtonControl_NSSectionView.Visible = false;
                radioButtonControl_EWSectionView.Visible = false;
                radioButtonControl_PlanView.Visible = false;
                label_MapName.Visible = false;
                fileEdit_MapName.Visible = false;
                label_MapScale.Visible = false;
                editReal_MapScale.Visible = false;
                fileEdit_MapName.Enabled = false;
            }
            else
                if (CEMAP.iHaveCurrent() == 0)
                {
                    // With no current map open, only a new map can receive the data, so the
                    // current-map option is forced off.
                    radioButtonControl_CreateNewMap.Checked = true;
                    radioButtonControl_UseCurrentMap.Enabled = false;
                }

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Checks run in stages: base checks, then the file extension, then the map target. Each
        /// stage runs only if the previous one passed. Messages are appended to strINIError, and
        /// they go to the error provider only when bUseErrorProvider is true.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRetVal = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bRetVal = false;

            //
            // Validate the input file
            //
            if (bRetVal)
            {
                this.m_strInputFile = fileEdit_InputFile.strFilePath();
                // The extension is lowercased, so "Pit.MSR" gives ".msr" and passes.
                this.m_strInputFileExtension = Path.GetExtension(this.m_strInputFile).ToLower();

                if (!this.m_strInputFileExtension.Equals(".msr"))
                {
                    bRetVal = false;
                    string strFileError = this._("Unrecognized file extension. Must be one of: .msr");
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(this.fileEdit_InputFile, strFileError);
                    strINIError += fileEdit_InputFile.FormatINIErrorString(strFileError);
                }
            }

            //
            // Validate the map name.  Make sure there is a map extension
            //
            if (bRetVal)
            {
                if (!m_b3D && radioButtonControl_CreateNewMap.Checked)
                {
                    // The name is lowercased before use, so when the file does not exist, the path
                    // written back is also lowercased. "C:\Maps\Pit" becomes "c:\maps\pit.map".
                    // When the file does exist, the overwrite question is asked only
                    // interactively. In non-interactive runs the else branch accepts the overwrite
                    // silently.
                    string strMapName = fileEdit_MapName.strFilePath().ToLower();

                    //
                    // Map doesn't exist, add the extension
                    //
                    if (!File.Exists(strMapName))
                    {
                        if (!Path.GetExtension(strMapName).Equals(".map"))
                            fileEdit_MapName.SetFilePath(String.Format("{0}.map", strMapName));
                    }
                    else
                    {
                        //
                        // Only ask on the first pass
                        //
                        if (m_bDoMapExistenceCheck)
                        {
                            //
                            // Ask the user if they want to overwrite an old map
                            //
                            if (CSYS.iInteractive() == 1 && System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(String.Format(this._("{0} already exists. Overwrite it?"), strMapName), this._("Minesight Import"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                                bRetVal = false;
                            else
                                m_bDoMapExistenceCheck = false;
                        }
                    }
                }
                else
                {
                    // Reached for the current-map option and for 3D mode. Only the 2D current map
                    // is checked here, since a 3D import targets a named 3D view instead of
                    // "*Data".
                    CEMAP map = null;
                    CMAP mapHandle = null;

                    try
                    {
                        if (!this.m_b3D)
                        {
                            map = CEMAP.Current();
                            mapHandle = map.Lock();

                            //
                            // Make sure the current map has a Data view if we are using the current map
                            //
                            if (mapHandle.iExistView("*Data") == 0)
                            {
                                // The message appears only interactively, but validation fails in
                                // either mode.
                                if (CSYS.iInteractive() == 1)
                                    MessageBox.Show(this._("The current map does not contain a \"Data\" view."), this._("Minesight Import"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                                bRetVal = false;
                            }
                        }
                    }
                    finally
                    {
                        // Runs even if iExistView throws, so the map is never left locked by
                        // validation.
                        if (map != null)
                            map.UnLock();

                        if (mapHandle != null)
                            mapHandle.Dispose();
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Entry point. An ApplicationException with an empty message is treated as a quiet cancel,
        /// and one with text aborts with that text. Any other exception aborts with a wrapped
        /// failure message.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so the non-interactive path, which never shows the dialog, goes on to
            // Execute.
            System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                    dlgResult = this.ShowDialog();
                else
                    ini.RefreshControls();
            }
            catch (ApplicationException e)
            {
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
                else
                {
                    dlgResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception ex)
                {
                    // Exceptions with empty messages are dropped without aborting.
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        private void Execute()
        {
            // Validation is repeated here because non-interactive runs never click OK. It also
            // sets m_strInputFile, which the data source is created from below.
            string strErrorMessage = string.Empty;

            //
            // Make sure dialog validates
            //
            if (!bValidateDialog(ref strErrorMessage, false))
                CSYS.Abort(strErrorMessage);

            // Declared outside the try so the finally block can release whatever was acquired
            // before a failure.
            CEMAP map = null;
            CMAP mapHandle = null;
            CMVIEW dataView = null;
            CIPJ ipj = null;
            CGIS dso = null;

            try
            {
                string strInputFile = string.Empty;
                string strViewName = String.Empty;

                // This path is used only in progress text and the wizard title, while the data
                // source itself is opened from m_strInputFile.
                fileEdit_InputFile.GetFilePath(ref strInputFile);

                dso = CGIS.Create(m_strInputFile, "", 8);

                CSYS.Progress(1);

                String strProgMsg = String.Format(this._("Importing {0}"), strInputFile);

                CSYS.ProgName(strProgMsg, 1);

                // The wizard runs only when the source type is unknown. If bRun returns true, the
                // same ipj object is written back to the data source. That object is later passed
                // to CreateMap2D and SetWorkingIPJ.
                ipj = dso.GetIPJ();

                //
                // Only ask the user if the coordinate system is not known
                //
                if (ipj.iSourceType() == (int)IPJType.IPJTYPE_NOT_KNOWN)
                {
                    using (CoordSysWizardMain main = new CoordSysWizardMain())
                    {
                        if (main.bRun(ipj, true, 0, "Minesight", Path.GetFileName(strInputFile)))
                        {
                            dso.SetIPJ(ipj);
                        }
                    }
                }

                // Interactive runs store the 3D flag and the 3D view name under MINESIGHT so a
                // later non-interactive run can target the same view.
                if (CSYS.iInteractive() != 0)
                {
                    if (m_b3D)
                    {
                        map = CEMAP.Current();
                        // Save settings for the next run in non-interactive mode
                        CSYS.SetInt("MINESIGHT", "3D", 1);
                        map.IGet3DViewName(ref strViewName);
                        CSYS.SetString("MINESIGHT", "VIEW3DNAME", strViewName);
                    }
                    else
                    {
                        // Save settings for the next run in non-interactive mode
                        CSYS.SetInt("MINESIGHT", "3D", 0);
                    }
                }
                else
                {
                    // A stored value of 0 or -2147483647 gives 2D mode. Any other value gives 3D
                    // mode and reads the view name.
                    int i = CSYS.iGetInt("MINESIGHT", "3D");

                    m_b3D = i != -2147483647 && i != 0;

                    if (m_b3D)
                        CSYS.GtString("MINESIGHT", "VIEW3DNAME", ref strViewName);
                }
                // In 3D mode this is not used to create a map, but it still decides below whether
                // the view's working coordinate system is set.
                bool bCreateNewMap = radioButtonControl_CreateNewMap.Checked;

                //
                // Create a new map if we are in 2D mode and the user wants to create a new map
                //
                if (!this.m_b3D)
                {
                    if (bCreateNewMap)
                    {
                        string strMapName = fileEdit_MapName.strFilePath();

                        //
                        // Forcibly overwrite the map if it exists
                        //
                        if (1 == CSYS.iFileExist(strMapName))
                        {
                            // Validation has already accepted the overwrite, so an existing map is
                            // unloaded if loaded and then deleted before being recreated.
                            if (1 == CEMAP.iLoaded(strMapName))
                                CEMAP.UnLoad(strMapName);

                            CSYS.iDeleteFile(strMapName);
                        }

                        // 0: plan view, 1: east-west section, 2: north-south section
                        int iSectionStyle = 0;

                        // A section style needs its radio to be both checked and enabled,
                        // otherwise plan view 0 is used. For example, EW checked and enabled gives
                        // 1.
                        if (this.radioButtonControl_EWSectionView.Checked && this.radioButtonControl_EWSectionView.Enabled)
                            iSectionStyle = 1;
                        else if (this.radioButtonControl_NSSectionView.Checked && this.radioButtonControl_NSSectionView.Enabled)
                            iSectionStyle = 2;

                        // The new map is built from the data source with the entered scale and the
                        // resolved coordinate system, then loaded so it can be locked below.
                        dso.CreateMap2D(strMapName, editReal_MapScale.dGetValue(), ipj, iSectionStyle);

                        map = CEMAP.Load(strMapName);
                    }
                }

                // Covers the use-current option, 3D mode, and non-interactive 3D runs where map
                // was never assigned.
                if (map == null)
                    map = CEMAP.Current();

                mapHandle = map.Lock();

                //
                // Import into the current map
                //
                {
                    string strViewActivate = String.Empty;

                    // The 3D view is opened by its stored or queried name, and the import aborts
                    // if that view is not 3D.
                    if (m_b3D)
                    {
                        /* 
                        * Open the 3D view for the data 
                        */
                        dataView = CMVIEW.Create(mapHandle, strViewName, (int)MVIEW_SAMPLEMETHOD.SAMPLE_METHOD_AUTO);
                        strViewActivate = strViewName;

                        if (dataView.iIsView3D() == 0)
                        {
                            CSYS.Abort(string.Format(this._("Importing to 3D View '{0}' but it is not a 3D view"), strViewName));
                        }
                    }
                    else
                    {
                        // The view name is read back so it can be activated and compared with the
                        // group name.
                        dataView = CMVIEW.Create(mapHandle, "*Data", (int)MVIEW_SAMPLEMETHOD.SAMPLE_METHOD_AUTO);
                        dataView.IGetName(ref strViewActivate);
                    }

                    //
                    // Only change the view's ipj if they want to use the current map
                    //
                    if (!bCreateNewMap)
                        dataView.SetWorkingIPJ(ipj);

                    string strGroupName = string.Empty;

                    // If the generated group name equals the view name, ignoring case, a second
                    // name is generated from "MinesightGeometry" instead.
                    CSTR.IGenGroupName("Minesight", Path.GetFileNameWithoutExtension(this.fileEdit_InputFile.strFilePath()), "", ref strGroupName);

                    //
                    // Make sure the group name is not the same name as the view
                    // This has nothing to do with the group name being a channel name
                    // so only compare the names, not the extension
                    //
                    if (strGroupName.ToLower().Equals(strViewActivate.ToLower()))
                        CSTR.IGenGroupName("MinesightGeometry", Path.GetFileNameWithoutExtension(this.fileEdit_InputFile.strFilePath()), "", ref strGroupName);

                    dataView.StartGroup(strGroupName, 1);

                    //
                    // Load the DSO into the map view
                    //
                    dso.LoadMAP(dataView);

                    //
                    //required since other imports add a group if they fail.
                    //
                    dataView.MarkAllGroups(0);
                    // All marks are cleared, then only empty groups are marked, so DelMarkedGroups
                    // removes just the empty groups.
                    dataView.MarkEmptyGroups(1);
                    dataView.DelMarkedGroups();

                    // Captured before the view is disposed, because activation happens after
                    // disposal.
                    bool bIsView3D = false;

                    if (1 == dataView.iIsView3D())
                        bIsView3D = true;

                    //
                    // Dispose this to keep it from being locked
                    //
                    dataView.Dispose();

                    // The map is unlocked before ActivateView is called.
                    if (1 == map.iIsLocked())
                        map.UnLock();

                    if (1 == CSYS.iInteractive())
                    {
                        if (bIsView3D)
                        {
                            map.ActivateView(strViewActivate);
                        }
                    }

                    // Nulling mapHandle tells the finally block that normal cleanup already ran.
                    map.Dispose();
                    mapHandle.Dispose();
                    mapHandle = null;
                }
            }
            catch (Exception e)
            {
                CSYS.Abort(e.Message);
            }
            finally
            {
                // A non-null mapHandle means a failure happened before normal cleanup. In that
                // case the view is released, the map is unlocked and the handle is disposed. map
                // is non-null here because mapHandle came from map.Lock.
                if (mapHandle != null)
                {
                    if (dataView != null)
                    {
                        dataView.Dispose();
                        dataView = null;
                    }

                    if (1 == map.iIsLocked())
                        map.UnLock();

                    mapHandle.Dispose();
                }

                if (dataView != null)
                    dataView.Dispose();

                if (ipj != null)
                    ipj.Dispose();

                if (dso != null)
                    dso.Dispose();
            }
        }

        /// <summary>
        /// A failed validation, or any exception, sets DialogResult to None so the dialog stays
        /// open. Exception text is shown only when it is non-empty, and the error state is then
        /// cleared.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate the dialog
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Writes the accepted control values to the MINESIGHT group.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                CSYS.iClearErrAP();
                // Return none to keep the dialog box open
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Wired to the CreateNewMap radio, this hides and disables the new-map details whenever
        /// UseCurrentMap is checked.
        /// </summary>
        private void NewOrCurrentMap_CheckedChanged(object sender, EventArgs e)
        {
            //
            // If the user wants to use the current map, disable the new map controls
            //
            gbMapDetailsNewMap.Enabled = !radioButtonControl_UseCurrentMap.Checked;
            gbMapDetailsNewMap.Visible = !radioButtonControl_UseCurrentMap.Checked;
        }

        private void radioButtonControl_CreateNewMap_Load(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the controls and binds the INI parameters. NEWMAP is tied to CreateNewMap,
        /// NEWMAPDETAILSMODE to PlanView, MAPSCALE to the scale field, and INPUTFILE and MAPNAME to
        /// the file fields. The section radios carry EnumValues 0, 1 and 2 for plan, EW and NS,
        /// which match the iSectionStyle values in Execute.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Minesight));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.radioButtonControl_CreateNewMap = new Ixritra.GX.Controls.RadioButtonControl();
            this.radioButtonControl_PlanView = new Ixritra.GX.Controls.RadioButtonControl();
            this.editReal_MapScale = new Ixritra.GX.Controls.EditRealControl();
            this.fileEdit_InputFile = new Ixritra.GX.Controls.FileEditControl();
            this.fileEdit_MapName = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.label_InputFile = new Ixritra.GX.Controls.LabelControl();
            this.gbMapDetailsNewMap = new Ixritra.GX.Controls.GroupBoxControl();
            this.radioButtonControl_NSSectionView = new Ixritra.GX.Controls.RadioButtonControl();
            this.radioButtonControl_EWSectionView = new Ixritra.GX.Controls.RadioButtonControl();
            this.label_MapScale = new Ixritra.GX.Controls.LabelControl();
            this.label_MapName = new Ixritra.GX.Controls.LabelControl();
            this.radioButtonControl_UseCurrentMap = new Ixritra.GX.Controls.RadioButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.gbMapDetailsNewMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonControl_CreateNewMap
            // 
            resources.ApplyResources(this.radioButtonControl_CreateNewMap, "radioButtonControl_CreateNewMap");
            this.radioButtonControl_CreateNewMap.Checked = true;
            this.radioButtonControl_CreateNewMap.EnumValue = 1;
            this.radioButtonControl_CreateNewMap.ErrorProviderBuddy = null;
            this.radioButtonControl_CreateNewMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.radioButtonControl_CreateNewMap.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CreateNewMap.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CreateNewMap.Name = "radioButtonControl_CreateNewMap";
            this.radioButtonControl_CreateNewMap.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CreateNewMap.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CreateNewMap.CheckedChanged += new System.EventHandler(this.NewOrCurrentMap_CheckedChanged);
            this.radioButtonControl_CreateNewMap.Load += new System.EventHandler(this.radioButtonControl_CreateNewMap_Load);
            // 
            // radioButtonControl_PlanView
            // 
            resources.ApplyResources(this.radioButtonControl_PlanView, "radioButtonControl_PlanView");
            this.radioButtonControl_PlanView.Checked = true;
            this.radioButtonControl_PlanView.EnumValue = 0;
            this.radioButtonControl_PlanView.ErrorProviderBuddy = null;
            this.radioButtonControl_PlanView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.radioButtonControl_PlanView.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_PlanView.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_PlanView.Name = "radioButtonControl_PlanView";
            this.radioButtonControl_PlanView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_PlanView.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // editReal_MapScale
            // 
            resources.ApplyResources(this.editReal_MapScale, "editReal_MapScale");
            this.editReal_MapScale.ButtonImage = null;
            this.editReal_MapScale.DefaultValue = -1E+32;
            this.editReal_MapScale.ErrorProviderBuddy = null;
            this.editReal_MapScale.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.editReal_MapScale.MaximumLength = 32767;
            this.editReal_MapScale.MaximumValue = -1E+32;
            this.editReal_MapScale.MinimumValue = -1E+32;
            this.editReal_MapScale.Name = "editReal_MapScale";
            this.editReal_MapScale.Required = false;
            // 
            // fileEdit_InputFile
            // 
            resources.ApplyResources(this.fileEdit_InputFile, "fileEdit_InputFile");
            this.fileEdit_InputFile.ErrorProviderBuddy = null;
            this.fileEdit_InputFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
            this.fileEdit_InputFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.fileEdit_InputFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.fileEdit_InputFile.Name = "fileEdit_InputFile";
            // 
            // fileEdit_MapName
            // 
            resources.ApplyResources(this.fileEdit_MapName, "fileEdit_MapName");
            this.fileEdit_MapName.ErrorProviderBuddy = null;
            this.fileEdit_MapName.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Any;
            this.fileEdit_MapName.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Map};
            this.fileEdit_MapName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Horizontal;
            this.fileEdit_MapName.Name = "fileEdit_MapName";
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
            this.m_btnOK.BuddyControl = null;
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
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // label_InputFile
            // 
            this.label_InputFile.BuddyControl = this.fileEdit_InputFile;
            resources.ApplyResources(this.label_InputFile, "label_InputFile");
            this.label_InputFile.Name = "label_InputFile";
            // 
            // gbMapDetailsNewMap
            // 
            resources.ApplyResources(this.gbMapDetailsNewMap, "gbMapDetailsNewMap");
            this.gbMapDetailsNewMap.Controls.Add(this.radioButtonControl_NSSectionView);
            this.gbMapDetailsNewMap.Controls.Add(this.radioButtonControl_EWSectionView);
            this.gbMapDetailsNewMap.Controls.Add(this.radioButtonControl_PlanView);
            this.gbMapDetailsNewMap.Controls.Add(this.label_MapScale);
            this.gbMapDetailsNewMap.Controls.Add(this.editReal_MapScale);
            this.gbMapDetailsNewMap.Controls.Add(this.label_MapName);
            this.gbMapDetailsNewMap.Controls.Add(this.fileEdit_MapName);
            this.gbMapDetailsNewMap.Name = "gbMapDetailsNewMap";
            this.gbMapDetailsNewMap.TabStop = false;
            // 
            // radioButtonControl_NSSectionView
            // 
            resources.ApplyResources(this.radioButtonControl_NSSectionView, "radioButtonControl_NSSectionView");
            this.radioButtonControl_NSSectionView.EnumValue = 2;
            this.radioButtonControl_NSSectionView.ErrorProviderBuddy = null;
            this.radioButtonControl_NSSectionView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.radioButtonControl_NSSectionView.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NSSectionView.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NSSectionView.Name = "radioButtonControl_NSSectionView";
            this.radioButtonControl_NSSectionView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NSSectionView.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // radioButtonControl_EWSectionView
            // 
            resources.ApplyResources(this.radioButtonControl_EWSectionView, "radioButtonControl_EWSectionView");
            this.radioButtonControl_EWSectionView.EnumValue = 1;
            this.radioButtonControl_EWSectionView.ErrorProviderBuddy = null;
            this.radioButtonControl_EWSectionView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.radioButtonControl_EWSectionView.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_EWSectionView.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_EWSectionView.Name = "radioButtonControl_EWSectionView";
            this.radioButtonControl_EWSectionView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_EWSectionView.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // label_MapScale
            // 
            this.label_MapScale.BuddyControl = this.editReal_MapScale;
            resources.ApplyResources(this.label_MapScale, "label_MapScale");
            this.label_MapScale.Name = "label_MapScale";
            // 
            // label_MapName
            // 
            this.label_MapName.BuddyControl = this.fileEdit_MapName;
            resources.ApplyResources(this.label_MapName, "label_MapName");
            this.label_MapName.Name = "label_MapName";
            // 
            // radioButtonControl_UseCurrentMap
            // 
            resources.ApplyResources(this.radioButtonControl_UseCurrentMap, "radioButtonControl_UseCurrentMap");
            this.radioButtonControl_UseCurrentMap.EnumValue = 0;
            this.radioButtonControl_UseCurrentMap.ErrorProviderBuddy = null;
            this.radioButtonControl_UseCurrentMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.radioButtonControl_UseCurrentMap.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_UseCurrentMap.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_UseCurrentMap.Name = "radioButtonControl_UseCurrentMap";
            this.radioButtonControl_UseCurrentMap.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_UseCurrentMap.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "MINESIGHT";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.radioButtonControl_CreateNewMap;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "NEWMAP";
            intParameter2.BuddyControl = this.radioButtonControl_PlanView;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "NEWMAPDETAILSMODE";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2};
            realParameter1.BuddyControl = this.editReal_MapScale;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "MAPSCALE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.fileEdit_InputFile;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INPUTFILE";
            stringParameter2.BuddyControl = this.fileEdit_MapName;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "MAPNAME";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // Minesight
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.radioButtonControl_UseCurrentMap);
            this.Controls.Add(this.radioButtonControl_CreateNewMap);
            this.Controls.Add(this.label_InputFile);
            this.Controls.Add(this.fileEdit_InputFile);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.gbMapDetailsNewMap);
            this.HelpTopicID = "geogxnet.Ixritra_GX_MINESIGHT_MINESIGHT";
            this.Name = "Minesight";
            this.m_panelButtons.ResumeLayout(false);
            this.gbMapDetailsNewMap.ResumeLayout(false);
            this.gbMapDetailsNewMap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
