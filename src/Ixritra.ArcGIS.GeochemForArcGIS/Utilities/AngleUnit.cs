/*
 * Distinguishes degree from radian angle units; Degree is 0, Radian is 1.
 */
namespace Ixritra.Geochemistry.Utilities
{
    public enum AngleUnit
    {
        Degree,
        Radian
    }
}
