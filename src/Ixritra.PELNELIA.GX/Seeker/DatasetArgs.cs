/*
 * Event payload that carries a server and a dataset together; both are set once in the constructor
 * and the readonly fields cannot be reassigned.
 */
using System;

using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.PELNELIA.GX.Seeker
{
    internal class DatasetArgs : EventArgs
    {
        public readonly Dataset Dataset;

        public readonly Server Server;

        public DatasetArgs(Server server, Dataset dataset)
        {
            this.Dataset = dataset;
            this.Server = server;
        }
    }
}
