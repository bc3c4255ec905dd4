/*
 * Extension methods on an ArcGIS IObjectFactory that create objects by class GUID, open a feature
 * workspace from a directory and wrap one CAD feature class in a layer. A caller typically opens
 * the workspace with CreateRemoteFeatureWorkspace and passes it to CreateCadFeatureLayer.
 */
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;
using Ionic.Zip;
using System.IO;
using System.Windows.Forms;

namespace Ixritra.GX.DrillHole
{
    static class ObjectFactoryExtensions
    {
        public static I CreateRemoteObject<T, I>(this IObjectFactory objFactory)
        {
            return (I)objFactory.Create(typeof(T).GUID.ToString("B"));
        }

        public static IFeatureWorkspace CreateRemoteFeatureWorkspace<F>(this IObjectFactory objFactory, string directoryName)
            where F : IWorkspaceFactory
        {
            IWorkspaceFactory workspaceFactory = CreateRemoteObject<F, IWorkspaceFactory>(objFactory);
            // The "as" cast returns null when the opened workspace is not an IFeatureWorkspace,
            // and that null is returned unchanged.
            IFeatureWorkspace featureWorkspace = workspaceFactory.OpenFromFile(directoryName, 0) as IFeatureWorkspace;
            return featureWorkspace;
        }

        public static IFeatureLayer CreateCadFeatureLayer(this IObjectFactory objFactory, IFeatureWorkspace workspace, string fileName, string geometry)
        {
            IFeatureLayer cadFeatureLayer = CreateRemoteObject<CadFeatureLayerClass, IFeatureLayer>(objFactory);
            // The class is addressed as file plus geometry, e.g. "site.dxf" and "Polyline" give
            // "site.dxf:Polyline", and the layer is named by the geometry part alone.
            IFeatureClass featureClass = workspace.OpenFeatureClass(fileName + ":" + geometry);
            cadFeatureLayer.FeatureClass = featureClass;
            cadFeatureLayer.Name = geometry;
            return cadFeatureLayer;
        }        
    }
}
