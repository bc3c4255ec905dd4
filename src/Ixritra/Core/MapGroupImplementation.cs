/*
 * Wraps one named group inside a map view handle so callers can test for, show, hide, delete and
 * configure it. Each group-level operation looks the id up afresh from Name with lFindGroup, then
 * runs either through AssumePresentAndDo, which throws when the group is missing, or DoIfPresent,
 * which silently skips. An unmanaged call that returns anything other than 0 becomes an
 * UnmanagedException naming that call. Two instances are equal when their names match, whichever
 * view they hold.
 */
using System;
using Ixritra.SWIG.Geolib;
using System.IO;

namespace Ixritra.Core
{
    internal class MapGroupImplementation : NonGuiTranslateClass, IMapGroup, IEquatable<MapGroupImplementation>
    {
        private IMView mview;

        #region IMapGroup Members


        /// <summary>
        /// Group name
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// Builds its own view through the replaceable CreateIMView delegate and stores the name
        /// unchanged, unlike the public constructor.
        /// </summary>
        internal MapGroupImplementation(SWIG.Geolib.IMap map, string name, MVIEW_MODE mode)
        {
            mview = CreateIMView(map, name, mode);
            Name = name;
        }

        #endregion IMapGroup Members

        public MapGroupImplementation(IMView mview, string name)
        {
            this.mview = mview;
            Name = name;
            RemoveInvalidCharsFromName();
        }

        /// <summary>
        /// Replaces each character reported by Path.GetInvalidFileNameChars with an underscore, so
        /// "a/b" becomes "a_b"; all later lookups and equality use the cleaned name.
        /// </summary>
        private void RemoveInvalidCharsFromName()
        {
            foreach (char invalidChar in Path.GetInvalidFileNameChars())
            {
                Name = Name.Replace(invalidChar, '_');
            }
        }

        #region IEquatable<MapGroup> implementation

        /// <summary>
        /// A null or an object of another type casts to null and so compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as MapGroupImplementation);
        }

        /// <summary>
        /// Uses Name alone, matching Equals, so handles on different views with one name hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public bool Equals(MapGroupImplementation other)
        {
            if (other == null)
            {
                return false;
            }
            return Name.Equals(other.Name);
        }

        #endregion //IEquatable<MapGroup> implementation

        /// <summary>
        /// Does nothing when the group is absent, and throws only if it exists and the delete
        /// returns non-zero.
        /// </summary>
        public void DeleteIfPresent()
        {
            DoIfPresent
            (
                groupId =>
                {
                    if (0 != mview.sDelGroup(groupId))
                    {
                        throw new UnmanagedException(_n("sDelGroup"));
                    }
                }
            );
        }

        public bool IsPresent
        {
            get
            {
                return (mview.lFindGroup(Name) != -1);
            }
        }

        public bool IsAbsent
        {
            get { return !IsPresent; }
        }

        public void Show()
        {
            SetVisible(true);
        }

        public void Hide()
        {
            SetVisible(false);
        }

        /// <summary>
        /// Clearing every mark before marking this group leaves only this group marked when
        /// sHideGroups applies !isVisible. Throws if the group is absent.
        /// </summary>
        public void SetVisible(bool isVisible)
        {
            AssumePresentAndDo(
                groupId =>
                {
                    if (0 != mview.sMarkAllGroups(false))
                    {
                        throw new UnmanagedException(_n("sMarkAllGroups"));
                    }
                    if (0 != mview.sMarkGroup(groupId, true))
                    {
                        throw new UnmanagedException(_n("sMarkGroup"));
                    }
                    if (0 != mview.sHideGroups(true, !isVisible))
                    {
                        throw new UnmanagedException(_n("sHideGroups"));
                    }
                }
            );
        }

        /// <summary>
        /// Skips silently when the group is absent, but throws if the group exists and yields no
        /// voxel display object.
        /// </summary>
        public void HideVoxelDisplayBoxIfPreset()
        {
            DoIfPresent(
                groupId =>
                {
                    IVOXD voxd = mview.ipGetVOXD(groupId);
                    if (voxd == null)
                    {
                        throw new UnmanagedException(_n("ipGetVOXD"));
                    }
                    voxd.SetDisplayBox(false);
                }
                );
        }

        /// <summary>
        /// Does not check presence; starts a new stream group under Name and returns a stream
        /// wrapper over the same view.
        /// </summary>
        public IGroupStream CreateNewStreamGroup()
        {
            if (0 != mview.sGroupStream(Name, MVIEW_GROUP.GROUP_NEW))
            {
                throw new UnmanagedException(_n("sGroupStream"));
            }
            return new GroupStreamImplementation(mview);
        }

        /// <summary>
        /// Both this group and a plane named polygonPlane.Name must exist in this view; a missing
        /// plane is reported as an lFindPlane failure.
        /// </summary>
        public void SetPlane(IMapPlane polygonPlane)
        {
            AssumePresentAndDo(
                groupId =>
                {
                    int planeId = mview.lFindPlane(polygonPlane.Name);
                    if (planeId == -1)
                    {
                        throw new UnmanagedException(_n("lFindPlane"));
                    }
                    if (0 != mview.sSetGroupPlane(groupId, planeId))
                    {
                        throw new UnmanagedException(_n("sSetGroupPlane"));
                    }
                }
            );
        }

        /// <summary>
        /// Builds a temporary aggregation from the grid, using a linear zone transform and the
        /// given colour table, then adds it to the view under this group's name.
        /// </summary>
        public void CreateAggregationGroup(string gridFileName, string colorTable, bool saveImageTransformToMeta = true, double contourInterval = -1e32)
        {
            IAGG GSP = null;
            try
            {
                GSP = IAGG.ipCreate();
                if (GSP == null)
                {
                    throw new UnmanagedException(_n("IAGG.ipCreate"));
                }
                // Layer grid into Aggregation
                if (0 != GSP.sLayerIMG(gridFileName, ITR_ZONE.ITR_ZONE_LINEAR, colorTable, contourInterval, saveImageTransformToMeta))
                {
                    throw new UnmanagedException(_n("sLayerIMG"));
                }
                if (0 != mview.sAggregation(GSP, Name))
                {
                    throw new UnmanagedException(_n("sAggregation"));
                }
            }
            finally
            {
                // Null only when ipCreate failed; otherwise the aggregation is destroyed on
                // success and failure alike.
                if (GSP != null)
                {
                    GSP.Destroy();
                }
            }
        }

        /// <summary>
        /// Throws, reporting lFindGroup, when the lookup gives -1; the id is not cached between
        /// calls.
        /// </summary>
        private void AssumePresentAndDo(Action<int> action)
        {
            int groupId = mview.lFindGroup(Name);
            if (groupId != -1)
            {
                action(groupId);
            }
            else
            {
                throw new UnmanagedException(_n("lFindGroup"));
            }
        }

        private void DoIfPresent(Action<int> action)
        {
            int groupId = mview.lFindGroup(Name);
            if (groupId != -1)
            {
                action(groupId);
            }
        }

        internal IMView getIMView() { return mview; }

        /// <summary>
        /// Static and assignable, so replacing it changes how every later instance built by the
        /// internal constructor gets its view.
        /// </summary>
        internal static Func<SWIG.Geolib.IMap, string, MVIEW_MODE, IMView> CreateIMView = (map, name, mode) => IMView.ipCreate(map, name, mode);
    }
}
