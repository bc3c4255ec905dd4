using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using Ixritra.PELNELIA.Client.Library.Logging;

namespace Ixritra.PELNELIA.Client.Library
{
    /// <summary>
    /// Finds the nested security groups of a directory object by walking MemberOf links through the
    /// directory.
    /// </summary>
    public class ActiveDirectory
    {
        /// <summary>
        /// Returns an empty array for a null user or one without a Guid; otherwise every security
        /// group reached, directly or through nesting, with each group listed once. Each group's
        /// Context stays open for its use; the caller disposes it when done with the group.
        /// </summary>
        public static IEnumerable<Principal> GetGroupsForUser(UserPrincipal user, string domainName)
        {
            IEnumerable<Principal> results;

            if (user == null || user.Guid == null)
                return new Principal[0];

            results = GetGroupsForObject((Guid)user.Guid, domainName, user.Context);

            return results;
        }

        /// <summary>
        /// Recursive walk; results is shared across calls and also prevents revisiting, so cycles
        /// in group membership stop at a group already listed.
        /// </summary>
        private static IList<Principal> GetGroupsForObject(Guid guid, string domainName, PrincipalContext pc, IList<Principal> results = null)
        {
            results = results ?? new List<Principal>();

            // The objectGUID filter needs each byte escaped as backslash plus two hex digits, in
            // ToByteArray order; the formatted Guid string would not match.
            var bindingGuid = String.Join("", guid.ToByteArray().Select(b => @"\" + b.ToString("x2")));

            // search for the user by guid
            using (var searcher = new DirectorySearcher(new DirectoryEntry("LDAP://" + domainName))) 
            {
                searcher.Filter = string.Format("(&(objectGUID={0}))", bindingGuid);

                // for each group of which the user is a member...
                using (var searchResults = searcher.FindAll())
                foreach (var sr in searchResults.Cast<SearchResult>())
                {
                    try
                    {
                        using (var userEntry = sr.GetDirectoryEntry())
                        {
                            // if the user has no groups, bypass...
                            if (!userEntry.Properties.Contains("MemberOf"))
                                continue;

                            // kind of ugly, but in certain (undocumented) cases the SearchResult can return either an object or a string, and our code needs to account for this
                            var groups = userEntry.Properties["MemberOf"].Value is string
                                ? new[] { (string)userEntry.Properties["MemberOf"].Value }
                                : ((object[])userEntry.Properties["MemberOf"].Value).Select(obj => obj.ToString()).ToArray();

                            foreach (var group in groups)
                            {
                                // Builds the DNS domain name from the DC parts of the
                                // distinguished name, so CN=G,DC=corp,DC=example gives
                                // corp.example, and groups in other domains are looked up there.
                                var forestName = String.Join(".", group.Split(',').Select(x => x.Trim()).Where(x => x.IndexOf("DC=") == 0).Select(x => x.Substring(3)));
                                var forestContext = new PrincipalContext(ContextType.Domain, forestName);
                                var bKept = false;

                                // The context of a returned group stays open, as the group loads
                                // its properties and runs its methods through it; any other is
                                // disposed on every path, including the continue statements.
                                try
                                {
                                    var foundGroup = Principal.FindByIdentity(forestContext, IdentityType.DistinguishedName, group);

                                    if (!(foundGroup is GroupPrincipal))
                                        continue;

                                    // group is a workable GroupPrincipal
                                    var foundGroupCasted = (GroupPrincipal)foundGroup;

                                    //  if the group is not a security group or is already in the list of results, then bypass it
                                    //  NOTE: groups must be added to the FrameworkOptions in order to access them (e.g. - add Administrators to configuration to get results)
                                    // 
                                    if ((foundGroupCasted.IsSecurityGroup == null) || (!foundGroupCasted.IsSecurityGroup.Value) || (foundGroupCasted.Guid == null) || results.Any(r => r.Guid != null && r.Guid.Value == foundGroupCasted.Guid.Value))
                                        continue;

                                    results.Add(foundGroup);
                                    bKept = true;
                                    // Recurses only after the group is added, so a later cycle
                                    // back to it is skipped by the duplicate check.
                                    results = GetGroupsForObject(foundGroupCasted.Guid.Value, forestName, forestContext, results);
                                }
                                finally
                                {
                                    if (forestContext != null && !bKept)
                                        forestContext.Dispose();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors for one search result are logged and skipped so the rest of the
                        // walk still returns partial results.
                        Log.Instance.Write(ex.StackTrace, new Msg(Level.Error, "Caught exception in ActiveDirectory.GetGroupsForObject: %1"), ex.Message);
                    }
                }
            }

            return results;
        }
    }
}
