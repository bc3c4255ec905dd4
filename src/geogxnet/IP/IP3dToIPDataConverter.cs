/*
 * Converts a whitespace-delimited 3D IP text file into a tab-separated IP data file. Convert opens
 * the input once and shares one reader across the steps. The header pass collects units, decay
 * times and Mx delay until it reaches the column-name line. Validation then rejects missing
 * fields, the column names are rewritten, and the write pass streams the remaining data lines from
 * the same reader into the output. Fields carry the state between these steps, so they must run in
 * this order within one Convert call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.IP
{

    [Translation("core", "GX/IP")]
    class IP3dToIPDataConverter : TranslateClass
    {
        /// <summary>
        /// The header pass leaves this reader just after the column-name line, which is where the
        /// write pass resumes reading data rows.
        /// </summary>
        private TextReader reader;
        private TextWriter writer;
        private string lineID;
        private string units;
        private string times;
        private string mxDelay;
        private IEnumerable<string> columns;
        private string columnsHeader;
        /// <summary>
        /// The most recently read line. The parsing helpers read this field instead of taking a
        /// parameter.
        /// </summary>
        private string currentReadLine = string.Empty;
        private string inputFile;

        public void Convert(string ip3DFilePath, string ipDataFilePath)
        {
            inputFile = ip3DFilePath;
            using (reader = new StreamReader(ip3DFilePath))
            {
                // Validation must follow the header pass because it only inspects fields that the
                // pass fills in.
                ReadHeaderInformation();
                ValidateFile();

                RenameColumnHeaders();
                WriteIpDataFile(ipDataFilePath);
            }
        }

        private void ValidateFile()
        {
            if (String.IsNullOrWhiteSpace(lineID))
                throw new Exception(String.Format(_("Unable to find Line ID field in file {0}."), inputFile));

            if (String.IsNullOrWhiteSpace(units))
                throw new Exception(String.Format(_("Unable to find UNITS field in file {0}."), inputFile));

            if (String.IsNullOrWhiteSpace(mxDelay))
                throw new Exception(String.Format(_("Unable to find Mx Delay field in file {0}."), inputFile));

            if (String.IsNullOrWhiteSpace(times))
                throw new Exception(String.Format(_("Unable to find Decay Times field in file {0}."), inputFile));
        }

        private void ReadHeaderInformation()
        {
            // The loop stops at the first line containing readingID or at end of file. At end of
            // file the column header stays null, so RenameColumnHeaders throws unless ValidateFile
            // has already thrown.
            while ((currentReadLine = reader.ReadLine()) != null)
            {
                // This check runs before the field extractors, so a value written on the
                // column-name line itself is never picked up.
                if (EndOfHeader())
                {
                    GetColumnNames();
                    break;
                }

                GetUnitsIfLineContainsIt();
                GetTimeIfLineContainsIt();
                GetMxDelayIfLineContainsIt();
            }

            // The line ID is set to "0" whatever the file contains.
            GetLineID();
        }

        private void GetLineID()
        {
            lineID = "0";
        }

        private string GetValueOfColumn(string columnName)
        {
            var splitData = currentReadLine.Split(new char[] { ' ', '\t' });
            var columns = splitData.Where(t => !String.IsNullOrWhiteSpace(t));
            var index = GetColumnIndex(columnName);

            if (index != -1)
                return columns.ElementAtOrDefault(index);
            else
                return string.Empty;
        }

        private void RenameColumnHeaders()
        {
            if (string.IsNullOrEmpty(columnsHeader))
                throw new Exception(String.Format(_("Unable to find column headers in file {0}."), inputFile));

            // For example, "C1_X" becomes "T1X" and "P2_Y" becomes "R2Y". Only the header text
            // changes; the columns list keeps the original names.
            var regex = new Regex(_n("C(\\d{1})_([X|Y|Z])"), RegexOptions.IgnoreCase | RegexOptions.Compiled);
            columnsHeader = regex.Replace(columnsHeader, "T$1$2");

            regex = new Regex(_n("P(\\d{1})_([X|Y|Z])"), RegexOptions.IgnoreCase | RegexOptions.Compiled);
            columnsHeader = regex.Replace(columnsHeader, "R$1$2");
        }

        private void GetUnitsIfLineContainsIt()
        {
            LineContains(_n(@"UNITS\s*:\s*(\w*)"), ref units);
        }

        private void GetTimeIfLineContainsIt()
        {
            LineContains(_n(@"Times\s*=\s*(.*)"), ref times);
        }

        private void GetMxDelayIfLineContainsIt()
        {
            // Only the numeric delay is kept. A unit word after it is optional and dropped.
            LineContains(_n(@"Mx\s+Delay\s*:\s*(\d+)\s*(\w*)"), ref mxDelay);
        }

        /// <summary>
        /// When the line does not match, the value is left as it was. A later matching line
        /// overwrites an earlier one, so the last occurrence in the header wins.
        /// </summary>
        private void LineContains(string regexString, ref string value)
        {
            var regex = new Regex(regexString, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            var match = regex.Match(currentReadLine);

            if (match.Success)
                value = match.Groups[1].Value;
        }

        private void GetColumnNames()
        {
            columnsHeader = currentReadLine;

            if (string.IsNullOrEmpty(columnsHeader))
                throw new Exception(String.Format(_("Unable to find column headers in file {0}."), inputFile));

            string[] splitData = currentReadLine.Split(new char[] { ' ', '\t' });

            columns = splitData.Where(t => !String.IsNullOrWhiteSpace(t)).Select(t => t.ToUpper());
        }

        private int GetColumnIndex(string columnName)
        {
            // Positions count only non-blank tokens, matching how data rows are split by
            // GetColumns.
            var index = -1;
            foreach (var column in columns)
            {
                index++;
                if (String.Compare(column, columnName, true) == 0)
                    return index;
            }

            return -1;
        }

        private void SkipBlankLines()
        {
            do
            {
                currentReadLine = reader.ReadLine();
            } while (currentReadLine != null && String.IsNullOrWhiteSpace(currentReadLine));
        }

        private bool EndOfHeader()
        {
            return currentReadLine.Contains(_n("readingID"));
        }

        private IEnumerable<string> GetColumns(string line)
        {
            string[] splitData = line.Split(new char[] { ' ', '\t' });
            return splitData.Where(t => !String.IsNullOrWhiteSpace(t));
        }

        private void WriteIpDataFile(string ipDataFilePath)
        {
            using (writer = new StreamWriter(ipDataFilePath))
            {
                writer.WriteLine(_n("Temp file generated from 3D IP data import"));
                // With units mV, a delay of 20 and times "1,2,4", this writes "LINE:0 ARRAY:3DIP
                // UNITS:mV T=20,1,2,4".
                writer.WriteLine(_n("LINE:{0} ARRAY:3DIP  UNITS:{1} T={2},{3}"), lineID, units, mxDelay, times);
                // The renamed header is re-split into tokens and joined with two tabs, the same
                // separator used for data rows.
                writer.WriteLine(string.Join(_n("\t\t"), GetColumns(columnsHeader)));

                var currentMPIndex = GetColumnIndex(_n("I"));
                if (currentMPIndex < 0)
                    throw new Exception(String.Format(_("Unable to find column I in file {0}"), inputFile));

                while ((currentReadLine = reader.ReadLine()) != null)
                {
                    var splitData = GetColumns(currentReadLine).ToArray();

                    // A blank data line yields no tokens, so it fails here as well.
                    if (currentMPIndex >= splitData.Length)
                        throw new Exception(String.Format(_("Not enough data columns in file {0}."), inputFile));

                    double mp;
                    // NumberStyles.Any with the invariant culture accepts thousands separators and
                    // exponents, for example "1,250" parses as 1250.
                    if (!Double.TryParse(splitData[currentMPIndex], NumberStyles.Any, CultureInfo.InvariantCulture, out mp))
                        throw new Exception(String.Format(_("Unable to parse data in file {0}."), inputFile));

                    splitData[currentMPIndex] = (mp * 0.001d).ToString(CultureInfo.InvariantCulture);

                    var dataLine = String.Join(_n("\t\t"), splitData);
                    writer.WriteLine(dataLine);
                }
            }
        }
    }
}
