namespace Ixritra.GX.IP {

    /// <summary>
    /// Defines the channel for timing data to assign quality flags to
    /// </summary>
    internal enum QCChan {
        /// <summary>On-time channel.</summary>
        OnTime,
        /// <summary>Off-time channel.</summary>
        OffTime
    }
}
