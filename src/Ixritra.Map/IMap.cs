using System;

namespace Ixritra.Map
{
    /// <summary>
    /// An open map. Made by <see cref="Map"/>; <see cref="MapView"/> opens views on it.
    /// </summary>
    public interface IMap : IDisposable
    {
    }
}
