namespace Ixritra.Core
{
    /// <summary>
    /// Corresponds to a single unmanaged error
    /// </summary>
    public class UnManagedError
    {
        /// <summary>
        /// Message string
        /// </summary>
        public string Message { get; private set; }
        /// <summary>
        /// Module that raised the error
        /// </summary>
        public string Module { get; private set; }
        /// <summary>
        /// Error number
        /// </summary>
        public int Number { get; private set; }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mes">Message string</param>
        /// <param name="mod">Module that raised the error</param>
        /// <param name="n">Error number</param>
        public UnManagedError(string mes, string mod, int n)
        {
            // The values are set once here; the private setters keep them from changing later.
            Message = mes;
            Module = mod;
            Number = n;
        }
    }

}
