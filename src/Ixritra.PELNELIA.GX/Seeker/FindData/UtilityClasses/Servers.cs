/*
 * Keeps one shared registry of search data-source servers, loads it from a per-user XML settings
 * file or from an older install-relative file, and writes it back. Load fills the registry from
 * whichever file exists and adds stock servers of each kind when there is no settings file. It
 * also queues a background step that adds the stock DAP servers once pending asynchronous adds
 * finish or ten seconds pass. DAP servers from the settings file are built on worker threads by
 * AddServerAsync and registered on the UI thread through the form's SafeInvoke. Two counters, a
 * manual-reset event and an ordering list track those adds until EndAddServerAsync releases them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Threading;
using Ixritra.Core;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// Everything is reached through the lazily created Instance, so every caller shares the same
    /// ListOfServers and source URL settings.
    /// </summary>
    [TranslationAttribute("core", "GX/Seeker")]
    class Servers : TranslateClass
    {
        /// <summary>
        /// These four DAP URLs serve both as the stock DAP servers and as the DefaultServers list.
        /// The loader lowercases a saved URL before comparing it with that list, so a value
        /// containing capitals could never match.
        /// </summary>
        internal static string IxritraPublicDapServerUrl = _n("http://dap.vendor.example");
        internal static string GSCPublicDapServerUrl = _n("http://gdrdap.agg.nrcan.gc.ca");
        internal static string QDEXDapServerUrl = _n("http://qdexdata.dnrm.qld.gov.au");
        internal static string BotswanaDapServerUrl = _n("http://geoscienceportal.vendor.example");
        /// <summary>
        /// The loader parses the saved "view" attribute by member name with the case-sensitive
        /// Enum.TryParse, so renaming a member stops older files from restoring that view.
        /// </summary>
        internal enum ServerView { list, tree };

        /// <summary>
        /// Set by the first completed asynchronous add; after that, a server that ends up disabled
        /// no longer triggers a form refresh.
        /// </summary>
        internal static bool ServersUpdatedSinceLoaded = false;

        internal static List<string> DefaultServers = new List<string> { IxritraPublicDapServerUrl, GSCPublicDapServerUrl, QDEXDapServerUrl, BotswanaDapServerUrl };

        /// <summary>
        /// Both Load and Save use this path. Only the XML reader's failure on a malformed file is
        /// caught; Save lets write errors propagate.
        /// </summary>
        static string serverListFilename = Path.Combine(Configuration.UserSettingsDirectory, "settings", "servers.xml");

        /// <summary>
        /// Created in the constructor and never replaced, so references to it held elsewhere stay
        /// valid.
        /// </summary>
        internal ServerManager ListOfServers { get; private set; }
        internal string MapAndRegionSourceUrl { get; set; }
        internal string ResultsSourceUrl { get; set; }
        internal ServerView ResultsSourceView { get; set; }

        /// <summary>
        /// Counts AddServerAsync calls whose work has not finished. It is raised on the calling
        /// thread and lowered on the UI thread by EndAddServerAsync.
        /// </summary>
        int pendingAsyncServers;
        /// <summary>
        /// Separate count of outstanding adds that Save checks before writing; Save resets it to
        /// zero.
        /// </summary>
        int pendingAsyncServersAdded;
        /// <summary>
        /// Starts signalled so a wait with nothing pending returns at once. It is reset while adds
        /// are outstanding and set again when the last one ends.
        /// </summary>
        EventWaitHandle pendingAsyncServersEvt = new ManualResetEvent(true);
        /// <summary>
        /// URLs of the current batch of asynchronous adds in priority order, with a default server
        /// at the front. AddServerAsync uses the positions to decide which server becomes
        /// MapAndRegionSourceUrl.
        /// </summary>
        List<string> pendingUrlOrder = new List<string>();

        /// <summary>
        /// Private so that Instance is the only way to obtain the registry.
        /// </summary>
        private Servers()
        {
            ListOfServers = new ServerManager();
        }
        
        internal static Servers instance;
        /// <summary>
        /// Built on first read and returned unchanged afterward.
        /// </summary>
        internal static Servers Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Servers();
                }
                return instance;
            }
        }
        
        /// <summary>
        /// Always returns true, whatever was or was not loaded. Stock servers are added only when
        /// the settings file is absent, so sections a user emptied and saved stay empty.
        /// </summary>
        public bool Load(SeekerMainForm mainForm)
        {
            bool fileExists = false;

            if (File.Exists(serverListFilename))
            {
                fileExists = true;
                LoadDataSourceServersFromFile(serverListFilename, mainForm);
            }
            else
            {
                string oldServerListFilename = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)), "user", "csv", "Dap_Servers.xml");

                if (File.Exists(oldServerListFilename))
                {
                    LoadDataSourceServersFromOldFile(oldServerListFilename, mainForm);
                }
            }

            // Reached whether or not the older file was read, so older-file entries of this kind
            // suppress the stock ones.
            if (ListOfServers.WebServers.Count == 0 && !fileExists)
            {
                AddStockDappleServer();
            }
            if (ListOfServers.DesktopServers.Count == 0 && !fileExists)
            {
                AddStockDesktopServer();
            }
            if (ListOfServers.WMSServers.Count == 0 && !fileExists)
            {
                AddStockWMSServers();
            }
            // The worker waits for the settings file's asynchronous adds to end, but for at most
            // ten seconds; the wait result is ignored, so a timeout still proceeds. The check then
            // runs on the UI thread, where ListOfServers is modified.
            DelegateWorkToThreadPool.QueueWorkItem(delegate
            {
                pendingAsyncServersEvt.WaitOne(10000);
                mainForm.SafeInvoke(() =>
                {
                    if (ListOfServers.DAPServers.Count == 0 && !fileExists)
                    {
                        AddStockDAPServers(mainForm);
                    }
                });
            });

            // This count covers only DAP servers already registered. Entries from the settings
            // file are added on worker threads and may not be in the list yet.
            if (ListOfServers.DAPServers.Count == 0)
            {
                if (fileExists)
                {
                    // means we will just end up with nothing to search so length it takes to find out is 
                    // gonna be nothing either... Therefore empties the default map and region source url so 
                    // that users don't spend their day waiting for maps and regions that won't ever happen

                    //THIS IS DIFFERENT FOR STOCK SERVERS! They are added after.
                    Servers.Instance.MapAndRegionSourceUrl = string.Empty;
                }
            }

            return true;
        }

        /// <summary>
        /// Every "server" element anywhere in the document with a non-empty url becomes an enabled
        /// DAP server, added synchronously with trailing slashes removed. Any exception, including
        /// a missing or malformed file, stops reading silently; servers added before it stay.
        /// </summary>
        void LoadDataSourceServersFromOldFile(string oldServerFile, SeekerMainForm mainForm)
        {
            try
            {
                var doc = new XmlDocument();
                doc.Load(oldServerFile);
                XmlNodeList nodeList = doc.SelectNodes("//server");

                foreach (XmlNode node in nodeList)
                {
                    XmlNode urlAttribute = node.Attributes.GetNamedItem("url");
                    if (urlAttribute != null)
                    {
                        if (!string.IsNullOrEmpty(urlAttribute.Value))
                        {
                            ListOfServers.AddServer(urlAttribute.Value.TrimEnd('/'),
                                new DAPServer(urlAttribute.Value.TrimEnd('/'), true, new DapMetadataQuery(string.Empty, string.Empty), mainForm));
                        }
                    }
                }
            }
            catch
            {
                // swallow
            }
        }

        /// <summary>
        /// Each section is the first element of that name anywhere in the document. DAP entries are
        /// added asynchronously, while desktop, web and WMS entries are added at once. An exception
        /// ends the remaining sections silently, but DAP adds already queued keep running.
        /// </summary>
        void LoadDataSourceServersFromFile(string serverListFilename, SeekerMainForm mainForm)
        {
            try
            {
                var doc = new XmlDocument();
                doc.Load(serverListFilename);
                XmlNode dapServers = doc.SelectSingleNode("//dapServers");
                XmlNode desktopServers = doc.SelectSingleNode("//desktop");
                XmlNode webServers = doc.SelectSingleNode("//webServers");
                XmlNode imageServers = doc.SelectSingleNode("//imageServers");
                if (dapServers != null)
                {
                    XmlNodeList serverNodeList = dapServers.SelectNodes("server");
                    if (serverNodeList.Count > 0)
                    {
                        foreach (XmlNode serverNode in serverNodeList)
                        {
                            //load enabled, but default is true for backwards compatibility
                            bool enabled = true;
                            XmlNode enabledAttribute = serverNode.Attributes.GetNamedItem("enabled");
                            if (enabledAttribute != null)
                            {
                                // bool.ToString gives "False", and the comparison ignores case.
                                // Only "false" in any casing disables an entry; any other value,
                                // such as "no", leaves it enabled.
                                if (string.Compare(enabledAttribute.Value, false.ToString(), true) == 0)
                                {
                                    enabled = false;
                                }
                            }

                            //load is default
                            bool isDefault = false;
                            XmlNode isDefaultAttribute = serverNode.Attributes.GetNamedItem("default");
                            if (isDefaultAttribute != null)
                            {
                                if (string.Compare(isDefaultAttribute.Value, true.ToString(), true) == 0)
                                {
                                    isDefault = true;
                                }
                            }

                            XmlNode urlAttribute = serverNode.Attributes.GetNamedItem("url");
                            string url = urlAttribute.Value.TrimEnd('/');
                            if (urlAttribute != null)
                            {
                                if (!string.IsNullOrEmpty(urlAttribute.Value))
                                {
                                    if (!Rights.IsQualeRoSignedIn() && DefaultServers.Contains(url.ToLowerInvariant()))
                                    {
                                        // The factory runs later on a worker thread. It captures
                                        // the url declared inside this loop body, so each entry
                                        // keeps its own value.
                                        AddServerAsync(url, isDefault, () => new DAPServer(url, false, new DapMetadataQuery(string.Empty, string.Empty), mainForm), mainForm);
                                    }
                                    else
                                    {
                                        AddServerAsync(url, isDefault, () => new DAPServer(url, enabled, new DapMetadataQuery(string.Empty, string.Empty), mainForm), mainForm);
                                    }
                                }
                            }

                            // When several entries are marked selected, the last one read wins.
                            // The view changes only if the attribute parses; otherwise
                            // ResultsSourceView keeps its previous value.
                            XmlNode urlSelect = serverNode.Attributes.GetNamedItem("selected");
                            if (urlSelect != null)
                            {
                                if (string.Compare(urlSelect.Value, true.ToString(), true) == 0)
                                {
                                    ResultsSourceUrl = urlAttribute.Value.TrimEnd('/');
                                    XmlNode viewAttribute = serverNode.Attributes.GetNamedItem("view");
                                    ServerView type = ServerView.tree;
                                    if (viewAttribute != null && Enum.TryParse(viewAttribute.Value, out type))
                                    {
                                        ResultsSourceView = type;
                                    }
                                }
                            }
                        }
                    }
                }
                // Desktop servers are always created enabled, whatever the file says.
                if (desktopServers != null)
                {
                    XmlNodeList serverNodeList = desktopServers.SelectNodes("server");

                    foreach (XmlNode serverNode in serverNodeList)
                    {
                        XmlNode urlAttribute = serverNode.Attributes.GetNamedItem("url");

                        if (urlAttribute != null)
                        {
                            if (!string.IsNullOrEmpty(urlAttribute.Value))
                            {
                                ListOfServers.AddServer(urlAttribute.Value.TrimEnd('/'),
                                    new DesktopServer(urlAttribute.Value.TrimEnd('/'), true, null));
                            }
                        }
                    }
                }
                if (webServers != null)
                {
                    // Web servers sit in "server" elements nested under any number of "web_server"
                    // elements, and both url and name must be non-empty.
                    XmlNodeList serverNodeList = webServers.SelectNodes("web_server");

                    foreach (XmlNode serverNode in serverNodeList)
                    {
                        XmlNodeList westServerNodeList = serverNode.SelectNodes("server");

                        foreach (XmlNode webServerNode in westServerNodeList)
                        {
                            XmlNode urlAttribute = webServerNode.Attributes.GetNamedItem("url");
                            XmlNode nameAttribute = webServerNode.Attributes.GetNamedItem("name");

                            if (urlAttribute != null && !string.IsNullOrEmpty(urlAttribute.Value)
                                && nameAttribute != null && !string.IsNullOrEmpty(nameAttribute.Value))
                            {
                                ListOfServers.AddServer(urlAttribute.Value.TrimEnd('/'),
                                    new WebServer(urlAttribute.Value.TrimEnd('/'), nameAttribute.Value));
                            }

                            // A selected web server always shows results as a list; the view
                            // attribute is not read for this section.
                            XmlNode selectAttribute = webServerNode.Attributes.GetNamedItem("selected");
                            if (selectAttribute != null)
                            {
                                if (string.Compare(selectAttribute.Value, true.ToString(), true) == 0)
                                {
                                    ResultsSourceUrl = urlAttribute.Value.TrimEnd('/');
                                    ResultsSourceView = ServerView.list;
                                }
                            }
                        }
                    }
                }
                if (imageServers != null)
                {
                    // Laid out like the web section, but each entry also carries the enabled flag,
                    // parsed as for DAP servers.
                    XmlNodeList imageNodeList = imageServers.SelectNodes("wms_server");
                    foreach (XmlNode imageServerNode in imageNodeList)
                    {
                        XmlNodeList serverNodeList = imageServerNode.SelectNodes("server");

                        foreach (XmlNode serverNode in serverNodeList)
                        {
                            //load enabled, but default is true for backwards compatibility
                            bool enabled = true;
                            XmlNode enabledAttribute = serverNode.Attributes.GetNamedItem("enabled");
                            if (enabledAttribute != null)
                            {
                                if (string.Compare(enabledAttribute.Value, false.ToString(), true) == 0)
                                {
                                    enabled = false;
                                }
                            }

                            XmlNode urlAttribute = serverNode.Attributes.GetNamedItem("url");
                            XmlNode nameAttribute = serverNode.Attributes.GetNamedItem("name");

                            if (urlAttribute != null && !string.IsNullOrEmpty(urlAttribute.Value)
                                && nameAttribute != null && !string.IsNullOrEmpty(nameAttribute.Value))
                            {
                                ListOfServers.AddServer(urlAttribute.Value.TrimEnd('/'),
                                    new WMSServer(urlAttribute.Value.TrimEnd('/'), nameAttribute.Value, enabled));
                            }

                            XmlNode selectAttribute = serverNode.Attributes.GetNamedItem("selected");
                            if (selectAttribute != null)
                            {
                                if (string.Compare(selectAttribute.Value, true.ToString(), true) == 0)
                                {
                                    ResultsSourceUrl = urlAttribute.Value.TrimEnd('/');
                                    ResultsSourceView = ServerView.list;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Swallow
            }
        }

        /// <summary>
        /// Adds a single web server whose key, URL and display name come from translated strings.
        /// Any exception is ignored.
        /// </summary>
        void AddStockDappleServer()
        {
            try
            {
                // add dapple
                ListOfServers.AddServer(_("dapplesearch"), new WebServer(_("dapplesearch"), _("Dapple Search")));
            }
            catch
            {
                // swallow
            }
        }

        /// <summary>
        /// Stock DAP servers are enabled only when the sign-in check passes. None is passed as
        /// default, so the map source becomes whichever enabled one completes first.
        /// </summary>
        void AddStockDAPServers(SeekerMainForm mainform)
        {
            // add defaults to manager
            bool defaultStatus = true;
            if (!Rights.IsQualeRoSignedIn())
            {
                defaultStatus = false;
            }

            AddServerAsync(IxritraPublicDapServerUrl, false, () => new DAPServer(IxritraPublicDapServerUrl, defaultStatus, new DapMetadataQuery(string.Empty, string.Empty)), mainform);
            AddServerAsync(GSCPublicDapServerUrl, false, () => new DAPServer(GSCPublicDapServerUrl, defaultStatus, new DapMetadataQuery(string.Empty, string.Empty)), mainform);
            AddServerAsync(QDEXDapServerUrl, false, () => new DAPServer(QDEXDapServerUrl, defaultStatus, new DapMetadataQuery(string.Empty, string.Empty)), mainform);
            AddServerAsync(BotswanaDapServerUrl, false, () => new DAPServer(BotswanaDapServerUrl, defaultStatus, new DapMetadataQuery(string.Empty, string.Empty)), mainform);
        }

        /// <summary>
        /// The three stock WMS servers are added in order, all enabled. An exception stops the ones
        /// after it.
        /// </summary>
        void AddStockWMSServers()
        {
            try
            {
                // add wms gdr_E
                string url = _n("http://gdr.ess.nrcan.gc.ca/wmsconnector/com.esri.wms.Esrimap/gdr_e");
                ListOfServers.AddServer(url, new WMSServer(url, _("GRD Web Map Service GDR_E"), true));

                //  aot wms atlas
                url = _n("http://atlas.gc.ca/cgi-bin/atlaswms_en");
                ListOfServers.AddServer(url, new WMSServer(url, _("Atlas of Canada Framework Data Sets WMS"), true));

                // geobase wms
                url = _n("http://ows.geobase.ca/wms/geobase_en");
                ListOfServers.AddServer(url, new WMSServer(url, _("GeoBase Web Mapping Service (WMS)"), true));
            }
            catch
            {
                // swallow
            }
        }

        /// <summary>
        /// Scans running processes for either server name, ignoring case. A match adds one local
        /// desktop server at a fixed port, and the loop stops at the first match. Any exception,
        /// such as a process that cannot be read, leaves none added.
        /// </summary>
        void AddStockDesktopServer()
        {
            try
            {
                Process[] localByName = Process.GetProcesses();
                foreach (Process i in localByName)
                {
                    if (string.Compare(i.ProcessName, _n("Ixritra.DAP.Xml.Client.server"), true) == 0 || string.Compare(i.ProcessName, _n("Ixritra.DAP.Server"), true) == 0)
                    {
                        ListOfServers.AddServer(_n("http://localhost:10205"), new DesktopServer(_n("http://localhost:10205"), true, null));
                        break;
                    }
                }
            }
            catch
            {
                // swallow
            }
        }

        /// <summary>
        /// Records the URL in the pending batch, then builds the server on a worker thread, because
        /// its constructor may take time. Registration, the choice of map source, the form refresh
        /// and EndAddServerAsync all run on the UI thread, so each add is balanced by exactly one
        /// EndAddServerAsync.
        /// </summary>
        void AddServerAsync(string url, bool defaultMap, Func<Server> fnCreateServer, SeekerMainForm form)
        {
            pendingAsyncServers++;
            // The count is at least one after the increment, so the event is reset for every add
            // and waiters block until the batch ends.
            if (pendingAsyncServers >= 1)
            {
                pendingAsyncServersEvt.Reset();
            }
            if (defaultMap)
            {
                pendingUrlOrder.Insert(0, url);
            }
            else
            {
                pendingUrlOrder.Add(url);
            }
            pendingAsyncServersAdded++;
            // Only the factory call runs on the pool thread; everything touching shared state is
            // marshalled back through SafeInvoke.
            DelegateWorkToThreadPool.QueueWorkItem(o =>
            {
                try
                {
                    Server server = fnCreateServer();
                    form.SafeInvoke(() =>
                    {
                        ListOfServers.AddServer(url, server);
                        // Take the batch [A default, B]. If B finishes first, the map source is
                        // empty, so B takes it if enabled. When A finishes, B's index 1 is greater
                        // than A's 0, so A replaces it; the default wins whatever the finishing
                        // order.
                        if ((string.IsNullOrEmpty(MapAndRegionSourceUrl) && ListOfServers.DAPServers.Count > 0)
                            || (pendingUrlOrder.IndexOf(MapAndRegionSourceUrl) != -1 && pendingUrlOrder.IndexOf(MapAndRegionSourceUrl) > pendingUrlOrder.IndexOf(url)))
                        {
                            // only set this if the server is enabled
                            if (server.Enabled)
                            {
                                MapAndRegionSourceUrl = url;
                            }
                        }
                        // The form refreshes for every enabled server and for the first completion
                        // of any kind.
                        if (server.Enabled || !ServersUpdatedSinceLoaded)
                        {
                            ServersUpdatedSinceLoaded = true;
                        form.UpdateServers();
                        }
                        EndAddServerAsync();
                    });
                }
                catch (Exception e)
                {
                    // A failing factory still ends its pending entry before the message box
                    // appears, so waiters are released and Save is not blocked by this add.
                    form.SafeInvoke(() =>
                    {
                        EndAddServerAsync();
                        MessageBox.Show(string.Format("Couldn't connect to server {0}: {1}", url, e.Message), "Error connecting to server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    });
                }
            });
        }

        /// <summary>
        /// Runs on the UI thread. When the last pending add ends, the event is set and the order
        /// list is cleared so the next batch ranks its own URLs from scratch.
        /// </summary>
        void EndAddServerAsync()
        {
            pendingAsyncServers--;
            if (pendingAsyncServers <= 0)
            {
                pendingAsyncServersEvt.Set();
                pendingUrlOrder.Clear();
            }
            pendingAsyncServersAdded--;
        }

        /// <summary>
        /// Writes the four sections that LoadDataSourceServersFromFile reads. The folder is created
        /// first because XmlWriter.Create does not create missing directories.
        /// </summary>
        public void Save()
        {
            var xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Encoding = System.Text.Encoding.UTF8;
            xmlWriterSettings.Indent = true;

            // Must make sure folder exists.
            if (!Directory.Exists(Path.GetDirectoryName(serverListFilename)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(serverListFilename));
            }

            // While any add counted by pendingAsyncServersAdded is outstanding, the file is left
            // as it is.
            if (pendingAsyncServersAdded <= 0)
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(serverListFilename, xmlWriterSettings))
                {
                    xmlWriter.WriteStartElement("ixritra_xml");

                    xmlWriter.WriteStartElement("dapServers");
                    foreach (var server in ListOfServers.DAPServers)
                    {
                        xmlWriter.WriteStartElement("server");
                        xmlWriter.WriteAttributeString("url", server.Url);
                        // Matching ignores case, and the loader reads this "default" attribute
                        // back as the add's default flag.
                        if (string.Compare(server.Url, MapAndRegionSourceUrl, true) == 0)
                        {
                            xmlWriter.WriteAttributeString("default", true.ToString());
                        }
                        if (string.Compare(server.Url, ResultsSourceUrl, true) == 0)
                        {
                            xmlWriter.WriteAttributeString("selected", true.ToString());
                            xmlWriter.WriteAttributeString("view", ResultsSourceView.ToString());
                        }
                        // Written as "True" or "False", which the loader compares
                        // case-insensitively with false.ToString().
                        xmlWriter.WriteAttributeString("enabled", server.Enabled.ToString());
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("desktop");
                    // Only the URL is stored; desktop servers are always reloaded as enabled.
                    foreach (var server in ListOfServers.DesktopServers)
                    {
                        xmlWriter.WriteStartElement("server");
                        xmlWriter.WriteAttributeString("url", server.Url);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();

                    // The webServers section is filled from WebServers and imageServers from
                    // WMSServers. Only the imageServers copy carries the enabled flag.
                    xmlWriter.WriteStartElement("webServers");
                    // All web servers go inside one "web_server" element; the loader also accepts
                    // several.
                    xmlWriter.WriteStartElement("web_server");
                    foreach (var server in ListOfServers.WebServers)
                    {
                        xmlWriter.WriteStartElement("server");
                        xmlWriter.WriteAttributeString("url", server.Url);
                        xmlWriter.WriteAttributeString("name", server.Name);
                        // No view attribute is written here, because the loader always restores a
                        // selected web or WMS server with the list view.
                        if (string.Compare(server.Url, ResultsSourceUrl, true) == 0)
                        {
                            xmlWriter.WriteAttributeString("selected", true.ToString());
                        }
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("imageServers");
                    xmlWriter.WriteStartElement("wms_server");
                    foreach (var server in ListOfServers.WMSServers)
                    {
                        xmlWriter.WriteStartElement("server");
                        xmlWriter.WriteAttributeString("url", server.Url);
                        xmlWriter.WriteAttributeString("name", server.Name);
                        if (string.Compare(server.Url, ResultsSourceUrl, true) == 0)
                        {
                            xmlWriter.WriteAttributeString("selected", true.ToString());
                        }
                        xmlWriter.WriteAttributeString("enabled", server.Enabled.ToString());
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteEndElement();
                }
            }
            // The counter is zero after every call, whether or not the file was written.
            pendingAsyncServersAdded = 0;
        }
    }
}
