/*
 * Computes a 16-byte digest. The input is padded to whole 64-byte blocks, each block is split into
 * sixteen little-endian words, and those words are mixed through 64 rounds into four running state
 * words, which are finally written out as the digest. Per-call state lives in instance fields, so
 * ComputeHash resets it first and then drives SetupMessageBlock, SetupWparameter and MainLoop in
 * that order. DeviceIdInternal2 feeds it a project name and turns the result into a Guid.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// MD5-style hasher used to derive project IDs.
    /// </summary>
    internal sealed class Hasher
    {
        static readonly uint[] _K =
        {
            0xd76aa478, 0xe8c7b756, 0x242070db, 0xc1bdceee, 0xf57c0faf, 0x4787c62a,
            0xa8304613, 0xfd469501, 0x698098d8, 0x8b44f7af, 0xffff5bb1, 0x895cd7be,
            0x6b901122, 0xfd987193, 0xa679438e, 0x49b40821, 0xf61e2562, 0xc040b340,
            0x265e5a51, 0xe9b6c7aa, 0xd62f105d, 0x02441453, 0xd8a1e681, 0xe7d3fbc8,
            0x21e1cde6, 0xc33707d6, 0xf4d50d87, 0x455a14ed, 0xa9e3e905, 0xfcefa3f8,
            0x676f02d9, 0x8d2a4c8a, 0xfffa3942, 0x8771f681, 0x6d9d6122, 0xfde5380c,
            0xa4beea44, 0x4bdecfa9, 0xf6bb4b60, 0xbebfbc70, 0x289b7ec6, 0xeaa127fa,
            0xd4ef3085, 0x04881d05, 0xd9d4d039, 0xe6db99e5, 0x1fa27cf8, 0xc4ac5665,
            0xf4292244, 0x432aff97, 0xab9423a7, 0xfc93a039, 0x655b59c3, 0x8f0ccc92,
            0xffeff47d, 0x85845dd1, 0x6fa87e4f, 0xfe2ce6e0, 0xa3014314, 0x4e0811a1,
            0xf7537e82, 0xbd3af235, 0x2ad7d2bb, 0xeb86d391
        };

        static readonly int[] _S =
        {
            7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22,
            5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20,
            4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23,
            6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21
        };

        uint _a0 = 0x67452301;   //A
        uint _b0 = 0xefcdab89;   //B
        uint _c0 = 0x98badcfe;   //C
        uint _d0 = 0x10325476;   //D

        byte[] _msg;

        /// <summary>
        /// Sixteen words of the block being processed, filled by SetupWparameter and read by
        /// MainLoop.
        /// </summary>
        uint[] _w = new uint[16];

        /// <summary>
        /// Hashes the UTF-8 bytes of a string.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public byte[] ComputeHash(string input)
        {
            return ComputeHash(Encoding.UTF8.GetBytes(input));
        }

        /// <summary>
        /// As byte.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public byte[] ComputeHash(byte[] input)
        {
            _msg = input;

            // Resetting the state words lets one instance hash several inputs; without this, a
            // second call would continue from the first digest.
            _a0 = 0x67452301;
            _b0 = 0xefcdab89;
            _c0 = 0x98badcfe;
            _d0 = 0x10325476;

            byte[] msg = SetupMessageBlock();

            // Number of 64-byte blocks, since the padded length is always a multiple of 64; e.g. 3
            // bytes pad to 64 (one block) and 56 bytes pad to 128 (two blocks).
            for (uint offset = 0; offset < msg.Length * 8 / 512; offset++)
            {
                SetupWparameter(msg, offset);

                MainLoop();
            }

            // Output
            byte[] digest = new byte[16];

            // BitConverter writes each state word in the platform's byte order.
            Array.Copy(BitConverter.GetBytes(_a0), 0, digest, 0, 4);
            Array.Copy(BitConverter.GetBytes(_b0), 0, digest, 4, 4);
            Array.Copy(BitConverter.GetBytes(_c0), 0, digest, 8, 4);
            Array.Copy(BitConverter.GetBytes(_d0), 0, digest, 12, 4);

            return digest;
        }

        void MainLoop()
        {
            uint a = _a0;
            uint b = _b0;
            uint c = _c0;
            uint d = _d0;

            uint F = 0;
            int g = 0;

            // Each quarter of the 64 rounds uses its own mixing function and word order; e.g.
            // round 17 reads word (5*17+1)%16 = 6, round 33 reads word (3*33+5)%16 = 8, and round
            // 50 reads word (7*50)%16 = 14.
            for (int i = 0; i < 64; i++)
            {
                if (i >= 0 && i <= 15)
                {
                    F = (b & c) | (~b & d);
                    g = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    F = (b & d) | (c & ~d);
                    g = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    F = b ^ c ^ d;
                    g = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    F = c ^ (b | ~d);
                    g = (7 * i) % 16;
                }

                uint dtemp = d;
                d = c;
                c = b;

                uint tmp = a + F + _K[i] + _w[g];
                // 32-bit left rotation by this round's amount from _S.
                tmp = (tmp << _S[i]) | (tmp >> (32 - _S[i]));
                b = b + tmp;

                a = dtemp;
            }

            // Adding the block result into the running state carries it on to the next block.
            _a0 += a;       //A
            _b0 += b;       //B
            _c0 += c;       //C
            _d0 += d;       //D
        }

        void SetupWparameter(byte[] msg, uint offset)
        {
            // Shifting by 6 multiplies the block index by 64 to give a byte offset, so block 1
            // starts at byte 64.
            offset <<= 6;
            for (uint j = 0; j < 64; j += 4)
            {
                // Bytes are assembled little-endian, so the byte at j+3 lands in the top eight
                // bits.
                _w[j >> 2] = ((uint)msg[offset + (j + 3)] << 24) | ((uint)msg[offset + (j + 2)] << 16) | ((uint)msg[offset + (j + 1)] << 8) | (msg[offset + j]);
            }
        }

        byte[] SetupMessageBlock()
        {
            // Padding brings the bit length to 448 mod 512, leaving 64 bits for the length, and a
            // full 512 bits are added when it is already there. E.g. 3 bytes is 24 bits, padded by
            // 424 bits (53 bytes), for 3+53+8 = 64 bytes; 56 bytes is 448 bits, padded by 512, for
            // 128 bytes.
            int skipBits = 448 - (_msg.Length * 8) % 512;
            uint padBits = (uint)((skipBits + 512) % 512);

            if (padBits == 0)
                padBits = 512;

            uint restBytes = (uint)_msg.Length + (padBits / 8) + 8;
            ulong messageBitLength = (ulong)_msg.Length * 8;

            byte[] msg = new byte[restBytes];

            for (int i = 0; i < _msg.Length; i++)
                msg[i] = _msg[i];

            // The first padding byte gets a high 1 bit, and the rest of the padding stays zero
            // from the array allocation.
            msg[_msg.Length] |= 0x80;

            // The original length in bits fills the last eight bytes, lowest byte first.
            for (int i = 8; i > 0; i--)
                msg[restBytes - i] = (byte)((messageBitLength >> ((8 - i) * 8)) & 0xFF);

            return msg;
        }
    } // End Hasher Class
}
