namespace Ixritra.Core
{
    /// <summary>
    /// Interpolation used when voxel math samples the input voxels.
    /// </summary>
    public enum VoxelInterpolationMethod
    {
        Nearest,
        Best
    }
}
