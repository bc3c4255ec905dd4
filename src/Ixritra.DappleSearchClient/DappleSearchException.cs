/*
 * Exception type for errors reported by the DappleSearch server. The search client throws it with
 * the text of the /ixritra_xml/error node.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ixritra.DappleSearchClient
{
    [Serializable]
    public class DappleSearchException : Exception
    {
        public DappleSearchException()
        {
        }

        public DappleSearchException(string message)
            : base(message)
        {
        }

        public DappleSearchException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Together with [Serializable], this constructor lets the exception be rebuilt from
        /// serialized data.
        /// </summary>
        protected DappleSearchException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
