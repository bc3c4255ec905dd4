/*
 * Shows a geochemistry workspace as a tree, with one project root, its surveys, each survey's data
 * tables and feature classes, the saved charts tied to each table, and the drill holes listed by
 * type. LoadData builds the typed nodes from workspace queries. User input arrives through
 * double-click, right-click menus, F2 label edits and the menu click handler. Most actions read
 * the selected node together with the contextmenuowner string set by the last menu build or
 * double-click. They then open tables, layers or dialogs in the map document, rename or delete
 * stored objects, and rebuild the tree, reselecting through FindSurveyNode or FindCurrentTreeNode.
 * CurrentIApplication must be set before any action that touches the map or shows a dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.Geochemistry.Utilities;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.GX.Controls;
using ESRI.ArcGIS.Framework;
using Ixritra.Geochemistry.GUI.Analysis;
using Ixritra.Geochemistry.GUI.Multiplot;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.GeoDatabaseUI;
using Workspace = Ixritra.Geochemistry.Dao.Workspace;

namespace Ixritra.Geochemistry.GUI.Control
{
    /// <summary>
    /// A tree control whose nodes are expected to be DataSourceTreeNode objects. Each node carries
    /// a NodeType and a NodeObject, which is a Project, a Survey or a SystemObj. Handlers cast
    /// SelectedNode, its Parent and its NodeObject straight to the type they expect, so a node of
    /// another kind in the wrong place throws InvalidCastException instead of being skipped.
    /// </summary>
    public class DataSourceView : TreeView
    {
        /// <summary>
        /// Host application object, written only through the CurrentIApplication setter. Every
        /// handler that opens a table, creates a layer, or shows a dialog owned by the host window
        /// reads its Document or hWnd. A handler that runs before it is set fails with
        /// NullReferenceException.
        /// </summary>
        private IApplication m_application;

        /// <summary>
        /// The node the last action concerned. Any mouse press on a node sets it, as do
        /// FindSurveyNode, FindCurrentTreeNode and the CurrentTreeNode setter. RunRemove sets it to
        /// null when no survey is reselected. FindCurrentTreeNode compares against it by type and
        /// ID, so after a rebuild it can still point at a detached node from the old tree.
        /// </summary>
        private DataSourceTreeNode currenttreenode;

        /// <summary>
        /// Designer container. InitializeComponent never creates it, so it stays null and the guard
        /// in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Names the kind of node the current command is for: project, survey, surveydetail, assay,
        /// merge, level, standard, duplicate, featureclass, drillhole or graph. The value stays
        /// until the next menu build or double-click replaces it. So RunOpen, RunRemove and the
        /// others act on whatever was set last. The initial empty value matches none of their
        /// checks.
        /// </summary>
        private string contextmenuowner = String.Empty;

        /// <summary>
        /// Raised after a histogram, probability, scatter or ternary chart form has been shown
        /// modelessly. The form is the sender and the arguments are empty.
        /// </summary>
        public event EventHandler ShowGraph;

        /// <summary>
        /// Maps the owner-style keys to positions in ImageList. LoadData looks up every key by
        /// indexer, so each key it uses must have been added in the constructor.
        /// </summary>
        private Dictionary<string, int> imageIndexDict = new Dictionary<string, int>();

        /// <summary>
        /// InitializeComponent runs first and sets docking, label editing and the three event
        /// handlers. The image list is then built and each image's index is recorded.
        /// </summary>
        public DataSourceView()
        {
            this.InitializeComponent();

            // A fresh image list is created and configured before any image is added, so all eight
            // images are stored at 16 by 16 pixels with 32-bit colour. The item height of 18
            // leaves a little room around each icon.
            this.ImageList = new ImageList();
            this.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.ImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.ItemHeight = 18;

            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;

            // Each index is read from Images.Count just before its Add, so the dictionary stays
            // right even if images are reordered or inserted. A missing key would throw
            // KeyNotFoundException in LoadData.
            var indx = this.ImageList.Images.Count;
            // On the new list Count starts at zero, so the indexes work out as project 0, survey
            // 1, surveydetail 2, assay 3, merge, level and featureclass 4, standard 5, duplicate 6
            // and drillhole 7.
            this.ImageList.Images.Add(Properties.Resources.project);
            this.imageIndexDict["project"] = indx;
            indx = this.ImageList.Images.Count;
            this.ImageList.Images.Add(Properties.Resources.survey);
            this.imageIndexDict["survey"] = indx;
            indx = this.ImageList.Images.Count;
            this.ImageList.Images.Add(Properties.Resources.survey_data);
            this.imageIndexDict["surveydetail"] = indx;
            indx = this.ImageList.Images.Count;
            this.ImageList.Images.Add(Properties.Resources.assay);
            this.imageIndexDict["assay"] = indx;
            indx = this.ImageList.Images.Count;
            this.ImageList.Images.Add(Properties.Resources.merged);
            // Merged, levelled and plain feature class nodes share one icon. All three keys must
            // point at the same index, because LoadData looks each one up by its own key.
            this.imageIndexDict["merge"] = this.imageIndexDict["level"] = this.imageIndexDict["featureclass"] = indx;
            indx = this.ImageList.Images.Count;
            this.ImageList.Images.Add(Properties.Resources.standards);
            this.imageIndexDict["standard"] = indx;
            indx = this.ImageList.Images.Count;
            this.ImageList.Images.Add(Properties.Resources.duplicates);
            this.imageIndexDict["duplicate"] = indx;
            indx = this.ImageList.Images.Count;
            this.ImageList.Images.Add(Properties.Resources.drillhole);
            this.imageIndexDict["drillhole"] = indx;
        }

        /// <summary>
        /// Write-only, with no getter. The host assigns its application object here, and every
        /// later map or dialog action reads it through m_application.
        /// </summary>
        public IApplication CurrentIApplication
        {
            set
            {
                this.m_application = value;
            }
        }

        /// <summary>
        /// Lets callers remember a node before a rebuild. After setting it, a call to
        /// FindCurrentTreeNode on the new root finds the node with the same type and ID and selects
        /// it. RunRemove uses this pair for chart removal.
        /// </summary>
        public DataSourceTreeNode CurrentTreeNode
        {
            get
            {
                return this.currenttreenode;
            }
            set
            {
                this.currenttreenode = value;
            }
        }

        /// <summary>
        /// Collects the saved chart objects of a survey whose Value matches the given data source
        /// name, ignoring case. Each of the nine chart types gets its own query. Results come back
        /// grouped by type, in the order of the blocks below, and that order is the order the
        /// children appear under the data node.
        /// </summary>
        private List<DataSourceTreeNode> GetGraphNodes(Survey s, String datasource)
        {
            List<DataSourceTreeNode> graphnodes = new List<DataSourceTreeNode>();

            // The query is keyed only by chart type and survey ID, so it returns the box plots of
            // every data node in the survey. The Value test below keeps only those saved for this
            // table. The same query runs again for each data node of the survey.
            List<SystemObj> earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.BoxplotGraph.ToString(), s.ID);
            foreach (SystemObj so in earraylist)
            {
                // A chart belongs to a data node when its Value equals the node's table name,
                // ignoring case. A null Value would throw here.
                if (so.Value.ToLower().Equals(datasource.ToLower()))
                {
                    DataSourceTreeNode graphnode = new DataSourceTreeNode(so, DataSourceTreeNodeType.BoxplotGraph);
                    graphnode.NodeType = DataSourceTreeNodeType.BoxplotGraph;

                    graphnodes.Add(graphnode);
                }
            }

            earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.HistogramGraph.ToString(), s.ID);
            foreach (SystemObj so in earraylist)
            {
                if (so.Value.ToLower().Equals(datasource.ToLower()))
                {
                    DataSourceTreeNode graphnode = new DataSourceTreeNode(so, DataSourceTreeNodeType.HistogramGraph);
                    graphnode.NodeType = DataSourceTreeNodeType.HistogramGraph;

                    graphnodes.Add(graphnode);
                }
            }

            earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.ProbabilityGraph.ToString(), s.ID);
            foreach (SystemObj so in earraylist)
            {
                if (so.Value.ToLower().Equals(datasource.ToLower()))
                {
                    DataSourceTreeNode graphnode = new DataSourceTreeNode(so, DataSourceTreeNodeType.ProbabilityGraph);
                    graphnode.NodeType = DataSourceTreeNodeType.ProbabilityGraph;

                    graphnodes.Add(graphnode);
                }
            }


            // For a data source named "AssayA", a box plot and a histogram both stored with Value
            // "assaya" match the test. The box plot is added first because its block runs first,
            // so it appears above the histogram in the tree.
            earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.ScatterGraph.ToString(), s.ID);
            foreach (SystemObj so in earraylist)
            {
                if (so.Value.ToLower().Equals(datasource.ToLower()))
                {
                    DataSourceTreeNode graphnode = new DataSourceTreeNode(so, DataSourceTreeNodeType.ScatterGraph);
                    graphnode.NodeType = DataSourceTreeNodeType.ScatterGraph;

                    graphnodes.Add(graphnode);
                }
            }
            // Ternary, correlation and the three multi-chart types follow the same pattern. Each
            // differs only in the SystemInfoType queried and the node type assigned.
            earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.TernaryGraph.ToString(), s.ID);
            foreach (SystemObj so in earraylist)
            {
                if (so.Value.ToLower().Equals(datasource.ToLower()))
                {
                    DataSourceTreeNode graphnode = new DataSourceTreeNode(so, DataSourceTreeNodeType.TernaryGraph);
                    graphnode.NodeType = DataSourceTreeNodeType.TernaryGraph;

                    graphnodes.Add(graphnode);
                }
            }
            earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.CorrelationGraph.ToString(), s.ID);
            foreach (SystemObj so in earraylist)
            {
                if (so.Value.ToLower().Equals(datasource.ToLower()))
                {
                    DataSourceTreeNode graphnode = new DataSourceTreeNode(so, DataSourceTreeNodeType.CorrelationGraph);
                    graphnode.NodeType = DataSourceTreeNodeType.CorrelationGraph;

                    graphnodes.Add(graphnode);
                }
            }
            earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.MultihistogramGraph.ToString(), s.ID);
            foreach (SystemObj so in earraylist)
            {
                if (so.Value.ToLower().Equals(datasource.ToLower()))
                {
                    DataSourceTreeNode graphnode = new DataSourceTreeNode(so, DataSourceTreeNodeType.MultihistogramGraph);
                    graphnode.NodeType = DataSourceTreeNodeType.MultihistogramGraph;

                    graphnodes.Add(graphnode);
                }
            }
            earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.MultiprobabilityGraph.ToString(), s.ID);
            foreach (SystemObj so in earraylist)
            {
                if (so.Value.ToLower().Equals(datasource.ToLower()))
                {
                    DataSourceTreeNode graphnode = new DataSourceTreeNode(so, DataSourceTreeNodeType.MultiprobabilityGraph);
                    graphnode.NodeType = DataSourceTreeNodeType.MultiprobabilityGraph;

                    graphnodes.Add(graphnode);
                }
            }
            earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.MultiscatterGraph.ToString(), s.ID);
            foreach (SystemObj so in earraylist)
            {
                if (so.Value.ToLower().Equals(datasource.ToLower()))
                {
                    DataSourceTreeNode graphnode = new DataSourceTreeNode(so, DataSourceTreeNodeType.MultiscatterGraph);
                    graphnode.NodeType = DataSourceTreeNodeType.MultiscatterGraph;

                    graphnodes.Add(graphnode);
                }
            }
            // The list may be empty. Callers then add no child nodes, and the data node stays a
            // leaf, which double-click can open directly.
            return graphnodes;
        }

        /// <summary>
        /// Rebuilds the whole tree from the workspace. Any expansion or selection state is lost, so
        /// callers that want to keep focus call FindSurveyNode afterwards.
        /// </summary>
        public void LoadData()
        {
            // Paired with ResumeLayout at the end of this method, so the control does not lay out
            // again while the old nodes are cleared and the new root is added.
            this.SuspendLayout();

            // Clearing detaches every old node, including the one currenttreenode refers to. That
            // reference is not reset here, so FindCurrentTreeNode can still read the old node's
            // type, ID, object and text.
            this.Nodes.Clear();

            List<Project> projects = new List<Project>();
            // With no project in the workspace, the loop body never runs and the tree stays empty.
            // FindSurveyNode and FindCurrentTreeNode then fail on Nodes[0].
            projects = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetAllProject();

            foreach (Project project in projects)
            {
                // The project node and its whole subtree are built while detached and are added to
                // the control only at the end.
                DataSourceTreeNode projectNode = new DataSourceTreeNode(project, DataSourceTreeNodeType.Project);
                projectNode.NodeType = DataSourceTreeNodeType.Project;
                projectNode.ImageIndex = this.imageIndexDict["project"];
                projectNode.SelectedImageIndex = projectNode.ImageIndex;

                // The surveys are added in the order the workspace returns them. Their children
                // are appended in query order: survey detail, assays, merged, levelled, standard,
                // duplicate, then feature classes.
                List<Survey> surveys = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSurveyOfProject(project);
                foreach (Survey survey in surveys)
                {
                    DataSourceTreeNode surveyNode = new DataSourceTreeNode(survey, DataSourceTreeNodeType.Survey);
                    surveyNode.NodeType = DataSourceTreeNodeType.Survey;
                    surveyNode.ImageIndex = this.imageIndexDict["survey"];
                    surveyNode.SelectedImageIndex = surveyNode.ImageIndex;

                    projectNode.Nodes.Add(surveyNode);

                    // Survey detail objects are keyed by the survey's ID. An empty result adds no
                    // detail node, and the survey then offers no detail menu for it.
                    List<SystemObj> earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyData.ToString(), survey.ID);
                    if (earraylist.Count > 0)
                    {
                        // A survey shows at most one detail node, built from the first SurveyData
                        // object. Any further ones are ignored.
                        DataSourceTreeNode surveyDataNode = new DataSourceTreeNode(earraylist[0], DataSourceTreeNodeType.SurveyDetail);
                        surveyDataNode.NodeType = DataSourceTreeNodeType.SurveyDetail;
                        surveyDataNode.ImageIndex = this.imageIndexDict["surveydetail"];
                        surveyDataNode.SelectedImageIndex = surveyDataNode.ImageIndex;

                        surveyNode.Nodes.Add(surveyDataNode);
                    }

                    // Each assay result becomes its own node under the survey, and its saved
                    // charts are attached below it.
                    earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.AssayResult.ToString(), survey.ID);
                    if (earraylist.Count > 0)
                    {
                        foreach (SystemObj so in earraylist)
                        {
                            DataSourceTreeNode assayNode = new DataSourceTreeNode(so, DataSourceTreeNodeType.Assay);
                            assayNode.NodeType = DataSourceTreeNodeType.Assay;
                            assayNode.ImageIndex = imageIndexDict["assay"];
                            assayNode.SelectedImageIndex = assayNode.ImageIndex;

                            surveyNode.Nodes.Add(assayNode);

                            // Charts are matched by table name. So a data node's Name must equal
                            // the Value stored on its chart objects, or the charts will not appear
                            // under it.
                            var boxplotdatasource = so.Name;
                            List<DataSourceTreeNode> boxplotnodes = this.GetGraphNodes(survey, boxplotdatasource);
                            foreach (DataSourceTreeNode bpn in boxplotnodes)
                            {
                                // Chart nodes take their parent's icon, not an icon of their own.
                                // So a chart's icon tells you which kind of data it was built
                                // from.
                                bpn.ImageIndex = assayNode.ImageIndex;
                                bpn.SelectedImageIndex = assayNode.ImageIndex;

                                assayNode.Nodes.Add(bpn);
                            }
                        }
                    }

                    // Merged tables are shown like assays. Each gets its charts, and the charts
                    // take the shared merged icon.
                    earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
                    if (earraylist.Count > 0)
                    {
                        foreach (SystemObj so in earraylist)
                        {
                            DataSourceTreeNode mergeNode = new DataSourceTreeNode(so, DataSourceTreeNodeType.MergeData);
                            mergeNode.NodeType = DataSourceTreeNodeType.MergeData;
                            mergeNode.ImageIndex = this.imageIndexDict["merge"];
                            mergeNode.SelectedImageIndex = mergeNode.ImageIndex;


                            surveyNode.Nodes.Add(mergeNode);

                            var boxplotdatasource = so.Name;
                            List<DataSourceTreeNode> boxplotnodes = this.GetGraphNodes(survey, boxplotdatasource);
                            foreach (DataSourceTreeNode bpn in boxplotnodes)
                            {
                                bpn.ImageIndex = mergeNode.ImageIndex;
                                bpn.SelectedImageIndex = mergeNode.ImageIndex;

                                mergeNode.Nodes.Add(bpn);
                            }

                        }
                    }

                    // Levelled tables use the "level" key, which points at the same image as
                    // merged and feature class nodes.
                    earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.AssayResultLeveling.ToString(), survey.ID);
                    if (earraylist.Count > 0)
                    {
                        foreach (SystemObj so in earraylist)
                        {
                            DataSourceTreeNode levelNode = new DataSourceTreeNode(so, DataSourceTreeNodeType.LevelAssay);
                            levelNode.NodeType = DataSourceTreeNodeType.LevelAssay;
                            levelNode.ImageIndex = this.imageIndexDict["level"];
                            levelNode.SelectedImageIndex = levelNode.ImageIndex;

                            surveyNode.Nodes.Add(levelNode);

                            var boxplotdatasource = so.Name;
                            List<DataSourceTreeNode> boxplotnodes = this.GetGraphNodes(survey, boxplotdatasource);
                            foreach (DataSourceTreeNode bpn in boxplotnodes)
                            {
                                bpn.ImageIndex = levelNode.ImageIndex;
                                bpn.SelectedImageIndex = levelNode.ImageIndex;

                                levelNode.Nodes.Add(bpn);
                            }

                        }
                    }

                    // The standard node takes its icon from "standard". Its chart children copy
                    // it, as chart nodes under data nodes do.
                    earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyStandard.ToString(), survey.ID);
                    if (earraylist.Count > 0)
                    {
                        foreach (SystemObj so in earraylist)
                        {
                            DataSourceTreeNode standardNode = new DataSourceTreeNode(so, DataSourceTreeNodeType.Standard);
                            standardNode.NodeType = DataSourceTreeNodeType.Standard;
                            standardNode.ImageIndex = this.imageIndexDict["standard"];
                            standardNode.SelectedImageIndex = standardNode.ImageIndex;

                            surveyNode.Nodes.Add(standardNode);

                            // This query runs inside the loop, but the loop breaks after its first
                            // pass, so it runs once per survey with standards.
                            List<SystemObj> earraylist1 = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.StandardGraph.ToString(), survey.ID);
                            foreach (SystemObj so1 in earraylist1)
                            {
                                DataSourceTreeNode standardGraphNode = new DataSourceTreeNode(so1, DataSourceTreeNodeType.StandardGraph);
                                standardGraphNode.NodeType = DataSourceTreeNodeType.StandardGraph;
                                standardGraphNode.ImageIndex = standardNode.ImageIndex;
                                standardGraphNode.SelectedImageIndex = standardNode.ImageIndex;

                                standardNode.Nodes.Add(standardGraphNode);
                            }
                            // Only the first standard object gets a node. Every StandardGraph
                            // object of the survey is hung under it, because the lookup is keyed
                            // by survey ID, not by the standard.
                            break;
                        }
                    }
                    // Duplicates follow the standards pattern: one node, with every duplicate
                    // chart of the survey under it.
                    earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyDuplicate.ToString(), survey.ID);
                    if (earraylist.Count > 0)
                    {
                        foreach (SystemObj so in earraylist)
                        {
                            DataSourceTreeNode duplicateNode = new DataSourceTreeNode(so, DataSourceTreeNodeType.Duplicate);
                            duplicateNode.NodeType = DataSourceTreeNodeType.Duplicate;
                            duplicateNode.ImageIndex = this.imageIndexDict["duplicate"];
                            duplicateNode.SelectedImageIndex = duplicateNode.ImageIndex;

                            surveyNode.Nodes.Add(duplicateNode);

                            List<SystemObj> earraylist1 = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.DuplicateGraph.ToString(), survey.ID);
                            foreach (SystemObj so1 in earraylist1)
                            {
                                DataSourceTreeNode duplicateGraphNode = new DataSourceTreeNode(so1, DataSourceTreeNodeType.DuplicateGraph);
                                duplicateGraphNode.NodeType = DataSourceTreeNodeType.DuplicateGraph;
                                duplicateGraphNode.ImageIndex = duplicateNode.ImageIndex;
                                duplicateGraphNode.SelectedImageIndex = duplicateNode.ImageIndex;

                                duplicateNode.Nodes.Add(duplicateGraphNode);
                            }
                            // Only the first duplicate object gets a node. All DuplicateGraph
                            // objects of the survey go under it, since the lookup is keyed by
                            // survey ID alone.
                            break;
                        }
                    }

                    // Feature classes are the last children of a survey. Like data nodes, their
                    // charts are matched by the feature object's Name.
                    earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyFeature.ToString(), survey.ID);
                    if (earraylist.Count > 0)
                    {
                        foreach (SystemObj so in earraylist)
                        {
                            DataSourceTreeNode featureNode = new DataSourceTreeNode(so, DataSourceTreeNodeType.Feature);
                            featureNode.NodeType = DataSourceTreeNodeType.Feature;
                            // Feature classes whose reference table name starts with this prefix
                            // get the drill hole icon. All others use the shared merged icon.
                            if (so.ReferenceTablename.StartsWith("GS_DH_"))
                            {
                                featureNode.ImageIndex = this.imageIndexDict["drillhole"];
                            }
                            else
                            {
                                featureNode.ImageIndex = this.imageIndexDict["featureclass"];
                            }
                            featureNode.SelectedImageIndex = featureNode.ImageIndex;

                            surveyNode.Nodes.Add(featureNode);

                            var boxplotdatasource = so.Name;
                            List<DataSourceTreeNode> boxplotnodes = this.GetGraphNodes(survey, boxplotdatasource);
                            foreach (DataSourceTreeNode bpn in boxplotnodes)
                            {
                                bpn.ImageIndex = featureNode.ImageIndex;
                                bpn.SelectedImageIndex = featureNode.ImageIndex;

                                featureNode.Nodes.Add(bpn);
                            }
                        }
                    }
                }

                // Drill holes are fetched by reference type only, not per project or survey. So
                // every drill hole object is listed under the single project node.
                List<SystemObj> drillholeList = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefType(SystemInfoType.DrillHole.ToString());
                // This runs once per project pass, after all surveys, so the drill holes come
                // after every survey under the project root.
                if (drillholeList.Count > 0)
                {
                    foreach (SystemObj so1 in drillholeList)
                    {
                        // Drill hole nodes get no chart children, and their parent is the project,
                        // not a survey. The remove and open paths for drill holes therefore do not
                        // read a survey from the parent.
                        DataSourceTreeNode drillholeNode = new DataSourceTreeNode(so1, DataSourceTreeNodeType.DrillHole);
                        drillholeNode.NodeType = DataSourceTreeNodeType.DrillHole;
                        drillholeNode.ImageIndex = this.imageIndexDict["drillhole"];
                        drillholeNode.SelectedImageIndex = drillholeNode.ImageIndex;

                        projectNode.Nodes.Add(drillholeNode);
                    }
                }

                // BeginUpdate and EndUpdate wrap only the Add of the finished project node. The
                // subtree is built detached first, so the control does not repaint for each child.
                this.BeginUpdate();
                this.Nodes.Add(projectNode);
                this.EndUpdate();

                // Expand Nodes[0] rather than projectNode. The two are the same only because the
                // tree was cleared and holds just this one root.
                this.Nodes[0].Expand();

                // The loop ends after the first project, so the tree only ever holds one project
                // root. FindSurveyNode and FindCurrentTreeNode rely on this by starting from
                // Nodes[0].
                break;
            }

            // Layout resumes after the single project root has been added and expanded.
            this.ResumeLayout();
        }

        /// <summary>
        /// Selects the project root first, then the survey with a matching ID, and expands it. If
        /// no ID matches, the project stays selected and currenttreenode is left unchanged. This
        /// throws if the tree is empty.
        /// </summary>
        public void FindSurveyNode(Survey survey)
        {
            // The root is cast to DataSourceTreeNode. An empty tree throws
            // ArgumentOutOfRangeException from the Nodes indexer.
            DataSourceTreeNode projectNode = (DataSourceTreeNode)this.Nodes[0];
            // Selecting the root first ensures something is selected even when no survey matches.
            this.SelectedNode = projectNode;

            // Only the root's direct children are searched. Drill hole nodes fail the Survey test
            // and are skipped. If two survey nodes shared an ID, the later one would end up
            // selected and current.
            foreach (DataSourceTreeNode surveyNode in projectNode.Nodes)
            {
                if (surveyNode.NodeObject is Survey)
                {
                    Survey s = (Survey)surveyNode.NodeObject;
                    // Matching uses the ID alone, so a survey object returned from a dialog finds
                    // its node in a freshly built tree even though the node wraps a different
                    // object.
                    if (s.ID == survey.ID)
                    {
                        this.SelectedNode = surveyNode;
                        surveyNode.Expand();
                        this.currenttreenode = surveyNode;
                    }
                }
            }
        }

        /// <summary>
        /// After a rebuild, finds the node with the same type and ID as the remembered
        /// currenttreenode. It copies the remembered object and text onto that node and makes it
        /// the current, selected and expanded node. It searches depth first from dstn.
        /// currenttreenode must not be null.
        /// </summary>
        public void FindCurrentTreeNode(DataSourceTreeNode dstn)
        {
            // The node passed in is tested itself first, so a call on the root can match the
            // project node.
            if (this.currenttreenode.NodeType == dstn.NodeType && this.currenttreenode.ID == dstn.ID)
            {
                // The remembered object and text replace those of the rebuilt node. Edits held
                // only in memory on the old node, such as a renamed label, carry over to the new
                // node.
                dstn.NodeObject = this.currenttreenode.NodeObject;
                dstn.Text = this.currenttreenode.Text;

                this.currenttreenode = dstn;
                this.SelectedNode = dstn;
                this.SelectedNode.Expand();

                return;
            }
            // Each child is compared and then, unless it matched, searched recursively. So the
            // search covers the whole subtree in tree order, and a later match with the same type
            // and ID takes selection from an earlier one.
            foreach (DataSourceTreeNode ndstn in dstn.Nodes)
            {
                // When a direct child matches, the loop breaks. Otherwise it recurses into each
                // child, so deeper matches are found too. Once a match has replaced
                // currenttreenode, later comparisons use the new node, whose type and ID are the
                // same.
                if (this.currenttreenode.NodeType == ndstn.NodeType && this.currenttreenode.ID == ndstn.ID)
                {
                    ndstn.NodeObject = this.currenttreenode.NodeObject;
                    ndstn.Text = this.currenttreenode.Text;

                    this.currenttreenode = ndstn;
                    this.SelectedNode = ndstn;
                    this.SelectedNode.Expand();

                    break;
                }

                // Each recursive call first tests the child itself, then its children, and so on
                // down to the leaves.
                FindCurrentTreeNode(ndstn);

            }
        }

        private void tvDataSource_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null when the point is not on a node. Double-clicking empty space
            // does nothing.
            if (this.GetNodeAt(e.X, e.Y) != null)
            {
                TreeNode tn = this.GetNodeAt(e.X, e.Y);
                // The clicked node is selected before dispatch, because RunOpen, ProjectCommand
                // and SurveyCommand read SelectedNode, not the node passed along.
                this.SelectedNode = tn;

                // Double-clicking a node that has children only toggles its expansion. Data nodes
                // with saved charts therefore cannot be opened this way and need the context
                // menu's Open.
                if (tn.Nodes.Count > 0)
                {
                    return;
                }

                // Nodes of any other TreeNode type are ignored.
                if (tn is DataSourceTreeNode)
                {
                    // Run On Double Click:
                    this.RunOnDBClickNode((DataSourceTreeNode)tn);
                }
            }
        }

        /// <summary>
        /// Each branch sets contextmenuowner before calling the shared handlers. RunOpen, RunRemove
        /// and the others choose their behaviour from that string, not from the node type.
        /// </summary>
        private void RunOnDBClickNode(DataSourceTreeNode currTreeNode)
        {
            // Types not listed here fall through with no action. Chart cases leave
            // contextmenuowner as it was, because the Show methods do not read it.
            switch (currTreeNode.NodeType)
            {
                // ProjectCommand opens the project dialog for the selected project node. A
                // successful edit updates that node's object and text in place.
                case DataSourceTreeNodeType.Project:
                    this.contextmenuowner = "project";
                    this.ProjectCommand(DataSourceOperationType.Update);
                    break;
                // SurveyCommand chooses by node type, not by the argument. For a survey node it
                // opens the survey dialog in update mode.
                case DataSourceTreeNodeType.Survey:
                    this.contextmenuowner = "survey";
                    this.SurveyCommand(DataSourceOperationType.Update);
                    break;
                case DataSourceTreeNodeType.SurveyDetail:
                    this.contextmenuowner = "surveydetail";
                    this.RunOpen();
                    break;
                case DataSourceTreeNodeType.Assay:
                    this.contextmenuowner = "assay";
                    this.RunOpen();
                    break;
                case DataSourceTreeNodeType.MergeData:
                    this.contextmenuowner = "merge";
                    this.RunOpen();
                    break;
                case DataSourceTreeNodeType.Standard:
                    this.contextmenuowner = "standard";
                    this.RunOpen();
                    break;
                case DataSourceTreeNodeType.Duplicate:
                    this.contextmenuowner = "duplicate";
                    this.RunOpen();
                    break;
                // With owner "featureclass", RunOpen passes to RunOpenAttributeTable, which opens
                // the layer's table window rather than a plain table.
                case DataSourceTreeNodeType.Feature:
                    this.contextmenuowner = "featureclass";
                    this.RunOpen();
                    break;
                case DataSourceTreeNodeType.LevelAssay:
                    this.contextmenuowner = "level";
                    this.RunOpen();
                    break;
                // With owner "drillhole", RunOpen also reaches RunOpenAttributeTable. The drill
                // hole is opened as a feature layer's attribute table.
                case DataSourceTreeNodeType.DrillHole:
                    this.contextmenuowner = "drillhole";
                    this.RunOpen();
                    break;
                // Each chart case checks and loads the chart's table through LoadGraphData before
                // opening a form. Standard and duplicate charts load their tables directly
                // instead.
                case DataSourceTreeNodeType.HistogramGraph:
                    this.ShowHistogramGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.BoxplotGraph:
                    this.ShowBoxplotGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.ProbabilityGraph:
                    this.ShowProbabilityGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.ScatterGraph:
                    this.ShowScatterGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.TernaryGraph:
                    this.ShowTernaryGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.CorrelationGraph:
                    this.ShowCorrelationGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.MultihistogramGraph:
                    this.ShowMultihistogramGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.MultiprobabilityGraph:
                    this.ShowMultiprobabilityGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.MultiscatterGraph:
                    this.ShowMultiscatterGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.StandardGraph:
                    this.ShowStandardGraph(currTreeNode);
                    break;
                case DataSourceTreeNodeType.DuplicateGraph:
                    this.ShowDuplicateGraph(currTreeNode);
                    break;
            }
        }

        private void tvDataSource_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // WinForms passes a null Label when the edit ends without a new value, for example
            // when the user presses Esc. Cancelling keeps the old text.
            if (e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }

            // An empty label would leave a node with no visible text, so it is refused.
            if (e.Label.Equals(String.Empty))
            {
                e.CancelEdit = true;
                return;
            }
          
            // Renaming to the same text in different letter case is treated as no change and
            // cancelled.
            if (e.Label.ToLower().Equals(e.Node.Text.ToLower()))
            {
                e.CancelEdit = true;
                return;
            }

            // In the branches below, the stored object is updated before the edit is accepted.
            // When CancelEdit is set, the node shows its old text again and the object is not
            // written.
            if (e.Node is DataSourceTreeNode)
            {
                DataSourceTreeNode dStn = (DataSourceTreeNode)e.Node;
                switch (dStn.NodeType)
                {
                    case DataSourceTreeNodeType.Project:
                        // Project names are not checked against other projects. Any non-empty
                        // label that differs from the old one beyond letter case is saved.
                        Project project = (Project)dStn.NodeObject;
                        project.Name = e.Label;

                        Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateProject(project);
                        e.CancelEdit = false;
                        break;

                    case DataSourceTreeNodeType.Survey:
                        // Edits go through the node being edited, so keyboard selection and mouse
                        // clicks both rename the right survey.
                        Survey survey = (Survey)dStn.NodeObject;

                        // Survey names are checked for uniqueness across the whole workspace, not
                        // only within the project.
                        Survey existSurvey = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSurveyByName(e.Label);
                        // The lookup takes the label as given. When a survey with that name
                        // exists, the edit is refused and nothing is written.
                        if (existSurvey != null)
                        {
                            e.CancelEdit = true;
                            return;
                        }

                        // The project is taken from the parent node and written back, so the
                        // survey keeps its owning project on update.
                        DataSourceTreeNode projectNode = (DataSourceTreeNode)dStn.Parent;
                        Project currProj = (Project)projectNode.NodeObject;

                        survey.Name = e.Label;
                        survey.SurveyProject = currProj;

                        Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateSurvey(survey);

                        e.CancelEdit = false;
                        break;

                    case DataSourceTreeNodeType.SurveyDetail:
                        // For the survey detail object, the label is stored in Name. Only the
                        // data-node branches below store it in Description.
                        SystemObj so = (SystemObj)dStn.NodeObject;
                        so.Name = e.Label;
                        Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(so);
                        e.CancelEdit = false;

                        break;

                    // For assay nodes the label edits the Description, not the Name. Name stays
                    // the table name that charts and table lookups depend on. No uniqueness check
                    // is made here.
                    case DataSourceTreeNodeType.Assay:
                        // This branch leaves CancelEdit at its default of false, so the new label
                        // is accepted once the object has been written.
                        SystemObj assayso = (SystemObj)dStn.NodeObject;
                        assayso.Description = e.Label;
                        Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(assayso);
                        break;
                    case DataSourceTreeNodeType.MergeData:
                        SystemObj mergeofso = (SystemObj)dStn.NodeObject;
                        // A merged data label must be unique among the merged objects of the same
                        // survey (RefID), ignoring case.
                        List<SystemObj> earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.MergeData.ToString(), mergeofso.RefID);
                        foreach (SystemObj so1 in earraylist)
                        {
                            if (so1.Description.ToLower().Equals(e.Label.ToLower()))
                            {
                                e.CancelEdit = true;
                                return;
                            }
                        }
                        mergeofso.Description = e.Label;
                        Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(mergeofso);
                        break;
                    case DataSourceTreeNodeType.Standard:

                        SystemObj standardnodeso1 = (SystemObj)dStn.NodeObject;

                        // Standards are checked for uniqueness the same way, against the
                        // Description of every standard object under the same RefID, ignoring
                        // case.
                        List<SystemObj> earraylist_old = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyStandard.ToString(), standardnodeso1.RefID);
                        foreach (SystemObj so3 in earraylist_old)
                        {
                            if (so3.Description.ToLower().Equals(e.Label.ToLower()))
                            {
                                e.CancelEdit = true;
                                return;
                            }
                        }
                        standardnodeso1.Description = e.Label;

                        Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(standardnodeso1);
                        e.CancelEdit = false;
                        break;
                    case DataSourceTreeNodeType.Duplicate:

                        SystemObj duplicatenodeso1 = (SystemObj)dStn.NodeObject;

                        // Duplicates are compared only with other duplicate objects of the same
                        // RefID, so a duplicate may share a description with a standard or an
                        // assay.
                        List<SystemObj> earraylist1 = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyDuplicate.ToString(), duplicatenodeso1.RefID);
                        foreach (SystemObj so4 in earraylist1)
                        {
                            if (so4.Description.ToLower().Equals(e.Label.ToLower()))
                            {
                                e.CancelEdit = true;
                                return;
                            }
                        }
                        duplicatenodeso1.Description = e.Label;


                        Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(duplicatenodeso1);
                        e.CancelEdit = false;
                        break;
                    case DataSourceTreeNodeType.Feature:
                        SystemObj featureso = (SystemObj)dStn.NodeObject;

                        // Feature class labels are unique only among the survey's feature objects.
                        // Name keeps the feature class table name used by layers and charts.
                        List<SystemObj> earraylist2 = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyFeature.ToString(), featureso.RefID);
                        foreach (SystemObj so5 in earraylist2)
                        {
                            if (so5.Description.ToLower().Equals(e.Label.ToLower()))
                            {
                                e.CancelEdit = true;
                                return;
                            }
                        }

                        featureso.Description = e.Label;

                        Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(featureso);
                        e.CancelEdit = false;
                        break;
                    case DataSourceTreeNodeType.DrillHole:
                        SystemObj drillholeso = (SystemObj)dStn.NodeObject;

                        // Drill hole labels are compared with drill hole objects sharing this
                        // object's RefID, then stored in Description. The feature class name in
                        // Name is left unchanged.
                        List<SystemObj> earraylist3 = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.DrillHole.ToString(), drillholeso.RefID);
                        foreach (SystemObj so6 in earraylist3)
                        {
                            if (so6.Description.ToLower().Equals(e.Label.ToLower()))
                            {
                                e.CancelEdit = true;
                                return;
                            }
                        }

                        drillholeso.Description = e.Label;

                        Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(drillholeso);
                        e.CancelEdit = false;
                        break;

                    case DataSourceTreeNodeType.HistogramGraph:
                    case DataSourceTreeNodeType.ScatterGraph:
                    case DataSourceTreeNodeType.ProbabilityGraph:
                    case DataSourceTreeNodeType.TernaryGraph:
                    case DataSourceTreeNodeType.BoxplotGraph:
                    case DataSourceTreeNodeType.StandardGraph:
                    case DataSourceTreeNodeType.DuplicateGraph:
                    case DataSourceTreeNodeType.MultihistogramGraph:
                    case DataSourceTreeNodeType.MultiscatterGraph:
                    case DataSourceTreeNodeType.MultiprobabilityGraph:
                    case DataSourceTreeNodeType.CorrelationGraph:
                        // The rename is accepted only if ChangeGraphNodeName stores it. Otherwise
                        // the tree keeps the old label.
                        if (this.ChangeGraphNodeName(dStn, e.Label))
                        {
                            e.CancelEdit = false;
                        }
                        else
                        {
                            e.CancelEdit = true;
                        }
                        break;

                    // Any other node type, such as a survey detail handled above, cannot be
                    // renamed. The edit is rolled back.
                    default:
                        e.CancelEdit = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Renames a chart object by Name. It returns false, leaving the object untouched, when the
        /// new name matches, ignoring case, an existing DuplicateGraph object under the same RefID.
        /// </summary>
        private bool ChangeGraphNodeName(DataSourceTreeNode currenttreenode, String nodename)
        {
            // Check if node exists:
            SystemObj so = (SystemObj)currenttreenode.NodeObject;
            // Only DuplicateGraph objects are queried, whatever the chart's own type, and they are
            // compared by Name.
            List<SystemObj> earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.DuplicateGraph.ToString(), so.RefID);
            foreach (SystemObj so2 in earraylist)
            {
                // For example, renaming a chart to "Cu plot" returns false if one of those objects
                // is already named "CU PLOT". AfterLabelEdit then cancels the edit.
                if (so2.Name.ToLower().Equals(nodename.ToLower()))
                {
                    return false;
                }
            }

            // Updates the SystemObj shared with the tree node, so the node's object reflects the
            // new name even before a reload.
            so.Name = nodename;
            Workspace.DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(so);
            return true;

        }

        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F2 starts a label edit on the selected node. Returning true stops the key reaching
            // the base control.
            if ((this.Focused && keyData == Keys.F2))
            {
                // Handle F2 key pressed while in TreeView
                if (this.SelectedNode != null)
                {
                    this.SelectedNode.BeginEdit();
                }
                return true; // signal that we've processed this key
            }
            else if ((this.Focused && keyData == Keys.Delete))
            {
                // Delete is consumed while the tree has focus and does nothing. The key does not
                // reach the base control, and items are removed only through the menu's Remove.
                return true;
            }

            // run base implementation
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Run Open for layer nodes in doubleclick
        /// <summary>
        /// Makes sure the table behind a chart is loaded in the map document before a chart form
        /// opens. The table name is the chart object's Value. Returns false when the workspace has
        /// no such table, and callers then open nothing.
        /// </summary>
        private bool LoadGraphData(DataSourceTreeNode myTreeNode)
        {
            // A chart object's Value holds the name of the table it was drawn from. GetGraphNodes
            // relies on this when matching charts to data nodes.
            SystemObj so = (SystemObj)myTreeNode.NodeObject;
            String tablename = so.Value;

            // A chart node always sits under the data node it was loaded for, so the parent is
            // cast without a check. The parent's type decides whether a layer or a table is
            // needed.
            DataSourceTreeNode parenttn = (DataSourceTreeNode)myTreeNode.Parent;
            // Charts under a feature class need a feature layer. A missing one is created using
            // the parent feature object's Description as the layer name. All other charts need a
            // standalone table.
            if (parenttn.NodeType.Equals(DataSourceTreeNodeType.Feature))
            {
                if (!Workspace.DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
                {
                    return false;
                }

                // The feature layer is looked up by table name in the map document, against the
                // workspace's feature workspace.
                IFeatureLayer fLyr = ConfigurationUtil.FindIFeatureLayer(this.m_application, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);
                if (fLyr == null)
                {
                    // The new layer is added to the map and named after the parent feature
                    // object's Description, which is the label shown in the tree.
                    ConfigurationUtil.CreateFeatureLayer(this.m_application, tablename, ((SystemObj)parenttn.NodeObject).Description);
                }
            }
            else
            {
                if (!Workspace.DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
                {
                    return false;
                }
                // A table that is already in the document is reused. Otherwise LoadTable adds it,
                // so repeated opens do not add the same table twice.
                IStandaloneTable standaloneTable = ConfigurationUtil.FindTable(this.m_application, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);

                if (standaloneTable == null)
                {
                    ConfigurationUtil.LoadTable(this.m_application, tablename);
                }
            }
            return true;
        }
        private void ShowMultihistogramGraph(DataSourceTreeNode myTreeNode)
        {
            // The SystemObj is handed to the chart form, which reads the saved chart settings and
            // table from it.
            SystemObj so = (SystemObj)myTreeNode.NodeObject;

            if (!this.LoadGraphData(myTreeNode))
            {
                return;
            }

            // Multi-chart and correlation forms are modal dialogs owned by the host window. They
            // do not raise ShowGraph.
            MultihistogramReportGUI multihistogramReportGUI = new MultihistogramReportGUI(this.m_application.Document as IMxDocument, so);
            // The form may have disposed itself in its constructor, for example when there is no
            // data. ShowDialog on a disposed form would throw.
            if (!multihistogramReportGUI.IsDisposed)
            {
                // The host window handle is wrapped as the dialog owner, so the dialog stays above
                // the application and blocks it until closed.
                multihistogramReportGUI.ShowDialog(new Win32Window(this.m_application.hWnd));
            }

        }
        private void ShowMultiprobabilityGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;

            if (!this.LoadGraphData(myTreeNode))
            {
                return;
            }

            // Same flow as the multi-histogram: load the data, build the form, and show it modally
            // only if the constructor did not dispose it.
            MultiprobabilityReportGUI multiprobabilityReportGUI = new MultiprobabilityReportGUI(this.m_application.Document as IMxDocument, so);
            if (!multiprobabilityReportGUI.IsDisposed)
            {
                multiprobabilityReportGUI.ShowDialog(new Win32Window(this.m_application.hWnd));
            }
        }
        private void ShowMultiscatterGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;

            if (!this.LoadGraphData(myTreeNode))
            {
                return;
            }

            // Multi-scatter forms follow the same load, construct and dispose-check sequence.
            MultiscatterReportGUI multiscatterReportGUI = new MultiscatterReportGUI(this.m_application.Document as IMxDocument, so);
            if (!multiscatterReportGUI.IsDisposed)
            {
                multiscatterReportGUI.ShowDialog(new Win32Window(this.m_application.hWnd));
            }
        }
        private void ShowCorrelationGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;

            if (!this.LoadGraphData(myTreeNode))
            {
                return;
            }

            // Correlation charts follow the same load, construct and dispose-check sequence and
            // are shown modally.
            CorrelationReportGUI correlationReportGUI = new CorrelationReportGUI(this.m_application.Document as IMxDocument, so);
            if (!correlationReportGUI.IsDisposed)
            {
                correlationReportGUI.ShowDialog(new Win32Window(this.m_application.hWnd));
            }
        }
        private void ShowHistogramGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;

            if (!this.LoadGraphData(myTreeNode))
            {
                return;
            }


            // The analysis form receives the application, the map document and the saved chart
            // object. The last argument is passed as null.
            var ha = new HistogramAnalysisGUI(m_application, this.m_application.Document as IMxDocument, so, null);

            // Dataset and field pickers are locked so the reopened chart stays bound to its saved
            // data source.
            ha.FieldControlEnabled = false;

            ha.cbDataset.Enabled = false;
            ha.panelSelection.Enabled = false;

            // Histogram, probability, scatter and ternary forms are modeless. The ShowGraph event
            // passes the form out so the host can track it. Box plot forms do not raise the event.
            ha.Show(new Win32Window(this.m_application.hWnd));

            // The event fires after Show returns, and only when a handler is attached.
            if (ShowGraph != null)
                ShowGraph(ha, EventArgs.Empty);
        }

        private void ShowProbabilityGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;

            if (!this.LoadGraphData(myTreeNode))
            {
                return;
            }


            // The field picker, dataset picker and selection panel are disabled before the form is
            // shown, so the chart stays bound to its saved source.
            ProbabilityAnalysisGUI pb = new ProbabilityAnalysisGUI(m_application, this.m_application.Document as IMxDocument, so, null);
            pb.cbField.Enabled = false;
            pb.cbDataset.Enabled = false;
            pb.panelSelection.Enabled = false;
            pb.Show(new Win32Window(this.m_application.hWnd));

            if (ShowGraph != null)
                ShowGraph(pb, EventArgs.Empty);

        }

        private void ShowBoxplotGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;

            if (!this.LoadGraphData(myTreeNode))
            {
                return;
            }

            // The box plot form locks its field and dataset pickers but leaves any selection panel
            // as is.
            BoxplotAnalysisGUI b = new BoxplotAnalysisGUI(m_application, this.m_application.Document as IMxDocument, so, null);
            b.cbField.Enabled = false;
            b.cbDataset.Enabled = false;
            b.Show(new Win32Window(this.m_application.hWnd));
        }

        private void ShowScatterGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;

            if (!this.LoadGraphData(myTreeNode))
            {
                return;
            }

            // Both axis pickers are locked along with the dataset, so the saved pair of fields
            // stays fixed.
            ScatterAnalysisGUI sa = new ScatterAnalysisGUI(m_application, this.m_application.Document as IMxDocument, so, null);
            sa.cbDataset.Enabled = false;
            sa.cbHorizontalAxis.Enabled = false;
            sa.cbVerticalAxis.Enabled = false;

            sa.Show(new Win32Window(this.m_application.hWnd));

            if (ShowGraph != null)
                ShowGraph(sa, EventArgs.Empty);
        }

        private void ShowTernaryGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;

            if (!this.LoadGraphData(myTreeNode))
            {
                return;
            }

            // All three corner pickers and the dataset are locked, so the ternary chart is redrawn
            // from its saved fields.
            TernaryAnalysisGUI ta = new TernaryAnalysisGUI(m_application, this.m_application.Document as IMxDocument, so, null);
            ta.cbDataset.Enabled = false;
            ta.cbLeft.Enabled = false;
            ta.cbRight.Enabled = false;
            ta.cbTop.Enabled = false;

            ta.Show(new Win32Window(this.m_application.hWnd));

            if (ShowGraph != null)
                ShowGraph(ta, EventArgs.Empty);
        }

        private void ShowStandardGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;
            // The alias refers to the same object, so the report reads the chart object itself as
            // its standard.
            SystemObj standard = so;

            // Standard charts use the standard object's Value as the table name and always call
            // LoadTable, without checking whether it is already loaded.
            if (!Workspace.DataSourceFactory.GetDataSourceWorkspace().HasTable(standard.Value))
            {
                return;
            }

            ConfigurationUtil.LoadTable(m_application, standard.Value);

            // The report is built for the standards kind, and UpdateView fills it before it is
            // shown modally. Closing it does not rebuild the tree.
            QAQCReportGUI qaqcReportGUI = new QAQCReportGUI(this.m_application.Document as IMxDocument, standard, SystemInfoType.SurveyStandard);
            qaqcReportGUI.UpdateView();
            qaqcReportGUI.ShowDialog(new Win32Window(this.m_application.hWnd));
        }

        private void ShowDuplicateGraph(DataSourceTreeNode myTreeNode)
        {
            SystemObj so = (SystemObj)myTreeNode.NodeObject;
            SystemObj duplicate = so;
            // Duplicate charts also keep their table name in Value, and the table is loaded before
            // the report is built.
            String tablename = duplicate.Value;
            if (!Workspace.DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
            {
                return;
            }

            ConfigurationUtil.LoadTable(m_application, tablename);

            // The report gets the duplicates kind. Its IsBack flag and chkSave box are read once
            // it closes.
            QAQCReportGUI qaqcReportGUI = new QAQCReportGUI(this.m_application.Document as IMxDocument, duplicate, SystemInfoType.SurveyDuplicate);
            qaqcReportGUI.UpdateView();

            try
            {
                // Workspace events stay off while the dialog is open and come back on in finally,
                // even if the dialog throws.
                Workspace.DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
                if (DialogResult.OK == qaqcReportGUI.ShowDialog(new Win32Window(this.m_application.hWnd)) && !qaqcReportGUI.IsBack)
                {
                    // The tree is rebuilt only when the dialog returns OK, not through Back, and
                    // the save box was ticked.
                    if (qaqcReportGUI.chkSave.Checked)
                    {
                        this.LoadData();
                    }
                }
            }
            finally
            {
                Workspace.DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
            }
        }
        #endregion

        #region  Context Menu

        /// <summary>
        /// Any mouse button on a node makes it the current node. This is what the graph-remove
        /// code reads later. Only a right click also selects the node and shows a menu.
        /// </summary>
        private void tvDataSource_MouseDown(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null for clicks on empty space. Those leave currenttreenode and
            // the selection untouched.
            if (this.GetNodeAt(e.X, e.Y) != null)
            {
                TreeNode tn = this.GetNodeAt(e.X, e.Y);
                if (tn is DataSourceTreeNode)
                {
                    // Left and right presses both make the node current. A left press does not
                    // change SelectedNode here, so the two can differ until the click selects the
                    // node.
                    this.currenttreenode = (DataSourceTreeNode)tn;
                    if (e.Button == MouseButtons.Right)
                    {
                        this.SelectedNode = tn;
                        DataSourceTreeNode dstn = (DataSourceTreeNode)tn;
                        // DataSourceMenu sets contextmenuowner while building the menu, so the
                        // owner always matches the menu about to be shown.
                        ContextMenu cm = this.DataSourceMenu(dstn);
                        if (cm != null)
                        {
                            // The menu is offset 10 pixels from the cursor so it does not sit over
                            // the clicked node.
                            cm.Show(this, new System.Drawing.Point(e.X + 10, e.Y + 10));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the menu for a node type. Each *ContextMenuInfo helper also sets contextmenuowner
        /// as a side effect, and the click handler reads that string. Returns null for types
        /// without a menu.
        /// </summary>
        private ContextMenu DataSourceMenu(DataSourceTreeNode dstn)
        {
            // Only types listed here get a menu. Any other type returns null, and no menu appears.
            switch (dstn.NodeType)
            {
                case DataSourceTreeNodeType.Project:
                    List<string> cmstrProject = this.ProjectContextMenuInfo();
                    return this.CreateContextMenu(cmstrProject);
                case DataSourceTreeNodeType.Survey:
                    List<string> cmstrSurvey = this.SurveyContextMenuInfo();
                    return this.CreateContextMenu(cmstrSurvey);
                case DataSourceTreeNodeType.SurveyDetail:
                    List<string> cmstrSurveydetail = this.SurveydetailContextMenuInfo();
                    return this.CreateContextMenu(cmstrSurveydetail);
                case DataSourceTreeNodeType.Assay:
                    List<string> cmstrassay = this.AssayContextMenuInfo();
                    return this.CreateContextMenu(cmstrassay);
                case DataSourceTreeNodeType.MergeData:
                    List<string> cmstrMerge = this.MergeContextMenuInfo();
                    return this.CreateContextMenu(cmstrMerge);
                case DataSourceTreeNodeType.LevelAssay:
                    List<string> cmstrLevel = this.LevelContextMenuInfo();
                    return this.CreateContextMenu(cmstrLevel);
                case DataSourceTreeNodeType.Standard:
                    List<string> cmstrstandard = this.StandardContextMenuInfo();
                    return this.CreateContextMenu(cmstrstandard);
                case DataSourceTreeNodeType.Duplicate:
                    List<string> cmstrduplicate = this.DuplicateContextMenuInfo();
                    return this.CreateContextMenu(cmstrduplicate);
                case DataSourceTreeNodeType.Feature:
                    List<string> cmstrFeature = this.FeatureClassContextMenuInfo();
                    // The feature menu is built like the others. Its "Create Map Layer(s)..." item
                    // is the only one that offers layer creation.
                    ContextMenu cmFeature = this.CreateContextMenu(cmstrFeature);

                    return cmFeature;
                case DataSourceTreeNodeType.DrillHole:
                    List<string> cmstrDrillhole = this.DrillholeContextMenuInfo();
                    return this.CreateContextMenu(cmstrDrillhole);
                case DataSourceTreeNodeType.HistogramGraph:
                case DataSourceTreeNodeType.ScatterGraph:
                case DataSourceTreeNodeType.ProbabilityGraph:
                case DataSourceTreeNodeType.TernaryGraph:
                case DataSourceTreeNodeType.BoxplotGraph:
                case DataSourceTreeNodeType.StandardGraph:
                case DataSourceTreeNodeType.DuplicateGraph:
                case DataSourceTreeNodeType.MultihistogramGraph:
                case DataSourceTreeNodeType.MultiscatterGraph:
                case DataSourceTreeNodeType.MultiprobabilityGraph:
                case DataSourceTreeNodeType.CorrelationGraph:
                    // All chart types share one owner string. RunOpen and RunRemove treat them
                    // alike.
                    this.contextmenuowner = "graph";
                    // Chart menus offer only Open and Remove. Open runs the chart's double-click
                    // action, and Remove deletes just the chart object.
                    List<string> cmstrgraph = new List<string>()
                    {
                        "Open",
                        "-",
                        "Remove"
                    };
                    return this.CreateContextMenu(cmstrgraph);
            }

            return null;
        }

        private List<string> ProjectContextMenuInfo()
        {
            // With owner "project", the shared "Edit Attributes..." caption goes to
            // ProjectCommand.
            this.contextmenuowner = "project";

            List<string> cmstr = new List<string>()
            {
                "Edit Attributes...",
                "-",
                "New Survey...",
            };

            return cmstr;
        }

        private List<string> SurveyContextMenuInfo()
        {
            // The survey menu's Remove deletes the survey together with its data objects, tables
            // and detail.
            this.contextmenuowner = "survey";
            List<string> cmstr = new List<string>()
            {
                "Edit Attributes...",
                "Coordinate System...",
                "-",
                "Merge Survey and Assay Data...",
                "-",
                "Remove",
            };

            return cmstr;
        }

        private List<string> SurveydetailContextMenuInfo()
        {
            // Coordinate System is offered here as well as on surveys. RunCoordinateSystem takes
            // the survey from this node's parent.
            this.contextmenuowner = "surveydetail";
            List<string> cmstr = new List<string>()
            {
                "Open",
                "Coordinate System...",
                "-",
                "Remove"
            };

            return cmstr;
        }

        private List<string> AssayContextMenuInfo()
        {
            // The assay list uses "Assay Field" captions. The click handler maps them to the same
            // actions as the plain "Field" captions.
            this.contextmenuowner = "assay";
            List<string> cmstr = new List<string>()
            {
                "Open",
                "-",
                "Edit Batch Attributes",
                "Edit Assay Field Attributes...",
                "View Assay Field Attributes...",
                "Import Assay Field Attributes...",
                "Export Assay Field Attributes...",
                "-",
                "Set Assay Colours...",
                "Level Assay Data...",
                "-",
                "Remove"
            };

            return cmstr;
        }

        private List<string> MergeContextMenuInfo()
        {
            // The merged menu is the only one besides levelled data that offers "Create Feature
            // Class...", which passes this view to the visualisation helper.
            this.contextmenuowner = "merge";
            List<string> cmstr = new List<string>()
            {
                "Open",
                "-",
                "Edit Batch Attributes",
                "Edit Field Attributes...",
                "View Field Attributes...",
                "Import Field Attributes...",
                "Export Field Attributes...",
                "-",
                "Create Feature Class...",
                "Level Assay Data...",
                "Set Assay Colours...",
                "-",
                "Remove"
            };

            return cmstr;
        }

        private List<string> LevelContextMenuInfo()
        {
            // The levelled menu matches the merged one but offers no further levelling.
            this.contextmenuowner = "level";
            List<string> cmstr = new List<string>()
            {
                "Open",
                "-",
                "Edit Batch Attributes",
                "Edit Field Attributes...",
                "View Field Attributes...",
                "Import Field Attributes...",
                "Export Field Attributes...",
                "-",
                "Create Feature Class...",
                "Set Assay Colours...",
                "-",
                "Remove"
            };

            return cmstr;
        }

        private List<string> FeatureClassContextMenuInfo()
        {
            // The feature class menu has no Open item. "Open Attribute Table" shows the layer's
            // table.
            this.contextmenuowner = "featureclass";
            List<string> cmstr = new List<string>()
            {
                "Set Assay Colours...",
                "Create Map Layer(s)...",
                "-",
                "Open Attribute Table",
                "-",
                "Edit Batch Attributes",
                "Edit Field Attributes...",
                "View Field Attributes...",
                "Import Field Attributes...",
                "Export Field Attributes...",
                "-",
                "Level Assay Data...",
                "-",
                "Remove"
            };

            return cmstr;
        }

        private List<string> StandardContextMenuInfo()
        {
            // Standard and duplicate menus are the same list. Their commands take the table from
            // Value, not Name.
            this.contextmenuowner = "standard";
            List<string> cmstr = new List<string>()
            {
                "Open",
                "-",
                "Edit Batch Attributes",
                "Edit Field Attributes...",
                "View Field Attributes...",
                "Import Field Attributes...",
                "Export Field Attributes...",
                "-",
                "Remove"
            };

            return cmstr;
        }

        private List<string> DuplicateContextMenuInfo()
        {
            this.contextmenuowner = "duplicate";
            List<string> cmstr = new List<string>()
            {
                "Open",
                "-",
                "Edit Batch Attributes",
                "Edit Field Attributes...",
                "View Field Attributes...",
                "Import Field Attributes...",
                "Export Field Attributes...",
                "-",
                "Remove"
            };

            return cmstr;
        }

        private List<string> DrillholeContextMenuInfo()
        {
            // "Display" appears only on this menu and is handled only when the owner is
            // "drillhole".
            this.contextmenuowner = "drillhole";
            List<string> cmstr = new List<string>()
            {
                "Display",
                "-",
                "Open Attribute Table",
                "-",
                "Remove"
            };

            return cmstr;
        }

        /// <summary>
        /// Every item, including the "-" separators, is wired to the same click handler. Separators
        /// cannot be clicked, so they never reach it.
        /// </summary>
        private ContextMenu CreateContextMenu(List<string> cmstr)
        {
            // A new menu is built on every right click. Each item carries only its caption, and
            // the click handler works out the action from the caption.
            ContextMenu cm = new ContextMenu();
            MenuItem mi = null;
            foreach (string m in cmstr)
            {
                mi = new MenuItem(m);
                mi.Click += new EventHandler(this.ContextMenu_Click_Perform);
                cm.MenuItems.Add(mi);
            }

            return cm;
        }

        private void ContextMenu_Click_Perform(object sender, EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            // Items are matched by their lower-cased caption. Any change to a caption in the
            // *ContextMenuInfo lists must be made here too, or the item will do nothing.
            switch (mi.Text.ToLower())
            {
                case "edit attributes...":
                    // The owner string tells apart the two menus that share this caption.
                    if (this.contextmenuowner.Equals("project"))
                    {
                        // The two owner checks are independent ifs. At most one can match, because
                        // contextmenuowner holds a single value.
                        this.ProjectCommand(DataSourceOperationType.Update);
                    }

                    if (this.contextmenuowner.Equals("survey"))
                    {
                        this.SurveyCommand(DataSourceOperationType.Update);
                    }
                    break;
                case "coordinate system...":
                    this.RunCoordinateSystem();
                    break;
                // This caption appears only on the project menu, so SelectedNode is the project
                // node, and SurveyCommand opens the new-survey dialog for it.
                case "new survey...":
                    this.SurveyCommand(DataSourceOperationType.Add);
                    break;
                case "merge survey and assay data...":
                    this.RunMergeSurveyAndAssayData();
                    break;
                case "level assay data...":
                    this.RunLevelAssayData();
                    break;
                case "open attribute table":
                    this.RunOpenAttributeTable();
                    break;
                case "display":
                    this.RunDisplayDrillholeFeatureClass();
                    break;
                // Open reaches RunOpen from every menu that has it, including the chart menu,
                // where owner "graph" returns to the double-click path.
                case "open":
                    this.RunOpen();
                    break;
                case "remove":
                    this.RunRemove();
                    break;
                case "edit batch attributes":
                    this.RunEditBatchAttributes();
                    break;
                case "edit field attributes...":
                // Assay and general captions share one handler, which decides between Name and
                // Value by the selected node's type.
                case "edit assay field attributes...":
                    this.RunEditFieldAttributes();
                    break;
                case "view field attributes...":
                case "view assay field attributes...":
                    this.RunViewFieldAttributes();
                    break;
                case "import field attributes...":
                case "import assay field attributes...":
                    this.RunImportFieldAttributes();
                    break;
                case "export field attributes...":
                case "export assay field attributes...":
                    this.RunExportFieldAttributes();
                    break;
                case "set assay colours...":
                    // Colours are applied to the selected node, which the right click set just
                    // before the menu opened.
                    Visualization.SetColorAssayValues(this.m_application, (DataSourceTreeNode)this.SelectedNode);
                    break;
                case "create feature class...":
                    // The visualisation helper receives the whole view, not a single node, and
                    // reads the selection itself.
                    Visualization.CreateFeatureClass(this.m_application, this);
                    break;
                case "create map layer(s)...":
                    Visualization.CreateMapLayers(this.m_application, this);
                    break;
            }
        }

        private void RunCoordinateSystem()
        {
            Ixritra.Desktop.GXNet.CGX_NET cgx = null;
            try
            {
                // The CGX_NET session is held for as long as the dialog is open and is disposed in
                // finally on every path.
                cgx = new Ixritra.Desktop.GXNet.CGX_NET("EditCoordinateSystem", "V1", 2047, 0, 0);
                // SelectedNode is cast even when nothing is selected. The null check then skips
                // the dialog.
                DataSourceTreeNode dstn = (DataSourceTreeNode)this.SelectedNode;
                if (dstn != null)
                {
                    Survey s = null;
                    // A survey detail node takes its survey from the parent node, and a survey
                    // node holds it directly. Any other owner leaves s null, and nothing opens.
                    if (this.contextmenuowner.Equals("surveydetail"))
                    {
                        DataSourceTreeNode parent = (DataSourceTreeNode)dstn.Parent;
                        s = (Survey)parent.NodeObject;
                    }
                    else if (this.contextmenuowner.Equals("survey"))
                    {
                        s = (Survey)dstn.NodeObject;
                    }
                    if (s != null)
                    {
                        CoordinateSystem.ShowEditSurveyCoordinateSystem(s);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions with an empty message are dropped without any message.
                if (String.IsNullOrEmpty(e.Message))
                {
                    return;
                }
                // The error dialog shows the message and the stack trace. Exceptions with an empty
                // message returned earlier without one.
                MessageBoxGUI.Show(null, "editint coordinate system failed.", "", "", e.Message + "\r\n" + e.StackTrace, MessageType.Error);
            }
            finally
            {
                if (cgx != null)
                {
                    cgx.Dispose();
                }
            }
        }
        private void RunLevelAssayData()
        {
            Ixritra.Desktop.GXNet.CGX_NET cgx = null;
            try
            {
                cgx = new Ixritra.Desktop.GXNet.CGX_NET("LevelDataGUI", "V1", 2047, 0, 0);
                // SelectedNode is the assay, merged or feature node from whose menu the command
                // came. Its parent must be a survey node.
                DataSourceTreeNode assaydstn = (DataSourceTreeNode)this.SelectedNode;
                DataSourceTreeNode parent = (DataSourceTreeNode)assaydstn.Parent;
                Survey s = (Survey)parent.NodeObject;

                SystemObj assayso = (SystemObj)assaydstn.NodeObject;
                // Levelling takes the data node's Name as the source table, and its parent node
                // must be a survey.
                String tablename = assayso.Name;
                try
                {
                    // Workspace events are turned off only for the dialog's lifetime. The finally
                    // block turns them on again before the outer error handling runs.
                    Workspace.DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
                    LevelDataGUI levelGUI = new LevelDataGUI(s, tablename);
                    // The levelling dialog is shown without an owner window, unlike the other
                    // dialogs here.
                    if (DialogResult.OK == levelGUI.ShowDialog())
                    {
                        // After a successful level, the tree is rebuilt so the new levelled node
                        // shows up, and the survey is selected again.
                        this.LoadData();
                        this.FindSurveyNode(s);
                    }
                }
                finally
                {
                    Workspace.DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
                }
            }
            catch (Exception e)
            {
                if (String.IsNullOrEmpty(e.Message))
                {
                    return;
                }
                // Levelling errors with a message are shown with the stack trace appended.
                MessageBoxGUI.Show(null, "Levelling assay data failed.", "", "",
                        e.Message + "\r\n" + e.StackTrace, MessageType.Error);
            }
            finally
            {
                if (cgx != null)
                {
                    cgx.Dispose();
                }
            }
        }

        private void RunMergeSurveyAndAssayData()
        {
            Ixritra.Desktop.GXNet.CGX_NET cgx = null;
            try
            {
                cgx = new Ixritra.Desktop.GXNet.CGX_NET("MergeDataGUI", "V1", 2047, 0, 0);
                // The command comes from the survey menu, so SelectedNode wraps a Survey.
                DataSourceTreeNode surveydstn = (DataSourceTreeNode)this.SelectedNode;
                Survey s = (Survey)surveydstn.NodeObject;
                try
                {
                    Workspace.DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
                    // As with levelling, workspace events stay off while the dialog is open, and
                    // on OK the tree is rebuilt with the survey selected again.
                    MergeDataGUI mergedataGUI = new MergeDataGUI(s);
                    if (DialogResult.OK == mergedataGUI.ShowDialog(new Win32Window(this.m_application.hWnd)))
                    {
                        this.LoadData();
                        this.FindSurveyNode(s);
                    }
                }
                finally
                {
                    Workspace.DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
                }
            }
            catch (Exception e)
            {
                // Failures here are swallowed whatever the message, and no error is shown.
                if (String.IsNullOrEmpty(e.Message))
                {
                    return;
                }
            }
            finally
            {
                if (cgx != null)
                {
                    cgx.Dispose();
                }
            }
        }

        private void RunEditBatchAttributes()
        {
            DataSourceTreeNode itemdstn = (DataSourceTreeNode)this.SelectedNode;
            // The parent must be the survey node, whose Survey the batch dialog needs along with
            // the table name.
            DataSourceTreeNode surveydstn = (DataSourceTreeNode)itemdstn.Parent;
            SystemObj so = (SystemObj)itemdstn.NodeObject;
            Survey s = (Survey)surveydstn.NodeObject;

            // Assay, merged, level and feature items store their table in Name, while standards and
            // duplicates store it in Value. Any other node type passes an empty table name.
            string tablename = String.Empty;
            if (itemdstn.NodeType == DataSourceTreeNodeType.Assay
                || itemdstn.NodeType == DataSourceTreeNodeType.MergeData
                || itemdstn.NodeType == DataSourceTreeNodeType.LevelAssay
                || itemdstn.NodeType == DataSourceTreeNodeType.Feature)
            {
                tablename = so.Name;
            }
            else if (itemdstn.NodeType == DataSourceTreeNodeType.Standard || itemdstn.NodeType == DataSourceTreeNodeType.Duplicate)
            {
                tablename = so.Value;
            }
            // The batch dialog is modal and its result is not checked. The tree is not rebuilt
            // afterwards.
            BatchGUI batchGUI = new BatchGUI(s, tablename);
            batchGUI.ShowDialog(new Win32Window(this.m_application.hWnd));
        }

        private void RunDisplayDrillholeFeatureClass()
        {
            var selectnode = (DataSourceTreeNode)this.SelectedNode;
            var so = (SystemObj)selectnode.NodeObject;
            // The name is read before the owner check, but the layer is created only for drill
            // holes. The table name is used as both source and layer name.
            var tablename = so.Name;
            // Display acts only for drill holes. It adds a layer named after the table when the
            // table exists.
            if (this.contextmenuowner.Equals("drillhole"))
            {
                if (Workspace.DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
                {
                    ConfigurationUtil.CreateFeatureLayer(this.m_application, tablename, tablename);
                }
            }
        }

        private void RunOpenAttributeTable()
        {
            DataSourceTreeNode assaydstn = (DataSourceTreeNode)this.SelectedNode;
            SystemObj so = (SystemObj)assaydstn.NodeObject;
            // The table name comes from Name for both feature classes and drill holes.
            String tablename = so.Name;
            if (this.contextmenuowner.Equals("featureclass") ||
                this.contextmenuowner.Equals("drillhole"))
            {
                if (Workspace.DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
                {
                    IFeatureLayer fLyr = ConfigurationUtil.FindIFeatureLayer(this.m_application, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);
                    // When no layer is in the map, a layer is built in memory just to feed the
                    // table window. It is not added to the map.
                    if (fLyr == null)
                    {
                        // The workspace feature class is looked up by table name. The temporary
                        // layer takes the object's Description as its name.
                        fLyr = new FeatureLayerClass();
                        fLyr.FeatureClass = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSurveyFeatureClass(tablename);
                        fLyr.Name = so.Description;
                    }
                    ITableWindow ptabwin = new TableWindowClass();
                    ptabwin.Application = this.m_application;
                    ptabwin.TableSelectionAction = (esriTableSelectionActions)2;
                    ptabwin.FeatureLayer = fLyr;
                    // The table window is given the layer, not a table, so it shows the feature
                    // attributes.
                    ptabwin.Show(true);
                }
            }
        }

        /// <summary>
        /// Loads the table into the document and shows it in a table window. If the workspace lacks
        /// the table, it tells the user instead.
        /// </summary>
        private void OpenTable(String tablename)
        {
            if (Workspace.DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
            {
                // The table is added to the map document first, so the window and document work on
                // the same table.
                ConfigurationUtil.LoadTable(m_application, tablename);

                // The window shows the workspace's ITable fetched by name, not the standalone
                // table just loaded into the document.
                ITable ptable = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSurveyITable(tablename);

                ITableWindow ptabwin = new TableWindowClass();
                ptabwin.Application = this.m_application;
                ptabwin.TableSelectionAction = (esriTableSelectionActions)2;
                ptabwin.Table = ptable;
                ptabwin.Show(true);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("The selected item has no underlying attribute table.", "Open Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void RunOpen()
        {
            // RunOpen is reached from the menu's Open and from double-click. In both cases
            // SelectedNode is the node to open.
            DataSourceTreeNode dstn = (DataSourceTreeNode)this.SelectedNode;
            string tablename = String.Empty;
            if (this.contextmenuowner.Equals("surveydetail"))
            {
                DataSourceTreeNode parent = (DataSourceTreeNode)dstn.Parent;
                Survey s = (Survey)parent.NodeObject;
                // Survey details live in one shared meta table for all surveys. Its name is built
                // from the system and GFA prefixes.
                tablename = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_SurveyMeta";
                if (Workspace.DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
                {
                    ConfigurationUtil.LoadTable(m_application, tablename);

                    IStandaloneTable tdTable = ConfigurationUtil.FindTable(this.m_application, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);

                    if (tdTable != null)
                    {
                        try
                        {
                            IDataSourceWorkspace workspace = Workspace.DataSourceFactory.GetDataSourceWorkspace();
                            // The survey's own attribute table name comes from the workspace, and
                            // whether it exists decides which branch below runs.
                            string attTableName = workspace.GetAttributeTableName(s);
                            bool hasAttTable = workspace.HasTable(attTableName);

                            IQueryFilter queryFilter = new QueryFilterClass();
                            // The filter limits rows to this survey. It assumes s.ID formats as a
                            // bare numeric literal.
                            queryFilter.WhereClause = string.Format("surveyid={0}", s.ID);

                            // When the survey has its own attribute table, a merged view table is
                            // created once, on first open, and shown in full. Otherwise the shared
                            // meta table is shown with only this survey's rows selected.
                            if (hasAttTable)
                            {
                                ConfigurationUtil.FindTable(this.m_application, attTableName, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);

                                string mergeAttTableName = workspace.GetMergedAttributeTableName(s);
                                if (!workspace.HasTable(mergeAttTableName))
                                {
                                    // The merged table is created only when missing. Later opens
                                    // reuse it, so it holds whatever CreateMergedSurvey wrote on
                                    // the first call.
                                    workspace.CreateMergedSurvey(s, mergeAttTableName);
                                }
                                // The merged table is loaded into the document and then found
                                // again, so the window can be bound to its Table.
                                ConfigurationUtil.LoadTable(m_application, mergeAttTableName);

                                IStandaloneTable pStandTable = ConfigurationUtil.FindTable(this.m_application, mergeAttTableName, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);

                                ITableWindow tWindow = new TableWindowClass();
                                tWindow.Application = this.m_application;
                                tWindow.TableSelectionAction = (esriTableSelectionActions)0;
                                tWindow.Table = pStandTable.Table;
                                tWindow.Show(true);
                            }
                            else
                            {
                                // Any earlier selection on the meta table is cleared before this
                                // survey's rows are selected.
                                ITableSelection tableSelection = tdTable as ITableSelection;
                                tableSelection.Clear();
                                tableSelection.SelectRows(queryFilter, esriSelectionResultEnum.esriSelectionResultNew, false);

                                ITableWindow tWindow = new TableWindowClass();
                                tWindow.Application = this.m_application;
                                tWindow.TableSelectionAction = (esriTableSelectionActions)0;
                                tWindow.Table = tdTable.Table;
                                tWindow.ShowSelected = true;
                                tWindow.Show(true);

                                ITableControl tableControl = tWindow.TableControl;
                                ITableView tableView = tableControl as ITableView;
                                tableView.QueryFilter = queryFilter;
                                // The selection and filter are set after Show, on the window's
                                // table view, so the window displays only this survey's rows.
                                tableView.SelectionSet = tableSelection.SelectionSet;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An error from any step after the meta table was found is shown with
                            // its message and stack trace. A missing meta table shows nothing.
                            MessageBoxGUI.Show("", "Unable to open survey attributes", "", "", ex.Message + ex.StackTrace, MessageType.Error);
                        }
                    }
                }
            }
            else
            {
                SystemObj so = (SystemObj)dstn.NodeObject;
                // Name is the table for assay, merged, level, feature and drill hole nodes. Value
                // is the table for standards and duplicates.
                tablename = so.Name;
                // Assay, merged and level items open the table named by Name.
                if (this.contextmenuowner.Equals("assay")
                     || this.contextmenuowner.Equals("merge")
                     || this.contextmenuowner.Equals("level"))
                {
                    this.OpenTable(tablename);
                    return;
                }

                // Standards and duplicates open the table named by Value.
                tablename = so.Value;
                if (this.contextmenuowner.Equals("standard"))
                {
                    this.OpenTable(tablename);
                    return;
                }

                if (this.contextmenuowner.Equals("duplicate"))
                {
                    this.OpenTable(tablename);
                    return;
                }

                tablename = so.Name;
                if (this.contextmenuowner.Equals("featureclass")
                    || this.contextmenuowner.Equals("drillhole"))
                {
                    // Feature and drill hole owners fall through here without returning. The graph
                    // check below does not match them.
                    this.RunOpenAttributeTable();
                }

                // A graph owner reopens the chart through the double-click path.
                if (this.contextmenuowner.Equals("graph"))
                {
                    this.RunOnDBClickNode(dstn);
                    return;
                }
            }
        }

        private void RunRemove()
        {
            // Every removal, chart nodes included, asks the user to confirm first.
            string sMsgtxt = "This will remove the table or feature class from the Geochemistry Project.\n\r" +
                "Are you sure you want to remove the item?";

            // Answering No or closing the box ends the command before any node or object is read.
            DialogResult result = System.Windows.Forms.MessageBox.Show(sMsgtxt, "Remove item from project"
                , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (DialogResult.Yes != result)
            {
                return;
            }

            // The node is taken from SelectedNode, which the right click set. The owner string
            // picks which branch below applies.
            DataSourceTreeNode dstn = (DataSourceTreeNode)this.SelectedNode;
            DataSourceTreeNode parent;
            Survey s = null;
            String tablename;
            SystemObj so;
            IDataSourceWorkspace workspace = Workspace.DataSourceFactory.GetDataSourceWorkspace();

            if (this.contextmenuowner.Equals("survey"))
            {
                // Removing a survey clears its map tables and layers, deletes the survey and its
                // objects and details, and removes its attribute table from the map.
                s = (Survey)dstn.NodeObject;

                // Map tables and feature layers for the survey's data are removed from the
                // document before the survey and its objects are deleted. After deletion they
                // could no longer be listed by survey ID.
                List<SystemObj> earraylist = workspace.GetSystemObjByRefID(s.ID);
                foreach (SystemObj so1 in earraylist)
                {
                    if (so1.RefType == SystemInfoType.AssayResult.ToString() ||
                            so1.RefType == SystemInfoType.MergeData.ToString() ||
                            so1.RefType == SystemInfoType.SurveyFeature.ToString() ||
                            so1.RefType == SystemInfoType.SurveyStandard.ToString() ||
                            so1.RefType == SystemInfoType.SurveyDuplicate.ToString())
                    {
                        ConfigurationUtil.RemoveTables(this.m_application.Document as IMxDocument, so1.Tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);
                    }
                    if (so1.RefType == SystemInfoType.SurveyFeature.ToString())
                    {
                        ConfigurationUtil.RemoveFeatureLayers(this.m_application.Document as IMxDocument, so1.Tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);
                    }
                }

                // After the survey row is deleted, the objects still tied to its ID are fetched
                // again and deleted one at a time.
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSurvey(s);
                // The objects are fetched again after DeleteSurvey, so whatever is still tied to
                // the survey ID is deleted one by one.
                earraylist = Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefID(s.ID);
                foreach (SystemObj so1 in earraylist)
                {
                    Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so1);
                }

                // The objects just deleted are passed on with the coordinate system kind for
                // release.
                ConfigurationUtil.ReleaseSystemObj(earraylist, SystemInfoType.SurveyCoordinateSystem);



                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSurveyDetailOfSurvey(s);

                // The attribute table name is worked out from the survey before s is cleared. The
                // table is only removed from the document here, not dropped.
                String tablename1 = workspace.GetAttributeTableName(s);
                if (workspace.HasTable(tablename1))
                {
                    ConfigurationUtil.RemoveTables(this.m_application.Document as IMxDocument, tablename1, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);
                }
                // s is cleared so that, after the reload, no survey is selected and
                // currenttreenode is reset.
                s = null;
            }
            if (this.contextmenuowner.Equals("surveydetail"))
            {
                parent = (DataSourceTreeNode)dstn.Parent;
                s = (Survey)parent.NodeObject;

                // Only the detail objects keyed to this survey and its stored details are deleted.
                // The survey itself remains and is reselected after the rebuild.
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObjByRef(SystemInfoType.SurveyData.ToString(), s.ID);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSurveyDetailOfSurvey(s);
            }
            if (this.contextmenuowner.Equals("assay"))
            {
                parent = (DataSourceTreeNode)dstn.Parent;
                s = (Survey)parent.NodeObject;
                so = (SystemObj)dstn.NodeObject;
                tablename = so.Name;

                // The map table is removed before the workspace table is dropped, so the document
                // is not left pointing at a dropped table.
                ConfigurationUtil.RemoveTables(this.m_application.Document as IMxDocument, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DropTable(tablename);
                // The removal sequence is: map table, workspace table, the survey's sub-assay
                // entry for that table, the object, and then the charts under the node.
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(s, tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so);
                // Chart objects are deleted through the node's children. This relies on the tree
                // matching the stored charts.
                this.RemoveGraphObj(dstn);
            }
            if (this.contextmenuowner.Equals("merge"))
            {
                parent = (DataSourceTreeNode)dstn.Parent;
                s = (Survey)parent.NodeObject;
                so = (SystemObj)dstn.NodeObject;
                tablename = so.Name;

                ConfigurationUtil.RemoveTables(this.m_application.Document as IMxDocument, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DropTable(tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(s, tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so);
                this.RemoveGraphObj(dstn);
            }
            if (this.contextmenuowner.Equals("level"))
            {
                parent = (DataSourceTreeNode)dstn.Parent;
                s = (Survey)parent.NodeObject;
                so = (SystemObj)dstn.NodeObject;
                tablename = so.Name;

                ConfigurationUtil.RemoveTables(this.m_application.Document as IMxDocument, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DropTable(tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(s, tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so);
                this.RemoveGraphObj(dstn);
            }
            if (this.contextmenuowner.Equals("standard"))
            {
                parent = (DataSourceTreeNode)dstn.Parent;
                s = (Survey)parent.NodeObject;
                so = (SystemObj)dstn.NodeObject;
                // Standards keep their table in Value, so Value is both the table dropped and the
                // sub-assay entry removed.
                tablename = so.Value;

                // Standards and duplicates drop the Value table, with no map table removal first.
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DropTable(tablename);

                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(s, tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so);
                this.RemoveGraphObj(dstn);
            }
            if (this.contextmenuowner.Equals("duplicate"))
            {
                parent = (DataSourceTreeNode)dstn.Parent;
                s = (Survey)parent.NodeObject;
                so = (SystemObj)dstn.NodeObject;
                // Duplicates are removed in the same order as standards, using the Value table.
                tablename = so.Value;
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DropTable(tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(s, tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so);
                this.RemoveGraphObj(dstn);
            }
            if (this.contextmenuowner.Equals("featureclass"))
            {
                parent = (DataSourceTreeNode)dstn.Parent;
                s = (Survey)parent.NodeObject;
                so = (SystemObj)dstn.NodeObject;
                // Feature classes are removed from the map both as layers and as tables before the
                // workspace drops them.
                tablename = so.Name;

                // Feature layers are removed before tables and before the drop, for the same
                // reason.
                ConfigurationUtil.RemoveFeatureLayers(this.m_application.Document as IMxDocument, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);

                ConfigurationUtil.RemoveTables(this.m_application.Document as IMxDocument, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);

                Workspace.DataSourceFactory.GetDataSourceWorkspace().DropTable(tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(s, tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so);
                this.RemoveGraphObj(dstn);
            }
            if (this.contextmenuowner.Equals("drillhole"))
            {
                // A drill hole's parent is the project, so no survey is read. s stays null, and
                // currenttreenode is cleared after the rebuild.
                so = (SystemObj)dstn.NodeObject;
                tablename = so.Name;

                ConfigurationUtil.RemoveFeatureLayers(this.m_application.Document as IMxDocument, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);

                ConfigurationUtil.RemoveTables(this.m_application.Document as IMxDocument, tablename, Workspace.DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace as IWorkspace);

                Workspace.DataSourceFactory.GetDataSourceWorkspace().DropTable(tablename);
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so);
            }
            // A chart removal only detaches its node, without a rebuild. The parent is made
            // current, and then the tree is searched so that node is selected again.
            if (this.contextmenuowner.Equals("graph"))
            {
                // Only the chart object is deleted. The table it was drawn from stays in place.
                so = (SystemObj)dstn.NodeObject;
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so);
                this.CurrentTreeNode = (DataSourceTreeNode)dstn.Parent;
                dstn.Remove();
                // The search starts at the root. The parent node is still in the tree, so it is
                // found by type and ID and becomes the selected node.
                this.FindCurrentTreeNode((DataSourceTreeNode)this.Nodes[0]);
                return;
            }

            // Every other removal rebuilds the tree and, where the item was under a survey,
            // selects that survey again.
            this.LoadData();
            if (s != null)
            {
                this.FindSurveyNode(s);
            }
            else
            {
                this.currenttreenode = null;
            }
        }

        /// <summary>
        /// Deletes the stored chart objects of every child node. All children must be chart nodes
        /// that wrap a SystemObj.
        /// </summary>
        private void RemoveGraphObj(DataSourceTreeNode dstnremove)
        {
            // Each child node is cast to DataSourceTreeNode and its object to SystemObj. Deleting
            // objects does not change the Nodes collection being looped over.
            foreach (TreeNode tn in dstnremove.Nodes)
            {
                DataSourceTreeNode graphnode = (DataSourceTreeNode)tn;
                SystemObj so1 = (SystemObj)graphnode.NodeObject;
                Workspace.DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(so1);
            }
        }

        private void RunEditFieldAttributes()
        {
            DataSourceTreeNode dstn = (DataSourceTreeNode)this.SelectedNode;
            SystemObj so = (SystemObj)dstn.NodeObject;
            // The parent must be a survey node, whose Survey is given to all three attribute
            // dialogs.
            Survey s = (Survey)(((DataSourceTreeNode)dstn.Parent).NodeObject);
            string assaytable = String.Empty;
            if (dstn.NodeType == DataSourceTreeNodeType.Assay
                || dstn.NodeType == DataSourceTreeNodeType.MergeData
                || dstn.NodeType == DataSourceTreeNodeType.LevelAssay
                || dstn.NodeType == DataSourceTreeNodeType.Feature)
            {
                assaytable = so.Name;
            }
            else if (dstn.NodeType == DataSourceTreeNodeType.Standard || dstn.NodeType == DataSourceTreeNodeType.Duplicate)
            {
                assaytable = so.Value;
            }

            Ixritra.Desktop.GXNet.CGX_NET cgx = null;
            try
            {
                cgx = new Ixritra.Desktop.GXNet.CGX_NET("EditAssayAttributesGUI", "V1", 2047, 0, 0);
                // All three dialogs are built once before the loop, so going Back shows the same
                // choice dialog with its earlier state.
                AssayAttributeChoiceGUI aac = new AssayAttributeChoiceGUI(s, assaytable);
                AssayAttributeGUI aag = new AssayAttributeGUI(s, assaytable);
                AssayAttributeBatchGUI aabg = new AssayAttributeBatchGUI(s, assaytable);

                // Loops through the choice dialog again while a detail dialog returns OK with
                // IsBack set. Cancelling any dialog ends the loop.
                bool isChoiceBack = true;
                while (isChoiceBack)
                {
                    // For example, choice OK with individual editing, then detail OK with IsBack,
                    // returns to the choice. A later Cancel in either dialog ends the loop with
                    // nothing more done.
                    if (DialogResult.OK == aac.ShowDialog(new Win32Window(this.m_application.hWnd)))
                    {
                        if (aac.IsIndividually)
                        {
                            // The detail dialog takes the survey, table and assay set picked in
                            // the choice dialog, then loads and refreshes before it is shown.
                            aag.CurrentSurvey = aac.CurrentSurvey;
                            aag.CurrentTable = aac.CurrentTable;
                            aag.AssaySet = aac.AssaySet;
                            aag.LoadData();
                            aag.UpdateView();

                            if (DialogResult.OK == aag.ShowDialog(new Win32Window(this.m_application.hWnd)))
                            {
                                if (aag.IsBack)
                                {
                                    continue;
                                }
                                else
                                {
                                    isChoiceBack = false;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            // Batch editing receives the same three values, so both paths work on
                            // what the user chose, not on the node's table.
                            aabg.CurrentSurvey = aac.CurrentSurvey;
                            aabg.CurrentTable = aac.CurrentTable;
                            aabg.AssaySet = aac.AssaySet;
                            aabg.LoadData();
                            aabg.UpdateView();
                            if (DialogResult.OK == aabg.ShowDialog(new Win32Window(this.m_application.hWnd)))
                            {
                                if (aabg.IsBack)
                                {
                                    continue;
                                }
                                else
                                {
                                    isChoiceBack = false;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (String.IsNullOrEmpty(e.Message))
                {
                    return;
                }
                // A failure shows a fixed message without the exception text.
                System.Windows.Forms.MessageBox.Show("Operation to edit assay attributes failed.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                if (cgx != null)
                {
                    cgx.Dispose();
                }
            }
        }

        private void RunViewFieldAttributes()
        {
            DataSourceTreeNode itemdstn = (DataSourceTreeNode)this.SelectedNode;
            DataSourceTreeNode surveydstn = (DataSourceTreeNode)itemdstn.Parent;
            Survey s = (Survey)surveydstn.NodeObject;
            SystemObj so = (SystemObj)itemdstn.NodeObject;
            // Level nodes are in neither list below, so they keep the Name read here. Standards
            // and duplicates switch to Value.
            string tablename = so.Name;

            if (itemdstn.NodeType == DataSourceTreeNodeType.Assay
                || itemdstn.NodeType == DataSourceTreeNodeType.MergeData
                || itemdstn.NodeType == DataSourceTreeNodeType.Feature)
            {
                tablename = so.Name;
            }
            else if (itemdstn.NodeType == DataSourceTreeNodeType.Standard || itemdstn.NodeType == DataSourceTreeNodeType.Duplicate)
            {
                tablename = so.Value;
            }

            Ixritra.Desktop.GXNet.CGX_NET cgx = null;
            try
            {
                cgx = new Ixritra.Desktop.GXNet.CGX_NET("ViewAssayAttributeGUI", "V1", 2047, 0, 0);
                // The attribute dialog is loaded and refreshed before read-only mode is set and
                // the Back button is hidden.
                AssayAttributeGUI aag = new AssayAttributeGUI(s, tablename);
                aag.LoadData();
                aag.UpdateView();
                // The editor is reused in read-only mode, and the Back button is hidden because
                // there is no choice step.
                aag.btnBack.Visible = false;
                aag.ReadOnlyState = true;
                aag.ShowDialog(new Win32Window(this.m_application.hWnd));
            }
            catch (Exception e)
            {
                if (String.IsNullOrEmpty(e.Message))
                {
                    return;
                }
                System.Windows.Forms.MessageBox.Show("Operation to view assay attributes failed.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                if (cgx != null)
                {
                    cgx.Dispose();
                }
            }
        }

        private void RunImportFieldAttributes()
        {
            DataSourceTreeNode itemdstn = (DataSourceTreeNode)this.SelectedNode;
            SystemObj so = (SystemObj)itemdstn.NodeObject;
            // As for viewing, Name is the default and Value replaces it only for standards and
            // duplicates.
            String tablename = so.Name;
            DataSourceTreeNode surveydstn = (DataSourceTreeNode)itemdstn.Parent;
            Survey s = (Survey)surveydstn.NodeObject;

            if (itemdstn.NodeType == DataSourceTreeNodeType.Assay
                || itemdstn.NodeType == DataSourceTreeNodeType.MergeData
                || itemdstn.NodeType == DataSourceTreeNodeType.Feature)
            {
                tablename = so.Name;
            }
            else if (itemdstn.NodeType == DataSourceTreeNodeType.Standard || itemdstn.NodeType == DataSourceTreeNodeType.Duplicate)
            {
                tablename = so.Value;
            }

            Ixritra.Desktop.GXNet.CGX_NET cgx = null;
            try
            {
                cgx = new Ixritra.Desktop.GXNet.CGX_NET("import field attributes", "V1", 2047, 0, 0);
                // The import dialog receives the survey and table name and is shown modally. Its
                // result is not checked, and the tree is not rebuilt.
                ImportAssayAttributeGUI iaa = new ImportAssayAttributeGUI(s, tablename);
                iaa.ShowDialog(new Win32Window(this.m_application.hWnd));
            }
            catch (Exception e)
            {
                if (String.IsNullOrEmpty(e.Message))
                {
                    return;
                }
                System.Windows.Forms.MessageBox.Show("Operation to import field attributes failed.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                if (cgx != null)
                {
                    cgx.Dispose();
                }
            }
        }

        private void RunExportFieldAttributes()
        {
            DataSourceTreeNode itemdstn = (DataSourceTreeNode)this.SelectedNode;
            SystemObj so = (SystemObj)itemdstn.NodeObject;
            String tablename = so.Name;
            DataSourceTreeNode surveydstn = (DataSourceTreeNode)itemdstn.Parent;
            Survey s = (Survey)surveydstn.NodeObject;

            if (itemdstn.NodeType == DataSourceTreeNodeType.Assay
                || itemdstn.NodeType == DataSourceTreeNodeType.MergeData
                || itemdstn.NodeType == DataSourceTreeNodeType.Feature)
            {
                tablename = so.Name;
            }
            else if (itemdstn.NodeType == DataSourceTreeNodeType.Standard || itemdstn.NodeType == DataSourceTreeNodeType.Duplicate)
            {
                tablename = so.Value;
            }

            Ixritra.Desktop.GXNet.CGX_NET cgx = null;
            try
            {
                cgx = new Ixritra.Desktop.GXNet.CGX_NET("export field attributes", "V1", 2047, 0, 0);
                // The export dialog is set up and shown like the import dialog, with the survey
                // and the chosen table name.
                ExportAssayAttributeGUI exportFalg = new ExportAssayAttributeGUI(s, tablename);
                exportFalg.ShowDialog(new Win32Window(this.m_application.hWnd));
            }
            catch (Exception e)
            {
                if (String.IsNullOrEmpty(e.Message))
                {
                    return;
                }
                System.Windows.Forms.MessageBox.Show("Operation to export field attributes failed.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                if (cgx != null)
                {
                    cgx.Dispose();
                }
            }
        }

        private void ProjectCommand(DataSourceOperationType dsot)
        {
            // SelectedNode is read without a null check. A project node is expected, because both
            // callers act on a project node.
            DataSourceTreeNode dstn = (DataSourceTreeNode)this.SelectedNode;
            // Acts only when a project node is selected. Only on OK does the node take the edited
            // project and its name.
            if (dstn.NodeType == DataSourceTreeNodeType.Project)
            {
                Project p = (Project)dstn.NodeObject;

                Ixritra.Desktop.GXNet.CGX_NET cgx = null;
                try
                {
                    cgx = new Ixritra.Desktop.GXNet.CGX_NET("ProjectGUI", "V1", 2047, 0, 0);
                    // The project dialog gets the application and the project object. On OK the
                    // node takes the dialog's CurrentProject, which may be a different object.
                    ProjectGUI projectgui = new ProjectGUI(this.m_application, p);
                    if (DialogResult.OK == projectgui.ShowDialog(new Win32Window(this.m_application.hWnd)))
                    {
                        dstn.NodeObject = projectgui.CurrentProject;
                        dstn.Text = projectgui.CurrentProject.Name;
                    }
                }
                catch (Exception e)
                {
                    if (String.IsNullOrEmpty(e.Message))
                    {
                        return;
                    }
                }
                finally
                {
                    if (cgx != null)
                    {
                        cgx.Dispose();
                    }
                }
            }
        }

        private void SurveyCommand(DataSourceOperationType dsot)
        {
            // The node type decides the action. A project node adds a survey, a survey node edits
            // it, and any other type opens nothing.
            DataSourceTreeNode dstn = (DataSourceTreeNode)this.SelectedNode;
            Ixritra.Desktop.GXNet.CGX_NET cgx = null;
            try
            {
                cgx = new Ixritra.Desktop.GXNet.CGX_NET("Survey_GXNET", "V1", 2047, 0, 0);
                // A project node adds a new survey, and a survey node edits that survey. The dsot
                // argument is not read, and the node type decides which happens.
                if (dstn.NodeType == DataSourceTreeNodeType.Project)
                {
                    Project p = (Project)dstn.NodeObject;
                    // No survey is passed for a new one. After OK, the dialog's CurrentSurvey is
                    // the survey that FindSurveyNode selects in the rebuilt tree.
                    SurveyGUI surveygui = new SurveyGUI(p, null, DataSourceOperationType.Add);
                    if (DialogResult.OK == surveygui.ShowDialog(new Win32Window(this.m_application.hWnd)))
                    {
                        // A new survey needs a rebuild to appear, and the new survey is then
                        // selected.
                        this.LoadData();
                        this.FindSurveyNode(surveygui.CurrentSurvey);
                    }
                }
                if (dstn.NodeType == DataSourceTreeNodeType.Survey)
                {
                    DataSourceTreeNode parent = (DataSourceTreeNode)dstn.Parent;
                    // The owning project is read from the parent node and given to the dialog
                    // together with the survey being edited.
                    Project p = (Project)parent.NodeObject;
                    Survey s = (Survey)dstn.NodeObject;
                    SurveyGUI surveygui = new SurveyGUI(p, s, DataSourceOperationType.Update);
                    if (DialogResult.OK == surveygui.ShowDialog(new Win32Window(this.m_application.hWnd)))
                    {
                        // An edit only updates this node's object and text in place, without a
                        // rebuild.
                        dstn.NodeObject = surveygui.CurrentSurvey;
                        dstn.Text = surveygui.CurrentSurvey.Name;
                    }
                }
            }
            catch (Exception e)
            {
                if (String.IsNullOrEmpty(e.Message))
                {
                    return;
                }
            }
            finally
            {
                if (cgx != null)
                {
                    cgx.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// components is never set in this class, so only the base TreeView is disposed.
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
        /// The tree fills its container and keeps its selection visible without focus. LabelEdit
        /// lets F2 and clicks start renames that AfterLabelEdit checks. The three mouse and edit
        /// handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HideSelection = false;
            this.LabelEdit = true;
            this.Size = new System.Drawing.Size(300, 500);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvDataSource_MouseDoubleClick);
            this.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvDataSource_AfterLabelEdit);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvDataSource_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
