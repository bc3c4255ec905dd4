using System.Linq;
using System.Xml;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// A determination if the role list is in the table.  Rows that match
    /// the character encoded user name where in are used to determine wich
    /// workflow step to invoke.
    /// </summary>
    public class DatabaseRoleTable
    {
        /// <summary>
        /// The table name in the database
        /// </summary>
        public string Table { get; private set; }

        /// <summary>
        /// The user name column in the table.  This will be a character encoded user name.
        /// </summary>
        public string UserNameColumn { get; private set; }

        /// <summary>
        /// The workflow column in the table.  This workflow must match the parents workflow for the 
        /// comparison to be evaluated.
        /// </summary>
        public string WorkflowColumn { get; private set; }

        /// <summary>
        /// The role colum name.  This colum has to match our the internal roles for this table
        /// as well as match the role we are comparating.
        /// </summary>
        public string RoleColumn { get; private set; }

        /// <summary>
        /// The workflow step will be read from the step column.  The record that matches we will
        /// use the workflow step index and this table to determine what workflow step to invoke.
        /// </summary>
        public string StepColumn { get; private set; }

        #region Constructors/Evaluators

        /// <summary>
        /// All five attributes are required. GetNamedItem returns null for a missing one, so
        /// reading .Value throws NullReferenceException. Attributes is null for a node that is not
        /// an element, which also throws. Names are stored as written, with no trimming or checks
        /// that the table or columns exist.
        /// </summary>
        public DatabaseRoleTable(XmlNode roleNode)
        {
            Table = roleNode.Attributes.GetNamedItem("table").Value;
            UserNameColumn = roleNode.Attributes.GetNamedItem("userNameColumn").Value;
            WorkflowColumn = roleNode.Attributes.GetNamedItem("workflowColumn").Value;
            RoleColumn = roleNode.Attributes.GetNamedItem("roleColumn").Value;
            StepColumn = roleNode.Attributes.GetNamedItem("stepColumn").Value;
        }

        #endregion
    }
}
