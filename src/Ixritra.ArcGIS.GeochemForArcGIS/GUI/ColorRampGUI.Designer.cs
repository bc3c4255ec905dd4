using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using ESRI.ArcGIS.Controls;
namespace Ixritra.Geochemistry.GUI
{
  /// <summary>
  /// A form to select a colour ramp.
  /// </summary>
  public class ColorRampGUI : HelpForm
  {
    private ESRI.ArcGIS.Controls.ISymbologyControl symbologyControl;

    /// <summary>
    /// Initialize a new instance of the <see cref="ColorRampGUI" /> class.
    /// </summary>
    /// <param name="mxDoc">ArcGIS mxDocument.</param>
    public ColorRampGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc)
    {
      InitializeComponent();
      btnOK.Click += new EventHandler(btnOK_Click);
      btnCancel.Click += new EventHandler(btnCancel_Click);
      
      m_mxDoc = mxDoc;
      ESRI.ArcGIS.Display.IStyleGallery styleGallery = m_mxDoc.StyleGallery;

      ESRI.ArcGIS.Display.IStyleGalleryStorage gallery = styleGallery as ESRI.ArcGIS.Display.IStyleGalleryStorage;

      cbFile.Items.Clear();

      string arcStylePath = string.Empty;
      bool foundArcRainbowsPath = false;
      Ixritra.Engine.Core.SWIG.ISys.bFindPath(
        "Ixritra.style", 
        Ixritra.Engine.Core.SWIG.GS_FIND.EXISTS, 
        Ixritra.Engine.Core.SWIG.GS_DIRECTORY.ALL, 
        Ixritra.Engine.Core.SWIG.GS_NAME.DECORATED, 
        ref arcStylePath);

      int count2 = 0;
      int indexToSelect = 0;
      for (count2 = 0; count2 < gallery.FileCount; count2++)
      {
        string styleFile = gallery.get_File(count2);
        if (String.Compare(styleFile, arcStylePath, true) == 0){
          foundArcRainbowsPath = true;
          indexToSelect = count2;
        }
        cbFile.Items.Add(styleFile);
      }
      if (!foundArcRainbowsPath){
        gallery.AddFile(arcStylePath);
        cbFile.Items.Add(arcStylePath);
        indexToSelect = count2;
      }
      cbFile.UpdateDropDownWidth();

      // Without the ActiveX control (Mono creates none) the dialog opens without the ramp list.
      try
      {
      this.symbologyControl = this.axSymbologyControl1.Object as ESRI.ArcGIS.Controls.ISymbologyControl;      
      this.axSymbologyControl1.DisplayStyle = esriSymbologyDisplayStyle.esriDisplayStyleList;
      this.symbologyControl.StyleClass = esriSymbologyStyleClass.esriStyleClassColorRamps;
      }
      catch (System.Windows.Forms.AxHost.InvalidActiveXStateException)
      {
        this.symbologyControl = null;
      }
      cbFile.SelectedIndex = indexToSelect;
      axSymbologyControl1.Show();

    }

    /// <summary>
    /// Gets the selected ColorRamp.
    /// </summary>
    public ESRI.ArcGIS.Display.IColorRamp SelectedColorRamp
    {
      get
      {
        if (this.symbologyControl == null)
          return null;
        ESRI.ArcGIS.Display.IStyleGalleryItem item = this.axSymbologyControl1.GetStyleClass(this.symbologyControl.StyleClass).GetSelectedItem();
        if (item != null)
        {
          if (item.Item is ESRI.ArcGIS.Display.IColorRamp)
          {
            return item.Item as ESRI.ArcGIS.Display.IColorRamp;
          }
          else
            return null;
        }
        else
          return null;
      }
    }

    /// <summary>
    /// Gets the name of the selected ColorRamp.
    /// </summary>
    public string SelectedColorRampName
    {
      get
      {
        if (this.symbologyControl == null)
          return null;
        ESRI.ArcGIS.Display.IStyleGalleryItem item = this.axSymbologyControl1.GetStyleClass(this.symbologyControl.StyleClass).GetSelectedItem();
        if (item != null)
        {
          return item.Name;
        }
        else
          return null;
      }
    }

    /// <summary>
    /// Handles a cancel request.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void btnCancel_Click(object sender, EventArgs e)
    {
      // DialogResult.cancel is returned
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    /// <summary>
    /// Handles OK button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void btnOK_Click(object sender, EventArgs e)
    {
      // If no colorRamp is selected, then the cancel
      // event is called. A message box prompt is not
      // shown as this is not needed.
      if (this.SelectedColorRamp == null)
      {
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      }
      else
      {
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
      }
    }

    /// <summary>
    /// Handles changed style when drop-down selected
    /// changes.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cbFile_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Update the style class style file based on the drop-down file selected
      if (symbologyControl == null)
        return;
      symbologyControl.Clear();
      string stylePath = cbFile.SelectedItem.ToString();
      if (System.IO.File.Exists(stylePath))
      {
        symbologyControl.LoadDesktopStyleFile(stylePath);
        return;
      }
      else
      {
        ESRI.ArcGIS.Display.IStyleGallery styleGallery = m_mxDoc.StyleGallery;
        ESRI.ArcGIS.Display.IStyleGalleryStorage gallery = styleGallery as ESRI.ArcGIS.Display.IStyleGalleryStorage;
        string filename = System.IO.Path.Combine(gallery.DefaultStylePath, stylePath);
        if (System.IO.File.Exists(filename))
        {
            symbologyControl.LoadDesktopStyleFile(filename);
            Dictionary<string,string> files = new Dictionary<string,string>();
            for (int i = 0; i < gallery.FileCount; i++)
            {
                string currentFile = gallery.get_File(i);
                if (!System.IO.File.Exists(currentFile))
                {
                    string newFile = System.IO.Path.Combine(gallery.DefaultStylePath, currentFile);
                    if (!files.ContainsKey(newFile))
                    {
                        files.Add(newFile, null);
                    }
                    else
                    {
                        gallery.RemoveFile(currentFile);
                    }
                }
            }
        }
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources =  new System.ComponentModel.ComponentResourceManager(typeof(ColorRampGUI));
      this.panelControl1 = new PanelControl();
      this.btnCancel  = new ButtonControl();
      this.btnOK  = new ButtonControl();
      this. panel1 = new System.Windows.Forms.Panel();
      this.cbFile = new Ixritra.GX.Controls.BetterComboBox();
      this.axSymbologyControl1 = new ESRI.ArcGIS.Controls.AxSymbologyControl();
      this.panelControl1.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.axSymbologyControl1)).BeginInit();
      this.SuspendLayout();
      // 
      // panelControl1
      // 
      this.panelControl1.Controls.Add(this.btnCancel);
      this.panelControl1.Controls.Add(this.btnOK);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelControl1.Location = new System.Drawing.Point(0, 259);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(272, 47);
      this.panelControl1.TabIndex = 16;
      // 
      // btnCancel 
      // 
      this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(177, 12);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
      this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
      this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOK 
      // 
      this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.btnOK.Location = new System.Drawing.Point(98, 12);
      this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
      this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
      this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
      this.btnOK.Name = "btnOK";
      this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.axSymbologyControl1);
      this.panel1.Controls.Add(this.cbFile);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(3);
      this.panel1.Size = new System.Drawing.Size(272, 259);
      this.panel1.TabIndex = 17;
      // 
      // cbFile
      // 
      this.cbFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.cbFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbFile.FormattingEnabled = true;
      this.cbFile.Location = new System.Drawing.Point(3, 3);
      this.cbFile.Name = "cbFile";
      this.cbFile.Size = new System.Drawing.Size(266, 21);
      this.cbFile.TabIndex = 1;
      this.cbFile.SelectedIndexChanged += new System.EventHandler(this.cbFile_SelectedIndexChanged);
      // 
      // axSymbologyControl1
      // 
      this.axSymbologyControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.axSymbologyControl1.Location = new System.Drawing.Point(0, 26);
      this.axSymbologyControl1.Name = "axSymbologyControl1";
      this.axSymbologyControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSymbologyControl1.OcxState")));
      this.axSymbologyControl1.Size = new System.Drawing.Size(272, 232);
      this.axSymbologyControl1.TabIndex = 2;
      // 
      // ColorRampGUI
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(272, 306);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panelControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.HelpTopicID = "geogxnet.gfa_colorramp";
      this.Name = "ColorRampGUI";
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Text = "Select Colour Ramp";
      this.panelControl1.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.axSymbologyControl1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private IContainer components;
    private PanelControl panelControl1;
    public ButtonControl btnCancel;
    public ButtonControl btnOK;
    private System.Windows.Forms.Panel panel1;
    private BetterComboBox cbFile;
    private ESRI.ArcGIS.Controls.AxSymbologyControl axSymbologyControl1;
    private ESRI.ArcGIS.ArcMapUI.IMxDocument m_mxDoc;
  }
}
