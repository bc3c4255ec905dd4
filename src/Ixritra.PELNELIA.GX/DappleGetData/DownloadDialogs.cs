// The seeker's download dialogs: the question asked before a file is overwritten and the
// disclaimers of the datasets to download.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using Ixritra.PELNELIA.GX.Seeker.DownloadAndOpen;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.PELNELIA.GX.DappleGetData
{
    /// <summary>
    /// Asks whether a file is overwritten: Yes, No, Yes to all (DialogResult.Ignore) or Cancel.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    public class OverwriteDialog : TranslateForm
    {
        public OverwriteDialog(string message, IWin32Window owner)
        {
            // The as cast yields null when the owner is not a Form, so the dialog then opens
            // without an owner.
            Owner = owner as Form;
            Text = _("Overwrite");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 110);
            Controls.Add(new Label { Name = "labelMessage", Text = message, Location = new Point(12, 12), Size = new Size(396, 50) });
            AddButton("buttonYes", _("&Yes"), DialogResult.Yes, 12);
            AddButton("buttonNo", _("&No"), DialogResult.No, 112);
            AddButton("buttonYesToAll", _("Yes to &all"), DialogResult.Ignore, 212);
            // Only Cancel is set as the CancelButton, so Esc or closing the window returns Cancel;
            // no AcceptButton is set, so Enter does not choose an answer by default.
            CancelButton = AddButton("buttonCancel", _("Cancel"), DialogResult.Cancel, 312);
        }

        /// <summary>
        /// Puts every button in one row at y 72 with width 90; callers step the left edge by 100,
        /// e.g. 12 to 102, then 112 to 202, leaving 10-pixel gaps and ending at 402 inside the
        /// 420-wide client area.
        /// </summary>
        private Button AddButton(string name, string text, DialogResult result, int left)
        {
            var button = new Button { Name = name, Text = text, DialogResult = result, Location = new Point(left, 72), Size = new Size(90, 26) };
            Controls.Add(button);
            return button;
        }
    }

    /// <summary>
    /// Reads the disclaimer of each DAP dataset to download from its server; shows those there are
    /// with OK (go on) and Cancel.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    public class DatasetDisclaimer : TranslateForm
    {
        /// <summary>
        /// Holds the dataset title and its disclaimer text, in dataset order; entries with the same
        /// title are all kept and shown.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> disclaimers = new List<KeyValuePair<string, string>>();

        internal DatasetDisclaimer(List<Dataset> datasets, List<DatasetDownloadParameters> parameters)
        {
            // A dataset is skipped when it is not a DapDataset, when its server URL is not in the
            // server list, or when that server is not a DAPServer.
            foreach (var dataset in datasets)
            {
                var dap = dataset as DapDataset;
                if (dap == null || !Servers.Instance.ListOfServers.Contains(dap.ServerUrl))
                {
                    continue;
                }
                var server = Servers.Instance.ListOfServers[dap.ServerUrl] as DAPServer;
                if (server == null)
                {
                    continue;
                }
                // The connection returns a file path; only an existing, non-empty path is read.
                string file = server.Connection.GetDisclaimer(dap);
                if (!string.IsNullOrEmpty(file) && File.Exists(file))
                {
                    string text = File.ReadAllText(file);
                    // The file is deleted right after reading, even when its text turns out blank.
                    File.Delete(file);
                    // Blank or whitespace-only text is dropped, so it adds no section and does not
                    // make HasDisclaimer true.
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        disclaimers.Add(new KeyValuePair<string, string>(dap.Title, text));
                    }
                }
            }

            // The form is built even when no disclaimer was found, so callers should check
            // HasDisclaimer before showing it.
            Text = _("Disclaimer");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(500, 360);
            var box = new RichTextBox { Name = "richTextBoxDisclaimer", ReadOnly = true, Location = new Point(12, 12), Size = new Size(476, 300) };
            foreach (var disclaimer in disclaimers)
            {
                // Each entry is a translated heading with the title, then the text, then a blank
                // line to separate it from the next.
                box.AppendText(string.Format(_("Disclaimer for dataset {0}:"), disclaimer.Key) + Environment.NewLine + disclaimer.Value + Environment.NewLine + Environment.NewLine);
            }
            Controls.Add(box);
            var ok = new Button { Name = "buttonOK", Text = _("OK"), DialogResult = DialogResult.OK, Location = new Point(316, 322), Size = new Size(80, 26) };
            var cancel = new Button { Name = "buttonCancel", Text = _("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(408, 322), Size = new Size(80, 26) };
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter returns OK (go on) and Esc returns Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>True when one of the datasets has a disclaimer.</summary>
        public bool HasDisclaimer => disclaimers.Count > 0;
    }
}
