/*
 * Builds REST client channels for the DAP services and downloads finished extractions block by
 * block. The single-URI overloads call GetBinding, which picks transport security from the URI
 * scheme, and pass the result to the binding overloads. Each binding overload creates a
 * WebChannelFactory at the address from MakeWCFUrl, raises the serializer's object-graph limit
 * with IncrementMaxObjects, and returns a new channel. The ExtractionDownload overloads take their
 * base address from MakeWCFUrl, fetch each block with ReadBlock and copy it to a Stream or an
 * ASP.NET response.
 */
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Web;
using Ixritra.DAP.API.DataContracts;

namespace Ixritra.DAP.API
{
    public static class DAPHelper
    {
        /// <summary>
        /// Each single-URI overload builds a default binding from the URI with GetBinding and hands
        /// it, with the same URI, to the overload that takes a binding.
        /// </summary>
        public static IAuthenticateService CreateAuthenticationClient(string remoteUri)
        {
            return CreateAuthenticationClient(GetBinding(remoteUri), remoteUri);
        }

        public static ICatalogService CreateCatalogServiceClient(string remoteUri)
        {
            return CreateCatalogServiceClient(GetBinding(remoteUri), remoteUri);
        }

        public static ICoordinateSystemService CreateCoordinateSystemServiceClient(string remoteUri)
        {
            return CreateCoordinateSystemServiceClient(GetBinding(remoteUri), remoteUri);
        }

        public static IDatasetService CreateDatasetServiceClient(string remoteUri)
        {
            return CreateDatasetServiceClient(GetBinding(remoteUri), remoteUri);
        }

        public static IService CreateServiceClient(string remoteUri)
        {
            return CreateServiceClient(GetBinding(remoteUri), remoteUri);
        }

        public static IDesktopCatalogerService CreateDesktopCatalogerServiceClient(string remoteUri)
        {
            return CreateDesktopCatalogerServiceClient(GetBinding(remoteUri), remoteUri);
        }

        public static IAdministrationService CreateAdministrationServiceClient(string remoteUri)
        {
            return CreateAdministrationServiceClient(GetBinding(remoteUri), remoteUri);
        }

        public static IMetadataEditorService CreateMetadataEditorServiceClient(string remoteUri)
        {
            // The 30-second default replaces the ten-minute send and receive timeouts that
            // GetBinding sets.
            return CreateMetadataEditorServiceClient(remoteUri, new TimeSpan(0, 0, 30));
        }

        public static IMetadataEditorService CreateMetadataEditorServiceClient(string remoteUri, TimeSpan timeout)
        {
            var webHttpBinding = GetBinding(remoteUri);
            // The timeouts are set on the binding before the factory is built from it, so the
            // returned channel uses them.
            webHttpBinding.SendTimeout = timeout;
            webHttpBinding.ReceiveTimeout = timeout;
            return CreateMetadataEditorServiceClient(webHttpBinding, remoteUri);
        }

        public static IAuthenticateService CreateAuthenticationClient(WebHttpBinding binding, string remoteUri)
        {
            // Each binding overload adds WebHttpBehavior so contract operations become plain HTTP
            // requests, raises the graph limit, then creates the channel; they differ only in
            // contract type and address segment.
            var factory = new WebChannelFactory<IAuthenticateService>(
                binding,
                MakeWCFUrl(remoteUri, "authenticate")
                );
            factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
            IncrementMaxObjects(factory);
            var channel = factory.CreateChannel();
            return channel;
        }

        public static ICatalogService CreateCatalogServiceClient(WebHttpBinding binding, string remoteUri)
        {
            var factory = new WebChannelFactory<ICatalogService>(binding, MakeWCFUrl(remoteUri, "catalog"));
            factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
            IncrementMaxObjects(factory);
            var channel = factory.CreateChannel();
            return channel;
        }

        public static ICoordinateSystemService CreateCoordinateSystemServiceClient(WebHttpBinding binding, string remoteUri)
        {
            var factory = new WebChannelFactory<ICoordinateSystemService>(
                binding,
                MakeWCFUrl(remoteUri, "coordinatesystem")
                );
            factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
            IncrementMaxObjects(factory);
            var channel = factory.CreateChannel();
            return channel;
        }

        public static IDatasetService CreateDatasetServiceClient(WebHttpBinding binding, string remoteUri)
        {
            var factory = new WebChannelFactory<IDatasetService>(
                binding,
                MakeWCFUrl(remoteUri, "dataset")
                );
            factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
            IncrementMaxObjects(factory);
            var channel = factory.CreateChannel();
            return channel;
        }

        public static IService CreateServiceClient(WebHttpBinding binding, string remoteUri)
        {
            var factory = new WebChannelFactory<IService>(
                binding,
                MakeWCFUrl(remoteUri, "service")
                );
            factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
            IncrementMaxObjects(factory);
            var channel = factory.CreateChannel();
            return channel;
        }

        public static IDesktopCatalogerService CreateDesktopCatalogerServiceClient(WebHttpBinding binding, string remoteUri)
        {
            var factory = new WebChannelFactory<IDesktopCatalogerService>(
                binding,
                MakeWCFUrl(remoteUri, "desktopcataloger")
                );
            factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
            IncrementMaxObjects(factory);
            var channel = factory.CreateChannel();
            return channel;
        }

        public static IAdministrationService CreateAdministrationServiceClient(WebHttpBinding binding, string remoteUri)
        {
            var factory = new WebChannelFactory<IAdministrationService>(
                binding,
                MakeWCFUrl(remoteUri, "administration")
                );
            factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
            IncrementMaxObjects(factory);
            var channel = factory.CreateChannel();
            return channel;
        }

        public static IMetadataEditorService CreateMetadataEditorServiceClient(WebHttpBinding binding, string remoteUri)
        {
            var factory = new WebChannelFactory<IMetadataEditorService>(
                binding,
                MakeWCFUrl(remoteUri, "metadataeditor")
                );
            factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
            IncrementMaxObjects(factory);
            var channel = factory.CreateChannel();
            return channel;
        }

        /// <summary>
        /// Sets MaxItemsInObjectGraph to int.MaxValue on every contract operation, so large replies
        /// are not cut off by the serializer's item limit; it is called before CreateChannel, while
        /// the factory's description can still be changed.
        /// </summary>
        internal static void IncrementMaxObjects<T>(WebChannelFactory<T> factory) where T : class
        {
            foreach (OperationDescription od in factory.Endpoint.Contract.Operations)
            {
                // Operations that lack this behavior keep their default limit.
                var dc = od.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                if (dc != null)
                {
                    dc.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }

        /// <summary>
        /// Appends the service segment under a REST base: for a url ending in "dap", the result
        /// ends in "dap/", then "dap/REST/", then "dap/REST/catalog/".
        /// </summary>
        internal static Uri MakeWCFUrl(string url, string service)
        {
            // An empty url throws IndexOutOfRangeException here.
            if (url[url.Length - 1] != '/')
            {
                url = string.Format("{0}/", url);
            }

            // The check ignores case, so a base that already ends in "rest/" is kept rather than
            // gaining a second REST segment.
            if (!url.ToLower().EndsWith("rest/"))
            {
                url += "REST/";
            }

            var s = string.Format("{0}{1}/", url, service);
            var uri = new Uri(s);
            return uri;
        }

        /// <summary>
        /// A scheme starting with "https", in any case, gets transport security; any other URL gets
        /// none.
        /// </summary>
        public static WebHttpBinding GetBinding(string url)
        {
            bool useHttps = url.StartsWith("https", StringComparison.InvariantCultureIgnoreCase);
            // Replies up to 5242880 bytes (5 MiB) are accepted, with ten-minute timeouts; the
            // reader quotas below cap arrays, reads and strings at 1 MiB each.
            var webHttpBinding = new WebHttpBinding { SendTimeout = new TimeSpan(0, 10, 0), ReceiveTimeout = new TimeSpan(0, 10, 0), MaxReceivedMessageSize = 5242880, MaxBufferPoolSize = (1024 * 1024), UseDefaultWebProxy = true };
            webHttpBinding.ReaderQuotas.MaxArrayLength = (1024 * 1024);
            webHttpBinding.ReaderQuotas.MaxBytesPerRead = (1024 * 1024);
            webHttpBinding.ReaderQuotas.MaxStringContentLength = (1024 * 1024);

            if (useHttps)
            {
                webHttpBinding.Security.Mode = WebHttpSecurityMode.Transport;
            }
            else
            {
                webHttpBinding.Security.Mode = WebHttpSecurityMode.None;
            }

            return webHttpBinding;
        }

        /// <summary>
        /// Downloads NumberOfBlocks blocks in order and writes each one to destination as soon as
        /// it arrives.
        /// </summary>
        public static void ExtractionDownload(string url, string key, string extractkey, ExtractionDownloadInformation information, Stream destination)
        {
            // ReadBlock appends the block path to this "stream/" address.
            var uri = MakeWCFUrl(url, "stream");
            for (var i = 0; i < information.NumberOfBlocks; i++)
            {
                // The final block may be short: with BlockSize 1000 and TotalSize 2500, block 2
                // requests min(1000, 2500 - 2000) = 500 bytes; the long cast keeps i * BlockSize
                // from overflowing int.
                var requestedSize = (int)Math.Min(information.BlockSize, (information.TotalSize - ((long)i * information.BlockSize)));
                byte[] blockBytes = null;
                // ReadBlock returns null when the reply ends early, so the same block is requested
                // again until it arrives whole; an exception ends the download.
                while (blockBytes == null)
                {
                    blockBytes = ReadBlock(uri.AbsoluteUri, key, extractkey, i, requestedSize);
                }
                destination.Write(blockBytes, 0, blockBytes.Length);
            }
        }

        public static void ExtractionDownload(string url, string key, string extractkey, ExtractionDownloadInformation information, HttpResponse response)
        {
            var uri = MakeWCFUrl(url, "stream");
            for (var i = 0; i < information.NumberOfBlocks; i++)
            {
                // Stops without error once the browser disconnects, so no further blocks are
                // fetched for nobody.
                if (!response.IsClientConnected)
                {
                    return;
                }

                var requestedSize = (int)Math.Min(information.BlockSize, (information.TotalSize - ((long)i * information.BlockSize)));
                byte[] blockBytes = null;
                while (blockBytes == null)
                {
                    blockBytes = ReadBlock(uri.AbsoluteUri, key, extractkey, i, requestedSize);
                }
                response.OutputStream.Write(blockBytes, 0, blockBytes.Length);
                // Flushing after each block sends it to the client straight away instead of
                // buffering the whole extraction.
                response.Flush();
            }
        }

        private static byte[] ReadBlock(string url, string key, string extractkey, int blockNumber, int expectedLength)
        {
            // The result ends in
            // "stream/dataset/extract/block/{extractkey}/{blockNumber}?key={key}", with key
            // inserted as given.
            var urlForBlock = string.Format("{0}dataset/extract/block/{1}/{2}?key={3}", url, extractkey, blockNumber, key);

            var request = WebRequest.Create(urlForBlock) as HttpWebRequest;
            // Each block uses its own HTTP 1.0 connection with no keep-alive and a 600000 ms
            // (ten-minute) timeout.
            request.ProtocolVersion = Version.Parse("1.0");
            request.KeepAlive = false;
            request.Method = "GET";
            request.Timeout = 600000;

            WebResponse response = null;
            byte[] retVal = null;

            try
            {
                response = request.GetResponse();
                var responseStream = response.GetResponseStream();
                retVal = new byte[expectedLength];
                var offset = 0;
                // A single Read may return fewer bytes than asked, so reading continues until
                // expectedLength bytes are filled; bytes past that are never read.
                while (offset < expectedLength)
                {
                    var amount = responseStream.Read(retVal, offset, (expectedLength - offset));
                    // The stream ended before the block was complete; null tells the caller to
                    // retry.
                    if (amount == 0) return null;
                    offset += amount;
                }
            }
            finally
            {
                // The response is closed even when GetResponse or a read throws.
                if (response != null)
                {
                    response.Close();
                }
            }

            return retVal;
        }
    }
}
