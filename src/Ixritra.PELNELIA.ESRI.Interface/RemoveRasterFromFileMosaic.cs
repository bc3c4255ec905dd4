/*
 * Removes one catalog item from a file geodatabase mosaic dataset by object id, then rebuilds the
 * dataset boundary. The mosaic dataset inside the geodatabase is always opened under the fixed
 * name "mosaic".
 */
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using System;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    class RemoveRasterFromFileMosaic
    {
        private string mosaicFile;
        private long objectId;

        public RemoveRasterFromFileMosaic(string mosaicFile, long objectId)
        {
            this.mosaicFile = mosaicFile;
            this.objectId = objectId;
        }

        public void RemoveRaster()
        {
            IWorkspaceFactory workspaceFactory = new FileGDBWorkspaceFactoryClass();
            IWorkspace aWorkspace = workspaceFactory.OpenFromFile(
                    this.mosaicFile, 0);
            IMosaicWorkspaceExtensionHelper extHelper = new MosaicWorkspaceExtensionHelperClass();
            IMosaicWorkspaceExtension aMosaicWSExt = extHelper.FindExtension(aWorkspace);
            IMosaicDataset aMosaicDataset = aMosaicWSExt.OpenMosaicDataset("mosaic");

            DeleteOID(aMosaicDataset, this.objectId);

            IMosaicDatasetOperation mosaicDatasetOperation = (IMosaicDatasetOperation)aMosaicDataset;
            IBuildBoundaryParameters buildBoundaryParameters = new BuildBoundaryParametersClass();
            buildBoundaryParameters.UpdateBoundary = true;
            // The boundary is rebuilt with UpdateBoundary set, after the catalog row is deleted;
            // no progress tracker is passed.
            mosaicDatasetOperation.BuildBoundary(buildBoundaryParameters, null);
        }

        private bool DeleteOID(IMosaicDataset mosaic, Int64 oid)
        {
            bool deleted = true;

            IQueryFilter queryFilter = new QueryFilterClass();
            // Builds a where clause such as "OBJECTID = 42" from the catalog's own OID field name.
            queryFilter.WhereClause = mosaic.Catalog.OIDFieldName + " = " + oid;

            ISchemaLock schemaLock = mosaic.Catalog as ISchemaLock;

            // An exclusive schema lock is held while the update cursor deletes rows; the finally
            // drops it back to shared even if the delete throws.
            schemaLock.ChangeSchemaLock(esriSchemaLock.esriExclusiveSchemaLock);

            try
            {
                IFeatureCursor cursor = mosaic.Catalog.Update(queryFilter, false);
                // Every feature that matches the clause is deleted; an id with no match deletes
                // nothing and raises no error.
                for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
                {
                    deleted = true;
                    feature.Delete();
                }

            }
            finally
            {
                schemaLock.ChangeSchemaLock(esriSchemaLock.esriSharedSchemaLock);
            }

            return deleted;
        }
    }
}
