using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using System.IO;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Project
{
  /// <summary> User Control for a FilePathDropDown </summary>
  public class FilePathDropDown : UserControl
  {
    private IContainer components;
    private FileEditControl fileEditor;
    private ListBoxControl fileList;

    /// <summary> Constructor </summary>
    public FilePathDropDown()
    {
      InitializeComponent();
    }

    /// <summary> Initial file path </summary>
    public string InitialPath { get; set; }

    /// <summary> Current file path value </summary>
    public string CurrentValue { get; set; }

    /// <summary> Set the Double Click Event Handler </summary>
    public EventHandler DoubleClickAction
    {
      // Each assignment adds another handler; none is ever removed.
      set { this.fileList.DoubleClick += value; }
    }

    /// <summary>
    /// Update CurrentValue from the selected list item
    /// </summary>
    private void fileList_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.fileList.SelectedIndex != -1)
      {
        var absoluteFilename = string.Empty;
        CSYS.IRelativeFileName((string)fileList.SelectedItem, ref absoluteFilename);
        CurrentValue = absoluteFilename;
      }
    }

    /// <summary> Update CurrentValue when user browsed to a new file </summary>
    private void fileEditor_Browsed(object sender, EventArgs e)
    {
      CurrentValue = this.fileEditor.CurrentValue();
    }

    /// <summary> Load file list </summary>
    private void FilePathDropDown_Load(object sender, EventArgs e)
    {
      // Set before the try so CurrentValue keeps InitialPath even if listing fails and the list
      // stays empty.
      this.CurrentValue = this.InitialPath;

      try
      {
        // set current value as edit text
        this.fileEditor.SetCurrentValue(this.InitialPath);

        var absoluteFilename = string.Empty;
        CSYS.IAbsoluteFileName(this.InitialPath, ref absoluteFilename);
        var extension = string.IsNullOrEmpty(absoluteFilename) ? string.Empty : Path.GetExtension(absoluteFilename);
        // "C:\data\a.grd" gives the pattern "*.grd"; a path with no extension lists every file
        // with "*.*".
        extension = string.IsNullOrEmpty(extension) ? "*.*" : "*" + extension;

        var folder = string.Empty;
        if (!string.IsNullOrEmpty(absoluteFilename))
        {
          folder = Path.GetDirectoryName(absoluteFilename);
        }
        // Folder is still empty when InitialPath is empty or has no directory part, so the folder
        // of "." is listed instead.
        if (string.IsNullOrEmpty(folder))
        {
          CSYS.IAbsoluteFileName(".", ref folder);
        }

        // load file names from folder
        var listedFiles = Directory.GetFiles(folder, extension, SearchOption.TopDirectoryOnly);
        // Sorting comes before the 400 cap, so the entries kept are the first ones in
        // case-insensitive order, not whatever order the file system returns.
        Array.Sort(listedFiles, (a, b) => string.Compare(a, b, StringComparison.OrdinalIgnoreCase));

        // Only the first 400 sorted files are listed; the rest are silently left out.
        for (var i = 0; i < listedFiles.Length && i < 400; i++) // max of 400 allowed
        {
          this.fileList.Items.Add(listedFiles[i]);
        }
      }
      catch
      {
        // Issues with dealing with paths
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      fileEditor = new FileEditControl();
      fileList = new ListBoxControl();
      SuspendLayout();
      // 
      // fileEditor
      // 
      fileEditor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      fileEditor.BrowseListItems = null;
      fileEditor.BrowseQuery = "Select File(s)";
      fileEditor.Dock = DockStyle.Bottom;
      fileEditor.ErrorProviderBuddy = null;
      fileEditor.Filters = new Controls.Helpers.FileFilters[1];
      fileEditor.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      fileEditor.INIComponent = null;
      fileEditor.Location = new System.Drawing.Point(0, 82);
      fileEditor.Name = "fileEditor";
      fileEditor.RequiredFileExtension = "";
      fileEditor.Size = new System.Drawing.Size(196, 21);
      fileEditor.TabIndex = 0;
      fileEditor.Browsed += fileEditor_Browsed;
      // 
      // fileList
      // 
      fileList.Dock = DockStyle.Fill;
      fileList.FormattingEnabled = true;
      fileList.IntegralHeight = false;
      fileList.Location = new System.Drawing.Point(0, 0);
      fileList.Name = "fileList";
      fileList.ScrollAlwaysVisible = true;
      fileList.Size = new System.Drawing.Size(196, 82);
      fileList.TabIndex = 1;
      fileList.SelectedIndexChanged += fileList_SelectedIndexChanged;
      // 
      // FilePathDropDown
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(fileList);
      Controls.Add(fileEditor);
      Name = "FilePathDropDown";
      Size = new System.Drawing.Size(196, 103);
      Load += FilePathDropDown_Load;
      ResumeLayout(false);

    }

    #endregion
  }
}
