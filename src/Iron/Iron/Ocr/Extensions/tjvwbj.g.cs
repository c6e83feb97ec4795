using System;
using System.IO;

namespace Iron.Ocr.Extensions
{
    internal sealed class DeflateDecoder
    {
        #region Public Methods

        /// <summary>
        /// Decompress the one stream into the other stream.
        /// </summary>
        /// <param name="input">The stream to read the data from.</param>
        /// <param name="output">The stream to write the data to.</param>
        public static void Decompress(Stream input, Stream output)
        {
            byte[] buf = new byte[4096];
            Inflater inflater = new Inflater(input);
            for (int bytesRead = inflater.Inflate(buf, 0, buf.Length); bytesRead > 0;
                bytesRead = inflater.Inflate(buf, 0, buf.Length))
            {
                output.Write(buf, 0, bytesRead);
            }
        }
        #endregion Public Methods

        public sealed class Inflater
        {
            private BitReader bitReader;
            private wflthd huffmanTrees;
            private bool isLastBlock;
            private int storedBytesLeft;
            private long blockStartBit;
            private long blockEndBit;
            private bool isFinished;
            private int pendingLength;
            private bool isBlockEnd;
            private SlidingWindow window = new SlidingWindow(32769);
            private int blockType = -1;
            private int pendingDistance = -1;

            #region Public Constructors

            /// <summary>
            /// Creates a new inflater reading from the given stream.
            /// </summary>
            /// <param name="input">the data input stream.</param>
            public Inflater(Stream input)
            {
                bitReader = new BitReader(input);
            }
            #endregion Public Constructors

            #region Public Methods

            /// <summary>
            /// Inflates data into the buffer.
            /// This method will eventually return 0 to indicate that the stream is completely
            /// processed.
            /// </summary>
            /// <param name="buffer">The buffer into which data is inflated.</param>
            /// <param name="offset">The index in the buffer at which the data goes.</param>
            /// <param name="maxBytes">The maximum number of bytes to inflate.</param>
            /// <returns>The number of bytes inflated.</returns>
            public int Inflate(byte[] buffer, int offset, int maxBytes)
            {
                if (maxBytes == 0 || isFinished)
                {
                    return 0;
                }

                int count = 0;

                while (count < maxBytes)
                {
                    while (blockType < 0)
                    {
                        isFinished = !ReadBlockHeader();
                        if (isFinished)
                        {
                            return count;
                        }
                    }

                    int bytesRead = InflateBlock(buffer, offset + count, maxBytes - count);

                    if (bytesRead > 0)
                    {
                        count += bytesRead;
                        continue;
                    }

                    blockType = -1;
                }

                return count;
            }

            #endregion Public Methods

            #region Private Methods

            /// <summary>
            /// Read and process block header.
            /// </summary>
            /// <returns><c>false</c> if the last block has already been read.</returns>
            private bool ReadBlockHeader()
            {
                if (isLastBlock)
                {
                    return false;
                }

                blockStartBit = bitReader.bitPosition;

                isLastBlock = bitReader.ReadBits(1) > 0;

                blockType = bitReader.ReadBits(4);

                if (blockType == 9)
                {
                    bitReader.AlignToByte();

                    storedBytesLeft = bitReader.ReadBits(16) ^ 0xBF70;

                    huffmanTrees = null;
                    isBlockEnd = true;
                }
                else if (blockType == 6)
                {
                    huffmanTrees = wfltgz.faryuo;
                    storedBytesLeft = 0;
                    isBlockEnd = false;
                }
                else if (blockType == 4)
                {
                    ReadDynamicTrees(bitReader, out wflthb[] litlenTree, out wflthb[] distTree);
                    storedBytesLeft = 0;
                    huffmanTrees = wfltgz.tjvwbx(litlenTree, distTree);
                    isBlockEnd = false;
                }
                blockEndBit = bitReader.bitPosition;

                return true;
            }

            private int InflateBlock(byte[] buffer, int offset, int maxBytes)
            {
                int current = offset;
                int count;
                if (blockType == 9)
                {
                    if (storedBytesLeft > 0)
                    {
                        count = Math.Min(maxBytes, storedBytesLeft);
                        bitReader.ReadBytes(buffer, offset, count);
                        window.Write(buffer, offset, count);
                        offset += count;
                        storedBytesLeft -= count;
                        maxBytes -= count;
                    }
                }

                else if (!isBlockEnd)
                {
                    if (pendingLength > 0)
                    {
                        CopyFromWindow(buffer, ref offset, ref maxBytes);
                    }

                    if (maxBytes > 0)
                    {
                        do
                        {
                            int symbol = DecodeSymbol(bitReader, huffmanTrees.faryud);
                            isBlockEnd = (symbol == 256);

                            if (isBlockEnd)
                            {
                                break;   // end of block
                            }

                            if (symbol < 256)
                            {
                                buffer[offset++] = (byte)symbol;
                                window.Add((byte)symbol);
                                --maxBytes;
                            }
                            else if (symbol <= 285)
                            {
                                int length = DecodeLength(bitReader, symbol);
                                int dist = DecodeDistance(bitReader, huffmanTrees.faryug);
                                if (dist <= 0 || dist > window.size || dist > window.totalWritten)
                                {
                                    throw new InvalidDataException("Invalid back-reference distance.");
                                }
                                pendingDistance = dist;
                                pendingLength = length;

                                CopyFromWindow(buffer, ref offset, ref maxBytes);
                            }
                        }
                        while (maxBytes > 0);
                    }
                }
                blockEndBit = bitReader.bitPosition;
                return offset - current;
            }

            private void CopyFromWindow(byte[] buffer, ref int offset, ref int maxBytes)
            {
                int copyLength = Math.Min(pendingLength, maxBytes);
                byte[] tmp = window.GetBytes(pendingDistance, Math.Min(copyLength, pendingDistance));
                pendingLength -= copyLength;
                maxBytes -= copyLength;

                while (copyLength > tmp.Length)
                {
                    Array.Copy(tmp, 0, buffer, offset, tmp.Length);
                    offset += tmp.Length;
                    copyLength -= tmp.Length;
                    window.Write(tmp, 0, tmp.Length);
                }

                Array.Copy(tmp, 0, buffer, offset, copyLength);
                offset += copyLength;
                window.Write(tmp, 0, copyLength);
            }

            public bool Skip(int byteCount)
            {
                byte[] data = new byte[1024];

                while (byteCount > 0)
                {
                    int numRead = Inflate(data, 0, Math.Min(1024, byteCount));
                    if (numRead <= 0)
                    {
                        break;
                    }
                    byteCount -= numRead;
                }
                return byteCount <= 0;
            }

            public void SkipToEnd()
            {
                byte[] temp = new byte[1024];

                while (Inflate(temp, 0, 1024) > 0)
                {
                }
            }

            private static int DecodeSymbol(DeflateDecoder.BitReader reader, wflthc node)
            {
                while (node != null && !node.faryud)
                {
                    node = reader.ReadBits(1) > 0 ? node.faryue : node.faryul;
                }

                if (node == null)
                {
                    throw new InvalidDataException("Invalid Huffman code.");
                }

                return node.faryug;
            }

            private static int DecodeLength(DeflateDecoder.BitReader reader, int symbol)
            {
                wfltgz.tjvwca(symbol, out int tmp, out int taken);
                if (taken > 0)
                {
                    return tmp + reader.ReadBits(taken);
                }

                return tmp;
            }

            private static int DecodeDistance(DeflateDecoder.BitReader reader, wflthc tree)
            {
                int tmp, taken;
                int symbol = DecodeSymbol(reader, tree);
                if (symbol < 0 || symbol >= wfltgz.faryus.Length || symbol >= wfltgz.faryut.Length)
                {
                    throw new InvalidDataException("Invalid distance code.");
                }
                tmp = wfltgz.faryus[symbol];
                taken = wfltgz.faryut[symbol];
                if (taken > 0)
                {
                    tmp += reader.ReadBits(taken);
                }

                return tmp;
            }

            /// <summary>
            /// Builds the dynamic huffman trees from the header bits
            /// </summary>
            /// <param name="reader">Header input</param>
            /// <param name="litlenTree">Literal/length code lengths</param>
            /// <param name="distTree">Distance code lengths</param>
            private void ReadDynamicTrees(DeflateDecoder.BitReader reader, out wflthb[] litlenTree, out wflthb[] distTree)
            {
                int litlenCount = reader.ReadBits(5) + 257, distCount = reader.ReadBits(5) + 1,
                    codeLengthCount = reader.ReadBits(4) + 4;

                int[] order = wfltgz.faryup;
                int[] codeLengths = new int[19];

                for (int i = 0; i < codeLengthCount; i++)
                {
                    codeLengths[order[i]] = reader.ReadBits(3);
                }
                wflthc codeLengthTree = wfltgz.tjvwby(wfltgz.tjvwbv(codeLengths));

                int[] litdistlens = ReadCodeLengths(reader, codeLengthTree, litlenCount + distCount);

                litlenTree = new wflthb[litlenCount];

                for (int i = 0; i < litlenCount; i++)
                {
                    litlenTree[i].faryug = litdistlens[i];
                }
                wfltgz.tjvwbw(litlenTree);

                distTree = new wflthb[distCount];

                for (int i = 0; i < distCount; i++)
                {
                    distTree[i].faryug = litdistlens[i + litlenCount];
                }
                wfltgz.tjvwbw(distTree);
            }

            /// <summary>
            /// Decodes the code lengths from the block header section
            /// </summary>
            /// <param name="reader">The bit stream</param>
            /// <param name="tree">The tree to decode the data stream with</param>
            /// <param name="count">The number of code lengths</param>
            /// <returns>code lengths</returns>
            private static int[] ReadCodeLengths(DeflateDecoder.BitReader reader, wflthc tree, int count)
            {
                int n = 0;
                int[] lengths = new int[count];
                while (n < count)
                {
                    int symbol = DecodeSymbol(reader, tree);
                    if (symbol < 16)
                    {
                        lengths[n++] = symbol;
                    }
                    else
                    {
                        int size;

                        if (symbol == 16)
                        {
                            size = reader.ReadBits(2) + 3;
                            if (n == 0 || n + size > count)
                            {
                                throw new InvalidDataException("Invalid code length repeat.");
                            }

                            for (int i = 0; i < size; i++)
                            {
                                lengths[n + i] = lengths[n - 1];
                            }
                            n += size;
                        }
                        else if (symbol == 17)
                        {
                            size = reader.ReadBits(3) + 3;
                            if (n + size > count)
                            {
                                throw new InvalidDataException("Invalid code length repeat.");
                            }
                            n += size;
                        }
                        else if (symbol == 18)
                        {
                            size = reader.ReadBits(7) + 11;
                            if (n + size > count)
                            {
                                throw new InvalidDataException("Invalid code length repeat.");
                            }
                            n += size;
                        }
                        else
                        {
                            n++;
                        }
                    }
                }
                return lengths;
            }

            #endregion Private Methods
        }

        /// <summary>
        /// This class acts as a wrapper around an input stream, providing methods for reading bits,
        /// least significant bit first.
        /// The <see cref="ReadBytes(byte[], int, int)"/> was introduced to allow to copy stored block data efficiently
        /// </summary>
        private sealed class BitReader
        {
            private uint bitBuffer;  // holds bits
            private int bitsConsumed;   // consumed bits
            private int bitsLoaded;   // loaded bits
            private Stream stream;   // underlying stream

            internal long bitPosition;

            /// <summary>
            /// Constructs a bit reader based on the given stream
            /// </summary>
            /// <param name="stream">Data input stream</param>
            internal BitReader(Stream stream)
            {
                this.stream = stream;
            }

            /// <summary>
            /// Reads bits from the input stream
            /// </summary>
            /// <param name="count">Number of bits</param>
            /// <returns>Bits</returns>
            internal int ReadBits(int count)
            {
                bitPosition += count;
                for (int toRead = count - (bitsLoaded - bitsConsumed); toRead > 0; toRead -= 8)
                {
                    bitBuffer |= checked((uint)stream.ReadByte()) << bitsLoaded;

                    bitsLoaded += 8;
                }

                int result = (int)((bitBuffer >> bitsConsumed) & ((1u << count) - 1));

                bitsConsumed += count;

                if (bitsLoaded == bitsConsumed)
                {
                    bitsLoaded = bitsConsumed = 0;
                    bitBuffer = 0;
                }
                else if (bitsConsumed >= 8)
                {
                    bitBuffer >>= bitsConsumed;
                    bitsLoaded -= bitsConsumed;
                    bitsConsumed = 0;
                }

                return result;
            }

            internal void AlignToByte()
            {
                if (bitsLoaded != bitsConsumed)
                {
                    bitPosition += bitsLoaded - bitsConsumed;
                }

                bitsLoaded = bitsConsumed = 0;

                bitBuffer = 0;
            }

            internal void ReadBytes(byte[] buffer, int offset, int count)
            {
                while (count > 0)
                {
                    int bytesRead = stream.Read(buffer, offset, count);
                    if (bytesRead <= 0)
                    {
                        throw new EndOfStreamException("Unexpected end of stored block data.");
                    }
                    bitPosition += (bytesRead << 3);
                    offset += bytesRead;
                    count -= bytesRead;
                }
            }
        }

        /// <summary>
        /// This class is a circular byte cache.
        /// </summary>
        private sealed class SlidingWindow
        {
            private byte[] buffer;

            private int position;

            internal int size;

            /// <summary>
            /// This stores the number of bytes written.
            /// </summary>
            internal long totalWritten;

            /// <summary>
            /// Creates a new buffer
            /// </summary>
            /// <param name="size">Size of the buffer</param>
            internal SlidingWindow(int size)
            {
                this.size = size;
                buffer = new byte[size];
            }

            /// <summary>
            /// Adds a byte to the cache
            /// </summary>
            /// <param name="value">The byte to add</param>
            internal void Add(byte value)
            {
                buffer[position++] = value;
                if (position >= size)
                {
                    position = 0;
                }
                totalWritten++;
            }

            internal void Write(byte[] source, int offset, int count)
            {
                totalWritten += count;
                if (count < size)
                {
                    if (position + count > size)
                    {
                        int head = size - position;
                        int tail = position + count - size;
                        Array.Copy(source, offset, buffer, position, head);
                        Array.Copy(source, offset + head, buffer, 0, tail);
                        position = tail;
                    }
                    else
                    {
                        Array.Copy(source, offset, buffer, position, count);
                        position += count;
                        if (position == size)
                        {
                            // wrap around to the start
                            position = 0;
                        }
                    }
                }
                else
                {
                    Array.Copy(source, offset + count - size, buffer, 0, size);
                    position = 0;
                }
            }

            internal byte[] GetBytes(int distance, int length)
            {
                byte[] result = new byte[length];

                if (position < distance)
                {
                    int wrapped = distance - position;

                    if (wrapped < length)
                    {
                        Array.Copy(buffer, size - wrapped, result, 0, wrapped);
                        Array.Copy(buffer, 0, result, wrapped, length - wrapped);
                    }
                    else
                    {
                        Array.Copy(buffer, size - wrapped, result, 0, length);
                    }
                }
                else
                {
                    Array.Copy(buffer, position - distance, result, 0, length);
                }
                return result;
            }
        }
    }
}
