/*
 * Creates vector wrappers around native handles or managed arrays, and runs bulk vector operations
 * by passing native handles to IVV routines, raising UnmanagedException on any nonzero status.
 * Process walks a set of equal-length vectors in chunks. Each pass takes the shortest block
 * available and copies every block's data in. It then calls the delegate, copies the data back out
 * and advances all blocks together. Math lines up names, handles and types from the dictionary and
 * runs a formula through a temporary IMT object that it destroys afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    internal class VectorMethodsImplementation : NonGuiTranslateClass, IVectorMethods
    {
        /// <summary>
        /// Differs from Create(IntPtr) only in passing true rather than false as the constructor's
        /// second argument.
        /// </summary>
        public IVector CreateGXX(IntPtr hGVV)
        {
            return new VectorImplementation(hGVV, true);
        }

        public IVector Create(IntPtr hVV)
        {
            return new VectorImplementation(hVV, false);
        }

        public IVector Create(double[] values)
        {
            return new VectorImplementation(values);
        }

        public IVector Create(float[] values)
        {
            return new VectorImplementation(values);
        }

        public IVector Create(int[] values)
        {
            return new VectorImplementation(values);
        }

        public IVector Create(Data.DataType type)
        {
            return new VectorImplementation(type);
        }

        public IVector Create(Data.DataType type, int size)
        {
            return new VectorImplementation(type, size);
        }

        public IVectorList Create(IList<Data.DataType> types)
        {
            // If any vector fails to construct, the vectors already added are disposed and the
            // list is cleared before rethrowing, so no partly built list is returned.
            VectorListImplementation list = new VectorListImplementation();
            try
            {
                foreach (Data.DataType type in types)
                {
                    list.Add(new VectorImplementation(type));
                }
                return list;
            }
            catch (Exception)
            {
                foreach (IVector vector in list)
                {
                    vector.Dispose();
                }

                list.Clear();
                throw;
            }
        }

        /// <summary>
        /// Same rollback pattern as the type-list overload; each vector takes its type from
        /// channel.Type.
        /// </summary>
        public IVectorList Create(IList<IChannel> channels)
        {
            VectorListImplementation list = new VectorListImplementation();
            try
            {
                foreach (IChannel channel in channels)
                {
                    list.Add(new VectorImplementation(channel.Type));
                }
                return list;
            }
            catch (Exception)
            {
                foreach (IVector vector in list)
                {
                    vector.Dispose();
                }

                list.Clear();
                throw;
            }
        }

        public void RemoveDummies(IList<IVector> vectors)
        {
            // Every vector must be a VectorImplementation, or the cast throws
            // InvalidCastException. The using block disposes the handle container whether or not
            // the native call fails.
            using (VectorOfIVVs vectorOfIVVs = new VectorOfIVVs())
            {
                foreach (IVector vector in vectors)
                {
                    vectorOfIVVs.Add(((VectorImplementation) vector).GetVV());
                }

                if (IVV.sRemoveDummies(vectorOfIVVs) != 0)
                {
                    throw new UnmanagedException(_n("IVV.sRemoveDummies"));
                }
            }
        }

        public void Spline(IVector X, IVector Y, IVector newY, int outputLength, double startingLocation, double separationDistance, double maximumGapToInterpolate, double distanceToExtend, SplineMethod splineMethod)
        {
            // All three vectors are passed by native handle, and the SplineMethod enum is narrowed
            // to short for the native call.
            if (IVV.sSpline(((VectorImplementation) X).GetVV(), ((VectorImplementation) Y).GetVV(), ((VectorImplementation) newY).GetVV(), outputLength, startingLocation, separationDistance,
                                maximumGapToInterpolate, distanceToExtend, (short) splineMethod) != 0)
            {
                throw new UnmanagedException(_n("IVV.sSpline"));
            }
        }

        /// <summary>
        ///Checks to see if all lengths are the same, if they are not it raises an exception.  
        /// </summary>
        /// <param name="vectors">vectors to check</param>
        /// <returns>common length of the vectors</returns>
        /// <exception cref="System.InvalidOperationException">If lengths are not the same.</exception>
        private int GetVectorLengths(IList<IVector> vectors)
        {
            // Requires at least one vector, because vectors[0] is read before the loop. The loop
            // compares the first vector with itself, which always passes.
            int currentLength = vectors[0].Length;
            foreach (IVector vector in vectors)
            {
                if (vector.Length != currentLength)
                {
                    throw new InvalidOperationException();
                }
            }
            return currentLength;
        }

        private VectorImplementation.VectorBlock[] GetVectorBlocks(IList<IVector> vectors)
        {
            VectorImplementation.VectorBlock[] blocks = new VectorImplementation.VectorBlock[vectors.Count()];
            for (int i = 0; i < vectors.Count(); i++)
            {
                blocks[i] = ((VectorImplementation) vectors[i]).GetVectorBlock();
            }
            return blocks;
        }

        private int GetBlockLengths(VectorImplementation.VectorBlock[] blocks)
        {
            // Returns the smallest Elements across the blocks. For example, blocks of 4096, 1024
            // and 2048 give 1024, so a pass takes only what every block can supply.
            int currentLength = blocks[0].Elements;
            foreach (VectorImplementation.VectorBlock block in blocks)
            {
                if (block.Elements < currentLength)
                {
                    currentLength = block.Elements;
                }
            }
            return currentLength;
        }

        private void ProcessBlockData(IList<IVector> vectors, VectorImplementation.VectorBlock[] blocks, Vector.ProcessDelegate method, int blockLength)
        {
            // One object per block is filled by MoveDataIn, in the same order as vectors, so the
            // delegate can pair vectors[i] with vectorsObject[i].
            Object[] vectorsObject = new Object[blocks.Count()];
            for (int i = 0; i < blocks.Count(); i++)
            {
                vectorsObject[i] = blocks[i].MoveDataIn(blockLength);
            }

            // The delegate runs between the copy-in and the copy-out, so its changes to the block
            // data are written back. If it throws, MoveDataOut is not reached for any block.
            method(vectors, vectorsObject, blockLength);

            for (int i = 0; i < blocks.Count(); i++)
            {
                VectorImplementation.VectorBlock block = blocks[i];
                block.MoveDataOut(blockLength);
            }
        }

        private void AdvanceBlocks(VectorImplementation.VectorBlock[] blocks, int elements)
        {
            foreach (VectorImplementation.VectorBlock block in blocks)
            {
                block.Advance(elements);
            }
        }

        public void Process(IList<IVector> vectors, Vector.ProcessDelegate method)
        {
            // An empty list fails here; vectors of length 0 skip the loop entirely.
            int elementsLeft = GetVectorLengths(vectors);
            VectorImplementation.VectorBlock[] blocks = GetVectorBlocks(vectors);
            while (elementsLeft > 0)
            {
                int currentLength = GetBlockLengths(blocks);
                // A zero-length block would leave elementsLeft unchanged and loop forever, so it
                // is rejected.
                if (currentLength == 0)
                {
                    throw new InvalidOperationException();
                }
                ProcessBlockData(vectors, blocks, method, currentLength);
                AdvanceBlocks(blocks, currentLength);
                // For example, length 5000 with a shortest block of 4096 leaves 904 for the next
                // pass.
                elementsLeft -= currentLength;
            }
        }

        public void Math(IDictionary<string, IVector> vectorList, string formula)
        {
            IMT imt = null;
            using (VectorOfStrings vos = new VectorOfStrings())
            {
                using (VectorOfIVVs vivvs = new VectorOfIVVs())
                {
                    // Names, handles and types are added in one pass over the dictionary, so
                    // position i refers to the same variable in all three.
                    short[] types = new short[vectorList.Count()];
                    int i = 0;
                    foreach (KeyValuePair<string, IVector> vector in vectorList)
                    {
                        vos.Add(vector.Key);
                        vivvs.Add(((VectorImplementation) vector.Value).GetVV());
                        types[i] = (short) vector.Value.Type;
                        i++;
                    }

                    try
                    {
                        // The variable count is narrowed to short for the native call.
                        imt = IMT.ipCreate(MT_SOURCE.FORMULA, formula, (short) vectorList.Count(), vos, types);
                        if (imt == null)
                        {
                            throw new UnmanagedException(_n("IMT.ipCreate"));
                        }

                        if (IVV.sMath(vivvs, imt) != 0)
                        {
                            throw new UnmanagedException(_n("IVV.sMath"));
                        }
                    }
                    finally
                    {
                        // Runs on both success and failure: Destroy and then Dispose release the
                        // formula object exactly once, because imt is nulled afterwards.
                        if (imt != null)
                        {
                            imt.Destroy();
                            imt.Dispose();
                            imt = null;
                        }
                    }
                }
            }
        }
    }
}
