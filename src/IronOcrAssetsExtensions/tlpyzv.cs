/*
 * Writes values to a stream in big-endian order, packing single bits and bit fields
 * most-significant-bit first into one pending byte. Each typed write goes straight to the stream
 * when no bits are pending. Otherwise it goes through WriteBits, so later bytes follow on from the
 * bit cursor. The pending byte reaches the stream only through the parameterless emljru or
 * Dispose. Strings and byte arrays are written with a length prefix.
 */
using System;
using System.IO;
using System.Text;

namespace IronOcr.Assets.Extensions
{
	internal sealed partial class tlpyzv : IDisposable
	{
		public tlpyzv(Stream stream) : this(stream, Encoding.UTF8, false)
		{
		}

		public tlpyzv(Stream stream, Encoding encoding, bool leaveOpen)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 62890), tlqbmv.cxgscu(1268)));
			}
			if (encoding == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 63271), tlqbmv.cxgscu(1269)));
			}
			this.baseStream = stream;
			this.encoding = encoding;
			this.leaveOpen = leaveOpen;
			// Slot 0 holds the pending partial byte; slots 1 to 8 hold the big-endian bytes of
			// values up to a long before one Write call.
			this.buffer = new byte[9];
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Flushing first means a final partial byte is written before the stream may be
				// closed.
				this.emljru();
				Stream stream = this.baseStream;
				if (stream != null && !this.leaveOpen)
				{
					stream.Close();
				}
			}
			this.baseStream = null;
			this.encoding = null;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
			this.Dispose(true);
		}

		public void emljru()
		{
			// The unused low bits of the flushed byte stay zero, since slot 0 is cleared after
			// every emitted byte.
			if (this.bitCount != 0)
			{
				this.baseStream.WriteByte(this.buffer[0]);
				this.buffer[0] = 0;
				this.bitCount = 0;
			}
		}

		public void emljru(bool value)
		{
			this.WriteBits(value ? 1 : 0, 1);
		}

		public void emljru(long value, int count)
		{
			if (count <= 0 || count > 64)
			{
				throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("", 62018), tlqbmv.cxgscu(1270)));
			}
			this.WriteBits(value, count);
		}

		public void emljru(byte value)
		{
			if (this.bitCount == 0)
			{
				this.baseStream.WriteByte(value);
			}
			else
			{
				this.WriteBits((long)value, 8);
			}
		}

		public void emljru(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 62554), tlqbmv.cxgscu(1271)));
			}
			if (this.bitCount == 0)
			{
				this.baseStream.Write(value, 0, value.Length);
			}
			else
			{
				int i = 0;
				while (i < value.Length)
				{
					this.WriteBits((long)value[i], 8);
					i++;
				}
			}
		}

		public void emljru(short value)
		{
			if (this.bitCount == 0)
			{
				this.buffer[1] = (byte)(value >> 8);
				this.buffer[2] = (byte)value;
				this.baseStream.Write(this.buffer, 1, 2);
			}
			else
			{
				this.WriteBits((long)value, 16);
			}
		}

		public void emljru(int value)
		{
			if (this.bitCount == 0)
			{
				this.buffer[1] = (byte)(value >> 24);
				this.buffer[2] = (byte)(value >> 16);
				this.buffer[3] = (byte)(value >> 8);
				this.buffer[4] = (byte)value;
				this.baseStream.Write(this.buffer, 1, 4);
			}
			else
			{
				this.WriteBits((long)value, 32);
			}
		}

		public void emljru(long value)
		{
			if (this.bitCount == 0)
			{
				this.buffer[1] = (byte)(value >> 56);
				this.buffer[2] = (byte)(value >> 48);
				this.buffer[3] = (byte)(value >> 40);
				this.buffer[4] = (byte)(value >> 32);
				this.buffer[5] = (byte)(value >> 24);
				this.buffer[6] = (byte)(value >> 16);
				this.buffer[7] = (byte)(value >> 8);
				this.buffer[8] = (byte)value;
				this.baseStream.Write(this.buffer, 1, 8);
			}
			else
			{
				this.WriteBits(value, 64);
			}
		}

		public void emljru(string value)
		{
			// A null string is written as a zero length with no bytes.
			byte[] array = (value == null) ? new byte[0] : this.encoding.GetBytes(value);
			this.emljru((uint)array.Length);
			int i = 0;
			while (i < array.Length)
			{
				byte item = array[i];
				this.emljru(item);
				i++;
			}
		}

		public void emljrv(byte[] value)
		{
			// When tlpyxw.ulljnq is true for value, only a zero length is written.
			int length = tlpyxw.ulljnq(value) ? 0 : value.Length;
			this.emljru((uint)length);
			if (length > 0)
			{
				// Arrays longer than 255 bytes are flushed to a byte boundary first, so they take
				// the single bulk Write path.
				if (length > 255)
				{
					this.emljru();
				}
				this.emljru(value);
			}
		}

		public void emljru(DateTime value)
		{
			// The year is stored as an offset from 1980, clamped to 0..127, in bits 9 to 15. The
			// month takes bits 5 to 8 and the day bits 0 to 4. For 2024-03-15 this gives 44<<9 |
			// 3<<5 | 15 = 22639.
			int year = value.Year - 1980;
			if (year < 0)
			{
				year = 0;
			}
			else if (year > 127)
			{
				year = 127;
			}
			this.emljru((short)(year << 9 | value.Month << 5 | value.Day));
		}

		public void emljrv(DateTime value)
		{
			this.emljru((uint)value.Year);
			int packed = value.Day;
			packed |= value.Month << 5;
			this.emljru((short)packed);
		}

		private void WriteBits(long value, int count)
		{
			// Example with bitCount 3, count 10 and value 0x3FF: free is 5 and remaining is 5. The
			// top 5 bits fill slot 0, which is written alone. bitCount becomes 5, and the low 5
			// bits are shifted to the top of the new pending byte.
			int free = 8 - this.bitCount;
			if (count < free)
			{
				int mask = 255 >> (8 - count);
				this.buffer[0] |= (byte)((value & mask) << (free - count));
				this.bitCount += count;
				return;
			}
			int remaining = count - free;
			this.buffer[0] |= (byte)((value >> remaining) & (255 >> this.bitCount));
			this.bitCount = 0;
			if (remaining == 0)
			{
				this.baseStream.WriteByte(this.buffer[0]);
				this.buffer[0] = 0;
				return;
			}
			// Whole bytes are staged in slots 1 onward and written together with the completed
			// slot 0.
			int fullBytes = remaining / 8;
			int index = 1;
			while (index <= fullBytes)
			{
				remaining -= 8;
				this.buffer[index] = (byte)(value >> remaining);
				index++;
			}
			this.baseStream.Write(this.buffer, 0, index);
			this.bitCount = remaining % 8;
			// This moves the leftover low bits to the top of the pending byte; the byte cast drops
			// everything above them.
			value <<= 8 - this.bitCount;
			this.buffer[0] = (this.bitCount > 0) ? (byte)value : (byte)0;
		}

		private Stream baseStream;

		private Encoding encoding;

		private bool leaveOpen;

		private byte[] buffer;

		/// <summary>
		/// Counts the bits already filled in slot 0, from 0 to 7; zero means the writer is
		/// byte-aligned.
		/// </summary>
		private int bitCount;
	}
}
