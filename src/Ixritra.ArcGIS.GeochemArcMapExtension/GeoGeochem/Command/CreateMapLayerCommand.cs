using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for CreateMapLayerCommand.
	/// </summary>
	[Guid("A4FE5E66-CC17-4264-AFF3-3FBF2DC1AAE5")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.CreateMapLayerCommand")]
	public sealed class CreateMapLayerCommand : GFALicensedCommand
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
			// HKEY_CLASSES_ROOT\CLSID\{a4fe5e66-cc17-4264-aff3-3fbf2dc1aae5}.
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
		/// Requires feature class data only. Assay or merge data alone leaves the command disabled.
		/// </summary>
		public CreateMapLayerCommand()
		{
			m_category = ConfigurationUtil.GFACategory;;  //localizable text 
			m_caption = "Create Map Layer(s)...";  //localizable text 
			m_message = "Create Map Layer(s)";  //localizable text 
			m_toolTip = "Create Map Layer(s)";  //localizable text 
			m_name = "CreateMapLayerCommand";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")
                                             
			//Sets which types of files this command will require
			RequireData(false,false,true);
		}

		public void UpdateState(bool flag)
		{
			// Enabled recomputes m_enabled through the base getter, so this value lasts only until
			// the next read.
			m_enabled = flag;
		}

		public override bool Enabled
		{
			get
			{
				// Both conditions must hold. The base check runs first, so the data source view is
				// not fetched when the license, workspace or feature class data is missing.
				return base.Enabled && Visualization.CanCreateMapLayer(GeochemistryArcMapUtil.GetDataSourceView(m_application));
			}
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

			m_application = hook as IApplication;

			//Disable if it is not ArcMap
			if (hook is IMxApplication)
				m_enabled = true;
			else
				m_enabled = false;
			GeochemistryArcMapUtil.UpdateState(m_application, this, "createmaplayer");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{
			Visualization.CreateMapLayers(m_application, GeochemistryArcMapUtil.GetDataSourceView(m_application));
		}
		#endregion
	}
}
