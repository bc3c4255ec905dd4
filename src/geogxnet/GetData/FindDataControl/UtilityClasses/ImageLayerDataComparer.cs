/*
 * Orders LayerData by Title using string.CompareTo. If either argument is null the result is 1, so
 * even Compare(null, null) reports the first as greater.
 */
using System;
using Ixritra.DappleSearch.DataStore;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
    [TranslationAttribute("core", "GX/Seeker")]
    class ImageLayerDataComparer : TranslateClass, System.Collections.Generic.IComparer<LayerData>
    {
        public int Compare(LayerData layerData1, LayerData layerData2)
        {
            if (layerData1 != null && layerData2 != null)
            {
                return layerData1.Title.CompareTo(layerData2.Title);
            }

            return 1;
        }
    }
}
