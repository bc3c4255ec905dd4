/*
 * Runs an import of drillhole data into the open geochemistry project: ImportFromDH prepares the
 * form, shows it only in interactive mode, and on OK calls Execute. The drillhole handle m_oDH and
 * the path in m_strCurrentDH are shared state between the project-changed event, validation and
 * Execute. bReadCurrentProject opens the handle and records which path it belongs to, while
 * Execute opens it itself only if it is null. Execute validates again, exports the chosen holes
 * and releases the handle. It then writes the survey's batch, projection, transform, assay and
 * data-source records in that order, and finally adds a map layer for the exported table.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using GeoGeochem;
using Ixritra.GX.Controls;
using Ixritra.GX.Geochem;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.GUI;
using Ixritra.Geochemistry.Utilities;
using GeoEngine.Core.GXNet;

using EDB = Ixritra.Desktop.GXNet.CEDB;

namespace Ixritra.GX.Geochem
{
    /// <summary>
    /// Dialog that exports drillhole holes into the project geodatabase, then records batch,
    /// projection, transform, assay and data-source entries for the survey and adds the result as a
    /// map layer.
    /// </summary>
    internal class ImportFromDrillHole : ParamBaseForm
    {
        #region Class Data

        /// <summary>
        /// Drillhole project handle; it stays open between validation and export and is reopened
        /// only when the chosen project path changes.
        /// </summary>
        private Ixritra.Desktop.GXNet.CDH m_oDH = null;
        /// <summary>
        /// Geochemistry project workspace fetched in InitializeForm. Execute reads only its
        /// ConnectionString from this field and fetches the workspace again from DataSourceFactory
        /// for every later database call.
        /// </summary>
        IDataSourceWorkspace m_ipDSWS;
        /// <summary>
        /// Path that m_oDH was opened for, or empty when no valid project is open.
        /// bReadCurrentProject compares it with the browse control to decide whether to reopen the
        /// project.
        /// </summary>
        string m_strCurrentDH = string.Empty;
        /// <summary>
        /// Survey whose ID keys every record Execute writes after the export, so it must be set
        /// before Execute runs.
        /// </summary>
        Survey survey;
        /// <summary>
        /// Batch record for the survey. Execute links it to the survey, then either creates it or
        /// updates the survey's existing batch.
        /// </summary>
        BatchObj batchObj;
        /// <summary>
        /// Starting description for the data-source record. Execute appends _2, _3 and so on when
        /// the description is taken.
        /// </summary>
        string datasetname;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor used by the designer path; survey, batch and dataset name stay null when
        /// only this one is called.
        /// </summary>
        public ImportFromDrillHole()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Survey, batch and dataset name must all be supplied through this constructor; Execute
        /// reads them without any null check.
        /// </summary>
        public ImportFromDrillHole(Survey survey,BatchObj batchobj,string datasetname):this()
        {
            this.survey = survey;
            this.batchObj = batchobj;
            this.datasetname = datasetname;
        }

        #endregion

        #region Overriden Methods

        protected override void Dispose(bool disposing)
        {
            // The drillhole handle is released whatever the value of disposing, since it is not
            // part of the designer components.
            if (m_oDH != null) m_oDH.Dispose();
            m_oDH = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from ImportFromDH before any dialog is shown, so the workspace check applies to
        /// both interactive and non-interactive runs.
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();

            m_ipDSWS = DataSourceFactory.GetDataSourceWorkspace();

            // Without an open geochemistry project there is no workspace to write to, so the form
            // aborts here.
            if (m_ipDSWS == null) CSYS.Abort("there is no current Geochemistry Project open");

        }

        /// <summary>
        /// Returns true only when the base checks pass and the selected project opens with at least
        /// one assay table. Messages are appended to strINIError, formatted by the browse control,
        /// rather than replacing what is already there.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRet = true;

            // Project checks run only after the base parameter checks pass, so only one error is
            // reported for the project control.
            bRet = base.bValidateDialog(ref strINIError, bUseErrorProvider);

            if (bRet)
            {
                string strError = string.Empty;
                if (!bReadCurrentProject(ref strError, bUseErrorProvider))
                {
                    bRet = false;
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(m_brwseProject, strError);
                    }
                    strINIError += m_brwseProject.FormatINIErrorString(strError);
                }
            }

            return bRet;
        }

        #endregion
        #region Package Method

        /// <summary>
        /// Returns OK for a non-interactive run or an accepted dialog. It returns Cancel when the
        /// dialog is cancelled or when an ApplicationException with an empty message is caught
        /// during setup.
        /// </summary>
        [CGXAttribute("")]
        public DialogResult ImportFromDH()
        {
            DialogResult result = System.Windows.Forms.DialogResult.OK;
            try
            {
                InitializeForm();
                // When not interactive the dialog is skipped and result stays OK, so Execute runs
                // with the stored parameter values.
                if (CSYS.iInteractive() != 0)
                {
                    result = base.ShowDialog();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message counts as a cancel, not a failure.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + ex.Message + ")");
            }

            // Execute runs only on OK, so a cancel returns without exporting anything.
            if(result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                   Execute();

                }
                catch (Exception ex)
                {
                    // An exception from Execute with an empty message is swallowed, and OK is
                    // still returned to the caller.
                    if (ex.Message.Length > 0) CSYS.Abort(ex.Message);
                }
            }

           return result;
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Reads its inputs from the dialog controls and the constructor fields. The steps after
        /// the export depend on survey, batchObj and datasetname, and on the strTableName value
        /// that the export hands back.
        /// </summary>
        private void Execute()
        {
            string strErr = string.Empty;
            // Validation runs again here because the non-interactive path never showed or
            // validated the dialog.
            if (!bValidateDialog(ref strErr, false))
            {
                CSYS.Abort(strErr);
            }

            // Declared outside the try so that the finally block can reach it on every exit.
            CLST pHoleIDs = null;     
            try
            {
              bool bExportSelectedRecordsUsingLST;
              bool bOverwriteTable;
              string strDHLocation = string.Empty;
              string strTableName = string.Empty;

              // Note the mapping: with the all-holes option checked the flag is true and HoleLST2
              // fills the list; otherwise HoleLST does.
              bExportSelectedRecordsUsingLST = m_rbHolesAll.Checked;
              bOverwriteTable = m_rbOverwrite.Checked;
              strDHLocation = m_brwseProject.DHCollarLocation;
              // Assay table chosen in the combo, which bReadCurrentProject fills. It is the name
              // passed to the export and may come back changed.
              strTableName = m_cmbAssay.strGetName();


              // m_oDH can be null if it was disposed after an earlier export; iLoaded decides
              // between the loaded and the external open.
              if (m_oDH == null)
              {
                  // Same choice as in bReadCurrentProject: a nonzero iLoaded result selects
                  // Create, and zero selects CreateExternal.
                  if (EDB.iLoaded(strDHLocation) != 0)
                  {
                      m_oDH = Ixritra.Desktop.GXNet.CDH.Create(strDHLocation);
                  }
                  else
                  {
                      m_oDH = Ixritra.Desktop.GXNet.CDH.CreateExternal(strDHLocation);
                  }
              }

              pHoleIDs = CLST.Create(128);
            
              if (bExportSelectedRecordsUsingLST)
              {
                  m_oDH.HoleLST2(pHoleIDs);
              }
              else
              {
                  m_oDH.HoleLST(pHoleIDs);
              }

              // An empty hole list aborts before anything is written to the geodatabase.
              if (pHoleIDs.iSize() == 0)
              {
                  CSYS.Abort("no holes have been selected for export.");
              }
              // Progress display is switched on just before the export and off again once the
              // handle has been released.
              CSYS.Progress(1);

              // The table name is passed by ref, so every later step uses the name the export
              // actually wrote.
              m_oDH.ExportGeodatabaseLST(pHoleIDs, m_ipDSWS.ConnectionString, "GS_DH", ref strTableName, bOverwriteTable ? 1:0);
     
              // The handle is dropped after the export so that the next validation opens the
              // project again.
              m_oDH.Dispose();
              m_oDH=null;
              CSYS.Progress(0);

              // The batch is linked to the survey before the lookup, so both the update and the
              // create store that link.
              batchObj.SampleSurvey = survey;
              // Each survey keeps a single batch record: if one already exists, its ID is reused
              // and it is updated rather than a second one being created.
              List<BatchObj> batches = DataSourceFactory.GetDataSourceWorkspace().GetBatchOfSurvey(survey);
              // Only the first batch returned supplies the ID; any further batches for the survey
              // are left as they are.
              if (batches.Count > 0)
              {
                  batchObj.ID = batches[0].ID;
                  DataSourceFactory.GetDataSourceWorkspace().UpdateBatch(batchObj);
              }
              else
              {
                  DataSourceFactory.GetDataSourceWorkspace().CreateBatch(batchObj);
              }

              #region set Projection
              // The coordinate system dialog starts from an unknown coordinate system and no
              // transform. The spatial reference and transform it hands back are what the next two
              // regions store.
              CoordinateTransformObj flipXyCoordinateTransformObj = null;
              ISpatialReference spatialRef = null;
              CoordinateSystemGUI coordinatesysgui = new CoordinateSystemGUI(new UnknownCoordinateSystemClass(), flipXyCoordinateTransformObj);
              coordinatesysgui.ShowDialog();
              spatialRef = coordinatesysgui.SpatialReference;
              flipXyCoordinateTransformObj = coordinatesysgui.CoordinateTransformObj;
              // The old projection record is deleted first so that the survey ends up with exactly
              // one.
              DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObjByRef(SystemInfoType.Projection.ToString(), survey.ID);
              // The chosen spatial reference is written as a PRJ file to a temporary path. The new
              // projection record carries that path and the survey ID.
              string strOutFilePrj = ConfigurationUtil.GetTempFile("ser");
              ISpatialReferenceFactory spatialFactori = new SpatialReferenceEnvironmentClass();
              spatialFactori.ExportESRISpatialReferenceToPRJFile(strOutFilePrj, spatialRef);
              SystemObj systemobjprj = new SystemObj(0, SystemInfoType.Projection.ToString(),string.Empty, null, true, strOutFilePrj, SystemInfoType.Projection.ToString(), survey.ID, string.Empty, string.Empty, DateTime.Now);
            
              DataSourceFactory.GetDataSourceWorkspace().CreateSystemObj(systemobjprj);
              systemobjprj.Dispose();
              #endregion

              #region set CoordinateTransform
              // Any previous transform is always removed, so a transform is stored only when the
              // dialog returned an enabled one.
              DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObjByRef(SystemInfoType.CoordinateTransform.ToString(), survey.ID);
              if (flipXyCoordinateTransformObj != null)
              {
                  if (flipXyCoordinateTransformObj.Enabled == true)
                  {
                      DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObjByRef(SystemInfoType.CoordinateTransform.ToString(), survey.ID);
                      // Stored under the fixed name LocalCoordinateTransform, holding the
                      // transform object itself and keyed by the survey ID.
                      SystemObj systemObjCoordinateTransform = new SystemObj(0, "LocalCoordinateTransform", string.Empty, flipXyCoordinateTransformObj, true, null, SystemInfoType.CoordinateTransform.ToString(), survey.ID, string.Empty, string.Empty, DateTime.Now);

                      DataSourceFactory.GetDataSourceWorkspace().CreateSystemObj(systemObjCoordinateTransform);
                      systemObjCoordinateTransform.Dispose();
                  }
              }
              #endregion

              // Assay list built from the exported table's metadata table. For example, an
              // exported table named Assay is described by Assay_Metadata.
              List<Assay> AssayTableRelationship = new List<Assay>();
              DataTable assaydatatable = DataSourceFactory.GetDataSourceWorkspace().GetCopyOfTable(strTableName + "_Metadata");
              // Only metadata rows whose class is "assay" (in any case) become Assay entries; rows
              // with an empty class are skipped.
              foreach (DataRow rowfeature in assaydatatable.Rows)
              {
                  // The class test lower-cases the value, so Assay and ASSAY both match. Each
                  // matching row's label, units and field columns fill the new Assay, with label
                  // passed for both the label and description arguments.
                  string cclass = rowfeature["class"].ToString();
                  if (!string.IsNullOrEmpty(cclass))
                  {
                      if (cclass.ToLower().Equals("assay"))
                      {
                          string strLabel = rowfeature["label"].ToString();
                          string strDescription = rowfeature["label"].ToString();
                          string strUnit = rowfeature["units"].ToString();
                          string strField = rowfeature["field"].ToString();
                          // Every assay is tied to strTableName as returned by the export, so
                          // DeleteSubAssayOfSurvey below targets the same table.
                          AssayTableRelationship.Add(new Assay(0, strLabel, strDescription, strUnit, 0, 0, 0, 0,
                   "Y", 0, string.Empty, "ASSAY", strField, strTableName, string.Empty));
                      }
                  }
              }
              // Existing assays for this table are replaced only when new ones were found; an
              // empty metadata table leaves the old ones in place.
              if (AssayTableRelationship.Count > 0)
              {
                  foreach (Assay assay in AssayTableRelationship)
                  {
                      assay.AssaySurvey = survey;
                  }
                  DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(survey, strTableName);
                  DataSourceFactory.GetDataSourceWorkspace().CreateBulkAssay(AssayTableRelationship);
              }

              // Data-source record for the exported table. Its description starts as the dataset
              // name and may receive a suffix below.
              SystemObj dsobj = new SystemObj(0, strTableName, datasetname, null, false, string.Empty, SystemInfoType.DataSource.ToString(),
                  survey.ID, "reftable", strTableName, DateTime.Now);
              // Earlier data-source entries with the same table name and ref type are removed, so
              // a re-import replaces the entry instead of adding to it.
              List<SystemObj> existingDataSources = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByNameAndRefType(dsobj.Name, dsobj.RefType);
              foreach (SystemObj _dsobj in existingDataSources)
              {

                  DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(_dsobj);
              }
              // The flag is set true again at the start of each pass, so the loop ends on the
              // first description with no match. Same-name entries were deleted just above, so
              // re-importing the same table does not compete with its own old description.
              bool descriptionUnused = true;
              // Finds a description not yet used: the dataset name is tried first, then name_2,
              // name_3 and so on. With "Soil" and "Soil_2" taken, the result is "Soil_3".
              int dindex = 2;
              do
              {
                  descriptionUnused = true;
                  List<SystemObj> sameDescription = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByDescriptionAndRefType(dsobj.Description, dsobj.RefType);
                  if (sameDescription.Count > 0)
                  {
                      descriptionUnused = false;
                      dsobj.Description = datasetname + @"_" + dindex;
                  }
                  // dindex is advanced on every pass, so each retry tries the next suffix.
                  dindex++;
              } while (!descriptionUnused);
              DataSourceFactory.GetDataSourceWorkspace().CreateSystemObj(dsobj);

              #region Add Sample Point Layer


              IFeatureLayer ifl = ConfigurationUtil.FindIFeatureLayer(GeochemistryArcMapUtil.GetCurrentArcMapApplication(), strTableName,
     (IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
            // A layer is added only if the map does not already show one for this table and
            // workspace.
            if (ifl == null)
            {
                // The table name is used both to create the layer and to look it up. After a new
                // layer is added, the data-source view is refreshed with the AddDHData tag.
                ConfigurationUtil.CreateFeatureLayer(GeochemistryArcMapUtil.GetCurrentArcMapApplication(), strTableName, strTableName);
                    GeochemistryArcMapUtil.UpdateDataSourceTOCControlView(GeochemistryArcMapUtil.GetCurrentArcMapApplication(), "AddDHData", null);
            }
            #endregion

            }
            finally
            {
                // The hole list is disposed even when an abort or an exception leaves the export
                // early.
                if (pHoleIDs != null) pHoleIDs.Dispose();
            }
        }

        /// <summary>
        /// Opens the chosen project and fills the assay table list. Returns true only when the file
        /// exists and holds at least one assay table; on any failure the handle is released and the
        /// dependent controls are disabled.
        /// </summary>
        private bool bReadCurrentProject(ref string strError, bool bUseErrorProvider)
        {
            // strError is cleared on entry. A missing file therefore returns false with strError
            // still empty, and an unchanged open project returns true with no error.
            strError = string.Empty;
            
            // Existence is tested on the trimmed path, while the comparison and the opens below
            // use the path exactly as entered.
            if(File.Exists(m_brwseProject.DHCollarLocation.Trim()))
            {
               // The path comparison ignores case, so the same project typed with different casing
               // is not reopened.
               if (m_oDH == null || String.Compare(m_brwseProject.DHCollarLocation, m_strCurrentDH, true) != 0)
               {
                   CLST oAssays = null;
                   try
                   {
                       // The previous handle is released before the new path is opened, so only
                       // one project handle is held at a time.
                       if (m_oDH != null) m_oDH.Dispose();

                       
              
                      // A nonzero iLoaded result selects Create and zero selects CreateExternal;
                      // Execute makes the same choice when it must reopen.
                      if (EDB.iLoaded(m_brwseProject.DHCollarLocation) != 0)
                      {
                          m_oDH = Ixritra.Desktop.GXNet.CDH.Create(m_brwseProject.DHCollarLocation);
                      }
                      else
                      {
                          m_oDH = Ixritra.Desktop.GXNet.CDH.CreateExternal(m_brwseProject.DHCollarLocation);
                      }

                        oAssays = CLST.Create(128);


                       m_oDH.AssayLST(oAssays);
                       // The combo is filled before the count is checked, so a project without
                       // assay tables leaves it empty as well as disabled.
                       m_cmbAssay.Init(oAssays, 0);


                       // A project with no assay tables is treated as invalid, because there would
                       // be nothing to export.
                       if (oAssays.iSize() > 0)
                       {
                           // Recording the path here is what lets a later call with the same path
                           // skip reopening the project.
                           m_strCurrentDH = m_brwseProject.DHCollarLocation;
                           m_butSelectTool.Enabled = true;
                           m_cmbAssay.Enabled = true;
                           return true;
                       }
                       else
                       {
                           m_strCurrentDH = string.Empty;
                           if (m_oDH != null) m_oDH.Dispose();
                           m_oDH = null;
                           m_butSelectTool.Enabled = false;
                           m_cmbAssay.Enabled = false;
                           strError = "No Assay tables found in this project.";
                           if (bUseErrorProvider)
                           {
                               ControlErrorProvider.SetError(m_brwseProject, strError);
                           }
                       }
                   }
                   catch (Exception ex)
                   {
                       if (ex.Message.Length > 0)
                       {
                           if (bUseErrorProvider)
                           {
                               ControlErrorProvider.SetError(m_brwseProject, ex.Message);
                           }
                       }
                       strError = ex.Message;
                       // With the message kept in strError, the handle, path and controls are
                       // reset exactly as in the no-assay case, leaving the dialog with no current
                       // project.
                       CSYS.iClearErrAP();
                       m_strCurrentDH = string.Empty;
                       if (m_oDH != null) m_oDH.Dispose();
                       m_oDH = null;
                       m_butSelectTool.Enabled = false;
                       m_cmbAssay.Enabled = false;

                   }
                   finally
                   {
                       // The assay list is disposed on every path, including the early return true
                       // above, because finally also runs on return.
                       if (oAssays != null) oAssays.Dispose();
                   }
               }
               else
               {
                   // The same project is already open and was already checked, so it is accepted
                   // without reading it again.
                   return true;
               }
            }
            else
            {
                // A missing file clears the current project, so a later valid path is always
                // opened fresh.
                m_strCurrentDH = string.Empty;
                if (m_oDH != null) m_oDH.Dispose();
                m_oDH = null;
                m_butSelectTool.Enabled = false;
                m_cmbAssay.Enabled = false;
            }
            return false;               
        }
        #endregion

        #region Control Event Handling

        /// <summary>
        /// The OK button's DialogResult is OK, so the dialog closes unless validation fails or an
        /// exception is caught. In either case DialogResult is set to None and the exception
        /// message, if any, is shown.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!base.bValidateDialog())
                {
                    // Setting DialogResult to None keeps the dialog open after a failed
                    // validation.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Current control values are saved so that the next run starts with them.
                this.ini1.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {           
                    MessageBox.Show(ex.Message);
                }
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Does nothing until a project has been read; m_oDH is null before then, and the button
        /// also stays disabled until assay tables are found.
        /// </summary>
        private void m_butSelect_Click(object sender, EventArgs e)
        {
            if (m_oDH != null)
            {
                try
                {
                    // The selection tool applies to selected holes, so that option is checked
                    // before the tool opens.
                    m_rbHolesSelected.Checked = true;
                    m_oDH.iHoleSelectionToolGUI();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    CSYS.iClearErrAP();
                }
            }
        }

        /// <summary>
        /// Re-reads the project whenever the browse control reports a change, so the assay list and
        /// button states follow the chosen path. The result is not used here; validation calls
        /// bReadCurrentProject again, which returns at once if the path is unchanged.
        /// </summary>
        private void m_brwseProject_DHProjectChanged(object sender, EventArgs e)
        {
            string strError = string.Empty;
           
            // Errors are shown in the error provider only when running interactively.
            bReadCurrentProject(ref strError, CSYS.iInteractive() != 0);

        }
        #endregion

        #region Windows Designer Generated Code & Globals

        /// <summary>
        /// Defaults set in InitializeComponent: m_rbHolesAll and m_rbOverwrite start checked, and
        /// m_cmbAssay and m_butSelectTool start disabled until a project with assay tables is read.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private LabelControl m_lblGeoDatabase;
        private DHProjectEditControl m_brwseProject;
        private INI ini1;
        private GroupBoxControl m_groupBoxOptionsFC;
        private GroupBoxControl m_groupBoxControlHoles;
        private ButtonControl m_butSelectTool;
        private LabelControl labelControl1;
        private ComboBoxControl m_cmbAssay;
        private RadioButtonControl m_rbHolesAll;
        private RadioButtonControl m_rbRename;
        private RadioButtonControl m_rbOverwrite;
        private RadioButtonControl m_rbHolesSelected;

        /// <summary>
        /// Designer layout. The ini1 component, group GFA_DRILLHOLEGUI, binds the string parameters
        /// TargetProject and Table to the project browser and the assay combo; these are the values
        /// that SyncDiskToMatchCurrentControls saves on OK.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            m_brwseProject = new DHProjectEditControl();
            m_cmbAssay = new ComboBoxControl();
            m_rbHolesAll = new RadioButtonControl();
            m_rbOverwrite = new RadioButtonControl();
            m_panelButtons = new PanelControl();
            m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            m_lblGeoDatabase = new LabelControl();
            m_groupBoxOptionsFC = new GroupBoxControl();
            m_rbRename = new RadioButtonControl();
            m_groupBoxControlHoles = new GroupBoxControl();
            m_rbHolesSelected = new RadioButtonControl();
            m_butSelectTool = new ButtonControl();
            labelControl1 = new LabelControl();
            ini1 = new INI(components);
            m_panelButtons.SuspendLayout();
            m_groupBoxOptionsFC.SuspendLayout();
            m_groupBoxControlHoles.SuspendLayout();
            SuspendLayout();
            // 
            // m_brwseProject
            // 
            m_brwseProject.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            m_brwseProject.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_brwseProject.BrowseQuery = "Open Target Drillhole Project";
            m_brwseProject.DHCollarLocation = "";
            m_brwseProject.ErrorProviderBuddy = null;
            m_brwseProject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_brwseProject.Location = new System.Drawing.Point(96, 14);
            m_brwseProject.Name = "m_brwseProject";
            m_brwseProject.Size = new System.Drawing.Size(170, 21);
            m_brwseProject.TabIndex = 1;
            m_brwseProject.DHProjectChanged += new System.EventHandler(m_brwseProject_DHProjectChanged);
            // 
            // m_cmbAssay
            // 
            m_cmbAssay.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            m_cmbAssay.DataSource = null;
            m_cmbAssay.DefaultValue = "";
            m_cmbAssay.Enabled = false;
            m_cmbAssay.ErrorProviderBuddy = null;
            m_cmbAssay.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            m_cmbAssay.Force = true;
            m_cmbAssay.Location = new System.Drawing.Point(96, 39);
            m_cmbAssay.Name = "m_cmbAssay";
            m_cmbAssay.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            m_cmbAssay.Required = true;
            m_cmbAssay.Size = new System.Drawing.Size(170, 21);
            m_cmbAssay.TabIndex = 3;
            // 
            // m_rbHolesAll
            // 
            m_rbHolesAll.AutoSize = true;
            m_rbHolesAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_rbHolesAll.Checked = true;
            m_rbHolesAll.EnumValue = 0;
            m_rbHolesAll.ErrorProviderBuddy = null;
            m_rbHolesAll.Location = new System.Drawing.Point(6, 22);
            m_rbHolesAll.MaximumSize = new System.Drawing.Size(0, 0);
            m_rbHolesAll.MinimumSize = new System.Drawing.Size(0, 0);
            m_rbHolesAll.Name = "m_rbHolesAll";
            m_rbHolesAll.RealMaximumSize = new System.Drawing.Size(0, 0);
            m_rbHolesAll.RealMinimumSize = new System.Drawing.Size(0, 0);
            m_rbHolesAll.Size = new System.Drawing.Size(65, 17);
            m_rbHolesAll.TabIndex = 3;
            m_rbHolesAll.Text = "All Holes";
            // 
            // m_rbOverwrite
            // 
            m_rbOverwrite.AutoSize = true;
            m_rbOverwrite.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_rbOverwrite.Checked = true;
            m_rbOverwrite.EnumValue = 0;
            m_rbOverwrite.ErrorProviderBuddy = null;
            m_rbOverwrite.Location = new System.Drawing.Point(6, 21);
            m_rbOverwrite.MaximumSize = new System.Drawing.Size(0, 0);
            m_rbOverwrite.MinimumSize = new System.Drawing.Size(0, 0);
            m_rbOverwrite.Name = "m_rbOverwrite";
            m_rbOverwrite.RealMaximumSize = new System.Drawing.Size(0, 0);
            m_rbOverwrite.RealMinimumSize = new System.Drawing.Size(0, 0);
            m_rbOverwrite.Size = new System.Drawing.Size(140, 17);
            m_rbOverwrite.TabIndex = 2;
            m_rbOverwrite.Text = "Overwrite existing table";
            // 
            // m_panelButtons
            // 
            m_panelButtons.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            m_panelButtons.Controls.Add(m_btnOK);
            m_panelButtons.Controls.Add(m_btnCancel);
            m_panelButtons.Location = new System.Drawing.Point(0, 272);
            m_panelButtons.Name = "m_panelButtons";
            m_panelButtons.Size = new System.Drawing.Size(287, 47);
            m_panelButtons.TabIndex = 6;
            // 
            // m_btnOK
            // 
            m_btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_btnOK.Location = new System.Drawing.Point(113, 12);
            m_btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            m_btnOK.Name = "m_btnOK";
            m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnOK.Size = new System.Drawing.Size(75, 23);
            m_btnOK.TabIndex = 0;
            m_btnOK.Text = "&OK";
            m_btnOK.UseVisualStyleBackColor = true;
            m_btnOK.Click += new System.EventHandler(m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            m_btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_btnCancel.Location = new System.Drawing.Point(192, 12);
            m_btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnCancel.Size = new System.Drawing.Size(75, 23);
            m_btnCancel.TabIndex = 1;
            m_btnCancel.Text = "&Cancel";
            m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_lblGeoDatabase
            // 
            m_lblGeoDatabase.BuddyControl = m_brwseProject;
            m_lblGeoDatabase.Location = new System.Drawing.Point(14, 17);
            m_lblGeoDatabase.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            m_lblGeoDatabase.Name = "m_lblGeoDatabase";
            m_lblGeoDatabase.Size = new System.Drawing.Size(80, 13);
            m_lblGeoDatabase.TabIndex = 0;
            m_lblGeoDatabase.Text = "Target project:";
            // 
            // m_groupBoxOptionsFC
            // 
            m_groupBoxOptionsFC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            m_groupBoxOptionsFC.Controls.Add(m_rbRename);
            m_groupBoxOptionsFC.Controls.Add(m_rbOverwrite);
            m_groupBoxOptionsFC.Location = new System.Drawing.Point(17, 171);
            m_groupBoxOptionsFC.Name = "m_groupBoxOptionsFC";
            m_groupBoxOptionsFC.Size = new System.Drawing.Size(249, 88);
            m_groupBoxOptionsFC.TabIndex = 5;
            m_groupBoxOptionsFC.TabStop = false;
            m_groupBoxOptionsFC.Text = "Existing Table";
            // 
            // m_rbRename
            // 
            m_rbRename.AutoSize = true;
            m_rbRename.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_rbRename.EnumValue = 1;
            m_rbRename.ErrorProviderBuddy = null;
            m_rbRename.Location = new System.Drawing.Point(6, 42);
            m_rbRename.MaximumSize = new System.Drawing.Size(0, 0);
            m_rbRename.MinimumSize = new System.Drawing.Size(0, 0);
            m_rbRename.Name = "m_rbRename";
            m_rbRename.RealMaximumSize = new System.Drawing.Size(0, 0);
            m_rbRename.RealMinimumSize = new System.Drawing.Size(0, 0);
            m_rbRename.Size = new System.Drawing.Size(187, 30);
            m_rbRename.TabIndex = 3;
            m_rbRename.Text = "Rename existing table if found.\r\nE.g. ...Assay_2, ...Assay_3, etc.";
            // 
            // m_groupBoxControlHoles
            // 
            m_groupBoxControlHoles.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            m_groupBoxControlHoles.Controls.Add(m_rbHolesSelected);
            m_groupBoxControlHoles.Controls.Add(m_rbHolesAll);
            m_groupBoxControlHoles.Controls.Add(m_butSelectTool);
            m_groupBoxControlHoles.Location = new System.Drawing.Point(17, 65);
            m_groupBoxControlHoles.Name = "m_groupBoxControlHoles";
            m_groupBoxControlHoles.Size = new System.Drawing.Size(249, 100);
            m_groupBoxControlHoles.TabIndex = 4;
            m_groupBoxControlHoles.TabStop = false;
            m_groupBoxControlHoles.Text = "Holes";
            // 
            // m_rbHolesSelected
            // 
            m_rbHolesSelected.AutoSize = true;
            m_rbHolesSelected.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_rbHolesSelected.EnumValue = 1;
            m_rbHolesSelected.ErrorProviderBuddy = null;
            m_rbHolesSelected.Location = new System.Drawing.Point(6, 43);
            m_rbHolesSelected.MaximumSize = new System.Drawing.Size(0, 0);
            m_rbHolesSelected.MinimumSize = new System.Drawing.Size(0, 0);
            m_rbHolesSelected.Name = "m_rbHolesSelected";
            m_rbHolesSelected.RealMaximumSize = new System.Drawing.Size(0, 0);
            m_rbHolesSelected.RealMinimumSize = new System.Drawing.Size(0, 0);
            m_rbHolesSelected.Size = new System.Drawing.Size(94, 17);
            m_rbHolesSelected.TabIndex = 4;
            m_rbHolesSelected.Text = "Selected holes";
            // 
            // m_butSelectTool
            // 
            m_butSelectTool.BackColor = System.Drawing.SystemColors.Control;
            m_butSelectTool.Enabled = false;
            m_butSelectTool.Location = new System.Drawing.Point(6, 64);
            m_butSelectTool.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            m_butSelectTool.MaximumSize = new System.Drawing.Size(10000, 23);
            m_butSelectTool.MinimumSize = new System.Drawing.Size(20, 23);
            m_butSelectTool.Name = "m_butSelectTool";
            m_butSelectTool.RealMaximumSize = new System.Drawing.Size(10000, 23);
            m_butSelectTool.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_butSelectTool.Size = new System.Drawing.Size(117, 23);
            m_butSelectTool.TabIndex = 2;
            m_butSelectTool.Text = "View selected holes";
            m_butSelectTool.UseVisualStyleBackColor = true;
            m_butSelectTool.Click += new System.EventHandler(m_butSelect_Click);
            // 
            // labelControl1
            // 
            labelControl1.BuddyControl = m_cmbAssay;
            labelControl1.Location = new System.Drawing.Point(14, 42);
            labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(37, 13);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Table:";
            // 
            // ini1
            // 
            ini1.ContainerControl = this;
            ini1.GroupName = "GFA_DRILLHOLEGUI";
            ini1.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            ini1.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            ini1.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = m_brwseProject;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "TargetProject";
            stringParameter2.BuddyControl = m_cmbAssay;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "Table";
            ini1.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // ImportFromDrillHole
            // 
            AcceptButton = m_btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = m_btnCancel;
            ClientSize = new System.Drawing.Size(287, 319);
            Controls.Add(m_cmbAssay);
            Controls.Add(labelControl1);
            Controls.Add(m_groupBoxControlHoles);
            Controls.Add(m_groupBoxOptionsFC);
            Controls.Add(m_lblGeoDatabase);
            Controls.Add(m_brwseProject);
            Controls.Add(m_panelButtons);
            HelpTopicID = "geogxnet.gfa_import_target_drillhole_data";
            Name = "ImportFromDrillHole";
            Text = "Import Target Drillhole Data";
            m_panelButtons.ResumeLayout(false);
            m_groupBoxOptionsFC.ResumeLayout(false);
            m_groupBoxOptionsFC.PerformLayout();
            m_groupBoxControlHoles.ResumeLayout(false);
            m_groupBoxControlHoles.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
  
    }
}
