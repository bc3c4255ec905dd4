/*
 * Declares accessors for the dummy values of double and float data.
 */
namespace Ixritra.CoreMocking
{
    public interface IDataMethods
    {
        double GetDoubleDummy();
        float GetFloatDummy();
    }
}
