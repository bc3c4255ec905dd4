using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using Ixritra.Geochemistry.Utilities;
using Microsoft.Win32;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for BoxPlotAnalysisCommand.
	/// </summary>
	[Guid("c4cf0b65-2288-453d-bbae-30c41e6991bf")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("GeoGeochem.Command.BoxPlotAnalysisCommand")]
	public sealed class BoxPlotAnalysisCommand : GFALicensedCommand
	{
		private IApplication m_application;

		#region COM Registration Function(s)
		/// <summary>
		/// Called when the assembly is registered for COM; it adds the class to the ArcMap commands
		/// category.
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
			// The doubled braces print literal ones, so this class yields
			// HKEY_CLASSES_ROOT\CLSID\{c4cf0b65-2288-453d-bbae-30c41e6991bf}.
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
		/// Requires any one of assay, merge or feature class data.
		/// </summary>
		public BoxPlotAnalysisCommand()
		{
			m_category = ConfigurationUtil.GFACategory;;  //localizable text 
			m_caption = "Boxplot Analysis...";  //localizable text 
			m_message = "Boxplot Analysis";  //localizable text 
			m_toolTip = "Boxplot Analysis";  //localizable text 
			m_name = "BoxPlotAnalysisCommand";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")

			//Sets which types of files this command will require
			RequireData(true,true,true);

            // Lets old drill hole data enable the command when no assay, merge or feature class
            // data exists.
            WorksWithOldDrillholeFC = true;
		}

		public override bool Enabled
		{
			get
			{
                IMxDocument pDoc = m_application.Document as IMxDocument;
                // A feature layer selected in the table of contents enables the command before the
                // base license and data checks run.
                if ( pDoc.CurrentContentsView.SelectedItem is IFeatureLayer )
                {
                    return true;
                }
                return base.Enabled;
			}
		}

		public void UpdateState(bool flag)
		{
			// The base Enabled getter recomputes m_enabled on each call, so a flag set here lasts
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
			GeochemistryArcMapUtil.UpdateState(m_application, this, "boxplotanalysis");
		}

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
		public override void OnClick()
		{
			GeochemistryArcMapUtil.BoxPlotAnalysis(m_application);
		}
		#endregion
	}
}
