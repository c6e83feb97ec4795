/*
 * Packs values into a stream at bit granularity, with one pending byte in _buffer and _bitCount
 * tracking how many of its bits are filled. When _bitCount is zero, the byte, integer and array
 * writers send bytes straight to the stream. Otherwise they route through WriteBitsCore, which
 * merges new bits into the pending byte and flushes completed bytes. Variable-length integers,
 * strings, byte arrays and dates are built from these primitives, so they follow the current bit
 * alignment too.
 */
using System;
using System.IO;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed partial class BitWriter : IDisposable
    {
        private Stream _stream;
        private Encoding _encoding;
        private bool _leaveOpen;
        /// <summary>
        /// Scratch space shared by every write method: one slot holds the pending partial byte and
        /// the rest stage multi-byte writes, so it must be large enough for the widest single
        /// write.
        /// </summary>
        private byte[] _buffer;
        /// <summary>
        /// Number of bits already placed in the pending byte; zero means the writer is
        /// byte-aligned.
        /// </summary>
        private int _bitCount;

        /// <summary>
        /// Defaults to UTF-8 for strings; the leaveOpen flag is computed rather than given by the
        /// caller.
        /// </summary>
        public BitWriter(Stream stream) : this(stream, Encoding.UTF8, iodiil.agynah(1) != 0)
        {
        }

        /// <summary>
        /// Allocates the scratch buffer once here and reuses it for every later write.
        /// </summary>
        public BitWriter(Stream stream, Encoding encoding, bool leaveOpen)
        {
            if (stream == null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("չվՠեդ", 59316), iodiil.agynah(1528)));
            if (encoding == null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("᪵᪾ᪿ᪹᪳᪴᪾᪷", 63018), iodiil.agynah(1529)));
            _stream = stream;
            _leaveOpen = leaveOpen;
            _encoding = encoding;
            _buffer = new byte[iodiil.agynah(50)];
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // apvdrf runs before the stream may be closed, so anything it writes reaches an
                // open stream.
                apvdrf();
                Stream stream = _stream;
                if (stream != null && !_leaveOpen)
                    stream.Close();
            }
            // Cleared even when not disposing, so any write after disposal fails on a null stream
            // or encoding.
            _stream = null;
            _encoding = null;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(iodiil.agynah(0) != 0);
        }

        public void WriteBoolean(bool value)
        {
            // Writes a single bit through WriteBitsCore, whose bit value is chosen by the boolean.
            WriteBitsCore(value ? iodiil.agynah(0) : iodiil.agynah(1), iodiil.agynah(0));
        }

        public void WriteBits(long value, int count)
        {
            // Bounds count before delegating; WriteBitsCore does no range check of its own.
            if (count <= iodiil.agynah(1) || count > iodiil.agynah(59))
                throw new ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("s\u007Fe~d", 59306), iodiil.agynah(1530)));
            WriteBitsCore(value, count);
        }

        public void WriteByte(byte value)
        {
            // Aligned fast path: no pending bits to merge, so the byte goes directly to the
            // stream.
            if (_bitCount == 0)
            {
                _stream.WriteByte(value);
                return;
            }
            WriteBitsCore(value, iodiil.agynah(9));
        }

        public void WriteBytes(byte[] bytes)
        {
            if (bytes == null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("͋͛͌͘͘͜", 58992), iodiil.agynah(1531)));
            // When aligned, the whole array is written in one call; otherwise each byte is merged
            // bit by bit.
            if (_bitCount == 0)
            {
                _stream.Write(bytes, iodiil.agynah(1), bytes.Length);
                return;
            }
            for (int i = iodiil.agynah(1); i < bytes.Length; i += iodiil.agynah(0))
                WriteBitsCore(bytes[i], iodiil.agynah(9));
        }

        public void WriteInt16(short value)
        {
            // Unaligned values go through WriteBitsCore, which emits the value's high bits first.
            if (_bitCount != 0)
            {
                WriteBitsCore(value, iodiil.agynah(13));
                return;
            }
            // Aligned path: splits the value into bytes by shifting, stores them in the scratch
            // buffer and writes them in one call.
            _buffer[iodiil.agynah(11)] = (byte)value;
            _buffer[iodiil.agynah(0)] = (byte)(value >> iodiil.agynah(9));
            _stream.Write(_buffer, iodiil.agynah(0), iodiil.agynah(11));
        }

        public void WriteInt32(int value)
        {
            if (_bitCount != 0)
            {
                WriteBitsCore(value, iodiil.agynah(44));
                return;
            }
            _buffer[iodiil.agynah(8)] = (byte)value;
            _buffer[iodiil.agynah(6)] = (byte)(value >> iodiil.agynah(9));
            _buffer[iodiil.agynah(11)] = (byte)(value >> iodiil.agynah(13));
            _buffer[iodiil.agynah(0)] = (byte)(value >> iodiil.agynah(47));
            _stream.Write(_buffer, iodiil.agynah(0), iodiil.agynah(8));
        }

        public void WriteInt64(long value)
        {
            if (_bitCount != 0)
            {
                WriteBitsCore(value, iodiil.agynah(59));
                return;
            }
            _buffer[iodiil.agynah(9)] = (byte)value;
            _buffer[iodiil.agynah(18)] = (byte)(value >> iodiil.agynah(9));
            _buffer[iodiil.agynah(7)] = (byte)(value >> iodiil.agynah(13));
            _buffer[iodiil.agynah(4)] = (byte)(value >> iodiil.agynah(47));
            _buffer[iodiil.agynah(8)] = (byte)(value >> iodiil.agynah(44));
            _buffer[iodiil.agynah(6)] = (byte)(value >> iodiil.agynah(115));
            _buffer[iodiil.agynah(11)] = (byte)(value >> iodiil.agynah(85));
            _buffer[iodiil.agynah(0)] = (byte)(value >> iodiil.agynah(149));
            _stream.Write(_buffer, iodiil.agynah(0), iodiil.agynah(9));
        }

        public void WriteString(string value)
        {
            // A null string takes a freshly allocated array instead of going through the encoder.
            byte[] bytes = value == null ? new byte[iodiil.agynah(1)] : _encoding.GetBytes(value);
            // The length is prefixed in the variable-length format, so a reader learns how many
            // encoded bytes follow.
            WriteVarUInt32((uint)bytes.Length);
            for (int i = iodiil.agynah(1); i < bytes.Length; i += iodiil.agynah(0))
            {
                byte b = bytes[i];
                WriteByte(b);
            }
        }

        public void WriteVarUInt32(uint value)
        {
            // Picks one of three sizes by magnitude. Small values take one byte, mid-range values
            // take two bytes with a marker OR'd into the first, and the rest take four bytes with
            // a different marker, written high part first.
            if (value < (uint)iodiil.agynah(19))
            {
                WriteByte((byte)value);
                return;
            }
            if (value < (uint)iodiil.agynah(66))
            {
                WriteByte((byte)(iodiil.agynah(19) | (int)(value >> iodiil.agynah(9))));
                WriteByte((byte)((int)value & iodiil.agynah(53)));
                return;
            }
            WriteByte((byte)((int)(value >> iodiil.agynah(47)) | iodiil.agynah(186)));
            WriteByte((byte)((int)(value >> iodiil.agynah(13)) & iodiil.agynah(53)));
            WriteByte((byte)((int)(value >> iodiil.agynah(9)) & iodiil.agynah(53)));
            WriteByte((byte)((int)value & iodiil.agynah(53)));
        }

        public void WriteByteArray(byte[] data)
        {
            // The emptiness check decides the prefix: for empty input a fixed length is written
            // and no data bytes follow.
            bool empty = iodcql.csihfo(data);
            int length = empty ? iodiil.agynah(1) : data.Length;
            WriteVarUInt32((uint)length);
            if (length > iodiil.agynah(1))
            {
                // Arrays above this threshold call apvdrf before their bytes are written.
                if (length > iodiil.agynah(53))
                    apvdrf();
                WriteBytes(data);
            }
        }

        public void WriteDate(DateTime date)
        {
            // The year is stored as an offset from a base year and clamped, so out-of-range dates
            // are saved at the nearest bound instead of spilling into the day and month bits.
            int year = date.Year - iodiil.agynah(1076);
            if (year < iodiil.agynah(1))
                year = iodiil.agynah(1);
            else if (year > iodiil.agynah(267))
                year = iodiil.agynah(267);
            int packed = date.Day;
            packed |= year << iodiil.agynah(21);
            packed |= date.Month << iodiil.agynah(4);
            WriteInt16((short)packed);
        }

        public void WriteDateTime(DateTime date)
        {
            // Only year, month and day are written; time-of-day components are not.
            WriteVarUInt32((uint)date.Year);
            int packed = date.Day;
            packed |= date.Month << iodiil.agynah(4);
            WriteInt16((short)packed);
        }

        private void WriteBitsCore(long value, int count)
        {
            // Free bits left in the pending byte.
            int free = iodiil.agynah(9) - _bitCount;
            if (count < free)
            {
                // Builds a mask from count so only the bits being written are OR'd into the
                // pending byte, placed directly after the bits already there.
                int mask = iodiil.agynah(53) >> (iodiil.agynah(9) - count & iodiil.agynah(83));
                _buffer[iodiil.agynah(1)] |= (byte)((value & mask) << (free - count & iodiil.agynah(152)));
                _bitCount += count;
                return;
            }
            int remaining = count - free;
            // Fills the rest of the pending byte with the value's top bits, then resets the count
            // because that byte is now complete.
            _buffer[iodiil.agynah(1)] |= (byte)(value >> (remaining & iodiil.agynah(152)) & iodiil.agynah(53) >> (_bitCount & iodiil.agynah(83)));
            _bitCount = iodiil.agynah(1);
            if (remaining == 0)
            {
                _stream.WriteByte(_buffer[iodiil.agynah(1)]);
                _buffer[iodiil.agynah(1)] = (byte)iodiil.agynah(1);
                return;
            }
            // Stages each remaining whole byte in the scratch buffer and flushes them with the
            // completed byte in a single Write.
            int fullBytes = remaining / iodiil.agynah(9);
            int index = iodiil.agynah(0);
            while (index <= fullBytes)
            {
                remaining -= iodiil.agynah(9);
                _buffer[index] = (byte)(value >> (remaining & iodiil.agynah(152)));
                index += iodiil.agynah(0);
            }
            _stream.Write(_buffer, iodiil.agynah(1), index);
            // Low bits left over are shifted to the top of the pending byte so the next write
            // continues right after them.
            _bitCount = remaining % iodiil.agynah(9);
            if (_bitCount > iodiil.agynah(1))
            {
                value <<= iodiil.agynah(9) - _bitCount & iodiil.agynah(152);
                _buffer[iodiil.agynah(1)] = (byte)value;
            }
            else
            {
                _buffer[iodiil.agynah(1)] = (byte)iodiil.agynah(1);
            }
        }
    }
}
