/*
 * Reads typed values from a stream one bit field at a time, so a value need not start on a byte
 * boundary. Each public reader first calls EnsureBits to fetch just enough bytes into buffer. When
 * bitPosition is zero it decodes the buffered bytes directly; otherwise it hands off to ReadBits,
 * which joins the pieces and updates bitPosition. buffer and bitPosition are shared between calls:
 * a partly consumed byte stays in buffer so the next read continues from it. Strings, byte arrays
 * and one date form are prefixed by the variable-length number that hbikoj reads.
 */
using System;
using System.Text;
using System.IO;

namespace IronOcr.Extensions {
	internal sealed class bpesgk : System.IDisposable
	{
	
		private System.IO.Stream baseStream;
		public System.IO.Stream bgarfb
		{
			get
			{
				return baseStream;
			}
		}
	
		private System.Text.Encoding encoding;
	
		private bool leaveOpen;
	
		/// <summary>
		/// Holds the bytes that EnsureBits fetches. One slot keeps the partly consumed byte carried
		/// between reads, and new bytes are written after it while such a byte exists.
		/// </summary>
		private byte[] buffer;
	
		/// <summary>
		/// Offset of the next unread bit within the carried byte. Zero means the reader is on a
		/// byte boundary, and the aligned fast paths apply.
		/// </summary>
		private int bitPosition;
	
		public bpesgk(System.IO.Stream input) : this(input, System.Text.Encoding.UTF8, bpeusp.vskuhm(2) != 0){
		}
		
		public bpesgk(System.IO.Stream input, System.Text.Encoding textEncoding, bool keepOpen){
			
			if(input == null)
			{
				throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63729), bpeusp.vskuhm(1292)));
			}
			
			if(textEncoding == null)
			{
				throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61179), bpeusp.vskuhm(1293)));
			}
			
			baseStream = input;
			leaveOpen = keepOpen;
			encoding = textEncoding;
			buffer = new byte[bpeusp.vskuhm(44)];
		}
	
		/// <summary>
		/// Closes the stream only on explicit disposal and only when it is not meant to stay open;
		/// the fields are cleared in every case.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if(disposing)
			{
				System.IO.Stream stream = baseStream;
				if(stream != null && !leaveOpen)
				{
					stream.Close();
				}
				
			}
			
			baseStream = null;
			encoding = null;
		}
	
		public void Dispose()
		{
			System.GC.SuppressFinalize(this);
			Dispose(bpeusp.vskuhm(0) != 0);
		}
	
		internal static void hbiknx()
		{
			throw new System.IO.EndOfStreamException(bpespg.pyapmn(bpeuss.vskuhw("", 61487), bpeusp.vskuhm(1294)));
		}
	
		internal void hbikny()
		{
			bitPosition = bpeusp.vskuhm(2);
		}
	
		public bool hbiknz()
		{
			EnsureBits(bpeusp.vskuhm(0));
			return ReadBits(bpeusp.vskuhm(0)) > bpeusp.vskuhm(2);
		}
	
		public long hbikoa(int bitCount)
		{
			if(bitCount <= bpeusp.vskuhm(2) || bitCount > bpeusp.vskuhm(56))
			{
				throw new System.ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 58532), bpeusp.vskuhm(847)));
			}
			
			EnsureBits(bitCount);
			return ReadBits(bitCount);
		}
	
		/// <summary>
		/// On a byte boundary, the byte just fetched is returned as is and bitPosition stays zero.
		/// </summary>
		public byte hbikob()
		{
			EnsureBits(bpeusp.vskuhm(17));
			if(bitPosition == 0)
			{
				return buffer[bpeusp.vskuhm(2)];
			}
			
			return (byte)ReadBits(bpeusp.vskuhm(17));
		}
	
		public byte[] hbikoc(int count)
		{
			if(count == 0)
			{
				return new byte[bpeusp.vskuhm(2)];
			}
			
			byte[] result = new byte[count];
			
			// Aligned reads go straight to the stream and bypass buffer; otherwise each byte
			// passes through ReadBits so the bit offset carries over.
			if(bitPosition == 0)
			{
				baseStream.Read(result, bpeusp.vskuhm(2), count);
				return result;
			}
			
			int index = bpeusp.vskuhm(2);
			while(index < count)
			{
				EnsureBits(bpeusp.vskuhm(17));
				result[index] = (byte)ReadBits(bpeusp.vskuhm(17));
				index += bpeusp.vskuhm(0);
			}
			
			return result;
		}
	
		public int hbikod()
		{
			EnsureBits(bpeusp.vskuhm(46));
			if(bitPosition == 0)
			{
				// Aligned path: the buffered bytes are combined by shifting and OR-ing, and
				// bitPosition is left at zero.
				return buffer[bpeusp.vskuhm(4)] | buffer[bpeusp.vskuhm(3)] << bpeusp.vskuhm(17) | buffer[bpeusp.vskuhm(0)] << bpeusp.vskuhm(12) | buffer[bpeusp.vskuhm(2)] << bpeusp.vskuhm(52);
			}
			
			return (int)ReadBits(bpeusp.vskuhm(46));
		}
	
		public long hbikoe()
		{
			EnsureBits(bpeusp.vskuhm(56));
			if(((bitPosition == 0 ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0 ? 0 : 1) != 0)
			{
				return ReadBits(bpeusp.vskuhm(56));
			}
			
			// Built as uint so that widening it to long does not sign-extend it into the high
			// word.
			uint low = buffer[bpeusp.vskuhm(18)] | (uint)buffer[bpeusp.vskuhm(1)] << bpeusp.vskuhm(17) | (uint)buffer[bpeusp.vskuhm(6)] << bpeusp.vskuhm(12) | (uint)buffer[bpeusp.vskuhm(5)] << bpeusp.vskuhm(52);
			return (long)(buffer[bpeusp.vskuhm(4)] | buffer[bpeusp.vskuhm(3)] << bpeusp.vskuhm(17) | buffer[bpeusp.vskuhm(0)] << bpeusp.vskuhm(12) | buffer[bpeusp.vskuhm(2)] << bpeusp.vskuhm(52)) << bpeusp.vskuhm(46) | low;
		}
	
		public ushort hbikof()
		{
			EnsureBits(bpeusp.vskuhm(12));
			if(bitPosition == 0)
			{
				return (ushort)(buffer[bpeusp.vskuhm(0)] | buffer[bpeusp.vskuhm(2)] << bpeusp.vskuhm(17));
			}
			
			return (ushort)ReadBits(bpeusp.vskuhm(12));
		}
	
		public string hbikog()
		{
			// The length prefix and the bytes both go through the bit-aware readers, so the string
			// may start mid-byte.
			uint length = hbikoj();
			if(((length == 0 ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0 ? 0 : 1) == 0)
			{
				return string.Empty;
			}
			
			byte[] bytes = hbikoc((int)length);
			return encoding.GetString(bytes, bpeusp.vskuhm(2), bytes.Length);
		}
	
		public System.DateTime hbikoh()
		{
			ushort packed = hbikof();
			// Day, month and year share one packed value read by hbikof. Each field is taken by
			// shifting and masking, and the year field also gets a constant added.
			int day = packed & bpeusp.vskuhm(97);
			int month = ((packed >> bpeusp.vskuhm(6)) & bpeusp.vskuhm(93));
			return new System.DateTime(((packed >> bpeusp.vskuhm(21)) + bpeusp.vskuhm(883)), month, day);
		}
	
		public System.DateTime hbikoi()
		{
			// The year comes as a variable-length number; month and day are unpacked as in hbikoh.
			uint year = hbikoj();
			ushort packed = hbikof();
			int day = packed & bpeusp.vskuhm(97);
			int month = ((packed >> bpeusp.vskuhm(6)) & bpeusp.vskuhm(93));
			return new System.DateTime((int)year, month, day);
		}
	
		public uint hbikoj()
		{
			// Flag bits in the first byte pick the width: the byte alone, its masked bits plus one
			// more byte, or its masked bits plus three more bytes, most significant first.
			byte first = hbikob();
			if((first & bpeusp.vskuhm(19)) == 0)
			{
				return first;
			}
			
			if((first & bpeusp.vskuhm(56)) == 0)
			{
				return (uint)((first & bpeusp.vskuhm(812)) << bpeusp.vskuhm(17) | hbikob());
			}
			
			return (uint)((first & bpeusp.vskuhm(1295)) << bpeusp.vskuhm(52)) | (uint)hbikob() << bpeusp.vskuhm(12) | (uint)hbikob() << bpeusp.vskuhm(17) | hbikob();
		}
	
		public byte[] hbikok()
		{
			int length = (int)hbikoj();
			if(length <= bpeusp.vskuhm(2))
			{
				return new byte[bpeusp.vskuhm(2)];
			}
			
			// For longer arrays, hbikny sets bitPosition to a constant before the bytes are read.
			if(length > bpeusp.vskuhm(51))
			{
				hbikny();
			}
			
			return hbikoc(length);
		}
	
		private void EnsureBits(int bitCount)
		{
			// Unread bits in the carried byte count toward the request, so only the shortfall is
			// fetched, rounded up to whole bytes.
			bool hasPartialByte = (uint)bitPosition > (uint)bpeusp.vskuhm(2);
			int available = hasPartialByte ? bpeusp.vskuhm(17) - bitPosition : bpeusp.vskuhm(2);
			if(bitCount <= available)
			{
				return ;
			}
			
			int missing = bitCount - available;
			int byteCount = (missing / bpeusp.vskuhm(17)) + (missing % bpeusp.vskuhm(17) != 0 ? bpeusp.vskuhm(0) : bpeusp.vskuhm(2));
			// A short read throws EndOfStreamException through hbiknx.
			if(baseStream.Read(buffer, hasPartialByte ? bpeusp.vskuhm(0) : bpeusp.vskuhm(2), byteCount) != byteCount)
			{
				hbiknx();
			}
			
		}
	
		private long ReadBits(int count)
		{
			int available = bpeusp.vskuhm(17) - bitPosition;
			
			if(count < available)
			{
				long bits = ExtractBits(bpeusp.vskuhm(2), bitPosition, count);
				bitPosition += count;
				return bits;
			}
			
			// Takes the rest of the carried byte, then appends the whole buffered bytes, then the
			// leading bits of one more byte.
			long result = ExtractBits(bpeusp.vskuhm(2), bitPosition, available);
			bitPosition = bpeusp.vskuhm(2);
			int remaining = count - available;
			if(remaining == 0)
			{
				return result;
			}
			
			int wholeBytes = remaining / bpeusp.vskuhm(17);
			int index = bpeusp.vskuhm(2);
			while(index < wholeBytes)
			{
				result <<= bpeusp.vskuhm(17);
				result |= buffer[index + bpeusp.vskuhm(0)];
				index += bpeusp.vskuhm(0);
			}
			
			bitPosition = remaining % bpeusp.vskuhm(17);
			if(bitPosition > bpeusp.vskuhm(2))
			{
				// Makes room for the final partial bits. That byte is then copied into the carried
				// slot so the next read resumes inside it.
				result = result << (bitPosition & bpeusp.vskuhm(146));
				result |= (byte)ExtractBits(index = index + bpeusp.vskuhm(0), bpeusp.vskuhm(2), bitPosition);
				buffer[bpeusp.vskuhm(2)] = buffer[index];
			}
			
			return result;
		}
	
		private int ExtractBits(int index, int offset, int count)
		{
			// Shifts the byte right so the wanted bits land at the bottom, then masks the result
			// down to count bits.
			int shift = bpeusp.vskuhm(17) - count;
			return (buffer[index] >> (shift - offset & bpeusp.vskuhm(97))) & (bpeusp.vskuhm(51) >> (shift & bpeusp.vskuhm(97)));
		}
	}
}
