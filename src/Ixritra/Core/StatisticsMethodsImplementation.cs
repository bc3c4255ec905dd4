/*
 * Default factory that gives each caller a new native-backed statistics object.
 */
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  internal class StatisticsMethodsImplementation : IStatisticsMethods
  {
    public IStatistics Create()
    {
      return new StatisticsImplementation();
    }
  }
}
