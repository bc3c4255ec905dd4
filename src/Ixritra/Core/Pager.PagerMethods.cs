/*
 * A static facade for pager creation and formula math that forwards each call to a swappable
 * IPagerMethods object, by default a PagerMethodsImplementation.
 */
using System;
using System.Collections.Generic;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
	public static class Pager
	{
		private static IPagerMethods Interface
		{
			get
			{
				if (myInterface == null)
					throw new InvalidOperationException("IPagerMethods interface not implemented");
				return myInterface;
			}
		}

		private static IPagerMethods myInterface = new PagerMethodsImplementation();

		/// <summary>
		/// Replaces the shared implementation for every caller. Once null is set, every Pager call
		/// throws InvalidOperationException from the Interface getter.
		/// </summary>
		internal static void SetInterface(IPagerMethods interfaceObject)
		{
			myInterface = interfaceObject;
		}

		public static IPager Create(Data.DataType type, int countX, int countY, int countZ)
		{
			return Interface.Create(type, countX, countY, countZ);
		}

		public static IPager CreateSimilarTo(IPager pager)
		{
			return Interface.CreateSimilarTo(pager);
		}

		public static void Math(IDictionary<string, IPager> pagerList, string formula)
		{
			Interface.Math(pagerList, formula);
		}
	}
}
