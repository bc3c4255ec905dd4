/*
 * Declares vector factories that take a handle, a typed array, a data type, or a type and size. It
 * also declares list factories and operations over whole lists: processing, formula math, dummy
 * removal and splining.
 */
using System.Collections.Generic;
using Ixritra.Core;
using static Ixritra.Core.Data;

namespace Ixritra.CoreMocking
{
    public interface IVectorMethods
    {
        IVector Create(System.IntPtr hVV);
        IVector Create(double[] values);
        IVector Create(float[] values);
        IVector Create(int[] values);
        IVector Create(DataType type);
        IVector Create(DataType type, int size);
        
        IVectorList Create(IList<DataType> types);
        IVectorList Create(IList<IChannel> channels);

        void Process(IList<IVector> vectors, Vector.ProcessDelegate method);
        void Math(IDictionary<string, IVector> vectorList, string formula);
        
        void RemoveDummies(IList<IVector> vectorList);

        IVector CreateGXX(System.IntPtr hGVV);
        /// <summary>
        /// Takes the output length, start and spacing explicitly, with separate limits for gap
        /// filling and extension.
        /// </summary>
        void Spline(IVector X, IVector Y, IVector newY, int outputLength, double startingLocation, double separationDistance, double maximumGapToInterpolate, double distanceToExtend, SplineMethod splineMethod);
    }
}
