using Ixritra.GX.Controls.Helpers;
using System;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.DotNetTools;
using Ixritra.PELNELIA.GX.Classes;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.Dataset
{
	/// <summary>
	/// Defines Data properties for Personal Data i.e. Data held by the Personal DAP Server
	/// </summary>
    [Translation("core", "GX/Seeker")]
    public class PersonalDataset: DapDataset
    {
        /// <summary>
        /// Gets or sets the Filename
        /// </summary>
		public string FileName
		{
		get;
		set;
		}

		/// <summary>
		/// Creates new instance of a Personal Dataset
		/// </summary>
		/// <param name="bbox"></param>
		/// <param name="url"></param>
		/// <param name="title"></param>
		/// <param name="serverId"></param>
		/// <param name="type"></param>
		/// <param name="stylesheet"></param>
		/// <param name="hierarchy"></param>
		/// <param name="original"></param>
		public PersonalDataset(BoundingBox bbox, string url, string title, string serverId, DatasetType type, string stylesheet, string hierarchy, bool original)
            :base(bbox, url, title, serverId, type, stylesheet, hierarchy, original)
			{}

		/// <summary>
		/// Tries to load the required Data to properly represent this Dataset
		/// </summary>
        public override void LoadProperties()
		{
			// The base load runs first so the coordinate system and extents are set before the
			// file name is fetched.
			base.LoadProperties();
			this.LoadPersonalMeta();
		}

		/// <summary>
		/// Loads the additional personal Metadata
		/// </summary>
		private void LoadPersonalMeta()
		{
            // Expects ServerUrl to be registered in ListOfServers as a DAPServer.
            DAPServer server = Servers.Instance.ListOfServers[this.ServerUrl] as DAPServer;
            // FileName is reassigned from the server on each load, so the qualifier below is never
            // appended twice.
            FileName = server.Connection.GetDatasetFileName(this);
            AddQualifier();
        }

		/// <summary>
		/// Adds qualifiers to the FileName
		/// </summary>
		private void AddQualifier()
		{
			// The extension is lower-cased so ".ECW" also matches. For example, "a.ecw" becomes
			// "a.ecw(ECW;t=ecw)". Other extensions are left unchanged.
			String ext = System.IO.Path.GetExtension(this.FileName).ToLower();
			if (ext == ".ecw")
				this.FileName = String.Format("{0}(ECW;t=ecw)", this.FileName);
			else if (ext == ".ers")
				this.FileName = String.Format("{0}(ERM)", this.FileName);
			else if (ext == ".tif")
				this.FileName = String.Format("{0}(TIF)", this.FileName);
		}
	}
}
