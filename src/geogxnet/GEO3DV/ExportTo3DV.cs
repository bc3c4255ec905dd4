/*
 * Exports a map's 3D view to a 3DV file through a small dialog or a scripted run. Run calls
 * InitializeForm, which cancels an interactive run unless the current map is a 3D view. It then
 * shows the dialog, or in a scripted run refreshes the controls from stored settings. After OK,
 * Execute resolves the map and view name, locks the map, builds a view and writes the file. The
 * ini component links OUTPUTFILE to the file box and keeps MAP and 3DVIEW under the EXPORT_TO_3DV
 * group.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GEO3DV
{
  /// <exclude />
  [
  Translation("core", "GX/3DV")
  ]
  public class ExportTo3DV : BaseForm
  {
    private System.ComponentModel.IContainer components;
    private PanelControl m_panelButtons;
    private ButtonControl m_btnOK;
    private ButtonControl m_btnCancel;
    /// <exclude />
    private INI ini;
    private LabelControl m_labelExport;
    private FileEditControl m_fileEditControlOutput;

    /// <exclude />
    public ExportTo3DV()
    {
      InitializeComponent();
    }

    /// <exclude />
    public ExportTo3DV(IntPtr pGeo) : base(pGeo)
    {
      InitializeComponent();
    }

    /// <exclude />
    protected override void Dispose(bool disposing)
    {
      // The ini component is built with components, so disposing components here takes place
      // alongside the form's own disposal.
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    protected override void InitializeForm()
    {
      // This is paired with EndGrowFormDuringTranslation at the end of this method, so the
      // translate and viewer-check steps run between the two calls.
      StartGrowFormDuringTranslation();
      TranslateControls();

      base.InitializeForm();

      // Scripted runs skip the 3D viewer check because they load the map named in the settings.
      if (CSYS.iInteractive() != 0)
      {
        if (CEMAP.iHaveCurrent() != 0)
        {
          CEMAP map = CEMAP.Current();
          if (map.iIs3DView() == 0)
          {
            CSYS.DisplayMessage(Text, @_("This GX only works from within the 3D viewer"));
            CSYS.Cancel();
          }
        }
        else
        {
          CSYS.DisplayMessage(Text, @_("This GX only works from within the 3D viewer"));
          CSYS.Cancel();
        }
      }
      EndGrowFormDuringTranslation();
    }

    /// <exclude />
    [CGXAttribute("")]
    public void Run()
    {
      // Starts as OK because a scripted run shows no dialog and must still reach Execute.
      DialogResult dlgResult = DialogResult.OK;

      try
      {
        InitializeForm();

        if (0 != CSYS.iInteractive())
          dlgResult = ShowDialog();
        else
          ini.RefreshControls();
      }
      catch (ApplicationException apexp)
      {
        // An ApplicationException with an empty message counts as a quiet cancel, so Execute is
        // skipped with no error shown.
        if (apexp.Message.Length > 0)
          CSYS.Abort(apexp.Message);
        else
          dlgResult = DialogResult.Cancel;
      }
      catch (Exception exception)
      {
        CSYS.Abort(CreateGXFailureMessage(exception.Message));
      }

      if (dlgResult == DialogResult.OK)
      {
        try
        {
          Execute();
        }
        catch (Exception exception)
        {
          // An empty message ends the run silently.
          if (exception.Message.Length > 0)
            CSYS.Abort(exception.Message);
        }
      }
    }

    private void Execute()
    {
      string message = String.Empty;

      // Validation runs again here because a scripted run never reaches the OK handler.
      if (!bValidateDialog(ref message, false))
      {
        CSYS.Abort(message);
      }

      CEMAP map = null;
      CMAP locked = null;

      try
      {
        string fileName = ini.GetString("OUTPUTFILE");
        string agfile = String.Empty;

        // map
        string mapFile = String.Empty;

        if (0 != CSYS.iInteractive())
        {
          map = CEMAP.Current();
          // In an interactive run the view name comes from the current map, and the stored MAP and
          // 3DVIEW settings are ignored.
          map.IGet3DViewName(ref agfile);
        }
        else
        {
          mapFile = ini.GetString("MAP");
          agfile = ini.GetString("3DVIEW");
          map = CEMAP.Load(mapFile);
        }

        locked = map.Lock();

        // This overwrites mapFile from the locked map, so interactive runs, which leave it empty,
        // also get a map path to save.
        locked.IGetFileName(ref mapFile);

        // The view is disposed right after the file is written, before the settings are saved and
        // before the finally block unlocks the map.
        using (CMVIEW view = CMVIEW.Create(locked, agfile, 0))
        {
          C3DV.CreateNew(fileName, view);
        }

        // These go to the same EXPORT_TO_3DV group the settings read, so a later scripted run
        // reuses this map and view.
        CSYS.SetString("EXPORT_TO_3DV", "MAP", mapFile);
        CSYS.SetString("EXPORT_TO_3DV", "3DVIEW", agfile);
      }
      finally
      {
        // This runs on failure too, so the map never stays locked after a failed export. The lock
        // check avoids unlocking when Lock itself failed.
        if (map != null && map.iIsLocked() == 1)
          map.UnLock();

        if (locked != null)
          locked.Dispose();
      }

    }


    private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        if (!bValidateDialog())
        {
          // The OK button's DialogResult would close the dialog, so None keeps it open for
          // correction.
          this.DialogResult = DialogResult.None;
          return;
        }

        // Reached only after validation passes, so invalid input is never written to the settings.
        ini.SyncDiskToMatchCurrentControls();
      }
      catch (Exception ex)
      {
        // With an empty message no box appears, but the dialog still stays open.
        if (ex.Message.Length > 0)
        {
          MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        CSYS.iClearErrAP();
        this.DialogResult = DialogResult.None;
      }
    }


    /// <summary>
    /// Only OUTPUTFILE has a buddy control. MAP and 3DVIEW have none, so a scripted run reads them
    /// only from stored settings, and Execute writes them back.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportTo3DV));
      Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
      this.m_fileEditControlOutput = new Ixritra.GX.Controls.FileEditControl();
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.m_labelExport = new Ixritra.GX.Controls.LabelControl();
      this.m_panelButtons.SuspendLayout();
      this.SuspendLayout();

      resources.ApplyResources(this.m_fileEditControlOutput, "m_fileEditControlOutput");
      this.m_fileEditControlOutput.ErrorProviderBuddy = null;
      this.m_fileEditControlOutput.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
      this.m_fileEditControlOutput.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
                        Ixritra.GX.Controls.Helpers.FileFilters.File3DV};
      this.m_fileEditControlOutput.Name = "m_fileEditControlOutput";

      resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
      this.m_panelButtons.Controls.Add(this.m_btnOK);
      this.m_panelButtons.Controls.Add(this.m_btnCancel);
      this.m_panelButtons.Name = "m_panelButtons";

      resources.ApplyResources(this.m_btnOK, "m_btnOK");
      this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);

      resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
      this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnCancel.UseVisualStyleBackColor = true;

      this.ini.ContainerControl = this;
      this.ini.GroupName = "EXPORT_TO_3DV";
      this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
      this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
      stringParameter1.BuddyControl = m_fileEditControlOutput;
      stringParameter1.DefaultValue = "";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "OUTPUTFILE";
      stringParameter2.BuddyControl = null;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "MAP";
      stringParameter3.BuddyControl = null;
      stringParameter3.DefaultValue = "";
      stringParameter3.HelpDescription = "(none)";
      stringParameter3.Name = "3DVIEW";
      this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
                        stringParameter1,
                        stringParameter2,
                        stringParameter3};

      this.m_labelExport.BuddyControl = m_fileEditControlOutput;
      resources.ApplyResources(this.m_labelExport, "m_labelExport");
      this.m_labelExport.Name = "m_labelExport";

      this.AcceptButton = this.m_btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.m_labelExport);
      this.Controls.Add(this.m_fileEditControlOutput);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "geogxnet.IXRITRA_GX_GEO3DV_EXPORTTO3DV";
      this.Name = "ExportTo3DV";
      this.m_panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
