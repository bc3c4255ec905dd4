namespace Ixritra.GX.Igrf
{
    partial class Igrfpt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Igrfpt));
            this.Elevation = new Ixritra.GX.Controls.EditIntControl();
            this.GRFCalcType = new Ixritra.GX.Controls.ComboBoxControl();
            this.Date = new Ixritra.GX.Controls.EditStringControl();
            this.ModelYear = new Ixritra.GX.Controls.ComboBoxControl();
            this.Longitude = new Ixritra.GX.Controls.EditStringControl();
            this.Latitude = new Ixritra.GX.Controls.EditStringControl();
            this.FieldStrength = new Ixritra.GX.Controls.EditStringControl();
            this.Inclination = new Ixritra.GX.Controls.EditStringControl();
            this.Declination = new Ixritra.GX.Controls.EditStringControl();
            this.labelLatitude = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelGRFCalcType = new Ixritra.GX.Controls.LabelControl();
            this.labelDate = new Ixritra.GX.Controls.LabelControl();
            this.labelModelYear = new Ixritra.GX.Controls.LabelControl();
            this.labelLongitude = new Ixritra.GX.Controls.LabelControl();
            this.labelElevation = new Ixritra.GX.Controls.LabelControl();
            this.labelFieldStrength = new Ixritra.GX.Controls.LabelControl();
            this.labelInclination = new Ixritra.GX.Controls.LabelControl();
            this.labelDeclination = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // Elevation
            // 
            resources.ApplyResources(this.Elevation, "Elevation");
            this.Elevation.DefaultValue = -2147483647;
            this.Elevation.ErrorProviderBuddy = null;
            this.Elevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeaveAsIs;
            this.Elevation.MaximumLength = 32767;
            this.Elevation.MaximumValue = -2147483647;
            this.Elevation.MaximumValueInclusive = true;
            this.Elevation.MinimumValue = -2147483647;
            this.Elevation.MinimumValueInclusive = true;
            this.Elevation.Name = "Elevation";
            // 
            // GRFCalcType
            // 
            resources.ApplyResources(this.GRFCalcType, "GRFCalcType");
            this.GRFCalcType.DataSource = null;
            this.GRFCalcType.DefaultValue = "";
            this.GRFCalcType.ErrorProviderBuddy = null;
            this.GRFCalcType.Force = true;
            this.GRFCalcType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeaveAsIs;
            this.GRFCalcType.Name = "GRFCalcType";
            this.GRFCalcType.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.GRFCalcType.Required = true;
            // 
            // Date
            // 
            resources.ApplyResources(this.Date, "Date");
            this.Date.DefaultValue = "    /  /";
            this.Date.ErrorProviderBuddy = null;
            this.Date.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeaveAsIs;
            this.Date.Name = "Date";
            // 
            // ModelYear
            // 
            resources.ApplyResources(this.ModelYear, "ModelYear");
            this.ModelYear.DataSource = null;
            this.ModelYear.DefaultValue = "";
            this.ModelYear.ErrorProviderBuddy = null;
            this.ModelYear.Force = true;
            this.ModelYear.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeaveAsIs;
            this.ModelYear.Name = "ModelYear";
            this.ModelYear.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.ModelYear.Required = true;
            // 
            // Longitude
            // 
            resources.ApplyResources(this.Longitude, "Longitude");
            this.Longitude.DefaultValue = "";
            this.Longitude.ErrorProviderBuddy = null;
            this.Longitude.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeaveAsIs;
            this.Longitude.Name = "Longitude";
            // 
            // Latitude
            // 
            resources.ApplyResources(this.Latitude, "Latitude");
            this.Latitude.DefaultValue = "";
            this.Latitude.ErrorProviderBuddy = null;
            this.Latitude.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeaveAsIs;
            this.Latitude.Name = "Latitude";
            // 
            // FieldStrength
            // 
            resources.ApplyResources(this.FieldStrength, "FieldStrength");
            this.FieldStrength.DefaultValue = "";
            this.FieldStrength.ErrorProviderBuddy = null;
            this.FieldStrength.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeaveAsIs;
            this.FieldStrength.Name = "FieldStrength";
            this.FieldStrength.ReadOnly = true;
            this.FieldStrength.Required = false;
            // 
            // Inclination
            // 
            resources.ApplyResources(this.Inclination, "Inclination");
            this.Inclination.DefaultValue = "";
            this.Inclination.ErrorProviderBuddy = null;
            this.Inclination.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeaveAsIs;
            this.Inclination.Name = "Inclination";
            this.Inclination.ReadOnly = true;
            this.Inclination.Required = false;
            // 
            // Declination
            // 
            resources.ApplyResources(this.Declination, "Declination");
            this.Declination.DefaultValue = "";
            this.Declination.ErrorProviderBuddy = null;
            this.Declination.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeaveAsIs;
            this.Declination.Name = "Declination";
            this.Declination.ReadOnly = true;
            this.Declination.Required = false;
            // 
            // labelLatitude
            // 
            this.labelLatitude.BuddyControl = this.Latitude;
            resources.ApplyResources(this.labelLatitude, "labelLatitude");
            this.labelLatitude.Name = "labelLatitude";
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
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // labelGRFCalcType
            // 
            this.labelGRFCalcType.BuddyControl = this.GRFCalcType;
            resources.ApplyResources(this.labelGRFCalcType, "labelGRFCalcType");
            this.labelGRFCalcType.Name = "labelGRFCalcType";
            // 
            // labelDate
            // 
            this.labelDate.BuddyControl = this.Date;
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            // 
            // labelModelYear
            // 
            this.labelModelYear.BuddyControl = this.ModelYear;
            resources.ApplyResources(this.labelModelYear, "labelModelYear");
            this.labelModelYear.Name = "labelModelYear";
            // 
            // labelLongitude
            // 
            this.labelLongitude.BuddyControl = this.Longitude;
            resources.ApplyResources(this.labelLongitude, "labelLongitude");
            this.labelLongitude.Name = "labelLongitude";
            // 
            // labelElevation
            // 
            this.labelElevation.BuddyControl = this.Elevation;
            resources.ApplyResources(this.labelElevation, "labelElevation");
            this.labelElevation.Name = "labelElevation";
            // 
            // labelFieldStrength
            // 
            this.labelFieldStrength.BuddyControl = null;
            resources.ApplyResources(this.labelFieldStrength, "labelFieldStrength");
            this.labelFieldStrength.Name = "labelFieldStrength";
            // 
            // labelInclination
            // 
            this.labelInclination.BuddyControl = null;
            resources.ApplyResources(this.labelInclination, "labelInclination");
            this.labelInclination.Name = "labelInclination";
            // 
            // labelDeclination
            // 
            this.labelDeclination.BuddyControl = null;
            resources.ApplyResources(this.labelDeclination, "labelDeclination");
            this.labelDeclination.Name = "labelDeclination";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IGRFPT";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            intParameter1.BuddyControl = this.Elevation;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "ELEV";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            stringParameter1.BuddyControl = this.GRFCalcType;
            stringParameter1.DefaultValue = "IGRF";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "MODEL";
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            stringParameter2.BuddyControl = this.Date;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "DATE";
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            stringParameter3.BuddyControl = this.ModelYear;
            stringParameter3.DefaultValue = "auto";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "MODEL_YEAR";
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            stringParameter4.BuddyControl = this.Longitude;
            stringParameter4.DefaultValue = "0.0";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "LONG";
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            stringParameter5.BuddyControl = this.Latitude;
            stringParameter5.DefaultValue = "0.0";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "LAT";
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            stringParameter6.BuddyControl = this.FieldStrength;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "FIELD";
            Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
            stringParameter7.BuddyControl = this.Inclination;
            stringParameter7.DefaultValue = "";
            stringParameter7.HelpDescription = "(none)";
            stringParameter7.Name = "INCL";
            Ixritra.GX.Controls.StringParameter stringParameter8 = new Ixritra.GX.Controls.StringParameter();
            stringParameter8.BuddyControl = this.Declination;
            stringParameter8.DefaultValue = "";
            stringParameter8.HelpDescription = "(none)";
            stringParameter8.Name = "DECL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7,
        stringParameter8};
            // 
            // Igrfpt
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.Elevation);
            this.Controls.Add(this.Declination);
            this.Controls.Add(this.Inclination);
            this.Controls.Add(this.FieldStrength);
            this.Controls.Add(this.Latitude);
            this.Controls.Add(this.Longitude);
            this.Controls.Add(this.ModelYear);
            this.Controls.Add(this.GRFCalcType);
            this.Controls.Add(this.labelDeclination);
            this.Controls.Add(this.labelInclination);
            this.Controls.Add(this.labelFieldStrength);
            this.Controls.Add(this.labelElevation);
            this.Controls.Add(this.labelLatitude);
            this.Controls.Add(this.labelLongitude);
            this.Controls.Add(this.labelModelYear);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.Date);
            this.Controls.Add(this.labelGRFCalcType);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.igrfpt_gx";
            this.Name = "Igrfpt";
            this.Activated += new System.EventHandler(this.Igrfpt_Activated);
            this.m_panelButtons.ResumeLayout(false);
            this.m_panelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelGRFCalcType;
        private Ixritra.GX.Controls.EditStringControl Date;
        private Ixritra.GX.Controls.LabelControl labelDate;
        private Ixritra.GX.Controls.LabelControl labelModelYear;
        private Ixritra.GX.Controls.LabelControl labelLongitude;
        private Ixritra.GX.Controls.LabelControl labelLatitude;
        private Ixritra.GX.Controls.LabelControl labelElevation;
        private Ixritra.GX.Controls.LabelControl labelFieldStrength;
        private Ixritra.GX.Controls.LabelControl labelInclination;
        private Ixritra.GX.Controls.LabelControl labelDeclination;
        private Ixritra.GX.Controls.ComboBoxControl GRFCalcType;
        private Ixritra.GX.Controls.ComboBoxControl ModelYear;
        private Ixritra.GX.Controls.EditStringControl Longitude;
        private Ixritra.GX.Controls.EditStringControl Latitude;
        private Ixritra.GX.Controls.EditStringControl Inclination;
        private Ixritra.GX.Controls.EditStringControl Declination;
        private Ixritra.GX.Controls.EditStringControl FieldStrength;
        private Ixritra.GX.Controls.EditIntControl Elevation;

        private Ixritra.GX.Controls.INI ini;

    }
}
