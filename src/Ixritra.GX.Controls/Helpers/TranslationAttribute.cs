using System;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Used to tie class names and paths to translation locations.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TranslationAttribute : System.Attribute
    {
        /// <summary>
        /// Both values are stored unchanged; TypeTranslationInfo combines FriendlyPath with the
        /// class name to form the lookup context.
        /// </summary>
        private string domain;
        private string friendlyPath;

        /// <summary>
        /// Creates a new TranslationAttribute attribute on top of class definition that needs translation
        /// </summary>
        /// <param name="domain">Describes the translation domain for finding the locale (e.g., "Ixritra.Application.GXControls"). It must match the "DomainDir" name, and must have a dll with the same name.</param>
        /// <param name="friendlyPath">Describes the class path nested from the whole application (e.g., "Ixritra:Controls:GXControls")</param>
        public TranslationAttribute(
            string domain,
            string friendlyPath)
        {
            this.domain = domain;
            this.friendlyPath = friendlyPath;
        }

        /// <summary>
        /// Describes the translation domain for finding the locale (e.g., "Ixritra.Application.GXControls"). It must match the "DomainDir" name, and must have a dll with the same name.
        /// </summary>
        public string Domain
        {
            get { return this.domain; }
        }

        /// <summary>
        /// Describes the class path nested from the whole application (e.g., "Ixritra:Controls:GXControls")
        /// </summary>
        public string FriendlyPath
        {
            get { return this.friendlyPath; }
        }
    }
}
