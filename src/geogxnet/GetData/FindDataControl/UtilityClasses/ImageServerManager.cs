using System;
using System.Collections;
using System.Collections.Generic;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
	/// <summary>
	/// Keeps one entry per server URL, with its display name, server type and enabled state, and
	/// offers per-URL getters and setters.
	/// </summary>
	[Translation("core", "GX/Seeker")]
	class ImageServerManager : TranslateClass
	{
		public enum ImageServerType
		{
			WMS,
			ArcIMS
		}

		[Translation("core", "GX/Seeker")]
		class ServerParameters : TranslateClass
		{
			public string Url { get; set; }
			public string Name { get; set; }
			public ImageServerType Type { get; set; }
			public bool Enabled { get; set; }

			public ServerParameters(string url, string name, ImageServerType type, bool enabled)
			{
				this.Url = url;
				this.Name = name;
				this.Type = type;
				this.Enabled = enabled;
			}
		}

		/// <summary>
		/// Keyed by URL, so a URL appears only once and the entries are kept sorted by URL.
		/// </summary>
		SortedList<string, ServerParameters> listOfImageServers;

		/// <summary>
		/// Constructor
		/// </summary>
		public ImageServerManager()
		{
			listOfImageServers = new SortedList<string, ServerParameters>();
		}

		/// <summary>
		/// List of URLs to display in the sources UI. 
		/// </summary>
		public IList<String> Urls
		{
			// Returns the sorted key view of the list, so the URLs come out in sorted order and
			// reflect later additions and removals.
			get { return listOfImageServers.Keys; }
		}

		/// <summary>
		/// Count of URLs.
		/// </summary>
		public Int32 Count
		{
			get { return listOfImageServers.Count; }
		}

		/// <summary>
		/// Add a server to the list of image servers. Name will be the same as the url.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="serverType"></param>
		/// <param name="enabled"></param>
		public bool AddImageServer(string url, ImageServerType serverType, bool enabled)
		{
			// The URL doubles as the display name until SetName gives it another.
			return AddImageServer(url, serverType, url, enabled);
		}

		/// <summary>
		/// Add a server to the list of image servers.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="serverType"></param>
		/// <param name="name"></param>
		/// <param name="enabled"></param>
		public bool AddImageServer(string url, ImageServerType serverType, string name, bool enabled)
		{
			// If the url is already in the list then do not touch the server information
			// and return false. Otherwise, add the server information to the list and return
			// true.
			if (listOfImageServers.ContainsKey(url))
			{
				// A duplicate URL leaves the existing name, type and enabled state unchanged; the
				// caller can tell from the false result.
				return false;
			}

			listOfImageServers.Add(url, new ServerParameters(url, name, serverType, enabled));
			return true;
		}

		/// <summary>
		/// Remove a server from the list of user defined image servers.
		/// </summary>
		/// <param name="url"></param>
		public void RemoveImageServer(string url)
		{
			// Removing a URL that is not in the list does nothing and does not throw.
			listOfImageServers.Remove(url);
		}

		/// <summary>
		/// Get the name associated with the server url.
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public string GetName(string url)
		{
			if (!listOfImageServers.ContainsKey(url))
			{
				// Every per-URL accessor throws for an unknown URL rather than returning a default
				// value.
				throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
			}

			return listOfImageServers[url].Name;
		}

		/// <summary>
		/// Set the name of the server URL.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="name"></param>
		public void SetName(string url, string name)
		{
			if (!listOfImageServers.ContainsKey(url))
			{
				throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
			}

			listOfImageServers[url].Name = name;
		}

		/// <summary>
		/// Retrieve the enabled state for a given url.
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public bool GetEnabled(string url)
		{
			if (!listOfImageServers.ContainsKey(url))
			{
				throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
			}

			return listOfImageServers[url].Enabled;
		}

		/// <summary>
		/// Set the enabled state for a given url.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="enabled"></param>
		public void SetEnabled(string url, bool enabled)
		{
			if (!listOfImageServers.ContainsKey(url))
			{
				throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
			}

			listOfImageServers[url].Enabled = enabled;
		}

		/// <summary>
		/// Retrieve the server type for a given url.
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public ImageServerType GetServerType(string url)
		{
			if (!listOfImageServers.ContainsKey(url))
			{
				throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
			}

			return listOfImageServers[url].Type;
		}

		/// <summary>
		/// Set the server type for a given url.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="serverType"></param>
		public void SetServerType(string url, ImageServerType serverType)
		{
			if (!listOfImageServers.ContainsKey(url))
			{
				throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
			}

			listOfImageServers[url].Type = serverType;
		}
	}
}
