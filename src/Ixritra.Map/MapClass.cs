using System;
using System.Drawing;
using System.IO;
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Map
{
    /// <summary>
    /// <para>
    /// This group class is an interface wrapper for the map group (MP_MV_GROUP) class.
    /// </para>
    /// </summary>
    /// <remarks>
    /// These objects not thread safe.
    /// <para>
    /// Equals does a string compare after converting any invalid characters to an underscore.
    /// </para>
    /// </remarks>
    public interface IMapGroup
    {
        /// <summary>
        /// MVIEW group name given in the constructor.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Delete the group if it's present: we don't raise an exception.
        /// </summary>
        void DeleteIfPresent();

        /// <summary>
        /// Is the group present?
        /// </summary>
        bool IsPresent { get; }

        /// <summary>
        /// Is the group not present?
        /// </summary>
        bool IsAbsent { get; }

        /// <summary>
        /// Is the group shown?
        /// </summary>
        bool IsShown { get; }

        /// <summary>
        /// Is the group hidden (not shown)
        /// </summary>
        bool IsHidden { get; }

        /// <summary>
        /// Show the group.
        /// </summary>
        void Show();

        /// <summary>
        /// Hide the group.
        /// </summary>
        void Hide();

        /// <summary>
        /// Make the group visible or hidden.  Equivalent to calling Show or Hide.
        /// </summary>
        /// <param name="isVisible">True or false to show or hide the group.</param>
        void SetVisible(bool isVisible);

        /// <summary>
        /// Send the group to the top in Z order.
        /// </summary>
        /// <remarks>
        /// Raises a <see cref="UnmanagedException"/> if the group isn't present.
        /// </remarks>
        void SendToTop();

        /// <summary>
        /// Hide the voxel display box, if it's present.
        /// </summary>
        void HideVoxelDisplayBoxIfPreset();

        /// <summary>
        /// Set the voxel transparency.
        /// </summary>
        /// <remarks>
        /// Raises a <see cref="UnmanagedException"/> if the group is present but not a voxel.
        /// </remarks>
        /// <param name="trans">Transparency value, between 0 fully opaque to 1, fully transparent.</param>
        void SetVoxelTransparency(double trans);

        /// <summary>
        /// Set the voxel wireframe toggle.
        /// </summary>
        /// <param name="wireframe">true to wireframe, false for non-wireframe.</param>
        void SetVoxelWireframe(bool wireframe);

        /// <summary>
        /// Set the voxel display box toggle.
        /// </summary>
        /// <param name="box">true to display the display box, false otherwise.</param>
        void SetVoxelBox(bool box);

        /// <summary>
        /// Set the vector transparency.
        /// </summary>
        /// <remarks>
        /// Raises a <see cref="UnmanagedException"/> if the group is present but not a vector.
        /// </remarks>
        /// <param name="trans">Transparency value, between 0 fully opaque to 1, fully transparent.</param>
        void SetVectorTransparency(double trans);

        /// <summary>
        /// Set the group transparency.
        /// </summary>
        /// <remarks>
        /// Applies to all, in contrast to the SetVoxelTransparency which applies to the voxel in
        /// the named group.
        /// </remarks>
        /// <param name="trans">Transparency value, between 0 fully opaque to 1, fully transparent.</param>
        void SetGroupTransparency(double trans);

        /// <summary>
        /// Set the line color for the group.
        /// Works for points, polylines and polygons
        /// </summary>
        void SetGroupLineColor(int Color);

        /// <summary>
        /// Create a new stream group for streaming in 3D.
        /// </summary>
        IGroupStream CreateNewStreamGroup();

        /// <summary>
        /// Associate this group with a named MPLANE.
        /// </summary>
        /// <param name="polygonPlane">The plane to use.</param>
        void SetPlane(IMapPlane polygonPlane);

        /// <summary>
        /// Create an aggregation group.
        /// </summary>
        /// <remarks>
        /// If you pass a contour interval, the map will produce contours on-screen.
        /// <para>See Ixritra.Map.IAGG for an explanation about the image transform to meta and contour interval.
        /// </para>
        /// </remarks>
        /// <param name="gridFileName">The fully-qualified name of the .grd file.</param>
        /// <param name="colorTable">The fully-qualified name of the .tbl file.</param>
        /// <param name="saveImageTransformToMeta">See logic in Ixritra.Map.IAGG.  The default value is true.</param>
        /// <param name="contourInterval">A non-zero value produces contours on-screen.</param>
        void CreateAggregationGroup(string gridFileName, string colorTable, bool saveImageTransformToMeta = true, double contourInterval = -1E+32);

        /// <summary>
        /// Draw TinSurface
        /// </summary>
        /// <param name="surfaceFilename">The triangulated surface filename.</param>
        void DrawSurface3D(string surfaceFilename);
    }

    /// <summary>
    /// <para>
    /// The implementation of the interface wrapper for the map group (MP_MV_GROUP) class.
    /// </para>
    /// </summary>
    /// <remarks>
    /// These objects not thread safe.
    /// <para>
    /// Equals does a string compare after converting any invalid characters to an underscore.
    /// </para>
    /// </remarks>
    internal class MapGroupImplementation : NonGuiTranslateClass, IMapGroup, IEquatable<MapGroupImplementation>
    {
        private IMView mview;

        /// <summary>
        /// This is a replaceable factory so tests can substitute native view creation for groups.
        /// </summary>
        internal static System.Func<Engine.Map.SWIG.IMap, string, Engine.Map.SWIG.MVIEW_MODE, Engine.Map.SWIG.IMView> CreateIMView = (map, name, mode) => {
		        return Engine.Map.SWIG.IMView.ipCreate(map, name, mode);	
        };
        
        public string Name { get; private set; }

        /// <summary>
        /// Create a group that can be used for drawing map objects.
        /// </summary>
        /// <param name="map">Map to draw on.</param>
        /// <param name="name">"NAME" of the group to create.</param>
        /// <param name="mode">MVIEW_MODE for drawing mode. </param>
        internal MapGroupImplementation(Engine.Map.SWIG.IMap map, string name, Engine.Map.SWIG.MVIEW_MODE mode)
        {
            // Unlike the other constructor, the name is kept as given here and is not cleaned of
            // invalid characters.
            mview = CreateIMView(map, name, mode);
            Name = name;
        }

        /// <summary>
        /// Construct a MapGroup given an MVIEW and a name.
        /// </summary>
        /// <remarks>
        /// No verification is done: the caller must ensure that groupName is present in mview.
        /// </remarks>
        /// <param name="mview">SWIG implementation.</param>
        /// <param name="name">Name of group in mview.</param>
        public MapGroupImplementation(Engine.Map.SWIG.IMView mview, string name)
        {
            this.mview = mview;
            Name = name;
            // Cleaning changes Name, so lookups and equality use the cleaned form; for example
            // "a/b" becomes "a_b".
            RemoveInvalidCharsFromName();
        }

        private void RemoveInvalidCharsFromName()
        {
            // Each invalid file name character becomes an underscore.
            char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
            foreach (char ch in invalidChars)
            {
                Name = Name.Replace(ch, '_');
            }
        }

        /// <summary>
        /// Compare with another group by name.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as MapGroupImplementation);
        }

        /// <summary>
        /// Get hash code based on the string name.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash uses the same Name as Equals, so equal groups hash alike.
            return Name.GetHashCode();
        }

        /// <summary>
        /// Strict comparison.
        /// </summary>
        public bool Equals(MapGroupImplementation other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality is an ordinal, case-sensitive comparison of the cleaned names, ignoring
            // which view each group belongs to.
            return Name.Equals(other.Name);
        }

        public void DeleteIfPresent()
        {
            DoIfPresent(groupId =>{
                if (mview.sDelGroup(groupId) != 0)
                {
                    throw new UnmanagedException(_n("sDelGroup"));
                }
            });
        }

        public bool IsPresent
        {
            // The engine returns -1 for a group name it cannot find.
            get { return mview.lFindGroup(Name) != -1; }
        }

        public bool IsAbsent
        {
            get { return !IsPresent; }
        }

        public bool IsShown
        {
            get
            {
                if (!IsPresent) { return false; }
                // The group is looked up a second time here; a missing group already returned
                // false above.
                return !mview.bIsGroupHidden(mview.lFindGroup(Name));
            }
        }

        public bool IsHidden
        {
            get { return !IsShown; }
        }

        public void Show()
        {
            SetVisible(true);
        }

        public void Hide()
        {
            SetVisible(false);
        }

        public void SetVisible(bool isVisible)
        {
            AssumePresentAndDo(groupId => {
                // Unmarking every group first makes the hide call below affect only this group.
                if (mview.sMarkAllGroups(false) != 0)
                {
                    throw new UnmanagedException(_n("sMarkAllGroups"));
                }
                if (mview.sMarkGroup(groupId, true) != 0)
                {
                    throw new UnmanagedException(_n("sMarkGroup"));
                }
                // Passing true as the first argument limits the hide or show to the marked groups.
                var hide = isVisible ? false : true;
                if (mview.sHideGroups(true, hide) != 0)
                {
                    throw new UnmanagedException(_n("sHideGroups"));
                }
            });
        }
        public void SendToTop()
        {
            AssumePresentAndDo(groupId =>
            {
                // Z-order position 0 is used to send the group to the top.
                if (mview.sZOrderGroup(groupId, 0) != 0)
                {
                    throw new UnmanagedException(_n("sZOrderGroup"));
                }
            });
        }

        public void HideVoxelDisplayBoxIfPreset()
        {
            // A missing group is skipped silently, but a present group with no voxel throws.
            DoIfPresent(groupId =>
            {
                IVOXD voxd = mview.ipGetVOXD(groupId);
                if (voxd == null)
                {
                    throw new UnmanagedException(_n("ipGetVOXD"));
                }

                voxd.SetDisplayBox(false);
            });
        }

        public void SetVoxelTransparency(double trans)
        {
            DoIfPresent(groupId =>
            {
                IVOXD voxd = mview.ipGetVOXD(groupId);
                if (voxd == null)
                {
                    throw new UnmanagedException(_n("ipGetVOXD"));
                }
                voxd.SetTransparency(trans);
            });
        }

        public void SetVoxelWireframe(bool wireframe)
        {
            DoIfPresent(groupId =>
            {
                IVOXD voxd = mview.ipGetVOXD(groupId);
                if (voxd == null)
                {
                    throw new UnmanagedException(_n("ipGetVOXD"));
                }
                voxd.SetWireframe(wireframe);
            });
        }

        public void SetVoxelBox(bool box)
        {
            DoIfPresent(groupId =>
            {
                IVOXD voxd = mview.ipGetVOXD(groupId);
                if (voxd == null)
                {
                    throw new UnmanagedException(_n("ipGetVOXD"));
                }
                voxd.SetDisplayBox(box);
            });
        }

        public void SetVectorTransparency(double trans)
        {
            DoIfPresent(groupId =>
            {
                IVECTOR3D vector = mview.ipGetVECTOR3D(groupId);
                if (vector == null)
                {
                    throw new UnmanagedException(_n("ipGetVECTOR3D"));
                }
                vector.SetTransparency(trans);
            });
        }

        public void SetGroupTransparency(double trans)
        {
            DoIfPresent(groupId =>
            {
                // The native status code is ignored here, unlike the other setters, so failures
                // pass silently.
                mview.sSetGroupTransparency(groupId, trans);
            });
        }

        public void SetGroupLineColor(int color)
        {
            DoIfPresent(groupId =>
            {
                // Color.FromArgb reads the int as ARGB, e.g. 0xFF0000 gives R=255, G=0, B=0; the
                // alpha byte is dropped.
                Color c = Color.FromArgb(color);
                var colorSwig = new Engine.Core.SWIG.COL_ANY();
                colorSwig.bRHC = c.R;
                colorSwig.bGSM = c.G;
                colorSwig.bBVY = c.B;
                colorSwig.bType = 2;
                // As in SetGroupTransparency, the native status code is ignored.
                mview.sSetGroupLineColor(groupId, colorSwig);
            });
        }

        public IGroupStream CreateNewStreamGroup()
        {
                // This starts a streaming group on the shared view; the returned stream wraps the
                // same view and does not own it.
                if (mview.sGroupStream(Name, Engine.Map.SWIG.MVIEW_GROUP.MVIEW_GROUP_ON_TOP) != 0)
                {
                    throw new UnmanagedException(_n("sGroupStream"));
                }
                return new GroupStreamImplementation(mview);
        }

        public void SetPlane(IMapPlane polygonPlane)
        {
            AssumePresentAndDo(groupId =>
            {
                // The plane is found by name in the same view; a plane name that is not found
                // throws.
                int planeId = mview.lFindPlane(polygonPlane.Name);
                if (planeId == -1)
                {
                    throw new UnmanagedException(_n("lFindPlane"));
                }
                if (mview.sSetGroupPlane(groupId, planeId) != 0)
                {
                    throw new UnmanagedException(_n("sSetGroupPlane"));
                }
            });
        }

        /// <summary>
        /// The default contour interval of -1E+32 is passed through to the engine unchanged.
        /// </summary>
        public void CreateAggregationGroup(string gridFileName, string colorTable, bool saveImageTransformToMeta = true, double contourInterval = -1E+32)
        {
            IAGG agg = null;
            try
            {
                agg = IAGG.ipCreate();
                if (agg == null)
                {
                    throw new UnmanagedException(_n("IAGG.ipCreate"));
                }
                if (agg.sLayerIMG(gridFileName, Engine.Core.SWIG.ITR_ZONE.ITR_SINGLE_BAND, colorTable, contourInterval, saveImageTransformToMeta) != 0)
                {
                    throw new UnmanagedException(_n("sLayerIMG"));
                }
                if (mview.sAggregation(agg, Name) != 0)
                {
                    throw new UnmanagedException(_n("sAggregation"));
                }
            }
            finally
            {
                // The aggregation object is destroyed on every path, even after it has been handed
                // to the view.
                if (agg != null)
                {
                    agg.Destroy();
                }
            }
        }

        public void DrawSurface3D(string surfaceFilename)
        {
            if (mview.DrawSurface3D(Name, surfaceFilename) != 0)
            {
                throw new UnmanagedException(_n("DrawSurface3D"));
            }
        }

        /// <summary>
        /// A missing group throws here, whereas DoIfPresent below skips the action silently.
        /// </summary>
        private void AssumePresentAndDo(System.Action<int> action)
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

        private void DoIfPresent(System.Action<int> action)
        {
            int groupId = mview.lFindGroup(Name);
            if (groupId != -1)
            {
                action(groupId);
            }
        }

        internal Ixritra.Engine.Map.SWIG.IMView getIMView()
        {
            return mview;
        }
    }


}
