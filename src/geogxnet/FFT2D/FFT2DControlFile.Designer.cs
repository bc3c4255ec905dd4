namespace Ixritra.GX.FFT2D
{
    partial class FFT2DControlFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFT2DControlFile));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.buttonControlClear = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelFilter1 = new Ixritra.GX.Controls.LabelControl();
            this.filter1ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.collapsePanelButtonControl1 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl1 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.collapsePanelButtonControl2 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl2 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.filter2ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelFilter2 = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControl3 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl3 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.filter3ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelFilter3 = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControl4 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl4 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.filter4ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelFilter4 = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControl5 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl5 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.filter5ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelFilter5 = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControl6 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl6 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.filter6ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelFilter6 = new Ixritra.GX.Controls.LabelControl();
            this.filterFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.labelControlFileName = new Ixritra.GX.Controls.LabelControl();
            this.button_AddFilter = new Ixritra.GX.Controls.ButtonControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ini1 = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.buttonControlClear);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // buttonControlClear
            // 
            this.buttonControlClear.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.buttonControlClear, "buttonControlClear");
            this.buttonControlClear.Name = "buttonControlClear";
            this.buttonControlClear.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlClear.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlClear.UseVisualStyleBackColor = true;
            this.buttonControlClear.Click += new System.EventHandler(this.buttonControlClear_Click);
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
            // labelFilter1
            // 
            resources.ApplyResources(this.labelFilter1, "labelFilter1");
            this.labelFilter1.Name = "labelFilter1";
            // 
            // filter1ComboBox
            // 
            resources.ApplyResources(this.filter1ComboBox, "filter1ComboBox");
            this.filter1ComboBox.DataSource = null;
            this.filter1ComboBox.DefaultValue = "";
            this.filter1ComboBox.ErrorProviderBuddy = this.collapsePanelButtonControl1;
            this.filter1ComboBox.Force = true;
            this.filter1ComboBox.Name = "filter1ComboBox";
            this.filter1ComboBox.NameOrAlias = default(Ixritra.GX.Controls.ListItemEnum);
            this.filter1ComboBox.Required = true;
            this.filter1ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged1);
            // 
            // collapsePanelButtonControl1
            // 
            resources.ApplyResources(this.collapsePanelButtonControl1, "collapsePanelButtonControl1");
            this.collapsePanelButtonControl1.CollapsePanel = this.collapsePanelControl1;
            this.collapsePanelButtonControl1.Name = "collapsePanelButtonControl1";
            this.collapsePanelButtonControl1.Enter += new System.EventHandler(this.filter1_Active);
            // 
            // collapsePanelControl1
            // 
            resources.ApplyResources(this.collapsePanelControl1, "collapsePanelControl1");
            this.collapsePanelControl1.Name = "collapsePanelControl1";
            this.collapsePanelControl1.Enter += new System.EventHandler(this.filter1_Active);
            // 
            // collapsePanelButtonControl2
            // 
            resources.ApplyResources(this.collapsePanelButtonControl2, "collapsePanelButtonControl2");
            this.collapsePanelButtonControl2.CollapsePanel = this.collapsePanelControl2;
            this.collapsePanelButtonControl2.Name = "collapsePanelButtonControl2";
            this.collapsePanelButtonControl2.Enter += new System.EventHandler(this.filter2_Active);
            // 
            // collapsePanelControl2
            // 
            resources.ApplyResources(this.collapsePanelControl2, "collapsePanelControl2");
            this.collapsePanelControl2.Name = "collapsePanelControl2";
            this.collapsePanelControl2.Enter += new System.EventHandler(this.filter2_Active);
            // 
            // filter2ComboBox
            // 
            resources.ApplyResources(this.filter2ComboBox, "filter2ComboBox");
            this.filter2ComboBox.DataSource = null;
            this.filter2ComboBox.DefaultValue = "";
            this.filter2ComboBox.ErrorProviderBuddy = this.collapsePanelButtonControl2;
            this.filter2ComboBox.Force = true;
            this.filter2ComboBox.Name = "filter2ComboBox";
            this.filter2ComboBox.NameOrAlias = default(Ixritra.GX.Controls.ListItemEnum);
            this.filter2ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged2);
            // 
            // labelFilter2
            // 
            resources.ApplyResources(this.labelFilter2, "labelFilter2");
            this.labelFilter2.Name = "labelFilter2";
            // 
            // collapsePanelButtonControl3
            // 
            resources.ApplyResources(this.collapsePanelButtonControl3, "collapsePanelButtonControl3");
            this.collapsePanelButtonControl3.CollapsePanel = this.collapsePanelControl3;
            this.collapsePanelButtonControl3.Name = "collapsePanelButtonControl3";
            this.collapsePanelButtonControl3.Enter += new System.EventHandler(this.filter3_Active);
            // 
            // collapsePanelControl3
            // 
            resources.ApplyResources(this.collapsePanelControl3, "collapsePanelControl3");
            this.collapsePanelControl3.Name = "collapsePanelControl3";
            this.collapsePanelControl3.Enter += new System.EventHandler(this.filter3_Active);
            // 
            // filter3ComboBox
            // 
            resources.ApplyResources(this.filter3ComboBox, "filter3ComboBox");
            this.filter3ComboBox.DataSource = null;
            this.filter3ComboBox.DefaultValue = "";
            this.filter3ComboBox.ErrorProviderBuddy = this.collapsePanelButtonControl3;
            this.filter3ComboBox.Force = true;
            this.filter3ComboBox.Name = "filter3ComboBox";
            this.filter3ComboBox.NameOrAlias = default(Ixritra.GX.Controls.ListItemEnum);
            this.filter3ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged3);
            // 
            // labelFilter3
            // 
            resources.ApplyResources(this.labelFilter3, "labelFilter3");
            this.labelFilter3.Name = "labelFilter3";
            // 
            // collapsePanelButtonControl4
            // 
            resources.ApplyResources(this.collapsePanelButtonControl4, "collapsePanelButtonControl4");
            this.collapsePanelButtonControl4.CollapsePanel = this.collapsePanelControl4;
            this.collapsePanelButtonControl4.Name = "collapsePanelButtonControl4";
            this.collapsePanelButtonControl4.Enter += new System.EventHandler(this.filter4_Active);
            // 
            // collapsePanelControl4
            // 
            resources.ApplyResources(this.collapsePanelControl4, "collapsePanelControl4");
            this.collapsePanelControl4.Name = "collapsePanelControl4";
            this.collapsePanelControl4.Enter += new System.EventHandler(this.filter4_Active);
            // 
            // filter4ComboBox
            // 
            resources.ApplyResources(this.filter4ComboBox, "filter4ComboBox");
            this.filter4ComboBox.DataSource = null;
            this.filter4ComboBox.DefaultValue = "";
            this.filter4ComboBox.ErrorProviderBuddy = this.collapsePanelButtonControl4;
            this.filter4ComboBox.Force = true;
            this.filter4ComboBox.Name = "filter4ComboBox";
            this.filter4ComboBox.NameOrAlias = default(Ixritra.GX.Controls.ListItemEnum);
            this.filter4ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged4);
            // 
            // labelFilter4
            // 
            resources.ApplyResources(this.labelFilter4, "labelFilter4");
            this.labelFilter4.Name = "labelFilter4";
            // 
            // collapsePanelButtonControl5
            // 
            resources.ApplyResources(this.collapsePanelButtonControl5, "collapsePanelButtonControl5");
            this.collapsePanelButtonControl5.CollapsePanel = this.collapsePanelControl5;
            this.collapsePanelButtonControl5.Name = "collapsePanelButtonControl5";
            this.collapsePanelButtonControl5.Enter += new System.EventHandler(this.filter5_Active);
            // 
            // collapsePanelControl5
            // 
            resources.ApplyResources(this.collapsePanelControl5, "collapsePanelControl5");
            this.collapsePanelControl5.Name = "collapsePanelControl5";
            this.collapsePanelControl5.Enter += new System.EventHandler(this.filter5_Active);
            // 
            // filter5ComboBox
            // 
            resources.ApplyResources(this.filter5ComboBox, "filter5ComboBox");
            this.filter5ComboBox.DataSource = null;
            this.filter5ComboBox.DefaultValue = "";
            this.filter5ComboBox.ErrorProviderBuddy = this.collapsePanelButtonControl5;
            this.filter5ComboBox.Force = true;
            this.filter5ComboBox.Name = "filter5ComboBox";
            this.filter5ComboBox.NameOrAlias = default(Ixritra.GX.Controls.ListItemEnum);
            this.filter5ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged5);
            // 
            // labelFilter5
            // 
            resources.ApplyResources(this.labelFilter5, "labelFilter5");
            this.labelFilter5.Name = "labelFilter5";
            // 
            // collapsePanelButtonControl6
            // 
            resources.ApplyResources(this.collapsePanelButtonControl6, "collapsePanelButtonControl6");
            this.collapsePanelButtonControl6.CollapsePanel = this.collapsePanelControl6;
            this.collapsePanelButtonControl6.Name = "collapsePanelButtonControl6";
            this.collapsePanelButtonControl6.Enter += new System.EventHandler(this.filter6_Active);
            // 
            // collapsePanelControl6
            // 
            resources.ApplyResources(this.collapsePanelControl6, "collapsePanelControl6");
            this.collapsePanelControl6.Name = "collapsePanelControl6";
            this.collapsePanelControl6.Enter += new System.EventHandler(this.filter6_Active);
            // 
            // filter6ComboBox
            // 
            resources.ApplyResources(this.filter6ComboBox, "filter6ComboBox");
            this.filter6ComboBox.DataSource = null;
            this.filter6ComboBox.DefaultValue = "";
            this.filter6ComboBox.ErrorProviderBuddy = this.collapsePanelButtonControl6;
            this.filter6ComboBox.Force = true;
            this.filter6ComboBox.Name = "filter6ComboBox";
            this.filter6ComboBox.NameOrAlias = default(Ixritra.GX.Controls.ListItemEnum);
            this.filter6ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged6);
            // 
            // labelFilter6
            // 
            resources.ApplyResources(this.labelFilter6, "labelFilter6");
            this.labelFilter6.Name = "labelFilter6";
            // 
            // filterFileControl
            // 
            resources.ApplyResources(this.filterFileControl, "filterFileControl");
            this.filterFileControl.ErrorProviderBuddy = null;
            this.filterFileControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.filterFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.filterFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
                Ixritra.GX.Controls.Helpers.FileFilters.CON};
            this.filterFileControl.Name = "filterFileControl";
            this.filterFileControl.Browsed += new System.EventHandler(this.FFT2DControlFile_ReadControlFile);
            this.filterFileControl.FileTextChanged += new System.EventHandler(this.FFT2DControlFile_ReadControlFile);
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.BuddyControl = this.filterFileControl;
            resources.ApplyResources(this.labelControlFileName, "labelControlFileName");
            this.labelControlFileName.Name = "labelControlFileName";
            // 
            // button_AddFilter
            // 
            resources.ApplyResources(this.button_AddFilter, "button_AddFilter");
            this.button_AddFilter.BackColor = System.Drawing.SystemColors.Control;
            this.button_AddFilter.BackgroundImage = Ixritra.GX.Properties.Resources.commonAddLarge;
            this.button_AddFilter.Name = "button_AddFilter";
            this.button_AddFilter.RealMaximumSize = new System.Drawing.Size(10000, 26);
            this.button_AddFilter.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.toolTip1.SetToolTip(this.button_AddFilter, resources.GetString("button_AddFilter.ToolTip"));
            this.button_AddFilter.UseVisualStyleBackColor = true;
            this.button_AddFilter.Click += new System.EventHandler(this.button_AddFilter_Click);
            // 
            // ini1
            // 
            this.ini1.ContainerControl = this;
            this.ini1.GroupName = "FFT2CON";
            this.ini1.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini1.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini1.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = null;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "CONFILE";
            this.ini1.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
                stringParameter1};
            // 
            // FFT2DControlFile
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.button_AddFilter);
            this.Controls.Add(this.collapsePanelControl6);
            this.Controls.Add(this.collapsePanelControl5);
            this.Controls.Add(this.collapsePanelControl4);
            this.Controls.Add(this.collapsePanelControl3);
            this.Controls.Add(this.collapsePanelControl2);
            this.Controls.Add(this.collapsePanelButtonControl6);
            this.Controls.Add(this.filter6ComboBox);
            this.Controls.Add(this.labelFilter6);
            this.Controls.Add(this.collapsePanelButtonControl5);
            this.Controls.Add(this.filter5ComboBox);
            this.Controls.Add(this.labelFilter5);
            this.Controls.Add(this.collapsePanelButtonControl4);
            this.Controls.Add(this.filter4ComboBox);
            this.Controls.Add(this.labelFilter4);
            this.Controls.Add(this.collapsePanelButtonControl3);
            this.Controls.Add(this.filter3ComboBox);
            this.Controls.Add(this.labelFilter3);
            this.Controls.Add(this.collapsePanelButtonControl2);
            this.Controls.Add(this.filter2ComboBox);
            this.Controls.Add(this.labelFilter2);
            this.Controls.Add(this.collapsePanelButtonControl1);
            this.Controls.Add(this.collapsePanelControl1);
            this.Controls.Add(this.filter1ComboBox);
            this.Controls.Add(this.labelFilter1);
            this.Controls.Add(this.labelControlFileName);
            this.Controls.Add(this.filterFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Name = "FFT2DControlFile";
            this.Shown += new System.EventHandler(this.FFT2DControlFile_ReadControlFile);
            this.Enter += new System.EventHandler(this.filter1_Active);
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelFilter1;
        private Ixritra.GX.Controls.ComboBoxControl filter1ComboBox;
        private Ixritra.GX.Controls.CollapsePanelControl collapsePanelControl1;
        private Ixritra.GX.Controls.CollapsePanelButtonControl collapsePanelButtonControl1;
        private Ixritra.GX.Controls.CollapsePanelButtonControl collapsePanelButtonControl2;
        private Ixritra.GX.Controls.ComboBoxControl filter2ComboBox;
        private Ixritra.GX.Controls.LabelControl labelFilter2;
        private Ixritra.GX.Controls.CollapsePanelButtonControl collapsePanelButtonControl3;
        private Ixritra.GX.Controls.ComboBoxControl filter3ComboBox;
        private Ixritra.GX.Controls.LabelControl labelFilter3;
        private Ixritra.GX.Controls.CollapsePanelButtonControl collapsePanelButtonControl4;
        private Ixritra.GX.Controls.ComboBoxControl filter4ComboBox;
        private Ixritra.GX.Controls.LabelControl labelFilter4;
        private Ixritra.GX.Controls.CollapsePanelButtonControl collapsePanelButtonControl5;
        private Ixritra.GX.Controls.ComboBoxControl filter5ComboBox;
        private Ixritra.GX.Controls.LabelControl labelFilter5;
        private Ixritra.GX.Controls.CollapsePanelButtonControl collapsePanelButtonControl6;
        private Ixritra.GX.Controls.ComboBoxControl filter6ComboBox;
        private Ixritra.GX.Controls.LabelControl labelFilter6;
        private Ixritra.GX.Controls.CollapsePanelControl collapsePanelControl2;
        private Ixritra.GX.Controls.CollapsePanelControl collapsePanelControl3;
        private Ixritra.GX.Controls.CollapsePanelControl collapsePanelControl4;
        private Ixritra.GX.Controls.CollapsePanelControl collapsePanelControl5;
        private Ixritra.GX.Controls.ButtonControl buttonControlClear;
        private Ixritra.GX.Controls.CollapsePanelControl collapsePanelControl6;
        private Ixritra.GX.Controls.LabelControl labelControlFileName;
        private Ixritra.GX.Controls.FileEditControl filterFileControl;
        private Ixritra.GX.Controls.ButtonControl button_AddFilter;
        private System.Windows.Forms.ToolTip toolTip1;
        private Ixritra.GX.Controls.INI ini1;
    }
}
