using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{
    
    /// <summary>
    /// Data transfer that contains a collection of datasets.
    /// </summary>
    [CollectionDataContract(Name = "Datasets", ItemName = "Dataset", Namespace = "http://schemas.ixritra.com/dap")]
    public class SearchResults : List<Dataset>
    {
    }
}
