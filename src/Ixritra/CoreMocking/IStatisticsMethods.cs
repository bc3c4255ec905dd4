/*
 * Declares factories for a standard IStatistics object and an exact one.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    public interface IStatisticsMethods
    {
        IStatistics Create();

        IStatistics CreateExact();
    }
}
