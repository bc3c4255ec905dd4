using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for DisplayStandardCommand.
	/// </summary>
	[Guid("6936c78f-0bf4-4371-a6f4-074a3cfbeb56")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.DisplayStandardCommand")]
	public sealed class DisplayStandardCommand : GFALicensedCommand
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
			// This yields HKEY_CLASSES_ROOT\CLSID\{6936c78f-0bf4-4371-a6f4-074a3cfbeb56}; the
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
		/// Merge or feature class data enables it, the same rule as for duplicates. Assay data
		/// alone does not.
		/// </summary>
		public DisplayStandardCommand()
		{
			m_category = ConfigurationUtil.GFACategory;;  //localizable text 
			m_caption = "Display Standards";  //localizable text 
			m_message = "Display Standards";  //localizable text 
			m_toolTip = "Display Standards";  //localizable text 
			m_name = "DisplayStandardCommand";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")
                                             
			//Sets which types of files this command will require
			RequireData(false,true,true);
		}

		public void UpdateState(bool flag)
		{
			// The base Enabled getter rewrites m_enabled on every read, so this value holds only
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
			GeochemistryArcMapUtil.UpdateState(m_application, this, "displaystandard");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{
            GeochemistryArcMapUtil.DisplayStandard(m_application);
		}
		#endregion
	}
}
