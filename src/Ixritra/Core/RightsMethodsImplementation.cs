using System;
using System.Drawing.Imaging;
using System.Collections.Generic;
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    internal class RightsMethodsImplementation : NonGuiTranslateClass, IRightsMethods
    {
        /// <summary>
        /// When set, license queries go to this delegate instead of the native licence manager.
        /// </summary>
        internal Func<String, Int32, Boolean> ExternQueryRights = null;

        private void GetLicenseRightInfo(Rights.Right right, out String rightName, out Int32 rightCategory)
        {
            switch (right)
            {
                case Rights.Right.VOXI_MVI:
                    rightName = _n("VOXI MVI");
                    // All three rights use the same category; only the name tells them apart.
                    rightCategory = 100; // from Ixritra.SWIG.Geolib.ILM.LR_CATEGORY.LRC_PRODUCT.
                    break;
                case Rights.Right.VOXI:
                    rightName = _n("VOXI");
                    rightCategory = 100; // from Ixritra.SWIG.Geolib.ILM.LR_CATEGORY.LRC_PRODUCT.
                    break;
                case Rights.Right.OasisMontaj:
                    rightName = _n("OasisMontaj");
                    rightCategory = 100; // from Ixritra.SWIG.Geolib.ILM.LR_CATEGORY.LRC_PRODUCT.
                    break;
                default:
                    throw new SwitchOnEnumerationNotImplemented(right);
            }
        }

        private Boolean HasLicenseRight(String rightName, Int32 rightCategory)
        {
            if (ExternQueryRights == null)
            {
                bool bHaveRight = false;
                // The native check needs an AP handle that is valid only inside this delegate, so
                // the result is copied out through a captured local.
                AP.UsingAP(delegate(IntPtr ap)
                {
                    bHaveRight = Ixritra.SWIG.Geolib.ILM.bHaveIntrinsic(ap, rightName, rightCategory);
                });
                return bHaveRight;
            }
            else
            {
                // mock mode.
                return ExternQueryRights(rightName, rightCategory);
            }
        }

        /// <summary>
        /// Check if the user has a specific license right.
        /// </summary>
        /// <param name="right">The required license right.</param>
        /// <returns><b>true</b> if the license is present, <b>false</b>, otherwise.</returns>
        public Boolean HaveLicenseRight(Rights.Right right)
        {
            // Name and category are resolved first, so an unmapped right throws before any native
            // call.
            String rightName;
            Int32 rightCategory;
            GetLicenseRightInfo(right, out rightName, out rightCategory);
            return HasLicenseRight(rightName, rightCategory);
        }

        /// <summary>
        /// Returns the currently logged in user's name, or <b>string.Empty</b> if not logged in.
        /// </summary>
        /// <returns></returns>
        public string GetCurrentLicenseUserName()
        {
            string userName = string.Empty;
            // Starts as empty, so the empty value is returned if the delegate never assigns it.
            AP.UsingAP(delegate(IntPtr ap)
            {
                userName = Ixritra.SWIG.Geolib.ILM.GetUserName(ap);
            });
            return userName;
        }

        /// <summary>
        /// Returns the currently logged in user's company, or <b>string.Empty</b> if not logged in.
        /// </summary>
        /// <returns></returns>
        public string GetCurrentLicenseUserCompany()
        {
            string companyName = string.Empty;
            AP.UsingAP(delegate(IntPtr ap)
            {
                companyName = Ixritra.SWIG.Geolib.ILM.GetCompanyName(ap);
            });
            return companyName;
        }

        /// <summary>
        /// Returns <b>true</b> if current license supports listing user info, <b>false</b> otherwise.
        /// </summary>
        /// <returns></returns>
        public Boolean IsLicenseSupported()
        {
            bool bIsLicenseSupported = false;
            AP.UsingAP(delegate(IntPtr ap)
            {
                bIsLicenseSupported = Ixritra.SWIG.Geolib.ILM.bLicenseSupported(ap);
            });
            return bIsLicenseSupported;
        }

        /// <summary>
        /// Returns <b>true</b> if the user is signed in to Ixritra Connect, <b>false</b> otherwise.
        /// </summary>
        /// <returns></returns>
        public Boolean IsQualeRoSignedIn()
        {
            return IQualeRoSWIG.bIsSignedIn();
        }

        /// <summary>
        /// Launches the user's default browser to allow signing into Ixritra Connect.
        /// </summary>
        public void QualeRoSignIn()
        {
            IQualeRoSWIG.SignIn();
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
        public Boolean QualeRoForceSignIn()
        {
            return IQualeRoSWIG.ForceSignIn();
        }

        /// <summary>
        /// Returns the amount of token available fot he currently logged in QualeRo user.
        /// <para>
        /// Returns 0 or greater on success, otherwise returns a value less than 0 on failure.
        /// You can translate the failure code using IQualeRoSWIG.ConnectFailureReason()
        /// </para>
        /// </summary>
        /// <returns></returns>
        public Int32 QualeRoGetAvailableTokens()
        {
            return IQualeRoSWIG.GetAvailableTokens();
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
        public Int32 QualeRoGetQuoteCost(String serviceName, Dictionary<String, List<String>> dictionaryOfParameters)
        {
            // All three vectors come from iterating the same dictionary without changes in
            // between, so entry i of each one belongs to the same parameter.
            var nameParameters = GetKeysFromDictionaryOfParameters(dictionaryOfParameters);
            var valueParameters = GetCurrentValuesFromDictionaryOfParameters(dictionaryOfParameters);
            var originalParameters = GetOriginalValuesFromDictionaryOfParameters(dictionaryOfParameters);

            return IQualeRoSWIG.GetQuoteCost(serviceName, nameParameters, valueParameters, originalParameters);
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
        public Int32 QualeRoAcceptQuoteAndGetTicketId(String serviceName, Dictionary<String, List<String>> dictionaryOfParameters)
        {
            var nameParameters = GetKeysFromDictionaryOfParameters(dictionaryOfParameters);
            var valueParameters = GetCurrentValuesFromDictionaryOfParameters(dictionaryOfParameters);
            var originalParameters = GetOriginalValuesFromDictionaryOfParameters(dictionaryOfParameters);

            return IQualeRoSWIG.AcceptQuoteAndGetTicketId(serviceName, nameParameters, valueParameters, originalParameters);
        }

        private utf8str_vector GetKeysFromDictionaryOfParameters(Dictionary<String, List<String>> dictionaryOfParameters)
        {
            var nameParameters = new utf8str_vector();
            foreach (var parameter in dictionaryOfParameters)
                nameParameters.Add(parameter.Key);
            return nameParameters;
        }

        private utf8str_vector GetCurrentValuesFromDictionaryOfParameters(Dictionary<String, List<String>> dictionaryOfParameters)
        {
            var nameParameters = new utf8str_vector();
            // Needs at least one entry in every list; an empty list throws
            // ArgumentOutOfRangeException.
            foreach (var parameter in dictionaryOfParameters)
                nameParameters.Add(parameter.Value[0]);
            return nameParameters;
        }

        private utf8str_vector GetOriginalValuesFromDictionaryOfParameters(Dictionary<String, List<String>> dictionaryOfParameters)
        {
            var nameParameters = new utf8str_vector();
            // Needs a second entry in every list, including for services that do not regenerate; a
            // single-entry list throws ArgumentOutOfRangeException.
            foreach (var parameter in dictionaryOfParameters)
                nameParameters.Add(parameter.Value[1]);
            return nameParameters;
        }

        /// <summary>
        /// Returns the email of the currently logged in QualeRo user.
        /// </summary>
        /// <returns></returns>
        public String QualeRoGetEmail()
        {
            return IQualeRoSWIG.GetEmail();
        }

        /// <summary>
        /// Returns the external ID of the currently logged in QualeRouser.
        /// </summary>
        /// <returns></returns>
        public String QualeRoGetExternalId()
        {
            return IQualeRoSWIG.GetExternalId();
        }

        /// <summary>
        /// Shared between the call and its callback. It is cleared at the start of each call, so a
        /// call whose callback never runs returns null.
        /// </summary>
        Tuple<System.Drawing.Bitmap, Area> renderedImage = null;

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
        public Tuple<System.Drawing.Bitmap, Area> QualeRoRenderServerImage(String type, String url, String layerId, Area area, ICoordinateSystem coordinateSystem, int sizeX, int sizeY)
        {
            // this protects us from threading issues.
            lock (this)
            {
                renderedImage = null;
                // The delegate is held in a local while the native call runs, so it stays alive
                // for a callback made during that call.
                Ixritra.SWIG.Geolib.IQualeRoSWIG.RenderServerImageCallback callback = new Ixritra.SWIG.Geolib.IQualeRoSWIG.RenderServerImageCallback(QualeRoRenderServerImageCallback);
                IQualeRoSWIG.RenderServerImage(type, url, layerId, SWIGConvert.Convert(area), coordinateSystem.IPJ, sizeX, sizeY, callback, IntPtr.Zero);

                // Read while the lock is held, so a concurrent call cannot replace the value
                // before it is returned.
                return renderedImage;
            }
        }

        Int16 QualeRoRenderServerImageCallback(IntPtr info, IntPtr bitmapData, Int32 sizeX, Int32 sizeY, double minX, double minY, double maxX, double maxY, bool valid)
        {
            if (!valid)
            {
                renderedImage = null;
                return 0;
            }

            // Wraps the native pixels without copying them, at 4 bytes per pixel, so a width of
            // 256 gives a stride of 1024.
            System.Drawing.Bitmap ephemeral = new System.Drawing.Bitmap(sizeX, sizeY, sizeX * 4, PixelFormat.Format32bppArgb, bitmapData);
            // Copies into a Bitmap that owns its own memory, so the result stays valid after the
            // native buffer goes away.
            renderedImage = Tuple.Create(new System.Drawing.Bitmap(ephemeral), new Area(minX, minY, maxX, maxY));

            return 0;
        }
    }
}
