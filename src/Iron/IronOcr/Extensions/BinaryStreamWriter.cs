using System;
using System.Text;
using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Writer for binary streams
    /// </summary>
    internal sealed partial class BinaryStreamWriter : IDisposable
    {
        /// <summary>
        /// Creates a new BinaryStreamWriter over the provided stream using UTF8 encoding.
        /// The stream is closed when the writer is disposed.
        /// </summary>
        /// <param name="stream">Stream to write to</param>
        public BinaryStreamWriter(Stream stream) : this(stream, Encoding.UTF8, false) { }

        /// <summary>
        /// Creates a new BinaryStreamWriter over the provided stream
        /// </summary>
        /// <param name="stream">Stream to write to</param>
        /// <param name="encoding">Strings encoding</param>
        /// <param name="leaveOpen">If true then underlying stream is left open when the writer is disposed</param>
        public BinaryStreamWriter(Stream stream, Encoding encoding, bool leaveOpen)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            if (encoding == null)
                throw new ArgumentNullException("encoding");

            this.stream = stream;
            this.leaveOpen = leaveOpen;
            this.buffer = new byte[20];
            this.encoding = encoding;
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                FlushBits();
                if (stream != null)
                {
                    if (!leaveOpen)
                    {
                        stream.Close();
                    }
                }
            }
            stream = null;
            encoding = null;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        /// <summary>
        /// Flushes the bits that could still be stored in the buffer.
        /// </summary>
        /// <remarks>
        /// This method must be used before writing any other data to the
        /// stream when the recently written bit isn't complete i.e. when
        /// this flag is set <see cref="bitPosition"/>.
        /// </remarks>
        public void FlushBits()
        {
            if (bitPosition == 0)
                return;
            stream.WriteByte(buffer[0]);
            buffer[0] = 0;
            bitPosition = 0;
        }

        /// <summary>
        /// Writes a bool value to the stream.
        /// </summary>
        /// <param name="value">bool value</param>
        public void WriteBool(bool value)
        {
            WriteBits(value ? 1 : 0, 1);
        }

        /// <summary>
        /// Writes the lowest bits of a value as a sequence of bits.
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="bits">Number of bits, from 1 to 64</param>
        public void WriteBitField(long value, int bits)
        {
            if (bits <= 0 || bits > 64)
                throw new ArgumentOutOfRangeException("bits");

            WriteBits(value, bits);
        }

        /// <summary>
        /// Writes a byte to the stream.
        /// </summary>
        /// <remarks>
        /// The byte is written to the aligned value of the stream.
        /// </remarks>
        /// <param name="value">byte value</param>
        public void WriteByte(byte value)
        {
            if (bitPosition != 0)
            {
                WriteBits(value, 8);
                return;
            }

            stream.WriteByte(value);
        }

        /// <summary>
        /// Writes an array of bytes to the stream.
        /// </summary>
        /// <param name="value">array of bytes</param>
        public void WriteBytes(byte[] value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            if (bitPosition == 0)
            {
                stream.Write(value, 0, value.Length);
                return;
            }

            for (int i = 0; i < value.Length; ++i)
            {
                WriteBits(value[i], 8);
            }
        }

        /// <summary>
        /// Writes a 16-bit signed integer to the stream in big endian order.
        /// </summary>
        /// <param name="value">16-bit signed integer value</param>
        public void WriteInt16(short value)
        {
            if (bitPosition != 0)
            {
                WriteBits((int)value, 16);
                return;
            }

            buffer[2] = (byte)value;
            buffer[1] = (byte)(value >> 8);
            stream.Write(buffer, 1, 2);
        }

        /// <summary>
        /// Writes a 32-bit signed integer to the stream in big endian order.
        /// </summary>
        /// <param name="value">32-bit signed integer value</param>
        public void WriteInt32(int value)
        {
            if (bitPosition != 0)
            {
                WriteBits((long)value, 32);
                return;
            }

            buffer[4] = (byte)value;
            buffer[3] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
            buffer[1] = (byte)(value >> 24);
            stream.Write(buffer, 1, 4);
        }

        /// <summary>
        /// Writes a 64-bit signed integer to the stream in big endian order.
        /// </summary>
        /// <param name="value">64-bit signed integer value</param>
        public void WriteInt64(long value)
        {
            if (bitPosition != 0)
            {
                WriteBits(value, 64);
                return;
            }

            buffer[8] = (byte)value;
            buffer[7] = (byte)(value >> 8);
            buffer[6] = (byte)(value >> 16);
            buffer[5] = (byte)(value >> 24);
            buffer[4] = (byte)(value >> 32);
            buffer[3] = (byte)(value >> 40);
            buffer[2] = (byte)(value >> 48);
            buffer[1] = (byte)(value >> 56);
            stream.Write(buffer, 1, 8);
        }

        /// <summary>
        /// Writes a string to the stream.
        /// </summary>
        /// <remarks>
        /// String is encoded using <see cref="encoding"/> and is preceded
        /// by its byte count written as a 32-bit unsigned integer.
        /// A NULL string is written as an empty one.
        /// </remarks>
        /// <param name="value">a Unicode string</param>
        public void WriteString(string value)
        {
            var ba = value != null ? encoding.GetBytes(value) : new byte[0];

            WriteUInt32((uint)ba.Length);

            for (int i = 0; i < ba.Length; ++i)
            {
                WriteByte(ba[i]);
            }
        }

        /// <summary>
        /// Writes a block of bytes preceded by its length to the stream
        /// </summary>
        /// <remarks>
        /// The length is written as a 32-bit unsigned integer. A NULL
        /// block is written as an empty one.
        /// </remarks>
        /// <param name="value">bytes to write</param>
        public void WriteString(byte[] value)
        {
            int length = value == null ? 0 : value.Length;

            WriteUInt32((uint)length);

            if (length > 0)
            {
                if (length > 255)
                    FlushBits();

                WriteBytes(value);
            }
        }

        /// <summary>
        /// Writes a date to the stream as a packed 16-bit value
        /// </summary>
        /// <param name="value">The DateTime to write</param>
        /// <remarks>
        /// The date is represented as YYYYYYY MMMM DDDDD, where the year is counted from
        /// <see cref="DateTimeYearZero"/> and limited to the range 0 - 127.
        /// </remarks>
        public void WriteDateTime(DateTime value)
        {
            int i = value.Year - DateTimeYearZero;

            if (i < 0)
            {
                i = 0;
            }
            else if (i > 127)
            {
                i = 127;
            }

            int j = value.Day;
            // DDDDD
            j |= i << 9;
            // YYYYYYY ---- DDDDD
            j |= (value.Month) << 5;
            // YYYYYYY MMMM DDDDD
            WriteInt16((short)j);
        }

        /// <summary>
        /// Writes a date to the stream with the full year
        /// </summary>
        /// <param name="value">The DateTime to write</param>
        /// <remarks>
        /// The year is written as a 32-bit unsigned integer, followed by a 16-bit value MMMM DDDDD.
        /// </remarks>
        public void WriteFullDate(DateTime value)
        {
            WriteUInt32((uint)value.Year);

            int j = value.Day;
            j |= (value.Month) << 5;
            WriteInt16((short)j);
        }

        /// <summary>
        /// Writes a value as a sequence of bits.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The data is stored in the big endian order in a byte.
        /// </para>
        /// </remarks>
        /// <param name="value">Value</param>
        /// <param name="bits">Value resolution</param>
        private void WriteBits(long value, int bits)
        {
            var bitsNotWritten = BitBufferLen - bitPosition;

            if (bitsNotWritten > bits)
            {
                int mask = 0xFF >> ((BitBufferLen - bits) & 7);

                buffer[0] = (byte)(buffer[0] | (byte)((value & mask) << ((bitsNotWritten - bits) & 63)));

                bitPosition += bits;
                return;
            }

            int remaining = bits - bitsNotWritten;

            // Completing the current byte with the highest bits of the value.
            buffer[0] |= (byte)((value >> (remaining & 63)) & (0xFF >> (bitPosition & 7)));
            bitPosition = 0;

            if (remaining == 0)
            {
                stream.WriteByte(buffer[0]);
                buffer[0] = 0;
                return;
            }

            // The number of whole bytes left in the value.
            int count = remaining / 8;

            int i;
            for (i = 1; i <= count; ++i)
            {
                remaining -= 8;
                buffer[i] = (byte)(value >> (remaining & 63));
            }

            // Writing the collected bytes to the underlying stream.
            stream.Write(buffer, 0, i);

            // Keeping the remaining bits at the top of the buffer.
            bitPosition = remaining % 8;
            value = value << ((BitBufferLen - bitPosition) & 63);
            if (bitPosition > 0)
            {
                buffer[0] = (byte)value;
            }
            else
            {
                buffer[0] = 0;
            }
        }

        #region FIELDS
        /// <summary>Number of bits in a byte of the bit buffer</summary>
        private const int BitBufferLen = 8;

        /// <summary>First year of the packed date representation</summary>
        private const int DateTimeYearZero = 1980;

        private Stream stream;

        private Encoding encoding;

        private bool leaveOpen;

        private byte[] buffer;

        /// <summary>
        /// Bit position in the array pointed by the first byte of <see cref="buffer"/>
        /// </summary>
        /// <remarks>
        /// This is the offset for the next value to write to the underlying stream
        /// </remarks>
        private int bitPosition;
        #endregion
    }
}
