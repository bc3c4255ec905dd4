/*
 * Shows a dialog that either creates a new geochemistry project as a file geodatabase or edits the
 * company, description and creator of the project already loaded. Which of the two it does depends
 * on whether the constructor receives a project. On OK, the click handler runs NewProject or
 * UpdateProject, and the dialog closes only when that returns true. A new project first passes
 * path checks that may delete an existing folder or file, then gets a geodatabase, its schema,
 * saved settings and a project record. Static helpers open an existing file geodatabase or copy
 * the current one elsewhere; on success each applies settings for the new location to its
 * workspace and persists them through PropertiesUtil.SaveSettings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.ArcMapUI;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.GUI
{
    public class ProjectGUI : Ixritra.Geochemistry.GUI.ParamBaseForm
    {
        private IApplication m_application;
        /// <summary>
        /// Null puts the dialog in new-project mode, and btnOK_Click branches on it. A successful
        /// NewProject replaces it with the created project, so CurrentProject then returns that.
        /// </summary>
        private Project project;
        private ISpatialReference projectSpatialReference = new UnknownCoordinateSystemClass();
        /// <summary>
        /// Backing value for CurrentFileGeodatabase. NewProject reads the path from
        /// gdeProject.GeodatabaseLocation instead, so this only mirrors what the setter last pushed
        /// into that control.
        /// </summary>
        private string filefullname = string.Empty;
        
        public Ixritra.GX.Controls.ButtonControl btnCancel;
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        private DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCreatedBy;
        private TextBox txtDescription;
        private GeoDatabaseEditControl gdeProject;
        /// <summary>
        /// Settings store built in InitializeComponent under group GFA_PROJECTGUI, with one string
        /// parameter, NAME, bound to gdeProject. btnOK_Click syncs it only after a create or update
        /// succeeds.
        /// </summary>
        private INI ini;

        /// <summary>
        /// A non-null project opens the dialog in edit mode with the geodatabase and date locked.
        /// Null opens it for a new project, defaulting the location to the current map document's
        /// folder, the creator to the Windows user name and the date to the present time.
        /// </summary>
        public ProjectGUI(IApplication m_application, Geochemistry.Objects.Project project)
        {
            this.InitializeComponent();
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            // The custom format shows 24-hour time, then abbreviated weekday, day, abbreviated
            // month and four-digit year, so the creation time is visible as well as the date.
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "HH:mm:ss ddd dd MMM yyyy";
            this.m_application = m_application;
            this.project = project;
            if (project != null)
            {
                this.txtCompany.Text = project.Company;
                this.txtDescription.Text = project.Description;
                this.txtCreatedBy.Text = project.CreatedBy;
                this.dateTimePicker1.Value = project.CreateDate;
                this.dateTimePicker1.Enabled = false;

                // The location comes from the loaded workspace settings rather than from
                // project.Name, so the control shows the full geodatabase path.
                gdeProject.GeodatabaseLocation = DataSourceFactory.GetDataSourceWorkspace().GeochemSystemSettings.CurrentWorkspaceLocation;
                gdeProject.ShowOnlyFileGeodatabases = true; 
                // Disabled together with the date picker, which leaves only company, description
                // and creator editable; UpdateProject writes just those.
                gdeProject.Enabled = false;

                //if it is an existing project, we won't allow the user to rename it at this point.
                gdeProject.BrowseQuery = "Browse Project";
            }
            else
            {
                //opened by new project dialog.  
                string defaultdir = ConfigurationUtil.GetCurrentMXDDirectory(m_application);
                gdeProject.GeodatabaseLocation = defaultdir;
                gdeProject.ShowOnlyFileGeodatabases = true;

                this.txtCreatedBy.Text = System.Environment.UserName.ToString();
                this.dateTimePicker1.Value = System.DateTime.Now;
                gdeProject.BrowseQuery = "New Project";
            }
        }

        /// <summary>
        /// Setting a project copies its name into CurrentFileGeodatabase, which moves gdeProject to
        /// that name, and refreshes company, description and creator. It leaves the date picker and
        /// the enabled state of the controls as the constructor set them.
        /// </summary>
        public Geochemistry.Objects.Project CurrentProject { get => project; set { project = value; CurrentFileGeodatabase=project.Name;txtCompany.Text = project.Company;txtDescription.Text = project.Description;txtCreatedBy.Text = project.CreatedBy; } }
        /// <summary>
        /// Null or empty values are ignored, so the control keeps its previous location; any other
        /// value is stored and pushed into gdeProject.
        /// </summary>
        public string CurrentFileGeodatabase { get => filefullname; set { if (string.IsNullOrEmpty(value)) return; filefullname = value; gdeProject.GeodatabaseLocation = value; } }
                

        void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also carries DialogResult.Cancel and is the form's CancelButton, so both
            // Escape and the button close the dialog this way.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returning without setting DialogResult keeps the modal dialog open, so after a failed
        /// create the user can correct the path and press OK again.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            if (this.project == null)
            {
                if(!this.NewProject())
                    return;
            }
            else
            {
                if (!this.UpdateProject())
                    return;
            }

            // Runs only after a create or update has succeeded, so a rejected path is not stored
            // as the remembered NAME value.
            this.ini.SyncDiskToMatchCurrentControls();

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Validates the form and the target path, then builds the project in a fixed order:
        /// geodatabase folder, settings, GFA schema, disconnect, saved settings, and finally the
        /// project record written through a freshly fetched workspace. Any exception in that
        /// sequence is shown with its stack trace and yields false.
        /// </summary>
        public bool NewProject()
        {
            // Read before validation. IsNewProjectPathValid takes it by ref and may append .gdb,
            // and that suffixed form is what gets parsed below.
            string selectedpath = gdeProject.GeodatabaseLocation;
            if (!this.bValidateDialog())
                return false;

            // This call may show confirmation prompts and delete an existing geodatabase folder or
            // plain file at the path before returning true.
            if (!IsNewProjectPathValid(ref selectedpath))
                return false;

            try
            {
                string directoryname = string.Empty;
                string filename = string.Empty;
                // For C:\Data\Survey.gdb this yields the directory C:\Data and a file name ending
                // in .gdb, which CreateFileGeodatabase takes as separate arguments.
                ParseFilePath(selectedpath, ref directoryname, ref filename);

                // Create the file geodatabase with GDB Schema
                FileGDBDataSourceWorkspace.CreateFileGeodatabase(directoryname, filename);

                //set the geochem settings
                GeochemSettings settings = SettingOfFileGeodatabase(Path.Combine(directoryname, filename));

                // create the GFA schema
                IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace(settings.CurrentDataProvider, settings.CurrentWorkspaceLocation);
                // The settings point at Path.Combine(directory, filename), the geodatabase created
                // just above, so the schema is written into it.
                workspace.CreateGFAGeodatabase(settings);

                //disconnect the file geodatabase to save it. 
                FileGDBDataSourceWorkspace.DisconnectFileGeodatabase();

                //save the settings
                PropertiesUtil.SaveSettings(settings);

                project = new Project();
                // IndexOf on the lowered name finds the .gdb suffix that ParseFilePath guarantees,
                // so Survey.gdb gives the project name Survey.
                project.Name = filename.Substring(0, filename.ToLower().IndexOf(".gdb"));
                project.Company = this.txtCompany.Text.Trim();
                project.Description = this.txtDescription.Text.Trim();
                project.CreatedBy = this.txtCreatedBy.Text.Trim();
                project.CreateDate = this.dateTimePicker1.Value;

                // The workspace is fetched again after the disconnect above instead of reusing the
                // one that built the schema. It is given the settings before CreateProject writes
                // the record.
                workspace = DataSourceFactory.GetDataSourceWorkspace(settings.CurrentDataProvider, settings.CurrentWorkspaceLocation);
                workspace.GeochemSystemSettings = settings;
                workspace.CreateProject(project);
            }
            catch (Exception ex)
            {
                MessageBoxGUI.Show(null, "Error Creating New Geochemistry Project.", "An exception was encountered", String.Empty, ex.Message + "\r\n" + ex.StackTrace, MessageType.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Edit-mode save: copies the editable fields onto the existing project and writes it
        /// through the current default workspace. It does no validation and returns true, so in
        /// edit mode OK closes the dialog unless the update throws.
        /// </summary>
        private bool UpdateProject()
        {
            this.project.Company = this.txtCompany.Text.Trim();
            this.project.Description = this.txtDescription.Text.Trim();
            this.project.CreatedBy = this.txtCreatedBy.Text;
            DataSourceFactory.GetDataSourceWorkspace().UpdateProject(this.project);
            return true;
        }

        #region Static Methods

        /// <summary>
        /// Checks the typed path and clears the way for a new geodatabase. It rejects an empty path
        /// or the loaded project, appends .gdb, and offers to delete an existing geodatabase folder
        /// unless that folder holds a lock file. It then checks write access to the parent folder
        /// and offers to delete a plain file of that name. The suffixed path is handed back through
        /// the ref parameter. Each refusal returns false, with a message except where the user
        /// answers No.
        /// </summary>
        private static bool IsNewProjectPathValid(ref string selectedpath)
        {
            try
            {
                if (selectedpath.Length == 0)
                {
                    MessageBoxGUI.Show(null, "Geochemistry Project Path Error.", "The input Geochemistry Project path is not defined", String.Empty, string.Empty, MessageType.Error);
                    return false;
                }

                if (NewProjectHasSameNameAsCurrentProject(selectedpath))
                {
                    string message = "The New Project has the same name as the currently loaded Geochemistry Project.\n\r";
                    message += "If you wish to create a new project with the same name, you must first unload the current project,\n\r";
                    message += "as well as any layers associated with it that are loaded in ArcMap.";
                    System.Windows.Forms.MessageBox.Show(message, "Save Geochemistry Project As", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }

                //All Geochemistry projects are created as a GFA.  This should be enforced.
                if (!selectedpath.ToLower().EndsWith(".gdb", StringComparison.InvariantCultureIgnoreCase))
                {
                    // A path already ending in .gdb, in any letter case, is left as it is.
                    selectedpath = selectedpath + ".gdb";
                }

                //If the file geodatabase already exists, warn the user and delete it if it is OK to do so.  
                if (System.IO.Directory.Exists(selectedpath))
                {
                    //Delete the existing project after asking the user
                    string message1 = "The selected folder is an existing file geodatabase;\n\r";
                    message1 += "Continuing will delete all existing data.\n\r\n\r";
                    message1 += "Are you sure?";
                    if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(message1, "New Geochemistry Project", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning))
                    {
                        return false;
                    }

                    //remove current geodatabase to be overridden.
                    try
                    {
                        //first, check to see if a lock file exists, and if so, stop.
                        bool bfilelocked = false;
                        // GetFiles scans only the top directory by default. A single .lock file
                        // among those files is enough to refuse, and that happens before any
                        // deletion starts.
                        DirectoryInfo dirInfo = new DirectoryInfo(selectedpath);
                        FileInfo[] files = dirInfo.GetFiles("*.*");
                        foreach (FileInfo f in files)
                        {
                            if ( f.Extension.ToLower().Equals(".lock"))
                            {
                                bfilelocked = true;
                                break;
                            }
                        }
                        if (bfilelocked)
                        {
                            System.Windows.Forms.MessageBox.Show("A Geochemistry project with this name already exists at this location. \n\rPlease close ArcMap and delete the existing project or use a different project name.", "New Geochemistry Project", 
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            return false;
                        }

                        //now delete it outright
                        System.IO.Directory.Delete(selectedpath, true);
                    }
                    catch
                    {
                        // Reached if listing the folder or the recursive delete throws, for
                        // example when a file inside is still open.
                        string msg = "Unable to overwrite the existing Geochemistry Project.\n\r";
                        msg += "the existing Geochemistry Project is broken.\n\r";
                        msg += "If you wish to overwrite it, close the arcmap and run again.";
                        System.Windows.Forms.MessageBox.Show(msg, "New Geochemistry Project", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                }

                //Check to be sure that we have access to create that folder.  
                System.IO.DirectoryInfo outputDirectory = System.IO.Directory.GetParent(selectedpath);
                // Checked against the parent of the .gdb path, since that is where the geodatabase
                // folder will be created. This runs after any existing geodatabase folder was
                // deleted above.
                if (!hasWriteAccessToFolder(outputDirectory.FullName))
                {
                    string messageX = "Write access to the directory\n\r";
                    messageX += "\"" + outputDirectory.FullName + "\"\n\r";
                    messageX += "is denied.\n\r";
                    messageX += "\n\rSelect a different output directory and try again.";
                    System.Windows.Forms.MessageBox.Show(messageX, "New Geochemistry Project", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                    return false;
                }

                //If there is a folder/file that is not a geodatabase, warn the user and delete it if it is OK to do so.  
                if (System.IO.File.Exists(selectedpath))
                {
                    // A plain file can carry the .gdb name, and it would stop a folder of the same
                    // name from being created, so the user is asked before it is deleted.
                    if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(String.Format("{0} is an existing file. Overwrite it?", selectedpath), "New Geochemistry Project",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning))
                    {
                        return false;
                    }

                    try
                    {
                        System.IO.File.Delete(selectedpath);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format("Unable to delete {0}", selectedpath), "New Geochemistry Project",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            catch(Exception ex)
            {
                // Also catches exceptions other than UnauthorizedAccessException thrown by
                // hasWriteAccessToFolder, such as an IO error while creating the test file.
                MessageBoxGUI.Show("New Geochemistry Project", "Error Creating New Geochemistry Project", 
                    "The following error was encountered while trying to create the new Geochemistry Project " + selectedpath, ex.Message, ex.Message + "\r\n" + ex.StackTrace, MessageType.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Probes write permission by creating and closing a file named _test in the folder.
        /// UnauthorizedAccessException maps to false, and other exceptions propagate to the caller.
        /// The finally block removes the probe file if it exists, after the return value has been
        /// decided.
        /// </summary>
        private static bool hasWriteAccessToFolder(string folderPath)
        {
            string file = Path.Combine(folderPath, "_test");
            try
            {
                // Attempt to create a test file in the folder. 
                // This will raise an exception if the folder is read only or access is denied. 
                using (File.Create(file))
                {
                    return true;
                }
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            finally
            {
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Builds FileGDB settings for a geodatabase path. The workspace location is the parsed
        /// directory joined with the .gdb file name, and the geodatabase name is that file name
        /// without the suffix. For C:\Data\Survey the location becomes C:\Data\Survey.gdb and the
        /// name Survey, apart from any change ConfigurationUtil.FileNameFilter makes.
        /// </summary>
        private static GeochemSettings SettingOfFileGeodatabase(string filegdbpath)
        {
            string directoryname = string.Empty;
            string filename = string.Empty;
            ParseFilePath(filegdbpath, ref directoryname, ref filename);

            GeochemSettings settings = new GeochemSettings();
            settings.CurrentDataProvider = Utilities.DataProvider.FileGDB;
            settings.CurrentWorkspaceLocation = Path.Combine(directoryname, filename);
            // LastIndexOf here ignores case, so "Survey.GDB" gives "Survey". ParseFilePath only
            // appends ".gdb" when no ".gdb" in any case is present.
            int i = filename.LastIndexOf(".gdb", StringComparison.OrdinalIgnoreCase);
            settings.PersonalGeodatabaseName = filename.Substring(0, i);
            settings.PersonalGeodatabaseSource = string.Empty;

            return settings;
        }

        /// <summary>
        /// Splits a geodatabase path into folder and file name through the ref parameters, filters
        /// the name and makes sure it ends in .gdb. Both outputs are overwritten on every path
        /// through the method.
        /// </summary>
        private static void ParseFilePath(string filegdbpath, ref string pathname, ref string filename)
        {
            string selectedpath = filegdbpath;
            // A path with no separator is either a drive or share-style name split on its last
            // colon, or a bare name resolved against the process current directory.
            int i = selectedpath.LastIndexOf(Path.DirectorySeparatorChar);

            //check to see whether the full name of geodatabase is input.
            if (i == -1)
            {
                //running at ArcCatalog, user can choice the network path folder.
                int j = selectedpath.LastIndexOf(":");
                if (j > 0)
                {
                    // For X:Survey, j is 1, so the folder becomes X:\ and the file name Survey.
                    // The j > 0 test rules out a path that starts with a colon.
                    pathname = selectedpath.Substring(0,j+1) + "\\";
                    filename = selectedpath.Substring(j+1); 
                }
                else
                {
                    // For a bare name such as Survey, the folder is the process's current
                    // directory, which need not be the map document's folder.
                    pathname = System.Environment.CurrentDirectory.ToString();
                    System.IO.FileInfo fileInfo = new FileInfo(selectedpath);
                    filename = fileInfo.Name;
                }
            }
            else
            {
                // For C:\Data\Survey, the folder is C:\Data and the file name Survey.
                pathname = Path.GetDirectoryName(selectedpath);
                filename = Path.GetFileName(selectedpath);
            }

            filename = ConfigurationUtil.FileNameFilter(filename);
            // The suffix is added after filtering, so the returned name always ends in .gdb in
            // some letter case: Survey.GDB is kept as it is, and Survey becomes Survey.gdb.
            if (!filename.ToLower().EndsWith(".gdb", StringComparison.InvariantCultureIgnoreCase))
            {
                filename = filename + ".gdb";
            }
        }

        /// <summary>
        /// Lets the user pick an existing geodatabase and makes it the active project. Returns true
        /// when the chosen path is already the loaded project, or when it is a GFA geodatabase
        /// whose settings were saved and applied. Returns false on cancel, a bad path, a non-GFA
        /// geodatabase or an exception.
        /// </summary>
        public static bool OpenProject(IApplication m_application, IWin32Window parent)
        {
            // Pre-filled with the map document's folder, passed by ref to the browser, and read
            // afterwards as the chosen path.
            string selectedpath = ConfigurationUtil.GetCurrentMXDDirectory(m_application);
            if (Ixritra.GX.Controls.Helpers.PathUI.bBrowseGeodatabase(parent, "Open Geochemistry Project Geodatabase", ConfigurationUtil.GetCurrentMXDDirectory(m_application), ref selectedpath, false))
            {
                try
                {
                    if (selectedpath.Length == 0)
                    {
                        MessageBoxGUI.Show(null, "Geochemistry Project Path Error.", "The input Geochemistry Project is not defined", String.Empty, string.Empty, MessageType.Error);
                        return false;
                    }

                    // Unlike the new-project and save-as paths, a missing .gdb suffix is rejected
                    // here rather than appended.
                    if (!selectedpath.ToLower().EndsWith(".gdb", StringComparison.InvariantCultureIgnoreCase))
                    {
                        MessageBoxGUI.Show(null, "Geochemistry Project Path Error.", "The selected folder is not a Geochemistry Project", String.Empty, string.Empty, MessageType.Error);
                        return false;
                    }

                    //If the project is already opened. Do nothing
                    if (NewProjectHasSameNameAsCurrentProject(selectedpath)) return true;
                }
                catch(Exception ex)
                {
                    MessageBoxGUI.Show(null, "Open Geochemistry Project Error.", "Error opening \"" + selectedpath + ".\"", String.Empty, ex.Message + "\r\n" + ex.StackTrace, MessageType.Error);
                    return false;
                }

                GeochemSettings gfaSettings = SettingOfFileGeodatabase(selectedpath);

                // validate the selected is the GFA Geodatabase.
                IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
                // The current settings are captured before the candidate is probed, so they can be
                // put back if it proves invalid.
                GeochemSettings oldsettings = (workspace == null) ? null : workspace.GeochemSystemSettings;

                try
                {
                    workspace = DataSourceFactory.GetDataSourceWorkspace(gfaSettings.CurrentDataProvider, gfaSettings.CurrentWorkspaceLocation);
                    // IsGFAGeodatabase decides: only a geodatabase that passes it has its settings
                    // saved through PropertiesUtil and applied to its workspace.
                    if (workspace != null && workspace.IsGFAGeodatabase())
                    {
                        PropertiesUtil.SaveSettings(gfaSettings);
                        workspace.GeochemSystemSettings = gfaSettings;
                        return true;
                    }
                    else
                    {
                        MessageBoxGUI.Show(null,"Selected Invalid Geochemistry Project.","The selected file geodatabase cannot be opened because it was not created using Geochemistry for ArcGIS.","Please try again.","",MessageType.Error);
                        // Restores the previous settings onto the workspace for the previous
                        // location. When there was no earlier workspace or no settings, nothing is
                        // restored.
                        if (oldsettings != null)
                        {
                            workspace = DataSourceFactory.GetDataSourceWorkspace(oldsettings.CurrentDataProvider, oldsettings.CurrentWorkspaceLocation);
                            if(workspace != null) workspace.GeochemSystemSettings = oldsettings;
                        }
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxGUI.Show(null, "Open Geochemistry Project Error", "The following error was encountered while opening the Geochemistry Project.",
                        ex.Message, ex.Message + ex.StackTrace, MessageType.Warning);
                    return false;
                }
            }
            else
            {
                //user pressed cancel.
                return false;
            }
        }

        /// <summary>
        /// Compares the whole path with the loaded workspace location, ignoring case, so
        /// c:\data\a.GDB matches C:\Data\a.gdb, but a relative path or different separators for the
        /// same folder do not. With no workspace or no settings the result is false.
        /// </summary>
        private static bool NewProjectHasSameNameAsCurrentProject(string newProject)
        {
            IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
            if (workspace != null)
            {
                GeochemSettings settings = workspace.GeochemSystemSettings;
                if (settings != null)
                {
                    if (settings.CurrentWorkspaceLocation.ToLower().Equals(newProject.ToLower()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the loaded project's geodatabase to a path the user chooses and switches to the
        /// copy. After confirming any overwrite and deleting the target, it copies the top-level
        /// files of the current workspace folder. It then saves and applies settings for the new
        /// location and renames the first project record after the new file name. Returns false on
        /// cancel, refusal or any exception.
        /// </summary>
        public static bool SaveAsProject(IApplication m_application, IWin32Window parent)
        {
            string selectedpath = string.Empty;
            if (Ixritra.GX.Controls.Helpers.PathUI.bBrowseGeodatabase(parent, "Save Current Geochemistry Project Geodatabase As", ConfigurationUtil.GetCurrentMXDDirectory(m_application), ref selectedpath, true))
            {
                try
                {
                    if (selectedpath.Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("The output Geochemistry Project path is not defined", "Save Geochemistry Project As", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }

                    if (!selectedpath.ToLower().EndsWith(".gdb", StringComparison.InvariantCultureIgnoreCase))
                    {
                        selectedpath = selectedpath + ".gdb";
                    }

                    if (NewProjectHasSameNameAsCurrentProject(selectedpath))
                    {
                        string message = "The New Project has the same name as the currently loaded Geochemistry Project.\n\r";
                        message += "If you wish to create a new project with the same name, you must first unload the current project,\n\r";
                        message += "as well as any layers associated with it that are loaded in ArcMap.";
                        System.Windows.Forms.MessageBox.Show(message, "New Geochemistry Project", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                    // An existing target is deleted recursively after confirmation, without the
                    // lock-file scan that IsNewProjectPathValid performs. A failed delete ends the
                    // save.
                    if (System.IO.Directory.Exists(selectedpath))
                    {
                        string message = "The selected folder is an existing file geodatabase;\n\r";
                        message += "Continuing will delete all existing data.\n\r\n\r";
                        message += "Are you sure?";
                        if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(message, "Save Geochemistry Project As", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning))
                        {
                            return false;
                        }
                        try
                        {
                            System.IO.Directory.Delete(selectedpath, true);
                        }
                        catch (Exception)
                        {
                            message = "Unable to delete the existing file geodatabase.\n\r";
                            message += "One or more of its layers may be loaded in ArcMap.\n\r";
                            message += "If you wish to overwrite it, unload all of its layers.";
                            System.Windows.Forms.MessageBox.Show(message, "Save Geochemistry Project As", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxGUI.Show(null, "Save as Project Error.", "The following exception was encountered while trying to save the Geochemistry Project \"" + selectedpath + ".\"", ex.Message, ex.Message + "\r\n" + ex.StackTrace, MessageType.Error);
                    return false;
                }

                try
                {
                    // get current project file paths
                    IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
                    // Reads the settings of the default workspace, which still points at the
                    // project being copied, because the switch to the copy happens only after the
                    // files are copied.
                    GeochemSettings settings = workspace.GeochemSystemSettings;
                    System.IO.DirectoryInfo dir = new DirectoryInfo(settings.CurrentWorkspaceLocation);

                    //copy to user specified geodatabase
                    System.IO.Directory.CreateDirectory(selectedpath);
                    // Only top-level files are listed and copied. CopyTo runs without overwrite,
                    // into the folder just created, which was deleted above if it already existed.
                    System.IO.FileInfo[] files = dir.GetFiles("*.*");
                    foreach(System.IO.FileInfo file in files)
                    {
                        try
                        {
                            file.CopyTo(Path.Combine(selectedpath, file.Name));
                        }
                        catch
                        {
                            // A file that fails to copy fails the save: the handler below reports
                            // it and the current project stays the active one.
                            throw;
                        }
                    }

                    //get current settings
                    GeochemSettings newsettings = SettingOfFileGeodatabase(selectedpath);
                    // Settings for the copy come from the new path alone, so the copy becomes the
                    // active location once they are saved and applied below.
                    workspace = DataSourceFactory.GetDataSourceWorkspace(newsettings.CurrentDataProvider, newsettings.CurrentWorkspaceLocation);

                    PropertiesUtil.SaveSettings(newsettings);
                    workspace.GeochemSystemSettings = newsettings;

                    // change the project name
                    Project project1 = workspace.GetAllProject()[0];
                    string directoryname = string.Empty;
                    string filename = string.Empty;
                    ParseFilePath(selectedpath, ref directoryname, ref filename);
                    // The first project returned by GetAllProject is renamed after the new file,
                    // so D:\Out\Copy.gdb gives Copy. The list must hold at least one project;
                    // otherwise indexing throws into the catch below.
                    project1.Name = filename.Substring(0, filename.ToLower().IndexOf(".gdb"));
                    workspace.UpdateProject(project1);

                    return true;
                }
                catch(Exception ex)
                {
                    MessageBoxGUI.Show(null, "Save As Project Error", "The following error was encountered while saving the project.",
    ex.Message, ex.Message + ex.StackTrace, MessageType.Warning);
                    return false;
                }
            }
            else
            {
                //user pressed cancel.
                return false;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, which is the one ini was constructed with, then lets
        /// the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. gdeProject's default BrowseQuery is replaced in the constructor, and OK
        /// is the AcceptButton, so Enter runs btnOK_Click. The multiline description accepts
        /// Return, so Enter there adds a line instead. The INI group GFA_PROJECTGUI holds only the
        /// NAME string parameter bound to gdeProject, with empty int, real and colour parameter
        /// lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label createdbyLabel;
            System.Windows.Forms.Label descriptionLabel;
            Ixritra.GX.Controls.StringParameter NAMEParameter = new Ixritra.GX.Controls.StringParameter();
            this.gdeProject = new Ixritra.GX.Controls.GeoDatabaseEditControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            createdbyLabel = new System.Windows.Forms.Label();
            descriptionLabel = new System.Windows.Forms.Label();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // createdbyLabel
            // 
            createdbyLabel.AutoSize = true;
            createdbyLabel.Location = new System.Drawing.Point(14, 65);
            createdbyLabel.Name = "createdbyLabel";
            createdbyLabel.Size = new System.Drawing.Size(48, 13);
            createdbyLabel.TabIndex = 23;
            createdbyLabel.Text = "Creator:";
            // 
            // descriptionLabel
            // 
            descriptionLabel.AutoSize = true;
            descriptionLabel.Location = new System.Drawing.Point(14, 117);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Size = new System.Drawing.Size(64, 13);
            descriptionLabel.TabIndex = 21;
            descriptionLabel.Text = "Description:";
            // 
            // gdeProject
            // 
            this.gdeProject.AllowGeodatabaseCreation = true;
            this.gdeProject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gdeProject.BrowseQuery = "Open Geodatabase";
            this.gdeProject.ErrorProviderBuddy = null;
            this.gdeProject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gdeProject.GeodatabaseLocation = "";
            this.gdeProject.Location = new System.Drawing.Point(116, 9);
            this.gdeProject.Name = "gdeProject";
            this.gdeProject.Required = false;
            this.gdeProject.ShowOnlyFileGeodatabases = true;
            this.gdeProject.Size = new System.Drawing.Size(219, 21);
            this.gdeProject.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(262, 12);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.gdeProject;
            this.labelControl1.Location = new System.Drawing.Point(14, 12);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(38, 13);
            this.labelControl1.TabIndex = 27;
            this.labelControl1.Text = "Name:";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-1, 184);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(354, 47);
            this.panelControl1.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Location = new System.Drawing.Point(183, 12);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(116, 36);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(220, 21);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Date:";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(116, 88);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(220, 21);
            this.txtCompany.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Company:";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Location = new System.Drawing.Point(116, 62);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Size = new System.Drawing.Size(220, 21);
            this.txtCreatedBy.TabIndex = 2;
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.AcceptsTab = true;
            this.txtDescription.AllowDrop = true;
            this.txtDescription.Location = new System.Drawing.Point(116, 114);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(220, 60);
            this.txtDescription.TabIndex = 4;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_PROJECTGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            NAMEParameter.BuddyControl = this.gdeProject;
            NAMEParameter.DefaultValue = "";
            NAMEParameter.HelpDescription = "(none)";
            NAMEParameter.Name = "NAME";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        NAMEParameter};
            // 
            // ProjectGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 231);
            this.Controls.Add(this.gdeProject);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.label1);
            this.Controls.Add(createdbyLabel);
            this.Controls.Add(this.txtCreatedBy);
            this.Controls.Add(descriptionLabel);
            this.Controls.Add(this.txtDescription);
            this.HelpTopicID = "geogxnet.gfa_project";
            this.Name = "ProjectGUI";
            this.Text = "Project Attributes";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
