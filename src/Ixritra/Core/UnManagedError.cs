/*
 * Record of one native error, holding its message text, module name and error number. All three
 * are set in the constructor and are read-only from outside.
 */
namespace Ixritra.Core
{
    public class UnManagedError
    {
        public string Message { get; private set; }
        public string Module { get; private set; }
        public int Number { get; private set; }

        public UnManagedError(string mes, string mod, int n)
        {
            Message = mes;
            Module = mod;
            Number = n;
        }
    }
}
