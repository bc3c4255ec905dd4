using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Map
{
    /// <summary>
    /// Wraps a native view. Disposing the wrapper destroys the native view and then releases the
    /// managed proxy.
    /// </summary>
    internal class MapViewImplementation : NonGuiTranslateClass, IMapView
    {
        internal IMView mview;
        internal MapViewImplementation(IMView mview)
        {
            // Null is rejected so every later member can assume a live view.
            if (mview == null)
                throw new ArgumentNullException(nameof(MapView), "Map view cannot be null.");
            this.mview = mview;
        }

        /// <summary>
        /// Releases the view.
        /// </summary>
        public void Dispose()
        {
            // Destroy runs before Dispose so the native object is released while the proxy is
            // still valid.
            mview.Destroy();
            mview.Dispose();
        }

        #region Mapgroup Interactions

        /// <summary>
        /// Returns main group handle interface.
        /// </summary>
        /// <param name="groupName">Name of the group.</param>
        /// <returns>Group handle.</returns>
        /// <remarks>
        /// Use this function to obtain a group handle for the <paramref name="groupName"/>.
        /// This method works whether or not the group actually exist. Use the properties such as IsPresent.
        /// </remarks>
        public IMapGroup CreateGroupHandle(string groupName) => new MapGroupImplementation(mview, groupName);

        #endregion

        #region Mapplane Interactions

        /// <summary>
        /// Creates a new map plane
        /// </summary>
        /// <param name="planeName"></param>
        /// <returns></returns>
        public IMapPlane CreatePlaneHandle(string planeName) => new MapPlaneImplementation(mview, planeName);

        #endregion

        #region Exporting API

        /// <summary>
        /// Locks the map 3D rendering pipeline so that drawing operations are able to be executed
        /// </summary>
        public void Lock3D() => mview.Lock3D();

        /// <summary>
        /// Ends a 3D render pass. It is meant to be called between Lock3D and Unlock3D.
        /// </summary>
        public void EndRender3D() => mview.EndRender3D();

        /// <summary>
        /// Unlocks the map 3D rendering pipeline
        /// </summary>
        public void Unlock3D() => mview.Unlock3D();


        /// <summary>
        /// Renders a voxel to the map
        /// </summary>
        /// <param name="vox"></param>
        /// <param name="groupName"></param>
        /// <param name="itr"></param>
        /// <param name="scaleFactor"></param>
        /// <param name="heightBaseRatio"></param>
        /// <param name="maxBaseSize"></param>
        /// <param name="cutoffValue"></param>
        /// <param name="maxVectors"></param>
        public void DrawVoxelVectors(IVoxel vox, string groupName, IImageTransform itr, double scaleFactor, double heightBaseRatio, double maxBaseSize, double cutoffValue, int maxVectors)
        {
            // The casts require the concrete voxel and image transform implementations. Other
            // implementations throw InvalidCastException.
            int returnValue = mview.sDrawVoxelVectorsAsCones(((VoxelImplementation)vox).vox, groupName, ((ImageTransformImplementation)itr).iitr, scaleFactor, heightBaseRatio, maxBaseSize, cutoffValue, maxVectors);
            if (returnValue != 0)
                throw new UnmanagedException(_n("sDrawVoxelVectorsAsCones"));
        }
        #endregion

        #region Getting Groups

        /// <summary>
        /// Get a list of all the grid groups in this view
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IMapGroup> GetGridGroups()
        {
            return GetGroups((groupId) => mview.bIsGroupGrid(groupId));
        }

        /// <summary>
        /// Get a list of all the voxd groups in this view
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IMapGroup> GetVoxdGroups()
        {
            return GetGroups((groupId) => mview.bIsGroupVOXD(groupId));
        }

        /// <summary>
        /// Get a list of all the Vector3D groups in this view
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IMapGroup> GetVECTOR3DGroups()
        {
            return GetGroups((groupId) => mview.bIsGroupVECTOR3D(groupId));
        }


        /// <summary>
        /// Gets a list of all 3D object groups in the view
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IMapGroup> Get3DGroups()
        {
            return GetGroups(groupId => mview.bIsGroup3DObject(groupId));
        }

        /// <summary>
        /// Gets a list of group handlers based off a function that receives a groupId
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        private IEnumerable<IMapGroup> GetGroups(Func<int, bool> filter)
        {
            // The list is built eagerly, so the result is a snapshot of the groups at the time of
            // the call.
            List<MapGroupImplementation> groups = new List<MapGroupImplementation>();

            // Group ids are assumed to run contiguously from 0 to the group count minus one. If
            // the count is zero, the result is empty.
            foreach (int i in Enumerable.Range(0, mview.lNumGroups()))
            {
                if (filter(i))
                {
                    // The name buffer holds 256 bytes of UTF-8. Longer names depend on how the
                    // native call truncates.
                    const int arraySize = 256;
                    UTF8RefString nameArray = new UTF8RefString(string.Empty, arraySize);
                    var returnValue = mview.sGroupName(i, ref nameArray, arraySize);
                    if (returnValue != 0)
                        throw new UnmanagedException(_n("sGroupName"));
                    // Each handle is keyed only by name, so it refers to the group with that name
                    // rather than to this index.
                    groups.Add(new MapGroupImplementation(mview, nameArray.m_strRef));
                }
            }
            return groups;
        }
        #endregion
    }
}
