using System;
using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// Represents a list of channels.
    /// </summary>
    public interface IChannelList : IDisposable, IList<IChannel>
    {
        /// <summary>
        /// Sets the number of decimals of all channels in the list.
        /// </summary>
        /// <param name="decimals">Number of decimals.</param>
        void SetDecimals(int decimals);
    }
}
