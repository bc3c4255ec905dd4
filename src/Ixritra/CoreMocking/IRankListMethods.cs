/*
 * Declares one factory that creates an IRankList of a given size.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    public interface IRankListMethods
    {
        IRankList Create(int size);
    }
}
