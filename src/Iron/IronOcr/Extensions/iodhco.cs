/*
 * Bundles a byte pixel buffer with an iodhne item and a double weight, all exposed read-only;
 * disposing this object disposes the buffer, so it owns that buffer.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class iodhco : iodhnf<byte>, IDisposable
    {
        private readonly iodhne key;
        private readonly iodhjo<byte> buffer;
        private readonly double factor;

        internal iodhco(iodhjo<byte> pixels, iodhne item, double weight)
        {
            buffer = pixels;
            key = item;
            factor = weight;
        }

        public iodhne mhyfdq => key;

        public iodhjo<byte> mhyfdr => buffer;

        public double mhyfds => factor;

        public void Dispose() => mhyfdr.Dispose();
    }
}
