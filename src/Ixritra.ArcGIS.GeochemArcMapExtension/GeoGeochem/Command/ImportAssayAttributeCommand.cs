using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for ImportAssayAttributeCommand.
	/// </summary>
	[Guid("3E645164-A4FA-416d-A0D1-68BC2C958A67")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.ImportAssayAttributeCommand")]
	public sealed class ImportAssayAttributeCommand : GFALicensedCommand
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
			// Guid.ToString gives lowercase, so this yields
			// HKEY_CLASSES_ROOT\CLSID\{3e645164-a4fa-416d-a0d1-68bc2c958a67}.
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
		/// Any one of assay, merge or feature class data enables it. Old drill hole data does not.
		/// </summary>
		public ImportAssayAttributeCommand()
		{
			m_category = ConfigurationUtil.GFACategory;  //localizable text 
			m_caption = "Import...";  //localizable text 
			m_message = "Import Assay Field Attributes";  //localizable text 
			m_toolTip = "Import Assay Field Attributes";  //localizable text 
			m_name = "ImportAssayAttributeCommand";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")
                                             
			//Sets which types of files this command will require
			RequireData(true,true,true);
		}

		public void UpdateState(bool flag)
		{
			// The base Enabled getter recomputes m_enabled on each read, so this value lasts only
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
			GeochemistryArcMapUtil.UpdateState(m_application, this, "importassayattributes");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{
            GeochemistryArcMapUtil.ImportAssayAttributes(m_application);
		}
		#endregion
	}
}
