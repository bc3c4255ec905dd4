using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.GX.DrillHole
{
    partial class ChoosePlannedDrillHole
    {
        private void InitializeComponent()
        {
            this.okButton = new Ixritra.GX.Controls.ButtonControl();
            this.cancelButton = new Ixritra.GX.Controls.ButtonControl();
            this.holesBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.BackColor = SystemColors.Control;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.okButton.ImeMode = ImeMode.NoControl;
            this.okButton.Location = new System.Drawing.Point(119, 316);
            this.okButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.okButton.MaximumSize = new System.Drawing.Size(1000, 23);
            this.okButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.okButton.Name = "okButton";
            this.okButton.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.okButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelButton.BackColor = SystemColors.Control;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.ImeMode = ImeMode.NoControl;
            this.cancelButton.Location = new System.Drawing.Point(198, 316);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.cancelButton.MaximumSize = new System.Drawing.Size(1000, 23);
            this.cancelButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.cancelButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // holesBox
            // 
            this.holesBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.holesBox.FormattingEnabled = true;
            this.holesBox.Location = new System.Drawing.Point(12, 12);
            this.holesBox.Name = "holesBox";
            this.holesBox.Size = new System.Drawing.Size(260, 290);
            this.holesBox.TabIndex = 3;
            this.holesBox.SelectedIndexChanged += new System.EventHandler(this.holesBox_SelectedIndexChanged);
            // 
            // ChoosePlannedDrillHole
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 353);
            this.Controls.Add(this.holesBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChoosePlannedDrillHole";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Planned Drillhole";
            this.ResumeLayout(false);
        }
    }
}
