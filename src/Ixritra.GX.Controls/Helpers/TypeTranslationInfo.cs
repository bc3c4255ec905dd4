/*
 * Translates strings for one class through the native ISys.TranslateMessage call and caches each
 * result per instance. The class's TranslationAttribute, found on the class or inherited, supplies
 * the domain and path; without one, every string comes back unchanged. Lookups are guarded by a
 * per-instance reader/writer lock, and misses are stored as null so the native call runs once per
 * string. Two static switches change behaviour: DisableTranslation bypasses lookups, and changing
 * TestTranslationGrowth clears LanguageUtil's cache and makes found translations doubled.
 */
using Ixritra.SWIG;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Just a wrapper to associate the TranslationAttribute with a class type.
    /// </summary>
    internal class TypeTranslationInfo
    {
        public TypeTranslationInfo(Type type)
        {
            this.attr = GetTranslationAttribute(type);
            // Keeps the part of the type's full name after the last '.', so the nested type
            // "Ns.Outer+Inner" becomes "Outer+Inner".
            this.className = type.ToString().Substring(type.ToString().LastIndexOf('.') + 1);
        }

        internal static bool TestTranslationGrowth
        {
            get { return testTranslationGrowth; }

            set
            {
                // Clears only on a real change, so translations cached under the old setting are
                // rebuilt.
                if (value != testTranslationGrowth)
                {
                    testTranslationGrowth = value;
                    LanguageUtil.ClearTranslationMemory();
                }
            }
        }

        internal static bool DisableTranslation { get; set; }

        private string className;
        private TranslationAttribute attr;
        private static bool testTranslationGrowth = false;

        private ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();
        private Dictionary<string, string> translationLookups = new Dictionary<string, string>();

        public string Translate(string stringToBeTranslated)
        {
            if (DisableTranslation || attr == null)
            {
                return stringToBeTranslated;
            }

            rwl.EnterUpgradeableReadLock();
            try
            {
                string localizedString;

                if (translationLookups.TryGetValue(stringToBeTranslated, out localizedString))
                {
                    // A null entry records a string that has no translation.
                    if (localizedString == null)
                        return stringToBeTranslated;
                    else
                        return localizedString;
                }

                rwl.EnterWriteLock();
                try
                { 
                    // The context is FriendlyPath, then ':', then the class name with '+' replaced
                    // by '_'. For example, "App:Forms" and "Outer+Inner" give
                    // "App:Forms:Outer_Inner".
                    localizedString = Ixritra.SWIG.Geolib.ISys.TranslateMessage(attr.Domain, string.Format("{0}:{1}", attr.FriendlyPath, this.className.Replace("+", "_")), stringToBeTranslated);

                    if (localizedString != stringToBeTranslated)
                    {
                        if (TestTranslationGrowth)
                        {
                            // Duplicate the string value and return it.
                            localizedString = stringToBeTranslated + stringToBeTranslated;
                        }

                        this.translationLookups.Add(stringToBeTranslated, localizedString);
                        return localizedString;
                    }

                    this.translationLookups.Add(stringToBeTranslated, null);
                    return stringToBeTranslated;
                }
                finally
                {
                    rwl.ExitWriteLock();
                }
            }
            finally
            {
                rwl.ExitUpgradeableReadLock();
            }
        }

        private static TranslationAttribute GetTranslationAttribute(Type theClass)
        {
            foreach (System.Attribute attr in
                theClass.GetCustomAttributes(typeof(TranslationAttribute), true))
            {
                if (attr is TranslationAttribute)
                {
                    TranslationAttribute transAttr = (TranslationAttribute)attr;
                    return transAttr;
                }
            }

            return null;
        }
    }
}
