/*
 * Extends the server-and-dataset event payload with a readonly boolean check state, so a single
 * argument object hands all three values to handlers.
 */
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.PELNELIA.GX.Seeker
{
    internal class DatasetCheckedArgs : DatasetArgs
    {
        public readonly bool Checked;

        public DatasetCheckedArgs(Server server, Dataset dataset, bool check)
            : base(server, dataset)
        {
            this.Checked = check;
        }
    }
}
