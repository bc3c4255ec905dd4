/*
 * Imports one or more GOCAD TSURF files into the current 3D view, either drawing each file
 * directly or adding them all to a surface file that is then drawn as one layer. Run sets up the
 * form, requires a current 3D view when interactive, then shows the dialog or reloads controls
 * from stored parameters, and calls Execute when the result is OK. The ini component ties most
 * controls to stored values under the group IMPGOCADSURFACE. GEOSURFACE_EXISTING has no bound
 * control, so it is read in InitializeForm and written by hand in btnOK_Click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.UTF8.Interop;

namespace Ixritra.GX.Map
{
  /// <summary>
  /// Import GOCAD Surface
  /// </summary>
  [Translation("core", "GX/Map")]
  public class ImportGOCADSurface : BaseForm
  {
    private IContainer components;
    private FileEditControl m_FEdit;
    private LabelControl labelControl1;
    private ButtonControl btnCancel;
    private ButtonControl btnOk;
    private PanelControl panelControl1;
    private INI ini;
    private LabelControl m_lblSurfaceFile;
    private FileEditControl m_SurfaceFile;
    private CheckBoxControl m_cbSurfaceFile;
    private GroupBoxControl geosurfaceGroupBox;
    private DualChoiceRadioControl geosurfaceRadioButtons;
    private LabelControl importMethodLabel;
    private CheckBoxControl invertZBox;

    /// <summary>
    /// Builds the layout and binds stored parameters: FILE to the multi-file TSURF picker,
    /// SURFACEFILE to the surface file picker, and IMPORT_INTO_GEOSURFACE and INVERT_Z to the two
    /// checkboxes.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportGOCADSurface));
      IntParameter intParameter1 = new IntParameter();
      IntParameter intParameter2 = new IntParameter();
      IntParameter intParameter3 = new IntParameter();
      StringParameter stringParameter1 = new StringParameter();
      StringParameter stringParameter2 = new StringParameter();
      this.m_cbSurfaceFile = new CheckBoxControl();
      this.invertZBox = new CheckBoxControl();
      this.m_FEdit = new FileEditControl();
      this.m_SurfaceFile = new FileEditControl();
      this.labelControl1 = new LabelControl();
      this.btnCancel = new ButtonControl();
      this.btnOk = new ButtonControl();
      this.panelControl1 = new PanelControl();
      this.ini = new INI(this.components);
      this.m_lblSurfaceFile = new LabelControl();
      this.geosurfaceGroupBox = new GroupBoxControl();
      this.importMethodLabel = new LabelControl();
      this.geosurfaceRadioButtons = new DualChoiceRadioControl();
      this.panelControl1.SuspendLayout();
      this.geosurfaceGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_cbSurfaceFile
      // 
      resources.ApplyResources(this.m_cbSurfaceFile, "m_cbSurfaceFile");
      this.m_cbSurfaceFile.ErrorProviderBuddy = null;
      this.m_cbSurfaceFile.Name = "m_cbSurfaceFile";
      this.m_cbSurfaceFile.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.m_cbSurfaceFile.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.m_cbSurfaceFile.CheckedChanged += new System.EventHandler(this.m_cbCreateSurfaceFile_CheckedChanged);
      // 
      // invertZBox
      // 
      resources.ApplyResources(this.invertZBox, "invertZBox");
      this.invertZBox.ErrorProviderBuddy = null;
      this.invertZBox.Name = "invertZBox";
      this.invertZBox.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.invertZBox.RealMinimumSize = new System.Drawing.Size(0, 0);
      // 
      // m_FEdit
      // 
      resources.ApplyResources(this.m_FEdit, "m_FEdit");
      this.m_FEdit.ErrorProviderBuddy = null;
      this.m_FEdit.Filters = new FileFilters[] { FileFilters.GOCAD_TSURF };
      this.m_FEdit.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
      this.m_FEdit.MultipleFiles = true;
      this.m_FEdit.Name = "m_FEdit";
      this.m_FEdit.FileTextChanged += new System.EventHandler(this.m_FEdit_FileTextChanged);
      // 
      // m_SurfaceFile
      // 
      resources.ApplyResources(this.m_SurfaceFile, "m_SurfaceFile");
      this.m_SurfaceFile.DisplayOverwritePromptgDuringValidation = DisplayOverwritePromptDuringValidationEnum.No;
      this.m_SurfaceFile.ErrorProviderBuddy = null;
      this.m_SurfaceFile.FileOpenSave = FileOpenSaveEnum.Save;
      this.m_SurfaceFile.Filters = new FileFilters[] { FileFilters.GeoSurface };
      this.m_SurfaceFile.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
      this.m_SurfaceFile.Name = "m_SurfaceFile";
      this.m_SurfaceFile.Required = false;
      // 
      // labelControl1
      // 
      this.labelControl1.BuddyControl = this.m_FEdit;
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.btnCancel.CausesValidation = false;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      resources.ApplyResources(this.btnOk, "btnOk");
      this.btnOk.BackColor = System.Drawing.SystemColors.Control;
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Name = "btnOk";
      this.btnOk.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.btnOk.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // panelControl1
      // 
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Controls.Add(this.btnOk);
      this.panelControl1.Controls.Add(this.btnCancel);
      this.panelControl1.Name = "panelControl1";
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "IMPGOCADSURFACE";
      this.ini.GSColorParameters = new GSColorParameter[0];
      intParameter1.BuddyControl = this.m_cbSurfaceFile;
      intParameter1.DefaultValue = 0;
      intParameter1.HelpDescription = "(none)";
      intParameter1.Name = "IMPORT_INTO_GEOSURFACE";
      intParameter2.BuddyControl = null;
      intParameter2.DefaultValue = 0;
      intParameter2.HelpDescription = "(none)";
      intParameter2.Name = "GEOSURFACE_EXISTING";
      intParameter3.BuddyControl = this.invertZBox;
      intParameter3.DefaultValue = 0;
      intParameter3.HelpDescription = "(none)";
      intParameter3.Name = "INVERT_Z";
      this.ini.IntParameters = new IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
      this.ini.RealParameters = new RealParameter[0];
      stringParameter1.BuddyControl = this.m_FEdit;
      stringParameter1.DefaultValue = "";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "FILE";
      stringParameter2.BuddyControl = this.m_SurfaceFile;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "SURFACEFILE";
      this.ini.StringParameters = new StringParameter[] {
        stringParameter1,
        stringParameter2};
      // 
      // m_lblSurfaceFile
      // 
      this.m_lblSurfaceFile.BuddyControl = this.m_SurfaceFile;
      resources.ApplyResources(this.m_lblSurfaceFile, "m_lblSurfaceFile");
      this.m_lblSurfaceFile.Name = "m_lblSurfaceFile";
      // 
      // geosurfaceGroupBox
      // 
      this.geosurfaceGroupBox.Controls.Add(this.invertZBox);
      this.geosurfaceGroupBox.Controls.Add(this.importMethodLabel);
      this.geosurfaceGroupBox.Controls.Add(this.geosurfaceRadioButtons);
      this.geosurfaceGroupBox.Controls.Add(this.m_lblSurfaceFile);
      this.geosurfaceGroupBox.Controls.Add(this.m_SurfaceFile);
      resources.ApplyResources(this.geosurfaceGroupBox, "geosurfaceGroupBox");
      this.geosurfaceGroupBox.Name = "geosurfaceGroupBox";
      this.geosurfaceGroupBox.TabStop = false;
      // 
      // importMethodLabel
      // 
      this.importMethodLabel.BuddyControl = this.geosurfaceRadioButtons;
      resources.ApplyResources(this.importMethodLabel, "importMethodLabel");
      this.importMethodLabel.Name = "importMethodLabel";
      // 
      // geosurfaceRadioButtons
      // 
      resources.ApplyResources(this.geosurfaceRadioButtons, "geosurfaceRadioButtons");
      this.geosurfaceRadioButtons.EqualColumnWidths = false;
      this.geosurfaceRadioButtons.ErrorProviderBuddy = null;
      this.geosurfaceRadioButtons.Name = "geosurfaceRadioButtons";
      this.geosurfaceRadioButtons.ReadOnly = false;
      this.geosurfaceRadioButtons.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.geosurfaceRadioButtons.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.geosurfaceRadioButtons.CheckedChanged += new System.EventHandler(this.geosurfaceRadioButtons_CheckedChanged);
      // 
      // ImportGOCADSurface
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_cbSurfaceFile);
      this.Controls.Add(this.geosurfaceGroupBox);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.m_FEdit);
      this.HelpTopicID = "geogxnet.Ixritra_GX_Map_ImportGOCADSurface";
      this.Name = "ImportGOCADSurface";
      this.panelControl1.ResumeLayout(false);
      this.geosurfaceGroupBox.ResumeLayout(false);
      this.geosurfaceGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Designer constructor
    /// </summary>
    public ImportGOCADSurface() : base()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// GX constructor
    /// </summary>
    public ImportGOCADSurface(IntPtr pGeo) : base(pGeo)
    {
      // Same setup as the designer constructor, with the GX handle passed to the base form.
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      // Only an explicit Dispose releases the components container, which owns the ini component.
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    protected override void InitializeForm()
    {
      StartGrowFormDuringTranslation();
      TranslateControls();
      base.InitializeForm();

      // The radio choice is restored from GEOSURFACE_EXISTING by hand; any stored value other than
      // 1 selects choice 0, the create-new mode.
      geosurfaceRadioButtons.SetCurrentValue(ini.GetInt("GEOSURFACE_EXISTING") == 1 ? 1 : 0);
      m_cbSurfaceFile.Checked = (ini.GetInt("IMPORT_INTO_GEOSURFACE") == 1);
      // Runs after both values are set, so the group's enabled state and open/save mode match what
      // was restored.
      RefreshGeosurfaceControls();
      EndGrowFormDuringTranslation();
    }

    /// <summary>
    /// GX entry point called when the GX is run.
    /// </summary>
    [CGX()]
    public void Run()
    {
      // Starts as OK so that a non-interactive run, which never shows the dialog, goes on to
      // Execute.
      DialogResult DialogResult = DialogResult.OK;

      try
      {
        InitializeForm();

        // An interactive run needs a current map whose current view is 3D; otherwise it shows a
        // message and returns without importing.
        if (CSYS.iInteractive() != 0)
        {
          if (CEMAP.iHaveCurrent() != 0)
          {
            var mapServer = CEMAP.Current();
            if (mapServer.iIs3DView() == 0)
            {
              CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
              return;
            }
          }
          else
          {
            CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
            return;
          }

          DialogResult = ShowDialog();
        }
        // non-interactive state
        else
          ini.RefreshControls();

      }
      catch(Exception e)
      {
        CSYS.Abort(String.Format(_("Failed to initialize the \"Import GOCAD Surface\" GX ({0})"), e.Message));
      }

      if (DialogResult == DialogResult.OK)
      {
        try
        {
          Execute();
        }
        catch (Exception e)
        {
          CSYS.Abort(String.Format(_("Error executing the the \"Import GOCAD Surface\" GX ({0})"), e.Message));
        }
      }
    }

    private void Execute()
    {
      string ErrorMsg = string.Empty;

      // Validation is repeated here because non-interactive runs never pass through btnOK_Click.
      if (!bValidateDialog(ref ErrorMsg, false))
      {
        CSYS.Abort(ErrorMsg);
      }

      string ActiveView = string.Empty;
      CEMAP MapServer = null;
      CMAP MapFile = null;
      CMVIEW _3DView = null;
      CIPJ MapIpj = null;
      CIPJ ImportIpj = null; 
      Ixritra.Core.IGeoSurface gsurf = null;
      
      try
      {
        MapServer = CEMAP.Current();
        MapFile = MapServer.Lock();

        // An interactive run stores the active 3D view name under VIEW so later runs can reuse it.
        // A non-interactive run reads it back and falls back to the current 3D view when it is
        // empty.
        if (CSYS.iInteractive() != 0)
        {
          MapServer.IGet3DViewName(ref ActiveView);
          CSYS.SetString("IMPGOCADSURFACE", "VIEW", ActiveView);
        }
        else
        {
          CSYS.GtString("IMPGOCADSURFACE", "VIEW", ref ActiveView);
          if (ActiveView.Length == 0)
            MapServer.IGet3DViewName(ref ActiveView);
        }

        _3DView = CMVIEW.Create(MapFile, ActiveView, 2);
        MapIpj = CIPJ.Create();
        _3DView.GetIPJ(MapIpj);

        // make sure we are dealing with a 3d view
        if (_3DView.iIsView3D() == 0)
          CSYS.Abort(String.Format(_("Importing to 3D View '{0}' but it is not a 3D view"), ActiveView));

        // Get ipj from import file
        string[] OldPaths = m_FEdit.strFilePath().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        // Only the first selected file decides the import coordinate system.
        ImportIpj = Ixritra.GX.CoordSysWizard.CoordSysWizardMain.GetIPJForImportOfFormatsWithoutCS("IMPGOCADSURFACE", _("Gocad Surface"), OldPaths[0]);

        if ((ImportIpj != null) && ImportIpj.iSourceType() != 4)
        {
          // If no ipj set
          if (MapIpj.iSourceType() == 4)
          {
            // set Import ipj to the view ipj
            _3DView.SetIPJ(ImportIpj);
          }
          else
          {
            // Set import ipj to view's working ipj
            _3DView.SetWorkingIPJ(ImportIpj);
          }
        }

        CSYS.Progress(1);
        CSYS.ProgName(_("Importing GOCAD TSURF file(s)"), 1);

        string surfaceFile = m_SurfaceFile.strFilePath();

        if (m_cbSurfaceFile.Checked)
        {
          // Choice 1 opens the existing surface file for read/write; any other choice creates a
          // new file at that path.
          gsurf = geosurfaceRadioButtons.CurrentValue() == 1 ? Ixritra.Core.GeoSurface.OpenReadWrite(surfaceFile) : Ixritra.Core.GeoSurface.CreateNew(surfaceFile);
          if (ImportIpj != null)
          {
            // for open case don't sync the coord system from the surface to the import if a coord system
            // is specified as a parameter (e.g. view, file or accepted default)
            if (geosurfaceRadioButtons.CurrentValue() != 1)
            {
              var cs = CreateCoordinateSystemFromCIPJ(CGXNETCore.GetGeoGXHandle(), ImportIpj.Handle);
              try
              {
                gsurf.SetCoordinateSystem(cs);
              }
              finally
              {
                // The wrapper is released whether or not setting the coordinate system throws.
                cs?.Dispose();
              }
            }
          }
        }

        // Only the first entry carries a folder, and later entries are joined to it. For example,
        // "C:\d\a.ts|b.ts" gives "C:\d\a.ts" and "C:\d\b.ts".
        string path = System.IO.Path.GetDirectoryName(OldPaths[0]);
        for (int i = 0; i < OldPaths.Length; ++i)
        {
          string file = OldPaths[i].Trim();
          if (i > 0)
            file = System.IO.Path.Combine(path, file);

          // The invert-Z option only reaches the surface-file path; a direct import into the view
          // always passes 0.
          if (gsurf != null)
            gsurf.AddGOCAD(file, invertZBox.Checked);
          else
            CMVU.ImportGOCADSurface(_3DView, file, 0);
        }

        if (gsurf != null)
        {
          // The layer name comes from the surface file name. For example,
          // "C:\out\basin.ixritra_surface" gives layer "SURF_basin".
          string layerName = string.Format(_n("SURF_{0}"), System.IO.Path.GetFileNameWithoutExtension(surfaceFile));
          _3DView.DrawSurface3DFromFile(layerName, surfaceFile);
        }
      }
      finally
      {
        // The view is disposed before the map is unlocked, and unlocking only happens while the
        // lock is still held. The view is then reactivated for interactive runs.
        CSYS.Progress(0);
        _3DView?.Dispose();
        if (MapServer != null && MapServer.iIsLocked() == 1)
          MapServer.UnLock();
        MapFile?.Dispose();

        if (CSYS.iInteractive() == 1)
          MapServer.ActivateView(ActiveView);
        MapIpj?.Dispose();
        ImportIpj?.Dispose();

        gsurf?.Dispose();
      }
    }

    /// <summary>
    /// Handles the OK button click, validates and saves the
    /// INI file and the hidden GEOSURFACE_EXISTING parameter.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      // A failed check sets DialogResult to None, which keeps the dialog open instead of closing
      // with OK.
      try
      {
        if (!bValidateDialog())
          DialogResult = DialogResult.None;
        else
        {
          if (m_cbSurfaceFile.Checked)
          {
            string surfaceFile = m_SurfaceFile.CurrentValue();
            // Opening an existing surface requires the file to exist. Creating a new one asks
            // before overwriting, and answering anything but Yes keeps the dialog open.
            if (geosurfaceRadioButtons.CurrentValue() == 1)
            {
              if (!System.IO.File.Exists(surfaceFile))
              {
                MessageBox.Show(string.Format(_("File {0} does not exist."), surfaceFile), _("File does not exist"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
              }
            }
            else if (System.IO.File.Exists(surfaceFile) && (DialogResult.Yes != MessageBox.Show(string.Format(_("File {0} already exists. Overwrite?"), surfaceFile), _("File exists"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
            {
              DialogResult = DialogResult.None;
              return;
            }
          }

          // Written by hand because no control is bound to this parameter. InitializeForm and
          // AutoPopulateGeosurfaceFile read it back.
          CSYS.SetInt("IMPGOCADSURFACE", "GEOSURFACE_EXISTING", geosurfaceRadioButtons.CurrentValue() == 1 ? 1 : 0);
          ini.SyncDiskToMatchCurrentControls();
        }


      }
      catch (System.Exception xx)
      {
        if (xx.Message.Length > 0)
          MessageBox.Show(xx.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        // After the message, the pending error state is cleared and the dialog stays open.
        CSYS.iClearErrAP();
        DialogResult = DialogResult.None;
      }
    }

    private void AutoPopulateGeosurfaceFile()
    {
      // A name is suggested only in create-new mode with no stored existing choice, so an existing
      // surface path chosen by the user is left alone.
      if (geosurfaceRadioButtons.CurrentValue() != 1 && CSYS.iGetInt("IMPGOCADSURFACE", "GEOSURFACE_EXISTING") != 1)
      {
        string[] paths = m_FEdit.strFilePath().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

        if (paths.Length > 0)
        {
          var path = paths[0].Trim();

          string fileWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(path);
          // Only the bare name is used, so the suggested surface file has no folder. For example,
          // "C:\data\horizon.ts" gives "horizon.ixritra_surface".
          fileWithoutExtension = System.IO.Path.ChangeExtension(fileWithoutExtension, "ixritra_surface");
          m_SurfaceFile.SetFilePath(fileWithoutExtension);
        }
      }
    }

    private void RefreshGeosurfaceControls()
    {
      // Unchecking the import box disables the whole group and makes the surface file optional.
      geosurfaceGroupBox.Enabled = m_cbSurfaceFile.Checked;
      m_SurfaceFile.Required = m_cbSurfaceFile.Checked;
      // Choice 1 turns the picker into an open dialog for an existing file; otherwise it is a save
      // dialog.
      m_SurfaceFile.FileOpenSave = geosurfaceRadioButtons.CurrentValue() == 1 ? FileOpenSaveEnum.Open : FileOpenSaveEnum.Save;
    }

    private void m_cbCreateSurfaceFile_CheckedChanged(object sender, EventArgs e)
    {
      RefreshGeosurfaceControls();
    }
    private void geosurfaceRadioButtons_CheckedChanged(object sender, EventArgs e)
    {
      RefreshGeosurfaceControls();
    }

    private void m_FEdit_FileTextChanged(object sender, EventArgs e)
    {
      AutoPopulateGeosurfaceFile();
    }

    private static Ixritra.Core.ICoordinateSystem CreateCoordinateSystemFromCIPJ(IntPtr geogxHandle, int ipjHandle)
    {
      // Turns the IPJ handle into its native pointer and wraps it as a coordinate system, which
      // the caller disposes.
      var p = GeoEngine.Core.GXNet.InternalUtils.pGetInternalGXXPointer(geogxHandle, ipjHandle);
      return Ixritra.Core.CoordinateSystem.Create(p, false);
    }
  }
}
