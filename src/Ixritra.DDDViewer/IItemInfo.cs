using System;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Describes the information for a single item.
    /// </summary>
    /// <remarks>
    /// This class mimics the unmanaged ItemInfo.
    /// </remarks>
    public interface IItemInfo
    {
        /// <summary>
        /// The <see cref="ItemInfo"/> ID. 
        ///  0 == Unknown - undefined entity.
        ///  1 == Surface
        ///  2 == TextSurface
        /// 101 == Plane - undefined type.
        /// 102 == Normal Plane
        /// 103 == Oriented plane
        ///       201 == Unknown line type.
        /// 202 == String data
        /// 211 == Path
        /// 301 == Volume
        /// </summary>
        uint ID { get; set; }

        /// <summary>
        /// Verifies whether the <see cref="ID"/> is for a 3d Plane.
        /// </summary>
        bool IsPlane { get; }

        /// <summary>
        /// Name to display.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The name of the file (or project) which contains this item.
        /// </summary>
        string ContainerName { get; set; }

        /// <summary>
        /// Visiblity flag.
        /// </summary>
        /// <remarks>
        /// This can <b>only</b> be set to true via SetVisible in the managed viewer.
        /// </remarks>
        bool Visible { get; set; }

        /// <summary>
        /// Universally unique ID (Guid) for this item's data.
        /// </summary>
        Guid PrimaryGuid { get; set; }

        /// <summary>
        /// Universally unique ID (Guid) that represents this instance in the View.
        /// </summary>
        /// <remarks>
        /// Consider this <see cref="ItemInfo"/>'s foreign-key. Each item must
        /// have a unique primary GUID and unique secondary GUID.
        /// </remarks>
        Guid SecondaryGuid { get; set; }
    }
}
