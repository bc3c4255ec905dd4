// The statistic a direct-gridding cell takes: values as GridGXUtils.PopulateDirectGriddingDataValue
// lists them (0 minimum, 1 maximum, 2 mean, 3 number
// of items in a cell); DirectGridding names the item count POINT, VoxelDirectGridding
// WEIGHTS_OF_ITEMS_IN_CELL.
namespace Ixritra.GX.GridUtils
{
    public enum DataValue { NONE = -1, MINIMUM = 0, MAXIMUM = 1, MEAN = 2, POINT = 3 }

    public enum DirectGriddingDataValue { MINIMUM = 0, MAXIMUM = 1, MEAN = 2, WEIGHTS_OF_ITEMS_IN_CELL = 3 }
}
