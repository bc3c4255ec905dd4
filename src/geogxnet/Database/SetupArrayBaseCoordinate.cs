/*
 * Edits the base coordinate properties of an array channel: its domain (none, time windows, times,
 * frequencies, elevations, depths or velocities), an offset or initial value, one value per array
 * element, and units. With the database constructor path, InitializeForm locks the current
 * database, reads the current channel's array size and stored base information, and fills the
 * controls from them; the stand-alone constructor pushes the caller's values in through the public
 * properties instead. The shared hVV vector carries element values between the text field, the
 * start and increment fields, the data grid and the database, and UpdateDataGrid rebuilds the grid
 * from whichever input is active. The constructing flag silences several change handlers while
 * code sets controls. On OK, bValidateDialog checks the value count, negative depths and changes
 * to stored properties, and Run then calls Execute, which writes the result with
 * SetTimeOrFrequencyParameters.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Constants = Ixritra.Desktop.GXNet.Constants;

namespace Ixritra.GX.Database
{
    ///<summary>The array channel base coordinate properties dialog.</summary>
    [Translation("core", "GX/Database")]
    public class SetupArrayBaseCoordinate : BaseForm
    {
        /// <summary>
        /// Current editable database, set only when useCurrentDB is true; Dispose unlocks it
        /// together with the symbol locks on hDB.
        /// </summary>
        private Ixritra.Desktop.GXNet.CEDB hEDB;
        /// <summary>
        /// Database obtained from hEDB.Lock(); used for every channel lookup, symbol lock, read and
        /// write in this dialog.
        /// </summary>
        private GeoEngine.Core.GXNet.CDB hDB;
        /// <summary>
        /// Shared vector of element values as doubles, created in InitializeForm and overwritten by
        /// most helpers; several methods declare a local of the same name, so writes meant for this
        /// buffer use this.hVV there.
        /// </summary>
        private GeoEngine.Core.GXNet.CVV hVV;

        /// <summary>
        /// Domain read from the channel at start-up; the change confirmation in bValidateDialog
        /// only runs when this is not the none domain.
        /// </summary>
        private int initialDomain;
        /// <summary>
        /// Current domain code, set by the Domain setter and by SetupControlsFromBaseType from the
        /// base type combo.
        /// </summary>
        private int domain;

        /// <summary>
        /// Array element count; parsing and grid reads size their vectors to this, and the
        /// validation compares the grid count against it.
        /// </summary>
        private int numWindows;
        /// <summary>
        /// While true, the base type, time window text and grid cell handlers return at once, so
        /// values set by code do not cascade into grid rebuilds; the offset and increment handlers
        /// do not check it.
        /// </summary>
        private bool constructing;
        /// <summary>
        /// Name of the channel being edited; stays empty in stand-alone use.
        /// </summary>
        private string channelName = string.Empty;
        /// <summary>
        /// The offset control serves as delay time or base frequency in time and frequency domains
        /// and as initial value in the other domains, so the two meanings are remembered apart here
        /// and in startValue and restored when the layout switches.
        /// </summary>
        private double offsetValue = Ixritra.GSF.Dummy.Value;
        private double startValue = Ixritra.GSF.Dummy.Value;
        /// <summary>
        /// Last increment entered or derived; written back into the increment control by
        /// SetupControlsFromBaseType.
        /// </summary>
        private double incrementValue = Ixritra.GSF.Dummy.Value;

        /// <summary>
        /// True by default; the stand-alone constructor clears it before InitializeForm, so no
        /// database is read and no change confirmation is asked.
        /// </summary>
        private bool useCurrentDB = true;
        /// <summary>
        /// Cleared once the user confirms a modification, so a later validation pass in the same
        /// session does not ask again.
        /// </summary>
        private bool checkForModification = true;
        /// <summary>
        /// When true, only time windows and frequencies are offered and units are limited to ms and
        /// Hz.
        /// </summary>
        private bool useIPSystem;
        /// <summary>
        /// Set by Execute so validation skips the interactive negative-depth prompt.
        /// </summary>
        private bool executing = false;

        /// <summary>Constructor for stand-alone usage (not from an EDB)</summary>
        /// <param name="domain">The array domain to initialize the dialog to.</param>
        /// <param name="nWindows">The number of array elements.</param>
        /// <param name="delayTime">The base offset (time, frequency, etc.)</param>
        /// <param name="units">The units (channel units) that increment and windows are expressed in</param>
        /// <param name="windows">An array <c>nWindows</c> long that specifies increments between elements of the array. They
        /// can be formatted in one of 2 ways: Explicitly enter each element (eg. 0.25 0.5 1.0 2 5)
        /// or enter a value, 'x', and # of elements (eg. 1.0 x 20) for regularly spaced windows.</param>
        /// <param name="useIP">True to setup for IP (no additional options, highlight time windows or frequencies field)</param>
        public SetupArrayBaseCoordinate(int domain, int nWindows, double delayTime, string units, string windows, bool useIP)
        {
            // Raised so that change handlers fired while building the form return early.
            constructing = true;
            // Cleared before InitializeForm runs so it skips reading the current database.
            useCurrentDB = false;
            this.useIPSystem = useIP;
            InitializeComponent();
            // InitializeForm sets constructing back to false when it ends, so the property setters
            // below run with the change handlers active.
            InitializeForm();

            // Domain comes first so the units list can be loaded for it before Units selects an
            // entry.
            Domain = domain;
            LoadUnitsForSelectedBaseType();
            // Set before Windows because the Windows setter expands and re-formats the text to
            // exactly this many values.
            NumberOfWindows = nWindows;
            // DelayTime always stores offsetValue but only writes the offset control while the
            // time windows field is enabled.
            DelayTime = delayTime;
            Windows = windows;
            Units = units;
            constructing = false;
        }

        /// <summary>Designer's constructor</summary>
        /// <param name="pGeo">Designer's pointer</param>
        public SetupArrayBaseCoordinate(IntPtr pGeo) : base(pGeo)
        {
            // Only the designer layout is built here; Run calls InitializeForm later.
            constructing = true;
            InitializeComponent();
            constructing = false;
        }

        #region Dialog Designer code
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.EditRealControl offset;
        private Ixritra.GX.Controls.LabelControl offsetLabel;
        private Ixritra.GX.Controls.LabelControl timeWindowsLabel;
        private Ixritra.GX.Controls.EditStringControl timeWindows;
        /// <summary>
        /// Column 0 shows the element index, column 1 holds the editable value, column 2 the centre
        /// time of each window and is made visible only for the time windows domain.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zone;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxvalue;
        private System.Windows.Forms.DataGridViewButtonColumn Colour;
        private Ixritra.GX.Controls.LabelControl numberOfWindows;
        private Ixritra.GX.Controls.LabelControl numerOfWindowsLabel;
        private Ixritra.GX.Controls.ComboBoxControl baseType;
        private Ixritra.GX.Controls.LabelControl baseTypeLabel;
        private Ixritra.GX.Controls.LabelControl unitsLabel;
        private Ixritra.GX.Controls.ComboBoxControl unitsCtl;
        private Ixritra.GX.Controls.EditRealControl increment;
        private Ixritra.GX.Controls.ButtonControl copyFromButton;

        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ixritra.GX.Database.SetupArrayBaseCoordinate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.copyFromButton = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.offset = new Ixritra.GX.Controls.EditRealControl();
            this.offsetLabel = new Ixritra.GX.Controls.LabelControl();
            this.timeWindowsLabel = new Ixritra.GX.Controls.LabelControl();
            this.timeWindows = new Ixritra.GX.Controls.EditStringControl();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.Zone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colour = new System.Windows.Forms.DataGridViewButtonColumn();
            this.numberOfWindows = new Ixritra.GX.Controls.LabelControl();
            this.numerOfWindowsLabel = new Ixritra.GX.Controls.LabelControl();
            this.baseType = new Ixritra.GX.Controls.ComboBoxControl();
            this.baseTypeLabel = new Ixritra.GX.Controls.LabelControl();
            this.unitsLabel = new Ixritra.GX.Controls.LabelControl();
            this.unitsCtl = new Ixritra.GX.Controls.ComboBoxControl();
            this.increment = new Ixritra.GX.Controls.EditRealControl();
            this.m_panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.copyFromButton);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // copyFromButton
            // 
            this.copyFromButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.copyFromButton, "copyFromButton");
            this.copyFromButton.Name = "copyFromButton";
            this.copyFromButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.copyFromButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.copyFromButton.UseVisualStyleBackColor = true;
            this.copyFromButton.Click += new System.EventHandler(this.copyFromButton_Click);
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // offset
            // 
            this.offset.ErrorProviderBuddy = null;
            resources.ApplyResources(this.offset, "offset");
            this.offset.MaximumLength = 32767;
            this.offset.Name = "offset";
            this.offset.Required = false;
            this.offset.Value = -1E+32;
            this.offset.ValueChanged += new System.EventHandler(this.offset_ValueChanged);
            // 
            // offsetLabel
            // 
            this.offsetLabel.BuddyControl = this.offset;
            resources.ApplyResources(this.offsetLabel, "offsetLabel");
            this.offsetLabel.Name = "offsetLabel";
            // 
            // timeWindowsLabel
            // 
            this.timeWindowsLabel.BuddyControl = this.timeWindows;
            resources.ApplyResources(this.timeWindowsLabel, "timeWindowsLabel");
            this.timeWindowsLabel.Name = "timeWindowsLabel";
            // 
            // timeWindows
            // 
            this.timeWindows.DefaultValue = "";
            this.timeWindows.ErrorProviderBuddy = null;
            resources.ApplyResources(this.timeWindows, "timeWindows");
            this.timeWindows.Name = "timeWindows";
            this.timeWindows.Required = false;
            this.timeWindows.UsePasswordChars = false;
            this.timeWindows.TextChanged += new System.EventHandler(this.timeWindows_TextChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Zone,
            this.maxvalue,
            this.Colour});
            this.dataGridView.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            // 
            // Zone
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Zone.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Zone, "Zone");
            this.Zone.Name = "Zone";
            this.Zone.ReadOnly = true;
            this.Zone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // maxvalue
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.maxvalue.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.maxvalue, "maxvalue");
            this.maxvalue.Name = "maxvalue";
            this.maxvalue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Colour
            // 
            this.Colour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Colour, "Colour");
            this.Colour.Name = "Colour";
            this.Colour.ReadOnly = true;
            this.Colour.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // numberOfWindows
            // 
            resources.ApplyResources(this.numberOfWindows, "numberOfWindows");
            this.numberOfWindows.Name = "numberOfWindows";
            // 
            // numerOfWindowsLabel
            // 
            resources.ApplyResources(this.numerOfWindowsLabel, "numerOfWindowsLabel");
            this.numerOfWindowsLabel.Name = "numerOfWindowsLabel";
            // 
            // baseType
            // 
            this.baseType.DataSource = null;
            this.baseType.DefaultValue = "";
            this.baseType.ErrorProviderBuddy = null;
            resources.ApplyResources(this.baseType, "baseType");
            this.baseType.Force = true;
            this.baseType.Name = "baseType";
            this.baseType.NameOrAlias = ListItemEnum.Alias;
            this.baseType.Required = true;
            this.baseType.SelectedValueChanged += new System.EventHandler(this.baseType_SelectedValueChanged);
            // 
            // baseTypeLabel
            // 
            resources.ApplyResources(this.baseTypeLabel, "baseTypeLabel");
            this.baseTypeLabel.Name = "baseTypeLabel";
            // 
            // unitsLabel
            // 
            resources.ApplyResources(this.unitsLabel, "unitsLabel");
            this.unitsLabel.Name = "unitsLabel";
            // 
            // unitsCtl
            // 
            this.unitsCtl.DataSource = null;
            this.unitsCtl.DefaultValue = "";
            this.unitsCtl.ErrorProviderBuddy = null;
            resources.ApplyResources(this.unitsCtl, "unitsCtl");
            this.unitsCtl.Force = true;
            this.unitsCtl.Name = "unitsCtl";
            this.unitsCtl.NameOrAlias = ListItemEnum.Alias;
            this.unitsCtl.Required = true;
            this.unitsCtl.SelectedValueChanged += new System.EventHandler(this.unitsCtl_SelectedValueChanged);
            // 
            // increment
            // 
            this.increment.ErrorProviderBuddy = null;
            resources.ApplyResources(this.increment, "increment");
            this.increment.MaximumLength = 32767;
            this.increment.Name = "increment";
            this.increment.Required = false;
            this.increment.Value = -1E+32;
            this.increment.ValueChanged += new System.EventHandler(this.increment_ValueChanged);
            // 
            // SetupArrayBaseCoordinate
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.increment);
            this.Controls.Add(this.unitsLabel);
            this.Controls.Add(this.unitsCtl);
            this.Controls.Add(this.baseTypeLabel);
            this.Controls.Add(this.baseType);
            this.Controls.Add(this.numberOfWindows);
            this.Controls.Add(this.numerOfWindowsLabel);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.timeWindows);
            this.Controls.Add(this.timeWindowsLabel);
            this.Controls.Add(this.offsetLabel);
            this.Controls.Add(this.offset);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_Database_SetupArrayBaseCoordinate";
            this.Name = "SetupArrayBaseCoordinate";
            this.m_panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Unlocking and disposing happen only when disposing. hDB is assumed to be set
            // whenever hEDB is.
            if( disposing )
            {
                // components is null unless the designer added container components.
                if (components != null)
                    components.Dispose();
                // hEDB is set only in database mode; symbol locks are released before the database
                // lock itself.
                if (hEDB != null)
                {
                    hDB.UnLockAllSymb();
                    hEDB.UnLock();
                }
                // hVV stays null if InitializeForm never ran.
                if (hVV != null)
                    hVV.Dispose();
            }
            // The base class runs its own cleanup for both disposing and finalizer calls.
            base.Dispose( disposing );
        }
        #endregion

        #region Helper methods for initializing and validating dialog (not needed by GXDesigner)

        ///<summary>Called to set the initial condition of the dialog</summary>
        protected override void InitializeForm()
        {
            // Raised so that combo items and values set below do not trigger grid rebuilds before
            // the form is complete.
            constructing = true;
            // Paired with EndGrowFormDuringTranslation at the end so the form can grow to fit
            // translated labels.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // Starts empty; every reader resizes it before use.
            hVV = GeoEngine.Core.GXNet.CVV.Create((int)GeoEngine.Core.GXNet.VVE.GS_DOUBLE, 0);

            // Each combo item carries the numeric domain constant as its value, which
            // SetupControlsFromBaseType and LoadUnitsForSelectedBaseType read back with
            // Int32.Parse.
            if (useIPSystem)
            {
                this.Text = _("Setup IP Time Windows or Frequencies");
                unitsCtl.Force = true;
                baseType.AddItem(_("Time windows"),(int)Constants.DB_DOMAIN_TIME);
                baseType.AddItem(_("Frequencies"), (int)Constants.DB_DOMAIN_FREQUENCY);
            }
            else
            {
                unitsCtl.Force = false;
                baseType.AddItem(_("None"), (int)Constants.DB_DOMAIN_NONE);
                baseType.AddItem(_("Time windows"), (int)Constants.DB_DOMAIN_TIME);
                baseType.AddItem(_("Times"), (int)Constants.DB_DOMAIN_TIME_ZERO);
                baseType.AddItem(_("Frequencies"), (int)Constants.DB_DOMAIN_FREQUENCY);
                baseType.AddItem(_("Elevations"), (int)Constants.DB_DOMAIN_ELEVATION);
                baseType.AddItem(_("Depths"), (int)Constants.DB_DOMAIN_DEPTH);
                baseType.AddItem(_("Velocities"), (int)Constants.DB_DOMAIN_VELOCITY);
            }

            // Only the database path reads a channel; stand-alone use gets its values from the
            // constructor.
            if (useCurrentDB)
            {
                // Get the current EDB.
                hEDB = Ixritra.Desktop.GXNet.CEDB.Current();

                // The current channel symbol is read from the editable database, and its name is
                // fetched after the lock so all later lookups go by name.
                int channelSymbol = hEDB.GetCurChanSymb();
                hDB = hEDB.Lock();
                hDB.IGetChanName(channelSymbol, ref channelName);

                // Set up based on the selected channel
                numWindows = ChannelArraySize(hDB, channelName);
                numberOfWindows.Text = numWindows.ToString();
                // Reads domain, offset, values and units from the channel into the controls and
                // rebuilds the grid.
                SetupWindowValuesFromChannel();
                // Loaded after the domain is known; the units chosen from the channel are
                // re-selected if the new list holds them.
                LoadUnitsForSelectedBaseType();
                // Captured after the channel was read, so it reflects the stored domain rather
                // than the combo's default.
                initialDomain = Domain;
                // Shows the copy button only when other array channels of the same size carry base
                // properties.
                EnableDisableCopyFromButton();
            }
            constructing = false;
            EndGrowFormDuringTranslation();
        }

        ///<summary>Called when OK button pressed. Return bool indicating validity</summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Each failed check below appends to strINIError and, when asked, marks the offending
            // control through the error provider.
            bool isValid = true;

            #region Post constructor built-in validation
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                isValid = false;
            }
            #endregion

            // Now call custom validation code here. 
            if (isValid)
            {
                // For time windows the grid must hold no values or exactly numWindows; with 5
                // windows and only 3 parsable cells the check fails.
                if (domain == Constants.DB_DOMAIN_TIME)
                {
                    // Windows. Not empty and #pts matches number of windows
                    GetWindowValuesFromDataGrid(hVV);
                    if (hVV.iLength() != 0 && hVV.iLength()!= numWindows)
                    {
                        string strError = _("Invalid format. Leave blank, enter a single number, or a comma-separated list of values (see the help).");
                        if (bUseErrorProvider)
                            this.ControlErrorProvider.SetError(timeWindows, strError);
                        strINIError += timeWindows.FormatINIErrorString(strError);
                        isValid = false;
                     }
                }
                else if (domain == Constants.DB_DOMAIN_DEPTH)
                {
                    // Depth values are read from the grid; the prompt only appears in an
                    // interactive session and not during Execute.
                    GetWindowValuesFromDataGrid(hVV);
                    if (hVV.iLength() != 0)
                    {
                        if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1 && !executing)
                        {
                            double min = 0;
                            double max = 0;
                            hVV.RangeDouble(ref min, ref max);
                            // A negative minimum asks the user to confirm; answering anything but
                            // Yes rejects the dialog with an error on the base type control.
                            if (min < 0 && min != Ixritra.GSF.Dummy.Value)
                            {
                                string windowCaption = this.Text;
                                string message;
                                message = _("Depths are interpreted here as positive down; if you wish to enter negative offsets from ground (\"negative depths down\") select \"Elevations\" as the Base type");
                                message += _("\n\r\n\rAre you sure you wish to enter negative depths, giving locations above topography?");
                                if (MessageBox.Show(message, windowCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                {
                                    string strError = _("Negative depths: use positive depth values or select elevations as base type.");
                                    if (bUseErrorProvider)
                                        this.ControlErrorProvider.SetError(baseType, strError);
                                    strINIError += baseType.FormatINIErrorString(strError);
                                    isValid = false;
                                }
                            }
                        }
                    }
                }
            }

            // if using the currentDB, confirm changes with user if domains have been modified
            if (isValid)
            {
                // The change confirmation is asked only in database mode, only interactively, and
                // only when the channel had base properties at start.
                if (useCurrentDB && GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
                {
                    if (checkForModification && initialDomain != Ixritra.Desktop.GXNet.Constants.DB_DOMAIN_NONE && BasePropertiesHaveBeenModified())
                    {
                        string message;
                        if (domain == Constants.DB_DOMAIN_NONE)
                            message = _("Are you sure you wish to remove existing base properties?");
                        else
                            message = _("Are you sure you wish to modify existing base properties?");
                        if (MessageBox.Show(message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            // Declining a removal adds an error message; declining a modification
                            // only marks the dialog invalid.
                            if (domain == Constants.DB_DOMAIN_NONE)
                            {
                                string strError = _("Existing base properties would be removed.");
                                if (bUseErrorProvider)
                                    this.ControlErrorProvider.SetError(baseType, strError);
                                strINIError += baseType.FormatINIErrorString(strError);

                            }
                            // The dialog stays invalid so the user can keep editing.
                            isValid = false;
                        }
                        else
                            checkForModification = false;
                    }
                }
            }
         
            // True only when the base checks and every custom check passed.
            return isValid;
        }

        #endregion

        #region Public methods

        ///<summary>Designer entry point, no user to commands sent to internal variables</summary>
        [CGX("")]
        public void Run()
        {
            // Defaults to OK so a non-interactive run goes straight to Execute without showing the
            // form.
            DialogResult Button = DialogResult.OK;

            try
            {
                // Needed here because the designer constructor does not call InitializeForm.
                InitializeForm();
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0 )
                {
                    Button = this.ShowDialog();
                }
            }
            catch (System.ApplicationException e)
            {
                // An ApplicationException with an empty message counts as a cancel; any other
                // message aborts with that text.
                if (e.Message.Length > 0)
                    GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
                else
                    Button = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                // Any other exception aborts with a failure message built from its text.
                GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            // have to translate user input to internal variables that the desinger can access
            // otherwise designer's access back to these object zombies (they are disposed by process time)
            if (Button == DialogResult.OK)
            {
                try
                {
                    // Reads the controls while they still exist and writes the result to the
                    // channel.
                    Execute();
                }
                catch (Exception e)
                {
                    // Exceptions with an empty message are dropped silently.
                    if (e.Message.Length > 0)
                        GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
                }
            }
        }


        // called once OK is selected for stand-alone mode: extract dialog values
        private void Execute()
        {
            // Collects the messages of every failed validation check.
            string strINIError = string.Empty;
            try
            {
                executing = true;  // to avoid dialogs
                // Validation runs without the error provider; any failure aborts with the
                // collected messages.
                if (!bValidateDialog(ref strINIError, false))
                    GeoEngine.Core.GXNet.CSYS.Abort(strINIError);

                // Time and frequency domains take values from the text field; other domains take
                // them from the grid.
                if (timeWindows.Enabled)
                    GetWindowValuesFromControl(hVV);
                else
                    GetWindowValuesFromDataGrid(hVV);

                // The offset control supplies the delay time in time and frequency domains and the
                // initial value in the others.
                SetTimeOrFrequencyParameters(hDB, channelName, domain, offset.dGetValue(), hVV, Units);
            }
            finally
            {
                // Cleared even when the write throws, so later validations prompt again.
                executing = false;
            }
        }

        #endregion

        #region Form control event handlers

        // Called when OK is pressed. Return 0 if there are invalid args, 1 to pass args accepted
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the form open even though the OK button
                // carries an OK result.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (Exception err)
            {
                // Errors are shown, the engine's error state is cleared, and the dialog stays
                // open.
                if (err.Message.Length > 0)
                    MessageBox.Show(err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        // Updates the controls and the data grid for a changed domain.
        private void timeDomain_Changed(object sender, EventArgs e)
        {
            // Skipped while code is setting controls.
            if (constructing)
                return;
            // Lays out the controls for the current domain before the grid is rebuilt from them.
            SetupControlsFromBaseType();

            UpdateDataGrid();
        }

        private void SetupControlsFromBaseType()
        {
            // The combo value is the numeric domain constant that InitializeForm stored with each
            // item.
            domain = Int32.Parse(baseType.strGetValue());

            // With no domain only the array size label remains; the value inputs, units and grid
            // are hidden and disabled.
            if (domain == Constants.DB_DOMAIN_NONE)
            {
                numerOfWindowsLabel.Text = _("Array size:");
                timeWindows.Enabled = false;
                timeWindows.Visible = false;
                timeWindowsLabel.Visible = false;
                increment.Enabled = false;
                increment.Visible = false;
                offset.Enabled = false;
                offset.Visible = false;
                offset.MinimumValue = Ixritra.GSF.Dummy.Value;
                offsetLabel.Visible = false;
                unitsCtl.Enabled = false;
                unitsCtl.Visible = false;
                unitsLabel.Visible = false;
                dataGridView.Enabled = false;
                dataGridView.Visible = false;
            }
            else if (domain == Constants.DB_DOMAIN_FREQUENCY || domain == Constants.DB_DOMAIN_TIME)
            {
                timeWindows.Enabled = true;
                timeWindows.Visible = true;
                timeWindowsLabel.Visible = true;
                increment.Enabled = false;
                increment.Visible = false;
                offset.Enabled = true;
                offset.Visible = true;
                offset.MinimumValue = 0;
                offset.SetValue(offsetValue);
                offsetLabel.Visible = true;
                unitsCtl.Enabled = true;
                unitsCtl.Visible = true;
                unitsLabel.Visible = true;

                if (domain == Constants.DB_DOMAIN_FREQUENCY)
                {
                    numerOfWindowsLabel.Text = _("Frequencies:");
                    timeWindowsLabel.Text = _("Frequencies:");
                    offsetLabel.Text = _("Base frequency:");
                    // Headers embed the current units, for example "Frequency (Hz)".
                    dataGridView.Columns[1].HeaderText = string.Format(TranslateForm._n("Frequency ({0})"), Units);
                    // The centre-time column only makes sense for time windows, so it is hidden
                    // for frequencies.
                    dataGridView.Columns[2].Visible = false;
                }
                else
                {
                    numerOfWindowsLabel.Text = _("Windows:");
                    timeWindowsLabel.Text = _("Time windows:");
                    offsetLabel.Text = _("Delay time:");
                    dataGridView.Columns[1].HeaderText = string.Format(TranslateForm._n("Width ({0})"), Units);
                    dataGridView.Columns[2].Visible = true;
                    dataGridView.Columns[2].HeaderText = string.Format(TranslateForm._n("Time ({0})"), Units);
                }
                dataGridView.Enabled = true;
                dataGridView.Visible = true;
                // Removes dummies from the shared vector as a side effect; when the remaining
                // values are evenly spaced the text becomes "first increment", so 1, 2, 3 becomes
                // "1 1".
                double incrementFromWindowVV = GetIncrementValueFromVV(hVV);
                if (incrementFromWindowVV != Ixritra.GSF.Dummy.Value)
                {
                    // time windows specified by initial value and increment
                    timeWindows.SetCurrentValue(string.Format(TranslateForm._n("{0} {1}"), hVV.rGetReal(0), incrementFromWindowVV));
                }
            }
            else
            {
                // Other domains edit through the start and increment fields; the time windows
                // label stays visible and is relabelled "Increment:" for the increment control.
                timeWindows.Enabled = false;
                timeWindows.Visible = false;
                timeWindowsLabel.Visible = true;
                increment.Enabled = true;
                increment.Visible = true;
                increment.SetValue(incrementValue);
                offset.Enabled = true;
                offset.Visible = true;
                offsetLabel.Visible = true;
                unitsCtl.Enabled = true;
                unitsCtl.Visible = true;
                unitsLabel.Visible = true;
                dataGridView.Columns[2].Visible = false;
                dataGridView.Enabled = true;
                dataGridView.Visible = true;

                offsetLabel.Text = _("Initial value:");
                timeWindowsLabel.Text = _("Increment:");
                string dgColumnHeader = string.Empty;
                // Times and velocities keep a minimum of 0, while depths and elevations take the
                // dummy value as minimum so negative entries are allowed.
                if (domain == Constants.DB_DOMAIN_TIME_ZERO)
                {
                    offset.MinimumValue = 0;
                    numerOfWindowsLabel.Text = _("Times:");
                    dgColumnHeader = _("Times");
                }
                else if (domain == Constants.DB_DOMAIN_DEPTH)
                {
                    offset.MinimumValue = Ixritra.GSF.Dummy.Value;
                    numerOfWindowsLabel.Text = _("Depths:");
                    dgColumnHeader = _("Depths");
                }
                else if (domain == Constants.DB_DOMAIN_ELEVATION)
                {
                    offset.MinimumValue = Ixritra.GSF.Dummy.Value;
                    numerOfWindowsLabel.Text = _("Elevations:");
                    dgColumnHeader = _("Elevations");
                }
                else if (domain == Constants.DB_DOMAIN_VELOCITY)
                {
                    offset.MinimumValue = 0;
                    numerOfWindowsLabel.Text = _("Velocities:");
                    dgColumnHeader = _("Velocities");
                }
                // Restores the remembered initial value into the shared offset control.
                offset.SetValue(startValue);
                dataGridView.Columns[1].HeaderText = string.Format(TranslateForm._n("{0} ({1})"), dgColumnHeader, Units);
                // Evenly spaced values overwrite Start and Increment, so 10, 20, 30 gives start 10
                // and increment 10; otherwise the remembered values stay.
                double incrementFromVV = GetIncrementValueFromVV(hVV);
                if (incrementFromVV != Ixritra.GSF.Dummy.Value)
                {
                    Start = hVV.rGetReal(0);
                    Increment = incrementFromVV;
                }
            }
        }

        // Called to setup control based on the selected channel
        private void SetupWindowValuesFromChannel()
        {

            // Both defaults remain if the channel is not found.
            int dom = -1;
            double offsetValueFromChannel = 0;
            // Get the window DataGrid, delayTime, and domain for selected channel
            string units = string.Empty;
            int chan = -1;
            try
            {
                // A channel that is not found leaves the controls as they are, though the grid is
                // still rebuilt below.
                chan = hDB.FindChan(channelName);
                if (chan != -1)
                {
                    // Read-only lock, released in the finally block only when the channel was
                    // found.
                    hDB.LockSymb(chan, (int)Ixritra.Desktop.GXNet.Constants.DB_LOCK_READONLY, -1);
                    // Fills the shared vector with the stored element values.
                    hDB.GetVABaseCoordinateInfo(chan, ref dom, ref offsetValueFromChannel, hVV, ref units); 

                    // Domain and Units are set before the layout step so that it builds the labels
                    // and headers for the stored domain.
                    Domain = dom;
                    Units = units;

                    SetupControlsFromBaseType();
                    // Time and frequency domains show the stored offset as delay time and the
                    // values as text in its shortest form.
                    if (timeWindows.Enabled)
                    {
                         DelayTime = offsetValueFromChannel;
                         Windows = GetWindowsStringFromValues(hVV);
                    }
                    else
                    {
                        // Other domains show the first value as start and, when the values are
                        // evenly spaced, their increment; otherwise the increment is the dummy
                        // value.
                        if (hVV.iLength() > 0)
                            Start = hVV.rGetReal(0);
                        else
                            Start = Ixritra.GSF.Dummy.Value;
                        Increment = GetIncrementValueFromVV(hVV);
                    }
                    Units = units;
                }
            }
            finally
            {
                // Only a symbol that was found was locked, so only that one is unlocked.
                if (chan != -1)
                    hDB.UnLockSymb(chan);
            }

            // Rebuilt last so it reflects every control set above.
            UpdateDataGrid();
        }

        ///<summary>Get updated windows VV (doubles) from the control (also, set the window info for this threshold)</summary>
        private void GetWindowValuesFromControl(GeoEngine.Core.GXNet.CVV hVV)
        {
            // The text is expanded into exactly numWindows entries, with dummies where parsing
            // stopped.
            string text = timeWindows.strGetValue();
            SetupArrayBaseCoordinate.GetWindowValuesFromString(text, numWindows, hVV);
        }

        ///<summary>Call this whenever the dataGrid values need updating</summary>
        private bool UpdateDataGrid()
        {
            // The text field is the source in time and frequency domains; otherwise the vector is
            // regenerated from start and increment when both are set, and left as it is when
            // either is the dummy value.
            if (timeWindows.Enabled)
                GetWindowValuesFromControl(hVV);
            else if (Start != Ixritra.GSF.Dummy.Value && Increment != Ixritra.GSF.Dummy.Value)
                GetValuesFromStartAndIncrement(hVV);


            // Dropping dummies means unparsed entries get no row: with 5 windows, "1 2 abc" fills
            // 1 and 2, stops at "abc", and leaves two rows.
            CVVU.RemoveDummy(hVV);

            // First empty and repopulate the datagridview
            dataGridView.Rows.Clear();

            // The running time starts at the delay time, or at 0 when the offset is the dummy
            // value.
            double delayTimeValue = offset.dGetValue();
            double summedDelayTimes = 0;
            if (delayTimeValue != Ixritra.GSF.Dummy.Value)
                summedDelayTimes = delayTimeValue;
          
            // Grid rows follow the vector length after dummies are removed, which may be fewer
            // than numWindows.
            int nValues = hVV.iLength();

            for (int i = 0; i < nValues; i++)
            {
                double width = hVV.rGetReal(i);

                // Have to add each component separately 
                DataGridViewRow row = new DataGridViewRow();

                // Cell 1
                DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                // Column 0 holds the zero-based element index as text.
                cell1.Value = i.ToString();
                row.Cells.Add(cell1);

                // Cell 2
                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                // G8 keeps at most eight significant digits in the displayed value.
                cell2.Value = width.ToString("G8");
                row.Cells.Add(cell2);

                // Cell 3 must set and increment summedDelayTimes
                // Windows only
                if (domain == Constants.DB_DOMAIN_TIME)
                {
                    // Each time is the centre of its window: with delay 1 and widths 2 and 4, row
                    // 0 shows 2 and row 1 shows 5, since the sum moves 1, 2 and then 4 by the time
                    // row 1 is written.
                    summedDelayTimes += width * 0.5;

                    DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                    cell3.Value = summedDelayTimes.ToString("G8");
                    row.Cells.Add(cell3);

                    summedDelayTimes += width * 0.5;
                }

                // Add 
                dataGridView.Rows.Add(row);
            }

            dataGridView.Refresh();
            // Always returns true.
            return true;
        }

        /// Called when the timing windows are modified.
        private void timeWindows_TextChanged(object sender, EventArgs e)
        {
            // Don't bother get values from the dataGrid since validation will be forced using getvalues from control
            if (constructing)
                return;
            // Rebuilds the grid from the edited text.
            UpdateDataGrid();
        }

        /// Called when an individual dataGridView cell value is changed
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (constructing)
                return;

            // The edited cell is taken from CurrentCell rather than the event arguments.
            DataGridView dataGridView1 = (DataGridView)sender;

            DataGridViewCell cell = dataGridView1.CurrentCell;
            // Only the value column is editable; index and time changes are ignored.
            if (cell == null || cell.ColumnIndex != 1)
                return;
            // When the increment control is active the grid holds start and increment data, so a
            // valid entry only recomputes the increment from the whole grid, which is the dummy
            // value when the spacing is uneven.
            if (increment.Enabled)
            {
                // must be computed from the dataGrid itself
                string cellValue = cell.Value as string;
                double cellValueAsDouble;
                if (double.TryParse(cellValue, out cellValueAsDouble))
                {
                    incrementValue = IncrementValueFromDataGrid();
                    // Setting the control raises increment_ValueChanged, which rebuilds the grid.
                    increment.SetValue(incrementValue);
                }
                else
                {
                    // reset for error
                    string message = _("Enter a valid number");
                    string caption = string.Format(_("Error entering {0}"), dataGridView.Columns[1].HeaderText);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The flag stops the cell reset from re-entering this handler.
                    constructing = true;
                    cell.Value = "";
                    constructing = false;
                }

                return;
            }

            // enforce consistency between values displayed in the data grid and the edit control
            string enteredText = cell.Value as string;
            double enteredValue;
            // Time windows must be positive widths; other domains accept any number.
            if (domain == Constants.DB_DOMAIN_TIME)
            {
                if (double.TryParse(enteredText, out enteredValue) && enteredValue > 0)
                {
                    // The grid is read back and turned into its shortest text; the flag keeps
                    // TextChanged from rebuilding the grid during the edit.
                    GetWindowValuesFromDataGrid(hVV);
                    string newWindowsString = GetWindowsStringFromValues(hVV);
                    constructing = true;
                    timeWindows.SetValue(newWindowsString); // to preserve modified string entered via control
                    constructing = false;
                }
                else
                {
                    string message = _("Enter a valid number greater than zero");
                    string caption = string.Format(_("Error entering {0}"), dataGridView.Columns[1].HeaderText);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The edited cell is restored from the text field's value for the same row, so
                    // an entry of "abc" in row 2 reverts to the third parsed value.
                    GetWindowValuesFromControl(hVV);
                    int rowIndex = cell.RowIndex;
                    double errorReversionValue = hVV.rGetReal(rowIndex);
                    cell.Value = errorReversionValue.ToString("G");
                }
            }
            else
            {
                // Any parsable number is accepted here, including negatives.
                if (double.TryParse(enteredText, out enteredValue))
                {
                    GetWindowValuesFromDataGrid(hVV);
                    string newString = GetWindowsStringFromValues(hVV);
                    constructing = true;
                    timeWindows.SetValue(newString); // to preserve modified string entered via control
                    constructing = false;
                }
                else
                {
                    string message = _("Enter a valid number");
                    string caption = string.Format(_("Error entering {0}"), dataGridView.Columns[1].HeaderText);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // As above, the bad entry is replaced by the value parsed from the text field
                    // for that row.
                    GetWindowValuesFromControl(hVV);
                    int rowIndex = cell.RowIndex;
                    double errorReversionValue = hVV.rGetReal(rowIndex);
                    cell.Value = errorReversionValue.ToString("G");
                }
            }
        }

        ///<summary>Called when the units are changed, which may also change the title labels for the windows list box</summary>
        private void unitsCtl_SelectedValueChanged(object sender, EventArgs e)
        {
            // Re-running the layout refreshes the column headers with the new units; the flag
            // keeps handlers from rebuilding the grid meanwhile.
            constructing = true;
            SetupControlsFromBaseType();
            constructing = false;
        }

        ///<summary>If the vv has linear values, this function will return the increment. If it is non-linear it will return
        ///dummy </summary>
        ///<param name="hVV">Input GXVV, must contain channel array size elements</param>
        private static double GetIncrementValueFromVV(GeoEngine.Core.GXNet.CVV hVV)
        {
            // Returns the common spacing of the values, or the dummy value when there are fewer
            // than two values, any dummy, or uneven steps.
            double inc = Ixritra.GSF.Dummy.Value;
            int nArray = hVV.iLength();
            if (nArray < 2)
                return Ixritra.GSF.Dummy.Value;

            // Dummies are removed from the caller's vector itself; if any were present the result
            // is the dummy value but the vector stays shortened.
            CVVU.RemoveDummy(hVV);
            if (hVV.iLength() < nArray)
                return Ixritra.GSF.Dummy.Value;

            double val0 = hVV.rGetReal(0);
            double val1 = hVV.rGetReal(1);
            // The first difference is the reference; every later step must match it within a
            // relative 1e-6, so 0, 0.5, 1.0, 1.5 gives 0.5 and 1, 2, 4 gives the dummy value.
            inc = val1 - val0;
            for (int i = 2; i < nArray; i++)
            {
                val0 = val1;
                val1 = hVV.rGetReal(i);
                double increment = val1 - val0;
                // A zero reference cannot be divided by, so all later steps must then be exactly
                // zero.
                if (inc == 0)
                {
                    if (increment != 0)
                        return Ixritra.GSF.Dummy.Value;
                }
                else if (Math.Abs((inc - increment) / inc) > 1e-6)
                    return Ixritra.GSF.Dummy.Value;
            }
            return inc;
        }

        ///<summary>Called to get a valid increment value from the data grid for checking. Basically, makes sure that
        /// there is really a fixed increment between time windows (used for determining compatibility with storing
        /// as time and increment, etc</summary>
        private double IncrementValueFromDataGrid()
        {
            double inc = Ixritra.GSF.Dummy.Value;
            // Fewer than two windows cannot have an increment.
            if (numWindows < 2)
                return Ixritra.GSF.Dummy.Value;

            // A temporary vector keeps the shared hVV untouched.
            using (CVV hVV = CVV.Create((int)VVE.GS_DOUBLE, 0))
            {
                GetWindowValuesFromDataGrid(hVV);
                inc = GetIncrementValueFromVV(hVV);
            }
            return inc;
        }

        /// <summary>Get windows VV values from the data grid, checks for valid text in case of user error</summary>
        /// <param name="hVV"></param>
        private void GetWindowValuesFromDataGrid(CVV hVV)
        {
            // Sized to numWindows so parsed cells can be stored in order; cells that are not
            // parsable strings are skipped.
            hVV.SetLen(numWindows);
            int index = 0;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                string value = row.Cells[1].Value as string;
                double valueAsDouble;
                if (double.TryParse(value, out valueAsDouble))
                {
                    hVV.SetReal(index, valueAsDouble);
                    index++;
                }
            }            
            // Trimmed to the values actually parsed: cells "1", "", "3" give a vector of 1 and 3
            // with length 2.
            hVV.SetLen(index);
        }

        ///<summary>Called when the base type is changed</summary>
        private void baseType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Skipped while code is setting controls.
            if (constructing)
                return;
            // Layout first, since it sets the domain that the units list and the grid depend on.
            SetupControlsFromBaseType();
            LoadUnitsForSelectedBaseType();
            UpdateDataGrid();
        }

        ///<summary>Called when the delay time or initial value is changed</summary>
        private void offset_ValueChanged(object sender, EventArgs e)
        {
            // The offset control's meaning depends on the active layout, so the value is stored as
            // start when the increment control is enabled and as offset otherwise; this handler
            // runs even while constructing.
            if (increment.Enabled)
                startValue = offset.dGetValue();
            else
                offsetValue = offset.dGetValue();
            UpdateDataGrid();
        }

        ///<summary>Called when the increment is changed</summary>
        private void increment_ValueChanged(object sender, EventArgs e)
        {
            // Remembered so the value survives a layout switch.
            incrementValue = increment.dGetValue();
            UpdateDataGrid();
        }

        #endregion // Form control event handler

        #region Public static methods

        ///<summary>Get the text window information for this VV (probably came from a channel attribute)</summary>
        ///<param name="hVV">This must have fixed size with correct number of windows (called after clearing windows vv and setting size to be correct)</param>
        public static string GetWindowsStringFromValues(GeoEngine.Core.GXNet.CVV hVV)
        {
            // Dummies are removed from the caller's vector; an empty result gives an empty string.
            CVVU.RemoveDummy(hVV);
            if (hVV.iLength() == 0)
                return "";

            // do we have an increment?
            double increment = SetupArrayBaseCoordinate.GetIncrementValueFromVV(hVV);
            // Evenly spaced values become "first increment", which GetWindowValuesFromString reads
            // back as a two-token start and step: 10, 20, 30 gives "10 10".
            if (increment != Ixritra.GSF.Dummy.Value)
            {
                return string.Format(TranslateForm._n("{0} {1}"), hVV.rGetReal(0), increment);
            }

            // if all the values (not dummies) are the same, returns single value
            double minValue = 0;
            double maxValue = 0;
            hVV.RangeDouble(ref minValue, ref maxValue);

            // A single remaining value is returned as plain text, for example "7".
            if (minValue == maxValue)
                return hVV.rGetReal(0).ToString();

            // Otherwise, goes through the values and finds sequential runs
            double lastValue = hVV.rGetReal(0);
            double currValue = lastValue;
            string windowString = string.Empty;
            int numValues = hVV.iLength();
            int sequential = 1;
            for (int i = 1; i < numValues; i++)
            {
                currValue = hVV.rGetReal(i);

                // Equal neighbours only extend the current run; the run is written when the value
                // changes.
                if (currValue == lastValue)
                    sequential++;

                else
                {
                    if (!String.IsNullOrEmpty(windowString))
                        windowString = string.Format(TranslateForm._n("{0} "), windowString);
                    if (sequential == 1)
                        windowString = string.Format(TranslateForm._n("{0}{1}"), windowString, lastValue);
                    else
                        windowString = string.Format(TranslateForm._n("{0}{1}x{2}"), windowString, sequential, lastValue);
                    sequential = 1;
                    lastValue = currValue;
                }
            }
            // The final run is written as a single value; because parsing repeats the last value
            // up to numWindows, 1, 2, 2 gives "1 2" and reads back as 1, 2, 2 with three windows.
            if (sequential > 0)
            {
                if (!String.IsNullOrEmpty(windowString))
                    windowString = string.Format(TranslateForm._n("{0} "), windowString);
                windowString = string.Format(TranslateForm._n("{0}{1}"), windowString, lastValue);
            }

            return windowString;
        }

        ///<summary>Converts user input int vv of double window values. If it cannot find any valid values it returns
        /// an empty vv. If it encounters a syntax error during a run it reverts to the last known good number. </summary>
        ///<param name="text">A application-parsed text window</param>
        ///<param name="numWindows">Build a windows vv with this number of values</param>
        ///<param name="hVV">An double precision GXVV that will hold the window values at the end (must be length zero)</param>
        public static void GetWindowValuesFromString(string text, int numWindows, GeoEngine.Core.GXNet.CVV hVV)
        {
            // An empty entry gives an empty vector, which validation accepts as blank.
            if (string.IsNullOrEmpty(text)) // if nothing was entered.
            {
                hVV.SetLen(0);
                return;
            }

            // Spaces and commas both separate tokens, and repeated separators are ignored.
            char[] splitters = { ' ', ',' };
            string[] parsedTokensText = text.Split(splitters, StringSplitOptions.RemoveEmptyEntries);

            // fill values with dummy (shortcut for exit on error)
            hVV.SetLen(numWindows);
            hVV.FillReal(Ixritra.GSF.Dummy.Value);

            // script to initial value and increment?
            // -- initialValue increment
            int nTokens = parsedTokensText.Length;
            // Exactly two tokens are first tried as start and step, so "1, 2" with 3 windows gives
            // 1, 2, 3 rather than two separate values; if that fails the general parse below runs.
            if (nTokens == 2)
            {
                bool parsed = false;
                InitializeWithInitialValueAndIncrement(text, numWindows, hVV, out parsed);
                if (parsed)
                    return;
            }

            // -- [rep1 x} val1 [rep2 x] val2 ...
            int nValues = 0;
            for (int itok = 0; itok < nTokens; itok++)
            {
                // Upper-cased so a lower-case x also works as the repeat marker.
                string curTok = parsedTokensText[itok].ToUpper();
                // "3x0.5" or "3*0.5" stands for three entries of 0.5; the count must be a positive
                // integer and the value non-negative, or parsing stops.
                if (curTok.Contains(TranslateForm._n("*")) || curTok.Contains(TranslateForm._n("X")))
                {
                    char[] crossMultipliers = { '*', 'X' };
                    string[] multiTok = curTok.Split(crossMultipliers, StringSplitOptions.RemoveEmptyEntries);
                    if (multiTok.Length != 2) // input error abort
                        return;
                    int X = 0;
                    if (!Int32.TryParse(multiTok[0], out X))
                        return;
                    if (X <= 0) // input error abort
                        return;
                    double value;
                    if (!double.TryParse(multiTok[1], out value))
                        return;
                    if (value < 0) // input error abort
                        return;
                    for (int i = 0; i < X; i++)
                    {
                        hVV.SetReal(nValues, value);
                        nValues++;
                        // Parsing stops once numWindows entries are filled; extra tokens are
                        // ignored.
                        if (nValues == numWindows)
                            return;
                    }
                }
                else
                {
                    double value;
                    // Plain values must be non-negative numbers, or parsing stops with the rest
                    // left as dummies.
                    if (!double.TryParse(curTok, out value))
                        return;
                    if (value < 0) // input error abort
                        return;
                    hVV.SetReal(nValues, value);
                    nValues++;
                    if (nValues == numWindows)
                        return;
                }
            }

            // Fill the rest of the vv (up to numWindows) with the last value entered
            if (nValues > 0)
            {
                double last = hVV.rGetReal(nValues - 1);
                for (int i = nValues; i < numWindows; i++)
                {
                    hVV.SetReal(i, last);
                }
            }
        }

        // called when an initial value and an increment are entered with the array base coordinate property dialog
        private static void InitializeWithInitialValueAndIncrement(string text, int numWindows, GeoEngine.Core.GXNet.CVV hVV,out bool parsed)
        {
            // Stays false unless both tokens parse; on failure the vector is left at numWindows
            // dummies for the caller's general parse to overwrite.
            parsed = false;
            if (string.IsNullOrEmpty(text)) // if nothing was entered.
                return;

            char[] splitters = { ' ', ',' };
            string[] parsedTokensText = text.Split(splitters, StringSplitOptions.RemoveEmptyEntries);

            // fill values with dummy (shortcut for exit on error)
            hVV.SetLen(numWindows);
            hVV.FillReal(Ixritra.GSF.Dummy.Value);

            // script to initial value and increment?
            // -- initialValue increment
            int nTokens = parsedTokensText.Length;
            if (nTokens != 2)
                return;
            double initialValue;
            if (!double.TryParse(parsedTokensText[0], out initialValue))
                return;
            double increment;
            if (!double.TryParse(parsedTokensText[1], out increment))
                return;
            for (int i = 0; i < numWindows; i++)
            {
                // Entry i is start plus i times step, so "0.5 1" with 4 windows gives 0.5, 1.5,
                // 2.5, 3.5; negative starts and steps are accepted here, unlike the general path.
                double value = initialValue + (i * increment);
                hVV.SetReal(i, value);
            }
            parsed = true;
        }

        ///<summary>Computes the data grid based on the start field and the increment (but doesn't update the grid)</summary>
        ///<param name="hVV">Results stored here</param>
        private void GetValuesFromStartAndIncrement(GeoEngine.Core.GXNet.CVV hVV)
        {
            // Left empty when either control holds the dummy value.
            hVV.SetLen(0);
            double offsetValue = offset.dGetValue();
            double incrementValue = increment.dGetValue();
            if (offsetValue == Ixritra.GSF.Dummy.Value || incrementValue == Ixritra.GSF.Dummy.Value)
                return;
            hVV.SetLen(numWindows);
            // The start and increment are the two coefficients of a first-order fill over
            // numWindows entries.
            using (CVV hStepVV = GeoEngine.Core.GXNet.CVV.Create((int)GeoEngine.Core.GXNet.VVE.GS_DOUBLE, 2))
            {
                hStepVV.SetReal(0, offsetValue);
                hStepVV.SetReal(1, incrementValue);
                CVVU.PolyFill(hVV, 1, hStepVV);
            }
            return;
        }

        ///<summary>Returns arraysize of channel "chan" in DB "hDB"</summary>
        ///<param name="hDB">The database-channel is sought in</param>
        ///<param name="chan">The channel name</param>
        public static int ChannelArraySize(GeoEngine.Core.GXNet.CDB hDB, string chan)
        {
            int chanSymbol = -1;
            try
            {
                // An empty name or a channel that is not found gives an array size of 0.
                if (string.IsNullOrEmpty(chan))
                    return 0;
                chanSymbol = hDB.FindChan(chan);
                if (chanSymbol == -1)
                    return 0;
                // Read-only lock, released in the finally block once the channel was found.
                hDB.LockSymb(chanSymbol, (int)Ixritra.Desktop.GXNet.Constants.DB_LOCK_READONLY, -1);
                return hDB.iGetChanArraySize(chanSymbol);
            }
            finally
            {
                if (chanSymbol != -1)
                    hDB.UnLockSymb(chanSymbol);
            }
        }

        ///<summary>Set the channel units in DB "xDB" associated with channel "xChan" to "xUnits"</summary>
        ///<param name="hDB">The database in which the channel is sought</param>
        ///<param name="chan">The channel</param>
        ///<param name="units">The units</param>
        public static void SetChannelUnits(GeoEngine.Core.GXNet.CDB hDB, string chan, string units)
        {
            int chanSymbol = -1;
            try
            {
                // Nothing is written when the name is empty or the channel is not found.
                if (!string.IsNullOrEmpty(chan))
                {
                    chanSymbol = hDB.FindChan(chan);
                    if (chanSymbol != -1)
                    {
                        hDB.LockSymb(chanSymbol, 1, -1);
                        hDB.SetChanUnit(chanSymbol, units);
                    }
                }
            }
            finally
            {
                if (chanSymbol != -1)
                    hDB.UnLockSymb(chanSymbol);
            }
        }

        ///<summary>Set the lineDomain, windowType, timeDelay, and the windowsVV for </summary>
        ///<param name="hDB">The database-channel is sought in</param>
        ///<param name="channel">The channel name</param>
        ///<param name="dom">The domain after calling</param>
        ///<param name="delay">The time delay</param>
        ///<param name="hVV">A vv containing values</param>
        ///<param name="units">The vv units</param>
        public static void SetTimeOrFrequencyParameters(GeoEngine.Core.GXNet.CDB hDB, string channel, int dom, double delay, GeoEngine.Core.GXNet.CVV hVV, string units)
        {
            // Add dummies to the vv at the end if it is shorter than the array size
            int numZones = hVV.iLength();
            // Stored values are padded with dummies up to the channel's array size, except for the
            // none domain: 3 values for a 5-element channel become 3 values and 2 dummies.
            int arraySize = ChannelArraySize(hDB, channel);

            if (dom != Constants.DB_DOMAIN_NONE && numZones < arraySize)
            {
                hVV.SetLen(arraySize);
                for (int i = numZones; i < arraySize; i++)
                    hVV.SetReal(i, Ixritra.GSF.Dummy.Value);
                numZones = arraySize;
            }

            int chanSymbol = -1;
            try
            {
                // A channel that is not found gets nothing written.
                chanSymbol = hDB.FindChan(channel);
                if (chanSymbol != -1)
                {
                    hDB.LockSymb(chanSymbol, 1, -1);
                    // Writes domain, offset, values and units in one call while the symbol is
                    // locked.
                    hDB.SetVABaseCoordinateInfo(chanSymbol, dom, delay, hVV, units, (int)Ixritra.Desktop.GXNet.Constants.DB_GEOXNET);
                }
            }
            finally
            {
                if (chanSymbol != -1)
                    hDB.UnLockSymb(chanSymbol);
            }
        }

        #endregion

        #region Private methods

        /// Take the user-entered values from the control and update the data grid
        private string ConvertWindowsStringToSimplestForm(string windows)
        {
            // Parses the text into NumberOfWindows values and formats them back: "2x0.5 0.5" with
            // 3 windows becomes 0.5, 0.5, 0.5 and then "0.5 0".
            GeoEngine.Core.GXNet.CVV vv = null;
            try
            {
                vv = GeoEngine.Core.GXNet.CVV.Create((int)GeoEngine.Core.GXNet.VVE.GS_DOUBLE, 0);
                GetWindowValuesFromString(windows, NumberOfWindows,vv);
                return GetWindowsStringFromValues(vv);
            }
            finally
            {
                // The temporary vector is disposed even when parsing throws.
                if (vv != null)
                    vv.Dispose();
            }
        }

        ///<summary>Loads the units for the selected base type combo. Ensures that the baseDomain is correct</summary>
        private void LoadUnitsForSelectedBaseType()
        {
            // Saved before the list is cleared so the previous choice can be restored if the new
            // list offers it.
            string savedUnits = unitsCtl.strGetValue();
  
            int domainIndex = Int32.Parse(baseType.strGetValue());
            string baseTypeText = baseType.strGetValue();
            unitsCtl.Items.Clear();

            // The none domain has no units, so the list stays empty and disabled.
            if (domainIndex == Constants.DB_DOMAIN_NONE) // no choice better disable units ctl 
            {
                unitsCtl.Enabled = false;
                return;
            }
            unitsCtl.Enabled = true;

            int currentDomain = Int32.Parse(baseTypeText);
            switch (currentDomain)
            {
                case Constants.DB_DOMAIN_TIME:
                case Constants.DB_DOMAIN_TIME_ZERO:
                    // IP mode offers only milliseconds for both time domains.
                    if (useIPSystem)
                        unitsCtl.AddItem("ms");
                    else
                    {
                        unitsCtl.AddItem("ms");
                        unitsCtl.AddItem("s");
                    }
                    break;
                case Constants.DB_DOMAIN_FREQUENCY:
                    if (useIPSystem)
                        unitsCtl.AddItem("Hz");
                    else
                    {
                        unitsCtl.AddItem("Hz");
                        unitsCtl.AddItem("kHz");
                        unitsCtl.AddItem("MHz");
                    }
                    break;
                case Constants.DB_DOMAIN_DEPTH:
                case Constants.DB_DOMAIN_ELEVATION:
                    unitsCtl.AddItem("m");
                    unitsCtl.AddItem("cm");
                    unitsCtl.AddItem("km");
                    unitsCtl.AddItem("ft");
                    unitsCtl.AddItem("kft");
                    break;
                case Constants.DB_DOMAIN_VELOCITY:
                    unitsCtl.AddItem("m/s");
                    unitsCtl.AddItem("km/s");
                    unitsCtl.AddItem("ft/s");
                    unitsCtl.AddItem("kft/s");
                    break;
                // Any other domain code leaves the list empty and disabled.
                default:
                    unitsCtl.Enabled = false;
                    break;
            }
         
            // use the saved units if  they are available, otherwise take the first units for the list
            if (!string.IsNullOrEmpty(savedUnits))
                unitsCtl.SetValue(savedUnits);
            // When nothing is current after restoring, the first entry of the new list is
            // selected.
            if (unitsCtl.Items.Count > 0 && string.IsNullOrEmpty(unitsCtl.strGetValue()))
                unitsCtl.SelectedIndex = 0;
        }

        /// Called to copy base properties from another array channel in this DB.
        private void copyFromButton_Click(object sender, EventArgs e)
        {
            // select the channel to copy from
            using (GeoEngine.Core.GXNet.CLST lst = OtherArrayChannelLST())
            {
                // This local vector shadows the field; the field is updated explicitly through
                // this.hVV below.
                using (GeoEngine.Core.GXNet.CVV hVV = GeoEngine.Core.GXNet.CVV.Create((int)GeoEngine.Core.GXNet.VVE.GS_DOUBLE, 0))
                {
                    int lstSize = lst.iSize();
                    string chan = string.Empty;
                    int hMarkedChannelSymb = 0;
                    // With one candidate it is used directly; otherwise the user chooses one, and
                    // cancelling leaves the dialog unchanged.
                    if (lstSize == 1)
                    {
                        lst.GtItem(0, 0, ref chan);
                    }
                    else
                    {
                        string[] items = new string[lstSize];
                        for (int i = 0; i < lstSize; i++)
                        {
                            lst.GtItem(0, i, ref chan);
                            items[i] = chan;
                        }
                        SelectItemFromComboBox dlg = new SelectItemFromComboBox(_("Select Array Channel"), items, TranslateForm._n("geogxnet.Ixritra_GX_Database_SetupArrayBaseCoordinate_SelectArrayChannel"));
                        dlg.HelpTopicID = HelpTopicID;
                        if (dlg.ShowDialog() == DialogResult.Cancel)
                            return;
                        chan = dlg.SelectedItem;
                    }

                    // get the property domain and window info for the channel
                    try
                    {
                        // The chosen channel is locked read-only while its base information is
                        // read.
                        hMarkedChannelSymb = hDB.FindChan(chan);
                        hDB.LockSymb(hMarkedChannelSymb, (int)Ixritra.Desktop.GXNet.Constants.DB_LOCK_READONLY, -1);
                        double offsetValueFromChannel = 0; 
                        int domainFromChannel = 0;
                        string unitsFromChannel = string.Empty;
                        hDB.GetVABaseCoordinateInfo(hMarkedChannelSymb, ref domainFromChannel, ref offsetValueFromChannel, hVV,ref unitsFromChannel);


                        // update the dialog
                        Domain = domainFromChannel;
                        DelayTime = offsetValueFromChannel;
                        // The copied values go into the shared buffer so later grid and validation
                        // steps see them.
                        this.hVV.Copy(hVV);
                        Windows = GetWindowsStringFromValues(hVV);
                        Units = unitsFromChannel;
                        UpdateDataGrid();
                    }
                    finally
                    {
                        // Always unlocks the symbol found above, even when reading throws.
                        hDB.UnLockSymb(hMarkedChannelSymb);
                    }
                }
            }
        }

        ///<summary>Turns the control visible if there are other array channels in the database with 
        /// the same size and base offset properties set</summary>
        private void EnableDisableCopyFromButton()
        {
            using (GeoEngine.Core.GXNet.CLST lst = OtherArrayChannelLST())
            {
                int size = lst.iSize();
                // The button is shown and enabled only when other array channels qualify.
                bool enableButton = size > 0;
                copyFromButton.Visible = enableButton;
                copyFromButton.Enabled = enableButton;
                if (size == 1)
                {
                    string channel = string.Empty;
                    lst.GtItem(0, 0, ref channel);
                    // A single candidate is named on the button itself.
                    copyFromButton.Text = string.Format(_("Copy from {0}"), channel);
                }
                else if (size > 1)
                {
                    // With several candidates the button is widened to one and a half times the OK
                    // button, for example 120 pixels for an 80-pixel OK button.
                    copyFromButton.Size = new Size((int)(m_btnOK.Width * 1.5), m_btnOK.Height);
                    copyFromButton.Text = _("Copy from");
                }
            }
        }

        ///<summary>Get a list of symbol numbers to array channels that with either property set or unset (leaves
        /// out the current array channel from the list)</summary>
        private GeoEngine.Core.GXNet.CLST OtherArrayChannelLST()
        {
            // The caller owns the returned list; both callers dispose it with using.
            GeoEngine.Core.GXNet.CLST lst = GeoEngine.Core.GXNet.CLST.Create(84);
            // Lists every array channel whose size equals numWindows, with names in field 0 and
            // symbols in field 1.
            hDB.ArraySizeLST(numWindows, lst);

            // The channel being edited is removed by name so it cannot be copied from itself.
            int myChanIndex = lst.iFindItem(0, channelName);
            lst.DelItem(myChanIndex);

            using (GeoEngine.Core.GXNet.CVV hVV = GeoEngine.Core.GXNet.CVV.Create((int)GeoEngine.Core.GXNet.VVE.GS_DOUBLE, 0))
            {
                int count = lst.iSize();
                for (int i = count - 1; i >= 0; i--) // Go backwards since we remove from list
                {
                    int chanSymbol = lst.iGetInt(1, i); // Channel symbol in Field 1
                    try
                    {
                        // Each candidate is locked read-only while its domain is checked, and
                        // unlocked in the finally block.
                        hDB.LockSymb(chanSymbol, (int)Ixritra.Desktop.GXNet.Constants.DB_LOCK_READONLY, -1);

                        double offsetValueFromChannel = 0;
                        int domainFromChannel = 0;
                        string units = string.Empty;
                        hDB.GetVABaseCoordinateInfo(chanSymbol, ref domainFromChannel, ref offsetValueFromChannel, hVV, ref units);
                        if (domainFromChannel == Constants.DB_DOMAIN_NONE) // Remove those with no properties from list
                            lst.DelItem(i);
                    }
                    finally
                    {
                        hDB.UnLockSymb(chanSymbol);
                    }
                }
            }
            // Only same-size channels that have a domain other than none remain.
            return lst;
        }

        ///<summary>True if anything has changed to segregate changes to unset, set, modify else don't bother updating</summary>
        private bool BasePropertiesHaveBeenModified()
        {
            // Stays -1 only if the lookup itself throws.
            int hChannelSymb = -1;
            try
            {
                double offsetValueFromChannel = 0;
                string unitsFromChannel = string.Empty;
                hChannelSymb = hDB.FindChan(channelName);
                using (GeoEngine.Core.GXNet.CVV hVV = GeoEngine.Core.GXNet.CVV.Create((int)GeoEngine.Core.GXNet.VVE.GS_DOUBLE, 0))
                {
                    // The shared vector is refreshed from the same source Execute will use, so the
                    // comparison matches what would be written.
                    if (timeWindows.Enabled)
                        GetWindowValuesFromControl(this.hVV);
                    else
                        GetWindowValuesFromDataGrid(this.hVV);

                    // Read-only lock, released in the finally block.
                    hDB.LockSymb(hChannelSymb, (int)Ixritra.Desktop.GXNet.Constants.DB_LOCK_READONLY, -1);

                    int currentDomain = -1;
                    hDB.GetVABaseCoordinateInfo(hChannelSymb, ref currentDomain, ref offsetValueFromChannel, hVV, ref unitsFromChannel);

                    // changed domain?
                    if (currentDomain != Domain)
                        return true;

                    // changed units?
                    if (!unitsFromChannel.Equals(Units))
                        return true;

                    // changed vv sizes or contents?
                    int channelVVlen = hVV.iLength();
                    if (channelVVlen != this.hVV.iLength())
                        return true;
                    for (int iZ = 0; iZ < channelVVlen; iZ++)
                        if (hVV.rGetReal(iZ) != this.hVV.rGetReal(iZ))
                            return true;
                }
            }
            finally
            {
                // Unlocks even after an early return from inside the try block.
                hDB.UnLockSymb(hChannelSymb);
            }
            // False means domain, units and values all match the stored channel.
            return false;
        }

        #endregion

        #region public properties for use with HE control (setter and getter methods)

        ///<summary>Get or set the current dialog OK button fields of input integer type</summary>
        public int Domain
        {
            get
            {
                // Returns the last domain set or parsed from the combo.
                return domain;
            }
            set
            {
                // Selecting the combo value raises the base type handler unless constructing is
                // set.
                domain = value;
                baseType.SetValue(domain.ToString());
            }
        }

        ///<summary>Get or set the current dialog OK button fields of double type (e.g. a time only value)</summary>
        public double DelayTime
        {
            get
            {
                // Meaningful only in time and frequency layouts; other layouts return the dummy
                // value.
                if (timeWindows.Enabled)
                    return offset.dGetValue();
                return (double)Ixritra.GSF.Dummy.Value;
            }
            set
            {
                // Always remembered so SetupControlsFromBaseType can restore it after a layout
                // switch.
                offsetValue = value;
                if (timeWindows.Enabled)
                    offset.SetValue(value);
            }
        }

        ///<summary>Get or set the current dialog OK button fields of double type (e.g. a time only value)</summary>
        public double Start
        {
            get
            {
                // Meaningful only while the increment control is active; otherwise the dummy value
                // is returned.
                if (increment.Enabled)
                    return offset.dGetValue();
                return (double)Ixritra.GSF.Dummy.Value;
            }
            set
            {
                // Always remembered; the offset control is written only in the start and increment
                // layout.
                startValue = value;
                if (increment.Enabled)
                    offset.SetValue(value);
            }
        }

        ///<summary>Get or set the current dialog OK button fields of double type (e.g. a time only value)</summary>
        public double Increment
        {
            get
            {
                // Reads the control directly, whichever layout is active.
                return increment.dGetValue();
            }
            set
            {
                // Writing the control raises increment_ValueChanged, which rebuilds the grid.
                incrementValue = value;
                increment.SetValue(value);
            }
        }

        ///<summary>Get or set the current window's text value (formatted as described above).</summary>
        public string Windows
        {
            get
            {
                // The text is normalised to its shortest form using NumberOfWindows.
                return ConvertWindowsStringToSimplestForm(timeWindows.strGetValue());
            }
            set
            {
                // Normalised with the current NumberOfWindows, so that must be set first.
                timeWindows.SetCurrentValue(ConvertWindowsStringToSimplestForm(value));
            }
        }

        /// <summary>Get the current window's text value (formatted as described above).</summary>
        public int NumberOfWindows
        {
            get
            {
                // Returns the count last set here or read from the channel.
                return numWindows;
            }
            set
            {
                // Updates the label too; existing vectors are not resized until their next parse
                // or read.
                numWindows = value;
                numberOfWindows.Text = numWindows.ToString();
            }
        }

        /// <summary>Get or set the current dialog OK button string type</summary>
        public string Units
        {
            get
            {
                // Returns the units currently shown in the combo.
                return unitsCtl.strGetValue();
            }
            set
            {
                // The value is applied to the units combo as given.
                unitsCtl.SetValue(value);
            }
        }

        #endregion
    }
}
