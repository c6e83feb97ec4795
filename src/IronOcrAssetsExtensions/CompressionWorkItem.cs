/*
 * Bundles a block index with its own MemoryStream, bit writer and compressor, so one block can be
 * compressed into memory apart from the final output.
 */
using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
    sealed class CompressionWorkItem
    {
        #pragma warning disable IDE1006
        public Int32 Index;
        public MemoryStream Output;
        public Int32 State;
        public tlpzlr Writer;

        public tlpzls Compressor { get; private set; }

        /// <summary>
        /// Writer is built over Output and Compressor over Writer, so they must be created in this
        /// order.
        /// </summary>
        public CompressionWorkItem(Int32 index, Int32 blockSize)
        {
            Output = new MemoryStream();
            Writer = new tlpzlr(Output);
            Compressor = new tlpzls(Writer, blockSize);
            Index = index;
        }
    }
    #pragma warning restore IDE1006
}
