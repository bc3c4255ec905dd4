using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Security.Principal;
using System.Threading;
using Ixritra.DAP.API;
using Ixritra.PELNELIA.Client.Library;
using Ixritra.MetaDataEditor.Connection;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Define roles and workflow of the application
    /// </summary>
    public class Role : IRole
    {
        /// <summary>
        /// Returns true if the user is connected to the network.
        /// </summary>
        public bool IsConnectedToNetwork { get; private set; }

        /// <summary>
        /// Returns true if the user is connected to the DAP server
        /// </summary>
        public static bool IsConnectedToDAP { get; private set; }

        /// <summary>
        /// Returns true if the user is logged-in.
        /// </summary>
        public bool IsLoggedIn { get; private set; }

        /// <summary>
        /// Gets the list of roles(privileges) of the user for a given workflow
        /// </summary>
        public IList<Tuple<string, Workflows.Role, int>> ListOfRoles { get; private set; }

        public string Url = string.Empty;

        /// <summary>
        /// Url is read from the DAPServer app setting here, so a value assigned before Setup
        /// replaces it for all later service calls.
        /// </summary>
        public Role()
        {
            ListOfRoles = new List<Tuple<string, Workflows.Role, int>>();
            Url = ConfigurationManager.AppSettings["DAPServer"];
        }

        /// <summary>
        /// Order matters: login is checked first, then network and DAP, and privileges are fetched
        /// only when the network check passes. Any exception leaves the flags as they were set so
        /// far and ListOfRoles possibly partly filled.
        /// </summary>
        public void Setup(Workflows listOfWorkflows)
        {
            // Under Mono a synchronous service call made with the window thread's context waits for
            // that thread and times out: the context is set aside for the calls, put back after.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                //if not logged-in
                var windowsIdentity = WindowsIdentity.GetCurrent();
                IsLoggedIn = windowsIdentity.IsAuthenticated;
                if (!IsLoggedIn)
                {
                    // An unauthenticated user is treated as offline, so GetPrivileges never runs
                    // and ListOfRoles stays empty.
                    IsConnectedToNetwork = false;
                    return;
                }

                CheckNetworkConnected();

                if (IsConnectedToNetwork)
                {
                    GetPrivileges(listOfWorkflows);
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// Check if the user is connected to the network and DAP
        /// </summary>
        protected void CheckNetworkConnected()
        {
            // Starts optimistic; only a loopback-valued address in the host entry or a DNS failure
            // turns it off.
            IsConnectedToNetwork = true;

            try
            {
                string strHostName = Dns.GetHostName();
                IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);

                foreach (var t in ipEntry.AddressList)
                {
                    // Every address of the same family as loopback is tested, and the last one
                    // wins, so a loopback address listed after a real one marks the machine as
                    // offline.
                    if (t.AddressFamily.Equals(IPAddress.Loopback.AddressFamily))
                    {
                        IsConnectedToNetwork = !t.ToString().Equals(IPAddress.Loopback.ToString());
                    }
                }
            }
            catch (Exception)
            {
                IsConnectedToNetwork = false;
            }

            if (IsConnectedToNetwork)
            {
                try
                {
                    // A 10-second timeout keeps the connection probe from stalling startup;
                    // GetPrivileges uses the client's default timeout instead.
                    var metadataEditorServiceClient = WCFDAPConnection.GetMetadataEditorClient(Url, new TimeSpan(0, 0, 10));

                    // IsConnectedToDAP is static, so it is shared by all Role instances and keeps
                    // its last value when the network check fails.
                    IsConnectedToDAP = metadataEditorServiceClient.CheckConnection();
                }
                catch (Exception)
                {
                    IsConnectedToDAP = false;
                }
            }
        }

        /// <summary>
        /// Each row is read as workflow name (kept as "username"), role name and step, in that order;
        /// an empty role name maps to Workflows.Role.User and a name that is not a Workflows.Role throws.
        /// </summary>
        protected void GetPrivileges(Workflows listOfWorkflows)
        {
            var metadataEditorServiceClient = WCFDAPConnection.GetMetadataEditorClient(Url);

            foreach (var keyValuePair in listOfWorkflows.ListOfWorkflows)
            {
                var roleTable = metadataEditorServiceClient.GetPrivilegesForWorkflow(WindowsIdentity.GetCurrent().Name,
                    keyValuePair.Value.RoleTable.Table, keyValuePair.Value.RoleTable.UserNameColumn,
                    keyValuePair.Value.RoleTable.WorkflowColumn, keyValuePair.Value.RoleTable.RoleColumn,
                    keyValuePair.Value.RoleTable.StepColumn);

                // Rows from every workflow are appended to the same list, so one user can appear
                // once per workflow and step.
                for (int i = 0; i < roleTable.Count; i++)
                {
                    string username = (string)roleTable[i][0];
                    Workflows.Role privilege;
                    if ((string)roleTable[i][1] == string.Empty)
                    {
                        privilege = Workflows.Role.User;
                    }
                    else
                    {
                        privilege = (Workflows.Role)Enum.Parse(typeof(Workflows.Role), (string)roleTable[i][1], true);
                    }

                    int step = (int)roleTable[i][2];

                    if (!string.IsNullOrWhiteSpace(username))
                    {
                        ListOfRoles.Add(Tuple.Create(username, privilege, step));
                    }
                }
            }
        }
    }
}
