/*
 * Declares creating an IVector2D from a data type and column count, optionally with an initial row
 * count.
 */
using Ixritra.Core;
using static Ixritra.Core.Data;

namespace Ixritra.CoreMocking
{
    public interface IVector2DMethods
    {
        IVector2D Create(DataType dataType, int columns);
        IVector2D Create(DataType dataType, int length, int columns);
    }
}
