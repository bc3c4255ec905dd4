using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Win32;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.ResMan.Catalog;

namespace CustomResourcePackBuilder
{
  ///   A form used to create a new (custom) resource pack out of all the files in a
  ///   given directory. The name, description, version and creator are all required
  ///   fields. The custom resource pack will be generated to the specified output file.
  [Translation("core", "Source/Customizations")]
  public partial class CustomResourcePackBuilder : BaseForm
  {
    /// <summary>
    /// Created once for the form and reused on every Generate click; RunWorkerAsync throws if
    /// called while a run is still busy, which disabling the controls prevents.
    /// </summary>
    private BackgroundWorker worker;
    private string resourceFolder;
    private string userFolder;
    private string resourceOutputFolder;
    private string userOutputFolder;
    private string outputFile;
    private string tempOutputFile;
    private Version resourceVersion;
    private string resourceName;
    private string resourceAuthor;
    private string resourceDescription;
    private int numFilesAdded;
    /// <summary>
    /// Not read or written by any code in this form.
    /// </summary>
    private Dictionary<string, string> items = new Dictionary<string, string>();

    ///   Default constructor. Sets up a background thread for resource 
    ///   pack generation (worker) and initializes form and controls.
    public CustomResourcePackBuilder()
    {
      // Setup a background working thread for resource pack generation
      worker = new BackgroundWorker();
      // Handlers are wired before InitializeComponent so the worker is ready before any control
      // can raise a click.
      worker.DoWork += new DoWorkEventHandler(worker_GenerateResourcePack);
      worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_GenerateResourcePackCompleted);

      // Initialize form and controls
      InitializeComponent();
      InitializeForm();
    }

    ///   Initializes the form.
    ///   - Automatically configures form using function calls.
    ///   This function should not be changed!
    protected override void InitializeForm()
    {
      // Configure form
      StartGrowFormDuringTranslation();

      // Translate all controls on the form to the correct language.
      this.TranslateControls();

      // Translate form title (caption)
      base.InitializeForm();

      // Must pair with StartGrowFormDuringTranslation; the form is grown only while translated
      // text is applied.
      EndGrowFormDuringTranslation();
    }

    /// Overrides the ShowHelp method to launch the help file
    ///   Shows on-line help
    protected override void ShowHelp()
    {
      // If "other.key" file that tells us this is an external application, and it's in the current folder.
      if (File.Exists("other.key"))
      {
        // Get application ID string from "other.key"...
        string appIdString = string.Empty;

        // ...and parse it for application identification string
        using (StreamReader file = new StreamReader("other.key"))
        {
          // Only the first line of the file is used as the application identifier; an empty file
          // leaves help unopened.
          appIdString = file.ReadLine();
        }

        // If the application exists in the registry, and therefore has installed help...
        if (!string.IsNullOrEmpty(appIdString))
        {
          // Returns null when the key is missing, so a missing install silently shows no help.
          RegistryKey software = Registry.LocalMachine.OpenSubKey(String.Format(@"SOFTWARE\IXRITRA\{0}\Environment", appIdString));
          if (software != null)
          {
            object help = software.GetValue("HELP_DIR", null);
            // Make sure the HELP_DIR is valid
            if (help != null)
            {
              string filePath = System.IO.Path.Combine(help.ToString(), @"CustomResourcePackHelp.rtf");
              // If our help file exists...
              if (File.Exists(filePath))
              {
                // ... show it.
                Help.ShowHelp(this, filePath);
              }
            }
            // Closed only when the key was opened; an exception before this line leaves the key
            // open.
            software.Close();
          }
        }
      }
    }

    ///  Validates the dialog controls
    ///  Calls ValidateControlValue on each control on the dialog
    /// <param name="strINIError"> </param>
    /// <param name="bUseErrorProvider">
    ///  If true, generates ErrorProvider popups when invalid controls are found
    ///  If false, uses INI files to generate errors.
    /// </param>
    /// <returns>
    ///  true if the dialog box is valid. 
    /// </returns>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool bValid = true;
      // Base validation runs first and always, so its errors are reported even when the name check
      // is skipped.
      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
      {
        bValid = false;
      }

      // Handle "special" controls here.

      // Make sure name (file name) has valid characters.
      if (bValid && FilePathHasInvalidChars(editStringResourceName.CurrentValue()))
      {
        bValid = false;

        string strError = _("Resource name has invalid characters.");
        if (bUseErrorProvider)
        {
          ControlErrorProvider.SetError(editStringResourceName, strError);
        }
        // The INI error string is appended in both modes, while the popup is shown only when
        // bUseErrorProvider is true.
        strINIError += editStringResourceName.FormatINIErrorString(strError);
      }

      return bValid;
    }

    ///   Enables or disables all of the controls of the Resource Pack Generator. This
    ///   function will be used to disable controls to avoid user interuption during
    ///   the custom resource pack generation.
    private void EnableControls(bool enable)
    {
      // Only direct children are touched; the button inside panelControl1 is disabled through its
      // parent panel.
      foreach (Control control in this.Controls)
      {
        control.Enabled = enable;
      }
    }

    ///   Verifies that a given path does not contain invalid characters. This function
    ///   will be used to make sure our file name and directory names are valid.
    private bool FilePathHasInvalidChars(string path)
    {
      // A null or empty path counts as valid here; requiring a value is left to the control's own
      // validation.
      if (!string.IsNullOrEmpty(path))
      {
        if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
        {
          return true;
        }
        try
        {
          // GetFullPath throws on malformed paths that pass the character check, such as a
          // misplaced colon, so any exception marks the path invalid.
          Path.GetFullPath(path);
        }
        catch
        {
          return true;
        }
      }
      return false;
    }

    ///   Copies the temporary file to the user-specified destination file location.
    private bool CopyFileToDestinationFile()
    {
      try
      {
        // Overwrites an existing output file; any failure, such as a locked or read-only target,
        // is reported as false.
        File.Copy(tempOutputFile, outputFile, true);
      }
      catch
      {
        return false;
      }
      return true;
    }

    ///   Resource pack generation completed BackgroundWorker event. This event is
    ///   triggered by the worker thread and will verify the resource pack was
    ///   created successfully. Once this is done, it will copy the temporary resource
    ///   pack to the user-selected output destination file.
    private void worker_GenerateResourcePackCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Re-enable GUI controls once worker thread is done.
      EnableControls(true);

      // If files were added to resource pack...
      if (numFilesAdded > 0)
      {
        // If file was succesfully copied...
        if (CopyFileToDestinationFile())
        {
          // Display message box indicating resource pack was generated.
          MessageBox.Show(_("Successfully generated custom resource pack"),
          _("Resource Pack Generator"), MessageBoxButtons.OK);

          // Close the dialog
          this.DialogResult = DialogResult.OK;
          this.Close();
        }
        // If resource pack was generated but copy to output failed...
        else
        {
          MessageBox.Show(_("Custom resource pack was not generated. Could not save to resource pack."),
          _("Resource Pack Generator"), MessageBoxButtons.OK);
        }
      }
      // If no files were added to resource pack...
      else
      {
        MessageBox.Show(_("Custom resource pack was not generated. Please verify your input folder."),
        _("Resource Pack Generator"), MessageBoxButtons.OK);
      }
    }

    ///   Custom resource pack generation BackgroundWorker event. This event is
    ///   triggered by the worker thread and will add the user-selected directory
    ///   with files to a custom resource pack and place the result in a temporary
    ///   output destination location.
    private void worker_GenerateResourcePack(object sender, DoWorkEventArgs e)
    {
      // Runs on a worker thread and reads only the fields copied from the controls before the
      // worker started.
      numFilesAdded = CatalogUtil.CreateNewAndReturnNumberOfCustomFilesAdded(resourceFolder, resourceOutputFolder, resourceVersion,
              resourceName, resourceAuthor, resourceDescription, null, null, null, CatalogType.Resource);

      // The user folder is optional; when empty, only the resource folder is packaged.
      if (!string.IsNullOrEmpty(userFolder))
      {
        numFilesAdded += CatalogUtil.CreateNewAndReturnNumberOfCustomFilesAdded(userFolder, userOutputFolder, resourceVersion,
              resourceName, resourceAuthor, resourceDescription, null, null, null, CatalogType.Catalog);

      }
      // The user output folder is passed even when no user files were added.
      ResourceUpdatesUtil.BuildCustomPack(resourceOutputFolder, tempOutputFile, userOutputFolder);
    }

    ///   Creates a temporary directory on the system. This could be used when
    ///   trying to create a temporary custom resource pack until the user wants to
    ///   save it, where the final destination will be updated.
    private string CreateTemporaryFolder()
    {
      // Create temporary outputfile, clean extra 'temp' file
      string tempFolder = Path.GetTempFileName();
      // GetTempFileName creates an empty file; deleting it frees the unique name for use as a
      // folder path.
      if (File.Exists(tempFolder))
      {
        File.Delete(tempFolder);
      }
      return tempFolder;
    }

    ///   Create custom resource pack button Click event. Validates the controls and
    ///   calls the custom resource pack generation background worker thread.
    private void buttonGenerate_Click(object sender, EventArgs e)
    {
      // Only proceed if no controls have invalid data.
      if (!bValidateDialog())
      {
        // Keeps the dialog open after a failed validation instead of letting the button close it.
        this.DialogResult = DialogResult.None;
        return;
      }

      // Extract resource pack name and content necessary to generate resource pack.
      resourceFolder = inputResourceFolder.CurrentValue();
      userFolder = inputUserFolder.CurrentValue();
      outputFile = fileEditOutputFile.CurrentValue();
      // Reserves a unique temporary name; the file itself is deleted just before the worker
      // starts.
      tempOutputFile = Path.GetTempFileName();
      resourceOutputFolder = CreateTemporaryFolder();
      userOutputFolder = CreateTemporaryFolder();
      resourceName = editStringResourceName.CurrentValue();
      // Each part must be non-negative or the Version constructor throws, before the controls are
      // disabled.
      resourceVersion = new Version(Convert.ToInt32(versionMajor.CurrentValue()),
                                    Convert.ToInt32(versionMinor.CurrentValue()),
                                    Convert.ToInt32(versionBuild.CurrentValue()),
                                    Convert.ToInt32(versionPrivate.CurrentValue()));
      resourceAuthor = editStringResourceAuthor.CurrentValue();
      resourceDescription = editStringResourceDescription.CurrentValue();

      // Disable GUI controls during resource pack generation. Re-enabled in the 
      // BackgroundWorker worker_GenerateResourcePackCompleted event.
      EnableControls(false);

      // Clean extra 'temp' file, as this file cannot exist for 
      // GenerateResourcePack to work.
      File.Delete(tempOutputFile);

      // Run background worker to generate resource pack. 
      worker.RunWorkerAsync();
    }
  }
}
