/*
 * Imports geochemical survey locations and assay results into the workspace data source. The
 * sources are ASCII files, ODBC/ADO sources (the Excel and Access entry points pass a FILENAME=
 * string to the ODBC path), ArcGIS feature classes or tables, and acQuire point selections. Each
 * entry point settles on an import template, creates and opens a temporary compressed database,
 * and loads the source into it through a wizard or a template-driven import. It then hands the
 * open CDB to ImportIxritraSurveyGDBtoGeodatabase or ImportIxritraAssayGDBtoGeodatabase. Those two
 * methods read whole channels into vectors and write them out in blocks of iDataBlockSize rows,
 * along with SystemObj, batch and coordinate-system records. When assay input also carries
 * coordinates, the assay path can run the survey path first and then MergeData.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.Engine.Core.SWIG;

using Ixritra.Geochemistry.GUI;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Dao.Workspace;

using Microsoft.Win32;

using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using System.Windows.Forms;
using System.Text;

namespace Ixritra.Geochemistry.Utilities
{
    /// <summary>
    /// Base class for import the data from the Ixritra database.
    /// </summary>
    public class IxritraDatabaseImport
    {
        /// <summary>
        /// Width in bytes of every string element in the sample, lithology, standard and duplicate
        /// vectors; they are created with the negated value. It is also the record stride used when
        /// their bytes are decoded, so a block of 128 rows yields 6400 bytes.
        /// </summary>
        private static int iStringVVSize = 50;
        /// <summary>
        /// Number of rows moved into each chunk vector and written to the data source per block.
        /// For example, 300 rows are written as blocks of 128, 128 and 44.
        /// </summary>
        private static int iDataBlockSize = 128;
        /// <summary>
        /// One shared decoder for every fixed-width string record, so decoding treats the channel
        /// bytes as UTF-8.
        /// </summary>
        private static UTF8Encoding utf8Encoding = new UTF8Encoding();

        /// <summary>
        /// Decodes the first iCurrent fixed-width records of a flat byte buffer into
        /// vDuplicate[0..iCurrent-1]. Record iRow starts at byte size*iRow. Entries at or beyond
        /// iCurrent keep whatever the previous block left in them, so callers pass the row count of
        /// the current block alongside the shared array.
        /// </summary>
        private static void ConvertByteBufferToStrings(ByteVector bvDuplicate, string[] vDuplicate, int size, int iCurrent)
        {
            for (int iRow = 0; iRow < iCurrent; iRow++)
            {
                vDuplicate[iRow] = StringFromByteVector(bvDuplicate, size, iRow);
            }
        }


        /// <summary>
        /// Reads record index from a buffer of records that are each size bytes wide. For example,
        /// with size 50 and index 2, reading starts at byte 100. The bytes "AB" followed by a zero
        /// stop the loop at j=2 and return "AB".
        /// </summary>
        private static string StringFromByteVector(ByteVector vVect, int size, int index)
        {
            byte[] bytes = new byte[size];
            int i = size * index;
            int j = 0;

            while (j < size)
            {
                bytes[j] = vVect[i];
                if (bytes[j] == 0)
                {
                    // A zero byte ends the string early. Shrinking size here limits the decode
                    // below to the bytes actually read, so the padding after the terminator is
                    // never decoded.
                    size = j;
                    break;
                }

                j++;
                i++;
            }

            // Surrounding spaces are removed, so a record filled with blanks decodes to an empty
            // string.
            return utf8Encoding.GetString(bytes, 0, size).Trim();
        }


        /// <summary>
        /// Replaces any duplicate value that is a lone asterisk, after trimming, with an empty
        /// string. Such rows then look the same as rows from an import that has no duplicate
        /// channel at all, where the duplicate buffer is filled with empty strings.
        /// </summary>
        private static void ConvertDuplicateAsterisk(string[] vDuplicate, int iNum)
        {
            for (int i = 0; i < iNum; i++)
            {
                if (vDuplicate[i].Trim().Equals("*"))
                {
                    vDuplicate[i] = string.Empty;
                }
            }
        }


        /// <summary>
        /// Creates the East and North channels in a fresh temporary database and registers them as
        /// X (index 0) and Y (index 1). GetXYZChanSymb(0) and GetXYZChanSymb(1) in the survey and
        /// assay readers look these up, so this must run right after CDB.Open and before any data
        /// is imported.
        /// </summary>
        private static void InitTmpGDB(CDB oDB)
        {
            // Create "East" and "north" symbols
            oDB.CreateSymb("East", 2, 0, 5);
            oDB.CreateSymb("North", 2, 0, 5);
            oDB.SetXYZChan(0, "East");
            oDB.SetXYZChan(1, "North");
        }

        /// <summary>
        /// ImportAsciiSurvey
        /// </summary>
        public static void ImportAsciiSurvey(string fullfilename, string template, string datasetname, Survey survey)
        {
            // Survey import from a delimited ASCII file. An empty template gets a temporary .i3
            // path that the import wizard fills in, and that file is deleted in the finally block.
            // A template given without an extension gets .i3 appended.
            CDB oDB = null;
            string defaultTemplate = string.Empty;
            bool bIsDefaultTemplate = true;

            if (template.Length == 0)
            {
                CSYS.ITempFileExt("i3", ref defaultTemplate);
                template = defaultTemplate;
                bIsDefaultTemplate = true;
            }
            else
            {
                if (!System.IO.Path.HasExtension(template))
                {
                    template = System.IO.Path.ChangeExtension(template, "i3");
                }

                if (!File.Exists(template))
                {
                    bIsDefaultTemplate = true;
                }
            }

            // The temporary database name is reserved before the try block so the finally block
            // can delete it even when a step inside the try fails.
            string tmpGDBname = string.Empty;
            CSYS.ITempFileExt("gdb", ref tmpGDBname);

            try
            {
                if (bIsDefaultTemplate)
                {
                    // Mode 0 asks the wizard for survey columns; the assay import passes 1 to the
                    // same call.
                    CGUI.ImportChemWizard(fullfilename, template, 0);
                }

                CSYS.Progress(1);
                CSYS.ProgName("Processing Survey Data", 2);

                // Builds the temporary compressed database that receives the parsed rows. The same
                // size arguments are used by every survey entry point; the assay entry points
                // differ only in the second size argument.
                CDB.CreateComp(tmpGDBname, 200, 200, 500, 10, 100, "SUPER", string.Empty, 1024, 2);
                CSYS.ProgUpdate(5);
                oDB = CDB.Open(tmpGDBname, "SUPER", string.Empty);
                InitTmpGDB(oDB);

                string importLogFile = "SurveyImportQA.log";
                // The QA log is a relative path, so it lands in the process's current directory.
                // Lines that ImportBIN2 cannot parse are written there instead of stopping the
                // import.
                CWA logcons = CWA.Create(importLogFile, 0);

                CDU.ImportBIN2(oDB, fullfilename, template, string.Empty, -2147483647, (-1 * 1e32), logcons);
                logcons.Dispose();

                // ASCII input has no coordinate system of its own, so an unknown one is passed and
                // the survey reader falls back to the database projection or asks the user.
                ESRI.ArcGIS.Geometry.ISpatialReference incomingSpatialReference = new UnknownCoordinateSystemClass();
                ImportIxritraSurveyGDBtoGeodatabase(oDB, datasetname, incomingSpatialReference, survey, "Import ASCII Survey");
                // A non-empty log after a completed import means some rows were skipped. The user
                // is told, with the absolute path of the log, which is left on disk.
                if (CSYS.iFileSize(importLogFile) > 0)
                {
                    string fullImportLogFile = System.IO.Path.GetFullPath(importLogFile);
                    string message = "Some lines of data could not be fully parsed and were skipped.\n\rSee the \"" + fullImportLogFile + "\" file for details.";
                    MessageBoxGUI2.Show(null, "ASCII data successfully imported.", message, message, MessageType.Information);
                }
            }
            catch (Exception exp)
            {
                // Exceptions with an empty message produce no dialog. This lets silent
                // cancellations, such as the empty exceptions thrown in ImportAcquirePointData,
                // end the import without an error box.
                if (!string.IsNullOrEmpty(exp.Message))
                {
                    MessageBoxGUI2.Show(null, "Operation to import ASCII survey data failed.", exp.Message, exp.Message + "\r\n" + exp.StackTrace, MessageType.Error);
                }
            }
            finally
            {
                // The database is closed before its file is deleted; the temporary template is
                // removed only if one was generated.
                if (oDB != null)
                {
                    oDB.Dispose();
                }

                CSYS.iDeleteFile(tmpGDBname);
                if (!string.IsNullOrEmpty(defaultTemplate))
                {
                    CSYS.iDeleteFile(defaultTemplate);
                }
            }
        }

        /// <summary>
        /// ImportODBCSurvey
        /// </summary>
        public static void ImportODBCSurvey(string odbcconnect, string template, string datasetname, Survey survey)
        {
            // Survey import through an ADO connection string. When no template is given, a
            // temporary .i4 file is generated by the database wizard and deleted again at the end.
            CDB oDB = null;
            string defaultTemplate = string.Empty;

            bool bIsDefaultTemplate = true;

            if (template.Length == 0)
            {
                CSYS.ITempFileExt("i4", ref defaultTemplate);
                template = defaultTemplate;
                bIsDefaultTemplate = true;
            }
            else
            {
                if (!File.Exists(template))
                {
                    bIsDefaultTemplate = true;
                }
            }

            string szDBTableName = string.Empty;
            string tmpGDBname = string.Empty;

            CSYS.ITempFileExt("gdb", ref tmpGDBname);
            try
            {
                if (bIsDefaultTemplate)
                {
                    // A non-zero wizard result is treated as the user backing out, and CSYS.Cancel
                    // is called to stop the import.
                    if (CGUI.iImportChemDatabaseADO(odbcconnect, template, ref szDBTableName, 0) != 0)
                    {
                        CSYS.Cancel();
                    }
                }

                CSYS.Progress(1);
                CSYS.ProgName("Processing Survey Data", 2);

                CDB.CreateComp(tmpGDBname, 200, 200, 500, 10, 100, "SUPER", string.Empty, 1024, 2);


                oDB = CDB.Open(tmpGDBname, "SUPER", string.Empty);
                InitTmpGDB(oDB);

                // Loads the rows described by the template into line "D0" of the temporary
                // database; the empty arguments leave the connection and table to the template.
                CDU.ImportADO(oDB, string.Empty, string.Empty, template, "D0");

                ESRI.ArcGIS.Geometry.ISpatialReference incomingSpatialReference = new UnknownCoordinateSystemClass();
                ImportIxritraSurveyGDBtoGeodatabase(oDB, datasetname, incomingSpatialReference, survey, "Import ODBC Survey");
            }
            catch (Exception exp)
            {
                if (!string.IsNullOrEmpty(exp.Message))
                {
                    MessageBoxGUI2.Show(null, "Operation to import ODBC survey data failed.", exp.Message, exp.Message + "\r\n" + exp.StackTrace, MessageType.Error);
                }
            }
            finally
            {
                if (oDB != null)
                {
                    oDB.Dispose();
                }

                CSYS.iDeleteFile(tmpGDBname);
                if (!string.IsNullOrEmpty(defaultTemplate))
                {
                    CSYS.iDeleteFile(defaultTemplate);
                }
            }
        }

        /// <summary>
        /// ImportFCTableSurvey
        /// </summary>
        public static void ImportFCTableSurvey(CARCDB table, string template, string datasetname, Survey survey)
        {
            // Survey import from an open ArcGIS feature class or table. It follows the same
            // template and temporary database sequence as the ODBC import, but exports the rows
            // with CARCDB.ExportToDB.
            CDB oDB = null;
            string defaultTemplate = string.Empty;

            bool bIsDefaultTemplate = true;

            if (template.Length == 0)
            {
                CSYS.ITempFileExt("i4", ref defaultTemplate);
                template = defaultTemplate;
                bIsDefaultTemplate = true;
            }
            else
            {
                if (!File.Exists(template))
                {
                    bIsDefaultTemplate = true;
                }
            }

            string tmpGDBname = string.Empty;

            CSYS.ITempFileExt("gdb", ref tmpGDBname);
            try
            {
                if (bIsDefaultTemplate)
                {
                    if (table.iImportChemDatabaseWizard(template, 0) != 0)
                    {
                        CSYS.Cancel();
                    }
                }

                CSYS.Progress(1);
                CSYS.ProgName("Processing Survey Data", 2);

                CDB.CreateComp(tmpGDBname, 200, 200, 500, 10, 100, "SUPER", string.Empty, 1024, 2);
                oDB = CDB.Open(tmpGDBname, "SUPER", string.Empty);
                InitTmpGDB(oDB);

                table.ExportToDB(oDB, template, "D0");

                ESRI.ArcGIS.Geometry.ISpatialReference incomingSpatialReference;
                // Wraps the table's raw IUnknown pointer as a managed COM object. If it implements
                // IGeoDataset and carries a spatial reference, that reference is handed to the
                // survey reader; plain tables fall back to an unknown coordinate system.
                IGeoDataset dataset = Marshal.GetObjectForIUnknown(new IntPtr(table.iGetIUnknown())) as IGeoDataset;

                if ((dataset != null) && (dataset.SpatialReference != null))
                {
                    incomingSpatialReference = dataset.SpatialReference;
                }
                else
                {
                    incomingSpatialReference = new UnknownCoordinateSystemClass();
                }

                ImportIxritraSurveyGDBtoGeodatabase(oDB, datasetname, incomingSpatialReference, survey, "Import FCTable Survey");
            }
            catch (Exception exp)
            {
                if (!string.IsNullOrEmpty(exp.Message))
                {
                    string message = string.Empty;
                    // An error for an empty dataset is matched by its message text and shown as a
                    // plain "empty" notice; any other error gets the detailed dialog with the
                    // stack trace.
                    if (exp.Message.Contains("Geodatabase Dataset \"\" is empty."))
                    { System.Windows.Forms.MessageBox.Show(null, "The imported feature class or table is empty.", "Import Feature Class Survey Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }
                    else
                    {
                        message = exp.Message;
                        MessageBoxGUI2.Show(null, "Operation to import feature class survey data failed.", message, exp.Message + "\r\n" + exp.StackTrace, MessageType.Error);
                    }
                }
            }
            finally
            {
                if (oDB != null)
                {
                    oDB.Dispose();
                }

                CSYS.iDeleteFile(tmpGDBname);
                if (!string.IsNullOrEmpty(defaultTemplate))
                {
                    CSYS.iDeleteFile(defaultTemplate);
                }
            }
        }

        /// <summary>
        /// ImportExcelSurvey
        /// </summary>
        public static void ImportExcelSurvey(string fullfilename, string template, string datasetname, Survey survey)
        {
            // Excel files are read through the ADO wizard by passing the file as a FILENAME=
            // connection string.
            ImportODBCSurvey("FILENAME=" + fullfilename, template, datasetname, survey);
        }

        /// <summary>
        /// ImportAccessSurvey
        /// </summary>
        public static void ImportAccessSurvey(string fullfilename, string template, string datasetname, Survey survey)
        {
            // Access files take the same ADO route as Excel files, with the file path in a
            // FILENAME= connection string.
            ImportODBCSurvey("FILENAME=" + fullfilename, template, datasetname, survey);
        }

        /// <summary>
        /// Returns true when the file exists, or when the path splits into a non-empty directory
        /// and file name. A null or empty string returns false, and so does a path ending in a
        /// separator, which has an empty Name. A path that does not exist yet can still pass, so a
        /// caller can name a template for the tool to create.
        /// </summary>
        private static bool VerifyFileName(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }

            if (File.Exists(filename))
            {
                return true;
            }

            FileInfo file = new FileInfo(filename);
            if (string.IsNullOrEmpty(file.DirectoryName))
            {
                return false;
            }

            if (string.IsNullOrEmpty(file.Name))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ImportAsciiAssay
        /// </summary>
        public static bool ImportAsciiAssay(string fullfilename, ref string template, string datasetname, string assayattributefile, BatchObj batchobject, Survey survey, bool isconvertnegative, int maximumFieldsChannels = 200)
        {
            // Assay import from an ASCII file. Unlike the other entry points, the default template
            // is named after the data file with an .i3 extension and resolved to an absolute path.
            // It is written back through the ref parameter and left on disk.
            CDB oDB = null;
            string defaultTemplate = string.Empty;
            bool bIsDefaultTemplate = false;

            if (template.Length == 0)
            {
                // For example, data file C:\d\run1.csv yields template run1.i3 as an absolute
                // path, and the wizard then writes the column layout into that file.
                CSYS.IAbsoluteFileName(System.IO.Path.GetFileNameWithoutExtension(fullfilename) + ".i3", ref defaultTemplate);
                template = defaultTemplate;
                bIsDefaultTemplate = true;
            }
            else
            {
                if (!System.IO.Path.HasExtension(template))
                {
                    template = System.IO.Path.ChangeExtension(template, "i3");
                }

                if (!File.Exists(template))
                {
                    bIsDefaultTemplate = true;
                }
            }

            string tmpGDBname = string.Empty;
            CSYS.ITempFileExt("gdb", ref tmpGDBname);

            try
            {

                if (bIsDefaultTemplate)
                {
                    CGUI.ImportChemWizard(fullfilename, template, 1);
                }

                CSYS.Progress(1);
                CSYS.ProgName("Processing Assay Data", 2);

                // maximumFieldsChannels (200 by default) replaces the fixed size used by the
                // survey imports, so wide assay files can hold more channels.
                CDB.CreateComp(tmpGDBname, 200, maximumFieldsChannels, 500, 10, 100, "SUPER", string.Empty, 1024, 2);

                oDB = CDB.Open(tmpGDBname, "SUPER", string.Empty);
                InitTmpGDB(oDB);

                string importLogFile = "AssayImportQA.log";
                CWA logcons = CWA.Create(importLogFile, 0);

                CDU.ImportBIN2(oDB, fullfilename, template, string.Empty, -2147483647, (-1 * 1e32), logcons);
                logcons.Dispose();

                // No coordinate system comes with ASCII assay data. The assay reader asks for one
                // only when the data is kept as customized merged data.
                ImportIxritraAssayGDBtoGeodatabase(oDB, new UnknownCoordinateSystemClass(), datasetname, assayattributefile, batchobject, survey, isconvertnegative, "Import ASCII Assay Data", ImportDataSource.ASCII);
                if (CSYS.iFileSize(importLogFile) > 0)
                {
                    string fullImportLogFile = System.IO.Path.GetFullPath(importLogFile);
                    string message = "Some lines of data could not be fully parsed and were skipped.\n\rSee the \"" + fullImportLogFile + "\" file for details.";
                    MessageBoxGUI2.Show(null, "ASCII data successfully imported.", message, message, MessageType.Information);
                }
            }
            catch (Exception exp)
            {
                if (!string.IsNullOrEmpty(exp.Message))
                {
                    MessageBoxGUI2.Show(null, "Operation to import ASCII assay data failed.", exp.Message, exp.Message + "\r\n" + exp.StackTrace, MessageType.Error);
                }
            }
            finally
            {
                // The progress bar is closed here even when the assay reader returned early.
                CSYS.Progress(0);
                if (oDB != null)
                {
                    oDB.Dispose();
                }

                CSYS.iDeleteFile(tmpGDBname);
            }

            // Tells the caller whether the wizard produced the template in this call.
            return bIsDefaultTemplate;
        }

        /// <summary>
        /// ImportODBCAssay
        /// </summary>
        public static void ImportODBCAssay(string odbcconnect, string template, string datasetname, string assayattributefile, BatchObj batchobject, Survey survey, bool isconvertnegative, string strDialogTitle, int maximumFieldsChannels = 200)
        {
            // Assay import through an ADO connection string; strDialogTitle is used both in the
            // failure message and in the assay reader's prompts.
            CDB oDB = null;
            string defaultTemplate = string.Empty;

            bool bIsDefaultTemplate = true;

            if (template.Length == 0)
            {
                CSYS.ITempFileExt("i4", ref defaultTemplate);
                template = defaultTemplate;
                bIsDefaultTemplate = true;
            }
            else
            {
                if (!File.Exists(template))
                {
                    bIsDefaultTemplate = true;
                }
            }

            string szDBTableName = string.Empty;
            string tmpGDBname = string.Empty;

            CSYS.ITempFileExt("gdb", ref tmpGDBname);
            try
            {
                if (bIsDefaultTemplate)
                {
                    // Mode 1 runs the database wizard for assay columns, and a non-zero result
                    // cancels the import.
                    if (CGUI.iImportChemDatabaseADO(odbcconnect, template, ref szDBTableName, 1) != 0)
                    {
                        CSYS.Cancel();
                    }
                }

                CSYS.Progress(1);
                CSYS.ProgName("Processing Assay Data", 2);

                CDB.CreateComp(tmpGDBname, 200, maximumFieldsChannels, 500, 10, 100, "SUPER", string.Empty, 1024, 2);
                oDB = CDB.Open(tmpGDBname, "SUPER", string.Empty);
                InitTmpGDB(oDB);

                CDU.ImportADO(oDB, string.Empty, string.Empty, template, "D0");

                ImportIxritraAssayGDBtoGeodatabase(oDB, new UnknownCoordinateSystemClass(), datasetname, assayattributefile, batchobject, survey, isconvertnegative, strDialogTitle, ImportDataSource.ODBC);
            }
            catch (Exception exp)
            {
                if (!string.IsNullOrEmpty(exp.Message))
                {
                    // The failure title is built from strDialogTitle, so the Excel and Access
                    // wrappers get their own wording.
                    string message = "Operation to " + strDialogTitle + " failed.";
                    MessageBoxGUI2.Show(null, message, exp.Message, exp.Message + "\r\n" + exp.StackTrace, MessageType.Error);
                }
            }
            finally
            {
                // Only the file is deleted here; oDB is not disposed in this block.
                // ImportIxritraAssayGDBtoGeodatabase disposes oDB in its finally block, but only
                // once it has been reached.
                CSYS.iDeleteFile(tmpGDBname);
                if (!string.IsNullOrEmpty(defaultTemplate))
                {
                    CSYS.iDeleteFile(defaultTemplate);
                }
            }
        }

        /// <summary>
        /// ImportFCTableAssay
        /// </summary>
        public static void ImportFCTableAssay(CARCDB table, string template, string datasetname, string assayattributefile, BatchObj batchobject, Survey survey, bool isconvertnegative)
        {
            // Assay import from an ArcGIS feature class or table. It follows the ODBC assay
            // sequence, with ExportToDB loading the rows and the dataset's own spatial reference
            // passed on when it has one.
            CDB oDB = null;
            string defaultTemplate = string.Empty;

            bool bIsDefaultTemplate = true;

            if (template.Length == 0)
            {
                CSYS.ITempFileExt("i4", ref defaultTemplate);
                template = defaultTemplate;
                bIsDefaultTemplate = true;
            }
            else
            {
                if (!File.Exists(template))
                {
                    bIsDefaultTemplate = true;
                }
            }

            string tmpGDBname = string.Empty;

            CSYS.ITempFileExt("gdb", ref tmpGDBname);
            try
            {
                if (bIsDefaultTemplate)
                {
                    // Mode 1 asks the table wizard for assay columns; a non-zero result cancels.
                    if (table.iImportChemDatabaseWizard(template, 1) != 0)
                    {
                        CSYS.Cancel();
                    }
                }

                CSYS.Progress(1);
                CSYS.ProgName("Processing Assay Data", 2);

                CDB.CreateComp(tmpGDBname, 200, 200, 500, 10, 100, "SUPER", string.Empty, 1024, 2);
                oDB = CDB.Open(tmpGDBname, "SUPER", string.Empty);
                InitTmpGDB(oDB);

                table.ExportToDB(oDB, template, "D0");

                ESRI.ArcGIS.Geometry.ISpatialReference incomingSpatialReference;
                IGeoDataset dataset = Marshal.GetObjectForIUnknown(new IntPtr(table.iGetIUnknown())) as IGeoDataset;

                if ((dataset != null) && (dataset.SpatialReference != null))
                {
                    incomingSpatialReference = dataset.SpatialReference;
                }
                else
                {
                    incomingSpatialReference = new UnknownCoordinateSystemClass();
                }

                ImportIxritraAssayGDBtoGeodatabase(oDB, incomingSpatialReference, datasetname, assayattributefile, batchobject, survey, isconvertnegative, "Import FCTable Assay Data", ImportDataSource.FeatureClass);
            }
            catch (Exception exp)
            {
                if (!string.IsNullOrEmpty(exp.Message))
                {
                    string message;
                    // Same empty-dataset check as the survey import, so an empty source gets a
                    // short notice instead of the technical dialog.
                    if (exp.Message.Contains("Geodatabase Dataset \"\" is empty."))
                    { System.Windows.Forms.MessageBox.Show(null, "The imported feature class or table is empty.", "Import Feature Class Assay Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }
                    else
                    {
                        message = exp.Message;
                        MessageBoxGUI2.Show(null, "Operation to import feature class assay data failed.", message, exp.Message + "\r\n" + exp.StackTrace, MessageType.Error);
                    }
                }
            }
            finally
            {
                if (oDB != null)
                {
                    oDB.Dispose();
                }

                CSYS.iDeleteFile(tmpGDBname);
                if (!string.IsNullOrEmpty(defaultTemplate))
                {
                    CSYS.iDeleteFile(defaultTemplate);
                }
            }
        }

        /// <summary>
        /// Combines the survey locations with the given assay dataset into a dataset named "Merged"
        /// through MergeDataGUI. It is called only after an assay file carrying coordinates has
        /// been split into a survey and an assay table.
        /// </summary>
        private static void MergeData(Survey survey, string assaydatasetname)
        {
            Ixritra.Geochemistry.GUI.MergeDataGUI mergeGUI = new Ixritra.Geochemistry.GUI.MergeDataGUI(survey);

            mergeGUI.AssayDatasetName = assaydatasetname;
            mergeGUI.MergeDatasetName = "Merged";

            mergeGUI.DoMergeData();
        }


        /// <summary>
        /// ImportExcelAssay
        /// </summary>
        public static void ImportExcelAssay(string fullfilename, string template, string datasetname, string assayattributefile, BatchObj batchobject, Survey survey, bool isconvertnegative, int maximumFieldsChannels)
        {
            // Excel assay files go through the ADO path with their own dialog title and channel
            // limit.
            ImportODBCAssay("FILENAME=" + fullfilename, template, datasetname, assayattributefile, batchobject, survey, isconvertnegative, "Import Excel Assay Data", maximumFieldsChannels);
        }

        /// <summary>
        /// ImportAccessAssay
        /// </summary>
        public static void ImportAccessAssay(string fullfilename, string template, string datasetname, string assayattributefile, BatchObj batchobject, Survey survey, bool isconvertnegative, int maximumFieldsChannels)
        {
            // Access assay files go through the ADO path with their own dialog title and channel
            // limit.
            ImportODBCAssay("FILENAME=" + fullfilename, template, datasetname, assayattributefile, batchobject, survey, isconvertnegative, "Import Access Assay Data", maximumFieldsChannels);
        }

        /// <summary>
        /// ImportAcquirePointData
        /// </summary>
        public static void ImportAcquirePointData(string template, string datasetname, BatchObj batchobject, Survey survey)
        {
            // Imports points chosen with the acQuire selection tool. There is no wizard step; the
            // selection tool itself reads or fills the .gfa template.
            CDB oDB = null;
            string defaultTemplate = string.Empty;

            string strDialogTitle = "Import acQuire Point Data";

            // we also make the attempt to let people selecte template, but it's NOT a must.
            if (!VerifyFileName(template))
            {
                // A name that fails VerifyFileName is replaced with a temporary .gfa path, which
                // is deleted in the finally block.
                CSYS.ITempFileExt("gfa", ref defaultTemplate);
                template = defaultTemplate;
            }

            string tmpGDBname = string.Empty;
            CSYS.ITempFileExt("gdb", ref tmpGDBname);
            try
            {
                CDB.CreateComp(tmpGDBname, 200, 200, 500, 10, 100, "SUPER", string.Empty, 1024, 2);
                oDB = CDB.Open(tmpGDBname, "SUPER", string.Empty);
                InitTmpGDB(oDB);

                CACQUIRE table = CACQUIRE.Create();

                // A return of -1 from the selection tool ends the import. The exception thrown has
                // an empty message, so the catch block shows nothing.
                int iReturn = table.iSelectionTool(template, 1);
                if (iReturn == -1)
                {
                    throw new Exception(string.Empty);
                }

                // Here a return value of 1 marks failure, and it ends the import silently in the
                // same way.
                iReturn = table.iImportPoint(oDB, template, 0);
                if (iReturn == 1)
                {
                    throw new Exception(string.Empty);
                }

                // acQuire points have no attribute file and are never converted for negatives, so
                // an empty name and false are passed.
                ImportIxritraAssayGDBtoGeodatabase(oDB, new UnknownCoordinateSystemClass(), datasetname, string.Empty, batchobject, survey, false, strDialogTitle, ImportDataSource.acQuirePoint);
            }
            catch (Exception exp)
            {
                if (!string.IsNullOrEmpty(exp.Message))
                {
                    MessageBoxGUI.Show(strDialogTitle, "Operation to import acquire point data failed.", null, null, exp.Message + "\r\n" + exp.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
                }
            }
            finally
            {
                if (oDB != null)
                {
                    oDB.Dispose();
                }

                CSYS.iDeleteFile(tmpGDBname);
                if (!string.IsNullOrEmpty(defaultTemplate))
                {
                    CSYS.iDeleteFile(defaultTemplate);
                }
            }
        }

        /// <summary>
        /// Produces a vector aligned with vvSample that holds 1 for rows kept by the repeat filter.
        /// The names are sorted together with an index of original positions, repeats are dummied
        /// by CVVU.DummyRepeat, the dummies are copied onto a vector of ones by CVVU.Mask, and the
        /// result is put back into the original row order.
        /// </summary>
        private static void GetSampleFilterVV(CVV vvSample, CVV vvSampleFilter)
        {
            int iNum = vvSample.iLength();
            // The sort works on a copy, so the caller's vvSample keeps its original order for the
            // block copies that follow.
            CVV vv = CVV.CreateExt(-iStringVVSize, 0); // copy of input strings
            vv.Copy(vvSample);
            CVV vvOrder = CVV.CreateExt(3, 0);
            CVV vvIndex = CVV.CreateExt(3, 0);

            // Create an index within case sensitive collating sequence
            vvIndex.InitIndex(iNum);
            // Sorting produces an order vector that is then applied to both the names and the
            // index. After this, vvIndex[k] is the original row of the k-th sorted name.
            vv.SortIndex2(vvIndex, vvOrder, 0, 0);
            vvOrder.IndexOrder(vv);
            vvOrder.IndexOrder(vvIndex);

            // Repeated names are now adjacent, so only the later copies of each name are turned
            // into dummies.
            CVVU.DummyRepeat(vv, 0);

            CVV vvSampleTmp = CVV.CreateExt(3, iNum);
            vvSampleTmp.FillInt(1);
            CVVU.Mask(vvSampleTmp, vv);

            // IndexInsert scatters the sorted flags back to their original rows through vvIndex.
            // Row i of vvSampleFilter then matches row i of vvSample.
            vvSampleFilter.SetLen(iNum);
            vvSampleFilter.IndexInsert(vvSampleTmp, vvIndex);
        }

        /// <summary>
        /// ImportIxritraSurveyGDBtoGeodatabase
        /// </summary>
        public static void ImportIxritraSurveyGDBtoGeodatabase(CDB oDB, string datasetname, ISpatialReference incomingSpatialReference, Survey survey, string strDialogTitle)
        {
            // Writes the survey locations found in line one of oDB into the data source. X, Y and
            // a Sample-class channel are required; elevation, lithology, standard, duplicate and
            // other channels are optional. Every symbol locked here is unlocked in the finally
            // block, but oDB itself is left open for the caller.
            CSYS.ProgName("Processing Survey Data - preparing", 2);

            int iLine = -1;
            int iChanEast = -1;
            int iChanNorth = -1;
            int iChanElev = -1;
            int iChanSample = -1;
            int iChanLithology = -1;
            int iChanStandard = -1;
            int iChanDuplicate = -1;

            CVV vvSymbs = null;
            CVV vvEast = null;
            CVV vvNorth = null;
            CVV vvElev = null;
            CVV vvSample = null;
            CVV vvLithology = null;
            CVV vvStandard = null;
            CVV vvDuplicate = null;

            CVV vvEastChunk = null;
            CVV vvNorthChunk = null;
            CVV vvElevChunk = null;
            CVV vvSampleChunk = null;
            CVV vvLithologyChunk = null;
            CVV vvStandardChunk = null;
            CVV vvDuplicateChunk = null;
            CVV vvSampleFilter = null;
            CVV vvSampleFilterChunk = null;

            CLST clstDB_ChanLst = null;

            int iDBNum;
            int iNum;

            SurveyDetailBlock oSurveyDetailBlock = null;

            DoubleVector vSurveyDetailEast = null;
            DoubleVector vSurveyDetailNorth = null;
            DoubleVector vSurveyDetailElev = null;
            IntVector vSurveyDetailFilterFlag = null;
            ByteVector bvSyn = null;
            string[] vSyn = null;
            string[] vSurveyDetailLithology = null;
            string[] vSurveyDetailDuplicate = null;
            string[] vSurveyDetailStandard = null;
            IDataSourceWorkspace oDataSource = DataSourceFactory.GetDataSourceWorkspace();
            try
            {
                // The X channel is the one registered by InitTmpGDB or by the import. Without it,
                // the method warns and returns before anything in the data source is changed.
                iChanEast = oDB.GetXYZChanSymb(0);
                if (iChanEast == -1)
                {
                    string message = "Unable to complete the import, no \"X\" field was present; \"X\", \"Y\" and \"Sample\" are required.";
                    System.Windows.Forms.MessageBox.Show(null, message, strDialogTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                oDB.LockSymb(iChanEast, 0, 0);

                iChanNorth = oDB.GetXYZChanSymb(1);
                if (iChanNorth == -1)
                {
                    string message = "Unable to complete the import, no \"Y\" field was present; \"X\", \"Y\" and \"Sample\" are required.";
                    System.Windows.Forms.MessageBox.Show(null, message, strDialogTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                oDB.LockSymb(iChanNorth, 0, 0);

                // Only the first selected line is read; all channel reads below use it.
                iLine = oDB.FirstSelLine();
                oDB.LockSymb(iLine, 0, 0);
                // An X or Y channel of length zero on that line means there are no locations, so
                // the import stops here.
                if (oDB.iGetChannelLength(iLine, iChanEast) == 0 || oDB.iGetChannelLength(iLine, iChanNorth) == 0)
                {
                    string message = "Unable to complete the import, the input data does not appear to have any locations.";
                    System.Windows.Forms.MessageBox.Show(null, message, strDialogTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // Existing survey details are deleted only after the user confirms. Cancelling
                // returns with nothing changed.
                List<SurveyDetail> listSurveyDetail = oDataSource.GetSurveyDetailOfSurvey(survey);

                if (listSurveyDetail.Count > 0)
                {
                    if (System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show("This operation will overwrite existing data.", "Reminder", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        oDataSource.DeleteSurveyDetailOfSurvey(survey);
                    }
                    else
                    {
                        return;
                    }
                }

    
                clstDB_ChanLst = CLST.Create(128);
                oDB.ChanLST(clstDB_ChanLst);

                iChanElev = oDB.GetXYZChanSymb(2);
                if (iChanElev != -1)
                {
                    oDB.LockSymb(iChanElev, 0, 0);
                }
                ISpatialReference sr = new UnknownCoordinateSystemClass();

                // The database projection attached to the X channel is converted to an ESRI
                // spatial reference. When the projection yields no ESRI string, sr stays unknown.
                using (CIPJ ipj = CIPJ.Create())
                {
                    oDB.GetIPJ(iChanEast, ipj);
                    string szESRI = string.Empty;
                    ipj.IGetESRI(ref szESRI);

                    if (szESRI.Length > 0)
                    {
                        int iRes;
                        ISpatialReferenceFactory m_spatialRefFact = new SpatialReferenceEnvironmentClass();

                        m_spatialRefFact.CreateESRISpatialReference(szESRI, out sr, out iRes);

                    }
                }

                vvSymbs = CVV.Create(0, 0);
                // The first channel of class "Sample" is used. vvSymbs is reused for every class
                // query that follows, so its contents change with each call.
                iDBNum = oDB.iClassChanList(vvSymbs, "Sample");
                if (iDBNum > 0)
                {
                    iChanSample = vvSymbs.iGetInt(0);
                    oDB.LockSymb(iChanSample, 0, 0);
                }
                else
                {
                    string message = "Unable to complete the import, no \"Sample\" field was present; \"X\", \"Y\" and \"Sample\" are required.";
                    System.Windows.Forms.MessageBox.Show(null, message, strDialogTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                CoordinateTransformObj coordinateTransformObj = null;
                ISpatialReference sr1 = null;
                // The coordinate system is chosen in order: the incoming reference if it is
                // geographic or projected, then the database projection, and otherwise a dialog in
                // which the user can also define a local transform. The progress bar is hidden
                // while the dialog is open.
                if ((!(incomingSpatialReference is IGeographicCoordinateSystem)) && (!(incomingSpatialReference is IProjectedCoordinateSystem)))
                {
                    if ((!(sr is IGeographicCoordinateSystem)) && (!(sr is IProjectedCoordinateSystem)))
                    {
                        CSYS.Progress(0);
                        CoordinateSystemGUI control = new CoordinateSystemGUI(incomingSpatialReference, coordinateTransformObj);
                        control.ShowDialog();
                        sr1 = control.SpatialReference;
                        coordinateTransformObj = control.CoordinateTransformObj;
                        CSYS.Progress(1);
                    }
                    else
                    {
                        sr1 = sr;
                    }
                }
                else
                {
                    sr1 = incomingSpatialReference;
                }


                // Standard and duplicate channels are found by channel class, but lithology is
                // found by its exact channel name.
                iDBNum = oDB.iClassChanList(vvSymbs, "Standard");
                if (iDBNum > 0)
                {
                    iChanStandard = vvSymbs.iGetInt(0);
                    oDB.LockSymb(iChanStandard, 0, 0);
                }

                iDBNum = oDB.iClassChanList(vvSymbs, "Duplicate");
                if (iDBNum > 0)
                {
                    iChanDuplicate = vvSymbs.iGetInt(0);
                    oDB.LockSymb(iChanDuplicate, 0, 0);
                }

                iChanLithology = oDB.FindChan("Lithology");
                if (iChanLithology != -1)
                {
                    oDB.LockSymb(iChanLithology, 0, 0);
                }

                // Full-length vectors hold every row of each channel. Real vectors are created
                // with type 5 and strings with width iStringVVSize, matching the stride used later
                // when decoding.
                vvEast = CVV.CreateExt(5, 0);
                vvNorth = CVV.CreateExt(5, 0);
                vvElev = CVV.CreateExt(5, 0);
                vvSample = CVV.CreateExt(-iStringVVSize, 0);
                vvSampleFilter = CVV.CreateExt(3, 0);
                if (iChanLithology != -1)
                {
                    vvLithology = CVV.CreateExt(-iStringVVSize, 0);
                }
                if (iChanStandard != -1)
                {
                    vvStandard = CVV.CreateExt(-iStringVVSize, 0);
                }
                if (iChanDuplicate != -1)
                {
                    vvDuplicate = CVV.CreateExt(-iStringVVSize, 0);
                }

                oDB.GetChanVV(iLine, iChanEast, vvEast);
                // The row count for the whole import comes from the X channel; every other channel
                // is read from the same starting row in the block loop.
                iDBNum = vvEast.iLength();

                oDB.GetChanVV(iLine, iChanNorth, vvNorth);
                if (iChanElev != -1)
                {
                    oDB.GetChanVV(iLine, iChanElev, vvElev);
                }

                oDB.GetChanVV(iLine, iChanSample, vvSample);

                if (iChanLithology != -1)
                {
                    oDB.GetChanVV(iLine, iChanLithology, vvLithology);
                }
                if (iChanStandard != -1)
                {
                    oDB.GetChanVV(iLine, iChanStandard, vvStandard);
                }
                if (iChanDuplicate != -1)
                {
                    oDB.GetChanVV(iLine, iChanDuplicate, vvDuplicate);
                }

                // An empty class name lists every channel, which is then scanned for extra
                // attribute columns.
                int iTmpNum = oDB.iClassChanList(vvSymbs, string.Empty);
                string szName = string.Empty;
                string szClass = string.Empty;
                CVV[] vvTmpAll = null;
                CVV[] vvTmpAllChunk = null;
                object[] tmpData = null;
                Type[] tmpType = null;
                string[] strAttributeNames = null;
                string[] strAttributeNamesOrig = null;
                int[] iAttributeChans = null;
                int[] vvStringLen = null;
                int iNumAttributes = 0;

                if (iTmpNum > 0)
                {
                    iAttributeChans = new int[iTmpNum];

                    for (int i = 0; i < iTmpNum; i++)
                    {
                        int iChanAttribute = vvSymbs.iGetInt(i);
                        oDB.LockSymb(iChanAttribute, 0, 0);
                        oDB.IGetChanName(iChanAttribute, ref szName);
                        // The channel is stored before it is tested, and the counter advances only
                        // for accepted names. A rejected channel is therefore overwritten by the
                        // next one, and the first iNumAttributes entries are exactly the accepted
                        // channels.
                        iAttributeChans[iNumAttributes] = iChanAttribute;
                        oDB.IGetChanClass(iChanAttribute, ref szClass);
                        oDB.UnLockSymb(iChanAttribute);

                        string lowercasename = szName.ToLower();
                        // The excluded names are those already stored as dedicated survey fields,
                        // plus objectid and any ASSAY-class channel. The name comparisons are
                        // case-insensitive because the name has been lower-cased.
                        if (!lowercasename.Equals("objectid") && !lowercasename.Equals("sample") && !szClass.Equals("ASSAY", StringComparison.InvariantCultureIgnoreCase) && !lowercasename.Equals("east") && !lowercasename.Equals("north") && !lowercasename.Equals("x") && !lowercasename.Equals("y") && !lowercasename.Equals("z") && !lowercasename.Equals("standard") && !lowercasename.Equals("duplicate") && !lowercasename.Equals("lithology"))
                        {
                            iNumAttributes++;
                        }
                    }
                }

                // Both attribute tables are dropped unconditionally. The attribute table is
                // recreated below only when there are extra columns.
                string attributeTable = oDataSource.GetAttributeTableName(survey);
                if (oDataSource.HasTable(attributeTable))
                {
                    oDataSource.DropTable(attributeTable);
                }

                string attributeMergedTable = oDataSource.GetMergedAttributeTableName(survey);
                if (oDataSource.HasTable(attributeMergedTable))
                {
                    oDataSource.DropTable(attributeMergedTable);
                }

                if (iNumAttributes > 0)
                {
                    strAttributeNames = new string[iNumAttributes];
                    strAttributeNamesOrig = new string[iNumAttributes];
                    tmpData = new object[iNumAttributes];
                    tmpType = new Type[iNumAttributes];

                    vvTmpAll = new CVV[iNumAttributes];
                    vvTmpAllChunk = new CVV[iNumAttributes];
                    vvStringLen = new int[iNumAttributes];

                    for (int i = 0; i < iNumAttributes; i++)
                    {
                        int iChanAttribute = iAttributeChans[i];
                        oDB.LockSymb(iChanAttribute, 0, 0);

                        string tmpFieldName = string.Empty;
                        oDB.IGetChanName(iChanAttribute, ref tmpFieldName);
                        // The field name is made valid for the data source, and the original
                        // channel name is kept next to it for CreateAttributeTable.
                        strAttributeNames[i] = oDataSource.GetValidateFieldName(tmpFieldName);
                        strAttributeNamesOrig[i] = tmpFieldName;

                        int iTypechanix = oDB.iGetChanType(iChanAttribute);

                        int iTmpSize = 0;
                        // A negative channel type is a string whose width is the absolute value;
                        // codes 4 and 5 map to double, and every other code maps to int.
                        if (iTypechanix < 0)
                        {
                            iTmpSize = iTypechanix;
                            tmpType[i] = typeof(string);
                            vvStringLen[i] = -iTypechanix;
                        }
                        else if (iTypechanix == 4 || iTypechanix == 5)
                        {
                            iTmpSize = 5;
                            tmpType[i] = typeof(double);
                        }
                        else
                        {
                            iTmpSize = 3;
                            tmpType[i] = typeof(int);
                        }

                        // Each attribute gets a full vector and a 128-row chunk vector of the same
                        // element type. The chunk vectors are memory based like the other chunk
                        // buffers.
                        vvTmpAll[i] = CVV.CreateExt(iTmpSize, 0);
                        vvTmpAllChunk[i] = CVV.CreateExt(iTmpSize, iDataBlockSize);
                        vvTmpAllChunk[i].MakeMemBased();

                        oDB.GetChanVV(iLine, iChanAttribute, vvTmpAll[i]);
                        oDB.UnLockSymb(iChanAttribute);
                    }

                    oDataSource.CreateAttributeTable(survey, strAttributeNames, strAttributeNamesOrig, tmpType, vvStringLen);
                }

                // The sample filter must be computed from the full sample vector before the block
                // loop, because repeats can span blocks.
                GetSampleFilterVV(vvSample, vvSampleFilter);

                vvEastChunk = CVV.CreateExt(5, iDataBlockSize);
                vvNorthChunk = CVV.CreateExt(5, iDataBlockSize);
                vvElevChunk = CVV.CreateExt(5, iDataBlockSize);
                vvSampleChunk = CVV.CreateExt(-iStringVVSize, iDataBlockSize);
                vvSampleFilterChunk = CVV.CreateExt(3, iDataBlockSize);

                vvEastChunk.MakeMemBased();
                vvNorthChunk.MakeMemBased();
                vvElevChunk.MakeMemBased();
                vvSampleChunk.MakeMemBased();
                vvSampleFilterChunk.MakeMemBased();

                if (iChanLithology != -1)
                {
                    vvLithologyChunk = CVV.CreateExt(-iStringVVSize, iDataBlockSize);
                    vvLithologyChunk.MakeMemBased();
                }
                if (iChanStandard != -1)
                {
                    vvStandardChunk = CVV.CreateExt(-iStringVVSize, iDataBlockSize);
                    vvStandardChunk.MakeMemBased();
                }
                if (iChanDuplicate != -1)
                {
                    vvDuplicateChunk = CVV.CreateExt(-iStringVVSize, iDataBlockSize);
                    vvDuplicateChunk.MakeMemBased();
                }

                // String buffers
                vSyn = new string[iDataBlockSize];
                vSurveyDetailLithology = new string[iDataBlockSize];
                vSurveyDetailStandard = new string[iDataBlockSize];
                vSurveyDetailDuplicate = new string[iDataBlockSize];
                bool[] filterFlags = new bool[iDataBlockSize];
                // Without an elevation channel, the chunk is filled with -1e32 once and never
                // copied over, so every Z written is -1e32.
                if (iChanElev == -1)
                {
                    for (int i = 0; i < iDataBlockSize; i++)
                    {
                        vvElevChunk.FillReal(-1e32);
                    }
                }

                // When an optional channel is missing, its buffer is set to empty strings once,
                // and those values are sent for every row.
                if (iChanLithology == -1)
                {
                    for (int i = 0; i < iDataBlockSize; i++)
                    {
                        vSurveyDetailLithology[i] = string.Empty;
                    }
                }

                if (iChanStandard == -1)
                {
                    for (int i = 0; i < iDataBlockSize; i++)
                    {
                        vSurveyDetailStandard[i] = string.Empty;
                    }
                }

                if (iChanDuplicate == -1)
                {
                    for (int i = 0; i < iDataBlockSize; i++)
                    {
                        vSurveyDetailDuplicate[i] = string.Empty;
                    }
                }

                CSYS.ProgName("Importing Survey Data", 1);

                oSurveyDetailBlock = new SurveyDetailBlock();

                iNum = iDBNum;
                while (iNum > 0)
                {
                    // iCurr is the first row of this block. For example, with 300 rows, iNum goes
                    // 300, 172, 44, which gives iCurr 0, 128, 256 and block sizes 128, 128, 44.
                    int iCurr = iDBNum - iNum;

                    CSYS.ProgName("Importing Survey Data : Sample " + iCurr + " of " + iDBNum, 0);
                    CSYS.ProgUpdateL(iCurr, iDBNum);
                    // A stop request from the progress dialog cancels between blocks, so earlier
                    // blocks have already been written.
                    if (CSYS.iCheckStop() != 0)
                    {
                        CSYS.Cancel();
                    }

                    int iDBCur = iNum;
                    if (iDBCur > iDataBlockSize)
                    {
                        iDBCur = iDataBlockSize;
                    }

                    vvEastChunk.Copy2(0, vvEast, iCurr, iDBCur);

                    vvNorthChunk.Copy2(0, vvNorth, iCurr, iDBCur);

                    vSurveyDetailEast = CGXNETCore.GetDoubleVV(vvEastChunk, iDBCur);
                    vSurveyDetailNorth = CGXNETCore.GetDoubleVV(vvNorthChunk, iDBCur);
                    if (iChanElev != -1)
                    {
                        vvElevChunk.Copy2(0, vvElev, iCurr, iDBCur);
                    }

                    // This conversion runs even without an elevation channel, and then it passes
                    // on the -1e32 fill.
                    vSurveyDetailElev = CGXNETCore.GetDoubleVV(vvElevChunk, iDBCur);

                    vvSampleChunk.Copy2(0, vvSample, iCurr, iDBCur);

                    vvSampleFilterChunk.Copy2(0, vvSampleFilter, iCurr, iDBCur);
                    vSurveyDetailFilterFlag = CGXNETCore.GetIntVV(vvSampleFilterChunk, iDBCur);

                    // String chunks are read as raw bytes, iDBCur records of iStringVVSize each,
                    // and split into strings by ConvertByteBufferToStrings.
                    bvSyn = CGXNETCore.GetByteVV(vvSampleChunk, iDBCur * iStringVVSize);
                    ConvertByteBufferToStrings(bvSyn, vSyn, iStringVVSize, iDBCur);

                    if (iChanLithology != -1)
                    {
                        vvLithologyChunk.Copy2(0, vvLithology, iCurr, iDBCur);
                        bvSyn = CGXNETCore.GetByteVV(vvLithologyChunk, iDBCur * iStringVVSize);
                        ConvertByteBufferToStrings(bvSyn, vSurveyDetailLithology, iStringVVSize, iDBCur);
                    }

                    if (iChanStandard != -1)
                    {
                        vvStandardChunk.Copy2(0, vvStandard, iCurr, iDBCur);
                        bvSyn = CGXNETCore.GetByteVV(vvStandardChunk, iDBCur * iStringVVSize);
                        ConvertByteBufferToStrings(bvSyn, vSurveyDetailStandard, iStringVVSize, iDBCur);
                    }

                    if (iChanDuplicate != -1)
                    {
                        vvDuplicateChunk.Copy2(0, vvDuplicate, iCurr, iDBCur);
                        bvSyn = CGXNETCore.GetByteVV(vvDuplicateChunk, iDBCur * iStringVVSize);
                        ConvertByteBufferToStrings(bvSyn, vSurveyDetailDuplicate, iStringVVSize, iDBCur);
                        // Asterisk duplicates become empty strings before the block is written.
                        ConvertDuplicateAsterisk(vSurveyDetailDuplicate, iDBCur);
                    }

                    for (int i = 0; i < iNumAttributes; i++)
                    {
                        vvTmpAllChunk[i].Copy2(0, vvTmpAll[i], iCurr, iDBCur);
                        if (tmpType[i] == typeof(double))
                        {
                            tmpData[i] = CGXNETCore.GetDoubleVV(vvTmpAllChunk[i], iDBCur);
                        }
                        else if (tmpType[i] == typeof(int))
                        {
                            tmpData[i] = CGXNETCore.GetIntVV(vvTmpAllChunk[i], iDBCur);
                        }
                        else if (tmpType[i] == typeof(string))
                        {
                            // String attributes use their own channel width as the stride; unlike
                            // the fixed sample buffers, a new array is created for each block.
                            ByteVector bvTmp = CGXNETCore.GetByteVV(vvTmpAllChunk[i], iDBCur * vvStringLen[i]);
                            tmpData[i] = new string[iDBCur];
                            ConvertByteBufferToStrings(bvTmp, (string[])tmpData[i], vvStringLen[i], iDBCur);
                        }
                    }


                    // Copy the data
                    oSurveyDetailBlock.NumLocations = iDBCur;
                    // The block object is reused across iterations; NumLocations tells the data
                    // source how many leading entries of each shared array are valid.
                    oSurveyDetailBlock.Sample = vSyn;
                    oSurveyDetailBlock.X = vSurveyDetailEast;
                    oSurveyDetailBlock.Y = vSurveyDetailNorth;
                    oSurveyDetailBlock.Z = vSurveyDetailElev;
                    oSurveyDetailBlock.Standard = vSurveyDetailStandard;
                    oSurveyDetailBlock.Duplicate = vSurveyDetailDuplicate;
                    oSurveyDetailBlock.Lithology = vSurveyDetailLithology;
                    oSurveyDetailBlock.SurveyDetailSurvey = survey;
                    oSurveyDetailBlock.AttributeNames = strAttributeNames;
                    oSurveyDetailBlock.AttributeData = tmpData;
                    oSurveyDetailBlock.AttributeTypes = tmpType;
                    oSurveyDetailBlock.NumAttributes = iNumAttributes;

                    // A filter value of 1 (a kept row) becomes false; a dummy (a repeated sample
                    // name) becomes true.
                    oSurveyDetailBlock.FilterFlag = filterFlags;
                    for (int jLoop = 0; jLoop < iDBCur; jLoop++)
                    {
                        if (vSurveyDetailFilterFlag[jLoop] == 1)
                        {
                            oSurveyDetailBlock.FilterFlag[jLoop] = false;
                        }
                        else
                        {
                            oSurveyDetailBlock.FilterFlag[jLoop] = true;
                        }
                    }

                    // Attribute rows are written from the same block object, and only when the
                    // survey has extra columns.
                    oDataSource.AddSurveyDetailBlock(oSurveyDetailBlock);
                    if (iNumAttributes > 0)
                    {
                        oDataSource.AddSurveyAttributesDetailBlock(survey, oSurveyDetailBlock);
                    }
                    iNum = iNum - iDBCur;
                }

                CSYS.ProgUpdate(100);

                // Update tables SystemObj
                oDataSource.DeleteSystemObjByRef(SystemInfoType.SurveyData.ToString(), survey.ID);
                // The previous survey-data record for this survey is replaced by one named after
                // datasetname.
                oDataSource.CreateSystemObj(new SystemObj(0, datasetname, string.Empty, null, false, "", SystemInfoType.SurveyData.ToString(), survey.ID, string.Empty, string.Empty, DateTime.Now));

                CSYS.ProgName("Processing Survey Data - survey coordinate system", 2);
                oDataSource.DeleteSystemObjByRef(SystemInfoType.SurveyCoordinateSystem.ToString(), survey.ID);
                // The chosen coordinate system is exported to a temporary .prj-style file, and
                // that file is stored as the survey's coordinate-system record.
                string tempFile = ConfigurationUtil.GetTempFile("ser");
                ISpatialReferenceFactory m_spatialRefFact1 = new SpatialReferenceEnvironmentClass();
                m_spatialRefFact1.ExportESRISpatialReferenceToPRJFile(tempFile, sr1);

                SystemObj systemObj = new SystemObj(0, SystemInfoType.SurveyCoordinateSystem.ToString(), string.Empty, null, true, tempFile, SystemInfoType.SurveyCoordinateSystem.ToString(), survey.ID, string.Empty, string.Empty, DateTime.Now);
                oDataSource.CreateSystemObj(systemObj);
                systemObj.Dispose();


                // Any old local transform record is removed first. A new one is stored only when
                // the dialog returned an enabled transform, so a reference taken without the
                // dialog leaves no transform.
                oDataSource.DeleteSystemObjByRef(SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID);
                if (coordinateTransformObj != null)
                {
                    if (coordinateTransformObj.Enabled == true)
                    {
                        CSYS.ProgName("Processing Survey Data - local coordinate system", 2);
                        oDataSource.DeleteSystemObjByRef(SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID);
                        systemObj = new SystemObj(0, "LocalCoordinateTransform", string.Empty, coordinateTransformObj, true, null, SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID, string.Empty, string.Empty, DateTime.Now);
                        oDataSource.CreateSystemObj(systemObj);
                        systemObj.Dispose();
                    }
                }

            }
            finally
            {
                // Only channels that were found are unlocked, since each index stays -1 until its
                // lookup succeeds.
                CSYS.Progress(0);
                if (iLine != -1)
                {
                    oDB.UnLockSymb(iLine);
                }
                if (iChanEast != -1)
                {
                    oDB.UnLockSymb(iChanEast);
                }
                if (iChanNorth != -1)
                {
                    oDB.UnLockSymb(iChanNorth);
                }
                if (iChanElev != -1)
                {
                    oDB.UnLockSymb(iChanElev);
                }
                if (iChanSample != -1)
                {
                    oDB.UnLockSymb(iChanSample);
                }
                if (iChanLithology != -1)
                {
                    oDB.UnLockSymb(iChanLithology);
                }
                if (iChanStandard != -1)
                {
                    oDB.UnLockSymb(iChanStandard);
                }
                if (iChanDuplicate != -1)
                {
                    oDB.UnLockSymb(iChanDuplicate);
                }
                if (vvSymbs != null)
                {
                    vvSymbs.Dispose();
                }
                if (vvEast != null)
                {
                    vvEast.Dispose();
                }
                if (vvNorth != null)
                {
                    vvNorth.Dispose();
                }
                if (vvElev != null)
                {
                    vvElev.Dispose();
                }
                if (vvSample != null)
                {
                    vvSample.Dispose();
                }
                if (vvLithology != null)
                {
                    vvLithology.Dispose();
                }
                if (vvStandard != null)
                {
                    vvStandard.Dispose();
                }
                if (vvDuplicate != null)
                {
                    vvDuplicate.Dispose();
                }
            }
        }

        private static void RemoveSymbItem(CLST hChanLST, int iCH)
        {
            if (iCH == -1)
            {
                return;
            }

            string strCH = iCH.ToString();

            int itmp = hChanLST.iFindItem(1, strCH);
            if (itmp != -1)
            {
                hChanLST.DelItem(itmp);
            }
        }


        /// <summary>
        /// ImportIxritraAssayGDBtoGeodatabase
        /// </summary>
        public static void ImportIxritraAssayGDBtoGeodatabase(CDB oDB, ISpatialReference incomingSpatialReference, string datasetname, string assayattributefile, BatchObj batchobject, Survey survey, bool isconvertnegative, string strDialogTitle, ImportDataSource importDataSource)
        {
            // Writes the assay channels of line one of oDB into an assay table for the survey. If
            // the data carries usable X/Y, the user can split it into survey locations plus assays
            // (followed by MergeData) or keep it as one merged table. oDB is disposed in the
            // finally block, so callers must not use it after this returns.
            ElementBlock oElementBlock = null;

            int iNum;
            ByteVector phary = null;
            string[] ary = null;

            int iLine = -1;
            int iChan = -1;
            int iChanEast = -1;
            int iChanNorth = -1;
            int iChanElev = -1;

            CVV vvSymbs = null;
            CVV vvSample = null;
            CVV vvSampleChunk = null;

            string sCH1Name = string.Empty;
            string sCH2Name = string.Empty;
            string sCH3Name = string.Empty;

            bool bMergeData = false;
            bool bYCustomized = false;

            ISpatialReference sr = new UnknownCoordinateSystemClass();
            CoordinateTransformObj coordinateTransformObj = null;
            ISpatialReference sr1 = null;

            try
            {
                IDataSourceWorkspace oDataSource = DataSourceFactory.GetDataSourceWorkspace();

                // With no selected line, the method returns quietly. Nothing has been written at
                // that point, and the finally block still disposes oDB.
                iLine = oDB.FirstSelLine();
                if (iLine == -1)
                {
                    return;
                }
                oDB.LockSymb(iLine, 0, 0);

                vvSymbs = CVV.Create(0, 0);
                if (oDB.iClassChanList(vvSymbs, "Sample") > 0)
                {
                    iChan = vvSymbs.iGetInt(0);
                }
                else
                {
                    string message = "Unable to complete the import, the \"Sample\" field is required.";
                    System.Windows.Forms.MessageBox.Show(null, message, strDialogTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                vvSample = CVV.CreateExt(-iStringVVSize, 0);
                vvSampleChunk = CVV.CreateExt(-iStringVVSize, iDataBlockSize);
                vvSampleChunk.MakeMemBased();
                ary = new string[iDataBlockSize];

                // The sample channel is read in full and unlocked at once. iChan is reset to -1 so
                // the finally block does not unlock it a second time.
                oDB.LockSymb(iChan, 0, 0);
                oDB.GetChanVV(iLine, iChan, vvSample);
                oDB.UnLockSymb(iChan);
                iChan = -1;

                iNum = vvSample.iLength();
                iChanEast = oDB.GetXYZChanSymb(0);
                iChanNorth = oDB.GetXYZChanSymb(1);
                iChanElev = oDB.GetXYZChanSymb(2);
                // Coordinates are considered only when both X and Y are registered in the
                // database.
                if ((iChanEast != -1) && (iChanNorth != -1))
                {
                    oDB.LockSymb(iChanEast, 0, 0);
                    oDB.LockSymb(iChanNorth, 0, 0);

                    if (iChanElev != -1)
                    {
                        oDB.LockSymb(iChanElev, 0, 0);
                    }

                    if ((oDB.iGetChannelLength(iLine, iChanEast) == iNum) && (oDB.iGetChannelLength(iLine, iChanNorth) == iNum))
                    {
                        CVV vvEastTmp, vvNorthTmp;
                        vvEastTmp = CVV.CreateExt(5, 0);
                        vvNorthTmp = CVV.CreateExt(5, 0);
                        oDB.GetChanVV(iLine, iChanEast, vvEastTmp);
                        oDB.GetChanVV(iLine, iChanNorth, vvNorthTmp);
                        // Merged data is assumed only when X and Y both span exactly the sample
                        // rows and iFindDum returns an index other than -1 for each over that
                        // range. Their lower-cased names are kept so matching channels can be
                        // renamed X, Y and Z later.
                        if ((vvEastTmp.iFindDum(0, iNum - 1, 1, 0) != -1) && (vvNorthTmp.iFindDum(0, iNum - 1, 1, 0) != -1))
                        {
                            bMergeData = true;
                            oDB.IGetChanName(iChanEast, ref sCH1Name);
                            sCH1Name = sCH1Name.ToLower();
                            oDB.IGetChanName(iChanNorth, ref sCH2Name);
                            sCH2Name = sCH2Name.ToLower();
                            if (iChanElev != -1)
                            {
                                oDB.IGetChanName(iChanElev, ref sCH3Name);
                                sCH3Name = sCH3Name.ToLower();
                            }
                        }
                    }

                    // As in the survey reader, the X channel's projection becomes the fallback
                    // spatial reference.
                    using (CIPJ ipj = CIPJ.Create())
                    {
                        oDB.GetIPJ(iChanEast, ipj);
                        string szESRI = string.Empty;
                        ipj.IGetESRI(ref szESRI);

                        if (szESRI.Length > 0)
                        {
                            int iRes;
                            ISpatialReferenceFactory m_spatialRefFact = new SpatialReferenceEnvironmentClass();
                            m_spatialRefFact.CreateESRISpatialReference(szESRI, out sr, out iRes);
                        }
                    }

                    oDB.UnLockSymb(iChanEast);
                    oDB.UnLockSymb(iChanNorth);
                    if (iChanElev != -1)
                    {
                        oDB.UnLockSymb(iChanElev);
                    }
                    // Resetting to -1 stops the finally block from unlocking these a second time.
                    // The elevation index keeps its value, but it is unlocked here and never
                    // unlocked in the finally block.
                    iChanEast = -1;
                    iChanNorth = -1;

                }
                // The default table name is the configured "assay" prefix plus the survey name and
                // dataset name, made valid for the data source.
                string tableNamePrefix = ConfigurationUtil.GetTablePrefix()["assay"] + survey.Name + "_" + datasetname;
                string tableName = oDataSource.GetValidateTableName(tableNamePrefix);

                // Prepare the data so that it can be saved in channels.
                {

                    if (bMergeData == true)
                    {
                        string message = "This is merged data, do you want to split it?";
                        System.Windows.Forms.DialogResult dlgrst = System.Windows.Forms.MessageBox.Show(message, strDialogTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        // Answering No keeps the rows as merged data. The table then takes the
                        // "merge" prefix and is recorded as MergeData instead of AssayResult.
                        if (dlgrst == System.Windows.Forms.DialogResult.No)
                        {
                            bYCustomized = true;

                            tableName = oDataSource.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["merge"] + survey.Name + "_" + datasetname);
                            List<SystemObj> listsys = oDataSource.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
                            int isameNumber = 0;

                            bool bsametable = false;

                            foreach (SystemObj sysobj in listsys)
                            {
                                if (sysobj.Name.Equals(tableName))
                                {
                                    bsametable = true;
                                    break;
                                }
                            }

                            // When the merge table name is already recorded, numeric suffixes are
                            // tried from 0. For example, if T and T_0 exist, the table becomes
                            // T_1.
                            if (bsametable)
                            {
                                while (true)
                                {
                                    foreach (SystemObj sysobj in listsys)
                                    {
                                        if (sysobj.Name.Equals(tableName + "_" + isameNumber))
                                        {
                                            bsametable = true;
                                            break;
                                        }
                                    }

                                    if (bsametable == false)
                                    {
                                        tableName = tableName + "_" + isameNumber;
                                        break;
                                    }
                                    else
                                    {
                                        bsametable = false;
                                    }

                                    isameNumber++;
                                }
                            }

                        }
                    }

                    CSYS.ProgName("Processing Assay Data - preparing", 2);

                    // get assay inforamtion, prepare all assay objects
                    List<string> listFields = new List<string>();
                    List<Assay> assays = new List<Assay>();
                    string sAssay = string.Empty;
                    string szAssayUnit = string.Empty;
                    string szClass = string.Empty;
                    string szAssayLabel = string.Empty;

                    double dfDetectLimit = 0;
                    double dfOutlierLimit = 0;

                    string szLog = string.Empty;
                    string szAnalysis = string.Empty;
                    string szDesc = string.Empty;
                    // Each ASSAY-class channel becomes an Assay object; its unit, class, label,
                    // limits, log flag, method and description are read from the channel settings.
                    int iAssayNum = oDB.iClassChanList(vvSymbs, "ASSAY");
                    CVV[] vvAssayAll = null;

                    CVV[] vvAssayAllChunk = null;
                    bool[] bdummy = null;
                    string[] szAssayNameAll = null;
                    object[] assaydata = null;

                    if (iAssayNum > 0)
                    {
                        szAssayNameAll = new string[iAssayNum];
                        assaydata = new object[iAssayNum];

                        vvAssayAll = new CVV[iAssayNum];
                        vvAssayAllChunk = new CVV[iAssayNum];
                        bdummy = new bool[iAssayNum];

                        for (int i = 0; i < iAssayNum; i++)
                        {
                            iChan = vvSymbs.iGetInt(i);
                            oDB.LockSymb(iChan, 0, 0);

                            oDB.IGetChanName(iChan, ref sAssay);
                            oDB.IGetChanUnit(iChan, ref szAssayUnit);
                            oDB.IGetChanClass(iChan, ref szClass);
                            oDB.IGetChanLabel(iChan, ref szAssayLabel);
                            dfDetectLimit = oDB.rGetRegSymbSetting(iChan, "DetectLimit");
                            dfOutlierLimit = oDB.rGetRegSymbSetting(iChan, "OutlierLimit");
                            oDB.GetRegSymbSetting(iChan, "Log", ref szLog);
                            // A log setting of "yes" in any letter case is stored as "Y"; other
                            // values are passed on unchanged.
                            if (szLog.ToLower().Equals("yes"))
                            {
                                szLog = "Y";
                            }

                            oDB.GetRegSymbSetting(iChan, "AssayMethod", ref szAnalysis);
                            oDB.GetRegSymbSetting(iChan, "Description", ref szDesc);

                            Assay assay = new Assay(0, sAssay, sAssay, "", 0.0, 0, 0, 0, "Y", 0, "", "", "", tableName, "");
                            assay.AssaySurvey = survey;
                            assay.Name = sAssay;
                            assay.Unit = szAssayUnit;
                            assay.ClassName = szClass;
                            assay.Label = szAssayLabel;
                            assay.DetectionLimit = dfDetectLimit;
                            assay.OutlierLimit = dfOutlierLimit;
                            assay.LogArithmicDist = szLog;
                            assay.AssayMethod = szAnalysis;
                            assay.Description = szDesc;
                            // Field names are made valid, then made unique against listFields.
                            // listFields holds the lower-cased names already taken, so assay and
                            // attribute fields cannot collide.
                            assay.FieldName = ConfigurationUtil.GetUniqueFieldName(listFields, oDataSource.GetValidateFieldName(sAssay));
                            assays.Add(assay);
                            listFields.Add(assay.FieldName.ToLower());
                            szAssayNameAll[i] = assay.FieldName;

                            vvAssayAll[i] = CVV.CreateExt(5, 0);
                            vvAssayAllChunk[i] = CVV.CreateExt(5, iDataBlockSize);
                            vvAssayAllChunk[i].MakeMemBased();

                            oDB.GetChanVV(iLine, iChan, vvAssayAll[i]);
                            // When negatives are to be converted, CVVU.ClipToDetectLimit is
                            // applied to the whole channel before its range is checked.
                            if (isconvertnegative)
                            {
                                CVVU.ClipToDetectLimit(vvAssayAll[i], -1e32, 1);
                            }

                            // flag assays that hold no positive values
                            bdummy[i] = false;
                            if (vvAssayAll[i].iLength() > 0)
                            {
                                double min = -1e32;
                                double max = -1e32;
                                vvAssayAll[i].RangeDouble(ref min, ref max);

                                // An assay whose maximum is zero or below is flagged, unless the
                                // maximum equals one of the two sentinel values tested here.
                                // Flagged assays later get a non-logarithmic distribution, since a
                                // log cannot be taken of values that are not positive.
                                if ((max != -9e31) && (max != -1e32) && (max <= 0))
                                {
                                    bdummy[i] = true;
                                }
                            }
                            oDB.UnLockSymb(iChan);
                            iChan = -1;
                        }
                    }

                    // Without any ASSAY-class channel the import ends here; the merge-name search
                    // above has only read from the data source, so nothing has been written yet.
                    if (assays.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("No assay data could be found in import.", strDialogTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }

                    // The table is delete before prepare data, so there is no way to copy origial data into new table and delete it
                    if (oDataSource.HasTable(tableName))
                    {
                        string message = "The table \"" + tableName + "\" already exists in the geodatabase.\n\rDo you wish to overwrite it?";
                        System.Windows.Forms.DialogResult dlgrst = System.Windows.Forms.MessageBox.Show(message, strDialogTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        // Overwriting drops the table right away. Declining leaves the existing
                        // table and ends the import.
                        if (dlgrst == System.Windows.Forms.DialogResult.Yes)
                        {
                            oDataSource.DropTable(tableName);
                        }
                        else
                        {
                            return;
                        }
                    };

                    string szName = string.Empty;
                    // Every channel is listed again to pick up the attribute columns.
                    int iCH3 = oDB.iClassChanList(vvSymbs, string.Empty);
                    CVV[] vvTmpAll = null;
                    CVV[] vvTmpAllChunk = null;
                    string[] szNameAll = null;
                    object[] tmpdata = null;
                    Type[] tmpType = null;
                    int[] iAttributeChans = null;
                    int[] vvStringLen = null;
                    int jStringCoumpn = 0;
                    if (iCH3 > 0)
                    {
                        szNameAll = new string[iCH3];
                        iAttributeChans = new int[iCH3];

                        for (int i = 0; i < iCH3; i++)
                        {
                            iChan = vvSymbs.iGetInt(i);
                            oDB.LockSymb(iChan, 0, 0);
                            oDB.IGetChanName(iChan, ref szName);
                            // The same store-then-count trick as in the survey reader keeps only
                            // accepted channels in the first jStringCoumpn slots.
                            iAttributeChans[jStringCoumpn] = iChan;
                            oDB.IGetChanClass(iChan, ref szClass);
                            oDB.UnLockSymb(iChan);
                            iChan = -1;

                            if ((!szName.ToLower().Equals("sample")) && (!szClass.Equals("ASSAY", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                if (!bYCustomized)
                                {
                                    string lowercasename = szName.ToLower();
                                    bool bLocationName = lowercasename.Equals("x") || lowercasename.Equals("y") || lowercasename.Equals("z") || lowercasename.Equals("standard") || lowercasename.Equals("duplicate") || lowercasename.Equals("lithology");
                                    // In split or plain mode, East and North are always skipped.
                                    // For merged data, the location and QC names also go to the
                                    // survey path. Without merged data, a channel named y is
                                    // dropped as well.
                                    if ((!lowercasename.Equals("east")) && (!lowercasename.Equals("north")) && (!bMergeData || !bLocationName) && (!lowercasename.Equals("y") || bMergeData))
                                    {
                                        szNameAll[jStringCoumpn] = ConfigurationUtil.GetUniqueFieldName(listFields, oDataSource.GetValidateFieldName(szName));
                                        listFields.Add(szNameAll[jStringCoumpn].ToLower());
                                        jStringCoumpn++;
                                    }
                                }
                                else
                                {
                                    string lowercasename = szName.ToLower();
                                    // In merged mode, channels whose names match the recorded
                                    // coordinate channels are renamed X, Y or Z. Every other
                                    // channel gets a unique name made for already-merged data.
                                    if ((lowercasename.Equals("x") && lowercasename.Equals(sCH1Name)) || (lowercasename.Equals("y") && lowercasename.Equals(sCH2Name)) || (lowercasename.Equals("z") && (!string.IsNullOrEmpty(sCH3Name)) && lowercasename.Equals(sCH3Name)))
                                    {
                                        szNameAll[jStringCoumpn] = szName.ToString();
                                    }
                                    else
                                    { szNameAll[jStringCoumpn] = ConfigurationUtil.GetUniqueFieldNameForAlreadyMergedData(listFields, oDataSource.GetValidateFieldName(szName)); }

                                    if (lowercasename.Equals(sCH1Name))
                                    {
                                        szNameAll[jStringCoumpn] = "X";
                                    }
                                    if (lowercasename.Equals(sCH2Name))
                                    {
                                        szNameAll[jStringCoumpn] = "Y";
                                    }
                                    if (lowercasename.Equals(sCH3Name))
                                    {
                                        szNameAll[jStringCoumpn] = "Z";
                                    }
                                    listFields.Add(szNameAll[jStringCoumpn].ToLower());
                                    jStringCoumpn++;
                                }
                            }
                        }
                    }

                    // Type mapping and chunk buffers match the survey reader's attribute handling.
                    int iTmpSize = 0;
                    if (jStringCoumpn > 0)
                    {
                        tmpdata = new object[jStringCoumpn];
                        tmpType = new Type[jStringCoumpn];

                        vvTmpAll = new CVV[jStringCoumpn];
                        vvTmpAllChunk = new CVV[jStringCoumpn];
                        vvStringLen = new int[jStringCoumpn];
                        for (int i = 0; i < jStringCoumpn; i++)
                        {
                            iChan = iAttributeChans[i];
                            oDB.LockSymb(iChan, 0, 0);

                            int iTypechanix = oDB.iGetChanType(iChan);

                            if (iTypechanix < 0)
                            {
                                iTmpSize = iTypechanix;
                                tmpType[i] = typeof(string);
                                vvStringLen[i] = -iTypechanix;
                            }
                            else if (iTypechanix == 4 || iTypechanix == 5)
                            {
                                iTmpSize = 5;
                                tmpType[i] = typeof(double);
                            }
                            else
                            {
                                iTmpSize = 3;
                                tmpType[i] = typeof(int);
                            }

                            vvTmpAll[i] = CVV.CreateExt(iTmpSize, 0);
                            vvTmpAllChunk[i] = CVV.CreateExt(iTmpSize, iDataBlockSize);
                            vvTmpAllChunk[i].MakeMemBased();

                            oDB.GetChanVV(iLine, iChan, vvTmpAll[i]);
                            oDB.UnLockSymb(iChan);
                            iChan = -1;
                        }
                    }

                    // Prepare the properties of the assay
                    Dictionary<string, Type> keyvalues = new Dictionary<string, Type>();

                    // Merged tables get double X, Y and (when an elevation channel exists) Z
                    // columns. These names are also what the coordinate channels were renamed to,
                    // so the later attribute entries set the same keys.
                    if (bYCustomized)
                    {
                        keyvalues["X"] = typeof(double);
                        keyvalues["Y"] = typeof(double);
                        if ((!string.IsNullOrEmpty(sCH3Name)))
                        {
                            keyvalues["Z"] = typeof(double);
                        }
                    }

                    // Standard and duplicate are added before the assays, then every attribute is
                    // set, including those two again with the same type.
                    for (int i = 0; i < jStringCoumpn; i++)
                    {
                        if (szNameAll[i].ToLower().Equals("standard"))
                        {
                            keyvalues[szNameAll[i]] = tmpType[i];
                        }
                    }

                    for (int i = 0; i < jStringCoumpn; i++)
                    {
                        if (szNameAll[i].ToLower().Equals("duplicate"))
                        {
                            keyvalues[szNameAll[i]] = tmpType[i];
                        }
                    }

                    for (int i = 0; i < iAssayNum; i++)
                    {
                        keyvalues[szAssayNameAll[i]] = typeof(double);
                    }

                    for (int i = 0; i < jStringCoumpn; i++)
                    {
                        keyvalues[szNameAll[i]] = tmpType[i];
                    }

                    // The record for this table name is replaced under AssayResult or MergeData,
                    // depending on whether the data is kept merged.
                    if (bYCustomized == false)
                    {
                        List<SystemObj> oldAssays = oDataSource.GetSystemObjByRef(SystemInfoType.AssayResult.ToString(), survey.ID);
                        foreach (SystemObj sysobj in oldAssays)
                        {
                            if (sysobj.Name == tableName)
                            {
                                oDataSource.DeleteSystemObj(sysobj);
                            }
                        }

                        SystemObj oSystemObj = new SystemObj(0, tableName, datasetname, null, false, string.Empty, SystemInfoType.AssayResult.ToString(), survey.ID, string.Empty, string.Empty, DateTime.Now);
                        oDataSource.CreateSystemObj(oSystemObj);
                    }
                    else
                    {
                        List<SystemObj> oldAssays = oDataSource.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
                        foreach (SystemObj sysobj in oldAssays)
                        {
                            if (sysobj.Name == tableName)
                            {
                                oDataSource.DeleteSystemObj(sysobj);
                            }
                        }

                        SystemObj oSystemObj = new SystemObj(0, tableName, datasetname, null, false, string.Empty, SystemInfoType.MergeData.ToString(), survey.ID, string.Empty, string.Empty, DateTime.Now);
                        oDataSource.CreateSystemObj(oSystemObj);
                    }


                    CSYS.ProgUpdate(35);
                    oDataSource.CreateAssayElementTable(tableName, keyvalues);

                    // A survey has one batch in use: if one exists, its ID is copied into
                    // batchobject and updated; otherwise batchobject is created.
                    List<BatchObj> listBatch = oDataSource.GetBatchOfSurvey(survey);
                    if (listBatch.Count > 0)
                    {
                        batchobject.ID = listBatch[0].ID;
                        oDataSource.UpdateBatch(batchobject);
                    }
                    else
                    {
                        oDataSource.CreateBatch(batchobject);
                    }


                    // On a split, the survey locations are imported from the same database before
                    // any assay rows are written. That call can prompt about overwriting and about
                    // the coordinate system.
                    if (!bYCustomized)
                    {
                        if (bMergeData == true)
                        {
                            ImportIxritraSurveyGDBtoGeodatabase(oDB, "Locations", incomingSpatialReference, survey, strDialogTitle);
                        }
                    }

                    if (bYCustomized)
                    {
                        // Kept-merged data gets the same coordinate system choice and records as
                        // the survey reader, because no separate survey import runs for it.
                        if ((!(incomingSpatialReference is IGeographicCoordinateSystem)) && (!(incomingSpatialReference is IProjectedCoordinateSystem)))
                        {
                            if ((!(sr is IGeographicCoordinateSystem)) && (!(sr is IProjectedCoordinateSystem)))
                            {
                                CSYS.Progress(0);
                                CoordinateSystemGUI control = new CoordinateSystemGUI(incomingSpatialReference, coordinateTransformObj);
                                control.ShowDialog();
                                sr1 = control.SpatialReference;
                                coordinateTransformObj = control.CoordinateTransformObj;
                                CSYS.Progress(1);
                            }
                            else
                            {
                                sr1 = sr;
                            }
                        }
                        else
                        {
                            sr1 = incomingSpatialReference;
                        }
                        CSYS.ProgName("Processing survey coordinate system", 2);
                        oDataSource.DeleteSystemObjByRef(SystemInfoType.SurveyCoordinateSystem.ToString(), survey.ID);
                        string tempFile = ConfigurationUtil.GetTempFile("ser");
                        ISpatialReferenceFactory m_spatialRefFact = new SpatialReferenceEnvironmentClass();
                        m_spatialRefFact.ExportESRISpatialReferenceToPRJFile(tempFile, sr1);

                        SystemObj systemObj = new SystemObj(0, SystemInfoType.SurveyCoordinateSystem.ToString(), string.Empty, null, true, tempFile, SystemInfoType.SurveyCoordinateSystem.ToString(), survey.ID, string.Empty, string.Empty, DateTime.Now);
                        oDataSource.CreateSystemObj(systemObj);
                        systemObj.Dispose();
                        oDataSource.DeleteSystemObjByRef(SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID);
                        if (coordinateTransformObj != null)
                        {
                            if (coordinateTransformObj.Enabled == true)
                            {
                                CSYS.ProgName("Processing local coordinate system", 2);
                                oDataSource.DeleteSystemObjByRef(SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID);
                                systemObj = new SystemObj(0, "LocalCoordinateTransform", string.Empty, coordinateTransformObj, true, null, SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID, string.Empty, string.Empty, DateTime.Now);
                                oDataSource.CreateSystemObj(systemObj);
                                systemObj.Dispose();
                            }
                        }
                    }

                    List<Assay> attributeAssays;
                    // Attributes from the attribute file replace assays of the same name, compared
                    // without case; assays not named in the file keep their channel settings.
                    if (!string.IsNullOrEmpty(assayattributefile))
                    {
                        CSYS.ProgName("Importing Assay Attributes", 2);
                        attributeAssays = ConfigurationUtil.ImportAttributes(assayattributefile, survey, tableName);
                        if (attributeAssays != null)
                        {
                            foreach (Assay attributeAssay in attributeAssays)
                            {
                                for (int i = 0; i < assays.Count; i++)
                                {
                                    if (assays[i].Name.ToLower().Equals(attributeAssay.Name.ToLower()))
                                    {
                                        assays[i] = attributeAssay;
                                    }
                                }
                            }
                        }
                    }

                    // Earlier assay definitions of this survey for this table are removed before
                    // they are created again.
                    oDataSource.DeleteSubAssayOfSurvey(survey, tableName);

                    List<SystemObj> listsysobj = null;
                    if (!bYCustomized)
                    { listsysobj = oDataSource.GetSystemObjByRef(SystemInfoType.AssayResult.ToString(), survey.ID); }
                    else
                    { listsysobj = oDataSource.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID); }

                    string systemobjectname = string.Empty;
                    // The assays are linked to the name of the first record whose description
                    // equals datasetname; if none matches, the table name is empty.
                    foreach (SystemObj sysobj in listsysobj)
                    {
                        if (sysobj.Description.Equals(datasetname))
                        {
                            systemobjectname = sysobj.Name;
                            break;
                        }
                    }

                    int iAssayComplete = 1;
                    foreach (Assay assay in assays)
                    {
                        CSYS.ProgName("Updating Associated Data (assay attributes): " + iAssayComplete + " of " + assays.Count, 2);
                        iAssayComplete++;
                        // Each assay is created on its own. A failure is swallowed so the rest
                        // still run, unless ISys.bTestingSystemMode reports a testing mode, in
                        // which case it is rethrown.
                        try
                        {

                            assay.TableName = systemobjectname;
                            oDataSource.CreateAssay(assay);
                        }
                        catch (Exception exp)
                        {
                            if (Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode())
                            {
                                throw exp;
                            }
                        }
                    }

                    // assays and bdummy share indices here, which holds because assays were added
                    // in channel order and attribute replacement only overwrites entries in place.
                    for (int i = 0; i < iAssayNum; i++)
                    {
                        if (bdummy[i])
                        {
                            Assay oAssay = assays[i];

                            oAssay.LogArithmicDist = "N";
                            oDataSource.UpdateAssay(oAssay);
                        }
                    }

                    CSYS.ProgName("Importing Assay Data", 1);
                    oElementBlock = new ElementBlock();

                    // The same block loop as the survey reader: blocks of up to 128 rows, starting
                    // at iCurr, with a stop check before each block.
                    int iRemaining = iNum;
                    while (iRemaining > 0)
                    {
                        int iCurr = iNum - iRemaining;

                        CSYS.ProgName("Importing Assay Data : Sample " + iCurr + " of " + iNum, 0);
                        CSYS.ProgUpdateL(iCurr, iNum);
                        if (CSYS.iCheckStop() != 0)
                        {
                            CSYS.Cancel();
                        }

                        int iDBCur = iRemaining;
                        if (iDBCur > iDataBlockSize)
                        {
                            iDBCur = iDataBlockSize;
                        }

                        vvSampleChunk.Copy2(0, vvSample, iCurr, iDBCur);

                        // Sample names are decoded with the fixed iStringVVSize stride into the
                        // shared ary buffer.
                        phary = CGXNETCore.GetByteVV(vvSampleChunk, iDBCur * iStringVVSize);

                        ConvertByteBufferToStrings(phary, ary, iStringVVSize, iDBCur);

                        for (int i = 0; i < iAssayNum; i++)
                        {
                            vvAssayAllChunk[i].Copy2(0, vvAssayAll[i], iCurr, iDBCur);
                            assaydata[i] = CGXNETCore.GetDoubleVV(vvAssayAllChunk[i], iDBCur);
                        }

                        for (int i = 0; i < jStringCoumpn; i++)
                        {
                            vvTmpAllChunk[i].Copy2(0, vvTmpAll[i], iCurr, iDBCur);
                            if (tmpType[i] == typeof(double))
                            {
                                tmpdata[i] = CGXNETCore.GetDoubleVV(vvTmpAllChunk[i], iDBCur);
                            }
                            else if (tmpType[i] == typeof(int))
                            {
                                tmpdata[i] = CGXNETCore.GetIntVV(vvTmpAllChunk[i], iDBCur);
                            }
                            else if (tmpType[i] == typeof(string))
                            {
                                ByteVector bvTmp = CGXNETCore.GetByteVV(vvTmpAllChunk[i], iDBCur * vvStringLen[i]);
                                tmpdata[i] = new string[iDBCur];
                                ConvertByteBufferToStrings(bvTmp, (string[])tmpdata[i], vvStringLen[i], iDBCur);
                            }
                        }

                        // Copy the data
                        oElementBlock.Sample = ary;
                        // All arrays are shared across blocks, and NumRows limits the data source
                        // to the first iDBCur entries.
                        oElementBlock.Assays = szAssayNameAll;
                        oElementBlock.AssayData = assaydata;
                        oElementBlock.Attributes = szNameAll;
                        oElementBlock.AttributeData = tmpdata;
                        oElementBlock.AttributeTypes = tmpType;
                        oElementBlock.NumRows = iDBCur;
                        oElementBlock.NumAssays = iAssayNum;
                        oElementBlock.NumAttributes = jStringCoumpn;
                        oElementBlock.ElementSurvey = survey;
                        oElementBlock.ElementBatchInfo = batchobject;

                        oDataSource.AddAssayElementBlock(tableName, oElementBlock);
                        iRemaining = iRemaining - iDBCur;
                    }
                    CSYS.ProgUpdate(90);
                    // Only a split of merged data builds the combined dataset, after both the
                    // survey and assay rows have been written.
                    if (!bYCustomized)
                    {
                        if (bMergeData == true)
                        {
                            MergeData(survey, datasetname);
                        }
                    }
                    CSYS.ProgUpdate(100);
                }
            }
            finally
            {
                // Symbols still marked as locked are released before the database is disposed; the
                // indices reset to -1 above are skipped.
                CSYS.Progress(0);
                if (iLine != -1)
                {
                    oDB.UnLockSymb(iLine);
                }
                if (iChan != -1)
                {
                    oDB.UnLockSymb(iChan);
                }
                if (iChanEast != -1)
                {
                    oDB.UnLockSymb(iChanEast);
                }
                if (iChanNorth != -1)
                {
                    oDB.UnLockSymb(iChanNorth);
                }
                if (oDB != null)
                {
                    oDB.Dispose();
                }
            }
        }
    }
}
