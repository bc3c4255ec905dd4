using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for CorrelationReportCommand.
	/// </summary>
	[Guid("f45c0acf-00ed-4ace-b750-48ee76652f7e")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.CorrelationReportCommand")]
	public sealed class CorrelationReportCommand : GFALicensedCommand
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
			// This yields HKEY_CLASSES_ROOT\CLSID\{f45c0acf-00ed-4ace-b750-48ee76652f7e}; the
			// doubled braces escape to literal braces.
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
		/// Any one of assay, merge or feature class data enables the report. Old drill hole data
		/// does not.
		/// </summary>
		public CorrelationReportCommand()
		{
			m_category = ConfigurationUtil.GFACategory;;  //localizable text 
			m_caption = "Correlations Report";  //localizable text 
			m_message = "Correlations Report";  //localizable text 
			m_toolTip = "Correlations Report";  //localizable text 
			m_name = "CorrelationReportCommand";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")

			//Sets which types of files this command will require
			RequireData(true,true,true);
		}

		public void UpdateState(bool flag)
		{
			// The base Enabled getter recomputes m_enabled on each read, so this flag holds only
			// until then.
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

			// The hook type sets m_enabled only until Enabled is first read.
			m_application = hook as IApplication;

			//Disable if it is not ArcMap
			if (hook is IMxApplication)
				m_enabled = true;
			else
				m_enabled = false;
			GeochemistryArcMapUtil.UpdateState(m_application, this, "correlationreport");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{
            GeochemistryArcMapUtil.CorrelationReport(m_application);
		}
		#endregion
	}
}
