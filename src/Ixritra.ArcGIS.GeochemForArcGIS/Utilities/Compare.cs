/*
 * Static helpers that report whether a visualization setting differs between an old and a new
 * value. They compare a color-zone field name, a category name, or the ColorRenderSet of two
 * AssaySymbol objects.
 */
using System;
using System.Linq;
using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.Utilities
{
    /// <summary>
    /// Comparision 
    /// </summary>
    internal class Compare
    {       
        /// <summary>
        /// Return the flag to indicate whether the colorZoneField for visualization is changed.
        /// </summary>
        /// <param name="originalColorZoneField"></param>
        /// <param name="newColorZoneField"></param>
        /// <returns></returns>
        internal static bool ColorZoneFieldChanged(string originalColorZoneField, string newColorZoneField) 
        {
            // An empty or null original always counts as a change: ("", "") gives true, ("Cu",
            // "Cu") gives false and ("Cu", null) gives true. The comparison is case-sensitive.
            if (string.IsNullOrEmpty(originalColorZoneField)) return true;
            else return !originalColorZoneField.Equals(newColorZoneField);
        }

        internal static bool CategoryChanged(string originalCategory, string newCategory)
        {
            // Uses the same rule as ColorZoneFieldChanged, so an empty original category is always
            // reported as changed.
            if (string.IsNullOrEmpty(originalCategory)) return true;
            else return !originalCategory.Equals(newCategory);
        }
        /// <summary>
        /// Return the flag to indicate whether the color ramp for visualization is changed.
        /// </summary>
        internal static bool ColorRampChanged(AssaySymbol assaySymbol,AssaySymbol newAssaySymbol)
        {
            // Two null symbols, or two null render sets, count as unchanged; exactly one null
            // counts as changed.
            if (assaySymbol == null && newAssaySymbol == null) return false;
            if (assaySymbol == null || newAssaySymbol == null) return true;
            if (assaySymbol.ColorRenderSet == null && newAssaySymbol.ColorRenderSet == null) return false;
            if (assaySymbol.ColorRenderSet == null || newAssaySymbol.ColorRenderSet == null) return true;
            if (assaySymbol.ColorRenderSet.Count != newAssaySymbol.ColorRenderSet.Count) return true;
            var enumerator = assaySymbol.ColorRenderSet.GetEnumerator();
            var numeratorother = newAssaySymbol.ColorRenderSet.GetEnumerator();

            // The counts are already equal, so the second enumerator never runs out. Pairs are
            // compared by position, so the same pairs in a different enumeration order report a
            // change.
            while (enumerator.MoveNext())
            {
                numeratorother.MoveNext();
                if (enumerator.Current.Key != numeratorother.Current.Key) return true;
                else if (enumerator.Current.Value != numeratorother.Current.Value) return true;
            }
            return false;
        }
    }
}
