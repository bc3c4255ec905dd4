namespace Ixritra.Core.Interface.Prototype
{
    /// <summary>
    /// Generic prototype base interface, de-facto implemented by all types of vector, including
    /// <see cref="Ixritra.Core.IVector"/>, <see cref="Ixritra.Core.IChannel"/>, <see cref="Ixritra.Core.IBigVector"/>
    /// and <see cref="Ixritra.Core.IBigChannel"/>.
    /// </summary>
    public interface ICollection : System.IDisposable
    {
#region Properties
        /// <summary>
        /// Unsigned, so a length can never be negative; this differs from the int lengths used
        /// elsewhere.
        /// </summary>
        uint Length { get; }
        uint Rank { get; }
        bool IsFixedSize { get; }
        bool IsReadOnly { get; }
        bool IsSynchronized { get; }
        /// <summary>
        /// Lower-case name kept as is; implementers must match it exactly.
        /// </summary>
        bool isMemoryBased { get; }
        /// <summary>
        /// Element type of the stored data.
        /// </summary>
        Ixritra.Core.Data.DataType EType { get; }
#endregion
    }
}
