/*
 * Adds a named metric log filter for as long as an instance lives. The constructor adds the filter
 * unless one is already present, and Dispose removes it only if this instance added it.
 */
using Ixritra.Engine.Core.SWIG;
using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Use to control the lifetime of a log filter. Dispose removes the filter.
    /// </summary>
    internal class MetricLogFilterContext : IDisposable
    {
        public MetricLogFilterContext(string metricToFilter)
        {
            eventTypeToFilter = metricToFilter;
            // Recorded so that nested contexts on the same metric leave the outer filter in place.
            eventTypeWasAlreadyFiltered = IQualeRoSWIG.HasMetricLogFilter(metricToFilter);

            if (!eventTypeWasAlreadyFiltered)
            {
                IQualeRoSWIG.AddMetricLogFilter(metricToFilter);
            }
        }

        public void Dispose()
        {
            if (!eventTypeWasAlreadyFiltered)
            {
                IQualeRoSWIG.RemoveMetricLogFilter(eventTypeToFilter);
            }
        }

        string eventTypeToFilter;
        bool eventTypeWasAlreadyFiltered;
    }
}
