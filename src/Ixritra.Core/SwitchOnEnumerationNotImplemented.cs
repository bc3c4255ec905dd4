using System;

namespace Ixritra.Core
{
    /// <summary>
    ///    An enumeration value was encountered that was not supported inside of a switch
    /// </summary>
    public class SwitchOnEnumerationNotImplemented : NotImplementedException
    {
        /// <summary>
        /// The format puts the value first ({1}) and the type second ({0}). A null item throws
        /// NullReferenceException here, before the base constructor runs.
        /// </summary>
        public SwitchOnEnumerationNotImplemented(object item) :
            base(string.Format("The value {1} of type {0} not implemented.", item.GetType().ToString(), item.ToString()))
        {
        }
    }
}
