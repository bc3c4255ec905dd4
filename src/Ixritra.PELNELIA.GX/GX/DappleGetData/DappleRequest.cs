/*
 * Base type for requests: subclasses do their work in Process and signal the outcome through
 * ReturnValue, which reads returnValue. Subclasses can also turn a GeoXML coordinate-system string
 * into an IIPJ object.
 */
using Ixritra.GX.Controls.Helpers;
using System.ComponentModel;
using System.Diagnostics;
using Ixritra.Core;
using Ixritra.PELNELIA.GX.Seeker;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.GX.DappleGetData
{
    [Translation("core", "GX/DappleGetData")]
    abstract class DappleRequest : GX.Controls.Helpers.TranslateClass
    {
        #region Public Properties

        public bool ReturnValue => returnValue;

        #endregion

        #region Constructors

        protected DappleRequest() { }

        #endregion

        #region Public Methods

        public abstract void Process();
        #endregion

        #region Protected Methods Description
        protected Engine.Core.SWIG.IIPJ MakeCoordinateSystemFromXMLString(string coordinateSystem)
        {
            Engine.Core.SWIG.IIPJ coordinateSystemIipj = Engine.Core.SWIG.IIPJ.ipCreate();
            // The XML is imported into the freshly created object, and the caller gets that
            // object.
            coordinateSystemIipj.sImportGeoXMLStr(coordinateSystem);
            return coordinateSystemIipj;
        }

        #endregion
        #region Fields

        /// <summary>
        /// Starts true, so a request that never clears it reports success.
        /// </summary>
        protected bool returnValue = true;

        #endregion
    }
}
