/*
 * Reads values from a stream as one big-endian, most-significant-bit-first bit sequence, so fields
 * from 1 to 64 bits wide can sit back to back without byte padding. Fixed-width reads first call
 * PerformAlignment, which fetches just enough bytes into data_block. They then decode those bytes
 * directly when bit_index is zero, or call GetBits to assemble the value across byte edges.
 * bit_index and data_block[0] together hold the unread rest of a partly used byte, so reads must
 * follow the format's order. Strings, dates and length headers build on ReadEncoded32, a
 * variable-length count of one, two or four bytes.
 */
using System.IO;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    internal sealed class Binary_TaggedReader : System.IDisposable
    {
        private Stream base_stream;
        private Encoding text_encoding;
        private bool leave_open;
        /// <summary>
        /// Scratch buffer for bytes fetched by PerformAlignment; when bit_index is nonzero, index 0
        /// holds the partly consumed byte and new bytes land from index 1.
        /// </summary>
        private byte[] data_block;
        /// <summary>
        /// Count of high-order bits of data_block[0] already consumed, 0 to 7; zero means the
        /// reader sits on a byte boundary with nothing pending.
        /// </summary>
        private int bit_index;

        public Stream BaseStream
        {
            get
            {
                return base_stream;
            }  
        }

        public Binary_TaggedReader(Stream xs) : this(xs, Encoding.UTF8, false)
        {
        }

        public Binary_TaggedReader(Stream xt, Encoding a, bool b)
        {

            if (xt == null) {
				throw new System.ArgumentNullException("input");
			} 

            if (a == null) {
				throw new System.ArgumentNullException("encoding");
			} 

            base_stream = xt;
			text_encoding = a;
			leave_open = b;
			data_block = new byte[16];
            
        }

        /// <summary>
        /// The stream is closed only when leave_open is false; the fields are cleared either way.
        /// </summary>
        protected void Dispose(bool disposing) {
      if (disposing) {
        var stream = base_stream;
        if (stream != null) {
          base_stream = null;
          if (!leave_open) {
            stream.Close();
          }
        }
      }

      base_stream = null;
      text_encoding = null;
    }

        public void Dispose() {
      System.GC.SuppressFinalize(this);
      Dispose(true);
    }

        internal static void ThrowEndOfStream()
    {
      throw new EndOfStreamException("Unexpected end of stream encountered");
    }

        /// <summary>
        /// Drops any unread bits left in data_block[0], so the next read starts with a fresh byte
        /// from the stream.
        /// </summary>
        internal void AlignToByteBoundary()
    {
      bit_index = 0;
    }

        public bool ReadBool()
    {
      PerformAlignment(1);
      var value = GetBits(1) > 0;
      return value;
    }

        public long ReadBits(int xu)
    {
      if (xu < 1 || xu > 64) {
        throw new System.ArgumentOutOfRangeException("numBits");
      }
      PerformAlignment(xu);
      return GetBits(xu);
    }

        public byte ReadByte()
    {
      PerformAlignment(8);
      // A pending partial byte means the result straddles two bytes; otherwise the byte just read
      // sits whole in data_block[0].
      if (bit_index != 0) {
        return (byte)GetBits(8);
      }

      return data_block[0];
    }

        public byte[] ReadBytes(int xv)
    {
      if (xv == 0) {
        return new byte[0];
      }

      // Seekable streams are length-checked up front, so an over-long request fails before the
      // buffer is allocated.
      if (bit_index == 0 && base_stream.CanSeek && base_stream.Length - base_stream.Position < xv) {
        ThrowEndOfStream();
      }

      var result = new byte[xv];
      // When aligned, bytes are copied straight from the stream, looping because Read may return
      // fewer than asked; when misaligned, each byte is assembled through the bit buffer.
      if (bit_index == 0) {
        var totalRead = 0;
        while (totalRead < xv) {
          var bytesRead = base_stream.Read(result, totalRead, xv - totalRead);
          if (bytesRead <= 0) {
            ThrowEndOfStream();
          }
          totalRead += bytesRead;
        }
      } else {
        int i;
        for (i = 0; i < xv; i++) {
          PerformAlignment(8);
          result[i] = (byte)GetBits(8);
        }
      }
      return result;
    }

        public int ReadInt32()
    {
      PerformAlignment(32);
      if (bit_index == 0) {
        // Big-endian, with data_block[0] as the most significant byte.
        return data_block[3] | data_block[2] << 8 | data_block[1] << 16 | data_block[0] << 24;
      }

      return (int)GetBits(32);
    }

        public long ReadInt64()
    {
      PerformAlignment(64);
      if (bit_index != 0) {
        return GetBits(64);
      }

      // Two big-endian halves; the low half is cast to uint so its sign bit does not spread into
      // the high half.
      return (long)(data_block[3] | data_block[2] << 8 | data_block[1] << 16 | data_block[0] << 24) << 32 | (uint)(data_block[7] | data_block[6] << 8 | data_block[5] << 16 | data_block[4] << 24);
    }

        public ushort ReadUInt16()
    {
      PerformAlignment(16);
      if (bit_index != 0) {
        return (ushort)GetBits(16);
      }

      return (ushort)(data_block[1] | data_block[0] << 8);
    }

        public string ReadString()
    {
      uint currentByte = ReadEncoded32();
      if (currentByte < 1) {
        return string.Empty;
      }

      byte[] input = ReadBytes((int)currentByte);

      return text_encoding.GetString(input, 0, input.Length);
    }

        public System.DateTime ReadDate()
    {
      var dateShort = ReadUInt16();
      // Packed as seven bits of year offset from 1865, four of month and five of day; e.g. 64110
      // is (125<<9)|(3<<5)|14, giving 14 March 1990.
      int curDay = dateShort & 31;
      int curMonth = dateShort >> 5 & 15;
      var curYear = (dateShort >> 9) + 1865;
      return new System.DateTime(curYear, curMonth, curDay);
    }

        public System.DateTime ReadDateTime()
    {
      // The year comes as an encoded count, and the following UInt16 uses ReadDate's month and day
      // bits, its upper seven bits unused here.
      var startEntry = ReadEncoded32();
      var dateValue = ReadUInt16();
      int dateDay = dateValue & 31;
      int dateMonth = dateValue >> 5 & 15;
      return new System.DateTime((int)startEntry, dateMonth, dateDay);
    }

        public uint ReadEncoded32()
    {
      byte EncodedByte = ReadByte();
      // Top bit clear: the byte itself is the value, 0 to 127.
      if ((EncodedByte & 128) == 0) {
        return EncodedByte;
      }

      // Prefix 10 gives a 14-bit value from two bytes, e.g. 0x81 0x00 yields 256; otherwise 29
      // bits come from four bytes, using the low five bits of the first.
      if ((EncodedByte & 64) == 0) {
        return (uint)((EncodedByte & 63) << 8 | ReadByte());
      }

      return (uint)((EncodedByte & 31) << 24) | (uint)ReadByte() << 16 | (uint)ReadByte() << 8 | ReadByte();
    }

        public byte[] ReadBytesHeader()
    {
      int absString = (int)ReadEncoded32();
      if (absString <= 0) {
        return new byte[0];
      }

      // Lengths above 255 discard any pending bits first, so long payloads start on a byte
      // boundary.
      if (absString > 255) {
        AlignToByteBoundary();
      }

      return ReadBytes(absString);
    }
    
    /// <summary>
    /// Bits still left in data_block[0] count first, and only the shortfall, rounded up to whole
    /// bytes, is read; e.g. bit_index 3 with 16 bits wanted leaves 5 bits, needs 11, so two bytes
    /// go to indexes 1 and 2. A short Read throws.
    /// </summary>
    void PerformAlignment(int numBits) {
      bool partial = bit_index != 0;
      int bitsLeftInByte = partial ? 8 - bit_index : 0;
      if (numBits <= bitsLeftInByte)
        return;
      int bitsToRead = numBits - bitsLeftInByte;
      int bytesToRead = bitsToRead / 8 + (bitsToRead % 8 != 0 ? 1 : 0);
      if (base_stream.Read(data_block, partial ? 1 : 0, bytesToRead) != bytesToRead)
      {
        ThrowEndOfStream();
      }
    }

    /// <summary>
    /// Takes numBits starting at bit_index in data_block[0], then whole bytes from index 1, then
    /// the high bits of one more byte; that byte is copied to data_block[0] so its leftover bits
    /// stay pending.
    /// </summary>
    long GetBits(int numBits) {
      int bitsLeftInByte = 8 - bit_index;
      if (numBits < bitsLeftInByte) {
        long value = ExtractBits(0, bit_index, numBits);
        bit_index += numBits;
        return value;
      }

      long buffer = ExtractBits(0, bit_index, bitsLeftInByte);
      bit_index = 0;
      int remaining = numBits - bitsLeftInByte;
      if (remaining == 0)
        return buffer;

      int wholeBytes = remaining / 8;
      int index;
      for (index = 0; index < wholeBytes; ++index) {
        buffer <<= 8;
        buffer |= data_block[index + 1];
      }

      bit_index = remaining % 8;
      if (bit_index > 0) {
        buffer <<= bit_index;
        buffer |= (byte)ExtractBits(++index, 0, bit_index);
        data_block[0] = data_block[index];
      }
      return buffer;
    }

    /// <summary>
    /// Returns numBits bits of data_block[index] starting bitOffset bits below the top; e.g. offset
    /// 2 and three bits shift right by 3 and mask with 7.
    /// </summary>
    int ExtractBits(int index, int bitOffset, int numBits) {
      int shift = 8 - numBits;
      return data_block[index] >> (shift - bitOffset) & 255 >> shift;
    }
    }
}
