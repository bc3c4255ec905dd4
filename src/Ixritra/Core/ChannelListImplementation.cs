/*
 * Keeps channels in a list so that disposing the list disposes each channel, and one decimal
 * setting can be applied to every channel.
 */
using System.Collections.Generic;
using Ixritra.Core;
using Ixritra.SWIG.Geolib;
namespace Ixritra.Core
{
    internal class ChannelListImplementation : List<IChannel>, IChannelList
    {
        #region IDisposable implementation

        public void Dispose()
        {
            foreach (var channel in this)
            {
                channel.Dispose();
            }
        }

        #endregion

        public void SetDecimals(int decimalPlaces)
        {
            foreach (var channel in this)
            {
                channel.SetDecimals(decimalPlaces);
            }
        }
    }
}
