namespace Ixritra.GX.CrookedSections
{
    partial class CrookedSectionReferenceGrid
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrookedSectionReferenceGrid));
            Ixritra.GX.Controls.GSColorParameter GSColorParameter1 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.GSColorParameter GSColorParameter2 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.GSColorParameter GSColorParameter3 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.IntParameter IntParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter IntParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter IntParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter RealParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter RealParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter RealParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter RealParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter RealParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter RealParameter6 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter StringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter StringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.editRealControlLabelHeight = new Ixritra.GX.Controls.EditRealControl();
            this.colorEditControlBorderColour = new Ixritra.GX.Controls.ColorEditControl();
            this.colorEditControlLineColour = new Ixritra.GX.Controls.ColorEditControl();
            this.colorEditControlLabelColour = new Ixritra.GX.Controls.ColorEditControl();
            this.checkBoxControlBorder = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlAlongSectionX = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlElevations = new Ixritra.GX.Controls.CheckBoxControl();
            this.editRealControlBorderLineThickness = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlHorizontalIncrement = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlVerticalIncrement = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlGridLineThickness = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlDataMargin = new Ixritra.GX.Controls.EditRealControl();
            this.comboBoxControlLineStyle = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlYLabelStyle = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlBorderLineThickness = new Ixritra.GX.Controls.LabelControl();
            this.labelControlHorizontalIncrement = new Ixritra.GX.Controls.LabelControl();
            this.labelControlVerticalIncrement = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlLabelColour = new Ixritra.GX.Controls.LabelControl();
            this.labelControlYLabelStyle = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLineStyle = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLineColour = new Ixritra.GX.Controls.LabelControl();
            this.labelControlGridLineThickness = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControlBorder = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlDataMargin = new Ixritra.GX.Controls.LabelControl();
            this.labelControlBorderColour = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            Ixritra.GX.Controls.LabelControl labelControlLabelHeight;
            labelControlLabelHeight = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.groupBoxControlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlLabelHeight
            // 
            labelControlLabelHeight.BuddyControl = this.editRealControlLabelHeight;
            resources.ApplyResources(labelControlLabelHeight, "labelControlLabelHeight");
            labelControlLabelHeight.Name = "labelControlLabelHeight";
            // 
            // editRealControlLabelHeight
            // 
            resources.ApplyResources(this.editRealControlLabelHeight, "editRealControlLabelHeight");
            this.editRealControlLabelHeight.ButtonImage = null;
            this.editRealControlLabelHeight.DefaultValue = -1E+32;
            this.editRealControlLabelHeight.ErrorProviderBuddy = null;
            this.editRealControlLabelHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.editRealControlLabelHeight.MaximumLength = 32767;
            this.editRealControlLabelHeight.MaximumValue = -1E+32D;
            this.editRealControlLabelHeight.MinimumValue = 0;
            this.editRealControlLabelHeight.MinimumValueInclusive = false;
            this.editRealControlLabelHeight.Name = "editRealControlLabelHeight";
            this.editRealControlLabelHeight.Required = false;
            // 
            // colorEditControlBorderColour
            // 
            this.colorEditControlBorderColour.AllowWhiteAsNone = false;
            resources.ApplyResources(this.colorEditControlBorderColour, "colorEditControlBorderColour");
            this.colorEditControlBorderColour.DefaultValue = System.Drawing.Color.Black;
            this.colorEditControlBorderColour.ErrorProviderBuddy = null;
            this.colorEditControlBorderColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.colorEditControlBorderColour.Name = "colorEditControlBorderColour";
            // 
            // colorEditControlLineColour
            // 
            this.colorEditControlLineColour.AllowWhiteAsNone = false;
            resources.ApplyResources(this.colorEditControlLineColour, "colorEditControlLineColour");
            this.colorEditControlLineColour.DefaultValue = System.Drawing.Color.Black;
            this.colorEditControlLineColour.ErrorProviderBuddy = null;
            this.colorEditControlLineColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.colorEditControlLineColour.Name = "colorEditControlLineColour";
            // 
            // colorEditControlLabelColour
            // 
            this.colorEditControlLabelColour.AllowWhiteAsNone = false;
            resources.ApplyResources(this.colorEditControlLabelColour, "colorEditControlLabelColour");
            this.colorEditControlLabelColour.DefaultValue = System.Drawing.Color.Black;
            this.colorEditControlLabelColour.ErrorProviderBuddy = null;
            this.colorEditControlLabelColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.colorEditControlLabelColour.Name = "colorEditControlLabelColour";
            // 
            // checkBoxControlBorder
            // 
            resources.ApplyResources(this.checkBoxControlBorder, "checkBoxControlBorder");
            this.checkBoxControlBorder.ErrorProviderBuddy = null;
            this.checkBoxControlBorder.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Constant;
            this.checkBoxControlBorder.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlBorder.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlBorder.Name = "checkBoxControlBorder";
            this.checkBoxControlBorder.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlBorder.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlAlongSectionX
            // 
            resources.ApplyResources(this.checkBoxControlAlongSectionX, "checkBoxControlAlongSectionX");
            this.checkBoxControlAlongSectionX.ErrorProviderBuddy = null;
            this.checkBoxControlAlongSectionX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Constant;
            this.checkBoxControlAlongSectionX.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlAlongSectionX.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlAlongSectionX.Name = "checkBoxControlAlongSectionX";
            this.checkBoxControlAlongSectionX.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlAlongSectionX.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlElevations
            // 
            resources.ApplyResources(this.checkBoxControlElevations, "checkBoxControlElevations");
            this.checkBoxControlElevations.ErrorProviderBuddy = null;
            this.checkBoxControlElevations.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Constant;
            this.checkBoxControlElevations.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlElevations.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlElevations.Name = "checkBoxControlElevations";
            this.checkBoxControlElevations.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlElevations.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // editRealControlBorderLineThickness
            // 
            resources.ApplyResources(this.editRealControlBorderLineThickness, "editRealControlBorderLineThickness");
            this.editRealControlBorderLineThickness.ButtonImage = null;
            this.editRealControlBorderLineThickness.DefaultValue = -1E+32;
            this.editRealControlBorderLineThickness.ErrorProviderBuddy = null;
            this.editRealControlBorderLineThickness.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.editRealControlBorderLineThickness.MaximumLength = 32767;
            this.editRealControlBorderLineThickness.MaximumValue = -1E+32D;
            this.editRealControlBorderLineThickness.MinimumValue = 0.1;
            this.editRealControlBorderLineThickness.Name = "editRealControlBorderLineThickness";
            this.editRealControlBorderLineThickness.Required = false;
            // 
            // editRealControlHorizontalIncrement
            // 
            resources.ApplyResources(this.editRealControlHorizontalIncrement, "editRealControlHorizontalIncrement");
            this.editRealControlHorizontalIncrement.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlHorizontalIncrement.DefaultValue = -1E+32;
            this.editRealControlHorizontalIncrement.ErrorProviderBuddy = null;
            this.editRealControlHorizontalIncrement.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.editRealControlHorizontalIncrement.MaximumLength = 32767;
            this.editRealControlHorizontalIncrement.MaximumValue = -1E+32D;
            this.editRealControlHorizontalIncrement.MinimumValue = 0;
            this.editRealControlHorizontalIncrement.MinimumValueInclusive = false;
            this.editRealControlHorizontalIncrement.Name = "editRealControlHorizontalIncrement";
            this.editRealControlHorizontalIncrement.Required = false;
            this.editRealControlHorizontalIncrement.BtnClick += new System.EventHandler(this.editRealControlHorizontalIncrement_BtnClick);
            // 
            // editRealControlVerticalIncrement
            // 
            resources.ApplyResources(this.editRealControlVerticalIncrement, "editRealControlVerticalIncrement");
            this.editRealControlVerticalIncrement.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlVerticalIncrement.DefaultValue = -1E+32;
            this.editRealControlVerticalIncrement.ErrorProviderBuddy = null;
            this.editRealControlVerticalIncrement.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.editRealControlVerticalIncrement.MaximumLength = 32767;
            this.editRealControlVerticalIncrement.MaximumValue = -1E+32D;
            this.editRealControlVerticalIncrement.MinimumValue = 0;
            this.editRealControlVerticalIncrement.MinimumValueInclusive = false;
            this.editRealControlVerticalIncrement.Name = "editRealControlVerticalIncrement";
            this.editRealControlVerticalIncrement.Required = false;
            this.editRealControlVerticalIncrement.BtnClick += new System.EventHandler(this.editRealControlVerticalIncrement_BtnClick);
            // 
            // editRealControlGridLineThickness
            // 
            resources.ApplyResources(this.editRealControlGridLineThickness, "editRealControlGridLineThickness");
            this.editRealControlGridLineThickness.ButtonImage = null;
            this.editRealControlGridLineThickness.DefaultValue = -1E+32;
            this.editRealControlGridLineThickness.ErrorProviderBuddy = null;
            this.editRealControlGridLineThickness.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.editRealControlGridLineThickness.MaximumLength = 32767;
            this.editRealControlGridLineThickness.MaximumValue = -1E+32D;
            this.editRealControlGridLineThickness.MinimumValue = 0.1;
            this.editRealControlGridLineThickness.Name = "editRealControlGridLineThickness";
            this.editRealControlGridLineThickness.Required = false;
            // 
            // editRealControlDataMargin
            // 
            resources.ApplyResources(this.editRealControlDataMargin, "editRealControlDataMargin");
            this.editRealControlDataMargin.ButtonImage = null;
            this.editRealControlDataMargin.DefaultValue = -1E+32;
            this.editRealControlDataMargin.ErrorProviderBuddy = null;
            this.editRealControlDataMargin.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.editRealControlDataMargin.MaximumLength = 32767;
            this.editRealControlDataMargin.MaximumValue = -1E+32D;
            this.editRealControlDataMargin.MinimumValue = 0;
            this.editRealControlDataMargin.Name = "editRealControlDataMargin";
            this.editRealControlDataMargin.Required = false;
            // 
            // comboBoxControlLineStyle
            // 
            resources.ApplyResources(this.comboBoxControlLineStyle, "comboBoxControlLineStyle");
            this.comboBoxControlLineStyle.DataSource = null;
            this.comboBoxControlLineStyle.DefaultValue = "";
            this.comboBoxControlLineStyle.ErrorProviderBuddy = null;
            this.comboBoxControlLineStyle.Force = true;
            this.comboBoxControlLineStyle.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.comboBoxControlLineStyle.Name = "comboBoxControlLineStyle";
            this.comboBoxControlLineStyle.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlLineStyle.Required = true;
            // 
            // comboBoxControlYLabelStyle
            // 
            resources.ApplyResources(this.comboBoxControlYLabelStyle, "comboBoxControlYLabelStyle");
            this.comboBoxControlYLabelStyle.DataSource = null;
            this.comboBoxControlYLabelStyle.DefaultValue = "";
            this.comboBoxControlYLabelStyle.ErrorProviderBuddy = null;
            this.comboBoxControlYLabelStyle.Force = true;
            this.comboBoxControlYLabelStyle.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.No;
            this.comboBoxControlYLabelStyle.Name = "comboBoxControlYLabelStyle";
            this.comboBoxControlYLabelStyle.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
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
            // labelControlBorderLineThickness
            // 
            this.labelControlBorderLineThickness.BuddyControl = this.editRealControlBorderLineThickness;
            resources.ApplyResources(this.labelControlBorderLineThickness, "labelControlBorderLineThickness");
            this.labelControlBorderLineThickness.Name = "labelControlBorderLineThickness";
            // 
            // labelControlHorizontalIncrement
            // 
            this.labelControlHorizontalIncrement.BuddyControl = this.editRealControlHorizontalIncrement;
            resources.ApplyResources(this.labelControlHorizontalIncrement, "labelControlHorizontalIncrement");
            this.labelControlHorizontalIncrement.Name = "labelControlHorizontalIncrement";
            // 
            // labelControlVerticalIncrement
            // 
            this.labelControlVerticalIncrement.BuddyControl = this.editRealControlVerticalIncrement;
            resources.ApplyResources(this.labelControlVerticalIncrement, "labelControlVerticalIncrement");
            this.labelControlVerticalIncrement.Name = "labelControlVerticalIncrement";
            // 
            // groupBoxControl1
            // 
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Controls.Add(this.colorEditControlLabelColour);
            this.groupBoxControl1.Controls.Add(this.labelControlLabelColour);
            this.groupBoxControl1.Controls.Add(this.comboBoxControlYLabelStyle);
            this.groupBoxControl1.Controls.Add(this.labelControlYLabelStyle);
            this.groupBoxControl1.Controls.Add(this.editRealControlLabelHeight);
            this.groupBoxControl1.Controls.Add(labelControlLabelHeight);
            this.groupBoxControl1.Controls.Add(this.comboBoxControlLineStyle);
            this.groupBoxControl1.Controls.Add(this.labelControlLineStyle);
            this.groupBoxControl1.Controls.Add(this.colorEditControlLineColour);
            this.groupBoxControl1.Controls.Add(this.labelControlLineColour);
            this.groupBoxControl1.Controls.Add(this.labelControlGridLineThickness);
            this.groupBoxControl1.Controls.Add(this.editRealControlGridLineThickness);
            this.groupBoxControl1.Controls.Add(this.labelControlVerticalIncrement);
            this.groupBoxControl1.Controls.Add(this.editRealControlVerticalIncrement);
            this.groupBoxControl1.Controls.Add(this.checkBoxControlElevations);
            this.groupBoxControl1.Controls.Add(this.labelControlHorizontalIncrement);
            this.groupBoxControl1.Controls.Add(this.editRealControlHorizontalIncrement);
            this.groupBoxControl1.Controls.Add(this.checkBoxControlAlongSectionX);
            this.groupBoxControl1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Constant;
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.TabStop = false;
            // 
            // labelControlLabelColour
            // 
            this.labelControlLabelColour.BuddyControl = this.colorEditControlLabelColour;
            resources.ApplyResources(this.labelControlLabelColour, "labelControlLabelColour");
            this.labelControlLabelColour.Name = "labelControlLabelColour";
            // 
            // labelControlYLabelStyle
            // 
            this.labelControlYLabelStyle.BuddyControl = this.comboBoxControlYLabelStyle;
            resources.ApplyResources(this.labelControlYLabelStyle, "labelControlYLabelStyle");
            this.labelControlYLabelStyle.Name = "labelControlYLabelStyle";
            // 
            // labelControlLineStyle
            // 
            this.labelControlLineStyle.BuddyControl = null;
            resources.ApplyResources(this.labelControlLineStyle, "labelControlLineStyle");
            this.labelControlLineStyle.Name = "labelControlLineStyle";
            // 
            // labelControlLineColour
            // 
            this.labelControlLineColour.BuddyControl = this.colorEditControlLineColour;
            resources.ApplyResources(this.labelControlLineColour, "labelControlLineColour");
            this.labelControlLineColour.Name = "labelControlLineColour";
            // 
            // labelControlGridLineThickness
            // 
            this.labelControlGridLineThickness.BuddyControl = this.editRealControlGridLineThickness;
            resources.ApplyResources(this.labelControlGridLineThickness, "labelControlGridLineThickness");
            this.labelControlGridLineThickness.Name = "labelControlGridLineThickness";
            // 
            // groupBoxControlBorder
            // 
            resources.ApplyResources(this.groupBoxControlBorder, "groupBoxControlBorder");
            this.groupBoxControlBorder.Controls.Add(this.labelControlDataMargin);
            this.groupBoxControlBorder.Controls.Add(this.editRealControlDataMargin);
            this.groupBoxControlBorder.Controls.Add(this.colorEditControlBorderColour);
            this.groupBoxControlBorder.Controls.Add(this.labelControlBorderLineThickness);
            this.groupBoxControlBorder.Controls.Add(this.labelControlBorderColour);
            this.groupBoxControlBorder.Controls.Add(this.editRealControlBorderLineThickness);
            this.groupBoxControlBorder.Controls.Add(this.checkBoxControlBorder);
            this.groupBoxControlBorder.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Constant;
            this.groupBoxControlBorder.Name = "groupBoxControlBorder";
            this.groupBoxControlBorder.TabStop = false;
            // 
            // labelControlDataMargin
            // 
            this.labelControlDataMargin.BuddyControl = this.editRealControlDataMargin;
            resources.ApplyResources(this.labelControlDataMargin, "labelControlDataMargin");
            this.labelControlDataMargin.Name = "labelControlDataMargin";
            // 
            // labelControlBorderColour
            // 
            this.labelControlBorderColour.BuddyControl = this.colorEditControlBorderColour;
            resources.ApplyResources(this.labelControlBorderColour, "labelControlBorderColour");
            this.labelControlBorderColour.Name = "labelControlBorderColour";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "CROOKEDSECTION_REFGRID";
            GSColorParameter1.BuddyControl = this.colorEditControlBorderColour;
            GSColorParameter1.DefaultValue = System.Drawing.Color.Black;
            GSColorParameter1.HelpDescription = "(none)";
            GSColorParameter1.Name = "BORDER_COLOUR";
            GSColorParameter2.BuddyControl = this.colorEditControlLineColour;
            GSColorParameter2.DefaultValue = System.Drawing.Color.Black;
            GSColorParameter2.HelpDescription = "(none)";
            GSColorParameter2.Name = "LINE_COLOUR";
            GSColorParameter3.BuddyControl = this.colorEditControlLabelColour;
            GSColorParameter3.DefaultValue = System.Drawing.Color.Black;
            GSColorParameter3.HelpDescription = "(none)";
            GSColorParameter3.Name = "LABEL_COLOUR";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[] {
        GSColorParameter1,
        GSColorParameter2,
        GSColorParameter3};
            IntParameter1.BuddyControl = this.checkBoxControlBorder;
            IntParameter1.DefaultValue = 1;
            IntParameter1.HelpDescription = "(none)";
            IntParameter1.Name = "PLOT_BORDER";
            IntParameter2.BuddyControl = this.checkBoxControlAlongSectionX;
            IntParameter2.DefaultValue = 1;
            IntParameter2.HelpDescription = "(none)";
            IntParameter2.Name = "PLOT_XAXIS_LINES";
            IntParameter3.BuddyControl = this.checkBoxControlElevations;
            IntParameter3.DefaultValue = 1;
            IntParameter3.HelpDescription = "(none)";
            IntParameter3.Name = "PLOT_YAXIS_LINES";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        IntParameter1,
        IntParameter2,
        IntParameter3};
            RealParameter1.BuddyControl = this.editRealControlBorderLineThickness;
            RealParameter1.DefaultValue = 0.1;
            RealParameter1.HelpDescription = "(none)";
            RealParameter1.Name = "BORDER_LINE_THICKNESS";
            RealParameter2.BuddyControl = this.editRealControlHorizontalIncrement;
            RealParameter2.DefaultValue = -1E+32;
            RealParameter2.HelpDescription = "(none)";
            RealParameter2.Name = "XINC";
            RealParameter3.BuddyControl = this.editRealControlVerticalIncrement;
            RealParameter3.DefaultValue = -1E+32;
            RealParameter3.HelpDescription = "(none)";
            RealParameter3.Name = "YINC";
            RealParameter4.BuddyControl = this.editRealControlGridLineThickness;
            RealParameter4.DefaultValue = 0.1;
            RealParameter4.HelpDescription = "(none)";
            RealParameter4.Name = "GRID_LINE_THICKNESS";
            RealParameter5.BuddyControl = this.editRealControlLabelHeight;
            RealParameter5.DefaultValue = 2;
            RealParameter5.HelpDescription = "(none)";
            RealParameter5.Name = "LABEL_HEIGHT";
            RealParameter6.BuddyControl = this.editRealControlDataMargin;
            RealParameter6.DefaultValue = 0;
            RealParameter6.HelpDescription = "(none)";
            RealParameter6.Name = "DATA_MARGIN";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        RealParameter1,
        RealParameter2,
        RealParameter3,
        RealParameter4,
        RealParameter5,
        RealParameter6};
            StringParameter1.BuddyControl = this.comboBoxControlLineStyle;
            StringParameter1.DefaultValue = "solid lines";
            StringParameter1.HelpDescription = "(none)";
            StringParameter1.Name = "LINE_STYLE";
            StringParameter2.BuddyControl = this.comboBoxControlYLabelStyle;
            StringParameter2.DefaultValue = "vertical, tops out";
            StringParameter2.HelpDescription = "(none)";
            StringParameter2.Name = "YLABEL_STYLE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        StringParameter1,
        StringParameter2};
            // 
            // CrookedSectionReferenceGrid
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.groupBoxControlBorder);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_CrookedSections_CrookedSectionReferenceGrid";
            this.Name = "CrookedSectionReferenceGrid";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.groupBoxControlBorder.ResumeLayout(false);
            this.groupBoxControlBorder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlBorder;
        private Ixritra.GX.Controls.EditRealControl editRealControlBorderLineThickness;
        private Ixritra.GX.Controls.LabelControl labelControlBorderLineThickness;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlAlongSectionX;
        private Ixritra.GX.Controls.EditRealControl editRealControlHorizontalIncrement;
        private Ixritra.GX.Controls.LabelControl labelControlHorizontalIncrement;
        private Ixritra.GX.Controls.LabelControl labelControlVerticalIncrement;
        private Ixritra.GX.Controls.EditRealControl editRealControlVerticalIncrement;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlElevations;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.LabelControl labelControlLineColour;
        private Ixritra.GX.Controls.EditRealControl editRealControlGridLineThickness;
        private Ixritra.GX.Controls.LabelControl labelControlGridLineThickness;
        private Ixritra.GX.Controls.ColorEditControl colorEditControlLineColour;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlLineStyle;
        private Ixritra.GX.Controls.LabelControl labelControlLineStyle;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControlBorder;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlYLabelStyle;
        private Ixritra.GX.Controls.LabelControl labelControlYLabelStyle;
        private Ixritra.GX.Controls.ColorEditControl colorEditControlBorderColour;
        private Ixritra.GX.Controls.LabelControl labelControlBorderColour;
        private Ixritra.GX.Controls.ColorEditControl colorEditControlLabelColour;
        private Ixritra.GX.Controls.LabelControl labelControlLabelColour;
        private Ixritra.GX.Controls.EditRealControl editRealControlLabelHeight;
        private Ixritra.GX.Controls.LabelControl labelControlDataMargin;
        private Ixritra.GX.Controls.EditRealControl editRealControlDataMargin;
        private Ixritra.GX.Controls.INI ini;
    }
}
