/*
 * Computes a seeded 128-bit hash over a byte range using two 64-bit lanes. The data is read in
 * whole blocks, and the leftover tail bytes and the length are then folded in. A
 * shift-and-multiply mix finishes the result, with HashBits supplying the rotation and word reads.
 * The result is read through Hash or as a Guid built from the same two lanes. The file also
 * defines a class attribute that names a type, either directly or by name, and compares attributes
 * by the type they resolve to.
 */
namespace IronOcr.Extensions
{
    /// <summary>
    /// State lives in hash1 and hash2 between calls: ComputeHash resets and fills them, and Hash or
    /// ComputeGuid then read them, so those two report whatever the latest ComputeHash produced
    /// (both lanes are zero before any call).
    /// </summary>
    internal sealed class Hash128Generator
    {
        private uint seed;
        private ulong hash1;
        private ulong hash2;
        /// <summary>
        /// Both multipliers are shared by every instance and applied in opposite order by the two
        /// lanes, so each lane scrambles its words differently.
        /// </summary>
        private static ulong multiplier1 = (ulong)iodiil.agynai(2);

        private static ulong multiplier2 = (ulong)iodiil.agynai(3);

        public byte[] Hash
        {
            get
            {
                // Lays out hash1's bytes first, then hash2's, in BitConverter's byte order for the
                // running machine.
                byte[] array = new byte[iodiil.agynah(13)];
                System.Array.Copy(System.BitConverter.GetBytes(hash1), iodiil.agynah(1), array, iodiil.agynah(1), iodiil.agynah(9));
                System.Array.Copy(System.BitConverter.GetBytes(hash2), iodiil.agynah(1), array, iodiil.agynah(9), iodiil.agynah(9));
                return array;
            }
        }

        public Hash128Generator()
        {
            // The random seed means two default-built instances hash the same input differently;
            // use the int overload for repeatable results.
            var array = new byte[iodiil.agynah(8)];
            new System.Random().NextBytes(array);
            seed = (uint)System.BitConverter.ToInt32(array, iodiil.agynah(1));
        }

        public Hash128Generator(int seed)
        {
            // The cast keeps the bit pattern, so a seed of -1 becomes 4294967295.
            this.seed = (uint)seed;
        }

        public byte[] ComputeHash(byte[] data, int offset, int count)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("່ໟ໌໌\u0ECF໘", 59867), iodiil.agynah(1404)));
            }

            if (offset < iodiil.agynah(1))
            {
                throw new System.ArgumentOutOfRangeException();
            }

            if (count < iodiil.agynah(1) || count > data.Length)
            {
                throw new System.ArgumentException();
            }

            // Keeps the range inside the array: with length 10, count 4 and offset 7, 10 - 4 = 6
            // is below 7, so it throws because the range would run past the end; writing it as a
            // subtraction avoids the overflow offset + count could hit.
            if (data.Length - count < offset)
            {
                throw new System.ArgumentException();
            }

            // Returns a fresh array built from the lanes just filled.
            HashCore(data, offset, count);
            return Hash;
        }

        public System.Guid ComputeGuid()
        {
            // Hashes nothing itself; it wraps the bytes of the last ComputeHash.
            return new System.Guid(Hash);
        }

        private void HashCore(byte[] data, int offset, int count)
        {
            // Only whole blocks are consumed in the loop; bytes after the last full block go
            // through the tail steps below.
            int blockCount = count / iodiil.agynah(13);
            // Both lanes restart from the seed, so earlier calls leave no trace in the result.
            hash1 = seed;
            hash2 = seed;

            for (int i = iodiil.agynah(1); i < blockCount; i += iodiil.agynah(0))
            {
                // Each block supplies two consecutive 64-bit words, one for each lane.
                ulong k1 = HashBits.ReadUInt64(data, offset + iodiil.agynah(9) * (iodiil.agynah(11) * i));
                ulong k2 = HashBits.ReadUInt64(data, offset + iodiil.agynah(9) * (iodiil.agynah(11) * i + iodiil.agynah(0)));

                k1 *= multiplier1;
                k1 = HashBits.RotateLeft(k1, iodiil.agynah(83));
                k1 *= multiplier2;
                hash1 ^= k1;

                // After absorbing its own word, each lane adds the other lane's value, so a change
                // in either word spreads to both.
                hash1 = HashBits.RotateLeft(hash1, iodiil.agynah(91));
                hash1 += hash2;
                hash1 = hash1 * (ulong)iodiil.agynah(4) + (ulong)iodiil.agynah(1406);

                k2 *= multiplier2;
                k2 = HashBits.RotateLeft(k2, iodiil.agynah(114));
                k2 *= multiplier1;
                hash2 ^= k2;

                hash2 = HashBits.RotateLeft(hash2, iodiil.agynah(83));
                hash2 += hash1;
                hash2 = hash2 * (ulong)iodiil.agynah(4) + (ulong)iodiil.agynah(1405);
            }

            // Index of the first byte after the full blocks.
            int tail = offset + blockCount * iodiil.agynah(13);
            ulong tail1 = (ulong)iodiil.agynah(1);
            ulong tail2 = (ulong)iodiil.agynah(1);
            int remaining = count & iodiil.agynah(198);

            // The tests are not exclusive: every one below a true test is also true, so each byte
            // from the highest present down is folded in. For remaining = 10, two bytes go into
            // tail2, the test at 9 mixes tail2 into hash2, and the eight lower tests fill tail1
            // and mix it into hash1.
            if (remaining >= 15)
            {
                tail2 ^= (ulong)data[tail + iodiil.agynah(46)] << iodiil.agynah(85);
            }

            if (remaining >= 14)
            {
                tail2 ^= (ulong)data[tail + iodiil.agynah(108)] << iodiil.agynah(115);
            }

            if (remaining >= 13)
            {
                tail2 ^= (ulong)data[tail + iodiil.agynah(122)] << iodiil.agynah(44);
            }

            if (remaining >= 12)
            {
                tail2 ^= (ulong)data[tail + iodiil.agynah(2)] << iodiil.agynah(47);
            }

            if (remaining >= 11)
            {
                tail2 ^= (ulong)data[tail + iodiil.agynah(50)] << iodiil.agynah(13);
            }

            if (remaining >= 10)
            {
                tail2 ^= (ulong)data[tail + iodiil.agynah(21)] << iodiil.agynah(9);
            }

            if (remaining >= 9)
            {
                // tail2 is scrambled and merged only here, once its lowest byte is in; the higher
                // bytes above only accumulate.
                tail2 ^= data[tail + iodiil.agynah(9)];
                tail2 *= multiplier2;
                tail2 = HashBits.RotateLeft(tail2, iodiil.agynah(114));
                tail2 *= multiplier1;
                hash2 ^= tail2;
            }

            if (remaining >= 8)
            {
                tail1 ^= (ulong)data[tail + iodiil.agynah(18)] << iodiil.agynah(149);
            }

            if (remaining >= 7)
            {
                tail1 ^= (ulong)data[tail + iodiil.agynah(7)] << iodiil.agynah(85);
            }

            if (remaining >= 6)
            {
                tail1 ^= (ulong)data[tail + iodiil.agynah(4)] << iodiil.agynah(115);
            }

            if (remaining >= 5)
            {
                tail1 ^= (ulong)data[tail + iodiil.agynah(8)] << iodiil.agynah(44);
            }

            if (remaining >= 4)
            {
                tail1 ^= (ulong)data[tail + iodiil.agynah(6)] << iodiil.agynah(47);
            }

            if (remaining >= 3)
            {
                tail1 ^= (ulong)data[tail + iodiil.agynah(11)] << iodiil.agynah(13);
            }

            if (remaining >= 2)
            {
                tail1 ^= (ulong)data[tail + iodiil.agynah(0)] << iodiil.agynah(9);
            }

            if (remaining >= 1)
            {
                // As with tail2, tail1 reaches hash1 only when at least one tail byte exists.
                tail1 ^= data[tail];
                tail1 *= multiplier1;
                tail1 = HashBits.RotateLeft(tail1, iodiil.agynah(83));
                tail1 *= multiplier2;
                hash1 ^= tail1;
            }

            // Mixing in the length keeps inputs of different sizes apart even when their lane
            // states match.
            hash1 ^= (ulong)count;
            hash2 ^= (ulong)count;

            // Cross-adding before and after the final mix makes each half of the result depend on
            // both lanes.
            hash1 += hash2;
            hash2 += hash1;

            hash1 = FinalMix(hash1);
            hash2 = FinalMix(hash2);

            hash1 += hash2;
            hash2 += hash1;
        }

        private static ulong FinalMix(ulong value)
        {
            // Alternating right-shift xors with multiplications lets high bits feed the low bits,
            // so each input bit affects many output bits.
            value ^= value >> iodiil.agynah(114);
            value *= (ulong)iodiil.agynai(0);
            value ^= value >> iodiil.agynah(114);
            value *= (ulong)iodiil.agynai(1);
            value ^= value >> iodiil.agynah(114);
            return value;
        }
    }

    internal static class HashBits
    {
        public static ulong RotateLeft(ulong value, int bits)
        {
            // Both shift counts are masked, and the right shift brings back the bits pushed off
            // the top.
            return value << (bits & iodiil.agynah(152)) | value >> (iodiil.agynah(59) - bits & iodiil.agynah(152));
        }

        public static ulong ReadUInt64(byte[] buffer, int offset)
        {
            // Reads eight bytes at offset in the machine's byte order; BitConverter throws if
            // fewer than eight remain.
            return System.BitConverter.ToUInt64(buffer, offset);
        }
    }

    /// <summary>
    /// Can be placed only on classes.
    /// </summary>
    [global::System.AttributeUsage(global::System.AttributeTargets.Class)]
    internal sealed class MappedTypeAttribute : global::System.Attribute
    {
        private System.Type type;
        private string typeName;

        public System.Type ResolvedType
        {
            get
            {
                // A directly given Type wins; otherwise the name is resolved through Type.GetType
                // on every read, with no caching, which gives null for a name it cannot find.
                if (type != null)
                {
                    return type;
                }

                if (typeName != null)
                {
                    return System.Type.GetType(typeName);
                }

                // Reached only when neither a Type nor a name was given, so this is null.
                return type;
            }
        }

        public System.Type Type
        {
            get
            {
                return type;
            }
        }

        public string TypeName
        {
            get
            {
                return typeName;
            }
        }

        public MappedTypeAttribute()
        {
        }

        public MappedTypeAttribute(System.Type type)
        {
            this.type = type;
        }

        public MappedTypeAttribute(string typeName)
        {
            this.typeName = typeName;
        }

        public override bool Equals(object obj)
        {
            // Equality rests on the resolved type, so an attribute built from a Type equals one
            // built from that type's resolvable name, and two that both resolve to null are also
            // equal.
            MappedTypeAttribute other = obj as MappedTypeAttribute;
            if (other == null)
            {
                return false;
            }

            System.Type otherType = other.ResolvedType;
            if (otherType == ResolvedType)
            {
                return true;
            }

            if (otherType == null)
            {
                return false;
            }

            return otherType.Equals(ResolvedType);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
