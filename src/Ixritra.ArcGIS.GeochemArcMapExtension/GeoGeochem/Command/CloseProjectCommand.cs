using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for CloseProjectCommand.
	/// </summary>
	[Guid("5054a6e1-f51d-457a-9eea-84a8ccff116d")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.CloseProjectCommand")]
	public sealed class CloseProjectCommand : GFALicensedCommand
	{
		private IApplication m_application;


		#region COM Registration Function(s)
		/// <summary>
		/// Called during COM registration; it adds the class to the ArcMap commands category.
		/// </summary>
		[ComRegisterFunction()]
		[ComVisible(false)]
		static void RegisterFunction(Type registerType)
		{
			// Required for ArcGIS Component Category Registrar support
			ArcGISCategoryRegistration(registerType);
		}

		[ComUnregisterFunction()]
		[ComVisible(false)]
		static void UnregisterFunction(Type registerType)
		{
			// Required for ArcGIS Component Category Registrar support
			ArcGISCategoryUnregistration(registerType);
		}

		private static void ArcGISCategoryRegistration(Type registerType)
		{
			// This yields HKEY_CLASSES_ROOT\CLSID\{5054a6e1-f51d-457a-9eea-84a8ccff116d}; the
			// doubled braces become literal braces.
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
		/// There is no RequireData call, so any open workspace with a valid license enables the
		/// command.
		/// </summary>
		public CloseProjectCommand()
		{
			m_category = ConfigurationUtil.GFACategory;;  //localizable text 
			m_caption = "Close";  //localizable text 
			m_message = "Close Project";  //localizable text 
			m_toolTip = "Close Project";  //localizable text 
			m_name = "CloseProjectCommand";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")
                                             
		}

		public void UpdateState(bool flag)
		{
			// The base Enabled getter rewrites m_enabled whenever it is read, so this flag holds
			// only until the next read.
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

			// The hook type sets m_enabled here, but the base Enabled getter replaces it when
			// read.
			m_application = hook as IApplication;

			//Disable if it is not ArcMap
			if (hook is IMxApplication)
				m_enabled = true;
			else
				m_enabled = false;
			GeochemistryArcMapUtil.UpdateState(m_application, this, "closeproject");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{
			GeochemistryArcMapUtil.CloseProject(m_application);
		}
		#endregion
	}
}
