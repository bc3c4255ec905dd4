/*
 * Declares creating a pager from a data type and three cell counts or modelled on an existing
 * pager, and evaluating a formula over named pagers.
 */
using System.Collections.Generic;
using Ixritra.Core;
using static Ixritra.Core.Data;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.CoreMocking
{
    public interface IPagerMethods
    {
        IPager Create(DataType type, int countX, int countY, int countZ);
        IPager CreateSimilarTo(IPager pager);
        void Math(IDictionary<string, IPager> pagerList, string formula);
    }
}
