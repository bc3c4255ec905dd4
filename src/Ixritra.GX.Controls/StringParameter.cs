using System;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls {
    /// <summary>
    /// Wrap a STRING parameter INI file type
    /// </summary>
    /// <remarks>
    /// <para>The control that handles a STRING parameter must implement the IStringControl interface.</para>
    /// </remarks>

    [Translation("core", "GX/Controls")]
    public class StringParameter : Parameter {

        /// <summary>
        /// Holds only null or an IStringControl, enforced by the BuddyControl setter.
        /// </summary>
        private IIniParameterControl buddyControl;

        string defaultValue = string.Empty;
        /// <summary>
        /// Parameter's default value.
        /// </summary>
        public string DefaultValue {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        /// <summary>
        /// Control that links to this parameter.
        /// </summary>
        public override IIniParameterControl BuddyControl {
            get {
                return buddyControl;
            }
            set {

                // Rejects non-string controls at assignment so a wrong pairing fails at once
                // rather than on read. Null is allowed so the link can be cleared.
                if (value != null && !(value is IStringControl)) {
                    throw new Exception(String.Format(TranslateClass._n("A {0} is not a STRING control."), value.Name));
                }
                buddyControl = value;
            }
        }


    }
}
