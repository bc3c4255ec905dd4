/*
 * Exposes one map template view to a property grid as a dynamic property bag, reading and writing
 * the view's schema object directly. The constructor hooks the bag's GetValue and SetValue events,
 * adds the Name row and calls RefreshCoordinatesBag, which rebuilds the coordinate rows according
 * to whether the view holds XY or lat-lon coordinates. BagGetValue and BagSetValue match a row by
 * its translated name and read or write the matching element of the view. The static helpers parse
 * the schema's annotation strings into row names, descriptions, defaults and enum lists. SetXYInfo
 * and SetLatLonInfo replace the coordinate set, drop the scale and rebuild the rows;
 * RecalcScaleCoords derives a scale from the coordinate extents and the view's initial placement.
 */
using System;
using System.Windows.Forms;
using Ixritra.PropertyHelpers;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Collections.Generic;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.MapTemplate
{
	/// <summary>
	/// View Class
	/// </summary>
	[TranslationAttribute("core", "GX/Map")]
	public class ViewClass : TranslatePropertyBag, IDoubleRangeCallbackContainer, IEnumCallbackContainer
	{
		/// <summary>
		/// Every getter and setter in the class reads or writes through this view object, and
		/// nothing in the class holds a second copy of its values.
		/// </summary>
		readonly private maptemplate.viewType m_oView;							// Reference to the MapTempalte
		/// <summary>
		/// Only 25.4 and 10.0 change the unit label in the constructor, by exact comparison; any
		/// other factor keeps "mm" as the label but is still applied to the placement extents in
		/// RecalcScaleCoords.
		/// </summary>
		readonly private double m_dBaseUnitConv;								// Conversion factor from map units (mm) to layout = 1 for mm, 25.4 for inch, 10 for cm
		/// <summary>
		/// Starts as "mm" and may be replaced once in the constructor; RefreshCoordinatesBag uses
		/// it to show the data margin default and current value in the chosen length units.
		/// </summary>
		readonly private string m_strBaseLengthUnits = _n("mm");								// Base length units as a translated string
		/// <summary>
		/// Supplies the map template and object definitions for renaming, and is handed this bag
		/// again through ViewSelectedObject after each rebuild or scale recalculation.
		/// </summary>
		readonly private PropertiesEditor m_oPropEditor;						// Properties Editor
		/// <summary>
		/// When true, RefreshCoordinatesBag leaves out the Scale row and the read-only extent and
		/// Units rows, so only the coordinate system and grid plotting rows remain.
		/// </summary>
		readonly private bool m_bMapProductionDataView;                         // Is this view a separate Map Production Documant

		#region CoordinateGrid Structure
		
		/// <summary>
		/// Coordinate grid object property ID's
		/// </summary>
		public enum CoordinateGridProp
		{
			/// <summary>
			/// Reference grid
			/// </summary>
			RefGrid,

			/// <summary>
			/// Margin around the data
			/// </summary>
			DataMargin,

			/// <summary>
			/// Direction of increasing plotting positions
			/// </summary>
			PlotDir,

			/// <summary>
			/// Rotation of annotations WRT view
			/// </summary>
			VertRefAngle,

			/// <summary>
			/// Reference grid spacing in base units
			/// </summary>
			RefGridSpace,

			/// <summary>
			/// Line colour for reference lines
			/// </summary>
			LineColour,

			/// <summary>
			/// Direction of plant annotations
			/// </summary>
			AnnoDir,

			/// <summary>
			/// Compass orientation for annotations
			/// </summary>
			CompassAnno,

			/// <summary>
			/// Which grid is shown as reference
			/// </summary>
			LatLonGrid,

			/// <summary>
			/// Longituide increment
			/// </summary>
			LonInc,

			/// <summary>
			/// Latitude increment
			/// </summary>
			LatInc,

			/// <summary>
			/// Line colour for reference Lat-Lons
			/// </summary>
			LatLonLineColour
		}
		
		#endregion

		#region CoordinateGrid Properties

		/// <summary>
		/// load strings that are used in "\Developer\Development\templates\maptemplate.xsd" for XML annotations
		/// </summary>
		/// <param name="eProp">The type of annotation</param>
		/// <param name="bDisplay">true to return display documentation, false to return value documentation</param>
		/// <returns>a string array comprised of strings that are (delimited vertically)
		/// property name: property description | value | value
		/// </returns>
		public static string[] GetPropertyEnumStrings(CoordinateGridProp eProp, bool bDisplay)
		{
			// Only RefGrid, PlotDir, AnnoDir, CompassAnno and LatLonGrid have enum lists; every
			// other property falls through to default and returns null, so the display and value
			// lookups below must only be called with those five.
			string[] strings = null;
			switch (eProp)
			{
				case ViewClass.CoordinateGridProp.RefGrid:
					// RefGrid and LatLonGrid both read the RefGridLineType documentation, so their
					// display and value lists are identical.
					strings = GetPropertyEnumStrings(maptemplate.RefGridLineType.GetAnnoDocumentation(), bDisplay);
					break;
				case ViewClass.CoordinateGridProp.PlotDir:
					strings = GetPropertyEnumStrings(maptemplate.PositivePlotDirection.GetAnnoDocumentation(), bDisplay);
					break;
				case ViewClass.CoordinateGridProp.AnnoDir:
					strings = GetPropertyEnumStrings(maptemplate.YAnnotationDir.GetAnnoDocumentation(), bDisplay);
					break;
				case ViewClass.CoordinateGridProp.CompassAnno:
					strings = GetPropertyEnumStrings(maptemplate.CompassToAnno.GetAnnoDocumentation(), bDisplay);
					break;
				case ViewClass.CoordinateGridProp.LatLonGrid:
					strings = GetPropertyEnumStrings(maptemplate.RefGridLineType.GetAnnoDocumentation(), bDisplay);
					break;
				default:
					break;
			}
			return strings;
		}

		/// <summary>
		/// load strings that are used in "\Developer\Development\templates\maptemplate.xsd" for XML annotations
		/// </summary>
		/// <param name="strPropertyDoc"></param>
		/// <returns></returns>
		public static string[] GetPropertyEnumStrings(string strPropertyDoc, bool bDisplay)
		{
			// The documentation string is a '|' list of "value=display" pairs; for
			// "a=Alpha|b=Beta" the result is the translated {"Alpha","Beta"} when bDisplay is true
			// and {"a","b"} when false, in the same order both times.
			string[] strings = strPropertyDoc.Split('|');
			string[] strReturn = new string[strings.Length];
			for (int n = 0; n < strings.Length; n++)
			{
				// val=display
				string[] strEnums = strings[n].Split('=');
				// Each segment must contain '=', otherwise strEnums[1] throws
				// IndexOutOfRangeException; an empty documentation string yields a single empty
				// segment and throws the same way. Only the text between the first and second '='
				// is used as the display.
				string strDisplay = LanguageUtil.TranslateMessage(_n("core"), _n("XML_annotations"), strEnums[1]);
				// The display text is translated for the grid, while the raw value is returned
				// untranslated because that is what is stored in the template.
				strReturn[n] = bDisplay ? strDisplay : strEnums[0];
			}
			return strReturn;
		}

		/// <summary>
		/// convert comboBox enum string to value
		/// </summary>
		/// <param name="eProp"></param>
		/// <param name="strDisplay"></param>
		/// <returns></returns>
		public static string GetPropertyEnumValue(CoordinateGridProp eProp, string strDisplay)
		{
			// Both lists come from the same documentation string, so a display and its value share
			// an index; with displays {"Alpha","Beta"} and values {"a","b"}, "Beta" maps to index
			// 1 and returns "b".
			string[] strDisplays = GetPropertyEnumStrings(eProp, true);
			string[] strValues = GetPropertyEnumStrings(eProp, false);
			// A display string not in the list gives IndexOf -1 and the indexing throws
			// IndexOutOfRangeException; duplicate displays resolve to the first match.
			return strValues[Array.IndexOf(strDisplays, strDisplay)];
		}

		/// <summary>
		/// convert comboBox enum value to string
		/// </summary>
		/// <param name="eProp"></param>
		/// <param name="strValue"></param>
		/// <returns></returns>
		public static string GetPropertyEnumDisplay(CoordinateGridProp eProp, string strValue)
		{
			string[] strDisplays = GetPropertyEnumStrings(eProp, true);
			string[] strValues = GetPropertyEnumStrings(eProp, false);
			// Reverse of GetPropertyEnumValue; a stored value not present in the documentation
			// gives -1 here and the next line throws.
			int n = Array.IndexOf(strValues, strValue);
			return strDisplays[n];
		}
		
		/// <summary>
		/// load strings that are used in "\Developer\Development\templates\maptemplate.xsd" for XML annotations
		/// </summary>
		/// <param name="strPropertyDoc"></param>
		/// <returns>a string array comprised of strings that are (delimited vertically)
		/// property name: property description</returns>
		public static string GetPropertyName(string strPropertyDoc)
		{
			// Takes the text before the first ": " and translates it; for "Margin: Space around
			// the data" the name is "Margin". A string without ": " makes Substring throw
			// ArgumentOutOfRangeException.
			string strReturn = LanguageUtil.TranslateMessage(_n("core"), _n("XML_annotations"), strPropertyDoc.Substring(0, strPropertyDoc.IndexOf(": ")));
			return strReturn;
		}

		/// <summary>
		/// load strings that are used in "\Developer\Development\templates\maptemplate.xsd" for XML annotations
		/// </summary>
		/// <param name="strPropertyDoc"></param>
		/// <returns>a string array comprised of strings that are (delimited vertically)
		/// property name: property description</returns>
		public static string GetPropertyDescription(string strPropertyDoc)
		{
			// Skips the two characters of ": " and translates the rest; for "Margin: Space around
			// the data" this is "Space around the data". Without ": " IndexOf returns -1, so the
			// result starts at index 1.
			string strReturn = LanguageUtil.TranslateMessage(_n("core"), _n("XML_annotations"), strPropertyDoc.Substring(strPropertyDoc.IndexOf(": ") + 2));
			return strReturn;
		}

		/// <summary>
		/// Get the property name from the enum
		/// </summary>
		/// <param name="eProp"></param>
		/// <returns></returns>
		public static string GetPropertyName(CoordinateGridProp eProp)
		{
			// These names double as property keys: BagGetValue, BagSetValue, GetEnumDisplayList
			// and RefreshCoordinatesBag all find grid rows by comparing against them, so each must
			// differ from the others and from literal names such as "Scale". An unlisted enum
			// value returns an empty string.
			string strReturn = "";
			switch (eProp)
			{
				case CoordinateGridProp.DataMargin:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetdatamarginAnnoDocumentation());
					break;

				case CoordinateGridProp.RefGrid:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetrefgridAnnoDocumentation());
					break;

				case CoordinateGridProp.PlotDir:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetplotdirAnnoDocumentation());
					break;

				case CoordinateGridProp.VertRefAngle:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetrefangleAnnoDocumentation());
					break;

				case CoordinateGridProp.RefGridSpace:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetrefgridspaceAnnoDocumentation());
					break;

				case CoordinateGridProp.LineColour:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetlinecolourAnnoDocumentation());
					break;

				case CoordinateGridProp.AnnoDir:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetannodirAnnoDocumentation());
					break;

				case CoordinateGridProp.CompassAnno:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetcompassannoAnnoDocumentation());
					break;

				case CoordinateGridProp.LatLonGrid:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetrefgridlatlonAnnoDocumentation());
					break;

				case CoordinateGridProp.LonInc:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetlonincAnnoDocumentation());
					break;

				case CoordinateGridProp.LatInc:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetlatincAnnoDocumentation());
					break;

				case CoordinateGridProp.LatLonLineColour:
					strReturn = GetPropertyName(maptemplate.coordinatesType.GetlatlonlinecolourAnnoDocumentation());
					break;

				default:
					break;
			}
			return strReturn;
		}

		/// <summary>
		/// Get the property description from the enum
		/// </summary>
		/// <param name="eProp"></param>
		/// <returns></returns>
		public static string GetPropertyDescription(CoordinateGridProp eProp)
		{
			// Mirrors GetPropertyName(CoordinateGridProp) but takes the part after ": "; the
			// result only fills the row's help text and is never used as a key. An unlisted enum
			// value returns an empty string.
			string strReturn = "";
			switch (eProp)
			{
				case CoordinateGridProp.DataMargin:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetdatamarginAnnoDocumentation());
					break;

				case CoordinateGridProp.RefGrid:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetrefgridAnnoDocumentation());
					break;

				case CoordinateGridProp.PlotDir:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetplotdirAnnoDocumentation());
					break;

				case CoordinateGridProp.VertRefAngle:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetrefangleAnnoDocumentation());
					break;

				case CoordinateGridProp.RefGridSpace:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetrefgridspaceAnnoDocumentation());
					break;

				case CoordinateGridProp.LineColour:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetlinecolourAnnoDocumentation());
					break;

				case CoordinateGridProp.AnnoDir:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetannodirAnnoDocumentation());
					break;

				case CoordinateGridProp.CompassAnno:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetcompassannoAnnoDocumentation());
					break;

				case CoordinateGridProp.LatLonGrid:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetrefgridlatlonAnnoDocumentation());
					break;

				case CoordinateGridProp.LonInc:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetlonincAnnoDocumentation());
					break;

				case CoordinateGridProp.LatInc:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetlatincAnnoDocumentation());
					break;

				case CoordinateGridProp.LatLonLineColour:
					strReturn = GetPropertyDescription(maptemplate.coordinatesType.GetlatlonlinecolourAnnoDocumentation());
					break;

				default:
					break;
			}
			return strReturn;
		}

		/// <summary>
		/// Get the property default from the enum
		/// </summary>
		/// <param name="eProp"></param>
		/// <returns></returns>
		public static string GetPropertyDefault(CoordinateGridProp eProp)
		{
			string strReturn = "";
			switch (eProp)
			{
				case CoordinateGridProp.DataMargin:
					strReturn = maptemplate.coordinatesType.GetdatamarginDefault();
					break;

				case CoordinateGridProp.RefGrid:
					strReturn = GetPropertyEnumDisplay(CoordinateGridProp.RefGrid, maptemplate.coordinatesType.GetrefgridDefault());
					break;

				case CoordinateGridProp.PlotDir:
					strReturn = GetPropertyEnumDisplay(CoordinateGridProp.PlotDir, maptemplate.coordinatesType.GetplotdirDefault());
					break;

				case CoordinateGridProp.VertRefAngle:
					strReturn = maptemplate.coordinatesType.GetrefangleDefault();
					break;

				case CoordinateGridProp.RefGridSpace:
					strReturn = maptemplate.coordinatesType.GetrefgridspaceDefault();
					break;

				case CoordinateGridProp.LineColour:
					strReturn = maptemplate.coordinatesType.GetlinecolourDefault();
					break;

				case CoordinateGridProp.AnnoDir:
					// strVal is declared in this case but reused by the following cases, since all
					// sections of a C# switch share one scope.
					string strVal = maptemplate.coordinatesType.GetannodirDefault();
					strReturn = GetPropertyEnumDisplay(CoordinateGridProp.AnnoDir, strVal);
					break;

				case CoordinateGridProp.CompassAnno:
					strVal = maptemplate.coordinatesType.GetcompassannoDefault();
					strReturn = GetPropertyEnumDisplay(CoordinateGridProp.CompassAnno, strVal);
					break;

				case CoordinateGridProp.LatLonGrid:
					strVal = maptemplate.coordinatesType.GetrefgridlatlonDefault();
					strReturn = GetPropertyEnumDisplay(CoordinateGridProp.LatLonGrid, strVal);
					break;

				case CoordinateGridProp.LonInc:
					strReturn = maptemplate.coordinatesType.GetlonincDefault();
					break;

				case CoordinateGridProp.LatInc:
					strReturn = maptemplate.coordinatesType.GetlatincDefault();
					break;

				case CoordinateGridProp.LatLonLineColour:
					strReturn = maptemplate.coordinatesType.GetlatlonlinecolourDefault();
					break;

				default:
					break;
			}
			return strReturn;
		}

		#endregion        

		#region Constructor

		/// <summary>
		/// constructor for PropertyBag below view tree
		/// </summary>
		/// <param name="oView"></param>
		/// <param name="oPropEditor"></param>
		/// <param name="dBaseUnitConv">conversion factor between the mm base units (ie. 1 for mm, 25.4 for in, 10 for cm</param>
		public ViewClass(maptemplate.viewType oView, PropertiesEditor oPropEditor, double dBaseUnitConv, bool bAllowRename, bool bMapProductionDataView)
		{
			// Fields are set before the event hooks and RefreshCoordinatesBag, which read m_oView,
			// m_strBaseLengthUnits, m_oPropEditor and m_bMapProductionDataView.
			m_oView = oView;
			m_dBaseUnitConv = dBaseUnitConv;
			// Exact double comparison, so only the literal factors 25.4 and 10.0 select "in" or
			// "cm".
			if (dBaseUnitConv == 25.4)
				m_strBaseLengthUnits = _n("in");
			else if (dBaseUnitConv == 10.0)
				m_strBaseLengthUnits = _n("cm");
			m_oPropEditor = oPropEditor;
			m_bMapProductionDataView = bMapProductionDataView;
			// The grid obtains and stores every value through these two handlers; the specs
			// themselves hold only defaults.
			GetValue += BagGetValue;
			SetValue += BagSetValue;

			PropertySpec oSpec;
			// Without rename permission the Name row is marked read-only, so BagSetValue never
			// receives a rename for it.
			if (! bAllowRename)
			{
				oSpec = new TemplatePropertySpec(_("Name"), typeof(string), _("Data Range"), _("The name of the view."));
				// A one-element attribute array carrying ReadOnlyAttribute.Yes is the pattern used
				// throughout this class to lock a row.
				oSpec.Attributes = new Attribute[1];
				oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
			}
			else 
				oSpec = new TemplatePropertySpec(_("Name"), typeof(string), _("Data Range"), _("The name of the view. You can rename it using this edit control."));				
			Properties.Add(oSpec);
			
			// Adds the coordinate-dependent rows and hands this bag to the editor, so the
			// constructor must have set every field first.
			RefreshCoordinatesBag();
		}
		#endregion

		/// <summary>
		/// Get the view nale
		/// </summary>
		public override string ToString()
		{
			// Gives the view's name, which is also what the Name row shows.
			return m_oView.name.ToString();
		}
      
		#region Property Bag Events

		#region BagGetValue

		void BagGetValue(object sender, PropertySpecEventArgs e)
		{
			// An alternate display value, set only on the data margin row by
			// RefreshCoordinatesBag, takes precedence over the view; BagSetValue clears it on edit
			// so later reads come from the view.
			TemplatePropertySpec o = e.Property as TemplatePropertySpec;
			if (o != null)
			{
				if (o.AltDisplayValue != null)
				{
					e.Value = o.AltDisplayValue;
					return;
				}
			}
			// Rows are matched on their translated names, built with the same _() calls used when
			// the specs were created, so a row name changed in one place must be changed in both.
			if (e.Property.Name == _("Name"))
				e.Value = m_oView.name.ToString();
			else if (e.Property.Name == _("Coordinates"))
				e.Value = _n("Undefined");
			else if (e.Property.Name == _("Scale"))
				e.Value = (m_oView.coordinates.Hasscale() ? m_oView.coordinates.Getscale().DoubleValue() : (double)-1e32);
			else if (e.Property.Name == _("Make center N-S"))
				e.Value = m_oView.coordinates.latloncoordinates.rotate.BoolValue();
			else if (e.Property.Name == _("Minimum X"))
				e.Value = m_oView.coordinates.xycoordinates.minx.DoubleValue();
			else if (e.Property.Name == _("Minimum Y"))
				e.Value = m_oView.coordinates.xycoordinates.miny.DoubleValue();
			else if (e.Property.Name == _("Maximum X"))
				e.Value = m_oView.coordinates.xycoordinates.maxx.DoubleValue();
			else if (e.Property.Name == _("Maximum Y"))
				e.Value = m_oView.coordinates.xycoordinates.maxy.DoubleValue();
			else if (e.Property.Name == _("Units"))
			{
				// A projection object is rebuilt from the five GXF strings stored in the template
				// each time the row is read; the XY projection is used when present, otherwise the
				// lat-lon one.
				CIPJ oIpj = CIPJ.Create();
				string strUnits = "";
				maptemplate.projectionType oProj = (bHaveXYCoordinates() ? m_oView.coordinates.xycoordinates.projection : m_oView.coordinates.latloncoordinates.projection);
				oIpj.SetGXF(oProj.name.ToString(), oProj.datum.ToString(), oProj.method.ToString(), oProj.units.ToString(), oProj.localdatum.ToString());
				// The numeric selector passed to IGetName picks which name of the projection is
				// returned for this row.
				oIpj.IGetName(7, ref strUnits);
				e.Value = strUnits;
			}
			else if (e.Property.Name == _("Projection"))
			{
				CIPJ oIpj = CIPJ.Create();
				string strProj = "";
				// This row reads the XY projection directly, unlike Units and Coordinate System,
				// which fall back to the lat-lon projection.
				maptemplate.projectionType oProj = m_oView.coordinates.xycoordinates.projection;
				oIpj.SetGXF(oProj.name.ToString(), oProj.datum.ToString(), oProj.method.ToString(), oProj.units.ToString(), oProj.localdatum.ToString());
				oIpj.IGetName(1, ref strProj);
				e.Value = strProj;
			}
			else if (e.Property.Name == _("Minimum Longitude"))
				e.Value = m_oView.coordinates.latloncoordinates.minlon.DoubleValue();
			else if (e.Property.Name == _("Minimum Latitude"))
				e.Value = m_oView.coordinates.latloncoordinates.minlat.DoubleValue();
			else if (e.Property.Name == _("Maximum Longitude"))
				e.Value = m_oView.coordinates.latloncoordinates.maxlon.DoubleValue();
			else if (e.Property.Name == _("Maximum Latitude"))
				e.Value = m_oView.coordinates.latloncoordinates.maxlat.DoubleValue();
			else if (e.Property.Name == _("Coordinate System"))
			{
				// Built the same way as Units, with a different IGetName selector, and it also
				// falls back to the lat-lon projection when no XY set exists.
				CIPJ oIpj = CIPJ.Create();
				string strCoordSys = "";
				maptemplate.projectionType oProj = (bHaveXYCoordinates() ? m_oView.coordinates.xycoordinates.projection : m_oView.coordinates.latloncoordinates.projection);
				oIpj.SetGXF(oProj.name.ToString(), oProj.datum.ToString(), oProj.method.ToString(), oProj.units.ToString(), oProj.localdatum.ToString());
				oIpj.IGetName(0, ref strCoordSys);
				e.Value = strCoordSys;
			}

			// coordinate grid stuff
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.DataMargin))
				e.Value = (m_oView.coordinates.Hasdatamargin() ? m_oView.coordinates.datamargin.ToString() : maptemplate.coordinatesType.GetdatamarginDefault());
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.RefGrid))
				e.Value = (m_oView.coordinates.Hasrefgrid() ? GetPropertyEnumDisplay(CoordinateGridProp.RefGrid, m_oView.coordinates.refgrid.ToString()) : GetPropertyEnumDisplay(CoordinateGridProp.RefGrid, maptemplate.coordinatesType.GetrefgridDefault()));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.PlotDir))
				e.Value = (m_oView.coordinates.Hasplotdir() ? GetPropertyEnumDisplay(CoordinateGridProp.PlotDir, m_oView.coordinates.plotdir.ToString()) : GetPropertyEnumDisplay(CoordinateGridProp.PlotDir, maptemplate.coordinatesType.GetplotdirDefault()));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.AnnoDir))
				e.Value = (m_oView.coordinates.Hasannodir() ? GetPropertyEnumDisplay(CoordinateGridProp.AnnoDir, m_oView.coordinates.annodir.ToString()) : GetPropertyEnumDisplay(CoordinateGridProp.AnnoDir, maptemplate.coordinatesType.GetannodirDefault()));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.CompassAnno))
				e.Value = (m_oView.coordinates.Hascompassanno() ? GetPropertyEnumDisplay(CoordinateGridProp.CompassAnno, m_oView.coordinates.compassanno.ToString()) : GetPropertyEnumDisplay(CoordinateGridProp.CompassAnno, maptemplate.coordinatesType.GetcompassannoDefault()));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LatLonGrid))
				e.Value = (m_oView.coordinates.Hasrefgridlatlon() ? GetPropertyEnumDisplay(CoordinateGridProp.LatLonGrid, m_oView.coordinates.refgridlatlon.ToString()) : GetPropertyEnumDisplay(CoordinateGridProp.LatLonGrid, maptemplate.coordinatesType.GetrefgridlatlonDefault()));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LatLonLineColour))
				e.Value = (m_oView.coordinates.Haslatlonlinecolour() ? GeoColourConverter.Geo2Colour(m_oView.coordinates.latlonlinecolour.ToString()) : GeoColourConverter.Geo2Colour(maptemplate.coordinatesType.GetlatlonlinecolourDefault()));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LineColour))
				e.Value = (m_oView.coordinates.Haslinecolour() ? GeoColourConverter.Geo2Colour(m_oView.coordinates.linecolour.ToString()) : GeoColourConverter.Geo2Colour(maptemplate.coordinatesType.GetlinecolourDefault()));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.VertRefAngle))
			{
				if (m_oView.coordinates.Hasrefangle())
					e.Value = m_oView.coordinates.refangle.DoubleValue();
				else
					e.Value = (maptemplate.coordinatesType.GetrefangleDefault().Length > 0 ? Convert.ToDouble(maptemplate.coordinatesType.GetrefangleDefault()) : (double)-1e32);
			}
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.RefGridSpace))
			{
				// Same fallback chain as the reference angle: stored value, parsed default, or the
				// -1e32 marker when the default string is empty.
				if (m_oView.coordinates.Hasrefgridspace())
					e.Value = m_oView.coordinates.refgridspace.DoubleValue();
				else
					e.Value = (maptemplate.coordinatesType.GetrefgridspaceDefault().Length > 0 ? Convert.ToDouble(maptemplate.coordinatesType.GetrefgridspaceDefault()) : (double)-1e32);
			}
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LonInc))
			{
				// Same fallback chain for the longitude increment.
				if (m_oView.coordinates.Hasloninc())
					e.Value = m_oView.coordinates.loninc.DoubleValue();
				else
					e.Value = (maptemplate.coordinatesType.GetlonincDefault().Length > 0 ? Convert.ToDouble(maptemplate.coordinatesType.GetlonincDefault()) : (double)-1e32);
			}
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LatInc))
			{
				// Same fallback chain for the latitude increment.
				if (m_oView.coordinates.Haslatinc())
					e.Value = m_oView.coordinates.latinc.DoubleValue();
				else
					e.Value = (maptemplate.coordinatesType.GetlatincDefault().Length > 0 ? Convert.ToDouble(maptemplate.coordinatesType.GetlatincDefault()) : (double)-1e32);
			}
		}

		#endregion
		#region BagSetValue
		void BagSetValue(object sender, PropertySpecEventArgs e)
		{
			// Clearing the alternate value first makes the next BagGetValue read what was just
			// stored rather than the value captured at the last rebuild.
			TemplatePropertySpec o = e.Property as TemplatePropertySpec;
			if (o != null)
				o.AltDisplayValue = null;
			if (e.Property.Name == _("Name"))
			{
				// The rename is applied through the template utility, which also receives the
				// object definitions, and the editor is then told to refresh the shown view name.
				MapTemplateUtil.RenameView(m_oPropEditor.MapTemplate, m_oPropEditor.ObjectDefinitions, m_oView, (string)e.Value); 
				m_oPropEditor.RefreshViewName();
			}
			else if (e.Property.Name == _("Scale"))
				SetScale((double)e.Value);
			else if (e.Property.Name == _("Make center N-S"))
				m_oView.coordinates.latloncoordinates.Addrotate(new Altova.Types.SchemaBoolean((bool)e.Value));

			// coordinate grid stuff
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.DataMargin))
				m_oView.coordinates.Adddatamargin(new maptemplate.BaseLengthMeasure((string)e.Value));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.RefGrid))
				m_oView.coordinates.Addrefgrid(new maptemplate.RefGridLineType(GetPropertyEnumValue(CoordinateGridProp.RefGrid, (string)e.Value)));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.PlotDir))
				m_oView.coordinates.Addplotdir(new maptemplate.PositivePlotDirection(GetPropertyEnumValue(CoordinateGridProp.PlotDir, (string)e.Value)));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.AnnoDir))
				m_oView.coordinates.Addannodir(new maptemplate.YAnnotationDir(GetPropertyEnumValue(CoordinateGridProp.AnnoDir, (string)e.Value)));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.CompassAnno))
				m_oView.coordinates.Addcompassanno(new maptemplate.CompassToAnno(GetPropertyEnumValue(CoordinateGridProp.CompassAnno, (string)e.Value)));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LatLonGrid))
			{
				// validate that we can do it
				string strChoice = (string)e.Value;
				// Lat-lon grid lines need a projection on an XY view; the check runs only when XY
				// coordinates exist and the choice is not "None" (compared case-insensitively).
				if (m_oView.coordinates.Hasxycoordinates() && (string.Compare(strChoice, _n("None"), true) != 0))
				{
					maptemplate.projectionType oProj = m_oView.coordinates.xycoordinates.projection;
					CIPJ oIpj = CIPJ.Create();
					oIpj.SetGXF(oProj.name.ToString(), oProj.datum.ToString(), oProj.method.ToString(), oProj.units.ToString(), oProj.localdatum.ToString());
					// When the projection's source type is not 1 this throws before anything is
					// stored, so the previous lat-lon grid choice stays in the template.
					if (oIpj.iSourceType() != 1)
						throw new ApplicationException (_("There is no valid projection defined for the view. You cannot display lat-long annotations."));
				}
				// The chosen display string is mapped back to its raw value; a display not in the
				// list throws from GetPropertyEnumValue.
				m_oView.coordinates.Addrefgridlatlon(new maptemplate.RefGridLineType(GetPropertyEnumValue(CoordinateGridProp.LatLonGrid, strChoice)));
			}
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LatLonLineColour))
				m_oView.coordinates.Addlatlonlinecolour(new Altova.Types.SchemaString(GeoColourConverter.Colour2Geo((Color)e.Value)));
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LineColour))
				m_oView.coordinates.Addlinecolour(new Altova.Types.SchemaString(GeoColourConverter.Colour2Geo((Color)e.Value))); 
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.VertRefAngle))
			{
				// -1e32 is the marker BagGetValue returns when there is neither a value nor a
				// default, so writing it back removes the element instead of storing the marker.
				double dVal = (double)e.Value;
				if (dVal == -1e32)
					m_oView.coordinates.Removerefangle();
				else
					m_oView.coordinates.Addrefangle(new Altova.Types.SchemaDouble(dVal));
			}
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.RefGridSpace))
			{
				// Same marker handling as the reference angle: -1e32 removes the element, any
				// other value is stored.
				double dVal = (double)e.Value;
				if (dVal == -1e32)
					m_oView.coordinates.Removerefgridspace();
				else
					m_oView.coordinates.Addrefgridspace(new Altova.Types.SchemaDouble(dVal));
			}
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LonInc))
			{
				// Same marker handling for the longitude increment.
				double dVal = (double)e.Value;
				if (dVal == -1e32)
					m_oView.coordinates.Removeloninc();
				else
					m_oView.coordinates.Addloninc(new Altova.Types.SchemaDouble(dVal));
			}
			else if (e.Property.Name == GetPropertyName(CoordinateGridProp.LatInc))
			{
				// Same marker handling for the latitude increment.
				double dVal = (double)e.Value;
				if (dVal == -1e32)
					m_oView.coordinates.Removelatinc();
				else
					m_oView.coordinates.Addlatinc(new Altova.Types.SchemaDouble(dVal));
			}
		}

		#endregion

		#endregion

		#region PropertySpec Property Setters
		/// <summary>
		/// Get the coordinate information for the view.
		/// </summary>
		/// <param name="dMinX"></param>
		/// <param name="dMinY"></param>
		/// <param name="dMaxX"></param>
		/// <param name="dMaxY"></param>
		/// <param name="oIPJ"></param>
		public void GetXYInfo(ref double dMinX, ref double dMinY, ref double dMaxX, ref double dMaxY, ref CIPJ oIPJ)
		{
			// With XY coordinates the ref parameters receive the stored extents and a projection
			// rebuilt from its GXF strings; otherwise all four extents become -1e32 and the
			// default coordinate system is returned, so callers can tell an empty view by the
			// marker.
			if (bHaveXYCoordinates())
			{
				dMinX = m_oView.coordinates.xycoordinates.minx.DoubleValue();
				dMinY = m_oView.coordinates.xycoordinates.miny.DoubleValue();
				dMaxX = m_oView.coordinates.xycoordinates.maxx.DoubleValue();
				dMaxY = m_oView.coordinates.xycoordinates.maxy.DoubleValue();
				maptemplate.projectionType oProj = m_oView.coordinates.xycoordinates.projection;
				oIPJ = CIPJ.Create();
				oIPJ.SetGXF(oProj.name.ToString(), oProj.datum.ToString(), oProj.method.ToString(), oProj.units.ToString(), oProj.localdatum.ToString());
			}
			else
			{
				dMinX = -1e32;
				dMinY = -1e32;
				dMaxX = -1e32;
				dMaxY = -1e32;
				oIPJ = Ixritra.GX.Controls.Helpers.CoordinateSystem.GetDefaultCoordinateSystem();
			}
		}

		/// <summary>
		/// Set the coordinate information for the view.
		/// </summary>
		/// <param name="dMinX"></param>
		/// <param name="dMinY"></param>
		/// <param name="dMaxX"></param>
		/// <param name="dMaxY"></param>
		/// <param name="oIPJ"></param>
		public void SetXYInfo(double dMinX, double dMinY, double dMaxX, double dMaxY, CIPJ oIPJ)
		{
			// minx always < maxx, 
			if (dMinX > dMaxX || dMinX < -9e31 || dMinX > 1e32 || dMaxX < -9e31 || dMaxX > 1e32)
				throw new ApplicationException(_("invalid data range, invalid X range"));

			// miny always < maxx, 
			if (dMinY > dMaxY || dMinY < -9e31 || dMinY > 1e32 || dMaxY < -9e31 || dMaxY > 1e32)
				throw new ApplicationException(_("invalid data range, invalid Y range"));
            
			// check out view
			if (! m_oView.Hascoordinates())
				m_oView.Addcoordinates(m_oView.Newcoordinates());

			// remove latlon if hanging around
			if (bHaveLatLonCoordinates())
				m_oView.coordinates.Removelatloncoordinates();

			// add the XY coordinates set
			if (!bHaveXYCoordinates())
				m_oView.coordinates.Addxycoordinates(m_oView.coordinates.Newxycoordinates());
			else
				m_oView.coordinates.ReplacexycoordinatesAt(m_oView.coordinates.Newxycoordinates(), 0);
			// Values reach this point only after the range checks above: each minimum is at most
			// its maximum (equal is accepted) and each bound lies between -9e31 and 1e32, which
			// rejects the -1e32 marker. The XY set was freshly created or replaced at index 0, so
			// no element from an earlier range survives.
			m_oView.coordinates.xycoordinates.Addminx(new Altova.Types.SchemaDouble(dMinX));
			m_oView.coordinates.xycoordinates.Addminy(new Altova.Types.SchemaDouble(dMinY));
			m_oView.coordinates.xycoordinates.Addmaxx(new Altova.Types.SchemaDouble(dMaxX));
			m_oView.coordinates.xycoordinates.Addmaxy(new Altova.Types.SchemaDouble(dMaxY));

			// set the projection data
			m_oView.coordinates.xycoordinates.Addprojection(m_oView.coordinates.xycoordinates.Newprojection());
			// A new projection element is added above, and its five fields are filled from the
			// caller's projection object in the order IGetGXF returns them.
			string strName = "";
			string strDatum = "";
			string strMethod = "";
			string strUnits = "";
			string strLocalDatum = "";
			// IGetGXF overwrites all five strings; they are stored as-is, and the getters later
			// rebuild the projection from exactly these strings with SetGXF.
			oIPJ.IGetGXF(ref strName, ref strDatum, ref strMethod, ref strUnits, ref strLocalDatum);
			// The five projection fields are written in the same order SetGXF reads them back in
			// BagGetValue, GetXYInfo and RecalcScaleCoords.
			m_oView.coordinates.xycoordinates.projection.Addname(new Altova.Types.SchemaString(strName));
			m_oView.coordinates.xycoordinates.projection.Adddatum(new Altova.Types.SchemaString(strDatum));
			m_oView.coordinates.xycoordinates.projection.Addmethod(new Altova.Types.SchemaString(strMethod));
			m_oView.coordinates.xycoordinates.projection.Addunits(new Altova.Types.SchemaString(strUnits));
			m_oView.coordinates.xycoordinates.projection.Addlocaldatum(new Altova.Types.SchemaString(strLocalDatum));

			// remove the scale
			if (m_oView.coordinates.Hasscale())
				m_oView.coordinates.Removescale();

			// refresh the bag
			RefreshCoordinatesBag();
		}
      
		/// <summary>
		/// Get the lat-long coordinate information for the view.
		/// </summary>
		/// <param name="dMinLon"></param>
		/// <param name="dMinLat"></param>
		/// <param name="dMaxLon"></param>
		/// <param name="dMaxLat"></param>
		/// <param name="oIPJ"></param>
		public void GetLatLonInfo(ref double dMinLon, ref double dMinLat, ref double dMaxLon, ref double dMaxLat, ref CIPJ oIPJ)
		{
			// Mirrors GetXYInfo for the lat-lon set, returning -1e32 extents and the default
			// coordinate system when the view has no lat-lon coordinates.
			if (bHaveLatLonCoordinates())
			{
				dMinLon = m_oView.coordinates.latloncoordinates.minlon.DoubleValue();
				dMinLat = m_oView.coordinates.latloncoordinates.minlat.DoubleValue();
				dMaxLon = m_oView.coordinates.latloncoordinates.maxlon.DoubleValue();
				dMaxLat = m_oView.coordinates.latloncoordinates.maxlat.DoubleValue();
				maptemplate.projectionType oProj = m_oView.coordinates.latloncoordinates.projection;
				oIPJ = CIPJ.Create();
				oIPJ.SetGXF(oProj.name.ToString(), oProj.datum.ToString(), oProj.method.ToString(), oProj.units.ToString(), oProj.localdatum.ToString());
			}
			else
			{
				dMinLon = -1e32;
				dMinLat = -1e32;
				dMaxLon = -1e32;
				dMaxLat = -1e32;
				oIPJ = Ixritra.GX.Controls.Helpers.CoordinateSystem.GetDefaultCoordinateSystem();
			}
		}
      
		/// <summary>
		/// Set the lat-long coordinate infor for a view
		/// </summary>
		/// <param name="dMinLon"></param>
		/// <param name="dMinLat"></param>
		/// <param name="dMaxLon"></param>
		/// <param name="dMaxLat"></param>
		/// <param name="oIPJ"></param>
		public void SetLatLonInfo(double dMinLon, double dMinLat, double dMaxLon, double dMaxLat, CIPJ oIPJ)
		{
			
			// minx always < maxx, 
			if (dMinLon > dMaxLon || dMinLon < -9e31 || dMinLon > 1e32 || dMaxLon < -9e31 || dMaxLon > 1e32)
				throw new ApplicationException(_("invalid data range, invalid longitude range"));

			// miny always < maxx, 
			if (dMinLat > dMaxLat || dMinLat < -9e31 || dMinLat > 1e32 || dMaxLat < -9e31 || dMaxLat > 1e32)
				throw new ApplicationException(_("invalid data range, invalid latitude range"));

			// can't just sub into the coordinateType.choice as we also keep references for latloncoordinates.rotate
			if (! m_oView.Hascoordinates())
				m_oView.Addcoordinates(m_oView.Newcoordinates());
			else
			{
				// A view holds either XY or lat-lon coordinates, so an existing XY set is dropped
				// before the lat-lon set is written.
				if (bHaveXYCoordinates())
					m_oView.coordinates.Removexycoordinates();
			}

			// add the LatLonCoordinates set
			bool bRotate = true;
			// A new lat-lon set starts with rotation on; an existing one is replaced at index 0
			// with a fresh element, so every child has to be added again.
			if (!bHaveLatLonCoordinates())
				m_oView.coordinates.Addlatloncoordinates(m_oView.coordinates.Newlatloncoordinates());
			else
			{
				// The current "Make center N-S" choice is read before the replace, so a new range
				// keeps the user's rotation setting.
				bRotate = m_oView.coordinates.latloncoordinates.rotate.Value;
				m_oView.coordinates.ReplacelatloncoordinatesAt(m_oView.coordinates.Newlatloncoordinates(), 0);
			}
			// Rotation is written first, then the four bounds, which passed the same range checks
			// as in SetXYInfo.
			m_oView.coordinates.latloncoordinates.Addrotate(new Altova.Types.SchemaBoolean(bRotate));
			// Lat-lon bounds follow the same -9e31 to 1e32 range and min-not-above-max rule as the
			// XY extents, so the -1e32 marker never gets stored here.
			m_oView.coordinates.latloncoordinates.Addminlon(new Altova.Types.SchemaDouble(dMinLon));
			m_oView.coordinates.latloncoordinates.Addminlat(new Altova.Types.SchemaDouble(dMinLat));
			m_oView.coordinates.latloncoordinates.Addmaxlon(new Altova.Types.SchemaDouble(dMaxLon));
			m_oView.coordinates.latloncoordinates.Addmaxlat(new Altova.Types.SchemaDouble(dMaxLat));

			// set the projection data
			m_oView.coordinates.latloncoordinates.Addprojection(m_oView.coordinates.latloncoordinates.Newprojection());
			// The projection strings are filled and stored exactly as in SetXYInfo, but under the
			// lat-lon set.
			string strName = "";
			string strDatum = "";
			string strMethod = "";
			string strUnits = "";
			string strLocalDatum = "";
			// IGetGXF overwrites the five strings, which are stored unchanged for later rebuilding
			// with SetGXF.
			oIPJ.IGetGXF(ref strName, ref strDatum, ref strMethod, ref strUnits, ref strLocalDatum);
			// Stored in the order SetGXF reads them back in GetLatLonInfo and RecalcScaleCoords.
			m_oView.coordinates.latloncoordinates.projection.Addname(new Altova.Types.SchemaString(strName));
			m_oView.coordinates.latloncoordinates.projection.Adddatum(new Altova.Types.SchemaString(strDatum));
			m_oView.coordinates.latloncoordinates.projection.Addmethod(new Altova.Types.SchemaString(strMethod));
			m_oView.coordinates.latloncoordinates.projection.Addunits(new Altova.Types.SchemaString(strUnits));
			m_oView.coordinates.latloncoordinates.projection.Addlocaldatum(new Altova.Types.SchemaString(strLocalDatum));

			// remove the scale
			if (m_oView.coordinates.Hasscale())
				m_oView.coordinates.Removescale();

			// refresh the bag
			RefreshCoordinatesBag();
		}

		/// <summary>
		/// Do we have XY coordinates?
		/// </summary>
		/// <returns>true when we have</returns>
		public bool bHaveXYCoordinates()
		{
			// The short-circuit avoids touching coordinates when the view has none; most methods
			// here call this, or the lat-lon variant, before reading the coordinate set.
			return (m_oView.Hascoordinates() && m_oView.coordinates.Hasxycoordinates());
		}

		/// <summary>
		/// Do we have Lat-Long coordinates?
		/// </summary>
		/// <returns></returns>
		public bool bHaveLatLonCoordinates()
		{
			// Counterpart of bHaveXYCoordinates; SetXYInfo and SetLatLonInfo keep at most one of
			// the two sets present.
			return (m_oView.Hascoordinates() && m_oView.coordinates.Haslatloncoordinates());
		}

		/// <summary>
		/// recalculates the appropriate scale from coordinate and place information 
		/// </summary>
		public void RecalcScaleCoords()
		{
			string strUnits = "";
			double dMinX = 0.0;
			double dMinY = 0.0;
			double dMaxX = 0.0;
			double dMaxY = 0.0;
			CIPJ oIpjCoords;
			double dCoordDiffX;
			double dCoordDiffY;
			double dCoordUnitConv;
			double dMargin;

			// There are basically 2 scenarios for setting the scale
			// 1 > Set the map width and the delta X coordinate is constant (i.e. 1000km to 1000mm)
			// 2 > Set the map height and the delta Y coordinate is constant (i.e. 1000km to 1000mm)
			double dPlaceDiffX = (m_oView.initialplacement.maxx.DoubleValue() - m_oView.initialplacement.minx.DoubleValue()) * m_dBaseUnitConv;		// X mapped to width
			double dPlaceDiffY = (m_oView.initialplacement.maxy.DoubleValue() - m_oView.initialplacement.miny.DoubleValue()) * m_dBaseUnitConv;		// Y mapped to height
			// the coordinates must either be from x, y or from lat-long
			if (bHaveXYCoordinates())
			{
				// we need to account for the coordinate grids by excluding it's margins from the view target          
				dMargin = (m_oView.coordinates.Hasdatamargin() ? Ixritra.GX.Controls.Helpers.GeoBaseLengthMeasureConverter.dGetConv(m_oView.coordinates.datamargin.ToString(), _n("mm")) : Ixritra.GX.Controls.Helpers.GeoBaseLengthMeasureConverter.dGetConv(maptemplate.coordinatesType.GetdatamarginDefault(), _n("mm")));

				// The XY branch subtracts the grid data margin, converted to mm, from the
				// placement, and takes the coordinate extent straight from the stored XY range.
				maptemplate.projectionType oProj = m_oView.coordinates.xycoordinates.projection;
				oIpjCoords = CIPJ.Create();
				oIpjCoords.SetGXF(oProj.name.ToString(), oProj.datum.ToString(), oProj.method.ToString(), oProj.units.ToString(), oProj.localdatum.ToString());
				// IGetUnits overwrites the 1.0 starting value with the projection's unit
				// conversion factor, which multiplies the coordinate extents in the scale formula.
				dCoordUnitConv = 1.0;  //m
				oIpjCoords.IGetUnits(ref dCoordUnitConv, ref strUnits);

				dMinX = m_oView.coordinates.xycoordinates.minx.DoubleValue();
				dMinY = m_oView.coordinates.xycoordinates.miny.DoubleValue();
				dMaxX = m_oView.coordinates.xycoordinates.maxx.DoubleValue();
				dMaxY = m_oView.coordinates.xycoordinates.maxy.DoubleValue();
				// For an XY view the extents are the stored range directly; for example 0..10000
				// in X gives dCoordDiffX = 10000.
				dCoordDiffX = dMaxX - dMinX;
				dCoordDiffY = dMaxY - dMinY;
			}
			else if (bHaveLatLonCoordinates())
			{
				// lat-lon coords always have a margin of zero to adjust for
				dMargin = 0.0;

				// Lat-lon views use no data margin; their extent is measured in the projected
				// plane after optional rotation.
				maptemplate.projectionType oProj = m_oView.coordinates.latloncoordinates.projection;
				oIpjCoords = CIPJ.Create();
				oIpjCoords.SetGXF(oProj.name.ToString(), oProj.datum.ToString(), oProj.method.ToString(), oProj.units.ToString(), oProj.localdatum.ToString());
				dCoordUnitConv = 1.0;  //m
				// Same unit lookup as the XY branch, so the final formula treats both branches
				// alike.
				oIpjCoords.IGetUnits(ref dCoordUnitConv, ref strUnits);

				// need to convert all next to map projection
				CPJ oCpjMap = CPJ.CreateIPJ(null, oIpjCoords);
				// First reference point: the mid-longitude at the minimum latitude, converted into
				// the projection's plane.
				double dMapX = 0.5 * (m_oView.coordinates.latloncoordinates.minlon.DoubleValue() + m_oView.coordinates.latloncoordinates.maxlon.DoubleValue()); // average min-max lon
				double dMapY = m_oView.coordinates.latloncoordinates.minlat.DoubleValue();											    // always minLat
				oCpjMap.ConvertXY(ref dMapX, ref dMapY);							 
				// dCtr keeps the projected X of the first point for the rotation centre below; it
				// equals dClx1.
				double dClx1 = dMapX;																					// Make map up directions face-wards
				double dCly1 = dMapY;
				double dCtr = dMapX;												                                     // used later, saves recalc
				// Second reference point: the mid-longitude at the maximum latitude, converted the
				// same way, so the two points span the range's central meridian.
				double dClx2 = 0.5 * (m_oView.coordinates.latloncoordinates.minlon.DoubleValue() + m_oView.coordinates.latloncoordinates.maxlon.DoubleValue());
				double dCly2 = m_oView.coordinates.latloncoordinates.maxlat.DoubleValue();
				oCpjMap.ConvertXY(ref dClx2, ref dCly2);

				// atan2 gives the angle of the projected meridian, 57.29577951 converts it to
				// degrees, and 90 minus that is the turn needed to make it vertical; a meridian
				// pointing straight up (dy=100, dx=0) gives 90 degrees and dRot 0. With "Make
				// center N-S" off no rotation is applied.
				double dRot = (m_oView.coordinates.latloncoordinates.rotate.BoolValue() ? 90.0 - CMATH.rArcTan2(dCly2 - dCly1, dClx2 - dClx1) * 57.29577951 : 0.0);

				// do a clip to determine the geographic extent
				CPLY oPly = CPLY.Create();
				// The lon-lat box is clipped into a polygon in the projection's plane, with 0.5
				// passed as the clip's numeric argument, so curved edges of the box are captured
				// in the extent.
				oCpjMap.ClipPLY(m_oView.coordinates.latloncoordinates.minlon.DoubleValue(), m_oView.coordinates.latloncoordinates.minlat.DoubleValue(),
					m_oView.coordinates.latloncoordinates.maxlon.DoubleValue(), m_oView.coordinates.latloncoordinates.maxlat.DoubleValue(), 0.5, oPly);

				// rotate about the current map projection plane approx map center
				double dCx = 0.5 * (dCtr + dClx2);
				// Y of the centre is midway between the projected minimum-latitude and
				// maximum-latitude points.
				double dCy = 0.5 * (dCly1 + dCly2);
				// Rotating the polygon before taking its extent makes the measured width and
				// height match the rotated map.
				oPly.Rotate(dCx, dCy, dRot);

				// get the extents of the rotated polygon
				oPly.Extent(ref dMinX, ref dMinY, ref dMaxX, ref dMaxY);
				// Width of the rotated polygon's bounding box, in projected units.
				dCoordDiffX = (dMaxX - dMinX);
				// Y is taken from the Y extent of the clipped polygon once it has been rotated.
				dCoordDiffY = (dMaxY - dMinY);
			}
			else
				return;	// do nothing, no coordinates to work with

			// lets get the scale
			if (dMargin * 2.0 < dPlaceDiffX)
				dPlaceDiffX -= dMargin * 2.0;
			// Same margin rule applied to the placement height.
			if (dMargin * 2.0 < dPlaceDiffY)
				dPlaceDiffY -= dMargin * 2.0;
			// A zero or negative unit factor stops processing with an error through CSYS.Abort
			// before any scale is computed.
			if (dCoordUnitConv <= 0)
				CSYS.Abort(_("Invalid unit conversion factor in UNITS table."));

			// Whichever axis needs the larger scale wins, so both axes fit in the placement, and
			// the result is rounded up. Example: extents 10000 by 5000 with factor 1 and placement
			// 200 by 150 give 1000*10000/200 = 50000 and 1000*5000/150 ≈ 33333.3, so the scale is
			// 50000.
			SetScale( Math.Ceiling(Math.Max(1000.0 * dCoordDiffX * dCoordUnitConv / dPlaceDiffX, 1000.0 * dCoordDiffY * dCoordUnitConv / dPlaceDiffY)));
			// The bag is handed to the editor again after the scale change, as
			// RefreshCoordinatesBag does.
			m_oPropEditor.ViewSelectedObject = this;
		}

		/// <summary>
		/// Clear view coordinates
		/// </summary>
		public void ClearCoordinates()
		{
			// The rows are rebuilt only when a coordinates element was removed, which replaces
			// them with the read-only placeholder row.
			if (m_oView.Hascoordinates())
			{
				m_oView.Removecoordinates();
				RefreshCoordinatesBag();
			}
		}

		/// <summary>
		/// Set the logical scale.  To be used with 'SetCoordinate'
		/// </summary>
		/// <param name="dScale"></param>
		public void SetScale(double dScale)
		{
			// Does nothing when the view has no coordinates element, so the scale can only be
			// stored after SetXYInfo or SetLatLonInfo has created one. -1e32 with a stored scale
			// removes it; every other case stores dScale.
			if (m_oView.Hascoordinates())
			{
				if (dScale == -1e32 && m_oView.Getcoordinates().Hasscale())
					m_oView.Getcoordinates().Removescale();
				else
					m_oView.Getcoordinates().Addscale(new Altova.Types.SchemaDouble(dScale));
			}
		}

		/// <summary>
		/// Refresh the coordinates bag.
		/// </summary>
		private void RefreshCoordinatesBag()
		{
			// Each row this method may add is removed first by name, so repeated rebuilds never
			// duplicate rows; the Name row is left alone.
			if (Properties.Contains(_("Scale")))
				Properties.Remove(_("Scale"));
			if (Properties.Contains(_("Make center N-S")))
				Properties.Remove(_("Make center N-S"));
			if (Properties.Contains(_("Minimum X")))
				Properties.Remove(_("Minimum X"));
			if (Properties.Contains(_("Minimum Y")))
				Properties.Remove(_("Minimum Y"));
			if (Properties.Contains(_("Maximum X")))
				Properties.Remove(_("Maximum X"));
			if (Properties.Contains(_("Maximum Y")))
				Properties.Remove(_("Maximum Y"));
			if (Properties.Contains(_("Units")))
				Properties.Remove(_("Units"));
			if (Properties.Contains(_("Projection")))
				Properties.Remove(_("Projection"));
			if (Properties.Contains(_("Minimum Longitude")))
				Properties.Remove(_("Minimum Longitude"));
			if (Properties.Contains(_("Minimum Latitude")))
				Properties.Remove(_("Minimum Latitude"));
			if (Properties.Contains(_("Maximum Longitude")))
				Properties.Remove(_("Maximum Longitude"));
			if (Properties.Contains(_("Maximum Latitude")))
				Properties.Remove(_("Maximum Latitude"));
			if (Properties.Contains(_("Coordinate System")))
				Properties.Remove(_("Coordinate System"));
			if (Properties.Contains(_("Coordinates")))
				Properties.Remove(_("Coordinates"));
			if (Properties.Contains(_("Coordinates")))
				Properties.Remove(_("Coordinates"));
			// Grid rows are keyed by their annotation names, the same names BagGetValue and
			// BagSetValue compare against.
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.DataMargin)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.DataMargin));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.RefGrid)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.RefGrid));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.PlotDir)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.PlotDir));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.VertRefAngle)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.VertRefAngle));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.RefGridSpace)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.RefGridSpace));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.LineColour)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.LineColour));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.AnnoDir)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.AnnoDir));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.CompassAnno)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.CompassAnno));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.LatLonGrid)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.LatLonGrid));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.LonInc)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.LonInc));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.LatInc)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.LatInc));
			if (Properties.Contains(GetPropertyName(CoordinateGridProp.LatLonLineColour)))
				Properties.Remove(GetPropertyName(CoordinateGridProp.LatLonLineColour));

			// The rows added depend on which coordinate set exists: XY, lat-lon, or neither, which
			// gives only a placeholder row.
			TemplatePropertySpec oSpec = null;
			if (bHaveXYCoordinates() || bHaveLatLonCoordinates())
			{
				// common to both
				if (!m_bMapProductionDataView)
					Properties.Add(new TemplatePropertySpec(_("Scale"), typeof(double), _("Data Range"), _("The scale of the view. This is calculated from the coordinates but may be adjusted to a specific value if required. The value will be verified against the view placement to make sure that it will result in a sane place on the map layout."), "", typeof(UITypeEditor), typeof(GeoRangeDoubleConverter)));

				// XY or Lat-Long for translated info
				if (bHaveXYCoordinates())
				{
					// Map production views hide the read-only extent and Units rows.
					if (!m_bMapProductionDataView)
					{
						// Extents are shown read-only; they change only through SetXYInfo, which
						// also rebuilds this list.
						oSpec = new TemplatePropertySpec(_("Minimum X"), typeof(double), _("Data Range"), _("The minimum X value."), "", typeof(UITypeEditor), typeof(GeoRangeDoubleConverter));
						oSpec.Attributes = new Attribute[1];
						oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
						Properties.Add(oSpec);
						oSpec = new TemplatePropertySpec(_("Minimum Y"), typeof(double), _("Data Range"), _("The minimum Y value."), "", typeof(UITypeEditor), typeof(GeoRangeDoubleConverter));
						oSpec.Attributes = new Attribute[1];
						oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
						Properties.Add(oSpec);
						oSpec = new TemplatePropertySpec(_("Maximum X"), typeof(double), _("Data Range"), _("The maximum X value."), "", typeof(UITypeEditor), typeof(GeoRangeDoubleConverter));
						oSpec.Attributes = new Attribute[1];
						oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
						Properties.Add(oSpec);
						oSpec = new TemplatePropertySpec(_("Maximum Y"), typeof(double), _("Data Range"), _("The maximum Y value."), "", typeof(UITypeEditor), typeof(GeoRangeDoubleConverter));
						oSpec.Attributes = new Attribute[1];
						oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
						Properties.Add(oSpec);
						// Units is read-only with default "m"; BagGetValue computes the shown
						// value from the projection.
						oSpec = new TemplatePropertySpec(_("Units"), typeof(string), _("Data Range"), _("The view units."),_n("m"));
						oSpec.Attributes = new Attribute[1];
						oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
						Properties.Add(oSpec);
					}
					// Coordinate System is read-only and is shown for production views as well.
					oSpec = new TemplatePropertySpec(_("Coordinate System"), typeof(string), _("Data Range"), _("The view coordinate system."),"*");
					oSpec.Attributes = new Attribute[1];
					oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
					Properties.Add(oSpec);

					// The data margin default is converted into the base length units, so it is
					// shown in inches or centimetres when the constructor chose those.
					string strDataMargin = GeoBaseLengthMeasureConverter.ConvertString(GetPropertyDefault(CoordinateGridProp.DataMargin), m_strBaseLengthUnits);
					oSpec = new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.DataMargin), typeof(string), _n("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.DataMargin), strDataMargin, typeof(UITypeEditor), typeof(GeoBaseLengthMeasureConverter));
					// The alternate display value shows the stored margin in base units, because
					// BagGetValue would otherwise return the raw stored string; BagSetValue clears
					// it on the first edit.
					oSpec.AltDisplayValue = (m_oView.coordinates.Hasdatamargin() ? GeoBaseLengthMeasureConverter.ConvertString(m_oView.coordinates.datamargin.Value, m_strBaseLengthUnits) : strDataMargin);
					// Only XY views get a data margin row, matching RecalcScaleCoords, which
					// applies no margin for lat-lon views.
					Properties.Add(oSpec);
				}
				else
				{
					// Lat-lon views add a rotation toggle that defaults to "True"; its value
					// controls dRot in RecalcScaleCoords.
					Properties.Add(new TemplatePropertySpec(_("Make center N-S"), typeof(bool), _("Data Range"), _("If True the area will be rotated to make the North-South direction the center."), _n("True")));

					// Map production views hide the read-only lon-lat bound rows.
					if (!m_bMapProductionDataView)
					{
						// Lon-lat bounds are read-only and change only through SetLatLonInfo.
						oSpec = new TemplatePropertySpec(_("Minimum Longitude"), typeof(double), _("Data Range"), _("The minimum Longitude value."), "", typeof(UITypeEditor), typeof(GeoRangeDoubleConverter));
						oSpec.Attributes = new Attribute[1];
						oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
						Properties.Add(oSpec);
						oSpec = new TemplatePropertySpec(_("Minimum Latitude"), typeof(double), _("Data Range"), _("The minimum Latitude value."), "", typeof(UITypeEditor), typeof(GeoRangeDoubleConverter));
						oSpec.Attributes = new Attribute[1];
						oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
						Properties.Add(oSpec);
						oSpec = new TemplatePropertySpec(_("Maximum Longitude"), typeof(double), _("Data Range"), _("The maximum Longitude value."), "", typeof(UITypeEditor), typeof(GeoRangeDoubleConverter));
						oSpec.Attributes = new Attribute[1];
						oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
						Properties.Add(oSpec);
						oSpec = new TemplatePropertySpec(_("Maximum Latitude"), typeof(double), _("Data Range"), _("The maximum Latitude value."), "", typeof(UITypeEditor), typeof(GeoRangeDoubleConverter));
						oSpec.Attributes = new Attribute[1];
						oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
						Properties.Add(oSpec);
					}
					// Coordinate System is read-only in lat-lon views too.
					oSpec = new TemplatePropertySpec(_("Coordinate System"), typeof(string), _("Data Range"), _("The coordinate system for the view."), "*");
					oSpec.Attributes = new Attribute[1];
					oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
					Properties.Add(oSpec);
				}

				// generic coordinate stuff
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.RefGrid), typeof(string), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.RefGrid), GetPropertyDefault(CoordinateGridProp.RefGrid), typeof(UITypeEditor), typeof(EnumCallbackConverter)));
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.PlotDir), typeof(string), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.PlotDir), GetPropertyDefault(CoordinateGridProp.PlotDir), typeof(UITypeEditor), typeof(EnumCallbackConverter)));
				// Numeric grid rows take their schema default strings; BagGetValue supplies -1e32
				// when a default is empty.
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.VertRefAngle), typeof(double), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.VertRefAngle), GetPropertyDefault(CoordinateGridProp.VertRefAngle), typeof(UITypeEditor), typeof(GeoDoubleConverter)));
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.RefGridSpace), typeof(double), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.RefGridSpace), GetPropertyDefault(CoordinateGridProp.RefGridSpace), typeof(UITypeEditor), typeof(GeoDoubleConverter)));
				// Colour rows hold a Color, converted from the schema string by Geo2Colour;
				// BagSetValue converts back with Colour2Geo.
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.LineColour), typeof(Color), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.LineColour), GeoColourConverter.Geo2Colour(GetPropertyDefault(CoordinateGridProp.LineColour))));
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.AnnoDir), typeof(string), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.AnnoDir), GetPropertyDefault(CoordinateGridProp.AnnoDir), typeof(UITypeEditor), typeof(EnumCallbackConverter)));
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.CompassAnno), typeof(string), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.CompassAnno), GetPropertyDefault(CoordinateGridProp.CompassAnno), typeof(UITypeEditor), typeof(EnumCallbackConverter)));
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.LatLonGrid), typeof(string), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.LatLonGrid), GetPropertyDefault(CoordinateGridProp.LatLonGrid), typeof(UITypeEditor), typeof(EnumCallbackConverter)));
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.LonInc), typeof(double), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.LonInc), GetPropertyDefault(CoordinateGridProp.LonInc), typeof(UITypeEditor), typeof(GeoDoubleConverter)));
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.LatInc), typeof(double), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.LatInc), GetPropertyDefault(CoordinateGridProp.LatInc), typeof(UITypeEditor), typeof(GeoDoubleConverter)));
				Properties.Add(new TemplatePropertySpec(GetPropertyName(CoordinateGridProp.LatLonLineColour), typeof(Color), _("Coordinates Plotting"), GetPropertyDescription(CoordinateGridProp.LatLonLineColour), GeoColourConverter.Geo2Colour(GetPropertyDefault(CoordinateGridProp.LatLonLineColour))));
			}
			else
			{
				// With no coordinates a single read-only placeholder row is shown, and BagGetValue
				// returns "Undefined" for it.
				oSpec = new TemplatePropertySpec(_("Coordinates"), typeof(string), _("Data Range"), _("There is no coordinates defined for this view at this time. Use the buttons below to do that."));
				oSpec.Attributes = new Attribute[1];
				oSpec.Attributes.SetValue(ReadOnlyAttribute.Yes, 0);
				Properties.Add(oSpec);
			}
			// The bag is handed to the editor after every rebuild, including the first one made in
			// the constructor.
			m_oPropEditor.ViewSelectedObject = this;
		}

		#endregion	// Property Setters
		#region DoubleRangeCallbackContainer Implementation

		/// <summary>
		/// get the min and max of property's editor, although this is not required logically, numerically we serve a min of zero,
		/// max of the real max
		/// </summary>
		/// <param name="strPropertyName"></param>
		/// <param name="dMin"></param>
		/// <param name="dMax"></param>
		public void GetRange(string strPropertyName, ref double dMin, ref double dMax)
		{
			// this is the default
			dMin = 0.0;
			// The property name is ignored, so every caller gets the same pair, 0.0 and -1e32.
			dMax = -1e32;
		}

		#endregion
		#region EnumCallbackContainerer Implementation

		/// <summary>
		/// get the display values for the enum, this is an array of strings
		/// </summary>
		/// <param name="strPropertyName"></param>
		public string[] GetEnumDisplayList(string strPropertyName)
		{
			// Only the five enum grid rows have lists; any other name, including literal rows such
			// as "Scale", returns null.
			string[] strReturn = null;

			// collections
			if (strPropertyName == GetPropertyName(CoordinateGridProp.RefGrid))
				strReturn = GetPropertyEnumStrings(CoordinateGridProp.RefGrid, true);
			else if (strPropertyName == GetPropertyName(CoordinateGridProp.PlotDir))
				strReturn = GetPropertyEnumStrings(CoordinateGridProp.PlotDir, true);
			else if (strPropertyName == GetPropertyName(CoordinateGridProp.AnnoDir))
				strReturn = GetPropertyEnumStrings(CoordinateGridProp.AnnoDir, true);
			else if (strPropertyName == GetPropertyName(CoordinateGridProp.CompassAnno))
				strReturn = GetPropertyEnumStrings(CoordinateGridProp.CompassAnno, true);
			else if (strPropertyName == GetPropertyName(CoordinateGridProp.LatLonGrid))
				strReturn = GetPropertyEnumStrings(CoordinateGridProp.LatLonGrid, true);
			// Lists are built fresh from the annotation documentation on each call, translated
			// display text in schema order.
			return strReturn;
		}
		#endregion
	}
}
