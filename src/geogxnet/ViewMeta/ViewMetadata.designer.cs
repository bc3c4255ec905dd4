using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.ViewMeta
{
    partial class ViewMetadata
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewMetadata));
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_panelTop = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_lStylesheet = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cbStylesheet = new Ixritra.GX.Controls.ComboBoxControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_bEdit = new Ixritra.GX.Controls.ButtonControl();
            this.m_panelBottom = new System.Windows.Forms.Panel();
            this.m_wbMetadata = new System.Windows.Forms.WebBrowser();
            this.m_panelButtons.SuspendLayout();
            this.m_panelTop.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            // 
            // m_panelTop
            // 
            this.m_panelTop.Controls.Add(this.tableLayoutPanel1);
            this.m_panelTop.MinimumSize = new System.Drawing.Size(0, 32);
            resources.ApplyResources(this.m_panelTop, "m_panelTop");
            this.m_panelTop.Name = "m_panelTop";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.m_lStylesheet);
            this.panel1.Name = "panel1";
            // 
            // m_lStylesheet
            // 
            resources.ApplyResources(this.m_lStylesheet, "m_lStylesheet");
            this.m_lStylesheet.Name = "m_lStylesheet";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_cbStylesheet);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // m_cbStylesheet
            // 
            this.m_cbStylesheet.DataSource = null;
            this.m_cbStylesheet.DefaultValue = "";
            this.m_cbStylesheet.ErrorProviderBuddy = null;
            this.m_cbStylesheet.Force = false;
            this.m_cbStylesheet.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            resources.ApplyResources(this.m_cbStylesheet, "m_cbStylesheet");
            this.m_cbStylesheet.Name = "m_cbStylesheet";
            this.m_cbStylesheet.SelectedValueChanged += new System.EventHandler(this.m_cbStylesheet_SelectedValueChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_bEdit);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // m_bEdit
            // 
            this.m_bEdit.BackColor = System.Drawing.SystemColors.Control;
            this.m_bEdit.MaximumSize = new System.Drawing.Size(10000, 23);
            this.m_bEdit.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_bEdit.Name = "m_bEdit";
            this.m_bEdit.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_bEdit.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_bEdit.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.m_bEdit, "m_bEdit");
            this.m_bEdit.Click += new System.EventHandler(this.m_bEdit_Click);
            // 
            // m_panelBottom
            // 
            resources.ApplyResources(this.m_panelBottom, "m_panelBottom");
            this.m_panelBottom.Name = "m_panelBottom";
            // 
            // m_wbMetadata
            // 
            this.m_wbMetadata.MinimumSize = new System.Drawing.Size(20, 20);
            resources.ApplyResources(this.m_wbMetadata, "m_wbMetadata");
            this.m_wbMetadata.Name = "m_wbMetadata";
            // 
            // ViewMetadata
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_wbMetadata);
            this.Controls.Add(this.m_panelTop);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.m_panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpTopicID = "geogxnet.Ixritra_GX_MetaData_View";
            this.Name = "ViewMetadata";
            this.ShowIcon = false;
            this.m_panelButtons.ResumeLayout(false);
            this.m_panelTop.ResumeLayout(false);
            this.m_panelTop.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private System.Windows.Forms.Panel m_panelTop;
        private System.Windows.Forms.Panel m_panelBottom;
        private System.Windows.Forms.WebBrowser m_wbMetadata;
        private Ixritra.GX.Controls.ComboBoxControl m_cbStylesheet;
        private System.Windows.Forms.Label m_lStylesheet;
        private Ixritra.GX.Controls.ButtonControl m_bEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;

    }
}
