using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using Ixritra.DAP.API.DataContracts;
using System.ComponentModel;

namespace Ixritra.DAP.API
{
    /// <summary>
    /// This interface provides methods to reproject a set of coordinates from one
    /// coordinate system to another, and to reproject a bounding box. 
    /// </summary>
    [ServiceContract]
    public interface ICoordinateSystemService
    {
        /// <summary>
        /// Reprojects a set of coordinates from one coordinate system to another.
        /// </summary>
        /// <param name="parameters">The reproject coordinate parameters</param>
        /// <returns>The list of reprojected coordinates</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "reproject/points?key={key}")]
        [Description("Reproject a list of points from one coordinate system to another")]
        ListOfPoints ReprojectPoints(string key, ReprojectPointParameters parameters);

        /// <summary>
        /// Reprojects the bounding box provided from the source coordinate system to the destination
        /// coordinate system, and returns the sampled native extents of the request.
        /// </summary>
        /// <param name="parameters">The bounding box to be reprojected, the destination coordinate system and the resolution.</param>
        /// <returns>A BoundingBox object containing the sampled native extents with the CS and unit. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "reproject/boundingbox?key={key}")]
        [Description("Reproject a bounding box from one coordinate system to another")]
        BoundingBox ReprojectBoundingBox(string key, ReprojectBoundingBoxParameters parameters);
    }
}
