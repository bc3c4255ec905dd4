// Members 039's callers use (the 3D viewer's rotation boxes), written from their calls.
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
