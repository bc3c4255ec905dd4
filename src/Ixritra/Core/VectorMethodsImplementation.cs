using System;
using System.Collections.Generic;
using System.Linq;

using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// IVectorMethods Implementation
    /// </summary>
    internal class VectorMethodsImplementation : NonGuiTranslateClass, IVectorMethods
    {
        /// <summary>
        /// Create a vector object with an array of values.
        /// </summary>
        /// <param name="values">Values to be assigned to the vector.</param>
        /// <returns></returns>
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

        /// <summary>
        /// Create an IVector as specfied and with zero data points.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IVector Create(Data.DataType type)
        {
            return new VectorImplementation(type);
        }
        
        /// <summary>
        /// Create an IVector as specified and with size data points.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public IVector Create(Data.DataType type, int size)
        {
            return new VectorImplementation(type, size);
        }

        /// <summary>
        /// Create a IVectorList containing vectors of the specified types.
        /// </summary>
        /// <param name="types">List of data types</param>
        /// <returns></returns>
        public IVectorList Create(IList<Data.DataType> types)
        {
            // If creating any vector fails, the ones already created are disposed before the
            // exception is rethrown, so no native handles leak.
            VectorListImplementation vectorList = new VectorListImplementation();
            try
            {
                foreach (Data.DataType type in types)
                {
                    vectorList.Add(new VectorImplementation(type));
                }
            }
            catch (Exception)
            {
                // clean up and rethrow
                foreach (IVector vector in vectorList)
                {
                    vector.Dispose();
                }
                vectorList.Clear();
                throw;
            }
            return vectorList;
        }

        /// <summary>
        /// Each vector takes the data type of its channel; the order of the list matches the order
        /// of the channels.
        /// </summary>
        public IVectorList Create(IList<IChannel> channels)
        {
            VectorListImplementation vectorList = new VectorListImplementation();
            try
            {
                foreach (IChannel channel in channels)
                {
                    vectorList.Add(new VectorImplementation(channel.Type));
                }
            }
            catch (Exception)
            {
                // clean up and rethrow
                foreach (IVector vector in vectorList)
                {
                    vector.Dispose();
                }
                vectorList.Clear();
                throw;
            }
            return vectorList;
        }

        /// <summary>
        /// Removes dummies from vectors by changing the number of elements in the vectors. Data is removed from all 
        /// vectors at the same time and if just one element in one of the vectors is dummy, the element in every
        /// vector at the same position is removed.
        /// </summary>
        /// <param name="vectors"></param>
        public void RemoveDummies(IList<IVector> vectors)
        {
            // All native handles go to one call, so an element position is removed from every
            // vector if any of them holds a dummy there.
            using(VectorOfIVVs ivvs = new VectorOfIVVs())
            {
                foreach (IVector vector in vectors)
                {
                    ivvs.Add(((VectorImplementation)vector).GetVV());
                }
                if(IVV.sRemoveDummies(ivvs) != 0)
                {
                    throw new UnmanagedException(_n("IVV.sRemoveDummies"));
                }
            }
        }

        private int GetVectorLengths(IList<IVector> vectors)
        {
            // Throws on an empty list from vectors[0], and on any vector whose length differs from
            // the first.
            int vectorLength = vectors[0].Length;
            foreach (IVector vector in vectors)
            {
                if(vector.Length != vectorLength)
                {
                    throw new InvalidOperationException();
                }
            }
            return vectorLength;
        }

        private VectorImplementation.VectorBlock[] GetVectorBlocks(IList<IVector> vectors)
        {
            // create a list of vector windows
            VectorImplementation.VectorBlock[] blocks = new VectorImplementation.VectorBlock[vectors.Count()];
            for (int vectorIndex = 0; vectorIndex < vectors.Count(); vectorIndex++)
            {
                blocks[vectorIndex] = ((VectorImplementation)vectors[vectorIndex]).GetVectorBlock();
            }
            return blocks;
        }

        private int GetBlockLengths(VectorImplementation.VectorBlock[] blocks)
        {
            // Vectors may have different buffer sizes, so each step uses the smallest remaining
            // window, e.g. windows of 1024 and 512 give 512.
            int BlockLength = blocks[0].Elements;
            foreach(VectorImplementation.VectorBlock block in blocks)
            {
                if (block.Elements < BlockLength)
                {
                    BlockLength = block.Elements;
                }
            }
            return BlockLength;
        }

        /// <summary>
        /// Data is copied in, processed, then copied back for each block; the delegate must change
        /// the arrays in place and use only the first blockLength entries.
        /// </summary>
        private void ProcessBlockData(IList<IVector> vectors, VectorImplementation.VectorBlock[] blocks, Vector.ProcessDelegate method, int blockLength)
        {
            object[] data = new object[blocks.Count()];
            for (int blockIndex = 0; blockIndex < blocks.Count(); blockIndex++)
            {
                // map it
                data[blockIndex] = blocks[blockIndex].MoveDataIn(blockLength);
            }

            // process
            method(vectors, data, blockLength);

            // unmap vectors
            for (int blockIndex = 0; blockIndex < blocks.Count(); blockIndex++)
            {
                blocks[blockIndex].MoveDataOut(blockLength);
            }
        }

        private void AdvanceBlocks(VectorImplementation.VectorBlock[] blocks, int elements)
        {
            foreach(VectorImplementation.VectorBlock block in blocks)
            {
                block.Advance(elements);
            }
        }

        /// <summary>
        /// Execute method across multiple vector objects. This function manages the windowing of the data and
        /// marshals data mapped onto the ivv.
        /// Every vector must be same type and same length. The method to be invoked processes data on a block
        /// by block basis and must have the following signature.
        /// typedef void (*Process)(IList<IVector> Vectors, object[] Data, int Length);
        /// </summary>
        /// <param name="vectors">List of vector objects</param>
        /// <param name="method">Method to be executed</param>
        public void Process(IList<IVector> vectors, Vector.ProcessDelegate method)
        {
            int vectorLength = GetVectorLengths(vectors);
            VectorImplementation.VectorBlock[] blocks = GetVectorBlocks(vectors);

            // process in blocks
            while (vectorLength > 0)
            {
                int blockLength = GetBlockLengths(blocks);
                // A zero window while elements remain would loop forever, so it throws instead.
                if (blockLength == 0)
                {
                    throw new InvalidOperationException();
                }
                ProcessBlockData(vectors, blocks, method, blockLength);
                AdvanceBlocks(blocks, blockLength);
                vectorLength -= blockLength;
            }
        }

        /// <summary>
        /// Executes a formula with masked placeholders against an input list of ivv objects.
        /// </summary>
        /// <param name="vectorList"></param>
        /// <param name="formula"></param>
        /// <returns></returns>
        public void Math(IDictionary<string, IVector> vectorList, string formula)
        {
            IMT imt = null;
            using (VectorOfStrings names = new VectorOfStrings())
            {
                using (VectorOfIVVs vectors = new VectorOfIVVs())
                {
                    try
                    {
                        int i = 0;
                        // names, vectors and types share one index, so the formula variable at
                        // position i maps to the vector and type at the same position.
                        short[] types = new short[vectorList.Count()];
                        foreach (KeyValuePair<string, IVector> kvp in vectorList)
                        {
                            names.Add(kvp.Key);
                            vectors.Add(((VectorImplementation)kvp.Value).GetVV());
                            types[i] = (short)kvp.Value.Type;
                            i++;
                        }

                        // The formula is compiled against the dictionary's enumeration order, so
                        // names and handles must come from the same loop.
                        imt = IMT.ipCreate(formula, (short)vectorList.Count(), names, types);

                        if (imt == null)
                        {
                            throw new UnmanagedException(_n("IMT.ipCreate"));
                        }

                        if (IVV.sMath(vectors, imt) != 0)
                        {
                            throw new UnmanagedException(_n("IVV.sMath"));
                        }
                    }
                    finally
                    {
                        // The compiled formula is destroyed even when sMath fails; the names and
                        // handle lists are released by the using blocks around it.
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
