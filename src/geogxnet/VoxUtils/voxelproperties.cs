/*
 * Shows a read-only sheet of voxel properties: fifteen edit fields are bound through an INI helper
 * to string parameters of the VOXSTAT group, and a Z-orientation text is derived from the INV
 * value. Run calls InitializeForm, then either shows the dialog modally or, when not interactive,
 * just refreshes the controls from the INI store; an OK result then runs Execute to validate. Each
 * button click records which button was pressed in a public flag and writes the controls back
 * through the INI helper, unless validation on OK fails. Callers set NeedBackButton and
 * CanModifyVoxel before Run, because InitializeForm reads them, and read the flags afterwards to
 * choose the next form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

#region Boilerplate_using

#endregion
namespace Ixritra.GX.VoxUtils
{
	[Translation("core", "GX/Voxel")]
	public class VoxelProperties : BaseForm
	{
		#region Windows_form_designer_support_code

		/// <summary>
		/// Holds the INI helper created in InitializeComponent, so disposing it here also disposes
		/// that helper.
		/// </summary>
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }

			base.Dispose(disposing);
		}

		/// <summary>
		/// Each edit field is read-only and paired with a label and with a StringParameter of the
		/// same INI group, which lets the INI helper fill the fields and save them. Back, Stats and
		/// OK all return DialogResult.OK, and only Cancel returns DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxelProperties));
			StringParameter stringParameter1 = new StringParameter();
			StringParameter stringParameter2 = new StringParameter();
			StringParameter stringParameter3 = new StringParameter();
			StringParameter stringParameter4 = new StringParameter();
			StringParameter stringParameter5 = new StringParameter();
			StringParameter stringParameter6 = new StringParameter();
			StringParameter stringParameter7 = new StringParameter();
			StringParameter stringParameter8 = new StringParameter();
			StringParameter stringParameter9 = new StringParameter();
			StringParameter stringParameter10 = new StringParameter();
			StringParameter stringParameter11 = new StringParameter();
			StringParameter stringParameter12 = new StringParameter();
			StringParameter stringParameter13 = new StringParameter();
			StringParameter stringParameter14 = new StringParameter();
			StringParameter stringParameter15 = new StringParameter();
			this.editStringControlFileName = new EditStringControl();
			this.editStringControlElementType = new EditStringControl();
			this.editStringControlNumCellsX = new EditStringControl();
			this.editStringControlNumCellsY = new EditStringControl();
			this.editStringControlNumCellsZ = new EditStringControl();
			this.editStringControlCellSizeX = new EditStringControl();
			this.editStringControlCellSizeY = new EditStringControl();
			this.editStringControlCellSizeZ = new EditStringControl();
			this.editStringControlOriginX = new EditStringControl();
			this.editStringControlOriginY = new EditStringControl();
			this.editStringControlOriginZ = new EditStringControl();
			this.editStringControlRotationZ = new EditStringControl();
			this.editStringControlOrientationZ = new EditStringControl();
			this.editStringControlCS = new EditStringControl();
			this.editStringControlCSUnits = new EditStringControl();
			this.m_panelButtons = new PanelControl();
			this.m_btnBack = new ButtonControl();
			this.m_btnStats = new ButtonControl();
			this.m_btnOK = new ButtonControl();
			this.m_btnCancel = new ButtonControl();
			this.ini = new INI(this.components);
			this.labelControlFileName = new LabelControl();
			this.labelControlElementType = new LabelControl();
			this.labelControlNumCellsX = new LabelControl();
			this.labelControlNumCellsY = new LabelControl();
			this.labelControlNumCellsZ = new LabelControl();
			this.labelControlCellSizeX = new LabelControl();
			this.labelControlCellSizeY = new LabelControl();
			this.labelControlCellSizeZ = new LabelControl();
			this.labelControlOriginX = new LabelControl();
			this.labelControlOriginY = new LabelControl();
			this.labelControlOriginZ = new LabelControl();
			this.labelControlRotationZ = new LabelControl();
			this.labelControlOrientationZ = new LabelControl();
			this.labelControlCS = new LabelControl();
			this.labelControlCSUnits = new LabelControl();
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// editStringControlFileName
			// 
			resources.ApplyResources(this.editStringControlFileName, "editStringControlFileName");
			this.editStringControlFileName.DefaultValue = "";
			this.editStringControlFileName.DoValidation = false;
			this.editStringControlFileName.ErrorProviderBuddy = null;
			this.editStringControlFileName.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlFileName.Name = "editStringControlFileName";
			this.editStringControlFileName.ReadOnly = true;
			this.editStringControlFileName.Required = false;
			this.editStringControlFileName.UsePasswordChars = false;
			// 
			// editStringControlElementType
			// 
			resources.ApplyResources(this.editStringControlElementType, "editStringControlElementType");
			this.editStringControlElementType.DefaultValue = "";
			this.editStringControlElementType.DoValidation = false;
			this.editStringControlElementType.ErrorProviderBuddy = null;
			this.editStringControlElementType.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlElementType.Name = "editStringControlElementType";
			this.editStringControlElementType.ReadOnly = true;
			this.editStringControlElementType.Required = false;
			this.editStringControlElementType.UsePasswordChars = false;
			// 
			// editStringControlNumCellsX
			// 
			resources.ApplyResources(this.editStringControlNumCellsX, "editStringControlNumCellsX");
			this.editStringControlNumCellsX.DefaultValue = "";
			this.editStringControlNumCellsX.DoValidation = false;
			this.editStringControlNumCellsX.ErrorProviderBuddy = null;
			this.editStringControlNumCellsX.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlNumCellsX.Name = "editStringControlNumCellsX";
			this.editStringControlNumCellsX.ReadOnly = true;
			this.editStringControlNumCellsX.Required = false;
			this.editStringControlNumCellsX.UsePasswordChars = false;
			// 
			// editStringControlNumCellsY
			// 
			resources.ApplyResources(this.editStringControlNumCellsY, "editStringControlNumCellsY");
			this.editStringControlNumCellsY.DefaultValue = "";
			this.editStringControlNumCellsY.DoValidation = false;
			this.editStringControlNumCellsY.ErrorProviderBuddy = null;
			this.editStringControlNumCellsY.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlNumCellsY.Name = "editStringControlNumCellsY";
			this.editStringControlNumCellsY.ReadOnly = true;
			this.editStringControlNumCellsY.Required = false;
			this.editStringControlNumCellsY.UsePasswordChars = false;
			// 
			// editStringControlNumCellsZ
			// 
			resources.ApplyResources(this.editStringControlNumCellsZ, "editStringControlNumCellsZ");
			this.editStringControlNumCellsZ.DefaultValue = "";
			this.editStringControlNumCellsZ.DoValidation = false;
			this.editStringControlNumCellsZ.ErrorProviderBuddy = null;
			this.editStringControlNumCellsZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlNumCellsZ.Name = "editStringControlNumCellsZ";
			this.editStringControlNumCellsZ.ReadOnly = true;
			this.editStringControlNumCellsZ.Required = false;
			this.editStringControlNumCellsZ.UsePasswordChars = false;
			// 
			// editStringControlCellSizeX
			// 
			resources.ApplyResources(this.editStringControlCellSizeX, "editStringControlCellSizeX");
			this.editStringControlCellSizeX.DefaultValue = "";
			this.editStringControlCellSizeX.DoValidation = false;
			this.editStringControlCellSizeX.ErrorProviderBuddy = null;
			this.editStringControlCellSizeX.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlCellSizeX.Name = "editStringControlCellSizeX";
			this.editStringControlCellSizeX.ReadOnly = true;
			this.editStringControlCellSizeX.Required = false;
			this.editStringControlCellSizeX.UsePasswordChars = false;
			// 
			// editStringControlCellSizeY
			// 
			resources.ApplyResources(this.editStringControlCellSizeY, "editStringControlCellSizeY");
			this.editStringControlCellSizeY.DefaultValue = "";
			this.editStringControlCellSizeY.DoValidation = false;
			this.editStringControlCellSizeY.ErrorProviderBuddy = null;
			this.editStringControlCellSizeY.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlCellSizeY.Name = "editStringControlCellSizeY";
			this.editStringControlCellSizeY.ReadOnly = true;
			this.editStringControlCellSizeY.Required = false;
			this.editStringControlCellSizeY.UsePasswordChars = false;
			// 
			// editStringControlCellSizeZ
			// 
			resources.ApplyResources(this.editStringControlCellSizeZ, "editStringControlCellSizeZ");
			this.editStringControlCellSizeZ.DefaultValue = "";
			this.editStringControlCellSizeZ.DoValidation = false;
			this.editStringControlCellSizeZ.ErrorProviderBuddy = null;
			this.editStringControlCellSizeZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlCellSizeZ.Name = "editStringControlCellSizeZ";
			this.editStringControlCellSizeZ.ReadOnly = true;
			this.editStringControlCellSizeZ.Required = false;
			this.editStringControlCellSizeZ.UsePasswordChars = false;
			// 
			// editStringControlOriginX
			// 
			resources.ApplyResources(this.editStringControlOriginX, "editStringControlOriginX");
			this.editStringControlOriginX.DefaultValue = "";
			this.editStringControlOriginX.DoValidation = false;
			this.editStringControlOriginX.ErrorProviderBuddy = null;
			this.editStringControlOriginX.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlOriginX.Name = "editStringControlOriginX";
			this.editStringControlOriginX.ReadOnly = true;
			this.editStringControlOriginX.Required = false;
			this.editStringControlOriginX.UsePasswordChars = false;
			// 
			// editStringControlOriginY
			// 
			resources.ApplyResources(this.editStringControlOriginY, "editStringControlOriginY");
			this.editStringControlOriginY.DefaultValue = "";
			this.editStringControlOriginY.DoValidation = false;
			this.editStringControlOriginY.ErrorProviderBuddy = null;
			this.editStringControlOriginY.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlOriginY.Name = "editStringControlOriginY";
			this.editStringControlOriginY.ReadOnly = true;
			this.editStringControlOriginY.Required = false;
			this.editStringControlOriginY.UsePasswordChars = false;
			// 
			// editStringControlOriginZ
			// 
			resources.ApplyResources(this.editStringControlOriginZ, "editStringControlOriginZ");
			this.editStringControlOriginZ.DefaultValue = "";
			this.editStringControlOriginZ.DoValidation = false;
			this.editStringControlOriginZ.ErrorProviderBuddy = null;
			this.editStringControlOriginZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlOriginZ.Name = "editStringControlOriginZ";
			this.editStringControlOriginZ.ReadOnly = true;
			this.editStringControlOriginZ.Required = false;
			this.editStringControlOriginZ.UsePasswordChars = false;
			// 
			// editStringControlRotationZ
			// 
			resources.ApplyResources(this.editStringControlRotationZ, "editStringControlRotationZ");
			this.editStringControlRotationZ.DefaultValue = "";
			this.editStringControlRotationZ.DoValidation = false;
			this.editStringControlRotationZ.ErrorProviderBuddy = null;
			this.editStringControlRotationZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlRotationZ.Name = "editStringControlRotationZ";
			this.editStringControlRotationZ.ReadOnly = true;
			this.editStringControlRotationZ.Required = false;
			this.editStringControlRotationZ.UsePasswordChars = false;
			// 
			// editStringControlOrientationZ
			// 
			resources.ApplyResources(this.editStringControlOrientationZ, "editStringControlOrientationZ");
			this.editStringControlOrientationZ.DefaultValue = "";
			this.editStringControlOrientationZ.DoValidation = false;
			this.editStringControlOrientationZ.ErrorProviderBuddy = null;
			this.editStringControlOrientationZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlOrientationZ.Name = "editStringControlOrientationZ";
			this.editStringControlOrientationZ.ReadOnly = true;
			this.editStringControlOrientationZ.Required = false;
			this.editStringControlOrientationZ.UsePasswordChars = false;
			// 
			// editStringControlCS
			// 
			resources.ApplyResources(this.editStringControlCS, "editStringControlCS");
			this.editStringControlCS.DefaultValue = "";
			this.editStringControlCS.DoValidation = false;
			this.editStringControlCS.ErrorProviderBuddy = null;
			this.editStringControlCS.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlCS.Name = "editStringControlCS";
			this.editStringControlCS.ReadOnly = true;
			this.editStringControlCS.Required = false;
			this.editStringControlCS.UsePasswordChars = false;
			// 
			// editStringControlCSUnits
			// 
			resources.ApplyResources(this.editStringControlCSUnits, "editStringControlCSUnits");
			this.editStringControlCSUnits.DefaultValue = "";
			this.editStringControlCSUnits.DoValidation = false;
			this.editStringControlCSUnits.ErrorProviderBuddy = null;
			this.editStringControlCSUnits.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			this.editStringControlCSUnits.Name = "editStringControlCSUnits";
			this.editStringControlCSUnits.ReadOnly = true;
			this.editStringControlCSUnits.Required = false;
			this.editStringControlCSUnits.UsePasswordChars = false;
			// 
			// m_panelButtons
			// 
			resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
			this.m_panelButtons.Controls.Add(this.m_btnBack);
			this.m_panelButtons.Controls.Add(this.m_btnStats);
			this.m_panelButtons.Controls.Add(this.m_btnOK);
			this.m_panelButtons.Controls.Add(this.m_btnCancel);
			this.m_panelButtons.Name = "m_panelButtons";
			// 
			// m_btnBack
			// 
			this.m_btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.m_btnBack, "m_btnBack");
			this.m_btnBack.Name = "m_btnBack";
			this.m_btnBack.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.m_btnBack.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnBack.UseVisualStyleBackColor = true;
			this.m_btnBack.Click += new System.EventHandler(this.m_btnBack_Click);
			// 
			// m_btnStats
			// 
			this.m_btnStats.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnStats.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.m_btnStats, "m_btnStats");
			this.m_btnStats.Name = "m_btnStats";
			this.m_btnStats.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.m_btnStats.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnStats.UseVisualStyleBackColor = true;
			this.m_btnStats.Click += new System.EventHandler(this.m_btnStats_Click);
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
			this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "VOXSTAT";
			this.ini.GSColorParameters = new GSColorParameter[0];
			this.ini.IntParameters = new IntParameter[0];
			this.ini.RealParameters = new RealParameter[0];
			stringParameter1.BuddyControl = this.editStringControlFileName;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "VOXEL";
			stringParameter2.BuddyControl = this.editStringControlElementType;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "ELEMENTTYPE";
			stringParameter3.BuddyControl = this.editStringControlNumCellsX;
			stringParameter3.DefaultValue = "";
			stringParameter3.HelpDescription = "(none)";
			stringParameter3.Name = "IX";
			stringParameter4.BuddyControl = this.editStringControlNumCellsY;
			stringParameter4.DefaultValue = "";
			stringParameter4.HelpDescription = "(none)";
			stringParameter4.Name = "IY";
			stringParameter5.BuddyControl = this.editStringControlNumCellsZ;
			stringParameter5.DefaultValue = "";
			stringParameter5.HelpDescription = "(none)";
			stringParameter5.Name = "IZ";
			stringParameter6.BuddyControl = this.editStringControlCellSizeX;
			stringParameter6.DefaultValue = "";
			stringParameter6.HelpDescription = "(none)";
			stringParameter6.Name = "DX";
			stringParameter7.BuddyControl = this.editStringControlCellSizeY;
			stringParameter7.DefaultValue = "";
			stringParameter7.HelpDescription = "(none)";
			stringParameter7.Name = "DY";
			stringParameter8.BuddyControl = this.editStringControlCellSizeZ;
			stringParameter8.DefaultValue = "";
			stringParameter8.HelpDescription = "(none)";
			stringParameter8.Name = "DZ";
			stringParameter9.BuddyControl = this.editStringControlOriginX;
			stringParameter9.DefaultValue = "";
			stringParameter9.HelpDescription = "(none)";
			stringParameter9.Name = "X0";
			stringParameter10.BuddyControl = this.editStringControlOriginY;
			stringParameter10.DefaultValue = "";
			stringParameter10.HelpDescription = "(none)";
			stringParameter10.Name = "Y0";
			stringParameter11.BuddyControl = this.editStringControlOriginZ;
			stringParameter11.DefaultValue = "";
			stringParameter11.HelpDescription = "(none)";
			stringParameter11.Name = "Z0";
			stringParameter12.BuddyControl = this.editStringControlRotationZ;
			stringParameter12.DefaultValue = "";
			stringParameter12.HelpDescription = "(none)";
			stringParameter12.Name = "ZROTATION";
			stringParameter13.BuddyControl = this.editStringControlOrientationZ;
			stringParameter13.DefaultValue = "";
			stringParameter13.HelpDescription = "(none)";
			stringParameter13.Name = "ZORIENTATION";
			stringParameter14.BuddyControl = this.editStringControlCS;
			stringParameter14.DefaultValue = "";
			stringParameter14.HelpDescription = "(none)";
			stringParameter14.Name = "CSNAME";
			stringParameter15.BuddyControl = this.editStringControlCSUnits;
			stringParameter15.DefaultValue = "";
			stringParameter15.HelpDescription = "(none)";
			stringParameter15.Name = "CSUNITS";
			this.ini.StringParameters = new StringParameter[] {
				stringParameter1,
				stringParameter2,
				stringParameter3,
				stringParameter4,
				stringParameter5,
				stringParameter6,
				stringParameter7,
				stringParameter8,
				stringParameter9,
				stringParameter10,
				stringParameter11,
				stringParameter12,
				stringParameter13,
				stringParameter14,
				stringParameter15};
			// 
			// labelControlFileName
			// 
			this.labelControlFileName.BuddyControl = this.editStringControlFileName;
			this.labelControlFileName.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlFileName, "labelControlFileName");
			this.labelControlFileName.Name = "labelControlFileName";
			// 
			// labelControlElementType
			// 
			this.labelControlElementType.BuddyControl = this.editStringControlElementType;
			this.labelControlElementType.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlElementType, "labelControlElementType");
			this.labelControlElementType.Name = "labelControlElementType";
			// 
			// labelControlNumCellsX
			// 
			this.labelControlNumCellsX.BuddyControl = this.editStringControlNumCellsX;
			this.labelControlNumCellsX.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlNumCellsX, "labelControlNumCellsX");
			this.labelControlNumCellsX.Name = "labelControlNumCellsX";
			// 
			// labelControlNumCellsY
			// 
			this.labelControlNumCellsY.BuddyControl = this.editStringControlNumCellsY;
			this.labelControlNumCellsY.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlNumCellsY, "labelControlNumCellsY");
			this.labelControlNumCellsY.Name = "labelControlNumCellsY";
			// 
			// labelControlNumCellsZ
			// 
			this.labelControlNumCellsZ.BuddyControl = this.editStringControlNumCellsZ;
			this.labelControlNumCellsZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlNumCellsZ, "labelControlNumCellsZ");
			this.labelControlNumCellsZ.Name = "labelControlNumCellsZ";
			// 
			// labelControlCellSizeX
			// 
			this.labelControlCellSizeX.BuddyControl = this.editStringControlCellSizeX;
			this.labelControlCellSizeX.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlCellSizeX, "labelControlCellSizeX");
			this.labelControlCellSizeX.Name = "labelControlCellSizeX";
			// 
			// labelControlCellSizeY
			// 
			this.labelControlCellSizeY.BuddyControl = this.editStringControlCellSizeY;
			this.labelControlCellSizeY.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlCellSizeY, "labelControlCellSizeY");
			this.labelControlCellSizeY.Name = "labelControlCellSizeY";
			// 
			// labelControlCellSizeZ
			// 
			this.labelControlCellSizeZ.BuddyControl = this.editStringControlCellSizeZ;
			this.labelControlCellSizeZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlCellSizeZ, "labelControlCellSizeZ");
			this.labelControlCellSizeZ.Name = "labelControlCellSizeZ";
			// 
			// labelControlOriginX
			// 
			this.labelControlOriginX.BuddyControl = this.editStringControlOriginX;
			this.labelControlOriginX.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlOriginX, "labelControlOriginX");
			this.labelControlOriginX.Name = "labelControlOriginX";
			// 
			// labelControlOriginY
			// 
			this.labelControlOriginY.BuddyControl = this.editStringControlOriginY;
			this.labelControlOriginY.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlOriginY, "labelControlOriginY");
			this.labelControlOriginY.Name = "labelControlOriginY";
			// 
			// labelControlOriginZ
			// 
			this.labelControlOriginZ.BuddyControl = this.editStringControlOriginZ;
			this.labelControlOriginZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlOriginZ, "labelControlOriginZ");
			this.labelControlOriginZ.Name = "labelControlOriginZ";
			// 
			// labelControlRotationZ
			// 
			this.labelControlRotationZ.BuddyControl = this.editStringControlRotationZ;
			this.labelControlRotationZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlRotationZ, "labelControlRotationZ");
			this.labelControlRotationZ.Name = "labelControlRotationZ";
			// 
			// labelControlOrientationZ
			// 
			this.labelControlOrientationZ.BuddyControl = this.editStringControlOrientationZ;
			this.labelControlOrientationZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlOrientationZ, "labelControlOrientationZ");
			this.labelControlOrientationZ.Name = "labelControlOrientationZ";
			// 
			// labelControlCS
			// 
			this.labelControlCS.BuddyControl = this.editStringControlCS;
			this.labelControlCS.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlCS, "labelControlCS");
			this.labelControlCS.Name = "labelControlCS";
			// 
			// labelControlCSUnits
			// 
			this.labelControlCSUnits.BuddyControl = this.editStringControlCSUnits;
			this.labelControlCSUnits.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
			resources.ApplyResources(this.labelControlCSUnits, "labelControlCSUnits");
			this.labelControlCSUnits.Name = "labelControlCSUnits";
			// 
			// VoxelProperties
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.editStringControlCSUnits);
			this.Controls.Add(this.editStringControlCS);
			this.Controls.Add(this.editStringControlOrientationZ);
			this.Controls.Add(this.editStringControlRotationZ);
			this.Controls.Add(this.editStringControlOriginZ);
			this.Controls.Add(this.editStringControlOriginY);
			this.Controls.Add(this.editStringControlOriginX);
			this.Controls.Add(this.editStringControlCellSizeZ);
			this.Controls.Add(this.editStringControlCellSizeY);
			this.Controls.Add(this.editStringControlCellSizeX);
			this.Controls.Add(this.editStringControlNumCellsZ);
			this.Controls.Add(this.editStringControlNumCellsY);
			this.Controls.Add(this.editStringControlNumCellsX);
			this.Controls.Add(this.editStringControlElementType);
			this.Controls.Add(this.editStringControlFileName);
			this.Controls.Add(this.labelControlCSUnits);
			this.Controls.Add(this.labelControlCS);
			this.Controls.Add(this.labelControlOrientationZ);
			this.Controls.Add(this.labelControlRotationZ);
			this.Controls.Add(this.labelControlOriginZ);
			this.Controls.Add(this.labelControlOriginY);
			this.Controls.Add(this.labelControlOriginX);
			this.Controls.Add(this.labelControlCellSizeZ);
			this.Controls.Add(this.labelControlCellSizeY);
			this.Controls.Add(this.labelControlCellSizeX);
			this.Controls.Add(this.labelControlNumCellsZ);
			this.Controls.Add(this.labelControlNumCellsY);
			this.Controls.Add(this.labelControlNumCellsX);
			this.Controls.Add(this.labelControlElementType);
			this.Controls.Add(this.labelControlFileName);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "GXHELP.voxstat_gx";
			this.Name = "VoxelProperties";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Auto-Generated_code
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Binds the parameters VOXEL, ELEMENTTYPE, IX..IZ, DX..DZ, X0..Z0, ZROTATION,
        /// ZORIENTATION, CSNAME and CSUNITS to their edit fields.
        /// </summary>
        private INI ini;

        private LabelControl labelControlCSUnits;
        private LabelControl labelControlCS;
        private LabelControl labelControlOrientationZ;
        private LabelControl labelControlRotationZ;
        private LabelControl labelControlOriginZ;
        private LabelControl labelControlOriginY;
        private LabelControl labelControlOriginX;
        private LabelControl labelControlCellSizeZ;
        private LabelControl labelControlCellSizeY;
        private LabelControl labelControlCellSizeX;
        private LabelControl labelControlNumCellsZ;
        private LabelControl labelControlNumCellsY;
        private LabelControl labelControlNumCellsX;
        private LabelControl labelControlElementType;
        private LabelControl labelControlFileName;
        private EditStringControl editStringControlCSUnits;
        private EditStringControl editStringControlCS;
        private EditStringControl editStringControlOrientationZ;
        private EditStringControl editStringControlRotationZ;
        private EditStringControl editStringControlOriginZ;
        private EditStringControl editStringControlOriginY;
        private EditStringControl editStringControlOriginX;
        private EditStringControl editStringControlCellSizeZ;
        private EditStringControl editStringControlCellSizeY;
        private EditStringControl editStringControlCellSizeX;
        private EditStringControl editStringControlNumCellsZ;
        private EditStringControl editStringControlNumCellsY;
        private EditStringControl editStringControlNumCellsX;
        private EditStringControl editStringControlElementType;
        private EditStringControl editStringControlFileName;
        private ButtonControl m_btnBack;
        private ButtonControl m_btnStats;

        /// <summary>
        ///     True if we can modify the voxel; false otherwise
        /// </summary>
        public bool CanModifyVoxel { get; set; }

        /// <summary>
        /// True if we need the 'back' (i.e., 'go back to statistics') button to be available; false otherwise.
        /// </summary>
        public bool NeedBackButton { get; set; }

        /// <summary>
        /// True if the 'back.. return to statistics' button was pressed
        /// </summary>
        public bool IsBackButtonPressed { get; set; }

        /// <summary>
        /// True if the 'statistics' button was pressed
        /// </summary>
        public bool IsStatsButtonPressed { get; set; }

        /// <summary>
        /// True if the 'Modify' button was pressed
        /// </summary>
        public bool IsModifyButtonPressed { get; set; }
        
        /// <summary>
        /// Flag to indicate that we are requesting to move to the next Form (same as cancel button when properties are first viewed).
        /// </summary>
        public bool IsCancelRequested { get; set; }


		public VoxelProperties()
		{
			InitializeComponent();

			TranslateControls();
		}

        /// <summary>
        /// Constructor of the class used by the Legacy layer
        /// </summary>
        /// <param name="pGeo">Pointer to the geo structure provided by the Legacy layer </param>
        public VoxelProperties(IntPtr pGeo)
            : base(pGeo)
		{
			InitializeComponent();

			TranslateControls();
		}

		/// <summary>
		/// Translation runs before base.InitializeForm, and the button layout is adjusted between
		/// the grow-form start and end calls.
		/// </summary>
		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();

			TranslateControls();

			base.InitializeForm();

            // The Back button is hidden and disabled unless NeedBackButton was set before this
            // runs.
            m_btnBack.Enabled = m_btnBack.Visible = NeedBackButton;

            //
            // Set other data
            //
            // ZORIENTATION - if 0, it is up; if not 0, it is down...
            int orientationValue = CSYS.iGetInt(TranslateForm._n("VOXSTAT"), TranslateForm._n("INV"));

            // Only 0 gives the standard text; any other value, for example 1 or -1, shows the
            // inverted text.
            if (orientationValue == 0)
            {
                editStringControlOrientationZ.SetValue(_("Up (Standard)"));
            }
            else
            {
                editStringControlOrientationZ.SetValue(_("Down (Inverted)"));
            }

            // In read-only mode the OK button is hidden and the remaining
            // buttons are shifted over to take its place.
            if (!CanModifyVoxel)
            {
                m_btnOK.Visible = false;
                m_btnOK.Enabled = false;

                // For example, if Cancel sits at X=300 and OK at X=220, delta is 80, so Stats and
                // Back each move 80 pixels right and close the gap that the hidden OK leaves.
                int delta = m_btnCancel.Location.X - m_btnOK.Location.X;
                m_btnStats.Location = new System.Drawing.Point(m_btnStats.Location.X + delta, m_btnStats.Location.Y);
                m_btnBack.Location = new System.Drawing.Point(m_btnBack.Location.X + delta, m_btnBack.Location.Y);
            }

			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Adds no checks of its own and returns the base result unchanged, so this is the place
		/// for dialog-specific rules.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool bRetVal = true;

			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			    bRetVal = false;

			return bRetVal;
		}

		/// <summary>
		/// Main entry point for CSharp.
		/// </summary>	
		[CGX("")]
		public void Run()
		{
			// Starts as OK so that the non-interactive path still reaches Execute.
			DialogResult dlgRetVal = DialogResult.OK;

			try
			{
				InitializeForm();

				if (CSYS.iInteractive() != 0)
				{
					dlgRetVal = ShowDialog();
				}
				else
				{
					// With no user interaction, the controls are only refreshed from the stored
					// INI values.
					ini.RefreshControls();
				}
			}
			catch (ApplicationException exAppErr)
			{
				// No failure message on cancel
				if (exAppErr.Message.Length > 0)
				{
					CSYS.Abort(exAppErr.Message);
				}
				else
				{
					// An ApplicationException with an empty message counts as a quiet cancel, so
					// Execute is skipped and nothing is aborted.
					dlgRetVal = DialogResult.Cancel;
				}
			}
			catch (Exception e)
			{
				// Failed to start
				CSYS.Abort(CreateGXFailureMessage(e.Message));
			}

			// Back, Stats and OK all end with OK, so each of them leads to Execute; Cancel or the
			// Escape key does not.
			if (dlgRetVal == DialogResult.OK)
			{
				// This code is appropriate when the tool deals only with fully defined properties, 
				// namely the ones updated directly BY the dialog rather than loaded into the dialog.
				try
				{
					Execute();
				}
				catch (Exception ex)
				{
					if (ex.Message.Length > 0)
					{
						CSYS.Abort(ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// Validates again without the error provider and passes any error text to CSYS.Abort.
		/// </summary>
		private void Execute()
		{			
			string strError = string.Empty;
			if (!bValidateDialog(ref strError, false))
			{
				CSYS.Abort(strError); 
			}
		}

		/// <summary>
		/// Validates the dialog if requested and writes the control values back to disk.
		/// </summary>
        /// <param name="dialogValidationRequested"></param>
        private void DoOKButtonHandling(bool dialogValidationRequested = true)
		{
			try
			{
                // if they requested this... 
                //
                // do validation. Note: Essentially, what this does is simply call the overridable function 
                // 'virtual bool bValidateDialog(ref string, bool)', so that the developer can create new 
                // validation schemes, specific to this dialog, easily.
                if (dialogValidationRequested && !bValidateDialog())
				{
					// KEEP the dialog open so user can fix error...
					this.DialogResult = DialogResult.None;
					return;
				}

				// Only if the dialog is valid can we sync the contents back to disk.
				ini.SyncDiskToMatchCurrentControls();
			}
			catch (Exception e)
			{
				// The message box is skipped for empty messages. The error is still cleared and
				// the dialog kept open by resetting DialogResult to None.
				if (e.Message.Length > 0)
				{
					MessageBox.Show(e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				CSYS.iClearErrAP(); // Ignore
				this.DialogResult = DialogResult.None;
			}
		}


		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
            IsModifyButtonPressed = true;
			// Only this button runs full validation before the values are saved.
			DoOKButtonHandling();
		}
		
		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
            IsCancelRequested = true;
            // Skips validation but still saves the controls, then closes with Cancel, so Run does
            // not call Execute.
            DoOKButtonHandling(false);
		}

        private void m_btnStats_Click(object sender, EventArgs e)
        {
            IsStatsButtonPressed = true;
            // Closes with OK after saving; the caller checks IsStatsButtonPressed to move to the
            // statistics view.
            DoOKButtonHandling(false);
        }

        private void m_btnBack_Click(object sender, EventArgs e)
        {
            IsBackButtonPressed = true;
            // Like Stats, it saves without validation and leaves only the flag to tell the caller
            // where to go.
            DoOKButtonHandling(false);
        }
		#endregion
	}
}
