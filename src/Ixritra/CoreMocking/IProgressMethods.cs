/*
 * Declares factories for plain, percentage and sequence progress trackers, the last given a count,
 * and running a list of actions under one process name.
 */
using System.Collections.Generic;
using Ixritra.Core;
using static Ixritra.Core.Progress;

namespace Ixritra.CoreMocking
{
    public interface IProgressMethods
    {
        IProgress Create(string processName);
        IPercentageProgress CreatePercentage(string processName);
        ISequenceProgress CreateSequence(string processName, int sequenceCount);

        void ExecuteActions(string processName, List<Action> actions);
    }
}
