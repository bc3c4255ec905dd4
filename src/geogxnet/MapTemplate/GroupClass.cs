/*
 * Presents one group of a map template, either a base group or a data group inside a view, as a
 * property-grid bag whose entries come from the group's object definition. Initialize walks the
 * definition's properties and builds one spec per property, picking its type, editor and converter
 * from the property's type. It indexes each property by its translated display string for later
 * lookups. Edits and reads go through the SetValue and GetValue handlers, which store values as
 * named parameters on the group and fall back to the definition's default when no parameter
 * exists. The group-facing members branch on whether m_oBaseGroup is null to reach the right
 * group.
 */
using System;
using System.Collections;
using Ixritra.PropertyHelpers;
using Ixritra.GX.Controls.Helpers;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Diagnostics.CodeAnalysis;


namespace Ixritra.GX.MapTemplate
{
    /// <summary>
    /// Implements the enum and range callback interfaces through GetEnumDisplayList and the two
    /// GetRange methods, all keyed by a property's translated display string.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class GroupClass : TranslatePropertyBag, IEnumCallbackContainer, IInt32RangeCallbackContainer, IDoubleRangeCallbackContainer
    {
        /// <summary>
        /// Maps a translated display string to its EnumInfo. It is filled only for Enum properties
        /// and read when converting between display strings and stored enumeration values.
        /// </summary>
        private Hashtable m_hashEnums;
        /// <summary>
        /// Maps a translated display string to its propertyType definition. Every handler and
        /// callback uses it to get from a grid property name back to the definition's name, type
        /// and default.
        /// </summary>
        private Hashtable m_hashPropType;

        /// <summary>
        /// Set only by the base-group constructor. When it is null the instance represents a data
        /// group, and m_oView and m_oDataGroup are used instead.
        /// </summary>
        private readonly maptemplate.basegroupType m_oBaseGroup;
        /// <summary>
        /// The view that holds m_oDataGroup. ToString, renaming and removal need it; the base-group
        /// constructor leaves it null.
        /// </summary>
        private readonly maptemplate.viewType m_oView;
        private readonly maptemplate.datagroupType m_oDataGroup;

        /// <summary>
        /// Supplies the object definitions, the enum catalogue and the template root used for
        /// renaming, removal and name lists.
        /// </summary>
        private readonly PropertiesEditor m_oPropEditor;
        /// <summary>
        /// Unit label passed to GeoBaseLengthMeasureConverter.ConvertString for baselength values.
        /// It stays "mm" unless the base-group constructor picks another.
        /// </summary>
        private readonly String m_strBaseLengthUnits = _n("mm");

        /// <summary>
        /// dBaseUnitConv is compared exactly: 25.4 selects "in", 10.0 selects "cm", and any other
        /// value keeps "mm". For example, 25.40001 falls through to "mm".
        /// </summary>
        public GroupClass(maptemplate.basegroupType oBaseGroup, PropertiesEditor oPropEditor, double dBaseUnitConv)
        {
            m_oBaseGroup = oBaseGroup;
            m_oPropEditor = oPropEditor;
            if (dBaseUnitConv == 25.4)
                m_strBaseLengthUnits = _n("in");
            else
                if (dBaseUnitConv == 10.0)
                    m_strBaseLengthUnits = _n("cm");

            // Runs after the unit label is chosen, because Initialize converts baselength defaults
            // with m_strBaseLengthUnits.
            Initialize(m_oPropEditor.ObjectDefinitions.GetBaseDefinition(m_oBaseGroup.definition.ToString()));
        }

        /// <summary>
        /// Data-group constructor. m_oBaseGroup stays null, so all later branching treats this as a
        /// data group, and baselength values always use "mm".
        /// </summary>
        public GroupClass(maptemplate.viewType oView, maptemplate.datagroupType oDataGroup, PropertiesEditor oPropEditor)
        {
            m_oView = oView;
            m_oDataGroup = oDataGroup;
            m_oPropEditor = oPropEditor;

            // The definition comes from the data definitions rather than the base definitions used
            // by the other constructor.
            Initialize(m_oPropEditor.ObjectDefinitions.GetDataDefinition(m_oDataGroup.definition.ToString()));
        }

        /// <summary>
        /// Builds the property list from the definition and attaches the value handlers. Both
        /// hashtables are recreated here, so it assumes it runs once per instance.
        /// </summary>
        private void Initialize(maptemplate.definitionType oDefinition)
        {
            m_hashEnums = new Hashtable();
            m_hashPropType = new Hashtable();

            // A definition without properties yields an empty bag, but the handlers below are
            // still attached.
            if (oDefinition.Hasproperties())
            {
                // Each definition property becomes one spec. Types not matched by the chain below
                // get a plain String spec with no editor, while a Number with an unrecognised
                // numbertype gets no spec at all.
                for (int i = 0; i < oDefinition.Getproperties().propertyCount; i++)
                {
                    maptemplate.propertyType oProperty = oDefinition.Getproperties().GetpropertyAt(i);
                    // The translated display string becomes the grid property name, so it is the
                    // key the handlers later receive as e.Property.Name.
                    string strDisplayString = LanguageUtil.TranslateMessage(_n("core"), _n("XML_definitions_ixritra_maptemplate"), oProperty.displaystring.ToString());
                    string strDescription = LanguageUtil.TranslateMessage(_n("core"), _n("XML_definitions_ixritra_maptemplate"), oProperty.description.ToString());

                    // Only the first definition with a given display string is kept. A later
                    // property with the same display string still gets its own spec, but its reads
                    // and writes resolve to the first definition.
                    if (!m_hashPropType.Contains(strDisplayString))
                        m_hashPropType.Add(strDisplayString, oProperty);

                    // The seven file kinds all produce a String spec with the default text
                    // unchanged and StringConverter. They differ only in the open-file editor
                    // attached.
                    if (oProperty.type2.ToString() == _n("File"))
                        Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(MapTemplateAnyFileOpenEditor), typeof(StringConverter)));
                    else
                        if (oProperty.type2.ToString() == _n("DatFile"))
                        Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(MapTemplateDatFileOpenEditor), typeof(StringConverter)));
                    else
                        if (oProperty.type2.ToString() == _n("GridFile"))
                            Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(MapTemplateGridFileOpenEditor), typeof(StringConverter)));
                        else
                            if (oProperty.type2.ToString() == _n("ImageFile"))
                                Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(MapTemplateImageFileOpenEditor), typeof(StringConverter)));
                            else
                                if (oProperty.type2.ToString() == _n("GDBFile"))
                                    Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(MapTemplateGDBFileOpenEditor), typeof(StringConverter)));
                                else
                                    if (oProperty.type2.ToString() == _n("MapFile"))
                                        Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(MapTemplateMapFileOpenEditor), typeof(StringConverter)));
                                    else
                                        if (oProperty.type2.ToString() == _n("ColourTableFile"))
                                            Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(MapTemplateColourTableFileOpenEditor), typeof(StringConverter)));
                                        else
                                            if (oProperty.type2.ToString() == _n("Colour"))
                                                Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(Color), null, strDescription, GeoColourConverter.Geo2Colour(oProperty.defaultvalue.ToString())));
                                            else
                                                if (oProperty.type2.ToString() == _n("Font"))
                                                    Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(FontEditor), typeof(GeoFontConverter)));
                                                else
                                                    if (oProperty.type2.ToString() == _n("View"))
                                                        Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(UITypeEditor), typeof(EnumCallbackConverter)));
                                                    else
                                                        if (oProperty.type2.ToString() == _n("Group"))
                                                            Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(UITypeEditor), typeof(EnumCallbackConverter)));
                                                        else
                                                            if (oProperty.type2.ToString() == _n("Enum"))
                                                            {
                                                                // The enum default is shown as its display text, so
                                                                // the grid never sees raw enumeration values.
                                                                EnumInfo oEnumInfo = m_oPropEditor.Enums.GetEnumInfo(oProperty.enumtype.ToString());
                                                                // Hashtable.Add is used without a Contains check, so
                                                                // two Enum properties sharing a display string make
                                                                // this call throw ArgumentException.
                                                                m_hashEnums.Add(strDisplayString, oEnumInfo);
                                                                Properties.Add(
                                                                    new TemplatePropertySpec(strDisplayString,
                                                                        typeof(String),
                                                                        null,
                                                                        strDescription,
                                                                        oEnumInfo.EnumToDisplay(oProperty.defaultvalue.ToString()),
                                                                        typeof(UITypeEditor),
                                                                        typeof(EnumCallbackConverter)));
                                                            }

                                                            else
                                                                if (oProperty.type2.ToString() == _n("Number"))
                                                                {
                                                                    // Within Number, int and double become typed specs.
                                                                    // basesize stays a string with its own converter,
                                                                    // and baselength is unit-converted below.
                                                                    if (oProperty.numbertype.ToString() == _n("int"))
                                                                    {
                                                                        // A range converter is chosen when either bound
                                                                        // exists. A property with only a min still gets
                                                                        // GeoRangeInt32Converter, and GetRange reports the
                                                                        // missing max as -2147483647.
                                                                        if (!oProperty.Hasmax() && !oProperty.Hasmin())
                                                                            Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(Int32), null, strDescription, oProperty.defaultvalue.ToString(), typeof(UITypeEditor), typeof(GeoInt32Converter)));
                                                                        else
                                                                            Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(Int32), null, strDescription, oProperty.defaultvalue.ToString(), typeof(UITypeEditor), typeof(GeoRangeInt32Converter)));

                                                                    }
                                                                    else
                                                                        if (oProperty.numbertype.ToString() == _n("double"))
                                                                        {
                                                                            // Same rule as the int case: the presence of either
                                                                            // min or max selects GeoRangeDoubleConverter.
                                                                            if (!oProperty.Hasmax() && !oProperty.Hasmin())
                                                                                Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(Double), null, strDescription, oProperty.defaultvalue.ToString(), typeof(UITypeEditor), typeof(GeoDoubleConverter)));
                                                                            else
                                                                                Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(Double), null, strDescription, oProperty.defaultvalue.ToString(), typeof(UITypeEditor), typeof(GeoRangeDoubleConverter)));

                                                                        }
                                                                        else
                                                                            if (oProperty.numbertype.ToString() == _n("basesize"))
                                                                                Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString(), typeof(UITypeEditor), typeof(GeoBaseSizeMeasureConverter)));
                                                                            else
                                                                                if (oProperty.numbertype.ToString() == _n("baselength"))
                                                                                {
                                                                                    // The default is converted into the current unit
                                                                                    // label once here and reused as both the spec
                                                                                    // default and the fallback display value.
                                                                                    String strDefaultValue = GeoBaseLengthMeasureConverter.ConvertString(oProperty.defaultvalue.ToString(), m_strBaseLengthUnits);
                                                                                    TemplatePropertySpec oTPS = new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, strDefaultValue, typeof(UITypeEditor), typeof(GeoBaseLengthMeasureConverter));
                                                                                    // If the group already stores a parameter under this
                                                                                    // property's definition name, that stored value,
                                                                                    // converted to the same units, becomes the displayed
                                                                                    // value.
                                                                                    if (bHasParameters())
                                                                                    {
                                                                                        for (int j = 0; j < GetParameters().parameterCount; j++)
                                                                                        {
                                                                                            maptemplate.parameterType oParameter = GetParameters().GetparameterAt(j);
                                                                                            // Parameters are matched on the untranslated
                                                                                            // definition name, not on the display string used as
                                                                                            // the grid key.
                                                                                            if (oProperty.name == oParameter.name)
                                                                                            {
                                                                                                oTPS.AltDisplayValue = GeoBaseLengthMeasureConverter.ConvertString(oParameter.value2.ToString(), m_strBaseLengthUnits);
                                                                                                // Only the first parameter with a matching name is
                                                                                                // used.
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    // With no stored parameter, the converted default is
                                                                                    // shown. So after Initialize every baselength spec
                                                                                    // has a non-null AltDisplayValue until BagSetValue
                                                                                    // clears it.
                                                                                    if (oTPS.AltDisplayValue == null)
                                                                                        oTPS.AltDisplayValue = strDefaultValue;

                                                                                    Properties.Add(oTPS);
                                                                                }
                                                                }
                                                                else
                                                                    Properties.Add(new TemplatePropertySpec(strDisplayString, typeof(String), null, strDescription, oProperty.defaultvalue.ToString()));
                }
            }

            // Attached after the loop. From here on every get and set of any spec in this bag is
            // answered by the two handlers below.
            GetValue += new PropertySpecEventHandler(BagGetValue);
            SetValue += new PropertySpecEventHandler(BagSetValue);
        }

        /// <summary>
        /// Reads the name straight from whichever group is set. Setting goes through
        /// MapTemplateUtil instead of assigning the field, so renaming is done against the whole
        /// template.
        /// </summary>
        public String Name
        {
            get
            {
                if (m_oBaseGroup != null)
                    return m_oBaseGroup.name.ToString();
                else
                    return m_oDataGroup.name.ToString();
            }
            set
            {
                // Renaming a data group also needs the object definitions and the owning view,
                // while a base group is renamed with the template alone.
                if (m_oBaseGroup != null)
                    MapTemplateUtil.RenameBaseGroup(m_oPropEditor.MapTemplate, m_oBaseGroup, value);
                else
                    MapTemplateUtil.RenameDataGroup(m_oPropEditor.MapTemplate, m_oPropEditor.ObjectDefinitions, m_oView, m_oDataGroup, value);
            }
        }

        /// <summary>
        /// Produces "Base\name" for base groups and "view\group" for data groups. For example, view
        /// "V1" with group "G" gives "V1\G".
        /// </summary>
        public override String ToString()
        {
            if (m_oBaseGroup != null)
                return String.Format("Base\\{0}", m_oBaseGroup.name);
            else
                return String.Format("{0}\\{1}", m_oView.name, m_oDataGroup.name);
        }

        /// <summary>
        /// Finds the group by name, not by reference, removes the first match and stops. If no
        /// entry has that name, nothing changes.
        /// </summary>
        public void RemoveFromTemplate()
        {
            if (m_oBaseGroup != null)
            {
                // Base groups are searched in the template's basegroups list, and data groups are
                // searched below in their own view's datagroups.
                for (int i = 0; i < m_oPropEditor.MapTemplate.basegroups.basegroupCount; i++)
                {
                    if (m_oPropEditor.MapTemplate.basegroups.GetbasegroupAt(i).name == m_oBaseGroup.name)
                    {
                        m_oPropEditor.MapTemplate.basegroups.RemovebasegroupAt(i);
                        return;
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_oView.datagroups.datagroupCount; i++)
                {
                    if (m_oView.datagroups.GetdatagroupAt(i).name == m_oDataGroup.name)
                    {
                        m_oView.datagroups.RemovedatagroupAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Shared test for the group that this instance represents. BagSetValue and Initialize call
        /// it before reading parameters.
        /// </summary>
        public bool bHasParameters()
        {
            if (m_oBaseGroup != null)
                return m_oBaseGroup.Hasparameters();
            else
                return m_oDataGroup.Hasparameters();
        }

        /// <summary>
        /// Returns the parameters element of the current group. Callers check bHasParameters first,
        /// as BagGetValue does, or create one as BagSetValue does.
        /// </summary>
        public maptemplate.parametersType GetParameters()
        {
            if (m_oBaseGroup != null)
                return m_oBaseGroup.parameters;
            else
                return m_oDataGroup.parameters;
        }

        /// <summary>
        /// Only creates a new parameters object from the group. It is not attached until
        /// SetParameters is called.
        /// </summary>
        public maptemplate.parametersType CreateParameters()
        {
            maptemplate.parametersType oParams;
            if (m_oBaseGroup != null)
                oParams = m_oBaseGroup.Newparameters();
            else
                oParams = m_oDataGroup.Newparameters();
            return oParams;
        }

        /// <summary>
        /// Replaces the element at index 0 when one exists and adds one otherwise, so repeated
        /// calls through this method do not stack a second parameters element.
        /// </summary>
        public void SetParameters(maptemplate.parametersType oParams)
        {
            if (m_oBaseGroup != null)
            {
                if (m_oBaseGroup.Hasparameters())
                    m_oBaseGroup.ReplaceparametersAt(oParams, 0);
                else
                    m_oBaseGroup.Addparameters(oParams);
            }
            else
            {
                if (m_oDataGroup.Hasparameters())
                    m_oDataGroup.ReplaceparametersAt(oParams, 0);
                else
                    m_oDataGroup.Addparameters(oParams);
            }
        }

        /// <summary>
        /// Stores an edited grid value as a parameter named after the property's definition. It
        /// updates the first parameter with that name, or appends a new one when none matches.
        /// </summary>
        private void BagSetValue(Object sender, PropertySpecEventArgs e)
        {
            // The spec name is the translated display string, so the definition is found through
            // m_hashPropType.
            maptemplate.propertyType oPropertyType = (maptemplate.propertyType)this.m_hashPropType[e.Property.Name];

            TemplatePropertySpec oTPS = e.Property as TemplatePropertySpec;
            // Clearing AltDisplayValue makes later reads come from the stored parameter. For
            // baselength this means the raw stored text is shown from then on, not the
            // unit-converted form.
            if (oTPS != null)
                oTPS.AltDisplayValue = null;

            // The first edit on a group with no parameters creates and attaches an empty
            // parameters element before searching it.
            if (!bHasParameters())
            {
                maptemplate.parametersType createParams = CreateParameters();
                SetParameters(createParams);
            }

            maptemplate.parametersType oParams = GetParameters();

            for (int i = 0; i < GetParameters().parameterCount; i++)
            {
                maptemplate.parameterType oParameter = GetParameters().GetparameterAt(i);
                if (oPropertyType.name == oParameter.name)
                {
                    // Colours are stored in the template's text form via Colour2Geo and read back
                    // with Geo2Colour.
                    if (oPropertyType.type2.ToString() == _n("Colour"))
                    {
                        oParameter.Replacevalue2At(new Altova.Types.SchemaString(GeoColourConverter.Colour2Geo((Color)e.Value)), 0);
                        return;
                    }
                    // The display string is mapped back to the enumeration at the same index. If
                    // no display string equals the value, the parameter keeps its old value.
                    if (oPropertyType.type2.ToString() == _n("Enum"))
                    {
                        EnumInfo oEnumInfo = (EnumInfo)m_hashEnums[e.Property.Name];
                        for (int j = 0; j < oEnumInfo.DisplayStrings.Length; j++)
                        {
                            if (oEnumInfo.DisplayStrings[j] == (String)e.Value)
                            {
                                oParameter.Replacevalue2At(new Altova.Types.SchemaString(oEnumInfo.Enumerations[j]), 0);
                                return;
                            }
                        }
                        return;
                    }
                    oParameter.Replacevalue2At(new Altova.Types.SchemaString(e.Value.ToString()), 0);
                    return;
                }
            }

            // No parameter with this definition name exists yet, so a new one is built and
            // appended.
            maptemplate.parameterType newParameter = oParams.Newparameter();
            newParameter.Addname(oPropertyType.name);
            if (oPropertyType.type2.ToString() == _n("Colour"))
                newParameter.Addvalue2(new Altova.Types.SchemaString(GeoColourConverter.Colour2Geo((Color)e.Value)));
            else
                if (oPropertyType.type2.ToString() == _n("Enum"))
                {
                    // For an Enum, every matching display string adds a value. If none matches,
                    // the parameter is appended with a name but no value.
                    EnumInfo oEnumInfo = (EnumInfo)m_hashEnums[e.Property.Name];
                    for (int j = 0; j < oEnumInfo.DisplayStrings.Length; j++)
                    {
                        if (oEnumInfo.DisplayStrings[j] == (String)e.Value)
                            newParameter.Addvalue2(new Altova.Types.SchemaString(oEnumInfo.Enumerations[j]));
                    }
                }
                else
                    newParameter.Addvalue2(new Altova.Types.SchemaString(e.Value.ToString()));
            oParams.Addparameter(newParameter);

        }

        /// <summary>
        /// Answers a read in three stages: a pending AltDisplayValue first, then the first stored
        /// parameter with the definition's name, then the definition's default.
        /// </summary>
        private void BagGetValue(Object sender, PropertySpecEventArgs e)
        {
            maptemplate.propertyType oPropertyType = (maptemplate.propertyType)m_hashPropType[e.Property.Name];

            TemplatePropertySpec oTPS = e.Property as TemplatePropertySpec;
            if (oTPS != null)
            {
                // Only baselength specs receive an AltDisplayValue in Initialize, and BagSetValue
                // clears it on the first edit.
                if (oTPS.AltDisplayValue != null)
                {
                    e.Value = oTPS.AltDisplayValue;
                    return;
                }
            }

            // Parameters are scanned in order, and the first one whose name matches the definition
            // decides the value.
            if (bHasParameters())
            {
                for (int i = 0; i < GetParameters().parameterCount; i++)
                {
                    maptemplate.parameterType oParameter = GetParameters().GetparameterAt(i);
                    if (oPropertyType.name == oParameter.name)
                    {
                        if (oPropertyType.type2.ToString() == _n("Colour"))
                        {
                            e.Value = GeoColourConverter.Geo2Colour(oParameter.value2.ToString());
                            return;
                        }
                        // If a stored Enum value matches none of the enumerations, no value is set
                        // and the scan continues. Failing any other match, the default's display
                        // string is shown.
                        if (oPropertyType.type2.ToString() == _n("Enum"))
                        {
                            EnumInfo oEnumInfo = (EnumInfo)m_hashEnums[e.Property.Name];
                            for (int j = 0; j < oEnumInfo.DisplayStrings.Length; j++)
                            {
                                if (oEnumInfo.Enumerations[j] == oParameter.value2.ToString())
                                {
                                    e.Value = oEnumInfo.DisplayStrings[j];
                                    return;
                                }

                            }
                        }
                        else
                        {
                            // int and double parameters are parsed; basesize, baselength and other
                            // number kinds are returned as the stored text.
                            if (oPropertyType.type2.ToString() == _n("Number"))
                            {
                                if (oPropertyType.numbertype.ToString() == _n("int"))
                                {
                                    try
                                    {
                                        e.Value = Convert.ToInt32(oParameter.value2.ToString());
                                    }
                                    catch
                                    {
                                        // Unparseable stored text becomes -2147483647, the same
                                        // value GetRange reports for a missing bound.
                                        e.Value = -2147483647;
                                    }
                                }
                                else
                                    if (oPropertyType.numbertype.ToString() == _n("double"))
                                    {
                                        try
                                        {
                                            e.Value = Convert.ToDouble(oParameter.value2.ToString());
                                        }
                                        catch
                                        {
                                            // Unparseable stored text becomes -1e+32, the same
                                            // value the double GetRange reports for a missing
                                            // bound.
                                            e.Value = -1e+32;
                                        }
                                    }
                                    else
                                        e.Value = oParameter.value2.ToString();
                                return;
                            }


                            // File, Font, View, Group and untyped properties return the stored
                            // text unchanged.
                            e.Value = oParameter.value2.ToString();
                            return;
                        }
                    }
                }
            }

            // Reached when there are no parameters, no parameter with this name, or an Enum value
            // that matched nothing. The definition's default is converted like stored values would
            // be.
            if (oPropertyType.type2.ToString() == _n("Colour"))
            {
                e.Value = GeoColourConverter.Geo2Colour(oPropertyType.defaultvalue.ToString());
                return;
            }
            else
                if (oPropertyType.type2.ToString() == _n("Enum"))
                {
                    // The loop does not stop at a match, so the last matching enumeration wins. If
                    // none matches, e.Value keeps whatever the caller passed in.
                    EnumInfo oEnumInfo = (EnumInfo)m_hashEnums[e.Property.Name];
                    for (int j = 0; j < oEnumInfo.DisplayStrings.Length; j++)
                    {
                        if (oEnumInfo.Enumerations[j] == oPropertyType.defaultvalue.ToString())
                            e.Value = oEnumInfo.DisplayStrings[j];
                    }
                    return;
                }
                else
                    if (oPropertyType.type2.ToString() == _n("Number"))
                    {
                        if (oPropertyType.numbertype.ToString() == _n("int"))
                        {
                            try
                            {
                                String strValue = oPropertyType.defaultvalue.ToString();
                                // An empty default gives -2147483647 without attempting
                                // conversion. Non-numeric text reaches the catch and gives the
                                // same value.
                                e.Value = (strValue.Length > 0) ? Convert.ToInt32(strValue) : -2147483647;
                            }
                            catch
                            {
                                e.Value = -2147483647;
                            }
                        }
                        else
                            if (oPropertyType.numbertype.ToString() == _n("double"))
                            {
                                try
                                {
                                    String strValue = oPropertyType.defaultvalue.ToString();
                                    // Same rule for doubles: an empty default gives -1e+32
                                    // directly, and unparseable text gives it through the catch.
                                    e.Value = (strValue.Length > 0) ? Convert.ToDouble(strValue) : -1e+32;
                                }
                                catch
                                {
                                    e.Value = -1e+32;
                                }
                            }
                            else
                                e.Value = oPropertyType.defaultvalue.ToString();

                    }
                    else
                        e.Value = oPropertyType.defaultvalue.ToString();
            return;
        }

        /// <summary>
        /// Supplies choices by property type: View lists every view name in the template, Group
        /// lists the data group names, and Enum returns the cached display strings. Any other type
        /// returns null.
        /// </summary>
        public String[] GetEnumDisplayList(String strPropertyName)
        {
            maptemplate.propertyType oPropertyType = (maptemplate.propertyType)m_hashPropType[strPropertyName];
            if (oPropertyType.type2.ToString() == _n("View"))
                return TemplateQuery.GetViewNames(m_oPropEditor.MapTemplate);
            else
                if (oPropertyType.type2.ToString() == _n("Group"))
                    return TemplateQuery.GetDataGroupNames(m_oPropEditor.MapTemplate);
                else
                    if (oPropertyType.type2.ToString() == _n("Enum"))
                    {
                        EnumInfo oEnumInfo = (EnumInfo)m_hashEnums[strPropertyName];
                        return oEnumInfo.DisplayStrings;
                    }

            return null;
        }

        /// <summary>
        /// Both bounds start at -2147483647, so a missing min or max is reported as that value.
        /// Present bounds are read with IntValue.
        /// </summary>
        public void GetRange(String strPropertyName, ref int iMin, ref int iMax)
        {
            iMin = -2147483647;
            iMax = -2147483647;
            // strPropertyName must be a display string registered by Initialize. Otherwise the
            // Hashtable lookup returns null, and the Hasmin call throws NullReferenceException.
            maptemplate.propertyType oPropertyType = (maptemplate.propertyType)m_hashPropType[strPropertyName];
            if (oPropertyType.Hasmin())
                iMin = oPropertyType.min.IntValue();
            if (oPropertyType.Hasmax())
                iMax = oPropertyType.max.IntValue();
        }

        /// <summary>
        /// Reports the double bounds. A missing bound is left at -1e+32. The bounds are read
        /// through DoubleValue().
        /// </summary>
        void IDoubleRangeCallbackContainer.GetRange(String strPropertyName, ref double dMin, ref double dMax)
        {
            // As an explicit interface implementation this is reached only through an
            // IDoubleRangeCallbackContainer reference, while the public GetRange serves the int
            // interface.
            dMin = -1e+32;
            dMax = -1e+32;
            // Uses the same display-string lookup as the int version, with the same requirement
            // that the name was registered by Initialize.
            maptemplate.propertyType oPropertyType = (maptemplate.propertyType)m_hashPropType[strPropertyName];
            if (oPropertyType.Hasmin())
                dMin = oPropertyType.min.DoubleValue();
            if (oPropertyType.Hasmax())
                dMax = oPropertyType.max.DoubleValue();
        }

    }
}
