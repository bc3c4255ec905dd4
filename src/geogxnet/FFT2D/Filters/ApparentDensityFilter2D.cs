using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Apparent density FFT 2D filter UI collection.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public partial class ApparentDensityFilter2D : FFT2DFilterUserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApparentDensityFilter2D"/> class.
        /// </summary>
        public ApparentDensityFilter2D()
        {
            InitializeComponent();
            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();

            // Background density defaults to zero when the field is left empty.
            backgroundDensityControl.DefaultValue = 0;
        }

        #region IFilter members
        /// <summary>
        /// Filter code
        /// </summary>
        public override string FilterCode
        {
            // The code is marked but not translated, so it stays the same in every language.
            get { return TranslateUserControl._n("DENS"); }
        }
        /// <summary>
        /// Filter name
        /// </summary>
        public override string FilterName
        {
            get { return _("Apparent density calculation"); }
        }
        /// <summary>
        /// Filter parameters.
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // Both values go out as typed text with no wavelength-to-frequency conversion,
                // thickness first.
                return new string[]
                {
                    layerThicknessControl.Text,
                    backgroundDensityControl.Text,
                };
            }
            set 
            {
                // Each index is set only through the helper, so the order here must match the
                // getter.
                this.SetControlValue(value, 0, layerThicknessControl);
                this.SetControlValue(value, 1, backgroundDensityControl);
            }
        }
        #endregion
    }
}
