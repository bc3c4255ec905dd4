using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT1D.Filters
{
    [Translation("core", "GX/FFT")]
    public partial class VerticalDerivativeFilter : FFT1DFilterUserControl
    {
        /// <summary>
        /// Panel for the vertical derivative filter; its single order value is stored under the
        /// FFTVDRV group.
        /// </summary>
        public VerticalDerivativeFilter()
        {
            this.InitializeComponent();

            // A default order of 1 gives the first vertical derivative. The designer sets only a
            // minimum of 0, so fractional orders are accepted by the control.
            this.derivativeOrderControl.DefaultValue = 1;
        }

        public override string FilterCode
        {
            get
            {
                return "FFTVDRV";
            }
        }

        public override string FilterName
        {
            get
            {
                return this._("Vertical derivative filter");
            }
        }

        public override string HelpLink
        {
            get
            {
                return this._("GXHELP.fftvdrv_gx");
            }
        }

        /// <summary>
        /// The 1D FFT filters store their defaults in their own SYS file. This method will
        /// instruct the filter to read its properties (override when needed)
        /// </summary>
        public override void GetSYSProperties()
        {
            // The key must match the one written in SetSYSProperties so a saved order is read
            // back.
            this.derivativeOrderControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTVDRV", "ORDER"));
        }

        /// <summary>
        /// The 1D FFT filters store their defaults in their own SYS file . This method will
        /// instruct the filter to write their properties (override when needed)
        /// </summary>
        public override void SetSYSProperties()
        {
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTVDRV", "ORDER", this.derivativeOrderControl.dGetValue());
        }

        /// <summary>
        /// The implementation of the 1D FFT filter
        /// </summary>
        public override void Process(Desktop.GXNet.CFFT fft)
        {
            // The order is passed as a real number without further checks here; range checking is
            // left to the control's minimum.
            fft.VDrv(this.derivativeOrderControl.dGetValue());
        }
    }
}
