/*
 * Contract for items that paint themselves into a rectangle on a Graphics surface.
 */
using System.Drawing;

namespace Ixritra.Geochemistry
{
    public interface CacheItem
    {
        void Draw(Graphics graphics, Rectangle rect);
    }
}
