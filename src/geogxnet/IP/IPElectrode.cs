using Ixritra.GX;

namespace Ixritra.GX.IP
{
    /// <summary>
    /// Describes a specific source or receiver electrode direction and port
    /// </summary>
    public enum IPElectrode
    {
        /// <summary>
        /// First current path receiver X dipole
        /// </summary>
        Tx1X,
        /// <summary>
        /// First current path receiver Y dipole
        /// </summary>
        Tx1Y,
        /// <summary>
        /// First current path receiver Z dipole
        /// </summary>
        Tx1Z,
        /// <summary>
        /// Second current path receiver X dipole
        /// </summary>
        Tx2X,
        /// <summary>
        /// Second current path receiver Y dipole
        /// </summary>
        Tx2Y,
        /// <summary>
        /// Second current path receiver Z dipole
        /// </summary>
        Tx2Z,
        /// <summary>
        /// First voltage path receiver X dipole
        /// </summary>
        Rx1X,
        /// <summary>
        /// First voltage path receiver Y dipole
        /// </summary>
        Rx1Y,
        /// <summary>
        /// First voltage path receiver Z dipole
        /// </summary>
        Rx1Z,
        /// <summary>
        /// Second voltage path receiver X dipole
        /// </summary>
        Rx2X,
        /// <summary>
        /// Second voltage path receiver Y dipole
        /// </summary>
        Rx2Y,
        /// <summary>
        /// Second voltage path receiver Z dipole
        /// </summary>
        Rx2Z
    }
}
