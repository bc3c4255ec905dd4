using Ixritra.CoreMocking;

namespace Ixritra.Core
{
  /// <summary>
  /// Working with statistics
  /// </summary>
  public static class Statistics
  {
    /// <summary>
    /// Throws if SetInterface was given null. Otherwise it returns the default native
    /// implementation or the substitute that was set.
    /// </summary>
    private static IStatisticsMethods Interface
    {
      get
      {
        if (Statistics.myInterface == null)
        {
          throw new System.InvalidOperationException("IStatisticsMethods interface not implemented");
        }
        return Statistics.myInterface;
      }
    }

    /// <summary>
    /// Replaces the backing implementation for every later Create call, for example with a mock in
    /// tests.
    /// </summary>
    internal static void SetInterface(IStatisticsMethods interfaceObject)
    {
      Statistics.myInterface = interfaceObject;
    }

    /// <summary>
    /// Create a statistics object
    /// </summary>
    /// <returns>IStatistics</returns>
    public static IStatistics Create()
    {
      return Interface.Create();
    }

    // default initialize to the implementation
    private static IStatisticsMethods myInterface = new StatisticsMethodsImplementation();
  }
}
