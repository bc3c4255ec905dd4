// BaseViewClass: BagSetValue, the property grid's setter that the class hooks up; written
// from BagGetValue and RefreshMarginsBag: the edited media, orientation,
// fit view and margins go into the template (a margin without a unit is in the base unit).
using Ixritra.GX.Controls.Helpers;
using Ixritra.PropertyHelpers;
using maptemplate;

namespace Ixritra.GX.MapTemplate
{
    public partial class BaseViewClass
    {
        /// <summary>
        /// Handles one edited property per call. The property is picked by comparing its name with
        /// the strings that _ returns for each label; a name that matches none of them changes
        /// nothing.
        /// </summary>
        void BagSetValue(object sender, PropertySpecEventArgs e)
        {
            // A null value becomes empty and any other value is trimmed. So "  10 " arrives as
            // "10", and the emptiness checks below treat blank input as empty.
            string strValue = e.Value == null ? string.Empty : e.Value.ToString().Trim();
            string strName = e.Property.Name;
            if (strName == _("Media Size"))
            {
                // The existing media element is removed before the new one is added. The text is
                // added even when it is empty, unlike fit view and the margins.
                if (m_oMapTemplate.Hasmedia()) m_oMapTemplate.Removemedia();
                m_oMapTemplate.Addmedia(new Altova.Types.SchemaString(strValue));
            }
            else if (strName == _("Orientation"))
            {
                if (m_oMapTemplate.Hasorientation()) m_oMapTemplate.Removeorientation();
                // The text is wrapped in OrientationType without being checked against
                // OrientationType.sEnumValues.
                m_oMapTemplate.Addorientation(new OrientationType(strValue));
            }
            else if (strName == _("Fit to view"))
            {
                if (m_oMapTemplate.Hasfitview()) m_oMapTemplate.Removefitview();
                // An empty fit view value leaves no fitview element in the template.
                if (strValue.Length > 0)
                    m_oMapTemplate.Addfitview(new Altova.Types.SchemaString(strValue));
                // Runs only after the template already holds the new fit view value, so anything
                // it reads from the template sees the change.
                RefreshMarginsBag();
            }
            else if (strName == _("Left Margin") || strName == _("Right Margin") || strName == _("Top Margin") || strName == _("Bottom Margin"))
            {
                BaseLengthMeasure oMargin = null;
                if (strValue.Length > 0)
                {
                    // A value ending in a digit or a point has no unit, so the base unit is
                    // appended. With base units mm, "12.5" becomes "12.5 mm", while "1 in" is kept
                    // as it is.
                    if (char.IsDigit(strValue[strValue.Length - 1]) || strValue[strValue.Length - 1] == '.')
                        strValue = strValue + " " + m_strBaseLengthUnits;
                    GeoBaseLengthMeasureConverter.dGetConv(strValue, m_strBaseLengthUnits);
                    oMargin = new BaseLengthMeasure(strValue);
                }
                // An empty value leaves oMargin null, so the chosen margin is removed and nothing
                // is added back.
                if (strName == _("Left Margin"))
                {
                    if (m_oMapTemplate.Hasleftmargin()) m_oMapTemplate.Removeleftmargin();
                    if (oMargin != null) m_oMapTemplate.Addleftmargin(oMargin);
                }
                else if (strName == _("Right Margin"))
                {
                    if (m_oMapTemplate.Hasrightmargin()) m_oMapTemplate.Removerightmargin();
                    if (oMargin != null) m_oMapTemplate.Addrightmargin(oMargin);
                }
                else if (strName == _("Top Margin"))
                {
                    if (m_oMapTemplate.Hastopmargin()) m_oMapTemplate.Removetopmargin();
                    if (oMargin != null) m_oMapTemplate.Addtopmargin(oMargin);
                }
                else
                {
                    if (m_oMapTemplate.Hasbottommargin()) m_oMapTemplate.Removebottommargin();
                    if (oMargin != null) m_oMapTemplate.Addbottommargin(oMargin);
                }
                TemplatePropertySpec p = e.Property as TemplatePropertySpec;
                // The alternate display text is rebuilt from the stored margin text. When the
                // margin was cleared, it is built from an empty string instead.
                if (p != null)
                    p.AltDisplayValue = GeoBaseLengthMeasureConverter.ConvertString(oMargin != null ? oMargin.Value : string.Empty, m_strBaseLengthUnits);
            }
        }
    }
}
