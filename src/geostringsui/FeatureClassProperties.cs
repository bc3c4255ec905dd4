/*
 * Collects the name, description, polygon-or-line type and symbol for a feature class that is
 * being added or edited. The constructor fills the type combo, sets the title, help topic and OK
 * text from the manage type, and selects the initial type. The `bValidateDialog` override puts
 * underscores in place of spaces and then checks the name against `DisallowedNames`, its first
 * letter, reserved prefixes and a character pattern, with an engine check as the fallback.
 * Changing the type updates the default-tool preview. The symbol button stores the returned
 * symbology XML and colours in properties for the caller, and the other fill and edge properties
 * are plain storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using Ixritra.Desktop.GXNet;
using Ixritra.Desktop;

namespace GeostringsUI
{
    public partial class FeatureClassProperties : Ixritra.GX.Controls.BaseForm, IFeatureProperties
    {
        public FeatureClassProperties (
            FeaturePropertyManageType manageType,
            bool allowEditingDigitizationType,
            bool initialIsPolygon)
        {
            // Controls must exist before translation and the combo setup below.
            this.InitializeComponent ();

            StartGrowFormDuringTranslation ();

            TranslateControls();

            // Each item pairs translated display text with an untranslated value, so `IsPolygon`
            // and `SetDefaultToolSelection` compare against "Polygon" whatever the UI language is.
            this.comboBoxFeatureType.AddItem (_("Polygon Features"), Ixritra.GX.Controls.Helpers.TranslateForm._n ("Polygon"));
            this.comboBoxFeatureType.AddItem (_("Line Features"), Ixritra.GX.Controls.Helpers.TranslateForm._n ("Line"));

            // Any manage type other than Add gets the Edit wording.
            if (manageType == FeaturePropertyManageType.Add)
            {
                this.Text = _("Add Feature Class");
                this.HelpTopicID = Ixritra.GX.Controls.Helpers.TranslateForm._n ("GeostringsUI.ixritra_gx_wireframe_addfeatureclass");
                btnOK.Text = _("Add");
            }

            else
            {
                this.Text = _("Edit Feature Class");
                this.HelpTopicID = Ixritra.GX.Controls.Helpers.TranslateForm._n ("GeostringsUI.ixritra_gx_wireframe_editfeatureclass");
                btnOK.Text = _("Save");
            }

            // When disabled, the combo keeps the type given by initialIsPolygon.
            this.comboBoxFeatureType.Enabled = allowEditingDigitizationType;
            this.comboBoxFeatureType.SetValue (initialIsPolygon ? Ixritra.GX.Controls.Helpers.TranslateForm._n ("Polygon") : Ixritra.GX.Controls.Helpers.TranslateForm._n ("Line"));


            EndGrowFormDuringTranslation ();
        }

        public string FeatureName
        {
            get { return this.nameBox.Text; }
            set { this.nameBox.Text = value; }
        }

        public string Description
        {
            get { return descriptionBox.Text; }
            set { descriptionBox.Text = value; }
        }

        /// <summary>
        /// Passed to the symbol prompt as the starting symbol, and replaced only when the prompt
        /// returns non-blank XML.
        /// </summary>
        public string EsriSymbologyXML { get; set; }

        public bool IsPolygon
        {
            // The comparison ignores case, and any value other than "Polygon" counts as a line.
            get { return this.comboBoxFeatureType.strGetValue ().Equals (Ixritra.GX.Controls.Helpers.TranslateForm._n ("Polygon"), StringComparison.InvariantCultureIgnoreCase); }
        }

        public int FillType { get; set; }

        public double FillSize { get; set; }

        public int FillThickness { get; set; }

        public double FillDensity { get; set; }

        public Color FillColour { get; set; }

        public Color FillBackColour { get; set; }

        public int EdgeType { get; set; }

        public double EdgeThickness { get; set; }

        public double EdgePitch { get; set; }

        public Color EdgeColour { get; set; }

        /// <summary>
        /// Checked against the lowercased name, so only lowercase entries can match, and a null
        /// list skips the check.
        /// </summary>
        public List<string> DisallowedNames { get; set; }

        public override bool bValidateDialog (ref string strINIError, bool bUseErrorProvider)
		{
			// Holds the overall result, and the name checks below run only when base validation
			// passed.
			bool rerunExcelDialog = true;
			if (!base.bValidateDialog (ref strINIError, bUseErrorProvider))
				rerunExcelDialog = false;

            if (rerunExcelDialog)
            {
                // The replacement is written back into the box, so "my road" becomes "my_road" and
                // `FeatureName` returns the underscored form.
                this.nameBox.Text = this.nameBox.Text.Replace (' ', '_');

                if (DisallowedNames != null && DisallowedNames.Contains (this.nameBox.Text.ToLower ()))
                {
                    this.ControlErrorProvider.SetError (this.nameBox, _ ("This feature name already exists."));
                    rerunExcelDialog = false;
                }

                else if (!Char.IsLetter (this.nameBox.Text [0]))
                {
                    this.ControlErrorProvider.SetError (this.nameBox, _("The feature name must start with a letter."));
                    rerunExcelDialog = false;
                }

                else if (this.nameBox.Text.ToLower ().StartsWith (Ixritra.GX.Controls.Helpers.TranslateForm._n ("gdb_")) ||
                         this.nameBox.Text.ToLower ().StartsWith (Ixritra.GX.Controls.Helpers.TranslateForm._n ("sde_")) ||
                         this.nameBox.Text.ToLower ().StartsWith (Ixritra.GX.Controls.Helpers.TranslateForm._n ("delta_")))
                {
                    // The prefix test uses the lowercased name, so "GDB_Roads" is rejected too.
                    this.ControlErrorProvider.SetError (this.nameBox, _ ("The feature name cannot start with \"gdb_\", \"sde_\" or \"delta_\"."));
                    rerunExcelDialog = false;
                }

                else
                {
                    // Only ASCII letters, digits and underscores pass directly, so "Route_1"
                    // matches and skips the engine call.
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex (Ixritra.GX.Controls.Helpers.TranslateForm._n ("^[a-zA-Z0-9_]*$"));
                    if (!regex.IsMatch (this.nameBox.Text))
                    {
                        // Names failing the plain ASCII check (e.g. non-ASCII characters)
                        // are passed to the engine, which may still accept them.
                        if (CARCDH.iIsValidFeatureClassName(this.nameBox.Text) == 0)
                        {
                            this.ControlErrorProvider.SetError (this.nameBox, _ ("This feature name is not valid."));
                            rerunExcelDialog = false;
                        }
                    }
                }
            }

            return rerunExcelDialog;
		}

        void btnOK_Click (object sender, EventArgs e)
        {
            // On failure, None overrides the button's OK result and keeps the form open.
            if (!base.bValidateDialog ())
            {
                DialogResult = DialogResult.None;
            }
        }

        void SetDefaultToolSelection (String tool)
        {
            // Any value other than "Polygon", compared ignoring case, shows the line tool.
            if (tool.Equals (Ixritra.GX.Controls.Helpers.TranslateForm._n ("Polygon"), StringComparison.InvariantCultureIgnoreCase))
            {
                pictureBoxDefaultTool.Image = GeostringsUI.Properties.Resources.editPolygonTool;
                labelDefaultTool.Text = _ ("Polygon");
            }

            else
            {
                pictureBoxDefaultTool.Image = GeostringsUI.Properties.Resources.editLineTool;
                labelDefaultTool.Text = _ ("Line");
            }
        }

        void comboBoxFeatureType_SelectedValueChanged (object sender, EventArgs e)
        {
            this.SetDefaultToolSelection (this.comboBoxFeatureType.strGetValue ());
        }

        void symbolButton_Click (object sender, EventArgs e)
        {
            string EsriSymbologyXML = String.Empty;
            int fillColor = 0;
            int outlineColor = 0;
            // The local variable shadows the property, so the prompt receives the current property
            // value as input and writes its result to the local; 0 requests a polygon symbol and 1
            // a line symbol.
            CARCDH.sPromptForESRISymbol (this, this.EsriSymbologyXML, (this.IsPolygon ? 0 : 1), ref EsriSymbologyXML, ref fillColor, ref outlineColor);

            // A blank result leaves the previous XML and colours unchanged.
            if (!String.IsNullOrWhiteSpace (EsriSymbologyXML))
            {
                this.EsriSymbologyXML = EsriSymbologyXML;
                // `Color.FromArgb(int)` reads each integer as a packed 32-bit ARGB value.
                FillColour = Color.FromArgb (fillColor);
                EdgeColour = Color.FromArgb (outlineColor);
            }
        }
    }
}
