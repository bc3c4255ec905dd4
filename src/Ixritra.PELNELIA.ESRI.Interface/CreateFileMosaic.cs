/*
 * Creates a new file geodatabase at the given path holding an empty mosaic dataset named "mosaic",
 * the name AddRasterToFileMosaic later opens. The dataset's spatial reference comes from the
 * supplied ESRI projection string or, when that is null or empty, defaults to WGS 1984 geographic
 * coordinates.
 */
using System;
using System.IO;

using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    internal class CreateFileMosaic
    {
        private string filename;
        private string prjSr;

        public CreateFileMosaic(string filename, string prjSr)
        {
            this.filename = filename;
            this.prjSr = prjSr;
        }

        public void CreateDataset()
        {
            IWorkspaceFactory workspaceFactory = new FileGDBWorkspaceFactoryClass();
            // An existing geodatabase at the path stops the run before anything is created, so
            // nothing is overwritten.
            if (workspaceFactory.IsWorkspace(this.filename)) {
                throw new System.ApplicationException(
                    "The file geodatabase " + this.filename + " already exists. Please, either remove the associated service or use a different name.");
            }
            // The path is split so the geodatabase is created as the named entry inside its parent
            // folder.
            IWorkspaceName workspaceName = workspaceFactory.Create(
                Path.GetDirectoryName(this.filename), Path.GetFileName(this.filename), null, 0
            );
            IName name = (IName)workspaceName; 
            IWorkspace workspace = (IWorkspace)name.Open();

            ISpatialReferenceFactory spatialReferenceEnvironment = new SpatialReferenceEnvironmentClass(); 
            ISpatialReference spatialReference = null;
            int bytesRead;

            if (!string.IsNullOrEmpty(prjSr)) {
                spatialReferenceEnvironment.CreateESRISpatialReference(prjSr, out spatialReference, out bytesRead);
            } else {
                spatialReference =
                    spatialReferenceEnvironment.CreateGeographicCoordinateSystem((int)esriSRGeoCSType.esriSRGeoCS_WGS1984);
            }

            ICreateMosaicDatasetParameters parameters = new CreateMosaicDatasetParametersClass();
            IMosaicWorkspaceExtensionHelper extHelper = new MosaicWorkspaceExtensionHelperClass();     
            IMosaicWorkspaceExtension extension = extHelper.FindExtension(workspace); 
            // Default creation parameters are used with an empty configuration keyword.
            extension.CreateMosaicDataset("mosaic", spatialReference, parameters, "");
        }
    }
}
