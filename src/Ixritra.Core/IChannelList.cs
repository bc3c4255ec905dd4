using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// A readonly list of channels in a database.
    /// </summary>
    public interface IChannelList : System.IDisposable, IList<IChannel>
    {
        /// <summary>
        /// Sets the decimals of all channels in the channel list.
        /// </summary>
        /// <param name="decimals">The new decimals for all the channels.</param>
        void SetDecimals(int decimals);
    }
}
