/*
 * Provides the settings panel for the apparent susceptibility filter. The geomagnetic reference
 * values (IGRF date, inclination, declination and total field strength) are not kept in this
 * control: each property reads and writes the matching property on the parent FFT2DControlFile.
 * The conversion-between-components panel reads and writes the same parent inclination and
 * declination. Parameters carries only depth and amplitude inclination. The other values flow into
 * the parent in three ways: when the user leaves an edit box, when the date button computes them
 * at the grid centre, or through the property setters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Apparent susceptibility calculation filter for 2D grids.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class ApparentSusceptibilityFilter2D 
                : FFT2DFilterUserControl
    {
        /// <summary>
        /// Sentinel meaning "no value". It is compared by exact equality against the parent's
        /// stored values and against control contents. The edit controls also start with it as
        /// their Value.
        /// </summary>
        private const double rDummy = -1e+32;

        /// <summary>
        /// Owner of the shared geomagnetic state. It must be non-null, because the constructor
        /// reads Inclination, Declination and FieldStrength through it.
        /// </summary>
        private readonly FFT2DControlFile parent;

        private IContainer components;
        private GroupBoxControl ApparentSusceptibilityGroup;
        private LabelControl labelControl5;
        private EditRealControl amplitudeInclinationControl;
        private LabelControl labelControl4;
        private EditRealControl depthControl;
        private Separator separator1;
        private LabelControl labelControl3;
        private EditRealControl totalFieldStrengthControl;
        private LabelControl labelControl1;
        private EditRealControl inclinationControl;
        private EditRealControl declinationControl;
        private LabelControl labelControl2;
        private LabelControl dateLabel;
        private EditStringControl dateControl;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ApparentSusceptibilityFilter2D(FFT2DControlFile parent)
        {
            // Layout and event wiring must exist before translation resizes controls and before
            // any values are written into them.
            InitializeComponent();

            StartGrowFormDuringTranslation();    
            TranslateControls();
            EndGrowFormDuringTranslation();

            // Assigned only after translation. The property reads below dereference parent, so
            // they must come after this line.
            this.parent = parent;

            // Each shared value is copied into its control only when the parent holds a real one,
            // so empty or sentinel values leave the control blank.
            if (! string.IsNullOrEmpty(IGRFDate))
                dateControl.SetValue(IGRFDate);

            if (this.Inclination != rDummy)
                inclinationControl.SetCurrentValue(this.Inclination);

            if (this.Declination != rDummy)
                declinationControl.SetCurrentValue(this.Declination);

            if (this.FieldStrength != rDummy)
                totalFieldStrengthControl.SetCurrentValue(this.FieldStrength);
        }

        #endregion

        /// <summary>
        /// Get/Set IGRF date
        /// </summary>
        public string IGRFDate
        {
            // Pass-through to the parent, so a date set here is seen by every control that shares
            // the same parent.
            get { return parent.IGRFDate; }
            set { parent.IGRFDate = value; }
        }
        
        /// <summary>
        /// Get/Set magnetic inclination
        /// </summary>
        public double Inclination
        {
            get { return parent.MagneticInclination; }
            set { parent.MagneticInclination = value; }
        }

        /// <summary>
        /// Get/Set magnetic declination
        /// </summary>
        public double Declination
        {
            get { return parent.MagneticDeclination; }
            set { parent.MagneticDeclination = value; }
        }

        /// <summary>
        /// Get/Set magnetic field strength
        /// </summary>
        public double FieldStrength
        {
            get { return parent.MagneticFieldStrength; }
            set { parent.MagneticFieldStrength = value; }
        }

        #region FilterControl Implementation

        /// <summary>
        /// Filter code
        /// </summary>
        public override string FilterCode { get { return TranslateUserControl._n("SUSC"); } }   // avoid including in .translate

        /// <summary>
        /// Filter name
        /// </summary>
        public override string FilterName { get { return _("Apparent susceptibility calculation"); } }

        /// <summary>
        /// Filter parameters
        /// </summary>
        public override string[] Parameters
        {
            // Returns the raw text of each box, not a parsed number, in the fixed order depth then
            // amplitude inclination.
            get
            {
                return new string[]
                {
                    depthControl.Text,
                    amplitudeInclinationControl.Text
                };
            }
            set
            {
                // Indexes match the getter's order: 0 is depth and 1 is amplitude inclination.
                SetControlValue(value, 0, depthControl);
                SetControlValue(value, 1, amplitudeInclinationControl);
            }
        }

        /// <summary>
        /// Runs the same button check as the TextChanged handler once setup ends, so the calculate
        /// button reflects the grid file known at that point.
        /// </summary>
        public override void FinalizeSetup()
        {
            // The calculate button is enabled only when isValidDate accepts the text and the
            // parent has a grid file name, because the calculation runs at that grid's centre.
            dateControl.BitmapButton = isValidDate(dateControl.strGetValue()) && !string.IsNullOrEmpty(parent.GridFile);
        }

        #endregion
        
        #region Private Event Handlers

        /// <summary>
        /// Apply anything that is in the inclination control.
        /// </summary>
        private void inclinationControl_TextBoxLeave(object sender,System.EventArgs e)
        {
            // Fired on Leave. A box still holding the sentinel does not overwrite the parent's
            // stored inclination.
            double inclination = inclinationControl.CurrentValue();

            if (inclination != rDummy)
                Inclination = inclination;
        }

        /// <summary>
        /// Apply anything that is in the declination control.
        /// </summary>
        private void declinationControl_TextBoxLeave(object sender, System.EventArgs e)
        {
            double declination = declinationControl.CurrentValue();

            if (declination != rDummy)
                Declination = declination;
        }

        /// <summary>
        /// Apply anything that is in the total field strength control.
        /// </summary>
        private void totalFieldStrengthControl_TextBoxLeave(object sender, System.EventArgs e)
        {
            // Same sentinel guard as the inclination handler, applied to total field strength.
            double TFS = totalFieldStrengthControl.CurrentValue();
            if (TFS != rDummy)
                FieldStrength = TFS;
        }

        /// <summary>
        /// If the user enters a valid date, then go calculate the required IGRF params for the grid centre.
        /// </summary>
        private void dateControl_BtnClick(object sender, System.EventArgs e)
        {
            // Computes inclination, declination and field strength for the typed date at the
            // centre of the parent's grid.
            string testValue = dateControl.strCurrentValue();

            double outInclination; 
            double outDeclination;
            double outFieldStrength;
            // If the calculation reports failure, neither the boxes nor the parent's stored date
            // and values change.
            if (! parent.CalculateIGRFParametersAtGridCenter (parent.GridFile, testValue, out outInclination, out outDeclination, out outFieldStrength))
                return;

            // Pass back to UI
            inclinationControl.SetValue(outInclination);
            // Boxes are refreshed first, then the parent is updated, so both end up holding the
            // same computed numbers.
            declinationControl.SetValue(outDeclination);
            totalFieldStrengthControl.SetValue(outFieldStrength);

            // The date is stored only after a successful calculation, which keeps the parent's
            // date consistent with its three field values.
            IGRFDate = testValue;
            Inclination = outInclination;
            Declination = outDeclination;
            FieldStrength = outFieldStrength;
        }

        /// <summary>
        /// A different date has been input
        /// </summary>
        private void dateControl_TextChanged(object sender, System.EventArgs e)
        {
            // Re-evaluated on every keystroke, so the button turns off as soon as the text stops
            // passing the check or no grid is set.
            dateControl.BitmapButton = isValidDate(dateControl.strGetValue()) && !string.IsNullOrEmpty(parent.GridFile);
        }
        #endregion    

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-held components only on explicit disposal, not during
            // finalization.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and hooks Leave handlers on the three geomagnetic boxes and
        /// BtnClick/TextChanged on the date box. Depth and amplitude inclination have no handlers
        /// and are read only through Parameters. Inclination limits are -90 to 90, and total field
        /// strength must be strictly above 0.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ApparentSusceptibilityFilter2D));
            this.ApparentSusceptibilityGroup = new GroupBoxControl();
            this.labelControl1 = new LabelControl();
            this.inclinationControl = new EditRealControl();
            this.declinationControl = new EditRealControl();
            this.labelControl2 = new LabelControl();
            this.dateLabel = new LabelControl();
            this.dateControl = new EditStringControl();
            this.separator1 = new Separator();
            this.labelControl3 = new LabelControl();
            this.totalFieldStrengthControl = new EditRealControl();
            this.labelControl5 = new LabelControl();
            this.amplitudeInclinationControl = new EditRealControl();
            this.labelControl4 = new LabelControl();
            this.depthControl = new EditRealControl();
            this.ApparentSusceptibilityGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ApparentSusceptibilityGroup
            // 
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl1);
            this.ApparentSusceptibilityGroup.Controls.Add(this.declinationControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.inclinationControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl2);
            this.ApparentSusceptibilityGroup.Controls.Add(this.dateLabel);
            this.ApparentSusceptibilityGroup.Controls.Add(this.dateControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.separator1);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl3);
            this.ApparentSusceptibilityGroup.Controls.Add(this.totalFieldStrengthControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl5);
            this.ApparentSusceptibilityGroup.Controls.Add(this.amplitudeInclinationControl);
            this.ApparentSusceptibilityGroup.Controls.Add(this.labelControl4);
            this.ApparentSusceptibilityGroup.Controls.Add(this.depthControl);
            resources.ApplyResources(this.ApparentSusceptibilityGroup, "ApparentSusceptibilityGroup");
            this.ApparentSusceptibilityGroup.Name = "ApparentSusceptibilityGroup";
            this.ApparentSusceptibilityGroup.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.inclinationControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // inclinationControl
            // 
            resources.ApplyResources(this.inclinationControl, "inclinationControl");
            this.inclinationControl.ErrorProviderBuddy = null;
            this.inclinationControl.MaximumLength = 32767;
            this.inclinationControl.MaximumValue = 90.0;
            this.inclinationControl.MinimumValue = -90.0;
            this.inclinationControl.Name = "inclinationControl";
            this.inclinationControl.Value = rDummy;
            this.inclinationControl.Leave += new EventHandler(this.inclinationControl_TextBoxLeave);
            // 
            // declinationControl
            // 
            resources.ApplyResources(this.declinationControl, "declinationControl");
            this.declinationControl.ErrorProviderBuddy = null;
            this.declinationControl.MaximumLength = 32767;
            this.declinationControl.Name = "declinationControl";
            this.declinationControl.Value = rDummy;
            this.declinationControl.Leave += new EventHandler(this.declinationControl_TextBoxLeave);
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.declinationControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // dateLabel
            // 
            this.dateLabel.BuddyControl = this.dateControl;
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.Name = "dateLabel";
            // 
            // dateControl
            // 
            resources.ApplyResources(this.dateControl, "dateControl");
            this.dateControl.ButtonImage = Ixritra.GX.Properties.Resources.calculator2;
            this.dateControl.DefaultValue = "";
            this.dateControl.ErrorProviderBuddy = null;
            this.dateControl.Mask = "^\\d{4}[/]\\d{1,2}[/]\\d{1,2}$";
            this.dateControl.Name = "dateControl";
            this.dateControl.Required = false;
            this.dateControl.UsePasswordChars = false;
            this.dateControl.BtnClick += new EventHandler(this.dateControl_BtnClick);
            this.dateControl.TextChanged += new EventHandler(this.dateControl_TextChanged);
            // 
            // separator1
            // 
            resources.ApplyResources(this.separator1, "separator1");
            this.separator1.Name = "separator1";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.totalFieldStrengthControl;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // totalFieldStrengthControl
            // 
            resources.ApplyResources(this.totalFieldStrengthControl, "totalFieldStrengthControl");
            this.totalFieldStrengthControl.ErrorProviderBuddy = null;
            this.totalFieldStrengthControl.MaximumLength = 32767;
            this.totalFieldStrengthControl.MinimumValue = 0.0;
            this.totalFieldStrengthControl.MinimumValueInclusive = false;
            this.totalFieldStrengthControl.Name = "totalFieldStrengthControl";
            this.totalFieldStrengthControl.Value = rDummy;
            this.totalFieldStrengthControl.Leave += new EventHandler(this.totalFieldStrengthControl_TextBoxLeave);
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.amplitudeInclinationControl;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // amplitudeInclinationControl
            // 
            resources.ApplyResources(this.amplitudeInclinationControl, "amplitudeInclinationControl");
            this.amplitudeInclinationControl.ErrorProviderBuddy = null;
            this.amplitudeInclinationControl.MaximumLength = 32767;
            this.amplitudeInclinationControl.MaximumValue = 90.0;
            this.amplitudeInclinationControl.MinimumValue = -90.0;
            this.amplitudeInclinationControl.Name = "amplitudeInclinationControl";
            this.amplitudeInclinationControl.Required = false;
            this.amplitudeInclinationControl.Value = rDummy;
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.depthControl;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // depthControl
            // 
            resources.ApplyResources(this.depthControl, "depthControl");
            this.depthControl.ErrorProviderBuddy = null;
            this.depthControl.MaximumLength = 32767;
            this.depthControl.MinimumValue = 0.0;
            this.depthControl.Name = "depthControl";
            this.depthControl.Value = rDummy;
            // 
            // ApparentSusceptibilityFilter2D
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ApparentSusceptibilityGroup);
            this.Name = "ApparentSusceptibilityFilter2D";
            this.ApparentSusceptibilityGroup.ResumeLayout(false);
            this.ApparentSusceptibilityGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
