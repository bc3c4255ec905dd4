using System;
using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// IMapView provides wraps standard Map View functionality in one object.
    /// </summary>
    public interface IMapView : IDisposable
    {
        /// <summary>
        /// Creates a new Group handle with the specified name.
        /// </summary>
        /// <param name="groupName">The name of the group.</param>
        /// <returns>A IMapGroup handle for the newly created Map.</returns>
        IMapGroup CreateGroupHandle(string groupName);

        /// <summary>
        /// Creates a new Plane handle with the specified name.
        /// </summary>
        /// <param name="planeName">The name of the plane.</param>
        /// <returns>A IMapPlane handle for the newly created Map.</returns>
        IMapPlane CreatePlaneHandle(string planeName);

        /// <summary>
        /// A collection of the root groups in this map view that are voxels.
        /// </summary>
        IEnumerable<IMapGroup> GetVoxdGroups();

        /// <summary>
        /// Locks the 3d view.
        /// </summary>
        void Lock3D();

        /// <summary>
        /// Ends rendering on a 3d view.
        /// </summary>
        void EndRender3D();

        /// <summary>
        /// Unlocks the 3d view.
        /// </summary>
        void Unlock3D();
    }
}
