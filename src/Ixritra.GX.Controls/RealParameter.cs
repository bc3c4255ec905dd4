using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    [Translation("core", "GX/Controls")]
    
    public class RealParameter : Parameter
    {
        /// <summary>
        /// Holds the linked field; only null or an IRealControl is ever stored here.
        /// </summary>
        private IIniParameterControl buddyControl;

        /// <summary>
        /// Gets and sets the default
        /// </summary>
        public double DefaultValue { get; set; }

        /// <summary>
        /// Buddy control.
        /// </summary>
        /// <value><see cref="IRealControl"/>.</value>
        /// <exception cref="Exception">Not the correct buddy control type.</exception>
        public override IIniParameterControl BuddyControl
        {
            get { return buddyControl; }
            set
            {
                // Null is accepted so the link can be cleared without a type check.
                if (value != null)
                {
                    // Any field that is not an IRealControl throws with a translated message
                    // naming it, and the previous link is kept.
                    if ((value as IRealControl) == null)
                        throw new System.Exception(string.Format(Helpers.TranslateClass._n("A {0} is not a REAL control."), value.Name));
                }
                buddyControl = value;
            }
        }
    }
}
