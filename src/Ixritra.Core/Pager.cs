/*
 * Static facade that forwards each pager call to a replaceable IPagerMethods object. That object
 * starts as the native-backed PagerMethodsImplementation. Mocking swaps it through SetInterface,
 * and Mocking.Clear sets it to null, after which every call throws InvalidOperationException until
 * Revert or another SetInterface.
 */
using Ixritra.CoreMocking;
using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// Manage pagers.
    ///</summary>
    /// <remarks>
    /// <see cref="Pager">Pager Overview</see>
    /// </remarks>
    public static class Pager
    {
        private static IPagerMethods myInterface = new PagerMethodsImplementation();

        /// <summary>
        /// Guards every forwarded call, so a cleared interface fails with a clear message instead
        /// of a NullReferenceException.
        /// </summary>
        private static IPagerMethods Interface
        {
            get
            {
                if (myInterface == null)
                    throw new System.InvalidOperationException("IPagerMethods interface not implemented");
                return myInterface;
            }
        }

        /// <summary>
        /// This is internal, so only code in this assembly, such as Mocking, can replace the
        /// implementation. Null is accepted here and only fails on the next call.
        /// </summary>
        internal static void SetInterface(IPagerMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        ///<summary>
        /// See <see cref="IPagerMethods.Create(Data.DataType, int, int, int)"/>
        ///</summary>
        public static IPager Create(Data.DataType type, int countX, int countY, int countZ)
        {
            return Interface.Create(type, countX, countY, countZ);
        }

        ///<summary>
        /// See <see cref="IPagerMethods.CreateSimilarTo(IPager)"/>
        ///</summary>
        public static IPager CreateSimilarTo(IPager pager)
        {
            return Interface.CreateSimilarTo(pager);
        }

        ///<summary>
        /// See <see cref="IPagerMethods.Math(IDictionary&lt;string, IPager&gt;, string)"/>
        ///</summary>
        public static void Math(IDictionary<string, IPager> pagerList, string formula)
        {
            Interface.Math(pagerList, formula);
        }
    }
}
