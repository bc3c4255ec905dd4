using System;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Represent a GLOBALSTATE parameter of an extension.
    /// </summary>
    
    [Translation("core", "GX/Controls")]
    public abstract class Parameter : TranslateClass
    {
        string name = "NAME";
        /// <summary>
        /// Get/Set the Name of a GLOBALSTATE parameter.
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set 
            {
                // Null and "" are both rejected, so Name always holds a non-empty string, starting
                // at "NAME".
                if (string.IsNullOrEmpty(value))
                {
                    throw new Exception(_n("Name can not be empty."));
                }
                else
                {
                    this.name = value; 
                }
            }
        }

        /// <summary>
        /// Get/Set the Help Description of a GLOBALSTATE parameter
        /// </summary>
        string helpDescription = "(none)";
        public string HelpDescription
        {
            get { return this.helpDescription; }
            set 
            {
                // Same rule as Name: HelpDescription is never null or empty and starts at
                // "(none)".
                if (string.IsNullOrEmpty(value))
                {
                    throw new Exception(_n("HelpDescription can not be empty."));
                }
                else
                {
                    this.helpDescription = value;
                }
            }
        }

        /// <summary>
        /// Get/Set the buddy control that corresponds to this parameter
        /// </summary>
        public abstract IIniParameterControl BuddyControl
        {
            // Each subclass checks in its setter that the control is of the kind its value type
            // needs.
            get;
            set;
        }
    }
}
