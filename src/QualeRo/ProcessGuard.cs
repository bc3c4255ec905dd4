/*
 * Keeps one running instance of the program per process name. It first tries, for about five
 * seconds, to claim a named mutex while no other process of that name runs. If that never
 * succeeds, it kills every other process with the name and waits up to three seconds for each to
 * exit.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading;

internal static class ProcessGuard
{
    public static void EnsureSingleInstance()
    {
    	EnsureSingleInstance(Strings.ProcessName);
    }

    public static void EnsureSingleInstance(string processName)
    {
        if (!TryLockToCurrentInstance(processName))
            TerminateOtherInstances(processName);
    }

    private static bool TryLockToCurrentInstance(string processName)
    {
        int failCounter = 0;

        while (true)
        {
            bool isNew;

            // Try to lock core on instance number 1
            using (var singleInstanceMutex = new Mutex(true, Strings.QualeRoSingleInstance, out isNew))
            {
                // Success needs both a newly created mutex and every process with this name to be
                // the current process.
                if (isNew && Process.GetProcessesByName(processName).All(p => p.Id == Process.GetCurrentProcess().Id))   // DONT CHANGE THE FOLLOWING ORDER!    isNew must be asked before Process.GetProcessesByName!
                {
                    return true;
                }

                Thread.Sleep(100);
                failCounter++;
                // Fifty failures with 100 ms pauses make the loop give up after about five
                // seconds.
                if (failCounter >= 50) return false;
            }
        }
    }

    private static void TerminateOtherInstances(string procName)
    {
        Process currentProcess = Process.GetCurrentProcess();
        Process[] procuesses = Process.GetProcessesByName(procName);
        foreach (Process procLoop in procuesses.Where(procLoop => procLoop.Id != currentProcess.Id))
        {
            procLoop.Kill();
            procLoop.WaitForExit(3000); // wait up to 3 seconds for termination
        }
    }
}
