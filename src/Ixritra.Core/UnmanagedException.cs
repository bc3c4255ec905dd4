using System;
using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    ///   An error inside of the unmanaged Ixritra API
    /// </summary>
    public class UnmanagedException : System.Exception
    {
        /// <summary>
        /// Whether the errors of the unmanaged API have been obtained.
        /// 
        /// If they were NOT obtained, then they will be obtained the next time this class
        /// is used.  This is a 'lazy' initialization to ensure that ignoring errors is
        /// possible, and that no additional overhead is used when the errors are ignored.
        /// </summary>
        private bool obtainedErrors;

        /// <summary>
        ///   The current stack of unmanaged errors
        /// </summary>
        public List<UnManagedError> UnmanagedErrorList { 
            get 
            { 
                // make sure we obtiain errors if they haven't been yet 
                EnsureObtainErrors();
                // The list is read after EnsureObtainErrors, so the first read pulls the pending
                // native errors.
                return unmanagedErrorList; 
            } }

        /// <summary>
        /// The current stack of unmanaged errors as a string
        /// </summary>
        public string UnmanagedErrorStack { 
            get 
            {
                // make sure we obtiain errors if they haven't been yet 
                EnsureObtainErrors();
                // Same lazy read as UnmanagedErrorList; it stays empty if no native error was
                // pending.
                return unmanagedErrorStack; 
            } }

        /// <summary>
        ///   The current stack of unmanaged errors as a string
        /// </summary>
        private string unmanagedErrorStack = string.Empty;
        /// <summary>
        ///   The current stack of unmanaged errors
        /// </summary>
        private List<UnManagedError> unmanagedErrorList = new List<UnManagedError>();
        
        /// <summary>
        /// The message names only the failed method; the native error details are read later, on
        /// first access.
        /// </summary>
        public UnmanagedException(string methodName) :
            base(string.Format("{0} method failed.", methodName))
        {
        }

        /// <summary>
        ///   Ignores all unmanaged errors that are currently in the queue of errors.
        /// </summary>
        public void IgnoreAllErrors()
        {
            // make sure we obtiain errors if they haven't been yet 
            EnsureObtainErrors();
        }

        /// <summary>
        /// Reading errors clears them from the native queue (GetAndClearUnmanagedErrors), so this
        /// exception owns them from then on.
        /// </summary>
        private void EnsureObtainErrors()
        {
            // check if we have already obtained
            if (!this.obtainedErrors)
            {   // test for errors on AP
                // If no native error is pending, the flag stays false and the next access checks
                // the queue again.
                if (AP.HasError())
                {   // obtain errors and set stacks
                    // Once set, the queue is never read again for this instance, even if new
                    // native errors arrive later.
                    this.obtainedErrors = true;
                    // The stack text is read before the list call clears the queue.
                    this.unmanagedErrorStack = AP.GetErrorStack();
                    this.unmanagedErrorList = AP.GetAndClearUnmanagedErrors();
                }
            }
        }
		
        public string GetTopErrorMessage()
        {
            // Going through the property triggers the lazy read, so an exception with no native
            // errors gives the fixed text instead of throwing on index 0.
            if(this.UnmanagedErrorList.Count == 0)
            {
                return "No error has been registered for this exception.";
            }
            return this.UnmanagedErrorList[0].Message;
        }
    }
}
