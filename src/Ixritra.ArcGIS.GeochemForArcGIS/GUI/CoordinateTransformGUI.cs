// Opened by CoordinateSystemGUI's "local coordinate system" button: edits a survey's local
// coordinate system (on/off, the map point of the local origin, the azimuth of the
// local y axis).
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// Modal dialog. Values come in through the constructor and go out through
    /// CurrentLocalCoordinateTransform. The OK and Cancel buttons carry their own DialogResult, so
    /// clicking either one closes the form with that result.
    /// </summary>
    public class CoordinateTransformGUI : Form
    {
        private readonly CheckBox chkEnabled = new CheckBox { Text = "Use a local coordinate system", Left = 10, Top = 10, Width = 260 };
        private readonly TextBox txtX = new TextBox { Left = 120, Top = 40, Width = 150 };
        private readonly TextBox txtY = new TextBox { Left = 120, Top = 70, Width = 150 };
        private readonly TextBox txtAzimuth = new TextBox { Left = 120, Top = 100, Width = 150 };

        public CoordinateTransformGUI(CoordinateTransformObj current)
        {
            Text = "Local Coordinate System";
            ClientSize = new System.Drawing.Size(290, 170);
            Controls.Add(chkEnabled);
            Controls.Add(new Label { Text = "Origin X", Left = 10, Top = 43, Width = 100 });
            Controls.Add(txtX);
            Controls.Add(new Label { Text = "Origin Y", Left = 10, Top = 73, Width = 100 });
            Controls.Add(txtY);
            Controls.Add(new Label { Text = "Azimuth", Left = 10, Top = 103, Width = 100 });
            Controls.Add(txtAzimuth);
            Button ok = new Button { Text = "OK", Left = 110, Top = 135, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Left = 195, Top = 135, DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            // A null current shows a new object's defaults: the box unchecked and 0 in all three
            // text boxes, because CoordinateTransformObj sets no initial values.
            CoordinateTransformObj c = current ?? new CoordinateTransformObj();
            chkEnabled.Checked = c.Enabled;
            // Invariant formatting matches the invariant parse in the property below. An unedited
            // 1234.5 therefore reads back as 1234.5, even where the user's culture writes a
            // decimal comma.
            txtX.Text = c.X.ToString(CultureInfo.InvariantCulture);
            txtY.Text = c.Y.ToString(CultureInfo.InvariantCulture);
            txtAzimuth.Text = c.Azimuth.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The system as edited (values that are no numbers read as 0).</summary>
        public CoordinateTransformObj CurrentLocalCoordinateTransform
        {
            get
            {
                // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
                // spaces, but no group separators. So "1,000" or an empty box becomes 0 instead of
                // raising an error.
                Func<string, double> num = s => { double d; return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0.0; };
                // A new object is built on every read, so the dialog never changes the object
                // passed to the constructor.
                return new CoordinateTransformObj { Enabled = chkEnabled.Checked, X = num(txtX.Text), Y = num(txtY.Text), Azimuth = num(txtAzimuth.Text) };
            }
        }
    }
}
