using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Provides a way to query if the user has a particular license right.
    /// </summary>
    public static class Rights
    {
        /// <summary>
        /// Default implementation, replaceable through SetInterface; a null replacement makes every
        /// query throw InvalidOperationException.
        /// </summary>
        static IRightsMethods myInterface = new RightsMethodsImplementation();
        static IRightsMethods Interface
        {
            get
            {
                if (myInterface == null)
                    throw new InvalidOperationException("IRightsMethods interface not implemented");

                return myInterface;
            }
        }

        /// <summary>
        /// Do not use.  Internal use only.
        /// </summary>
        /// <param name="interfaceObject"></param>
        static internal void SetInterface(IRightsMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }
        
        /// <summary>
        /// The license rights that can be queried.
        /// </summary>
        public enum Right
        {
            /// <summary>
            /// This checks for the presence of a Oasis montaj license.
            /// </summary>
            OasisMontaj,
            /// <summary>
            /// This checks for the presence of a VOXI MVI license.
            /// </summary>
            VOXI_MVI,
            /// <summary>
            /// This checks for the presence of a VOXI license.
            /// </summary>
            VOXI,
        }

        /// <summary>
        /// Check if the user has a specific license right.
        /// </summary>
        /// <param name="right">The required license right.</param>
        /// <returns><b>true</b> if the license is present, <b>false</b>, otherwise.</returns>
        public static Boolean HaveLicenseRight(Right right)
        {
            // Each right maps to a fixed name and category in the implementation; a value with no
            // mapping throws.
            return Interface.HaveLicenseRight(right);
        }


        /// <summary>
        /// Returns <b>true</b> if current license supports listing user info, <b>false</b> otherwise.
        /// </summary>
        /// <returns></returns>
        public static Boolean IsLicenseSupported()
        {
            return Interface.IsLicenseSupported();
        }


        /// <summary>
        /// Returns the currently logged in user's name, or <b>string.Empty</b> if not logged in.
        /// </summary>
        /// <returns></returns>
        public static String GetCurrentLicenseUserName()
        {
            return Interface.GetCurrentLicenseUserName();
        }

        /// <summary>
        /// Returns the currently logged in user's company, or <b>string.Empty</b> if not logged in.
        /// </summary>
        /// <returns></returns>
        public static String GetCurrentLicenseUserCompany()
        {
            return Interface.GetCurrentLicenseUserCompany();
        }

        /// <summary>
        /// Returns <b>true</b> if the user is signed in to Ixritra Connect <b>false</b> otherwise.
        /// </summary>
        /// <returns></returns>
        public static Boolean IsQualeRoSignedIn()
        {
            return Interface.IsQualeRoSignedIn();
        }

        /// <summary>
        /// Launches the user's default browser to allow signing into Ixritra Connect.
        /// </summary>
        public static void QualeRoSignIn()
        {
            Interface.QualeRoSignIn();
        }
        
        /// <summary>
        /// Force a user to sign in to Ixritra Connect by launching the user's default browser.
        /// </summary>
        /// <returns><b>true</b> if logged in and wrote license file, <b>false</b> otherwise.</returns>
        /// <remarks>
        /// <para>
        /// Each call to this method will cause the user's default WEB browser to run and sign the user into Ixritra Connect.
        /// </para>
        /// </remarks>
        public static Boolean QualeRoForceSignIn()
        {
            return Interface.QualeRoForceSignIn();
        }

        /// <summary>
        /// Returns the external ID of the currently logged in QualeRo user.
        /// </summary>
        /// <returns></returns>
        public static String QualeRoGetExternalId()
        {
            return Interface.QualeRoGetExternalId();
        }

        /// <summary>
        /// Returns the email of the currently logged in QualeRo user.
        /// </summary>
        /// <returns></returns>
        public static String QualeRoGetEmail()
        {
            return Interface.QualeRoGetEmail();
        }

        /// <summary>
        /// Returns the amount of token available fot he currently logged in QualeRo user.
        /// <para>
        /// Returns 0 or greater on success, otherwise returns a value less than 0 on failure.
        /// You can translate the failure code using IQualeRoSWIG.ConnectFailureReason()
        /// </para>
        /// </summary>
        /// <returns></returns>
        public static int QualeRoGetAvailableTokens()
        {
            // A negative result is a failure code, not a balance, so check for it before comparing
            // against a cost.
            return Interface.QualeRoGetAvailableTokens();
        }

        /// <summary>
        /// Returns the estimated cost associated with a service.
        /// <para>
        /// This can be used to provide feedback to the user prior to completing an operation.
        /// </para>
        /// <para>
        /// Returns 0 or greater on success, otherwise returns a value less than 0 on failure.
        /// You can translate the failure code using IQualeRoSWIG.ConnectFailureReason()
        /// </para>
        /// </summary>
        /// <param name="serviceName">The name of the service to get the quote for.</param>
        /// <param name="dictionaryOfParameters">A dictionary containing the required parameters for a service. Each key
        /// in the dictionary is the name of a parameter.  The List associated with the name is a list of at most two
        /// strings. The first string in the list is the value that is current for the service.  If the service allows
        /// regeneration of the service, this value is the original value used to generate the result.  The second
        /// string is only valid, if the service allows regeneration of a service, and represents the values that the
        /// user has changed.  The ability to regenerate the service is indicated by the "AllowRegeneration" value.
        /// </param>
        /// <returns>The cost, in tokens, for running that service.</returns>
        public static int QualeRoGetQuoteCost(String serviceName, Dictionary<String, List<String>> dictionaryOfParameters)
        {
            // Every list must contain at least two entries, because the implementation reads index
            // 0 and index 1 for every key.
            return Interface.QualeRoGetQuoteCost(serviceName, dictionaryOfParameters);
        }

        /// <summary>
        /// Returns the ticket id from the server accepting the service with a specific cost.
        /// <para>
        /// When this call succeeds, the cost associated with a service will be removed from the users available
        /// token amount.  If the service is interrupted, whether by command, network failure or server shutdown,
        /// the service will be automatically cancelled, and the cost returned to the currently logged in user.
        /// </para>
        /// <para>
        /// Once running, use Ixritra.ISRV.lGetResultA to get back the status of the service.
        /// </para>
        /// </summary>
        /// <param name="serviceName">The name of the service to execute.</param>
        /// <param name="dictionaryOfParameters">A dictionary containing the required parameters for a service. Each key
        /// in the dictionary is the name of a parameter.  The List associated with the name is a list of at most two
        /// strings. The first string in the list is the value that is current for the service.  If the service allows
        /// regeneration of the service, this value is the original value used to generate the result.  The second
        /// string is only valid, if the service allows regeneration of a service, and represents the values that the
        /// user has changed.  The ability to regenerate the service is indicated by the "AllowRegeneration" value.
        /// </param>
        /// <returns>The ticket id associated with the service.</returns>
        public static int QualeRoAcceptQuoteAndGetTicketId(String serviceName, Dictionary<String, List<String>> dictionaryOfParameters)
        {
            // Takes the same dictionary shape as the quote call; lists shorter than two entries
            // cause an exception before any request is made.
            return Interface.QualeRoAcceptQuoteAndGetTicketId(serviceName, dictionaryOfParameters);
        }

        /// <summary>
        /// Requests the rendering of an image from a given server.
        /// 
        /// The output of this command is an asynchronous callback from IQualeRoSWIG.RenderServerImage 
        /// into the package system so it can be accessed in a managed environment.
        /// 
        /// The server will check with the current license to ensure you have enough tokens remaining to complete
        /// the request.
        /// </summary>
        /// <param name="type">The type of image we would like.</param>
        /// <param name="url">The URL of the server to get the image from.</param>
        /// <param name="layerId">The name of the layer to render.</param>
        /// <param name="area">The Area to grab the image for.</param>
        /// <param name="coordinateSystem">The Coordinate system associated with the area.</param>
        /// <param name="sizeX">The size of the image, in X.</param>
        /// <param name="sizeY">The size of the image, in Y.</param>
        /// <returns>This method will return null on failure, or a Tuple object with the image and the image information.</returns>
        public static Tuple<Bitmap, Area> QualeRoRenderServerImage(String type, String url, String layerId, Area area, ICoordinateSystem coordinateSystem, Int32 sizeX, Int32 sizeY)
        {
            // The image comes back through a callback in the implementation. The result can be
            // null on failure.
            return Interface.QualeRoRenderServerImage(type, url, layerId, area, coordinateSystem, sizeX, sizeY);
        }
    }
}
