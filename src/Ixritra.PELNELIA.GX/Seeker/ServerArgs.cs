/*
 * Event payload carrying only a server reference, assigned once in the constructor and never
 * reassignable afterwards.
 */
using System;

using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.PELNELIA.GX.Seeker
{
    internal class ServerArgs : EventArgs
    {
        public readonly Server Server;

        public ServerArgs(Server server)
        {
            this.Server = server;
        }
    }
}
