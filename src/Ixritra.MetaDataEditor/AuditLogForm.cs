// Asks who revised a data package, when, and the notes of the revision, before
// DataPackageAction.bSubmit submits it. The flag makes the form read-only (showing
// the package's stored audit values).
using System;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// The three properties read the controls directly, so callers take Notes, RevisedBy and
    /// RevsionDate after ShowDialog returns, from the same form instance.
    /// </summary>
    public class AuditLogForm : Form
    {
        private readonly TextBox tbRevisedBy = new TextBox();
        private readonly DateTimePicker dtRevisionDate = new DateTimePicker();
        private readonly TextBox tbNotes = new TextBox();

        public string Notes { get { return tbNotes.Text; } }
        public string RevisedBy { get { return tbRevisedBy.Text; } }
        public DateTime RevsionDate { get { return dtRevisionDate.Value; } }

        public AuditLogForm(DataPackage oPackage, bool bReadOnly)
        {
            Text = "Audit Log - " + oPackage.Name;
            ClientSize = new Size(360, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Revised by", Location = new Point(10, 12), Size = new Size(90, 18) });
            tbRevisedBy.Name = "tbRevisedBy";
            tbRevisedBy.Location = new Point(100, 10); tbRevisedBy.Size = new Size(250, 20);
            // In edit mode the field starts with the current Windows account name, which the user
            // may still change.
            tbRevisedBy.Text = bReadOnly ? oPackage.AuditRevisedBy : WindowsIdentity.GetCurrent().Name;
            Controls.Add(tbRevisedBy);
            Controls.Add(new Label { Text = "Revision date", Location = new Point(10, 40), Size = new Size(90, 18) });
            dtRevisionDate.Name = "dtRevisionDate";
            dtRevisionDate.Location = new Point(100, 38); dtRevisionDate.Size = new Size(250, 20);
            // A stored date of DateTime.MinValue counts as no date, so read-only mode then shows
            // the current time. Edit mode always starts at now.
            dtRevisionDate.Value = bReadOnly && oPackage.AuditRevisionDate != DateTime.MinValue ? oPackage.AuditRevisionDate : DateTime.Now;
            Controls.Add(dtRevisionDate);
            Controls.Add(new Label { Text = "Notes", Location = new Point(10, 68), Size = new Size(90, 18) });
            tbNotes.Name = "tbNotes";
            tbNotes.Multiline = true;
            tbNotes.Location = new Point(100, 66); tbNotes.Size = new Size(250, 90);
            tbNotes.Text = bReadOnly ? oPackage.AuditNotes : string.Empty;
            Controls.Add(tbNotes);
            // Read-only text boxes still allow selecting and copying. The date picker has no
            // read-only mode, so it is disabled instead.
            tbRevisedBy.ReadOnly = tbNotes.ReadOnly = bReadOnly;
            dtRevisionDate.Enabled = !bReadOnly;
            Button bOK = new Button { Text = "OK", Name = "bOK", Location = new Point(190, 165), Size = new Size(75, 25) };
            Button bCancel = new Button { Text = "Cancel", Name = "bCancel", Location = new Point(275, 165), Size = new Size(75, 25) };
            // Setting DialogResult closes the modal form and makes ShowDialog return that value.
            // AcceptButton and CancelButton below let Enter and Escape do the same.
            bOK.Click += (s, e) => DialogResult = DialogResult.OK;
            bCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            Controls.Add(bOK);
            Controls.Add(bCancel);
            AcceptButton = bOK;
            CancelButton = bCancel;
        }
    }
}
