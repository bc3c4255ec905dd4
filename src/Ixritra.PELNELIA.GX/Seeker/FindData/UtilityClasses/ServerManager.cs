using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
  using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;

  /// <summary>
  /// Manager class that holds a list of Server objects.
  /// </summary>
  [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Seeker")]
  class ServerManager : Ixritra.GX.Controls.Helpers.TranslateClass
  {
    /// <summary>
    /// Keys are server URLs without trailing slashes, compared case-insensitively. Urls and Servers
    /// therefore come back in key order, not by name.
    /// </summary>
    SortedList<string, Server> listOfServers;

    /// <summary>
    /// List of urls.
    /// </summary>
    public IList<string> Urls { get { return listOfServers.Keys; } }

    /// <summary>
    /// Number of server objext in the list.
    /// </summary>
    public int Count { get { return listOfServers.Count; } }

    /// <summary>
    /// List of Server objects.
    /// </summary>
    public IList<Server> Servers { get { return listOfServers.Values; } }

    /// <summary>
    /// List of DAPServer objects, sorted by Name.
    /// </summary>
    public IList<DAPServer> DAPServers
    {
      get
      {
        // Servers are selected by their Type property, not by runtime class. Each read returns a
        // new list, so changing that list does not change the manager.
        return
            (from y in listOfServers.Where(y => y.Value.Type == ServerType.DAP)
             select y.Value as DAPServer)
             .OrderBy(x => x.Name)
          .ToList();
      }
    }

    /// <summary>
    /// List of DAPServer objects added from "Find Dataset from desktop network", sorted by Name.
    /// </summary>
    public IList<DAPServer> DesktopServers
    {
      get
      {
        return
            (from y in listOfServers.Where(y => y.Value.Type == ServerType.Desktop)
             select y.Value as DAPServer)
             .OrderBy(x => x.Name)
          .ToList();
      }

    }

    /// <summary>
    /// List of WebServer objects, sorted by Name.
    /// </summary>
    public IList<WebServer> WebServers
    {
      get
      {
        return
            (from y in listOfServers.Where(y => y.Value.Type == ServerType.Web)
             select y.Value as WebServer)
             .OrderBy(x => x.Name)
          .ToList();
      }

    }

    /// <summary>
    /// List of Server objects added from "Web Map Service", sorted by Name.
    /// </summary>
    public IList<Server> WMSServers
    {
      get
      {
        return
            (from y in listOfServers.Where(y => y.Value.Type == ServerType.WMS)
             select y.Value)
             .OrderBy(x => x.Name)
          .ToList();
      }

    }

    /// <summary>
    /// ServerManager
    /// </summary>
    public ServerManager()
    {
      listOfServers = new SortedList<string, Server>(StringComparer.InvariantCultureIgnoreCase);

    }

    /// <summary>
    /// Clear the list.
    /// </summary>
    public void Reset()
    {
      listOfServers.Clear();
    }

    /// <summary>
    /// Check if the list contain the url.
    /// </summary>
    /// <param name="url">the url to check if it is in the list already</param>
    /// <returns>true: if the list contain the string url, false: otherwise</returns>
    public bool Contains(string url)
    {
      
      // Blank input is reported as absent without a lookup.
      if (string.IsNullOrWhiteSpace(url))
      {
        return false;
      }

      url = url.TrimEnd('/'); // Not needed (since the Server class takes care of this) but added here for safety.
      return listOfServers.ContainsKey(url);
    }

    
    /// <summary>
    /// Add a new server to the list or update the server object if the server
    /// is already in the list.
    /// </summary>
    /// <param name="url">the url of this server</param>
    /// <param name="server"> An instance of the Server class</param>
    public bool AddServer(string url, Server server)
    {
      // Nothing is stored for a blank URL or a null server; false tells the caller so.
      if (string.IsNullOrWhiteSpace(url) || server == null)
      {
        return false;
      }

      url = url.TrimEnd('/'); // Not needed (since the Server class takes care of this) but added here for safety.

      // If we already have the url in the list, just need to update the existing one
      if (listOfServers.ContainsKey(url))
      {
        //if server already exists, replace with newer
        listOfServers[url] = server;
      }
      else
      {
        //add new servewr
        listOfServers.Add(url, server);
      }
      return true;
    }

    /// <summary>
    /// Remove a server from the list by specifying its url
    /// </summary>
    /// <param name="url"></param>
    public void RemoveServer(string url)
    {
      if (string.IsNullOrWhiteSpace(url))
      {
        return;
      }

      url = url.TrimEnd('/'); // Not needed (since the Server class takes care of this) but added here for safety.
      // Removing a URL that is not present does nothing.
      listOfServers.Remove(url);
    }
    
    /// <summary>
    /// Using a url to search for the corresponding Server object from 
    /// the list of Server objects
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public Server this[string url]
    {
      get
      {
        //to know if there is such a server object with this url string
        if (string.IsNullOrWhiteSpace(url))
        {
          return null;
        }

        // Unlike Contains, an unknown URL throws KeyNotFoundException here; only blank input
        // returns null.
        return listOfServers[url.TrimEnd('/')]; // Remove trailing '/', since the Server class won't return anything otherwise.
      }
      set
      {
        if (string.IsNullOrWhiteSpace(url))
        {
          // A blank URL is stored under the empty key. The getter and Contains never report it
          // because they stop at blank input.
          url = string.Empty;
        }

        listOfServers[url.TrimEnd('/')] = value; // Remove trailing '/', since the Server class won't return anything otherwise.
      }
    }
  }
}
