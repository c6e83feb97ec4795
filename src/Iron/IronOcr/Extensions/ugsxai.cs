/*
 * Packs values of given bit lengths into a uint buffer, filling it from the top down, and writes
 * them to a stream as bytes while counting the bytes written. jcbefm does every write and the
 * deferred flushing, and jcbefq ends output by pushing out what remains.
 */
namespace IronOcr.Extensions
{
    internal sealed class ugsxai {
        private uint bitBuffer;
        private int bitCount;
        private System.IO.Stream stream;
        private int byteCount;
        /// <summary>
        /// Shifts the buffer down by a constant minus the pending bit count, then masks the result.
        /// </summary>
        public byte vjwdtn { get { return (byte)(((int)(this.bitBuffer >> (ugszaq.ydkbom(46) - this.bitCount)) & ugszaq.ydkbom(51))); } }
        public int vjwdto { get { return this.bitCount; } }
        public int vjwdtp { get { return byteCount; } }
        public ugsxai(System.IO.Stream output) { this.stream = output; }
        /// <summary>
        /// Flushing happens before the new value goes in, so the latest bits stay buffered until a
        /// later call or jcbefq.
        /// </summary>
        public void jcbefm(int bitLength, uint value) {
            int bits = (int)bitCount; uint buffer = (uint)bitBuffer;
            for (; bits >= ((int)ugszaq.ydkbom(17)); bits -= (int)ugszaq.ydkbom(17)) {
                this.stream.WriteByte((byte)(((int)(buffer >> ugszaq.ydkbom(52))) & ugszaq.ydkbom(51)));
                byteCount += (int)ugszaq.ydkbom(0);
                buffer = buffer << (int)ugszaq.ydkbom(17);
            }
            this.bitBuffer = (((uint)buffer) | (((uint)value) << ((int)(((int)ugszaq.ydkbom(46)) - bits - bitLength))));
            this.bitCount = (int)(bits + ((int)bitLength));
        }
        public void jcbefn(byte value) { this.jcbefm((int)ugszaq.ydkbom(17), value); }
        public void jcbefp() { this.jcbefm((int)ugszaq.ydkbom(2), (uint)ugszaq.ydkbom(2)); }
        /// <summary>
        /// After the forced flush, any leftover bits above the threshold go out as one final byte
        /// taken from the top of the buffer.
        /// </summary>
        public void jcbefq() { this.jcbefp(); if (this.vjwdto > ugszaq.ydkbom(2)) { byte last = (byte)(((int)(this.bitBuffer >> ugszaq.ydkbom(52))) & ugszaq.ydkbom(51)); this.stream.WriteByte(last); byteCount += (int)ugszaq.ydkbom(0); } }
    }
}
