/*
 * Factory for Vector2DImplementation objects, each with a fixed column count.
 */
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    internal class Vector2DMethodsImplementation : NonGuiTranslateClass, IVector2DMethods
    {
        #region IVector2DMethods Members

        public IVector2D Create(Data.DataType type, int columns)
        {
            return new Vector2DImplementation(type, columns);
        }

        /// <summary>
        /// The length is set after creation, so a negative length throws from SetLength after the
        /// native array already exists.
        /// </summary>
        public IVector2D Create(Data.DataType type, int length, int columns)
        {
            Vector2DImplementation vector2D = new Vector2DImplementation(type, columns);
            vector2D.SetLength(length);
            return vector2D;
        }

        #endregion
    }
}
