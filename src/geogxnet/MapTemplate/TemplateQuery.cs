/*
 * Reads name lists out of a map template for pickers. It gives view names in template order, and
 * data group names qualified by their view.
 */
using Ixritra.GX.Controls.Helpers;
namespace Ixritra.GX.MapTemplate
{
    [Translation("core", "GX/Map")]
    public class TemplateQuery : Ixritra.GX.Controls.Helpers.TranslateClass
    {
        static public string[] GetViewNames(maptemplate.maptemplateType oMapTemplate)
        {
            // The result stays null when the template has no views, so callers get null rather
            // than an empty array.
            string[] strview = null;
            //
            //  Allow us to pick the name of a view to start with
            //
            if (oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
            {
                strview = new string[oMapTemplate.views.GetviewCount()];
                for (int iView = 0; iView < oMapTemplate.views.GetviewCount(); iView++)
                {
                    strview[iView] = oMapTemplate.views.GetviewAt(iView).name.ToString();
                }
            }
            return strview;
        }

        static public string[] GetDataGroupNames(maptemplate.maptemplateType oMapTemplate)
        {
            int iCount = 0;
            string[] strview = null;
            //
            //  Allow us to pick the name of a data group, as view\group
            //
            if (oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
            {
                // There are two passes over the views: the first sizes the array and the second
                // fills it. Both use the same test, so the count and the writes agree. Views
                // without data groups are skipped, and a template with views but no groups gives
                // an empty array, not null.
                for (int iView = 0; iView < oMapTemplate.views.GetviewCount(); iView++)
                {
                    if (oMapTemplate.views.GetviewAt(iView).Hasdatagroups() && oMapTemplate.views.GetviewAt(iView).datagroups.Hasdatagroup())
                    {
                        iCount += oMapTemplate.views.GetviewAt(iView).datagroups.datagroupCount;
                    }
                }

                strview = new string[iCount];
                // The counter is reset here and reused as the write index into the array.
                iCount = 0;
                for (int iView = 0; iView < oMapTemplate.views.GetviewCount(); iView++)
                {
                    if (oMapTemplate.views.GetviewAt(iView).Hasdatagroups() && oMapTemplate.views.GetviewAt(iView).datagroups.Hasdatagroup())
                    {
                        for (int iGroup = 0; iGroup < oMapTemplate.views.GetviewAt(iView).datagroups.datagroupCount; iGroup++)
                        {
                            // For example, view A with groups g1 and g2, followed by view B with
                            // none, gives A\g1 and A\g2.
                            strview[iCount] = string.Format("{0}\\{1}", oMapTemplate.views.GetviewAt(iView).name, oMapTemplate.views.GetviewAt(iView).datagroups.GetdatagroupAt(iGroup).name);
                            iCount++;
                        }
                    }
                }
            }
            return strview;
        }
    }
}
