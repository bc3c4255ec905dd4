using System;

namespace Ixritra.Geochemistry.Utilities
{
    /// <summary>
    /// This delegate defines a method which reports the progress state of a process.
    /// </summary>
    /// <param name="sender">Object which reports the progress.</param>
    /// <param name="percent">double, percentage of the process that is done.</param>
    /// <param name="description">string, description of the current state.</param>
    /// <returns>bool, result of the notification</returns>
    public delegate bool ProcessState(object sender, double percent, string description);
}
