using System;
using System.Windows.Forms;

using Ixritra.GX.Controls;

namespace Ixritra.GX.ArcGIS
{
	partial class SaveMXDAsMap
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveMXDAsMap));
			Ixritra.GX.Controls.StringParameter m_fEditControlMap_StringParameter = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter m_fEditControlMXD_StringParameter = new Ixritra.GX.Controls.StringParameter();
			this.m_fEditControlMap = new Ixritra.GX.Controls.FileEditControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.lblMapName = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_fEditControlMXD = new Ixritra.GX.Controls.FileEditControl();
			this.lblMXDName = new Ixritra.GX.Controls.LabelControl();
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_fEditControlMap
			// 
			resources.ApplyResources(this.m_fEditControlMap, "m_fEditControlMap");
			this.m_fEditControlMap.BrowseListItems = null;
			this.m_fEditControlMap.ErrorProviderBuddy = null;
			this.m_fEditControlMap.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
			this.m_fEditControlMap.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
			this.m_fEditControlMap.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(Ixritra.GX.Controls.Helpers.FileFilters.MAPS))};
			this.m_fEditControlMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FirstControl;
			this.m_fEditControlMap.INIComponent = null;
			this.m_fEditControlMap.Name = "m_fEditControlMap";
			this.m_fEditControlMap.RequiredFileExtension = "";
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
			// lblMapName
			// 
			this.lblMapName.BuddyControl = this.m_fEditControlMap;
			resources.ApplyResources(this.lblMapName, "lblMapName");
			this.lblMapName.Name = "lblMapName";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "ARCGIS_SAVEMXDASMAP";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			m_fEditControlMap_StringParameter.BuddyControl = this.m_fEditControlMap;
			m_fEditControlMap_StringParameter.DefaultValue = "";
			m_fEditControlMap_StringParameter.HelpDescription = "(none)";
			m_fEditControlMap_StringParameter.Name = "MAP";
			m_fEditControlMXD_StringParameter.BuddyControl = this.m_fEditControlMXD;
			m_fEditControlMXD_StringParameter.DefaultValue = "";
			m_fEditControlMXD_StringParameter.HelpDescription = "(none)";
			m_fEditControlMXD_StringParameter.Name = "MXD";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        m_fEditControlMap_StringParameter,
        m_fEditControlMXD_StringParameter};
			// 
			// m_fEditControlMXD
			// 
			resources.ApplyResources(this.m_fEditControlMXD, "m_fEditControlMXD");
			this.m_fEditControlMXD.BrowseListItems = null;
			this.m_fEditControlMXD.ErrorProviderBuddy = null;
			this.m_fEditControlMXD.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
			this.m_fEditControlMXD.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(Ixritra.GX.Controls.Helpers.FileFilters.ARCGIS_MAPS))};
			this.m_fEditControlMXD.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FirstControl;
			this.m_fEditControlMXD.INIComponent = null;
			this.m_fEditControlMXD.Name = "m_fEditControlMXD";
			this.m_fEditControlMXD.RequiredFileExtension = "";
			this.m_fEditControlMXD.FileTextChanged += new System.EventHandler(this.m_fEditControlMXD_FileTextChanged);
			// 
			// lblMXDName
			// 
			this.lblMXDName.BuddyControl = this.m_fEditControlMXD;
			resources.ApplyResources(this.lblMXDName, "lblMXDName");
			this.lblMXDName.Name = "lblMXDName";
			// 
			// SaveMXDAsMap
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.m_fEditControlMXD);
			this.Controls.Add(this.lblMXDName);
			this.Controls.Add(this.m_fEditControlMap);
			this.Controls.Add(this.lblMapName);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_ArcGIS_SAVEMXDASMAP";
			this.Name = "SaveMXDAsMap";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Ixritra.GX.Controls.PanelControl m_panelButtons;

		private Ixritra.GX.Controls.ButtonControl m_btnOK;

		private Ixritra.GX.Controls.ButtonControl m_btnCancel;

		private Ixritra.GX.Controls.LabelControl lblMapName;

		private Ixritra.GX.Controls.FileEditControl m_fEditControlMap;

		private Ixritra.GX.Controls.INI ini;
		private Ixritra.GX.Controls.FileEditControl m_fEditControlMXD;
		private Ixritra.GX.Controls.LabelControl lblMXDName;
	}
}
