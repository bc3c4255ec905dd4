/*
 * Declares licensing and QualeRo account operations: checking rights and sign-in state, signing
 * in, reading account details and URLs, rendering a server image, and logging performance events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    public interface IRightsMethods
    {
        bool HaveLicenseRight(Rights.Right right);
        bool IsLicenseSupported();

        bool IsQualeRoSignedIn();

        void QualeRoSignIn();

        bool QualeRoForceSignIn();

        string QualeRoGetExternalId();

        string QualeRoGetEmail();

        /// <summary>
        /// Returns the bitmap paired with an Area, given a requested area, coordinate system and
        /// pixel size.
        /// </summary>
        Tuple<Bitmap, Area> QualeRoRenderServerImage(string type, string url, string layerId, Area area, ICoordinateSystem coordinateSystem,
                                                            int sizeX, int sizeY);

        bool IsSiteOnline();
        /// <summary>
        /// Reports success as a bool, while the identifier and any missing-rights text come back
        /// through out parameters.
        /// </summary>
        bool QualeRoGetTicket(string serviceName, Dictionary<string, List<string>> dictionaryOfParameters, out string ticketIdentifier, out string missingRights, out string missingRightsErrorStr);
        bool QualeRoGetRights(Rights.Product productName, out Dictionary<string, double> listOfRightsAndDaysLeft);
        string QualeRoGetProfileUrl();
        string QualeRoGetPurchaseUrl(string rights);
        void AuthenticateAndNavigate(string url);
        void LogPerformance(string eventType, string eventName, string version, Dictionary<string, string> parameters);
        System.IDisposable MakeMathExpressionLogFilterContext();
    }
}
