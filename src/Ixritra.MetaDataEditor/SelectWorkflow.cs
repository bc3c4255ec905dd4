// For EditMetadata.bSubmit_Click: picks the workflow a data package goes through. The number
// names the role whose queues are offered (Workflows.Role: 0 user submit queues, 1 review
// queues, 2 publish queues); OK gives the chosen step as WorkflowPath.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.MetaDataEditor
{
    public class SelectWorkflow : Form
    {
        private readonly ComboBox cbWorkflow = new ComboBox();

        public ExecuteWorkflow WorkflowPath { get; private set; }

        public SelectWorkflow(AllowedWorkflowsForRole oWorkflows, int iRole)
        {
            IDictionary<string, WorkflowStep> oQueues;
            // The role number is cast to Workflows.Role. Reviewer picks review queues and
            // DataAdmin picks publish queues; every other value, including one outside the enum,
            // falls to user submit queues.
            switch ((Workflows.Role)iRole)
            {
                case Workflows.Role.Reviewer: oQueues = oWorkflows.ListOfReviewQueues; break;
                case Workflows.Role.DataAdmin: oQueues = oWorkflows.ListOfPublishQueues; break;
                default: oQueues = oWorkflows.ListOfUserSubmitQueues; break;
            }

            Text = "Select Workflow";
            ClientSize = new Size(320, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Workflow", Location = new Point(10, 14), Size = new Size(80, 18) });
            cbWorkflow.Name = "cbWorkflow";
            cbWorkflow.DropDownStyle = ComboBoxStyle.DropDownList;
            cbWorkflow.Location = new Point(90, 10);
            cbWorkflow.Size = new Size(220, 21);
            // The WorkflowStep objects themselves are the items, so the list shows each step's
            // ToString and OK can cast the selection back.
            foreach (WorkflowStep oStep in oQueues.Values)
                cbWorkflow.Items.Add(oStep);
            // The first queue is preselected so OK works at once; with no queues nothing is
            // selected.
            if (cbWorkflow.Items.Count > 0)
                cbWorkflow.SelectedIndex = 0;
            Controls.Add(cbWorkflow);
            Button bOK = new Button { Text = "OK", Name = "bOK", Location = new Point(150, 55), Size = new Size(75, 25) };
            Button bCancel = new Button { Text = "Cancel", Name = "bCancel", Location = new Point(235, 55), Size = new Size(75, 25) };
            bOK.Click += bOK_Click;
            bCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            Controls.Add(bOK);
            Controls.Add(bCancel);
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // With an empty list the cast yields null, so OK does nothing and only Cancel closes
            // the dialog.
            WorkflowStep oStep = cbWorkflow.SelectedItem as WorkflowStep;
            if (oStep == null)
                return;
            // WorkflowPath is set only on this path, so it stays null after Cancel.
            WorkflowPath = new ExecuteWorkflow(oStep);
            DialogResult = DialogResult.OK;
        }
    }
}
