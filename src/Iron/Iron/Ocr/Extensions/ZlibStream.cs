/*
 * Compresses bytes written to WriteStream into its base stream as a series of blocks. WriteStream
 * gathers small writes in an 8192-byte buffer and hands larger ones, in chunks of at most
 * WindowSize bytes, to DeflateEncoder.WriteBlock. For each chunk, MatchFinder keeps recent data in
 * a SlidingWindow and finds earlier three-byte sequences through HashChain, producing a TokenBlock
 * of literals and back-references. The encoder then emits the chunk as whichever of a stored,
 * fixed-code or dynamic-code block it estimates smallest, through BitWriter. Blocks must go
 * through one encoder in order, since match history and the partial byte in BitWriter carry over
 * from block to block.
 */
using System;
using System.IO;
using Iron.Ocr.Extensions;
#pragma warning disable CA1720

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Deflate-style compression: a write-only stream together with the encoder,
    /// match finder and bit writer it relies on.
    /// </summary>
    [Obsolete]
#pragma warning disable CA1052
    internal sealed class ZlibStream
#pragma warning restore CA1052
    {
        /// <summary>
        /// Write-only stream that compresses everything written to it into the underlying stream.
        /// </summary>
        public sealed class WriteStream : Stream, IDisposable
        {
            /// <summary>
            /// The stream to write to.
            /// </summary>
            private Stream baseStream;

            /// <summary>
            /// Flag to indicate if the underlying stream is left open when this object is disposed.
            /// </summary>
            private bool leaveOpen;

            /// <summary>
            /// Flag to indicate if this object is still open.
            /// </summary>
            private bool isOpen;

            /// <summary>
            /// Encoder used to compress the data.
            /// </summary>
            private DeflateEncoder encoder;

            /// <summary>
            /// Buffer for small writes.
            /// </summary>
            private byte[] blockBuffer;

            /// <summary>
            /// Number of bytes held in the buffer.
            /// </summary>
            private int blockLength;

            /// <summary>
            /// Gets the wrapped stream.
            /// </summary>
#pragma warning disable CA1034
            public Stream BaseStream
#pragma warning restore CA1034
            {
                // Flush reads the wrapped stream through this property; after disposal without
                // leaveOpen it returns null.
                get => baseStream;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="WriteStream"/> class that closes <paramref name="stream"/> when disposed.
            /// </summary>
            /// <param name="stream">The stream to write to.</param>
            public WriteStream(Stream stream) : this(stream, false)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="WriteStream"/> class.
            /// </summary>
            /// <param name="stream">The stream to write to.</param>
            /// <param name="leaveOpen">True to leave <paramref name="stream"/> open when this object is disposed.</param>
            public WriteStream(Stream stream, bool leaveOpen)
            {
                // The encoder writes to this same stream, both through its BitWriter and directly
                // for stored bytes, so any other write made to it during compression would land
                // between compressed bits.
                baseStream = stream;
                this.leaveOpen = leaveOpen;
                isOpen = true;
                // 8192 bytes is the threshold used throughout Write: smaller writes are gathered
                // here, larger ones skip the buffer.
                blockBuffer = new byte[8192];
                // One encoder serves the whole stream, so its match history and any partly filled
                // byte carry across blocks.
                encoder = new DeflateEncoder(stream);
            }

            /// <summary>
            /// Gets a value indicating whether the stream supports seeking; always false.
            /// </summary>
            public override bool CanSeek => false;

            /// <summary>
            /// Gets a value indicating whether the stream can be read; always false.
            /// </summary>
            public override bool CanRead => false;

            /// <summary>
            /// Gets a value indicating whether the stream can be written; always true.
            /// </summary>
            public override bool CanWrite => true;

            /// <summary>
            /// Gets the length of the stream; always zero.
            /// </summary>
            public override long Length => 0L;

            /// <summary>
            /// Gets or sets the position; always zero, setting has no effect.
            /// </summary>
            public override long Position
            {
                // Position is constant because the stream is write-only and never seekable, so
                // callers cannot measure output size through it.
                get => 0L;

                // Setting is accepted silently instead of throwing.
                set
                {
                }
            }

            /// <summary>
            /// Seeking is ignored.
            /// </summary>
            /// <returns>Zero.</returns>
            public override long Seek(long offset, SeekOrigin origin) => 0L;

            /// <summary>
            /// Setting the length is ignored.
            /// </summary>
            public override void SetLength(long value)
            {
            }

            /// <summary>
            /// Asserts the stream is not closed.
            /// </summary>
            /// <exception cref="InvalidOperationException">The stream is closed.</exception>
            private void EnsureOpen()
            {
                // Only IDisposable.Dispose sets isOpen to false, and it nulls the buffer and
                // encoder at the same time, so this guard keeps Write and Flush from reaching
                // them.
                if (!isOpen)
                {
                    throw new InvalidOperationException("Stream is closed.");
                }
            }

            /// <summary>
            /// Reading is not supported; always returns zero.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) => 0;

            /// <summary>
            /// Writes bytes to the stream, buffering small writes and compressing large ones directly.
            /// </summary>
            public override void Write(byte[] buffer, int offset, int count)
            {
                // Buffered bytes go out first when the new data would overflow the buffer, keeping
                // output in write order; with blockLength 5000 and count 4000, 9000 > 8192, so the
                // 5000 bytes become one block and the 4000 are then buffered.
                EnsureOpen();
                if (blockLength + count > 8192)
                {
                    FlushBuffer();
                }

                // Large writes are compressed straight from the caller's array; the buffer is
                // empty here, since any write of 8192 or more has already flushed it. Chunks of at
                // most WindowSize bytes stay within what MatchFinder can append at once, e.g.
                // count 70000 becomes blocks of 32768, 32768 and 4464.
                if (count >= 8192)
                {
                    var written = 0;
                    // The strict comparison leaves the call after the loop a final chunk of 1 to
                    // WindowSize bytes, so 65536 ends with a full 32768-byte block rather than an
                    // empty one.
                    while (count - written > DeflateEncoder.WindowSize)
                    {
                        encoder.WriteBlock(buffer, offset + written, DeflateEncoder.WindowSize, false);
                        written += DeflateEncoder.WindowSize;
                    }

                    encoder.WriteBlock(buffer, offset + written, count - written, false);
                    return;
                }

                // Here count is below 8192, and the earlier flush guarantees blockLength + count
                // fits the buffer.
                Array.Copy(buffer, offset, blockBuffer, blockLength, count);
                blockLength += count;
                // A buffer filled exactly is compressed at once instead of waiting for the next
                // write.
                if (blockLength == 8192)
                {
                    FlushBuffer();
                }
            }

            /// <summary>
            /// Compresses the buffered bytes as a non-final block.
            /// </summary>
            private void FlushBuffer()
            {
                // With nothing buffered no block is written, so no block holding only an end
                // marker appears.
                if (blockLength <= 0)
                {
                    return;
                }

                encoder.WriteBlock(blockBuffer, 0, blockLength, false);
                // Only the count is reset; the old bytes stay in the array and are overwritten by
                // later writes.
                blockLength = 0;
            }

            /// <summary>
            /// Compresses the buffered bytes, writes a sync block and flushes the underlying stream.
            /// </summary>
            public override void Flush()
            {
                EnsureOpen();
                // FlushBuffer repeats this check, so the test here only saves a call.
                if (blockLength > 0)
                {
                    FlushBuffer();
                }

                // The sync block is non-final and leaves the bit writer byte-aligned, so every bit
                // written so far has reached the base stream before it is flushed.
                encoder.WriteEmptyBlock(true, false);

                BaseStream.Flush();
            }

            /// <summary>
            /// Writes the final block.
            /// </summary>
            private void Finish()
            {
                // Leftover buffered bytes become the final block; otherwise an empty fixed-code
                // block carries the final flag. Both paths end by aligning the bit writer, which
                // writes out the last partial byte.
                if (blockLength > 0)
                {
                    encoder.WriteBlock(blockBuffer, 0, blockLength, true);
                    return;
                }

                encoder.WriteEmptyBlock(false, true);
            }

            /// <summary>
            /// Finishes the compressed data and closes the underlying stream unless it is left open.
            /// </summary>
            void IDisposable.Dispose()
            {
                // This explicit implementation runs when the object is disposed through
                // IDisposable, as a using statement does; the isOpen check makes a second call
                // skip Finish and the base stream disposal.
                if (isOpen)
                {
                    Finish();
                    // Once these are null, EnsureOpen is what keeps later calls from reaching
                    // them.
                    blockBuffer = null;
                    encoder = null;
                    // With leaveOpen the caller keeps the base stream, which at this point holds
                    // the complete, byte-aligned output.
                    if (!leaveOpen)
                    {
                        baseStream.Dispose();
                        baseStream = null;
                    }

                    isOpen = false;
                }

                // Hands over to Stream.Dispose for the base class cleanup; this runs on every
                // call, even when the stream was already closed.
                Dispose();
            }
        }

        /// <summary>
        /// Encodes blocks of data as stored, fixed-code or dynamic-code blocks.
        /// </summary>
        public sealed class DeflateEncoder
        {
            /// <summary>
            /// Largest chunk WriteStream passes to WriteBlock at once; MatchFinder keeps the same
            /// 32768 bytes of history after shifting its window, and HashChain uses it as the
            /// maximum match distance.
            /// </summary>
            public const int WindowSize = 32768;

            /// <summary>
            /// The stream to write to.
            /// </summary>
            private Stream output;

            /// <summary>
            /// Holds the partial byte between blocks, so blocks are packed back to back, with
            /// padding only where a stored or final block aligns.
            /// </summary>
            private BitWriter bitWriter;

            /// <summary>
            /// Carries the history later blocks can refer back to; Reset replaces it, cutting those
            /// references.
            /// </summary>
            private MatchFinder matchFinder;

            /// <summary>
            /// The value -1 means unset: each of these getters then returns its built-in default,
            /// and setting -1 restores it. The fields are static, so a value set here applies to
            /// every encoder in the process.
            /// </summary>
            private static int blockTypeBits = -1;

            private static int storedLengthMask = -1;

            private static int storedBlockType = -1;

            private static int fixedBlockType = -1;

            private static int dynamicBlockType = -1;

            /// <summary>
            /// Gets the stream written to.
            /// </summary>
            public Stream Output
            {
                // Same stream the BitWriter writes to; WriteRaw writes stored bytes to it
                // directly, which is correct only once the bit writer is aligned.
                get => output;
            }

            /// <summary>
            /// Gets or sets the number of bits used for the block type.
            /// </summary>
            public static int BlockTypeBits
            {
                get
                {
                    if (blockTypeBits == -1)
                    {
                        return 4;
                    }

                    return blockTypeBits;
                }

                set => blockTypeBits = value;
            }

            /// <summary>
            /// Gets or sets the mask applied to the length of a stored block.
            /// </summary>
            public static int StoredLengthMask
            {
                get
                {
                    if (storedLengthMask == -1)
                    {
                        return 30633;
                    }

                    return storedLengthMask;
                }

                set => storedLengthMask = value;
            }

            /// <summary>
            /// Gets or sets the block type written for stored blocks.
            /// </summary>
            public static int StoredBlockType
            {
                get
                {
                    if (storedBlockType == -1)
                    {
                        return 8;
                    }

                    return storedBlockType;
                }

                set => storedBlockType = value;
            }

            /// <summary>
            /// Gets or sets the block type written for blocks with fixed codes.
            /// </summary>
            public static int FixedBlockType
            {
                get
                {
                    if (fixedBlockType == -1)
                    {
                        return 14;
                    }

                    return fixedBlockType;
                }

                set => fixedBlockType = value;
            }

            /// <summary>
            /// Gets or sets the block type written for blocks with dynamic codes.
            /// </summary>
            public static int DynamicBlockType
            {
                get
                {
                    if (dynamicBlockType == -1)
                    {
                        return 13;
                    }

                    return dynamicBlockType;
                }

                set => dynamicBlockType = value;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="DeflateEncoder"/> class.
            /// </summary>
            /// <param name="stream">The stream to write to.</param>
            public DeflateEncoder(Stream stream)
            {
                output = stream;
                bitWriter = new BitWriter(stream);
                matchFinder = new MatchFinder();
            }

            /// <summary>
            /// Counts how often each literal/length and distance symbol occurs and sums the extra bits.
            /// </summary>
            internal void CountFrequencies(TokenBlock block, out int[] literalFrequencies, out int[] distanceFrequencies, out int extraBits)
            {
                // Arrays cover literal/length symbols 0 to 285 and distance symbols 0 to 29; a
                // symbol outside those ranges throws IndexOutOfRangeException.
                literalFrequencies = new int[286];
                distanceFrequencies = new int[30];
                extraBits = 0;
                var index = 0;
                var extraIndex = 0;
                // Symbols is flat: a literal or the end marker 256 takes one entry, and a match
                // takes four (length code, length extra value, distance code, distance extra
                // value) with two bit counts in ExtraBits, so extraIndex advances only on matches.
                while (index < block.Symbols.hbeoxi)
                {
                    int symbol = (ushort)block.Symbols[index];
                    literalFrequencies[symbol]++;
                    // Symbols above 256 open a match; only the distance code at index + 2 is
                    // counted, because the entries at index + 1 and + 3 are raw extra values, not
                    // symbols. extraBits adds both counts, e.g. 1 and 3 bits give 4.
                    if (symbol > 256)
                    {
                        distanceFrequencies[(ushort)block.Symbols[index + 2]]++;
                        index += 4;
                        extraBits += block.ExtraBits[extraIndex] + block.ExtraBits[extraIndex + 1];
                        extraIndex += 2;
                    }
                    else
                    {
                        index++;
                    }
                }
            }

            /// <summary>
            /// Writes an empty block: a stored sync block, or a fixed-code block holding only the end marker.
            /// </summary>
            /// <param name="sync"><c>true</c> to write a stored sync block.</param>
            /// <param name="final"><c>true</c> if this is the final block.</param>
            public void WriteEmptyBlock(bool sync, bool final)
            {
                // Every block writer here starts with the final flag and then BlockTypeBits bits
                // of the block type.
                bitWriter.WriteFlag(final);
                if (sync)
                {
                    bitWriter.WriteBits(StoredBlockType, BlockTypeBits);
                    // A sync block is aligned and then writes the length field of an empty stored
                    // block (zero XORed with StoredLengthMask, as in WriteStoredBlock), so the output
                    // ends on a whole byte that a reader can consume.
                    bitWriter.AlignToByte();
                    bitWriter.WriteBits((ushort)(0 ^ StoredLengthMask), 16);
                }
                else
                {
                    bitWriter.WriteBits(FixedBlockType, BlockTypeBits);
                    // The empty fixed-code block holds only symbol 256, taken from the fixed table
                    // vjruau.rgajyv that WriteBlock also uses, with rgajym passed as the code and
                    // rgajyp as its length.
                    var endOfBlock = vjruau.rgajyv[256];
                    bitWriter.WriteCode(endOfBlock.rgajym, endOfBlock.rgajyp);
                }

                // A final block pads the last partial byte so it reaches the stream.
                if (final)
                {
                    bitWriter.AlignToByte();
                }
            }

            /// <summary>
            /// Writes the data uncompressed as a stored block.
            /// </summary>
            /// <param name="buffer">Buffer holding the data.</param>
            /// <param name="offset">Offset of the data in the buffer.</param>
            /// <param name="count">Number of bytes to write.</param>
            /// <param name="final"><c>true</c> if this is the final block.</param>
            public void WriteStoredBlock(byte[] buffer, int offset, int count, bool final)
            {
                // Unlike WriteBlock, this path never feeds the data to the MatchFinder, so later
                // blocks cannot refer back to these bytes.
                bitWriter.WriteFlag(final);
                bitWriter.WriteBits(StoredBlockType, BlockTypeBits);
                // Aligning first puts the 16-bit length on a byte boundary, and after those 16
                // bits the bit writer is empty again, so the raw bytes written directly to Output
                // follow the length with no gap.
                bitWriter.AlignToByte();
                var lengthField = count ^ StoredLengthMask;
                bitWriter.WriteBits((ushort)lengthField, 16);
                WriteRaw(buffer, offset, count);
            }

            /// <summary>
            /// Compresses the data and writes it as the smallest of a stored, fixed-code or dynamic-code block.
            /// </summary>
            /// <param name="buffer">Buffer holding the data.</param>
            /// <param name="offset">Offset of the data in the buffer.</param>
            /// <param name="count">Number of bytes to encode.</param>
            /// <param name="final"><c>true</c> if this is the final block.</param>
            public void WriteBlock(byte[] buffer, int offset, int count, bool final)
            {
                // The data enters the match finder's window even if the block ends up stored, so
                // later blocks may still refer back to it.
                var tokens = matchFinder.Compress(buffer, offset, count);
                // The end marker is added before counting, so its bits are included in every size
                // estimate and WriteTokens writes it last.
                tokens.AddEndOfBlock();
                CountFrequencies(tokens, out var literalFrequencies, out var distanceFrequencies, out var extraBits);
                var literalLengths = vjruau.xybvgn(literalFrequencies);
                var distanceLengths = vjruau.xybvgn(distanceFrequencies);

                // Stored size is count plus four bytes, plus padding: BitsToByteBoundary - 3 when
                // at least 3 bits are free in the current byte, otherwise 5 + BitsToByteBoundary.
                // For count 100, bitCount 3 gives boundary 5 and 832 + 2 = 834 bits; bitCount 7
                // gives boundary 1 and 832 + 6 = 838.
                var storedBits = (4 + count) * 8;
                if (bitWriter.BitsToByteBoundary >= 3)
                {
                    storedBits += bitWriter.BitsToByteBoundary - 3;
                }
                else
                {
                    storedBits += 5 + bitWriter.BitsToByteBoundary;
                }

                // Both code estimates share extraBits, since extra bits cost the same under either
                // table; dynamicBits leaves out the table header at this point.
                var dynamicBits = vjruau.xybvgc(literalLengths, literalFrequencies) + vjruau.xybvgc(distanceLengths, distanceFrequencies) + extraBits;
                var fixedBits = vjruau.xybvgd(literalLengths, distanceLengths) + extraBits;
                // Cheap test first: only if dynamic beats both fixed and stored without its header
                // is the header cost from GetTreeHeaderBits added and the test repeated. Fixed
                // 900, dynamic 800, stored 1000 pass the first test, but a 150-bit header makes
                // 950, so dynamicNotBest turns true.
                var dynamicNotBest = fixedBits <= dynamicBits || !(storedBits > dynamicBits);
                if (!dynamicNotBest)
                {
                    var dynamicWithHeader = dynamicBits + GetTreeHeaderBits(literalLengths, distanceLengths);
                    dynamicNotBest = fixedBits <= dynamicWithHeader || !(storedBits > dynamicWithHeader);
                }

                // Stored needs to be strictly smaller than fixed, and dynamic must not have won;
                // ties go to fixed. In the example above 1000 < 900 fails, so a fixed-code block
                // is written.
                var storedSmaller = storedBits < fixedBits;
                bitWriter.WriteFlag(final);
                if (storedSmaller && dynamicNotBest)
                {
                    bitWriter.WriteBits(StoredBlockType, BlockTypeBits);
                    bitWriter.AlignToByte();
                    var lengthField = count ^ StoredLengthMask;
                    bitWriter.WriteBits(lengthField, 16);
                    // The 16-bit length started on a byte boundary, so the writer is already
                    // aligned and this call writes nothing. For counts up to WindowSize the XORed
                    // length fits 16 bits.
                    bitWriter.AlignToByte();
                    WriteRaw(buffer, offset, count);
                }
                else
                {
                    vjruaw[] literalCodes;
                    vjruaw[] distanceCodes;
                    // In this branch dynamicNotBest means fixed beat dynamic, as the stored case
                    // was taken above.
                    if (dynamicNotBest)
                    {
                        bitWriter.WriteBits(FixedBlockType, BlockTypeBits);
                        literalCodes = vjruau.rgajyv;
                        distanceCodes = vjruau.rgajyw;
                    }
                    else
                    {
                        bitWriter.WriteBits(DynamicBlockType, BlockTypeBits);
                        // Tables go before the tokens, and the codes are built from the same
                        // lengths used in the size estimate.
                        WriteTreeHeader(literalLengths, distanceLengths);
                        literalCodes = vjruau.xybvge(literalLengths);
                        distanceCodes = vjruau.xybvge(distanceLengths);
                    }

                    WriteTokens(tokens, literalCodes, distanceCodes);
                }

                // Non-final blocks leave their last bits in the BitWriter for the next block to
                // complete.
                if (final)
                {
                    bitWriter.AlignToByte();
                }
            }

            /// <summary>
            /// Discards the match history.
            /// </summary>
            public void Reset() => matchFinder = new MatchFinder();

            /// <summary>
            /// Writes the tokens of a block with the given codes.
            /// </summary>
            private void WriteTokens(TokenBlock block, vjruaw[] literalCodes, vjruaw[] distanceCodes)
            {
                var index = 0;
                var extraIndex = 0;
                while (index < block.Symbols.hbeoxi)
                {
                    // Literals, the end marker and length codes all use the literal/length table;
                    // symbols up to 256 take a single entry.
                    int symbol = (ushort)block.Symbols[index];
                    var code = literalCodes[symbol];
                    bitWriter.WriteCode(code.rgajym, code.rgajyp);
                    if (symbol <= 256)
                    {
                        index++;
                        continue;
                    }

                    // A match's extra value follows its code only when its bit count is nonzero;
                    // the walk then moves two entries to the distance code and one entry in
                    // ExtraBits, mirroring the layout AddMatch writes.
                    if (block.ExtraBits[extraIndex] > 0)
                    {
                        bitWriter.WriteBits((ushort)block.Symbols[index + 1], block.ExtraBits[extraIndex]);
                    }

                    index += 2;
                    extraIndex++;
                    // Distance codes use their own table, indexed by the third entry of the match.
                    code = distanceCodes[(ushort)block.Symbols[index]];
                    bitWriter.WriteCode(code.rgajym, code.rgajyp);
                    if (block.ExtraBits[extraIndex] > 0)
                    {
                        bitWriter.WriteBits((ushort)block.Symbols[index + 1], block.ExtraBits[extraIndex]);
                    }

                    index += 2;
                    extraIndex++;
                }
            }

            /// <summary>
            /// Writes bytes unchanged to the output.
            /// </summary>
            private void WriteRaw(byte[] buffer, int offset, int count) => Output.Write(buffer, offset, count);

            /// <summary>
            /// Writes the code length tables of a dynamic-code block.
            /// </summary>
            private void WriteTreeHeader(int[] literalLengths, int[] distanceLengths)
            {
                var codeLengthFrequencies = new int[19];
                // Trailing zero lengths are dropped, keeping at least 257 literal/length and 1
                // distance entries, which the 5-bit fields below store as offsets; if every
                // literal length past symbol 269 is zero, literalCount is 270 and the field is 13.
                var literalCount = 286;
                while (literalCount > 257 && literalLengths[literalCount - 1] == 0)
                {
                    literalCount--;
                }

                var distanceCount = 30;
                while (distanceCount > 1 && distanceLengths[distanceCount - 1] == 0)
                {
                    distanceCount--;
                }

                // Both tables are joined before run encoding, so a run may cross from literal
                // lengths into distance lengths.
                var lengths = new int[literalCount + distanceCount];
                Array.Copy(literalLengths, 0, lengths, 0, literalCount);
                Array.Copy(distanceLengths, 0, lengths, literalCount, distanceCount);
                var encoded = vjruau.xybvgp(lengths, 0, lengths.Length);
                // Entries of 16 or more are followed by an operand, not a symbol, so the loop
                // skips it when counting the 19 code length symbols.
                for (var i = 0; i < encoded.Length; i++)
                {
                    codeLengthFrequencies[encoded[i]]++;
                    if (encoded[i] >= 16)
                    {
                        i++;
                    }
                }

                var codeLengthLengths = vjruau.xybvgm(codeLengthFrequencies, 7);
                var order = vjruau.rgajyy;
                // Code length symbols are listed in the order of vjruau.rgajyy, and trailing
                // entries of length zero in that order are dropped down to a minimum of 4.
                var codeLengthCount = 19;
                while (codeLengthCount > 4 && codeLengthLengths[order[codeLengthCount - 1]] == 0)
                {
                    codeLengthCount--;
                }

                var literalField = literalCount - 257;
                var distanceField = distanceCount - 1;
                var codeLengthField = codeLengthCount - 4;
                var codeLengthCodes = vjruau.xybvge(codeLengthLengths);
                // Layout: 5 bits literal count, 5 bits distance count, 4 bits code length count,
                // then 3 bits per code length in rgajyy order, then the run-encoded lengths.
                bitWriter.WriteBits(literalField, 5);
                bitWriter.WriteBits(distanceField, 5);
                bitWriter.WriteBits(codeLengthField, 4);
                for (var i = 0; i < codeLengthCount; i++)
                {
                    bitWriter.WriteBits(codeLengthLengths[order[i]], 3);
                }

                // Symbols of 16 or more carry their operand in the number of bits vjruau.xybvgo
                // gives for that symbol.
                for (var i = 0; i < encoded.Length; i++)
                {
                    var value = encoded[i];
                    var code = codeLengthCodes[value];
                    bitWriter.WriteCode(code.rgajym, code.rgajyp);
                    if (value >= 16)
                    {
                        i++;
                        bitWriter.WriteBits(encoded[i], vjruau.xybvgo(value));
                    }
                }
            }

            /// <summary>
            /// Estimates the size in bits of the code length tables of a dynamic-code block.
            /// </summary>
            private int GetTreeHeaderBits(int[] literalLengths, int[] distanceLengths)
            {
                var codeLengthFrequencies = new int[19];
                var extraBits = 0;
                var literalCount = 286;
                while (literalCount > 257 && literalLengths[literalCount - 1] == 0)
                {
                    literalCount--;
                }

                // Here the two tables are run encoded separately and code lengths come from
                // xybvgn, so the result is an estimate used only to choose the block type.
                var literalEncoded = vjruau.xybvgp(literalLengths, 0, literalCount);
                for (var i = 0; i < literalEncoded.Length; i++)
                {
                    codeLengthFrequencies[literalEncoded[i]]++;
                    if (literalEncoded[i] >= 16)
                    {
                        // Operand bits are summed separately because they are not part of the code
                        // length frequencies.
                        extraBits += vjruau.xybvgo(literalEncoded[i]);
                        i++;
                    }
                }

                var distanceCount = 30;
                while (distanceCount > 1 && distanceLengths[distanceCount - 1] == 0)
                {
                    distanceCount--;
                }

                var distanceEncoded = vjruau.xybvgp(distanceLengths, 0, distanceCount);
                for (var i = 0; i < distanceEncoded.Length; i++)
                {
                    codeLengthFrequencies[distanceEncoded[i]]++;
                    if (distanceEncoded[i] >= 16)
                    {
                        extraBits += vjruau.xybvgo(distanceEncoded[i]);
                        i++;
                    }
                }

                var codeLengthLengths = vjruau.xybvgn(codeLengthFrequencies);
                var codeLengthBits = vjruau.xybvgc(codeLengthFrequencies, codeLengthLengths);
                var order = vjruau.rgajyy;
                var codeLengthCount = 19;
                while (codeLengthCount > 4 && codeLengthLengths[order[codeLengthCount - 1]] == 0)
                {
                    codeLengthCount--;
                }

                var codeLengthField = codeLengthCount - 4;
                // 14 covers the 5 + 5 + 4 bits of the count fields, and (codeLengthField + 4) * 3
                // gives 3 bits per listed code length, e.g. 15 listed lengths add 45 bits.
                return 14 + (codeLengthField + 4) * 3 + codeLengthBits + extraBits;
            }
        }

        /// <summary>
        /// Tuning values for the match search.
        /// </summary>
        private sealed class CompressionSettings
        {
            /// <summary>
            /// FindMatches tries the lazy check for matches shorter than MaxLazy; in
            /// FindLongestMatch a match of NiceLength ends the chain walk, MaxChain caps candidates
            /// tried, and reaching GoodLength quarters the remaining cap.
            /// </summary>
            public static readonly CompressionSettings Default = new CompressionSettings { GoodLength = 8, MaxLazy = 32, NiceLength = 128, MaxChain = 256 };

            public int GoodLength;

            public int MaxLazy;

            public int NiceLength;

            public int MaxChain;
        }

        /// <summary>
        /// Turns data into literals and back-references using a sliding window.
        /// </summary>
        private sealed class MatchFinder
        {
            private SlidingWindow window;

            private HashChain chain;

            private CompressionSettings settings;

            /// <summary>
            /// Window index up to which positions have been inserted into the hash chain; bytes
            /// from here on are still to be hashed.
            /// </summary>
            private int hashedEnd;

            internal CompressionSettings Settings
            {
                get => settings;
            }

            /// <summary>
            /// DeflateEncoder uses this constructor, so it always runs with
            /// CompressionSettings.Default.
            /// </summary>
            internal MatchFinder() : this(CompressionSettings.Default)
            {
            }

            internal MatchFinder(CompressionSettings settings)
            {
                this.settings = settings;
                // The window holds twice the maximum distance, so after shifting down to the last
                // 32768 bytes a chunk of up to 32768 bytes can be appended.
                window = new SlidingWindow(65536);
                chain = new HashChain(32768);
                hashedEnd = 0;
            }

            /// <summary>
            /// Adds data to the window without producing tokens.
            /// </summary>
            public void AddToWindow(byte[] data, int offset, int count)
            {
                // On overflow the window keeps its last 32768 bytes. With count at most 32768 and
                // End + count over 65536, End exceeds 32768, so shift is positive; End 60000 and
                // count 8192 give shift 27232, leaving End at 32768 before the append.
                if (window.End + count > window.Capacity)
                {
                    var shift = window.End - 32768;
                    window.Shift(shift);
                    // hashedEnd moves down with the window; when it falls in the dropped part, the
                    // chain counter skips those unhashed bytes so it stays in step with window
                    // positions.
                    if (hashedEnd < shift)
                    {
                        chain.Skip(shift - hashedEnd);
                        hashedEnd = 0;
                    }
                    else
                    {
                        hashedEnd -= shift;
                    }
                }

                // Nothing is hashed here; hashedEnd stays behind the new bytes, so the next
                // Compress inserts them through InsertRange before searching.
                window.Append(data, offset, count);
            }

            /// <summary>
            /// Adds data to the window and returns its tokens.
            /// </summary>
            public TokenBlock Compress(byte[] data, int offset, int count)
            {
                // Same window shift and hashedEnd adjustment as in AddToWindow.
                if (window.End + count > window.Capacity)
                {
                    var shift = window.End - 32768;
                    window.Shift(shift);
                    if (hashedEnd < shift)
                    {
                        chain.Skip(shift - hashedEnd);
                        hashedEnd = 0;
                    }
                    else
                    {
                        hashedEnd -= shift;
                    }
                }

                var start = window.End;
                window.Append(data, offset, count);
                // Positions left unhashed, such as the last two bytes of the previous block, are
                // inserted now that the bytes after them exist, so matches can begin there.
                if (hashedEnd < start)
                {
                    chain.InsertRange(window.Buffer, hashedEnd, start - hashedEnd);
                }

                // A NiceLength of zero or less turns matching off.
                if (Settings.NiceLength > 0)
                {
                    return FindMatches(chain, window.Buffer, start, count, out hashedEnd);
                }

                return EmitLiterals(window.Buffer, start, count);
            }

            private TokenBlock EmitLiterals(byte[] buffer, int start, int count)
            {
                var tokens = new TokenBlock();
                for (var i = 0; i < count; i++)
                {
                    tokens.AddLiteral(buffer[i]);
                }

                return tokens;
            }

            private TokenBlock FindMatches(HashChain hashChain, byte[] buffer, int start, int count, out int processedEnd)
            {
                var tokens = new TokenBlock();
                Match? pending = null;
                var position = 0;
                // The loop stops two bytes short of the end because Hash reads three bytes; those
                // last bytes become literals below, and processedEnd leaves their positions for
                // the next block to hash.
                while (position < count - 2)
                {
                    var candidate = hashChain.Find(buffer, start + position);
                    if (candidate != null)
                    {
                        Match match;
                        if (pending.HasValue)
                        {
                            match = pending.Value;
                            pending = null;
                        }
                        else
                        {
                            // FindLongestMatch returns length 0 when no candidate reaches 3 bytes,
                            // which the take test rejects.
                            match = FindLongestMatch(buffer, start, count, position, candidate, 3);
                        }

                        var take = match.Length >= 3;
                        // For a match shorter than MaxLazy, the next position is searched for one
                        // at least a byte longer; if found, this byte becomes a literal and the
                        // longer match waits in pending for the next pass, sparing a second
                        // search. Length 4 at position 10 and 6 at 11 give a literal, then a
                        // 6-byte match. position < count - 3 leaves room for Hash at position + 1.
                        if (take && position < count - 3 && match.Length < settings.MaxLazy)
                        {
                            var next = hashChain.Find(buffer, start + position + 1);
                            if (next != null)
                            {
                                var nextMatch = FindLongestMatch(buffer, start, count, position + 1, next, match.Length + 1);
                                if (nextMatch.Length > match.Length)
                                {
                                    pending = nextMatch;
                                    take = false;
                                }
                            }
                        }

                        if (take)
                        {
                            // Only the match's first position is hashed; Skip advances the chain
                            // counter over the rest so later inserts keep their positions.
                            tokens.AddMatch(position - match.Position, match.Length);
                            hashChain.Insert(buffer, start + position);
                            position += match.Length;
                            hashChain.Skip(match.Length - 1);
                            continue;
                        }
                    }

                    tokens.AddLiteral(buffer[start + position]);
                    hashChain.Insert(buffer, start + position);
                    position++;
                }

                processedEnd = start + position;
                for (; position < count; position++)
                {
                    tokens.AddLiteral(buffer[start + position]);
                }

                return tokens;
            }

            private Match FindLongestMatch(byte[] buffer, int start, int count, int position, HashChain.Candidate candidate, int minLength)
            {
                var chainLimit = settings.MaxChain;
                var bestLength = 0;
                var bestPosition = -1;
                var tries = 0;
                // checkIndex starts at minLength - 1 and then tracks the best length; the byte at
                // that offset is compared first, since a candidate that differs there cannot be
                // longer than the current best.
                var checkIndex = minLength - 1;
                var current = start + position;
                while (candidate.MoveNext())
                {
                    // candidatePosition is relative to start and is negative when the match begins
                    // in data from earlier blocks.
                    var candidatePosition = position - candidate.Distance;
                    // With no byte at checkIndex inside the block, no longer match can fit, so the
                    // walk stops.
                    if (position + checkIndex >= count)
                    {
                        break;
                    }

                    var candidateStart = start + candidatePosition;
                    if (buffer[candidateStart + checkIndex] == buffer[current + checkIndex])
                    {
                        var length = 0;
                        // Lengths are capped at 258 bytes and at the end of the current block.
                        while (length < 258 && position + length < count && buffer[candidateStart + length] == buffer[current + length])
                        {
                            length++;
                        }

                        // Candidates arrive nearest first, and the >= lets a farther candidate of
                        // equal length replace the best.
                        if (length >= bestLength)
                        {
                            bestLength = length;
                            checkIndex = length;
                            bestPosition = candidatePosition;
                            if (bestLength >= settings.NiceLength)
                            {
                                break;
                            }
                        }

                        // Each further matching candidate after the best reaches GoodLength
                        // quarters the cap again, e.g. 256, 64, 16.
                        if (bestLength >= settings.GoodLength)
                        {
                            chainLimit >>= 2;
                        }
                    }

                    // tries counts every candidate visited, matching or not.
                    if (++tries >= chainLimit)
                    {
                        break;
                    }
                }

                return new Match { Length = bestLength, Position = bestPosition };
            }

            /// <summary>
            /// Position is relative to the block start; Position -1 with Length 0 means no
            /// candidate qualified.
            /// </summary>
            private struct Match
            {
                public int Position;

                public int Length;
            }
        }

        /// <summary>
        /// Hash chains over three-byte sequences for finding earlier occurrences.
        /// </summary>
        private sealed class HashChain
        {
            private int windowSize;

            /// <summary>
            /// For each slot, position modulo windowSize, the distance back to the previous
            /// position with the same hash, or 0 when none is in range.
            /// </summary>
            private ushort[] links;

            /// <summary>
            /// Latest position inserted for each of the 256 hash values; 65535 marks an empty head.
            /// </summary>
            private int[] heads;

            /// <summary>
            /// Counter that Insert and Find take as the position of the bytes they hash, so callers
            /// keep it in step with the index they pass, using Skip for bytes they do not insert.
            /// </summary>
            private int position;

            internal HashChain(int windowSize)
            {
                this.windowSize = windowSize;
                links = new ushort[this.windowSize];
                heads = new int[256];
                for (var i = 0; i < 256; i++)
                {
                    heads[i] = 65535;
                }
            }

            internal void Reset()
            {
                position = 0;
                for (var i = 0; i < 256; i++)
                {
                    heads[i] = 65535;
                }
            }

            internal Candidate Find(byte[] buffer, int index)
            {
                var hash = Hash(buffer, index);
                if (heads[hash] == 65535)
                {
                    return null;
                }

                // A head farther back than windowSize counts as absent.
                if (position - heads[hash] <= windowSize)
                {
                    return new Candidate(this, position - heads[hash]);
                }

                return null;
            }

            internal void Insert(byte[] buffer, int index)
            {
                var hash = Hash(buffer, index);
                var slot = position % windowSize;
                // Links store distances, not positions, so they fit a ushort; an empty head or a
                // distance of windowSize or more stores 0, which ends the walk in
                // Candidate.MoveNext.
                if (heads[hash] != 65535 && position - heads[hash] < windowSize)
                {
                    links[slot] = (ushort)(position - heads[hash]);
                }
                else
                {
                    links[slot] = 0;
                }

                heads[hash] = position;
                position++;
                // After 16777216 positions the counters are rebased. shift is rounded down to a
                // multiple of windowSize, so position % windowSize and every link slot stay valid:
                // position 16777216 with windowSize 32768 gives shift 16744448 and a new position
                // of 32768.
                if (position < 16777216)
                {
                    return;
                }

                var shift = position - windowSize;
                shift -= shift % windowSize;
                for (var i = 0; i < heads.Length; i++)
                {
                    if (heads[i] >= shift)
                    {
                        heads[i] -= shift;
                    }
                    else
                    {
                        heads[i] = 0;
                    }
                }

                position -= shift;
            }

            internal void InsertRange(byte[] buffer, int offset, int count)
            {
                for (var i = 0; i < count; i++)
                {
                    Insert(buffer, offset + i);
                }
            }

            /// <summary>
            /// Advances the counter without recording positions, for bytes covered by a match or
            /// dropped from the window.
            /// </summary>
            internal void Skip(int count) => position += count;

            /// <summary>
            /// The sum of three bytes reduced to a byte indexes the 256 heads, e.g. 200 + 100 + 10
            /// = 310 gives 54; index + 2 must lie inside the buffer.
            /// </summary>
            private static int Hash(byte[] buffer, int index) => (byte)(buffer[index] + buffer[index + 1] + buffer[index + 2]);

            /// <summary>
            /// Walks the earlier occurrences of a sequence, nearest first.
            /// </summary>
            internal sealed class Candidate
            {
                private HashChain owner;

                private int distance;

                /// <summary>
                /// 0 before the first MoveNext, 1 while walking the chain, 2 once exhausted.
                /// </summary>
                private int state;

                internal int Distance
                {
                    get => distance;
                }

                internal Candidate(HashChain owner, int distance)
                {
                    this.owner = owner;
                    this.distance = distance;
                }

                internal bool MoveNext()
                {
                    // The first call yields the head distance Find computed, without reading
                    // links.
                    if (state == 0)
                    {
                        state = 1;
                        return true;
                    }

                    if (state == 1)
                    {
                        // The current candidate's slot is the chain position minus its distance;
                        // its link added to distance gives the next older occurrence, e.g.
                        // position 1000, distance 10 and link 40 give distance 50. A zero link or
                        // a distance beyond windowSize ends the walk.
                        var link = owner.links[(owner.position - distance) % owner.windowSize];
                        if (link != 0)
                        {
                            distance += link;
                            if (distance <= owner.windowSize)
                            {
                                return true;
                            }
                        }

                        state = 2;
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Buffer holding the recent data that matches may refer to.
        /// </summary>
        private sealed class SlidingWindow
        {
            private int capacity;

            private byte[] buffer;

            private int end;

            public byte[] Buffer
            {
                get => buffer;
            }

            public int Capacity
            {
                get => capacity;
            }

            public int End
            {
                get => end;
            }

            public SlidingWindow(int capacity)
            {
                this.capacity = capacity;
                buffer = new byte[capacity];
                end = 0;
            }

            public void Append(byte[] data, int offset, int count)
            {
                // No capacity check: MatchFinder shifts first so End + count stays within
                // Capacity.
                Array.Copy(data, offset, buffer, end, count);
                end += count;
            }

            public void Shift(int count)
            {
                // Drops the first count bytes and moves the rest to the front, so index i becomes
                // i - count; MatchFinder adjusts hashedEnd to match.
                Array.Copy(buffer, count, buffer, 0, End - count);
                end -= count;
            }

            public void Clear() => end = 0;
        }

        /// <summary>
        /// Literals, back-references and their extra bits for one block.
        /// </summary>
        public sealed class TokenBlock
        {
            /// <summary>
            /// Input bytes the tokens stand for: one per literal and the match length per match.
            /// </summary>
            internal int ByteCount;

            internal vjruav Symbols = new vjruav();

            internal vjruav ExtraBits = new vjruav();

            public void AddLiteral(byte value)
            {
                Symbols.xybvgt(value);
                ByteCount++;
            }

            public void AddMatch(int distance, int length)
            {
                // The order here, code then extra value with length before distance, is what
                // CountFrequencies and WriteTokens read back.
                vjruau.xybvgk(length, out var lengthCode, out var lengthExtra, out var lengthExtraBits);
                vjruau.xybvgl(distance, out var distanceCode, out var distanceExtra, out var distanceExtraBits);
                Symbols.xybvgt((ushort)lengthCode);
                Symbols.xybvgt((ushort)lengthExtra);
                ExtraBits.xybvgt((byte)lengthExtraBits);
                Symbols.xybvgt((ushort)distanceCode);
                Symbols.xybvgt((ushort)distanceExtra);
                ExtraBits.xybvgt((byte)distanceExtraBits);
                ByteCount += length;
            }

            /// <summary>
            /// WriteBlock adds this once, after the match finder's tokens.
            /// </summary>
            internal void AddEndOfBlock() => Symbols.xybvgt(256);
        }

        /// <summary>
        /// Writes bit fields least significant bit first.
        /// </summary>
        private sealed class BitWriter
        {
            /// <summary>
            /// Pending bits not yet written, lowest first; fewer than 8 remain after every
            /// WriteBits call.
            /// </summary>
            private uint bitBuffer;

            private int bitCount;

            private Stream stream;

            internal Stream Stream
            {
                get => stream;
            }

            internal int BitsToByteBoundary
            {
                // Bits still free in the current byte, 0 when aligned; bitCount 3 gives 29 % 8 =
                // 5.
                get => (32 - bitCount) % 8;
            }

            internal BitWriter(Stream stream) => this.stream = stream;

            internal void WriteFlag(bool value)
            {
                WriteBits(value ? 1 : 0, 1);
            }

            internal void WriteBits(int value, int count)
            {
                // The value goes above the pending bits and whole bytes leave lowest first. It
                // must fit in count bits, because higher bits stay in the buffer and merge with
                // later fields, and bitCount + count must not exceed 32; a negative value makes
                // the checked cast throw OverflowException. Three pending bits plus 4 bits of
                // value 5 leave 7 pending and write nothing.
                var bits = bitBuffer | (checked((uint)value) << bitCount);
                var total = bitCount + count;
                for (; total >= 8; total -= 8)
                {
                    Stream.WriteByte((byte)bits);
                    bits >>= 8;
                }

                bitBuffer = bits;
                bitCount = total;
            }

            internal void WriteCode(int code, int length)
            {
                // Reverses the lowest length bits so the code leaves most significant bit first
                // through the lowest-first WriteBits; code 6 (110) with length 3 becomes 3 (011).
                var reversed = 0;
                for (var i = length - 1; i >= 0; i--)
                {
                    reversed <<= 1;
                    reversed |= code & 1;
                    code >>= 1;
                }

                WriteBits(reversed, length);
            }

            internal void AlignToByte()
            {
                // Writes the partial byte with its unused high bits as zero; when already aligned
                // it writes nothing.
                if (bitCount > 0)
                {
                    Stream.WriteByte((byte)bitBuffer);
                    bitBuffer = 0u;
                    bitCount = 0;
                }
            }
        }
    }
}
