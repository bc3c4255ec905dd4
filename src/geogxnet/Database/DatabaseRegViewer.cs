/*
 * Edits a dictionary of key/value pairs in a two-column grid, and can hide the keys that don't
 * start with a prefix without losing them. Setting Values clears the grid, adds the pairs that
 * pass the filter as rows and moves the others into a hidden store. Reading Values merges the
 * hidden pairs with the grid rows, and the rows win on equal keys. ReservedWords must be set
 * before Values, because key cells are made read-only only while rows are added. SetFilter reads
 * all pairs back and sets them again under the new prefix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ixritra.GX.Database
{
    /// <summary>
    /// Editor of a database's registry entries (key/value pairs), the header editor of
    /// ExportAsegEsf: Values in and out, ReservedWords (comma-separated keys whose
    /// names stay fixed), SetFilter (only keys starting with the prefix are shown when asked; the
    /// others come back unchanged), HelpTopicID.
    /// </summary>
    public class DatabaseRegViewer : Form
    {
        private readonly DataGridView m_grid = new DataGridView();
        /// <summary>
        /// Holds the pairs that the filter keeps out of the grid. It is replaced on each set of
        /// Values, so pairs never build up across filter changes.
        /// </summary>
        private Dictionary<string, string> m_hidden = new Dictionary<string, string>();
        private string m_filter = string.Empty;
        private bool m_filterOn;

        public DatabaseRegViewer()
        {
            Text = "Database registry";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 320);
            m_grid.SetBounds(10, 10, 400, 265);
            m_grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_grid.Columns.Add("Key", "Key");
            m_grid.Columns.Add("Value", "Value");
            m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ok.SetBounds(250, 285, 75, 23);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            cancel.SetBounds(335, 285, 75, 23);
            Controls.AddRange(new Control[] { m_grid, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Starts as "" rather than null because the Values setter splits it.
            ReservedWords = string.Empty;
        }

        /// <summary>Help topic of the dialog</summary>
        public string HelpTopicID { get; set; }

        /// <summary>Keys (comma-separated) whose names can't be edited</summary>
        public string ReservedWords { get; set; }

        /// <summary>Shows only the keys starting with prefix (when on)</summary>
        public void SetFilter(string prefix, bool on)
        {
            // Reading Values first keeps both the hidden pairs and any edits already made in the
            // grid. Turning the filter off with on = false therefore shows every pair again.
            Dictionary<string, string> all = Values;
            m_filter = prefix ?? string.Empty;
            m_filterOn = on;
            Values = all;
        }

        /// <summary>The pairs edited</summary>
        public Dictionary<string, string> Values
        {
            get
            {
                // Rows are written over a copy of the hidden pairs, so a row whose key equals a
                // hidden key replaces its value. Of two rows with the same key, the later one
                // wins, and an empty key cell becomes the key "".
                Dictionary<string, string> values = new Dictionary<string, string>(m_hidden);
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    // Skips the grid's blank entry row, which holds no pair.
                    if (row.IsNewRow)
                        continue;
                    string key = Convert.ToString(row.Cells[0].Value) ?? string.Empty;
                    values[key] = Convert.ToString(row.Cells[1].Value) ?? string.Empty;
                }
                return values;
            }
            set
            {
                m_grid.Rows.Clear();
                m_hidden = new Dictionary<string, string>();
                // For example, "NAME, TYPE" gives the reserved keys "NAME" and "TYPE". These match
                // keys case-sensitively, while the prefix filter ignores case.
                string[] reserved = ReservedWords.Split(',').Select(w => w.Trim()).ToArray();
                foreach (KeyValuePair<string, string> pair in value)
                {
                    // The filter acts only when it is on and the prefix is not empty. With the
                    // prefix "X_", both "X_ONE" and "x_two" stay in the grid, and "Y" goes into
                    // the hidden store.
                    if (m_filterOn && m_filter.Length > 0 && !pair.Key.StartsWith(m_filter, StringComparison.OrdinalIgnoreCase))
                    {
                        m_hidden[pair.Key] = pair.Value;
                        continue;
                    }
                    int i = m_grid.Rows.Add(pair.Key, pair.Value);
                    // Only the key cell is locked, so a reserved key's value can still be edited.
                    if (reserved.Contains(pair.Key))
                        m_grid.Rows[i].Cells[0].ReadOnly = true;
                }
            }
        }
    }
}
