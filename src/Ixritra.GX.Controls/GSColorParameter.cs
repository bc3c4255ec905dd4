/*
 * Describes a parameter whose default is a System.Drawing.Color, black until set, and whose buddy
 * control must implement IColorControl. Assigning any other control type throws an Exception
 * naming the control, so the parameter can only be paired with a colour control.
 */
using System;
using System.Drawing;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    [Translation("core", "GX/Controls")]
    public class GSColorParameter : Parameter
    {
        System.Drawing.Color defaultValue = Color.Black;
        public System.Drawing.Color DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        IIniParameterControl buddyControl = null;
        public override IIniParameterControl BuddyControl
        {
            get
            {
                return this.buddyControl;
            }
            set
            {
                // Null skips the type check, so the buddy can be cleared.
                if (null != value)
                {
                    if (!(value is IColorControl))
                    {
                        throw new Exception(string.Format(_n("A {0} is not a COLOR control."), value.Name));
                    }
                }

                this.buddyControl = value;
            }
        }
    }
}
