namespace CustomResourcePackBuilder
{
  using System.ComponentModel;
  using System.Windows.Forms;
  using Ixritra.GX.Controls;
  using Ixritra.GX.Controls.Helpers;

  partial class CustomResourcePackBuilder
  {
    #region IDisposable Support

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomResourcePackBuilder));
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.labelInputFolder = new Ixritra.GX.Controls.LabelControl();
      this.inputResourceFolder = new Ixritra.GX.Controls.FolderEditControl();
      this.labelOutputFile = new Ixritra.GX.Controls.LabelControl();
      this.fileEditOutputFile = new Ixritra.GX.Controls.FileEditControl();
      this.labelResourceVersion = new Ixritra.GX.Controls.LabelControl();
      this.versionMajor = new Ixritra.GX.Controls.EditIntControl();
      this.versionMinor = new Ixritra.GX.Controls.EditIntControl();
      this.versionBuild = new Ixritra.GX.Controls.EditIntControl();
      this.versionPrivate = new Ixritra.GX.Controls.EditIntControl();
      this.labelResourceName = new Ixritra.GX.Controls.LabelControl();
      this.editStringResourceName = new Ixritra.GX.Controls.EditStringControl();
      this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
      this.buttonGenerate = new Ixritra.GX.Controls.ButtonControl();
      this.editStringResourceAuthor = new Ixritra.GX.Controls.EditStringControl();
      this.labelResourceAuthor = new Ixritra.GX.Controls.LabelControl();
      this.editStringResourceDescription = new Ixritra.GX.Controls.EditStringControl();
      this.labelResourceDescription = new Ixritra.GX.Controls.LabelControl();
      this.inputUserFolder = new Ixritra.GX.Controls.FolderEditControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.panelControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // labelInputFolder
      // 
      this.labelInputFolder.BuddyControl = this.inputResourceFolder;
      resources.ApplyResources(this.labelInputFolder, "labelInputFolder");
      this.labelInputFolder.Name = "labelInputFolder";
      // 
      // inputResourceFolder
      // 
      resources.ApplyResources(this.inputResourceFolder, "inputResourceFolder");
      this.inputResourceFolder.ErrorProviderBuddy = null;
      this.inputResourceFolder.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.CoordinateWithNoHScrollBars;
      this.inputResourceFolder.Name = "inputResourceFolder";
      this.inputResourceFolder.Value = "";
      // 
      // labelOutputFile
      // 
      this.labelOutputFile.BuddyControl = this.fileEditOutputFile;
      resources.ApplyResources(this.labelOutputFile, "labelOutputFile");
      this.labelOutputFile.Name = "labelOutputFile";
      // 
      // fileEditOutputFile
      // 
      resources.ApplyResources(this.fileEditOutputFile, "fileEditOutputFile");
      this.fileEditOutputFile.ErrorProviderBuddy = null;
      this.fileEditOutputFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.NO_FILE_CHECKING;
      this.fileEditOutputFile.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
      this.fileEditOutputFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.RES};
      this.fileEditOutputFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.CoordinateWithNoHScrollBars;
      this.fileEditOutputFile.Name = "fileEditOutputFile";
      // 
      // labelResourceVersion
      // 
      this.labelResourceVersion.BuddyControl = this.versionMajor;
      resources.ApplyResources(this.labelResourceVersion, "labelResourceVersion");
      this.labelResourceVersion.Name = "labelResourceVersion";
      // 
      // versionMajor
      // 
      resources.ApplyResources(this.versionMajor, "versionMajor");
      this.versionMajor.DefaultValue = -2147483647;
      this.versionMajor.ErrorProviderBuddy = null;
      this.versionMajor.MaximumLength = 5;
      this.versionMajor.MaximumValue = -2147483647;
      this.versionMajor.MinimumValue = 1;
      this.versionMajor.Name = "versionMajor";
      this.versionMajor.Value = -2147483647;
      // 
      // versionMinor
      // 
      resources.ApplyResources(this.versionMinor, "versionMinor");
      this.versionMinor.DefaultValue = -2147483647;
      this.versionMinor.ErrorProviderBuddy = null;
      this.versionMinor.MaximumLength = 5;
      this.versionMinor.MaximumValue = -2147483647;
      this.versionMinor.MinimumValue = 0;
      this.versionMinor.Name = "versionMinor";
      this.versionMinor.Value = -2147483647;
      // 
      // versionBuild
      // 
      resources.ApplyResources(this.versionBuild, "versionBuild");
      this.versionBuild.DefaultValue = -2147483647;
      this.versionBuild.ErrorProviderBuddy = null;
      this.versionBuild.MaximumLength = 5;
      this.versionBuild.MaximumValue = -2147483647;
      this.versionBuild.MinimumValue = 0;
      this.versionBuild.Name = "versionBuild";
      this.versionBuild.Value = -2147483647;
      // 
      // versionPrivate
      // 
      resources.ApplyResources(this.versionPrivate, "versionPrivate");
      this.versionPrivate.DefaultValue = -2147483647;
      this.versionPrivate.ErrorProviderBuddy = null;
      this.versionPrivate.MaximumLength = 5;
      this.versionPrivate.MaximumValue = -2147483647;
      this.versionPrivate.MinimumValue = 0;
      this.versionPrivate.Name = "versionPrivate";
      this.versionPrivate.Value = -2147483647;
      // 
      // labelResourceName
      // 
      this.labelResourceName.BuddyControl = this.editStringResourceName;
      resources.ApplyResources(this.labelResourceName, "labelResourceName");
      this.labelResourceName.Name = "labelResourceName";
      // 
      // editStringResourceName
      // 
      resources.ApplyResources(this.editStringResourceName, "editStringResourceName");
      this.editStringResourceName.DefaultValue = "";
      this.editStringResourceName.ErrorProviderBuddy = null;
      this.editStringResourceName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.CoordinateWithNoHScrollBars;
      this.editStringResourceName.Name = "editStringResourceName";
      this.editStringResourceName.UsePasswordChars = false;
      // 
      // panelControl1
      // 
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Controls.Add(this.buttonGenerate);
      this.panelControl1.Name = "panelControl1";
      // 
      // buttonGenerate
      // 
      this.buttonGenerate.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.buttonGenerate, "buttonGenerate");
      this.buttonGenerate.Name = "buttonGenerate";
      this.buttonGenerate.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.buttonGenerate.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.buttonGenerate.UseVisualStyleBackColor = true;
      this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
      // 
      // editStringResourceAuthor
      // 
      resources.ApplyResources(this.editStringResourceAuthor, "editStringResourceAuthor");
      this.editStringResourceAuthor.DefaultValue = "";
      this.editStringResourceAuthor.ErrorProviderBuddy = null;
      this.editStringResourceAuthor.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.CoordinateWithNoHScrollBars;
      this.editStringResourceAuthor.Name = "editStringResourceAuthor";
      this.editStringResourceAuthor.UsePasswordChars = false;
      // 
      // labelResourceAuthor
      // 
      this.labelResourceAuthor.BuddyControl = this.editStringResourceAuthor;
      resources.ApplyResources(this.labelResourceAuthor, "labelResourceAuthor");
      this.labelResourceAuthor.Name = "labelResourceAuthor";
      // 
      // editStringResourceDescription
      // 
      resources.ApplyResources(this.editStringResourceDescription, "editStringResourceDescription");
      this.editStringResourceDescription.DefaultValue = "";
      this.editStringResourceDescription.ErrorProviderBuddy = null;
      this.editStringResourceDescription.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.CoordinateWithNoHScrollBars;
      this.editStringResourceDescription.Name = "editStringResourceDescription";
      this.editStringResourceDescription.UsePasswordChars = false;
      // 
      // labelResourceDescription
      // 
      this.labelResourceDescription.BuddyControl = this.editStringResourceDescription;
      resources.ApplyResources(this.labelResourceDescription, "labelResourceDescription");
      this.labelResourceDescription.Name = "labelResourceDescription";
      // 
      // inputUserFolder
      // 
      resources.ApplyResources(this.inputUserFolder, "inputUserFolder");
      this.inputUserFolder.ErrorProviderBuddy = null;
      this.inputUserFolder.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.CoordinateWithNoHScrollBars;
      this.inputUserFolder.Name = "inputUserFolder";
      this.inputUserFolder.Required = false;
      this.inputUserFolder.Value = "";
      // 
      // labelControl1
      // 
      this.labelControl1.BuddyControl = this.inputUserFolder;
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.inputUserFolder);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.fileEditOutputFile);
      this.Controls.Add(this.editStringResourceDescription);
      this.Controls.Add(this.labelResourceDescription);
      this.Controls.Add(this.editStringResourceAuthor);
      this.Controls.Add(this.labelResourceAuthor);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.editStringResourceName);
      this.Controls.Add(this.labelResourceName);
      this.Controls.Add(this.versionPrivate);
      this.Controls.Add(this.versionBuild);
      this.Controls.Add(this.versionMinor);
      this.Controls.Add(this.versionMajor);
      this.Controls.Add(this.labelResourceVersion);
      this.Controls.Add(this.labelOutputFile);
      this.Controls.Add(this.inputResourceFolder);
      this.Controls.Add(this.labelInputFolder);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.ExternalAppMainForm = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "CustomResourcePackBuilder";
      this.ShowInTaskbar = true;
      this.panelControl1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private Ixritra.GX.Controls.LabelControl labelInputFolder;
    private FolderEditControl inputResourceFolder;
    private LabelControl labelOutputFile;
    private LabelControl labelResourceVersion;
    private EditIntControl versionMajor;
    private EditIntControl versionMinor;
    private EditIntControl versionBuild;
    private EditIntControl versionPrivate;
    private LabelControl labelResourceName;
    private EditStringControl editStringResourceName;
    private PanelControl panelControl1;
    private ButtonControl buttonGenerate;
    private EditStringControl editStringResourceAuthor;
    private LabelControl labelResourceAuthor;
    private EditStringControl editStringResourceDescription;
    private LabelControl labelResourceDescription;
    private FileEditControl fileEditOutputFile;
    private FolderEditControl inputUserFolder;
    private LabelControl labelControl1;
  }
}
