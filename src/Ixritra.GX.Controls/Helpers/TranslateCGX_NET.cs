using Ixritra.Desktop.GXNet;
using System;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// GX wrapper class that supports translating strings at runtime.
    /// </summary>
    public class TranslateCGX_NET : CGX_NET
    {

        /// <summary>
        /// Initializes an instance of 
        /// the TranslateCGX_NET class as a peer of C_GX.
        /// </summary>
        /// <param name="i">
        /// Don't care, just use 0.
        /// </param>
        /// <exception cref="GXNetException">
        /// A GXNet error has occured (see Message).
        /// </exception>
        public TranslateCGX_NET(int i) : base(i) { }

        /// <summary>
        /// Initializes an instance of 
        /// the TranslateCGX_NET class using an existing GX instance as
        /// controller.
        /// </summary>
        /// <param name="ip">
        /// Pointer to existing GX instance.
        /// </param>
        /// <exception cref="GXNetException">
        /// A GXNet error has occured (see Message).
        /// </exception>
        public TranslateCGX_NET(System.IntPtr ip) : base(ip) { }

        /// <summary>
        /// Provides runtime translation
        /// </summary>
        /// <param name="stringToBeTranslated">String to be translated</param>
        /// <returns></returns>
        protected string _(string stringToBeTranslated)
        {
            // The runtime type is used, so a derived class's own TranslationAttribute and context
            // take precedence over this base class.
            string translatedString = stringToBeTranslated.Translate(GetType());
            return translatedString;
        }

        /// <summary>
        /// Marks literals that are not meant to be translated.
        /// </summary>
        protected static string _n(string stringToBeTranslated)
        {
            // Returns the input unchanged; the name only marks the literal so it is not treated as
            // a translatable string.
            return stringToBeTranslated;
        }
    }
}
