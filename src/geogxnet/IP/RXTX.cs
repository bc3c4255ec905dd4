namespace Ixritra.GX.IP {

    /// <summary>
    /// Defines the type of a physical port
    /// </summary>
    internal enum RXTX {
        /// <summary>Transmitter port.</summary>
        TX,
        /// <summary>Receiver port.</summary>
        RX
    }
}
