/*
 * Static entry points that run ArcMap dialogs for the geochemistry data-source tree: colouring
 * assay values, creating a point feature class, and creating one map layer per assay. Each reads
 * the selected tree node to preselect a survey and table, where the node's parent holds the Survey
 * and a SystemObj supplies the table name. The two creation commands create a CGX_NET object
 * disposed in an outer finally and switch workspace events off with ChangeEventState(false),
 * restoring them in an inner finally. Exceptions are shown in a message box rather than rethrown.
 */
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.GUI;
using Ixritra.Geochemistry.GUI.Control;
using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.Utilities
{
    public static class Visualization
    {
        #region create layout
        /// <summary>
        /// A two-page wizard: the choice dialog picks survey, table, assays and IsIndividually,
        /// which selects the single-field or batch dialog for page two. Back on page two reopens
        /// the choice dialog; any non-OK result on either page returns.
        /// </summary>
        public static void SetColorAssayValues(IApplication app, DataSourceTreeNode dstn)
        {
            try
            {
                Survey survey = null;
                string sometable = string.Empty;
                // Only Assay, MergeData and Feature nodes preselect; otherwise survey stays null
                // and sometable empty.
                if (dstn != null)
                {
                    if (dstn.NodeType == DataSourceTreeNodeType.Assay ||
                        dstn.NodeType == DataSourceTreeNodeType.MergeData ||
                        dstn.NodeType == DataSourceTreeNodeType.Feature)
                    {
                        DataSourceTreeNode parentnode = (DataSourceTreeNode)dstn.Parent;
                        survey = (Survey)parentnode.NodeObject;

                        // The node object must be a SystemObj; anything else throws and lands in
                        // the catch below.
                        SystemObj sysobj = (SystemObj)dstn.NodeObject;
                        sometable = sysobj.Name;
                    }
                }

                var loop = true;
                ColorAssayChoiceGUI gui = new ColorAssayChoiceGUI(survey, sometable);
                // No datasets: return before any dialog is shown.
                if (gui.NumberOfDatasets() == 0)
                    return;

                // Both page-two dialogs are built once and reused on every pass through the loop.
                ColorAssayFieldGUI gui2 = new ColorAssayFieldGUI((IMxDocument)app.Document, survey, sometable);
                ColorAssayFieldBatchGUI gui3 = new ColorAssayFieldBatchGUI((IMxDocument)app.Document, survey, sometable);
                while (loop)
                {
                    if (System.Windows.Forms.DialogResult.OK == gui.ShowDialog())
                    {
                        if (gui.IsIndividually)
                        {
                            // Survey and table are copied again on each pass because the user may
                            // have changed them after going Back.
                            gui2.CurrentSurvey = gui.CurrentSurvey;
                            gui2.CurrentTable = gui.CurrentTable;
                            gui2.LoadData();

                            gui2.AssaySet = gui.AssaySet;

                            gui2.ChangedField();
                            if (System.Windows.Forms.DialogResult.OK == gui2.ShowDialog())
                            {
                                // OK with IsBack restarts the loop; OK without it clears loop and
                                // ends the wizard.
                                if (gui2.IsBack)
                                    continue;
                                
                                loop = false;
                            }
                            else
                                return;
                        }
                        else
                        {
                            gui3.CurrentSurvey = gui.CurrentSurvey;
                            gui3.CurrentTable = gui.CurrentTable;
                            gui3.LoadData();

                            gui3.AssaySet = gui.AssaySet;
                            gui3.UpdateView();

                            if (System.Windows.Forms.DialogResult.OK == gui3.ShowDialog())
                            {
                                if (gui3.IsBack)
                                    continue;

                                loop = false;
                            }
                            else
                                return;
                        }
                    }
                    else
                        return;
                }
            }
            catch (Exception e)
            {
                // Errors from the casts or any dialog end here as one error box.
                MessageBoxGUI.Show((string)null, "Failed to set assay colours", null, null, MessageBoxGUI.MakeErrorMessage(e), MessageType.Error);
            }
        }
        #endregion

        #region gfa_Point Feature Class


        /// <summary>
        /// Preselects from a MergeData or LevelAssay node, runs the point feature dialog, adds a
        /// layer if the map lacks one for the new class, then reloads the tree and the table of
        /// contents.
        /// </summary>
        public static void CreateFeatureClass(IApplication app, DataSourceView dataSourceView)
        {
            DataSourceTreeNode currentNode = null;
            if (dataSourceView != null)
                currentNode = dataSourceView.CurrentTreeNode;

            Ixritra.Desktop.GXNet.CGX_NET cgxnet = null;
            try
            {
                //license usage tracking
                cgxnet = new Ixritra.Desktop.GXNet.CGX_NET("CreateFeatureClassGUI", "V1", 2047, 0, 0);
                Survey survey = null;
                string sometable = string.Empty;
                if (currentNode != null)
                {
                    if (currentNode.NodeType == DataSourceTreeNodeType.MergeData
                        || currentNode.NodeType == DataSourceTreeNodeType.LevelAssay)
                    {
                        DataSourceTreeNode parentnode = (DataSourceTreeNode)currentNode.Parent;
                        survey = (Survey)parentnode.NodeObject;

                        // The node type chooses which system objects of the parent survey are
                        // searched.
                        string strsysinfotype;
                        if (currentNode.NodeType == DataSourceTreeNodeType.MergeData)
                            strsysinfotype = SystemInfoType.MergeData.ToString();
                        else
                            strsysinfotype = SystemInfoType.AssayResultLeveling.ToString();

                        //get the name...
                        System.Collections.Generic.List<SystemObj> pSO = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(strsysinfotype, survey.ID);
                        // With no match, sometable stays empty while survey is already set, and
                        // the dialog still opens.
                        foreach (SystemObj sobj in pSO)
                        {
                            // The node text is matched against Description; the first match gives
                            // the table name.
                            if (sobj.Description.Equals(currentNode.Text))
                            {
                                sometable = sobj.Name;
                                // A missing table ends the command with no dialog and no message.
                                if (!DataSourceFactory.GetDataSourceWorkspace().HasTable(sometable))
                                    return;

                                //try to find the table to set the name and join...
                                ConfigurationUtil.LoadTable(app, sometable);
                                break;
                            }
                        }


                    }
                }

                IMxDocument pMxDocument = (IMxDocument)app.Document;
                try
                {
                    // The inner finally turns events back on even on early return or exception.
                    DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);

                    PointFeatureGUI pf = new PointFeatureGUI(pMxDocument, survey, sometable);
                    if (pf.NumberOfDatasets() == 0)
                        return;

                    if (pf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string strFeatureclass = pf.FeatureClass;
                        string strlayer = pf.LayerName;
                        // The survey picked in the dialog replaces the preselected one for
                        // refocusing the tree.
                        survey = pf.CurrentSurvey;

                        // A layer is added only when FindIFeatureLayer finds none for this class
                        // in the data-source workspace.
                        IFeatureLayer pFt = ConfigurationUtil.FindIFeatureLayer(app, strFeatureclass, (IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
                        if (pFt == null)
                            ConfigurationUtil.CreateFeatureLayer(app, strFeatureclass, strlayer);

                        //attach the node to the tree
                        dataSourceView.LoadData();
                        dataSourceView.FindSurveyNode(survey);

                        ((IMxDocument)app.Document).UpdateContents();
                    }
                }
                finally
                {
                    DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
                }
            }
            catch (Exception err)
            {
                // An exception with an empty message is dropped silently; CreateMapLayers does the
                // same.
                if (string.IsNullOrEmpty(err.Message))
                    return;

                MessageBoxGUI.Show((string)null, "Operation to create a point feature class failed.", "", "", err.Message + "\r\n" + err.StackTrace, MessageType.Error);
            }
            finally
            {
                if (cgxnet != null)
                    cgxnet.Dispose();
            }
        }
        #endregion

        #region gfa_Map Layer

        /// <summary>
        /// False for a null view, no current node, or any node other than Feature; CreateMapLayers
        /// applies the same test and does nothing otherwise.
        /// </summary>
        public static bool CanCreateMapLayer(DataSourceView dataSourceView)
        {
            DataSourceTreeNode currentnode = null;
            if (dataSourceView != null)
                currentnode = dataSourceView.CurrentTreeNode;

            return currentnode != null && currentnode.NodeType == DataSourceTreeNodeType.Feature;
        }

        public static void CreateMapLayers(IApplication app, DataSourceView dataSourceView)
        {
            DataSourceTreeNode currentnode = null;
            if (dataSourceView != null)
                currentnode = dataSourceView.CurrentTreeNode;

            if (currentnode != null && currentnode.NodeType == DataSourceTreeNodeType.Feature)
            {
                // The SystemObj's Name is the feature class table, and its Description prefixes
                // every layer name.
                SystemObj sobj = (SystemObj)currentnode.NodeObject;
                string sometable = sobj.Name;
                DataSourceTreeNode parentnode = (DataSourceTreeNode)currentnode.Parent;
                Survey survey = (Survey)parentnode.NodeObject;

                Ixritra.Desktop.GXNet.CGX_NET cgxnet = null;
                try
                {
                    //license usage tracking
                    cgxnet = new Ixritra.Desktop.GXNet.CGX_NET("CreateMapLayerGUI", "V1", 2047, 0, 0);
                    try
                    {
                        DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);

                        CreateMapLayersGUI gui = new CreateMapLayersGUI(survey, sometable);
                        if (gui.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // One layer per chosen assay, passing its FieldName as the field; e.g.
                            // node description Soil points and assay Cu give the layer name "Soil
                            // points - Cu".
                            foreach (Assay assay in gui.AssaySet.Values)
                            {
                                string layername = sobj.Description + " - " + assay.Name;
                                ConfigurationUtil.CreateAssayColorFeatureLayer(app, survey, sometable, layername, assay.FieldName);
                            }
                        }
                    }
                    finally
                    {
                        DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
                    }
                }
                catch (Exception e)
                {
                    if (string.IsNullOrEmpty(e.Message))
                        return;

                    MessageBoxGUI.Show((string)null, "Operation to create new map layer failed.", "", "", e.Message + "\r\n" + e.StackTrace, MessageType.Error);
                }
                finally
                {
                    if (cgxnet != null)
                        cgxnet.Dispose();
                }
            }
        }


        #endregion
    }
}
