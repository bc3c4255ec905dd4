using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.AirborneQC
{
    /// <summary>
    /// Dialog that sets up an airborne survey plan from a boundary polygon.
    /// </summary>
    [Translation("core", "GX/QCUtility")]
    public partial class SetupSurveyPlan : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Initiates component in design mode.
        /// </summary>
        public SetupSurveyPlan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initiates component in mode provided by the argument.
        /// </summary>
        public SetupSurveyPlan(System.IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }
    }
}
