namespace Ixritra.Core
{
    /// <summary>
    /// A named group within a map view. IsPresent and IsAbsent report whether the group exists.
    /// </summary>
    public interface IMapGroup
    {
        string Name { get; }

        bool IsPresent { get; }

        bool IsAbsent { get; }

        void Hide();

        void Show();

        /// <summary>
        /// Attaches this group to the given plane.
        /// </summary>
        void SetPlane(IMapPlane polygonPlane);

        /// <param name="contourInterval">For isomaps will be created based on this, pass in a negative value to disable. Defaults to -1e32</param>
         void CreateAggregationGroup(
             string gridFileName, string colorTable, bool saveImageTransformToMeta = true, double contourInterval = -1e32);

        /// <summary>
        /// Creates a new stream group and returns the handle.
        /// </summary>
        /// <returns>A IGroupStream handle for the newly created Map.</returns>
        IGroupStream CreateNewStreamGroup();

        /// <summary>
        /// Does nothing if the group does not exist.
        /// </summary>
        void DeleteIfPresent();

        void SetVisible(bool isVisible);

        /// <summary>
        /// Hides the voxel display box, but only when one is present.
        /// </summary>
        void HideVoxelDisplayBoxIfPreset();
    }
}
