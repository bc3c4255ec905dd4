using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for DisplayDuplicateCommand.
	/// </summary>
	[Guid("9a422f31-3d2e-4257-9843-6630cb2fe669")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.DisplayDuplicateCommand")]
	public sealed class DisplayDuplicateCommand : GFALicensedCommand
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
			// This yields HKEY_CLASSES_ROOT\CLSID\{9a422f31-3d2e-4257-9843-6630cb2fe669}; the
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
		/// Merge or feature class data enables it. Assay data on its own does not.
		/// </summary>
		public DisplayDuplicateCommand()
		{
			m_category = ConfigurationUtil.GFACategory;  //localizable text 
			m_caption = "Display Duplicates";  //localizable text 
			m_message = "Display Duplicates";  //localizable text 
			m_toolTip = "Display Duplicates";  //localizable text 
			m_name = "DisplayDuplicateCommand";

            //Sets which types of files this command will require
			RequireData(false,true,true);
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

			// The hook type decides m_enabled only until Enabled is first read.
			m_application = hook as IApplication;

			//Disable if it is not ArcMap
			if (hook is IMxApplication)
				m_enabled = true;
			else
				m_enabled = false;
			GeochemistryArcMapUtil.UpdateState(m_application, this, "displayduplicate");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{
            GeochemistryArcMapUtil.DisplayDuplicate(m_application);
		}
		#endregion
	}
}
