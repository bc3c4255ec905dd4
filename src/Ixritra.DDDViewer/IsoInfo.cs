using System;
using System.Diagnostics.CodeAnalysis;

using Ixritra.SWIG.Geolib;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// <see cref="InfoClass">Encapsulates</see> iso information.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class IsoInfo : InfoClass, IItemClipInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IsoInfo"/> class given an object from the C#/Geolib interface library.
        /// </summary>
        /// <param name="ii"><see cref="Ixritra.SWIG.Geolib.iso_info">Implementation object</see>.</param>
        public IsoInfo(iso_info ii)
        {
            // Number and Name are set on the base class; every field is copied once here, so later
            // changes to the native record are not seen.
            Number = ii.Number;
            Color = ii.Color;
            Name = ii.Name;
            // The native record holds transparency as a fraction; it is scaled to a whole
            // percentage and rounded, so 0.375 becomes 38 and 0.5 becomes 50 (Math.Round rounds
            // halves to even, so 0.125 gives 12).
            Transparency = (int)Math.Round(ii.Transparency * 100.0);
            Visible = ii.Visible;
            VoxelDerived = ii.VoxelDerived;
            // VoxelSource and VoxelLevel are copied whether or not VoxelDerived is set; VoxelLevel
            // is meaningful only when it is.
            VoxelSource = ii.VoxelSource;
            VoxelLevel = ii.VoxelLevel;
            Wireframe = ii.Wireframe;
            MultiColored = ii.MultiColored;
            // Clipping is copied last through the shared helper, which fills XClipInfo, YClipInfo
            // and ZClipInfo from the same native record.
            ClipUtil.SetClipInfo(this, ii);
        }

        /// <summary>
        /// Color as '0xBBGGRR'. Black is 0x000000
        /// </summary>
        public int Color { get; set; }

        /// <summary>
        /// Gets if this is a plane (not.)
        /// </summary>
        public bool IsPlane => false;

        /// <summary>
        /// X clipping parameters.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ClipInfo XClipInfo { get; set; }

        /// <summary>
        /// Y clipping parameters.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ClipInfo YClipInfo { get; set; }

        /// <summary>
        /// Z clipping parameters.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ClipInfo ZClipInfo { get; set; }

        /// <summary>
        /// If true the iso info is a voxel derived.
        /// </summary>
        public bool VoxelDerived { get; set; }

        /// <summary>
        /// The source voxel name.
        /// </summary>
        public string VoxelSource { get; set; }

        /// <summary>
        /// The voxel level that defines this iso. Only valid if VoxelDerived is true.
        /// </summary>
        public double VoxelLevel { get; set; }

        /// <summary>
        /// If true this iso should be drawn as a wireframe.
        /// </summary>
        public bool Wireframe { get; set; }

        /// <summary>
        /// If true this iso is multi colored.
        /// </summary>
        public bool MultiColored { get; set; }
    }
}
