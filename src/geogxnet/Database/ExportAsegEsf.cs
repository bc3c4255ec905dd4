/*
 * Exports channel data from the current database to an ASEG-ESF text file, driven by a dialog or
 * by saved INI settings in batch mode. Run builds the form, shows it only when interactive, then
 * validates again and calls Execute, which reads the LINES and CHANNELS options back from the INI
 * object. Execute locks the database, works out a print format and a heading for each channel, and
 * writes the header: VER, DATATYPE, the {ESF} registry entries, and a timing or frequency line
 * taken from the first array channel. It then writes one tab-separated row per fiducial for each
 * chosen line. The registry button edits the {ESF} entries stored in the database, and the Load
 * handler pre-fills the file name and data type; each path pairs Lock with UnLock in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Database.Helpers;

namespace Ixritra.GX.Database
{
  /// <summary>Class to export data from Database into ASEG-GDF file</summary>
  [TranslationAttribute("core", "GX/Database")]
  public class ExportAsegEsf : BaseForm
  {
    /// <summary>
    /// Type codes compared against iGetChanType results; GS_DOUBLE is also the element type used to
    /// create the base-coordinate and array buffers.
    /// </summary>
    private const int GS_LONG = 3;
    private const int GS_DOUBLE = 5;
    private const int GS_ULONG = 7;
    /// <summary>
    /// Format codes from iGetChanFormat that select the date and time branches, both when building
    /// print formats and when writing rows.
    /// </summary>
    private const int DB_CHAN_FORMAT_TIME = 2;
    private const int DB_CHAN_FORMAT_DATE = 3;
    /// <summary>
    /// Info index passed to IGetSysInfo to fill the VER line when the registry has no {ESF}COMMENT
    /// entry.
    /// </summary>
    private const int SYS_INFO_SOFTWARE_NAME = 6;
    /// <summary>
    /// A double cell equal to this value is written as the null marker instead of a number.
    /// </summary>
    private const double DUMMY_REAL = -1.0E32;

    #region Public Methods
    /// <summary>
    /// Constructor
    /// </summary>
    public ExportAsegEsf()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pGeo">Can be IntPtr.Zero.</param>
    public ExportAsegEsf(IntPtr pGeo)
      : base(pGeo)
    {
      // pGeo is passed to the base form before the designer code builds the controls.
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Private Methods

    #region Overridden Method

    //-------------------------------------------------------------------------
    /// <summary>Initialize this dialog.
    /// </summary>
    //-------------------------------------------------------------------------
    protected override void InitializeForm()
    {
      // Translation and the combo item lists are set up between StartGrowFormDuringTranslation and
      // EndGrowFormDuringTranslation, and that pairing must be kept.
      StartGrowFormDuringTranslation();

      TranslateControls();

      base.InitializeForm();

      // Each item pairs a translated caption with a code. The chosen code is written after
      // DATATYPE: in the file header and is saved as {ESF}DATATYPE by the registry editor.
      cbDataType.AddItem(_("Audio Magnetotellurics"), "AM");
      cbDataType.AddItem(_("Computed Apparent Conductivity"), "APPCOND");
      cbDataType.AddItem(_("Computed Apparent Resistivity"), "APPRES");
      cbDataType.AddItem(_("Controlled Source Audio Magnetotellurics"), "CSAMT");
      cbDataType.AddItem(_("Electrical Resistivity Imaging"), "ERI");
      cbDataType.AddItem(_("Frequency Domain IP"), "FDIP");
      cbDataType.AddItem(_("Frequency EM"), "FEM");
      cbDataType.AddItem(_("Magnetometric Resistivity Frequency Domain"), "MMRF");
      cbDataType.AddItem(_("Magnetometric Resistivity Time Domain"), "MMRT");
      cbDataType.AddItem(_("Magnetotellurics"), "MF");
      cbDataType.AddItem(_("Measured DC Resistivity"), "DCRES");
      cbDataType.AddItem(_("Misse a la Masse"), "MALM");
      cbDataType.AddItem(_("Self Potential"), "SP");
      cbDataType.AddItem(_("Time domain IP"), "TDIP");
      cbDataType.AddItem(_("Transient EM"), "TEM");

      // Called only after the list is filled, so the stored INI value has an item to match.
      ini.RefreshControl(cbDataType);

      // GetChannelsOption maps codes D and A to 0 and 1.
      cbChannels.AddItem(_("Displayed channels"), "D");
      cbChannels.AddItem(_("All database channels"), "A");

      ini.RefreshControl(cbChannels);

      // GetLinesOption maps codes D, S and A to 0, 1 and 2; bValidateDialog also checks S
      // directly.
      cbLines.AddItem(_("Displayed line"), "D");
      cbLines.AddItem(_("Selected lines"), "S");
      cbLines.AddItem(_("All lines"), "A");

      ini.RefreshControl(cbLines);

      EndGrowFormDuringTranslation();
    }

    //-------------------------------------------------------------------------
    /// <summary>This is the method that gets called when the dialog is about to
    /// exit. You should use it to perform a validation that can be performed
    /// interactively or in batch mode.
    /// </summary>
    /// <param name="strINIError">Error string (may be empty).</param>
    /// <param name="bUseErrorProvider">False if control errors are to be
    /// logged in the error string instead of the control's UI.</param>
    /// <remarks>By default, until you override this method, this class class
    /// will call the base class's validate method which in turn will call the
    /// loop through each control calling each of their
    /// <c>bValidateDialog()</c> methods. Either call the base class's
    /// <c>bValidateDialog()</c> method in addition to your custom validation or
    /// otherwise create your custom methods based on the behaviour of
    /// <c>bValidateDialog()</c> for your custom controls.</remarks>
    //-------------------------------------------------------------------------
    public override bool bValidateDialog(ref string strINIError,
      bool bUseErrorProvider)
    {
      // Base control validation runs only in interactive mode, but the database check below runs
      // in both modes.
      bool bDialogOk = true;

      if (CSYS.iInteractive() != 0)
      {
        if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
          bDialogOk = false;
      }

      // The message is appended, so any text already added by base validation is kept.
      if (CEDB.iHaveCurrent() == 0)
      {
        strINIError = strINIError + _("No database is loaded.");

        bDialogOk = false;
      }

      // The selected-lines check runs only when interactive and only if every earlier check
      // passed.
      if (CSYS.iInteractive() != 0)
      {
        if (bDialogOk)
        {
          CEDB current = null;
          CDB cLocked = null;

          try 
          {
            current = CEDB.Current();

            // A lock is needed to read the selected-line list. The finally block unlocks through
            // current whenever Lock returned a handle, and that includes the early return below.
            cLocked = current.Lock();

            if (cbLines.strGetValue().Equals("S"))
            {
              using (CLST clst = CLST.Create(128))
              {
                cLocked.SelectedLineLST(clst);

                // When 'Selected lines' is chosen and nothing is selected, the error goes on the
                // control if the error provider is in use and is always appended to strINIError;
                // validation then fails at once.
                if (clst.iSize() == 0)
                {
                  string err = _("No line selected");

                  if (bUseErrorProvider)
                  {
                    ControlErrorProvider.SetError(cbLines, err);
                  }

                  strINIError = strINIError + cbLines.FormatINIErrorString(err);

                  return false;
                }
              }
            }
          }
          finally
          {
            if (cLocked != null)
              current.UnLock();
          }
        }
      }

      return bDialogOk;
    }
    #endregion

    #region Gx Interface Methods
    //-------------------------------------------------------------------------
    /// <summary>Method required to be called from a <c>.gx</c> file (included in
    /// comments). This method invokes the dialog.
    /// </summary>
    /// <remarks>This method must be identical in every <c>.gx</c> for all
    /// dialogs that are written in C#. If you have a .gx file with multiple
    /// dialogs, simple name it differently. Don't ever change the name of this
    /// method or it's attribute.
    /// </remarks>
    /// <gxcompatible>Required</gxcompatible>
    //-------------------------------------------------------------------------
    [CGXAttribute("")]
    public void Run()
    {
      // Starts as OK so that in batch mode, where no dialog is shown, the export still runs.
      DialogResult diagRes = DialogResult.OK;

      try
      {
        InitializeForm();

        if (CSYS.iInteractive() != 0)
        {
          diagRes = ShowDialog();
        }
      }
      catch (System.ApplicationException exc)
      {
        // An ApplicationException with an empty message cancels quietly, while one with a message
        // aborts through CSYS.
        if (exc.Message.Length > 0)
        {
          CSYS.Abort(exc.Message);
        }
        else
        {
          //Assume silent abort intentional for ApplicationException
          diagRes = DialogResult.Cancel;
        }
      }
      catch (Exception exc)
      {
        // Any other exception is wrapped by CreateGXFailureMessage before aborting.
        CSYS.Abort(CreateGXFailureMessage(exc.Message));
      }

      // Perform the main body of the task
      if (diagRes == DialogResult.OK)
      {
        try
        {
          string err = string.Empty;

          // Validation runs again here with the error provider off, which is how batch runs get
          // checked; a failure aborts with the collected text.
          if (!bValidateDialog(ref err, false))
          {
            CSYS.Abort(err);
          }

          Execute();
        }
        catch (Exception exc)
        {
          //Exception, however silent abort intentional
          if (exc.Message.Length > 0)
          {
            CSYS.Abort(exc.Message);
          }
        }
      }
    }

    /// <summary>
    /// Maps the stored LINES code, ignoring case, to the case numbers used in Execute. D gives 0
    /// (the displayed line), S gives 1 (the selected lines), and any other value, including A or an
    /// empty string, gives 2 (all lines).
    /// </summary>
    private int GetLinesOption()
    {
      string option = ini.GetString("LINES");

      if (option.Equals("D", StringComparison.InvariantCultureIgnoreCase))
      {
        return 0;
      }
      else if (option.Equals("S", StringComparison.InvariantCultureIgnoreCase))
      {
        return 1;
      }
      else
      {
        return 2;
      }
    }

    /// <summary>
    /// Maps the stored CHANNELS code: D, ignoring case, gives 0 (the displayed channels), and
    /// anything else gives 1 (all channels).
    /// </summary>
    private int GetChannelsOption()
    {
      string option = ini.GetString("CHANNELS");

      if (option.Equals("D", StringComparison.InvariantCultureIgnoreCase))
      {
        return 0;
      }
      else
      {
        return 1;
      }
    }

    //-------------------------------------------------------------------------
    /// <summary>Does the main body of the task here. Only do this once you're
    /// sure all dialog checks passed.
    /// </summary>
    //-------------------------------------------------------------------------
    private void Execute()
    {
      // Handles taken below are released in the finally block; a non-null cLocked is what signals
      // that the database was locked and must be unlocked.
      CEDB currentLocked = null;
      CDB cLocked = null;
      CMETA meta = null;
      CLST lst = null;
      CVV vvData = null;
      CVV vv = null;
      StreamWriter stream = null;
      // vLineData and vChannelData are filled in step, so index i of each describes the same
      // channel, and the line loop depends on that pairing.
      var vLineData = new List<CellData>();
      var vChannelData = new List<ExportChannelData>();
      string formatChannel = null;
      // Set from {ESF}NULL, or to '*' when that entry is empty, and written in place of any cell
      // holding DUMMY_REAL.
      string nullValue = null;

      try
      {
        // Get the file name

        string strFile = fileEditEsf.CurrentValue().Trim();

        if (CEDB.iHaveCurrent() == 0)
        {
          throw new ApplicationException(_("No database is loaded."));
        }

        currentLocked = CEDB.Current();

        // Creates the file with ASCII encoding, overwriting any existing file; the finally block
        // flushes and closes it however the export ends.
        stream = new StreamWriter(strFile, false, Encoding.ASCII);

        CSYS.Progress(1);

        vv = CVV.Create(0, 0); // All database channels list.
        lst = CLST.Create(32); // All database line names list.

        string currentReference = string.Empty;

        // The displayed channels and the current line name are read through the CEDB before Lock
        // is taken, while the all-channels list is read through the locked CDB further down.
        if (GetChannelsOption() != 1)  // 0: the displayed channels
        {
          currentLocked.iDispChanList(vv);
        }

        if (GetLinesOption() == 0) // 0: the displayed line
        {
          currentLocked.IGetCurLine(ref currentReference);
        }

        // Get the database lock

        cLocked = currentLocked.Lock();

        //Get all database channels

        if (GetChannelsOption() == 1)  // 1: all database channels
        {
          cLocked.iSymbList(vv, 2);
        }

        int num = vv.iLength();

        int numOfArrayChannels = 0;

        // Counts the channels whose array size is above 1; the export needs at least one of them.
        for (int n1 = 0; n1 < num; n1++)
        {
          int ch = vv.iGetInt(n1);

          if (cLocked.iGetChanArraySize(ch) > 1)
            numOfArrayChannels++;
        }

        if (numOfArrayChannels == 0)
          CSYS.Abort(_("At least one array channel is expected.")); // It means no VA or GRID is found.

        // Write MetaData

        meta = CMETA.Create();

        cLocked.GetMETA(meta);

        // unselect all lines

        cLocked.GetSelect();

        // select lines

        switch (GetLinesOption())
        {
          case 1:  // 1: Selected lines
            cLocked.SelectedLineLST(lst);

            break;
          // For the displayed line, every line is deselected first and then only the name read
          // earlier by IGetCurLine is selected, so SelectedLineLST returns just that line.
          case 0:  // 0: the displayed line, which is the current line in GX context

            // only select current line

            cLocked.Select("", 1);  // to deselect all lines

            cLocked.Select(currentReference, 0); // to select current line.

            cLocked.SelectedLineLST(lst);

            break;

          case 2: // 2: All lines
            cLocked.LineLST(lst);

            break;
        }

        // An empty line list is reported as an error before any header text is written.
        if (lst.iSize() == 0)
        {
          throw new Exception("No line is selected.");
        }

        int sarraySize = 0;
        StringBuilder sbHeading = new StringBuilder();
        // delay and start are filled from the first array channel's base coordinates and decide
        // whether @TIMESSTART and @TIMESEND, @DELAY or @F is written.
        int delay = 0;
        double start = 0;

        // X and Y count as found if a channel matches the database's X or Y channel symbol or is
        // named X or Y, ignoring case; a missing one only produces a warning.
        bool foundX = false;
        bool foundY = false;
        int xchan = cLocked.GetXYZChanSymb(0);
        int ychan = cLocked.GetXYZChanSymb(1);

        for (int n1 = 0; n1 < num; n1++)
        {
          int ch = vv.iGetInt(n1);

          int sType = cLocked.iGetChanType(ch);
          int sFormat = cLocked.iGetChanFormat(ch);
          int sWidth = cLocked.iGetChanWidth(ch);
          int sDecimal = cLocked.iGetChanDecimal(ch);

          string chanName = string.Empty;
          cLocked.IGetChanName(ch, ref chanName);

          // Column width is the larger of the channel's display width and its name length, plus
          // one. For example, width 8 and the name 'Easting' (7 characters) give 9.
          sWidth = Math.Max(sWidth, chanName.Length) + 1;

          // Each branch builds a composite format string for row output, where doubled braces
          // become literal braces; for example, width 9 gives ' {0,9}'.
          if (sType == GS_LONG ||
            sType == GS_ULONG)
          {
            formatChannel = String.Format(" {{0,{0}}}", sWidth);
          }
          else if (sFormat == DB_CHAN_FORMAT_DATE)
          {
            // Date cells print the year right-aligned in sWidth - 4 characters, followed by a
            // two-digit month and day. With sWidth 9 the format is ' {0,5}{1:00}{2:00}'.
            sWidth = Math.Max(sWidth, 9);

            formatChannel = String.Format(" {{0,{0}}}{{1:00}}{{2:00}}",
              sWidth - 4);
          }
          else if (sFormat == DB_CHAN_FORMAT_TIME)
          {
            // Time cells print the hours in sWidth - 4 characters, followed by two-digit minutes
            // and seconds; the minimum width here is 7.
            sWidth = Math.Max(sWidth, 7);

            formatChannel = String.Format(" {{0,{0}}}{{1:00}}{{2:00}}",
              sWidth - 4);
          }
          else if (sType < 0 || sDecimal == 0)
          {
            formatChannel = String.Format(" {{0,{0}}}", sWidth);
          }
          else
          {
            // Otherwise the number is fixed to sDecimal places; sDecimal 2 and sWidth 10 give '
            // {0,10:0.00}'.
            formatChannel = String.Format(" {{0,{0}:0." + new string('0', sDecimal)
              + "}}", sWidth);
          }

          if (!foundX)
          {
            if (xchan == ch || string.Equals(chanName, "X", StringComparison.OrdinalIgnoreCase))
              foundX = true;
          }

          if (!foundY)
          {
            if (ychan == ch || string.Equals(chanName, "Y", StringComparison.OrdinalIgnoreCase))
              foundY = true;
          }

          // sarraySize is overwritten for every channel here and is used again for each array
          // channel in the line loop.
          sarraySize = cLocked.iGetChanArraySize(ch);

          if (sarraySize > 1)
          {
            // Base coordinates come only from the first array channel met, because vvData is
            // created once. That channel is locked only around the read.
            if (vvData == null)
            {
              vvData = CVV.CreateExt(GS_DOUBLE, 0);

              cLocked.LockSymb(ch, 0, -1); // lock virtual array channel itself

              string baseUnits = string.Empty;

              cLocked.GetVABaseCoordinateInfo(ch, ref delay, ref start, vvData,
                ref baseUnits);

              cLocked.UnLockSymb(ch);

              string euiRegSettingString = string.Empty;
              // The EMIP unit comes from the {ESF}UNITS.EMIP registry entry. If that entry is
              // empty, the array channel's own unit is used and stored back into the registry.
              cLocked.GetRegSymbSetting(-1, "{ESF}UNITS.EMIP", ref euiRegSettingString); // ESF "EUI" made from EMIP channel unit

              if (string.IsNullOrWhiteSpace(euiRegSettingString))
              {
                cLocked.IGetChanUnit(ch, ref euiRegSettingString);

                if (!string.IsNullOrWhiteSpace(euiRegSettingString))
                {
                  cLocked.SetRegSymbSetting(-1, "{ESF}UNITS.EMIP", euiRegSettingString);
                }
              }
            }

            // An array channel gets one heading per element: the channel name in upper case plus a
            // two-digit index starting at 1, each right-aligned in sWidth. For example, 'em' of
            // size 3 gives EM01, EM02 and EM03.
            for (int c = 0; c < sarraySize; c++)
            {
              sbHeading.Append(String.Format(String.Format(" {{0,{0}}}", sWidth), string.Format(" {0}{1:00}", chanName.ToUpper(), c + 1)));

              // Headings are tab-separated to match the tab written after every cell in the rows.
              sbHeading.Append(TranslateForm._n("\t"));
            }
          }
          else
          {
            sbHeading.Append(String.Format(String.Format(" {{0,{0}}}", sWidth), chanName.ToUpper()));

            sbHeading.Append(TranslateForm._n("\t"));
          }

          // Data is a buffer of the channel's own type; array channels fill VA instead during the
          // line loop.
          vChannelData.Add(new ExportChannelData()
          {
            Data = CVV.CreateExt(sType, 0),
            Type = sType,
            Format = sFormat,
            PrintFormat = formatChannel,
            Width = sWidth,
            ArraySize = sarraySize,
          });

          // Only Channel is read back from these entries below.
          vLineData.Add(new CellData()
          {
            Name = string.Empty,
            Channel = ch,
            Value = string.Empty,
            DataType = sType
          });
        }

        if (vChannelData.Count == 0)
        {
          throw new Exception("No channel is to be exported.");
        }

        if (!foundX || !foundY)  // Mandatory
        {
          CSYS.DisplayMessage(Text, _("The X and Y channels should be included for export."));
        }

        // The registry is read after the UNITS.EMIP update above, so a unit stored there shows up
        // in the header.
        CREG regSymb = CREG.Create(256);

        cLocked.GetRegSymb(-1, regSymb);

        // regCount is taken before the NULL default is set, and it is raised by one when that
        // entry is added so the loop below reaches it.
        int regCount = regSymb.iEntries();

        string dataVER = string.Empty;

        // {ESF}COMMENT supplies the text after VER:0001; without it, the software name from system
        // info is used.
        regSymb.Get("{ESF}COMMENT", ref dataVER);

        if (string.IsNullOrWhiteSpace(dataVER))
        {
          CSYS.IGetSysInfo(SYS_INFO_SOFTWARE_NAME, ref dataVER);
        }

        stream.WriteLine("VER:0001 {0}", dataVER);

        string str = string.Format("DATATYPE:{0} ", cbDataType.strGetValue());

        stream.Write(str);

        // pos tracks the length of the current header line so that entries can wrap near 79
        // characters.
        int pos = str.Length;

        Dictionary<string, string> vHeaderList = new Dictionary<string, string>(); // key is like @dummy, the value is the "data" in the string

        regSymb.Get("{ESF}NULL",
          ref nullValue);

        // The default is set in this registry object so that the header contains NULL:* and the
        // rows use '*'.
        if (string.IsNullOrWhiteSpace(nullValue))
        {
          nullValue = "*";
          regSymb.Set("{ESF}NULL", nullValue);
          regCount++;
        }

        // Only keys starting with {ESF} are used, with the prefix removed. Keys starting with @,
        // except the four that are computed from base coordinates, are collected for KEY=value
        // lines. Every remaining key except VER, COMMENT and DATATYPE, @ keys included, is also
        // written as KEY:value on the wrapped header line.
        for (int c = 0; c < regCount; c++)
        {
          string regKey = string.Empty, regKeyString = string.Empty;

          regSymb.GetOne(c, ref regKey, ref regKeyString);

          if (regKey.StartsWith("{ESF}"))
          {
            regKey = regKey.Substring(5); // "{ESF}".Length

            if (regKey.StartsWith("@"))
            {
              if (regKey.Equals("@DELAY", StringComparison.OrdinalIgnoreCase) ||
                regKey.Equals("@F", StringComparison.OrdinalIgnoreCase) ||
                regKey.Equals("@TIMESSTART", StringComparison.OrdinalIgnoreCase) ||
                regKey.Equals("@TIMESEND", StringComparison.OrdinalIgnoreCase))
              {
                continue;
              }

              vHeaderList.Add(regKey, regKeyString);
            }

            if (!regKey.Equals("VER", StringComparison.OrdinalIgnoreCase) &&
              !regKey.Equals("COMMENT", StringComparison.OrdinalIgnoreCase) &&
              !regKey.Equals("DATATYPE", StringComparison.OrdinalIgnoreCase))
            {
              str = string.Format("{0}:{1}", regKey, regKeyString);

              // Wrapping is checked before each write. Once pos reaches 79, a newline starts the
              // entry at column 0; otherwise a space separates it from the last one. For example,
              // pos 75 and 'NULL:*' give a space and then pos 82, so a single entry can run past
              // 79.
              if (pos >= 79)  // Line width is limited to 79.
              {
                stream.WriteLine();

                pos = 0;
              }
              else if (pos > 0)
              {
                stream.Write(' ');

                pos++;
              }

              stream.Write(str);

              pos += str.Length;
            }
          }
        }

        stream.WriteLine();

        // Collected @ entries are written one per line as key=value.
        foreach (string key in vHeaderList.Keys)
        {
          stream.WriteLine("{0}={1}", key, vHeaderList[key]);
        }

        if (GetChannelsOption() == 1)  // 1: all database channels
        {
          cLocked.iSymbList(vv, 2);
        }

        // vvData exists only if an array channel was found, and delay chooses which
        // base-coordinate line is written.
        if (vvData != null)
        {
          // For delay 1, each start is the running sum of the values from start, and each end is
          // that start plus its value. For example, start 0 and values 1, 2, 3 give
          // @TIMESSTART=0,1,3 and @TIMESEND=1,3,6.
          if (delay == 1)
          {
            stream.Write("@TIMESSTART=");

            double previousEnd = start;

            int dataLen = vvData.iLength();

            double[] dataBuf = new double[dataLen];

            for (int n1 = 0; n1 < dataLen; n1++)
            {
              if (n1 > 0)
                stream.Write(",");

              stream.Write(previousEnd);

              double value = vvData.rGetReal(n1);

              dataBuf[n1] = previousEnd + value;

              previousEnd = dataBuf[n1];
            }

            stream.WriteLine();

            stream.Write("@TIMESEND=");

            for (int n1 = 0; n1 < dataLen; n1++)
            {
              if (n1 > 0)
                stream.Write(",");

              stream.Write(dataBuf[n1]);
            }

            stream.WriteLine();
          }
          else if (delay == 2)
          {
            stream.Write("@DELAY=");

            int dataLen = vvData.iLength();

            for (int n1 = 0; n1 < dataLen; n1++)
            {
              if (n1 > 0)
                stream.Write(",");

              stream.Write(vvData.rGetReal(n1));
            }

            stream.WriteLine();
          }
          else if (delay == 3)
          {
            stream.Write("@F=");

            int dataLen = vvData.iLength();

            for (int n1 = 0; n1 < dataLen; n1++)
            {
              if (n1 > 0)
                stream.Write(",");

              stream.Write(vvData.rGetReal(n1));
            }

            stream.WriteLine();
          }
        }

        // The heading row starts with LINE and a tab, followed by the headings built above.
        stream.WriteLine("LINE\t{0}", sbHeading);

        // Progress moves one step per channel per line; for example, 4 lines and 5 channels give
        // 20 steps of 5% each.
        int targetProgress = lst.iSize() * vChannelData.Count;

        int currentProgress = 0;

        // Now output all line data

        for (int n1 = 0; n1 < lst.iSize(); n1++)
        {
          string sname = "";

          int si = 0;

          // si is the line symbol used to read every channel's data for this line.
          lst.GtSymbItem(n1, ref sname, ref si);

          // The line number written on each row is the first run of digits in the line name, so
          // 'L10250:1' gives 10250. If the name has no digits, or the digits overflow an int, the
          // symbol si is used instead.
          var match = _reLineNum.Match(sname);
          int lineNum;

          if (!match.Success || !int.TryParse(match.Groups[1].Value, out lineNum))
            lineNum = si;

          // maxLen is the longest channel length on this line and sets how many rows the line
          // gets.
          int maxLen = 0;

          for (int i = 0; i < vLineData.Count; i++)
          {
            int lineLength;

            CSYS.ProgUpdate((int)((currentProgress++ * 100f) / targetProgress));

            // read data from database (as binary)

            cLocked.LockSymb(vLineData[i].Channel, 0, -1);

            if (cLocked.iGetChanArraySize(vLineData[i].Channel) > 1)
            {
              sarraySize = cLocked.iGetChanArraySize(vLineData[i].Channel);

              vChannelData[i].VA = CVA.CreateExt(GS_DOUBLE, 0, sarraySize);

              cLocked.GetChanVA(si, vLineData[i].Channel, vChannelData[i].VA);
            }
            else
            {
              cLocked.GetChanVV(si, vLineData[i].Channel, vChannelData[i].Data);
            }

            lineLength = cLocked.iGetChannelLength(si, vLineData[i].Channel);

            if (lineLength > maxLen)
            {
              maxLen = lineLength;
            }

            cLocked.UnLockSymb(vLineData[i].Channel);
          }

          string val = string.Empty;

          // We can also do the conversion with volumes. This will increase performance,
          // but increase memory requirement.  For now we'll shuffle one line at a time.

          for (int i = 0; i < maxLen; i++)
          {
            // Each row starts with the line number left-aligned in six characters, followed by a
            // tab.
            stream.Write("{0,-6}", lineNum);
            stream.Write(TranslateForm._n("\t"));

            for (int j = 0; j < vChannelData.Count; j++)
            {
              // Array elements are printed with the channel's format and a tab each; the
              // DUMMY_REAL check below applies only to non-array doubles.
              if (vChannelData[j].ArraySize > 1)  // Shuffle arrays
              {
                for (int k = 0; k < vChannelData[j].ArraySize; k++)
                {
                  stream.Write(vChannelData[j].PrintFormat, vChannelData[j].VA.rGetReal(i, k));
                  stream.Write(TranslateForm._n("\t"));
                }
              }
              else // not array data
              {
                if (vChannelData[j].Type < 0)
                {
                  vChannelData[j].Data.IGetString(i, ref val);

                  stream.Write(vChannelData[j].PrintFormat, val);
                }
                else if (vChannelData[j].Type == GS_LONG ||
                  vChannelData[j].Type == GS_ULONG)
                {
                  stream.Write(vChannelData[j].PrintFormat, vChannelData[j].Data.iGetInt(i));
                }
                else
                {
                  double dat = vChannelData[j].Data.rGetReal(i);

                  // The null marker is right-aligned in the channel width and followed by its own
                  // tab, and continue skips the shared tab after the switch.
                  if (dat == DUMMY_REAL)
                  {
                    stream.Write(String.Format(" {{0,{0}}}", vChannelData[j].Width), nullValue);
                    stream.Write(TranslateForm._n("\t"));

                    continue;
                  }

                  switch (vChannelData[j].Format)
                  {
                    case DB_CHAN_FORMAT_DATE:
                      // YYYYMMDD
                      {
                        // Date values are a year plus a fraction of a year. The fraction times
                        // 365, or 366 in a Gregorian leap year, gives the whole days to add to 1
                        // January. For example, 2020.5 gives 183 days, which is 2 July 2020,
                        // written as 20200702.
                        DateTime dt = new DateTime((int)dat, 1, 1);

                        TimeSpan span = TimeSpan.FromDays((dat - (int)dat) *
                          (dt.Year % 400 == 0 ||
                          (dt.Year % 100 != 0 && dt.Year % 4 == 0) ?
                          366 : 365));

                        dt = dt.AddDays(span.Days);

                        stream.Write(vChannelData[j].PrintFormat, dt.Year, dt.Month, dt.Day);
                      }

                      break;

                    case DB_CHAN_FORMAT_TIME:
                      // HHMMSS
                      {
                        // Time values are hours plus a fraction. The fraction times 3600, rounded,
                        // gives seconds, which are split into ssec / 60 minutes and ssec % 60
                        // seconds. For example, 13.5 gives 1800 s and is written as 13, 30 and 00.
                        int ssec = (int)(((dat - (int)dat) * 3600) + 0.5);

                        stream.Write(vChannelData[j].PrintFormat, (int)dat, ssec / 60, ssec % 60);
                      }

                      break;

                    default:

                      stream.Write(vChannelData[j].PrintFormat, dat);

                      break;
                  }
                }

                stream.Write(TranslateForm._n("\t"));
              }
            }

            stream.WriteLine();
          }
        }

        // The success message appears only in interactive mode.
        if (CSYS.iInteractive() != 0)
        {
          MessageBox.Show(_("Database successfully exported into ASEG-ESF."), Text,
            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch (Exception exc)
      {
        // In interactive mode, a failure with a message is shown and DialogResult is set to None.
        // In batch mode, or when the message is empty, the exception is rethrown to Run.
        if (!String.IsNullOrEmpty(exc.Message))
        {
          if (CSYS.iInteractive() != 0)
          {
            MessageBox.Show(_("Operation failed: ") + exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            CSYS.iClearErrAP();
            DialogResult = DialogResult.None;
          }
          else
          {
            throw;
          }
        }
        else
        {
          throw;
        }
      }
      finally
      {
        // All symbol locks are released before the database lock itself.
        if (cLocked != null)
        {
          cLocked.UnLockAllSymb();
          currentLocked.UnLock();
        }

        if (meta != null)
          meta.Dispose();

        if (lst != null)
          lst.Dispose();

        if (vvData != null)
          vvData.Dispose();

        if (vv != null)
          vv.Dispose();

        // Turns the progress display off, however the export ended.
        CSYS.Progress(0);

        if (stream != null)
        {
          stream.Flush();
          stream.Close();
        }

        // Disposes the array buffers still held by each channel entry after the line loop.
        for (int i = 0; i < vChannelData.Count; i++)
        {
          if (vChannelData[i].VA != null)
          {
            vChannelData[i].VA.Dispose();
          }
        }
      }
    }
    #endregion

    #region Event Handlers

    //-------------------------------------------------------------------------
    /// <summary>
    /// The OK button was pressed.
    /// </summary>
    //-------------------------------------------------------------------------
    private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        // If validation fails, DialogResult None keeps the dialog open even though the button's
        // result is OK. On success the control values are written to INI, which is where Execute
        // reads the LINES and CHANNELS options.
        if (!bValidateDialog())
        {
          // Important: Setting this properly on exit (including <c>CANCEL</c>
          // is important to OK only performing the exit button if the dialog
          // is CORRECTLY filled out.

          this.DialogResult = DialogResult.None; // <-- See me Important!

          return;
        }

        // Get all the UI values back to the INI object

        ini.SyncDiskToMatchCurrentControls(); // <-- Important!
      }
      catch (Exception exc)
      {
        if (exc.Message.Length > 0)
        {
          MessageBox.Show(exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Clears the pending GX error after the message, so that a failed OK press does not abort.
        CSYS.iClearErrAP();

        DialogResult = DialogResult.None;
      }
    }

    //-------------------------------------------------------------------------
    private void m_btnRegistry_Click(object sender, EventArgs e)
    {
      // Opens an editor over the database registry, filtered to {ESF} keys. Before it is shown,
      // DATATYPE is taken from the dialog and UNITS.EMIP from the first array channel.
      var cur = CEDB.Current();

      if (cur == null)
      {
        MessageBox.Show(_("Operation failed: Can't find or access current database."), Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);

        return;
      }

      var cLocked = cur.Lock();

      if (cLocked == null)
      {
        MessageBox.Show(_("Operation failed: Can't lock current database."), Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);

        return;
      }

      try
      {
        CREG creg = CREG.Create(256);

        cLocked.GetRegSymb(-1, creg);

        var vPairs = new Dictionary<string, string>();

        // DATATYPE is taken from the current combo value, even when it has not yet been saved to
        // INI.
        creg.Set("{ESF}DATATYPE", cbDataType.strGetValue());

        // Check the first 'displayed' non-array 'VA' or 'GRID' channel
        // for "Unit of measure" as our reference to "EMIP UNIT" in ESF.

        using (CVV vv = CVV.Create(0, 0))
        {
          if (vv != null)
          {
            cLocked.iSymbList(vv, 2);

            int num = vv.iLength();

            // The unit comes from the first array channel among all channels, and the loop stops
            // there. An empty unit leaves any existing UNITS.EMIP entry unchanged.
            for (int i = 0; i < num; i++)
            {
              int ch = vv.iGetInt(i);

              if (cLocked.iGetChanArraySize(ch) > 1)
              {
                string s = string.Empty;

                cLocked.IGetChanUnit(ch, ref s);

                if (string.IsNullOrWhiteSpace(s))
                {
                  break;
                }

                creg.Set("{ESF}UNITS.EMIP", s);

                break;
              }
            }
          }
        }

        int regCount = creg.iEntries();

        for (int c = 0; c < regCount; c++)
        {
          string regKey = string.Empty, regKeyString = string.Empty;

          creg.GetOne(c, ref regKey, ref regKeyString);

          vPairs.Add(regKey, regKeyString);
        }

        DatabaseRegViewer settings = new DatabaseRegViewer();

        settings.Text = "ASEG-ESF Header Editor";

        settings.HelpTopicID = HelpTopicID;

        // These {ESF} keys are passed to the editor as reserved words.
        settings.ReservedWords =
          "VER,DATATYPE,UNITS.LENGTH,UNITS.EMIP";

        settings.SetFilter("{ESF}", true);

        settings.Values = vPairs;

        // On OK, the cleared registry is written back first and then each pair with a non-empty
        // key and value is stored, so the database keeps only the non-empty pairs the editor
        // returned.
        if (settings.ShowDialog(this) == DialogResult.OK)
        {
          vPairs = settings.Values;

          creg.Clear();

          cLocked.SetRegSymb(-1, creg);

          foreach (string kp in vPairs.Keys)
          {
            if (kp.Length > 0 && vPairs[kp].Length > 0)
            {
              cLocked.SetRegSymbSetting(-1, kp, vPairs[kp]);
            }
          }
        }
      }
      catch (Exception exc)
      {
        if (!String.IsNullOrEmpty(exc.Message))
        {
          MessageBox.Show(_("Operation failed: ") + exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        CSYS.iClearErrAP();
      }
      finally
      {
        if (cLocked != null)
        {
          cur.UnLock();
        }
      }
    }
    //-------------------------------------------------------------------------
    private void ExportAsegEsf_Load(object sender, EventArgs e)
    {
      // Suggests the database name with an .esf extension as the output file and restores the data
      // type from {ESF}DATATYPE.
      string strFile = string.Empty;

      CEDB cur = CEDB.Current();

      if (cur == null)
      {
        MessageBox.Show(_("Operation failed: Can't find or access current database."), Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);

        return;
      }

      cur.IGetName(ref strFile);

      fileEditEsf.SetCurrentValue(System.IO.Path.GetFileNameWithoutExtension(strFile) + ".esf");

      CDB cDbLock = null;

      if (cur != null)
      {
        cDbLock = cur.Lock();
      }

      if (cDbLock == null)
      {
        MessageBox.Show(_("Operation failed: Can't lock current database."), Text,
          MessageBoxButtons.OK, MessageBoxIcon.Error);

        return;
      }

      try
      {
        CREG regSymb = CREG.Create(256);

        cDbLock.GetRegSymb(-1, regSymb);

        string key = "{ESF}DATATYPE";

        string aString = string.Empty;

        regSymb.Get(key, ref aString);

        // An empty or missing DATATYPE entry leaves the combo on its INI or default value.
        if (!String.IsNullOrEmpty(aString))
        {
          cbDataType.SetValue(aString);
        }

        key = "{ESF}NULL";

        aString = string.Empty;

        regSymb.Get(key, ref aString);

        if (!String.IsNullOrEmpty(aString))
        {
          regSymb.Set(key, "*");
        }
      }
      catch (Exception exc)
      {
        if (!String.IsNullOrEmpty(exc.Message))
        {
          MessageBox.Show(_("Operation failed: ") + exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        CSYS.iClearErrAP();
      }
      finally
      {
        if (cDbLock != null)
        {
          cur.UnLock();
        }
      }
    }
    #endregion
    #endregion

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private PanelControl m_panelButtons;
    private ButtonControl m_btnOK;
    private ButtonControl m_btnCancel;
    /// <summary>
    /// Holds the dialog settings under group EXPORTESF; ESFFILE, DATATYPE, CHANNELS and LINES are
    /// tied to the controls, and CHANNELS defaults to D and LINES to S.
    /// </summary>
    private INI ini;
    private FileEditControl fileEditEsf;
    private LabelControl labelControl2;
    private ComboBoxControl cbDataType;
    private LabelControl labelControl3;
    private LabelControl lblLinesOrGroupsToSave;
    private ComboBoxControl cbLines;
    private LabelControl lblChannelsToSave;
    private ComboBoxControl cbChannels;
    private ButtonControl m_btnRegistry;

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportAsegEsf));
      StringParameter stringParameter1 = new StringParameter();
      StringParameter stringParameter2 = new StringParameter();
      StringParameter stringParameter3 = new StringParameter();
      StringParameter stringParameter4 = new StringParameter();
      StringParameter stringParameter5 = new StringParameter();
      this.fileEditEsf = new FileEditControl();
      this.cbDataType = new ComboBoxControl();
      this.cbChannels = new ComboBoxControl();
      this.cbLines = new ComboBoxControl();
      this.m_panelButtons = new PanelControl();
      this.m_btnRegistry = new ButtonControl();
      this.m_btnOK = new ButtonControl();
      this.m_btnCancel = new ButtonControl();
      this.ini = new INI(this.components);
      this.labelControl2 = new LabelControl();
      this.labelControl3 = new LabelControl();
      this.lblLinesOrGroupsToSave = new LabelControl();
      this.lblChannelsToSave = new LabelControl();
      this.m_panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // fileEditEsf
      // 
      resources.ApplyResources(this.fileEditEsf, "fileEditEsf");
      this.fileEditEsf.BrowseListItems = null;
      this.fileEditEsf.ErrorProviderBuddy = null;
      this.fileEditEsf.FileMustBeWriteable = FileMustBeWriteableEnum.Yes;
      this.fileEditEsf.FileMustExist = FileMustExistEnum.No;
      this.fileEditEsf.FileOpenSave = FileOpenSaveEnum.Save;
      this.fileEditEsf.Filters = new FileFilters[] { FileFilters.ESF };
      this.fileEditEsf.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
      this.fileEditEsf.INIComponent = null;
      this.fileEditEsf.Name = "fileEditEsf";
      this.fileEditEsf.RequiredFileExtension = "esf";
      // 
      // cbDataType
      // 
      resources.ApplyResources(this.cbDataType, "cbDataType");
      this.cbDataType.DataSource = null;
      this.cbDataType.DefaultValue = "Mineral";
      this.cbDataType.ErrorProviderBuddy = null;
      this.cbDataType.Force = true;
      this.cbDataType.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
      this.cbDataType.INIComponent = null;
      this.cbDataType.Name = "cbDataType";
      this.cbDataType.NameOrAlias = ListItemEnum.Name;
      this.cbDataType.Required = true;
      // 
      // cbChannels
      // 
      resources.ApplyResources(this.cbChannels, "cbChannels");
      this.cbChannels.DataSource = null;
      this.cbChannels.DefaultValue = "";
      this.cbChannels.ErrorProviderBuddy = null;
      this.cbChannels.Force = true;
      this.cbChannels.INIComponent = null;
      this.cbChannels.Name = "cbChannels";
      this.cbChannels.NameOrAlias = ListItemEnum.Alias;
      // 
      // cbLines
      // 
      resources.ApplyResources(this.cbLines, "cbLines");
      this.cbLines.DataSource = null;
      this.cbLines.DefaultValue = "";
      this.cbLines.ErrorProviderBuddy = null;
      this.cbLines.Force = true;
      this.cbLines.INIComponent = null;
      this.cbLines.Name = "cbLines";
      this.cbLines.NameOrAlias = ListItemEnum.Alias;
      // 
      // m_panelButtons
      // 
      resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
      this.m_panelButtons.Controls.Add(this.m_btnRegistry);
      this.m_panelButtons.Controls.Add(this.m_btnOK);
      this.m_panelButtons.Controls.Add(this.m_btnCancel);
      this.m_panelButtons.Name = "m_panelButtons";
      // 
      // m_btnRegistry
      // 
      this.m_btnRegistry.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.m_btnRegistry, "m_btnRegistry");
      this.m_btnRegistry.Name = "m_btnRegistry";
      this.m_btnRegistry.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.m_btnRegistry.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnRegistry.UseVisualStyleBackColor = true;
      this.m_btnRegistry.Click += new System.EventHandler(this.m_btnRegistry_Click);
      // 
      // m_btnOK
      // 
      resources.ApplyResources(this.m_btnOK, "m_btnOK");
      this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnOK.DialogResult = DialogResult.OK;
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
      this.m_btnCancel.DialogResult = DialogResult.Cancel;
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "EXPORTESF";
      this.ini.GSColorParameters = new GSColorParameter[0];
      this.ini.IntParameters = new IntParameter[0];
      this.ini.RealParameters = new RealParameter[0];
      stringParameter1.BuddyControl = this.fileEditEsf;
      stringParameter1.DefaultValue = "";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "ESFFILE";
      stringParameter2.BuddyControl = this.cbDataType;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "DATATYPE";
      stringParameter3.BuddyControl = this.cbChannels;
      stringParameter3.DefaultValue = "D";
      stringParameter3.HelpDescription = "(none)";
      stringParameter3.Name = "CHANNELS";
      stringParameter4.BuddyControl = this.cbLines;
      stringParameter4.DefaultValue = "S";
      stringParameter4.HelpDescription = "(none)";
      stringParameter4.Name = "LINES";
      stringParameter5.DefaultValue = "";
      stringParameter5.HelpDescription = "(none)";
      stringParameter5.Name = "ARRAY";
      this.ini.StringParameters = new StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5};
      // 
      // labelControl2
      // 
      this.labelControl2.BuddyControl = this.fileEditEsf;
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // labelControl3
      // 
      this.labelControl3.BuddyControl = this.cbDataType;
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // lblLinesOrGroupsToSave
      // 
      this.lblLinesOrGroupsToSave.BuddyControl = this.cbLines;
      resources.ApplyResources(this.lblLinesOrGroupsToSave, "lblLinesOrGroupsToSave");
      this.lblLinesOrGroupsToSave.Name = "lblLinesOrGroupsToSave";
      // 
      // lblChannelsToSave
      // 
      this.lblChannelsToSave.BuddyControl = this.cbChannels;
      resources.ApplyResources(this.lblChannelsToSave, "lblChannelsToSave");
      this.lblChannelsToSave.Name = "lblChannelsToSave";
      // 
      // ExportAsegEsf
      // 
      this.AcceptButton = this.m_btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.lblLinesOrGroupsToSave);
      this.Controls.Add(this.cbLines);
      this.Controls.Add(this.lblChannelsToSave);
      this.Controls.Add(this.cbChannels);
      this.Controls.Add(this.cbDataType);
      this.Controls.Add(this.labelControl3);
      this.Controls.Add(this.fileEditEsf);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "geogxnet.ixritra_gx_exportesf";
      this.Name = "ExportAsegEsf";
      this.Load += new System.EventHandler(this.ExportAsegEsf_Load);
      this.m_panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    /// <summary>
    /// Matches the first run of digits in a line name; Execute uses it to derive the line number on
    /// each row.
    /// </summary>
    private Regex _reLineNum = new Regex("(\\d+)");
  }
}
