using System.Xml;

namespace Ixritra.MetaDataEditor
{
    using System;
    using System.Linq;

    /// <summary>
    /// Cursor over a Workflow's steps. The index runs from 0 up to Count or beyond. Any index at or
    /// past Count means finished, and Current is then null.
    /// </summary>
    public class ExecuteWorkflow
    {
        #region xmlTags

        private static readonly string XML_ATTR_NAME = "name";
        private static readonly string XML_ATTR_STEP = "step";

        #endregion

        /// <summary>
        /// The current workflow (the workflow to execute)
        /// </summary>
        public Workflow Workflow { get; private set; }

        /// <summary>
        /// Parse does not check this element name. It only reads the first child's attributes.
        /// </summary>
        private readonly string XML_TAG_EXECUTE_WORKFLOW = "execute_workflow";

        /// <summary>
        /// The current workflow step
        /// </summary>
        private int currentWorkflowStep;

        /// <summary>
        /// The current workflow step.  Null once the workflow is finished
        /// </summary>
        public WorkflowStep Current
        {
            get
            {
                if (currentWorkflowStep >= Workflow.WorkflowSteps.Count)
                {
                    return null;
                }

                return Workflow.WorkflowSteps[currentWorkflowStep];
            }
        }

        /// <summary>
        /// A determination if we are done with the workflow
        /// </summary>
        public bool IsFinished
        {
            get
            {
                return currentWorkflowStep >= Workflow.WorkflowSteps.Count;
            }
        }

        #region Constructors/Evaluators

        /// <summary>
        /// Create a new workflow execution.  Initialized at the first step
        /// </summary>
        /// <param name="workflow"></param>
        public ExecuteWorkflow(Workflow workflow)
        {
            if (workflow == null)
            {
                throw new ArgumentNullException("workflow");
            }

            Workflow = workflow;
            currentWorkflowStep = 0;
        }

        /// <summary>
        /// Create a new workflow execution starting at a certain step
        /// </summary>
        /// <param name="step"></param>
        public ExecuteWorkflow(WorkflowStep step)
        {
            if (step == null)
            {
                throw new ArgumentNullException("step");
            }

            Workflow = step.Workflow;
            // IndexOf returns the first match. If step is missing from its own workflow's list,
            // the index becomes -1 and Current throws.
            currentWorkflowStep = step.Workflow.WorkflowSteps.IndexOf(step);
        }

        /// <summary>
        /// Create a copy of an workflow execution
        /// </summary>
        /// <param name="workflow"></param>
        public ExecuteWorkflow(ExecuteWorkflow workflow)
        {
            if (workflow == null)
            {
                throw new ArgumentNullException("workflow");
            }

            Workflow = workflow.Workflow;
            // Both copies share the same Workflow object but keep separate positions, so moving
            // one does not move the other.
            currentWorkflowStep = workflow.currentWorkflowStep;
        }

        /// <summary>
        /// Load ExecuteWorkflow From Xml
        /// </summary>
        /// <param name="oParent"></param>
        /// <param name="workflows">All the workflow possible</param>
        public static ExecuteWorkflow Parse(XmlNode oParent, Workflows workflows)
        {
            // Expects the element Save wrote to be oParent's first child. A missing name or step
            // attribute throws NullReferenceException. A non-numeric step throws FormatException.
            XmlNode oSelectedNode = oParent.FirstChild;
            XmlNode oAttributeItem = oSelectedNode.Attributes.GetNamedItem(XML_ATTR_NAME);

            string sName = oAttributeItem.Value;

            oAttributeItem = oSelectedNode.Attributes.GetNamedItem(XML_ATTR_STEP);
            int iCurrentStep = int.Parse(oAttributeItem.Value);

            if (!workflows.ListOfWorkflows.ContainsKey(sName))
            {
                return null;
            }

            Workflow workflow = workflows.ListOfWorkflows[sName];

            // A finished state saves step equal to Count, so it loads back as null here, as does
            // an unknown workflow name.
            if (iCurrentStep < 0 || iCurrentStep >= workflow.WorkflowSteps.Count)
            {
                return null;
            }

            WorkflowStep Step = workflow.WorkflowSteps[iCurrentStep];

            return new ExecuteWorkflow(Step);
        }

        #endregion

        #region Workflow Commands

        /// <summary>
        /// The index keeps growing past the end. With 3 steps at index 2, the call moves to 3 and
        /// returns false, and further calls still increment.
        /// </summary>
        public bool MoveNext()
        {
            currentWorkflowStep++;

            return currentWorkflowStep < Workflow.WorkflowSteps.Count;
        }

        public void MovePrevious()
        {
            // Clamped at 0, and only ever steps back one index. With 3 steps at index 5, it moves
            // to 4, which is still finished.
            currentWorkflowStep = Math.Max(0, currentWorkflowStep - 1);
        }

        #endregion

        #region Xml IO

        /// <summary>
        /// Save in Xml the current workflow state (workflow name and step index)
        /// </summary>
        /// <param name="oParent"></param>
        public void Save(XmlNode oParent)
        {
            // OwnerDocument is null when oParent is itself an XmlDocument, so pass an element.
            // Parse reads only oParent.FirstChild, so the round trip relies on this element being
            // first.
            XmlElement oSelectedNode = oParent.OwnerDocument.CreateElement(XML_TAG_EXECUTE_WORKFLOW);

            XmlAttribute oAttributeNode = oParent.OwnerDocument.CreateAttribute(XML_ATTR_NAME);
            oAttributeNode.Value = Workflow.Name;
            oSelectedNode.Attributes.Append(oAttributeNode);

            oAttributeNode = oParent.OwnerDocument.CreateAttribute(XML_ATTR_STEP);
            oAttributeNode.Value = currentWorkflowStep.ToString();
            oSelectedNode.Attributes.Append(oAttributeNode);

            oParent.AppendChild(oSelectedNode);
        }
        #endregion
    }
}
