/*
 * Disposable map view, implemented by MapViewImplementation, whose Dispose destroys the engine
 * view. It hands out group and plane handles by name, lists groups filtered by kind, exposes the
 * Lock3D, EndRender3D and Unlock3D calls, and draws voxel vectors as cones.
 */
using Ixritra.Core;
using System;
using System.Collections.Generic;

namespace Ixritra.Map
{
    public interface IMapView : IDisposable
    {
        IMapGroup CreateGroupHandle(string groupName);

        IMapPlane CreatePlaneHandle(string planeName);

        IEnumerable<IMapGroup> GetGridGroups();

        IEnumerable<IMapGroup> GetVoxdGroups();

        IEnumerable<IMapGroup> GetVECTOR3DGroups();

        IEnumerable<IMapGroup> Get3DGroups();

        void Lock3D();

        void EndRender3D();

        void Unlock3D();

        void DrawVoxelVectors(IVoxel vox, string groupName, IImageTransform itr, double scaleFactor, double heightBaseRatio, double maxBaseSize, double cutoffValue, int maxVectors);
    }
}
