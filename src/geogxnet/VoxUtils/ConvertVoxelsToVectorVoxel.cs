/*
 * Builds a dialog that checks three input voxels against each other and then combines them into
 * one vector voxel file. The components are either Cartesian (X/Y/Z) or rotated (U/V/W); rotated
 * mode also uses inclination and declination. Run prepares the form and shows it only in
 * interactive mode. On OK, or straight away when not interactive, Execute validates again and
 * calls the conversion while loaded maps are locked. Typing a recognized input file name
 * auto-fills all three inputs from that file's directory, picks the rotation mode from the final
 * letter and proposes an output name. The ini component binds each control to a stored parameter.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VoxUtils
{
  /// <summary>
  /// Besides the controls, the only state this form holds is hasAutoPopulated, which limits input
  /// auto-fill to one successful run per form instance.
  /// </summary>
  [Translation("core", "GX/Voxel")]
  public class ConvertVoxelsToVectorVoxel : BaseForm
  {
    /// <summary>
    /// Initializes a new instance of the ConvertVoxelsToVectorVoxel class.
    /// </summary>
    public ConvertVoxelsToVectorVoxel()
    {
      InitializeComponent();
      // Starts false so the first recognized input file name can fill all three inputs;
      // fileEditControlInput_FileTextChanged sets it true after a complete fill.
      hasAutoPopulated = false;
    }

    /// <summary>
    /// Initializes a new instance of the ConvertVoxelsToVectorVoxel class.
    /// </summary>
    /// <param name="pGeo"></param>
    public ConvertVoxelsToVectorVoxel(IntPtr pGeo) : base(pGeo)
    {
      // Same setup as the parameterless constructor, with pGeo handed to the base form.
      InitializeComponent();
      hasAutoPopulated = false;
    }

    /// <summary>
    /// Clean up on disposal.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // Owned components are released only on an explicit Dispose call, not when disposing is
      // false.
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Stored values are loaded by ini.RefreshControls before the angle fields and labels are
    /// updated. This makes them match the loaded radio state even if loading raised no
    /// CheckedChanged, which fires only on a change.
    /// </summary>
    protected override void InitializeForm()
    {
      StartGrowFormDuringTranslation();

      TranslateControls();

      base.InitializeForm();

      ini.RefreshControls();

      EnableDisableInclinationAndDeclinationBasedOnRotationSelection();
      SetInputVoxelLabelsBasedOnRotation(radioButtonControlCartesian.Checked);

      EndGrowFormDuringTranslation();
    }


    /// <summary>
    /// The geometry check runs only after the base control checks pass, so input that already
    /// failed is not compared. Any error text is appended to strINIError.
    /// </summary>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool valid = true;

      // Check for any control that is not valid
      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        valid = false;

      if (!valid)
        return valid;

      ValidateVoxels(ref valid, ref strINIError, bUseErrorProvider);

      return valid;
    }

    /// <summary>
    /// X is the reference voxel: Y and Z are each compared with X, not with each other. Each
    /// mismatch flags its own control and appends its own formatted error. This method only ever
    /// clears bValid; it never sets it back to true.
    /// </summary>
    private void ValidateVoxels(ref bool bValid, ref string strINIError, bool bUseErrorProvider)
    {
      var filePathX = fileEditControlInputX.strFilePath();
      var filePathY = fileEditControlInputY.strFilePath();
      var filePathZ = fileEditControlInputZ.strFilePath();

      var errMsg = _("The 3 voxels must overlap and be in the same projection.");

      if (!Ixritra.Core.Voxel.HasSameGeometry(filePathX, filePathY))
      {
        bValid = false;
        if (bUseErrorProvider)
          ControlErrorProvider.SetError(fileEditControlInputY, errMsg);

        strINIError = strINIError + fileEditControlInputY.FormatINIErrorString(errMsg);
      }

      if (!Ixritra.Core.Voxel.HasSameGeometry(filePathX, filePathZ))
      {
        bValid = false;
        if (bUseErrorProvider)
          ControlErrorProvider.SetError(fileEditControlInputZ, errMsg);

        strINIError = strINIError + fileEditControlInputZ.FormatINIErrorString(errMsg);
      }

    }

    /// <summary>
    /// This is the main entry point for this function
    /// </summary>
    [CGXAttribute("")]
    public void Run()
    {
      // Starts as OK so that when CSYS.iInteractive() returns 0 the dialog is skipped and Execute
      // runs with the values loaded from ini.
      DialogResult result = DialogResult.OK;

      // Show the form
      try
      {
        InitializeForm();

        if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
          result = this.ShowDialog();
      }
      catch (ApplicationException e)
      {
        // An ApplicationException with an empty message is treated as a cancel; any message text
        // aborts with that text.
        if (e.Message.Length > 0) // An empty message here is fine
          GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
        else
          result = System.Windows.Forms.DialogResult.Cancel;
      }
      catch (Exception e)
      {
        // Other exceptions abort with the message wrapped by CreateGXFailureMessage.
        GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(e.Message));
      }

      // Execute GX if desired
      if (result == DialogResult.OK)
      {
        try
        {
          Execute();
        }
        catch (Exception e)
        {
          // An exception from Execute with an empty message ends the run silently.
          if (e.Message.Length > 0) // An empty message here is fine
            GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
        }
      }
    }

    /// <summary>
    /// Implement the GX here, using the values on the form
    /// </summary>
    private void Execute()
    {
      // Validation is repeated here without the error provider because the non-interactive path
      // never goes through m_btnOK_Click.
      string errmsg = string.Empty;

      // We are coming in here from an automated call, so validate the
      // user input to make sure it is valid, and throw if it isn't
      if (!bValidateDialog(ref errmsg, false))
        GeoEngine.Core.GXNet.CSYS.Abort(errmsg);

      // Get parameters from GUI
      var paramVectorVoxel = fileEditControlOutputVectorVoxel.strFilePath();
      var paramVoxelX = fileEditControlInputX.strFilePath();
      var paramVoxelY = fileEditControlInputY.strFilePath();
      var paramVoxelZ = fileEditControlInputZ.strFilePath();
      // Rotated mode is passed as bIsGeographic. Both angles are read in either mode, even though
      // the fields are disabled in Cartesian mode.
      bool bIsGeographic = radioButtonControlRotated.Checked;
      var dInclination = editRealControlInc.CurrentValue();
      var dDeclination = editRealControlDec.CurrentValue();

      // The current progress state is saved so it can be restored after the new voxel is
      // displayed.
      var prog = GeoEngine.Core.GXNet.CSYS.iProgState();
      GeoEngine.Core.GXNet.CSYS.Progress(1);
      GeoEngine.Core.GXNet.CSYS.ProgName(_("Converting voxels to vector voxel"), 1);

      // Stays null if an exception occurs before StartNew; LogMemoryUsage then receives a null
      // stopwatch with success false.
      Stopwatch sw = null;

      bool success = false;
      try
      {
        // Maps stay locked for the whole conversion, and the finally block always unlocks them,
        // even when CreateVectorVoxel throws.
        Utils.LockLoadedMaps();
        Utils.UnLoadVoxel(paramVectorVoxel);

        sw = Stopwatch.StartNew();

        Ixritra.Core.Voxel.CreateVectorVoxel(paramVoxelX, paramVoxelY, paramVoxelZ, dInclination, dDeclination, bIsGeographic, paramVectorVoxel);

        sw.Stop();
        success = true;
      }
      finally
      {
        Utils.UnLockLoadedMaps();

        // Log memory use (if requested)
        ConvertVectorVoxelToVoxels.LogMemoryUsage(_n("ConvertVoxelsToVectorVoxel"), paramVectorVoxel, paramVoxelX, sw, success, false);
      }

      // Display and the progress restore below run only if the conversion did not throw.
      Utils.DisplayNewVoxel(paramVectorVoxel);

      GeoEngine.Core.GXNet.CSYS.Progress(prog);
    }

    /// <summary>
    /// Setting DialogResult to None cancels the button's built-in OK result and keeps the dialog
    /// open. The ini file is written to disk only after validation passes.
    /// </summary>
    private void m_btnOK_Click(object sender, EventArgs e)
    {
      // Run error checking on the parameters the user has entered
      try
      {
        if (!bValidateDialog())
        {
          this.DialogResult = DialogResult.None;
          return;
        }

        // Sync the ini file with the dialog
        ini.SyncDiskToMatchCurrentControls();
      }
      catch (Exception ex)
      {
        if (ex.Message.Length > 0)
          MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        // After a failure the message is shown, the error state is cleared and the dialog stays
        // open for another try.
        GeoEngine.Core.GXNet.CSYS.iClearErrAP();

        this.DialogResult = DialogResult.None; // Try again
      }
    }

    /// <summary>
    /// All three input controls share this handler. When their file names match, the last matching
    /// control (Z over Y over X) supplies the source path. If FindMultipleFiles cannot find all
    /// three siblings, the handler returns with hasAutoPopulated still false, so a later edit can
    /// try again.
    /// </summary>
    private void fileEditControlInput_FileTextChanged(object sender, EventArgs e)
    {
      if (hasAutoPopulated)
        return;

      var editControl = sender as FileEditControl;
      var fileName = editControl.Text;
      if (string.IsNullOrEmpty(fileName))
        return;

      var sourceFullFileName = "";
      if (Path.GetFileName(fileEditControlInputX.strFilePath()) == fileName)
        sourceFullFileName = fileEditControlInputX.strFilePath();
      if (Path.GetFileName(fileEditControlInputY.strFilePath()) == fileName)
        sourceFullFileName = fileEditControlInputY.strFilePath();
      if (Path.GetFileName(fileEditControlInputZ.strFilePath()) == fileName)
        sourceFullFileName = fileEditControlInputZ.strFilePath();
      
      if (string.IsNullOrEmpty(sourceFullFileName))
        return;
      
      string firstFile;
      string secondFile;
      string thirdFile;

      if (!FindMultipleFiles(sourceFullFileName, out firstFile, out secondFile, out thirdFile))
        return;

      var directoryName = Path.GetDirectoryName(sourceFullFileName);

      // determine Cartesian/Rotated
      SetCartesianRotated(sourceFullFileName);

      // FindMultipleFiles returns bare file names, so each control gets the source's directory
      // separately.
      fileEditControlInputX.SetFilePath(firstFile);
      fileEditControlInputX.SetFileDirectory(directoryName);

      fileEditControlInputY.SetFilePath(secondFile);
      fileEditControlInputY.SetFileDirectory(directoryName);

      fileEditControlInputZ.SetFilePath(thirdFile);
      fileEditControlInputZ.SetFileDirectory(directoryName);

      // set output voxel
      var fileName_Only = Path.GetFileNameWithoutExtension(sourceFullFileName);

      // remove x/y/... from the file name
      fileName_Only = fileName_Only.Substring(0, fileName_Only.Length - 2);

      fileEditControlOutputVectorVoxel.SetFilePath(fileName_Only + _n(".ixritra_vectorvoxel"));
      hasAutoPopulated = true;
    }
    /// <summary>
    /// A final letter of x, y or z in any case selects Cartesian; any other letter selects Rotated.
    /// For example, "grav_u" gives Rotated. Changing Checked raises CheckedChanged, which updates
    /// the labels and angle fields.
    /// </summary>
    private void SetCartesianRotated(string filefullpath)
    {
      var fileName = Path.GetFileNameWithoutExtension(filefullpath);
      var lastCharInFileName = fileName.Substring(fileName.Length - 1, 1);
      var bIsCartesian = (lastCharInFileName.Equals(_n("x"), StringComparison.OrdinalIgnoreCase) ||
                          lastCharInFileName.Equals(_n("y"), StringComparison.OrdinalIgnoreCase) ||
                          lastCharInFileName.Equals(_n("z"), StringComparison.OrdinalIgnoreCase));
      radioButtonControlCartesian.Checked = bIsCartesian;
      radioButtonControlRotated.Checked = !bIsCartesian;
    }

    private void radioButtonControlCartesian_CheckedChanged(object sender, EventArgs e)
    {
      EnableDisableInclinationAndDeclinationBasedOnRotationSelection();
      SetInputVoxelLabelsBasedOnRotation(radioButtonControlCartesian.Checked);
    }
    /// <summary>
    /// The inclination and declination fields are editable only in rotated mode.
    /// </summary>
    void EnableDisableInclinationAndDeclinationBasedOnRotationSelection()
    {
      editRealControlDec.Enabled = radioButtonControlRotated.Checked;
      editRealControlInc.Enabled = radioButtonControlRotated.Checked;
    }
    /// <summary>
    /// Only the label text changes; the same three file controls hold X/U, Y/V and Z/W.
    /// </summary>
    void SetInputVoxelLabelsBasedOnRotation(bool isCartesian)
    {
      if (isCartesian)
      {
        labelControlX.Text = _("X voxel:");
        labelControlY.Text = _("Y voxel:");
        labelControlZ.Text = _("Z voxel:");
      }
      else
      {
        labelControlX.Text = _("U voxel:");
        labelControlY.Text = _("V voxel:");
        labelControlZ.Text = _("W voxel:");
      }
    }

    // fileName in form *_x.ixritra_voxel, *_y.ixritra_voxel, *_z.ixritra_voxel or *_u.ixritra_voxel, *_v.ixritra_voxel, *_w.ixritra_voxel
    private bool FindMultipleFiles(string fullFileName, out string fileNameX, out string fileNameY, out string fileNameZ)
    {
      var voxelExtension = _n("ixritra_voxel");
      var proposedName = Path.GetFileNameWithoutExtension(fullFileName);
      string proposedNameRegExPattern = _n(@"(.*_[x|y|z|u|v|w]){1}");

      // The form of fileName for Input voxels will be:  *_x.voxelExtension, *_y.voxelExtension, *_z.voxelExtension or *_u.voxelExtension, *_v.voxelExtension, *_w.voxelExtension
      var match = Regex.Match(proposedName, proposedNameRegExPattern, RegexOptions.IgnoreCase);

      // Out parameters get a value before the first return; a name that fails the pattern returns
      // false with all three empty.
      fileNameX = fileNameY = fileNameZ = string.Empty;
      if (!match.Success)
        return false;

      // The source's final letter fixes the mode, so a Cartesian source such as "grav_x" accepts
      // only x/y/z siblings and a rotated one only u/v/w. The base name becomes "grav".
      var lastCharInFileName = proposedName.Substring(proposedName.Length - 1, 1);
      proposedName = proposedName.Substring(0, proposedName.Length - 2); // Get rid of the _x, _y, _z, _u, _v, or _w at the end of the name
      bool bIsCartesian = (lastCharInFileName.Equals(_n("x"), StringComparison.OrdinalIgnoreCase) ||
                          lastCharInFileName.Equals(_n("y"), StringComparison.OrdinalIgnoreCase) ||
                          lastCharInFileName.Equals(_n("z"), StringComparison.OrdinalIgnoreCase));

      // Get a list of all files in the directory
      var dirFiles = Directory.GetFiles(Path.GetDirectoryName(fullFileName), string.Format(_n("*{0}"), voxelExtension));

      // The regular expression to find all the ixritra_voxel files
      string targetFilenamesRegEx = _n(@"^{0}_[x|y|z|u|v|w].{1}$");
      // With base "grav" this builds a pattern that matches names such as "grav_y.ixritra_voxel"
      // and rejects "grav2_y.ixritra_voxel", because the escaped base name is anchored at the
      // start.
      var targetFilenameRegex = string.Format(targetFilenamesRegEx, Regex.Escape(proposedName), voxelExtension);
      var extLength = voxelExtension.Length;

      // Go through the list, looking for the ixritra_voxel files
      foreach (var fileName in dirFiles.Select(Path.GetFileName))
      {
        match = Regex.Match(fileName, targetFilenameRegex, RegexOptions.IgnoreCase);
        if (match.Success)
        {
          // The index counts back past the extension and the dot, so for "grav_v.ixritra_voxel"
          // (length 20, extension 13) it lands on index 5, the component letter 'v'; this relies
          // on the regex having matched exactly one letter before ".extension".
          var fileType = (char)fileName[fileName.Length - extLength - 2];  // Magic number alert - see Regex above to understand the 2
          // Letters map to slots by position: x or u fills the first slot, y or v the second, and
          // z or w the third. If two files map to the same slot, the later one in the directory
          // listing wins.
          if (bIsCartesian)
          {
            if (fileType == 'x' || fileType == 'X')
              fileNameX = fileName;
            if (fileType == 'y' || fileType == 'Y')
              fileNameY = fileName;
            if (fileType == 'z' || fileType == 'Z')
              fileNameZ = fileName;
          }
          else
          {
            if (fileType == 'u' || fileType == 'U')
              fileNameX = fileName;
            if (fileType == 'v' || fileType == 'V')
              fileNameY = fileName;
            if (fileType == 'w' || fileType == 'W')
              fileNameZ = fileName;
          }
        }
      }

      // Succeeds only when all three slots were filled from the directory.
      return (fileNameX != string.Empty && fileNameY != string.Empty && fileNameZ != string.Empty);
    }

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components = null;
    private Ixritra.GX.Controls.PanelControl m_panelButtons;
    private Ixritra.GX.Controls.ButtonControl m_btnOK;
    private Ixritra.GX.Controls.ButtonControl m_btnCancel;
    private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
    private Ixritra.GX.Controls.LabelControl labelControlZ;
    private Ixritra.GX.Controls.FileEditControl fileEditControlInputZ;
    private Ixritra.GX.Controls.LabelControl labelControlY;
    private Ixritra.GX.Controls.FileEditControl fileEditControlInputY;
    private Ixritra.GX.Controls.LabelControl labelControlX;
    private Ixritra.GX.Controls.FileEditControl fileEditControlInputX;
    private Ixritra.GX.Controls.FileEditControl fileEditControlOutputVectorVoxel;
    private Ixritra.GX.Controls.LabelControl labelControlVoxel1;
    /// <summary>
    /// Stores CARTESIANROTATED, INC, DEC, the output path and the three input paths under the group
    /// name ConvertVoxelsToVectorVoxel.
    /// </summary>
    private Ixritra.GX.Controls.INI ini;
    private Ixritra.GX.Controls.EditRealControl editRealControlDec;
    private Ixritra.GX.Controls.EditRealControl editRealControlInc;
    private Ixritra.GX.Controls.RadioButtonControl radioButtonControlCartesian;
    private Ixritra.GX.Controls.LabelControl labelControlDec;
    private Ixritra.GX.Controls.RadioButtonControl radioButtonControlRotated;
    private Ixritra.GX.Controls.LabelControl labelControlInc;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    /// <summary>
    /// Read and set only in fileEditControlInput_FileTextChanged.
    /// </summary>
    private bool hasAutoPopulated = false;

    /// <summary>
    /// All three input controls share fileEditControlInput_FileTextChanged. Inclination is limited
    /// to -90 to 90 and declination to -180 to 180. CARTESIANROTATED is bound to the radio pair
    /// through their EnumValue of 0 (Cartesian) and 1 (Rotated).
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertVoxelsToVectorVoxel));
      Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
      Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
      Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
      this.fileEditControlOutputVectorVoxel = new Ixritra.GX.Controls.FileEditControl();
      this.fileEditControlInputX = new Ixritra.GX.Controls.FileEditControl();
      this.fileEditControlInputY = new Ixritra.GX.Controls.FileEditControl();
      this.fileEditControlInputZ = new Ixritra.GX.Controls.FileEditControl();
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
      this.labelControlZ = new Ixritra.GX.Controls.LabelControl();
      this.labelControlY = new Ixritra.GX.Controls.LabelControl();
      this.labelControlX = new Ixritra.GX.Controls.LabelControl();
      this.labelControlVoxel1 = new Ixritra.GX.Controls.LabelControl();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.editRealControlDec = new Ixritra.GX.Controls.EditRealControl();
      this.editRealControlInc = new Ixritra.GX.Controls.EditRealControl();
      this.radioButtonControlCartesian = new Ixritra.GX.Controls.RadioButtonControl();
      this.labelControlDec = new Ixritra.GX.Controls.LabelControl();
      this.radioButtonControlRotated = new Ixritra.GX.Controls.RadioButtonControl();
      this.labelControlInc = new Ixritra.GX.Controls.LabelControl();
      this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
      this.m_panelButtons.SuspendLayout();
      this.groupBoxControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // fileEditControlOutputVectorVoxel
      // 
      resources.ApplyResources(this.fileEditControlOutputVectorVoxel, "fileEditControlOutputVectorVoxel");
      this.fileEditControlOutputVectorVoxel.BrowseListItems = null;
      this.fileEditControlOutputVectorVoxel.ErrorProviderBuddy = this.fileEditControlOutputVectorVoxel;
      this.fileEditControlOutputVectorVoxel.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
      this.fileEditControlOutputVectorVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
      this.fileEditControlOutputVectorVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
      this.fileEditControlOutputVectorVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.VectorVoxel};
      this.fileEditControlOutputVectorVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
      this.fileEditControlOutputVectorVoxel.Name = "fileEditControlOutputVectorVoxel";
      this.fileEditControlOutputVectorVoxel.RequiredFileExtension = "";
      // 
      // fileEditControlInputX
      // 
      resources.ApplyResources(this.fileEditControlInputX, "fileEditControlInputX");
      this.fileEditControlInputX.BrowseListItems = null;
      this.fileEditControlInputX.ErrorProviderBuddy = null;
      this.fileEditControlInputX.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
      this.fileEditControlInputX.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
      this.fileEditControlInputX.Name = "fileEditControlInputX";
      this.fileEditControlInputX.RequiredFileExtension = "";
      this.fileEditControlInputX.FileTextChanged += new System.EventHandler(this.fileEditControlInput_FileTextChanged);
      // 
      // fileEditControlInputY
      // 
      resources.ApplyResources(this.fileEditControlInputY, "fileEditControlInputY");
      this.fileEditControlInputY.BrowseListItems = null;
      this.fileEditControlInputY.ErrorProviderBuddy = null;
      this.fileEditControlInputY.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
      this.fileEditControlInputY.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
      this.fileEditControlInputY.Name = "fileEditControlInputY";
      this.fileEditControlInputY.RequiredFileExtension = "";
      this.fileEditControlInputY.FileTextChanged += new System.EventHandler(this.fileEditControlInput_FileTextChanged);
      // 
      // fileEditControlInputZ
      // 
      resources.ApplyResources(this.fileEditControlInputZ, "fileEditControlInputZ");
      this.fileEditControlInputZ.BrowseListItems = null;
      this.fileEditControlInputZ.ErrorProviderBuddy = null;
      this.fileEditControlInputZ.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
      this.fileEditControlInputZ.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
      this.fileEditControlInputZ.Name = "fileEditControlInputZ";
      this.fileEditControlInputZ.RequiredFileExtension = "";
      this.fileEditControlInputZ.FileTextChanged += new System.EventHandler(this.fileEditControlInput_FileTextChanged);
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
      // groupBoxControl1
      // 
      resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
      this.groupBoxControl1.Controls.Add(this.labelControl1);
      this.groupBoxControl1.Controls.Add(this.editRealControlDec);
      this.groupBoxControl1.Controls.Add(this.editRealControlInc);
      this.groupBoxControl1.Controls.Add(this.radioButtonControlCartesian);
      this.groupBoxControl1.Controls.Add(this.labelControlDec);
      this.groupBoxControl1.Controls.Add(this.radioButtonControlRotated);
      this.groupBoxControl1.Controls.Add(this.labelControlInc);
      this.groupBoxControl1.Controls.Add(this.labelControlZ);
      this.groupBoxControl1.Controls.Add(this.labelControlY);
      this.groupBoxControl1.Controls.Add(this.labelControlX);
      this.groupBoxControl1.Controls.Add(this.fileEditControlInputZ);
      this.groupBoxControl1.Controls.Add(this.fileEditControlInputY);
      this.groupBoxControl1.Controls.Add(this.fileEditControlInputX);
      this.groupBoxControl1.Name = "groupBoxControl1";
      this.groupBoxControl1.TabStop = false;
      // 
      // labelControlZ
      // 
      resources.ApplyResources(this.labelControlZ, "labelControlZ");
      this.labelControlZ.Name = "labelControlZ";
      // 
      // labelControlY
      // 
      resources.ApplyResources(this.labelControlY, "labelControlY");
      this.labelControlY.Name = "labelControlY";
      // 
      // labelControlX
      // 
      resources.ApplyResources(this.labelControlX, "labelControlX");
      this.labelControlX.Name = "labelControlX";
      // 
      // labelControlVoxel1
      // 
      resources.ApplyResources(this.labelControlVoxel1, "labelControlVoxel1");
      this.labelControlVoxel1.Name = "labelControlVoxel1";
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "ConvertVoxelsToVectorVoxel";
      this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      intParameter1.BuddyControl = this.radioButtonControlCartesian;
      intParameter1.DefaultValue = 0;
      intParameter1.HelpDescription = "(none)";
      intParameter1.Name = "CARTESIANROTATED";
      this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
      realParameter1.BuddyControl = this.editRealControlInc;
      realParameter1.DefaultValue = 0D;
      realParameter1.HelpDescription = "(none)";
      realParameter1.Name = "INC";
      realParameter2.BuddyControl = this.editRealControlDec;
      realParameter2.DefaultValue = 0D;
      realParameter2.HelpDescription = "(none)";
      realParameter2.Name = "DEC";
      this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2};
      stringParameter1.BuddyControl = this.fileEditControlOutputVectorVoxel;
      stringParameter1.DefaultValue = "";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "OUTPUTVECTORVOXEL";
      stringParameter2.BuddyControl = this.fileEditControlInputX;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "INPUTVOXELX";
      stringParameter3.BuddyControl = this.fileEditControlInputY;
      stringParameter3.DefaultValue = "";
      stringParameter3.HelpDescription = "(none)";
      stringParameter3.Name = "INPUTVOXELY";
      stringParameter4.BuddyControl = this.fileEditControlInputZ;
      stringParameter4.DefaultValue = "";
      stringParameter4.HelpDescription = "(none)";
      stringParameter4.Name = "INPUTVOXELZ";
      this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};
      // 
      // editRealControlDec
      // 
      this.editRealControlDec.ErrorProviderBuddy = null;
      resources.ApplyResources(this.editRealControlDec, "editRealControlDec");
      this.editRealControlDec.MaximumLength = 32767;
      this.editRealControlDec.MaximumValue = 180D;
      this.editRealControlDec.MinimumValue = -180D;
      this.editRealControlDec.Name = "editRealControlDec";
      this.editRealControlDec.Value = -1E+32D;
      // 
      // editRealControlInc
      // 
      this.editRealControlInc.ErrorProviderBuddy = null;
      resources.ApplyResources(this.editRealControlInc, "editRealControlInc");
      this.editRealControlInc.MaximumLength = 32767;
      this.editRealControlInc.MaximumValue = 90D;
      this.editRealControlInc.MinimumValue = -90D;
      this.editRealControlInc.Name = "editRealControlInc";
      this.editRealControlInc.Value = -1E+32D;
      // 
      // radioButtonControlCartesian
      // 
      resources.ApplyResources(this.radioButtonControlCartesian, "radioButtonControlCartesian");
      this.radioButtonControlCartesian.EnumValue = 0;
      this.radioButtonControlCartesian.ErrorProviderBuddy = null;
      this.radioButtonControlCartesian.Name = "radioButtonControlCartesian";
      this.radioButtonControlCartesian.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.radioButtonControlCartesian.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.radioButtonControlCartesian.CheckedChanged += new System.EventHandler(this.radioButtonControlCartesian_CheckedChanged);
      // 
      // labelControlDec
      // 
      resources.ApplyResources(this.labelControlDec, "labelControlDec");
      this.labelControlDec.Name = "labelControlDec";
      // 
      // radioButtonControlRotated
      // 
      resources.ApplyResources(this.radioButtonControlRotated, "radioButtonControlRotated");
      this.radioButtonControlRotated.EnumValue = 1;
      this.radioButtonControlRotated.ErrorProviderBuddy = null;
      this.radioButtonControlRotated.Name = "radioButtonControlRotated";
      this.radioButtonControlRotated.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.radioButtonControlRotated.RealMinimumSize = new System.Drawing.Size(0, 0);
      // 
      // labelControlInc
      // 
      resources.ApplyResources(this.labelControlInc, "labelControlInc");
      this.labelControlInc.Name = "labelControlInc";
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // ConvertVoxelsToVectorVoxel
      // 
      this.AcceptButton = this.m_btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.fileEditControlOutputVectorVoxel);
      this.Controls.Add(this.labelControlVoxel1);
      this.Controls.Add(this.groupBoxControl1);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "selrivan.convert_voxels_to_vectorvoxel";
      this.Name = "ConvertVoxelsToVectorVoxel";
      this.m_panelButtons.ResumeLayout(false);
      this.groupBoxControl1.ResumeLayout(false);
      this.groupBoxControl1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

	}
}
