/*
 * Default factory behind Statistics: Create builds an approximate StatisticsImplementation, and
 * CreateExact builds one with exact set to true.
 */
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    class StatisticsMethodsImplementation : IStatisticsMethods
    {
        public IStatistics Create()
        {
            return new Ixritra.Core.StatisticsImplementation();
        }

        public IStatistics CreateExact()
        {
            return new Ixritra.Core.StatisticsImplementation(true);
        }
    }
}
