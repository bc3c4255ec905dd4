/*
 * A Windows Forms control that paints the colour zones of a table file as a gradient across a
 * single button, and lets the user pick another table file by clicking it. Setting ZoneFile can
 * first replace a missing name with a default. It then reloads the itr table, re-reads its zone
 * colours at the current brightness and repaints the button bitmap. ColorZoneFileChanged fires
 * only when the stored name actually changes. An optional track bar, integer edit box and checkbox
 * feed Brightness and Reversed, and those properties write their values back to the attached
 * controls. A small Item struct pairing a value with a key is also declared here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Colour Zone file chooser control.
    /// </summary>
    [TranslationAttribute("core", "GX/Controls")]
    [ToolboxBitmap(typeof(ColorZoneEditControl), "ColorZoneEditControl.bmp")]
    [ToolboxItem(true)]
    [Designer(typeof(DesignContainerControlDesigner))]
    public class ColorZoneEditControl
        : BaseControl, IDesignContainerControl, IStringControl, IIniParameterControl
    {
        /// <summary>
        /// Creates the control.
        /// </summary>
        public ColorZoneEditControl()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Managed resources, including the itr table, are released only on an explicit
            // dispose. ReloadFile is the only place that creates or replaces itr.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (itr != null)
                    itr.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button's size and layout come from the resource file through ApplyResources, and its
        /// Click opens the zone file chooser.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorZoneEditControl));
            zonesButton = new Button();
            SuspendLayout();
            zonesButton.BackColor = SystemColors.Control;
            resources.ApplyResources(zonesButton, "zonesButton");
            zonesButton.ForeColor = Color.Black;
            zonesButton.Name = "zonesButton";
            zonesButton.UseVisualStyleBackColor = false;
            zonesButton.Click += new EventHandler(m_btColor_Click);
            Controls.Add(zonesButton);
            resources.ApplyResources(this, "$this");
            Name = "ColorZoneEditControl";
            ResumeLayout(false);
        }

        /// <summary>
        /// Indicates the filepath to use to load data.
        /// </summary>
        [Description("Sets the current colour zone file.")]
        [Browsable(false)]
        [Category("GX_Parameters")]
        public string ZoneFile
        {
            get { return zoneFile; }
            set
            {
                string backup = zoneFile;
                // Substitution is skipped in design mode, so the designer keeps the typed name. An
                // empty value becomes the runtime default table. A name that doesn't exist as
                // given is cut to its bare file name if iFindPathEx returns 0 for that name, and
                // is otherwise replaced by the default. For example, a missing "C:\old\rain.tbl"
                // that the search finds is stored as "rain.tbl".
                if (replaceFilenameByDefault && !DesignMode)
                {
                    string file = value;
                    if (string.IsNullOrEmpty(file))
                        file = GetDefaultColorTableFileName();
                    else
                    {
                        if (!File.Exists(file))
                        {
                            string zonePath = Path.GetFileName(value);
                            if (GeoEngine.Core.GXNet.CSYS.iFindPathEx(zonePath, 0, 5, ref zonePath) == 0)
                                file = Path.GetFileName(value);
                            else
                                file = GetDefaultColorTableFileName();
                        }
                    }
                    value = file;
                }
                
                // Reload and repaint run on every assignment, even for an unchanged name, so
                // re-setting the same file refreshes the display. The event compares the old and
                // new stored strings and fires only when they differ.
                zoneFile = value;
                ReloadFile();
                RefreshColors();
                if (!string.Equals(backup, zoneFile))
                {
                    OnColorZoneFileChanged();
                }
            }
        }

        /// <summary>
        /// Choose whether or not to replace filename with a default file name.
        /// </summary>
        [DefaultValue(true)]
        [Description("Whether or not to replace a file name with a default if the file does not exist or is empty")]
        [Category("GX_Parameters")]
        [Browsable(true)]
        public bool ReplaceFilenameByDefault
        {
            get { return replaceFilenameByDefault; }
            set
            {
                // Turning the option on re-runs the ZoneFile setter on the current name, so
                // substitution applies immediately. Turning it off leaves the current name as it
                // is.
                replaceFilenameByDefault = value;
                if (replaceFilenameByDefault)
                {
                    ZoneFile = zoneFile;
                }
            }
        }

        /// <summary>
        /// Indicates if the bar should be displayed normally (left to right)
        /// or reversed (right to left).
        /// </summary>
        [Browsable(false)]
        [Category("GX_Parameters")]
        [Description("Sets the current colour zone file.")]
        public bool Reversed
        {
            get { return reversed; }
            set
            {
                // An unchanged value returns early to avoid a repaint. A change re-reads all zone
                // colours through RefreshColors, even though only the pixel order in SetColors
                // depends on it.
                if (reversed == value)
                    return;
                reversed = value;
                RefreshColors();
            }
        }

        /// <summary>
        /// Tool tip control to use for the control.
        /// </summary>
        [Category("GX_Parameters")]
        [Description("ToolTip control to show a filename on.")]
        [DefaultValue(null)]
        [Browsable(true)]
        public ToolTip ToolTipControl
        {
            get { return toolTipControl; }
            set
            {
                // Repainting right after assignment sets the file-name tip on the button with the
                // new tool tip.
                toolTipControl = value;
                RefreshColors();
            }
        }

        /// <summary>
        /// Trackbar to use for brightness adjustment.
        /// </summary>
        [DefaultValue(null)]
        [Description("Trackbar control to use for brightness adjustment.")]
        [Browsable(true)]
        [Category("GX_Parameters")]
        public TrackBar BrightnessTrackBar
        {
            set
            {
                brightnessTrackBar = value;
                // The bar is synced to the current brightness in hundredths (0.35 becomes 35)
                // before its Scroll handler is attached.
                brightnessTrackBar.Value = (int)Math.Round(brightness * 100.0);
                brightnessTrackBar.Scroll += new EventHandler(brightnessTrackBar_Scroll);
            }
            get { return brightnessTrackBar; }
        }

        /// <summary>
        /// Brightness edi box to use for brightness adjustment.
        /// </summary>
        [Category("GX_Parameters")]
        [Description("Edit control to use for brightness adjustment.")]
        [Browsable(true)]
        [DefaultValue(null)]
        public EditIntControl BrightnessIntEdit
        {
            set
            {
                brightnessIntEdit = value;
                // The same hundredths scaling is used for the edit box, written as text; its
                // TextChanged handler then feeds edits back into Brightness.
                brightnessIntEdit.Text = ((int)Math.Round(brightness * 100.0)).ToString();
                brightnessIntEdit.TextChanged += new EventHandler(brightnessIntEdit_TextChanged);
            }
            get { return this.brightnessIntEdit; }
        }

        /// <summary>
        /// Reverse checkbox control
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [DefaultValue(null)]
        [Description("Checkbox control to use for color reversed order.")]
        public CheckBoxControl ReverseCheckbox
        {
            get { return reverseCheckbox; }
            set
            {
                reverseCheckbox = value;
                // The checkbox is initialised from the current reversed state before its handler
                // is attached.
                reverseCheckbox.Checked = reversed;
                reverseCheckbox.CheckedChanged += new EventHandler(reverseCheckbox_CheckedChanged);
            }
        }

        /// <summary>
        /// Indicates the brightness to display the colors at.
        /// </summary>
        [Browsable(false)]
        [Category("GX_Parameters")]
        [Description("Sets the current brightness (-1 (Black) 0 (Normal) 1 (White).")]
        [DefaultValue(0)]
        public double Brightness
        {
            get { return brightness; }
            set
            {
                // The value is clamped to [-1, 1], with -1 black, 0 unchanged and 1 white. Colours
                // are re-read only when the clamped value differs, but the linked track bar and
                // edit box are rewritten every time. So an edit of 250 (2.5) is clamped to 1 and
                // the box is reset to 100.
                if (value < -1) value = -1;
                if (value > 1) value = 1;

                if (brightness != value)
                {
                    brightness = value;
                    RefreshColors();
                }
                if (brightnessTrackBar != null)
                    brightnessTrackBar.Value = (int)Math.Round(brightness * 100);
                if (brightnessIntEdit != null)
                    brightnessIntEdit.SetValue((int)Math.Round(brightness * 100));

            }
        }

        /// <inheritdoc />
        public string CurrentValue()
        {
            // These expose the zone file name as the control's string value, so SetCurrentValue
            // goes through all of the ZoneFile substitution and reload steps.
            return ZoneFile;
        }

        /// <inheritdoc />
        public void SetCurrentValue(string newValue)
        {
            ZoneFile = newValue;
        }

        /// <summary>
        /// Determines the default color table file name as used at runtime.
        /// </summary>
        /// <returns>String, colour table file name</returns>
        public static string GetDefaultColorTableFileName()
        {
            string defaultColor = string.Empty;
            // When IiGlobal returns 1, the global setting is not used and the name falls back to
            // "colour.tbl" passed through _n.
            if (GeoEngine.Core.GXNet.CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref defaultColor) == 1)
                defaultColor = Helpers.TranslateUserControl._n("colour.tbl");
            return defaultColor;
        }

        /// <summary>
        /// Determines the default shaded color table, reverting back to grey.tbl
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultShadeColorTableFileName()
        {
            string defaultColor = string.Empty;
            // This follows the same pattern as GetDefaultColorTableFileName, using the shade
            // setting and grey.tbl as the fallback.
            if (GeoEngine.Core.GXNet.CSYS.IiGlobal(@"MONTAJ.DEFAULT_SHADE_COLOUR", ref defaultColor) == 1)
                defaultColor = Helpers.TranslateUserControl._n("grey.tbl");
            return defaultColor;
        }

        #region Internals

        bool reversed;
        double brightness;
        private string zoneFile = string.Empty;
        private bool replaceFilenameByDefault = true;

        private Button zonesButton;
        private IContainer components;
        private ToolTip toolTipControl;
        private TrackBar brightnessTrackBar;
        private EditIntControl brightnessIntEdit;
        private CheckBoxControl reverseCheckbox;

        GeoEngine.Core.GXNet.CITR itr;
        /// <summary>
        /// The array is indexed by zone number as read from itr. Reversal is applied only when
        /// SetColors paints.
        /// </summary>
        Color[] colors; // cache of colors - in displayed order

        #region Internals fuctions

        /// <summary>
        /// The old table is always disposed first, so itr stays null when the name is empty or the
        /// file can't be found. The name is resolved by iFindPathEx into a local copy, so ZoneFile
        /// keeps the stored name while the table is opened from the resolved path.
        /// </summary>
        void ReloadFile()
        {
            if (itr != null)
            {
                itr.Dispose();
                itr = null;
            }

            if (!string.IsNullOrEmpty(ZoneFile))
            {
                string file = ZoneFile;
                GeoEngine.Core.GXNet.CSYS.iFindPathEx(file, 0, 5, ref file);
                if (File.Exists(file))
                {
                    itr = GeoEngine.Core.GXNet.CITR.CreateFile(file);
                }
            }
        }

        void RefreshColors()
        {
            // With no table loaded, the button shows no gradient and an empty tool tip.
            if (itr == null)
            {
                colors = null;
                zonesButton.BackgroundImage = null;
                if (toolTipControl != null)
                    toolTipControl.SetToolTip(zonesButton, "");

                return;
            }

            // Brightness is applied to the table before the zone colours are read, so each
            // GetZoneColor call returns the adjusted colour. Each integer colour is split into RGB
            // by Color2RGB and stored as an opaque Color.
            itr.ChangeBrightness(brightness);
            int zones = itr.iGetSize();
            colors = new Color[zones];
            int iColor = 0;

            for (int i = 0; i < zones; i++)
            {
                itr.GetZoneColor(i, ref iColor);
                int red = 0;
                int green = 0;
                int blue = 0;
                GeoEngine.Core.GXNet.CMVIEW.Color2RGB(iColor, ref red, ref green, ref blue);
                colors[i] = Color.FromArgb(red, green, blue);
            }
            SetColors();
        }

        /// <summary>
        /// Paints a bitmap the size of the button, where each pixel column maps to zone rel = col *
        /// count / width, truncated. For example, 10 zones on an 80-pixel button give factor 0.125:
        /// columns 0–7 show zone 0 and column 79 shows zone 9. When Reversed, rel becomes 9 - rel,
        /// so zone 9 is leftmost. Because col &lt; width, rel always stays below count.
        /// </summary>
        void SetColors()
        {
            if( colors == null || colors.Length == 0 )
            {
                zonesButton.BackgroundImage = null;
                if (toolTipControl != null)
                    toolTipControl.SetToolTip(zonesButton, "");
                return;
            }
            int count = colors.Length;

            Bitmap bm = new Bitmap(zonesButton.Width, zonesButton.Height);
            double factor = (double)count / (double)zonesButton.Width;
            
            for( int col = 0; col < zonesButton.Width; col++ )
            {
                int rel = (int)(col * factor);
                if( Reversed )
                {
                    rel = count - rel - 1;
                }
                for( int row = 0; row < zonesButton.Height; row ++ )
                {
                    bm.SetPixel(col, row, colors[rel]);
                }
            }
            zonesButton.BackgroundImage = bm;
            // The tip shows only the file name part of the stored zone file, not its folder.
            if (toolTipControl != null)
                toolTipControl.SetToolTip(zonesButton, Path.GetFileName(zoneFile));
        }
        #endregion

        #region IDesignContainerControl Members

        /// <inheritdoc />
        public System.Windows.Forms.Control SnapControl
        {
            // The inner button is exposed as the snap target of this container control.
            get { return (zonesButton); }
        }
        #endregion

        #endregion
        #region Internal controls

        private void m_btColor_Click(object sender, EventArgs e)
        {
            // The chooser starts from the current name, and its result is applied only on OK, so
            // cancelling leaves the file and the display unchanged.
            Helpers.SelectZoneFile cfile = new Helpers.SelectZoneFile();

            cfile.ZoneFile = ZoneFile;
            cfile.Run();

            if (cfile.DialogResult == System.Windows.Forms.DialogResult.OK)
                this.ZoneFile = cfile.ZoneFile;
        }

        private void brightnessTrackBar_Scroll(object sender, EventArgs e)
        {
            if (brightnessTrackBar == null)
                return;

            // Track bar units are hundredths, so a value of -40 sets brightness to -0.4.
            Brightness = 0.01 * brightnessTrackBar.Value;
        }

        private void brightnessIntEdit_TextChanged(object sender, EventArgs e)
        {
            if (brightnessIntEdit == null)
                return;
            // A result of -2147483647 is ignored and leaves brightness unchanged. Any other value
            // is scaled by 0.01, so 250 becomes 2.5 and is then clamped to 1 by the Brightness
            // setter.
            int val = brightnessIntEdit.iGetValue();
            if (val == -2147483647)
                return;

            Brightness = 0.01 * val;
        }

        private void reverseCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (reverseCheckbox == null)
                return;

            // Routing through Reversed means a checkbox event with an unchanged state does not
            // repaint.
            Reversed = reverseCheckbox.Checked;
        }


        #endregion

        #region IIniParameterControl Members
        /// <summary>
        /// The explicit interface implementation maps the interface's Name straight onto the
        /// control's own Name.
        /// </summary>
        string IIniParameterControl.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }
        #endregion

        /// <summary>
        /// Fired when the displayed color zone file is changed.
        /// </summary>
        [Description("Event fires when he colour zone file is changed")]
        [Category("Property Changed")]
        public event EventHandler ColorZoneFileChanged;

        /// <summary>
        /// Fire the color zone file changed event
        /// </summary>
        protected virtual void OnColorZoneFileChanged()
        {
            // This is raised from the ZoneFile setter only when the stored name changed. The null
            // check skips raising when there are no subscribers.
            if(ColorZoneFileChanged != null)
                ColorZoneFileChanged(this, new EventArgs());
        }

    }

    /// <summary>
    /// Structure to work for ComboBox items indicating a value and a key
    /// </summary>
    public struct Item
    {
        string m_Value;
        string m_Key;

        /// <summary>
        /// Item Value
        /// </summary>
        public string Value // Value property
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Item key
        /// </summary>
        public string Key // Key property
        {
            get { return m_Key; }
            set { m_Key = value; }
        }

        /// <summary>
        /// Construction item ab value and a key.
        /// </summary>
        /// <param name="value">Item value</param>
        /// <param name="key">item key</param>
        public Item(string value, string key) // Constructor
        {
            // The constructor takes the value first and the key second, the reverse of the order
            // in which the fields are assigned.
            m_Key = key;
            m_Value = value;
        }

        /// <summary>
        /// Get a string respresent this value.
        /// </summary>
        /// <returns>item value as string</returns>
        public override string ToString() // Override ToString() function, so it returns
        {                               // m_Value string.
            // Only Value is returned, so a list that displays items with ToString shows Value,
            // while Key travels with the item unseen.
            return m_Value;
        } // ToString
    } // Item
}
