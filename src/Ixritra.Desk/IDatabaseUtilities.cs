using System;
using G = Ixritra.Engine.Core.SWIG;
using Ixritra.Core;
using Ixritra.DeskMocking;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// Defines some additional functions used in making tools that
        /// work with databases. These functions exist in the underlying
        /// Ixritra C API but are not available in Ixritra.Core.
        /// </summary>
        public interface IDatabaseUtilities : IDisposable
        {
            /// <summary>
            /// Fetch the Ixritra.Core.IDatabase associated with this. It will either be a
            /// reference to the database created upon construction, or a reference to
            /// a database provided with the constructor.
            /// </summary>
            /// <returns></returns>
            IDatabase GetDatabase();

            /// <summary>
            /// Runs RANGRID to create a grid
            /// </summary>
            /// <param name="nameOfChannelToGrid"></param>
            /// <param name="controlFileContents"></param>
            /// <param name="outputGridFilename"></param>
            void RunRangrid(string nameOfChannelToGrid, string controlFileContents, string outputGridFilename);

            /// <summary>
            /// Evaluates an expression on the given lines.
            /// </summary>
            /// <param name="lines">The lines to open</param>
            /// <param name="expression">An expression, like "abs(Cu_ppm - Cu*2) > 50</param>
            void Math(ILineList lines, string expression);

            /// <summary>
            /// Samples a grid.
            /// </summary>
            /// <param name="lines"></param>
            /// <param name="xChannel"></param>
            /// <param name="yChannel"></param>
            /// <param name="zChannel"></param>
            /// <param name="grid">Should be fully qualified (with folders), and it should have
            /// a *.grd extension</param>
            void SampleGrid(ILineList lines, IChannel xChannel, IChannel yChannel, IChannel zChannel, string grid);

            /// <summary>
            /// A masking channel should exist, containing 0 or nonzero values. By passing such a channel
            /// this function will remove the rows in the lines which are masked, that is,
            /// locations where the channel is zero-valued.
            /// </summary>
            /// <remarks>You should be very careful ensure you don't damage a database with this.
            /// It is recommended you work with a copy of the database when you only want to
            /// temporarily remove rows.
            /// </remarks>
            /// <param name="lines"></param>
            /// <param name="maskChannel"></param>
            void RemoveMaskedRows(ILineList lines, IChannel maskChannel);
        }
    }

    namespace DeskMocking
    {
        /// <summary>
        /// Factory seam for IDatabaseUtilities; set through DatabaseUtilities.SetInterface.
        /// </summary>
        public interface IDatabaseUtilitiesMethods
        {
            Desk.IDatabaseUtilities Create(Ixritra.Core.IDatabase database);
        }
    }
}
