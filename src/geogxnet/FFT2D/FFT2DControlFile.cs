/*
 * Builds and runs a dialog where the user picks up to six 2D FFT filters, loads an earlier
 * selection from a text control file, and writes the chosen filters back out as a control file.
 * Run reads the input grid path from the FFT2CON settings group, calls InitializeForm, shows the
 * dialog when the session is interactive, and on OK calls Execute, which validates, calls Process
 * on each filter, writes the file and stores the paths in settings. Reading a file goes through
 * SelectFilter, which sets a combo box value; that combo's change handler builds the filter
 * control through GetFilter and stores it in the filters array, and SelectFilter returns that
 * slot. The readingFromControlFile flag decides whether a newly built filter takes its parameters
 * from settings or from the file line. Several filter constructors receive this form, and the
 * internal methods at the end work out IGRF inclination, declination and field strength at a
 * grid's centre.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using GeoEngine.Core.GXNet;
using GeoEngine.UTF8.Interop;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.CoordSysWizard;
using Ixritra.GX.FFT2D.Filters;

namespace Ixritra.GX.FFT2D
{
    /// <summary>
    /// GXNet Control File Form
    /// </summary>
    public partial class FFT2DControlFile : BaseForm
    {
        /// <summary>
        /// Chooses how a DiffRTP filter gets its field direction: SelectFilter stores
        /// FromIncDecGrids for a DRTP1 line and FromGMField for DRTP or DRTP0, and GetFilter passes
        /// the stored value to the DifferentialReductionToPoleFilter constructor.
        /// </summary>
        public enum DRTP
        {   
            FromIncDecGrids,
            FromGMField,
            // the name the differential reduction filter compares with: the inclination and
            // declination grids are given, not recalculated
            Sensor_Height = FromIncDecGrids
        };
        /// <summary>
        /// Axis handed to DerivativeFilter; the DRVX, DRVY and DRVZ codes pick it directly, while
        /// the plain Derivative combo entry uses whatever derivativeType was last stored.
        /// </summary>
        public enum Derivative
        {
            X,
            Y,
            Z
        };
        #region private members
        /// <summary>
        /// One slot per combo box, indexed by combo number minus one; a slot is null while its
        /// combo has no recognised choice. Only the SelectedValueChanged handlers assign these
        /// slots, and validation, processing and writing all walk them in slot order.
        /// </summary>
        private FFT2DFilterUserControl[] filters = new FFT2DFilterUserControl[6];
        /// <summary>
        /// Verbatim copies of the first five lines of the control file last read; they are reset to
        /// empty strings before each read.
        /// </summary>
        private string[] headerLines = new string[5];
        /// <summary>
        /// Stays false while InitializeForm loads and clears the combos, so those selections leave
        /// their panels collapsed; set true at the end of InitializeForm so later selections expand
        /// their panel.
        /// </summary>
        private bool autoExpand = false;
        /// <summary>
        /// Set by RunWithPrespecifiedFilterControlFile when the CONFILE setting holds a path;
        /// InitializeForm then hides the file picker instead of clearing the filters.
        /// </summary>
        private bool useSpecifiedControlFile = false;
        /// <summary>
        /// Passed into every DifferentialReductionToPoleFilter that GetFilter creates.
        /// </summary>
        private bool useSpecifiedGridFile = false;
        /// <summary>
        /// Set while ReadControlFile calls SelectFilter, so that SetupFilterCollapsePanel skips
        /// loading parameters from settings; ReadControlFile assigns the parameters from the file
        /// line itself and clears the flag after SelectFilter returns.
        /// </summary>
        private bool readingFromControlFile = false;
        /// <summary>
        /// One-based combo number, updated by Enter events and by selection changes;
        /// SetHelpTopicForFocusedControl subtracts one to index filters, so it must stay within 1
        /// to 6.
        /// </summary>
        private int currentFocusedFilter = 1;
        /// <summary>
        /// Read by GetFilter for the DiffRTP code; SelectFilter must store it before setting the
        /// combo value so the new filter is built with the right type.
        /// </summary>
        private DRTP reductionToPoleType = DRTP.FromGMField;
        /// <summary>
        /// Read by GetFilter for the Derivative code; SelectFilter stores it from DRVX, DRVY or
        /// DRVZ before the combo value changes.
        /// </summary>
        private Derivative derivativeType = Derivative.Z;
        /// <summary>
        /// Filled from the FFT2CON CONFILE setting and copied into the hidden file picker by
        /// PrepareDialogForPrespecifiedControlFile.
        /// </summary>
        private string prespecifiedControlFileName = null;
        #endregion
        #region public members
        /// <summary>
        /// Path of the grid file being filtered
        /// </summary>
        public string GridFile { get; set; }
        /// <summary>
        /// IGRF date for calculations
        /// </summary>
        /// 
        public string IGRFDate { get; set; }
        /// <summary>
        /// Magnetic inclination for calculations
        /// </summary>
        /// 
        public double MagneticInclination { get; set; }
        /// <summary>
        /// Magnetic declination for calculations
        /// </summary>
        /// 
        public double MagneticDeclination { get; set; }
        /// <summary>
        /// Total field strength for calculations
        /// </summary>
        /// 
        public double MagneticFieldStrength { get; set; }
        /// <summary>
        /// Number of filter controls shown
        /// </summary>
        public int NumberFiltersShown
        {
            get
            {
                // Counts visible combos; only slots 4 to 6 are ever hidden in this code, and
                // button_AddFilter_Click acts only on counts of 3, 4 or 5.
                int numberShown = 0;
                if (filter1ComboBox.Visible) { numberShown++; }
                if (filter2ComboBox.Visible) { numberShown++; }
                if (filter3ComboBox.Visible) { numberShown++; }
                if (filter4ComboBox.Visible) { numberShown++; }
                if (filter5ComboBox.Visible) { numberShown++; }
                if (filter6ComboBox.Visible) { numberShown++; }

                return numberShown;
            }
        }
        #endregion
        #region life cycle
        public FFT2DControlFile()
            : base()
        {
            // Designer controls must exist before the base class translates their text; the grow
            // calls bracket translation so the form can widen for longer translated labels.
            this.InitializeComponent();
            base.StartGrowFormDuringTranslation();
            base.TranslateControls();
            base.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Constructor using the a geo* pointer.
        /// </summary>
        /// <param name="pGeo"></param>
        public FFT2DControlFile(System.IntPtr pGeo)
            : base(pGeo)
        {
            // Same build and translation order as the parameterless constructor, with the pointer
            // handed to the base form.
            this.InitializeComponent();
            base.StartGrowFormDuringTranslation();
            base.TranslateControls();
            base.EndGrowFormDuringTranslation();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip and the INI component that the designer created against
            // this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This routine is called before the dialog is displayed and can be used to load dynamic
        /// dialog content, etc.
        /// </summary>
        protected override void InitializeForm()
        {
            // Base setup runs before the combo lists are filled and the form state is reset.
            base.InitializeForm();

            // Combo 1 gets no blank entry, so once chosen it cannot be set back to empty from its
            // list; combos 2 to 6 get a leading blank so they can be left unused.
            LoadComboBoxWithFilterChoices(this.filter1ComboBox, false);
            LoadComboBoxWithFilterChoices(this.filter2ComboBox, true);
            LoadComboBoxWithFilterChoices(this.filter3ComboBox, true);
            LoadComboBoxWithFilterChoices(this.filter4ComboBox, true);
            LoadComboBoxWithFilterChoices(this.filter5ComboBox, true);
            LoadComboBoxWithFilterChoices(this.filter6ComboBox, true);

            // -1e32 acts as the unset marker: WriteControlFile writes a blank header line for any
            // of these still at -1e32, and ReadControlFile replaces them with parsed header
            // values.
            this.MagneticInclination = -1e32;
            this.MagneticDeclination = -1e32;
            this.MagneticFieldStrength = -1e32;
            // With a prespecified file the picker is hidden and filled with that path; otherwise
            // every combo is reset and slots 4 to 6 are hidden.
            if (useSpecifiedControlFile) 
            { 
                PrepareDialogForPrespecifiedControlFile(); 
            }
            else
            {
                ClearFilters();
            }
            // Set only after the initial clearing, so the change handlers fired by ClearFilters do
            // not expand any panel.
            autoExpand = true;

        }
        /// <summary>
        /// The GNRL filter keeps its filter file name under a separate GNRL_FILENAME key in the
        /// ini1 group, since it does not appear on the filter's control-file line.
        /// </summary>
        private string GetGeneralizedRadiallySymmetricFilterFileFromINI()
        {
            string filterFile = string.Empty;
            CSYS.GtString(this.ini1.GroupName, "GNRL_FILENAME", ref filterFile);
            return filterFile;
        }
        /// <summary>
        /// Counterpart of the getter above, called from SaveParametersToINI when a GNRL filter is
        /// written.
        /// </summary>
        private void SetGeneralizedRadiallySymmetricFilterFileToINI(string filterFileName)
        {
            CSYS.SetString(this.ini1.GroupName, "GNRL_FILENAME", filterFileName);
        }

        /// <summary>
        /// Hide all controls that deal with specifying the control file, but leave the rest of the dialog intact
        /// </summary>
        private void PrepareDialogForPrespecifiedControlFile()
        {
            // Disable and make invisible the control file controls
            this.filterFileControl.Enabled = false;
            // The picker stays in the form and keeps the path, so Execute and Run still read it
            // through strFilePath.
            this.filterFileControl.Visible = false;
            this.labelControlFileName.Enabled = false;
            this.labelControlFileName.Visible = false;

            // Populate them with the specified path, anyway
            this.filterFileControl.SetFilePath(prespecifiedControlFileName);

            // Move all remaining controls upwards
            int diff = filterFileControl.Top - filter1ComboBox.Top;
            // The file picker sits above the first filter combo, so diff is negative; for example
            // with the picker at Top 10 and combo 1 at Top 40, diff is -30, every control moves up
            // 30 and the form gets 30 shorter.
            foreach (Control c in Controls)
            {
                // The comparison is on the exact type, so only plain PanelControl instances such
                // as m_panelButtons keep their position.
                if (c.GetType() != typeof(PanelControl))
                {
                    c.Top += diff;
                }
            }
            // Resize the form accordingly
            Size = new Size(Width, this.Height + diff);
        }
        /// <summary>
        /// Each item pairs display text with a filter code; the codes must match GetFilter's switch
        /// after upper-casing, for example Derivative becomes DERIVATIVE and DiffRTP becomes
        /// DIFFRTP.
        /// </summary>
        private void LoadComboBoxWithFilterChoices(ComboBoxControl filter, bool emptyFirst)
        {
            if (emptyFirst)
            {
                // Blank choice: GetFilter finds no case for it, so the slot ends up null and the
                // filter is left out.
                filter.AddItem(_(""), TranslateForm._n(""));
            }
            filter.AddItem(_("Apparent density calculation"), TranslateForm._n("DENS"));
            filter.AddItem(_("Apparent susceptibility calculation"), TranslateForm._n("SUSC"));
            filter.AddItem(_("Bandpass"), TranslateForm._n("BPAS"));
            filter.AddItem(_("Butterworth"), TranslateForm._n("BTWR"));
            filter.AddItem(_("Butterworth bandpass"), TranslateForm._n("BTWRB"));
            filter.AddItem(_("Butterworth notch"), TranslateForm._n("BTWRN"));
            filter.AddItem(_("Conversion between field components"), TranslateForm._n("TXYZ"));
            filter.AddItem(_("Cosine roll-off"), TranslateForm._n("COSN"));
            filter.AddItem(_("Cosine roll-off bandpass"), TranslateForm._n("COSNB"));
            // Control files may name DRVX, DRVY or DRVZ; SelectFilter maps those onto this single
            // entry after storing the axis.
            filter.AddItem(_("Derivative"), TranslateForm._n("Derivative"));
            // DRTP, DRTP0 and DRTP1 lines from a control file are mapped onto this entry by
            // SelectFilter after storing the reduction type.
            filter.AddItem(_("Differential reduction to magnetic pole"), TranslateForm._n("DiffRTP"));
            filter.AddItem(_("Directional cosine"), TranslateForm._n("DCOS"));
            filter.AddItem(_("Directional pass/reject"), TranslateForm._n("DPAS"));
            filter.AddItem(_("Downward continuation"), TranslateForm._n("CNDN"));
            filter.AddItem(_("Gaussian regional/residual"), TranslateForm._n("GAUS"));
            filter.AddItem(_("General radially symmetric"), TranslateForm._n("GNRL"));
            filter.AddItem(_("Gravity earth filter"), TranslateForm._n("GFILT"));
            filter.AddItem(_("High-pass"), TranslateForm._n("HPAS"));
            filter.AddItem(_("Low-pass"), TranslateForm._n("LPAS"));
            filter.AddItem(_("Notch"), TranslateForm._n("NOTCH"));
            filter.AddItem(_("Pseudo-gravity"), TranslateForm._n("GPSD"));
            filter.AddItem(_("Reduce to magnetic equator"), TranslateForm._n("REDE"));
            filter.AddItem(_("Reduce to magnetic pole"), TranslateForm._n("REDP"));
            filter.AddItem(_("Transform from magnetic pole"), TranslateForm._n("TRFP"));
            filter.AddItem(_("Upward continuation"), TranslateForm._n("CNUP"));
            filter.AddItem(_("Vertical integration"), TranslateForm._n("INTG"));
            filter.AddItem(_("Weiner optimum"), TranslateForm._n("OPTM"));
        }
        #endregion
        #region overrides
        /// <summary>
        /// Runs the base checks first and only then asks each filter to validate itself; every
        /// filter is checked, so several errors can be collected in one pass.
        /// </summary>
        public override bool bValidateDialog(ref String strINIError, bool bUseErrorProvider)
        {
            bool isValid = base.bValidateDialog(ref strINIError, bUseErrorProvider);
            
            if (isValid)
            {
                for (int i = 0; i < 6; ++i)
                {
                    if (filters[i] != null)
                    {
                        string message;
                        BaseControl problemControl;
                        if (!filters[i].bValidateFilter(out problemControl, out message))
                        {
                            isValid = false;
                            // A failure without a control to point at is shown in a message box
                            // titled with the filter's name.
                            if (problemControl == null)
                            {
                                MessageBox.Show(message, filters[i].FilterName, MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Execute passes false here so no error icons appear, and the
                                // message reaches the caller only through strINIError.
                                if (bUseErrorProvider)
                                {
                                    ControlErrorProvider.SetError(problemControl, message);
                                }
                                // Errors accumulate across filters; strINIError is appended to,
                                // never reset here.
                                strINIError += problemControl.FormatINIErrorString(message);
                            }
                        }
                    }
                }
            }
            return isValid;
        }
        /// <summary>
        /// Pairwise comparison of filter codes among occupied slots; for example BPAS in slots 1
        /// and 3 returns false, while empty slots never count as duplicates.
        /// </summary>
        private bool bValidateFiltersUnique()
        {
            for (int i = 0; i < 6; ++i)
            {
                if (filters[i] != null)
                {
                    for (int j = i + 1; j < 6; ++j)
                    {
                        if (filters[j] != null && filters[i].FilterCode == filters[j].FilterCode)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region Ixritra GX
        /// <summary>
        /// Entry point for running a given control file: a non-empty CONFILE setting switches the
        /// dialog into prespecified mode, and a non-empty INPUT_GRID also sets
        /// useSpecifiedGridFile, which later DiffRTP filters receive.
        /// </summary>
        [CGX("")]
        public void RunWithPrespecifiedFilterControlFile()
        {
            // check whether a specific control file was requested to run (filterFilePathControl.strFilePath())
            CSYS.GtString("FFT2CON", "CONFILE", ref prespecifiedControlFileName);
            if (!string.IsNullOrEmpty(prespecifiedControlFileName))
            {
                useSpecifiedControlFile = true;
            }
            // also check whether the input grid is specified (GridFile)
            string tempGridFile = string.Empty;
            CSYS.GtString("FFT2CON", "INPUT_GRID", ref tempGridFile);
            if (!string.IsNullOrEmpty(tempGridFile))
            {
                useSpecifiedGridFile = true;
                GridFile = tempGridFile;
            }
            // Run reads INPUT_GRID again into GridFile, so the value set here is replaced by the
            // same setting.
            Run();
        }
        /// <summary>
        /// Display the form and handles the OK and Cancel buttons.
        /// </summary>
        [CGX("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive session skips the dialog and goes straight to
            // Execute.
            DialogResult dlgResult = DialogResult.OK;
            string fileFromINI = string.Empty;
            // GridFile is taken from settings on every run, even when the setting is empty.
            CSYS.GtString("FFT2CON", "INPUT_GRID", ref fileFromINI);
            GridFile = fileFromINI;

            try
            {
                this.InitializeForm();
                // The dialog is shown only when the session is interactive; otherwise the form
                // runs with the state InitializeForm prepared.
                if (CSYS.iInteractive() != 0)
                {
                    dlgResult = ShowDialog();
                }
            }
            catch (ApplicationException ex)
            {
                // ApplicationException here to allow intentional internal detection of user
                // cancel or abort.  The ex.Message is the system error message that is
                // passed to the Abort function for consistent system message behaviour
                // for all applications.  Pass a zero length string to cancel.

                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    dlgResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                // any exceptions thrown need to converted to a GX Abort here because it is a designated
                // entry ponit for a com callable assembly (it is flagged as such by the GX attribute)
                CSYS.Abort(string.Format(_("Failure in the \" {0} \" GX.NET Form ({1})"), Name, ex.Message));
            }

            // Execute runs for OK from the dialog or for the preset OK of a non-interactive run;
            // Cancel skips it.
            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    // This is the call to whatever the dialog does when the FormOk button is pressed
                    Execute();
                    // Written again after Execute, which already saved the same path under several
                    // keys.
                    CSYS.SetString("FFT2CON", "CONFILE", filterFileControl.strFilePath());
                }
                catch (Exception ex)
                {
                    // any exceptions thrown need to converted to a GX Abort here because it is a entry ponit
                    // for a com callable assembly (it is flagged as such by the GX attribute)
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Processes filter files and calls functions to write control file.
        /// </summary>
        private void Execute()
        {
            // Validation runs without the error provider since the dialog may never have been
            // shown; a failure passes the collected INI error text to the abort call.
            string iniError = String.Empty;
            if (!this.bValidateDialog(ref iniError, false))
            {
                CSYS.Abort(iniError);
            }

            // Filters are processed before the file is written, and the file is written before
            // INPUT_GRID is saved, so any grid path WriteFilter takes from a DRTP filter is the
            // one recorded.
            ProcessFilters();
            WriteControlFile();

            // Save last used control file with full path name to system macro and new and old INI files.
            // For now, we are supporting 2 INI files: one for backwards compatibility.
            CSYS.SetString("FFT2FLT", "CON", filterFileControl.strFilePath());

            // ... for v7.0 and onwards:
            CSYS.SetString("", "CONFILE", filterFileControl.strFilePath());
            // The same path goes to the FFT2FLT group, the unnamed group and the FFT2CON group.
            CSYS.SetString("FFT2CON", "CONFILE", filterFileControl.strFilePath());

            // record the last used input grid file:
            CSYS.SetString("FFT2CON", "INPUT_GRID", GridFile);
        }
        /// <summary>
        /// Re-reads the picker's file into the combos; it clears every slot first, so an empty or
        /// missing path leaves the dialog with no filters and slots 4 to 6 hidden.
        /// </summary>
        private void ReadControlFile()
        {
            // clear existing filters first
            ClearFilters();

            string filePath = filterFileControl.strFilePath();
            if (string.IsNullOrEmpty(filterFileControl.strFilePath()) || !File.Exists(filePath))
            {
                return;
            }

            // Makes the handlers that SelectFilter triggers skip loading parameters from settings
            // for the first filter built.
            readingFromControlFile = true;

            for (int i = 0; i < 5; ++i)
            {
                headerLines[i] = string.Empty;
            }
            using (StreamReader reader = new StreamReader(filePath))
            {
                string line;
                // One-based slot number for the next recognised filter line; filter lines fill
                // slots in file order regardless of their position in the file.
                int filterCount = 1;
                int lineCount = 0;
                while ((line = reader.ReadLine()) != null)
                {
                    // So that we don't mix up header lines and filters, 
                    // '/' marks the end of the parameters in each filter line.
                    // The header line formats only matter for the first 5 lines, 
                    // and only values can appear:
                    // line 1:  [filename]
                    // line 2:  [filename]
                    // line 3:  <geomagnetic inclination>
                    // line 4:  <geomagnetic declination>
                    // line 5:  <total field strength>
                    // A DRTP filter line with more than 4 fields uses inclination and declination grids.
                    
                    // split up the line using spaces as delimeters
                    // and strip quotes
                    string[] lineParams = split(line, new Char[] { ' ' });

                    // Header lines are stored as read, whether or not they hold values.
                    if (lineCount < 5) { headerLines[lineCount] = line; }

                    // Lines with one token or none are skipped, so blank lines and bare words
                    // never become filters or header values.
                    if (lineParams.Length > 1)
                    {
                        if (lineCount == 2) 
                        {
                            double inc;
                            if (double.TryParse(lineParams[0], System.Globalization.NumberStyles.Any,
                                System.Globalization.CultureInfo.InvariantCulture, out inc))
                            {
                                MagneticInclination = inc;
                            }
                        }
                        else if (lineCount == 3) 
                        {
                            double dec;
                            if(double.TryParse(lineParams[0], System.Globalization.NumberStyles.Any,
                                System.Globalization.CultureInfo.InvariantCulture, out dec))
                            {
                                MagneticDeclination = dec;
                            }
                        }
                        else if (lineCount == 4) 
                        {
                            double str;
                            if(double.TryParse(lineParams[0], System.Globalization.NumberStyles.Any,
                                System.Globalization.CultureInfo.InvariantCulture, out str))
                            {
                                MagneticFieldStrength = str;
                            }
                        }
                        // Every line with more than one token, header lines included, is tested as
                        // a filter line; a header value such as 65.2 matches no code and is passed
                        // over.
                        string filterCode = lineParams[0].Trim();
                        // Lines beyond the sixth recognised filter are ignored.
                        if (FilterExists(filterCode) && filterCount <= 6)
                        {
                            FFT2DFilterUserControl filter;

                            if (filterCode.Equals(TranslateForm._n("DRTP")))
                            {
                                // The length counts the code and the slash token too: DRTP a b /
                                // has four tokens and maps to DRTP0, while DRTP a b c / has five
                                // and maps to DRTP1.
                                if (lineParams.Length > 4)
                                {
                                    filter = SelectFilter(TranslateForm._n("DRTP1"), filterCount);
                                }
                                else
                                {
                                    filter = SelectFilter(TranslateForm._n("DRTP0"), filterCount);
                                }
                            }
                            else
                            {
                                filter = SelectFilter(filterCode, filterCount);
                            }

                            // The flag is cleared here, after SelectFilter has let the handler
                            // build the filter without settings parameters.
                            readingFromControlFile = false; filterCount++;

                            if (filter != null)
                            {
                                // Parameters are the tokens after the code up to the first one
                                // containing a slash; for BPAS 100 500 / this gives 100 and 500,
                                // and a parameter token that itself contains a slash also ends the
                                // list.
                                int numParams = 0;
                                for (int i = 1; i < lineParams.Length; ++i)
                                {
                                    if (lineParams[i].Contains(TranslateForm._n("/")))
                                    {
                                        break;
                                    }
                                    numParams++;
                                }
                                var s = new string[numParams];
                                for (int i = 1; i < numParams + 1; ++i)
                                {
                                    s[i - 1] = lineParams[i];
                                }
                                // Parameters from the file are assigned only after the filter
                                // exists, then FinalizeSetup is called as it is after settings
                                // parameters are loaded.
                                filter.Parameters = s;
                                filter.FinalizeSetup();

                                // since generalized radially symmetric filter doesn't have its params on the same 
                                // line as the rest of the filter, load from the INI settings instead
                                if (filter.FilterCode == TranslateForm._n("GNRL"))
                                {
                                    filter.FilterFileName = GetGeneralizedRadiallySymmetricFilterFileFromINI();
                                }
                            }
                        }
                    }
                    lineCount++;
                }
            }

            // Slots 1 to 3 always stay visible; slots 4 to 6 are hidden again when the file did
            // not fill them, which SelectFilter would otherwise have shown.
            if (filters[3] == null) HideShowFilter4(false);
            if (filters[4] == null) HideShowFilter5(false);
            if (filters[5] == null) HideShowFilter6(false);

            // Moves the add button below the lowest visible panel and resizes the form after the
            // read.
            SetupFilterButton();

        }
        /// <summary>
        /// Splits on delimiters outside double quotes, drops the quote characters and discards
        /// empty or blank parts; for example GNRL "my file.flt" / gives GNRL, my file.flt and /.
        /// </summary>
        public static String[] split(String stringToSplit, params Char[] delimiters)
        {
            // If the string doesn't contain double quotes, 
            // we can go on with using the simpler String.Split
            // right away.
            if (!stringToSplit.Contains('"')) {
                // With no quotes the line is split on single spaces only, so two spaces in a row
                // yield an empty entry between them.
                return stringToSplit.Split(new Char[] { ' ' });
            }

            // A List object to store every string part and a
            // boolean variable to know if we are inside a 
            // pair of quoted strings
            List<String> result = new List<String>();
            // Each double quote toggles this, so text between a pair of quotes is never split.
            Boolean insideQuoteSep = false;
            // StringBuilder used to build every string part 
            // in memory
            StringBuilder sb = new StringBuilder();
            // For every char in the original string...
            for (int i = 0; i < stringToSplit.Length; i++)
            {
                // If we have found a '"' we change the boolean variable
                Char c = stringToSplit[i];
                // Quote characters are never copied into the parts.
                if (c == '"')
                {
                    insideQuoteSep = !insideQuoteSep;
                } 
                else if (delimiters.Contains(c) && !insideQuoteSep)
                {
                    // otherwise if the char is a delimiter or a space
                    // and we are not inside quotes, we add the part to the
                    // output list
                    string part = sb.ToString().Trim();
                    // Parts are trimmed and empty ones dropped, so runs of delimiters outside
                    // quotes yield no empty entries in this branch.
                    if (part != "")
                    {
                        result.Add(part);
                    }
                    // and create a new StringBuilder to host the new string part
                    sb = new StringBuilder();
                }
                else
                {
                    sb.Append(c);
                }
            }
            // Add the last string part 
            string lastPart = sb.ToString().Trim();
            // Text after the last delimiter is added only if non-blank after trimming.
            if (lastPart != "")
                result.Add(lastPart);

            // Convert the list to an array of strings
            String[] resultArray = new String[result.Count];
            int count = 0;
            foreach(string x in result)
            {
                resultArray[count++] = x;
            }
            // Then return the array...
            return resultArray;
        }
        private void WriteControlFile()
        {
            using (StreamWriter writer = new StreamWriter(filterFileControl.strFilePath()))
            {
                for(int i = 0; i < 5; ++i)
                {
                    if (i == 2 && MagneticInclination != -1e32)
                    {
                        writer.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            _("{0} /geomagnetic inclination"), MagneticInclination));
                    }
                    else if (i == 3 && MagneticDeclination != -1e32)
                    {
                        writer.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            _("{0} /geomagnetic declination"), MagneticDeclination));
                    }
                    else if (i == 4 && MagneticFieldStrength != -1e32)
                    {
                        writer.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            _("{0} /total field strength"), MagneticFieldStrength));
                    }
                    else
                    {
                        writer.WriteLine("");
                    }
                }
                // Filters are written in slot order; WriteFilter skips empty slots, so a gap
                // leaves no line.
                for (int filterNum = 0; filterNum < 6; ++filterNum)
                {
                    WriteFilter(writer, filters[filterNum]);
                }

            }
        }
        /// <summary>
        /// Writes one filter line: the code, then parameters up to the last non-empty one, with
        /// empty ones in between written as *, values containing a space quoted, and a closing /;
        /// for example parameters 10, empty, 5, empty give CODE 10 * 5 /.
        /// </summary>
        private void WriteFilter(StreamWriter writer, FFT2DFilterUserControl filter)
        {
            if (filter == null)
            {
                return;
            }
            int lastNotEmpty = 0;
            int finalParams = 0;
            // Scans backwards for the last non-empty parameter; finalParams stays 0 when all are
            // empty, so only the code and the slash are written.
            for (lastNotEmpty = (filter.Parameters.Length - 1); lastNotEmpty >= 0; lastNotEmpty--)
            {
                if (!string.IsNullOrEmpty(filter.Parameters[lastNotEmpty]))
                {
                    finalParams = lastNotEmpty + 1;
                    break;
                }
            }
            string s = filter.FilterCode;
            int count = 0;
            foreach (string str in filter.Parameters)
            {
                count++;
                // Stops after finalParams entries, which drops the trailing empty parameters.
                if (count > finalParams) break;
                if (string.IsNullOrEmpty(str))
                {
                    s = string.Format("{0} *", s);
                }
                else if (str.Contains(" "))
                {
                    // Quoting keeps a value containing spaces as one token for split when the file
                    // is read back.
                    s = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        TranslateForm._n("{0} \"{1}\""), s, str);
                }else
                {
                    s = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        TranslateForm._n("{0} {1}"), s, str);
                }
            }
            s = string.Format(TranslateForm._n("{0} /"), s);
            writer.WriteLine(s);
            // Each written filter also stores its parameters in settings under its code, which
            // GetParametersFromINI reads the next time that filter is chosen.
            SaveParametersToINI(filter);

            // Runs after the line is written: when GridFile is empty and the fourth parameter
            // holds a path, that path becomes GridFile; otherwise the fourth parameter is replaced
            // by GridFile in quotes.
            if (filter.FilterCode == TranslateForm._n("DRTP"))
            {
                if (string.IsNullOrEmpty(GridFile) && (filter.Parameters.Count() >= 4)
                    && (!string.IsNullOrEmpty(filter.Parameters[3])))
                {
                    GridFile = filter.Parameters[3];
                }
                else
                {
                   filter.Parameters[3] = string.Format("\"{0}\"", GridFile);
                }
            }
        }
        #endregion
        #region event handlers
        /// <summary>
        /// m_btnOK carries DialogResult.OK, so setting DialogResult to None is what keeps the
        /// dialog open after a failed check.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Duplicate filter codes are checked before the per-filter validation, which here
                // uses the error provider to mark bad fields.
                if (!bValidateFiltersUnique())
                {
                    MessageBox.Show(_("Filters must be unique."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    return;
                }
                else if (!this.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Runs only after both checks pass; ini1 holds the CONFILE string parameter, so
                // the chosen path is stored.
                ini1.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                // Any failure shows its message when there is one, clears the error state and
                // keeps the dialog open.
                if (ex.Message.Length > 0) MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }
        /// <summary>
        /// Shared by the form's Shown event and the picker's Browsed and FileTextChanged events, so
        /// the filters are reloaded whenever the path changes.
        /// </summary>
        private void FFT2DControlFile_ReadControlFile(object sender, EventArgs e)
        {
            ReadControlFile();
        }
        private void filter_SelectedValueChanged1(object sender, EventArgs e)
        {
            // Rebuilds slot 1 from the new selection, then updates the Clear button, the help
            // focus and the add button position; the handlers for slots 4 to 6 do the same except
            // for the add button.
            filters[0] = SetupFilterCollapsePanel(filter1ComboBox, collapsePanelControl1, collapsePanelButtonControl1);
            EnableDisableClearButton();
            currentFocusedFilter = 1;
            SetupFilterButton();
        }
        private void filter_SelectedValueChanged2(object sender, EventArgs e)
        {
            filters[1] = SetupFilterCollapsePanel(filter2ComboBox, collapsePanelControl2, collapsePanelButtonControl2);
            EnableDisableClearButton();
            currentFocusedFilter = 2;
            SetupFilterButton();
        }
        private void filter_SelectedValueChanged3(object sender, EventArgs e)
        {
            filters[2] = SetupFilterCollapsePanel(filter3ComboBox, collapsePanelControl3, collapsePanelButtonControl3);
            EnableDisableClearButton();
            currentFocusedFilter = 3;
            SetupFilterButton();
        }
        private void filter_SelectedValueChanged4(object sender, EventArgs e)
        {
            filters[3] = SetupFilterCollapsePanel(filter4ComboBox, collapsePanelControl4, collapsePanelButtonControl4);
            EnableDisableClearButton();
            currentFocusedFilter = 4;
        }
        private void filter_SelectedValueChanged5(object sender, EventArgs e)
        {
            filters[4] = SetupFilterCollapsePanel(filter5ComboBox, collapsePanelControl5, collapsePanelButtonControl5);
            EnableDisableClearButton();
            currentFocusedFilter = 5;
        }
        private void filter_SelectedValueChanged6(object sender, EventArgs e)
        {
            filters[5] = SetupFilterCollapsePanel(filter6ComboBox, collapsePanelControl6, collapsePanelButtonControl6);
            EnableDisableClearButton();
            currentFocusedFilter = 6;
        }
        /// <summary>
        /// Clearing hides slots 4 to 6, and SetupFilterButton then shows the add button again below
        /// slot 3.
        /// </summary>
        private void buttonControlClear_Click(object sender, EventArgs e)
        {
            ClearFilters();
            SetupFilterButton();
        }
        private void button_AddFilter_Click(object sender, EventArgs e)
        {
            // To order padding the reveal filter boxes in increasing order from the top
            // requires collapsing the lower filter boxes.

            switch (NumberFiltersShown)
            {
                case 3:
                    HideShowFilter4(true);
                    break;
                case 4:
                    HideShowFilter5(true);
                    break;
                case 5:
                    HideShowFilter6(true);
                    break;
            }
            SetupFilterButton();
        }
        #endregion
        #region private functions
        private bool FilterExists(string filterCode)
        {
            // Builds a full filter control just to test the code; the instance is not kept.
            return (GetFilter(filterCode) != null) ? true : false;
        }
        private FFT2DFilterUserControl GetFilter(string filterCode)
        {
            FFT2DFilterUserControl filter = null;
            // Matching is case-insensitive, and any code with no case, including the blank combo
            // entry, returns null.
            switch (filterCode.ToUpper())
            {
                case "BPAS":
                    filter = new BandPassFilter2D();
                    break;
                case "BTWR":
                    filter = new ButterworthFilter2D();
                    break;
                case "COSN":
                    filter = new CosineRolloffFilter2D();
                    break;
                case "COSNB":
                    filter = new CosineRolloffBandpassFilter();
                    break;
                case "CNDN":
                    filter = new DownwardContinuationFilter();
                    break;
                case "CNUP":
                    filter = new UpwardContinuationFilter();
                    break;
                case "DCOS":
                    filter = new DirectionalCosineFilter();
                    break;
                case "DENS":
                    filter = new ApparentDensityFilter2D();
                    break;
                case "DPAS":
                    filter = new DirectionalPassRejectFilter();
                    break;
                case "DERIVATIVE":
                    // Uses the stored axis, so SelectFilter must set derivativeType before setting
                    // the combo to Derivative.
                    filter = new DerivativeFilter(this.derivativeType);
                    break;
                case "DRVX":
                    filter = new DerivativeFilter(Derivative.X);
                    break;
                case "DRVY":
                    filter = new DerivativeFilter(Derivative.Y);
                    break;
                case "DRVZ":
                    filter = new DerivativeFilter(Derivative.Z);
                    break;
                case "DIFFRTP":
                    // Uses the stored reduction type, which SelectFilter sets from DRTP, DRTP0 or
                    // DRTP1 before setting the combo.
                    filter = new DifferentialReductionToPoleFilter(this, reductionToPoleType, useSpecifiedGridFile);
                    break;
                case "DRTP":
                case "DRTP0":
                    filter = new DifferentialReductionToPoleFilter(this, DRTP.FromGMField, useSpecifiedGridFile);
                    break;
                case "DRTP1":
                    filter = new DifferentialReductionToPoleFilter(this, DRTP.FromIncDecGrids, useSpecifiedGridFile);
                    break;
                case "GAUS":
                    filter = new GaussianRegionalResidualFilter();
                    break;
                case "HPAS":
                    filter = new HighPassFilter2D();
                    break;
                case "INTG":
                    filter = new VerticalIntegrationFilter2D();
                    break;
                case "LPAS":
                    filter = new LowPassFilter2D();
                    break;
                case "OPTM":
                    filter = new WeinerOptimumFilter(this);
                    break;
                case "REDE":
                    filter = new ReduceToMagneticEquatorFilter(this);
                    break;
                case "REDP":
                    filter = new ReduceToMagneticPoleFilter2D(this);
                    break;
                case "SUSC":
                    filter = new ApparentSusceptibilityFilter2D(this);
                    break;
                case "TRFP":
                    filter = new TransformFromMagneticPoleFilter(this);
                    break;
                case "TXYZ":
                    filter = new ConversionFieldComponentsFilter(this);
                    break;
                case "GNRL":
                    filter = new GeneralRadiallySymmetricFilter();
                    break;
                case "GPSD":
                    filter = new PseudoGravityFilter(this);
                    break;
                case "GFILT":
                    filter = new GravityEarthFilter();
                    break;
                case "NOTCH":
                    filter = new NotchFilter();
                    break;
                case "BTWRN":
                    filter = new ButterworthNotchFilter();
                    break;
                case "BTWRB":
                    filter = new ButterworthBandpassFilter();
                    break;
            }
            return filter;
        }
        private FFT2DFilterUserControl SetupFilterCollapsePanel(ComboBoxControl filterComboBoxControl, 
            CollapsePanelControl panel, CollapsePanelButtonControl button)
        {
            // A new filter control is built on every selection change, so values typed into the
            // previous one are dropped unless they came back from settings.
            FFT2DFilterUserControl filter = GetFilter(filterComboBoxControl.strGetValue());
            // The panel is emptied and sized to the combo width; the button is reset with -1 first
            // and then given the filter's height when one exists.
            panel.ReInitialize();
            panel.Size = new System.Drawing.Size(filterComboBoxControl.Width, panel.Height);
            button.ReInitialize(-1);
            if (filter != null)
            {
                panel.Controls.Add(filter);
                filter.Width = panel.Width;
                button.ReInitialize(filter.Height);
                // Expansion happens only after InitializeForm finishes, so filters chosen while
                // the form loads stay collapsed.
                if (autoExpand)
                {
                    panel.StartCollapsed = false;
                    panel.Size = new System.Drawing.Size(filter.Width, filter.Height);
                    filter.ResizeControls();
                    panel.ShowControls();
                }
                // From the user or from the start-up clearing, parameters come from settings;
                // while ReadControlFile is choosing the filter, they are left for the file line.
                if (!readingFromControlFile)
                {
                    GetParametersFromINI(filter);
                    filter.FinalizeSetup();
                }
            }
            return filter;
        }
        private void GetParametersFromINI(FFT2DFilterUserControl filter)
        {
            if (filter == null)
            {
                return;
            }
            string filterParams = string.Empty;
            // Settings hold one string per filter code under FFT2CON; an empty string leaves the
            // filter's own parameters as they are.
            CSYS.GtString(TranslateForm._n("FFT2CON"), filter.FilterCode, ref filterParams);
            if (!string.IsNullOrEmpty(filterParams))
            {
                // Splitting with the same quote-aware split lets quoted values that contain spaces
                // come back as one parameter.
                filter.Parameters = split(filterParams, new Char[] { ' ' });
            }

            if (filter.FilterCode == TranslateForm._n("GNRL"))
            {
                // since generalized radially symmetric filter doesn't have its params on the same 
                // line as the rest of the filter, load from the INI settings instead
                filter.FilterFileName = GetGeneralizedRadiallySymmetricFilterFileFromINI();
            }

        }
        /// <summary>
        /// Joins the parameters with spaces, quoting any after the first that contain a space, so
        /// split can read them back; an inner empty parameter yields two spaces in a row, for
        /// example 10, empty, 5 gives 10  5, which split turns back into 10, empty, 5.
        /// </summary>
        private void SaveParametersToINI(FFT2DFilterUserControl filter)
        {
            string parameters = string.Empty;
            foreach(string s in filter.Parameters)
            {
                if (parameters.Length == 0)
                {
                    parameters = s;
                }
                else if (s.Contains(" "))
                {
                    parameters = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        TranslateForm._n("{0} \"{1}\""), parameters, s);
                }
                else
                {
                    parameters = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        TranslateForm._n("{0} {1}"), parameters, s);
                }
            }
            CSYS.SetString(TranslateForm._n("FFT2CON"), filter.FilterCode, parameters);

            if (filter.FilterCode == TranslateForm._n("GNRL"))
            {
                // since generalized radially symmetric filter doesn't have its params on the same 
                // line as the rest of the filter, save to the INI settings instead
                SetGeneralizedRadiallySymmetricFilterFileToINI(filter.FilterFileName);
            }
        }
        private FFT2DFilterUserControl SelectFilter(string filterCode, int filterNum)
        {
            // Only slots 1 to 6 exist; anything else throws before any combo changes.
            if (filterNum < 1 || filterNum > 6)
            {
                throw new ArgumentException(_("Invalid combo box selection"));
            }
            // Codes with no combo entry of their own store their variant in a field and are
            // replaced by the shared entry's code, since GetFilter reads the variant from that
            // field.
            switch (filterCode)
            {
                case "DRTP":
                case "DRTP0":
                    this.reductionToPoleType = DRTP.FromGMField;
                    filterCode = TranslateForm._n("DiffRTP");
                    break;
                case "DRTP1":
                    this.reductionToPoleType = DRTP.FromIncDecGrids;
                    filterCode = TranslateForm._n("DiffRTP");
                    break;
                case "DRVX":
                    this.derivativeType = Derivative.X;
                    filterCode = TranslateForm._n("Derivative");
                    break;
                case "DRVY":
                    this.derivativeType = Derivative.Y;
                    filterCode = TranslateForm._n("Derivative");
                    break;
                case "DRVZ":
                    this.derivativeType = Derivative.Z;
                    filterCode = TranslateForm._n("Derivative");
                    break;
            }
            if (filterNum == 1)
            {
                filter1ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 2)
            {
                filter2ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 3)
            {
                filter3ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 4)
            {
                // Slots 4 to 6 are shown before their value is set so that the filter appears in a
                // visible panel.
                HideShowFilter4(true);
                filter4ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 5)
            {
                HideShowFilter5(true);
                filter5ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 6)
            {
                HideShowFilter6(true);
                filter6ComboBox.SetValue(filterCode);
            }
            // SetValue triggers the slot's change handler, which fills this slot, so the returned
            // filter is the one just built.
            return filters[filterNum - 1];
        }
        private void ClearFilters()
        {
            // Resetting each combo runs through its change handler, which rebuilds the slot from
            // the now empty selection and updates the Clear button.
            filter1ComboBox.SelectedIndex = -1;
            filter2ComboBox.SelectedIndex = -1;
            filter3ComboBox.SelectedIndex = -1;
            filter4ComboBox.SelectedIndex = -1;
            filter5ComboBox.SelectedIndex = -1;
            filter6ComboBox.SelectedIndex = -1;

            HideShowFilter4(false);
            HideShowFilter5(false);
            HideShowFilter6(false);
            button_AddFilter.Visible = false;

            // adjust form size
            CollapsePanelControl lowestVisible = LowestVisibleCollapsePanel();
            // Fits the form to the lowest visible panel plus the button panel and a 34-pixel
            // margin; SetupFilterButton usually recomputes this right after.
            Size = new System.Drawing.Size(Width, lowestVisible.Bottom + m_panelButtons.Height + 34);
        }
        /// <summary>
        /// Clear is enabled when at least one slot holds a filter.
        /// </summary>
        private void EnableDisableClearButton()
        {
            bool enable = false;
            for (int i = 0; i < 6; ++i)
            {
                if (filters[i] != null)
                {
                    enable = true;
                    break;
                }
            }
            buttonControlClear.Enabled = enable;
        }
        private void ProcessFilters()
        {
            // Progress display is turned on, each filter processes in slot order, and progress is
            // turned off afterwards.
            CSYS.Progress(1);
            CSYS.ProgName(_("Processing filters"), 1);

            for (int i = 0; i < 6; ++i)
            {
                if (filters[i] != null)
                {
                    filters[i].Process();
                }
            }
            
            CSYS.Progress(0);
        }
        /// <summary>
        /// Label, expand button, panel and combo of a slot are always shown or hidden together, so
        /// NumberFiltersShown can count combos alone.
        /// </summary>
        private void HideShowFilter4(bool show)
        {
            labelFilter4.Visible = show;
            collapsePanelButtonControl4.Visible = show;
            collapsePanelControl4.Visible = show;
            filter4ComboBox.Visible = show;
        }
        private void HideShowFilter5(bool show)
        {
            labelFilter5.Visible = show;
            collapsePanelButtonControl5.Visible = show;
            collapsePanelControl5.Visible = show;
            filter5ComboBox.Visible = show;
        }
        private void HideShowFilter6(bool show)
        {
            labelFilter6.Visible = show;
            collapsePanelButtonControl6.Visible = show;
            collapsePanelControl6.Visible = show;
            filter6ComboBox.Visible = show;
        }

        private void SetupFilterButton()
        {
            // move up/down add filter button
            CollapsePanelControl lowestVisible = LowestVisibleCollapsePanel();

            // At six slots there is nothing left to add, so the button is hidden and the form fits
            // the last panel with the same 34-pixel margin as ClearFilters.
            if (NumberFiltersShown == 6)
            {
                button_AddFilter.Enabled = false;
                button_AddFilter.Visible = false;
                Size = new System.Drawing.Size(Width, lowestVisible.Bottom + m_panelButtons.Height + 34);
            }
            else
            {
                // The button sits one pixel under the lowest visible panel; for example a panel
                // Bottom of 300, a button panel of 40 and a button of 26 give a form height of 300
                // + 40 + 26 + 32 = 398.
                button_AddFilter.Top = lowestVisible.Bottom + 1; 
                button_AddFilter.Enabled = true;
                button_AddFilter.Visible = true;
                Size = new System.Drawing.Size(Width, lowestVisible.Bottom + m_panelButtons.Height + 
                    button_AddFilter.Height + 32);
            }
        }
        private CollapsePanelControl LowestVisibleCollapsePanel()
        {
            // Checked from slot 6 upwards, so the first visible panel found is the lowest; panel 1
            // is returned when none of the others is visible.
            if (collapsePanelControl6.Visible) { return collapsePanelControl6; }
            if (collapsePanelControl5.Visible) { return collapsePanelControl5; }
            if (collapsePanelControl4.Visible) { return collapsePanelControl4; }
            if (collapsePanelControl3.Visible) { return collapsePanelControl3; }
            if (collapsePanelControl2.Visible) { return collapsePanelControl2; }
            return collapsePanelControl1;
        }

        private void filter1_Active(object sender, EventArgs e)
        {
            // These Enter handlers only record which slot has focus, for the help lookup.
            currentFocusedFilter = 1;
        }
        private void filter2_Active(object sender, EventArgs e)
        {
            currentFocusedFilter = 2;
        }
        private void filter3_Active(object sender, EventArgs e)
        {
            currentFocusedFilter = 3;
        }
        private void filter4_Active(object sender, EventArgs e)
        {
            currentFocusedFilter = 4;
        }
        private void filter5_Active(object sender, EventArgs e)
        {
            currentFocusedFilter = 5;
        }
        private void filter6_Active(object sender, EventArgs e)
        {
            currentFocusedFilter = 6;
        }
        #endregion
        #region internal functions
        /// <summary>
        /// Check to see if the image coordinate system is defined
        /// as PROJECTED. If not, ask the user to define the source
        /// coordinate system
        /// </summary>
        /// <param name="sInGrd"></param>
        /// <param name="hIPJ"></param>
        /// <returns></returns>
        internal bool EnsureAndReturnProjectedCoordinateSystem(string sInGrd, ref CIPJ hIPJ)
        {
            // Open the input grid and check its coordinate system.
            using (CIMG img = CIMG.CreateFile(4, sInGrd, (int)IMG_FILE.READORWRITE))
            {
                // Get the coordinate system of the input grid
                img.GetIPJ(hIPJ);

                // We need a projected coordinate system to proceed
                if (hIPJ.iSourceType() != (int)IPJ_TYPE.PCS)
                {
                    // A geographic grid is refused outright; any other non-projected type goes
                    // through the coordinate system wizard, and a wizard failure also returns
                    // false.
                    if (hIPJ.iSourceType() == (int)IPJ_TYPE.GCS)
                    {
                        CSYS.DisplayMessage(_("MAGMAP Filter Design"), _("Cannot process a grid in geographic projection"));
                        return false;
                    }
                    else
                    {
                        //Message the user to define the coordinate system
                        CSYS.DisplayMessage(_("MAGMAP Filter Design"), _("The input grid requires a projected coordinate system. Please define the grid projection."));

                        using (Ixritra.GX.CoordSysWizard.CoordSysWizardMain hCSWizMain = new Ixritra.GX.CoordSysWizard.CoordSysWizardMain())
                        {
                            bool bWizardSucceeded = hCSWizMain.bRun(hIPJ, true, (int)CSYS_WIZARD_INIT_MODE.INIT_SPECIAL_FILE_GRID,
                            _("Grid name"), Path.GetFileName(sInGrd));
                            if (!bWizardSucceeded)
                            {
                                return false;
                            }
                        }
                        // Set back the coordinate system.
                        img.SetIPJ(hIPJ);
                    }
                }
            }
            // Reached when the grid was already projected or the wizard succeeded.
            return true;
        }

        internal bool CalculateIGRFParametersAtGridCenter(string sGrid, string sDate, out double inc, out double dec, out double strength)
        {
            // Outputs start at the -1e32 marker so every failure path returns them unset.
            inc = -1e32;
            dec = -1e32;
            strength = -1e32;
            //get the weighted time from the new preferred format yyyy/mm/dd
            double weightedTime = CSTR.rScanDate(sDate, 1);
            //if it couldn't decode this format, try the old one mm/dd/yy
            if (weightedTime == -1e32)
            {
                // rScanDate returns -1e32 when it cannot read the string, so each mode is tried
                // only after the previous one failed.
                weightedTime = CSTR.rScanDate(sDate, 2);
            }

            //as a last resort, try the old format mm/dd/yyyy
            if (weightedTime == -1e32)
            {
                weightedTime = CSTR.rScanDate(sDate, 3);
            }
            //if we still can't deal with it, abort
            if (weightedTime == -1e32)
            {
                MessageBox.Show(_("Enter a valid date in the format YYYY/MM/DD"), _("Calculate IGRF"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The projection object is used only for the check and is disposed even when the check
            // fails or throws.
            CIPJ ipj = null;
            try
            {
                ipj = CIPJ.Create();
                // This check may store a newly defined projection in the grid before the centre is
                // computed from it.
                if (!EnsureAndReturnProjectedCoordinateSystem(sGrid, ref ipj))
                {
                    return false;
                }
            }
            finally
            {
                if (ipj != null)
                {
                    ipj.Dispose();
                }
            }

            // Outputs are left as GetIncDecAtGridCenter set them, including its unset markers on
            // failure.
            if (!GetIncDecAtGridCenter(sGrid, weightedTime, out inc, out dec, out strength))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the grid's centre from its origin, spacing, size and rotation, converts it when
        /// the grid is projected, and evaluates IGRF there; the sentinel initial values are what is
        /// left on any failed call.
        /// </summary>
        internal bool GetIncDecAtGridCenter(string grid, double date, out double inc, out double dec, out double strength)
        {
            inc = -1e32;
            dec = -1e32;
            strength = -1e32;

            int nx = -2147483647, ny = -2147483647, format = -2147483647;
            double dx = -1e32, dy = -1e32, rot = -1e32, cx = -1e32, cy = -1e32;
            int kx = -2147483647;
            double dummy1 = -1e32, dummy2 = -1e32;
            // GridStat returns the origin in cx and cy, spacing in dx and dy, cell counts in nx
            // and ny and rotation in degrees, which are converted to radians below.
            CIMU.GridStat(grid, ref format, ref nx, ref ny, ref dx, ref dy, ref kx, ref cx, ref cy, ref rot, ref dummy1, ref dummy2);

            // convert to radians
            rot *= Math.PI / 180;

            // specify grid cell at center = (Ox + (W/2), Oy + (H/2)) 
            double x = cx + (Math.Cos(rot) * dx * nx * 0.5) - (Math.Sin(rot) * dy * ny * 0.5);
            // Half the grid extent is rotated and added to the origin; for example with no
            // rotation, cx 1000, dx 10 and nx 200 give x = 1000 + 10 * 200 * 0.5 = 2000, while a
            // 90 degree rotation gives x = cx - dy * ny * 0.5.
            double y = cy + (Math.Sin(rot) * dx * nx * 0.5) + (Math.Cos(rot) * dy * ny * 0.5);

            using (CIMG img = CIMG.CreateFile(-32767, grid, (int)IMG_FILE.READONLY))
            {
                using (CIPJ sourceIPJ = CIPJ.Create())
                {
                    img.GetIPJ(sourceIPJ);

                    // Projected coordinates are converted in place through a projection built from
                    // the grid's system with a null target; geographic grids keep their
                    // coordinates, and any other type stops with an error.
                    if (sourceIPJ.iSourceType() == (int)IPJ_TYPE.PCS)
                    {
                        using (CPJ ipjToIpj = CPJ.CreateIPJ(sourceIPJ, null))
                        {
                            ipjToIpj.ConvertXY(ref x, ref y);
                        }
                    }
                    else if (sourceIPJ.iIsGeographic() != 1)
                    {
                        MessageBox.Show(_("Unable to calculate the IGRF values. The input grid must have a projected coordinate system."), 
                            _("Calculate IGRF"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // igrf.dat uses 5 year increments
            // startDate = MIN date, endDate = MAX date
            string s_igrfDat = TranslateForm._n("igrf.dat");
            double startDate = -1e32, endDate = -1e32;
            // DateRange fills the earliest and latest years held in the IGRF data file.
            CIGRF.DateRange(s_igrfDat, ref startDate, ref endDate);

            int intDate = (int)(Math.Floor(date));
            // The end is widened by five years, matching the step of the data.
            endDate += 5;

            // adjust IGRF date
            intDate = intDate - (intDate % 5);
            if (intDate == endDate)
            {
                intDate -= 5;
            }

            // if date is not within the startDate - endDate range, user needs to change IGRF year range
            if( (startDate != -1e32 && startDate > date) || 
                (endDate != -1e32 && endDate < date) )
            {
                string message = string.Format(_("The input date {0} is outside the IGRF calculation valid range {1}-{2}."),
                    (int)Math.Floor(date), startDate, endDate);
                MessageBox.Show(message, _("Calculate IGRF"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // calculate IGRF
            using (CIGRF igrf = CIGRF.Create(date, intDate, s_igrfDat))
            {
                igrf.Calc(0, x, y, ref strength, ref inc, ref dec); // 0 since calculation is on surface
            }

            // round to proper precision
            inc = Math.Round(inc, 2);
            dec = Math.Round(dec, 2);
            strength = Math.Round(strength, 1);

            return true;
        }
        #endregion

        protected override void ShowHelp()
        {
            // The topic must be chosen before the base shows help.
            SetHelpTopicForFocusedControl();
            base.ShowHelp();
        }

        private void SetHelpTopicForFocusedControl()
        {
            // With no filter in the focused slot the form's main topic is used; otherwise the
            // filter's own topic ID is used when set, else a topic built from the filter's help
            // code.
            if (filters[currentFocusedFilter - 1] != null)
            {
                if (string.IsNullOrEmpty(filters[currentFocusedFilter - 1].HelpTopicID))
                {

                    HelpTopicID = string.Format(TranslateForm._n("GXHELP.fft2con_{0}"), filters[currentFocusedFilter - 1].HelpCode);
                }
                else
                {
                    HelpTopicID = filters[currentFocusedFilter - 1].HelpTopicID;
                }
            }
            else
            {
                HelpTopicID = TranslateForm._n("GXHELP.fft2con_main");
            }
        }
    }
}
