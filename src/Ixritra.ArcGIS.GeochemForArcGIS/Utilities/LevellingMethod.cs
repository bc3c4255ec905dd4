/*
 * Lists eight levelling methods, numbered 0 through 7 in declared order.
 */
namespace Ixritra.Geochemistry.Utilities
{
    public enum LevellingMethod
    {
        Mean, Median, Mode, GeoMean, ZScoreMean, ZScoreMedian, RobustZScore, ResponseRatio
    }
}
