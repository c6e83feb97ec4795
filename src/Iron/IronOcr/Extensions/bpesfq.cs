/*
 * Computes a seeded two-lane 64-bit hash over a byte range and returns it as a byte array or a
 * Guid. kbgkqn validates the range. Compute then resets both lanes to the seed, mixes whole blocks
 * of two 8-byte words, folds in the leftover bytes and finalizes with Mix, and dcelnn packs both
 * lanes. The lanes are instance fields, so dcelnn and kbgkqo show only the latest call, and
 * calling kbgkqo first packs the zero-initialized lanes.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class bpesfq
    {
        /// <summary>
        /// Shared by every instance. The first lane applies multiplier1 then multiplier2, and the
        /// second lane applies them in reverse order, so the lanes diverge even on equal words.
        /// </summary>
        private static ulong multiplier1 = (ulong)bpeusp.vskuhn(2);
        private static ulong multiplier2 = (ulong)bpeusp.vskuhn(3);
        /// <summary>
        /// Starting value for both lanes on every Compute. hash1 and hash2 hold a result only until
        /// the next call overwrites them.
        /// </summary>
        private uint seed;
        private ulong hash1;
        private ulong hash2;

        public byte[] dcelnn
        {
            get
            {
                // BitConverter.GetBytes yields 8 bytes per lane in machine byte order, so the
                // packed result for the same input differs between little- and big-endian hosts.
                byte[] array = new byte[bpeusp.vskuhm(12)];
                Array.Copy(BitConverter.GetBytes(hash1), bpeusp.vskuhm(2), array, bpeusp.vskuhm(2), bpeusp.vskuhm(17));
                Array.Copy(BitConverter.GetBytes(hash2), bpeusp.vskuhm(2), array, bpeusp.vskuhm(17), bpeusp.vskuhm(17));
                return array;
            }
        }

        public bpesfq()
        {
            // Each default instance draws its own random seed, so its hashes match another
            // instance's only when both seeds happen to be equal.
            var random = new Random();
            var array = new byte[bpeusp.vskuhm(5)];
            random.NextBytes(array);
            seed = (uint)BitConverter.ToInt32(array, bpeusp.vskuhm(2));
        }

        public bpesfq(int seed)
        {
            // The cast keeps the bit pattern, so a seed of -1 becomes 4294967295.
            this.seed = (uint)seed;
        }

        public byte[] kbgkqn(byte[] key, int offset, int count)
        {
            if (key == null)
            {
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("ྫྷྻྨྨྫྼ", 59251), bpeusp.vskuhm(1182)));
            }

            if (offset < bpeusp.vskuhm(2))
            {
                throw new ArgumentOutOfRangeException();
            }

            if (count < bpeusp.vskuhm(2) || count > key.Length)
            {
                throw new ArgumentException();
            }

            // Rejects ranges running past the end of key. With length 10, count 6 and offset 5,
            // the test 4 < 5 throws, while offset 4 passes and covers bytes 4 through 9.
            if (key.Length - count < offset)
            {
                throw new ArgumentException();
            }

            // Compute overwrites the instance lanes, so a later call changes what dcelnn and
            // kbgkqo report.
            Compute(key, offset, count);
            return dcelnn;
        }

        public Guid kbgkqo()
        {
            // new Guid(byte[]) accepts only an array of exactly 16 bytes, so the array length in
            // dcelnn must stay at that size.
            return new Guid(dcelnn);
        }

        private void Compute(byte[] data, int offset, int count)
        {
            // Each block is two 8-byte words read by gctdmj, and the same bpeusp.vskuhm(12) value
            // also sizes the output array in dcelnn.
            int blocks = count / bpeusp.vskuhm(12);
            hash1 = seed;
            hash2 = seed;

            for (int i = bpeusp.vskuhm(2); i < blocks; i += bpeusp.vskuhm(0))
            {
                ulong k1 = bpesfr.gctdmj(data, offset + bpeusp.vskuhm(17) * (bpeusp.vskuhm(3) * i));
                ulong k2 = bpesfr.gctdmj(data, offset + bpeusp.vskuhm(17) * (bpeusp.vskuhm(3) * i + bpeusp.vskuhm(0)));

                k1 *= multiplier1;
                k1 = bpesfr.gctdmi(k1, bpeusp.vskuhm(97));
                k1 *= multiplier2;
                // hash1 is fully updated before the hash2 step adds it in, so swapping the two
                // lane sections would change every result.
                hash1 ^= k1;
                hash1 = bpesfr.gctdmi(hash1, bpeusp.vskuhm(82));
                hash1 += hash2;
                hash1 = hash1 * (ulong)bpeusp.vskuhm(6) + (ulong)bpeusp.vskuhm(1184);

                k2 *= multiplier2;
                k2 = bpesfr.gctdmi(k2, bpeusp.vskuhm(236));
                k2 *= multiplier1;
                hash2 ^= k2;
                hash2 = bpesfr.gctdmi(hash2, bpeusp.vskuhm(97));
                hash2 += hash1;
                hash2 = hash2 * (ulong)bpeusp.vskuhm(6) + (ulong)bpeusp.vskuhm(1183);
            }

            int tailStart = offset + blocks * bpeusp.vskuhm(12);
            ulong tail1 = (ulong)bpeusp.vskuhm(2);
            ulong tail2 = (ulong)bpeusp.vskuhm(2);
            // remainder is the number of bytes after the last whole block. The guard below stops
            // values above 15, because the cascade handles at most 15 trailing bytes.
            int remainder = count & bpeusp.vskuhm(93);

            if (remainder > 15)
            {
                throw new InvalidOperationException();
            }

            // Each test is a lower bound, so every line at or below remainder also runs, like a
            // falling-through switch. For example, remainder 3 runs only the >= 3, >= 2 and >= 1
            // lines and leaves hash2 untouched by the tail.
            if (remainder >= 15) tail2 ^= (ulong)data[tailStart + bpeusp.vskuhm(49)] << bpeusp.vskuhm(73);
            if (remainder >= 14) tail2 ^= (ulong)data[tailStart + bpeusp.vskuhm(105)] << bpeusp.vskuhm(86);
            if (remainder >= 13) tail2 ^= (ulong)data[tailStart + bpeusp.vskuhm(91)] << bpeusp.vskuhm(46);
            if (remainder >= 12) tail2 ^= (ulong)data[tailStart + bpeusp.vskuhm(7)] << bpeusp.vskuhm(52);
            if (remainder >= 11) tail2 ^= (ulong)data[tailStart + bpeusp.vskuhm(44)] << bpeusp.vskuhm(12);
            if (remainder >= 10) tail2 ^= (ulong)data[tailStart + bpeusp.vskuhm(21)] << bpeusp.vskuhm(17);
            // tail2 is mixed into hash2 only when at least nine trailing bytes exist.
            if (remainder >= 9)
            {
                tail2 ^= data[tailStart + bpeusp.vskuhm(17)];
                tail2 *= multiplier2;
                tail2 = bpesfr.gctdmi(tail2, bpeusp.vskuhm(236));
                tail2 *= multiplier1;
                hash2 ^= tail2;
            }

            if (remainder >= 8) tail1 ^= (ulong)data[tailStart + bpeusp.vskuhm(18)] << bpeusp.vskuhm(74);
            if (remainder >= 7) tail1 ^= (ulong)data[tailStart + bpeusp.vskuhm(1)] << bpeusp.vskuhm(73);
            if (remainder >= 6) tail1 ^= (ulong)data[tailStart + bpeusp.vskuhm(6)] << bpeusp.vskuhm(86);
            if (remainder >= 5) tail1 ^= (ulong)data[tailStart + bpeusp.vskuhm(5)] << bpeusp.vskuhm(46);
            if (remainder >= 4) tail1 ^= (ulong)data[tailStart + bpeusp.vskuhm(4)] << bpeusp.vskuhm(52);
            if (remainder >= 3) tail1 ^= (ulong)data[tailStart + bpeusp.vskuhm(3)] << bpeusp.vskuhm(12);
            if (remainder >= 2) tail1 ^= (ulong)data[tailStart + bpeusp.vskuhm(0)] << bpeusp.vskuhm(17);
            if (remainder >= 1)
            {
                tail1 ^= data[tailStart];
                tail1 *= multiplier1;
                tail1 = bpesfr.gctdmi(tail1, bpeusp.vskuhm(97));
                tail1 *= multiplier2;
                hash1 ^= tail1;
            }

            // Folding count into both lanes lets inputs whose mixed words coincide still differ by
            // length.
            hash1 ^= (ulong)count;
            hash2 ^= (ulong)count;
            // The cross-additions before and after Mix make each final lane depend on both lanes.
            hash1 += hash2;
            hash2 += hash1;
            hash1 = Mix(hash1);
            hash2 = Mix(hash2);
            hash1 += hash2;
            hash2 += hash1;
        }

        /// <summary>
        /// Alternating right-shift xors and multiplications spread each input bit across the whole
        /// word. Mix is applied only to the finished lanes.
        /// </summary>
        private static ulong Mix(ulong hash)
        {
            hash ^= hash >> bpeusp.vskuhm(236);
            hash *= (ulong)bpeusp.vskuhn(0);
            hash ^= hash >> bpeusp.vskuhm(236);
            hash *= (ulong)bpeusp.vskuhn(1);
            hash ^= hash >> bpeusp.vskuhm(236);
            return hash;
        }
    }
}
