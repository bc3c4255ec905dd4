/*
 * Wraps native engine records for 3D scene items (2D and 3D groups, planes, voxels, surfaces and
 * their children, interpretation groups and items, vectors) in managed info classes. Each
 * constructor copies fields from its record and turns the native transparency fraction into a
 * whole percent by multiplying by 100 and rounding. Clippable items then pass themselves to
 * ClipUtil.SetClipInfo for their X, Y and Z ClipInfo. The value -1E32 marks an unset number: fresh
 * ClipInfo objects start with it, and PlaneInfo, ChildSurface and InterpretationItem test for it.
 * Surfaces and interpretation groups build their child collections in the constructor, and child
 * surfaces order themselves by contour values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.GX.Controls.Helpers.Sanity;
using Ixritra.Engine.Map.SWIG;
using Ixritra.Engine.Core.SWIG;
using System.Collections;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Clip state for one axis: the real data range, the allowed limits, the current clip range,
    /// whether the user set it, and an azimuth and dip.
    /// </summary>
    public class ClipInfo
    {
        public Range<double> RealDataLimits;
        public Range<double> Limits;
        public Range<double> Clip;
        public bool UserDefined;
        public double Azimuth;
        public double Dip;

        /// <summary>
        /// Every range and angle starts at -1E32 and UserDefined starts false, so a new instance
        /// reads as unset to any code that checks for -1E32.
        /// </summary>
        public ClipInfo()
        {
            this.RealDataLimits = Range.Create(-1E32, -1E32);
            this.Limits = Range.Create(-1E32, -1E32);
            this.Clip = Range.Create(-1E32, -1E32);
            this.UserDefined = false;
            this.Azimuth = -1E32;
            this.Dip = -1E32;
        }
    }

    /// <summary>
    /// An InfoClass subclass that adds no members and whose constructor does nothing.
    /// </summary>
    public class NullClass : InfoClass
    {
        public NullClass()
        {
            
        }
    }

    /// <summary>
    /// A 2D group with no per-axis clip info. Transparency is always supported and IsPlane is
    /// always false.
    /// </summary>
    public class Group2DInfo : InfoClass, IItemTransparencyInfo
    {
        public Group2DInfo(group_2d_info gi)
        {
            this.ID = gi.ID;
            this.Number = gi.Number;
            this.Name = gi.Name;
            // A top-level group uses its own name as its container name. ChildSurface and
            // InterpretationItem take their group's name instead.
            this.ContainerName = gi.Name;
            // The native value is a fraction, so 0.35 becomes 35.
            this.Transparency = (int)Math.Round(gi.Transparency * 100.0);
            this.Color = gi.Color;
            this.RasterNames = gi.RasterNames;
            this.Type = gi.Type;
            this.Visible = gi.Visible;
            // Only raster groups get file names. RasterNames is split on Environment.NewLine with
            // empty entries dropped, and only the first name is used. If no name remains, both
            // file name properties stay unset.
            if (gi.Type == GROUP_2D_TYPE.GROUP_2D_TYPE_RASTER)
            {
                string[] c = gi.RasterNames.Split(new string[]{Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
                if (c.Length > 0)
                {
                    this.RasterFileNameWithQualifier = c[0];

                    string raster = c[0];
                    // strStripQualifiers rewrites the local copy by reference, so
                    // RasterFileNameWithQualifier keeps the original first name and FileName gets
                    // the stripped one.
                    Ixritra.GX.Controls.Helpers.FileUtil.strStripQualifiers(ref raster);
                    this.FileName = raster;
                }
            }
        }

        #region IItemTransparencyInfo Members

        public bool SupportsTransparency { get { return true; } }

        #endregion

        public int Transparency { get; set; }
        public bool IsPlane { get { return false; } }
        public int Color { get; set; }
        public string RasterNames { get; set; }
        public string RasterFileNameWithQualifier { get; set; }
        public GROUP_2D_TYPE Type { get; set; }
    }

    /// <summary>
    /// A plane item whose value limits, clip range and orientation are derived from its surface
    /// record and transforms.
    /// </summary>
    public class PlaneInfo : InfoClass, IItemClipInfo, IItemTransparencyInfo
    {
        PlaneType type;
        public PlaneInfo(plane_info pi)
        {
            this.ID = ((clip_item)pi).ID;
            this.HasGroups = pi.Groups.Count > 0;
            this.AngleX = pi.AngleX;
            this.AngleY = pi.AngleY;
            this.AngleZ = pi.AngleZ;
            this.Base = pi.SurfaceInfo.Base;
            // Limits count as valid only when neither Min nor Max is -1E32. Otherwise Limits and
            // Clip are left unassigned and keep their default values.
            this.LimitsValid = (pi.SurfaceInfo.Min != -1E32) && (pi.SurfaceInfo.Max != -1E32);
            if(this.LimitsValid)
            {
                this.Limits = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(pi.SurfaceInfo.Min, pi.SurfaceInfo.Max);
                // If either clip bound is unset, the clip equals the full limits. Otherwise each
                // bound is clamped into [Min, Max] by Max(Min, Min(Max, v)). For example, with Min
                // 0, Max 100, ClipMin -20 and ClipMax 150, the clip is (0, 100); with ClipMin 30
                // instead, the clip starts at 30.
                this.Clip =
                    pi.SurfaceInfo.ClipMin == -1E32 || pi.SurfaceInfo.ClipMax == -1E32
                        ? this.Limits
                        : Ixritra.GX.Controls.Helpers.Sanity.Range.Create(
                                Math.Max(pi.SurfaceInfo.Min, Math.Min(pi.SurfaceInfo.Max, pi.SurfaceInfo.ClipMin)),
                                Math.Max(pi.SurfaceInfo.Min, Math.Min(pi.SurfaceInfo.Max, pi.SurfaceInfo.ClipMax)));
            }
            this.Name = pi.Name;
            this.ContainerName = pi.Name;
            this.OffsetX = pi.OffsetX;
            this.OffsetY = pi.OffsetY;
            this.OffsetZ = pi.OffsetZ;
            this.Sample = pi.SurfaceInfo.Sample;
            this.MagScale = pi.SurfaceInfo.MagScale;
            this.Scale = pi.SurfaceInfo.Scale;
            this.ScaleX = pi.ScaleX;
            this.ScaleY = pi.ScaleY;
            this.ScaleZ = pi.ScaleZ;
            this.SurfaceFile = pi.SurfaceInfo.SurfaceFile;
            // The plane counts as oriented if OffsetX, OffsetY or any angle is nonzero, or if any
            // axis scale differs from 1. OffsetZ is not part of this test. With every tested value
            // at its identity, the plane is Normal.
            if ((pi.OffsetX != 0) || (pi.OffsetY != 0) || (pi.AngleX != 0) || (pi.AngleY != 0) ||
                (pi.AngleZ != 0) || (pi.ScaleX != 1) || (pi.ScaleY != 1) || (pi.ScaleZ != 1))
            {
                this.type = PlaneType.Oriented;
            }
            else
            {
                this.type = PlaneType.Normal;
            }
            this.Transparency = (int)Math.Round(pi.Transparency * 100.0);
            this.Visible = pi.Visible;

            // clip info
            ClipUtil.SetClipInfo(this, pi);
        }

        #region IItemTransparencyInfo Members

        public bool SupportsTransparency { get { return true; } }

        #endregion

        public int Transparency { get; set; }
        public bool HasGroups { get; private set; }
        /// <summary>
        /// Read-only; it returns the kind chosen in the constructor.
        /// </summary>
        public PlaneType Type { get { return this.type; } }
        public double AngleX { get; set; }
        public double AngleY { get; set; }
        public double AngleZ { get; set; }
        public double Base { get; set; }
        public bool LimitsValid { get; set; }
        public Range<double> Limits { get; set; }
        public Range<double> Clip { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        public double OffsetZ { get; set; }
        public int Sample { get; set; }
        public double Scale { get; set; }
        public double MagScale { get; set; }
        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
        public double ScaleZ { get; set; }
        public string SurfaceFile { get; set; }
        public bool IsPlane { get { return true; } }

        #region IItemClipInfo Members

        /// <summary>
        /// Per-axis clip settings for IItemClipInfo. The constructor assigns none of them itself;
        /// it passes this object to ClipUtil.SetClipInfo.
        /// </summary>
        public ClipInfo XClipInfo { get; set; }
        public ClipInfo YClipInfo { get; set; }
        public ClipInfo ZClipInfo { get; set; }

        #endregion
    }

    /// <summary>
    /// A 3D group with per-axis clip info. Unlike most items here, its transparency support comes
    /// from the native record, and the Support flags tell which of color, font zoom and line
    /// thickness apply.
    /// </summary>
    public class Group3DInfo : InfoClass, IItemClipInfo, IItemTransparencyInfo
    {
        public Group3DInfo(group_3d_info gi)
        {
            this.ID = ((clip_item)gi).ID;
            this.Number = gi.Number;
            this.Color = gi.Color;
            this.FontZoom = gi.FontZoom;
            this.LineThickness = gi.LineThickness;
            this.Name = gi.Name;
            this.ContainerName = gi.Name;
            this.SupportColor = gi.SupportColor;
            this.SupportFontZoom = gi.SupportFontZoom;
            this.SupportLineThickness = gi.SupportLineThickness;
            this.SupportsTransparency = gi.SupportTransparency;
            this.IsArcLYR3DGroup = gi.IsArcLYR3DGroup;
            this.Transparency = (int)Math.Round(gi.Transparency * 100.0);
            this.Visible = gi.Visible;

            // clip info
            ClipUtil.SetClipInfo(this, gi);
        }

        #region IItemTransparencyInfo Members
        
        public int Transparency { get; set; }

        #endregion

        public int Color { get; set; }
        public int FontZoom { get; set; }
        public int LineThickness { get; set; }
        public bool SupportColor { get; set; }
        public bool SupportFontZoom { get; set; }
        public bool SupportLineThickness { get; set; }
        public bool SupportsTransparency { get; set; }
        public bool IsArcLYR3DGroup { get; set; }
        public bool IsPlane { get { return false; } }

        #region IItemClipInfo Members

        public ClipInfo XClipInfo { get; set; }
        public ClipInfo YClipInfo { get; set; }
        public ClipInfo ZClipInfo { get; set; }

        #endregion
    }

    /// <summary>
    /// A voxel item carrying data and clip ranges, display flags, resolution indices and
    /// full-resolution cell counts.
    /// </summary>
    public class VoxelInfo : InfoClass, IItemClipInfo, IItemTransparencyInfo
    {
        public VoxelInfo(voxel_info vi)
        {
            this.ID = ((clip_item)vi).ID;
            this.Number = vi.Number;
            this.Name = vi.Name;
            this.ContainerName = vi.Name;
            this.FileName = vi.VoxelFile;
            this.Visible = vi.Visible;

            // Both ranges are copied as given, with no -1E32 check and no clamping, unlike the
            // plane clip range.
            this.LimitsData = Range.Create(vi.DataMinVal, vi.DataMaxVal);
            this.ClipData = Range.Create(vi.ClipMinVal, vi.ClipMaxVal);
            this.Box = vi.Box;
            this.Wireframe = vi.Wireframe;
            this.Transparency = (int)Math.Round(vi.Transparency * 100.0);
            this.Thematic = vi.Thematic;
            this.CurrentResolutionIndex = vi.CurrentResolutionIndex;
            this.NumResolutionIndices = vi.NumResolutionIndices;

            // The native point is disposed when the using block ends, just after its three
            // components are cast to int.
            using (GS_L3POINT p = vi.FullResolutionCellCounts)
            {
                this.FullResolutionCellCountX = (int)p.lX;
                this.FullResolutionCellCountY = (int)p.lY;
                this.FullResolutionCellCountZ = (int)p.lZ;
            }

            // clip info
            ClipUtil.SetClipInfo(this, vi);
        }

        #region IItemTransparencyInfo Members

        public bool SupportsTransparency { get { return true; } }
        
        #endregion

        public int Transparency { get; set; }
        public bool IsPlane { get { return false; } }
        public Range<double> LimitsData { get; set; }
        public Range<double> ClipData { get; set; }

        #region IItemClipInfo Members

        public ClipInfo XClipInfo { get; set; }
        public ClipInfo YClipInfo { get; set; }
        public ClipInfo ZClipInfo { get; set; }

        #endregion

        public bool Box { get; set; }
        public bool Wireframe { get; set; }
        public bool Thematic { get; set; }
        public int CurrentResolutionIndex { get; set; }
        public int NumResolutionIndices { get; set; }
        public int FullResolutionCellCountX { get; set; }
        public int FullResolutionCellCountY { get; set; }
        public int FullResolutionCellCountZ { get; set; }
    }

    /// <summary>
    /// A surface item with per-axis clip info and a sorted set of child surfaces.
    /// </summary>
    public class SurfaceInfo : InfoClass, IItemClipInfo, IItemTransparencyInfo
    {
        public SurfaceInfo(surface_info si)
        {
            this.ID = ((clip_item)si).ID;
            this.Number = si.Number;
            this.Color = si.Color;
            this.Name = si.Name;
            this.ContainerName = si.Name;
            this.Transparency = (int)Math.Round(si.Transparency * 100.0);
            this.Visible = si.Visible;
            this.IsGeosurface = si.IsGeosurface;
            this.SourceDataFile = si.SourceDataFile;
            this.VoxelLevel = si.VoxelLevel;
            this.RenderMode = si.RenderMode;
            this.MultiColored = si.MultiColored;
            this.FileName = si.GeosurfaceFile;

            // clip info
            ClipUtil.SetClipInfo(this, si);

            // Children are built after this surface's clip info is set, and each keeps a back
            // reference to this surface. SortedSet uses ChildSurface.CompareTo and skips any child
            // that compares equal to one already present. That happens only for non-iso children
            // whose names match ignoring case.
            this.ChildSurfaces = new SortedSet<ChildSurface>();
            foreach (surface_child_info ci in si.Children)
                this.ChildSurfaces.Add(new ChildSurface(this, ci));
        }

        #region IItemTransparencyInfo Members

        /// <summary>
        /// Geosurfaces report no transparency support, and all other surfaces report support.
        /// </summary>
        public bool SupportsTransparency { get { return !this.IsGeosurface; } }
        public int Transparency { get; set; }
        public int Color { get; set; }
        public bool IsPlane { get { return false; } }

        #endregion

        #region IItemClipInfo Members
        public ClipInfo XClipInfo { get; set; }
        public ClipInfo YClipInfo { get; set; }
        public ClipInfo ZClipInfo { get; set; }
        #endregion

        public bool IsGeosurface { get; set; }
        public string SourceDataFile { get; set; }
        public double VoxelLevel { get; set; }
        public short RenderMode { get; set; }
        public bool MultiColored { get; set; }

        public SortedSet<ChildSurface> ChildSurfaces { get; set; }
    }

    /// <summary>
    /// A child of a SurfaceInfo. Its comparison orders the parent's sorted set: iso surfaces by
    /// contour value, everything else by name.
    /// </summary>
    public class ChildSurface : InfoClass, IItemClipInfo, IItemTransparencyInfo, IComparable
    {
        public ChildSurface(SurfaceInfo group, surface_child_info si)
        {
            this.ID = ((clip_item)si).ID;
            this.Group = group;
            this.PrimaryGuid = si.Guid;
            this.Name = si.Name;
            // Takes the parent surface's name rather than its own.
            this.ContainerName = group.Name;
            this.Visible = si.Visible;
            this.Color = si.Color;
            this.Transparency = (int)Math.Round(si.Transparency * 100.0);
            this.RenderMode = si.RenderMode;
            this.ContourMin = si.ContourMin;
            this.ContourMax = si.ContourMax;
            this.Feature = si.Feature;
            this.SourceName = si.SourceName;
            this.SurfaceArea = si.SurfaceArea;
            this.SurfaceVolume = si.SurfaceVolume;
            this.VolumeConfidenceInterval = si.VolumeConfidenceInterval;
            this.SurfaceUnits = si.SurfaceUnits;
            this.IsClosed = si.IsClosed;

            // clip info
            ClipUtil.SetClipInfo(this, si);
        }

        /// <summary>
        /// When both children are iso surfaces, they are ordered by DetermineSortValue, with ties
        /// broken by the tie weight. That branch never returns 0, so equal values still get an
        /// order. For example, among closed children with value 5, one with only ContourMax set
        /// (weight -1) comes before one with both bounds set (0.5), which comes before one with
        /// only ContourMin set (1). Any other pair is compared by name, ordinal and ignoring case.
        /// </summary>
        public int CompareTo(object o)
        {
            ChildSurface cs = o as ChildSurface;
            if (IsIsoSurface(this) && IsIsoSurface(cs))
            {
                double i, j;
                double sortOrderIIfEqual, sortOrderJIfEqual;
                i = DetermineSortValue(this, out sortOrderIIfEqual);
                j = DetermineSortValue(cs, out sortOrderJIfEqual);
                if (i == j)
                    return sortOrderIIfEqual < sortOrderJIfEqual ? -1 : 1;
                else
                    return i < j ? -1 : 1;
            }
            else
                return string.Compare(this.Name, cs.Name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// For a closed surface, only a minimum gives ContourMin with weight 1, only a maximum
        /// gives ContourMax with weight -1, and both give ContourMin with weight 0.5. An open
        /// surface always yields ContourMin with weight 0.
        /// </summary>
        static double DetermineSortValue(ChildSurface cs, out double sortWeightIfEqual)
        {
            sortWeightIfEqual = 0.0;

            double retVal;
            if (cs.IsClosed)
            {
                // A closed child with both bounds unset would land here with value -1E32.
                // CompareTo calls this only for iso surfaces, so that case does not reach it.
                if (cs.ContourMax == -1E32)
                {
                    retVal = cs.ContourMin;
                    sortWeightIfEqual = 1.0;
                }
                else if (cs.ContourMin == -1E32)
                {
                    retVal = cs.ContourMax;
                    sortWeightIfEqual = -1.0;
                }
                else
                {
                    retVal = cs.ContourMin;
                    sortWeightIfEqual = 0.50;
                }
            }
            else
                retVal = cs.ContourMin;

            return retVal;
        }

        /// <summary>
        /// A child counts as an iso surface when at least one contour bound is not -1E32.
        /// </summary>
        static bool IsIsoSurface(ChildSurface child)
        {
            return child.ContourMin != -1E32 || child.ContourMax != -1E32;
        }

        /// <summary>
        /// The owning surface, passed into the constructor.
        /// </summary>
        public SurfaceInfo Group { get; set; }

        #region IItemTransparencyInfo Members

        public bool SupportsTransparency { get { return true; } }
        public int Transparency { get; set; }
        public int Color { get; set; }

        #endregion

        public short RenderMode { get; set; }
        public double ContourMin { get; set; }
        public double ContourMax { get; set; }
        public string Feature { get; set; }
        public string SourceName { get; set; }
        public bool IsClosed { get; set; }
        public double SurfaceArea { get; set; }
        public double SurfaceVolume { get; set; }
        public double VolumeConfidenceInterval { get; set; }
        public string SurfaceUnits { get; set; }

        public bool IsPlane { get { return false; } }

        #region IItemClipInfo Members

        public ClipInfo XClipInfo { get; set; }
        public ClipInfo YClipInfo { get; set; }
        public ClipInfo ZClipInfo { get; set; }

        #endregion
    }

    /// <summary>
    /// A top-level interpretation group with no per-axis clip info. It holds its items keyed by
    /// name.
    /// </summary>
    public class InterpretationGroupInfo : InfoClass, IItemInfo
    {
        public InterpretationGroupInfo(interpretation_info ii)
        {
            this.ID = ii.ID;
            this.Number = ii.Number;
            this.Name = ii.Name;
            this.ContainerName = ii.Name;
            this.FileName = ii.FileName;
            this.Visible = ii.Visible;

            // SortedList.Add throws on a duplicate key, so two top-level items with the same Name
            // make this constructor fail.
            this.Items = new SortedList<string, InterpretationItem>();
            // Top-level items get a null parent.
            foreach (interpretation_item item in ii.items)
                this.Items.Add(item.Name, new InterpretationItem(this, null, item));
        }

        public bool IsPlane { get { return false; } }

        public SortedList<string, InterpretationItem> Items { get; set; }
    }

    /// <summary>
    /// One node in an interpretation tree. Each node references its group and parent and holds its
    /// own children keyed by name.
    /// </summary>
    public class InterpretationItem : InfoClass, IItemClipInfo, IItemTransparencyInfo
    {
        public InterpretationItem(InterpretationGroupInfo group, InterpretationItem parent, interpretation_item ii)
        {
            this.ID = ((clip_item)ii).ID;
            this.Group = group;
            this.Parent = parent;
            this.Name = ii.Name;
            this.ContainerName = group.Name;
            this.Visible = ii.Visible;
            this.IsPolygon = ii.IsPolygon;
            this.Color = ii.Color;
            this.SupportsTransparency = ii.SupportsTransparency;
            // An unset native transparency of -1E32 maps to 100. Otherwise the fraction is scaled,
            // so 0.4 becomes 40.
            this.Transparency = ii.Transparency == -1E32 ? 100 : (int)Math.Round(ii.Transparency * 100.0);
            this.PrimaryGuid = ii.FeatureGuid;
            this.SecondaryGuid = ii.SectionGuid;
            this.HasWireframeHistory = ii.HasWireframeHistory;

            // Children are built recursively with the same group and this item as parent, before
            // this item's own clip info is set. A duplicate child name throws from SortedList.Add.
            this.ChildItems = new SortedList<string, InterpretationItem>();
            foreach (interpretation_item item in ii.ChildItems)
                this.ChildItems.Add(item.Name, new InterpretationItem(group, this, item));
            
            // clip info
            ClipUtil.SetClipInfo(this, ii);
        }

        /// <summary>
        /// Null for items placed directly under the group.
        /// </summary>
        public InterpretationItem Parent { get; set; }
        public InterpretationGroupInfo Group { get; set; }
        public int Color { get; set; }
        public bool SupportsTransparency { get; set; }
        public bool HasWireframeHistory { get; set; }
        public int Transparency { get; set; }
        public bool IsPlane { get { return false; } }

        #region IItemClipInfo Members

        public ClipInfo XClipInfo { get; set; }
        public ClipInfo YClipInfo { get; set; }
        public ClipInfo ZClipInfo { get; set; }

        #endregion

        public bool IsPolygon { get; set; }
        public SortedList<string, InterpretationItem> ChildItems { get; set; }
    }

    /// <summary>
    /// A vector item with data and clip ranges, scaling settings and direction-based clipping
    /// angles.
    /// </summary>
    public class VectorInfo : InfoClass, IItemClipInfo, IItemTransparencyInfo
    {
        public VectorInfo(vector_info vi)
        {
            this.ID = ((clip_item)vi).ID;
            this.Number = vi.Number;
            this.Name = vi.Name;
            this.Source = vi.Source;
            // Source is always kept. FileName is set only when Source is non-empty and names a
            // file that exists when the constructor runs; otherwise FileName is not assigned.
            if (!string.IsNullOrEmpty(vi.Source))
            {
                if (System.IO.File.Exists(vi.Source))
                    this.FileName = this.Source;
            }
            this.ContainerName = vi.Name;
            this.Visible = vi.Visible;

            // Both ranges are copied directly from the record, with no sentinel check or clamping.
            this.LimitsData = Range.Create(vi.DataMinVal, vi.DataMaxVal);
            this.ClipData = Range.Create(vi.ClipMinVal, vi.ClipMaxVal);
            this.Transparency = (int)Math.Round(vi.Transparency * 100.0);
            this.ScaleToAmplitude = vi.ScaleToAmplitude;
            this.VectorScale = vi.VectorScale;
            this.HeightBaseRatio = vi.HeightBaseRatio;
            this.MaxBaseCellRatio = vi.MaxBaseCellRatio;
            this.ClipByDirection = vi.ClipByDirection;
            this.Inclination = vi.Inclination;
            this.Declination = vi.Declination;
            this.InclusionAngle = vi.InclusionAngle;

            // clip info
            ClipUtil.SetClipInfo(this, vi);
        }

        #region IItemTransparencyInfo Members

        public bool SupportsTransparency { get { return true; } }

        #endregion

        public int Transparency { get; set; }
        public bool ScaleToAmplitude { get; set; }
        public double VectorScale { get; set; }
        public double HeightBaseRatio { get; set; }
        public double MaxBaseCellRatio { get; set; }
        public Range<double> LimitsData { get; set; }
        public Range<double> ClipData { get; set; }

        #region IItemClipInfo Members

        public ClipInfo XClipInfo { get; set; }
        public ClipInfo YClipInfo { get; set; }
        public ClipInfo ZClipInfo { get; set; }

        #endregion

        /// <summary>
        /// ClipByDirection is copied alongside the inclination, declination and inclusion angle,
        /// all straight from the native record.
        /// </summary>
        public bool ClipByDirection { get; set; }
        public double Inclination { get; set; }
        public double Declination { get; set; }
        public double InclusionAngle { get; set; }
        public bool IsPlane { get { return false; } }
        public string Source { get; set; }
    }
}
