/*
 * Decompresses a raw DEFLATE bit stream from one stream into another. Decompress pulls 4096-byte
 * chunks from Inflater.Read until it returns zero. Inflater reads each block header through
 * BitReader, then either copies stored bytes or decodes symbols by walking the trees held in its
 * vjruay field. Every output byte is also added to a SlidingWindow so that later back-references
 * can copy earlier output. A back-reference that does not fit the caller's buffer is kept in
 * copyRemaining and distance, and the next Read call finishes it first.
 */
using System;
using System.Text;
using System.IO;

namespace Iron.Ocr.Extensions {
	// Inflate (some times called deflate, but really inflate is the name of the decompression) is part of the ZLIB specification
	// and RFC 1951 (http://www.ietf.org/rfc/rfc1951.txt). ZIP files use this compression as do SWF, PDF and many other formats.
	internal sealed class ZipCompression
	{
		/// <summary>
		/// Copies until Read returns zero or less, which happens only after the final block has
		/// been fully decoded or the input runs out.
		/// </summary>
		public static void Decompress (Stream input, Stream output)
		{
			var buffer = new byte [4096];
			var inflater = new Inflater (input);
			while (true) {
				int r = inflater.Read (buffer, 0, buffer.Length);
				if (r <= 0)
					break;
				output.Write (buffer, 0, r);
			}
		}
		/// <summary>
		/// Keeps its decoding position between Read calls, so one compressed stream can be consumed
		/// in pieces of any size.
		/// </summary>
		public sealed class Inflater
		{
			#region Private members
			private BitReader reader;
			private vjruay trees;
			private bool isLastBlock;
			/// <summary>
			/// Bytes still to copy from the current stored block.
			/// </summary>
			private int storedRemaining;
			private long blockStart;
			private long blockEnd;
			private bool endOfStream;
			/// <summary>
			/// Bytes of the current back-reference still to write; nonzero only when the caller's
			/// buffer filled in the middle of a match.
			/// </summary>
			private int copyRemaining;
			private bool blockDone;
			/// <summary>
			/// Holds the most recent output bytes for back-references; distances must be smaller
			/// than this size.
			/// </summary>
			private SlidingWindow window = new SlidingWindow (32769);
			/// <summary>
			/// A negative value means the next Read must parse a block header before decoding.
			/// </summary>
			private int blockType = -1;
			private int distance = -1;
			#endregion
			#region Public Methods
			public Inflater (Stream input)
			{
			    this.reader = new BitReader (input);
			}
			public int Read (byte[] buffer, int offset, int count)
			{
				// Once the end is reached, every later call returns zero without touching the
				// reader.
				if (count == 0 || this.endOfStream == true) 
					return 0;
				
				int npos = 0;
				while (npos < count) {
					while (blockType < 0) {
						if ((this.endOfStream = !this.ReadBlockHeader ()) == true)
							break;
					}
					if (this.endOfStream == true)
						break;
					int r = this.DecodeBlock (buffer, offset + npos, count - npos);
					// A zero result means the current block is exhausted, so the header loop above
					// runs again for the next block.
					if (r <= 0) {
						blockType = -1;
						continue;
					}
					npos += r;
				}
				return npos;
			}
			
			#endregion
			private bool ReadBlockHeader()
			{
				if (this.isLastBlock)
					return false;
				// Positions are counted in bits, because the reader advances position by the
				// number of bits it reads.
				this.blockStart = this.reader.position;
				this.isLastBlock = this.reader.ReadBits (1) > 0;
				blockType = this.reader.ReadBits (2);
				if (blockType == 0) {
					// Stored blocks start on a byte boundary, so leftover bits are dropped; after
					// the two 16-bit fields the bit buffer is empty, and ReadBytes can read
					// straight from the stream. The second field is read only to move past it.
					this.reader.AlignToByte ();
					this.storedRemaining = this.reader.ReadBits (16);
					this.reader.ReadBits (16);
					this.trees = null;
					this.blockDone = true;
				} else if (blockType == 1) {
					this.trees = vjruau.rgajyx;
					this.storedRemaining = 0;
					this.blockDone = false;
				} else if (blockType == 2) {
					vjruaw[] literalLengths;
					vjruaw[] distances;
					ReadDynamicTrees (this.reader, out literalLengths, out distances);
					this.storedRemaining = 0;
					this.trees = vjruau.xybvgg (literalLengths, distances);
					this.blockDone = false;
				}
				this.blockEnd = this.reader.position;
				return true;
			}
			private int DecodeBlock (byte[] buffer, int offset, int count)
			{
				int start = offset;
				
				// A stored block returns zero once storedRemaining reaches zero, which ends the
				// block in Read.
				if (this.blockType == 0) {
					if (storedRemaining > 0) {
						int freeSpace = Math.Min (count, storedRemaining);
						this.reader.ReadBytes (buffer, offset, freeSpace);
						window.AddBytes (buffer, offset, freeSpace);
						storedRemaining -= freeSpace;
						count -= freeSpace;
						offset += freeSpace;
					}
				} else if (!this.blockDone) {
	                // A match left unfinished by the previous call is completed before any new
	                // symbol is decoded.
	                if (this.copyRemaining > 0)
	                    CopyMatch (buffer, ref offset, ref count);
					while (count > 0) {
						int code = DecodeSymbol (this.reader, this.trees.rgajym);
	                    // Symbol 256 ends the block; blockDone stays true, so the next call
	                    // returns zero.
	                    this.blockDone = (code == 256);
	                    if (this.blockDone == true)
	                        break;
	                    if (code < 256) {
	                        buffer [offset++] = (byte)code;
							window.AddByte ((byte)code);
							count--;
						}
						if (code > 256 && code <= 285) {
							int length = DecodeLength (this.reader, code);
							this.distance = DecodeDistance (this.reader , this.trees.rgajyp);
							// The distance must point into bytes already written and still held by
							// the window.
							if (this.distance <= 0 || this.distance > this.window.totalWritten || this.distance >= this.window.size)
								throw new InvalidDataException ("Invalid back-reference distance in compressed data.");
							copyRemaining = length;
							CopyMatch (buffer, ref offset, ref count);
						}
					}
				}
				this.blockEnd = this.reader.position;
				return offset - start;
			}
			private void CopyMatch (byte[] buffer, ref int offset, ref int count)
			{
				// Only as many bytes as fit in the buffer are written; the rest stays in
				// copyRemaining.
				int num = Math.Min (copyRemaining, count);
				while (num > 0) {
					// When the distance is shorter than the match, only distance bytes exist to
					// copy, and that chunk is repeated. For example, distance 1 with 5 bytes left
					// fetches 1 byte and writes it five times.
					byte[] bytes = this.window.GetBytes (this.distance, Math.Min (num, this.distance));
					copyRemaining -= num;
					count -= num;
					while (num > bytes.Length) {
						Array.Copy (bytes, 0, buffer, offset, bytes.Length);
						num -= bytes.Length;
						offset += bytes.Length;
						window.AddBytes (bytes, 0, bytes.Length);
					}
					Array.Copy (bytes, 0, buffer, offset, num);
					offset += num;
					window.AddBytes (bytes, 0, num);
					break;
				}
			}
			public bool Skip (int count)
			{
				byte[] d = new byte[1024];
				int r;
				while (count > 0 && 
					(r = Read (d, 0, Math.Min (1024, count))) > 0)
					count -= r;
				
				// True only if all requested bytes were consumed before the data ran out.
				return count <= 0;
			}
			public void SkipToEnd ()
			{
				byte[] d = new byte[1024];
				while (Read (d, 0, 1024) > 0) ;
				
			}
			#region Private Methods
			private static int DecodeSymbol (BitReader reader, vjruax node)
			{
				// Each input bit picks a child until a node with rgajym set is reached; that
				// node's rgajyp is the decoded symbol.
				while (node != null && node.rgajym == false) {
					node = reader.ReadBits (1) == 0 ? node.rgajyu : node.rgajyn;
				}
				return node.rgajyp;
			}
			private static int DecodeLength (BitReader reader, int code)
			{
				int baseLength, extraBits;
				vjruau.xybvgj (code, out baseLength, out extraBits);
				if (extraBits <= 0)
					return baseLength;
				return baseLength + reader.ReadBits (extraBits);
			}
			private static int DecodeDistance (BitReader reader, vjruax tree)
			{
				int code = DecodeSymbol (reader, tree);
				// The value from rgajzb is a base, and rgajzc gives how many extra bits are read
				// and added to it.
				int baseDistance = vjruau.rgajzb[code];
				int extraBits = vjruau.rgajzc[code];
				if (extraBits > 0) {
					int extra = reader.ReadBits (extraBits);
					baseDistance += extra;
				}
				return baseDistance;
			}
			private void ReadDynamicTrees (BitReader reader, out vjruaw[] literalLengths, out vjruaw[] distances)
			{
				// For example, a 5-bit field of 3 gives 260 literal/length lengths.
				int literalCount = reader.ReadBits (5) + 257;
				int distanceCount = reader.ReadBits (5) + 1;
				int codeLengthCount = reader.ReadBits (4) + 4;
				var codeLengths = new int[19];
				for (int i = 0; i < codeLengthCount; i++) {
					// Entries not read stay zero, and they are filled in the order given by
					// vjruau.rgajyy, not in index order.
					codeLengths [vjruau.rgajyy [i]] = reader.ReadBits (3);
				}
				vjruax tree = vjruau.xybvgh (vjruau.xybvge (codeLengths));
				// Literal and distance lengths come as one sequence, so a repeat may cross from
				// one to the other; it is split afterwards at literalCount.
				int[] lengths = ReadCodeLengths (reader, tree, literalCount + distanceCount);
				literalLengths = new vjruaw[literalCount];
				for (int i = 0; i < literalCount; i++) {
					literalLengths [i].rgajyp = lengths [i];
				}
				vjruau.xybvgf (literalLengths);
				distances = new vjruaw[distanceCount];
				for (int i = 0; i < distanceCount; i++) {
					distances [i].rgajyp = lengths [i + literalCount];
				}
				vjruau.xybvgf (distances);
			}
			private static int[] ReadCodeLengths (BitReader reader, vjruax tree, int count)
			{
				int j = 0;
				var lengths = new int[count];
				while (j < count) {
					int symbol = DecodeSymbol (reader, tree);
					// Symbols 0 to 15 are literal lengths. Symbol 16 repeats the previous length,
					// and 17 and 18 repeat zero.
					if (symbol < 16) {
						lengths [j] = symbol;
						j++;
					} else {
						int repeat = 0;
						if (symbol == 16) {
							repeat = reader.ReadBits (2) + 3;
							if (j == 0 || j + repeat > count)
								throw new InvalidDataException ("Invalid code length repeat in compressed data.");
							for (int l = 0; l < repeat; l++) {
								lengths [j + l] = lengths [j - 1];
							}
							// Adding repeat - 1 here and one more below advances j by repeat in
							// total.
							j += repeat - 1;
						} else {
							if (symbol == 17) {
								repeat = reader.ReadBits (3) + 3;
							} else if (symbol == 18) {
								repeat = reader.ReadBits (7) + 11;
							}
							if (j + repeat > count)
								throw new InvalidDataException ("Invalid code length repeat in compressed data.");
							// Zeros need no writing because the new array already holds zeros.
							j += repeat - 1;
						}
						j++;
					}
				}
				return lengths;
			}
			#endregion
		}
		private sealed class BitReader
		{
			#region Private members
			/// <summary>
			/// Bits are consumed from the low end of bitBuffer, with each new byte loaded above the
			/// bits already present.
			/// </summary>
			uint bitBuffer;
			int bitsUsed;
			int bitsLoaded;
			internal long position;
			private System.IO.Stream stream;
			#endregion
			#region Constructor
			internal BitReader (System.IO.Stream input)
			{
				stream = input;
			}
			#endregion
			#region Internal methods
			internal int ReadBits (int count)
			{
				position += count;
				// Counts how many bits are missing; whole bytes are loaded until enough are
				// present.
				int num = count - (bitsLoaded - bitsUsed);
				while (num > 0) {
					this.bitBuffer |= checked ( (uint)this.stream.ReadByte () << bitsLoaded);
					bitsLoaded += 8;
					num -= 8;
				}

				// Masks count bits starting at bitsUsed; for example, count 3 with bitsUsed 2
				// returns bits 2 to 4.
				int result = (int)this.bitBuffer >>> bitsUsed & (1 << count) - 1;
				bitsUsed += count;
			
				if (bitsLoaded == bitsUsed) {
					bitsLoaded = this.bitsUsed = 0;
					this.bitBuffer = 0;
					return result;
				}

				// Discards consumed whole bytes so that new bytes are shifted in at a low offset.
				if (this.bitsUsed >= 8) {
					this.bitBuffer >>= this.bitsUsed;
					bitsLoaded -= this.bitsUsed;
					this.bitsUsed = 0;
				}
				return result;
			}
			internal void AlignToByte ()
			{
				// The discarded bits still count toward position.
				if (bitsLoaded != bitsUsed)
					this.position += this.bitsLoaded - this.bitsUsed;
				bitsLoaded = bitsUsed = 0;
				this.bitBuffer = 0;
			}
			internal void ReadBytes (byte[] buffer, int offset, int count)
			{
				int r;
				while (count > 0 && (r = stream.Read (buffer, offset, count)) > 0) {
					// Position is kept in bits, so the byte count is multiplied by eight.
					position += (r << 3);
					offset += r;
					count -= r;
				}
			}
			#endregion
		}
		/// <summary>
		/// A circular buffer in which position is the next write index and totalWritten counts
		/// every byte ever added.
		/// </summary>
		private sealed class SlidingWindow
		{
			#region Private members
			byte[] buffer;
			int position;
			#endregion
			#region Internal fields
			internal int size;
			internal long totalWritten;
			#endregion
			#region Constructor
			internal SlidingWindow (int windowSize)
			{
				size = windowSize;
				this.buffer = new byte[windowSize];
			}
			#endregion		
			#region Method
			internal void AddByte (byte value)
			{
				this.buffer[position++] = value;
				if (position >= size)
					position = 0;
				totalWritten += 1L;
			}
			internal void AddBytes (byte[] bytes, int offset, int count)
			{
				int tailSpace = this.size - this.position;
				totalWritten += count;
				if (count >= size) {
					// A write as large as the window fills it from the start with the last size
					// bytes and resets position to 0.
					Array.Copy (bytes, offset + count - size, buffer, 0, size);
					this.position = 0;
					return;
				}
	
				// A write that passes the end is split: the part that fits goes up to the end and
				// the rest wraps to index 0.
				if (position + count > size) {
					int wrapped = position + count - size;
					Array.Copy (bytes, offset, buffer, position, tailSpace);
					Array.Copy (bytes, offset + tailSpace, buffer, 0, wrapped);
					this.position = wrapped;
					return;
				}
				else {
					Array.Copy (bytes, offset, buffer, position, count);
					position += count;
					if (position == size) {
						position = 0;
					}
					return;
				}
			}
			internal byte[] GetBytes (int distance, int length)
			{
				byte[] result = new byte[length];
				// Bytes from distance back to position are contiguous, so one copy is enough.
				if (this.position >= distance)
					Array.Copy (buffer, position - distance, result, 0, length);
				else {
					// The start wraps behind index 0; for example, size 10, position 3 and
					// distance 5 give num 2, which starts the copy at index 8 and continues from
					// 0.
					int num = distance - position;
					if (num < length) {
						Array.Copy (buffer, size - num, result, 0, num);
						Array.Copy (buffer, 0, result, num, length - num);
					}
					else
						Array.Copy (buffer, size - num, result, 0, length);
				}
				return result;
			}
			#endregion
		}
	}
}
