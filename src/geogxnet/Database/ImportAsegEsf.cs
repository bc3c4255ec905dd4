/*
 * Shows a dialog that picks an ASEG-ESF text file and a target database, then converts the file
 * and imports it. Run either shows the form or, in batch mode, loads its saved settings, and then
 * calls Execute. Execute walks the file in order: a version line, fixed header key/value lines,
 * '@' keyword lines, a channel name row, then data rows. It writes the data as a tab-separated
 * temporary file plus an import template, creates the database with CreateDatabaseDirectly, and
 * runs CDU.ImportIoGAS on both files. It then sets coordinate channels, units, array base
 * coordinates and header settings; the dialog values live in the ASEGESF group of the INI
 * component.
 */
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Database.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Ixritra.GX.Database
{
    /// <summary>
    /// Provides the user interface to import ASEG-ESF files.
    /// </summary>
    [Translation("core", "GX/Database")]
    public class ImportAsegEsf : BaseForm
    {
        /// <summary>
        /// Set by Execute only after the new database is loaded and locked; Execute's finally block
        /// takes a non-null hDB as the sign that hEDB must be unlocked.
        /// </summary>
        private CEDB hEDB;
        private CDB hDB;
        /// <summary>
        /// Created after the database is locked and disposed in Execute's finally block when it is
        /// not null.
        /// </summary>
        private CMETA meta;
        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl labelControl2;
        private FileEditControl fileEditEsf;
        /// <summary>
        /// Holds the FILE and DATABASE string parameters of group ASEGESF, each tied to one file
        /// box; Run loads the controls from it in batch mode and the OK handler writes them back to
        /// disk.
        /// </summary>
        private INI ini;
        private FileEditControl fileEditDatabase;
        private LabelControl labelControl1;
        private string userMetaFilePath = string.Empty;
        /// <summary>
        /// Matches the version marker, such as 'VER:1 ' followed by a comment; whitespace must
        /// follow the digits, and the text after the whole match is kept as the COMMENT header
        /// entry.
        /// </summary>
        private Regex _reVersion = new Regex(@"VER:(\d+)\s+", RegexOptions.IgnoreCase);
        /// <summary>
        /// Finds a channel-group prefix followed by digits anywhere in a name, so 'CH12' and 'XCH3'
        /// both give the group CH; the first group of the first match names the array a column
        /// joins.
        /// </summary>
        private Regex _reChannel = new Regex(@"(CH|IP|M|ARES|MAG|PH)(\d+)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Replaces each non-word character with '_' to build channel names, so 'CH[0]' becomes
        /// 'CH_0_'.
        /// </summary>
        private Regex _reNames = new Regex(@"\W");
        /// <summary>
        /// Matches names that start with C, F, T or P, an optional X or Y, then a digit (C1, TX1,
        /// F2Y); these columns get the UNITS.LENGTH unit.
        /// </summary>
        private Regex _reDataPat = new Regex(@"^[CFTP][XY]?\d");
        /// <summary>
        /// Captures the text inside the first parentheses of a header name, so 'DEPTH(m)' yields
        /// the unit 'm'.
        /// </summary>
        private Regex _reUnits = new Regex(@"\(([^\)]+)\)");

        /// <summary>
        /// Constructor - for internal use only
        /// </summary>
        public ImportAsegEsf()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor - for internal use only
        /// </summary>
        /// <param name="pGeo"></param>
        public ImportAsegEsf(IntPtr pGeo) : base(pGeo)
        {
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

        /// <summary>
        /// Initialize the form.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation and the base initialisation run between the start and end of form
            // growth, so the form can grow to fit them.
            StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Validate the dialog items
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Adds no checks of its own; the result is whatever the base validation returns.
            bool bSuccess = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Runs the ASEG-ESF import UI. Shows the dialog modally in interactive mode
        /// and then imports the ESF file into a database.
        /// </summary>
        [CGX("")]
        public void Run()
        {
            // NOTE: You must declare a return value of void for the Ixritra Executable Interface to find the method.

            // Initial return result
            DialogResult dlgResult = DialogResult.OK;

            // In batch mode no dialog is shown: RefreshControls loads the saved INI values into
            // the file boxes and dlgResult stays OK, so Execute still runs.
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() == 0)
                {
                    ini.RefreshControls();
                }
                else
                {
                    dlgResult = ShowDialog();
                }
            }
            catch (ApplicationException x)
            {
                // Cancel x.Message.Length>0 or, in batch mode, "" returns a nonfatal error.
                if (x.Message.Length > 0)
                {
                    CSYS.Abort(x.Message);
                }
                else
                {
                    // An empty message becomes Cancel, so the import below is skipped without an
                    // abort.
                    dlgResult = DialogResult.Cancel;
                }
            }
            catch (Exception x)    // abort system
            {
                // The InitializeForm() ShowDialog failed, raise a fatal error.
                CSYS.Abort(CreateGXFailureMessage(x.Message));
            }

            // Execute runs only after OK in the dialog or in batch mode; Cancel or an
            // empty-message setup failure skips it.
            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    // Execute handles its own errors in interactive mode. This catch covers its
                    // batch-mode failures and errors that escape it.
                    Execute();
                }
                catch(Exception x)
                {
                    // ok so no GX object to close
                    if (x.Message.Length > 0)
                    {
                        CSYS.Abort(x.Message);   // raise a fatal (for GX's) error
                    }
                }
            }
        }

        /// <summary>
        /// Builds a column converter that turns a cell exactly equal to nullExpr into '0' and
        /// passes every other cell through; the comparison is ordinal and case-sensitive.
        /// </summary>
        private ColumnAction ConvertNull(string nullExpr)
        {
            return new ColumnAction(s => string.Equals(nullExpr, s) ? "0" : s);
        }

        /// <summary>
        /// Parses the ESF file with masterChoice as a state (0 version, 1 fixed header, 2 keywords
        /// and channel row, 3 data), writes converted rows and a template to temporary files, then
        /// creates, fills and annotates the database. HDRDictFixed collects key=value header lines,
        /// HDRDictKeyword collects '@' lines, and the other locals carry column positions, units
        /// and array groups. Errors are rethrown in batch mode and shown in interactive mode; the
        /// finally block unlocks a locked database and tries to remove the temporary files.
        /// </summary>
        private void Execute()
        {
            //
            // NOTE that all processing need to occur in this method.
            //
            string[] BLANKS = new string[2] { " ", "\t" };
            // A key and its value may be joined by either ':' or '='.
            string[] EQUALset = new string[2] { ":", "=" };
            Dictionary<string, string> HDRDictFixed = new Dictionary<string, string>(512);
            Dictionary<string, string> HDRDictKeyword = new Dictionary<string, string>(512);
            // Maps each original upper-case column name, with units removed, to its index; a
            // repeated name keeps the last index. Station, coordinate and current lookups use
            // these names, not the renamed array names.
            Dictionary<string, int> ColumnIDs = new Dictionary<string, int>(64);
            Dictionary<string, string> Units = new Dictionary<string, string>();
            string Easting_Field = null;
            string Northing_Field = null;
            string Current_Field = null;
            ColumnAction[] convertor = null;
            string[] nameUnits = null;
            ImportChannelData[] chanMeta = null;
            // One entry per channel-group prefix; Item2 counts how many columns were renamed into
            // that array.
            List<Tuple<string, int>> arrayValues = new List<Tuple<string, int>>();
            // Index of the first LINE, BOREHOLE, HOLE or PROFILE column, or -1 when there is none.
            int Line_Field_Index = -1;
            bool meta_ready = false;
            bool firstTime;
            string esf = string.Empty;
            // The dialog is validated again here so batch runs, which never press OK, are checked
            // too; a failure aborts with the returned message.
            if (!bValidateDialog(ref esf, false))
                CSYS.Abort(esf);
            string tempPath = null;
            string tempMetaPath = null;
            StreamWriter tempFile = null;
            StreamReader ascFile = null;
            int masterChoice = 0;
            // lineCount counts data rows since the last header line; recordCount counts every line
            // read and numbers the header warnings.
            int columnCount = 0, lineCount = 0, recordCount = 0;
            StringBuilder failedParseBuilder = new StringBuilder();

            // Base coordinate kind passed to SetVABaseCoordinateInfo: 0 none, 1 from TIMESSTART
            // with TIMESEND, 2 from DELAY or TIMES, 3 from F.
            int baseCoordinateType = 0;
            // Set only in the TIMESSTART case, where it takes the first window start.
            double totalTime = 0.0;

            try
            {
                string asc = fileEditEsf.CurrentValue().Trim();

                string gdb = fileEditDatabase.CurrentValue().Trim();
                // With no database given, the name is the ESF file name with its directory dropped
                // and '.gdb' added, e.g. 'survey.esf' gives 'survey.gdb'; it is saved as the
                // ASEGESF DATABASE setting and shown in the dialog.
                if (string.IsNullOrEmpty(gdb))
                {
                    gdb = Path.GetFileNameWithoutExtension(asc) + ".gdb";
                    CSYS.SetString(TranslateForm._n("ASEGESF"), TranslateForm._n("DATABASE"), gdb);
                    ini.RefreshControls();
                }

                // create temporary text only file to import
                tempPath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(asc) + ".csv");
                // The temporary data file takes the ESF base name with '.csv' in the system temp
                // folder, is written as ASCII and replaces any file of that name.
                tempFile = new StreamWriter(tempPath, false, Encoding.ASCII);

                ascFile = new StreamReader(asc);
                string line;
                while ((line = ascFile.ReadLine()) != null)
                {
                    recordCount++;
                    // Lines starting with a backslash or slash are skipped in every state, though
                    // they still count in recordCount.
                    if (line.StartsWith("\\") || line.StartsWith("/"))
                    {
                        // comment lines
                        continue;
                    }

                    MatchCollection mc;
                    Match m;
                    switch (masterChoice)
                    {
                        case 0:
                            // The first non-comment line must carry the version: if it does not
                            // match, VER stays missing and the import stops.
                            m = _reVersion.Match(line, 0);
                            if (m.Success)
                            {
                                HDRDictFixed["VER"] = m.Groups[1].Value;
                                HDRDictFixed["COMMENT"] = line.Substring(m.Index + m.Length);
                                masterChoice = 1;
                            }
                            if (!HDRDictFixed.ContainsKey("VER"))
                            {
                                throw new Exception("The mandatory key VER is not present. Possibly not an ASEG-ESF file.");
                            }
                            else
                            {
                                int version = 0;
                                // A version that is not a number is reported as 0; any value other
                                // than 1 stops the import.
                                if (!int.TryParse(HDRDictFixed["VER"], out version) || (version != 1))
                                {
                                    throw new Exception(string.Format(@_("Only version 1 is expected; file has version {0}."), version));
                                }
                            }
                            continue;

                        case 1:
                            // The first line starting with '@' ends the fixed header; the jump to
                            // case 2 parses that same line as keywords.
                            if (line.StartsWith("@"))
                            {
                                masterChoice = 2;
                            }
                            else
                            {
                                string[] kvs = line.Split(BLANKS, StringSplitOptions.RemoveEmptyEntries);
                                for (int i = 0; i < kvs.Length; i++)
                                {
                                    // Each blank-separated token is split at its first ':' or '='
                                    // only, so 'DATE:12:00' keeps '12:00' as the value; tokens
                                    // with no separator or no value are collected for one warning
                                    // after parsing.
                                    string[] kv = kvs[i].Split(EQUALset, 2, StringSplitOptions.RemoveEmptyEntries);
                                    if (kv.Length == 2)
                                    {
                                        // Keys are stored upper-case and a repeated key keeps the
                                        // last value.
                                        HDRDictFixed[kv[0].Trim().ToUpper()] = kv[1].Trim();
                                    }
                                    else
                                    {
                                        failedParseBuilder.AppendFormat("\n\rLine {0}: {1}", recordCount, kvs[i]);
                                    }
                                }
                                continue;
                            }
                            goto case 2;

                        case 2:         /* Layout */
                            // The first line after the keywords that does not start with '@' is
                            // the channel row; after it every line is treated as data.
                            if (!line.StartsWith("@"))
                            {
                                // channel name/units  line preferred
                                masterChoice = 3;
                                nameUnits = line.Split(BLANKS, StringSplitOptions.RemoveEmptyEntries);
                                // chanMeta gets one slot per column; the slots are filled from the
                                // first data row.
                                chanMeta = new ImportChannelData[nameUnits.Length];
                                for (int i = 0; i < nameUnits.Length; i++)
                                {
                                    // A unit in parentheses is cut off the name and kept in Units
                                    // under the bare upper-case name.
                                    mc = _reUnits.Matches(nameUnits[i]);
                                    if (mc.Count > 0)
                                    {
                                        nameUnits[i] = nameUnits[i].Substring(0, mc[0].Index).ToUpper();
                                        Units[nameUnits[i]] = mc[0].Groups[1].Value;
                                    }
                                    else
                                    {
                                        nameUnits[i] = nameUnits[i].ToUpper();
                                    }
                                    ColumnIDs[nameUnits[i]] = i;
                                }

                                // Columns whose slot stays null here are copied to the data file
                                // unchanged.
                                convertor = new ColumnAction[nameUnits.Length];
                                string type = null;

                                // DATATYPE is read from the fixed header only; '@' keywords are
                                // not consulted.
                                if (HDRDictFixed.ContainsKey("DATATYPE"))
                                {
                                    type = HDRDictFixed["DATATYPE"];
                                }
                                if (type == null)
                                {
                                    throw new Exception("The mandatory key DATATYPE is not present. Possibly not an ASEG-ESF file.");
                                }

                                // Every data type needs one of these station column names, checked
                                // against the names with units removed.
                                if (!ColumnIDs.ContainsKey("STATION") &&
                                    !ColumnIDs.ContainsKey("READING") &&
                                    !ColumnIDs.ContainsKey("SOUNDING") &&
                                    !ColumnIDs.ContainsKey("STN") &&
                                    !ColumnIDs.ContainsKey("FID") &&
                                    !ColumnIDs.ContainsKey("FIDUCIAL"))
                                {
                                    throw new Exception("Missing required column STATION.");
                                }

                                // For TDIP and FDIP a first-electrode column is required, a second
                                // one too when ARRAY is USER, and the current column is looked up
                                // in the order CURRENT, I, TXI, CURR; a missing current column
                                // only shows a message.
                                if (String.Equals(type, "TDIP", StringComparison.OrdinalIgnoreCase) ||
                                    String.Equals(type, "FDIP", StringComparison.OrdinalIgnoreCase))
                                {
                                    // Validate DIP specific data
                                    bool valid = true;
                                    if (valid)
                                    {
                                        valid &= ColumnIDs.ContainsKey("C1X") ||
                                                 ColumnIDs.ContainsKey("T1X") ||
                                                 ColumnIDs.ContainsKey("TX1") ||
                                                 ColumnIDs.ContainsKey("FX1") ||
                                                 ColumnIDs.ContainsKey("F1X") ||
                                                 ColumnIDs.ContainsKey("C1") ||
                                                 ColumnIDs.ContainsKey("F1") ||
                                                 ColumnIDs.ContainsKey("C1EAST") ||
                                                 ColumnIDs.ContainsKey("C1_STATION");
                                    }
                                    if (!valid)
                                    {
                                        throw new Exception(@_("Missing required column C1X or any of its alternatives."));
                                    }
                                    if (HDRDictFixed.ContainsKey("ARRAY") &&
                                        HDRDictFixed["ARRAY"].Equals("USER", StringComparison.OrdinalIgnoreCase))
                                    {
                                        valid &= ColumnIDs.ContainsKey("C1Y") ||
                                                 ColumnIDs.ContainsKey("T1Y") ||
                                                 ColumnIDs.ContainsKey("TY1") ||
                                                 ColumnIDs.ContainsKey("FY1") ||
                                                 ColumnIDs.ContainsKey("F1Y") ||
                                                 ColumnIDs.ContainsKey("C2") ||
                                                 ColumnIDs.ContainsKey("F2") ||
                                                 ColumnIDs.ContainsKey("F2X") ||
                                                 ColumnIDs.ContainsKey("C2E") ||
                                                 ColumnIDs.ContainsKey("T2X") ||
                                                 ColumnIDs.ContainsKey("TX2") ||
                                                 ColumnIDs.ContainsKey("C2_STATION");
                                    }
                                    if (!valid)
                                    {
                                        throw new Exception(@_("Missing required column C1Y or any of its alternatives."));
                                    }
                                    foreach (string c in new string[] { "CURRENT", "I", "TXI", "CURR" })
                                    {
                                        if (ColumnIDs.ContainsKey(c))
                                        {
                                            Current_Field = c;
                                            break;
                                        }
                                    }
                                    if (Current_Field == null)
                                    {
                                        CSYS.DisplayMessage(Text, "Missing required column CURRENT or one of its alternatives (I, TXI, CURR).");
                                    }
                                }
                                else if (!string.Equals(type, "TEM", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "FEM", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "VOLTAGE", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "APPRES", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "APPCOND", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "AM", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "CSAMT", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "DCRES", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "ERI", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "MMRT", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "MMRF", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "SP", StringComparison.OrdinalIgnoreCase) &&
                                         !string.Equals(type, "MALM", StringComparison.OrdinalIgnoreCase))
                                {
                                    // Types outside this list still import; the message only warns
                                    // that no type checks were made.
                                    CSYS.DisplayMessage(Text, string.Format(@_("Data type {0} not supported, importing data without any further checks."), type));
                                }

                                // Counts how many columns share each channel-group prefix, e.g.
                                // CH1 CH2 CH3 IP1 gives CH=3 and IP=1.
                                Dictionary<string, int> arrayCandidates = new Dictionary<string, int>();
                                for (int i = 0; i < nameUnits.Length; i++)
                                {
                                    mc = _reChannel.Matches(nameUnits[i]);
                                    if (mc.Count > 0)
                                    {
                                        string key = mc[0].Groups[1].Value.ToUpper();
                                        if (arrayCandidates.ContainsKey(key))
                                        {
                                            arrayCandidates[key] = arrayCandidates[key] + 1;
                                        }
                                        else
                                        {
                                            arrayCandidates.Add(key, 1);
                                        }
                                    }
                                }

                                if (arrayCandidates.Count > 0)
                                {
                                    // Prefixes are ordered by falling count; prefixes with equal
                                    // counts have no fixed order.
                                    string[] keys = new string[arrayCandidates.Count];
                                    arrayCandidates.Keys.CopyTo(keys, 0);

                                    //Compile a descending list of cannel names ordered by occurrence
                                    Array.Sort(keys,
                                        (a, b) => Math.Sign(arrayCandidates[b] - arrayCandidates[a]));

                                    foreach (string key in keys)
                                    {
                                        // Each group starts with element count 0; the renaming
                                        // loop below raises it.
                                        arrayValues.Add(new Tuple<string, int>(key, 0));
                                    }
                                }

                                // Find DATA columns and add parameters to convert the data
                                for (int j = 0; j < nameUnits.Length; j++)
                                {
                                    // Any name containing DATE gets a converter from a number to
                                    // year/month/day, rounded to the nearest integer first. Values
                                    // under 1000000 are read as YYMMDD in the 2000s, e.g. 230415
                                    // gives '2023/4/15'; values over 19000000 as YYYYMMDD, e.g.
                                    // 20230415 gives '2023/4/15'; values in between are left as
                                    // read.
                                    if (nameUnits[j].IndexOf("DATE") >= 0)
                                    {
                                        convertor[j] = new ColumnAction(
                                            delegate(string str)
                                        {
                                            double number = 0;
                                            int date = 0;

                                            if (double.TryParse(str, out number))
                                            {
                                                date = (int)(number + 0.5);
                                            }

                                            if (date < 1000000)
                                            {
                                                return string.Format("{0}/{1}/{2}", date / 10000 + 2000, date % 10000 / 100, date % 100);
                                            }
                                            else if (date > 19000000)
                                            {
                                                return string.Format("{0}/{1}/{2}", date / 10000, date % 10000 / 100, date % 100);
                                            }

                                            return str;
                                        });
                                    }
                                    else if (nameUnits[j].Equals("TIME"))
                                    {
                                        // A column named exactly TIME is read as seconds of the
                                        // day, truncated, and written as HHMMSS, e.g. 3725.9 gives
                                        // '010205'; values above 86400 or that do not parse are
                                        // left as read.
                                        convertor[j] = new ColumnAction(
                                            delegate(string str)
                                        {
                                            float number = 0;
                                            int time = 0;

                                            if (float.TryParse(str, out number))
                                            {
                                                time = (int)number;
                                                if (time > 86400)
                                                {
                                                    return str;
                                                }
                                                return string.Format("{0:00}{1:00}{2:00}", time / 3600, time % 3600 / 60, time % 60);
                                            }

                                            return str;
                                        });
                                    }

                                    // A column whose prefix matches a group is renamed PREFIX[n]
                                    // with n counting up in column order, e.g. CH1 CH2 CH3 become
                                    // CH[0] CH[1] CH[2] and the CH entry ends at 3. The DATE and
                                    // TIME checks above see the name before renaming.
                                    mc = _reChannel.Matches(nameUnits[j]);
                                    for (int i = 0; i < arrayValues.Count; i++)
                                    {
                                        if (mc.Count > 0 &&
                                            !string.IsNullOrEmpty(arrayValues[i].Item1) &&
                                            string.Equals(arrayValues[i].Item1, mc[0].Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                                        {
                                            nameUnits[j] = string.Format("{0}[{1}]", arrayValues[i].Item1, arrayValues[i].Item2);
                                            arrayValues[i] = new Tuple<string, int>(arrayValues[i].Item1, arrayValues[i].Item2 + 1);
                                            break;
                                        }
                                    }
                                }

                                // Writes the renamed names as the tab-separated first row of the
                                // temporary file and notes the first line column.
                                columnCount = 0;
                                firstTime = true;
                                for (int j = 0; j < nameUnits.Length; j++)
                                {
                                    if (!firstTime)
                                    {
                                        tempFile.Write('\t');
                                    }
                                    tempFile.Write(nameUnits[j]);
                                    if (Line_Field_Index<0)
                                    {
                                        if (string.Equals(nameUnits[j], "LINE", StringComparison.OrdinalIgnoreCase) ||
                                            string.Equals(nameUnits[j], "BOREHOLE", StringComparison.OrdinalIgnoreCase) ||
                                            string.Equals(nameUnits[j], "HOLE", StringComparison.OrdinalIgnoreCase) ||
                                            string.Equals(nameUnits[j], "PROFILE", StringComparison.OrdinalIgnoreCase))
                                        {
                                            Line_Field_Index = j;
                                        }
                                    }
                                    columnCount++;
                                    firstTime = false;
                                }
                                tempFile.WriteLine();
                            }
                            else
                            {
                                // keyword definition line
                                string[] kvs = line.Split(BLANKS, StringSplitOptions.RemoveEmptyEntries);
                                for (int i = 0; i < kvs.Length; i++)
                                {
                                    // Keyword tokens are split at every ':' or '=', so a value
                                    // holding either separator is reported as malformed; the key
                                    // drops its first character, the '@' in a token such as
                                    // '@DELAY=0.1,0.2'.
                                    string[] kv = kvs[i].Split(EQUALset, StringSplitOptions.RemoveEmptyEntries);
                                    if (kv.Length == 2)
                                    {
                                        HDRDictKeyword[kv[0].Trim().Substring(1).ToUpper()] = kv[1].Trim();
                                    }
                                    else
                                    {
                                        failedParseBuilder.AppendFormat("Spaces, tabs and carriage returns are used as delimiters and should not appear in a keyword definition.\n\rLine {0}: {1}",
                                            recordCount, kvs[i]);
                                    }
                                }
                            }
                            // Every keyword or channel line resets the data row count, so
                            // lineCount only counts rows after the channel row.
                            lineCount = 0;
                            continue;
                    }

                    // data lines
                    string[] itms = line.Split(BLANKS, StringSplitOptions.RemoveEmptyEntries);
                    firstTime = true;
                    // Each data row must hold as many blank-separated values as the channel row
                    // has names; the error number counts data rows from 1, not file lines.
                    if (itms.Length != nameUnits.Length)
                    {
                        throw new Exception(string.Format("Row {0} data count doesn't match header.", lineCount + 1));
                    }

                    for (int j = 0; j < convertor.Length; j++)
                    {
                        // Cells run through the column's converter if it has one; a null result is
                        // left out of the row entirely.
                        string value = convertor[j] != null ? convertor[j](itms[j]) : itms[j];

                        if (value != null)
                        {
                            if (!firstTime)
                            {
                                tempFile.Write('\t');
                            }
                            tempFile.Write(value);
                            firstTime = false;
                        }
                    }

                    // The first data row fixes each column's type, width and decimals; later rows
                    // can only raise decimals and width.
                    if (!meta_ready)
                    {
                        // Get meta data
                        for (int index = 0; index < itms.Length; index++)
                        {
                            ImportChannelData channelData = new ImportChannelData();

                            channelData.Width = itms[index].Length;
                            channelData.Name = _reNames.Replace(nameUnits[index], "_");
                            double test;
                            // A value that parses as a number, or '*', makes a DOUBLE channel;
                            // anything else makes ASCII with 0 decimals. Width starts as the text
                            // length and decimals count digits after the last '.', e.g. '12.345'
                            // gives width 6 and 3 decimals.
                            if (double.TryParse(itms[index], out test) || String.Equals(itms[index].Trim(), "*"))
                            {
                                channelData.Type = TranslateForm._n("DOUBLE");
                                channelData.IsFloat = true;
                                int dotIndex = itms[index].LastIndexOf('.');
                                int expIndex = itms[index].LastIndexOf("E", StringComparison.OrdinalIgnoreCase);
                                // With an exponent, width drops the exponent part and decimals
                                // shift by it: '1.25E-3' has length 7 and E at 4, so width is 4
                                // and decimals are 4 - 1 - 1 - (-3) = 5, never below 0.
                                if (expIndex > 0)
                                {
                                    channelData.Width = channelData.Width - (itms[index].Length - expIndex);
                                    int exp = 0;
                                    if (int.TryParse(itms[index].Substring(expIndex + 1), out exp))
                                    {
                                        channelData.Decimal = dotIndex < 0 ? 0 : Math.Max(0, channelData.Width - dotIndex - 1 - exp);
                                    }
                                    else
                                    {
                                        channelData.Decimal = dotIndex < 0 ? 0 : channelData.Width - dotIndex - 1;
                                    }
                                }
                                else
                                {
                                    channelData.Decimal = dotIndex < 0 ? 0 : itms[index].Length - dotIndex - 1;
                                }
                            }
                            else
                            {
                                channelData.Type = TranslateForm._n("ASCII");
                                channelData.Decimal = 0;
                            }
                            chanMeta[index] = channelData;
                        }
                        meta_ready = true;
                    }
                    else
                    {
                        // For later rows, a float column whose value shows more decimals than
                        // recorded grows width and decimals by the difference; the width measured
                        // is capped at the recorded width, so after '12.345' (width 6, 3 decimals)
                        // the value '1.23456' gives 4 decimals and width 7.
                        for (int index = 0; index < chanMeta.Length; index++)
                        {
                            if (chanMeta[index].IsFloat)
                            {
                                // Check decimal places
                                int dotIndex = itms[index].LastIndexOf('.');
                                int expIndex = itms[index].LastIndexOf("E", StringComparison.OrdinalIgnoreCase);
                                int actualWidth = Math.Min(chanMeta[index].Width, itms[index].Length);
                                int currentdecimal = 0;

                                if (expIndex > 0)
                                {
                                    int expVal = 0;
                                    actualWidth = Math.Min(chanMeta[index].Width, expIndex);
                                    if (int.TryParse(itms[index].Substring(expIndex + 1), out expVal))
                                    {
                                        currentdecimal = dotIndex < 0 ? 0 : Math.Max(0, actualWidth - dotIndex - 1 - expVal);
                                    }
                                    else
                                    {
                                        currentdecimal = dotIndex < 0 ? 0 : actualWidth - dotIndex - 1;
                                    }
                                }
                                else
                                {
                                    currentdecimal = dotIndex < 0 ? 0 : actualWidth - dotIndex - 1;
                                }

                                if (currentdecimal > chanMeta[index].Decimal)
                                {
                                    chanMeta[index].Width += currentdecimal - chanMeta[index].Decimal;
                                    chanMeta[index].Decimal = currentdecimal;
                                }
                            }
                        }
                    }
                    lineCount++;
                    tempFile.WriteLine();

                } // inner while
                #region Various ways to import data

                // An empty channel row, or no data rows after it, stops the import before any
                // database is created.
                if (columnCount == 0 || lineCount == 0)
                {
                    throw new Exception(@_("No data rows found. Possibly a corrupted ASEG-ESF file."));
                }
                if (masterChoice == 0)
                {
                    throw new Exception(@_("Missing format version. Possibly not an ASEG-ESF file."));
                }
                if (masterChoice < 3)
                {
                    throw new Exception(@_("No data rows found. Possibly a corrupted ASEG-ESF file."));
                }
                // Header tokens that could not be split into key and value are reported together
                // but do not stop the import.
                if (failedParseBuilder.Length > 0)
                {
                    CSYS.DisplayMessage(Text, @_("Malformed text found in header. ") + failedParseBuilder.ToString());
                }

                if (CSYS.iInteractive() != 0)
                {
                    // Collar and survey files only draw a notice in interactive mode; the import
                    // still goes on.
                    if (HDRDictFixed.ContainsKey("COLLARFILE"))
                    {
                        CSYS.DisplayMessage(Text, @_("Encountered Collar data file. Please use the Drillhole extension to import collar data."));
                    }
                    else if (HDRDictFixed.ContainsKey("SURVEYFILE") ||
                            HDRDictFixed.ContainsKey("SRVFILE"))
                    {
                        CSYS.DisplayMessage(Text, @_("Encountered Survey data file. Please use the Drillhole extension to import survey data."));
                    }
                }

                // The input and the data file are closed here so the data file is complete on disk
                // before the import reads it.
                ascFile.Close();
                ascFile = null;

                tempFile.Flush();
                tempFile.Close();

                // create temporary meta data to import
                tempMetaPath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(asc) + ".i3");
                // Builds the import template describing the temporary data file, written beside it
                // with the '.i3' extension.
                tempFile = new StreamWriter(tempMetaPath, false, Encoding.ASCII);

                tempFile.WriteLine(TranslateForm._n("/ Template created by Ixritra.GX.Database.ImportAsegEsf"));
                tempFile.WriteLine(TranslateForm._n("[IMPORT ARCHIVE]"));
                tempFile.WriteLine(TranslateForm._n("FILEHEADER   1"));
                tempFile.WriteLine(TranslateForm._n("RECORDFORM   DELIM,\"\",\"\\t\",\"\",\"\\\"\""));
                tempFile.WriteLine(TranslateForm._n("SKIPSTRING \"/\""));

                if (Line_Field_Index != -1)
                {
                    // The line column is given by its index and first-row width, and gets no DATA
                    // or CHAN entry of its own below.
                    tempFile.WriteLine(TranslateForm._n("LINENUMBER   {0},{1},NORMAL"),
                        Line_Field_Index, chanMeta[Line_Field_Index].Width);
                }

                // Holds base coordinate values for the array channels, filled from the first of
                // DELAY (or TIMES), F, or TIMESSTART with TIMESEND that the keywords provide.
                CVV highSpeed = CVV.Create(1, 0);
                string[] delayTime = null;
                // TIMES is used as DELAY when DELAY is absent, and is removed so it is not stored
                // twice.
                if (!HDRDictKeyword.ContainsKey("DELAY") && HDRDictKeyword.ContainsKey("TIMES"))
                {
                    HDRDictKeyword["DELAY"] = HDRDictKeyword["TIMES"];
                    HDRDictKeyword.Remove("TIMES");
                }
                if (HDRDictKeyword.ContainsKey("DELAY"))
                {
                    baseCoordinateType = 2;
                    delayTime = HDRDictKeyword["DELAY"].Split(',');
                    highSpeed.SetLen(delayTime.Length);
                    highSpeed.FillReal(-1e32);
                    // Each comma-separated value becomes one element; a value that does not parse
                    // becomes 0.
                    for (int i = 0; i < delayTime.Length; i++)
                    {
                        double val;
                        if (!double.TryParse(delayTime[i], out val))
                        {
                            val = 0;
                        }
                        highSpeed.SetReal(i, val);
                    }
                }
                else if (HDRDictKeyword.ContainsKey("F"))
                {
                    baseCoordinateType = 3;
                    delayTime = HDRDictKeyword["F"].Split(',');
                    highSpeed.SetLen(delayTime.Length);
                    highSpeed.FillReal(-1e32);
                    for (int i = 0; i < delayTime.Length; i++)
                    {
                        double val;
                        if (!double.TryParse(delayTime[i], out val))
                        {
                            val = 0;
                        }
                        highSpeed.SetReal(i, val);
                    }
                }
                else if (HDRDictKeyword.ContainsKey("TIMESSTART") && HDRDictKeyword.ContainsKey("TIMESEND"))
                {
                    string[] starts = HDRDictKeyword["TIMESSTART"].Split(',');
                    string[] ends = HDRDictKeyword["TIMESEND"].Split(',');
                    // Start and end lists must have the same count, otherwise no base coordinates
                    // are set. totalTime takes the first start and each element is a window
                    // length: starts '0.1,0.2,0.4' with ends '0.2,0.4,0.8' give totalTime 0.1 and
                    // values 0.1, 0.2, 0.4, the last being the final end minus the final start.
                    if (starts.Length == ends.Length)
                    {
                        baseCoordinateType = 1;
                        highSpeed.SetLen(starts.Length);
                        highSpeed.FillReal(-1e32);
                        double start = 0, end = 0;
                        double.TryParse(starts[0], out start);
                        double dt = 0;
                        totalTime = start;
                        for (int i = 1; i < starts.Length; i++)
                        {
                            double prevStart = start;
                            if (double.TryParse(starts[i], out start))
                            {
                                dt = start - prevStart;
                            }
                            else
                            {
                                dt = 0;
                            }
                            highSpeed.SetReal(i - 1, dt);
                        }
                        if (double.TryParse(ends[ends.Length - 1], out end))
                        {
                            dt = end - start;
                        }
                        else
                        {
                            dt = 0;
                        }
                        highSpeed.SetReal(starts.Length - 1, dt);
                    }
                }
                // The header NULL value, or empty when absent, goes into every normal DATA entry.
                string nullExpr = HDRDictFixed.ContainsKey("NULL") ? HDRDictFixed["NULL"] : string.Empty;
                for (int i = 0; i < nameUnits.Length; i++)
                {
                    if (i != Line_Field_Index)
                    {
                        if (nameUnits[i].IndexOf("DATE") >= 0)
                        {
                            // DATE and TIME columns get a width of at least 12 and their own
                            // formats, matching the converted text such as '2023/4/15' and
                            // '010205' in the data file.
                            tempFile.WriteLine(TranslateForm._n("DATA   {0},{1},DATE,,,"), i, Math.Max(chanMeta[i].Width, 12));
                            tempFile.WriteLine(TranslateForm._n("CHAN   {0},{1},DATE,{2},0,LABEL=\"{3}\""), chanMeta[i].Name, chanMeta[i].Type, Math.Max(chanMeta[i].Width, 12), nameUnits[i]);
                        }
                        else if (nameUnits[i].Equals("TIME"))
                        {
                            tempFile.WriteLine(TranslateForm._n("DATA   {0},{1},TIME2,,,"), i, Math.Max(chanMeta[i].Width, 12));
                            tempFile.WriteLine(TranslateForm._n("CHAN   {0},{1},TIME,{2},0,LABEL=\"{3}\""), chanMeta[i].Name, chanMeta[i].Type, Math.Max(chanMeta[i].Width, 12), nameUnits[i]);
                        }
                        else
                        {
                            tempFile.WriteLine(TranslateForm._n("DATA   {0},{1},NORMAL,,,{2}"), i, chanMeta[i].Width, nullExpr);
                            string arrayName = string.Empty;
                            int arrayLength = 0;
                            foreach (Tuple<string, int> tuple in arrayValues)
                            {
                                // Only the first element of an array, named PREFIX[0], starts an
                                // array channel.
                                if (nameUnits[i].Equals(tuple.Item1 + "[0]"))
                                {
                                    arrayName = tuple.Item1;
                                    arrayLength = tuple.Item2;
                                    break;
                                }
                            }
                            if (!string.IsNullOrEmpty(arrayName))
                            {
                                // One array channel PREFIX{count} is written with the first
                                // element's type, width and decimals, e.g. 'CH{3}' for three CH
                                // columns; the loop then moves past the next count - 1 columns, so
                                // they get no entries of their own.
                                tempFile.WriteLine(TranslateForm._n("CHAN   {5}{{{0}}},{1},NORMAL,{2},{3},LABEL=\"{4}\""), arrayLength, chanMeta[i].Type, chanMeta[i].Width, chanMeta[i].Decimal, nameUnits[i], arrayName);
                                i = i + arrayLength - 1;
                            }
                            else
                            {
                                // Other columns become one channel each, named with the sanitised
                                // column name and labelled with the column name.
                                tempFile.WriteLine(TranslateForm._n("CHAN   {0},{1},NORMAL,{2},{3},LABEL=\"{4}\""), chanMeta[i].Name, chanMeta[i].Type, chanMeta[i].Width, chanMeta[i].Decimal, nameUnits[i]);
                            }
                        }
                    }
                }
                tempFile.Flush();
                tempFile.Close();
                tempFile = null;

                // import into the database
                CreateDatabaseDirectly(gdb);
                CEDB.Load(gdb);
                if (CEDB.iHaveCurrent() == 0)
                {
                    CSYS.Cancel();
                }
                hEDB = CEDB.Current();
                // hDB is set only once the lock succeeds, which the finally block relies on.
                hDB = hEDB.Lock();

                meta = CMETA.Create();
                hDB.GetMETA(meta);

                // Fixed header entries are saved as settings named '{ESF}' plus the key, keywords
                // as '{ESF}@' plus the key, apart from the base coordinate keywords already used
                // above.
                CREG regional = CREG.Create(256);
                hDB.SetRegSymb(-1, regional);
                foreach (string hdrKey in HDRDictFixed.Keys)
                {
                    hDB.SetRegSymbSetting(-1, "{ESF}" + hdrKey, HDRDictFixed[hdrKey]);
                }
                foreach (string hdrKey in HDRDictKeyword.Keys)
                {
                    if (!hdrKey.Equals("DELAY") && !hdrKey.Equals("TIMESSTART") && !hdrKey.Equals("TIMESEND") && !hdrKey.Equals("F"))
                    {
                        hDB.SetRegSymbSetting(-1, "{ESF}@" + hdrKey, HDRDictKeyword[hdrKey]);
                    }
                }
                // Imports the tab-separated data with the template; the channel and unit setup
                // below works on the channels this creates.
                CDU.ImportIoGAS(hDB, tempPath, tempMetaPath);

                hDB.SetAllChanProtect(0);
                // The first easting and then the first northing name found among the file's
                // columns, in the listed order, become the X and Y channels; Z is always set to
                // ELEVATION.
                foreach (string column in new string[4] { "EAST", "LONG", "EASTING", "X" })
                {
                    if (ColumnIDs.ContainsKey(column))
                    {
                        //Setup Eastings column, ensure it comes from the input file.
                        Easting_Field = column;
                        hDB.SetXYZChan(0, Easting_Field);
                        break;
                    }
                }

                foreach (string column in new string[4] { "NORTH", "LAT", "NRTH", "NORTHING" })
                {
                    if (ColumnIDs.ContainsKey(column))
                    {
                        //Setup Northings column, ensure it comes from the input file.
                        Northing_Field = column;
                        hDB.SetXYZChan(1, Northing_Field);
                        break;
                    }
                }
                hDB.SetXYZChan(2, "ELEVATION");

                int n = -1;
                // Each array channel found gets the UNITS.EMIP unit if given and its base
                // coordinates from highSpeed, in milliseconds.
                foreach (var tuple in arrayValues)
                {
                    n = hDB.FindChan(tuple.Item1);
                    if (n >= 0)
                    {
                        hDB.LockSymb(n, 1, -1);
                        if (HDRDictFixed.ContainsKey("UNITS.EMIP"))
                        {
                            hDB.SetChanUnit(n, HDRDictFixed["UNITS.EMIP"]);
                        }
                        hDB.SetVABaseCoordinateInfo(n, baseCoordinateType, totalTime, highSpeed, "ms", 1);
                        hDB.UnLockSymb(n);
                    }
                }

                // Units from the channel row are applied by original column name; names not found
                // as channels, such as renamed array columns, are skipped.
                foreach (string key in Units.Keys)
                {
                    n = hDB.FindChan(key);
                    if (n < 0)
                    {
                        continue;
                    }
                    hDB.LockSymb(n, 1, -1);
                    hDB.SetChanUnit(n, Units[key]);
                    hDB.UnLockSymb(n);
                }

                // With UNITS.LENGTH in the header, each column whose renamed name matches
                // _reDataPat gets that unit, looked up by its sanitised channel name.
                if (HDRDictFixed.ContainsKey("UNITS.LENGTH"))
                {
                    for (int index = 0; index < nameUnits.Length; index++)
                    {
                        if (_reDataPat.IsMatch(nameUnits[index]))
                        {
                            n = hDB.FindChan(chanMeta[index].Name);
                            hDB.LockSymb(n, 1, 0);
                            hDB.SetChanUnit(n, HDRDictFixed["UNITS.LENGTH"]);
                            hDB.UnLockSymb(n);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // In batch mode the failure goes on to Run, which reports it to the host. In
                // interactive mode it is shown (an empty message is not shown), and the error
                // state is then cleared so the caller sees no GX error.
                if (CSYS.iInteractive() == 0)
                {
                    throw;
                }
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    MessageBox.Show(@_("ASEG-ESF import failed: ") + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
            finally
            {
                // A non-null hDB means the lock was taken; the database is unlocked and then
                // LoadAllChans and DelLine0 are called on it.
                if (hDB != null)
                {
                    hEDB.UnLock();
                    hEDB.LoadAllChans();
                    hEDB.DelLine0();
                }
                if (meta != null)
                {
                    meta.Dispose();
                }

                try
                {
                    // Removing the temporary files is best effort; any failure is ignored.
                    if (tempPath != null)
                    {
                        File.Delete(tempPath);
                    }
                    if (tempMetaPath != null)
                    {
                        File.Delete(tempMetaPath);
                    }
                }
                catch
                {
                }

                // Closes whichever reader or writer is still open after an early failure.
                if (ascFile != null)
                {
                    ascFile.Close();
                    ascFile = null;
                }
                if (tempFile != null)
                {
                    tempFile.Flush();
                    tempFile.Close();
                    tempFile = null;
                }
            }
        }

        /// <summary>
        /// Creates the database using a simple mechanism
        /// </summary>
        /// <param name="sDatabase">Database name to create</param>
        private void CreateDatabaseDirectly(string sDatabase)
        {
            //Unload it if it is currently loaded into memory
            if (CSYS.iFileExist(sDatabase) == 1)
            {
                // An already existing database of that name is unloaded before it is created
                // again.
                CEDB.UnLoad(sDatabase);
            }

            //this procedure sets the memory constraints such that our expected data can fit into it
            //set the variables...
            int iMaxChans = 5;
            int iMaxLines = 100;
            int iMaxRecs = iMaxChans + iMaxLines + 100;

            // The sizes work out as 205 records and a depth of (5 * 100) * 0.05 = 25, which the
            // lower clamp raises to 100; the depth always ends between 100 and 10000.
            int iDepthMem = (int)((iMaxChans * iMaxLines) * 0.05f);
            if (iDepthMem < 100)
                iDepthMem = 100;

            if (iDepthMem > 10000)
                iDepthMem = 10000;

            //--- create the database with a GX method
            CDB.CreateComp(sDatabase, iMaxChans, iMaxLines, iMaxRecs, 10,
                iDepthMem, "SUPER", "", 1024, 2);
        }

        /// <summary>
        /// Locks the current database to compare its channel capacity with maxChannles and unlocks
        /// it in finally; returns true when the capacity is at least that count.
        /// </summary>
        private bool HasEnoughChannelsForImport(int maxChannles)
        {
            bool enoughChannels = false;

            CEDB edb = null;
            CDB md = null;
            try
            {
                edb = CEDB.Current();
                md = edb.Lock();

                if (md.iChansMax() >= maxChannles)
                    enoughChannels = true;
            }
            finally
            {
                if (edb != null)
                    edb.UnLock();
            }
            return enoughChannels;
        }

        /// <summary>
        /// Runs before the form closes on OK: a failed validation or an exception sets DialogResult
        /// to None so the dialog stays open; otherwise the control values are written to the INI
        /// file on disk.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // this handler will be called before OnClosing handler,
                // we will use it to validate dialog only in ini file.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception x)
            {
                if (x.Message.Length> 0 )
                {
                    MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Keeps the database box in step with the ESF file: same base name with '.gdb' and no
        /// directory, e.g. 'survey.esf' gives 'survey.gdb'.
        /// </summary>
        private void fileEditEsf_FileTextChanged(object sender, EventArgs e)
        {
            string esf =  this.fileEditEsf.CurrentValue();
            string gdb = Path.GetFileNameWithoutExtension(esf) + ".gdb";
            this.fileEditDatabase.SetCurrentValue(gdb);
        }

        /// <summary>
        /// Lays out the form: the ESF box must name an existing file and lists ESF files first, the
        /// database box is an optional save box for GDB files, OK goes through m_btnOK_Click, and
        /// both boxes are stored as the INI parameters FILE and DATABASE.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportAsegEsf));
            StringParameter stringParameter1 = new StringParameter();
            StringParameter stringParameter2 = new StringParameter();
            this.fileEditEsf = new FileEditControl();
            this.fileEditDatabase = new FileEditControl();
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.labelControl2 = new LabelControl();
            this.ini = new INI(this.components);
            this.labelControl1 = new LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // fileEditEsf
            //
            resources.ApplyResources(this.fileEditEsf, "fileEditEsf");
            this.fileEditEsf.BrowseListItems = null;
            this.fileEditEsf.ErrorProviderBuddy = null;
            this.fileEditEsf.FileMustExist = FileMustExistEnum.Yes;
            this.fileEditEsf.Filters = new FileFilters[] { FileFilters.ESF, FileFilters.ALL };
            this.fileEditEsf.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.fileEditEsf.INIComponent = null;
            this.fileEditEsf.Name = "fileEditEsf";
            this.fileEditEsf.RequiredFileExtension = "";
            this.fileEditEsf.FileTextChanged += new EventHandler(this.fileEditEsf_FileTextChanged);
            //
            // fileEditDatabase
            //
            resources.ApplyResources(this.fileEditDatabase, "fileEditDatabase");
            this.fileEditDatabase.BrowseListItems = null;
            this.fileEditDatabase.ErrorProviderBuddy = null;
            this.fileEditDatabase.FileMustExist = FileMustExistEnum.Yes;
            this.fileEditDatabase.FileOpenSave = FileOpenSaveEnum.Save;
            this.fileEditDatabase.Filters = new FileFilters[] { FileFilters.GDB };
            this.fileEditDatabase.INIComponent = null;
            this.fileEditDatabase.Name = "fileEditDatabase";
            this.fileEditDatabase.Required = false;
            this.fileEditDatabase.RequiredFileExtension = "";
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
            this.m_btnOK.BackColor = SystemColors.Control;
            this.m_btnOK.DialogResult = DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            //
            // m_btnCancel
            //
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = SystemColors.Control;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            //
            // labelControl2
            //
            this.labelControl2.BuddyControl = this.fileEditEsf;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            //
            // ini
            //
            this.ini.ContainerControl = this;
            this.ini.GroupName = "ASEGESF";
            this.ini.GSColorParameters = new GSColorParameter[0];
            this.ini.IntParameters = new IntParameter[0];
            this.ini.RealParameters = new RealParameter[0];
            stringParameter1.BuddyControl = this.fileEditEsf;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILE";
            stringParameter2.BuddyControl = this.fileEditDatabase;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "DATABASE";
            this.ini.StringParameters = new StringParameter[] { stringParameter1, stringParameter2 };
            //
            // labelControl1
            //
            this.labelControl1.BuddyControl = this.fileEditDatabase;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            //
            // ImportAsegEsf
            //
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.fileEditDatabase);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.fileEditEsf);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_importesf";
            this.Name = "ImportAsegEsf";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
