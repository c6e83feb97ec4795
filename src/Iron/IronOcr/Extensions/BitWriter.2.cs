/*
 * Wraps an output stream with a bit buffer and a bit count. Byte and end-bit writes both go
 * through one shared helper, and the bytes written are reported back through a getter.
 */
namespace IronOcr.Extensions
{
    using System.IO;

    internal sealed partial class BitWriter
    {
        private uint bitBuffer;
        private int bitCount;
        private Stream stream;
        private int bytesWritten;

        public BitWriter(Stream output)
        {
            // The stream is kept as given, with no null check here.
            this.stream = output;
        }

        public byte CurrentByte
        {
            get
            {
                // The shift amount shrinks as bitCount grows, so the byte read depends on both the
                // buffer and the count.
                return (byte)((int)(this.bitBuffer >> (iodiil.agynah(0x2c) - this.bitCount & iodiil.agynah(0x53))) & iodiil.agynah(0x35));
            }
        }

        public int BitCount
        {
            get
            {
                return this.bitCount;
            }
        }

        public int BytesWritten
        {
            get
            {
                return this.bytesWritten;
            }
        }

        public void WriteByte(byte value)
        {
            this.hyhjuo(iodiil.agynah(9), value);
        }

        public void WriteEndBit()
        {
            // This goes through the same helper as WriteByte, so a change to that helper affects
            // both.
            this.hyhjuo(iodiil.agynah(1), (uint)iodiil.agynah(1));
        }
    }
}
