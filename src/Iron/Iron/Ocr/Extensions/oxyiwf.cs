/*
 * Computes an MD5 digest (16 bytes) of a byte array or of a string's UTF-8 bytes. xggsao resets
 * the four chaining words, and PadInput extends the input to a whole number of 64-byte blocks.
 * Each block is then unpacked by LoadBlock into _block and mixed into the chaining words by
 * ProcessBlock, in block order. The chaining words, _input and _block are instance fields shared
 * by these steps, so calls on one instance must not overlap.
 */
using System;
using System.Text;

namespace Iron.Ocr.Extensions
{
    internal sealed class oxyiwf
    {
        /// <summary>
        /// Per-step additive constants, indexed by the step number 0 to 63 in ProcessBlock.
        /// </summary>
        private readonly UInt32[] _sineTable = new UInt32[] {
            0xd76aa478, 0xe8c7b756, 0x242070db, 0xc1bdceee,
            0xf57c0faf, 0x4787c62a, 0xa8304613, 0xfd469501,
            0x698098d8, 0x8b44f7af, 0xffff5bb1, 0x895cd7be,
            0x6b901122, 0xfd987193, 0xa679438e, 0x49b40821,
            0xf61e2562, 0xc040b340, 0x265e5a51, 0xe9b6c7aa,
            0xd62f105d, 0x02441453, 0xd8a1e681, 0xe7d3fbc8,
            0x21e1cde6, 0xc33707d6, 0xf4d50d87, 0x455a14ed,
            0xa9e3e905, 0xfcefa3f8, 0x676f02d9, 0x8d2a4c8a,
            0xfffa3942, 0x8771f681, 0x6d9d6122, 0xfde5380c,
            0xa4beea44, 0x4bdecfa9, 0xf6bb4b60, 0xbebfbc70,
            0x289b7ec6, 0xeaa127fa, 0xd4ef3085, 0x04881d05,
            0xd9d4d039, 0xe6db99e5, 0x1fa27cf8, 0xc4ac5665,
            0xf4292244, 0x432aff97, 0xab9423a7, 0xfc93a039,
            0x655b59c3, 0x8f0ccc92, 0xffeff47d, 0x85845dd1,
            0x6fa87e4f, 0xfe2ce6e0, 0xa3014314, 0x4e0811a1,
            0xf7537e82, 0xbd3af235, 0x2ad7d2bb, 0xeb86d391
        };

        /// <summary>
        /// Left-rotation counts for each of the 64 steps; each group of 16 steps cycles through its
        /// own four counts.
        /// </summary>
        private readonly Int32[] _shiftAmounts = new Int32[] {
             7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22,
             5,  9, 14, 20, 5,  9, 14, 20, 5,  9, 14, 20, 5,  9, 14, 20,
             4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23,
             6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21
        };

        /// State Variable
        private UInt32 _stateA = 0x67452301;
        /// <summary>
        /// With _stateA these form the chaining value: xggsao resets them before each hash and
        /// writes them out as the digest.
        /// </summary>
        private UInt32 _stateB = 0xefcdab89;
        private UInt32 _stateC = 0x98badcfe;
        private UInt32 _stateD = 0x10325476;
        /// Scratch Variable
        private readonly UInt32[] _block = new UInt32[16];
        /// <summary>
        /// Input of the current hash call, read only by PadInput.
        /// </summary>
        private byte[] _input;

        public byte[] xggsan(string text)
        {
            // A null text throws from Encoding.GetBytes before any hashing starts.
            return xggsao(Encoding.UTF8.GetBytes(text));
        }

        public byte[] xggsao(byte[] data)
        {
            // Chaining state lives in fields and is reset here, so an instance can hash again.
            _input = data;
            _stateA = 0x67452301;
            _stateB = 0xefcdab89;
            _stateC = 0x98badcfe;
            _stateD = 0x10325476;
            // Padding must come after _input is set, since PadInput reads that field.
            byte[] padded = PadInput();
            UInt32 wordCount;
            byte[] digest;
            {
                // padded.Length is always a multiple of 64, so wordCount / 16 is the exact block
                // count; e.g. a 3-byte input pads to 64 bytes, giving 16 words and one block.
                wordCount = (UInt32)(padded.Length * 8 / 32);

                for (UInt32 i = 0; i < (UInt32)(wordCount / 16); i++)
                {
                    LoadBlock(padded, i);
                    ProcessBlock();
                }
            }
            digest = new byte[16];
            // Words go out in the order A, B, C, D, each as four bytes in the host's byte order
            // from BitConverter.
            Array.Copy(BitConverter.GetBytes(_stateA), 0, digest, 0, 4);
            Array.Copy(BitConverter.GetBytes(_stateB), 0, digest, 4, 4);
            Array.Copy(BitConverter.GetBytes(_stateC), 0, digest, 8, 4);
            Array.Copy(BitConverter.GetBytes(_stateD), 0, digest, 12, 4);
            return digest;
        }

        /// <summary>
        /// Runs the 64 steps on the current _block using local copies, then adds them into the
        /// chaining words, so each block's result feeds the next.
        /// </summary>
        private void ProcessBlock()
        {
            var a = _stateA;
            var b = _stateB;
            var c = _stateC;
            var d = _stateD;
            var f = (uint)0;
            var g = 0;

            for ( var i = 0; i < 64; i++)
            {
                if (i >= 0 && i <= 15)
                {
                    f = (b & c) | ((~b) & d);
                    // In steps 0 to 15, f takes each bit from c where b is 1 and from d where b is
                    // 0, and g reads block words in order.
                    g = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    f = (b & d) | (c & (~d));
                    // g picks which block word this step adds; e.g. i = 16 gives 81 % 16 = 1.
                    g = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    f = b ^ c ^ d;
                    // e.g. i = 32 gives 101 % 16 = 5.
                    g = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    f = c ^ (b | (~d));
                    // e.g. i = 48 gives 336 % 16 = 0.
                    g = 7 * i % 16;
                }
                // The words rotate one place each step: old d moves to a, c to d, b to c, and b
                // gets the newly mixed value.
                var dtemp = d;
                d = c;
                c = b;
                var x = a + f + _sineTable[i] + _block[g];
                // Left-rotates x by the step's count; every count is between 4 and 23, so neither
                // shift is by 0 or 32.
                x = (x << (_shiftAmounts[i] % 32)) | (x >> (32 - (_shiftAmounts[i] % 32)));
                b = b + x;
                a = dtemp;
            }
            // These sums, like those in the loop, are taken modulo 2^32 when arithmetic is
            // unchecked.
            _stateA += a;
            _stateB += b;
            _stateC += c;
            _stateD += d;
        }

        /// <summary>
        /// Unpacks the 64-byte block blockIndex into 16 words, low byte first (bytes 01 02 03 04
        /// give 0x04030201); the left shift by 6 turns the block index into a byte offset.
        /// </summary>
        private void LoadBlock(byte[] buffer, UInt32 blockIndex)
        {
            blockIndex = blockIndex << 6;
            for (UInt32 i = 0; i < 64; i += 4)
            {
                _block[i >> 2] = ((UInt32)(buffer[blockIndex + (i + 3)]) << 24)
                    | ((UInt32)(buffer[blockIndex + (i + 2)]) << 16)
                    | ((UInt32)(buffer[blockIndex + (i + 1)]) << 8)
                    | buffer[blockIndex + i];
            }
        }

        private byte[] PadInput()
        {
            UInt32 paddingBits;
            byte[] padded;
            UInt64 bitLength;
            UInt32 i;
            // Pads so that data plus padding is 448 mod 512 bits, leaving room for a 64-bit
            // length. E.g. 60 bytes = 480 bits: 448 - 480 = -32, and adding 512 gives 480 bits (60
            // bytes) of padding, for a total of 60 + 60 + 8 = 128 bytes. A 56-byte input gives 0,
            // which is raised to 512 so the 0x80 byte still fits.
            Int32 paddingOffset = 448 - (_input.Length * 8) % 512;
            paddingBits = (UInt32)((paddingOffset + 512) % 512);
            if (paddingBits == 0)
                paddingBits = 512;
            i = (UInt32)((UInt32)(_input.Length) + (paddingBits / 8) + 8);
            bitLength = ((UInt64)(_input.Length) * 8);
            padded = new byte[i];

            for (int j = 0; j < _input.Length; j++)
            {
                padded[j] = _input[j];
            }

            // New arrays start zeroed, so only this first padding byte needs writing.
            padded[_input.Length] = 0x80;

            // Writes the bit length into the last 8 bytes, low byte first: j = 8 writes bits 0 to
            // 7 at i - 8, and j = 1 writes bits 56 to 63 at i - 1.
            for (int j = 8; j > 0; j--)
            {
                padded[i - j] = (byte)((bitLength >> ((8 - j) * 8)) & 0xFF);
            }
            return padded;
        }
    }
}
