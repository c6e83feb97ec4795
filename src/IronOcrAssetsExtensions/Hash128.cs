/*
 * Computes a 128-bit hash of a byte range. ComputeHash checks the range. HashCore then resets two
 * 64-bit state words from the seed, mixes in each 16-byte block and any 1–15 tail bytes, folds in
 * the length and applies FinalMix. Result packs the two words into 16 bytes, which Hash turns into
 * a Guid. Each computation overwrites the state, so Result always reflects only the last call.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class Hash128
    {
        #region 128-bit Hash Methods

        /// <summary>
        /// Draws four random bytes for the seed, so two instances built this way generally hash the
        /// same bytes differently; use the int constructor for reproducible results.
        /// </summary>
        public Hash128()
        {
            var random = new Random();
            var seedBytes = new byte[4];
            random.NextBytes(seedBytes);
            this.seed = (uint)BitConverter.ToInt32(seedBytes, 0);
        }

        public Hash128(int seed)
        {
            // The cast keeps the bit pattern, so a seed of -1 becomes 4294967295.
            this.seed = (uint)seed;
        }

        /// <summary>
        /// The 128-bit hash value of the last computation.
        /// </summary>
        public byte[] Result
        {
            get
            {
                // hash1 fills bytes 0–7 and hash2 bytes 8–15, each in the machine byte order that
                // BitConverter uses.
                var result = new byte[BlockLength];
                Array.Copy(BitConverter.GetBytes(this.hash1), 0, result, 0, 8);
                Array.Copy(BitConverter.GetBytes(this.hash2), 0, result, 8, 8);
                return result;
            }
        }

        /// <summary>
        /// Computes the 128-bit hash of the input buffer.
        /// </summary>
        /// <param name="input">The buffer to hash.</param>
        /// <param name="offset">The offset at which to begin hashing.</param>
        /// <param name="length">The number of bytes to consider for hashing.</param>
        /// <returns>The 128-bit hash value.</returns>
        public byte[] ComputeHash(byte[] input, int offset, int length)
        {
            if (input == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("̗̗̓̄̔̃", 60296), tlqbmv.cxgscu(1154)));
            }

            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            if (length < 0 || length > input.Length)
            {
                throw new ArgumentException();
            }

            // The check is written as a subtraction so that offset + length cannot overflow. For
            // example, a 20-byte input with length 10 allows offsets 0 to 10, and offset 11
            // throws.
            if (input.Length - length < offset)
            {
                throw new ArgumentException();
            }

            this.HashCore(input, offset, length);

            return this.Result;
        }

        /// <summary>
        /// Returns the 128-bit hash value of the last computation.
        /// </summary>
        /// <returns>The 128-bit hash value.</returns>
        public Guid Hash()
        {
            // Result always has the 16 bytes the Guid constructor requires.
            return new Guid(this.Result);
        }

        #region Hash implementation

        private void HashCore(byte[] input, int offset, int length)
        {
            // A length of 37 gives 2 full blocks and leaves 37 & 15 = 5 tail bytes for the switch.
            int blockCount = length / BlockLength;

            this.hash1 = this.seed;
            this.hash2 = this.seed;

            for (int block = 0; block < blockCount; block++)
            {
                ulong key1 = Memory.AsUInt64At(input, offset + 8 * (2 * block));
                ulong key2 = Memory.AsUInt64At(input, offset + 8 * (2 * block + 1));

                key1 *= multiplier1;
                key1 = Memory.Rotl(key1, KeyRotation);
                key1 *= multiplier2;
                this.hash1 ^= key1;

                // hash1 takes the current hash2, and hash2 then takes the new hash1, so reordering
                // these steps changes every output.
                this.hash1 = Memory.Rotl(this.hash1, StateRotation);
                this.hash1 += this.hash2;
                this.hash1 = this.hash1 * 5 + (ulong)Increment1;

                key2 *= multiplier2;
                key2 = Memory.Rotl(key2, MixShift);
                key2 *= multiplier1;
                this.hash2 ^= key2;

                this.hash2 = Memory.Rotl(this.hash2, KeyRotation);
                this.hash2 += this.hash1;
                this.hash2 = this.hash2 * 5 + (ulong)Increment2;
            }

            int tail = offset + blockCount * BlockLength;
            ulong tailKey1 = 0;
            ulong tailKey2 = 0;

            // Cases fall through from the highest remaining byte down. Tail bytes 9–15 go into
            // tailKey2, which is mixed into hash2 at case 9, and bytes 1–8 go into tailKey1, which
            // is mixed into hash1 at case 1. With 5 tail bytes, only hash1 changes. A length that
            // is a multiple of 16 skips the switch.
            switch (length & 15)
            {
                case 15:
                    tailKey2 ^= (ulong)input[tail + 14] << 48;
                    goto case 14;
                case 14:
                    tailKey2 ^= (ulong)input[tail + 13] << 40;
                    goto case 13;
                case 13:
                    tailKey2 ^= (ulong)input[tail + 12] << 32;
                    goto case 12;
                case 12:
                    tailKey2 ^= (ulong)input[tail + 11] << 24;
                    goto case 11;
                case 11:
                    tailKey2 ^= (ulong)input[tail + 10] << 16;
                    goto case 10;
                case 10:
                    tailKey2 ^= (ulong)input[tail + 9] << 8;
                    goto case 9;
                case 9:
                    tailKey2 ^= input[tail + 8];
                    tailKey2 *= multiplier2;
                    tailKey2 = Memory.Rotl(tailKey2, MixShift);
                    tailKey2 *= multiplier1;
                    this.hash2 ^= tailKey2;
                    goto case 8;
                case 8:
                    tailKey1 ^= (ulong)input[tail + 7] << 56;
                    goto case 7;
                case 7:
                    tailKey1 ^= (ulong)input[tail + 6] << 48;
                    goto case 6;
                case 6:
                    tailKey1 ^= (ulong)input[tail + 5] << 40;
                    goto case 5;
                case 5:
                    tailKey1 ^= (ulong)input[tail + 4] << 32;
                    goto case 4;
                case 4:
                    tailKey1 ^= (ulong)input[tail + 3] << 24;
                    goto case 3;
                case 3:
                    tailKey1 ^= (ulong)input[tail + 2] << 16;
                    goto case 2;
                case 2:
                    tailKey1 ^= (ulong)input[tail + 1] << 8;
                    goto case 1;
                case 1:
                    tailKey1 ^= input[tail];
                    tailKey1 *= multiplier1;
                    tailKey1 = Memory.Rotl(tailKey1, KeyRotation);
                    tailKey1 *= multiplier2;
                    this.hash1 ^= tailKey1;
                    break;
            }

            // The length separates inputs with zero tail bytes: {0} and {0, 0} both leave the tail
            // keys at 0, so they differ only here.
            this.hash1 ^= (ulong)length;
            this.hash2 ^= (ulong)length;

            // Cross-adding before and after FinalMix makes each output half depend on both state
            // words.
            this.hash1 += this.hash2;
            this.hash2 += this.hash1;

            this.hash1 = FinalMix(this.hash1);
            this.hash2 = FinalMix(this.hash2);

            this.hash1 += this.hash2;
            this.hash2 += this.hash1;
        }

        private static ulong FinalMix(ulong value)
        {
            // Alternating xor-shift and multiply spreads every input bit across the word. MixShift
            // also serves as a rotation amount in the block and tail mixing.
            value ^= value >> MixShift;
            value *= finalMultiplier1;
            value ^= value >> MixShift;
            value *= finalMultiplier2;
            value ^= value >> MixShift;
            return value;
        }

        #endregion

        #endregion

        #region private fields

        // Length of single block
        private const int BlockLength = 16;

        /// <summary>
        /// These parameters are read once at type initialization, and changing any of them changes
        /// every hash value.
        /// </summary>
        private static readonly int KeyRotation = tlqbmv.cxgscu(36);
        private static readonly int StateRotation = tlqbmv.cxgscu(15);
        private static readonly int MixShift = tlqbmv.cxgscu(206);
        private static readonly int Increment1 = tlqbmv.cxgscu(1156);
        private static readonly int Increment2 = tlqbmv.cxgscu(1155);

        private static readonly ulong finalMultiplier1 = (ulong)tlqbmv.rdy(0);
        private static readonly ulong finalMultiplier2 = (ulong)tlqbmv.rdy(1);

        private static ulong multiplier1 = (ulong)tlqbmv.rdy(2);
        private static ulong multiplier2 = (ulong)tlqbmv.rdy(3);

        private uint seed;

        // hash - two uint64 values represent the 128 bit hash
        private ulong hash1;
        private ulong hash2;

        #endregion
    }
}
