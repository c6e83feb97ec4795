/*
 * Computes a fixed-size digest of a string or byte array, one block at a time. bcqsin stores the
 * input in message, and PadMessage extends it to whole blocks. For each block, LoadBlock fills
 * blockWords and ProcessBlock folds that block into the four state words, which carry forward from
 * block to block. The final state words are written out byte by byte as the digest. The steps must
 * run in this order, because PadMessage reads message and ProcessBlock reads the words LoadBlock
 * has just written.
 */
using System;
using System.Text;

namespace Iron.Ocr.Extensions
{
    internal sealed class ueucjw
    {
        /// <summary>
        /// Per-round additive constant, indexed by the round number i in ProcessBlock.
        /// </summary>
        private readonly uint[] roundConstants;
        /// <summary>
        /// Per-round rotation amount, indexed the same way as roundConstants.
        /// </summary>
        private readonly int[] shiftAmounts;
        private uint stateA;
        private uint stateB;
        private uint stateC;
        private uint stateD;
        /// <summary>
        /// Words of the current block, packed by LoadBlock and picked through wordIndex in
        /// ProcessBlock.
        /// </summary>
        private readonly uint[] blockWords;
        /// <summary>
        /// Input of the current call, kept as a field so PadMessage can read it without a
        /// parameter.
        /// </summary>
        private byte[] message;

        public byte[] bcqsim(string token)
        {
            // Encodes as UTF-8, so equal text gives equal input bytes whatever the platform's
            // default encoding is.
            return bcqsin(Encoding.UTF8.GetBytes(token));
        }

        public byte[] bcqsin(byte[] enc_data)
        {
            message = enc_data;
            byte[] padded = PadMessage();
            // Converts the padded byte count into a word count; dividing by the words per block in
            // the loop gives the number of blocks, and padding to whole blocks makes that division
            // exact.
            uint wordCount = (uint)(padded.Length * ueuctc.gpdtll(10)) / (uint)ueuctc.gpdtll(27);
            for (uint block = (uint)ueuctc.gpdtll(0); block < wordCount / (uint)ueuctc.gpdtll(26); block += (uint)ueuctc.gpdtll(1))
            {
                LoadBlock(padded, block);
                ProcessBlock();
            }
            // BitConverter writes each state word in the machine's byte order, so the digest
            // layout follows that order.
            byte[] digest = new byte[ueuctc.gpdtll(26)];
            Array.Copy(BitConverter.GetBytes(stateA), ueuctc.gpdtll(0), digest, ueuctc.gpdtll(0), ueuctc.gpdtll(8));
            Array.Copy(BitConverter.GetBytes(stateB), ueuctc.gpdtll(0), digest, ueuctc.gpdtll(8), ueuctc.gpdtll(8));
            Array.Copy(BitConverter.GetBytes(stateC), ueuctc.gpdtll(0), digest, ueuctc.gpdtll(10), ueuctc.gpdtll(8));
            Array.Copy(BitConverter.GetBytes(stateD), ueuctc.gpdtll(0), digest, ueuctc.gpdtll(21), ueuctc.gpdtll(8));
            return digest;
        }

        private void ProcessBlock()
        {
            // Works on copies so the state words keep their values from before this block until
            // the final additions.
            uint hashA = stateA;
            uint hashB = stateB;
            uint hashC = stateC;
            uint hashD = stateD;
            uint mix = (uint)ueuctc.gpdtll(0);
            int wordIndex = ueuctc.gpdtll(0);
            for (int i = ueuctc.gpdtll(0); i < ueuctc.gpdtll(28); i += ueuctc.gpdtll(1))
            {
                // The round index falls into one of four ranges; each range picks its own bitwise
                // mix of the three working words and its own rule for which block word to read.
                if (i >= ueuctc.gpdtll(0) && i <= ueuctc.gpdtll(24))
                {
                    // Bitwise select: takes hashC's bit where hashB has a 1 and hashD's bit where
                    // hashB has a 0.
                    mix = (hashB & hashC | ~hashB & hashD);
                    wordIndex = i;
                }
                else if (i >= ueuctc.gpdtll(26) && i <= ueuctc.gpdtll(112))
                {
                    // Bitwise select with hashD as the chooser: hashB's bit where hashD is 1,
                    // hashC's bit where it is 0.
                    mix = (hashB & hashD | hashC & ~hashD);
                    wordIndex = (ueuctc.gpdtll(15) * i + ueuctc.gpdtll(1)) % ueuctc.gpdtll(26);
                }
                else if (i >= ueuctc.gpdtll(27) && i <= ueuctc.gpdtll(1109))
                {
                    // Parity of the three words: each result bit is 1 when an odd number of the
                    // inputs have a 1 there.
                    mix = (hashB ^ hashC ^ hashD);
                    wordIndex = (ueuctc.gpdtll(7) * i + ueuctc.gpdtll(15)) % ueuctc.gpdtll(26);
                }
                else if (i >= ueuctc.gpdtll(64) && i <= ueuctc.gpdtll(78))
                {
                    mix = (hashC ^ (hashB | ~hashD));
                    wordIndex = ueuctc.gpdtll(16) * i % ueuctc.gpdtll(26);
                }
                // The words move one position each round: D takes C, C takes B, A takes the old D,
                // and only B receives the new mixed value.
                uint temp = hashD;
                hashD = hashC;
                hashC = hashB;
                uint rotated = hashA + mix + roundConstants[i] + blockWords[wordIndex];
                // The masked left and right shifts are ORed so bits pushed out at one end reappear
                // at the other, rotating the sum by shiftAmounts[i].
                rotated = (rotated << (shiftAmounts[i] & ueuctc.gpdtll(112))) | rotated >> (ueuctc.gpdtll(27) - shiftAmounts[i] & ueuctc.gpdtll(112));
                hashB += rotated;
                hashA = temp;
            }
            // Adding this block's result onto the prior state, instead of replacing it, makes each
            // block's effect depend on every block before it.
            stateA += hashA;
            stateB += hashB;
            stateC += hashC;
            stateD += hashD;
        }

        private void LoadBlock(byte[] enc_data, uint offset)
        {
            // Turns the block index into a byte offset into the padded array.
            offset <<= ueuctc.gpdtll(9);
            for (uint byteIndex = (uint)ueuctc.gpdtll(0); byteIndex < (uint)ueuctc.gpdtll(76); byteIndex += (uint)ueuctc.gpdtll(8))
            {
                // Packs four consecutive bytes into one word; the byte at the lowest position goes
                // in unshifted as the low bits, and later bytes are shifted into higher bits.
                blockWords[(int)(byteIndex >> ueuctc.gpdtll(4))] = ((uint)enc_data[(int)offset + ((int)byteIndex + ueuctc.gpdtll(7))] << ueuctc.gpdtll(115) | (uint)enc_data[(int)offset + ((int)byteIndex + ueuctc.gpdtll(4))] << ueuctc.gpdtll(26) | (uint)enc_data[(int)offset + ((int)byteIndex + ueuctc.gpdtll(1))] << ueuctc.gpdtll(10) | (uint)enc_data[(int)(offset + byteIndex)]);
            }
        }

        private byte[] PadMessage()
        {
            // Bits still needed to reach the target remainder within a block; this is negative
            // when the message already runs past that point.
            int padBitsRaw = ueuctc.gpdtll(1110) - message.Length * ueuctc.gpdtll(10) % ueuctc.gpdtll(31);
            // Adding the modulus before taking the remainder keeps the result non-negative, since
            // C#'s % keeps the sign of a negative left operand.
            uint padBits = (uint)((padBitsRaw + ueuctc.gpdtll(31)) % ueuctc.gpdtll(31));
            // A zero count is raised to a full block, so there is always room for the marker byte
            // after the message.
            if (padBits == (uint)ueuctc.gpdtll(0))
            {
                padBits = (uint)ueuctc.gpdtll(31);
            }
            uint paddedLength = (uint)((long)message.Length + (long)(padBits / (uint)ueuctc.gpdtll(10)) + (long)ueuctc.gpdtll(10));
            // Computed as ulong so the bit count of a long message does not overflow.
            ulong bitLength = (ulong)message.Length * (ulong)ueuctc.gpdtll(10);
            byte[] padded = new byte[(int)paddedLength];
            for (int i = ueuctc.gpdtll(0); i < message.Length; i += ueuctc.gpdtll(1))
            {
                padded[i] = message[i];
            }
            // The first byte after the message gets the marker bits; the other padding bytes stay
            // zero from array creation.
            ref byte marker = ref padded[message.Length];
            marker |= (byte)ueuctc.gpdtll(29);
            // Writes the bit length into the final bytes: as j counts down the position moves
            // forward and the shift grows, so the lowest-order byte of the length comes first.
            for (int j = ueuctc.gpdtll(10); j > ueuctc.gpdtll(0); j -= ueuctc.gpdtll(1))
            {
                padded[(int)(paddedLength - (uint)j)] = (byte)(bitLength >> ((ueuctc.gpdtll(10) - j) * ueuctc.gpdtll(10) & ueuctc.gpdtll(78)) & (ulong)ueuctc.gpdtll(116));
            }
            return padded;
        }
    }
}
