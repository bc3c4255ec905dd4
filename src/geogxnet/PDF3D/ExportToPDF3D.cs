/*
 * A dialog that exports the current 3D view of a map to a PDF file. The PDF is either a new file
 * or a copy of an existing PDF with the view placed at a chosen page. Run first brings the
 * settings up to date: interactively it calls InitializeForm and shows the dialog, and otherwise
 * it only calls ini.RefreshControls. It then calls Execute, which reads its inputs from the
 * "PDF3D" settings group through CSYS, locks the map, builds a view object and renders into the
 * PDF. The dialog handlers and Execute share those settings keys as their common state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Microsoft.Win32;

using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.PDF3D
{
  /// <summary>
  /// Export to PDF3D.
  /// </summary>
  /// <remarks>
  /// Exports a 3D view to a PDF3D file
  /// </remarks>
  [Translation("core", "GX/PDF")]
  public class ExportToPDF3D : Ixritra.GX.Controls.BaseForm
  {
    /// <summary>
    /// Maps trackbar positions to resolution values. InitTrackbar fills it so that position 0 is 8,
    /// position 3 is 64 and position 6 is 512.
    /// </summary>
    private System.Collections.ArrayList alTrackBar;
    /// <summary>
    /// The resolution last picked on the trackbar, which the OK handler writes to RESOLUTION. It
    /// starts at 8 and changes only in the Scroll handler. Run later overwrites RESOLUTION from the
    /// trackbar position once the dialog closes.
    /// </summary>
    private int m_iResolution;

    private System.ComponentModel.IContainer components = null;
    private Ixritra.GX.Controls.PanelControl panelAdvanced;
    private Ixritra.GX.Controls.AdvancedButtonControl m_btnAdvance;
    private Ixritra.GX.Controls.ButtonControl m_btnCancel;
    private Ixritra.GX.Controls.CheckBoxControl m_bOpenPDF;
    private Ixritra.GX.Controls.LabelControl lResolution;
    private Ixritra.GX.Controls.LabelControl lLowRes;
    private Ixritra.GX.Controls.LabelControl lHighRes;
    private Ixritra.GX.Controls.TrackBar tbResolution;
    private Ixritra.GX.Controls.ButtonControl m_btnOK;
    private Ixritra.GX.Controls.LabelControl lSourceFile;
    private Ixritra.GX.Controls.FileEditControl m_sSourceFile;
    private Ixritra.GX.Controls.FileEditControl m_sNewPDFFile;
    private Ixritra.GX.Controls.LabelControl lNewPDFFile;
    private Ixritra.GX.Controls.FileEditControl m_sFileName;
    private Ixritra.GX.Controls.LabelControl lOutputFile;
    private System.Windows.Forms.RadioButton m_bExistingFile;
    private System.Windows.Forms.RadioButton m_bNewFile;
    private Ixritra.GX.Controls.LabelControl lPageNumber;
    private Ixritra.GX.Controls.GroupBoxControl groupBox1;
    /// <summary>
    /// Binds the OPENPDF, NOCLIPPING, SOURCEFILE, NEWFILENAME and FILENAME keys of the PDF3D group
    /// to dialog controls (see InitializeComponent).
    /// </summary>
    private Ixritra.GX.Controls.INI ini;
    private Ixritra.GX.Controls.NumericUpDownControl m_PageNumberValue;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    private Ixritra.GX.Controls.DualChoiceRadioControl chNoClipping;

    public ExportToPDF3D()
    {
      InitializeComponent();
    }

    public ExportToPDF3D(IntPtr pGeo)
      : base(pGeo)
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Initialize the selected value for Page or New page export.
    /// </summary>
    protected void InitializeValues()
    {
      // An EXPORTSINGLEPAGE value of 1 selects new-file mode and any other value selects
      // existing-file mode. The two Set calls also write the value back.
      int iPageType = CSYS.iGetInt("PDF3D", "EXPORTSINGLEPAGE");
      if (iPageType == 1)
      {
        m_bNewFile.Checked = true;
        SetNewControls(true);
        SetExistingControls(false);
      }
      else
      {
        m_bExistingFile.Checked = true;
        SetNewControls(false);
        SetExistingControls(true);
      }
    }

    /// <summary>
    /// Enable and disable controls for the new PDF option
    /// </summary>
    /// <param name="bEnable">The new value for enabling the new controls.</param>
    protected void SetNewControls(bool bEnable)
    {
      // Only the enabling call writes EXPORTSINGLEPAGE. Disabling one mode therefore never
      // overwrites the value just written by enabling the other.
      m_sFileName.Enabled = bEnable;
      m_sFileName.Required = bEnable;
      if (bEnable)
        CSYS.SetInt("PDF3D", "EXPORTSINGLEPAGE", 1);
    }

    /// <summary>
    /// Enable and disable controls for the existing PDF option.
    /// </summary>
    /// <param name="bEnable">The new value for enabling the existing controls.</param>
    protected void SetExistingControls(bool bEnable)
    {
      m_sSourceFile.Required = bEnable;
      m_sNewPDFFile.Required = bEnable;
      m_sSourceFile.Enabled = bEnable;
      m_sNewPDFFile.Enabled = bEnable;
      m_PageNumberValue.Enabled = bEnable;
      if (bEnable)
        CSYS.SetInt("PDF3D", "EXPORTSINGLEPAGE", 0);
    }

    protected override void InitializeForm()
    {
      StartGrowFormDuringTranslation();
      TranslateControls();

      CEMAP geoViewControl = null;
      String sViewName = "";
      string sDefaultFileName;
      string sPrefix = "";
      String sFileName = "";
      String sDir = "";
      
      base.InitializeForm();

      m_bOpenPDF.Text = _("Open PDF file");

      InitTrackbar();

      // Interactive runs need a current map whose view is 3D, or they show a message and cancel.
      // Batch runs take the current map without checking it.
      if (CSYS.iInteractive() != 0)
      {
        if (CEMAP.iHaveCurrent() != 0)
        {
          geoViewControl = CEMAP.Current();
          if (geoViewControl.iIs3DView() == 0)
          {
            CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
            CSYS.Cancel();
          }
        }
        else
        {
          CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
          CSYS.Cancel();
        }
      }
      else
        geoViewControl = CEMAP.Current();

      // Builds the default output name. Normally it is the file-name part of the map name plus
      // ".pdf" in the directory from IGetDirectory(0). When bIsArcGIS is true it is the first
      // unused name in the sequence 3D.pdf, 3D_2.pdf, 3D_3.pdf and so on. For example, if 3D.pdf
      // exists then n becomes 2 and the name is 3D_2.pdf.
      bool is_arcgis = GXUtilities.bIsArcGIS();
      geoViewControl.IGetName(ref sFileName);
      CSTR.IFileNamePart(sFileName, ref sPrefix, 0);
      CSYS.IGetDirectory(0, ref sDir);
      geoViewControl.IGet3DViewName(ref sViewName);
      CSYS.SetString("PDF3D", "3DVIEW", sViewName);

      // Seeds the missing settings so that later reads get defined defaults.
      if (CSYS.iExistInt("PDF3D", "EXPORTSINGLEPAGE") == 0)
        CSYS.SetInt("PDF3D", "EXPORTSINGLEPAGE", 1);

      if (CSYS.iExistInt("PDF3D", "NOCLIPPING") == 0)
        CSYS.SetInt("PDF3D", "NOCLIPPING", 0);

      if (!is_arcgis)
        sDefaultFileName = Path.Combine(sDir, string.Format("{0}.pdf", sPrefix));
      else
      {
        int n = 1;
        sDefaultFileName = "3D.pdf";
        while (File.Exists(sDefaultFileName))
        {
          n++;
          sDefaultFileName = string.Format("3D_{0}.pdf", n);
        }
        sDefaultFileName = Path.Combine(sDir, sDefaultFileName);
      }
      m_sFileName.SetCurrentValue(sDefaultFileName);

      // A stored resolution of zero or less falls back to 8. A value not in the list maps to
      // position 0, and the next line writes the snapped value back. For example, a stored 100
      // gives position 0 and RESOLUTION "8".
      int iResolution = CSYS.iGetInt("PDF3D", "RESOLUTION");
      if (iResolution <= 0)
        iResolution = 8;

      tbResolution.Value = GetTrackbarValue(iResolution);
      CSYS.SetString("PDF3D", "RESOLUTION", alTrackBar[tbResolution.Value].ToString());

      // Called after EXPORTSINGLEPAGE is known to exist, so a mode is always chosen.
      InitializeValues();
      VerifyAdobeIsInstalled();

      EndGrowFormDuringTranslation();
    }

    [CGXAttribute("")]
    public void Run()
    {
      DialogResult res = DialogResult.OK;

      try
      {
        // Batch runs skip the dialog, so Execute relies on the stored PDF3D settings and on the
        // refreshed controls, such as chNoClipping.
        if (CSYS.iInteractive() != 0)
        {
          InitializeForm();
          res = ShowDialog();
          CSYS.SetString("PDF3D", "RESOLUTION", alTrackBar[tbResolution.Value].ToString());
        }
        else
        {
          ini.RefreshControls();
        }
      }
      catch (ApplicationException ex)
      {
        if (ex.Message.Trim().Length > 0)
          CSYS.Abort(ex.Message);
        else
          res = DialogResult.Cancel;
      }
      catch (Exception ex)
      {
        CSYS.Abort(CreateGXFailureMessage(ex.Message));
      }

      if (res == DialogResult.OK)
      {
        try
        {
          Execute();
        }
        catch (Exception ex)
        {
          if (ex.Message.Length > 0)
            CSYS.Abort(ex.Message);
        }
      }
    }

    private void Execute()
    {
      CMAP geoCMAP = null;
      CEMAP geoCEMAP = null;
      CMVIEW ic3dview = null;
      String sViewName = "";
      String sPDFPath = "";
      String sSourcePDF = "";
      String sMapFile = "";
      int iChildIndex = 0;

      int iResolution;
      int iExportType = 1;
      
      try
      {
        geoCEMAP = CEMAP.Current();

        // Interactive runs record the current view name. Batch runs use the 3DVIEW value stored
        // earlier.
        if (CSYS.iInteractive() != 0)
        {
          geoCEMAP.IGet3DViewName(ref sViewName);
          CSYS.SetString("PDF3D", "3DVIEW", sViewName);
        }
        else
          CSYS.GtString("PDF3D", "3DVIEW", ref sViewName);

        // Lock must be paired with UnLock. The normal path unlocks and then sets geoCMAP to null,
        // so the finally block unlocks only when an exception skipped that step.
        geoCMAP = geoCEMAP.Lock();
        geoCMAP.IGetFileName(ref sMapFile);

        // The export type defaults to 1 (new file) when EXPORTSINGLEPAGE has never been stored.
        if (CSYS.iExistInt("PDF3D", "EXPORTSINGLEPAGE") > 0)
        {
          iExportType = CSYS.iGetInt("PDF3D", "EXPORTSINGLEPAGE");
        }

        // New-file mode needs only FILENAME. Existing-file mode also reads the source PDF and the
        // page number.
        if (iExportType == 1)
        {
          CSYS.GtString("PDF3D", "FILENAME", ref sPDFPath);
        }
        else
        {
          CSYS.GtString("PDF3D", "SOURCEFILE", ref sSourcePDF);
          CSYS.GtString("PDF3D", "NEWFILENAME", ref sPDFPath);
          iChildIndex = CSYS.iGetInt("PDF3D", "INSERTAFTERPAGE");
        }

        // Only batch runs check the range, which accepts 1 to 511. Interactive values always come
        // from the trackbar list.
        if (CSYS.iExistInt("PDF3D", "RESOLUTION") > 0)
        {
          iResolution = CSYS.iGetInt("PDF3D", "RESOLUTION");
          if (CSYS.iInteractive() == 0)
            if (iResolution <= 0 || iResolution >= 512)
              CSYS.Abort(_("Resolution must be at least 0 and less than 512"));
        }
        else
        {
          iResolution = 8;
        }

        ic3dview = CMVIEW.Create(geoCMAP, sViewName, 0);

        // Opening the file with FileShare.None fails if another process holds it, and that failure
        // aborts the run. In existing-file mode with a different source, the old target is deleted
        // so that the two-argument File.Copy, which refuses to overwrite, can succeed.
        if (File.Exists(sPDFPath))
        {
          try
          {
            FileStream fs = File.Open(sPDFPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            fs.Close();
            fs.Dispose();

            if ((sSourcePDF != sPDFPath) && (iExportType != 1))
              File.Delete(sPDFPath);

          }
          catch (Exception ex)
          {
            CSYS.Abort(ex.Message);
          }
        }

        CSYS.Progress(1);
        // Read from the control even in batch runs, where the control has been refreshed from the
        // settings.
        int noClipping = chNoClipping.CurrentValue();

        if (iExportType == 1)
        Ixritra.Desktop.GXNet.CPDF3D.Render(ic3dview, sPDFPath, iResolution, noClipping);
        else
        {
          if (sSourcePDF != sPDFPath)
          {
            File.Copy(sSourcePDF, sPDFPath);
          }
          // Clears attributes, such as read-only, that the copy may carry over from the source, so
          // the renderer can write to the file.
          File.SetAttributes(sPDFPath, FileAttributes.Normal);
          // The dialog's page number is decremented before the call. For example, page 1 becomes
          // index 0 in RenderToPage.
          iChildIndex--;
          Ixritra.Desktop.GXNet.CPDF3D.RenderToPage(ic3dview, sPDFPath, iChildIndex, iResolution, noClipping);
        }

        CSYS.Progress(0);

        geoCEMAP.UnLock();
        geoCMAP = null;

        // Stores the values actually used, so the next run starts from them.
        CSYS.SetString("PDF3D", "RESOLUTION", iResolution.ToString());
        CSYS.SetInt("PDF3D", "EXPORTSINGLEPAGE", iExportType);
        CSYS.SetInt("PDF3D", "NOCLIPPING", noClipping);

        // Any pending errors end the run silently before the result message. The one exception is
        // a single error whose top code is 32103.
        if (CSYS.iNumErrorsAP() > 0)
          if (!(CSYS.iNumErrorsAP() == 1 && CSYS.iGetTopErrorAP() == 32103))
            return;

        // Whether the output file exists decides between the success report and the failure
        // report.
        if (File.Exists(sPDFPath))
        {
          if (CSYS.iInteractive() != 0)
          {
            if (m_bOpenPDF.Checked)
            {
              try
              {
                Process P1 = new Process();
                P1.StartInfo.FileName = sPDFPath;
                P1.StartInfo.CreateNoWindow = false;
                P1.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                // Shell execution opens the PDF with whatever application the system associates
                // with it. A start failure with native code 1155 falls back to the success
                // message, and other start failures show nothing.
                P1.StartInfo.UseShellExecute = true;
                P1.Start();
              }
              catch (Exception ex)
              {
                if (((System.ComponentModel.Win32Exception)(ex)).NativeErrorCode == 1155)
                  MessageBox.Show(String.Format(_("The file \"{0}\" was created successfully."), sPDFPath), Name, MessageBoxButtons.OK);
              }
            }
            else
              MessageBox.Show(String.Format(_("The file \"{0}\" was created successfully."), sPDFPath), Name, MessageBoxButtons.OK);
          }
        }
        else
        {
          if (CSYS.iInteractive() != 0)
            MessageBox.Show(String.Format(_("The file \"{0}\" was not created."), sPDFPath), Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
          else
            CSYS.Abort(string.Format(_("The file \"{0}\" was not created"), sPDFPath));
        }
      }
      catch (Exception e)
      {
        CSYS.Abort(e.Message);
      }
      finally
      {
        // Always releases the view object and, if still locked, the map, including after an abort.
        if (ic3dview != null)
          ic3dview.Dispose();

        if (geoCMAP != null)
          geoCEMAP.UnLock();
      }
    }

    private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        // Setting DialogResult to None keeps the dialog open so the user can correct the inputs.
        if (!bValidateDialog())
        {
          DialogResult = DialogResult.None;
          return;
        }

        // Saves the ini-bound controls before the explicit SetInt and SetString calls below.
        ini.SyncDiskToMatchCurrentControls();

        CSYS.SetInt("PDF3D", "EXPORTSINGLEPAGE", (m_bExistingFile.Checked) ? 0 : 1);
        CSYS.SetString("PDF3D", "OPENPDF", (m_bOpenPDF.Checked) ? "1" : "0");
        CSYS.SetString("PDF3D", "RESOLUTION", m_iResolution.ToString());
        CSYS.SetInt("PDF3D", "INSERTAFTERPAGE", (int)(m_PageNumberValue.Value));
        CSYS.SetInt("PDF3D", "NOCLIPPING", chNoClipping.CurrentValue());
      }
      catch (Exception ex)
      {
        if (ex.Message.Length > 0)
          MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        // Clears the error list after a failure. Together with DialogResult set to None, this
        // keeps the dialog open.
        CSYS.iClearErrAP();

        DialogResult = DialogResult.None;
      }
    }

    /// <summary>
    /// Handles click on the Advance button 
    /// </summary>
    private void m_btnAdvance_Click(object sender, EventArgs e)
    {
      tbResolution.Visible = true;
    }

    private void tbResolution_Scroll(object sender, EventArgs e)
    {
      // Converts the trackbar position into a resolution. For example, position 3 gives 64.
      m_iResolution = (int)alTrackBar[tbResolution.Value];
    }

    private void InitTrackbar()
    {
      m_iResolution = 8;
      alTrackBar = new ArrayList(7);
      alTrackBar.Add(8);
      alTrackBar.Add(16);
      alTrackBar.Add(32);
      alTrackBar.Add(64);
      alTrackBar.Add(128);
      alTrackBar.Add(256);
      alTrackBar.Add(512);

      // InitializeComponent sets Maximum to 7, but the list has indexes 0 to 6. Resetting it here
      // keeps every position a valid index.
      tbResolution.Maximum = alTrackBar.Count - 1;
    }

    private int GetTrackbarValue(int iRes)
    {
      // Values not in the list map to position 0, which is resolution 8.
      int iPos = alTrackBar.IndexOf(iRes);
      if (iPos < 0)
        return 0;
      return iPos;
    }

    private void VerifyAdobeIsInstalled()
    {
      string key_name = TranslateForm._n("Software\\Adobe\\Acrobat Reader\\");
      string[] subkey_names;
      bool is_adobe_installed = false;

      RegistryKey hkey = Registry.CurrentUser.OpenSubKey(key_name);
      if (hkey != null)
      {
        subkey_names = hkey.GetSubKeyNames();

        foreach (string name in subkey_names)
        {
          try
          {
            if (Convert.ToDouble(name) >= 7)
            {
              if (hkey.OpenSubKey(String.Format(@"{0}\InstallPath", name)) != null)
              {
                is_adobe_installed = true;
                break;
              }
            }
          }
          catch { }
        }

        hkey.Close();
      }

      if (!is_adobe_installed)
      {
        hkey = Registry.LocalMachine.OpenSubKey(key_name);
        if (hkey != null)
        {
          subkey_names = hkey.GetSubKeyNames();

          foreach (string name in subkey_names)
          {
            try
            {
              if (Convert.ToDouble(name) >= 7)
              {
                if (hkey.OpenSubKey(String.Format(@"{0}\InstallPath", name)) != null)
                {
                  is_adobe_installed = true;
                  break;
                }
              }
            }
            catch { }
          }

          hkey.Close();
        }
      }

      // The result overrides any stored OPENPDF. When no match is found the checkbox is disabled
      // and OPENPDF is set to "0". When a match is found the checkbox is forced on.
      if (!is_adobe_installed)
      {
        m_bOpenPDF.Enabled = false;
        m_bOpenPDF.Checked = false;
        CSYS.SetString("PDF3D", "OPENPDF", "0");
      }
      else
      {
        m_bOpenPDF.Enabled = true;
        m_bOpenPDF.Checked = true;
      }
    }

    /// <summary>
    /// Handles the check changed in the New PDF control.
    /// </summary>
    private void m_bNewFile_CheckedChanged(object sender, EventArgs e)
    {
      SetNewControls(m_bNewFile.Checked);
    }

    /// <summary>
    /// Handles the check changed in the existing PDF control.
    /// </summary>
    private void m_bExistingFile_CheckedChanged(object sender, EventArgs e)
    {
      SetExistingControls(m_bExistingFile.Checked);
    }

    /// <summary>
    /// In existing-file mode this suggests a target name built from the source default name with
    /// "_&lt;view&gt;" inserted before ".pdf". Characters listed in the regex become "_" and
    /// doubled underscores are collapsed. For example, "map.pdf" with view "A/B" gives
    /// "map_A_B.pdf".
    /// </summary>
    private void m_sSourceFile_Modify(object sender, System.EventArgs e)
    {
      string sDir = "";
      String sDefaultPDFName;
      String sPDFPath;
      String sViewName = "";

      if (m_bExistingFile.Checked)
      {
        CSYS.IGetDirectory(0, ref sDir);

        CSYS.GtString("PDF3D", "3DVIEW", ref sViewName);
        sViewName = Regex.Replace(sViewName, @"[\/:?""><|]", "_");  // Replace invalid char for a filename
        sViewName = sViewName.Replace("__", "_");
        sDefaultPDFName = m_sSourceFile.DefaultValue;
        sDefaultPDFName = sDefaultPDFName.Insert(sDefaultPDFName.ToLower().IndexOf(".pdf"), String.Format("_{0}", sViewName));

        sPDFPath = Path.Combine(sDir, sDefaultPDFName);
        // If the name is taken, "_1" is inserted before ".pdf". Later passes replace the number
        // just before ".pdf" with the pass count, so the names advance through _1, _2, _3 until
        // one is free.
        int fileCount = 0;
        int oldFileCount = 0;
        while (File.Exists(sPDFPath))
        {
          if (fileCount == 0)
          {
            int iExtIndex = sPDFPath.ToLower().IndexOf(".pdf");
            sPDFPath = sPDFPath.Insert(iExtIndex, "_1");
          }
          else
          {
            sPDFPath = Regex.Replace(sPDFPath, String.Format(@"{0}(?=\.pdf)", oldFileCount), fileCount.ToString(), RegexOptions.IgnoreCase);
          }
          fileCount++;
          oldFileCount = fileCount - 1;
        }

        m_sNewPDFFile.SetFilePath(sPDFPath);
        // Resets the page number whenever the source file changes.
        m_PageNumberValue.Value = 1;
      }
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Designer wiring. The ini parameters here decide which PDF3D keys the dialog controls load
    /// and save, and the names must match the keys that Execute reads.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToPDF3D));
      Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
      this.m_bOpenPDF = new Ixritra.GX.Controls.CheckBoxControl();
      this.chNoClipping = new Ixritra.GX.Controls.DualChoiceRadioControl();
      this.m_sSourceFile = new Ixritra.GX.Controls.FileEditControl();
      this.m_sNewPDFFile = new Ixritra.GX.Controls.FileEditControl();
      this.m_sFileName = new Ixritra.GX.Controls.FileEditControl();
      this.panelAdvanced = new Ixritra.GX.Controls.PanelControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnAdvance = new Ixritra.GX.Controls.AdvancedButtonControl();
      this.lResolution = new Ixritra.GX.Controls.LabelControl();
      this.lLowRes = new Ixritra.GX.Controls.LabelControl();
      this.lHighRes = new Ixritra.GX.Controls.LabelControl();
      this.tbResolution = new Ixritra.GX.Controls.TrackBar();
      this.lSourceFile = new Ixritra.GX.Controls.LabelControl();
      this.lNewPDFFile = new Ixritra.GX.Controls.LabelControl();
      this.lOutputFile = new Ixritra.GX.Controls.LabelControl();
      this.m_bExistingFile = new System.Windows.Forms.RadioButton();
      this.m_bNewFile = new System.Windows.Forms.RadioButton();
      this.lPageNumber = new Ixritra.GX.Controls.LabelControl();
      this.m_PageNumberValue = new Ixritra.GX.Controls.NumericUpDownControl();
      this.groupBox1 = new Ixritra.GX.Controls.GroupBoxControl();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.panelAdvanced.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_PageNumberValue)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_bOpenPDF
      // 
      resources.ApplyResources(this.m_bOpenPDF, "m_bOpenPDF");
      this.m_bOpenPDF.ErrorProviderBuddy = null;
      this.m_bOpenPDF.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
      this.m_bOpenPDF.Name = "m_bOpenPDF";
      this.m_bOpenPDF.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.m_bOpenPDF.RealMinimumSize = new System.Drawing.Size(0, 0);
      // 
      // chNoClipping
      // 
      resources.ApplyResources(this.chNoClipping, "chNoClipping");
      this.chNoClipping.EqualColumnWidths = false;
      this.chNoClipping.ErrorProviderBuddy = null;
      this.chNoClipping.Name = "chNoClipping";
      this.chNoClipping.ReadOnly = false;
      this.chNoClipping.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.chNoClipping.RealMinimumSize = new System.Drawing.Size(0, 0);
      // 
      // m_sSourceFile
      // 
      resources.ApplyResources(this.m_sSourceFile, "m_sSourceFile");
      this.m_sSourceFile.BrowseListItems = null;
      this.m_sSourceFile.ErrorProviderBuddy = null;
      this.m_sSourceFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
      this.m_sSourceFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.PDF};
      this.m_sSourceFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
      this.m_sSourceFile.Name = "m_sSourceFile";
      this.m_sSourceFile.FileTextChanged += new System.EventHandler(this.m_sSourceFile_Modify);
      // 
      // m_sNewPDFFile
      // 
      resources.ApplyResources(this.m_sNewPDFFile, "m_sNewPDFFile");
      this.m_sNewPDFFile.BrowseListItems = null;
      this.m_sNewPDFFile.ErrorProviderBuddy = null;
      this.m_sNewPDFFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
      this.m_sNewPDFFile.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
      this.m_sNewPDFFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.PDF};
      this.m_sNewPDFFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
      this.m_sNewPDFFile.Name = "m_sNewPDFFile";
      // 
      // m_sFileName
      // 
      resources.ApplyResources(this.m_sFileName, "m_sFileName");
      this.m_sFileName.BrowseListItems = null;
      this.m_sFileName.ErrorProviderBuddy = null;
      this.m_sFileName.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
      this.m_sFileName.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
      this.m_sFileName.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.PDF};
      this.m_sFileName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
      this.m_sFileName.Name = "m_sFileName";
      // 
      // panelAdvanced
      // 
      resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
      this.panelAdvanced.Controls.Add(this.m_btnCancel);
      this.panelAdvanced.Controls.Add(this.m_btnOK);
      this.panelAdvanced.Controls.Add(this.m_btnAdvance);
      this.panelAdvanced.Name = "panelAdvanced";
      // 
      // m_btnCancel
      // 
      resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
      this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // m_btnOK
      // 
      resources.ApplyResources(this.m_btnOK, "m_btnOK");
      this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
      // 
      // m_btnAdvance
      // 
      resources.ApplyResources(this.m_btnAdvance, "m_btnAdvance");
      this.m_btnAdvance.Name = "m_btnAdvance";
      this.m_btnAdvance.Click += new System.EventHandler(this.m_btnAdvance_Click);
      // 
      // lResolution
      // 
      resources.ApplyResources(this.lResolution, "lResolution");
      this.lResolution.Name = "lResolution";
      // 
      // lLowRes
      // 
      resources.ApplyResources(this.lLowRes, "lLowRes");
      this.lLowRes.Name = "lLowRes";
      // 
      // lHighRes
      // 
      resources.ApplyResources(this.lHighRes, "lHighRes");
      this.lHighRes.Name = "lHighRes";
      // 
      // tbResolution
      // 
      resources.ApplyResources(this.tbResolution, "tbResolution");
      this.tbResolution.Maximum = 7;
      this.tbResolution.Minimum = 0;
      this.tbResolution.Name = "tbResolution";
      this.tbResolution.Value = 0;
      this.tbResolution.Scroll += new System.EventHandler(this.tbResolution_Scroll);
      // 
      // lSourceFile
      // 
      this.lSourceFile.BuddyControl = this.m_sSourceFile;
      resources.ApplyResources(this.lSourceFile, "lSourceFile");
      this.lSourceFile.Name = "lSourceFile";
      // 
      // lNewPDFFile
      // 
      this.lNewPDFFile.BuddyControl = this.m_sNewPDFFile;
      resources.ApplyResources(this.lNewPDFFile, "lNewPDFFile");
      this.lNewPDFFile.Name = "lNewPDFFile";
      // 
      // lOutputFile
      // 
      this.lOutputFile.BuddyControl = this.m_sFileName;
      resources.ApplyResources(this.lOutputFile, "lOutputFile");
      this.lOutputFile.Name = "lOutputFile";
      // 
      // m_bExistingFile
      // 
      resources.ApplyResources(this.m_bExistingFile, "m_bExistingFile");
      this.m_bExistingFile.Name = "m_bExistingFile";
      this.m_bExistingFile.UseVisualStyleBackColor = true;
      this.m_bExistingFile.CheckedChanged += new System.EventHandler(this.m_bExistingFile_CheckedChanged);
      // 
      // m_bNewFile
      // 
      resources.ApplyResources(this.m_bNewFile, "m_bNewFile");
      this.m_bNewFile.Checked = true;
      this.m_bNewFile.Name = "m_bNewFile";
      this.m_bNewFile.TabStop = true;
      this.m_bNewFile.UseVisualStyleBackColor = true;
      this.m_bNewFile.CheckedChanged += new System.EventHandler(this.m_bNewFile_CheckedChanged);
      // 
      // lPageNumber
      // 
      this.lPageNumber.BuddyControl = this.m_PageNumberValue;
      resources.ApplyResources(this.lPageNumber, "lPageNumber");
      this.lPageNumber.Name = "lPageNumber";
      // 
      // m_PageNumberValue
      // 
      resources.ApplyResources(this.m_PageNumberValue, "m_PageNumberValue");
      this.m_PageNumberValue.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
      this.m_PageNumberValue.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
      this.m_PageNumberValue.Name = "m_PageNumberValue";
      this.m_PageNumberValue.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Controls.Add(this.m_PageNumberValue);
      this.groupBox1.Controls.Add(this.lPageNumber);
      this.groupBox1.Controls.Add(this.m_bNewFile);
      this.groupBox1.Controls.Add(this.m_bExistingFile);
      this.groupBox1.Controls.Add(this.lOutputFile);
      this.groupBox1.Controls.Add(this.m_sFileName);
      this.groupBox1.Controls.Add(this.lNewPDFFile);
      this.groupBox1.Controls.Add(this.m_sNewPDFFile);
      this.groupBox1.Controls.Add(this.m_sSourceFile);
      this.groupBox1.Controls.Add(this.lSourceFile);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "PDF3D";
      this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      intParameter1.BuddyControl = this.m_bOpenPDF;
      intParameter1.DefaultValue = 0;
      intParameter1.HelpDescription = "(none)";
      intParameter1.Name = "OPENPDF";
      intParameter2.BuddyControl = this.chNoClipping;
      intParameter2.DefaultValue = 0;
      intParameter2.HelpDescription = "(none)";
      intParameter2.Name = "NOCLIPPING";
      this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2};
      this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
      stringParameter1.BuddyControl = this.m_sSourceFile;
      stringParameter1.DefaultValue = "";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "SOURCEFILE";
      stringParameter2.BuddyControl = this.m_sNewPDFFile;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "NEWFILENAME";
      stringParameter3.BuddyControl = this.m_sFileName;
      stringParameter3.DefaultValue = "";
      stringParameter3.HelpDescription = "(none)";
      stringParameter3.Name = "FILENAME";
      this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // ExportToPDF3D
      // 
      this.AcceptButton = this.m_btnOK;
      this.CancelButton = this.m_btnCancel;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.chNoClipping);
      this.Controls.Add(this.m_bOpenPDF);
      this.Controls.Add(this.lHighRes);
      this.Controls.Add(this.lLowRes);
      this.Controls.Add(this.panelAdvanced);
      this.Controls.Add(this.lResolution);
      this.Controls.Add(this.tbResolution);
      this.Controls.Add(this.groupBox1);
      this.HelpTopicID = "geogxnet.EXPORTTOPDF3D";
      this.Name = "ExportToPDF3D";
      this.panelAdvanced.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.m_PageNumberValue)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
