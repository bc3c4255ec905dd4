/*
 * Builds a SQL SELECT statement in a modal dialog, over an OLE DB or ODBC connection. The user
 * picks a table or view, checks columns and fills a grid of field/condition/value filter rows.
 * bRun (called directly, through bRunForDrillHole or through ProduceQueryFile) stores the
 * connection and calls InitializeForm, which loads the table list. Selecting a table runs the
 * selection handler, which loads the column schema into m_oDatabaseColumnsList and restores
 * earlier choices from the SQLBUILDER settings group. On OK, bValidateDialog checks the input,
 * SetControlsToINI stores it, and Execute writes the statement into m_strQuery, which ReorderQuery
 * regroups before it goes back through the CLST list. The grid keeps a blank row at the bottom,
 * and every loop over it skips the last row.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.SQLBuilder
{
   /// <summary>
   /// 
   /// This database tool allows you to select columns 
   /// from a database table and allows you to apply filters to the columns. 
   /// Note that advanced users can benefit from the Settings File Option. 
   /// 
   /// </summary>
   [Ixritra.GX.Controls.Helpers.Translation("core", @"GX/Database")]
   public class SQLBuilder : BaseForm
   {
      #region Protected Enumerations
      /// <summary>
      /// Chooses between the full dialog and the drill-hole use. DrillHole is set only by
      /// bRunForDrillHole; it locks the table and column controls, checks every column, and makes
      /// bRun call Execute before the dialog is shown.
      /// </summary>
      protected enum RunMode
      {
         Normal,
         DrillHole
      }

      /// <summary>
      /// Set in bRun from the connection string and possibly switched to OleDB by the fallback in
      /// InitializeForm. It decides which schema call is made and whether column types come from
      /// the numeric DATA_TYPE column or the textual TYPE_NAME column.
      /// </summary>
      protected enum ConnectionType
      {
         OleDB,
         Odbc
      }
      #endregion

      #region Protected Member Data
      protected RunMode                     m_eRunMode = RunMode.Normal;
      /// <summary>
      /// When true in drill-hole mode, the selection handler does not restore saved filter rows
      /// into the grid, so the grid starts with only its blank row.
      /// </summary>
      protected bool                        m_bFirstTimeRunningDHConditions = false;
      /// <summary>
      /// Rewritten in place by bRun (extended-properties stripping) and by InitializeForm (provider
      /// name swap and OLE DB fallback). Later schema calls in the selection handler use the
      /// rewritten value.
      /// </summary>
      protected string                      m_strConnection = string.Empty;
      /// <summary>
      /// Taken from the incoming query list in bRun. Used as the OLE DB data source when the ODBC
      /// connection fails and the connection string has no DBQ entry.
      /// </summary>
      protected string                      m_strDatabaseFileName = string.Empty;
      /// <summary>
      /// The finished SQL text, written only at the end of a successful Execute and handed back to
      /// the caller in the query list.
      /// </summary>
      protected string                      m_strQuery = string.Empty;
      /// <summary>
      /// Column schema rows for the selected table. The field combo items, type checks and value
      /// checks all read it, so it must be loaded before any grid row is added. It stays null if no
      /// table is ever selected.
      /// </summary>
      protected DataTable                   m_oDatabaseColumnsList;
      /// <summary>
      /// Not initialised here, so it holds the first enum member, OleDB, until bRun assigns it.
      /// </summary>
      protected ConnectionType              m_eConnectionType;
      #endregion

      #region Controls
      private System.ComponentModel.IContainer components;
      private Ixritra.GX.Controls.PanelControl m_panelButtons;
      private Ixritra.GX.Controls.ButtonControl m_btnOK;
      private Ixritra.GX.Controls.ButtonControl m_btnCancel;
      private Ixritra.GX.Controls.ButtonControl m_button_SelectAll;
      private Ixritra.GX.Controls.ButtonControl m_button_SelectNone;
      private Ixritra.GX.Controls.BetterComboBox m_comboBox_DataTable;
      private Ixritra.GX.Controls.LabelControl m_label_DataTable;
      private Ixritra.GX.Controls.LabelControl m_label_Instructions;
      private Ixritra.GX.Controls.LabelControl m_label_Columns;
      /// <summary>
      /// Checked items decide the SELECT list. When every item is checked, Execute writes * instead
      /// of naming each column.
      /// </summary>
      private System.Windows.Forms.CheckedListBox m_checkedListBox_Columns;
      private Ixritra.GX.Controls.LabelControl m_label_Conditions;
      /// <summary>
      /// Rows are added only in code (user row adding is off in the designer). The last row is kept
      /// blank and is ignored by validation, query building and saving.
      /// </summary>
      private System.Windows.Forms.DataGridView m_dataGridView_Conditions;
      private System.Windows.Forms.DataGridViewComboBoxColumn column_Field;
      private System.Windows.Forms.DataGridViewComboBoxColumn column_Condition;
      private System.Windows.Forms.DataGridViewTextBoxColumn column_Value;
      private System.Windows.Forms.DataGridViewButtonColumn column_Delete;
      private System.Windows.Forms.Button btnSave;
      private System.Windows.Forms.Button btnLoad;
      private Ixritra.GX.Controls.LabelControl m_label_SettingsFile;
      private Ixritra.GX.Controls.FileEditControl m_fileEdit_SettingsFile;
      /// <summary>
      /// Settings component bound to the SQLBUILDER group. bRun refreshes it in non-interactive
      /// runs, and the OK handler writes the controls back to disk through it.
      /// </summary>
      private Ixritra.GX.Controls.INI ini;
      #endregion
      /// <summary>
      /// Condition labels are translated once, at type load. Execute, validation and
      /// PopulateConditionsTable compare cell text against these translated strings, so saved
      /// conditions only match when they are read back in the same language.
      /// </summary>
      protected string[] m_arrstrConditions = new string[] {_("equals"), _("does not equal"), _("less than"), _("greater than"), _("less than or equal to"), _("greater than or equal to"), _("between")};

      /// <summary>
      /// 
      /// This database tool allows you to select columns 
      /// from a database table and allows you to apply filters to the columns. 
      /// Note that advanced users can benefit from the Settings File Option. 
      /// 
      /// </summary>
      public SQLBuilder()
      {
         InitializeComponent();
      }

      public SQLBuilder(IntPtr pGeo)
         : base(pGeo)
      {//the unmanaged code needs this
         // Both constructors build the same controls; this one also hands the pointer to the base
         // form.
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

      #region Initialization
      protected static string _(string stringToBeTranslated)
      {
         // Looks up the text in the translation tables under this type. The result is used for
         // shown text and also as the condition labels that drive query building.
         return LanguageUtil.Translate(stringToBeTranslated, typeof(SQLBuilder));
      }

      /// <summary>
      /// called before showing the modal dialog. Use it to set member data that ini files won't set.
      /// </summary>
      protected override void InitializeForm()
      {
         StartGrowFormDuringTranslation(); // Prevent the form from expanding on each translation
         TranslateControls();

         // Base initialisation runs after the controls have been translated.
         base.InitializeForm();//so all the translation stuff works
         // Wraps the instruction text into lines of about 100 characters before showing it.
         SetTextForInstructions(_("Select database table, fields, and apply filters to the incoming fields."));

         // Load and Save stay off until the settings-file box holds a path with a file name; the
         // TextChanged handler turns them on.
         btnLoad.Enabled = false;
         btnSave.Enabled = false;

         #region Set default file location for INI file
         /*set the default location of the ini file*/
         string strDatabaseDefaultLocation = string.Empty;
         // The folder returned here becomes the starting folder of the settings-file picker.
         CSYS.IGetPath(0, ref strDatabaseDefaultLocation);
         m_fileEdit_SettingsFile.SetFileDirectory(strDatabaseDefaultLocation);
         #endregion

         #region Set SchemaViaConnection
         DataTable tablesSchema = null;
         DataTable viewsSchema = null;

         // Replaces the older provider prefix with the newer one and keeps the digits that follow
         // the matched text. For example, a string with "OLEDB.4.0" ends up as "OLEDB.12.0".
         m_strConnection = m_strConnection.Replace(TranslateForm._n("Provider=Microsoft.Jet.OLEDB.4"), TranslateForm._n("Provider=Microsoft.ACE.OLEDB.12"));
         
         if (m_eConnectionType.Equals(ConnectionType.OleDB))
         {
            try
            {
               // The fourth restriction is the table type, so base tables and views are fetched in
               // two separate calls and both are listed later.
               tablesSchema = DBConnectionUtility.GetSchemaViaOLEDBConnection(m_strConnection, System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
               viewsSchema = DBConnectionUtility.GetSchemaViaOLEDBConnection(m_strConnection, System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "VIEW" });
            }
            catch (Exception exc)
            {
               // Any schema failure is rethrown with the connection string in the message; bRun's
               // general catch turns it into an abort.
               throw new Exception(string.Format(_("Creating/opening OleDbConnection with the connection string \"{0}\" failed with the following error: {1}"), m_strConnection, exc.Message));
            }
         }
         else
         {
            try
            {
               // The ODBC "Tables" collection is read without restrictions, and rows whose
               // TABLE_TYPE is not exactly TABLE are removed afterwards.
               tablesSchema = DBConnectionUtility.GetSchemaViaODBCConnection(m_strConnection, "Tables", null);

               // After RemoveAt, i is stepped back so the row that moves into position i is
               // checked too. For types [TABLE, SYSTEM TABLE, VIEW, TABLE]: the row at index 1 is
               // removed, the VIEW moves to index 1 and is removed, then the final TABLE stays.
               for (int i = 0; i < tablesSchema.Rows.Count; i++)
               {
                  if (!Convert.ToString(tablesSchema.Rows[i]["TABLE_TYPE"]).Equals("TABLE"))
                  {
                     tablesSchema.Rows.RemoveAt(i--);
                  }
               }

               viewsSchema = DBConnectionUtility.GetSchemaViaODBCConnection(m_strConnection, "Views", null);
            }
            catch (Exception oOdbcException)
            {
               // Fallback path. The file to open comes from the DBQ entry of the ODBC string, or
               // else from the file name passed in by the caller.
               string strDatabaseName = GetDatabaseNameFromODBCConnectionString(m_strConnection);

               if (string.IsNullOrEmpty(strDatabaseName))
               {
                  strDatabaseName = m_strDatabaseFileName;
               }

               if (!string.IsNullOrEmpty(strDatabaseName))
               {
                  /*the odbc connection failed, but we know it is an access database, so try it as an oledb connection*/

                  string strOriginalODBCConnectionString = m_strConnection;

                  // The connection type is switched as well as the string. Later column lookups,
                  // type checks and field labels therefore follow the OLE DB path for the rest of
                  // this run.
                  m_strConnection = string.Format(TranslateForm._n("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0}"), strDatabaseName);
                  m_eConnectionType = ConnectionType.OleDB;
                  try
                  {
                     tablesSchema = DBConnectionUtility.GetSchemaViaOLEDBConnection(m_strConnection, System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                     viewsSchema = DBConnectionUtility.GetSchemaViaOLEDBConnection(m_strConnection, System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "VIEW" });
                  }
                  catch (Exception oOLEDBException)
                  {
                     // The message combines both failures: first the ODBC attempt with its
                     // original string, then the OLE DB attempt with the new string.
                     string strErrorMessage = string.Format(_("Creating/opening OdbcConnection with the connection string \"{0}\" failed with the following error: {1}"), strOriginalODBCConnectionString, oOdbcException.Message);

                     strErrorMessage = string.Format(_("{0} Then..."), strErrorMessage);

                     strErrorMessage = string.Format(_("{0}Creating/opening OleDbConnection with the connection string \"{1}\" failed with the following error: {2}"), strErrorMessage, m_strConnection, oOLEDBException.Message);

                     throw new Exception(strErrorMessage);
                  }
               }
               else
               {
                  // With no file path to fall back on, only the ODBC error is reported.
                  throw new Exception(string.Format(_("Creating/opening OdbcConnection with the connection string \"{0}\" failed with the following error: {1}"), m_strConnection, oOdbcException.Message));
               }
            }
         }

         // The list is rebuilt from scratch, tables first and then views. Sorting below mixes them
         // alphabetically.
         m_comboBox_DataTable.Items.Clear();

         foreach (DataRow dataRow in tablesSchema.Rows)
         {
            m_comboBox_DataTable.Items.Add(Convert.ToString(dataRow["TABLE_NAME"]));
         }

         foreach (DataRow dataRow in viewsSchema.Rows)
         {
            m_comboBox_DataTable.Items.Add(Convert.ToString(dataRow["TABLE_NAME"]));
         }

         // Setting Sorted after adding orders the existing items as well, so index 0 below is the
         // alphabetically first name.
         m_comboBox_DataTable.Sorted = true;

         //select a table
         if (m_comboBox_DataTable.Items.Count > 0)
         {
            string strLastTableName = string.Empty;
            // The last used table is read from settings. bRunForDrillHole writes this key before
            // calling bRun, which forces its table to be selected.
            CSYS.GtString("SQLBUILDER", "TABLENAME", ref strLastTableName);

            bool boLastTableNameIsInList = false;
            
            // The name is looked up in the schema rows rather than in the combo items, using an
            // exact, case-sensitive match against tables and then views.
            if (!string.IsNullOrEmpty(strLastTableName))
            {
               foreach (DataRow dataRow in tablesSchema.Rows)
               {
                  if (strLastTableName.Equals(Convert.ToString(dataRow["TABLE_NAME"])))
                  {
                     boLastTableNameIsInList = true;

                     break;
                  }
               }

               if (!boLastTableNameIsInList)
               {
                  foreach (DataRow dataRow in viewsSchema.Rows)
                  {
                     if (strLastTableName.Equals(Convert.ToString(dataRow["TABLE_NAME"])))
                     {
                        boLastTableNameIsInList = true;

                        break;
                     }
                  }
               }
            }

            if (boLastTableNameIsInList)
            {
               // Changing the selection raises SelectedValueChanged, which loads the columns and
               // restores saved choices. If no tables or views exist, nothing is selected and the
               // column schema stays null.
               m_comboBox_DataTable.SelectedItem = strLastTableName;
            }
            else
            {
               m_comboBox_DataTable.SelectedIndex = 0;
            }
         }
         #endregion
         EndGrowFormDuringTranslation();
      }
      #endregion

      /// <summary>
      /// Runs the base checks first and then clears this form's error markers. Each later stage
      /// runs only if everything before it passed, and the first failing row stops the scan.
      /// Returns false with the error shown on the control at fault.
      /// </summary>
      public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
      {
         bool bSuccess = true;

         if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
         {
            bSuccess = false;
         }

         ControlErrorProvider.SetError(m_checkedListBox_Columns, "");
         ControlErrorProvider.SetError(m_dataGridView_Conditions, "");
         ControlErrorProvider.SetError(m_fileEdit_SettingsFile, "");

         //set error text for checked list box
         if (bSuccess&&(m_checkedListBox_Columns.CheckedItems.Count == 0))
         {//checked list box
            ControlErrorProvider.SetError(m_checkedListBox_Columns, _("You must select at least one field."));

            bSuccess = false;
         }

         if (bSuccess)
         {//check to see the rows in the grid are valid
            // iCount is the grid row index. The last row, index Rows.Count - 1, is the blank
            // trailing row.
            int iCount = 0;

            foreach (DataGridViewRow dgr in m_dataGridView_Conditions.Rows)
            {     
               DataGridViewComboBoxCell dgvccField = (DataGridViewComboBoxCell)dgr.Cells["column_Field"];
               DataGridViewComboBoxCell dgvccCondition = (DataGridViewComboBoxCell)dgr.Cells["column_Condition"];
               DataGridViewTextBoxCell dgvtbcValue = (DataGridViewTextBoxCell)dgr.Cells["column_Value"];

               // A row missing any of its three values fails, unless it is the last row and all
               // three values are empty. With three rows, a fully blank row 3 passes, while row 2
               // with no value gives "Row #2 is not complete".
               if (string.IsNullOrEmpty(Convert.ToString(dgvccField.Value)) ||
                  string.IsNullOrEmpty(Convert.ToString(dgvccCondition.Value)) ||
                  string.IsNullOrEmpty(Convert.ToString(dgvtbcValue.Value)))
               {//this row is not filled out completely
                  if (!(((m_dataGridView_Conditions.Rows.Count - 1) == iCount) &&
                     ((string.IsNullOrEmpty(Convert.ToString(dgvccField.Value))) &&
                     (string.IsNullOrEmpty(Convert.ToString(dgvccCondition.Value))) &&
                     (string.IsNullOrEmpty(Convert.ToString(dgvtbcValue.Value))))))
                  {
                     ControlErrorProvider.SetError(m_dataGridView_Conditions, string.Format(_("Row #{0} is not complete.\n\nEither delete the row or completely fill the row with data."), Convert.ToString(iCount+1)));
                     
                     bSuccess = false;
                     
                     break;
                  }
               }

               if (((m_dataGridView_Conditions.Rows.Count - 1) != iCount)) //skip the last blank row
               {
                  // Field cells hold "NAME [TYPE]". Cutting one character before the last '['
                  // drops the space and type. "Depth [Double]" gives "Depth"; using the last '['
                  // keeps any '[' that is inside the column name.
                  string strDBColumn = Convert.ToString(dgvccField.Value).Substring(0, Convert.ToString(dgvccField.Value).LastIndexOf('[') - 1); ;

                  string strRowValue = Convert.ToString(dgvtbcValue.Value);

                  // The condition cell holds the translated label, so it is compared against the
                  // translated "between".
                  if (Convert.ToString(dgvccCondition.Value).Equals(_("between")))
                  {
                     // A between value must split on commas into exactly two parts, each valid for
                     // the column type. "10,20" passes, while "10" and "10,20,30" fail. A text
                     // bound cannot contain a comma.
                     string[] arrstrBetweenValues = strRowValue.Split(new char[] { ',' });
                     
                     if ((arrstrBetweenValues.Length == 2) &&
                        bRowValueIsValid(strDBColumn, arrstrBetweenValues[0]) &&
                        bRowValueIsValid(strDBColumn, arrstrBetweenValues[1]))
                     {
                        //good
                     }
                     else
                     {
                        ControlErrorProvider.SetError(m_dataGridView_Conditions, string.Format(_("The value {0} of row #{1} is not in the correct format."), Convert.ToString(dgvtbcValue.Value), Convert.ToString(iCount+1)));
                     
                        bSuccess = false;
                     
                        break;
                     }
                  }
                  else if (!bRowValueIsValid(strDBColumn, strRowValue))
                  {
                     ControlErrorProvider.SetError(m_dataGridView_Conditions, string.Format(_("The value {0} of row #{1} is not in the correct format."), Convert.ToString(dgvtbcValue.Value), Convert.ToString(iCount + 1)));
                     
                     bSuccess = false;
                     
                     break;
                  }
               }

               iCount++;
            }
         }

         return bSuccess;
      }

      #region Public Entry Methods
      /// <summary>
      /// 
      /// This database tool allows you to select columns 
      /// from a database table and allows you to apply filters to the columns. 
      /// Note that advanced users can benefit from the Settings File Option. 
      /// 
      /// </summary>
      /// <param name="strConnection"></param>
      /// <param name="oQueryLST"></param>
      /// <returns></returns>
      [CGXAttribute("")]
      public bool bRun(string strConnection, CLST oQueryLST)
      {
         // Entry point: stores the connection, prepares the form, shows it (or runs unattended),
         // then builds the query and returns it through oQueryLST. Returns true only when the
         // result is OK.
         m_strConnection = strConnection;

         // A case-insensitive match on "oledb" anywhere in the string selects OLE DB; every other
         // string is treated as ODBC.
         if (m_strConnection.ToLower().Contains(TranslateForm._n("oledb")))
         {
            m_eConnectionType = ConnectionType.OleDB;
         }
         else
         {
            m_eConnectionType = ConnectionType.Odbc;
         }

         if (oQueryLST.iSize() > 0)
         {
            // The first entry of the incoming list gives the database file name. The list is then
            // cleared, so on return it holds only the result entry.
            oQueryLST.GtItem(0, 0, ref m_strDatabaseFileName);

            oQueryLST.Clear();
         }

         // For ODBC strings, the extended-properties prefix is cut out along with the final
         // character of the whole string. DSN=x;Extended Properties="DBQ=a.mdb" becomes
         // DSN=x;DBQ=a.mdb. This assumes the closing quote is the last character.
         string strMS_OLE_DB_Driver_DB_Empty_suffix = TranslateForm._n("Extended Properties=\"");
         if (m_strConnection.Contains(strMS_OLE_DB_Driver_DB_Empty_suffix))
         {
            if (m_eConnectionType.Equals(ConnectionType.Odbc))
            {
               m_strConnection = m_strConnection.Remove(m_strConnection.IndexOf(strMS_OLE_DB_Driver_DB_Empty_suffix), strMS_OLE_DB_Driver_DB_Empty_suffix.Length);
               m_strConnection = m_strConnection.Remove(m_strConnection.Length - 1);
            }
         }

         // Starts as OK, so a non-interactive run, which never shows the dialog, still goes on to
         // Execute.
         DialogResult result = DialogResult.OK;

         try
         {
            // Loads the table list and, through the selection event, the columns and saved
            // choices. Any failure here ends in one of the catches below.
            InitializeForm();

            //If in Drill Hole mode then automatically run, since the user interface doesn't show they are filling the Drill Hole ID and From/To Depth boxes in the popup menu in the Query Tools
            if (m_eRunMode.Equals(RunMode.DrillHole))
            {
               // Validation and query building run before the dialog appears. If they fail,
               // CSYS.Abort is called from inside Execute.
               Execute();
            }

            // Interactive runs show the dialog. Otherwise the settings component refreshes the
            // controls and result stays OK.
            if (CSYS.iInteractive() != 0)
            {
               result = ShowDialog();
            }
            else
            {
               ini.RefreshControls();
            }
         }
         catch (ApplicationException e)
         {
            if (e.Message.Length > 0)
            {
               CSYS.Abort(e.Message);
            }
            else
            {
               result = DialogResult.Cancel;
            }
         }
         catch (Exception e)
         {
            // Any other exception is reported through Abort after being wrapped by
            // CreateGXFailureMessage.
            CSYS.Abort(CreateGXFailureMessage(e.Message));
         }

         if (result == DialogResult.OK)
         {
            try
            {
               // Builds m_strQuery from the final state of the controls. In drill-hole mode this
               // runs a second time, after the user has edited the grid.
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

         if (DialogResult.OK == result)
         {
            // One entry pairs the selected table name with the query. ProduceQueryFile reads the
            // query back from this list.
            oQueryLST.AddItem(Convert.ToString(m_comboBox_DataTable.SelectedItem), m_strQuery);

            return true;
         }
         else
         {
            // In drill-hole mode the entry is added even when the dialog is not confirmed,
            // carrying the query from the early Execute call, but false is still returned.
            if (m_eRunMode.Equals(RunMode.DrillHole))
            {
               oQueryLST.AddItem(Convert.ToString(m_comboBox_DataTable.SelectedItem), m_strQuery);
            }

            return false;
         }
      }

      /// <summary>
      /// 
      /// This function is used for all DrillHole database work to make it easier than having a "run mode flag" variable in the code.
      /// 
      /// </summary>
      /// <param name="strConnection"></param>
      /// <param name="strTableName"></param>
      /// <param name="oQueryLST"></param>
      /// <param name="bFirstTimeRunningConditions"></param>
      /// <returns></returns>
      [CGXAttribute("")]
      public bool bRunForDrillHole(string strConnection, string strTableName, CLST oQueryLST, bool bFirstTimeRunningConditions)
      {
         // The mode must be set before bRun, because InitializeForm's table selection fires the
         // selection handler, which reads both fields.
         m_eRunMode = RunMode.DrillHole;
         m_bFirstTimeRunningDHConditions = bFirstTimeRunningConditions;

         CSYS.SetString("SQLBUILDER", "TABLENAME", strTableName); //When in Drill Hole mode, the m_comboBox_DataTable is locked, so we'll set it in the INI file first, 
                                                                  //and we'll get it added to the m_comboBox_DataTable list.

         Text = _("Filter Conditions");
         // The form is shortened by a fixed height, since the column-selection part is not used in
         // this mode.
         Size = new System.Drawing.Size(Size.Width, Size.Height - 246);
         
         // Table and column choices are locked. The selection handler checks every column in this
         // mode, so the query selects *.
         m_comboBox_DataTable.Enabled = false;
         m_button_SelectAll.Enabled = false;
         m_button_SelectNone.Enabled = false;
         m_checkedListBox_Columns.Enabled = false;

         return bRun(strConnection, oQueryLST);
      }

      /// <summary>
      /// ProduceQueryFile reads the connection string and the query file name from the SQLBUILDER settings,
      /// runs the dialog and writes the resulting query to the query file.
      /// </summary>
      [CGXAttribute("")]
      public void ProduceQueryFile()
      {
         // Reads the connection string and output path from the SQLBUILDER settings, runs the
         // dialog, and on success writes the query as one line of text.
         string strConnectionString = string.Empty; 
         string strQueryFile3 = string.Empty;
         CLST QueryLST = null;

         try
         {
            //get output from existing ini file
            CSYS.GtString("SQLBUILDER", "CONNECTIONSTRING", ref strConnectionString);

            CSYS.GtString("SQLBUILDER", "QUERYFILEFULLNAME", ref strQueryFile3);

            if (string.IsNullOrEmpty(strQueryFile3))
            {
               // With no path configured, a bare file name is used, which resolves against the
               // process's current directory.
               strQueryFile3 = "sqlquery.txt";
            }

            // Without a connection string nothing is shown and no file is written.
            if (!string.IsNullOrEmpty(strConnectionString))
            {
               QueryLST = CLST.Create(4096);

               // The list starts empty, so bRun takes no database file name from it. On success
               // the list holds the table and query entry.
               bool ret = this.bRun(strConnectionString, QueryLST);

               if (ret)
               {
                  string strQueryString = string.Empty;

                  QueryLST.GtItem(1, 0, ref strQueryString);

                  // CreateText replaces any existing file at that path.
                  System.IO.StreamWriter sw = System.IO.File.CreateText(strQueryFile3);
                  sw.WriteLine(strQueryString);
                  sw.Close();
               }
            }
         }
         finally
         {
            // The finally block releases the list on every path, including when bRun or the file
            // write throws.
            if (QueryLST != null)
            {
               QueryLST.Dispose();
            }
         }
      }
      #endregion

      #region Returns and Sets
      /// <summary>
      /// Executes the expression and set the global variable m_strQuery
      /// </summary>
      private void Execute()
      {
         // Validates again without the error provider. A failure is passed to Abort with the
         // message filled in by the validation.
         string strValidateDialogErrorMessage = string.Empty;

         if (!bValidateDialog(ref strValidateDialogErrorMessage, false))
         {
            CSYS.Abort(strValidateDialogErrorMessage);
         }

         try
         {
            string strQuery = TranslateForm._n("SELECT ");

            #region Construct Query using names of checked fields
            #region Determine Columns to Select
            int count = 0;

            // When every column is checked, * is written instead of the list of names. Three of
            // three checked gives "SELECT *"; A and C of A, B, C gives "SELECT [A], [C]".
            if (m_checkedListBox_Columns.CheckedItems.Count == m_checkedListBox_Columns.Items.Count)
            {//fixes translation issue between english and french
               strQuery = string.Format("{0}*", strQuery);
            }
            else
            {
               for (int i = 0; i < m_checkedListBox_Columns.Items.Count; i++)
               {
                  if (m_checkedListBox_Columns.GetItemChecked(i))
                  {
                     if (count == 0)
                     {
                        strQuery = string.Format(TranslateForm._n("{0}[{1}]"), strQuery, Convert.ToString(m_checkedListBox_Columns.Items[i]));
                     }
                     else
                     {
                        strQuery = string.Format(TranslateForm._n("{0}, [{1}]"), strQuery, Convert.ToString(m_checkedListBox_Columns.Items[i]));
                     }

                     count++;
                  }
               }
            }
            #endregion

            // Names are wrapped in square brackets so they can contain spaces.
            strQuery = string.Format(TranslateForm._n("{0} FROM [{1}]"), strQuery, Convert.ToString(m_comboBox_DataTable.SelectedItem));

            // More than one row means at least one row besides the blank trailing row, so WHERE is
            // added only when there is a condition to follow it.
            if (m_dataGridView_Conditions.Rows.Count > 1)
            {
               strQuery = string.Format(TranslateForm._n("{0} WHERE "), strQuery);
            }

            #region Add Conditions
            count = 0;

            foreach (DataGridViewRow dgr in m_dataGridView_Conditions.Rows)
            {
               // Every row except the last becomes one parenthesised condition, and conditions are
               // joined with AND. ReorderQuery may regroup them afterwards.
               if ((m_dataGridView_Conditions.Rows.Count - 1) != count) //skip the last blank row
               {
                  DataGridViewComboBoxCell dgvccField = (DataGridViewComboBoxCell)dgr.Cells["column_Field"];
                  DataGridViewComboBoxCell dgvccCondition = (DataGridViewComboBoxCell)dgr.Cells["column_Condition"];
                  DataGridViewTextBoxCell dgvtbcValue = (DataGridViewTextBoxCell)dgr.Cells["column_Value"];

                  // Strips the " [TYPE]" suffix, the same way validation does, to get the bare
                  // column name.
                  string strColumn = Convert.ToString(dgvccField.Value).Substring(0, Convert.ToString(dgvccField.Value).LastIndexOf('[') - 1); ;
                  string strCondition = Convert.ToString(dgvccCondition.Value);
                  string strValue = Convert.ToString(dgvtbcValue.Value);

                  if (count != 0)
                  {//if not first row --> need to connect with "and"
                     strQuery = string.Format(TranslateForm._n("{0} AND "), strQuery);
                  }

                  strQuery = string.Format(TranslateForm._n("{0}([{1}]"), strQuery, strColumn);

                  // Text columns get quoted bounds with single quotes doubled; numeric bounds are
                  // inserted as typed. "a,b" on Name gives ([Name] BETWEEN 'a' AND 'b'), and
                  // "10,20" on Depth gives ([Depth] BETWEEN 10 AND 20).
                  if (strCondition.Equals(_("between")))
                  {
                     strQuery = string.Format(TranslateForm._n("{0} BETWEEN "), strQuery);

                     string[] arrstrBetweenValues = strValue.Split(new char[] { ',' });

                     if (bDBColumnIsText(strColumn))
                     {
                        strQuery = string.Format(TranslateForm._n("{0}'{1}' AND '{2}'"), strQuery, arrstrBetweenValues[0].Replace("'", "''"), arrstrBetweenValues[1].Replace("'", "''"));
                     }
                     else //number
                     {
                        strQuery = string.Format(TranslateForm._n("{0}{1} AND {2}"), strQuery, arrstrBetweenValues[0], arrstrBetweenValues[1]);
                     }

                     strQuery = string.Format("{0})", strQuery);
                  }
                  else
                  {
                     //translate
                     if (strCondition.Equals(_("equals")))
                     {
                        // Text equality uses LIKE, so % and _ in the value act as SQL wildcards;
                        // numeric columns use =.
                        if (bDBColumnIsText(strColumn))
                        {
                           strQuery = string.Format(TranslateForm._n("{0} LIKE "), strQuery);
                        }
                        else //number
                        {
                           strQuery = string.Format("{0}=", strQuery);
                        }
                     }
                     else if (strCondition.Equals(_("does not equal")))
                     {
                        // Inequality follows the same split: NOT LIKE for text and <> for numbers.
                        if (bDBColumnIsText(strColumn))
                        {
                           strQuery = string.Format(TranslateForm._n("{0} NOT LIKE "), strQuery);
                        }
                        else //number
                        {
                           strQuery = string.Format("{0}<>", strQuery);
                        }
                     }
                     else if (strCondition.Equals(_("less than")))
                     {
                        strQuery = string.Format("{0}<", strQuery);
                     }
                     else if (strCondition.Equals(_("greater than")))
                     {
                        strQuery = string.Format("{0}>", strQuery);
                     }
                     else if (strCondition.Equals(_("less than or equal to")))
                     {
                        strQuery = string.Format("{0}<=", strQuery);
                     }
                     else if (strCondition.Equals(_("greater than or equal to")))
                     {
                        strQuery = string.Format("{0}>=", strQuery);
                     }

                     // The text test decides quoting. The value O'Neil on a text column gives
                     // ([Name] LIKE 'O''Neil'), while a number is appended without quotes.
                     if (bDBColumnIsText(strColumn))
                     {
                        strQuery = string.Format("{0}'{1}'", strQuery, strValue.Replace("'", "''"));
                     }
                     else //number
                     {
                        strQuery += strValue;
                     }

                     strQuery = string.Format("{0})", strQuery);
                  }
               }

               count++;
            }
            #endregion

            // Conditions on the same column are regrouped into OR groups before the text is
            // stored.
            ReorderQuery(ref strQuery);

            this.m_strQuery = strQuery;
            #endregion
         }
         catch (Exception ex)
         {
            // Any exception while building the query, such as a bad split, goes to Abort and
            // m_strQuery is left unchanged.
            CSYS.Abort(ex.Message);
         }
      }
      #endregion

      #region Form Controls Events
      private void m_btnOK_Click(object sender, EventArgs e)
      {
         try
         {
            // The OK button's DialogResult would close the form. Setting None keeps it open while
            // validation fails.
            if (!bValidateDialog())
            {
               DialogResult = DialogResult.None; //don't close dialog
               return;
            }

            // The settings component writes its bound controls first. The table, fields and
            // conditions are then written by hand, since the component is configured with no
            // parameters.
            ini.SyncDiskToMatchCurrentControls();

            SetControlsToINI();
         }
         catch (Exception exc)
         {
            // Errors are shown in a message box, the error state kept by CSYS is cleared, and the
            // dialog stays open.
            if (exc.Message.Length > 0)
            {
               System.Windows.Forms.MessageBox.Show(exc.Message, Text,
               System.Windows.Forms.MessageBoxButtons.OK,
               System.Windows.Forms.MessageBoxIcon.Error);
            }

            CSYS.iClearErrAP();
            DialogResult = DialogResult.None; //don't close dialog
         }
      }

      private void SetControlsToINI()
      {
         // Keys carry the table name as a suffix, so every table keeps its own saved fields and
         // conditions side by side.
         string strTableName = Convert.ToString(m_comboBox_DataTable.SelectedItem);

         CSYS.SetString("SQLBUILDER", "TABLENAME", Convert.ToString(strTableName));

         // Field indexes count only checked items, starting at 0. For table Assays with A and C
         // checked out of A, B, C, this stores NUMFIELDS_Assays=2, FIELD0_Assays=A and
         // FIELD1_Assays=C.
         CSYS.SetInt("SQLBUILDER", string.Format("NUMFIELDS_{0}", strTableName), m_checkedListBox_Columns.CheckedItems.Count);
         int count = 0;

         for (int i = 0; i < m_checkedListBox_Columns.Items.Count; i++)
         {
            if (m_checkedListBox_Columns.GetItemChecked(i))
            {
               CSYS.SetString("SQLBUILDER", string.Format("FIELD{0}_{1}", Convert.ToString(count), strTableName), Convert.ToString(m_checkedListBox_Columns.Items[i]));
               count++;
            }
         }

         // The condition count leaves out the trailing blank row. Indexes follow grid positions,
         // so they run from 0 to count - 1.
         CSYS.SetInt("SQLBUILDER", string.Format("NUMCONDITIONS_{0}", strTableName), m_dataGridView_Conditions.Rows.Count - 1);
         count = 0;
 
         foreach (DataGridViewRow dgr in m_dataGridView_Conditions.Rows)
         {
            if ((m_dataGridView_Conditions.Rows.Count - 1) != count) //skip the last blank row
            {
               DataGridViewComboBoxCell dgvccField = (DataGridViewComboBoxCell)dgr.Cells["column_Field"];
               DataGridViewComboBoxCell dgvccCondition = (DataGridViewComboBoxCell)dgr.Cells["column_Condition"];
               DataGridViewTextBoxCell dgvtbcValue = (DataGridViewTextBoxCell)dgr.Cells["column_Value"];

               // The field is stored without its type suffix; the suffix is rebuilt from the
               // schema when the condition is read back.
               CSYS.SetString("SQLBUILDER", string.Format("CONDITIONFIELD{0}_{1}", Convert.ToString(count), strTableName), Convert.ToString(dgvccField.Value).Substring(0, Convert.ToString(dgvccField.Value).LastIndexOf('[') - 1));
               CSYS.SetString("SQLBUILDER", string.Format("CONDITIONCOND{0}_{1}", Convert.ToString(count), strTableName), Convert.ToString(dgvccCondition.Value));
               CSYS.SetString("SQLBUILDER", string.Format("CONDITIONVALUE{0}_{1}", Convert.ToString(count), strTableName), Convert.ToString(dgvtbcValue.Value));
            }

            count++;
         }
      }

      private void m_comboBox_DataTable_SelectedValueChanged(object sender, EventArgs e)
      {
         if (m_eConnectionType.Equals(ConnectionType.OleDB))
         {
            // Reads the column schema for the chosen table. The OLE DB call restricts by table
            // name in the third slot, and the ODBC call passes it as a string in the same slot.
            m_oDatabaseColumnsList = DBConnectionUtility.GetSchemaViaOLEDBConnection(m_strConnection, System.Data.OleDb.OleDbSchemaGuid.Columns, new object[] { null, null, m_comboBox_DataTable.SelectedItem, null });
         }
         else
         {
            m_oDatabaseColumnsList = DBConnectionUtility.GetSchemaViaODBCConnection(m_strConnection, TranslateForm._n("Columns"), new String[] { null, null, Convert.ToString(m_comboBox_DataTable.SelectedItem), null });
         }

         DataRow[] drDatabaseColumns;

         // When the schema has an ORDINAL_POSITION column, columns are listed in table order;
         // otherwise rows keep the order the provider returned.
         if (m_oDatabaseColumnsList.Columns.Contains("ORDINAL_POSITION"))
         {
            drDatabaseColumns = m_oDatabaseColumnsList.Select("", "ORDINAL_POSITION");
         }
         else
         {
            drDatabaseColumns = m_oDatabaseColumnsList.Select();
         }

         // The columns and filter rows of the previously selected table are dropped on every table
         // change.
         m_checkedListBox_Columns.Items.Clear();
         m_dataGridView_Conditions.Rows.Clear();

         // A table with no columns leaves both lists empty, and no blank grid row is added.
         if (drDatabaseColumns.Length > 0)
         {//add columns to checked box list, select them, and add them to the dataGridView
            foreach (DataRow row in drDatabaseColumns)
            {
               m_checkedListBox_Columns.Items.Add(Convert.ToString(row["COLUMN_NAME"]));
            }

            #region Select columns found in INI file
            string strTableName = Convert.ToString(m_comboBox_DataTable.SelectedItem);

            if (m_eRunMode.Equals(RunMode.Normal))
            {//we need this so we don't select everything when in drill hole mode
               // Saved field names are matched exactly against the new list. Names no longer in
               // the table are skipped, and if none match, every column is checked.
               int iTotal = CSYS.iGetInt("SQLBUILDER", string.Format("NUMFIELDS_{0}", strTableName));

               /*Select what is found in the ini file*/
               for (int isqli = 0; isqli < iTotal; isqli++)
               {
                  string strInitSQLbuilderField = string.Empty;
                  CSYS.GtString("SQLBUILDER", string.Format("FIELD{0}_{1}", Convert.ToString(isqli), strTableName), ref strInitSQLbuilderField);

                  if (!string.IsNullOrEmpty(strInitSQLbuilderField))
                  {
                     for (int i = 0; i < m_checkedListBox_Columns.Items.Count; i++)
                     {
                        if (strInitSQLbuilderField.Equals(m_checkedListBox_Columns.Items[i]))
                        {
                           m_checkedListBox_Columns.SetItemChecked(i, true);

                           break;
                        }
                     }
                  }
               }

               if (m_checkedListBox_Columns.CheckedItems.Count == 0)
               {//select all if nothing was found in the INI file
                  for (int i = 0; i < m_checkedListBox_Columns.Items.Count; i++)
                  {
                     m_checkedListBox_Columns.SetItemChecked(i, true);
                  }
               }
            }
            else if (m_eRunMode.Equals(RunMode.DrillHole))
            {
               // In drill-hole mode every column is checked, so Execute selects *.
               for (int i = 0; i < m_checkedListBox_Columns.Items.Count; i++)
               {
                  m_checkedListBox_Columns.SetItemChecked(i, true);
               }
            }
            #endregion

            if (m_eRunMode.Equals(RunMode.Normal) || (!m_bFirstTimeRunningDHConditions)) //When in Drill Hole, we are doing the 'Data setup', then needing the conditions.
            {
               PopulateConditionsTable(strTableName);
            }
            
            // Adds the blank row that every loop over the grid treats as the last row.
            AppendNewDataGridViewRow();
         }
      }
      #endregion

      #region Form & Dialog Controls
      #region Load & Save Functions
      /// <summary>
      /// Rebuilds the grid from the saved conditions for the given table. A saved row is kept only
      /// if its field and condition are non-empty, the field is a listed column, and the condition
      /// equals one of the current translated labels. The trailing blank row is left for the caller
      /// to add.
      /// </summary>
      private void PopulateConditionsTable(string strTableName)
      {
         m_dataGridView_Conditions.Rows.Clear();

         int iTotal = CSYS.iGetInt("SQLBUILDER", string.Format("NUMCONDITIONS_{0}", strTableName));

         /*select what is found in the ini file and fill the table*/
         for (int isqli = 0; isqli < iTotal; isqli++)
         {
            string strConditionField = string.Empty;
            string strConditionFieldDataType = string.Empty;
            string strConditionCond = string.Empty;
            string strConditionValue = string.Empty;

            CSYS.GtString("SQLBUILDER", string.Format("CONDITIONFIELD{0}_{1}", Convert.ToString(isqli), strTableName), ref strConditionField);
            CSYS.GtString("SQLBUILDER", string.Format("CONDITIONCOND{0}_{1}", Convert.ToString(isqli), strTableName), ref strConditionCond);
            CSYS.GtString("SQLBUILDER", string.Format("CONDITIONVALUE{0}_{1}", Convert.ToString(isqli), strTableName), ref strConditionValue);

            bool bConditionFound = false;

            if (!string.IsNullOrEmpty(strConditionField) &&
               !string.IsNullOrEmpty(strConditionCond) &&
               !string.IsNullOrEmpty(strConditionField) &&
               m_checkedListBox_Columns.Items.Contains(strConditionField))
            {
               foreach (DataRow dataRowColumn in m_oDatabaseColumnsList.Rows)
               {
                  if (strConditionField.Equals(Convert.ToString(dataRowColumn["COLUMN_NAME"])))
                  {
                     if (m_eConnectionType.Equals(ConnectionType.OleDB))
                     {
                        // For OLE DB the numeric type code is cast to OleDbType, so its enum name,
                        // such as Double, becomes the suffix. ODBC uses the driver's TYPE_NAME
                        // text. This matches the labels built by AppendNewDataGridViewRow, so the
                        // combo value is one of its items.
                        strConditionFieldDataType = Convert.ToString((System.Data.OleDb.OleDbType)dataRowColumn["DATA_TYPE"]);
                     }
                     else
                     {
                        strConditionFieldDataType = Convert.ToString(dataRowColumn["TYPE_NAME"]);
                     }

                     foreach (string strCondition in m_arrstrConditions)
                     {
                        if (strCondition.Equals(strConditionCond))
                        {
                           bConditionFound = true;

                           break;
                        }
                     }

                     break;
                  }
               }
            }

            // Rows that fail any check are dropped without notice, so saved indexes and grid
            // positions can differ after a reload.
            if (bConditionFound)
            {
               //add the row
               AppendNewDataGridViewRow();

               DataGridViewComboBoxCell dgvccColumn = (DataGridViewComboBoxCell)m_dataGridView_Conditions.Rows[m_dataGridView_Conditions.Rows.Count - 1].Cells["column_Field"];
               dgvccColumn.Value = string.Format(TranslateForm._n("{0} [{1}]"), strConditionField, strConditionFieldDataType);

               DataGridViewComboBoxCell dgvccCondition = (DataGridViewComboBoxCell)m_dataGridView_Conditions.Rows[m_dataGridView_Conditions.Rows.Count - 1].Cells["column_Condition"];
               dgvccCondition.Value = strConditionCond;

               DataGridViewTextBoxCell dgvtbcValue = (DataGridViewTextBoxCell)m_dataGridView_Conditions.Rows[m_dataGridView_Conditions.Rows.Count - 1].Cells["column_Value"];
               dgvtbcValue.Value = strConditionValue;
            }
         }
      }

      private void m_dataGridView_Conditions_CellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
         // After any cell edit, a new blank row is added only if no row has an empty cell. The
         // grid therefore keeps exactly one unfinished row at the bottom once the user completes
         // the last one.
         bool boAddNewRow = true;

         foreach (DataGridViewRow dgr in m_dataGridView_Conditions.Rows)
         {
            DataGridViewComboBoxCell dgvccField = (DataGridViewComboBoxCell)dgr.Cells["column_Field"];
            DataGridViewComboBoxCell dgvccCondition = (DataGridViewComboBoxCell)dgr.Cells["column_Condition"];
            DataGridViewTextBoxCell dgvtbcValue = (DataGridViewTextBoxCell)dgr.Cells["column_Value"];

            if (string.IsNullOrEmpty(Convert.ToString(dgvccField.Value)) ||
               string.IsNullOrEmpty(Convert.ToString(dgvccCondition.Value)) ||
               string.IsNullOrEmpty(Convert.ToString(dgvtbcValue.Value)))
            {
               boAddNewRow = false;

               break;
            }
         }

         if (boAddNewRow)
         {
            AppendNewDataGridViewRow();
         }
      }
      #endregion

      private void m_dataGridView_Conditions_CellContentClick(object sender, DataGridViewCellEventArgs e)
      {
         // Only clicks in the button column act. The bottom row is cleared rather than removed, so
         // the grid always keeps its trailing row.
         if (m_dataGridView_Conditions.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
         { //when the button column is clicked
            DataGridViewRow dgr = m_dataGridView_Conditions.Rows[e.RowIndex];

            if (e.RowIndex.Equals(m_dataGridView_Conditions.Rows.Count - 1))
            {//don't remove row - just clear it
               DataGridViewComboBoxCell dgvcc1 = (DataGridViewComboBoxCell)dgr.Cells["column_Field"];
               DataGridViewComboBoxCell dgvcc2 = (DataGridViewComboBoxCell)dgr.Cells["column_Condition"];
               DataGridViewTextBoxCell dgvtb1 = (DataGridViewTextBoxCell)dgr.Cells["column_Value"];

               // Item 0 of the field combo is the blank entry added by AppendNewDataGridViewRow,
               // so the row goes back to its empty state.
               dgvcc1.Value = dgvcc1.Items[0];
               dgvcc2.Value = dgvcc1.Items[0];
               dgvtb1.Value = "";
            }
            else
            {//remove row
               m_dataGridView_Conditions.Rows.Remove(dgr);
            }
         }
      }

      private void m_fileEdit_SettingsFile_TextChanged(object sender, EventArgs e)
      {
         // Load and Save are enabled only when the path has a file-name part; a path ending in a
         // folder separator disables both.
         if (System.IO.Path.GetFileName(m_fileEdit_SettingsFile.strFilePath()).Length > 0)
         {
            btnLoad.Enabled = true;
            btnSave.Enabled = true;
         }
         else
         {
            btnLoad.Enabled = false;
            btnSave.Enabled = false;
         }
      }

      private void btnLoad_Click(object sender, EventArgs e)
      {
         // Clears any earlier error first; a missing file only shows an error marker on the file
         // box.
         ControlErrorProvider.SetError(m_fileEdit_SettingsFile, "");

         string strFilePath = string.Empty;

         m_fileEdit_SettingsFile.GetFilePath(ref strFilePath);

         if (System.IO.File.Exists(strFilePath))
         {
            LoadSettingsFile(strFilePath);
         }
         else
         {
            ControlErrorProvider.SetError(m_fileEdit_SettingsFile, _("File does not exist."));
         }
      }

      private void LoadSettingsFile(string strFile)
      {
         // The file's SQLBUILDER group is loaded into the settings store. Only the conditions of
         // the current table are then redrawn; the table selection and checked columns are not
         // re-read here.
         CSYS.LoadParm(strFile, "SQLBUILDER");

         string strTableName = Convert.ToString(m_comboBox_DataTable.SelectedItem);

         // PopulateConditionsTable clears the grid first, and the next call restores the trailing
         // blank row.
         PopulateConditionsTable(strTableName);

         AppendNewDataGridViewRow();

         btnLoad.Enabled = true;
         btnSave.Enabled = true;
      }

      private void btnSave_Click(object sender, EventArgs e)
      {
         // Saving requires the same checks as OK, so incomplete rows never reach the file.
         if (bValidateDialog())
         {
            string strFilePath = string.Empty;
            m_fileEdit_SettingsFile.GetFilePath(ref strFilePath);

            // The extension check ignores case. "filters" becomes "filters.ini", and the box is
            // updated to the new path.
            if (!strFilePath.ToLower().EndsWith(".ini"))
            {
               strFilePath = string.Format("{0}.ini", strFilePath);
               m_fileEdit_SettingsFile.SetFilePath(strFilePath);
            }

            if (System.IO.File.Exists(strFilePath))
            {
               // Overwrite confirmation is asked only in interactive runs; otherwise an existing
               // file is replaced without asking.
               if (CSYS.iInteractive() == 1)
               {
                  if (DialogResult.No == System.Windows.Forms.MessageBox.Show(string.Format(_("{0} already exists. Overwrite it?"), strFilePath), Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                  {
                     return;
                  }
               }

               System.IO.File.Delete(strFilePath);
            }

            System.IO.StreamWriter sw = System.IO.File.CreateText(strFilePath);

            string strTableName = Convert.ToString(m_comboBox_DataTable.SelectedItem);

            // Each line is written as SQLBUILDER."KEY"="VALUE", using the same keys as
            // SetControlsToINI, so LoadSettingsFile can read the file back through LoadParm.
            sw.WriteLine(string.Format("SQLBUILDER.\"TABLENAME\"=\"{0}\"", strTableName));

            sw.WriteLine(string.Format("SQLBUILDER.\"NUMFIELDS_{0}\"=\"{1}\"", strTableName, Convert.ToString(m_checkedListBox_Columns.CheckedItems.Count)));

            int count = 0;

            for (int i = 0; i < m_checkedListBox_Columns.Items.Count; i++)
            {
               if (m_checkedListBox_Columns.GetItemChecked(i))
               {
                  sw.WriteLine(string.Format("SQLBUILDER.\"FIELD{0}_{1}\"=\"{2}\"", Convert.ToString(count), strTableName, Convert.ToString(m_checkedListBox_Columns.Items[i])));

                  count++;
               }
            }

            // The count and indexes leave out the trailing blank row, as SetControlsToINI does.
            sw.WriteLine(string.Format("SQLBUILDER.\"NUMCONDITIONS_{0}\"=\"{1}\"", strTableName, Convert.ToString(m_dataGridView_Conditions.Rows.Count - 1)));

            count = 0;

            foreach (DataGridViewRow dgr in m_dataGridView_Conditions.Rows)
            {
               if ((m_dataGridView_Conditions.Rows.Count - 1) != count) //skip the last blank row
               {
                  DataGridViewComboBoxCell dgvccField = (DataGridViewComboBoxCell)dgr.Cells["column_Field"];
                  DataGridViewComboBoxCell dgvccCondition = (DataGridViewComboBoxCell)dgr.Cells["column_Condition"];
                  DataGridViewTextBoxCell dgvtbcValue = (DataGridViewTextBoxCell)dgr.Cells["column_Value"];

                  sw.WriteLine(string.Format("SQLBUILDER.\"CONDITIONFIELD{0}_{1}\"=\"{2}\"", Convert.ToString(count), strTableName, Convert.ToString(dgvccField.Value).Substring(0, Convert.ToString(dgvccField.Value).LastIndexOf('[') - 1)));

                  sw.WriteLine(string.Format("SQLBUILDER.\"CONDITIONCOND{0}_{1}\"=\"{2}\"", Convert.ToString(count), strTableName, Convert.ToString(dgvccCondition.Value)));

                  sw.WriteLine(string.Format("SQLBUILDER.\"CONDITIONVALUE{0}_{1}\"=\"{2}\"", Convert.ToString(count), strTableName, Convert.ToString(dgvtbcValue.Value)));
               }

               count++;
            }

            // The writer is closed before the confirmation message, so the file is complete when
            // the user sees it.
            sw.Close();

            if (CSYS.iInteractive() == 1)
            {
               System.Windows.Forms.MessageBox.Show(_("Save completed."), Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
         }
      }

      private void m_button_SelectAll_Click(object sender, EventArgs e)
      {
         for (int i = 0; i < m_checkedListBox_Columns.Items.Count; i++)
         {
            m_checkedListBox_Columns.SetItemChecked(i, true);
         }
      }

      private void m_button_SelectNone_Click(object sender, EventArgs e)
      {
         for (int i = 0; i < m_checkedListBox_Columns.Items.Count; i++)
         {
            m_checkedListBox_Columns.SetItemChecked(i, false);
         }
      }
      #endregion

      #region Utility
      /// <summary>
      /// AppendDataGridViewRow takes the most recently updated row and adds a row right after it
      /// and fills the new row with the same Combobox columns as last added row
      /// </summary>
      private void AppendNewDataGridViewRow()
      {//add row
         // Each new row gets its own combo items rather than a column-wide list. It needs
         // m_oDatabaseColumnsList to be loaded, because the field items are built from it.
         m_dataGridView_Conditions.Rows.Add();
         DataGridViewComboBoxCell dgvccColumn = (DataGridViewComboBoxCell)m_dataGridView_Conditions.Rows[m_dataGridView_Conditions.Rows.Count - 1].Cells["column_Field"];
         // The blank first item lets the row start empty; validation treats an empty field as
         // unfilled.
         dgvccColumn.Items.Add("");

         // Field items are "NAME [TYPE]" in the same order as the column list. The suffix is the
         // OleDbType enum name for OLE DB, or TYPE_NAME for ODBC.
         foreach (DataRow dataRow in m_oDatabaseColumnsList.Columns.Contains("ORDINAL_POSITION") ? m_oDatabaseColumnsList.Select("", "ORDINAL_POSITION") : m_oDatabaseColumnsList.Select())
         {
            if (m_eConnectionType.Equals(ConnectionType.OleDB))
            {
               dgvccColumn.Items.Add(string.Format(TranslateForm._n("{0} [{1}]"), Convert.ToString(dataRow["COLUMN_NAME"]), Convert.ToString((System.Data.OleDb.OleDbType)dataRow["DATA_TYPE"])));
            }
            else
            {
               dgvccColumn.Items.Add(string.Format(TranslateForm._n("{0} [{1}]"), Convert.ToString(dataRow["COLUMN_NAME"]), Convert.ToString(dataRow["TYPE_NAME"])));
            }
         }

         dgvccColumn.Value = dgvccColumn.Items[0];

         DataGridViewComboBoxCell dgvccCondition = (DataGridViewComboBoxCell)m_dataGridView_Conditions.Rows[m_dataGridView_Conditions.Rows.Count - 1].Cells["column_Condition"];
         // we need to add the blank item manually
         dgvccCondition.Items.Add("");
         // A blank entry comes first, then the translated labels, and the condition starts blank.
         dgvccCondition.Items.AddRange(m_arrstrConditions);
         dgvccCondition.Value = dgvccCondition.Items[0];
      }

      /// <summary>
      /// Finds the column by exact name and, for OLE DB, tries converting the value with the
      /// Convert call that matches the column type. A conversion exception gives false. Types with
      /// no entry in the switch, and every ODBC column, give true once the column is found. An
      /// unknown column gives false.
      /// </summary>
      private bool bRowValueIsValid(string strDBColumn, string strRowValue)
      {
         foreach (DataRow dataRow_DBColumns in m_oDatabaseColumnsList.Rows)
         {
            if (strDBColumn.Equals(Convert.ToString(dataRow_DBColumns["COLUMN_NAME"])))
            {
               try
               { //http://msdn2.microsoft.com/en-us/library/system.data.oledb.oledbtype(VS.80).aspx
                  if (m_eConnectionType.Equals(ConnectionType.OleDB))
                  {
                     // Integer with "12" passes, and "12.5" throws FormatException and fails.
                     // SmallInt with "40000" overflows and fails. Number and date parsing follows
                     // the current culture.
                     switch ((System.Data.OleDb.OleDbType)dataRow_DBColumns["DATA_TYPE"])
                     {
                        case System.Data.OleDb.OleDbType.BigInt:
                           Convert.ToInt64(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Binary:
                           // Binary, time-only, GUID, object and variant column types cannot be
                           // filtered, so they return false before any conversion.
                           return false;
                        case System.Data.OleDb.OleDbType.Boolean:
                           Convert.ToBoolean(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.BSTR:
                           Convert.ToString(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Char:
                           Convert.ToString(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Currency:
                           Convert.ToDecimal(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Date:
                           Convert.ToDateTime(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.DBDate:
                           Convert.ToDateTime(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.DBTime:
                           return false;
                        case System.Data.OleDb.OleDbType.DBTimeStamp:
                           Convert.ToDateTime(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Decimal:
                           Convert.ToDecimal(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Double:
                           Convert.ToDouble(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Empty:
                           return false;
                        case System.Data.OleDb.OleDbType.Error:
                           return false;
                        case System.Data.OleDb.OleDbType.Filetime:
                           Convert.ToDateTime(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Guid:
                           return false;
                        case System.Data.OleDb.OleDbType.IDispatch:
                           return false;
                        case System.Data.OleDb.OleDbType.Integer:
                           Convert.ToInt32(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.IUnknown:
                           return false;
                        case System.Data.OleDb.OleDbType.LongVarBinary:
                           return false;
                        case System.Data.OleDb.OleDbType.LongVarChar:
                           Convert.ToString(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.LongVarWChar:
                           Convert.ToString(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Numeric:
                           Convert.ToDecimal(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.PropVariant:
                           return false;
                        case System.Data.OleDb.OleDbType.Single:
                           Convert.ToSingle(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.SmallInt:
                           Convert.ToInt16(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.TinyInt:
                           // TinyInt is parsed as a signed byte, so only -128 to 127 pass.
                           Convert.ToSByte(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.UnsignedBigInt:
                           Convert.ToUInt64(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.UnsignedInt:
                           Convert.ToUInt32(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.UnsignedSmallInt:
                           Convert.ToUInt16(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.UnsignedTinyInt:
                           Convert.ToByte(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.VarBinary:
                           return false;
                        case System.Data.OleDb.OleDbType.VarChar:
                           Convert.ToString(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.Variant:
                           return false;
                        case System.Data.OleDb.OleDbType.VarNumeric:
                           Convert.ToDecimal(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.VarWChar:
                           Convert.ToString(strRowValue);
                           break;
                        case System.Data.OleDb.OleDbType.WChar:
                           Convert.ToString(strRowValue);
                           break;
                     }
                  }
               }
               catch
               {
                  return false;
               }

               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Decides whether values are quoted and whether equality uses LIKE. For OLE DB, numeric and
      /// Boolean types are not text, while dates and every type not listed are. For ODBC, a type
      /// name containing CHAR or TEXT, in any case, counts as text, so VARCHAR is text and DATETIME
      /// is not. An unknown column counts as text.
      /// </summary>
      private bool bDBColumnIsText(string strDBColumn)
      {
         foreach (DataRow dataRow_DBColumns in m_oDatabaseColumnsList.Rows)
         {
            if (strDBColumn.Equals(Convert.ToString(dataRow_DBColumns["COLUMN_NAME"])))
            {
               if (m_eConnectionType.Equals(ConnectionType.OleDB))
               {
                  switch ((System.Data.OleDb.OleDbType)dataRow_DBColumns["DATA_TYPE"])
                  {
                     case System.Data.OleDb.OleDbType.SmallInt:
                        return false;
                     case System.Data.OleDb.OleDbType.Integer:
                        return false;
                     case System.Data.OleDb.OleDbType.Single:
                        return false;
                     case System.Data.OleDb.OleDbType.Double:
                        return false;
                     case System.Data.OleDb.OleDbType.Currency:
                        return false;
                     case System.Data.OleDb.OleDbType.Date:
                        return true;
                     case System.Data.OleDb.OleDbType.BSTR:
                        return true;
                     case System.Data.OleDb.OleDbType.IDispatch:
                        return true;
                     case System.Data.OleDb.OleDbType.Error:
                        return true;
                     case System.Data.OleDb.OleDbType.Boolean:
                        return false;
                     case System.Data.OleDb.OleDbType.Variant:
                        return true;
                     case System.Data.OleDb.OleDbType.IUnknown:
                        return true;
                     case System.Data.OleDb.OleDbType.Decimal:
                        return false;
                     case System.Data.OleDb.OleDbType.TinyInt:
                        return false;
                     case System.Data.OleDb.OleDbType.UnsignedTinyInt:
                        return false;
                     case System.Data.OleDb.OleDbType.UnsignedSmallInt:
                        return false;
                     case System.Data.OleDb.OleDbType.UnsignedInt:
                        return false;
                     case System.Data.OleDb.OleDbType.BigInt:
                        return false;
                     case System.Data.OleDb.OleDbType.UnsignedBigInt:
                        return false;
                     case System.Data.OleDb.OleDbType.Numeric:
                        return false;
                     case System.Data.OleDb.OleDbType.VarNumeric:
                        return false;
                     default:
                        return true;
                  }
               }
               else
               {
                  string strDataType = Convert.ToString(dataRow_DBColumns["TYPE_NAME"]).ToUpper();

                  if (strDataType.Contains("CHAR") || strDataType.Contains("TEXT"))
                  {
                     return true;
                  }
                  else
                  {
                     return false;
                  }
               }
            }
         }

         return true;
      }

      private static void ReorderQuery(ref string strQuery)
      {
         // Runs only when there are at least two conditions, since only then does the text contain
         // ") AND (". Conditions on the same column are regrouped: "([A]=1) AND ([B]=2) AND
         // ([A]=3)" becomes "(([A]=1) OR ([A]=3)) AND ([B]=2)".
         if (strQuery.Contains("WHERE") && strQuery.Contains(TranslateForm._n(") AND (")))
         {
            // Seven characters is the length of " WHERE ", so the first half keeps everything up
            // to and including it, and the second half holds only the conditions.
            string strQueryFirstHalf = strQuery.Substring(0, strQuery.IndexOf(" WHERE ") + 7);
            string strQuerySecondHalf = strQuery.Substring(strQuery.IndexOf(" WHERE ") + 7);

            // Splitting on ") AND (" removes the parentheses at each join. ([A]=1) AND ([B]=2) AND
            // ([A]=3) splits into "([A]=1", "[B]=2" and "[A]=3)", and the loop below restores them
            // to "([A]=1)", "([B]=2)" and "([A]=3)".
            string strReplace = strQuerySecondHalf.Replace(TranslateForm._n(") AND ("), "|");

            string[] restAry = strReplace.Split(new char[] { '|' });

            for (int i = 0; i < restAry.Length; i++)
            {
               if (i == 0)
               {//first element
                  restAry[i] = string.Format("{0})", restAry[i]);
               }
               else if (restAry.Length - 1 == i)
               {//last element
                  restAry[i] = string.Format("({0}", restAry[i]);
               }
               else
               {//middle element
                  restAry[i] = string.Format("({0})", restAry[i]);
               }
            }

            for (int i = 0; i < restAry.Length; i++)
            {
               // Moves conditions on the same column next to each other. The column name is the
               // text between the leading "([" and the first "]". For [A1, B2, A3] with i = 0, A3
               // is swapped into position 1, giving [A1, A3, B2]; the order of the other
               // conditions can change.
               if (i < (restAry.Length - 2))
               {
                  string strValue = restAry[i].Substring(2);
                  strValue = strValue.Substring(0, strValue.IndexOf("]"));

                  int n = i + 1;
                  for (int j = i + 2; j < restAry.Length; j++)
                  {
                     string strTest = restAry[j].Substring(2);
                     strTest = strTest.Substring(0, strTest.IndexOf("]"));

                     if (strValue.Equals(strTest))
                     {
                        string tempn = restAry[n];
                        restAry[n] = restAry[j];
                        restAry[j] = tempn;

                        n++;
                     }
                  }
               }
            }

            int k = 0;
            // Walks the sorted conditions. A run of equal columns becomes one OR group wrapped in
            // parentheses, and groups and single conditions are joined with AND.
            for (; k < (restAry.Length - 1); )
            {
               string strCurCompare = restAry[k].Substring(2);
               strCurCompare = strCurCompare.Substring(0, strCurCompare.IndexOf("]"));

               string strNextCompare = restAry[k + 1].Substring(2);
               strNextCompare = strNextCompare.Substring(0, strNextCompare.IndexOf("]"));

               if (strCurCompare.Equals(strNextCompare))
               {
                  int iset = k + 1;
                  // The increment reads the column at iset before moving iset on, so
                  // strNextCompare trails iset by one position. The adjustments below turn iset
                  // back into the index of the run's last element.
                  for (; iset < restAry.Length && strCurCompare.Equals(strNextCompare); strNextCompare = restAry[iset].Substring(2), strNextCompare = strNextCompare.Substring(0, strNextCompare.IndexOf("]")), iset++) ;

                  // For [A1, A3, B2] the loop stops with iset = 3 and next = B, so iset becomes 1
                  // and the group spans 0..1. For [A1, A2] it stops with iset = 2 and next = A, so
                  // iset becomes 1.
                  if (restAry.Length == iset)
                  {
                     if (strCurCompare.Equals(strNextCompare))
                     {
                        iset = iset - 1;
                     }
                     else
                     {
                        iset = iset - 2;
                     }
                  }
                  else
                  {
                     iset = iset - 2;
                  }

                  string tempConditions = "(";
                  for (int j = k; j <= iset; j++)
                  {

                     if (j == k)
                     {
                        tempConditions = tempConditions + restAry[j];
                     }
                     else if (j == iset)
                     {
                        tempConditions = string.Format(TranslateForm._n("{0} OR {1}"), tempConditions, restAry[j]);
                     }
                     else
                     {
                        tempConditions = string.Format(TranslateForm._n("{0} OR {1}"), tempConditions, restAry[j]);
                     }
                  }
                  tempConditions = string.Format("{0})", tempConditions);

                  if (k == 0)
                  {
                     strQueryFirstHalf = strQueryFirstHalf + tempConditions;
                  }
                  else
                  {
                     strQueryFirstHalf = string.Format(TranslateForm._n("{0} AND {1}"), strQueryFirstHalf, tempConditions);
                  }

                  // Moves k to the element after the group. For [A1, A3, B2], k goes from 0 to 2,
                  // the loop ends, and B2 is appended by the final step.
                  k = k + (iset - k) + 1; //this is just here to jump way ahead
               }
               else
               {
                  if (k == 0)
                  {
                     strQueryFirstHalf = strQueryFirstHalf + restAry[k];
                  }
                  else
                  {
                     strQueryFirstHalf = string.Format(TranslateForm._n("{0} AND {1}"), strQueryFirstHalf, restAry[k]);
                  }

                  k = k + 1;
               }
            }

            // The loop stops before the last element. If the last element was not absorbed into an
            // OR group (k then stops on the last index), it is appended here with AND.
            if (k == restAry.Length - 1)
            {
               strQueryFirstHalf = string.Format(TranslateForm._n("{0} AND {1}"), strQueryFirstHalf, restAry[restAry.Length - 1]);
            }

            strQuery = strQueryFirstHalf;
         }
      }

      private string GetDatabaseNameFromODBCConnectionString(string odbcConnectionString)
      {
         // The match is case-sensitive. The string is split on ';' and the text after "DBQ=" is
         // returned from the first entry that starts with it, after trimming. An empty DBQ value
         // or no entry gives an empty string.
         if (odbcConnectionString.IndexOf("DBQ=") != -1)
         {
            string[] array = odbcConnectionString.Split(new char[] { ';' });

            foreach (string arrstr in array)
            {
               if (arrstr.Trim().StartsWith("DBQ="))
               {// E.G. DBQ=C:\Data\sample.mdb;
                  if (arrstr.Trim().Length > 4)
                  {
                     return arrstr.Trim().Substring(4);
                  }

                  break;
               }
            }
         }

         return string.Empty;
      }

      private void SetTextForInstructions(string text)
      {
         // Rebuilds the label one character at a time. Once the index reaches a non-zero multiple
         // of 100, the next whitespace character is replaced by a newline.
         m_label_Instructions.Text = string.Empty;
         bool bNeedLineBreak = false;

         for (int i = 0; i < text.Length; i++)
         {
            if (!bNeedLineBreak) //don't need to check if been true before
            {
               // The flag stays set until a whitespace character uses it. With a space at index
               // 103 of a 150-character text, that space becomes the line break, and the next
               // break waits for index 200.
               bNeedLineBreak = (i > 0 && i % 100 == 0);
            }

            if (string.IsNullOrEmpty(text[i].ToString().Trim())) //it was a whitespace character
            {
               if (bNeedLineBreak)
               {
                  m_label_Instructions.Text += System.Environment.NewLine;
                  bNeedLineBreak = false;
               }
               else
               {
                  m_label_Instructions.Text += text[i];
               }
            }
            else
            {
               m_label_Instructions.Text += text[i];
            }
         }
      }
      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLBuilder));
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_comboBox_DataTable = new Ixritra.GX.Controls.BetterComboBox();
            this.m_label_DataTable = new Ixritra.GX.Controls.LabelControl();
            this.m_label_Instructions = new Ixritra.GX.Controls.LabelControl();
            this.m_label_Columns = new Ixritra.GX.Controls.LabelControl();
            this.m_button_SelectAll = new Ixritra.GX.Controls.ButtonControl();
            this.m_button_SelectNone = new Ixritra.GX.Controls.ButtonControl();
            this.m_checkedListBox_Columns = new System.Windows.Forms.CheckedListBox();
            this.m_label_Conditions = new Ixritra.GX.Controls.LabelControl();
            this.m_dataGridView_Conditions = new System.Windows.Forms.DataGridView();
            this.column_Field = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.column_Condition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.column_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.m_label_SettingsFile = new Ixritra.GX.Controls.LabelControl();
            this.m_fileEdit_SettingsFile = new Ixritra.GX.Controls.FileEditControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView_Conditions)).BeginInit();
            this.SuspendLayout();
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
            this.m_btnOK.BuddyControl = null;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_comboBox_DataTable
            // 
            resources.ApplyResources(this.m_comboBox_DataTable, "m_comboBox_DataTable");
            this.m_comboBox_DataTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBox_DataTable.FormattingEnabled = true;
            this.m_comboBox_DataTable.Name = "m_comboBox_DataTable";
            this.m_comboBox_DataTable.SelectedValueChanged += new System.EventHandler(this.m_comboBox_DataTable_SelectedValueChanged);
            // 
            // m_label_DataTable
            // 
            resources.ApplyResources(this.m_label_DataTable, "m_label_DataTable");
            this.m_label_DataTable.BuddyControl = null;
            this.m_label_DataTable.Name = "m_label_DataTable";
            // 
            // m_label_Instructions
            // 
            resources.ApplyResources(this.m_label_Instructions, "m_label_Instructions");
            this.m_label_Instructions.BuddyControl = null;
            this.m_label_Instructions.Name = "m_label_Instructions";
            // 
            // m_label_Columns
            // 
            resources.ApplyResources(this.m_label_Columns, "m_label_Columns");
            this.m_label_Columns.BuddyControl = null;
            this.m_label_Columns.Name = "m_label_Columns";
            // 
            // m_button_SelectAll
            // 
            resources.ApplyResources(this.m_button_SelectAll, "m_button_SelectAll");
            this.m_button_SelectAll.BackColor = System.Drawing.SystemColors.Control;
            this.m_button_SelectAll.BuddyControl = null;
            this.m_button_SelectAll.MaximumSize = new System.Drawing.Size(10000, 23);
            this.m_button_SelectAll.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_button_SelectAll.Name = "m_button_SelectAll";
            this.m_button_SelectAll.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_button_SelectAll.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_button_SelectAll.UseVisualStyleBackColor = true;
            this.m_button_SelectAll.Click += new System.EventHandler(this.m_button_SelectAll_Click);
            // 
            // m_button_SelectNone
            // 
            resources.ApplyResources(this.m_button_SelectNone, "m_button_SelectNone");
            this.m_button_SelectNone.BackColor = System.Drawing.SystemColors.Control;
            this.m_button_SelectNone.BuddyControl = null;
            this.m_button_SelectNone.MaximumSize = new System.Drawing.Size(10000, 23);
            this.m_button_SelectNone.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_button_SelectNone.Name = "m_button_SelectNone";
            this.m_button_SelectNone.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_button_SelectNone.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_button_SelectNone.UseVisualStyleBackColor = true;
            this.m_button_SelectNone.Click += new System.EventHandler(this.m_button_SelectNone_Click);
            // 
            // m_checkedListBox_Columns
            // 
            resources.ApplyResources(this.m_checkedListBox_Columns, "m_checkedListBox_Columns");
            this.m_checkedListBox_Columns.CheckOnClick = true;
            this.m_checkedListBox_Columns.FormattingEnabled = true;
            this.m_checkedListBox_Columns.Name = "m_checkedListBox_Columns";
            // 
            // m_label_Conditions
            // 
            resources.ApplyResources(this.m_label_Conditions, "m_label_Conditions");
            this.m_label_Conditions.BuddyControl = null;
            this.m_label_Conditions.Name = "m_label_Conditions";
            // 
            // m_dataGridView_Conditions
            // 
            this.m_dataGridView_Conditions.AllowUserToAddRows = false;
            this.m_dataGridView_Conditions.AllowUserToDeleteRows = false;
            this.m_dataGridView_Conditions.AllowUserToResizeColumns = false;
            this.m_dataGridView_Conditions.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_dataGridView_Conditions, "m_dataGridView_Conditions");
            this.m_dataGridView_Conditions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView_Conditions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_Field,
            this.column_Condition,
            this.column_Value,
            this.column_Delete});
            this.m_dataGridView_Conditions.Name = "m_dataGridView_Conditions";
            this.m_dataGridView_Conditions.RowHeadersVisible = false;
            this.m_dataGridView_Conditions.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_Conditions_CellContentClick);
            this.m_dataGridView_Conditions.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_Conditions_CellEndEdit);
            // 
            // column_Field
            // 
            this.column_Field.Frozen = true;
            resources.ApplyResources(this.column_Field, "column_Field");
            this.column_Field.Name = "column_Field";
            // 
            // column_Condition
            // 
            this.column_Condition.Frozen = true;
            resources.ApplyResources(this.column_Condition, "column_Condition");
            this.column_Condition.Name = "column_Condition";
            // 
            // column_Value
            // 
            this.column_Value.Frozen = true;
            resources.ApplyResources(this.column_Value, "column_Value");
            this.column_Value.Name = "column_Value";
            this.column_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // column_Delete
            // 
            resources.ApplyResources(this.column_Delete, "column_Delete");
            this.column_Delete.Name = "column_Delete";
            this.column_Delete.Text = "X";
            this.column_Delete.UseColumnTextForButtonValue = true;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // m_label_SettingsFile
            // 
            resources.ApplyResources(this.m_label_SettingsFile, "m_label_SettingsFile");
            this.m_label_SettingsFile.BuddyControl = this.m_fileEdit_SettingsFile;
            this.m_label_SettingsFile.Name = "m_label_SettingsFile";
            // 
            // m_fileEdit_SettingsFile
            // 
            resources.ApplyResources(this.m_fileEdit_SettingsFile, "m_fileEdit_SettingsFile");
            this.m_fileEdit_SettingsFile.ErrorProviderBuddy = null;
            this.m_fileEdit_SettingsFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
            this.m_fileEdit_SettingsFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Ini};
            this.m_fileEdit_SettingsFile.Name = "m_fileEdit_SettingsFile";
            this.m_fileEdit_SettingsFile.Required = false;
            this.m_fileEdit_SettingsFile.TextChanged += new System.EventHandler(this.m_fileEdit_SettingsFile_TextChanged);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SQLBUILDER";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
            // 
            // SQLBuilder
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.m_label_SettingsFile);
            this.Controls.Add(this.m_fileEdit_SettingsFile);
            this.Controls.Add(this.m_dataGridView_Conditions);
            this.Controls.Add(this.m_label_Conditions);
            this.Controls.Add(this.m_checkedListBox_Columns);
            this.Controls.Add(this.m_button_SelectAll);
            this.Controls.Add(this.m_label_Columns);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.m_label_Instructions);
            this.Controls.Add(this.m_comboBox_DataTable);
            this.Controls.Add(this.m_label_DataTable);
            this.Controls.Add(this.m_button_SelectNone);
            this.HelpTopicID = "selrivan.Ixritra_GX_SQLBUILDER_SQLBUILDER";
            this.Name = "SQLBuilder";
            this.m_panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView_Conditions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

      }
      #endregion
   }
}
