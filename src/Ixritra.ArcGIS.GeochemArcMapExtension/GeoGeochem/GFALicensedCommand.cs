using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.ADF.CATIDs;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem
{
	/// <summary>
	/// Abstract BaseCommand class, checks for valid license and required data
	/// </summary>
	public abstract class GFALicensedCommand : BaseCommand
	{
		//Declares what type of data this command requires
		private bool bCheckAssay = false;
		private bool bCheckMerge = false;
		private bool bCheckFeature = false;
        /// <summary>
        /// Checked only when all three other flags are set and none of those data types exists.
        /// </summary>
        private bool bCheckOldDrillFeature = false;

		/// <summary>
		/// Override, Enabled checks for a valid license and data if needed
		/// </summary>
		public override bool Enabled
		{
			get
			{
                // The workspace is fetched on every read, so the result follows whatever data
                // source is open now.
                IDataSourceWorkspace dsw = DataSourceFactory.GetDataSourceWorkspace();
                m_enabled = (dsw != null && GeochemExtension.Licensed());
                // Without a workspace or a license the data checks are skipped and the command
                // stays disabled.
                if ( !m_enabled ) return m_enabled;
                
                // Exactly one branch below matches a given flag combination. With no flag set none
                // runs, and the license and workspace alone decide.
                if ( bCheckAssay && bCheckMerge && bCheckFeature )
                {
                    // Any one of the required data types is enough. For example, a workspace
                    // holding only merge data enables the command.
                    m_enabled = dsw.HasAssayData() || dsw.HasMergeData() || dsw.HasFeatureclassData();
                    if ( !m_enabled && bCheckOldDrillFeature )
                    {
                        m_enabled = dsw.HasOldDrillHoleData();
                    }
                }
                if ( bCheckAssay && bCheckMerge && !bCheckFeature )
                {
                    m_enabled = dsw.HasAssayData() || dsw.HasMergeData();
                }
                if ( bCheckAssay && !bCheckMerge && bCheckFeature )
                {
                    m_enabled = dsw.HasAssayData() || dsw.HasFeatureclassData();
                }
                if ( !bCheckAssay && bCheckMerge && bCheckFeature )
                {
                    m_enabled = dsw.HasMergeData() || dsw.HasFeatureclassData();
                }
                if ( bCheckAssay && !bCheckMerge && !bCheckFeature )
                {
                    m_enabled = dsw.HasAssayData();
                }
                if ( !bCheckAssay && bCheckMerge && !bCheckFeature )
                {
                    m_enabled = dsw.HasMergeData();
                }
                if ( !bCheckAssay && !bCheckMerge && bCheckFeature )
                {
                    m_enabled = dsw.HasFeatureclassData();
                }

				return m_enabled;
			}
		}

		/// <summary>
		/// Determines what external file type are required fo this command
		/// </summary>
		/// <param name="bAssay">Assay File</param>
		/// <param name="bMerge">Merge File</param>
		/// <param name="bFeature">Feature Class File</param>
		public void RequireData(bool bAssay, bool bMerge, bool bFeature)
		{
			bCheckAssay = bAssay;
			bCheckMerge = bMerge;
			bCheckFeature = bFeature;
		}

        public bool WorksWithOldDrillholeFC
        {
            set
            {
                bCheckOldDrillFeature = value;
            }
        }
	}
}
