/*
 * Exception type that carries a message and, optionally, an inner exception, passing both
 * unchanged to the base Exception.
 */
using System;

namespace Ixritra.DappleSearch.DataStore
{
    public class ArcIMSException : Exception
    {
        public ArcIMSException(string strMessage)
            : base(strMessage)
        {
        }

        public ArcIMSException(string strMessage, Exception eInnerException)
            : base(strMessage, eInnerException)
        {
        }
    }
}
