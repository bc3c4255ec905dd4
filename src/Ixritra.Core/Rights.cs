using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;
using System.Collections.Generic;
using System.Drawing;

namespace Ixritra.Core
{
    /// <summary>
    /// Ixritra Rights Class
    /// </summary>
    public static class Rights
    {
        /// <summary>
        /// License rights
        /// </summary>
        public enum Right
        {
            /// <summary>
            /// Product base right
            /// </summary>
            OasisMontaj,

            /// <summary>
            /// Oasis montaj EDU edition right
            /// </summary>
            OM_EDU,

            /// <summary>
            /// GravMag Basic Modeling ie DC3D (gmsys basic mod rights)
            /// </summary>
            GravMagBasic,

            /// <summary>
            /// GravMag Intermediate Modeling ie GMSYS 2D 3D (gmsys int mod rights)
            /// </summary>
            GravMagIntermediate,

            /// <summary>
            /// GravMag Advanced Modeling ie GMSYS 3D (gmsys adv mod rights)
            /// </summary>
            GravMagAdvanced,

            /// <summary>
            /// GravMag Modeling 3-D Suite
            /// </summary>
            GravMagModeling3D,

            /// <summary>
            /// Target Sensing: VALEM (valem rights)
            /// </summary>
            VALEM,

            /// <summary>
            /// VOXI all capabilities
            /// </summary>
            VOXI,

            /// <summary>
            /// VOXI EM
            /// </summary>
            VOXI_EM,

            /// <summary>
            /// VOXI MVI
            /// </summary>
            VOXI_MVI,

            /// <summary>
            /// VOXI DC-IP
            /// </summary>
            VOXI_DC_IP,

            /// <summary>
            /// Voxel tools (modifying a voxel's georeferencing, VoxStat)
            /// </summary>
            IxritraVoxelTools
        }


        /// <summary>
        /// Ixritra connect products for rights query
        /// </summary>
        public enum Product
        {
            /// <summary>
            /// OasisMontaj
            /// </summary>
            OasisMontaj
        }


        /// <summary>
        /// Every public member forwards to this object, so swapping it through SetInterface changes
        /// the behaviour of the whole class, for example to mock rights in tests.
        /// </summary>
        private static IRightsMethods myInterface = new RightsMethodsImplementation();
        private static IRightsMethods Interface
        {
            get
            {
                // Only reachable after SetInterface(null); callers then get
                // InvalidOperationException rather than a NullReferenceException.
                if (myInterface == null)
                {
                    throw new System.InvalidOperationException("IRightsMethods interface not implemented");
                }

                return myInterface;
            }
        }
        /// <summary>
        /// Replaces the shared implementation for all callers in the process, and nothing restores
        /// the default afterwards.
        /// </summary>
        internal static void SetInterface(IRightsMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }


        /// <summary>
        /// Query rights from the current license
        /// </summary>
        /// <param name="right">The right to the query the license for. A list of right can be found in the gmsys.cfg</param>
        /// <returns>true is license right available</returns>
        public static bool HaveLicenseRight(Right right)
        {
            // Throws when the implementation has no mapping for the right, so every Right value
            // needs a case in the license lookup.
            return Interface.HaveLicenseRight(right);
        }


        /// <summary>
        /// Is the current license supported by old magik backend (ILM)
        /// </summary>
        /// <returns>true is license is supported by magik</returns>
        public static bool IsLicenseSupported()
        {
            return Interface.IsLicenseSupported();
        }

        /// <summary>
        /// True is signed-in to Ixritra Connect
        /// </summary>
        /// <returns>True is signed-in and false otherwise</returns>
        public static bool IsQualeRoSignedIn()
        {
            return Interface.IsQualeRoSignedIn();
        }

        /// <summary>
        /// True is the QualeRo site services are online. False implies offline use of locally stored files.
        /// </summary>
        /// <returns></returns>
        public static bool IsSiteOnline()
        {
            return Interface.IsSiteOnline();
        }

        /// <summary>
        /// Launches a browser session to sign-in to Ixritra Connect system
        /// </summary>
        public static void QualeRoSignIn()
        {
            Interface.QualeRoSignIn();
        }

        /// <summary>
        /// Forces user to sign-in to launch Connect and wait 120 secs to sign-in
        /// </summary>
        /// <returns>true if user has signed-in to Ixritra Connect</returns>
        public static bool QualeRoForceSignIn()
        {
            // Blocks until the user signs in or the wait ends, so it should not be called where
            // the caller cannot wait.
            return Interface.QualeRoForceSignIn();
        }

        /// <summary>
        /// Ixritra Connect user ExternalId
        /// </summary>
        /// <returns>User Ixritra Connect ExternalId</returns>
        public static string QualeRoGetExternalId()
        {
            return Interface.QualeRoGetExternalId();
        }

        /// <summary>
        /// Ixritra Connect user email
        /// </summary>
        /// <returns>user email</returns>
        public static string QualeRoGetEmail()
        {
            return Interface.QualeRoGetEmail();
        }

        /// <summary>
        /// Ixritra Connect Get Ticket for the given service.
        /// </summary>
        /// <param name="serviceName">Signed Ixritra Request for which HMAC ticket should be generated</param>
        /// <param name="dictionaryOfParameters">Parameters and corresponding value list (2) where first value is current value (override page value if different than originally displayed) and 2nd is original page value<seealso cref="QualeRoGetTicket(string, System.Collections.Generic.Dictionary{string, System.Collections.Generic.List{string}}, out string, out string, out string)"/></param>
        /// <param name="ticketIdentifier">OUT:Ticket Identifier or non-empty string of missing rights</param>
        /// <param name="missingRights">OUT:Rights missing to run pay-per-use service</param>
        /// <param name="missingRightsErrorStr">The missing rights to display in GUI to user</param>
        /// <returns>true if ticket validated on Ixritra Connect</returns>
        public static bool QualeRoGetTicket(string serviceName, Dictionary<string, List<string>> dictionaryOfParameters, out string ticketIdentifier, out string missingRights, out string missingRightsErrorStr)
        {
            // On success only ticketIdentifier is set; on failure only missingRights and
            // missingRightsErrorStr are set, and the outputs not filled stay null.
            return Interface.QualeRoGetTicket(serviceName, dictionaryOfParameters, out ticketIdentifier, out missingRights, out missingRightsErrorStr);
        }

        /// <summary>
        /// Get Ixritra Connect account rights by product
        /// </summary>
        /// <param name="productName">Query rights for given product <seealso cref="Product"/></param>
        /// <param name="listOfRightsAndDaysLeft">List of dictionary object that contains right and days left</param>
        /// <returns>true if query succeeded and on Ixritra Connect</returns>
        public static bool QualeRoGetRights(Product productName, out Dictionary<string, double> listOfRightsAndDaysLeft)
        {
            // The dictionary is always set, even on failure, but it may then be partly filled.
            return Interface.QualeRoGetRights(productName, out listOfRightsAndDaysLeft);
        }

        /// <summary>
        /// Ixritra Connect user profile URI
        /// </summary>
        /// <returns>user profile page URI</returns>
        public static string QualeRoGetProfileUrl()
        {
            return Interface.QualeRoGetProfileUrl();
        }

        /// <summary>
        /// Ixritra Connect user purchase URI
        /// </summary>
        /// <returns>user purchase page URI</returns>
        public static string QualeRoGetPurchaseUrl(string rights)
        {
            return Interface.QualeRoGetPurchaseUrl(rights);
        }

        /// <summary>
        /// Connect with Ixritra Connect while navigating to the desired url.
        /// </summary>
        /// <param name="url">Navigate to this address.</param>
        public static void AuthenticateAndNavigate(string url)
        {
            Interface.AuthenticateAndNavigate(url);
        }

        /// <summary>
        /// Ixritra Connect request for an image
        /// </summary>
        /// <param name="type"></param>
        /// <param name="url"></param>
        /// <param name="layerId"></param>
        /// <param name="area"></param>
        /// <param name="coordinateSystem"></param>
        /// <param name="sizeX"></param>
        /// <param name="sizeY"></param>
        /// <returns></returns>
        public static System.Tuple<Bitmap, Area> QualeRoRenderServerImage(string type, string url, string layerId, Area area,
            ICoordinateSystem coordinateSystem, int sizeX, int sizeY)
        {
            // Calls are serialized with a lock, and the returned Area is the one reported by the
            // renderer, which can differ from the requested area.
            return Interface.QualeRoRenderServerImage(type, url, layerId, area, coordinateSystem, sizeX, sizeY);
        }


        /// <summary>
        /// Log GED performance metric
        /// </summary>
        /// <param name="eventType">Category or class key</param>
        /// <param name="eventName">Function or class name</param>
        /// <param name="version">Optional version of product.  If blank, will capture version automatically from APIInfo().</param>
        /// <param name="parameters">eventName parameters</param>
        public static void LogPerformance(string eventType, string eventName, string version, Dictionary<string, string> parameters)
        {
            Interface.LogPerformance(eventType, eventName, version, parameters);
        }

        /// <summary>
        /// Create an event context for filtering. Call the 'Dispose' method on this instance to remove filter.
        /// </summary>
        /// <example>
        /// Filter all log events for MathExpression until context is disposed.
        /// <code>
        /// using (Ixritra.Core.Rights.MakeMathExpressionLogFilterContext())
        /// {
        ///     //..
        /// }
        /// </code>
        /// </example>
        /// <returns>An instance of <see cref="MetricLogFilterContext"/></returns>
        public static System.IDisposable MakeMathExpressionLogFilterContext()
        {
            // Dispose removes the filter only when this context added it, so nested contexts do
            // not undo a filter set up further out.
            return Interface.MakeMathExpressionLogFilterContext();
        }
    }
}
