using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Ixritra.GX.IP

{
  partial class GeoreferenceIPDatabase
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Ixritra.GX.Controls.PanelControl m_panelButtons;
    private Ixritra.GX.Controls.ButtonControl m_btnOK;
    private Ixritra.GX.Controls.ButtonControl m_btnCancel;
    private Ixritra.GX.Controls.FileEditControl database;
    private Ixritra.GX.Controls.LabelControl databaseLabel;
    private Ixritra.GX.Controls.FileEditControl electrodeLocations;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    private TextBox projection;
    private Label label1;
    private Button setProjectionButton;
    private Ixritra.GX.Controls.INI ini;
    private Ixritra.GX.Controls.LabelControl labelControl4;
    private Ixritra.GX.Controls.ComboBoxControl zChannel;
    private Ixritra.GX.Controls.LabelControl labelControl3;
    private Ixritra.GX.Controls.ComboBoxControl yChannel;
    private Ixritra.GX.Controls.LabelControl labelControl2;
    private Ixritra.GX.Controls.ComboBoxControl xChannel;
    private Ixritra.GX.Controls.LabelControl electrodePositionLabel;
    private Ixritra.GX.Controls.ComboBoxControl posChannel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
                // unlock databases
                if (hRefDB != null)
                {
                    hRefDB.UnLockAllSymb();
                    hRefEDB.UnLock();
                }

        components.Dispose();
      }
      base.Dispose(disposing);
    }

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoreferenceIPDatabase));
      Ixritra.GX.Controls.StringParameter ipDatabaseParameter = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter geoReferenceDB = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter positionChannel = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter xChannelParameter = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter yChannelParameter = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter zChannelParameter = new Ixritra.GX.Controls.StringParameter();
      this.database = new Ixritra.GX.Controls.FileEditControl();
      this.electrodeLocations = new Ixritra.GX.Controls.FileEditControl();
      this.posChannel = new Ixritra.GX.Controls.ComboBoxControl();
      this.xChannel = new Ixritra.GX.Controls.ComboBoxControl();
      this.yChannel = new Ixritra.GX.Controls.ComboBoxControl();
      this.zChannel = new Ixritra.GX.Controls.ComboBoxControl();
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.databaseLabel = new Ixritra.GX.Controls.LabelControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.projection = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.setProjectionButton = new System.Windows.Forms.Button();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.electrodePositionLabel = new Ixritra.GX.Controls.LabelControl();
      this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
      this.m_panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // database
      // 
      resources.ApplyResources(this.database, "database");
      this.database.ErrorProviderBuddy = null;
      this.database.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Database};
      this.database.Name = "database";
      // 
      // electrodeLocations
      // 
      resources.ApplyResources(this.electrodeLocations, "electrodeLocations");
      this.electrodeLocations.ErrorProviderBuddy = null;
      this.electrodeLocations.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Database};
      this.electrodeLocations.Name = "electrodeLocations";
      this.electrodeLocations.FileTextChanged += new System.EventHandler(this.electrodeLocations_FileTextChanged);

      // 
      // posChannel
      // 
      resources.ApplyResources(this.posChannel, "posChannel");
      this.posChannel.DataSource = null;
      this.posChannel.DefaultValue = "";
      this.posChannel.ErrorProviderBuddy = null;
      this.posChannel.Force = true;
      this.posChannel.Name = "posChannel";
      this.posChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Display;
      this.posChannel.Required = true;
      this.posChannel.SelectedValueChanged += new System.EventHandler(this.posChannel_SelectedValueChanged);
      // 
      // xChannel
      // 
      resources.ApplyResources(this.xChannel, "xChannel");
      this.xChannel.DataSource = null;
      this.xChannel.DefaultValue = "";
      this.xChannel.ErrorProviderBuddy = null;
      this.xChannel.Force = true;
      this.xChannel.Name = "xChannel";
      this.xChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Display;
      this.xChannel.Required = true;
      this.xChannel.SelectedValueChanged += new System.EventHandler(this.xChannel_SelectedValueChanged);
      // 
      // yChannel
      // 
      resources.ApplyResources(this.yChannel, "yChannel");
      this.yChannel.DataSource = null;
      this.yChannel.DefaultValue = "";
      this.yChannel.ErrorProviderBuddy = null;
      this.yChannel.Force = true;
      this.yChannel.Name = "yChannel";
      this.yChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Display;
      this.yChannel.Required = true;
      this.yChannel.SelectedValueChanged += new System.EventHandler(this.yChannel_SelectedValueChanged);
      // 
      // zChannel
      // 
      resources.ApplyResources(this.zChannel, "zChannel");
      this.zChannel.DataSource = null;
      this.zChannel.DefaultValue = "";
      this.zChannel.ErrorProviderBuddy = null;
      this.zChannel.Force = true;
      this.zChannel.Name = "zChannel";
      this.zChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Display;
      this.zChannel.Required = true;
      this.zChannel.SelectedValueChanged += new System.EventHandler(this.zChannel_SelectedValueChanged);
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
      // databaseLabel
      // 
      this.databaseLabel.BuddyControl = this.database;
      resources.ApplyResources(this.databaseLabel, "databaseLabel");
      this.databaseLabel.Name = "databaseLabel";
      // 
      // labelControl1
      // 
      this.labelControl1.BuddyControl = this.electrodeLocations;
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // projection
      // 
      resources.ApplyResources(this.projection, "projection");
      this.projection.Name = "projection";
      this.projection.ReadOnly = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // setProjectionButton
      // 
      resources.ApplyResources(this.setProjectionButton, "setProjectionButton");
      this.setProjectionButton.Name = "setProjectionButton";
      this.setProjectionButton.UseVisualStyleBackColor = true;
      this.setProjectionButton.Click += new System.EventHandler(this.setProjectionButton_Click);
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "GEOREFERENCE_IPDATABASE";
      this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
      this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
      ipDatabaseParameter.BuddyControl = this.database;
      ipDatabaseParameter.DefaultValue = "";
      ipDatabaseParameter.HelpDescription = "(none)";
      ipDatabaseParameter.Name = "IP_DATABASE";
      geoReferenceDB.BuddyControl = this.electrodeLocations;
      geoReferenceDB.DefaultValue = "";
      geoReferenceDB.HelpDescription = "(none)";
      geoReferenceDB.Name = "GEOREFERENCE_DATABASE";
      positionChannel.BuddyControl = this.posChannel;
      positionChannel.DefaultValue = "Electrode_Pos";
      positionChannel.HelpDescription = "(none)";
      positionChannel.Name = "POSITION_CHANNEL";
      xChannelParameter.BuddyControl = this.xChannel;
      xChannelParameter.DefaultValue = "X_UTM";
      xChannelParameter.HelpDescription = "(none)";
      xChannelParameter.Name = "X_CHANNEL";
      yChannelParameter.BuddyControl = this.yChannel;
      yChannelParameter.DefaultValue = "Y_UTM";
      yChannelParameter.HelpDescription = "(none)";
      yChannelParameter.Name = "Y_CHANNEL";
      zChannelParameter.BuddyControl = this.zChannel;
      zChannelParameter.DefaultValue = "Z_UTM";
      zChannelParameter.HelpDescription = "(none)";
      zChannelParameter.Name = "Z_CHANNEL";
      this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        ipDatabaseParameter,
        geoReferenceDB,
        positionChannel,
        xChannelParameter,
        yChannelParameter,
        zChannelParameter};
      // 
      // electrodePositionLabel
      // 
      this.electrodePositionLabel.BuddyControl = this.posChannel;
      resources.ApplyResources(this.electrodePositionLabel, "electrodePositionLabel");
      this.electrodePositionLabel.Name = "electrodePositionLabel";
      // 
      // labelControl2
      // 
      this.labelControl2.BuddyControl = this.xChannel;
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // labelControl3
      // 
      this.labelControl3.BuddyControl = this.yChannel;
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // labelControl4
      // 
      this.labelControl4.BuddyControl = this.zChannel;
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      // 
      // GeoreferenceIPDatabase
      // 
      this.AcceptButton = this.m_btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.labelControl4);
      this.Controls.Add(this.zChannel);
      this.Controls.Add(this.labelControl3);
      this.Controls.Add(this.yChannel);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.xChannel);
      this.Controls.Add(this.electrodePositionLabel);
      this.Controls.Add(this.posChannel);
      this.Controls.Add(this.setProjectionButton);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.projection);
      this.Controls.Add(this.electrodeLocations);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.database);
      this.Controls.Add(this.databaseLabel);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "geogxnet.Ixritra_GX_IP_GeoreferenceIPDatabase";
      this.Name = "GeoreferenceIPDatabase";
      this.m_panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
        #endregion
  }
}
