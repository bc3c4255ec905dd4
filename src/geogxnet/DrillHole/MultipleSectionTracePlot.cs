using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DrillHole
{
    /// <summary>
    /// Base Class for MultipleDatabaseSectionPlot and MultipleStraightSectionPlot.
    /// </summary>
    public partial class MultipleSectionTracePlot : Ixritra.GX.Controls.BaseForm
    {

        #region Protected Variables...

        protected Ixritra.Desktop.GXNet.CDH Drill; //The Drill Hole Project
        
        // Most of the string variable below correspond to the selection option in the dialog box
        protected string OpenSections = TranslateForm._n("O");
        protected string CurrentSection =TranslateForm._n("C");
        protected string UserDefinedSections =TranslateForm._n("U");

        protected string defaultStraightSectionJob = TranslateForm._n("MultipleStraightSectionTrace.ins");//Name  of the file name for straight section plotting.
        protected string defaultDatabaseSectionJob = TranslateForm._n("MultipleDatabaseSectionTrace.ins"); //Name  of the file name for crooked section plotting.

        protected string sProject;//Path of Drilling project
        protected string sDB;//file name of drill hole project
        protected string sDir;//Curret Directory from Project file
        protected string sLocalDir;//Curret Directory is found by windows API
        protected string sJob;//Name of the file used for GX_AutoPlot


        protected List<string> mapList;//List of maps to be processed
        protected bool isConstructing;
        protected int numCrooked;//number of crooked sections in all selected maps
        protected int numStraight;//number of straight sections in all selected maps
        #endregion Protected Variables...

        private const int STRAIGHT_SECTION = 1; // plot type of a straight section
        private const int CROOKED_SECTION = 7; // plot type of a crooked (database-line) section
        private const int ROLLED_SECTION_ORIENTATION = 6; // section orientation used by crooked sections

        #region Initialization

        /// <summary>
        /// Constructs the base class for MultipleDatabaseSectionPlot and MultipleDatabaseSectionPlot.
        /// </summary>
        public MultipleSectionTracePlot()
         {
             InitializeComponent();
         }

        /// <summary>
        /// Constructs the base class for MultipleDatabaseSectionPlot and MultipleDatabaseSectionPlot.
        /// This constructor allows passing the GXPEER pointer
        /// </summary>
         public MultipleSectionTracePlot(IntPtr pGeo)
             : base(pGeo)
         {
             InitializeComponent();
         }

        /// <summary>
        /// this function is called when the dialog box is instantiated.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();
            try
            {
                // added the three options to the selection dialog box
                isConstructing = true;
                selection.AddItem(_("Open sections"), OpenSections);
                selection.AddItem(_("Current sections"), CurrentSection);
                selection.AddItem(_("User defined section(s)"), UserDefinedSections);
                // Must follow AddItem, or the stored SELECTION value would have no matching item
                // to select.
                ini.RefreshControls();  // Loads state of the control and maps from ini
                
                EnableDisableMapsBasedOnSelection(); //based on the predefined panel configuration, it is determined as to if maps field is enabled to input file names or disables it
                OpenDrillProject();
            }
            finally
            {
                // Cleared in finally so the change handlers work again even if opening the project
                // aborts.
                isConstructing = false;
            }
            
            // Runs after OpenDrillProject because counting and plotting rely on the selection
            // restored from the ini.
            GetListOfSelectedMapsWithSections();

            EndGrowFormDuringTranslation();
        }
        /// <summary>
        /// Opens the drill hole project for plotting
        /// </summary>
        private void OpenDrillProject()
        {
            //get project directory
            CSYS.GtString("DH", "PROJECT_DIR", ref sDir);
            CSYS.IGetDirectory(0, ref sLocalDir);
            // Falls back to the process directory when no project directory is set or it no longer
            // exists.
            if (CSTR.iStrlen(sDir) == 0 || CSYS.iDirExist(sDir) == 0)
                sDir = sLocalDir;
            else if (CDH.iIsESRI() == 1)
                Directory.SetCurrentDirectory(sDir);

            // get the DH project name
            if (CSYS.iInteractive() == 0)  // external calls need to have a file opened
            {
                // Without a dialog there is no way to browse for a project, so a current database
                // is required.
                if (CEDB.iHaveCurrent() == 0)
                    CSYS.Abort(_("You must have a drill project loaded to use this method."));

                CEDB cedb = CEDB.CurrentNoActivate();
                cedb.IGetName(ref sDB);		
                Drill = CDH.Open(sDB);
            }
            else
            {
                string file =string.Empty;

                if (CEDB.iHaveCurrent() != 0)
                {
                    CEDB cedb = null;
                    CDB db = null;
                    try
                    {
                        cedb = CEDB.CurrentNoActivate();
                        cedb.IGetName(ref sDB);
                        db=cedb.Lock();
                        db.GetRegSymbSetting(-1, "GS.WholeplotProject", ref file);
                    }
                    finally
                    {
                        // Unlocks only when Lock returned a database, so a failure in
                        // CurrentNoActivate or IGetName leaves nothing locked.
                        if (db != null)
                            cedb.UnLock();
                    }
                }

                // True when the current database holds no WholeplotProject setting, and also when
                // no database is current at all; the browse branch below resets it to false.
                bool GetFilename=string.IsNullOrEmpty(file);

                //this is checking null or empty
                if (string.IsNullOrEmpty(file))
                {
                    if (PathUI.bBrowseForDHProject(null, _("Open an existing drill hole project to plot from"), ref sDB, false) == false)
                    {
                        // Cancel ends the GX when the user declines to choose a project.
                        CSYS.Cancel();
                        return;
                    }

                    GetFilename = false;
                }

                // A missing WholeplotProject setting means the project was just chosen in the
                // browser, so it is opened; otherwise, or when no database name is known, a
                // project is created from sDB.
                if (GetFilename || string.IsNullOrEmpty(sDB))
                {
                    Drill = CDH.Create(sDB);
                }
                else
                {
                    Drill = CDH.Open(sDB);
                    Drill.IGetProjectName(ref sProject);
                    if (Drill.iHoles() == 0)
                        CSYS.Abort(_("Cannot plot: there are no holes registered in the collar table."));
                }
            }
            
           
        }

        /// <summary>
        /// Base validation method for the dialog
        /// </summary>
        /// <param name="strINIError">Error to display if invalid</param>
        /// <param name="bUseErrorProvider">True if this was invoked by the extension process</param>
        /// <returns>True if valid, false otherwise</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bResult = true;
            // Base validation wasn't succesful being ini
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bResult = false;

            if (bResult)
            {
                // Zero sections means nothing would be plotted; the message names the source the
                // user picked.
                if (numberOfSections.iGetValue() == 0)
                {
                    string selectionType = selection.strGetValue();
                    if (selectionType.Equals(CurrentSection))
                        MessageBox.Show(_("The current map does not contain any section views"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (selectionType.Equals(OpenSections))
                        MessageBox.Show(_("None of the open maps contains a section view"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (selectionType.Equals(UserDefinedSections))
                        MessageBox.Show(_("None of the selected maps contains a section view"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bResult = false;
                }
            }
           
            return bResult;
        }

        /// <summary>
        /// Entry method in the extension
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;

            try
            {
                // Make sure when we show the dialog, controls are initialized
                InitializeForm();

                // In non-interactive runs the dialog is skipped and the ini values loaded above
                // are used as they stand.
                if (CSYS.iInteractive() != 0)
                    result = ShowDialog();
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a user cancel, not
                // an error.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    result = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            if (result != DialogResult.OK)
                return;

            // Execute the process
            try
            {
                Execute();
            }
            catch (Exception e)
            {
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message); // Abort will throw an exception that will get ignored
            }
        }

        /// <summary>
        /// Main call to the process to be executed 
        /// </summary>
        private void Execute()
        {
            // Force a validation just incase the user has done something tricky.
            // The message box is placed here since we want to message allow the VSA environment to cancel also
            string message = string.Empty;
            // Execute validates again because scripted runs never pass through the OK button.
            if (!bValidateDialog(ref message, false))
                CSYS.Abort(message);

            // Cache current interactivity
            int iLastInteractive = CSYS.iInteractive();

            try
            {
                // Don't allow any interaction while processing
                CSYS.SetInteractive(0);

                // Total number of sections to plot.
                // This will be used for the GUI progress bar.
                int totalAddedPolylines = numberOfSections.iGetValue();
                int currentMapIndex = 0;

                CSYS.Progress(1);  //start the progress
                CSYS.ProgName(_("Plotting sections"), 1); //Displays its message in the eDesign message window, starting a new line
                //
                // For each map...
                //		
                foreach (string sMap in mapList)
                {
                    CEMAP cemap = null;
                    CMAP cmap = null;
                    try
                    {
                        if (CEMAP.iLoaded(sMap) == 1)
                        {
                            if (CSYS.iScript() == 1)
                                cemap = CEMAP.Load(sMap);
                            else
                                cemap = CEMAP.LoadNoActivate(sMap);
                            cmap = cemap.Lock();  // locked
                        }
                        else
                        {
                            //  The map is not loaded, make the map object in the VSA environment.
                            //  We do need to take the extra time to update the VIEWS window
                            //  because we don't plan on showing the map at all.
                            cmap = CMAP.Create(sMap, 2);
                        }
                        // Tell the project about this map
                        Drill.SetMAP(cmap);

                        // Ask for the list of views and get the size of the list
                        CLST lstViews = CLST.Create(1040);
                        try
                        {

                            cmap.ViewList(lstViews);
                            int iViewSize = lstViews.iSize();
                            for (int i = 0; i < iViewSize; i++)
                            {
                                //
                                // Generic name string for return (MUST GET EACH TIME CALLED DUE TO REF)
                                //
                                string strView = string.Empty;
                                // The string is recreated each pass because the ref call fills it
                                // from the engine.
                                lstViews.GtItem(0, i, ref strView);

                                // The plot type doubles as the job type, so each view loads the
                                // straight or crooked job before plotting and one map may switch
                                // jobs view by view.
                                int sectionType = GetPlotTypeFromCurrentSectionView(cmap, strView);
                                // skip if not a section a view
                                if (sectionType != -1)
                                {
                                    // update the progress bar in eDesign
                                    GetAndLoadJobFile(sectionType);
                                    // currentMapIndex counts plotted section views, not maps, so
                                    // it runs from 0 up to the section total shown in
                                    // numberOfSections.
                                    CSYS.ProgUpdateL(currentMapIndex, totalAddedPolylines);
                           
                                    // some checks for premature termination
                                    if (CSYS.iCheckStop() == 1)
                                    {
                                        // Make sure the exit flow returns to eDesign in the right state
                                        CSYS.Cancel();
                                    }

                                    //
                                    // do the plotting using DHPlot class
                                    //
                                   
                                    int iRemote = 0; // No remote plotting support.
                                    string strTitle = _("Shapefile Output");
                                    string strMessage =_("No Shapefiles created for loading.");
                                    string strGXSymbolFile = string.Empty;
                                    string strCreateFiles = string.Empty;
                                    int iType = sectionType;
                                    bool bPictureOnly = true;
                                    DrillHolePlot.Plot(Drill, sJob, iType, sectionType, strView, bPictureOnly,
                                        iRemote, strGXSymbolFile, strCreateFiles, strTitle, strMessage);
                                    // Advanced only for section views, keeping the progress count
                                    // in step with the total taken from numberOfSections.
                                    currentMapIndex++;
                                }
                            }
                        }
                        finally
                        {
                            if (lstViews != null)
                                lstViews.Dispose();
                        }
                    }
                    finally
                    {
                        // A map loaded in the editor was locked and must be unlocked; a map
                        // created here was never locked and is disposed instead.
                        if (cemap != null && cemap.iIsLocked() == 1)
                            cemap.UnLock();
                        else if (cmap != null)
                            cmap.Dispose();
                        // Switches the progress display off after every map, so the Progress(1)
                        // call before the loop covers the first map only.
                        CSYS.Progress(0);
                        //
                        // Note: we DON'T have to explicitly unload
                        // maps that we didn't load.  The engine will release
                        // maps that aren't loaded, but refered to from the
                        // project at termination when in script mode.
                        // In command line mode, they survive.
                        //
                    }
                }
            }
            finally
            {
                // Restore interactivity
                CSYS.SetInteractive(iLastInteractive);
            }
        }

        #endregion    

        #region Constructor

        void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // DialogResult None keeps the dialog open after failed validation, since the
                    // OK button would otherwise close it.
                    DialogResult = DialogResult.None;
                    return;
                }
                // Saves the state of the current dialog controls to the ini file
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Is there an error on the engine side? If so clear it
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        #endregion

        #region Methods...
        /// <summary>
        /// Event handler for when a map is being browsed. This is place the ok button in the correct state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void maps_Browsed(object sender, EventArgs e)
        {
            GetListOfSelectedMapsWithSections();
        }

        /// <summary>
        /// Event handler when the selection option has changed. Based on this options various listing of maps that need to be opened is modified.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void selection_SelectedValueChanged(object sender, EventArgs e)
        {
            // Skipped while InitializeForm fills the combo box and loads the ini, since the map
            // list is built once after loading ends.
            if (isConstructing) return;
            EnableDisableMapsBasedOnSelection();
            GetListOfSelectedMapsWithSections();

        }

        /// <summary>
        /// Evevnt handler when the type of section to be plotted has been modified. Correspondingly, it changes the list of Map that have sections
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void sectionType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isConstructing) return;
            GetListOfSelectedMapsWithSections();
        }

        /// <summary>
        /// Event handler when edit properties button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void editPropertiesButton_Click(object sender, EventArgs e)
        {
            EditProperties();
        }


        /// <summary>
        /// Opens the Edit Properties dialog box, that allows the user to modify path of job ffiles.
        /// </summary>
        private void EditProperties()
        {
            //If both straight section and crooked sections are plotted, first straight section dialog box is closed, then crooked section is opened.
            if (numCrooked > 0 && numStraight > 0)
            {
                string s1 = _("Both straight sections and database-line sections have been selected for plotting");
                string s2 = _("Each requires its own properties, so both \"Edit Properties\" dialogs will be displayed, first for straight sections, then for database-line section");
                string fullMessage =string.Format(TranslateForm._n("{0}\n{1}"), s1, s2);
                if (MessageBox.Show(fullMessage, _("Edit Properties"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    return;
            }


            if (numStraight > 0)
                EditProperties(STRAIGHT_SECTION);

            if (numCrooked > 0)
                EditProperties(CROOKED_SECTION);
            

        }
        /// <summary>
        /// Edits the job of the given section type through a temporary copy.
        /// </summary>
        /// <param name="sectionType">Straight or crooked section plot type</param>
        private void EditProperties(int sectionType)
        {

            string pageType =(sectionType == STRAIGHT_SECTION) ? TranslateForm._n("PAGE_STRAIGHT") : TranslateForm._n("PAGE_CROOKED");

            // The page index is kept per section type, so each editor reopens on the page last
            // used for its kind.
            int pageIndex =CSYS.iGetInt(ini.GroupName, pageType);
            string templateJob =string.Empty;

            //
            // Edit a copy of the job
            // **** If ESRI does an invalid opperation, then template job
            // needs to be an actual job, so we do the copy everytime...
            // User can press cancel if it is ok to leave untouched...
            // **** 

            GetAndLoadJobFile(sectionType);
            
            //
            //Modify file and store back in the input file.
            //     
            try
            {
                //create a temporary copy of the job
                CSYS.ITempFileName(sJob, ref templateJob);
                // iCopyFile returning 1 is treated as a failed copy here and below.
                if (CSYS.iCopyFile(sJob, templateJob) == 1)
                {
                    MessageBox.Show(string.Format(_("Could not create temporary copy of job:{0}"), templateJob), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //edit the temporary job with the dialog box
                int result = -1;
                if (sectionType == STRAIGHT_SECTION)
                    result=Drill.iModifyHoleTracesGUI2(templateJob, 1, ref pageIndex);
                else
                    result= Drill.iModifyCrookedSectionHolesGUI(templateJob, ref pageIndex);

                //user cancelled
                if (result == -1)
                    return;

                //remember page last edited
                CSYS.SetInt(ini.GroupName, pageType, pageIndex);

                //copy file back to job file
                if (CSYS.iCopyFile(templateJob, sJob) == 1)
                {
                    MessageBox.Show(string.Format(_("Could not restore from temporary copy of job: {0}"), templateJob), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            finally
            {
                // Runs on every exit, including cancel and copy failure, so no temporary job is
                // left behind.
                CSYS.iDeleteFile(templateJob);
            }
        }
        /// <summary>
        /// Gets the Job file from the INI file based on if it is a straight or crooked section. It refreshes the view from this view.
        /// </summary>
        /// <param name="sectionType"> if 1 it is straight section otherwise it is crooked sections</param>
        private void GetAndLoadJobFile(int sectionType)
        {
            if (sectionType == STRAIGHT_SECTION)
                CSYS.GtString(ini.GroupName, "STRAIGHT_SECTION_JOB", ref sJob);
            else
               CSYS.GtString(ini.GroupName, "DATABASE_SECTION_JOB",ref sJob);
            // An empty ini entry falls back to the default job name for that section type.
            if (string.IsNullOrEmpty(sJob))
            {
                if (sectionType == STRAIGHT_SECTION)
                    sJob = defaultStraightSectionJob;
                else
                    sJob = defaultDatabaseSectionJob;
            }
            //Create job if doesn't exist
            if (!File.Exists(sJob))
            {
                Drill.CreateDefaultJob(sJob,sectionType);
            }
            Drill.OpenJob(sJob, sectionType);

            //NOTE: Setting it the the default, even though most likely it won't be used, just in case the edit properties aren't showed.
            if (sectionType == STRAIGHT_SECTION)
                CSYS.SetString(ini.GroupName, "STRAIGHT_SECTION_JOB", sJob);
            else
                CSYS.SetString(ini.GroupName, "DATABASE_SECTION_JOB", sJob);

        }


        /// <summary>
        /// Based on the option in the selection drop down box, the maps file name input is enabled or disabled. 
        /// The maps input is disabled only if the selection is either open maps or current map.
        /// </summary>
        private void EnableDisableMapsBasedOnSelection()
        {
           bool isUserDefined= (selection.strGetValue().Equals(UserDefinedSections));
           mapsLabel.Enabled = isUserDefined;
           maps.Enabled = isUserDefined;
           // The maps field is only required when the user picks maps, so validation ignores it
           // for open or current sections.
           maps.Required = isUserDefined;
        }

        /// <summary>
        /// Based on the option in the selection drop down box, the list of maps that need to be opened is returned.
        /// </summary>
        /// <returns></returns>
        private List<string> GetMapList()
        {
            List<string> mapList = new List<string>();

            string strControlSelection = selection.strGetValue();

            // Add the full path of each map in the selected views to the map list.
            if (strControlSelection.Equals(CurrentSection))
            {
                // Get the name of the current map
                CEMAP cemap=CEMAP.Current();
                string mapName=string.Empty;
                cemap.IGetName(ref mapName);
                mapList.Add(mapName);
            }
            // If listing all the open maps.
            else if (strControlSelection.Equals(OpenSections))
            {
                // Get a list of the currently open maps
                // by file name.
                CVV cvMaps = CVV.Create(-1040, 0);
                
                try
                {
                    CPROJ.iListDocuments(cvMaps, TranslateForm._n("Map"));
                    int docsSize = cvMaps.iLength();
                    // For each map, keep it if it is loaded.
                    for (int i = 0; i < docsSize; i++)
                    {
                        string mapName=string.Empty;
                        cvMaps.IGetString(i, ref mapName);
                        
                        // Only documents still loaded in the editor are kept.
                        if (CEMAP.iLoaded(mapName) ==1)
                        {
                           
                            mapList.Add(mapName);
                        }
                    }
                }
                finally
                {
                    if (cvMaps != null) cvMaps.Dispose();
                }
            }
            // Otherwise, the user wants to plot the user-defined maps...
            else if (strControlSelection.Equals(UserDefinedSections))
            {
                // parse the map group string and open the individual maps
                string s=maps.strFilePath();
                // The file control holds several map paths separated by "|".
                int count = CSTR.iCountTokens(s, "|");
                for (int m = 0; m < count; m++)
                {
                    string mapName=string.Empty;
                    CSTR.IGetMFile(s, ref  mapName, m);
                    // Check to be sure the file exists, otherwise
                    // the failure won't occur until the map is actually
                    // opened.
                    if (File.Exists(mapName))
                    {
                        
                        mapList.Add(mapName);
                    }
                }
            }

            return mapList;
        }

        /// <summary>
        /// Based on the option in the selection drop down box, the list of maps that need to be opened is returned. 
        /// It further stores the number of straight and crooked sections that are found in those maps.
        /// </summary>
        private void GetListOfSelectedMapsWithSections()
        {
            mapList = new List<string>();
            numStraight = 0;
            numCrooked = 0;
            int mapCrooked, mapStraight;
            foreach (string sMap in GetMapList())
            {
                // The out parameters shadow the numCrooked and numStraight fields inside
                // FindSectionsInSingleMap, so the fields are summed here rather than set there.
                FindSectionsInSingleMap(sMap, out mapCrooked, out mapStraight);
                // Maps with no section views are dropped, so Execute only opens maps that hold at
                // least one section and the total matches what it will plot.
                if (mapCrooked+mapStraight>0)
                {
                    numCrooked +=mapCrooked;
                    numStraight += mapStraight;
                    mapList.Add(sMap);
                
                }
            }
            // Validation and the progress total both read this count, so it must be refreshed
            // whenever the map list or selection changes.
            numberOfSections.SetValue(numStraight + numCrooked);
            
            //enable edit properties dialog box
            editPropertiesButton.Enabled = (numStraight + numCrooked) > 0;

        }

        /// <summary>
        /// This function finds the straight and crooked sections in a given map
        /// </summary>
        /// <param name="mapName">Map that needs to be checked for section plots</param>
        /// <param name="numCrooked">number of crooooked section the map has</param>
        /// <param name="numStraight">number of straight section the map has</param>
        private void FindSectionsInSingleMap(string mapName, out int numCrooked, out int numStraight)
        {
            numStraight = 0;
            numCrooked =0;

            CEMAP cemap = null;
            CMAP cmap = null;
            try
            {
                if (CEMAP.iLoaded(mapName) == 1)
                {
                    // The following check is done as variables are getting messed up on loading.
                    // If a script, load the map using C#, otherwise create map gx, as the variable don't get messed up.
                    if (CSYS.iScript() == 1)
                        cemap = CEMAP.Load(mapName);
                    else
                        cemap = CEMAP.LoadNoActivate(mapName);
                    cmap = cemap.Lock();  // locked
                }
                else
                {
                    //  The map is not loaded, make the map object in the VSA environment.
                    //  We do need to take the extra time to update the VIEWS window
                    //  because we don't plan on showing the map at all.
                    cmap = CMAP.Create(mapName, 2);
                }

                using (CLST lstViews = CLST.Create(1040))
                {
                    // get list of plot view names
                    cmap.ViewList(lstViews);

                    // get the size of the list
                    int iViewSize = lstViews.iSize();
                    for (int i = 0; i < iViewSize; i++)
                    {
                        // Generic name string for return (MUST GET EACH TIME CALLED DUE TO REF)
                        string strView = string.Empty;
                        // at top of list
                        lstViews.GtItem(0, i, ref strView);

                        // skip if not a section a view
                        int retVal = GetPlotTypeFromCurrentSectionView(cmap, strView);
                        if (retVal == STRAIGHT_SECTION)
                        {
                            numStraight=numStraight+1;
                        }
                        else if (retVal == CROOKED_SECTION)
                        {
                            numCrooked =numCrooked+1;
                        }
                    }
                }
            }
            finally
            {
                // Unlike Execute, this unlocks whenever a map object exists, without checking that
                // it is still locked.
                if (cemap != null)
                    cemap.UnLock();
                else if (cmap != null)
                    cmap.Dispose();
            }
        }

        /// <summary>
        /// Determines whether the given view of the map is a straight or crooked section, based on the orientation of its IPJ.
        /// </summary>
        /// <param name="map">Map of interest</param>
        /// <param name="strView">View of interest</param>
        /// <returns>Returns 7 if crooked section, 1 if straight section, otherwise -1.</returns>
        private int GetPlotTypeFromCurrentSectionView(CMAP map, string strView)
        {
            int retVal = -1;

            CMVIEW cView=null;
            try
            {
                // Each view is opened and disposed per call, so counting and plotting read the
                // section type separately.
                cView = CMVIEW.Create(map, strView, 0);
                // Only touch views that are sections (doesn't matter if plot or model)
                if (cView.iIsSection() == 1)
                {
                    using (CIPJ cIPJ = CIPJ.Create())
                    {
                        // Any section view starts as straight; only the rolled orientation below
                        // turns it into a crooked one.
                        retVal = STRAIGHT_SECTION;

                        cView.GetIPJ(cIPJ);
                        // check if the IPJ is crooked algorithms support rolled orientation
                        int nOrientation = cIPJ.iGetOrientation();
                        if (nOrientation == ROLLED_SECTION_ORIENTATION)
                        {
                            retVal = CROOKED_SECTION;
                        }
                        else
                        {
                            // Returning from inside the using and try still disposes the IPJ and
                            // the view, and gives STRAIGHT_SECTION for any section whose
                            // orientation is not the rolled one.
                            return retVal;
                        }
                    }
                }
            }
            finally
            {
                if (cView != null)
                    cView.Dispose();
            }
            return retVal;
        }
        #endregion
    }

}
