using Ixritra.GX.Controls.Helpers;
using System;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.DotNetTools;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.GX.Classes;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.Dataset
{
	/// <summary>
	/// Defines Data properties present when using a Dap server. Could be a GX Server like GSS or DAP directly.
	/// </summary>
    [Translation("core", "GX/Seeker")]
    public class DapDataset : Dataset
    {
		/// <summary>
		/// Gets or sets the XSLT stylesheet
		/// </summary>
		public string Stylesheet
		{
		get;
		set;
		}

		/// <summary>
		/// Gets or sets wether this Dataset has an original dataset underneath
		/// </summary>
		public bool HasOriginal
		{
		get;
		set;
		}

		/// <summary>
		/// Gets or sets the group this Dataset is contained by
		/// </summary>
		public string Hierarchy
		{
		get;
		set;
		}

		/// <summary>
		/// Gets or sets the BBOX for this Dataset
		/// </summary>
		public BoundingBox Boundary
		{
		get;
		set;
		}

		#region Constructors
		/// <summary>
		/// Creates a new DAP dataset
		/// </summary>
		/// <param name="bbox"></param>
		/// <param name="url"></param>
		/// <param name="title"></param>
		/// <param name="serverId"></param>
		/// <param name="type"></param>
		/// <param name="stylesheet"></param>
		/// <param name="hierarchy"></param>
		/// <param name="original"></param>
		public DapDataset(BoundingBox bbox
            , string url
            , string title
            , string serverId
            , DatasetType type
            , string stylesheet
            ,string hierarchy
            ,bool original)
		{
			this.Boundary = bbox;
            this.MinX = bbox.MinX;
            this.MaxX = bbox.MaxX;
            this.MinY = bbox.MinY;
            this.MaxY = bbox.MaxY;
            // Combines the server URL and the server id so that datasets with the same id on
            // different servers get distinct names. For example, url "srv" and serverId "7" give
            // "srv_7".
            this.Name = String.Format("{0}_{1}", url, serverId);
            this.ServerUrl = url;
            this.Title = title;
			this.ServerId = serverId;
			this.Type = type;
			this.Stylesheet = stylesheet;
			this.Hierarchy = hierarchy;
			this.HasOriginal = original;
		}
		#endregion Constructors

		#region Methods

		/// <summary>
		/// Any failure while looking up the registered server, including an entry that is missing
		/// or not a DAPServer, falls through to creating a new DAPServer and registering it under
		/// ServerUrl.
		/// </summary>
		private ICatalogConnection GetConnection()
		{
            ICatalogConnection returnValue = null;
            try
            {
                DAPServer server = Servers.Instance.ListOfServers[this.ServerUrl] as DAPServer;
                returnValue = server.Connection;
            }
            catch
            {
                DAPServer dapserver = new DAPServer(this.ServerUrl, true, null);
                Servers.Instance.ListOfServers.AddServer(this.ServerUrl, dapserver);
                returnValue = dapserver.Connection;
            }
			
			return returnValue;
		}

		/// <summary>
		/// Tries to load the required DetailedInformation for this Dataset
		/// </summary>
		public virtual void LoadProperties()
		{
			// Once a coordinate system string is set, the server is not queried again. A null,
			// empty or whitespace-only value counts as not loaded.
			if (!String.IsNullOrWhiteSpace(this.CoordinateSystem))
				return;
		    
            // Starts non-null so the finally block can read CoordinateSystem even when
            // GetConnection or GetProperties throws.
            DatasetProperties properties = new DatasetProperties();
		    
            IIPJ wgs84 = null;
		    try
		    {
		        properties = this.GetConnection().GetProperties(this.ServerId);
		        string csStr = String.Empty;
		        // Only the GeoXML string is kept, so the native projection object can be destroyed
		        // in finally.
		        properties.CoordinateSystem.sExportGeoXMLStr(ref csStr);
		        this.CoordinateSystem = csStr;

                this.NativeMaxX = properties.NativeMaxX;
                this.NativeMaxY = properties.NativeMaxY;
                this.NativeMaxZ = properties.NativeMaxZ;
                this.NativeMinX = properties.NativeMinX;
                this.NativeMinY = properties.NativeMinY;
                this.NativeMinZ = properties.NativeMinZ;
            }
		    catch
                {
                // If anything in the load fails, the dataset falls back to WGS84 with whole-globe
                // extents: X from -180 to 180, Y from -90 to 90, and Z at 0.
                wgs84 = IIPJ.ipCreate();
                wgs84.MakeWGS84();
                string wgsStr = String.Empty;
                wgs84.sExportGeoXMLStr(ref wgsStr);
                this.CoordinateSystem = wgsStr;

                //No bbox for Dataset could be found
                this.NativeMaxX = 180.0;
                this.NativeMaxY = 90.0;
                this.NativeMaxZ = 0.0;
                this.NativeMinX = -180.0;
                this.NativeMinY = -90.0;
                this.NativeMinZ = 0.0;
            }

            finally
		    {
		        // Both native IPJ objects are released on every path. After this the dataset holds
		        // only the exported string.
		        if (wgs84 != null)
		            wgs84.Destroy();

		        if (properties.CoordinateSystem != null)
		            properties.CoordinateSystem.Destroy();
		    }
		}

		/// <summary>
		/// Retrieves the GridQuery for this Dataset
		/// </summary>
		/// <returns></returns>
		public GridProperties GridProperties()
		{
			return this.GetConnection().GetGridProperties(this.ServerId);
		}

		/// <summary>
		/// Retrieves the VoxelQuery for this Dataset
		/// </summary>
		/// <returns></returns>
		public VoxelProperties VoxelProperties()
		{
			return this.GetConnection().GetVoxelProperties(this.ServerId);
		}

		/// <summary>
		/// Retrieves the MapQuery for this Dataset
		/// </summary>
		/// <returns></returns>
		public MapProperties MapProperties()
		{
			return this.GetConnection().GetMapProperties(this.ServerId);
		}

		/// <summary>
		/// Retrieves the DocumentQuery for this Dataset
		/// </summary>
		/// <returns></returns>
		public DocumentProperties DocumentProperties()
		{
			return this.GetConnection().GetDocumentProperties(this.ServerId);
		}

        /// <summary>
        /// Retrieves the HXYZQuery for this Dataset
        /// </summary>
        /// <returns></returns>
        public HXYZProperties HXYZProperties()
        {
            return this.GetConnection().GetHXYZProperties(this.ServerId);
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Returns if this Dataset has a CoordinateSystem
        /// </summary>
        internal override bool HasCoordinateSystem
        {
            // Only null counts as missing here. An empty string still reports a coordinate system.
            get { return (this.CoordinateSystem != null); }
        }

        /// <summary>
        /// Returns true if the Dataset has a different orientation than the open map
        /// </summary>
        internal override bool HasDifferentCoordinateSystemOrientationThenOpenMap
        {
            get
            {
                // Without a dataset coordinate system or an open map, there is nothing to compare,
                // so the result is false.
                if (!this.HasCoordinateSystem)
                    return false;

                if (!Configuration.HasOpenMap)
                    return false;

                string thisOrientation = null;
                string openMapOrientation = null;

                IIPJ tempipj = null;
            
                    try
                    {
                    tempipj = IIPJ.ipCreate();

                    // A temporary IPJ is rebuilt from the stored GeoXML on each read and destroyed
                    // in finally.
                    tempipj.sImportGeoXMLStr(this.CoordinateSystem);
                        
                        // Return true if the two IPJs have different orientation
                    if (tempipj.bOrientation() != Configuration.OpenMapCoordinateSystem.bOrientation())
                            return true;

                        // Both have no orientation
                    if (!tempipj.bOrientation() && !Configuration.OpenMapCoordinateSystem.bOrientation())
                            return false;

                        // Both have orientation...
                    if (tempipj.bOrientation())
                        tempipj.GetOCSAsString(ref thisOrientation);

                    if (Configuration.OpenMapCoordinateSystem.bOrientation())
                       Configuration.OpenMapCoordinateSystem.GetOCSAsString(ref openMapOrientation);
                    }
                    finally
                    {
                    if (tempipj != null)
                        tempipj.Destroy();
                    }

                return (thisOrientation != openMapOrientation);
            }
        }

        /// <summary>
        /// Returns the datum comparison of the Dataset with the open map
        /// </summary>
        internal override bool HasDifferentDatumThanOpenMap
        {
            get
            {
                if (!this.HasCoordinateSystem)
                    return false;

                if (!Configuration.HasOpenMap)
                    return false;

                IIPJ tempipj = null;
                bool different = false;
                
                try
                {
                    tempipj = IIPJ.ipCreate();
                    tempipj.sImportGeoXMLStr(this.CoordinateSystem);

                    // The imported copy is destroyed in finally even if the import or the
                    // comparison throws.
                    different = tempipj.fCompDtm(Configuration.OpenMapCoordinateSystem);

                }
                finally
                {
                    if (tempipj != null)
                        tempipj.Destroy();
                }

                return different;
            }
        }

        /// <summary>
        /// Returns if this Dataset is a raster
        /// </summary>
        internal override bool IsRaster
        {
            get
            {
                    // Only these six types are treated as raster. Every other DatasetType reports
                    // false.
                    if (this.Type == DatasetType.Grid || this.Type == DatasetType.GridSection ||
                        this.Type == DatasetType.Picture || this.Type == DatasetType.PictureSection ||
                        this.Type == DatasetType.ImageServer || this.Type == DatasetType.WMS)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Gets whether this is Offline
        /// </summary>
        internal override bool IsOffline
        {
            get
            {
                    // True for exactly one type. All other types count as online.
                    return this.Type == DatasetType.IxritraOffline;
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// Sorts a list of datasets alphabetically
    /// </summary>
    public class DatasetSorter : System.Collections.Generic.IComparer<Dataset>
    {
        /// <summary>
        /// Compares Dataset classes by title
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(Dataset x, Dataset y)
        {
            // Two nulls compare equal, and a null sorts after any non-null dataset.
            if (x == null && y == null)
                return 0;

            if (x == null)
                return 1;

            if (y == null)
                return -1;

            // Titles are compared with String.CompareTo, which is culture-sensitive. A null Title
            // on x throws.
            return x.Title.CompareTo(y.Title);
        }
    }
}
