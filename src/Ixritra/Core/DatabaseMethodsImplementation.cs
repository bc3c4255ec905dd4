/*
 * Creates database wrappers: opening an existing file read-write or read-only, creating a new file
 * with given line and channel counts, and making empty channel and line lists.
 */
using Ixritra.CoreMocking;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    public class DatabaseMethodsImplementation : IDatabaseMethods
    {
        #region IDatabaseMethods implementation

        public IDatabase Open(string fileName)
        {
            return new DatabaseImplementation(fileName, false);
        }

        public IDatabase OpenReadOnly(string fileName)
        {
            return new DatabaseImplementation(fileName, true);
        }

        public IDatabase Create(string fileName, int lineCount, int channelCount)
        {
            return new DatabaseImplementation(fileName, lineCount, channelCount);
        }

        /// <summary>
        /// Opens the file read-only through Database.OpenReadOnly just long enough to read its
        /// coordinate system; both objects are disposed before the answer returns, also when
        /// reading fails.
        /// </summary>
        public bool DoesDatabaseHaveCoordinateSystem(string fileName)
        {
            using (var db = Database.OpenReadOnly(fileName))
            using (var cs = db.GetCoordinateSystem())
            {
                 return cs.HasCoordinateSystem;
            }
        }

        public IChannelList CreateChannelList()
        {
            return new ChannelListImplementation();
        }

        public ILineList CreateLineList()
        {
            return new LineListImplementation();
        }

        #endregion
    }
}
