using System;
using System.Collections.Generic;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Static class Database.
    /// Provide static methods for management operations when working with Databases.
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// The implementation interface we are currently mocking
        /// </summary>
        private static IDatabaseMethods myInterface = new DatabaseMethodsImplementation();

        /// <summary>
        /// Gets the current IDatabaseMethods interface implementation. By default this is the
        /// DatabaseMethodsImplementation.
        /// </summary>
        private static IDatabaseMethods Interface
        {
            get
            {
                // Null here means SetInterface was called with null, so every database call fails
                // until a real implementation is set again.
                if (myInterface == null)
                {
                    throw new System.InvalidOperationException("IDatabaseMethods interface not implemented");
                }

                return myInterface;
            }
        }

        /// <summary>
        /// Set an interface that we can use for testing without realizing the code.
        /// </summary>
        /// <param name="interfaceObject">
        /// The interface object.
        /// </param>
        public static void SetInterface(IDatabaseMethods interfaceObject)
        {
            // Accepts null; the failure appears only at the next call through Interface.
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Opens an Ixritra Database in read only mode.
        /// </summary>
        /// <param name="fileName">Name of the Database.</param>
        /// <returns>IDatabase.</returns>
        public static IDatabase OpenReadOnly(string fileName)
        {
            // Every static member forwards to the current implementation, so a test substitute
            // receives all calls.
            return Database.Interface.OpenReadOnly(fileName);
        }

        /// <summary>
        /// Opens an Ixritra Database in read/write mode.
        /// </summary>
        /// <param name="fileName">Name of the Database.</param>
        /// <returns>IDatabase.</returns>
        public static IDatabase Open(string fileName)
        {
            return Database.Interface.Open(fileName);
        }

        /// <summary>
        /// Creates a new Ixritra Database.
        /// </summary>
        /// <param name="fileName">Name of the Database.</param>
        /// <param name="lineCount">Number of lines to allocate.</param>
        /// <param name="channelCount">Number of channels to allocate.</param>
        /// <returns>IDatabase.</returns>
        public static IDatabase Create(string fileName, int lineCount, int channelCount)
        {
            // The counts are passed unchanged; any check on their values is left to the
            // implementation.
            return Database.Interface.Create(fileName, lineCount, channelCount);
        }

        /// <summary>
        /// Check if a geodatabase has a coordinate system or not
        /// </summary>
        /// <param name="fileName">Name of the Database.</param>
        /// <returns>true if it does, false if not.</returns>
        public static bool DoesDatabaseHaveCoordinateSystem(string fileName)
        {
            return Database.Interface.DoesDatabaseHaveCoordinateSystem(fileName);
        }

        /// <summary>
        /// Create a line list object.
        /// </summary>
        /// <returns>ILineList object.</returns>
        public static ILineList CreateLineList()
        {
            return Database.Interface.CreateLineList();
        }

        /// <summary>
        /// Create a channel list object.
        /// </summary>
        /// <returns>IChannelList object.</returns>
        public static IChannelList CreateChannelList()
        {
            return Database.Interface.CreateChannelList();
        }

        /// <summary>
        /// A method suitable for use as a read method in a Line Operation
        /// </summary>
        /// <param name="line">The line to read</param>
        /// <param name="channels">List of channels to read</param>
        /// <param name="vectors">List of vectors to place the data in</param>
        /// <param name="fidStart">The fiducial at the start of the Vector</param>
        /// <param name="fidIncrement">Increment to indicate the spacing between vector items</param>
        /// <param name="length">The length of the Vector</param>
        public delegate void ReadDataVector(ILine line, IList<IChannel> channels, IList<IVector> vectors, double fidStart, double fidIncrement, int length);
    }
}
