using Ixritra.Core;
using Ixritra.DeskMocking;
using G = Ixritra.Engine.Core.SWIG;
using Ixritra.GUI.SWIG;
using IG = Ixritra.Library.SWIG;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// Implements basic methods for creating IDatabaseUtilities implementation
        /// </summary>
        public class DatabaseUtilitiesMethodsImplementation : IDatabaseUtilitiesMethods
        {
            /// <summary>
            /// Called by DatabaseUtilities.Create; creates a DatabaseUtilitiesImplementation
            /// </summary>
            /// <param name="database"></param>
            /// <returns></returns>
            public IDatabaseUtilities Create(IDatabase database)
            {
                // Wraps the caller's database without taking ownership of it.
                return new DatabaseUtilitiesImplementation(database);
            }
        }
    }
}
