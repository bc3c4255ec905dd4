/*
 * Declares the WCF web contract for browser-map drawing, stylesheets, default extraction
 * resolution, server configuration and user profile settings. Each WebInvoke UriTemplate binds its
 * query-string placeholders to the parameters of the same name. POST operations read their one
 * remaining parameter from the request body. Every operation except the two profile calls takes a
 * key from the query string; those two wrap all their arguments in the body instead.
 */
#pragma warning disable 1591
namespace Ixritra.DAP.API
{
    using System;
    using Ixritra.DAP.API.DataContracts;
    using System.Collections.Generic;
    using System.IO;

    [System.ServiceModel.ServiceContractAttribute()]
    public interface IService
    {
        /// <summary>
        /// The body is deserialized into ImageParameters, and the returned Stream is sent as the
        /// raw response body.
        /// </summary>
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "draw/xml/browser_map?key={key}")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ComponentModel.DescriptionAttribute("Draw the browsermap for the requested area using a Ixritra XML coordinate system")]
        System.IO.Stream DrawBrowserMapXmlCoordinateSystem(string key, Ixritra.DAP.API.DataContracts.ImageParameters image);

        /// <summary>
        /// This GET form carries the whole request in the query string: width and height convert to
        /// int, the bounds convert to double, and epsgCS stays a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "GET", UriTemplate = "draw/epsg/browser_map?key={key}&width={width}&height={height}&minX={minX}&minY={minY}&maxX={maxX}&maxY={maxY}&epsgCS={epsgCS}")]
        [System.ComponentModel.DescriptionAttribute("Draw the browsermap for the requested area using an EPSG coordinate system")]
        System.IO.Stream DrawBrowserMapEPSGCoordinateSystem(string key, int width, int height, double minX, double minY, double maxX, double maxY, string epsgCS);

        [System.ServiceModel.Web.WebInvokeAttribute(Method = "GET", UriTemplate = "stylesheets?key={key}")]
        [System.ComponentModel.DescriptionAttribute("List of the stylesheets available on this server")]
        [System.ServiceModel.OperationContractAttribute()]
        Ixritra.DAP.API.DataContracts.ListOfKeyValueStrings ListStyleSheets(string key);

        /// <summary>
        /// A StylesheetDoesNotExistFault is declared here so clients can catch it as a typed fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ComponentModel.DescriptionAttribute("Get the metadata stylesheet")]
        [System.ServiceModel.FaultContractAttribute(typeof(Ixritra.DAP.API.DataContracts.StylesheetDoesNotExistFault))]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "GET", UriTemplate = "stylesheet?key={key}&name={name}", ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Xml)]
        System.IO.Stream GetStylesheet(string key, string name);

        /// <summary>
        /// The body is deserialized into DefaultExtractionResolutionParameters, and the result is a
        /// single double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ComponentModel.DescriptionAttribute("Get the default extraction resolution for a dataset of the specified type with the specified bounding box")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "extraction/default_resolution?key={key}")]
        double GetDefaultExtractionResolutionBasedOnExtentsAndType(string key, Ixritra.DAP.API.DataContracts.DefaultExtractionResolutionParameters parameters);

        [System.ServiceModel.Web.WebInvokeAttribute(Method = "GET", UriTemplate = "configuration?key={key}")]
        [System.ComponentModel.DescriptionAttribute("Retrieve the server configuration information")]
        [System.ServiceModel.OperationContractAttribute()]
        Ixritra.DAP.API.DataContracts.ServerConfiguration GetConfiguration(string key);

        /// <summary>
        /// WrappedRequest expects a body object with members named profile and settings, not a bare
        /// value. The dictionary is returned unwrapped.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "getprofileinfo", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.WrappedRequest)]
        [System.ComponentModel.DescriptionAttribute("Retrieve user profile information")]
        IDictionary<string, string> GetProfileInfo(string profile, IList<string> settings);

        /// <summary>
        /// This call uses the same wrapped body as GetProfileInfo, with settings as name-value
        /// pairs, and returns nothing.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Set user profile information")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "setprofileinfo", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.WrappedRequest)]
        [System.ServiceModel.OperationContractAttribute()]
        void SetProfileInfo(string profile, IDictionary<string, string> settings);
    }
}
#pragma warning restore 1591
