/*
 * Wraps an open map view handle and hands out group and plane wrappers that share it. It passes
 * the 3D lock and render calls straight through and lists the groups that hold voxel displays.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable CheckNamespace
namespace Ixritra.Core
{
    internal class MapViewImplementation : NonGuiTranslateClass, IMapView
    {
        #region IMapView Members
        /// <summary>
        /// Construct from a SWIG IMapView object
        /// </summary>
        /// <param name="mview">SWIG IMView object</param>
        internal MapViewImplementation(SWIG.Geolib.IMView mview)
        {
            // Rejecting null here lets every later member use mview without a check.
            if (mview == null)
            {
                throw new ArgumentNullException("MapView", "Map view cannot be null.");
            }
            this.mview = mview;
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            // Destroys the unmanaged view before disposing its wrapper; group and plane handles
            // made from this view share it.
            mview.Destroy();
            mview.Dispose();
        }

        /// <summary>
        /// Builds a handle only; the group need not exist, and the group constructor sanitizes the
        /// name.
        /// </summary>
        public IMapGroup CreateGroupHandle(string groupName)
        {
            return new MapGroupImplementation(mview, groupName);
        }

        public IMapPlane CreatePlaneHandle(string planeName)
        {
            return new MapPlaneImplementation(mview, planeName);
        }

        public void Lock3D()
        {
            mview.Lock3D();
        }

        public void EndRender3D()
        {
            mview.EndRender3D();
        }

        public void Unlock3D()
        {
            mview.Unlock3D();
        }

        public IEnumerable<IMapGroup> GetVoxdGroups()
        {
            return GetGroups(groupId => mview.bIsGroupVOXD(groupId));
        }

        #endregion IMapView Members

        /// <summary>
        /// Collects eagerly: ids 0 to lNumGroups()-1 are filtered, and each kept id's name is read
        /// into a 256-character buffer. With three groups where only id 1 passes, one handle is
        /// returned.
        /// </summary>
        private IEnumerable<IMapGroup> GetGroups(Func<int, bool> filter)
        {
            List<MapGroupImplementation> groupList = new List<MapGroupImplementation>();
            foreach (int groupId in Enumerable.Range(0, mview.lNumGroups()).Where(groupId => filter(groupId)))
            {
                UTF8RefString buff = new UTF8RefString(string.Empty, 256);
                if (0 != mview.sGroupName(groupId, ref buff, 256))
                {
                    throw new UnmanagedException(_n("sGroupName"));
                }
                groupList.Add(new MapGroupImplementation(mview, buff.m_strRef));
            }
            return groupList;
        }

        internal SWIG.Geolib.IMView mview;
    }
}
