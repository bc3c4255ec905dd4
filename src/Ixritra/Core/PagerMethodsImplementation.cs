/*
 * The default IPagerMethods behind the Pager facade. It creates native-backed pagers and evaluates
 * a formula over a named set of pagers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
	internal class PagerMethodsImplementation : NonGuiTranslateClass, CoreMocking.IPagerMethods
	{
		#region IPagerMethods Members

		public IPager Create(Data.DataType type, int countX, int countY, int countZ)
		{
			return new PagerImplementation(type, countX, countY, countZ);
		}

		public IPager CreateSimilarTo(IPager pager)
		{
			// Copies only the type and the dimensions, not the data.
			return new PagerImplementation(pager.Type, pager.CountX, pager.CountY, pager.CountZ);
		}

		public void Math(IDictionary<string, IPager> pagerList, string formula)
		{
			IMT ipMT = null;
			using (VectorOfStrings names = new VectorOfStrings())
			using (VectorOfIPGs pgList = new VectorOfIPGs())
			{
				try
				{
					short[] types = new short[pagerList.Count()];
					int n = 0;
					// Fills three parallel lists in dictionary order, so entry i in names, pgList
					// and types always refers to the same pager. For example, {a: p1, b: p2} gives
					// names [a, b].
					foreach (KeyValuePair<string, IPager> p in pagerList)
					{
						names.Add(p.Key);
						pgList.Add(((PagerImplementation)p.Value).GetPG());
						types[n] = (short)p.Value.Type;
						n++;
					}

					ipMT = IMT.ipCreate(formula, (short)pagerList.Count(), names, types);
					if (ipMT == null)
						throw new UnmanagedException(_n("IMT.ipCreate"));

					if (IPG.sMath(pgList, ipMT) != 0)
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

		#endregion
	}
}
