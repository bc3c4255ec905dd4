/*
 * Declares database operations: opening writable or read-only, creating with line and channel
 * counts, testing for a coordinate system, and making channel and line lists.
 */
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.CoreMocking
{
    public interface IDatabaseMethods
    {
        IDatabase Open(string databaseFileName);
        IDatabase OpenReadOnly(string databaseFileName);
        IDatabase Create(string fileName, int lineCount, int channelCount);
        bool DoesDatabaseHaveCoordinateSystem(string databaseFileName);

        IChannelList CreateChannelList();
        ILineList CreateLineList();
    }
}
