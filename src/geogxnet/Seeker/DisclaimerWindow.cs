/*
 * Modal notice showing the disclaimer for one dataset. A translated heading names the dataset, and
 * an embedded browser loads the given file.
 */
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Seeker
{
  /// <summary>
  /// Blessed form for Data Finder's Disclaimer window.
  /// </summary>
  [Translation("core", "GX/Seeker")]
  public class DisclaimerWindow : TranslateForm
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.WebBrowser disclaimerWebBrowser;
    private System.Windows.Forms.RichTextBox disclaimerLabel;

    public DisclaimerWindow(string dataSetTitle, string disclaimerHtmFile)
    {
      this.InitializeComponent();
      this.TranslateControls();
      // The format string is translated first and then filled with the title.
      this.disclaimerLabel.Text = string.Format(this._("Disclaimer for dataset {0}:"), dataSetTitle);
      this.disclaimerWebBrowser.Navigate(disclaimerHtmFile);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisclaimerWindow));
      this.okButton = new System.Windows.Forms.Button();
      this.disclaimerWebBrowser = new System.Windows.Forms.WebBrowser();
      this.disclaimerLabel = new System.Windows.Forms.RichTextBox();
      this.SuspendLayout();
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.okButton.Name = "okButton";
      this.okButton.UseVisualStyleBackColor = true;
      // 
      // disclaimerWebBrowser
      // 
      resources.ApplyResources(this.disclaimerWebBrowser, "disclaimerWebBrowser");
      this.disclaimerWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
      this.disclaimerWebBrowser.Name = "disclaimerWebBrowser";
      // 
      // disclaimerLabel
      // 
      this.disclaimerLabel.BackColor = System.Drawing.SystemColors.Control;
      this.disclaimerLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.disclaimerLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
      resources.ApplyResources(this.disclaimerLabel, "disclaimerLabel");
      this.disclaimerLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.disclaimerLabel.Name = "disclaimerLabel";
      this.disclaimerLabel.ReadOnly = true;
      this.disclaimerLabel.TabStop = false;
      // 
      // DisclaimerWindow
      // 
      this.AcceptButton = this.okButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.disclaimerLabel);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.disclaimerWebBrowser);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DisclaimerWindow";
      this.ShowIcon = false;
      this.ResumeLayout(false);
    }
  }
}
