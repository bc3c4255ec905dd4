using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{    /// <summary>
     /// DataTransfer representing Directories in the catalog
     /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class Directory : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets the directory name.
        /// </summary>
        [DataMember(Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a collection of directories underneath this directory.
        /// </summary>
        [DataMember(Order = 2)]
        public DirectoryList Children { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Data transfer that encapsulates a list of subdirectories.
    /// </summary>
    [CollectionDataContract(Name = "Directories", ItemName = "Directory", Namespace = "http://schemas.ixritra.com/dap")]
    public class DirectoryList : List<Directory>
    {
    }
}
