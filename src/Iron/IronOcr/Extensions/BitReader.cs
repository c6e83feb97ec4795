using System.IO;
using System.Text;

#pragma warning disable

namespace IronOcr.Extensions
{
    /// <summary>
    /// Reads bits, big-endian integers, length-prefixed byte blocks and strings from a stream, using an arbitrary encoding.
    /// </summary>
    internal sealed class BitReader : System.IDisposable
    {
        /// <summary>
        /// Whether or not the underlying stream stays open when this reader is disposed.
        /// </summary>
        private readonly bool leave_open;
        private System.IO.Stream stream;
        private System.Text.Encoding encoding;
        private readonly byte[] buffer;
        private int bit_offset;
        private const int BlockChunkSize = 81920;

        /// <summary>
        /// Underlying byte stream backing this <see cref="BitReader"/>.
        /// </summary>
        public System.IO.Stream BaseStream { get { return stream; } }

        /// <summary>
        /// Construct a new BitReader wrapping an underlying byte stream. Uses UTF8 Encoding and closes the stream on dispose.
        /// </summary>
        /// <param name="stream">Underlying byte stream to wrap.</param>
		public BitReader(System.IO.Stream stream)
            : this(stream, Encoding.UTF8, iodiil.agynah(1) != 0)
        {
        }

        /// <summary>
        /// Construct a new BitReader wrapping an underlying byte stream.
        /// </summary>
        /// <param name="stream">Underlying byte stream to wrap.</param>
        /// <param name="encoding">Encoding for strings in the binary data.</param>
        /// <param name="leaveOpen">Whether or not the stream stays open when this reader is disposed.</param>
        public BitReader(System.IO.Stream stream, System.Text.Encoding encoding, bool leaveOpen)
        {
            if (stream is null)
                throw new System.ArgumentNullException(nameof(stream));
            if (encoding is null)
                throw new System.ArgumentNullException(nameof(encoding));
            this.stream = stream;
            leave_open = leaveOpen;
            this.encoding = encoding;
            buffer = new byte[iodiil.agynah(50)];
        }

        /// <summary>
        /// Closes the underlying <see cref="Stream"/> unless it is to stay open, and releases the reader's references
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                var stream = this.stream;
                if (stream is not null && !leave_open)
                {
                    stream.Close();
                }
            }
            this.stream = null;
            encoding = null;
        }

        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
            Dispose(disposing: true);
        }

        internal static void ThrowEndOfStream()
        {
            throw new System.IO.EndOfStreamException(ioddbf.ucsqxp(iodiio.agynar("", 62067), iodiil.agynah(1483)));
        }

        /// <summary>
        /// Drops the bits left in the current byte, so that the next read starts at a byte boundary.
        /// </summary>
        internal void SkipToByteBoundary()
        {
            bit_offset = 0;
        }

        public bool ReadBoolean()
        {
            FillBuffer(1);
            return TakeBits(1) > 0;
        }

        public long ReadBits(int count)
        {
            if (count <= 0 || count > 64)
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 57578), iodiil.agynah(1484)));
            FillBuffer(count);
            return TakeBits(count);
        }

        public byte ReadByte()
        {
            FillBuffer(8);
            if (bit_offset == 0)
                return buffer[0];
            return (byte)TakeBits(8);
        }

        public byte[] ReadBytes(int count)
        {
            if (count == 0)
                return new byte[0];
            byte[] result = new byte[count];
            if (bit_offset == 0)
            {
                stream.Read(result, 0, count);
                return result;
            }
            for (int i = 0; i < count; i++)
            {
                FillBuffer(8);
                result[i] = (byte)TakeBits(8);
            }
            return result;
        }

        public int ReadInt32()
        {
            FillBuffer(32);
            if (bit_offset == 0)
                return buffer[3] | buffer[2] << 8 | buffer[1] << 16 | buffer[0] << 24;
            return (int)TakeBits(32);
        }

        public long ReadInt64()
        {
            FillBuffer(64);
            if (bit_offset == 0)
            {
                uint low = buffer[7] | (uint)buffer[6] << 8 | (uint)buffer[5] << 16 | (uint)buffer[4] << 24;
                return (long)(buffer[3] | buffer[2] << 8 | buffer[1] << 16 | buffer[0] << 24) << 32 | low;
            }
            return TakeBits(64);
        }

        public ushort ReadUInt16()
        {
            FillBuffer(16);
            if (bit_offset == 0)
                return (ushort)(buffer[1] | buffer[0] << 8);
            return (ushort)TakeBits(16);
        }

        public string ReadString()
        {
            int length = (int)ReadPackedUInt32();
            if (length == 0)
                return string.Empty;
            byte[] bytes = ReadBlock(length);
            return encoding.GetString(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Reads a date packed as day (5 bits), month (4 bits) and years since 1980.
        /// </summary>
        public System.DateTime ReadDosDate()
        {
            ushort packed = ReadUInt16();
            int day = packed & 31;
            int month = packed >> 5 & 15;
            return new System.DateTime((packed >> 9) + 1980, month, day);
        }

        /// <summary>
        /// Reads a packed year followed by month and day packed as in <see cref="ReadDosDate"/>.
        /// </summary>
        public System.DateTime ReadDate()
        {
            uint year = ReadPackedUInt32();
            ushort packed = ReadUInt16();
            int day = packed & 31;
            int month = packed >> 5 & 15;
            return new System.DateTime((int)year, month, day);
        }

        /// <summary>
        /// Reads an unsigned value stored in one, two or four bytes, as flagged by the top bits of the first byte.
        /// </summary>
        public uint ReadPackedUInt32()
        {
            byte first = ReadByte();
            if ((first & 0x80) == 0)
                return first;
            if ((first & 0x40) == 0)
                return (uint)((first & iodiil.agynah(1485)) << 8 | ReadByte());
            return (uint)((first & iodiil.agynah(1486)) << 24) | (uint)ReadByte() << 16 | (uint)ReadByte() << 8 | ReadByte();
        }

        public byte[] ReadPrefixedBytes()
        {
            int length = (int)ReadPackedUInt32();
            if (length <= 0)
                return new byte[0];
            if (length > 255)
                SkipToByteBoundary();
            return ReadBlock(length);
        }

        /// <summary>
        /// Reads a block whose length comes from the stream, growing the result only as data actually arrives.
        /// </summary>
        private byte[] ReadBlock(int length)
        {
            if (length <= BlockChunkSize)
                return ReadBytes(length);
            using (var collected = new MemoryStream())
            {
                byte[] chunk = new byte[BlockChunkSize];
                while (collected.Length < length)
                {
                    int size = (int)System.Math.Min(length - collected.Length, chunk.Length);
                    if (bit_offset == 0)
                    {
                        int read = stream.Read(chunk, 0, size);
                        if (read <= 0)
                            ThrowEndOfStream();
                        collected.Write(chunk, 0, read);
                    }
                    else
                    {
                        for (int i = 0; i < size; i++)
                        {
                            FillBuffer(8);
                            chunk[i] = (byte)TakeBits(8);
                        }
                        collected.Write(chunk, 0, size);
                    }
                }
                return collected.ToArray();
            }
        }

        /// <summary>
        /// Makes sure the buffer holds at least <paramref name="count"/> unread bits, keeping a partly read byte at its start.
        /// </summary>
        private void FillBuffer(int count)
        {
            bool partial = bit_offset != 0;
            int available = partial ? 8 - bit_offset : 0;
            if (count <= available)
                return;
            int missing = count - available;
            int byteCount = missing / 8 + (missing % 8 != 0 ? 1 : 0);
            if (stream.Read(buffer, partial ? 1 : 0, byteCount) != byteCount)
                ThrowEndOfStream();
        }

        /// <summary>
        /// Takes <paramref name="count"/> bits from the buffer, most significant first.
        /// </summary>
        private long TakeBits(int count)
        {
            int available = 8 - bit_offset;
            if (count < available)
            {
                long bits = ExtractBits(0, bit_offset, count);
                bit_offset += count;
                return bits;
            }
            long result = ExtractBits(0, bit_offset, available);
            bit_offset = 0;
            int remaining = count - available;
            if (remaining == 0)
                return result;
            int wholeBytes = remaining / 8;
            int index = 0;
            for (; index < wholeBytes; index++)
            {
                result = result << 8 | buffer[index + 1];
            }
            bit_offset = remaining % 8;
            if (bit_offset > 0)
            {
                result <<= bit_offset;
                result |= (byte)ExtractBits(++index, 0, bit_offset);
                buffer[0] = buffer[index];
            }
            return result;
        }

        private int ExtractBits(int index, int bitOffset, int count)
        {
            int shift = 8 - count;
            return (buffer[index] >> (shift - bitOffset)) & (0xFF >> shift);
        }
    }
}
