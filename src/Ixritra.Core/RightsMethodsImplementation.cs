/*
 * Carries out the license, sign-in and server calls behind Rights by forwarding them to the native
 * IQualeRoSWIG and ILM layers. Enum rights become a name and category pair, and dictionaries
 * become parallel string vectors. Native results come back through buffers created with capacity
 * 1024 and are then split or parsed. Image rendering stores its result from a native callback into
 * a shared field, which is read under a lock on the instance.
 */
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace Ixritra.Core
{
    internal class RightsMethodsImplementation : Ixritra.Core.NonGuiTranslateClass, IRightsMethods
    {
        /// <summary>
        /// When set, HasLicenseRight calls this with the right name and category instead of
        /// querying ILM, so the native license check is bypassed.
        /// </summary>
        internal System.Func<string, int, bool> ExternQueryRights;

        /// <summary>
        /// Maps each Right to the name passed through _n and the category number that
        /// HasLicenseRight sends with it. Any value with no case, such as an int cast to Right,
        /// throws SwitchOnEnumerationNotImplemented.
        /// </summary>
        void GetLicenseRightInfo(Rights.Right right, out string rightName, out int rightCategory)
        {
            switch (right)
            {
                case Rights.Right.VOXI_MVI:
                    rightName = NonGuiTranslateClass._n("VOXI MVI");
                    rightCategory = 100;
                    break;
                case Rights.Right.VOXI_EM:
                    rightName = NonGuiTranslateClass._n("VOXI EM");
                    rightCategory = 100;
                    break;
                case Rights.Right.VOXI:
                    rightName = NonGuiTranslateClass._n("VOXI");
                    rightCategory = 100;
                    break;
                case Rights.Right.VOXI_DC_IP:
                    rightName = NonGuiTranslateClass._n("VOXI DC-IP");
                    rightCategory = 100;
                    break;
                case Rights.Right.OasisMontaj:
                    rightName = NonGuiTranslateClass._n("OasisMontaj");
                    rightCategory = 100;
                    break;
                case Rights.Right.GravMagModeling3D:
                    rightName = NonGuiTranslateClass._n("GravMag Modeling 3-D");
                    rightCategory = 105;
                    break;
                case Rights.Right.VALEM:
                    rightName = NonGuiTranslateClass._n("VALEM");
                    rightCategory = 105;
                    break;
                case Rights.Right.GravMagBasic:
                    rightName = NonGuiTranslateClass._n("GravMag Basic Modeling");
                    rightCategory = 105;
                    break;
                case Rights.Right.GravMagIntermediate:
                    rightName = NonGuiTranslateClass._n("GravMag Intermediate Modeling");
                    rightCategory = 105;
                    break;
                case Rights.Right.GravMagAdvanced:
                    rightName = NonGuiTranslateClass._n("GravMag Advanced Modeling");
                    rightCategory = 105;
                    break;
                case Rights.Right.IxritraVoxelTools:
                    rightName = NonGuiTranslateClass._n("Voxel Tools");
                    rightCategory = 100;
                    break;
                case Rights.Right.OM_EDU:
                    rightName = NonGuiTranslateClass._n("Education Edition");
                    rightCategory = 104;
                    break;
                default:
                    throw new SwitchOnEnumerationNotImplemented(right);
            }
        }

        bool HasLicenseRight(string rightName, int rightCategory)
        {
            // With no override, the result is written by the callback given to AP.UsingAP, so it
            // stays false if that callback is never run.
            if (ExternQueryRights == null)
            {
                bool hasRight = false;

                // AP is a Ixritra internal class.  Ixritra.Core.AP.UsingAP
                AP.UsingAP((ap) =>
                {
                    hasRight = ILM.bHaveIntrinsic(ap, rightName, rightCategory);
                });

                return hasRight;
            }
            else
            {
                return ExternQueryRights(rightName, rightCategory);
            }
        }


        public bool HaveLicenseRight(Rights.Right right)
        {
            // For example, Right.VALEM resolves to "VALEM" with category 105, and that pair
            // decides the answer.
            GetLicenseRightInfo(right, out string rightName, out int rightCategory);
            return HasLicenseRight(rightName, rightCategory);
        }

        public bool IsLicenseSupported()
        {
            var result = false;
            // Same capture pattern as HasLicenseRight: result stays false unless the AP callback
            // runs.
            AP.UsingAP((ap) =>
            {
                result = ILM.bLicenseSupported(ap);
            });

            return result;
        }


        public bool IsQualeRoSignedIn()
        {
            return IQualeRoSWIG.bIsSignedIn();
        }

        public bool IsSiteOnline()
        {
            return IQualeRoSWIG.bIsSiteOnline();
        }

        public void QualeRoSignIn()
        {
            IQualeRoSWIG.SignIn();
        }

        public bool QualeRoForceSignIn()
        {
            return IQualeRoSWIG.ForceSignIn();
        }

        public bool QualeRoGetTicket(string serviceName, Dictionary<string, List<string>> dictionaryOfParameters, out string ticketIdentifier, out string missingRights, out string missingRightsErrorStr)
        {
            // The three vectors are filled by enumerating the same unchanged dictionary, so entry
            // i of each lines up. Every value list needs at least two items, or indexing item 1
            // throws ArgumentOutOfRangeException.
            var keysColl = GetKeysFromDictionaryOfParameters(dictionaryOfParameters);
            var curColl = GetCurrentValuesFromDictionaryOfParameters(dictionaryOfParameters);
            var origColl = GetOriginalValuesFromDictionaryOfParameters(dictionaryOfParameters);
            // Only the outputs for the path taken are filled: the ticket on success, or the two
            // missing-rights strings on failure. The rest stay null.
            ticketIdentifier = null;
            missingRights = null;
            missingRightsErrorStr = null;

            var buffer = new UTF8RefString(string.Empty, 1024);
            var buffer2 = new UTF8RefString(string.Empty, 1024);

            // The first buffer is shared: it holds the ticket identifier when the call succeeds
            // and the missing rights when it fails, while the second is only read on failure.
            if (IQualeRoSWIG.GetTicket(serviceName, keysColl, curColl, origColl, ref buffer, buffer.Capacity, ref buffer2, buffer2.Capacity))
            {
                ticketIdentifier = buffer.ToString();
                return true;
            }
            else
            {
                missingRights = buffer.ToString();
                missingRightsErrorStr = buffer2.ToString();
                return false;
            }
        }

        public bool QualeRoGetRights(Rights.Product productName, out Dictionary<string, double> listOfRightsAndDaysLeft)
        {
            var buffer = new UTF8RefString(string.Empty, 1024);
            var buffer2 = new UTF8RefString(string.Empty, 1024);

            // Created before the native call so the out argument is never null, even on failure. A
            // false return from inside the loop may leave it partly filled.
            listOfRightsAndDaysLeft = new Dictionary<string, double>();

            if (IQualeRoSWIG.GetRights(productName.ToString(), ref buffer, buffer.Capacity, ref buffer2, buffer2.Capacity))
            {
                // Both buffers hold ';'-separated lists matched by position, with empty entries
                // dropped. For example, "A;B" and "30;5.5" give A with 30 and B with 5.5.
                var rights = buffer.ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                var daysLeft = buffer2.ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                // A count mismatch means the lists cannot be paired, so the whole query reports
                // failure.
                if (rights.Count != daysLeft.Count)
                {
                    return false;
                }

                double days = 0;

                for (int i = 0; i < rights.Count; ++i)
                {
                    // double.TryParse uses the current culture, so the day values must match its
                    // number format; one bad entry fails the query.
                    if (!double.TryParse(daysLeft[i], out days))
                    {
                        return false;
                    }

                    // A right name repeated in the list makes Dictionary.Add throw
                    // ArgumentException.
                    listOfRightsAndDaysLeft.Add(rights[i], days);
                }

                return true;
            }

            return false;
        }

        Ixritra.Engine.Core.SWIG.utf8str_vector GetKeysFromDictionaryOfParameters(Dictionary<string, List<string>> dictionaryOfParameters)
        {
            Ixritra.Engine.Core.SWIG.utf8str_vector vector = new Ixritra.Engine.Core.SWIG.utf8str_vector();

            foreach (var pair in dictionaryOfParameters)
            {
                vector.Add(pair.Key);
            }

            return vector;
        }

        /// <summary>
        /// Takes the first list item of each entry, the current value.
        /// </summary>
        Ixritra.Engine.Core.SWIG.utf8str_vector GetCurrentValuesFromDictionaryOfParameters(Dictionary<string, List<string>> dictionaryOfParameters)
        {
            Ixritra.Engine.Core.SWIG.utf8str_vector vector = new Ixritra.Engine.Core.SWIG.utf8str_vector();

            foreach (var pair in dictionaryOfParameters)
            {
                vector.Add(pair.Value[0]);
            }

            return vector;
        }

        /// <summary>
        /// Takes the second list item of each entry, the original value. Lists with fewer than two
        /// items throw here.
        /// </summary>
        Ixritra.Engine.Core.SWIG.utf8str_vector GetOriginalValuesFromDictionaryOfParameters(Dictionary<string, List<string>> dictionaryOfParameters)
        {
            Ixritra.Engine.Core.SWIG.utf8str_vector vector = new Ixritra.Engine.Core.SWIG.utf8str_vector();

            foreach (var pair in dictionaryOfParameters)
            {
                vector.Add(pair.Value[1]);
            }

            return vector;
        }

        public string QualeRoGetEmail()
        {
            return IQualeRoSWIG.GetEmail();
        }

        public string QualeRoGetExternalId()
        {
            return IQualeRoSWIG.GetExternalId();
        }

        public string QualeRoGetProfileUrl()
        {
            return IQualeRoSWIG.GetProfileUrl();
        }

        public string QualeRoGetPurchaseUrl(string rights)
        {
            return IQualeRoSWIG.GetPurchaseUrl(rights);
        }

        public void AuthenticateAndNavigate(string url)
        {
            IQualeRoSWIG.AuthenticateAndNavigate(url);
        }

        /// <summary>
        /// Shared between QualeRoRenderServerImage and its callback. It is cleared at the start of
        /// each render and then written by the callback.
        /// </summary>
        private Tuple<Bitmap, Area> renderedImage;

        public Tuple<Bitmap, Area> QualeRoRenderServerImage(string type, string url, string layerId, Ixritra.Core.Area area,
            ICoordinateSystem coordinateSystem, int sizeX, int sizeY)
        {
            // Locking the instance keeps concurrent renders from sharing the field, so the value
            // returned is the one the callback stored during this call's RenderServerImage.
            lock (this)
            {
                // Cleared first, so a render whose callback never runs returns null.
                renderedImage = null;
                var callback = new IQualeRoSWIG.RenderServerImageCallback(QualeRoRenderServerImageCallback);
                Ixritra.Engine.Core.SWIG.IQualeRoSWIG.RenderServerImage(type, url, layerId, SWIGConvert.Convert(area), 
                    coordinateSystem.IPJ, sizeX, sizeY, callback, IntPtr.Zero);

                // Read inside the lock, so a render running at the same time cannot replace the
                // value before it is returned.
                return renderedImage;
            }
        }

        /// <summary>
        /// An invalid result clears the field; otherwise the pixels and their extent are stored. It
        /// returns 0 in both cases.
        /// </summary>
        short QualeRoRenderServerImageCallback(IntPtr info, IntPtr bitmapData, int sizeX, int sizeY, double minX, 
            double minY, double maxX, double maxY, bool valid)
        {
            if (!valid)
            {
                renderedImage = null;
                return 0;
            }

            // Wraps the native pixel memory without copying it. The stride is four bytes per pixel
            // for 32bpp ARGB, so a width of 256 gives 1024 bytes per row.
            Bitmap newBitMap = new Bitmap(sizeX, sizeY, sizeX * 4, PixelFormat.Format32bppArgb, bitmapData);
            // new Bitmap(newBitMap) copies the pixels into a bitmap that owns its own memory, so
            // the returned image does not point at the native buffer.
            renderedImage = Tuple.Create(new Bitmap(newBitMap), new Area(minX, minY, maxX, maxY));
            return 0;
        }

        /// <summary>
        /// Log GED performance metric
        /// </summary>
        /// <param name="eventType">Category or class key</param>
        /// <param name="eventName">Function or class name</param>
        /// <param name="version">Optional version of product.  If blank, will capture version automatically from APIInfo().</param>
        /// <param name="parameters">eventName parameters</param>
        public void LogPerformance(string eventType, string eventName, string version, Dictionary<string, string> parameters)
        {
            // Keys and values are added in one pass, so index i of each vector belongs to the same
            // parameter. A null dictionary throws here.
            Ixritra.Engine.Core.SWIG.utf8str_vector keys = new utf8str_vector();
            Ixritra.Engine.Core.SWIG.utf8str_vector values = new utf8str_vector();

            foreach (KeyValuePair<string, string> param in parameters)
            {
                keys.Add(param.Key);
                values.Add(param.Value);
            }

            // Passed empty, so no key is listed as sensitive.
            Ixritra.Engine.Core.SWIG.utf8str_vector sensitiveKeys = new Ixritra.Engine.Core.SWIG.utf8str_vector();

            Ixritra.Engine.Core.SWIG.IQualeRoSWIG.LogActivity(Ixritra.Engine.Core.SWIG.LogClass.Performance, eventType, eventName, version, keys, values, sensitiveKeys);
        }

        public System.IDisposable MakeMathExpressionLogFilterContext()
        {
            // The filter is added when the context is built, and it is removed on Dispose only if
            // this call added it.
            return new MetricLogFilterContext("MathExpression");
        }
    }
}
