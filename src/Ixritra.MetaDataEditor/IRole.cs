using System;
using System.Collections.Generic;


namespace Ixritra.MetaDataEditor
{
    public interface IRole
    {
        /// <summary>
        /// Connection to network.
        /// </summary>
        bool IsConnectedToNetwork { get; }

        /// <summary>
        /// Login status.
        /// </summary>
        bool IsLoggedIn { get; }

        /// <summary>
        /// Each entry pairs a string and a role with an integer, in that tuple order.
        /// </summary>
        IList<Tuple<string, Workflows.Role, int>> ListOfRoles { get; }
    }
}
