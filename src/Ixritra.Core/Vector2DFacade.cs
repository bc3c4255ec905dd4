using System;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Routines for working with 2D vectors.
    /// </summary>
    public static class Vector2D
    {
        /// <summary>
        /// The default implementation calls the native library, and SetInterface lets tests replace
        /// it.
        /// </summary>
        static IVector2DMethods myInterface = new Vector2DMethodsImplementation();

        /// <summary>
        /// A null implementation makes Create throw InvalidOperationException instead of failing
        /// inside the native call.
        /// </summary>
        private static IVector2DMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException(@"IVector2DMethods interface not implemented");
                }
                return myInterface;
            }
        }

        /// <summary>
        /// Internal, used for testing
        /// </summary>
        internal static void SetInterface(IVector2DMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }


        /// <summary>
        /// Create a new empty <see cref="IVector2D"/>.
        /// </summary>
        /// <param name="dataType">The vector data type. These basic data types are supported: <see cref="Data.DataType.BYTE"/>, <see cref="Data.DataType.SHORT"/> <see cref="Data.DataType.LONG"/>, <see cref="Data.DataType.FLOAT"/>, <see cref="Data.DataType.DOUBLE"/> </param>
        /// <param name="columns">Number of columns in the new <see cref="IVector2D"/></param>
        public static IVector2D Create(Data.DataType dataType, int columns)
        {
            // Only the number of columns is fixed here, and the starting row count is left to the
            // implementation.
            IVector2D v = Interface.Create(dataType, columns);
            return v;
        }

        /// <summary>
        /// Create a new empty <see cref="IVector2D"/>.
        /// </summary>
        /// <param name="dataType">The vector data type. These basic data types are supported: <see cref="Data.DataType.BYTE"/>, <see cref="Data.DataType.SHORT"/> <see cref="Data.DataType.LONG"/>, <see cref="Data.DataType.FLOAT"/>, <see cref="Data.DataType.DOUBLE"/> </param>
        /// <param name="rows">Number of rows in the new <see cref="IVector2D"/></param>
        /// <param name="columns">Number of columns in the new <see cref="IVector2D"/></param>
        public static IVector2D Create(Data.DataType dataType, int rows, int columns)
        {
            // Both dimensions are fixed at creation.
            IVector2D v = Interface.Create(dataType, rows, columns);
            return v;
        }

    }
}
