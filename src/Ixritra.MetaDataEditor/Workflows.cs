/*
 * Builds workflow definitions from an XML document. Load reads each child of the document
 * element's first child as one Workflow and keys it by name. A Workflow takes name and rejectQueue
 * from its attributes, database details from its first child, and one WorkflowStep from each later
 * child. A step's role comes from its element name and its destination from its trimmed text;
 * Reviewer and DataAdmin steps take their source from the previous step's text, so each step reads
 * the folder the one before writes to. NaturalSort holds shared comparer instances.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Ixritra.MetaDataEditor
{
	public class Workflow
	{
		public string Name { get; private set; }
		public string RejectQueue { get; private set; }
		public string DatabaseServer { get; private set; }
		public string DatabaseName { get; private set; }
		public DatabaseRoleTable RoleTable { get; private set; }

		public IList<WorkflowStep> WorkflowSteps { get; private set; }

		public Workflow(XmlNode xmlCurrentNode)
		{
			if (xmlCurrentNode == null)
				throw new ArgumentNullException("xmlCurrentNode");

			this.WorkflowSteps = new List<WorkflowStep>();

			this.Name = xmlCurrentNode.Attributes.GetNamedItem("name").Value;
			this.RejectQueue = xmlCurrentNode.Attributes.GetNamedItem("rejectQueue").Value;
			this.LoadDatabaseInformation(xmlCurrentNode.FirstChild);
			XmlNode oPrevNode = null;
			// Starts at 1 because child 0 is the database node. oPrevNode is null only for the
			// first step, so WorkflowStep accepts a User step only in first place and rejects
			// every other role there.
			for (int i = 1; i < xmlCurrentNode.ChildNodes.Count; i++)
			{
				XmlNode oCurrentNode = xmlCurrentNode.ChildNodes[i];
				this.WorkflowSteps.Add(new WorkflowStep(this, oCurrentNode, oPrevNode));

				oPrevNode = oCurrentNode;
			}
		}

		private void LoadDatabaseInformation(XmlNode oDatabaseNode)
		{
			this.DatabaseServer = oDatabaseNode.Attributes.GetNamedItem("server").Value;
			this.DatabaseName = oDatabaseNode.Attributes.GetNamedItem("name").Value;
			this.RoleTable = new DatabaseRoleTable(oDatabaseNode.FirstChild);
		}
	}

	public class Workflows
	{
		public enum Role
		{
			/// <summary>
			/// WorkflowStep matches element names to these members without regard to case.
			/// </summary>
			User = 0,
			Reviewer,
			DataAdmin
		}

		public SortedList<string, Workflow> ListOfWorkflows { get; private set; }

		public Workflows()
		{
			ListOfWorkflows = new SortedList<string, Workflow>();
		}

		public bool Load(XmlDocument oDoc)
		{
			if (oDoc == null)
				throw new ArgumentNullException("oDoc");

			XmlNode elementNode = oDoc.DocumentElement;
			XmlNode oWorkflows = elementNode.ChildNodes[0];
			foreach (XmlNode oNode in oWorkflows.ChildNodes)
			{
				Workflow oWorkflow = new Workflow(oNode);
				// SortedList.Add throws ArgumentException on a duplicate name, so workflow names
				// must be unique within the document.
				this.ListOfWorkflows.Add(oWorkflow.Name, oWorkflow);
			}
			return true;
		}
	}

	public class WorkflowStep
	{
		public Workflow Workflow { get; private set; }

		public Workflows.Role Type { get; private set; }
		public string SrcFolder { get; private set; }
		public string DestFolder { get; private set; }

		public WorkflowStep(Workflow parentWorkflow, XmlNode xmlCurrentNode, XmlNode xmlPrevNode)
		{
			if (parentWorkflow == null)
				throw new ArgumentNullException("parentWorkflow");
			if (xmlCurrentNode == null)
				throw new ArgumentNullException("xmlCurrentNode");

			this.Workflow = parentWorkflow;
			// With ignoreCase set, user, Reviewer and DATAADMIN all parse; any other element name
			// throws ArgumentException.
			this.Type = (Workflows.Role)Enum.Parse(typeof(Workflows.Role), xmlCurrentNode.Name, true);
			this.DestFolder = xmlCurrentNode.InnerText.Trim();
			switch (this.Type)
			{
				// SrcFolder stays null for User steps.
				case Workflows.Role.User:
					// validate that there is no previous node
					if (xmlPrevNode != null)
						throw new XmlException("Invalid user node location");
					break;

				case Workflows.Role.Reviewer:

					if (xmlPrevNode == null)
						throw new XmlException("Invalid reviewer node location");
					// The source is the previous node's text, trimmed like DestFolder.
					this.SrcFolder = xmlPrevNode.InnerText.Trim();
					break;

				case Workflows.Role.DataAdmin:
					if (xmlPrevNode == null)
						throw new XmlException("Invalid data admin node location");
					this.SrcFolder = xmlPrevNode.InnerText.Trim();
					break;
			}
		}

		public override string ToString()
		{
			// Shows the owning workflow's name, so every step of one workflow prints the same
			// text.
			return this.Workflow.Name;
		}
	}

	public static class NaturalSort
	{
		public static NaturalStringComparer NaturalStringComparer = new NaturalStringComparer();
		public static NaturalTreeNodeComparer NaturalTreeNodeComparer = new NaturalTreeNodeComparer();
	}
}
