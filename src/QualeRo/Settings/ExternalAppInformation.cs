/*
 * A serializable description of an external application: company ID and key, application name,
 * version, and two SHA-256 text fields. Every property is a DataMember, so the internal ones are
 * persisted as well.
 */
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace QualeRo.Settings
{
    [DataContract()]
    internal class ExternalAppInformation
    {
        #region Constructors
        /// <summary>
        /// All properties start as null.
        /// </summary>
        public ExternalAppInformation()
        {
        }
        #endregion

        #region External properties
        [DataMember()]
        public string ProgCompanyID { get; set; }

        [DataMember()]
        public string ProgCompanyKey { get; set; }

        [DataMember()]
        public string ProgApplication { get; set; }

        [DataMember()]
        public string ProgVersion { get; set; }

        [DataMember()] // used internally for registering
        internal string ApplicationExeSHA256 { get; set; }

        [DataMember()] // used internally for registering
        internal string GeodistSHA256 { get; set; }
        #endregion
    }
}
