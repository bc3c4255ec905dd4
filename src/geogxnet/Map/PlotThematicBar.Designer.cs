using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Map;

namespace Ixritra.GX.Map
{
  partial class PlotThematicBar
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private PanelControl m_panelButtons;
    private ButtonControl m_btnOK;
    private ButtonControl m_btnCancel;
    private EditStringControl editStringControlTitle;
    private EditStringControl editStringControlSubTitle;
    private EditRealControl editRealControTitleSize;
    private EditRealControl editRealControlBoxHeight;
    private EditRealControl editRealControlBoxWidth;
    private LabelControl labelControlTitle;
    private LabelControl labelControlSubTitle;
    private LabelControl labelControlAnnotationSize;
    private LabelControl labelControlBoxHeight;
    private LabelControl labelControlBoxWidth;
    private LabelControl labelControlX;
    private EditRealControl editRealControlX;
    private EditRealControl editRealControlY;
    private LabelControl labelControlY;
    private LabelControl labelControlSide;
    private CheckBoxControl checkBoxControlSelected;
    private GroupBoxControl groupBoxControlLocation;
    private GroupBoxControl groupBoxControlTitles;
    private GroupBoxControl groupBoxControlItems;
    private INI ini;
    private LabelControl labelControlTitleLocation;
    private DualChoiceRadioControl dualChoiceRadioControlLabelLocation;
    private DualChoiceRadioControl dualChoiceRadioControlTitleLocation;


    /// <summary>
    /// Required method for Designer support - do not modify the contents of this method with the code editor.
    /// </summary>
    //-------------------------------------------------- InitializeComponent -------------------------------------------
    private void InitializeComponent() 
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotThematicBar));
      Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
      Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
      Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
      Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
      Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
      Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
      this.dualChoiceRadioControlLabelLocation = new Ixritra.GX.Controls.DualChoiceRadioControl();
      this.dualChoiceRadioControlTitleLocation = new Ixritra.GX.Controls.DualChoiceRadioControl();
      this.checkBoxControlSelected = new Ixritra.GX.Controls.CheckBoxControl();
      this.editRealControTitleSize = new Ixritra.GX.Controls.EditRealControl();
      this.editRealControlBoxHeight = new Ixritra.GX.Controls.EditRealControl();
      this.editRealControlBoxWidth = new Ixritra.GX.Controls.EditRealControl();
      this.editRealControlX = new Ixritra.GX.Controls.EditRealControl();
      this.editRealControlY = new Ixritra.GX.Controls.EditRealControl();
      this.editStringControlTitle = new Ixritra.GX.Controls.EditStringControl();
      this.editStringControlSubTitle = new Ixritra.GX.Controls.EditStringControl();
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.labelControlTitle = new Ixritra.GX.Controls.LabelControl();
      this.labelControlSubTitle = new Ixritra.GX.Controls.LabelControl();
      this.labelControlAnnotationSize = new Ixritra.GX.Controls.LabelControl();
      this.labelControlBoxHeight = new Ixritra.GX.Controls.LabelControl();
      this.labelControlBoxWidth = new Ixritra.GX.Controls.LabelControl();
      this.labelControlX = new Ixritra.GX.Controls.LabelControl();
      this.labelControlY = new Ixritra.GX.Controls.LabelControl();
      this.labelControlSide = new Ixritra.GX.Controls.LabelControl();
      this.groupBoxControlLocation = new Ixritra.GX.Controls.GroupBoxControl();
      this.groupBoxControlTitles = new Ixritra.GX.Controls.GroupBoxControl();
      this.labelControlTitleLocation = new Ixritra.GX.Controls.LabelControl();
      this.groupBoxControlItems = new Ixritra.GX.Controls.GroupBoxControl();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.m_panelButtons.SuspendLayout();
      this.groupBoxControlLocation.SuspendLayout();
      this.groupBoxControlTitles.SuspendLayout();
      this.groupBoxControlItems.SuspendLayout();
      this.SuspendLayout();
      // 
      // dualChoiceRadioControlLabelLocation
      // 
      resources.ApplyResources(this.dualChoiceRadioControlLabelLocation, "dualChoiceRadioControlLabelLocation");
      this.dualChoiceRadioControlLabelLocation.ErrorProviderBuddy = null;
      this.dualChoiceRadioControlLabelLocation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.dualChoiceRadioControlLabelLocation.MaximumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioControlLabelLocation.MinimumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioControlLabelLocation.Name = "dualChoiceRadioControlLabelLocation";
      this.dualChoiceRadioControlLabelLocation.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioControlLabelLocation.RealMinimumSize = new System.Drawing.Size(0, 0);
      // 
      // dualChoiceRadioControlTitleLocation
      // 
      resources.ApplyResources(this.dualChoiceRadioControlTitleLocation, "dualChoiceRadioControlTitleLocation");
      this.dualChoiceRadioControlTitleLocation.ErrorProviderBuddy = null;
      this.dualChoiceRadioControlTitleLocation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.dualChoiceRadioControlTitleLocation.MaximumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioControlTitleLocation.MinimumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioControlTitleLocation.Name = "dualChoiceRadioControlTitleLocation";
      this.dualChoiceRadioControlTitleLocation.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioControlTitleLocation.RealMinimumSize = new System.Drawing.Size(0, 0);
      // 
      // checkBoxControlSelected
      // 
      resources.ApplyResources(this.checkBoxControlSelected, "checkBoxControlSelected");
      this.checkBoxControlSelected.Checked = true;
      this.checkBoxControlSelected.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxControlSelected.ErrorProviderBuddy = null;
      this.checkBoxControlSelected.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.checkBoxControlSelected.MaximumSize = new System.Drawing.Size(0, 0);
      this.checkBoxControlSelected.MinimumSize = new System.Drawing.Size(0, 0);
      this.checkBoxControlSelected.Name = "checkBoxControlSelected";
      this.checkBoxControlSelected.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.checkBoxControlSelected.RealMinimumSize = new System.Drawing.Size(0, 0);
      // 
      // editRealControTitleSize
      // 
      resources.ApplyResources(this.editRealControTitleSize, "editRealControTitleSize");
      this.editRealControTitleSize.ButtonImage = null;
      this.editRealControTitleSize.DefaultValue = -1E+32;
      this.editRealControTitleSize.ErrorProviderBuddy = null;
      this.editRealControTitleSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.editRealControTitleSize.MaximumLength = 32767;
      this.editRealControTitleSize.MaximumValue = -1E+32;
      this.editRealControTitleSize.MinimumValue = 0;
      this.editRealControTitleSize.Name = "editRealControTitleSize";
      // 
      // editRealControlBoxHeight
      // 
      resources.ApplyResources(this.editRealControlBoxHeight, "editRealControlBoxHeight");
      this.editRealControlBoxHeight.ButtonImage = null;
      this.editRealControlBoxHeight.DefaultValue = -1E+32;
      this.editRealControlBoxHeight.ErrorProviderBuddy = null;
      this.editRealControlBoxHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.editRealControlBoxHeight.MaximumLength = 32767;
      this.editRealControlBoxHeight.MaximumValue = -1E+32;
      this.editRealControlBoxHeight.MaximumValueInclusive = false;
      this.editRealControlBoxHeight.MinimumValue = 0;
      this.editRealControlBoxHeight.Name = "editRealControlBoxHeight";
      // 
      // editRealControlBoxWidth
      // 
      resources.ApplyResources(this.editRealControlBoxWidth, "editRealControlBoxWidth");
      this.editRealControlBoxWidth.ButtonImage = null;
      this.editRealControlBoxWidth.DefaultValue = -1E+32;
      this.editRealControlBoxWidth.ErrorProviderBuddy = null;
      this.editRealControlBoxWidth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.editRealControlBoxWidth.MaximumLength = 32767;
      this.editRealControlBoxWidth.MaximumValue = -1E+32;
      this.editRealControlBoxWidth.MinimumValue = 0;
      this.editRealControlBoxWidth.MinimumValueInclusive = false;
      this.editRealControlBoxWidth.Name = "editRealControlBoxWidth";
      // 
      // editRealControlX
      // 
      resources.ApplyResources(this.editRealControlX, "editRealControlX");
      this.editRealControlX.ButtonImage = null;
      this.editRealControlX.DefaultValue = -1E+32;
      this.editRealControlX.ErrorProviderBuddy = null;
      this.editRealControlX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.editRealControlX.MaximumLength = 32767;
      this.editRealControlX.MaximumValue = -1E+32;
      this.editRealControlX.MinimumValue = -1E+32;
      this.editRealControlX.Name = "editRealControlX";
      // 
      // editRealControlY
      // 
      resources.ApplyResources(this.editRealControlY, "editRealControlY");
      this.editRealControlY.ButtonImage = null;
      this.editRealControlY.DefaultValue = -1E+32;
      this.editRealControlY.ErrorProviderBuddy = null;
      this.editRealControlY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.editRealControlY.MaximumLength = 32767;
      this.editRealControlY.MaximumValue = -1E+32;
      this.editRealControlY.MinimumValue = -1E+32;
      this.editRealControlY.Name = "editRealControlY";
      // 
      // editStringControlTitle
      // 
      resources.ApplyResources(this.editStringControlTitle, "editStringControlTitle");
      this.editStringControlTitle.DefaultValue = "Value";
      this.editStringControlTitle.ErrorProviderBuddy = null;
      this.editStringControlTitle.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.editStringControlTitle.Name = "editStringControlTitle";
      this.editStringControlTitle.Required = false;
      // 
      // editStringControlSubTitle
      // 
      resources.ApplyResources(this.editStringControlSubTitle, "editStringControlSubTitle");
      this.editStringControlSubTitle.DefaultValue = "Value";
      this.editStringControlSubTitle.ErrorProviderBuddy = null;
      this.editStringControlSubTitle.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bottom;
      this.editStringControlSubTitle.Name = "editStringControlSubTitle";
      this.editStringControlSubTitle.Required = false;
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
      // labelControlTitle
      // 
      this.labelControlTitle.BuddyControl = this.editStringControlTitle;
      resources.ApplyResources(this.labelControlTitle, "labelControlTitle");
      this.labelControlTitle.Name = "labelControlTitle";
      // 
      // labelControlSubTitle
      // 
      this.labelControlSubTitle.BuddyControl = this.editStringControlSubTitle;
      resources.ApplyResources(this.labelControlSubTitle, "labelControlSubTitle");
      this.labelControlSubTitle.Name = "labelControlSubTitle";
      // 
      // labelControlAnnotationSize
      // 
      this.labelControlAnnotationSize.BuddyControl = this.editRealControTitleSize;
      resources.ApplyResources(this.labelControlAnnotationSize, "labelControlAnnotationSize");
      this.labelControlAnnotationSize.Name = "labelControlAnnotationSize";
      // 
      // labelControlBoxHeight
      // 
      this.labelControlBoxHeight.BuddyControl = this.editRealControlBoxHeight;
      resources.ApplyResources(this.labelControlBoxHeight, "labelControlBoxHeight");
      this.labelControlBoxHeight.Name = "labelControlBoxHeight";
      // 
      // labelControlBoxWidth
      // 
      this.labelControlBoxWidth.BuddyControl = this.editRealControlBoxWidth;
      resources.ApplyResources(this.labelControlBoxWidth, "labelControlBoxWidth");
      this.labelControlBoxWidth.Name = "labelControlBoxWidth";
      // 
      // labelControlX
      // 
      this.labelControlX.BuddyControl = this.editRealControlX;
      resources.ApplyResources(this.labelControlX, "labelControlX");
      this.labelControlX.Name = "labelControlX";
      // 
      // labelControlY
      // 
      this.labelControlY.BuddyControl = this.editRealControlY;
      resources.ApplyResources(this.labelControlY, "labelControlY");
      this.labelControlY.Name = "labelControlY";
      // 
      // labelControlSide
      // 
      this.labelControlSide.BuddyControl = this.dualChoiceRadioControlLabelLocation;
      resources.ApplyResources(this.labelControlSide, "labelControlSide");
      this.labelControlSide.Name = "labelControlSide";
      // 
      // groupBoxControlLocation
      // 
      resources.ApplyResources(this.groupBoxControlLocation, "groupBoxControlLocation");
      this.groupBoxControlLocation.Controls.Add(this.labelControlY);
      this.groupBoxControlLocation.Controls.Add(this.editRealControlY);
      this.groupBoxControlLocation.Controls.Add(this.editRealControlX);
      this.groupBoxControlLocation.Controls.Add(this.labelControlX);
      this.groupBoxControlLocation.Name = "groupBoxControlLocation";
      this.groupBoxControlLocation.TabStop = false;
      // 
      // groupBoxControlTitles
      // 
      resources.ApplyResources(this.groupBoxControlTitles, "groupBoxControlTitles");
      this.groupBoxControlTitles.Controls.Add(this.dualChoiceRadioControlTitleLocation);
      this.groupBoxControlTitles.Controls.Add(this.labelControlTitleLocation);
      this.groupBoxControlTitles.Controls.Add(this.editStringControlSubTitle);
      this.groupBoxControlTitles.Controls.Add(this.editStringControlTitle);
      this.groupBoxControlTitles.Controls.Add(this.labelControlTitle);
      this.groupBoxControlTitles.Controls.Add(this.labelControlSubTitle);
      this.groupBoxControlTitles.Controls.Add(this.editRealControTitleSize);
      this.groupBoxControlTitles.Controls.Add(this.labelControlAnnotationSize);
      this.groupBoxControlTitles.Name = "groupBoxControlTitles";
      this.groupBoxControlTitles.TabStop = false;
      // 
      // labelControlTitleLocation
      // 
      this.labelControlTitleLocation.BuddyControl = this.dualChoiceRadioControlTitleLocation;
      resources.ApplyResources(this.labelControlTitleLocation, "labelControlTitleLocation");
      this.labelControlTitleLocation.Name = "labelControlTitleLocation";
      // 
      // groupBoxControlItems
      // 
      resources.ApplyResources(this.groupBoxControlItems, "groupBoxControlItems");
      this.groupBoxControlItems.Controls.Add(this.dualChoiceRadioControlLabelLocation);
      this.groupBoxControlItems.Controls.Add(this.checkBoxControlSelected);
      this.groupBoxControlItems.Controls.Add(this.labelControlSide);
      this.groupBoxControlItems.Controls.Add(this.labelControlBoxWidth);
      this.groupBoxControlItems.Controls.Add(this.labelControlBoxHeight);
      this.groupBoxControlItems.Controls.Add(this.editRealControlBoxWidth);
      this.groupBoxControlItems.Controls.Add(this.editRealControlBoxHeight);
      this.groupBoxControlItems.Name = "groupBoxControlItems";
      this.groupBoxControlItems.TabStop = false;
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "CATEGORY_LEGEND";
      this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      intParameter1.BuddyControl = null;
      intParameter1.DefaultValue = 0;
      intParameter1.HelpDescription = "(none)";
      intParameter1.Name = "DECIMALS";
      intParameter2.BuddyControl = this.dualChoiceRadioControlLabelLocation;
      intParameter2.DefaultValue = 0;
      intParameter2.HelpDescription = "(none)";
      intParameter2.Name = "LABEL_LOCATION";
      intParameter3.BuddyControl = this.dualChoiceRadioControlTitleLocation;
      intParameter3.DefaultValue = 0;
      intParameter3.HelpDescription = "(none)";
      intParameter3.Name = "TITLE_LOCATION";
      intParameter4.BuddyControl = this.checkBoxControlSelected;
      intParameter4.DefaultValue = 1;
      intParameter4.HelpDescription = "(none)";
      intParameter4.Name = "SELECTED";
      this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3,
        intParameter4};
      realParameter1.BuddyControl = this.editRealControTitleSize;
      realParameter1.DefaultValue = 2.5;
      realParameter1.HelpDescription = "(none)";
      realParameter1.Name = "TITLE_SIZE";
      realParameter2.BuddyControl = this.editRealControlBoxHeight;
      realParameter2.DefaultValue = 2;
      realParameter2.HelpDescription = "(none)";
      realParameter2.Name = "BOXHEIGHT";
      realParameter3.BuddyControl = this.editRealControlBoxWidth;
      realParameter3.DefaultValue = 4;
      realParameter3.HelpDescription = "(none)";
      realParameter3.Name = "BOXWIDTH";
      realParameter4.BuddyControl = this.editRealControlX;
      realParameter4.DefaultValue = 0;
      realParameter4.HelpDescription = "(none)";
      realParameter4.Name = "X";
      realParameter5.BuddyControl = this.editRealControlY;
      realParameter5.DefaultValue = 0;
      realParameter5.HelpDescription = "(none)";
      realParameter5.Name = "Y";
      this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5};
      stringParameter1.BuddyControl = this.editStringControlTitle;
      stringParameter1.DefaultValue = "";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "TITLE";
      stringParameter2.BuddyControl = this.editStringControlSubTitle;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "SUBTITLE";
      this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
      // 
      // PlotThematicBar
      // 
      this.AcceptButton = this.m_btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.groupBoxControlItems);
      this.Controls.Add(this.groupBoxControlTitles);
      this.Controls.Add(this.groupBoxControlLocation);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "geogxnet.Ixritra_GX_Map_PlotThematicBar";
      this.Name = "PlotThematicBar";
      this.m_panelButtons.ResumeLayout(false);
      this.groupBoxControlLocation.ResumeLayout(false);
      this.groupBoxControlLocation.PerformLayout();
      this.groupBoxControlTitles.ResumeLayout(false);
      this.groupBoxControlTitles.PerformLayout();
      this.groupBoxControlItems.ResumeLayout(false);
      this.groupBoxControlItems.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
