using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// A list of lines in a database; disposing it disposes the lines.
    /// </summary>
    public interface ILineList : System.IDisposable, IList<ILine>
    {
    }
}
