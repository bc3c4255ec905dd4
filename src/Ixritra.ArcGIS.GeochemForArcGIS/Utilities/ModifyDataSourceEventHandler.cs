using System;

using Ixritra.Geochemistry.Dao.Workspace;

namespace Ixritra.Geochemistry.Utilities
{
    /// <summary>
    /// This delegate defines a method which raises ModifyDataSource event.
    /// </summary>
    /// <param name="source">Object (such as survey form, em survey form) which request to modify data source.</param>
    /// <param name="dcea">A DataChangeEventArgs object which contains detail change data source information.</param>
    public delegate void ModifyDataSourceEventHandler(object source, DataChangeEventArgs dcea);
}
