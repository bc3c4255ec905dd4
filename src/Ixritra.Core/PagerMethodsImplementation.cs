/*
 * Creates pagers and evaluates math formulas across several pagers through the native layer,
 * building native input lists from managed pagers.
 */
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Core
{
    internal class PagerMethodsImplementation : NonGuiTranslateClass, IPagerMethods
    {
        public IPager Create(Data.DataType type, int countX, int countY, int countZ)
        {
            return new PagerImplementation(type, countX, countY, countZ);
        }

        public IPager CreateSimilarTo(IPager pager)
        {
            // Copies only the type and dimensions into a new pager; no values are copied.
            return new PagerImplementation(pager.Type, pager.CountX, pager.CountY, pager.CountZ);
        }

        public void Math(IDictionary<string, IPager> pagerList, string formula)
        {
            IMT ipMT = null;

            using (var variables = new VectorOfStrings())
            using (var pgs = new VectorOfIPGs())
            {
                try
                {
                    // Names, native handles and data types are filled in parallel, in dictionary
                    // enumeration order, so each formula variable is bound to the pager and type
                    // at the same index.
                    var dataTypes = new short[pagerList.Count()];
                    var i = 0;
                    foreach (var input in pagerList)
                    {
                        variables.Add(input.Key);
                        pgs.Add(((PagerImplementation)input.Value).GetPG());
                        dataTypes[i] = (short)input.Value.Type;
                        ++i;
                    }

                    // The compiled expression object is destroyed in finally whether sMath
                    // succeeds or throws. The using blocks then dispose the managed vectors.
                    ipMT = IMT.ipCreate(MT_SOURCE.MATH_EXPRESSION, formula, (short)pagerList.Count(), variables, dataTypes);

                    if (ipMT == null)
                        throw new UnmanagedException(_n("IMT.ipCreate"));

                    if (IPG.sMath(pgs, ipMT) != 0)
                        throw new UnmanagedException(_n("IPG.sMath"));
                }
                finally
                {
                    if (ipMT != null)
                    {
                        ipMT.Destroy();
                        ipMT.Dispose();
                        ipMT = null;
                    }
                }
            }
        }
    }
}
