namespace Ixritra.GX.VoxUtils
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using Ixritra.GX.Controls;
  using Ixritra.GX.Controls.Helpers;
  using GeoEngine.Core.GXNet;

  /// <summary>
  /// This utility allows you to Sample a Voxel file along the lines of the Current Database.
  /// </summary>
  [Translation("core", "GX/Voxel")]
  public class SampleFromVoxel : BaseForm
  {
    private Desktop.GXNet.CEDB EData;
    private CDB hDB;
    private CVOX hVOX;
    private CIPJ dbIPJ;
    private CIPJ voxIPJ;
    private CPJ Projection;
    private int xRefChan = -1;
    private int yRefChan = -1;
    private int zRefChan = -1;
    private int samplesChan = -1;
    private bool isVoxelThematic = false;
    private CTPAT ThematicPatternHandle;
    private CVV vectorSampleThematicHandle;
    private Int32 voxelDataType = -2147483647;
    private bool setChannelDecimals;
    private Ixritra.GX.Controls.PanelControl m_panelButtons;
    private Ixritra.GX.Controls.ButtonControl m_btnOK;
    private Ixritra.GX.Controls.ButtonControl m_btnCancel;
    private Ixritra.GX.Controls.LabelControl labelForOutputSampledChannel;
    private Ixritra.GX.Controls.LabelControl labelForVoxelFileName;
    private Ixritra.GX.Controls.FileEditControl VoxelFile;
    private System.ComponentModel.IContainer components;
    private INI ini1;
    private Ixritra.GX.Controls.LabelControl labelControlInterpolationMethod;
    private Ixritra.GX.Controls.ComboBoxControl InterpolationMethod;
    private Ixritra.GX.Controls.ComboBoxControl SamplesChannel;

    /// <summary>
    /// Default constructor
    /// </summary>
    public SampleFromVoxel()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Default constructor
    /// </summary>
    public SampleFromVoxel(IntPtr pGeo)
      : base(pGeo)
		{
			this.InitializeComponent();
		}

    /// <summary>
    /// Overried of protected Dispose method.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // The thematic pattern and the vector handle are released whether or not disposing is true.
      // They are made lazily and may still be null.
      if (this.ThematicPatternHandle != null)
        this.ThematicPatternHandle.Dispose();

      if (this.vectorSampleThematicHandle != null)
        this.vectorSampleThematicHandle.Dispose();

      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// User over-ride of INI form initialization.  This is called before the window is 
    /// shown non-modal, or before calling ShowDialog() to allow access to the m_GeoFormInifile member.
    /// </summary>
    protected override void InitializeForm()
    {
      // translate
      base.StartGrowFormDuringTranslation();
      this.TranslateControls();
      base.InitializeForm();

      try
      {
        // get the database, locked
        this.EData = Ixritra.Desktop.GXNet.CEDB.Current();
        this.hDB = this.EData.Lock();

        // Populate list box choices.
        this.InterpolationMethod.AddItem(this._("Linear"), "L");
        this.InterpolationMethod.AddItem(this._("Nearest"), "N");
        this.ini1.RefreshControl(this.InterpolationMethod);

        // Populate combo box choices.

        // All the channels currently on the database.
        CLST channelList = CLST.Create(128);
        this.hDB.ChanLST(channelList);
        // Number of available channels.
        int numberOfDbChannels = channelList.iSize();

        List<int> channelsToExclude = new List<int>();
        // Defined channels and good enough if only add these here, and no others. 
        channelsToExclude.Add(this.hDB.GetXYZChanSymb(0));
        channelsToExclude.Add(this.hDB.GetXYZChanSymb(1));
        channelsToExclude.Add(this.hDB.GetXYZChanSymb(2));

        for (int i = 0; i < numberOfDbChannels; i++)
        {
          int chanSymbol = channelList.iGetInt(1, i);
          if (!channelsToExclude.Contains(chanSymbol))
          {
            string channelName = string.Empty;
            channelList.GtItem(0, i, ref channelName);
            this.SamplesChannel.AddItem(channelName, chanSymbol.ToString());
          }
        }
        this.ini1.RefreshControl(this.SamplesChannel);

      } // try
      finally
      {
        // The database is only held for the time it takes to fill the lists. It is unlocked even
        // if filling fails, and Execute locks it again later.
        if (this.hDB != null) { EData.UnLock(); this.hDB = null; }
        base.EndGrowFormDuringTranslation();

      } // finally

    } // InitializeForm()

    /// <summary>
    /// Overriden base.bValidateDialog(ref string strINIError, bool bUseErrorProvider) method.
    /// </summary>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider /* = true */)
    {
      bool bFormValid = true;

      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        bFormValid = false;

      if (!Validator.IsChannelNameValid(this.SamplesChannel.CurrentValue()))
      {
        this.ControlErrorProvider.SetError(this.SamplesChannel, this._("Channel name is not a valid channel  name."));
        bFormValid = false;
      }

      return bFormValid;

    } // bValidateDialog()

    /// <summary>
    /// User implementation of the Run method.  This allows this GeoForm to be controlled from the GX-specific INI file and 
    /// also to be run non interactively.
    /// </summary>
    [CGXAttribute("")]
    public void Run()
    {
      // Falgs used to determine which flavour of No Z we have.
      bool hasChannelArray = false;
      bool noZ = false;

      try
      {
        EData = Ixritra.Desktop.GXNet.CEDB.Current();
        hDB = EData.Lock();

        zRefChan = hDB.GetXYZChanSymb(2);
        if (zRefChan == -1)
          noZ = true;
        else
        {
          // The Z channel is read-locked only to check its array size. The finally block unlocks
          // it and resets zRefChan to -1 so a value left in the field is not taken as set up.
          hDB.LockSymb(zRefChan, 1, 0);
          if (hDB.iGetChanArraySize(zRefChan) > 1)
            hasChannelArray = true;
        }
      } // try
      finally
      {
        if (hDB != null)
        {
          if(zRefChan != -1)
            hDB.UnLockSymb(zRefChan);
          zRefChan = -1;
          EData.UnLock();
          hDB = null;
        }
      } // finally

      // A database without a Z channel, or with an array Z channel, is handed to another tool.
      // This form only handles a single-column Z channel.
      if (noZ)
      {
        SampleFromVoxelNoZChannel samplerToDetermineZ = new SampleFromVoxelNoZChannel();
        samplerToDetermineZ.Run();
      }
      else
      {
        if(hasChannelArray)
        {
          SampleVoxelToCDIDatabase arraySampler = new SampleVoxelToCDIDatabase();
          arraySampler.Run();
        }
        else
        {
          this.RunDialog();
        } // if/else
      } // if/else

    } // Run()

    /// <summary>
    /// Handles running the dialog and checking of dialogresults
    /// etc.
    /// </summary>
    public void RunDialog()
    {
      DialogResult result = DialogResult.OK;

      try
      {
        this.InitializeForm();

        // When the tool is not run interactively, the controls are filled from the stored
        // parameters and the tool goes straight to Execute without showing the dialog.
        if (!IsRunningInteractive())
        {
          this.ini1.RefreshControls();
          
        } // if
        else
        {
          result = this.ShowDialog();

        } // else
      } // try
      catch (System.ApplicationException applicationEx)
      {
        // An ApplicationException with an empty message is treated as a quiet cancel, so Execute
        // is skipped. Any other message aborts the tool.
        if (applicationEx.Message.Length > 0)
          CSYS.Abort(applicationEx.Message);
        else
          result = DialogResult.Cancel;
      } // catch (System.ApplicationException ex)
      catch (Exception ex)
      {
        CSYS.Abort(this.CreateGXFailureMessage(ex.Message));
      } // catch (Exception ex)

      // Might result if user hits OK on dialog.
      if (result == DialogResult.OK)
      {
        try
        {
          this.Execute();
        } // try
        catch (Exception ex)
        {
          if (ex.Message.Length > 0)
            CSYS.Abort(ex.Message);
        } // catch (Exception ex)

      } // if
    } // RunDialog()

    #region Private Methods

    /// <summary>
    /// Start here if the dialog is OK.
    /// </summary>
    private void Execute()
    {
      string strError = string.Empty;

      // Validate here ?
      if (!this.bValidateDialog(ref strError, false))
        CSYS.Abort(strError);

      bool databaseUnlocked = false;
      try
      {
        // Initialize all handles
        this.LockActiveDatabase();
        this.InitializeVoxelHandle();
        this.InitializeTheRequiredChannelHandles();
        this.GetDatabaseProjection();
        this.GetVoxelProjection();

        // Database projection is not known but voxel projection is known.
        if (this.DatabaseProjectionIsUnknown() && this.VoxelProjectionIsKnown())
        {
          this.AssignVoxelProjectionToDatabase();
        } // if

        // This must come after both projections are read, because the conversion goes from the
        // database projection to the voxel projection.
        this.GetProjection();
        
        this.ProcessEachDatabaseLine();
        // The database is unlocked here, before the channel is loaded for display, because
        // LoadChan goes through the editor. If anything earlier throws, the finally block unlocks it.
        this.UnlockActiveDatabase();
        databaseUnlocked = true;
        if (SampleFromVoxel.IsRunningInteractive())
        {
          this.DisplaySampleChannelInDatabase();
        } // if
      } // try
      finally
      {
        if (!databaseUnlocked && this.hDB != null)
          this.UnlockActiveDatabase();
        this.ReleaseHandles();
      } // finally

    } // Execute()

    private void GetProjection()
    {
      this.Projection = CPJ.CreateIPJ(this.dbIPJ, this.voxIPJ);
    }

    /// <summary>
    /// Unlock the active database
    /// </summary>
    private void UnlockActiveDatabase()
    {
      this.EData.UnLock();
    }

    /// <summary>
    /// Load the sample channel in the database
    /// </summary>
    private void DisplaySampleChannelInDatabase()
    {
      this.EData.LoadChan(this.SamplesChannel.CurrentValue());
    }
    private static bool IsRunningInteractive()
    {
      return CSYS.iInteractive() == 1;
    }

    /// <summary>
    /// Release all handles
    /// </summary>
    private void ReleaseHandles()
    {
      if (this.EData != null)
        this.EData.Dispose();

      if (this.hDB != null)
        this.hDB.Dispose();

      if (this.hVOX != null)
        this.hVOX.Dispose();

      if (this.dbIPJ != null)
        this.dbIPJ.Dispose();

      if (this.voxIPJ != null)
        this.voxIPJ.Dispose();

      if (this.Projection != null)
        this.Projection.Dispose();
    }

    /// <summary>
    /// This methos performs the calls that does the actual sampling of the 
    /// voxel for each line in the database.
    /// </summary>
    private void ProcessEachDatabaseLine()
    {
      // A one dimenstional methodology was considered, but memory performance was estimted at 
      // 26 Bytes per vector, which would mean when sampling a 25000 vector line we would need
      // 650K RAM just for the handling. Storage of this could also present problems because
      // of potential for many non-sequential lines being processed within same database.

      const int vvOne = 5;

      try
      {
        // "L" selects method 1. Any other stored value, including "N", selects method 0.
        int method = InterpolationMethod.strGetValue().Equals("L") ? 1 : 0;
        int totalLinesToProcess = hDB.iCountSelLines();
        int currentLineIndex = 0;
        CSYS.Progress(1);
        CSYS.ProgName("", 1);
        int currentSymbol = hDB.FirstSelLine();
        this.LockAllRequiredChannels();
        string lineName = "";
        using (CVOXE profiler = CVOXE.Create(this.hVOX))
        using (CVV xArray = CVV.CreateExt(vvOne, 0))
        using (CVV yArray = CVV.CreateExt(vvOne, 0))
        using (CVV zArray = CVV.CreateExt(vvOne, 0))
        using (CVV sampleHandle = CVV.CreateExt(vvOne, 0))
        {
          // The loop runs until NextSelLine returns a symbol that is not a valid line. With no
          // lines selected, FirstSelLine already fails this test and no line is written.
          while (this.hDB.iIsLineValid(currentSymbol) == 1)
          {
            this.hDB.LockSymb(currentSymbol, 1, 0);
            this.hDB.IGetSymbName(currentSymbol, ref lineName);
            this.hDB.UnLockSymb(currentSymbol);
            CSYS.ProgName(string.Format(this._("Processing Line {0}"), lineName), 0);

            CSYS.ProgUpdateL(currentLineIndex, totalLinesToProcess);
            // CSYS.Cancel is called when the user asks to stop. Lines already written keep their
            // samples, and the finally block still releases the channel locks.
            if (CSYS.iCheckStop() == 1)
              CSYS.Cancel();

            this.hDB.GetChanVV(currentSymbol, this.xRefChan, xArray);
            this.hDB.GetChanVV(currentSymbol, this.yRefChan, yArray);
            this.hDB.GetChanVV(currentSymbol, this.zRefChan, zArray);
            // Converts the reference coordinates in place from the database projection to the
            // voxel projection, so the vectors now hold voxel coordinates. The result is only used
            // for profiling and is never written back.
            this.Projection.ConvertVV3(xArray, yArray, zArray);

            // Always process as Doubles for simplicity, then will see what to do.
            sampleHandle.ReFidVV(xArray);
            sampleHandle.SetLen(xArray.iLength());

            if (this.isVoxelThematic)
            {
              // Thematic voxels are always profiled with method 0 whatever the dialog says. Class
              // indices must not be blended between cells, so 0 is used here while "L" maps to 1
              // below.
              profiler.Profile(xArray, yArray, zArray, sampleHandle, 0);
              this.ProfileThematicVoxel(sampleHandle);
              // The string vector holds the class names, not sampleHandle. The output channel must
              // therefore be a string channel, which InitializeTheRequiredChannelHandles makes
              // sure of.
              this.hDB.PutChanVV(currentSymbol, this.samplesChan, vectorSampleThematicHandle);
            } // if
            else
            {
              profiler.Profile(xArray, yArray, zArray, sampleHandle, method); 
              this.hDB.PutChanVV(currentSymbol, this.samplesChan, sampleHandle);
            } // else
            
            currentSymbol = this.hDB.NextSelLine(currentSymbol);          
            currentLineIndex++;
          } // while

          // Set the upper limit channel decimals to accomodate the 
          // amount of digits that was input.
          if (this.setChannelDecimals)
            this.SetOutputChannelDecimalsToMatchDataPrecision();

          CSYS.Progress(0);
          // The maker is set after all lines are written, so it is recorded only when processing
          // finishes without cancel or abort.
          this.hDB.EasyMakerSymb(this.samplesChan, this._("VOXEL Sample"), TranslateForm._n("VOXEL_SAMPLE_CHANNEL;"));
        }
      }
      finally
      {
        this.UnLockAllRequiredChannels();
      } // finally
    } // ProcessEachDatabaseLine

    /// <summary>
    /// If range of data within a line is less
    /// than decimal precision, we should set the 
    /// channel's decimal mode so it shows values.
    /// </summary>
    private void SetOutputChannelDecimalsToMatchDataPrecision()
    {
      int currentLine = this.hDB.FirstSelLine();
      CST stSampleChanStats = CST.Create();
      double overAllTotalMin = -1e32;
      double overAllTotalMax = -1e32;

      while (this.hDB.iIsLineValid(currentLine) == 1)
      {
        // The line is only read-locked around the statistics call and unlocked before the results
        // are read. The per-line min and max come from the statistics object, not from the
        // database.
        this.hDB.LockSymb(currentLine, 0, 0);
        // Adding a new channel including its data to check min max
        // here, to avoid a 2pass run of the grid.
        Ixritra.Desktop.GXNet.CDU.Stat(this.hDB, currentLine, this.samplesChan, stSampleChanStats);
        this.hDB.UnLockSymb(currentLine);
        double currentLineSampleMin = stSampleChanStats.rGetInfo((int)eST.MIN);
        double currentLineSampleMax = stSampleChanStats.rGetInfo((int)eST.MAX);


        // -1e32 is the marker for "no value" in both the per-line statistics and the running
        // totals. A line whose statistic comes back as -1e32 adds nothing, and the first line with
        // data seeds both bounds.
        if (currentLineSampleMin != -1e32)
        {
          if (overAllTotalMin == -1e32)
          {
            overAllTotalMin = currentLineSampleMin;
            overAllTotalMax = currentLineSampleMax;
          }

          else
          {
            overAllTotalMin = Math.Min(overAllTotalMin, currentLineSampleMin);
            overAllTotalMax = Math.Max(overAllTotalMax, currentLineSampleMax);
          }
        } // if 

        currentLine = this.hDB.NextSelLine(currentLine);
      } // while

      // Every selected line gave -1e32, so there is nothing to size the decimals from. The channel
      // decimals stay as they were.
      if (overAllTotalMin == -1e32)
        return;

      // From here on this holds the largest absolute value over all selected lines, not the
      // maximum. A range of -500 to 3 gives 500, so large negative samples decide the precision
      // too.
      overAllTotalMax = Math.Max(Math.Abs(overAllTotalMin), Math.Abs(overAllTotalMax));

      if (overAllTotalMax > 0)
      {
        // Worked example: a largest absolute sample of 0.001 gives -log10(0.001) + 4 = 7 decimals,
        // and 0.1 gives 5. A value of 100 gives 2, which leaves the channel as it was. Only levels
        // above 2 change the channel, and those are then raised to at least 10.
        int decimalLevel = (int)(Math.Log10(overAllTotalMax) * -1 + 4);
        if (decimalLevel > 2)
        {
          decimalLevel = Math.Max(10, decimalLevel);
          hDB.SetChanDecimal(this.samplesChan, decimalLevel);
        }
      } // if
    } // SetOutputChannelDecimalsToMatchDataPrecision()

    /// <summary>
    /// Profile thematic voxels.
    /// </summary>
    /// <param name="vectorSampleHandle"></param>
    private void ProfileThematicVoxel(CVV vectorSampleHandle)
    {
      // Initialize VOxel thematic pattern handle and vector handle.
      if (this.ThematicPatternHandle == null)
      {
        this.ThematicPatternHandle = CTPAT.Create();
        this.hVOX.GetTPAT(this.ThematicPatternHandle);
        // The handle is created once, on the first line, and reused for every later line. Dispose
        // releases it together with the pattern.
        this.vectorSampleThematicHandle = CVV.CreateExt(-1024, 0);
      } // if

      int length = vectorSampleHandle.iLength();
      this.vectorSampleThematicHandle.ReFidVV(vectorSampleHandle);
      this.vectorSampleThematicHandle.SetLen(length);

      int alpha = 0;
      string thematicPatternName = "";
      string thematicPatternDescription = "";
      string thematicPatternClass = "";

      // Every entry starts as "*" so that dummy samples still get a value in the string channel.
      this.vectorSampleThematicHandle.FillString("*");

      // Lookup pattern for thematic voxels.
      for (int i = 0; i < length; i++)
      {
        // The integer dummy marks samples outside the voxel or without data. Those entries keep
        // the "*" fill instead of a pattern name.
        int val = vectorSampleHandle.iGetInt(i);

        // Do not waste time on dummies
        if (val != -2147483647)
        {
          this.ThematicPatternHandle.IGetSolidPattern(val,
                                                      ref thematicPatternName,
                                                      ref thematicPatternDescription,
                                                      ref thematicPatternClass,
                                                      ref alpha);

          this.vectorSampleThematicHandle.SetString(i, thematicPatternName);
        } // if
      } // for
    } // ProfileThematicVoxel(CVV vectorSampleHandle)

    /// <summary>
    /// Check if voxel projection is known.
    /// </summary>
    /// <returns></returns>
    private bool VoxelProjectionIsKnown()
    {
      return !(this.voxIPJ.iSourceType() == (int)eIPJ_SOURCE.NONE);
    } // VoxelProjectionIsKnown()

    /// <summary>
    /// Assign voxel projection to database if
    /// voxel projection is known, but database's is not.
    /// Will ignore changes to the database repository item
    /// for consistency with past code.
    /// </summary>
    private void AssignVoxelProjectionToDatabase()
    {
      this.hDB.LockSymb(this.xRefChan, 1, 0);
      this.hDB.LockSymb(this.yRefChan, 1, 0);
      this.hDB.SetIPJ(xRefChan, yRefChan, this.voxIPJ);
      this.hDB.UnLockSymb(this.xRefChan);
      this.hDB.UnLockSymb(this.yRefChan);
    } // AssignVoxelProjectionToDatabase()

    /// <summary>
    /// Is the database projection unknown ?
    /// </summary>
    /// <returns></returns>
    private bool DatabaseProjectionIsUnknown()
    {
      return dbIPJ.iSourceType() == (int)eIPJ_SOURCE.NONE;
    } // DatabaseProjectionIsUnknown() 

    /// <summary>
    /// Gets the projection of the source voxel
    /// </summary>
    private void GetVoxelProjection()
    {
      this.voxIPJ = CIPJ.Create();
      this.hVOX.GetIPJ(this.voxIPJ);
    } 
    
    /// <summary>
    /// Gets the projection of the current database.
    /// </summary>
    private void GetDatabaseProjection()
    {
      this.hDB.LockSymb(this.xRefChan, 1, 0);
      this.dbIPJ = CIPJ.Create();
      this.hDB.GetIPJ(this.xRefChan, this.dbIPJ);
      this.hDB.UnLockSymb(this.xRefChan);
    }   
  
    /// <summary>
    /// Set up all hadlings needed for the voxel. Open and validate it.
    /// </summary>
    private void InitializeVoxelHandle()
    {
      this.hVOX = CVOX.Create(this.VoxelFile.CurrentValue());
      int temp1 = -2147483647;
      int temp2 = -2147483647;
      int temp3 = -2147483647;
      int temp4 = -2147483647;
      
      this.hVOX.GetInfo(ref this.voxelDataType,ref temp1, ref temp2, ref temp3, ref temp4);
      this.isVoxelThematic = (this.hVOX.iIsThematic() == 1) ? true : false;
    } // InitializeVoxelHandle()

    /// <summary>
    /// Wsets up the channel handles that we need. If the the output 
    /// channel does not exist, we create it. We mimic the X channel's
    /// parameters. 
    /// </summary>
    private void InitializeTheRequiredChannelHandles()
    {
      this.xRefChan = hDB.GetXYZChanSymb(0);
      if (xRefChan == -1)
        CSYS.Abort(this._("The current X channel was not found in the current database."));

      this.yRefChan = this.hDB.GetXYZChanSymb(1);
      if (yRefChan == -1)
        CSYS.Abort(this._("The current Y channel was not found in the current database."));

      this.zRefChan = this.hDB.GetXYZChanSymb(2);
      if (zRefChan == -1)
        CSYS.Abort(this._("The current Z channel was not found in the current database."));

      if (this.hDB.iExistChan(this.SamplesChannel.CurrentValue()) == 0)
      {
        if (this.isVoxelThematic)
        {
          // For Thematic voxels, we want the sample to default to S and D, and we dont want to use dup symb becasue 
          // the source channel is often MS ( or some other crazy VOXEL OBJECT )
          this.samplesChan = this.hDB.CreateSymb(this.SamplesChannel.CurrentValue(), (Int32)eDB_SYMB.CHANNEL, 0, -1024);
        }
        else
        {
          // The new numeric channel copies the X channel's settings, such as type and decimals.
          // This is why its decimals may need adjusting after sampling.
          this.samplesChan = this.hDB.DupSymb(this.xRefChan, this.SamplesChannel.CurrentValue());
          // DupSymb leaves the new channel locked, so it is unlocked here. LockAllRequiredChannels
          // can then take a write lock on it later.
          this.hDB.UnLockSymb(this.samplesChan);
          this.setChannelDecimals = true;
        } // else
      } // if
      else
      {
        this.samplesChan = this.hDB.FindChan(this.SamplesChannel.CurrentValue());
      } // else


      if (this.isVoxelThematic)
      {
        // A channel type above 0 is treated as non-string here. For a thematic voxel, an existing
        // numeric output channel is deleted and made again as a string channel of the same name,
        // and its old contents are lost.
        if (this.hDB.iGetChanType(samplesChan) > 0)
        {
          // Does not appear to be string -> delete and make a new one with string type
          this.hDB.LockSymb(samplesChan, 1, 0);
          this.hDB.DeleteSymb(this.samplesChan);
          this.hDB.CreateSymb(this.SamplesChannel.CurrentValue(), (Int32)eDB_SYMB.CHANNEL, 0, -1024);
          // The symbol is looked up again because the old samplesChan no longer exists after
          // DeleteSymb.
          this.samplesChan = this.hDB.FindChan(this.SamplesChannel.CurrentValue());
        } // if
      } // if
    } // InitializeTheRequiredChannelHandles()

    /// <summary>
    /// Wrapper for the EDB Lock. Just for internal readabilty.
    /// </summary>
    private void LockActiveDatabase()
    {
      this.EData = Desktop.GXNet.CEDB.Current();
      this.hDB = this.EData.Lock();
    } //    LockActiveDatabase()

    /// <summary>
    /// Locks all required channels. We only need read lock on refernce channels and write
    /// lock on the channel we are writing.
    /// </summary>
    private void LockAllRequiredChannels()
    {
      this.hDB.LockSymb(this.xRefChan, 0, 0);
      this.hDB.LockSymb(this.yRefChan, 0, 0);
      this.hDB.LockSymb(this.zRefChan, 0, 0);
      this.hDB.LockSymb(this.samplesChan, 1, 0);
    }

    /// <summary>
    /// Unlock all channels
    /// </summary>
    private void UnLockAllRequiredChannels()
    {
      this.hDB.UnLockSymb(this.xRefChan);
      this.hDB.UnLockSymb(this.yRefChan);
      this.hDB.UnLockSymb(this.zRefChan);
      this.hDB.UnLockSymb(this.samplesChan);
    }

    #endregion 
    
    /// <summary>
    /// Event handler for OK.
    /// </summary>
    private void m_btnOK_Click(object sender, System.EventArgs e)
    {
      try
      {
				// If validation fails, DialogResult is set to None so the dialog stays open.
				// Otherwise the OK button would close it.
				if (!this.bValidateDialog())
        {
          this.DialogResult = DialogResult.None;
          return;
        } // if

        // Interactive has done this for us.
        this.ini1.SyncDiskToMatchCurrentControls();

      } // try
      catch (System.Exception ex)
      {
        if (ex.Message.Length > 0)
        {
          MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // The error has already been shown in a message box, so it is cleared here and the dialog
        // stays open.
        CSYS.iClearErrAP();
        this.DialogResult = DialogResult.None;
      }
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleFromVoxel));
      Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
      this.VoxelFile = new Ixritra.GX.Controls.FileEditControl();
      this.SamplesChannel = new Ixritra.GX.Controls.ComboBoxControl();
      this.InterpolationMethod = new Ixritra.GX.Controls.ComboBoxControl();
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.labelForOutputSampledChannel = new Ixritra.GX.Controls.LabelControl();
      this.labelForVoxelFileName = new Ixritra.GX.Controls.LabelControl();
      this.ini1 = new Ixritra.GX.Controls.INI(this.components);
      this.labelControlInterpolationMethod = new Ixritra.GX.Controls.LabelControl();
      this.m_panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // VoxelFile
      // 
      resources.ApplyResources(this.VoxelFile, "VoxelFile");
      this.VoxelFile.ErrorProviderBuddy = null;
      this.VoxelFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Must_Exist;
      this.VoxelFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel_File};
      this.VoxelFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AutoAdjustOnlyThisControl;
      this.VoxelFile.Name = "VoxelFile";
      // 
      // SamplesChannel
      // 
      resources.ApplyResources(this.SamplesChannel, "SamplesChannel");
      this.SamplesChannel.DataSource = null;
      this.SamplesChannel.DefaultValue = "";
      this.SamplesChannel.ErrorProviderBuddy = null;
      this.SamplesChannel.Force = false;
      this.SamplesChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AutoAdjustOnlyThisControl;
      this.SamplesChannel.Name = "SamplesChannel";
      this.SamplesChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
      this.SamplesChannel.Required = true;
      // 
      // InterpolationMethod
      // 
      resources.ApplyResources(this.InterpolationMethod, "InterpolationMethod");
      this.InterpolationMethod.DataSource = null;
      this.InterpolationMethod.DefaultValue = "";
      this.InterpolationMethod.ErrorProviderBuddy = null;
      this.InterpolationMethod.Force = true;
      this.InterpolationMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AutoAdjustOnlyThisControl;
      this.InterpolationMethod.Name = "InterpolationMethod";
      this.InterpolationMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
      // 
      // m_panelButtons
      // 
      resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
      this.m_panelButtons.Controls.Add(this.m_btnOK);
      this.m_panelButtons.Controls.Add(this.m_btnCancel);
      this.m_panelButtons.Name = "m_panelButtons";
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
      // labelForOutputSampledChannel
      // 
      this.labelForOutputSampledChannel.BuddyControl = this.SamplesChannel;
      resources.ApplyResources(this.labelForOutputSampledChannel, "labelForOutputSampledChannel");
      this.labelForOutputSampledChannel.Name = "labelForOutputSampledChannel";
      // 
      // labelForVoxelFileName
      // 
      this.labelForVoxelFileName.BuddyControl = this.VoxelFile;
      resources.ApplyResources(this.labelForVoxelFileName, "labelForVoxelFileName");
      this.labelForVoxelFileName.Name = "labelForVoxelFileName";
      // 
      // ini1
      // 
      this.ini1.ContainerControl = this;
      this.ini1.GroupName = "SAMPLEVOXEL";
      this.ini1.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      this.ini1.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
      this.ini1.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
      stringParameter1.BuddyControl = this.VoxelFile;
      stringParameter1.DefaultValue = "";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "VOXEL";
      stringParameter2.BuddyControl = this.SamplesChannel;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "OUTPUT_CHANNEL";
      stringParameter3.BuddyControl = this.InterpolationMethod;
      stringParameter3.DefaultValue = "L";
      stringParameter3.HelpDescription = "(none)";
      stringParameter3.Name = "INTERP_METHOD";
      this.ini1.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
      // 
      // labelControlInterpolationMethod
      // 
      this.labelControlInterpolationMethod.BuddyControl = this.InterpolationMethod;
      resources.ApplyResources(this.labelControlInterpolationMethod, "labelControlInterpolationMethod");
      this.labelControlInterpolationMethod.Name = "labelControlInterpolationMethod";
      // 
      // SampleFromVoxel
      // 
      this.AcceptButton = this.m_btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.SamplesChannel);
      this.Controls.Add(this.labelControlInterpolationMethod);
      this.Controls.Add(this.InterpolationMethod);
      this.Controls.Add(this.VoxelFile);
      this.Controls.Add(this.labelForVoxelFileName);
      this.Controls.Add(this.labelForOutputSampledChannel);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "geogxnet.Ixritra_GX_VoxUtils_SampleFromVoxel";
      this.Name = "SampleFromVoxel";
      this.m_panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
