/*
 * Extends CGXNETCore by passing the pointer straight to the base constructor, and adds one helper
 * that translates a string through LanguageUtil and one that returns it untouched.
 */
using System;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Controls.Helpers
{
    public class TranslateCGXNETCore : CGXNETCore
    {
        public TranslateCGXNETCore(IntPtr pGeo) : base(pGeo)
        {
        }

        protected string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, GetType());
        }

        protected static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
    }
}
