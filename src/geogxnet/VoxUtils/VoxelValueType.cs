// The enums CreateDrillholeParameterWeightConstraints uses.
// VoxelValueType: Gaussian goes to 3D_DIRECT_GRIDDING's VALUE, together
// with DUMMY_ZEROS, which VoxelDirectGridding applies only to its item counts (3, as
// GridGXUtils.PopulateDirectGriddingDataValue lists them; 3 is also Gaussian in the variogram lists of
// VoxelGrid and KrigridAdvancedOptions); IDS is CVOX.Krig's type, numbered after it.
// VisibilityEnum: CSYS.ProgName's second argument; SILENT keeps the progress as it is (0).
namespace Ixritra.GX.VoxUtils
{
    public enum VoxelValueType { Gaussian = 3, IDS = 4 }

    public enum VisibilityEnum { SILENT = 0 }
}
