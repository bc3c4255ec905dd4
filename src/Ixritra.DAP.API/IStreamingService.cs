/*
 * Declares a separate WCF contract that streams one block of an extraction result.
 */
#pragma warning disable 1591
namespace Ixritra.DAP.API
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Ixritra.DAP.API.DataContracts;

    [ServiceContractAttribute()]
    public interface IStreamingService
    {
        /// <summary>
        /// extractkey and blockId come from the path and key from the query, and the block is sent
        /// as the raw response body.
        /// </summary>
        [DescriptionAttribute("Download extraction result")]
        [OperationContractAttribute()]
        [WebInvokeAttribute(Method = "GET", UriTemplate = "dataset/extract/block/{extractkey}/{blockId}?key={key}", BodyStyle = WebMessageBodyStyle.Bare)]
        Stream DownloadDatasetExtractionBlock(string key, string extractkey, string blockId);
    }
}
#pragma warning restore 1591
