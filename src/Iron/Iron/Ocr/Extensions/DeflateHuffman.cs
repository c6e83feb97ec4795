/*
 * Builds and queries the Huffman tables of the DEFLATE format. The static constructor fills the
 * extra-bit tables, the fixed literal and distance codes and their decoding trees once. For
 * dynamic codes, frequencies go through ComputeCodeLengths (package-merge, capped at maxBits) to
 * get lengths. CreateCodes turns those lengths into canonical codes, and EncodeCodeLengths
 * run-length encodes them. BuildTrees turns code arrays into bit-by-bit HuffmanNode decoding
 * trees. CountBits and CountFixedBits give the symbol bit cost under dynamic or fixed codes.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal sealed class DeflateHuffman
    {
        /// <summary>
        /// Filled by the static constructor: rgajym holds each code value and rgajyp its bit
        /// length.
        /// </summary>
        internal static vjruaw[] FixedLiteralCodes;

        internal static vjruaw[] FixedDistanceCodes;

        internal static HuffmanTrees FixedTrees;

        /// <summary>
        /// Order in which the 19 code-length code lengths are written in a dynamic block header.
        /// </summary>
        internal static readonly int[] CodeLengthOrder = new int[19]
        {
            16,
            17,
            18,
            0,
            8,
            7,
            9,
            6,
            10,
            5,
            11,
            4,
            12,
            3,
            13,
            2,
            14,
            1,
            15
        };

        /// <summary>
        /// Base match length for length symbols 257..285, indexed by symbol - 257; the last entry,
        /// 258, has no extra bits.
        /// </summary>
        internal static readonly int[] LengthBase = new int[29]
        {
            3,
            4,
            5,
            6,
            7,
            8,
            9,
            10,
            11,
            13,
            15,
            17,
            19,
            23,
            27,
            31,
            35,
            43,
            51,
            59,
            67,
            83,
            99,
            115,
            131,
            163,
            195,
            227,
            258
        };

        /// <summary>
        /// Filled by the static constructor; indices 0..7 and 28 stay 0.
        /// </summary>
        internal static readonly int[] LengthExtraBits = new int[29];

        /// <summary>
        /// Base distance for distance symbols 0..29; with 13 extra bits the last symbol reaches
        /// 32768.
        /// </summary>
        internal static readonly int[] DistanceBase = new int[30]
        {
            1,
            2,
            3,
            4,
            5,
            7,
            9,
            13,
            17,
            25,
            33,
            49,
            65,
            97,
            129,
            193,
            257,
            385,
            513,
            769,
            1025,
            1537,
            2049,
            3073,
            4097,
            6145,
            8193,
            12289,
            16385,
            24577
        };

        /// <summary>
        /// Filled by the static constructor; indices 0..3 stay 0.
        /// </summary>
        internal static readonly int[] DistanceExtraBits = new int[30];

        static DeflateHuffman()
        {
            // Extra bits rise by one every 4 symbols from index 8: 8..11 get 1, 12..15 get 2, up
            // to 24..27 with 5.
            int extraBits = 0;
            int i;
            for (i = 8; i < 28; i++)
            {
                if (i % 4 == 0)
                {
                    extraBits++;
                }
                LengthExtraBits[i] = extraBits;
            }
            // Distance extra bits rise by one every 2 symbols from index 4: 4..5 get 1, up to
            // 28..29 with 13.
            extraBits = 0;
            for (i = 4; i < 30; i++)
            {
                if (i % 2 == 0)
                {
                    extraBits++;
                }
                DistanceExtraBits[i] = extraBits;
            }
            FixedLiteralCodes = new vjruaw[288];
            FixedDistanceCodes = new vjruaw[32];
            // Symbols 0..143 take 8-bit codes 48..191, 144..255 take 9-bit codes 400..511,
            // 256..279 take 7-bit codes 0..23, and 280..287 take 8-bit codes 192..199; i carries
            // over between the four loops.
            for (i = 0; i <= 143; i++)
            {
                FixedLiteralCodes[i].rgajym = 48 + i;
                FixedLiteralCodes[i].rgajyp = 8;
            }
            for (; i <= 255; i++)
            {
                FixedLiteralCodes[i].rgajym = 400 + i - 144;
                FixedLiteralCodes[i].rgajyp = 9;
            }
            for (; i <= 279; i++)
            {
                FixedLiteralCodes[i].rgajym = i - 256;
                FixedLiteralCodes[i].rgajyp = 7;
            }
            for (; i <= 287; i++)
            {
                FixedLiteralCodes[i].rgajym = 192 + i - 280;
                FixedLiteralCodes[i].rgajyp = 8;
            }
            // Each fixed distance symbol is its own 5-bit code.
            for (i = 0; i <= 31; i++)
            {
                FixedDistanceCodes[i].rgajym = i;
                FixedDistanceCodes[i].rgajyp = 5;
            }
            // Built only after both code arrays are complete.
            FixedTrees = BuildTrees(FixedLiteralCodes, FixedDistanceCodes);
        }

        /// <summary>
        /// Bits for the symbols alone, without extra bits; lengths must be at least as long as
        /// frequencies. Example: frequencies {3,1} with lengths {1,2} give 5.
        /// </summary>
        internal static int CountBits(int[] frequencies, int[] lengths)
        {
            int num = 0;
            int i;
            for (i = 0; i < frequencies.Length; i++)
            {
                num += frequencies[i] * lengths[i];
            }
            return num;
        }

        /// <summary>
        /// Same sum against the fixed codes, so the arrays can hold at most 288 and 32 entries.
        /// </summary>
        internal static int CountFixedBits(int[] literalFrequencies, int[] distanceFrequencies)
        {
            int num = 0;
            int i;
            for (i = 0; i < literalFrequencies.Length; i++)
            {
                num += literalFrequencies[i] * FixedLiteralCodes[i].rgajyp;
            }
            for (i = 0; i < distanceFrequencies.Length; i++)
            {
                num += distanceFrequencies[i] * FixedDistanceCodes[i].rgajyp;
            }
            return num;
        }

        /// <summary>
        /// Only the rgajyp lengths are set here; AssignCanonicalCodes fills each rgajym.
        /// </summary>
        internal static vjruaw[] CreateCodes(int[] lengths)
        {
            vjruaw[] array = new vjruaw[lengths.Length];
            for (int i = 0; i < lengths.Length; i++)
            {
                array[i].rgajyp = lengths[i];
            }
            AssignCanonicalCodes(array);
            return array;
        }

        /// <summary>
        /// Shorter codes come numerically first, and codes of one length rise in symbol order.
        /// Example: lengths {2,1,3,3} give counts 1,1,2 for lengths 1..3 and first codes 0,2,6, so
        /// symbol 1 gets 0, symbol 0 gets 2 (10), and symbols 2 and 3 get 6 and 7 (110, 111).
        /// Length-0 entries keep their rgajym, and an empty array throws at codes[0].
        /// </summary>
        internal static void AssignCanonicalCodes(vjruaw[] codes)
        {
            int num = codes[0].rgajyp;
            for (int i = 1; i < codes.Length; i++)
            {
                if (num < codes[i].rgajyp)
                {
                    num = codes[i].rgajyp;
                }
            }
            int[] array = new int[num + 1];
            for (int i = 0; i < codes.Length; i++)
            {
                array[codes[i].rgajyp]++;
            }
            int[] array2 = new int[num + 1];
            int num2 = 0;
            // Length-0 entries are unused symbols and must not shift the first codes.
            array[0] = 0;
            for (int i = 1; i <= num; i++)
            {
                // The first code of length i is the previous first code plus the count of length
                // i-1, shifted left one bit.
                num2 = (num2 + array[i - 1]) << 1;
                array2[i] = num2;
            }
            for (int i = 0; i < codes.Length; i++)
            {
                int num3 = codes[i].rgajyp;
                if (num3 != 0)
                {
                    codes[i].rgajym = array2[num3];
                    // The next symbol of this length takes the following value.
                    array2[num3]++;
                }
            }
        }

        internal static HuffmanTrees BuildTrees(vjruaw[] literalCodes, vjruaw[] distanceCodes)
        {
            return new HuffmanTrees
            {
                Literals = BuildTree(literalCodes),
                Distances = BuildTree(distanceCodes)
            };
        }

        /// <summary>
        /// Keeps symbols with a nonzero length, in symbol order, and starts at the root with an
        /// empty prefix at depth 0; with no such symbols the root is a non-leaf without children.
        /// </summary>
        internal static HuffmanNode BuildTree(vjruaw[] codes)
        {
            SymbolCode[] array = new SymbolCode[codes.Length];
            int num = 0;
            for (int i = 0; i < codes.Length; i++)
            {
                if (codes[i].rgajyp > 0)
                {
                    SymbolCode symbolCode = default(SymbolCode);
                    symbolCode.Code = codes[i];
                    symbolCode.Symbol = (ushort)i;
                    array[num++] = symbolCode;
                }
            }
            return BuildNode(array, num, 0, 0);
        }

        /// <summary>
        /// A node becomes a leaf when some symbol's whole code equals prefix at exactly depth bits.
        /// Otherwise the symbols split by their bit depth+1 counted from the top, into Zero and One
        /// children. Example: the 1-bit code 0 goes to Zero at the root, then matches prefix 0 at
        /// depth 1 and becomes a leaf.
        /// </summary>
        private static HuffmanNode BuildNode(SymbolCode[] symbols, int count, int prefix, int depth)
        {
            SymbolCode[] array = new SymbolCode[count];
            SymbolCode[] array2 = new SymbolCode[count];
            HuffmanNode node = new HuffmanNode();
            node.IsLeaf = false;
            int num = 0;
            int num2 = 0;
            for (int i = 0; i < count; i++)
            {
                SymbolCode symbolCode = symbols[i];
                if (symbolCode.Code.rgajym == prefix && symbolCode.Code.rgajyp == depth)
                {
                    node.IsLeaf = true;
                    node.Symbol = symbolCode.Symbol;
                    // After a match the rest are still split, but a leaf drops both splits.
                    continue;
                }
                // Shifting right by length-(depth+1) brings the bit after the first depth bits
                // down to position 0.
                if (((symbolCode.Code.rgajym >> symbolCode.Code.rgajyp - (depth + 1)) & 1) != 0)
                {
                    array[num++] = symbolCode;
                }
                else
                {
                    array2[num2++] = symbolCode;
                }
            }
            if (!node.IsLeaf)
            {
                // Children exist only for bits some symbol uses, so a walk can meet a null child.
                if (num2 > 0)
                {
                    node.Zero = BuildNode(array2, num2, prefix << 1, depth + 1);
                }
                if (num > 0)
                {
                    node.One = BuildNode(array, num, (prefix << 1) | 1, depth + 1);
                }
            }
            return node;
        }

        /// <summary>
        /// symbol must be 257..285. Example: 266 gives base 13 with 1 extra bit.
        /// </summary>
        internal static void GetLengthBase(int symbol, out int baseLength, out int extraBits)
        {
            baseLength = LengthBase[symbol - 257];
            extraBits = LengthExtraBits[symbol - 257];
        }

        /// <summary>
        /// Maps a match length of 3..258 to its symbol, its offset within that symbol's range and
        /// the extra-bit count.
        /// </summary>
        internal static void GetLengthCode(int length, out int symbol, out int extraValue, out int extraBits)
        {
            int num = Array.BinarySearch(LengthBase, length);
            if (num < 0)
            {
                // The complement of a miss is the index of the first larger base, so one less
                // gives the largest base below length. Example: 14 has insertion point 10, so
                // index 9, symbol 266, extraValue 1 and 1 extra bit.
                num = ~num - 1;
            }
            symbol = num + 257;
            extraValue = length - LengthBase[num];
            extraBits = LengthExtraBits[num];
        }

        /// <summary>
        /// Maps a distance of 1..32768 the same way. Example: 100 lands on base 97 at index 13,
        /// giving symbol 13, extraValue 3 and 5 extra bits.
        /// </summary>
        internal static void GetDistanceCode(int distance, out int symbol, out int extraValue, out int extraBits)
        {
            int num = Array.BinarySearch(DistanceBase, distance);
            if (num < 0)
            {
                num = ~num - 1;
            }
            symbol = num;
            extraValue = distance - DistanceBase[num];
            extraBits = DistanceExtraBits[num];
        }

        internal static int[] ComputeCodeLengths(int[] frequencies, int maxBits)
        {
            return PackageMerge.ComputeLengths(frequencies, maxBits);
        }

        internal static int[] ComputeCodeLengths(int[] frequencies)
        {
            // 15 bits is the DEFLATE limit for literal and distance code lengths.
            return PackageMerge.ComputeLengths(frequencies, 15);
        }

        internal static int GetRepeatExtraBits(int code)
        {
            switch (code)
            {
                case 16:
                    return 2;
                case 17:
                    return 3;
                case 18:
                    return 7;
            }
            return 0;
        }

        /// <summary>
        /// Encodes count entries of lengths from offset. Each 16, 17 or 18 is followed in the same
        /// array by its extra value, so a reader needs GetRepeatExtraBits to tell symbols from
        /// extra values. Example: {5,5,5,5,5} becomes 5, 16, 1, and twelve zeros become 18, 1.
        /// </summary>
        internal static int[] EncodeCodeLengths(int[] lengths, int offset, int count)
        {
            IntList output = new IntList();
            int i = 0;
            while (i < count)
            {
                if (lengths[offset + i] == 0)
                {
                    int zeros = 0;
                    do
                    {
                        zeros++;
                    }
                    while (i + zeros < count && zeros < 138 && lengths[offset + i + zeros] == 0);
                    // One or two zeros are written literally. Runs of 3..10 use 17 with extra
                    // 0..7, and 11..138 use 18 with extra 0..127; the 138 cap keeps that within 7
                    // bits.
                    if (zeros < 3)
                    {
                        if (zeros >= 1)
                        {
                            output.Add(0);
                        }
                        if (zeros >= 2)
                        {
                            output.Add(0);
                        }
                    }
                    else if (zeros < 11)
                    {
                        output.Add(17);
                        output.Add(zeros - 3);
                    }
                    else
                    {
                        output.Add(18);
                        output.Add(zeros - 11);
                    }
                    i += zeros;
                    continue;
                }
                // A nonzero length is written once; 16 then repeats it 3..6 times with extra value
                // 0..3.
                int value = lengths[offset + i++];
                output.Add(value);
                int repeats = 0;
                while (i + repeats < count && repeats < 6 && lengths[offset + i + repeats] == value)
                {
                    repeats++;
                }
                // Fewer than 3 repeats consume nothing, so those lengths are written on later
                // passes: {4,4,4} stays 4, 4, 4.
                if (repeats >= 3)
                {
                    output.Add(16);
                    output.Add(repeats - 3);
                    i += repeats;
                }
            }
            return output.ToArray();
        }

        private sealed class PackageMerge
        {
            /// <summary>
            /// Drops zero-frequency symbols, which keep length 0, and maps lengths back through the
            /// sorted index order. One used symbol gets length 1, and none gives all zeros.
            /// </summary>
            internal static int[] ComputeLengths(int[] frequencies, int maxBits)
            {
                int[] array = new int[frequencies.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = i;
                }
                int[] array2 = new int[frequencies.Length];
                Array.Copy(frequencies, array2, frequencies.Length);
                // Sorts the copy and carries the indices along, so array[k] is the symbol with the
                // k-th smallest frequency.
                Array.Sort(array2, array);
                int j;
                for (j = 0; j < array2.Length && array2[j] == 0; j++)
                {
                }
                int[] array3 = new int[array2.Length - j];
                Array.Copy(array2, j, array3, 0, array3.Length);
                int[] array4;
                if (array3.Length == 0)
                {
                    array4 = new int[0];
                }
                else if (array3.Length == 1)
                {
                    array4 = new int[1] { 1 };
                }
                else
                {
                    array4 = ComputeLimitedLengths(array3, maxBits);
                }
                int[] array5 = new int[frequencies.Length];
                for (int i = 0; i < array4.Length; i++)
                {
                    array5[array[i + j]] = array4[i];
                }
                return array5;
            }

            /// <summary>
            /// Needs at least two ascending nonzero frequencies. Each level above level 0 merges
            /// pairwise sums of the level below with the leaves. Walking down from the top, each
            /// leaf met adds a bit to its symbol. Example: {1,1,2} with maxBits 2 gives levels
            /// {1,1,2} and {1,1,2,2}, then lengths {2,2,1}.
            /// </summary>
            private static int[] ComputeLimitedLengths(int[] frequencies, int maxBits)
            {
                int[][] array = new int[maxBits][];
                array[0] = frequencies;
                // An odd last item is left unpaired.
                int[] array2 = new int[frequencies.Length / 2];
                for (int i = 0; i < array2.Length; i++)
                {
                    array2[i] = frequencies[i * 2] + frequencies[i * 2 + 1];
                }
                for (int j = 1; j < maxBits; j++)
                {
                    int[] array3 = Merge(array2, frequencies);
                    array[j] = array3;
                    array2 = new int[array3.Length / 2];
                    for (int i = 0; i < array2.Length; i++)
                    {
                        array2[i] = array3[i * 2] + array3[i * 2 + 1];
                    }
                }
                int[] array4 = new int[frequencies.Length];
                int num = maxBits - 1;
                // The top level's first 2n-2 items are taken.
                int num2 = frequencies.Length - 1;
                while (num >= 0)
                {
                    int[] array5 = array[num];
                    int num3 = 0;
                    int num4 = 0;
                    for (int i = 0; i < num2 * 2; i++)
                    {
                        // Leaves are matched by value in ascending order; Merge puts a leaf before
                        // an equal package, so a package never matches a leaf still ahead.
                        if (num4 < frequencies.Length && frequencies[num4] == array5[i])
                        {
                            array4[num4]++;
                            num4++;
                        }
                        else
                        {
                            num3++;
                        }
                    }
                    // Packages were built from consecutive pairs starting at index 0, so num3
                    // packages use the first 2*num3 items of the level below.
                    num2 = num3;
                    num--;
                }
                return array4;
            }

            /// <summary>
            /// Merges two ascending arrays into one; on equal values the leaf goes first.
            /// </summary>
            private static int[] Merge(int[] packages, int[] leaves)
            {
                int[] array = new int[packages.Length + leaves.Length];
                int num = 0;
                int num2 = 0;
                int num3 = 0;
                while (num3 < packages.Length && num2 < leaves.Length)
                {
                    if (packages[num3] < leaves[num2])
                    {
                        array[num++] = packages[num3++];
                    }
                    else
                    {
                        array[num++] = leaves[num2++];
                    }
                }
                while (num3 < packages.Length)
                {
                    array[num++] = packages[num3++];
                }
                while (num2 < leaves.Length)
                {
                    array[num++] = leaves[num2++];
                }
                return array;
            }
        }

        /// <summary>
        /// Pairs a code with its symbol number while BuildNode splits symbols.
        /// </summary>
        private struct SymbolCode
        {
            internal vjruaw Code;

            internal ushort Symbol;
        }
    }
}
