/*
 * Describes an integer parameter whose int default is zero until set and whose buddy control must
 * implement IIntControl. A null buddy is accepted. Any other control type throws an Exception
 * naming the control and leaves the current buddy unchanged.
 */
using System;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    [Translation("core", "GX/Controls")]
    public class IntParameter : Parameter
    {
        public int DefaultValue { get; set; }

        IIniParameterControl buddyControl = null;
        public override IIniParameterControl BuddyControl
        {
            get
            {
                return this.buddyControl;
            }
            set
            {
                if (null != value)
                {
                    if (!(value is IIntControl))
                    {
                        throw new Exception(string.Format(_n("A {0} is not an INT control."), value.Name));
                    }
                }

                this.buddyControl = value;
            }
        }
    }
}
