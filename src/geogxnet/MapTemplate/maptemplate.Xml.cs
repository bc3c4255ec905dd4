// The map template classes bound to XML (namespace maptemplate): in the original they are generated
// from the map template schema, which is not in the code base. Each
// class wraps one element of a map template (or template definitions) file and reaches its child
// elements by name through the data-binding runtime (stubs/Altova), only the members called. The
// schema's defaults and annotation texts that the property editor shows are given here under the
// names the callers use.
using System;
using System.Collections.Generic;
using System.Xml;
using Altova.Types;

namespace maptemplate
{
    /// <summary>
    /// Wraps the root element of a map template. Each member names one child element by string: Has
    /// methods test for at least one such child, and the plain properties return the child at index
    /// 0.
    /// </summary>
    public class maptemplateType : Altova.Xml.Node
    {
        /// <summary>
        /// All three constructors only forward to the base. GetXAt methods elsewhere build wrappers
        /// by passing DomChildAt results to them.
        /// </summary>
        public maptemplateType() : base() { }
        /// <summary>
        /// Takes a System.Xml node directly, for code that holds a DOM node rather than another
        /// wrapper.
        /// </summary>
        public maptemplateType(XmlNode node) : base(node) { }
        public maptemplateType(Altova.Xml.Node node) : base(node) { }

        /// <summary>
        /// True for one or more basegroups children. No count is exposed for this element.
        /// </summary>
        public bool Hasbasegroups() { return DomChildCount("basegroups") > 0; }
        /// <summary>
        /// Creates a new wrapper on every call, so two calls never return the same object, even for
        /// the same index.
        /// </summary>
        public basegroupsType GetbasegroupsAt(int index) { return new basegroupsType(DomChildAt("basegroups", index)); }
        /// <summary>
        /// Shorthand for GetbasegroupsAt(0), with no existence test of its own.
        /// </summary>
        public basegroupsType basegroups { get { return GetbasegroupsAt(0); } }
        /// <summary>
        /// Element children here go through SetDomNode, while text children such as the margins go
        /// through SetDomText. The repeating lists in viewsType, parametersType and the group list
        /// types use AppendDomNode instead.
        /// </summary>
        public void Addbasegroups(basegroupsType value) { SetDomNode("basegroups", value); }
        /// <summary>
        /// Only makes a wrapper around a new element named basegroups. That wrapper reaches
        /// SetDomNode only when it is passed to Addbasegroups.
        /// </summary>
        public basegroupsType Newbasegroups() { return new basegroupsType(NewDomElement("basegroups")); }

        /// <summary>
        /// The four margins share one shape: text read back as BaseLengthMeasure, a Remove that
        /// drops index 0, and a static default. BagSetValue calls Remove before Add for each of
        /// them.
        /// </summary>
        public bool Hasbottommargin() { return DomChildCount("bottommargin") > 0; }
        /// <summary>
        /// Wraps the text only. The number and unit are not parsed here, so "12.5 mm" comes back as
        /// that string.
        /// </summary>
        public BaseLengthMeasure GetbottommarginAt(int index) { return new BaseLengthMeasure(DomTextAt("bottommargin", index)); }
        public BaseLengthMeasure bottommargin { get { return GetbottommarginAt(0); } }
        public void Addbottommargin(BaseLengthMeasure value) { SetDomText("bottommargin", value); }
        /// <summary>
        /// Removes only the first bottommargin element, the one at index 0.
        /// </summary>
        public void Removebottommargin() { RemoveDomChildAt("bottommargin", 0); }
        /// <summary>
        /// Static default text "0", with no unit attached, whereas BagSetValue appends the base
        /// unit to any unitless number it stores.
        /// </summary>
        public static string GetbottommarginDefault() { return "0"; }

        /// <summary>
        /// Same pattern as bottommargin, applied to the left margin.
        /// </summary>
        public bool Hasleftmargin() { return DomChildCount("leftmargin") > 0; }
        public BaseLengthMeasure GetleftmarginAt(int index) { return new BaseLengthMeasure(DomTextAt("leftmargin", index)); }
        public BaseLengthMeasure leftmargin { get { return GetleftmarginAt(0); } }
        /// <summary>
        /// Any unit travels inside the BaseLengthMeasure text. BagSetValue adds the base unit
        /// before calling this for a bare number.
        /// </summary>
        public void Addleftmargin(BaseLengthMeasure value) { SetDomText("leftmargin", value); }
        public void Removeleftmargin() { RemoveDomChildAt("leftmargin", 0); }
        public static string GetleftmarginDefault() { return "0"; }

        public bool Hasrightmargin() { return DomChildCount("rightmargin") > 0; }
        public BaseLengthMeasure GetrightmarginAt(int index) { return new BaseLengthMeasure(DomTextAt("rightmargin", index)); }
        public BaseLengthMeasure rightmargin { get { return GetrightmarginAt(0); } }
        public void Addrightmargin(BaseLengthMeasure value) { SetDomText("rightmargin", value); }
        public void Removerightmargin() { RemoveDomChildAt("rightmargin", 0); }
        /// <summary>
        /// Default "0", as for the other three margins.
        /// </summary>
        public static string GetrightmarginDefault() { return "0"; }

        public bool Hastopmargin() { return DomChildCount("topmargin") > 0; }
        public BaseLengthMeasure GettopmarginAt(int index) { return new BaseLengthMeasure(DomTextAt("topmargin", index)); }
        public BaseLengthMeasure topmargin { get { return GettopmarginAt(0); } }
        public void Addtopmargin(BaseLengthMeasure value) { SetDomText("topmargin", value); }
        public void Removetopmargin() { RemoveDomChildAt("topmargin", 0); }
        public static string GettopmarginDefault() { return "0"; }

        /// <summary>
        /// Description has Add and ReplacedescriptionAt but no Remove in this type.
        /// </summary>
        public bool Hasdescription() { return DomChildCount("description") > 0; }
        public SchemaString GetdescriptionAt(int index) { return new SchemaString(DomTextAt("description", index)); }
        /// <summary>
        /// Getdescription and the description property are two names for index 0.
        /// </summary>
        public SchemaString Getdescription() { return GetdescriptionAt(0); }
        public SchemaString description { get { return GetdescriptionAt(0); } }
        public void Adddescription(SchemaString value) { SetDomText("description", value); }
        /// <summary>
        /// Takes the value before the index. The same order is used by every Replace...At method in
        /// these types.
        /// </summary>
        public void ReplacedescriptionAt(SchemaString value, int index) { ReplaceDomTextAt("description", value, index); }

        /// <summary>
        /// BagSetValue only adds fitview for non-empty text, so Hasfitview is false after that
        /// setting is cleared.
        /// </summary>
        public bool Hasfitview() { return DomChildCount("fitview") > 0; }
        public SchemaString GetfitviewAt(int index) { return new SchemaString(DomTextAt("fitview", index)); }
        public SchemaString fitview { get { return GetfitviewAt(0); } }
        public void Addfitview(SchemaString value) { SetDomText("fitview", value); }
        public void Removefitview() { RemoveDomChildAt("fitview", 0); }

        /// <summary>
        /// Media is free text in a SchemaString. Unlike orientation, it has no list of allowed
        /// values here.
        /// </summary>
        public bool Hasmedia() { return DomChildCount("media") > 0; }
        public SchemaString GetmediaAt(int index) { return new SchemaString(DomTextAt("media", index)); }
        public SchemaString media { get { return GetmediaAt(0); } }
        /// <summary>
        /// BagSetValue passes the trimmed property text here, whether empty or not.
        /// </summary>
        public void Addmedia(SchemaString value) { SetDomText("media", value); }
        public void Removemedia() { RemoveDomChildAt("media", 0); }

        /// <summary>
        /// OrientationType.sEnumValues lists portrait and landscape, but neither GetorientationAt
        /// nor Addorientation checks against that list.
        /// </summary>
        public bool Hasorientation() { return DomChildCount("orientation") > 0; }
        public OrientationType GetorientationAt(int index) { return new OrientationType(DomTextAt("orientation", index)); }
        public OrientationType orientation { get { return GetorientationAt(0); } }
        public void Addorientation(OrientationType value) { SetDomText("orientation", value); }
        public void Removeorientation() { RemoveDomChildAt("orientation", 0); }

        /// <summary>
        /// Units has a getter and Addunits only, with no Has and no Remove.
        /// </summary>
        public SchemaString GetunitsAt(int index) { return new SchemaString(DomTextAt("units", index)); }
        public SchemaString units { get { return GetunitsAt(0); } }
        public void Addunits(SchemaString value) { SetDomText("units", value); }

        /// <summary>
        /// The views child holds the repeating view elements. Getviews and the views property both
        /// return index 0.
        /// </summary>
        public bool Hasviews() { return DomChildCount("views") > 0; }
        public viewsType GetviewsAt(int index) { return new viewsType(DomChildAt("views", index)); }
        public viewsType Getviews() { return GetviewsAt(0); }
        public viewsType views { get { return GetviewsAt(0); } }
        public void Addviews(viewsType value) { SetDomNode("views", value); }
        public void Removeviews() { RemoveDomChildAt("views", 0); }
        /// <summary>
        /// Like the other New methods, this creates the element through NewDomElement and attaches
        /// nothing. Addviews is the method that passes the wrapper back to SetDomNode.
        /// </summary>
        public viewsType Newviews() { return new viewsType(NewDomElement("views")); }
    }

    /// <summary>
    /// Wraps a template definitions file. Everything here is read-only: a count and an indexed
    /// getter for each repeating element.
    /// </summary>
    public class maptemplatedefinesType : Altova.Xml.Node
    {
        public maptemplatedefinesType() : base() { }
        public maptemplatedefinesType(XmlNode node) : base(node) { }
        public maptemplatedefinesType(Altova.Xml.Node node) : base(node) { }

        /// <summary>
        /// The enum2 elements wrap enumType, the named enumeration lists. There is no Has method,
        /// so a zero count means none are present.
        /// </summary>
        public int enum2Count { get { return DomChildCount("enum2"); } }
        public enumType Getenum2At(int index) { return new enumType(DomChildAt("enum2", index)); }

        /// <summary>
        /// Counts are re-queried on every access. AddFromDefines reads this count in its loop
        /// condition on each pass.
        /// </summary>
        public int basedefinitionCount { get { return DomChildCount("basedefinition"); } }
        public definitionType GetbasedefinitionAt(int index) { return new definitionType(DomChildAt("basedefinition", index)); }

        public int datadefinitionCount { get { return DomChildCount("datadefinition"); } }
        /// <summary>
        /// Data definitions use the same definitionType as base definitions; only the element name
        /// differs.
        /// </summary>
        public definitionType GetdatadefinitionAt(int index) { return new definitionType(DomChildAt("datadefinition", index)); }
    }

    /// <summary>
    /// List container for view elements, with two equal ways to count them and a lazy iterator over
    /// all of them.
    /// </summary>
    public class viewsType : Altova.Xml.Node
    {
        public viewsType() : base() { }
        public viewsType(XmlNode node) : base(node) { }
        public viewsType(Altova.Xml.Node node) : base(node) { }

        public bool Hasview() { return DomChildCount("view") > 0; }
        /// <summary>
        /// viewCount and GetviewCount return the same value.
        /// </summary>
        public int viewCount { get { return DomChildCount("view"); } }
        public int GetviewCount() { return DomChildCount("view"); }
        public viewType GetviewAt(int index) { return new viewType(DomChildAt("view", index)); }
        public viewType Getview() { return GetviewAt(0); }
        public viewType view { get { return GetviewAt(0); } }
        /// <summary>
        /// A lazy iterator: nothing runs until it is enumerated, and the count is re-read before
        /// every step rather than taken once at the start.
        /// </summary>
        public IEnumerable<viewType> Myviews { get { for (int i = 0; i < DomChildCount("view"); i++) yield return GetviewAt(i); } }
        /// <summary>
        /// Views are added with AppendDomNode, whereas single children elsewhere use SetDomNode.
        /// </summary>
        public void Addview(viewType value) { AppendDomNode("view", value); }
        /// <summary>
        /// Returns a wrapper on a new view element. Addview is the call that passes it to
        /// AppendDomNode.
        /// </summary>
        public viewType Newview() { return new viewType(NewDomElement("view")); }
    }

    /// <summary>
    /// One view: a name, optional coordinates, data groups, an initial placement rectangle, a
    /// sequence number and optional constraints.
    /// </summary>
    public class viewType : Altova.Xml.Node
    {
        public viewType() : base() { }
        public viewType(XmlNode node) : base(node) { }
        public viewType(Altova.Xml.Node node) : base(node) { }

        /// <summary>
        /// The name has no Has method and is read directly at index 0.
        /// </summary>
        public SchemaString GetnameAt(int index) { return new SchemaString(DomTextAt("name", index)); }
        public SchemaString Getname() { return GetnameAt(0); }
        public SchemaString name { get { return GetnameAt(0); } }
        public void Addname(SchemaString value) { SetDomText("name", value); }
        /// <summary>
        /// Names are replaced at an index, rather than removed and added again.
        /// </summary>
        public void ReplacenameAt(SchemaString value, int index) { ReplaceDomTextAt("name", value, index); }

        public bool Hascoordinates() { return DomChildCount("coordinates") > 0; }
        public coordinatesType GetcoordinatesAt(int index) { return new coordinatesType(DomChildAt("coordinates", index)); }
        public coordinatesType Getcoordinates() { return GetcoordinatesAt(0); }
        public coordinatesType coordinates { get { return GetcoordinatesAt(0); } }
        /// <summary>
        /// Coordinates go through SetDomNode, the single-child path, whereas views in viewsType go
        /// through AppendDomNode.
        /// </summary>
        public void Addcoordinates(coordinatesType value) { SetDomNode("coordinates", value); }
        /// <summary>
        /// Removes the coordinates element at index 0.
        /// </summary>
        public void Removecoordinates() { RemoveDomChildAt("coordinates", 0); }
        public coordinatesType Newcoordinates() { return new coordinatesType(NewDomElement("coordinates")); }

        public bool Hasdatagroups() { return DomChildCount("datagroups") > 0; }
        public datagroupsType GetdatagroupsAt(int index) { return new datagroupsType(DomChildAt("datagroups", index)); }
        public datagroupsType datagroups { get { return GetdatagroupsAt(0); } }
        public void Adddatagroups(datagroupsType value) { SetDomNode("datagroups", value); }
        public datagroupsType Newdatagroups() { return new datagroupsType(NewDomElement("datagroups")); }

        /// <summary>
        /// initialplacement is an element child, read with DomChildAt, that holds four doubles as
        /// an ExtentRect. It is not a text value.
        /// </summary>
        public ExtentRect GetinitialplacementAt(int index) { return new ExtentRect(DomChildAt("initialplacement", index)); }
        public ExtentRect initialplacement { get { return GetinitialplacementAt(0); } }
        public void Addinitialplacement(ExtentRect value) { SetDomNode("initialplacement", value); }
        public ExtentRect Newinitialplacement() { return new ExtentRect(NewDomElement("initialplacement")); }

        /// <summary>
        /// The sequence number is wrapped as SchemaInt from the element text and has no Has method.
        /// </summary>
        public SchemaInt GetsequencenumberAt(int index) { return new SchemaInt(DomTextAt("sequencenumber", index)); }
        public void Addsequencenumber(SchemaInt value) { SetDomText("sequencenumber", value); }

        /// <summary>
        /// Constraints hold the optional move and size rules, in ItemConstraints.
        /// </summary>
        public bool Hasconstraints() { return DomChildCount("constraints") > 0; }
        public ItemConstraints GetconstraintsAt(int index) { return new ItemConstraints(DomChildAt("constraints", index)); }
        public ItemConstraints constraints { get { return GetconstraintsAt(0); } }
        public void Addconstraints(ItemConstraints value) { SetDomNode("constraints", value); }
        public ItemConstraints Newconstraints() { return new ItemConstraints(NewDomElement("constraints")); }
    }

    /// <summary>
    /// Coordinate settings of a view. Most entries pair their accessors with a static Default and
    /// an AnnoDocumentation text of the form "name: name". Scale and the two coordinate child
    /// elements have neither.
    /// </summary>
    public class coordinatesType : Altova.Xml.Node
    {
        public coordinatesType() : base() { }
        public coordinatesType(XmlNode node) : base(node) { }
        public coordinatesType(Altova.Xml.Node node) : base(node) { }

        public bool Hasannodir() { return DomChildCount("annodir") > 0; }
        /// <summary>
        /// The text is wrapped as YAnnotationDir, whose own GetAnnoDocumentation lists horizontal
        /// and vertical.
        /// </summary>
        public YAnnotationDir GetannodirAt(int index) { return new YAnnotationDir(DomTextAt("annodir", index)); }
        public YAnnotationDir annodir { get { return GetannodirAt(0); } }
        public void Addannodir(YAnnotationDir value) { SetDomText("annodir", value); }
        public void Removeannodir() { RemoveDomChildAt("annodir", 0); }
        /// <summary>
        /// Empty default text, whereas the datamargin default is "0".
        /// </summary>
        public static string GetannodirDefault() { return ""; }
        public static string GetannodirAnnoDocumentation() { return "annodir: annodir"; }

        public bool Hascompassanno() { return DomChildCount("compassanno") > 0; }
        /// <summary>
        /// The CompassToAnno list offers none, all and top_right.
        /// </summary>
        public CompassToAnno GetcompassannoAt(int index) { return new CompassToAnno(DomTextAt("compassanno", index)); }
        public CompassToAnno compassanno { get { return GetcompassannoAt(0); } }
        public void Addcompassanno(CompassToAnno value) { SetDomText("compassanno", value); }
        public void Removecompassanno() { RemoveDomChildAt("compassanno", 0); }
        public static string GetcompassannoDefault() { return ""; }
        public static string GetcompassannoAnnoDocumentation() { return "compassanno: compassanno"; }

        /// <summary>
        /// Same shape as the template margins: a BaseLengthMeasure text with default "0".
        /// </summary>
        public bool Hasdatamargin() { return DomChildCount("datamargin") > 0; }
        public BaseLengthMeasure GetdatamarginAt(int index) { return new BaseLengthMeasure(DomTextAt("datamargin", index)); }
        public BaseLengthMeasure datamargin { get { return GetdatamarginAt(0); } }
        public void Adddatamargin(BaseLengthMeasure value) { SetDomText("datamargin", value); }
        public void Removedatamargin() { RemoveDomChildAt("datamargin", 0); }
        public static string GetdatamarginDefault() { return "0"; }
        public static string GetdatamarginAnnoDocumentation() { return "datamargin: datamargin"; }

        /// <summary>
        /// Latitude and longitude increments are element texts wrapped in SchemaDouble.
        /// </summary>
        public bool Haslatinc() { return DomChildCount("latinc") > 0; }
        public SchemaDouble GetlatincAt(int index) { return new SchemaDouble(DomTextAt("latinc", index)); }
        public SchemaDouble latinc { get { return GetlatincAt(0); } }
        public void Addlatinc(SchemaDouble value) { SetDomText("latinc", value); }
        public void Removelatinc() { RemoveDomChildAt("latinc", 0); }
        public static string GetlatincDefault() { return ""; }
        public static string GetlatincAnnoDocumentation() { return "latinc: latinc"; }

        public bool Hasloninc() { return DomChildCount("loninc") > 0; }
        public SchemaDouble GetlonincAt(int index) { return new SchemaDouble(DomTextAt("loninc", index)); }
        public SchemaDouble loninc { get { return GetlonincAt(0); } }
        public void Addloninc(SchemaDouble value) { SetDomText("loninc", value); }
        public void Removeloninc() { RemoveDomChildAt("loninc", 0); }
        public static string GetlonincDefault() { return ""; }
        public static string GetlonincAnnoDocumentation() { return "loninc: loninc"; }

        /// <summary>
        /// An element child holding a latitude/longitude range and its projection. It can be
        /// replaced at an index as well as removed.
        /// </summary>
        public bool Haslatloncoordinates() { return DomChildCount("latloncoordinates") > 0; }
        public latloncoordinatesType GetlatloncoordinatesAt(int index) { return new latloncoordinatesType(DomChildAt("latloncoordinates", index)); }
        public latloncoordinatesType latloncoordinates { get { return GetlatloncoordinatesAt(0); } }
        public void Addlatloncoordinates(latloncoordinatesType value) { SetDomNode("latloncoordinates", value); }
        public void ReplacelatloncoordinatesAt(latloncoordinatesType value, int index) { ReplaceDomNodeAt("latloncoordinates", value, index); }
        public void Removelatloncoordinates() { RemoveDomChildAt("latloncoordinates", 0); }
        /// <summary>
        /// Creates the element through NewDomElement and attaches nothing. Addlatloncoordinates and
        /// ReplacelatloncoordinatesAt are the methods that pass a wrapper back to the coordinates.
        /// </summary>
        public latloncoordinatesType Newlatloncoordinates() { return new latloncoordinatesType(NewDomElement("latloncoordinates")); }

        /// <summary>
        /// Both colours are kept as plain SchemaString text, with no format applied in this type.
        /// </summary>
        public bool Haslatlonlinecolour() { return DomChildCount("latlonlinecolour") > 0; }
        public SchemaString GetlatlonlinecolourAt(int index) { return new SchemaString(DomTextAt("latlonlinecolour", index)); }
        public SchemaString latlonlinecolour { get { return GetlatlonlinecolourAt(0); } }
        public void Addlatlonlinecolour(SchemaString value) { SetDomText("latlonlinecolour", value); }
        public void Removelatlonlinecolour() { RemoveDomChildAt("latlonlinecolour", 0); }
        public static string GetlatlonlinecolourDefault() { return ""; }
        public static string GetlatlonlinecolourAnnoDocumentation() { return "latlonlinecolour: latlonlinecolour"; }

        public bool Haslinecolour() { return DomChildCount("linecolour") > 0; }
        public SchemaString GetlinecolourAt(int index) { return new SchemaString(DomTextAt("linecolour", index)); }
        public SchemaString linecolour { get { return GetlinecolourAt(0); } }
        public void Addlinecolour(SchemaString value) { SetDomText("linecolour", value); }
        public void Removelinecolour() { RemoveDomChildAt("linecolour", 0); }
        public static string GetlinecolourDefault() { return ""; }
        public static string GetlinecolourAnnoDocumentation() { return "linecolour: linecolour"; }

        /// <summary>
        /// The text is wrapped in PositivePlotDirection, whose list holds up and down.
        /// </summary>
        public bool Hasplotdir() { return DomChildCount("plotdir") > 0; }
        public PositivePlotDirection GetplotdirAt(int index) { return new PositivePlotDirection(DomTextAt("plotdir", index)); }
        public PositivePlotDirection plotdir { get { return GetplotdirAt(0); } }
        public void Addplotdir(PositivePlotDirection value) { SetDomText("plotdir", value); }
        public void Removeplotdir() { RemoveDomChildAt("plotdir", 0); }
        public static string GetplotdirDefault() { return ""; }
        public static string GetplotdirAnnoDocumentation() { return "plotdir: plotdir"; }

        /// <summary>
        /// The reference angle is a double, with the empty default used by most coordinate
        /// settings.
        /// </summary>
        public bool Hasrefangle() { return DomChildCount("refangle") > 0; }
        public SchemaDouble GetrefangleAt(int index) { return new SchemaDouble(DomTextAt("refangle", index)); }
        public SchemaDouble refangle { get { return GetrefangleAt(0); } }
        public void Addrefangle(SchemaDouble value) { SetDomText("refangle", value); }
        public void Removerefangle() { RemoveDomChildAt("refangle", 0); }
        public static string GetrefangleDefault() { return ""; }
        public static string GetrefangleAnnoDocumentation() { return "refangle: refangle"; }

        /// <summary>
        /// refgrid and refgridlatlon both use RefGridLineType, whose list is none, lines, crosses
        /// and dots.
        /// </summary>
        public bool Hasrefgrid() { return DomChildCount("refgrid") > 0; }
        public RefGridLineType GetrefgridAt(int index) { return new RefGridLineType(DomTextAt("refgrid", index)); }
        public RefGridLineType refgrid { get { return GetrefgridAt(0); } }
        public void Addrefgrid(RefGridLineType value) { SetDomText("refgrid", value); }
        public void Removerefgrid() { RemoveDomChildAt("refgrid", 0); }
        public static string GetrefgridDefault() { return ""; }
        public static string GetrefgridAnnoDocumentation() { return "refgrid: refgrid"; }

        public bool Hasrefgridlatlon() { return DomChildCount("refgridlatlon") > 0; }
        public RefGridLineType GetrefgridlatlonAt(int index) { return new RefGridLineType(DomTextAt("refgridlatlon", index)); }
        public RefGridLineType refgridlatlon { get { return GetrefgridlatlonAt(0); } }
        public void Addrefgridlatlon(RefGridLineType value) { SetDomText("refgridlatlon", value); }
        public void Removerefgridlatlon() { RemoveDomChildAt("refgridlatlon", 0); }
        public static string GetrefgridlatlonDefault() { return ""; }
        public static string GetrefgridlatlonAnnoDocumentation() { return "refgridlatlon: refgridlatlon"; }

        /// <summary>
        /// Grid spacing as a double. Its default text is empty, like every other coordinate setting
        /// except datamargin.
        /// </summary>
        public bool Hasrefgridspace() { return DomChildCount("refgridspace") > 0; }
        public SchemaDouble GetrefgridspaceAt(int index) { return new SchemaDouble(DomTextAt("refgridspace", index)); }
        public SchemaDouble refgridspace { get { return GetrefgridspaceAt(0); } }
        public void Addrefgridspace(SchemaDouble value) { SetDomText("refgridspace", value); }
        public void Removerefgridspace() { RemoveDomChildAt("refgridspace", 0); }
        public static string GetrefgridspaceDefault() { return ""; }
        public static string GetrefgridspaceAnnoDocumentation() { return "refgridspace: refgridspace"; }

        /// <summary>
        /// scale has a Getscale alias and no static Default or AnnoDocumentation, unlike its
        /// neighbours.
        /// </summary>
        public bool Hasscale() { return DomChildCount("scale") > 0; }
        public SchemaDouble GetscaleAt(int index) { return new SchemaDouble(DomTextAt("scale", index)); }
        public SchemaDouble Getscale() { return GetscaleAt(0); }
        public SchemaDouble scale { get { return GetscaleAt(0); } }
        public void Addscale(SchemaDouble value) { SetDomText("scale", value); }
        public void Removescale() { RemoveDomChildAt("scale", 0); }

        /// <summary>
        /// Projected X/Y range as an element child, replaceable at an index like latloncoordinates.
        /// </summary>
        public bool Hasxycoordinates() { return DomChildCount("xycoordinates") > 0; }
        public xycoordinatesType GetxycoordinatesAt(int index) { return new xycoordinatesType(DomChildAt("xycoordinates", index)); }
        public xycoordinatesType xycoordinates { get { return GetxycoordinatesAt(0); } }
        public void Addxycoordinates(xycoordinatesType value) { SetDomNode("xycoordinates", value); }
        public void ReplacexycoordinatesAt(xycoordinatesType value, int index) { ReplaceDomNodeAt("xycoordinates", value, index); }
        public void Removexycoordinates() { RemoveDomChildAt("xycoordinates", 0); }
        public xycoordinatesType Newxycoordinates() { return new xycoordinatesType(NewDomElement("xycoordinates")); }
    }

    /// <summary>
    /// Four doubles (minx, maxx, miny and maxy), each read at index 0 and written with Add, plus an
    /// optional projection.
    /// </summary>
    public class xycoordinatesType : Altova.Xml.Node
    {
        public xycoordinatesType() : base() { }
        public xycoordinatesType(XmlNode node) : base(node) { }
        public xycoordinatesType(Altova.Xml.Node node) : base(node) { }

        public SchemaDouble GetminxAt(int index) { return new SchemaDouble(DomTextAt("minx", index)); }
        public SchemaDouble minx { get { return GetminxAt(0); } }
        /// <summary>
        /// The bounds have no Has or Remove. Addminx sets the text through SetDomText.
        /// </summary>
        public void Addminx(SchemaDouble value) { SetDomText("minx", value); }

        public SchemaDouble GetmaxxAt(int index) { return new SchemaDouble(DomTextAt("maxx", index)); }
        public SchemaDouble maxx { get { return GetmaxxAt(0); } }
        public void Addmaxx(SchemaDouble value) { SetDomText("maxx", value); }

        public SchemaDouble GetminyAt(int index) { return new SchemaDouble(DomTextAt("miny", index)); }
        public SchemaDouble miny { get { return GetminyAt(0); } }
        public void Addminy(SchemaDouble value) { SetDomText("miny", value); }

        public SchemaDouble GetmaxyAt(int index) { return new SchemaDouble(DomTextAt("maxy", index)); }
        public SchemaDouble maxy { get { return GetmaxyAt(0); } }
        public void Addmaxy(SchemaDouble value) { SetDomText("maxy", value); }

        /// <summary>
        /// The projection is the only optional part of this type: it alone has Has and Remove.
        /// </summary>
        public bool Hasprojection() { return DomChildCount("projection") > 0; }
        public projectionType GetprojectionAt(int index) { return new projectionType(DomChildAt("projection", index)); }
        public projectionType projection { get { return GetprojectionAt(0); } }
        public void Addprojection(projectionType value) { SetDomNode("projection", value); }
        public void Removeprojection() { RemoveDomChildAt("projection", 0); }
        public projectionType Newprojection() { return new projectionType(NewDomElement("projection")); }
    }

    /// <summary>
    /// Same layout as xycoordinatesType, with longitude before latitude in member order, plus a
    /// rotate flag.
    /// </summary>
    public class latloncoordinatesType : Altova.Xml.Node
    {
        public latloncoordinatesType() : base() { }
        public latloncoordinatesType(XmlNode node) : base(node) { }
        public latloncoordinatesType(Altova.Xml.Node node) : base(node) { }

        public SchemaDouble GetminlonAt(int index) { return new SchemaDouble(DomTextAt("minlon", index)); }
        public SchemaDouble minlon { get { return GetminlonAt(0); } }
        public void Addminlon(SchemaDouble value) { SetDomText("minlon", value); }

        public SchemaDouble GetmaxlonAt(int index) { return new SchemaDouble(DomTextAt("maxlon", index)); }
        public SchemaDouble maxlon { get { return GetmaxlonAt(0); } }
        public void Addmaxlon(SchemaDouble value) { SetDomText("maxlon", value); }

        public SchemaDouble GetminlatAt(int index) { return new SchemaDouble(DomTextAt("minlat", index)); }
        public SchemaDouble minlat { get { return GetminlatAt(0); } }
        public void Addminlat(SchemaDouble value) { SetDomText("minlat", value); }

        public SchemaDouble GetmaxlatAt(int index) { return new SchemaDouble(DomTextAt("maxlat", index)); }
        public SchemaDouble maxlat { get { return GetmaxlatAt(0); } }
        public void Addmaxlat(SchemaDouble value) { SetDomText("maxlat", value); }

        public bool Hasprojection() { return DomChildCount("projection") > 0; }
        public projectionType GetprojectionAt(int index) { return new projectionType(DomChildAt("projection", index)); }
        public projectionType projection { get { return GetprojectionAt(0); } }
        public void Addprojection(projectionType value) { SetDomNode("projection", value); }
        public void Removeprojection() { RemoveDomChildAt("projection", 0); }
        public projectionType Newprojection() { return new projectionType(NewDomElement("projection")); }

        /// <summary>
        /// rotate is text wrapped as SchemaBoolean, with no Has method.
        /// </summary>
        public bool Hasrotate() { return DomChildCount("rotate") > 0; }
        public SchemaBoolean GetrotateAt(int index) { return new SchemaBoolean(DomTextAt("rotate", index)); }
        public SchemaBoolean rotate { get { return GetrotateAt(0); } }
        public void Addrotate(SchemaBoolean value) { SetDomText("rotate", value); }
    }

    /// <summary>
    /// Projection settings as five strings: name, datum, method, units and local datum. Only the
    /// name can be replaced at an index.
    /// </summary>
    public class projectionType : Altova.Xml.Node
    {
        public projectionType() : base() { }
        public projectionType(XmlNode node) : base(node) { }
        public projectionType(Altova.Xml.Node node) : base(node) { }

        public SchemaString GetnameAt(int index) { return new SchemaString(DomTextAt("name", index)); }
        public SchemaString Getname() { return GetnameAt(0); }
        public SchemaString name { get { return GetnameAt(0); } }
        public void Addname(SchemaString value) { SetDomText("name", value); }
        public void ReplacenameAt(SchemaString value, int index) { ReplaceDomTextAt("name", value, index); }

        public SchemaString GetdatumAt(int index) { return new SchemaString(DomTextAt("datum", index)); }
        public SchemaString datum { get { return GetdatumAt(0); } }
        public void Adddatum(SchemaString value) { SetDomText("datum", value); }

        public SchemaString GetmethodAt(int index) { return new SchemaString(DomTextAt("method", index)); }
        public SchemaString method { get { return GetmethodAt(0); } }
        public void Addmethod(SchemaString value) { SetDomText("method", value); }

        public SchemaString GetunitsAt(int index) { return new SchemaString(DomTextAt("units", index)); }
        public SchemaString units { get { return GetunitsAt(0); } }
        public void Addunits(SchemaString value) { SetDomText("units", value); }

        public SchemaString GetlocaldatumAt(int index) { return new SchemaString(DomTextAt("localdatum", index)); }
        public SchemaString localdatum { get { return GetlocaldatumAt(0); } }
        /// <summary>
        /// localdatum, like datum, method and units, has only a getter and an Add.
        /// </summary>
        public void Addlocaldatum(SchemaString value) { SetDomText("localdatum", value); }
    }

    /// <summary>
    /// Repeating parameter elements, appended with AppendDomNode and counted two equivalent ways.
    /// </summary>
    public class parametersType : Altova.Xml.Node
    {
        public parametersType() : base() { }
        public parametersType(XmlNode node) : base(node) { }
        public parametersType(Altova.Xml.Node node) : base(node) { }

        public int parameterCount { get { return DomChildCount("parameter"); } }
        public int GetparameterCount() { return DomChildCount("parameter"); }
        public parameterType GetparameterAt(int index) { return new parameterType(DomChildAt("parameter", index)); }
        public parameterType parameter { get { return GetparameterAt(0); } }
        public void Addparameter(parameterType value) { AppendDomNode("parameter", value); }
        public parameterType Newparameter() { return new parameterType(NewDomElement("parameter")); }
    }

    /// <summary>
    /// One named parameter; its text is held in an element called value2.
    /// </summary>
    public class parameterType : Altova.Xml.Node
    {
        public parameterType() : base() { }
        public parameterType(XmlNode node) : base(node) { }
        public parameterType(Altova.Xml.Node node) : base(node) { }

        public SchemaString GetnameAt(int index) { return new SchemaString(DomTextAt("name", index)); }
        public SchemaString Getname() { return GetnameAt(0); }
        public SchemaString name { get { return GetnameAt(0); } }
        public void Addname(SchemaString value) { SetDomText("name", value); }
        public void ReplacenameAt(SchemaString value, int index) { ReplaceDomTextAt("name", value, index); }

        public SchemaString Getvalue2At(int index) { return new SchemaString(DomTextAt("value2", index)); }
        public SchemaString value2 { get { return Getvalue2At(0); } }
        public void Addvalue2(SchemaString value) { SetDomText("value2", value); }
        /// <summary>
        /// value2 can be replaced at an index as well as set through Addvalue2.
        /// </summary>
        public void Replacevalue2At(SchemaString value, int index) { ReplaceDomTextAt("value2", value, index); }
    }

    /// <summary>
    /// Base group list. Unlike the single-element Remove methods, which are fixed at index 0,
    /// RemovebasegroupAt removes at any given index.
    /// </summary>
    public class basegroupsType : Altova.Xml.Node
    {
        public basegroupsType() : base() { }
        public basegroupsType(XmlNode node) : base(node) { }
        public basegroupsType(Altova.Xml.Node node) : base(node) { }

        public bool Hasbasegroup() { return DomChildCount("basegroup") > 0; }
        public int basegroupCount { get { return DomChildCount("basegroup"); } }
        public basegroupType GetbasegroupAt(int index) { return new basegroupType(DomChildAt("basegroup", index)); }
        public basegroupType basegroup { get { return GetbasegroupAt(0); } }
        public void Addbasegroup(basegroupType value) { AppendDomNode("basegroup", value); }
        public void RemovebasegroupAt(int index) { RemoveDomChildAt("basegroup", index); }
        public basegroupType Newbasegroup() { return new basegroupType(NewDomElement("basegroup")); }
    }

    /// <summary>
    /// One base group. It shares name, placement, sequence number and constraints with viewType,
    /// and adds a definition text and optional parameters.
    /// </summary>
    public class basegroupType : Altova.Xml.Node
    {
        public basegroupType() : base() { }
        public basegroupType(XmlNode node) : base(node) { }
        public basegroupType(Altova.Xml.Node node) : base(node) { }

        public SchemaString GetnameAt(int index) { return new SchemaString(DomTextAt("name", index)); }
        public SchemaString Getname() { return GetnameAt(0); }
        public SchemaString name { get { return GetnameAt(0); } }
        public void Addname(SchemaString value) { SetDomText("name", value); }
        public void ReplacenameAt(SchemaString value, int index) { ReplaceDomTextAt("name", value, index); }

        /// <summary>
        /// The definition is plain text with no Has method and no Replace.
        /// </summary>
        public SchemaString GetdefinitionAt(int index) { return new SchemaString(DomTextAt("definition", index)); }
        public SchemaString definition { get { return GetdefinitionAt(0); } }
        public void Adddefinition(SchemaString value) { SetDomText("definition", value); }

        public ExtentRect GetinitialplacementAt(int index) { return new ExtentRect(DomChildAt("initialplacement", index)); }
        public ExtentRect initialplacement { get { return GetinitialplacementAt(0); } }
        public void Addinitialplacement(ExtentRect value) { SetDomNode("initialplacement", value); }
        public ExtentRect Newinitialplacement() { return new ExtentRect(NewDomElement("initialplacement")); }

        public bool Hasparameters() { return DomChildCount("parameters") > 0; }
        public parametersType GetparametersAt(int index) { return new parametersType(DomChildAt("parameters", index)); }
        public parametersType parameters { get { return GetparametersAt(0); } }
        public void Addparameters(parametersType value) { SetDomNode("parameters", value); }
        /// <summary>
        /// Parameters can be replaced whole at an index as well as set.
        /// </summary>
        public void ReplaceparametersAt(parametersType value, int index) { ReplaceDomNodeAt("parameters", value, index); }
        public parametersType Newparameters() { return new parametersType(NewDomElement("parameters")); }

        public SchemaInt GetsequencenumberAt(int index) { return new SchemaInt(DomTextAt("sequencenumber", index)); }
        public void Addsequencenumber(SchemaInt value) { SetDomText("sequencenumber", value); }

        public bool Hasconstraints() { return DomChildCount("constraints") > 0; }
        public ItemConstraints GetconstraintsAt(int index) { return new ItemConstraints(DomChildAt("constraints", index)); }
        public ItemConstraints constraints { get { return GetconstraintsAt(0); } }
        public void Addconstraints(ItemConstraints value) { SetDomNode("constraints", value); }
        public ItemConstraints Newconstraints() { return new ItemConstraints(NewDomElement("constraints")); }
    }

    /// <summary>
    /// Data group list following the basegroupsType pattern but without a plain datagroup property.
    /// Items are read only by index, from 0 to datagroupCount - 1.
    /// </summary>
    public class datagroupsType : Altova.Xml.Node
    {
        public datagroupsType() : base() { }
        public datagroupsType(XmlNode node) : base(node) { }
        public datagroupsType(Altova.Xml.Node node) : base(node) { }

        public bool Hasdatagroup() { return DomChildCount("datagroup") > 0; }
        public int datagroupCount { get { return DomChildCount("datagroup"); } }
        public datagroupType GetdatagroupAt(int index) { return new datagroupType(DomChildAt("datagroup", index)); }
        public void Adddatagroup(datagroupType value) { AppendDomNode("datagroup", value); }
        public void RemovedatagroupAt(int index) { RemoveDomChildAt("datagroup", index); }
        public datagroupType Newdatagroup() { return new datagroupType(NewDomElement("datagroup")); }
    }

    /// <summary>
    /// One data group: name, definition text, optional parameters and a sequence number. Unlike
    /// basegroupType, it has no placement or constraints.
    /// </summary>
    public class datagroupType : Altova.Xml.Node
    {
        public datagroupType() : base() { }
        public datagroupType(XmlNode node) : base(node) { }
        public datagroupType(Altova.Xml.Node node) : base(node) { }

        public SchemaString GetnameAt(int index) { return new SchemaString(DomTextAt("name", index)); }
        public SchemaString Getname() { return GetnameAt(0); }
        public SchemaString name { get { return GetnameAt(0); } }
        public void Addname(SchemaString value) { SetDomText("name", value); }
        public void ReplacenameAt(SchemaString value, int index) { ReplaceDomTextAt("name", value, index); }

        public SchemaString GetdefinitionAt(int index) { return new SchemaString(DomTextAt("definition", index)); }
        public SchemaString definition { get { return GetdefinitionAt(0); } }
        public void Adddefinition(SchemaString value) { SetDomText("definition", value); }

        public bool Hasparameters() { return DomChildCount("parameters") > 0; }
        public parametersType GetparametersAt(int index) { return new parametersType(DomChildAt("parameters", index)); }
        public parametersType parameters { get { return GetparametersAt(0); } }
        public void Addparameters(parametersType value) { SetDomNode("parameters", value); }
        public void ReplaceparametersAt(parametersType value, int index) { ReplaceDomNodeAt("parameters", value, index); }
        public parametersType Newparameters() { return new parametersType(NewDomElement("parameters")); }

        public SchemaInt GetsequencenumberAt(int index) { return new SchemaInt(DomTextAt("sequencenumber", index)); }
        public void Addsequencenumber(SchemaInt value) { SetDomText("sequencenumber", value); }
    }

    /// <summary>
    /// A named definition from a definitions file. AddFromDefines keys it by Getname().ToString(),
    /// and ListNames reads its description only when Hasdescription is true.
    /// </summary>
    public class definitionType : Altova.Xml.Node
    {
        public definitionType() : base() { }
        public definitionType(XmlNode node) : base(node) { }
        public definitionType(Altova.Xml.Node node) : base(node) { }

        public SchemaString GetnameAt(int index) { return new SchemaString(DomTextAt("name", index)); }
        public SchemaString Getname() { return GetnameAt(0); }
        public SchemaString name { get { return GetnameAt(0); } }
        public void Addname(SchemaString value) { SetDomText("name", value); }
        public void ReplacenameAt(SchemaString value, int index) { ReplaceDomTextAt("name", value, index); }

        /// <summary>
        /// Properties are read-only here, with Has and Get but no Add.
        /// </summary>
        public bool Hasproperties() { return DomChildCount("properties") > 0; }
        public propertiesType GetpropertiesAt(int index) { return new propertiesType(DomChildAt("properties", index)); }
        public propertiesType Getproperties() { return GetpropertiesAt(0); }
        public propertiesType properties { get { return GetpropertiesAt(0); } }

        public bool Hasdescription() { return DomChildCount("description") > 0; }
        public SchemaString GetdescriptionAt(int index) { return new SchemaString(DomTextAt("description", index)); }
        public SchemaString Getdescription() { return GetdescriptionAt(0); }
        public SchemaString description { get { return GetdescriptionAt(0); } }
        public void Adddescription(SchemaString value) { SetDomText("description", value); }
        public void ReplacedescriptionAt(SchemaString value, int index) { ReplaceDomTextAt("description", value, index); }
    }

    /// <summary>
    /// Read-only list of property descriptors: a count and an indexed getter.
    /// </summary>
    public class propertiesType : Altova.Xml.Node
    {
        public propertiesType() : base() { }
        public propertiesType(XmlNode node) : base(node) { }
        public propertiesType(Altova.Xml.Node node) : base(node) { }

        public int propertyCount { get { return DomChildCount("property"); } }
        public propertyType GetpropertyAt(int index) { return new propertyType(DomChildAt("property", index)); }
        public propertyType property { get { return GetpropertyAt(0); } }
    }

    /// <summary>
    /// Describes one property. Every value, including min, max and the default, is returned as text
    /// in a SchemaString, so any number parsing is left to the reader.
    /// </summary>
    public class propertyType : Altova.Xml.Node
    {
        public propertyType() : base() { }
        public propertyType(XmlNode node) : base(node) { }
        public propertyType(Altova.Xml.Node node) : base(node) { }

        public SchemaString GetnameAt(int index) { return new SchemaString(DomTextAt("name", index)); }
        public SchemaString Getname() { return GetnameAt(0); }
        public SchemaString name { get { return GetnameAt(0); } }
        public void Addname(SchemaString value) { SetDomText("name", value); }
        public void ReplacenameAt(SchemaString value, int index) { ReplaceDomTextAt("name", value, index); }

        /// <summary>
        /// The default value is returned as text and has no Has method.
        /// </summary>
        public SchemaString GetdefaultvalueAt(int index) { return new SchemaString(DomTextAt("defaultvalue", index)); }
        public SchemaString defaultvalue { get { return GetdefaultvalueAt(0); } }

        public bool Hasdescription() { return DomChildCount("description") > 0; }
        public SchemaString GetdescriptionAt(int index) { return new SchemaString(DomTextAt("description", index)); }
        public SchemaString Getdescription() { return GetdescriptionAt(0); }
        public SchemaString description { get { return GetdescriptionAt(0); } }
        public void Adddescription(SchemaString value) { SetDomText("description", value); }
        public void ReplacedescriptionAt(SchemaString value, int index) { ReplaceDomTextAt("description", value, index); }

        public SchemaString GetdisplaystringAt(int index) { return new SchemaString(DomTextAt("displaystring", index)); }
        public SchemaString displaystring { get { return GetdisplaystringAt(0); } }

        public SchemaString GetenumtypeAt(int index) { return new SchemaString(DomTextAt("enumtype", index)); }
        public SchemaString enumtype { get { return GetenumtypeAt(0); } }

        /// <summary>
        /// Besides description, only max and min have Has methods, so either limit can be absent.
        /// </summary>
        public bool Hasmax() { return DomChildCount("max") > 0; }
        public SchemaString GetmaxAt(int index) { return new SchemaString(DomTextAt("max", index)); }
        public SchemaString max { get { return GetmaxAt(0); } }

        public bool Hasmin() { return DomChildCount("min") > 0; }
        public SchemaString GetminAt(int index) { return new SchemaString(DomTextAt("min", index)); }
        public SchemaString min { get { return GetminAt(0); } }

        public SchemaString GetnumbertypeAt(int index) { return new SchemaString(DomTextAt("numbertype", index)); }
        public SchemaString numbertype { get { return GetnumbertypeAt(0); } }

        /// <summary>
        /// type2 can only be read; like numbertype and enumtype, it has no Add.
        /// </summary>
        public SchemaString Gettype2At(int index) { return new SchemaString(DomTextAt("type2", index)); }
        public SchemaString type2 { get { return Gettype2At(0); } }
    }

    /// <summary>
    /// A named list of enumeration entries, read-only apart from the name.
    /// </summary>
    public class enumType : Altova.Xml.Node
    {
        public enumType() : base() { }
        public enumType(XmlNode node) : base(node) { }
        public enumType(Altova.Xml.Node node) : base(node) { }

        public SchemaString GetnameAt(int index) { return new SchemaString(DomTextAt("name", index)); }
        public SchemaString Getname() { return GetnameAt(0); }
        public SchemaString name { get { return GetnameAt(0); } }
        public void Addname(SchemaString value) { SetDomText("name", value); }
        public void ReplacenameAt(SchemaString value, int index) { ReplaceDomTextAt("name", value, index); }

        public int enumerationCount { get { return DomChildCount("enumeration"); } }
        /// <summary>
        /// Entries are read by index, from 0 to enumerationCount - 1.
        /// </summary>
        public enumerationType GetenumerationAt(int index) { return new enumerationType(DomChildAt("enumeration", index)); }
        public enumerationType enumeration { get { return GetenumerationAt(0); } }
    }

    /// <summary>
    /// One enumeration entry: a name and its display string.
    /// </summary>
    public class enumerationType : Altova.Xml.Node
    {
        public enumerationType() : base() { }
        public enumerationType(XmlNode node) : base(node) { }
        public enumerationType(Altova.Xml.Node node) : base(node) { }

        public SchemaString GetnameAt(int index) { return new SchemaString(DomTextAt("name", index)); }
        public SchemaString Getname() { return GetnameAt(0); }
        public SchemaString name { get { return GetnameAt(0); } }
        public void Addname(SchemaString value) { SetDomText("name", value); }
        public void ReplacenameAt(SchemaString value, int index) { ReplaceDomTextAt("name", value, index); }

        public SchemaString GetdisplaystringAt(int index) { return new SchemaString(DomTextAt("displaystring", index)); }
        public SchemaString displaystring { get { return GetdisplaystringAt(0); } }
    }

    /// <summary>
    /// A rectangle of four doubles, laid out like the bounds of xycoordinatesType but without a
    /// projection.
    /// </summary>
    public class ExtentRect : Altova.Xml.Node
    {
        public ExtentRect() : base() { }
        public ExtentRect(XmlNode node) : base(node) { }
        public ExtentRect(Altova.Xml.Node node) : base(node) { }

        public SchemaDouble GetminxAt(int index) { return new SchemaDouble(DomTextAt("minx", index)); }
        public SchemaDouble minx { get { return GetminxAt(0); } }
        public void Addminx(SchemaDouble value) { SetDomText("minx", value); }

        public SchemaDouble GetmaxxAt(int index) { return new SchemaDouble(DomTextAt("maxx", index)); }
        public SchemaDouble maxx { get { return GetmaxxAt(0); } }
        public void Addmaxx(SchemaDouble value) { SetDomText("maxx", value); }

        public SchemaDouble GetminyAt(int index) { return new SchemaDouble(DomTextAt("miny", index)); }
        public SchemaDouble miny { get { return GetminyAt(0); } }
        public void Addminy(SchemaDouble value) { SetDomText("miny", value); }

        public SchemaDouble GetmaxyAt(int index) { return new SchemaDouble(DomTextAt("maxy", index)); }
        public SchemaDouble maxy { get { return GetmaxyAt(0); } }
        public void Addmaxy(SchemaDouble value) { SetDomText("maxy", value); }
    }

    /// <summary>
    /// Four optional constraints: movex and movey use MoveConstraint, and sizex and sizey use
    /// SizeConstraint. Each has Has, Get, Add and New.
    /// </summary>
    public class ItemConstraints : Altova.Xml.Node
    {
        public ItemConstraints() : base() { }
        public ItemConstraints(XmlNode node) : base(node) { }
        public ItemConstraints(Altova.Xml.Node node) : base(node) { }

        public bool Hasmovex() { return DomChildCount("movex") > 0; }
        public MoveConstraint GetmovexAt(int index) { return new MoveConstraint(DomChildAt("movex", index)); }
        public MoveConstraint movex { get { return GetmovexAt(0); } }
        public void Addmovex(MoveConstraint value) { SetDomNode("movex", value); }
        public MoveConstraint Newmovex() { return new MoveConstraint(NewDomElement("movex")); }

        public bool Hasmovey() { return DomChildCount("movey") > 0; }
        public MoveConstraint GetmoveyAt(int index) { return new MoveConstraint(DomChildAt("movey", index)); }
        public MoveConstraint movey { get { return GetmoveyAt(0); } }
        public void Addmovey(MoveConstraint value) { SetDomNode("movey", value); }
        public MoveConstraint Newmovey() { return new MoveConstraint(NewDomElement("movey")); }

        public bool Hassizex() { return DomChildCount("sizex") > 0; }
        public SizeConstraint GetsizexAt(int index) { return new SizeConstraint(DomChildAt("sizex", index)); }
        public SizeConstraint sizex { get { return GetsizexAt(0); } }
        public void Addsizex(SizeConstraint value) { SetDomNode("sizex", value); }
        public SizeConstraint Newsizex() { return new SizeConstraint(NewDomElement("sizex")); }

        public bool Hassizey() { return DomChildCount("sizey") > 0; }
        public SizeConstraint GetsizeyAt(int index) { return new SizeConstraint(DomChildAt("sizey", index)); }
        public SizeConstraint sizey { get { return GetsizeyAt(0); } }
        public void Addsizey(SizeConstraint value) { SetDomNode("sizey", value); }
        public SizeConstraint Newsizey() { return new SizeConstraint(NewDomElement("sizey")); }
    }

    /// <summary>
    /// A move rule: from and to strings, an offset double and an optional item. The item can be
    /// replaced at an index but has no Add.
    /// </summary>
    public class MoveConstraint : Altova.Xml.Node
    {
        public MoveConstraint() : base() { }
        public MoveConstraint(XmlNode node) : base(node) { }
        public MoveConstraint(Altova.Xml.Node node) : base(node) { }

        public SchemaString GetfromAt(int index) { return new SchemaString(DomTextAt("from", index)); }
        public SchemaString from { get { return GetfromAt(0); } }
        public void Addfrom(SchemaString value) { SetDomText("from", value); }

        public SchemaString GettoAt(int index) { return new SchemaString(DomTextAt("to", index)); }
        public SchemaString to { get { return GettoAt(0); } }
        public void Addto(SchemaString value) { SetDomText("to", value); }

        /// <summary>
        /// offset is a double, while from and to stay plain strings with no enumeration type in
        /// this file.
        /// </summary>
        public SchemaDouble GetoffsetAt(int index) { return new SchemaDouble(DomTextAt("offset", index)); }
        public SchemaDouble offset { get { return GetoffsetAt(0); } }
        public void Addoffset(SchemaDouble value) { SetDomText("offset", value); }

        public bool Hasitem() { return DomChildCount("item") > 0; }
        public SchemaString GetitemAt(int index) { return new SchemaString(DomTextAt("item", index)); }
        public SchemaString item { get { return GetitemAt(0); } }
        public void ReplaceitemAt(SchemaString value, int index) { ReplaceDomTextAt("item", value, index); }
    }

    /// <summary>
    /// A size rule: an optional scale double and an optional item, with the same item accessors as
    /// MoveConstraint.
    /// </summary>
    public class SizeConstraint : Altova.Xml.Node
    {
        public SizeConstraint() : base() { }
        public SizeConstraint(XmlNode node) : base(node) { }
        public SizeConstraint(Altova.Xml.Node node) : base(node) { }

        /// <summary>
        /// Scale is optional here, with Has and Remove, as on coordinatesType.
        /// </summary>
        public bool Hasscale() { return DomChildCount("scale") > 0; }
        public SchemaDouble GetscaleAt(int index) { return new SchemaDouble(DomTextAt("scale", index)); }
        public SchemaDouble Getscale() { return GetscaleAt(0); }
        public SchemaDouble scale { get { return GetscaleAt(0); } }
        public void Addscale(SchemaDouble value) { SetDomText("scale", value); }
        public void Removescale() { RemoveDomChildAt("scale", 0); }

        public bool Hasitem() { return DomChildCount("item") > 0; }
        public SchemaString GetitemAt(int index) { return new SchemaString(DomTextAt("item", index)); }
        public SchemaString item { get { return GetitemAt(0); } }
        public void ReplaceitemAt(SchemaString value, int index) { ReplaceDomTextAt("item", value, index); }
    }

    /// <summary>
    /// A SchemaString subtype with a static list of allowed texts. Its constructors do not check
    /// values against that list.
    /// </summary>
    public class OrientationType : SchemaString
    {
        public OrientationType(string value) : base(value) { }
        /// <summary>
        /// Copies value.Value into a new instance, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public OrientationType(SchemaString value) : base(value.Value) { }
        public static readonly string[] sEnumValues = { "portrait", "landscape" };
    }

    public class Units : SchemaString
    {
        public Units(string value) : base(value) { }
        public Units(SchemaString value) : base(value.Value) { }
        /// <summary>
        /// The static list holds cm and in.
        /// </summary>
        public static readonly string[] sEnumValues = { "cm", "in" };
    }

    /// <summary>
    /// Carries a length as text, such as "12.5 mm". No conversion happens in this type.
    /// </summary>
    public class BaseLengthMeasure : SchemaString
    {
        public BaseLengthMeasure(string value) : base(value) { }
        public BaseLengthMeasure(SchemaString value) : base(value.Value) { }
    }

    public class RefGridLineType : SchemaString
    {
        public RefGridLineType(string value) : base(value) { }
        public RefGridLineType(SchemaString value) : base(value.Value) { }
        /// <summary>
        /// The text is pairs separated by "|", each a token and a label joined by "=", such as
        /// crosses=Crosses.
        /// </summary>
        public static string GetAnnoDocumentation() { return "none=None|lines=Lines|crosses=Crosses|dots=Dots"; }
    }

    public class YAnnotationDir : SchemaString
    {
        public YAnnotationDir(string value) : base(value) { }
        public YAnnotationDir(SchemaString value) : base(value.Value) { }
        /// <summary>
        /// Same pair format, with horizontal and vertical.
        /// </summary>
        public static string GetAnnoDocumentation() { return "horizontal=Horizontal|vertical=Vertical"; }
    }

    public class CompassToAnno : SchemaString
    {
        public CompassToAnno(string value) : base(value) { }
        public CompassToAnno(SchemaString value) : base(value.Value) { }
        /// <summary>
        /// Same pair format; top_right is paired with the label "Top and right".
        /// </summary>
        public static string GetAnnoDocumentation() { return "none=None|all=All|top_right=Top and right"; }
    }

    public class PositivePlotDirection : SchemaString
    {
        public PositivePlotDirection(string value) : base(value) { }
        public PositivePlotDirection(SchemaString value) : base(value.Value) { }
        /// <summary>
        /// Same pair format, with up and down.
        /// </summary>
        public static string GetAnnoDocumentation() { return "up=Up|down=Down"; }
    }

    /// <summary>
    /// nameType, nameType2 and nameType3 add nothing to SchemaString beyond their two constructors.
    /// </summary>
    public class nameType : SchemaString
    {
        public nameType(string value) : base(value) { }
        public nameType(SchemaString value) : base(value.Value) { }
    }

    public class nameType2 : SchemaString
    {
        public nameType2(string value) : base(value) { }
        public nameType2(SchemaString value) : base(value.Value) { }
    }

    public class nameType3 : SchemaString
    {
        public nameType3(string value) : base(value) { }
        public nameType3(SchemaString value) : base(value.Value) { }
    }

    /// <summary>
    /// AbsoluteXConstraint and AbsoluteYConstraint are likewise SchemaString subtypes with
    /// constructors only.
    /// </summary>
    public class AbsoluteXConstraint : SchemaString
    {
        public AbsoluteXConstraint(string value) : base(value) { }
        public AbsoluteXConstraint(SchemaString value) : base(value.Value) { }
    }

    public class AbsoluteYConstraint : SchemaString
    {
        public AbsoluteYConstraint(string value) : base(value) { }
        public AbsoluteYConstraint(SchemaString value) : base(value.Value) { }
    }

    /// <summary>A map template (or template definitions) file.</summary>
    public class maptemplateDoc : Altova.Xml.Document
    {
    }
}
