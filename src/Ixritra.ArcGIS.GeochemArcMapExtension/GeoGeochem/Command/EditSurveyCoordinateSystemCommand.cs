using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for EditSurveyCordinateSystemCommand.
	/// </summary>
	[Guid("0D4B7871-92A0-4563-8CCF-96CF37918363")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.EditSurveyCoordinateSystemCommand")]
	public sealed class EditSurveyCoordinateSystemCommand : GFALicensedCommand
	{
		private IApplication m_application;

		#region COM Registration Function(s)
		/// <summary>
		/// ComVisible(false) keeps these hooks off the COM interface, and registration still calls
		/// them.
		/// </summary>
		[ComVisible(false)]
		[ComRegisterFunction()]
		static void RegisterFunction(Type registerType)
		{
			// Required for ArcGIS Component Category Registrar support
			ArcGISCategoryRegistration(registerType);
		}

		[ComVisible(false)]
		[ComUnregisterFunction()]
		static void UnregisterFunction(Type registerType)
		{
			// Required for ArcGIS Component Category Registrar support
			ArcGISCategoryUnregistration(registerType);
		}

		private static void ArcGISCategoryRegistration(Type registerType)
		{
			// Guid.ToString gives lowercase, so this yields
			// HKEY_CLASSES_ROOT\CLSID\{0d4b7871-92a0-4563-8ccf-96cf37918363} even though the
			// attribute is uppercase.
			string regKey = string.Format(@"HKEY_CLASSES_ROOT\CLSID\{{{0}}}", registerType.GUID);
			MxCommands.Register(regKey);
		}

		private static void ArcGISCategoryUnregistration(Type registerType)
		{
			string regKey = string.Format(@"HKEY_CLASSES_ROOT\CLSID\{{{0}}}", registerType.GUID);
			MxCommands.Unregister(regKey);
		}
		#endregion

		#region Constructor
		/// <summary>
		/// There is no RequireData call, so an open workspace and a valid license are enough to
		/// enable the command.
		/// </summary>
		public EditSurveyCoordinateSystemCommand()
		{
			m_category = ConfigurationUtil.GFACategory;;  //localizable text 
			m_caption = "Survey Coordinate System...";  //localizable text 
			m_message = "Survey Coordinate System";  //localizable text 
			m_toolTip = "Survey Coordinate System";  //localizable text 
			m_name = "EditSurveyCoordinateSystemCommand";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")
		}

		public void UpdateState(bool flag)
		{
			// The base Enabled getter recomputes m_enabled on each read, so a flag set here lasts
			// only until then.
			m_enabled = flag;
		}
		#endregion

		#region Overridden Class Methods

		/// <summary>
		/// Occurs when this command is created
		/// </summary>
		/// <param name="hook">Instance of the application</param>
		public override void OnCreate(object hook)
		{
			if (hook == null)
				return;

			// The hook type decides m_enabled only until Enabled is first read.
			m_application = hook as IApplication;
			
			//Disable if it is not ArcMap
			if (hook is IMxApplication)
				m_enabled = true;
			else
				m_enabled = false;
			GeochemistryArcMapUtil.UpdateState(m_application, this, "editsurveycoordsys");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{

			Survey survey = GeochemistryArcMapUtil.GetCurrentSurvey();
			// With no current survey the click does nothing and shows no message.
			if (survey == null)
				return;

			CoordinateSystem.ShowEditSurveyCoordinateSystem(survey);
		}
		#endregion
	}
}
