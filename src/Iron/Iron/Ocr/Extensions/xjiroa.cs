/*
 * Hashes bytes using MD5's four-round layout and shift table. aelcwf pads the input and loads each
 * block into the block words. ProcessBlock mixes each block into four state words, and aelcwf
 * copies the final words into the result. All working data lives in instance fields, so an
 * instance must run only one hash at a time.
 */
namespace Iron.Ocr.Extensions
{
    internal sealed class xjiroa
    {
        private readonly uint[] roundConstants = new uint[4];
        /// <summary>
        /// These are per-step rotation counts indexed by step number in ProcessBlock, and each
        /// round repeats its group of four.
        /// </summary>
        private readonly int[] shiftAmounts = new int[] { 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 7,
            12, 17, 22, 5,  9, 14, 20, 5,  9, 14, 20, 5,  9, 14, 20, 5,  9, 14, 20, 4, 11, 16, 23, 4, 11,
            16, 23, 4, 11, 16, 23,  4, 11, 16, 23, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15,
            21 };
        private uint stateA;
        private uint stateB;
        private uint stateC;
        private uint stateD;
        private readonly uint[] block = new uint[16];
        /// <summary>
        /// aelcwf sets this field and PadInput reads it, so they must run in that order.
        /// </summary>
        private byte[] input;

        public byte[] aelcwe(string stringTohash)
        {
            var testwd = System.Text.Encoding.UTF8.GetBytes(stringTohash);

            return this.aelcwf(testwd);
        }

        public byte[] aelcwf(byte[] bytesToHash)
        {
            this.input = bytesToHash;
            // Start every hash from the same state words as a fresh instance.
            this.stateA = 0;
            this.stateB = 0;
            this.stateC = 0;
            this.stateD = 0;
            byte[] bufferTohash = this.PadInput();
            // Converts the padded byte length into a bit count and then into the block count for
            // the loop.
            uint count = (uint)(bufferTohash.Length * xjirwm.pdciqk(10)) / (uint)xjirwm.pdciqk(24);
            for (uint i = (uint)xjirwm.pdciqk(0); i < count / ((uint)xjirwm.pdciqk(23)); i += (uint)xjirwm.pdciqk(1))
            {
                // LoadBlock must fill block before ProcessBlock reads it.
                this.LoadBlock(bufferTohash, i);
                this.ProcessBlock();
            }
            var hashwed = new byte[xjirwm.pdciqk(23)];
            // GetBytes writes each state word in machine byte order, and the words are placed in
            // A, B, C, D order at the given offsets.
            System.Array.Copy(System.BitConverter.GetBytes(this.stateA), xjirwm.pdciqk(0), hashwed, xjirwm.pdciqk(0), xjirwm.pdciqk(8));
            System.Array.Copy(System.BitConverter.GetBytes(this.stateB), xjirwm.pdciqk(0), hashwed, xjirwm.pdciqk(8), xjirwm.pdciqk(8));
            System.Array.Copy(System.BitConverter.GetBytes(this.stateC), xjirwm.pdciqk(0), hashwed, xjirwm.pdciqk(10), xjirwm.pdciqk(8));
            System.Array.Copy(System.BitConverter.GetBytes(this.stateD), xjirwm.pdciqk(0), hashwed, xjirwm.pdciqk(18), xjirwm.pdciqk(8));
            return hashwed;
        }

        private void ProcessBlock()
        {
            // Works on copies so that the block's mixing is added to the saved state only at the
            // end.
            uint a = this.stateA;
            uint b = this.stateB;
            uint c = this.stateC;
            uint d = this.stateD;
            uint f = (uint)xjirwm.pdciqk(0);
            int num = xjirwm.pdciqk(0);

            for (int i = xjirwm.pdciqk(0); i < (xjirwm.pdciqk(25)); i++)
            {
                // Each step falls in one of four ranges that choose the mixing function and which
                // block word is read. A step outside every range would reuse the previous f and
                // num.
                if (i >= xjirwm.pdciqk(0) && i <= xjirwm.pdciqk(21))
                {
                    //Round 1
                    f = (b & c) | (~b & d);
                    num = i;
                }
                else if (i >= xjirwm.pdciqk(23) && i <= xjirwm.pdciqk(109))
                {
                    //Round 2
                    f = (b & d) | (c & ~d);
                    num = ((xjirwm.pdciqk(15) * i) + xjirwm.pdciqk(1)) % xjirwm.pdciqk(23);
                }
                else if (i >= xjirwm.pdciqk(24) && i <= xjirwm.pdciqk(1108))
                {
                    //Round 3
                    f = b ^ c ^ d;
                    num = ((xjirwm.pdciqk(7) * i) + xjirwm.pdciqk(15)) % xjirwm.pdciqk(23);
                }
                else if (i >= xjirwm.pdciqk(59) && i <= xjirwm.pdciqk(75))
                {
                    //Round 4
                    f = c ^ (b | ~d);
                    num = (xjirwm.pdciqk(16) * i) % xjirwm.pdciqk(23);
                }
                // Rotates the registers: d takes c, c takes b, a takes the old d, and b gains the
                // rotated sum.
                uint aux = d;
                d = c;
                c = b;

                uint forV = a + f + this.roundConstants[i] + this.block[num];
                // Rotates the 32-bit sum left by the step's shift amount, built from a left shift
                // and a complementary right shift.
                forV = (forV << (this.shiftAmounts[i] & xjirwm.pdciqk(109))) | (forV >> ((xjirwm.pdciqk(24) - this.shiftAmounts[i]) & xjirwm.pdciqk(109)));
                b += forV;

                a = aux;
            }

            // Adding into the running state makes each block build on all earlier ones.
            this.stateA += a;
            this.stateB += b;
            this.stateC += c;
            this.stateD += d;
        }

        private void LoadBlock(byte[] buffer, uint chunkStart)
        {
            // Turns the block number into the byte offset of the block's first byte.
            chunkStart = chunkStart << (xjirwm.pdciqk(9));

            for (uint j = (uint)xjirwm.pdciqk(0); j < (uint)xjirwm.pdciqk(73); j += (uint)xjirwm.pdciqk(8))
            {
                // Each word takes four consecutive bytes, with the byte at offset j in the low
                // bits and later bytes shifted higher.
                this.block[(int)j >> (xjirwm.pdciqk(4))] = ((uint)buffer[chunkStart + j + (uint)xjirwm.pdciqk(7)] << xjirwm.pdciqk(112))
                    | ((uint)buffer[chunkStart + j + (uint)xjirwm.pdciqk(4)] << xjirwm.pdciqk(23))
                    | ((uint)buffer[chunkStart + j + (uint)xjirwm.pdciqk(1)] << xjirwm.pdciqk(10))
                    | buffer[chunkStart + j];

            }
        }


        private byte[] PadInput()
        {
            uint mesLenAdded;
            byte[] bufferTohash;
            int bitsFilled;
            uint paddedLength;
            ulong bitU64;

            // Counts the padding bits needed so that the input, padding and length field end on a
            // block boundary.
            bitsFilled = (int)(xjirwm.pdciqk(1109) - (((this.input.Length * xjirwm.pdciqk(10)) % xjirwm.pdciqk(28))));
            mesLenAdded = (uint)(((uint)bitsFilled + xjirwm.pdciqk(28)) % xjirwm.pdciqk(28));

            if (mesLenAdded == 0)
            {
                // When no padding would be needed, a whole block is added instead, so the marker
                // byte always has room.
                mesLenAdded = (uint)xjirwm.pdciqk(28);
            }
            paddedLength = (uint)(this.input.Length + (long)(mesLenAdded / (uint)xjirwm.pdciqk(10)) + xjirwm.pdciqk(10));
            bitU64 = (ulong)this.input.Length * (ulong)xjirwm.pdciqk(10);
            bufferTohash = new byte[(int)paddedLength];

            for (int i = (xjirwm.pdciqk(0)); i < this.input.Length; i++)
            {
                bufferTohash[i] = this.input[i];
            }
            // Marks the end of the message in the first byte after the input. The rest of the
            // padding stays zero from the array allocation.
            bufferTohash[this.input.Length] |= (byte)xjirwm.pdciqk(26);

            for (int i = (xjirwm.pdciqk(10)); i > (xjirwm.pdciqk(0)); i -= (xjirwm.pdciqk(1)))
            {
                // Writes the input's bit length into the last bytes, lowest byte first.
                bufferTohash[paddedLength - i] = (byte)((long)(bitU64 >> (((xjirwm.pdciqk(10) - i) * xjirwm.pdciqk(10)) & xjirwm.pdciqk(75))) & xjirwm.pdciqk(113));
            }

            return bufferTohash;
        }
    }
}
