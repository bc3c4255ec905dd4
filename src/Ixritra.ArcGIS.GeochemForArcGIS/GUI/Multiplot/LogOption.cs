/*
 * Enumerates three axis value options, numbered 0, 1 and 2 in declared order.
 */
namespace Ixritra.Geochemistry.GUI.Multiplot
{
    public enum LogOption
    {
        Use_assay_field_logarithm_value,
        Logarithmic,
        Linear
    }
}
