/*
 * Lets the user pick one or more section grids and loads each one into a database as its own line.
 * Each line gets X/Y trace positions, an optional elevation channel and, unless trace-only is
 * checked, an array channel holding the grid values. Run initializes the form and shows it only
 * when interactive; Execute then re-runs bValidateDialog and writes every grid. bValidateDialog is
 * shared by the OK button and Execute, so its prompts are gated on the form being visible. Every
 * database access uses Load, Current and Lock, with a finally block that releases symbol locks and
 * the edb lock.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Database
{
  [Translation("core", "GX/Database")]
  public class SectionGridsToDatabase : BaseForm
  {
    /// <summary>
    /// Container disposed in Dispose; ini is created on it in InitializeComponent.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private PanelControl m_panelButtons;
    private ButtonControl m_btnOK;
    private ButtonControl m_btnCancel;
    private FileEditControl inputGridFilesControl;
    private FileEditControl outputDatabaseControl;
    private ComboBoxControl arrayChannelControl;
    private ComboBoxControl elevationChannelControl;
    private CheckBoxControl saveTraceOnlyControl;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private LabelControl arrayChannelControlLabel;
    private LabelControl labelControl4;
    /// <summary>
    /// Binds the controls to the parameters TRACE_ONLY, GRD, GDB, CHAN and ELEV under group
    /// GRID2ARRAYGDB, as set up in InitializeComponent.
    /// </summary>
    private INI ini;

    public SectionGridsToDatabase()
    {
      InitializeComponent();
    }

    public SectionGridsToDatabase(IntPtr pGeo)
      : base(pGeo)
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Translation runs inside the grow bracket. The channel lists are built last, after
    /// base.InitializeForm and ini.RefreshControls, so they come from whatever database path the
    /// output control holds by then.
    /// </summary>
    protected override void InitializeForm()
    {
      StartGrowFormDuringTranslation();
      TranslateControls();
      base.InitializeForm();
      ini.RefreshControls();
      LoadChannelsListsIfDatabaseExists();
      EndGrowFormDuringTranslation();
    }

    /// <summary>
    /// The first grid in the list is the reference. Every other grid must pass
    /// ValidateGridProjection and share its coordinate system, and must also share its row count
    /// unless trace-only is set. Existing-database prompts run only when interactive, visible and
    /// the output file exists. Every failure adds to strINIError and returns false.
    /// </summary>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool bValidateDialog = true;

      if(!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        return false;

      string gridFiles = inputGridFilesControl.strFilePath();
      // Used as the number of files in the "|"-separated list; index 0 is read below as the
      // reference grid.
      int gridFilesCount = CSTR.iCountTokens(gridFiles, "|");

      string refGridFullName = string.Empty;
      string refGridName = string.Empty;
      CSTR.IGetMFile(gridFiles, ref refGridFullName, 0);
      CSTR.IFileNamePart(refGridFullName, ref refGridName, 0);

      using (CIMG refGrid = CIMG.CreateFile((int)GS.Cs_IMG_FORMAT.IXRITRA_GRID, refGridFullName, CSYS.NULL))
      {
        using (CIPJ refIPJ = CIPJ.Create())
        {
          refGrid.GetIPJ(refIPJ);
          bool saveTraceOnly = saveTraceOnlyControl.Checked;
          string errorString;
          // The reference grid is checked on its own here because the loop below starts at index
          // 1.
          if(!ValidateGridProjection(refIPJ, refGridName, out errorString))
          {
            if (bUseErrorProvider)
              ControlErrorProvider.SetError(inputGridFilesControl, errorString);
            strINIError += inputGridFilesControl.FormatINIErrorString(errorString);
            return false;
          }

          for(int index = 1; index < gridFilesCount; index++)
          {
            string gridFullName = string.Empty;
            string gridName = string.Empty;
            CSTR.IGetMFile(gridFiles, ref gridFullName, index);
            CSTR.IFileNamePart(gridFullName, ref gridName, 0);

            using(CIMG grid = CIMG.CreateFile((int)GS.Cs_IMG_FORMAT.IXRITRA_GRID, gridFullName, CSYS.NULL))
            {
              using(CIPJ ipj = CIPJ.Create())
              {
                grid.GetIPJ(ipj);
                if(!ValidateGridProjection(ipj, gridName, out errorString))
                {
                  if (bUseErrorProvider)
                    ControlErrorProvider.SetError(inputGridFilesControl, errorString);
                  strINIError += inputGridFilesControl.FormatINIErrorString(errorString);
                  return false;
                }

                // iNY becomes the width of the array channel (dataArrayVA.iCol in Execute), so
                // grids with different iNY cannot share one array channel. With trace-only set no
                // array is written, so this check is skipped.
                if(!saveTraceOnly && refGrid.iNY() != grid.iNY())
                {
                  errorString = string.Format(@_("Grids '{0}.grd' and '{1}.grd' have different depth increments. Please ensure all grids have the same depth increments."), refGridName, gridName);
                  if (bUseErrorProvider)
                    ControlErrorProvider.SetError(inputGridFilesControl, errorString);
                  strINIError += inputGridFilesControl.FormatINIErrorString(errorString);
                  return false;
                }

                // Only a definite NO fails; any other result from the comparison is accepted.
                if (refIPJ.iCoordinateSystemsAreTheSame(ipj) == (int)GS.Cs_COORDINATE_SYSTEMS_ARE_THE_SAME.NO)
                {
                  errorString = string.Format(@_("Grids '{0}.grd' and '{1}.grd' have different projections. Please ensure all grids have the same projection."), refGridName, gridName);
                  if (bUseErrorProvider)
                    ControlErrorProvider.SetError(inputGridFilesControl, errorString);
                  strINIError += inputGridFilesControl.FormatINIErrorString(errorString);
                  return false;
                }
              }
            }
          }

          //We need to confirm we will not modify the existing X/Y symbols
          if(CSYS.iInteractive() == (int)GS.Cs_INTERACTIVE.ON_ && Visible && CSYS.iFileExist(outputDatabaseControl.strFilePath()) == (int)GS.Cs_STATUS.SUCCESS_)
          {
            //Find all the symbol with X and Y names and confirm they have the same projection
            CEDB edb = null;
            // edb and db start null so the finally block releases only what was actually obtained,
            // including on the early return false paths.
            CDB db = null;
            try
            {
              CEDB.Load(outputDatabaseControl.strFilePath());
              edb = CEDB.Current();
              db = edb.Lock();

              int xSymbolOrdinal = db.FindSymb(TranslateForm._n("X"), (int)GS.Cs_SYMBOL_TYPE.CHANNEL);
              int ySymbolOrdinal = db.FindSymb(TranslateForm._n("Y"), (int)GS.Cs_SYMBOL_TYPE.CHANNEL);

              bool projectionChanged = false;
              // If neither X nor Y exists, there is nothing to compare and projectionChanged stays
              // false.
              if(xSymbolOrdinal != CONSTANTS.NOT_FOUND || ySymbolOrdinal != CONSTANTS.NOT_FOUND)
              {
                using(CIPJ symbolIPJ = CIPJ.Create())
                {
                  refGrid.GetIPJ(refIPJ);

                  // One symbolIPJ is reused: filled from X, compared, then overwritten from Y and
                  // compared.
                  bool xyAreTheSame = true;
                  if(xSymbolOrdinal != CONSTANTS.NOT_FOUND)
                  {
                    db.GetIPJ(xSymbolOrdinal, symbolIPJ);
                    if(symbolIPJ.iCoordinateSystemsAreTheSame(refIPJ) == (int)GS.Cs_COORDINATE_SYSTEMS_ARE_THE_SAME.NO)
                      xyAreTheSame = false;
                  }

                  if(ySymbolOrdinal != CONSTANTS.NOT_FOUND)
                  {
                    db.GetIPJ(ySymbolOrdinal, symbolIPJ);
                    if(symbolIPJ.iCoordinateSystemsAreTheSame(refIPJ) == (int)GS.Cs_COORDINATE_SYSTEMS_ARE_THE_SAME.NO)
                      xyAreTheSame = false;
                  }

                  // Answering yes sets projectionChanged, which suppresses the plain "already
                  // exists" question below since the user already agreed to change the lines.
                  if(!xyAreTheSame)
                  {
                    projectionChanged = true;
                    if(CSYS.iDisplayQuestion(Text, @_("The existing X/Y channels have a different projection than the input grid(s). Do you want to change the projection for the channels?")) == (int)GS.Cs_DISPLAY_QUESTION.NO)
                    {
                      errorString = @_("The existing X/Y channels have a different projection.");
                      if (bUseErrorProvider)
                        ControlErrorProvider.SetError(outputDatabaseControl, errorString);
                      strINIError += outputDatabaseControl.FormatINIErrorString(errorString);
                      return false;
                    }
                  }
                }
              }

              // Both stay 0 when trace-only is set or the array channel is not in the database, so
              // they compare equal and only the overwrite question can follow. Example: reference
              // iNY 120 and an existing array size of 100 gives 120 != 100, so the discrepancy
              // question is asked instead.
              int maxRowPerLine = 0;
              int maxColumnPerChannel = 0;
              if(!saveTraceOnly)
              {
                int arrayChannelOrdinal = db.FindSymb(arrayChannelControl.strGetName(), (int)GS.Cs_SYMBOL_TYPE.CHANNEL);
                if(arrayChannelOrdinal != CONSTANTS.NOT_FOUND)
                {
                  maxRowPerLine = refGrid.iNY();
                  maxColumnPerChannel = db.iGetChanArraySize(arrayChannelOrdinal);
                }
              }

              if (maxRowPerLine == maxColumnPerChannel && !projectionChanged && CSYS.iDisplayQuestion(Text, @_("The database already exists. Do you want to add/overwrite lines?")) == (int)GS.Cs_DISPLAY_QUESTION.NO)
                {
                  errorString = @_("The database already exists.");
                  if (bUseErrorProvider)
                    ControlErrorProvider.SetError(outputDatabaseControl, errorString);
                  strINIError += outputDatabaseControl.FormatINIErrorString(errorString);
                  return false;
                }

              // A yes here leads Execute's CreateRecreateOrGetArrayChannel to delete and recreate
              // the channel at the new width, which is the data loss the message warns about.
              if (maxRowPerLine != maxColumnPerChannel && CSYS.iDisplayQuestion(Text, String.Format(@_("The database contains an output array channel '{0}' with a different number of columns than the input grid.\n\n Do you want to add/overwrite lines? If YES then output array channel data will be discarded for all other lines because of the dimensional discrepancy."), arrayChannelControl.strGetName())) == (int)GS.Cs_DISPLAY_QUESTION.NO)
                {
                  errorString = @_("The database already exists.");
                  if (bUseErrorProvider)
                    ControlErrorProvider.SetError(outputDatabaseControl, errorString);
                  strINIError += outputDatabaseControl.FormatINIErrorString(errorString);
                  return false;
                }
            }
            finally
            {
              // Runs on every return from the try, so the early false returns still leave the
              // database unlocked.
              if(db != null)
                db.UnLockAllSymb();

              if(edb != null && edb.iIsLocked() == (int)GS.Cs_STATUS.SUCCESS_)
                edb.UnLock();
            }
          }
        }
      }

      // Still true here; every failure path returned false earlier.
      return bValidateDialog;
    }

    /// <summary>
    /// VERT and GRAVITY orientations pass only when the orientation origin Y is 0, and
    /// CROOKEDSECTION always passes. Any other orientation is rejected as not a section grid. The
    /// result is true exactly when no message was set.
    /// </summary>
    private bool ValidateGridProjection(CIPJ ipj, string gridName, out string error)
    {
      error = string.Empty;
      int orientation;
      orientation = ipj.iGetOrientation();
      if(orientation == (int)GS.Cs_SVCIPJOR.VERT || orientation == (int)GS.Cs_SVCIPJOR.GRAVITY)
      {
        double snapXline = 0, snapYline = 0, azimuth = 0, originX = 0, originY = 0;
        ipj.GetOrientationInfo(ref azimuth, ref snapXline, ref snapYline, ref originX, ref originY);
        if(originY != 0)
          error = String.Format(@_("'{0}.grd' is a non-vertical section grid. This type of grid cannot be proccessed in the current version."), gridName);
      }
      else if(orientation != (int)GS.Cs_SVCIPJOR.CROOKEDSECTION)
          error = String.Format(@_("'{0}.grd' is not section grid."), gridName);

      return string.IsNullOrEmpty(error);
    }

    
		/// <summary>
		/// When interactive mode is OFF the dialog is never shown, and res stays OK so Execute runs
		/// with the values the form already holds. An ApplicationException with an empty message
		/// counts as a cancel; one with a message aborts.
		/// </summary>
		[CGXAttribute("")]
    public void Run()
    {
      DialogResult res = DialogResult.OK;

      try
      {
        InitializeForm();

        if (CSYS.iInteractive() != (int)GS.Cs_INTERACTIVE.OFF)
        {
          res = ShowDialog();
        }
      }
      catch(ApplicationException ex)
      {
        if (ex.Message.Length > 0)
        {
          CSYS.Abort(ex.Message);
        }
        else
          res = DialogResult.Cancel;
      }
      catch (Exception e)
      {
        CSYS.Abort(@"Failure in the """ + Name + @""" GX.NET Form (" + e.Message + @")");
      }

      if (res == DialogResult.OK)
        {
          try
          {
          Execute();
          }
          catch(Exception e)
          {
            // Exceptions with an empty message are dropped without aborting.
            if (e.Message.Length > 0)
              CSYS.Abort(e.Message);
          }
        }
    }

    /// <summary>
    /// Validation repeats without the error provider. After ShowDialog returns the form is no
    /// longer Visible, so the overwrite and projection questions are not asked a second time. A
    /// failure passes the collected messages to CSYS.Abort.
    /// </summary>
    private void Execute()
    {
      string errors = string.Empty;
      if(!bValidateDialog(ref errors, false))
      {
        GeoEngine.Core.GXNet.CSYS.Abort(errors);
      }

      //STEP 1: Load existing db or create a new one
      CEDB edb = null;
      CDB db = null;
      
      try
      {
        string gridFiles = inputGridFilesControl.strFilePath();
        int gridFilesCount = CSTR.iCountTokens(gridFiles, "|");
        string databaseFullName = outputDatabaseControl.strFilePath();
        // A new database is sized from the grid count before it is loaded; an existing one is
        // opened as is.
        CreateNewDatabaseIfNotExist(databaseFullName, gridFilesCount);
        CEDB.Load(databaseFullName);
        edb = CEDB.Current();
        db = edb.Lock();
        bool saveTraceOnly = saveTraceOnlyControl.Checked;
        string lineSymbolName = string.Empty;
        string xName = TranslateForm._n(@"X");
        string yName = TranslateForm._n(@"Y");
        string elevationName = elevationChannelControl.strGetName();
        string arrayName = arrayChannelControl.strGetName();
        // X and Y are always created or reused; the elevation channel only when a name was chosen,
        // otherwise its ordinal stays NOT_FOUND and no elevation data is built or written.
        int xSymbolOrdinal = CreateOrGetChannel(db, xName);
        int ySymbolOrdinal = CreateOrGetChannel(db, yName);
        int elevationSymbolOrdinal = string.IsNullOrEmpty(elevationName) ? CONSTANTS.NOT_FOUND : CreateOrGetChannel(db, elevationName);

        // Progress is switched back off in the finally block whatever happens.
        CSYS.Progress(1);
        for(int index = 0; index < gridFilesCount; index++)
        {
          string gridName = string.Empty;
          string gridFullName = string.Empty;
          CSTR.IGetMFile(gridFiles, ref gridFullName, index);
          CSTR.IFileNamePart(gridFullName, ref gridName, 0);

          CSYS.ProgName(string.Format(@_("Importing data for {0}.grd"), gridName), (int)GS.Cs_PROG_PRIORITY.NORMAL);
          using(CIMG grid = CIMG.CreateFile((int)GS.Cs_IMG_FORMAT.IXRITRA_GRID, gridFullName, CSYS.NULL))
          {
            using (CIPJ ipj = CIPJ.Create())
            {
              using (CVV xTraceVV = CVV.Create((int)GS.Cs_VV_TYPES.REAL, 0))
              {
                using (CVV yTraceVV = CVV.Create((int)GS.Cs_VV_TYPES.REAL, 0))
                {
                  using (CVV depthVV = CVV.Create((int)GS.Cs_VV_TYPES.REAL, 0))
                  {
                    // A null elevationVV tells GetImageVVs to skip the elevation search.
                    using (CVV elevationVV = elevationSymbolOrdinal != CONSTANTS.NOT_FOUND ? CVV.Create((int)GS.Cs_VV_TYPES.REAL, 0) : null)
                    {
                      using (CVA dataArrayVA = CVA.Create((int)GS.Cs_VV_TYPES.REAL, grid.iNX(), grid.iNY()))
                      {
                        using (CVV xVV = CVV.Create((int)GS.Cs_VV_TYPES.REAL, 0))
                        {
                          grid.GetIPJ(ipj);
                          // GetImageVVs fills xVV with along-section distances, which
                          // CalculateTraceVVs needs next, so this order must hold.
                          GetImageVVs(grid, dataArrayVA, depthVV, elevationVV, xVV);
                          CalculateTraceVVs(grid, ipj, xVV, xTraceVV, yTraceVV);

                          // The line is named from "L" plus the grid name, so re-importing a grid
                          // with the same name overwrites that line. The last name produced is
                          // made the current line after the loop.
                          CDB.GenValidLineSymb("L" + gridName, ref lineSymbolName);
                          int lineSymbolOrdinal = CreateOrGetGridLine(db, lineSymbolName);

                          if(!saveTraceOnly)
                          {
                            // May delete and recreate the channel when its width differs from this
                            // grid's column count.
                            int arrayChannelOrdinal = CreateRecreateOrGetArrayChannel(db, arrayName, dataArrayVA.iCol());
                            db.PutChanVA(lineSymbolOrdinal, arrayChannelOrdinal, dataArrayVA);
                            // depthVV, with one value per array column, is attached to the array
                            // channel as its base coordinate info.
                            int baseCoordinateType = 5;
                            db.SetVABaseCoordinateInfo(arrayChannelOrdinal, baseCoordinateType, CONSTANTS.REAL_DUMMY, depthVV, "", 1);
                          }

                          db.PutChanVV(lineSymbolOrdinal, xSymbolOrdinal, xTraceVV);
                          db.PutChanVV(lineSymbolOrdinal, ySymbolOrdinal, yTraceVV);
                          // The projection is set from the first grid only; validation requires
                          // all grids to match it.
                          if(index == 0)
                            db.SetIPJ(xSymbolOrdinal, ySymbolOrdinal, ipj);
                          if(elevationSymbolOrdinal != CONSTANTS.NOT_FOUND)
                            db.PutChanVV(lineSymbolOrdinal, elevationSymbolOrdinal, elevationVV);
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }

        db.DelLine0();
        // Locks are released here and db nulled so the finally block does not release again. edb
        // is unlocked before the channels are loaded.
        db.UnLockAllSymb();
        db = null;
        edb.UnLock();

        if(!saveTraceOnly)
          edb.LoadChan(arrayName);
        edb.LoadChan(xName);
        edb.LoadChan(yName);
        if (elevationSymbolOrdinal != CONSTANTS.NOT_FOUND)
          edb.LoadChan(elevationName);
        // lineSymbolName still holds the last grid's line, so that line is shown.
        edb.SetCurLine(lineSymbolName);
        edb = null;
      }
      finally
      {
        CSYS.Progress(0);
        if(db != null)
          db.UnLockAllSymb();

        if(edb != null && edb.iIsLocked() == (int)GS.Cs_STATUS.SUCCESS_)
          edb.UnLock();
      }
    }

    /// <summary>
    /// Both lists are cleared first, so an empty path or a missing file leaves them empty.
    /// Otherwise the array list gets the database's array channels and the elevation list its
    /// normal channels.
    /// </summary>
    private void LoadChannelsListsIfDatabaseExists()
    {
      this.arrayChannelControl.Items.Clear();
      this.elevationChannelControl.Items.Clear();
      string databaseName = this.outputDatabaseControl.strFilePath();
      if(String.IsNullOrEmpty(databaseName))
        return;
      if(CSYS.iFileExist(databaseName) == (int)GS.Cs_STATUS.FAILURE_)
        return;

      CEDB edb = null;
      CDB db = null;
      try
      {
        CEDB.Load(databaseName);
        edb = CEDB.Current();
        db = edb.Lock();
        using(CLST arrayLST = CLST.Create((int)GS.Cs_CLST_FLAGS.MAX_INITIAL_LENGTH))
        {
          using(CLST normalLST = CLST.Create((int)GS.Cs_CLST_FLAGS.MAX_INITIAL_LENGTH))
          {
            db.ArrayLST(arrayLST);
            db.NormalChanLST(normalLST);
            this.arrayChannelControl.Init(arrayLST, (int)GS.Cs_ECLSTFLAGS2.NONE);
            this.elevationChannelControl.Init(normalLST, (int)GS.Cs_ECLSTFLAGS2.NONE);
          }
        }
      }
      finally
      {
        CSYS.Progress(0);
        if(db != null)
          db.UnLockAllSymb();

        if(edb != null && edb.iIsLocked() == (int)GS.Cs_STATUS.SUCCESS_)
          edb.UnLock();
      }
    }

    /// <summary>
    /// Leaves an existing file untouched. Example: 3 grids gives 200 lines and 300 channels; 250
    /// grids gives 250 lines and 350 channels.
    /// </summary>
    private void CreateNewDatabaseIfNotExist(string databaseName, int maxLines)
    {
      if(CSYS.iFileExist(databaseName) == (int)GS.Cs_STATUS.SUCCESS_)
        return;

      maxLines = Math.Max(maxLines, 200);
      int arrayLength = 50;
      int maxChannels = maxLines + 100;
      int lineSymbolNameLength = 10;
      int maxFilesInINXFormat = 100;
      string format = @"SUPER";
      string s = @"";
      CDB.Create(databaseName, maxLines, arrayLength, maxChannels, lineSymbolNameLength, maxFilesInINXFormat, format, s);
    }

    /// <summary>
    /// Finds or creates the line and locks it. The lock is released later by UnLockAllSymb in
    /// Execute.
    /// </summary>
    private int CreateOrGetGridLine(CDB db, string lineName)
    {
      int ordinal = db.FindSymb(lineName, (int)GS.Cs_SYMBOL_TYPE.LINE);
      if(ordinal == CONSTANTS.NOT_FOUND)
        ordinal = db.CreateSymb(lineName, (int)GS.Cs_SYMBOL_TYPE.LINE, (int)GS.Cs_SYMBOL_SPECIAL.INACTIVE, (int)GS.Cs_CHAN_TYPE.BYTE);

      db.LockSymb(ordinal, 1, CONSTANTS.NOT_FOUND);

      return ordinal;
    }

    /// <summary>
    /// Same pattern for REAL channels: the existing one is reused, otherwise one is created, and it
    /// is locked in both cases.
    /// </summary>
    private int CreateOrGetChannel(CDB db, string chanName)
    {
      int ordinal = db.FindSymb(chanName, (int)GS.Cs_SYMBOL_TYPE.CHANNEL);
      if(ordinal == CONSTANTS.NOT_FOUND)
        ordinal = db.CreateSymb(chanName, (int)GS.Cs_SYMBOL_TYPE.CHANNEL, (int)GS.Cs_SYMBOL_SPECIAL.INACTIVE, (int)GS.Cs_CHAN_TYPE.REAL);

      db.LockSymb(ordinal, 1, CONSTANTS.NOT_FOUND);

      return ordinal;
    }

    /// <summary>
    /// An existing channel whose array size differs from ny is deleted and recreated, discarding
    /// its data on every line. A matching one is just locked.
    /// </summary>
    private int CreateRecreateOrGetArrayChannel(CDB db, string arrayName, int ny)
    {
      int ordinal = db.FindSymb(arrayName, (int)GS.Cs_SYMBOL_TYPE.CHANNEL);
      if (ordinal == CONSTANTS.NOT_FOUND)
      {
        ordinal = db.CreateSymbEx(arrayName, (int)GS.Cs_SYMBOL_TYPE.CHANNEL, (int)GS.Cs_SYMBOL_SPECIAL.INACTIVE, (int)GS.Cs_CHAN_TYPE.REAL, ny);
        db.LockSymb(ordinal, 1, CONSTANTS.NOT_FOUND);
      }
      else if (db.iGetChanArraySize(ordinal) != ny)
      {
        db.LockSymb(ordinal, 1, CONSTANTS.NOT_FOUND);
        db.DeleteSymb(ordinal);
        ordinal = db.CreateSymbEx(arrayName, (int)GS.Cs_SYMBOL_TYPE.CHANNEL, (int)GS.Cs_SYMBOL_SPECIAL.INACTIVE, (int)GS.Cs_CHAN_TYPE.REAL, ny);
        db.LockSymb(ordinal, 1, CONSTANTS.NOT_FOUND);
      }
      else
        db.LockSymb(ordinal, 1, CONSTANTS.NOT_FOUND);
      
      return ordinal;
    }

    /// <summary>
    /// Fills, per grid column, the data array column, the along-section X value and optionally the
    /// elevation, then builds depthVV. Rows are reversed so array index 0 is the top row.
    /// </summary>
    private void GetImageVVs(CIMG img, CVA dataArrayVA, CVV depthVV, CVV elevationVV, CVV xVV)
    {
      int nx = img.iNX();
      int ny = img.iNY();
      double dx = 0, dy = 0, rx = 0, ry = 0, rot = 0;
      img.GetInfo(ref dx, ref dy, ref rx, ref ry, ref rot);
      using (CPG pg = CPG.Create(ny, nx, (int)GS.Cs_CHAN_TYPE.REAL))
      {
        using (CVV dataColumnVV = CVV.Create((int)GS.Cs_VV_TYPES.REAL, 0))
        {
          img.GetPG(pg);
          for (int dataCol = 0; dataCol < nx; dataCol++)
          {
            pg.ReadCol(dataCol, 0, 0, dataColumnVV);

            // We need to find the last value that is not a dummy to set the elevation
            if(elevationVV != null)
            {
              // Scans from the top row down to row 1 for the first non-dummy value. If none is
              // found above row 0, nothing is set for that column. Example: ry -500, dy 10, data
              // ending at row 48 gives -500+480 = -20.
              for(int dataRow = (int)ny - 1; dataRow > 0; dataRow--)
              {
                if(dataColumnVV.rGetReal(dataRow) != CONSTANTS.REAL_DUMMY)
                {
                  elevationVV.SetReal(dataCol, ry + dataRow*dy);
                  break;
                }
              }
            }
            
            dataColumnVV.Reverse();
            dataArrayVA.SetVV(dataCol, 0, dataColumnVV);
            // Along-section position of the column: rx + column * dx.
            xVV.SetReal(dataCol, rx + dataCol*dx);
          }
        }
      }

      // Stored in reverse to match the reversed columns. Example: ry -500, dy 10, ny 51 puts
      // -(−500+500)=0 at index 0 and 500 at index 50.
      for (int dataRow = 0; dataRow < ny; dataRow++)
        depthVV.SetReal((int)ny - dataRow - 1, -(ry + dataRow*dy));
    }

    /// <summary>
    /// Output VVs are sized to xVV. For a crooked section whose path VVs match that length, the x
    /// output gets the path's second VV and the y output its third. Otherwise each (x, 0) is
    /// converted with a PJ from the section projection to a copy with its orientation cleared.
    /// </summary>
    private void CalculateTraceVVs(CIMG img, CIPJ ipj, CVV xVV, CVV xTraceVVnew, CVV yTraceVVnew)
    {
      int len = xVV.iLength();
      xTraceVVnew.SetLen(len);
      yTraceVVnew.SetLen(len);

      using (CVV xTraceVV = CVV.Create((int)GS.Cs_VV_TYPES.REAL, 0))
      {
        using (CVV yTraceVV = CVV.Create((int)GS.Cs_VV_TYPES.REAL, 0))
        {
          using (CVV index = CVV.Create((int)GS.Cs_VV_TYPES.REAL, 0))
          {
            using (CIPJ ipjNormalView = CIPJ.Create())
            {
              ipj.Copy(ipjNormalView);
              ipjNormalView.ClearOrientation();

              using(CPJ pj = CPJ.CreateIPJ(ipj, ipjNormalView))
              {
                if (ipj.iGetOrientation() == (int)GS.Cs_SVCIPJOR.CROOKEDSECTION)
                {
                  // Get Trace Positions for Model View
                  int _context = CSYS.NULL;
                  ipj.GetCrookedSectionViewVVs(xTraceVV, yTraceVV, index, ref _context);
                  int traceLen = xTraceVV.iLength();
                  // A length mismatch falls through to the per-point conversion below.
                  if(traceLen == len)
                  {
                    xTraceVVnew.Copy(yTraceVV);
                    yTraceVVnew.Copy(index);
                    return;
                  }
                }
              
                for(int i = 0; i < len; i++)
                {
                  double xOrig = xVV.rGetReal(i);
                  double xTrans = xOrig;
                  double yTrans = 0;
                  pj.ConvertXY(ref xTrans, ref yTrans);
                  xTraceVVnew.SetReal(i, xTrans);
                  yTraceVVnew.SetReal(i, yTrans);
                }

              }
            }
          }
        }
      }
    }

    /// <summary>
    /// A failed validation sets DialogResult to None so the form stays open. Only a passing dialog
    /// writes its control values back through ini. Exceptions are shown in a message box and the
    /// error state is cleared.
    /// </summary>
    private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        if(!bValidateDialog())
        {
          DialogResult = DialogResult.None;
          return;
        }

        ini.SyncDiskToMatchCurrentControls();
      }
				catch(Exception ex)
				{
          if(ex.Message.Length > 0)
              MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
          CSYS.iClearErrAP();
          DialogResult = DialogResult.None;
				}
    }

    /// <summary>
    /// With trace-only set no array channel is written, so the array picker is neither required nor
    /// editable.
    /// </summary>
    private void saveTraceOnlyControl_CheckedChanged(object sender, EventArgs e)
    {
      arrayChannelControl.Required = !saveTraceOnlyControl.Checked;
      arrayChannelControl.Enabled = !saveTraceOnlyControl.Checked;
      arrayChannelControlLabel.Enabled = !saveTraceOnlyControl.Checked;
    }

    /// <summary>
    /// Keeps the channel lists in step with the database path typed or picked.
    /// </summary>
    private void outputDatabaseControl_FileTextChanged(object sender, EventArgs e)
    {
      LoadChannelsListsIfDatabaseExists();
    }
    
    /// <summary>
    /// Lays out the form and binds each input control to its ini parameter.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Ixritra.GX.Controls.IntParameter traceOnlyParameter = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.StringParameter gridParameter = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter databaseParameter = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter arrayChannelParameter = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter elevationParameter = new Ixritra.GX.Controls.StringParameter();
      this.saveTraceOnlyControl = new Ixritra.GX.Controls.CheckBoxControl();
      this.inputGridFilesControl = new Ixritra.GX.Controls.FileEditControl();
      this.outputDatabaseControl = new Ixritra.GX.Controls.FileEditControl();
      this.arrayChannelControl = new Ixritra.GX.Controls.ComboBoxControl();
      this.elevationChannelControl = new Ixritra.GX.Controls.ComboBoxControl();
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
      this.arrayChannelControlLabel = new Ixritra.GX.Controls.LabelControl();
      this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.m_panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // saveTraceOnlyControl
      // 
      this.saveTraceOnlyControl.ErrorProviderBuddy = null;
      this.saveTraceOnlyControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Standard;
      this.saveTraceOnlyControl.Location = new System.Drawing.Point(9, 189);
      this.saveTraceOnlyControl.Name = "saveTraceOnlyControl";
      this.saveTraceOnlyControl.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.saveTraceOnlyControl.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.saveTraceOnlyControl.Size = new System.Drawing.Size(281, 24);
      this.saveTraceOnlyControl.TabIndex = 13;
      this.saveTraceOnlyControl.CheckedChanged += new System.EventHandler(this.saveTraceOnlyControl_CheckedChanged);
      // 
      // inputGridFilesControl
      // 
      this.inputGridFilesControl.ErrorProviderBuddy = null;
      this.inputGridFilesControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Grid};
      this.inputGridFilesControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Standard;
      this.inputGridFilesControl.Location = new System.Drawing.Point(9, 50);
      this.inputGridFilesControl.MultipleFiles = true;
      this.inputGridFilesControl.Name = "inputGridFilesControl";
      this.inputGridFilesControl.Size = new System.Drawing.Size(388, 100);
      this.inputGridFilesControl.TabIndex = 1;
      // 
      // outputDatabaseControl
      // 
      this.outputDatabaseControl.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.No;
      this.outputDatabaseControl.ErrorProviderBuddy = null;
      this.outputDatabaseControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
      this.outputDatabaseControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
      this.outputDatabaseControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Database};
      this.outputDatabaseControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Standard;
      this.outputDatabaseControl.Location = new System.Drawing.Point(8, 156);
      this.outputDatabaseControl.Name = "outputDatabaseControl";
      this.outputDatabaseControl.Size = new System.Drawing.Size(388, 24);
      this.outputDatabaseControl.TabIndex = 3;
      this.outputDatabaseControl.FileTextChanged += new System.EventHandler(this.outputDatabaseControl_FileTextChanged);
      // 
      // arrayChannelControl
      // 
      this.arrayChannelControl.DataSource = null;
      this.arrayChannelControl.DefaultValue = "";
      this.arrayChannelControl.ErrorProviderBuddy = null;
      this.arrayChannelControl.Force = false;
      this.arrayChannelControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Standard;
      this.arrayChannelControl.Location = new System.Drawing.Point(8, 212);
      this.arrayChannelControl.Name = "arrayChannelControl";
      this.arrayChannelControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
      this.arrayChannelControl.Required = true;
      this.arrayChannelControl.Size = new System.Drawing.Size(388, 24);
      this.arrayChannelControl.TabIndex = 8;
      // 
      // elevationChannelControl
      // 
      this.elevationChannelControl.DataSource = null;
      this.elevationChannelControl.DefaultValue = "";
      this.elevationChannelControl.ErrorProviderBuddy = null;
      this.elevationChannelControl.Force = false;
      this.elevationChannelControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Standard;
      this.elevationChannelControl.Location = new System.Drawing.Point(8, 260);
      this.elevationChannelControl.Name = "elevationChannelControl";
      this.elevationChannelControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
      this.elevationChannelControl.Size = new System.Drawing.Size(388, 24);
      this.elevationChannelControl.TabIndex = 12;
      // 
      // m_panelButtons
      // 
      this.m_panelButtons.Controls.Add(this.m_btnOK);
      this.m_panelButtons.Controls.Add(this.m_btnCancel);
      this.m_panelButtons.Location = new System.Drawing.Point(0, 315);
      this.m_panelButtons.Name = "m_panelButtons";
      this.m_panelButtons.Size = new System.Drawing.Size(407, 35);
      this.m_panelButtons.TabIndex = 10;
      // 
      // m_btnOK
      // 
      this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_btnOK.Location = new System.Drawing.Point(45, 6);
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnOK.Size = new System.Drawing.Size(90, 23);
      this.m_btnOK.TabIndex = 11;
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
      // 
      // m_btnCancel
      // 
      this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btnCancel.Location = new System.Drawing.Point(274, 6);
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnCancel.Size = new System.Drawing.Size(90, 23);
      this.m_btnCancel.TabIndex = 12;
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // labelControl1
      // 
      this.labelControl1.BuddyControl = this.inputGridFilesControl;
      this.labelControl1.ImageIndex = -1;
      this.labelControl1.Location = new System.Drawing.Point(9, 32);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(134, 13);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "Input section grid(s) (.grd):";
      // 
      // labelControl2
      // 
      this.labelControl2.BuddyControl = this.outputDatabaseControl;
      this.labelControl2.ImageIndex = -1;
      this.labelControl2.Location = new System.Drawing.Point(9, 138);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(137, 13);
      this.labelControl2.TabIndex = 2;
      this.labelControl2.Text = "Output database name (.gdb):";
      // 
      // arrayChannelControlLabel
      // 
      this.arrayChannelControlLabel.BuddyControl = this.arrayChannelControl;
      this.arrayChannelControlLabel.ImageIndex = -1;
      this.arrayChannelControlLabel.Location = new System.Drawing.Point(9, 193);
      this.arrayChannelControlLabel.Name = "arrayChannelControlLabel";
      this.arrayChannelControlLabel.Size = new System.Drawing.Size(180, 13);
      this.arrayChannelControlLabel.TabIndex = 7;
      this.arrayChannelControlLabel.Text = "Output grid data array channel name:";
      // 
      // labelControl4
      // 
      this.labelControl4.BuddyControl = this.elevationChannelControl;
      this.labelControl4.ImageIndex = -1;
      this.labelControl4.Location = new System.Drawing.Point(9, 250);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(218, 13);
      this.labelControl4.TabIndex = 11;
      this.labelControl4.Text = "Output elevation channel name (if available):";
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "GRID2ARRAYGDB";
      this.ini.GSColorParameters = new GSColorParameter[] {
              };
      traceOnlyParameter.BuddyControl = this.saveTraceOnlyControl;
      traceOnlyParameter.DefaultValue = 0;
      traceOnlyParameter.HelpDescription = "(none)";
      traceOnlyParameter.Name = "TRACE_ONLY";
      this.ini.IntParameters = new IntParameter[] {
        traceOnlyParameter};
      this.ini.RealParameters = new RealParameter[] {
              };
      gridParameter.BuddyControl = this.inputGridFilesControl;
      gridParameter.DefaultValue = "";
      gridParameter.HelpDescription = "(none)";
      gridParameter.Name = "GRD";
      databaseParameter.BuddyControl = this.outputDatabaseControl;
      databaseParameter.DefaultValue = "";
      databaseParameter.HelpDescription = "(none)";
      databaseParameter.Name = "GDB";
      arrayChannelParameter.BuddyControl = this.arrayChannelControl;
      arrayChannelParameter.DefaultValue = "";
      arrayChannelParameter.HelpDescription = "(none)";
      arrayChannelParameter.Name = "CHAN";
      elevationParameter.BuddyControl = this.elevationChannelControl;
      elevationParameter.DefaultValue = "";
      elevationParameter.HelpDescription = "(none)";
      elevationParameter.Name = "ELEV";
      this.ini.StringParameters = new StringParameter[] {
        gridParameter,
        databaseParameter,
        arrayChannelParameter,
        elevationParameter};
      // 
      // SectionGridsToDatabase
      // 
      this.AcceptButton = this.m_btnOK;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.ClientSize = new System.Drawing.Size(404, 350);
      this.Controls.Add(this.labelControl4);
      this.Controls.Add(this.arrayChannelControlLabel);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.saveTraceOnlyControl);
      this.Controls.Add(this.elevationChannelControl);
      this.Controls.Add(this.arrayChannelControl);
      this.Controls.Add(this.outputDatabaseControl);
      this.Controls.Add(this.inputGridFilesControl);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "geogxnet.Ixritra_GX_Database_SectionGridsToDatabase";
      this.Name = "SectionGridsToDatabase";
      this.Text = "Section Grids to Database";
      this.m_panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
