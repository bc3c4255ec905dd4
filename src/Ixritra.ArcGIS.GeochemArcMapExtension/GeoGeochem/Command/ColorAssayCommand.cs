using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for ColorAssayCommand.
	/// </summary>
    [Guid("d927a6fe-6ebb-4612-aec6-217865383dc7")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.ColorAssayCommand")]
	public sealed class ColorAssayCommand : GFALicensedCommand
	{
		private IApplication m_application;

		#region COM Registration Function(s)
		/// <summary>
		/// Called during COM registration; it puts the class into the ArcMap commands category.
		/// </summary>
		[ComRegisterFunction()]
		[ComVisible(false)]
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
			// This yields HKEY_CLASSES_ROOT\CLSID\{d927a6fe-6ebb-4612-aec6-217865383dc7}; the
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
		/// Any one of assay, merge or feature class data enables it. Old drill hole data does not
		/// count here, unlike for the box plot.
		/// </summary>
		public ColorAssayCommand()
		{
			m_category = ConfigurationUtil.GFACategory;;  //localizable text 
			m_caption = "Set Assay Colours...";  //localizable text 
			m_message = "Set Assay Colours";  //localizable text 
			m_toolTip = "Set Assay Colours";  //localizable text 
			m_name = "ColorAssayCommand";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")
                                             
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

			// The hook type sets m_enabled only until Enabled is first read.
			m_application = hook as IApplication;

			//Disable if it is not ArcMap
			if (hook is IMxApplication)
				m_enabled = true;
			else
				m_enabled = false;
			GeochemistryArcMapUtil.UpdateState(m_application, this, "colorassay");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{
			// The data source tree node is looked up at click time rather than stored in OnCreate.
			Visualization.SetColorAssayValues(m_application, GeochemistryArcMapUtil.GetDataSourceTreeNode(m_application));
		}
		#endregion
	}
}
