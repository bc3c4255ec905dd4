/*
 * Internal factory contract creating an IArcCore, given an errorIfNotFound flag.
 */
namespace Ixritra.Map
{
    internal interface IArcCoreMethods
    {
        IArcCore Create(bool errorIfNotFound);
    }
}
