/*
 * Runs geogxnet commands the way the desktop host does, then checks the files, channels and
 * settings they leave behind. Database writes a plain text database and loads it as the current
 * one. RunGx switches the session to batch mode and runs one entry through RunCommand. Channel
 * reads a named column back from the same file, which is how a test sees what a command wrote.
 * RunGx returns true when the command raised errors, so most tests assert false with Errors() as
 * the message, while those expecting a refusal assert true and search the error text. A few tests
 * reach private members by reflection to check a form or helper without its command.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using GeoEngine.Core.GXNet;
using Ixritra.Tests.Shared;
using Xunit;

namespace Ixritra.Tests.GeogxData
{
    /// <summary>
    /// geogxnet's database, IP, drill-hole and processing commands as the desktop host runs
    /// them: a GX session, a current database in the stand-in's plain form, the parameters set,
    /// GXNetBridge.RunGx in batch mode. The GX session is one per process: run this area in a test
    /// process of its own.
    /// </summary>
    public class DataCommandsTests : Ixritra.Tests.Shared.GxSessionTest
    {
        /// <summary>
        /// The session name is passed to the GxSessionTest base; m_Dir, used by Database, comes
        /// from that base.
        /// </summary>
        public DataCommandsTests() : base("GDTests")
        {
        }

        /// <summary>Writes a database (one block a line) and makes it the host's current one.</summary>
        string Database(string name, params string[] rows)
        {
            // Databases go in m_Dir, while the text inputs and outputs of the commands are plain
            // relative paths in the working directory.
            string path = Path.Combine(m_Dir, name);
            File.WriteAllLines(path, rows);
            // Load makes this file the current database, so a command acting on the current
            // database writes into the file that Channel later reads.
            Ixritra.Desktop.GXNet.CEDB.Load(path);
            return path;
        }

        bool RunGx(string entry, params string[] settings)
        {
            // Each run is set non-interactive first, so a command that would show a dialog must
            // take everything from the name=value settings passed with it.
            CSYS.SetInteractive(0);
            return RunCommand(Tool("geogxnet.dll") + "(" + entry + ")", settings);
        }

        /// <summary>The values of a channel of the database file's first line.</summary>
        static List<string> Channel(string path, string name)
        {
            var rows = File.ReadAllLines(path);
            // Row 0 is the first LINE header and row 1 its channel names, split on single spaces,
            // so fields must be separated by exactly one space; c is the named channel's column.
            int c = Array.IndexOf(rows[1].Split(' '), name);
            Assert.True(c >= 0, name + " not in " + rows[1]);
            // Values are taken from row 2 up to the next LINE header, so only the first line's
            // block is returned: for the drill-hole database, Channel(db, "Au") gives 1, 2, 4 from
            // DH1 and nothing from DH2.
            return rows.Skip(2).TakeWhile(r => !r.StartsWith("LINE ")).Select(r => r.Split(' ')[c]).ToList();
        }

        /// <summary>
        /// Parsing with the invariant culture makes a value written with a dot read the same under
        /// any thread culture.
        /// </summary>
        static double D(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

        [Fact]
        public void A_text_file_goes_into_the_database_metadata_and_comes_back_out()
        {
            // The .xml file beside the database is its metadata, an ISO 19139 record with an empty
            // dataset element under the def namespace for the command to fill.
            string db = Database("meta.gdb", "LINE L1", "X", "1");
            File.WriteAllText(db + ".xml", "<gmd:MD_Metadata xmlns:gmd=\"http://www.isotc211.org/2005/gmd\" xmlns:gco=\"http://www.isotc211.org/2005/gco\" " +
                "xmlns:def=\"http://www.vendor.example/schema/geo\"><gmd:identificationInfo><gmd:MD_DataIdentification /></gmd:identificationInfo>" +
                "<def:ixritra><def:dataset /></def:ixritra></gmd:MD_Metadata>");
            File.WriteAllText("note.txt", "Flown in 2015");

            // The UI operation puts the text into the .xml file as a gco:CharacterString, and UO
            // writes it back out to another file; each RunGx returns false only if no error was
            // raised.
            Assert.False(RunGx("Ixritra.GX.Database.FileToAndFromGDB;Run", "GDBFILEPUTANDGET.OPERATION=UI", "GDBFILEPUTANDGET.TEXTFILE=note.txt"), Errors());
            Assert.Contains("<gco:CharacterString>Flown in 2015</gco:CharacterString>", File.ReadAllText(db + ".xml"));
            Assert.False(RunGx("Ixritra.GX.Database.FileToAndFromGDB;Run", "GDBFILEPUTANDGET.OPERATION=UO", "GDBFILEPUTANDGET.TEXTFILE=out.txt"), Errors());
            Assert.Equal("Flown in 2015", File.ReadAllText("out.txt"));

            // markup characters come back out as they went in
            File.WriteAllText("note.txt", "Mag < 50 nT & clean");
            // The < and & must be escaped in the XML and restored on the way out for the round
            // trip to compare equal.
            Assert.False(RunGx("Ixritra.GX.Database.FileToAndFromGDB;Run", "GDBFILEPUTANDGET.OPERATION=UI", "GDBFILEPUTANDGET.TEXTFILE=note.txt"), Errors());
            Assert.False(RunGx("Ixritra.GX.Database.FileToAndFromGDB;Run", "GDBFILEPUTANDGET.OPERATION=UO", "GDBFILEPUTANDGET.TEXTFILE=out.txt"), Errors());
            Assert.Equal("Mag < 50 nT & clean", File.ReadAllText("out.txt"));

            // the database's own metadata keeps the text in the database's file
            File.WriteAllText("note.txt", "Flown in 2015\nby the crew");
            // The text holds a newline, and File.ReadAllText keeps it as written, so the
            // comparison shows that the MI and MO steps both keep line breaks.
            Assert.False(RunGx("Ixritra.GX.Database.FileToAndFromGDB;Run", "GDBFILEPUTANDGET.OPERATION=MI", "GDBFILEPUTANDGET.TEXTFILE=note.txt"), Errors());
            Assert.False(RunGx("Ixritra.GX.Database.FileToAndFromGDB;Run", "GDBFILEPUTANDGET.OPERATION=MO", "GDBFILEPUTANDGET.TEXTFILE=meta.txt"), Errors());
            Assert.Equal("Flown in 2015\nby the crew", File.ReadAllText("meta.txt"));
        }

        [Fact]
        public void The_3D_IP_import_hands_the_converted_file_on_and_flags_the_deleted_readings()
        {
            // There are three readings, with Ra_Deleted 0, 1, 0 and every QC_Res a dummy '*'.
            string db = Database("ip.gdb", "LINE L0", "Ra_Deleted QC_Res", "0 *", "1 *", "0 *");
            // The input is a few header lines, a row of column names and a single reading.
            File.WriteAllLines("ip3d.txt", new[] { "UNITS: m", "Mx Delay: 20 ms", "Times = 20,40,80",
                "readingID C1_X C1_Y C1_Z P1_X P1_Y P1_Z I V", "1 0 0 0 10 0 0 2000 5" });

            Assert.False(RunGx("Ixritra.GX.IP.Import3DIP;Run", "3DIP.FILE=ip3d.txt"), Errors());
            string files = "";
            // The converted file's name is left in the IP.IPDATAFILE setting, and the value ends
            // with a '|'.
            CSYS.GtString("IP", "IPDATAFILE", ref files);
            Assert.EndsWith("_ipdata.dmp|", files);
            // Readings whose Ra_Deleted is 0 get QC_Res 1, and the deleted one stays a dummy, so
            // 0, 1, 0 becomes 1, *, 1.
            Assert.Equal(new[] { "1", "*", "1" }, Channel(db, "QC_Res"));
        }

        [Fact]
        public void The_3D_IP_conversion_keeps_every_digit_of_a_delay_without_a_unit()
        {
            File.WriteAllLines("ip3d.txt", new[] { "UNITS: m", "Mx Delay: 120", "Times = 20,40,80", "readingID C1_X I V", "1 0 2000 5" });
            // The converter type is fetched from the command's assembly and run by reflection, so
            // it needs a parameterless constructor and a public Convert taking the input and
            // output paths.
            object converter = Activator.CreateInstance(typeof(Ixritra.GX.IP.Import3DIP).Assembly.GetType("Ixritra.GX.IP.IP3dToIPDataConverter"));
            converter.GetType().GetMethod("Convert").Invoke(converter, new object[] { "ip3d.txt", "ip.dmp" });
            // With no unit after the delay, 120 is kept whole and placed first in the T= list
            // ahead of the times 20,40,80, which ends the output's second line with
            // T=120,20,40,80.
            Assert.EndsWith(" T=120,20,40,80", File.ReadAllLines("ip.dmp")[1]);
        }

        [Fact]
        public void The_length_weighted_mean_of_an_assay_over_all_holes()
        {
            // DH1 has intervals 0-2, 2-5 and 5-6 with Au 1, 2 and 4, and DH2 has one interval 0-4
            // with Au 3.
            Database("dh.gdb", "LINE DH1", "DH_From DH_To Au", "0 2 1", "2 5 2", "5 6 4", "LINE DH2", "DH_From DH_To Au", "0 4 3");

            Assert.False(RunGx("Ixritra.GX.DrillHole.LengthWeightedMean;Calculate", "DH_STATS.LVM_CHANNEL=Au", "DH_STATS.LVM_LINE=[All]", "DH_STATS.LVM_STARTFID=[All]"), Errors());
            // Each value is weighted by its interval length: (2·1 + 3·2 + 1·4 + 4·3) / (2 + 3 + 1
            // + 4) = 24 / 10 = 2.4, and the total length is 10. Both results are read back from
            // the DH_STATS settings.
            Assert.Equal(2.4, CSYS.rGetReal("DH_STATS", "LVM_DOUBLE"), 6);
            Assert.Equal(10.0, CSYS.rGetReal("DH_STATS", "LVM_LENGTH"), 6);
        }

        [Fact]
        public void A_1D_low_pass_filter_removes_the_short_wavelengths_of_a_line()
        {
            // X steps by 1 over twenty points, and mag alternates 110 and 90, a wavelength of 2
            // samples around a mean of 100.
            string db = Database("fft.gdb", new[] { "LINE L10", "X Y mag" }.Concat(Enumerable.Range(0, 20).Select(i => i + " 0 " + (i % 2 == 0 ? 110 : 90))).ToArray());

            Assert.False(RunGx("Ixritra.GX.FFT1D.FFT1DMultipleFilters;Run", "FFT1MULT.IN=mag", "FFT1MULT.OUT=magf", "FFT1MULT.FILTER1=Low-pass", "FFTLOWP.WAVEL=5"), Errors());
            // The alternation is shorter than the wavelength of 5 given, so only the mean of 100
            // is left at every point, to 6 decimals.
            Assert.All(Channel(db, "magf"), v => Assert.Equal(100.0, D(v), 6));
        }

        [Fact]
        public void The_2D_FFT_command_reads_and_rewrites_its_filter_control_file()
        {
            // The grid header gives 4 columns, 3 rows, an origin and a spacing of 50, and each row
            // is 1 2 3 4.
            File.WriteAllLines("mag.grd", new[] { "4 3 500000 6000000 50 50" }.Concat(Enumerable.Range(0, 3).Select(r => "1 2 3 4")));
            // The control file has two blank lines, then field values each followed by a '/'
            // comment, then one filter per line.
            File.WriteAllLines("f.con", new[] { "", "", "60 /geomagnetic inclination", "-5 /geomagnetic declination", "50000 /total field strength", "REDE 15 /", "LPAS 500 /" });

            Assert.False(RunGx("Ixritra.GX.FFT2D.FFT2DControlFile;RunWithPrespecifiedFilterControlFile", "FFT2CON.CONFILE=f.con", "FFT2CON.INPUT_GRID=mag.grd"), Errors());
            var lines = File.ReadAllLines("f.con");
            // After the command rewrites the file, the filter lines from the sixth line on must be
            // unchanged and the inclination line must keep its value.
            Assert.Equal(new[] { "REDE 15 /", "LPAS 500 /" }, lines.Skip(5).ToArray());
            Assert.StartsWith("60 ", lines[2]);
            // The LPAS value from the file is also left in the FFT2CON settings.
            Assert.Equal(500.0, CSYS.rGetReal("FFT2CON", "LPAS"), 6);
        }

        [Fact]
        public void The_Eotvos_correction_of_a_line_sailed_east_on_the_equator()
        {
            // 500 m every 100 s (time in hours): 9.72 knots, heading 90
            string db = Database("eot.gdb", new[] { "LINE L10", "X Y time lat" }.Concat(Enumerable.Range(0, 30).Select(i =>
                string.Format(CultureInfo.InvariantCulture, "{0} 0 {1} 0", i * 500, i * 100 / 3600.0))).ToArray());

            // The command creates hd, vel and eot as new output channels from the time and
            // latitude channels.
            Assert.False(RunGx("Ixritra.GX.Gravity.EotvosCorrection;Run", "EOTVOS_CORRECTION.TIME=time", "EOTVOS_CORRECTION.LATITUDE=lat",
                "EOTVOS_CORRECTION.HEADING=hd", "EOTVOS_CORRECTION.VELOCITY=vel", "EOTVOS_CORRECTION.OUTPUT=eot"), Errors());
            // Moving only along X gives a heading of 90. Values are compared at point 15, away
            // from the ends of the line.
            Assert.Equal(90.0, D(Channel(db, "hd")[15]), 6);
            Assert.Equal(0.07332, D(Channel(db, "eot")[15]), 4);
            Assert.Equal("*", Channel(db, "eot")[0]);

            // the same line timed in seconds, run where the decimal separator is a comma
            db = Database("eots.gdb", new[] { "LINE L10", "X Y time lat" }.Concat(Enumerable.Range(0, 30).Select(i =>
                string.Format(CultureInfo.InvariantCulture, "{0} 0 {1} 0", i * 500, i * 100))).ToArray());
            // Cultures.Run makes de-DE current, where the decimal separator is a comma, and
            // UNITS=1 marks the time in seconds; the correction must still come out as 0.07332.
            Cultures.Run("de-DE", () =>
                Assert.False(RunGx("Ixritra.GX.Gravity.EotvosCorrection;Run", "EOTVOS_CORRECTION.TIME=time", "EOTVOS_CORRECTION.LATITUDE=lat",
                    "EOTVOS_CORRECTION.HEADING=hd", "EOTVOS_CORRECTION.VELOCITY=vel", "EOTVOS_CORRECTION.OUTPUT=eot", "EOTVOS_CORRECTION.UNITS=1"), Errors()));
            // D parses with the invariant culture, so this check does not depend on the culture in
            // force.
            Assert.Equal(0.07332, D(Channel(db, "eot")[15]), 4);
        }

        [Fact]
        public void Splitting_all_lines_by_direction_checks_the_validation_distance_against_the_spacing_of_every_line()
        {
            // 10 m between the points of L1, 1 m on the short L2 read last: the median spacing is 10
            Database("split.gdb", "LINE L1", "X Y", "0 0", "10 0", "20 0", "30 0", "40 0", "50 0", "LINE L2", "X Y", "0 5", "1 5", "2 5");

            // The run must fail, because the angular change distance of 5 is checked against a
            // bound taken from the spacing of all lines. L1 has five gaps of 10 and L2 two gaps of
            // 1, so the median is 10 and the bound 20, as the error text shows.
            Assert.True(RunGx("Ixritra.GX.Database.SplitLinesByDirection;Run", "SPLIT_LINES_BY_DIRECTION.LINE=A", "SPLIT_LINES_BY_DIRECTION.OUTPUT=1",
                "SPLIT_LINES_BY_DIRECTION.MAXIMUM_ANGULAR_CHANGE=30", "SPLIT_LINES_BY_DIRECTION.ANGULAR_CHANGE_DISTANCE=5"));
            Assert.Contains("median data spacing of 10 = 20", Errors());
        }

        [Fact]
        public void An_ASEG_ESF_import_run_without_its_dialog_reports_a_file_that_is_not_ASEG_ESF()
        {
            // The single line has none of the ASEG-ESF header entries, so the import reports that
            // VER is missing.
            File.WriteAllLines("survey.dat", new[] { "LINE 10 1 2" });
            Assert.True(RunGx("Ixritra.GX.Database.ImportAsegEsf;Run", "ASEGESF.FILE=survey.dat"));
            Assert.Contains("VER is not present", Errors());
        }

        [Fact]
        public void An_ioGAS_import_run_without_its_dialog_reports_an_archive_without_its_data()
        {
            // The archive holds only an empty metadata.xml entry, and the import must report an
            // error, so RunGx returns true.
            using (var zip = System.IO.Compression.ZipFile.Open("survey.zip", System.IO.Compression.ZipArchiveMode.Create))
                zip.CreateEntry("metadata.xml");
            Assert.True(RunGx("Ixritra.GX.Geochemistry.ImportIoGAS;Run", "IOGAS.FILE=survey.zip"), Errors());
        }

        [Fact]
        public void The_IGRF_command_writes_its_table_of_the_field()
        {
            // The table is searched for the six-field row whose first three fields are 0, 0 and
            // 1000.
            Assert.False(RunGx("Ixritra.GX.Igrf.Igrfpt;Run", "IGRFPT.OUTPUT_FILE=igrf.txt", "IGRFPT.DATE=2015/06/01"), Errors());
            var equator = File.ReadAllLines("igrf.txt").Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .First(f => f.Length == 6 && f[0] == "0" && f[1] == "0" && f[2] == "1000");
            // Only a wide range is checked for the fourth field of that row.
            Assert.InRange(D(equator[3]), 25000.0, 35000.0);
        }

        [Fact]
        public void The_expression_builder_evaluates_a_channel_expression_and_refuses_a_malformed_one()
        {
            // X is 0, 10, 20, and mag is 100, 110 and a dummy.
            string db = Database("mag.gdb", "LINE L10", "X mag", "0 100", "10 110", "20 *");

            Assert.False(RunGx("Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder;RunChannel", "MATHEXPRESSIONBUILDER.CHANNELINPUTBOX=out = mag*2 + X/10;"), Errors());
            // mag*2 + X/10 gives 200 + 0 and 220 + 1, and the dummy input gives a dummy output.
            Assert.Equal(new[] { "200", "221", "*" }, Channel(db, "out"));

            // The first run's errors are cleared so that Errors() holds only those of the
            // malformed expression.
            CSYS.iClearErrAP();
            Assert.True(RunGx("Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder;RunChannel", "MATHEXPRESSIONBUILDER.CHANNELINPUTBOX=out = (mag*2;"));
            Assert.Contains("does not have a matching closing parenthesis", Errors());
        }

        [Fact]
        public void The_expression_builder_reports_settings_that_fail_its_check()
        {
            Database("mag.gdb", "LINE L10", "X mag", "0 100");

            // nochan is not a channel of the database, and the error text must name it.
            Assert.True(RunGx("Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder;RunChannel", "MATHEXPRESSIONBUILDER.CHANNELINPUTBOX=out = nochan*2;"));
            Assert.Contains("nochan", Errors());
        }

        [Fact]
        public void The_expression_builder_subtracts_from_a_channel_whose_name_ends_in_e()
        {
            // The channel name ends in e and is followed by a minus, and a true exponent number,
            // 2e-1, comes later in the same expression.
            string db = Database("mage.gdb", "LINE L10", "X mage", "0 5", "10 3");

            Assert.False(RunGx("Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder;RunChannel", "MATHEXPRESSIONBUILDER.CHANNELINPUTBOX=out = mage-X + 2e-1;"), Errors());
            // mage - X + 0.2 gives 5 - 0 + 0.2 = 5.2 and 3 - 10 + 0.2 = -6.8, so 'mage-X' is read
            // as the channel minus X and not as part of a number.
            Assert.Equal(new[] { "5.2", "-6.8" }, Channel(db, "out"));
        }

        /// <summary>Enter ends a statement with a semicolon in place of the blanks before the caret; after only blanks it adds none.</summary>
        [Fact]
        public void Enter_in_the_expression_builder_ends_a_statement_and_after_only_blanks_adds_nothing()
        {
            using (var form = new Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder())
            {
                // rtbInput and rtbInput_KeyDown are non-public, so they are reached by name
                // through reflection, and renaming either breaks this test.
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                var input = (System.Windows.Forms.RichTextBox)form.GetType().GetField("rtbInput", flags).GetValue(form);
                IntPtr handle = input.Handle; // the box lays out its text once it has a window, as on a shown form
                Action<string> enter = text =>
                {
                    input.Text = text;
                    // The caret goes to the end so that the handler treats the trailing blanks as
                    // the ones before it.
                    input.SelectionStart = text.Length;
                    form.GetType().GetMethod("rtbInput_KeyDown", flags).Invoke(form, new object[] { input, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return) });
                };
                // The two blanks after the statement are replaced by one ';'.
                enter("out = 1  ");
                Assert.Equal("out = 1;", input.Text);
                // A text of only blanks is left unchanged, with no semicolon added.
                enter("  ");
                Assert.Equal("  ", input.Text);
            }
        }

        [Fact]
        public void A_survey_design_run_without_its_dialog_numbers_the_samples_from_the_initial_sample_setting()
        {
            // A two-point line is loaded as the current database named in DATASETNAMEGDB.
            Database("survey.gdb", "LINE L1", "X Y", "0 0", "100 0");
            CSYS.SetInteractive(0);
            foreach (var s in new[] { "DATASETNAMEGDB=survey.gdb", "USEPLYEXTENTS=1", "MANUALMINX=0", "MANUALMAXX=100", "MANUALMINY=-10",
                "MANUALMAXY=10", "LINESPACING=50", "SAMPLESPACING=25", "LINEAZIMUTH=90", "INITIALSAMPLE=XY1200" })
                CSYS.SetString("DESIGNSURVEY", s.Split('=')[0], s.Split('=')[1]);

            using (var form = new Ixritra.GX.Geochemistry.DesignSurvey())
            {
                // Run is called directly on the form in batch mode, so it reads the settings above
                // without a dialog.
                form.Run();
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                Func<string, object> field = name => typeof(Ixritra.GX.Geochemistry.DesignSurvey).GetField(name, flags).GetValue(form);
                // four samples along the line, XY1200 to XY1203
                Assert.Equal("XY", field("m_sampleNumberStringPart"));
                // The letter prefix is kept apart from the counter, and the counter ends one past
                // the last sample numbered.
                Assert.Equal(1204, field("m_sampleNumber"));
            }
        }

        [Fact]
        public void The_SQL_builder_groups_conditions_on_one_field_with_OR_and_keeps_the_condition_after_the_group()
        {
            // ReorderQuery is a non-public static method, and the new text is read back from the
            // argument array after Invoke, so the query is passed by reference.
            var reorder = typeof(Ixritra.GX.SQLBuilder.SQLBuilder).GetMethod("ReorderQuery",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var query = new object[] { "SELECT * FROM [Assays] WHERE ([Au]>1) AND ([Cu]<5) AND ([Au]<9)" };
            reorder.Invoke(null, query);
            // The two [Au] conditions are pulled into one parenthesised OR group placed first, and
            // the [Cu] condition follows it after AND.
            Assert.Equal("SELECT * FROM [Assays] WHERE (([Au]>1) OR ([Au]<9)) AND ([Cu]<5)", query[0]);
        }
    }
}
