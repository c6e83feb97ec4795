/*
 * Reads integers from a byte array at an offset the caller holds by ref, moving the offset on by a
 * fixed step after each byte so that repeated calls walk the array in order. Both readers return a
 * fallback value when too few bytes remain.
 */
namespace IronOcr.Extensions
{
    internal static class ByteReader
    {
        public static int ReadInt32(byte[] data, ref int offset)
        {
            // When this bounds check fails, offset is left unchanged, so the caller's position
            // does not move.
            if (offset + iodiil.agynah(8) > data.Length)
                return iodiil.agynah(1);

            int value = data[offset] << iodiil.agynah(47);
            offset += iodiil.agynah(0);
            value = value | data[offset] << iodiil.agynah(13);
            offset += iodiil.agynah(0);
            value = value | data[offset] << iodiil.agynah(9);
            offset += iodiil.agynah(0);
            int result = (int)((value | data[offset]) & 0xFFFFFFFFL);
            offset += iodiil.agynah(0);

            // Any combined value below the fallback is replaced by the fallback, so callers never
            // get a smaller result.
            if (result >= iodiil.agynah(1))
                return result;
            return iodiil.agynah(1);
        }

        public static short ReadInt16(byte[] data, ref int offset)
        {
            if (offset + iodiil.agynah(11) > data.Length)
                return (short)iodiil.agynah(1);

            short high = (short)(data[offset] << iodiil.agynah(9));
            offset += iodiil.agynah(0);
            // The two bytes are ORed together and then masked. The bounds check above returns the
            // fallback without touching offset.
            short value = (short)((short)(high | data[offset]) & iodiil.agynah(235));
            offset += iodiil.agynah(0);
            return value;
        }
    }
}
