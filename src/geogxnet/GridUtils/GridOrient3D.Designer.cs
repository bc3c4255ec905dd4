using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Ixritra.GX.Controls;
using System;
using System.Runtime.CompilerServices;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GridUtils
{
    public partial class GridOrient3D : BaseForm
    {
        private System.ComponentModel.IContainer components;

        private PanelControl m_panelButtons;
        private ButtonControl m_btnDefault;
        private ButtonControl m_btnCancel;
        private INI ini;
        private ButtonControl m_btnOK;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private EditRealControl editRealControlSectionDip;
        private EditRealControl editRealControlSectionAzimuth;
        private EditRealControl editRealControlRefZ;
        private EditRealControl editRealControlRefY;
        private EditRealControl editRealControlRefX;
        private LabelControl labelControl4;
        private ComboBoxControl comboBoxControlReferencePoint;
        private LabelControl labelControl3;
        private ComboBoxControl comboBoxControlOrientation;
        private LabelControl labelControl2;
        private FileEditControl fileEditControlGrid;
        private LabelControl labelControl1;

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridOrient3D));
            editRealControlRefX = new Ixritra.GX.Controls.EditRealControl();
            editRealControlRefY = new Ixritra.GX.Controls.EditRealControl();
            editRealControlRefZ = new Ixritra.GX.Controls.EditRealControl();
            editRealControlSectionAzimuth = new Ixritra.GX.Controls.EditRealControl();
            editRealControlSectionDip = new Ixritra.GX.Controls.EditRealControl();
            comboBoxControlOrientation = new Ixritra.GX.Controls.ComboBoxControl();
            comboBoxControlReferencePoint = new Ixritra.GX.Controls.ComboBoxControl();
            fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
            m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            m_btnDefault = new Ixritra.GX.Controls.ButtonControl();
            m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            ini = new Ixritra.GX.Controls.INI(components);
            labelControl1 = new Ixritra.GX.Controls.LabelControl();
            labelControl2 = new Ixritra.GX.Controls.LabelControl();
            labelControl3 = new Ixritra.GX.Controls.LabelControl();
            labelControl4 = new Ixritra.GX.Controls.LabelControl();
            labelControl5 = new Ixritra.GX.Controls.LabelControl();
            labelControl6 = new Ixritra.GX.Controls.LabelControl();
            labelControl7 = new Ixritra.GX.Controls.LabelControl();
            labelControl8 = new Ixritra.GX.Controls.LabelControl();
            m_panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // editRealControlRefX
            // 
            resources.ApplyResources(editRealControlRefX, "editRealControlRefX");
            editRealControlRefX.ErrorProviderBuddy = null;
            editRealControlRefX.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.RightAnchoredHorizontally;
            editRealControlRefX.MaximumLength = 32767;
            editRealControlRefX.Name = "editRealControlRefX";
            editRealControlRefX.Value = -1E+32D;
            // 
            // editRealControlRefY
            // 
            resources.ApplyResources(editRealControlRefY, "editRealControlRefY");
            editRealControlRefY.ErrorProviderBuddy = null;
            editRealControlRefY.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.RightAnchoredHorizontally;
            editRealControlRefY.MaximumLength = 32767;
            editRealControlRefY.Name = "editRealControlRefY";
            editRealControlRefY.Value = -1E+32D;
            // 
            // editRealControlRefZ
            // 
            resources.ApplyResources(editRealControlRefZ, "editRealControlRefZ");
            editRealControlRefZ.ErrorProviderBuddy = null;
            editRealControlRefZ.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.RightAnchoredHorizontally;
            editRealControlRefZ.MaximumLength = 32767;
            editRealControlRefZ.Name = "editRealControlRefZ";
            editRealControlRefZ.Value = -1E+32D;
            // 
            // editRealControlSectionAzimuth
            // 
            resources.ApplyResources(editRealControlSectionAzimuth, "editRealControlSectionAzimuth");
            editRealControlSectionAzimuth.ErrorProviderBuddy = null;
            editRealControlSectionAzimuth.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.RightAnchoredHorizontally;
            editRealControlSectionAzimuth.MaximumLength = 32767;
            editRealControlSectionAzimuth.MaximumValue = 360D;
            editRealControlSectionAzimuth.MinimumValue = -360D;
            editRealControlSectionAzimuth.Name = "editRealControlSectionAzimuth";
            editRealControlSectionAzimuth.Value = -1E+32D;
            // 
            // editRealControlSectionDip
            // 
            resources.ApplyResources(editRealControlSectionDip, "editRealControlSectionDip");
            editRealControlSectionDip.ErrorProviderBuddy = null;
            editRealControlSectionDip.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.RightAnchoredHorizontally;
            editRealControlSectionDip.MaximumLength = 32767;
            editRealControlSectionDip.MaximumValue = 180D;
            editRealControlSectionDip.MinimumValue = 0D;
            editRealControlSectionDip.Name = "editRealControlSectionDip";
            editRealControlSectionDip.Value = -1E+32D;
            // 
            // comboBoxControlOrientation
            // 
            resources.ApplyResources(comboBoxControlOrientation, "comboBoxControlOrientation");
            comboBoxControlOrientation.DataSource = null;
            comboBoxControlOrientation.DefaultValue = "";
            comboBoxControlOrientation.ErrorProviderBuddy = null;
            comboBoxControlOrientation.Force = true;
            comboBoxControlOrientation.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.RightAnchoredHorizontally;
            comboBoxControlOrientation.Name = "comboBoxControlOrientation";
            comboBoxControlOrientation.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // comboBoxControlReferencePoint
            // 
            resources.ApplyResources(comboBoxControlReferencePoint, "comboBoxControlReferencePoint");
            comboBoxControlReferencePoint.DataSource = null;
            comboBoxControlReferencePoint.DefaultValue = "";
            comboBoxControlReferencePoint.ErrorProviderBuddy = null;
            comboBoxControlReferencePoint.Force = true;
            comboBoxControlReferencePoint.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.RightAnchoredHorizontally;
            comboBoxControlReferencePoint.Name = "comboBoxControlReferencePoint";
            comboBoxControlReferencePoint.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // fileEditControlGrid
            // 
            resources.ApplyResources(fileEditControlGrid, "fileEditControlGrid");
            fileEditControlGrid.ErrorProviderBuddy = null;
            fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            fileEditControlGrid.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.RightAnchoredHorizontally;
            fileEditControlGrid.Name = "fileEditControlGrid";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(m_panelButtons, "m_panelButtons");
            m_panelButtons.Controls.Add(m_btnOK);
            m_panelButtons.Controls.Add(m_btnDefault);
            m_panelButtons.Controls.Add(m_btnCancel);
            m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(m_btnOK, "m_btnOK");
            m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_btnOK.Name = "m_btnOK";
            m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnOK.UseVisualStyleBackColor = true;
            m_btnOK.Click += new System.EventHandler(m_btnOK_Click);
            // 
            // m_btnDefault
            // 
            resources.ApplyResources(m_btnDefault, "m_btnDefault");
            m_btnDefault.BackColor = System.Drawing.SystemColors.Control;
            m_btnDefault.Name = "m_btnDefault";
            m_btnDefault.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnDefault.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnDefault.UseVisualStyleBackColor = true;
            m_btnDefault.Click += new System.EventHandler(m_btnDefault_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(m_btnCancel, "m_btnCancel");
            m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ini
            // 
            ini.ContainerControl = this;
            ini.GroupName = "IMGORIENT3D";
            ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            realParameter1.BuddyControl = editRealControlRefX;
            realParameter1.DefaultValue = 0D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "REFX";
            realParameter2.BuddyControl = editRealControlRefY;
            realParameter2.DefaultValue = 0D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "REFY";
            realParameter3.BuddyControl = editRealControlRefZ;
            realParameter3.DefaultValue = 0D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "REFZ";
            realParameter4.BuddyControl = editRealControlSectionAzimuth;
            realParameter4.DefaultValue = 0D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "AZIMUTH";
            realParameter5.BuddyControl = editRealControlSectionDip;
            realParameter5.DefaultValue = 90D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "DIP";
            ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5};
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            stringParameter1.BuddyControl = comboBoxControlOrientation;
            stringParameter1.DefaultValue = "0";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "ORIENTATION";
            stringParameter2.BuddyControl = comboBoxControlReferencePoint;
            stringParameter2.DefaultValue = "0";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "REFTYPE";
            stringParameter3.BuddyControl = fileEditControlGrid;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "GRID";
            ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // labelControl1
            // 
            labelControl1.BuddyControl = fileEditControlGrid;
            labelControl1.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.LeftAnchoredHorizontally;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            labelControl2.BuddyControl = comboBoxControlOrientation;
            labelControl2.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.LeftAnchoredHorizontally;
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            labelControl3.BuddyControl = comboBoxControlReferencePoint;
            labelControl3.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.LeftAnchoredHorizontally;
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            labelControl4.BuddyControl = editRealControlRefX;
            labelControl4.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.LeftAnchoredHorizontally;
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            labelControl5.BuddyControl = editRealControlRefY;
            labelControl5.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.LeftAnchoredHorizontally;
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            labelControl6.BuddyControl = editRealControlRefZ;
            labelControl6.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.LeftAnchoredHorizontally;
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            labelControl7.BuddyControl = editRealControlSectionAzimuth;
            labelControl7.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.LeftAnchoredHorizontally;
            resources.ApplyResources(labelControl7, "labelControl7");
            labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            labelControl8.BuddyControl = editRealControlSectionDip;
            labelControl8.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.LeftAnchoredHorizontally;
            resources.ApplyResources(labelControl8, "labelControl8");
            labelControl8.Name = "labelControl8";
            // 
            // GridOrient3D
            // 
            AcceptButton = m_btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = m_btnCancel;
            Controls.Add(labelControl8);
            Controls.Add(labelControl7);
            Controls.Add(labelControl6);
            Controls.Add(labelControl5);
            Controls.Add(editRealControlSectionDip);
            Controls.Add(editRealControlSectionAzimuth);
            Controls.Add(editRealControlRefZ);
            Controls.Add(editRealControlRefY);
            Controls.Add(editRealControlRefX);
            Controls.Add(labelControl4);
            Controls.Add(comboBoxControlReferencePoint);
            Controls.Add(labelControl3);
            Controls.Add(comboBoxControlOrientation);
            Controls.Add(labelControl2);
            Controls.Add(fileEditControlGrid);
            Controls.Add(labelControl1);
            Controls.Add(m_panelButtons);
            HelpTopicID = "GXHELP.imgorient3d_gx";
            Name = "GridOrient3D";
            m_panelButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
