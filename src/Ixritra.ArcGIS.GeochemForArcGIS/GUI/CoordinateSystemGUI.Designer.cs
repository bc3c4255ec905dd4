namespace Ixritra.Geochemistry.GUI
{

  partial class CoordinateSystemGUI
  {

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    System.ComponentModel.IContainer components = null;

    protected override void Dispose (bool disposing)
    {
      if (disposing && (this.components != null))
        this.components.Dispose ();
      base.Dispose (disposing);
    }

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent ()
    {
      this.collapsePanelControlIncoming = new Ixritra.GX.Controls.CollapsePanelControl ();
      this.groupBoxControl3 = new Ixritra.GX.Controls.GroupBoxControl ();
      this.textBoxIncoming = new System.Windows.Forms.TextBox ();
      this.collapsePanelButtonControlIncoming = new Ixritra.GX.Controls.CollapsePanelButtonControl ();
      this.label4 = new System.Windows.Forms.Label ();
      this.panelControl1 = new Ixritra.GX.Controls.PanelControl ();
      this.btnOK = new Ixritra.GX.Controls.ButtonControl ();
      this.btnDifferentCS = new Ixritra.GX.Controls.ButtonControl ();
      this.btnLocalCS = new Ixritra.GX.Controls.ButtonControl ();
      this.labelProject = new System.Windows.Forms.TextBox ();
      this.labelIncoming = new System.Windows.Forms.TextBox ();
      this.collapsePanelControlIncoming.SuspendLayout();
      this.groupBoxControl3.SuspendLayout();
      this.panelControl1.SuspendLayout();
      this.SuspendLayout ();
      // 
      // collapsePanelControlIncoming
      // 
      this.collapsePanelControlIncoming.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.collapsePanelControlIncoming.Controls.Add (this.groupBoxControl3);
      this.collapsePanelControlIncoming.Location = new System.Drawing.Point (19, 53);
      this.collapsePanelControlIncoming.Name = "collapsePanelControlIncoming";
      this.collapsePanelControlIncoming.Size = new System.Drawing.Size (389, 199);
      this.collapsePanelControlIncoming.TabIndex = 247;
      // 
      // groupBoxControl3
      // 
      this.groupBoxControl3.Controls.Add (this.textBoxIncoming);
      this.groupBoxControl3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxControl3.Location = new System.Drawing.Point (0, 0);
      this.groupBoxControl3.Name = "groupBoxControl3";
      this.groupBoxControl3.Size = new System.Drawing.Size (389, 199);
      this.groupBoxControl3.TabIndex = 0;
      this.groupBoxControl3.TabStop = false;
      // 
      // textBoxIncoming
      // 
      this.textBoxIncoming.BackColor = System.Drawing.Color.FromArgb (((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
      this.textBoxIncoming.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBoxIncoming.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxIncoming.Location = new System.Drawing.Point (3, 17);
      this.textBoxIncoming.Multiline = true;
      this.textBoxIncoming.Name = "textBoxIncoming";
      this.textBoxIncoming.ReadOnly = true;
      this.textBoxIncoming.Size = new System.Drawing.Size (383, 179);
      this.textBoxIncoming.TabIndex = 0;
      // 
      // collapsePanelButtonControlIncoming
      // 
      this.collapsePanelButtonControlIncoming.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.collapsePanelButtonControlIncoming.CollapsePanel = this.collapsePanelControlIncoming;
      this.collapsePanelButtonControlIncoming.Font = new System.Drawing.Font ("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.collapsePanelButtonControlIncoming.Location = new System.Drawing.Point (387, 14);
      this.collapsePanelButtonControlIncoming.Margin = new System.Windows.Forms.Padding (2);
      this.collapsePanelButtonControlIncoming.MaximumSize = new System.Drawing.Size (23, 23);
      this.collapsePanelButtonControlIncoming.MinimumSize = new System.Drawing.Size (23, 23);
      this.collapsePanelButtonControlIncoming.Name = "collapsePanelButtonControlIncoming";
      this.collapsePanelButtonControlIncoming.Size = new System.Drawing.Size (23, 23);
      this.collapsePanelButtonControlIncoming.TabIndex = 3;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point (16, 17);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size (136, 13);
      this.label4.TabIndex = 0;
      this.label4.Text = "Survey coordinate system:";
      // 
      // panelControl1
      // 
      this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelControl1.Controls.Add (this.btnOK);
      this.panelControl1.Controls.Add (this.btnDifferentCS);
      this.panelControl1.Controls.Add (this.btnLocalCS);
      this.panelControl1.Location = new System.Drawing.Point (-1, 265);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size (438, 47);
      this.panelControl1.TabIndex = 4;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.btnOK.Location = new System.Drawing.Point (178, 12);
      this.btnOK.Margin = new System.Windows.Forms.Padding (2, 10, 2, 5);
      this.btnOK.MaximumSize = new System.Drawing.Size (10000, 23);
      this.btnOK.MinimumSize = new System.Drawing.Size (20, 23);
      this.btnOK.Name = "btnOK";
      this.btnOK.RealMaximumSize = new System.Drawing.Size (10000, 23);
      this.btnOK.RealMinimumSize = new System.Drawing.Size (20, 23);
      this.btnOK.Size = new System.Drawing.Size (75, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler (this.btnOK_Click);
      // 
      // btnDifferentCS
      // 
      this.btnDifferentCS.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDifferentCS.BackColor = System.Drawing.SystemColors.Control;
      this.btnDifferentCS.Location = new System.Drawing.Point (257, 12);
      this.btnDifferentCS.Margin = new System.Windows.Forms.Padding (2, 10, 2, 5);
      this.btnDifferentCS.MaximumSize = new System.Drawing.Size (10000, 23);
      this.btnDifferentCS.MinimumSize = new System.Drawing.Size (20, 23);
      this.btnDifferentCS.Name = "btnDifferentCS";
      this.btnDifferentCS.RealMaximumSize = new System.Drawing.Size (10000, 23);
      this.btnDifferentCS.RealMinimumSize = new System.Drawing.Size (20, 23);
      this.btnDifferentCS.Size = new System.Drawing.Size (75, 23);
      this.btnDifferentCS.TabIndex = 1;
      this.btnDifferentCS.Text = "Edit";
      this.btnDifferentCS.UseVisualStyleBackColor = true;
      this.btnDifferentCS.Click += new System.EventHandler (this.btnDifferentCS_Click);
      // 
      // btnLocalCS
      // 
      this.btnLocalCS.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnLocalCS.BackColor = System.Drawing.SystemColors.Control;
      this.btnLocalCS.Location = new System.Drawing.Point (336, 12);
      this.btnLocalCS.Margin = new System.Windows.Forms.Padding (2, 10, 2, 5);
      this.btnLocalCS.MaximumSize = new System.Drawing.Size (10000, 23);
      this.btnLocalCS.MinimumSize = new System.Drawing.Size (20, 23);
      this.btnLocalCS.Name = "btnLocalCS";
      this.btnLocalCS.RealMaximumSize = new System.Drawing.Size (10000, 23);
      this.btnLocalCS.RealMinimumSize = new System.Drawing.Size (20, 23);
      this.btnLocalCS.Size = new System.Drawing.Size (75, 23);
      this.btnLocalCS.TabIndex = 2;
      this.btnLocalCS.Text = "Local CS";
      this.btnLocalCS.UseVisualStyleBackColor = true;
      this.btnLocalCS.Click += new System.EventHandler (this.btnLocalCS_Click);
      // 
      // labelProject
      // 
      this.labelProject.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.labelProject.Location = new System.Drawing.Point (202, 17);
      this.labelProject.Multiline = true;
      this.labelProject.Name = "labelProject";
      this.labelProject.ReadOnly = true;
      this.labelProject.Size = new System.Drawing.Size (180, 30);
      this.labelProject.TabIndex = 2;
      // 
      // labelIncoming
      // 
      this.labelIncoming.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.labelIncoming.Location = new System.Drawing.Point (158, 19);
      this.labelIncoming.Multiline = true;
      this.labelIncoming.Name = "labelIncoming";
      this.labelIncoming.ReadOnly = true;
      this.labelIncoming.Size = new System.Drawing.Size (224, 30);
      this.labelIncoming.TabIndex = 1;
      // 
      // CoordinateSystemGUI
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size (435, 312);
      this.Controls.Add (this.labelIncoming);
      this.Controls.Add (this.labelProject);
      this.Controls.Add (this.panelControl1);
      this.Controls.Add (this.collapsePanelControlIncoming);
      this.Controls.Add (this.collapsePanelButtonControlIncoming);
      this.Controls.Add (this.label4);
      this.HelpTopicID = "geogxnet.gfa_coordinate_system";
      this.Name = "CoordinateSystemGUI";
      this.ShowIcon = false;
      this.Text = "Survey Coordinate System";
      this.collapsePanelControlIncoming.ResumeLayout (false);
      this.groupBoxControl3.ResumeLayout (false);
      this.groupBoxControl3.PerformLayout ();
      this.panelControl1.ResumeLayout (false);
      this.ResumeLayout (false);
      this.PerformLayout ();

    }

    #endregion

    private Ixritra.GX.Controls.CollapsePanelControl collapsePanelControlIncoming;
    private Ixritra.GX.Controls.GroupBoxControl groupBoxControl3;
    private System.Windows.Forms.TextBox textBoxIncoming;
    private Ixritra.GX.Controls.CollapsePanelButtonControl collapsePanelButtonControlIncoming;
    private System.Windows.Forms.Label label4;
    private Ixritra.GX.Controls.PanelControl panelControl1;
    public Ixritra.GX.Controls.ButtonControl btnOK;
    public Ixritra.GX.Controls.ButtonControl btnDifferentCS;
    public Ixritra.GX.Controls.ButtonControl btnLocalCS;
    private System.Windows.Forms.TextBox labelProject;
    private System.Windows.Forms.TextBox labelIncoming;
  }
}
