using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for CreateFeatureClassCommand.
	/// </summary>
	[Guid("793e0449-af02-4063-bd1a-1c1d20259dec")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.CreateFeatureClassCommand")]
	public sealed class CreateFeatureClassCommand : GFALicensedCommand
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
			// This yields HKEY_CLASSES_ROOT\CLSID\{793e0449-af02-4063-bd1a-1c1d20259dec}; the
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
		/// Requires merge data only. Assay or feature class data on its own leaves the command
		/// disabled.
		/// </summary>
		public CreateFeatureClassCommand()
		{
			m_category = ConfigurationUtil.GFACategory;;  //localizable text 
			m_caption = "Create Feature Class...";  //localizable text 
			m_message = "Create Feature Class";  //localizable text 
			m_toolTip = "Create Feature Class";  //localizable text 
			m_name = "CreateFeatureClassCommand";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")
                                             
			//Sets which types of files this command will require
			RequireData(false,true,false);
		}

		public void UpdateState(bool flag)
		{
			// The base Enabled getter rewrites m_enabled on every read, so this flag holds only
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
			GeochemistryArcMapUtil.UpdateState(m_application, this, "createfeatureclass");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{
			// The data source view is read at click time rather than stored in OnCreate.
			Visualization.CreateFeatureClass(m_application, GeochemistryArcMapUtil.GetDataSourceView(m_application));
		}
		#endregion
	}
}
