// DefineLatLon: the dialog that PropertiesEditor opens to set a view's latitude/longitude range, like
// its X/Y sibling DefineXY: the four
// limits in degrees, shown for the view named, handed back on OK.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MapTemplate
{
    /// <summary>
    /// The constructor is private, so the dialog is only made through GetLatLonInfo. Values enter
    /// through the constructor array and leave through Read.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class DefineLatLon : Form
    {
        /// <summary>
        /// Index order is minimum latitude, minimum longitude, maximum latitude, maximum longitude.
        /// The labels, the values array and the ref parameters all use this same order.
        /// </summary>
        private readonly TextBox[] m_boxes = new TextBox[4];

        private DefineLatLon(string strSource, double[] values)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = string.Format(LanguageUtil.Translate("Latitude/longitude range of {0}", GetType()), strSource);
            ClientSize = new Size(300, 180);
            string[] labels = { "Minimum latitude", "Minimum longitude", "Maximum latitude", "Maximum longitude" };
            for (int i = 0; i < 4; i++)
            {
                Controls.Add(new Label { Text = LanguageUtil.Translate(labels[i], GetType()), Location = new Point(10, 13 + 30 * i), Size = new Size(140, 20) });
                m_boxes[i] = new TextBox { Location = new Point(160, 10 + 30 * i), Size = new Size(130, 22) };
                // A value of exactly -1e32 shows as an empty box. Other values use the round-trip
                // R format in the current culture, the same culture Read parses with, so an
                // untouched value reads back unchanged.
                m_boxes[i].Text = values[i] == -1e32 ? "" : values[i].ToString("R", CultureInfo.CurrentCulture);
                Controls.Add(m_boxes[i]);
            }
            Button ok = new Button { Text = LanguageUtil.Translate("OK", GetType()), Location = new Point(120, 140), Size = new Size(80, 25) };
            Button cancel = new Button { Text = LanguageUtil.Translate("Cancel", GetType()), DialogResult = DialogResult.Cancel, Location = new Point(210, 140), Size = new Size(80, 25) };
            // The OK button has no DialogResult of its own, so both Enter and clicks go through
            // Read. If Read fails, it shows its message and the dialog stays open.
            ok.Click += delegate { if (Read(out double[] v)) { DialogResult = DialogResult.OK; Close(); } };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The four limits; latitudes within -90..90, longitudes within -180..360, minimum below maximum.</summary>
        private bool Read(out double[] values)
        {
            values = new double[4];
            for (int i = 0; i < 4; i++)
            {
                // Stops at the first box that is empty or not a number, and reports only that one
                // message.
                if (!double.TryParse(m_boxes[i].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out values[i]))
                {
                    MessageBox.Show(this, LanguageUtil.Translate("Please enter all four limits.", GetType()), Text);
                    return false;
                }
            }
            // Each minimum must be strictly below its maximum. Latitudes 10 to 5, or 0 to 0, are
            // refused, while longitudes -180 to 360 pass.
            if (values[0] < -90 || values[2] > 90 || values[1] < -180 || values[3] > 360 || values[0] >= values[2] || values[1] >= values[3])
            {
                MessageBox.Show(this, LanguageUtil.Translate("The limits are out of range, or a minimum is not below its maximum.", GetType()), Text);
                return false;
            }
            return true;
        }

        public static DialogResult GetLatLonInfo(string strSource, ref double dLatMin, ref double dLonMin, ref double dLatMax, ref double dLonMax, CIPJ oIPJ)
        {
            using (DefineLatLon dlg = new DefineLatLon(strSource, new[] { dLatMin, dLonMin, dLatMax, dLonMax }))
            {
                DialogResult result = dlg.ShowDialog();
                // Read runs again on the closed, not yet disposed form to collect the numbers,
                // which already passed in the click handler. On Cancel the ref values keep their
                // inputs.
                if (result == DialogResult.OK && dlg.Read(out double[] v))
                {
                    dLatMin = v[0]; dLonMin = v[1]; dLatMax = v[2]; dLonMax = v[3];
                }
                return result;
            }
        }
    }
}
