namespace Ixritra.GX.GridUtils
{
    partial class DisplayGridStats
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayGridStats));
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnRecalc = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnBack = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnHistogram = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnTrend = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.editStringControlStandardDeviation = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlMeanValue = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlMaximumValue = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlMinimumValue = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlDummies = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlValidItems = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlFileName = new Ixritra.GX.Controls.EditStringControl();
            this.labelControlCellSizeY = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSizeX = new Ixritra.GX.Controls.LabelControl();
            this.labelControlNumCellsZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlNumCellsY = new Ixritra.GX.Controls.LabelControl();
            this.labelControlNumCellsX = new Ixritra.GX.Controls.LabelControl();
            this.labelControlElementType = new Ixritra.GX.Controls.LabelControl();
            this.labelControlFileName = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnRecalc);
            this.m_panelButtons.Controls.Add(this.m_btnBack);
            this.m_panelButtons.Controls.Add(this.m_btnHistogram);
            this.m_panelButtons.Controls.Add(this.m_btnTrend);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnRecalc
            // 
            this.m_btnRecalc.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_btnRecalc, "m_btnRecalc");
            this.m_btnRecalc.Name = "m_btnRecalc";
            this.m_btnRecalc.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_btnRecalc.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnRecalc.UseVisualStyleBackColor = true;
            this.m_btnRecalc.Click += new System.EventHandler(this.m_btnRecalc_Click);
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
            // m_btnHistogram
            // 
            this.m_btnHistogram.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnHistogram.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_btnHistogram, "m_btnHistogram");
            this.m_btnHistogram.Name = "m_btnHistogram";
            this.m_btnHistogram.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_btnHistogram.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnHistogram.UseVisualStyleBackColor = true;
            this.m_btnHistogram.Click += new System.EventHandler(this.m_btnHistogram_Click);
            // 
            // m_btnTrend
            // 
            resources.ApplyResources(this.m_btnTrend, "m_btnTrend");
            this.m_btnTrend.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnTrend.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnTrend.Name = "m_btnTrend";
            this.m_btnTrend.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnTrend.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnTrend.UseVisualStyleBackColor = true;
            this.m_btnTrend.Click += new System.EventHandler(this.m_btnTrend_Click);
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
            this.ini.GroupName = "GROUPNAME";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
            // 
            // editStringControlStandardDeviation
            // 
            resources.ApplyResources(this.editStringControlStandardDeviation, "editStringControlStandardDeviation");
            this.editStringControlStandardDeviation.DefaultValue = "";
            this.editStringControlStandardDeviation.DoValidation = false;
            this.editStringControlStandardDeviation.ErrorProviderBuddy = null;
            this.editStringControlStandardDeviation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            this.editStringControlStandardDeviation.Name = "editStringControlStandardDeviation";
            this.editStringControlStandardDeviation.ReadOnly = true;
            this.editStringControlStandardDeviation.Required = false;
            this.editStringControlStandardDeviation.UsePasswordChars = false;
            // 
            // editStringControlMeanValue
            // 
            resources.ApplyResources(this.editStringControlMeanValue, "editStringControlMeanValue");
            this.editStringControlMeanValue.DefaultValue = "";
            this.editStringControlMeanValue.DoValidation = false;
            this.editStringControlMeanValue.ErrorProviderBuddy = null;
            this.editStringControlMeanValue.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            this.editStringControlMeanValue.Name = "editStringControlMeanValue";
            this.editStringControlMeanValue.ReadOnly = true;
            this.editStringControlMeanValue.Required = false;
            this.editStringControlMeanValue.UsePasswordChars = false;
            // 
            // editStringControlMaximumValue
            // 
            resources.ApplyResources(this.editStringControlMaximumValue, "editStringControlMaximumValue");
            this.editStringControlMaximumValue.DefaultValue = "";
            this.editStringControlMaximumValue.DoValidation = false;
            this.editStringControlMaximumValue.ErrorProviderBuddy = null;
            this.editStringControlMaximumValue.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            this.editStringControlMaximumValue.Name = "editStringControlMaximumValue";
            this.editStringControlMaximumValue.ReadOnly = true;
            this.editStringControlMaximumValue.Required = false;
            this.editStringControlMaximumValue.UsePasswordChars = false;
            // 
            // editStringControlMinimumValue
            // 
            resources.ApplyResources(this.editStringControlMinimumValue, "editStringControlMinimumValue");
            this.editStringControlMinimumValue.DefaultValue = "";
            this.editStringControlMinimumValue.DoValidation = false;
            this.editStringControlMinimumValue.ErrorProviderBuddy = null;
            this.editStringControlMinimumValue.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            this.editStringControlMinimumValue.Name = "editStringControlMinimumValue";
            this.editStringControlMinimumValue.ReadOnly = true;
            this.editStringControlMinimumValue.Required = false;
            this.editStringControlMinimumValue.UsePasswordChars = false;
            // 
            // editStringControlDummies
            // 
            resources.ApplyResources(this.editStringControlDummies, "editStringControlDummies");
            this.editStringControlDummies.DefaultValue = "";
            this.editStringControlDummies.DoValidation = false;
            this.editStringControlDummies.ErrorProviderBuddy = null;
            this.editStringControlDummies.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            this.editStringControlDummies.Name = "editStringControlDummies";
            this.editStringControlDummies.ReadOnly = true;
            this.editStringControlDummies.Required = false;
            this.editStringControlDummies.UsePasswordChars = false;
            // 
            // editStringControlValidItems
            // 
            resources.ApplyResources(this.editStringControlValidItems, "editStringControlValidItems");
            this.editStringControlValidItems.DefaultValue = "";
            this.editStringControlValidItems.DoValidation = false;
            this.editStringControlValidItems.ErrorProviderBuddy = null;
            this.editStringControlValidItems.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            this.editStringControlValidItems.Name = "editStringControlValidItems";
            this.editStringControlValidItems.ReadOnly = true;
            this.editStringControlValidItems.Required = false;
            this.editStringControlValidItems.UsePasswordChars = false;
            // 
            // editStringControlFileName
            // 
            resources.ApplyResources(this.editStringControlFileName, "editStringControlFileName");
            this.editStringControlFileName.DefaultValue = "";
            this.editStringControlFileName.DoValidation = false;
            this.editStringControlFileName.ErrorProviderBuddy = null;
            this.editStringControlFileName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            this.editStringControlFileName.Name = "editStringControlFileName";
            this.editStringControlFileName.ReadOnly = true;
            this.editStringControlFileName.Required = false;
            this.editStringControlFileName.UsePasswordChars = false;
            // 
            // labelControlCellSizeY
            // 
            this.labelControlCellSizeY.BuddyControl = this.editStringControlStandardDeviation;
            this.labelControlCellSizeY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            resources.ApplyResources(this.labelControlCellSizeY, "labelControlCellSizeY");
            this.labelControlCellSizeY.Name = "labelControlCellSizeY";
            // 
            // labelControlCellSizeX
            // 
            this.labelControlCellSizeX.BuddyControl = this.editStringControlMeanValue;
            this.labelControlCellSizeX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            resources.ApplyResources(this.labelControlCellSizeX, "labelControlCellSizeX");
            this.labelControlCellSizeX.Name = "labelControlCellSizeX";
            // 
            // labelControlNumCellsZ
            // 
            this.labelControlNumCellsZ.BuddyControl = this.editStringControlMaximumValue;
            this.labelControlNumCellsZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            resources.ApplyResources(this.labelControlNumCellsZ, "labelControlNumCellsZ");
            this.labelControlNumCellsZ.Name = "labelControlNumCellsZ";
            // 
            // labelControlNumCellsY
            // 
            this.labelControlNumCellsY.BuddyControl = this.editStringControlMinimumValue;
            this.labelControlNumCellsY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            resources.ApplyResources(this.labelControlNumCellsY, "labelControlNumCellsY");
            this.labelControlNumCellsY.Name = "labelControlNumCellsY";
            // 
            // labelControlNumCellsX
            // 
            this.labelControlNumCellsX.BuddyControl = this.editStringControlDummies;
            this.labelControlNumCellsX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            resources.ApplyResources(this.labelControlNumCellsX, "labelControlNumCellsX");
            this.labelControlNumCellsX.Name = "labelControlNumCellsX";
            // 
            // labelControlElementType
            // 
            this.labelControlElementType.BuddyControl = this.editStringControlValidItems;
            this.labelControlElementType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            resources.ApplyResources(this.labelControlElementType, "labelControlElementType");
            this.labelControlElementType.Name = "labelControlElementType";
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.BuddyControl = this.editStringControlFileName;
            this.labelControlFileName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceToEdges;
            resources.ApplyResources(this.labelControlFileName, "labelControlFileName");
            this.labelControlFileName.Name = "labelControlFileName";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.editStringControlStandardDeviation);
            this.Controls.Add(this.editStringControlMeanValue);
            this.Controls.Add(this.editStringControlMaximumValue);
            this.Controls.Add(this.editStringControlMinimumValue);
            this.Controls.Add(this.editStringControlDummies);
            this.Controls.Add(this.editStringControlValidItems);
            this.Controls.Add(this.editStringControlFileName);
            this.Controls.Add(this.labelControlCellSizeY);
            this.Controls.Add(this.labelControlCellSizeX);
            this.Controls.Add(this.labelControlNumCellsZ);
            this.Controls.Add(this.labelControlNumCellsY);
            this.Controls.Add(this.labelControlNumCellsX);
            this.Controls.Add(this.labelControlElementType);
            this.Controls.Add(this.labelControlFileName);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "GXHELP.gridstat_gx";
            this.Name = "DisplayGridStats";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ButtonControl m_btnRecalc;
        private Ixritra.GX.Controls.ButtonControl m_btnBack;
        private Ixritra.GX.Controls.ButtonControl m_btnHistogram;
        private Ixritra.GX.Controls.ButtonControl m_btnTrend;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.EditStringControl editStringControlStandardDeviation;
        private Ixritra.GX.Controls.EditStringControl editStringControlMeanValue;
        private Ixritra.GX.Controls.EditStringControl editStringControlMaximumValue;
        private Ixritra.GX.Controls.EditStringControl editStringControlMinimumValue;
        private Ixritra.GX.Controls.EditStringControl editStringControlDummies;
        private Ixritra.GX.Controls.EditStringControl editStringControlValidItems;
        private Ixritra.GX.Controls.EditStringControl editStringControlFileName;
        private Ixritra.GX.Controls.LabelControl labelControlCellSizeY;
        private Ixritra.GX.Controls.LabelControl labelControlCellSizeX;
        private Ixritra.GX.Controls.LabelControl labelControlNumCellsZ;
        private Ixritra.GX.Controls.LabelControl labelControlNumCellsY;
        private Ixritra.GX.Controls.LabelControl labelControlNumCellsX;
        private Ixritra.GX.Controls.LabelControl labelControlElementType;
        private Ixritra.GX.Controls.LabelControl labelControlFileName;
    }
}
