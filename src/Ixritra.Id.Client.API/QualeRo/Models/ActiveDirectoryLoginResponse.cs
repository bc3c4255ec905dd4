using System.Runtime.Serialization;

namespace QualeRo.Models
{
    /// <summary>
    /// Directory (ADFS) sign-in details the ID service returns for an e-mail's domain.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class ActiveDirectoryLoginResponse : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string LoginUrl { get; set; }

        [DataMember(Order = 2)]
        public string SubDomain { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
