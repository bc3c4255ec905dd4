using System;
using System.Collections.Generic;
using System.Drawing;
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    /// <summary>
    /// Licensing and sign-in seam, so tests can grant rights without a license server.
    /// </summary>
    public interface IRightsMethods
    {
        bool HaveLicenseRight(Rights.Right right);
        bool IsLicenseSupported();

        string GetCurrentLicenseUserName();

        string GetCurrentLicenseUserCompany();

        bool IsQualeRoSignedIn();

        void QualeRoSignIn();

        bool QualeRoForceSignIn();

        string QualeRoGetExternalId();

        string QualeRoGetEmail();

        int QualeRoGetAvailableTokens();

        /// <summary>
        /// Parameters map each name to a list of values; returns the token cost.
        /// </summary>
        int QualeRoGetQuoteCost(string serviceName, Dictionary<string, List<String>> dictionaryOfParameters);
        
        /// <summary>
        /// Accepting a quote returns the ticket ID for the request.
        /// </summary>
        int QualeRoAcceptQuoteAndGetTicketId(string serviceName, Dictionary<string, List<String>> dictionaryOfParameters);
        
        /// <summary>
        /// Returns the bitmap together with the area it covers.
        /// </summary>
        Tuple<Bitmap, Area> QualeRoRenderServerImage(string type, string url, string layerId, Area area, ICoordinateSystem coordinateSystem,
                                                            int sizeX, int sizeY);
    }
}
