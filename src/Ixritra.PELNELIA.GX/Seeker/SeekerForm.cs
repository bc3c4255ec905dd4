/*
 * Holds two modal dialogs of the seeker. AddServerForm asks for a server URL and normalises it. It
 * rejects duplicates of a caller-supplied list, then validates by server type: a DAP server by
 * fetching its configuration, a WMS server by reading its catalog and capabilities. A valid WMS
 * server is then also registered with the Dapple connection in the background. AOISpecifier edits
 * a longitude/latitude bounding box in four text boxes. It writes the box back only when all
 * values parse, lie in range and keep minimum not above maximum. Both dialogs set DialogResult to
 * OK only on success, so on any error they stay open with the reason shown next to the field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityDialogs;
using Ixritra.DappleSearch.DataStore;
using Ixritra.DappleSearch;
using Ixritra.GX.Controls.Helpers;
using Ixritra.PELNELIA.GX.Seeker.FindData;

using BoundingBox = Ixritra.PELNELIA.GX.Classes.BoundingBox;
using ServerType = Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses.ServerType;
namespace Ixritra.PELNELIA.GX.Seeker
{
	#region Seeker Form
    [Translation("core", "GX/Seeker")]
    internal class AddServerForm : TranslateForm
    {
        private ServerType serverType;
        /// <summary>
        /// Compared against the lower-cased URL, so entries only match if they are stored in lower
        /// case.
        /// </summary>
        private System.Collections.Generic.List<string> listOfCurrentUrls;

        internal AddServerForm(string caption, ServerType serverType, System.Collections.Generic.List<string> listOfCurrentUrls)
            : base()
        {
            InitializeComponent();
            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();
            // Assigned after TranslateControls, so the caller's caption is the last value written
            // to Text.
            Text = caption;
            this.serverType = serverType;
            this.listOfCurrentUrls = listOfCurrentUrls;
            urlBox.SetValue(_n(""));
        }

        /// <summary>
        /// Reassigned on every OK click, including failed ones, so after Cancel it may hold a
        /// rejected URL.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Set only by DAP validation; it stays null for WMS servers.
        /// </summary>
        public ServerConfiguration ServerConfiguration { get; private set; }

        /// <summary>
        /// Set only by WMS validation, from the server's title.
        /// </summary>
        public string ServerName { get; private set; }

        #region Events

        /// <summary>
        /// Order matters: normalise the URL, reject duplicates, then run the network validation
        /// only if the URL is new. Setting DialogResult closes the modal form; leaving it unset
        /// keeps the dialog open with the error provider message.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            bool hasError = false;
            //Remove trailing solidus(/) to treat url www.google.com/ the same as www.google.com
            Url = urlBox.strGetValue().Trim(new char[] { '/' }); 
            // Clears the message from a previous attempt so only current errors show.
            errorProvider.SetError(urlBox, string.Empty);
            
            Url = FindData.UtilityClasses.Url.EnsureBeginsWithHTTP(Url, useSSL.Checked);

            var lowerCaseUrl = Url.ToLower();
            if (listOfCurrentUrls.Contains(lowerCaseUrl))
            {
                errorProvider.SetError(urlBox, _("URL already exists"));
                hasError = true;
            }

            if (!hasError)
            {
                Cursor cursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Server types other than DAP and WMS skip validation, leave hasError false and
                // close with OK.
                switch (serverType)
                {
                    case ServerType.DAP:
                        hasError = !(ValidateDapServer());
                        break;
                    case ServerType.WMS:
                        hasError = !(ValidateWMSServer());
                        break;
                }
                // Restored without a finally; this relies on both validators catching their own
                // exceptions.
                Cursor.Current = cursor;
            }

            if (!hasError)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Any exception from creating the server, reading the catalog or fetching capabilities is
        /// reported as "Invalid URL" with its message. In that case no background registration
        /// starts.
        /// </summary>
        private bool ValidateWMSServer()
        {
            bool isValid = true;
            try
            {                
                //list getting
                System.Collections.Generic.List<LayerData> mapsFromServer;
                System.Collections.Generic.List<KeywordData> keywordsFromServer;
                WMSServerData wmsServer;

                // The as-cast yields null when the created object is not WMS server data, which is
                // reported as an unknown URL.
                wmsServer = Utility.CreateServerData(Url, ServerData.ServerType.WMS) as WMSServerData;
                if (wmsServer == null)
                {
                    errorProvider.SetError(urlBox, _("Unknown URL"));
                    isValid = false;
                }
                else
                {

                    // The maps and keywords returned here are not used; the call only has to
                    // succeed.
                    wmsServer.catalog(out mapsFromServer, out keywordsFromServer);
                    wmsServer.GetCapabilities();
                    ServerName = wmsServer.Title;
                }

                if (isValid)
                {
                    // Runs in another thread
                    Task task = new Task(AddServerToDapple);
                    // Started and not awaited, so the dialog can close before registration
                    // finishes. AddServerToDapple reads Url when it runs.
                    task.Start();
                }

            }

            catch (Exception ex)
            {
                errorProvider.SetError(urlBox, string.Format(_("Invalid URL - {0}"), ex.Message));
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Every failure is swallowed, so a failed registration never reaches the user and never
        /// changes the dialog result.
        /// </summary>
        private void AddServerToDapple()
        {
            try
            {
                DappleConnection dapple = new DappleConnection();
                dapple.AddServer(Url, serverType.ToString());
            }
            catch
            {
                // Do nothing
            }
        }


        private bool ValidateDapServer()
        {
            bool isValid = true;
            try
            {
                // A null configuration and a thrown exception both fail validation; only the
                // exception adds its message.
                ServerConfiguration = DapServerConfiguration.GetConfigurationFromServer(Url);
                if (ServerConfiguration == null)
                {
                    errorProvider.SetError(urlBox, _("Invalid URL"));
                    isValid = false;
                }
            }
            catch (Exception ex)
            {
                errorProvider.SetError(urlBox, string.Format(_("Invalid URL - {0}"), ex.Message));
                isValid = false;
            }

            return isValid;
        }

        private void useSSL_CheckedChanged(object sender, System.EventArgs e)
        {
            if (useSSL.Checked)
            {
                urlBox.SetValue(urlBox.strGetValue().Replace(_n(""), _n("")));
            }
            else
            {
                urlBox.SetValue(urlBox.strGetValue().Replace(_n(""), _n("")));
            }
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddServerForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.urlLabel = new Ixritra.GX.Controls.LabelControl();
            this.urlBox = new Ixritra.GX.Controls.EditStringControl();
            this.useSSL = new Ixritra.GX.Controls.CheckBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // urlLabel
            // 
            this.urlLabel.BuddyControl = this.urlBox;
            resources.ApplyResources(this.urlLabel, "urlLabel");
            this.urlLabel.Name = "urlLabel";
            // 
            // urlBox
            // 
            resources.ApplyResources(this.urlBox, "urlBox");
            this.urlBox.DefaultValue = "Value";
            this.urlBox.ErrorProviderBuddy = null;
            this.urlBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.PrimarySecondary;
            this.urlBox.Name = "urlBox";
            this.urlBox.UsePasswordChars = false;
            // 
            // useSSL
            // 
            resources.ApplyResources(this.useSSL, "useSSL");
            this.useSSL.ErrorProviderBuddy = null;
            this.useSSL.Name = "useSSL";
            this.useSSL.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.useSSL.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.useSSL.CheckedChanged += new System.EventHandler(this.useSSL_CheckedChanged);
            // 
            // AddServerForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.useSSL);
            this.Controls.Add(this.urlBox);
            this.Controls.Add(this.urlLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddServerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Local Variables

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private ErrorProvider errorProvider;
        private Ixritra.GX.Controls.LabelControl urlLabel;
        private Ixritra.GX.Controls.EditStringControl urlBox;
        private Ixritra.GX.Controls.CheckBoxControl useSSL;

        #endregion
        #endregion

    }
   
    #endregion

    #region AOISpecifier Form
    [Translation("core", "GX/Seeker")]
    public class AOISpecifier : TranslateForm
    {
        /// <summary>
        /// Replaced by initialBounds in the constructor, and written back by setButton_Click only
        /// after full validation.
        /// </summary>
        private BoundingBox bounds = new BoundingBox();
        /// <summary>
        /// Filled with translated text in the constructor, before the controls are built.
        /// </summary>
        private string LONG_ERROR, MIN_LONG_ERROR, MAX_LONG_ERROR, LAT_ERROR, MIN_LAT_ERROR, MAX_LAT_ERROR;

        public AOISpecifier(BoundingBox initialBounds)
        {
            LONG_ERROR = _("Must be a number between -180 and 180");
            MIN_LONG_ERROR = _("Cannot be greater than maximum longitude");
            MAX_LONG_ERROR = _("Cannot be less than minimum longitude");
            LAT_ERROR = _("Must be a number between -90 and 90");
            MIN_LAT_ERROR = _("Cannot be greater than maximum latitude");
            MAX_LAT_ERROR = _("Cannot be less than minimum latitude");
            InitializeComponent();
            TranslateControls();
            
            bounds = initialBounds;
            // Values are rounded to 2 decimals for display, e.g. 12.3456 shows as 12.35. Pressing
            // Set without editing therefore stores the rounded values. Convert.ToString and the
            // later parsing both use the current culture, so the round trip is consistent.
            minLongBox.Text = Convert.ToString(Math.Round(bounds.MinX, 2));
            minLatBox.Text = Convert.ToString(Math.Round(bounds.MinY, 2));
            maxLongBox.Text = Convert.ToString(Math.Round(bounds.MaxX, 2));
            maxLatBox.Text = Convert.ToString(Math.Round(bounds.MaxY, 2));
            // Runs after InitializeComponent, so it overrides the designer colour with one 15
            // units darker per channel than the system control colour. Color.FromArgb throws if
            // any channel of that colour is below 15.
            bottomPanel.BackColor = Color.FromArgb(SystemColors.Control.R - 15, SystemColors.Control.G - 15, SystemColors.Control.B - 15);

            // Draws over the designer's sideways image. After the 90 degree rotation, world (0,
            // -11) maps to device (11, 0): the text runs downwards, with its glyphs in roughly the
            // first 11 pixels from the left edge instead of falling outside the image.
            Graphics gTemp = Graphics.FromImage(latitudeTextPictureBox.Image);
            gTemp.Clear(BackColor);
            gTemp.RotateTransform(90.0f);
            gTemp.DrawString(_("latitude"), new Font(_n("Arial"), 8), Brushes.Black, new Point(0, -11));

        }
        /// <summary>
        /// Method used to return bounding box setup based on the longitude and latitude text box data.
        /// </summary>
        public BoundingBox BoundingBox
        {
            get
            {
                return bounds;
            }
        }

        /// <summary>
        //Validates that the minimum and maximum longitude and latitude text box values are valid by using the 
        //IsNumeric method.  If the values pass validation then the bounds are setup with the values and Diolog is 
        //passed back with an OK result.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            errorProvider.SetError(minLongBox, String.Empty);
            errorProvider.SetError(maxLongBox, String.Empty);
            errorProvider.SetError(minLatBox, String.Empty);
            errorProvider.SetError(maxLatBox, String.Empty);

            if (!IsNumeric(minLongBox.Text, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint) ||
                Convert.ToDouble(minLongBox.Text) < -180 || Convert.ToDouble(minLongBox.Text) > 180)
            {
                errorProvider.SetError(minLongBox, LONG_ERROR);
            }

            if (!IsNumeric(maxLongBox.Text, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint) ||
                Convert.ToDouble(maxLongBox.Text) < -180 || Convert.ToDouble(maxLongBox.Text) > 180)
            {
                errorProvider.SetError(maxLongBox, LONG_ERROR);
            }

            // Compared only when both boxes are error-free, so no unparsable text is converted.
            // The test is strict, so equal values pass; minimum 10 with maximum 5 marks both
            // boxes.
            if (errorProvider.GetError(minLongBox).Length == 0 &&
                errorProvider.GetError(maxLongBox).Length == 0 &&
                Convert.ToDouble(maxLongBox.Text) < Convert.ToDouble(minLongBox.Text))
            {
                errorProvider.SetError(minLongBox, MIN_LONG_ERROR);
                errorProvider.SetError(maxLongBox, MAX_LONG_ERROR);
            }

            if (!IsNumeric(minLatBox.Text, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint) ||
                Convert.ToDouble(minLatBox.Text) < -90 || Convert.ToDouble(minLatBox.Text) > 90)
            {
                errorProvider.SetError(minLatBox, LAT_ERROR);
            }

            if (!IsNumeric(maxLatBox.Text, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint) ||
                Convert.ToDouble(maxLatBox.Text) < -90 || Convert.ToDouble(maxLatBox.Text) > 90)
            {
                errorProvider.SetError(maxLatBox, LAT_ERROR);
            }

            if (errorProvider.GetError(minLatBox).Length == 0 &&
                errorProvider.GetError(maxLatBox).Length == 0 &&
                Convert.ToDouble(maxLatBox.Text) < Convert.ToDouble(minLatBox.Text))
            {
                errorProvider.SetError(minLatBox, MIN_LAT_ERROR);
                errorProvider.SetError(maxLatBox, MAX_LAT_ERROR);
            }

            // Bounds change only when all four boxes are clear; otherwise nothing is written and
            // the dialog stays open.
            if (errorProvider.GetError(minLongBox).Length == 0 &&
                errorProvider.GetError(maxLongBox).Length == 0 &&
                errorProvider.GetError(minLatBox).Length == 0 &&
                errorProvider.GetError(maxLatBox).Length == 0)
            {
                bounds.MinX = Convert.ToDouble(minLongBox.Text);
                bounds.MinY = Convert.ToDouble(minLatBox.Text);
                bounds.MaxX = Convert.ToDouble(maxLongBox.Text);
                bounds.MaxY = Convert.ToDouble(maxLatBox.Text);

                DialogResult = DialogResult.OK;
            }
        }

        public void SetMapImage(Image image)
        {
           
            // Replaces the designer's default map image.
            searchMap.BackgroundImage = image;
          
        }

        /// <summary>
        //Determines if the user entered value is a number using the given number style.
        /// </summary>
        private static bool IsNumeric(string input, System.Globalization.NumberStyles numberStyle)
        {
            // The parsed value is discarded. Exponents and thousands separators are rejected by
            // the given styles, and the decimal separator follows the user's culture.
            double outvalue;
            return double.TryParse(input, numberStyle,
                System.Globalization.CultureInfo.CurrentCulture, out outvalue);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AOISpecifier));
            this.longTextLabel = new System.Windows.Forms.Label();
            this.maxLatBox = new System.Windows.Forms.TextBox();
            this.minLatBox = new System.Windows.Forms.TextBox();
            this.minLongBox = new System.Windows.Forms.TextBox();
            this.maxLongBox = new System.Windows.Forms.TextBox();
            this.setButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.searchMap = new System.Windows.Forms.PictureBox();
            this.latitudeTextPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.latitudeTextPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // longTextLabel
            // 
            resources.ApplyResources(this.longTextLabel, "longTextLabel");
            this.longTextLabel.Name = "longTextLabel";
            // 
            // maxLatBox
            // 
            resources.ApplyResources(this.maxLatBox, "maxLatBox");
            this.maxLatBox.Name = "maxLatBox";
            // 
            // minLatBox
            // 
            resources.ApplyResources(this.minLatBox, "minLatBox");
            this.minLatBox.Name = "minLatBox";
            // 
            // minLongBox
            // 
            resources.ApplyResources(this.minLongBox, "minLongBox");
            this.minLongBox.Name = "minLongBox";
            // 
            // maxLongBox
            // 
            resources.ApplyResources(this.maxLongBox, "maxLongBox");
            this.maxLongBox.Name = "maxLongBox";
            // 
            // setButton
            // 
            resources.ApplyResources(this.setButton, "setButton");
            this.setButton.Name = "setButton";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // bottomPanel
            // 
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(218)))), ((int)(((byte)(201)))));
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.setButton);
            this.bottomPanel.Name = "bottomPanel";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // searchMap
            // 
            this.searchMap.BackColor = System.Drawing.Color.White;
            this.searchMap.BackgroundImage = global::Ixritra.PELNELIA.GX.Seeker.FindData.Properties.Resources.browser_map;
            resources.ApplyResources(this.searchMap, "searchMap");
            this.searchMap.Cursor = System.Windows.Forms.Cursors.Default;
            this.searchMap.Name = "searchMap";
            this.searchMap.TabStop = false;
            // 
            // latitudeTextPictureBox
            // 
            this.latitudeTextPictureBox.Image = global::Ixritra.PELNELIA.GX.Seeker.FindData.Properties.Resources.latitude_sideways;
            resources.ApplyResources(this.latitudeTextPictureBox, "latitudeTextPictureBox");
            this.latitudeTextPictureBox.Name = "latitudeTextPictureBox";
            this.latitudeTextPictureBox.TabStop = false;
            // 
            // AOISpecifier
            // 
            this.AcceptButton = this.setButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.latitudeTextPictureBox);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.maxLongBox);
            this.Controls.Add(this.minLongBox);
            this.Controls.Add(this.minLatBox);
            this.Controls.Add(this.maxLatBox);
            this.Controls.Add(this.searchMap);
            this.Controls.Add(this.longTextLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AOISpecifier";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.latitudeTextPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Local Variables

        private IContainer components;
        private Label longTextLabel;
        private PictureBox searchMap;
        private TextBox maxLatBox;
        private TextBox minLatBox;
        private TextBox minLongBox;
        private TextBox maxLongBox;
        private Button setButton;
        private Button cancelButton;
        private Panel bottomPanel;
        private ErrorProvider errorProvider;
        private PictureBox latitudeTextPictureBox;

        #endregion
        #endregion

    }

    #endregion
}
