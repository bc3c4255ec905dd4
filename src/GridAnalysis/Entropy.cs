/*
 * A Windows Forms dialog that collects an input grid, an output grid, a window size and a
 * histogram bin count, then passes them to the native entropyGX routine through P/Invoke. Values
 * are read from the ENTROPYGX settings group when the form initializes and written back before
 * each run, so they carry over between runs. Run initializes the form, shows it only in
 * interactive mode, and then calls Execute, which converts a window size given in meters to cells,
 * calls the native code and adds the result to the project. The cellScale and minWinSize fields
 * are derived from the input grid whenever its path changes. The cells and meters handlers use
 * those fields to rescale the window size and its allowed range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace GridAnalysis
{
  public class Entropy : BaseForm
  {
    private IContainer components;
    private PanelControl m_panelButtons;
    private ButtonControl m_btnOK;
    private ButtonControl m_btnCancel;
    private FileEditControl outputFileControl;
    private FileEditControl inputFileControl;
    private Label outputLabel;
    private Label inputLabel;
    private EditIntControl filterSize;
    private Label label1;
    private EditIntControl bins;
    private GroupBoxControl filterSizeGroup;
    private GroupBoxControl binGroup;
    private RadioButtonControl meters;
    private RadioButtonControl cells;
    private LabelControl cellScaleString;

    /// <summary>
    /// Native entry point. Execute treats a return of 0 as success and reports -10 as out of
    /// memory; windowSize is always passed in cells.
    /// </summary>
    [DllImport("GARDERAGridAnalysisCore.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int entropyGX(IntPtr GXPtr, string inputPath, string outputPath, int windowSize, int numBins);

    /// <summary>
    /// Whole meters per grid cell, taken from the input grid's cell width and never below 1; it
    /// stays 1 until a grid has been read.
    /// </summary>
    private int cellScale = 1;
    /// <summary>
    /// Smaller of the input grid's column and row counts, used as the largest window in cells; it
    /// is 10 until a grid has been read.
    /// </summary>
    private int minWinSize = 10;
    /// <summary>
    /// Passed unchanged to entropyGX; it stays IntPtr.Zero when the parameterless constructor is
    /// used.
    /// </summary>
    private IntPtr ipGeo = IntPtr.Zero;

    /// <summary>
    /// Default Constructor
    /// </summary>
    public Entropy()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Custom constructor needed for POD support
    /// </summary>
    /// <param name="pGeo">Pointer to the GX environment</param>
    /// This is the constructor called when this form is used in a POD.
    public Entropy(IntPtr pGeo)
      : base(pGeo)
    {
      this.ipGeo = pGeo;
      this.InitializeComponent();
      // These handlers are attached after InitializeComponent because the controls only exist from
      // then on, so the parameterless constructor gets no unit conversion at all.
      this.inputFileControl.TextChanged += inputFileControl_TextChanged;
      this.cells.CheckedChanged += cells_CheckedChanged;
      this.meters.CheckedChanged += meters_CheckedChanged;
      this.filterSize.Leave += filterSize_Leave;
    }

    /// <summary>
    /// Dispose of the dialog.
    /// Make sure that any unmanaged resources are properly released.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Initialize form for running
    /// </summary>
    protected override void InitializeForm()
    {
      // Call the base form initializer
      base.InitializeForm();

      string str = "";
      CSYS.GtString("ENTROPYGX", "INPUTFILE", ref str);
      this.inputFileControl.SetFilePath(str);

      CSYS.GtString("ENTROPYGX", "OUTPUTFILE", ref str);
      this.outputFileControl.SetFilePath(str);

      var filtSize = CSYS.iGetInt("ENTROPYGX", "FILTERSIZE");
      var numBins = CSYS.iGetInt("ENTROPYGX", "BINS");
      var mode = CSYS.iGetInt("ENTROPYGX", "CELLMODE");

      // A stored value of Int32.MinValue + 1 means nothing is stored and the setting is skipped.
      // The mode is applied before the size because checking a radio button fires its handler,
      // which rescales filterSize; the stored size set afterwards overwrites that result.
      if (mode != Int32.MinValue + 1)
      {
        if (mode == 1)
          this.cells.Checked = true;
        else
          this.meters.Checked = true;
      }

      if (filtSize != Int32.MinValue + 1)
        this.filterSize.SetValue(filtSize);
      if (numBins != Int32.MinValue + 1)
        this.bins.SetValue(numBins);
    }

    /// <summary>
    /// Validate dialog outside of dialog framework (to get error message).
    /// </summary>
    /// <param name="strINIError">Error message.</param>
    /// <param name="bUseErrorProvider">Set true to use error provider.</param>
    /// <returns>true if validated.</returns> 
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool validated = true;

      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        validated = false;

      return validated;
    }

    /// <summary>
    /// Run the dialog
    ///
    /// The dialog is shown only when running interactively; the main dialog code is then executed
    /// if the dialog was accepted.
    /// </summary>
    [CGXAttribute("")]
    public void Run()
    {
      // Starts as OK so that a non-interactive run, which never shows the dialog, goes straight on
      // to Execute.
      System.Windows.Forms.DialogResult showResult = DialogResult.OK;

      try
      {
        // Initialize the form for running
        this.InitializeForm();

        // Display the dialog if not in POD mode
        if (CSYS.iInteractive() != 0)
        {
          showResult = ShowDialog();
        }
      }
      catch (System.ApplicationException appErr)
      {
        // An ApplicationException with an empty message is treated as a cancel, and one with text
        // aborts. Any other exception aborts with the form name.
        if (appErr.Message.Length > 0)
        {
          CSYS.Abort(appErr.Message);
        }
        else
        {
          // User cancelled with "Cancel" button
          showResult = DialogResult.Cancel;
        }
      }
      catch (Exception e)
      {
        CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + e.Message + ")");
      }

      // If everything is O.K. then execute the main dialog code
      if (showResult == DialogResult.OK)
      {
        try
        {
          // Main dialog code
          Execute();
        }
        catch (Exception exec)
        {
          // An exception with an empty message ends the run without any report.
          if (exec.Message.Length > 0)
            CSYS.Abort(exec.Message); 
        } 
      }
    }

    private void Execute()
    {
      // Validate file outside of dependency framework to get error message.
      string sError = string.Empty;
      // Validation is repeated here because a non-interactive run never passes through the OK
      // button handler.
      if (!bValidateDialog(ref sError, false))
        CSYS.Abort(sError);

      string inputDocument; string outputDocument;

      string baseOutputGrid = "";
      string baseOutputWithoutExtension = "";
      string baseOutputWithSuffix = "";

      string ssPhaseSymInputGrid;
      string ssPhaseSymOutputGrid;

      int filtSize; int numBins;

      inputDocument = this.inputFileControl.strFilePath();
      outputDocument = this.outputFileControl.strFilePath();

      baseOutputGrid = outputDocument;
      baseOutputWithoutExtension = "";

      filtSize = this.filterSize.iGetValue();
      numBins = this.bins.iGetValue();

      // Settings are saved before the meters conversion, so FILTERSIZE keeps the value in the unit
      // that CELLMODE records. For example, 150 meters with cellScale 30 is stored as 150, but 5
      // cells are sent to the native call.
      CSYS.SetString("ENTROPYGX", "INPUTFILE", inputDocument);
      CSYS.SetString("ENTROPYGX", "OUTPUTFILE", outputDocument);
      CSYS.SetInt("ENTROPYGX", "FILTERSIZE", filtSize);
      CSYS.SetInt("ENTROPYGX", "BINS", numBins);
      CSYS.SetInt("ENTROPYGX", "CELLMODE", this.cells.Checked ? 1 : 0);
      
      // If meters mode is selected then filtSize is localized to match the DLL resampling
      if (meters.Checked == true)
        filtSize /= cellScale;

      // Get the file name without extension
      CSTR.IFileNamePart(baseOutputGrid, ref baseOutputWithoutExtension, 0);
      // If the name without extension is "out", the suffixed name is "out_PS", and the next call
      // puts it in place of "out" inside the full output path.
      baseOutputWithSuffix = baseOutputWithoutExtension + "_PS";

      // Post tip for PhaseSym
      CSTR.IReplaceMatchString(ref baseOutputGrid, baseOutputWithoutExtension, baseOutputWithSuffix);

      // The entropy output becomes the default PHASESYMGX input, and the suffixed path becomes its
      // default output.
      ssPhaseSymInputGrid = outputDocument;
      ssPhaseSymOutputGrid = baseOutputGrid;

      CSYS.SetString("PHASESYMGX", "INPUTFILE", ssPhaseSymInputGrid);
      CSYS.SetString("PHASESYMGX", "OUTPUTFILE", ssPhaseSymOutputGrid);

      // The same input grid is offered as the default input to three other tools.
      CSYS.SetString("LINEFITGX", "INPUTFILE", inputDocument);
      CSYS.SetString("ORIENTENTGX", "INPUTFILE", inputDocument);
      CSYS.SetString("STRUCTCONTACTGX", "INPUTFILE", inputDocument);

      // The output document is removed from the project before the native routine writes to that
      // path.
      CPROJ.iRemoveDocument(outputDocument);

      int res = entropyGX(ipGeo, inputDocument, outputDocument, filtSize, numBins);

      if (res == 0)
      {
        // If the grid cannot be added, the message is shown and Execute returns.
        if (CPROJ.iAddDocument(outputDocument, "Grid", 1) != 0)
        {
          CSYS.DisplayMessage("Unable to add output grid to project", outputDocument);
          return;
        }

      } else
      {
        // On failure, any output file that exists is still added. Only code -10 produces a
        // message; other nonzero codes end silently.
        if (CSYS.iFileExist(outputDocument) == 1)
          CPROJ.iAddDocument(outputDocument, "Grid", 0);
        
        // Error check
        if (res == -10)
        {
          // Out of memory condition
          CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
        }
      }
    }

    #region Event Handling

    /// <summary>
    /// The OK button carries DialogResult.OK, so resetting DialogResult to None is what keeps the
    /// dialog open when validation fails or throws.
    /// </summary>
    private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        if (!base.bValidateDialog())
        {
          this.DialogResult = DialogResult.None;
          return;
        }
      }
      catch (Exception ex)
      {
        if (ex.Message.Length > 0)
          System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

        CSYS.iClearErrAP();
        // Remove this dialog (modeless) without changing the processing parameters
        this.DialogResult = DialogResult.None;
      }


    }
    #endregion

    #region Contextual Help
    protected override void ShowHelp()
    {
      // The help file path is relative.
      Help.ShowHelp(this, "../hlp/GARDERA_GridAnalysisHelp.chm", "Entropy.html");
    }
    #endregion

    #region Helpers

    /// <summary>
    /// Reads the new grid's scale and range first, then snaps the current window size as if the
    /// field had lost focus, because updateCellSize does not change the value itself.
    /// </summary>
    void inputFileControl_TextChanged(object sender, EventArgs e)
    {
      updateCellSize();
      filterSize_Leave(null, null);
    }

    /// <summary>
    /// Converts meters to cells by integer division, for example 150 / 30 = 5, and limits the range
    /// to 2 through minWinSize. The handler for the button being unchecked does nothing.
    /// </summary>
    void cells_CheckedChanged(object sender, EventArgs e)
    {
      if (cells.Checked == true)
      {
        filterSize.SetValue(filterSize.iGetValue() / cellScale);               
        filterSize.MinimumValue = 2;
        filterSize.MaximumValue = minWinSize;
      }
    }

    /// <summary>
    /// Converts cells to meters, for example 5 * 30 = 150, with a range of 2 to minWinSize cells
    /// expressed in meters (60 to 30 * minWinSize).
    /// </summary>
    void meters_CheckedChanged(object sender, EventArgs e)
    {
      if (meters.Checked == true)
      {
        filterSize.SetValue(filterSize.iGetValue() * cellScale);                    
        filterSize.MinimumValue = cellScale * 2;
        filterSize.MaximumValue = cellScale * minWinSize;
      }
    }

    /// <summary>
    /// Rounds to the nearest multiple of cellScale, with an exact half rounding down. With
    /// cellScale 30, 165 gives 5 remainder 15, and 15 &gt; 15 is false, so the result is 150; 166
    /// gives 180. With cellScale 1 the value is unchanged.
    /// </summary>
    void filterSize_Leave(object sender, EventArgs e)
    {
      // For meters mode, round filterSize to be divisable by the cell size
      if (meters.Checked == true)
      {
        int tempSize = filterSize.iGetValue();
        int numCells = tempSize / cellScale;

        if ((tempSize % cellScale) > cellScale / 2)
          numCells++;

        filterSize.SetValue(numCells * cellScale);
      }
    }

    /// <summary>
    /// Returns early without changing anything when the path does not name an existing file.
    /// </summary>
    void updateCellSize()
    {
      string strGrid = inputFileControl.strFilePath(); CIMG imgGrid = null;

      if (CSYS.iFileExist(strGrid) == 1)
        imgGrid = CIMG.CreateFile(5, strGrid, 0);
      else
        // Input file doesn't exist, exit.
        return;
      
      double cellWidth = imgGrid.rQuery(Constant.IMG_QUERY_rDX);
      double cellHeight = imgGrid.rQuery(Constant.IMG_QUERY_rDY);
      // Limits the window to the grid's shorter side in cells.
      minWinSize = Math.Min(imgGrid.iNX(), imgGrid.iNY());
      
      // Post a warning if the cell are not uniform
      if (cellWidth != cellHeight)
        CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");

      // The cell width is truncated, so 12.7 becomes 12 and 0.5 is raised to 1. Only the width is
      // used, even when it differs from the height.
      cellScale = Math.Max(1, (int)cellWidth);
      int scale = cells.Checked ? 1 : cellScale;

      // Update filter size range
      filterSize.MinimumValue = scale * 2;
      // The range follows the mode currently checked. In meters mode it is given in meters,
      // otherwise in cells.
      filterSize.MaximumValue = scale * minWinSize;

      // Update grid cell scale text
      cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale.ToString() + " meters)";

      // Dispose of resources
      imgGrid.Dispose();
    }

    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      this.m_panelButtons = new PanelControl();
      this.m_btnOK = new ButtonControl();
      this.m_btnCancel = new ButtonControl();
      this.outputFileControl = new FileEditControl();
      this.inputFileControl = new FileEditControl();
      this.outputLabel = new Label();
      this.inputLabel = new Label();
      this.filterSize = new EditIntControl();
      this.label1 = new Label();
      this.bins = new EditIntControl();
      this.filterSizeGroup = new GroupBoxControl();
      this.meters = new RadioButtonControl();
      this.cells = new RadioButtonControl();
      this.binGroup = new GroupBoxControl();
      this.cellScaleString = new LabelControl();
      this.m_panelButtons.SuspendLayout();
      this.filterSizeGroup.SuspendLayout();
      this.binGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_panelButtons
      // 
      this.m_panelButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.m_panelButtons.Controls.Add(this.m_btnOK);
      this.m_panelButtons.Controls.Add(this.m_btnCancel);
      this.m_panelButtons.Location = new Point(0, 137);
      this.m_panelButtons.Name = "m_panelButtons";
      this.m_panelButtons.Size = new Size(343, 47);
      this.m_panelButtons.TabIndex = 4;
      // 
      // m_btnOK
      // 
      this.m_btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.m_btnOK.BackColor = SystemColors.Control;
      this.m_btnOK.DialogResult = DialogResult.OK;
      this.m_btnOK.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
      this.m_btnOK.Location = new Point(169, 12);
      this.m_btnOK.Margin = new Padding(2, 10, 2, 5);
      this.m_btnOK.MaximumSize = new Size(1000, 23);
      this.m_btnOK.MinimumSize = new Size(20, 23);
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.RealMaximumSize = new Size(1000, 23);
      this.m_btnOK.RealMinimumSize = new Size(20, 23);
      this.m_btnOK.Size = new Size(75, 23);
      this.m_btnOK.TabIndex = 0;
      this.m_btnOK.Text = "&Apply";
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
      // 
      // m_btnCancel
      // 
      this.m_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.m_btnCancel.BackColor = SystemColors.Control;
      this.m_btnCancel.DialogResult = DialogResult.Cancel;
      this.m_btnCancel.Location = new Point(248, 12);
      this.m_btnCancel.Margin = new Padding(2, 10, 2, 5);
      this.m_btnCancel.MaximumSize = new Size(1000, 23);
      this.m_btnCancel.MinimumSize = new Size(20, 23);
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.RealMaximumSize = new Size(1000, 23);
      this.m_btnCancel.RealMinimumSize = new Size(20, 23);
      this.m_btnCancel.Size = new Size(75, 23);
      this.m_btnCancel.TabIndex = 1;
      this.m_btnCancel.Text = "&Cancel";
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // outputFileControl
      // 
      this.outputFileControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.outputFileControl.BrowseQuery = "Select output filename";
      this.outputFileControl.ErrorProviderBuddy = null;
      this.outputFileControl.FileMustBeWriteable = FileMustBeWriteableEnum.NewOrExisting;
      this.outputFileControl.FileMustExist = FileMustExistEnum.No;
      this.outputFileControl.FileOpenSave = FileOpenSaveEnum.Save;
      this.outputFileControl.Filters = new FileFilters[] {
        ~default(FileFilters) };
      this.outputFileControl.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
      this.outputFileControl.Location = new Point(154, 36);
      this.outputFileControl.Name = "outputFileControl";
      this.outputFileControl.Size = new Size(179, 21);
      this.outputFileControl.TabIndex = 1;
      // 
      // inputFileControl
      // 
      this.inputFileControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.inputFileControl.BrowseQuery = "Select Input File";
      this.inputFileControl.ErrorProviderBuddy = null;
      this.inputFileControl.FileMustExist = FileMustExistEnum.Yes;
      this.inputFileControl.Filters = new FileFilters[] {
        ~default(FileFilters) };
      this.inputFileControl.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
      this.inputFileControl.Location = new Point(154, 11);
      this.inputFileControl.Name = "inputFileControl";
      this.inputFileControl.Size = new Size(179, 21);
      this.inputFileControl.TabIndex = 0;
      // 
      // outputLabel
      // 
      this.outputLabel.AutoSize = true;
      this.outputLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.outputLabel.Location = new Point(11, 37);
      this.outputLabel.Name = "outputLabel";
      this.outputLabel.Size = new Size(138, 16);
      this.outputLabel.TabIndex = 13;
      this.outputLabel.Text = "Output Filename (grid)";
      // 
      // inputLabel
      // 
      this.inputLabel.AutoSize = true;
      this.inputLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.inputLabel.Location = new Point(20, 12);
      this.inputLabel.Name = "inputLabel";
      this.inputLabel.Size = new Size(129, 16);
      this.inputLabel.TabIndex = 10;
      this.inputLabel.Text = "Input Filename (grid)";
      // 
      // filterSize
      // 
      this.filterSize.DefaultValue = 5;
      this.filterSize.ErrorProviderBuddy = null;
      this.filterSize.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
      this.filterSize.Location = new Point(17, 20);
      this.filterSize.MaximumLength = 32767;
      this.filterSize.MaximumValue = 999999999;
      this.filterSize.MaximumValueInclusive = true;
      this.filterSize.MinimumValue = 2;
      this.filterSize.MinimumValueInclusive = true;
      this.filterSize.Name = "filterSize";
      this.filterSize.Size = new Size(69, 21);
      this.filterSize.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.label1.Location = new Point(15, 23);
      this.label1.Name = "label1";
      this.label1.Size = new Size(26, 13);
      this.label1.TabIndex = 41;
      this.label1.Text = "Bins";
      // 
      // bins
      // 
      this.bins.DefaultValue = 256;
      this.bins.ErrorProviderBuddy = null;
      this.bins.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
      this.bins.Location = new Point(46, 20);
      this.bins.MaximumLength = 32767;
      this.bins.MaximumValue = 100000;
      this.bins.MaximumValueInclusive = true;
      this.bins.MinimumValue = 1;
      this.bins.MinimumValueInclusive = true;
      this.bins.Name = "bins";
      this.bins.Size = new Size(56, 21);
      this.bins.TabIndex = 0;
      // 
      // filterSizeGroup
      // 
      this.filterSizeGroup.Controls.Add(this.meters);
      this.filterSizeGroup.Controls.Add(this.cells);
      this.filterSizeGroup.Controls.Add(this.filterSize);
      this.filterSizeGroup.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.filterSizeGroup.Location = new Point(11, 85);
      this.filterSizeGroup.Name = "filterSizeGroup";
      this.filterSizeGroup.Size = new Size(202, 49);
      this.filterSizeGroup.TabIndex = 2;
      this.filterSizeGroup.TabStop = false;
      this.filterSizeGroup.Text = "Window Size";
      // 
      // meters
      // 
      this.meters.AutoSize = true;
      this.meters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.meters.EnumValue = Int32.MinValue + 1;
      this.meters.ErrorProviderBuddy = null;
      this.meters.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.meters.Location = new Point(142, 20);
      this.meters.MaximumSize = new System.Drawing.Size(0, 0);
      this.meters.MinimumSize = new System.Drawing.Size(0, 0);
      this.meters.Name = "meters";
      this.meters.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.meters.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.meters.Size = new Size(58, 17);
      this.meters.TabIndex = 2;
      this.meters.Text = "meters";
      // 
      // cells
      // 
      this.cells.AutoSize = true;
      this.cells.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.cells.Checked = true;
      this.cells.EnumValue = Int32.MinValue + 1;
      this.cells.ErrorProviderBuddy = null;
      this.cells.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.cells.Location = new Point(95, 20);
      this.cells.MaximumSize = new System.Drawing.Size(0, 0);
      this.cells.MinimumSize = new System.Drawing.Size(0, 0);
      this.cells.Name = "cells";
      this.cells.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.cells.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.cells.Size = new Size(45, 17);
      this.cells.TabIndex = 1;
      this.cells.Text = "cells";
      // 
      // binGroup
      // 
      this.binGroup.Controls.Add(this.bins);
      this.binGroup.Controls.Add(this.label1);
      this.binGroup.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.binGroup.Location = new Point(219, 85);
      this.binGroup.Name = "binGroup";
      this.binGroup.Size = new Size(115, 49);
      this.binGroup.TabIndex = 3;
      this.binGroup.TabStop = false;
      this.binGroup.Text = "Histogram";
      // 
      // cellScaleString
      // 
      this.cellScaleString.BuddyControl = null;
      this.cellScaleString.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.cellScaleString.Location = new Point(11, 65);
      this.cellScaleString.Margin = new Padding(0, 0, 3, 0);
      this.cellScaleString.Name = "cellScaleString";
      this.cellScaleString.Size = new Size(82, 14);
      this.cellScaleString.TabIndex = 14;
      this.cellScaleString.Text = "Grid Cell Scale";
      // 
      // Entropy
      // 
      this.AcceptButton = this.m_btnOK;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.ClientSize = new Size(343, 184);
      this.Controls.Add(this.cellScaleString);
      this.Controls.Add(this.binGroup);
      this.Controls.Add(this.filterSizeGroup);
      this.Controls.Add(this.outputFileControl);
      this.Controls.Add(this.m_panelButtons);
      this.Controls.Add(this.inputFileControl);
      this.Controls.Add(this.inputLabel);
      this.Controls.Add(this.outputLabel);
      this.HelpTopicID = "../hlp/";
      this.Name = "Entropy";
      this.Text = "Entropy";
      this.m_panelButtons.ResumeLayout(false);
      this.filterSizeGroup.ResumeLayout(false);
      this.filterSizeGroup.PerformLayout();
      this.binGroup.ResumeLayout(false);
      this.binGroup.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
