namespace Ixritra.GX.IP {

    /// <summary>
    /// Defines quality flags assigned to timing data
    /// </summary>
    internal enum QCFlag {
        /// <summary>Accept the data.</summary>
        Accept,
        /// <summary>Reject the data.</summary>
        Reject,
        /// <summary>Flag as unknown quality.</summary>
        Unknown
    }
}
