/*
 * Links chart windows to the map's table and layer selections, and keeps the data-source tree in
 * step with changes to the data. Commands and the tree control hand themselves over through
 * SetObject. Chart forms are registered through SetActiveView and stay in activatedViewList until
 * they close. A pick inside a chart becomes ObjectIDs on the matching standalone table and point
 * layer, and that selection is then passed to the other open charts. Startup must run first,
 * because nearly every map lookup uses the application reference it stores; Shutdown closes the
 * charts and releases that reference.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using GeoGeochem.Command;
using ESRI.ArcGIS.SystemUI;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.GUI.Control;
using System.Collections.Generic;
using Ixritra.Geochemistry.Utilities;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Objects;
using ESRI.ArcGIS.Carto;
using Ixritra.Geochemistry.GUI.Analysis;
using ESRI.ArcGIS.Display;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using Ixritra.Geochemistry;


namespace GeoGeochem
{
    /// <summary>
    /// These attributes fix the class's COM identity. The Guid is its class id and the ProgId is
    /// its registered name, so changing either leaves existing registrations pointing at a class
    /// that no longer exists. ClassInterfaceType.None exposes no generated class interface, so COM
    /// clients reach the object only through IGeochemExtension, which ComDefaultInterface names as
    /// the default.
    /// </summary>
    [Guid("487B92C6-CC0C-48EC-BF0E-439B7520F68D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Extension")]
    [ComDefaultInterface(typeof(IGeochemExtension))]
    public class GeochemExtension : IGeochemExtension
    {
        #region private, internal member variables
        /// <summary>
        /// Holds the data-source tree control passed in by SetObject under the "toc" key.
        /// CurrentTreeNode, DataSourceView, UpdateDataSourceTOCControl and the data-change handler
        /// all reach the tree through this field. Until it is set, the two properties return null
        /// and UpdateDataSourceTOCControl skips the reload.
        /// </summary>
        private DataSourceTOCControl dstc;
        /// <summary>
        /// Each command field in this block is filled by SetObject when its key arrives. For
        /// example, "newproject" fills newProject and "editsurveycoordsys" fills
        /// editsurveycoordsys. A field stays null until its command has called SetObject.
        /// </summary>
        private GeoGeochem.Command.NewProjectCommand newProject;
        private GeoGeochem.Command.OpenProjectCommand openProject;
        private GeoGeochem.Command.EditProjectCommand editProject;
        private GeoGeochem.Command.SaveAsProjectCommand saveasProject;
        private GeoGeochem.Command.CloseProjectCommand closeProject;
        private GeoGeochem.Command.NewSurveyCommand newSurvey;
        private GeoGeochem.Command.MergeDataCommand mergeData;
        private GeoGeochem.Command.LevelDataCommand levelData;
        private GeoGeochem.Command.LayerContextCommand layercontext;
        private GeoGeochem.Command.CreateFeatureClassCommand createfeatureclass;
        private GeoGeochem.Command.CreateMapLayerCommand createmaplayer;
        private GeoGeochem.Command.ColorAssayCommand colorassay;
        private GeoGeochem.Command.EditAssayAttributeCommand editassayattributes;
        private GeoGeochem.Command.ViewAssayAttributeCommand viewassayattributes;
        private GeoGeochem.Command.ExportAssayAttributeCommand exportassayattributes;

        //project and survey views
        private GeoGeochem.Command.EditSurveyCommand editsurvey;
        private GeoGeochem.Command.EditSurveyCoordinateSystemCommand editsurveycoordsys;

        //batches
        private GeoGeochem.Command.EditBatchCommand editbatch;

        //analyses
        private GeoGeochem.Command.HistogramAnalysisCommand histogramanalysis;
        private GeoGeochem.Command.PlotAttributesAndStatisticsCommand plotattributesandstatistics;
        private GeoGeochem.Command.SaveStatisticsCommand savestatistics;
        private GeoGeochem.Command.SummaryStatisticsCommand summarystatistics;
        private GeoGeochem.Command.BoxPlotAnalysisCommand boxplotanalysis;
        private GeoGeochem.Command.ProbabilityAnalysisCommand probabilityanalysis;
        private GeoGeochem.Command.ScatterAnalysisCommand scatteranalysis;
        private GeoGeochem.Command.TernaryAnalysisCommand ternaryanalysis;
        private GeoGeochem.Command.MultihistogramReportCommand multihistogramreport;
        private GeoGeochem.Command.CorrelationReportCommand correlationreport;
        private GeoGeochem.Command.MultiscatterReportCommand multiscatterreport;
        private GeoGeochem.Command.MultiprobabilityReportCommand multiprobabilityreport;

        //standards and duplicates
        private GeoGeochem.Command.ExtractStandardCommand extractStandard;
        private GeoGeochem.Command.ExtractDuplicateCommand extractDuplicate;
        private GeoGeochem.Command.DisplayStandardCommand displayStandard;
        private GeoGeochem.Command.DisplayDuplicateCommand displayDuplicate;


        /// <summary>
        /// Stored by Startup with an as-cast, so it is null if the startup data is not an
        /// IApplication. FindTable, FindIFeatureLayer, the selected-ID lookups,
        /// RefreshGeoSelection, the context menu and the contents refresh all pass or dereference
        /// it, so any of them needs Startup to have run. Shutdown releases the COM object and
        /// clears the field.
        /// </summary>
        private IApplication m_application = null;
        /// <summary>
        /// Set by the constructor and cleared by Shutdown. It therefore holds the most recently
        /// constructed extension while that extension is live, and the private setter keeps code
        /// outside this class from replacing it.
        /// </summary>
        internal static GeochemExtension Instance { get; private set; }

        /// <summary>
        /// Forwards to the tree control's current node. It returns null until SetObject("toc") has
        /// supplied the control, so callers must handle null.
        /// </summary>
        internal DataSourceTreeNode CurrentTreeNode
        {
            get
            {
                if (dstc != null)
                {
                    return dstc.CurrentTreeNode;
                }
                return null;
            }
        }

        /// <summary>
        /// Gives the tree control's view, or null before the "toc" control is registered. The same
        /// view raises ShowGraph, which SetObject subscribes to.
        /// </summary>
        internal DataSourceView DataSourceView
        {
            get
            {
                if (dstc != null)
                {
                    return dstc.DataSourceView;
                }
                return null;
            }
        }
        #endregion private, internal member variables

        #region active view database selection chanaged

        /// <summary>
        /// Holds the chart windows that receive selection updates. SetActiveView appends to it,
        /// newform_Closing removes from it, and Shutdown empties it by closing every form. Both
        /// broadcast methods iterate over it in order.
        /// </summary>
        private List<System.Windows.Forms.Form> activatedViewList = new List<Form>();
        /// <summary>
        /// Construction only publishes the instance. The application reference arrives later
        /// through Startup, so nothing here touches the map.
        /// </summary>
        public GeochemExtension()
        {
            Instance = this;
        }

        /// <summary>
        /// Applies a standalone-table selection to one chart. There are three outcomes. If the
        /// chart raised the change, it is skipped. If an incoming list exists and CheckTables
        /// accepts the chart's table and workspace, the chart takes that list. Otherwise, if the
        /// chart's own table is in the map, the chart rereads that table's selection. For example,
        /// if a histogram and a scatter chart show table T and the histogram picks rows, the
        /// histogram is skipped and the scatter chart receives the histogram's new selection of T.
        /// </summary>
        private void UpdateActiveViewWithTableSelectionChanged(System.Windows.Forms.Form myForm, string source, string itablename, IWorkspace iworkspace, HashSet<int> myidList)
        {
            // The four type checks are separate if statements, not an else chain. A form that is
            // none of the four chart types passes through with no change.
            if (myForm is Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI prg = (Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI)myForm;
                // A chart whose CurrentGUI equals the source raised the change itself, so it is
                // skipped to avoid pushing its own selection back into it.
                if (!source.ToLower().Equals(prg.CurrentGUI.ToLower()))
                {
                    String curr_table = prg.CurrentTable;
                    IWorkspace curr_workspace = prg.CurrentWorkspace;
                    // A null list, which comes from the "activeview" refresh and from seeding,
                    // never takes this branch, so those calls always reread the selection from the
                    // map.
                    if (myidList != null && ConfigurationUtil.CheckTables(itablename, iworkspace, curr_table, curr_workspace))
                    {
                        prg.SelectedIDs = myidList;
                    }
                    else if(ConfigurationUtil.FindTable(m_application, curr_table, curr_workspace) != null)
                    {
                        // This branch is reached when the incoming list is null or belongs to
                        // another table. If FindTable finds nothing either, the chart keeps
                        // whatever SelectedIDs it already had.
                        HashSet<int> idList = ConfigurationUtil.GetTableSelectedIDs(m_application, curr_table, curr_workspace);
                        prg.SelectedIDs = idList;
                    }
                }
            } 
            // The ternary chart follows the same three-way rule, keyed on its own CurrentGUI,
            // CurrentTable and CurrentWorkspace.
            if (myForm is Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI tag = (Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI)myForm;
                if (!source.ToLower().Equals(tag.CurrentGUI.ToLower()))
                {
                    String curr_table = tag.CurrentTable;
                    IWorkspace curr_workspace = tag.CurrentWorkspace;
                    if (myidList != null && ConfigurationUtil.CheckTables(itablename, iworkspace, curr_table, curr_workspace))
                    {
                        tag.SelectedIDs = myidList;
                    }
                    else if(ConfigurationUtil.FindTable(m_application, curr_table, curr_workspace) != null)
                    {
                        HashSet<int> idList = ConfigurationUtil.GetTableSelectedIDs(m_application, curr_table, curr_workspace);
                        tag.SelectedIDs = idList;
                    }
                }
            }
            // The scatter chart is handled exactly like the probability and ternary charts.
            if (myForm is Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI sag = (Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI)myForm;
                if (!source.ToLower().Equals(sag.CurrentGUI.ToLower()))
                {
                    String curr_table =sag.CurrentTable;
                    IWorkspace curr_workspace = sag.CurrentWorkspace;
                    // The table and workspace are matched before the incoming selection is reused;
                    // a different table, or a null list from an "activeview" refresh, falls
                    // through to rereading the chart's own table selection.
                    if (myidList != null && ConfigurationUtil.CheckTables(itablename, iworkspace, curr_table, curr_workspace))
                    {
                        sag.SelectedIDs = myidList;
                    }
                    else if(ConfigurationUtil.FindTable(m_application, curr_table, curr_workspace) != null)
                    {
                        HashSet<int> idList = ConfigurationUtil.GetTableSelectedIDs(m_application, curr_table, curr_workspace);
                        sag.SelectedIDs = idList;
                    }
                }
            }
            // The histogram chart uses the same rule. The IDs it receives are ObjectIDs from the
            // table selection, whatever it then does with them.
            if (myForm is Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI hag = (Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI)myForm;
                if (!source.ToLower().Equals(hag.CurrentGUI.ToLower()))
                {
                    String curr_table = hag.CurrentTable;
                    IWorkspace curr_workspace = hag.CurrentWorkspace;
                    if (myidList != null && ConfigurationUtil.CheckTables(itablename, iworkspace, curr_table, curr_workspace))
                    {
                        hag.SelectedIDs = myidList;
                    }
                    else if(ConfigurationUtil.FindTable(m_application, curr_table, curr_workspace) != null)
                    {
                        HashSet<int> idList = ConfigurationUtil.GetTableSelectedIDs(m_application, curr_table, curr_workspace);
                        hag.SelectedIDs = idList;
                    }
                }
            }
        }
        //table selection or feature layer selection changed with an object
        private void StandaloneTableSelectionChanged(object myobject, string source, string itablename, IWorkspace iworkspace)
        {   
            // Builds the list once per broadcast, so every chart receives the result of a single
            // GetTableSelectedIDs call instead of one query per chart.
            HashSet<int> idList = null;
            // On "activeview" no table was named, so idList stays null and every chart rereads the
            // selection of its own table instead.
            if (!source.ToLower().Equals("activeview"))
            {
                idList = ConfigurationUtil.GetTableSelectedIDs(m_application, itablename, iworkspace);
            }
            // Every registered form is visited, including the one that raised the change; that
            // form is excluded inside the update method by the CurrentGUI comparison, not here.
            foreach (var myForm in activatedViewList)
            {
                UpdateActiveViewWithTableSelectionChanged(myForm, source, itablename, iworkspace, idList);
            }
        }

        /// <summary>
        /// Mirrors the table update, but the fallback looks up a point feature layer with
        /// FindIFeatureLayer and reads its selection with GetMapLayerSelectedIDs. A chart whose
        /// table exists only as a standalone table keeps its current IDs on this pass.
        /// </summary>
        private void UpdateActiveViewWithFeatureLayerSelectionChanged(System.Windows.Forms.Form myForm, string source, string itablename, IWorkspace iworkspace, HashSet<int> myidList)
        {
            if (myForm is Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI prg = (Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI)myForm;
                // The same comparison is made here: a chart whose CurrentGUI matches the source
                // raised this change and is left alone.
                if (!source.ToLower().Equals(prg.CurrentGUI.ToLower()))
                {
                    String curr_table = prg.CurrentTable;
                    IWorkspace curr_workspace = prg.CurrentWorkspace;
                    if (myidList != null && ConfigurationUtil.CheckTables(itablename, iworkspace, curr_table, curr_workspace))
                    {
                        prg.SelectedIDs = myidList;
                    }
                    else if(ConfigurationUtil.FindIFeatureLayer(m_application, curr_table, curr_workspace)!=null)
                    {
                        // The fallback reads the chart's layer from the map. If no layer matches,
                        // the chart's SelectedIDs stay as they were.
                        HashSet<int> idList = ConfigurationUtil.GetMapLayerSelectedIDs(m_application, curr_table, curr_workspace);
                        prg.SelectedIDs = idList;
                    }
                }
            }
            // Ternary charts use the same layer rule as the probability chart above.
            if (myForm is Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI tag = (Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI)myForm;
                if (!source.ToLower().Equals(tag.CurrentGUI.ToLower()))
                {
                    String curr_table = tag.CurrentTable;
                    IWorkspace curr_workspace = tag.CurrentWorkspace;
                    if (myidList != null && ConfigurationUtil.CheckTables(itablename, iworkspace, curr_table, curr_workspace))
                    {
                        tag.SelectedIDs = myidList;
                    }
                    else if(ConfigurationUtil.FindIFeatureLayer(m_application, curr_table, curr_workspace)!=null)
                    {
                        HashSet<int> idList = ConfigurationUtil.GetMapLayerSelectedIDs(m_application, curr_table, curr_workspace);
                        tag.SelectedIDs = idList;
                    }
                }
            }
            // Scatter charts use the same layer rule.
            if (myForm is Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI sag = (Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI)myForm;
                if (!source.ToLower().Equals(sag.CurrentGUI.ToLower()))
                {
                    String curr_table = sag.CurrentTable;
                    IWorkspace curr_workspace = sag.CurrentWorkspace;
                    if (myidList != null && ConfigurationUtil.CheckTables(itablename, iworkspace, curr_table, curr_workspace))
                    {
                        sag.SelectedIDs = myidList;
                    }
                    else if(ConfigurationUtil.FindIFeatureLayer(m_application, curr_table, curr_workspace)!=null)
                    {
                        HashSet<int> idList = ConfigurationUtil.GetMapLayerSelectedIDs(m_application, curr_table, curr_workspace);
                        sag.SelectedIDs = idList;
                    }
                }
            }
            // Histogram charts use the same layer rule.
            if (myForm is Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI hag = (Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI)myForm;
                if (!source.ToLower().Equals(hag.CurrentGUI.ToLower()))
                {
                    String curr_table = hag.CurrentTable;
                    IWorkspace curr_workspace = hag.CurrentWorkspace;
                    if (myidList != null && ConfigurationUtil.CheckTables(itablename, iworkspace, curr_table, curr_workspace))
                    {
                        hag.SelectedIDs = myidList;
                    }
                    else if(ConfigurationUtil.FindIFeatureLayer(m_application, curr_table, curr_workspace)!=null)
                    {
                        HashSet<int> idList = ConfigurationUtil.GetMapLayerSelectedIDs(m_application, curr_table, curr_workspace);
                        hag.SelectedIDs = idList;
                    }
                }
            }
        }
        //table selection or feature layer selection changed with an object
        private void PointFeatureLayerSelectionChanged(object myobject, string source, string itablename, IWorkspace iworkspace)
        {
            HashSet<int> idList = null;
            // Same rule as for tables: an "activeview" refresh leaves idList null so each chart
            // looks up its own layer's selection.
            if (!source.ToLower().Equals("activeview"))
            {
                // For a named layer, the selected IDs are read once here and offered to each chart
                // that CheckTables matches to the same layer.
                idList = ConfigurationUtil.GetMapLayerSelectedIDs(m_application, itablename, iworkspace);
            }
            // Each open chart is updated in turn; a chart showing a different table or layer picks
            // up that table's or layer's current selection instead of the incoming list.
            foreach (var myForm in activatedViewList)
            {
                // Charts are updated in list order. A chart that reads its own layer's selection
                // issues its own map query.
                UpdateActiveViewWithFeatureLayerSelectionChanged(myForm, source, itablename, iworkspace, idList);
            }
        }
        #endregion  active view database selection chanaged

        /// <summary>
        /// Receives the objects that commands and the tree control pass in. The command string
        /// picks the field to fill, and the object is cast to that field's type.
        /// </summary>
        public void SetObject(object myobject, string command)
        {
            // The key is lowercased, so "TOC" and "toc" land in the same case. A key that matches
            // no case is ignored without error, and an object of the wrong type makes its cast
            // throw InvalidCastException.
            switch (command.ToLower())
            {
                case "mergedata":
                    mergeData = (GeoGeochem.Command.MergeDataCommand)myobject;
                    break;
                case "leveldata":
                    levelData = (GeoGeochem.Command.LevelDataCommand)myobject;
                    break;
                case "newproject":
                    newProject = (GeoGeochem.Command.NewProjectCommand)myobject;
                    break;
                case "openproject":
                    openProject = (GeoGeochem.Command.OpenProjectCommand)myobject;
                    break;
                case "editproject":
                    editProject = (GeoGeochem.Command.EditProjectCommand)myobject;
                    break;
                case "saveasproject":
                    saveasProject = (GeoGeochem.Command.SaveAsProjectCommand)myobject;
                    break;
                case "closeproject":
                    closeProject = (GeoGeochem.Command.CloseProjectCommand)myobject;
                    break;
                case "newsurvey":
                    newSurvey = (GeoGeochem.Command.NewSurveyCommand)myobject;
                    break;
                case "editsurvey":
                    editsurvey = (GeoGeochem.Command.EditSurveyCommand)myobject;
                    break;
                case "editsurveycoordsys":
                    editsurveycoordsys = (GeoGeochem.Command.EditSurveyCoordinateSystemCommand)myobject;
                    break;
                case "createfeatureclass":
                    createfeatureclass = (GeoGeochem.Command.CreateFeatureClassCommand)myobject;
                    break;
                case "createmaplayer":
                    createmaplayer = (GeoGeochem.Command.CreateMapLayerCommand)myobject;
                    break;
                case "colorassay":
                    colorassay = (GeoGeochem.Command.ColorAssayCommand)myobject;
                    break;
                case "editassayattributes":
                    editassayattributes = (GeoGeochem.Command.EditAssayAttributeCommand)myobject;
                    break;
                case "viewassayattributes":
                    viewassayattributes = (GeoGeochem.Command.ViewAssayAttributeCommand)myobject;
                    break;
                case "exportassayattributes":
                    exportassayattributes = (GeoGeochem.Command.ExportAssayAttributeCommand)myobject;
                    break;
                case "editbatch":
                    editbatch = (GeoGeochem.Command.EditBatchCommand)myobject;
                    break;
                case "toc":
                    // Registering the tree control also subscribes to its state change and to its
                    // view's ShowGraph event. A second "toc" call with the same control would
                    // subscribe again, and each event would then run its handler twice.
                    dstc = (DataSourceTOCControl)myobject;
                    dstc.StateChanged += new EventHandler(dstc_StateChanged);
                    dstc.DataSourceView.ShowGraph += new EventHandler(DataSourceView_ShowGraph);
                    break;
                case "layercontext":
                    layercontext = (GeoGeochem.Command.LayerContextCommand)myobject;
                    break;
                case "histogramanalysis":
                    histogramanalysis = (GeoGeochem.Command.HistogramAnalysisCommand)myobject;
                    break;
                case "plotattributesandstatistics":
                    plotattributesandstatistics = (GeoGeochem.Command.PlotAttributesAndStatisticsCommand)myobject;
                    break;
                case "savestatistics":
                    savestatistics = (GeoGeochem.Command.SaveStatisticsCommand)myobject;
                    break;
                case "summarystatistics":
                    summarystatistics = (GeoGeochem.Command.SummaryStatisticsCommand)myobject;
                    break;
                case "scatteranalysis":
                    scatteranalysis = (GeoGeochem.Command.ScatterAnalysisCommand)myobject;
                    break;
                case "boxplotanalysis":
                    boxplotanalysis = (GeoGeochem.Command.BoxPlotAnalysisCommand)myobject;
                    break;
                case "probabilityanalysis":
                    probabilityanalysis = (GeoGeochem.Command.ProbabilityAnalysisCommand)myobject;
                    break;
                case "ternaryanalysis":
                    ternaryanalysis = (GeoGeochem.Command.TernaryAnalysisCommand)myobject;
                    break;
                case "multihistogramreport":
                    multihistogramreport = (GeoGeochem.Command.MultihistogramReportCommand)myobject;
                    break;
                case "correlationreport":
                    correlationreport = (GeoGeochem.Command.CorrelationReportCommand)myobject;
                    break;
                case "multiscatterreport":
                    multiscatterreport = (GeoGeochem.Command.MultiscatterReportCommand)myobject;
                    break;
                case "multiprobabilityreport":
                    multiprobabilityreport = (GeoGeochem.Command.MultiprobabilityReportCommand)myobject;
                    break;

                case "extractstandard":
                    extractStandard = (GeoGeochem.Command.ExtractStandardCommand)myobject;
                    break;
                case "extractduplicate":
                    extractDuplicate = (GeoGeochem.Command.ExtractDuplicateCommand)myobject;
                    break;

                case "displaystandard":
                    displayStandard = (GeoGeochem.Command.DisplayStandardCommand)myobject;
                    break;
                case "displayduplicate":
                    displayDuplicate = (GeoGeochem.Command.DisplayDuplicateCommand)myobject;
                    break;
            }
        }

        /// <summary>
        /// When the tree's state changes, the map document's contents window is redrawn. This needs
        /// m_application to be set, because the document is read through it.
        /// </summary>
        private void dstc_StateChanged(object sender, EventArgs e)
        {
            IMxDocument myMXDocument = m_application.Document as IMxDocument;
            myMXDocument.UpdateContents();
        }
        /// <summary>
        /// A graph shown from the tree view is registered as an active chart. The sender must be a
        /// Form, or the cast throws.
        /// </summary>
        private void DataSourceView_ShowGraph(object sender, EventArgs e)
        {
            SetActiveView((Form)sender);
        }
        /// <summary>
        /// Registers a newly shown chart window: it joins the list that receives selection updates
        /// and gets its range and view events hooked, then is seeded with the current map and table
        /// selection.
        /// </summary>
        public void SetActiveView(Form newform)
        {
            // The Closing handler is attached before the form joins the list, so every registered
            // form will remove itself when it closes. A form passed in twice is listed twice and
            // gets each handler twice.
            newform.Closing += new System.ComponentModel.CancelEventHandler(newform_Closing);
            activatedViewList.Add(newform);
            // The three values stay null for a form that is none of the chart types. Such a form
            // is still listed and receives broadcasts, but it is never seeded.
            Survey mysurvey = null;
            String mytable = null; 
           IWorkspace myWorkspace = null;
            // Each chart type gets two handlers: SelectDataRange pushes the chart's pick to the
            // map, and NewView reseeds the chart when its data changes.
            if (newform is Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI pagui = (Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI)newform;
                pagui.SelectDataRange += new EventHandler(pagui_SelectDataRange);
                pagui.NewView += new EventHandler(pagui_NewView);
                mytable = pagui.CurrentTable;
                mysurvey = pagui.CurrentSurvey;
                myWorkspace = pagui.CurrentWorkspace;
            }
            if (newform is Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI hagui = (Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI)newform;
                hagui.SelectDataRange += new EventHandler(hagui_SelectDataRange);
                hagui.NewView += new EventHandler(hagui_NewView);
                mytable = hagui.CurrentTable;
                mysurvey = hagui.CurrentSurvey;
                myWorkspace = hagui.CurrentWorkspace;

            }
            if (newform is Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI sagui = (Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI)newform;
                sagui.SelectDataRange += new EventHandler(sagui_SelectDataRange);
                sagui.NewView += new EventHandler(sagui_NewView);
                mytable = sagui.CurrentTable;
                mysurvey = sagui.CurrentSurvey;
                myWorkspace = sagui.CurrentWorkspace;
            }
            if (newform is Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI)
            {
                Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI tagui = (Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI)newform;
                tagui.SelectDataRange += new EventHandler(tagui_SelectDataRange);
                tagui.NewView += new EventHandler(tagui_NewView);
                mytable = tagui.CurrentTable;
                mysurvey = tagui.CurrentSurvey;
                myWorkspace = tagui.CurrentWorkspace;
            }
            // Seeding runs only when the chart has a survey. The layer pass runs first and the
            // table pass after it, so when both a table and a layer match, the table's selection
            // is the one the chart keeps.
            if (mysurvey != null)
            {
                // An empty source never equals a chart's CurrentGUI, and a null list forces a
                // fresh lookup from the map.
                UpdateActiveViewWithFeatureLayerSelectionChanged(newform, string.Empty, mytable, myWorkspace, null);
                UpdateActiveViewWithTableSelectionChanged(newform, string.Empty, mytable, myWorkspace, null);
            }
        }
        /// <summary>
        /// Raised when a chart switches its data; the chart is reseeded from the map the same way
        /// as when it first opened.
        /// </summary>
        private void tagui_NewView(object sender, EventArgs e)
        {
            Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI tag = (Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI)sender;
            Survey mysurvey = null;
            String mytable = null;
            IWorkspace myWorkspace = null;
            // Reads the chart's current table, survey and workspace after the switch, so the
            // reseed uses the new data and not the values captured when the form opened.
            mytable = tag.CurrentTable;
            mysurvey = tag.CurrentSurvey;
            myWorkspace = tag.CurrentWorkspace;
            if (mysurvey != null)
            {
                UpdateActiveViewWithFeatureLayerSelectionChanged(tag, string.Empty, mytable, myWorkspace, null);
                UpdateActiveViewWithTableSelectionChanged(tag, string.Empty, mytable, myWorkspace, null);
            }
        }
        /// <summary>
        /// Reseeds a scatter chart in the same way, with the layer pass first and the table pass
        /// second. The form is not added to activatedViewList again.
        /// </summary>
        private void sagui_NewView(object sender, EventArgs e)
        {
            Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI sag = (Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI)sender;
            Survey mysurvey = null;
            String mytable = null;
            IWorkspace myWorkspace = null;
            mytable = sag.CurrentTable;
            mysurvey = sag.CurrentSurvey;
            myWorkspace = sag.CurrentWorkspace;
            if (mysurvey != null)
            {
                UpdateActiveViewWithFeatureLayerSelectionChanged(sag, string.Empty, mytable, myWorkspace, null);
                UpdateActiveViewWithTableSelectionChanged(sag, string.Empty, mytable, myWorkspace, null);
            }
        }
        /// <summary>
        /// Reseeds a probability chart with the same two passes as the ternary and scatter
        /// handlers.
        /// </summary>
        private void pagui_NewView(object sender, EventArgs e)
        {
            Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI pag = (Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI)sender;
            Survey mysurvey = null;
            String mytable = null;
            IWorkspace myWorkspace = null;
            mytable = pag.CurrentTable;
            mysurvey = pag.CurrentSurvey;
            myWorkspace = pag.CurrentWorkspace;
            if (mysurvey != null)
            {
                UpdateActiveViewWithFeatureLayerSelectionChanged(pag, string.Empty, mytable, myWorkspace, null);
                UpdateActiveViewWithTableSelectionChanged(pag, string.Empty, mytable, myWorkspace, null);
            }
        }
        /// <summary>
        /// Reseeds a histogram chart in the same way. It has no effect when the chart reports no
        /// survey.
        /// </summary>
        private void hagui_NewView(object sender, EventArgs e)
        {
            Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI hag = (Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI)sender;
            Survey mysurvey = null;
            String mytable = null;
            IWorkspace myWorkspace = null;
            mytable = hag.CurrentTable;
            mysurvey = hag.CurrentSurvey;
            myWorkspace = hag.CurrentWorkspace;
            if (mysurvey != null)
            {
                UpdateActiveViewWithFeatureLayerSelectionChanged(hag, string.Empty, mytable, myWorkspace, null);
                UpdateActiveViewWithTableSelectionChanged(hag, string.Empty, mytable, myWorkspace, null);
            }
        }
        /// <summary>
        /// Returns features that pass the layer's definition query, so charts only match rows the
        /// layer actually shows. The cursor is recycling, so each feature read from it is only
        /// valid until the next NextFeature call.
        /// </summary>
        private IFeatureCursor GetFeatureCursor(IFeatureLayer ifeaturelayer)
        {
            // The layer's definition expression becomes the where clause, so the scan sees only
            // the features the layer is defined to show, not the whole feature class.
            IFeatureLayerDefinition2 featureLayerDefinition = ifeaturelayer as IFeatureLayerDefinition2;
            ESRI.ArcGIS.Geodatabase.IQueryFilter queryFilter = new QueryFilterClass();
            queryFilter.WhereClause = featureLayerDefinition.DefinitionExpression;
            IGeoFeatureLayer geoFeatureLayer = ifeaturelayer as IGeoFeatureLayer;
            return geoFeatureLayer.SearchDisplayFeatures(queryFilter, true);
        }
        /// <summary>
        /// Pushes the probability chart's picked values back to the map: rows whose element value
        /// is in the picked list become the selection of the matching table and of the matching
        /// point layer.
        /// </summary>
        private void pagui_SelectDataRange(object sender, EventArgs e)
        {
            // Runs two independent passes, first the standalone table and then the point layer,
            // both found by the chart's table name and workspace. Each pass clears the old
            // selection, rebuilds it from matching rows, signals the change and notifies the other
            // charts. If both a table and a layer exist, the other charts hear the layer's
            // selection last.
            Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI pagui = (Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI)sender;
            // These are the element values picked on the probability plot. Rows are matched to
            // them by value, not by id.
            List<double> selectedList = pagui.SelectedDataSet;
            String curr_element = pagui.CurrentElement;
            String curr_table = pagui.CurrentTable;
            IWorkspace curr_workspace = pagui.CurrentWorkspace;
            String curret_tableID = pagui.CurrentTableID;
            // A null result means the chart's table is not a standalone table in the current map,
            // and the table pass is skipped entirely.
            IStandaloneTable istandalonetable = ConfigurationUtil.FindTable(m_application, curr_table, curr_workspace);
            if (istandalonetable != null)
            {
                ITableSelection tableselection = istandalonetable as ITableSelection;
                // The old selection is dropped first, so an empty pick leaves nothing selected
                // instead of keeping the previous selection.
                tableselection.Clear(); //clear selected tables
                if (selectedList.Count > 0)
                {
                    //find all the selected taible
                    List<int> idlist = new List<int>();
                    // The whole table is scanned with a recycling cursor. Each row object is
                    // reused by the next NextRow call, so only its OID and value are kept.
                    ESRI.ArcGIS.Geodatabase.IQueryFilter queryFilter = new QueryFilterClass();
                    queryFilter.WhereClause = "";
                    ICursor cur = istandalonetable.Table.Search(queryFilter, true);
                    IRow row = cur.NextRow();
                    int fieldindex = 0;
                    // The field index is looked up on the table by the chart's element name. The
                    // same index is then used to read row.Value and to describe the field to
                    // GetSelectedFieldValue.
                    fieldindex = istandalonetable.Table.FindField(curr_element);
                    // -Int32.MaxValue is the "no usable value" mark returned by
                    // GetSelectedFieldValue, so such rows are never matched.
                    double fieldvalue = -Int32.MaxValue;
                    // One pass over all rows: a row's OID is collected when its converted value
                    // appears in selectedList. The test calls List.Contains, which is linear, so
                    // the cost grows with rows times picked values.
                    while (row != null)
                    {
                        fieldvalue = GetSelectedFieldValue(row.Fields, fieldindex, row.Value[fieldindex]);
                        // The match is exact, with double equality, against the chart's list, so a
                        // picked value must be the same double that the field conversion gives.
                        if (fieldvalue != -Int32.MaxValue && selectedList.Contains(fieldvalue))
                            idlist.Add(row.OID);
                        row = cur.NextRow();
                    }
                    
                    // AddList takes an int array by reference, so the collected OIDs are copied
                    // into an array first.
                    int[] idarrays = idlist.ToArray();
                    GeoDatabaseHelperClass helperClass = new GeoDatabaseHelperClass();
                    // Matched ObjectIDs are added in one batch; SelectionChanged afterwards
                    // notifies the layer or table listeners.
                    helperClass.AddList(tableselection.SelectionSet, ref idarrays);
                    // Recycling cursors are released explicitly so the geodatabase frees its lock
                    // without waiting for garbage collection.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(cur)) System.Runtime.InteropServices.Marshal.ReleaseComObject(cur);
                }
                // SelectionChanged runs even when nothing was picked, so listeners also see a
                // cleared selection.
                tableselection.SelectionChanged(); 
                // The chart's own CurrentGUI is passed as the source so it is skipped, while the
                // other charts on the same table follow along.
                StandaloneTableSelectionChanged(pagui, pagui.CurrentGUI, curr_table, curr_workspace);
            }
            // The layer lookup is independent of the table result, so a name that matches both a
            // table and a layer updates both selections.
            IFeatureLayer ipointfeaturelayer = ConfigurationUtil.FindIFeatureLayer(m_application, curr_table, curr_workspace);
            if (ipointfeaturelayer != null)
            {
                // The layer's feature selection is cleared first, so an empty pick also leaves the
                // layer with no selection.
                IFeatureSelection featureselection = ipointfeaturelayer as IFeatureSelection;
                featureselection.Clear();
                if (selectedList.Count > 0)
                {
                    List<int> idlist = new List<int>();
                    // Unlike the table scan, this cursor comes from GetFeatureCursor, so features
                    // hidden by the layer's definition query are never selected.
                    IFeatureCursor fcursor = GetFeatureCursor(ipointfeaturelayer);
                    IFeature row = fcursor.NextFeature();
                    int fieldindex = 0;
                    // The index is taken from the cursor's fields. These are the fields each
                    // returned feature carries, so row.Fields and row.Value agree with it.
                    fieldindex = fcursor.FindField(curr_element);
                    double fieldvalue = -Int32.MaxValue;
                    while (row != null)
                    {
                        fieldvalue = GetSelectedFieldValue(row.Fields, fieldindex, row.Value[fieldindex]);
                        if (fieldvalue != -Int32.MaxValue && selectedList.Contains(fieldvalue))
                            idlist.Add(row.OID);
                        row = fcursor.NextFeature();
                    }
                    int[] idarrays = idlist.ToArray();
                    GeoDatabaseHelperClass helperClass = new GeoDatabaseHelperClass();
                    helperClass.AddList(featureselection.SelectionSet, ref idarrays);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(fcursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(fcursor);
                }
                featureselection.SelectionChanged();
                // The layer broadcast follows the table broadcast, so charts matched to this layer
                // end up with its ObjectIDs.
                PointFeatureLayerSelectionChanged(pagui, pagui.CurrentGUI, curr_table, curr_workspace);
                // Only the geo-selection cache of this layer is redrawn, not the whole map.
                RefreshGeoSelection(ipointfeaturelayer);
            }
        }
        /// <summary>
        /// The ternary and scatter charts pick by record id: rows whose CurrentTableID field is in
        /// SelectedIDs are selected. A null value in that field would make the int cast throw.
        /// </summary>
        private void tagui_SelectDataRange(object sender, EventArgs e)
        {
            Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI tagui = (Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI)sender;
            // The ternary pick is a set of record ids. They are compared with the values of the
            // CurrentTableID field, not with ObjectIDs.
            HashSet<int> selectedIDs = tagui.SelectedIDs;
            String curr_table = tagui.CurrentTable;
            IWorkspace curr_workspace = tagui.CurrentWorkspace;
            // The name held in curret_tableID is the field whose integer value identifies each
            // record for the chart.
            String curret_tableID = tagui.CurrentTableID;
            IStandaloneTable istandalonetable = ConfigurationUtil.FindTable(m_application, curr_table, curr_workspace);
            if (istandalonetable != null)
            {
                ITableSelection tableselection = istandalonetable as ITableSelection;
                tableselection.Clear(); //clear selected tables
                if (selectedIDs.Count > 0)
                {
                    //find all the selected taible
                    List<int> idlist = new List<int>();
                    ESRI.ArcGIS.Geodatabase.IQueryFilter queryFilter = new QueryFilterClass();
                    queryFilter.WhereClause = "";
                    ICursor cur = istandalonetable.Table.Search(queryFilter, true);
                    IRow row = cur.NextRow();
                    int fieldindex = 0;
                    // The id field index comes from the table. For example, if SelectedIDs is {3,
                    // 7} and three rows with OIDs 101, 102 and 103 hold ids 3, 5 and 7, the
                    // selection becomes {101, 103}.
                    fieldindex = istandalonetable.Table.FindField(curret_tableID);
                    int fieldvalue;
                    while (row != null)
                    {
                        // The id field must hold a 32-bit integer; the direct cast throws on any
                        // other stored type.
                        fieldvalue = (int)row.Value[fieldindex];
                        if (selectedIDs.Contains(fieldvalue))
                            idlist.Add(row.OID);
                        row = cur.NextRow();
                    }
                    int[] idarrays = idlist.ToArray();
                    GeoDatabaseHelperClass helperClass = new GeoDatabaseHelperClass();
                    helperClass.AddList(tableselection.SelectionSet, ref idarrays);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(cur)) System.Runtime.InteropServices.Marshal.ReleaseComObject(cur);
                }
                tableselection.SelectionChanged(); 
                StandaloneTableSelectionChanged(tagui, tagui.CurrentGUI, curr_table, curr_workspace);
            }
            // The layer pass runs the same id matching on the point layer's displayed features.
            IFeatureLayer ipointfeaturelayer = ConfigurationUtil.FindIFeatureLayer(m_application, curr_table, curr_workspace);
            if (ipointfeaturelayer != null)
            {
                IFeatureSelection featureselection = ipointfeaturelayer as IFeatureSelection;
                featureselection.Clear();
                if (selectedIDs.Count > 0)
                {
                    List<int> idlist = new List<int>();
                    ESRI.ArcGIS.Geodatabase.IQueryFilter queryFilter = new QueryFilterClass();
                    queryFilter.WhereClause = "";
                    IFeatureCursor fcursor = GetFeatureCursor(ipointfeaturelayer);
                    IFeature row = fcursor.NextFeature();
                    int fieldindex = 0;
                    // The id field is found on the cursor, so the match uses the same field name
                    // as the table pass.
                    fieldindex = fcursor.FindField(curret_tableID);
                    int fieldvalue;
                    while (row != null)
                    {
                        fieldvalue = (int)row.Value[fieldindex];
                        if (selectedIDs.Contains(fieldvalue))
                            idlist.Add(row.OID); 
                        row = fcursor.NextFeature();
                    }
                    int[] idarrays = idlist.ToArray();
                    GeoDatabaseHelperClass helperClass = new GeoDatabaseHelperClass();
                    helperClass.AddList(featureselection.SelectionSet, ref idarrays);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(fcursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(fcursor);
                }
                featureselection.SelectionChanged();
                PointFeatureLayerSelectionChanged(tagui, tagui.CurrentGUI, curr_table, curr_workspace);
                RefreshGeoSelection(ipointfeaturelayer);
            }
        }

        /// <summary>
        /// Scatter picks work exactly like ternary picks: SelectedIDs hold values of the
        /// CurrentTableID field, and the matching rows' ObjectIDs become the selection of the table
        /// and of the point layer.
        /// </summary>
        private void sagui_SelectDataRange(object sender, EventArgs e)
        {
            Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI sagui = (Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI)sender;
            // An empty set clears both selections and still signals SelectionChanged and the
            // broadcasts.
            HashSet<int> selectedIDs = sagui.SelectedIDs;
            String curr_table = sagui.CurrentTable;
            String curret_tableID = sagui.CurrentTableID;
            IWorkspace curr_workspace = sagui.CurrentWorkspace;
            IStandaloneTable istandalonetable = ConfigurationUtil.FindTable(m_application, curr_table, curr_workspace);
            if (istandalonetable != null)
            {
                ITableSelection tableselection = istandalonetable as ITableSelection;
                tableselection.Clear(); //clear selected tables
                if (selectedIDs.Count > 0)
                {
                    //find all the selected taible
                    List<int> idlist = new List<int>();
                    ESRI.ArcGIS.Geodatabase.IQueryFilter queryFilter = new QueryFilterClass();
                    queryFilter.WhereClause = "";
                    ICursor cur = istandalonetable.Table.Search(queryFilter, true);
                    IRow row = cur.NextRow();
                    int fieldindex = 0;
                    // The index is looked up by the id field name on the standalone table, and
                    // rows whose id value is in selectedIDs are selected.
                    fieldindex = istandalonetable.Table.FindField(curret_tableID);
                    int fieldvalue;
                    while (row != null)
                    {
                        fieldvalue = (int)row.Value[fieldindex];
                        if (selectedIDs.Contains(fieldvalue))
                            idlist.Add(row.OID);
                        row = cur.NextRow();
                    }
                    int[] idarrays = idlist.ToArray();
                    GeoDatabaseHelperClass helperClass = new GeoDatabaseHelperClass();
                    helperClass.AddList(tableselection.SelectionSet, ref idarrays);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(cur)) System.Runtime.InteropServices.Marshal.ReleaseComObject(cur);
                }
                tableselection.SelectionChanged();
                StandaloneTableSelectionChanged(sagui, sagui.CurrentGUI, curr_table, curr_workspace);
            }
            // The layer may be found even when no standalone table is, and then only this pass
            // runs.
            IFeatureLayer ipointfeaturelayer = ConfigurationUtil.FindIFeatureLayer(m_application, curr_table, curr_workspace);
            if (ipointfeaturelayer != null)
            {
                IFeatureSelection featureselection = ipointfeaturelayer as IFeatureSelection;
                featureselection.Clear();
                if (selectedIDs.Count > 0)
                {
                    List<int> idlist = new List<int>();
                    IFeatureCursor fcursor = GetFeatureCursor(ipointfeaturelayer);
                    IFeature row = fcursor.NextFeature();
                    int fieldindex = 0;
                    fieldindex = fcursor.FindField(curret_tableID);
                    int fieldvalue;
                    while (row != null)
                    {
                        fieldvalue = (int)row.Value[fieldindex];
                        if (selectedIDs.Contains(fieldvalue))
                            idlist.Add(row.OID);
                        row = fcursor.NextFeature();
                    }
                    int[] idarrays = idlist.ToArray();
                    GeoDatabaseHelperClass helperClass = new GeoDatabaseHelperClass();
                    helperClass.AddList(featureselection.SelectionSet, ref idarrays);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(fcursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(fcursor);
                }
                featureselection.SelectionChanged();
                PointFeatureLayerSelectionChanged(sagui, sagui.CurrentGUI, curr_table, curr_workspace);
                RefreshGeoSelection(ipointfeaturelayer);
            }
        }

        /// <summary>
        /// The histogram picks value ranges. A row is selected if its element value falls in any
        /// range, with both ends inclusive; for example, ranges 0–5 and 5–10 both take a value of
        /// 5.
        /// </summary>
        private void hagui_SelectDataRange(object sender, EventArgs e)
        {
            // Histogram picks are numeric ranges over an element field. Each table row and each
            // displayed layer feature whose converted value lies in a range is selected.
            Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI hagui = (Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI)sender;
            // Despite its name, selectedIDs here holds DataRange items with min and max bounds. An
            // empty list clears both selections.
            List<Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI.DataRange> selectedIDs = hagui.SelectedDataSetRanges;
            // The element field is read from CurrentElementFieldName, not from CurrentElement as
            // in the probability chart.
            String curr_element = hagui.CurrentElementFieldName;
            String curr_table = hagui.CurrentTable;
            String curret_tableID = hagui.CurrentTableID;
            IWorkspace curr_workspace = hagui.CurrentWorkspace;
            IStandaloneTable istandalonetable = ConfigurationUtil.FindTable(m_application, curr_table, curr_workspace);
            if (istandalonetable != null)
            {
                ITableSelection tableselection = istandalonetable as ITableSelection;
                tableselection.Clear(); //clear selected tables
                if (selectedIDs.Count > 0)
                {
                    //find all the selected taible
                    List<int> idlist = new List<int>();
                    ESRI.ArcGIS.Geodatabase.IQueryFilter queryFilter = new QueryFilterClass();
                    queryFilter.WhereClause = "";
                    ICursor cur = istandalonetable.Table.Search(queryFilter, true);
                    IRow row = cur.NextRow();
                    int fieldindex = 0;
                    // The element field index is taken from the standalone table and used both to
                    // read and to type each value.
                    fieldindex = istandalonetable.Table.FindField(curr_element);
                    double fieldvalue;
                    while (row != null)
                    {
                        fieldvalue = GetSelectedFieldValue(row.Fields, fieldindex, row.Value[fieldindex]);
                        // Rows with a null or non-numeric element value return the mark and are
                        // never compared with any range.
                        if (fieldvalue != -Int32.MaxValue)
                        {
                            // Every range is tested without an early exit. For example, with
                            // ranges 0–5 and 10–20, a value of 7 is skipped and a value of 10 is
                            // selected.
                            foreach (var myrange in selectedIDs)
                            {
                                // A value inside two overlapping ranges adds its OID twice; the
                                // duplicate goes into the same selection set.
                                if (fieldvalue >= myrange.min && fieldvalue <= myrange.max)
                                {
                                    idlist.Add(row.OID);
                                }
                            }
                        }
                        row = cur.NextRow();
                    }
                    // The OIDs, duplicates included, are added to the table's selection set in one
                    // batch.
                    int[] idarrays = idlist.ToArray();
                    GeoDatabaseHelperClass helperClass = new GeoDatabaseHelperClass();
                    helperClass.AddList(tableselection.SelectionSet, ref idarrays);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(cur)) System.Runtime.InteropServices.Marshal.ReleaseComObject(cur);
                }
                tableselection.SelectionChanged();
                StandaloneTableSelectionChanged(hagui, hagui.CurrentGUI, curr_table, curr_workspace);
            }
            // The layer pass repeats the range test on features that pass the definition query.
            IFeatureLayer ifeaturelayer = ConfigurationUtil.FindIFeatureLayer(m_application, curr_table, curr_workspace);
            if (ifeaturelayer != null)
            {
                IFeatureSelection featureselection = ifeaturelayer as IFeatureSelection;
                featureselection.Clear();
                if (selectedIDs.Count > 0)
                {
                    List<int> idlist = new List<int>();
                    IFeatureCursor fcursor = GetFeatureCursor(ifeaturelayer);
                    IFeature fc = fcursor.NextFeature();
                    int fieldindex = 0;
                    // The element field index is found on the cursor, matching the fields of the
                    // returned features.
                    fieldindex = fcursor.FindField(curr_element);
                    double fieldvalue = -Int32.MaxValue;
                    while (fc != null)
                    {
                        fieldvalue = GetSelectedFieldValue(fc.Fields, fieldindex, fc.Value[fieldindex]);
                        if (fieldvalue != -Int32.MaxValue)
                        {
                            foreach (var myrange in selectedIDs)
                            {
                                if (fieldvalue >= myrange.min && fieldvalue <= myrange.max)
                                {
                                    idlist.Add(fc.OID);
                                }
                            }
                        }
                        fc = fcursor.NextFeature();
                    }
                    int[] idarrays = idlist.ToArray();
                    GeoDatabaseHelperClass helperClass = new GeoDatabaseHelperClass();
                    helperClass.AddList(featureselection.SelectionSet, ref idarrays);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(fcursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(fcursor);
                }
                featureselection.SelectionChanged();
                PointFeatureLayerSelectionChanged(hagui, hagui.CurrentGUI, curr_table, curr_workspace);
                RefreshGeoSelection(ifeaturelayer);
            }
        }

        /// <summary>
        /// Redraws only the layer's selection highlighting after a chart changes the layer
        /// selection.
        /// </summary>
        private void RefreshGeoSelection(IFeatureLayer featureLayer)
        {
            IActiveView pActiveView;
            // The document is read through m_application each time, so the current view is used
            // even if it has changed since Startup.
            IMxDocument myMxDocument = m_application.Document as IMxDocument;
            // In layout view, ActiveView is the page, whose cache does not hold the map's
            // selection, so the focus map's view is invalidated instead.
            if (myMxDocument.ActiveView is IPageLayout)
            {
                pActiveView = (IActiveView)myMxDocument.FocusMap;
            }
            else
            {
                pActiveView = myMxDocument.ActiveView;
            }
            // If no view can be obtained, nothing is redrawn and the selection stays drawn as
            // before.
            if (pActiveView != null)
            {
                // The cache id is the one that holds this layer's geo-selection drawing phase.
                short pScreenCacheID = pActiveView.get_ScreenCacheID(esriViewDrawPhase.esriViewGeoSelection, featureLayer);
                // A null rectangle invalidates that cache over the whole display, and true asks
                // for the background to be erased before the redraw.
                pActiveView.ScreenDisplay.Invalidate(null, true, pScreenCacheID);
            }
        }

        /// <summary>
        /// Converts a numeric field value to a double. A null value, or a field that is not small
        /// integer, integer, single or double, yields -Int32.MaxValue, which callers treat as no
        /// value.
        /// </summary>
        private double GetSelectedFieldValue(IFields fields, int fieldindex, object valueObject)
        {
            // A DBNull value skips the type switch and returns the mark at once.
            if (valueObject != System.DBNull.Value)
            {
                // The field description at fieldindex decides how the boxed value is unboxed.
                IField field = fields.get_Field(fieldindex);
                switch (field.Type)
                {
                    case esriFieldType.esriFieldTypeSmallInteger:
                        // Convert.ToInt32 widens the boxed short. For example, a stored 42 returns
                        // 42.0.
                        int tempshort = Convert.ToInt32(valueObject);
                        return tempshort;
                    case esriFieldType.esriFieldTypeInteger:
                        // The unboxing casts need the exact stored type; a small integer goes
                        // through Convert because it is boxed as a short.
                        int tempint = (int)valueObject;
                        return tempint;
                    case esriFieldType.esriFieldTypeSingle:
                        // A single widens exactly to double, so a stored 0.1f becomes about
                        // 0.100000001490116, not 0.1. A picked value must be that widened number
                        // to match.
                        float tempfloat = (float)valueObject;
                        return tempfloat;
                    case esriFieldType.esriFieldTypeDouble:
                        // Double values are returned unchanged, so they compare exactly with
                        // doubles picked from the same field.
                        double tempdouble = (double)valueObject;
                            return tempdouble;
                        default:
                            break;
                    }
                }
                // -Int32.MaxValue is -2147483647. A stored value equal to it cannot be told apart
                // from a missing one and is skipped by every caller.
                return -Int32.MaxValue;
            }
            
        /// <summary>
        /// The list is walked backwards so removing an entry does not skip the next one, and every
        /// entry for this form goes even if it was added twice.
        /// </summary>
        private void newform_Closing(object sender, System.ComponentModel.CancelEventArgs e) //define the behavior when the chart wnidow closed
        {
            // The sender is the form that raised Closing, and it is compared with the listed
            // forms.
            Form myform = (Form)sender;
            for (int i = activatedViewList.Count - 1; i >= 0; i--)
            {
                Form mychild = activatedViewList[i];
                // Form does not override Equals, so this is a reference comparison, and only that
                // exact form object is removed.
                if (myform.Equals(mychild))
                {
                    activatedViewList.Remove(mychild);
                }
            }
        }

        #region license check

        /// <summary>
        /// Licensed only when the global handle exists and the named intrinsic is present.
        /// </summary>
        public static bool Licensed()
        {
            // The handle comes from a global call, and && skips the intrinsic check when the
            // handle is zero. The string and number arguments are passed through unchanged.
            IntPtr handle = Ixritra.ArcGISTarget.pGetGlobalAP();
            return ((handle != System.IntPtr.Zero) && Ixritra.Engine.Core.SWIG.ILM.bHaveIntrinsic(handle, "GfA", 104));
        }

        /// <summary>
        /// Returns true once a licence is present. With no handle it fails at once. If licences
        /// exist but not this one it also fails, without opening the manager. Otherwise it opens
        /// the licence manager and checks again afterwards.
        /// </summary>
        public static bool MakeLicensed(IApplication application)
        {
            if (!Licensed())
            {
                // The handle is fetched again here, because Licensed() does not return it.
                IntPtr handle = Ixritra.ArcGISTarget.pGetGlobalAP();
                if (handle != System.IntPtr.Zero)
                {
                    // If any licences exist but not the one Licensed() needs, a message is shown
                    // and false is returned without opening the manager.
                    if (Ixritra.Engine.Core.SWIG.ILM.bHaveLicenses(handle))
                    {
                        System.Windows.Forms.MessageBox.Show("You are not licensed to use Ixritra Geochemistry for ArcGIS. Please contact Ixritra Support for more information.", "Geochemistry for ArcGIS");
                        return false;
                    }
                }
                else
                {
                    //no AP, something is wrong.
                    System.Windows.Forms.MessageBox.Show("The Ixritra Geochemistry extension failed to initialize. Please contact Ixritra Support for more assistance.", "Geochemistry for ArcGIS");
                    return false;
                }
                //if no license, launch license manager
                Ixritra.ArcGISTarget.RunLicenseManager();
            }
            // The result always comes from a fresh Licensed() check, whether or not the manager
            // ran.
            return Licensed();
        } 
        #endregion

        #region update data source  event handler
        /// <summary>
        /// Opening or creating a project rehooks the data-change event. The tree is reloaded; when
        /// a survey is given, its node is selected and the map contents window is refreshed.
        /// </summary>
        public void UpdateDataSourceTOCControl(String command, Ixritra.Geochemistry.Objects.Survey survey)
        {
            // The comparison is case-sensitive, unlike SetObject, so "OpenProject" would not
            // rehook the event.
            if (command.Equals("openproject") || command.Equals("newproject"))
            {
                AddDataSourceEvent();
            }
            // Without a registered tree control, nothing is reloaded and any survey argument is
            // ignored.
            if (dstc != null)
            {
                // The tree is rebuilt before the survey is located, so the search runs against
                // nodes that include the current data.
                dstc.LoadData();
                if (survey != null)
                {
                    // The survey's node is selected in the new tree, and then the map document's
                    // contents window is redrawn.
                    dstc.DataSourceView.FindSurveyNode(survey);
                    IMxDocument myMXDocument = m_application.Document as IMxDocument;
                    myMXDocument.UpdateContents();
                }
            }

        }
        /// <summary>
        /// Each call adds one more handler to the workspace event, so repeated calls on the same
        /// workspace make each change arrive more than once.
        /// </summary>
        public void AddDataSourceEvent()
        {
            // Nothing is subscribed when no workspace is open yet. The factory is queried twice,
            // once for the test and once to attach the handler.
            if (DataSourceFactory.GetDataSourceWorkspace() != null)
                DataSourceFactory.GetDataSourceWorkspace().OnModifyDataSourceEventHandler += new ModifyDataSourceEventHandler(Extension_OnModifyDataSourceEventHandler);
        }
        private void Extension_OnModifyDataSourceEventHandler(object source, DataChangeEventArgs dcea)
        {
            // The event carries a command, a table name and the changed object. Only "project" and
            // "systemobj" table names lead to any tree change.
            String CMD = dcea.CMD;
            String tablename = dcea.TableName;
            Object obj = dcea.Obj;
            // A project update reselects the project node by searching down from the tree's root
            // node.
            if (tablename.ToLower().Equals("project") && CMD.ToLower().Equals("update"))
            {
                // The changed project object is wrapped in a new node and used as the target for
                // FindCurrentTreeNode, which searches from the root node.
                DataSourceTreeNode dsnode = new DataSourceTreeNode(obj, DataSourceTreeNodeType.Project);
                dstc.DataSourceView.CurrentTreeNode = dsnode;
                // Nodes[0] is taken as the tree's root, so at least one node must exist when a
                // project update arrives.
                dstc.DataSourceView.FindCurrentTreeNode((DataSourceTreeNode)dstc.DataSourceView.Nodes[0]);
            }
            if (tablename.ToLower().Equals("systemobj"))
            {
                // Batch changes that come as a list are ignored here; only a single SystemObj is
                // handled.
                if (obj is List<SystemObj>)
                    return;
                // Any other object arriving under "systemobj" makes this cast throw.
                SystemObj sysobj = (SystemObj)obj;
                // Creating or deleting an item changes the tree's shape, so the tree is reloaded
                // and then the first related metadata node whose name or value matches is
                // selected.
                if (CMD.ToLower().Equals("create") || CMD.ToLower().Equals("delete"))
                {
                    // Only these RefTypes trigger a reload. A create or delete of any other
                    // RefType leaves the tree unchanged.
                    if (sysobj.RefType.Equals(SystemInfoType.Element.ToString()) || sysobj.RefType.Equals(SystemInfoType.Ratio.ToString())
                        || sysobj.RefType.Equals(SystemInfoType.Sample_Attribute.ToString()) || sysobj.RefType.Equals(SystemInfoType.Oxide.ToString()) || sysobj.RefType.Equals(SystemInfoType.SampleMediaType.ToString())
                         || sysobj.RefType.Equals(SystemInfoType.Batch.ToString()) || sysobj.RefType.Equals(SystemInfoType.Batch_Metadata.ToString()) || sysobj.RefType.Equals(SystemInfoType.Standard.ToString())
                          || sysobj.RefType.Equals(SystemInfoType.Standard_Metadata.ToString()) || sysobj.RefType.Equals(SystemInfoType.Survey.ToString()) || sysobj.RefType.Equals(SystemInfoType.Project.ToString()))
                    {
                        string value = sysobj.Value;
                        // Objects that share the changed item's RefID are searched for a metadata,
                        // list or value entry that names it. For example, creating an element with
                        // value A selects the Element_Metadata entry named A.
                        List<SystemObj> list = ((ISystem)DataSourceFactory.GetDataSourceWorkspace()).GetSystemObjByRefID(sysobj.RefID);
                        foreach (var relatedObj in list)
                        {
                            // The five checks are separate ifs, so when more than one matches the
                            // same object, the last one sets the node type.
                            DataSourceTreeNode dataSourceTreeNode = null;
                            if (relatedObj.RefType.Equals(SystemInfoType.Sample_Attribute_Metadata.ToString()) && relatedObj.Name.Equals(value))
                            {
                                dataSourceTreeNode = new DataSourceTreeNode(relatedObj, DataSourceTreeNodeType.SampleAttribute);
                            }
                            if (relatedObj.RefType.Equals(SystemInfoType.Ratio_Metadata.ToString()) && relatedObj.Name.Equals(value))
                            {
                                dataSourceTreeNode = new DataSourceTreeNode(relatedObj, DataSourceTreeNodeType.Ratio);
                            }
                            if (relatedObj.RefType.Equals(SystemInfoType.Element_Metadata.ToString()) && relatedObj.Name.Equals(value))
                            {
                                dataSourceTreeNode = new DataSourceTreeNode(relatedObj, DataSourceTreeNodeType.Element);
                            }
                            if (relatedObj.RefType.Equals(SystemInfoType.Sample_Attribute_List.ToString()) && relatedObj.Value.Equals(value))
                            {
                                dataSourceTreeNode = new DataSourceTreeNode(relatedObj, DataSourceTreeNodeType.SampleAttributeValue);
                            }
                            if (relatedObj.RefType.Equals(SystemInfoType.SampleMediaType_Metadata.ToString()) && relatedObj.Value.Equals(value))
                            {
                                dataSourceTreeNode = new DataSourceTreeNode(relatedObj, DataSourceTreeNodeType.SampleMediaTypeValue);
                            }
                            if (dataSourceTreeNode != null)
                            {
                                // The tree is reloaded only when a related entry matches. The
                                // break means only the first match is selected.
                                dstc.LoadData();
                                dstc.DataSourceView.CurrentTreeNode = dataSourceTreeNode;
                                dstc.DataSourceView.FindCurrentTreeNode((DataSourceTreeNode)dstc.DataSourceView.Nodes[0]);
                                break;
                            }
                        }
                    }
                }
                else if (CMD.ToLower().Equals("update"))//update, only update node
                {
                    // An update keeps the tree's shape, so no reload happens. The changed object
                    // is wrapped in a node of the type that matches its RefType and then selected.
                    DataSourceTreeNode dataSourceTreeNode = null;
                    if (sysobj.RefType.Equals(SystemInfoType.Element.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.ElementValue);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.Ratio.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.RatioValue);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.Sample_Attribute.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.SampleAttributeMetadataValue);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.Oxide.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.OxideValue);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.SampleMediaType.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.SampleMediaTypeMetadataValue);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.Survey.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.SurveyValue);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.Project.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.ProjectValue);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.Batch.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.BatchValue);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.Standard.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.StandardValue);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.Batch_Metadata.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.BatchAttribute);
                    }
                    if (sysobj.RefType.Equals(SystemInfoType.Standard_Metadata.ToString()))
                    {
                        dataSourceTreeNode = new DataSourceTreeNode(sysobj, DataSourceTreeNodeType.StandardAttribute);
                    }
                    // A RefType with no mapping above leaves the selection unchanged.
                    if (dataSourceTreeNode != null)
                    {
                        dstc.DataSourceView.CurrentTreeNode = dataSourceTreeNode;
                        dstc.DataSourceView.FindCurrentTreeNode((DataSourceTreeNode)dstc.DataSourceView.Nodes[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the analysis submenu to the feature layer context menu once; the Find check stops a
        /// second copy when another document opens.
        /// </summary>
        private void AddAnalysisContextMenu()
        {
            // Works on the document's command bars, so it depends on m_application and runs each
            // time a document is created or opened.
            IDocument mydocument = m_application.Document;
            ICommandBars mycommandBars = mydocument.CommandBars;
            UID mycommandBarUID = new UIDClass();
            mycommandBarUID.Value = "GeoGeochem.Menu.AnalysisContextMenu";
            object item = Type.Missing;
            UID commandBarno = new UIDClass();
            commandBarno.Value = "esriArcMapUI.FeatureLayerContextMenu";
            // The stock feature layer context menu is found by its UID. The false flags limit the
            // search, so the menu must be directly in the document's command bars.
            ICommandBar commandBar = mycommandBars.Find(commandBarno, false, false) as ICommandBar;
            // The analysis submenu is looked up by its own UID on that menu. A found item means it
            // was already added.
            ICommandItem commandBarItem = commandBar.Find(mycommandBarUID, false);
            if (commandBarItem == null)
            {
                // Type.Missing passes no position for the new item.
                commandBar.Add(mycommandBarUID, ref item);
            }
        }
        #endregion update data source event handler

        #region ICommand Members
        /// <summary>
        /// Import is enabled only while a data-source workspace is open.
        /// </summary>
        public bool ImportEnable
        {
            get
            {
                if (DataSourceFactory.GetDataSourceWorkspace() != null)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Write-only. The property set is forwarded to the static PropertiesUtil.Properties, which
        /// Shutdown clears.
        /// </summary>
        public IPropertySet Properties
        {
            set { PropertiesUtil.Properties = value; }
        }

        /// <summary>
        /// Open charts are closed from the end backwards because each close removes the chart from
        /// the list through newform_Closing.
        /// </summary>
        public void Shutdown()
        {
            // Each Close raises Closing, which removes the form from the list, so by the end of
            // the loop the list is empty.
            for (int i = activatedViewList.Count - 1; i >= 0; i--)
            {
                activatedViewList[i].Close();
            }
            // The stored properties are dropped before the workspace is disconnected.
            PropertiesUtil.Properties = null;

            // A file geodatabase connection is released before the application reference goes.
            if ((DataSourceFactory.GetDataSourceWorkspace() != null) && (DataSourceFactory.dp == DataProvider.FGDB))
            {
                // Only a file geodatabase workspace is disconnected here. Other providers are left
                // open.
                FileGDBDataSourceWorkspace.DisconnectFileGeodatabase();
            }
            // The application's COM reference is released only when it really is a COM object, and
            // both references are cleared afterwards.
            if (m_application != null)
                if (Marshal.IsComObject(m_application)) Marshal.ReleaseComObject(m_application);
            Instance = null;
            m_application = null;
        }

        public void Startup(ref object initializationData)
        {
            // Stores the host application. Every later map, document and command-bar call uses it.
            m_application = initializationData as IApplication;
        }
        public void SignalCloseDocument()
        {
            // The project is closed only when a workspace is open, so closing a document with no
            // project does nothing here.
            IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
            if (workspace != null)
            {
                GeochemistryArcMapUtil.CloseProject(m_application);
            }
        }
        public void SignalNewDocument()
        {
            // The context menu is added for each new document, and its Find check stops
            // duplicates.
            AddAnalysisContextMenu();//for a new document
        }

        public void SignalOpenDocument()
        {
            AddAnalysisContextMenu();
        }
        /// <summary>
        /// At load, the last saved workspace is reopened only when it is a file geodatabase whose
        /// folder still exists. The data source view is added to the contents window if it is not
        /// already there.
        /// </summary>
        public void SignalLoaded()
        {
            // Loads the saved settings. A null result, a NONE provider or a null location leaves
            // the extension with no project.
            GeochemSettings mygeochem = PropertiesUtil.LoadSettings();
            if (mygeochem != null && mygeochem.CurrentDataProvider != DataProvider.NONE && mygeochem.CurrentWorkspaceLocation != null)
            {
                // An empty saved location means no project, so nothing is opened.
                if (mygeochem.CurrentWorkspaceLocation.Length < 1)
                    return;
                // Only a file geodatabase whose directory still exists is reopened. Any other
                // provider is skipped at load.
                if ((mygeochem.CurrentDataProvider == DataProvider.FGDB) && System.IO.Directory.Exists(mygeochem.CurrentWorkspaceLocation))
                {
                    // The workspace is opened from the saved provider and location. The saved
                    // settings are then attached to the workspace the factory returns.
                    DataSourceFactory.GetDataSourceWorkspace(mygeochem.CurrentDataProvider, mygeochem.CurrentWorkspaceLocation);
                    DataSourceFactory.GetDataSourceWorkspace().GeochemSystemSettings = mygeochem;
                    AddDataSourceEvent();
                    UpdateDataSourceTOCControl("openproject", null);
                    // A new tree control is created and added as a contents view only when the
                    // document does not already have one.
                    if (!ConfigurationUtil.GetDataSourceView(m_application))
                    {
                        DataSourceTOCControl dataSourceTOCControl = new DataSourceTOCControl();
                        IContentsView mycontentsview = dataSourceTOCControl;
                        ConfigurationUtil.AddDataSourceView(m_application, mycontentsview, false);
                    }
                }
            }
        }


        //refresh all the active view 
        public void SignalTableOrFeatureSelectionChanged()
        {
            // Both passes run with "activeview" and no table, so each chart rereads its own table
            // and then its own layer. When both exist, the layer's selection is the one the chart
            // keeps.
            StandaloneTableSelectionChanged(null, "activeview", null,null);
            PointFeatureLayerSelectionChanged(null, "activeview", null, null);
        }
        #endregion ICommand
    }
}
