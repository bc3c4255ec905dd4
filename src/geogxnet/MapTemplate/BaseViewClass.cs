/*
 * Exposes a map template's media, unit, fit-to-view and margin settings as a property bag for a
 * property editor. The constructor picks the display length unit from a conversion factor and
 * loads the media names once. It then registers the get and set handlers and the Unit and Fit to
 * view specs, and calls RefreshMarginsBag to add either the four margin specs or the Media Size
 * and Orientation specs. BagGetValue answers reads from the template, preferring a spec's
 * preformatted AltDisplayValue, and GetEnumDisplayList supplies the dropdown choices for the
 * enum-style properties.
 */
using System;
using System.Collections.Generic;
using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;
using System.Drawing.Design;
using Ixritra.PropertyHelpers;
using Ixritra.GX.Controls.Helpers;
using maptemplate;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.MapTemplate
{
    [Translation("core", "GX/Map")]
    public partial class BaseViewClass : TranslatePropertyBag, IEnumCallbackContainer
    {
        /// <summary>
        /// Template that BagGetValue reads from; its views and fitview decide which specs
        /// RefreshMarginsBag builds.
        /// </summary>
        private readonly maptemplateType m_oMapTemplate;
        private readonly PropertiesEditor m_oPropEditor;
        /// <summary>
        /// Unit name passed to GeoBaseLengthMeasureConverter when margins are formatted; stays mm
        /// unless the constructor's factor selects inches or centimetres.
        /// </summary>
        private string m_strBaseLengthUnits = _n("mm");
        /// <summary>
        /// Media names read once at construction and returned as the Media Size choices.
        /// </summary>
        private readonly string[] m_arrMedia;
        public BaseViewClass(maptemplateType oMapTemplate, PropertiesEditor oPropEditor, double dBaseUnitConv)
        {
            m_oMapTemplate = oMapTemplate;
            m_oPropEditor = oPropEditor;
            // The factor is compared exactly: 25.4 gives in, 10.0 gives cm, and any other value,
            // such as 1.0, leaves mm.
            if (dBaseUnitConv == 25.4)
                m_strBaseLengthUnits = _n("in");
            else
                if (dBaseUnitConv == 10.0)
                    m_strBaseLengthUnits = _n("cm");

            // Declared null outside the try so the finally block can tell whether creation
            // succeeded.
            CLTB csvmedia = null;
            string strValue;
            int iField, i;
            try
            {
                strValue = "";
                csvmedia = CLTB.Create("media", 0, 1, "");
                iField = csvmedia.iFindField("Media");
                // The array is sized to the record count so that each record's Media field fills
                // one slot in order; a table with no records gives an empty array.
                m_arrMedia = new string[csvmedia.iRecords()];
                for (i = 0; i < csvmedia.iRecords(); i++)
                {
                    // strValue is passed by ref and overwritten for each record before being
                    // copied into the array.
                    csvmedia.IGetString(i, iField, ref strValue);
                    m_arrMedia[i] = strValue;
                }
            }
            finally
            {
                // Disposes the table even when the field lookup or a read throws; the null check
                // covers a Create call that failed.
                if (csvmedia != null)
                    csvmedia.Dispose();
            }


            GetValue += new PropertySpecEventHandler(BagGetValue);
            SetValue += new PropertySpecEventHandler(BagSetValue);
            // Unit is marked read-only through a one-element Attributes array, so the editor shows
            // it without letting it be changed here.
            TemplatePropertySpec propertyUnit = new TemplatePropertySpec(_("Unit"), typeof(string), _("Media"), _("Base layout unit. This unit is used for layout representation and measurements of items on the template."), "", typeof(UITypeEditor), typeof(EnumCallbackConverter));
            propertyUnit.Attributes = new Attribute[1];
            propertyUnit.Attributes.SetValue(System.ComponentModel.ReadOnlyAttribute.Yes, 0);
            Properties.Add(propertyUnit);
            // Fit to view is offered only when the template has views, and it uses
            // EnumEditCallbackConverter rather than EnumCallbackConverter.
            if (m_oMapTemplate.Hasviews())
                Properties.Add(new TemplatePropertySpec(_("Fit to view"), typeof(string), _("Media"), _("This setting will cause the printable paper area to be calculated using the size of the view and the margins. Clear this field to use media size and orientation instead."), "", typeof(UITypeEditor), typeof(EnumEditCallbackConverter)));

            // Unit and Fit to view are added before this call and are not among the names it
            // removes, so they survive every refresh.
            RefreshMarginsBag();
        }
        void BagGetValue(object sender, PropertySpecEventArgs e)
        {
            TemplatePropertySpec p = e.Property as TemplatePropertySpec;
            // A preformatted AltDisplayValue wins over all lookups below; the margin specs built
            // by RefreshMarginsBag carry one, so the margin branches here only run for specs
            // without it.
            if ((p != null) && (p.AltDisplayValue != null))
            {
                e.Value = p.AltDisplayValue;
                return;
            }
            if (e.Property.Name == _("Media Size"))
                e.Value = m_oMapTemplate.media.ToString();

            if (e.Property.Name == _("Orientation"))
                e.Value = m_oMapTemplate.orientation.ToString();
            if (e.Property.Name == _("Unit"))
                e.Value = m_oMapTemplate.units.ToString();

            if (e.Property.Name == _("Fit to view"))
            {
                // A fitview naming a view that is not in the list reads as an empty string.
                // Array.BinarySearch only finds a name reliably when GetViewNames returns the
                // names sorted in default string order.
                if ((m_oMapTemplate.Hasfitview()) && (Array.BinarySearch(TemplateQuery.GetViewNames(m_oMapTemplate), m_oMapTemplate.fitview.ToString()) >= 0))
                    e.Value = m_oMapTemplate.fitview.ToString();
                else
                    e.Value = "";
            }

            // A margin that is not set falls back to the default from the static getter.
            if (e.Property.Name == _("Left Margin"))
                e.Value = m_oMapTemplate.Hasleftmargin() ? m_oMapTemplate.leftmargin.ToString() : maptemplateType.GetleftmarginDefault();
            if (e.Property.Name == _("Right Margin"))
                e.Value = m_oMapTemplate.Hasrightmargin() ? m_oMapTemplate.rightmargin.ToString() : maptemplateType.GetrightmarginDefault();
            if (e.Property.Name == _("Top Margin"))
                e.Value = m_oMapTemplate.Hastopmargin() ? m_oMapTemplate.topmargin.ToString() : maptemplateType.GettopmarginDefault();
            if (e.Property.Name == _("Bottom Margin"))
                e.Value = m_oMapTemplate.Hasbottommargin() ? m_oMapTemplate.bottommargin.ToString() : maptemplateType.GetbottommarginDefault();
        }

        /// <summary>
        /// Removes all six media and margin specs first, so the bag never holds both sets or
        /// duplicate names, whichever branch runs below.
        /// </summary>
        private void RefreshMarginsBag()
        {
            if (Properties.Contains(_("Media Size")))
                Properties.Remove(_("Media Size"));
            if (Properties.Contains(_("Orientation")))
                Properties.Remove(_("Orientation"));
            if (Properties.Contains(_("Left Margin")))
                Properties.Remove(_("Left Margin"));
            if (Properties.Contains(_("Right Margin")))
                Properties.Remove(_("Right Margin"));
            if (Properties.Contains(_("Bottom Margin")))
                Properties.Remove(_("Bottom Margin"));
            if (Properties.Contains(_("Top Margin")))
                Properties.Remove(_("Top Margin"));

            // Margins are shown only when fitview names an existing view; otherwise Media Size and
            // Orientation are shown instead. For example, a fitview holding a view name that is no
            // longer in the list fails the search and takes the media branch.
            if ((m_oMapTemplate.Hasviews()) &&
                (m_oMapTemplate.Hasfitview()) &&
                (Array.BinarySearch(TemplateQuery.GetViewNames(m_oMapTemplate), m_oMapTemplate.fitview.ToString()) >= 0))
            {
                // Each margin spec gets its converted default as its default value. As
                // AltDisplayValue it gets the converted stored margin, or that default when no
                // margin is set, formatted in m_strBaseLengthUnits.
                string strDefaultDisplay = GeoBaseLengthMeasureConverter.ConvertString(maptemplateType.GetleftmarginDefault(), m_strBaseLengthUnits);
                TemplatePropertySpec propLeftMargin = new TemplatePropertySpec(_("Left Margin"), typeof(string), _("Margins"), _("Left margin"), strDefaultDisplay, typeof(UITypeEditor), typeof(GeoBaseLengthMeasureConverter));
                propLeftMargin.AltDisplayValue = (m_oMapTemplate.Hasleftmargin())
                    ? GeoBaseLengthMeasureConverter.ConvertString(m_oMapTemplate.leftmargin.Value, m_strBaseLengthUnits)
                    : strDefaultDisplay;
                Properties.Add(propLeftMargin);

                strDefaultDisplay = GeoBaseLengthMeasureConverter.ConvertString(maptemplateType.GetrightmarginDefault(), m_strBaseLengthUnits);
                TemplatePropertySpec propRightMargin = new TemplatePropertySpec(_("Right Margin"), typeof(string), _("Margins"), _("Right margin"), strDefaultDisplay, typeof(UITypeEditor), typeof(GeoBaseLengthMeasureConverter));
                propRightMargin.AltDisplayValue = (m_oMapTemplate.Hasrightmargin())
                    ? GeoBaseLengthMeasureConverter.ConvertString(m_oMapTemplate.rightmargin.Value, m_strBaseLengthUnits)
                    : strDefaultDisplay;
                Properties.Add(propRightMargin);

                strDefaultDisplay = GeoBaseLengthMeasureConverter.ConvertString(maptemplateType.GettopmarginDefault(), m_strBaseLengthUnits);
                TemplatePropertySpec propTopMargin = new TemplatePropertySpec(_("Top Margin"), typeof(string), _("Margins"), _("Top margin"), strDefaultDisplay, typeof(UITypeEditor), typeof(GeoBaseLengthMeasureConverter));
                propTopMargin.AltDisplayValue = (m_oMapTemplate.Hastopmargin())
                    ? GeoBaseLengthMeasureConverter.ConvertString(m_oMapTemplate.topmargin.Value, m_strBaseLengthUnits)
                    : strDefaultDisplay;
                Properties.Add(propTopMargin);

                strDefaultDisplay = GeoBaseLengthMeasureConverter.ConvertString(maptemplateType.GetbottommarginDefault(), m_strBaseLengthUnits);
                TemplatePropertySpec propBottomMargin = new TemplatePropertySpec(_("Bottom Margin"), typeof(string), _("Margins"), _("Bottom margin"), strDefaultDisplay, typeof(UITypeEditor), typeof(GeoBaseLengthMeasureConverter));
                propBottomMargin.AltDisplayValue = (m_oMapTemplate.Hasbottommargin())
                    ? GeoBaseLengthMeasureConverter.ConvertString(m_oMapTemplate.bottommargin.Value, m_strBaseLengthUnits)
                    : strDefaultDisplay;
                Properties.Add(propBottomMargin);
            }
            else
            {
                Properties.Add(new TemplatePropertySpec(_("Media Size"), typeof(string), _("Media"), _("Media size to base this map template on. This is based on entries in the media.csv file in the user\\csv directory."), "", typeof(UITypeEditor), typeof(EnumCallbackConverter)));
                Properties.Add(new TemplatePropertySpec(_("Orientation"), typeof(string), _("Media"), _("Paper orientation."), "", typeof(UITypeEditor), typeof(EnumCallbackConverter)));
            }
            // Assigns this bag to the editor again after its property list has changed.
            m_oPropEditor.BaseViewSelectedObject = this;
        }

        /// <summary>
        /// Supplies the dropdown lists for the callback-converter properties; names are compared
        /// with the same translated strings used when the specs were created.
        /// </summary>
        public string[] GetEnumDisplayList(string strPropertyName)
        {
            if (strPropertyName == _("Media Size"))
                return m_arrMedia;
            if (strPropertyName == _("Orientation"))
                return maptemplate.OrientationType.sEnumValues;
            if(strPropertyName == _("Unit"))
                return maptemplate.Units.sEnumValues;
            if (strPropertyName == _("Fit to view"))
                return TemplateQuery.GetViewNames(m_oMapTemplate);
            // Any other property name is a caller error and throws ApplicationException naming
            // that property.
            throw new System.ApplicationException(string.Format(_("GetEnumDisplayList called on property that does not support it: {0}"), strPropertyName));
        }
    }
}
