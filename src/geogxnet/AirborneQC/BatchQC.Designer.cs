namespace Ixritra.GX.AirborneQC
{
    partial class BatchQC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchQC));
            Ixritra.GX.Controls.IntParameter altitudeDeviationCheckBoxIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter lineSeparationCheckBoxIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter sampleSeparationCheckBoxIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter flightDeviationCheckBoxIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter outputMapCheckBoxIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter flightTieDifferenceCheckBoxIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter sensorNoiseCheckBoxIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter diurnalVariationsCheckBoxIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter mapNameStringParameter = new Ixritra.GX.Controls.StringParameter();
            this.altitudeDeviationCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.lineSeparationCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.sampleSeparationCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.flightDeviationCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.outputMapCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.flightTieDifferenceCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.sensorNoiseCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.diurnalVariationsCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.mapName = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.lines = new Ixritra.GX.Controls.ComboBoxControl();
            this.linesLabel = new Ixritra.GX.Controls.LabelControl();
            this.altimeterChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.altimeterChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.topographyChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.topographyChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.tabPage = new System.Windows.Forms.TabControl();
            this.altitudeDeviation = new System.Windows.Forms.TabPage();
            this.altitudeDeviationGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.overADistanceOfHeightLabel = new Ixritra.GX.Controls.LabelControl();
            this.overADistanceOfHeight = new Ixritra.GX.Controls.EditRealControl();
            this.allowedHeightDeviationLabel = new Ixritra.GX.Controls.LabelControl();
            this.allowedHeightDeviation = new Ixritra.GX.Controls.EditRealControl();
            this.maximumHeightDeviationLabel = new Ixritra.GX.Controls.LabelControl();
            this.maximumHeightDeviation = new Ixritra.GX.Controls.EditRealControl();
            this.maximumElevationLabel = new Ixritra.GX.Controls.LabelControl();
            this.maximumElevation = new Ixritra.GX.Controls.EditRealControl();
            this.minimumFlightHeightLabel = new Ixritra.GX.Controls.LabelControl();
            this.minimumElevation = new Ixritra.GX.Controls.EditRealControl();
            this.nominalFlightHeightLabel = new Ixritra.GX.Controls.LabelControl();
            this.nominalFlightHeight = new Ixritra.GX.Controls.EditRealControl();
            this.lineSeparation = new System.Windows.Forms.TabPage();
            this.lineSeparationGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.recalculateDistanceCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.nominalLineSeparation = new Ixritra.GX.Controls.EditRealControl();
            this.overADistanceOfLineSeparationLabel = new Ixritra.GX.Controls.LabelControl();
            this.overADistanceOfLineSeparation = new Ixritra.GX.Controls.EditRealControl();
            this.nominalLineSeparationLabel = new Ixritra.GX.Controls.LabelControl();
            this.allowedLineSeparationLabel = new Ixritra.GX.Controls.LabelControl();
            this.allowedLineSeparation = new Ixritra.GX.Controls.EditRealControl();
            this.maximumLineSeparation = new Ixritra.GX.Controls.EditRealControl();
            this.maximumLineSeparationLabel = new Ixritra.GX.Controls.LabelControl();
            this.sampleSeparation = new System.Windows.Forms.TabPage();
            this.sampleSeparationGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.maximumSampleSeparation = new Ixritra.GX.Controls.EditRealControl();
            this.maximumSampleSeparationLabel = new Ixritra.GX.Controls.LabelControl();
            this.flightDeviation = new System.Windows.Forms.TabPage();
            this.flightDeviationGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.idealPathDatabase = new Ixritra.GX.Controls.FileEditControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.overADistanceOfFlight = new Ixritra.GX.Controls.EditRealControl();
            this.idealPathDatabaseLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.allowedFlightDeviation = new Ixritra.GX.Controls.EditRealControl();
            this.maximumFlightDeviation = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.flightTieDifference = new System.Windows.Forms.TabPage();
            this.flightTieDifferenceGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.flightTieDifferenceChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.flightTieDifferenceChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.flightTieDifferenceMaximumDifference = new Ixritra.GX.Controls.EditRealControl();
            this.flightTieDifferenceMaximumDifferenceLabel = new Ixritra.GX.Controls.LabelControl();
            this.sensorNoise = new System.Windows.Forms.TabPage();
            this.sensorNoiseGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.sensorNoiseNormalize = new Ixritra.GX.Controls.CheckBoxControl();
            this.sensorNoiseChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.sensorNoiseChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.fourthDifferenceTolerance = new Ixritra.GX.Controls.EditRealControl();
            this.fourthDifferenceToleranceLabel = new Ixritra.GX.Controls.LabelControl();
            this.diurnalVariations = new System.Windows.Forms.TabPage();
            this.diurnalVariationsGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.diurnalTimeChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.diurnalTimeChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.diurnalDeviation = new Ixritra.GX.Controls.EditRealControl();
            this.diurnalDeviationLabel = new Ixritra.GX.Controls.LabelControl();
            this.diurnalDriftChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.diurnalDriftChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.diurnalTimeChord = new Ixritra.GX.Controls.EditRealControl();
            this.diurnalTimeChordLabel = new Ixritra.GX.Controls.LabelControl();
            this.mapNameLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.tabPage.SuspendLayout();
            this.altitudeDeviation.SuspendLayout();
            this.altitudeDeviationGroupBox.SuspendLayout();
            this.lineSeparation.SuspendLayout();
            this.lineSeparationGroupBox.SuspendLayout();
            this.sampleSeparation.SuspendLayout();
            this.sampleSeparationGroupBox.SuspendLayout();
            this.flightDeviation.SuspendLayout();
            this.flightDeviationGroupBox.SuspendLayout();
            this.flightTieDifference.SuspendLayout();
            this.flightTieDifferenceGroupBox.SuspendLayout();
            this.sensorNoise.SuspendLayout();
            this.sensorNoiseGroupBox.SuspendLayout();
            this.diurnalVariations.SuspendLayout();
            this.diurnalVariationsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // altitudeDeviationCheckBox
            // 
            resources.ApplyResources(this.altitudeDeviationCheckBox, "altitudeDeviationCheckBox");
            this.altitudeDeviationCheckBox.ErrorProviderBuddy = null;
            this.altitudeDeviationCheckBox.INIComponent = null;
            this.altitudeDeviationCheckBox.Name = "altitudeDeviationCheckBox";
            this.altitudeDeviationCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.altitudeDeviationCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.altitudeDeviationCheckBox.CheckedChanged += new System.EventHandler(this.altitudeDeviationCheckBox_CheckedChanged);
            this.altitudeDeviationCheckBox.Click += new System.EventHandler(this.altitudeDeviationCheckBox_Click);
            // 
            // lineSeparationCheckBox
            // 
            resources.ApplyResources(this.lineSeparationCheckBox, "lineSeparationCheckBox");
            this.lineSeparationCheckBox.ErrorProviderBuddy = null;
            this.lineSeparationCheckBox.INIComponent = null;
            this.lineSeparationCheckBox.Name = "lineSeparationCheckBox";
            this.lineSeparationCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.lineSeparationCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.lineSeparationCheckBox.CheckedChanged += new System.EventHandler(this.lineSeparationCheckBox_CheckedChanged);
            this.lineSeparationCheckBox.Click += new System.EventHandler(this.lineSeparationCheckBox_Click);
            // 
            // sampleSeparationCheckBox
            // 
            resources.ApplyResources(this.sampleSeparationCheckBox, "sampleSeparationCheckBox");
            this.sampleSeparationCheckBox.ErrorProviderBuddy = null;
            this.sampleSeparationCheckBox.INIComponent = null;
            this.sampleSeparationCheckBox.Name = "sampleSeparationCheckBox";
            this.sampleSeparationCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.sampleSeparationCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.sampleSeparationCheckBox.CheckedChanged += new System.EventHandler(this.sampleSeparationCheckBox_CheckedChanged);
            this.sampleSeparationCheckBox.Click += new System.EventHandler(this.sampleSeparationCheckBox_Click);
            // 
            // flightDeviationCheckBox
            // 
            resources.ApplyResources(this.flightDeviationCheckBox, "flightDeviationCheckBox");
            this.flightDeviationCheckBox.ErrorProviderBuddy = null;
            this.flightDeviationCheckBox.INIComponent = null;
            this.flightDeviationCheckBox.Name = "flightDeviationCheckBox";
            this.flightDeviationCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.flightDeviationCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.flightDeviationCheckBox.CheckedChanged += new System.EventHandler(this.flightDeviationCheckBox_CheckedChanged);
            this.flightDeviationCheckBox.Click += new System.EventHandler(this.flightDeviationCheckBox_Click);
            // 
            // outputMapCheckBox
            // 
            resources.ApplyResources(this.outputMapCheckBox, "outputMapCheckBox");
            this.outputMapCheckBox.ErrorProviderBuddy = null;
            this.outputMapCheckBox.INIComponent = null;
            this.outputMapCheckBox.Name = "outputMapCheckBox";
            this.outputMapCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.outputMapCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.outputMapCheckBox.CheckedChanged += new System.EventHandler(this.outputMapCheckBox_CheckedChanged);
            // 
            // flightTieDifferenceCheckBox
            // 
            resources.ApplyResources(this.flightTieDifferenceCheckBox, "flightTieDifferenceCheckBox");
            this.flightTieDifferenceCheckBox.ErrorProviderBuddy = null;
            this.flightTieDifferenceCheckBox.INIComponent = null;
            this.flightTieDifferenceCheckBox.Name = "flightTieDifferenceCheckBox";
            this.flightTieDifferenceCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.flightTieDifferenceCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.flightTieDifferenceCheckBox.CheckedChanged += new System.EventHandler(this.flightTieDifferenceCheckBox_CheckedChanged);
            this.flightTieDifferenceCheckBox.Click += new System.EventHandler(this.flightTieDifferenceCheckBox_Click);
            // 
            // sensorNoiseCheckBox
            // 
            resources.ApplyResources(this.sensorNoiseCheckBox, "sensorNoiseCheckBox");
            this.sensorNoiseCheckBox.ErrorProviderBuddy = null;
            this.sensorNoiseCheckBox.INIComponent = null;
            this.sensorNoiseCheckBox.Name = "sensorNoiseCheckBox";
            this.sensorNoiseCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.sensorNoiseCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.sensorNoiseCheckBox.CheckedChanged += new System.EventHandler(this.sensorNoiseCheckBox_CheckedChanged);
            this.sensorNoiseCheckBox.Click += new System.EventHandler(this.sensorNoiseCheckBox_Click);
            // 
            // diurnalVariationsCheckBox
            // 
            resources.ApplyResources(this.diurnalVariationsCheckBox, "diurnalVariationsCheckBox");
            this.diurnalVariationsCheckBox.ErrorProviderBuddy = null;
            this.diurnalVariationsCheckBox.INIComponent = null;
            this.diurnalVariationsCheckBox.Name = "diurnalVariationsCheckBox";
            this.diurnalVariationsCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.diurnalVariationsCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.diurnalVariationsCheckBox.CheckedChanged += new System.EventHandler(this.diurnalVariationsCheckBox_CheckedChanged);
            this.diurnalVariationsCheckBox.Click += new System.EventHandler(this.diurnalVariationsCheckBox_Click);
            // 
            // mapName
            // 
            resources.ApplyResources(this.mapName, "mapName");
            this.mapName.BrowseListItems = null;
            this.mapName.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.None;
            this.mapName.ErrorProviderBuddy = null;
            this.mapName.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.mapName.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.mapName.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.mapName.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Map};
            this.mapName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.mapName.INIComponent = null;
            this.mapName.Name = "mapName";
            this.mapName.RequiredFileExtension = "";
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "QCBATCH";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            altitudeDeviationCheckBoxIntParameter.BuddyControl = this.altitudeDeviationCheckBox;
            altitudeDeviationCheckBoxIntParameter.DefaultValue = 0;
            altitudeDeviationCheckBoxIntParameter.HelpDescription = "(none)";
            altitudeDeviationCheckBoxIntParameter.Name = "DO_ALTITUDE_DEVIATION";
            lineSeparationCheckBoxIntParameter.BuddyControl = this.lineSeparationCheckBox;
            lineSeparationCheckBoxIntParameter.DefaultValue = 0;
            lineSeparationCheckBoxIntParameter.HelpDescription = "(none)";
            lineSeparationCheckBoxIntParameter.Name = "DO_LINE_SEPARATION";
            sampleSeparationCheckBoxIntParameter.BuddyControl = this.sampleSeparationCheckBox;
            sampleSeparationCheckBoxIntParameter.DefaultValue = 0;
            sampleSeparationCheckBoxIntParameter.HelpDescription = "(none)";
            sampleSeparationCheckBoxIntParameter.Name = "DO_SAMPLE_SEPARATION";
            flightDeviationCheckBoxIntParameter.BuddyControl = this.flightDeviationCheckBox;
            flightDeviationCheckBoxIntParameter.DefaultValue = 0;
            flightDeviationCheckBoxIntParameter.HelpDescription = "(none)";
            flightDeviationCheckBoxIntParameter.Name = "DO_FLIGHT_DEVIATION";
            outputMapCheckBoxIntParameter.BuddyControl = this.outputMapCheckBox;
            outputMapCheckBoxIntParameter.DefaultValue = 0;
            outputMapCheckBoxIntParameter.HelpDescription = "(none)";
            outputMapCheckBoxIntParameter.Name = "OUTPUT_MAP";
            flightTieDifferenceCheckBoxIntParameter.BuddyControl = this.flightTieDifferenceCheckBox;
            flightTieDifferenceCheckBoxIntParameter.DefaultValue = 0;
            flightTieDifferenceCheckBoxIntParameter.HelpDescription = "(none)";
            flightTieDifferenceCheckBoxIntParameter.Name = "DO_FLIGHT_TIE_DIFFERENCE";
            sensorNoiseCheckBoxIntParameter.BuddyControl = this.sensorNoiseCheckBox;
            sensorNoiseCheckBoxIntParameter.DefaultValue = 0;
            sensorNoiseCheckBoxIntParameter.HelpDescription = "(none)";
            sensorNoiseCheckBoxIntParameter.Name = "DO_SENSOR_NOISE";
            diurnalVariationsCheckBoxIntParameter.BuddyControl = this.diurnalVariationsCheckBox;
            diurnalVariationsCheckBoxIntParameter.DefaultValue = 0;
            diurnalVariationsCheckBoxIntParameter.HelpDescription = "(none)";
            diurnalVariationsCheckBoxIntParameter.Name = "DO_DIURNAL_DRIFT";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        altitudeDeviationCheckBoxIntParameter,
        lineSeparationCheckBoxIntParameter,
        sampleSeparationCheckBoxIntParameter,
        flightDeviationCheckBoxIntParameter,
        outputMapCheckBoxIntParameter,
        flightTieDifferenceCheckBoxIntParameter,
        sensorNoiseCheckBoxIntParameter,
        diurnalVariationsCheckBoxIntParameter};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            mapNameStringParameter.BuddyControl = this.mapName;
            mapNameStringParameter.DefaultValue = "";
            mapNameStringParameter.HelpDescription = "(none)";
            mapNameStringParameter.Name = "MAP";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        mapNameStringParameter};
            // 
            // lines
            // 
            resources.ApplyResources(this.lines, "lines");
            this.lines.DataSource = null;
            this.lines.DefaultValue = "";
            this.lines.ErrorProviderBuddy = null;
            this.lines.Force = true;
            this.lines.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.lines.INIComponent = null;
            this.lines.Name = "lines";
            this.lines.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // linesLabel
            // 
            this.linesLabel.BuddyControl = this.lines;
            resources.ApplyResources(this.linesLabel, "linesLabel");
            this.linesLabel.Name = "linesLabel";
            // 
            // altimeterChannelLabel
            // 
            this.altimeterChannelLabel.BuddyControl = this.altimeterChannel;
            resources.ApplyResources(this.altimeterChannelLabel, "altimeterChannelLabel");
            this.altimeterChannelLabel.Name = "altimeterChannelLabel";
            // 
            // altimeterChannel
            // 
            resources.ApplyResources(this.altimeterChannel, "altimeterChannel");
            this.altimeterChannel.DataSource = null;
            this.altimeterChannel.DefaultValue = "";
            this.altimeterChannel.ErrorProviderBuddy = null;
            this.altimeterChannel.Force = true;
            this.altimeterChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.altimeterChannel.INIComponent = null;
            this.altimeterChannel.Name = "altimeterChannel";
            this.altimeterChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.altimeterChannel.Required = true;
            // 
            // topographyChannelLabel
            // 
            this.topographyChannelLabel.BuddyControl = this.topographyChannel;
            resources.ApplyResources(this.topographyChannelLabel, "topographyChannelLabel");
            this.topographyChannelLabel.Name = "topographyChannelLabel";
            // 
            // topographyChannel
            // 
            resources.ApplyResources(this.topographyChannel, "topographyChannel");
            this.topographyChannel.DataSource = null;
            this.topographyChannel.DefaultValue = "";
            this.topographyChannel.ErrorProviderBuddy = null;
            this.topographyChannel.Force = true;
            this.topographyChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.topographyChannel.INIComponent = null;
            this.topographyChannel.Name = "topographyChannel";
            this.topographyChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // tabPage
            // 
            resources.ApplyResources(this.tabPage, "tabPage");
            this.tabPage.Controls.Add(this.altitudeDeviation);
            this.tabPage.Controls.Add(this.lineSeparation);
            this.tabPage.Controls.Add(this.sampleSeparation);
            this.tabPage.Controls.Add(this.flightDeviation);
            this.tabPage.Controls.Add(this.flightTieDifference);
            this.tabPage.Controls.Add(this.sensorNoise);
            this.tabPage.Controls.Add(this.diurnalVariations);
            this.tabPage.Name = "tabPage";
            this.tabPage.SelectedIndex = 0;
            // 
            // altitudeDeviation
            // 
            this.altitudeDeviation.Controls.Add(this.altitudeDeviationGroupBox);
            resources.ApplyResources(this.altitudeDeviation, "altitudeDeviation");
            this.altitudeDeviation.Name = "altitudeDeviation";
            this.altitudeDeviation.UseVisualStyleBackColor = true;
            // 
            // altitudeDeviationGroupBox
            // 
            this.altitudeDeviationGroupBox.Controls.Add(this.overADistanceOfHeightLabel);
            this.altitudeDeviationGroupBox.Controls.Add(this.overADistanceOfHeight);
            this.altitudeDeviationGroupBox.Controls.Add(this.allowedHeightDeviationLabel);
            this.altitudeDeviationGroupBox.Controls.Add(this.allowedHeightDeviation);
            this.altitudeDeviationGroupBox.Controls.Add(this.maximumHeightDeviationLabel);
            this.altitudeDeviationGroupBox.Controls.Add(this.topographyChannelLabel);
            this.altitudeDeviationGroupBox.Controls.Add(this.maximumHeightDeviation);
            this.altitudeDeviationGroupBox.Controls.Add(this.maximumElevationLabel);
            this.altitudeDeviationGroupBox.Controls.Add(this.topographyChannel);
            this.altitudeDeviationGroupBox.Controls.Add(this.maximumElevation);
            this.altitudeDeviationGroupBox.Controls.Add(this.altimeterChannelLabel);
            this.altitudeDeviationGroupBox.Controls.Add(this.minimumFlightHeightLabel);
            this.altitudeDeviationGroupBox.Controls.Add(this.minimumElevation);
            this.altitudeDeviationGroupBox.Controls.Add(this.altimeterChannel);
            this.altitudeDeviationGroupBox.Controls.Add(this.nominalFlightHeightLabel);
            this.altitudeDeviationGroupBox.Controls.Add(this.nominalFlightHeight);
            resources.ApplyResources(this.altitudeDeviationGroupBox, "altitudeDeviationGroupBox");
            this.altitudeDeviationGroupBox.Name = "altitudeDeviationGroupBox";
            this.altitudeDeviationGroupBox.TabStop = false;
            // 
            // overADistanceOfHeightLabel
            // 
            this.overADistanceOfHeightLabel.BuddyControl = this.overADistanceOfHeight;
            resources.ApplyResources(this.overADistanceOfHeightLabel, "overADistanceOfHeightLabel");
            this.overADistanceOfHeightLabel.Name = "overADistanceOfHeightLabel";
            // 
            // overADistanceOfHeight
            // 
            resources.ApplyResources(this.overADistanceOfHeight, "overADistanceOfHeight");
            this.overADistanceOfHeight.ErrorProviderBuddy = null;
            this.overADistanceOfHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.overADistanceOfHeight.INIComponent = null;
            this.overADistanceOfHeight.MaximumLength = 32767;
            this.overADistanceOfHeight.MinimumValue = 0D;
            this.overADistanceOfHeight.MinimumValueInclusive = false;
            this.overADistanceOfHeight.Name = "overADistanceOfHeight";
            this.overADistanceOfHeight.Required = false;
            this.overADistanceOfHeight.Value = -1E+32D;
            // 
            // allowedHeightDeviationLabel
            // 
            this.allowedHeightDeviationLabel.BuddyControl = this.allowedHeightDeviation;
            resources.ApplyResources(this.allowedHeightDeviationLabel, "allowedHeightDeviationLabel");
            this.allowedHeightDeviationLabel.Name = "allowedHeightDeviationLabel";
            // 
            // allowedHeightDeviation
            // 
            resources.ApplyResources(this.allowedHeightDeviation, "allowedHeightDeviation");
            this.allowedHeightDeviation.ErrorProviderBuddy = null;
            this.allowedHeightDeviation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.allowedHeightDeviation.INIComponent = null;
            this.allowedHeightDeviation.MaximumLength = 32767;
            this.allowedHeightDeviation.MinimumValue = 0D;
            this.allowedHeightDeviation.MinimumValueInclusive = false;
            this.allowedHeightDeviation.Name = "allowedHeightDeviation";
            this.allowedHeightDeviation.Required = false;
            this.allowedHeightDeviation.Value = -1E+32D;
            // 
            // maximumHeightDeviationLabel
            // 
            this.maximumHeightDeviationLabel.BuddyControl = this.maximumHeightDeviation;
            resources.ApplyResources(this.maximumHeightDeviationLabel, "maximumHeightDeviationLabel");
            this.maximumHeightDeviationLabel.Name = "maximumHeightDeviationLabel";
            // 
            // maximumHeightDeviation
            // 
            resources.ApplyResources(this.maximumHeightDeviation, "maximumHeightDeviation");
            this.maximumHeightDeviation.ErrorProviderBuddy = null;
            this.maximumHeightDeviation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.maximumHeightDeviation.INIComponent = null;
            this.maximumHeightDeviation.MaximumLength = 32767;
            this.maximumHeightDeviation.MinimumValue = 0D;
            this.maximumHeightDeviation.MinimumValueInclusive = false;
            this.maximumHeightDeviation.Name = "maximumHeightDeviation";
            this.maximumHeightDeviation.Required = false;
            this.maximumHeightDeviation.Value = -1E+32D;
            // 
            // maximumElevationLabel
            // 
            this.maximumElevationLabel.BuddyControl = this.maximumElevation;
            resources.ApplyResources(this.maximumElevationLabel, "maximumElevationLabel");
            this.maximumElevationLabel.Name = "maximumElevationLabel";
            // 
            // maximumElevation
            // 
            resources.ApplyResources(this.maximumElevation, "maximumElevation");
            this.maximumElevation.ErrorProviderBuddy = null;
            this.maximumElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.maximumElevation.INIComponent = null;
            this.maximumElevation.MaximumLength = 32767;
            this.maximumElevation.MinimumValue = 0D;
            this.maximumElevation.MinimumValueInclusive = false;
            this.maximumElevation.Name = "maximumElevation";
            this.maximumElevation.Required = false;
            this.maximumElevation.Value = -1E+32D;
            this.maximumElevation.ValueChanged += new System.EventHandler(this.maximumElevation_ValueChanged);
            // 
            // minimumFlightHeightLabel
            // 
            this.minimumFlightHeightLabel.BuddyControl = this.minimumElevation;
            resources.ApplyResources(this.minimumFlightHeightLabel, "minimumFlightHeightLabel");
            this.minimumFlightHeightLabel.Name = "minimumFlightHeightLabel";
            // 
            // minimumElevation
            // 
            resources.ApplyResources(this.minimumElevation, "minimumElevation");
            this.minimumElevation.ErrorProviderBuddy = null;
            this.minimumElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.minimumElevation.INIComponent = null;
            this.minimumElevation.MaximumLength = 32767;
            this.minimumElevation.MinimumValue = 0D;
            this.minimumElevation.MinimumValueInclusive = false;
            this.minimumElevation.Name = "minimumElevation";
            this.minimumElevation.Required = false;
            this.minimumElevation.Value = -1E+32D;
            this.minimumElevation.ValueChanged += new System.EventHandler(this.minimumElevation_ValueChanged);
            // 
            // nominalFlightHeightLabel
            // 
            this.nominalFlightHeightLabel.BuddyControl = this.nominalFlightHeight;
            resources.ApplyResources(this.nominalFlightHeightLabel, "nominalFlightHeightLabel");
            this.nominalFlightHeightLabel.Name = "nominalFlightHeightLabel";
            // 
            // nominalFlightHeight
            // 
            resources.ApplyResources(this.nominalFlightHeight, "nominalFlightHeight");
            this.nominalFlightHeight.ErrorProviderBuddy = null;
            this.nominalFlightHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.nominalFlightHeight.INIComponent = null;
            this.nominalFlightHeight.MaximumLength = 32767;
            this.nominalFlightHeight.MinimumValue = 0D;
            this.nominalFlightHeight.MinimumValueInclusive = false;
            this.nominalFlightHeight.Name = "nominalFlightHeight";
            this.nominalFlightHeight.Value = -1E+32D;
            // 
            // lineSeparation
            // 
            this.lineSeparation.Controls.Add(this.lineSeparationGroupBox);
            resources.ApplyResources(this.lineSeparation, "lineSeparation");
            this.lineSeparation.Name = "lineSeparation";
            this.lineSeparation.UseVisualStyleBackColor = true;
            // 
            // lineSeparationGroupBox
            // 
            this.lineSeparationGroupBox.Controls.Add(this.recalculateDistanceCheckBox);
            this.lineSeparationGroupBox.Controls.Add(this.nominalLineSeparation);
            this.lineSeparationGroupBox.Controls.Add(this.overADistanceOfLineSeparationLabel);
            this.lineSeparationGroupBox.Controls.Add(this.overADistanceOfLineSeparation);
            this.lineSeparationGroupBox.Controls.Add(this.nominalLineSeparationLabel);
            this.lineSeparationGroupBox.Controls.Add(this.linesLabel);
            this.lineSeparationGroupBox.Controls.Add(this.allowedLineSeparationLabel);
            this.lineSeparationGroupBox.Controls.Add(this.maximumLineSeparation);
            this.lineSeparationGroupBox.Controls.Add(this.lines);
            this.lineSeparationGroupBox.Controls.Add(this.allowedLineSeparation);
            this.lineSeparationGroupBox.Controls.Add(this.maximumLineSeparationLabel);
            resources.ApplyResources(this.lineSeparationGroupBox, "lineSeparationGroupBox");
            this.lineSeparationGroupBox.Name = "lineSeparationGroupBox";
            this.lineSeparationGroupBox.TabStop = false;
            // 
            // recalculateDistanceCheckBox
            // 
            resources.ApplyResources(this.recalculateDistanceCheckBox, "recalculateDistanceCheckBox");
            this.recalculateDistanceCheckBox.Checked = true;
            this.recalculateDistanceCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.recalculateDistanceCheckBox.ErrorProviderBuddy = null;
            this.recalculateDistanceCheckBox.INIComponent = null;
            this.recalculateDistanceCheckBox.Name = "recalculateDistanceCheckBox";
            this.recalculateDistanceCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.recalculateDistanceCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // nominalLineSeparation
            // 
            resources.ApplyResources(this.nominalLineSeparation, "nominalLineSeparation");
            this.nominalLineSeparation.ErrorProviderBuddy = null;
            this.nominalLineSeparation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.nominalLineSeparation.INIComponent = null;
            this.nominalLineSeparation.MaximumLength = 32767;
            this.nominalLineSeparation.MinimumValue = 0D;
            this.nominalLineSeparation.MinimumValueInclusive = false;
            this.nominalLineSeparation.Name = "nominalLineSeparation";
            this.nominalLineSeparation.Value = -1E+32D;
            // 
            // overADistanceOfLineSeparationLabel
            // 
            this.overADistanceOfLineSeparationLabel.BuddyControl = this.overADistanceOfLineSeparation;
            resources.ApplyResources(this.overADistanceOfLineSeparationLabel, "overADistanceOfLineSeparationLabel");
            this.overADistanceOfLineSeparationLabel.Name = "overADistanceOfLineSeparationLabel";
            // 
            // overADistanceOfLineSeparation
            // 
            resources.ApplyResources(this.overADistanceOfLineSeparation, "overADistanceOfLineSeparation");
            this.overADistanceOfLineSeparation.ErrorProviderBuddy = null;
            this.overADistanceOfLineSeparation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.overADistanceOfLineSeparation.INIComponent = null;
            this.overADistanceOfLineSeparation.MaximumLength = 32767;
            this.overADistanceOfLineSeparation.MinimumValue = 0D;
            this.overADistanceOfLineSeparation.MinimumValueInclusive = false;
            this.overADistanceOfLineSeparation.Name = "overADistanceOfLineSeparation";
            this.overADistanceOfLineSeparation.Value = -1E+32D;
            // 
            // nominalLineSeparationLabel
            // 
            this.nominalLineSeparationLabel.BuddyControl = this.nominalLineSeparation;
            resources.ApplyResources(this.nominalLineSeparationLabel, "nominalLineSeparationLabel");
            this.nominalLineSeparationLabel.Name = "nominalLineSeparationLabel";
            // 
            // allowedLineSeparationLabel
            // 
            this.allowedLineSeparationLabel.BuddyControl = this.allowedLineSeparation;
            resources.ApplyResources(this.allowedLineSeparationLabel, "allowedLineSeparationLabel");
            this.allowedLineSeparationLabel.Name = "allowedLineSeparationLabel";
            // 
            // allowedLineSeparation
            // 
            resources.ApplyResources(this.allowedLineSeparation, "allowedLineSeparation");
            this.allowedLineSeparation.ErrorProviderBuddy = null;
            this.allowedLineSeparation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.allowedLineSeparation.INIComponent = null;
            this.allowedLineSeparation.MaximumLength = 32767;
            this.allowedLineSeparation.MinimumValue = 0D;
            this.allowedLineSeparation.MinimumValueInclusive = false;
            this.allowedLineSeparation.Name = "allowedLineSeparation";
            this.allowedLineSeparation.Value = -1E+32D;
            // 
            // maximumLineSeparation
            // 
            resources.ApplyResources(this.maximumLineSeparation, "maximumLineSeparation");
            this.maximumLineSeparation.ErrorProviderBuddy = null;
            this.maximumLineSeparation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.maximumLineSeparation.INIComponent = null;
            this.maximumLineSeparation.MaximumLength = 32767;
            this.maximumLineSeparation.MinimumValue = 0D;
            this.maximumLineSeparation.MinimumValueInclusive = false;
            this.maximumLineSeparation.Name = "maximumLineSeparation";
            this.maximumLineSeparation.Value = -1E+32D;
            // 
            // maximumLineSeparationLabel
            // 
            this.maximumLineSeparationLabel.BuddyControl = this.maximumLineSeparation;
            resources.ApplyResources(this.maximumLineSeparationLabel, "maximumLineSeparationLabel");
            this.maximumLineSeparationLabel.Name = "maximumLineSeparationLabel";
            // 
            // sampleSeparation
            // 
            this.sampleSeparation.Controls.Add(this.sampleSeparationGroupBox);
            resources.ApplyResources(this.sampleSeparation, "sampleSeparation");
            this.sampleSeparation.Name = "sampleSeparation";
            this.sampleSeparation.UseVisualStyleBackColor = true;
            // 
            // sampleSeparationGroupBox
            // 
            this.sampleSeparationGroupBox.Controls.Add(this.maximumSampleSeparation);
            this.sampleSeparationGroupBox.Controls.Add(this.maximumSampleSeparationLabel);
            resources.ApplyResources(this.sampleSeparationGroupBox, "sampleSeparationGroupBox");
            this.sampleSeparationGroupBox.Name = "sampleSeparationGroupBox";
            this.sampleSeparationGroupBox.TabStop = false;
            // 
            // maximumSampleSeparation
            // 
            resources.ApplyResources(this.maximumSampleSeparation, "maximumSampleSeparation");
            this.maximumSampleSeparation.ErrorProviderBuddy = null;
            this.maximumSampleSeparation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.maximumSampleSeparation.INIComponent = null;
            this.maximumSampleSeparation.MaximumLength = 32767;
            this.maximumSampleSeparation.MinimumValue = 0D;
            this.maximumSampleSeparation.MinimumValueInclusive = false;
            this.maximumSampleSeparation.Name = "maximumSampleSeparation";
            this.maximumSampleSeparation.Value = -1E+32D;
            // 
            // maximumSampleSeparationLabel
            // 
            this.maximumSampleSeparationLabel.BuddyControl = this.maximumSampleSeparation;
            resources.ApplyResources(this.maximumSampleSeparationLabel, "maximumSampleSeparationLabel");
            this.maximumSampleSeparationLabel.Name = "maximumSampleSeparationLabel";
            // 
            // flightDeviation
            // 
            this.flightDeviation.Controls.Add(this.flightDeviationGroupBox);
            resources.ApplyResources(this.flightDeviation, "flightDeviation");
            this.flightDeviation.Name = "flightDeviation";
            this.flightDeviation.UseVisualStyleBackColor = true;
            // 
            // flightDeviationGroupBox
            // 
            this.flightDeviationGroupBox.Controls.Add(this.idealPathDatabase);
            this.flightDeviationGroupBox.Controls.Add(this.labelControl1);
            this.flightDeviationGroupBox.Controls.Add(this.overADistanceOfFlight);
            this.flightDeviationGroupBox.Controls.Add(this.idealPathDatabaseLabel);
            this.flightDeviationGroupBox.Controls.Add(this.labelControl2);
            this.flightDeviationGroupBox.Controls.Add(this.maximumFlightDeviation);
            this.flightDeviationGroupBox.Controls.Add(this.allowedFlightDeviation);
            this.flightDeviationGroupBox.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.flightDeviationGroupBox, "flightDeviationGroupBox");
            this.flightDeviationGroupBox.Name = "flightDeviationGroupBox";
            this.flightDeviationGroupBox.TabStop = false;
            // 
            // idealPathDatabase
            // 
            resources.ApplyResources(this.idealPathDatabase, "idealPathDatabase");
            this.idealPathDatabase.BrowseListItems = null;
            this.idealPathDatabase.ErrorProviderBuddy = null;
            this.idealPathDatabase.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.GDB};
            this.idealPathDatabase.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.idealPathDatabase.INIComponent = null;
            this.idealPathDatabase.Name = "idealPathDatabase";
            this.idealPathDatabase.RequiredFileExtension = "";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.overADistanceOfFlight;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // overADistanceOfFlight
            // 
            resources.ApplyResources(this.overADistanceOfFlight, "overADistanceOfFlight");
            this.overADistanceOfFlight.ErrorProviderBuddy = null;
            this.overADistanceOfFlight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.overADistanceOfFlight.INIComponent = null;
            this.overADistanceOfFlight.MaximumLength = 32767;
            this.overADistanceOfFlight.MinimumValue = 0D;
            this.overADistanceOfFlight.MinimumValueInclusive = false;
            this.overADistanceOfFlight.Name = "overADistanceOfFlight";
            this.overADistanceOfFlight.Required = false;
            this.overADistanceOfFlight.Value = -1E+32D;
            // 
            // idealPathDatabaseLabel
            // 
            this.idealPathDatabaseLabel.BuddyControl = this.idealPathDatabase;
            resources.ApplyResources(this.idealPathDatabaseLabel, "idealPathDatabaseLabel");
            this.idealPathDatabaseLabel.Name = "idealPathDatabaseLabel";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.allowedFlightDeviation;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // allowedFlightDeviation
            // 
            resources.ApplyResources(this.allowedFlightDeviation, "allowedFlightDeviation");
            this.allowedFlightDeviation.ErrorProviderBuddy = null;
            this.allowedFlightDeviation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.allowedFlightDeviation.INIComponent = null;
            this.allowedFlightDeviation.MaximumLength = 32767;
            this.allowedFlightDeviation.MinimumValue = 0D;
            this.allowedFlightDeviation.MinimumValueInclusive = false;
            this.allowedFlightDeviation.Name = "allowedFlightDeviation";
            this.allowedFlightDeviation.Required = false;
            this.allowedFlightDeviation.Value = -1E+32D;
            // 
            // maximumFlightDeviation
            // 
            resources.ApplyResources(this.maximumFlightDeviation, "maximumFlightDeviation");
            this.maximumFlightDeviation.ErrorProviderBuddy = null;
            this.maximumFlightDeviation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.maximumFlightDeviation.INIComponent = null;
            this.maximumFlightDeviation.MaximumLength = 32767;
            this.maximumFlightDeviation.MinimumValue = 0D;
            this.maximumFlightDeviation.MinimumValueInclusive = false;
            this.maximumFlightDeviation.Name = "maximumFlightDeviation";
            this.maximumFlightDeviation.Required = false;
            this.maximumFlightDeviation.Value = -1E+32D;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.maximumFlightDeviation;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // flightTieDifference
            // 
            this.flightTieDifference.Controls.Add(this.flightTieDifferenceGroupBox);
            resources.ApplyResources(this.flightTieDifference, "flightTieDifference");
            this.flightTieDifference.Name = "flightTieDifference";
            this.flightTieDifference.UseVisualStyleBackColor = true;
            // 
            // flightTieDifferenceGroupBox
            // 
            this.flightTieDifferenceGroupBox.Controls.Add(this.flightTieDifferenceChannel);
            this.flightTieDifferenceGroupBox.Controls.Add(this.flightTieDifferenceChannelLabel);
            this.flightTieDifferenceGroupBox.Controls.Add(this.flightTieDifferenceMaximumDifference);
            this.flightTieDifferenceGroupBox.Controls.Add(this.flightTieDifferenceMaximumDifferenceLabel);
            resources.ApplyResources(this.flightTieDifferenceGroupBox, "flightTieDifferenceGroupBox");
            this.flightTieDifferenceGroupBox.Name = "flightTieDifferenceGroupBox";
            this.flightTieDifferenceGroupBox.TabStop = false;
            // 
            // flightTieDifferenceChannel
            // 
            resources.ApplyResources(this.flightTieDifferenceChannel, "flightTieDifferenceChannel");
            this.flightTieDifferenceChannel.DataSource = null;
            this.flightTieDifferenceChannel.DefaultValue = "";
            this.flightTieDifferenceChannel.ErrorProviderBuddy = null;
            this.flightTieDifferenceChannel.Force = true;
            this.flightTieDifferenceChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.flightTieDifferenceChannel.INIComponent = null;
            this.flightTieDifferenceChannel.Name = "flightTieDifferenceChannel";
            this.flightTieDifferenceChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.flightTieDifferenceChannel.Required = true;
            // 
            // flightTieDifferenceChannelLabel
            // 
            this.flightTieDifferenceChannelLabel.BuddyControl = this.flightTieDifferenceChannel;
            resources.ApplyResources(this.flightTieDifferenceChannelLabel, "flightTieDifferenceChannelLabel");
            this.flightTieDifferenceChannelLabel.Name = "flightTieDifferenceChannelLabel";
            // 
            // flightTieDifferenceMaximumDifference
            // 
            resources.ApplyResources(this.flightTieDifferenceMaximumDifference, "flightTieDifferenceMaximumDifference");
            this.flightTieDifferenceMaximumDifference.ErrorProviderBuddy = null;
            this.flightTieDifferenceMaximumDifference.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.flightTieDifferenceMaximumDifference.INIComponent = null;
            this.flightTieDifferenceMaximumDifference.MaximumLength = 32767;
            this.flightTieDifferenceMaximumDifference.MinimumValue = 0D;
            this.flightTieDifferenceMaximumDifference.MinimumValueInclusive = false;
            this.flightTieDifferenceMaximumDifference.Name = "flightTieDifferenceMaximumDifference";
            this.flightTieDifferenceMaximumDifference.Value = -1E+32D;
            // 
            // flightTieDifferenceMaximumDifferenceLabel
            // 
            this.flightTieDifferenceMaximumDifferenceLabel.BuddyControl = this.flightTieDifferenceMaximumDifference;
            resources.ApplyResources(this.flightTieDifferenceMaximumDifferenceLabel, "flightTieDifferenceMaximumDifferenceLabel");
            this.flightTieDifferenceMaximumDifferenceLabel.Name = "flightTieDifferenceMaximumDifferenceLabel";
            // 
            // sensorNoise
            // 
            this.sensorNoise.Controls.Add(this.sensorNoiseGroupBox);
            resources.ApplyResources(this.sensorNoise, "sensorNoise");
            this.sensorNoise.Name = "sensorNoise";
            this.sensorNoise.UseVisualStyleBackColor = true;
            // 
            // sensorNoiseGroupBox
            // 
            this.sensorNoiseGroupBox.Controls.Add(this.sensorNoiseNormalize);
            this.sensorNoiseGroupBox.Controls.Add(this.sensorNoiseChannel);
            this.sensorNoiseGroupBox.Controls.Add(this.sensorNoiseChannelLabel);
            this.sensorNoiseGroupBox.Controls.Add(this.fourthDifferenceTolerance);
            this.sensorNoiseGroupBox.Controls.Add(this.fourthDifferenceToleranceLabel);
            resources.ApplyResources(this.sensorNoiseGroupBox, "sensorNoiseGroupBox");
            this.sensorNoiseGroupBox.Name = "sensorNoiseGroupBox";
            this.sensorNoiseGroupBox.TabStop = false;
            // 
            // sensorNoiseNormalize
            // 
            resources.ApplyResources(this.sensorNoiseNormalize, "sensorNoiseNormalize");
            this.sensorNoiseNormalize.ErrorProviderBuddy = null;
            this.sensorNoiseNormalize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.sensorNoiseNormalize.INIComponent = null;
            this.sensorNoiseNormalize.Name = "sensorNoiseNormalize";
            this.sensorNoiseNormalize.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.sensorNoiseNormalize.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // sensorNoiseChannel
            // 
            resources.ApplyResources(this.sensorNoiseChannel, "sensorNoiseChannel");
            this.sensorNoiseChannel.DataSource = null;
            this.sensorNoiseChannel.DefaultValue = "";
            this.sensorNoiseChannel.ErrorProviderBuddy = null;
            this.sensorNoiseChannel.Force = true;
            this.sensorNoiseChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.sensorNoiseChannel.INIComponent = null;
            this.sensorNoiseChannel.Name = "sensorNoiseChannel";
            this.sensorNoiseChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.sensorNoiseChannel.Required = true;
            // 
            // sensorNoiseChannelLabel
            // 
            this.sensorNoiseChannelLabel.BuddyControl = this.sensorNoiseChannel;
            resources.ApplyResources(this.sensorNoiseChannelLabel, "sensorNoiseChannelLabel");
            this.sensorNoiseChannelLabel.Name = "sensorNoiseChannelLabel";
            // 
            // fourthDifferenceTolerance
            // 
            resources.ApplyResources(this.fourthDifferenceTolerance, "fourthDifferenceTolerance");
            this.fourthDifferenceTolerance.ErrorProviderBuddy = null;
            this.fourthDifferenceTolerance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.fourthDifferenceTolerance.INIComponent = null;
            this.fourthDifferenceTolerance.MaximumLength = 32767;
            this.fourthDifferenceTolerance.MinimumValue = 0D;
            this.fourthDifferenceTolerance.MinimumValueInclusive = false;
            this.fourthDifferenceTolerance.Name = "fourthDifferenceTolerance";
            this.fourthDifferenceTolerance.Value = -1E+32D;
            // 
            // fourthDifferenceToleranceLabel
            // 
            this.fourthDifferenceToleranceLabel.BuddyControl = this.fourthDifferenceTolerance;
            resources.ApplyResources(this.fourthDifferenceToleranceLabel, "fourthDifferenceToleranceLabel");
            this.fourthDifferenceToleranceLabel.Name = "fourthDifferenceToleranceLabel";
            // 
            // diurnalVariations
            // 
            this.diurnalVariations.Controls.Add(this.diurnalVariationsGroupBox);
            resources.ApplyResources(this.diurnalVariations, "diurnalVariations");
            this.diurnalVariations.Name = "diurnalVariations";
            this.diurnalVariations.UseVisualStyleBackColor = true;
            // 
            // diurnalVariationsGroupBox
            // 
            this.diurnalVariationsGroupBox.Controls.Add(this.diurnalTimeChannel);
            this.diurnalVariationsGroupBox.Controls.Add(this.diurnalTimeChannelLabel);
            this.diurnalVariationsGroupBox.Controls.Add(this.diurnalDeviation);
            this.diurnalVariationsGroupBox.Controls.Add(this.diurnalDeviationLabel);
            this.diurnalVariationsGroupBox.Controls.Add(this.diurnalDriftChannel);
            this.diurnalVariationsGroupBox.Controls.Add(this.diurnalDriftChannelLabel);
            this.diurnalVariationsGroupBox.Controls.Add(this.diurnalTimeChord);
            this.diurnalVariationsGroupBox.Controls.Add(this.diurnalTimeChordLabel);
            resources.ApplyResources(this.diurnalVariationsGroupBox, "diurnalVariationsGroupBox");
            this.diurnalVariationsGroupBox.Name = "diurnalVariationsGroupBox";
            this.diurnalVariationsGroupBox.TabStop = false;
            // 
            // diurnalTimeChannel
            // 
            resources.ApplyResources(this.diurnalTimeChannel, "diurnalTimeChannel");
            this.diurnalTimeChannel.DataSource = null;
            this.diurnalTimeChannel.DefaultValue = "";
            this.diurnalTimeChannel.ErrorProviderBuddy = null;
            this.diurnalTimeChannel.Force = true;
            this.diurnalTimeChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.diurnalTimeChannel.INIComponent = null;
            this.diurnalTimeChannel.Name = "diurnalTimeChannel";
            this.diurnalTimeChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.diurnalTimeChannel.Required = true;
            // 
            // diurnalTimeChannelLabel
            // 
            this.diurnalTimeChannelLabel.BuddyControl = this.diurnalTimeChannel;
            resources.ApplyResources(this.diurnalTimeChannelLabel, "diurnalTimeChannelLabel");
            this.diurnalTimeChannelLabel.Name = "diurnalTimeChannelLabel";
            // 
            // diurnalDeviation
            // 
            resources.ApplyResources(this.diurnalDeviation, "diurnalDeviation");
            this.diurnalDeviation.ErrorProviderBuddy = null;
            this.diurnalDeviation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.diurnalDeviation.INIComponent = null;
            this.diurnalDeviation.MaximumLength = 32767;
            this.diurnalDeviation.MinimumValue = 0D;
            this.diurnalDeviation.MinimumValueInclusive = false;
            this.diurnalDeviation.Name = "diurnalDeviation";
            this.diurnalDeviation.Value = -1E+32D;
            // 
            // diurnalDeviationLabel
            // 
            this.diurnalDeviationLabel.BuddyControl = this.diurnalDeviation;
            resources.ApplyResources(this.diurnalDeviationLabel, "diurnalDeviationLabel");
            this.diurnalDeviationLabel.Name = "diurnalDeviationLabel";
            // 
            // diurnalDriftChannel
            // 
            resources.ApplyResources(this.diurnalDriftChannel, "diurnalDriftChannel");
            this.diurnalDriftChannel.DataSource = null;
            this.diurnalDriftChannel.DefaultValue = "";
            this.diurnalDriftChannel.ErrorProviderBuddy = null;
            this.diurnalDriftChannel.Force = true;
            this.diurnalDriftChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.diurnalDriftChannel.INIComponent = null;
            this.diurnalDriftChannel.Name = "diurnalDriftChannel";
            this.diurnalDriftChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.diurnalDriftChannel.Required = true;
            // 
            // diurnalDriftChannelLabel
            // 
            this.diurnalDriftChannelLabel.BuddyControl = this.diurnalDriftChannel;
            resources.ApplyResources(this.diurnalDriftChannelLabel, "diurnalDriftChannelLabel");
            this.diurnalDriftChannelLabel.Name = "diurnalDriftChannelLabel";
            // 
            // diurnalTimeChord
            // 
            resources.ApplyResources(this.diurnalTimeChord, "diurnalTimeChord");
            this.diurnalTimeChord.ErrorProviderBuddy = null;
            this.diurnalTimeChord.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Allow;
            this.diurnalTimeChord.INIComponent = null;
            this.diurnalTimeChord.MaximumLength = 32767;
            this.diurnalTimeChord.MinimumValue = 0D;
            this.diurnalTimeChord.MinimumValueInclusive = false;
            this.diurnalTimeChord.Name = "diurnalTimeChord";
            this.diurnalTimeChord.Value = -1E+32D;
            // 
            // diurnalTimeChordLabel
            // 
            this.diurnalTimeChordLabel.BuddyControl = this.diurnalTimeChord;
            resources.ApplyResources(this.diurnalTimeChordLabel, "diurnalTimeChordLabel");
            this.diurnalTimeChordLabel.Name = "diurnalTimeChordLabel";
            // 
            // mapNameLabel
            // 
            this.mapNameLabel.BuddyControl = this.mapName;
            resources.ApplyResources(this.mapNameLabel, "mapNameLabel");
            this.mapNameLabel.Name = "mapNameLabel";
            // 
            // BatchQC
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.diurnalVariationsCheckBox);
            this.Controls.Add(this.sensorNoiseCheckBox);
            this.Controls.Add(this.flightTieDifferenceCheckBox);
            this.Controls.Add(this.flightDeviationCheckBox);
            this.Controls.Add(this.sampleSeparationCheckBox);
            this.Controls.Add(this.lineSeparationCheckBox);
            this.Controls.Add(this.altitudeDeviationCheckBox);
            this.Controls.Add(this.mapNameLabel);
            this.Controls.Add(this.mapName);
            this.Controls.Add(this.outputMapCheckBox);
            this.Controls.Add(this.tabPage);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_AirborneQC_BatchQC";
            this.Name = "BatchQC";
            this.m_panelButtons.ResumeLayout(false);
            this.tabPage.ResumeLayout(false);
            this.altitudeDeviation.ResumeLayout(false);
            this.altitudeDeviationGroupBox.ResumeLayout(false);
            this.altitudeDeviationGroupBox.PerformLayout();
            this.lineSeparation.ResumeLayout(false);
            this.lineSeparationGroupBox.ResumeLayout(false);
            this.lineSeparationGroupBox.PerformLayout();
            this.sampleSeparation.ResumeLayout(false);
            this.sampleSeparationGroupBox.ResumeLayout(false);
            this.sampleSeparationGroupBox.PerformLayout();
            this.flightDeviation.ResumeLayout(false);
            this.flightDeviationGroupBox.ResumeLayout(false);
            this.flightDeviationGroupBox.PerformLayout();
            this.flightTieDifference.ResumeLayout(false);
            this.flightTieDifferenceGroupBox.ResumeLayout(false);
            this.flightTieDifferenceGroupBox.PerformLayout();
            this.sensorNoise.ResumeLayout(false);
            this.sensorNoiseGroupBox.ResumeLayout(false);
            this.sensorNoiseGroupBox.PerformLayout();
            this.diurnalVariations.ResumeLayout(false);
            this.diurnalVariationsGroupBox.ResumeLayout(false);
            this.diurnalVariationsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holds the OK and Cancel buttons. OK returns OK and Cancel returns Cancel unless the
        /// click handler changes the result.
        /// </summary>
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        /// <summary>
        /// Saves the test check boxes and the map name under the QCBATCH group; the per-test values
        /// are stored in their own groups by code.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.LabelControl topographyChannelLabel;
        private Ixritra.GX.Controls.ComboBoxControl topographyChannel;
        private Ixritra.GX.Controls.LabelControl altimeterChannelLabel;
        /// <summary>
        /// Always required, so the altitude test cannot run without an altimeter channel.
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl altimeterChannel;
        private Ixritra.GX.Controls.LabelControl linesLabel;
        /// <summary>
        /// Shared by the line and sample separation tabs, and placed inside the line separation
        /// group box.
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl lines;
        /// <summary>
        /// The tabs are added in the order altitude, line separation, sample separation, flight
        /// deviation, tie difference, noise, diurnal, which sets their indices from 0 to 6.
        /// </summary>
        private System.Windows.Forms.TabControl tabPage;
        private System.Windows.Forms.TabPage altitudeDeviation;
        private Ixritra.GX.Controls.LabelControl overADistanceOfHeightLabel;
        /// <summary>
        /// A value of -1E+32 is the empty value, and the minimum of 0 is exclusive, so any value
        /// entered must be above zero.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl overADistanceOfHeight;
        private Ixritra.GX.Controls.LabelControl allowedHeightDeviationLabel;
        private Ixritra.GX.Controls.EditRealControl allowedHeightDeviation;
        private Ixritra.GX.Controls.LabelControl maximumHeightDeviationLabel;
        private Ixritra.GX.Controls.EditRealControl maximumHeightDeviation;
        private Ixritra.GX.Controls.LabelControl maximumElevationLabel;
        private Ixritra.GX.Controls.EditRealControl maximumElevation;
        private Ixritra.GX.Controls.LabelControl minimumFlightHeightLabel;
        /// <summary>
        /// Named for elevation but labelled as minimum flight height; a change here updates the
        /// topography requirement.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl minimumElevation;
        private Ixritra.GX.Controls.LabelControl nominalFlightHeightLabel;
        private Ixritra.GX.Controls.EditRealControl nominalFlightHeight;
        private System.Windows.Forms.TabPage lineSeparation;
        private Ixritra.GX.Controls.LabelControl overADistanceOfLineSeparationLabel;
        private Ixritra.GX.Controls.EditRealControl overADistanceOfLineSeparation;
        private Ixritra.GX.Controls.LabelControl allowedLineSeparationLabel;
        private Ixritra.GX.Controls.EditRealControl allowedLineSeparation;
        private Ixritra.GX.Controls.LabelControl maximumLineSeparationLabel;
        private Ixritra.GX.Controls.EditRealControl maximumLineSeparation;
        private Ixritra.GX.Controls.LabelControl nominalLineSeparationLabel;
        private Ixritra.GX.Controls.EditRealControl nominalLineSeparation;
        private System.Windows.Forms.TabPage sampleSeparation;
        private Ixritra.GX.Controls.LabelControl maximumSampleSeparationLabel;
        private Ixritra.GX.Controls.EditRealControl maximumSampleSeparation;
        private System.Windows.Forms.TabPage flightDeviation;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        /// <summary>
        /// Pairs with the allowed flight deviation; the two must be set together or both left
        /// empty.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl overADistanceOfFlight;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditRealControl allowedFlightDeviation;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.EditRealControl maximumFlightDeviation;
        private Ixritra.GX.Controls.LabelControl idealPathDatabaseLabel;
        /// <summary>
        /// Holds an ideal-path database file, chosen with the database file filter.
        /// </summary>
        private Ixritra.GX.Controls.FileEditControl idealPathDatabase;
        private Ixritra.GX.Controls.GroupBoxControl altitudeDeviationGroupBox;
        private Ixritra.GX.Controls.CheckBoxControl altitudeDeviationCheckBox;
        private Ixritra.GX.Controls.GroupBoxControl lineSeparationGroupBox;
        private Ixritra.GX.Controls.GroupBoxControl sampleSeparationGroupBox;
        private Ixritra.GX.Controls.GroupBoxControl flightDeviationGroupBox;
        private Ixritra.GX.Controls.CheckBoxControl lineSeparationCheckBox;
        private Ixritra.GX.Controls.CheckBoxControl sampleSeparationCheckBox;
        private Ixritra.GX.Controls.CheckBoxControl flightDeviationCheckBox;
        /// <summary>
        /// Checked by default in the designer, until a saved value replaces it.
        /// </summary>
        private Ixritra.GX.Controls.CheckBoxControl recalculateDistanceCheckBox;
        private Ixritra.GX.Controls.LabelControl mapNameLabel;
        /// <summary>
        /// Save-mode file control that must be writeable but need not exist; overwrite prompting is
        /// handled by the validation code instead of the control.
        /// </summary>
        private Ixritra.GX.Controls.FileEditControl mapName;
        private Ixritra.GX.Controls.CheckBoxControl outputMapCheckBox;
        private System.Windows.Forms.TabPage flightTieDifference;
        private System.Windows.Forms.TabPage sensorNoise;
        private System.Windows.Forms.TabPage diurnalVariations;
        private Ixritra.GX.Controls.CheckBoxControl flightTieDifferenceCheckBox;
        private Ixritra.GX.Controls.GroupBoxControl flightTieDifferenceGroupBox;
        private Ixritra.GX.Controls.EditRealControl flightTieDifferenceMaximumDifference;
        private Ixritra.GX.Controls.LabelControl flightTieDifferenceMaximumDifferenceLabel;
        private Ixritra.GX.Controls.CheckBoxControl sensorNoiseCheckBox;
        private Ixritra.GX.Controls.GroupBoxControl sensorNoiseGroupBox;
        private Ixritra.GX.Controls.CheckBoxControl diurnalVariationsCheckBox;
        private Ixritra.GX.Controls.GroupBoxControl diurnalVariationsGroupBox;
        private Ixritra.GX.Controls.ComboBoxControl flightTieDifferenceChannel;
        private Ixritra.GX.Controls.LabelControl flightTieDifferenceChannelLabel;
        /// <summary>
        /// Stored under ALLDEV as 1 or 0 in the noise group.
        /// </summary>
        private Ixritra.GX.Controls.CheckBoxControl sensorNoiseNormalize;
        private Ixritra.GX.Controls.ComboBoxControl sensorNoiseChannel;
        private Ixritra.GX.Controls.LabelControl sensorNoiseChannelLabel;
        private Ixritra.GX.Controls.EditRealControl fourthDifferenceTolerance;
        private Ixritra.GX.Controls.LabelControl fourthDifferenceToleranceLabel;
        private Ixritra.GX.Controls.ComboBoxControl diurnalTimeChannel;
        private Ixritra.GX.Controls.LabelControl diurnalTimeChannelLabel;
        private Ixritra.GX.Controls.EditRealControl diurnalDeviation;
        private Ixritra.GX.Controls.LabelControl diurnalDeviationLabel;
        private Ixritra.GX.Controls.ComboBoxControl diurnalDriftChannel;
        private Ixritra.GX.Controls.LabelControl diurnalDriftChannelLabel;
        /// <summary>
        /// Stored under TIME in the diurnal group; empty is -1E+32, and any value entered must be
        /// above zero.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl diurnalTimeChord;
        private Ixritra.GX.Controls.LabelControl diurnalTimeChordLabel;
    }
}
