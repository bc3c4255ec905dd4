/*
 * Holds what one dataset extraction needs besides the server link: a title, an optional metadata
 * stylesheet name, map flags, and its own copy of the extract coordinate system with its bounding
 * box. The constructor clears the CSYS lineage sources and parameters, so each new instance starts
 * from an empty lineage record. SetDatasetExtents must be given a non-null coordinate system
 * before SetLineageParameter runs, because that method reads both the projection and the box. The
 * held IIPJ is destroyed when it is replaced and in Dispose.
 */
using Ixritra.GX.DappleGetData.FileConnectors;
using GeoEngine.Core.GXNet;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.Engine.Core.SWIG;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData
{
    [Translation("core", "GX/DappleGetData")]
    public class DatasetExtractInformation : TranslateClass, System.IDisposable
    {
        public string DatasetTitle { get { return datasetTitle; } }

        public string MetadataStylesheet { get; set; }

        private IIPJ extractCoordinateSystem;
        public IIPJ ExtractCoordinateSystem => extractCoordinateSystem;

        /// <summary>
        /// Builds a CIPJ from the held projection each time it is called; DownloadMetadata disposes
        /// the one it gets in a finally block.
        /// </summary>
        public CIPJ Create_ExtractCoordinateSystem_CIPJ()
        {
            return DownloadHelpers.CreateCIPJFromIIPJ(extractCoordinateSystem);
        }

        private BoundingBox extractExtents;
        public BoundingBox ExtractExtents => extractExtents;

        public bool NewMap { get { return newMap; } set { newMap = value; } }

        private bool newMap = true;

        public bool MapIs3D { get; set; }

        private readonly string datasetTitle;

        /// <summary>
        /// Initializes class with provided dataset description <paramref name="_datasetTitle"/>
        /// </summary>
        public DatasetExtractInformation(string _datasetTitle)
        {
            datasetTitle = _datasetTitle;
            CSYS.ClearLineageSources();
            CSYS.ClearLineageParameters();
        }

        public void SetDatasetExtents(IIPJ _coordinateSystem, BoundingBox _boundingBox)
        {
            // The previous copy is destroyed before it is replaced, so repeated calls don't pile
            // up native projections. A null coordinate system leaves both the projection and the
            // extents null.
            if (extractCoordinateSystem != null)
                extractCoordinateSystem.Destroy();
            extractCoordinateSystem = null;
            extractExtents = null;

            if (_coordinateSystem != null)
            {
                // Creates a new IIPJ owned by this instance and fills it through sCopy, so the
                // Destroy calls in this class act only on that instance.
                extractCoordinateSystem = IIPJ.ipCreate();
                extractCoordinateSystem.sCopy(_coordinateSystem);
                // The box is stored only when a coordinate system is given, so extents never exist
                // here without a projection.
                extractExtents = _boundingBox;
            }
        }

        public void SetLineageParameter()
        {
            CSYS.AddLineageParameter("FIND_DATA::Title", datasetTitle);
            string strCoordinateSystem = string.Empty;
            // Requires a projection and a box stored by SetDatasetExtents; with either one null
            // these calls throw.
            extractCoordinateSystem.sGetESRI(ref strCoordinateSystem);
            CSYS.AddLineageParameter("FIND_DATA::CoordinateSystem", strCoordinateSystem);
            CSYS.AddLineageParameter("FIND_DATA::MinX", extractExtents.MinX.ToString());
            CSYS.AddLineageParameter("FIND_DATA::MinY", extractExtents.MinY.ToString());
            CSYS.AddLineageParameter("FIND_DATA::MaxX", extractExtents.MaxX.ToString());
            CSYS.AddLineageParameter("FIND_DATA::MaxY", extractExtents.MaxY.ToString());
        }

        public void Dispose()
        {
            if (extractCoordinateSystem != null)
                extractCoordinateSystem.Destroy();
            extractCoordinateSystem = null;
        }
    }
}
