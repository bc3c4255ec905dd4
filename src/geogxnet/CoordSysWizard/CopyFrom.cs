/*
 * Fills a single coordinate-system object, m_hIPJ, from one of nine source kinds picked in a combo
 * box: a database channel, a grid, a voxel, two kinds of projection file, a predefined Esri
 * system, a warp file, a polygon file or a model file. Run prepares the form and either shows it
 * or, when not interactive, restores saved settings. It then calls Execute, which branches on
 * m_eSource, reads the chosen source into m_hIPJ and finally clears its orientation. The file-type
 * selection handler sets m_eSource and shows only the controls that source needs. The ini
 * component saves and restores their values, and GetIPJ copies the result out once Run has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.ArcGIS;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.CoordSysWizard
{
  /// <summary>
  /// Dialog that fills m_hIPJ from one selected source. The caller reads the result back with
  /// GetIPJ.
  /// </summary>
  [TranslationAttribute("core", "GX/CoordinateSystem")]
  public class CopyFrom : BaseForm
  {
    public int m_iRetStatus;

    /// <summary>
    /// Execute branches on this value. A value still at NoVal matches none of its branches, so only
    /// ClearOrientation runs on m_hIPJ.
    /// </summary>
    private CopySource m_eSource = CopySource.NoVal;


    /// <summary>
    /// Stores the caller's mode. It is read only when the Esri coordinate-system source is
    /// selected, where it may force the GCS/PCS radio and disable it.
    /// </summary>
    private int m_iMode;
    /// <summary>
    /// Every Execute branch writes into this one object rather than creating a new one, so whatever
    /// the last successful branch set is what GetIPJ hands back.
    /// </summary>
    private CIPJ m_hIPJ;

    /// <summary>
    /// Name-to-code maps. Names fill the combo box, codes go to the conversion call.
    /// </summary>
    private Dictionary<string, int> m_esriGCS;
    private Dictionary<string, int> m_esriPCS;
    private string m_strGDB = string.Empty;

    #region masterMethods

    /// <summary>
    /// iMode is compared against COORD_MODE values to limit which kind of Esri system may be
    /// chosen.
    /// </summary>
    public CopyFrom(int iMode)
    {
      // The mode is only stored here and has no effect until the file-type handler reaches the
      // Esri list case.
      m_iMode = iMode;
      InitializeComponent();
    }

    /// <summary>
    /// Same as the other constructor, except that pGeo is passed on to the BaseForm constructor.
    /// </summary>
    public CopyFrom(IntPtr pGeo, int iMode)
      : base(pGeo)
    {
      m_iMode = iMode;
      InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is the container created in InitializeComponent. The ini component is
      // registered with it, so it is disposed here too.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region customMethods

    protected override void InitializeForm()
    {
      // StartGrowFormDuringTranslation is paired with EndGrowFormDuringTranslation at the end of
      // this method. TranslateControls and every setup step between them run inside that pair.
      StartGrowFormDuringTranslation();
      TranslateControls();

      string file = string.Empty;
      base.InitializeForm();

      // Both dictionaries are loaded before any file-type selection can reach the Esri list case,
      // which fills its combo from one of them.
      m_esriGCS = PredefinedESRICoordinateSystems.GeographicCoordinateSystems;
      m_esriPCS = PredefinedESRICoordinateSystems.ProjectedCoordinateSystems;
      // The form starts with every source control hidden and not required. The first file-type
      // selection then shows the controls for its source.
      HideControls();


      // file receives the Esri projection picker's current path. Only when it comes back empty
      // does the ini component sync its disk value for that single control.
      m_fileEditControlESRIPRJ.GetFilePath(ref file);
      if (file.Length == 0)
        ini.SyncDiskToMatchControl(m_fileEditControlESRIPRJ);

      // m_hIPJ exists only after InitializeForm. Execute and GetIPJ depend on it, so Run must come
      // first.
      m_hIPJ = CIPJ.Create();
      EndGrowFormDuringTranslation();
    }

    [CGXAttribute("")]
    public void Run()
    {
      DialogResult result = DialogResult.OK;

      // Display the window
      try
      {
        InitializeForm();
        // In a non-interactive run no dialog is shown. Controls are filled from saved settings,
        // result stays OK, and Execute runs on those values.
        if (CSYS.iInteractive() != 0)
          result = ShowDialog();
        else
        {
          // Without a dialog, only the saved values reach Execute. If no FILETYPE is saved, its
          // default "0" maps to the database channel source.
          ini.RefreshControls();
        }
      }
      catch (ApplicationException ex)
      {
        // An ApplicationException with an empty message means a silent cancel. Any other failure
        // aborts.
        if (ex.Message.Length > 0)
        {
          CSYS.Abort(ex.Message);
        }
        else
        {
          result = DialogResult.Cancel;
        }
      }
      catch (Exception ex)
      {
        // Any other exception from setup or the dialog is wrapped by CreateGXFailureMessage before
        // being passed to Abort.
        CSYS.Abort(CreateGXFailureMessage(ex.Message));
      }

      // And process the results of the dialog
      if (result == DialogResult.OK)
      {
        // Execute runs only when the dialog returned OK, and the OK handler allows that only after
        // validation and saving settings succeed.
        try
        {
          Execute();
        }
        catch (Exception ex)
        {
          // An empty message is treated as a cancel. Otherwise a non-interactive run aborts, and
          // an interactive one shows the error and clears the pending error state so later calls
          // do not report it again.
          if (ex.Message.Length > 0)
          {
            if (CSYS.iInteractive() == 0)
            {
              CSYS.Abort(ex.Message);
            }
            else
            {
              MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
              CSYS.iClearErrAP();
            }
            // After a failed Execute, the form's DialogResult records the outcome: Abort for a
            // reported error, Cancel for one without a message.
            this.DialogResult = DialogResult.Abort;
          }
          else
          {
            this.DialogResult = DialogResult.Cancel;
          }
        }
      }
    }

    private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        // btnOK carries DialogResult.OK, so resetting to None is what keeps the dialog open after
        // a failed validation.
        if (!bValidateDialog())
        {
          this.DialogResult = DialogResult.None;
          return;
        }
        // Settings are written only after validation passes, so rejected input is not saved.
        ini.SyncDiskToMatchCurrentControls();

      }
      catch (Exception ex)
      {
        // If validation or saving throws, the message is shown when there is one and the error
        // state is cleared either way. The dialog then stays open so the input can be corrected.
        if (ex.Message.Length > 0)
        {
          MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        CSYS.iClearErrAP();
        this.DialogResult = DialogResult.None;
      }
    }

    private void Execute()
    {
      // error receives the message from the validation call and is handed to Abort when validation
      // fails.
      string error = string.Empty;
      // Validates again because in a non-interactive run the OK handler never executes.
      if (!bValidateDialog(ref error, false))
      {
        CSYS.Abort(error);
      }

      string strFile = string.Empty;
      string strChannel = string.Empty;

      // The channel source needs both a database path and a channel name. The file's existence is
      // checked only after both are known to be non-empty.
      if (m_eSource == CopySource.Channel)
      {
        strFile = m_fileEditControlDatabase.strFilePath();

        if (strFile.Length == 0)
        {
          CSYS.Abort(_("No database name defined."));
        }


        strChannel = m_comboBoxControlChannel.strGetName();
        if (strChannel.Length == 0)
        {
          CSYS.Abort(_("No channel name defined."));
        }
        if (CSYS.iFileExist(strFile) == 0)
        {
          CSYS.Abort(string.Format(_("Database file {0} not found."), strFile));
        }

        // Check to see if the database is loaded 
        CEDB hEDB = null;
        CDB hDB = null;
        bool isEDB = false;
        // A database already open in the editor is locked through it instead of being opened a
        // second time. The release below must match whichever way it was obtained.
        if (Ixritra.Desktop.GXNet.CEDB.iLoaded(strFile) == 1)
        {
          hEDB = Ixritra.Desktop.GXNet.CEDB.Load(strFile);
          hDB = hEDB.Lock();
          isEDB = true;
        }
        else
        {
          // A database that is not loaded in the editor is opened directly here and is owned by
          // this method until the outer finally disposes it.
          hDB = CDB.Open(strFile, "SUPER", "");
        }

        try
        {
          // -1 is the not-found value that the check below turns into an Abort naming both the
          // channel and the file.
          int chan = -1;
          chan = hDB.FindChan(strChannel);


          if (chan == -1)
          {
            CSYS.Abort(string.Format(_("Channel {0} not found in the database {1}."), strChannel, strFile));
          }

          // Read-only lock held only around GetIPJ.
          hDB.LockSymb(chan, (int)DB_LOCK.READONLY, -1);
          // Locks are released in reverse order of acquisition: the symbol lock in this finally,
          // then the database in the outer one.
          try
          {
            hDB.GetIPJ(chan, m_hIPJ);
          }
          finally
          {
            hDB.UnLockSymb(chan);
          }
        }
        finally
        {
          if (isEDB)
            hEDB.UnLock();
          else
            hDB.Dispose();
        }
      }
      else if (m_eSource == CopySource.Grid)
      {
        strFile = m_fileEditControlGrid.strFilePath();

        if (strFile.Length == 0)
        {
          CSYS.Abort(_("No grid file name defined."));
        }

        // The grid is opened read-only, and only its projection is read into m_hIPJ.
        CIMG hIMG = CIMG.CreateFile(-32767, strFile, (int)IMG_FILE.READONLY);
        hIMG.GetIPJ(m_hIPJ);
      }
      else if (m_eSource == CopySource.Voxel)
      {
        strFile = m_fileEditControlVoxel.strFilePath();

        if (strFile.Length == 0)
        {
          CSYS.Abort(_("No voxel file name defined."));
        }

        // The voxel's projection is read from the file straight into m_hIPJ.
        CVOX vox = CVOX.Create(strFile);
        vox.GetIPJ(m_hIPJ);
      }
      else if (m_eSource == CopySource.PRJ)
      {
        strFile = m_fileEditControlPRJ.strFilePath();

        if (strFile.Length == 0)
        {
          CSYS.Abort(_("No projection (*.prj) file name defined."));
        }

        try
        {
          // Tries the native projection reader first and falls back to parsing the file text as
          // Esri WKT. If both fail, the first reader's exception is the one reported.
          m_hIPJ.Read(0, strFile, "", "");
        }
        catch (Exception ex)
        {
          // Example: if the native reader rejects the file but it holds Esri WKT text, m_hIPJ ends
          // up set by SetESRI. If neither reader accepts it, the exception from Read, held in ex,
          // is rethrown.
          try
          {
            using (StreamReader reader = new StreamReader(strFile))
            {
              string str = reader.ReadToEnd();
              m_hIPJ.SetESRI(str);
            }
          }
          catch
          {
            throw ex;
          }
        }
      }
      else if (m_eSource == CopySource.ESRIPRJ)
      {
        strFile = m_fileEditControlESRIPRJ.strFilePath();

        if (strFile.Length == 0)
        {
          CSYS.Abort(_("No projection (*.prj) file name defined."));
        }

        try
        {
          // Same two readers as the PRJ case but in the opposite order, so an Esri file reports
          // the Esri parser's error.
          using (StreamReader reader = new StreamReader(strFile))
          {
            string str = reader.ReadToEnd();
            m_hIPJ.SetESRI(str);
          }
        }
        catch (Exception ex)
        {
          // Example: if a native projection file is picked under Esri Projection, SetESRI fails
          // and the file then loads through Read. If Read fails as well, the SetESRI exception is
          // rethrown.
          try
          {
            m_hIPJ.Read(0, strFile, "", "");
          }
          catch
          {
            throw ex;
          }
        }
      }
      else if (m_eSource == CopySource.ESRIAPI)
      {
        // This must pick the same dictionary that filled the combo box (0 = geographic, 1 =
        // projected). The indexer throws if the combo text is not a key, which is why the list
        // always selects its first entry.
        Dictionary<string, int> dCs = (m_dualChoiceRadioControlEsriCS.CurrentValue() == 0) ? m_esriGCS : m_esriPCS;
        // The combo text is the dictionary key. For instance, with the radio at 1 the selected
        // name is looked up in m_esriPCS, and its integer code goes to GetIPJForPredefinedEsriPCS.
        string esriString = m_comboBoxControlEsriCS.CurrentValue();
        int nEsriCode = dCs[esriString];

        //Ensure ArcGIS Engine is licensed before attempting conversion
        ArcGISVersionUtil.EnsureLicensedArcGISProductForGX();

        // The radio is read again here, so the dictionary used for the code and the conversion
        // call always agree.
        if (m_dualChoiceRadioControlEsriCS.CurrentValue() == 0)
          Ixritra.Desktop.GXNet.CARCMAP.GetIPJForPredefinedEsriGCS(m_hIPJ, nEsriCode);
        else
          Ixritra.Desktop.GXNet.CARCMAP.GetIPJForPredefinedEsriPCS(m_hIPJ, nEsriCode);
      }
      else if (m_eSource == CopySource.WRP)
      {
        strFile = m_fileEditControlWRP.strFilePath();

        if (strFile.Length == 0)
        {
          CSYS.Abort(_("No warp (*.wrp) file name defined."));
        }

        // Warp files are read with the WRP type code, whereas the projection-file branches pass 0
        // as the first argument.
        m_hIPJ.Read((int)IPJ_TYPE.WRP, strFile, "", "");
      }
      else if (m_eSource == CopySource.PLY)
      {
        strFile = m_fileEditControlPLY.strFilePath();

        if (strFile.Length == 0)
        {
          CSYS.Abort(_("No polygon (*.ply) file name defined."));
        }

        // GetIPJ is called after LoadTable, so it reads the projection of the polygon file that
        // was just loaded.
        CPLY ply = CPLY.Create();
        ply.LoadTable(strFile);
        ply.GetIPJ(m_hIPJ);
      }
      else if (m_eSource == CopySource.GMSYS)
      {
        strFile = m_fileEditControlGMSYS.strFilePath();

        if (strFile.Length == 0)
        {
          CSYS.Abort(_("No GMSYS projection (*.ecs) file name defined."));
        }

        try
        {
          using (StreamReader reader = new StreamReader(strFile))
          {
            // LoadGMSYSProfile reads the path from the control again instead of using strFile.
            // Both values are the same here.
            LoadGMSYSProfile();
          }
        }
        catch (Exception ex)
        {
          throw ex;
        }
      }
      // We need to clear orientation.
      m_hIPJ.ClearOrientation();
      CheckCoordType();
    }

    private void CheckCoordType()
    {
    }

    /// <summary>
    /// The channel combo's Load event makes the first LoadChannels call, so a saved database path
    /// has its channels listed before anything is edited.
    /// </summary>
    private void m_comboBoxControlChannel_Load(object sender, EventArgs e)
    {
      LoadChannels();
    }

    private void LoadGMSYSProfile()
    {
      // Each string below starts empty and is filled by Get from the entries that LoadINI reads
      // from the model file.
      CREG hREG = CREG.Create(1023);

      hREG.LoadINI(m_fileEditControlGMSYS.strFilePath());

      string Projection = "";
      // Each value is read from the XYZ.ECS section of the model file. The five are passed to
      // SetGXF in projection, datum, method, unit, local order.
      hREG.Get("XYZ.ECS.Projection", ref Projection);

      string Datum = "";
      hREG.Get("XYZ.ECS.Datum", ref Datum);

      string Method = "";
      hREG.Get("XYZ.ECS.Method", ref Method);

      string Unit = "";
      hREG.Get("XYZ.ECS.Unit", ref Unit);

      string Local = "";
      hREG.Get("XYZ.ECS.Local", ref Local);

      m_hIPJ.SetGXF(Projection, Datum, Method, Unit, Local);
    }


    /// <summary>
    /// Starts from an empty list so the channel combo is cleared when the path is empty or the file
    /// is missing. Runs on channel combo load, on every database path edit and on switching to
    /// Channel.
    /// </summary>
    private void LoadChannels()
    {
      // The list collects the channel names and is disposed at the end of this using block, after
      // both Init calls have used it.
      using (CLST hLST = CLST.Create(128))
      {
        m_comboBoxControlChannel.Init(hLST, (int)ListItemEnum.Name);

        string strFile = m_fileEditControlDatabase.strFilePath();
        if (strFile.Length > 0 && CSYS.iFileExist(strFile) == 1)
        {
          try
          {
            // This is the same editor-or-open split as in Execute. A database loaded in the editor
            // is locked through it and then unlocked; otherwise it is opened and disposed by the
            // using block.
            if (Ixritra.Desktop.GXNet.CEDB.iLoaded(strFile) == 1)
            {
              CEDB hEDB = Ixritra.Desktop.GXNet.CEDB.Load(strFile);
              CDB hDB = hEDB.Lock();
              hDB.ChanLST(hLST);
              hEDB.UnLock();
            }
            else
            {
              using (CDB hDB = CDB.Open(strFile, "SUPER", ""))
                hDB.ChanLST(hLST);
            }
          }
          catch (Exception ex)
          {
            // Errors without a message are dropped, and the combo keeps whatever channels were
            // listed before the failure.
            if (ex.Message.Length > 0)
            {
              CSYS.DisplayMessage(_("Database error"), ex.Message);
            }
          }

          // The current name is read before the second Init replaces the list. It falls back to
          // the saved CHAN value so a remembered channel is reselected.
          string strName = m_comboBoxControlChannel.strGetName();
          if (strName.Length == 0)
          {
            CSYS.GtString("COORDSYS_COPYFROM", "CHAN", ref strName);
          }
          // Init with the filled list, followed by SetName, reselects the channel. Example: the
          // combo was empty and the saved CHAN holds a name found in the new list, so that name
          // becomes selected.
          m_comboBoxControlChannel.Init(hLST, (int)ListItemEnum.Name);
          m_comboBoxControlChannel.SetName(strName);
        }
      }
    }

    /// <summary>
    /// The order of these members is persisted: AddItem stores each ordinal as the list value, the
    /// FILETYPE setting saves it with default "0" (Channel), and the selection handler casts it
    /// back. Reordering or inserting members changes what saved settings mean. NoVal is never
    /// listed and only marks "nothing chosen yet".
    /// </summary>
    private enum CopySource { Channel, Grid, Voxel, PRJ, ESRIPRJ, ESRIAPI, WRP, PLY, GMSYS, NoVal };

    /// <summary>
    /// Example: Esri Coordinate System is stored with the value "5", because ESRIAPI is the sixth
    /// member of CopySource.
    /// </summary>
    private void AddItem(CLST hLST, string strName, CopySource eSource)
    {
      // The list value is the enum ordinal as text. The visible text is the translated name.
      hLST.AddItem(strName, ((int)eSource).ToString());
    }


    private void m_comboBoxControlFileType_Load(object sender, EventArgs e)
    {
      CLST hLST = null;
      try
      {
        // Items are added in enum order, so list position and stored value match. The selection
        // handler, however, relies only on the stored value.
        hLST = CLST.Create(64);

        AddItem(hLST, _("Database"), CopySource.Channel);
        AddItem(hLST, _("Grid"), CopySource.Grid);
        AddItem(hLST, _("Voxel"), CopySource.Voxel);
        AddItem(hLST, _("Ixritra Projection"), CopySource.PRJ);
        AddItem(hLST, _("Esri Projection"), CopySource.ESRIPRJ);
        AddItem(hLST, _("Esri Coordinate System"), CopySource.ESRIAPI);
        AddItem(hLST, _("Warp"), CopySource.WRP);
        AddItem(hLST, _("Polygon"), CopySource.PLY);
        AddItem(hLST, _("GMSYS Model"), CopySource.GMSYS);

        m_comboBoxControlFileType.Init(hLST, (int)ListItemEnum.Name);
      }
      finally
      {
        // The list is disposed in finally right after Init, whether or not Init succeeded.
        if (hLST != null)
          hLST.Dispose();
      }
    }

    /// <summary>
    /// Resets every source control to disabled, hidden and not required. Only the controls for the
    /// chosen source are then re-enabled, so validation checks those alone.
    /// </summary>
    private void HideControls()
    {
      m_fileEditControlDatabase.Enabled = false;
      m_fileEditControlGrid.Enabled = false;
      m_fileEditControlVoxel.Enabled = false;
      m_fileEditControlPRJ.Enabled = false;
      m_fileEditControlESRIPRJ.Enabled = false;
      m_fileEditControlWRP.Enabled = false;
      m_fileEditControlPLY.Enabled = false;
      m_fileEditControlGMSYS.Enabled = false;
      m_comboBoxControlChannel.Enabled = false;
      m_comboBoxControlChannel.Required = false;

      m_labelControlChannel.Enabled = false;
      m_labelControlFilename.Enabled = false;

      m_fileEditControlDatabase.Required = false;
      m_fileEditControlGrid.Required = false;
      m_fileEditControlVoxel.Required = false;
      m_fileEditControlPRJ.Required = false;
      m_fileEditControlESRIPRJ.Required = false;
      m_fileEditControlPLY.Required = false;
      m_fileEditControlWRP.Required = false;
      m_fileEditControlGMSYS.Required = false;
      m_dualChoiceRadioControlEsriCS.Enabled = false;
      m_comboBoxControlEsriCS.Enabled = false;
      m_fileEditControlDatabase.Hide();
      m_fileEditControlGrid.Hide();
      m_fileEditControlVoxel.Hide();
      m_fileEditControlPRJ.Hide();
      m_fileEditControlESRIPRJ.Hide();
      m_fileEditControlWRP.Hide();
      m_fileEditControlPLY.Hide();
      m_fileEditControlGMSYS.Hide();
      m_comboBoxControlChannel.Hide();

      m_labelControlChannel.Hide();
      m_labelControlFilename.Hide();

      m_dualChoiceRadioControlEsriCS.Hide();
      m_comboBoxControlEsriCS.Hide();
    }

    private void CopyFrom_Load(object sender, EventArgs e)
    {
      // All file pickers share the database picker's slot and width. Only one is visible at a
      // time.
      m_fileEditControlGrid.Location = m_fileEditControlDatabase.Location;
      m_fileEditControlVoxel.Location = m_fileEditControlDatabase.Location;
      m_fileEditControlPRJ.Location = m_fileEditControlDatabase.Location;
      m_fileEditControlESRIPRJ.Location = m_fileEditControlDatabase.Location;
      m_fileEditControlWRP.Location = m_fileEditControlDatabase.Location;
      m_fileEditControlPLY.Location = m_fileEditControlDatabase.Location;
      m_fileEditControlGMSYS.Location = m_fileEditControlDatabase.Location;

      m_fileEditControlGrid.Width = m_fileEditControlDatabase.Width;
      m_fileEditControlVoxel.Width = m_fileEditControlDatabase.Width;
      m_fileEditControlPRJ.Width = m_fileEditControlDatabase.Width;
      m_fileEditControlESRIPRJ.Width = m_fileEditControlDatabase.Width;
      m_fileEditControlWRP.Width = m_fileEditControlDatabase.Width;
      m_fileEditControlPLY.Width = m_fileEditControlDatabase.Width;
      m_fileEditControlGMSYS.Width = m_fileEditControlDatabase.Width;
    }
    #endregion

    /// <summary>
    /// Copies the result into the caller's object. Meaningful only after Run completed with OK.
    /// </summary>
    public void GetIPJ(CIPJ hIPJ)
    {
      m_hIPJ.Copy(hIPJ);
    }


    private void m_comboBoxControlFileType_SelectedValueChanged(object sender, EventArgs e)
    {
      // Example: choosing Grid yields the value "1", which CSTR.iScanI turns into 1 and the cast
      // turns into CopySource.Grid.
      string sCur = m_comboBoxControlFileType.strGetValue();
      int iCur = CSTR.iScanI(sCur);
      // The value is the ordinal written by AddItem, so this cast is only as good as the enum
      // order staying fixed.
      CopySource source = (CopySource)iCur;
      // m_eSource starts as NoVal, so the first selection always rebuilds the controls. Selecting
      // the same source again leaves the entered values alone.
      if (source != m_eSource)
      {
        // control names the picker to enable and show. It stays null in the Esri list case and for
        // any value that matches no case; such a value leaves every control hidden and m_eSource
        // unchanged.
        BaseControl control = null;
        // HideControls runs before the switch so the previous source's controls are cleared before
        // the new ones are set up.
        HideControls();

        switch (source)
        {
          case CopySource.Channel:
            control = m_fileEditControlDatabase;

            m_labelControlFilename.Enabled = true;

            m_fileEditControlDatabase.Required = true;
            // The shared file-name label is retargeted to whichever picker is shown.
            m_labelControlFilename.BuddyControl = m_fileEditControlDatabase;
            m_labelControlFilename.Show();

            // The channel source is the only one with two inputs, so the channel combo is made
            // Required together with the database picker.
            m_comboBoxControlChannel.Enabled = true;
            m_comboBoxControlChannel.Required = true;
            m_comboBoxControlChannel.Show();
            m_labelControlChannel.Enabled = true;
            m_labelControlChannel.Show();

            // Refreshes the channel list for the database path already entered.
            LoadChannels();
            break;
          case CopySource.Grid:
            control = m_fileEditControlGrid;

            m_labelControlFilename.Enabled = true;

            m_fileEditControlGrid.Required = true;
            m_labelControlFilename.BuddyControl = m_fileEditControlGrid;
            m_labelControlFilename.Show();

            break;
          case CopySource.Voxel:
            control = m_fileEditControlVoxel;

            m_labelControlFilename.Enabled = true;

            m_fileEditControlVoxel.Required = true;
            m_labelControlFilename.BuddyControl = m_fileEditControlVoxel;
            m_labelControlFilename.Show();

            break;
          case CopySource.PRJ:
            control = m_fileEditControlPRJ;

            m_labelControlFilename.Enabled = true;

            m_fileEditControlPRJ.Required = true;
            m_labelControlFilename.BuddyControl = m_fileEditControlPRJ;
            m_labelControlFilename.Show();

            break;
          case CopySource.ESRIPRJ:
            control = m_fileEditControlESRIPRJ;

            m_labelControlFilename.Enabled = true;

            m_fileEditControlESRIPRJ.Required = true;
            m_labelControlFilename.BuddyControl = m_fileEditControlESRIPRJ;
            m_labelControlFilename.Show();

            break;
          case CopySource.ESRIAPI:
            // For a mode other than the two tested below, the radio stays enabled at its current
            // value, so either kind of system may be chosen.
            m_comboBoxControlEsriCS.Enabled = true;
            m_comboBoxControlEsriCS.Show();
            m_dualChoiceRadioControlEsriCS.Enabled = true;
            m_dualChoiceRadioControlEsriCS.Show();

            // Transform modes get PCS only and this mode gets GCS only. The radio is disabled so
            // the forced choice cannot change.
            if (m_iMode == (int)COORD_MODE.UTM_FROM)
            {
              // Only allow GCS in map projection setups
              m_dualChoiceRadioControlEsriCS.Enabled = false;
              m_dualChoiceRadioControlEsriCS.SetCurrentValue(0);
            }
            else if (m_iMode == (int)COORD_MODE.TRANSFORM_FROM || m_iMode == (int)COORD_MODE.TRANSFORM_TO)
            {
              // Only allow PCS in transform definitions, and force the user to use a PCS
              m_dualChoiceRadioControlEsriCS.Enabled = false;
              m_dualChoiceRadioControlEsriCS.SetCurrentValue(1);
            }
            // Runs after the radio value is forced so the list matches the allowed kind.
            LoadPredefinedEsriCoordinateSystemsFromAPI();
            // The Esri list has no file control, so control stays null and the assignment below is
            // skipped. The source must be recorded here or Execute would not see it.
            m_eSource = source;

            break;
          case CopySource.PLY:
            control = m_fileEditControlPLY;

            m_labelControlFilename.Enabled = true;

            m_fileEditControlPLY.Required = true;
            m_labelControlFilename.BuddyControl = m_fileEditControlPLY;
            m_labelControlFilename.Show();

            break;
          case CopySource.WRP:
            control = m_fileEditControlWRP;

            m_labelControlFilename.Enabled = true;

            m_fileEditControlWRP.Required = true;
            m_labelControlFilename.BuddyControl = m_fileEditControlWRP;
            m_labelControlFilename.Show();

            break;
          case CopySource.GMSYS:
            control = m_fileEditControlGMSYS;

            m_labelControlFilename.Enabled = true;

            m_fileEditControlGMSYS.Required = true;
            m_labelControlFilename.BuddyControl = m_fileEditControlGMSYS;
            m_labelControlFilename.Show();

            break;
        }
        // Enabling and showing the picker happen once after the switch, so each file case only
        // sets the label and the Required flag.
        if (control != null)
        {
          control.Enabled = true;
          control.Show();
          m_eSource = source;
        }
      }
    }

    private void m_fileEditControlDatabase_TextChanged(object sender, EventArgs e)
    {
      // Every change to the database path rebuilds the channel list from the new file. A path that
      // names no existing file leaves the list empty.
      LoadChannels();
    }

    private void m_dualChoiceRadioControlEsriCS_CheckedChanged(object sender, EventArgs e)
    {
      // Switching between GCS and PCS reloads the list from the other dictionary and selects its
      // first entry again.
      LoadPredefinedEsriCoordinateSystemsFromAPI();
    }

    private void LoadPredefinedEsriCoordinateSystemsFromAPI()
    {
      // The list is rebuilt from scratch whenever the GCS/PCS choice changes.
      m_comboBoxControlEsriCS.Items.Clear();

      // A value of 0 selects geographic systems; any other value selects projected ones, matching
      // the lookup in Execute.
      Dictionary<string, int> dCs = (m_dualChoiceRadioControlEsriCS.CurrentValue() == 0) ? m_esriGCS : m_esriPCS; ;

      //Add all the elements
      foreach (KeyValuePair<string, int> thisKeyValue in dCs)
        m_comboBoxControlEsriCS.Items.Add(thisKeyValue.Key);

      //If we have anything in the list, select the first member
      if (m_comboBoxControlEsriCS.Items.Count > 0)
        m_comboBoxControlEsriCS.SelectedIndex = 0;
    }

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private Ixritra.GX.Controls.ButtonControl btnOK;
    private Ixritra.GX.Controls.PanelControl m_panelBottom;
    private Ixritra.GX.Controls.ButtonControl btnCancel;
    private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlChannel;
    private Ixritra.GX.Controls.FileEditControl m_fileEditControlGrid;
    private Ixritra.GX.Controls.FileEditControl m_fileEditControlPRJ;
    private Ixritra.GX.Controls.FileEditControl m_fileEditControlWRP;
    private Ixritra.GX.Controls.FileEditControl m_fileEditControlPLY;
    private Ixritra.GX.Controls.FileEditControl m_fileEditControlVoxel;
    private Ixritra.GX.Controls.FileEditControl m_fileEditControlDatabase;
    private Ixritra.GX.Controls.LabelControl m_labelControlChannel;
    private Ixritra.GX.Controls.LabelControl m_labelControlFilename;
    private Ixritra.GX.Controls.LabelControl m_labelControlFileType;
    private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlFileType;
    private Ixritra.GX.Controls.FileEditControl m_fileEditControlESRIPRJ;
    private Ixritra.GX.Controls.FileEditControl m_fileEditControlGMSYS;
    /// <summary>
    /// Saves and restores control values under the COORDSYS_COPYFROM group, keyed by the parameter
    /// names assigned in InitializeComponent.
    /// </summary>
    private Ixritra.GX.Controls.INI ini;
    private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlEsriCS;
    private Ixritra.GX.Controls.DualChoiceRadioControl m_dualChoiceRadioControlEsriCS;

    /// <summary>
    /// Builds the controls, wires the Load, text-change, selection and radio handlers, and
    /// registers ten saved string parameters. The Esri list and radio are not among those
    /// parameters, so the ini component does not restore their choice.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyFrom));
      Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter8 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter9 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter10 = new Ixritra.GX.Controls.StringParameter();
      this.m_comboBoxControlChannel = new Ixritra.GX.Controls.ComboBoxControl();
      this.m_fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
      this.m_fileEditControlVoxel = new Ixritra.GX.Controls.FileEditControl();
      this.m_fileEditControlPRJ = new Ixritra.GX.Controls.FileEditControl();
      this.m_fileEditControlWRP = new Ixritra.GX.Controls.FileEditControl();
      this.m_fileEditControlPLY = new Ixritra.GX.Controls.FileEditControl();
      this.m_fileEditControlDatabase = new Ixritra.GX.Controls.FileEditControl();
      this.m_comboBoxControlFileType = new Ixritra.GX.Controls.ComboBoxControl();
      this.m_fileEditControlESRIPRJ = new Ixritra.GX.Controls.FileEditControl();
      this.m_fileEditControlGMSYS = new Ixritra.GX.Controls.FileEditControl();
      this.m_panelBottom = new Ixritra.GX.Controls.PanelControl();
      this.btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.m_labelControlChannel = new Ixritra.GX.Controls.LabelControl();
      this.m_labelControlFilename = new Ixritra.GX.Controls.LabelControl();
      this.m_labelControlFileType = new Ixritra.GX.Controls.LabelControl();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.m_comboBoxControlEsriCS = new Ixritra.GX.Controls.ComboBoxControl();
      this.m_dualChoiceRadioControlEsriCS = new Ixritra.GX.Controls.DualChoiceRadioControl();
      this.m_panelBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_comboBoxControlChannel
      // 
      resources.ApplyResources(this.m_comboBoxControlChannel, "m_comboBoxControlChannel");
      this.m_comboBoxControlChannel.DataSource = null;
      this.m_comboBoxControlChannel.DefaultValue = "";
      this.m_comboBoxControlChannel.ErrorProviderBuddy = null;
      this.m_comboBoxControlChannel.Force = true;
      this.m_comboBoxControlChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_comboBoxControlChannel.INIComponent = null;
      this.m_comboBoxControlChannel.Name = "m_comboBoxControlChannel";
      this.m_comboBoxControlChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
      this.m_comboBoxControlChannel.Required = true;
      this.m_comboBoxControlChannel.Load += new System.EventHandler(this.m_comboBoxControlChannel_Load);
      // 
      // m_fileEditControlGrid
      // 
      resources.ApplyResources(this.m_fileEditControlGrid, "m_fileEditControlGrid");
      this.m_fileEditControlGrid.BrowseListItems = null;
      this.m_fileEditControlGrid.ErrorProviderBuddy = null;
      this.m_fileEditControlGrid.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
      this.m_fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.Grid };
      this.m_fileEditControlGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_fileEditControlGrid.INIComponent = null;
      this.m_fileEditControlGrid.Name = "m_fileEditControlGrid";
      this.m_fileEditControlGrid.RequiredFileExtension = "";
      // 
      // m_fileEditControlVoxel
      // 
      resources.ApplyResources(this.m_fileEditControlVoxel, "m_fileEditControlVoxel");
      this.m_fileEditControlVoxel.BrowseListItems = null;
      this.m_fileEditControlVoxel.ErrorProviderBuddy = null;
      this.m_fileEditControlVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
      this.m_fileEditControlVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.Voxel };
      this.m_fileEditControlVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_fileEditControlVoxel.INIComponent = null;
      this.m_fileEditControlVoxel.Name = "m_fileEditControlVoxel";
      this.m_fileEditControlVoxel.RequiredFileExtension = "";
      // 
      // m_fileEditControlPRJ
      // 
      resources.ApplyResources(this.m_fileEditControlPRJ, "m_fileEditControlPRJ");
      this.m_fileEditControlPRJ.BrowseListItems = null;
      this.m_fileEditControlPRJ.ErrorProviderBuddy = null;
      this.m_fileEditControlPRJ.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
      this.m_fileEditControlPRJ.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.Projection };
      this.m_fileEditControlPRJ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_fileEditControlPRJ.INIComponent = null;
      this.m_fileEditControlPRJ.Name = "m_fileEditControlPRJ";
      this.m_fileEditControlPRJ.RequiredFileExtension = "";
      // 
      // m_fileEditControlWRP
      // 
      resources.ApplyResources(this.m_fileEditControlWRP, "m_fileEditControlWRP");
      this.m_fileEditControlWRP.BrowseListItems = null;
      this.m_fileEditControlWRP.ErrorProviderBuddy = null;
      this.m_fileEditControlWRP.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
      this.m_fileEditControlWRP.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.Warp };
      this.m_fileEditControlWRP.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_fileEditControlWRP.INIComponent = null;
      this.m_fileEditControlWRP.Name = "m_fileEditControlWRP";
      this.m_fileEditControlWRP.RequiredFileExtension = "";
      // 
      // m_fileEditControlPLY
      // 
      resources.ApplyResources(this.m_fileEditControlPLY, "m_fileEditControlPLY");
      this.m_fileEditControlPLY.BrowseListItems = null;
      this.m_fileEditControlPLY.ErrorProviderBuddy = null;
      this.m_fileEditControlPLY.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
      this.m_fileEditControlPLY.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.Polygon };
      this.m_fileEditControlPLY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_fileEditControlPLY.INIComponent = null;
      this.m_fileEditControlPLY.Name = "m_fileEditControlPLY";
      this.m_fileEditControlPLY.RequiredFileExtension = "";
      // 
      // m_fileEditControlDatabase
      // 
      resources.ApplyResources(this.m_fileEditControlDatabase, "m_fileEditControlDatabase");
      this.m_fileEditControlDatabase.BrowseListItems = null;
      this.m_fileEditControlDatabase.ErrorProviderBuddy = null;
      this.m_fileEditControlDatabase.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
      this.m_fileEditControlDatabase.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.Database };
      this.m_fileEditControlDatabase.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_fileEditControlDatabase.INIComponent = null;
      this.m_fileEditControlDatabase.Name = "m_fileEditControlDatabase";
      this.m_fileEditControlDatabase.RequiredFileExtension = "";
      this.m_fileEditControlDatabase.FileTextChanged += new System.EventHandler(this.m_fileEditControlDatabase_TextChanged);
      // 
      // m_comboBoxControlFileType
      // 
      resources.ApplyResources(this.m_comboBoxControlFileType, "m_comboBoxControlFileType");
      this.m_comboBoxControlFileType.DataSource = null;
      this.m_comboBoxControlFileType.DefaultValue = "Database";
      this.m_comboBoxControlFileType.ErrorProviderBuddy = null;
      this.m_comboBoxControlFileType.Force = true;
      this.m_comboBoxControlFileType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_comboBoxControlFileType.INIComponent = null;
      this.m_comboBoxControlFileType.Name = "m_comboBoxControlFileType";
      this.m_comboBoxControlFileType.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
      this.m_comboBoxControlFileType.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControlFileType_SelectedValueChanged);
      this.m_comboBoxControlFileType.Load += new System.EventHandler(this.m_comboBoxControlFileType_Load);
      // 
      // m_fileEditControlESRIPRJ
      // 
      resources.ApplyResources(this.m_fileEditControlESRIPRJ, "m_fileEditControlESRIPRJ");
      this.m_fileEditControlESRIPRJ.BrowseListItems = null;
      this.m_fileEditControlESRIPRJ.ErrorProviderBuddy = null;
      this.m_fileEditControlESRIPRJ.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
      this.m_fileEditControlESRIPRJ.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.Projection };
      this.m_fileEditControlESRIPRJ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_fileEditControlESRIPRJ.INIComponent = null;
      this.m_fileEditControlESRIPRJ.Name = "m_fileEditControlESRIPRJ";
      this.m_fileEditControlESRIPRJ.RequiredFileExtension = "";
      // 
      // m_fileEditControlGMSYS
      // 
      resources.ApplyResources(this.m_fileEditControlGMSYS, "m_fileEditControlGMSYS");
      this.m_fileEditControlGMSYS.BrowseListItems = null;
      this.m_fileEditControlGMSYS.ErrorProviderBuddy = null;
      this.m_fileEditControlGMSYS.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
      this.m_fileEditControlGMSYS.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.GMSYSModel };
      this.m_fileEditControlGMSYS.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_fileEditControlGMSYS.INIComponent = null;
      this.m_fileEditControlGMSYS.Name = "m_fileEditControlGMSYS";
      this.m_fileEditControlGMSYS.RequiredFileExtension = "";
      // 
      // m_panelBottom
      // 
      resources.ApplyResources(this.m_panelBottom, "m_panelBottom");
      this.m_panelBottom.Controls.Add(this.btnOK);
      this.m_panelBottom.Controls.Add(this.btnCancel);
      this.m_panelBottom.Name = "m_panelBottom";
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Name = "btnOK";
      this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // m_labelControlChannel
      // 
      this.m_labelControlChannel.BuddyControl = this.m_comboBoxControlChannel;
      resources.ApplyResources(this.m_labelControlChannel, "m_labelControlChannel");
      this.m_labelControlChannel.Name = "m_labelControlChannel";
      // 
      // m_labelControlFilename
      // 
      this.m_labelControlFilename.BuddyControl = this.m_fileEditControlDatabase;
      resources.ApplyResources(this.m_labelControlFilename, "m_labelControlFilename");
      this.m_labelControlFilename.Name = "m_labelControlFilename";
      // 
      // m_labelControlFileType
      // 
      this.m_labelControlFileType.BuddyControl = this.m_comboBoxControlFileType;
      resources.ApplyResources(this.m_labelControlFileType, "m_labelControlFileType");
      this.m_labelControlFileType.Name = "m_labelControlFileType";
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "COORDSYS_COPYFROM";
      this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
      this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
      stringParameter1.BuddyControl = this.m_comboBoxControlChannel;
      stringParameter1.DefaultValue = "";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "CHAN";
      stringParameter2.BuddyControl = this.m_fileEditControlGrid;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "GRID";
      stringParameter3.BuddyControl = this.m_fileEditControlVoxel;
      stringParameter3.DefaultValue = "";
      stringParameter3.HelpDescription = "(none)";
      stringParameter3.Name = "VOXEL";
      stringParameter4.BuddyControl = this.m_fileEditControlPRJ;
      stringParameter4.DefaultValue = "";
      stringParameter4.HelpDescription = "(none)";
      stringParameter4.Name = "PRJ";
      stringParameter5.BuddyControl = this.m_fileEditControlWRP;
      stringParameter5.DefaultValue = "";
      stringParameter5.HelpDescription = "(none)";
      stringParameter5.Name = "WRP";
      stringParameter6.BuddyControl = this.m_fileEditControlPLY;
      stringParameter6.DefaultValue = "";
      stringParameter6.HelpDescription = "(none)";
      stringParameter6.Name = "PLY";
      stringParameter7.BuddyControl = this.m_fileEditControlDatabase;
      stringParameter7.DefaultValue = "";
      stringParameter7.HelpDescription = "(none)";
      stringParameter7.Name = "DATABASE";
      stringParameter8.BuddyControl = this.m_comboBoxControlFileType;
      stringParameter8.DefaultValue = "0";
      stringParameter8.HelpDescription = "(none)";
      stringParameter8.Name = "FILETYPE";
      stringParameter9.BuddyControl = this.m_fileEditControlESRIPRJ;
      stringParameter9.DefaultValue = "";
      stringParameter9.HelpDescription = "(none)";
      stringParameter9.Name = "ESRIPRJ";
      stringParameter10.BuddyControl = this.m_fileEditControlGMSYS;
      stringParameter10.DefaultValue = "";
      stringParameter10.HelpDescription = "(none)";
      stringParameter10.Name = "GMSYS";
      this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7,
        stringParameter8,
        stringParameter9,
        stringParameter10};
      // 
      // m_comboBoxControlEsriCS
      // 
      resources.ApplyResources(this.m_comboBoxControlEsriCS, "m_comboBoxControlEsriCS");
      this.m_comboBoxControlEsriCS.DataSource = null;
      this.m_comboBoxControlEsriCS.DefaultValue = "";
      this.m_comboBoxControlEsriCS.ErrorProviderBuddy = null;
      this.m_comboBoxControlEsriCS.Force = true;
      this.m_comboBoxControlEsriCS.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
      this.m_comboBoxControlEsriCS.INIComponent = null;
      this.m_comboBoxControlEsriCS.Name = "m_comboBoxControlEsriCS";
      this.m_comboBoxControlEsriCS.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
      this.m_comboBoxControlEsriCS.Required = true;
      // 
      // m_dualChoiceRadioControlEsriCS
      // 
      resources.ApplyResources(this.m_dualChoiceRadioControlEsriCS, "m_dualChoiceRadioControlEsriCS");
      this.m_dualChoiceRadioControlEsriCS.EqualColumnWidths = false;
      this.m_dualChoiceRadioControlEsriCS.ErrorProviderBuddy = null;
      this.m_dualChoiceRadioControlEsriCS.INIComponent = null;
      this.m_dualChoiceRadioControlEsriCS.Name = "m_dualChoiceRadioControlEsriCS";
      this.m_dualChoiceRadioControlEsriCS.ReadOnly = false;
      this.m_dualChoiceRadioControlEsriCS.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.m_dualChoiceRadioControlEsriCS.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.m_dualChoiceRadioControlEsriCS.CheckedChanged += new System.EventHandler(this.m_dualChoiceRadioControlEsriCS_CheckedChanged);
      // 
      // CopyFrom
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_dualChoiceRadioControlEsriCS);
      this.Controls.Add(this.m_comboBoxControlEsriCS);
      this.Controls.Add(this.m_fileEditControlGMSYS);
      this.Controls.Add(this.m_fileEditControlESRIPRJ);
      this.Controls.Add(this.m_labelControlFileType);
      this.Controls.Add(this.m_comboBoxControlFileType);
      this.Controls.Add(this.m_labelControlFilename);
      this.Controls.Add(this.m_labelControlChannel);
      this.Controls.Add(this.m_fileEditControlPRJ);
      this.Controls.Add(this.m_fileEditControlVoxel);
      this.Controls.Add(this.m_fileEditControlGrid);
      this.Controls.Add(this.m_panelBottom);
      this.Controls.Add(this.m_comboBoxControlChannel);
      this.Controls.Add(this.m_fileEditControlDatabase);
      this.Controls.Add(this.m_fileEditControlPLY);
      this.Controls.Add(this.m_fileEditControlWRP);
      this.HelpTopicID = "geogxnet.Ixritra_GX_CoordSysWizard_CopyFrom";
      this.Name = "CopyFrom";
      this.ShowIcon = false;
      this.Load += new System.EventHandler(this.CopyFrom_Load);
      this.m_panelBottom.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
