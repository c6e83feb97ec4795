using System;
using System.Text;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Simple hash class
    /// </summary>
    internal sealed class vjrtsv
    {
        /// <summary>
        /// Sixty-four per-round constants, one for each compression round.
        /// </summary>
        readonly uint[] roundConstants = new uint[64];
        readonly int[] shiftAmounts = new int[] { 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20, 4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21 };
        uint _a0, _b0, _c0, _d0;
        readonly uint[] chunkWords = new uint[16];
        byte[] message;
        /// <summary>
        /// Gets the bytes from string
        /// </summary>
        /// <param name="input">The input parameters as a serialized string</param>
        /// <returns>The result of the byte data processing operation</returns>
        public byte[] fjqejl(string input)
        {
            return fjqejm(Encoding.UTF8.GetBytes(input));
        }

        /// <summary>
        /// Alternative Hash Generation Overload
        /// </summary>
        /// <param name="input">The input byte array</param>
        /// <returns>A 16-byte hash array derived from input</returns>
        public byte[] fjqejm(byte[] input)
        {
            // The message and the state words live in fields, so one instance must not hash on two
            // threads at once.
            message = input;
            // Start every hash from the same state words as a fresh instance.
            _a0 = 0;
            _b0 = 0;
            _c0 = 0;
            _d0 = 0;
            // Pad the message
            byte[] padded = PadMessage();

            // The padded length is always a multiple of 64 bytes. Example: a 3-byte input pads to
            // 64 bytes, which is 16 words and one chunk.
            uint wordCount = (uint)(padded.Length * 8) / (uint)32;
            // Process the message in successive 512-bit chunks:
            //for each 512-bit chunk
            for (uint chunk = 0; chunk < wordCount / 16; chunk++)
            {
                //get a 512-bit chunk over 16 uints of 32 bits
                LoadChunk(padded, chunk);

                //now run the full hashing compression
                CompressChunk();
            }

            //produce the final hash value
            byte[] result = new byte[16];
            // BitConverter uses platform byte order, which is little-endian on common platforms.
            Array.Copy(BitConverter.GetBytes(_a0), 0, result, 0, 4);
            Array.Copy(BitConverter.GetBytes(_b0), 0, result, 4, 4);
            Array.Copy(BitConverter.GetBytes(_c0), 0, result, 8, 4);
            Array.Copy(BitConverter.GetBytes(_d0), 0, result, 12, 4);
            return result;
        }

        /// <summary>
        /// Runs the hash compression routine
        /// </summary>
        private void CompressChunk()
        {
            uint A = _a0;
            uint B = _b0;
            uint C = _c0;
            uint D = _d0;
            uint F = 0;
            int g = 0;

            for (int i = 0; i < 64; i++)
            {
                // Four groups of 16 rounds. Each group has its own mixing function and word-index
                // step.
                if (i >= 0 && i <= 15)
                {
                    F = (B & C) | ((~B) & D);
                    g = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    F = (B & D) | (C & (~D));
                    g = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    F = B ^ C ^ D;
                    g = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    F = C ^ (B | (~D));
                    g = (7 * i) % 16;
                }

                uint temp = D;
                D = C;
                C = B;
                uint rotated = A + F + roundConstants[i] + chunkWords[g];
                // Rotate left. Shift amounts range from 4 to 23, so no shift is ever 0 or 32.
                rotated = (rotated << shiftAmounts[i]) | (rotated >> (32 - shiftAmounts[i]));
                B = B + rotated;
                A = temp;
            }

            _a0 += A;
            _b0 += B;
            _c0 += C;
            _d0 += D;
        }


        /// <summary>
        /// Loads a 64-byte chunk of the padded message as 16 little-endian words
        /// </summary>
        /// <param name="data">The padded message</param>
        /// <param name="chunkIndex">The index of the chunk to load</param>
        private void LoadChunk(byte[] data, uint chunkIndex)
        {
            // Converts the chunk index to a byte offset: chunk × 64.
            chunkIndex = chunkIndex << 6;

            for (uint i = 0; i < 64; i += 4)
                chunkWords[i >> 2] = (((uint)data[(int)chunkIndex + (i + 3)]) << 24) | (((uint)data[(int)chunkIndex + (i + 2)]) << 16) | (((uint)data[(int)chunkIndex + (i + 1)]) << 8) | (((uint)data[(int)(chunkIndex + i)]));
        }

        /// <summary>
        /// Adds padding to bytes based on buffer size
        /// </summary>
        /// <returns>The result of the byte data processing operation</returns>
        private byte[] PadMessage()
        {
            // how many bits of padding are required to reach 448 bits modulo 512?
            int paddingBits = 448 - message.Length * 8 % 512;

            // Example: 3 bytes is 24 bits, 448 − 24 = 424 bits or 53 bytes, and 3 + 53 + 8 = 64
            // bytes in total. A 56-byte input needs a full extra 64-byte block.
            uint paddingLength = (uint)((paddingBits + 512) % 512);

            // if no padding is required, add a full block of padding
            if (paddingLength == 0)
                paddingLength = 512;

            // output buffer is the message, the padding and 8 bytes of length
            uint totalLength = (uint)(message.Length + (long)(paddingLength / 8) + 8);

            // total length in bits is equal to the message length in bits 
            ulong messageBits = (ulong)message.Length * 8;

            // New arrays are zero-filled, so every padding byte after the 0x80 marker is already
            // zero.
            var padded = new byte[totalLength];

            //fill up with the message:
            for (int i = 0; i < message.Length; i++)
                padded[i] = message[i];

            // add the padding, starting with a single 'on bit'
            padded[message.Length] |= 128;

            // the last 8 bytes hold the message length in bits as an unsigned 64 bit integer
            for (int i = 8; i > 0; i--)
                padded[totalLength - i] = (byte)((messageBits >> ((8 - i) * 8)) & 255);

            return padded;
        }
    }
}
