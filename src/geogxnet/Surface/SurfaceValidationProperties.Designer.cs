using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Ixritra.GX.Controls;

namespace Ixritra.GX.Surface
{
  partial class SurfaceValidationProperties
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurfaceValidationProperties));
      this.editGeosurface = new Ixritra.GX.Controls.EditStringControl();
      this.editName = new Ixritra.GX.Controls.EditStringControl();
      this.editEdges = new Ixritra.GX.Controls.EditIntControl();
      this.editInconsistent = new Ixritra.GX.Controls.EditIntControl();
      this.editInvalid = new Ixritra.GX.Controls.EditIntControl();
      this.editIntersections = new Ixritra.GX.Controls.EditIntControl();
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.labelControlFileName = new Ixritra.GX.Controls.LabelControl();
      this.labelControlSurface = new Ixritra.GX.Controls.LabelControl();
      this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
      this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
      this.editTriangles = new Ixritra.GX.Controls.EditIntControl();
      this.editComponents = new Ixritra.GX.Controls.EditIntControl();
      this.labelControl20 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl22 = new Ixritra.GX.Controls.LabelControl();
      this.m_panelButtons.SuspendLayout();
      this.groupBoxControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // editGeosurface
      // 
      resources.ApplyResources(this.editGeosurface, "editGeosurface");
      this.editGeosurface.DefaultValue = "";
      this.editGeosurface.DoValidation = false;
      this.editGeosurface.ErrorProviderBuddy = null;
      this.editGeosurface.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
      this.editGeosurface.INIComponent = null;
      this.editGeosurface.Name = "editGeosurface";
      this.editGeosurface.ReadOnly = true;
      this.editGeosurface.Required = false;
      this.editGeosurface.UsePasswordChars = false;
      // 
      // editName
      // 
      resources.ApplyResources(this.editName, "editName");
      this.editName.DefaultValue = "";
      this.editName.DoValidation = false;
      this.editName.ErrorProviderBuddy = null;
      this.editName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
      this.editName.INIComponent = null;
      this.editName.Name = "editName";
      this.editName.ReadOnly = true;
      this.editName.Required = false;
      this.editName.UsePasswordChars = false;
      // 
      // editEdges
      // 
      resources.ApplyResources(this.editEdges, "editEdges");
      this.editEdges.DefaultValue = -2147483647;
      this.editEdges.DoValidation = false;
      this.editEdges.ErrorProviderBuddy = null;
      this.editEdges.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
      this.editEdges.INIComponent = null;
      this.editEdges.MaximumLength = 32767;
      this.editEdges.MaximumValue = -2147483647;
      this.editEdges.MinimumValue = -2147483647;
      this.editEdges.Name = "editEdges";
      this.editEdges.ReadOnly = true;
      this.editEdges.Required = false;
      this.editEdges.Value = -2147483647;
      // 
      // editInconsistent
      // 
      resources.ApplyResources(this.editInconsistent, "editInconsistent");
      this.editInconsistent.DefaultValue = -2147483647;
      this.editInconsistent.DoValidation = false;
      this.editInconsistent.ErrorProviderBuddy = null;
      this.editInconsistent.ForeColor = SystemColors.ControlText;
      this.editInconsistent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
      this.editInconsistent.INIComponent = null;
      this.editInconsistent.MaximumLength = 32767;
      this.editInconsistent.MaximumValue = -2147483647;
      this.editInconsistent.MinimumValue = -2147483647;
      this.editInconsistent.Name = "editInconsistent";
      this.editInconsistent.ReadOnly = true;
      this.editInconsistent.Required = false;
      this.editInconsistent.Value = -2147483647;
      // 
      // editInvalid
      // 
      resources.ApplyResources(this.editInvalid, "editInvalid");
      this.editInvalid.DefaultValue = -2147483647;
      this.editInvalid.DoValidation = false;
      this.editInvalid.ErrorProviderBuddy = null;
      this.editInvalid.ForeColor = SystemColors.ControlText;
      this.editInvalid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
      this.editInvalid.INIComponent = null;
      this.editInvalid.MaximumLength = 32767;
      this.editInvalid.MaximumValue = -2147483647;
      this.editInvalid.MinimumValue = -2147483647;
      this.editInvalid.Name = "editInvalid";
      this.editInvalid.ReadOnly = true;
      this.editInvalid.Required = false;
      this.editInvalid.Value = -2147483647;
      // 
      // editIntersections
      // 
      resources.ApplyResources(this.editIntersections, "editIntersections");
      this.editIntersections.DefaultValue = -2147483647;
      this.editIntersections.DoValidation = false;
      this.editIntersections.ErrorProviderBuddy = null;
      this.editIntersections.ForeColor = SystemColors.ControlText;
      this.editIntersections.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
      this.editIntersections.INIComponent = null;
      this.editIntersections.MaximumLength = 32767;
      this.editIntersections.MaximumValue = -2147483647;
      this.editIntersections.MinimumValue = -2147483647;
      this.editIntersections.Name = "editIntersections";
      this.editIntersections.ReadOnly = true;
      this.editIntersections.Required = false;
      this.editIntersections.Value = -2147483647;
      // 
      // m_panelButtons
      // 
      resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
      this.m_panelButtons.Controls.Add(this.m_btnCancel);
      this.m_panelButtons.Name = "m_panelButtons";
      // 
      // m_btnCancel
      //       
      resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
      this.m_btnCancel.BackColor = SystemColors.Control;
      this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // labelControlFileName
      // 
      this.labelControlFileName.BuddyControl = this.editGeosurface;
      resources.ApplyResources(this.labelControlFileName, "labelControlFileName");
      this.labelControlFileName.Name = "labelControlFileName";
      // 
      // labelControlSurface
      // 
      this.labelControlSurface.BuddyControl = this.editName;
      resources.ApplyResources(this.labelControlSurface, "labelControlSurface");
      this.labelControlSurface.Name = "labelControlSurface";
      // 
      // labelControl4
      // 
      this.labelControl4.BuddyControl = this.editEdges;
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      // 
      // labelControl5
      // 
      this.labelControl5.BuddyControl = this.editInconsistent;
      this.labelControl5.ForeColor = SystemColors.ControlText;
      resources.ApplyResources(this.labelControl5, "labelControl5");
      this.labelControl5.Name = "labelControl5";
      // 
      // labelControl6
      // 
      this.labelControl6.BuddyControl = this.editInvalid;
      this.labelControl6.ForeColor = SystemColors.ControlText;
      resources.ApplyResources(this.labelControl6, "labelControl6");
      this.labelControl6.Name = "labelControl6";
      // 
      // labelControl7
      // 
      this.labelControl7.BuddyControl = this.editIntersections;
      this.labelControl7.ForeColor = SystemColors.ControlText;
      resources.ApplyResources(this.labelControl7, "labelControl7");
      this.labelControl7.Name = "labelControl7";
      // 
      // groupBoxControl1
      // 
      resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
      this.groupBoxControl1.Controls.Add(this.editTriangles);
      this.groupBoxControl1.Controls.Add(this.editComponents);
      this.groupBoxControl1.Controls.Add(this.labelControl20);
      this.groupBoxControl1.Controls.Add(this.labelControl4);
      this.groupBoxControl1.Controls.Add(this.editEdges);
      this.groupBoxControl1.Controls.Add(this.labelControl5);
      this.groupBoxControl1.Controls.Add(this.editInconsistent);
      this.groupBoxControl1.Controls.Add(this.labelControl6);
      this.groupBoxControl1.Controls.Add(this.editInvalid);
      this.groupBoxControl1.Controls.Add(this.labelControl22);
      this.groupBoxControl1.Controls.Add(this.labelControl7);
      this.groupBoxControl1.Controls.Add(this.editIntersections);
      this.groupBoxControl1.Name = "groupBoxControl1";
      this.groupBoxControl1.TabStop = false;
      // 
      // editTriangles
      // 
      resources.ApplyResources(this.editTriangles, "editTriangles");
      this.editTriangles.DefaultValue = -2147483647;
      this.editTriangles.DoValidation = false;
      this.editTriangles.ErrorProviderBuddy = null;
      this.editTriangles.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
      this.editTriangles.INIComponent = null;
      this.editTriangles.MaximumLength = 32767;
      this.editTriangles.MaximumValue = -2147483647;
      this.editTriangles.MinimumValue = -2147483647;
      this.editTriangles.Name = "editTriangles";
      this.editTriangles.ReadOnly = true;
      this.editTriangles.Required = false;
      this.editTriangles.Value = -2147483647;
      // 
      // editComponents
      // 
      resources.ApplyResources(this.editComponents, "editComponents");
      this.editComponents.DefaultValue = -2147483647;
      this.editComponents.DoValidation = false;
      this.editComponents.ErrorProviderBuddy = null;
      this.editComponents.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
      this.editComponents.INIComponent = null;
      this.editComponents.MaximumLength = 32767;
      this.editComponents.MaximumValue = -2147483647;
      this.editComponents.MinimumValue = -2147483647;
      this.editComponents.Name = "editComponents";
      this.editComponents.ReadOnly = true;
      this.editComponents.Required = false;
      this.editComponents.Value = -2147483647;
      // 
      // labelControl20
      // 
      this.labelControl20.BuddyControl = this.editTriangles;
      resources.ApplyResources(this.labelControl20, "labelControl20");
      this.labelControl20.Name = "labelControl20";
      // 
      // labelControl22
      // 
      this.labelControl22.BuddyControl = this.editComponents;
      resources.ApplyResources(this.labelControl22, "labelControl22");
      this.labelControl22.Name = "labelControl22";
      // 
      // SurfaceValidationProperties
      // 
      this.AcceptButton = this.m_btnCancel;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.groupBoxControl1);
      this.Controls.Add(this.editName);
      this.Controls.Add(this.labelControlSurface);
      this.Controls.Add(this.editGeosurface);
      this.Controls.Add(this.labelControlFileName);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "geogxnet.SURFACE_PROPERTIES";
      this.Name = "SurfaceValidationProperties";
      this.m_panelButtons.ResumeLayout(false);
      this.groupBoxControl1.ResumeLayout(false);
      this.groupBoxControl1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
    private EditStringControl editGeosurface;
    private EditStringControl editName;
    private LabelControl labelControlSurface;
    private EditIntControl editIntersections;
    private LabelControl labelControl7;
    private EditIntControl editInvalid;
    private LabelControl labelControl6;
    private EditIntControl editInconsistent;
    private LabelControl labelControl5;
    private EditIntControl editEdges;
    private LabelControl labelControl4;
    private GroupBoxControl groupBoxControl1;
    private EditIntControl editTriangles;
    private LabelControl labelControl20;
    private EditIntControl editComponents;
    private LabelControl labelControl22;

    private PanelControl m_panelButtons;
    private ButtonControl m_btnCancel;
    private LabelControl labelControlFileName;
  }
}
