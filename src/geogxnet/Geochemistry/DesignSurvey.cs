/*
 * Collects the settings for a planned geochemical survey and builds a database of sample points
 * from them. Run prepares the form with InitializeForm and then either shows it or validates the
 * stored settings unattended. On OK it calls Execute, which creates the database, lays lines over
 * the survey polygon with CDU.QCSurveyPlan, steps sample points along each line and labels them,
 * slotting standards, duplicates and blanks into fixed positions inside each block of 100 sample
 * numbers. bValidateDialog must run before Execute, because it parses the initial sample number
 * into m_sampleNumberStringPart and m_sampleNumber, which Execute reads and advances. The
 * coordinate system in m_hIPJ and the QA/QC position lists filled by GetQAQCSamplesParameters are
 * shared across these steps, and when m_inArcGIS is true the output also goes to a shapefile and a
 * single-line copy of the database.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Geochemistry
{
    /// <summary>
    /// Dialog to design a geochemical survey plan.
    /// </summary>
    [TranslationAttribute("geochemistry", "GX/DesignSurvey")]
    public class DesignSurvey : Ixritra.GX.Controls.BaseForm
    {
        #region Declarations

        /// <summary>
        /// Marks an integer setting or cell that holds no value. Stored settings equal to it are
        /// skipped when the QA/QC lists are built, a numberOfLinesBox value equal to it means no
        /// line limit, and it fills the Duplicate and Blank cells of samples that are neither. It
        /// equals int.MinValue + 1.
        /// </summary>
        private const int INT_DUMMY = -2147483647;
        /// <summary>
        /// Marks a missing real value. Extents start at it so that a polygon reporting nothing is
        /// detected, start-point boxes are compared with it, and the X, Y and Distance cells of
        /// standards and blanks are set to it because those samples have no field position.
        /// </summary>
        private const double REAL_DUMMY = -1.0E32;

        /// <summary>
        /// Coordinate system shared by the form. InitializeForm rebuilds it from five saved
        /// strings, the coordinate wizard and a browsed PLY file can replace its contents, Execute
        /// applies it to the XY channels, and SaveIPJ stores it again.
        /// </summary>
        CIPJ m_hIPJ = null;
        /// <summary>
        /// Text written to the Standard channel when a sample falls on one of the
        /// m_selectedStandards1 positions.
        /// </summary>
        private string m_standardName1 = String.Empty;
        /// <summary>
        /// Ascending positions compared with a sample number's offset from the start of its
        /// 100-number block. The sample whose offset equals the current entry becomes standard 1.
        /// </summary>
        private List<int> m_selectedStandards1 = new List<int>();
        /// <summary>
        /// Plays the same roles as the standard 1 fields for a second standard, which is checked
        /// only when standard 1 does not claim the sample.
        /// </summary>
        private string m_standardName2 = String.Empty;
        private List<int> m_selectedStandards2 = new List<int>();
        /// <summary>
        /// Duplicate pairs from the stored settings, sorted by Item1 and then Item2. Execute reads
        /// only Item1 and always places the second half on the sample number right after it.
        /// </summary>
        private List<Tuple<int, int>> m_selectedDuplicates = new List<Tuple<int, int>>();
        /// <summary>
        /// Pairs (v, v + 1) drawn by GenerateRandomDuplicates. Execute uses this list instead of
        /// m_selectedDuplicates when m_useRandomDuplicates is true.
        /// </summary>
        private List<Tuple<int, int>> m_randomDuplicates = new List<Tuple<int, int>>();
        private bool m_useRandomDuplicates;
        /// <summary>
        /// Number of random pairs GenerateRandomDuplicates draws. A missing setting becomes 0,
        /// which leaves m_randomDuplicates empty.
        /// </summary>
        private int m_numberOfRandomDuplicates;
        /// <summary>
        /// Ascending blank positions from the stored settings, used when m_useRandomBlanks is
        /// false.
        /// </summary>
        private List<int> m_selectedBlanks = new List<int>();
        /// <summary>
        /// Distinct positions drawn by GenerateRandomBlanks, none of them 0.
        /// </summary>
        private List<int> m_randomBlanks = new List<int>();
        private bool m_useRandomBlanks;
        private int m_numberOfRandomBlanks;
        /// <summary>
        /// Numeric part of the initial sample number, set by bValidateDialog. Execute advances it
        /// by one for every sample it writes, so after a run it holds the number that would follow
        /// the last sample.
        /// </summary>
        private int m_sampleNumber;
        /// <summary>
        /// Leading letters of the initial sample number. Every sample label is this text followed
        /// by the current m_sampleNumber.
        /// </summary>
        private string m_sampleNumberStringPart = String.Empty;
        /// <summary>
        /// Set in InitializeForm. It selects which dataset-name box is used and which file type the
        /// polygon box takes, and it decides whether a shapefile and a single-line copy are
        /// produced.
        /// </summary>
        private bool m_inArcGIS;
        /// <summary>
        /// Line azimuth, read in Execute before the point helpers run, since both helpers round X
        /// when it is a multiple of 90.
        /// </summary>
        private double m_azimuth;
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #endregion


        /// <summary>
        /// Builds the controls only; the stored settings are applied later by InitializeForm, which
        /// Run calls.
        /// </summary>
        public DesignSurvey()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Passes pGeo to BaseForm and then builds the controls.
        /// </summary>
        public DesignSurvey(System.IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }


        /// <summary>
        /// m_hIPJ is released inside the same branch as components, so it is disposed only when
        /// disposing is true and the designer container exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (m_hIPJ != null)
                {
                    m_hIPJ.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Loads the saved settings into the form and arranges its layout for the current mode. Run
        /// calls it before showing or validating. Each call moves controls up again by fixed pixel
        /// amounts.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation runs before base.InitializeForm and is paired with
            // EndGrowFormDuringTranslation at the end of this method, so every layout change below
            // falls inside that bracket.
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // Read before the layout branch below and before the handlers that are called at the
            // end of this method.
            m_inArcGIS = GXUtilities.bIsArcGIS();

            // Sets panel visibility and the required state from the extents choice the radio
            // control holds at this point, before the rest of the layout is adjusted.
            RefreshExtentsUI();

            // Any CIPJ left from an earlier call is released before a fresh one replaces it.
            if (m_hIPJ != null)
            {
                m_hIPJ.Dispose();
                m_hIPJ = null;
            }
            m_hIPJ = CIPJ.Create();
            string name = String.Empty;
            // Only when a name was saved are the datum, method, units and local datum read and
            // applied with it; with no saved name, the newly created CIPJ is displayed as it is.
            // These are the same keys SaveIPJ writes.
            CSYS.GtString(_n("DESIGNSURVEY"), "IPJ_NAME", ref name);
            if (!String.IsNullOrEmpty(name))
            {
                string datum = String.Empty;
                string method = String.Empty;
                string units = String.Empty;
                string localDatum = String.Empty;
                CSYS.GtString(_n("DESIGNSURVEY"), "IPJ_DATUM", ref datum);
                CSYS.GtString(_n("DESIGNSURVEY"), "IPJ_METHOD", ref method);
                CSYS.GtString(_n("DESIGNSURVEY"), "IPJ_UNITS", ref units);
                CSYS.GtString(_n("DESIGNSURVEY"), "IPJ_LOCALDATUM", ref localDatum);
                m_hIPJ.SetGXF(name, datum, method, units, localDatum);
            }
            // The using block disposes the wrapper once its ProjectionName is in the box, while
            // m_hIPJ stays owned by the form.
            using (Ixritra.Core.ICoordinateSystem coordinateSystem =
                CreateCoordinateSystemFromCIPJ(CGXNETCore.GetGeoGXHandle(), m_hIPJ.Handle))
            {
                coordinateSystemDisplayBox.SetValue(coordinateSystem.ProjectionName);
            }

            // A missing or non-positive stored increment becomes 1. INT_DUMMY is negative, so an
            // unset key also ends up as 1.
            int increment = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("LINENUMBERINCREMENT"));
            if (increment <= 0)
            {
                increment = 1;
            }
            lineIncrementNumberBox.SetCurrentValue(increment);

            // Survey names are read from SURVEYNAME_0 up to the key for count - 1, skipping empty
            // ones, and a missing or non-positive count yields one default entry instead. If the
            // count is positive but every name is empty, the list stays empty and the selection
            // step below is skipped.
            int count = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("SURVEYNAMECOUNT"));
            if (count != INT_DUMMY && count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    string surveyName = String.Empty;
                    CSYS.GtString(_n("DESIGNSURVEY"), String.Format(_n("SURVEYNAME_{0}"), i.ToString()), ref surveyName);
                    if (!String.IsNullOrEmpty(surveyName))
                    {
                        surveyNameComboBox.AddItem(surveyName);
                    }
                }
            }
            else
            {
                surveyNameComboBox.AddItem(_n("MySurvey"));
            }

            if (surveyNameComboBox.Items.Count > 0)
            {
                // The saved CURRENTSURVEYNAME, which Execute writes, is selected when it matches
                // an entry exactly; otherwise the first entry is chosen. Once a selection is
                // guaranteed, the box no longer needs to be required.
                string currentSurveyName = String.Empty;
                CSYS.GtString(_n("DESIGNSURVEY"), _n("CURRENTSURVEYNAME"), ref currentSurveyName);
                if (!String.IsNullOrEmpty(currentSurveyName))
                {
                    for (int i = 0; i < surveyNameComboBox.Items.Count; i++)
                    {
                        if (surveyNameComboBox.Items[i].ToString() == currentSurveyName)
                        {
                            surveyNameComboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }
                if (surveyNameComboBox.SelectedIndex == -1)
                {
                    surveyNameComboBox.SelectedIndex = 0;
                }
                surveyNameComboBox.Required = false;
            }

            // Fills the standard, duplicate and blank lists from the stored settings without
            // showing the QA/QC dialog and without writing anything back, so Execute has lists
            // even if the user never opens that dialog.
            GetQAQCSamplesParameters(false);

            // Default prefix, which bValidateDialog replaces with the letters the user entered.
            m_sampleNumberStringPart = _n("ABC");

            // In shapefile mode the dataset name is typed, the polygon box takes .shp files, and
            // the coordinate system row is hidden, with the groups below it moved up 21 pixels to
            // close the gap.
            if (m_inArcGIS)
            {
                Text = _("Design Survey Location Data");
                defineExtentsRadioButtons.Text1 = _("From Shapefile (*.shp)");
                plyFileBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
                    Ixritra.GX.Controls.Helpers.FileFilters.ShapefileSHP
                };
                datasetNameGDBBox.Required = false;
                datasetNameGDBBox.Visible = false;
                datasetNameBox.Required = true;
                datasetNameBox.Visible = true;
                datasetNameLabel.BuddyControl = datasetNameBox;
                coordinateSystemLabel.Visible = false;
                coordinateSystemDisplayBox.Visible = false;
                coordinateSystemButton.Visible = false;
                // Raise the other boxes since the coordinate system boxes aren't visible
                linesGroupBox.Top -= 21;
                samplesGroupBox.Top -= 21;
                this.Height -= 21;
            }
            else
            {
                // In database mode the .gdb file box supplies the dataset name and the survey name
                // row is hidden.
                datasetNameBox.Required = false;
                datasetNameBox.Visible = false;
                datasetNameGDBBox.Required = true;
                datasetNameGDBBox.Visible = true;
                datasetNameLabel.BuddyControl = datasetNameGDBBox;
                surveyNameLabel.Visible = false;
                surveyNameComboBox.Visible = false;
                // Move all the controls up except the buttons
                foreach (Control control in Controls)
                {
                    // PanelControl instances stay in place, which leaves the OK and Cancel panel
                    // where it is while the form height shrinks by 21 below.
                    if (!(control is PanelControl))
                    {
                        control.Top = control.Top - 21;
                    }
                }
                this.Height -= 21;
            }

            // Turn off the easting/northing boxes
            initialEastingLabel.Visible = false;
            initialEastingBox.Visible = false;
            initialNorthingLabel.Visible = false;
            initialNorthingBox.Visible = false;
            // The lines group loses the 52 pixels of the two hidden rows in both modes, and the
            // samples group and the form follow below.
            linesGroupBox.Height -= 52;

            // Raise the other boxes since the easting/northing boxes aren't visible
            samplesGroupBox.Top -= 52;
            this.Height -= 52;

            // Both handlers are called directly once the values are in place, so the QA/QC button
            // and the start-point controls match their check boxes. This runs after
            // RefreshExtentsUI, so startXBox and startYBox end up enabled by the check alone,
            // while their panel still follows the extents choice.
            addQcqaSamplesCheck_CheckedChanged(this, new EventArgs());
            setStartPoint_CheckedChanged(this, new EventArgs());

            EndGrowFormDuringTranslation();
        }


        /// <summary>
        /// Runs the base checks first, and the file, sample-number and extent checks only if those
        /// pass. The start-point check runs in every case, and the overwrite prompt runs only when
        /// everything before it passed. Errors are attached to the offending controls through
        /// ControlErrorProvider. As a side effect it sets m_sampleNumberStringPart and
        /// m_sampleNumber, which Execute depends on.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                valid = false;
                // The extent boxes are not required individually, so when the base check fails
                // this panel-level message is where bad extents are reported.
                if (!minXBox.bIsValid() || (!minYBox.bIsValid() ||
                    !maxXBox.bIsValid() || !maxYBox.bIsValid()))
                {
                    ControlErrorProvider.SetError(manualExtentsPanel, _n("Invalid extents."));
                }
            }

            if (valid)
            {
                // In shapefile mode only the polygon-file choice (value 0) needs this file check.
                // The manual extents check further down applies in both modes.
                if (m_inArcGIS)
                {
                    // Verify the shapefile is valid
                    if (defineExtentsRadioButtons.CurrentValue() == 0)
                    {
                        // The old error is cleared first, and valid stays false unless every step
                        // succeeds: the path must end in .shp in any letter case, exist, open, and
                        // carry a coordinate system that is not geographic.
                        ControlErrorProvider.SetError(plyFileBox, String.Empty);

                        valid = false;
                        string error = _("Invalid SHP file.");
                        string filePath = plyFileBox.CurrentValue();

                        if (String.Compare(Path.GetExtension(filePath), _n(".shp"), true) == 0 && File.Exists(filePath))
                        {
                            // The using blocks dispose the CGIS and its CIPJ whichever branch is
                            // taken.
                            using (CGIS pShp = CGIS.Create(filePath, _n(""), 2))
                            {
                                if (pShp != null)
                                {
                                    using (CIPJ pShpIPJ = pShp.GetIPJ())
                                    {
                                        if (pShpIPJ != null)
                                        {
                                            if (pShpIPJ.iIsGeographic() != 1)
                                            {
                                                valid = true;
                                            }
                                            else
                                            {
                                                error = _("Shapefile cannot be under a geographic coordinate system.");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (!valid)
                        {
                            ControlErrorProvider.SetError(plyFileBox, error);
                        }
                    }
                }
                else if (defineExtentsRadioButtons.CurrentValue() == 0)
                {
                    // Verify the ply file is valid
                    ControlErrorProvider.SetError(plyFileBox, String.Empty);

                    // A PLY file passes only when its extension is .ply in any case, it exists, it
                    // loads with exactly one polygon, and its coordinate system is not geographic.
                    // Any exception while loading leaves the generic message, and the finally
                    // block releases both objects.
                    valid = false;
                    string error = _("Invalid PLY file.");
                    string filePath = plyFileBox.CurrentValue();

                    if (String.Compare(Path.GetExtension(filePath), _n(".ply"), true) == 0 && File.Exists(filePath))
                    {
                        CPLY pPLY = null;
                        CIPJ pPLYIPJ = null;

                        try
                        {
                            pPLY = CPLY.Create();
                            pPLY.LoadTable(filePath);
                            if (pPLY.iNumPoly() == 1)
                            {
                                pPLYIPJ = CIPJ.Create();
                                pPLY.GetIPJ(pPLYIPJ);
                                if (pPLYIPJ.iIsGeographic() != 1)
                                {
                                    valid = true;
                                }
                                else
                                {
                                    error = _("PLY file cannot be under a geographic coordinate system.");
                                }
                            }
                            else
                            {
                                error = _("PLY file must contain exactly 1 polygon.");
                            }
                        }
                        catch
                        {
                            valid = false;
                        }
                        finally
                        {
                            if (pPLY != null)
                            {
                                pPLY.Dispose();
                                pPLY = null;
                            }
                            if (pPLYIPJ != null)
                            {
                                pPLYIPJ.Dispose();
                                pPLYIPJ = null;
                            }
                        }
                    }

                    if (!valid)
                    {
                        ControlErrorProvider.SetError(plyFileBox, error);
                    }
                }

                // Verify the initial sample number
                ControlErrorProvider.SetError(initialSampleNumberBox, String.Empty);

                // Parse sample number string into string part and number part
                m_sampleNumberStringPart = String.Empty;
                string initialSampleNumber = initialSampleNumberBox.CurrentValue();
                // Leading letters become the prefix, and the rest must parse as an integer.
                // "ABC00001" gives "ABC" and 1, while "12" (no letters), "ABC" (nothing left) and
                // "AB12C" are rejected. int.TryParse also accepts a leading sign, so "AB-5" gives
                // -5.
                int i = 0;
                for (i = 0; i < initialSampleNumber.Length; i++)
                {
                    if (!char.IsLetter(initialSampleNumber[i]))
                    {
                        break;
                    }
                    m_sampleNumberStringPart += initialSampleNumber[i];
                }

                if (i == 0 || !int.TryParse(initialSampleNumber.Substring(i), out m_sampleNumber))
                {
                    valid = false;
                    ControlErrorProvider.SetError(initialSampleNumberBox, _n("Invalid sample number."));
                }

                // Manual extents need max strictly greater than min on both axes; equal values
                // count as invalid.
                if (defineExtentsRadioButtons.CurrentValue() == 1)
                {
                    // Verify the min/max extents are valid
                    ControlErrorProvider.SetError(manualExtentsPanel, String.Empty);

                    if (maxXBox.CurrentValue() <= minXBox.CurrentValue() ||
                        maxYBox.CurrentValue() <= minYBox.CurrentValue())
                    {
                        valid = false;
                        ControlErrorProvider.SetError(manualExtentsPanel, _n("Invalid extents."));
                    }
                }
            }

            // This check runs whether or not the earlier checks passed. Visible reads false while
            // a parent is hidden, so when the polygon panel is hidden for manual extents, the
            // start point is not checked. Only the first bad box gets an error.
            if (setStartPoint.Visible && setStartPoint.Checked)
            {
                if (startXBox.dGetValue() == REAL_DUMMY)
                {
                    valid = false;
                    ControlErrorProvider.SetError(startXBox, _n("Invalid number."));
                }
                else if (startYBox.dGetValue() == REAL_DUMMY)
                {
                    valid = false;
                    ControlErrorProvider.SetError(startYBox, _n("Invalid number."));
                }
            }

            // Verify that the database name is valid
            if (valid && !m_inArcGIS && CSYS.iInteractive() == 1)
            {
                // The name gets .gdb appended the same way Execute does it, so "Locations" becomes
                // "Locations.gdb" and the file asked about is the one Execute will create.
                // Answering No fails validation, and the OK handler then keeps the dialog open.
                string dbName = datasetNameGDBBox.CurrentValue();
                if (String.Compare(Path.GetExtension(dbName), _n(".gdb"), true) != 0)
                {
                    dbName = String.Format("{0}{1}", dbName, _n(".gdb"));
                }

                if (File.Exists(dbName) && DialogResult.No ==
                    MessageBox.Show(
                    String.Format(_("Overwrite \"{0}\"?"), Path.GetFullPath(dbName)),
                    _("File Exists"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    valid = false;
                }
            }

            return valid;
        }


        /// <summary>
        /// Entry point. In an interactive session the form is shown and Execute runs only on OK.
        /// Otherwise the controls are refreshed from the stored settings and validated, and a
        /// failure aborts through CSYS.Abort. Exceptions from Execute are passed to CSYS.Abort
        /// unless their message is empty, in which case they are dropped.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that the unattended path, which never shows the form, goes on to
            // Execute once validation passes.
            DialogResult result = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }
                else
                {
                    ini.RefreshControls();

                    // Without the dialog's OK, the settings are checked (and the initial sample
                    // number read) here; the form's own checks name their errors only on its controls.
                    string strINIError = String.Empty;
                    if (!bValidateDialog(ref strINIError, false))
                    {
                        // strINIError is used when the base check filled it; otherwise a generic
                        // message is passed.
                        CSYS.Abort(strINIError.Length > 0 ? strINIError : _("Invalid input."));
                    }
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message marks a request to close the
                // window and becomes Cancel, so Execute is skipped. One with text aborts.
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
                else
                {
                    // Closing of window was requested. Do not throw the application exception.
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            // Execute runs only after OK, whether that came from the shown dialog or from the
            // unattended default.
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }


        /// <summary>
        /// Builds the survey database in stages that depend on their order: create and load the
        /// database, lock it, build the polygon, grow the database if the line estimate exceeds its
        /// limit, lay out the lines, add channels, rewrite each selected line as sample points,
        /// delete surplus lines, renumber the rest, reload the channels and, in shapefile mode,
        /// export. Every native object is held in a local declared outside the try, so the finally
        /// block can release whatever is still held when an exception interrupts a stage.
        /// </summary>
        private void Execute()
        {
            // The dataset name follows the mode and always ends in .gdb, matching the name
            // bValidateDialog checked for overwriting.
            string dbName = (m_inArcGIS ? datasetNameBox.CurrentValue() : datasetNameGDBBox.CurrentValue());
            if (String.Compare(Path.GetExtension(dbName), _n(".gdb"), true) != 0)
            {
                dbName = String.Format("{0}{1}", dbName, _n(".gdb"));
            }

            // The shapefile name keeps only the base name plus "_SHP.shp", so "Locations.gdb"
            // gives "Locations_SHP.shp". It has no directory part, so it resolves against the
            // current directory when the file is tested and deleted.
            string shpFile = Path.GetFileNameWithoutExtension(m_inArcGIS ? datasetNameBox.CurrentValue() : datasetNameGDBBox.CurrentValue());
            shpFile = String.Format("{0}{1}", shpFile, _n("_SHP.shp"));

            // Unload the database...we are going to overwrite it
            if (CEDB.iLoaded(dbName) == 1)
            {
                CEDB.UnLoad(dbName);
            }

            // The database is created at dbName and then loaded, and the work that follows uses
            // whatever CEDB.CurrentIfExists returns.
            CDB.CreateComp(dbName, 500, 20, 600, 10, 100, _n("SUPER"), "", 1024, 0);

            // Load the database
            CEDB.Load(dbName);

            CEDB pCEDB = null;
            CDB pCDB = null;
            CWA pSum = null;
            CPLY pSurveyPLY = null;

            // -1 marks a channel handle that was never obtained; the finally block only touches
            // handles that differ from it.
            int hLocX = -1;
            int hLocY = -1;
            int hDist = -1;
            int hSample = -1;
            int hAssay = -1;
            int hDupe = -1;
            int hBlank = -1;

            CVV hLocXVV = null;
            CVV hLocYVV = null;
            CVV hDistVV = null;
            CVV hNewLocXVV = null;
            CVV hNewLocYVV = null;
            CVV hNewDistVV = null;
            CVV hSampleVV = null;
            CVV hAssayVV = null;
            CVV hDupeVV = null;
            CVV hBlankVV = null;

            CVV hOneLineXVV = null;
            CVV hOneLineYVV = null;
            CVV hOneLineDistVV = null;
            CVV hOneLineSampleVV = null;
            CVV hOneLineAssayVV = null;
            CVV hOneLineDupeVV = null;
            CVV hOneLineBlankVV = null;

            CGIS shpFileGIS = null;
            CVV hAllLocX = null;
            CLST lstFile = null;

            // Single line copy of the database
            CDB pDatasetCDB = null;
            try
            {
                pCEDB = CEDB.CurrentIfExists();

                // When no current database is found, the whole body is skipped, though SaveIPJ
                // after it still runs and stores m_hIPJ.
                if (pCEDB != null && !pCEDB.bIsNull())
                {
                    pCDB = pCEDB.Lock();

                    // create survey plan
                    pSurveyPLY = CPLY.Create();
                    // Choice 0 reads the polygon from the selected file: a shapefile goes through
                    // CGIS and a PLY through LoadTable. If CGIS.Create returns null, the polygon
                    // stays empty.
                    if (defineExtentsRadioButtons.CurrentValue() == 0)
                    {
                        if (m_inArcGIS)
                        {
                            shpFileGIS = CGIS.Create(plyFileBox.CurrentValue(), _n(""), 2);
                            if (shpFileGIS != null)
                            {
                                shpFileGIS.LoadPLY(pSurveyPLY);
                                shpFileGIS.Dispose();
                                shpFileGIS = null;
                            }
                        }
                        else
                        {
                            pSurveyPLY.LoadTable(plyFileBox.CurrentValue());
                        }
                    }
                    else
                    {
                        // Create a VV and add the extents
                        hLocXVV = CVV.Create(1, 0);
                        hLocYVV = CVV.Create(1, 0);
                        // The corners go in the order (minX, minY), (minX, maxY), (maxX, maxY),
                        // (maxX, minY). With the default boxes of 0 and 10000, that is a 10000 by
                        // 10000 square starting at the origin.
                        hLocXVV.SetLen(4);
                        hLocYVV.SetLen(4);
                        hLocXVV.SetReal(0, minXBox.CurrentValue());
                        hLocYVV.SetReal(0, minYBox.CurrentValue());
                        hLocXVV.SetReal(1, minXBox.CurrentValue());
                        hLocYVV.SetReal(1, maxYBox.CurrentValue());
                        hLocXVV.SetReal(2, maxXBox.CurrentValue());
                        hLocYVV.SetReal(2, maxYBox.CurrentValue());
                        hLocXVV.SetReal(3, maxXBox.CurrentValue());
                        hLocYVV.SetReal(3, minYBox.CurrentValue());
                        pSurveyPLY.AddPolygon(hLocXVV, hLocYVV);
                        hLocXVV.Dispose();
                        hLocYVV.Dispose();
                        hLocXVV = null;
                        hLocYVV = null;
                    }

                    // Need to see if we need to grow the line count
                    double minX = REAL_DUMMY;
                    double minY = REAL_DUMMY;
                    double maxX = REAL_DUMMY;
                    double maxY = REAL_DUMMY;
                    pSurveyPLY.Extent(ref minX,
                                      ref minY,
                                      ref maxX,
                                      ref maxY);

                    // Enabled reads false while a parent is disabled, so the start point is used
                    // only when the polygon panel is active, the box is checked and both values
                    // are valid. It then replaces the lower-left corner, both for the line
                    // estimate and as the start handed to QCSurveyPlan.
                    bool useSetStartPoint = setStartPoint.Enabled && setStartPoint.Checked && startXBox.bIsValid() && startYBox.bIsValid();
                    if (useSetStartPoint)
                    {
                        minX = startXBox.Value;
                        minY = startYBox.Value;
                    }

                    if (minX != REAL_DUMMY && minY != REAL_DUMMY &&
                        maxX != REAL_DUMMY && maxY != REAL_DUMMY &&
                        minX < maxX && minY < maxY)
                    {
                        // The estimate is twice the number of line spacings along the diagonal,
                        // plus 2. A 10000 by 10000 box at spacing 1000 has a diagonal of about
                        // 14142, which is 14.14 spacings, rounded up to 15, giving 32 lines. The
                        // spacing box has an exclusive minimum of 0.
                        double distance = Math.Sqrt(((minX - maxX) * (minX - maxX)) +
                                                    ((minY - maxY) * (minY - maxY)));
                        int lines = (int)Math.Ceiling(distance / lineSpacingBox.CurrentValue()) * 2 + 2;
                        // Growing needs the database unlocked and unloaded, so the lock and pCDB
                        // are released first and taken again afterwards. From here on, pCEDB and
                        // pCDB are the reloaded objects.
                        if (lines > pCDB.iLinesMax())
                        {
                            pCEDB.UnLock();
                            pCDB.Dispose();
                            pCDB = null;

                            // Unload the database
                            CEDB.UnLoad(dbName);

                            // Grow the limit
                            CDB.Grow(dbName, lines, 20, lines + 40, 10, 100);

                            // Load the database
                            CEDB.Load(dbName);

                            // Get the current database
                            pCEDB = CEDB.Current();

                            // Lock before loading channels
                            pCDB = pCEDB.Lock();
                        }
                    }

                    // create new comp VU and add new channels
                    CSBF pComp = CSBF.hGetDB(pCDB);

                    // The argument passed to Create depends on whether the QC directory is already
                    // present.
                    if (pComp.iExistDir(_n("QC")) == 1)
                    {
                        pComp.Create(_n("QC"), 2);
                    }
                    else
                    {
                        pComp.Create(_n("QC"), 1);
                    }

                    // pSum is handed to QCSurveyPlan and released only in the finally block.
                    pSum = CWA.CreateSBFEx(pComp, _n("Suvyplan.sum"), 0, 2);

                    // Create survey plan line(s)
                    m_azimuth = lineAzimuthBox.CurrentValue();
                    // The start is the polygon's lower-left corner or the user's start point, and
                    // FindFirstValidPoint also uses it as a lower bound for the first sample.
                    double dStartX = minX;
                    double dStartY = minY;

                    CSYS.Progress(1);
                    CSYS.ProgName(_("Create survey plan"), 1);
                    // The selected lines the loop below walks are the ones present after this
                    // call. The trailing dummy arguments are passed as fixed values.
                    CDU.QCSurveyPlan(pCDB,
                        pSum,
                        pSurveyPLY,
                        lineSpacingBox.CurrentValue(),
                        m_azimuth,
                        dStartX,
                        dStartY,
                        0,
                        1,
                        REAL_DUMMY,
                        REAL_DUMMY,
                        REAL_DUMMY,
                        REAL_DUMMY,
                        INT_DUMMY,
                        INT_DUMMY,
                        0,
                        REAL_DUMMY,
                        REAL_DUMMY);
                    CSYS.ProgUpdate(100);
                    CSYS.Progress(0);

                    // The Distance channel created next from the X channel is filled per line by
                    // CDU.Distance and then overwritten with distances between sample points.
                    hLocX = pCDB.GetXYZChanSymb(0); // XY X
                    hLocY = pCDB.GetXYZChanSymb(1); // XY Y

                    // Add the distance channel
                    hDist = pCDB.DupSymb(hLocX, _n("Distance"));

                    // Add the reporting statistics channels
                    hSample = pCDB.CreateSymb(_n("Sample"), 2, 0, -64);
                    // Sample and Standard are created with the same type argument (-64) as
                    // hSampleVV and hAssayVV, which carry their strings.
                    hAssay = pCDB.CreateSymb(_n("Standard"), 2, 0, -64);
                    hDupe = pCDB.CreateSymb(_n("Duplicate"), 2, 0, 3);
                    hBlank = pCDB.CreateSymb(_n("Blank"), 2, 0, 3);

                    // Lock the channels for writing
                    pCDB.LockSymb(hLocX, 1, -1);
                    // Every output channel is write-locked before any PutChanVV. If an exception
                    // cuts this short, the finally block unlocks whatever lock is still held.
                    pCDB.LockSymb(hLocY, 1, -1);
                    pCDB.LockSymb(hDist, 1, -1);
                    pCDB.LockSymb(hSample, 1, -1);
                    pCDB.LockSymb(hAssay, 1, -1);
                    pCDB.LockSymb(hDupe, 1, -1);
                    pCDB.LockSymb(hBlank, 1, -1);

                    // Set the reporting statistics chan classes
                    pCDB.SetChanClass(hSample, _n("Sample"));
                    pCDB.SetChanClass(hAssay, _n("Standard"));
                    // Blank receives no channel class here.
                    pCDB.SetChanClass(hDupe, _n("Duplicate"));

                    // Get the names of the loc x/y channels
                    string locXChan = String.Empty;
                    // The X and Y channel names are taken now because the channels are reloaded by
                    // name later, after the database lock is released.
                    string locYChan = String.Empty;
                    pCDB.IGetXYZChan(0, ref locXChan);
                    pCDB.IGetXYZChan(1, ref locYChan);

                    // Allocate memory for VVs
                    hLocXVV = CVV.Create(1, 0);
                    // These VVs are created once and reused for every line. The per-line ones are
                    // emptied with SetLen(0) before each line and refilled from index 0.
                    hLocYVV = CVV.Create(1, 0);
                    hDistVV = CVV.Create(1, 0);
                    hNewLocXVV = CVV.Create(1, 0);
                    hNewLocYVV = CVV.Create(1, 0);
                    hNewDistVV = CVV.Create(1, 0);
                    hSampleVV = CVV.Create(-64, 0);
                    hAssayVV = CVV.Create(-64, 0);
                    hDupeVV = CVV.Create(0, 0);
                    hBlankVV = CVV.Create(0, 0);
                    // The hOneLine VVs accumulate every kept line's output for the single-line
                    // copy made in shapefile mode.
                    hOneLineXVV = CVV.Create(1, 0);
                    hOneLineYVV = CVV.Create(1, 0);
                    hOneLineDistVV = CVV.Create(1, 0);
                    hOneLineSampleVV = CVV.Create(-64, 0);
                    hOneLineAssayVV = CVV.Create(-64, 0);
                    hOneLineDupeVV = CVV.Create(0, 0);
                    hOneLineBlankVV = CVV.Create(0, 0);

                    // Parse the QAQC parameters into local variables
                    List<Tuple<int, int>> duplicates = (m_useRandomDuplicates ? m_randomDuplicates : m_selectedDuplicates);
                    // The random lists replace the stored ones only where the matching flag is
                    // set; standards always come from the stored positions.
                    List<int> blanks = (m_useRandomBlanks ? m_randomBlanks : m_selectedBlanks);

                    int totalNumberStandards1 = 1;
                    int totalNumberStandards2 = 1;
                    // Duplicate and blank numbers start at 1 and keep counting across all lines.
                    // Each duplicate half takes its own number, so the first pair in the survey
                    // gets 1 and 2 and the next pair 3 and 4.
                    int totalNumberDuplicates = 1;
                    int totalNumberBlanks = 1;

                    // Each placement list is matched against offsets from the start of a
                    // 100-number block, and integer division floors the start: 157 gives block 100
                    // and offset 57. Each list keeps its own block base, so it can move to the
                    // next block on its own.
                    int sampleNumber = m_sampleNumber / 100 * 100;
                    int numberStandards1Processed = sampleNumber;
                    int numberStandards2Processed = sampleNumber;
                    int numberDuplicatesProcessed = sampleNumber;
                    int numberBlanksProcessed = sampleNumber;

                    int standardIndex1 = 0;
                    int standardIndex2 = 0;
                    int duplicateIndex = 0;
                    int blankIndex = 0;

                    bool addQaqcSamples = addQaqcSamplesCheck.Checked;
                    if (addQaqcSamples)
                    {
                        // Find the First Standard 1
                        if (m_selectedStandards1.Count == 1)
                        {
                            // Finds where standard 1 starts. The index becomes the count of
                            // entries strictly below the start offset, and if the offset is past
                            // every entry, the index returns to 0 and the block moves up by 100.
                            // With [33, 66, 99] and start 145 (offset 45) the index is 1, so the
                            // first standard is sample 166. With start 133 the index stays 0, so
                            // sample 133 itself is a standard. Only the first five entries are
                            // examined.
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards1[0])
                            {
                                standardIndex1 = 0;
                                numberStandards1Processed = (m_sampleNumber / 100) * 100 + 100;
                            }
                        }
                        else if (m_selectedStandards1.Count > 1)
                        {
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards1[0])
                            {
                                standardIndex1 = 1;
                            }
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards1[1] && m_selectedStandards1.Count == 2)
                            {
                                standardIndex1 = 0;
                                numberStandards1Processed = (m_sampleNumber / 100) * 100 + 100;
                            }

                            if (m_selectedStandards1.Count > 2)
                            {
                                if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards1[1])
                                {
                                    standardIndex1 = 2;
                                }
                                if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards1[2] && m_selectedStandards1.Count == 3)
                                {
                                    standardIndex1 = 0;
                                    numberStandards1Processed = (m_sampleNumber / 100) * 100 + 100;
                                }

                                if (m_selectedStandards1.Count > 3)
                                {
                                    if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards1[2])
                                    {
                                        standardIndex1 = 3;
                                    }
                                    if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards1[3] && m_selectedStandards1.Count == 4)
                                    {
                                        standardIndex1 = 0;
                                        numberStandards1Processed = (m_sampleNumber / 100) * 100 + 100;
                                    }

                                    if (m_selectedStandards1.Count > 4)
                                    {
                                        if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards1[3])
                                        {
                                            standardIndex1 = 4;
                                        }
                                        if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards1[4] && m_selectedStandards1.Count == 5)
                                        {
                                            standardIndex1 = 0;
                                            numberStandards1Processed = (m_sampleNumber / 100) * 100 + 100;
                                        }
                                    }
                                }
                            }
                        }

                        // Find the First Standard 2
                        if (m_selectedStandards2.Count == 1)
                        {
                            // Same search over the standard 2 positions, with its own index and
                            // block base.
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards2[0])
                            {
                                standardIndex2 = 0;
                                numberStandards2Processed = (m_sampleNumber / 100) * 100 + 100;
                            }
                        }
                        else if (m_selectedStandards2.Count > 1)
                        {
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards2[0])
                            {
                                standardIndex2 = 1;
                            }
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards2[1] && m_selectedStandards2.Count == 2)
                            {
                                standardIndex2 = 0;
                                numberStandards2Processed = (m_sampleNumber / 100) * 100 + 100;
                            }

                            if (m_selectedStandards2.Count > 2)
                            {
                                if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards2[1])
                                {
                                    standardIndex2 = 2;
                                }
                                if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards2[2] && m_selectedStandards2.Count == 3)
                                {
                                    standardIndex2 = 0;
                                    numberStandards2Processed = (m_sampleNumber / 100) * 100 + 100;
                                }

                                if (m_selectedStandards2.Count > 3)
                                {
                                    if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards2[2])
                                    {
                                        standardIndex2 = 3;
                                    }
                                    if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards2[3] && m_selectedStandards2.Count == 4)
                                    {
                                        standardIndex2 = 0;
                                        numberStandards2Processed = (m_sampleNumber / 100) * 100 + 100;
                                    }

                                    if (m_selectedStandards2.Count > 4)
                                    {
                                        if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards2[3])
                                        {
                                            standardIndex2 = 4;
                                        }
                                        if (m_sampleNumber - (m_sampleNumber / 100) * 100 > m_selectedStandards2[4] && m_selectedStandards2.Count == 5)
                                        {
                                            standardIndex2 = 0;
                                            numberStandards2Processed = (m_sampleNumber / 100) * 100 + 100;
                                        }
                                    }
                                }
                            }
                        }

                        // Find the First Duplicate
                        if (duplicates.Count == 1)
                        {
                            // Same search over the duplicate pairs, comparing the offset with each
                            // pair's Item1.
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > duplicates[0].Item1)
                            {
                                duplicateIndex = 0;
                                numberDuplicatesProcessed = (m_sampleNumber / 100) * 100 + 100;
                            }
                        }
                        else if (duplicates.Count > 1)
                        {
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > duplicates[0].Item1)
                            {
                                duplicateIndex = 1;
                            }
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > duplicates[1].Item1 && duplicates.Count == 2)
                            {
                                duplicateIndex = 0;
                                numberDuplicatesProcessed = (m_sampleNumber / 100) * 100 + 100;
                            }

                            if (duplicates.Count > 2)
                            {
                                if (m_sampleNumber - (m_sampleNumber / 100) * 100 > duplicates[1].Item1)
                                {
                                    duplicateIndex = 2;
                                }
                                if (m_sampleNumber - (m_sampleNumber / 100) * 100 > duplicates[2].Item1 && duplicates.Count == 3)
                                {
                                    duplicateIndex = 0;
                                    numberDuplicatesProcessed = (m_sampleNumber / 100) * 100 + 100;
                                }

                                if (duplicates.Count > 3)
                                {
                                    if (m_sampleNumber - (m_sampleNumber / 100) * 100 > duplicates[2].Item1)
                                    {
                                        duplicateIndex = 3;
                                    }
                                    if (m_sampleNumber - (m_sampleNumber / 100) * 100 > duplicates[3].Item1 && duplicates.Count == 4)
                                    {
                                        duplicateIndex = 0;
                                        numberDuplicatesProcessed = (m_sampleNumber / 100) * 100 + 100;
                                    }

                                    if (duplicates.Count > 4)
                                    {
                                        if (m_sampleNumber - (m_sampleNumber / 100) * 100 > duplicates[3].Item1)
                                        {
                                            duplicateIndex = 4;
                                        }
                                        if (m_sampleNumber - (m_sampleNumber / 100) * 100 > duplicates[4].Item1 && duplicates.Count == 5)
                                        {
                                            duplicateIndex = 0;
                                            numberDuplicatesProcessed = (m_sampleNumber / 100) * 100 + 100;
                                        }
                                    }
                                }
                            }
                        }

                        // Find the First Blank
                        if (blanks.Count == 1)
                        {
                            // Same search over the blank positions.
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > blanks[0])
                            {
                                blankIndex = 0;
                                numberBlanksProcessed = (m_sampleNumber / 100) * 100 + 100;
                            }
                        }
                        else if (blanks.Count > 1)
                        {
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > blanks[0])
                            {
                                blankIndex = 1;
                            }
                            if (m_sampleNumber - (m_sampleNumber / 100) * 100 > blanks[1] && blanks.Count == 2)
                            {
                                blankIndex = 0;
                                numberBlanksProcessed = (m_sampleNumber / 100) * 100 + 100;
                            }

                            if (blanks.Count > 2)
                            {
                                if (m_sampleNumber - (m_sampleNumber / 100) * 100 > blanks[1])
                                {
                                    blankIndex = 2;
                                }
                                if (m_sampleNumber - (m_sampleNumber / 100) * 100 > blanks[2] && blanks.Count == 3)
                                {
                                    blankIndex = 0;
                                    numberBlanksProcessed = (m_sampleNumber / 100) * 100 + 100;
                                }

                                if (blanks.Count > 3)
                                {
                                    if (m_sampleNumber - (m_sampleNumber / 100) * 100 > blanks[2])
                                    {
                                        blankIndex = 3;
                                    }
                                    if (m_sampleNumber - (m_sampleNumber / 100) * 100 > blanks[3] && blanks.Count == 4)
                                    {
                                        blankIndex = 0;
                                        numberBlanksProcessed = (m_sampleNumber / 100) * 100 + 100;
                                    }

                                    if (blanks.Count > 4)
                                    {
                                        if (m_sampleNumber - (m_sampleNumber / 100) * 100 > blanks[3])
                                        {
                                            blankIndex = 4;
                                        }
                                        if (m_sampleNumber - (m_sampleNumber / 100) * 100 > blanks[4] && blanks.Count == 5)
                                        {
                                            blankIndex = 0;
                                            numberBlanksProcessed = (m_sampleNumber / 100) * 100 + 100;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Loop through each line in the database
                    int lineCountProcessed = 0;
                    // The selected-line count feeds only the progress text and percentage.
                    int totalSelectedLines = pCDB.iCountSelLines();
                    // Counts the non-empty lines handled so far; it is compared with
                    // numberOfLinesBox to cut off surplus lines.
                    int totalNumberLines = 0;
                    int localSampleNumber = 0;
                    double sampleSpacing = sampleSpacingBox.CurrentValue();
                    bool alternate = alternateLineDirectionCheck.Checked;
                    List<int> lineIDsToDelete = new List<int>();
                    List<int> lineIDsInDB = new List<int>();

                    CSYS.Progress(1);
                    int hLine = pCDB.FirstSelLine();
                    while (pCDB.iIsLineValid(hLine) == 1)
                    {
                        // localSampleNumber is the write index inside this line's VVs and restarts
                        // at 0, while m_sampleNumber carries on from line to line.
                        localSampleNumber = 0;

                        // Lock the line read-only so that its timestamp doesn't get updated
                        pCDB.LockSymb(hLine, 0, -1);

                        // Show progress
                        string labelProgress = string.Empty;
                        pCDB.ILineLabel(hLine, ref labelProgress, 5);
                        pCDB.UnLockSymb(hLine);

                        // With 10 selected lines, the fourth shows "Processing 4 of 10 lines" at
                        // 30 percent.
                        string progress = String.Format(_("Processing {0} of {1} lines"), (lineCountProcessed + 1), totalSelectedLines);
                        CSYS.ProgName(progress, 0);
                        CSYS.ProgUpdate((int)((double)lineCountProcessed / (double)totalSelectedLines * 100.0));

                        // This alternates the survey plan by flipping the X/Y data on even lines
                        if ((lineCountProcessed + 1) % 2 == 0)
                        {
                            // With alternation on, lines in even positions have their stored X and
                            // Y vertex order reversed. The same parity sets the reverse flag
                            // passed to the point helpers.
                            if (alternate)
                            {
                                pCDB.GetChanVV(hLine, hLocX, hLocXVV);
                                pCDB.GetChanVV(hLine, hLocY, hLocYVV);
                                hLocXVV.Reverse();
                                hLocYVV.Reverse();
                                pCDB.PutChanVV(hLine, hLocX, hLocXVV);
                                pCDB.PutChanVV(hLine, hLocY, hLocYVV);
                            }
                        }

                        // Calculate the distance
                        CDU.Distance(pCDB, hLine, hLocX, hLocY, hDist);

                        // Get the line vectors
                        pCDB.GetChanVV(hLine, hLocX, hLocXVV);
                        pCDB.GetChanVV(hLine, hLocY, hLocYVV);
                        pCDB.GetChanVV(hLine, hDist, hDistVV);
                        hLocYVV.ReFidVV(hLocXVV);
                        hDistVV.ReFidVV(hLocXVV);

                        int hLocXLen = hLocXVV.iLength();

                        hNewLocXVV.SetLen(0);
                        hNewLocYVV.SetLen(0);
                        hNewDistVV.SetLen(0);
                        hSampleVV.SetLen(0);
                        hAssayVV.SetLen(0);
                        hDupeVV.SetLen(0);
                        hBlankVV.SetLen(0);

                        // Lines with fewer than two vertices get no new points and keep their
                        // channels, but they still go through the line limit and the count below.
                        // The helpers read only vertices 0 and 1, so each line is sampled as the
                        // segment between them.
                        if (hLocXLen >= 2)
                        {
                            double nextX = 0;
                            double nextY = 0;

                            bool reverse = ((lineCountProcessed + 1) % 2 == 0) && alternate;
                            // If the first point coincides with the other end vertex, the line
                            // yields no samples and is queued for deletion.
                            bool valid = FindFirstValidPoint(dStartX, dStartY, ref nextX, ref nextY, hLocXVV, hLocYVV, reverse);
                            if (!valid)
                            {
                                // Remove the line from the database, no points were generated
                                lineIDsToDelete.Add(hLine);
                                // continue skips the rest of the loop body, so lineCountProcessed
                                // is not advanced for this line, and the next line takes its place
                                // in the even/odd alternation and the progress count.
                                hLine = pCDB.NextSelLine(hLine);
                                continue;
                            }

                            // prevX and prevY stay at the first point for the whole line, so each
                            // distance written is measured from that point. At spacing 1000 the
                            // third point has distance 2000.
                            double prevX = nextX;
                            double prevY = nextY;

                            while (valid)
                            {
                                // When this flag is set, the next sample number reuses the current
                                // position instead of stepping on. Standards and blanks take a
                                // sample number but no position, and the first half of a duplicate
                                // shares its position with the second half.
                                bool duplicateInsertedAtSample = false;
                                double distance = Math.Sqrt(Math.Pow(nextX - prevX, 2) + Math.Pow(nextY - prevY, 2));
                                // The label is the prefix plus the number without padding, so
                                // "ABC00001" produces "ABC1", then "ABC2".
                                hSampleVV.SetString(localSampleNumber, m_sampleNumberStringPart + m_sampleNumber.ToString());

                                // The checks run in a fixed priority: standard 1, standard 2,
                                // first half of a duplicate, second half, blank, ordinary sample.
                                // A sample matches a list when its offset from that list's block
                                // base equals the list's current entry. The indexes stay in range
                                // because they wrap to 0 below once they reach the list's count.
                                if (addQaqcSamples)
                                {
                                    // Create Standard 1,  Standard 2, Duplicate or blank or leave empty
                                    if (m_selectedStandards1.Count > 0 && m_selectedStandards1[standardIndex1] == (m_sampleNumber - numberStandards1Processed))
                                    {
                                        hAssayVV.SetString(localSampleNumber, m_standardName1);
                                        hNewLocXVV.SetReal(localSampleNumber, REAL_DUMMY);
                                        hNewLocYVV.SetReal(localSampleNumber, REAL_DUMMY);
                                        hNewDistVV.SetReal(localSampleNumber, REAL_DUMMY);
                                        hDupeVV.SetInt(localSampleNumber, INT_DUMMY);
                                        hBlankVV.SetInt(localSampleNumber, INT_DUMMY);

                                        standardIndex1++;
                                        if (totalNumberStandards1 == m_selectedStandards1.Count)
                                        {
                                            totalNumberStandards1 = 1;
                                        }
                                        else
                                        {
                                            totalNumberStandards1++;
                                        }

                                        duplicateInsertedAtSample = true; // We don't want duplicates in same location as a standard
                                    }
                                    else if (m_selectedStandards2.Count > 0 && m_selectedStandards2[standardIndex2] == (m_sampleNumber - numberStandards2Processed))
                                    {
                                        hAssayVV.SetString(localSampleNumber, m_standardName2);
                                        hNewLocXVV.SetReal(localSampleNumber, REAL_DUMMY);
                                        hNewLocYVV.SetReal(localSampleNumber, REAL_DUMMY);
                                        hNewDistVV.SetReal(localSampleNumber, REAL_DUMMY);
                                        hDupeVV.SetInt(localSampleNumber, INT_DUMMY);
                                        hBlankVV.SetInt(localSampleNumber, INT_DUMMY);

                                        standardIndex2++;
                                        if (totalNumberStandards2 == m_selectedStandards2.Count)
                                        {
                                            totalNumberStandards2 = 1;
                                        }
                                        else
                                        {
                                            totalNumberStandards2++;
                                        }

                                        duplicateInsertedAtSample = true; // We don't want duplicates in same location as a standard
                                    }
                                    else if (duplicates.Count > 0 && duplicates[duplicateIndex].Item1 == (m_sampleNumber - numberDuplicatesProcessed))
                                    {
                                        // The first half keeps the field position and leaves
                                        // duplicateIndex unchanged, so the next number can match
                                        // the same pair as its second half.
                                        hNewLocXVV.SetReal(localSampleNumber, nextX);
                                        hNewLocYVV.SetReal(localSampleNumber, nextY);
                                        hNewDistVV.SetReal(localSampleNumber, distance);
                                        hAssayVV.SetString(localSampleNumber, string.Empty);
                                        hDupeVV.SetInt(localSampleNumber, totalNumberDuplicates);
                                        hBlankVV.SetInt(localSampleNumber, INT_DUMMY);
                                        totalNumberDuplicates++;
                                        duplicateInsertedAtSample = true;
                                    }
                                    else if (duplicates.Count > 0 && duplicates[duplicateIndex].Item1 == (m_sampleNumber - 1 - numberDuplicatesProcessed))
                                    {
                                        // The second half is the number right after Item1,
                                        // whatever Item2 holds; it is written at the same position
                                        // and then moves duplicateIndex on. With the pair (29, 30)
                                        // in block 0, samples 29 and 30 share one point and carry
                                        // duplicate numbers 1 and 2.
                                        hNewLocXVV.SetReal(localSampleNumber, nextX);
                                        hNewLocYVV.SetReal(localSampleNumber, nextY);
                                        hNewDistVV.SetReal(localSampleNumber, distance);
                                        hAssayVV.SetString(localSampleNumber, string.Empty);
                                        hDupeVV.SetInt(localSampleNumber, totalNumberDuplicates);
                                        hBlankVV.SetInt(localSampleNumber, INT_DUMMY);
                                        totalNumberDuplicates++;
                                        duplicateIndex++;
                                    }
                                    else if (blanks.Count > 0 && blanks[blankIndex] == (m_sampleNumber - numberBlanksProcessed))
                                    {
                                        // A blank has no position and takes the next blank number.
                                        hNewLocXVV.SetReal(localSampleNumber, REAL_DUMMY);
                                        hNewLocYVV.SetReal(localSampleNumber, REAL_DUMMY);
                                        hNewDistVV.SetReal(localSampleNumber, REAL_DUMMY);
                                        hAssayVV.SetString(localSampleNumber, string.Empty);
                                        hDupeVV.SetInt(localSampleNumber, INT_DUMMY);
                                        hBlankVV.SetInt(localSampleNumber, totalNumberBlanks);
                                        totalNumberBlanks++;
                                        blankIndex++;

                                        duplicateInsertedAtSample = true; // We don't want duplicates in same location as a blank
                                    }
                                    else
                                    {
                                        // An ordinary sample takes the current point and its
                                        // distance from the line's first point.
                                        hNewLocXVV.SetReal(localSampleNumber, nextX);
                                        hNewLocYVV.SetReal(localSampleNumber, nextY);
                                        hNewDistVV.SetReal(localSampleNumber, distance);
                                        hAssayVV.SetString(localSampleNumber, string.Empty);
                                        hDupeVV.SetInt(localSampleNumber, INT_DUMMY);
                                        hBlankVV.SetInt(localSampleNumber, INT_DUMMY);
                                    }
                                }
                                else
                                {
                                    // With QA/QC off, every sample is an ordinary point at its
                                    // position.
                                    hNewLocXVV.SetReal(localSampleNumber, nextX);
                                    hNewLocYVV.SetReal(localSampleNumber, nextY);
                                    hNewDistVV.SetReal(localSampleNumber, distance);
                                    hAssayVV.SetString(localSampleNumber, string.Empty);
                                    hDupeVV.SetInt(localSampleNumber, INT_DUMMY);
                                    hBlankVV.SetInt(localSampleNumber, INT_DUMMY);
                                }

                                // Both counters move for every sample, including standards and
                                // blanks that hold no position.
                                m_sampleNumber++;
                                localSampleNumber++;

                                // Once a list's entries are all used, its index returns to 0 and
                                // its block base moves up 100. So [33, 66, 99] starting at 1 gives
                                // standards at 33, 66 and 99, then 133, 166 and 199. An empty list
                                // passes this test on every sample and keeps advancing its base,
                                // which has no effect because the Count checks above skip empty
                                // lists.
                                if (standardIndex1 == m_selectedStandards1.Count)
                                {
                                    standardIndex1 = 0;
                                    numberStandards1Processed += 100;
                                }

                                if (standardIndex2 == m_selectedStandards2.Count)
                                {
                                    standardIndex2 = 0;
                                    numberStandards2Processed += 100;
                                }

                                if (duplicateIndex == duplicates.Count)
                                {
                                    duplicateIndex = 0;
                                    numberDuplicatesProcessed += 100;
                                }

                                if (blankIndex == blanks.Count)
                                {
                                    blankIndex = 0;
                                    numberBlanksProcessed += 100;
                                }

                                // The loop stops when FindNextValidPoint reports that the next
                                // step leaves the segment or the polygon's bounding box.
                                valid = (duplicateInsertedAtSample || FindNextValidPoint(pSurveyPLY, ref nextX, ref nextY, hLocXVV, hLocYVV, sampleSpacing, reverse));
                            }

                            // Write the VVs out to the database
                            pCDB.PutChanVV(hLine, hLocX, hNewLocXVV);
                            // The line's X, Y and Distance channels are replaced by the sample
                            // points, so the vertices from QCSurveyPlan are gone after this.
                            pCDB.PutChanVV(hLine, hLocY, hNewLocYVV);
                            pCDB.PutChanVV(hLine, hDist, hNewDistVV);
                            pCDB.PutChanVV(hLine, hSample, hSampleVV);
                            pCDB.PutChanVV(hLine, hAssay, hAssayVV);
                            pCDB.PutChanVV(hLine, hDupe, hDupeVV);
                            pCDB.PutChanVV(hLine, hBlank, hBlankVV);
                        }

                        // Check to see if we have reached the number of lines the user requested to create. 
                        // If so delete this line from the database. 
                        // A dummy value means no limit was requested 
                        if (numberOfLinesBox.CurrentValue() != INT_DUMMY && totalNumberLines >= numberOfLinesBox.CurrentValue())
                        {
                            // Remove the line from the database
                            lineIDsToDelete.Add(hLine);
                        }
                        else if (m_inArcGIS && hLocXLen >= 2)
                        {
                            // Collect the values of all lines for the single line database
                            // that is used as the shp file data source
                            hOneLineXVV.Append(hNewLocXVV);
                            // Only lines that are kept and received points are appended, so the
                            // single-line data holds the samples in the order the lines were
                            // walked.
                            hOneLineYVV.Append(hNewLocYVV);
                            hOneLineDistVV.Append(hNewDistVV);
                            hOneLineSampleVV.Append(hSampleVV);
                            hOneLineAssayVV.Append(hAssayVV);
                            hOneLineDupeVV.Append(hDupeVV);
                            hOneLineBlankVV.Append(hBlankVV);
                        }

                        // Count only lines that are not empty
                        if (pCDB.iIsLineEmpty(hLine) == 0)
                        {
                            // The count comes after the limit test, so with a limit of 3 the first
                            // three non-empty lines are kept and every later line is queued for
                            // deletion. Lines dropped for having no samples never reach this
                            // count.
                            totalNumberLines++;
                        }

                        lineIDsInDB.Add(hLine);

                        // Get the next line within the range
                        hLine = pCDB.NextSelLine(hLine);
                        // Drives both the progress display and the alternation parity.
                        lineCountProcessed++;
                    }

                    // Delete the lines
                    foreach (int lineID in lineIDsToDelete)
                    {
                        // Lock the line for writing before deleting it
                        pCDB.LockSymb(lineID, 1, -1);
                        // Deletion waits until the walk is over, so NextSelLine never starts from
                        // a removed line.
                        pCDB.DeleteSymb(lineID);
                    }

                    // Set the ipj
                    pCDB.SetIPJ(hLocX, hLocY, m_hIPJ);

                    // Cleanup memory
                    hBlankVV.Dispose();
                    // The per-line VVs are released here and set to null so the finally block does
                    // not release them a second time.
                    hBlankVV = null;
                    hDupeVV.Dispose();
                    hDupeVV = null;
                    hAssayVV.Dispose();
                    hAssayVV = null;
                    hSampleVV.Dispose();
                    hSampleVV = null;
                    hNewDistVV.Dispose();
                    hNewDistVV = null;
                    hNewLocYVV.Dispose();
                    hNewLocYVV = null;
                    hNewLocXVV.Dispose();
                    hNewLocXVV = null;
                    hDistVV.Dispose();
                    hDistVV = null;
                    hLocYVV.Dispose();
                    hLocYVV = null;
                    hLocXVV.Dispose();
                    hLocXVV = null;

                    // Channel locks are released before the database lock, and DelLine0 then runs
                    // on the unlocked database.
                    pCDB.UnLockSymb(hLocX);
                    pCDB.UnLockSymb(hLocY);
                    pCDB.UnLockSymb(hDist);
                    pCDB.UnLockSymb(hSample);
                    pCDB.UnLockSymb(hAssay);
                    pCDB.UnLockSymb(hDupe);
                    pCDB.UnLockSymb(hBlank);
                    pCEDB.UnLock();
                    pCDB.Dispose();
                    pCDB = null;

                    // Remove empty lines
                    pCEDB.DelLine0();

                    // Get the current database
                    pCDB = pCEDB.Lock();

                    // Recalculate the line numbers
                    int iNewNum = INT_DUMMY;
                    hLine = pCDB.FirstSelLine();
                    while (pCDB.iIsLineValid(hLine) == 1)
                    {
                        pCDB.LockSymb(hLine, 1, -1);
                        int lineNumber = pCDB.iLineNumber(hLine);
                        pCDB.UnLockSymb(hLine);

                        // INT_DUMMY marks that no line has been seen yet.
                        if (iNewNum == INT_DUMMY || lineNumber < iNewNum)
                        {
                            iNewNum = lineNumber;
                        }

                        hLine = pCDB.NextSelLine(hLine);
                    }

                    int nStartNumber = initialLineNumberBox.CurrentValue();
                    if (nStartNumber < iNewNum)
                    {
                        iNewNum = nStartNumber;
                    }

                    // temporarily fake numbers outside range
                    localSampleNumber = iNewNum - pCDB.iCountSelLines();

                    // localSampleNumber is reused here as the line-number counter.
                    hLine = pCDB.FirstSelLine();
                    while (pCDB.iIsLineValid(hLine) == 1)
                    {
                        pCDB.LockSymb(hLine, 1, -1);
                        pCDB.SetLineNum(hLine, localSampleNumber++);
                        pCDB.UnLockSymb(hLine);
                        hLine = pCDB.NextSelLine(hLine);
                    }

                    // reset to requested numbers
                    localSampleNumber = nStartNumber;
                    hLine = pCDB.FirstSelLine();
                    int iIncrement = lineIncrementNumberBox.CurrentValue();
                    // Same clamp as in InitializeForm: a zero or negative increment becomes 1.
                    if (iIncrement <= 0)
                    {
                        iIncrement = 1;
                    }

                    while (pCDB.iIsLineValid(hLine) == 1)
                    {
                        pCDB.LockSymb(hLine, 1, -1);
                        pCDB.SetLineNum(hLine, localSampleNumber);
                        localSampleNumber += iIncrement;
                        pCDB.UnLockSymb(hLine);
                        hLine = pCDB.NextSelLine(hLine);
                    }

                    // Commit the database before trying to load these channels again.
                    pCEDB.UnLock();
                    pCDB.Dispose();
                    pCDB = null;
                    // The channels are reloaded by name once the lock is released, and the
                    // database is then locked once more only to commit.
                    pCEDB.LoadChan(locXChan);
                    pCEDB.LoadChan(locYChan);
                    pCEDB.LoadChan(_n("Distance"));
                    pCEDB.LoadChan(_n("Sample"));
                    pCEDB.LoadChan(_n("Standard"));
                    pCEDB.LoadChan(_n("Duplicate"));
                    pCEDB.LoadChan(_n("Blank"));
                    pCDB = pCEDB.Lock();
                    pCDB.Commit();
                    pCEDB.UnLock();
                    pCDB.Dispose();
                    pCDB = null;

                    if (m_inArcGIS)
                    {
                        // If the SHP file already exists, delete it
                        if (File.Exists(shpFile))
                        {
                            File.Delete(shpFile);
                        }

                        // Export the database to a shapefile
                        string currentLine = string.Empty;
                        // The export uses the current line name and the list of displayed
                        // channels. Standard and Blank are unloaded first so that list leaves them
                        // out, and they are loaded again after the export.
                        pCEDB.IGetCurLine(ref currentLine);
                        hAllLocX = CVV.Create(0, 0);
                        pCEDB.UnLoadChan(_n("Standard"));
                        pCEDB.UnLoadChan(_n("Blank"));
                        pCEDB.iDispChanList(hAllLocX);
                        lstFile = CLST.Create(1040);
                        pCDB = pCEDB.Lock();
                        CDU.ExportSHP(pCDB, currentLine, hAllLocX, 0, 0, shpFile, lstFile);
                        // When the export reports exactly one file, its name replaces shpFile,
                        // which is tested before it is stored at the end.
                        if (lstFile.iSize() == 1)
                        {
                            lstFile.GtItem(0, 0, ref shpFile);
                        }
                        pCEDB.UnLock();
                        pCDB.Dispose();
                        pCDB = null;
                        pCEDB.LoadChan(_n("Standard"));
                        pCEDB.LoadChan(_n("Blank"));

                        // Create the line database output
                        string oneLineFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dbName)), String.Format(_n("{0}_oneline.gdb"), Path.GetFileNameWithoutExtension(dbName)));
                        // The copy sits beside the database, so Locations.gdb gives
                        // Locations_oneline.gdb in the same folder, and it overwrites any earlier
                        // copy.
                        File.Copy(dbName, oneLineFile, true);
                        pDatasetCDB = CDB.Open(oneLineFile, _n("SUPER"), String.Empty);
                        hLocX = pDatasetCDB.GetXYZChanSymb(0); // XY X
                        hLocY = pDatasetCDB.GetXYZChanSymb(1); // XY Y
                        hDist = pDatasetCDB.FindChan(_n("Distance"));
                        hSample = pDatasetCDB.FindChan(_n("Sample"));
                        hAssay = pDatasetCDB.FindChan(_n("Standard"));
                        hDupe = pDatasetCDB.FindChan(_n("Duplicate"));
                        hBlank = pDatasetCDB.FindChan(_n("Blank"));

                        pDatasetCDB.LockSymb(hLocX, 1, -1);
                        pDatasetCDB.LockSymb(hLocY, 1, -1);
                        pDatasetCDB.LockSymb(hDist, 1, -1);
                        pDatasetCDB.LockSymb(hSample, 1, -1);
                        pDatasetCDB.LockSymb(hAssay, 1, -1);
                        pDatasetCDB.LockSymb(hDupe, 1, -1);
                        pDatasetCDB.LockSymb(hBlank, 1, -1);

                        // The first selected line of the copy receives every kept sample from all
                        // lines, and the loop below deletes every other line, leaving one line
                        // that holds the whole survey.
                        hLine = pDatasetCDB.FirstSelLine();
                        pDatasetCDB.PutChanVV(hLine, hLocX, hOneLineXVV);
                        pDatasetCDB.PutChanVV(hLine, hLocY, hOneLineYVV);
                        pDatasetCDB.PutChanVV(hLine, hDist, hOneLineDistVV);
                        pDatasetCDB.PutChanVV(hLine, hSample, hOneLineSampleVV);
                        pDatasetCDB.PutChanVV(hLine, hAssay, hOneLineAssayVV);
                        pDatasetCDB.PutChanVV(hLine, hDupe, hOneLineDupeVV);
                        pDatasetCDB.PutChanVV(hLine, hBlank, hOneLineBlankVV);
                        pDatasetCDB.UnLockSymb(hLocX);
                        pDatasetCDB.UnLockSymb(hLocY);
                        pDatasetCDB.UnLockSymb(hDist);
                        pDatasetCDB.UnLockSymb(hSample);
                        pDatasetCDB.UnLockSymb(hAssay);
                        pDatasetCDB.UnLockSymb(hDupe);
                        pDatasetCDB.UnLockSymb(hBlank);

                        // The list is reused to collect the copy's extra lines.
                        lineIDsToDelete.Clear();

                        hLine = pDatasetCDB.NextSelLine(hLine);
                        while (pDatasetCDB.iIsLineValid(hLine) == 1)
                        {
                            lineIDsToDelete.Add(hLine);
                            hLine = pDatasetCDB.NextSelLine(hLine);
                        }

                        foreach (int lineID in lineIDsToDelete)
                        {
                            pDatasetCDB.LockSymb(lineID, 1, -1);
                            pDatasetCDB.DeleteSymb(lineID);
                        }

                        pDatasetCDB.Commit();
                        pDatasetCDB.Dispose();
                        pDatasetCDB = null;

                        // Set the environment to the single line database
                        CSYS.SetString(_n("DESIGNSURVEY"), _n(""), oneLineFile);
                    }

                    // Cleanup memory
                    hOneLineBlankVV.Dispose();
                    hOneLineBlankVV = null;
                    hOneLineDupeVV.Dispose();
                    hOneLineDupeVV = null;
                    hOneLineAssayVV.Dispose();
                    hOneLineAssayVV = null;
                    hOneLineSampleVV.Dispose();
                    hOneLineSampleVV = null;
                    hOneLineDistVV.Dispose();
                    hOneLineDistVV = null;
                    hOneLineYVV.Dispose();
                    hOneLineYVV = null;
                    hOneLineXVV.Dispose();
                    hOneLineXVV = null;

                    // Stored directly here; the check counts only while its panel is enabled.
                    CSYS.SetInt(_n("DESIGNSURVEY"), _n("USESTARTPOINT"), ((setStartPoint.Checked && setStartPoint.Enabled) ? 1 : 0));

                    CSYS.Progress(0);

                    // InitializeForm selects this name again the next time the form opens.
                    CSYS.SetString(_n("DESIGNSURVEY"), _n("CURRENTSURVEYNAME"), surveyNameComboBox.strGetName());

                    // Set the environment to the new database
                    CSYS.SetString(_n("DESIGNSURVEY"), _n(""), dbName);
                    // The single-line write above and the database write just before this pass the
                    // same group and key, and in shapefile mode the shapefile name is written
                    // after them when the file exists.
                    if (m_inArcGIS && File.Exists(shpFile))
                    {
                        CSYS.SetString(_n("DESIGNSURVEY"), _n(""), shpFile);
                    }
                }

                // Save ipj settings
                SaveIPJ();
            }
            finally
            {
                // Cleanup memory
                if (hBlankVV != null)
                {
                    // Objects the normal path already released are null by now. The rest are
                    // released here, including pSurveyPLY, pSum, hAllLocX and lstFile in every
                    // run.
                    hBlankVV.Dispose();
                }
                if (hDupeVV != null)
                {
                    hDupeVV.Dispose();
                }
                if (hAssayVV != null)
                {
                    hAssayVV.Dispose();
                }
                if (hSampleVV != null)
                {
                    hSampleVV.Dispose();
                }
                if (hNewDistVV != null)
                {
                    hNewDistVV.Dispose();
                }
                if (hNewLocYVV != null)
                {
                    hNewLocYVV.Dispose();
                }
                if (hNewLocXVV != null)
                {
                    hNewLocXVV.Dispose();
                }
                if (hDistVV != null)
                {
                    hDistVV.Dispose();
                }
                if (hLocYVV != null)
                {
                    hLocYVV.Dispose();
                }
                if (hLocXVV != null)
                {
                    hLocXVV.Dispose();
                }
                if (pSurveyPLY != null)
                {
                    pSurveyPLY.Dispose();
                }
                if (pSum != null)
                {
                    pSum.Dispose();
                }
                if (shpFileGIS != null)
                {
                    shpFileGIS.Dispose();
                }
                if (hAllLocX != null)
                {
                    hAllLocX.Dispose();
                }
                if (lstFile != null)
                {
                    lstFile.Dispose();
                }

                // Channel locks are released only if the database is still locked, checking each
                // handle that was obtained and is still locked, and then the database lock itself
                // is released.
                if (pCEDB != null && !pCEDB.bIsNull() && pCEDB.iIsLocked() == 1)
                {
                    if (pCDB != null)
                    {
                        if (hLocX != -1 && pCDB.iGetSymbLock(hLocX) == 1)
                        {
                            pCDB.UnLockSymb(hLocX);
                        }
                        if (hLocY != -1 && pCDB.iGetSymbLock(hLocY) == 1)
                        {
                            pCDB.UnLockSymb(hLocY);
                        }
                        if (hDist != -1 && pCDB.iGetSymbLock(hDist) == 1)
                        {
                            pCDB.UnLockSymb(hDist);
                        }
                        if (hSample != -1 && pCDB.iGetSymbLock(hSample) == 1)
                        {
                            pCDB.UnLockSymb(hSample);
                        }
                        if (hAssay != -1 && pCDB.iGetSymbLock(hAssay) == 1)
                        {
                            pCDB.UnLockSymb(hAssay);
                        }
                        if (hDupe != -1 && pCDB.iGetSymbLock(hDupe) == 1)
                        {
                            pCDB.UnLockSymb(hDupe);
                        }
                        if (hBlank != -1 && pCDB.iGetSymbLock(hBlank) == 1)
                        {
                            pCDB.UnLockSymb(hBlank);
                        }
                    }
                    pCEDB.UnLock();
                }

                if (pCDB != null)
                {
                    pCDB.Dispose();
                }
                if (pDatasetCDB != null)
                {
                    pDatasetCDB.Dispose();
                }
            }
        }


        /// <summary>
        /// Writes the five GXF strings of m_hIPJ under the keys InitializeForm reads, so the next
        /// run restores the same coordinate system.
        /// </summary>
        private void SaveIPJ()
        {
            string name = String.Empty;
            string datum = String.Empty;
            string method = String.Empty;
            string units = String.Empty;
            string localDatum = String.Empty;
            m_hIPJ.IGetGXF(ref name, ref datum, ref method, ref units, ref localDatum);
            CSYS.SetString(_n("DESIGNSURVEY"), "IPJ_NAME", name);
            CSYS.SetString(_n("DESIGNSURVEY"), "IPJ_DATUM", datum);
            CSYS.SetString(_n("DESIGNSURVEY"), "IPJ_METHOD", method);
            CSYS.SetString(_n("DESIGNSURVEY"), "IPJ_UNITS", units);
            CSYS.SetString(_n("DESIGNSURVEY"), "IPJ_LOCALDATUM", localDatum);
        }


        /// <summary>
        /// Returns the first sample point in x and y: the start vertex (vertex 1 when reverse,
        /// otherwise vertex 0), with each coordinate raised to at least initX and initY. At
        /// azimuths that are multiples of 90, X is rounded first with Math.Round's default
        /// half-to-even rule, so 100.5 becomes 100. The result is false only when this point lies
        /// exactly on the other vertex, and x and y are set either way. Vertices (100.4, 50) and
        /// (100.4, 9000), start (0, 200) and azimuth 0 give (100, 200).
        /// </summary>
        private bool FindFirstValidPoint(double initX, double initY, ref double x, ref double y, CVV hXVV, CVV hYVV, bool reverse)
        {
            double prevX = hXVV.rGetReal(reverse ? 1 : 0);
            double prevY = hYVV.rGetReal(reverse ? 1 : 0);
            double nextX = hXVV.rGetReal(reverse ? 0 : 1);
            double nextY = hYVV.rGetReal(reverse ? 0 : 1);
            // Round the X values for lines at multiples of 90 degrees
            if (0 == (m_azimuth % 90))
            {
                // m_azimuth % 90 is 0 for 0, 90, 180 or 270, but not for 45 or 90.5.
                prevX = Math.Round(prevX, 0);
                nextX = Math.Round(nextX, 0);
            }

            // Only use the values inside the polygon
            prevX = Math.Max(prevX, initX);
            prevY = Math.Max(prevY, initY);

            x = prevX;
            y = prevY;
            double diffX = nextX - prevX;
            double diffY = nextY - prevY;
            return (!Math.Sqrt(Math.Pow(diffX, 2) + Math.Pow(diffY, 2)).Equals(0));
        }


        /// <summary>
        /// Tests the point against the polygon's bounding box, edges included, not against its
        /// outline. A null polygon, or an extent that is missing or has no width or height, counts
        /// every point as inside. With an extent of 0 to 10000 on both axes, (10000, 5) is inside
        /// and (10000.1, 5) is not.
        /// </summary>
        private bool IsWithinExtents(CPLY pPLY, double x, double y)
        {
            bool inside = true;

            if (pPLY != null)
            {
                double minX = REAL_DUMMY;
                double minY = REAL_DUMMY;
                double maxX = REAL_DUMMY;
                double maxY = REAL_DUMMY;
                pPLY.Extent(ref minX,
                                  ref minY,
                                  ref maxX,
                                  ref maxY);
                if (minX != REAL_DUMMY && minY != REAL_DUMMY && maxX != REAL_DUMMY && maxY != REAL_DUMMY && minX < maxX && minY < maxY)
                {
                    inside = (x >= minX && x <= maxX && y >= minY && y <= maxY);
                }
            }

            return inside;
        }


        /// <summary>
        /// Moves x and y one sample spacing along the direction from the start vertex to the end
        /// vertex, chosen and rounded as in FindFirstValidPoint, and updates them even when it
        /// returns false. The step counts only while its distance from the start vertex stays
        /// strictly below the segment length and the point lies inside the polygon's bounding box.
        /// On the segment (0, 0) to (0, 3000) at spacing 1000, the points at 1000 and 2000 pass and
        /// 3000 fails, so the end vertex itself never becomes a sample.
        /// </summary>
        private bool FindNextValidPoint(CPLY pPLY, ref double x, ref double y, CVV hXVV, CVV hYVV, double sampleSpacing, bool reverse)
        {
            double prevX = hXVV.rGetReal(reverse ? 1 : 0);
            double prevY = hYVV.rGetReal(reverse ? 1 : 0);
            double nextX = hXVV.rGetReal(reverse ? 0 : 1);
            double nextY = hYVV.rGetReal(reverse ? 0 : 1);
            // Round the X values for lines at multiples of 90 degrees
            if (0 == (m_azimuth % 90))
            {
                prevX = Math.Round(prevX, 0);
                nextX = Math.Round(nextX, 0);
            }

            double diffX = nextX - prevX;
            double diffY = nextY - prevY;
            double distance = Math.Sqrt(Math.Pow(diffX, 2) + Math.Pow(diffY, 2));
            double incrementX = sampleSpacing * (diffX / distance);
            double incrementY = sampleSpacing * (diffY / distance);

            x += incrementX;
            y += incrementY;

            // Verify the new point is within the distance
            double distance2X = x - prevX;
            double distance2Y = y - prevY;
            double distance2 = Math.Sqrt(Math.Pow(distance2X, 2) + Math.Pow(distance2Y, 2));
            return (distance2 < distance && IsWithinExtents(pPLY, x, y));
        }


        /// <summary>
        /// The OK button carries DialogResult.OK, so setting DialogResult to None here keeps the
        /// form open when validation fails or an exception is thrown. The control values are
        /// written to the stored settings only after validation passes.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ce)
            {
                if (ce.Message.Length > 0)
                {
                    MessageBox.Show(ce.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }


        /// <summary>
        /// Re-applies panel visibility and the required state whenever the extents choice changes.
        /// </summary>
        private void defineExtentsRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            RefreshExtentsUI();
        }


        /// <summary>
        /// The projection name in the box is refreshed only when the wizard returns 0.
        /// </summary>
        private void coordinateSystemButton_Click(object sender, EventArgs e)
        {
            if (CGUI.iCoordSysWizard(m_hIPJ, 1, 4, _n("Survey"), m_inArcGIS ? datasetNameBox.CurrentValue() : datasetNameGDBBox.CurrentValue()) == 0)
            {
                using (Ixritra.Core.ICoordinateSystem coordinateSystem =
                    CreateCoordinateSystemFromCIPJ(CGXNETCore.GetGeoGXHandle(), m_hIPJ.Handle))
                {
                    coordinateSystemDisplayBox.SetValue(coordinateSystem.ProjectionName);
                }
            }
        }


        /// <summary>
        /// Shows the QA/QC dialog. On OK its values are saved and the lists rebuilt; on Cancel the
        /// lists are rebuilt from the stored values, and the random positions are drawn again in
        /// both cases.
        /// </summary>
        private void addQAQCSamplesButton_Click(object sender, EventArgs e)
        {
            GetQAQCSamplesParameters(true);
        }


        /// <summary>
        /// After a polygon file is chosen in database mode, its coordinate system replaces the
        /// contents of m_hIPJ when it is not geographic, and the lower-left corner of its bounding
        /// box fills the start-point boxes. Both Value and Text are set on each box. The finally
        /// block releases the PLY and its CIPJ.
        /// </summary>
        private void plyFileBox_Browsed(object sender, EventArgs e)
        {
            // No need to populate these fields if in ArcMap
            if (m_inArcGIS)
            {
                return;
            }

            string filePath = plyFileBox.CurrentValue();
            if (File.Exists(filePath))
            {
                CPLY pPLY = null;
                CIPJ pSurveyPLYIPJ = null;

                try
                {
                    pPLY = CPLY.Create();
                    if (pPLY == null)
                    {
                        return;
                    }
                    pPLY.LoadTable(filePath);

                    pSurveyPLYIPJ = CIPJ.Create();
                    pPLY.GetIPJ(pSurveyPLYIPJ);

                    // Use the coordinate system of the PLY if it is not geographic
                    if (pSurveyPLYIPJ.iIsGeographic() != 1)
                    {
                        pSurveyPLYIPJ.Copy(m_hIPJ);
                        using (Ixritra.Core.ICoordinateSystem coordinateSystem =
                            CreateCoordinateSystemFromCIPJ(CGXNETCore.GetGeoGXHandle(), m_hIPJ.Handle))
                        {
                            coordinateSystemDisplayBox.SetValue(coordinateSystem.ProjectionName);
                        }
                    }

                    double minX = REAL_DUMMY;
                    double minY = REAL_DUMMY;
                    double maxX = REAL_DUMMY;
                    double maxY = REAL_DUMMY;
                    pPLY.Extent(ref minX,
                                      ref minY,
                                      ref maxX,
                                      ref maxY);
                    if (minX != REAL_DUMMY && minY != REAL_DUMMY &&
                        maxX != REAL_DUMMY && maxY != REAL_DUMMY &&
                        minX < maxX && minY < maxY)
                    {
                        startXBox.Value = minX;
                        startXBox.Text = Convert.ToString(minX);
                        startYBox.Value = minY;
                        startYBox.Text = Convert.ToString(minY);
                    }
                }
                finally
                {
                    if (pPLY != null)
                    {
                        pPLY.Dispose();
                        pPLY = null;
                    }

                    if (pSurveyPLYIPJ != null)
                    {
                        pSurveyPLYIPJ.Dispose();
                        pSurveyPLYIPJ = null;
                    }
                }
            }
        }


        /// <summary>
        /// The QA/QC button is usable only while QA/QC samples are requested.
        /// </summary>
        private void addQcqaSamplesCheck_CheckedChanged(object sender, EventArgs e)
        {
            addQAQCSamplesButton.Enabled = addQaqcSamplesCheck.Checked;
        }


        /// <summary>
        /// Enables the start boxes and labels from the check alone; their panel's state comes from
        /// RefreshExtentsUI.
        /// </summary>
        private void setStartPoint_CheckedChanged(object sender, EventArgs e)
        {
            startXBox.Enabled = setStartPoint.Checked;
            startXLabel.Enabled = setStartPoint.Checked;
            startYBox.Enabled = setStartPoint.Checked;
            startYLabel.Enabled = setStartPoint.Checked;
        }


        /// <summary>
        /// Choice 0 means a polygon file: the file becomes required and the polygon panel is shown,
        /// while choice 1 shows the manual min/max panel. The start boxes are enabled only when
        /// both the polygon choice and the start-point check hold.
        /// </summary>
        private void RefreshExtentsUI()
        {
            bool usingPly = (defineExtentsRadioButtons.CurrentValue() == 0);

            plyFileBox.Required = usingPly;

            manualExtentsPanel.Enabled = !usingPly;
            manualExtentsPanel.Visible = !usingPly;

            plySettingsPanel.Enabled = usingPly;
            plySettingsPanel.Visible = usingPly;
            startXBox.Enabled = (setStartPoint.Checked && usingPly);
            startYBox.Enabled = (setStartPoint.Checked && usingPly);
        }


        /// <summary>
        /// Turns the CIPJ handle into a pointer through InternalUtils and wraps it in an
        /// ICoordinateSystem. Each caller disposes the wrapper in a using block after reading
        /// ProjectionName.
        /// </summary>
        private static Ixritra.Core.ICoordinateSystem CreateCoordinateSystemFromCIPJ(System.IntPtr geogxHandle, int ipjHandle)
        {
            IntPtr pGeoGXXUnmanaged = InternalUtils.pGetInternalGXXPointer(geogxHandle, ipjHandle);
            return Ixritra.Core.CoordinateSystem.Create(pGeoGXXUnmanaged, false);
        }


        /// <summary>
        /// Reads every stored QA/QC setting, passes the ones that are set to the AddQAQCSamples
        /// dialog, and falls back to built-in defaults when none is set at all. When launchDialog
        /// is false or the dialog returns OK, the dialog's values are taken, but only an OK writes
        /// them back. The member lists are then rebuilt from the resulting values, dropping
        /// INT_DUMMY entries and sorting, and the random lists are drawn again on every call.
        /// </summary>
        private void GetQAQCSamplesParameters(bool launchDialog)
        {
            AddQAQCSamples dialog = new AddQAQCSamples();
            string standardName1 = String.Empty;
            int firstStandard1 = INT_DUMMY;
            int secondStandard1 = INT_DUMMY;
            int thirdStandard1 = INT_DUMMY;
            int fourthStandard1 = INT_DUMMY;
            int fifthStandard1 = INT_DUMMY;
            string standardName2 = String.Empty;
            int firstStandard2 = INT_DUMMY;
            int secondStandard2 = INT_DUMMY;
            int thirdStandard2 = INT_DUMMY;
            int fourthStandard2 = INT_DUMMY;
            int fifthStandard2 = INT_DUMMY;
            int useRandomDuplicates = INT_DUMMY;
            int numberOfRandomDuplicates = INT_DUMMY;
            int firstDuplicate1 = INT_DUMMY;
            int firstDuplicate2 = INT_DUMMY;
            int secondDuplicate1 = INT_DUMMY;
            int secondDuplicate2 = INT_DUMMY;
            int thirdDuplicate1 = INT_DUMMY;
            int thirdDuplicate2 = INT_DUMMY;
            int fourthDuplicate1 = INT_DUMMY;
            int fourthDuplicate2 = INT_DUMMY;
            int fifthDuplicate1 = INT_DUMMY;
            int fifthDuplicate2 = INT_DUMMY;
            int useRandomBlanks = INT_DUMMY;
            int numberOfRandomBlanks = INT_DUMMY;
            int firstBlank = INT_DUMMY;
            int secondBlank = INT_DUMMY;
            int thirdBlank = INT_DUMMY;
            int fourthBlank = INT_DUMMY;
            int fifthBlank = INT_DUMMY;

            // Each value read here is compared with INT_DUMMY, or checked for an empty string,
            // below to decide whether it counts as set.
            CSYS.GtString(_n("DESIGNSURVEY"), _n("STANDARDNAME1"), ref standardName1);
            firstStandard1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIRSTSTANDARD1"));
            secondStandard1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("SECONDSTANDARD1"));
            thirdStandard1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("THIRDSTANDARD1"));
            fourthStandard1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FOURTHSTANDARD1"));
            fifthStandard1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIFTHSTANDARD1"));
            CSYS.GtString(_n("DESIGNSURVEY"), _n("STANDARDNAME2"), ref standardName2);
            firstStandard2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIRSTSTANDARD2"));
            secondStandard2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("SECONDSTANDARD2"));
            thirdStandard2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("THIRDSTANDARD2"));
            fourthStandard2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FOURTHSTANDARD2"));
            fifthStandard2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIFTHSTANDARD2"));
            useRandomDuplicates = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("USERANDOMDUPLICATES"));
            numberOfRandomDuplicates = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("NUMBEROFRANDOMDUPLICATES"));
            firstDuplicate1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIRSTDUPLICATE1"));
            firstDuplicate2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIRSTDUPLICATE2"));
            secondDuplicate1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("SECONDDUPLICATE1"));
            secondDuplicate2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("SECONDDUPLICATE2"));
            thirdDuplicate1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("THIRDDUPLICATE1"));
            thirdDuplicate2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("THIRDDUPLICATE2"));
            fourthDuplicate1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FOURTHDUPLICATE1"));
            fourthDuplicate2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FOURTHDUPLICATE2"));
            fifthDuplicate1 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIFTHDUPLICATE1"));
            fifthDuplicate2 = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIFTHDUPLICATE2"));
            useRandomBlanks = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("USERANDOMBLANKS"));
            numberOfRandomBlanks = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("NUMBEROFRANDOMBLANKS"));
            firstBlank = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIRSTBLANK"));
            secondBlank = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("SECONDBLANK"));
            thirdBlank = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("THIRDBLANK"));
            fourthBlank = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FOURTHBLANK"));
            fifthBlank = CSYS.iGetInt(_n("DESIGNSURVEY"), _n("FIFTHBLANK"));
            if (!String.IsNullOrEmpty(standardName1))
            {
                dialog.StandardName1 = standardName1;
            }
            // Only set values reach the dialog, so unset ones keep whatever the dialog's own
            // properties hold.
            if (firstStandard1 != INT_DUMMY)
            {
                dialog.FirstSelectedStandard1 = firstStandard1;
            }
            if (secondStandard1 != INT_DUMMY)
            {
                dialog.SecondSelectedStandard1 = secondStandard1;
            }
            if (thirdStandard1 != INT_DUMMY)
            {
                dialog.ThirdSelectedStandard1 = thirdStandard1;
            }
            if (fourthStandard1 != INT_DUMMY)
            {
                dialog.FourthSelectedStandard1 = fourthStandard1;
            }
            if (fifthStandard1 != INT_DUMMY)
            {
                dialog.FifthSelectedStandard1 = fifthStandard1;
            }
            if (!String.IsNullOrEmpty(standardName2))
            {
                dialog.StandardName2 = standardName2;
            }
            if (firstStandard2 != INT_DUMMY)
            {
                dialog.FirstSelectedStandard2 = firstStandard2;
            }
            if (secondStandard2 != INT_DUMMY)
            {
                dialog.SecondSelectedStandard2 = secondStandard2;
            }
            if (thirdStandard2 != INT_DUMMY)
            {
                dialog.ThirdSelectedStandard2 = thirdStandard2;
            }
            if (fourthStandard2 != INT_DUMMY)
            {
                dialog.FourthSelectedStandard2 = fourthStandard2;
            }
            if (fifthStandard2 != INT_DUMMY)
            {
                dialog.FifthSelectedStandard2 = fifthStandard2;
            }
            if (useRandomDuplicates != INT_DUMMY)
            {
                dialog.UseRandomDuplicates = (useRandomDuplicates == 1);
            }
            if (numberOfRandomDuplicates != INT_DUMMY)
            {
                dialog.NumberOfRandomDuplicates = numberOfRandomDuplicates;
            }
            if (firstDuplicate1 != INT_DUMMY)
            {
                dialog.FirstSelectedDuplicate1 = firstDuplicate1;
            }
            if (firstDuplicate2 != INT_DUMMY)
            {
                dialog.FirstSelectedDuplicate2 = firstDuplicate2;
            }
            if (secondDuplicate1 != INT_DUMMY)
            {
                dialog.SecondSelectedDuplicate1 = secondDuplicate1;
            }
            if (secondDuplicate2 != INT_DUMMY)
            {
                dialog.SecondSelectedDuplicate2 = secondDuplicate2;
            }
            if (thirdDuplicate1 != INT_DUMMY)
            {
                dialog.ThirdSelectedDuplicate1 = thirdDuplicate1;
            }
            if (thirdDuplicate2 != INT_DUMMY)
            {
                dialog.ThirdSelectedDuplicate2 = thirdDuplicate2;
            }
            if (fourthDuplicate1 != INT_DUMMY)
            {
                dialog.FourthSelectedDuplicate1 = fourthDuplicate1;
            }
            if (fourthDuplicate2 != INT_DUMMY)
            {
                dialog.FourthSelectedDuplicate2 = fourthDuplicate2;
            }
            if (fifthDuplicate1 != INT_DUMMY)
            {
                dialog.FifthSelectedDuplicate1 = fifthDuplicate1;
            }
            if (fifthDuplicate2 != INT_DUMMY)
            {
                dialog.FifthSelectedDuplicate2 = fifthDuplicate2;
            }
            if (useRandomBlanks != INT_DUMMY)
            {
                dialog.UseRandomBlanks = (useRandomBlanks == 1);
            }
            if (numberOfRandomBlanks != INT_DUMMY)
            {
                dialog.NumberOfRandomBlanks = numberOfRandomBlanks;
            }
            if (firstBlank != INT_DUMMY)
            {
                dialog.FirstSelectedBlank = firstBlank;
            }
            if (secondBlank != INT_DUMMY)
            {
                dialog.SecondSelectedBlank = secondBlank;
            }
            if (thirdBlank != INT_DUMMY)
            {
                dialog.ThirdSelectedBlank = thirdBlank;
            }
            if (fourthBlank != INT_DUMMY)
            {
                dialog.FourthSelectedBlank = fourthBlank;
            }
            if (fifthBlank != INT_DUMMY)
            {
                dialog.FifthSelectedBlank = fifthBlank;
            }

            // The defaults apply only when every key is unset, with a random flag of 0 counting as
            // unset. Under them, each 100-number block has duplicate pairs at 29-30, 59-60 and
            // 89-90 and standard 1 at 33, 66 and 99. Setting any single key turns the defaults off
            // entirely.
            if (String.IsNullOrEmpty(standardName1) &&
                firstStandard1 == INT_DUMMY &&
                secondStandard1 == INT_DUMMY &&
                thirdStandard1 == INT_DUMMY &&
                fourthStandard1 == INT_DUMMY &&
                fifthStandard1 == INT_DUMMY &&
                String.IsNullOrEmpty(standardName2) &&
                firstStandard2 == INT_DUMMY &&
                secondStandard2 == INT_DUMMY &&
                thirdStandard2 == INT_DUMMY &&
                fourthStandard2 == INT_DUMMY &&
                fifthStandard2 == INT_DUMMY &&
                (useRandomDuplicates == INT_DUMMY || useRandomDuplicates == 0) &&
                numberOfRandomDuplicates == INT_DUMMY &&
                firstDuplicate1 == INT_DUMMY &&
                firstDuplicate2 == INT_DUMMY &&
                secondDuplicate1 == INT_DUMMY &&
                secondDuplicate2 == INT_DUMMY &&
                thirdDuplicate1 == INT_DUMMY &&
                thirdDuplicate2 == INT_DUMMY &&
                fourthDuplicate1 == INT_DUMMY &&
                fourthDuplicate2 == INT_DUMMY &&
                fifthDuplicate1 == INT_DUMMY &&
                fifthDuplicate2 == INT_DUMMY &&
                (useRandomBlanks == INT_DUMMY || useRandomBlanks == 0) &&
                numberOfRandomBlanks == INT_DUMMY &&
                firstBlank == INT_DUMMY &&
                secondBlank == INT_DUMMY &&
                thirdBlank == INT_DUMMY &&
                fourthBlank == INT_DUMMY &&
                fifthBlank == INT_DUMMY)
            {
                // Defaults used when the startup ini file has no entries
                dialog.StandardName1 = standardName1 = _n("Std");
                dialog.FirstSelectedStandard1 = firstStandard1 = 33;
                dialog.SecondSelectedStandard1 = secondStandard1 = 66;
                dialog.ThirdSelectedStandard1 = thirdStandard1 = 99;
                dialog.FirstSelectedDuplicate1 = firstDuplicate1 = 29;
                dialog.FirstSelectedDuplicate2 = firstDuplicate2 = 30;
                dialog.SecondSelectedDuplicate1 = secondDuplicate1 = 59;
                dialog.SecondSelectedDuplicate2 = secondDuplicate2 = 60;
                dialog.ThirdSelectedDuplicate1 = thirdDuplicate1 = 89;
                dialog.ThirdSelectedDuplicate2 = thirdDuplicate2 = 90;
            }

            // Without launchDialog the result stays Cancel, so the dialog's values are taken but
            // nothing is written back.
            DialogResult result = DialogResult.Cancel;
            if (launchDialog)
            {
                result = dialog.ShowDialog();
            }
            if (!launchDialog || result == DialogResult.OK)
            {
                standardName1 = dialog.StandardName1;
                firstStandard1 = dialog.FirstSelectedStandard1;
                secondStandard1 = dialog.SecondSelectedStandard1;
                thirdStandard1 = dialog.ThirdSelectedStandard1;
                fourthStandard1 = dialog.FourthSelectedStandard1;
                fifthStandard1 = dialog.FifthSelectedStandard1;
                standardName2 = dialog.StandardName2;
                firstStandard2 = dialog.FirstSelectedStandard2;
                secondStandard2 = dialog.SecondSelectedStandard2;
                thirdStandard2 = dialog.ThirdSelectedStandard2;
                fourthStandard2 = dialog.FourthSelectedStandard2;
                fifthStandard2 = dialog.FifthSelectedStandard2;
                useRandomDuplicates = dialog.UseRandomDuplicates ? 1 : 0;
                numberOfRandomDuplicates = dialog.NumberOfRandomDuplicates;
                firstDuplicate1 = dialog.FirstSelectedDuplicate1;
                firstDuplicate2 = dialog.FirstSelectedDuplicate2;
                secondDuplicate1 = dialog.SecondSelectedDuplicate1;
                secondDuplicate2 = dialog.SecondSelectedDuplicate2;
                thirdDuplicate1 = dialog.ThirdSelectedDuplicate1;
                thirdDuplicate2 = dialog.ThirdSelectedDuplicate2;
                fourthDuplicate1 = dialog.FourthSelectedDuplicate1;
                fourthDuplicate2 = dialog.FourthSelectedDuplicate2;
                fifthDuplicate1 = dialog.FifthSelectedDuplicate1;
                fifthDuplicate2 = dialog.FifthSelectedDuplicate2;
                useRandomBlanks = dialog.UseRandomBlanks ? 1 : 0;
                numberOfRandomBlanks = dialog.NumberOfRandomBlanks;
                firstBlank = dialog.FirstSelectedBlank;
                secondBlank = dialog.SecondSelectedBlank;
                thirdBlank = dialog.ThirdSelectedBlank;
                fourthBlank = dialog.FourthSelectedBlank;
                fifthBlank = dialog.FifthSelectedBlank;
            }
            // Only an OK writes the values back, with both random flags stored as 1 or 0.
            if (result == DialogResult.OK)
            {
                CSYS.SetString(_n("DESIGNSURVEY"), _n("STANDARDNAME1"), standardName1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIRSTSTANDARD1"), firstStandard1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("SECONDSTANDARD1"), secondStandard1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("THIRDSTANDARD1"), thirdStandard1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FOURTHSTANDARD1"), fourthStandard1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIFTHSTANDARD1"), fifthStandard1);
                CSYS.SetString(_n("DESIGNSURVEY"), _n("STANDARDNAME2"), standardName2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIRSTSTANDARD2"), firstStandard2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("SECONDSTANDARD2"), secondStandard2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("THIRDSTANDARD2"), thirdStandard2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FOURTHSTANDARD2"), fourthStandard2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIFTHSTANDARD2"), fifthStandard2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("USERANDOMDUPLICATES"), useRandomDuplicates);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("NUMBEROFRANDOMDUPLICATES"), numberOfRandomDuplicates);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIRSTDUPLICATE1"), firstDuplicate1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIRSTDUPLICATE2"), firstDuplicate2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("SECONDDUPLICATE1"), secondDuplicate1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("SECONDDUPLICATE2"), secondDuplicate2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("THIRDDUPLICATE1"), thirdDuplicate1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("THIRDDUPLICATE2"), thirdDuplicate2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FOURTHDUPLICATE1"), fourthDuplicate1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FOURTHDUPLICATE2"), fourthDuplicate2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIFTHDUPLICATE1"), fifthDuplicate1);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIFTHDUPLICATE2"), fifthDuplicate2);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("USERANDOMBLANKS"), useRandomBlanks);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("NUMBEROFRANDOMBLANKS"), numberOfRandomBlanks);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIRSTBLANK"), firstBlank);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("SECONDBLANK"), secondBlank);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("THIRDBLANK"), thirdBlank);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FOURTHBLANK"), fourthBlank);
                CSYS.SetInt(_n("DESIGNSURVEY"), _n("FIFTHBLANK"), fifthBlank);
            }

            m_standardName1 = standardName1;
            // The lists are rebuilt from scratch and sorted, so Execute can walk each one in
            // ascending order per block. INT_DUMMY entries are left out, so a list may end up
            // empty.
            m_selectedStandards1.Clear();
            if (firstStandard1 != INT_DUMMY)
            {
                m_selectedStandards1.Add(firstStandard1);
            }
            if (secondStandard1 != INT_DUMMY)
            {
                m_selectedStandards1.Add(secondStandard1);
            }
            if (thirdStandard1 != INT_DUMMY)
            {
                m_selectedStandards1.Add(thirdStandard1);
            }
            if (fourthStandard1 != INT_DUMMY)
            {
                m_selectedStandards1.Add(fourthStandard1);
            }
            if (fifthStandard1 != INT_DUMMY)
            {
                m_selectedStandards1.Add(fifthStandard1);
            }
            m_selectedStandards1.Sort();

            m_standardName2 = standardName2;
            m_selectedStandards2.Clear();
            if (firstStandard2 != INT_DUMMY)
            {
                m_selectedStandards2.Add(firstStandard2);
            }
            if (secondStandard2 != INT_DUMMY)
            {
                m_selectedStandards2.Add(secondStandard2);
            }
            if (thirdStandard2 != INT_DUMMY)
            {
                m_selectedStandards2.Add(thirdStandard2);
            }
            if (fourthStandard2 != INT_DUMMY)
            {
                m_selectedStandards2.Add(fourthStandard2);
            }
            if (fifthStandard2 != INT_DUMMY)
            {
                m_selectedStandards2.Add(fifthStandard2);
            }
            m_selectedStandards2.Sort();

            m_useRandomDuplicates = (useRandomDuplicates == 1);
            // A missing count becomes 0, so no random pairs are drawn.
            m_numberOfRandomDuplicates = ((numberOfRandomDuplicates != INT_DUMMY) ? numberOfRandomDuplicates : 0);
            m_randomDuplicates.Clear();
            GenerateRandomDuplicates();
            m_selectedDuplicates.Clear();
            // A pair is kept only when both of its numbers are set.
            if (firstDuplicate1 != INT_DUMMY && firstDuplicate2 != INT_DUMMY)
            {
                m_selectedDuplicates.Add(new Tuple<int, int>(firstDuplicate1, firstDuplicate2));
            }
            if (secondDuplicate1 != INT_DUMMY && secondDuplicate2 != INT_DUMMY)
            {
                m_selectedDuplicates.Add(new Tuple<int, int>(secondDuplicate1, secondDuplicate2));
            }
            if (thirdDuplicate1 != INT_DUMMY && thirdDuplicate2 != INT_DUMMY)
            {
                m_selectedDuplicates.Add(new Tuple<int, int>(thirdDuplicate1, thirdDuplicate2));
            }
            if (fourthDuplicate1 != INT_DUMMY && fourthDuplicate2 != INT_DUMMY)
            {
                m_selectedDuplicates.Add(new Tuple<int, int>(fourthDuplicate1, fourthDuplicate2));
            }
            if (fifthDuplicate1 != INT_DUMMY && fifthDuplicate2 != INT_DUMMY)
            {
                m_selectedDuplicates.Add(new Tuple<int, int>(fifthDuplicate1, fifthDuplicate2));
            }
            // Tuple comparison orders the pairs by Item1 and then by Item2.
            m_selectedDuplicates.Sort();

            m_useRandomBlanks = (useRandomBlanks == 1);
            m_numberOfRandomBlanks = ((numberOfRandomBlanks != INT_DUMMY) ? numberOfRandomBlanks : 0);
            m_randomBlanks.Clear();
            GenerateRandomBlanks();
            m_selectedBlanks.Clear();
            if (firstBlank != INT_DUMMY)
            {
                m_selectedBlanks.Add(firstBlank);
            }
            if (secondBlank != INT_DUMMY)
            {
                m_selectedBlanks.Add(secondBlank);
            }
            if (thirdBlank != INT_DUMMY)
            {
                m_selectedBlanks.Add(thirdBlank);
            }
            if (fourthBlank != INT_DUMMY)
            {
                m_selectedBlanks.Add(fourthBlank);
            }
            if (fifthBlank != INT_DUMMY)
            {
                m_selectedBlanks.Add(fifthBlank);
            }
            m_selectedBlanks.Sort();
        }


        /// <summary>
        /// Draws m_numberOfRandomDuplicates pairs (v, v + 1), where v is CMATH.rRand() scaled by
        /// 100 and rounded to the nearest integer. A draw of 0, or one equal to or next to an Item1
        /// already taken, is rejected and retried by stepping i back: with 40 taken, 39, 40 and 41
        /// are refused and 42 is accepted. CMATH.SRand is called on every call before drawing.
        /// </summary>
        private void GenerateRandomDuplicates()
        {
            m_randomDuplicates.Clear();

            CMATH.SRand();

            for (int i = 0; i < m_numberOfRandomDuplicates; i++)
            {
                int value = Convert.ToInt32(CMATH.rRand() * 100);

                // We don't want duplicates back to back or at 0, so regenerate
                bool similarValue = false;
                if (value == 0)
                {
                    similarValue = true;
                }
                else
                {
                    foreach (Tuple<int, int> tuple in m_randomDuplicates)
                    {
                        if (value == tuple.Item1 || value == (tuple.Item1 - 1) || value == (tuple.Item1 + 1))
                        {
                            similarValue = true;
                            break;
                        }
                    }
                }

                if (similarValue)
                {
                    i--;
                }
                else
                {
                    m_randomDuplicates.Add(new Tuple<int, int>(value, (value + 1)));
                }
            }

            m_randomDuplicates.Sort();
        }


        /// <summary>
        /// Draws m_numberOfRandomBlanks positions the same way, refusing 0 and any value already in
        /// the list, then sorts them.
        /// </summary>
        private void GenerateRandomBlanks()
        {
            m_randomBlanks.Clear();

            CMATH.SRand();

            for (int i = 0; i < m_numberOfRandomBlanks; i++)
            {
                int value = Convert.ToInt32(CMATH.rRand() * 100);

                // Blank should not exist at zero or twice at the same place
                if (value == 0 || m_randomBlanks.Contains(value))
                {
                    i--;
                }
                else
                {
                    m_randomBlanks.Add(value);
                }
            }

            m_randomBlanks.Sort();
        }


        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignSurvey));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter5 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter6 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter7 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter8 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter7 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter8 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter9 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter10 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter11 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            this.defineExtentsRadioButtons = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.numberOfLinesBox = new Ixritra.GX.Controls.EditIntControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.numberOfLinesLabel = new Ixritra.GX.Controls.LabelControl();
            this.linesGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.alternateLineDirectionCheck = new Ixritra.GX.Controls.CheckBoxControl();
            this.initialLineNumberBox = new Ixritra.GX.Controls.EditIntControl();
            this.lineIncrementNumberBox = new Ixritra.GX.Controls.EditIntControl();
            this.initialNorthingLabel = new Ixritra.GX.Controls.LabelControl();
            this.initialNorthingBox = new Ixritra.GX.Controls.EditRealControl();
            this.initialEastingLabel = new Ixritra.GX.Controls.LabelControl();
            this.initialEastingBox = new Ixritra.GX.Controls.EditRealControl();
            this.lineIncrementLabel = new Ixritra.GX.Controls.LabelControl();
            this.initialLineNumberLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineSpacingLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineSpacingBox = new Ixritra.GX.Controls.EditRealControl();
            this.lineAzimuthLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineAzimuthBox = new Ixritra.GX.Controls.EditRealControl();
            this.samplesGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.addQAQCSamplesButton = new Ixritra.GX.Controls.ButtonControl();
            this.addQaqcSamplesCheck = new Ixritra.GX.Controls.CheckBoxControl();
            this.initialSampleNumber = new Ixritra.GX.Controls.LabelControl();
            this.initialSampleNumberBox = new Ixritra.GX.Controls.EditStringControl();
            this.sampleSpacingLabel = new Ixritra.GX.Controls.LabelControl();
            this.sampleSpacingBox = new Ixritra.GX.Controls.EditRealControl();
            this.defineExtentsLabel = new Ixritra.GX.Controls.LabelControl();
            this.coordinateSystemDisplayBox = new Ixritra.GX.Controls.EditStringControl();
            this.coordinateSystemLabel = new Ixritra.GX.Controls.LabelControl();
            this.coordinateSystemButton = new Ixritra.GX.Controls.ButtonControl();
            this.datasetNameLabel = new Ixritra.GX.Controls.LabelControl();
            this.datasetNameBox = new Ixritra.GX.Controls.EditStringControl();
            this.manualExtentsPanel = new System.Windows.Forms.Panel();
            this.maxYLabel = new Ixritra.GX.Controls.LabelControl();
            this.maxYBox = new Ixritra.GX.Controls.EditRealControl();
            this.minYLabel = new Ixritra.GX.Controls.LabelControl();
            this.minYBox = new Ixritra.GX.Controls.EditRealControl();
            this.maxXLabel = new Ixritra.GX.Controls.LabelControl();
            this.maxXBox = new Ixritra.GX.Controls.EditRealControl();
            this.minXLabel = new Ixritra.GX.Controls.LabelControl();
            this.minXBox = new Ixritra.GX.Controls.EditRealControl();
            this.surveyNameComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.surveyNameLabel = new Ixritra.GX.Controls.LabelControl();
            this.datasetNameGDBBox = new Ixritra.GX.Controls.FileEditControl();
            this.plyFileBox = new Ixritra.GX.Controls.FileEditControl();
            this.setStartPoint = new Ixritra.GX.Controls.CheckBoxControl();
            this.startYLabel = new Ixritra.GX.Controls.LabelControl();
            this.startYBox = new Ixritra.GX.Controls.EditRealControl();
            this.startXLabel = new Ixritra.GX.Controls.LabelControl();
            this.startXBox = new Ixritra.GX.Controls.EditRealControl();
            this.plySettingsPanel = new System.Windows.Forms.Panel();
            this.m_panelButtons.SuspendLayout();
            this.linesGroupBox.SuspendLayout();
            this.samplesGroupBox.SuspendLayout();
            this.manualExtentsPanel.SuspendLayout();
            this.plySettingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // defineExtentsRadioButtons
            // 
            resources.ApplyResources(this.defineExtentsRadioButtons, "defineExtentsRadioButtons");
            this.defineExtentsRadioButtons.EqualColumnWidths = false;
            this.defineExtentsRadioButtons.ErrorProviderBuddy = null;
            this.defineExtentsRadioButtons.Name = "defineExtentsRadioButtons";
            this.defineExtentsRadioButtons.ReadOnly = false;
            this.defineExtentsRadioButtons.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.defineExtentsRadioButtons.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.defineExtentsRadioButtons.CheckedChanged += new System.EventHandler(this.defineExtentsRadioButtons_CheckedChanged);
            // 
            // numberOfLinesBox
            // 
            resources.ApplyResources(this.numberOfLinesBox, "numberOfLinesBox");
            this.numberOfLinesBox.DefaultValue = ((int)(-2147483647));
            this.numberOfLinesBox.ErrorProviderBuddy = null;
            this.numberOfLinesBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.numberOfLinesBox.MaximumLength = 32767;
            this.numberOfLinesBox.MaximumValue = ((int)(-2147483647));
            this.numberOfLinesBox.MinimumValue = 1;
            this.numberOfLinesBox.Name = "numberOfLinesBox";
            this.numberOfLinesBox.Required = false;
            this.numberOfLinesBox.Value = ((int)(-2147483647));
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DESIGNSURVEY";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.defineExtentsRadioButtons;
            intParameter1.DefaultValue = ((int)(0));
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "USEPLYEXTENTS";
            intParameter2.BuddyControl = this.numberOfLinesBox;
            intParameter2.DefaultValue = ((int)(-2147483647));
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "NUMBEROFLINES";
            intParameter3.BuddyControl = this.alternateLineDirectionCheck;
            intParameter3.DefaultValue = ((int)(0));
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "ALTERNATELINEDIRECTION";
            intParameter4.BuddyControl = null;
            intParameter4.DefaultValue = ((int)(0));
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "CREATESAMPLESALONGLINE";
            intParameter5.BuddyControl = this.initialLineNumberBox;
            intParameter5.DefaultValue = ((int)(0));
            intParameter5.HelpDescription = "(none)";
            intParameter5.Name = "INITIALLINENUMBER";
            intParameter6.BuddyControl = this.lineIncrementNumberBox;
            intParameter6.DefaultValue = ((int)(1));
            intParameter6.HelpDescription = "(none)";
            intParameter6.Name = "LINENUMBERINCREMENT";
            intParameter7.BuddyControl = this.addQaqcSamplesCheck;
            intParameter7.DefaultValue = ((int)(1));
            intParameter7.HelpDescription = "(none)";
            intParameter7.Name = "ADDQAQCSAMPLES";
            intParameter8.BuddyControl = this.setStartPoint;
            intParameter8.DefaultValue = ((int)(0));
            intParameter8.HelpDescription = "(none)";
            intParameter8.Name = "USESTARTPOINT";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3,
        intParameter4,
        intParameter5,
        intParameter6,
        intParameter7,
        intParameter8};
            realParameter1.BuddyControl = this.lineAzimuthBox;
            realParameter1.DefaultValue = 0D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "LINEAZIMUTH";
            realParameter2.BuddyControl = this.lineSpacingBox;
            realParameter2.DefaultValue = 1000D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "LINESPACING";
            realParameter3.BuddyControl = this.initialEastingBox;
            realParameter3.DefaultValue = 0D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "INITIALEASTING";
            realParameter4.BuddyControl = this.initialNorthingBox;
            realParameter4.DefaultValue = 0D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "INITIALNORTHING";
            realParameter5.BuddyControl = this.sampleSpacingBox;
            realParameter5.DefaultValue = 1000D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "SAMPLESPACING";
            realParameter6.BuddyControl = this.minXBox;
            realParameter6.DefaultValue = 0D;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "MANUALMINX";
            realParameter7.BuddyControl = this.maxXBox;
            realParameter7.DefaultValue = 10000D;
            realParameter7.HelpDescription = "(none)";
            realParameter7.Name = "MANUALMAXX";
            realParameter8.BuddyControl = this.minYBox;
            realParameter8.DefaultValue = 0D;
            realParameter8.HelpDescription = "(none)";
            realParameter8.Name = "MANUALMINY";
            realParameter9.BuddyControl = this.maxYBox;
            realParameter9.DefaultValue = 10000D;
            realParameter9.HelpDescription = "(none)";
            realParameter9.Name = "MANUALMAXY";
            realParameter10.BuddyControl = this.startXBox;
            realParameter10.DefaultValue = -1E+32D;
            realParameter10.HelpDescription = "(none)";
            realParameter10.Name = "STARTPOINTX";
            realParameter11.BuddyControl = this.startYBox;
            realParameter11.DefaultValue = -1E+32D;
            realParameter11.HelpDescription = "(none)";
            realParameter11.Name = "STARTPOINTY";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6,
        realParameter7,
        realParameter8,
        realParameter9,
        realParameter10,
        realParameter11};
            stringParameter1.BuddyControl = this.datasetNameBox;
            stringParameter1.DefaultValue = "Locations";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "DATASETNAME";
            stringParameter2.BuddyControl = this.plyFileBox;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "PLYFILE";
            stringParameter3.BuddyControl = this.initialSampleNumberBox;
            stringParameter3.DefaultValue = "ABC00001";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "INITIALSAMPLE";
            stringParameter4.BuddyControl = this.datasetNameGDBBox;
            stringParameter4.DefaultValue = "Locations.gdb";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "DATASETNAMEGDB";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};
            // 
            // numberOfLinesLabel
            // 
            this.numberOfLinesLabel.BuddyControl = this.numberOfLinesBox;
            resources.ApplyResources(this.numberOfLinesLabel, "numberOfLinesLabel");
            this.numberOfLinesLabel.Name = "numberOfLinesLabel";
            // 
            // linesGroupBox
            // 
            resources.ApplyResources(this.linesGroupBox, "linesGroupBox");
            this.linesGroupBox.Controls.Add(this.alternateLineDirectionCheck);
            this.linesGroupBox.Controls.Add(this.lineIncrementNumberBox);
            this.linesGroupBox.Controls.Add(this.initialLineNumberBox);
            this.linesGroupBox.Controls.Add(this.initialNorthingLabel);
            this.linesGroupBox.Controls.Add(this.initialNorthingBox);
            this.linesGroupBox.Controls.Add(this.initialEastingLabel);
            this.linesGroupBox.Controls.Add(this.initialEastingBox);
            this.linesGroupBox.Controls.Add(this.lineIncrementLabel);
            this.linesGroupBox.Controls.Add(this.initialLineNumberLabel);
            this.linesGroupBox.Controls.Add(this.lineSpacingLabel);
            this.linesGroupBox.Controls.Add(this.lineSpacingBox);
            this.linesGroupBox.Controls.Add(this.lineAzimuthLabel);
            this.linesGroupBox.Controls.Add(this.lineAzimuthBox);
            this.linesGroupBox.Controls.Add(this.numberOfLinesLabel);
            this.linesGroupBox.Controls.Add(this.numberOfLinesBox);
            this.linesGroupBox.Name = "linesGroupBox";
            this.linesGroupBox.TabStop = false;
            // 
            // alternateLineDirectionCheck
            // 
            resources.ApplyResources(this.alternateLineDirectionCheck, "alternateLineDirectionCheck");
            this.alternateLineDirectionCheck.ErrorProviderBuddy = null;
            this.alternateLineDirectionCheck.Name = "alternateLineDirectionCheck";
            this.alternateLineDirectionCheck.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.alternateLineDirectionCheck.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // initialLineNumberBox
            // 
            resources.ApplyResources(this.initialLineNumberBox, "initialLineNumberBox");
            this.initialLineNumberBox.DefaultValue = ((int)(-2147483647));
            this.initialLineNumberBox.ErrorProviderBuddy = null;
            this.initialLineNumberBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.initialLineNumberBox.MaximumLength = 32767;
            this.initialLineNumberBox.MaximumValue = ((int)(-2147483647));
            this.initialLineNumberBox.MinimumValue = ((int)(-2147483647));
            this.initialLineNumberBox.Name = "initialLineNumberBox";
            this.initialLineNumberBox.Value = ((int)(-2147483647));
            // 
            // lineIncrementNumberBox
            // 
            resources.ApplyResources(this.lineIncrementNumberBox, "lineIncrementNumberBox");
            this.lineIncrementNumberBox.DefaultValue = ((int)(-2147483647));
            this.lineIncrementNumberBox.ErrorProviderBuddy = null;
            this.lineIncrementNumberBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.lineIncrementNumberBox.MaximumLength = 32767;
            this.lineIncrementNumberBox.MaximumValue = ((int)(32768));
            this.lineIncrementNumberBox.MinimumValue = ((int)(1));
            this.lineIncrementNumberBox.Name = "lineIncrementNumberBox";
            this.lineIncrementNumberBox.Value = ((int)(-2147483647));
            // 
            // initialNorthingLabel
            // 
            this.initialNorthingLabel.BuddyControl = this.initialNorthingBox;
            resources.ApplyResources(this.initialNorthingLabel, "initialNorthingLabel");
            this.initialNorthingLabel.Name = "initialNorthingLabel";
            // 
            // initialNorthingBox
            // 
            resources.ApplyResources(this.initialNorthingBox, "initialNorthingBox");
            this.initialNorthingBox.ErrorProviderBuddy = null;
            this.initialNorthingBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.initialNorthingBox.MaximumLength = 32767;
            this.initialNorthingBox.MinimumValue = 0D;
            this.initialNorthingBox.Name = "initialNorthingBox";
            this.initialNorthingBox.Value = -1E+32D;
            // 
            // initialEastingLabel
            // 
            this.initialEastingLabel.BuddyControl = this.initialEastingBox;
            resources.ApplyResources(this.initialEastingLabel, "initialEastingLabel");
            this.initialEastingLabel.Name = "initialEastingLabel";
            // 
            // initialEastingBox
            // 
            resources.ApplyResources(this.initialEastingBox, "initialEastingBox");
            this.initialEastingBox.ErrorProviderBuddy = null;
            this.initialEastingBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.initialEastingBox.MaximumLength = 32767;
            this.initialEastingBox.MinimumValue = 0D;
            this.initialEastingBox.Name = "initialEastingBox";
            this.initialEastingBox.Value = -1E+32D;
            // 
            // lineIncrementLabel
            // 
            this.lineIncrementLabel.BuddyControl = this.lineIncrementNumberBox;
            resources.ApplyResources(this.lineIncrementLabel, "lineIncrementLabel");
            this.lineIncrementLabel.Name = "lineIncrementLabel";
            // 
            // initialLineNumberLabel
            // 
            this.initialLineNumberLabel.BuddyControl = this.initialLineNumberBox;
            resources.ApplyResources(this.initialLineNumberLabel, "initialLineNumberLabel");
            this.initialLineNumberLabel.Name = "initialLineNumberLabel";
            // 
            // lineSpacingLabel
            // 
            this.lineSpacingLabel.BuddyControl = this.lineSpacingBox;
            resources.ApplyResources(this.lineSpacingLabel, "lineSpacingLabel");
            this.lineSpacingLabel.Name = "lineSpacingLabel";
            // 
            // lineSpacingBox
            // 
            resources.ApplyResources(this.lineSpacingBox, "lineSpacingBox");
            this.lineSpacingBox.ErrorProviderBuddy = null;
            this.lineSpacingBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.lineSpacingBox.MaximumLength = 32767;
            this.lineSpacingBox.MinimumValue = 0D;
            this.lineSpacingBox.MinimumValueInclusive = false;
            this.lineSpacingBox.Name = "lineSpacingBox";
            this.lineSpacingBox.Value = -1E+32D;
            // 
            // lineAzimuthLabel
            // 
            this.lineAzimuthLabel.BuddyControl = this.lineAzimuthBox;
            resources.ApplyResources(this.lineAzimuthLabel, "lineAzimuthLabel");
            this.lineAzimuthLabel.Name = "lineAzimuthLabel";
            // 
            // lineAzimuthBox
            // 
            resources.ApplyResources(this.lineAzimuthBox, "lineAzimuthBox");
            this.lineAzimuthBox.ErrorProviderBuddy = null;
            this.lineAzimuthBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.lineAzimuthBox.MaximumLength = 32767;
            this.lineAzimuthBox.MinimumValue = 0D;
            this.lineAzimuthBox.Name = "lineAzimuthBox";
            this.lineAzimuthBox.Value = -1E+32D;
            // 
            // samplesGroupBox
            // 
            resources.ApplyResources(this.samplesGroupBox, "samplesGroupBox");
            this.samplesGroupBox.Controls.Add(this.addQaqcSamplesCheck);
            this.samplesGroupBox.Controls.Add(this.addQAQCSamplesButton);
            this.samplesGroupBox.Controls.Add(this.initialSampleNumber);
            this.samplesGroupBox.Controls.Add(this.initialSampleNumberBox);
            this.samplesGroupBox.Controls.Add(this.sampleSpacingBox);
            this.samplesGroupBox.Controls.Add(this.sampleSpacingLabel);
            this.samplesGroupBox.Name = "samplesGroupBox";
            this.samplesGroupBox.TabStop = false;
            // 
            // addQAQCSamplesButton
            // 
            this.addQAQCSamplesButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.addQAQCSamplesButton, "addQAQCSamplesButton");
            this.addQAQCSamplesButton.Name = "addQAQCSamplesButton";
            this.addQAQCSamplesButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.addQAQCSamplesButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.addQAQCSamplesButton.UseVisualStyleBackColor = true;
            this.addQAQCSamplesButton.Click += new System.EventHandler(this.addQAQCSamplesButton_Click);
            // 
            // addQaqcSamplesCheck
            // 
            resources.ApplyResources(this.addQaqcSamplesCheck, "addQaqcSamplesCheck");
            this.addQaqcSamplesCheck.ErrorProviderBuddy = null;
            this.addQaqcSamplesCheck.Name = "addQaqcSamplesCheck";
            this.addQaqcSamplesCheck.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.addQaqcSamplesCheck.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.addQaqcSamplesCheck.CheckedChanged += new System.EventHandler(this.addQcqaSamplesCheck_CheckedChanged);
            // 
            // initialSampleNumber
            // 
            this.initialSampleNumber.BuddyControl = this.initialSampleNumberBox;
            resources.ApplyResources(this.initialSampleNumber, "initialSampleNumber");
            this.initialSampleNumber.Name = "initialSampleNumber";
            // 
            // initialSampleNumberBox
            // 
            resources.ApplyResources(this.initialSampleNumberBox, "initialSampleNumberBox");
            this.initialSampleNumberBox.DefaultValue = "";
            this.initialSampleNumberBox.ErrorProviderBuddy = null;
            this.initialSampleNumberBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.initialSampleNumberBox.Name = "initialSampleNumberBox";
            this.initialSampleNumberBox.UsePasswordChars = false;
            // 
            // sampleSpacingLabel
            // 
            this.sampleSpacingLabel.BuddyControl = this.sampleSpacingBox;
            resources.ApplyResources(this.sampleSpacingLabel, "sampleSpacingLabel");
            this.sampleSpacingLabel.Name = "sampleSpacingLabel";
            // 
            // sampleSpacingBox
            // 
            resources.ApplyResources(this.sampleSpacingBox, "sampleSpacingBox");
            this.sampleSpacingBox.ErrorProviderBuddy = null;
            this.sampleSpacingBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.sampleSpacingBox.MaximumLength = 32767;
            this.sampleSpacingBox.MinimumValue = 0D;
            this.sampleSpacingBox.MinimumValueInclusive = false;
            this.sampleSpacingBox.Name = "sampleSpacingBox";
            this.sampleSpacingBox.Value = -1E+32D;
            // 
            // defineExtentsLabel
            // 
            this.defineExtentsLabel.BuddyControl = this.defineExtentsRadioButtons;
            resources.ApplyResources(this.defineExtentsLabel, "defineExtentsLabel");
            this.defineExtentsLabel.Name = "defineExtentsLabel";
            // 
            // coordinateSystemDisplayBox
            // 
            resources.ApplyResources(this.coordinateSystemDisplayBox, "coordinateSystemDisplayBox");
            this.coordinateSystemDisplayBox.DefaultValue = "";
            this.coordinateSystemDisplayBox.ErrorProviderBuddy = null;
            this.coordinateSystemDisplayBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.coordinateSystemDisplayBox.Name = "coordinateSystemDisplayBox";
            this.coordinateSystemDisplayBox.ReadOnly = true;
            this.coordinateSystemDisplayBox.Required = false;
            this.coordinateSystemDisplayBox.TabStop = false;
            this.coordinateSystemDisplayBox.UsePasswordChars = false;
            // 
            // coordinateSystemLabel
            // 
            this.coordinateSystemLabel.BuddyControl = this.coordinateSystemDisplayBox;
            resources.ApplyResources(this.coordinateSystemLabel, "coordinateSystemLabel");
            this.coordinateSystemLabel.Name = "coordinateSystemLabel";
            // 
            // coordinateSystemButton
            // 
            resources.ApplyResources(this.coordinateSystemButton, "coordinateSystemButton");
            this.coordinateSystemButton.BackColor = System.Drawing.SystemColors.Control;
            this.coordinateSystemButton.Name = "coordinateSystemButton";
            this.coordinateSystemButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.coordinateSystemButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.coordinateSystemButton.UseVisualStyleBackColor = true;
            this.coordinateSystemButton.Click += new System.EventHandler(this.coordinateSystemButton_Click);
            // 
            // datasetNameLabel
            // 
            this.datasetNameLabel.BuddyControl = this.datasetNameBox;
            resources.ApplyResources(this.datasetNameLabel, "datasetNameLabel");
            this.datasetNameLabel.Name = "datasetNameLabel";
            // 
            // datasetNameBox
            // 
            resources.ApplyResources(this.datasetNameBox, "datasetNameBox");
            this.datasetNameBox.DefaultValue = "";
            this.datasetNameBox.ErrorProviderBuddy = null;
            this.datasetNameBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.datasetNameBox.Name = "datasetNameBox";
            this.datasetNameBox.UsePasswordChars = false;
            // 
            // manualExtentsPanel
            // 
            this.manualExtentsPanel.Controls.Add(this.maxYLabel);
            this.manualExtentsPanel.Controls.Add(this.maxYBox);
            this.manualExtentsPanel.Controls.Add(this.minYLabel);
            this.manualExtentsPanel.Controls.Add(this.minYBox);
            this.manualExtentsPanel.Controls.Add(this.maxXLabel);
            this.manualExtentsPanel.Controls.Add(this.maxXBox);
            this.manualExtentsPanel.Controls.Add(this.minXLabel);
            this.manualExtentsPanel.Controls.Add(this.minXBox);
            resources.ApplyResources(this.manualExtentsPanel, "manualExtentsPanel");
            this.manualExtentsPanel.Name = "manualExtentsPanel";
            // 
            // maxYLabel
            // 
            this.maxYLabel.BuddyControl = this.maxYBox;
            resources.ApplyResources(this.maxYLabel, "maxYLabel");
            this.maxYLabel.Name = "maxYLabel";
            // 
            // maxYBox
            // 
            resources.ApplyResources(this.maxYBox, "maxYBox");
            this.maxYBox.ErrorProviderBuddy = null;
            this.maxYBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.maxYBox.MaximumLength = 32767;
            this.maxYBox.Name = "maxYBox";
            this.maxYBox.Required = false;
            this.maxYBox.Value = -1E+32D;
            // 
            // minYLabel
            // 
            this.minYLabel.BuddyControl = this.minYBox;
            resources.ApplyResources(this.minYLabel, "minYLabel");
            this.minYLabel.Name = "minYLabel";
            // 
            // minYBox
            // 
            resources.ApplyResources(this.minYBox, "minYBox");
            this.minYBox.ErrorProviderBuddy = null;
            this.minYBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.minYBox.MaximumLength = 32767;
            this.minYBox.Name = "minYBox";
            this.minYBox.Required = false;
            this.minYBox.Value = -1E+32D;
            // 
            // maxXLabel
            // 
            this.maxXLabel.BuddyControl = this.maxXBox;
            resources.ApplyResources(this.maxXLabel, "maxXLabel");
            this.maxXLabel.Name = "maxXLabel";
            // 
            // maxXBox
            // 
            resources.ApplyResources(this.maxXBox, "maxXBox");
            this.maxXBox.ErrorProviderBuddy = null;
            this.maxXBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.maxXBox.MaximumLength = 32767;
            this.maxXBox.Name = "maxXBox";
            this.maxXBox.Required = false;
            this.maxXBox.Value = -1E+32D;
            // 
            // minXLabel
            // 
            this.minXLabel.BuddyControl = this.minXBox;
            resources.ApplyResources(this.minXLabel, "minXLabel");
            this.minXLabel.Name = "minXLabel";
            // 
            // minXBox
            // 
            resources.ApplyResources(this.minXBox, "minXBox");
            this.minXBox.ErrorProviderBuddy = null;
            this.minXBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.minXBox.MaximumLength = 32767;
            this.minXBox.Name = "minXBox";
            this.minXBox.Required = false;
            this.minXBox.Value = -1E+32D;
            // 
            // surveyNameComboBox
            // 
            resources.ApplyResources(this.surveyNameComboBox, "surveyNameComboBox");
            this.surveyNameComboBox.DataSource = null;
            this.surveyNameComboBox.DefaultValue = "Database";
            this.surveyNameComboBox.ErrorProviderBuddy = null;
            this.surveyNameComboBox.Force = true;
            this.surveyNameComboBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.surveyNameComboBox.Name = "surveyNameComboBox";
            this.surveyNameComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.surveyNameComboBox.Required = true;
            // 
            // surveyNameLabel
            // 
            this.surveyNameLabel.BuddyControl = this.surveyNameComboBox;
            resources.ApplyResources(this.surveyNameLabel, "surveyNameLabel");
            this.surveyNameLabel.Name = "surveyNameLabel";
            // 
            // datasetNameGDBBox
            // 
            resources.ApplyResources(this.datasetNameGDBBox, "datasetNameGDBBox");
            this.datasetNameGDBBox.BrowseListItems = null;
            this.datasetNameGDBBox.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.None;
            this.datasetNameGDBBox.ErrorProviderBuddy = null;
            this.datasetNameGDBBox.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.datasetNameGDBBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Databasegdb};
            this.datasetNameGDBBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.datasetNameGDBBox.Name = "datasetNameGDBBox";
            // 
            // plyFileBox
            // 
            resources.ApplyResources(this.plyFileBox, "plyFileBox");
            this.plyFileBox.BrowseListItems = null;
            this.plyFileBox.ErrorProviderBuddy = null;
            this.plyFileBox.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.ShowHidden;
            this.plyFileBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Polygonply};
            this.plyFileBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.plyFileBox.Name = "plyFileBox";
            this.plyFileBox.Browsed += new System.EventHandler(this.plyFileBox_Browsed);
            // 
            // setStartPoint
            // 
            resources.ApplyResources(this.setStartPoint, "setStartPoint");
            this.setStartPoint.ErrorProviderBuddy = null;
            this.setStartPoint.Name = "setStartPoint";
            this.setStartPoint.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.setStartPoint.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.setStartPoint.CheckedChanged += new System.EventHandler(this.setStartPoint_CheckedChanged);
            // 
            // startYLabel
            // 
            this.startYLabel.BuddyControl = this.startYBox;
            resources.ApplyResources(this.startYLabel, "startYLabel");
            this.startYLabel.Name = "startYLabel";
            // 
            // startYBox
            // 
            resources.ApplyResources(this.startYBox, "startYBox");
            this.startYBox.ErrorProviderBuddy = null;
            this.startYBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.startYBox.MaximumLength = 32767;
            this.startYBox.Name = "startYBox";
            this.startYBox.Required = false;
            this.startYBox.Value = -1E+32D;
            // 
            // startXLabel
            // 
            this.startXLabel.BuddyControl = this.startXBox;
            resources.ApplyResources(this.startXLabel, "startXLabel");
            this.startXLabel.Name = "startXLabel";
            // 
            // startXBox
            // 
            resources.ApplyResources(this.startXBox, "startXBox");
            this.startXBox.ErrorProviderBuddy = null;
            this.startXBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
            this.startXBox.MaximumLength = 32767;
            this.startXBox.Name = "startXBox";
            this.startXBox.Required = false;
            this.startXBox.Value = -1E+32D;
            // 
            // plySettingsPanel
            // 
            this.plySettingsPanel.Controls.Add(this.plyFileBox);
            this.plySettingsPanel.Controls.Add(this.startXBox);
            this.plySettingsPanel.Controls.Add(this.setStartPoint);
            this.plySettingsPanel.Controls.Add(this.startYLabel);
            this.plySettingsPanel.Controls.Add(this.startXLabel);
            this.plySettingsPanel.Controls.Add(this.startYBox);
            resources.ApplyResources(this.plySettingsPanel, "plySettingsPanel");
            this.plySettingsPanel.Name = "plySettingsPanel";
            // 
            // DesignSurvey
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.plySettingsPanel);
            this.Controls.Add(this.manualExtentsPanel);
            this.Controls.Add(this.datasetNameGDBBox);
            this.Controls.Add(this.surveyNameLabel);
            this.Controls.Add(this.surveyNameComboBox);
            this.Controls.Add(this.datasetNameLabel);
            this.Controls.Add(this.datasetNameBox);
            this.Controls.Add(this.coordinateSystemButton);
            this.Controls.Add(this.coordinateSystemDisplayBox);
            this.Controls.Add(this.coordinateSystemLabel);
            this.Controls.Add(this.defineExtentsLabel);
            this.Controls.Add(this.samplesGroupBox);
            this.Controls.Add(this.linesGroupBox);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.defineExtentsRadioButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_Geochemistry_DesignSurvey";
            this.Name = "DesignSurvey";
            this.m_panelButtons.ResumeLayout(false);
            this.linesGroupBox.ResumeLayout(false);
            this.linesGroupBox.PerformLayout();
            this.samplesGroupBox.ResumeLayout(false);
            this.samplesGroupBox.PerformLayout();
            this.manualExtentsPanel.ResumeLayout(false);
            this.manualExtentsPanel.PerformLayout();
            this.plySettingsPanel.ResumeLayout(false);
            this.plySettingsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region Declarations - Controls

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Binds controls to stored keys in the DESIGNSURVEY group, with defaults such as a line
        /// spacing of 1000 and an initial sample of "ABC00001". Run refreshes the controls from it
        /// when unattended, and the OK handler writes them back.
        /// </summary>
        private INI ini;
        private GroupBoxControl linesGroupBox;
        private LabelControl numberOfLinesLabel;
        /// <summary>
        /// Its value becomes m_azimuth in Execute; the configured minimum is 0.
        /// </summary>
        private EditRealControl lineAzimuthBox;
        private LabelControl lineAzimuthLabel;
        /// <summary>
        /// Defaults to INT_DUMMY, which Execute reads as no line limit; the configured minimum is
        /// 1.
        /// </summary>
        private EditIntControl numberOfLinesBox;
        private LabelControl initialLineNumberLabel;
        private LabelControl lineSpacingLabel;
        /// <summary>
        /// Exclusive minimum of 0. Execute uses it both for the line-count estimate and as the
        /// spacing passed to QCSurveyPlan.
        /// </summary>
        private EditRealControl lineSpacingBox;
        /// <summary>
        /// Must hold letters followed by an integer, which bValidateDialog splits into the prefix
        /// and m_sampleNumber.
        /// </summary>
        private EditStringControl initialSampleNumberBox;
        private GroupBoxControl samplesGroupBox;
        private LabelControl initialSampleNumber;
        private LabelControl sampleSpacingLabel;
        /// <summary>
        /// Exclusive minimum of 0; FindNextValidPoint uses it as the step length.
        /// </summary>
        private EditRealControl sampleSpacingBox;
        private LabelControl initialNorthingLabel;
        private EditRealControl initialNorthingBox;
        private LabelControl initialEastingLabel;
        private EditRealControl initialEastingBox;
        private LabelControl defineExtentsLabel;
        /// <summary>
        /// Value 0 takes the survey area from a polygon file and value 1 from the manual min/max
        /// boxes; it is stored as USEPLYEXTENTS.
        /// </summary>
        private DualChoiceRadioControl defineExtentsRadioButtons;
        /// <summary>
        /// Holds a .ply path, or a .shp path once InitializeForm switches its filter in shapefile
        /// mode. bValidateDialog checks it and Execute reads it.
        /// </summary>
        private FileEditControl plyFileBox;
        /// <summary>
        /// Read-only display of the projection name of m_hIPJ.
        /// </summary>
        private EditStringControl coordinateSystemDisplayBox;
        private LabelControl coordinateSystemLabel;
        private ButtonControl coordinateSystemButton;
        private LabelControl datasetNameLabel;
        /// <summary>
        /// Supplies the dataset name only in shapefile mode, with .gdb appended when missing.
        /// </summary>
        private EditStringControl datasetNameBox;
        private ButtonControl addQAQCSamplesButton;
        /// <summary>
        /// Shown only for manual extents; extent errors are attached to it.
        /// </summary>
        private System.Windows.Forms.Panel manualExtentsPanel;
        private Ixritra.GX.Controls.LabelControl maxYLabel;
        private Ixritra.GX.Controls.EditRealControl maxYBox;
        private Ixritra.GX.Controls.LabelControl minYLabel;
        private Ixritra.GX.Controls.EditRealControl minYBox;
        private Ixritra.GX.Controls.LabelControl maxXLabel;
        private Ixritra.GX.Controls.EditRealControl maxXBox;
        private Ixritra.GX.Controls.LabelControl minXLabel;
        private Ixritra.GX.Controls.EditRealControl minXBox;
        /// <summary>
        /// Visible only in shapefile mode; its selected name is saved as CURRENTSURVEYNAME.
        /// </summary>
        private ComboBoxControl surveyNameComboBox;
        private LabelControl surveyNameLabel;
        /// <summary>
        /// First number given to the remaining lines when Execute renumbers them.
        /// </summary>
        private EditIntControl initialLineNumberBox;
        /// <summary>
        /// Supplies the dataset name in database mode; it is a save-style file box filtered to
        /// .gdb.
        /// </summary>
        private FileEditControl datasetNameGDBBox;
        /// <summary>
        /// Lets a typed start point replace the polygon's lower-left corner, but only while the
        /// polygon panel is enabled.
        /// </summary>
        private CheckBoxControl setStartPoint;
        private LabelControl startYLabel;
        private EditRealControl startYBox;
        private LabelControl startXLabel;
        private EditRealControl startXBox;
        /// <summary>
        /// Configured for the range 1 to 32768; both InitializeForm and Execute still turn values
        /// below 1 into 1.
        /// </summary>
        private EditIntControl lineIncrementNumberBox;
        private LabelControl lineIncrementLabel;
        /// <summary>
        /// When checked, lines in even positions are reversed in Execute.
        /// </summary>
        private CheckBoxControl alternateLineDirectionCheck;
        /// <summary>
        /// Defaults to checked through the ini binding; it gates the whole QA/QC insertion in
        /// Execute.
        /// </summary>
        private CheckBoxControl addQaqcSamplesCheck;
        /// <summary>
        /// Holds the file box and the start-point controls, so hiding or disabling it also hides or
        /// disables them.
        /// </summary>
        private System.Windows.Forms.Panel plySettingsPanel;
        #endregion
    }
}
