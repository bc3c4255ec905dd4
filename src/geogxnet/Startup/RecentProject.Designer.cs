using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.GX.Startup
{
  partial class RecentProject
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.linkLabel = new System.Windows.Forms.LinkLabel();
      this.pathLabel = new Ixritra.GX.Controls.LabelControl();
      this.pathToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.logo = new PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
      this.SuspendLayout();
      // 
      // linkLabel
      // 
      this.linkLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      this.linkLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(24, 80, 117);
      this.linkLabel.AutoEllipsis = true;
      this.linkLabel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linkLabel.LinkColor = System.Drawing.Color.FromArgb(0, 136, 204);
      this.linkLabel.Location = new System.Drawing.Point(24, 0);
      this.linkLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.linkLabel.Name = "linkLabel";
      this.linkLabel.Size = new System.Drawing.Size(430, 18);
      this.linkLabel.TabIndex = 0;
      this.linkLabel.TabStop = true;
      this.linkLabel.Text = "Temporary Text";
      // 
      // pathLabel
      // 
      this.pathLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      this.pathLabel.AutoEllipsis = true;
      this.pathLabel.AutoSize = false;
      this.pathLabel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.pathLabel.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
      this.pathLabel.Location = new System.Drawing.Point(24, 19);
      this.pathLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.pathLabel.Name = "pathLabel";
      this.pathLabel.Size = new System.Drawing.Size(430, 16);
      this.pathLabel.TabIndex = 2;
      this.pathLabel.Text = "Temporary Text";
      // 
      // logo
      // 
      this.logo.Image = global::Ixritra.GX.Properties.Resources.Ixritra_project_24x24_open;
      this.logo.InitialImage = global::Ixritra.GX.Properties.Resources.Ixritra_project_24x24_open;
      this.logo.Location = new System.Drawing.Point(3, 3);
      this.logo.Name = "logo";
      this.logo.Size = new System.Drawing.Size(18, 18);
      this.logo.SizeMode = PictureBoxSizeMode.StretchImage;
      this.logo.TabIndex = 4;
      this.logo.TabStop = false;
      // 
      // RecentProject
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.logo);
      this.Controls.Add(this.pathLabel);
      this.Controls.Add(this.linkLabel);
      this.Cursor = System.Windows.Forms.Cursors.Hand;
      this.Name = "RecentProject";
      this.Size = new System.Drawing.Size(467, 38);
      ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private LinkLabel linkLabel;
    private Ixritra.GX.Controls.LabelControl pathLabel;
    private PictureBox logo;
    private ToolTip pathToolTip;


  }
}
