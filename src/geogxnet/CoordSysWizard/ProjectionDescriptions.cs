/*
 * Supplies the localized label strings that a coordinate system wizard shows beside projection and
 * datum-shift parameters. Each property calls the private helper, which passes the property's
 * English text to LanguageUtil.Translate together with this class's type. Every read repeats that
 * lookup, since nothing is cached here. The Translation attribute attaches the "core" and
 * "GX/CoordinateSystem" values to the same type that the helper passes.
 */
using Ixritra.GX.Controls.Helpers;
namespace Ixritra.GX.CoordSysWizard
{
	[Translation(@"core", @"GX/CoordinateSystem")]
	static class ProjectionDescriptions
	{
		/// <summary>
		/// Always passes typeof(ProjectionDescriptions) rather than a caller's type, so every label
		/// is translated in the context of this class and its attribute.
		/// </summary>
		static string _(string stringToBeTranslated)
		{
			return LanguageUtil.Translate(stringToBeTranslated, typeof(ProjectionDescriptions));
		}


		/// <summary>
		/// The English text is also the argument handed to the translator, so changing its wording
		/// changes the string that reaches Translate, not just the fallback display.
		/// </summary>
		internal static string Translation { get { return _("Translation (dX, dY, dZ):"); } }
		internal static string Rotation { get { return _("Rotation (Rx, Ry, Rz):"); } }
		internal static string Scale { get { return _("Scale:"); } }
		internal static string ProjectionCentre { get { return _("Projection centre (lat, lon):"); } }
		internal static string AzimuthOfInitialLine { get { return _("Azimuth of initial line:"); } }
		internal static string ScaleFactorOnInitialLine { get { return _("Scale factor on initial line:"); } }
		internal static string AngleFromRectifiedToSkewGrid { get { return _("Angle from Rectified to Skew Grid:"); } }
		internal static string FalseEasting { get { return _("False easting:"); } }
		internal static string FalseNorthing { get { return _("False northing:"); } }
		internal static string EastingAtProjectionCentre { get { return _("Easting at projection centre:"); } }
		internal static string NorthingAtProjectionCentre { get { return _("Northing at projection centre:"); } }
		internal static string LatitudeOfFalseOrigin { get { return _("Latitude of false origin:"); } }
		internal static string LongitudeOfFalseOrigin { get { return _("Longitude of false origin:"); } }
		internal static string LatitudeOf1stStandardParallel { get { return _("Latitude of 1st std parallel:"); } }
		internal static string LatitudeOf2ndStandardParallel { get { return _("Latitude of 2nd std parallel:"); } }
		internal static string LatitudeOfNaturalOrigin { get { return _("Latitude of natural origin:"); } }
		internal static string LongitudeOfNaturalOrigin { get { return _("Longitude of natural origin:"); } }
		internal static string ScaleFactorAtNaturalOrigin { get { return _("Scale factor at natural origin:"); } }
		internal static string LatitudeOfProjectionCentre { get { return _("Latitude of projection centre:"); } }
		internal static string LongitudeOfProjectionCentre { get { return _("Longitude of projection centre:"); } }
		internal static string ScaleFactorAtCentre { get { return _("Scale factor at centre:"); } }
		/// <summary>
		/// These labels name one combined latitude and longitude field per point, while the
		/// Point1Latitude through Point2Longitude properties further down give a separate label for
		/// each coordinate.
		/// </summary>
		internal static string Point1 { get { return _("Point 1 (lat, lon):"); } }
		internal static string Point2 { get { return _("Point 2 (lat, lon):"); } }
		internal static string LongitudeRotation { get { return _("Longitude rotation:"); } }
		internal static string EastingAtFalseOrigin { get { return _("Easting at false origin:"); } }
		internal static string NorthingAtFalseOrigin { get { return _("Northing at false origin:"); } }
		internal static string Point1Latitude { get { return _("Point 1 latitude:"); } }
		internal static string Point1Longitude { get { return _("Point 1 longitude:"); } }
		internal static string Point2Latitude { get { return _("Point 2 latitude:"); } }
		internal static string Point2Longitude { get { return _("Point 2 longitude:"); } }
		/// <summary>
		/// Unlike every other label in this class, these two texts have no trailing colon.
		/// </summary>
		internal static string LatitudeOfPseudoSP { get { return _("Latitude of pseudo standard parallel"); } }
		internal static string ScaleFactorOnPseudoSP { get { return _("Scale factor on pseudo standard parallel"); } }


		}
}
