/*
 * Logging severity levels, numbered from Trace (lowest) to Critical (highest).
 */
namespace Ixritra.Dap.Library.Logging
{
    public enum Level
    {
        Trace = 0,
        Debug = 5,
        Information = 10,
        Warning = 25,
        Error = 35,
        Critical = 50
    }
}
