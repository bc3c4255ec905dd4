/*
 * Wraps a data source object in a Windows Forms tree node and records its kind, so a tree can show
 * projects, surveys, assays, graphs and similar entries. The constructor reads the object's ID and
 * a display label once, choosing which member to read by node type. IsEqual later decides whether
 * two nodes point at the same record. NodeObject, NodeType and ID can be reassigned afterwards,
 * but none of these setters refresh the others or the node's Text, so a caller who swaps the
 * object must also set the ID where it matters.
 */
using System;

using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.GUI.Control
{
    /// <summary>
    /// Add new tree node to load database information.
    /// </summary>
    public class DataSourceTreeNode: System.Windows.Forms.TreeNode
    {
        #region Attributes
        /// <summary>
        /// The id of the node object
        /// </summary>
        private int id;

        /// <summary>
        /// The object of the node
        /// </summary>
        private object nodeObject;

        /// <summary>
        /// Type of the node
        /// </summary>
        private DataSourceTreeNodeType nodeType;
        #endregion

        #region Constructor Methods
        /// <summary>
        /// Initialize a new instance of the <see cref="DataSourceTreeNode" /> class.
        /// </summary>
        /// <param name="obj">Object to represent.</param>
        /// <param name="dstnt">Tree node type.</param>
        public DataSourceTreeNode(object obj, DataSourceTreeNodeType dstnt)
        {
            // The object must match the kind given, because each case below casts it to Project,
            // Survey or SystemObj; a mismatched object throws InvalidCastException, and a null
            // object throws NullReferenceException when its member is read.
            nodeObject = obj;
            nodeType = dstnt;
            switch (nodeType)
            {
                // Project and Survey objects are read through their own types; every other handled
                // kind is read as SystemObj.
                case DataSourceTreeNodeType.Project:
                    id = ((Project)nodeObject).ID;
                    Text = ((Project)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.Survey:
                    id = ((Survey)nodeObject).ID;
                    Text = ((Survey)nodeObject).Name;
                    break;
                // Survey details take their label from Name, as the graph kinds further down do.
                case DataSourceTreeNodeType.SurveyDetail:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                // From here through DrillHole the label is the object's Description rather than
                // its Name.
                case DataSourceTreeNodeType.Assay:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Description;
                    break;
                case DataSourceTreeNodeType.LevelAssay:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Description;
                    break;
                case DataSourceTreeNodeType.MergeData:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Description;
                    break;
                case DataSourceTreeNodeType.Feature:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Description;
                    break;
                case DataSourceTreeNodeType.Standard:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Description;
                    break;
                case DataSourceTreeNodeType.Duplicate:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Description;
                    break;
                case DataSourceTreeNodeType.DrillHole:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Description;
                    break;
                // Each graph kind keeps the object's ID and shows its Name.
                case DataSourceTreeNodeType.HistogramGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.ProbabilityGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.ScatterGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.BoxplotGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.TernaryGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.StandardGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.DuplicateGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.MultihistogramGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.MultiprobabilityGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.MultiscatterGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                case DataSourceTreeNodeType.CorrelationGraph:
                    id = ((SystemObj)nodeObject).ID;
                    Text = ((SystemObj)nodeObject).Name;
                    break;
                // An Element node sets nothing, so id stays 0 and Text keeps the base TreeNode
                // value; a NodeType value not listed in this switch is handled the same way.
                case DataSourceTreeNodeType.Element:
                    break;

            }

        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Compares a DataSourceTreeNode to this instance.
        /// </summary>
        /// <param name="dstna">A DataSourceTreeNode.</param>
        /// <param name="dstnb">A DataSourceTreeNode.</param>
        /// <returns>True if both nodes are the same.</returns>
        public static bool IsEqual(DataSourceTreeNode dstna, DataSourceTreeNode dstnb)
        {
            SystemObj objecta;
            SystemObj objectb;
            // The first node's type picks the rule, so dstna must not be null; each rule also
            // requires the second node to have the same type.
            switch (dstna.nodeType)
            {
                // Project and Survey nodes compare the id captured at construction or later set
                // through ID; for example, two Project nodes that both hold 7 are equal even if
                // their objects differ.
                case DataSourceTreeNodeType.Project:
                    {
                        return (dstna.nodeType == dstnb.nodeType && dstna.id == dstnb.id);
                    }
                case DataSourceTreeNodeType.Survey:
                    {
                        return (dstna.nodeType == dstnb.nodeType && dstna.id == dstnb.id);
                    }
                // For these kinds the IDs are read from the current NodeObject values rather than
                // the stored id, so a reassigned NodeObject changes the outcome. Both objects are
                // cast before the types are compared, so dstnb's object has to be a SystemObj or
                // the cast throws.
                case DataSourceTreeNodeType.SurveyDetail:
                case DataSourceTreeNodeType.Assay:
                case DataSourceTreeNodeType.MergeData:
                case DataSourceTreeNodeType.Duplicate:
                case DataSourceTreeNodeType.Standard:
                case DataSourceTreeNodeType.Feature:
                case DataSourceTreeNodeType.DrillHole:
                    {
                        objecta = (SystemObj)dstna.NodeObject;
                        objectb = (SystemObj)dstnb.NodeObject;
                        return (dstna.nodeType == dstnb.nodeType && objecta.ID == objectb.ID);
                    }
                // Element, LevelAssay and every graph kind end up here, so such nodes are never
                // reported equal, not even a node compared with itself.
                default:
                    {
                        return false;
                    }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the object of the node.
        /// </summary>
        public object NodeObject
        {
            get
            {
                return nodeObject;
            }
            // Setting a new object leaves id and Text as they were.
            set
            {
                nodeObject = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the node.
        /// </summary>
        public DataSourceTreeNodeType NodeType
        {
            get
            {
                return nodeType;
            }
            // Changing the type changes which rule IsEqual applies, but the object is not read
            // again.
            set
            {
                nodeType = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the node.
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
            // The stored id is what IsEqual compares for Project and Survey nodes; the other kinds
            // ignore it.
            set
            {
                id = value;
            }
        }

        #endregion
    }
}
