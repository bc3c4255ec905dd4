// Stepping that wraps around from one end of the range to the other (the 3D viewer's rotation boxes).
namespace Ixritra.GX.Controls
{
    public partial class NumericUpDownControl
    {
        /// <summary>
        /// When set, stepping past Maximum continues from Minimum and stepping below Minimum continues
        /// from Maximum (angles: 360 steps on to 0).
        /// </summary>
        public bool WrapValue { get; set; }

        public override void UpButton()
        {
            if (WrapValue && Value + Increment > Maximum)
                Value = Minimum + (Value + Increment - Maximum);
            else
                base.UpButton();
        }

        public override void DownButton()
        {
            if (WrapValue && Value - Increment < Minimum)
                Value = Maximum - (Minimum - (Value - Increment));
            else
                base.DownButton();
        }
    }
}
