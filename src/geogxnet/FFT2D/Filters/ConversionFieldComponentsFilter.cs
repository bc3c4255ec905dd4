/*
 * Provides the settings panel for converting between magnetic field components. Two combo boxes
 * pick the input and output component, using codes "0" to "3" for total field, X, Y and Z, and
 * both default to "0". Only these two codes form Parameters. Inclination and declination are not
 * parameters: they are read from and written back to the parent FFT2DControlFile, which the
 * apparent susceptibility panel shares. Each edit box writes its value to the parent when the user
 * leaves it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Conversion between field components filter.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class ConversionFieldComponentsFilter 
                : FFT2DFilterUserControl
    {
        /// <summary>
        /// Sentinel meaning "no value", compared by exact equality both against the parent's stored
        /// angles and against the edit boxes' contents.
        /// </summary>
        private const double rDummy = -1e+32;

        private IContainer components;
        private GroupBoxControl ConversionFieldComponentsGroup;
        private LabelControl labelControl3;
        private ComboBoxControl inputFieldComponentControl;
        private ComboBoxControl outputFieldComponentControl;
        private LabelControl labelControl4;
        private Separator separator1;
        private LabelControl labelControl1;
        private EditRealControl inclinationControl;
        private EditRealControl declinationControl;
        private LabelControl labelControl2;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ConversionFieldComponentsFilter(FFT2DControlFile parent)
        {
            InitializeComponent();

            StartGrowFormDuringTranslation();    

            // Display names go through _ for translation, while the codes go through _n and stay
            // fixed. Those fixed codes are what Parameters stores and restores.
            inputFieldComponentControl.AddItem(_("Total Field"), TranslateUserControl._n("0"));
            inputFieldComponentControl.AddItem(_("X Component"), TranslateUserControl._n("1"));
            inputFieldComponentControl.AddItem(_("Y Component"), TranslateUserControl._n("2"));
            inputFieldComponentControl.AddItem(_("Z Component"), TranslateUserControl._n("3"));

            // Both lists start at "0" (Total Field). This is the selection kept when Parameters
            // supplies no value for a slot.
            inputFieldComponentControl.SetValue(TranslateUserControl._n("0"));

            outputFieldComponentControl.AddItem(_("Total Field"), TranslateUserControl._n("0"));
            outputFieldComponentControl.AddItem(_("X Component"), TranslateUserControl._n("1"));
            outputFieldComponentControl.AddItem(_("Y Component"), TranslateUserControl._n("2"));
            outputFieldComponentControl.AddItem(_("Z Component"), TranslateUserControl._n("3"));

            outputFieldComponentControl.SetValue(TranslateUserControl._n("0"));

            TranslateControls();
            EndGrowFormDuringTranslation();

            // Assigned after the lists and translation are done. The Inclination and Declination
            // reads below dereference parent, so they must follow this line.
            this.parent = parent;

            // Only real stored angles are copied into the boxes; the sentinel leaves a box
            // unchanged.
            if (this.Inclination != rDummy)
                inclinationControl.SetCurrentValue(this.Inclination);

            if (this.Declination != rDummy)
                declinationControl.SetCurrentValue(this.Declination);
        }
        #endregion

        /// <summary>
        /// Declared after the constructor but still readonly and set only there. It must be
        /// non-null, since the constructor reads through it.
        /// </summary>
        private readonly FFT2DControlFile parent;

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

        #region FilterControl Implementation

        /// <summary>
        /// Filter code
        /// </summary>
        public override string FilterCode { get { return TranslateUserControl._n("TXYZ"); } }   // avoid including in .translate

        /// <summary>
        /// Filter name
        /// </summary>
        public override string FilterName { get { return _("Conversion between field components"); } }

        /// <summary>
        /// Filter parameters
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // Order is input component then output component, matching the setter's indexes.
                return new string[]
                {
                    this.inputFieldComponentControl.strGetValue(),
                    this.outputFieldComponentControl.strGetValue()
                };
            }
            set
            {                
                // Short arrays and empty strings are skipped, so the current selection stays. For
                // example, {"", "3"} keeps input at Total Field and sets output to Z Component.
                if (value.Length > 0 && value[0].Length > 0)
                    this.inputFieldComponentControl.SetValue(value[0]);

                if (value.Length > 1 && value[1].Length > 0)
                    this.outputFieldComponentControl.SetValue(value[1]);
            }
        }
        #endregion

        #region Private Event Handlers

        /// <summary>
        /// Apply anything that is in the inclination control.
        /// </summary>
        private void inclinationControl_TextBoxLeave(object sender,System.EventArgs e)
        {
            // Fired on Leave. A box still holding the sentinel does not overwrite the parent's
            // shared inclination.
            double inclination = inclinationControl.CurrentValue();

            if (inclination != rDummy)
                Inclination = inclination;
        }

        /// <summary>
        /// Apply anything that is in the declination control.
        /// </summary>
        private void declinationControl_TextBoxLeave(object sender, System.EventArgs e)
        {
            // Same sentinel guard, applied to the shared declination.
            double declination = declinationControl.CurrentValue();

            if (declination != rDummy)
                Declination = declination;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-held components only on explicit disposal.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both combos are Required with Force set, and items are added later by the constructor.
        /// Only the two angle boxes get Leave handlers. Inclination is limited to -90 to 90, and
        /// declination has no limits set here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConversionFieldComponentsFilter));
            this.ConversionFieldComponentsGroup = new GroupBoxControl();
            this.separator1 = new Separator();
            this.labelControl1 = new LabelControl();
            this.inclinationControl = new EditRealControl();
            this.declinationControl = new EditRealControl();
            this.labelControl2 = new LabelControl();
            this.outputFieldComponentControl = new ComboBoxControl();
            this.labelControl4 = new LabelControl();
            this.inputFieldComponentControl = new ComboBoxControl();
            this.labelControl3 = new LabelControl();
            this.ConversionFieldComponentsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConversionFieldComponentsGroup
            // 
            this.ConversionFieldComponentsGroup.Controls.Add(this.separator1);
            this.ConversionFieldComponentsGroup.Controls.Add(this.labelControl1);
            this.ConversionFieldComponentsGroup.Controls.Add(this.declinationControl);
            this.ConversionFieldComponentsGroup.Controls.Add(this.inclinationControl);
            this.ConversionFieldComponentsGroup.Controls.Add(this.labelControl2);
            this.ConversionFieldComponentsGroup.Controls.Add(this.outputFieldComponentControl);
            this.ConversionFieldComponentsGroup.Controls.Add(this.labelControl4);
            this.ConversionFieldComponentsGroup.Controls.Add(this.inputFieldComponentControl);
            this.ConversionFieldComponentsGroup.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.ConversionFieldComponentsGroup, "ConversionFieldComponentsGroup");
            this.ConversionFieldComponentsGroup.Name = "ConversionFieldComponentsGroup";
            this.ConversionFieldComponentsGroup.TabStop = false;
            // 
            // separator1
            // 
            resources.ApplyResources(this.separator1, "separator1");
            this.separator1.Name = "separator1";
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
            this.inclinationControl.Leave += new EventHandler(this.inclinationControl_TextBoxLeave);
            // 
            // declinationControl
            // 
            resources.ApplyResources(this.declinationControl, "declinationControl");
            this.declinationControl.ErrorProviderBuddy = null;
            this.declinationControl.MaximumLength = 32767;
            this.declinationControl.Name = "declinationControl";
            this.declinationControl.Leave += new EventHandler(this.declinationControl_TextBoxLeave);
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.declinationControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // outputFieldComponentControl
            // 
            resources.ApplyResources(this.outputFieldComponentControl, "outputFieldComponentControl");
            this.outputFieldComponentControl.DataSource = null;
            this.outputFieldComponentControl.DefaultValue = "";
            this.outputFieldComponentControl.ErrorProviderBuddy = null;
            this.outputFieldComponentControl.Force = true;
            this.outputFieldComponentControl.Name = "outputFieldComponentControl";
            this.outputFieldComponentControl.NameOrAlias = ListItemEnum.Alias;
            this.outputFieldComponentControl.Required = true;
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.outputFieldComponentControl;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // inputFieldComponentControl
            // 
            resources.ApplyResources(this.inputFieldComponentControl, "inputFieldComponentControl");
            this.inputFieldComponentControl.DataSource = null;
            this.inputFieldComponentControl.DefaultValue = "";
            this.inputFieldComponentControl.ErrorProviderBuddy = null;
            this.inputFieldComponentControl.Force = true;
            this.inputFieldComponentControl.Name = "inputFieldComponentControl";
            this.inputFieldComponentControl.NameOrAlias = ListItemEnum.Alias;
            this.inputFieldComponentControl.Required = true;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.inputFieldComponentControl;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ConversionFieldComponentsFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ConversionFieldComponentsGroup);
            this.Name = "ConversionFieldComponentsFilter";
            this.ConversionFieldComponentsGroup.ResumeLayout(false);
            this.ConversionFieldComponentsGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
